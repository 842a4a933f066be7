/*
 * Runs a Thumb routine on the emulated register state in ctx. It pushes R3, R4 and R14, reserves
 * 20 bytes of locals, and makes four calls whose arguments come from that frame, then restores the
 * registers and returns 1 in R0. Cycle costs are added to Scheduler.Cycles as it goes, and due
 * events are handled at entry. Each call is wrapped in PushActiveCall and PopActiveCall and then
 * checked for unwinding, so a suspended run can re-enter through TakePendingResume at the label
 * after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_0204EA34(RecompContext ctx) {
				Recomp.NoteEntry(33876532u);
				// Return address with bit 0 (the Thumb flag) cleared, compared against the popped
				// return address at exit.
				uint _probeEntry = ctx.R14 & 4294967294u;
				// On re-entry the first matching resume point jumps past the prologue, so the
				// frame must already be in guest memory.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33876542u)) { goto L_g0; }
					if (Recomp.TakePendingResume(33876564u)) { goto L_g1; }
					if (Recomp.TakePendingResume(33876572u)) { goto L_g2; }
					if (Recomp.TakePendingResume(33876578u)) { goto L_g3; }
					if (Recomp.TakePendingResume(33876586u)) { goto L_g4; }
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33876512u, 5, thumb: true);
				Recomp.NoteBlock(ctx, 33876532u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33876532u); }
				// Push layout: R3 at the new SP, R4 at SP+4, R14 at SP+8; the 20 local bytes then
				// sit below these.
				uint _memBase4 = (uint)ctx.R13;
				uint _memAddr5 = _memBase4 - 12u;
				Memory.Write32(_memAddr5, ctx.R3);
				Memory.Write32(_memAddr5 + 4u, ctx.R4);
				Memory.Write32(_memAddr5 + 8u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_memAddr5, 3, true);
				ctx.R13 = _memBase4 - 12u;
				ctx.R13 = ctx.R13 - 20u;
				// Adding zero copies R0 into R4 and sets flags; C and V always come out false, for
				// example 5+0=5 gives 5<5 false.
				uint _aluL6 = (uint)ctx.R0;
				uint _aluR6 = (uint)(0u);
				uint _aluOut6 = _aluL6 + _aluR6;
				ctx.N = (int)_aluOut6 < 0;
				ctx.Z = _aluOut6 == 0u;
				ctx.C = _aluOut6 < _aluL6;
				ctx.V = (((int)((_aluL6 ^ _aluOut6) & (_aluR6 ^ _aluOut6))) < 0);
				ctx.R4 = _aluOut6;
				Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
				ctx.R14 = 33876543;
				Recomp.PushActiveCall(33876542u);
				FUN_020A532C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876542u)) { return; }
			L_g0:
				;
				Scheduler.Cycles += CPUTiming.FetchCycles(33876512u, 1, thumb: true) + CPUTiming.FetchCycles(33876544u, 10, thumb: true);
				ctx.R1 = unchecked((uint)(0u));
				// Frame after these stores: SP+0 holds zero, SP+4 and SP+12 hold the first call's
				// R0 result, SP+8 and SP+16 hold the entry R0.
				Memory.Write32(ctx.R13 + 12u, ctx.R0);
				Memory.Write32(ctx.R13 + 4u, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33876592u);
				// R0 becomes a fixed address, and a 16-bit zero goes to that address plus 2.
				ctx.R0 = 34590188u;
				Memory.Write32(ctx.R13 + 16u, ctx.R4);
				Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
				uint _aluOut8 = unchecked((uint)(1u));
				ctx.N = (int)_aluOut8 < 0;
				ctx.Z = _aluOut8 == 0u;
				ctx.R0 = _aluOut8;
				Memory.Write32(ctx.R13 + 8u, ctx.R4);
				Memory.Write32(ctx.R13, ctx.R1);
				Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
				ctx.R14 = 33876565;
				Recomp.PushActiveCall(33876564u);
				FUN_0205C264(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876564u)) { return; }
			L_g1:
				;
				Scheduler.Cycles += CPUTiming.FetchCycles(33876544u, 4, thumb: true);
				uint _aluOut10 = unchecked((uint)(0u));
				ctx.N = (int)_aluOut10 < 0;
				ctx.Z = _aluOut10 == 0u;
				ctx.R0 = _aluOut10;
				// R1 points at the five-word local block, so FUN_0204DB24 receives the frame built
				// above, with R0 zero.
				ctx.R1 = ctx.R13;
				Scheduler.Cycles += CPUTiming.JumpCycles(33872676u, thumb: true);
				ctx.R14 = 33876573;
				Recomp.PushActiveCall(33876572u);
				FUN_0204DB24(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876572u)) { return; }
			L_g2:
				;
				Scheduler.Cycles += CPUTiming.FetchCycles(33876544u, 2, thumb: true) + CPUTiming.FetchCycles(33876576u, 1, thumb: true);
				uint _aluOut12 = unchecked((uint)(0u));
				ctx.N = (int)_aluOut12 < 0;
				ctx.Z = _aluOut12 == 0u;
				ctx.R0 = _aluOut12;
				Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
				ctx.R14 = 33876579;
				Recomp.PushActiveCall(33876578u);
				FUN_0205C264(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876578u)) { return; }
			L_g3:
				;
				Scheduler.Cycles += CPUTiming.FetchCycles(33876576u, 4, thumb: true);
				// Reloads SP+0, which the earlier calls may have changed.
				ctx.R1 = Loads.Word(ctx.R13);
				uint _aluL14 = (uint)ctx.R4;
				uint _aluR14 = (uint)(0u);
				uint _aluOut14 = _aluL14 + _aluR14;
				ctx.N = (int)_aluOut14 < 0;
				ctx.Z = _aluOut14 == 0u;
				ctx.C = _aluOut14 < _aluL14;
				ctx.V = (((int)((_aluL14 ^ _aluOut14) & (_aluR14 ^ _aluOut14))) < 0);
				ctx.R0 = _aluOut14;
				Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, thumb: true);
				ctx.R14 = 33876587;
				Recomp.PushActiveCall(33876586u);
				FUN_020A4490(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876586u)) { return; }
			L_g4:
				;
				Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33876576u, 3, thumb: true);
				uint _aluOut16 = unchecked((uint)(1u));
				ctx.N = (int)_aluOut16 < 0;
				ctx.Z = _aluOut16 == 0u;
				ctx.R0 = _aluOut16;
				// Drops the locals, then restores R3 and R4; the saved return address is read into
				// a temporary, not into R14.
				ctx.R13 = ctx.R13 + 20u;
				uint _memBase16 = (uint)ctx.R13;
				uint _memAddr17 = _memBase16;
				ctx.R3 = Memory.Read32(_memAddr17);
				ctx.R4 = Memory.Read32(_memAddr17 + 4u);
				uint _memVal16 = Memory.Read32(_memAddr17 + 8u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_memAddr17, 3, false);
				ctx.R13 = _memBase16 + 12u;
				Scheduler.Cycles += CPUTiming.JumpCycles(_memVal16, (_memVal16 & 1u) != 0u);
				// A return address matching the entry R14 just falls through to the CPSR update;
				// otherwise one inside this routine's range throws. The subtraction is unsigned:
				// 33876534 gives 0 and throws, while anything below it wraps to a huge value and
				// passes.
				if ((_memVal16 & 4294967294u) != _probeEntry) {
					if ((_memVal16 & 4294967294u) - 33876534u < 62u) {
						throw Recomp.JumpError("FUN_0204EA34", 33876590u, _memVal16);
					}
					{
						// R14 is saved first because IndirectJump may overwrite it before TailJump
						// needs it.
						uint _ra = ctx.R14;
						Recomp.IndirectJump(ctx, _memVal16);
						Recomp.TailJump(ctx, _ra, _probeEntry);
					}
				}
				// Sets CPSR bit 5 (Thumb) from bit 0 of the return address, as a BX return would.
				ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~(1 << 5)) | (uint)((int)(_memVal16 & 1)) << 5, 0xFF);
			}
		}
	}
}
