/*
 * Runs a Thumb routine at 34387616 that fills an 8-byte buffer through one call and passes its two
 * words to a second call. It saves R1-R5 and LR, and uses the stack slots holding the saved R1 and
 * R2 as the buffer for FUN_020CA194 together with the incoming R0. The two words are then loaded
 * and passed with the original R0 to FUN_020CB6B8. Its R0 result is left untouched by the epilogue
 * and so is returned. Pending resumes re-enter after either call, and an unwind that does not
 * resume here returns early.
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
            public static void FUN_020CB6A0(RecompContext ctx)
            {
                Recomp.NoteEntry(34387616);
                uint _lr = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34387630)) goto L_20CB6AE;
                    if (Recomp.TakePendingResume(34387638)) goto L_20CB6B6;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34387616, 7, true);
                Recomp.NoteBlock(ctx, 34387616);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387616);
                uint _cur;
                uint _regs;
                _cur = ctx.R13;
                // Six words are saved, with R1 at the new SP; the two lowest slots serve as the
                // buffer, since no extra space is reserved below them.
                _regs = _cur - 4 * 6;
                NTRModern.ARM9.Memory.Write32(_regs, ctx.R1);
                NTRModern.ARM9.Memory.Write32(_regs + 4, ctx.R2);
                NTRModern.ARM9.Memory.Write32(_regs + 8, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_regs + 12, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_regs + 16, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_regs + 20, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_regs, 6, true);
                ctx.R13 = _cur - 4 * 6;
                // R5 keeps the incoming R0 across both calls; R4 and R0 both take the buffer
                // address, with R0 as the first argument.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R13;
                ctx.R0 = ctx.R4;
                uint _v1 = ctx.R5;
                uint _v2 = 0U;
                uint _v = _v1 + _v2;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.C = _v < _v1;
                ctx.V = (int)((_v1 ^ _v) & (_v2 ^ _v)) < 0;
                // R1 = R5 as an add of 0, setting N and Z from the value and clearing C and V.
                ctx.R1 = _v;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34382228, true);
                // 34387631 is call site 34387630 with the Thumb bit set.
                ctx.R14 = 34387631;
                Recomp.PushActiveCall(34387630); FUN_020CA194(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387630)) return;
                L_20CB6AE:
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34387616, 4, true);
                uint _v11 = ctx.R5;
                uint _v21 = 0U;
                uint _v3 = _v11 + _v21;
                ctx.N = (int)_v3 < 0;
                ctx.Z = _v3 == 0;
                ctx.C = _v3 < _v11;
                ctx.V = (int)((_v11 ^ _v3) & (_v21 ^ _v3)) < 0;
                ctx.R0 = _v3;
                uint _v12;
                uint _cur7;
                _cur7 = ctx.R4;
                // Loads the buffer's two words into R1 and R2 and advances R4 by 8 past them, as a
                // load-multiple with writeback; R0 has just been set back to the original
                // argument.
                _v12 = _cur7 + 0;
                ctx.R1 = NTRModern.ARM9.Memory.Read32(_v12);
                ctx.R2 = NTRModern.ARM9.Memory.Read32(_v12 + 4);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_v12, 2, false);
                ctx.R4 = _cur7 + 4 * 2;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34387640, true);
                ctx.R14 = 34387639;
                Recomp.PushActiveCall(34387638); FUN_020CB6B8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387638)) return;
                L_20CB6B6:
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34387616, 1, true);
                uint _cur6;
                _cur6 = ctx.R13;
                // Restores R1-R5 and reads the return target; R1 and R2 come from the buffer
                // slots, so they hold whatever those slots contain after the calls, not
                // necessarily the values saved at entry.
                ctx.R1 = NTRModern.ARM9.Memory.Read32(_cur6);
                ctx.R2 = NTRModern.ARM9.Memory.Read32(_cur6 + 4);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_cur6 + 8);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_cur6 + 12);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_cur6 + 16);
                uint _pc6 = NTRModern.ARM9.Memory.Read32(_cur6 + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_cur6, 6, false);
                ctx.R13 = _cur6 + 4 * 6;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc6, (_pc6 & 1) != 0);
                // A target other than the entry LR that falls in this body, 34387618 to 34387639,
                // raises a JumpError; any other target is dispatched with IndirectJump and
                // TailJump.
                if ((_pc6 & ~(uint)1) != _lr)
                {
                    if ((_pc6 & ~(uint)1) - 34387618U < 22U)
                    {
                        throw Recomp.JumpError("FUN_020CB6A0", 34387638U, _pc6);
                    }
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc6);
                    Recomp.TailJump(ctx, _ret, _lr);
                }
                // Sets CPSR bit 5 from bit 0 of the return address and keeps the other bits.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | (((_pc6) & 1U) << 5), 0xFF);
            }
        }
    }
}
