/*
 * Evaluates a function of one double passed in R0:R1 on an emulated ARM9 context. Each
 * floating-point step is done by calling other Funcs routines that take doubles in R0:R1 and R2:R3
 * and leave their result in R0:R1. The argument's high word, with the sign bit masked off, picks a
 * path: magnitude exactly 1.0, above 1.0, below 0.5 (with a shortcut under 0x3E400000), 0.5 up to
 * 0x3FEF3333, or from there up to 1.0. All paths share one stack frame that holds the argument and
 * intermediate values, and they charge the scheduler for each fetch and literal load. Any call
 * site can be re-entered through a pending resume, and each exit pops the frame and returns
 * through the saved link value.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Takes the argument with its low word in R0 and its high word in R1, and returns the
			/// result the same way. R4-R7 and the stack pointer are restored before returning.
			/// R0-R3 are pushed first, so the argument can still be read at sp+0x40/0x44 after
			/// R0-R3 have been reused as call operands.
			/// </summary>
			public static void FUN_02013530(RecompContext ctx) {
				Recomp.NoteEntry(0x2013530);

				// Saved with the Thumb bit cleared so each exit can tell a plain return (popped
				// value equal to this) from a branch elsewhere. R14 is rewritten before every call
				// below, so it has to be captured here, before anything else.
				var old_lr = ctx.R14 & 0xFFFFFFFE;
				// When a resume is pending, the first TakePendingResume that accepts one of these
				// addresses jumps straight to the instruction after that call, skipping the
				// prologue. The frame and registers are expected to be in place already. Each
				// address is one past a call site in this routine. If none is accepted, execution
				// falls through to a normal entry.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x201355A)) goto L_0201355A;
					if (Recomp.TakePendingResume(0x201356A)) goto L_0201356A;
					if (Recomp.TakePendingResume(0x2013576)) goto L_02013576;
					if (Recomp.TakePendingResume(0x2013580)) goto L_02013580;
					if (Recomp.TakePendingResume(0x201358E)) goto L_0201358E;
					if (Recomp.TakePendingResume(0x2013598)) goto L_02013598;
					if (Recomp.TakePendingResume(0x20135A0)) goto L_020135A0;
					if (Recomp.TakePendingResume(0x20135B4)) goto L_020135B4;
					if (Recomp.TakePendingResume(0x20135BC)) goto L_020135BC;
					if (Recomp.TakePendingResume(0x20135CC)) goto L_020135CC;
					if (Recomp.TakePendingResume(0x20135D8)) goto L_020135D8;
					if (Recomp.TakePendingResume(0x20135DC)) goto L_020135DC;
					if (Recomp.TakePendingResume(0x20135E8)) goto L_020135E8;
					if (Recomp.TakePendingResume(0x20135F4)) goto L_020135F4;
					if (Recomp.TakePendingResume(0x2013600)) goto L_02013600;
					if (Recomp.TakePendingResume(0x201360C)) goto L_0201360C;
					if (Recomp.TakePendingResume(0x2013618)) goto L_02013618;
					if (Recomp.TakePendingResume(0x2013624)) goto L_02013624;
					if (Recomp.TakePendingResume(0x2013630)) goto L_02013630;
					if (Recomp.TakePendingResume(0x201363C)) goto L_0201363C;
					if (Recomp.TakePendingResume(0x2013648)) goto L_02013648;
					if (Recomp.TakePendingResume(0x2013654)) goto L_02013654;
					if (Recomp.TakePendingResume(0x2013660)) goto L_02013660;
					if (Recomp.TakePendingResume(0x2013670)) goto L_02013670;
					if (Recomp.TakePendingResume(0x201367C)) goto L_0201367C;
					if (Recomp.TakePendingResume(0x2013688)) goto L_02013688;
					if (Recomp.TakePendingResume(0x2013694)) goto L_02013694;
					if (Recomp.TakePendingResume(0x20136A0)) goto L_020136A0;
					if (Recomp.TakePendingResume(0x20136AC)) goto L_020136AC;
					if (Recomp.TakePendingResume(0x20136B8)) goto L_020136B8;
					if (Recomp.TakePendingResume(0x20136C4)) goto L_020136C4;
					if (Recomp.TakePendingResume(0x20136D0)) goto L_020136D0;
					if (Recomp.TakePendingResume(0x20136E0)) goto L_020136E0;
					if (Recomp.TakePendingResume(0x20136EC)) goto L_020136EC;
					if (Recomp.TakePendingResume(0x20136F6)) goto L_020136F6;
					if (Recomp.TakePendingResume(0x20136FE)) goto L_020136FE;
					if (Recomp.TakePendingResume(0x201370A)) goto L_0201370A;
					if (Recomp.TakePendingResume(0x201371A)) goto L_0201371A;
					if (Recomp.TakePendingResume(0x201372A)) goto L_0201372A;
					if (Recomp.TakePendingResume(0x2013736)) goto L_02013736;
					if (Recomp.TakePendingResume(0x2013742)) goto L_02013742;
					if (Recomp.TakePendingResume(0x201374E)) goto L_0201374E;
					if (Recomp.TakePendingResume(0x201375A)) goto L_0201375A;
					if (Recomp.TakePendingResume(0x2013766)) goto L_02013766;
					if (Recomp.TakePendingResume(0x2013772)) goto L_02013772;
					if (Recomp.TakePendingResume(0x201377E)) goto L_0201377E;
					if (Recomp.TakePendingResume(0x201378A)) goto L_0201378A;
					if (Recomp.TakePendingResume(0x2013796)) goto L_02013796;
					if (Recomp.TakePendingResume(0x20137A2)) goto L_020137A2;
					if (Recomp.TakePendingResume(0x20137B2)) goto L_020137B2;
					if (Recomp.TakePendingResume(0x20137BE)) goto L_020137BE;
					if (Recomp.TakePendingResume(0x20137CA)) goto L_020137CA;
					if (Recomp.TakePendingResume(0x20137D6)) goto L_020137D6;
					if (Recomp.TakePendingResume(0x20137E2)) goto L_020137E2;
					if (Recomp.TakePendingResume(0x20137EE)) goto L_020137EE;
					if (Recomp.TakePendingResume(0x20137FA)) goto L_020137FA;
					if (Recomp.TakePendingResume(0x2013806)) goto L_02013806;
					if (Recomp.TakePendingResume(0x2013812)) goto L_02013812;
					if (Recomp.TakePendingResume(0x2013828)) goto L_02013828;
					if (Recomp.TakePendingResume(0x2013838)) goto L_02013838;
					if (Recomp.TakePendingResume(0x2013844)) goto L_02013844;
					if (Recomp.TakePendingResume(0x2013852)) goto L_02013852;
					if (Recomp.TakePendingResume(0x201385A)) goto L_0201385A;
					if (Recomp.TakePendingResume(0x20138E4)) goto L_020138E4;
					if (Recomp.TakePendingResume(0x20138F2)) goto L_020138F2;
					if (Recomp.TakePendingResume(0x20138FE)) goto L_020138FE;
					if (Recomp.TakePendingResume(0x201390E)) goto L_0201390E;
					if (Recomp.TakePendingResume(0x201391A)) goto L_0201391A;
					if (Recomp.TakePendingResume(0x201392A)) goto L_0201392A;
					if (Recomp.TakePendingResume(0x201393C)) goto L_0201393C;
					if (Recomp.TakePendingResume(0x2013944)) goto L_02013944;
					if (Recomp.TakePendingResume(0x2013956)) goto L_02013956;
					if (Recomp.TakePendingResume(0x2013962)) goto L_02013962;
					if (Recomp.TakePendingResume(0x201396E)) goto L_0201396E;
					if (Recomp.TakePendingResume(0x2013980)) goto L_02013980;
					if (Recomp.TakePendingResume(0x2013990)) goto L_02013990;
					if (Recomp.TakePendingResume(0x201399C)) goto L_0201399C;
					if (Recomp.TakePendingResume(0x20139A4)) goto L_020139A4;
					if (Recomp.TakePendingResume(0x20139A8)) goto L_020139A8;
					if (Recomp.TakePendingResume(0x20139C0)) goto L_020139C0;
					if (Recomp.TakePendingResume(0x20139C8)) goto L_020139C8;
				}

				// Charges fetch cycles for the prologue and runs pending scheduler events once the
				// count reaches NextEvent. This routine makes no other such check, so the long
				// call chains below run without one.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013520, 8, true) + CPUTiming.FetchCycles(0x2013540, 3, true);
				Recomp.NoteBlock(ctx, 0x2013530);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x2013530);

				{
					// Pushes R0-R3 below the stack pointer with the lowest register at the lowest
					// address, as a full-descending push would. The SequentialSaving amount for
					// the four-word burst is taken back off the cycle count.
					uint sp = ctx.R13;
					uint addr = sp - 0x10;
					Memory.Write32(addr, ctx.R0);
					Memory.Write32(addr + 4, ctx.R1);
					Memory.Write32(addr + 8, ctx.R2);
					Memory.Write32(addr + 12, ctx.R3);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
					ctx.R13 = sp - 0x10;
				}
				{
					// The second push stores R4-R7 and R14 in 0x14 bytes. After it, the saved R4
					// is at the new stack pointer, the link value is 0x10 above it, and the pushed
					// argument words start 0x14 above it.
					uint sp = ctx.R13;
					uint addr = sp - 0x14;
					Memory.Write32(addr, ctx.R4);
					Memory.Write32(addr + 4, ctx.R5);
					Memory.Write32(addr + 8, ctx.R6);
					Memory.Write32(addr + 12, ctx.R7);
					Memory.Write32(addr + 16, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
					ctx.R13 = sp - 0x14;
				}
				// Reserves 0x2C bytes of locals. Layout after this: 0x04/0x18 and 0x0C/0x14 hold
				// high/low words of two intermediate values, and 0x10 the signed argument high
				// word. 0x1C and 0x20 hold low words whose high halves live in R7 and R6, and
				// 0x24/0x28 hold a low/high pair. Above the locals are the saved R4-R7
				// (0x2C-0x38), the link value (0x3C) and the argument (0x40 low, 0x44 high).
				ctx.R13 = ctx.R13 - 0x2C;
				// Loads the argument's high word, which is the pushed R1. R6 becomes that word
				// with the sign bit cleared, so 0xBFE80000 becomes 0x3FE80000. R7 gets 0x3FF00000,
				// the high word of 1.0, and later steps reuse R7 as that operand until they
				// overwrite it.
				ctx.R0 = Loads.Word(ctx.R13 + 0x44);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013864);
				ctx.R1 = 0x7FFFFFFF;
				ctx.R6 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013868);
				ctx.R7 = 0x3FF00000;
				ctx.R6 = ctx.R6 & ctx.R1;
				// Keeps the signed high word. The final test at L_020139A8 reads it back to choose
				// how the result is returned.
				Memory.Write32(ctx.R13 + 0x10, ctx.R0);
				{
					// Signed compare of R6 with 0x3FF00000 that computes only N and V; N != V
					// means R6 is lower. Example: 0x3FE80000 - 0x3FF00000 = 0xFFF80000, N set and
					// V clear, so magnitudes below 1.0 branch to L_02013598. High words of
					// 0x7FF00000 and above stay on the fall-through.
					uint lhs = ctx.R6;
					uint rhs = ctx.R7;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2013598, true);
					goto L_02013598;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013540, 4, true);
				// Reads the argument's low word. R1 becomes R6 minus 0x3FF00000 and is OR-ed with
				// the low word, so Z is set only when the high word is exactly 0x3FF00000 and the
				// low word is zero. Example: 1.5 has high word 0x3FF80000, giving 0x00080000, so
				// it goes to L_02013580. Both 1.0 and -1.0 give 0 and stay here.
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				{
					uint lhs = ctx.R6;
					uint rhs = ctx.R7;
					uint res = lhs - rhs;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
					ctx.R1 = res;
				}
				{
					uint res = ctx.R0 | ctx.R1;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R0 = res;
				}
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2013580, true);
					goto L_02013580;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013540, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201386C);
				// For |x| == 1, the pair 0x3FF921FB:54442D18 is passed with x to FUN_020178B8. A
				// second pass with the pair 0x3C91A626:33145C07 and then FUN_020171D4 combines the
				// two results. Both constant pairs are loaded again on the |x| >= 0.975 path.
				ctx.R0 = 0x54442D18;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013870);
				ctx.R1 = 0x3FF921FB;
				ctx.R2 = Loads.Word(ctx.R13 + 0x40);
				ctx.R3 = Loads.Word(ctx.R13 + 0x44);
				// Every call follows one pattern. R14 is set to the return address with bit 0 set,
				// and the call site is pushed as active. After the callee returns, the routine
				// exits at once if an unwind is in progress that TryResumeAt does not claim for
				// this site. The label after the call is where a later pending resume comes back
				// in.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201355B;
				Recomp.PushActiveCall(0x201355A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201355A)) return;
			L_0201355A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013540, 3, true) + CPUTiming.FetchCycles(0x2013560, 5, true);
				// Keeps the first call's result in R4 (low) and R5 (high) across the second call.
				// The add-zero block is a register move that also sets flags, and nothing reads
				// those flags before the next call.
				ctx.R4 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R5 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013874);
				ctx.R0 = 0x33145C07;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013878);
				ctx.R1 = 0x3C91A626;
				ctx.R2 = Loads.Word(ctx.R13 + 0x40);
				ctx.R3 = Loads.Word(ctx.R13 + 0x44);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201356B;
				Recomp.PushActiveCall(0x201356A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201356A)) return;
			L_0201356A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013560, 6, true);
				// Passes the second result in R2:R3 and the first in R0:R1 to FUN_020171D4. Its
				// R0:R1 result is left in place as this path's return value.
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R4;
				{
					uint src = ctx.R5;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013577;
				Recomp.PushActiveCall(0x2013576);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013576)) return;
			L_02013576:;
				// Epilogue shared by every exit. It drops the 0x2C bytes of locals, pops R4-R7,
				// pops the saved link value into R3 and discards the four pushed argument words,
				// leaving R13 as it was on entry. The link value goes into R3 so that R0:R1 keep
				// the result.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x2013560, 5, true);
				ctx.R13 = ctx.R13 + 0x2C;
				{
					uint sp = ctx.R13;
					ctx.R4 = Memory.Read32(sp);
					ctx.R5 = Memory.Read32(sp + 4);
					ctx.R6 = Memory.Read32(sp + 8);
					ctx.R7 = Memory.Read32(sp + 12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
					ctx.R13 = sp + 0x10;
				}
				ctx.R3 = Memory.Read32(ctx.R13);
				ctx.R13 = ctx.R13 + 4;
				ctx.R13 = ctx.R13 + 0x10;
				uint target;
				{
					// A popped value equal to the entry link value is a plain return. Any other
					// value is treated as a branch: a labelled target in this routine is jumped to
					// directly, and any other address inside this routine raises JumpError.
					// Addresses outside the routine go through IndirectJump and then TailJump.
					target = ctx.R3;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & ~1u) != old_lr) {
						// These are the labelled branch targets inside this routine. A popped
						// value matching one, ignoring the Thumb bit, continues there with the
						// frame already popped.
						switch (target & ~1u) {
							case 0x2013580: goto L_02013580;
							case 0x2013598: goto L_02013598;
							case 0x20135A0: goto L_020135A0;
							case 0x20135CC: goto L_020135CC;
							case 0x20135DC: goto L_020135DC;
							case 0x20136F6: goto L_020136F6;
							case 0x20138E4: goto L_020138E4;
							case 0x20139A4: goto L_020139A4;
							case 0x20139C0: goto L_020139C0;
						}
						// Unsigned range test; the subtraction wraps for addresses below
						// 0x2013532, so only targets from 0x2013532 to 0x20139E3 fail here.
						// Example: 0x2013500 - 0x2013532 wraps to 0xFFFFFFCE, which is not below
						// 0x4B2, so that target goes to IndirectJump instead.
						if ((target & ~1u) - 0x2013532 < 0x4B2)
							throw Recomp.JumpError("FUN_02013530", 0x201357E, target);
						// R14 is read before IndirectJump, so TailJump receives the value current
						// at this exit together with the entry link value.
						uint returnTo = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnTo, old_lr);
					}
				}
				// When last bit is set - caller requests thumb mode after return
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
				return;

			// Reached when the magnitude is above 1.0, including high words of 0x7FF00000 and up.
			// It writes 0x21 to the word at 0x211771C, then calls FUN_02018244 with the word
			// loaded from 0x20FA200 in R0. Whatever R0:R1 that call leaves is returned.
			L_02013580:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013580, 7, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201387C);
				ctx.R0 = 0x211771C;
				{
					uint res = 0x21;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R1 = res;
				}
				Memory.Write32(ctx.R0, ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013880);
				ctx.R0 = 0x20FA200;
				// R0 receives the word stored at 0x20FA200, not the address itself.
				ctx.R0 = Loads.Word(ctx.R0);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2018244, false);
				ctx.R14 = 0x201358F;
				Recomp.PushActiveCall(0x201358E);
				Funcs.FUN_02018244(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201358E)) return;
			L_0201358E:;
				// Same epilogue as the other exits, returning the R0:R1 that FUN_02018244 left.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x2013580, 5, true);
				ctx.R13 = ctx.R13 + 0x2C;
				{
					uint sp = ctx.R13;
					ctx.R4 = Memory.Read32(sp);
					ctx.R5 = Memory.Read32(sp + 4);
					ctx.R6 = Memory.Read32(sp + 8);
					ctx.R7 = Memory.Read32(sp + 12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
					ctx.R13 = sp + 0x10;
				}
				ctx.R3 = Memory.Read32(ctx.R13);
				ctx.R13 = ctx.R13 + 4;
				ctx.R13 = ctx.R13 + 0x10;
				{
					target = ctx.R3;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & ~1u) != old_lr) {
						switch (target & ~1u) {
							case 0x2013580: goto L_02013580;
							case 0x2013598: goto L_02013598;
							case 0x20135A0: goto L_020135A0;
							case 0x20135CC: goto L_020135CC;
							case 0x20135DC: goto L_020135DC;
							case 0x20136F6: goto L_020136F6;
							case 0x20138E4: goto L_020138E4;
							case 0x20139A4: goto L_020139A4;
							case 0x20139C0: goto L_020139C0;
						}
						if ((target & ~1u) - 0x2013532 < 0x4B2)
							throw Recomp.JumpError("FUN_02013530", 0x2013596, target);
						uint returnTo = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnTo, old_lr);
					}
				}
				// When last bit is set - caller requests thumb mode after return
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
				return;

			// Magnitude below 1.0. Signed compare of R6 with 0x3FE00000, the high word of 0.5;
			// when R6 is at least that, execution goes to L_020136F6. Example: 0x3FE80000 -
			// 0x3FE00000 = 0x00080000, with N and V clear, so it branches. A high word of
			// 0x3FD00000 falls through.
			L_02013598:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013580, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013884);
				ctx.R0 = 0x3FE00000;
				{
					uint lhs = ctx.R6;
					uint rhs = ctx.R0;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x2013580, 1, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20136F6, true);
					goto L_020136F6;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20135A0, true);
			// Builds the threshold 0xF9 << 22 = 0x3E400000. High words at or above it go to
			// L_020135CC for the full evaluation, and only smaller magnitudes take the shortcut
			// below. Example: 0x3E300000 - 0x3E400000 is negative with V clear, so 0x3E300000
			// stays here.
			L_020135A0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135A0, 4, true);
				ctx.R0 = 0xF9;
				ctx.R0 = ctx.R0 << 22;
				{
					uint lhs = ctx.R6;
					uint rhs = ctx.R0;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20135CC, true);
					goto L_020135CC;
				}
				// Shortcut for the smallest magnitudes. FUN_020171D4 is called with the pair
				// 0x7E37E43C:8800759C and the argument. FUN_02017E34 then gets that result in
				// R0:R1 and the pair 0x3FF00000:0 in R2:R3, using R7 for the high word. The flags
				// it leaves decide the branch at L_020135BC.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135A0, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013888);
				ctx.R0 = 0x8800759C;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201388C);
				ctx.R1 = 0x7E37E43C;
				ctx.R2 = Loads.Word(ctx.R13 + 0x40);
				ctx.R3 = Loads.Word(ctx.R13 + 0x44);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20135B5;
				Recomp.PushActiveCall(0x20135B4);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20135B4)) return;
			L_020135B4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135A0, 4, true);
				ctx.R2 = 0;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017E34, false);
				ctx.R14 = 0x20135BD;
				Recomp.PushActiveCall(0x20135BC);
				Funcs.FUN_02017E34(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20135BC)) return;
			L_020135BC:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135A0, 1, true);
				// When C is clear or Z is set (unsigned lower or same), execution continues at
				// L_020135DC. Otherwise the argument words are reloaded into R0:R1 and returned
				// unchanged.
				if (!ctx.C || ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20135DC, true);
					goto L_020135DC;
				}
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x20135A0, 1, true) + CPUTiming.FetchCycles(0x20135C0, 6, true);
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				ctx.R1 = Loads.Word(ctx.R13 + 0x44);
				ctx.R13 = ctx.R13 + 0x2C;
				{
					uint sp = ctx.R13;
					ctx.R4 = Memory.Read32(sp);
					ctx.R5 = Memory.Read32(sp + 4);
					ctx.R6 = Memory.Read32(sp + 8);
					ctx.R7 = Memory.Read32(sp + 12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
					ctx.R13 = sp + 0x10;
				}
				ctx.R3 = Memory.Read32(ctx.R13);
				ctx.R13 = ctx.R13 + 4;
				ctx.R13 = ctx.R13 + 0x10;
				{
					target = ctx.R3;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & ~1u) != old_lr) {
						switch (target & ~1u) {
							case 0x2013580: goto L_02013580;
							case 0x2013598: goto L_02013598;
							case 0x20135A0: goto L_020135A0;
							case 0x20135CC: goto L_020135CC;
							case 0x20135DC: goto L_020135DC;
							case 0x20136F6: goto L_020136F6;
							case 0x20138E4: goto L_020138E4;
							case 0x20139A4: goto L_020139A4;
							case 0x20139C0: goto L_020139C0;
						}
						if ((target & ~1u) - 0x2013532 < 0x4B2)
							throw Recomp.JumpError("FUN_02013530", 0x20135CA, target);
						uint returnTo = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnTo, old_lr);
					}
				}
				// When last bit is set - caller requests thumb mode after return
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
				return;

			// Full evaluation for high words from 0x3E400000 up to below 0x3FE00000. FUN_020178B8
			// gets the argument as both operands. Its result is kept with the low word in R5 and
			// the high word in R4, and every later use of this value keeps that order.
			L_020135CC:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135C0, 6, true);
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				ctx.R1 = Loads.Word(ctx.R13 + 0x44);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20135D9;
				Recomp.PushActiveCall(0x20135D8);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20135D8)) return;
			L_020135D8:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135C0, 2, true);
				ctx.R5 = ctx.R0;
				ctx.R4 = ctx.R1;
			// The first chain starts with FUN_020178B8 on the pair 0x3F023DE1:0DFDF709 and R5:R4.
			// It then alternates FUN_020171D4 (next constant pair with the running value) and
			// FUN_020178B8 (R5:R4 with the running value). Six constant pairs are used, ending
			// with 0x3FC55555:55555555, so FUN_020178B8 is called six times and FUN_020171D4 five.
			L_020135DC:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135C0, 2, true) + CPUTiming.FetchCycles(0x20135E0, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013890);
				ctx.R0 = 0x0DFDF709;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013894);
				ctx.R1 = 0x3F023DE1;
				ctx.R2 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20135E9;
				Recomp.PushActiveCall(0x20135E8);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20135E8)) return;
			L_020135E8:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135E0, 6, true);
				// After each FUN_020178B8 call, the running value moves to R2:R3 and the next
				// constant pair is loaded into R0:R1 for FUN_020171D4.
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013898);
				ctx.R0 = 0x7501B288;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201389C);
				ctx.R1 = 0x3F49EFE0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20135F5;
				Recomp.PushActiveCall(0x20135F4);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20135F4)) return;
			L_020135F4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20135E0, 6, true);
				// Before each FUN_020178B8 call in the chain, the running value moves to R2:R3 and
				// the R5:R4 value goes back into R0:R1. The add-zero block copies its high word
				// and sets flags that no branch reads.
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013601;
				Recomp.PushActiveCall(0x2013600);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013600)) return;
			L_02013600:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013600, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A0);
				ctx.R0 = 0xB5688F3B;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A4);
				ctx.R1 = 0xBFA48228;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201360D;
				Recomp.PushActiveCall(0x201360C);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201360C)) return;
			L_0201360C:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013600, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013619;
				Recomp.PushActiveCall(0x2013618);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013618)) return;
			L_02013618:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013600, 4, true) + CPUTiming.FetchCycles(0x2013620, 2, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A8);
				ctx.R0 = 0x0E884455;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138AC);
				ctx.R1 = 0x3FC9C155;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013625;
				Recomp.PushActiveCall(0x2013624);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013624)) return;
			L_02013624:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013620, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013631;
				Recomp.PushActiveCall(0x2013630);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013630)) return;
			L_02013630:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013620, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B0);
				ctx.R0 = 0x03EB6F7D;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B4);
				ctx.R1 = 0xBFD4D612;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201363D;
				Recomp.PushActiveCall(0x201363C);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201363C)) return;
			L_0201363C:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013620, 2, true) + CPUTiming.FetchCycles(0x2013640, 4, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013649;
				Recomp.PushActiveCall(0x2013648);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013648)) return;
			L_02013648:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013640, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B8);
				ctx.R0 = 0x55555555;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138BC);
				ctx.R1 = 0x3FC55555;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013655;
				Recomp.PushActiveCall(0x2013654);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013654)) return;
			L_02013654:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013640, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013661;
				Recomp.PushActiveCall(0x2013660);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013660)) return;
			L_02013660:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013660, 8, true);
				// Parks the first chain's result in R7 (low) and R6 (high), replacing the masked
				// high word and 0x3FF00000, which this path does not need again. A second chain
				// starts here with the pair 0x3FB3B8C5:B12E9282 and the same R5:R4 value. It runs
				// through 0xBFE6066C, 0x40002AE5 and 0xC0033A27 in the same alternating way.
				ctx.R7 = ctx.R0;
				ctx.R6 = ctx.R1;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C0);
				ctx.R0 = 0xB12E9282;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C4);
				ctx.R1 = 0x3FB3B8C5;
				ctx.R2 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013671;
				Recomp.PushActiveCall(0x2013670);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013670)) return;
			L_02013670:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013660, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C8);
				ctx.R0 = 0x1B8D0159;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138CC);
				ctx.R1 = 0xBFE6066C;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201367D;
				Recomp.PushActiveCall(0x201367C);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201367C)) return;
			L_0201367C:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013660, 2, true) + CPUTiming.FetchCycles(0x2013680, 4, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013689;
				Recomp.PushActiveCall(0x2013688);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013688)) return;
			L_02013688:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013680, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D0);
				ctx.R0 = 0x9C598AC8;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D4);
				ctx.R1 = 0x40002AE5;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013695;
				Recomp.PushActiveCall(0x2013694);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013694)) return;
			L_02013694:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013680, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20136A1;
				Recomp.PushActiveCall(0x20136A0);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136A0)) return;
			L_020136A0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136A0, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D8);
				ctx.R0 = 0x1C8A2D4B;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138DC);
				ctx.R1 = 0xC0033A27;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20136AD;
				Recomp.PushActiveCall(0x20136AC);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136AC)) return;
			L_020136AC:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136A0, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20136B9;
				Recomp.PushActiveCall(0x20136B8);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136B8)) return;
			L_020136B8:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136A0, 4, true) + CPUTiming.FetchCycles(0x20136C0, 2, true);
				// Closes the second chain with FUN_020171D4 on the pair 0x3FF00000:0 and the
				// running value. The pair is rebuilt from the literal pool here because R7 now
				// holds part of the first chain's result.
				ctx.R3 = ctx.R1;
				{
					uint src = ctx.R0;
					uint res = src + 0u;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R2 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013868);
				ctx.R1 = 0x3FF00000;
				{
					uint res = 0;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R0 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20136C5;
				Recomp.PushActiveCall(0x20136C4);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136C4)) return;
			L_020136C4:;
				// FUN_020197C8 gets the first chain's result in R0:R1, taken from R7:R6, and the
				// second chain's result in R2:R3.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136C0, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R7;
				{
					uint src = ctx.R6;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20197C8, false);
				ctx.R14 = 0x20136D1;
				Recomp.PushActiveCall(0x20136D0);
				Funcs.FUN_020197C8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136D0)) return;
			L_020136D0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136C0, 8, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				// The FUN_020197C8 result is stored at sp+0x24/0x28 and passed with the reloaded
				// argument to FUN_020178B8. That result and the argument then go to FUN_020171D4,
				// whose R0:R1 is what this path returns.
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				ctx.R1 = Loads.Word(ctx.R13 + 0x44);
				Memory.Write32(ctx.R13 + 0x24, ctx.R2);
				Memory.Write32(ctx.R13 + 0x28, ctx.R3);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20136E1;
				Recomp.PushActiveCall(0x20136E0);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136E0)) return;
			L_020136E0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136E0, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				ctx.R1 = Loads.Word(ctx.R13 + 0x44);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20136ED;
				Recomp.PushActiveCall(0x20136EC);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136EC)) return;
			L_020136EC:;
				// Same epilogue as the other exits, returning the R0:R1 from FUN_020171D4.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x20136E0, 5, true);
				ctx.R13 = ctx.R13 + 0x2C;
				{
					uint sp = ctx.R13;
					ctx.R4 = Memory.Read32(sp);
					ctx.R5 = Memory.Read32(sp + 4);
					ctx.R6 = Memory.Read32(sp + 8);
					ctx.R7 = Memory.Read32(sp + 12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
					ctx.R13 = sp + 0x10;
				}
				ctx.R3 = Memory.Read32(ctx.R13);
				ctx.R13 = ctx.R13 + 4;
				ctx.R13 = ctx.R13 + 0x10;
				{
					target = ctx.R3;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & ~1u) != old_lr) {
						switch (target & ~1u) {
							case 0x2013580: goto L_02013580;
							case 0x2013598: goto L_02013598;
							case 0x20135A0: goto L_020135A0;
							case 0x20135CC: goto L_020135CC;
							case 0x20135DC: goto L_020135DC;
							case 0x20136F6: goto L_020136F6;
							case 0x20138E4: goto L_020138E4;
							case 0x20139A4: goto L_020139A4;
							case 0x20139C0: goto L_020139C0;
						}
						if ((target & ~1u) - 0x2013532 < 0x4B2)
							throw Recomp.JumpError("FUN_02013530", 0x20136F4, target);
						uint returnTo = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnTo, old_lr);
					}
				}
				// When last bit is set - caller requests thumb mode after return
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
				return;

			// Magnitudes from 0x3FE00000 up to below 1.0. The argument goes to FUN_02016CE0.
			// FUN_02017504 is then called with the pair 0x3FF00000:0 and that result; R7 still
			// holds 0x3FF00000 on this path.
			L_020136F6:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136E0, 4, true);
				ctx.R0 = Loads.Word(ctx.R13 + 0x40);
				ctx.R1 = Loads.Word(ctx.R13 + 0x44);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2016CE0, true);
				ctx.R14 = 0x20136FF;
				Recomp.PushActiveCall(0x20136FE);
				Funcs.FUN_02016CE0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20136FE)) return;
			L_020136FE:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20136E0, 1, true) + CPUTiming.FetchCycles(0x2013700, 5, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = 0;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x201370B;
				Recomp.PushActiveCall(0x201370A);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201370A)) return;
			L_0201370A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013700, 8, true);
				// The FUN_02017504 result is stored at sp+0x24/0x28. FUN_020178B8 is then called
				// with the pair 0x3FE00000:0 and that result. Its output becomes the R5 (low) / R4
				// (high) value that both chains below use, as at L_020135CC.
				ctx.R3 = ctx.R1;
				{
					uint src = ctx.R0;
					uint res = src + 0u;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R2 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013884);
				ctx.R1 = 0x3FE00000;
				{
					uint res = 0;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R0 = res;
				}
				Memory.Write32(ctx.R13 + 0x24, ctx.R2);
				Memory.Write32(ctx.R13 + 0x28, ctx.R3);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201371B;
				Recomp.PushActiveCall(0x201371A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201371A)) return;
			L_0201371A:;
				// The same two chains as on the lower path follow with the same constant pairs.
				// They differ only in where their results are kept, because R6 and R7 are still in
				// use here.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013700, 3, true) + CPUTiming.FetchCycles(0x2013720, 5, true);
				ctx.R5 = ctx.R0;
				ctx.R4 = ctx.R1;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013890);
				ctx.R0 = 0x0DFDF709;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013894);
				ctx.R1 = 0x3F023DE1;
				ctx.R2 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201372B;
				Recomp.PushActiveCall(0x201372A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201372A)) return;
			L_0201372A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013720, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013898);
				ctx.R0 = 0x7501B288;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201389C);
				ctx.R1 = 0x3F49EFE0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013737;
				Recomp.PushActiveCall(0x2013736);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013736)) return;
			L_02013736:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013720, 5, true) + CPUTiming.FetchCycles(0x2013740, 1, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013743;
				Recomp.PushActiveCall(0x2013742);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013742)) return;
			L_02013742:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013740, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A0);
				ctx.R0 = 0xB5688F3B;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A4);
				ctx.R1 = 0xBFA48228;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201374F;
				Recomp.PushActiveCall(0x201374E);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201374E)) return;
			L_0201374E:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013740, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201375B;
				Recomp.PushActiveCall(0x201375A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201375A)) return;
			L_0201375A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013740, 3, true) + CPUTiming.FetchCycles(0x2013760, 3, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138A8);
				ctx.R0 = 0x0E884455;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138AC);
				ctx.R1 = 0x3FC9C155;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013767;
				Recomp.PushActiveCall(0x2013766);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013766)) return;
			L_02013766:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013760, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013773;
				Recomp.PushActiveCall(0x2013772);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013772)) return;
			L_02013772:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013760, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B0);
				ctx.R0 = 0x03EB6F7D;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B4);
				ctx.R1 = 0xBFD4D612;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201377F;
				Recomp.PushActiveCall(0x201377E);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201377E)) return;
			L_0201377E:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013760, 1, true) + CPUTiming.FetchCycles(0x2013780, 5, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201378B;
				Recomp.PushActiveCall(0x201378A);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201378A)) return;
			L_0201378A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013780, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138B8);
				ctx.R0 = 0x55555555;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138BC);
				ctx.R1 = 0x3FC55555;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013797;
				Recomp.PushActiveCall(0x2013796);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013796)) return;
			L_02013796:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013780, 5, true) + CPUTiming.FetchCycles(0x20137A0, 1, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20137A3;
				Recomp.PushActiveCall(0x20137A2);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137A2)) return;
			L_020137A2:;
				// The first chain's result is stored with its low word at sp+0x14 and high word at
				// sp+0x0C. R6 is still needed for the 0x3FEF3333 compare and R7 as 0x3FF00000 to
				// close the second chain, so neither can hold it.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137A0, 8, true);
				Memory.Write32(ctx.R13 + 0x14, ctx.R0);
				Memory.Write32(ctx.R13 + 0x0C, ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C0);
				ctx.R0 = 0xB12E9282;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C4);
				ctx.R1 = 0x3FB3B8C5;
				ctx.R2 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20137B3;
				Recomp.PushActiveCall(0x20137B2);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137B2)) return;
			L_020137B2:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137A0, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138C8);
				ctx.R0 = 0x1B8D0159;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138CC);
				ctx.R1 = 0xBFE6066C;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20137BF;
				Recomp.PushActiveCall(0x20137BE);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137BE)) return;
			L_020137BE:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137A0, 1, true) + CPUTiming.FetchCycles(0x20137C0, 5, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20137CB;
				Recomp.PushActiveCall(0x20137CA);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137CA)) return;
			L_020137CA:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137C0, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D0);
				ctx.R0 = 0x9C598AC8;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D4);
				ctx.R1 = 0x40002AE5;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20137D7;
				Recomp.PushActiveCall(0x20137D6);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137D6)) return;
			L_020137D6:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137C0, 5, true) + CPUTiming.FetchCycles(0x20137E0, 1, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20137E3;
				Recomp.PushActiveCall(0x20137E2);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137E2)) return;
			L_020137E2:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137E0, 6, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138D8);
				ctx.R0 = 0x1C8A2D4B;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138DC);
				ctx.R1 = 0xC0033A27;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x20137EF;
				Recomp.PushActiveCall(0x20137EE);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137EE)) return;
			L_020137EE:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137E0, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20137FB;
				Recomp.PushActiveCall(0x20137FA);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20137FA)) return;
			L_020137FA:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20137E0, 3, true) + CPUTiming.FetchCycles(0x2013800, 3, true);
				// Closes the second chain with FUN_020171D4 on the pair R7:0, that is
				// 0x3FF00000:0, and the running value. The result is stored with its low word at
				// sp+0x18 and high word at sp+0x04.
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = 0;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013807;
				Recomp.PushActiveCall(0x2013806);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013806)) return;
			L_02013806:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013800, 6, true);
				Memory.Write32(ctx.R13 + 0x18, ctx.R0);
				Memory.Write32(ctx.R13 + 4, ctx.R1);
				// FUN_02018AE4 gets the R5:R4 value. Its result's low word is kept at sp+0x1C and
				// its high word in R7. Both bands below read these two words together as one
				// value.
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2018AE4, false);
				ctx.R14 = 0x2013813;
				Recomp.PushActiveCall(0x2013812);
				Funcs.FUN_02018AE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013812)) return;
			L_02013812:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013800, 5, true);
				Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20138E0);
				// Signed compare of the masked high word with 0x3FEF3333. Below it goes to
				// L_020138E4; at or above it continues here. Example: 0x3FEE0000 - 0x3FEF3333 is
				// negative with V clear, so it branches; 0x3FEF8000 stays.
				ctx.R0 = 0x3FEF3333;
				ctx.R7 = ctx.R1;
				{
					uint lhs = ctx.R6;
					uint rhs = ctx.R0;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20138E4, true);
					goto L_020138E4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013800, 2, true) + CPUTiming.FetchCycles(0x2013820, 4, true);
				// Upper band: FUN_020197C8 gets the two stored chain results, and its output is
				// stored at sp+0x24/0x28. FUN_020178B8 then combines the sp+0x1C/R7 value with
				// that output, and FUN_020171D4 combines the same value with the previous result.
				ctx.R0 = Loads.Word(ctx.R13 + 0x14);
				ctx.R1 = Loads.Word(ctx.R13 + 0x0C);
				ctx.R2 = Loads.Word(ctx.R13 + 0x18);
				ctx.R3 = Loads.Word(ctx.R13 + 4);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20197C8, false);
				ctx.R14 = 0x2013829;
				Recomp.PushActiveCall(0x2013828);
				Funcs.FUN_020197C8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013828)) return;
			L_02013828:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013820, 8, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Memory.Write32(ctx.R13 + 0x24, ctx.R2);
				Memory.Write32(ctx.R13 + 0x28, ctx.R3);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013839;
				Recomp.PushActiveCall(0x2013838);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013838)) return;
			L_02013838:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013820, 4, true) + CPUTiming.FetchCycles(0x2013840, 2, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x2013845;
				Recomp.PushActiveCall(0x2013844);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013844)) return;
			L_02013844:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013840, 7, true);
				// Builds 1 << 30 = 0x40000000 as a high word with low word 0 for FUN_020178B8
				// against the previous result. The shift takes C from bit 2 of R1, which is clear
				// for R1 = 1.
				ctx.R3 = ctx.R1;
				ctx.R1 = 1;
				{
					uint src = ctx.R0;
					uint res = src + 0u;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R2 = res;
				}
				{
					uint shifted = ctx.R1 << 30;
					ctx.C = (ctx.R1 & 4) != 0;
					ctx.R1 = shifted;
				}
				{
					uint res = 0;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R0 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013853;
				Recomp.PushActiveCall(0x2013852);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013852)) return;
			L_02013852:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013840, 4, true);
				// The pairs 0x3C91A626:33145C07 and 0x3FF921FB:54442D18 are the ones used for |x|
				// == 1. The final FUN_02017504 at L_020139A4 is shared with the 0.5..0.975 path,
				// which arrives with its own constant pair in R0:R1.
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013874);
				ctx.R2 = 0x33145C07;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013878);
				ctx.R3 = 0x3C91A626;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x201385B;
				Recomp.PushActiveCall(0x201385A);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201385A)) return;
			L_0201385A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013840, 3, true) + CPUTiming.FetchCycles(0x2013860, 2, true);
				// Leaves the constant pair in R0:R1 and the previous result in R2:R3. L_020139A4
				// expects this operand order from both paths that reach it.
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201386C);
				ctx.R0 = 0x54442D18;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2013870);
				ctx.R1 = 0x3FF921FB;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20139A4, true);
				// Skips the middle-band code and enters the final call with both operand pairs
				// already set.
				goto L_020139A4;

			// Middle band, high words from 0x3FE00000 up to below 0x3FEF3333. The value with high
			// word R7 and low word 0 is stored at sp+0x28/0x24 and passed as both operands to
			// FUN_020178B8. R1 still holds the high word FUN_02018AE4 returned, which equals R7.
			L_020138E4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20138E0, 7, true);
				ctx.R0 = 0;
				ctx.R2 = 0;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Memory.Write32(ctx.R13 + 0x28, ctx.R7);
				Memory.Write32(ctx.R13 + 0x24, ctx.R0);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x20138F3;
				Recomp.PushActiveCall(0x20138F2);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20138F2)) return;
			L_020138F2:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20138E0, 6, true);
				// FUN_02017504 gets the R5:R4 value in R0:R1 and the previous result in R2:R3. Its
				// output replaces R5 (low) and R4 (high).
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x20138FF;
				Recomp.PushActiveCall(0x20138FE);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20138FE)) return;
			L_020138FE:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20138E0, 1, true) + CPUTiming.FetchCycles(0x2013900, 7, true);
				ctx.R5 = ctx.R0;
				ctx.R4 = ctx.R1;
				// FUN_020171D4 gets the sp+0x1C/R7 value and the zero-low-word value read back
				// from sp+0x24, with high word R7.
				ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
				ctx.R2 = Loads.Word(ctx.R13 + 0x24);
				ctx.R1 = ctx.R7;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20171D4, false);
				ctx.R14 = 0x201390F;
				Recomp.PushActiveCall(0x201390E);
				Funcs.FUN_020171D4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201390E)) return;
			L_0201390E:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013900, 6, true);
				// FUN_020197C8 gets R5:R4 and the previous result. The output's low word goes to
				// sp+0x20 and its high word to R6.
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20197C8, false);
				ctx.R14 = 0x201391B;
				Recomp.PushActiveCall(0x201391A);
				Funcs.FUN_020197C8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201391A)) return;
			L_0201391A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013900, 3, true) + CPUTiming.FetchCycles(0x2013920, 5, true);
				Memory.Write32(ctx.R13 + 0x20, ctx.R0);
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R6 = res;
				}
				// FUN_020197C8 gets the two chain results from sp+0x14/0x0C and sp+0x18/0x04. Its
				// output is kept as R5 (low) and R4 (high).
				ctx.R0 = Loads.Word(ctx.R13 + 0x14);
				ctx.R1 = Loads.Word(ctx.R13 + 0x0C);
				ctx.R2 = Loads.Word(ctx.R13 + 0x18);
				ctx.R3 = Loads.Word(ctx.R13 + 4);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20197C8, false);
				ctx.R14 = 0x201392B;
				Recomp.PushActiveCall(0x201392A);
				Funcs.FUN_020197C8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201392A)) return;
			L_0201392A:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013920, 9, true);
				// FUN_020178B8 gets 0x40000000:0 and the sp+0x1C/R7 value. Its result goes with
				// R5:R4 into a second FUN_020178B8. That outcome is kept with the low word in R4
				// and the high word in R5, the reverse of the earlier R5/R4 layout.
				ctx.R4 = ctx.R1;
				ctx.R1 = 1;
				ctx.R5 = ctx.R0;
				ctx.R2 = Loads.Word(ctx.R13 + 0x1C);
				ctx.R0 = 0;
				ctx.R1 = ctx.R1 << 30;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x201393D;
				Recomp.PushActiveCall(0x201393C);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201393C)) return;
			L_0201393C:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013920, 2, true) + CPUTiming.FetchCycles(0x2013940, 2, true);
				ctx.R2 = ctx.R5;
				{
					uint src = ctx.R4;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013945;
				Recomp.PushActiveCall(0x2013944);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013944)) return;
			L_02013944:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013940, 9, true);
				ctx.R5 = ctx.R1;
				// FUN_020178B8 gets 0x40000000:0 and the sp+0x20/R6 value. FUN_02017504 then takes
				// the pair 0x3C91A626:33145C07 in R0:R1 and that result in R2:R3.
				ctx.R1 = 1;
				ctx.R4 = ctx.R0;
				ctx.R2 = Loads.Word(ctx.R13 + 0x20);
				ctx.R0 = 0;
				ctx.R1 = ctx.R1 << 30;
				{
					uint src = ctx.R6;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013957;
				Recomp.PushActiveCall(0x2013956);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013956)) return;
			L_02013956:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013940, 5, true) + CPUTiming.FetchCycles(0x2013960, 1, true);
				ctx.R2 = ctx.R0;
				{
					uint src = ctx.R1;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20139D4);
				ctx.R0 = 0x33145C07;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20139D8);
				ctx.R1 = 0x3C91A626;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x2013963;
				Recomp.PushActiveCall(0x2013962);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013962)) return;
			L_02013962:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013960, 6, true);
				// FUN_02017504 gets the R4:R5 value in R0:R1 and the previous result in R2:R3. Its
				// output again goes to R4 (low) and R5 (high).
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R4;
				{
					uint src = ctx.R5;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x201396F;
				Recomp.PushActiveCall(0x201396E);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201396E)) return;
			L_0201396E:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013960, 9, true);
				ctx.R5 = ctx.R1;
				// FUN_020178B8 gets 0x40000000:0 and the zero-low-word value read from sp+0x24,
				// with high word R7.
				ctx.R1 = 1;
				ctx.R4 = ctx.R0;
				ctx.R2 = Loads.Word(ctx.R13 + 0x24);
				ctx.R0 = 0;
				ctx.R1 = ctx.R1 << 30;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R3 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20178B8, false);
				ctx.R14 = 0x2013981;
				Recomp.PushActiveCall(0x2013980);
				Funcs.FUN_020178B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013980)) return;
			L_02013980:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013980, 8, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20139DC);
				// R6 (low) and R7 (high) now hold the pair 0x3FE921FB:54442D18, used twice. First
				// FUN_02017504 gets it with the previous result. After another FUN_02017504 merges
				// R4:R5 with that output, the pair goes back into R0:R1 for the final call.
				ctx.R6 = 0x54442D18;
				ctx.R2 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20139E0);
				ctx.R7 = 0x3FE921FB;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R6;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x2013991;
				Recomp.PushActiveCall(0x2013990);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2013990)) return;
			L_02013990:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013980, 6, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R4;
				{
					uint src = ctx.R5;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x201399D;
				Recomp.PushActiveCall(0x201399C);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201399C)) return;
			L_0201399C:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2013980, 2, true) + CPUTiming.FetchCycles(0x20139A0, 2, true);
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R1;
				ctx.R0 = ctx.R6;
				{
					uint src = ctx.R7;
					uint res = src + 0u;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < src;
					ctx.V = (int)((src ^ res) & res) < 0;
					ctx.R1 = res;
				}
			L_020139A4:;
				// Final call for both the middle and upper bands: FUN_02017504 with a constant
				// pair in R0:R1 and the running value in R2:R3.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20139A0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x20139A9;
				Recomp.PushActiveCall(0x20139A8);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20139A8)) return;
			L_020139A8:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20139A0, 5, true);
				ctx.R2 = ctx.R0;
				// Reads back the signed high word saved at sp+0x10 and tests it against zero.
				// Greater than zero (Z clear and N equal to V) returns the result unchanged, while
				// zero or negative goes to L_020139C0. Example: 0x3FE80000 returns directly;
				// 0xBFE80000 is negative and continues.
				ctx.R0 = Loads.Word(ctx.R13 + 0x10);
				ctx.R3 = ctx.R1;
				{
					uint lhs = ctx.R0;
					uint rhs = 0;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (!(ctx.Z || ctx.N != ctx.V)) {
					Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x20139A0, 7, true);
					ctx.R13 = ctx.R13 + 0x2C;
					// The result is copied into R0:R1 before the pops, which leave R0-R2
					// untouched, so it survives the epilogue.
					ctx.R0 = ctx.R2;
					{
						uint src = ctx.R3;
						uint res = src + 0u;
						ctx.N = (int)res < 0;
						ctx.Z = res == 0;
						ctx.C = res < src;
						ctx.V = (int)((src ^ res) & res) < 0;
						ctx.R1 = res;
					}
					{
						uint sp = ctx.R13;
						ctx.R4 = Memory.Read32(sp);
						ctx.R5 = Memory.Read32(sp + 4);
						ctx.R6 = Memory.Read32(sp + 8);
						ctx.R7 = Memory.Read32(sp + 12);
						Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
						ctx.R13 = sp + 0x10;
					}
					ctx.R3 = Memory.Read32(ctx.R13);
					ctx.R13 = ctx.R13 + 4;
					ctx.R13 = ctx.R13 + 0x10;
					{
						target = ctx.R3;
						Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
						if ((target & ~1u) != old_lr) {
							switch (target & ~1u) {
								case 0x2013580: goto L_02013580;
								case 0x2013598: goto L_02013598;
								case 0x20135A0: goto L_020135A0;
								case 0x20135CC: goto L_020135CC;
								case 0x20135DC: goto L_020135DC;
								case 0x20136F6: goto L_020136F6;
								case 0x20138E4: goto L_020138E4;
								case 0x20139A4: goto L_020139A4;
								case 0x20139C0: goto L_020139C0;
							}
							if ((target & ~1u) - 0x2013532 < 0x4B2)
								throw Recomp.JumpError("FUN_02013530", 0x20139BE, target);
							uint returnTo = ctx.R14;
							Recomp.IndirectJump(ctx, target);
							Recomp.TailJump(ctx, returnTo, old_lr);
						}
					}
					// When last bit is set - caller requests thumb mode after return
					ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
					return;
				}
				// Charges the taken-branch cost before falling into L_020139C0, which is also one
				// of the listed branch targets.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20139C0, true);
			L_020139C0:;
				// Tail for a zero or negative high word: FUN_02017504 is called with 0:0 in R0:R1
				// and the result in R2:R3, and its output is returned.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20139C0, 4, true);
				ctx.R0 = 0;
				{
					uint res = 0;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.R1 = res;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2017504, false);
				ctx.R14 = 0x20139C9;
				Recomp.PushActiveCall(0x20139C8);
				Funcs.FUN_02017504(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20139C8)) return;
			L_020139C8:;
				// Same epilogue as the other exits, returning the R0:R1 from this last
				// FUN_02017504 call.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x20139C0, 5, true);
				ctx.R13 = ctx.R13 + 0x2C;
				{
					uint sp = ctx.R13;
					ctx.R4 = Memory.Read32(sp);
					ctx.R5 = Memory.Read32(sp + 4);
					ctx.R6 = Memory.Read32(sp + 8);
					ctx.R7 = Memory.Read32(sp + 12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
					ctx.R13 = sp + 0x10;
				}
				ctx.R3 = Memory.Read32(ctx.R13);
				ctx.R13 = ctx.R13 + 4;
				ctx.R13 = ctx.R13 + 0x10;
				{
					target = ctx.R3;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & ~1u) != old_lr) {
						switch (target & ~1u) {
							case 0x2013580: goto L_02013580;
							case 0x2013598: goto L_02013598;
							case 0x20135A0: goto L_020135A0;
							case 0x20135CC: goto L_020135CC;
							case 0x20135DC: goto L_020135DC;
							case 0x20136F6: goto L_020136F6;
							case 0x20138E4: goto L_020138E4;
							case 0x20139A4: goto L_020139A4;
							case 0x20139C0: goto L_020139C0;
						}
						if ((target & ~1u) - 0x2013532 < 0x4B2)
							throw Recomp.JumpError("FUN_02013530", 0x20139D0, target);
						uint returnTo = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnTo, old_lr);
					}
				}
				// When last bit is set - caller requests thumb mode after return
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1) << 5), 0xFF);
			}
		}
	}
}
