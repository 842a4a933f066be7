/*
 * Multiplies two IEEE 754 double-precision values, the first in R1:R0 and the second in R3:R2
 * (high word in the odd register), and returns the product in R1:R0, rounded to nearest with ties
 * to even. Each operand is unpacked into a sign, a biased exponent and a 64-bit mantissa with its
 * leading one at bit 63. Zero, subnormal, infinite and NaN operands branch to their own blocks;
 * subnormals are normalized with a leading-zero count before rejoining the shared multiply. The
 * product is then either packed as a normal number, shifted down into a subnormal, or replaced by
 * a signed zero, a signed infinity or a fixed NaN. Every exit reloads R4–R7 and R14 from the
 * 20-byte stack frame and leaves through the same return-address dispatch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			// .text:0x020178B8
			public static void FUN_020178B8(RecompContext ctx)
			{
				Recomp.NoteEntry(33650872);
				// Caller's return address with the Thumb bit cleared; every exit compares the
				// reloaded return target against it to tell an ordinary return from any other
				// jump.
				uint uVar9 = ctx.R14 & ~(uint)1;
				// When the runtime has a resume point pending, each block label is offered to
				// TakePendingResume in this order, and control enters the first one accepted,
				// bypassing the prologue and the register save below.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(33650956)) goto BB_33650956;
					if (Recomp.TakePendingResume(33651032)) goto BB_33651032;
					if (Recomp.TakePendingResume(33651136)) goto BB_33651136;
					if (Recomp.TakePendingResume(33651196)) goto BB_33651196;
					if (Recomp.TakePendingResume(33651208)) goto BB_33651208;
					if (Recomp.TakePendingResume(33651228)) goto BB_33651228;
					if (Recomp.TakePendingResume(33651264)) goto BB_33651264;
					if (Recomp.TakePendingResume(33651292)) goto BB_33651292;
					if (Recomp.TakePendingResume(33651332)) goto BB_33651332;
					if (Recomp.TakePendingResume(33651376)) goto BB_33651376;
					if (Recomp.TakePendingResume(33651412)) goto BB_33651412;
					if (Recomp.TakePendingResume(33651444)) goto BB_33651444;
					if (Recomp.TakePendingResume(33651596)) goto BB_33651596;
					if (Recomp.TakePendingResume(33651604)) goto BB_33651604;
					if (Recomp.TakePendingResume(33651624)) goto BB_33651624;
					if (Recomp.TakePendingResume(33651644)) goto BB_33651644;
					if (Recomp.TakePendingResume(33651660)) goto BB_33651660;
					if (Recomp.TakePendingResume(33651684)) goto BB_33651684;
					if (Recomp.TakePendingResume(33651700)) goto BB_33651700;
					if (Recomp.TakePendingResume(33651720)) goto BB_33651720;
				}
				// Cycle accounting for this stretch comes first, so HandleEvents runs before any
				// register is touched once the counter has reached NextEvent.
				Scheduler.Cycles += CPUTiming.FetchCycles(33650848, 2, false) + CPUTiming.FetchCycles(33650880, 8, false);
				Recomp.NoteBlock(ctx, 33650872);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 33650872);
				// Saves R4, R5, R6, R7 and R14 in ascending words of a 20-byte frame below SP.
				// Every exit path reads the same five words back and adds 20 to R13, so the frame
				// layout and the set of scratch registers must stay matched.
				uint uVar1 = ctx.R13;
				uint uVar16 = uVar1 - 20;
				Memory.Write32(uVar16, ctx.R4);
				Memory.Write32(uVar16 + 4, ctx.R5);
				Memory.Write32(uVar16 + 8, ctx.R6);
				Memory.Write32(uVar16 + 12, ctx.R7);
				Memory.Write32(uVar16 + 16, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar16, 5, true);
				ctx.R13 = uVar1 - 20;
				// R14 now holds only the result sign, bit 31 of the XOR of both high words; the
				// real return address lives in the frame, and every packing step ORs this sign
				// into the result's high word.
				ctx.R14 = ctx.R1 ^ ctx.R3;
				ctx.R14 = ctx.R14 & 2147483648;
				// R12 receives the top 12 bits of A's high word: the sign at bit 11 and the 11-bit
				// biased exponent in bits 0–10.
				ctx.R12 = ctx.R1 >> 20;
				// Shifts R1:R0 left by 11 as one 64-bit value, so the 52 fraction bits occupy bits
				// 62..11 of the pair. Bit 63, which is bit 31 of R1, briefly holds the exponent's
				// lowest bit until the implicit one is written over it.
				ctx.R1 = ctx.R1 << 11;
				ctx.R1 = ctx.R1 | (ctx.R0 >> 21);
				ctx.R0 = ctx.R0 << 11;
				// Shifting left by 21 keeps only the exponent, top-aligned, and pushes the sign
				// out. A zero here means exponent 0, which covers both zero and subnormal values.
				uint uVar2 = ctx.R12 << 21;
				ctx.Z = uVar2 == 0;
				ctx.R6 = uVar2;
				if (!ctx.Z)
				{
					// Adding 0x200000 to the top-aligned exponent wraps to zero only when all
					// eleven bits are ones (0xFFE00000 + 0x200000 = 2^32). Z after this block
					// therefore flags an exponent of either 0 or 2047, and both cases leave for
					// BB_33651136.
					uint uVar17 = ctx.R6;
					uint uVar18 = 2097152;
					uint uVar19 = uVar17 + uVar18;
					ctx.Z = uVar19 == 0;
					ctx.V = (((int)((uVar17 ^ uVar19) & (uVar18 ^ uVar19)) < 0) ? 1 : 0) != 0;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651136, false);
					goto BB_33651136;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33650912, 8, false) + CPUTiming.FetchCycles(33650944, 1, false);
				// A is a normal number: the implicit leading one goes in at bit 63, and clearing
				// bit 11 of R12 leaves the biased exponent, from 1 to 2046.
				ctx.R1 = ctx.R1 | 2147483648;
				ctx.R12 = ctx.R12 & ~(uint)2048;
				// Unpacks B the same way, with R4 as its sign and exponent and R3:R2 as its
				// top-aligned fraction. A B exponent of 0 or 2047 goes to BB_33651208.
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R3 << 11;
				ctx.R3 = ctx.R3 | (ctx.R2 >> 21);
				ctx.R2 = ctx.R2 << 11;
				uint uVar3 = ctx.R4 << 21;
				ctx.Z = uVar3 == 0;
				ctx.R5 = uVar3;
				if (!ctx.Z)
				{
					uint uVar22 = ctx.R5;
					uint uVar23 = 2097152;
					uint uVar24 = uVar22 + uVar23;
					ctx.Z = uVar24 == 0;
					ctx.V = (((int)((uVar22 ^ uVar24) & (uVar23 ^ uVar24)) < 0) ? 1 : 0) != 0;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651208, false);
					goto BB_33651208;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33650944, 2, false);
				ctx.R3 = ctx.R3 | 2147483648;
				ctx.R4 = ctx.R4 & ~(uint)2048;
				// Shared multiply block. It expects both mantissas with bit 63 set and their
				// exponents in R12 and R4. After a subnormal has been normalized, its exponent can
				// be zero or negative when read as a signed value.
				BB_33650956: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33650944, 5, false) + CPUTiming.FetchCycles(33650976, 8, false) + CPUTiming.FetchCycles(33651008, 3, false);
				Recomp.NoteBlock(ctx, 33650956);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 33650956);
				// The summed exponent still carries twice the bias; BB_33651032 takes out the
				// extra.
				ctx.R12 = ctx.R4 + ctx.R12;
				// Forms the 128-bit product of A (R1:R0) and B (R3:R2) from four 32×32 partial
				// products. aL·bL gives the lowest word (R5) and a carry word, aL·bH and aH·bL add
				// into the second word (R4), and aH·bH adds into the top two words. Each C flag
				// carries a word's overflow upward, leaving the high 64 bits in R1:R0.
				ulong uVar31 = (ulong)(ctx.R0) * (ulong)(ctx.R2);
				ctx.R5 = (uint)uVar31;
				ctx.R4 = (uint)(uVar31 >> 32);
				ulong uVar32 = (ulong)(ctx.R0) * (ulong)(ctx.R3);
				ctx.R7 = (uint)uVar32;
				ctx.R6 = (uint)(uVar32 >> 32);
				uint uVar33 = ctx.R7;
				uint uVar34 = ctx.R4;
				uint uVar35 = uVar33 + uVar34;
				ctx.C = (uVar35 < uVar33) != false;
				ctx.R4 = uVar35;
				ctx.R6 = ctx.R6 + (1 * (ctx.C ? 1u : 0u));
				ulong uVar38 = (ulong)(ctx.R1) * (ulong)(ctx.R2);
				ctx.R7 = (uint)uVar38;
				ctx.R0 = (uint)(uVar38 >> 32);
				uint uVar39 = ctx.R7;
				uint uVar40 = ctx.R4;
				uint uVar41 = uVar39 + uVar40;
				ctx.C = (uVar41 < uVar39) != false;
				ctx.R4 = uVar41;
				uint uVar42 = ctx.R0;
				uint uVar43 = ctx.R6;
				uint uVar44 = 1 * (ctx.C ? 1u : 0u);
				uint uVar45 = uVar42 + uVar43 + uVar44;
				ctx.C = (((ulong)(uVar42) + (ulong)(uVar43) + (ulong)(uVar44)) > 0xFFFFFFFF) != false;
				ctx.R0 = uVar45;
				ulong uVar48 = (ulong)(ctx.R1) * (ulong)(ctx.R3);
				ctx.R7 = (uint)uVar48;
				ctx.R2 = (uint)(uVar48 >> 32);
				// The carry left by the second-word additions is folded into the top word before
				// aH·bH's low half is added to R0.
				ctx.R1 = ctx.R2 + (1 * (ctx.C ? 1u : 0u));
				uint uVar49 = ctx.R0;
				uint uVar50 = ctx.R7;
				uint uVar51 = uVar49 + uVar50;
				ctx.C = (uVar51 < uVar49) != false;
				ctx.R0 = uVar51;
				ctx.R1 = ctx.R1 + (1 * (ctx.C ? 1u : 0u));
				// Any set bit in the low 64 bits of the product is folded into bit 0 of R0 as a
				// sticky bit. Rounding then still sees the result as inexact even though those
				// bits are dropped.
				uint uVar54 = ctx.R4 | ctx.R5;
				ctx.Z = uVar54 == 0;
				ctx.R4 = uVar54;
				if (!ctx.Z)
				{
					ctx.R0 = ctx.R0 | 1;
				}
				uint uVar55 = ctx.R1;
				uint uVar56 = 0;
				uint uVar57 = uVar55 - uVar56;
				ctx.N = ((int)(uVar57) < 0) != false;
				ctx.V = (((int)((uVar55 ^ uVar56) & (uVar55 ^ uVar57)) < 0) ? 1 : 0) != 0;
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651032, false);
					goto BB_33651032;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651008, 3, false);
				ctx.R12 = ctx.R12 - 1;
				uint uVar58 = ctx.R0;
				uint uVar59 = ctx.R0;
				uint uVar60 = uVar58 + uVar59;
				ctx.C = (uVar60 < uVar58) != false;
				ctx.R0 = uVar60;
				ctx.R1 = ctx.R1 + ctx.R1 + (1 * (ctx.C ? 1u : 0u));
				// Net effect with the line below: exponent = eA + eB − 1022. Example: 1.5 × 1.0
				// has eA = eB = 1023, and the high product is 0x6000… with bit 63 clear. It is
				// shifted to 0xC000…, R12 becomes 2045, and 2045 + 2 − 1024 = 1023, giving 1.5.
				BB_33651032: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651008, 2, false) + CPUTiming.FetchCycles(33651040, 1, false);
				ctx.R12 = ctx.R12 + 2;
				uint uVar61 = ctx.R12 - 1024;
				ctx.N = ((int)(uVar61) < 0) != false;
				ctx.Z = uVar61 == 0;
				ctx.R12 = uVar61;
				// A packed exponent of zero or below cannot be stored as a normal number. Both the
				// negative case and the exact-zero case go to the underflow handling at
				// BB_33651444.
				if (ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651444, false);
					goto BB_33651444;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651040, 1, false);
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651444, false);
					goto BB_33651444;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651040, 3, false);
				// R12<<20 plus 0x100000 has bit 31 set exactly when R12 ≥ 2047 (2047<<20 =
				// 0x7FF00000, and adding 0x100000 gives 0x80000000). The largest value reachable
				// here, 3070, shifts to 0xBFE00000, which still fits. Overflow goes to
				// BB_33651700, which returns a signed infinity.
				ctx.R6 = ctx.R12 << 20;
				uint uVar62 = ctx.R6;
				uint uVar63 = 1048576;
				uint uVar64 = uVar62 + uVar63;
				ctx.N = ((int)(uVar64) < 0) != false;
				ctx.Z = uVar64 == 0;
				ctx.C = (uVar64 < uVar62) != false;
				ctx.V = (((int)((uVar62 ^ uVar64) & (uVar63 ^ uVar64)) < 0) ? 1 : 0) != 0;
				if (ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651700, false);
					goto BB_33651700;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651040, 3, false) + CPUTiming.FetchCycles(33651072, 5, false);
				// Packs the normal result. R2 receives the 11 low bits that are about to be
				// dropped, top-aligned, so the round bit sits at bit 31 and the rest lies below
				// it. R0 becomes the fraction's low word. R1+R1 discards the implicit one, the
				// shift by 12 places the 20 upper fraction bits, and then the sign and the
				// exponent (R12<<20) are ORed in.
				uint uVar65 = ctx.R0 << 21;
				ctx.N = ((int)(uVar65) < 0) != false;
				ctx.Z = uVar65 == 0;
				ctx.C = (ctx.R0 & 2048) != 0;
				ctx.R2 = uVar65;
				ctx.R0 = ctx.R0 >> 11;
				ctx.R0 = ctx.R0 | (ctx.R1 << 21);
				ctx.R1 = ctx.R1 + ctx.R1;
				ctx.R1 = ctx.R14 | (ctx.R1 >> 12);
				ctx.R1 = ctx.R1 | (ctx.R12 << 20);
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar66 = ctx.R13;
					uint uVar67 = uVar66;
					ctx.R4 = Memory.Read32(uVar67);
					ctx.R5 = Memory.Read32(uVar67 + 4);
					ctx.R6 = Memory.Read32(uVar67 + 8);
					ctx.R7 = Memory.Read32(uVar67 + 12);
					ctx.R14 = Memory.Read32(uVar67 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar67, 5, false);
					ctx.R13 = uVar66 + 20;
				}
				// Return dispatch, shared by all exits. A target equal to uVar9 is an ordinary
				// return: bit 5 of the CPSR (the Thumb state bit) is set from bit 0 of the
				// reloaded R14. Any other target that matches a block label continues there. One
				// that falls in the range checked below but matches no label raises JumpError.
				// Everything else goes through IndirectJump and then TailJump with the reloaded
				// R14 and uVar9.
				if (ctx.Z)
				{
					uint uVar8 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar8, (uVar8 & 1) != 0);
					if ((uVar8 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar8 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						// The unsigned subtraction wraps for addresses below the start value, so
						// this single comparison tests both ends of the range.
						if ((uVar8 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651088, uVar8);
						uint uVar178 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar8);
						Recomp.TailJump(ctx, uVar178, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651072, 3, false);
				// The round bit (bit 31 of the dropped bits) is clear, so the remainder is below
				// half a unit in the last place and the truncated value is kept.
				uint uVar4 = ctx.R2 & 2147483648;
				ctx.N = ((int)(uVar4) < 0) != false;
				ctx.Z = uVar4 == 0;
				ctx.C = (true) != false;
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar69 = ctx.R13;
					uint uVar70 = uVar69;
					ctx.R4 = Memory.Read32(uVar70);
					ctx.R5 = Memory.Read32(uVar70 + 4);
					ctx.R6 = Memory.Read32(uVar70 + 8);
					ctx.R7 = Memory.Read32(uVar70 + 12);
					ctx.R14 = Memory.Read32(uVar70 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar70, 5, false);
					ctx.R13 = uVar69 + 20;
				}
				if (ctx.Z)
				{
					uint uVar12 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, (uVar12 & 1) != 0);
					if ((uVar12 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar12 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						if ((uVar12 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651100, uVar12);
						uint uVar179 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar12);
						Recomp.TailJump(ctx, uVar179, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651104, 4, false);
				// Shifting the round bit out leaves only the bits below it. If they are all zero,
				// the result is an exact tie, and R0 & 1 decides it: an even result is kept (Z
				// set) and an odd one is rounded up. Above half, Z is clear and the code rounds
				// up.
				uint uVar5 = ctx.R2 << 1;
				ctx.N = ((int)(uVar5) < 0) != false;
				ctx.Z = uVar5 == 0;
				ctx.C = (ctx.R2 & 2147483648) != 0;
				ctx.R2 = uVar5;
				if (ctx.Z)
				{
					uint uVar72 = ctx.R0 & 1;
					ctx.N = ((int)(uVar72) < 0) != false;
					ctx.Z = uVar72 == 0;
					ctx.R2 = uVar72;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar74 = ctx.R13;
					uint uVar75 = uVar74;
					ctx.R4 = Memory.Read32(uVar75);
					ctx.R5 = Memory.Read32(uVar75 + 4);
					ctx.R6 = Memory.Read32(uVar75 + 8);
					ctx.R7 = Memory.Read32(uVar75 + 12);
					ctx.R14 = Memory.Read32(uVar75 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar75, 5, false);
					ctx.R13 = uVar74 + 20;
				}
				if (ctx.Z)
				{
					uint uVar13 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar13, (uVar13 & 1) != 0);
					if ((uVar13 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar13 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						if ((uVar13 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651116, uVar13);
						uint uVar180 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar13);
						Recomp.TailJump(ctx, uVar180, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651104, 4, false);
				// Rounds up by adding 1 to the low word and carrying into R1. A carry out of the
				// 52 fraction bits raises the exponent field. From exponent 2046 with an all-ones
				// fraction, this produces the 0x7FF00000 high word, so rounding can itself
				// overflow to infinity.
				uint uVar76 = ctx.R0;
				uint uVar77 = 1;
				uint uVar78 = uVar76 + uVar77;
				ctx.N = ((int)(uVar78) < 0) != false;
				ctx.Z = uVar78 == 0;
				ctx.C = (uVar78 < uVar76) != false;
				ctx.V = (((int)((uVar76 ^ uVar78) & (uVar77 ^ uVar78)) < 0) ? 1 : 0) != 0;
				ctx.R0 = uVar78;
				ctx.R1 = ctx.R1 + (1 * (ctx.C ? 1u : 0u));
				uint uVar79 = ctx.R13;
				uint uVar80 = uVar79;
				ctx.R4 = Memory.Read32(uVar80);
				ctx.R5 = Memory.Read32(uVar80 + 4);
				ctx.R6 = Memory.Read32(uVar80 + 8);
				ctx.R7 = Memory.Read32(uVar80 + 12);
				ctx.R14 = Memory.Read32(uVar80 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar80, 5, false);
				ctx.R13 = uVar79 + 20;
				uint uVar73 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar73, (uVar73 & 1) != 0);
				if ((uVar73 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar73 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar73 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651132, uVar73);
					uint uVar212 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar73);
					Recomp.TailJump(ctx, uVar212, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// A's exponent is 0 or 2047. Clearing the sign bit leaves the exponent, and zero
				// means A is zero or subnormal, handled at BB_33651228.
				BB_33651136: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651136, 2, false);
				uint uVar10 = ctx.R12 & ~(uint)2048;
				ctx.Z = uVar10 == 0;
				ctx.R12 = uVar10;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651228, false);
					goto BB_33651228;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651136, 2, false);
				// A's exponent is 2047. Shifting R1 left by one drops bit 31, the exponent's low
				// bit that is set here, so what remains is A's 52 fraction bits; nonzero means A
				// is a NaN and the result is the NaN pattern.
				uint uVar84 = ctx.R0 | (ctx.R1 << 1);
				ctx.N = ((int)(uVar84) < 0) != false;
				ctx.Z = uVar84 == 0;
				ctx.C = (ctx.R1 & 2147483648) != 0;
				ctx.R6 = uVar84;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651624, false);
					goto BB_33651624;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651136, 4, false) + CPUTiming.FetchCycles(33651168, 2, false);
				// A is infinite. B is unpacked to choose between results. A zero exponent goes to
				// BB_33651196. A normal B gives infinity. A B exponent of 2047 gives infinity when
				// its fraction is zero and NaN otherwise.
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R3 << 11;
				ctx.R3 = ctx.R3 | (ctx.R2 >> 21);
				ctx.R2 = ctx.R2 << 11;
				uint uVar11 = ctx.R4 << 21;
				ctx.Z = uVar11 == 0;
				ctx.C = (ctx.R4 & 2048) != 0;
				ctx.R5 = uVar11;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651196, false);
					goto BB_33651196;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651168, 2, false);
				uint uVar87 = ctx.R5;
				uint uVar88 = 2097152;
				uint uVar89 = uVar87 + uVar88;
				ctx.N = ((int)(uVar89) < 0) != false;
				ctx.Z = uVar89 == 0;
				ctx.C = (uVar89 < uVar87) != false;
				ctx.V = (((int)((uVar87 ^ uVar89) & (uVar88 ^ uVar89)) < 0) ? 1 : 0) != 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651604, false);
					goto BB_33651604;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651168, 2, false);
				uint uVar90 = ctx.R2 | (ctx.R3 << 1);
				ctx.N = ((int)(uVar90) < 0) != false;
				ctx.Z = uVar90 == 0;
				ctx.C = (ctx.R3 & 2147483648) != 0;
				ctx.R5 = uVar90;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651604, false);
					goto BB_33651604;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651168, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(33651624, false);
				goto BB_33651624;
				// A is infinite and B's exponent is zero. R3 bit 31 is zero here, so R3 | R2 is
				// B's whole fraction. Zero means infinity times zero, which gives the NaN at
				// BB_33651644; a subnormal B gives a signed infinity.
				BB_33651196: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651168, 1, false) + CPUTiming.FetchCycles(33651200, 1, false);
				uint uVar91 = ctx.R3 | ctx.R2;
				ctx.N = ((int)(uVar91) < 0) != false;
				ctx.Z = uVar91 == 0;
				ctx.R5 = uVar91;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651644, false);
					goto BB_33651644;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651200, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(33651604, false);
				goto BB_33651604;
				// Reached when A is finite and nonzero (normal, or a subnormal already normalized
				// through BB_33651292) and B's exponent is 0 or 2047. A zero exponent goes to
				// BB_33651376 to test for zero or normalize B.
				BB_33651208: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651200, 2, false);
				Recomp.NoteBlock(ctx, 33651208);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 33651208);
				uint uVar92 = ctx.R4 & ~(uint)2048;
				ctx.Z = uVar92 == 0;
				ctx.R4 = uVar92;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651376, false);
					goto BB_33651376;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651200, 2, false);
				// B's exponent is 2047. With bit 31 of R3 (the exponent's low bit) shifted out, a
				// nonzero fraction makes B a NaN; a zero fraction makes it infinite, giving a
				// signed infinity.
				uint uVar93 = ctx.R2 | (ctx.R3 << 1);
				ctx.N = ((int)(uVar93) < 0) != false;
				ctx.Z = uVar93 == 0;
				ctx.C = (ctx.R3 & 2147483648) != 0;
				ctx.R6 = uVar93;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651624, false);
					goto BB_33651624;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651200, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(33651604, false);
				goto BB_33651604;
				// A's exponent is zero. A zero fraction means A is ±0, handled at BB_33651332.
				// Otherwise A is subnormal: it takes effective exponent 1 and has no implicit one,
				// so its mantissa must be shifted up until bit 63 is set.
				BB_33651228: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651200, 1, false) + CPUTiming.FetchCycles(33651232, 1, false);
				uint uVar94 = ctx.R0 | (ctx.R1 << 1);
				ctx.Z = uVar94 == 0;
				ctx.R6 = uVar94;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651332, false);
					goto BB_33651332;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651232, 3, false);
				// With R1 zero, the whole high word is empty. The mantissa moves up one word (R1 =
				// R0, R0 = 0) and the exponent drops by 32, from 1 to −31. If the moved word
				// already has bit 31 set, normalization is complete.
				ctx.R12 = 1;
				uint uVar96 = ctx.R1;
				uint uVar97 = 0;
				uint uVar98 = uVar96 - uVar97;
				ctx.Z = uVar98 == 0;
				ctx.C = (uVar96 >= uVar97) != false;
				ctx.V = (((int)((uVar96 ^ uVar97) & (uVar96 ^ uVar98)) < 0) ? 1 : 0) != 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651264, false);
					goto BB_33651264;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651232, 4, false);
				ctx.R12 = ctx.R12 - 32;
				uint uVar99 = ctx.R0;
				ctx.N = ((int)(uVar99) < 0) != false;
				ctx.R1 = uVar99;
				ctx.R0 = 0;
				if (ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651292, false);
					goto BB_33651292;
				}
				// Normalizes R1:R0 with a leading-zero count. R1 is nonzero with bit 31 clear, so
				// the count is between 1 and 31 and both shift amounts stay within a word.
				// Example: R1 = 1, R0 = 0 gives a count of 31, R1 becomes 0x80000000, and R12
				// becomes 1 − 31 = −30.
				BB_33651264: ;
				Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33651264, 7, false);
				ctx.R6 = uint.LeadingZeroCount(ctx.R1);
				ctx.R1 = Shifter.LSL(ctx.R1, ctx.R6 & 0xFF);
				ctx.R6 = 32 - ctx.R6;
				ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R6 & 0xFF);
				ctx.R6 = 32 - ctx.R6;
				ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 0xFF);
				ctx.R12 = ctx.R12 - ctx.R6;
				// Unpacks B once A has been normalized. A special B exponent goes to BB_33651208;
				// otherwise the implicit one is set and the multiply block runs with A's adjusted
				// exponent.
				BB_33651292: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651264, 1, false) + CPUTiming.FetchCycles(33651296, 6, false);
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R3 << 11;
				ctx.R3 = ctx.R3 | (ctx.R2 >> 21);
				ctx.R2 = ctx.R2 << 11;
				uint uVar100 = ctx.R4 << 21;
				ctx.Z = uVar100 == 0;
				ctx.R5 = uVar100;
				if (!ctx.Z)
				{
					uint uVar103 = ctx.R5;
					uint uVar104 = 2097152;
					uint uVar105 = uVar103 + uVar104;
					ctx.Z = uVar105 == 0;
					ctx.V = (((int)((uVar103 ^ uVar105) & (uVar104 ^ uVar105)) < 0) ? 1 : 0) != 0;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651208, false);
					goto BB_33651208;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651296, 2, false) + CPUTiming.FetchCycles(33651328, 1, false);
				ctx.R3 = ctx.R3 | 2147483648;
				ctx.R4 = ctx.R4 & ~(uint)2048;
				Scheduler.Cycles += CPUTiming.JumpCycles(33650956, false);
				goto BB_33650956;
				// A is ±0. B is unpacked only to classify it. A zero or subnormal B, or any normal
				// B, gives a signed zero. A B exponent of 2047 gives NaN in both cases: zero times
				// infinity, or a NaN operand.
				BB_33651332: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651328, 6, false);
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R3 << 11;
				ctx.R3 = ctx.R3 | (ctx.R2 >> 21);
				ctx.R2 = ctx.R2 << 11;
				uint uVar106 = ctx.R4 << 21;
				ctx.N = ((int)(uVar106) < 0) != false;
				ctx.Z = uVar106 == 0;
				ctx.C = (ctx.R4 & 2048) != 0;
				ctx.R5 = uVar106;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651720, false);
					goto BB_33651720;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651328, 1, false) + CPUTiming.FetchCycles(33651360, 1, false);
				uint uVar107 = ctx.R5;
				uint uVar108 = 2097152;
				uint uVar109 = uVar107 + uVar108;
				ctx.N = ((int)(uVar109) < 0) != false;
				ctx.Z = uVar109 == 0;
				ctx.C = (uVar109 < uVar107) != false;
				ctx.V = (((int)((uVar107 ^ uVar109) & (uVar108 ^ uVar109)) < 0) ? 1 : 0) != 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651720, false);
					goto BB_33651720;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651360, 2, false);
				uint uVar110 = ctx.R2 | (ctx.R3 << 1);
				ctx.N = ((int)(uVar110) < 0) != false;
				ctx.Z = uVar110 == 0;
				ctx.C = (ctx.R3 & 2147483648) != 0;
				ctx.R6 = uVar110;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651644, false);
					goto BB_33651644;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651360, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(33651624, false);
				goto BB_33651624;
				// B's exponent is zero. A zero fraction means B is ±0 and the result is a signed
				// zero. Otherwise B is normalized the same way as A at BB_33651228, with effective
				// exponent 1 held in R4.
				BB_33651376: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651360, 2, false);
				uint uVar111 = ctx.R2 | (ctx.R3 << 1);
				ctx.N = ((int)(uVar111) < 0) != false;
				ctx.Z = uVar111 == 0;
				ctx.C = (ctx.R3 & 2147483648) != 0;
				ctx.R5 = uVar111;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651720, false);
					goto BB_33651720;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651360, 2, false) + CPUTiming.FetchCycles(33651392, 1, false);
				ctx.R4 = 1;
				uint uVar112 = ctx.R3;
				uint uVar113 = 0;
				uint uVar114 = uVar112 - uVar113;
				ctx.Z = uVar114 == 0;
				ctx.C = (uVar112 >= uVar113) != false;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651412, false);
					goto BB_33651412;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651392, 4, false);
				// B's high word is empty: its low word moves up, the exponent drops by 32, and an
				// already-set bit 31 sends B straight to the multiply.
				ctx.R4 = ctx.R4 - 32;
				uint uVar115 = ctx.R2;
				ctx.N = ((int)(uVar115) < 0) != false;
				ctx.R3 = uVar115;
				ctx.R2 = 0;
				if (ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33650956, false);
					goto BB_33650956;
				}
				// Leading-zero normalization of R3:R2, lowering R4 by the shift amount. As with A,
				// the count lies between 1 and 31, after which the multiply block runs.
				BB_33651412: ;
				Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33651392, 3, false) + CPUTiming.FetchCycles(33651424, 5, false);
				ctx.R6 = uint.LeadingZeroCount(ctx.R3);
				ctx.R3 = Shifter.LSL(ctx.R3, ctx.R6 & 0xFF);
				ctx.R6 = 32 - ctx.R6;
				ctx.R3 = ctx.R3 | Shifter.LSR(ctx.R2, ctx.R6 & 0xFF);
				ctx.R6 = 32 - ctx.R6;
				ctx.R2 = Shifter.LSL(ctx.R2, ctx.R6 & 0xFF);
				ctx.R4 = ctx.R4 - ctx.R6;
				Scheduler.Cycles += CPUTiming.JumpCycles(33650956, false);
				goto BB_33650956;
				// The result exponent R12 is zero or negative. At exactly −52, the code goes to
				// BB_33651596. Below −52, even rounding cannot reach the smallest subnormal, and a
				// signed zero is returned.
				BB_33651444: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651424, 2, false);
				uint uVar116 = ctx.R12;
				uint uVar117 = 52;
				uint uVar118 = uVar116 + uVar117;
				ctx.N = ((int)(uVar118) < 0) != false;
				ctx.Z = uVar118 == 0;
				ctx.C = (uVar118 < uVar116) != false;
				ctx.V = (((int)((uVar116 ^ uVar118) & (uVar117 ^ uVar118)) < 0) ? 1 : 0) != 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651596, false);
					goto BB_33651596;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651424, 1, false);
				if (ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33651684, false);
					goto BB_33651684;
				}
				Scheduler.Cycles += 6 + CPUTiming.FetchCycles(33651456, 8, false) + CPUTiming.FetchCycles(33651488, 8, false) + CPUTiming.FetchCycles(33651520, 8, false);
				// For R12 from −51 to 0 the result is subnormal. The mantissa must move right by
				// 12 − R12: 11 for the normal packing plus 1 − R12, because subnormals use
				// effective exponent 1 with no implicit one. A copy in R2:R3 (high, low) is
				// shifted left by 64 − (12 − R12) = R12 + 52, which leaves exactly the bits the
				// right shift will drop, top-aligned in R2.
				ctx.R2 = ctx.R1;
				ctx.R3 = ctx.R0;
				ctx.R4 = ctx.R12 + 52;
				uint uVar120 = ctx.R4;
				uint uVar121 = 32;
				uint uVar122 = uVar120 - uVar121;
				ctx.N = ((int)(uVar122) < 0) != false;
				ctx.C = (uVar120 >= uVar121) != false;
				ctx.V = (((int)((uVar120 ^ uVar121) & (uVar120 ^ uVar122)) < 0) ? 1 : 0) != 0;
				// Shift amounts of 32 or more are handled by moving the low word into the high
				// one, zeroing the low word and subtracting 32, so the remaining shift is below
				// 32.
				if (ctx.N == ctx.V)
				{
					ctx.R2 = ctx.R3;
				}
				if (ctx.N == ctx.V)
				{
					ctx.R3 = 0;
				}
				if (ctx.N == ctx.V)
				{
					ctx.R4 = ctx.R4 - 32;
				}
				ctx.R5 = 32 - ctx.R4;
				ctx.R2 = Shifter.LSL(ctx.R2, ctx.R4 & 0xFF);
				ctx.R2 = ctx.R2 | Shifter.LSR(ctx.R3, ctx.R5 & 0xFF);
				uint uVar123 = Shifter.LSL(ctx.R3, ctx.R4 & 0xFF);
				ctx.Z = uVar123 == 0;
				ctx.R3 = uVar123;
				// Dropped bits below the top word are folded into bit 0 of R2 as a sticky bit for
				// the rounding tests that follow.
				if (!ctx.Z)
				{
					ctx.R2 = ctx.R2 | 1;
				}
				// Example: R12 = −1 gives a right shift of 13. The copy's shift of 51 becomes 19
				// after moving a word, so R2 = R0<<19 holds R0's low 13 bits at bits 19–31. R1:R0
				// is shifted right by 13, and the sign is ORed into R1.
				ctx.R12 = 12 - ctx.R12;
				uint uVar128 = ctx.R12;
				uint uVar129 = 32;
				uint uVar130 = uVar128 - uVar129;
				ctx.N = ((int)(uVar130) < 0) != false;
				ctx.V = (((int)((uVar128 ^ uVar129) & (uVar128 ^ uVar130)) < 0) ? 1 : 0) != 0;
				if (ctx.N == ctx.V)
				{
					ctx.R0 = ctx.R1;
				}
				if (ctx.N == ctx.V)
				{
					ctx.R1 = 0;
				}
				if (ctx.N == ctx.V)
				{
					ctx.R12 = ctx.R12 - 32;
				}
				ctx.R4 = 32 - ctx.R12;
				ctx.R0 = Shifter.LSR(ctx.R0, ctx.R12 & 0xFF);
				ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R4 & 0xFF);
				// Since the right shift is at least 12, the former implicit one lands at bit 19 of
				// R1 or below. The exponent field stays zero, as the subnormal encoding requires.
				ctx.R1 = ctx.R14 | Shifter.LSR(ctx.R1, ctx.R12 & 0xFF);
				uint uVar137 = ctx.R2;
				uint uVar138 = 0;
				uint uVar139 = uVar137 - uVar138;
				ctx.N = ((int)(uVar139) < 0) != false;
				ctx.Z = uVar139 == 0;
				ctx.C = (uVar137 >= uVar138) != false;
				ctx.V = (((int)((uVar137 ^ uVar138) & (uVar137 ^ uVar139)) < 0) ? 1 : 0) != 0;
				// Rounding follows the normal path: exact results and those below half are
				// returned as is, ties go to even, and the rest round up. A round-up carry out of
				// the largest subnormal fraction sets the exponent field to 1, giving the smallest
				// normal number.
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar178 = ctx.R13;
					uint uVar179 = uVar178;
					ctx.R4 = Memory.Read32(uVar179);
					ctx.R5 = Memory.Read32(uVar179 + 4);
					ctx.R6 = Memory.Read32(uVar179 + 8);
					ctx.R7 = Memory.Read32(uVar179 + 12);
					ctx.R14 = Memory.Read32(uVar179 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar179, 5, false);
					ctx.R13 = uVar178 + 20;
				}
				if (ctx.Z)
				{
					uint uVar176 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar176, (uVar176 & 1) != 0);
					if ((uVar176 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar176 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						if ((uVar176 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651548, uVar176);
						uint uVar18 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar176);
						Recomp.TailJump(ctx, uVar18, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651552, 3, false);
				uint uVar6 = ctx.R2 & 2147483648;
				ctx.N = ((int)(uVar6) < 0) != false;
				ctx.Z = uVar6 == 0;
				ctx.C = (true) != false;
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar182 = ctx.R13;
					uint uVar183 = uVar182;
					ctx.R4 = Memory.Read32(uVar183);
					ctx.R5 = Memory.Read32(uVar183 + 4);
					ctx.R6 = Memory.Read32(uVar183 + 8);
					ctx.R7 = Memory.Read32(uVar183 + 12);
					ctx.R14 = Memory.Read32(uVar183 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar183, 5, false);
					ctx.R13 = uVar182 + 20;
				}
				if (ctx.Z)
				{
					uint uVar22 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar22, (uVar22 & 1) != 0);
					if ((uVar22 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar22 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						if ((uVar22 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651560, uVar22);
						uint uVar186 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar22);
						Recomp.TailJump(ctx, uVar186, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33651552, 4, false);
				uint uVar7 = ctx.R2 << 1;
				ctx.N = ((int)(uVar7) < 0) != false;
				ctx.Z = uVar7 == 0;
				ctx.C = (ctx.R2 & 2147483648) != 0;
				ctx.R2 = uVar7;
				if (ctx.Z)
				{
					uint uVar188 = ctx.R0 & 1;
					ctx.N = ((int)(uVar188) < 0) != false;
					ctx.Z = uVar188 == 0;
					ctx.R2 = uVar188;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles++;
					uint uVar190 = ctx.R13;
					uint uVar191 = uVar190;
					ctx.R4 = Memory.Read32(uVar191);
					ctx.R5 = Memory.Read32(uVar191 + 4);
					ctx.R6 = Memory.Read32(uVar191 + 8);
					ctx.R7 = Memory.Read32(uVar191 + 12);
					ctx.R14 = Memory.Read32(uVar191 + 16);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar191, 5, false);
					ctx.R13 = uVar190 + 20;
				}
				if (ctx.Z)
				{
					uint uVar26 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar26, (uVar26 & 1) != 0);
					if ((uVar26 & ~(uint)1) != uVar9)
					{
						switch ((int)(uVar26 & ~(uint)1))
						{
							case 33650956: goto BB_33650956;
							case 33651032: goto BB_33651032;
							case 33651136: goto BB_33651136;
							case 33651196: goto BB_33651196;
							case 33651208: goto BB_33651208;
							case 33651228: goto BB_33651228;
							case 33651264: goto BB_33651264;
							case 33651292: goto BB_33651292;
							case 33651332: goto BB_33651332;
							case 33651376: goto BB_33651376;
							case 33651412: goto BB_33651412;
							case 33651444: goto BB_33651444;
							case 33651596: goto BB_33651596;
							case 33651604: goto BB_33651604;
							case 33651624: goto BB_33651624;
							case 33651644: goto BB_33651644;
							case 33651660: goto BB_33651660;
							case 33651684: goto BB_33651684;
							case 33651700: goto BB_33651700;
							case 33651720: goto BB_33651720;
						}
						if ((uVar26 & ~(uint)1) - 33650874 < 866)
							throw Recomp.JumpError(nameof(FUN_020178B8), 33651576, uVar26);
						uint uVar196 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar26);
						Recomp.TailJump(ctx, uVar196, uVar9);
					}
					ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
					return;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651552, 1, false) + CPUTiming.FetchCycles(33651584, 3, false);
				uint uVar201 = ctx.R0;
				uint uVar202 = 1;
				uint uVar203 = uVar201 + uVar202;
				ctx.N = ((int)(uVar203) < 0) != false;
				ctx.Z = uVar203 == 0;
				ctx.C = (uVar203 < uVar201) != false;
				ctx.V = (((int)((uVar201 ^ uVar203) & (uVar202 ^ uVar203)) < 0) ? 1 : 0) != 0;
				ctx.R0 = uVar203;
				ctx.R1 = ctx.R1 + (1 * (ctx.C ? 1u : 0u));
				uint uVar204 = ctx.R13;
				uint uVar205 = uVar204;
				ctx.R4 = Memory.Read32(uVar205);
				ctx.R5 = Memory.Read32(uVar205 + 4);
				ctx.R6 = Memory.Read32(uVar205 + 8);
				ctx.R7 = Memory.Read32(uVar205 + 12);
				ctx.R14 = Memory.Read32(uVar205 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar205, 5, false);
				ctx.R13 = uVar204 + 20;
				uint uVar200 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar200, (uVar200 & 1) != 0);
				if ((uVar200 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar200 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar200 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651592, uVar200);
					uint uVar241 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar200);
					Recomp.TailJump(ctx, uVar241, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// R12 is exactly −52, so every mantissa bit would be shifted out. Bit 63, which is
				// always set after normalization, is worth exactly half the smallest subnormal.
				// ORing R0 with R1<<1 only tests whether any lower bit is set; the bits are mixed,
				// but only zero versus nonzero matters at BB_33651660.
				BB_33651596: ;
				Scheduler.Cycles += CPUTiming.FetchCycles(33651584, 2, false);
				ctx.R0 = ctx.R0 | (ctx.R1 << 1);
				Scheduler.Cycles += CPUTiming.JumpCycles(33651660, false);
				goto BB_33651660;
				// Returns a signed infinity: exponent field all ones (0x7FF00000) with a zero
				// fraction. The constant is charged the timing of a word read but is assigned
				// directly, not read from memory.
				BB_33651604: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651584, 3, false) + CPUTiming.FetchCycles(33651616, 2, false);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33651736);
				ctx.R1 = 2146435072;
				ctx.R1 = ctx.R14 | ctx.R1;
				ctx.R0 = 0;
				uint uVar206 = ctx.R13;
				uint uVar207 = uVar206;
				ctx.R4 = Memory.Read32(uVar207);
				ctx.R5 = Memory.Read32(uVar207 + 4);
				ctx.R6 = Memory.Read32(uVar207 + 8);
				ctx.R7 = Memory.Read32(uVar207 + 12);
				ctx.R14 = Memory.Read32(uVar207 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar207, 5, false);
				ctx.R13 = uVar206 + 20;
				uint uVar29 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar29, (uVar29 & 1) != 0);
				if ((uVar29 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar29 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar29 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651620, uVar29);
					uint uVar277 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar29);
					Recomp.TailJump(ctx, uVar277, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// Returns the NaN pattern R1 = 0x7FFFFFFF, R0 = 0xFFFFFFFF (exponent all ones,
				// fraction nonzero), without the computed sign. It is reached when an operand is a
				// NaN or when infinity is multiplied by a finite nonzero value whose exponent is
				// 2047.
				BB_33651624: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651616, 5, false);
				ctx.R1 = ctx.R3;
				ctx.R0 = 4294967295;
				ctx.R1 = ctx.R0 & 2147483647;
				uint uVar281 = ctx.R13;
				uint uVar282 = uVar281;
				ctx.R4 = Memory.Read32(uVar282);
				ctx.R5 = Memory.Read32(uVar282 + 4);
				ctx.R6 = Memory.Read32(uVar282 + 8);
				ctx.R7 = Memory.Read32(uVar282 + 12);
				ctx.R14 = Memory.Read32(uVar282 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar282, 5, false);
				ctx.R13 = uVar281 + 20;
				uint uVar279 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar279, (uVar279 & 1) != 0);
				if ((uVar279 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar279 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar279 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651640, uVar279);
					uint uVar361 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar279);
					Recomp.TailJump(ctx, uVar361, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// Returns the same NaN pattern as BB_33651624. It is reached for infinity times
				// zero, and for zero times an infinity or a NaN.
				BB_33651644: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651616, 1, false) + CPUTiming.FetchCycles(33651648, 3, false);
				ctx.R0 = 4294967295;
				ctx.R1 = ctx.R0 & 2147483647;
				uint uVar365 = ctx.R13;
				uint uVar366 = uVar365;
				ctx.R4 = Memory.Read32(uVar366);
				ctx.R5 = Memory.Read32(uVar366 + 4);
				ctx.R6 = Memory.Read32(uVar366 + 8);
				ctx.R7 = Memory.Read32(uVar366 + 12);
				ctx.R14 = Memory.Read32(uVar366 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar366, 5, false);
				ctx.R13 = uVar365 + 20;
				uint uVar363 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar363, (uVar363 & 1) != 0);
				if ((uVar363 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar363 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar363 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651656, uVar363);
					uint uVar445 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar363);
					Recomp.TailJump(ctx, uVar445, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// Ends the R12 = −52 case. Anything below bit 63 being set puts the value above
				// half the smallest subnormal, so R0 = 1 gives that subnormal with the product's
				// sign. Otherwise the exact tie rounds to even, which is a signed zero.
				BB_33651660: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651648, 5, false) + CPUTiming.FetchCycles(33651680, 1, false);
				uint uVar447 = ctx.R0;
				ctx.N = ((int)(uVar447) < 0) != false;
				ctx.Z = uVar447 == 0;
				ctx.R2 = uVar447;
				ctx.R1 = ctx.R14;
				ctx.R0 = 0;
				if (!ctx.Z)
				{
					ctx.R0 = ctx.R0 + 1;
				}
				uint uVar448 = ctx.R13;
				uint uVar449 = uVar448;
				ctx.R4 = Memory.Read32(uVar449);
				ctx.R5 = Memory.Read32(uVar449 + 4);
				ctx.R6 = Memory.Read32(uVar449 + 8);
				ctx.R7 = Memory.Read32(uVar449 + 12);
				ctx.R14 = Memory.Read32(uVar449 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar449, 5, false);
				ctx.R13 = uVar448 + 20;
				uint uVar446 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar446, (uVar446 & 1) != 0);
				if ((uVar446 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar446 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar446 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651680, uVar446);
					uint uVar529 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar446);
					Recomp.TailJump(ctx, uVar529, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// The result exponent is below −52, so the product is under half the smallest
				// subnormal and becomes a zero that keeps the product's sign.
				BB_33651684: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651680, 4, false);
				ctx.R1 = ctx.R14;
				ctx.R0 = 0;
				uint uVar533 = ctx.R13;
				uint uVar534 = uVar533;
				ctx.R4 = Memory.Read32(uVar534);
				ctx.R5 = Memory.Read32(uVar534 + 4);
				ctx.R6 = Memory.Read32(uVar534 + 8);
				ctx.R7 = Memory.Read32(uVar534 + 12);
				ctx.R14 = Memory.Read32(uVar534 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar534, 5, false);
				ctx.R13 = uVar533 + 20;
				uint uVar531 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar531, (uVar531 & 1) != 0);
				if ((uVar531 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar531 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar531 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651696, uVar531);
					uint uVar608 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar531);
					Recomp.TailJump(ctx, uVar608, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// The packed exponent reached 2047 or more, so the product overflows to a signed
				// infinity, built the same way as in BB_33651604.
				BB_33651700: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651680, 3, false) + CPUTiming.FetchCycles(33651712, 2, false);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33651736);
				ctx.R1 = 2146435072;
				ctx.R1 = ctx.R14 | ctx.R1;
				ctx.R0 = 0;
				uint uVar612 = ctx.R13;
				uint uVar613 = uVar612;
				ctx.R4 = Memory.Read32(uVar613);
				ctx.R5 = Memory.Read32(uVar613 + 4);
				ctx.R6 = Memory.Read32(uVar613 + 8);
				ctx.R7 = Memory.Read32(uVar613 + 12);
				ctx.R14 = Memory.Read32(uVar613 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar613, 5, false);
				ctx.R13 = uVar612 + 20;
				uint uVar610 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar610, (uVar610 & 1) != 0);
				if ((uVar610 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar610 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar610 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651716, uVar610);
					uint uVar691 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar610);
					Recomp.TailJump(ctx, uVar691, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
				return;
				// Returns a signed zero when one operand is ±0 and the other is finite: R1 holds
				// only the product sign and R0 is zero.
				BB_33651720: ;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33651712, 4, false);
				ctx.R1 = ctx.R14;
				ctx.R0 = 0;
				uint uVar694 = ctx.R13;
				uint uVar695 = uVar694;
				ctx.R4 = Memory.Read32(uVar695);
				ctx.R5 = Memory.Read32(uVar695 + 4);
				ctx.R6 = Memory.Read32(uVar695 + 8);
				ctx.R7 = Memory.Read32(uVar695 + 12);
				ctx.R14 = Memory.Read32(uVar695 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar695, 5, false);
				ctx.R13 = uVar694 + 20;
				uint uVar693 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar693, (uVar693 & 1) != 0);
				if ((uVar693 & ~(uint)1) != uVar9)
				{
					switch ((int)(uVar693 & ~(uint)1))
					{
						case 33650956: goto BB_33650956;
						case 33651032: goto BB_33651032;
						case 33651136: goto BB_33651136;
						case 33651196: goto BB_33651196;
						case 33651208: goto BB_33651208;
						case 33651228: goto BB_33651228;
						case 33651264: goto BB_33651264;
						case 33651292: goto BB_33651292;
						case 33651332: goto BB_33651332;
						case 33651376: goto BB_33651376;
						case 33651412: goto BB_33651412;
						case 33651444: goto BB_33651444;
						case 33651596: goto BB_33651596;
						case 33651604: goto BB_33651604;
						case 33651624: goto BB_33651624;
						case 33651644: goto BB_33651644;
						case 33651660: goto BB_33651660;
						case 33651684: goto BB_33651684;
						case 33651700: goto BB_33651700;
						case 33651720: goto BB_33651720;
					}
					if ((uVar693 & ~(uint)1) - 33650874 < 866)
						throw Recomp.JumpError(nameof(FUN_020178B8), 33651732, uVar693);
					uint uVar696 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar693);
					Recomp.TailJump(ctx, uVar696, uVar9);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 255);
			}
		}
	}
}
