/*
 * These three methods run one ARM7 routine over the shared context's registers, flags and memory,
 * charging cycles to the scheduler as they go. FUN_037FFF54 compares R5 with R7. While R5 is
 * signed-less, static_1_037FFF3E calls FUN_0380079C for the object in R4. If that returns nonzero,
 * it calls FUN_03800664 and jumps into static_1_037FFF58. Otherwise it increments R5 and re-enters
 * FUN_037FFF54. The shared tail adds R5 to a table entry, updates a halfword, runs a 16-pass loop
 * over FUN_03800608 and FUN_038006C4, and may set one bit in a stack mask. It then either
 * continues at static_1_037FFF02 or pops registers and leaves through the popped target.
 */
using static LibRecomp.ARM7.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM7.Scheduler;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
namespace RecompiledFuncs.ARM7;
/// <summary>Recompiled functions.</summary>
public static partial class Funcs {
	/// <summary>Original compiled functions.</summary>
	public static partial class Original {
		/// <summary>Function at 0x37fff3e.</summary>
		public static void static_1_037FFF3E(RecompContext ctx) {
			// The decimal argument equals 0x37FFF3E, the address in this method's name.
			NoteEntry(58720062);
			// Bit 0 of R14 only marks Thumb state, so it is cleared here. That lets the
			// popped-target comparisons elsewhere match a return address whatever its mode bit.
			uint returnAddress = ctx.R14 & 0xfffffffeu;
			if (HasPendingResume) {
				// When a resume is pending for one of these call-return addresses, execution
				// restarts just after that call instead of at the top.
				if (TakePendingResume(0x37fff46u)) goto L0;
				if (TakePendingResume(0x37fff50u)) goto L1;
				if (TakePendingResume(0x37fff52u)) goto L2;
			}
			Scheduler.Cycles += 8;
			NoteBlock(ctx, 0x37fff3eu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x37fff3eu);
			uint R4i = ctx.R4;
			uint R1i = 0;
			uint R0i = R4i + R1i;
			// Adding zero copies R4 into R0, the first argument. C and V come out false for any
			// R4.
			ctx.C = R0i < R4i; ctx.V = (int)((R4i ^ R0i) & (R1i ^ R0i)) < 0; ctx.R0 = R0i;
			uint R1i0 = 1; ctx.N = (int)R1i0 < 0; ctx.Z = R1i0 == 0; ctx.R1 = R1i0;
			Scheduler.Cycles += 4;
			// The return address carries bit 0 set for Thumb mode. The address pushed as the
			// active call is the same one the L0 resume check tests.
			ctx.R14 = 0x37fff47u;
			PushActiveCall(0x37fff46u);
			Funcs.FUN_0380079C(ctx);
			PopActiveCall();
			// If an unwind is in progress and cannot resume at this call site, the method returns
			// without running the rest.
			if (IsUnwinding && !TryResumeAt(0x37fff46u)) return;
		L0:
			Scheduler.Cycles += 4;
			uint R0i0 = ctx.R0;
			ctx.Z = R0i0 == 0;
			// A zero result from FUN_0380079C skips FUN_03800664 and goes straight to incrementing
			// R5 at L2.
			if (ctx.Z) { Scheduler.Cycles += 4; goto L2; }
			Scheduler.Cycles += 6;
			uint R4i0 = ctx.R4;
			uint R1i1 = 0;
			uint R2i = R4i0 + R1i1;
			ctx.N = (int)R2i < 0; ctx.Z = R2i == 0; ctx.C = R2i < R4i0;
			ctx.V = (int)((R4i0 ^ R2i) & (R1i1 ^ R2i)) < 0; ctx.R0 = R2i;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x37fff51u;
			PushActiveCall(0x37fff50u);
			Funcs.FUN_03800664(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x37fff50u)) return;
		L1:
			Scheduler.Cycles += 2;
			Scheduler.Cycles += 4;
			uint R14i = ctx.R14;
			// R14 is read before the call so that TailJump gets the link value as it stood when
			// control left this method.
			Funcs.static_1_037FFF58(ctx);
			TailJump(ctx, R14i, returnAddress);
			return;
		L2:
			Scheduler.Cycles += 2;
			uint R5i = ctx.R5;
			uint R1i2 = 1;
			// Incrementing R5 and falling into FUN_037FFF54 forms the loop. For example, R5=3 and
			// R7=5 become 4 against 5, which is still less, so this method runs again.
			uint R5i0 = R5i + R1i2;
			ctx.N = (int)R5i0 < 0; ctx.Z = R5i0 == 0; ctx.C = R5i0 < R5i;
			ctx.V = (int)((R5i ^ R5i0) & (R1i2 ^ R5i0)) < 0; ctx.R5 = R5i0;
			Funcs.FUN_037FFF54(ctx);
		}
		/// <summary>Function at 0x37fff54.</summary>
		public static void FUN_037FFF54(RecompContext ctx) {
			// The argument equals 0x37FFF54, the address in this method's name.
			NoteEntry(58720084);
			uint returnAddress = ctx.R14 & 0xfffffffeu;
			if (HasPendingResume) {
				if (TakePendingResume(0x37fff6eu)) goto L0;
				if (TakePendingResume(0x37fff82u)) goto L1;
				if (TakePendingResume(0x37fff8au)) goto L2;
				if (TakePendingResume(0x37fff96u)) goto L3;
				if (TakePendingResume(0x37fffaeu)) goto L4;
				if (TakePendingResume(0x37fffc0u)) goto L5;
			}
			Scheduler.Cycles += 4;
			NoteBlock(ctx, 0x37fff54u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x37fff54u);
			uint R5i = ctx.R5;
			uint R7i = ctx.R7;
			uint R0i = R5i - R7i;
			ctx.N = (int)R0i < 0; ctx.Z = R0i == 0;
			// These flags are those of R5 minus R7. N differing from V means R5 is signed-less
			// than R7. For example, R5=2 and R7=5 give -3 with no overflow (N set, V clear), so
			// control branches. R5=5 gives zero, so it falls through.
			ctx.C = R5i >= R7i;
			ctx.V = (int)((R5i ^ R7i) & (R5i ^ R0i)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += 4;
				uint R14i = ctx.R14;
				Funcs.static_1_037FFF3E(ctx);
				TailJump(ctx, R14i, returnAddress);
				return;
			}
			Scheduler.Cycles += 12;
			// The word at 0x37fffcc is itself an address. The value stored there is loaded into
			// R2, and a zero value skips the table update.
			ctx.R0 = LibRecomp.ARM7.Loads.Word(0x37fffccu);
			ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
			uint R2i = ctx.R2;
			ctx.Z = R2i == 0;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 18;
				// The byte at R4+1 selects a 36-byte entry. Index 2 gives R2+72, so the word at
				// R2+136 grows by R5.
				ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 1u);
				ctx.R0 = 36;
				Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
				ctx.R0 = ctx.R1 * ctx.R0;
				ctx.R1 = ctx.R2 + ctx.R0;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 64u);
				ctx.R0 = ctx.R0 + ctx.R5;
				NTRModern.ARM7.Memory.Write32(ctx.R1 + 64u, ctx.R0);
			}
		L0:
			Scheduler.Cycles += 26;
			ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 24u);
			ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 26u);
			Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
			ctx.R0 = ctx.R1 * ctx.R0;
			// Shifting left 8 and then right 16 keeps bits 8 to 23 of the product. For example,
			// 300*512=0x25800 yields 0x258=600, which is added to the halfword at R4+28. The sum
			// is truncated to 16 bits on store.
			ctx.R0 = ctx.R0 << 8;
			ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 28u);
			ctx.R0 = ctx.R0 >> 16;
			ctx.R0 = ctx.R1 + ctx.R0;
			NTRModern.ARM7.Memory.Write16(ctx.R4 + 28u, (ushort)ctx.R0);
			// R5 now counts the inner loop from 0 to 15. R7 is passed as the third argument to
			// FUN_038006C4.
			ctx.R5 = 0;
			ctx.R7 = 1;
		L1:
			Scheduler.Cycles += 8;
			NoteBlock(ctx, 0x37fff82u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x37fff82u);
			ctx.R0 = ctx.R4;
			uint R5i0 = ctx.R5;
			uint R6i = 0;
			// This copies R5 into R1, so FUN_03800608 receives the object in R0 and the loop index
			// in R1.
			uint R1i = R5i0 + R6i;
			ctx.N = (int)R1i < 0; ctx.Z = R1i == 0; ctx.C = R1i < R5i0;
			ctx.V = (int)((R5i0 ^ R1i) & (R6i ^ R1i)) < 0; ctx.R1 = R1i;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x37fff8bu;
			PushActiveCall(0x37fff8au);
			Funcs.FUN_03800608(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x37fff8au)) return;
		L2:
			Scheduler.Cycles += 4;
			uint R0i0 = ctx.R0;
			ctx.Z = R0i0 == 0;
			// A nonzero result stays in R0 as the first argument to FUN_038006C4, alongside R1=R4
			// and R2=R7.
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 8;
				ctx.R1 = ctx.R4;
				uint R7i0 = ctx.R7;
				uint R3i = 0;
				uint R2i0 = R7i0 + R3i;
				ctx.N = (int)R2i0 < 0; ctx.Z = R2i0 == 0; ctx.C = R2i0 < R7i0;
				ctx.V = (int)((R7i0 ^ R2i0) & (R3i ^ R2i0)) < 0; ctx.R2 = R2i0;
				Scheduler.Cycles += 4;
				ctx.R14 = 0x37fff97u;
				PushActiveCall(0x37fff96u);
				Funcs.FUN_038006C4(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x37fff96u)) return;
			}
		L3:
			Scheduler.Cycles += 6;
			ctx.R5 = ctx.R5 + 1u;
			uint R5i1 = ctx.R5;
			uint R5d = R5i1 - 16u;
			ctx.N = (int)R5d < 0;
			ctx.V = (int)((R5i1 ^ 16u) & (R5i1 ^ R5d)) < 0;
			// The loop continues while R5 is signed-less than 16, giving exactly 16 passes for
			// indices 0 to 15.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += 4;
				goto L1;
			}
			Scheduler.Cycles += 10;
			ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R4);
			// Shifting left 31 and then right 31 isolates bit 0 of the byte at R4. C is always
			// cleared, because bit 30 of the left-shifted value is always zero.
			ctx.R0 = ctx.R0 << 31;
			uint R0i1 = ctx.R0 >> 31;
			ctx.Z = R0i1 == 0;
			ctx.C = (ctx.R0 & 0x40000000u) != 0;
			ctx.R0 = R0i1;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 14;
				ctx.R1 = 1;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
				// When that bit is set, bit R6 is ORed into the mask word at SP+4. For example,
				// R6=3 adds 8.
				ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R6 & 0xffu);
				ctx.R0 = ctx.R0 | ctx.R1;
				NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R0);
			}
		L4:
			Scheduler.Cycles += 6;
			ctx.R6 = ctx.R6 + 1u;
			uint R6i0 = ctx.R6;
			uint R6d = R6i0 - 16u;
			ctx.N = (int)R6d < 0; ctx.Z = R6d == 0;
			ctx.C = R6i0 >= 16u;
			ctx.V = (int)((R6i0 ^ 16u) & (R6i0 ^ R6d)) < 0;
			// Until R6 reaches 16, control continues at static_1_037FFF02 and returns through
			// TailJump instead of falling into the exit path.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += 4;
				uint R14i0 = ctx.R14;
				Funcs.static_1_037FFF02(ctx);
				TailJump(ctx, R14i0, returnAddress);
				return;
			}
			Scheduler.Cycles += 12;
			ctx.R0 = LibRecomp.ARM7.Loads.Word(0x37fffccu);
			ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0);
			uint R1i0 = ctx.R1;
			uint R1d = R1i0 - 0u;
			ctx.N = (int)R1d < 0; ctx.Z = R1d == 0;
			ctx.C = R1i0 >= 0u;
			ctx.V = (int)((R1i0 ^ 0u) & (R1i0 ^ R1d)) < 0;
			// If the pointed-to value is zero, the mask is not published. Otherwise the mask is
			// written to that value plus 4.
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 6;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
				NTRModern.ARM7.Memory.Write32(ctx.R1 + 4u, ctx.R0);
			}
		L5:
			Scheduler.Cycles += 10;
			uint R13i = ctx.R13;
			// Seven consecutive stack words restore R1 to R7. The next word becomes the jump
			// target in R3, and SP advances 32 bytes in total.
			ctx.R1 = NTRModern.ARM7.Memory.Read32(R13i);
			ctx.R2 = NTRModern.ARM7.Memory.Read32(R13i + 4u);
			ctx.R3 = NTRModern.ARM7.Memory.Read32(R13i + 8u);
			ctx.R4 = NTRModern.ARM7.Memory.Read32(R13i + 12u);
			ctx.R5 = NTRModern.ARM7.Memory.Read32(R13i + 16u);
			ctx.R6 = NTRModern.ARM7.Memory.Read32(R13i + 20u);
			ctx.R7 = NTRModern.ARM7.Memory.Read32(R13i + 24u);
			// Cycles are reduced by CPUTiming.SequentialSaving for the seven-word sequential read.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(R13i, 7);
			ctx.R13 = R13i + 28u;
			uint R13i0 = ctx.R13;
			ctx.R3 = NTRModern.ARM7.Memory.Read32(R13i0);
			ctx.R13 = R13i0 + 4u;
			uint R15i = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(R15i, (R15i & 1u) != 0);
			// A target equal to the caller's return address ends the method at L6. L6 copies bit 0
			// of the target into CPSR bit 5, the Thumb flag.
			if ((R15i & 0xfffffffeu) == returnAddress) goto L6;
			// Targets that match a resume label re-enter the body there. Note that 0x37fff96 maps
			// to L3, after the FUN_038006C4 call.
			switch (R15i & 0xfffffffeu) {
				case 0x37fff6eu: goto L0;
				case 0x37fff82u: goto L1;
				case 0x37fff96u: goto L3;
				case 0x37fffaeu: goto L4;
				case 0x37fffc0u: goto L5;
			}
			// Other targets from 0x37fff56 to 0x37fffc5 raise a jump error. Targets outside that
			// range leave through IndirectJump and then TailJump.
			if ((R15i & 0xfffffffeu) - 0x37fff56u < 112u) throw JumpError("FUN_037FFF54", 0x37fffc4u, R15i);
			uint R14i1 = ctx.R14;
			IndirectJump(ctx, R15i);
			TailJump(ctx, R14i1, returnAddress);
		L6:
			ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (R15i & 1u) << 5, 255);
		}
		/// <summary>Function at 0x37fff58.</summary>
		public static void static_1_037FFF58(RecompContext ctx) {
			// This method repeats FUN_037FFF54 from the pointer load onward, without the R5
			// against R7 compare. static_1_037FFF3E enters it after a nonzero FUN_0380079C result
			// and a call to FUN_03800664.
			NoteEntry(58720088);
			uint returnAddress = ctx.R14 & 0xfffffffeu;
			if (HasPendingResume) {
				if (TakePendingResume(0x37fff6eu)) goto L0;
				if (TakePendingResume(0x37fff82u)) goto L1;
				if (TakePendingResume(0x37fff8au)) goto L2;
				if (TakePendingResume(0x37fff96u)) goto L3;
				if (TakePendingResume(0x37fffaeu)) goto L4;
				if (TakePendingResume(0x37fffc0u)) goto L5;
			}
			Scheduler.Cycles += 12;
			NoteBlock(ctx, 0x37fff58u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x37fff58u);
			ctx.R0 = LibRecomp.ARM7.Loads.Word(0x37fffccu);
			// As in FUN_037FFF54, this loads the table base through the word at 0x37fffcc. A zero
			// base skips adding R5 to the entry.
			ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
			uint R2i = ctx.R2;
			ctx.Z = R2i == 0;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 18;
				ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 1u);
				ctx.R0 = 36;
				Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
				// The entry index from the byte at R4+1 is scaled by 36. The word 64 bytes into
				// that entry is then increased by R5.
				ctx.R0 = ctx.R1 * ctx.R0;
				ctx.R1 = ctx.R2 + ctx.R0;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 64u);
				ctx.R0 = ctx.R0 + ctx.R5;
				NTRModern.ARM7.Memory.Write32(ctx.R1 + 64u, ctx.R0);
			}
		L0:
			Scheduler.Cycles += 26;
			ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 24u);
			ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 26u);
			Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
			ctx.R0 = ctx.R1 * ctx.R0;
			// Together with the right shift by 16, this keeps bits 8 to 23 of the halfword product
			// before adding it to the field at R4+28.
			ctx.R0 = ctx.R0 << 8;
			ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 28u);
			ctx.R0 = ctx.R0 >> 16;
			ctx.R0 = ctx.R1 + ctx.R0;
			NTRModern.ARM7.Memory.Write16(ctx.R4 + 28u, (ushort)ctx.R0);
			ctx.R5 = 0;
			ctx.R7 = 1;
		L1:
			Scheduler.Cycles += 8;
			NoteBlock(ctx, 0x37fff82u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x37fff82u);
			ctx.R0 = ctx.R4;
			uint R5i = ctx.R5;
			uint R6i = 0;
			uint R1i = R5i + R6i;
			ctx.N = (int)R1i < 0; ctx.Z = R1i == 0; ctx.C = R1i < R5i;
			ctx.V = (int)((R5i ^ R1i) & (R6i ^ R1i)) < 0; ctx.R1 = R1i;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x37fff8bu;
			PushActiveCall(0x37fff8au);
			Funcs.FUN_03800608(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x37fff8au)) return;
		L2:
			Scheduler.Cycles += 4;
			uint R0i = ctx.R0;
			ctx.Z = R0i == 0;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 8;
				ctx.R1 = ctx.R4;
				uint R7i = ctx.R7;
				uint R3i = 0;
				uint R2i0 = R7i + R3i;
				ctx.N = (int)R2i0 < 0; ctx.Z = R2i0 == 0; ctx.C = R2i0 < R7i;
				ctx.V = (int)((R7i ^ R2i0) & (R3i ^ R2i0)) < 0; ctx.R2 = R2i0;
				Scheduler.Cycles += 4;
				ctx.R14 = 0x37fff97u;
				PushActiveCall(0x37fff96u);
				Funcs.FUN_038006C4(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x37fff96u)) return;
			}
		L3:
			Scheduler.Cycles += 6;
			ctx.R5 = ctx.R5 + 1u;
			uint R5i0 = ctx.R5;
			uint R5d = R5i0 - 16u;
			ctx.N = (int)R5d < 0;
			ctx.V = (int)((R5i0 ^ 16u) & (R5i0 ^ R5d)) < 0;
			// The inner loop repeats until R5 reaches 16, calling FUN_03800608 once per index.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += 4;
				goto L1;
			}
			Scheduler.Cycles += 10;
			ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R4);
			ctx.R0 = ctx.R0 << 31;
			uint R0i0 = ctx.R0 >> 31;
			ctx.Z = R0i0 == 0;
			ctx.C = (ctx.R0 & 0x40000000u) != 0;
			ctx.R0 = R0i0;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 14;
				ctx.R1 = 1;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
				// Bit R6 of the mask at SP+4 is set only when bit 0 of the byte at R4 is set.
				ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R6 & 0xffu);
				ctx.R0 = ctx.R0 | ctx.R1;
				NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R0);
			}
		L4:
			Scheduler.Cycles += 6;
			ctx.R6 = ctx.R6 + 1u;
			uint R6i0 = ctx.R6;
			uint R6d = R6i0 - 16u;
			ctx.N = (int)R6d < 0; ctx.Z = R6d == 0;
			ctx.C = R6i0 >= 16u;
			ctx.V = (int)((R6i0 ^ 16u) & (R6i0 ^ R6d)) < 0;
			// Below 16, R6 continues at static_1_037FFF02. At 16, the mask may be stored and the
			// frame is popped.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += 4;
				uint R14i = ctx.R14;
				Funcs.static_1_037FFF02(ctx);
				TailJump(ctx, R14i, returnAddress);
				return;
			}
			Scheduler.Cycles += 12;
			ctx.R0 = LibRecomp.ARM7.Loads.Word(0x37fffccu);
			ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0);
			uint R1i0 = ctx.R1;
			uint R1d = R1i0 - 0u;
			ctx.N = (int)R1d < 0; ctx.Z = R1d == 0;
			ctx.C = R1i0 >= 0u;
			ctx.V = (int)((R1i0 ^ 0u) & (R1i0 ^ R1d)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += 4;
			} else {
				Scheduler.Cycles += 6;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
				NTRModern.ARM7.Memory.Write32(ctx.R1 + 4u, ctx.R0);
			}
		L5:
			Scheduler.Cycles += 10;
			uint R13i = ctx.R13;
			ctx.R1 = NTRModern.ARM7.Memory.Read32(R13i);
			ctx.R2 = NTRModern.ARM7.Memory.Read32(R13i + 4u);
			ctx.R3 = NTRModern.ARM7.Memory.Read32(R13i + 8u);
			ctx.R4 = NTRModern.ARM7.Memory.Read32(R13i + 12u);
			ctx.R5 = NTRModern.ARM7.Memory.Read32(R13i + 16u);
			ctx.R6 = NTRModern.ARM7.Memory.Read32(R13i + 20u);
			ctx.R7 = NTRModern.ARM7.Memory.Read32(R13i + 24u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(R13i, 7);
			ctx.R13 = R13i + 28u;
			uint R13i0 = ctx.R13;
			ctx.R3 = NTRModern.ARM7.Memory.Read32(R13i0);
			ctx.R13 = R13i0 + 4u;
			uint R15i = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(R15i, (R15i & 1u) != 0);
			// A popped target matching the caller's return address ends the method. Matches to
			// resume labels re-enter this body.
			if ((R15i & 0xfffffffeu) == returnAddress) goto L6;
			switch (R15i & 0xfffffffeu) {
				case 0x37fff6eu: goto L0;
				case 0x37fff82u: goto L1;
				case 0x37fff96u: goto L3;
				case 0x37fffaeu: goto L4;
				case 0x37fffc0u: goto L5;
			}
			// This range spans 0x37fff5a to 0x37fffc5. Unmatched targets inside it throw, and
			// targets outside it are jumped to indirectly.
			if ((R15i & 0xfffffffeu) - 0x37fff5au < 108u) throw JumpError("static_1_037FFF58", 0x37fffc4u, R15i);
			uint R14i0 = ctx.R14;
			IndirectJump(ctx, R15i);
			TailJump(ctx, R14i0, returnAddress);
		L6:
			ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (R15i & 1u) << 5, 255);
		}
	}
}
