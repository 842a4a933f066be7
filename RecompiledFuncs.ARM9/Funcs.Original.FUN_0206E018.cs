/*
 * Takes an object in R0 and reads the pointer at offset 36. If it is zero, the routine just
 * returns. Otherwise it loads the first word of the pointed-to object as a table, and calls the
 * function stored at table+24 when the incoming R1 is zero, or at table+44 when R1 is nonzero. The
 * table entry is called with R0 = the offset-36 pointer. Each outcome has its own copy of the
 * 8-byte frame pop and return dispatch. Only R3 and LR are saved.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0206E018(RecompContext ctx) {
			Recomp.NoteEntry(0x0206e018);
			// The Thumb bit is masked off for comparison with the popped return address.
			var lr = ctx.R14 & ~(uint)1;
			var __pendingResume = Recomp.HasPendingResume;
			if (__pendingResume) {
				if (Recomp.TakePendingResume(0x0206e02a)) goto L_0206e02a;
				if (Recomp.TakePendingResume(0x0206e02c)) goto L_0206e02c;
				if (Recomp.TakePendingResume(0x0206e030)) goto L_0206e030;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e000, 4, true);
			Recomp.NoteBlock(ctx, 0x0206e018);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0206e018);
			Memory.Write32(ctx.R13 - 0x8, ctx.R3);
			Memory.Write32((ctx.R13 - 0x8) + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, true);
			ctx.R13 -= 0x8;
			// R0 is replaced by the offset-36 pointer, which is also the argument passed to the
			// indirect call.
			ctx.R0 = Loads.Word(ctx.R0 + 36);
			{
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a - b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = a >= b;
				ctx.V = ((int)(((a ^ b) & (a ^ r)))) < 0;
			}
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e030, true);
				goto L_0206e030;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e020, 3, true);
			{
				// The flags are taken from the incoming R1 before the next line overwrites R1. The
				// branch at 379 therefore tests the caller's R1, not the loaded table pointer.
				var a = ctx.R1;
				var b = 0;
				var r = (uint)(a - b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = a >= b;
				ctx.V = ((int)(((a ^ b) & (a ^ r)))) < 0;
			}
			ctx.R1 = Loads.Word(ctx.R0);
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e02c, true);
				goto L_0206e02c;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e020, 2, true);
			// R1 = table entry at +44, used when the incoming R1 was nonzero.
			ctx.R1 = Loads.Word(ctx.R1 + 44);
			ctx.R14 = 0x0206e02b;
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
			ctx.R14 = 0x0206e02b;
			// The target is resolved at run time from the guest address in R1, and its bit 0
			// selects Thumb timing in JumpCycles.
			Recomp.LookupFunc(ctx.R1).Invoke(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e02a))
				return;
			L_0206e02a:
			uint switchValue;
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e020, 1, true);
				ctx.R3 = Memory.Read32(ctx.R13);
				switchValue = Memory.Read32(ctx.R13 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
				ctx.R13 += 0x8;
				Scheduler.Cycles += CPUTiming.JumpCycles(switchValue, (switchValue & 1) != 0);
				if ((switchValue & ~1U) == lr)
					break;
				switch ((switchValue & ~1U)) {
					case 0x0206e02a : {
						goto L_0206e02a;
					}
					case 0x0206e02c : {
						goto L_0206e02c;
					}
					case 0x0206e030 : {
						goto L_0206e030;
					}
					default: {
						// 0x0206e01a + 0x17 = 0x0206e031, so only popped addresses inside this
						// routine that are not one of its three labels raise JumpError.
						if ((switchValue & ~1U) - 0x0206e01aU <= 0x17U) throw Recomp.JumpError(nameof(FUN_0206E018), 0x0206e02aU, switchValue);
						var __lr = ctx.R14;
						Recomp.IndirectJump(ctx, switchValue);
						Recomp.TailJump(ctx, __lr, lr);
						break;
					}
				}
				break;
			}
			ctx.WriteCPSR(ctx.CPSR & ~0b100000U | ((switchValue & 0x1U) << 5));
			// This return keeps the first epilogue from falling through into the table+24 call
			// path.
			return;
			L_0206e02c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e020, 2, true);
			// R1 = table entry at +24, used when the incoming R1 was zero.
			ctx.R1 = Loads.Word(ctx.R1 + 24);
			ctx.R14 = 0x0206e031;
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
			ctx.R14 = 0x0206e031;
			Recomp.LookupFunc(ctx.R1).Invoke(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e030))
				return;
			// This label is also reached directly when the offset-36 pointer is zero, so nothing
			// is called on that path.
			L_0206e030:
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e020, 1, true);
				ctx.R3 = Memory.Read32(ctx.R13);
				switchValue = Memory.Read32(ctx.R13 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
				ctx.R13 += 0x8;
				Scheduler.Cycles += CPUTiming.JumpCycles(switchValue, (switchValue & 1) != 0);
				if ((switchValue & ~1U) == lr)
					break;
				switch ((switchValue & ~1U)) {
					case 0x0206e02a : {
						goto L_0206e02a;
					}
					case 0x0206e02c : {
						goto L_0206e02c;
					}
					case 0x0206e030 : {
						goto L_0206e030;
					}
					default: {
						if ((switchValue & ~1U) - 0x0206e01aU <= 0x17U) throw Recomp.JumpError(nameof(FUN_0206E018), 0x0206e030U, switchValue);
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
