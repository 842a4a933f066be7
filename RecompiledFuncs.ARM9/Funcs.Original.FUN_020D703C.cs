/*
 * Runs the guest routine at 0x020D703C. It saves R3–R7 and LR in a 0x18-byte frame and keeps R0,
 * R1 and R2 in R5, R4 and R6. It then calls three guest routines in turn: FUN_02044D28 with R0 =
 * 0x0227AE74, FUN_020D67AC with the low 16 bits of R4 and a pointer to a zeroed stack word, and
 * FUN_0200E468 with R6, that call's result and the halfword at R5+0x2a. The last two calls are
 * skipped when R4 is signed-greater than the first call's result. A pending resume at any call's
 * return address picks the matching section through __resumePoint, and each section falls into the
 * next.
 */
using System;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D703C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D703C);
            uint __ra = ctx.R14 & 0xFFFFFFFE;
            // 0 runs from the prologue, and 1, 2 and 3 resume after the first, second and third
            // call; a resume address matching none of them leaves it at 0.
            int __resumePoint = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7050))
                {
                    __resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(0x020D7060))
                {
                    __resumePoint = 2;
                }
                else if (Recomp.TakePendingResume(0x020D706A))
                {
                    __resumePoint = 3;
                }
            }
            if (__resumePoint == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7020, 2, true) + CPUTiming.FetchCycles(0x020D7040, 8, true);
                Recomp.NoteBlock(ctx, 0x020D703C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D703C);
                }
                // The frame's lowest slot first holds R3, but it is overwritten with 0 below and
                // passed by address to FUN_020D67AC, so the epilogue restores R3 from that word
                // rather than the caller's R3.
                uint __sp = ctx.R13;
                ctx.R13 = __sp - 0x18;
                // Assignment: str
                Memory.Write32(ctx.R13, ctx.R3);
                // Assignment: str
                Memory.Write32(ctx.R13+0x4, ctx.R4);
                // Assignment: str
                Memory.Write32(ctx.R13+0x8, ctx.R5);
                // Assignment: str
                Memory.Write32(ctx.R13+0xc, ctx.R6);
                // Assignment: str
                Memory.Write32(ctx.R13+0x10, ctx.R7);
                // Assignment: str
                Memory.Write32(ctx.R13+0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D706C);
                // Constant taken from the literal word at 0x020D706C, whose read cost is charged
                // on the line above; R7 keeps it for the second call.
                ctx.R7 = 0x0227AE74;
                // Assignment: mov
                ctx.R5 = ctx.R0;
                // Assignment: mov
                ctx.R0 = 0;
                // Assignment: str
                Memory.Write32(ctx.R13, ctx.R0);
                // Assignment: mov
                ctx.R0 = ctx.R7;
                ctx.R4 = ctx.R1;
                // Result assignment: adds
                uint t_1 = ctx.R2;
                uint t_2 = 0;
                uint t_3 = t_1 + t_2;
                ctx.N = (Int32)(t_3) < 0;
                ctx.Z = (t_3) == 0;
                ctx.C = t_3 < t_1;
                ctx.V = (Int32)((t_1 ^ t_3) & (t_2 ^ t_3)) < 0;
                // Adding zero copies the third argument into R6 while setting N and Z from it and
                // clearing C and V.
                ctx.R6 = t_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044D28, true);
                ctx.R14 = 0x020D7051;
                Recomp.PushActiveCall(0x020D7050);
                Funcs.FUN_02044D28(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the routine stops here unless the unwind resumes at this call's
                // return, in which case it goes on into the next section.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7050))
                {
                    return;
                }
            }
            if (__resumePoint <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7040, 2, true);
                uint tmp_2 = ctx.R4;
                uint tmp_3 = ctx.R0;
                uint tmp_4 = tmp_2 - tmp_3;
                ctx.N = (Int32)(tmp_4) < 0;
                ctx.Z = (tmp_4) == 0;
                ctx.C = tmp_2 >= tmp_3;
                ctx.V = (Int32)((tmp_2 ^ tmp_3) & (tmp_2 ^ tmp_4)) < 0;
                // Signed greater-than (Z clear, N equal to V): when R4 is above the first call's
                // result, the routine jumps straight to the epilogue, and setting __resumePoint to
                // 3 skips the next two sections.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D706A, true);
                    __resumePoint = 3;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7040, 6, true);
                    // Assignment: lsl
                    ctx.R1 = ctx.R4 << ((((16) < 32) && ((16) >= 0)) ? ((int)16) : (0x1f & 16));
                    // Shifting left, then right by 16 keeps only the low halfword of R4; R4 =
                    // 0x12345 gives R1 = 0x2345. R0 gets R7 again, with only V set by this add and
                    // the other flags set by the right shift.
                    uint t_7 = ctx.R7;
                    uint t_9 = 0;
                    uint t_10 = t_7 + t_9;
                    ctx.V = (Int32)((t_7 ^ t_10) & (t_9 ^ t_10)) < 0;
                    ctx.R0 = t_10;
                    uint t_11 = ctx.R1 >> 16;
                    ctx.N = (Int32)(t_11) < 0;
                    ctx.Z = (t_11) == 0;
                    ctx.C = (ctx.R1 & (((Int32)(1)) << 15)) != 0;
                    ctx.R1 = t_11;
                    // Assignment: mov
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D67AC, true);
                    ctx.R14 = 0x020D7061;
                    Recomp.PushActiveCall(0x020D7060);
                    Funcs.FUN_020D67AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7060))
                    {
                        return;
                    }
                }
            }
            if (__resumePoint <= 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7060, 5, true);
                // Assignment: mov
                ctx.R1 = ctx.R0;
                // Assignment: ldrh
                ctx.R2 = Loads.Halfword(ctx.R5+0x2a);
                // R0 gets the third argument kept in R6, R1 carries the second call's result, and
                // R2 the halfword at R5+0x2a.
                uint tmp_11 = ctx.R6;
                uint tmp_12 = 0;
                uint tmp_13 = tmp_11 + tmp_12;
                ctx.N = (Int32)(tmp_13) < 0;
                ctx.Z = (tmp_13) == 0;
                ctx.C = tmp_13 < tmp_11;
                ctx.V = (Int32)((tmp_11 ^ tmp_13) & (tmp_12 ^ tmp_13)) < 0;
                ctx.R0 = tmp_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468, true);
                ctx.R14 = 0x020D706B;
                Recomp.PushActiveCall(0x020D706A);
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D706A))
                {
                    return;
                }
            }
            uint target;
            // The epilogue pops R3–R7 and the saved LR into target; the loop repeats only when
            // that target is 0x020D706A, the epilogue's own address.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7060, 1, true);
                uint __sp = ctx.R13;
                // Assignment: ldr
                ctx.R3 = Memory.Read32(ctx.R13);
                // Assignment: ldr
                ctx.R4 = Memory.Read32(ctx.R13+0x4);
                // Assignment: ldr
                ctx.R5 = Memory.Read32(ctx.R13+0x8);
                // Assignment: ldr
                ctx.R6 = Memory.Read32(ctx.R13+0xc);
                // Assignment: ldr
                ctx.R7 = Memory.Read32(ctx.R13+0x10);
                // Assignment: ldr
                target = Memory.Read32(ctx.R13+0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, false);
                ctx.R13 = __sp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) != __ra)
                {
                    if ((target & 0xFFFFFFFE) == 0x020D706A)
                    {
                        continue;
                    }
                    else if ((target & 0xFFFFFFFE) - 0x020D703E < 50)
                    {
                        throw Recomp.JumpError("FUN_020D703C", 0x020D706A, target);
                    }
                    else
                    {
                        // Targets outside the routine run through IndirectJump, then TailJump
                        // carries on with the saved R14 and the entry return address.
                        uint __lr_saved = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, __lr_saved, __ra);
                    }
                }
                break;
            }
            // Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5), 0xFF);
        }
    }
}
