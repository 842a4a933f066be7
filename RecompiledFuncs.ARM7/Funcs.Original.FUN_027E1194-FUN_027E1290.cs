/*
 * Five ARM7 routines that work on emulated registers in ctx and on emulated memory. Each one adds
 * to Scheduler.Cycles, services any due scheduler events at entry, and returns by setting the CPSR
 * Thumb bit from bit 0 of the return address. FUN_027E1194 and FUN_027E121C are jump stubs that
 * read their target from a literal word. FUN_027E11A0 and FUN_027E1228 push four registers, make
 * calls in a fixed order, write a small halfword record at the R0 that FUN_038050B8 leaves, hand
 * it to FUN_0380506C, then pop and return. FUN_027E1290 reports in R0 whether two six-byte
 * sequences are equal.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using System.Runtime.CompilerServices;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Jump stub that reads a target address from the literal word at 0x027E119C into R12 and
        /// transfers control there. R14 is left untouched, so the target returns straight to this
        /// stub's caller.
        /// </summary>
        public static void FUN_027E1194(RecompContext ctx)
        {
            NoteEntry(0x027E1194u);
            // Return address with the Thumb bit cleared. A computed jump target equal to it is
            // treated as a plain return rather than a new dispatch.
            var lr_entry = ctx.R14 & ~1u;
			Scheduler.Cycles += 10;
			NoteBlock(ctx, 0x027E1194u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x027E1194u); }
			ctx.R12 = Word(0x027E119Cu);
			var thumbJump = ctx.R12;
			Scheduler.Cycles += JumpCycles(thumbJump, (thumbJump & 1) != 0);
			if ((thumbJump & ~1u) != lr_entry)
			{
				// The unsigned subtraction turns this into a range test. Only targets from
				// 0x027E1196 to 0x027E119B, which lie inside the stub itself, throw. For example,
				// 0x027E1199 masks to 0x027E1198, the difference is 2, and 2 is below 6. Any lower
				// address wraps to a huge value and passes the test.
				if ((thumbJump & ~1u) - 0x027E1196u < 6u) throw Recomp.JumpError("FUN_027E1194", 0x027E1198u, thumbJump);
				// Captured before IndirectJump runs, so TailJump receives the value R14 had at the
				// moment of the jump.
				var indTail0 = ctx.R14;
				Recomp.IndirectJump(ctx, thumbJump);
				TailJump(ctx, indTail0, lr_entry);
			}
			// Bit 0 of R14 is copied into CPSR bit 5, the Thumb state bit. An odd return address
			// therefore resumes in Thumb state and an even one in ARM state.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Makes two calls, each with a literal word in R0 and 1 in R2; the second gets the address
        /// of the stack slot at SP in R1. The word in that slot is then used as a record pointer.
        /// When the selected halfword equals 14, a halfword record is filled in and submitted. The
        /// word in the slot is returned in R0.
        /// </summary>
        public static void FUN_027E11A0(RecompContext ctx)
        {
            NoteEntry(0x027E11A0u);
            var lr_entry = ctx.R14 & ~1u;
			// A resumed invocation jumps straight to the step after the call whose return address
			// is pending. This skips the prologue and all earlier calls, so the stack frame pushed
			// on the first pass must still be in place.
			if (HasPendingResume)
            {
                if (TakePendingResume(0x027E11B8u)) goto resume_27E11B8;
                if (TakePendingResume(0x027E11C8u)) goto resume_27E11C8;
                if (TakePendingResume(0x027E11E4u)) goto resume_27E11E4;
                if (TakePendingResume(0x027E1200u)) goto resume_27E1200;
                if (TakePendingResume(0x027E1204u)) goto resume_27E1204;
                if (TakePendingResume(0x027E1208u)) goto resume_27E1208;
            }

			Scheduler.Cycles += 40;
			NoteBlock(ctx, 0x027E11A0u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x027E11A0u); }
			// Full-descending push of R2, R3, R4 and R14. The lowest address, which SP points at
			// afterwards, holds R2. That slot is later read as the word the function returns.
			var r13_saved = ctx.R13;
			var sp_base = (r13_saved - 16u);
			Memory.Write32(sp_base, ctx.R2);
			Memory.Write32(sp_base + 4u, ctx.R3);
			Memory.Write32(sp_base + 8u, ctx.R4);
			Memory.Write32(sp_base + 12u, ctx.R14);
			// The four consecutive word stores are charged as one burst, with SequentialSaving's
			// result taken off the cycle count.
			Scheduler.Cycles -= SequentialSaving(sp_base, 4);
			ctx.R13 = r13_saved - 16u;
			// The caller's R0 becomes the second argument. R4 keeps the value 1 across calls, so
			// both calls receive the same R2.
			ctx.R1 = ctx.R0;
			ctx.R0 = Word(0x027E1214u);
			ctx.R4 = (1u);
			ctx.R2 = ctx.R4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E11B8u;
			PushActiveCall(0x027E11B8u);
			Funcs.FUN_037FCCA0(ctx);
			PopActiveCall();
			// If an unwind is in progress and cannot resume at this return address, the rest of
			// the function is abandoned. When TryResumeAt succeeds, execution continues at the
			// label below.
			if (IsUnwinding && !TryResumeAt(0x027E11B8u)) return;
		resume_27E11B8:
			Scheduler.Cycles += 18;
			ctx.R0 = Word(0x027E1218u);
			// R1 points at the stack slot at SP, and the word held there after this call is read
			// back below.
			ctx.R1 = ctx.R13;
			ctx.R2 = ctx.R4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E11C8u;
			PushActiveCall(0x027E11C8u);
			Funcs.FUN_037FCD2C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E11C8u)) return;
		resume_27E11C8:
			Scheduler.Cycles += 30;
			// Indexed halfword lookup: with n the halfword at offset 14 of the record, the result
			// is the halfword at record + 20 + 2n. For example, n = 3 reads offset 26.
			ctx.R1 = Word(ctx.R13);
			ctx.R0 = Halfword(ctx.R1 + 14u);
			ctx.R0 = ctx.R1 + (ctx.R0 << 1);
			ctx.R0 = Halfword(ctx.R0 + 20u);
			var condLhs_27E11E4 = ctx.R0;
			var condRhs_27E11E4 = (14u);
			var condRes_27E11E4 = condLhs_27E11E4 - condRhs_27E11E4;
			ctx.N = (int)condRes_27E11E4 < 0;
			ctx.Z = condRes_27E11E4 == 0;
			ctx.C = condLhs_27E11E4 >= condRhs_27E11E4;
			ctx.V = (int)((condLhs_27E11E4 ^ condRhs_27E11E4) & (condLhs_27E11E4 ^ condRes_27E11E4)) < 0;
			// Any value other than 14 skips the record setup and the three calls that follow,
			// going straight to the epilogue.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto resume_27E1208;
			}
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E11E4u;
			PushActiveCall(0x027E11E4u);
			Funcs.FUN_038050B8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E11E4u)) return;
		resume_27E11E4:
			Scheduler.Cycles += 70;
			ctx.R1 = 128;
			Memory.Write16(ctx.R0, (ushort)ctx.R1);
			ctx.R1 = 19;
			Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
			ctx.R1 = 24;
			Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E1200u;
			PushActiveCall(0x027E1200u);
			Funcs.FUN_0380506C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1200u)) return;
		resume_27E1200:
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E1204u;
			PushActiveCall(0x027E1204u);
			Funcs.FUN_027E121C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1204u)) return;
		resume_27E1204:
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E1208u;
			PushActiveCall(0x027E1208u);
			Funcs.FUN_037FE6B0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1208u)) return;
		// The epilogue pops the four saved words and returns through the popped R14. A return
		// address equal to 0x027E1208 reruns this loop. One inside 0x027E11A2 to 0x027E1213
		// throws.
		resume_27E1208:
			while (true)
			{
				Scheduler.Cycles += 16;
				// R0 is read from the slot before the pop, and the pop then loads that same slot
				// into R2. Both registers therefore come back holding the word at SP.
				ctx.R0 = Word(ctx.R13);
				var ldm_addr_27E1214 = ctx.R13;
				ctx.R2 = Memory.Read32(ldm_addr_27E1214);
				ctx.R3 = Memory.Read32(ldm_addr_27E1214 + 4u);
				ctx.R4 = Memory.Read32(ldm_addr_27E1214 + 8u);
				ctx.R14 = Memory.Read32(ldm_addr_27E1214 + 12u);
				Scheduler.Cycles -= SequentialSaving(ldm_addr_27E1214, 4);
				ctx.R13 = ldm_addr_27E1214 + 16u;
				var thumbJump = ctx.R14;
				Scheduler.Cycles += JumpCycles(thumbJump, (thumbJump & 1) != 0);
				if ((thumbJump & ~1u) != lr_entry)
				{
					if ((thumbJump & ~1u) == 0x027E1208u) continue;
					if ((thumbJump & ~1u) - 0x027E11A2u < 114u) throw Recomp.JumpError("FUN_027E11A0", 0x027E1210u, thumbJump);
					var indTail0 = ctx.R14;
					Recomp.IndirectJump(ctx, thumbJump);
					TailJump(ctx, indTail0, lr_entry);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Second jump stub with the same shape as FUN_027E1194, taking its target from the literal
        /// word at 0x027E1224. Targets from 0x027E121E to 0x027E1223 throw.
        /// </summary>
        public static void FUN_027E121C(RecompContext ctx)
        {
            NoteEntry(0x027E121Cu);
            var lr_entry = ctx.R14 & ~1u;
			Scheduler.Cycles += 10;
			NoteBlock(ctx, 0x027E121Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x027E121Cu); }
			ctx.R12 = Word(0x027E1224u);
			var thumbJump = ctx.R12;
			Scheduler.Cycles += JumpCycles(thumbJump, (thumbJump & 1) != 0);
			if ((thumbJump & ~1u) != lr_entry)
			{
				if ((thumbJump & ~1u) - 0x027E121Eu < 6u) throw Recomp.JumpError("FUN_027E121C", 0x027E1220u, thumbJump);
				var indTail0 = ctx.R14;
				Recomp.IndirectJump(ctx, thumbJump);
				TailJump(ctx, indTail0, lr_entry);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Only saves and restores R3 to R5 and R14 unless R2 is zero. In that case it calls
        /// FUN_037FCCA0 with R2 = 0. A record is built and passed to FUN_0380506C only when that
        /// call leaves zero in R0 and the word at offset 1356 of a structure reached through a
        /// literal pointer is nonzero. R0 is never reloaded, so each exit returns the last value
        /// placed in it.
        /// </summary>
        public static void FUN_027E1228(RecompContext ctx)
        {
            NoteEntry(0x027E1228u);
            var lr_entry = ctx.R14 & ~1u;
			if (HasPendingResume)
            {
                if (TakePendingResume(0x027E1248u)) goto resume_27E1248;
                if (TakePendingResume(0x027E1264u)) goto resume_27E1264;
                if (TakePendingResume(0x027E1280u)) goto resume_27E1280;
            }

			Scheduler.Cycles += 30;
			NoteBlock(ctx, 0x027E1228u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x027E1228u); }
			var r13_saved = ctx.R13;
			var sp_base = (r13_saved - 16u);
			Memory.Write32(sp_base, ctx.R3);
			Memory.Write32(sp_base + 4u, ctx.R4);
			Memory.Write32(sp_base + 8u, ctx.R5);
			Memory.Write32(sp_base + 12u, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(sp_base, 4);
			ctx.R13 = r13_saved - 16u;
			// R1 is kept in R5, which the pop restores, so its first halfword can still be read
			// after the calls below.
			ctx.R5 = ctx.R1;
			var condLhs_27E1234 = ctx.R2;
			var condRhs_27E1234 = (0u);
			var condRes_27E1234 = condLhs_27E1234 - condRhs_27E1234;
			ctx.N = (int)condRes_27E1234 < 0;
			ctx.Z = condRes_27E1234 == 0;
			ctx.C = condLhs_27E1234 >= condRhs_27E1234;
			ctx.V = (int)((condLhs_27E1234 ^ condRhs_27E1234) & (condLhs_27E1234 ^ condRes_27E1234)) < 0;
			// A nonzero R2 skips everything and goes straight to the epilogue; R0 is then returned
			// exactly as the caller passed it.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto resume_27E1280;
			}
			Scheduler.Cycles += 18;
			ctx.R0 = Word(0x027E1288u);
			// R4 = 0 serves both as the R2 argument and later as the value of the last two
			// halfwords of the record.
			ctx.R4 = (0u);
			ctx.R2 = ctx.R4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E1248u;
			PushActiveCall(0x027E1248u);
			Funcs.FUN_037FCCA0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1248u)) return;
		resume_27E1248:
			Scheduler.Cycles += 8;
			var condLhs_27E1258 = ctx.R0;
			var condRhs_27E1258 = (0u);
			var condRes_27E1258 = condLhs_27E1258 - condRhs_27E1258;
			ctx.N = (int)condRes_27E1258 < 0;
			ctx.Z = condRes_27E1258 == 0;
			ctx.C = condLhs_27E1258 >= condRhs_27E1258;
			ctx.V = (int)((condLhs_27E1258 ^ condRhs_27E1258) & (condLhs_27E1258 ^ condRes_27E1258)) < 0;
			// A nonzero result from FUN_037FCCA0 ends the function and is what it returns.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto resume_27E1280;
			}
			Scheduler.Cycles += 20;
			ctx.R0 = Word(0x027E128Cu);
			ctx.R0 = Word(ctx.R0 + 1356u);
			var condLhs_27E126C = ctx.R0;
			var condRhs_27E126C = (0u);
			var condRes_27E126C = condLhs_27E126C - condRhs_27E126C;
			ctx.N = (int)condRes_27E126C < 0;
			ctx.Z = condRes_27E126C == 0;
			ctx.C = condLhs_27E126C >= condRhs_27E126C;
			ctx.V = (int)((condLhs_27E126C ^ condRhs_27E126C) & (condLhs_27E126C ^ condRes_27E126C)) < 0;
			// A zero word at offset 1356 also ends the function, returning 0 in R0.
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto resume_27E1280;
			}
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E1264u;
			PushActiveCall(0x027E1264u);
			Funcs.FUN_038050B8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1264u)) return;
		resume_27E1264:
			Scheduler.Cycles += 86;
			// Record layout: the first halfword is copied from the address in the caller's R1,
			// followed by 8, 0 and 0.
			ctx.R2 = Halfword(ctx.R5);
			ctx.R1 = (8u);
			Memory.Write16(ctx.R0, (ushort)ctx.R2);
			Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
			Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R4);
			Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R4);
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E1280u;
			PushActiveCall(0x027E1280u);
			Funcs.FUN_0380506C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027E1280u)) return;
		// A return address equal to 0x027E1280 reruns this epilogue. One inside 0x027E122A to
		// 0x027E1287 throws.
		resume_27E1280:
			while (true)
			{
				Scheduler.Cycles += 10;
				var ldm_addr_27E12EC = ctx.R13;
				ctx.R3 = Memory.Read32(ldm_addr_27E12EC);
				ctx.R4 = Memory.Read32(ldm_addr_27E12EC + 4u);
				ctx.R5 = Memory.Read32(ldm_addr_27E12EC + 8u);
				ctx.R14 = Memory.Read32(ldm_addr_27E12EC + 12u);
				Scheduler.Cycles -= SequentialSaving(ldm_addr_27E12EC, 4);
				ctx.R13 = ldm_addr_27E12EC + 16u;
				var thumbJump = ctx.R14;
				Scheduler.Cycles += JumpCycles(thumbJump, (thumbJump & 1) != 0);
				if ((thumbJump & ~1u) != lr_entry)
				{
					if ((thumbJump & ~1u) == 0x027E1280u) continue;
					if ((thumbJump & ~1u) - 0x027E122Au < 94u) throw Recomp.JumpError("FUN_027E1228", 0x027E1284u, thumbJump);
					var indTail0 = ctx.R14;
					Recomp.IndirectJump(ctx, thumbJump);
					TailJump(ctx, indTail0, lr_entry);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Compares bytes 0 to 5 at R0 with bytes 224 to 229 of the structure whose address is the
        /// word at offset 1360 from a literal pointer. R0 becomes 1 only if all six match and 0
        /// otherwise, and R1 to R3 are changed along the way.
        /// </summary>
        public static void FUN_027E1290(RecompContext ctx)
        {
            NoteEntry(0x027E1290u);
            var lr_entry = ctx.R14 & ~1u;
			Scheduler.Cycles += 100;
			NoteBlock(ctx, 0x027E1290u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x027E1290u); }
			ctx.R1 = Word(0x027E12ECu);
			ctx.R2 = Memory.Read8(ctx.R0);
			ctx.R3 = Word(ctx.R1 + 1360u);
			ctx.R1 = Memory.Read8(ctx.R3 + 224u);
			var condLhs_27E12A0 = ctx.R2;
			var condRhs_27E12A0 = ctx.R1;
			var condRes_27E12A0 = condLhs_27E12A0 - condRhs_27E12A0;
			ctx.N = (int)condRes_27E12A0 < 0;
			ctx.Z = condRes_27E12A0 == 0;
			ctx.C = condLhs_27E12A0 >= condRhs_27E12A0;
			ctx.V = (int)((condLhs_27E12A0 ^ condRhs_27E12A0) & (condLhs_27E12A0 ^ condRes_27E12A0)) < 0;
			// Each step of the chain runs only while Z is still set, and each conditional load
			// adds 2 cycles only when it runs. The first mismatching byte clears Z, and every
			// later load and compare is skipped. For example, if bytes 0 and 1 match but byte 2
			// differs, bytes 3 to 5 are never read and R0 ends as 0.
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R2 = Memory.Read8(ctx.R0 + 1u);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Memory.Read8(ctx.R3 + 225u);
			}
			if (ctx.Z)
			{
				var condLhs_27E12B4 = ctx.R2;
				var condRhs_27E12B4 = ctx.R1;
				var condRes_27E12B4 = condLhs_27E12B4 - condRhs_27E12B4;
				ctx.N = (int)condRes_27E12B4 < 0;
				ctx.Z = condRes_27E12B4 == 0;
				ctx.C = condLhs_27E12B4 >= condRhs_27E12B4;
				ctx.V = (int)((condLhs_27E12B4 ^ condRhs_27E12B4) & (condLhs_27E12B4 ^ condRes_27E12B4)) < 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R2 = Memory.Read8(ctx.R0 + 2u);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Memory.Read8(ctx.R3 + 226u);
			}
			if (ctx.Z)
			{
				var condLhs_27E12C8 = ctx.R2;
				var condRhs_27E12C8 = ctx.R1;
				var condRes_27E12C8 = condLhs_27E12C8 - condRhs_27E12C8;
				ctx.N = (int)condRes_27E12C8 < 0;
				ctx.Z = condRes_27E12C8 == 0;
				ctx.C = condLhs_27E12C8 >= condRhs_27E12C8;
				ctx.V = (int)((condLhs_27E12C8 ^ condRhs_27E12C8) & (condLhs_27E12C8 ^ condRes_27E12C8)) < 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R2 = Memory.Read8(ctx.R0 + 3u);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Memory.Read8(ctx.R3 + 227u);
			}
			if (ctx.Z)
			{
				var condLhs_27E12DC = ctx.R2;
				var condRhs_27E12DC = ctx.R1;
				var condRes_27E12DC = condLhs_27E12DC - condRhs_27E12DC;
				ctx.N = (int)condRes_27E12DC < 0;
				ctx.Z = condRes_27E12DC == 0;
				ctx.C = condLhs_27E12DC >= condRhs_27E12DC;
				ctx.V = (int)((condLhs_27E12DC ^ condRhs_27E12DC) & (condLhs_27E12DC ^ condRes_27E12DC)) < 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R2 = Memory.Read8(ctx.R0 + 4u);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Memory.Read8(ctx.R3 + 228u);
			}
			if (ctx.Z)
			{
				var condLhs_27E12F0 = ctx.R2;
				var condRhs_27E12F0 = ctx.R1;
				var condRes_27E12F0 = condLhs_27E12F0 - condRhs_27E12F0;
				ctx.N = (int)condRes_27E12F0 < 0;
				ctx.Z = condRes_27E12F0 == 0;
				ctx.C = condLhs_27E12F0 >= condRhs_27E12F0;
				ctx.V = (int)((condLhs_27E12F0 ^ condRhs_27E12F0) & (condLhs_27E12F0 ^ condRes_27E12F0)) < 0;
			}
			// The last pair is loaded into R1 and R0 rather than R2 and R1. R0 is the source
			// pointer, so it is overwritten only after byte 5 has been read through it.
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Memory.Read8(ctx.R0 + 5u);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = Memory.Read8(ctx.R3 + 229u);
			}
			if (ctx.Z)
			{
				var condLhs_27E1304 = ctx.R1;
				var condRhs_27E1304 = ctx.R0;
				var condRes_27E1304 = condLhs_27E1304 - condRhs_27E1304;
				ctx.N = (int)condRes_27E1304 < 0;
				ctx.Z = condRes_27E1304 == 0;
				ctx.C = condLhs_27E1304 >= condRhs_27E1304;
				ctx.V = (int)((condLhs_27E1304 ^ condRhs_27E1304) & (condLhs_27E1304 ^ condRes_27E1304)) < 0;
			}
			if (ctx.Z) ctx.R0 = 1; // movEQ r0, #1
			if (!ctx.Z) ctx.R0 = 0; // movNE r0, #0
			var thumbJump = ctx.R14;
			Scheduler.Cycles += JumpCycles(thumbJump, (thumbJump & 1) != 0);
			if ((thumbJump & ~1u) != lr_entry)
			{
				if ((thumbJump & ~1u) - 0x027E1292u < 90u) throw Recomp.JumpError("FUN_027E1290", 0x027E12E8u, thumbJump);
				var indTail0 = ctx.R14;
				Recomp.IndirectJump(ctx, thumbJump);
				TailJump(ctx, indTail0, lr_entry);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
