/*
 * Builds an object from a caller-supplied table and returns it in R0, while charging emulated ARM9
 * cycles for each block. The caller's R0 stays in R7 for the whole run, and the table of 16-byte
 * entries is walked from index 0 until an entry whose first word is zero. FUN_020A8BA0 is called
 * once with 0x2C for the result object, then once per entry with 0x48 for a record. The record's
 * fields are filled from the entry, and the record is handed to FUN_020AC33C together with the
 * result object. A zero from FUN_020AAAD0 ends everything early with R0 = 0. Every call site has a
 * label, so a suspended run can resume mid-function, and the epilogue routes the popped return
 * address either back to the managed caller, to a label here, or out through an indirect jump.
 */
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Inputs are R0, kept in R7, and R1, the table base kept at [sp]. The result, a pointer or
		/// 0, comes back in R0, and R3–R7 are restored from the stack before returning.
		/// </summary>
		public static void FUN_020AABDC(LibRecomp.RecompContext ctx) {
			NoteEntry(0x020AABDC);
			// Bit 0 of R14 is the Thumb flag. With it cleared, this is the value compared against
			// the popped return address at the end, and a match means a plain return to the
			// managed caller.
			uint func_return_address = ctx.R14 & ~1u;
			// On resume, each TakePendingResume test matches one label that follows a call, and
			// execution jumps straight there, skipping the prologue. The registers and stack frame
			// in ctx must therefore already hold the suspended run's state.
			if (HasPendingResume) {
				if (TakePendingResume(0x020AABEC)) goto _020AABEC;
				if (TakePendingResume(0x020AABFA)) goto _020AABFA;
				if (TakePendingResume(0x020AAC08)) goto _020AAC08;
				if (TakePendingResume(0x020AAC12)) goto _020AAC12;
				if (TakePendingResume(0x020AAC1A)) goto _020AAC1A;
				if (TakePendingResume(0x020AAC2E)) goto _020AAC2E;
				if (TakePendingResume(0x020AAC54)) goto _020AAC54;
				if (TakePendingResume(0x020AAC64)) goto _020AAC64;
				if (TakePendingResume(0x020AAC6C)) goto _020AAC6C;
				if (TakePendingResume(0x020AAC76)) goto _020AAC76;
				if (TakePendingResume(0x020AAC7C)) goto _020AAC7C;
				if (TakePendingResume(0x020AAC8A)) goto _020AAC8A;
				if (TakePendingResume(0x020AAC92)) goto _020AAC92;
				if (TakePendingResume(0x020AAC9E)) goto _020AAC9E;
				if (TakePendingResume(0x020AACA6)) goto _020AACA6;
				if (TakePendingResume(0x020AACBC)) goto _020AACBC;
				if (TakePendingResume(0x020AACCC)) goto _020AACCC;
				if (TakePendingResume(0x020AACD6)) goto _020AACD6;
				if (TakePendingResume(0x020AACDC)) goto _020AACDC;
				if (TakePendingResume(0x020AACE2)) goto _020AACE2;
				if (TakePendingResume(0x020AACE4)) goto _020AACE4;
				if (TakePendingResume(0x020AACF2)) goto _020AACF2;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AABC0, 2, true) + FetchCycles(0x020AABE0, 6, true);
			NoteBlock(ctx, 0x020AABDC);
			// Pending scheduler events run once the cycle total reaches NextEvent, before this
			// block touches memory.
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020AABDC);
			uint r13_1 = ctx.R13;
			uint r13_2 = r13_1 - 0x18;
			// Pushes six words below the old stack pointer, with R3 lowest and the return address
			// at r13_2+20. The epilogue reads them back from the same offsets.
			Memory.Write32(r13_2, ctx.R3);
			Memory.Write32(r13_2 + 4, ctx.R4);
			Memory.Write32(r13_2 + 8, ctx.R5);
			Memory.Write32(r13_2 + 12, ctx.R6);
			Memory.Write32(r13_2 + 16, ctx.R7);
			Memory.Write32(r13_2 + 20, ctx.R14);
			// Subtracts the saving for six sequential stores from the cycle total just charged.
			NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(r13_2, 6, true);
			ctx.R13 = r13_1 - 0x18;
			// Reserves a 0x28-byte frame. [sp] holds the table base, [sp+4] the current entry's
			// second word, [sp+8] the result object, [sp+12] a mask, and [sp+16..23] a two-word
			// pair. The slots at sp+24 and sp+32 are scratch passed to FUN_020A410C and
			// FUN_020A414C.
			ctx.R13 = ctx.R13 - 0x28;
			// Adding zero copies R0 into R7 and leaves C and V false.
			uint tmp_1 = ctx.R0;
			uint tmp_2 = 0;
			uint tmp_3 = tmp_1 + tmp_2;
			ctx.C = tmp_3 < tmp_1;
			ctx.V = (int)((tmp_1 ^ tmp_3) & (tmp_2 ^ tmp_3)) < 0;
			ctx.R7 = tmp_3;
			ctx.R0 = 0x2C;
			// The caller's R1 goes to [sp], where the loop test reads it as the table base.
			Memory.Write32(ctx.R13, ctx.R1);
			uint tmp_8 = 0;
			ctx.N = (int)tmp_8 < 0;
			ctx.Z = tmp_8 == 0;
			// R6 is the table index and starts at 0. Z becomes true from this zero.
			ctx.R6 = tmp_8;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8BA0, true);
			ctx.R14 = 0x020AABED;
			// The label address after the call is pushed for the call's duration. If the runtime
			// is unwinding afterwards, the function returns at once unless TryResumeAt selects
			// this label.
			PushActiveCall(0x020AABEC);
			Funcs.FUN_020A8BA0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AABEC)) return;
		_020AABEC: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AABE0, 3, true);
			// The 0x2C result is kept at [sp+8]. It is also what R0 returns when the table loop
			// ends normally.
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			uint tmp_15 = ctx.R0;
			ctx.Z = tmp_15 == 0;
			// A zero result skips only the FUN_020AC0DC call, and flow still continues at
			// _020AABFA.
			if (ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AABFA, true);
				goto _020AABFA;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AABE0, 4, true);
			// FUN_020AC0DC receives the result in R0, the caller's R0 from R7 in R1, and zero from
			// R6 in R2.
			ctx.R1 = ctx.R7;
			uint tmp_19 = ctx.R6;
			uint tmp_20 = 0;
			uint tmp_21 = tmp_19 + tmp_20;
			ctx.N = (int)tmp_21 < 0;
			ctx.Z = tmp_21 == 0;
			ctx.C = tmp_21 < tmp_19;
			ctx.V = (int)((tmp_19 ^ tmp_21) & (tmp_20 ^ tmp_21)) < 0;
			ctx.R2 = tmp_21;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC0DC, true);
			ctx.R14 = 0x020AABFB;
			PushActiveCall(0x020AABFA);
			Funcs.FUN_020AC0DC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AABFA)) return;
		_020AABFA: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AABE0, 3, true) + FetchCycles(0x020AAC00, 4, true);
			ctx.R0 = Word(ctx.R13 + 8);
			ctx.R1 = 0;
			Memory.Write32(ctx.R0 + 24, ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AACF8);
			ctx.R0 = 0x08000200;
			// The signed shift by 18 drops bit 27 of 0x08000200 and moves bit 9 to bit 27, so
			// 0x08000200 << 18 = 0x08000000. This value is stored once at [sp+12] and tested
			// against [sp+16] in each iteration.
			ctx.R0 = (uint)((int)ctx.R0 << 18);
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AACE4, true);
			// Enters the loop at its test with R6 = 0. A table whose first entry starts with zero
			// therefore returns the object straight away.
			goto _020AACE4;
		_020AAC08: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC00, 5, true);
			NoteBlock(ctx, 0x020AAC08);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020AAC08);
			// R5 points at the current entry. Its word at +4 is parked at [sp+4] because R0 is
			// reused by the calls below, and it is written into the record at offset 60 later.
			ctx.R0 = Word(ctx.R5 + 4);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			// 0x48 goes into R0 for FUN_020A8BA0, and the result becomes R4, this entry's record.
			uint tmp_47 = 0x48;
			ctx.N = (int)tmp_47 < 0;
			ctx.Z = tmp_47 == 0;
			ctx.R0 = tmp_47;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8BA0, true);
			ctx.R14 = 0x020AAC13;
			PushActiveCall(0x020AAC12);
			Funcs.FUN_020A8BA0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC12)) return;
		_020AAC12: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC00, 2, true);
			uint tmp_54 = ctx.R0;
			uint tmp_55 = 0;
			uint tmp_56 = tmp_54 + tmp_55;
			ctx.N = (int)tmp_56 < 0;
			ctx.Z = tmp_56 == 0;
			ctx.C = tmp_56 < tmp_54;
			ctx.V = (int)((tmp_54 ^ tmp_56) & (tmp_55 ^ tmp_56)) < 0;
			ctx.R4 = tmp_56;
			// On a zero record, all field setup up to FUN_020ABB24 is skipped, and flow resumes at
			// _020AAC54 with R4 still zero.
			if (ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AAC54, true);
				goto _020AAC54;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC00, 2, true);
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8E10, true);
			ctx.R14 = 0x020AAC1B;
			PushActiveCall(0x020AAC1A);
			Funcs.FUN_020A8E10(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC1A)) return;
		_020AAC1A: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC00, 3, true) + FetchCycles(0x020AAC20, 7, true);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AACFC);
			// This constant comes from the literal pool at 0x020AACFC and becomes the record's
			// first word. Offsets 28, 32 and 36 are then zeroed.
			ctx.R0 = 0x02109E60;
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 28, ctx.R0);
			Memory.Write32(ctx.R4 + 32, ctx.R0);
			Memory.Write32(ctx.R4 + 36, ctx.R0);
			// FUN_020A463C gets the address of offset 0x28 within the record.
			ctx.R0 = ctx.R4;
			uint tmp_88 = ctx.R0;
			uint tmp_89 = 0x28;
			uint tmp_90 = tmp_88 + tmp_89;
			ctx.N = (int)tmp_90 < 0;
			ctx.Z = tmp_90 == 0;
			ctx.C = tmp_90 < tmp_88;
			ctx.V = (int)((tmp_88 ^ tmp_90) & (tmp_89 ^ tmp_90)) < 0;
			ctx.R0 = tmp_90;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A463C, true);
			ctx.R14 = 0x020AAC2F;
			PushActiveCall(0x020AAC2E);
			Funcs.FUN_020A463C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC2E)) return;
		_020AAC2E: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC20, 9, true) + FetchCycles(0x020AAC40, 10, true);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AAD00);
			// Offsets 52 and 64 each get 0x1000001, with zero written to the following words 56
			// and 68. Offset 60 takes the saved entry word, offsets 12 and 16 are zeroed, and
			// offset 20 takes the caller's R0.
			ctx.R0 = 0x1000001;
			ctx.R1 = ctx.R4;
			Memory.Write32(ctx.R4 + 52, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 56, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AAD00);
			ctx.R0 = 0x1000001;
			Memory.Write32(ctx.R4 + 64, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 68, ctx.R0);
			ctx.R0 = Word(ctx.R13 + 4);
			Memory.Write32(ctx.R4 + 60, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 12, ctx.R0);
			Memory.Write32(ctx.R4 + 16, ctx.R0);
			// FUN_020ABB24 receives R0 = caller's R0 + 0x44 and R1 = the record. The flags from
			// this add are not read before the call.
			ctx.R0 = ctx.R7;
			uint tmp_134 = ctx.R0;
			uint tmp_135 = 0x44;
			uint tmp_136 = tmp_134 + tmp_135;
			ctx.N = (int)tmp_136 < 0;
			ctx.Z = tmp_136 == 0;
			ctx.C = tmp_136 < tmp_134;
			ctx.V = (int)((tmp_134 ^ tmp_136) & (tmp_135 ^ tmp_136)) < 0;
			ctx.R0 = tmp_136;
			Memory.Write32(ctx.R4 + 20, ctx.R7);
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020ABB24, true);
			ctx.R14 = 0x020AAC55;
			PushActiveCall(0x020AAC54);
			Funcs.FUN_020ABB24(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC54)) return;
		_020AAC54: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC40, 6, true) + FetchCycles(0x020AAC60, 2, true);
			// Runs for zero and nonzero R4 alike, copying the entry's word at +8 into record
			// offset 24.
			ctx.R0 = Word(ctx.R5 + 8);
			ctx.R2 = 0;
			Memory.Write32(ctx.R4 + 24, ctx.R0);
			// FUN_020A8D4C is called with R0 = caller's R0, R1 = the entry's first word and R2 =
			// ~0 = 0xFFFFFFFF.
			ctx.R1 = Word(ctx.R5);
			uint tmp_159 = ctx.R7;
			uint tmp_160 = 0;
			uint tmp_161 = tmp_159 + tmp_160;
			ctx.C = tmp_161 < tmp_159;
			ctx.V = (int)((tmp_159 ^ tmp_161) & (tmp_160 ^ tmp_161)) < 0;
			ctx.R0 = tmp_161;
			uint tmp_169 = ~ctx.R2;
			ctx.N = (int)tmp_169 < 0;
			ctx.Z = tmp_169 == 0;
			ctx.R2 = tmp_169;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8D4C, true);
			ctx.R14 = 0x020AAC65;
			PushActiveCall(0x020AAC64);
			Funcs.FUN_020A8D4C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC64)) return;
		_020AAC64: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC60, 4, true);
			uint tmp_176 = ctx.R0;
			uint tmp_177 = 0;
			uint tmp_178 = tmp_176 + tmp_177;
			ctx.N = (int)tmp_178 < 0;
			ctx.Z = tmp_178 == 0;
			ctx.C = tmp_178 < tmp_176;
			ctx.V = (int)((tmp_176 ^ tmp_178) & (tmp_177 ^ tmp_178)) < 0;
			// The result is passed in R1, with R0 = sp+32, to FUN_020A410C. Then FUN_020A4174 gets
			// record+0x40 and sp+32, and FUN_020A414C gets sp+32. The same slot is reused in every
			// iteration.
			ctx.R1 = tmp_178;
			ctx.R0 = ctx.R13 + 32;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A410C, true);
			ctx.R14 = 0x020AAC6D;
			PushActiveCall(0x020AAC6C);
			Funcs.FUN_020A410C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC6C)) return;
		_020AAC6C: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC60, 5, true);
			ctx.R0 = ctx.R4;
			uint tmp_188 = ctx.R0;
			uint tmp_189 = 0x40;
			uint tmp_190 = tmp_188 + tmp_189;
			ctx.N = (int)tmp_190 < 0;
			ctx.Z = tmp_190 == 0;
			ctx.C = tmp_190 < tmp_188;
			ctx.V = (int)((tmp_188 ^ tmp_190) & (tmp_189 ^ tmp_190)) < 0;
			ctx.R0 = tmp_190;
			ctx.R1 = ctx.R13 + 32;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A4174, true);
			ctx.R14 = 0x020AAC77;
			PushActiveCall(0x020AAC76);
			Funcs.FUN_020A4174(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC76)) return;
		_020AAC76: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC60, 3, true);
			ctx.R0 = ctx.R13 + 32;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A414C, true);
			ctx.R14 = 0x020AAC7D;
			PushActiveCall(0x020AAC7C);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC7C)) return;
		_020AAC7C: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC60, 2, true) + FetchCycles(0x020AAC80, 1, true);
			// A zero fourth word in the entry (+12) skips FUN_020AAAD0 and goes straight to
			// _020AAC92.
			ctx.R1 = Word(ctx.R5 + 12);
			uint tmp_203 = ctx.R1;
			ctx.Z = tmp_203 == 0;
			if (ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AAC92, true);
				goto _020AAC92;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC80, 4, true);
			ctx.R0 = ctx.R4;
			uint tmp_209 = ctx.R0;
			uint tmp_210 = 0x1C;
			uint tmp_211 = tmp_209 + tmp_210;
			ctx.N = (int)tmp_211 < 0;
			ctx.Z = tmp_211 == 0;
			ctx.C = tmp_211 < tmp_209;
			ctx.V = (int)((tmp_209 ^ tmp_211) & (tmp_210 ^ tmp_211)) < 0;
			ctx.R0 = tmp_211;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AAAD0, true);
			ctx.R14 = 0x020AAC8B;
			PushActiveCall(0x020AAC8A);
			Funcs.FUN_020AAAD0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC8A)) return;
		// If FUN_020AAAD0(record+0x1C, entry word +12) returns zero, the function ends with R0 =
		// 0. The remaining entries are skipped, and the [sp+8] object is not returned.
		_020AAC8A: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC80, 2, true);
			uint tmp_218 = ctx.R0;
			uint tmp_219 = 0;
			uint tmp_220 = tmp_218 - tmp_219;
			ctx.Z = tmp_220 == 0;
			ctx.C = tmp_218 >= tmp_219;
			ctx.V = (int)((tmp_218 ^ tmp_219) & (tmp_218 ^ tmp_220)) < 0;
			if (!ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AAC92, true);
				goto _020AAC92;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC80, 2, true);
			uint tmp_225 = 0;
			ctx.N = (int)tmp_225 < 0;
			ctx.Z = tmp_225 == 0;
			ctx.R0 = tmp_225;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AACF2, true);
			goto _020AACF2;
		_020AAC92: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC80, 6, true);
			// Repeats the FUN_020A8D4C call with the same three arguments. This result is routed
			// through FUN_020A410C into the slot at sp+24.
			ctx.R2 = 0;
			ctx.R1 = Word(ctx.R5);
			uint tmp_269 = ctx.R7;
			uint tmp_270 = 0;
			uint tmp_271 = tmp_269 + tmp_270;
			ctx.C = tmp_271 < tmp_269;
			ctx.V = (int)((tmp_269 ^ tmp_271) & (tmp_270 ^ tmp_271)) < 0;
			ctx.R0 = tmp_271;
			uint tmp_279 = ~ctx.R2;
			ctx.N = (int)tmp_279 < 0;
			ctx.Z = tmp_279 == 0;
			ctx.R2 = tmp_279;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A8D4C, true);
			ctx.R14 = 0x020AAC9F;
			PushActiveCall(0x020AAC9E);
			Funcs.FUN_020A8D4C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AAC9E)) return;
		_020AAC9E: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AAC80, 1, true) + FetchCycles(0x020AACA0, 3, true);
			uint tmp_287 = ctx.R0;
			uint tmp_288 = 0;
			uint tmp_289 = tmp_287 + tmp_288;
			ctx.N = (int)tmp_289 < 0;
			ctx.Z = tmp_289 == 0;
			ctx.C = tmp_289 < tmp_287;
			ctx.V = (int)((tmp_287 ^ tmp_289) & (tmp_288 ^ tmp_289)) < 0;
			ctx.R1 = tmp_289;
			ctx.R0 = ctx.R13 + 24;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A410C, true);
			ctx.R14 = 0x020AACA7;
			PushActiveCall(0x020AACA6);
			Funcs.FUN_020A410C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AACA6)) return;
		_020AACA6: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACA0, 5, true);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AACF8);
			// Builds the pair at [sp+16]: 0x08000200 in the first word and the record pointer at
			// [sp+20]. The pair's address is later passed to FUN_020AC33C.
			ctx.R0 = 0x08000200;
			Memory.Write32(ctx.R13 + 20, ctx.R4);
			Memory.Write32(ctx.R13 + 16, ctx.R0);
			uint tmp_297 = ctx.R4;
			uint tmp_298 = 0;
			uint tmp_299 = tmp_297 - tmp_298;
			ctx.Z = tmp_299 == 0;
			ctx.C = tmp_297 >= tmp_298;
			ctx.V = (int)((tmp_297 ^ tmp_298) & (tmp_297 ^ tmp_299)) < 0;
			// FUN_0200DFC8 runs only when R4 is zero, with three literal-pool addresses and 0xD5
			// in R3. A nonzero R4 skips it.
			if (!ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AACBC, true);
				goto _020AACBC;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACA0, 6, true);
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AAD04);
			ctx.R0 = 0x02109044;
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AAD08);
			ctx.R1 = 0x02108F60;
			NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020AAD0C);
			ctx.R2 = 0x02109EF5;
			uint tmp_313 = 0xD5;
			ctx.N = (int)tmp_313 < 0;
			ctx.Z = tmp_313 == 0;
			ctx.R3 = tmp_313;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0200DFC8, true);
			ctx.R14 = 0x020AACBD;
			PushActiveCall(0x020AACBC);
			Funcs.FUN_0200DFC8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AACBC)) return;
		_020AACBC: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACA0, 2, true) + FetchCycles(0x020AACC0, 2, true);
			ctx.R1 = Word(ctx.R13 + 16);
			ctx.R0 = Word(ctx.R13 + 12);
			// The test is [sp+12] & [sp+16] = 0x08000000 & 0x08000200 = 0x08000000, which is
			// nonzero unless a callee rewrote either slot. So the increment below normally runs.
			uint tmp_323 = ctx.R0 & ctx.R1;
			ctx.N = (int)tmp_323 < 0;
			ctx.Z = tmp_323 == 0;
			if (ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AACCC, true);
				goto _020AACCC;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACC0, 4, true);
			ctx.R1 = Word(ctx.R13 + 20);
			// The record pointer is read back from [sp+20], not from R4, and one is added to its
			// word at offset 4.
			ctx.R0 = Word(ctx.R1 + 4);
			uint tmp_329 = ctx.R0;
			uint tmp_330 = 1;
			uint tmp_331 = tmp_329 + tmp_330;
			ctx.N = (int)tmp_331 < 0;
			ctx.Z = tmp_331 == 0;
			ctx.C = tmp_331 < tmp_329;
			ctx.V = (int)((tmp_329 ^ tmp_331) & (tmp_330 ^ tmp_331)) < 0;
			ctx.R0 = tmp_331;
			Memory.Write32(ctx.R1 + 4, ctx.R0);
		_020AACCC: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACC0, 5, true);
			// FUN_020AC33C receives the [sp+8] object, the sp+24 slot and the sp+16 pair.
			// Afterwards FUN_020A414C runs on sp+16 and then on sp+24, in that order.
			ctx.R0 = Word(ctx.R13 + 8);
			ctx.R1 = ctx.R13 + 24;
			ctx.R2 = ctx.R13 + 16;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AC33C, true);
			ctx.R14 = 0x020AACD7;
			PushActiveCall(0x020AACD6);
			Funcs.FUN_020AC33C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AACD6)) return;
		_020AACD6: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACC0, 3, true);
			ctx.R0 = ctx.R13 + 16;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A414C, true);
			ctx.R14 = 0x020AACDD;
			PushActiveCall(0x020AACDC);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AACDC)) return;
		_020AACDC: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACC0, 2, true) + FetchCycles(0x020AACE0, 1, true);
			ctx.R0 = ctx.R13 + 24;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A414C, true);
			ctx.R14 = 0x020AACE3;
			PushActiveCall(0x020AACE2);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020AACE2)) return;
		_020AACE2: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACE0, 1, true);
			// Moves to the next 16-byte entry before the loop test.
			ctx.R6 = ctx.R6 + 1;
		_020AACE4: ;
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACE0, 6, true);
			ctx.R0 = Word(ctx.R13);
			// The entry address is the table base plus index × 16; for example, index 2 gives base
			// + 0x20. R5 keeps this address for the loop body.
			ctx.R1 = ctx.R6 << 4;
			ctx.R5 = ctx.R0 + ctx.R1;
			ctx.R0 = Word(ctx.R0 + ctx.R1);
			uint tmp_502 = ctx.R0;
			uint tmp_503 = 0;
			uint tmp_504 = tmp_502 - tmp_503;
			ctx.N = (int)tmp_504 < 0;
			ctx.Z = tmp_504 == 0;
			ctx.C = tmp_502 >= tmp_503;
			ctx.V = (int)((tmp_502 ^ tmp_503) & (tmp_502 ^ tmp_504)) < 0;
			if (!ctx.Z) {
				NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020AAC08, true);
				goto _020AAC08;
			}
			NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020AACE0, 1, true);
			// When the loop ends on a zero first word, the [sp+8] object is returned in R0.
			ctx.R0 = Word(ctx.R13 + 8);
		_020AACF2: ;
			NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020AACE0, 2, true);
			// Drops the 0x28 frame, then restores R3–R7 and reads the return address from the six
			// words the prologue pushed.
			ctx.R13 = ctx.R13 + 0x28;
			uint ret_sp_1 = ctx.R13;
			uint ret_sp_2 = ret_sp_1;
			ctx.R3 = Memory.Read32(ret_sp_2);
			ctx.R4 = Memory.Read32(ret_sp_2 + 4);
			ctx.R5 = Memory.Read32(ret_sp_2 + 8);
			ctx.R6 = Memory.Read32(ret_sp_2 + 12);
			ctx.R7 = Memory.Read32(ret_sp_2 + 16);
			uint ret_addr = Memory.Read32(ret_sp_2 + 20);
			NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(ret_sp_2, 6, false);
			ctx.R13 = ret_sp_1 + 0x18;
			NTRModern.ARM9.Scheduler.Cycles += JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// In the normal case, the popped address matches the caller's R14 with bit 0 cleared,
			// so control goes back to managed code.
			if ((ret_addr & ~1u) == func_return_address) goto return_to_managed;
			uint ret_addr_masked = ret_addr & ~1u;
			// Any other popped address is treated as a branch target, and known labels in this
			// function are jumped to directly.
			switch (ret_addr_masked) {
			case 0x020AABFA: goto _020AABFA;
			case 0x020AAC08: goto _020AAC08;
			case 0x020AAC54: goto _020AAC54;
			case 0x020AAC92: goto _020AAC92;
			case 0x020AACBC: goto _020AACBC;
			case 0x020AACCC: goto _020AACCC;
			case 0x020AACE4: goto _020AACE4;
			case 0x020AACF2: goto _020AACF2;
			// The unsigned subtraction wraps lower addresses to large values, so one compare spans
			// 0x020AABDE..0x020AAD0F. An address in that span that is not a label throws
			// JumpError; for example, 0x020AACF4 − 0x020AABDE = 0x116 < 0x132. An address outside
			// it goes through IndirectJump and then TailJump with the saved R14.
			default: if (ret_addr_masked - 0x020AABDE < 0x132) throw JumpError(nameof(FUN_020AABDC), 0x020AACF4, ret_addr); else {
				{uint tmp_586 = ctx.R14; IndirectJump(ctx, ret_addr); TailJump(ctx, tmp_586, func_return_address);}
				}break;
			}
		// Copies bit 0 of the return address into the Thumb bit (CPSR bit 5). An odd return address
		// such as 0x020AABED therefore resumes in Thumb state.
		return_to_managed:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret_addr & 1) << 5), (byte)(0xFF));
		}
	}
}
