/*
 * Three routines run ARM9 code blocks against a shared RecompContext, charging each block to the
 * scheduler's Cycles counter and calling HandleEvents once that counter reaches NextEvent.
 * FUN_020D3868 takes an index in R0, copies up to six bytes of a fixed table row onto the stack,
 * maps each byte to a word from a second table, and passes that list through a fixed chain of
 * calls. FUN_020D3910 and FUN_020D3920 both end up calling it. Every routine saves registers on
 * entry and brackets each call with PushActiveCall and PopActiveCall. On unwinding, a routine
 * either resumes at a known address through the pending-resume checks at its top or returns at
 * once. The epilogues pop the return address and then return to the caller, jump to an internal
 * block, throw for an address inside the routine, or hand off through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Uses 64 bytes of stack: 24 for the six saved registers and 40 for locals, with a
			/// six-byte copy buffer at SP and a word list at SP+8.
			/// </summary>
			public static void FUN_020D3868(RecompContext ctx) {
				Recomp.NoteEntry(34420840u);
				// Caller's return address with the Thumb bit cleared; the epilogue compares the
				// popped address against it to decide whether this is a plain return.
				uint uVar1 = ctx.R14 & 4294967294u;
				// Resume dispatch for a partially-unwound call stack.
				if (Recomp.HasPendingResume) {
					// Each address is either the point after one of the calls below or a loop
					// head. A matching pending resume jumps to that label and skips the prologue,
					// so the stack frame must already be in place.
					if (Recomp.TakePendingResume(34420854u)) {
						goto L_020d3876;
					}

					if (Recomp.TakePendingResume(34420872u)) {
						goto L_020d3888;
					}

					if (Recomp.TakePendingResume(34420882u)) {
						goto L_020d3892;
					}

					if (Recomp.TakePendingResume(34420888u)) {
						goto L_020d3898;
					}

					if (Recomp.TakePendingResume(34420898u)) {
						goto L_020d38a2;
					}

					if (Recomp.TakePendingResume(34420910u)) {
						goto L_020d38ae;
					}

					if (Recomp.TakePendingResume(34420930u)) {
						goto L_020d38c2;
					}

					if (Recomp.TakePendingResume(34420938u)) {
						goto L_020d38ca;
					}

					if (Recomp.TakePendingResume(34420948u)) {
						goto L_020d38d4;
					}

					if (Recomp.TakePendingResume(34420974u)) {
						goto L_020d38ee;
					}

					if (Recomp.TakePendingResume(34420980u)) {
						goto L_020d38f4;
					}

					if (Recomp.TakePendingResume(34420994u)) {
						goto L_020d3902;
					}
				}
				Cycles += CPUTiming.FetchCycles(34420832u, 7, true);
				// Entry block: push registers to the stack.
				Recomp.NoteBlock(ctx, 34420840u);
				// HandleEvents runs before the block's memory work whenever the fetch cost just
				// added reaches NextEvent.
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34420840u);
				}
				// Pushes R3–R7 and LR as six consecutive words from SP-24 upward, lowest register
				// at the lowest address; the epilogue pops them from the same offsets in the same
				// order.
				uint uVar13 = ctx.R13;
				uint uVar14 = uVar13 - 24;
				Write32(uVar14, ctx.R3);
				uint uVar15 = uVar14 + 4;
				Write32(uVar15, ctx.R4);
				uint uVar16 = uVar15 + 4;
				Write32(uVar16, ctx.R5);
				uint uVar17 = uVar16 + 4;
				Write32(uVar17, ctx.R6);
				uint uVar18 = uVar17 + 4;
				Write32(uVar18, ctx.R7);
				uint uVar19 = uVar18 + 4;
				Write32(uVar19, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(uVar14, 6, true);
				ctx.R13 = uVar13 - 24;
				// Reserves 40 bytes of locals: SP..SP+5 hold the copied table row, and the words
				// from SP+8 hold the mapped list plus a zero terminator.
				ctx.R13 = ctx.R13 - 40;
				uint uVar20 = ctx.R0;
				uint uVar21 = 0u;
				// Adding zero moves the argument into R4 while setting C and V from the add; both
				// end up clear.
				uint uVar22 = uVar20 + uVar21;
				ctx.C = uVar22 < uVar20;
				ctx.V = (int)((uVar20 ^ uVar22) & (uVar21 ^ uVar22)) < 0;
				ctx.R4 = uVar22;
				// Arguments for FUN_02019D10: R0 points at the word list at SP+8, and R1 is 32,
				// which spans its eight words.
				ctx.R0 = ctx.R13 + 8;
				uint uVar23 = 32u;
				ctx.N = (int)uVar23 < 0;
				ctx.Z = uVar23 == 0;
				ctx.R1 = uVar23;
				Cycles += CPUTiming.JumpCycles(33660176u, true);
				// Direct branch: BL
				ctx.R14 = 34420855u;
				Recomp.PushActiveCall(34420854u);
				Funcs.FUN_02019D10(ctx);
				Recomp.PopActiveCall();
				// If the callee is unwinding and this frame is not the resume target, the routine
				// returns without running the rest; R14 carries the resume address plus one to
				// mark a Thumb return.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420854u)) return;
				// Direct branch dest: BL
				L_020d3876:
				Cycles += CPUTiming.FetchCycles(34420832u, 2, true);
				uint uVar24 = ctx.R4;
				uint uVar25 = 25u;
				uint uVar26 = uVar24 - uVar25;
				ctx.N = (int)uVar26 < 0;
				ctx.Z = uVar26 == 0;
				ctx.C = uVar24 >= uVar25;
				ctx.V = (int)((uVar24 ^ uVar25) & (uVar24 ^ uVar26)) < 0;
				// N equal to V after R4-25 means R4 >= 25 as a signed value, so such an index
				// skips all work and goes straight to the epilogue. For example, R4 = 25 gives 0
				// with N=V=0 and exits.
				if (ctx.N == ctx.V) {
					Cycles += CPUTiming.JumpCycles(34420994u, true);
					goto L_020d3902;
				}

				Cycles += CPUTiming.FetchCycles(34420832u, 3, true) + CPUTiming.FetchCycles(34420864u, 4, true);
				ctx.R0 = 6u;
				Cycles += CPUTiming.ReadWordCycles(34421000u);
				ctx.R1 = 34681468u;
				// Rows are six bytes wide: R3 = 34681468 + R4*6, so index 3 starts 18 bytes into
				// the table. R2 is the copy index and R1 the destination at SP.
				uint uVar27 = ctx.R4 * ctx.R0;
				ctx.R0 = uVar27;
				ctx.R3 = ctx.R1 + ctx.R0;
				ctx.R2 = 0u;
				ctx.R1 = ctx.R13;
				Cycles += CPUTiming.JumpCycles(34420882u, true);
				goto L_020d3892;
				L_020d3888:
				Cycles += CPUTiming.FetchCycles(34420864u, 4, true);
				Recomp.NoteBlock(ctx, 34420872u);
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34420872u);
				}

				// Copies one byte from the row to the stack buffer. A zero byte is stored too, but
				// it ends the copy with R2 still at its index, so R2 becomes the row's length.
				ctx.R0 = Read8(ctx.R3 + ctx.R2);
				Write8(ctx.R1 + ctx.R2, (byte)ctx.R0);
				uint uVar28 = ctx.R0;
				ctx.Z = uVar28 == 0;
				if (ctx.Z) {
					Cycles += CPUTiming.JumpCycles(34420888u, true);
					goto L_020d3898;
				}

				Cycles += CPUTiming.FetchCycles(34420864u, 1, true);
				ctx.R2 = ctx.R2 + 1;
				L_020d3892:
				Cycles += CPUTiming.FetchCycles(34420864u, 2, true);
				uint uVar29 = ctx.R2;
				uint uVar30 = 6u;
				uint uVar31 = uVar29 - uVar30;
				ctx.N = (int)uVar31 < 0;
				ctx.V = (int)((uVar29 ^ uVar30) & (uVar29 ^ uVar31)) < 0;
				// Loops while R2 < 6 (signed); a row with no zero byte is copied in full, and R2
				// is set to 6 on the fall-through.
				if (ctx.N != ctx.V) {
					Cycles += CPUTiming.JumpCycles(34420872u, true);
					goto L_020d3888;
				}

				Cycles += CPUTiming.FetchCycles(34420864u, 1, true);
				ctx.R2 = 6u;
				L_020d3898:
				Cycles += CPUTiming.FetchCycles(34420864u, 4, true) + CPUTiming.FetchCycles(34420896u, 1, true);
				ctx.R1 = 0u;
				ctx.R0 = ctx.R13;
				Cycles += CPUTiming.ReadWordCycles(34421004u);
				// R6 is the base of a second table of eight-byte entries; R1 counts from 0 up to
				// R2, and R3 points at the word list.
				ctx.R6 = 34681620u;
				ctx.R3 = ctx.R13 + 8;
				Cycles += CPUTiming.JumpCycles(34420910u, true);
				goto L_020d38ae;
				L_020d38a2:
				Cycles += CPUTiming.FetchCycles(34420896u, 6, true);
				Recomp.NoteBlock(ctx, 34420898u);
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34420898u);
				}

				// Each copied byte selects an eight-byte entry (byte << 3), and its first word is
				// stored at SP+8 + R1*4. For example, byte 2 reads the word at 34681620 + 16 into
				// list slot R1.
				ctx.R4 = Read8(ctx.R0 + ctx.R1);
				ctx.R4 = ctx.R4 << 3;
				ctx.R5 = Loads.Word(ctx.R6 + ctx.R4);
				ctx.R4 = ctx.R1 << 2;
				Write32(ctx.R3 + ctx.R4, ctx.R5);
				ctx.R1 = ctx.R1 + 1;
				L_020d38ae:
				Cycles += CPUTiming.FetchCycles(34420896u, 2, true);
				uint uVar32 = ctx.R1;
				uint uVar33 = ctx.R2;
				uint uVar34 = uVar32 - uVar33;
				ctx.N = (int)uVar34 < 0;
				ctx.V = (int)((uVar32 ^ uVar33) & (uVar32 ^ uVar34)) < 0;
				if (ctx.N != ctx.V) {
					Cycles += CPUTiming.JumpCycles(34420898u, true);
					goto L_020d38a2;
				}

				Cycles += CPUTiming.FetchCycles(34420896u, 7, true) + CPUTiming.FetchCycles(34420928u, 1, true);
				// Writes a zero word after the last entry at SP+8 + R2*4, so a five-byte row
				// yields five words and a terminator at SP+28. R0 stays 0 as the first argument to
				// FUN_0205CEA8.
				ctx.R0 = 0u;
				ctx.R1 = ctx.R2 << 2;
				ctx.R7 = ctx.R13 + 8;
				Write32(ctx.R7 + ctx.R1, ctx.R0);
				ctx.R1 = 90u;
				// Shifting R1 left by 2 makes it 360, and C takes bit 30 of the old value, which
				// is 0 for 90.
				uint uVar35 = ctx.R1 << 2;
				ctx.N = (int)uVar35 < 0;
				ctx.Z = uVar35 == 0;
				ctx.C = (ctx.R1 & 1073741824u) != 0;
				ctx.R1 = uVar35;
				Cycles += CPUTiming.JumpCycles(33935016u, true);
				// Direct branch: BL
				ctx.R14 = 34420931u;
				Recomp.PushActiveCall(34420930u);
				Funcs.FUN_0205CEA8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420930u)) return;
				// Direct branch dest: BL
				L_020d38c2:
				Cycles += CPUTiming.FetchCycles(34420928u, 4, true);
				// R5 is the loop flag, set to 1 so the block at L_020d38ca runs at least once; R4
				// points at the byte buffer and R6 again at the second table.
				ctx.R5 = 1u;
				ctx.R4 = ctx.R13;
				Cycles += CPUTiming.ReadWordCycles(34421004u);
				ctx.R6 = 34681620u;
				Cycles += CPUTiming.JumpCycles(34420980u, true);
				goto L_020d38f4;
				L_020d38ca:
				Cycles += CPUTiming.FetchCycles(34420928u, 5, true);
				Recomp.NoteBlock(ctx, 34420938u);
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34420938u);
				}

				// Calls FUN_0205CA40 with the word list in R0, 1 in R1 and 0 in R2; the code
				// relies on R7 still holding SP+8 across the earlier calls.
				uint uVar36 = ctx.R7;
				uint uVar37 = 0u;
				uint uVar38 = uVar36 + uVar37;
				ctx.C = uVar38 < uVar36;
				ctx.V = (int)((uVar36 ^ uVar38) & (uVar37 ^ uVar38)) < 0;
				ctx.R0 = uVar38;
				ctx.R1 = 1u;
				uint uVar39 = 0u;
				ctx.N = (int)uVar39 < 0;
				ctx.Z = uVar39 == 0;
				ctx.R2 = uVar39;
				Cycles += CPUTiming.JumpCycles(33933888u, true);
				// Direct branch: BL
				ctx.R14 = 34420949u;
				Recomp.PushActiveCall(34420948u);
				Funcs.FUN_0205CA40(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420948u)) return;
				// Direct branch dest: BL
				L_020d38d4:
				Cycles += CPUTiming.FetchCycles(34420928u, 2, true);
				uint uVar40 = ctx.R0;
				uint uVar41 = 0u;
				uint uVar42 = uVar40 - uVar41;
				ctx.N = (int)uVar42 < 0;
				ctx.C = uVar40 >= uVar41;
				ctx.V = (int)((uVar40 ^ uVar41) & (uVar40 ^ uVar42)) < 0;
				// The result in R0 is used as an index only when 0 <= R0 < 6 by both signed
				// checks; a negative result, or one of 6 or more, skips FUN_020CCCA0.
				if (ctx.N != ctx.V) {
					Cycles += CPUTiming.JumpCycles(34420974u, true);
				}
				else
				{
					Cycles += CPUTiming.FetchCycles(34420928u, 2, true);
					uint uVar43 = ctx.R0;
					uint uVar44 = 6u;
					uint uVar45 = uVar43 - uVar44;
					ctx.N = (int)uVar45 < 0;
					ctx.C = uVar43 >= uVar44;
					ctx.V = (int)((uVar43 ^ uVar44) & (uVar43 ^ uVar45)) < 0;
					if (ctx.N == ctx.V) {
						Cycles += CPUTiming.JumpCycles(34420974u, true);
					}
					else
					{
						Cycles += CPUTiming.FetchCycles(34420928u, 2, true) + CPUTiming.FetchCycles(34420960u, 7, true);
						// Re-reads the selected byte from the buffer at SP, maps it to its
						// eight-byte entry in the second table and loads the byte at offset 4 as
						// R0, with R1 = 0, R2 = 1 and R3 = 16. Example: result 1 with buffer byte
						// 3 reads 34681620 + 24 + 4.
						ctx.R0 = Read8(ctx.R4 + ctx.R0);
						ctx.R1 = 0u;
						ctx.R2 = 1u;
						ctx.R0 = ctx.R0 << 3;
						uint uVar46 = ctx.R6;
						uint uVar47 = ctx.R0;
						uint uVar48 = uVar46 + uVar47;
						ctx.C = uVar48 < uVar46;
						ctx.V = (int)((uVar46 ^ uVar48) & (uVar47 ^ uVar48)) < 0;
						ctx.R0 = uVar48;
						ctx.R0 = Read8(ctx.R0 + 4u);
						uint uVar49 = 16u;
						ctx.N = (int)uVar49 < 0;
						ctx.Z = uVar49 == 0;
						ctx.R3 = uVar49;
						Cycles += CPUTiming.JumpCycles(34393248u, true);
						// Direct branch: BL
						ctx.R14 = 34420975u;
						Recomp.PushActiveCall(34420974u);
						Funcs.FUN_020CCCA0(ctx);
						Recomp.PopActiveCall();
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420974u)) return;
					}
				}

				// Direct branch dest: BL
				L_020d38ee:
				Cycles += CPUTiming.FetchCycles(34420960u, 3, true);
				uint uVar50 = 0u;
				ctx.N = (int)uVar50 < 0;
				ctx.Z = uVar50 == 0;
				// R5 is cleared before FUN_020249A8 runs, so the test below repeats the loop only
				// if that call leaves R5 nonzero.
				ctx.R5 = uVar50;
				Cycles += CPUTiming.JumpCycles(33704360u, true);
				// Direct branch: BL
				ctx.R14 = 34420981u;
				Recomp.PushActiveCall(34420980u);
				Funcs.FUN_020249A8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420980u)) return;
				// Direct branch dest: BL
				L_020d38f4:
				Cycles += CPUTiming.FetchCycles(34420960u, 2, true);
				uint uVar51 = ctx.R5;
				uint uVar52 = 0u;
				uint uVar53 = uVar51 - uVar52;
				ctx.Z = uVar53 == 0;
				ctx.C = uVar51 >= uVar52;
				ctx.V = (int)((uVar51 ^ uVar52) & (uVar51 ^ uVar53)) < 0;
				// Loops back to L_020d38ca while R5 is nonzero.
				if (!ctx.Z) {
					Cycles += CPUTiming.JumpCycles(34420938u, true);
					goto L_020d38ca;
				}

				Cycles += CPUTiming.FetchCycles(34420960u, 4, true);
				// Reached only after the loop ends; the out-of-range path jumps past this call, so
				// FUN_0205C15C runs with R0, R1 and R2 all zero only for indices below 25.
				ctx.R0 = 0u;
				Cycles += CPUTiming.FetchCycles(34420992u, 1, true);
				ctx.R1 = 0u;
				uint uVar54 = 0u;
				ctx.N = (int)uVar54 < 0;
				ctx.Z = uVar54 == 0;
				ctx.R2 = uVar54;
				Cycles += CPUTiming.JumpCycles(33931612u, true);
				// Direct branch: BL
				ctx.R14 = 34420995u;
				Recomp.PushActiveCall(34420994u);
				Funcs.FUN_0205C15C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34420994u)) return;
				// Direct branch dest: BL
				L_020d3902:
				Cycles += CPUTiming.FetchCycles(34420992u, 2, true) + 1;
				// Frees the 40 bytes of locals, then pops R3–R7 and the return address from the
				// six slots the prologue wrote, leaving SP where it was on entry.
				ctx.R13 = ctx.R13 + 40;
				uint uVar55 = ctx.R13;
				uint uVar56 = uVar55;
				ctx.R3 = Read32(uVar56);
				ctx.R4 = Read32(uVar56 + 4);
				ctx.R5 = Read32(uVar56 + 8);
				ctx.R6 = Read32(uVar56 + 12);
				ctx.R7 = Read32(uVar56 + 16);
				uint uVar57 = Read32(uVar56 + 20);
				Cycles -= CPUTiming.SequentialSaving(uVar56, 6, false);
				ctx.R13 = uVar55 + 24;
				Cycles += CPUTiming.JumpCycles(uVar57, (uVar57 & 1u) != 0);
				// A popped address equal to the caller's return address is the normal return; the
				// CPSR write at L_020d3bd4 then sets the Thumb bit from bit 0 of that address.
				if ((uVar57 & 4294967294u) == uVar1) goto L_020d3bd4;
				uint uVar58 = uVar57 & 4294967294u;
				// Any other address that names one of the routine's blocks jumps there directly;
				// the nested ranges split the block addresses into small switches.
				if (uVar58 <= 34420898u) {
					if (uVar58 <= 34420882u) {
						switch (uVar58) {
							case 34420872u: goto L_020d3888;
							case 34420882u: goto L_020d3892;
						}
					}
					else {
						switch (uVar58) {
							case 34420888u: goto L_020d3898;
							case 34420898u: goto L_020d38a2;
						}
					}
				}
				else {
					if (uVar58 <= 34420938u) {
						switch (uVar58) {
							case 34420910u: goto L_020d38ae;
							case 34420938u: goto L_020d38ca;
						}
					}
					else {
						switch (uVar58) {
							case 34420974u: goto L_020d38ee;
							case 34420980u: goto L_020d38f4;
						}
					}
				}

				if (uVar58 == 34420994u) goto L_020d3902;
				// Addresses from 34420842 up to 34421007 fall inside this routine but match no
				// block, so they raise a JumpError instead of being treated as outside code.
				if ((uVar57 & 4294967294u) - 34420842u < 166u) {
					throw Recomp.JumpError("FUN_020D3868", 34420996u, uVar57);
				}
				uint uVar59 = ctx.R14;
				// Otherwise control leaves for the popped address through IndirectJump, and
				// TailJump receives the R14 value from before that jump along with the caller's
				// return address.
				Recomp.IndirectJump(ctx, uVar57);
				Recomp.TailJump(ctx, uVar59, uVar1);
				// Direct branch dest: BX
				L_020d3bd4:
				ctx.WriteCPSR(ctx.CPSR & ~32u | (uVar57 & 1u) << 5, 255);
			}
			/// <summary>
			/// Takes a count in R0; when it is positive it calls FUN_020D3868 with R0 - 1, so 1
			/// selects row 0 and 25 selects row 24, while 0 or a negative value skips the call.
			/// </summary>
			public static void FUN_020D3910(RecompContext ctx) {
				Recomp.NoteEntry(34421008u);
				uint uVar1 = ctx.R14 & 4294967294u;
				// The only resume point is the address after the call, so a resumed frame goes
				// straight to the epilogue.
				if (Recomp.HasPendingResume && Recomp.TakePendingResume(34421020u)) {
					goto L_020d3924;
				}

				Cycles += CPUTiming.FetchCycles(34420992u, 3, true);
				Recomp.NoteBlock(ctx, 34421008u);
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34421008u);
				}
				uint uVar2 = ctx.R13;
				uint uVar3 = uVar2 - 8;
				Write32(uVar3, ctx.R3);
				uint uVar4 = uVar3 + 4;
				Write32(uVar4, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(uVar3, 2, true);
				ctx.R13 = uVar2 - 8;
				uint uVar5 = ctx.R0;
				uint uVar6 = 0u;
				uint uVar7 = uVar5 - uVar6;
				ctx.N = (int)uVar7 < 0;
				ctx.Z = uVar7 == 0;
				ctx.C = uVar5 >= uVar6;
				ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
				// Z set, or N differing from V, after R0-0 means R0 <= 0 as a signed value.
				if (ctx.Z || ctx.N != ctx.V) {
					Cycles += CPUTiming.JumpCycles(34421020u, true);
					goto L_020d3924;
				}

				Cycles += CPUTiming.FetchCycles(34420992u, 3, true);
				uint uVar8 = ctx.R0;
				uint uVar9 = 1u;
				uint uVar10 = uVar8 - uVar9;
				ctx.N = (int)uVar10 < 0;
				ctx.Z = uVar10 == 0;
				ctx.C = uVar8 >= uVar9;
				ctx.V = (int)((uVar8 ^ uVar9) & (uVar8 ^ uVar10)) < 0;
				ctx.R0 = uVar10;
				Cycles += CPUTiming.JumpCycles(34420840u, true);
				// Direct branch: BL
				ctx.R14 = 34421021u;
				Recomp.PushActiveCall(34421020u);
				Funcs.FUN_020D3868(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421020u)) return;
				// Direct branch dest: BL
				L_020d3924:
				uint uVar13;
				// Pops R3 and the return address. If that address is this routine's own resume
				// point 34421020, jumping there means running this epilogue again, so the loop
				// pops the next two words. Other addresses from 34421010 to 34421021 throw, and
				// anything else leaves through IndirectJump and TailJump.
				while (true) {
					Cycles += CPUTiming.FetchCycles(34420992u, 1, true) + 1;
					uint uVar11 = ctx.R13;
					uint uVar12 = uVar11;
					ctx.R3 = Read32(uVar12);
					uVar13 = Read32(uVar12 + 4);
					Cycles -= CPUTiming.SequentialSaving(uVar12, 2, false);
					ctx.R13 = uVar11 + 8;
					Cycles += CPUTiming.JumpCycles(uVar13, (uVar13 & 1u) != 0);
					if ((uVar13 & 4294967294u) != uVar1) {
						if ((uVar13 & 4294967294u) == 34421020u) {
							continue;
						}
						if ((uVar13 & 4294967294u) - 34421010u < 12u) {
							throw Recomp.JumpError("FUN_020D3910", 34421020u, uVar13);
						}
						uint uVar14 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar13);
						Recomp.TailJump(ctx, uVar14, uVar1);
					}
					break;
				}

				// Sets the CPSR Thumb bit from bit 0 of the address returned to.
				ctx.WriteCPSR(ctx.CPSR & ~32u | (uVar13 & 1u) << 5, 255);
			}
			/// <summary>
			/// Calls FUN_020A532C with its own argument and builds a 16-byte block at SP holding
			/// result, argument, result, argument. It passes that block to FUN_02032D04, then calls
			/// FUN_020D3868 with whatever R0 that call leaves, and returns 0.
			/// </summary>
			public static void FUN_020D3920(RecompContext ctx) {
				Recomp.NoteEntry(34421024u);
				uint uVar1 = ctx.R14 & 4294967294u;
				// Resume dispatch for a partially-unwound call stack.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34421034u)) {
						goto L_020d392a;
					}

					if (Recomp.TakePendingResume(34421052u)) {
						goto L_020d3938;
					}

					if (Recomp.TakePendingResume(34421056u)) {
						goto L_020d393c;
					}
				}
				Cycles += CPUTiming.FetchCycles(34421024u, 5, true);
				// Entry block: push registers to the stack.
				Recomp.NoteBlock(ctx, 34421024u);
				if (Cycles >= NextEvent) {
					Recomp.HandleEvents(ctx, 34421024u);
				}
				uint uVar2 = ctx.R13;
				uint uVar3 = uVar2 - 8;
				Write32(uVar3, ctx.R4);
				uint uVar4 = uVar3 + 4;
				Write32(uVar4, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(uVar3, 2, true);
				ctx.R13 = uVar2 - 8;
				// Pushes R4 and LR, then reserves 16 bytes for the block handed to FUN_02032D04.
				ctx.R13 = ctx.R13 - 16;
				uint uVar5 = ctx.R0;
				uint uVar6 = 0u;
				uint uVar7 = uVar5 + uVar6;
				ctx.N = (int)uVar7 < 0;
				ctx.Z = uVar7 == 0;
				ctx.C = uVar7 < uVar5;
				ctx.V = (int)((uVar5 ^ uVar7) & (uVar6 ^ uVar7)) < 0;
				// R4 keeps the argument for the stores after the first call; the code relies on
				// FUN_020A532C leaving R4 unchanged.
				ctx.R4 = uVar7;
				Cycles += CPUTiming.JumpCycles(34231084u, true);
				// Direct branch: BL
				ctx.R14 = 34421035u;
				Recomp.PushActiveCall(34421034u);
				Funcs.FUN_020A532C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421034u)) return;
				// Direct branch dest: BL
				L_020d392a:
				Cycles += CPUTiming.FetchCycles(34421024u, 9, true);
				// The result in R0 goes to SP+0 and SP+8, and the argument goes to SP+4 and SP+12.
				// R0 = SP and R1 = 0 are the arguments to FUN_02032D04, and the two argument
				// stores still land before that call.
				ctx.R1 = ctx.R13;
				Write32(ctx.R13 + 8, ctx.R0);
				Write32(ctx.R13, ctx.R0);
				uint uVar8 = ctx.R1;
				uint uVar9 = 0u;
				uint uVar10 = uVar8 + uVar9;
				ctx.C = uVar10 < uVar8;
				ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
				ctx.R0 = uVar10;
				uint uVar11 = 0u;
				ctx.N = (int)uVar11 < 0;
				ctx.Z = uVar11 == 0;
				ctx.R1 = uVar11;
				Write32(ctx.R13 + 12, ctx.R4);
				Write32(ctx.R13 + 4, ctx.R4);
				Cycles += CPUTiming.JumpCycles(33762564u, true);
				// Direct branch: BL
				ctx.R14 = 34421053u;
				Recomp.PushActiveCall(34421052u);
				Funcs.FUN_02032D04(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421052u)) return;
				// Direct branch dest: BL
				L_020d3938:
				Cycles += CPUTiming.FetchCycles(34421024u, 2, true);
				// No register is set between the two calls, so FUN_020D3868 receives
				// FUN_02032D04's R0 as its index.
				Cycles += CPUTiming.JumpCycles(34420840u, true);
				// Direct branch: BL
				ctx.R14 = 34421057u;
				Recomp.PushActiveCall(34421056u);
				Funcs.FUN_020D3868(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421056u)) return;
				// Direct branch dest: BL
				L_020d393c:
				Cycles += CPUTiming.FetchCycles(34421056u, 3, true) + 1;
				// R0 is 0 on return; the 16 bytes of locals are released before R4 and the return
				// address are popped.
				uint uVar12 = 0u;
				ctx.N = (int)uVar12 < 0;
				ctx.Z = uVar12 == 0;
				ctx.R0 = uVar12;
				ctx.R13 = ctx.R13 + 16;
				uint uVar13 = ctx.R13;
				uint uVar14 = uVar13;
				ctx.R4 = Read32(uVar14);
				uint uVar15 = Read32(uVar14 + 4);
				Cycles -= CPUTiming.SequentialSaving(uVar14, 2, false);
				ctx.R13 = uVar13 + 8;
				Cycles += CPUTiming.JumpCycles(uVar15, (uVar15 & 1u) != 0);
				if ((uVar15 & 4294967294u) == uVar1) goto L_020d3bc0;
				// Addresses from 34421026 to 34421061 lie inside this routine and throw; this
				// epilogue has no dispatch to internal blocks.
				if ((uVar15 & 4294967294u) - 34421026u < 36u) {
					throw Recomp.JumpError("FUN_020D3920", 34421060u, uVar15);
				}
				uint uVar16 = ctx.R14;
				Recomp.IndirectJump(ctx, uVar15);
				Recomp.TailJump(ctx, uVar16, uVar1);
				// Direct branch dest: BX
				L_020d3bc0:
				ctx.WriteCPSR(ctx.CPSR & ~32u | (uVar15 & 1u) << 5, 255);
			}
		}
	}
}
