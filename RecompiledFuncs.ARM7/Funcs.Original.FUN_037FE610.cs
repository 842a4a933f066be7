/*
 * Runs a one-time step guarded by a halfword flag at the address read from 58713664. When the flag
 * is zero, it sets the flag to 1 and calls Funcs.FUN_037FE648 with R0 = 12 and R1 = the word read
 * from 58713668. If the flag is already non-zero, the routine returns that flag value in R0.
 * Otherwise R0 holds whatever the call leaves there. R3 and R14 are saved on the stack around
 * this.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FE610(RecompContext ctx)
        {
            Recomp.NoteEntry(58713616u);
            uint lr_ret = ctx.R14 & ~1u;
            // A pending resume at the call's return address skips the flag test and the call. The
            // routine goes straight to the restore.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58713656u))
            {
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 58713616u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58713616u);
                }
                // Pushes R3 and R14 (8 bytes) so that R14 can hold the call's return address.
                uint sp_0 = ctx.R13;
                uint storeSaveAddr_0 = sp_0 - 8u;
                Memory.Write32(storeSaveAddr_0, ctx.R3);
                Memory.Write32(storeSaveAddr_0 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeSaveAddr_0, 2);
                ctx.R13 = sp_0 - 8u;
                ctx.R2 = Word(58713664u);
                ctx.R0 = Halfword(ctx.R2);
                uint x_15 = ctx.R0;
                uint y_15 = 0u;
                uint result_15 = x_15 - y_15;
                ctx.N = unchecked((int)result_15) < 0;
                ctx.Z = result_15 == 0u;
                ctx.C = x_15 >= y_15;
                ctx.V = unchecked((int)((x_15 ^ y_15) & (x_15 ^ result_15))) < 0;
                // Z is set only for a zero flag, which leads to the setup path. A non-zero flag
                // costs 4 cycles and falls through to the return.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 12L;
                    ctx.R1 = Word(58713668u);
                    ctx.R3 = 1u;
                    ctx.R0 = 12u;
                    // The flag is written before the call, so any later entry, including one from
                    // inside the callee, takes the fast path.
                    Memory.Write16(ctx.R2, (ushort)ctx.R3);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 58713656u;
                    Recomp.PushActiveCall(58713656u);
                    Funcs.FUN_037FE648(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58713656u))
                    {
                        return;
                    }
                }
            }
            // Each pass pops R3 and R14 and returns. A popped R14 equal to 58713656 loops back to
            // pop again.
            while (true)
            {
                Scheduler.Cycles += 6L;
                uint sp_1 = ctx.R13;
                uint loadSaveAddr_1 = sp_1;
                ctx.R3 = Memory.Read32(loadSaveAddr_1);
                ctx.R14 = Memory.Read32(loadSaveAddr_1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadSaveAddr_1, 2);
                ctx.R13 = sp_1 + 8u;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != lr_ret)
                {
                    // This test must stay ahead of the window check, because 58713656 lies inside
                    // 58713618 to 58713663, the range that raises JumpError.
                    if ((target & ~1u) == 58713656u)
                    {
                        continue;
                    }
                    if ((target & ~1u) - 58713618u <= 45u)
                    {
                        throw Recomp.JumpError("FUN_037FE610", 58713660u, target);
                    }
                    uint tailLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailLr, lr_ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
