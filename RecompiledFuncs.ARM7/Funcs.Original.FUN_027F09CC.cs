/*
 * Runs one ARM7 routine against a shared register context. It takes an index in R0 and picks a
 * 12-byte record and a 20-byte record for that index from a structure reached through a pointer
 * stored at a fixed address. If the 12-byte record's halfword at offset 8 is nonzero, it walks a
 * chain of entries, with the walk placed between calls to FUN_037FBE0C and FUN_037FBDD4. Each
 * entry is tested through helper calls: some are handled in place and the walk goes on, while
 * others end the walk, get recorded in the 20-byte record and cause a halfword to be written into
 * a per-index table slot. Saved registers live in a 48-byte frame on the emulated stack whose
 * three lowest words double as locals, and any callee may raise an unwind that is later resumed at
 * the matching label.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads the index from R0 and the stack pointer from R13, and returns through the R14 it
        /// saved, with R4–R11 restored from the frame.
        /// </summary>
        public static void FUN_027F09CC(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F09CC);
            // The Thumb bit is cleared so the exit can compare the popped return address against
            // it and take the plain return path on a match.
            uint returnAddr = ctx.R14 & ~1u;
            // On re-entry during a resume, each recorded address maps to the label for that point
            // in the body, so work already done is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F0A10)) goto L0;
                if (Recomp.TakePendingResume(0x027F0A24)) goto L1;
                if (Recomp.TakePendingResume(0x027F0A30)) goto L2;
                if (Recomp.TakePendingResume(0x027F0A40)) goto L3;
                if (Recomp.TakePendingResume(0x027F0A4C)) goto L4;
                if (Recomp.TakePendingResume(0x027F0A64)) goto L5;
                if (Recomp.TakePendingResume(0x027F0AA0)) goto L6;
                if (Recomp.TakePendingResume(0x027F0AA4)) goto L7;
                if (Recomp.TakePendingResume(0x027F0ABC)) goto L8;
                if (Recomp.TakePendingResume(0x027F0AC4)) goto L9;
                if (Recomp.TakePendingResume(0x027F0ACC)) goto L10;
                if (Recomp.TakePendingResume(0x027F0ADC)) goto L11;
                if (Recomp.TakePendingResume(0x027F0AF8)) goto L12;
                if (Recomp.TakePendingResume(0x027F0B00)) goto L13;
                if (Recomp.TakePendingResume(0x027F0B04)) goto L14;
                if (Recomp.TakePendingResume(0x027F0B34)) goto L15;
                if (Recomp.TakePendingResume(0x027F0B40)) goto L16;
                if (Recomp.TakePendingResume(0x027F0B60)) goto L17;
                if (Recomp.TakePendingResume(0x027F0B70)) goto L18;
                if (Recomp.TakePendingResume(0x027F0B78)) goto L19;
                if (Recomp.TakePendingResume(0x027F0B84)) goto L20;
                if (Recomp.TakePendingResume(0x027F0BD8)) goto L21;
                if (Recomp.TakePendingResume(0x027F0BDC)) goto L22;
                if (Recomp.TakePendingResume(0x027F0BE0)) goto L23;
            }
            // Charges the entry block's cycles and lets due scheduler events run before any state
            // is touched.
            Scheduler.Cycles += 80;
            Recomp.NoteBlock(ctx, 0x027F09CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F09CC);
            }
            {
                // Pushes R1–R11 and R14 as 12 words below SP, lowest address first.
                // SequentialSaving credits back cycles for the sequential accesses.
                uint origR13 = ctx.R13;
                uint curAddr_0 = origR13 - 48U;
                Memory.Write32(curAddr_0, ctx.R1);
                Memory.Write32(curAddr_0 + 4U, ctx.R2);
                Memory.Write32(curAddr_0 + 8U, ctx.R3);
                Memory.Write32(curAddr_0 + 12U, ctx.R4);
                Memory.Write32(curAddr_0 + 16U, ctx.R5);
                Memory.Write32(curAddr_0 + 20U, ctx.R6);
                Memory.Write32(curAddr_0 + 24U, ctx.R7);
                Memory.Write32(curAddr_0 + 28U, ctx.R8);
                Memory.Write32(curAddr_0 + 32U, ctx.R9);
                Memory.Write32(curAddr_0 + 36U, ctx.R10);
                Memory.Write32(curAddr_0 + 40U, ctx.R11);
                Memory.Write32(curAddr_0 + 44U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(curAddr_0, 12);
                ctx.R13 = origR13 - 48U;
                // R1 points to a word holding the base address of the structure used below, and R2
                // becomes that base.
                ctx.R1 = Loads.Word(0x027F0BE8U);
                ctx.R10 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R1);
                ctx.R0 = 12U;
                ctx.R1 = ctx.R2 + 404U;
                NTRModern.ARM7.Scheduler.Cycles += 2U;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                // R6 = base + 404 + index*12. For example, index 3 gives base + 440.
                uint curPC_1 = unchecked(ctx.R10 * ctx.R0 + ctx.R1);
                ctx.R6 = curPC_1;
                ctx.R0 = ctx.R2 + 44U;
                // R4 = base + 1068, the start of an array of 20-byte records. It is also used
                // directly at offset 174.
                ctx.R4 = ctx.R0 + 1024U;
                ctx.R0 = 20U;
                ctx.R1 = Loads.Halfword(ctx.R6 + 8U);
                NTRModern.ARM7.Scheduler.Cycles += 2U;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                // R5 = base + 1068 + index*20. For example, index 3 gives base + 1128.
                uint curPC_2 = unchecked(ctx.R10 * ctx.R0 + ctx.R4);
                ctx.R5 = curPC_2;
                uint rhsVar_3 = ctx.R1;
                uint rhsValue_4 = 0U;
                uint res_5 = unchecked(rhsVar_3 - rhsValue_4);
                ctx.N = (int)res_5 < 0;
                ctx.Z = res_5 == 0;
                ctx.C = rhsVar_3 >= rhsValue_4;
                ctx.V = (int)((rhsVar_3 ^ rhsValue_4) & (rhsVar_3 ^ res_5)) < 0;
                // R11 = base + 836, whose halfwords at offsets 12 and 16 steer the work after the
                // walk.
                ctx.R11 = ctx.R2 + 836U;
                // A zero halfword at R6+8 goes straight to the register restore, so neither
                // FUN_037FBE0C nor FUN_037FBDD4 is called.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22U;
                    goto L23;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            // FUN_037FBE0C gets 0x01000000 in R0. Its result is kept at [SP] and later handed to
            // FUN_037FBDD4.
            ctx.R0 = 0x01000000U;
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            ctx.R14 = 0x027F0A10U;
            Recomp.PushActiveCall(0x027F0A10U);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                // If a callee left an unwind in progress, the method continues here only when
                // TryResumeAt accepts this address; otherwise it returns at once.
                if (!Recomp.TryResumeAt(0x027F0A10U)) return;
            }
            L0:
            NTRModern.ARM7.Scheduler.Cycles += 32U;
            ctx.R1 = Loads.Halfword(ctx.R5);
            Memory.Write32(ctx.R13, ctx.R0);
            {
                uint rhsVar_6 = ctx.R1;
                uint rhsValue_7 = 0U;
                uint res_8 = unchecked(rhsVar_6 - rhsValue_7);
                ctx.N = (int)res_8 < 0;
                ctx.Z = res_8 == 0;
                ctx.C = rhsVar_6 >= rhsValue_7;
                ctx.V = (int)((rhsVar_6 ^ rhsValue_7) & (rhsVar_6 ^ res_8)) < 0;
            }
            // A nonzero halfword at R5 skips the walk and goes to L22, where R0 still holds
            // FUN_037FBE0C's result.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 4U;
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L22;
            }
            L1:
            NTRModern.ARM7.Scheduler.Cycles += 28U;
            // The walk's cursor starts as the word at R6. 0xFFFFFFFF is parked at [SP+8] as the
            // end marker and reloaded on every pass.
            ctx.R7 = Loads.Word(ctx.R6);
            ctx.R0 = 0xFFFFFFFFU;
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            L2:
            NTRModern.ARM7.Scheduler.Cycles += 14U;
            // Loop head: events are checked once per pass, so a long chain does not hold off due
            // events.
            Recomp.NoteBlock(ctx, 0x027F0A30);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F0A30);
            }
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            {
                uint rhsVar_9 = ctx.R7;
                uint rhsValue_10 = ctx.R0;
                uint res_11 = unchecked(rhsVar_9 - rhsValue_10);
                ctx.N = (int)res_11 < 0;
                ctx.Z = res_11 == 0;
                ctx.C = rhsVar_9 >= rhsValue_10;
                ctx.V = (int)((rhsVar_9 ^ rhsValue_10) & (rhsVar_9 ^ res_11)) < 0;
            }
            // A cursor equal to the end marker ends the walk with no entry recorded, at L21.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 4U;
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L21;
            }
            L3:
            NTRModern.ARM7.Scheduler.Cycles += 26U;
            ctx.R0 = ctx.R7;
            // The current cursor is kept at [SP+4]. If this entry later ends the walk, L15 reads
            // it back for FUN_027F0BF4.
            Memory.Write32(ctx.R13 + 4U, ctx.R7);
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            ctx.R14 = 0x027F0A4CU;
            Recomp.PushActiveCall(0x027F0A4CU);
            Funcs.FUN_037F89D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0A4CU)) return;
            }
            L4:
            NTRModern.ARM7.Scheduler.Cycles += 26U;
            ctx.R1 = ctx.R7;
            // R8 points 16 bytes into the current entry, and R9 takes that entry's halfword at
            // R8+2. R7 becomes FUN_037F89D8's result, which is the cursor for the next pass.
            ctx.R8 = ctx.R1 + 16U;
            ctx.R7 = ctx.R0;
            ctx.R9 = Loads.Halfword(ctx.R8 + 2U);
            ctx.R0 = ctx.R8;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0A64U;
            Recomp.PushActiveCall(0x027F0A64U);
            // A zero result from FUN_027F0D50 sends the entry to the index-based tests at L7.
            Funcs.FUN_027F0D50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0A64U)) return;
            }
            L5:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_12 = ctx.R0;
                uint rhsValue_13 = 0U;
                uint res_14 = unchecked(rhsVar_12 - rhsValue_13);
                ctx.N = (int)res_14 < 0;
                ctx.Z = res_14 == 0;
                ctx.C = rhsVar_12 >= rhsValue_13;
                ctx.V = (int)((rhsVar_12 ^ rhsValue_13) & (rhsVar_12 ^ res_14)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L7;
            }
            // On a nonzero result, the halfwords at R4+174 and R5+4 are each incremented and R8+8
            // is set to 2. The function pointer stored at R5+16 is then called with R0 = R8 and R1
            // = 0.
            NTRModern.ARM7.Scheduler.Cycles += 100U;
            ctx.R1 = Loads.Halfword(ctx.R4 + 174U);
            ctx.R0 = ctx.R8;
            ctx.R1 = ctx.R1 + 1U;
            Memory.Write16(ctx.R4 + 174U, (ushort)ctx.R1);
            ctx.R1 = 2U;
            Memory.Write16(ctx.R8 + 8U, (ushort)ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R5 + 4U);
            ctx.R1 = 0U;
            ctx.R2 = ctx.R2 + 1U;
            Memory.Write16(ctx.R5 + 4U, (ushort)ctx.R2);
            ctx.R2 = Loads.Word(ctx.R5 + 16U);
            ctx.R14 = 0x027F0AA0U;
            uint jumpTarget_15 = ctx.R2;
            // The target's bit 0 selects Thumb timing, and LookupFunc resolves the address to a
            // callable body.
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_15, (jumpTarget_15 & 1u) != 0u);
            ctx.R14 = 0x027F0AA0U;
            Recomp.LookupFunc(jumpTarget_15)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0AA0U)) return;
            }
            L6:
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            // The entry was handled in place, so the walk continues with the next cursor.
            goto L2;
            L7:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                // Index 0 goes to L9. Any index other than 0 or 1 ends the walk at L14. Index 1
                // goes on only if FUN_027ECB04(R9) returns 64.
                uint rhsVar_16 = ctx.R10;
                uint rhsValue_17 = 0U;
                uint res_18 = unchecked(rhsVar_16 - rhsValue_17);
                ctx.N = (int)res_18 < 0;
                ctx.Z = res_18 == 0;
                ctx.C = rhsVar_16 >= rhsValue_17;
                ctx.V = (int)((rhsVar_16 ^ rhsValue_17) & (rhsVar_16 ^ res_18)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L9;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_19 = ctx.R10;
                uint rhsValue_20 = 1U;
                uint res_21 = unchecked(rhsVar_19 - rhsValue_20);
                ctx.N = (int)res_21 < 0;
                ctx.Z = res_21 == 0;
                ctx.C = rhsVar_19 >= rhsValue_20;
                ctx.V = (int)((rhsVar_19 ^ rhsValue_20) & (rhsVar_19 ^ res_21)) < 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L14;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            ctx.R0 = ctx.R9;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0ABCU;
            Recomp.PushActiveCall(0x027F0ABCU);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0ABCU)) return;
            }
            L8:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_22 = ctx.R0;
                uint rhsValue_23 = 64U;
                uint res_24 = unchecked(rhsVar_22 - rhsValue_23);
                ctx.N = (int)res_24 < 0;
                ctx.Z = res_24 == 0;
                ctx.C = rhsVar_22 >= rhsValue_23;
                ctx.V = (int)((rhsVar_22 ^ rhsValue_23) & (rhsVar_22 ^ res_24)) < 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                // For index 1, any FUN_027ECB04 result other than 64 ends the walk on this entry.
                goto L14;
            }
            L9:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            ctx.R0 = ctx.R9;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0ACCU;
            Recomp.PushActiveCall(0x027F0ACCU);
            // A zero result from FUN_027ECB24(R9) leaves the entry alone and moves to the next
            // one.
            Funcs.FUN_027ECB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0ACCU)) return;
            }
            L10:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_25 = ctx.R0;
                uint rhsValue_26 = 0U;
                uint res_27 = unchecked(rhsVar_25 - rhsValue_26);
                ctx.N = (int)res_27 < 0;
                ctx.Z = res_27 == 0;
                ctx.C = rhsVar_25 >= rhsValue_26;
                ctx.V = (int)((rhsVar_25 ^ rhsValue_26) & (rhsVar_25 ^ res_27)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            ctx.R0 = ctx.R9;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0ADCU;
            Recomp.PushActiveCall(0x027F0ADCU);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0ADCU)) return;
            }
            L11:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_28 = ctx.R0;
                uint rhsValue_29 = 64U;
                uint res_30 = unchecked(rhsVar_28 - rhsValue_29);
                ctx.N = (int)res_30 < 0;
                ctx.Z = res_30 == 0;
                ctx.C = rhsVar_28 >= rhsValue_29;
                ctx.V = (int)((rhsVar_28 ^ rhsValue_29) & (rhsVar_28 ^ res_30)) < 0;
            }
            // The second FUN_027ECB04 test ends the walk when it returns 64. Any other result
            // handles the entry in place and continues.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L14;
            }
            // Sets R8+8 to 2 and calls FUN_027F0994 with the 12-byte record in R0 and the entry's
            // own address (R8 - 16) in R1, then FUN_027EC6F8 with R8.
            NTRModern.ARM7.Scheduler.Cycles += 34U;
            ctx.R2 = 2U;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R8 - 16U;
            Memory.Write16(ctx.R8 + 8U, (ushort)ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0AF8U;
            Recomp.PushActiveCall(0x027F0AF8U);
            Funcs.FUN_027F0994(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0AF8U)) return;
            }
            L12:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            ctx.R0 = ctx.R8;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0B00U;
            Recomp.PushActiveCall(0x027F0B00U);
            Funcs.FUN_027EC6F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0B00U)) return;
            }
            L13:
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            goto L2;
            L14:
            NTRModern.ARM7.Scheduler.Cycles += 88U;
            ctx.R0 = 1U;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write16(ctx.R5 + 2U, (ushort)ctx.R0);
            Memory.Write32(ctx.R5 + 12U, ctx.R8);
            ctx.R0 = Loads.Halfword(ctx.R11 + 16U);
            ctx.R4 = Loads.Word(ctx.R5 + 8U);
            {
                uint rhsVar_31 = ctx.R0;
                uint rhsValue_32 = 0U;
                uint res_33 = unchecked(rhsVar_31 - rhsValue_32);
                ctx.N = (int)res_33 < 0;
                ctx.Z = res_33 == 0;
                ctx.C = rhsVar_31 >= rhsValue_32;
                ctx.V = (int)((rhsVar_31 ^ rhsValue_32) & (rhsVar_31 ^ res_33)) < 0;
            }
            // FUN_027EA858 is called with 2 only when the halfword at R11+16 is zero. Either way,
            // execution reaches L15.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 8U;
                ctx.R0 = 2U;
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                ctx.R14 = 0x027F0B34U;
                Recomp.PushActiveCall(0x027F0B34U);
                Funcs.FUN_027EA858(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x027F0B34U)) return;
                }
            }
            L15:
            NTRModern.ARM7.Scheduler.Cycles += 14U;
            // FUN_027F0BF4 gets the word from R5+8 and the entry's cursor value saved at [SP+4].
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            ctx.R0 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0B40U;
            Recomp.PushActiveCall(0x027F0B40U);
            Funcs.FUN_027F0BF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0B40U)) return;
            }
            L16:
            NTRModern.ARM7.Scheduler.Cycles += 14U;
            ctx.R0 = Loads.Halfword(ctx.R11 + 12U);
            {
                uint res_34 = unchecked(ctx.R0 - 1U);
                ctx.Z = res_34 == 0;
            }
            // Bit 8192 can be set only when the halfword at R11+12 is exactly 1.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L20;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint res_35 = ctx.R9;
                ctx.Z = res_35 == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
            }
            else
            {
                // With R9 zero, the C and Z test is an unsigned "greater than 1" on the halfword
                // at R6+8. A value of 2 sets the bit, while 0 or 1 falls to L17, which then skips
                // to L20 because R9 is zero.
                NTRModern.ARM7.Scheduler.Cycles += 14U;
                ctx.R0 = Loads.Halfword(ctx.R6 + 8U);
                uint rhsVar_36 = ctx.R0;
                uint rhsValue_37 = 1U;
                uint res_38 = unchecked(rhsVar_36 - rhsValue_37);
                ctx.Z = res_38 == 0;
                ctx.C = rhsVar_36 >= rhsValue_37;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22U;
                    goto L19;
                }
            }
            L17:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_39 = ctx.R9;
                uint rhsValue_40 = 0U;
                uint res_41 = unchecked(rhsVar_39 - rhsValue_40);
                ctx.N = (int)res_41 < 0;
                ctx.Z = res_41 == 0;
                ctx.C = rhsVar_39 >= rhsValue_40;
                ctx.V = (int)((rhsVar_39 ^ rhsValue_40) & (rhsVar_39 ^ res_41)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L20;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            ctx.R0 = ctx.R9;
            NTRModern.ARM7.Scheduler.Cycles += 22U;
            ctx.R14 = 0x027F0B70U;
            Recomp.PushActiveCall(0x027F0B70U);
            Funcs.FUN_027ECC10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0B70U)) return;
            }
            L18:
            NTRModern.ARM7.Scheduler.Cycles += 8U;
            {
                uint rhsVar_42 = ctx.R0;
                uint rhsValue_43 = 1U;
                uint res_44 = unchecked(rhsVar_42 - rhsValue_43);
                ctx.Z = res_44 == 0;
                ctx.C = rhsVar_42 >= rhsValue_43;
            }
            // With R9 nonzero, a FUN_027ECC10 result of 0 or 1 skips the bit, and anything above 1
            // sets it.
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
                goto L20;
            }
            L19:
            NTRModern.ARM7.Scheduler.Cycles += 28U;
            ctx.R0 = Loads.Halfword(ctx.R4 + 12U);
            // ORs 8192 into the halfword at R4+12, where R4 is the word taken from R5+8.
            ctx.R0 = ctx.R0 | 8192U;
            Memory.Write16(ctx.R4 + 12U, (ushort)ctx.R0);
            L20:
            NTRModern.ARM7.Scheduler.Cycles += 58U;
            // Two words at fixed addresses supply a mask for R4 and a table base. R3 = table base
            // + index*4, one 4-byte slot per index.
            ctx.R1 = Loads.Word(0x027F0BECU);
            ctx.R0 = Loads.Word(0x027F0BF0U);
            ctx.R5 = Loads.Halfword(ctx.R8 + 20U);
            ctx.R2 = ctx.R4 & ctx.R1;
            // Bits 2–3 of the entry's halfword at R8+20 are compared with 4. That comparison
            // selects 40960 as the top pattern; otherwise bits 2–7 equal to 80 select 36864, and
            // anything else selects 32768.
            ctx.R1 = ctx.R5 & 12u;
            {
                uint rhsVar_45 = ctx.R1;
                uint rhsValue_46 = 4U;
                uint res_47 = unchecked(rhsVar_45 - rhsValue_46);
                ctx.N = (int)res_47 < 0;
                ctx.Z = res_47 == 0;
                ctx.C = rhsVar_45 >= rhsValue_46;
                ctx.V = (int)((rhsVar_45 ^ rhsValue_46) & (rhsVar_45 ^ res_47)) < 0;
            }
            // The shift and add do not change flags, so Z from the comparison with 4 still drives
            // the conditional lines that follow.
            ctx.R1 = ctx.R2 >> 1;
            ctx.R3 = ctx.R0 + (ctx.R10 << 2);
            // The stored halfword is the low 16 bits of (R4 & mask) >> 1 ORed with the chosen
            // pattern. For example, a masked value of 0x1234 gives 0x091A, and with 40960 (0xA000)
            // the result is 0xA91A.
            if (ctx.Z) ctx.R0 = ctx.R1 << 16;
            if (ctx.Z) ctx.R0 = ctx.R0 >> 16;
            if (ctx.Z) ctx.R0 = ctx.R0 | 40960U;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14U;
                Memory.Write16(ctx.R3, (ushort)ctx.R0);
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22U;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 32U;
                // Only reached when bits 2–3 were not 4. The Z result from the comparison with 80
                // picks between the last two patterns, and exactly one of them is written.
                ctx.R0 = ctx.R5 & 252u;
                {
                    uint rhsVar_48 = ctx.R0;
                    uint rhsValue_49 = 80U;
                    uint res_50 = unchecked(rhsVar_48 - rhsValue_49);
                    ctx.N = (int)res_50 < 0;
                    ctx.Z = res_50 == 0;
                    ctx.C = rhsVar_48 >= rhsValue_49;
                    ctx.V = (int)((rhsVar_48 ^ rhsValue_49) & (rhsVar_48 ^ res_50)) < 0;
                }
                ctx.R0 = ctx.R1 << 16;
                ctx.R0 = ctx.R0 >> 16;
                if (ctx.Z) ctx.R0 = ctx.R0 | 36864U;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14U;
                    Memory.Write16(ctx.R3, (ushort)ctx.R0);
                }
                if (!ctx.Z) ctx.R0 = ctx.R0 | 32768U;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14U;
                    Memory.Write16(ctx.R3, (ushort)ctx.R0);
                }
            }
            L21:
            NTRModern.ARM7.Scheduler.Cycles += 6U;
            // R0 was overwritten during the walk, so FUN_037FBE0C's result is reloaded from [SP]
            // before FUN_037FBDD4 gets it.
            ctx.R0 = Loads.Word(ctx.R13);
            L22:
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            NTRModern.ARM7.Scheduler.Cycles += 4U;
            ctx.R14 = 0x027F0BE0U;
            Recomp.PushActiveCall(0x027F0BE0U);
            // Every path that called FUN_037FBE0C reaches this call with that call's result in R0.
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F0BE0U)) return;
            }
            L23:
            NTRModern.ARM7.Scheduler.Cycles += 10U;
            {
                // Pops the 12 words and moves SP back up by 48. Because [SP], [SP+4] and [SP+8]
                // were reused as locals, R1–R3 come back holding those slots' last contents on
                // paths that wrote them.
                uint curAddr_16 = ctx.R13;
                uint curAddr_17 = curAddr_16;
                ctx.R1 = Memory.Read32(curAddr_17);
                ctx.R2 = Memory.Read32(curAddr_17 + 4U);
                ctx.R3 = Memory.Read32(curAddr_17 + 8U);
                ctx.R4 = Memory.Read32(curAddr_17 + 12U);
                ctx.R5 = Memory.Read32(curAddr_17 + 16U);
                ctx.R6 = Memory.Read32(curAddr_17 + 20U);
                ctx.R7 = Memory.Read32(curAddr_17 + 24U);
                ctx.R8 = Memory.Read32(curAddr_17 + 28U);
                ctx.R9 = Memory.Read32(curAddr_17 + 32U);
                ctx.R10 = Memory.Read32(curAddr_17 + 36U);
                ctx.R11 = Memory.Read32(curAddr_17 + 40U);
                ctx.R14 = Memory.Read32(curAddr_17 + 44U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(curAddr_17, 12);
                ctx.R13 = curAddr_16 + 48U;
            }
            uint curPC = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(curPC, (curPC & 1u) != 0u);
            // A return to the caller's address takes tailReturn, where the CPSR T bit is set from
            // bit 0 of the popped R14.
            if ((curPC & ~1u) == returnAddr) goto tailReturn_18;
            uint nextPC_19 = curPC & ~1u;
            // Popped addresses that match a label in this body continue there. Other addresses
            // inside this routine's range raise JumpError, and addresses outside it go through
            // IndirectJump and TailJump.
            switch (nextPC_19)
            {
                case 0x027F0A24U: goto L1;
                case 0x027F0A30U: goto L2;
                case 0x027F0A40U: goto L3;
                case 0x027F0AA0U: goto L6;
                case 0x027F0AA4U: goto L7;
                case 0x027F0AC4U: goto L9;
                case 0x027F0B04U: goto L14;
                case 0x027F0B34U: goto L15;
                case 0x027F0B60U: goto L17;
                case 0x027F0B78U: goto L19;
                case 0x027F0B84U: goto L20;
                case 0x027F0BD8U: goto L21;
                case 0x027F0BDCU: goto L22;
                case 0x027F0BE0U: goto L23;
            }
            if (nextPC_19 >= 0x027F09CE && nextPC_19 <= 0x027F0BE7)
            {
                throw Recomp.JumpError(nameof(FUN_027F09CC), 0x027F0BE4, curPC);
            }
            uint __retPC_20 = curPC;
            Recomp.IndirectJump(ctx, curPC);
            Recomp.TailJump(ctx, __retPC_20, returnAddr);
            tailReturn_18:
            ctx.WriteCPSR((uint)(((ulong)ctx.CPSR & ~0x00000020UL) | ((ulong)(ctx.R14 & 1u) << 5)), 0xff);
        }
    }
}
