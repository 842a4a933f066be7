/*
 * Two routines carried out as ARM9 code over the shared register context ctx, emulated memory and
 * the scheduler's cycle counter. FUN_0206D21C takes an object pointer in R0 and writes a fixed
 * word at its offset 0. If the word at +64 is non-zero, it gets a pointer from FUN_02026998 and
 * FUN_02026E04 and passes it to FUN_0206D2C0. If that word is zero, a halfword at +38 chooses
 * between a call to FUN_0205221C with two fields scaled down by 4096 and an indirect call. All
 * paths then call FUN_02023C4C and FUN_0205799C and return the object in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
			// 0206D21C 
			public static void FUN_0206D21C(RecompContext ctx)
			{
				Recomp.NoteEntry(34001436U);
				// Bit 0 of R14 marks a Thumb return address. Clearing it lets the epilogue compare
				// plain addresses, so 34001459 and 34001458 compare equal.
				uint entry_return = ctx.R14 & 0xfffffffe;
				// With a resume pending, control skips the prologue and enters at the label after
				// the matching call site. Each token is a call-site address with bit 0 clear, one
				// lower than the R14 value set before that call.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34001458U)) goto label_206d268;
					if (Recomp.TakePendingResume(34001464U)) goto label_206d288;
					if (Recomp.TakePendingResume(34001484U)) goto label_206d2a4;
					if (Recomp.TakePendingResume(34001486U)) goto label_206d2e4;
					if (Recomp.TakePendingResume(34001512U)) goto label_206d32c;
					if (Recomp.TakePendingResume(34001514U)) goto label_206d33c;
					if (Recomp.TakePendingResume(34001528U)) goto label_206d36c;
					if (Recomp.TakePendingResume(34001530U)) goto label_206d374;
					if (Recomp.TakePendingResume(34001548U)) goto label_206d53c;
					if (Recomp.TakePendingResume(34001550U)) goto label_206d550;
					if (Recomp.TakePendingResume(34001564U)) goto label_206d558;
					if (Recomp.TakePendingResume(34001574U)) goto label_206d578;
					if (Recomp.TakePendingResume(34001586U)) goto label_206d5b4;
				}
				// Cycles are charged for each straight-line block before it runs, and events are
				// serviced here once Cycles reaches NextEvent.
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001408U, 2,  true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34001440U, 5,  true));
				Recomp.NoteBlock(ctx, 34001436U);
				if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34001436U);
				// Pushes R1-R5 and R14 into 24 bytes below SP, lowest register at the lowest
				// address. The pop at the end reads the same six slots in the same order.
				uint temp_sp = ctx.R13;
				uint temp_push = temp_sp - 24U;
				global::NTRModern.ARM9.Memory.Write32(temp_push, ctx.R1);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 4U, ctx.R2);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 8U, ctx.R3);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 12U, ctx.R4);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 16U, ctx.R5);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 20U, ctx.R14);
				// Subtracting SequentialSaving credits back the cheaper cost of consecutive word
				// accesses for the six-word store.
				global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_push, 6, true);
				ctx.R13 = temp_sp - 24U;
				// R5 holds the incoming object pointer for the whole routine and becomes the
				// return value in R0.
				ctx.R5 = ctx.R0;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(34001592U));
				ctx.R0 = 34605948U;
				// Writes a fixed word at offset 0 of the object. The word at +64 then chooses the
				// path.
				global::NTRModern.ARM9.Memory.Write32((uint)ctx.R5, (uint)ctx.R0);
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 64U));
				{
					uint temp_r_a1 = ctx.R0;
					uint temp_r_a2 = 0U;
					uint tempr_a3 = ((uint)temp_r_a1 - temp_r_a2);
					ctx.Z = (tempr_a3 == 0U);
					ctx.C = temp_r_a1 >= temp_r_a2;
					ctx.V = (((temp_r_a1 ^ temp_r_a2) & (temp_r_a1 ^ tempr_a3)) >> 31) != 0;
				}
				// Zero at +64 takes the halfword path at label_206d2e4. A non-zero value takes the
				// call chain that ends in FUN_0206D2C0.
				if (ctx.Z) {
					global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001486U, true));
					goto label_206d2e4;
				}
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001440U, 4,  true));
				ctx.R0 = 27U;
				// ~27 is 0xFFFFFFE4, so FUN_02026998 receives -28 in R0.
				ctx.R0 = (uint)(~ctx.R0);
				ctx.N = (ctx.R0 >> 31) != 0; ctx.Z = ctx.R0 == 0;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33712536U, true));
				// Each call sets R14 to its resume token plus one (here 34001459 for 34001458) and
				// wraps the call in PushActiveCall/PopActiveCall. If unwinding is under way and
				// TryResumeAt rejects this site, the routine returns at once without restoring
				// registers.
				ctx.R14 = 34001459U;
				Recomp.PushActiveCall(34001458U);
				Funcs.FUN_02026998(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001458U)) return;
				label_206d268:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001440U, 3,  true));
				// Adding 0 copies R0 into R4 and sets N and Z from it. C and V always come out
				// false, since adding zero cannot carry or overflow.
				uint temp_r_a4 = ctx.R0;
				uint temp_r_a5 = 0U;
				uint tempr_a6 = temp_r_a5 + temp_r_a4;
				ctx.N = (tempr_a6 >> 31) != 0; ctx.Z = tempr_a6 == 0;
				uint temp_r_a7 = ((uint)temp_r_a4);
				uint temp_r__a = ((uint)temp_r_a5);
				uint tempr__b = temp_r_a4 + temp_r_a5;
				ctx.C = (((uint)temp_r_a7) > ((uint)tempr__b));
				ctx.V = (((temp_r__a ^ tempr__b) & (temp_r_a7 ^ tempr__b)) >> 31) != 0;
				ctx.R4 = tempr__b;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33713668U, true));
				ctx.R14 = 34001465U;
				Recomp.PushActiveCall(34001464U);
				Funcs.FUN_02026E04(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001464U)) return;
				label_206d288:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001440U, 4,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001472U, 2,  true));
				ctx.R1 = 28U;
				// R0 here is whatever FUN_02026E04 left. 28 goes to the word it points at and 1 to
				// the word after.
				global::NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
				ctx.R1 = 1U;
				global::NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 4U), (uint)ctx.R1);
				// Only Z is recomputed, from R4, the FUN_02026998 result. Zero skips FUN_0206D2C0
				// and goes straight to the common tail.
				ctx.Z = ctx.R4 == 0;
				if (ctx.Z) {
					global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001564U, true));
					goto label_206d558;
				}
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001472U, 4,  true));
				// Arguments for FUN_0206D2C0 are R0 = the R4 pointer and R1 = the object's word at
				// +64, which that routine stores at R0+24.
				ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 64U));
				uint temp_r_a8 = ctx.R4;
				uint temp_r_a9 = 0U;
				uint temp_r_b = temp_r_a9 + temp_r_a8;
				ctx.N = (temp_r_b >> 31) != 0; ctx.Z = temp_r_b == 0;
				uint temp_r_c = ((uint)temp_r_a8);
				uint temp_r_d = ((uint)temp_r_a9);
				uint temp_r_e = temp_r_a8 + temp_r_a9;
				ctx.C = (((uint)temp_r_c) > ((uint)temp_r_e));
				ctx.V = (((temp_r_d ^ temp_r_e) & (temp_r_c ^ temp_r_e)) >> 31) != 0;
				ctx.R0 = temp_r_e;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001600U, true));
				ctx.R14 = 34001485U;
				Recomp.PushActiveCall(34001484U);
				Funcs.FUN_0206D2C0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001484U)) return;
				label_206d2a4:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001472U, 1,  true));
				// After FUN_0206D2C0 this path joins the common tail at label_206d558.
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001564U, true));
				goto label_206d558;
				label_206d2e4:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001472U, 4,  true));
				ctx.R0 = 38U;
				// Loads the sign-extended halfword at +38. Zero goes to the indirect-call path at
				// label_206d550. A non-zero value is cleared before the FUN_0205221C path runs.
				ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword((uint)(ctx.R5 + ctx.R0));
				{
					uint temp_r_f = ctx.R0;
					uint temp_r_a10 = 0U;
					uint tempr_a11 = ((uint)temp_r_f - temp_r_a10);
					ctx.Z = (tempr_a11 == 0U);
					ctx.C = temp_r_f >= temp_r_a10;
					ctx.V = (((temp_r_f ^ temp_r_a10) & (temp_r_f ^ tempr_a11)) >> 31) != 0;
				}
				if (ctx.Z) {
					global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001550U, true));
					goto label_206d550;
				}
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001472U, 5,  true));
				ctx.R0 = 0U;
				global::NTRModern.ARM9.Memory.Write16((uint)(ctx.R5 + 38U), (ushort)ctx.R0);
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 16U));
				{
					uint temp_r_a12 = ctx.R0;
					uint temp_r_a13 = 0U;
					uint tempr_a14 = ((uint)temp_r_a12 - temp_r_a13);
					// Comparing with 0 always leaves V false, so N == V holds exactly when the
					// word at +16 is non-negative as a signed value.
					ctx.N = (tempr_a14 >> 31) != 0;
					ctx.V = (((temp_r_a12 ^ temp_r_a13) & (temp_r_a12 ^ tempr_a14)) >> 31) != 0;
				}
				if ((ctx.N == ctx.V)) {
					global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001512U, true));
					goto label_206d32c;
				}
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 4,  true));
				// For negative values the sign is stripped, the value shifted, then the sign
				// restored, so R2 is the word divided by 4096 rounded toward zero. For example,
				// -5000 becomes 5000, then 1, then -1, while a plain arithmetic shift of -5000
				// would give -2.
				ctx.R0 = (uint)(0U - ctx.R0);
				ctx.R0 = (uint)((int)ctx.R0 >> 12);
				ctx.R2 = (uint)(0U - ctx.R0);
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001514U, true));
				goto label_206d33c;
				label_206d32c:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 1,  true));
				// Non-negative values shift directly: 5000 >> 12 gives 1.
				ctx.R2 = (uint)((int)ctx.R0 >> 12);
				label_206d33c:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 3,  true));
				// The word at +12 goes through the same rounding-toward-zero scaling, with the
				// result landing in R1.
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 12U));
				{
					uint temp_r_a15 = ctx.R0;
					uint temp_r_a16 = 0U;
					uint tempr_a17 = ((uint)temp_r_a15 - temp_r_a16);
					ctx.N = (tempr_a17 >> 31) != 0;
					ctx.V = (((temp_r_a15 ^ temp_r_a16) & (temp_r_a15 ^ tempr_a17)) >> 31) != 0;
				}
				if ((ctx.N == ctx.V)) {
					global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001528U, true));
					goto label_206d36c;
				}
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 4,  true));
				ctx.R0 = (uint)(0U - ctx.R0);
				ctx.R0 = (uint)((int)ctx.R0 >> 12);
				uint temp_r_a18 = ((uint)ctx.R0);
				uint temp_r_a19 = 0U;
				// The final negation sets C and V as a subtraction from zero. C is set only when
				// the shifted value is 0.
				uint tempr_a20 = temp_r_a19 - temp_r_a18;
				ctx.C = (((uint)temp_r_a19) >= ((uint)temp_r_a18));
				ctx.V = (((temp_r_a19 ^ temp_r_a18) & (temp_r_a19 ^ tempr_a20)) >> 31) != 0;
				ctx.R1 = tempr_a20;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001530U, true));
				goto label_206d374;
				label_206d36c:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 1,  true));
				uint temp_r_a21 = (uint)((int)ctx.R0 >> 12);
				// C takes bit 11, the last bit shifted out by an arithmetic shift right of 12.
				ctx.C = (ctx.R0 & 2048) != 0;
				ctx.R1 = temp_r_a21;
				label_206d374:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001504U, 3,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001536U, 6,  true));
				// The word at +60 and a zero go to [SP] and [SP+4], which are the slots that held
				// R1 and R2 at entry. The pop at the end therefore loads these two values into R1
				// and R2.
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 60U));
				global::NTRModern.ARM9.Memory.Write32((uint)ctx.R13, (uint)ctx.R0);
				uint temp_r_a22 = 0U;
				ctx.N = (temp_r_a22 >> 31) != 0; ctx.Z = temp_r_a22 == 0;
				ctx.R0 = temp_r_a22;
				global::NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4U), (uint)ctx.R0);
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(34001596U));
				// R0 becomes the word at offset 44 from a fixed address. R3 is the object's word
				// at +56, and R1 and R2 come from the scaling above.
				ctx.R0 = 34741492U;
				ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 56U));
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 44U));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33890844U, true));
				ctx.R14 = 34001549U;
				Recomp.PushActiveCall(34001548U);
				Funcs.FUN_0205221C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001548U)) return;
				label_206d53c:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001536U, 1,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(34001564U, true));
				goto label_206d558;
				label_206d550:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001536U, 7,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(34001596U));
				ctx.R0 = 34741492U;
				uint temp_r_a23 = 0U;
				ctx.N = (temp_r_a23 >> 31) != 0; ctx.Z = temp_r_a23 == 0;
				ctx.R1 = temp_r_a23;
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 28U));
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 20U));
				ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)ctx.R0);
				ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 8U));
				uint temp_r_a24 = ctx.R2;
				ctx.R14 = 34001565U;
				// Bit 0 of the target chooses Thumb timing, and LookupFunc resolves the address to
				// the method that runs. Unlike the direct calls, no PushActiveCall wraps this one.
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r_a24, (temp_r_a24 & 1U) != 0));
				ctx.R14 = 34001565U;
				LibRecomp.ARM9.Recomp.LookupFunc(temp_r_a24)(ctx);
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001564U)) return;
				label_206d558:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001536U, 2,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001568U, 3,  true));
				uint temp_r_a25 = ctx.R5;
				// 82 << 2 is 328, so FUN_02023C4C receives the address of offset 328 inside the
				// object.
				ctx.R0 = 82U;
				ctx.R0 = ctx.R0 << 2;
				uint temp_r_a26 = temp_r_a25;
				uint temp_r_a27 = ctx.R0;
				uint temp_r_a28 = temp_r_a26 + temp_r_a27;
				ctx.N = (temp_r_a28 >> 31) != 0; ctx.Z = temp_r_a28 == 0;
				uint temp_r_a29 = ((uint)temp_r_a26);
				uint temp_r_a30 = ((uint)temp_r_a27);
				uint temp_r_a31 = temp_r_a26 + temp_r_a27;
				ctx.C = (((uint)temp_r_a29) > ((uint)temp_r_a31));
				ctx.V = (((temp_r_a30 ^ temp_r_a31) & (temp_r_a29 ^ temp_r_a31)) >> 31) != 0;
				ctx.R0 = temp_r_a31;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33700940U, true));
				ctx.R14 = 34001575U;
				Recomp.PushActiveCall(34001574U);
				Funcs.FUN_02023C4C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001574U)) return;
				label_206d578:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001568U, 6,  true));
				// Writes zero to the address held in the object's word at +8, then passes the
				// object itself to FUN_0205799C.
				ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 8U));
				ctx.R1 = 0U;
				global::NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
				uint temp_r_a32 = ctx.R5;
				uint temp_r_a33 = 0U;
				uint temp_r_a34 = temp_r_a32 + temp_r_a33;
				ctx.N = (temp_r_a34 >> 31) != 0; ctx.Z = temp_r_a34 == 0;
				uint temp_r_a35 = ((uint)temp_r_a32);
				uint temp_r_a36 = ((uint)temp_r_a33);
				uint temp_r_a37 = temp_r_a32 + temp_r_a33;
				ctx.C = (((uint)temp_r_a35) > ((uint)temp_r_a37));
				ctx.V = (((temp_r_a36 ^ temp_r_a37) & (temp_r_a35 ^ temp_r_a37)) >> 31) != 0;
				ctx.R0 = temp_r_a37;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33913244U, true));
				ctx.R14 = 34001587U;
				Recomp.PushActiveCall(34001586U);
				Funcs.FUN_0205799C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001586U)) return;
				label_206d5b4:
				global::NTRModern.ARM9.Scheduler.Cycles += (1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34001568U, 2,  true));
				// Adding 0 to R5 puts the object pointer in R0 as the return value.
				uint temp_r_a38 = ctx.R5;
				uint temp_r_a39 = 0U;
				uint temp_r_a40 = temp_r_a38 + temp_r_a39;
				ctx.N = (temp_r_a40 >> 31) != 0; ctx.Z = temp_r_a40 == 0;
				uint temp_r_a41 = ((uint)temp_r_a38);
				uint temp_r_a42 = ((uint)temp_r_a39);
				uint temp_r_a43 = temp_r_a38 + temp_r_a39;
				ctx.C = (((uint)temp_r_a41) > ((uint)temp_r_a43));
				ctx.V = (((temp_r_a42 ^ temp_r_a43) & (temp_r_a41 ^ temp_r_a43)) >> 31) != 0;
				ctx.R0 = temp_r_a43;
				// Restores R1-R5 from the six pushed slots and takes the saved R14 as the return
				// target, then releases the 24 bytes.
				uint temp_pop_sp = ctx.R13;
				ctx.R1 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp);
				ctx.R2 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 4U);
				ctx.R3 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 8U);
				ctx.R4 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 12U);
				ctx.R5 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 16U);
				uint temp_ret = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 20U);
				global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_pop_sp, 6, false);
				ctx.R13 = temp_pop_sp + 24U;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(temp_ret, (temp_ret & 1U) != 0));
				// A normal return lands on entry_return and only updates the Thumb bit. Known
				// block starts inside this routine re-enter at their label. Other addresses within
				// the routine's own range throw JumpError. Anything else runs through IndirectJump
				// and then TailJump toward the R14 captured before the jump.
				if ((temp_ret & 0xfffffffe) != entry_return) {
					switch(temp_ret & 0xfffffffe) {
						case 34001486: goto label_206d2e4;
						case 34001512: goto label_206d32c;
						case 34001514: goto label_206d33c;
						case 34001528: goto label_206d36c;
						case 34001530: goto label_206d374;
						case 34001550: goto label_206d550;
						case 34001564: goto label_206d558;
						case uint val when (val >= 34001438U && val <= 34001598U):
							throw Recomp.JumpError("FUN_0206D21C", 34001588U, temp_ret);
						default:
							uint target = ctx.R14;
							Recomp.IndirectJump(ctx, temp_ret);
							Recomp.TailJump(ctx, target, entry_return);
							break;
					}
				}
				// CPSR bit 5 (the Thumb state bit) takes bit 0 of the return address.
				ctx.WriteCPSR(((ctx.CPSR & ~0x00000020U) | ((temp_ret & 1) << 5)), 255);
			}

			// 0206D2C0 
			public static void FUN_0206D2C0(RecompContext ctx)
			{
				// Takes a pointer in R0, kept in R5 and returned, and a value in R1, kept in R4.
				// It calls FUN_0202B040 with both unchanged, writes a fixed word at offset 0,
				// makes two indirect calls and stores R4 at offset 24.
				Recomp.NoteEntry(34001600U);
				uint entry_return = ctx.R14 & 0xfffffffe;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34001610U)) goto label_206d2dc;
					if (Recomp.TakePendingResume(34001622U)) goto label_206d31c;
					if (Recomp.TakePendingResume(34001636U)) goto label_206d340;
				}
				// Uses the same entry sequence as FUN_0206D21C: charge the block, record it, then
				// service events once Cycles reaches NextEvent.
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001600U, 5,  true));
				Recomp.NoteBlock(ctx, 34001600U);
				if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34001600U);
				// Pushes R3, R4, R5 and R14 into 16 bytes. The epilogue reads them back in the
				// same order.
				uint temp_sp = ctx.R13;
				uint temp_push = temp_sp - 16U;
				global::NTRModern.ARM9.Memory.Write32(temp_push, ctx.R3);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 4U, ctx.R4);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 8U, ctx.R5);
				global::NTRModern.ARM9.Memory.Write32(temp_push + 12U, ctx.R14);
				global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_push, 4, true);
				ctx.R13 = temp_sp - 16U;
				ctx.R5 = ctx.R0;
				// Adding 0 copies R1 into R4 with C and V forced false. R0 reaches FUN_0202B040
				// unchanged.
				uint temp_r_a44 = ctx.R1;
				uint temp_r_a45 = 0U;
				uint temp_r_a46 = temp_r_a44 + temp_r_a45;
				ctx.N = (temp_r_a46 >> 31) != 0; ctx.Z = temp_r_a46 == 0;
				uint temp_r_a47 = ((uint)temp_r_a44);
				uint temp_r_a48 = ((uint)temp_r_a45);
				uint temp_r_a49 = temp_r_a44 + temp_r_a45;
				ctx.C = (((uint)temp_r_a47) > ((uint)temp_r_a49));
				ctx.V = (((temp_r_a48 ^ temp_r_a49) & (temp_r_a47 ^ temp_r_a49)) >> 31) != 0;
				ctx.R4 = temp_r_a49;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(33730624U, true));
				ctx.R14 = 34001611U;
				Recomp.PushActiveCall(34001610U);
				Funcs.FUN_0202B040(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001610U)) return;
				label_206d2dc:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001600U, 6,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(34001640U));
				// After FUN_0202B040 returns, the object's word 0 is set to a fixed value. The
				// second indirect call below goes through that value.
				ctx.R0 = 34605904U;
				global::NTRModern.ARM9.Memory.Write32((uint)ctx.R5, (uint)ctx.R0);
				uint temp_r_a50 = ctx.R4;
				uint temp_r_a51 = 0U;
				uint tempr_a52 = temp_r_a50 + temp_r_a51;
				ctx.N = (tempr_a52 >> 31) != 0; ctx.Z = tempr_a52 == 0;
				uint temp_r_a53 = ((uint)temp_r_a50);
				uint temp_r__c = ((uint)temp_r_a51);
				uint temp_r_d0 = temp_r_a50 + temp_r_a51;
				ctx.C = (((uint)temp_r_a53) > ((uint)temp_r_d0));
				ctx.V = (((temp_r__c ^ temp_r_d0) & (temp_r_a53 ^ temp_r_d0)) >> 31) != 0;
				ctx.R0 = temp_r_d0;
				// The first indirect call goes through R4: load its first word, then the word at
				// +24 of that, and call it with R0 = R4.
				ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(uint)ctx.R0);
				ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 24U));
				uint temp_r_d1 = ctx.R1;
				ctx.R14 = 34001623U;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r_d1, (temp_r_d1 & 1U) != 0));
				ctx.R14 = 34001623U;
				LibRecomp.ARM9.Recomp.LookupFunc(temp_r_d1)(ctx);
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001622U)) return;
				label_206d31c:
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001600U, 5,  true));
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34001632U, 2,  true));
				// Stores the R1 value passed at entry, kept in R4, at offset 24 of the object.
				global::NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + 24U), (uint)ctx.R4);
				uint temp_r_d2 = ctx.R5;
				uint temp_r_d3 = 0U;
				uint temp_r_d4 = temp_r_d2 + temp_r_d3;
				ctx.C = (((uint)temp_r_d2) > ((uint)temp_r_d4));
				ctx.V = (((temp_r_d3 ^ temp_r_d4) & (temp_r_d2 ^ temp_r_d4)) >> 31) != 0;
				ctx.R0 = temp_r_d4;
				// The second call loads the object's word 0, just written above, takes the entry
				// at +20 of it, and calls that entry with R0 = object, R1 = 1, R2 = 1.
				ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(uint)ctx.R0);
				ctx.R1 = 1U;
				ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R3 + 20U));
				uint temp_r_d5 = 1U;
				ctx.N = (temp_r_d5 >> 31) != 0; ctx.Z = temp_r_d5 == 0;
				ctx.R2 = temp_r_d5;
				uint temp_r_d6 = ctx.R3;
				ctx.R14 = 34001637U;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r_d6, (temp_r_d6 & 1U) != 0));
				ctx.R14 = 34001637U;
				LibRecomp.ARM9.Recomp.LookupFunc(temp_r_d6)(ctx);
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001636U)) return;
				label_206d340:
				global::NTRModern.ARM9.Scheduler.Cycles += (1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34001632U, 2,  true));
				uint temp_r_d7 = ctx.R5;
				uint temp_r_d8 = 0U;
				uint temp_r_d9 = temp_r_d7 + temp_r_d8;
				ctx.N = (temp_r_d9 >> 31) != 0; ctx.Z = temp_r_d9 == 0;
				uint temp_r_d10 = ((uint)temp_r_d7);
				uint temp_r_d11 = ((uint)temp_r_d8);
				uint temp_r_d12 = temp_r_d7 + temp_r_d8;
				ctx.C = (((uint)temp_r_d10) > ((uint)temp_r_d12));
				ctx.V = (((temp_r_d11 ^ temp_r_d12) & (temp_r_d10 ^ temp_r_d12)) >> 31) != 0;
				// Returns the object pointer in R0, set by adding 0 to R5.
				ctx.R0 = temp_r_d12;
				uint temp_pop_sp = ctx.R13;
				ctx.R3 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp);
				ctx.R4 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 4U);
				ctx.R5 = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 8U);
				uint temp_ret = global::NTRModern.ARM9.Memory.Read32(temp_pop_sp + 12U);
				global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_pop_sp, 4, false);
				ctx.R13 = temp_pop_sp + 16U;
				global::NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(temp_ret, (temp_ret & 1U) != 0));
				// Uses the same return dispatch as FUN_0206D21C, but with two re-entry labels and
				// this routine's own address range for JumpError.
				if ((temp_ret & 0xfffffffe) != entry_return) {
					switch(temp_ret & 0xfffffffe) {
						case 34001622: goto label_206d31c;
						case 34001636: goto label_206d340;
						default:
							if ((temp_ret & 0xfffffffe) >= 34001602U && (temp_ret & 0xfffffffe) <= 34001643U)
								throw Recomp.JumpError("FUN_0206D2C0", 34001638U, temp_ret);
							uint target = ctx.R14;
							Recomp.IndirectJump(ctx, temp_ret);
							Recomp.TailJump(ctx, target, entry_return);
							break;
					}
				}
				ctx.WriteCPSR(((ctx.CPSR & ~0x00000020U) | ((temp_ret & 1) << 5)), 255);
			}


        }
    }
}
