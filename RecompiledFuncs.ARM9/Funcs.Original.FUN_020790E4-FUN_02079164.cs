/*
 * Recompiled ARM Thumb routines run against a RecompContext that holds the registers and flags,
 * with Memory for loads and stores and Scheduler.Cycles charged for each block, branch and memory
 * access. FUN_020790E4 and FUN_02079164 read the halfword at 0x212919A and, for each tested bit
 * that is set, step an index in R0 one place within a range bounded by R1 and write 8 to a fixed
 * halfword. FUN_02079164 also walks the word table at 0x21A48B8 until an entry equals R2, and
 * FUN_02079128 returns R0 masked by the same halfword. FUN_02079138 calls FUN_020790E4 and then
 * FUN_020790A8, and fills four words of the structure at R2. Each function compares its return
 * address with the link value seen on entry: a match finishes normally, an address inside the
 * function either jumps to one of its labels or raises JumpError, and any other address goes
 * through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs // Class containing the recompiled functions
{
    public static partial class Original
    {
        // FUN_020790e4
        public static void FUN_020790E4(RecompContext ctx)
        {
            NoteEntry(0x20790E4U);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return address against it to tell a normal return from any other jump.
            uint tailLR = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at the label whose address was
            // recorded, skipping the prologue and every test before that label.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20790FAU)) goto L_20790fa;
                if (TakePendingResume(0x2079100U)) goto L_2079100;
                if (TakePendingResume(0x2079112U)) goto L_2079112;
                if (TakePendingResume(0x2079118U)) goto L_2079118;
            }
            // Charges the fetch cost of the first block before the push; the later
            // SequentialSaving subtracts the discount for the two back-to-back word stores.
            Scheduler.Cycles += FetchCycles(0x20790E0, 8, true); /* push {r4,lr} */
            NoteBlock(ctx, 0x20790E4U);
            // Lets scheduled events run once the cycle count reaches the next event, before this
            // function touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x20790E4U); }
            ctx.R13 -= 8;
            // Saves R4 and the link register in ascending order so the epilogue can reload them
            // from the same offsets.
            Memory.Write32(ctx.R13 + 0, ctx.R4); Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x207911C); ctx.R2 = 0x212919A; /* ldr r2, =0x212919A */
            ctx.R3 = 32;
            // ldrh r2, [r2,#0]
            ctx.R2 = Halfword(ctx.R2);
            // R2 now holds the zero-extended halfword read from 0x212919A and stays live for the
            // second test at L_2079100; R3 keeps only its bit 0x20.
            ctx.R3 &= ctx.R2;
            // The shift pair truncates R3 to its low 16 bits, as the Thumb lsl/lsr sequence does,
            // before Z is taken from it.
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.Z = ctx.R3 == 0;
            // Bit 0x20 clear: R0 is left alone and 0x219F8FC is not written.
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x2079100, true); goto L_2079100; }
            Scheduler.Cycles += FetchCycles(0x20790E0, 2, true);
            // N and V are computed from R0 - 1 before R0 changes, because the subtraction below
            // overwrites the operand they need.
            ctx.N = (int)(ctx.R0 - 1) < 0;
            ctx.V = ((((ctx.R0 ^ 1) & (ctx.R0 ^ (ctx.R0 - 1))) & 0x80000000) != 0);
            ctx.R0 -= 1; // subs r0, r0, #1
            // A result of zero or more keeps the decremented index; only a step below zero falls
            // through to the wrap.
            if (!ctx.N) { Scheduler.Cycles += JumpCycles(0x20790FA, true); goto L_20790fa; }
            Scheduler.Cycles += FetchCycles(0x20790E0, 1, true);
            ctx.V = false;
            // Wraps the index to R1, so the range here is 0..R1 inclusive: with R0 = 0 and R1 = 3,
            // the decrement gives -1 and R0 becomes 3.
            ctx.R0 = ctx.R1; // adds r0, r1, #0
        L_20790fa:
            Scheduler.Cycles += FetchCycles(0x20790E0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x2079120); ctx.R3 = 0x219F8FC; /* ldr r3, =0x219F8FC */
            ctx.R4 = 8;
            // Writes 8 to the halfword at 0x219F8FC whenever bit 0x20 was set, whether or not the
            // index wrapped.
            Memory.Write16(ctx.R3, (ushort)ctx.R4); /* strh r4, [r3,#0] */
        L_2079100:
            Scheduler.Cycles += FetchCycles(0x2079100, 5, true);
            ctx.R3 = 16;
            // Tests bit 0x10 of the same halfword still in R2; the lsl/lsr pair again keeps 16
            // bits.
            ctx.R2 &= ctx.R3;
            ctx.R2 = ctx.R2 << 16;
            var emit_val_5 = ctx.R2 >> 16;
            ctx.N = (emit_val_5 >> 31) == 1;
            ctx.Z = emit_val_5 == 0;
            // C takes bit 15 of the pre-shift value, the last bit a logical right shift by 16
            // moves out.
            ctx.C = (ctx.R2 & 0x8000U) != 0;
            ctx.R2 = emit_val_5; // lsrs r2, r2, #16
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x2079118, true); goto L_2079118; }
            Scheduler.Cycles += FetchCycles(0x2079100, 3, true);
            // Increments R0 and compares it with R1 as signed values.
            ctx.R0 += 1; // adds r0, #1
            // cmp r0, r1
            ctx.N = (int)(ctx.R0 - ctx.R1) < 0;
            ctx.Z = ctx.R0 == ctx.R1;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) >> 31 == 1;
            // Z or N != V is the signed less-or-equal condition: with R1 = 3, an index of 3 stays,
            // while 4 falls through and resets.
            if (ctx.Z || (ctx.N) != (ctx.V)) { Scheduler.Cycles += JumpCycles(0x2079112, true); goto L_2079112; }
            Scheduler.Cycles += FetchCycles(0x2079100, 1, true);
            // Wraps past the upper bound back to 0, the counterpart of the wrap to R1 above.
            ctx.R0 = 0;
        L_2079112:
            Scheduler.Cycles += FetchCycles(0x2079100, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x2079124); ctx.R1 = 0x219F904; /* ldr r1, =0x219F904 */
            const uint emit_tmp_49 = 8;
            ctx.N = (emit_tmp_49 >> 31) == 1;
            ctx.Z = emit_tmp_49 == 0;
            ctx.R2 = emit_tmp_49;
            // Writes 8 to the halfword at 0x219F904 whenever bit 0x10 was set; N and Z above
            // follow the movs of the constant.
            Memory.Write16(ctx.R1, (ushort)ctx.R2); /* strh r2, [r1,#0] */
        L_2079118:
            Scheduler.Cycles += 1 + FetchCycles(0x2079100, 1, true);
            // Reloads R4 and the return address from the slots the prologue wrote; the return
            // address is held in emit_rr_52, not written to R14.
            ctx.R4 = Memory.Read32(ctx.R13 + 0); /* pop {r4,lr} */
            var emit_rr_52 = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 2, false);
            ctx.R13 += 8;
            // Branch cost is charged for the return target with its bit 0, which in ARM
            // interworking marks a Thumb target.
            Scheduler.Cycles += JumpCycles(emit_rr_52, (emit_rr_52 & 1) != 0);
            // A return address other than the entry link means the stack held something else: this
            // function's own label addresses resume inside it, and other addresses go on to the
            // checks below.
            if ((emit_rr_52 & ~1u) != tailLR)
            {
                switch (emit_rr_52 & ~1u)
                {
                    case 0x20790FAu: goto L_20790fa;
                    case 0x2079100u: goto L_2079100;
                    case 0x2079112u: goto L_2079112;
                    case 0x2079118u: goto L_2079118;
                }
                // One unsigned compare checks 0x20790E6 <= address < 0x2079128; addresses below
                // the base wrap to large values and fail it.
                if ((emit_rr_52 & ~1u) - 0x20790E6u < 0x42u) { throw JumpError("FUN_020790E4", 0x2079118u, emit_rr_52); }
                var tail_lr_55 = ctx.R14;
                IndirectJump(ctx, emit_rr_52);
                TailJump(ctx, tail_lr_55, tailLR);
            }
            // Rebuilds CPSR with bit 5, the Thumb state flag, taken from bit 0 of R14, keeping all
            // other bits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02079128
        public static void FUN_02079128(RecompContext ctx)
        {
            NoteEntry(0x2079128U);
            uint tailLR = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x2079120, 6, true);
            NoteBlock(ctx, 0x2079128U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x2079128U); }
            Scheduler.Cycles += ReadWordCycles(0x2079134); ctx.R1 = 0x212919A; /* ldr r1, =0x212919A */
            // ldrh r1, [r1,#0]
            ctx.R1 = Halfword(ctx.R1);
            // R0 is masked with the halfword at 0x212919A and truncated to 16 bits, then returned;
            // for example R0 = 0x30 with a halfword of 0x0010 returns 0x10, and a nonzero result
            // means some requested bit is set.
            ctx.R0 &= ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            var emit_val_1 = ctx.R0 >> 16;
            ctx.N = (emit_val_1 >> 31) == 1;
            ctx.Z = emit_val_1 == 0;
            ctx.C = (ctx.R0 & 0x8000U) != 0;
            ctx.R0 = emit_val_1; // lsrs r0, r0, #16
            // Nothing was pushed, so the return goes straight through R14; an address in this
            // function's own span 0x207912A..0x2079137 raises JumpError.
            var emit_rr_3 = ctx.R14;
            Scheduler.Cycles += JumpCycles(emit_rr_3, (emit_rr_3 & 1) != 0);
            if ((emit_rr_3 & ~1u) != tailLR)
            {
                if ((emit_rr_3 & ~1u) - 0x207912Au < 0xEu) { throw JumpError("FUN_02079128", 0x2079132u, emit_rr_3); }
                var tail_lr_6 = ctx.R14;
                IndirectJump(ctx, emit_rr_3);
                TailJump(ctx, tail_lr_6, tailLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02079138
        public static void FUN_02079138(RecompContext ctx)
        {
            NoteEntry(0x2079138U);
            uint tailLR = ctx.R14 & ~1u;
            // A pending resume re-enters just after one of the two calls, at the label matching
            // the recorded return address.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2079142u)) goto L_2079142;
                if (TakePendingResume(0x2079148u)) goto L_2079148;
            }
            Scheduler.Cycles += FetchCycles(0x2079120, 4, true) + FetchCycles(0x2079140, 1, true); /* push {r4,r5,r6,lr} */
            NoteBlock(ctx, 0x2079138U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x2079138U); }
            ctx.R13 -= 16;
            // R4, R5 and R6 are saved because they carry values across both calls: the adjusted
            // index, the structure pointer and the caller's R1.
            Memory.Write32(ctx.R13 + 0, ctx.R4); Memory.Write32(ctx.R13 + 4, ctx.R5); Memory.Write32(ctx.R13 + 8, ctx.R6); Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 4, true);
            // R1 and R2 are copied to R6 and R5 because FUN_020790E4 can replace both: it loads
            // the halfword into R2 and a store address into R1.
            ctx.R6 = ctx.R1; /* mov r6, r1 */
            var emit_val_19 = ctx.R2;
            ctx.N = ((emit_val_19 + 0) >> 31) == 1;
            ctx.Z = emit_val_19 + 0 == 0;
            ctx.C = (emit_val_19 + 0) < emit_val_19;
            ctx.V = ((emit_val_19 ^ (emit_val_19 + 0)) & (0 ^ (emit_val_19 + 0))) >> 31 == 1;
            ctx.R5 = emit_val_19 + 0; /* adds r5, r2, #0 */
            // FUN_020790E4 receives R0 and R1 unchanged from this function's caller, so it steps
            // the caller's index within 0..R1.
            Scheduler.Cycles += JumpCycles(0x20790E4, true); /* bl FUN_020790e4 */
            ctx.R14 = 0x2079143;
            PushActiveCall(0x2079142);
            Funcs.FUN_020790E4(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt fails for this return address, the
            // function returns at once without running the stores below.
            if (IsUnwinding && !TryResumeAt(0x2079142)) return;
        L_2079142:
            Scheduler.Cycles += FetchCycles(0x2079140, 3, true);
            var emit_lhs_27 = ctx.R0;
            var emit_rhs_28 = 0u;
            var emit_val_29 = emit_lhs_27 + emit_rhs_28;
            ctx.N = (emit_val_29 >> 31) == 1;
            ctx.Z = emit_val_29 == 0;
            ctx.C = emit_val_29 < emit_lhs_27;
            ctx.V = ((emit_lhs_27 ^ (emit_val_29)) & (emit_rhs_28 ^ (emit_val_29))) >> 31 == 1;
            // R4 keeps the adjusted index across the call to FUN_020790A8 and becomes the return
            // value.
            ctx.R4 = emit_val_29; /* adds r4, r0, #0 */
            Scheduler.Cycles += JumpCycles(0x20790A8, true); /* bl FUN_020790a8 */
            ctx.R14 = 0x2079149;
            PushActiveCall(0x2079148);
            Funcs.FUN_020790A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2079148)) return;
        L_2079148:
            Scheduler.Cycles += 1 + FetchCycles(0x2079140, 11, true);
            // Copies the zero-extended halfwords at 0x21A47F4 and 0x21A47FA into the words at
            // R5+0x20 and R5+0x24.
            Scheduler.Cycles += ReadWordCycles(0x2079160); ctx.R0 = 0x21A47F0; /* ldr r0, =0x21A47F0 */
            ctx.R1 = Halfword(ctx.R0 + 0x4);
            Memory.Write32(ctx.R5 + 0x20, ctx.R1); /* str r1, [r5,#0x20] */
            ctx.R0 = Halfword(ctx.R0 + 0xA);
            Memory.Write32(ctx.R5 + 0x24, ctx.R0); /* str r0, [r5,#0x24] */
            // The next two words hold each value plus one: with a resulting index of 2 and R1 = 3,
            // R5+0x28 gets 3 and R5+0x2C gets 4.
            ctx.R0 = ctx.R4 + 1; /* add r0, r4, #1 */
            Memory.Write32(ctx.R5 + 0x28, ctx.R0); /* str r0, [r5,#0x28] */
            ctx.R0 = ctx.R6 + 1; /* add r0, r6, #1 */
            Memory.Write32(ctx.R5 + 0x2C, ctx.R0); /* str r0, [r5,#0x2c] */
            var emit_val_39 = ctx.R4;
            ctx.N = (emit_val_39 >> 31) == 1;
            ctx.Z = emit_val_39 == 0;
            ctx.C = (emit_val_39 + 0) < emit_val_39;
            ctx.V = ((((emit_val_39 ^ emit_val_39) & (0 ^ emit_val_39)) & 0x80000000) != 0);
            // Returns the index in R0; the flags follow adds with zero, so C and V come out clear.
            ctx.R0 = emit_val_39; /* adds r0, r4, #0 */
            ctx.R4 = Memory.Read32(ctx.R13 + 0); /* pop {r4,r5,r6,lr} */
            ctx.R5 = Memory.Read32(ctx.R13 + 4);
            ctx.R6 = Memory.Read32(ctx.R13 + 8);
            var emit_rr_49 = Memory.Read32(ctx.R13 + 12);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += JumpCycles(emit_rr_49, (emit_rr_49 & 1) != 0);
            if ((emit_rr_49 & ~1u) != tailLR)
            {
                // An address inside this function's span 0x207913A..0x2079163 raises JumpError;
                // other foreign addresses go through IndirectJump and TailJump.
                if ((emit_rr_49 & ~1u) - 0x207913Au < 0x2Au) { throw JumpError("FUN_02079138", 0x207915Cu, emit_rr_49); }
                var tail_lr_51 = ctx.R14;
                IndirectJump(ctx, emit_rr_49);
                TailJump(ctx, tail_lr_51, tailLR);
            }
            // Here the Thumb bit of CPSR comes from bit 0 of the popped return address rather than
            // from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((emit_rr_49 & 1) << 5), 255);
        }

        // FUN_02079164
        public static void FUN_02079164(RecompContext ctx)
        {
            NoteEntry(0x2079164U);
            uint tailLR = ctx.R14 & ~1u;
            // A pending resume can enter at any of the eight labels, including both search loop
            // heads.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x207917CU)) goto L_207917c;
                if (TakePendingResume(0x2079182U)) goto L_2079182;
                if (TakePendingResume(0x2079188U)) goto L_2079188;
                if (TakePendingResume(0x2079196U)) goto L_2079196;
                if (TakePendingResume(0x20791AAU)) goto L_20791aa;
                if (TakePendingResume(0x20791B0U)) goto L_20791b0;
                if (TakePendingResume(0x20791B8U)) goto L_20791b8;
                if (TakePendingResume(0x20791C6U)) goto L_20791c6;
            }
            Scheduler.Cycles += FetchCycles(0x2079160, 9, true); /* push {r4,r5,r6,lr} */
            NoteBlock(ctx, 0x2079164U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x2079164U); }
            ctx.R13 -= 16;
            Memory.Write32(ctx.R13 + 0, ctx.R4); Memory.Write32(ctx.R13 + 4, ctx.R5); Memory.Write32(ctx.R13 + 8, ctx.R6); Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x20791C8); ctx.R3 = 0x212919A; /* ldr r3, =0x212919A */
            ctx.R4 = 2;
            // ldrh r3, [r3,#0]
            ctx.R3 = Halfword(ctx.R3);
            // R4 becomes 0x200 (2 << 8) and keeps only that bit of the halfword now in R3; R3
            // itself stays unchanged for the second test.
            ctx.R4 = ctx.R4 << 8;
            ctx.R4 &= ctx.R3;
            ctx.R4 = ctx.R4 << 16;
            ctx.R4 = ctx.R4 >> 16;
            ctx.Z = ctx.R4 == 0;
            // Bit 0x200 clear skips the backward search and the write to 0x219F908.
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x2079196, true); goto L_2079196; }
            Scheduler.Cycles += FetchCycles(0x2079160, 2, true);
            // Steps R0 back by one; a negative result wraps to R1 - 1, so this function's range is
            // 0..R1-1, one smaller than in FUN_020790E4.
            ctx.N = (int)(ctx.R0 - 1) < 0;
            ctx.R0 = ctx.R0 - 1; // subs r0, #1
            if (!ctx.N) { Scheduler.Cycles += JumpCycles(0x207917C, true); goto L_207917c; }
            Scheduler.Cycles += FetchCycles(0x2079160, 1, true);
            ctx.R0 = ctx.R1 - 1; /* subs r0, r1, #1 */
        L_207917c:
            Scheduler.Cycles += FetchCycles(0x2079160, 2, true) + FetchCycles(0x2079180, 1, true);
            // R6 holds the wrap target R1 - 1 and R5 the base of the word table at 0x21A48B8 for
            // the loop below.
            ctx.R6 = ctx.R1 - 1; /* subs r6, r1, #1 */
            Scheduler.Cycles += ReadWordCycles(0x20791CC); ctx.R5 = 0x21A48B8; /* ldr r5, =0x21A48B8 */
            Scheduler.Cycles += JumpCycles(0x2079188, true); goto L_2079188;
        L_2079182:
            Scheduler.Cycles += FetchCycles(0x2079180, 2, true);
            // The loop head notes the block and lets pending events run on each iteration, so a
            // long search still gives the scheduler its turn.
            NoteBlock(ctx, 0x2079182U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x2079182U); }
            ctx.N = (int)(ctx.R0 - 1) < 0;
            ctx.R0 = ctx.R0 - 1; // subs r0, #1
            if (!ctx.N) { Scheduler.Cycles += JumpCycles(0x2079188, true); goto L_2079188; }
            Scheduler.Cycles += FetchCycles(0x2079180, 1, true);
            // Stepping below 0 inside the loop restarts at the last entry, R1 - 1.
            ctx.R0 = ctx.R6; /* add r0, r6, #0 */
        L_2079188:
            Scheduler.Cycles += FetchCycles(0x2079180, 4, true);
            // Reads entry R0 (index times 4 bytes) and compares it with R2; a mismatch steps back
            // again, so the loop ends only on a match and the starting index is checked last.
            // Example: R1 = 4, R0 = 0 and entry 3 equal to R2 gives -1, wrapped to 3, which
            // matches at once.
            ctx.R4 = ctx.R0 << 2;
            ctx.R4 = Word(ctx.R5 + ctx.R4);
            var emit_lhs_28 = ctx.R2;
            var emit_rhs_29 = ctx.R4;
            var emit_val_30 = emit_lhs_28 - emit_rhs_29;
            ctx.Z = emit_val_30 == 0;
            ctx.V = ((emit_lhs_28 ^ emit_rhs_29) & (emit_lhs_28 ^ (emit_val_30))) >> 31 == 1;
            if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x2079182, true); goto L_2079182; }
            Scheduler.Cycles += FetchCycles(0x2079180, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x20791D0); ctx.R4 = 0x219F908; /* ldr r4, =0x219F908 */
            ctx.R5 = 8;
            // After a match, writes 8 to the halfword at 0x219F908.
            Memory.Write16(ctx.R4, (ushort)ctx.R5); /* strh r5, [r4,#0] */
        L_2079196:
            Scheduler.Cycles += FetchCycles(0x2079180, 5, true) + FetchCycles(0x20791A0, 1, true);
            // Tests bit 0x100 of the halfword still in R3; this also runs after the backward
            // search, so with both bits set the index moves back first and then forward from the
            // found entry.
            ctx.R4 = 1;
            ctx.R4 = ctx.R4 << 8;
            ctx.R3 &= ctx.R4;
            ctx.R3 = ctx.R3 << 16;
            var emit_val_36 = ctx.R3 >> 16;
            ctx.N = (emit_val_36 >> 31) == 1;
            ctx.Z = emit_val_36 == 0;
            ctx.C = (ctx.R3 & 0x8000U) != 0;
            ctx.R3 = emit_val_36; // lsrs r3, r3, #16
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x20791C6, true); goto L_20791c6; }
            Scheduler.Cycles += FetchCycles(0x20791A0, 3, true);
            // Steps R0 forward; the signed compare keeps it while R0 < R1 and otherwise resets it
            // to 0.
            ctx.R0 = ctx.R0 + 1; // adds r0, #1
            ctx.N = (int)(ctx.R0 - ctx.R1) < 0;
            ctx.V = ((((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) & 0x80000000) != 0); // cmp r0, r1
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x20791AA, true); goto L_20791aa; }
            Scheduler.Cycles += FetchCycles(0x20791A0, 1, true);
            ctx.R0 = 0;
        L_20791aa:
            Scheduler.Cycles += FetchCycles(0x20791A0, 3, true);
            // R5 becomes the zero to wrap to and R4 the table base, since the backward search no
            // longer needs them.
            ctx.R5 = 0;
            Scheduler.Cycles += ReadWordCycles(0x20791CC); ctx.R4 = 0x21A48B8; /* ldr r4, =0x21A48B8 */
            Scheduler.Cycles += JumpCycles(0x20791B8, true); goto L_20791b8;
        L_20791b0:
            Scheduler.Cycles += FetchCycles(0x20791A0, 3, true);
            // Forward loop head, with the same per-iteration event check as the backward loop.
            NoteBlock(ctx, 0x20791B0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x20791B0U); }
            ctx.R0 = ctx.R0 + 1; // adds r0, #1
            ctx.N = (int)(ctx.R0 - ctx.R1) < 0;
            ctx.V = ((((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) & 0x80000000) != 0); // cmp r0, r1
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x20791B8, true); goto L_20791b8; }
            Scheduler.Cycles += FetchCycles(0x20791A0, 1, true);
            ctx.R0 = ctx.R5; /* movs r0, r5 */
        L_20791b8:
            Scheduler.Cycles += FetchCycles(0x20791A0, 4, true);
            // Repeats until entry R0 equals R2, so this search also ends only when R2 is present
            // in 0..R1-1. Example: R1 = 4, R0 = 3, entry 0 equal to R2: R0 becomes 4, which is not
            // below 4, so it resets to 0 and matches.
            ctx.R3 = ctx.R0 << 2;
            ctx.R3 = Word(ctx.R4 + ctx.R3);
            var emit_lhs_56 = ctx.R2;
            var emit_rhs_57 = ctx.R3;
            var emit_val_58 = emit_lhs_56 - emit_rhs_57;
            ctx.Z = emit_val_58 == 0;
            ctx.C = emit_lhs_56 >= emit_rhs_57;
            ctx.V = ((emit_lhs_56 ^ emit_rhs_57) & (emit_lhs_56 ^ (emit_val_58))) >> 31 == 1;
            if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x20791B0, true); goto L_20791b0; }
            Scheduler.Cycles += FetchCycles(0x20791C0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x20791D4); ctx.R1 = 0x219F900; /* ldr r1, =0x219F900 */
            const uint emit_tmp_64 = 8;
            ctx.N = (emit_tmp_64 >> 31) == 1;
            ctx.Z = emit_tmp_64 == 0;
            ctx.R2 = emit_tmp_64;
            // Writes 8 to the halfword at 0x219F900 once the forward search matches.
            Memory.Write16(ctx.R1, (ushort)ctx.R2); /* strh r2, [r1,#0] */
        L_20791c6:
            Scheduler.Cycles += 1 + FetchCycles(0x20791C0, 1, true);
            // Restores R4 to R6 as saved by the prologue; R0 carries the found index back to the
            // caller.
            ctx.R4 = Memory.Read32(ctx.R13 + 0); /* pop {r4,r5,r6,lr} */
            ctx.R5 = Memory.Read32(ctx.R13 + 4);
            ctx.R6 = Memory.Read32(ctx.R13 + 8);
            var emit_rr_68 = Memory.Read32(ctx.R13 + 12);
            Scheduler.Cycles -= SequentialSaving(ctx.R13 + 0, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += JumpCycles(emit_rr_68, (emit_rr_68 & 1) != 0);
            // Return handling matches FUN_020790E4: this function's labels resume inside it,
            // 0x2079166..0x20791D7 raises JumpError, and other addresses go through IndirectJump
            // and TailJump.
            if ((emit_rr_68 & ~1u) != tailLR)
            {
                switch (emit_rr_68 & ~1u)
                {
                    case 0x207917Cu: goto L_207917c;
                    case 0x2079182u: goto L_2079182;
                    case 0x2079188u: goto L_2079188;
                    case 0x2079196u: goto L_2079196;
                    case 0x20791AAu: goto L_20791aa;
                    case 0x20791B0u: goto L_20791b0;
                    case 0x20791B8u: goto L_20791b8;
                    case 0x20791C6u: goto L_20791c6;
                }
                if ((emit_rr_68 & ~1u) - 0x2079166u < 0x72u) { throw JumpError("FUN_02079164", 0x20791C6u, emit_rr_68); }
                var tail_lr_70 = ctx.R14;
                IndirectJump(ctx, emit_rr_68);
                TailJump(ctx, tail_lr_70, tailLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
