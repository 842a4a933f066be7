/*
 * Runs a guest routine that takes an object pointer in R0 and stores the constant 0x02100c2c into
 * the object's first word. When the word at offset 36 is nonzero, it calls FUN_02026998 with R0 =
 * ~0x1b and then FUN_02026E04, and writes 0x1c and 1 into the two words at the pointer returned by
 * FUN_02026E04. If FUN_02026998 returned nonzero, it then passes that value and the offset-36 word
 * to FUN_0206DF3C. Every path ends by zeroing the word that offset 8 points to and returning the
 * object pointer in R0. R3, R4, R5 and LR live in a 16-byte guest stack frame for the whole call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0206DF94(RecompContext ctx) {
			Recomp.NoteEntry(0x0206df94);
			// The Thumb bit is cleared so this value can be compared with the popped return
			// address after that address is masked the same way.
			var lr = ctx.R14 & ~(uint)1;
			// On a pending resume the prologue is skipped, because the frame is already on the
			// guest stack, and control jumps to the label after the interrupted call.
			var __pendingResume = Recomp.HasPendingResume;
			if (__pendingResume) {
				if (Recomp.TakePendingResume(0x0206dfaa)) goto L_0206dfaa;
				if (Recomp.TakePendingResume(0x0206dfb0)) goto L_0206dfb0;
				if (Recomp.TakePendingResume(0x0206dfc4)) goto L_0206dfc4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206df80, 6, true) + CPUTiming.FetchCycles(0x0206dfa0, 1, true);
			Recomp.NoteBlock(ctx, 0x0206df94);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0206df94);
			// R3, R4, R5 and LR are pushed at ascending addresses below R13, and R13 is lowered
			// only after all four writes.
			Memory.Write32(ctx.R13 - 0x10, ctx.R3);
			Memory.Write32((ctx.R13 - 0x10) + 4, ctx.R4);
			Memory.Write32((ctx.R13 - 0x10) + 8, ctx.R5);
			Memory.Write32((ctx.R13 - 0x10) + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x10, 4, true);
			ctx.R13 -= 0x10;
			// R5 keeps the object pointer for the rest of the function, because every call below
			// overwrites R0.
			ctx.R5 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206dfd0);
			ctx.R0 = 0x02100c2c;
			Memory.Write32(ctx.R5, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5 + 36);
			{
				// This compares the offset-36 word with zero; if it is zero, the function goes
				// straight to the epilogue at 0x0206dfc4.
				var a = ctx.R0;
				var b = 0;
				var r = (uint)(a - b);
				ctx.Z = r == 0;
				ctx.C = a >= b;
				ctx.V = ((int)(((a ^ b) & (a ^ r)))) < 0;
			}
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206dfc4, true);
				goto L_0206dfc4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfa0, 4, true);
			ctx.R0 = 0x1b;
			{
				// MVN gives R0 = ~0x1b = 0xFFFFFFE4 as the argument to FUN_02026998.
				var a = ctx.R0;
				ctx.R0 = ~a;
				ctx.N= ((int)ctx.R0) < 0;
				ctx.Z = ctx.R0 == 0;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
			// The return address has bit 0 set for Thumb. Push and Pop record the call so that an
			// unwind can resume at 0x0206dfaa.
			ctx.R14 = 0x0206dfab;
			Recomp.PushActiveCall(0x0206dfaa);
			Funcs.FUN_02026998(ctx);
			Recomp.PopActiveCall();
			// While unwinding to a frame further out, this returns and leaves the guest stack
			// frame in place for the resume.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206dfaa))
				return;
			L_0206dfaa:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfa0, 3, true);
			{
				// Adding 0 copies the result of FUN_02026998 into R4, so it survives the call to
				// FUN_02026E04.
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
			ctx.R14 = 0x0206dfb1;
			Recomp.PushActiveCall(0x0206dfb0);
			Funcs.FUN_02026E04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206dfb0))
				return;
			L_0206dfb0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfa0, 6, true);
			ctx.R1 = 0x1c;
			Memory.Write32(ctx.R0, ctx.R1);
			ctx.R1 = 1;
			Memory.Write32(ctx.R0 + 4, ctx.R1);
			// A zero result from FUN_02026998 skips FUN_0206DF3C.
			ctx.Z = ctx.R4== 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206dfc4, true);
				goto L_0206dfc4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0206dfa0, 2, true) + CPUTiming.FetchCycles(0x0206dfc0, 2, true);
			// FUN_0206DF3C receives R0 = saved result and R1 = offset-36 word.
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
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206df3c, true);
			ctx.R14 = 0x0206dfc5;
			Recomp.PushActiveCall(0x0206dfc4);
			Funcs.FUN_0206DF3C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206dfc4))
				return;
			L_0206dfc4:
			uint switchValue;
			// The loop lets a popped return address of 0x0206dfc4 run the epilogue again.
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206dfc0, 5, true);
				// This zeroes the word whose address is stored at offset 8.
				ctx.R0 = Loads.Word(ctx.R5 + 8);
				ctx.R1 = 0;
				Memory.Write32(ctx.R0, ctx.R1);
				// Adding 0 sets R0 to the object pointer, which becomes the return value.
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
				switchValue = Memory.Read32(ctx.R13 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
				ctx.R13 += 0x10;
				Scheduler.Cycles += CPUTiming.JumpCycles(switchValue, (switchValue & 1) != 0);
				// A popped address equal to the caller's lr is a normal return.
				if ((switchValue & ~1U) == lr)
					break;
				switch ((switchValue & ~1U)) {
					case 0x0206dfc4 : {
						goto L_0206dfc4;
					}
					default: {
						// Unsigned subtraction makes addresses below 0x0206df96 wrap to large
						// values. Only 0x0206df96 through 0x0206dfd3 raise JumpError; anything
						// else goes through IndirectJump and TailJump.
						if ((switchValue & ~1U) - 0x0206df96U <= 0x3dU) throw Recomp.JumpError(nameof(FUN_0206DF94), 0x0206dfccU, switchValue);
						var __lr = ctx.R14;
						Recomp.IndirectJump(ctx, switchValue);
						Recomp.TailJump(ctx, __lr, lr);
						break;
					}
				}
				break;
			}
			// CPSR bit 5 (0b100000) is the Thumb flag. It is set from the low bit of the return
			// address so the state after return follows the return address.
			ctx.WriteCPSR(ctx.CPSR & ~0b100000U | ((switchValue & 0x1U) << 5));
		}
	}
}
