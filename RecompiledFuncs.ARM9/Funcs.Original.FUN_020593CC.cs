/*
 * Runs one guest routine against the CPU state in ctx. It pushes R3–R7 and R14 into a 24-byte
 * frame and makes eleven subroutine calls, loading each call's arguments into R0–R3 or stack slot
 * sp+0. Between the calls it rewrites the low bits of four halfwords, stores a call result at
 * R6+68, and sets a bit field in one word. Each call site has a resume label after it, so an
 * unwinding run can re-enter at the interrupted call. Cycle costs are added to Scheduler.Cycles
 * throughout, and the epilogue pops the frame and returns to the saved link target.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {
		public static void FUN_020593CC(RecompContext ctx) {
			Recomp.NoteEntry(0x020593CCu);
			// The caller's return address with bit 0 cleared. The epilogue compares the popped
			// target with it to tell an ordinary return from any other jump.
			uint ret = ctx.R14 & ~1u;
			// A pending resume jumps to the first label that TakePendingResume accepts. This skips
			// the prologue and every step before that call site.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020593E0u)) goto R0x020593E0;
				if (Recomp.TakePendingResume(0x020593E4u)) goto R0x020593E4;
				if (Recomp.TakePendingResume(0x020593EAu)) goto R0x020593EA;
				if (Recomp.TakePendingResume(0x02059426u)) goto R0x02059426;
				if (Recomp.TakePendingResume(0x02059434u)) goto R0x02059434;
				if (Recomp.TakePendingResume(0x0205943Cu)) goto R0x0205943C;
				if (Recomp.TakePendingResume(0x0205944Au)) goto R0x0205944A;
				if (Recomp.TakePendingResume(0x02059456u)) goto R0x02059456;
				if (Recomp.TakePendingResume(0x0205946Cu)) goto R0x0205946C;
				if (Recomp.TakePendingResume(0x02059478u)) goto R0x02059478;
				if (Recomp.TakePendingResume(0x0205947Cu)) goto R0x0205947C;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020593C0u, 10, true);
			Recomp.NoteBlock(ctx, 0x020593CCu);
			// Once the accumulated cycles reach the next scheduled event, events are handled
			// before the body runs.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020593CCu);
			// The frame holds R3 at sp+0 up to R14 at sp+20. Slot sp+0 is later overwritten with
			// stack arguments, so the epilogue reloads R3 from the last value stored there.
			uint new_sp = ctx.R13 - 24;
			Memory.Write32(new_sp + 0, ctx.R3);
			Memory.Write32(new_sp + 4, ctx.R4);
			Memory.Write32(new_sp + 8, ctx.R5);
			Memory.Write32(new_sp + 12, ctx.R6);
			Memory.Write32(new_sp + 16, ctx.R7);
			Memory.Write32(new_sp + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, true);
			ctx.R13 = ctx.R13 - 24;
			// R6 becomes 98 << 20 = 102760448. That value is passed as R1 to FUN_01FF9814 and
			// again as R2 to FUN_0205915C.
			ctx.R6 = 98u;
			ctx.R6 = ctx.R6 << 20;
			// With the shift below, R2 ends as 2 << 16 = 0x20000. R7 is zeroed and held across the
			// calls, to be stored later as a stack argument.
			ctx.R2 = 2u;
			ctx.R0 = 0u;
			{ uint _a = ctx.R6, _b = 0, _r = _a + _b; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
			{ uint _o = ctx.R2 << 16; ctx.C = (ctx.R2 & 65536) != 0; ctx.R2 = _o; }
			{ uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R7 = _v; }
			Scheduler.Cycles += 2;
			// 33919969 is 0x020593E1, the next label's address with bit 0 set. Every later R14
			// value follows the same pattern.
			ctx.R14 = 33919969u;
			Recomp.PushActiveCall(0x020593E0u);
			Funcs.FUN_01FF9814(ctx);
			Recomp.PopActiveCall();
			// If an unwind is under way and this call site is not the resume target, the function
			// returns at once and leaves the frame unpopped.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020593E0u)) return;
			R0x020593E0:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020593E0u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02058C3Cu, true);
			ctx.R14 = 33919973u;
			Recomp.PushActiveCall(0x020593E4u);
			Funcs.FUN_02058C3C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020593E4u)) return;
			R0x020593E4:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020593E0u, 3, true);
			{ uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0200183Cu, true);
			ctx.R14 = 33919979u;
			Recomp.PushActiveCall(0x020593EAu);
			Funcs.FUN_0200183C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020593EAu)) return;
			R0x020593EA:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020593E0u, 11, true) + CPUTiming.FetchCycles(0x02059400u, 16, true) + CPUTiming.FetchCycles(0x02059420u, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059480u);
			// R5 points at four consecutive halfwords at +0, +2, +4 and +6. The mask in R1 (3)
			// clears the two low bits of each, which are then set to 0, 3, 2 and 1 in that order.
			ctx.R5 = 67112968u;
			ctx.R1 = 3u;
			ctx.R0 = Loads.Halfword(ctx.R5 + 0);
			ctx.R4 = 3u;
			ctx.R3 = 2u;
			ctx.R0 = ctx.R0 & ~ctx.R1;
			Memory.Write16(ctx.R5 + 0, (ushort)ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R5 + 2);
			// R3 = 2 << 16 = 0x20000, an argument for FUN_0205915C.
			ctx.R3 = ctx.R3 << 16;
			ctx.R0 = ctx.R0 & ~ctx.R1;
			ctx.R0 = ctx.R0 | ctx.R4;
			Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
			ctx.R2 = Loads.Halfword(ctx.R5 + 4);
			ctx.R0 = 2u;
			ctx.R2 = ctx.R2 & ~ctx.R1;
			ctx.R0 = ctx.R0 | ctx.R2;
			Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
			ctx.R2 = Loads.Halfword(ctx.R5 + 6);
			ctx.R0 = 1u;
			ctx.R2 = ctx.R2 & ~ctx.R1;
			ctx.R1 = ctx.R2;
			ctx.R1 = ctx.R1 | ctx.R0;
			Memory.Write16(ctx.R5 + 6, (ushort)ctx.R1);
			// 1 << 13 = 8192 is passed to FUN_0205915C through stack slot sp+0.
			ctx.R0 = ctx.R0 << 13;
			Memory.Write32(ctx.R13 + 0, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059484u);
			// The same constant goes in R0 as the first argument to both FUN_0205915C and
			// FUN_02059198.
			ctx.R0 = 35216388u;
			ctx.R1 = 1u;
			{ uint _a = ctx.R6, _b = 0, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R2 = _r; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205915Cu, true);
			ctx.R14 = 33920039u;
			Recomp.PushActiveCall(0x02059426u);
			Funcs.FUN_0205915C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059426u)) return;
			R0x02059426:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059420u, 7, true);
			// R4 = 3 << 8 = 768. It is passed as R1 here and again as R3 to FUN_02057FD8.
			ctx.R4 = ctx.R4 << 8;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059484u);
			ctx.R0 = 35216388u;
			{ uint _a = ctx.R4, _b = 0, _r = _a + _b; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
			ctx.R2 = 1u;
			{ uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198u, true);
			ctx.R14 = 33920053u;
			Recomp.PushActiveCall(0x02059434u);
			Funcs.FUN_02059198(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059434u)) return;
			R0x02059434:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059420u, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059488u);
			ctx.R6 = 35215784u;
			// The value FUN_02059198 returned in R0 is stored at R6+68. It is reloaded from there
			// as the first argument to FUN_02057E44 and as a pointer before the FUN_02057FD8 call.
			Memory.Write32(ctx.R6 + 68, ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057E30u, true);
			ctx.R14 = 33920061u;
			Recomp.PushActiveCall(0x0205943Cu);
			Funcs.FUN_02057E30(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205943Cu)) return;
			R0x0205943C:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059420u, 2, true) + CPUTiming.FetchCycles(0x02059440u, 5, true);
			// Stack slot sp+0 now receives R7 (0) as the stack argument for FUN_02057E44.
			Memory.Write32(ctx.R13 + 0, ctx.R7);
			ctx.R0 = Loads.Word(ctx.R6 + 68);
			ctx.R1 = 0u;
			ctx.R2 = 0u;
			{ uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057E44u, true);
			ctx.R14 = 33920075u;
			Recomp.PushActiveCall(0x0205944Au);
			Funcs.FUN_02057E44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205944Au)) return;
			R0x0205944A:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059440u, 6, true);
			ctx.R1 = Loads.Word(ctx.R6 + 68);
			ctx.R2 = 0u;
			// The halfword at offset 20 of the object stored at R6+68.
			ctx.R1 = Loads.Halfword(ctx.R1 + 20);
			{ uint _a = ctx.R4, _b = 0, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R3 = _r; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057FD8u, true);
			ctx.R14 = 33920087u;
			Recomp.PushActiveCall(0x02059456u);
			Funcs.FUN_02057FD8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059456u)) return;
			R0x02059456:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059440u, 5, true) + CPUTiming.FetchCycles(0x02059460u, 6, true);
			{ uint _a = ctx.R5, _b = 8, _r = _a - _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; ctx.R5 = _r; }
			ctx.R1 = Loads.Word(ctx.R5 + 0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205948Cu);
			// 4294959359 is 0xFFFFE0FF, which clears bits 8–12. ORing 31 << 8 = 0x1F00 then sets
			// all five of those bits and leaves the rest unchanged.
			ctx.R0 = 4294959359u;
			ctx.R1 = ctx.R1 & ctx.R0;
			ctx.R0 = 31u;
			{ uint _o = ctx.R0 << 8; ctx.C = (ctx.R0 & 16777216) != 0; ctx.R0 = _o; }
			{ uint _v = ctx.R0 | ctx.R1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; }
			Memory.Write32(ctx.R5 + 0, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059490u);
			ctx.R0 = 34600420u;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
			ctx.R14 = 33920109u;
			Recomp.PushActiveCall(0x0205946Cu);
			Funcs.FUN_0202D3B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205946Cu)) return;
			R0x0205946C:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059460u, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059494u);
			// 34600434 is 14 above the constant passed to FUN_0202D3B8 in R0.
			ctx.R1 = 34600434u;
			ctx.R0 = 4u;
			ctx.R2 = 0u;
			{ uint _v = 1u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A270u, true);
			ctx.R14 = 33920121u;
			Recomp.PushActiveCall(0x02059478u);
			Funcs.FUN_0205A270(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059478u)) return;
			R0x02059478:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02059460u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
			ctx.R14 = 33920125u;
			Recomp.PushActiveCall(0x0205947Cu);
			Funcs.FUN_0202D400(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205947Cu)) return;
			R0x0205947C:;
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02059460u, 1, true);
			// The epilogue pops six words from R13, restoring R3–R7 and taking the saved link
			// value into rb.
			uint ra = ctx.R13;
			uint stp = ra;
			ctx.R3 = Memory.Read32(stp);
			ctx.R4 = Memory.Read32(stp + 4);
			ctx.R5 = Memory.Read32(stp + 8);
			ctx.R6 = Memory.Read32(stp + 12);
			ctx.R7 = Memory.Read32(stp + 16);
			uint rb = Memory.Read32(stp + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stp, 6, false);
			ctx.R13 = ra + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(rb, (rb & 1) != 0);
			// A target inside this routine's own range, 0x020593CE through 0x02059497, throws
			// JumpError. The unsigned subtraction wraps lower addresses to large values, so they
			// fall through to the indirect jump followed by TailJump back toward ret.
			if ((rb & ~1u) != ret) {
				if ((rb & ~1u) - 0x020593CEu <= 0xC9u) throw Recomp.JumpError("FUN_020593CC", 0x0205947Cu, rb);
				uint r14 = ctx.R14;
				Recomp.IndirectJump(ctx, rb);
				Recomp.TailJump(ctx, r14, ret);
			}
			// The Thumb state bit follows bit 0 of the popped return target rb.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rb & 1) != 0 ? 0x20u : 0u), 0xFF);
		}
	}
}
