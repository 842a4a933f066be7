/*
 * Runs the Thumb routine at 0x20a58b8 against the register file in ctx. It saves R1–R7 and LR in a
 * 32-byte stack frame and keeps the incoming R0 in R4. It then gets an address from FUN_020B0034
 * or FUN_020B0028, chosen by the sign of R1, and branches on the word stored at that address. Four
 * tag values each lead to a lookup through FUN_020AC2EC or FUN_020AF290. A nonzero lookup may pass
 * an address to FUN_020A4350 or FUN_020A4174 and then returns 0. Any other tag, or a zero lookup,
 * calls FUN_020AFFE0 and then FUN_020A5B64, whose R0 becomes the result, while cycle costs
 * accumulate in Scheduler.Cycles and each call's return point can be re-entered through the
 * pending-resume labels.
 */
using NTRModern.ARM9;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
#pragma warning disable 219
#pragma warning disable 162

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Reads R0 as an address (Word(R4+40) is loaded from it), R1 as a signed value, R13 as
			/// a stack pointer with 32 bytes free below it, and R14 as the return address. It
			/// leaves its result in R0 and restores R1–R7 from the frame on every pop.
			/// </summary>
			public static void FUN_020A58B8(RecompContext ctx) {
				NoteEntry(0x20a58b8);
				// Bit 0 of R14 only marks Thumb state, so it is cleared before comparison. For
				// example, a caller that set R14 = 0x20a5a33 yields 0x20a5a32, and each pop
				// compares its popped PC against this value to tell an ordinary return from any
				// other jump.
				uint return_addr = ctx.R14 & ~1u;
				// On re-entry, the first TakePendingResume that accepts its address picks the
				// label to continue at, and every label in the method is listed. The jump skips
				// the prologue below, so the 32-byte frame written on first entry must still be on
				// the stack and ctx must already hold the registers from that point. If no address
				// is taken, execution falls through to a normal entry.
				if (HasPendingResume) {
					if (TakePendingResume(0x20a58ca)) goto A_0x020a58ca;
					if (TakePendingResume(0x20a58cc)) goto A_0x020a58cc;
					if (TakePendingResume(0x20a58d0)) goto A_0x020a58d0;
					if (TakePendingResume(0x20a58e4)) goto A_0x020a58e4;
					if (TakePendingResume(0x20a58e6)) goto A_0x020a58e6;
					if (TakePendingResume(0x20a58f0)) goto A_0x020a58f0;
					if (TakePendingResume(0x20a58f8)) goto A_0x020a58f8;
					if (TakePendingResume(0x20a5904)) goto A_0x020a5904;
					if (TakePendingResume(0x20a590e)) goto A_0x020a590e;
					if (TakePendingResume(0x20a5918)) goto A_0x020a5918;
					if (TakePendingResume(0x20a591e)) goto A_0x020a591e;
					if (TakePendingResume(0x20a5922)) goto A_0x020a5922;
					if (TakePendingResume(0x20a592c)) goto A_0x020a592c;
					if (TakePendingResume(0x20a5938)) goto A_0x020a5938;
					if (TakePendingResume(0x20a5944)) goto A_0x020a5944;
					if (TakePendingResume(0x20a5964)) goto A_0x020a5964;
					if (TakePendingResume(0x20a596a)) goto A_0x020a596a;
					if (TakePendingResume(0x20a596c)) goto A_0x020a596c;
					if (TakePendingResume(0x20a597a)) goto A_0x020a597a;
					if (TakePendingResume(0x20a597e)) goto A_0x020a597e;
					if (TakePendingResume(0x20a5980)) goto A_0x020a5980;
					if (TakePendingResume(0x20a5988)) goto A_0x020a5988;
					if (TakePendingResume(0x20a5992)) goto A_0x020a5992;
					if (TakePendingResume(0x20a599e)) goto A_0x020a599e;
					if (TakePendingResume(0x20a59ac)) goto A_0x020a59ac;
					if (TakePendingResume(0x20a59cc)) goto A_0x020a59cc;
					if (TakePendingResume(0x20a59d2)) goto A_0x020a59d2;
					if (TakePendingResume(0x20a59d4)) goto A_0x020a59d4;
					if (TakePendingResume(0x20a59e4)) goto A_0x020a59e4;
					if (TakePendingResume(0x20a59e8)) goto A_0x020a59e8;
					if (TakePendingResume(0x20a59ea)) goto A_0x020a59ea;
					if (TakePendingResume(0x20a59f2)) goto A_0x020a59f2;
					if (TakePendingResume(0x20a59fe)) goto A_0x020a59fe;
					if (TakePendingResume(0x20a5a08)) goto A_0x020a5a08;
					if (TakePendingResume(0x20a5a1a)) goto A_0x020a5a1a;
					if (TakePendingResume(0x20a5a22)) goto A_0x020a5a22;
					if (TakePendingResume(0x20a5a2a)) goto A_0x020a5a2a;
					if (TakePendingResume(0x20a5a32)) goto A_0x020a5a32;
					if (TakePendingResume(0x20a5a34)) goto A_0x020a5a34;
					if (TakePendingResume(0x20a5a3c)) goto A_0x020a5a3c;
					if (TakePendingResume(0x20a5a44)) goto A_0x020a5a44;
				}
				// Fetch cost is charged per 32-byte-aligned region. For example, the four Thumb
				// halfwords at 0x20a58b8, 0x20a58ba, 0x20a58bc and 0x20a58be all lie in the region
				// starting at 0x20a58a0, hence the count of 4. Later blocks that cross a boundary
				// split their count, as in FetchCycles(0x20a58c0, 2) + FetchCycles(0x20a58e0, 1).
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58a0, 4, true);
				NoteBlock(ctx, 0x20a58b8);
				// Pending scheduler events are only checked here at entry. A resumed run jumps
				// past this check.
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					HandleEvents(ctx, 0x20a58b8);
				}
				// Lays out the frame that every pop below mirrors: sp+0 R1, +4 R2, +8 R3, +0xc R4,
				// +0x10 R5, +0x14 R6, +0x18 R7, +0x1c R14. The 0x8000040 path later writes into
				// the R1 and R2 slots, so the layout must stay in step with those stores.
				uint r13 = ctx.R13;
				uint sp = r13 - 0x20;
				Memory.Write32(sp + 0x0, ctx.R1);
				Memory.Write32(sp + 0x4, ctx.R2);
				Memory.Write32(sp + 0x8, ctx.R3);
				Memory.Write32(sp + 0xc, ctx.R4);
				Memory.Write32(sp + 0x10, ctx.R5);
				Memory.Write32(sp + 0x14, ctx.R6);
				Memory.Write32(sp + 0x18, ctx.R7);
				Memory.Write32(sp + 0x1c, ctx.R14);
				// The eight stores form one sequential burst, so the saving for 8 sequential words
				// is taken off the cycle count.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, true);
				ctx.R13 = r13 - 0x20;
				// R4 keeps the incoming R0 because each call below returns its result in R0 and
				// may change R0–R3. Almost every call site reloads R0 from R4 before the call.
				ctx.R4 = ctx.R0;

				// Compares R1 with 0. N != V is the signed less-than test, so R1 = 0xFFFFFFFF (−1)
				// branches to 0x20a58cc, while R1 = 0 or any positive value continues here.
				uint op1_3598 = ctx.R1;
				uint op2_3598 = 0;
				uint result_3598 = op1_3598 - op2_3598;
				ctx.N = (int)result_3598 < 0;
				ctx.Z = result_3598 == 0;
				ctx.C = op1_3598 >= op2_3598;
				ctx.V = (int)((op1_3598 ^ op2_3598) & (op1_3598 ^ result_3598)) < 0;
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58cc, true);
					goto A_0x020a58cc;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 5, true);
				// For a non-negative R1, the argument becomes R1 + Word(R4+40) − 1. For example,
				// R1 = 3 with a stored 10 gives 12, which goes to FUN_020B0034 in R1 with R0 still
				// equal to R4.
				ctx.R2 = Word(ctx.R4 + 40);
				ctx.R1 = ctx.R1 + ctx.R2;

				uint op1_3602 = ctx.R1;
				uint op2_3602 = 1;
				uint result_3602 = op1_3602 - op2_3602;
				ctx.N = (int)result_3602 < 0;
				ctx.Z = result_3602 == 0;
				ctx.C = op1_3602 >= op2_3602;
				ctx.V = (int)((op1_3602 ^ op2_3602) & (op1_3602 ^ result_3602)) < 0;
				ctx.R1 = result_3602;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0034, true);
				// LR is set to the return point with bit 0 set (0x20a58cb). The callee's own
				// return_addr therefore strips it to 0x20a58ca, which matches the label right
				// after the call.
				ctx.R14 = 0x20a58cb;
				PushActiveCall(0x20a58ca); Funcs.FUN_020B0034(ctx); PopActiveCall();
				// After the call, an unwinding state hands control to TryResumeAt. If it declines,
				// this method returns at once without popping its frame, and a later re-entry can
				// come back through the matching resume label.
				if (IsUnwinding) { if (!TryResumeAt(0x20a58ca)) return; }
				A_0x020a58ca:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58d0, true);
				goto A_0x020a58d0;
				// This is the negative-R1 path. R0 still equals R4 and R1 still holds the original
				// negative value, so FUN_020B0028 receives both unchanged.
				A_0x020a58cc:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a58d1;
				PushActiveCall(0x20a58d0); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a58d0)) return; }
				A_0x020a58d0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 5, true);
				// Both paths meet here with the returned address in R0. R5 keeps it for later
				// offsets, and the word stored there (R1) selects the branch below.
				ctx.R5 = ctx.R0;
				ctx.R1 = Word(ctx.R5);
				// The constant is assigned directly. ReadWordCycles still charges the cost of
				// reading it from the literal word at 0x20a5a48, and each later constant load
				// pairs the same way with its own literal address.
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a48);
				ctx.R7 = 0x8004000;

				// The signed compare chain routes R1 as follows: 0x8004000 goes to 0x20a5922,
				// 0x8000040 to 0x20a59f2, 0xa000020 to 0x20a58f8 and 0xa008000 to 0x20a5988. Every
				// other value goes to 0x20a5a22. Larger values are split off first, at 0x20a58e6.
				uint op1_3612 = ctx.R1;
				uint op2_3612 =    ctx.R7;
				uint result_3612 = op1_3612 - op2_3612;
				ctx.N = (int)result_3612 < 0;
				ctx.Z = result_3612 == 0;
				ctx.V = (int)((op1_3612 ^ op2_3612) & (op1_3612 ^ result_3612)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58e6, true);
					goto A_0x020a58e6;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 1, true);
				// Reaching this test with N == V means the previous test failed only because Z was
				// set, so R1 equals 0x8004000 exactly.
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5922, true);
					goto A_0x020a5922;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58c0, 2, true) + CPUTiming.FetchCycles(0x20a58e0, 1, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a4c);
				ctx.R0 = 0x8000040;

				// Only Z is set here because only equality with 0x8000040 is tested. Any smaller
				// value that is not equal falls through to 0x20a58e4 and the default path.
				uint op1_3618 = ctx.R1 - ctx.R0;
				ctx.Z = op1_3618 == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58e4, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 1, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59f2, true);
					goto A_0x020a59f2;
				}
				// This is the default for tags below 0x8004000 other than 0x8000040.
				A_0x020a58e4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a22, true);
				goto A_0x020a5a22;
				A_0x020a58e6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a50);
				ctx.R0 = 0xa000020;

				// R1 is already known to be above 0x8004000. Equal to 0xa000020 goes to 0x20a58f8,
				// above it goes to 0x20a58f0, and below it goes to the default path.
				uint op1_3622 = ctx.R1;
				uint op2_3622 =    ctx.R0;
				uint result_3622 = op1_3622 - op2_3622;
				ctx.N = (int)result_3622 < 0;
				ctx.Z = result_3622 == 0;
				ctx.V = (int)((op1_3622 ^ op2_3622) & (op1_3622 ^ result_3622)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58f0, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 1, true);
					if (ctx.Z) {
						Scheduler.Cycles += CPUTiming.JumpCycles(0x20a58f8, true);
						goto A_0x020a58f8;
					}
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 1, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a22, true);
					goto A_0x020a5a22;
				}
				A_0x020a58f0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a54);
				// R7 is loaded with 0xa008000 and keeps that value on the 0x20a5988 path. That
				// path later shifts it to build a bit mask, so R7 must not be reused in between.
				ctx.R7 = 0xa008000;

				uint op1_3634 = ctx.R1 - ctx.R7;
				ctx.Z = op1_3634 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5988, true);
					goto A_0x020a5988;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a22, true);
				goto A_0x020a5a22;
				A_0x020a58f8:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a58e0, 4, true) + CPUTiming.FetchCycles(0x20a5900, 2, true);
				// Sets R7 = ~0 = 0xFFFFFFFF. Both FUN_020B0028 calls on this path receive R0 = R4
				// and R1 = 0xFFFFFFFF.
				ctx.R7 = 0;
				ctx.R7 = ~ctx.R7;
				ctx.R0 = ctx.R4;

				// This models a flag-setting move, so adding 0 can never produce a carry or
				// overflow. Only the branches placed right after a call test flags in this method,
				// and none tests these before the call.
				uint op1_3642 =   ctx.R7;
				uint op2_3642 = 0;
				uint result_3642 = op1_3642 + op2_3642;
				ctx.N = (int)result_3642 < 0;
				ctx.Z = result_3642 == 0;
				ctx.C = result_3642 < op1_3642;
				ctx.V = (int)((op1_3642 ^ result_3642) & (op2_3642 ^ result_3642)) < 0;
				ctx.R1 = result_3642;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a5905;
				PushActiveCall(0x20a5904); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5904)) return; }
				A_0x020a5904:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5900, 5, true);
				// The first result is kept in R6. R0 is reset to R4 because the call left its
				// result in R0.
				ctx.R6 = ctx.R0;
				ctx.R0 = ctx.R4;

				uint op1_3650 =   ctx.R7;
				uint op2_3650 = 0;
				uint result_3650 = op1_3650 + op2_3650;
				ctx.N = (int)result_3650 < 0;
				ctx.Z = result_3650 == 0;
				ctx.C = result_3650 < op1_3650;
				ctx.V = (int)((op1_3650 ^ result_3650) & (op2_3650 ^ result_3650)) < 0;
				ctx.R1 = result_3650;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a590f;
				PushActiveCall(0x20a590e); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a590e)) return; }
				A_0x020a590e:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5900, 5, true);
				// The call is FUN_020AC2EC(R0 = Word(R5+4), R1 = first result, R2 = second
				// result).
				ctx.R2 = ctx.R0;
				ctx.R0 = Word(ctx.R5 + 4);

				uint op1_3654 = ctx.R6;
				uint op2_3654 = 0;
				uint result_3654 = op1_3654 + op2_3654;
				ctx.N = (int)result_3654 < 0;
				ctx.Z = result_3654 == 0;
				ctx.C = result_3654 < op1_3654;
				ctx.V = (int)((op1_3654 ^ result_3654) & (op2_3654 ^ result_3654)) < 0;
				ctx.R1 = result_3654;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac2ec, true);
				ctx.R14 = 0x20a5919;
				PushActiveCall(0x20a5918); Funcs.FUN_020AC2EC(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5918)) return; }
				A_0x020a5918:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5900, 2, true);

				// A result of 0 leads to the 0x20a5a34 path. Any other value falls into 0x20a591e,
				// which returns 0 to the caller.
				uint op1_3662 = ctx.R0;
				uint op2_3662 = 0;
				uint result_3662 = op1_3662 - op2_3662;
				ctx.Z = result_3662 == 0;
				ctx.C = op1_3662 >= op2_3662;
				ctx.V = (int)((op1_3662 ^ op2_3662) & (op1_3662 ^ result_3662)) < 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a591e, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5900, 1, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a34, true);
					goto A_0x020a5a34;
				}
				A_0x020a591e:
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5900, 1, true) + CPUTiming.FetchCycles(0x20a5920, 1, true);
				// Models "movs r0, #0": the return value becomes 0, with N clear and Z set.
				uint op2_3672 = 0x00000000;
				ctx.N = (int)op2_3672 < 0;
				ctx.Z = op2_3672 == 0;
				ctx.R0 = 0x00000000;
				// The pop reads back the entry frame. R1–R3 are restored from their slots together
				// with R4–R7, the popped PC is taken from sp+0x1c, and R0 keeps the value just
				// set.
				uint addr_3672 = ctx.R13;
				uint addr3_3672 = addr_3672;
				ctx.R1 = Memory.Read32(addr3_3672);
				ctx.R2 = Memory.Read32(addr3_3672 + 4);
				ctx.R3 = Memory.Read32(addr3_3672 + 8);
				ctx.R4 = Memory.Read32(addr3_3672 + 12);
				ctx.R5 = Memory.Read32(addr3_3672 + 16);
				ctx.R6 = Memory.Read32(addr3_3672 + 20);
				ctx.R7 = Memory.Read32(addr3_3672 + 24);
				uint x_3672 = Memory.Read32(addr3_3672 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3672, 8, false);
				ctx.R13 = addr_3672 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3672, (x_3672 & 1) != 0);
				// A popped PC equal to the entry return address is an ordinary return. The T bit
				// (0x20) in CPSR is then set from bit 0 of the popped return address.
				if ((x_3672 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3672 & 1u) << 5), 0xFF);
					return;
				}
				uint rawTarget_3672;
				// A popped PC that lands on one of this method's own labels continues there
				// directly instead of leaving the method.
				switch (x_3672 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				// The unsigned subtraction makes this a single range check from 0x20a58ba up to
				// 0x20a5a63 (0x20a58ba + 426 = 0x20a5a64). For example, 0x20a5a00 gives 326 and,
				// since it is not a listed label, throws with this pop site (0x20a5920). An
				// address below 0x20a58ba wraps to a huge value and goes to IndirectJump instead.
				if ((x_3672 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a5920, x_3672);
				}
				// R14 is captured before IndirectJump runs and is then passed to TailJump along
				// with this method's return_addr.
				rawTarget_3672 = ctx.R14;
				IndirectJump(ctx, x_3672);
				TailJump(ctx, rawTarget_3672, return_addr);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3672 & 1u) << 5), 0xFF);
				return;
				// This is the path for tag 0x8004000. It gets two values from FUN_020B0028(R4,
				// 0xFFFFFFFF), each call with R1 built by a flag-setting MVN of 0.
				A_0x020a5922:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5920, 5, true);
				ctx.R1 = 0x00000000;

				uint op1_3682 = ctx.R4;
				uint op2_3682 = 0;
				uint result_3682 = op1_3682 + op2_3682;
				ctx.C = result_3682 < op1_3682;
				ctx.V = (int)((op1_3682 ^ result_3682) & (op2_3682 ^ result_3682)) < 0;
				ctx.R0 = result_3682;
				// The C and V flags come from the move of R4 into R0, and N and Z come from the
				// MVN. Together they reproduce two Thumb instructions, with the MVN setting N and
				// clearing Z.
				uint result_3683 = ~ctx.R1;
				ctx.N = (int)result_3683 < 0;
				ctx.Z = result_3683 == 0;
				ctx.R1 = result_3683;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a592d;
				PushActiveCall(0x20a592c); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a592c)) return; }
				A_0x020a592c:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5920, 6, true);
				ctx.R1 = 0x00000000;
				ctx.R6 = ctx.R0;

				uint op1_3686 = ctx.R4;
				uint op2_3686 = 0;
				uint result_3686 = op1_3686 + op2_3686;
				ctx.C = result_3686 < op1_3686;
				ctx.V = (int)((op1_3686 ^ result_3686) & (op2_3686 ^ result_3686)) < 0;
				ctx.R0 = result_3686;
				uint result_3687 = ~ctx.R1;
				ctx.N = (int)result_3687 < 0;
				ctx.Z = result_3687 == 0;
				ctx.R1 = result_3687;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a5939;
				PushActiveCall(0x20a5938); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5938)) return; }
				A_0x020a5938:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5920, 4, true) + CPUTiming.FetchCycles(0x20a5940, 2, true);
				// R5 advances to Word(R5+4), and the lookup base becomes Word(newR5+24). Here R1
				// is the second result and R2 the first, the reverse of the order used on the
				// 0xa000020 path.
				ctx.R5 = Word(ctx.R5 + 4);
				ctx.R1 = ctx.R0;
				ctx.R0 = Word(ctx.R5 + 24);

				uint op1_3692 = ctx.R6;
				uint op2_3692 = 0;
				uint result_3692 = op1_3692 + op2_3692;
				ctx.N = (int)result_3692 < 0;
				ctx.Z = result_3692 == 0;
				ctx.C = result_3692 < op1_3692;
				ctx.V = (int)((op1_3692 ^ result_3692) & (op2_3692 ^ result_3692)) < 0;
				ctx.R2 = result_3692;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac2ec, true);
				ctx.R14 = 0x20a5945;
				PushActiveCall(0x20a5944); Funcs.FUN_020AC2EC(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5944)) return; }
				A_0x020a5944:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5940, 2, true);

				// A zero lookup goes through 0x20a597e, where R0 becomes 0 and then leads to
				// 0x20a5a34.
				uint op1_3696 = ctx.R0;
				ctx.Z = op1_3696 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a597e, true);
					goto A_0x020a597e;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5940, 4, true);
				ctx.R1 = Word(ctx.R6 + 4);
				// Only an exact match with 0x8004000 reaches this point, so R7 still holds that
				// value. Shifting left by 11 keeps only bit 25 (0x02000000), and this test checks
				// that bit in Word(R6+4).
				ctx.R0 = ctx.R7 << 11;

				uint op1_3704 = ctx.R0;
				uint op2_3704 =    ctx.R1;
				uint result_3704 = op1_3704 & op2_3704;
				ctx.Z = result_3704 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a596c, true);
					goto A_0x020a596c;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5940, 8, true);
				// (R1 << 8) >> 4 keeps the low 24 bits of R1 and multiplies them by 16, since ctx
				// registers are uint and >> is logical. For example, R1 = 0x02000003 gives 0x30.
				ctx.R0 = ctx.R1 << 8;
				// R2 is a table base read from Word(R5+32). R1 becomes the entry address, and R2
				// is then reloaded with the entry's first word.
				ctx.R2 = Word(ctx.R5 + 32);
				ctx.R0 = ctx.R0 >> 4;
				ctx.R1 = ctx.R2 + ctx.R0;
				ctx.R2 = Word(ctx.R2 + ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a58);
				ctx.R0 = 0x8010000;

				// If the entry's first word equals 0x8010000, R1 is replaced by Word(entry+4) +
				// 0xc. Otherwise R1 stays the entry address, and either value goes to FUN_020A4350
				// with R0 = R6.
				uint op1_3717 = ctx.R2;
				uint op2_3717 =    ctx.R0;
				uint result_3717 = op1_3717 - op2_3717;
				ctx.Z = result_3717 == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5964, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 2, true);
					ctx.R1 = Word(ctx.R1 + 4);
					ctx.R1 = ctx.R1 + 0xc;
				}
				A_0x020a5964:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 3, true);

				uint op1_3723 = ctx.R6;
				uint op2_3723 = 0;
				uint result_3723 = op1_3723 + op2_3723;
				ctx.N = (int)result_3723 < 0;
				ctx.Z = result_3723 == 0;
				ctx.C = result_3723 < op1_3723;
				ctx.V = (int)((op1_3723 ^ result_3723) & (op2_3723 ^ result_3723)) < 0;
				ctx.R0 = result_3723;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4350, true);
				ctx.R14 = 0x20a596b;
				PushActiveCall(0x20a596a); Funcs.FUN_020A4350(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a596a)) return; }
				A_0x020a596a:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a597a, true);
				goto A_0x020a597a;
				// When bit 25 is clear, the same 16-byte-scaled offset is added to Word(R5+44),
				// and the call becomes FUN_020A4174(R6, sum).
				A_0x020a596c:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 7, true);
				ctx.R1 = ctx.R1 << 8;
				ctx.R2 = Word(ctx.R5 + 44);
				ctx.R1 = ctx.R1 >> 4;
				ctx.R0 = ctx.R6;

				uint op1_3736 = ctx.R2;
				uint op2_3736 =    ctx.R1;
				uint result_3736 = op1_3736 + op2_3736;
				ctx.N = (int)result_3736 < 0;
				ctx.Z = result_3736 == 0;
				ctx.C = result_3736 < op1_3736;
				ctx.V = (int)((op1_3736 ^ result_3736) & (op2_3736 ^ result_3736)) < 0;
				ctx.R1 = result_3736;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
				ctx.R14 = 0x20a597b;
				PushActiveCall(0x20a597a); Funcs.FUN_020A4174(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a597a)) return; }
				// R0 = 1 marks that an address was handed on. The test at 0x20a5980 turns this
				// into a return of 0.
				A_0x020a597a:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 2, true);
				ctx.R0 = 0x00000001;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5980, true);
				goto A_0x020a5980;
				A_0x020a597e:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5960, 1, true);
				ctx.R0 = 0x00000000;
				// Both the 0x8004000 and 0xa008000 paths meet at a test like this one. Zero
				// continues to 0x20a5a34, and nonzero returns 0.
				A_0x020a5980:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5980, 2, true);

				uint op1_3743 = ctx.R0;
				uint op2_3743 = 0;
				uint result_3743 = op1_3743 - op2_3743;
				ctx.Z = result_3743 == 0;
				ctx.C = op1_3743 >= op2_3743;
				ctx.V = (int)((op1_3743 ^ op2_3743) & (op1_3743 ^ result_3743)) < 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a34, true);
					goto A_0x020a5a34;
				}
				// Models "movs r0, #0" ahead of the pop, so a successful lookup returns 0 to the
				// caller.
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5980, 2, true);
				uint op2_3754 = 0x00000000;
				ctx.N = (int)op2_3754 < 0;
				ctx.Z = op2_3754 == 0;
				ctx.R0 = 0x00000000;
				uint addr_3754 = ctx.R13;
				uint addr3_3754 = addr_3754;
				ctx.R1 = Memory.Read32(addr3_3754);
				ctx.R2 = Memory.Read32(addr3_3754 + 4);
				ctx.R3 = Memory.Read32(addr3_3754 + 8);
				ctx.R4 = Memory.Read32(addr3_3754 + 12);
				ctx.R5 = Memory.Read32(addr3_3754 + 16);
				ctx.R6 = Memory.Read32(addr3_3754 + 20);
				ctx.R7 = Memory.Read32(addr3_3754 + 24);
				uint x_3754 = Memory.Read32(addr3_3754 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3754, 8, false);
				ctx.R13 = addr_3754 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3754, (x_3754 & 1) != 0);
				if ((x_3754 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3754 & 1u) << 5), 0xFF);
					return;
				}
				switch (x_3754 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				// The error reports this pop site (0x20a5986) together with the popped value.
				if ((x_3754 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a5986, x_3754);
				}
				uint target_3754 = ctx.R14;
				IndirectJump(ctx, x_3754);
				TailJump(ctx, target_3754, return_addr);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3754 & 1u) << 5), 0xFF);
				return;
				// This is the path for tag 0xa008000. It follows the 0x8004000 path except that
				// the lookup base is read through Word(R5+28) and the table layout differs below.
				A_0x020a5988:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5980, 5, true);
				ctx.R1 = 0x00000000;

				uint op1_3901 = ctx.R4;
				uint op2_3901 = 0;
				uint result_3901 = op1_3901 + op2_3901;
				ctx.C = result_3901 < op1_3901;
				ctx.V = (int)((op1_3901 ^ result_3901) & (op2_3901 ^ result_3901)) < 0;
				ctx.R0 = result_3901;
				uint result_3902 = ~ctx.R1;
				ctx.N = (int)result_3902 < 0;
				ctx.Z = result_3902 == 0;
				ctx.R1 = result_3902;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a5993;
				PushActiveCall(0x20a5992); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5992)) return; }
				A_0x020a5992:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5980, 6, true);
				ctx.R1 = 0x00000000;
				ctx.R6 = ctx.R0;

				uint op1_3905 = ctx.R4;
				uint op2_3905 = 0;
				uint result_3905 = op1_3905 + op2_3905;
				ctx.C = result_3905 < op1_3905;
				ctx.V = (int)((op1_3905 ^ result_3905) & (op2_3905 ^ result_3905)) < 0;
				ctx.R0 = result_3905;
				uint result_3906 = ~ctx.R1;
				ctx.N = (int)result_3906 < 0;
				ctx.Z = result_3906 == 0;
				ctx.R1 = result_3906;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a599f;
				PushActiveCall(0x20a599e); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a599e)) return; }
				A_0x020a599e:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5980, 1, true) + CPUTiming.FetchCycles(0x20a59a0, 6, true);
				ctx.R5 = Word(ctx.R5 + 4);
				ctx.R1 = ctx.R0;
				ctx.R0 = Word(ctx.R5 + 28);

				uint op1_3910 = ctx.R6;
				uint op2_3910 = 0;
				uint result_3910 = op1_3910 + op2_3910;
				ctx.N = (int)result_3910 < 0;
				ctx.Z = result_3910 == 0;
				ctx.C = result_3910 < op1_3910;
				ctx.V = (int)((op1_3910 ^ result_3910) & (op2_3910 ^ result_3910)) < 0;
				ctx.R2 = result_3910;
				// The lookup base takes two loads: Word(Word(newR5+28)+24).
				ctx.R0 = Word(ctx.R0 + 24);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac2ec, true);
				ctx.R14 = 0x20a59ad;
				PushActiveCall(0x20a59ac); Funcs.FUN_020AC2EC(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a59ac)) return; }
				A_0x020a59ac:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59a0, 2, true);

				uint op1_3914 = ctx.R0;
				ctx.Z = op1_3914 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59e8, true);
					goto A_0x020a59e8;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59a0, 4, true);
				ctx.R1 = Word(ctx.R6 + 4);
				// R7 holds 0xa008000 here, and shifting left by 10 also leaves only bit 25
				// (0x02000000), so both tag paths test the same bit of Word(R6+4).
				ctx.R0 = ctx.R7 << 10;

				uint op1_3918 = ctx.R0;
				uint op2_3918 =    ctx.R1;
				uint result_3918 = op1_3918 & op2_3918;
				ctx.Z = result_3918 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59d4, true);
					goto A_0x020a59d4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59a0, 4, true) + CPUTiming.FetchCycles(0x20a59c0, 4, true);
				// The offset uses >> 5, so the low 24 bits are scaled by 8 rather than 16 (low
				// bits 3 give 0x18). The base is the address R5 + 44 itself rather than a pointer
				// loaded from it.
				ctx.R0 = ctx.R1 << 8;
				ctx.R5 = ctx.R5 + 44;
				ctx.R0 = ctx.R0 >> 5;
				ctx.R1 = ctx.R5 + ctx.R0;
				ctx.R2 = Word(ctx.R5 + ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a58);
				ctx.R0 = 0x8010000;

				uint op1_3925 = ctx.R2;
				uint op2_3925 =    ctx.R0;
				uint result_3925 = op1_3925 - op2_3925;
				ctx.Z = result_3925 == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59cc, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59c0, 2, true);
					ctx.R1 = Word(ctx.R1 + 4);
					ctx.R1 = ctx.R1 + 0xc;
				}
				A_0x020a59cc:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59c0, 3, true);

				uint op1_3930 = ctx.R6;
				uint op2_3930 = 0;
				uint result_3930 = op1_3930 + op2_3930;
				ctx.N = (int)result_3930 < 0;
				ctx.Z = result_3930 == 0;
				ctx.C = result_3930 < op1_3930;
				ctx.V = (int)((op1_3930 ^ result_3930) & (op2_3930 ^ result_3930)) < 0;
				ctx.R0 = result_3930;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4350, true);
				ctx.R14 = 0x20a59d3;
				PushActiveCall(0x20a59d2); Funcs.FUN_020A4350(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a59d2)) return; }
				A_0x020a59d2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59c0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59e4, true);
				goto A_0x020a59e4;
				A_0x020a59d4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59c0, 6, true) + CPUTiming.FetchCycles(0x20a59e0, 2, true);
				// When bit 25 is clear, the base is Word(Word(R5+28)+44), and the offset is scaled
				// by 16 as on the other path.
				ctx.R2 = Word(ctx.R5 + 28);
				ctx.R1 = ctx.R1 << 8;
				ctx.R2 = Word(ctx.R2 + 44);
				ctx.R1 = ctx.R1 >> 4;
				ctx.R0 = ctx.R6;

				uint op1_3936 = ctx.R2;
				uint op2_3936 =    ctx.R1;
				uint result_3936 = op1_3936 + op2_3936;
				ctx.N = (int)result_3936 < 0;
				ctx.Z = result_3936 == 0;
				ctx.C = result_3936 < op1_3936;
				ctx.V = (int)((op1_3936 ^ result_3936) & (op2_3936 ^ result_3936)) < 0;
				ctx.R1 = result_3936;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
				ctx.R14 = 0x20a59e5;
				PushActiveCall(0x20a59e4); Funcs.FUN_020A4174(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a59e4)) return; }
				A_0x020a59e4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 2, true);
				ctx.R0 = 0x00000001;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a59ea, true);
				goto A_0x020a59ea;
				A_0x020a59e8:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 1, true);
				ctx.R0 = 0x00000000;
				A_0x020a59ea:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 2, true);

				uint op1_3943 = ctx.R0;
				uint op2_3943 = 0;
				uint result_3943 = op1_3943 - op2_3943;
				ctx.Z = result_3943 == 0;
				ctx.C = op1_3943 >= op2_3943;
				ctx.V = (int)((op1_3943 ^ op2_3943) & (op1_3943 ^ result_3943)) < 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a34, true);
					goto A_0x020a5a34;
				}
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 2, true);

				uint op2_3769 = 0x00000000;
				ctx.N = (int)op2_3769 < 0;
				ctx.Z = op2_3769 == 0;
				ctx.R0 = 0x00000000;
				uint addr_3769 = ctx.R13;
				uint addr3_3769 = addr_3769;
				ctx.R1 = Memory.Read32(addr3_3769);
				ctx.R2 = Memory.Read32(addr3_3769 + 4);
				ctx.R3 = Memory.Read32(addr3_3769 + 8);
				ctx.R4 = Memory.Read32(addr3_3769 + 12);
				ctx.R5 = Memory.Read32(addr3_3769 + 16);
				ctx.R6 = Memory.Read32(addr3_3769 + 20);
				ctx.R7 = Memory.Read32(addr3_3769 + 24);
				uint x_3769 = Memory.Read32(addr3_3769 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3769, 8, false);
				ctx.R13 = addr_3769 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3769, (x_3769 & 1) != 0);
				if ((x_3769 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3769 & 1u) << 5), 0xFF);
					return;
				}
				switch (x_3769 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				if ((x_3769 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a59f0, x_3769);
				}
				uint target_3769 = ctx.R14;
				IndirectJump(ctx, x_3769);
				TailJump(ctx, target_3769, return_addr);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3769 & 1u) << 5), 0xFF);
				return;
				// This is the path for tag 0x8000040. It calls FUN_020B0028(R4, 0xFFFFFFFF) twice
				// and keeps the first result in R6 and the second in R3.
				A_0x020a59f2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 6, true);
				ctx.R7 = 0x00000000;
				ctx.R7 = ~ctx.R7;
				ctx.R0 = ctx.R4;

				uint op1_3781 =   ctx.R7;
				uint op2_3781 = 0;
				uint result_3781 = op1_3781 + op2_3781;
				ctx.N = (int)result_3781 < 0;
				ctx.Z = result_3781 == 0;
				ctx.C = result_3781 < op1_3781;
				ctx.V = (int)((op1_3781 ^ result_3781) & (op2_3781 ^ result_3781)) < 0;
				ctx.R1 = result_3781;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a59ff;
				PushActiveCall(0x20a59fe); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a59fe)) return; }
				A_0x020a59fe:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a59e0, 1, true) + CPUTiming.FetchCycles(0x20a5a00, 4, true);
				ctx.R6 = ctx.R0;
				ctx.R0 = ctx.R4;

				uint op1_3785 =   ctx.R7;
				uint op2_3785 = 0;
				uint result_3785 = op1_3785 + op2_3785;
				ctx.N = (int)result_3785 < 0;
				ctx.Z = result_3785 == 0;
				ctx.C = result_3785 < op1_3785;
				ctx.V = (int)((op1_3785 ^ result_3785) & (op2_3785 ^ result_3785)) < 0;
				ctx.R1 = result_3785;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0028, true);
				ctx.R14 = 0x20a5a09;
				PushActiveCall(0x20a5a08); Funcs.FUN_020B0028(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a08)) return; }
				A_0x020a5a08:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a00, 9, true);
				// R7 becomes 0, and the stores write into the frame slots that saved R1 and R2 at
				// entry. Under the ARM calling convention these are the fifth and sixth arguments
				// to FUN_020AF290, after R4, R5, the first result and the second result. Every
				// later pop therefore restores R1 and R2 as 0 rather than their entry values.
				ctx.R7 = 0x00000000;
				ctx.R3 = ctx.R0;
				uint value_3783 = ctx.R7;
				Memory.Write32(ctx.R13, value_3783);
				ctx.R0 = ctx.R4;
				ctx.R1 = ctx.R5;

				uint op1_3788 = ctx.R6;
				uint op2_3788 = 0;
				uint result_3788 = op1_3788 + op2_3788;
				ctx.N = (int)result_3788 < 0;
				ctx.Z = result_3788 == 0;
				ctx.C = result_3788 < op1_3788;
				ctx.V = (int)((op1_3788 ^ result_3788) & (op2_3788 ^ result_3788)) < 0;
				ctx.R2 = result_3788;
				uint value_3786 = ctx.R7;
				Memory.Write32(ctx.R13 + 4, value_3786);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20af290, true);
				ctx.R14 = 0x20a5a1b;
				PushActiveCall(0x20a5a1a); Funcs.FUN_020AF290(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a1a)) return; }
				A_0x020a5a1a:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a00, 2, true);

				// A zero result goes to 0x20a5a34. A nonzero result returns R7, which is 0 at this
				// point.
				uint op1_3793 = ctx.R0;
				ctx.Z = op1_3793 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5a34, true);
					goto A_0x020a5a34;
				}
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a00, 1, true) + CPUTiming.FetchCycles(0x20a5a20, 1, true);

				uint op1_3794 =   ctx.R7;
				uint op2_3794 = 0;
				uint result_3794 = op1_3794 + op2_3794;
				ctx.N = (int)result_3794 < 0;
				ctx.Z = result_3794 == 0;
				ctx.C = result_3794 < op1_3794;
				ctx.V = (int)((op1_3794 ^ result_3794) & (op2_3794 ^ result_3794)) < 0;
				ctx.R0 = result_3794;
				uint addr_3793 = ctx.R13;
				uint addr3_3793 = addr_3793;
				ctx.R1 = Memory.Read32(addr3_3793);
				ctx.R2 = Memory.Read32(addr3_3793 + 4);
				ctx.R3 = Memory.Read32(addr3_3793 + 8);
				ctx.R4 = Memory.Read32(addr3_3793 + 12);
				ctx.R5 = Memory.Read32(addr3_3793 + 16);
				ctx.R6 = Memory.Read32(addr3_3793 + 20);
				ctx.R7 = Memory.Read32(addr3_3793 + 24);
				uint x_3793 = Memory.Read32(addr3_3793 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3793, 8, false);
				ctx.R13 = addr_3793 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3793, (x_3793 & 1) != 0);
				if ((x_3793 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3793 & 1u) << 5), 0xFF);
					return;
				}
				switch (x_3793 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				if ((x_3793 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a5a20, x_3793);
				}
				uint target_3793 = ctx.R14;
				IndirectJump(ctx, x_3793);
				TailJump(ctx, target_3793, return_addr);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3793 & 1u) << 5), 0xFF);
				return;
				// This is the default path for unmatched tags. It calls FUN_020AFFE0(R4, 1) and
				// then FUN_020A5B64(R4, 0x2108e29). The pop leaves R0 untouched, so the result of
				// FUN_020A5B64 becomes the return value.
				A_0x020a5a22:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a20, 4, true);
				uint op1_3797 = ctx.R4;
				uint op2_3797 = 0;
				uint result_3797 = op1_3797 + op2_3797;
				ctx.C = result_3797 < op1_3797;
				ctx.V = (int)((op1_3797 ^ result_3797) & (op2_3797 ^ result_3797)) < 0;
				ctx.R0 = result_3797;

				uint op2_3798 = 0x000000001;
				ctx.N = (int)op2_3798 < 0;
				ctx.Z = op2_3798 == 0;
				ctx.R1 = 0x000000001;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20affe0, true);
				ctx.R14 = 0x20a5a2b;
				PushActiveCall(0x20a5a2a); Funcs.FUN_020AFFE0(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a2a)) return; }
				A_0x020a5a2a:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a20, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a5c);
				ctx.R1 = 0x2108e29;

				uint op1_3809 = ctx.R4;
				uint op2_3809 = 0;
				uint result_3809 = op1_3809 + op2_3809;
				ctx.N = (int)result_3809 < 0;
				ctx.Z = result_3809 == 0;
				ctx.C = result_3809 < op1_3809;
				ctx.V = (int)((op1_3809 ^ result_3809) & (op2_3809 ^ result_3809)) < 0;
				ctx.R0 = result_3809;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b64, true);
				ctx.R14 = 0x20a5a33;
				PushActiveCall(0x20a5a32); Funcs.FUN_020A5B64(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a32)) return; }
				A_0x020a5a32:
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a20, 1, true);
				uint addr_3810 = ctx.R13;
				uint addr3_3810 = addr_3810;
				ctx.R1 = Memory.Read32(addr3_3810);
				ctx.R2 = Memory.Read32(addr3_3810 + 4);
				ctx.R3 = Memory.Read32(addr3_3810 + 8);
				ctx.R4 = Memory.Read32(addr3_3810 + 12);
				ctx.R5 = Memory.Read32(addr3_3810 + 16);
				ctx.R6 = Memory.Read32(addr3_3810 + 20);
				ctx.R7 = Memory.Read32(addr3_3810 + 24);
				uint x_3810 = Memory.Read32(addr3_3810 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3810, 8, false);
				ctx.R13 = addr_3810 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3810, (x_3810 & 1) != 0);
				if ((x_3810 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3810 & 1u) << 5), 0xFF);
					return;
				}
				switch (x_3810 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				if ((x_3810 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a5a32, x_3810);
				}
				uint target_3810 = ctx.R14;
				IndirectJump(ctx, x_3810);
				TailJump(ctx, target_3810, return_addr);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3810 & 1u) << 5), 0xFF);
				return;
				// Every zero lookup result lands here. The steps match the default path except
				// that FUN_020A5B64 receives 0x2108e11.
				A_0x020a5a34:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a20, 4, true);

				uint op1_3822 = ctx.R4;
				uint op2_3822 = 0;
				uint result_3822 = op1_3822 + op2_3822;
				ctx.C = result_3822 < op1_3822;
				ctx.V = (int)((op1_3822 ^ result_3822) & (op2_3822 ^ result_3822)) < 0;
				ctx.R0 = result_3822;

				uint op2_3823 = 0x000000001;
				ctx.N = (int)op2_3823 < 0;
				ctx.Z = op2_3823 == 0;
				ctx.R1 = 0x000000001;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20affe0, true);
				ctx.R14 = 0x20a5a3d;
				PushActiveCall(0x20a5a3c); Funcs.FUN_020AFFE0(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a3c)) return; }
				A_0x020a5a3c:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a20, 2, true) + CPUTiming.FetchCycles(0x20a5a40, 2, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a5a60);
				ctx.R1 = 0x2108e11;

				uint op1_3834 = ctx.R4;
				uint op2_3834 = 0;
				uint result_3834 = op1_3834 + op2_3834;
				ctx.N = (int)result_3834 < 0;
				ctx.Z = result_3834 == 0;
				ctx.C = result_3834 < op1_3834;
				ctx.V = (int)((op1_3834 ^ result_3834) & (op2_3834 ^ result_3834)) < 0;
				ctx.R0 = result_3834;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b64, true);
				ctx.R14 = 0x20a5a45;
				PushActiveCall(0x20a5a44); Funcs.FUN_020A5B64(ctx); PopActiveCall();
				if (IsUnwinding) { if (!TryResumeAt(0x20a5a44)) return; }
				A_0x020a5a44:
				Scheduler.Cycles += 1;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20a5a40, 1, true);
				uint addr_3835 = ctx.R13;
				uint addr3_3835 = addr_3835;
				ctx.R1 = Memory.Read32(addr3_3835);
				ctx.R2 = Memory.Read32(addr3_3835 + 4);
				ctx.R3 = Memory.Read32(addr3_3835 + 8);
				ctx.R4 = Memory.Read32(addr3_3835 + 12);
				ctx.R5 = Memory.Read32(addr3_3835 + 16);
				ctx.R6 = Memory.Read32(addr3_3835 + 20);
				ctx.R7 = Memory.Read32(addr3_3835 + 24);
				uint x_3835 = Memory.Read32(addr3_3835 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3_3835, 8, false);
				ctx.R13 = addr_3835 + 0x20;
				Scheduler.Cycles += CPUTiming.JumpCycles(x_3835, (x_3835 & 1) != 0);
				if ((x_3835 & ~1u) == return_addr) {
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3835 & 1u) << 5), 0xFF);
					return;
				}
				switch (x_3835 & ~1u) {
					case 0x20a58cc: goto A_0x020a58cc;
					case 0x20a58d0: goto A_0x020a58d0;
					case 0x20a58e4: goto A_0x020a58e4;
					case 0x20a58e6: goto A_0x020a58e6;
					case 0x20a58f0: goto A_0x020a58f0;
					case 0x20a58f8: goto A_0x020a58f8;
					case 0x20a591e: goto A_0x020a591e;
					case 0x20a5922: goto A_0x020a5922;
					case 0x20a5964: goto A_0x020a5964;
					case 0x20a596c: goto A_0x020a596c;
					case 0x20a597a: goto A_0x020a597a;
					case 0x20a597e: goto A_0x020a597e;
					case 0x20a5980: goto A_0x020a5980;
					case 0x20a5988: goto A_0x020a5988;
					case 0x20a59cc: goto A_0x020a59cc;
					case 0x20a59d4: goto A_0x020a59d4;
					case 0x20a59e4: goto A_0x020a59e4;
					case 0x20a59e8: goto A_0x020a59e8;
					case 0x20a59ea: goto A_0x020a59ea;
					case 0x20a59f2: goto A_0x020a59f2;
					case 0x20a5a22: goto A_0x020a5a22;
					case 0x20a5a34: goto A_0x020a5a34;
				}
				if ((x_3835 & ~1u) - 0x020a58ba < 426) {
					throw JumpError("FUN_020A58B8", 0x20a5a44, x_3835);
				}
				uint target_3835 = ctx.R14;
				IndirectJump(ctx, x_3835);
				TailJump(ctx, target_3835, return_addr);
				// This is the last exit when the popped PC matched no label and lay outside the
				// method's range. The Thumb bit is still applied from bit 0 of that popped value.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x_3835 & 1u) << 5), 0xFF);
			}
		}
	}
}
