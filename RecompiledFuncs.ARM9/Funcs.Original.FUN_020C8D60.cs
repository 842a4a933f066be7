/*
 * Fills in fields of the structure whose address arrives in R0, working on the emulated ARM
 * registers in ctx and on emulated memory, and returns that same address in R0. It saves R4–R7 and
 * LR, reserves a 108-byte local area, and stores constants and the caller's R1 and R3 into the
 * structure. It then fills further fields from table lookups driven by a halfword and bytes read
 * through R1, calling helper routines along the way. A word the caller left on its stack, and
 * otherwise a lookup on R1's byte at offset 7, chooses one of three ways to build the third
 * argument for a final call to FUN_020C8B08; the last way picks one of four cases through a
 * halfword jump table. Each block adds its fetch and branch costs to Scheduler.Cycles, and
 * execution can re-enter at each label listed in the resume checks when Recomp has a pending
 * resume.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Takes inputs in ctx.R0–R3 plus one word on the caller's stack, read at R13+128 once the
		/// frame is built. It returns with R0 equal to its entry value and with R4–R7 restored from
		/// the stack.
		/// </summary>
		public static void FUN_020C8D60(RecompContext ctx) {
			Recomp.NoteEntry(34377056u);
			// Bit 0 of LR marks a Thumb return. It is cleared here so that the LR popped at exit
			// can be compared with this value; a mismatch sends control to the dispatch at the
			// end.
			uint returnAddress = ctx.R14 & 4294967294u;
			// When a resume is pending, the first address that TakePendingResume accepts picks the
			// label to jump to, which skips the prologue. Each listed address is a call's return
			// point or a branch target inside this method. If none matches, execution carries on
			// from the top.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(34377072u)) { goto L0; }
				if (Recomp.TakePendingResume(34377094u)) { goto L1; }
				if (Recomp.TakePendingResume(34377114u)) { goto L2; }
				if (Recomp.TakePendingResume(34377116u)) { goto L3; }
				if (Recomp.TakePendingResume(34377156u)) { goto L4; }
				if (Recomp.TakePendingResume(34377162u)) { goto L5; }
				if (Recomp.TakePendingResume(34377180u)) { goto L6; }
				if (Recomp.TakePendingResume(34377196u)) { goto L7; }
				if (Recomp.TakePendingResume(34377202u)) { goto L8; }
				if (Recomp.TakePendingResume(34377230u)) { goto L9; }
				if (Recomp.TakePendingResume(34377268u)) { goto L10; }
				if (Recomp.TakePendingResume(34377276u)) { goto L11; }
				if (Recomp.TakePendingResume(34377284u)) { goto L12; }
				if (Recomp.TakePendingResume(34377290u)) { goto L13; }
				if (Recomp.TakePendingResume(34377300u)) { goto L14; }
				if (Recomp.TakePendingResume(34377308u)) { goto L15; }
				if (Recomp.TakePendingResume(34377314u)) { goto L16; }
				if (Recomp.TakePendingResume(34377322u)) { goto L17; }
				if (Recomp.TakePendingResume(34377328u)) { goto L18; }
				if (Recomp.TakePendingResume(34377348u)) { goto L19; }
				if (Recomp.TakePendingResume(34377360u)) { goto L20; }
				if (Recomp.TakePendingResume(34377370u)) { goto L21; }
				if (Recomp.TakePendingResume(34377376u)) { goto L22; }
				if (Recomp.TakePendingResume(34377386u)) { goto L23; }
				if (Recomp.TakePendingResume(34377388u)) { goto L24; }
				if (Recomp.TakePendingResume(34377394u)) { goto L25; }
				if (Recomp.TakePendingResume(34377400u)) { goto L26; }
				if (Recomp.TakePendingResume(34377408u)) { goto L27; }
				if (Recomp.TakePendingResume(34377412u)) { goto L28; }
				if (Recomp.TakePendingResume(34377416u)) { goto L29; }
				if (Recomp.TakePendingResume(34377428u)) { goto L30; }
				if (Recomp.TakePendingResume(34377438u)) { goto L31; }
				if (Recomp.TakePendingResume(34377444u)) { goto L32; }
				if (Recomp.TakePendingResume(34377454u)) { goto L33; }
				if (Recomp.TakePendingResume(34377456u)) { goto L34; }
				if (Recomp.TakePendingResume(34377462u)) { goto L35; }
				if (Recomp.TakePendingResume(34377468u)) { goto L36; }
				if (Recomp.TakePendingResume(34377476u)) { goto L37; }
				if (Recomp.TakePendingResume(34377478u)) { goto L38; }
				if (Recomp.TakePendingResume(34377492u)) { goto L39; }
				if (Recomp.TakePendingResume(34377502u)) { goto L40; }
				if (Recomp.TakePendingResume(34377508u)) { goto L41; }
				if (Recomp.TakePendingResume(34377518u)) { goto L42; }
				if (Recomp.TakePendingResume(34377520u)) { goto L43; }
				if (Recomp.TakePendingResume(34377526u)) { goto L44; }
				if (Recomp.TakePendingResume(34377532u)) { goto L45; }
				if (Recomp.TakePendingResume(34377540u)) { goto L46; }
				if (Recomp.TakePendingResume(34377542u)) { goto L47; }
				if (Recomp.TakePendingResume(34377556u)) { goto L48; }
				if (Recomp.TakePendingResume(34377566u)) { goto L49; }
				if (Recomp.TakePendingResume(34377572u)) { goto L50; }
				if (Recomp.TakePendingResume(34377582u)) { goto L51; }
				if (Recomp.TakePendingResume(34377584u)) { goto L52; }
				if (Recomp.TakePendingResume(34377590u)) { goto L53; }
				if (Recomp.TakePendingResume(34377596u)) { goto L54; }
				if (Recomp.TakePendingResume(34377604u)) { goto L55; }
				if (Recomp.TakePendingResume(34377608u)) { goto L56; }
				if (Recomp.TakePendingResume(34377610u)) { goto L57; }
				if (Recomp.TakePendingResume(34377620u)) { goto L58; }
				if (Recomp.TakePendingResume(34377624u)) { goto L59; }
			}
			// Costs are charged per block: FetchCycles for the instructions run, JumpCycles for
			// each taken branch or call, and ReadWordCycles for each constant loaded from a
			// literal address.
			Scheduler.Cycles += CPUTiming.FetchCycles(34377056u, 8, true);
			Recomp.NoteBlock(ctx, 34377056u);
			// Pending scheduler events are handled before the body once the cycle counter reaches
			// NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34377056u); }
			// Pushes R4–R7 and LR as a 20-byte block below the current stack pointer, lowest
			// register at the lowest address. The epilogue reads them back from the same offsets
			// and also subtracts SequentialSaving for its five loads.
			uint frame = ctx.R13 - 20u;
			Memory.Write32(frame, ctx.R4);
			Memory.Write32(frame + 4u, ctx.R5);
			Memory.Write32(frame + 8u, ctx.R6);
			Memory.Write32(frame + 12u, ctx.R7);
			Memory.Write32(frame + 16u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
			ctx.R13 = (ctx.R13 - 20u);
			// Reserves 108 bytes of locals, so the caller's stack now starts at R13+128 (108+20).
			// Slots +0, +4 and +8 carry outgoing stack arguments; +12, +60 and +96 are buffers
			// passed by address; +48, +52 and +56 lie inside the 48 bytes between +12 and +60.
			ctx.R13 = (ctx.R13 - 108u);
			// The arguments move to callee-saved registers so that they survive the calls: R4
			// keeps R0 (the structure written to throughout), R5 keeps R1, R7 keeps R2 and R6
			// keeps R3.
			ctx.R4 = ctx.R0;
			ctx.R5 = ctx.R1;
			ctx.R7 = ctx.R2;
			uint p1 = ctx.R3;
			uint p2 = 0u;
			// Adding zero models a flag-setting move. The value is unchanged and N and Z follow
			// it, while C and V always come out false because the sum cannot wrap. The same
			// pattern recurs throughout.
			uint r14_1 = (uint)(p1 + p2);
			ctx.N = (int)r14_1 < 0;
			ctx.Z = r14_1 == 0u;
			ctx.C = r14_1 < p1;
			ctx.V = (int)((uint)((p1 ^ r14_1) & (p2 ^ r14_1))) < 0;
			ctx.R6 = r14_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(34370752u, true);
			// R14 gets the return point with bit 0 set, marking Thumb state. PushActiveCall
			// records the call-site address without that bit for the length of the call.
			ctx.R14 = 34377073u;
			Recomp.PushActiveCall(34377072u);
			FUN_020C74C0(ctx);
			Recomp.PopActiveCall();
			// If a callee is unwinding, TryResumeAt decides whether execution continues at this
			// call site. When it returns false the method returns at once, without restoring R4–R7
			// or releasing its stack frame.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377072u)) { return; }
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377056u, 8, true) + CPUTiming.FetchCycles(34377088u, 3, true);
			// Two constants from the literal area go to structure offsets 0 and 24, and the
			// caller's R1 goes to offset 104.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377632u);
			ctx.R0 = 34656360u;
			Memory.Write32(ctx.R4 + 104u, ctx.R5);
			Memory.Write32(ctx.R4, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377636u);
			ctx.R0 = 34656408u;
			Memory.Write32(ctx.R4 + 24u, ctx.R0);
			ctx.R0 = ctx.R4;
			// R0 becomes R4+184 through a flag-setting add and then receives the caller's R3,
			// which is held in R6.
			uint r0 = ctx.R0;
			uint r1 = 184u;
			uint r14_3 = (uint)(r0 + r1);
			ctx.N = (int)r14_3 < 0;
			ctx.Z = r14_3 == 0u;
			ctx.C = r14_3 < r0;
			ctx.V = (int)((uint)((r0 ^ r14_3) & (r1 ^ r14_3))) < 0;
			ctx.R0 = r14_3;
			Memory.Write32(ctx.R0, ctx.R6);
			// The byte at offset 6 of the R1 argument is passed to FUN_02098988. Whether the
			// result is zero decides the byte stored at structure offset 120.
			ctx.R0 = Memory.Read8(ctx.R5 + 6u);
			Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
			ctx.R14 = 34377095u;
			Recomp.PushActiveCall(34377094u);
			FUN_02098988(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377094u)) { return; }
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377088u, 2, true);
			// A zero result stores 2. Otherwise the byte at result+109 indexes a table with a
			// stride of 176 bytes, and that entry's first byte is used; for index 3 the read is
			// from 35282678 + 528.
			r1 = ctx.R0;
			ctx.Z = r1 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377114u, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34377088u, 8, true);
				ctx.R0 += 109u;
				ctx.R1 = Memory.Read8(ctx.R0);
				ctx.R0 = 176u;
				ctx.R2 = ctx.R1;
				uint entryOffset = (uint)(ctx.R0 * ctx.R2);
				ctx.R2 = entryOffset;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34377640u);
				ctx.R0 = 35282678u;
				ctx.R1 = Memory.Read8((ctx.R0) + (ctx.R2));
				Scheduler.Cycles += CPUTiming.JumpCycles(34377116u, true);
				goto L3;
			}
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377088u, 1, true);
			ctx.R1 = 2u;
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377088u, 2, true) + CPUTiming.FetchCycles(34377120u, 16, true) + CPUTiming.FetchCycles(34377152u, 2, true);
			ctx.R0 = ctx.R4;
			ctx.R0 += 120u;
			Memory.Write8(ctx.R0, (byte)ctx.R1);
			ctx.R0 = 6u;
			ctx.R0 <<= 12;
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 4u, ctx.R0);
			ctx.R0 = 3u;
			Memory.Write32(ctx.R13 + 8u, ctx.R0);
			ctx.R2 = Loads.Halfword(ctx.R5 + 4u);
			ctx.R3 = 6u;
			ctx.R0 = ctx.R4;
			// The table index is the halfword at offset 4 of the R1 argument. For a halfword of
			// 10, the byte is read from 34624233 + 60.
			uint tableOffset = (uint)(ctx.R2 * ctx.R3);
			ctx.R3 = tableOffset;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377644u);
			ctx.R2 = 34624233u;
			ctx.R1 = 2u;
			ctx.R2 = Memory.Read8((ctx.R2) + (ctx.R3));
			uint p1_1 = ctx.R7;
			uint p2_1 = 0u;
			uint r14_7 = (uint)(p1_1 + p2_1);
			ctx.N = (int)r14_7 < 0;
			ctx.Z = r14_7 == 0u;
			ctx.C = r14_7 < p1_1;
			ctx.V = (int)((uint)((p1_1 ^ r14_7) & (p2_1 ^ r14_7))) < 0;
			ctx.R3 = r14_7;
			Scheduler.Cycles += CPUTiming.JumpCycles(34357968u, true);
			ctx.R14 = 34377157u;
			Recomp.PushActiveCall(34377156u);
			FUN_020C42D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377156u)) { return; }
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377152u, 3, true);
			uint p1_2 = ctx.R5;
			uint p2_2 = 0u;
			uint r14_9 = (uint)(p1_2 + p2_2);
			ctx.N = (int)r14_9 < 0;
			ctx.Z = r14_9 == 0u;
			ctx.C = r14_9 < p1_2;
			ctx.V = (int)((uint)((p1_2 ^ r14_9) & (p2_2 ^ r14_9))) < 0;
			ctx.R0 = r14_9;
			Scheduler.Cycles += CPUTiming.JumpCycles(34158260u, true);
			ctx.R14 = 34377163u;
			Recomp.PushActiveCall(34377162u);
			FUN_020936B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377162u)) { return; }
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377152u, 9, true);
			// The byte at structure offset 136 is written as a halfword at offset 18 of the
			// returned block. FUN_02092380 is then called with R0 = 1 and R1 = that block.
			ctx.R6 = ctx.R0;
			ctx.R0 = ctx.R4;
			ctx.R0 += 136u;
			ctx.R0 = Memory.Read8(ctx.R0);
			uint p1_3 = ctx.R6;
			uint p2_3 = 0u;
			uint r14_11 = (uint)(p1_3 + p2_3);
			ctx.C = r14_11 < p1_3;
			ctx.V = (int)((uint)((p1_3 ^ r14_11) & (p2_3 ^ r14_11))) < 0;
			ctx.R1 = r14_11;
			Memory.Write16(ctx.R6 + 18u, (ushort)ctx.R0);
			uint imm_1 = 1u;
			ctx.N = (int)imm_1 < 0;
			ctx.Z = imm_1 == 0u;
			ctx.R0 = imm_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(34153344u, true);
			ctx.R14 = 34377181u;
			Recomp.PushActiveCall(34377180u);
			FUN_02092380(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377180u)) { return; }
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377152u, 2, true) + CPUTiming.FetchCycles(34377184u, 1, true);
			// The low byte of the signed halfword at block offset 16 is copied to structure offset
			// 121 only when the byte at block offset 14 equals 5. Any other value leaves offset
			// 121 untouched.
			ctx.R0 = Memory.Read8(ctx.R6 + 14u);
			uint r0_4 = ctx.R0 - 5u;
			ctx.Z = r0_4 == 0u;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377196u, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34377184u, 5, true);
				ctx.R0 = 16u;
				ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 += 121u;
				Memory.Write8(ctx.R0, (byte)ctx.R1);
			}
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377184u, 3, true);
			// The returned block is then handed to FUN_020936EC.
			uint p1_4 = ctx.R6;
			uint p2_4 = 0u;
			uint r14_15 = (uint)(p1_4 + p2_4);
			ctx.N = (int)r14_15 < 0;
			ctx.Z = r14_15 == 0u;
			ctx.C = r14_15 < p1_4;
			ctx.V = (int)((uint)((p1_4 ^ r14_15) & (p2_4 ^ r14_15))) < 0;
			ctx.R0 = r14_15;
			Scheduler.Cycles += CPUTiming.JumpCycles(34158316u, true);
			ctx.R14 = 34377203u;
			Recomp.PushActiveCall(34377202u);
			FUN_020936EC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377202u)) { return; }
			L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377184u, 6, true);
			// Structure offsets 112 and 116 are cleared. FUN_020C499C runs only when the word at
			// structure offset 48 is zero, with R0 = structure, R1 = 0, R2 = 0, R3 = 4096 (1<<12)
			// and stack arguments 0 and 1.
			ctx.R1 = 0u;
			ctx.R0 = Loads.Word(ctx.R4 + 48u);
			Memory.Write32(ctx.R4 + 116u, ctx.R1);
			Memory.Write32(ctx.R4 + 112u, ctx.R1);
			uint r0_6 = ctx.R0;
			ctx.Z = r0_6 == 0u;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377230u, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34377184u, 1, true) + CPUTiming.FetchCycles(34377216u, 7, true);
				Memory.Write32(ctx.R13, ctx.R1);
				ctx.R3 = 1u;
				Memory.Write32(ctx.R13 + 4u, ctx.R3);
				ctx.R0 = ctx.R4;
				uint p1_5 = ctx.R1;
				uint p2_5 = 0u;
				uint r14_19 = (uint)(p1_5 + p2_5);
				ctx.V = (int)((uint)((p1_5 ^ r14_19) & (p2_5 ^ r14_19))) < 0;
				ctx.R2 = r14_19;
				uint im_1 = ctx.R3 << 12;
				ctx.N = (int)im_1 < 0;
				ctx.Z = im_1 == 0u;
				// The carry is bit 20 of the unshifted value, which is the last bit shifted out by
				// a left shift of 12; for R3 = 1 it is clear.
				ctx.C = (ctx.R3 & 1048576u) != 0u;
				ctx.R3 = im_1;
				Scheduler.Cycles += CPUTiming.JumpCycles(34359708u, true);
				ctx.R14 = 34377231u;
				Recomp.PushActiveCall(34377230u);
				FUN_020C499C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377230u)) { return; }
			}
			L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377216u, 9, true) + CPUTiming.FetchCycles(34377248u, 6, true);
			// The same 6-byte-stride table is indexed again by the halfword at offset 4 of the R1
			// argument. Its byte then serves as a word index into a second table at 34637952, and
			// the selected word goes to structure offset 180. A byte of 7 reads 34637952 + 28.
			ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
			ctx.R0 = 6u;
			ctx.R2 = ctx.R1;
			uint lookupOffset = (uint)(ctx.R0 * ctx.R2);
			ctx.R2 = lookupOffset;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377644u);
			ctx.R0 = 34624233u;
			ctx.R0 = Memory.Read8((ctx.R0) + (ctx.R2));
			ctx.R1 = ctx.R0 << 2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377648u);
			ctx.R0 = 34637952u;
			ctx.R1 = Loads.Word((ctx.R0) + (ctx.R1));
			ctx.R0 = ctx.R4;
			ctx.R0 += 180u;
			Memory.Write32(ctx.R0, ctx.R1);
			// R13+128 is the first word the caller left on its stack, just above the 20-byte saved
			// block. Comparing it with zero sets C and clears V, as a compare against zero does.
			ctx.R0 = Loads.Word(ctx.R13 + 128u);
			uint l0 = ctx.R0;
			ctx.N = (int)l0 < 0;
			ctx.Z = l0 == 0u;
			ctx.C = true;
			ctx.V = false;
			// A zero stack word takes the L12 path. Any other value takes the path through the
			// buffers at R13+60 and R13+96.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377284u, true);
				goto L12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377248u, 4, true);
			// The buffer at R13+60 is prepared by FUN_01FF865C and kept in R5, since the R1
			// argument is no longer read on this path. This call is charged a fixed 2 cycles
			// rather than through JumpCycles.
			ctx.R5 = ctx.R13 + 60u;
			uint p1_7 = ctx.R5;
			uint p2_7 = 0u;
			uint r14_25 = (uint)(p1_7 + p2_7);
			ctx.N = (int)r14_25 < 0;
			ctx.Z = r14_25 == 0u;
			ctx.C = r14_25 < p1_7;
			ctx.V = (int)((uint)((p1_7 ^ r14_25) & (p2_7 ^ r14_25))) < 0;
			ctx.R0 = r14_25;
			Scheduler.Cycles += 2L;
			ctx.R14 = 34377269u;
			Recomp.PushActiveCall(34377268u);
			FUN_01FF865C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377268u)) { return; }
			L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377248u, 4, true);
			// FUN_02095118 gets R0 = R13+96 and R1 = the caller's stack word.
			ctx.R1 = Loads.Word(ctx.R13 + 128u);
			ctx.R0 = ctx.R13 + 96u;
			Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
			ctx.R14 = 34377277u;
			Recomp.PushActiveCall(34377276u);
			FUN_02095118(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377276u)) { return; }
			L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377248u, 2, true) + CPUTiming.FetchCycles(34377280u, 2, true);
			// On this path the final call gets R0 = structure, R1 = caller's R2 and R2 = the
			// buffer at R13+60.
			ctx.R0 = ctx.R4;
			ctx.R1 = ctx.R7;
			uint p1_9 = ctx.R5;
			uint p2_9 = 0u;
			uint r14_29 = (uint)(p1_9 + p2_9);
			ctx.N = (int)r14_29 < 0;
			ctx.Z = r14_29 == 0u;
			ctx.C = r14_29 < p1_9;
			ctx.V = (int)((uint)((p1_9 ^ r14_29) & (p2_9 ^ r14_29))) < 0;
			ctx.R2 = r14_29;
			Scheduler.Cycles += CPUTiming.JumpCycles(34377620u, true);
			goto L58;
			L12:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377280u, 3, true);
			// R5 still holds the R1 argument here, so its byte at offset 7 goes through
			// FUN_02098988, the same routine used earlier for offset 6.
			ctx.R0 = Memory.Read8(ctx.R5 + 7u);
			Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
			ctx.R14 = 34377291u;
			Recomp.PushActiveCall(34377290u);
			FUN_02098988(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377290u)) { return; }
			L13:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377280u, 2, true);
			uint l1 = ctx.R0;
			ctx.N = (int)l1 < 0;
			ctx.Z = l1 == 0u;
			ctx.C = true;
			ctx.V = false;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377308u, true);
				goto L15;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377280u, 3, true);
			// A non-zero result is used as a pointer whose first word points to a table of code
			// addresses. The address at offset 12 of that table is called through LookupFunc with
			// the result still in R0, and bit 0 of the target decides the state passed to
			// JumpCycles.
			ctx.R1 = Loads.Word(ctx.R0);
			ctx.R1 = Loads.Word(ctx.R1 + 12u);
			uint jumpTarget = ctx.R1;
			ctx.R14 = 34377301u;
			Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
			ctx.R14 = 34377301u;
			Recomp.LookupFunc(jumpTarget)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377300u)) { return; }
			L14:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377280u, 4, true);
			// The indirect call's result becomes R2 for the final call, with R0 = structure and R1
			// = caller's R2.
			ctx.R2 = ctx.R0;
			ctx.R0 = ctx.R4;
			uint p1_11 = ctx.R7;
			uint p2_11 = 0u;
			uint r14_33 = (uint)(p1_11 + p2_11);
			ctx.N = (int)r14_33 < 0;
			ctx.Z = r14_33 == 0u;
			ctx.C = r14_33 < p1_11;
			ctx.V = (int)((uint)((p1_11 ^ r14_33) & (p2_11 ^ r14_33))) < 0;
			ctx.R1 = r14_33;
			Scheduler.Cycles += CPUTiming.JumpCycles(34377620u, true);
			goto L58;
			L15:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377280u, 2, true) + CPUTiming.FetchCycles(34377312u, 1, true);
			// Otherwise the buffer at R13+12 is prepared by FUN_01FF865C. It becomes R2 of the
			// final call, and the slots at R13+48, +52 and +56 written below lie inside it.
			ctx.R0 = ctx.R13 + 12u;
			Scheduler.Cycles += 2L;
			ctx.R14 = 34377315u;
			Recomp.PushActiveCall(34377314u);
			FUN_01FF865C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377314u)) { return; }
			L16:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377312u, 4, true);
			// FUN_02034920 is called with 4, which is also kept in R5 for the cases below.
			ctx.R0 = 4u;
			uint im_2 = 4u;
			ctx.N = (int)im_2 < 0;
			ctx.Z = im_2 == 0u;
			ctx.R5 = im_2;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377323u;
			Recomp.PushActiveCall(34377322u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377322u)) { return; }
			L17:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377312u, 2, true);
			// Any result above 3 (unsigned) skips the table and goes to L57 without writing R13+48
			// or R13+52. Results 0 to 3 index the table.
			uint p1_12 = ctx.R0;
			uint r0_17 = p1_12 - 3u;
			ctx.Z = r0_17 == 0u;
			ctx.C = p1_12 >= 3u;
			if (!ctx.C || ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377328u, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34377312u, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34377610u, true);
				goto L57;
			}
			L18:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377312u, 6, true);
			// Each table entry is a halfword at 34377334 + 6 + 2×index, so index 2 reads at
			// 34377344. The shift pair sign-extends the entry, which is then added to 34377342 to
			// form the branch target.
			uint p1_13 = ctx.R0;
			uint p2_13 = ctx.R0;
			uint r14_37 = (uint)(p1_13 + p2_13);
			ctx.V = (int)((uint)((p1_13 ^ r14_37) & (p2_13 ^ r14_37))) < 0;
			ctx.R0 = r14_37;
			ctx.R0 += 34377334u;
			ctx.R0 = Loads.Halfword((ctx.R0) + (6u));
			ctx.R0 <<= 16;
			uint signExtended = (uint)((int)ctx.R0 >> 16);
			ctx.C = (ctx.R0 & 32768u) != 0u;
			ctx.R0 = signExtended;
			uint branchTarget = (uint)(34377342u + ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, true);
			// Only the four targets listed are handled; any other computed target throws
			// SwitchError.
			uint switchKey = branchTarget & 4294967294u;
			switch (switchKey) {
			case 34377348u: goto L19;
			case 34377416u: goto L29;
			case 34377478u: goto L38;
			case 34377542u: goto L47;
			default:
				throw Recomp.SwitchError("FUN_020C8D60", 34377338u, branchTarget);
			}
			L19:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377344u, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377652u);
			ctx.R0 = 4294885376u;
			ctx.R5 += 252u;
			Memory.Write32(ctx.R13 + 52u, ctx.R0);
			uint p1_15 = ctx.R5;
			uint p2_15 = 0u;
			uint r14_43 = (uint)(p1_15 + p2_15);
			ctx.N = (int)r14_43 < 0;
			ctx.Z = r14_43 == 0u;
			ctx.C = r14_43 < p1_15;
			ctx.V = (int)((uint)((p1_15 ^ r14_43) & (p2_15 ^ r14_43))) < 0;
			ctx.R0 = r14_43;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377361u;
			Recomp.PushActiveCall(34377360u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377360u)) { return; }
			L20:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377344u, 2, true);
			// The first FUN_020334920 result on R5 only decides the branch. Non-zero calls it
			// again, shifts that result left by 12 and passes FUN_020182C8's output as R1 to
			// FUN_02018F44 with R0 = 1056964608 (63<<24). Zero does the same conversion but calls
			// FUN_02019174 with the operands swapped.
			uint l2 = ctx.R0;
			ctx.Z = l2 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377388u, true);
				goto L24;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377344u, 3, true);
			uint p1_16 = ctx.R5;
			uint p2_16 = 0u;
			uint r14_46 = (uint)(p1_16 + p2_16);
			ctx.N = (int)r14_46 < 0;
			ctx.Z = r14_46 == 0u;
			ctx.C = r14_46 < p1_16;
			ctx.V = (int)((uint)((p1_16 ^ r14_46) & (p2_16 ^ r14_46))) < 0;
			ctx.R0 = r14_46;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377371u;
			Recomp.PushActiveCall(34377370u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377370u)) { return; }
			L21:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377344u, 3, true);
			uint im_3 = ctx.R0 << 12;
			ctx.N = (int)im_3 < 0;
			ctx.Z = im_3 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_3;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377377u;
			Recomp.PushActiveCall(34377376u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377376u)) { return; }
			L22:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377376u, 5, true);
			uint p1_18 = ctx.R0;
			uint p2_18 = 0u;
			uint r14_51 = (uint)(p1_18 + p2_18);
			ctx.V = (int)((uint)((p1_18 ^ r14_51) & (p2_18 ^ r14_51))) < 0;
			ctx.R1 = r14_51;
			ctx.R0 = 63u;
			uint im_4 = ctx.R0 << 24;
			ctx.N = (int)im_4 < 0;
			ctx.Z = im_4 == 0u;
			ctx.C = (ctx.R0 & 256u) != 0u;
			ctx.R0 = im_4;
			Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
			ctx.R14 = 34377387u;
			Recomp.PushActiveCall(34377386u);
			FUN_02018F44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377386u)) { return; }
			L23:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377376u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377408u, true);
			// Both branches meet at L27.
			goto L27;
			L24:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377376u, 3, true);
			uint p1_19 = ctx.R5;
			uint p2_19 = 0u;
			uint r14_55 = (uint)(p1_19 + p2_19);
			ctx.N = (int)r14_55 < 0;
			ctx.Z = r14_55 == 0u;
			ctx.C = r14_55 < p1_19;
			ctx.V = (int)((uint)((p1_19 ^ r14_55) & (p2_19 ^ r14_55))) < 0;
			ctx.R0 = r14_55;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377395u;
			Recomp.PushActiveCall(34377394u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377394u)) { return; }
			L25:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377376u, 3, true);
			uint im_5 = ctx.R0 << 12;
			ctx.N = (int)im_5 < 0;
			ctx.Z = im_5 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_5;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377401u;
			Recomp.PushActiveCall(34377400u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377400u)) { return; }
			L26:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377376u, 4, true);
			ctx.R1 = 63u;
			uint im_6 = ctx.R1 << 24;
			ctx.N = (int)im_6 < 0;
			ctx.Z = im_6 == 0u;
			ctx.C = (ctx.R1 & 256u) != 0u;
			ctx.R1 = im_6;
			Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
			ctx.R14 = 34377409u;
			Recomp.PushActiveCall(34377408u);
			FUN_02019174(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377408u)) { return; }
			L27:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 2, true);
			// L27 starts a block of its own, so the scheduler check runs again here. Control from
			// L19 and from L38 arrives at this point.
			Recomp.NoteBlock(ctx, 34377408u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34377408u); }
			Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
			ctx.R14 = 34377413u;
			Recomp.PushActiveCall(34377412u);
			FUN_020189D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377412u)) { return; }
			L28:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 2, true);
			// FUN_020189D8's result is stored at R13+48, then control joins the shared tail at
			// L57.
			Memory.Write32(ctx.R13 + 48u, ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377610u, true);
			goto L57;
			L29:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 6, true);
			// Stores the same literal constant as L19 but at R13+48, and passes 192 instead of 256
			// to FUN_02034920.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34377652u);
			ctx.R0 = 4294885376u;
			ctx.R5 = 192u;
			Memory.Write32(ctx.R13 + 48u, ctx.R0);
			uint r5_1 = ctx.R5;
			ctx.N = (int)r5_1 < 0;
			ctx.Z = r5_1 == 0u;
			ctx.R0 = r5_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377429u;
			Recomp.PushActiveCall(34377428u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377428u)) { return; }
			L30:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 2, true);
			uint l3 = ctx.R0;
			ctx.Z = l3 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377456u, true);
				goto L34;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 3, true);
			uint p1_22 = ctx.R5;
			uint p2_22 = 0u;
			uint r14_58 = (uint)(p1_22 + p2_22);
			ctx.N = (int)r14_58 < 0;
			ctx.Z = r14_58 == 0u;
			ctx.C = r14_58 < p1_22;
			ctx.V = (int)((uint)((p1_22 ^ r14_58) & (p2_22 ^ r14_58))) < 0;
			ctx.R0 = r14_58;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377439u;
			Recomp.PushActiveCall(34377438u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377438u)) { return; }
			L31:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377408u, 1, true) + CPUTiming.FetchCycles(34377440u, 2, true);
			uint im_7 = ctx.R0 << 12;
			ctx.N = (int)im_7 < 0;
			ctx.Z = im_7 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_7;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377445u;
			Recomp.PushActiveCall(34377444u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377444u)) { return; }
			L32:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377440u, 5, true);
			uint p1_24 = ctx.R0;
			uint p2_24 = 0u;
			uint r14_63 = (uint)(p1_24 + p2_24);
			ctx.V = (int)((uint)((p1_24 ^ r14_63) & (p2_24 ^ r14_63))) < 0;
			ctx.R1 = r14_63;
			ctx.R0 = 63u;
			uint im_8 = ctx.R0 << 24;
			ctx.N = (int)im_8 < 0;
			ctx.Z = im_8 == 0u;
			ctx.C = (ctx.R0 & 256u) != 0u;
			ctx.R0 = im_8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
			ctx.R14 = 34377455u;
			Recomp.PushActiveCall(34377454u);
			FUN_02018F44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377454u)) { return; }
			L33:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377440u, 1, true);
			// Both branches meet at L37, which forwards to L55.
			Scheduler.Cycles += CPUTiming.JumpCycles(34377476u, true);
			goto L37;
			L34:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377440u, 3, true);
			uint p1_25 = ctx.R5;
			uint p2_25 = 0u;
			uint r14_67 = (uint)(p1_25 + p2_25);
			ctx.N = (int)r14_67 < 0;
			ctx.Z = r14_67 == 0u;
			ctx.C = r14_67 < p1_25;
			ctx.V = (int)((uint)((p1_25 ^ r14_67) & (p2_25 ^ r14_67))) < 0;
			ctx.R0 = r14_67;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377463u;
			Recomp.PushActiveCall(34377462u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377462u)) { return; }
			L35:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377440u, 3, true);
			uint im_9 = ctx.R0 << 12;
			ctx.N = (int)im_9 < 0;
			ctx.Z = im_9 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_9;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377469u;
			Recomp.PushActiveCall(34377468u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377468u)) { return; }
			L36:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377440u, 2, true) + CPUTiming.FetchCycles(34377472u, 2, true);
			ctx.R1 = 63u;
			uint im_10 = ctx.R1 << 24;
			ctx.N = (int)im_10 < 0;
			ctx.Z = im_10 == 0u;
			ctx.C = (ctx.R1 & 256u) != 0u;
			ctx.R1 = im_10;
			Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
			ctx.R14 = 34377477u;
			Recomp.PushActiveCall(34377476u);
			FUN_02019174(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377476u)) { return; }
			L37:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377472u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377604u, true);
			goto L55;
			L38:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377472u, 7, true);
			// 53<<14 = 868352 is stored at R13+52, and R5 (still 4) plus 252 gives 256 again.
			ctx.R0 = 53u;
			ctx.R0 <<= 14;
			ctx.R5 += 252u;
			Memory.Write32(ctx.R13 + 52u, ctx.R0);
			uint p1_28 = ctx.R5;
			uint p2_28 = 0u;
			uint r14_72 = (uint)(p1_28 + p2_28);
			ctx.N = (int)r14_72 < 0;
			ctx.Z = r14_72 == 0u;
			ctx.C = r14_72 < p1_28;
			ctx.V = (int)((uint)((p1_28 ^ r14_72) & (p2_28 ^ r14_72))) < 0;
			ctx.R0 = r14_72;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377493u;
			Recomp.PushActiveCall(34377492u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377492u)) { return; }
			L39:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377472u, 2, true);
			uint l4 = ctx.R0;
			ctx.Z = l4 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377520u, true);
				goto L43;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377472u, 3, true);
			uint p1_29 = ctx.R5;
			uint p2_29 = 0u;
			uint r14_76 = (uint)(p1_29 + p2_29);
			ctx.N = (int)r14_76 < 0;
			ctx.Z = r14_76 == 0u;
			ctx.C = r14_76 < p1_29;
			ctx.V = (int)((uint)((p1_29 ^ r14_76) & (p2_29 ^ r14_76))) < 0;
			ctx.R0 = r14_76;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377503u;
			Recomp.PushActiveCall(34377502u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377502u)) { return; }
			L40:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377472u, 1, true) + CPUTiming.FetchCycles(34377504u, 2, true);
			uint im_11 = ctx.R0 << 12;
			ctx.N = (int)im_11 < 0;
			ctx.Z = im_11 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_11;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377509u;
			Recomp.PushActiveCall(34377508u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377508u)) { return; }
			L41:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377504u, 5, true);
			uint p1_31 = ctx.R0;
			uint p2_31 = 0u;
			uint r14_80 = (uint)(p1_31 + p2_31);
			ctx.V = (int)((uint)((p1_31 ^ r14_80) & (p2_31 ^ r14_80))) < 0;
			ctx.R1 = r14_80;
			ctx.R0 = 63u;
			uint im_12 = ctx.R0 << 24;
			ctx.N = (int)im_12 < 0;
			ctx.Z = im_12 == 0u;
			ctx.C = (ctx.R0 & 256u) != 0u;
			ctx.R0 = im_12;
			Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
			ctx.R14 = 34377519u;
			Recomp.PushActiveCall(34377518u);
			FUN_02018F44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377518u)) { return; }
			L42:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377504u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377540u, true);
			goto L46;
			L43:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377504u, 3, true);
			uint p1_32 = ctx.R5;
			uint p2_32 = 0u;
			uint r14_84 = (uint)(p1_32 + p2_32);
			ctx.N = (int)r14_84 < 0;
			ctx.Z = r14_84 == 0u;
			ctx.C = r14_84 < p1_32;
			ctx.V = (int)((uint)((p1_32 ^ r14_84) & (p2_32 ^ r14_84))) < 0;
			ctx.R0 = r14_84;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377527u;
			Recomp.PushActiveCall(34377526u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377526u)) { return; }
			L44:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377504u, 3, true);
			uint im_13 = ctx.R0 << 12;
			ctx.N = (int)im_13 < 0;
			ctx.Z = im_13 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_13;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377533u;
			Recomp.PushActiveCall(34377532u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377532u)) { return; }
			L45:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377504u, 2, true) + CPUTiming.FetchCycles(34377536u, 2, true);
			ctx.R1 = 63u;
			uint im_14 = ctx.R1 << 24;
			ctx.N = (int)im_14 < 0;
			ctx.Z = im_14 == 0u;
			ctx.C = (ctx.R1 & 256u) != 0u;
			ctx.R1 = im_14;
			Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
			ctx.R14 = 34377541u;
			Recomp.PushActiveCall(34377540u);
			FUN_02019174(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377540u)) { return; }
			L46:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377536u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377408u, true);
			goto L27;
			L47:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377536u, 7, true);
			// 69<<14 = 1130496 goes to R13+48; the carry is bit 18 of 69, which is clear.
			ctx.R0 = 69u;
			uint im_15 = ctx.R0 << 14;
			ctx.C = (ctx.R0 & 262144u) != 0u;
			ctx.R0 = im_15;
			Memory.Write32(ctx.R13 + 48u, ctx.R0);
			ctx.R0 = 192u;
			uint im_16 = 192u;
			ctx.N = (int)im_16 < 0;
			ctx.Z = im_16 == 0u;
			ctx.R5 = im_16;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377557u;
			Recomp.PushActiveCall(34377556u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377556u)) { return; }
			L48:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377536u, 2, true);
			uint l5 = ctx.R0;
			ctx.Z = l5 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34377584u, true);
				goto L52;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34377536u, 3, true);
			uint p1_34 = ctx.R5;
			uint p2_34 = 0u;
			uint r14_89 = (uint)(p1_34 + p2_34);
			ctx.N = (int)r14_89 < 0;
			ctx.Z = r14_89 == 0u;
			ctx.C = r14_89 < p1_34;
			ctx.V = (int)((uint)((p1_34 ^ r14_89) & (p2_34 ^ r14_89))) < 0;
			ctx.R0 = r14_89;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377567u;
			Recomp.PushActiveCall(34377566u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377566u)) { return; }
			L49:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377536u, 1, true) + CPUTiming.FetchCycles(34377568u, 2, true);
			uint im_17 = ctx.R0 << 12;
			ctx.N = (int)im_17 < 0;
			ctx.Z = im_17 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_17;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377573u;
			Recomp.PushActiveCall(34377572u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377572u)) { return; }
			L50:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377568u, 5, true);
			uint p1_36 = ctx.R0;
			uint p2_36 = 0u;
			uint r14_93 = (uint)(p1_36 + p2_36);
			ctx.V = (int)((uint)((p1_36 ^ r14_93) & (p2_36 ^ r14_93))) < 0;
			ctx.R1 = r14_93;
			ctx.R0 = 63u;
			uint im_18 = ctx.R0 << 24;
			ctx.N = (int)im_18 < 0;
			ctx.Z = im_18 == 0u;
			ctx.C = (ctx.R0 & 256u) != 0u;
			ctx.R0 = im_18;
			Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
			ctx.R14 = 34377583u;
			Recomp.PushActiveCall(34377582u);
			FUN_02018F44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377582u)) { return; }
			L51:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377568u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34377604u, true);
			goto L55;
			L52:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377568u, 3, true);
			uint p1_37 = ctx.R5;
			uint p2_37 = 0u;
			uint r14_97 = (uint)(p1_37 + p2_37);
			ctx.N = (int)r14_97 < 0;
			ctx.Z = r14_97 == 0u;
			ctx.C = r14_97 < p1_37;
			ctx.V = (int)((uint)((p1_37 ^ r14_97) & (p2_37 ^ r14_97))) < 0;
			ctx.R0 = r14_97;
			Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
			ctx.R14 = 34377591u;
			Recomp.PushActiveCall(34377590u);
			FUN_02034920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377590u)) { return; }
			L53:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377568u, 3, true);
			uint im_19 = ctx.R0 << 12;
			ctx.N = (int)im_19 < 0;
			ctx.Z = im_19 == 0u;
			ctx.C = (ctx.R0 & 1048576u) != 0u;
			ctx.R0 = im_19;
			Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
			ctx.R14 = 34377597u;
			Recomp.PushActiveCall(34377596u);
			FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377596u)) { return; }
			L54:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377568u, 2, true) + CPUTiming.FetchCycles(34377600u, 2, true);
			ctx.R1 = 63u;
			uint im_20 = ctx.R1 << 24;
			ctx.N = (int)im_20 < 0;
			ctx.Z = im_20 == 0u;
			ctx.C = (ctx.R1 & 256u) != 0u;
			ctx.R1 = im_20;
			Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
			ctx.R14 = 34377605u;
			Recomp.PushActiveCall(34377604u);
			FUN_02019174(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377604u)) { return; }
			L55:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377600u, 2, true);
			// The cases from L29 and L47 end here: FUN_020189D8 is called and its result is stored
			// at R13+52.
			Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
			ctx.R14 = 34377609u;
			Recomp.PushActiveCall(34377608u);
			FUN_020189D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377608u)) { return; }
			L56:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377600u, 1, true);
			Memory.Write32(ctx.R13 + 52u, ctx.R0);
			L57:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377600u, 5, true);
			// Shared tail for the table cases and for results above 3. The word at offset 44 of
			// the caller's R2 is copied to R13+56, and the final call gets R0 = structure, R1 =
			// caller's R2 and R2 = the buffer at R13+12.
			ctx.R0 = Loads.Word(ctx.R7 + 44u);
			ctx.R1 = ctx.R7;
			Memory.Write32(ctx.R13 + 56u, ctx.R0);
			uint p1_41 = ctx.R4;
			uint p2_41 = 0u;
			uint r14_107 = (uint)(p1_41 + p2_41);
			ctx.N = (int)r14_107 < 0;
			ctx.Z = r14_107 == 0u;
			ctx.C = r14_107 < p1_41;
			ctx.V = (int)((uint)((p1_41 ^ r14_107) & (p2_41 ^ r14_107))) < 0;
			ctx.R0 = r14_107;
			ctx.R2 = ctx.R13 + 12u;
			L58:
			Scheduler.Cycles += CPUTiming.FetchCycles(34377600u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34376456u, true);
			ctx.R14 = 34377625u;
			Recomp.PushActiveCall(34377624u);
			FUN_020C8B08(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34377624u)) { return; }
			L59:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34377600u, 3, true);
			// FUN_020C8B08's return value is overwritten, because R0 is set back to the structure
			// address that came in as R0.
			uint p1_42 = ctx.R4;
			uint p2_42 = 0u;
			uint r14_109 = (uint)(p1_42 + p2_42);
			ctx.N = (int)r14_109 < 0;
			ctx.Z = r14_109 == 0u;
			ctx.C = r14_109 < p1_42;
			ctx.V = (int)((uint)((p1_42 ^ r14_109) & (p2_42 ^ r14_109))) < 0;
			ctx.R0 = r14_109;
			// Releases the 108 bytes of locals, reloads R4–R7 and the saved LR from the 20-byte
			// block, then pops that block.
			ctx.R13 = ctx.R13 + 108u;
			uint frameBase = ctx.R13;
			ctx.R4 = Memory.Read32(frameBase);
			ctx.R5 = Memory.Read32(frameBase + 4u);
			ctx.R6 = Memory.Read32(frameBase + 8u);
			ctx.R7 = Memory.Read32(frameBase + 12u);
			uint r14_110 = Memory.Read32(frameBase + 16u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 5, false);
			ctx.R13 = (ctx.R13 + 20u);
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_110, (r14_110 & 1U) != 0);
			// The popped LR normally equals the entry LR. If it differs, an address that is a
			// label here continues there, and any other address from 34377058 to 34377655 throws
			// JumpError. Addresses outside that range run through IndirectJump and then TailJump
			// back to the entry return address.
			if ((r14_110 & 0xFFFFFFFEu) != returnAddress) {
			switch (r14_110 & 0xFFFFFFFEu) {
				case 34377114u: goto L2;
				case 34377116u: goto L3;
				case 34377196u: goto L7;
				case 34377230u: goto L9;
				case 34377284u: goto L12;
				case 34377300u: goto L14;
				case 34377308u: goto L15;
				case 34377328u: goto L18;
				case 34377348u: goto L19;
				case 34377388u: goto L24;
				case 34377408u: goto L27;
				case 34377416u: goto L29;
				case 34377456u: goto L34;
				case 34377476u: goto L37;
				case 34377478u: goto L38;
				case 34377520u: goto L43;
				case 34377540u: goto L46;
				case 34377542u: goto L47;
				case 34377584u: goto L52;
				case 34377604u: goto L55;
				case 34377610u: goto L57;
				case 34377620u: goto L58;
			}
				if ((r14_110 & 0xFFFFFFFEu) - 34377058u < 598u) {
					throw Recomp.JumpError("FUN_020C8D60", 34377628u, r14_110);
				}
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, r14_110);
				Recomp.TailJump(ctx, savedLr, returnAddress);
			}
			// Bit 5 of CPSR is set from bit 0 of the return address as it stands at this point. All
			// other bits are kept.
			ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | (((r14_110 & 1u) != 0 ? 1u : 0u) << 5)), 255);
		}
	}
}
