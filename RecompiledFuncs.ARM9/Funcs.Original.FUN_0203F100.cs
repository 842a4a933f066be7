/*
 * Emulates one Thumb routine on the shared RecompContext. It saves R3–R7 and LR in a 24-byte stack
 * frame, reads a halfword from 0x020FCDEC+6 into R5, and calls FUN_020185E8 twice with R0 = R5 and
 * R1 = 6. The first call's R0 minus one, or zero if that result has its top bit set, goes to
 * offset 20 of the block at 0x021324D0, and offset 16 is cleared first. After the second call, the
 * stored value is incremented when R1 is nonzero and R5 exceeds 6. It then writes 89, 16 and 0 to
 * three fixed words, restores the frame and returns through the popped LR, charging
 * Scheduler.Cycles for each block.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203F100(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203F100);
                // Bit 0 is masked off so the later comparison with the popped return address
                // ignores the Thumb flag bit.
                uint originalLR = ctx.R14 & ~1u;

                // Resume at the instruction after a nested callee returned.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0203F114))
                {
                    goto lbl_0x0203F114;
                }
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0203F11E))
                {
                    goto lbl_0x0203F11E;
                }
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0203F126))
                {
                    goto lbl_0x0203F126;
                }
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0203F134))
                {
                    goto lbl_0x0203F134;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F100, 10, true);
                Recomp.NoteBlock(ctx, 0x0203F100);
                // Pending scheduler events are handled before the first memory access once the
                // cycle count reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0203F100);
                }
                uint SP = ctx.R13;
                // Frame layout: R3 at offset 0 up to R14 at offset 20. The epilogue reads the same
                // offsets back from R13, so R13 must equal this value again by then.
                uint t_0x0203F100 = SP - 24u;
                Memory.Write32(t_0x0203F100 + 0u, ctx.R3);
                Memory.Write32(t_0x0203F100 + 4u, ctx.R4);
                Memory.Write32(t_0x0203F100 + 8u, ctx.R5);
                Memory.Write32(t_0x0203F100 + 12u, ctx.R6);
                Memory.Write32(t_0x0203F100 + 16u, ctx.R7);
                Memory.Write32(t_0x0203F100 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_0x0203F100, 6, true);
                ctx.R13 = SP - 24u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F148);
                ctx.R0 = 0x020FCDEC;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F14C);
                ctx.R6 = 0x021324D0;
                // R5 keeps this halfword for the whole body. It is the first argument of both
                // calls and the value tested against 6, and it is never reloaded.
                ctx.R5 = Loads.Halfword(ctx.R0 + 6u);
                ctx.R7 = 0;
                ctx.R1 = 6;
                uint l_0x0203F10C_a = ctx.R5;
                // Adding zero only copies R5 into R0; the flags it sets are overwritten before any
                // branch reads them.
                uint l_0x0203F10C_b = ((0u) << 0);
                uint l_0x0203F10C_sum = l_0x0203F10C_a + l_0x0203F10C_b;
                ctx.N = (int)l_0x0203F10C_sum < 0;
                ctx.Z = l_0x0203F10C_sum == 0;
                ctx.C = l_0x0203F10C_sum < l_0x0203F10C_a;
                ctx.V = (int)(((l_0x0203F10C_a ^ l_0x0203F10C_sum) & (l_0x0203F10C_b ^ l_0x0203F10C_sum)) & 0x80000000) < 0;
                ctx.R0 = (uint)l_0x0203F10C_sum;
                Memory.Write32(ctx.R6 + 16u, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                // Bit 0 of the return address is set so that the return into 0x0203F114 is marked
                // as Thumb.
                ctx.R14 = 0x0203F115;
                Recomp.PushActiveCall(0x0203F114);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // When the callee unwinds past this frame and no resume point matches 0x0203F114,
                // this function stops here as well.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203F114)) return;
            lbl_0x0203F114:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F100, 3, true);
                uint l_0x0203F114_a = ctx.R0;
                uint l_0x0203F114_b = ((1u) << 0);
                uint l_0x0203F114_sum = l_0x0203F114_a - l_0x0203F114_b;
                ctx.N = (int)l_0x0203F114_sum < 0;
                ctx.R4 = (uint)l_0x0203F114_sum;
                Memory.Write32(ctx.R6 + 20u, ctx.R4);
                // N is the top bit of R0 − 1. For example, R0 = 3 stores 2, while R0 = 0 gives
                // 0xFFFFFFFF, so execution falls through and the stored value is reset to 0.
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203F11E, true);
                    goto lbl_0x0203F11E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F100, 2, true);
                ctx.R4 = ctx.R7;
                Memory.Write32(ctx.R6 + 20u, ctx.R7);
            lbl_0x0203F11E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F100, 1, true) + CPUTiming.FetchCycles(0x0203F120, 3, true);
                uint l_0x0203F11E_a = ctx.R5;
                uint l_0x0203F11E_b = ((0u) << 0);
                uint l_0x0203F11E_sum = l_0x0203F11E_a + l_0x0203F11E_b;
                ctx.C = l_0x0203F11E_sum < l_0x0203F11E_a;
                ctx.V = (int)(((l_0x0203F11E_a ^ l_0x0203F11E_sum) & (l_0x0203F11E_b ^ l_0x0203F11E_sum)) & 0x80000000) < 0;
                ctx.R0 = (uint)l_0x0203F11E_sum;
                // The second call receives the same arguments as the first: R0 = R5 and R1 = 6.
                uint l_0x0203F120_value = 6;
                ctx.N = (int)l_0x0203F120_value < 0;
                ctx.Z = l_0x0203F120_value == 0;
                ctx.R1 = l_0x0203F120_value;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = 0x0203F127;
                Recomp.PushActiveCall(0x0203F126);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203F126)) return;
            lbl_0x0203F126:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F120, 2, true);
                uint l_0x0203F126_a = ctx.R1;
                uint l_0x0203F126_b = ((0u) << 0);
                uint l_0x0203F126_sum = l_0x0203F126_a - l_0x0203F126_b;
                ctx.Z = l_0x0203F126_sum == 0;
                ctx.C = l_0x0203F126_a >= l_0x0203F126_b;
                ctx.V = (int)(((l_0x0203F126_a ^ l_0x0203F126_b) & (l_0x0203F126_a ^ l_0x0203F126_sum)) & 0x80000000) < 0;
                // The increment is skipped when the callee leaves R1 at zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203F134, true);
                    goto lbl_0x0203F134;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F120, 2, true);
                uint l_0x0203F12A_a = ctx.R5;
                uint l_0x0203F12A_b = 6;
                uint l_0x0203F12A_sum = l_0x0203F12A_a - l_0x0203F12A_b;
                ctx.Z = l_0x0203F12A_sum == 0;
                ctx.C = l_0x0203F12A_a >= l_0x0203F12A_b;
                ctx.V = (int)(((l_0x0203F12A_a ^ l_0x0203F12A_b) & (l_0x0203F12A_a ^ l_0x0203F12A_sum)) & 0x80000000) < 0;
                // Not-carry or zero means R5 ≤ 6 unsigned. For example, R5 = 6 skips, while R5 =
                // 10 goes on to the increment.
                if ((!ctx.C || ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203F134, true);
                    goto lbl_0x0203F134;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203F120, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F14C);
                // This is the same block that R6 points to, so the increment updates the offset-20
                // word written earlier. For example, 2 becomes 3.
                ctx.R0 = 0x021324D0;
                uint l_0x0203F130_a = ctx.R4;
                uint l_0x0203F130_b = 1;
                uint l_0x0203F130_sum = l_0x0203F130_a + l_0x0203F130_b;
                ctx.C = l_0x0203F130_sum < l_0x0203F130_a;
                ctx.V = (int)(((l_0x0203F130_a ^ l_0x0203F130_sum) & (l_0x0203F130_b ^ l_0x0203F130_sum)) & 0x80000000) < 0;
                ctx.R4 = (uint)l_0x0203F130_sum;
                Memory.Write32(ctx.R0 + 20u, ctx.R4);
            lbl_0x0203F134:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203F120, 6, true) + CPUTiming.FetchCycles(0x0203F140, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F150);
                ctx.R0 = 0x021A4868;
                ctx.R1 = 89;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F154);
                ctx.R0 = 0x021A4838;
                ctx.R1 = 16;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203F158);
                ctx.R1 = 0x021A4820;
                uint eg_0x0203F134 = 0;
                ctx.N = (int)eg_0x0203F134 < 0;
                ctx.Z = eg_0x0203F134 == 0;
                ctx.R0 = eg_0x0203F134;
                Memory.Write32(ctx.R1, ctx.R0);
                // The frame is read back from the current R13, not from the SP captured at entry.
                SP = ctx.R13;
                uint teg_0x0203F134 = SP;
                ctx.R3 = Memory.Read32(teg_0x0203F134 + 0u);
                ctx.R4 = Memory.Read32(teg_0x0203F134 + 4u);
                ctx.R5 = Memory.Read32(teg_0x0203F134 + 8u);
                ctx.R6 = Memory.Read32(teg_0x0203F134 + 12u);
                ctx.R7 = Memory.Read32(teg_0x0203F134 + 16u);
                uint tlr_0x0203F134 = Memory.Read32(teg_0x0203F134 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(teg_0x0203F134, 6, false);
                ctx.R13 = SP + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tlr_0x0203F134, (tlr_0x0203F134 & 1u) != 0u);
                // On a normal return the popped address matches the caller's, and CPSR bit 0x20
                // (Thumb) is copied from bit 0 of the popped return address.
                if ((tlr_0x0203F134 & ~1u) == originalLR)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tlr_0x0203F134 & 1u) << 5), 0xFF);
                    return;
                }
                // A popped address equal to one of the function's own labels continues at that
                // label instead of leaving.
                switch (tlr_0x0203F134 & ~1u)
                {
                    case 0x0203F11E:
                    {
                        goto lbl_0x0203F11E;
                    }
                    case 0x0203F134:
                    {
                        goto lbl_0x0203F134;
                    }
                }
                {
                    // This range covers 0x0203F102 through 0x0203F15B. For example, 0x0203F120 −
                    // 0x0203F102 = 0x1E, so the error is thrown, while an address below the start
                    // wraps to a large value and is jumped to instead.
                    if ((tlr_0x0203F134 & ~1u) - 0x0203F102u < 0x5Au)
                    {
                        throw Recomp.JumpError("FUN_0203F100", 0x0203F146, tlr_0x0203F134);
                    }
                    // R14 is saved before IndirectJump so that TailJump receives the value it held
                    // at that point.
                    uint tlr_0x0203F134_ret = ctx.R14;
                    Recomp.IndirectJump(ctx, tlr_0x0203F134);
                    Recomp.TailJump(ctx, tlr_0x0203F134_ret, originalLR);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tlr_0x0203F134 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
