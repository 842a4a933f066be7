/*
 * Runs a Thumb routine that takes an object pointer in R0, a value in R1 and a flag in R2, and
 * stores the value into a word array held by the object when the signed limit at offset 20 is
 * above the counter at offset 28. When there is no room, a clear bit 0 of the flag makes it return
 * 0 without storing, while a set bit makes it call FUN_02003460 on the object and recheck until
 * room appears. The result of FUN_02004984, called first, is kept in R7 and passed to FUN_02004998
 * on both exits. Each call is bracketed by active-call tracking so an unwind can re-enter at the
 * matching label.
 */
using System;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_02003808(LibRecomp.RecompContext ctx) {
				LibRecomp.ARM9.Recomp.NoteEntry(0x02003808);
				// Bit 0 is cleared so the caller's return address can be compared with the popped
				// LR at either exit, whatever the Thumb bit; for example 0x02001235 becomes
				// 0x02001234.
				uint r14 = ctx.R14 & 0xFFFFFFFE;
				// When an unwind is being resumed, the first matching address jumps straight to
				// its label and skips the prologue, since the stack frame was already built on the
				// first entry.
				if (LibRecomp.ARM9.Recomp.HasPendingResume) {
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003814)) goto _L02003814;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003822)) goto _L02003822;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200382C)) goto _L0200382C;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003830)) goto _L02003830;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003836)) goto _L02003836;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200383E)) goto _L0200383E;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003846)) goto _L02003846;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200385A)) goto _L0200385A;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003860)) goto _L02003860;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003800, 6, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02003808);
				// Events are serviced only once the cycle count reaches the scheduler's next
				// deadline, checked at the start of each block.
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02003808);
				uint sp = ctx.R13;
				uint sp1 = sp - 24;
				// R3 to R7 and LR go into a 24-byte frame in ascending order; both exits read them
				// back from the same offsets, so the two layouts must match.
				NTRModern.ARM9.Memory.Write32(sp1, ctx.R3);
				NTRModern.ARM9.Memory.Write32(sp1 + 4, ctx.R4);
				NTRModern.ARM9.Memory.Write32(sp1 + 8, ctx.R5);
				NTRModern.ARM9.Memory.Write32(sp1 + 12, ctx.R6);
				NTRModern.ARM9.Memory.Write32(sp1 + 16, ctx.R7);
				NTRModern.ARM9.Memory.Write32(sp1 + 20, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 6, true);
				ctx.R13 = sp - 24;
				// R4 keeps the object pointer and R6 the value to store across the calls below.
				ctx.R4 = ctx.R0;
				ctx.R6 = ctx.R1;
				// Adding zero copies R2 into R5 with flag updates: C and V always end up clear,
				// and only N and Z follow R2.
				uint a = ctx.R2;
				uint b = 0x0;
				uint result = a + b;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.C = result < a;
				ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
				ctx.R5 = result;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984, false);
				// The return address is the next instruction with bit 0 set for Thumb, and
				// PushActiveCall records the label an unwind can later resume at.
				ctx.R14 = 0x02003815;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x02003814);
				Funcs.FUN_02004984(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				// If the callee started an unwind that does not resume here, this function returns
				// at once without running its epilogue.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003814)) return;
			_L02003814:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003800, 5, true);
				ctx.R7 = ctx.R0;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
				uint a1 = ctx.R1;
				uint b1 = ctx.R0;
				// Signed compare of the limit with the counter; only N, Z and V are set because
				// the greater-than test reads just those. With limit 8 and counter 3 the result is
				// 5, Z is clear and N equals V, so it jumps to the store.
				uint result1 = a1 - b1;
				ctx.N = (int)result1 < 0;
				ctx.Z = result1 == 0;
				ctx.V = (int)((a1 ^ b1) & (a1 ^ result1)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200383E, true);
					goto _L0200383E;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003800, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 1, true);
				ctx.R0 = 0x1;
				// Only bit 0 of the flag argument is kept; it decides whether a full object is
				// waited on or refused.
				ctx.R5 = ctx.R5 & ctx.R0;
			_L02003822:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 2, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02003822);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02003822);
				uint result2 = ctx.R5;
				ctx.Z = result2 == 0;
				// With the flag bit set, it waits through FUN_02003460 and rechecks; otherwise it
				// gives up.
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003830, true);
					goto _L02003830;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 3, true);
				uint low = ctx.R7;
				uint high = 0x0;
				uint sum = low + high;
				ctx.N = (int)sum < 0;
				ctx.Z = sum == 0;
				ctx.C = sum < low;
				ctx.V = (int)((low ^ sum) & (high ^ sum)) < 0;
				// On the refusal path, FUN_02004998 gets the value saved from FUN_02004984 before
				// 0 is returned.
				ctx.R0 = sum;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998, false);
				ctx.R14 = 0x0200382D;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x0200382C);
				Funcs.FUN_02004998(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200382C)) return;
			_L0200382C:
				NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 2, true);
				uint a2 = 0x0;
				ctx.N = (int)a2 < 0;
				ctx.Z = a2 == 0;
				ctx.R0 = a2;
				uint sp2 = ctx.R13;
				uint address = sp2;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(address + 4);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 8);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(address + 12);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(address + 16);
				uint val = NTRModern.ARM9.Memory.Read32(address + 20);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 6, false);
				ctx.R13 = sp2 + 24;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val, (val & 1) != 0);
				// A popped address equal to the caller's return address is the normal return; any
				// other value is handled as a computed jump.
				if ((val & 0xFFFFFFFE) != r14) {
					switch (val & 0xFFFFFFFE) {
						case 0x02003822:
							goto _L02003822;
						case 0x02003830:
							goto _L02003830;
						case 0x0200383E:
							goto _L0200383E;
					}
					// The unsigned subtraction tests the range 0x0200380A to 0x02003863 in one
					// compare: 0x02003850 gives 0x46, below 0x5A, so it throws, while an address
					// below 0x0200380A wraps to a large value and passes.
					if ((val & ~1u) - 0x0200380Au < 0x5A) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003808", 0x0200382E, val);
					uint retAddr = ctx.R14;
					// Targets outside this function go through IndirectJump, then TailJump
					// continues with the LR read before the jump and the original caller's return
					// address.
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, val);
					LibRecomp.ARM9.Recomp.TailJump(ctx, retAddr, r14);
				}
				// The T bit (bit 5) is taken from bit 0 of the return address.
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (val & 0x00000001) << 5, 255);
				return;
			_L02003830:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 3, true);
				uint low1 = ctx.R4;
				uint high1 = 0x0;
				uint sum1 = low1 + high1;
				ctx.N = (int)sum1 < 0;
				ctx.Z = sum1 == 0;
				ctx.C = sum1 < low1;
				ctx.V = (int)((low1 ^ sum1) & (high1 ^ sum1)) < 0;
				ctx.R0 = sum1;
				// FUN_02003460 receives the object pointer; both fields are then reloaded so the
				// loop tests their current values.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003460, true);
				ctx.R14 = 0x02003837;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x02003836);
				Funcs.FUN_02003460(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003836)) return;
			_L02003836:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 4, true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
				uint a3 = ctx.R1;
				uint b2 = ctx.R0;
				uint result3 = a3 - b2;
				ctx.N = (int)result3 < 0;
				ctx.Z = result3 == 0;
				ctx.V = (int)((a3 ^ b2) & (a3 ^ result3)) < 0;
				// Loops back while the limit is not above the counter; R5 is still nonzero, so
				// this repeats the wait until room appears.
				if (ctx.Z || ctx.N != ctx.V) {
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003822, true);
					goto _L02003822;
				}
			_L0200383E:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003820, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003840, 3, true);
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
				uint first = ctx.R2;
				uint offset = ctx.R0;
				// R0 still holds the counter, so FUN_020185E8 gets the base at offset 24 plus the
				// counter in R0 and the limit in R1.
				uint effective = first + offset;
				ctx.N = (int)effective < 0;
				ctx.Z = effective == 0;
				ctx.C = effective < first;
				ctx.V = (int)((first ^ effective) & (offset ^ effective)) < 0;
				ctx.R0 = effective;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);
				ctx.R14 = 0x02003847;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x02003846);
				Funcs.FUN_020185E8(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003846)) return;
			_L02003846:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003840, 10, true);
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
				// The index is R1 as left by FUN_020185E8, scaled by 4 into the word array at
				// offset 16; R1 of 3 writes the value at base plus 12.
				ctx.R0 = ctx.R1 << 2;
				NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R6);
				// The counter is incremented after the store, which the limit compare tests
				// against on the next call.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
				ctx.R0 = ctx.R0 + 0x1;
				NTRModern.ARM9.Memory.Write32(ctx.R4 + 28, ctx.R0);
				ctx.R4 = ctx.R4 + 0x8;
				uint low2 = ctx.R4;
				uint high2 = 0x0;
				uint sum2 = low2 + high2;
				ctx.N = (int)sum2 < 0;
				ctx.Z = sum2 == 0;
				ctx.C = sum2 < low2;
				ctx.V = (int)((low2 ^ sum2) & (high2 ^ sum2)) < 0;
				// FUN_02003494 is called with the address 8 bytes into the object.
				ctx.R0 = sum2;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003494, true);
				ctx.R14 = 0x0200385B;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x0200385A);
				Funcs.FUN_02003494(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200385A)) return;
			_L0200385A:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003840, 3, true);
				uint low3 = ctx.R7;
				uint high3 = 0x0;
				uint sum3 = low3 + high3;
				ctx.N = (int)sum3 < 0;
				ctx.Z = sum3 == 0;
				ctx.C = sum3 < low3;
				ctx.V = (int)((low3 ^ sum3) & (high3 ^ sum3)) < 0;
				ctx.R0 = sum3;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998, false);
				ctx.R14 = 0x02003861;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x02003860);
				Funcs.FUN_02004998(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003860)) return;
			_L02003860:
				NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003860, 2, true);
				uint a4 = 0x1;
				ctx.N = (int)a4 < 0;
				ctx.Z = a4 == 0;
				// The storing path returns 1 in R0; the flag-setting move leaves N and Z clear.
				ctx.R0 = a4;
				uint sp3 = ctx.R13;
				uint address1 = sp3;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(address1);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(address1 + 4);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(address1 + 8);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(address1 + 12);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(address1 + 16);
				uint val1 = NTRModern.ARM9.Memory.Read32(address1 + 20);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address1, 6, false);
				ctx.R13 = sp3 + 24;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val1, (val1 & 1) != 0);
				// Same return handling as the refusal exit, with its own error-site address.
				if ((val1 & 0xFFFFFFFE) != r14) {
					switch (val1 & 0xFFFFFFFE) {
						case 0x02003822:
							goto _L02003822;
						case 0x02003830:
							goto _L02003830;
						case 0x0200383E:
							goto _L0200383E;
					}
					if ((val1 & ~1u) - 0x0200380Au < 0x5A) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003808", 0x02003862, val1);
					uint retAddr1 = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, val1);
					LibRecomp.ARM9.Recomp.TailJump(ctx, retAddr1, r14);
				}
				// The T bit is rebuilt from bit 0 of the popped address so execution continues in
				// the matching ARM or Thumb state.
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (val1 & 0x00000001) << 5, 255);
			}
		}
	}
}
