/*
 * Runs a guest routine that takes an object pointer in R0 and stores 0x02100c84 into its first
 * word. When the word at offset 36 is nonzero, it calls FUN_02026998 with R0 = ~0x1b and then
 * FUN_02026E04, and writes 0x1c and 1 at the pointer returned by FUN_02026E04. If the FUN_02026998
 * result is nonzero, it passes that result and the offset-36 word to FUN_0206C8DC. It then zeroes
 * the word that offset 8 points to and calls FUN_0205799C with the object pointer. It returns that
 * same pointer in R0. R5 holds the pointer across all calls, and R3, R4, R5 and LR are saved in a
 * 16-byte frame.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0206DFD4(RecompContext ctx) {
			Recomp.NoteEntry(0x0206dfd4);
			// The Thumb bit is cleared so this value matches the masked return address popped at
			// the end.
			var lr = ctx.R14 & ~(uint)1;
			var __pendingResume = Recomp.HasPendingResume;
			// A pending resume enters at the label after the interrupted call, one label per call
			// site, and skips the prologue.
			if (__pendingResume) {
				if (Recomp.TakePendingResume(0x0206dfea)) goto L_0206dfea;
				if (Recomp.TakePendingResume(0x0206dff0)) goto L_0206dff0;
				if (Recomp.TakePendingResume(0x0206e004)) goto L_0206e004;
				if (Recomp.TakePendingResume(0x0206e010)) goto L_0206e010;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfc0, 6, true) + CPUTiming.FetchCycles(0x0206dfe0, 1, true);
			Recomp.NoteBlock(ctx, 0x0206dfd4);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0206dfd4);
			Memory.Write32(ctx.R13 - 0x10, ctx.R3);
			Memory.Write32((ctx.R13 - 0x10) + 4, ctx.R4);
			Memory.Write32((ctx.R13 - 0x10) + 8, ctx.R5);
			Memory.Write32((ctx.R13 - 0x10) + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x10, 4, true);
			ctx.R13 -= 0x10;
			// R5 is preserved across calls, so it carries the object pointer to the end.
			ctx.R5 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e014);
			ctx.R0 = 0x02100c84;
			Memory.Write32(ctx.R5, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5 + 36);
			{
				// A zero word at offset 36 branches to 0x0206e004, which skips all three calls
				// before FUN_0205799C.
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a - b);
				ctx.Z = r == 0;
				ctx.C = a >= b;
				ctx.V = ((int)(((a ^ b) & (a ^ r)))) < 0;
			}
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e004, true);
				goto L_0206e004;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfe0, 4, true);
			ctx.R0 = 0x1b;
			{
				// R0 = ~0x1b = 0xFFFFFFE4 is the argument to FUN_02026998.
				var a = ctx.R0;
				ctx.R0 = ~a;
				ctx.N= ((int)ctx.R0) < 0;
				ctx.Z = ctx.R0 == 0;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
			ctx.R14 = 0x0206dfeb;
			Recomp.PushActiveCall(0x0206dfea);
			Funcs.FUN_02026998(ctx);
			Recomp.PopActiveCall();
			// During an unwind that targets an outer frame, this returns and leaves the frame on
			// the guest stack.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206dfea))
				return;
			L_0206dfea:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfe0, 3, true);
			{
				// R4 keeps the FUN_02026998 result across the FUN_02026E04 call.
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a + b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = r < a;
				ctx.V = ((int)(((a ^ r) & (b ^ r)))) < 0;
				ctx.R4 = r;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
			ctx.R14 = 0x0206dff1;
			Recomp.PushActiveCall(0x0206dff0);
			Funcs.FUN_02026E04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206dff0))
				return;
			L_0206dff0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfe0, 6, true);
			ctx.R1 = 0x1c;
			Memory.Write32(ctx.R0, ctx.R1);
			ctx.R1 = 1;
			Memory.Write32(ctx.R0 + 4, ctx.R1);
			// If the first result is zero, FUN_0206C8DC is skipped.
			ctx.Z = ctx.R4== 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e004, true);
				goto L_0206e004;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfe0, 2, true) + CPUTiming.FetchCycles(0x0206e000, 2, true);
			// FUN_0206C8DC receives R0 = the FUN_02026998 result and R1 = the offset-36 word.
			ctx.R1 = Loads.Word(ctx.R5 + 36);
			{
				var a = ctx.R4;
				var b = 0;
				var r = (uint)(a + b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = r < a;
				ctx.V = ((int)(((a ^ r) & (b ^ r)))) < 0;
				ctx.R0 = r;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206c8dc, true);
			ctx.R14 = 0x0206e005;
			Recomp.PushActiveCall(0x0206e004);
			Funcs.FUN_0206C8DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e004))
				return;
			L_0206e004:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e000, 6, true);
			// This zeroes the word whose address is held at offset 8. This step runs on both the
			// short path and the full path.
			ctx.R0 = Loads.Word(ctx.R5 + 8);
			ctx.R1 = 0;
			Memory.Write32(ctx.R0, ctx.R1);
			// FUN_0205799C receives the object pointer in R0.
			ctx.R0 = ctx.R5;
			{
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a + b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = r < a;
				ctx.V = ((int)(((a ^ r) & (b ^ r)))) < 0;
				ctx.R0 = r;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
			ctx.R14 = 0x0206e011;
			Recomp.PushActiveCall(0x0206e010);
			Funcs.FUN_0205799C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e010))
				return;
			L_0206e010:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e000, 2, true);
			// The object pointer is placed back in R0 as the return value, since FUN_0205799C may
			// have changed R0.
			ctx.R0 = ctx.R5;
			{
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a + b);
				ctx.N = ((int)r) < 0;
				ctx.Z = r == 0;
				ctx.C = r < a;
				ctx.V = ((int)(((a ^ r) & (b ^ r)))) < 0;
				ctx.R0 = r;
			}
			ctx.R3 = Memory.Read32(ctx.R13);
			ctx.R4 = Memory.Read32(ctx.R13 + 4);
			ctx.R5 = Memory.Read32(ctx.R13 + 8);
			var switchValue = Memory.Read32(ctx.R13 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
			ctx.R13 += 0x10;
			Scheduler.Cycles += CPUTiming.JumpCycles(switchValue, (switchValue & 1) != 0);
			// Unlike a matching lr, a popped address of 0x0206e004 jumps back into the body, which
			// repeats the offset-8 store and the FUN_0205799C call.
			if ((switchValue & ~1U) != lr) {
				switch ((switchValue & ~1U)) {
					case 0x0206e004 : {
						goto L_0206e004;
					}
					default: {
						// After the unsigned subtraction, only 0x0206dfd6 through 0x0206e017 count
						// as bad internal targets. Other addresses are dispatched as indirect
						// jumps.
						if ((switchValue & ~1U) - 0x0206dfd6U <= 0x41U) throw Recomp.JumpError(nameof(FUN_0206DFD4), 0x0206e012U, switchValue);
						var __lr = ctx.R14;
						Recomp.IndirectJump(ctx, switchValue);
						Recomp.TailJump(ctx, __lr, lr);
						break;
					}
				}
			}
			ctx.WriteCPSR(ctx.CPSR & ~0b100000U | ((switchValue & 0x1U) << 5));
		}
	}
}
