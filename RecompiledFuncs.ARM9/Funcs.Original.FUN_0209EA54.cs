/*
 * Emulates one ARM9 routine on a RecompContext. It maps the key in R0 to a code in R3: keys
 * 198–200, 259–261 and 457–459 each collapse to one code, and other keys keep the caller's R3. It
 * then scans entries 7 through 16 of a table at 35282664 with a 176-byte stride, looking for one
 * whose signed halfword at offset 2 equals that code and whose byte at offset 6 is nonzero. On a
 * match it follows the byte chain at offset 169 to its last entry and links entry R1 after it.
 * Every step adds its cost to Scheduler.Cycles, and R3–R7 and R14 are saved in a 24-byte stack
 * frame that both exits restore.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Inputs come from ctx: R0 is the key, R1 the entry index to attach, and R3 the code
			/// used when R0 is in none of the mapped ranges. After a successful attach R0 is 0;
			/// when the search fails, R0 still holds the table base.
			/// </summary>
			public static void FUN_0209EA54(RecompContext ctx) {
				Recomp.NoteEntry(34204244u);
				// Bit 0 of R14 is cleared so that comparing it with the popped return address
				// ignores that bit. Bit 0 is read from R14 again on exit.
				uint returnAddress = ctx.R14 & 4294967294u;
				// Each address tested here matches a case in the return dispatch below, so a
				// resumed run reaches the same label a popped target would. It skips the prologue
				// and its stack push.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34204282u)) {
						goto L_0209EAAA;
					}
					if (Recomp.TakePendingResume(34204290u)) {
						goto L_0209EAC2;
					}
					if (Recomp.TakePendingResume(34204314u)) {
						goto L_0209EADA;
					}
					if (Recomp.TakePendingResume(34204320u)) {
						goto L_0209EAF0;
					}
					if (Recomp.TakePendingResume(34204326u)) {
						goto L_0209EB1A;
					}
					if (Recomp.TakePendingResume(34204330u)) {
						goto L_0209EB12;
					}
					if (Recomp.TakePendingResume(34204332u)) {
						goto L_0209EB80;
					}
					if (Recomp.TakePendingResume(34204342u)) {
						goto L_0209EB4E;
					}
					if (Recomp.TakePendingResume(34204364u)) {
						goto L_0209EB64;
					}
					if (Recomp.TakePendingResume(34204398u)) {
						goto L_0209EBBC;
					}
					if (Recomp.TakePendingResume(34204400u)) {
						goto L_0209EBCC;
					}
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204224u, 4, true);
				Recomp.NoteBlock(ctx, 34204244u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 34204244u);
				}
				// Pushes R3–R7 and R14 in ascending order at SP-24. Both exits read them back from
				// the same offsets, so the layout and the 24-byte size must stay in step with
				// them.
				uint stackPointer = ctx.R13;
				uint frame = stackPointer - 24u;
				Memory.Write32(frame, ctx.R3);
				Memory.Write32(frame + 4u, ctx.R4);
				Memory.Write32(frame + 8u, ctx.R5);
				Memory.Write32(frame + 12u, ctx.R6);
				Memory.Write32(frame + 16u, ctx.R7);
				Memory.Write32(frame + 20u, ctx.R14);
				Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
				ctx.R13 = stackPointer - 24u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204408u);
				// The signed compare against 261 splits R0 three ways: above 261 goes to
				// L_0209EAC2, exactly 261 to L_0209EB12 (code 258), and below carries on.
				ctx.R4 = 261u;
				uint left1 = ctx.R0;
				uint right1 = ctx.R4;
				uint diff1 = left1 - right1;
				ctx.N = (int)diff1 < 0;
				ctx.Z = diff1 == 0u;
				ctx.V = (int)((left1 ^ right1) & (left1 ^ diff1)) < 0;
				// Not-zero with N equal to V is the signed greater-than test.
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204290u, true);
					goto L_0209EAC2;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204224u, 1, true);
				// Z is known set here, so N equal to V means R0 is exactly 261.
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204330u, true);
					goto L_0209EB12;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204224u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 2, true);
				// R2 is 259. An R0 of 260 charges the branch and falls out of the else block into
				// L_0209EAAA. An R0 of 259 jumps to L_0209EB12, and lower keys go on to the
				// 198–200 checks.
				ctx.R2 = ctx.R4 - 2u;
				uint left2 = ctx.R0;
				uint right2 = ctx.R2;
				uint diff2 = left2 - right2;
				ctx.N = (int)diff2 < 0;
				ctx.Z = diff2 == 0u;
				ctx.V = (int)((left2 ^ right2) & (left2 ^ diff2)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204282u, true);
				} else {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 1, true);
					if (ctx.N == ctx.V) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204330u, true);
						goto L_0209EB12;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 2, true);
					uint left3 = ctx.R0;
					// Keys from 201 to 258 skip the mapping and search with the caller's R3.
					uint right3 = 200u;
					uint diff3 = left3 - right3;
					ctx.N = (int)diff3 < 0;
					ctx.Z = diff3 == 0u;
					ctx.V = (int)((left3 ^ right3) & (left3 ^ diff3)) < 0;
					if (!ctx.Z && ctx.N == ctx.V) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
						goto L_0209EB80;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 2, true);
					uint left4 = ctx.R0;
					uint right4 = 198u;
					uint diff4 = left4 - right4;
					ctx.N = (int)diff4 < 0;
					ctx.Z = diff4 == 0u;
					ctx.V = (int)((left4 ^ right4) & (left4 ^ diff4)) < 0;
					// Keys below 198 also skip the mapping. Keys 198, 199 and 200 each reach
					// L_0209EB1A through one of the three equality tests.
					if (ctx.N != ctx.V) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
						goto L_0209EB80;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 1, true);
					if (ctx.Z) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204326u, true);
						goto L_0209EB1A;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 2, true);
					uint diff5 = ctx.R0 - 199u;
					ctx.Z = diff5 == 0u;
					if (ctx.Z) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204326u, true);
						goto L_0209EB1A;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 2, true);
					uint diff6 = ctx.R0 - 200u;
					ctx.Z = diff6 == 0u;
					if (ctx.Z) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204326u, true);
						goto L_0209EB1A;
					}
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 1, true);
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
					goto L_0209EB80;
				}
				// Reached by fall-through with R0 of 260, or by resume or return dispatch with any
				// R0. Only R0 equal to R4-1, that is 260, selects code 258.
				L_0209EAAA: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204256u, 3, true);
				ctx.R2 = ctx.R4 - 1u;
				uint diff7 = ctx.R0 - ctx.R2;
				ctx.Z = diff7 == 0u;
				if (ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204330u, true);
					goto L_0209EB12;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 1, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
				goto L_0209EB80;
				// For R0 above 261, R2 is 261+197 = 458. A key above 458 falls out of the if into
				// L_0209EADA, and a key equal to 458 goes to L_0209EAF0 through the second
				// compare.
				L_0209EAC2: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 4, true);
				ctx.R2 = ctx.R4;
				ctx.R2 = ctx.R2 + 197u;
				uint left8 = ctx.R0;
				uint right8 = ctx.R2;
				uint diff8 = left8 - right8;
				ctx.N = (int)diff8 < 0;
				ctx.Z = diff8 == 0u;
				ctx.V = (int)((left8 ^ right8) & (left8 ^ diff8)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204314u, true);
				} else {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 4, true);
					ctx.R2 = ctx.R4;
					ctx.R2 = ctx.R2 + 197u;
					uint left9 = ctx.R0;
					uint right9 = ctx.R2;
					uint diff9 = left9 - right9;
					ctx.N = (int)diff9 < 0;
					ctx.V = (int)((left9 ^ right9) & (left9 ^ diff9)) < 0;
					if (ctx.N == ctx.V) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204320u, true);
						goto L_0209EAF0;
					} else {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 3, true);
						// R4 becomes 457, so key 457 also gets code 456. Any other key from 262 to
						// 456 searches with the caller's R3.
						ctx.R4 = ctx.R4 + 196u;
						uint diff10 = ctx.R0 - ctx.R4;
						ctx.Z = diff10 == 0u;
						if (ctx.Z) {
							Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204320u, true);
							goto L_0209EAF0;
						} else {
							Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 1, true);
							Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
							goto L_0209EB80;
						}
					}
				}
				// R4 is 261+198 = 459. Only R0 equal to 459 falls into L_0209EAF0; larger keys
				// search with the caller's R3.
				L_0209EADA: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204288u, 3, true);
				ctx.R4 = ctx.R4 + 198u;
				uint diff11 = ctx.R0 - ctx.R4;
				ctx.Z = diff11 == 0u;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
					goto L_0209EB80;
				}
				L_0209EAF0: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204320u, 3, true);
				// 114 shifted left by 2 gives 456, the code for keys 457–459.
				ctx.R3 = 114u;
				ctx.R3 = ctx.R3 << 2;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
				goto L_0209EB80;
				// Code 197 for keys 198–200.
				L_0209EB1A: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204320u, 2, true);
				ctx.R3 = 197u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204332u, true);
				goto L_0209EB80;
				// Code 258 for keys 259–261.
				L_0209EB12: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204320u, 1, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204412u);
				ctx.R3 = 258u;
				// Sets up the search. Index R2 starts at 7, R0 holds the table base, R4 the
				// 176-byte stride, and R5 the offset 2 of the halfword compared with R3. Control
				// enters at the loop test.
				L_0209EB80: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204320u, 5, true);
				ctx.R2 = 7u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204416u);
				ctx.R0 = 35282664u;
				ctx.R4 = 176u;
				ctx.R5 = 2u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204400u, true);
				goto L_0209EBCC;
				// Examines entry R2 at base + R2*176, kept in R7. The event check here runs once
				// for each entry examined.
				L_0209EB4E: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204320u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34204352u, 1, true);
				Recomp.NoteBlock(ctx, 34204342u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 34204342u);
				}
				ctx.R6 = ctx.R2;
				uint product1 = ctx.R4 * ctx.R6;
				ctx.R6 = product1;
				ctx.R7 = ctx.R0 + ctx.R6;
				// The halfword at offset 2 is loaded signed and compared with R3 as a 32-bit
				// value. A mismatch moves on to the next index.
				ctx.R6 = Loads.SignedHalfword(ctx.R7 + ctx.R5);
				uint diff12 = ctx.R3 - ctx.R6;
				ctx.Z = diff12 == 0u;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204398u, true);
					goto L_0209EBBC;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204352u, 3, true);
				// The byte at offset 6 must also be nonzero for the entry to match.
				ctx.R6 = Memory.Read8(ctx.R7 + 6u);
				uint value13 = ctx.R6;
				ctx.Z = value13 == 0u;
				if (ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204398u, true);
					goto L_0209EBBC;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204352u, 2, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204416u);
				// On a match, the base and stride move to R4 and R3. This frees R0 and R2 for the
				// chain walk, which starts at the matched index.
				ctx.R4 = 35282664u;
				ctx.R3 = 176u;
				// In the chain walk, R0 keeps the current index, R5 its offset R2*176, and R2
				// becomes that entry's byte at offset 169. The loop repeats until that byte is 0,
				// so R0 and R5 end on the chain's last entry. For example, if entry 9 holds 12 and
				// entry 12 holds 0, the walk stops with R0 = 12 and R5 = 2112. The walk has no
				// other exit.
				L_0209EB64: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204352u, 8, true);
				Recomp.NoteBlock(ctx, 34204364u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 34204364u);
				}
				ctx.R5 = ctx.R2;
				uint product2 = ctx.R3 * ctx.R5;
				ctx.R5 = product2;
				ctx.R0 = ctx.R2;
				ctx.R2 = ctx.R4 + ctx.R5;
				ctx.R2 = ctx.R2 + 169u;
				ctx.R2 = Memory.Read8(ctx.R2);
				uint left14 = ctx.R2;
				uint right14 = 0u;
				uint diff14 = left14 - right14;
				ctx.Z = diff14 == 0u;
				ctx.C = left14 >= right14;
				ctx.V = (int)((left14 ^ right14) & (left14 ^ diff14)) < 0;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204364u, true);
					goto L_0209EB64;
				}
				Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34204352u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34204384u, 7, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204420u);
				// 35282833 is the base plus 169, so entry R1's index is stored at offset 169 of
				// the last entry.
				ctx.R3 = 35282833u;
				ctx.R2 = 176u;
				Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R1);
				uint product3 = ctx.R1 * ctx.R2;
				ctx.R2 = product3;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34204424u);
				// 35282834 is the base plus 170. Entry R1 gets the last entry's index at offset
				// 170 and 0 at offset 169, which makes it the new end of the chain.
				ctx.R1 = 35282834u;
				Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R0);
				// R0 becomes 0 and is also the value stored. N and Z are set as a flag-setting
				// move leaves them.
				uint zero = 0u;
				ctx.N = (int)zero < 0;
				ctx.Z = zero == 0u;
				ctx.R0 = zero;
				Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R0);
				// Restores R3–R7. The saved R14 value becomes the branch target and is not written
				// back to R14.
				uint savedStackPointer = ctx.R13;
				uint frameAddress = savedStackPointer;
				ctx.R3 = Memory.Read32(frameAddress);
				ctx.R4 = Memory.Read32(frameAddress + 4u);
				ctx.R5 = Memory.Read32(frameAddress + 8u);
				ctx.R6 = Memory.Read32(frameAddress + 12u);
				ctx.R7 = Memory.Read32(frameAddress + 16u);
				uint returnTarget = Memory.Read32(frameAddress + 20u);
				Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameAddress, 6, false);
				ctx.R13 = savedStackPointer + 24u;
				// A popped address equal to the entry R14 without bit 0 is a plain return. Any
				// other address is dispatched below.
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
				uint linkRegister, target;
				// A target equal to one of this routine's label addresses continues at that label.
				if ((returnTarget & 4294967294u) != returnAddress) {
					target = returnTarget & 4294967294u;
					if (target <= 34204326u) {
						switch (target) {
						case 34204282u:
							goto L_0209EAAA;
						case 34204290u:
							goto L_0209EAC2;
						case 34204314u:
							goto L_0209EADA;
						case 34204320u:
							goto L_0209EAF0;
						case 34204326u:
							goto L_0209EB1A;
						}
					} else if (target <= 34204342u) {
							switch (target) {
							case 34204330u:
							goto L_0209EB12;
							case 34204332u:
							goto L_0209EB80;
							case 34204342u:
							goto L_0209EB4E;
						}
					} else {
							switch (target) {
							case 34204364u:
							goto L_0209EB64;
							case 34204398u:
							goto L_0209EBBC;
							case 34204400u:
							goto L_0209EBCC;
						}
					}
					// Any other target within the 182 bytes starting at 34204246 raises a
					// JumpError. Targets outside that span run through IndirectJump, and TailJump
					// then continues to returnAddress with the R14 captured before the call.
					if ((returnTarget & 4294967294u) - 34204246u < 182u) {
						throw Recomp.JumpError("FUN_0209EA54", 34204396u, returnTarget);
					}
					linkRegister = ctx.R14;
					Recomp.IndirectJump(ctx, returnTarget);
					Recomp.TailJump(ctx, linkRegister, returnAddress);
				}
				// The mask clears CPSR bit 5 (the Thumb bit) and then sets it from bit 0 of R14.
				ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
				return;
				// No match at this index, so R2 advances and the loop test runs again.
				L_0209EBBC: ;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204384u, 1, true);
				ctx.R2 = ctx.R2 + 1u;
				// A signed R2 below 17 examines the next entry, so indexes 7 through 16 are
				// searched. Reaching 17 pops the frame and returns without changing any chain.
				L_0209EBCC: ;
				uint loopLeft, loopRight, loopDiff, loopStackPointer, loopFrame, loopReturnTarget;
				do {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34204384u, 2, true);
					loopLeft = ctx.R2;
					loopRight = 17u;
					loopDiff = loopLeft - loopRight;
					ctx.N = (int)loopDiff < 0;
					ctx.Z = loopDiff == 0u;
					ctx.C = loopLeft >= loopRight;
					ctx.V = (int)((loopLeft ^ loopRight) & (loopLeft ^ loopDiff)) < 0;
					if (ctx.N != ctx.V) {
						Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34204342u, true);
						goto L_0209EB4E;
					}
					Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34204384u, 1, true);
					loopStackPointer = ctx.R13;
					loopFrame = loopStackPointer;
					ctx.R3 = Memory.Read32(loopFrame);
					ctx.R4 = Memory.Read32(loopFrame + 4u);
					ctx.R5 = Memory.Read32(loopFrame + 8u);
					ctx.R6 = Memory.Read32(loopFrame + 12u);
					ctx.R7 = Memory.Read32(loopFrame + 16u);
					loopReturnTarget = Memory.Read32(loopFrame + 20u);
					Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(loopFrame, 6, false);
					ctx.R13 = loopStackPointer + 24u;
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(loopReturnTarget, (loopReturnTarget & 1u) != 0u);
					if ((loopReturnTarget & 4294967294u) == returnAddress) {
						goto L_Return;
					}
					// A popped target equal to 34204400, the loop-head address, leaves every
					// switch unmatched, and the while condition then runs the loop test again
					// instead of leaving.
					target = loopReturnTarget & 4294967294u;
					if (target <= 34204326u) {
						if (target <= 34204290u) {
							switch (target) {
							case 34204282u:
								goto L_0209EAAA;
							case 34204290u:
								goto L_0209EAC2;
							}
						} else {
							switch (target) {
							case 34204314u:
								goto L_0209EADA;
							case 34204320u:
								goto L_0209EAF0;
							case 34204326u:
								goto L_0209EB1A;
							}
						}
					} else if (target <= 34204342u) {
						switch (target) {
						case 34204330u:
							goto L_0209EB12;
						case 34204332u:
							goto L_0209EB80;
						case 34204342u:
							goto L_0209EB4E;
						}
					} else {
						switch (target) {
						case 34204364u:
							goto L_0209EB64;
						case 34204398u:
							goto L_0209EBBC;
						}
					}
				} while (target == 34204400u);
				// This is the same range check as the success exit, but it reports a different
				// address in the JumpError.
				if ((loopReturnTarget & 4294967294u) - 34204246u < 182u) {
					throw Recomp.JumpError("FUN_0209EA54", 34204404u, loopReturnTarget);
				}
				uint loopLinkRegister = ctx.R14;
				Recomp.IndirectJump(ctx, loopReturnTarget);
				Recomp.TailJump(ctx, loopLinkRegister, returnAddress);
				L_Return: ;
				ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
			}
		}
	}
}
