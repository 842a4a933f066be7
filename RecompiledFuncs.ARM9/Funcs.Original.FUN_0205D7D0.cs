/*
 * Makes one indirect call on each element of two fixed arrays of 320-byte records: four elements
 * in the first array and fifteen in the second. Each element's first word points to a table, and
 * the word at offset 48 of that table is called with R0 set to the element. R4 holds the array
 * base and R5 the index across both loops, so the loops need both values intact after each call.
 * R3, R4, R5 and the return address are saved on the guest stack and restored in the epilogue, and
 * the labels after each call serve as resume points.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0205D7D0(RecompContext ctx) {
                Recomp.NoteEntry(33937360);
                uint __returnAddr = (ctx.R14 & ~1u);
                // A pending resume enters one of the four labels directly, skipping the prologue,
                // so R4 and R5 are not reinitialised here.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33937366)) goto L_0205D7D6;
                    if (Recomp.TakePendingResume(33937380)) goto L_0205D7E4;
                    if (Recomp.TakePendingResume(33937390)) goto L_0205D7EE;
                    if (Recomp.TakePendingResume(33937404)) goto L_0205D7FC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33937344, 3, true);
                Recomp.NoteBlock(ctx, 33937360);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937360);
                uint spValue = ctx.R13;
                uint spAdjusted = spValue - 16;
                // Four words are pushed, lowest address first: R3, R4, R5, then R14; the epilogue
                // reads them back in the same layout.
                Memory.Write32(spAdjusted, ctx.R3);
                Memory.Write32(spAdjusted + 4, ctx.R4);
                Memory.Write32(spAdjusted + 8, ctx.R5);
                Memory.Write32(spAdjusted + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAdjusted, 4, true);
                ctx.R13 = spValue - 16;
                // Base of the first array, with R5 starting as index 0.
                ctx.R4 = 35244460;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33937412);
                ctx.R5 = 0;
                L_0205D7D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937344, 5, true) + CPUTiming.FetchCycles(33937376, 2, true);
                Recomp.NoteBlock(ctx, 33937366);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937366);
                // The element offset R5 * 320 is built from shifts as (R5 * 4 + R5) << 6; for R5 =
                // 3 that is 15 << 6 = 960.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 << 6;
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = ctx.R0;
                    uint __r = __op1 + __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __op1;
                    ctx.V = ((~(__op1 ^ __op2) & (__op2 ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                // The element's first word is dereferenced, and the word at offset 48 of the
                // result becomes the call target.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 48);
                uint __target = ctx.R1;
                // The link value is the resume address plus 1, with bit 0 set for the Thumb bit on
                // return.
                ctx.R14 = 33937381;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    ctx.R14 = 33937381;
                    Recomp.LookupFunc(__target)(ctx);
                    // During an unwind that this point does not accept, the method returns without
                    // restoring registers or the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937380)) return;
                }
                L_0205D7E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937376, 3, true);
                ctx.R5 = ctx.R5 + 1;
                {
                    // Only N and V are set because the branch below tests N != V, a signed
                    // less-than, so the loop runs for R5 = 0 through 3.
                    uint __op1 = ctx.R5;
                    uint __op2 = 4;
                    uint __r = __op1 - __op2;
                    ctx.N = (int)__r < 0;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __r)) >> 31) != 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937366, true);
                    goto L_0205D7D6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33937376, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33937416);
                // This second base equals 35244460 + 4 * 320, so the second pass starts right
                // after the fourth element of the first array.
                ctx.R4 = 35245740;
                ctx.R5 = 0;
                L_0205D7EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937376, 7, true);
                Recomp.NoteBlock(ctx, 33937390);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937390);
                // Same offset formula; the last element, R5 = 14, sits 14 * 320 = 4480 bytes past
                // the base.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 << 6;
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = ctx.R0;
                    uint __r = __op1 + __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __op1;
                    ctx.V = ((~(__op1 ^ __op2) & (__op2 ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 48);
                uint __target2 = ctx.R1;
                ctx.R14 = 33937405;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target2, (__target2 & 1) != 0);
                    ctx.R14 = 33937405;
                    Recomp.LookupFunc(__target2)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937404)) return;
                }
                L_0205D7FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937376, 2, true) + CPUTiming.FetchCycles(33937408, 1, true);
                ctx.R5 = ctx.R5 + 1;
                {
                    uint __op1 = ctx.R5;
                    uint __op2 = 15;
                    uint __r = __op1 - __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __r)) >> 31) != 0;
                }
                // The loop continues while R5 < 15 (signed), so this pass makes fifteen calls.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937390, true);
                    goto L_0205D7EE;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33937408, 1, true);
                // Restores R3, R4 and R5 from the stack, takes the saved return address, and
                // raises SP by 16.
                uint __spValue = ctx.R13;
                uint __spRead = __spValue;
                ctx.R3 = Memory.Read32(__spRead);
                ctx.R4 = Memory.Read32(__spRead + 4);
                ctx.R5 = Memory.Read32(__spRead + 8);
                uint __returnTarget = Memory.Read32(__spRead + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spRead, 4, false);
                ctx.R13 = __spValue + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnTarget, (__returnTarget & 1) != 0);
                // A return address that differs from the entry link register is handled as a jump,
                // either into one of the labels or out of the method.
                if ((__returnTarget & ~1u) != __returnAddr) {
                    switch (__returnTarget & ~1u) {
                        case 33937366: goto L_0205D7D6;
                        case 33937380: goto L_0205D7E4;
                        case 33937390: goto L_0205D7EE;
                        case 33937404: goto L_0205D7FC;
                    }
                    // LR was clobbered (unknown value) — this is usually decomp odd behavior or an optimized switch
                    if ((__returnTarget & ~1u) - (33937360 + 2) < 58) throw Recomp.JumpError("FUN_0205D7D0", 33937410, __returnTarget);
                    uint __tailLR = (ctx.R14);
                    Recomp.IndirectJump(ctx, __returnTarget);
                    Recomp.TailJump(ctx, __tailLR, __returnAddr);
                }
                // CPSR bit 5, the Thumb bit, is copied from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__returnTarget & 1u) << 5), 0xff);
            }
        }
    }
}
