/*
 * Runs a set of short ARM9 guest routines as static methods on the register context ctx and
 * emulated memory, most of them accessors indexed by R1 into fixed tables. The table at 0x0219F918
 * has two-byte entries, read or written bytewise or returned as an address, and 0x0219F960 also
 * yields entry addresses. The table at 0x0219FC78 has four-byte entries, with a halfword at offset
 * 0 and a byte at offset 2. On a fresh entry each method calls NoteEntry, captures the return
 * address, charges fetch cycles, calls NoteBlock and runs HandleEvents once Cycles reaches
 * NextEvent, then returns through the saved address and sets the CPSR Thumb bit from bit 0.
 * FUN_02076884 alone makes guest calls, through two code addresses found via R0, and can resume
 * after either call.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_02076844(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076844);
			// Bit 0 of R14 only marks Thumb state, so it is cleared here and every return
			// comparison below uses this masked form.
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076840u, 4, true);
			NoteBlock(ctx, 0x02076844);
			// Due scheduler events run before the body touches any register, so they see the state
			// exactly as at entry.
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x02076844);
			}

			// Charges the word read at 0x0207684C, just past the routine's code, which goes with
			// loading the table base below.
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207684C);
			ctx.R2 = 0x0219F960;
			// Entries are two bytes apart, so the index is doubled. Example: R1 = 3 gives R0 = 6,
			// and the add yields 0x0219F966.
			ctx.R0 = (uint)(ctx.R1 << 1);
			{ uint v = (uint)(ctx.R2), s = (uint)(ctx.R0), r = v + s; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = r < v; ctx.V = (int)((v ^ r) & (s ^ r)) < 0; ctx.R0 = r; }
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					// Reached only when R14 at return differs from the address captured at entry.
					// A target inside this routine after its entry, 0x02076846 to 0x0207684F,
					// throws JumpError. Any other target is dispatched by IndirectJump, and
					// TailJump then continues toward R14Out.
					if ((ret & 0xFFFFFFFEu) >= 0x02076846u && (ret & 0xFFFFFFFEu) < 0x02076850u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076844", 0x0207684Au, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			// Sets CPSR bit 5, the Thumb T bit, from bit 0 of the return address, as an ARM BX
			// return does; the other CPSR bits are kept.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_02076850(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076850);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076840u, 2, true);
			NoteBlock(ctx, 0x02076850);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x02076850);
			}

			{ uint a = 0x24u; ctx.N = (int)(a) < 0; ctx.Z = a == 0u; ctx.R0 = a; }

			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					// R0 returns 0x24 with N and Z taken from it, while C and V keep the caller's
					// values. The routine is two instructions long, so only 0x02076852 is in the
					// rejected range.
					if ((ret & 0xFFFFFFFEu) >= 0x02076852u && (ret & 0xFFFFFFFEu) < 0x02076854u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076850", 0x02076852u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_02076854(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076854);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076840u, 4, true);
			NoteBlock(ctx, 0x02076854);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x02076854);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207685C);
			// R1 is doubled in place with LSL flags, C taking old bit 31, so the caller loses its
			// R1. Example: R1 = 5 becomes 10, and the byte at 0x0219F922 is read.
			ctx.R0 = 0x0219F918;
			{ uint a = (uint)(ctx.R1), r = a << 1; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x80000000u) != 0u; ctx.R1 = r; }
			// Reads byte 0 of the two-byte entry; FUN_02076860 reads byte 1 of the same entry.
			ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x02076856u && (ret & 0xFFFFFFFEu) < 0x02076860u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076854", 0x0207685Au, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_02076860(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076860);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076860u, 4, true);
			NoteBlock(ctx, 0x02076860);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x02076860);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076868);
			// The base is one past 0x0219F918, so with the doubled index this reads byte 1 of the
			// entry. Example: R1 = 5 reads 0x0219F923.
			ctx.R0 = 0x0219F919;
			{ uint a = (uint)(ctx.R1), r = a << 1; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x80000000u) != 0u; ctx.R1 = r; }
			ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x02076862u && (ret & 0xFFFFFFFEu) < 0x0207686Cu)throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076860", 0x02076866u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_0207686C(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x0207686C);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076860u, 4, true);
			NoteBlock(ctx, 0x0207686C);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x0207686C);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076874);
			ctx.R0 = 0x0219F918;
			{ uint a = (uint)(ctx.R1), r = a << 1; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x80000000u) != 0u; ctx.R1 = r; }
			// Stores only the low byte of R2 into byte 0 of entry R1, leaving byte 1 unchanged; R1
			// stays doubled on return.
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x0207686Eu && (ret & 0xFFFFFFFEu) < 0x02076878u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207686C", 0x02076872u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_02076878(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076878);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076860u, 4, true);
			NoteBlock(ctx, 0x02076878);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x02076878);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076880);
			ctx.R0 = 0x0219F919;
			{ uint a = (uint)(ctx.R1), r = a << 1; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x80000000u) != 0u; ctx.R1 = r; }
			// Writes the low byte of R2 to byte 1 of the entry, the byte FUN_02076860 reads.
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x0207687Au && (ret & 0xFFFFFFFEu) < 0x02076884u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076878", 0x0207687Eu, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_02076884(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02076884);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			// resumeAt selects the entry point: 0 for a fresh call, 1 to continue after the first
			// indirect call (0x02076892), 2 after the second (0x0207689E).
			var resumeAt = 0;
			if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				// A pending resume is consumed only if it names one of this routine's two call
				// return sites; otherwise the routine starts from the top.
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076892u)) resumeAt = 1;
				else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207689Eu)) resumeAt = 2;
			}
			if (resumeAt == 0)
			{
				// Seven fetches cover the code from the push through the first call.
				Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076880u, 7, true);
				NoteBlock(ctx, 0x02076884);
				if (Cycles >= NextEvent)
				{
					HandleEvents(ctx, 0x02076884);
				}
				// R3, R4, R5 and R14 are pushed as one 16-byte block with the lowest register at
				// the lowest address, the layout the pop at the end reads back.
				var R13Backup = ctx.R13;
				var pushBase = R13Backup - 16u;
				NTRModern.ARM9.Memory.Write32(pushBase + 0u, ctx.R3);
				NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R4);
				NTRModern.ARM9.Memory.Write32(pushBase + 8u, ctx.R5);
				NTRModern.ARM9.Memory.Write32(pushBase + 12u, ctx.R14);
				Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 4, true);
				ctx.R13 = R13Backup - 16u;

				// R0 points to a word holding a table address, and the first call target is the
				// word at byte offset 16 of that table. Example: if the word at R0 is P, the
				// target is the word at P+16.
				ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// R5 keeps R0 across the call, because the second call reloads the table through
				// it.
				ctx.R5 = ctx.R0;
				ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 16u);
				// The calls get R2 = 0, and R4 keeps the caller's R1, because R4 was pushed and is
				// later copied back into R1 for the second call.
				ctx.R2 = 0;
				{ uint v = (uint)(ctx.R1), s = 0u, r = v + s; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = r < v; ctx.V = (int)((v ^ r) & (s ^ r)) < 0; ctx.R4 = r; }
				{ uint tOff = ctx.R3; ctx.R14 = (uint)(0x02076893u); Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tOff, (tOff & 1u) != 0); ctx.R14 = (uint)(0x02076893u); LibRecomp.ARM9.Recomp.LookupFunc(tOff)((ctx)); }
				// When the callee is unwinding, the routine exits unless TryResumeAt accepts its
				// own return site 0x02076892, in which case execution moves on to the second call.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076892u)) return;
				resumeAt = 1;
			}

			// popped holds the return address read from the stack, which decides both where
			// control goes and the final Thumb state.
			uint popped;
			while (true)
			{
				if (resumeAt == 1)
				{
					Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076880u, 6, true);
					ctx.R0 = ctx.R5;
					// R1 gets R4 again, and only C and V are set by that copy; N and Z come from
					// the zero move to R2 that follows.
					ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
					{ uint v = (uint)(ctx.R4), s = 0u, r = v + s; ctx.C = r < v; ctx.V = (int)((v ^ r) & (s ^ r)) < 0; ctx.R1 = r; }
					// The second target is the table entry at offset 20, right after the first one
					// at 16.
					ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 20u);
					{ uint a = 0u; ctx.N = (int)(a) < 0; ctx.Z = a == 0u; ctx.R2 = a; }
					{ uint tOff = ctx.R3; ctx.R14 = (uint)(0x0207689Fu); Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tOff, (tOff & 1u) != 0); ctx.R14 = (uint)(0x0207689Fu); LibRecomp.ARM9.Recomp.LookupFunc(tOff)((ctx)); }
					// Same unwinding check for the second return site. R0 from this call is left
					// untouched and becomes the routine's result.
					if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207689Eu)) return;
				}

				// With resumeAt 2, control arrives here directly and skips the second call, since
				// that call had already finished before the resume.
				Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076880u, 1, true);
				var R13Restore = ctx.R13;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(R13Restore + 0u);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(R13Restore + 4u);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(R13Restore + 8u);
				popped = NTRModern.ARM9.Memory.Read32(R13Restore + 12u);
				Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(R13Restore, 4, false);
				ctx.R13 = R13Restore + 16u;

				Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0);
				var target = popped & 0xFFFFFFFEu;
				// Normal exit is a popped address equal to the caller's return address. A popped
				// address equal to either call return site instead loops back into the matching
				// step, and any other address inside the routine throws JumpError.
				if (target == R14Out) break;
				if (target == 0x02076892u) { resumeAt = 1; continue; }
				if (target == 0x0207689Eu) { resumeAt = 2; continue; }
				if (target >= 0x02076886u && target < 0x020768A0u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076884", 0x0207689Eu, popped);
				// Any remaining target is handed to IndirectJump and then TailJump toward R14Out,
				// after which the loop ends.
				var lr = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
				LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
				break;
			}
			// The Thumb bit comes from the popped address rather than R14, since the popped
			// address is where this routine returned.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 0xFF);

		}
		public static void FUN_020768A0(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768A0);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768A0u, 4, true);
			NoteBlock(ctx, 0x020768A0);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768A0);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020768A8);
			ctx.R2 = 0x0219F918;
			// Produces the address of two-byte entry R1 in the 0x0219F918 table used by the byte
			// accessors above, and leaves R1 unchanged. Example: R1 = 2 gives 0x0219F91C.
			ctx.R0 = (uint)(ctx.R1 << 1);
			{ uint v = (uint)(ctx.R2), s = (uint)(ctx.R0), r = v + s; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = r < v; ctx.V = (int)((v ^ r) & (s ^ r)) < 0; ctx.R0 = r; }
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x020768A2u && (ret & 0xFFFFFFFEu) < 0x020768ACu)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768A0", 0x020768A6u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_020768AC(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768AC);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768A0u, 2, true);
			NoteBlock(ctx, 0x020768AC);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768AC);
			}

			{ uint a = 0xBDu; ctx.N = (int)(a) < 0; ctx.Z = a == 0u; ctx.R0 = a; }

			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					// Returns the constant 0xBD in R0, with N and Z set from it. The routine is
					// two instructions long, so only 0x020768AE is rejected.
					if ((ret & 0xFFFFFFFEu) >= 0x020768AEu && (ret & 0xFFFFFFFEu) < 0x020768B0u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768AC", 0x020768AEu, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_020768B0(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768B0);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768A0u, 4, true);
			NoteBlock(ctx, 0x020768B0);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768B0);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020768B8);
			// LSL #2 multiplies R1 by four, and C takes bit 30 of the old value, the last bit
			// shifted out. Example: R1 = 3 becomes 12, and the halfword at 0x0219FC84 is read.
			ctx.R0 = 0x0219FC78;
			{ uint a = (uint)(ctx.R1), r = a << 2; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x40000000u) != 0u; ctx.R1 = r; }
			// Halfword at offset 0 of a four-byte entry; FUN_020768C8 writes the same field.
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x020768B2u && (ret & 0xFFFFFFFEu) < 0x020768BCu)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768B0", 0x020768B6u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_020768BC(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768BC);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			// The routine's four instructions run from 0x020768BC past 0x020768C0, so the fetch
			// cost is charged as two instructions for each aligned base.
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768A0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768C0u, 2, true);
			NoteBlock(ctx, 0x020768BC);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768BC);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020768C4);
			// The base is two past 0x0219FC78, so this reads byte 2 of the four-byte entry.
			// Example: R1 = 3 reads 0x0219FC86.
			ctx.R0 = 0x0219FC7A;
			{ uint a = (uint)(ctx.R1), r = a << 2; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x40000000u) != 0u; ctx.R1 = r; }
			ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x020768BEu && (ret & 0xFFFFFFFEu) < 0x020768C8u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768BC", 0x020768C2u, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_020768C8(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768C8);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768C0u, 4, true);
			NoteBlock(ctx, 0x020768C8);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768C8);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020768D0);
			ctx.R0 = 0x0219FC78;
			{ uint a = (uint)(ctx.R1), r = a << 2; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x40000000u) != 0u; ctx.R1 = r; }
			// Stores the low 16 bits of R2 at offset 0 of entry R1 without touching the byte at
			// offset 2; R1 stays multiplied by four afterwards.
			NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					if ((ret & 0xFFFFFFFEu) >= 0x020768CAu && (ret & 0xFFFFFFFEu) < 0x020768D4u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768C8", 0x020768CEu, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		public static void FUN_020768D4(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020768D4);
			var R14Out = (uint)(ctx.R14 & 0xFFFFFFFEu);
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020768C0u, 4, true);
			NoteBlock(ctx, 0x020768D4);
			if (Cycles >= NextEvent)
			{
				HandleEvents(ctx, 0x020768D4);
			}

			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020768DC);
			ctx.R0 = 0x0219FC7A;
			{ uint a = (uint)(ctx.R1), r = a << 2; ctx.N = (int)(r) < 0; ctx.Z = r == 0u; ctx.C = (a & 0x40000000u) != 0u; ctx.R1 = r; }
			// Writes the low byte of R2 to offset 2 of the entry, the field FUN_020768BC reads.
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
			{uint ret = ctx.R14; Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0); if ((ret & 0xFFFFFFFEu) != R14Out) {
					// As in the other single-block routines, a mismatched return into 0x020768D6
					// to 0x020768DF throws JumpError, and other targets go through IndirectJump
					// and TailJump.
					if ((ret & 0xFFFFFFFEu) >= 0x020768D6u && (ret & 0xFFFFFFFEu) < 0x020768E0u)throw LibRecomp.ARM9.Recomp.JumpError("FUN_020768D4", 0x020768DAu, ret); var lr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret); LibRecomp.ARM9.Recomp.TailJump(ctx, lr, R14Out);
			} }
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
	}
}
