/*
 * Runs a Thumb routine at 34387552 that reserves a 12-byte stack buffer, passes its address to
 * four callees in turn and returns the result of the third. The incoming R0 is kept in R5 and
 * passed with the buffer to FUN_020CA1B4. A 0 or 1 flag derived from FUN_02085DFC's result goes in
 * R2 to FUN_020B28D8. Each call is wrapped in PushActiveCall/PopActiveCall and followed by an
 * unwinding check, and the label after each call is where a pending resume re-enters the body.
 * Cycle costs are added to Scheduler.Cycles as blocks run, and events are handled once the count
 * reaches Scheduler.NextEvent.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CB660(RecompContext ctx)
            {
                Recomp.NoteEntry(34387552);
                // Entry return address with the Thumb bit cleared; the popped PC is compared with
                // it at the end to choose between a plain return and a jump elsewhere.
                uint _lr = ctx.R14 & ~(uint)1;
                // Each TakePendingResume address is a call's return site, and a match jumps
                // straight past that call, skipping the prologue, so the stack frame set up by the
                // earlier run must still be in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34387564)) goto L_20CB674;
                    if (Recomp.TakePendingResume(34387572)) goto L_20CB684;
                    if (Recomp.TakePendingResume(34387578)) goto L_20CB68A;
                    if (Recomp.TakePendingResume(34387590)) goto L_20CB69E;
                    if (Recomp.TakePendingResume(34387598)) goto L_20CB6A6;
                    if (Recomp.TakePendingResume(34387606)) goto L_20CB6B6;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387552, 6, true);
                Recomp.NoteBlock(ctx, 34387552);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387552);
                uint _cur;
                uint _regs;
                _cur = ctx.R13;
                // Stores R3-R6 and LR as five words below SP, lowest register at the lowest
                // address, so the epilogue reads them back at the same offsets.
                _regs = _cur - 4 * 5;
                NTRModern.ARM9.Memory.Write32(_regs, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_regs + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_regs + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_regs + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_regs + 16, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_regs, 5, true);
                ctx.R13 = _cur - 4 * 5;
                // Reserves 12 more bytes; from here SP is the address of the local buffer that R0
                // or R1 points to for each callee.
                ctx.R13 = ctx.R13 - 12U;
                uint _v1 = ctx.R0;
                uint _v2 = 0U;
                // Copies R0 into R5 as an add of 0 so the flags are set: N and Z follow the value,
                // while C and V always end false because adding 0 can neither carry nor overflow.
                uint _v = _v1 + _v2;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.C = _v < _v1;
                ctx.V = (int)((_v1 ^ _v) & (_v2 ^ _v)) < 0;
                ctx.R5 = _v;
                ctx.R0 = ctx.R13;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34287244, true);
                // The return address is call site 34387564 with bit 0 set, which marks Thumb
                // state.
                ctx.R14 = 34387565;
                Recomp.PushActiveCall(34387564); FUN_020B2E8C(ctx); Recomp.PopActiveCall();
                // If an unwind is under way and does not resume at this call site, the function
                // returns at once without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387564)) return;
                L_20CB674:
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387552, 4, true);
                // R0 and R4 are cleared and N/Z are set from 0, giving Z = true and N = false
                // before FUN_02085DFC runs.
                ctx.R0 = 0;
                uint _e1 = 0U;
                ctx.N = (int)_e1 < 0;
                ctx.Z = _e1 == 0;
                ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34102780, true);
                ctx.R14 = 34387573;
                Recomp.PushActiveCall(34387572); FUN_02085DFC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387572)) return;
                L_20CB684:
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387552, 2, true);
                uint _flagOperand;
                _flagOperand = ctx.R0;
                // R4 ends as 1 only when FUN_02085DFC returned 0; for any nonzero result the
                // branch to 34387578 is taken and R4 stays 0.
                ctx.Z = _flagOperand == 0U;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34387578, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387552, 1, true);
                    ctx.R4 = 1;
                }
                L_20CB68A:
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387552, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387584, 3, true);
                // R6 holds the buffer address across the remaining calls, because R0 is reused for
                // arguments and results.
                ctx.R6 = ctx.R13;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34387612);
                // R1 gets a fixed word loaded from the literal pool at 34387612; the
                // ReadWordCycles charge above is the cost of that load.
                ctx.R1 = 34658100;
                ctx.R0 = ctx.R6;
                uint _v12 = ctx.R4;
                uint _v22 = 0U;
                uint _v3 = _v12 + _v22;
                ctx.N = (int)_v3 < 0;
                ctx.Z = _v3 == 0;
                ctx.C = _v3 < _v12;
                ctx.V = (int)((_v12 ^ _v3) & (_v22 ^ _v3)) < 0;
                // R2 takes the 0/1 flag from R4, so FUN_020B28D8 receives the buffer, the constant
                // and that flag.
                ctx.R2 = _v3;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34285784, true);
                ctx.R14 = 34387591;
                Recomp.PushActiveCall(34387590); FUN_020B28D8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387590)) return;
                L_20CB69E:
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387584, 4, true);
                // FUN_020CA1B4 is called with the original R0 saved in R5 and the buffer address.
                ctx.R0 = ctx.R5;
                uint _v11 = ctx.R6;
                uint _v21 = 0U;
                uint _v4 = _v11 + _v21;
                ctx.N = (int)_v4 < 0;
                ctx.Z = _v4 == 0;
                ctx.C = _v4 < _v11;
                ctx.V = (int)((_v11 ^ _v4) & (_v21 ^ _v4)) < 0;
                ctx.R1 = _v4;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34382260, true);
                ctx.R14 = 34387599;
                Recomp.PushActiveCall(34387598); FUN_020CA1B4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387598)) return;
                L_20CB6A6:
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387584, 4, true);
                // The result of FUN_020CA1B4 is kept in R4 so it survives the final
                // FUN_020B2560(buffer) call and becomes the return value.
                ctx.R4 = ctx.R0;
                uint _v13 = ctx.R6;
                uint _v23 = 0U;
                uint _v5 = _v13 + _v23;
                ctx.N = (int)_v5 < 0;
                ctx.Z = _v5 == 0;
                ctx.C = _v5 < _v13;
                ctx.V = (int)((_v13 ^ _v5) & (_v23 ^ _v5)) < 0;
                ctx.R0 = _v5;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34284896, true);
                ctx.R14 = 34387607;
                Recomp.PushActiveCall(34387606); FUN_020B2560(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387606)) return;
                L_20CB6B6:
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34387584, 3, true);
                uint _v14 = ctx.R4;
                uint _v24 = 0U;
                uint _v6 = _v14 + _v24;
                ctx.N = (int)_v6 < 0;
                ctx.Z = _v6 == 0;
                ctx.C = _v6 < _v14;
                ctx.V = (int)((_v14 ^ _v6) & (_v24 ^ _v6)) < 0;
                ctx.R0 = _v6;
                // Drops the 12-byte buffer and restores R3-R6 from the saved block; the fifth word
                // is the return target, charged as a Thumb jump when its bit 0 is set.
                ctx.R13 = ctx.R13 + 12U;
                uint _cur6;
                _cur6 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_cur6);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_cur6 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_cur6 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_cur6 + 12);
                uint _pc6 = NTRModern.ARM9.Memory.Read32(_cur6 + 16);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_cur6, 5, false);
                ctx.R13 = _cur6 + 4 * 5;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc6, (_pc6 & 1) != 0);
                // A popped target other than the entry LR is checked against this body, 34387554
                // up to 34387615. The unsigned subtraction makes lower addresses wrap to large
                // values, so one comparison tests both ends. Targets in range raise a JumpError,
                // except 34387578, which resumes at L_20CB68A. For example, _pc6 = 34387579 masks
                // to 34387578 and takes the goto. Any other target goes through IndirectJump and
                // then TailJump back to the original caller.
                if ((_pc6 & ~(uint)1) != _lr)
                {
                    if ((_pc6 & ~(uint)1) - 34387554U < 62U || (_pc6 & ~(uint)1) == 34387578U)
                    {
                        if ((_pc6 & ~(uint)1) != 34387578U)
                        {
                            throw Recomp.JumpError("FUN_020CB660", 34387610U, _pc6);
                        }
                        else
                        {
                            goto L_20CB68A;
                        }
                    }
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc6);
                    Recomp.TailJump(ctx, _ret, _lr);
                }
                // Copies bit 0 of the return address into CPSR bit 5 and keeps the other bits.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | (((_pc6) & 1U) << 5), 0xFF);
            }
        }
    }
}
