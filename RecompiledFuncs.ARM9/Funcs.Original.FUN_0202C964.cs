/*
 * Runs the Thumb routine at 0x0202c964 on the emulated CPU in ctx, with r0 pointing at a
 * structure. After saving r3–r5 and the link, it returns early unless bit 2 of the word at +0x64
 * is set and the word at +0x44 is nonzero. It then picks a pair of words: +0x48 and +0x50 when
 * bits 7–8 of the +0x64 word are clear, otherwise +0x4c and +0x54 after rewriting those bits to
 * binary 10. The first word goes to FUN_02029BE4 and the second to FUN_02029B08, each with R2 zero
 * and R3 0x80000000. FUN_02022F58 runs between them only while bit 4 of +0x64 is clear.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0202c964
        public static void FUN_0202C964(RecompContext ctx)
        {
            // Entry is noted before any resume jump, so fresh calls and resumes are both recorded.
            Recomp.NoteEntry(0x0202c964);
            // Clearing the Thumb bit gives the plain return address the epilogue checks popped
            // values against.
            var returnAddress = (uint)ctx.R14 & 0xFFFFFFFE;
            // Each resume address is the label after one of the calls below or the epilogue; the
            // frame pushed on the earlier run is still on the emulated stack because the unwinding
            // return skipped the pop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202c98e)) goto L_0202c98e;
                if (Recomp.TakePendingResume(0x0202c992)) goto L_0202c992;
                if (Recomp.TakePendingResume(0x0202c99e)) goto L_0202c99e;
                if (Recomp.TakePendingResume(0x0202c9ae)) goto L_0202c9ae;
                if (Recomp.TakePendingResume(0x0202c9bc)) goto L_0202c9bc;
            }
            // The fetch cost of the first six instructions, counted from the 0x0202c960 block, is
            // charged before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c960, 6, true);
            Recomp.NoteBlock(ctx, 0x0202c964);
            // push {r3, r4, r5, r14}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c964);
            {
                // Four words are stored below SP, r3 lowest and the link at SP+12; no slot is
                // touched until the pop, so r3, r4 and r5 get back the caller's values.
                var __sp = ctx.R13;
                var __spAfterPush = __sp - (uint)16;
                Memory.Write32(__spAfterPush, ctx.R3);
                Memory.Write32(__spAfterPush + (uint)4, ctx.R4);
                Memory.Write32(__spAfterPush + (uint)8, ctx.R5);
                Memory.Write32(__spAfterPush + (uint)12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAfterPush, 4, true);
                ctx.R13 = __spAfterPush;
            }
            // adds r5, r0, #0
            {
                var __result = (uint)(ctx.R0 + (uint)0x0);
                // Adding zero leaves R0 unchanged, so this expression is zero and V is cleared;
                // the other flags keep their values.
                ctx.V = (int)(((ulong)ctx.R0 ^ 0x0 ^ __result) & (0x0 ^ __result)) < 0;
                ctx.R5 = __result;
            }
            // ldr r1, [r5, #0x64]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x64);
            // lsls r0, r1, #0x1d
            ctx.R0 = ctx.R1 << 29;
            // lsrs r0, r0, #0x1f
            {
                // Bit 2 of the +0x64 word ends up in R0 as 0 or 1, while the full word stays in R1
                // for the later bit tests and update.
                var __result = ctx.R0 >> 31;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = ((uint)(ctx.R0 << 1)) >= 0x80000000;

                ctx.R0 = __result;
            }
            // beq 0x0202c9bc
            if (ctx.Z)
            {
                // Bit 2 clear: nothing is done and the routine goes to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c9bc, true);
                goto L_0202c9bc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c960, 3, true);
            // ldr r0, [r5, #0x44]
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x44);
            {
                // cmp r0, #0
                var __left = (uint)(ctx.R0);
                var __right = (uint)(0x0);
                var __result = __left - __right;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // Subtracting zero never borrows, so C is always set.
                ctx.C = ((uint)(__left)) >= ((uint)(__right));
                ctx.V = (int)((((ulong)__left ^ (ulong)__right) & (__left ^ __result))) < 0;
            }
            // beq 0x0202c9bc
            if (ctx.Z)
            {
                // A zero word at +0x44 also exits through the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c9bc, true);
                goto L_0202c9bc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c960, 3, true);
            // lsls r0, r1, #0x17
            ctx.R0 = ctx.R1 << 23;
            // lsrs r0, r0, #0x1e
            {
                // Bits 8 and 7 of R1 form a value from 0 to 3; only Z is written here, and the
                // branch below reads only Z.
                var __result = ctx.R0 >> 30;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            // beq 0x0202c98e
            if (ctx.Z)
            {
                // A zero field takes the +0x48/+0x50 pair at L_0202c98e.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c98e, true);
                goto L_0202c98e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c960, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c980, 7, true);
            // The literal word at 0x0202c9c0 is charged as a memory read, while its value appears
            // as the constant loaded into R2 below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202c9c0);
            // ldr r2, [pc, #0x40]
            ctx.R2 = 0xFFFFFE7F;
            // ldr r0, [r5, #0x4c]
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x4c);
            // ands r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // movs r1, #0x1
            ctx.R1 = 0x1;
            // lsls r1, r1, #0x8
            ctx.R1 = ctx.R1 << 8;
            // orrs r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            // ldr r4, [r5, #0x54]
            ctx.R4 = Loads.Word(ctx.R5 + (uint)0x54);
            // str r1, [r5, #0x64]
            Memory.Write32(ctx.R5 + (uint)0x64, ctx.R1);
            // b 0x0202c992
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c992, true);
            // Here the +0x64 word has had bits 7 and 8 cleared by the 0xFFFFFE7F mask and bit 8
            // set again, e.g. 0x184 becomes 0x004 and then 0x104, and R0 and R4 hold the +0x4c and
            // +0x54 words; the jump skips the other pair's loads.
            goto L_0202c992;
        // Reached when bits 7–8 were clear; the +0x64 word is left unchanged on this path.
        L_0202c98e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c980, 2, true);
            // ldr r0, [r5, #0x48]
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x48);
            // ldr r4, [r5, #0x50]
            ctx.R4 = Loads.Word(ctx.R5 + (uint)0x50);
        // Both paths meet with the first word of the pair in R0 and the second in R4, which is
        // kept for the call to FUN_02029B08.
        L_0202c992:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c980, 6, true);
            // movs r3, #0x2
            ctx.R3 = 0x2;
            // ldr r1, [r5, #0x58]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x58);
            // movs r2, #0
            ctx.R2 = 0x0;
            // lsls r3, r3, #0x1e
            {
                // 2 shifted left by 30 gives 0x80000000, so N is set and Z cleared.
                var __result = ctx.R3 << 30;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // Carry is the last bit shifted out, bit 2 of R3; for 2 it is 0.
                ctx.C = (ctx.R3 & 0x4) != 0;

                ctx.R3 = __result;
            }
            // bl 0x02029be4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029be4, true);
            // Bit 0 of the link marks a Thumb return to the label below.
            ctx.R14 = 0x0202c99f;
            Recomp.PushActiveCall(0x0202c99e);
            Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not stop here returns at once, keeping the frame on the stack
            // for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c99e)) return;
        L_0202c99e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c980, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c9a0, 3, true);
            // ldr r0, [r5, #0x64]
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x64);
            // lsls r0, r0, #0x1b
            ctx.R0 = ctx.R0 << 27;
            // lsrs r0, r0, #0x1f
            {
                // The +0x64 word is reloaded after the call and bit 4 is isolated.
                var __result = ctx.R0 >> 31;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = ((uint)(ctx.R0 << 1)) >= 0x80000000;

                ctx.R0 = __result;
            }
            // bne 0x0202c9ae
            if (!ctx.Z)
            {
                // Bit 4 set skips FUN_02022F58.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c9ae, true);
                goto L_0202c9ae;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c9a0, 4, true);
            // ldr r0, [r5, #0x44]
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x44);
            // ldr r1, [r5, #0x5c]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x5c);
            // bl 0x02022f58
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022f58, true);
            // FUN_02022F58 gets the +0x44 word in R0 and the +0x5c word in R1.
            ctx.R14 = 0x0202c9af;
            Recomp.PushActiveCall(0x0202c9ae);
            Funcs.FUN_02022F58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c9ae)) return;
        L_0202c9ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c9a0, 7, true);
            // movs r3, #0x2
            ctx.R3 = 0x2;
            // ldr r1, [r5, #0x5c]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x5c);
            // adds r0, r4, #0
            {
                // R0 takes the second word of the pair from R4; R1 is loaded again from +0x5c
                // because the skip path arrives without it.
                var __result = (uint)(ctx.R4 + (uint)0x0);
                ctx.V = (int)(((ulong)ctx.R4 ^ 0x0 ^ __result) & (0x0 ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // movs r2, #0
            ctx.R2 = 0x0;
            // lsls r3, r3, #0x1e
            {
                var __result = ctx.R3 << 30;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // As before, the carry is bit 2 of R3, which is 0 for 2; R3 becomes 0x80000000 for
                // FUN_02029B08.
                ctx.C = (ctx.R3 & 0x4) != 0;

                ctx.R3 = __result;
            }
            // bl 0x02029b08
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029b08, true);
            ctx.R14 = 0x0202c9bd;
            Recomp.PushActiveCall(0x0202c9bc);
            Funcs.FUN_02029B08(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not stop at this last call returns at once without popping.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c9bc)) return;
        L_0202c9bc:
            uint __returnAddress;
            while (true)
            {
                // The loop lets a pop that lands on this epilogue run again on the next frame.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202c9a0, 1, true);
                // pop {r3, r4, r5, pc}
                {
                    var __sp = ctx.R13;
                    var __spRead = __sp;
                    // The first three words restore r3, r4 and r5; the fourth is the return
                    // address.
                    ctx.R3 = Memory.Read32(__spRead + (uint)0x0);
                    ctx.R4 = Memory.Read32(__spRead + (uint)0x4);
                    ctx.R5 = Memory.Read32(__spRead + (uint)0x8);
                    __returnAddress = Memory.Read32(__spRead + (uint)0xc);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__spRead, 4, false);
                    __sp = __sp + (uint)16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                    ctx.R13 = __sp;
                    // Normal return: the popped address without its Thumb bit matches the link
                    // saved at entry.
                    if ((__returnAddress & ~1u) == returnAddress) break;
                    var __tailTarget = (uint)(__returnAddress & ~1u);
                    // Popped addresses that match a label in this routine resume there, and the
                    // epilogue's own address repeats the pop.
                    if (__tailTarget == 0x0202c98e) goto L_0202c98e;
                    if (__tailTarget == 0x0202c992) goto L_0202c992;
                    if (__tailTarget == 0x0202c9ae) goto L_0202c9ae;
                    if (__tailTarget == 0x0202c9bc) continue;
                    // Other addresses from 0x0202c966 below 0x0202c9c4 (94 bytes) have no label
                    // here and raise a jump error.
                    if ((__returnAddress & ~1u) - 0x0202c966 < 94) throw Recomp.JumpError("FUN_0202C964", 0x0202c9bc, __returnAddress);
                    var __link = ctx.R14;
                    // Targets outside the routine run through IndirectJump, then TailJump
                    // continues with the link value held before the jump and the expected return
                    // address.
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __link, returnAddress);
                    break;
                }
            }
            // The Thumb bit of CPSR is set from bit 0 of the return address, and the other bits are
            // kept.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (uint)((__returnAddress & 1) << 5)), 255);
        }
    }
}
