using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
#pragma warning disable CS0219,CS0162

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Returns R0 plus the word at R0+8, or zero when R0 is zero or that word is zero. For
		/// example, R0 = 0x02100000 with a stored word of 0x40 gives 0x02100040. The N flag is left
		/// unchanged on the zero paths.
		/// </summary>
		public static void FUN_0202E8DC(RecompContext ctx)
		{
			NoteEntry(0x202E8DCu);
			var _retThumb = ctx.R14 & 0xFFFFFFFEu;
			if (!HasPendingResume || !TakePendingResume(0x202E8EAu))
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8C0u, 2, true);
				NoteBlock(ctx, 0x202E8DCu);
				// Pending scheduler events run before this block executes, so they are handled at
				// a block boundary and not partway through one.
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202E8DCu);
				// cmp r0, #0
				{ uint _lhs=ctx.R0, _rhs=0u, _res=_lhs-_rhs;
					ctx.Z=_res==0; ctx.C=_lhs>=_rhs; ctx.V=(int)((_lhs^_rhs)&(_lhs^_res))<0; }
				// beq
				if (ctx.Z)
				{
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E8EAu, true);
				}
				else
				{
					// (inlined cycles: non-jump)
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 3, true);
					// ldr r1, [r0, #8]
					ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
					// cmp r1, #0
					{ uint _lhs=ctx.R1, _rhs=0u, _res=_lhs-_rhs;
						ctx.Z=_res==0; ctx.C=_lhs>=_rhs; ctx.V=(int)((_lhs^_rhs)&(_lhs^_res))<0; }
					// beq
					if (ctx.Z)
					{
						// (inlined cycles: jump)
						Scheduler.Cycles += CPUTiming.JumpCycles(0x202E8EAu, true);
					}
					else
					{
						// (inlined cycles: non-jump)
						Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 2, true);
						// adds r0, r0, r1
						{ uint _lhs=ctx.R0, _rhs=ctx.R1, _res=_lhs+_rhs; ctx.N=(int)_res<0; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R0 = _res; }
						// bx lr
						var nextLr = ctx.R14;
						// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
						Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);
						// Bit 0 only selects Thumb or ARM state, so it is cleared before addresses
						// are compared; the cycle charge above still uses the unmasked value.
						var target = nextLr & 0xFFFFFFFEu;
						// A return into the exit block continues there; anything else leaves here.
						if (target == _retThumb || target != 0x202E8EAu)
						{
							if (target != _retThumb)
							{
								// Only addresses from 0x202E8DE to 0x202E8ED throw; the exit block
								// is handled by the branch above, and earlier addresses wrap past
								// the bound.
								if (target - 0x202E8DEu < 16u) throw JumpError("FUN_0202E8DC", 0x202E8E8u, nextLr);
								var _tailRa = ctx.R14;
								IndirectJump(ctx, nextLr);
								TailJump(ctx, _tailRa, _retThumb);
							}
							// Copies bit 0 of R14 into the CPSR T bit (0x20), so the processor
							// state matches the return target. For example, an odd address sets
							// Thumb state and an even one clears it.
							ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
							return;
						}
					}
				}
			}
			while (true) {
			// (inlined cycles: non-jump)
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 2, true);
			// movs r0, #0
			ctx.N = false; ctx.Z = true; ctx.R0 = 0u;
			// bx lr
			{
				// Resolve the continuation we were about to jump to.
				var nextLr = ctx.R14;
				// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
				Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);

				// If the next point is outside the current function's handled range, tail into it.
				if ((nextLr & ~1u) != _retThumb) {
					// A return address equal to this routine's exit block runs that block again,
					// which returns zero once more.
					if ((nextLr & 0xFFFFFFFEu) == 0x202E8EAu) continue;
					if ((nextLr & 0xFFFFFFFEu) - 0x202E8DEu < 16u) throw JumpError("FUN_0202E8DC", 0x202E8ECu, nextLr);
					var _tailRa = ctx.R14;
					IndirectJump(ctx, nextLr);
					TailJump(ctx, _tailRa, _retThumb);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}

		/// <summary>
		/// Returns zero when R0 is zero or when FUN_0202E3E8, given R0+8, returns zero. Otherwise
		/// it returns the original R0 plus the word at the address the helper returned. For
		/// example, R0 = 0x02100000 and a stored word of 0x20 give 0x02100020.
		/// </summary>
		public static void FUN_0202E8F0(RecompContext ctx)
		{
			NoteEntry(0x202E8F0u);
			// Captured at entry because R14 is overwritten with the call's return address before
			// the helper is called; a later return compares against this saved value, not against
			// R14.
			var _retThumb = ctx.R14 & 0xFFFFFFFEu;
			uint nextLr;
			bool afterCall = false, atExit = false;
			if (HasPendingResume)
			{
				// Resuming after the call skips the prologue, so the stack push and the zero test
				// on the argument are not repeated; execution resumes at the test of the helper's
				// result.
				if (TakePendingResume(0x202E8FCu)) afterCall = true;
				else if (TakePendingResume(0x202E906u)) atExit = true;
			}
			if (!afterCall && !atExit)
			{
				// stmdb sp!, {r4, lr}
				// (inlined cycles: non-jump)
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 3, true);
				NoteBlock(ctx, 0x202E8F0u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202E8F0u);
				{ var _sp = ctx.R13; var _waddr = _sp - 8u;
					// The pushed R4 sits below the saved R14, and SP drops by 8 only after both
					// writes, matching stmdb. The pop reads them back in the same order.
					NTRModern.ARM9.Memory.Write32(_waddr, ctx.R4);
					NTRModern.ARM9.Memory.Write32(_waddr + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_waddr, 2, true);
					ctx.R13 = unchecked(_sp - 8u); }
				// adds r4, r0, #0
				{ uint _lhs=ctx.R0, _rhs=0u, _res=_lhs+_rhs; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R4 = _res; }
				// beq
				if (ctx.Z)
				{
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E906u, true);
					// A zero argument skips the call and the result test, and the routine returns
					// zero.
					atExit = true;
				}
				else
				{
					// (inlined cycles: non-jump)
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 3, true);
					// add r0, r0, #8
					{ uint _lhs=ctx.R0, _rhs=8u, _res=_lhs+_rhs; ctx.N=(int)_res<0; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R0 = _res; }
					// bl #0x202E3E8
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E3E8u, true);
					// The return address is the instruction after the call with bit 0 set, so
					// 0x202E8FC becomes 0x202E8FD and marks a return into Thumb code.
					ctx.R14 = 0x202E8FDu;
					PushActiveCall(0x202E8FCu);
					Funcs.FUN_0202E3E8(ctx);
					PopActiveCall();
					// If the helper is unwinding toward a resume point, execution continues here
					// only when that point is this call site; otherwise control goes back up so an
					// outer frame can resume.
					if (IsUnwinding && !TryResumeAt(0x202E8FCu)) return;
				}
			}
			if (!atExit)
			{
				// cmp r0, #0
				// (inlined cycles: non-jump)
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8E0u, 2, true);
				{ uint _lhs=ctx.R0, _rhs=0u, _res=_lhs-_rhs;
					ctx.Z=_res==0; ctx.C=_lhs>=_rhs; ctx.V=(int)((_lhs^_rhs)&(_lhs^_res))<0; }
				// beq
				if (ctx.Z)
				{
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E906u, true);
				}
				else
				{
					// (inlined cycles: non-jump)
					Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E900u, 3, true);
					// ldr r0, [r0]
					ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
					// adds r0, r4, r0
					{ uint _lhs=ctx.R4, _rhs=ctx.R0, _res=_lhs+_rhs; ctx.N=(int)_res<0; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R0 = _res; }
					// ldmia sp!, {r4, lr}
					var _sp = ctx.R13;
					// Restoring R4 from the stack leaves the caller's R4 unchanged, even though
					// this routine used it to hold the argument.
					ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp);
					nextLr = NTRModern.ARM9.Memory.Read32(_sp + 4u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
					ctx.R13 = unchecked(_sp + 8u);
					// bx lr
					// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
					Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);
					var target = nextLr & 0xFFFFFFFEu;
					// A return into the exit block continues there; anything else leaves here.
					if (target == _retThumb || target != 0x202E906u)
					{
						if (target != _retThumb)
						{
							// Unsigned subtraction makes addresses below 0x202E8F2 wrap to large
							// values, so only addresses from 0x202E8F2 to 0x202E909 throw. A
							// return into this routine's body other than the exit block has no
							// managed entry point.
							if (target - 0x202E8F2u < 24u) throw JumpError("FUN_0202E8F0", 0x202E904u, nextLr);
							var _tailRa = ctx.R14;
							IndirectJump(ctx, nextLr);
							TailJump(ctx, _tailRa, _retThumb);
						}
						ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((nextLr & 1u) << 5), 0xFF);
						return;
					}
				}
			}
			while (true) {
			// (inlined cycles: non-jump)
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E900u, 2, true);
			// movs r0, #0
			ctx.N = false; ctx.Z = true; ctx.R0 = 0u;
			// ldmia sp!, {r4, lr}
			var _sp = ctx.R13;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp);
			nextLr = NTRModern.ARM9.Memory.Read32(_sp + 4u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
			ctx.R13 = unchecked(_sp + 8u);
			// bx lr
			{
				// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
				Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);

				// If the next point is outside the current function's handled range, tail into it.
				if ((nextLr & ~1u) != _retThumb) {
					if ((nextLr & 0xFFFFFFFEu) == 0x202E906u) continue;
					if ((nextLr & 0xFFFFFFFEu) - 0x202E8F2u < 24u) throw JumpError("FUN_0202E8F0", 0x202E908u, nextLr);
					var _tailRa = ctx.R14;
					IndirectJump(ctx, nextLr);
					TailJump(ctx, _tailRa, _retThumb);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((nextLr & 1u) << 5), 0xFF);
		}

		/// <summary>
		/// Works like FUN_0202E8F0 but passes R0+4 to the helper. For example, R0 = 0x02100000 and
		/// a stored word of 0x10 give 0x02100010.
		/// </summary>
		public static void FUN_0202E90C(RecompContext ctx)
		{
			NoteEntry(0x202E90Cu);
			var _retThumb = ctx.R14 & 0xFFFFFFFEu;
			uint nextLr;
			bool afterCall = false, atExit = false;
			if (HasPendingResume)
			{
				if (TakePendingResume(0x202E918u)) afterCall = true;
				else if (TakePendingResume(0x202E922u)) atExit = true;
			}
			if (!afterCall && !atExit)
			{
				// stmdb sp!, {r4, lr}
				// (inlined cycles: non-jump)
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E900u, 3, true);
				NoteBlock(ctx, 0x202E90Cu);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202E90Cu);
				{ var _sp = ctx.R13; var _waddr = _sp - 8u;
					NTRModern.ARM9.Memory.Write32(_waddr, ctx.R4);
					NTRModern.ARM9.Memory.Write32(_waddr + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_waddr, 2, true);
					ctx.R13 = unchecked(_sp - 8u); }
				// adds r4, r0, #0
				{ uint _lhs=ctx.R0, _rhs=0u, _res=_lhs+_rhs; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R4 = _res; }
				// beq
				if (ctx.Z)
				{
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E922u, true);
					atExit = true;
				}
				else
				{
					// (inlined cycles: non-jump)
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E900u, 3, true);
					// add r0, r4, #4
					{ uint _lhs=ctx.R4, _rhs=4u, _res=_lhs+_rhs; ctx.N=(int)_res<0; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R0 = _res; }
					// bl #0x202E3E8
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E3E8u, true);
					ctx.R14 = 0x202E919u;
					PushActiveCall(0x202E918u);
					Funcs.FUN_0202E3E8(ctx);
					PopActiveCall();
					if (IsUnwinding && !TryResumeAt(0x202E918u)) return;
				}
			}
			if (!atExit)
			{
				// cmp r0, #0
				// (inlined cycles: non-jump)
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E900u, 2, true);
				{ uint _lhs=ctx.R0, _rhs=0u, _res=_lhs-_rhs;
					ctx.Z=_res==0; ctx.C=_lhs>=_rhs; ctx.V=(int)((_lhs^_rhs)&(_lhs^_res))<0; }
				// beq
				if (ctx.Z)
				{
					// (inlined cycles: jump)
					Scheduler.Cycles += CPUTiming.JumpCycles(0x202E922u, true);
				}
				else
				{
					// (inlined cycles: non-jump)
					Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E900u, 2, true) + CPUTiming.FetchCycles(0x0202E920u, 1, true);
					// ldr r0, [r0]
					ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
					// adds r0, r4, r0
					{ uint _lhs=ctx.R4, _rhs=ctx.R0, _res=_lhs+_rhs; ctx.N=(int)_res<0; ctx.Z=_res==0; ctx.C=_res<_lhs; ctx.V=(int)((_lhs^_res)&(_rhs^_res))<0; ctx.R0 = _res; }
					// ldmia sp!, {r4, lr}
					var _sp = ctx.R13;
					ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp);
					nextLr = NTRModern.ARM9.Memory.Read32(_sp + 4u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
					ctx.R13 = unchecked(_sp + 8u);
					// bx lr
					// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
					Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);
					var target = nextLr & 0xFFFFFFFEu;
					// A return into the exit block continues there; anything else leaves here.
					if (target == _retThumb || target != 0x202E922u)
					{
						if (target != _retThumb)
						{
							if (target - 0x202E90Eu < 24u) throw JumpError("FUN_0202E90C", 0x202E920u, nextLr);
							var _tailRa = ctx.R14;
							IndirectJump(ctx, nextLr);
							TailJump(ctx, _tailRa, _retThumb);
						}
						ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((nextLr & 1u) << 5), 0xFF);
						return;
					}
				}
			}
			while (true) {
			// (inlined cycles: non-jump)
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E920u, 2, true);
			// movs r0, #0
			ctx.N = false; ctx.Z = true; ctx.R0 = 0u;
			// ldmia sp!, {r4, lr}
			var _sp = ctx.R13;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp);
			nextLr = NTRModern.ARM9.Memory.Read32(_sp + 4u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
			ctx.R13 = unchecked(_sp + 8u);
			// bx lr
			{
				// Manual jump cost: THUMB flushes/refetches; ARM simply continues fetching at target.
				Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0u);

				// If the next point is outside the current function's handled range, tail into it.
				if ((nextLr & ~1u) != _retThumb) {
					if ((nextLr & 0xFFFFFFFEu) == 0x202E922u) continue;
					if ((nextLr & 0xFFFFFFFEu) - 0x202E90Eu < 24u) throw JumpError("FUN_0202E90C", 0x202E924u, nextLr);
					var _tailRa = ctx.R14;
					IndirectJump(ctx, nextLr);
					TailJump(ctx, _tailRa, _retThumb);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((nextLr & 1u) << 5), 0xFF);
		}
	}
}
