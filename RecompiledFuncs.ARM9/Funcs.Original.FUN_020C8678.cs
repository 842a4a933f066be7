/*
 * Runs one guest Thumb routine against the emulated CPU context, treating incoming R0, R1 and R2
 * as the bases of three guest structures. It saves R3–R6 and the link register on the guest stack,
 * fills fields 0x94–0xA8 of the R0 structure from words of the other two, and runs a fixed chain
 * of helper calls, including one routine found at run time through a table in the R0 structure.
 * That routine's R0 result becomes the object for the later calls, and its word at 0x20 is finally
 * rescaled in place. Cycle costs are added to Scheduler.Cycles at every block, and each call site
 * has a label so that a pending resume can re-enter the routine mid-way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020C8678(RecompContext ctx)
		{
			NoteEntry(0x020c8678u);
			// ret keeps the caller's return address without the Thumb bit, so the epilogue can
			// tell a normal return from a popped address that points somewhere else.
			uint ret = ctx.R14 & ~1u;
			// On re-entry with a pending resume, control jumps straight to the label after the
			// interrupted call and skips the prologue, so the guest stack and registers must still
			// hold that call's state.
			if (HasPendingResume) {
				if (TakePendingResume(0x020c868au)) goto resume_0x020c868a;
				if (TakePendingResume(0x020c86c0u)) goto resume_0x020c86c0;
				if (TakePendingResume(0x020c86dcu)) goto resume_0x020c86dc;
				if (TakePendingResume(0x020c86e2u)) goto resume_0x020c86e2;
				if (TakePendingResume(0x020c86f2u)) goto resume_0x020c86f2;
				if (TakePendingResume(0x020c86fau)) goto resume_0x020c86fa;
				if (TakePendingResume(0x020c8704u)) goto resume_0x020c8704;
				if (TakePendingResume(0x020c870eu)) goto resume_0x020c870e;
				if (TakePendingResume(0x020c871au)) goto resume_0x020c871a;
				if (TakePendingResume(0x020c872cu)) goto resume_0x020c872c;
				if (TakePendingResume(0x020c873au)) goto resume_0x020c873a;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8660u, 4, true) + CPUTiming.FetchCycles(0x020c8680u, 5, true);
			NoteBlock(ctx, 0x020c8678u);
			// Pending scheduler events run once the accumulated cycle count reaches NextEvent,
			// before any guest memory is touched.
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020c8678u);
			// Pushes R3–R6 and the link register as five words, lowest register at the lowest
			// address, then lowers SP by a further 0x1C bytes for locals, 0x30 bytes in all.
			uint sb = ctx.R13;
			uint sp = sb - 0x14u;
			Write32(sp, ctx.R3);
			Write32(sp + 0x4u, ctx.R4);
			Write32(sp + 0x8u, ctx.R5);
			Write32(sp + 0xcu, ctx.R6);
			Write32(sp + 0x10u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
			ctx.R13 = sb - 0x14u;
			ctx.R13 = ctx.R13 - 0x1cu;
			// R0, R1 and R2 are kept in R5, R6 and R4, and later offsets are taken from these
			// three bases.
			ctx.R5 = ctx.R0;
			ctx.R6 = ctx.R1;
			uint r2 = ctx.R2;
			uint imm1_6 = 0x0u;
			// Adding zero leaves the value unchanged and clears C and V, matching a flag-setting
			// register move.
			ulong t36 = (ulong)r2 + imm1_6;
			uint t37 = (uint)t36;
			ctx.C = t36 > 0xffffffffUL;
			ctx.V = (int)((r2 ^ t37) & (imm1_6 ^ t37)) < 0;
			ctx.R4 = t37;
			// The first helper gets the local buffer at SP+0x10 in R0 and the count 12 in R1.
			ctx.R0 = ctx.R13 + 0x10u;
			ulong lit3 = 0xcu;
			ctx.N = (int)(uint)lit3 < 0;
			ctx.Z = (uint)lit3 == 0;
			ctx.R1 = (uint)lit3;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, true);
			ctx.R14 = 0x020c868bu;
			PushActiveCall(0x020c868au);
			Funcs.FUN_02019D10(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c868au)) return;
		resume_0x020c868a:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8680u, 0xb, true) + CPUTiming.FetchCycles(0x020c86a0u, 0x10, true);
			// Stores the differences R4[0x24]−R6[0x24] and R4[0x28]−R6[0x28] at SP+0x10 and
			// SP+0x14, and copies R6's two words to R5+0x94 and R5+0x98.
			ctx.R1 = Word(ctx.R4 + 0x24u);
			ctx.R0 = Word(ctx.R6 + 0x24u);
			ctx.R2 = Word(ctx.R6 + 0x28u);
			ctx.R1 = ctx.R1 - ctx.R0;
			Write32(ctx.R13 + 0x10u, ctx.R1);
			ctx.R1 = Word(ctx.R4 + 0x28u);
			ctx.R1 = ctx.R1 - ctx.R2;
			Write32(ctx.R13 + 0x14u, ctx.R1);
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 0x94u;
			Write32(ctx.R1, ctx.R0);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x98u;
			Write32(ctx.R0, ctx.R2);
			ctx.R0 = Word(ctx.R6 + 0x2cu);
			// R6 becomes 2<<14 = 0x8000, which is added to R6[0x2C] for R5+0x9C; R6 keeps this
			// value and is added again to R4[0x2C] after the next call.
			ctx.R6 = 0x2u;
			ctx.R6 = ctx.R6 << 0xe;
			ctx.R1 = ctx.R0 + ctx.R6;
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x9cu;
			Write32(ctx.R0, ctx.R1);
			ctx.R0 = ctx.R5;
			ctx.R1 = ctx.R4;
			// The next call receives R5+0xA0 in R0 and R4+0x24 in R1.
			ctx.R0 = ctx.R0 + 0xa0u;
			uint imm2_24 = 0x24u;
			ulong t42 = (ulong)ctx.R1 + imm2_24;
			uint t43 = (uint)t42;
			ctx.N = (int)t43 < 0;
			ctx.Z = t43 == 0;
			ctx.C = t42 > 0xffffffffUL;
			ctx.V = (int)((ctx.R1 ^ t43) & (imm2_24 ^ t43)) < 0;
			ctx.R1 = t43;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
			ctx.R14 = 0x020c86c1u;
			PushActiveCall(0x020c86c0u);
			Funcs.FUN_02095118(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c86c0u)) return;
		resume_0x020c86c0:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86c0u, 0xa, true);
			// R4[0x2C]+0x8000 is written to R5+0xA8 and compared, signed, with R5+0x9C, and the
			// larger value ends up in both fields. For example, 0x9000 at 0x9C against 0xA000
			// leaves 0xA000 in both.
			ctx.R0 = Word(ctx.R4 + 0x2cu);
			ctx.R2 = ctx.R0 + ctx.R6;
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0xa8u;
			Write32(ctx.R0, ctx.R2);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x9cu;
			ctx.R1 = Word(ctx.R0);
			uint r1_349 = ctx.R1;
			uint r2_350 = ctx.R2;
			uint t351 = r1_349 - r2_350;
			ctx.N = (int)t351 < 0;
			ctx.V = (int)((r1_349 ^ r2_350) & (r1_349 ^ t351)) < 0;
			// N != V is the signed less-than result of the subtraction, so Z and C are not
			// computed here.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020c86dcu, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86c0u, 0x4, true);
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 0xa8u;
				Write32(ctx.R0, ctx.R1);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020c86e2u, true);
				goto resume_0x020c86e2;
			}
		resume_0x020c86dc:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86c0u, 0x2, true) + CPUTiming.FetchCycles(0x020c86e0u, 0x1, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x9cu;
			Write32(ctx.R0, ctx.R2);
		resume_0x020c86e2:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86e0u, 0x8, true);
			ctx.R0 = ctx.R5;
			ctx.R1 = ctx.R5;
			// R6 now points at the local buffer. It is the third argument here and the first
			// argument two calls later.
			ctx.R6 = ctx.R13 + 0x10u;
			ctx.R0 = ctx.R0 + 0xa0u;
			ctx.R1 = ctx.R1 + 0x94u;
			uint r6_648 = ctx.R6;
			uint imm4_649 = 0x0u;
			ulong t650 = (ulong)r6_648 + imm4_649;
			uint t651 = (uint)t650;
			ctx.N = (int)t651 < 0;
			ctx.Z = t651 == 0;
			ctx.C = t650 > 0xffffffffUL;
			ctx.V = (int)((r6_648 ^ t651) & (imm4_649 ^ t651)) < 0;
			ctx.R2 = t651;
			Scheduler.Cycles += 0x2L;
			ctx.R14 = 0x020c86f3u;
			PushActiveCall(0x020c86f2u);
			Funcs.FUN_01FF8FC0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c86f2u)) return;
		resume_0x020c86f2:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86e0u, 0x4, true);
			uint r5_672 = ctx.R5;
			uint imm6_673 = 0x0u;
			ulong t674 = (ulong)r5_672 + imm6_673;
			uint t675 = (uint)t674;
			ctx.N = (int)t675 < 0;
			ctx.Z = t675 == 0;
			ctx.C = t674 > 0xffffffffUL;
			ctx.V = (int)((r5_672 ^ t675) & (imm6_673 ^ t675)) < 0;
			ctx.R0 = t675;
			// Reads a table address from the first word of the R5 structure and calls the routine
			// whose address sits at offset 0xC of that table, resolved by LookupFunc. Its R0
			// result is kept in R4 as the object for the remaining calls.
			ctx.R1 = Word(ctx.R0);
			ctx.R1 = Word(ctx.R1 + 0xcu);
			uint r1_697 = ctx.R1;
			ctx.R14 = 0x020c86fbu;
			Scheduler.Cycles += CPUTiming.JumpCycles(r1_697, (r1_697 & 0x1u) != 0);
			ctx.R14 = 0x020c86fbu;
			LookupFunc(r1_697)(ctx);
			// This call is not wrapped in PushActiveCall, but its return point is still a resume
			// label.
			if (IsUnwinding && !TryResumeAt(0x020c86fau)) return;
		resume_0x020c86fa:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c86e0u, 0x3, true) + CPUTiming.FetchCycles(0x020c8700u, 0x2, true);
			ctx.R4 = ctx.R0;
			uint r6_710 = ctx.R6;
			uint imm7_711 = 0x0u;
			ulong t712 = (ulong)r6_710 + imm7_711;
			uint t713 = (uint)t712;
			ctx.N = (int)t713 < 0;
			ctx.Z = t713 == 0;
			ctx.C = t712 > 0xffffffffUL;
			ctx.V = (int)((r6_710 ^ t713) & (imm7_711 ^ t713)) < 0;
			ctx.R0 = t713;
			// Passes the local buffer and SP+4. The words at SP+8 and SP+4 are read right after
			// the call as R1 and R2 for the call with R4.
			ctx.R1 = ctx.R13 + 0x4u;
			Scheduler.Cycles += 0x2L;
			ctx.R14 = 0x020c8705u;
			PushActiveCall(0x020c8704u);
			Funcs.FUN_01FF90FC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c8704u)) return;
		resume_0x020c8704:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8700u, 0x5, true);
			ctx.R1 = Word(ctx.R13 + 0x8u);
			ctx.R2 = Word(ctx.R13 + 0x4u);
			uint r4_738 = ctx.R4;
			uint imm8_739 = 0x0u;
			ulong t740 = (ulong)r4_738 + imm8_739;
			uint t741 = (uint)t740;
			ctx.N = (int)t741 < 0;
			ctx.Z = t741 == 0;
			ctx.C = t740 > 0xffffffffUL;
			ctx.V = (int)((r4_738 ^ t741) & (imm8_739 ^ t741)) < 0;
			ctx.R0 = t741;
			Scheduler.Cycles += 0x2L;
			ctx.R14 = 0x020c870fu;
			PushActiveCall(0x020c870eu);
			Funcs.FUN_01FF87CC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c870eu)) return;
		resume_0x020c870e:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8700u, 0x6, true);
			ctx.R0 = ctx.R4;
			// R5 is moved to R5+0x94 for good, so the structure's original base is no longer held
			// after this point.
			ctx.R5 = ctx.R5 + 0x94u;
			ctx.R0 = ctx.R0 + 0x24u;
			uint r5_799 = ctx.R5;
			uint imm9_800 = 0x0u;
			ulong t801 = (ulong)r5_799 + imm9_800;
			uint t802 = (uint)t801;
			ctx.N = (int)t802 < 0;
			ctx.Z = t802 == 0;
			ctx.C = t801 > 0xffffffffUL;
			ctx.V = (int)((r5_799 ^ t802) & (imm9_800 ^ t802)) < 0;
			ctx.R1 = t802;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
			ctx.R14 = 0x020c871bu;
			PushActiveCall(0x020c871au);
			Funcs.FUN_02095118(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c871au)) return;
		resume_0x020c871a:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8700u, 0x3, true) + CPUTiming.FetchCycles(0x020c8720u, 0x6, true);
			// 0x1000 goes both into R2 and into the stack slot at SP as a fifth argument, with R3
			// = −0x1000 and the R4 object in both R0 and R1.
			ctx.R6 = 0x1u;
			ctx.R6 = ctx.R6 << 0xc;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c874cu);
			ctx.R3 = 0xfffff000u;
			Write32(ctx.R13, ctx.R6);
			ctx.R0 = ctx.R4;
			ctx.R1 = ctx.R4;
			uint r6_919 = ctx.R6;
			uint imm10_920 = 0x0u;
			ulong t921 = (ulong)r6_919 + imm10_920;
			uint t922 = (uint)t921;
			ctx.N = (int)t922 < 0;
			ctx.Z = t922 == 0;
			ctx.C = t921 > 0xffffffffUL;
			ctx.V = (int)((r6_919 ^ t922) & (imm10_920 ^ t922)) < 0;
			ctx.R2 = t922;
			Scheduler.Cycles += 0x2L;
			ctx.R14 = 0x020c872du;
			PushActiveCall(0x020c872cu);
			Funcs.FUN_01FF877C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c872cu)) return;
		resume_0x020c872c:

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020c8720u, 0x7, true);
			// The word at R4+0x20 is sign-extended to 64 bits in R1:R0 and passed with R3:R2 =
			// 0x19A. R5 is zeroed first so that it can serve as the high word of the rounding term
			// after the call.
			ctx.R0 = Word(ctx.R4 + 0x20u);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c8750u);
			ctx.R2 = 0x19au;
			uint r0_956 = (uint)((int)ctx.R0 >> 0x1f);
			// An arithmetic shift right by 31 shifts out bit 30, which becomes the carry.
			ctx.C = (ctx.R0 >> 30 & 1u) != 0;
			ctx.R1 = r0_956;
			ctx.R3 = 0u;
			uint r5_963 = 0u;
			ctx.N = (int)r5_963 < 0;
			ctx.Z = r5_963 == 0;
			ctx.R5 = r5_963;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
			ctx.R14 = 0x020c873bu;
			PushActiveCall(0x020c873au);
			Funcs.FUN_020185C8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020c873au)) return;
		resume_0x020c873a:

			Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x020c8720u, 0x3, true) + CPUTiming.FetchCycles(0x020c8740u, 0x6, true);
			// Adds 0x800, half of 0x1000, to the 64-bit result in R1:R0 with carry. It then builds
			// (high << 20) | (low >> 12), which is the sum shifted right by 12 and truncated to 32
			// bits, rounding to nearest. For example, 0x2800 becomes 0x3000 >> 12 = 3.
			ctx.R2 = ctx.R6 >> 0x1;
			uint r0_996 = ctx.R0;
			uint r2_997 = ctx.R2;
			uint t998 = r0_996 + r2_997;
			ctx.C = t998 < r0_996;
			ctx.R2 = t998;
			uint r1_1000 = ctx.R1;
			uint r5_1001 = ctx.R5;
			uint c999_1002 = ctx.C ? 1u : 0u;
			uint t1003 = r1_1000 + r5_1001 + c999_1002;
			ctx.V = (int)((r1_1000 ^ t1003) & (r5_1001 ^ t1003)) < 0;
			ctx.R1 = t1003;
			ctx.R0 = ctx.R1 << 0x14;
			uint r2_1014 = ctx.R2 >> 0xc;
			ctx.C = (ctx.R2 >> 11 & 1u) != 0;
			ctx.R1 = r2_1014;
			uint r1_1016 = ctx.R1 | ctx.R0;
			ctx.N = (int)r1_1016 < 0;
			ctx.Z = r1_1016 == 0;
			ctx.R1 = r1_1016;
			// Writes the rounded value back to the same R4+0x20 word it was read from.
			Write32(ctx.R4 + 0x20u, ctx.R1);
			// Releases the 0x1C bytes of locals and pops the five saved words, so R3 is also
			// restored from its saved copy.
			ctx.R13 = ctx.R13 + 0x1cu;
			uint sp_1025 = ctx.R13;
			uint spPop = sp_1025;
			ctx.R3 = Read32(spPop);
			ctx.R4 = Read32(spPop + 0x4u);
			ctx.R5 = Read32(spPop + 0x8u);
			ctx.R6 = Read32(spPop + 0xcu);
			uint ret_1032 = Read32(spPop + 0x10u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(spPop, 5, false);
			ctx.R13 = sp_1025 + 0x14u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_1032, (ret_1032 & 0x1u) != 0);
			// A popped address that differs from the entry link register is followed. Three
			// in-routine labels are jumped to directly, and any other address inside this
			// routine's range throws JumpError. An address outside the range runs through
			// IndirectJump, then TailJump with the current link register and ret.
			if ((ret_1032 & ~1u) != ret) {
				switch (ret_1032 & ~1u) {
					case 0x020c86dcu: goto resume_0x020c86dc;
					case 0x020c86e2u: goto resume_0x020c86e2;
					case 0x020c86fau: goto resume_0x020c86fa;
					default:
						if ((ret_1032 & ~1u) - 0x020c867au < 0xdau) {
							throw JumpError(nameof(FUN_020C8678), 0x020c874au, ret_1032);
						} else {
							uint retLink = ctx.R14;
							IndirectJump(ctx, ret_1032);
							TailJump(ctx, retLink, ret);
						}
						break;
				}
			}
			// Copies bit 0 of the return address into the CPSR Thumb bit (bit 5).
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret_1032 & 0x1u) << 5), 255);
		}
	}
}
