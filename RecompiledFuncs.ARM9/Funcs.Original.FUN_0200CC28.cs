/*
 * Stores R0 into the word at 0x021171E8 and returns that word's previous value in R0, with flags
 * set from it. The new value also decides which address goes into 0x020FA0DC, the slot
 * FUN_0200CBB0 calls through when its 0x40-byte area fills. A nonzero R0 selects 0x0200CB95 and
 * zero selects 0x0200D0A0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0200CC28(RecompContext ctx) {
                Recomp.NoteEntry(0x0200CC28);
                uint __entryLr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200CC36))
                        goto L_0200CC36;
                    if (Recomp.TakePendingResume(0x0200CC38))
                        goto L_0200CC38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC20, 5, true);
                Recomp.NoteBlock(ctx, 0x0200CC28);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200CC28);
                }
                // The old word is read into R2 before R0 overwrites it. Z is taken from the
                // incoming R0, not from the old word.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC40);
                ctx.R1 = 0x021171E8;
                {
                        uint op1 = ctx.R0;
                        uint result = op1;
                        ctx.Z = result == 0x0;
                    } ctx.R2 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R1, ctx.R0);
                // For zero, only the branch cost is charged and control falls into L_0200CC36. For
                // nonzero, the other address is loaded and the zero-case load is jumped over.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC36, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC20, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC44);
                    ctx.R1 = 0x0200CB95;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC38, true);
                    goto L_0200CC38;
                }
                L_0200CC36:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC20, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC48);
                ctx.R1 = 0x0200D0A0;
                L_0200CC38:
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC20, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC4C);
                    // Both paths store R1 into 0x020FA0DC, so FUN_0200CBB0's next full-area call
                    // goes to the address chosen here.
                    ctx.R0 = 0x020FA0DC;
                    Memory.Write32(ctx.R0, ctx.R1);
                    // Adding zero moves the old word into R0 as the return value and sets N and Z
                    // from it; C and V come out clear.
                    uint eq_op1 = ctx.R2;
                    uint eq_op2 = 0x0;
                    uint eq_result = eq_op1 + eq_op2;
                    ctx.N = (int)eq_result < 0;
                    ctx.Z = eq_result == 0x0;
                    ctx.C = eq_result < eq_op1;
                    ctx.V = (int)((eq_op1 ^ eq_result) & (eq_op2 ^ eq_result)) < 0;
                    ctx.R0 = eq_result;
                    // Returns through LR: the caller's LR returns normally and the two labels here
                    // are jumped to. Other addresses inside this function's range throw JumpError,
                    // and anything else goes to IndirectJump and TailJump.
                    uint lr_snapshot = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_snapshot, (lr_snapshot & 1) != 0);
                    if ((lr_snapshot & ~1u) == __entryLr) goto L_0200CC58;
                    switch (lr_snapshot & ~1u) {
                        case 0x0200CC36: goto L_0200CC36;
                        case 0x0200CC38: goto L_0200CC38;
                    }
                    if ((lr_snapshot & ~1u) >= 0x0200CC2A && (lr_snapshot & ~1u) < 0x0200CC50) throw Recomp.JumpError("FUN_0200CC28", 0x0200CC3E, lr_snapshot);
                    uint r14_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_snapshot);
                    Recomp.TailJump(ctx, r14_1, __entryLr);
                    L_0200CC58:;
                } while (false);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
        }
    }
}
