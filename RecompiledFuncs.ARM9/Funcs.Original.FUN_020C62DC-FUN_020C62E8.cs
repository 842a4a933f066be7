/*
 * Two emulated ARM9 routines that each push R4 and the return address, copy R0 into R4 with flags,
 * call FUN_020C4FE8, then pop and return with R0 taken from R4; FUN_020C62E8 also passes R4 to
 * FUN_0205799C in between. Each block charges fetch and memory cycles to Scheduler.Cycles and
 * services events once NextEvent is reached. A pending resume address lets a call re-enter just
 * after a nested call, skipping the steps already done. The return either falls through to the
 * caller or leaves through an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_020C62DC(RecompContext ctx) {
			Recomp.NoteEntry(0x20C62DC);
			// Bit 0 is cleared so the popped return address can be compared with the caller's link
			// address whatever its Thumb bit.
			uint fallthrough = ctx.R14 & ~1U;
			// When a resume at 0x20C62E4 is pending, the prologue and call are skipped and
			// execution continues at the epilogue.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20C62E4)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20C62C0, 2, true) + CPUTiming.FetchCycles(0x20C62E0, 2, true);
				Recomp.NoteBlock(ctx, 0x20C62DC);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 0x20C62DC);
				}
				uint t50 = (uint)(ctx.R13);
				uint t51 = (uint)(t50 - 8);
				Memory.Write32(t51 + 0x0, ctx.R4);
				Memory.Write32(t51 + 0x4, (uint)(ctx.R14));
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t51, 2, true);
				ctx.R13 = (uint)(int)(t50 - 8);
				uint t57 = (uint)(ctx.R0);
				// Adding zero moves R0 into R4 while setting the flags from it, so the value
				// outlives the call.
				uint t58 = (uint)(0);
				(ctx.R4, ctx.N, ctx.Z, ctx.C, ctx.V) = Recomp.AddS(t57, t58);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20C4FE8, true);
				// Bit 0 set marks the return address as Thumb, and the pushed call entry lets an
				// unwind resume right after this call.
				ctx.R14 = 0x20C62E5;
				Recomp.PushActiveCall(0x20C62E4);
				Funcs.FUN_020C4FE8(ctx);
				Recomp.PopActiveCall();
				// If an unwind is under way and does not target this return point, the function
				// exits without running its epilogue.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C62E4)) {
					return;
				}
			}
			Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20C62E0, 2, true));
			uint t134 = (uint)(ctx.R4);
			uint t135 = (uint)(0);
			(ctx.R0, ctx.N, ctx.Z, ctx.C, ctx.V) = Recomp.AddS(t134, t135);
			uint t136 = (uint)(ctx.R13);
			uint t137 = t136;
			ctx.R4 = Memory.Read32(t137 + 0x0);
			uint t143 = Memory.Read32(t137 + 0x4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t137, 2, false);
			ctx.R13 = (uint)(int)(t136 + 8);
			Scheduler.Cycles += CPUTiming.JumpCycles(t143, (t143 & 1) != 0);
			// A popped address that differs from the caller's link is followed through an indirect
			// jump and then a tail jump.
			if ((t143 & ~1U) != fallthrough) {
				// Unsigned subtraction checks 0x20C62DE through 0x20C62E7 in one compare;
				// 0x20C62E4 gives 6 and throws, while lower addresses wrap to large values and
				// pass.
				if ((t143 & ~1U) - 0x20C62DE < 0x0000000A) {
					throw Recomp.JumpError("FUN_020C62DC", 0x20C62E6, (uint)t143);
				}
				uint tailReturn = ctx.R14;
				Recomp.IndirectJump(ctx, t143);
				Recomp.TailJump(ctx, tailReturn, fallthrough);
			}
			// The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((t143 & 1) << 5), 0xFF);
			return;
		}

		public static void FUN_020C62E8(RecompContext ctx) {
			Recomp.NoteEntry(0x20C62E8);
			uint fallthrough = ctx.R14 & ~1U;
			// 0 runs from the start, 1 resumes after the first call, and 2 resumes after the
			// second call.
			int resumePoint = 0;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x20C62F0)) {
					resumePoint = 1;
				} else if (Recomp.TakePendingResume(0x20C62F6)) {
					resumePoint = 2;
				}
			}
			if (resumePoint == 0) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20C62E0, 4, true);
				Recomp.NoteBlock(ctx, 0x20C62E8);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 0x20C62E8);
				}
				uint t175 = (uint)(ctx.R13);
				uint t176 = (uint)(t175 - 8);
				Memory.Write32(t176 + 0x0, ctx.R4);
				Memory.Write32(t176 + 0x4, (uint)(ctx.R14));
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t176, 2, true);
				ctx.R13 = (uint)(int)(t175 - 8);
				uint t182 = (uint)(ctx.R0);
				uint t183 = (uint)(0);
				(ctx.R4, ctx.N, ctx.Z, ctx.C, ctx.V) = Recomp.AddS(t182, t183);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20C4FE8, true);
				ctx.R14 = 0x20C62F1;
				Recomp.PushActiveCall(0x20C62F0);
				Funcs.FUN_020C4FE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C62F0)) {
					return;
				}
			}

			// Runs for a fresh entry and for a resume after the first call.
			if (resumePoint <= 1) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20C62E0, 3, true);
				uint t259 = (uint)(ctx.R4);
				uint t260 = (uint)(0);
				(ctx.R0, ctx.N, ctx.Z, ctx.C, ctx.V) = Recomp.AddS(t259, t260);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
				ctx.R14 = 0x20C62F7;
				Recomp.PushActiveCall(0x20C62F6);
				Funcs.FUN_0205799C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C62F6)) {
					return;
				}
			}
			// R0 is set from R4, which was loaded from R0 at entry.
			Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20C62E0, 2, true));
			uint t302 = (uint)(ctx.R4);
			uint t303 = (uint)(0);
			(ctx.R0, ctx.N, ctx.Z, ctx.C, ctx.V) = Recomp.AddS(t302, t303);
			uint t304 = (uint)(ctx.R13);
			uint t305 = t304;
			ctx.R4 = Memory.Read32(t305 + 0x0);
			uint t311 = Memory.Read32(t305 + 0x4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t305, 2, false);
			ctx.R13 = (uint)(int)(t304 + 8);
			Scheduler.Cycles += CPUTiming.JumpCycles(t311, (t311 & 1) != 0);
			if ((t311 & ~1U) != fallthrough) {
				// The same single-compare range test, covering 0x20C62EA through 0x20C62F9.
				if ((t311 & ~1U) - 0x20C62EA < 0x00000010) {
					throw Recomp.JumpError("FUN_020C62E8", 0x20C62F8, (uint)t311);
				}
				uint tailReturn = ctx.R14;
				Recomp.IndirectJump(ctx, t311);
				Recomp.TailJump(ctx, tailReturn, fallthrough);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((t311 & 1) << 5), 0xFF);
			return;
		}
	}
}
