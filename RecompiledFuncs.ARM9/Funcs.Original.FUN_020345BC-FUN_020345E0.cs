/*
 * Two recompiled Thumb routines run guest ARM9 code against the shared RecompContext registers and
 * NTRModern memory. Each step charges the scheduler's cycle counter with fetch, jump and load
 * costs, and hands control to HandleEvents once the counter reaches NextEvent. Each routine pushes
 * a register pair and makes one or two bl calls into other Funcs, passing arguments in R0 to R3
 * and in stack slots. It then pops the pair and returns through the saved address. Resume points
 * after each call let an unwinding call chain re-enter the routine at the label following that
 * call, and in both routines the second call runs only when the first returns a nonzero R0.
 */
namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
	public static partial class Original
	{
		/// <summary>0x020345BC, 120 bytes</summary>
		public static void FUN_020345BC(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(33768892u);
			// Entry return address with the Thumb bit cleared, captured before the calls overwrite
			// R14; the epilogue compares the popped address against it to recognise a normal
			// return.
			uint lr = ctx.R14 & 4294967294u;
			// A pending resume at one of the two post-call addresses jumps straight to that label;
			// if neither matches, the routine runs from the start.
			if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33768900u))
				{
					goto L0;
				}
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33768924u))
				{
					goto L1;
				}
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768864u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33768896u, 2, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33768892u);
			// Once the accumulated cycles reach the next scheduled event, events are serviced
			// before the body runs.
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33768892u); // 020345BC
			}
			uint r9;
			uint r8;
			uint r7;
			r9 = ctx.R13;
			r8 = r9 - 8u;
			NTRModern.ARM9.Memory.Write32(r8, ctx.R3);
			NTRModern.ARM9.Memory.Write32(r8 + 4u, ctx.R14); // push { r3, r14 }
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r8, 2, true);
			ctx.R13 -= 8u;
			// Reserves 16 bytes of stack for the second call's stack arguments; the epilogue adds
			// them back before popping.
			ctx.R13 -= 16u;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33956948u, true);
			// The return address is the resume point plus 1, so bit 0 marks Thumb state for the
			// callee's return.
			ctx.R14 = 33768901u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33768900u);
			Funcs.FUN_02062454(ctx); // bl
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// If the callee left an unwind in progress, execution continues here only when the
			// unwind targets this post-call address; otherwise the routine returns at once,
			// leaving its stack as it is.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33768900u))
			{
				return;
			}
			L0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768896u, 2, true);
			r7 = ctx.R0;
			uint @val = 0u;
			uint sign = r7 - @val;
			ctx.N = (int) sign < 0;
			ctx.Z = sign == 0u;
			ctx.C = r7 >= @val;
			ctx.V = (((r7 ^ @val) & (r7 ^ sign)) >> 31) != 0u; // cmp r0, #0
			// A zero R0 from the first call skips the second call and goes straight to the
			// epilogue.
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33768924u, true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768896u, 10, true);
				ctx.R1 = 0u; // mov r1, #0
				r8 = ctx.R13;
				NTRModern.ARM9.Memory.Write32(r8, ctx.R1);
				// The words at sp and sp+4 both get zero, then sp+8 gets 1 and sp+12 gets 0,
				// filling the 16-byte area reserved above.
				NTRModern.ARM9.Memory.Write32(r8 + 4u, ctx.R1); // str r1, [sp]
				ctx.R2 = 1u; // mov r2, #1
				NTRModern.ARM9.Memory.Write32(r8 + 8u, ctx.R2); // str r2, [sp, #8]
				ctx.R2 = 0u; // mov r2, #0
				uint val_2 = 0u;
				ctx.N = (int) val_2 < 0;
				// Multiplying zero by zero yields 0, so N is cleared and Z set; C and V keep their
				// previous values.
				ctx.Z = val_2 == 0u; // muls r3, r2, r2
				ctx.R3 = val_2;
				NTRModern.ARM9.Memory.Write32(r8 + 12u, ctx.R1); // str r1, [sp, #12]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34012216u, true);
				ctx.R14 = 33768925u;
				LibRecomp.ARM9.Recomp.PushActiveCall(33768924u);
				Funcs.FUN_0206FC38(ctx); // bl
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33768924u))
				{
					return;
				}
			}
			L1:
			uint r12;
			// Pops the saved register and return address; the loop repeats only when the popped
			// address is the second call's post-call address, which pops another pair.
			while (true)
			{
				NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33768896u, 2, true);
				ctx.R13 += 16u;
				r9 = ctx.R13;
				r8 = r9;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(r8);
				r12 = NTRModern.ARM9.Memory.Read32(r8 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r8, 2, false);
				ctx.R13 = r9 + 8u;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r12, (r12 & 1u) != 0u);
				// A popped address equal to the entry lr is the normal return and falls through to
				// the bx.
				if ((r12 & 4294967294u) != lr)
				{
					if ((r12 & 4294967294u) == 33768924u)
					{
						continue;
					}
					// Unsigned subtraction makes this true only for addresses from 33768894 to
					// 33768927, inside this routine's code; such targets raise a JumpError.
					if ((r12 & 4294967294u) - 33768894u < 34u)
					{
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020345BC", 33768926u, r12); // pop { r3, lr }
					}
					// Any other target runs as an indirect jump, then TailJump continues from it
					// using the R14 saved before that jump and the entry lr.
					uint m = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, r12);
					LibRecomp.ARM9.Recomp.TailJump(ctx, m, lr);
				}
				break;
			}
			// Copies bit 0 of the return address into CPSR bit 5, the Thumb flag, as bx does.
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((r12 & 1u) << 5), 255); // bx lr
		}

		/// <summary>0x020345E0, 152 bytes</summary>
		public static void FUN_020345E0(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(33768928u);
			// Entry return address with the Thumb bit cleared, kept for the epilogue check as in
			// the routine above.
			uint lr = ctx.R14 & 4294967294u;
			if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33768964u))
				{
					goto L0;
				}
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33768976u))
				{
					goto L1;
				}
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768928u, 9, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33768928u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33768928u); // 020345E0
			}
			uint r9;
			uint r8;
			uint r12;
			r9 = ctx.R13;
			r8 = r9 - 8u;
			NTRModern.ARM9.Memory.Write32(r8, ctx.R4);
			NTRModern.ARM9.Memory.Write32(r8 + 4u, ctx.R14); // push { r4, r14 }
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r8, 2, true);
			ctx.R13 -= 8u;
			// The first argument is an index kept in R2, later passed on sign-extended from 16
			// bits; the second argument is held in callee-saved R4 for the second call.
			ctx.R2 = ctx.R0;
			// Charges the literal-pool read that supplies the constant loaded into R0 next.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33768980u);
			ctx.R0 = 35256324u;
			ctx.R4 = ctx.R1;
			// Reads the byte at that index of the table at 35256324, sign-extended: 0xFF becomes
			// 0xFFFFFFFF, while 0x05 stays 5.
			ctx.R1 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2); // ldrsb r1, [r0, r2]
			ctx.R0 = 0u;
			ctx.R0 = ~ctx.R0; // mov r0, #0x0 /* ~r0 */
			uint val = ctx.R1;
			uint @val_1 = ctx.R0;
			uint sign = val - @val_1;
			ctx.N = (int) sign < 0;
			ctx.Z = sign == 0u;
			ctx.C = val >= @val_1;
			ctx.V = (((val ^ @val_1) & (val ^ sign)) >> 31) != 0u; // cmp r1, r0
			// Only a byte of 0xFF, equal to the all-ones R0, goes on to the calls; any other value
			// returns at once.
			if (!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33768976u, true);
				goto L1;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768928u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33768960u, 2, true);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33768984u);
			ctx.R0 = 35242192u;
			ctx.R1 = 1u; // mov r1, #1
			// R0 becomes the word stored at 35242192, plus 16 below, passed as the first argument
			// with R1 set to 256.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			ctx.R2 <<= 16; // lsl r2, r2, #16
			uint s = ctx.R0;
			r12 = 16u;
			uint d = s + r12;
			ctx.V = (((s ^ d) & (r12 ^ d)) >> 31) != 0u; // add r0, r0, #16
			ctx.R0 = d;
			ctx.R1 <<= 8; // lsl r1, r1, #8
			// Keeps the low 16 bits of the index, sign-extended: 0x12345 becomes 0x2345, and 0x18000
			// becomes 0xFFFF8000.
			uint val_2 = (uint) ((int) ctx.R2 >> 16); // asr r2, r2, #16
			ctx.N = (int) val_2 < 0;
			ctx.Z = val_2 == 0u;
			ctx.C = ((ctx.R2 >> 15) & 1u) != 0u;
			ctx.R2 = val_2;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331800u, true);
			ctx.R14 = 33768965u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33768964u);
			Funcs.FUN_020BDC98(ctx); // bl
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33768964u))
			{
				return;
			}
			L0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768960u, 2, true);
			uint r0 = ctx.R0;
			uint @val_4 = 0u;
			uint sign_2 = r0 - @val_4;
			ctx.N = (int) sign_2 < 0;
			ctx.Z = sign_2 == 0u;
			ctx.C = r0 >= @val_4;
			ctx.V = (((r0 ^ @val_4) & (r0 ^ sign_2)) >> 31) != 0u; // cmp r0, #0
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33768976u, true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33768960u, 4, true);
				// Replaces R0 with the word at offset 40 of the object returned by the first call;
				// R1 then gets the saved second argument, with flags set from adding zero.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40u); // ldr r0, [r0, #40]
				uint s_2 = ctx.R4;
				uint d_2 = 0u;
				uint val_3 = s_2 + d_2;
				ctx.N = (int) val_3 < 0;
				ctx.Z = val_3 == 0u;
				ctx.C = val_3 < s_2;
				ctx.V = (((s_2 ^ val_3) & (d_2 ^ val_3)) >> 31) != 0u; // add r1, r4, #0
				ctx.R1 = val_3;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34336632u, true);
				ctx.R14 = 33768977u;
				LibRecomp.ARM9.Recomp.PushActiveCall(33768976u);
				Funcs.FUN_020BEF78(ctx); // bl
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33768976u))
				{
					return;
				}
			}
			L1:
			uint r12_2;
			while (true)
			{
				NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33768960u, 1, true);
				r12 = ctx.R13;
				r8 = r12;
				ctx.R4 = NTRModern.ARM9.Memory.Read32(r8);
				r12_2 = NTRModern.ARM9.Memory.Read32(r8 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r8, 2, false);
				ctx.R13 = r12 + 8u;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r12_2, (r12_2 & 1u) != 0u);
				if ((r12_2 & 4294967294u) != lr)
				{
					// Popping to the second call's post-call address loops to pop again.
					if ((r12_2 & 4294967294u) == 33768976u)
					{
						continue;
					}
					// Only addresses from 33768930 to 33768987 fall in this range, because
					// unsigned wraparound sends lower addresses above it.
					if ((r12_2 & 4294967294u) - 33768930u < 58u)
					{
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020345E0", 33768976u, r12_2); // pop { r4, lr }
					}
					uint m = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, r12_2);
					LibRecomp.ARM9.Recomp.TailJump(ctx, m, lr);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((r12_2 & 1u) << 5), 255); // bx lr
		}
	}
}
