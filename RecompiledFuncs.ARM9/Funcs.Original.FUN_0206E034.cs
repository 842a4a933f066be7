/*
 * Takes an object in R0, checks that its offset-36 word is nonzero, and tests bit 2 of its
 * offset-40 word. Only when that bit is clear does it call FUN_0206B4B4, with R0 still holding the
 * object pointer. All paths then pop the 8-byte frame (R3 and LR) and return. A pending resume at
 * 0x0206e048 skips the whole prologue and test block and goes straight to the pop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0206E034(RecompContext ctx) {
			Recomp.NoteEntry(0x0206e034);
			// lr is masked so it can be compared with the popped address, which is masked the same
			// way.
			var lr = ctx.R14 & ~(uint)1;
			var __pendingResume = Recomp.HasPendingResume;
			if (!__pendingResume || !Recomp.TakePendingResume(0x0206e048)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e020, 4, true);
				Recomp.NoteBlock(ctx, 0x0206e034);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x0206e034);
				Memory.Write32(ctx.R13 - 0x8, ctx.R3);
				Memory.Write32((ctx.R13 - 0x8) + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, true);
				ctx.R13 -= 0x8;
				// A zero offset-36 word skips both the bit test and the call.
				ctx.R1 = Loads.Word(ctx.R0 + 36);
				{
					var a = ctx.R1;
					var b = 0;
					var r = (uint)(a - b);
					ctx.N = ((int)r) < 0;
					ctx.Z = r == 0;
					ctx.C = a >= b;
					ctx.V = ((int)(((a ^ b) & (a ^ r)))) < 0;
				}
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e048, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e020, 2, true) + CPUTiming.FetchCycles(0x0206e040, 2, true);
					ctx.R1 = Loads.Word(ctx.R0 + 40);
					// Shifting left 29 and then right 31 isolates bit 2: for example, 0x4 becomes
					// 0x80000000 and then 1. C receives the original bit 1, which is the last bit
					// shifted out.
					ctx.R1 <<= 29;
					ctx.C = (ctx.R1 & 0x40000000) != 0;
					ctx.R1 >>= 31;
					ctx.N= ((int)ctx.R1) < 0;
					ctx.Z = ctx.R1 == 0;
					// A set bit 2 skips FUN_0206B4B4.
					if (!ctx.Z) {
						Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e048, true);
					} else {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e040, 2, true);
						Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b4b4, true);
						ctx.R14 = 0x0206e049;
						Recomp.PushActiveCall(0x0206e048);
						Funcs.FUN_0206B4B4(ctx);
						Recomp.PopActiveCall();
						// During an unwind that targets an outer frame, this returns with the
						// frame left on the guest stack.
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e048))
							return;
					}
				}
			}
			uint switchValue;
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e040, 1, true);
				ctx.R3 = Memory.Read32(ctx.R13);
				switchValue = Memory.Read32(ctx.R13 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
				ctx.R13 += 0x8;
				Scheduler.Cycles += CPUTiming.JumpCycles(switchValue, (switchValue & 1) != 0);
				if ((switchValue & ~1U) == lr)
					break;
				switch ((switchValue & ~1U)) {
					case 0x0206e048 : {
						// A popped address of 0x0206e048 repeats the pop with the next stacked
						// pair.
						continue;
					}
					default: {
						// Only internal addresses 0x0206e036 through 0x0206e049 are rejected.
						// Addresses outside that range are dispatched through IndirectJump and
						// TailJump.
						if ((switchValue & ~1U) - 0x0206e036U <= 0x13U) throw Recomp.JumpError(nameof(FUN_0206E034), 0x0206e048U, switchValue);
						var __lr = ctx.R14;
						Recomp.IndirectJump(ctx, switchValue);
						Recomp.TailJump(ctx, __lr, lr);
						break;
					}
				}
				break;
			}
			ctx.WriteCPSR(ctx.CPSR & ~0b100000U | ((switchValue & 0x1U) << 5));
		}
	}
}
