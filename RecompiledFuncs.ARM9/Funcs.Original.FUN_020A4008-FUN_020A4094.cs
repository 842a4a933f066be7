/*
 * Six methods share one shape, each working on a RecompContext register file and on the shared
 * Scheduler and Memory state. Each charges fetch cycles and runs any due events. It then lowers R0
 * by 24 with full N, Z, C and V flags, returns R2 and R13 to their entry values, and leaves a copy
 * of entry R2 in R12. Each then pushes a fixed word and pops it as the jump target: a target equal
 * to R14 ends the method, one in a short range just past its entry value throws, and any other
 * goes through Recomp.IndirectJump and Recomp.TailJump. The methods differ only in their constants
 * and in how nine fetched units are split between one or two FetchCycles calls.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;


public static partial class Funcs{    
	public static partial class Original{
		public static void FUN_020A4008(RecompContext ctx){
			// FUN_020A4008
			Recomp.NoteEntry(34226184);
			uint R14 = ctx.R14;
			// Bit 0 is cleared so the return address can be compared with the popped target
			// whatever its low bit is; that low bit is read again from ctx.R14 on exit.
			uint func_target_bits = R14 & ~(uint)1;
			// The fixed 2 plus the fetch cost of nine units is charged before the event check, so
			// due events are handled before any register changes.
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226176, 9, true);
			Recomp.NoteBlock(ctx, 34226184);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226184);
			{
				// Entry R2 is saved on the stack because R2 is borrowed next as the addend.
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226204);
			// 4294967272 is 2^32 - 24, so the wrapped addition below lowers R0 by 24.
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				// C is the unsigned carry: a wrapped sum is below an operand only when it
				// overflowed 32 bits. With R0 = 30 the sum wraps to 6, so C = 1, Z = 0, N = 0;
				// with R0 = 24 the sum is 0 and Z and C are set; with R0 = 10 the sum is
				// 4294967282, so C = 0 and N = 1.
				ctx.C = __ror2 < __ror0;
				// V is set when both operands share a sign the result lacks; with this negative
				// addend that holds only for R0 from 2147483648 to 2147483671, where the signed
				// result would fall below int.MinValue.
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				// The pop restores entry R2 and returns R13 to its entry value; R12 keeps a copy
				// so R2 can be borrowed again for the push below.
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226208);
			// This odd word is pushed and then popped as the jump target, so JumpCycles is told
			// bit 0 is set.
			ctx.R2 = 34225757;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			// Restoring R2 before the pop leaves R2 equal to its entry value and R12 holding the
			// same value on exit.
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				// Two pushes and two pops balance, so after this pop R13 is back at its entry
				// value.
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				// Equal targets, compared with bit 0 cleared on both sides, mean a plain return to
				// the caller.
				if ((_tmp & ~(uint)1) != func_target_bits) {
					// Unsigned subtraction turns this into one range test: lower targets wrap to
					// huge values, so it holds only for targets 34226186 to 34226211, from two
					// past the entry value up to just before the next method's entry value, which
					// raise JumpError instead of being dispatched.
					if ((_tmp & ~(uint)1) - 34226186 < 26) {
						throw Recomp.JumpError("FUN_020A4008", 34226200, _tmp);
					}
					// R14 is captured before IndirectJump, which receives the whole context, so
					// TailJump gets R14 as it stood before the call along with the entry return
					// address.
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				// Bit 5 of CPSR, the ARM Thumb state bit, is replaced by bit 0 of R14, so
				// returning to an odd address resumes in Thumb state; all other bits come from
				// ctx.CPSR.
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

		/// <summary>
		/// Same sequence as FUN_020A4008 at entry value 34226212; it differs in the pushed target
		/// 34360237, the JumpError range 34226214 to 34226239 and the cycle addresses.
		/// </summary>
		public static void FUN_020A4024(RecompContext ctx){
			// FUN_020A4024
			Recomp.NoteEntry(34226212);
			uint R14 = ctx.R14;
			uint func_target_bits = R14 & ~(uint)1;
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226208, 9, true);
			Recomp.NoteBlock(ctx, 34226212);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226212);
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226232);
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				ctx.C = __ror2 < __ror0;
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226236);
			ctx.R2 = 34360237;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				if ((_tmp & ~(uint)1) != func_target_bits) {
					// The excluded range again stops just before the next method's entry value,
					// 34226240.
					if ((_tmp & ~(uint)1) - 34226214 < 26) {
						throw Recomp.JumpError("FUN_020A4024", 34226228, _tmp);
					}
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

		/// <summary>
		/// Here the fetch base equals the entry value; the target is 34360253 and the error range
		/// 34226242 to 34226267.
		/// </summary>
		public static void FUN_020A4040(RecompContext ctx){
			// FUN_020A4040
			Recomp.NoteEntry(34226240);
			uint R14 = ctx.R14;
			uint func_target_bits = R14 & ~(uint)1;
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226240, 9, true);
			Recomp.NoteBlock(ctx, 34226240);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226240);
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226260);
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				ctx.C = __ror2 < __ror0;
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226264);
			ctx.R2 = 34360253;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				if ((_tmp & ~(uint)1) != func_target_bits) {
					if ((_tmp & ~(uint)1) - 34226242 < 26) {
						throw Recomp.JumpError("FUN_020A4040", 34226256, _tmp);
					}
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

		public static void FUN_020A405C(RecompContext ctx){
			// FUN_020A405C
			Recomp.NoteEntry(34226268);
			uint R14 = ctx.R14;
			uint func_target_bits = R14 & ~(uint)1;
			// The nine fetched units are split 2 and 7 across bases 34226240 and 34226272, the
			// first being the base FUN_020A4040 charges.
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226240, 2, true) + CPUTiming.FetchCycles(34226272, 7, true);
			Recomp.NoteBlock(ctx, 34226268);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226268);
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226288);
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				ctx.C = __ror2 < __ror0;
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226292);
			ctx.R2 = 34224821;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				if ((_tmp & ~(uint)1) != func_target_bits) {
					if ((_tmp & ~(uint)1) - 34226270 < 26) {
						throw Recomp.JumpError("FUN_020A405C", 34226284, _tmp);
					}
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

		public static void FUN_020A4078(RecompContext ctx){
			// FUN_020A4078
			Recomp.NoteEntry(34226296);
			uint R14 = ctx.R14;
			uint func_target_bits = R14 & ~(uint)1;
			// Split 4 and 5, where 34226272 is the second base of FUN_020A405C.
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226272, 4, true) + CPUTiming.FetchCycles(34226304, 5, true);
			Recomp.NoteBlock(ctx, 34226296);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226296);
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226316);
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				ctx.C = __ror2 < __ror0;
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226320);
			// The target word is lower than this method's entry value, below the JumpError range
			// checked later.
			ctx.R2 = 34191265;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				if ((_tmp & ~(uint)1) != func_target_bits) {
					if ((_tmp & ~(uint)1) - 34226298 < 26) {
						throw Recomp.JumpError("FUN_020A4078", 34226312, _tmp);
					}
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

		public static void FUN_020A4094(RecompContext ctx){
			// FUN_020A4094
			Recomp.NoteEntry(34226324);
			uint R14 = ctx.R14;
			uint func_target_bits = R14 & ~(uint)1;
			// Split 6 and 3 across 34226304, the second base of FUN_020A4078, and 34226336.
			Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34226304, 6, true) + CPUTiming.FetchCycles(34226336, 3, true);
			Recomp.NoteBlock(ctx, 34226324);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34226324);
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226344);
			ctx.R2 = 4294967272;
			{
				uint __ror0 = ctx.R2;
				uint __ror1 = ctx.R0;
				uint __ror2 = __ror0 + __ror1;
				ctx.N = (int)__ror2 < 0;
				ctx.Z = __ror2 == 0;
				ctx.C = __ror2 < __ror0;
				ctx.V = ((int)((__ror0 ^ __ror2) & (__ror1 ^ __ror2)) < 0);
				ctx.R0 = __ror2;
			}
			{
				uint sp = ctx.R13;
				ctx.R2 = Memory.Read32(sp);
				ctx.R13 = sp + 4;
			}
			ctx.R12 = ctx.R2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34226348);
			ctx.R2 = 34166549;
			{
				uint sp = ctx.R13;
				Memory.Write32(sp - 4, ctx.R2);
				ctx.R13 = sp - 4;
			}
			ctx.R2 = ctx.R12;
			{
				uint _t0 = ctx.R13;
				uint _tmp = Memory.Read32(_t0);
				ctx.R13 = _t0 + 4;
				Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
				if ((_tmp & ~(uint)1) != func_target_bits) {
					// Error range here is 34226326 to 34226351; the method ends in the same CPSR
					// update and return as the others.
					if ((_tmp & ~(uint)1) - 34226326 < 26) {
						throw Recomp.JumpError("FUN_020A4094", 34226340, _tmp);
					}
					uint lr = ctx.R14;
					Recomp.IndirectJump(ctx, _tmp);
					Recomp.TailJump(ctx, lr, func_target_bits);
				}
				ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xFF);
				return;
			}
		}

	}
}
