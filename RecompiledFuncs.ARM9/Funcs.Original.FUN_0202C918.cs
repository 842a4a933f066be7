/*
 * Runs the Thumb routine at 0x0202c918 on the emulated CPU in ctx, with r0 pointing at a structure
 * and r1 carrying a value. It saves r1–r5 and the link on the emulated stack. It exits early
 * unless bit 2 of the word at +0x64 is set and the word at +0x44 is nonzero. It then copies the
 * words at +0x48 and +0x50 into two stack slots; when bits 7–8 of the +0x64 word are not both
 * clear, FUN_0202C814 receives pointers to those slots first. The slot values feed FUN_0202C0A0
 * and FUN_0202C0F0, then r1's low half is stored at +0x20 and FUN_0202C11C runs, with cycles
 * charged to Scheduler throughout.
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
        // 0x0202c918
        public static void FUN_0202C918(RecompContext ctx)
        {
            // Entry is recorded before any resume jump, so it is noted on a fresh call and on a
            // resume alike.
            Recomp.NoteEntry(0x0202c918);
            // Bit 0 of the link is the Thumb flag; clearing it gives the address the epilogue
            // compares popped values against, e.g. a link of 0x02001235 becomes 0x02001234.
            var returnAddress = (uint)ctx.R14 & 0xFFFFFFFE;
            // While an unwound call stack is being rebuilt, control jumps straight to the label
            // after the matching call; the frame pushed by the earlier run is still on the
            // emulated stack because the unwinding return skipped the pop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202c942)) goto L_0202c942;
                if (Recomp.TakePendingResume(0x0202c948)) goto L_0202c948;
                if (Recomp.TakePendingResume(0x0202c950)) goto L_0202c950;
                if (Recomp.TakePendingResume(0x0202c960)) goto L_0202c960;
            }
            // Fetch costs are charged per block and split at 0x20-byte boundaries: four
            // instructions from the 0x0202c900 block, three from 0x0202c920.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c900, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c920, 3, true);
            Recomp.NoteBlock(ctx, 0x0202c918);
            // push {r1, r2, r3, r4, r5, r14}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c918);
            {
                // Six words go below SP with the lowest register first, so saved r1 lands at the
                // new SP and the link at SP+20; SP itself is updated only after the stores.
                var __sp = ctx.R13;
                var __spAfterPush = __sp - (uint)24;
                Memory.Write32(__spAfterPush, ctx.R1);
                Memory.Write32(__spAfterPush + (uint)4, ctx.R2);
                Memory.Write32(__spAfterPush + (uint)8, ctx.R3);
                Memory.Write32(__spAfterPush + (uint)12, ctx.R4);
                Memory.Write32(__spAfterPush + (uint)16, ctx.R5);
                Memory.Write32(__spAfterPush + (uint)20, ctx.R14);
                // The amount CPUTiming.SequentialSaving reports for six consecutive stores is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAfterPush, 6, true);
                ctx.R13 = __spAfterPush;
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldr r2, [r5, #0x64]
            ctx.R2 = Loads.Word(ctx.R5 + (uint)0x64);
            // adds r4, r1, #0
            {
                var __result = (uint)(ctx.R1 + (uint)0x0);
                // With a zero addend the result equals R1, so this expression is zero and V ends
                // up cleared; N, Z and C keep their earlier values.
                ctx.V = (int)(((ulong)ctx.R1 ^ 0x0 ^ __result) & (0x0 ^ __result)) < 0;
                ctx.R4 = __result;
            }
            // lsls r1, r2, #0x1d
            ctx.R1 = ctx.R2 << 29;
            // lsrs r1, r1, #0x1f
            {
                // Shifting left 29 then right 31 isolates bit 2 of the +0x64 word: for 0x184 the
                // shift gives 0x80000000, then 1.
                var __result = ctx.R1 >> 31;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // Carry is the last bit shifted out, bit 30 of the shifted value, which is bit 1
                // of the original word.
                ctx.C = ((uint)(ctx.R1 << 1)) >= 0x80000000;

                ctx.R1 = __result;
            }
            // beq 0x0202c960
            if (ctx.Z)
            {
                // Bit 2 clear: all work is skipped and control goes straight to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c960, true);
                goto L_0202c960;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c920, 3, true);
            // ldr r1, [r5, #0x44]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x44);
            {
                // cmp r1, #0
                var __left = (uint)(ctx.R1);
                var __right = (uint)(0x0);
                var __result = __left - __right;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // No borrow occurs when subtracting zero, so C is set for every value.
                ctx.C = ((uint)(__left)) >= ((uint)(__right));
                ctx.V = (int)((((ulong)__left ^ (ulong)__right) & (__left ^ __result))) < 0;
            }
            // beq 0x0202c960
            if (ctx.Z)
            {
                // A zero word at +0x44 also leads straight to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c960, true);
                goto L_0202c960;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c920, 7, true);
            // ldr r1, [r5, #0x48]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x48);
            // SP+4 held the saved r2 and SP held the saved r1, so these stores replace them; the
            // final pop therefore returns these words, or whatever FUN_0202C814 writes there, in
            // r1 and r2 instead of the caller's values.
            Memory.Write32(ctx.R13 + (uint)0x4, ctx.R1);
            // ldr r1, [r5, #0x50]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x50);
            Memory.Write32(ctx.R13, ctx.R1);
            // lsls r1, r2, #0x17
            ctx.R1 = ctx.R2 << 23;
            // lsrs r1, r1, #0x1e
            {
                // Left 23 then right 30 keeps bits 8 and 7 as a value from 0 to 3; for 0x184 the
                // result is 3, so FUN_0202C814 is called.
                var __result = ctx.R1 >> 30;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = ((uint)(ctx.R1 << 2)) >= 0x80000000;

                ctx.R1 = __result;
            }
            // beq 0x0202c942
            if (ctx.Z)
            {
                // A zero field skips FUN_0202C814, leaving the two slots exactly as copied.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c942, true);
                goto L_0202c942;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c920, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c940, 1, true);
            // add r1, sp, #0x4
            ctx.R1 = ctx.R13 + (uint)0x4;
            // mov r2, sp
            ctx.R2 = ctx.R13;
            // bl 0x0202c814
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c814, true);
            // Bit 0 is set to mark a Thumb return to the instruction after the call.
            ctx.R14 = 0x0202c943;
            Recomp.PushActiveCall(0x0202c942);
            // R0 still equals R5 here, so the callee gets the structure pointer along with
            // pointers to the two stack slots in R1 and R2.
            Funcs.FUN_0202C814(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and does not stop at this call site, return at once,
            // leaving the frame on the emulated stack for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c942)) return;
        L_0202c942:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c940, 3, true);
            // ldr r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x4);
            // bl 0x0202c0a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c0a0, true);
            ctx.R14 = 0x0202c949;
            Recomp.PushActiveCall(0x0202c948);
            Funcs.FUN_0202C0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c948)) return;
        L_0202c948:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c940, 4, true);
            // ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13);
            // movs r1, #0
            ctx.R1 = 0x0;
            {
                // The zero just loaded clears N and sets Z; C and V are unchanged.
                var __result = ctx.R1;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.R1 = __result;
            }
            // bl 0x0202c0f0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c0f0, true);
            ctx.R14 = 0x0202c951;
            Recomp.PushActiveCall(0x0202c950);
            Funcs.FUN_0202C0F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c950)) return;
        L_0202c950:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c940, 8, true);
            // strh r4, [r5, #0x20]
            Memory.Write16(ctx.R5 + (uint)0x20, (ushort)(ctx.R4));
            // movs r1, #0x80
            ctx.R1 = 0x80;
            // movs r2, #0x82
            ctx.R2 = 0x82;
            // ldrsh r1, [r5, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // ldrsh r2, [r5, r2]
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
            // adds r0, r5, #0x4
            {
                // R0 becomes the address four bytes into the structure, with the signed halfwords
                // from +0x80 and +0x82 already in R1 and R2 for FUN_0202C11C.
                var __result = (uint)(ctx.R5 + (uint)0x4);
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                // An unsigned carry shows up as the sum wrapping below R5, which happens only when
                // R5 is within 4 of 0xFFFFFFFF.
                ctx.C = (uint)__result < (uint)ctx.R5;
                ctx.V = (int)(((ulong)ctx.R5 ^ __result) & (0x4 ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // bl 0x0202c11c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c11c, true);
            ctx.R14 = 0x0202c961;
            Recomp.PushActiveCall(0x0202c960);
            Funcs.FUN_0202C11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c960)) return;
        L_0202c960:
            uint __returnAddress;
            while (true)
            {
                // The loop lets a pop that lands back on this epilogue run again on the next
                // frame; one cycle is added besides the fetch.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202c960, 1, true);
                // pop {r1, r2, r3, r4, r5, pc}
                {
                    var __sp = ctx.R13;
                    var __spRead = __sp;
                    // The six saved words are read in push order, so r1 and r2 get the stack-slot
                    // words written above.
                    ctx.R1 = Memory.Read32(__spRead + (uint)0x0);
                    ctx.R2 = Memory.Read32(__spRead + (uint)0x4);
                    ctx.R3 = Memory.Read32(__spRead + (uint)0x8);
                    ctx.R4 = Memory.Read32(__spRead + (uint)0xc);
                    ctx.R5 = Memory.Read32(__spRead + (uint)0x10);
                    __returnAddress = Memory.Read32(__spRead + (uint)0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__spRead, 6, false);
                    __sp = __sp + (uint)24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                    ctx.R13 = __sp;
                    // Normal return: the popped address, Thumb bit cleared, matches the link saved
                    // at entry.
                    if ((__returnAddress & ~1u) == returnAddress) break;
                    var __tailTarget = (uint)(__returnAddress & ~1u);
                    // A popped address inside this routine is followed only when it has a label;
                    // 0x0202c942 re-enters after the first call.
                    if (__tailTarget == 0x0202c942) goto L_0202c942;
                    // Popping back to this same epilogue repeats the pop on the next frame.
                    if (__tailTarget == 0x0202c960) continue;
                    // Any other target from 0x0202c91a up to 0x0202c961 (72 bytes) has no label
                    // here and is reported as a jump error.
                    if ((__returnAddress & ~1u) - 0x0202c91a < 72) throw Recomp.JumpError("FUN_0202C918", 0x0202c960, __returnAddress);
                    var __link = ctx.R14;
                    // Targets outside the routine go through IndirectJump, after which TailJump
                    // continues with the link value held before the jump and the expected return
                    // address.
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __link, returnAddress);
                    break;
                }
            }
            // CPSR bit 5 (Thumb) is set from bit 0 of the return address, and the other bits are
            // kept.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (uint)((__returnAddress & 1) << 5)), 255);
        }
    }
}
