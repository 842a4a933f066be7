/*
 * Runs one ARM9 Thumb routine on the registers in ctx, using emulated memory and the scheduler's
 * cycle count. It first reads a word at 0x021324D0 + 0x38. If that word is nonzero, it returns 2
 * at once. Otherwise it calls FUN_020624A8 and FUN_0206F4FC twice, filling two stack areas, then
 * calls FUN_02019D10 and FUN_0205CC94, and returns 1 or 2 in R0 depending on the last call. Each
 * call records a resume address, so an unwinding callee can stop this method or re-enter it at the
 * matching label.
 */
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its arguments and returns its result through ctx registers only; R3 to R6 and
            /// R13 are restored before leaving.
            /// </summary>
            public static void FUN_02045974(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02045974);
                uint funcReturnAddr = ctx.R14 & ~1u; // Return address with the Thumb bit cleared
                // When a resume is pending, control jumps straight to the label after the matching
                // call, skipping the prologue. The stack frame and registers must then already be
                // as they were when that call was made.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02045984u)) goto resume_0x02045984;
                    if (Recomp.TakePendingResume(0x0204598Au)) goto resume_0x0204598A;
                    if (Recomp.TakePendingResume(0x02045994u)) goto resume_0x02045994;
                    if (Recomp.TakePendingResume(0x0204599Au)) goto resume_0x0204599A;
                    if (Recomp.TakePendingResume(0x020459A4u)) goto resume_0x020459A4;
                    if (Recomp.TakePendingResume(0x020459AEu)) goto resume_0x020459AE;
                    if (Recomp.TakePendingResume(0x020459BEu)) goto resume_0x020459BE;
                    if (Recomp.TakePendingResume(0x020459C4u)) goto resume_0x020459C4;
                    if (Recomp.TakePendingResume(0x020459C6u)) goto resume_0x020459C6;
                }
                Scheduler.Cycles += (long)((CPUTiming.FetchCycles(0x02045960u, 6, true)));
                // Pending events are handled here, before any register or memory changes, once the
                // cycle count reaches the next event time.
                Recomp.NoteBlock(ctx, 0x02045974u);if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02045974u); }
                var addr_0x02045974_0 = ctx.R13;
                var tmp_0x02045974_0 = addr_0x02045974_0 - 0x14u;
                // Five words are pushed with R3 at the lowest address and the return address at
                // +16; the epilogue reads them back in the same order.
                Memory.Write32(tmp_0x02045974_0, ctx.R3);
                Memory.Write32(tmp_0x02045974_0 + 4, ctx.R4);
                Memory.Write32(tmp_0x02045974_0 + 8, ctx.R5);
                Memory.Write32(tmp_0x02045974_0 + 12, ctx.R6);
                Memory.Write32(tmp_0x02045974_0 + 16, ctx.R14);
                Scheduler.Cycles -= (long)((int)CPUTiming.SequentialSaving(tmp_0x02045974_0, (uint)5, true));ctx.R13 = addr_0x02045974_0 - 0x14u;
                // Reserves 0x8C bytes of locals, so the whole frame is 0xA0 bytes until the
                // epilogue adds it back.
                ctx.R13 = ctx.R13 - 0x8c;
                Scheduler.Cycles += (long)((CPUTiming.ReadWordCycles(0x020459CCu)));
                ctx.R0 = (uint)0x21324D0u;
                ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
                {
                    uint lhs_0x020459B2 = ctx.R0;
                    uint rhs_0x020459B2 = 0u;
                    uint res_0x020459B2 = lhs_0x020459B2 - rhs_0x020459B2;
                    ctx.N = (int)res_0x020459B2 < 0;
                    ctx.Z = res_0x020459B2 == 0;
                    ctx.C = lhs_0x020459B2 >= rhs_0x020459B2;
                    // Comparing with zero always sets C and always clears V, so only Z matters for
                    // the branch below.
                    ctx.V = (((int)((lhs_0x020459B2 ^ rhs_0x020459B2) & (lhs_0x020459B2 ^ res_0x020459B2))) < 0);
                }
                // A zero word takes the full path with the calls; any other value skips every
                // call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x02045984u, true)));
                    goto resume_0x02045984;
                }
                else
                {
                    Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045980, 2u, true));
                    // R0 = 2 is the result of the early exit. The jump lands on the epilogue,
                    // which still releases the frame and pops the saved registers because SP was
                    // moved the same way on both paths.
                    ctx.R0 = (uint)0x2u;
                    var val_0x020459B8 = ctx.R0;
                    ctx.N = (int)val_0x020459B8 < 0;
                    ctx.Z = val_0x020459B8 == 0;
                    ctx.R0 = val_0x020459B8;
                    Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020459C6u, true)));
                    goto resume_0x020459C6;
                }
            resume_0x02045984:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045980, 3u, true));
                Scheduler.Cycles += (long)((CPUTiming.ReadWordCycles(0x020459D0u)));
                // The constant is passed in R0 as the callee's first argument; its meaning is not
                // defined here.
                ctx.R0 = (uint)0x96CA34D2u;
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020624A8u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x0204598Bu;
                Recomp.PushActiveCall(0x0204598Au);
                FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                // After an unwinding callee, TryResumeAt decides whether execution continues here;
                // if it returns false, this method returns without running the rest.
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0204598Au)) return; }
            resume_0x0204598A:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045980, 5u, true));
                // R5 keeps the address SP+0x4C so it can be stored into the frame again before
                // FUN_0205CC94.
                ctx.R5 = ctx.R13 + 0x4cu;
                {
                    var val_0x020459C0 = ctx.R5;
                    {
                        uint lhs_0x020459C0 = val_0x020459C0;
                        uint rhs_0x020459C0 = 0;
                        // Adding zero leaves the value unchanged and always clears C and V; N and
                        // Z keep their previous values.
                        uint res_0x020459C0 = lhs_0x020459C0 + rhs_0x020459C0;
                        ctx.C = res_0x020459C0 < lhs_0x020459C0;
                        ctx.V = ((((int)((lhs_0x020459C0 ^ res_0x020459C0) & (rhs_0x020459C0 ^ res_0x020459C0))) < 0));
                        val_0x020459C0 = res_0x020459C0;
                    }
                    ctx.R1 = val_0x020459C0;
                }
                {
                    uint val_0x020459C4 = 0x20u;
                    ctx.N = (int)val_0x020459C4 < 0;
                    ctx.Z = val_0x020459C4 == 0;
                    // R2 = 0x20 is the third argument; R0 still holds whatever FUN_020624A8 left
                    // in it.
                    ctx.R2 = val_0x020459C4;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x0206F4FCu, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x02045995u;
                Recomp.PushActiveCall(0x02045994u);
                FUN_0206F4FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02045994u)) return; }
            resume_0x02045994:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045980, 3u, true));
                Scheduler.Cycles += (long)((CPUTiming.ReadWordCycles(0x020459D4u)));
                ctx.R0 = (uint)0x29A041B7u;
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020624A8u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x0204599Bu;
                Recomp.PushActiveCall(0x0204599Au);
                FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0204599Au)) return; }
            resume_0x0204599A:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045980, 3u, true) + CPUTiming.FetchCycles(0x020459A0, 2u, true));
                // The second area starts at SP+0x0C, 0x40 bytes below the first one at SP+0x4C;
                // its address stays in R4 until it is stored at SP+4.
                ctx.R4 = ctx.R13 + 0xcu;
                {
                    var val_0x020459F0 = ctx.R4;
                    {
                        uint lhs_0x020459F0 = val_0x020459F0;
                        uint rhs_0x020459F0 = 0;
                        uint res_0x020459F0 = lhs_0x020459F0 + rhs_0x020459F0;
                        ctx.C = res_0x020459F0 < lhs_0x020459F0;
                        ctx.V = ((((int)((lhs_0x020459F0 ^ res_0x020459F0) & (rhs_0x020459F0 ^ res_0x020459F0))) < 0));
                        val_0x020459F0 = res_0x020459F0;
                    }
                    ctx.R1 = val_0x020459F0;
                }
                {
                    uint val_0x020459F6 = 0x20u;
                    ctx.N = (int)val_0x020459F6 < 0;
                    ctx.Z = val_0x020459F6 == 0;
                    ctx.R2 = val_0x020459F6;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x0206F4FCu, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x020459A5u;
                Recomp.PushActiveCall(0x020459A4u);
                FUN_0206F4FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020459A4u)) return; }
            resume_0x020459A4:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459A0, 5u, true));
                // R6 = SP is the base of the frame. FUN_02019D10 gets R0 = SP and R1 = 12, which
                // covers the 12 bytes just below the area at SP+0x0C.
                ctx.R6 = ctx.R13;
                {
                    var val_0x02045A10 = ctx.R6;
                    {
                        uint lhs_0x02045A10 = val_0x02045A10;
                        uint rhs_0x02045A10 = 0;
                        uint res_0x02045A10 = lhs_0x02045A10 + rhs_0x02045A10;
                        ctx.C = res_0x02045A10 < lhs_0x02045A10;
                        ctx.V = ((((int)((lhs_0x02045A10 ^ res_0x02045A10) & (rhs_0x02045A10 ^ res_0x02045A10))) < 0));
                        val_0x02045A10 = res_0x02045A10;
                    }
                    ctx.R0 = val_0x02045A10;
                }
                {
                    uint val_0x02045A14 = 12u;
                    ctx.N = (int)val_0x02045A14 < 0;
                    ctx.Z = val_0x02045A14 == 0;
                    ctx.R1 = val_0x02045A14;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x02019D10u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x020459AFu;
                Recomp.PushActiveCall(0x020459AEu);
                FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020459AEu)) return; }
            resume_0x020459AE:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459A0, 8u, true));
                // After FUN_02019D10, SP+4 is overwritten with the SP+0x0C pointer and SP+0 with
                // the SP+0x4C pointer. Only SP+8 keeps what that call left there.
                Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
                {
                    var val_0x02045A38 = ctx.R6;
                    {
                        uint lhs_0x02045A38 = val_0x02045A38;
                        uint rhs_0x02045A38 = 0;
                        uint res_0x02045A38 = lhs_0x02045A38 + rhs_0x02045A38;
                        ctx.C = res_0x02045A38 < lhs_0x02045A38;
                        ctx.V = ((((int)((lhs_0x02045A38 ^ res_0x02045A38) & (rhs_0x02045A38 ^ res_0x02045A38))) < 0));
                        val_0x02045A38 = res_0x02045A38;
                    }
                    ctx.R0 = val_0x02045A38;
                }
                ctx.R1 = (uint)0x1u;
                ctx.R2 = (uint)0x0u;
                Memory.Write32(ctx.R13 + 0x0u, ctx.R5);
                {
                    // R4 = 1 is the default result, kept when FUN_0205CC94 returns zero.
                    uint val_0x02045A42 = 1u;
                    ctx.N = (int)val_0x02045A42 < 0;
                    ctx.Z = val_0x02045A42 == 0;
                    ctx.R4 = val_0x02045A42;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x0205CC94u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x020459BFu;
                Recomp.PushActiveCall(0x020459BEu);
                FUN_0205CC94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020459BEu)) return; }
            resume_0x020459BE:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459A0, 1u, true) + CPUTiming.FetchCycles(0x020459C0, 1u, true));
                {
                    uint lhs_0x02045A50 = ctx.R0;
                    // Only Z is updated here, by testing R0 against zero.
                    ctx.Z = lhs_0x02045A50 == 0;
                }
                // For example, a return value of 0 keeps R4 = 1, while 5 or any other nonzero
                // value sets R4 = 2.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020459C4u, true)));
                    goto resume_0x020459C4;
                }
                else
                {
                    Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459C0, 1u, true));
                    ctx.R4 = (uint)0x2u;
                }
            resume_0x020459C4:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459C0, 1u, true));
                {
                    var val_0x02045A5C = ctx.R4;
                    {
                        uint lhs_0x02045A5C = val_0x02045A5C;
                        uint rhs_0x02045A5C = 0;
                        uint res_0x02045A5C = lhs_0x02045A5C + rhs_0x02045A5C;
                        ctx.N = (int)res_0x02045A5C < 0;
                        ctx.Z = res_0x02045A5C == 0;
                        ctx.C = res_0x02045A5C < lhs_0x02045A5C;
                        ctx.V = ((((int)((lhs_0x02045A5C ^ res_0x02045A5C) & (rhs_0x02045A5C ^ res_0x02045A5C))) < 0));
                        val_0x02045A5C = res_0x02045A5C;
                    }
                    // R0 receives the result of 1 or 2, with N and Z set from it and C and V
                    // cleared.
                    ctx.R0 = val_0x02045A5C;
                }
            resume_0x020459C6:;
                // A fixed extra cycle is charged before the epilogue's fetch cost.
                Scheduler.Cycles += 1;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459C0, 2u, true));
                // This undoes the 0x8C-byte reservation so that SP points at the saved R3 again.
                ctx.R13 = ctx.R13 + 0x8cu;
                var addr_0x02045A64 = ctx.R13;
                ctx.R3 = Memory.Read32(addr_0x02045A64 + 0);
                ctx.R4 = Memory.Read32(addr_0x02045A64 + 4);
                ctx.R5 = Memory.Read32(addr_0x02045A64 + 8);
                ctx.R6 = Memory.Read32(addr_0x02045A64 + 12);
                var tmp_0x02045A64 = Memory.Read32(addr_0x02045A64 + 16);
                // SP moves past the five popped words only after all reads, matching the prologue
                // order.
                Scheduler.Cycles -= (long)((int)CPUTiming.SequentialSaving(addr_0x02045A64, (uint)5, false));ctx.R13 = addr_0x02045A64 + 0x14;
                // The Thumb bit of the popped address selects which kind of jump cost is charged.
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(tmp_0x02045A64, (tmp_0x02045A64 & 1) != 0)));
                {
                    uint targetResume_0x02045A5A = tmp_0x02045A64 & ~1u;
                    // The usual case: the popped address equals the caller's return address with
                    // bit 0 cleared, so the method exits normally.
                    if (targetResume_0x02045A5A == funcReturnAddr) goto return_0x020459C6;
                    // A popped address inside this routine that has a label continues at that
                    // label instead of leaving.
                    if (targetResume_0x02045A5A == 0x02045984u) goto resume_0x02045984;
                    if (targetResume_0x02045A5A == 0x020459C4u) goto resume_0x020459C4;
                    if (targetResume_0x02045A5A == 0x020459C6u) goto resume_0x020459C6;
                }
                // The unsigned subtraction covers 0x02045976 to 0x020459D7. For example,
                // 0x020459D0 gives 0x5A, which is under 98 and throws. An address below 0x02045976
                // wraps to a huge value and is not caught.
                if ((tmp_0x02045A64 & ~1u) - 0x02045976u < 98) { throw Recomp.JumpError(nameof(FUN_02045974), 0x020459C8u, tmp_0x02045A64); }
                // Any other address is handled as a jump outside this routine. R14 is captured
                // first so TailJump can compare it with this method's return address.
                var __retAddr_0x02045A5A = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_0x02045A64);
                // Indirect jump/call: check if actual target matches an original function
                Recomp.TailJump(ctx, __retAddr_0x02045A5A, funcReturnAddr);
            return_0x020459C6:;
                // Bit 0 of the popped return address is copied into CPSR bit 5, the Thumb state
                // bit, so the state follows that bit.
                ctx.WriteCPSR(((ctx.CPSR & ~(0x00000020u)) | ((tmp_0x02045A64 & 1u) << 5)), 0xff);
            }
        }
    }
}
