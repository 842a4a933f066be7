/*
 * Runs a guest routine on an emulated ARM context. It saves R2, R3, R4 and the return address on
 * the guest stack and calls FUN_020A51B0 with the incoming R0 and 1. It then builds an eight-byte
 * record at R13 holding 0x05000002 and that call's result, and passes the incoming R0 with the
 * record's address to FUN_020B0008. The record's address then goes to FUN_020A414C. Finally it
 * reloads the saved slots, sets R0 to 1 and jumps to the saved return address, charging scheduler
 * cycles along the way.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {
		public static void FUN_020A691C(RecompContext ctx) {
			Recomp.NoteEntry(0x020A691C);
			// The entry return address with its Thumb bit cleared, compared at exit to tell a
			// plain return from a redirected one.
			uint __fn0 = ctx.R14 & ~1u;
			// When a resume is pending, execution jumps to the label just after the matching call
			// site and skips the prologue.
			if(Recomp.HasPendingResume) { if(Recomp.TakePendingResume(0x020A6926u)) goto r0_a4; if(Recomp.TakePendingResume(0x020A6936u)) goto r0_ac; if(Recomp.TakePendingResume(0x020A693Cu)) goto r0_ae; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6900u, 2, true) + CPUTiming.FetchCycles(0x020A6920u, 3, true);
			Recomp.NoteBlock(ctx, 0x020A691Cu);
			if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020A691Cu); }
			uint __wb0 = ctx.R13 - 0x10u;
			Memory.Write32(__wb0, ctx.R2);
			Memory.Write32(__wb0 + 0x4u, ctx.R3);
			Memory.Write32(__wb0 + 0x8u, ctx.R4);
			Memory.Write32(__wb0 + 0xCu, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(__wb0, 4, true);
			ctx.R13 -= 0x10u;
			ctx.R1 = 1u;
			{
				uint __sum = ctx.R0 + 0x0u;
				ctx.N = (uint)__sum >> 31 != 0u;
				ctx.Z = (__sum == 0u);
				ctx.C = (__sum < ctx.R0);
				ctx.V = ((ctx.R0 ^ __sum) & (0x0u ^ __sum) & 0x80000000u) != 0u;
				ctx.R4 = __sum;
			}
			// FUN_020a51b0(r4, 1);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A51B0u, true);
			ctx.R14 = 0x20A6927u;
			Recomp.PushActiveCall(0x020A6926u);
			FUN_020A51B0(ctx);
			Recomp.PopActiveCall();
			// After an unwinding callee, the function continues only if the resume targets this
			// call site; otherwise it returns at once.
			if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6926u)) { return; }
			r0_a4:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6920u, 8, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6940u);
			ctx.R1 = 0x05000002u;
			// The first call's result and 0x05000002 overwrite the saved R2 and R3 slots, so R2
			// and R3 come back holding whatever those slots contain at exit.
			Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
			ctx.R0 = ctx.R4;
			// R4 keeps the record's address across FUN_020B0008 so it can be passed on to
			// FUN_020A414C.
			ctx.R4 = ctx.R13;
			Memory.Write32(ctx.R13, ctx.R1);
			{
				uint __sum = ctx.R4 + 0x0u;
				ctx.N = (uint)__sum >> 31 != 0u;
				ctx.Z = (__sum == 0u);
				ctx.C = (__sum < ctx.R4);
				ctx.V = ((ctx.R4 ^ __sum) & (0x0u ^ __sum) & 0x80000000u) != 0u;
				ctx.R1 = __sum;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
			ctx.R14 = 0x20A6937u;
			Recomp.PushActiveCall(0x020A6936u);
			FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6936u)) { return; }
			r0_ac:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6920u, 3, true);
			{
				uint __sum = ctx.R4 + 0x0u;
				ctx.N = (uint)__sum >> 31 != 0u;
				ctx.Z = (__sum == 0u);
				ctx.C = (__sum < ctx.R4);
				ctx.V = ((ctx.R4 ^ __sum) & (0x0u ^ __sum) & 0x80000000u) != 0u;
				ctx.R0 = __sum;
			}
			// FUN_020a414c(r4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
			ctx.R14 = 0x20A693Du;
			Recomp.PushActiveCall(0x020A693Cu);
			FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A693Cu)) { return; }
			r0_ae:;
			Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x020A6920u, 2, true);
			uint _val_r0 = ctx.R0 = 1u;
			ctx.N = (int)_val_r0 < 0;
			ctx.Z = (_val_r0 == 0u);
			uint __left16 = ctx.R13;
			uint __addr17 = (__left16) + (0u);
			ctx.R2 = Memory.Read32(__addr17);
			ctx.R3 = Memory.Read32(__addr17 + 0x4u);
			ctx.R4 = Memory.Read32(__addr17 + 0x8u);
			uint _ld_r14 = Memory.Read32(__addr17 + 0xCu);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr17, 4, false);
			ctx.R13 = __left16 + 0x10u;
			Scheduler.Cycles += CPUTiming.JumpCycles(_ld_r14, (_ld_r14 & 1u) != 0u);
			if((_ld_r14 & ~1u) != __fn0) {
				// A return target inside this function's own address range throws instead of being
				// jumped to.
				if(((_ld_r14 & ~1u) - 0x020A691Eu) < 0x26u) throw Recomp.JumpError("FUN_020A691C", 0x20A693Eu, _ld_r14);
				uint __retv = ctx.R14;
				Recomp.IndirectJump(ctx, _ld_r14);
				Recomp.TailJump(ctx, __retv, __fn0);
			}
			// CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_ld_r14 & 1u) << 5), 255);
		}
	}
}
