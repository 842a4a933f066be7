/*
 * Passes the value in R0 to FUN_0202B05C, then passes a saved copy of it to FUN_0205799C, and
 * returns with R0 set to that same value. R4 carries the copy across both calls, so R4 and LR are
 * pushed at entry and popped at exit. Both call return points can be re-entered directly through
 * the pending-resume checks.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // OV3_FUN_0228236C (0x228236C -> 0x2282380)
        public static void OV3_FUN_0228236C(RecompContext ctx)
        {
            uint v3;
            Recomp.NoteEntry(0x228236C);
            uint ov3_fun_0228236c_ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2282374))
                    goto Resume_Call;
                if (Recomp.TakePendingResume(0x228237A))
                    goto Resume_Call_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2282360, 4, true);
            Recomp.NoteBlock(ctx, 0x228236C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x228236C);
            }
            // entry
            {
                // Saves R4 and LR as two words at SP-8, the layout the exit block reads back.
                uint ea = ctx.R13 - 0x8u;
                Memory.Write32(ea + 0x0, ctx.R4);
                Memory.Write32(ea + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
            }
            ctx.R13 -= 0x8u;
            {
                {
                    // Adding 0 copies R0 into R4 and sets N and Z from it, with C and V clear; R4
                    // survives both calls.
                    var v1 = ctx.R0;
                    var v2 = 0u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R4 = v3;
                }
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202B05C, true);
            ctx.R14 = 0x2282375;
            Recomp.PushActiveCall(0x2282374);
            FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282374))
                return;
Resume_Call:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2282360, 3, true);
            {
                {
                    // R0 is reloaded from R4 because FUN_0202B05C may have changed it.
                    var v1 = ctx.R4;
                    var v2 = 0u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
            ctx.R14 = 0x228237B;
            Recomp.PushActiveCall(0x228237A);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228237A))
                return;
Resume_Call_0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2282360, 2, true);
            {
                {
                    // The final R0 is the entry argument again, whatever FUN_0205799C returned.
                    var v1 = ctx.R4;
                    var v2 = 0u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
            }
            do
            {
                {
                    var v1 = (uint)ctx.R13;
                    var v2 = v1;
                    ctx.R4 = Memory.Read32(v2);
                    v3 = Memory.Read32(v2 + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 2, false);
                    ctx.R13 = v1 + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v3, (v3 & 1) != 0);
                    // With no internal labels, a return address other than the caller's either
                    // raises a JumpError when it lies in 0x228236E..0x228237F (0x228236E + 0x12 =
                    // 0x2282380) or leaves through IndirectJump and TailJump.
                    if ((v3 & ~1u) != ov3_fun_0228236c_ret)
                    {
                        if ((v3 & ~1u) - 0x228236E < 0x12)
                        {
                            throw Recomp.JumpError("OV3_FUN_0228236C", 0x228237C, v3);
                        }
                        {
                            var bx = ctx.R14;
                            Recomp.IndirectJump(ctx, v3);
                            Recomp.TailJump(ctx, bx, ov3_fun_0228236c_ret);
                        }
                    }
                }
            } while (false);
            // The T bit follows bit 0 of the return address, as in the other return path.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v3 & 1)) << 5), 0xff);
        }
    }
}
