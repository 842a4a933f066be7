/*
 * Runs a routine on the emulated ARM9 register context, memory and cycle counter that fills a
 * header record at the address passed in R0, then one 48-byte record per loop step. It starts from
 * a word at 35282096 that selects two signed halfwords and two data rows, and from an entry index
 * into a table of 16-byte entries at 35277320. Header fields at R0+4 to R0+40 are written between
 * calls to FUN_0206A638 with R1 set to 0 and then 1. R5 then counts from 0 while it is below the
 * word at 35276912. Each step either sets only a flag word, or uses a jump table to pick one of
 * four fillers for record R0+96+48*R5. Labels after each call let the scheduler re-enter mid-body,
 * and the epilogue either returns or continues at a label named by the popped return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Expects R0 to hold the destination record pointer, which stays in R4 for the whole body,
		/// and R14 to hold the return address; R3–R7 and R14 are pushed at entry and popped at L34.
		/// </summary>
		public static void FUN_02079FA4(RecompContext ctx) {
			NoteEntry(34054052);
			// Bit 0 of R14 marks a Thumb return; with it cleared, the value is compared at L34
			// with the popped return address to detect a plain return to the caller (L35).
			uint @as = ctx.R14 & unchecked((uint)~1); // return address
			// On a resumed entry, each TakePendingResume checks one address and the matching label
			// is where execution continues, skipping the prologue; the addresses are the return
			// points after each call plus the branch targets used inside the body.
			if (HasPendingResume) {
				if (TakePendingResume(34054112)) goto L0;
				if (TakePendingResume(34054144)) goto L1;
				if (TakePendingResume(34054168)) goto L2;
				if (TakePendingResume(34054178)) goto L3;
				if (TakePendingResume(34054192)) goto L4;
				if (TakePendingResume(34054196)) goto L5;
				if (TakePendingResume(34054198)) goto L6;
				if (TakePendingResume(34054206)) goto L7;
				if (TakePendingResume(34054210)) goto L8;
				if (TakePendingResume(34054230)) goto L9;
				if (TakePendingResume(34054238)) goto L10;
				if (TakePendingResume(34054258)) goto L11;
				if (TakePendingResume(34054264)) goto L12;
				if (TakePendingResume(34054280)) goto L13;
				if (TakePendingResume(34054358)) goto L14;
				if (TakePendingResume(34054364)) goto L15;
				if (TakePendingResume(34054384)) goto L16;
				if (TakePendingResume(34054396)) goto L17;
				if (TakePendingResume(34054402)) goto L18;
				if (TakePendingResume(34054418)) goto L19;
				if (TakePendingResume(34054448)) goto L20;
				if (TakePendingResume(34054464)) goto L21;
				if (TakePendingResume(34054490)) goto L22;
				if (TakePendingResume(34054504)) goto L23;
				if (TakePendingResume(34054508)) goto L24;
				if (TakePendingResume(34054524)) goto L25;
				if (TakePendingResume(34054548)) goto L26;
				if (TakePendingResume(34054570)) goto L27;
				if (TakePendingResume(34054574)) goto L28;
				if (TakePendingResume(34054578)) goto L29;
				if (TakePendingResume(34054582)) goto L30;
				if (TakePendingResume(34054592)) goto L31;
				if (TakePendingResume(34054600)) goto L32;
				if (TakePendingResume(34054610)) goto L33;
				if (TakePendingResume(34054620)) goto L34;
			}
			// Fetch cycles for the first block are charged before any work; the event check that
			// follows also runs once per loop step at L8, so scheduled events can still fire
			// during a long loop.
			Cycles += FetchCycles(34054048, 14) + FetchCycles(34054080, 16);
			NoteBlock(ctx, 34054052);
			if (Cycles >= NextEvent) HandleEvents(ctx, 34054052);
			// Six words are stored below the incoming SP, R3 at SP-24 up to R14 at SP-4, lowest
			// register at the lowest address, matching the pop order at L34.
			uint sp682402562_0 = ctx.R13;
			uint addr682402561_0 = sp682402562_0 - /* 0x00000018 */ (uint)24;
			Write32(addr682402561_0, ctx.R3); /* stmdb r13!, {[r3], [r4], [r5], [r6], [r7], [r14]} */
			uint addr682402561_1 = addr682402561_0 + /* 0x00000004 */ (uint)4;
			Write32(addr682402561_1, ctx.R4);
			uint addr682402561_2 = addr682402561_1 + /* 0x00000004 */ (uint)4;
			Write32(addr682402561_2, ctx.R5);
			uint addr682402561_3 = addr682402561_2 + /* 0x00000004 */ (uint)4;
			Write32(addr682402561_3, ctx.R6);
			uint addr682402561_4 = addr682402561_3 + /* 0x00000004 */ (uint)4;
			Write32(addr682402561_4, ctx.R7);
			uint addr682402561_5 = addr682402561_4 + /* 0x00000004 */ (uint)4;
			Write32(addr682402561_5, ctx.R14);
			Cycles -= SequentialSaving(addr682402561_0, 6, true);
			// 24 bytes of saved registers plus 96 bytes of locals: [SP] is the current entry
			// index, [SP+4] a row pointer, [SP+8] the record offset on the L24 path, SP+12, SP+64
			// and SP+80 are buffers passed to callees, and [SP+76] is zeroed each step; L34 adds
			// the 96 back before popping.
			ctx.R13 = sp682402562_0 - /* 0x00000018 */ (uint)24;
			ctx.R13 = ctx.R13 - /* 0x00000060 */ (uint)(96);
			Cycles += ReadWordCycles(34054624);
			ctx.R1 = /* ldr r1, [pc, #44]*/ (uint)(35282096);
			ctx.R3 = /* 0x000000B0 */ (uint)(176);
			ctx.R2 = Word(ctx.R1); /* ldr r2, [r1] */
			Cycles += ReadWordCycles(34054628);
			ctx.R1 = /* ldr r1, [pc, #36]*/ (uint)(35282666);
			// R2 is the word at 35282096, used as a row number for 176-byte rows: R5 = R2*176 and
			// R3 = (R2+4)*176, so with R2 = 1 the halfwords below are read from 35282666+176 and
			// 35282666+880.
			ctx.R5 = ctx.R2;
			uint umul682402567 = ctx.R3 * ctx.R5;
			ctx.R5 = umul682402567;
			ctx.R2 = ctx.R2 + /* 0x00000004 */ (uint)4;
			uint umul682402566 = ctx.R2 * ctx.R3;
			ctx.R3 = umul682402566;
			// R6 keeps the halfword from row R2 and R5 the one from row R2+4; both are
			// sign-extended, so the later comparison against 12 treats them as signed.
			ctx.R6 = SignedHalfword(ctx.R1 + ctx.R5); /* ldrsh r6, [r1, +r5] */
			ctx.R5 = SignedHalfword(ctx.R1 + ctx.R3); /* ldrsh r5, [r1, +r3] */
			Cycles += ReadWordCycles(34054632);
			ctx.R2 = /* 0x00000256 */ (uint)(598);
			Cycles += ReadWordCycles(34054636);
			ctx.R1 = /* ldr r1, [pc, #24]*/ (uint)(35265420);
			// [SP+4] = 35265420 + R5*598 selects a 598-byte row by the second halfword, e.g. R5 =
			// 2 gives 35266616. It is reread from the stack wherever it is needed, and 20-byte
			// elements inside it are indexed at L13.
			uint umul682402569 = ctx.R5 * ctx.R2;
			ctx.R2 = umul682402569;
			ctx.R1 = ctx.R1 + ctx.R2;
			uint addr682402564_0 = ctx.R13 + /* 0x00000004 */ (uint)4;
			Write32(addr682402564_0, ctx.R1);
			ctx.R2 = /* 0x00000070 */ (uint)(112);
			Cycles += ReadWordCycles(34054640);
			ctx.R1 = /* ldr r1, [pc, #12]*/ (uint)(35261388);
			// R7 = 35261388 + R6*112 selects a 112-byte row by the first halfword; only its byte
			// at offset 13 is read, on the path where the entry word tested at L0 is zero.
			uint umul682402568 = ctx.R6 * ctx.R2;
			ctx.R2 = umul682402568;
			ctx.R7 = ctx.R1 + ctx.R2;
			Cycles += ReadWordCycles(34054644);
			ctx.R1 = /* ldr r1, [pc, #32]*/ (uint)(35276784);
			// Every field write below is relative to R4, the caller's R0.
			ctx.R4 = ctx.R0;
			// R1 = R2 + (R2 << 3) = R2*9, e.g. 3 gives 27. This index into the 16-byte table is
			// stored at [SP] and advanced once per step at L32, so loop step n reads entry 9*R2 +
			// n.
			ctx.R2 = Word(ctx.R1 + /* 0x00000028 */ (uint)40); /* ldr r2, [r1, #40] */
			ctx.R1 = ctx.R2 <<  3;
			uint addr = ctx.R2;
			uint added = ctx.R1;
			uint result = addr + added;
			// ARM add rules: C is set on unsigned carry out, and V is set when both operands share
			// a sign that the result lacks.
			ctx.C = result < addr;
			ctx.V = (int)(((addr ^ result) & (added ^ result)) & 0x80000000U) != 0;
			ctx.R1 = result;
			uint addr682402563 = ctx.R13;
			Write32(addr682402563, ctx.R1); /* str r1, [r13] */
			// A flag-setting move of 0 leaves N clear and Z set; R1 = 0 becomes the second
			// argument of the call below.
			uint setFlags682402572 = /* 0x00000000 */ (uint)(0);
			ctx.N = (int)setFlags682402572 < 0;
			ctx.Z = (setFlags682402572 == 0);
			ctx.R1 = setFlags682402572;
			Cycles += JumpCycles(33990200);
			// 34054113 is the address of L0 with bit 0 set, the Thumb return point the callee
			// sees; PushActiveCall and the resume check use the same address without that bit.
			ctx.R14 = /* add r14, pc, #27*/ (uint)(34054113);
			PushActiveCall(34054112);
			// FUN_0206A638 is called on the header with R1 = 0 here, and again with R1 = 1 at L6
			// once the fields are filled; every per-step record gets the same 0-then-1 pair around
			// its own writes.
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			// If a callee started an unwind, this returns at once unless TryResumeAt accepts
			// 34054112; otherwise execution falls into L0 as a normal return.
			if (IsUnwinding && !TryResumeAt(34054112)) return;
			L0:
			Cycles += FetchCycles(34054112, 6);
			// 35277328 is 8 past 35277320, so this reads offset 8 of entry [SP], the same field
			// that L9 uses as the jump-table index. A nonzero value selects L1, and zero selects
			// the short path below.
			ctx.R0 = Word(ctx.R13); /* ldr r0, [r13] */
			ctx.R1 = ctx.R0 <<  4;
			Cycles += ReadWordCycles(34054648);
			ctx.R0 = /* ldr r0, [pc, #60]*/ (uint)(35277328);
			ctx.R0 = Word(ctx.R0 + ctx.R1); /* ldr r0, [r0, +r1] */
			uint snz682402573 = ctx.R0;
			ctx.Z = snz682402573 == 0;
			if (!ctx.Z) {
				Cycles += JumpCycles(34054144);
			} else {
				// Zero path: header +4, +8 and +12 get 2, 1 and 249, +32 gets byte 13 of the R7
				// row, and +36 gets R6 unclamped; +40 is not written here before jumping to L6.
				Cycles += FetchCycles(34054112, 10);
				ctx.R0 = /* 0x00000002 */ (uint)(2);
				uint addr682402565_0 = ctx.R4 + /* 0x00000004 */ (uint)4;
				Write32(addr682402565_0, ctx.R0); /* str r0, [r4, #4] */
				ctx.R0 = /* 0x00000001 */ (uint)(1);
				uint addr682402565_1 = ctx.R4 + /* 0x00000008 */ (uint)8;
				Write32(addr682402565_1, ctx.R0); /* str r0, [r4, #8] */
				ctx.R0 = /* 0x000000F9 */ (uint)(249);
				uint addr682402565_2 = ctx.R4 + /* 0x0000000C */ (uint)12;
				Write32(addr682402565_2, ctx.R0); /* str r0, [r4, #12] */
				ctx.R0 = Read8(ctx.R7 + /* 0x0000000D */ (uint)13); /* ldrb r0, [r7, #13] */
				uint addr682402565_3 = ctx.R4 + /* 0x00000020 */ (uint)32;
				Write32(addr682402565_3, ctx.R0); /* str r0, [r4, #32] */
				uint addr682402565_4 = ctx.R4 + /* 0x00000024 */ (uint)36;
				Write32(addr682402565_4, ctx.R6); /* str r6, [r4, #36] */
				Cycles += JumpCycles(34054198);
				goto L6;
			}
			// Nonzero path: +12 gets 250 instead of 249, and the rest of the header comes from
			// buffers filled by the next two calls.
			L1:
			Cycles += FetchCycles(34054144, 12);
			ctx.R0 = /* 0x00000002 */ (uint)(2);
			uint addr682402566 = ctx.R4 + /* 0x00000004 */ (uint)4;
			Write32(addr682402566, ctx.R0); /* str r0, [r4, #4] */
			ctx.R0 = /* 0x00000001 */ (uint)(1);
			uint addr682402567_0 = ctx.R4 + /* 0x00000008 */ (uint)8;
			Write32(addr682402567_0, ctx.R0); /* str r0, [r4, #8] */
			ctx.R0 = /* 0x000000FA */ (uint)(250);
			uint addr682402569 = ctx.R13 + /* 0x00000004 */ (uint)4;
			ctx.R1 = Word(addr682402569); /* ldr r1, [r13, #4] */
			uint addr682402567_2 = ctx.R4 + /* 0x0000000C */ (uint)12;
			Write32(addr682402567_2, ctx.R0); /* str r0, [r4, #12] */
			// FUN_0203C8C0 is called with R0 = SP+80 and R1 = the halfword at offset 20 of the
			// [SP+4] row; SP+80 is passed on again at L2.
			ctx.R7 = ctx.R13 + /* 0x00000050 */ (uint)80;
			ctx.R1 = Halfword(ctx.R1 + /* 0x00000014 */ (uint)20); /* ldrh r1, [r1, #20] */
			// Adding 0 copies R7 with N and Z taken from the value; C and V are always cleared
			// because the result equals the operand.
			uint setFlags682402574 = ctx.R7;
			uint op2682402574 = /* 0x00000000 */ (uint)(0);
			uint result682402574 = setFlags682402574 + op2682402574;
			ctx.N = (int)result682402574 < 0;
			ctx.Z = (result682402574 == 0);
			ctx.C = result682402574 < setFlags682402574;
			ctx.V = (int)((setFlags682402574 ^ result682402574) & (op2682402574 ^ result682402574)) < 0;
			ctx.R0 = result682402574;
			Cycles += JumpCycles(33802432);
			ctx.R14 = /* add r14, pc, #24*/ (uint)(34054169);
			PushActiveCall(34054168);
			Funcs.FUN_0203C8C0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054168)) return;
			L2:
			Cycles += FetchCycles(34054144, 4) + FetchCycles(34054176, 1);
			// FUN_02075FE4 is called with R0 = SP+12 and R1 = SP+80, the buffer just filled; R6
			// keeps SP+12 across the call so that the byte at SP+12+46 = SP+58 can be read
			// afterwards.
			ctx.R6 = ctx.R13 + /* 0x0000000C */ (uint)12;
			ctx.R0 = ctx.R6;
			uint setFlags682402577 = ctx.R7;
			uint op2682402577 = /* 0x00000000 */ (uint)(0);
			uint result682402577 = setFlags682402577 + op2682402577;
			ctx.N = (int)result682402577 < 0;
			ctx.Z = (result682402577 == 0);
			ctx.C = result682402577 < setFlags682402577;
			ctx.V = (int)((setFlags682402577 ^ result682402577) & (op2682402577 ^ result682402577)) < 0;
			ctx.R1 = result682402577;
			Cycles += JumpCycles(34037732);
			ctx.R14 = /* add r14, pc, #0xC*/ (uint)(34054179);
			PushActiveCall(34054178);
			Funcs.FUN_02075FE4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054178)) return;
			L3:
			Cycles += FetchCycles(34054176, 5);
			ctx.R6 = ctx.R6 + /* 0x0000002E */ (uint)46;
			ctx.R0 = Read8(ctx.R6); /* ldrb r0, [r6] */
			// The subtraction sets only N and V, which is enough for the signed test N == V. R5 >=
			// 12 goes to L4 and stores 12 at +36; a smaller value stores R5 itself. For example,
			// 20 stores 12 and -3 stores 0xFFFFFFFD.
			uint setFlags682402579 = ctx.R5;
			uint op2682402579 = /* 0x0000000C */ (uint)(12);
			uint result682402579 = setFlags682402579 - op2682402579;
			ctx.N = (int)result682402579 < 0;
			ctx.V = (int)((setFlags682402579 ^ op2682402579) & (setFlags682402579 ^ result682402579)) < 0;
			uint addr682402578_0 = ctx.R4 + /* 0x00000020 */ (uint)32;
			Write32(addr682402578_0, ctx.R0); /* str r0, [r4, #32] */
			if (ctx.N == ctx.V) { /* 0xA */
				Cycles += JumpCycles(34054192);
			} else {
				Cycles += FetchCycles(34054176, 2);
				uint addr682402578_2 = ctx.R4 + /* 0x00000024 */ (uint)36;
				Write32(addr682402578_2, ctx.R5); /* str r5, [r4, #36] */
				Cycles += JumpCycles(34054196);
				goto L5;
			}
			L4:
			Cycles += FetchCycles(34054176, 2);
			ctx.R0 = /* 0x0000000C */ (uint)(12);
			uint addr682402581 = ctx.R4 + /* 0x00000024 */ (uint)36;
			Write32(addr682402581, ctx.R0); /* str r0, [r4, #36] */
			// On this path +40 always receives the raw R5, so +36 holds min(R5, 12) and +40 holds
			// the unclamped value.
			L5:
			Cycles += FetchCycles(34054176, 1);
			uint addr682402583 = ctx.R4 + /* 0x00000028 */ (uint)40;
			Write32(addr682402583, ctx.R5); /* str r5, [r4, #40] */
			// This is the second FUN_0206A638 call on the header, with R0 = R4 and R1 = 1; the
			// zero path jumps straight here.
			L6:
			Cycles += FetchCycles(34054176, 4);
			uint setFlags682402584 = ctx.R4;
			uint op2682402584 = /* 0x00000000 */ (uint)(0);
			uint result682402584 = setFlags682402584 + op2682402584;
			ctx.C = result682402584 < setFlags682402584;
			ctx.V = (int)((setFlags682402584 ^ result682402584) & (op2682402584 ^ result682402584)) < 0;
			ctx.R0 = result682402584;
			uint setFlags682402585 = /* 0x00000001 */ (uint)(1);
			ctx.N = (int)setFlags682402585 < 0;
			ctx.Z = (setFlags682402585 == 0);
			ctx.R1 = setFlags682402585;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #26*/ (uint)(34054207);
			PushActiveCall(34054206);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054206)) return;
			// R5 starts at 0 as the record number; jumping to L33 tests it against the limit
			// before any step runs, so a limit of 0 or less skips the loop.
			L7:
			Cycles += FetchCycles(34054176, 1) + FetchCycles(34054208, 1);
			ctx.R5 = /* 0x00000000 */ (uint)(0);
			Cycles += JumpCycles(34054610);
			goto L33;
			// Loop head: events are checked once per step. R6 is set to the current entry,
			// 35277320 + index*16, and the code relies on it surviving the calls made during the
			// step.
			L8:
			Cycles += FetchCycles(34054208, 9);
			NoteBlock(ctx, 34054210);
			if (Cycles >= NextEvent) HandleEvents(ctx, 34054210);
			ctx.R0 = /* 0x00000000 */ (uint)(0);
			uint addr682402586 = ctx.R13 + /* 0x0000004C */ (uint)76;
			Write32(addr682402586, ctx.R0); /* str r0, [r13, #76] */
			ctx.R0 = Word(ctx.R13); /* ldr r0, [r13] */
			ctx.R1 = ctx.R0 <<  4;
			Cycles += ReadWordCycles(34054652);
			ctx.R0 = /* ldr r0, [pc, #92]*/ (uint)(35277320);
			ctx.R6 = ctx.R0 + ctx.R1;
			// An entry whose first word is zero skips all filling and goes to L31, which sets the
			// step flag to 1.
			ctx.R1 = Word(ctx.R0 + ctx.R1); /* ldr r1, [r0, +r1] */
			uint snz682402587 = ctx.R1;
			ctx.Z = snz682402587 == 0;
			if (!ctx.Z) {
				Cycles += JumpCycles(34054230);
			} else {
				Cycles += FetchCycles(34054208, 1);
				Cycles += JumpCycles(34054592);
				goto L31;
			}
			L9:
			Cycles += FetchCycles(34054208, 3);
			// C set with Z clear means the word at entry+8 is above 3 unsigned. Values of 4 or
			// more, including any with bit 31 set, go to L30 with flag 0, so only 0 to 3 reach the
			// jump table.
			ctx.R0 = Word(ctx.R6 + /* 0x00000008 */ (uint)8); /* ldr r0, [r6, #8] */
			uint setFlags682402588 = ctx.R0;
			uint op2682402588 = /* 0x00000003 */ (uint)(3);
			uint result682402588 = setFlags682402588 - op2682402588;
			ctx.Z = (result682402588 == 0);
			ctx.C = setFlags682402588 >= op2682402588;
			if (!ctx.C || ctx.Z) { /* 0x8 */
				Cycles += JumpCycles(34054238);
			} else {
				Cycles += FetchCycles(34054208, 1);
				Cycles += JumpCycles(34054582);
				goto L30;
			}
			L10:
			Cycles += FetchCycles(34054208, 1) + FetchCycles(34054240, 5);
			// Doubling the index and adding 34054244 + 6 addresses a table of signed halfword
			// offsets at 34054250 + 2*index.
			uint setFlags682402592 = ctx.R0;
			uint op2682402592 = ctx.R0;
			uint result682402592 = setFlags682402592 + op2682402592;
			ctx.V = (int)((setFlags682402592 ^ result682402592) & (op2682402592 ^ result682402592)) < 0;
			ctx.R0 = result682402592;
			ctx.R0 = ctx.R0 + /* 0x0207A064 */ (uint)(34054244);
			ctx.R0 = Halfword(ctx.R0 + /* 0x00000006 */ (uint)6); /* ldrh r0, [r0, #6] */
			ctx.R0 = ctx.R0 <<  16;
			// Shifting left and then arithmetic right by 16 sign-extends the halfword. C gets bit
			// 15 of the shifted value, which is always 0 because the left shift cleared the low 16
			// bits.
			uint setFlags682402591 = (uint)((int)ctx.R0 >> 16);
			ctx.N = (int)setFlags682402591 < 0;
			ctx.Z = (setFlags682402591 == 0);
			ctx.C = (ctx.R0 & 0x00008000U) != 0;
			ctx.R0 = setFlags682402591;
			// Target = 34054252 + offset. An offset of 6 gives 34054258 (L11), and offsets of 144,
			// 196 and 256 give L17, L20 and L24; any other target throws SwitchError after its
			// jump cycles are charged.
			uint setFlags682402590 = /* 0x0207A06C */ (uint)(34054252);
			uint op2682402590 = ctx.R0;
			uint result682402590 = setFlags682402590 + op2682402590;
			Cycles += JumpCycles(result682402590);
			uint switch_var682402589 = result682402590 & 0xFFFFFFFE;
			if (switch_var682402589 <= 34054396) { switch (switch_var682402589) {
				case 34054258: goto L11;
				case 34054396: goto L17;
				}
			} else { switch (switch_var682402589) {
				case 34054448: goto L20;
				case 34054508: goto L24;
				}}
			throw SwitchError("FUN_02079FA4", 34054248, result682402590);
			// L11 path: FUN_0203C8C0 fills SP+64, with R1 still holding the entry's first word
			// loaded at L8.
			L11:
			Cycles += FetchCycles(34054240, 3);
			ctx.R0 = ctx.R13 + /* 0x00000040 */ (uint)64;
			Cycles += JumpCycles(33802432);
			ctx.R14 = /* add r14, pc, #0xC*/ (uint)(34054265);
			PushActiveCall(34054264);
			Funcs.FUN_0203C8C0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054264)) return;
			// R7 = (R5+2)*48 is the record offset, so record n sits at R4+96+48n; e.g. R5 = 1
			// gives R4+144. FUN_0206A638 receives that record with R1 = 0.
			L12:
			Cycles += FetchCycles(34054240, 4) + FetchCycles(34054272, 4);
			ctx.R1 = ctx.R5 + /* 0x00000002 */ (uint)2;
			ctx.R7 = ctx.R1;
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402595 = ctx.R0 * ctx.R7;
			ctx.R7 = umul682402595;
			uint setFlags682402596 = ctx.R4;
			uint op2682402596 = ctx.R7;
			uint result682402596 = setFlags682402596 + op2682402596;
			ctx.C = result682402596 < setFlags682402596;
			ctx.V = (int)((setFlags682402596 ^ result682402596) & (op2682402596 ^ result682402596)) < 0;
			ctx.R0 = result682402596;
			uint setFlags682402597 = /* 0x00000000 */ (uint)(0);
			ctx.N = (int)setFlags682402597 < 0;
			ctx.Z = (setFlags682402597 == 0);
			ctx.R1 = setFlags682402597;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x9C*/ (uint)(34054281);
			PushActiveCall(34054280);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054280)) return;
			L13:
			Cycles += FetchCycles(34054272, 12) + FetchCycles(34054304, 16) + FetchCycles(34054336, 11);
			// R0 = R4 + 48*R5 is the record address minus 96. Offsets 100, 104 and 108 therefore
			// land on record +4, +8 and +12, the same layout as the header, and receive 2, 1 and
			// 106 here.
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402599 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402599;
			ctx.R0 = ctx.R4 + ctx.R0;
			ctx.R1 = /* 0x00000002 */ (uint)(2);
			uint addr682402598_0 = ctx.R0 + /* 0x00000064 */ (uint)100;
			Write32(addr682402598_0, ctx.R1); /* str r1, [r0, #100] */
			ctx.R1 = /* 0x00000001 */ (uint)(1);
			uint addr682402598_1 = ctx.R0 + /* 0x00000068 */ (uint)104;
			Write32(addr682402598_1, ctx.R1); /* str r1, [r0, #104] */
			ctx.R1 = /* 0x0000006A */ (uint)(106);
			uint addr682402598_2 = ctx.R0 + /* 0x0000006C */ (uint)108;
			Write32(addr682402598_2, ctx.R1); /* str r1, [r0, #108] */
			// Record +32 gets the byte at SP+66 from the buffer just filled, and +36 gets the
			// entry's first word.
			ctx.R1 = ctx.R13 + /* 0x00000040 */ (uint)64;
			ctx.R2 = Read8(ctx.R1 + /* 0x00000002 */ (uint)2); /* ldrb r2, [r1, #2] */
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 + /* 0x00000080 */ (uint)128;
			uint addr682402598_4 = ctx.R1;
			Write32(addr682402598_4, ctx.R2); /* str r2, [r1] */
			ctx.R1 = ctx.R0;
			ctx.R2 = Word(ctx.R6); /* ldr r2, [r6] */
			ctx.R1 = ctx.R1 + /* 0x00000084 */ (uint)132;
			uint addr682402598_6 = ctx.R1;
			Write32(addr682402598_6, ctx.R2); /* str r2, [r1] */
			// The entry's word at +4 selects a 20-byte element of the [SP+4] row. Record +40 gets
			// that element's byte at 28 and +44 its halfword at 34; element 3, for example, reads
			// row+60+28 and row+60+34.
			ctx.R1 = Word(ctx.R6 + /* 0x00000004 */ (uint)4); /* ldr r1, [r6, #4] */
			ctx.R2 = /* 0x00000014 */ (uint)(20);
			uint umul682402600 = ctx.R1 * ctx.R2;
			ctx.R2 = umul682402600;
			ctx.R1 = Word(ctx.R13 + /* 0x00000004 */ (uint)4); /* ldr r1, [r13, #4] */
			ctx.R1 = ctx.R1 + ctx.R2;
			ctx.R2 = Read8(ctx.R1 + /* 0x0000001C */ (uint)28); /* ldrb r2, [r1, #28] */
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 + /* 0x00000088 */ (uint)136;
			uint addr682402598_11 = ctx.R1;
			Write32(addr682402598_11, ctx.R2); /* str r2, [r1] */
			ctx.R1 = Word(ctx.R6 + /* 0x00000004 */ (uint)4); /* ldr r1, [r6, #4] */
			ctx.R2 = /* 0x00000014 */ (uint)(20);
			uint umul682402602 = ctx.R1 * ctx.R2;
			ctx.R2 = umul682402602;
			ctx.R1 = Word(ctx.R13 + /* 0x00000004 */ (uint)4); /* ldr r1, [r13, #4] */
			ctx.R0 = ctx.R0 + /* 0x0000008C */ (uint)140;
			ctx.R1 = ctx.R1 + ctx.R2;
			ctx.R1 = Halfword(ctx.R1 + /* 0x00000022 */ (uint)34); /* ldrh r1, [r1, #34] */
			uint addr682402598_14 = ctx.R0;
			Write32(addr682402598_14, ctx.R1); /* str r1, [r0] */
			// The record pointer R4+R7 is rebuilt for the closing FUN_0206A638 call with R1 = 1.
			uint setFlags682402606 = ctx.R4;
			uint op2682402606 = ctx.R7;
			uint result682402606 = setFlags682402606 + op2682402606;
			ctx.C = result682402606 < setFlags682402606;
			ctx.V = (int)((setFlags682402606 ^ result682402606) & (op2682402606 ^ result682402606)) < 0;
			ctx.R0 = result682402606;
			uint setFlags682402607 = /* 0x00000001 */ (uint)(1);
			ctx.N = (int)setFlags682402607 < 0;
			ctx.Z = (setFlags682402607 == 0);
			ctx.R1 = setFlags682402607;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x3C*/ (uint)(34054359);
			PushActiveCall(34054358);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054358)) return;
			L14:
			Cycles += FetchCycles(34054336, 3);
			// FUN_0206BF90 is called with the record pointer; its R0 result is kept in R7 at L15
			// and used as a base address after the next call.
			uint setFlags682402609 = ctx.R4;
			uint op2682402609 = ctx.R7;
			uint result682402609 = setFlags682402609 + op2682402609;
			ctx.N = (int)result682402609 < 0;
			ctx.Z = (result682402609 == 0);
			ctx.C = result682402609 < setFlags682402609;
			ctx.V = (int)((setFlags682402609 ^ result682402609) & (op2682402609 ^ result682402609)) < 0;
			ctx.R0 = result682402609;
			Cycles += JumpCycles(33996688);
			ctx.R14 = /* add r14, pc, #0x24*/ (uint)(34054365);
			PushActiveCall(34054364);
			Funcs.FUN_0206BF90(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054364)) return;
			L15:
			Cycles += FetchCycles(34054336, 2) + FetchCycles(34054368, 8);
			// The byte at offset 26 of the same 20-byte element is passed in R0 to FUN_02079F90.
			ctx.R1 = Word(ctx.R6 + /* 0x00000004 */ (uint)4); /* ldr r1, [r6, #4] */
			ctx.R7 = ctx.R0;
			ctx.R0 = /* 0x00000014 */ (uint)(20);
			ctx.R2 = ctx.R1;
			uint umul682402611 = ctx.R0 * ctx.R2;
			ctx.R2 = umul682402611;
			ctx.R0 = Word(ctx.R13 + /* 0x00000004 */ (uint)4); /* ldr r0, [r13, #4] */
			uint setFlags682402612 = ctx.R0;
			uint op2682402612 = ctx.R2;
			uint result682402612 = setFlags682402612 + op2682402612;
			ctx.N = (int)result682402612 < 0;
			ctx.Z = (result682402612 == 0);
			ctx.C = result682402612 < setFlags682402612;
			ctx.V = (int)((setFlags682402612 ^ result682402612) & (op2682402612 ^ result682402612)) < 0;
			ctx.R0 = result682402612;
			ctx.R0 = Read8(ctx.R0 + /* 0x0000001A */ (uint)26); /* ldrb r0, [r0, #26] */
			Cycles += JumpCycles(34054032);
			ctx.R14 = /* add r14, pc, #0x2C*/ (uint)(34054385);
			PushActiveCall(34054384);
			Funcs.FUN_02079F90(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054384)) return;
			L16:
			Cycles += FetchCycles(34054368, 3);
			// The FUN_02079F90 result is stored at [R7+80]. Zero stays as it is; anything else is
			// rewritten plus one, e.g. 5 becomes 6. Both cases continue at L30, which sets the
			// step flag to 0.
			uint setFlags682402615 = ctx.R7;
			uint op2682402615 = /* 0x00000050 */ (uint)(80);
			uint result682402615 = setFlags682402615 + op2682402615;
			uint addr682402614 = result682402615;
			Write32(addr682402614, ctx.R0); /* str r0, [r7, #80] */
			ctx.Z = (ctx.R0 == 0); /* cmp r0, #0 */
			if (ctx.Z) { /* 0x0 */
				Cycles += JumpCycles(34054582);
				goto L30;
			}
			Cycles += FetchCycles(34054368, 3);
			ctx.R0 = ctx.R0 + /* 0x00000001 */ (uint)1;
			uint setFlags682402618 = ctx.R7;
			uint op2682402618 = /* 0x00000050 */ (uint)(80);
			uint result682402618 = setFlags682402618 + op2682402618;
			uint addr682402617 = result682402618;
			Write32(addr682402617, ctx.R0); /* str r0, [r7, #80] */
			Cycles += JumpCycles(34054582);
			goto L30;
			// L17 path: like L11 it fills SP+64, but record +12 gets 252 and only +32 comes from
			// the buffer before joining L22.
			L17:
			Cycles += FetchCycles(34054368, 2) + FetchCycles(34054400, 1);
			ctx.R0 = ctx.R13 + /* 0x00000040 */ (uint)64;
			Cycles += JumpCycles(33802432);
			ctx.R14 = /* add r14, pc, #4*/ (uint)(34054403);
			PushActiveCall(34054402);
			Funcs.FUN_0203C8C0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054402)) return;
			L18:
			Cycles += FetchCycles(34054400, 8);
			ctx.R1 = ctx.R5 + /* 0x00000002 */ (uint)2;
			ctx.R7 = ctx.R1;
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402620 = ctx.R0 * ctx.R7;
			ctx.R7 = umul682402620;
			uint setFlags682402621 = ctx.R4;
			uint op2682402621 = ctx.R7;
			uint result682402621 = setFlags682402621 + op2682402621;
			ctx.C = result682402621 < setFlags682402621;
			ctx.V = (int)((setFlags682402621 ^ result682402621) & (op2682402621 ^ result682402621)) < 0;
			ctx.R0 = result682402621;
			uint setFlags682402622 = /* 0x00000000 */ (uint)(0);
			ctx.N = (int)setFlags682402622 < 0;
			ctx.Z = (setFlags682402622 == 0);
			ctx.R1 = setFlags682402622;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x5C*/ (uint)(34054419);
			PushActiveCall(34054418);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054418)) return;
			// R2 must hold the record address minus 96 when L22 runs; L21 sets it the same way.
			L19:
			Cycles += FetchCycles(34054400, 7) + FetchCycles(34054432, 8);
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402624 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402624;
			ctx.R2 = ctx.R4 + ctx.R0;
			ctx.R0 = /* 0x00000002 */ (uint)(2);
			uint addr682402623_0 = ctx.R2 + /* 0x00000064 */ (uint)100;
			Write32(addr682402623_0, ctx.R0); /* str r0, [r2, #100] */
			ctx.R0 = /* 0x00000001 */ (uint)(1);
			uint addr682402623_1 = ctx.R2 + /* 0x00000068 */ (uint)104;
			Write32(addr682402623_1, ctx.R0); /* str r0, [r2, #104] */
			ctx.R0 = /* 0x000000FC */ (uint)(252);
			uint addr682402623_2 = ctx.R2 + /* 0x0000006C */ (uint)108;
			Write32(addr682402623_2, ctx.R0); /* str r0, [r2, #108] */
			ctx.R0 = ctx.R13 + /* 0x00000040 */ (uint)64;
			ctx.R1 = Read8(ctx.R0 + /* 0x00000002 */ (uint)2); /* ldrb r1, [r0, #2] */
			ctx.R0 = ctx.R2;
			ctx.R0 = ctx.R0 + /* 0x00000080 */ (uint)128;
			Write32(ctx.R0, ctx.R1); /* str r1, [r0] */
			Cycles += JumpCycles(34054490);
			goto L22;
			// L20 path: there is no buffer call; record +12 gets 8 and +32 gets the constant 27.
			L20:
			Cycles += FetchCycles(34054432, 8);
			ctx.R1 = ctx.R5 + /* 0x00000002 */ (uint)2;
			ctx.R7 = ctx.R1;
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402626 = ctx.R0 * ctx.R7;
			ctx.R7 = umul682402626;
			uint setFlags682402627 = ctx.R4;
			uint op2682402627 = ctx.R7;
			uint result682402627 = setFlags682402627 + op2682402627;
			ctx.C = result682402627 < setFlags682402627;
			ctx.V = (int)((setFlags682402627 ^ result682402627) & (op2682402627 ^ result682402627)) < 0;
			ctx.R0 = result682402627;
			uint setFlags682402629 = /* 0x00000000 */ (uint)(0);
			ctx.N = (int)setFlags682402629 < 0;
			ctx.Z = (setFlags682402629 == 0);
			ctx.R1 = setFlags682402629;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #92*/ (uint)(34054465);
			PushActiveCall(34054464);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054464)) return;
			L21:
			Cycles += FetchCycles(34054464, 13);
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402633 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402633;
			ctx.R2 = ctx.R4 + ctx.R0;
			ctx.R0 = /* 0x00000002 */ (uint)(2);
			uint addr682402632_0 = ctx.R2 + /* 0x00000064 */ (uint)100;
			Write32(addr682402632_0, ctx.R0); /* str r0, [r2, #100] */
			ctx.R0 = /* 0x00000001 */ (uint)(1);
			uint addr682402632_1 = ctx.R2 + /* 0x00000068 */ (uint)104;
			Write32(addr682402632_1, ctx.R0); /* str r0, [r2, #104] */
			ctx.R0 = /* 0x00000008 */ (uint)(8);
			ctx.R1 = ctx.R2;
			uint addr682402632_3 = ctx.R2 + /* 0x0000006C */ (uint)108;
			Write32(addr682402632_3, ctx.R0); /* str r0, [r2, #108] */
			ctx.R1 = ctx.R1 + /* 0x00000080 */ (uint)128;
			ctx.R0 = /* 0x0000001B */ (uint)(27);
			uint addr682402632_5 = ctx.R1;
			Write32(addr682402632_5, ctx.R0); /* str r0, [r1] */
			// Shared tail for the L17 and L20 paths: record +36 gets the entry's first word, then
			// FUN_0206A638 runs with R1 = 1, using the record offset R7 set at L18 or L20.
			L22:
			Cycles += FetchCycles(34054464, 3) + FetchCycles(34054496, 4);
			ctx.R0 = Word(ctx.R6); /* ldr r0, [r6] */
			ctx.R2 = ctx.R2 + /* 0x00000084 */ (uint)132;
			uint addr682402630 = ctx.R2;
			Write32(addr682402630, ctx.R0); /* str r0, [r2] */
			uint setFlags682402638 = ctx.R4;
			uint op2682402638 = ctx.R7;
			uint result682402638 = setFlags682402638 + op2682402638;
			ctx.C = result682402638 < setFlags682402638;
			ctx.V = (int)((setFlags682402638 ^ result682402638) & (op2682402638 ^ result682402638)) < 0;
			ctx.R0 = result682402638;
			uint setFlags682402639 = /* 0x00000001 */ (uint)(1);
			ctx.N = (int)setFlags682402639 < 0;
			ctx.Z = (setFlags682402639 == 0);
			ctx.R1 = setFlags682402639;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x18*/ (uint)(34054505);
			PushActiveCall(34054504);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054504)) return;
			// Goes to L28 with R0 = record pointer, so that FUN_0206BF90 runs and word 80 of its
			// result is cleared.
			L23:
			Cycles += FetchCycles(34054496, 2);
			uint setFlags682402640 = ctx.R4;
			uint op2682402640 = ctx.R7;
			uint result682402640 = setFlags682402640 + op2682402640;
			ctx.N = (int)result682402640 < 0;
			ctx.Z = (result682402640 == 0);
			ctx.C = result682402640 < setFlags682402640;
			ctx.V = (int)((setFlags682402640 ^ result682402640) & (op2682402640 ^ result682402640)) < 0;
			ctx.R0 = result682402640;
			Cycles += JumpCycles(34054574);
			goto L28;
			// L24 path: the record offset is saved at [SP+8] because R7 is reused as the
			// record-minus-96 pointer, and it is reread from the stack before the later calls.
			L24:
			Cycles += FetchCycles(34054496, 8);
			ctx.R1 = ctx.R5 + /* 0x00000002 */ (uint)2;
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402642 = ctx.R1 * ctx.R0;
			ctx.R0 = umul682402642;
			uint addr682402641 = ctx.R13 + /* 0x00000008 */ (uint)8;
			Write32(addr682402641, ctx.R0); /* str r0, [r13, #8] */
			uint setFlags682402644 = ctx.R4;
			uint op2682402644 = ctx.R0;
			uint result682402644 = setFlags682402644 + op2682402644;
			ctx.C = result682402644 < setFlags682402644;
			ctx.V = (int)((setFlags682402644 ^ result682402644) & (op2682402644 ^ result682402644)) < 0;
			ctx.R0 = result682402644;
			uint setFlags682402645 = /* 0x00000000 */ (uint)(0);
			ctx.N = (int)setFlags682402645 < 0;
			ctx.Z = (setFlags682402645 == 0);
			ctx.R1 = setFlags682402645;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x8C*/ (uint)(34054525);
			PushActiveCall(34054524);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054524)) return;
			L25:
			Cycles += FetchCycles(34054496, 2) + FetchCycles(34054528, 10);
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402647 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402647;
			uint setFlags682402648 = ctx.R4;
			uint op2682402648 = ctx.R0;
			uint result682402648 = setFlags682402648 + op2682402648;
			ctx.C = result682402648 < setFlags682402648;
			ctx.V = (int)((setFlags682402648 ^ result682402648) & (op2682402648 ^ result682402648)) < 0;
			ctx.R7 = result682402648;
			ctx.R0 = /* 0x00000002 */ (uint)(2);
			uint addr682402646_0 = ctx.R7 + /* 0x00000064 */ (uint)100;
			Write32(addr682402646_0, ctx.R0); /* str r0, [r7, #100] */
			ctx.R0 = /* 0x00000001 */ (uint)(1);
			uint addr682402646_1 = ctx.R7 + /* 0x00000068 */ (uint)104;
			Write32(addr682402646_1, ctx.R0); /* str r0, [r7, #104] */
			uint setFlags682402650 = /* 0x00000007 */ (uint)(7);
			ctx.N = (int)setFlags682402650 < 0;
			ctx.Z = (setFlags682402650 == 0);
			ctx.R0 = setFlags682402650;
			uint addr682402649 = ctx.R7 + /* 0x0000006C */ (uint)108;
			Write32(addr682402649, ctx.R0); /* str r0, [r7, #108] */
			// Record +32 gets the result of FUN_0207966C, called with the entry's first word.
			ctx.R0 = Word(ctx.R6); /* ldr r0, [r6] */
			Cycles += JumpCycles(34051692);
			ctx.R14 = /* add r14, pc, #16*/ (uint)(34054549);
			PushActiveCall(34054548);
			Funcs.FUN_0207966C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054548)) return;
			L26:
			Cycles += FetchCycles(34054528, 6) + FetchCycles(34054560, 5);
			ctx.R1 = ctx.R7;
			ctx.R1 = ctx.R1 + /* 0x00000080 */ (uint)128;
			uint addr682402651 = ctx.R1;
			Write32(addr682402651, ctx.R0); /* str r0, [r1] */
			// Record +36 gets the entry's first word, reloaded because R0 was overwritten by the
			// call result.
			ctx.R0 = Word(ctx.R6); /* ldr r0, [r6] */
			ctx.R7 = ctx.R7 + /* 0x00000084 */ (uint)132;
			uint addr682402654 = ctx.R7;
			Write32(addr682402654, ctx.R0); /* str r0, [r7] */
			ctx.R0 = Word(ctx.R13 + /* 0x00000008 */ (uint)8); /* ldr r0, [r13, #8] */
			ctx.R1 = /* 0x00000001 */ (uint)(1);
			uint setFlags682402658 = ctx.R4;
			uint op2682402658 = ctx.R0;
			uint result682402658 = setFlags682402658 + op2682402658;
			ctx.N = (int)result682402658 < 0;
			ctx.Z = (result682402658 == 0);
			ctx.C = result682402658 < setFlags682402658;
			ctx.V = (int)((setFlags682402658 ^ result682402658) & (op2682402658 ^ result682402658)) < 0;
			ctx.R0 = result682402658;
			Cycles += JumpCycles(33990200);
			ctx.R14 = /* add r14, pc, #0x14*/ (uint)(34054571);
			PushActiveCall(34054570);
			Funcs.FUN_0206A638(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054570)) return;
			L27:
			Cycles += FetchCycles(34054560, 2);
			ctx.R0 = Word(ctx.R13 + /* 0x00000008 */ (uint)8); /* ldr r0, [r13, #8] */
			uint setFlags682402665 = ctx.R4;
			uint op2682402665 = ctx.R0;
			uint result682402665 = setFlags682402665 + op2682402665;
			ctx.N = (int)result682402665 < 0;
			ctx.Z = (result682402665 == 0);
			ctx.C = result682402665 < setFlags682402665;
			ctx.V = (int)((setFlags682402665 ^ result682402665) & (op2682402665 ^ result682402665)) < 0;
			ctx.R0 = result682402665;
			// The L23 and L27 paths both arrive here with R0 = the record pointer; the
			// FUN_0206BF90 result becomes the base address used at L29.
			L28:
			Cycles += FetchCycles(34054560, 2);
			Cycles += JumpCycles(33996688);
			ctx.R14 = /* add r14, pc, #0x14*/ (uint)(34054579);
			PushActiveCall(34054578);
			Funcs.FUN_0206BF90(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34054578)) return;
			// Word 80 of the returned address is set to 0; the L11 path instead stores the
			// FUN_02079F90 value there, or that value plus one.
			L29:
			Cycles += FetchCycles(34054560, 2);
			ctx.R1 = /* 0x00000000 */ (uint)(0);
			uint addr682402667_0 = ctx.R0 + /* 0x00000050 */ (uint)80;
			Write32(addr682402667_0, ctx.R1); /* str r1, [r0, #80] */
			// Both flag paths write the word at R4 + 48*R5 + 112, which is record +16. It gets 0
			// after any filler or an index above 3, and 1 when the entry's first word is zero.
			L30:
			Cycles += FetchCycles(34054560, 5);
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402669 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402669;
			ctx.R1 = ctx.R4 + ctx.R0;
			ctx.R0 = /* 0x00000000 */ (uint)(0);
			Cycles += JumpCycles(34054600);
			goto L32;
			L31:
			Cycles += FetchCycles(34054592, 4);
			ctx.R0 = /* 0x00000030 */ (uint)(48);
			uint umul682402671 = ctx.R5 * ctx.R0;
			ctx.R0 = umul682402671;
			ctx.R1 = ctx.R4 + ctx.R0;
			ctx.R0 = /* 0x00000001 */ (uint)(1);
			// Advances both the record number R5 and the entry index at [SP], keeping entry =
			// start + R5 for every step.
			L32:
			Cycles += FetchCycles(34054592, 5);
			uint addr682402670_0 = ctx.R1 + /* 0x00000070 */ (uint)112;
			Write32(addr682402670_0, ctx.R0); /* str r0, [r1, #112] */
			ctx.R0 = Word(ctx.R13); /* ldr r0, [r13] */
			ctx.R5 = ctx.R5 + /* 0x00000001 */ (uint)1;
			ctx.R0 = ctx.R0 + /* 0x00000001 */ (uint)1;
			uint addr682402564_2 = ctx.R13;
			Write32(addr682402564_2, ctx.R0); /* str r0, [r13] */
			// The limit is reread from 35276912 on every step. N == V means signed R5 >= limit,
			// which ends the loop; e.g. a limit of 3 runs R5 = 0, 1 and 2.
			L33:
			Cycles += FetchCycles(34054592, 4) + ReadWordCycles(34054656);
			ctx.R0 = /* ldr r0, [pc, #16]*/ (uint)(35276912);
			ctx.R0 = Word(ctx.R0); /* ldr r0, [r0] */
			uint csp682402672 = ctx.R5;
			uint chk682402672 = ctx.R0;
			uint result682402672 = csp682402672 - chk682402672;
			uint setFlags682402672 = result682402672;
			ctx.N = (int)setFlags682402672 < 0;
			ctx.Z = (setFlags682402672 == 0);
			ctx.C = csp682402672 >= chk682402672;
			ctx.V = (int)((csp682402672 ^ chk682402672) & (csp682402672 ^ result682402672)) < 0;
			if (ctx.N == ctx.V) { /* 0xA */
				Cycles += JumpCycles(34054620);
			} else {
				Cycles += FetchCycles(34054592, 1);
				Cycles += JumpCycles(34054210);
				goto L8;
			}
			L34:
			uint addr682402673, lr682402676;
			// Epilogue: drops the 96 bytes of locals and pops R3–R7 and the return address from
			// the block pushed at entry.
			do {
				Cycles += 1 + FetchCycles(34054592, 2);
				ctx.R13 = ctx.R13 + /* 0x00000060 */ (uint)96;
				addr682402673 = ctx.R13;
				ctx.R3 = Read32(addr682402673); /* ldmia r13!, {[r3], [r4], [r5], [r6], [r7], lr} */
				ctx.R4 = Read32(addr682402673 + /* 0x00000004 */ (uint)4);
				ctx.R5 = Read32(addr682402673 + /* 0x00000008 */ (uint)8);
				ctx.R6 = Read32(addr682402673 + /* 0x0000000C */ (uint)12);
				ctx.R7 = Read32(addr682402673 + /* 0x00000010 */ (uint)16);
				lr682402676 = Read32(addr682402673 + /* 0x00000014 */ (uint)20);
				ctx.R14 = lr682402676;
				Cycles -= SequentialSaving(addr682402673, 6, false);
				ctx.R13 = addr682402673 + /* 0x00000018 */ (uint)24;
				// A popped address equal to the entry R14, ignoring bit 0, is a plain return and
				// goes to L35. An address matching a label in this body continues at that label.
				// 34054620, which is L34's own address, repeats the epilogue.
				Cycles += JumpCycles(lr682402676, (lr682402676 & 1) != 0);
				switch_var682402589 = lr682402676 & 0xFFFFFFFE;
				if (switch_var682402589 == @as) goto L35;
				if (switch_var682402589 <= 34054396) { if (switch_var682402589 <= 34054198) { if (switch_var682402589 <= 34054192) { switch (switch_var682402589) {
					case 34054144: goto L1;
					case 34054192: goto L4;
					} break; } switch (switch_var682402589) {
					case 34054196: goto L5;
					case 34054198: goto L6;
					} break; } if (switch_var682402589 <= 34054230) { switch (switch_var682402589) {
					case 34054210: goto L8;
					case 34054230: goto L9;
					} break; } switch (switch_var682402589) {
					case 34054238: goto L10;
					case 34054258: goto L11;
					case 34054396: goto L17;
					} break; }
				if (switch_var682402589 <= 34054574) { if (switch_var682402589 <= 34054490) { switch (switch_var682402589) {
					case 34054448: goto L20;
					case 34054490: goto L22;
					} break; } switch (switch_var682402589) {
					case 34054508: goto L24;
					case 34054574: goto L28;
					} break; }
				if (switch_var682402589 <= 34054592) { switch (switch_var682402589) {
					case 34054582: goto L30;
					case 34054592: goto L31;
					} break; }
				switch (switch_var682402589) {
					case 34054600: goto L32;
					case 34054610: goto L33;
					}
			} while (switch_var682402589 == /* 0x0207A1DC */ (uint)(34054620));
			// An address from 34054054 up to 34054659 that matched no label throws JumpError; e.g.
			// 34054100 gives 46, which is below 606.
			if ((lr682402676 & 0xFFFFFFFE) - /* 0x0207A0A6 */ (uint)34054054 < 606) {
				throw JumpError("FUN_02079FA4", 34054622, lr682402676);
			}
			uint reg_lr682402677 = ctx.R14;
			// Any other address goes to IndirectJump, after which TailJump receives the popped R14
			// and the entry return address.
			IndirectJump(ctx, lr682402676);
			TailJump(ctx, reg_lr682402677, @as);
			L35:
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (lr682402676 & 1) <<  5, 255);
			return;
		}
	}
}
