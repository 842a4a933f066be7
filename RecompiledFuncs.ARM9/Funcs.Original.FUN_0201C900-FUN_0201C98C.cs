/*
 * Runs four guest routines against a shared RecompContext register set and guest memory. It
 * charges Scheduler.Cycles for fetches, loads and branches, and services events whenever the count
 * reaches Scheduler.NextEvent. FUN_0201C900 passes fixed addresses to three callees. FUN_0201C944
 * and FUN_0201C968 call it only while bit 0x80 of the word at 0x021177E4 + 124 is clear, then set
 * that bit and return one of the addresses it used. FUN_0201C98C walks a chain of nodes and
 * invokes a per-node function pointer. Each call is followed by an unwinding check, paired with a
 * TakePendingResume label at entry, so the frame can be re-entered at the matching label instead
 * of at the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS8602

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Saves R3, R4 and LR and reserves one stack word, then makes three calls whose R0 or R1
		/// argument is the address kept in R4 (0x02117894). R0 is left as whatever the last callee
		/// returns.
		/// </summary>
		public static void FUN_0201C900(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201C900);
			// R14 with the Thumb bit cleared; the popped return target is compared with it to tell
			// a plain return from a redirected one.
			uint lr = ctx.R14 & ~1U;
			// When a call below was unwound and is now being resumed, this jumps straight to the
			// label after that call; the frame is already on the guest stack, so the push must not
			// run again.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x0201C910)) goto L0;
				if (Recomp.TakePendingResume(0x0201C922)) goto L1;
				if (Recomp.TakePendingResume(0x0201C92A)) goto L2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C900, 8, true);
			Recomp.NoteBlock(ctx, 0x0201C900);
			// Events are serviced at block entry once the cycle count reaches the next scheduled
			// event.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x0201C900);
			}
			{
				uint sp = ctx.R13;
				uint spn = sp - 12;
				ctx.R13 = spn;
				// The push order matches the pop at the end: R3 at the lowest address, then R4,
				// then the return address.
				Write32(spn, ctx.R3);
				Write32(spn + 4, ctx.R4);
				Write32(spn + 8, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 3, true);
			}

			{
				// Reserves the word at the stack top, which is filled before the second call and
				// released before the pop.
				ctx.R13 = ctx.R13 - 4;
			}

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C930);
				ctx.R4 = 0x02117894;
			}

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C934);
				ctx.R0 = 0x02117820;
			}

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C938);
				ctx.R1 = 0x021177B0;
			}

			{
				// Adding zero copies R4 into R2 while setting flags; with op2 = 0 the result
				// equals newRn, so C and V always come out false.
				uint newRn = ctx.R4;
				uint op2 = 0U;
				uint result = newRn + op2;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0U;
				ctx.C = result < newRn;
				ctx.V = (int)((newRn ^ result) & (op2 ^ result)) < 0;
				ctx.R2 = result;
			}
			Scheduler.Cycles += 2;

			{
				ctx.R14 = 0x0201C911;
				Recomp.PushActiveCall(0x0201C910);
				FUN_01FF8B5C(ctx);
				Recomp.PopActiveCall();
			}
			// If the callee is unwinding and this frame can't resume at 0x0201C910, the method
			// returns at once; otherwise it falls into L0.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C910)) return;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C900, 8, true) +
				CPUTiming.FetchCycles(0x0201C920, 1, true);

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C93C);
				ctx.R3 = 0x021177E4;
			}

			{
				ctx.R1 = ctx.R4;
			}

			{
				// Loads three words at 0x021177E4 + 108, +112 and +116. The +116 word goes to the
				// reserved stack slot and the others to R2 and R3, while R0 and R1 both hold the
				// R4 address.
				ctx.R0 = Word(ctx.R3 + 116);
			}

			{
				Write32(ctx.R13, ctx.R0);
			}

			{
				ctx.R2 = Word(ctx.R3 + 108);
			}

			{
				ctx.R3 = Word(ctx.R3 + 112);
			}

			{
				uint newRn = ctx.R4;
				uint op2 = 0U;
				uint result = newRn + op2;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0U;
				ctx.C = result < newRn;
				ctx.V = (int)((newRn ^ result) & (op2 ^ result)) < 0;
				ctx.R0 = result;
			}
			Scheduler.Cycles += 2;

			{
				ctx.R14 = 0x0201C923;
				Recomp.PushActiveCall(0x0201C922);
				FUN_01FF877C(ctx);
				Recomp.PopActiveCall();
			}
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C922)) return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C920, 4, true);

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C940);
				ctx.R1 = 0x021178C4;
			}

			{
				uint newRn = ctx.R4;
				uint op2 = 0U;
				uint result = newRn + op2;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0U;
				ctx.C = result < newRn;
				ctx.V = (int)((newRn ^ result) & (op2 ^ result)) < 0;
				ctx.R0 = result;
			}
			Scheduler.Cycles += 2;

			{
				ctx.R14 = 0x0201C92B;
				Recomp.PushActiveCall(0x0201C92A);
				FUN_01FF87E8(ctx);
				Recomp.PopActiveCall();
			}
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C92A)) return;
			L2:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C920, 2, true);

			{
				ctx.R13 = ctx.R13 + 4;
			}

			uint tgt;
			{
				uint sp = ctx.R13;
				uint spn = sp;
				ctx.R3 = Read32(spn);
				ctx.R4 = Read32(spn + 4);
				// The saved R14 word is popped as the return target; when it differs from the
				// entry lr, control is redirected below instead of simply returning.
				tgt = Read32(spn + 8);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 3, false);
				ctx.R13 = sp + 12;
				uint tgt0 = tgt & ~1U;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if (tgt0 != lr)
				{
					// A target inside this routine's body can't be entered mid-method, so it
					// raises a jump error. Any other target is dispatched through IndirectJump and
					// then TailJump with the current R14 and the entry lr.
					if (tgt0 >= 0x0201C902 && tgt0 <= 0x0201C943) { throw Recomp.JumpError("FUN_0201C900", 0x0201C92C, tgt); }
					uint retAddr = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, retAddr, lr);
				}
			}
			// Sets the T bit (bit 5) from bit 0 of the return address. For example, the return
			// address = 0x0201C955 gives Thumb state.
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tgt & 1U) << 5), 0xFF);
		}

		/// <summary>
		/// Runs FUN_0201C900 only if bit 0x80 of the word at 0x021177E4 + 124 (0x02117860) is
		/// clear, then sets that bit, so while it stays set both this method and FUN_0201C968 skip
		/// the call. Either way it returns 0x02117894, the address FUN_0201C900 passed in R0 to its
		/// second and third callees.
		/// </summary>
		public static void FUN_0201C944(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201C944);
			uint lr = ctx.R14 & ~1U;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x0201C954)) goto L0;
				if (Recomp.TakePendingResume(0x0201C95A)) goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C940, 6, true);
			Recomp.NoteBlock(ctx, 0x0201C944);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x0201C944);
			}
			{
				uint sp = ctx.R13;
				uint spn = sp - 16;
				ctx.R13 = spn;
				Write32(spn, ctx.R3);
				Write32(spn + 4, ctx.R4);
				Write32(spn + 8, ctx.R5);
				Write32(spn + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 4, true);
			}

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C960);
				ctx.R5 = 0x021177E4;
			}

			{
				ctx.R4 = 0x0080U;
			}

			{
				ctx.R0 = Word(ctx.R5 + 124);
			}

			{
				// Works as a TST: only flags change and R0 keeps the loaded word. Example: the
				// word 0x00000081 ANDed with 0x80 is nonzero, so Z is false and the call is
				// skipped.
				uint r = ctx.R0 & ctx.R4;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
			}

			{
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C95A, true);
					goto L1;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C940, 2, true) +
					CPUTiming.JumpCycles(0x0201C900, true);
			}

			{
				ctx.R14 = 0x0201C955;
				Recomp.PushActiveCall(0x0201C954);
				FUN_0201C900(ctx);
				Recomp.PopActiveCall();
			}
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C954)) return;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C940, 3, true);

			{
				// The word is reloaded after the call rather than reusing the earlier value, so
				// any other bits FUN_0201C900 changed are kept when 0x80 is ORed in.
				ctx.R0 = Word(ctx.R5 + 124);
			}

			{
				uint r = ctx.R0 | ctx.R4;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
				ctx.R0 = r;
			}

			{
				Write32(ctx.R5 + 124, ctx.R0);
			}
			L1:
			uint tgt;
			// The loop lets a popped return target equal to L1's address re-run this tail block
			// via continue instead of leaving the method.
			while (true)
			{
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C940, 2, true);

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C964);
				ctx.R0 = 0x02117894;
			}

			{
				uint sp = ctx.R13;
				uint spn = sp;
				ctx.R3 = Read32(spn);
				ctx.R4 = Read32(spn + 4);
				ctx.R5 = Read32(spn + 8);
				tgt = Read32(spn + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 4, false);
				ctx.R13 = sp + 16;
				uint tgt0 = tgt & ~1U;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if (tgt0 != lr)
				{
					if (tgt0 == 0x0201C95A) { continue; }
					if (tgt0 >= 0x0201C946 && tgt0 <= 0x0201C967) { throw Recomp.JumpError("FUN_0201C944", 0x0201C95C, tgt); }
					uint retAddr = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, retAddr, lr);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tgt & 1U) << 5), 0xFF);
		}

		/// <summary>
		/// Makes the same guarded call and flag update as FUN_0201C944 on the same word and bit,
		/// but returns 0x021178C4, the address FUN_0201C900 passed in R1 to FUN_01FF87E8.
		/// </summary>
		public static void FUN_0201C968(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201C968);
			uint lr = ctx.R14 & ~1U;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x0201C978)) goto L0;
				if (Recomp.TakePendingResume(0x0201C97E)) goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C960, 6, true);
			Recomp.NoteBlock(ctx, 0x0201C968);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x0201C968);
			}
			{
				uint sp = ctx.R13;
				uint spn = sp - 16;
				ctx.R13 = spn;
				Write32(spn, ctx.R3);
				Write32(spn + 4, ctx.R4);
				Write32(spn + 8, ctx.R5);
				Write32(spn + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 4, true);
			}

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C984);
				ctx.R5 = 0x021177E4;
			}

			{
				ctx.R4 = 0x0080U;
			}

			{
				ctx.R0 = Word(ctx.R5 + 124);
			}

			{
				uint r = ctx.R0 & ctx.R4;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
			}

			{
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C97E, true);
					goto L1;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C960, 2, true) +
					CPUTiming.JumpCycles(0x0201C900, true);
			}

			{
				ctx.R14 = 0x0201C979;
				Recomp.PushActiveCall(0x0201C978);
				FUN_0201C900(ctx);
				Recomp.PopActiveCall();
			}
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C978)) return;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C960, 3, true);

			{
				ctx.R0 = Word(ctx.R5 + 124);
			}

			{
				uint r = ctx.R0 | ctx.R4;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
				ctx.R0 = r;
			}

			{
				Write32(ctx.R5 + 124, ctx.R0);
			}
			L1:
			uint tgt;
			while (true)
			{
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C960, 1, true) +
				CPUTiming.FetchCycles(0x0201C980, 1, true);

			{
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C988);
				ctx.R0 = 0x021178C4;
			}

			{
				uint sp = ctx.R13;
				uint spn = sp;
				ctx.R3 = Read32(spn);
				ctx.R4 = Read32(spn + 4);
				ctx.R5 = Read32(spn + 8);
				tgt = Read32(spn + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 4, false);
				ctx.R13 = sp + 16;
				uint tgt0 = tgt & ~1U;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if (tgt0 != lr)
				{
					if (tgt0 == 0x0201C97E) { continue; }
					if (tgt0 >= 0x0201C96A && tgt0 <= 0x0201C98B) { throw Recomp.JumpError("FUN_0201C968", 0x0201C980, tgt); }
					uint retAddr = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, retAddr, lr);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tgt & 1U) << 5), 0xFF);
		}

		/// <summary>
		/// Walks a chain of nodes starting at R1, following the word at node + 16 until it is zero.
		/// For each qualifying node it calls the function pointer at node + 12 with R0 = the
		/// incoming R0, R1 = the node, and R2 = the low byte of a per-node halfword selected by the
		/// incoming R2. It returns 1 in R0 if any callback ran, else 0.
		/// </summary>
		public static void FUN_0201C98C(RecompContext ctx)
		{
			uint tgt;
			Recomp.NoteEntry(0x0201C98C);
			uint lr = ctx.R14 & ~1U;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x0201C99C)) goto L0;
				if (Recomp.TakePendingResume(0x0201C9C6)) goto L1;
				if (Recomp.TakePendingResume(0x0201C9C8)) goto L2;
				if (Recomp.TakePendingResume(0x0201C9CE)) goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C980, 7, true);
			Recomp.NoteBlock(ctx, 0x0201C98C);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x0201C98C);
			}
			{
				uint sp = ctx.R13;
				uint spn = sp - 24;
				ctx.R13 = spn;
				Write32(spn, ctx.R3);
				Write32(spn + 4, ctx.R4);
				Write32(spn + 8, ctx.R5);
				Write32(spn + 12, ctx.R6);
				Write32(spn + 16, ctx.R7);
				Write32(spn + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 6, true);
			}

			{
				ctx.R5 = ctx.R1;
			}

			{
				ctx.R7 = ctx.R0;
			}

			{
				ctx.R4 = ctx.R2;
			}

			{
				// R0 is the result; it is changed to 1 only after a callback returns, and the skip
				// paths below leave it untouched.
				ctx.R0 = 0U;
			}

			{
				uint a = ctx.R5;
				uint b = 0U;
				uint r = a - b;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
				ctx.C = a >= b;
				ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
			}

			{
				// A null first node returns 0 at once through the epilogue.
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9CE, true);
					goto L3;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C980, 1, true);
			}

			{
				// The index times two is the byte offset of halfword entry R2 in the table at node
				// + 26. Example: R2 = 3 gives R6 = 6, so the entry read is at node + 32.
				ctx.R6 = ctx.R4 << 1;
			}
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C980, 2, true) +
				CPUTiming.FetchCycles(0x0201C9A0, 1, true);
			Recomp.NoteBlock(ctx, 0x0201C99C);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x0201C99C);
			}

			{
				// The byte at node + 25 bounds the index. An unsigned R4 >= count skips this node,
				// so a count of 0 skips every call on that node.
				ctx.R1 = Read8(ctx.R5 + 25);
			}

			{
				uint a = ctx.R4;
				uint b = ctx.R1;
				ctx.C = a >= b;
			}

			{
				if (ctx.C)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9C8, true);
					goto L2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C9A0, 10, true);
			}

			{
				ctx.R1 = ctx.R6 + ctx.R5;
			}

			{
				ctx.R2 = Halfword(ctx.R1 + 26);
			}

			{
				// Keeps bits 8 and 9 of the entry and requires exactly 0x100. Example: 0x0142 &
				// 0x300 = 0x100, so the node proceeds; 0x0342 gives 0x300 and is skipped.
				ctx.R1 = 3U;
				ctx.R1 = ctx.R1 << 8;
			}

			{
				ctx.R3 = ctx.R2;
			}

			{
				ctx.R3 = ctx.R3 & ctx.R1;
			}

			{
				ctx.R1 = 1U;
				ctx.R1 = ctx.R1 << 8;
			}

			{
				uint r = ctx.R3 - ctx.R1;
				ctx.Z = r == 0U;
			}

			{
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9C8, true);
					goto L2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C9A0, 3, true);
			}

			{
				// A zero function pointer at node + 12 skips the node.
				ctx.R3 = Word(ctx.R5 + 12);
			}

			{
				uint r = ctx.R3;
				ctx.Z = r == 0U;
			}

			{
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9C8, true);
					goto L2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C9A0, 2, true) +
					CPUTiming.FetchCycles(0x0201C9C0, 3, true);
			}

			{
				// Shifting left 24 and then right 24 keeps only the low byte, so 0x0142 becomes
				// 0x42. C takes bit 23 of the shifted value, the last bit shifted out.
				ctx.R2 = ctx.R2 << 24;
			}

			{
				ctx.R0 = ctx.R7;
			}

			{
				uint newRn = ctx.R5;
				uint op2 = 0U;
				uint result = newRn + op2;
				ctx.V = (int)((newRn ^ result) & (op2 ^ result)) < 0;
				ctx.R1 = result;
			}

			{
				uint r = ctx.R2 >> 24;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
				ctx.C = (ctx.R2 & 0x00800000U) != 0;
				ctx.R2 = r;
			}

			{
				tgt = ctx.R3;
				ctx.R14 = 0x0201C9C7;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				ctx.R14 = 0x0201C9C7;
				// The target comes from the node, so LookupFunc resolves it at run time instead of
				// a direct call. R14 is set so the callee returns to 0x0201C9C6, which is the
				// resume point checked next.
				Recomp.LookupFunc(tgt).Invoke(ctx);
			}
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C9C6)) return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C9C0, 1, true);

			{
				ctx.R0 = 1U;
			}
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C9C0, 3, true);

			{
				// Advances to the next node; a nonzero link loops back to L0, which checks for due
				// events again on each iteration.
				ctx.R5 = Word(ctx.R5 + 16);
			}

			{
				uint a = ctx.R5;
				uint b = 0U;
				uint r = a - b;
				ctx.N = (int)r < 0;
				ctx.Z = r == 0U;
				ctx.C = a >= b;
				ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
			}

			{
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C99C, true);
					goto L0;
				}
			}
			L3:
			while (true)
			{
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C9C0, 1, true);

			{
				uint sp = ctx.R13;
				uint spn = sp;
				ctx.R3 = Read32(spn);
				ctx.R4 = Read32(spn + 4);
				ctx.R5 = Read32(spn + 8);
				ctx.R6 = Read32(spn + 12);
				ctx.R7 = Read32(spn + 16);
				tgt = Read32(spn + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(spn, 6, false);
				ctx.R13 = sp + 24;
				uint tgt0 = tgt & ~1U;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if (tgt0 != lr)
				{
					// A popped target at one of this routine's labels continues at that label,
					// with the registers just restored from the stack.
					if (tgt0 == 0x0201C99C) { goto L0; }
					if (tgt0 == 0x0201C9C6) { goto L1; }
					if (tgt0 == 0x0201C9C8) { goto L2; }
					if (tgt0 == 0x0201C9CE) { continue; }
					if (tgt0 >= 0x0201C98E && tgt0 <= 0x0201C9CF) { throw Recomp.JumpError("FUN_0201C98C", 0x0201C9CE, tgt); }
					uint retAddr = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, retAddr, lr);
				}
			}
			break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tgt & 1U) << 5), 0xFF);
		}

	}
}
