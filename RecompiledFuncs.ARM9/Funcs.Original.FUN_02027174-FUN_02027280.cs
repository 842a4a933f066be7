/*
 * Emulates three ARM Thumb routines over a shared RecompContext register file, emulated Memory and
 * the Scheduler cycle count. Each routine pushes registers to the stack at R13, runs its body,
 * pops them, and charges fetch and access cycles, servicing scheduler events on entry. Calls go
 * out through PushActiveCall/PopActiveCall or LookupFunc. A pending resume lets a routine restart
 * just after a call it already made, skipping the work before that call. FUN_02027174 and
 * FUN_020271A4 both use the halfword at offset 0x138 of the object passed in R0, and FUN_020271A4
 * and FUN_02027280 both pass three stack words to FUN_020011A4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Sets bit 0 of the word at R0+4, stores 0x20FAC5C at R0+0 and the halfword 0x9f4 at
		/// R0+0x138. It then calls the routine found at offset 0xc from the address just stored at
		/// +0, and returns the object pointer in R0.
		/// </summary>
		public static void FUN_02027174(RecompContext ctx) {
			Recomp.NoteEntry(33714548);
			// returnTarget is the caller's R14 with bit 0 cleared. The epilogue compares the
			// popped return address against it to choose between a plain return and a jump
			// elsewhere.
			uint returnTarget = ctx.R14 & ~1u;
			// If a resume is pending for the point just after the indirect call, the prologue and
			// the call are both skipped. Execution then starts at the epilogue loop, which relies
			// on R4 and the stack already holding what the prologue stored.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33714582)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714528, 6, true) + CPUTiming.FetchCycles(33714560, 11, true);
				Recomp.NoteBlock(ctx, 33714548);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33714548);
				uint saveBase = ctx.R13;
				uint saveAddr = saveBase - 0x8;
				// R4 goes to the lower address and LR four bytes above it, then R13 drops by 8.
				// The epilogue reads them back in the same order.
				Memory.Write32(saveAddr, ctx.R4);
				Memory.Write32(saveAddr + 0x4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr, 2, true);
				ctx.R13 = saveBase - 0x8;
				uint op1 = ctx.R0;
				uint op2 = (uint)(0);
				uint res = op1 + op2;
				// Adding zero leaves R0 unchanged, and only V is updated here; N, Z and C keep
				// their earlier values.
				ctx.V = (int)(~((op1 ^ op2)) & (op1 ^ res)) < 0;
				ctx.R4 = res;
				ctx.R2 = Loads.Word(ctx.R4 + 0x4);
				ctx.R1 = (uint)(0x1);
				// Clearing bit 0 and then OR-ing it back in always leaves bit 0 of the word at
				// R4+4 set, whatever its earlier value, and keeps the other bits.
				ctx.R2 = ctx.R2 & ~ctx.R1;
				ctx.R1 = (uint)(0x1);
				ctx.R1 = ctx.R1 | ctx.R2;
				Memory.Write32(ctx.R4 + 0x4, ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714588);
				ctx.R1 = (uint)(0x20FAC5C);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714592);
				ctx.R2 = (uint)(0x9f4);
				Memory.Write32(ctx.R4, ctx.R1);
				ctx.R1 = (uint)(0x4e);
				// 0x4e shifted left by 2 gives the offset 0x138.
				uint _shift3 = ctx.R1 << (int)(0x2);
				ctx.N = (int)_shift3 < 0;
				ctx.Z = _shift3 == 0;
				// For a left shift by 2, the carry is the last bit shifted out, which is bit 30 of
				// the unshifted value.
				ctx.C = (ctx.R1 & (1u << 30)) != 0;
				ctx.R1 = _shift3;

				Memory.Write16(ctx.R4 + ctx.R1, (ushort)(ctx.R2));
				// R1 reloads the word just written at R0+0, then loads the word 0xc past that
				// address; that second word is the call target.
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R1 = Loads.Word(ctx.R1 + 0xc);
				uint jumpTarget7 = ctx.R1;
				// The return address is the resume point plus one, so its bit 0 marks Thumb state.
				ctx.R14 = (uint)(33714583);
				// Bit 0 of the target tells JumpCycles whether the callee is entered in Thumb
				// state.
				Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget7, (jumpTarget7 & 1u) != 0);
				ctx.R14 = (uint)(33714583);
				Recomp.LookupFunc(jumpTarget7)(ctx);
				// If an unwind is in progress and this is not the point where it should resume,
				// the routine returns at once without restoring registers.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714582)) return;
			}
			uint pop9;
			// The loop repeats only when the popped address equals this routine's own resume
			// point. Any other address ends the loop, either with a return or a jump.
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33714560, 2, true);
				// R0 gets R4 plus zero, so the object pointer becomes the return value; N and Z
				// follow it, while C and V always come out clear.
				uint add = ctx.R4;
				uint and = (uint)(0);
				uint res2 = add + and;
				ctx.N = (int)res2 < 0;
				ctx.Z = res2 == 0;
				ctx.C = res2 < add;
				ctx.V = (int)(~((add ^ and)) & (add ^ res2)) < 0;
				ctx.R0 = res2;
				uint sp8 = ctx.R13;
				uint addrAR8 = sp8;
				ctx.R4 = Memory.Read32(addrAR8);
				pop9 = Memory.Read32(addrAR8 + 0x4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addrAR8, 2, false);
				ctx.R13 = sp8 + 0x8;
				Scheduler.Cycles += CPUTiming.JumpCycles(pop9, (pop9 & 1u) != 0);
				if ((pop9 & ~1u) == returnTarget) break;
				if ((pop9 & ~1u) == (uint)(33714582)) continue;
				// An address inside this routine's own range, other than the resume point, raises
				// a JumpError.
				if ((pop9 & ~1u) >= (uint)(33714550)) if ((pop9 & ~1u) < (uint)(33714596)) throw Recomp.JumpError("FUN_02027174", (uint)(33714584), pop9);
				uint retAddr9 = ctx.R14;
				// Any other address is entered through IndirectJump, followed by TailJump with the
				// saved R14 and returnTarget.
				Recomp.IndirectJump(ctx, pop9);
				Recomp.TailJump(ctx, retAddr9, returnTarget);
				break;
			}
			// CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop9 & 1u) << 5), 0b11111111);
		}

		/// <summary>
		/// Prepares the object in R0, kept in R5, through six calls made in a fixed order. Between
		/// the calls it writes fields at offsets built from 0x108. It finishes by passing a pair of
		/// table values, chosen by the halfword at 0x138, to FUN_020011A4.
		/// </summary>
		public static void FUN_020271A4(RecompContext ctx) {
			Recomp.NoteEntry(33714596);
			uint returnTarget = ctx.R14 & ~1u;
			// resumeStage counts how many of the six calls had already returned when a pending
			// resume matched one of their return points; each block guarded by a number up to that
			// count is skipped. For example, a resume at 33714644 gives 3, so only the blocks
			// guarded by 4, 5 and 6 run, followed by the epilogue.
			int resumeStage = 0;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(33714608)) resumeStage = 1;
				else if (Recomp.TakePendingResume(33714616)) resumeStage = 2;
				else if (Recomp.TakePendingResume(33714644)) resumeStage = 3;
				else if (Recomp.TakePendingResume(33714652)) resumeStage = 4;
				else if (Recomp.TakePendingResume(33714750)) resumeStage = 5;
				else if (Recomp.TakePendingResume(33714790)) resumeStage = 6;
			}
			if (resumeStage < 1) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714592, 6, true);
				Recomp.NoteBlock(ctx, 33714596);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33714596);
				uint saveBase = ctx.R13;
				// Pushes R3 to R6 and LR (0x14 bytes), then reserves 0xc more bytes for the three
				// stack arguments of the last call.
				uint saveAddr = saveBase - 0x14;
				Memory.Write32(saveAddr, ctx.R3);
				Memory.Write32(saveAddr + 0x4, ctx.R4);
				Memory.Write32(saveAddr + 0x8, ctx.R5);
				Memory.Write32(saveAddr + 0xc, ctx.R6);
				Memory.Write32(saveAddr + 0x10, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr, 5, true);
				ctx.R13 = saveBase - 0x14;
				ctx.R13 = ctx.R13 - 0xc;
				// R5 holds the object pointer across every call, since R0 is overwritten for each
				// argument.
				ctx.R5 = ctx.R0;
				uint op1 = ctx.R0;
				// The first call gets the object address plus 0xe8, and the second gets plus 0xf4;
				// both go to FUN_020290C0.
				uint op2 = (uint)(0xe8);
				uint res = op1 + op2;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0;
				ctx.C = res < op1;
				ctx.V = (int)(~((op1 ^ op2)) & (op1 ^ res)) < 0;
				ctx.R0 = res;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0, false);
				ctx.R14 = (uint)(33714609);
				Recomp.PushActiveCall(33714608);
				Funcs.FUN_020290C0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714608)) return;
			}

			if (resumeStage < 2) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714592, 4, true);
				ctx.R0 = ctx.R5;
				uint op112 = ctx.R0;
				uint op213 = (uint)(0xf4);
				uint res14 = op112 + op213;
				ctx.N = (int)res14 < 0;
				ctx.Z = res14 == 0;
				ctx.C = res14 < op112;
				ctx.V = (int)(~((op112 ^ op213)) & (op112 ^ res14)) < 0;
				ctx.R0 = res14;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0, false);
				ctx.R14 = (uint)(33714617);
				Recomp.PushActiveCall(33714616);
				Funcs.FUN_020290C0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714616)) return;
			}

			if (resumeStage < 3) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714592, 4, true) + CPUTiming.FetchCycles(33714624, 10, true);
				// R4 becomes 0x42 << 2 = 0x108, the base for the later offsets, and R6 = 0 is the
				// value stored.
				ctx.R4 = (uint)(0x42);
				ctx.R4 = ctx.R4 << (int)(0x2);
				ctx.R6 = (uint)(0);
				Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R6));
				// The halfword just stored at R5+0x108 is read back and copied to 0x106 and 0x104.
				ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
				ctx.R0 = ctx.R4 - 0x2;
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 = ctx.R4 - 0x4;
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 = ctx.R5;
				uint op116 = ctx.R0;
				uint op217 = (uint)(0x8);
				uint res18 = op116 + op217;
				ctx.N = (int)res18 < 0;
				ctx.Z = res18 == 0;
				ctx.C = res18 < op116;
				ctx.V = (int)(~((op116 ^ op217)) & (op116 ^ res18)) < 0;
				ctx.R0 = res18;
				Scheduler.Cycles += 2;
				ctx.R14 = (uint)(33714645);
				Recomp.PushActiveCall(33714644);
				// FUN_01FF865C receives the object plus 8, and this jump is charged a flat 2
				// cycles.
				Funcs.FUN_01FF865C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714644)) return;
			}

			if (resumeStage < 4) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714624, 4, true);
				ctx.R0 = ctx.R5;
				uint op120 = ctx.R0;
				// The fourth call passes the object plus 0x68 to FUN_02000DBC.
				uint op221 = (uint)(0x68);
				uint res22 = op120 + op221;
				ctx.N = (int)res22 < 0;
				ctx.Z = res22 == 0;
				ctx.C = res22 < op120;
				ctx.V = (int)(~((op120 ^ op221)) & (op120 ^ res22)) < 0;
				ctx.R0 = res22;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02000DBC, false);
				ctx.R14 = (uint)(33714653);
				Recomp.PushActiveCall(33714652);
				Funcs.FUN_02000DBC(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714652)) return;
			}

			if (resumeStage < 5) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714624, 2, true) + CPUTiming.FetchCycles(33714656, 16, true) + CPUTiming.FetchCycles(33714688, 16, true) + CPUTiming.FetchCycles(33714720, 15, true);
				// Zeroes the words at R5+0x124 and R5+0x128 (0x108 plus 0x1c and 0x20), using R6,
				// which is still 0.
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x1c);
				Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x20);
				Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				// The halfword at R5+0x13A goes through three read-modify-write steps: bit 1
				// cleared, then bit 0 set, then bit 2 cleared.
				ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
				ctx.R0 = (uint)(0x2);
				// R6 becomes 1 here and is still 1 in the next block, where it is shifted to build
				// constants.
				ctx.R6 = (uint)(0x1);
				ctx.R1 = ctx.R1 & ~ctx.R0;
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				// Bit 0 of the word at R5+4 ends up set, the same change FUN_02027174 makes.
				ctx.R0 = Loads.Word(ctx.R5 + 0x4);
				ctx.R1 = (uint)(0x1);
				ctx.R0 = ctx.R0 & ~ctx.R1;
				ctx.R0 = ctx.R0 | ctx.R6;
				Memory.Write32(ctx.R5 + 0x4, ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
				ctx.R0 = ctx.R0 & ~ctx.R1;
				ctx.R1 = ctx.R0;
				ctx.R0 = ctx.R4;
				ctx.R1 = ctx.R1 | ctx.R6;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
				ctx.R0 = (uint)(0x4);
				ctx.R1 = ctx.R1 & ~ctx.R0;
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x32);
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 = (uint)(0x1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714796);
				ctx.R1 = (uint)(0x108A0);
				// 1 plus 0xff gives the offset 0x100 at which 0x108A0 is stored.
				ctx.R0 = ctx.R0 + (uint)(0xff);
				Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714800);
				ctx.R1 = (uint)(0x2ad8);
				// The halfword at 0x104, zeroed earlier, is overwritten here with 0x2ad8.
				ctx.R0 = ctx.R4 - 0x4;
				Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (uint)(0x24);
				uint op124 = ctx.R5;
				uint op225 = ctx.R0;
				uint res26 = op124 + op225;
				ctx.N = (int)res26 < 0;
				ctx.Z = res26 == 0;
				ctx.C = res26 < op124;
				ctx.V = (int)(~((op124 ^ op225)) & (op124 ^ res26)) < 0;
				// The fifth call passes the object plus 0x12C (0x108 plus 0x24) to FUN_020290C0.
				ctx.R0 = res26;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0, false);
				ctx.R14 = (uint)(33714751);
				Recomp.PushActiveCall(33714750);
				Funcs.FUN_020290C0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714750)) return;
			}

			if (resumeStage < 6) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714720, 1, true) + CPUTiming.FetchCycles(33714752, 16, true) + CPUTiming.FetchCycles(33714784, 3, true);
				// R4 moves to 0x138, the offset where FUN_02027174 stores a halfword. That
				// halfword shifted right by 4 selects a pair of signed halfwords in the table at
				// 0x20DDBF8.
				ctx.R4 = ctx.R4 + (uint)(0x30);
				ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R4);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714804);
				ctx.R2 = (uint)(0x20DDBF8);
				// R5 now holds the object plus 0x68 and becomes the third stack word.
				ctx.R5 = ctx.R5 + (uint)(0x68);
				ctx.R0 = (uint)((int)ctx.R0 >> (int)(0x4));
				ctx.R1 = ctx.R0 << (int)(0x1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714808);
				ctx.R0 = (uint)(0x100800);
				// With R6 = 1, R3 becomes 0x800 and the second stack word becomes 0x1000; the
				// first stack word is 0x100800.
				ctx.R3 = ctx.R6 << (int)(0xb);
				Memory.Write32(ctx.R13, ctx.R0);
				ctx.R0 = ctx.R6 << (int)(0xc);
				Memory.Write32(ctx.R13 + 4, ctx.R0);
				// With index i taken from the shift, R1 = 2i, R0 = 4i, and then R1 = 4i + 2. For
				// example, a halfword of 0x35 gives i = 3, so the table is read at offsets 12 and
				// 14.
				ctx.R0 = ctx.R1 << (int)(0x1);
				uint op228 = ctx.R1;
				uint op329 = (uint)(0x1);
				uint res30 = op228 + op329;
				ctx.V = (int)(~((op228 ^ op329)) & (op228 ^ res30)) < 0;
				ctx.R1 = res30;
				uint _shift31 = ctx.R1 << (int)(0x1);
				ctx.N = (int)_shift31 < 0;
				ctx.Z = _shift31 == 0;
				// For a shift left by 1, the carry is bit 31 of the unshifted value.
				ctx.C = (ctx.R1 & (1u << 31)) != 0;
				ctx.R1 = _shift31;
				ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
				ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33714812);
				ctx.R2 = (uint)(0x1555);
				Memory.Write32(ctx.R13 + 8, ctx.R5);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020011A4, false);
				ctx.R14 = (uint)(33714791);
				Recomp.PushActiveCall(33714790);
				Funcs.FUN_020011A4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714790)) return;
			}

			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33714784, 2, true);
			// Releases the 0xc argument area first, so R13 points at the pushed registers, then
			// pops R3 to R6 and the return address in push order.
			ctx.R13 = ctx.R13 + (uint)(0xc);
			uint sp32 = ctx.R13;
			uint addrAR32 = sp32;
			ctx.R3 = Memory.Read32(addrAR32);
			ctx.R4 = Memory.Read32(addrAR32 + 0x4);
			ctx.R5 = Memory.Read32(addrAR32 + 0x8);
			ctx.R6 = Memory.Read32(addrAR32 + 0xc);
			uint pop33 = Memory.Read32(addrAR32 + 0x10);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addrAR32, 5, false);
			ctx.R13 = sp32 + 0x14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pop33, (pop33 & 1u) != 0);
			// There is no retry loop here: any popped address other than returnTarget is either
			// rejected inside the routine's range or entered by jump.
			if ((pop33 & ~1u) != returnTarget) {
				if ((pop33 & ~1u) >= (uint)(33714598)) if ((pop33 & ~1u) < (uint)(33714816)) throw Recomp.JumpError("FUN_020271A4", (uint)(33714792), pop33);
				uint retAddr34 = ctx.R14;
				Recomp.IndirectJump(ctx, pop33);
				Recomp.TailJump(ctx, retAddr34, returnTarget);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop33 & 1u) << 5), 0b11111111);
		}

		/// <summary>
		/// Forwards its arguments to FUN_020011A4 shifted down one register: R1, R2 and R3 become
		/// R0, R1 and R2, and the caller's first stack argument becomes R3.
		/// </summary>
		public static void FUN_02027280(RecompContext ctx) {
			Recomp.NoteEntry(33714816);
			uint returnTarget = ctx.R14 & ~1u;
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33714846)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33714816, 15, true);
				Recomp.NoteBlock(ctx, 33714816);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33714816);
				uint saveBase = ctx.R13;
				uint saveAddr = saveBase - 0xc;
				Memory.Write32(saveAddr, ctx.R3);
				Memory.Write32(saveAddr + 0x4, ctx.R4);
				Memory.Write32(saveAddr + 0x8, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr, 3, true);
				ctx.R13 = saveBase - 0xc;
				// After three pushed words (0xc) and 0xc more reserved bytes, R13+0x18 and
				// R13+0x1c point at the caller's first and second stack arguments.
				ctx.R13 = ctx.R13 - 0xc;
				ctx.R4 = Loads.Word(ctx.R13 + 0x1c);
				ctx.R0 = ctx.R0 + (uint)(0x68);
				// The outgoing stack words are the caller's second stack argument, 1 << 12 =
				// 0x1000, and the incoming R0 plus 0x68. This is the same layout FUN_020271A4
				// builds for FUN_020011A4.
				Memory.Write32(ctx.R13, ctx.R4);
				ctx.R4 = (uint)(0x1);
				ctx.R4 = ctx.R4 << (int)(0xc);
				Memory.Write32(ctx.R13 + 4, ctx.R4);
				Memory.Write32(ctx.R13 + 8, ctx.R0);
				ctx.R0 = ctx.R1;
				ctx.R1 = ctx.R2;
				uint op4 = ctx.R3;
				uint op57 = (uint)(0);
				// R2 takes R3, with flags set from adding zero, so C and V always end clear.
				uint res8 = op4 + op57;
				ctx.N = (int)res8 < 0;
				ctx.Z = res8 == 0;
				ctx.C = res8 < op4;
				ctx.V = (int)(~((op4 ^ op57)) & (op4 ^ res8)) < 0;
				ctx.R2 = res8;
				ctx.R3 = Loads.Word(ctx.R13 + 0x18);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020011A4, false);
				ctx.R14 = (uint)(33714847);
				Recomp.PushActiveCall(33714846);
				Funcs.FUN_020011A4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33714846)) return;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33714816, 1, true) + CPUTiming.FetchCycles(33714848, 1, true);
			// Frees the argument area, then pops R3, R4 and the return address.
			ctx.R13 = ctx.R13 + (uint)(0xc);
			uint sp9 = ctx.R13;
			uint addrAR9 = sp9;
			ctx.R3 = Memory.Read32(addrAR9);
			ctx.R4 = Memory.Read32(addrAR9 + 0x4);
			uint pop10 = Memory.Read32(addrAR9 + 0x8);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addrAR9, 3, false);
			ctx.R13 = sp9 + 0xc;
			Scheduler.Cycles += CPUTiming.JumpCycles(pop10, (pop10 & 1u) != 0);
			if ((pop10 & ~1u) != returnTarget) {
				if ((pop10 & ~1u) >= (uint)(33714818)) if ((pop10 & ~1u) < (uint)(33714850)) throw Recomp.JumpError("FUN_02027280", (uint)(33714848), pop10);
				uint retAddr11 = ctx.R14;
				Recomp.IndirectJump(ctx, pop10);
				Recomp.TailJump(ctx, retAddr11, returnTarget);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop10 & 1u) << 5), 0b11111111);
		}
	}
}
