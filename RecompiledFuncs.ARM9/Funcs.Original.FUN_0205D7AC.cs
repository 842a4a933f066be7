/*
 * Walks a singly linked list hung off a fixed structure and makes one indirect call per node. It
 * loads the word at 35242104 + 88; if that word is zero, no call is made. Otherwise the word at
 * its offset 20 is the first node. For each node, R0 is set to the node and the call target is
 * read from offset 48 of the table that the node's first word points to. After the call, offset 12
 * of the node gives the next node, and the walk stops at zero. R4 and the return address are saved
 * on the guest stack around the walk, and labelled resume points let an interrupted call re-enter
 * the loop partway through.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0205D7AC(RecompContext ctx) {
                Recomp.NoteEntry(33937324);
                // The entry link register with bit 0 cleared; the epilogue compares the popped
                // return target against it to choose between a plain return and a jump elsewhere.
                uint __returnAddr = (ctx.R14 & ~1u);
                // When a resume is pending, each label is offered in turn, and the first one
                // TakePendingResume accepts is entered directly, skipping the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33937338)) goto L_0205D7BA;
                    if (Recomp.TakePendingResume(33937346)) goto L_0205D7C2;
                    if (Recomp.TakePendingResume(33937348)) goto L_0205D7C4;
                    if (Recomp.TakePendingResume(33937352)) goto L_0205D7C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33937312, 5, true);
                Recomp.NoteBlock(ctx, 33937324);
                // Cycles are charged before the block runs, and once they reach NextEvent, events
                // are handled at this block boundary.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937324);
                uint spValue = ctx.R13;
                uint spAdjusted = spValue - 8;
                // R4 goes to the lower word and R14 to the word above it, matching the layout the
                // epilogue reads back.
                Memory.Write32(spAdjusted, ctx.R4);
                Memory.Write32(spAdjusted + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAdjusted, 2, true);
                ctx.R13 = spValue - 8;
                ctx.R0 = 35242104;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33937356);
                ctx.R0 = Loads.Word(ctx.R0 + 88);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0;
                    uint __r = __op1 - __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __r)) >> 31) != 0;
                }
                // A zero pointer skips the walk and goes straight to the epilogue, where R4 is
                // restored.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937352, true);
                    goto L_0205D7C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33937312, 2, true);
                // The first node comes from offset 20, and the jump lands on the loop test, so a
                // zero at offset 20 means no call is made.
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                Scheduler.Cycles += CPUTiming.JumpCycles(33937348, true);
                goto L_0205D7C4;
                L_0205D7BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937312, 3, true) + CPUTiming.FetchCycles(33937344, 1, true);
                Recomp.NoteBlock(ctx, 33937338);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937338);
                {
                    // Copies the node pointer from R4 into R0 with flags set; R0 is what the
                    // called code receives.
                    uint __op1 = ctx.R4;
                    uint __op2 = 0;
                    uint __r = __op1 + __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __op1;
                    ctx.V = ((~(__op1 ^ __op2) & (__op2 ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = Loads.Word(ctx.R0);
                // Two loads: first the node's first word, then the word at offset 48 of what that
                // points to, which becomes the call target.
                ctx.R1 = Loads.Word(ctx.R1 + 48);
                uint __target = ctx.R1;
                // The link value is the resume address plus 1; the epilogue of the called code
                // copies that bit 0 into the Thumb bit.
                ctx.R14 = 33937347;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    ctx.R14 = 33937347;
                    Recomp.LookupFunc(__target)(ctx);
                    // If an unwind is in progress and this resume point is not taken, the method
                    // returns at once without popping R4 or the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937346)) return;
                }
                L_0205D7C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937344, 1, true);
                // The next node is read from offset 12 of the current one, so R4 must still hold
                // the node after the call.
                ctx.R4 = Loads.Word(ctx.R4 + 12);
                L_0205D7C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33937344, 2, true);
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0;
                    uint __r = __op1 - __op2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __r)) >> 31) != 0;
                }
                // A nonzero R4 means another node, so control loops back to the call block; zero
                // falls through to the epilogue.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937338, true);
                    goto L_0205D7BA;
                }
                L_0205D7C8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33937344, 1, true);
                uint __spValue = ctx.R13;
                uint __spRead = __spValue;
                ctx.R4 = Memory.Read32(__spRead);
                uint __returnTarget = Memory.Read32(__spRead + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spRead, 2, false);
                ctx.R13 = __spValue + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnTarget, (__returnTarget & 1) != 0);
                // A popped return address that differs from the entry link register is treated as
                // a jump: internal labels are entered directly, and any other target leaves
                // through IndirectJump and TailJump.
                if ((__returnTarget & ~1u) != __returnAddr) {
                    switch (__returnTarget & ~1u) {
                        case 33937338: goto L_0205D7BA;
                        case 33937346: goto L_0205D7C2;
                        case 33937348: goto L_0205D7C4;
                        case 33937352: goto L_0205D7C8;
                    }
                    // LR was clobbered (unknown value) — this is usually decomp odd behavior or an optimized switch
                    if ((__returnTarget & ~1u) - (33937324 + 2) < 34) throw Recomp.JumpError("FUN_0205D7AC", 33937352, __returnTarget);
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
