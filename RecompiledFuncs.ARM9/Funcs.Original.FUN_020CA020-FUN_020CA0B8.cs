/*
 * Three routines drive the emulated ARM9 register context and memory. Each one saves callee
 * registers on the emulated stack, calls helper routines, then restores the registers and leaves
 * through the popped return address. FUN_020CA020 and FUN_020CA060 both find a 6-byte entry in a
 * table whose base is the word at 0x021AB494, add a scaled offset to the halfword at entry+4 and
 * pass it to FUN_020C98C8, then choose one of two helpers by whether one argument is zero.
 * FUN_020CA060 ends by calling FUN_020CA020 with its own arguments moved down one register.
 * FUN_020CA0B8 passes its three arguments unchanged to FUN_020C98B0 and then FUN_020C98BC, and
 * returns its first argument. Every call is wrapped in PushActiveCall/PopActiveCall with an
 * unwinding check, and Cycles is charged for fetches, loads and jumps.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CA020(RecompContext ctx) {
            NoteEntry(0x020CA020);
            // The caller's link address with bit 0 cleared; the popped return address is compared
            // against it at exit to tell a plain return from any other jump.
            uint mode_bit = ctx.R14 & 0xFFFFFFFE;
            // On re-entry with a pending resume, jump to the label just after the call whose
            // return point matches. The prologue is skipped because the code after each label
            // reads the saved registers back from the stack.
            if (HasPendingResume) {
                if (TakePendingResume(0x020CA03E)) goto L_020ca03e;
                if (TakePendingResume(0x020CA04A)) goto L_020ca04a;
                if (TakePendingResume(0x020CA04C)) goto L_020ca04c;
                if (TakePendingResume(0x020CA054)) goto L_020ca054;
            }
            // _020CA020 (block)
            Cycles += CPUTiming.FetchCycles(0x020CA020, 15, true);
            NoteBlock(ctx, 0x020CA020);
            // Pending scheduler events run once the cycle count reaches NextEvent, before any
            // register or memory work of this block.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020CA020);
            uint T_020ca038_0 = ctx.R13;
            uint T_020ca038_1 = T_020ca038_0 - 16;
            // Push R4, R5, R6 and LR into the 16 bytes below SP, lowest register at the lowest
            // address; every exit path reads them back in this layout.
            Write32(T_020ca038_1, ctx.R4);
            Write32(T_020ca038_1 + 4, ctx.R5);
            Write32(T_020ca038_1 + 8, ctx.R6);
            Write32(T_020ca038_1 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(T_020ca038_1, 4, true);
            ctx.R13 = T_020ca038_0 - 16;
            // R2 is kept in R5 because after the first call it decides which helper runs.
            ctx.R5 = ctx.R2;
            Cycles += CPUTiming.ReadWordCycles(0x020CA058);
            ctx.R2 = 0x021AB490;
            Cycles += CPUTiming.ReadWordCycles(0x020CA05C);
            ctx.R6 = 0x021AB498;
            // R4 becomes the address of entry R0 in a table of 6-byte entries whose base is the
            // word at 0x021AB494. For R0 = 2 that is base + 12, and the halfword read next comes
            // from base + 16.
            ctx.R4 = Word(ctx.R2 + 4);
            ctx.R2 = 6;
            uint T_020ca00c_0 = ctx.R0 * ctx.R2;
            ctx.R2 = T_020ca00c_0;
            ctx.R4 = ctx.R4 + ctx.R2;
            ctx.R2 = Halfword(ctx.R4 + 4);
            // Builds the first helper's arguments: R0 = 0x021AB498, R1 = halfword + R1 * R3, R2 =
            // 0. With halfword 100, R1 = 3 and R3 = 4, R1 becomes 112; the sum wraps modulo 2^32,
            // and C and V record that.
            uint T_020ca018_0 = ctx.R3 * ctx.R1;
            ctx.R1 = T_020ca018_0;
            ctx.R0 = ctx.R6;
            uint T_020ca022_0 = ctx.R2;
            uint T_020ca024_0 = ctx.R1;
            uint T_020ca026_0 = T_020ca022_0 + T_020ca024_0;
            ctx.C = T_020ca026_0 < T_020ca022_0;
            ctx.V = (int)((T_020ca022_0 ^ T_020ca026_0) & (T_020ca024_0 ^ T_020ca026_0)) < 0;
            ctx.R1 = T_020ca026_0;
            // Moving zero with flags leaves N false and Z true.
            uint T_020ca028_0 = 0;
            ctx.N = (int)T_020ca028_0 < 0;
            ctx.Z = T_020ca028_0 == 0;
            ctx.R2 = T_020ca028_0;
            Cycles += CPUTiming.JumpCycles(0x020C98C8, true);
            // Return address with bit 0 set, marking the address just past the call as Thumb code.
            ctx.R14 = 0x020CA03F;
            PushActiveCall(0x020CA03E);
            Funcs.FUN_020C98C8(ctx);
            PopActiveCall();
            // If the callee left an unwind in progress and this return point is not accepted,
            // leave at once without popping, so the stack frame stays in place for a later resume.
            if (IsUnwinding && !TryResumeAt(0x020CA03E)) return;
        L_020ca03e:
            Cycles += CPUTiming.FetchCycles(0x020CA020, 1, true) + CPUTiming.FetchCycles(0x020CA040, 1, true);
            uint sub_020ca040_lhs = ctx.R5;
            // Only Z is set from R5 (the original R2): zero selects FUN_020C9A54 and non-zero
            // selects FUN_020C9ACC.
            ctx.Z = sub_020ca040_lhs == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020CA04C, true);
                goto L_020ca04c;
            }
            Cycles += CPUTiming.FetchCycles(0x020CA040, 4, true);
            // Both branches pass the byte at entry+1 in R1 and 0x021AB498 in R0. Adding zero
            // copies R6 while setting N and Z, and C and V always end false.
            ctx.R1 = Read8(ctx.R4 + 1);
            uint add_lhs_020ca048 = ctx.R6;
            uint add_rhs_020ca048 = 0;
            uint T_020ca048_0 = add_lhs_020ca048 + add_rhs_020ca048;
            ctx.N = (int)T_020ca048_0 < 0;
            ctx.Z = T_020ca048_0 == 0;
            ctx.C = T_020ca048_0 < add_lhs_020ca048;
            ctx.V = (int)((add_lhs_020ca048 ^ T_020ca048_0) & (add_rhs_020ca048 ^ T_020ca048_0)) < 0;
            ctx.R0 = T_020ca048_0;
            Cycles += CPUTiming.JumpCycles(0x020C9ACC, true);
            ctx.R14 = 0x020CA04B;
            PushActiveCall(0x020CA04A);
            Funcs.FUN_020C9ACC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA04A)) return;
        L_020ca04a:
            Cycles += 1 + CPUTiming.FetchCycles(0x020CA040, 1, true);
            uint T_020ca04e_0 = ctx.R13;
            uint T_020ca04e_1 = T_020ca04e_0;
            // Pop the saved R4–R6 and the return address, releasing the 16-byte frame.
            ctx.R4 = Read32(T_020ca04e_1);
            ctx.R5 = Read32(T_020ca04e_1 + 4);
            ctx.R6 = Read32(T_020ca04e_1 + 8);
            uint T_020ca04e_2 = Read32(T_020ca04e_1 + 12);
            Cycles -= CPUTiming.SequentialSaving(T_020ca04e_1, 4, false);
            ctx.R13 = T_020ca04e_0 + 16;
            Cycles += CPUTiming.JumpCycles(T_020ca04e_2, (T_020ca04e_2 & 1) != 0);
            // A return address equal to the caller's link address ends the method normally; any
            // other value is treated as a jump.
            if ((T_020ca04e_2 & 0xFFFFFFFE) != mode_bit) {
                if ((T_020ca04e_2 & 0xFFFFFFFE) == 0x020CA04C) goto L_020ca04c;
                // Unsigned subtraction turns this into a range test. Targets from 0x020CA022
                // through 0x020CA05F lie inside this method and throw unless they matched the
                // label above; lower targets wrap to large values and pass through.
                if ((T_020ca04e_2 & 0xFFFFFFFE) - 0x020CA022 < 0x3E) throw JumpError("FUN_020CA020", 0x020CA04A, T_020ca04e_2);
                uint tail_ra = ctx.R14;
                // Any other target runs through IndirectJump, then TailJump continues with R14 as
                // it was before that jump and with the entry mode_bit.
                IndirectJump(ctx, T_020ca04e_2);
                TailJump(ctx, tail_ra, mode_bit);
            }
            // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit, so the
            // processor state follows the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((T_020ca04e_2 & 1) << 5), 0xFF);
            return;
        L_020ca04c:
            Cycles += CPUTiming.FetchCycles(0x020CA040, 4, true);
            ctx.R1 = Read8(ctx.R4 + 1);
            uint add_lhs_020ca064 = ctx.R6;
            uint add_rhs_020ca064 = 0;
            uint T_020ca064_0 = add_lhs_020ca064 + add_rhs_020ca064;
            ctx.N = (int)T_020ca064_0 < 0;
            ctx.Z = T_020ca064_0 == 0;
            ctx.C = T_020ca064_0 < add_lhs_020ca064;
            ctx.V = (int)((add_lhs_020ca064 ^ T_020ca064_0) & (add_rhs_020ca064 ^ T_020ca064_0)) < 0;
            ctx.R0 = T_020ca064_0;
            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020CA055;
            PushActiveCall(0x020CA054);
            Funcs.FUN_020C9A54(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA054)) return;
        L_020ca054:
            Cycles += 1 + CPUTiming.FetchCycles(0x020CA040, 1, true);
            uint T_020ca06a_0 = ctx.R13;
            uint T_020ca06a_1 = T_020ca06a_0;
            ctx.R4 = Read32(T_020ca06a_1);
            ctx.R5 = Read32(T_020ca06a_1 + 4);
            ctx.R6 = Read32(T_020ca06a_1 + 8);
            uint T_020ca06a_2 = Read32(T_020ca06a_1 + 12);
            Cycles -= CPUTiming.SequentialSaving(T_020ca06a_1, 4, false);
            ctx.R13 = T_020ca06a_0 + 16;
            Cycles += CPUTiming.JumpCycles(T_020ca06a_2, (T_020ca06a_2 & 1) != 0);
            if ((T_020ca06a_2 & 0xFFFFFFFE) != mode_bit) {
                if ((T_020ca06a_2 & 0xFFFFFFFE) == 0x020CA04C) goto L_020ca04c;
                if ((T_020ca06a_2 & 0xFFFFFFFE) - 0x020CA022 < 0x3E) throw JumpError("FUN_020CA020", 0x020CA054, T_020ca06a_2);
                uint tail_ra = ctx.R14;
                IndirectJump(ctx, T_020ca06a_2);
                TailJump(ctx, tail_ra, mode_bit);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((T_020ca06a_2 & 1) << 5), 0xFF);
        }
        public static void FUN_020CA060(RecompContext ctx) {
            NoteEntry(0x020CA060);
            uint mode_bit = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume) {
                if (TakePendingResume(0x020CA086)) goto L_020ca086;
                if (TakePendingResume(0x020CA094)) goto L_020ca094;
                if (TakePendingResume(0x020CA096)) goto L_020ca096;
                if (TakePendingResume(0x020CA0A0)) goto L_020ca0a0;
                if (TakePendingResume(0x020CA0AC)) goto L_020ca0ac;
            }
            // _020CA060 (block)
            Cycles += CPUTiming.FetchCycles(0x020CA060, 16, true) + CPUTiming.FetchCycles(0x020CA080, 3, true);
            NoteBlock(ctx, 0x020CA060);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020CA060);
            uint T_020ca078_0 = ctx.R13;
            uint T_020ca078_1 = T_020ca078_0 - 24;
            // Push R3–R7 and LR into 24 bytes. The R3 slot at [SP] is then overwritten with R0, so
            // it works as a local holding R0 for the middle call.
            Write32(T_020ca078_1, ctx.R3);
            Write32(T_020ca078_1 + 4, ctx.R4);
            Write32(T_020ca078_1 + 8, ctx.R5);
            Write32(T_020ca078_1 + 12, ctx.R6);
            Write32(T_020ca078_1 + 16, ctx.R7);
            Write32(T_020ca078_1 + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(T_020ca078_1, 6, true);
            ctx.R13 = T_020ca078_0 - 24;
            Write32(ctx.R13, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020CA0B0);
            ctx.R0 = 0x021AB490;
            ctx.R5 = ctx.R1;
            // R4 = table base + R1 * 6, as in FUN_020CA020, and R1 is kept in R5; R2 then goes to
            // R6 and R3 to R7.
            ctx.R1 = Word(ctx.R0 + 4);
            ctx.R0 = 6;
            uint T_020ca044_0 = ctx.R5 * ctx.R0;
            ctx.R0 = T_020ca044_0;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R3;
            // SP + 24 is just above this frame and holds the first stack-passed argument. It
            // scales the original R2 to give R1 = halfword + R6 * argument for FUN_020C98C8, with
            // R2 = 0.
            ctx.R1 = Word(ctx.R13 + 24);
            ctx.R6 = ctx.R2;
            ctx.R2 = ctx.R1;
            ctx.R3 = Halfword(ctx.R4 + 4);
            uint T_020ca050_0 = ctx.R6 * ctx.R2;
            ctx.R2 = T_020ca050_0;
            Cycles += CPUTiming.ReadWordCycles(0x020CA0B4);
            ctx.R0 = 0x021AB498;
            uint T_020ca05a_0 = ctx.R3;
            uint T_020ca05c_0 = ctx.R2;
            uint T_020ca05e_0 = T_020ca05a_0 + T_020ca05c_0;
            ctx.C = T_020ca05e_0 < T_020ca05a_0;
            ctx.V = (int)((T_020ca05a_0 ^ T_020ca05e_0) & (T_020ca05c_0 ^ T_020ca05e_0)) < 0;
            ctx.R1 = T_020ca05e_0;
            uint T_020ca060_0 = 0;
            ctx.N = (int)T_020ca060_0 < 0;
            ctx.Z = T_020ca060_0 == 0;
            ctx.R2 = T_020ca060_0;
            Cycles += CPUTiming.JumpCycles(0x020C98C8, true);
            ctx.R14 = 0x020CA087;
            PushActiveCall(0x020CA086);
            Funcs.FUN_020C98C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA086)) return;
        L_020ca086:
            Cycles += CPUTiming.FetchCycles(0x020CA080, 2, true);
            // Compare R7 (the original R3) with zero. Zero calls FUN_020C9B44 and non-zero calls
            // FUN_020C9BEC, each with R0 = 0x021AB498, R1 = byte at entry+1 and R2 = the R0 stored
            // at [SP]. Subtracting zero leaves C set and V clear.
            uint sub_020ca080_lhs = ctx.R7;
            uint sub_020ca080_rhs = 0;
            uint T_020ca080_0 = sub_020ca080_lhs - sub_020ca080_rhs;
            ctx.N = (int)T_020ca080_0 < 0;
            ctx.Z = T_020ca080_0 == 0;
            ctx.C = sub_020ca080_lhs >= sub_020ca080_rhs;
            ctx.V = (int)((sub_020ca080_lhs ^ sub_020ca080_rhs) & (sub_020ca080_lhs ^ T_020ca080_0)) < 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020CA096, true);
                goto L_020ca096;
            }
            Cycles += CPUTiming.FetchCycles(0x020CA080, 5, true);
            ctx.R1 = Read8(ctx.R4 + 1);
            Cycles += CPUTiming.ReadWordCycles(0x020CA0B4);
            ctx.R0 = 0x021AB498;
            ctx.R2 = Word(ctx.R13);
            Cycles += CPUTiming.JumpCycles(0x020C9BEC, true);
            ctx.R14 = 0x020CA095;
            PushActiveCall(0x020CA094);
            Funcs.FUN_020C9BEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA094)) return;
        L_020ca094:
            Cycles += CPUTiming.FetchCycles(0x020CA080, 1, true);
            // Skip the zero branch and join at the final call.
            Cycles += CPUTiming.JumpCycles(0x020CA0A0, true);
            goto L_020ca0a0;
        L_020ca096:
            Cycles += CPUTiming.FetchCycles(0x020CA080, 5, true);
            ctx.R1 = Read8(ctx.R4 + 1);
            Cycles += CPUTiming.ReadWordCycles(0x020CA0B4);
            ctx.R0 = 0x021AB498;
            ctx.R2 = Word(ctx.R13);
            Cycles += CPUTiming.JumpCycles(0x020C9B44, true);
            ctx.R14 = 0x020CA0A1;
            PushActiveCall(0x020CA0A0);
            Funcs.FUN_020C9B44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA0A0)) return;
        L_020ca0a0:
            Cycles += CPUTiming.FetchCycles(0x020CA0A0, 6, true);
            // Calls FUN_020CA020 with arguments moved down: R0 = original R1, R1 = original R2, R2
            // = original R3, R3 = stack argument. That method finds the same table entry and
            // recomputes the same halfword + R2 * argument value.
            ctx.R3 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            uint add_lhs_020ca0a2 = ctx.R7;
            uint add_rhs_020ca0a2 = 0;
            uint T_020ca0a2_0 = add_lhs_020ca0a2 + add_rhs_020ca0a2;
            ctx.N = (int)T_020ca0a2_0 < 0;
            ctx.Z = T_020ca0a2_0 == 0;
            ctx.C = T_020ca0a2_0 < add_lhs_020ca0a2;
            ctx.V = (int)((add_lhs_020ca0a2 ^ T_020ca0a2_0) & (add_rhs_020ca0a2 ^ T_020ca0a2_0)) < 0;
            ctx.R2 = T_020ca0a2_0;
            Cycles += CPUTiming.JumpCycles(0x020CA020, true);
            ctx.R14 = 0x020CA0AD;
            PushActiveCall(0x020CA0AC);
            Funcs.FUN_020CA020(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA0AC)) return;
        L_020ca0ac:
            Cycles += 1 + CPUTiming.FetchCycles(0x020CA0A0, 1, true);
            uint T_020ca0a8_0 = ctx.R13;
            uint T_020ca0a8_1 = T_020ca0a8_0;
            // Pop six words; R3 receives the R0 stored at [SP], not the caller's R3.
            ctx.R3 = Read32(T_020ca0a8_1);
            ctx.R4 = Read32(T_020ca0a8_1 + 4);
            ctx.R5 = Read32(T_020ca0a8_1 + 8);
            ctx.R6 = Read32(T_020ca0a8_1 + 12);
            ctx.R7 = Read32(T_020ca0a8_1 + 16);
            uint T_020ca0a8_2 = Read32(T_020ca0a8_1 + 20);
            Cycles -= CPUTiming.SequentialSaving(T_020ca0a8_1, 6, false);
            ctx.R13 = T_020ca0a8_0 + 24;
            Cycles += CPUTiming.JumpCycles(T_020ca0a8_2, (T_020ca0a8_2 & 1) != 0);
            if ((T_020ca0a8_2 & 0xFFFFFFFE) != mode_bit) {
                // Targets equal to the two join labels in this method continue there. Other
                // targets from 0x020CA062 through 0x020CA0B7 throw JumpError.
                switch (T_020ca0a8_2 & 0xFFFFFFFE) {
                    case 0x020CA096: goto L_020ca096;
                    case 0x020CA0A0: goto L_020ca0a0;
                }
                if ((T_020ca0a8_2 & 0xFFFFFFFE) - 0x020CA062 < 0x56) throw JumpError("FUN_020CA060", 0x020CA0AC, T_020ca0a8_2);
                uint tail_ra = ctx.R14;
                IndirectJump(ctx, T_020ca0a8_2);
                TailJump(ctx, tail_ra, mode_bit);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((T_020ca0a8_2 & 1) << 5), 0xFF);
        }
        public static void FUN_020CA0B8(RecompContext ctx) {
            NoteEntry(0x020CA0B8);
            uint mode_bit = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume) {
                if (TakePendingResume(0x020CA0C4)) goto L_020ca0c4;
                if (TakePendingResume(0x020CA0CE)) goto L_020ca0ce;
            }
            // _020CA0B8 (block)
            Cycles += CPUTiming.FetchCycles(0x020CA0A0, 4, true) + CPUTiming.FetchCycles(0x020CA0C0, 2, true);
            NoteBlock(ctx, 0x020CA0B8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020CA0B8);
            uint T_020ca0bc_0 = ctx.R13;
            uint T_020ca0bc_1 = T_020ca0bc_0 - 16;
            Write32(T_020ca0bc_1, ctx.R4);
            Write32(T_020ca0bc_1 + 4, ctx.R5);
            Write32(T_020ca0bc_1 + 8, ctx.R6);
            Write32(T_020ca0bc_1 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(T_020ca0bc_1, 4, true);
            ctx.R13 = T_020ca0bc_0 - 16;
            // Arguments R0, R1 and R2 are copied to R5, R4 and R6 so they survive FUN_020C98B0 and
            // can be passed again to FUN_020C98BC. R6 is set by a flag-setting add of zero.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            uint add_lhs_020ca0c2 = ctx.R2;
            uint add_rhs_020ca0c2 = 0;
            uint T_020ca0c2_0 = add_lhs_020ca0c2 + add_rhs_020ca0c2;
            ctx.N = (int)T_020ca0c2_0 < 0;
            ctx.Z = T_020ca0c2_0 == 0;
            ctx.C = T_020ca0c2_0 < add_lhs_020ca0c2;
            ctx.V = (int)((add_lhs_020ca0c2 ^ T_020ca0c2_0) & (add_rhs_020ca0c2 ^ T_020ca0c2_0)) < 0;
            ctx.R6 = T_020ca0c2_0;
            Cycles += CPUTiming.JumpCycles(0x020C98B0, true);
            ctx.R14 = 0x020CA0C5;
            PushActiveCall(0x020CA0C4);
            Funcs.FUN_020C98B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA0C4)) return;
        L_020ca0c4:
            Cycles += CPUTiming.FetchCycles(0x020CA0C0, 5, true);
            // Restore the same three arguments for the second call, discarding whatever
            // FUN_020C98B0 left in R0–R2.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint add_lhs_020ca0d6 = ctx.R6;
            uint add_rhs_020ca0d6 = 0;
            uint T_020ca0d6_0 = add_lhs_020ca0d6 + add_rhs_020ca0d6;
            ctx.N = (int)T_020ca0d6_0 < 0;
            ctx.Z = T_020ca0d6_0 == 0;
            ctx.C = T_020ca0d6_0 < add_lhs_020ca0d6;
            ctx.V = (int)((add_lhs_020ca0d6 ^ T_020ca0d6_0) & (add_rhs_020ca0d6 ^ T_020ca0d6_0)) < 0;
            ctx.R2 = T_020ca0d6_0;
            Cycles += CPUTiming.JumpCycles(0x020C98BC, true);
            ctx.R14 = 0x020CA0CF;
            PushActiveCall(0x020CA0CE);
            Funcs.FUN_020C98BC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA0CE)) return;
        L_020ca0ce:
            Cycles += 1 + CPUTiming.FetchCycles(0x020CA0C0, 2, true);
            // R0 is set back to the original first argument, so that is the result whatever
            // FUN_020C98BC returned.
            uint add_lhs_020ca0e2 = ctx.R5;
            uint add_rhs_020ca0e2 = 0;
            uint T_020ca0e2_0 = add_lhs_020ca0e2 + add_rhs_020ca0e2;
            ctx.N = (int)T_020ca0e2_0 < 0;
            ctx.Z = T_020ca0e2_0 == 0;
            ctx.C = T_020ca0e2_0 < add_lhs_020ca0e2;
            ctx.V = (int)((add_lhs_020ca0e2 ^ T_020ca0e2_0) & (add_rhs_020ca0e2 ^ T_020ca0e2_0)) < 0;
            ctx.R0 = T_020ca0e2_0;
            uint T_020ca0ec_0 = ctx.R13;
            uint T_020ca0ec_1 = T_020ca0ec_0;
            ctx.R4 = Read32(T_020ca0ec_1);
            ctx.R5 = Read32(T_020ca0ec_1 + 4);
            ctx.R6 = Read32(T_020ca0ec_1 + 8);
            uint T_020ca0ec_2 = Read32(T_020ca0ec_1 + 12);
            Cycles -= CPUTiming.SequentialSaving(T_020ca0ec_1, 4, false);
            ctx.R13 = T_020ca0ec_0 + 16;
            Cycles += CPUTiming.JumpCycles(T_020ca0ec_2, (T_020ca0ec_2 & 1) != 0);
            if ((T_020ca0ec_2 & 0xFFFFFFFE) != mode_bit) {
                // Targets from 0x020CA0BA through 0x020CA0D1 lie inside this method, and none has
                // a label to continue at, so any of them throws JumpError.
                if ((T_020ca0ec_2 & 0xFFFFFFFE) - 0x020CA0BA < 0x18) throw JumpError("FUN_020CA0B8", 0x020CA0D0, T_020ca0ec_2);
                uint tail_ra = ctx.R14;
                IndirectJump(ctx, T_020ca0ec_2);
                TailJump(ctx, tail_ra, mode_bit);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((T_020ca0ec_2 & 1) << 5), 0xFF);
        }
    }
}
