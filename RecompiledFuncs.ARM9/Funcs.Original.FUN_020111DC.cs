/*
 * Converts the 64-bit integer in R0:R1 into a backward-built string of 16-bit characters ending
 * just below the buffer end passed in R2. It returns the string's start in R0, or 0 when the
 * length check fails. Option values come from the bytes of R3 and three stack-passed words, which
 * are saved into a 40-byte frame. A halfword code chooses the base and whether the value is
 * signed. A digit loop calls static_0_0201858C and FUN_02018580 until the value reaches zero, then
 * zero padding, a prefix and a sign character are placed in front. Cycles is charged per block,
 * and every return goes through the same jump-table dispatch.
 */
namespace RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;

using LibRecomp;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Takes the value in R0 (low) and R1 (high), the buffer end in R2, option bytes in R3, and
		/// three words on the caller's stack. R0 receives the first character's address, or 0 on
		/// the length-limit exit.
		/// </summary>
		public static void FUN_020111DC(RecompContext ctx) {
			NoteEntry(33624540u);
			// The caller's return address with the Thumb bit cleared; a popped return address
			// equal to this ends the call normally instead of being dispatched.
			uint thunk_lr = ctx.R14 & ~1u;
			// When a resume is pending, execution restarts at the label whose address
			// TakePendingResume accepts, so a call interrupted by unwinding continues mid-body
			// rather than from the top.
			if (HasPendingResume) {
				if (TakePendingResume(33624626u)) {
					goto L_020111FA;
				}
				if (TakePendingResume(33624638u)) {
					goto L_0201120A;
				}
				if (TakePendingResume(33624654u)) {
					goto L_02011230;
				}
				if (TakePendingResume(33624660u)) {
					goto L_02011276;
				}
				if (TakePendingResume(33624668u)) {
					goto L_0201129C;
				}
				if (TakePendingResume(33624684u)) {
					goto L_020112BA;
				}
				if (TakePendingResume(33624730u)) {
					goto L_02011346;
				}
				if (TakePendingResume(33624736u)) {
					goto L_02011358;
				}
				if (TakePendingResume(33624740u)) {
					goto L_0201135E;
				}
				if (TakePendingResume(33624744u)) {
					goto L_02011364;
				}
				if (TakePendingResume(33624746u)) {
					goto L_0201136A;
				}
				if (TakePendingResume(33624756u)) {
					goto L_02011384;
				}
				if (TakePendingResume(33624768u)) {
					goto L_02011390;
				}
				if (TakePendingResume(33624782u)) {
					goto L_0201139E;
				}
				if (TakePendingResume(33624794u)) {
					goto L_020113D4;
				}
				if (TakePendingResume(33624804u)) {
					goto L_0201140A;
				}
				if (TakePendingResume(33624806u)) {
					goto L_02011416;
				}
				if (TakePendingResume(33624868u)) {
					goto L_02011438;
				}
				if (TakePendingResume(33624892u)) {
					goto L_02011448;
				}
				if (TakePendingResume(33624898u)) {
					goto L_0201144E;
				}
				if (TakePendingResume(33624926u)) {
					goto L_02011466;
				}
				if (TakePendingResume(33624958u)) {
					goto L_02011482;
				}
				if (TakePendingResume(33624968u)) {
					goto L_02011488;
				}
				if (TakePendingResume(33624984u)) {
					goto L_02011498;
				}
				if (TakePendingResume(33625018u)) {
					goto L_020114BC;
				}
				if (TakePendingResume(33625030u)) {
					goto L_020114C6;
				}
				if (TakePendingResume(33625042u)) {
					goto L_020114D2;
				}
				if (TakePendingResume(33625050u)) {
					goto L_020114E0;
				}
				if (TakePendingResume(33625052u)) {
					goto L_020114E2;
				}
			}
			// Charges instruction-fetch cycles for the entry block before any event check, so
			// HandleEvents sees the cost of reaching this point.
			Cycles += (CPUTiming.FetchCycles(33624512u, 2, true)) + (CPUTiming.FetchCycles(33624544u, 16, true)) + (CPUTiming.FetchCycles(33624576u, 16, true));
			NoteBlock(ctx, 33624540u);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 33624540u); }
			// Pushes R0–R3 just below the caller's stack words, so the R3 bytes and the stack
			// arguments become one contiguous block addressable from SP.
			uint var_1 = ctx.R13;
			uint var_2 = unchecked(var_1 - 16u);
			Memory.Write32(var_2, ctx.R0);
			Memory.Write32((uint)((var_2 + 4u)), ctx.R1);
			Memory.Write32((uint)((var_2 + 8u)), ctx.R2);
			Memory.Write32((uint)((var_2 + 12u)), ctx.R3);
			Cycles -= CPUTiming.SequentialSaving(var_2, 4, true);
			ctx.R13 = unchecked(var_1 - 16u);
			// Pushes six words (R3–R7 and R14); at every exit the first five are popped back into
			// R3–R7 and the sixth, the saved R14, is popped into R3 and used as the return
			// address.
			uint var_3 = ctx.R13;
			uint var_4 = unchecked(var_3 - 24u);
			Memory.Write32(var_4, ctx.R3);
			Memory.Write32((uint)((var_4 + 4u)), ctx.R4);
			Memory.Write32((uint)((var_4 + 8u)), ctx.R5);
			Memory.Write32((uint)((var_4 + 12u)), ctx.R6);
			Memory.Write32((uint)((var_4 + 16u)), ctx.R7);
			Memory.Write32((uint)((var_4 + 20u)), ctx.R14);
			Cycles -= CPUTiming.SequentialSaving(var_4, 6, true);
			ctx.R13 = unchecked(var_3 - 24u);
			// After this 40-byte reservation the incoming R0–R3 sit at sp+64..sp+76 and the three
			// stack-passed words at sp+80, sp+84 and sp+88; sp+0..sp+36 are locals.
			ctx.R13 = ctx.R13 - 40u;
			ctx.R6 = ctx.R0;
			// sp+20 starts as the third stack word and acts as the minimum number of digits the
			// padding loop fills up to.
			ctx.R0 = Word((uint)(ctx.R13 + 88u));
			ctx.R4 = ctx.R2;
			Memory.Write32((uint)(ctx.R13 + 20u), ctx.R0);
			ctx.R0 = ctx.R13 + 76u;
			// The top byte of the incoming R3 is kept at sp+4; when non-zero it enables the
			// zero-value exception below and the base-8 and base-16 prefixes.
			ctx.R0 = unchecked(ctx.R0 + 3u);
			ctx.R0 = Memory.Read8(ctx.R0);
			ctx.R7 = ctx.R1;
			ctx.R1 = 0u;
			Memory.Write32((uint)(ctx.R13 + 4u), ctx.R0);
			ctx.R0 = ctx.R13 + 80u;
			// The upper halfword of the first stack word becomes the selector code at sp+8,
			// compared later against 88, 100, 105, 111, 117 and 120.
			ctx.R0 = Halfword((uint)(ctx.R0 + 2u));
			// R4 is the write cursor; it only moves downward, two bytes per character, starting
			// one halfword below the end pointer.
			ctx.R4 = ctx.R4 - 2u;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			Memory.Write32((uint)(ctx.R13 + 8u), ctx.R0);
			ctx.R0 = Word((uint)(ctx.R13 + 84u));
			// The original end pointer at sp+0 is kept so the written length can be measured from
			// R4 later.
			Memory.Write32(ctx.R13, ctx.R2);
			Memory.Write32((uint)(ctx.R13 + 12u), ctx.R0);
			ctx.R0 = ctx.R13 + 76u;
			ctx.R0 = unchecked(ctx.R0 + 1u);
			// Byte 1 of R3 goes to sp+16 and chooses the sign character for non-negative values: 1
			// gives 43, 2 gives 32, anything else gives none.
			ctx.R0 = Memory.Read8(ctx.R0);
			Memory.Write32((uint)(ctx.R13 + 16u), ctx.R0);
			ctx.R0 = 0u;
			// sp+24 is the negative flag; it is set only in the signed path when the value is
			// below zero.
			Memory.Write32((uint)(ctx.R13 + 24u), ctx.R0);
			// A zero halfword at R2-2 terminates the string; every later character goes below it.
			Memory.Write16(ctx.R4, (ushort)(ctx.R0));
			ctx.R0 = 0u;
			// sp+28 counts digits and padding zeros written, excluding the terminator and any sign
			// or prefix.
			Memory.Write32((uint)(ctx.R13 + 28u), ctx.R0);
			ctx.R0 = 0u;
			// R0|R1 combines both halves, so Z is set only when the whole 64-bit value is zero.
			ctx.R0 = ctx.R0 ^ ctx.R6;
			uint var_5 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_5 == 0u;
			ctx.R0 = var_5;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624638u, true));
				goto L_0201120A;
			}
			// A zero value still enters the digit loop, producing one digit, when sp+20 is
			// non-zero or when the sp+4 flag is set and the code equals 111; otherwise it falls
			// through to return an empty string.
			Cycles += (CPUTiming.FetchCycles(33624608u, 3, true));
			ctx.R0 = Word((uint)(ctx.R13 + 20u));
			uint var_6 = ctx.R0;
			ctx.Z = var_6 == 0u;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624638u, true));
				goto L_0201120A;
			}
			Cycles += (CPUTiming.FetchCycles(33624608u, 3, true));
			ctx.R0 = Word((uint)(ctx.R13 + 4u));
			uint var_7 = ctx.R0;
			ctx.Z = var_7 == 0u;
			uint var_8;
			if (ctx.Z) {
				Cycles += (CPUTiming.JumpCycles(33624626u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624608u, 3, true));
				ctx.R0 = Word((uint)(ctx.R13 + 8u));
				var_8 = unchecked(ctx.R0 - 111u);
				ctx.Z = var_8 == 0u;
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624638u, true));
					goto L_0201120A;
				}
			}
			// The empty-result exit: R0 becomes R4, which still points at the terminator.
			L_020111FA:
			Cycles += 2 + (CPUTiming.FetchCycles(33624608u, 6, true));
			// Releases the 40-byte frame, then restores R3–R7 and loads the saved R14 into R3, and
			// finally drops the 16 bytes used for the incoming R0–R3.
			ctx.R13 = ctx.R13 + 40u;
			uint var_9 = ctx.R4;
			uint var_10 = 0u;
			uint var_11 = unchecked(var_9 + var_10);
			ctx.N = ((int) var_11 < 0);
			ctx.Z = var_11 == 0;
			ctx.C = var_11 < var_9;
			ctx.V = ((int)(((var_9 ^ var_11) & (var_10 ^ var_11))) < 0);
			ctx.R0 = var_11;
			uint var_12 = ctx.R13;
			uint var_13 = var_12;
			ctx.R3 = Memory.Read32(var_13);
			ctx.R4 = Memory.Read32((uint)((var_13 + 4u)));
			ctx.R5 = Memory.Read32((uint)((var_13 + 8u)));
			ctx.R6 = Memory.Read32((uint)((var_13 + 12u)));
			ctx.R7 = Memory.Read32((uint)((var_13 + 16u)));
			Cycles -= CPUTiming.SequentialSaving(var_13, 5, false);
			ctx.R13 = (uint)(var_12 + 20u);
			uint var_14 = ctx.R13;
			uint var_15 = var_14;
			ctx.R3 = Memory.Read32(var_15);
			ctx.R13 = unchecked(var_14 + 4u);
			ctx.R13 = ctx.R13 + 16u;
			uint var_16 = ctx.R3;
			// The return is charged as a jump, with bit 0 of the target choosing Thumb timing.
			Cycles += CPUTiming.JumpCycles(var_16, (var_16 & 1u) != 0);
			uint var_lr, var_cond;
			// A return address other than the caller's is resolved here: an address matching one
			// of this function's labels continues at that label.
			if ((var_16 & ~1u) != thunk_lr) {
				var_cond = var_16 & ~1u;
				if (var_cond <= 33624794u) {
					switch (var_cond) {
						case 33624626:
							goto L_020111FA;
						case 33624638:
							goto L_0201120A;
						case 33624654:
							goto L_02011230;
						case 33624660:
							goto L_02011276;
						case 33624668:
							goto L_0201129C;
						case 33624684:
							goto L_020112BA;
						case 33624730:
							goto L_02011346;
						case 33624736:
							goto L_02011358;
						case 33624740:
							goto L_0201135E;
						case 33624744:
							goto L_02011364;
						case 33624746:
							goto L_0201136A;
						case 33624756:
							goto L_02011384;
						case 33624794:
							goto L_020113D4;
					}
				} else if (var_cond <= 33624958u) {
					switch (var_cond) {
						case 33624804:
							goto L_0201140A;
						case 33624806:
							goto L_02011416;
						case 33624868:
							goto L_02011438;
						case 33624892:
							goto L_02011448;
						case 33624898:
							goto L_0201144E;
						case 33624926:
							goto L_02011466;
						case 33624958:
							goto L_02011482;
					}
				} else if (var_cond <= 33625018u) {
					switch (var_cond) {
						case 33624968:
							goto L_02011488;
						case 33624984:
							goto L_02011498;
						case 33625018:
							goto L_020114BC;
					}
				} else if (var_cond <= 33625042u) {
					switch (var_cond) {
						case 33625030:
							goto L_020114C6;
						case 33625042:
							goto L_020114D2;
					}
				} else {
					switch (var_cond) {
						case 33625050:
							goto L_020114E0;
						case 33625052:
							goto L_020114E2;
					}
				}
				// An address inside this function's own span (from two bytes after the entry,
				// 0x20E bytes long) that matched no label cannot be continued, so it throws.
				if (var_cond - 33624542u < 0x20Eu) { throw JumpError("FUN_020111DC", 33624636U, var_16); }
				// Any other address is handed to IndirectJump, and TailJump is then given the
				// saved R14 and the entry return address.
				var_lr = ctx.R14;
				IndirectJump(ctx, var_16);
				TailJump(ctx, var_lr, thunk_lr);
			}
			// The Thumb bit is taken from bit 0 of the popped return address.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_16 & 1u) << 5), 0xFF);
			return;
			
			// Chooses the base from the code in sp+8 using signed compares: 100 and 105 lead to
			// the signed base-10 path, 111 to base 8, 117 to base 10, 88 and 120 to base 16. Other
			// codes go straight to the digit loop without setting the base words at sp+32 and
			// sp+36.
			L_0201120A:
			Cycles += (CPUTiming.FetchCycles(33624608u, 1, true)) + (CPUTiming.FetchCycles(33624640u, 2, true));
			ctx.R0 = Word((uint)(ctx.R13 + 8u));
			uint var_17 = ctx.R0;
			uint var_18 = 105u;
			uint var_19 = unchecked(var_17 - var_18);
			ctx.N = ((int) var_19 < 0);
			ctx.Z = var_19 == 0;
			ctx.V = ((int)(((var_17 ^ var_18) & (var_17 ^ var_19))) < 0);
			// GT with the V flag derived from the subtraction, so a negative code such as
			// 0xFFFFFFFF is treated as less than 105.
			if (!ctx.Z && ctx.N == ctx.V) { // BranchCondition: GT
				Cycles += (CPUTiming.JumpCycles(33624660u, true));
				goto L_02011276;
			}
			Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
			// Not greater than 105 but GE means exactly 105.
			if (ctx.N == ctx.V) { // BranchCondition: GE
				Cycles += (CPUTiming.JumpCycles(33624684u, true));
				goto L_020112BA;
			}
			Cycles += (CPUTiming.FetchCycles(33624640u, 2, true));
			uint var_20 = ctx.R0;
			uint var_21 = 88u;
			uint var_22 = unchecked(var_20 - var_21);
			ctx.N = ((int) var_22 < 0);
			ctx.Z = var_22 == 0;
			ctx.V = ((int)(((var_20 ^ var_21) & (var_20 ^ var_22))) < 0);
			// Codes from 89 to 104 go on to test for 100; codes below 88 go to the loop.
			if (!ctx.Z && ctx.N == ctx.V) { // BranchCondition: GT
				Cycles += (CPUTiming.JumpCycles(33624654u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624744u, true));
					goto L_02011364;
				}
				Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			
			L_02011230:
			Cycles += (CPUTiming.FetchCycles(33624640u, 2, true));
			// 100 joins 105 on the signed path; the remaining codes between 89 and 104 go directly
			// to the digit loop.
			uint var_23 = ctx.R0 - 100u;
			ctx.Z = var_23 == 0u;
			if (ctx.Z) { // BranchCondition: EQ
				Cycles += (CPUTiming.JumpCycles(33624684u, true));
				goto L_020112BA;
			}
			Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
			Cycles += (CPUTiming.JumpCycles(33624756u, true));
			goto L_02011384;
			
			// Codes above 105: exactly 111 selects base 8, codes 106–110 go to the loop, and codes
			// above 111 are tested further.
			L_02011276:
			Cycles += (CPUTiming.FetchCycles(33624640u, 2, true));
			uint var_24 = ctx.R0;
			uint var_25 = 111u;
			uint var_26 = unchecked(var_24 - var_25);
			ctx.N = ((int) var_26 < 0);
			ctx.Z = var_26 == 0;
			ctx.V = ((int)(((var_24 ^ var_25) & (var_24 ^ var_26))) < 0);
			if (!ctx.Z && ctx.N == ctx.V) { // BranchCondition: GT
				Cycles += (CPUTiming.JumpCycles(33624668u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624736u, true));
					goto L_02011358;
				}
				Cycles += (CPUTiming.FetchCycles(33624640u, 1, true));
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			
			// Codes above 111: above 120 or below 117 go to the loop, 117 selects base 10, 120
			// selects base 16, and 118–119 go to the loop.
			L_0201129C:
			Cycles += (CPUTiming.FetchCycles(33624640u, 2, true));
			uint var_27 = ctx.R0;
			uint var_28 = 120u;
			uint var_29 = unchecked(var_27 - var_28);
			ctx.N = ((int) var_29 < 0);
			ctx.Z = var_29 == 0;
			ctx.V = ((int)(((var_27 ^ var_28) & (var_27 ^ var_29))) < 0);
			if (!ctx.Z && ctx.N == ctx.V) { // BranchCondition: GT
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			Cycles += (CPUTiming.FetchCycles(33624672u, 2, true));
			uint var_30 = ctx.R0;
			uint var_31 = 117u;
			uint var_32 = unchecked(var_30 - var_31);
			ctx.N = ((int) var_32 < 0);
			ctx.Z = var_32 == 0;
			ctx.V = ((int)(((var_30 ^ var_31) & (var_30 ^ var_32))) < 0);
			if (ctx.N != ctx.V) { // BranchCondition: LT
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			Cycles += (CPUTiming.FetchCycles(33624672u, 1, true));
			if (ctx.Z) { // BranchCondition: EQ
				Cycles += (CPUTiming.JumpCycles(33624740u, true));
				goto L_0201135E;
			}
			Cycles += (CPUTiming.FetchCycles(33624672u, 2, true));
			uint var_33 = ctx.R0 - 120u;
			ctx.Z = var_33 == 0u;
			if (ctx.Z) { // BranchCondition: EQ
				Cycles += (CPUTiming.JumpCycles(33624744u, true));
				goto L_02011364;
			}
			Cycles += (CPUTiming.FetchCycles(33624672u, 1, true));
			Cycles += (CPUTiming.JumpCycles(33624756u, true));
			goto L_02011384;
			
			// Signed base 10: the base is stored as the 64-bit pair 10:0 at sp+32 and sp+36.
			L_020112BA:
			Cycles += (CPUTiming.FetchCycles(33624672u, 10, true)) + (CPUTiming.FetchCycles(33624704u, 1, true));
			ctx.R0 = 10u;
			Memory.Write32((uint)(ctx.R13 + 32u), ctx.R0);
			ctx.R0 = 0u;
			Memory.Write32((uint)(ctx.R13 + 36u), ctx.R0);
			ctx.R1 = 0u;
			ctx.R0 = 0u;
			// Subtracting 0 with borrow across both halves leaves N and V reflecting the sign of
			// R7, so GE means the value is non-negative and it is used unchanged.
			uint var_34 = ctx.R6;
			uint var_35 = ctx.R1;
			uint var_36 = unchecked(var_34 - var_35);
			ctx.C = var_34 >= var_35;
			ctx.R1 = var_36;
			ctx.R12 = ctx.R7;
			ctx.R1 = ctx.R12;
			uint var_37 = ctx.R1;
			uint var_38 = ctx.R0;
			uint var_39 = (ctx.C) ? 0u : 1u;
			uint var_40 = unchecked(var_37 - var_38 - var_39);
			ctx.N = ((int) var_40 < 0);
			ctx.V = ((int)(((var_37 ^ var_38) & (var_37 ^ var_40))) < 0);
			ctx.R1 = var_40;
			if (ctx.N == ctx.V) { // BranchCondition: GE
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			Cycles += (CPUTiming.FetchCycles(33624704u, 7, true));
			// Builds 0x80000000:0 to detect the most negative 64-bit value, which is only flagged
			// as negative and not negated.
			ctx.R1 = 2u;
			ctx.R1 = unchecked(ctx.R1 << 30);
			ctx.R0 = 0u;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R6;
			uint var_41 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_41 == 0u;
			ctx.R0 = var_41;
			uint var_42, var_43, var_44;
			if (ctx.Z) { // BranchCondition: EQ
				Cycles += (CPUTiming.JumpCycles(33624730u, true));
			} else {
				// Negates the 64-bit value as 0 minus it, with sp+36 supplying the zero. For
				// example, 0xFFFFFFFF:0xFFFFFFFB gives R6 = 5 with a borrow, and R7 = 0 -
				// 0xFFFFFFFF - 1 = 0.
				Cycles += (CPUTiming.FetchCycles(33624704u, 5, true));
				ctx.R0 = Word((uint)(ctx.R13 + 36u));
				var_42 = ctx.R0;
				var_43 = ctx.R6;
				var_44 = unchecked(var_42 - var_43);
				ctx.C = var_42 >= var_43;
				ctx.R6 = var_44;
				ctx.R0 = Word((uint)(ctx.R13 + 36u));
				ctx.R0 = unchecked(ctx.R0 - ctx.R7 - ((ctx.C) ? 0u : 1u));
				ctx.R7 = ctx.R0;
			}
			// Records the sign so a 45 can be placed in front after the digits.
			L_02011346:
			Cycles += (CPUTiming.FetchCycles(33624704u, 3, true));
			ctx.R0 = 1u;
			Memory.Write32((uint)(ctx.R13 + 24u), ctx.R0);
			Cycles += (CPUTiming.JumpCycles(33624756u, true));
			goto L_02011384;
			
			// Base 8 via code 111.
			L_02011358:
			Cycles += (CPUTiming.FetchCycles(33624736u, 2, true));
			ctx.R0 = 8u;
			Cycles += (CPUTiming.JumpCycles(33624746u, true));
			goto L_0201136A;
			
			// Base 10 via code 117.
			L_0201135E:
			Cycles += (CPUTiming.FetchCycles(33624736u, 2, true));
			ctx.R0 = 10u;
			Cycles += (CPUTiming.JumpCycles(33624746u, true));
			goto L_0201136A;
			
			// Base 16 via codes 88 and 120.
			L_02011364:
			Cycles += (CPUTiming.FetchCycles(33624736u, 1, true));
			ctx.R0 = 16u;
			
			// The unsigned bases store the base as a 64-bit pair and clear sp+16, so these codes
			// never get a 43 or 32 sign character.
			L_0201136A:
			Cycles += (CPUTiming.FetchCycles(33624736u, 5, true));
			Memory.Write32((uint)(ctx.R13 + 32u), ctx.R0);
			ctx.R0 = 0u;
			Memory.Write32((uint)(ctx.R13 + 36u), ctx.R0);
			ctx.R0 = 0u;
			Memory.Write32((uint)(ctx.R13 + 16u), ctx.R0);
			// Digit loop head; runs at least once and checks for pending events on every
			// iteration.
			L_02011384:
			Cycles += (CPUTiming.FetchCycles(33624736u, 6, true));
			NoteBlock(ctx, 33624756u);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 33624756u); }
			// Both calls receive the current value in R0:R1 and the base pair in R2:R3.
			ctx.R2 = Word((uint)(ctx.R13 + 32u));
			ctx.R3 = Word((uint)(ctx.R13 + 36u));
			ctx.R0 = ctx.R6;
			uint var_45 = ctx.R7;
			uint var_46 = 0u;
			uint var_47 = unchecked(var_45 + var_46);
			ctx.N = ((int) var_47 < 0);
			ctx.Z = var_47 == 0;
			ctx.C = var_47 < var_45;
			ctx.V = ((int)(((var_45 ^ var_47) & (var_46 ^ var_47))) < 0);
			ctx.R1 = var_47;
			Cycles += (CPUTiming.JumpCycles(33654156u, false));
			// The link register is set to the address after the call with bit 0 set, marking a
			// Thumb return.
			ctx.R14 = 33624769u;
			PushActiveCall(33624768u);
			Funcs.static_0_0201858C(ctx);
			PopActiveCall();
			// If the callee is unwinding and this function cannot resume at this call site, the
			// call returns immediately without finishing.
			if (IsUnwinding && !TryResumeAt(33624768u)) { return; }
			
			L_02011390:
			Cycles += (CPUTiming.FetchCycles(33624768u, 7, true));
			// The first call's R0 is kept in R5 as the digit value.
			ctx.R5 = ctx.R0;
			ctx.R2 = Word((uint)(ctx.R13 + 32u));
			ctx.R3 = Word((uint)(ctx.R13 + 36u));
			ctx.R0 = ctx.R6;
			uint var_48 = ctx.R7;
			uint var_49 = 0u;
			uint var_50 = unchecked(var_48 + var_49);
			ctx.N = ((int) var_50 < 0);
			ctx.Z = var_50 == 0;
			ctx.C = var_50 < var_48;
			ctx.V = ((int)(((var_48 ^ var_50) & (var_49 ^ var_50))) < 0);
			ctx.R1 = var_50;
			Cycles += (CPUTiming.JumpCycles(33654144u, false));
			ctx.R14 = 33624783u;
			PushActiveCall(33624782u);
			// The second call's 64-bit result becomes the value for the next iteration.
			Funcs.FUN_02018580(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33624782u)) { return; }
			
			L_0201139E:
			Cycles += (CPUTiming.FetchCycles(33624768u, 4, true));
			ctx.R6 = ctx.R0;
			ctx.R7 = ctx.R1;
			uint var_51 = ctx.R5;
			uint var_52 = 10u;
			uint var_53 = unchecked(var_51 - var_52);
			ctx.N = ((int) var_53 < 0);
			ctx.V = ((int)(((var_51 ^ var_52) & (var_51 ^ var_53))) < 0);
			// Converts the digit to a character code: below 10 adds 48, so 7 becomes 55. At 10 or
			// more it adds 87 when the code is 120 and 55 otherwise, so 11 becomes 98 or 66.
			if (ctx.N == ctx.V) { // BranchCondition: GE
				Cycles += (CPUTiming.JumpCycles(33624794u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624768u, 2, true));
				ctx.R5 = ctx.R5 + 48u;
				Cycles += (CPUTiming.JumpCycles(33624806u, true));
				goto L_02011416;
			}
			
			L_020113D4:
			Cycles += (CPUTiming.FetchCycles(33624768u, 3, true));
			ctx.R0 = Word((uint)(ctx.R13 + 8u));
			uint var_54 = unchecked(ctx.R0 - 120u);
			ctx.Z = var_54 == 0u;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624804u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624800u, 2, true));
				ctx.R5 = ctx.R5 + 87u;
				Cycles += (CPUTiming.JumpCycles(33624806u, true));
				goto L_02011416;
			}
			L_0201140A:
			Cycles += (CPUTiming.FetchCycles(33624800u, 1, true));
			ctx.R5 = ctx.R5 + 55u;
			// Counts the character and stores it just below the previous one; the loop continues
			// while the new value is non-zero.
			L_02011416:
			Cycles += (CPUTiming.FetchCycles(33624800u, 11, true));
			ctx.R0 = Word((uint)(ctx.R13 + 28u));
			ctx.R1 = 0u;
			ctx.R0 = unchecked(ctx.R0 + 1u);
			Memory.Write32((uint)(ctx.R13 + 28u), ctx.R0);
			ctx.R0 = 0u;
			ctx.R4 = ctx.R4 - 2u;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R6;
			Memory.Write16(ctx.R4, (ushort)(ctx.R5));
			uint var_55 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_55 == 0u;
			ctx.R0 = var_55;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624756u, true));
				goto L_02011384;
			}
			Cycles += (CPUTiming.FetchCycles(33624800u, 2, true)) + (CPUTiming.FetchCycles(33624832u, 6, true));
			// For base 8 (pair 8:0) with the sp+4 flag set, a 48 is added in front unless the most
			// recent character is already 48; it is counted like a digit.
			ctx.R0 = Word((uint)(ctx.R13 + 36u));
			ctx.R1 = 0u;
			ctx.R1 = ctx.R1 ^ ctx.R0;
			ctx.R0 = Word((uint)(ctx.R13 + 32u));
			ctx.R2 = 8u;
			ctx.R0 = ctx.R0 ^ ctx.R2;
			uint var_56 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_56 == 0u;
			ctx.R0 = var_56;
			uint var_57;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624868u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624832u, 3, true));
				ctx.R0 = Word((uint)(ctx.R13 + 4u));
				var_57 = ctx.R0;
				ctx.Z = var_57 == 0u;
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624868u, true));
				} else {
					Cycles += (CPUTiming.FetchCycles(33624832u, 3, true));
					ctx.R0 = Halfword(ctx.R4);
					uint var_58 = unchecked(ctx.R0 - 48u);
					ctx.Z = var_58 == 0u;
					if (ctx.Z) { // BranchCondition: EQ
						Cycles += (CPUTiming.JumpCycles(33624868u, true));
					} else {
						Cycles += (CPUTiming.FetchCycles(33624832u, 4, true)) + (CPUTiming.FetchCycles(33624864u, 2, true));
						ctx.R4 = ctx.R4 - 2u;
						ctx.R0 = 48u;
						Memory.Write16(ctx.R4, (ushort)(ctx.R0));
						ctx.R0 = Word((uint)(ctx.R13 + 28u));
						ctx.R0 = unchecked(ctx.R0 + 1u);
						Memory.Write32((uint)(ctx.R13 + 28u), ctx.R0);
					}
				}
			}
			// Only when the low byte of the incoming R3 equals 2 is the count target at sp+20
			// replaced by the second stack word, reduced by room for a sign and a prefix.
			L_02011438:
			Cycles += (CPUTiming.FetchCycles(33624864u, 4, true));
			ctx.R0 = ctx.R13 + 76u;
			ctx.R0 = Memory.Read8(ctx.R0);
			uint var_59 = unchecked(ctx.R0 - 2u);
			ctx.Z = var_59 == 0u;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624926u, true));
				goto L_02011466;
			}
			Cycles += (CPUTiming.FetchCycles(33624864u, 5, true));
			ctx.R0 = Word((uint)(ctx.R13 + 12u));
			Memory.Write32((uint)(ctx.R13 + 20u), ctx.R0);
			ctx.R0 = Word((uint)(ctx.R13 + 24u));
			uint var_60 = ctx.R0;
			ctx.Z = var_60 == 0u;
			uint var_61;
			// One slot is reserved when a 45 or a sign character from sp+16 will be written.
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624892u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624864u, 3, true));
				ctx.R0 = Word((uint)(ctx.R13 + 16u));
				var_61 = ctx.R0;
				ctx.Z = var_61 == 0u;
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624898u, true));
					goto L_0201144E;
				}
			}
			L_02011448:
			Cycles += (CPUTiming.FetchCycles(33624864u, 2, true)) + (CPUTiming.FetchCycles(33624896u, 1, true));
			ctx.R0 = Word((uint)(ctx.R13 + 20u));
			ctx.R0 = unchecked(ctx.R0 - 1u);
			Memory.Write32((uint)(ctx.R13 + 20u), ctx.R0);
			// Two more slots are reserved when a base-16 prefix will be written.
			L_0201144E:
			Cycles += (CPUTiming.FetchCycles(33624896u, 8, true));
			ctx.R0 = Word((uint)(ctx.R13 + 36u));
			ctx.R1 = 0u;
			ctx.R1 = ctx.R1 ^ ctx.R0;
			ctx.R0 = Word((uint)(ctx.R13 + 32u));
			ctx.R2 = 16u;
			ctx.R0 = ctx.R0 ^ ctx.R2;
			uint var_62 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_62 == 0u;
			ctx.R0 = var_62;
			uint var_63;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33624926u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624896u, 3, true));
				ctx.R0 = Word((uint)(ctx.R13 + 4u));
				var_63 = ctx.R0;
				ctx.Z = var_63 == 0u;
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33624926u, true));
				} else {
					Cycles += (CPUTiming.FetchCycles(33624896u, 3, true));
					ctx.R0 = Word((uint)(ctx.R13 + 20u));
					ctx.R0 = unchecked(ctx.R0 - 2u);
					Memory.Write32((uint)(ctx.R13 + 20u), ctx.R0);
				}
			}
			// Halfwords from R4 to the end pointer (signed division by 2 rounding toward zero)
			// plus the count target must not exceed 509. For example, three digits give 8 bytes
			// and 4 halfwords, and with a target of 5 the total is 9, so formatting continues.
			L_02011466:
			Cycles += (CPUTiming.FetchCycles(33624896u, 1, true)) + (CPUTiming.FetchCycles(33624928u, 9, true));
			ctx.R0 = Word((uint)(ctx.R13));
			ctx.R1 = ctx.R0 - ctx.R4;
			ctx.R0 = ctx.R1 >> 31;
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = unchecked((uint)((int)ctx.R0 >> 1));
			ctx.R0 = Word((uint)(ctx.R13 + 20u));
			ctx.R1 = ctx.R0 + ctx.R1;
			Cycles += CPUTiming.ReadWordCycles(33625064u);
			ctx.R0 = 509u;
			uint var_64 = ctx.R1;
			uint var_65 = ctx.R0;
			uint var_66 = unchecked(var_64 - var_65);
			ctx.N = ((int) var_66 < 0);
			ctx.Z = var_66 == 0;
			ctx.C = var_64 >= var_65;
			ctx.V = ((int)(((var_64 ^ var_65) & (var_64 ^ var_66))) < 0);
			uint var_67, var_68, var_69, var_70, var_71, var_72;
			// Above the limit, the frame is unwound like the other exits but R0 is set to 0.
			if (ctx.Z || ctx.N != ctx.V) { // BranchCondition: LE
				Cycles += (CPUTiming.JumpCycles(33624958u, true));
			} else {
				Cycles += (2) + (CPUTiming.FetchCycles(33624928u, 6, true));
				ctx.R13 = ctx.R13 + 40u;
				var_67 = 0u;
				ctx.N = ((int) var_67 < 0);
				ctx.Z = var_67 == 0;
				ctx.R0 = var_67;
				var_68 = ctx.R13;
				var_69 = var_68;
				ctx.R3 = Memory.Read32(var_69);
				ctx.R4 = Memory.Read32((uint)((var_69 + 4u)));
				ctx.R5 = Memory.Read32((uint)((var_69 + 8u)));
				ctx.R6 = Memory.Read32((uint)((var_69 + 12u)));
				ctx.R7 = Memory.Read32((uint)((var_69 + 16u)));
				Cycles -= CPUTiming.SequentialSaving(var_69, 5, false);
				ctx.R13 = (uint)(var_68 + 20u);
				var_70 = ctx.R13;
				var_71 = var_70;
				ctx.R3 = Memory.Read32(var_71);
				ctx.R13 = unchecked(var_70 + 4u);
				ctx.R13 = ctx.R13 + 16u;
				var_72 = ctx.R3;
				Cycles += CPUTiming.JumpCycles(var_72, (var_72 & 1u) != 0);
				if ((var_72 & ~1u) != thunk_lr) {
					var_cond = var_72 & ~1u;
					if (var_cond <= 33624794u) {
						switch (var_cond) {
							case 33624626:
								goto L_020111FA;
							case 33624638:
								goto L_0201120A;
							case 33624654:
								goto L_02011230;
							case 33624660:
								goto L_02011276;
							case 33624668:
								goto L_0201129C;
							case 33624684:
								goto L_020112BA;
							case 33624730:
								goto L_02011346;
							case 33624736:
								goto L_02011358;
							case 33624740:
								goto L_0201135E;
							case 33624744:
								goto L_02011364;
							case 33624746:
								goto L_0201136A;
							case 33624756:
								goto L_02011384;
							case 33624794:
								goto L_020113D4;
						}
					} else if (var_cond <= 33624958u) {
						switch (var_cond) {
							case 33624804:
								goto L_0201140A;
							case 33624806:
								goto L_02011416;
							case 33624868:
								goto L_02011438;
							case 33624892:
								goto L_02011448;
							case 33624898:
								goto L_0201144E;
							case 33624926:
								goto L_02011466;
							case 33624958:
								goto L_02011482;
						}
					} else if (var_cond <= 33625018u) {
						switch (var_cond) {
							case 33624968:
								goto L_02011488;
							case 33624984:
								goto L_02011498;
							case 33625018:
								goto L_020114BC;
						}
					} else if (var_cond <= 33625042u) {
						switch (var_cond) {
							case 33625030:
								goto L_020114C6;
							case 33625042:
								goto L_020114D2;
						}
					} else {
						switch (var_cond) {
							case 33625050:
								goto L_020114E0;
							case 33625052:
								goto L_020114E2;
						}
					}
					if (var_cond - 33624542u < 0x20Eu) { throw JumpError("FUN_020111DC", 33624956U, var_72); }
					var_lr = ctx.R14;
					IndirectJump(ctx, var_72);
					TailJump(ctx, var_lr, thunk_lr);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_72 & 1u) << 5), 0xFF);
				return;
			}
			
			// Pads with 48s until the digit count reaches the target. For example, a count of 3
			// and a target of 5 write two zeros and leave the count at 5.
			L_02011482:
			Cycles += (CPUTiming.FetchCycles(33624928u, 1, true)) + (CPUTiming.FetchCycles(33624960u, 3, true));
			ctx.R1 = Word((uint)(ctx.R13 + 28u));
			ctx.R0 = Word((uint)(ctx.R13 + 20u));
			uint var_73 = ctx.R1;
			uint var_74 = ctx.R0;
			uint var_75 = unchecked(var_73 - var_74);
			ctx.N = ((int) var_75 < 0);
			ctx.V = ((int)(((var_73 ^ var_74) & (var_73 ^ var_75))) < 0);
			if (ctx.N == ctx.V) { // BranchCondition: GE
				Cycles += (CPUTiming.JumpCycles(33624984u, true));
				goto L_02011498;
			}
			Cycles += (CPUTiming.FetchCycles(33624960u, 1, true));
			ctx.R2 = 48u;
			L_02011488:
			Cycles += (CPUTiming.FetchCycles(33624960u, 8, true));
			// The padding loop also checks for pending events on each pass.
			NoteBlock(ctx, 33624968u);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 33624968u); }
			ctx.R0 = Word((uint)(ctx.R13 + 28u));
			ctx.R4 = ctx.R4 - 2u;
			ctx.R1 = ctx.R0 + 1u;
			ctx.R0 = Word((uint)(ctx.R13 + 20u));
			Memory.Write16(ctx.R4, (ushort)(ctx.R2));
			Memory.Write32((uint)(ctx.R13 + 28u), ctx.R1);
			uint var_76 = ctx.R1;
			uint var_77 = ctx.R0;
			uint var_78 = unchecked(var_76 - var_77);
			ctx.N = ((int) var_78 < 0);
			ctx.V = ((int)(((var_76 ^ var_77) & (var_76 ^ var_78))) < 0);
			if (ctx.N != ctx.V) { // BranchCondition: LT
				Cycles += (CPUTiming.JumpCycles(33624968u, true));
				goto L_02011488;
			}
			// For base 16 with the sp+4 flag, the selector code is placed just before the digits
			// and a 48 before it, so the prefix reads 48 followed by 88 or 120.
			L_02011498:
			Cycles += (CPUTiming.FetchCycles(33624960u, 4, true)) + (CPUTiming.FetchCycles(33624992u, 4, true));
			ctx.R0 = Word((uint)(ctx.R13 + 36u));
			ctx.R1 = 0u;
			ctx.R1 = ctx.R1 ^ ctx.R0;
			ctx.R0 = Word((uint)(ctx.R13 + 32u));
			ctx.R2 = 16u;
			ctx.R0 = ctx.R0 ^ ctx.R2;
			uint var_79 = (uint)(ctx.R0 | ctx.R1);
			ctx.Z = var_79 == 0u;
			ctx.R0 = var_79;
			uint var_80;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33625018u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33624992u, 3, true));
				ctx.R0 = Word((uint)(ctx.R13 + 4u));
				var_80 = ctx.R0;
				ctx.Z = var_80 == 0u;
				if (ctx.Z) { // BranchCondition: EQ
					Cycles += (CPUTiming.JumpCycles(33625018u, true));
				} else {
					Cycles += (CPUTiming.FetchCycles(33624992u, 6, true));
					ctx.R0 = Word((uint)(ctx.R13 + 8u));
					ctx.R1 = unchecked(ctx.R4 - 2u);
					Memory.Write16(ctx.R1, (ushort)(ctx.R0));
					ctx.R4 = ctx.R4 - 4u;
					ctx.R0 = 48u;
					Memory.Write16(ctx.R4, (ushort)(ctx.R0));
				}
			}
			// Exactly one leading character is chosen: 45 if negative, otherwise 43 when sp+16 is
			// 1, 32 when it is 2, and none for any other value.
			L_020114BC:
			Cycles += (CPUTiming.FetchCycles(33624992u, 3, true));
			ctx.R0 = Word((uint)(ctx.R13 + 24u));
			uint var_81 = ctx.R0;
			ctx.Z = var_81 == 0u;
			if (ctx.Z) { // BranchCondition: EQ
				Cycles += (CPUTiming.JumpCycles(33625030u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33625024u, 3, true));
				ctx.R4 = ctx.R4 - 2u;
				ctx.R0 = 45u;
				Cycles += (CPUTiming.JumpCycles(33625050u, true));
				goto L_020114E0;
			}
			L_020114C6:
			Cycles += (CPUTiming.FetchCycles(33625024u, 3, true));
			ctx.R0 = Word((uint)(ctx.R13 + 16u));
			uint var_82 = unchecked(ctx.R0 - 1u);
			ctx.Z = var_82 == 0u;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33625042u, true));
			} else {
				Cycles += (CPUTiming.FetchCycles(33625024u, 3, true));
				ctx.R4 = ctx.R4 - 2u;
				ctx.R0 = 43u;
				Cycles += (CPUTiming.JumpCycles(33625050u, true));
				goto L_020114E0;
			}
			L_020114D2:
			Cycles += (CPUTiming.FetchCycles(33625024u, 2, true));
			uint var_83 = unchecked(ctx.R0 - 2u);
			ctx.Z = var_83 == 0u;
			if (!ctx.Z) { // BranchCondition: NE
				Cycles += (CPUTiming.JumpCycles(33625052u, true));
				goto L_020114E2;
			}
			Cycles += (CPUTiming.FetchCycles(33625024u, 2, true));
			ctx.R4 = ctx.R4 - 2u;
			ctx.R0 = 32u;
			// Shared store for whichever leading character was selected.
			L_020114E0:
			Cycles += (CPUTiming.FetchCycles(33625024u, 1, true));
			Memory.Write16(ctx.R4, (ushort)(ctx.R0));
			// The normal exit returns R4, the address of the first character, in R0 after
			// unwinding the frame.
			L_020114E2:
			Cycles += 2 + (CPUTiming.FetchCycles(33625024u, 2, true)) + (CPUTiming.FetchCycles(33625056u, 4, true));
			uint var_84 = ctx.R4;
			uint var_85 = 0u;
			uint var_86 = unchecked(var_84 + var_85);
			ctx.N = ((int) var_86 < 0);
			ctx.Z = var_86 == 0;
			ctx.C = var_86 < var_84;
			ctx.V = ((int)(((var_84 ^ var_86) & (var_85 ^ var_86))) < 0);
			ctx.R0 = var_86;
			ctx.R13 = ctx.R13 + 40u;
			uint var_87 = ctx.R13;
			uint var_88 = var_87;
			ctx.R3 = Memory.Read32(var_88);
			ctx.R4 = Memory.Read32((uint)((var_88 + 4u)));
			ctx.R5 = Memory.Read32((uint)((var_88 + 8u)));
			ctx.R6 = Memory.Read32((uint)((var_88 + 12u)));
			ctx.R7 = Memory.Read32((uint)((var_88 + 16u)));
			Cycles -= CPUTiming.SequentialSaving(var_88, 5, false);
			ctx.R13 = (uint)(var_87 + 20u);
			uint var_89 = ctx.R13;
			uint var_90 = var_89;
			ctx.R3 = Memory.Read32(var_90);
			ctx.R13 = unchecked(var_89 + 4u);
			ctx.R13 = ctx.R13 + 16u;
			uint var_91 = ctx.R3;
			Cycles += CPUTiming.JumpCycles(var_91, (var_91 & 1u) != 0);
			// A return to the caller's address skips the dispatch and goes straight to the
			// Thumb-state update.
			if ((var_91 & ~1u) == thunk_lr) { goto L_02011546; }
			var_cond = var_91 & ~1u;
			if (var_cond <= 33624794u) {
				if (var_cond <= 33624684u) {
					if (var_cond <= 33624654u) {
						switch (var_cond) {
							case 33624626:
								goto L_020111FA;
							case 33624638:
								goto L_0201120A;
							case 33624654:
								goto L_02011230;
						}
					} else {
						switch (var_cond) {
							case 33624660:
								goto L_02011276;
							case 33624668:
								goto L_0201129C;
							case 33624684:
								goto L_020112BA;
						}
					}
				} else if (var_cond <= 33624740u) {
					switch (var_cond) {
						case 33624730:
							goto L_02011346;
						case 33624736:
							goto L_02011358;
						case 33624740:
							goto L_0201135E;
					}
				} else if (var_cond <= 33624746u) {
					switch (var_cond) {
						case 33624744:
							goto L_02011364;
						case 33624746:
							goto L_0201136A;
					}
				} else {
					switch (var_cond) {
						case 33624756:
							goto L_02011384;
						case 33624794:
							goto L_020113D4;
					}
				}
			} else if (var_cond <= 33624958u) {
				if (var_cond <= 33624868u) {
					switch (var_cond) {
						case 33624804:
							goto L_0201140A;
						case 33624806:
							goto L_02011416;
						case 33624868:
							goto L_02011438;
					}
				} else if (var_cond <= 33624898u) {
					switch (var_cond) {
						case 33624892:
							goto L_02011448;
						case 33624898:
							goto L_0201144E;
					}
				} else {
					switch (var_cond) {
						case 33624926:
							goto L_02011466;
						case 33624958:
							goto L_02011482;
					}
				}
			} else if (var_cond <= 33625018u) {
				switch (var_cond) {
					case 33624968:
						goto L_02011488;
					case 33624984:
						goto L_02011498;
					case 33625018:
						goto L_020114BC;
				}
			} else if (var_cond <= 33625042u) {
				switch (var_cond) {
					case 33625030:
						goto L_020114C6;
					case 33625042:
						goto L_020114D2;
				}
			} else {
				switch (var_cond) {
					case 33625050:
						goto L_020114E0;
					case 33625052:
						goto L_020114E2;
				}
			}
			// The same in-span check as the other exits: an unmatched address within this function
			// throws rather than jumping.
			if (var_cond - 33624542u < 0x20Eu) { throw JumpError("FUN_020111DC", 33625062U, var_91); }
			var_lr = ctx.R14;
			IndirectJump(ctx, var_91);
			TailJump(ctx, var_lr, thunk_lr);
			
			// The Thumb state bit in CPSR is copied from bit 0 of the popped return address.
			L_02011546:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_91 & 1u) << 5), 0xFF);
		}
	}
}
