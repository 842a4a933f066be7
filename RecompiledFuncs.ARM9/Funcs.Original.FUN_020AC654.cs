/*
 * Combines two records under an operation code in R1 and returns 1 in R0 on paths that finish the
 * operation, or 0 on paths that end in a call to FUN_020B30B4; one record is addressed by R3 and
 * the other by the first stacked argument. The leading words of both records are ORed and compared
 * against a base constant, that constant plus 2 and that constant plus 4. The first match works on
 * the two words at offset 4 through an 11-entry byte offset table. The other two matches convert a
 * value through FUN_020182C8 when its own leading word equals the base constant, then dispatch
 * through an 11-entry halfword table; no match hands the records to FUN_020AD080 or FUN_020ACB58.
 * Emulated cycles are charged per block, due scheduler events run at noted blocks, and every call
 * site can be resumed through the pending-resume table at entry or abandoned when a callee
 * unwinds.
 */
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

using ARM9 = NTRModern.ARM9;

// Auto-generated recompiled functions.
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is kept at sp+4 and forwarded to FUN_020AD080, FUN_020ACB58 and
        /// FUN_020B30B4. R1 is the operation code and R2 is kept at sp+12 and passed on as the
        /// first argument of the result calls. R3 and the caller's first stack word address the two
        /// records.
        /// </summary>
        public static void FUN_020AC654(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34260564);
            // Bit 0 of the link register is cleared so the epilogue can match the popped return
            // address whether or not that address carries the low bit.
            var returnAddress = ctx.R14 & ~1U;
            // After an unwind has left a pending resume, the matching address selects the block to
            // continue at. The addresses are block starts in this function, most of them the
            // instruction right after a call, so execution restarts past the interrupted call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34260608)) goto block_1;
                if (Recomp.TakePendingResume(34260642)) goto block_2;
                if (Recomp.TakePendingResume(34260646)) goto block_3;
                if (Recomp.TakePendingResume(34260650)) goto block_4;
                if (Recomp.TakePendingResume(34260656)) goto block_5;
                if (Recomp.TakePendingResume(34260660)) goto block_6;
                if (Recomp.TakePendingResume(34260664)) goto block_7;
                if (Recomp.TakePendingResume(34260670)) goto block_8;
                if (Recomp.TakePendingResume(34260674)) goto block_9;
                if (Recomp.TakePendingResume(34260678)) goto block_10;
                if (Recomp.TakePendingResume(34260686)) goto block_12;
                if (Recomp.TakePendingResume(34260692)) goto block_14;
                if (Recomp.TakePendingResume(34260694)) goto block_15;
                if (Recomp.TakePendingResume(34260696)) goto block_16;
                if (Recomp.TakePendingResume(34260702)) goto block_17;
                if (Recomp.TakePendingResume(34260704)) goto block_18;
                if (Recomp.TakePendingResume(34260716)) goto block_19;
                if (Recomp.TakePendingResume(34260720)) goto block_20;
                if (Recomp.TakePendingResume(34260722)) goto block_21;
                if (Recomp.TakePendingResume(34260736)) goto block_22;
                if (Recomp.TakePendingResume(34260740)) goto block_23;
                if (Recomp.TakePendingResume(34260742)) goto block_24;
                if (Recomp.TakePendingResume(34260782)) goto block_25;
                if (Recomp.TakePendingResume(34260790)) goto block_26;
                if (Recomp.TakePendingResume(34260794)) goto block_27;
                if (Recomp.TakePendingResume(34260802)) goto block_28;
                if (Recomp.TakePendingResume(34260804)) goto block_29;
                if (Recomp.TakePendingResume(34260812)) goto block_30;
                if (Recomp.TakePendingResume(34260814)) goto block_31;
                if (Recomp.TakePendingResume(34260822)) goto block_32;
                if (Recomp.TakePendingResume(34260824)) goto block_33;
                if (Recomp.TakePendingResume(34260830)) goto block_34;
                if (Recomp.TakePendingResume(34260840)) goto block_35;
                if (Recomp.TakePendingResume(34260852)) goto block_36;
                if (Recomp.TakePendingResume(34260856)) goto block_37;
                if (Recomp.TakePendingResume(34260858)) goto block_38;
                if (Recomp.TakePendingResume(34260860)) goto block_39;
                if (Recomp.TakePendingResume(34260866)) goto block_40;
                if (Recomp.TakePendingResume(34260868)) goto block_41;
                if (Recomp.TakePendingResume(34260888)) goto block_42;
                if (Recomp.TakePendingResume(34260894)) goto block_43;
                if (Recomp.TakePendingResume(34260910)) goto block_45;
                if (Recomp.TakePendingResume(34260920)) goto block_46;
                if (Recomp.TakePendingResume(34260928)) goto block_47;
                if (Recomp.TakePendingResume(34260940)) goto block_49;
                if (Recomp.TakePendingResume(34260942)) goto block_50;
            }
            // Charges the fetches of the entry instructions before the first noted block.
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260544, 6, true) + CPUTiming.FetchCycles(34260576, 8, true);
            Recomp.NoteBlock(ctx, 34260564);
            // Scheduler events that are already due run before the body, so their effects are
            // visible to it.
            if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34260564);
            }

            // Pushes R3-R7 and R14 as six words just below the stack pointer, lowest register at
            // the lowest address, in the order the epilogue reloads them.
            var temp_r13_10 = ctx.R13;
            ARM9.Memory.Write32(temp_r13_10 - 24, ctx.R3);
            ARM9.Memory.Write32(temp_r13_10 - 24 + 4, ctx.R4);
            ARM9.Memory.Write32(temp_r13_10 - 24 + 8, ctx.R5);
            ARM9.Memory.Write32(temp_r13_10 - 24 + 12, ctx.R6);
            ARM9.Memory.Write32(temp_r13_10 - 24 + 16, ctx.R7);
            ARM9.Memory.Write32(temp_r13_10 - 24 + 20, ctx.R14);
            // The six stores count as one sequential burst, so the savings reported for that burst
            // come off the cycle count.
            ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_10 - 24, 6, true);
            ctx.R13 = temp_r13_10 - 24;
            // Reserves 16 bytes of locals. sp+0 carries the stacked argument for FUN_020ACB58 and
            // FUN_020B30B4, sp+4 keeps R0, sp+8 keeps the second record's leading word and sp+12
            // keeps the incoming R2.
            ctx.R13 = ctx.R13 - 16;
            // With 24 bytes of saved registers and 16 bytes of locals, sp+40 is the first word the
            // caller left on its stack. That word is the second record's address, and it stays in
            // R6.
            ctx.R6 = Loads.Word(ctx.R13 + 40);
            // R5 takes the first record's address and R4 takes the operation code. Both registers
            // were saved above, so their values survive the calls below.
            ctx.R5 = ctx.R3;
            ctx.R4 = ctx.R1;
            // This is the second record's leading word. It is stored at sp+8 because R1 is reused
            // right after.
            ctx.R1 = Loads.Word(ctx.R6);
            ARM9.Memory.Write32(ctx.R13 + 12, ctx.R2);
            // R3 keeps the first record's leading word, and block_18 compares it again later.
            ctx.R3 = Loads.Word(ctx.R5);
            ARM9.Memory.Write32(ctx.R13 + 8, ctx.R1);
            // Charges the literal-pool load that supplies the comparison constant.
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260948);
            ctx.R2 = 83886082;
            // ORing the two leading words lets a single comparison test both records. The OR
            // equals a constant only if neither word has a bit outside it and together they set
            // all of its bits. Two words equal to the constant pass; a word with any extra bit
            // fails.
            ctx.R1 = ctx.R1 | ctx.R3;
            ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            var temp_r2_10 = ctx.R1 - ctx.R2;
            ctx.Z = temp_r2_10 == 0;
            // An OR equal to the base constant takes the direct word path at block_1.
            if (ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260608, true);
                goto block_1;
            }
            else {
                ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260576, 3, true);
                // The second test uses the base constant plus 2, with R2 reused as the comparison
                // value.
                ctx.R2 = ctx.R2 + 2;
                var temp_r2_11 = ctx.R1 - ctx.R2;
                ctx.Z = temp_r2_11 == 0;
                if (ctx.Z) {
                    ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260704, true);
                    goto block_18;
                }
                else {
                    // The constant is reloaded from the pool and raised by 4 for the third test,
                    // which shares block_18 with the second.
                    ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260576, 4, true);
                    ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260948);
                    ctx.R2 = 83886082;
                    ctx.R2 = ctx.R2 + 4;
                    var temp_r2_12 = ctx.R1 - ctx.R2;
                    ctx.Z = temp_r2_12 == 0;
                    if (ctx.Z) {
                        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260704, true);
                        goto block_18;
                    }
                    else {
                        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260576, 1, true);
                        // No constant matched, so block_41 tries the code-specific handler and
                        // then the general one.
                        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260868, true);
                        goto block_41;
                    }
                }
            }
        block_1:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260608, 5, true);
            // The code is rebased at 37, so codes 37 to 47 become indices 0 to 10. Only this path
            // changes R4; block_24 subtracts 37 from the untouched code itself.
            ctx.R4 = ctx.R4 - 37;
            // R2 and R1 take the offset-4 words of the first and second record; the handlers
            // compute R2 with R1 in that order.
            ctx.R2 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = Loads.Word(ctx.R6 + 4);
            var temp_r4_8 = ctx.R4;
            var temp_r0_45 = 10U;
            var temp_r0_46 = temp_r4_8 - temp_r0_45;
            ctx.N = (temp_r0_46 & 2147483648) != 0;
            ctx.Z = temp_r0_46 == 0;
            ctx.C = temp_r4_8 >= temp_r0_45;
            ctx.V = (int)((temp_r4_8 ^ temp_r0_45) & (temp_r4_8 ^ temp_r0_46)) < 0;
            // Unsigned higher than 10 catches codes above 47 and also codes below 37, whose
            // subtraction wraps. For example, code 30 gives 4294967289 and goes to block_15.
            if (ctx.C && !ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260694, true);
                goto block_15;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260608, 6, true);
            var temp_r0_47 = ctx.R4;
            var temp_r1_14 = 0U;
            var temp_r0_48 = temp_r0_47 + temp_r1_14;
            ctx.V = (int)((temp_r0_47 ^ temp_r0_48) & (temp_r1_14 ^ temp_r0_48)) < 0;
            ctx.R3 = temp_r0_48;
            // The byte at 34260624 + 6 + index holds the branch offset for that index.
            ctx.R3 = ctx.R3 + 34260624;
            ctx.R3 = ARM9.Memory.Read8(ctx.R3 + 6);
            // Shifting a byte of 0 to 255 left 16 and then arithmetic right 16 leaves it
            // unchanged, because bit 15 is never set. The offset is therefore never negative, and
            // carry ends clear.
            ctx.R3 = ctx.R3 << 16;
            var temp_r0_49 = (uint)((int)ctx.R3 >> 16);
            ctx.N = (temp_r0_49 & 2147483648) != 0;
            ctx.Z = temp_r0_49 == 0;
            ctx.C = (ctx.R3 & 32768) != 0U;
            ctx.R3 = temp_r0_49;
            // The target is the base plus the offset; an offset of 10 gives 34260642, which is
            // block_2. A target matching no listed handler throws SwitchError with the table's
            // address.
            var temp_r0_50 = 34260632 + ctx.R3;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(temp_r0_50, true);
            switch (temp_r0_50 & ~1U) {
                case 34260642: goto block_2;
                case 34260646: goto block_3;
                case 34260650: goto block_4;
                case 34260674: goto block_9;
                case 34260678: goto block_10;
                case 34260694: goto block_15;
                default: throw Recomp.SwitchError("FUN_020AC654", 34260628, temp_r0_50);
            }
        block_2:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 2, true);
            var temp_r1_15 = ctx.R2;
            var temp_r2_13 = ctx.R1;
            // Adds the two words, wrapping on overflow, with flags set as an ADDS sets them.
            var temp_r3_28 = temp_r1_15 + temp_r2_13;
            ctx.N = (temp_r3_28 & 2147483648) != 0;
            ctx.Z = temp_r3_28 == 0;
            ctx.C = temp_r3_28 < temp_r1_15;
            ctx.V = (int)((temp_r1_15 ^ temp_r3_28) & (temp_r2_13 ^ temp_r3_28)) < 0;
            ctx.R1 = temp_r3_28;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260696, true);
            goto block_16;
        block_3:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 2, true);
            var temp_r1_16 = ctx.R2;
            var temp_r3_29 = ctx.R1;
            // Subtracts the second word from the first, with flags as for SUBS.
            var temp_r1_17 = temp_r1_16 - temp_r3_29;
            ctx.N = (temp_r1_17 & 2147483648) != 0;
            ctx.Z = temp_r1_17 == 0;
            ctx.C = temp_r1_16 >= temp_r3_29;
            ctx.V = (int)((temp_r1_16 ^ temp_r3_29) & (temp_r1_16 ^ temp_r1_17)) < 0;
            ctx.R1 = temp_r1_17;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260696, true);
            goto block_16;
        block_4:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 2, true);
            // A zero second word sends the path to FUN_020B30B4 with a pool constant in R1 and
            // ends with a 0 result; any other value goes to FUN_020185E8.
            var temp_r2_16 = ctx.R1;
            var temp_r2_16_zero = 0U;
            var temp_r1_18 = temp_r2_16 - temp_r2_16_zero;
            ctx.N = (temp_r1_18 & 2147483648) != 0;
            ctx.Z = temp_r1_18 == 0;
            ctx.C = temp_r2_16 >= temp_r2_16_zero;
            ctx.V = (int)((temp_r2_16 ^ temp_r2_16_zero) & (temp_r2_16 ^ temp_r1_18)) < 0;
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260664, true);
                goto block_7;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260952);
            // R1 carries a pool constant into FUN_020B30B4, while R0 still holds the incoming R0.
            ctx.R1 = 34644369;
        // block_5 is shared by the zero cases of block_4 and block_10 and by block_47. Each of
        // them sets R1 first, and every path through here returns 0.
        block_5:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 2, true);
            Recomp.NoteBlock(ctx, 34260656);
            if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34260656);
            }
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
            // The return address is the instruction after the call with bit 0 set, the same form
            // the epilogue tests when it pops R14.
            ctx.R14 = 34260661;
            Recomp.PushActiveCall(34260660U);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame returns at once unless TryResumeAt
            // accepts this call site. When it does accept, execution falls into the next block.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260660)) return;
        block_6:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 2, true);
            Recomp.NoteBlock(ctx, 34260660);
            if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34260660);
            }
            // A 0 result skips block_49 and goes straight to the epilogue.
            var temp_r0_51 = 0U;
            ctx.N = (temp_r0_51 & 2147483648) != 0;
            ctx.Z = temp_r0_51 == 0;
            ctx.R0 = temp_r0_51;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260942, true);
            goto block_50;
        block_7:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 3, true);
            var temp_r2_17 = ctx.R2;
            var temp_r0_52 = 0U;
            // Moves the first word into R0 as the first argument; R1 still holds the nonzero
            // second word.
            var temp_r0_53 = temp_r2_17 + temp_r0_52;
            ctx.N = (temp_r0_53 & 2147483648) != 0;
            ctx.Z = temp_r0_53 == 0;
            ctx.C = temp_r0_53 < temp_r2_17;
            ctx.V = (int)((temp_r2_17 ^ temp_r0_53) & (temp_r0_52 ^ temp_r0_53)) < 0;
            ctx.R0 = temp_r0_53;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34260671;
            Recomp.PushActiveCall(34260670U);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260670)) return;
        block_8:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260640, 1, true) + CPUTiming.FetchCycles(34260672, 1, true);
            // The R0 returned by FUN_020185E8 becomes the result in R1 for FUN_020A89F4.
            var temp_r0_54 = ctx.R0;
            var temp_r1_19 = 0U;
            var temp_r1_20 = temp_r0_54 + temp_r1_19;
            ctx.N = (temp_r1_20 & 2147483648) != 0;
            ctx.Z = temp_r1_20 == 0;
            ctx.C = temp_r1_20 < temp_r0_54;
            ctx.V = (int)((temp_r0_54 ^ temp_r1_20) & (temp_r1_19 ^ temp_r1_20)) < 0;
            ctx.R1 = temp_r1_20;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260696, true);
            goto block_16;
        block_9:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 2, true);
            // Only the low 32 bits of the product are kept, and only N and Z are updated, as for
            // MULS.
            var temp_r2_18 = ctx.R2 * ctx.R1;
            ctx.R1 = temp_r2_18;
            ctx.N = (temp_r2_18 & 2147483648) != 0;
            ctx.Z = temp_r2_18 == 0;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260696, true);
            goto block_16;
        block_10:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 2, true);
            // This is the same zero check as block_4, but a different pool constant goes to
            // FUN_020B30B4.
            var temp_r1_21 = ctx.R1;
            var temp_r0_55 = 0U;
            var temp_r1_22 = temp_r1_21 - temp_r0_55;
            ctx.N = (temp_r1_22 & 2147483648) != 0;
            ctx.Z = temp_r1_22 == 0;
            ctx.C = temp_r1_21 >= temp_r0_55;
            ctx.V = (int)((temp_r1_21 ^ temp_r0_55) & (temp_r1_21 ^ temp_r1_22)) < 0;
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260686, true);
                goto block_12;
            }
            else {
                ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 2, true);
                ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260956);
                ctx.R1 = 34644386;
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260656, true);
                goto block_5;
            }
        block_12:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 3, true);
            // This makes the same call as block_7, but block_14 keeps the R1 that FUN_020185E8
            // returns instead of its R0.
            var temp_r2_19 = ctx.R2;
            var temp_r0_56 = 0U;
            var temp_r0_57 = temp_r2_19 + temp_r0_56;
            ctx.N = (temp_r0_57 & 2147483648) != 0;
            ctx.Z = temp_r0_57 == 0;
            ctx.C = temp_r0_57 < temp_r2_19;
            ctx.V = (int)((temp_r2_19 ^ temp_r0_57) & (temp_r0_56 ^ temp_r0_57)) < 0;
            ctx.R0 = temp_r0_57;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34260693;
            Recomp.PushActiveCall(34260692U);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260692)) return;
        block_14:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260696, true);
            goto block_16;
        block_15:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 1, true);
            // Codes outside the table get a fixed pool constant as the result.
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260960);
            ctx.R1 = 3735928559;
        block_16:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 3, true);
            // R0 is the R2 saved at entry, and R1 holds the result computed on whichever path led
            // here.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34245108, true);
            ctx.R14 = 34260703;
            Recomp.PushActiveCall(34260702U);
            Funcs.FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260702)) return;
        block_17:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260672, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260940, true);
            goto block_49;
        block_18:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 3, true);
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260948);
            ctx.R0 = 83886082;
            var temp_r1_23 = ctx.R3;
            var temp_r0_58 = ctx.R0;
            var temp_r1_24 = temp_r1_23 - temp_r0_58;
            ctx.N = (temp_r1_24 & 2147483648) != 0;
            ctx.Z = temp_r1_24 == 0;
            ctx.C = temp_r1_23 >= temp_r0_58;
            ctx.V = (int)((temp_r1_23 ^ temp_r0_58) & (temp_r1_23 ^ temp_r1_24)) < 0;
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260720, true);
                goto block_20;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34260717;
            Recomp.PushActiveCall(34260716U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260716)) return;
        block_19:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 2, true);
            ctx.R7 = ctx.R0;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260722, true);
            goto block_21;
        block_20:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 1, true);
            ctx.R7 = Loads.Word(ctx.R5 + 4);
        block_21:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 4, true);
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260948);
            ctx.R1 = 83886082;
            // The second record gets the same treatment using its leading word from sp+8. Its
            // value ends up in R5, which no longer needs the first record's address.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            var temp_r0_59 = ctx.R0;
            var temp_r1_25 = ctx.R1;
            var temp_r0_60 = temp_r0_59 - temp_r1_25;
            ctx.N = (temp_r0_60 & 2147483648) != 0;
            ctx.Z = temp_r0_60 == 0;
            ctx.C = temp_r0_59 >= temp_r1_25;
            ctx.V = (int)((temp_r0_59 ^ temp_r1_25) & (temp_r0_59 ^ temp_r0_60)) < 0;
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260740, true);
                goto block_23;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260704, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34260737;
            Recomp.PushActiveCall(34260736U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260736)) return;
        block_22:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260736, 2, true);
            ctx.R5 = ctx.R0;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260742, true);
            goto block_24;
        block_23:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260736, 1, true);
            ctx.R5 = Loads.Word(ctx.R6 + 4);
        block_24:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260736, 3, true);
            // R4 still holds the incoming code here, because block_1's rebase does not run on this
            // path.
            ctx.R4 = ctx.R4 - 37;
            var temp_r4_9 = ctx.R4;
            var temp_r0_61 = 10U;
            var temp_r0_62 = temp_r4_9 - temp_r0_61;
            ctx.N = (temp_r0_62 & 2147483648) != 0;
            ctx.Z = temp_r0_62 == 0;
            ctx.C = temp_r4_9 >= temp_r0_61;
            ctx.V = (int)((temp_r4_9 ^ temp_r0_61) & (temp_r4_9 ^ temp_r0_62)) < 0;
            // This is the same range check as block_1, with codes outside 37 to 47 going to
            // block_38.
            if (ctx.C && !ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260858, true);
                goto block_38;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260736, 6, true);
            var temp_r0_63 = ctx.R4;
            var temp_r2_20 = ctx.R4;
            // The index is doubled because this table holds halfwords; code 42 gives index 5 and
            // reads the halfword at 34260754 + 10 + 6.
            var temp_r0_64 = temp_r0_63 + temp_r2_20;
            ctx.V = (int)((temp_r0_63 ^ temp_r0_64) & (temp_r2_20 ^ temp_r0_64)) < 0;
            ctx.R0 = temp_r0_64;
            ctx.R0 = ctx.R0 + 34260754;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            var temp_r0_65 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (temp_r0_65 & 2147483648) != 0;
            ctx.Z = temp_r0_65 == 0;
            ctx.C = (ctx.R0 & 32768) != 0U;
            ctx.R0 = temp_r0_65;
            // The target is the base plus the signed halfword; an offset of 20 gives 34260782,
            // which is block_25.
            var temp_r0_66 = 34260762 + ctx.R0;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(temp_r0_66, true);
            switch (temp_r0_66 & ~1U) {
                case 34260782: goto block_25;
                case 34260794: goto block_27;
                case 34260804: goto block_29;
                case 34260814: goto block_31;
                case 34260824: goto block_33;
                case 34260858: goto block_38;
                default: throw Recomp.SwitchError("FUN_020AC654", 34260758, temp_r0_66);
            }
        block_25:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260768, 4, true);
            // Four handlers pass the converted values to their own routine as R0 = first and R1 =
            // second. Block_26 then copies each handler's R0 result into R1.
            ctx.R0 = ctx.R7;
            var temp_r1_26 = ctx.R5;
            var temp_r2_21 = 0U;
            var temp_r1_27 = temp_r1_26 + temp_r2_21;
            ctx.N = (temp_r1_27 & 2147483648) != 0;
            ctx.Z = temp_r1_27 == 0;
            ctx.C = temp_r1_27 < temp_r1_26;
            ctx.V = (int)((temp_r1_26 ^ temp_r1_27) & (temp_r2_21 ^ temp_r1_27)) < 0;
            ctx.R1 = temp_r1_27;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34260791;
            Recomp.PushActiveCall(34260790U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260790)) return;
        block_26:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260768, 2, true);
            // Block_26 is where those four handlers and block_37 join before the result call.
            Recomp.NoteBlock(ctx, 34260790);
            if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34260790);
            }
            // The result moves from R0 to R1, the register block_39 passes on.
            var temp_r0_67 = ctx.R0;
            var temp_r1_28 = 0U;
            var temp_r1_29 = temp_r0_67 + temp_r1_28;
            ctx.N = (temp_r1_29 & 2147483648) != 0;
            ctx.Z = temp_r1_29 == 0;
            ctx.C = temp_r1_29 < temp_r0_67;
            ctx.V = (int)((temp_r0_67 ^ temp_r1_29) & (temp_r1_28 ^ temp_r1_29)) < 0;
            ctx.R1 = temp_r1_29;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260860, true);
            goto block_39;
        block_27:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260768, 3, true) + CPUTiming.FetchCycles(34260800, 1, true);
            ctx.R0 = ctx.R7;
            var temp_r1_30 = ctx.R5;
            var temp_r2_22 = 0U;
            var temp_r1_31 = temp_r1_30 + temp_r2_22;
            ctx.N = (temp_r1_31 & 2147483648) != 0;
            ctx.Z = temp_r1_31 == 0;
            ctx.C = temp_r1_31 < temp_r1_30;
            ctx.V = (int)((temp_r1_30 ^ temp_r1_31) & (temp_r2_22 ^ temp_r1_31)) < 0;
            ctx.R1 = temp_r1_31;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34260803;
            Recomp.PushActiveCall(34260802U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260802)) return;
        block_28:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260790, true);
            goto block_26;
        block_29:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 4, true);
            ctx.R0 = ctx.R7;
            var temp_r1_32 = ctx.R5;
            var temp_r2_23 = 0U;
            var temp_r1_33 = temp_r1_32 + temp_r2_23;
            ctx.N = (temp_r1_33 & 2147483648) != 0;
            ctx.Z = temp_r1_33 == 0;
            ctx.C = temp_r1_33 < temp_r1_32;
            ctx.V = (int)((temp_r1_32 ^ temp_r1_33) & (temp_r2_23 ^ temp_r1_33)) < 0;
            ctx.R1 = temp_r1_33;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33657848, false);
            ctx.R14 = 34260813;
            Recomp.PushActiveCall(34260812U);
            Funcs.FUN_020193F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260812)) return;
        block_30:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260790, true);
            goto block_26;
        block_31:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 4, true);
            ctx.R0 = ctx.R7;
            var temp_r1_34 = ctx.R5;
            var temp_r2_24 = 0U;
            var temp_r1_35 = temp_r1_34 + temp_r2_24;
            ctx.N = (temp_r1_35 & 2147483648) != 0;
            ctx.Z = temp_r1_35 == 0;
            ctx.C = temp_r1_35 < temp_r1_34;
            ctx.V = (int)((temp_r1_34 ^ temp_r1_35) & (temp_r2_24 ^ temp_r1_35)) < 0;
            ctx.R1 = temp_r1_35;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33656164, false);
            ctx.R14 = 34260823;
            Recomp.PushActiveCall(34260822U);
            Funcs.FUN_02018D64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260822)) return;
        block_32:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260790, true);
            goto block_26;
        block_33:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 3, true);
            // Block_33 converts each value through FUN_02018244, which returns a pair in R0 and
            // R1. The first pair is parked in R6 and R4, overwriting the second record's address
            // and the code; this path reads neither of them again.
            var temp_r0_68 = ctx.R7;
            var temp_r1_36 = 0U;
            var temp_r0_69 = temp_r0_68 + temp_r1_36;
            ctx.N = (temp_r0_69 & 2147483648) != 0;
            ctx.Z = temp_r0_69 == 0;
            ctx.C = temp_r0_69 < temp_r0_68;
            ctx.V = (int)((temp_r0_68 ^ temp_r0_69) & (temp_r1_36 ^ temp_r0_69)) < 0;
            ctx.R0 = temp_r0_69;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33653316, false);
            ctx.R14 = 34260831;
            Recomp.PushActiveCall(34260830U);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260830)) return;
        block_34:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260800, 1, true) + CPUTiming.FetchCycles(34260832, 4, true);
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R1;
            var temp_r0_70 = ctx.R5;
            var temp_r1_37 = 0U;
            var temp_r0_71 = temp_r0_70 + temp_r1_37;
            ctx.N = (temp_r0_71 & 2147483648) != 0;
            ctx.Z = temp_r0_71 == 0;
            ctx.C = temp_r0_71 < temp_r0_70;
            ctx.V = (int)((temp_r0_70 ^ temp_r0_71) & (temp_r1_37 ^ temp_r0_71)) < 0;
            ctx.R0 = temp_r0_71;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33653316, false);
            ctx.R14 = 34260841;
            Recomp.PushActiveCall(34260840U);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260840)) return;
        block_35:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260832, 6, true);
            // The first pair in R0:R1 and the second pair in R2:R3 are the arguments to
            // FUN_020171B4. Its registers feed FUN_02017C1C directly.
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = ctx.R6;
            var temp_r1_38 = ctx.R4;
            var temp_r2_25 = 0U;
            var temp_r1_39 = temp_r1_38 + temp_r2_25;
            ctx.N = (temp_r1_39 & 2147483648) != 0;
            ctx.Z = temp_r1_39 == 0;
            ctx.C = temp_r1_39 < temp_r1_38;
            ctx.V = (int)((temp_r1_38 ^ temp_r1_39) & (temp_r2_25 ^ temp_r1_39)) < 0;
            ctx.R1 = temp_r1_39;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33649076, true);
            ctx.R14 = 34260853;
            Recomp.PushActiveCall(34260852U);
            Funcs.FUN_020171B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260852)) return;
        block_36:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260832, 2, true);
            // FUN_02017C1C takes whatever FUN_020171B4 left in the registers, and its R0 reaches
            // R1 through block_26.
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33651740, false);
            ctx.R14 = 34260857;
            Recomp.PushActiveCall(34260856U);
            Funcs.FUN_02017C1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260856)) return;
        block_37:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260832, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260790, true);
            goto block_26;
        block_38:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260832, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260964);
            ctx.R1 = 1097859072;
        block_39:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260832, 2, true) + CPUTiming.FetchCycles(34260864, 1, true);
            // This follows the same pattern as block_16, but the result goes through FUN_020AC7EC.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260972, true);
            ctx.R14 = 34260867;
            Recomp.PushActiveCall(34260866U);
            Funcs.FUN_020AC7EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260866)) return;
        block_40:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 1, true);
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260940, true);
            goto block_49;
        block_41:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 2, true);
            // Only code 43 with bit 4 set in the ORed leading words uses FUN_020AD080. Every other
            // case goes to block_43.
            var temp_r0_72 = ctx.R4 - 43;
            ctx.Z = temp_r0_72 == 0;
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260894, true);
                goto block_43;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 3, true);
            ctx.R2 = 16;
            var temp_r0_73 = ctx.R1 & ctx.R2;
            ctx.Z = temp_r0_73 == 0;
            if (ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260894, true);
                goto block_43;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 5, true);
            // The arguments are R0 as the incoming R0, R1 as the first record's address, R2 as the
            // second record's address and R3 as the R2 saved at entry.
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R5;
            var temp_r1_40 = ctx.R6;
            var temp_r2_26 = 0U;
            var temp_r2_27 = temp_r1_40 + temp_r2_26;
            ctx.N = (temp_r2_27 & 2147483648) != 0;
            ctx.Z = temp_r2_27 == 0;
            ctx.C = temp_r2_27 < temp_r1_40;
            ctx.V = (int)((temp_r1_40 ^ temp_r2_27) & (temp_r2_26 ^ temp_r2_27)) < 0;
            ctx.R2 = temp_r2_27;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34263168, true);
            ctx.R14 = 34260889;
            Recomp.PushActiveCall(34260888U);
            Funcs.FUN_020AD080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260888)) return;
        block_42:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 2, true);
            var temp_r0_74 = ctx.R0;
            var temp_r1_41 = 0U;
            var temp_r1_42 = temp_r0_74 - temp_r1_41;
            ctx.Z = temp_r1_42 == 0;
            ctx.C = temp_r0_74 >= temp_r1_41;
            ctx.V = (int)((temp_r0_74 ^ temp_r1_41) & (temp_r0_74 ^ temp_r1_42)) < 0;
            // A nonzero result from FUN_020AD080 returns 1. Zero returns 0 through block_6 without
            // calling FUN_020B30B4.
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260940, true);
                goto block_49;
            }
            else {
                ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 1, true);
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260660, true);
                goto block_6;
            }
        block_43:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260864, 1, true) + CPUTiming.FetchCycles(34260896, 7, true);
            // The saved R2 goes to sp+0 as the fifth argument. R0 to R3 then get the incoming R0,
            // the code and the two record addresses.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R4;
            ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = ctx.R5;
            var temp_r2_28 = ctx.R6;
            var temp_r3_34 = 0U;
            var temp_r3_35 = temp_r2_28 + temp_r3_34;
            ctx.N = (temp_r3_35 & 2147483648) != 0;
            ctx.Z = temp_r3_35 == 0;
            ctx.C = temp_r3_35 < temp_r2_28;
            ctx.V = (int)((temp_r2_28 ^ temp_r3_35) & (temp_r3_34 ^ temp_r3_35)) < 0;
            ctx.R3 = temp_r3_35;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34261848, true);
            ctx.R14 = 34260911;
            Recomp.PushActiveCall(34260910U);
            Funcs.FUN_020ACB58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260910)) return;
        block_45:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260896, 2, true);
            var temp_r0_75 = ctx.R0;
            var temp_r1_43 = 0U;
            var temp_r1_44 = temp_r0_75 - temp_r1_43;
            ctx.Z = temp_r1_44 == 0;
            ctx.C = temp_r0_75 >= temp_r1_43;
            ctx.V = (int)((temp_r0_75 ^ temp_r1_43) & (temp_r0_75 ^ temp_r1_44)) < 0;
            // A nonzero result means FUN_020ACB58 handled the operation, and the path returns 1.
            if (!ctx.Z) {
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260940, true);
                goto block_49;
            }
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260896, 3, true);
            // Otherwise each record is passed to FUN_020A8D40, and the first result is kept in R5
            // across the second call.
            var temp_r1_45 = ctx.R5;
            var temp_r2_29 = 0U;
            var temp_r1_46 = temp_r1_45 + temp_r2_29;
            ctx.N = (temp_r1_46 & 2147483648) != 0;
            ctx.Z = temp_r1_46 == 0;
            ctx.C = temp_r1_46 < temp_r1_45;
            ctx.V = (int)((temp_r1_45 ^ temp_r1_46) & (temp_r2_29 ^ temp_r1_46)) < 0;
            ctx.R0 = temp_r1_46;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34260921;
            Recomp.PushActiveCall(34260920U);
            Funcs.FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260920)) return;
        block_46:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260896, 4, true);
            ctx.R5 = ctx.R0;
            var temp_r0_76 = ctx.R6;
            var temp_r1_47 = 0U;
            var temp_r1_48 = temp_r0_76 + temp_r1_47;
            ctx.N = (temp_r1_48 & 2147483648) != 0;
            ctx.Z = temp_r1_48 == 0;
            ctx.C = temp_r1_48 < temp_r0_76;
            ctx.V = (int)((temp_r0_76 ^ temp_r1_48) & (temp_r1_47 ^ temp_r1_48)) < 0;
            ctx.R0 = temp_r1_48;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34260929;
            Recomp.PushActiveCall(34260928U);
            Funcs.FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34260928)) return;
        block_47:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260928, 6, true);
            // The second result becomes the stacked argument and the first goes in R3. R0 to R2
            // get the incoming R0, a pool constant and the code, all for FUN_020B30B4 at block_5,
            // which ends in a 0 return.
            ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34260968);
            ctx.R1 = 34644401;
            ctx.R2 = ctx.R4;
            var temp_r2_30 = ctx.R5;
            var temp_r3_36 = 0U;
            var temp_r3_37 = temp_r2_30 + temp_r3_36;
            ctx.N = (temp_r3_37 & 2147483648) != 0;
            ctx.Z = temp_r3_37 == 0;
            ctx.C = temp_r3_37 < temp_r2_30;
            ctx.V = (int)((temp_r2_30 ^ temp_r3_37) & (temp_r3_36 ^ temp_r3_37)) < 0;
            ctx.R3 = temp_r3_37;
            ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34260656, true);
            goto block_5;
        block_49:
            ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34260928, 1, true);
            // Result 1 is returned by every path that reaches the epilogue through block_49.
            var temp_r0_77 = 1U;
            ctx.N = (temp_r0_77 & 2147483648) != 0;
            ctx.Z = temp_r0_77 == 0;
            ctx.R0 = temp_r0_77;
        block_50:
            uint temp_r10_9;
            // The loop body runs once, and break leaves it when the popped address is the
            // caller's.
            do {
                ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34260928, 2, true);
                // Releases the 16 bytes of locals, then reloads R3-R7 and the saved R14 from the
                // six-word frame pushed at entry.
                ctx.R13 = ctx.R13 + 16;
                var temp_r13_38 = ctx.R13;
                var temp_r12_32 = temp_r13_38;
                ctx.R3 = ARM9.Memory.Read32(temp_r12_32);
                ctx.R4 = ARM9.Memory.Read32(temp_r12_32 + 4);
                ctx.R5 = ARM9.Memory.Read32(temp_r12_32 + 8);
                ctx.R6 = ARM9.Memory.Read32(temp_r12_32 + 12);
                ctx.R7 = ARM9.Memory.Read32(temp_r12_32 + 16);
                // The saved R14 is held apart as the return target instead of being written back
                // to a register.
                temp_r10_9 = ARM9.Memory.Read32(temp_r12_32 + 20);
                // The six loads count as one sequential burst, so the reported savings come off
                // the cycle count.
                ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r12_32, 6, false);
                ctx.R13 = temp_r13_38 + 24;
                ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(temp_r10_9, (temp_r10_9 & 1U) != 0);
                // In the usual case the popped address, with its low bit ignored, equals the R14
                // seen at entry, and control returns to the caller.
                if ((temp_r10_9 & ~1U) == returnAddress) break;
                // A different popped address that is a block start of this function resumes
                // execution at that block.
                switch (temp_r10_9 & ~1U) {
                    case 34260608: goto block_1;
                    case 34260642: goto block_2;
                    case 34260646: goto block_3;
                    case 34260650: goto block_4;
                    case 34260656: goto block_5;
                    case 34260660: goto block_6;
                    case 34260664: goto block_7;
                    case 34260674: goto block_9;
                    case 34260678: goto block_10;
                    case 34260686: goto block_12;
                    case 34260694: goto block_15;
                    case 34260696: goto block_16;
                    case 34260704: goto block_18;
                    case 34260720: goto block_20;
                    case 34260722: goto block_21;
                    case 34260740: goto block_23;
                    case 34260742: goto block_24;
                    case 34260782: goto block_25;
                    case 34260790: goto block_26;
                    case 34260794: goto block_27;
                    case 34260804: goto block_29;
                    case 34260814: goto block_31;
                    case 34260824: goto block_33;
                    case 34260858: goto block_38;
                    case 34260860: goto block_39;
                    case 34260868: goto block_41;
                    case 34260894: goto block_43;
                    case 34260940: goto block_49;
                    case 34260942: goto block_50;
                    default:
                        // A target within the 406 bytes starting at 34260566 that is not a block
                        // start throws JumpError. The unsigned subtraction makes lower addresses
                        // wrap high, so they skip this check.
                        if ((temp_r10_9 & ~1U) - 34260566U < 406U) throw Recomp.JumpError("FUN_020AC654", 34260944, temp_r10_9);
                        // Any other target runs through IndirectJump. TailJump then receives the
                        // R14 read before that call and this frame's return address.
                        var taggedTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_r10_9);
                        Recomp.TailJump(ctx, taggedTarget, returnAddress);
                        break;
                }
            } while (false);
            // CPSR bit 5 is set from bit 0 of the return address and cleared when that bit is 0.
            // All other CPSR bits keep their values.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_r10_9 & 1U) << 5), 0xFF);
        }
    }
}
