/*
 * Two routines that work on a shared RecompContext (registers and flags), guest Memory and the
 * Scheduler cycle counter. Each one saves R4 and R14 in an 8-byte frame below R13 and charges
 * fetch and jump cycles. It then calls other Funcs with R14 set to an odd return address,
 * bracketing each call with PushActiveCall and PopActiveCall. The sw_ labels let a pending or
 * accepted resume re-enter right after a call. The epilogue pops the frame and either returns,
 * jumps inside the routine, throws JumpError or dispatches through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		// Auto-generated: FUN_020B6A54
		public static void FUN_020B6A54(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020B6A54);
			// The incoming return address with bit 0 cleared; the epilogue compares the popped
			// value against it to decide whether this is a plain return.
			uint lr = ctx.R14 & ~1u;
			// A pending resume for 0x020B6A5C skips the prologue and the call, relying on the
			// frame already sitting in guest memory.
			if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B6A5C))
				goto sw_020B6A5C;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A40, 4, true);
			Recomp.NoteBlock( ctx, 0x020B6A54 );
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020B6A54);
			uint _sp1 = ctx.R13;
			// Example: with R13 = 0x1000, R4 goes to 0x0FF8, R14 to 0x0FFC, and R13 becomes
			// 0x0FF8.
			uint _push_2 = _sp1 - 8;
			Memory.Write32(_push_2, ctx.R4);
			uint _push_1 = _push_2 + 4;
			Memory.Write32(_push_1, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving( _push_2, 2, true );
			ctx.R13 = _sp1 - 8;
			{
				uint a = ctx.R0;
				uint b = 0x00000000u;
				// Adding zero copies R0 into R4 and sets N and Z from the value; C and V always
				// come out false because a + 0 cannot carry or overflow.
				ctx.N = ((int)(a + b) < 0); ctx.Z = (a + b) == 0; ctx.C = (a + b) < a; ctx.V = (int)((a ^ (a + b)) & (b ^ (a + b))) < 0;
				ctx.R4 = a + b;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
			ctx.R14 = 0x020B6A5D;
			Recomp.PushActiveCall(0x020B6A5C);
			Funcs.FUN_020CF3B4(ctx);
			Recomp.PopActiveCall();
			// While unwinding, the routine stops here unless TryResumeAt accepts this point, in
			// which case execution continues at the label.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6A5C))
				return;
		sw_020B6A5C:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6A40, 2, true);
			{
				uint a = ctx.R4;
				uint b = 0x00000000u;
				ctx.N = ((int)(a + b) < 0); ctx.Z = (a + b) == 0; ctx.C = (a + b) < a; ctx.V = (int)((a ^ (a + b)) & (b ^ (a + b))) < 0;
				// R0 is taken back from R4, so the routine returns the R0 it was given.
				ctx.R0 = a + b;
			}
			{
				uint _pop_addr = ctx.R13;
				ctx.R4 = Memory.Read32( _pop_addr );
				uint _pop_4 = Memory.Read32( _pop_addr + 4 ); Scheduler.Cycles -= CPUTiming.SequentialSaving( _pop_addr, 2, false );
				ctx.R13 = _pop_addr + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles( _pop_4, (_pop_4 & 1) != 0 );
				if ((_pop_4 & ~1u) != lr) {
					// The unsigned subtraction wraps lower addresses to large values, so only
					// 0x020B6A56 through 0x020B6A5F throw.
					if ((_pop_4 & ~1u) - 0x020B6A56 < 0xA) throw Recomp.JumpError("FUN_020B6A54", 0x020B6A5E, _pop_4);
					uint _jt_lr = ctx.R14;
					Recomp.IndirectJump(ctx, _pop_4);
					// Any other address is dispatched indirectly, then TailJump receives R14 as it
					// was before that jump, together with lr.
					Recomp.TailJump(ctx, _jt_lr, lr);
				}
				// Bit 5 (T) of CPSR is taken from the low bit of the return address, and the 0xFF
				// mask writes only the low control byte.
				ctx.WriteCPSR( (ctx.CPSR & ~0x00000020u) | ((_pop_4 & 1u) << 5),
					0x000000FF );
			}
			return;
		}

		// Auto-generated: FUN_020B6A60
		public static void FUN_020B6A60(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020B6A60);
			uint lr = ctx.R14 & ~1u;
			// There is one resume point per label after a call, tried in address order.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x020B6A72)) goto sw_020B6A72;
				if (Recomp.TakePendingResume(0x020B6A76)) goto sw_020B6A76;
				if (Recomp.TakePendingResume(0x020B6A7C)) goto sw_020B6A7C;
				if (Recomp.TakePendingResume(0x020B6A82)) goto sw_020B6A82;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A60, 7, true);
			Recomp.NoteBlock( ctx, 0x020B6A60 );
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020B6A60);
			uint _sp1 = ctx.R13;
			uint _push_2 = _sp1 - 8;
			Memory.Write32(_push_2, ctx.R4);
			uint _push_1 = _push_2 + 4;
			Memory.Write32(_push_1, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving( _push_2, 2, true );
			ctx.R13 = _sp1 - 8;
			// R4 keeps the R0 argument across all three calls; the frame restores the caller's R4
			// at the end.
			ctx.R4 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6A88);
			ctx.R0 = 0x0210BD50;
			// The constant is stored as the first word at R4; its load is charged as a word read
			// at 0x020B6A88.
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R4 + 16);
			// --- Condition setup: cmp ---
			{
				uint a = ctx.R0;
				uint b = 0x00000000u;
				// Comparing with zero sets Z only when the word at R4 + 16 is zero; a zero word
				// skips FUN_020BB804 and the clearing store.
				ctx.N = ((int)(a - b) < 0); ctx.Z = (a - b) == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ (a - b))) < 0;
			}
			// --- end condition ---
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6A76, true);
				goto sw_020B6A76;
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A60, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
				ctx.R14 = 0x020B6A73;
				Recomp.PushActiveCall(0x020B6A72);
				Funcs.FUN_020BB804(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6A72))
					return;
			}
		sw_020B6A72:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A60, 2, true);
			ctx.R0 = 0x00000000u;
			// After FUN_020BB804 the word at R4 + 16 is set to zero, so both paths reach
			// sw_020B6A76 with that field cleared.
			Memory.Write32(ctx.R4 + 16, ctx.R0);
		sw_020B6A76:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A60, 3, true);
			{
				uint a = ctx.R4;
				uint b = 0x00000000u;
				ctx.N = ((int)(a + b) < 0); ctx.Z = (a + b) == 0; ctx.C = (a + b) < a; ctx.V = (int)((a ^ (a + b)) & (b ^ (a + b))) < 0;
				ctx.R0 = a + b;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
			ctx.R14 = 0x020B6A7D;
			Recomp.PushActiveCall(0x020B6A7C);
			Funcs.FUN_020CF3B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6A7C))
				return;
		sw_020B6A7C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6A60, 2, true) + CPUTiming.FetchCycles(0x020B6A80, 1, true);
			{
				uint a = ctx.R4;
				uint b = 0x00000000u;
				ctx.N = ((int)(a + b) < 0); ctx.Z = (a + b) == 0; ctx.C = (a + b) < a; ctx.V = (int)((a ^ (a + b)) & (b ^ (a + b))) < 0;
				ctx.R0 = a + b;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
			ctx.R14 = 0x020B6A83;
			Recomp.PushActiveCall(0x020B6A82);
			Funcs.FUN_0205799C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6A82))
				return;
		sw_020B6A82:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6A80, 2, true);
			{
				uint a = ctx.R4;
				uint b = 0x00000000u;
				ctx.N = ((int)(a + b) < 0); ctx.Z = (a + b) == 0; ctx.C = (a + b) < a; ctx.V = (int)((a ^ (a + b)) & (b ^ (a + b))) < 0;
				ctx.R0 = a + b;
			}
			{
				uint _pop_addr = ctx.R13;
				ctx.R4 = Memory.Read32( _pop_addr );
				uint _pop_4 = Memory.Read32( _pop_addr + 4 ); Scheduler.Cycles -= CPUTiming.SequentialSaving( _pop_addr, 2, false );
				ctx.R13 = _pop_addr + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles( _pop_4, (_pop_4 & 1) != 0 );
				if ((_pop_4 & ~1u) != lr) {
					// A popped address of 0x020B6A76 re-enters at that label and runs the calls to
					// FUN_020CF3B4 and FUN_0205799C again; this test comes before the range check,
					// which would otherwise throw.
					if ((_pop_4 & ~1u) == 0x020B6A76) goto sw_020B6A76;
					// 0x020B6A62 + 0x2A = 0x020B6A8C, so addresses 0x020B6A62 through 0x020B6A8B,
					// apart from 0x020B6A76, throw.
					if ((_pop_4 & ~1u) - 0x020B6A62 < 0x2A) throw Recomp.JumpError("FUN_020B6A60", 0x020B6A84, _pop_4);
					uint _jt_lr = ctx.R14;
					Recomp.IndirectJump(ctx, _pop_4);
					Recomp.TailJump(ctx, _jt_lr, lr);
				}
				ctx.WriteCPSR( (ctx.CPSR & ~0x00000020u) | ((_pop_4 & 1u) << 5),
					0x000000FF );
			}
			return;
		}

	}
}
