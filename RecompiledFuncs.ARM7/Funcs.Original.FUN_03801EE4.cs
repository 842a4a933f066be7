/*
 * Runs the Thumb routine at 0x03801EE4 on the ARM7 context. It pushes R4 and the link register and
 * keeps the first argument in R4. It then calls FUN_03801E68 with R0 cleared, and calls
 * FUN_03801E0C with R0 cleared and R1 set to the low byte of ~R4 masked by the first call's
 * result. Cycles are charged to Scheduler per block, and the labels after each call let an unwound
 * call chain resume in the middle of the routine.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_03801EE4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03801EE4u);
                // Return target with the Thumb bit stripped; the epilogue compares the popped
                // address against it to choose between a plain C# return and an indirect jump.
                uint JT_SELF = ctx.R14 & ~1u;

                // With a resume pending, control jumps straight to the matching call's return
                // point, skipping the prologue and any earlier calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x03801EEEu))
                        goto L_03801EEE;
                    {
                        if (Recomp.TakePendingResume(0x03801EFCu))
                            goto L_03801EFC;
                    }
                }
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 0x03801EE4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801EE4u);
                ctx.R13 = ctx.R13 - 8;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
                {
                    uint _old = ctx.R0;
                    ctx.R4 = _old + 0u;
                    // Adding zero can neither carry nor overflow, so C and V both end false.
                    ctx.C = ctx.R4 < _old;
                    ctx.V = (int)(~(_old ^ 0u) & (_old ^ ctx.R4)) < 0;
                }
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += 4;
                { ctx.R14 = 0x03801EEFu; Recomp.PushActiveCall(0x03801EEEu); Funcs.FUN_03801E68(ctx); Recomp.PopActiveCall(); }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801EEEu)) return;
            L_03801EEE:
                Scheduler.Cycles += 14;
                // Keeps bits 0–7 of ~R4, e.g. R4 = 0x12 gives 0xFFFFFFED, then 0xED000000, then R1
                // = 0xED; C ends false because bits 0–23 are zero after the left shift.
                ctx.R1 = ~ctx.R4;
                ctx.R1 <<= 24;
                { uint _v = ctx.R1 >> 24; ctx.C = (ctx.R1 & 0x800000u) != 0; ctx.R1 = _v; }
                // R0 at this point holds what FUN_03801E68 returned.
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += 4;
                { ctx.R14 = 0x03801EFDu; Recomp.PushActiveCall(0x03801EFCu); Funcs.FUN_03801E0C(ctx); Recomp.PopActiveCall(); }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801EFCu)) return;
            L_03801EFC:
                Scheduler.Cycles += 10;
                ctx.R4 = Memory.Read32(ctx.R13); ctx.R13 += 4;
                ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
                uint _poppedR3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
                if ((ctx.R3 & ~1u) != JT_SELF)
                {
                    // A target inside this routine's own 0x1C-byte body raises a jump error.
                    if ((ctx.R3 & ~1u) >= 0x03801EE6u && ((ctx.R3 & ~1u) - 0x03801EE6u) < 0x1Cu)
                        throw Recomp.JumpError("FUN_03801EE4", 0x03801F00u, ctx.R3);
                    uint _JcR14_7 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, _JcR14_7, JT_SELF);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_poppedR3 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
