/*
 * Works out R0 minus R1 on the emulated ARM9 registers in ctx, treating both as IEEE-754
 * single-precision bit patterns, and leaves the result bits in R0. The operands are first ordered
 * by their raw unsigned bits. Each is then unpacked into a 9-bit sign-and-exponent field and a
 * significand left-justified at bit 31. Zero, subnormal, infinity and NaN inputs branch off to
 * their own labels; the rest share one align, subtract, normalize, round and pack path. Control
 * moves by goto between labels named after ARM addresses, each block adds its cost to
 * Scheduler.Cycles, and every exit goes through LBL_Return, which follows R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		// size: 0x26c, type: code
		public static void static_0_02019180(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02019180);
			// This is the return address at entry with the Thumb bit cleared. LBL_Return compares
			// R14 against it to tell an ordinary return from a jump back into this function.
			uint entryLink = ctx.R14 & ~(uint)1;
			// Records the address of the exit taken; it is only passed to Recomp.JumpError for its
			// report.
			uint returnSite = 0;
			uint lhs, rhs, result;
			// A pending resume address enters the function mid-body at the label it names. This
			// skips the entry block and its operand setup, so the registers must already be in the
			// state that label expects.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x20191b8)) goto LBL_0x20191b8;
				if (Recomp.TakePendingResume(0x2019200)) goto LBL_0x2019200;
				if (Recomp.TakePendingResume(0x2019234)) goto LBL_0x2019234;
				if (Recomp.TakePendingResume(0x2019244)) goto LBL_0x2019244;
				if (Recomp.TakePendingResume(0x2019270)) goto LBL_0x2019270;
				if (Recomp.TakePendingResume(0x201929c)) goto LBL_0x201929c;
				if (Recomp.TakePendingResume(0x20192dc)) goto LBL_0x20192dc;
				if (Recomp.TakePendingResume(0x20192f4)) goto LBL_0x20192f4;
				if (Recomp.TakePendingResume(0x2019304)) goto LBL_0x2019304;
				if (Recomp.TakePendingResume(0x201933c)) goto LBL_0x201933c;
				if (Recomp.TakePendingResume(0x2019360)) goto LBL_0x2019360;
				if (Recomp.TakePendingResume(0x201936c)) goto LBL_0x201936c;
				if (Recomp.TakePendingResume(0x2019388)) goto LBL_0x2019388;
				if (Recomp.TakePendingResume(0x2019390)) goto LBL_0x2019390;
				if (Recomp.TakePendingResume(0x20193a8)) goto LBL_0x20193a8;
				if (Recomp.TakePendingResume(0x20193c8)) goto LBL_0x20193c8;
				if (Recomp.TakePendingResume(0x20193d0)) goto LBL_0x20193d0;
				if (Recomp.TakePendingResume(0x20193dc)) goto LBL_0x20193dc;
				if (Recomp.TakePendingResume(0x20193e4)) goto LBL_0x20193e4;
			}
			// Cycles are charged before the block runs, and events are serviced once the running
			// count reaches Scheduler.NextEvent. Only the entry and the two labels reached by
			// backward jumps (0x20191b8 and 0x20192f4) make this check, so loops through them
			// still yield to events.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019180, 8, false) + CPUTiming.FetchCycles(0x020191a0, 2, false);
			Recomp.NoteBlock(ctx, 0x02019180);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02019180);
			// Orders the operands so R0 holds the larger unsigned bit pattern. When R0 < R1,
			// applying R12 = (R0 - R1) ^ 0x80000000 swaps them and flips both sign bits, which
			// keeps the difference because a - b equals (-b) - (-a). Example: R0 = 1 and R1 = 3
			// give R12 = 0x7ffffffe, so R0 becomes 0x80000003 and R1 becomes 0x80000001.
			ctx.R12 = ctx.R0 - ctx.R1;
			ctx.C = ctx.R0 >= ctx.R1;
			if (!ctx.C) ctx.R12 ^= 0x80000000;
			if (!ctx.C) ctx.R0 -= ctx.R12;
			if (!ctx.C) ctx.R1 += ctx.R12;
			ctx.R2 = 0x80000000;
			// R3 keeps R0's sign in bit 8 above its 8-bit exponent. R0 becomes the significand,
			// with the implicit leading one forced into bit 31 and the 23 fraction bits at 30..8.
			ctx.R3 = ctx.R0 >> 23;
			ctx.R0 = ctx.R2 | (ctx.R0 << 8);
			ctx.R12 = ctx.R3 & 0xff;
			ctx.Z = ctx.R12 == 0x00;
			// An exponent field of 0 (zero or subnormal) or 0xff (infinity or NaN) leaves the
			// normal path.
			if (!ctx.Z) ctx.Z = ctx.R12 - 0xff == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x201929c, false);
				goto LBL_0x201929c;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020191a0, 4, false);
			// R1 is unpacked the same way, and a zero exponent field sends it to 0x20192dc.
			ctx.R12 = ctx.R1 >> 23;
			ctx.R1 = ctx.R2 | (ctx.R1 << 8);
			ctx.R2 = ctx.R12 & 0xff;
			ctx.Z = ctx.R2 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20192dc, false);
				goto LBL_0x20192dc;
			}
		LBL_0x20191b8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020191a0, 2, false);
			Recomp.NoteBlock(ctx, 0x20191b8);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20191b8);
			// R12 becomes R3 minus R1's sign-and-exponent field. The sign bits cancel only when
			// both operands have the same sign; R12 is then the exponent difference, and 0 goes to
			// the equal-exponent subtraction at 0x2019200.
			lhs = ctx.R3;
			rhs = ctx.R12;
			ctx.R12 = lhs - rhs;
			ctx.Z = ctx.R12 == 0x00;
			ctx.C = lhs >= rhs;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019200, false);
			}
			else
			{
				// R1 is shifted right by the exponent difference to align it with R0. Any bits
				// shifted out set bit 0 as a sticky bit, so rounding still sees them. Example: a
				// difference of 3 moves R1's low 3 bits into bits 31..29 of R2; if any of them is
				// set, R1 >> 3 also gets bit 0 set.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020191c0, 6, false);
				ctx.R2 = 32 - ctx.R12;
				ctx.R2 = Shifter.LSL(ctx.R1, ctx.R2 & 0xff);
				ctx.Z = ctx.R2 == 0x00;
				ctx.R1 = Shifter.LSR(ctx.R1, ctx.R12 & 0xff);
				if (!ctx.Z) ctx.R1 |= 1;
				lhs = ctx.R0;
				rhs = ctx.R1;
				ctx.R0 = lhs - rhs;
				ctx.N = (int)ctx.R0 < 0;
				ctx.C = lhs >= rhs;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ ctx.R0)) < 0;
				// A clear bit 31 after the subtraction means the leading one was lost, and the
				// result is normalized at 0x2019244; otherwise it is packed straight away.
				if (!ctx.N)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2019244, false);
					goto LBL_0x2019244;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020191c0, 2, false) + CPUTiming.FetchCycles(0x020191e0, 4, false);
				// R1 keeps the 8 bits that fall below the 23-bit fraction, for rounding. R0 += R0
				// drops the leading one, >> 9 leaves the fraction, and R3 << 23 supplies the sign
				// and exponent.
				ctx.R1 = ctx.R0 & 0xff;
				ctx.R0 += ctx.R0;
				ctx.R0 >>= 9;
				ctx.R0 |= ctx.R3 << 23;
				// Rounds to nearest, ties to even. If bit 7 of the leftover byte is clear, the
				// result rounds down; otherwise any set bit among 6..0 rounds up, and an exact
				// half (0x80) rounds up only when R0's lowest bit is 1. An increment that carries
				// out of the fraction raises the exponent by one.
				result = ctx.R1 & 0x80;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0x00;
				if (ctx.Z)
				{
					// end function
					returnSite = 0x20191ec;
					goto LBL_Return;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020191e0, 4, false);
				result = ctx.R1 & 0x7f;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0x00;
				ctx.R1 = result;
				if (ctx.Z)
				{
					result = ctx.R0 & 0x1;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0x00;
					ctx.R1 = result;
				}
				if (!ctx.Z) ctx.R0 += 1;
				// end function
				returnSite = 0x20191fc;
				goto LBL_Return;
			}
		LBL_0x2019200:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019200, 2, false);
			// With equal sign and exponent the significands subtract exactly, with no alignment;
			// equal operands give +0 at 0x20193a8.
			lhs = ctx.R0;
			rhs = ctx.R1;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			ctx.R0 = result;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193a8, false);
				goto LBL_0x20193a8;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02019200, 6, false) + CPUTiming.FetchCycles(0x02019220, 2, false);
			// R2 takes the sign from bit 8 of R3, and R3 keeps only the exponent. The leading-zero
			// count shifts the first one back to bit 31 and lowers the exponent by the same
			// amount. Example: a difference of 0x00800000 has 8 leading zeros, so it becomes
			// 0x80000000 and the exponent drops by 8.
			ctx.R2 = ctx.R3 << 23;
			ctx.R2 &= 0x80000000;
			ctx.R3 &= 0xfffffeff;
			ctx.R12 = uint.LeadingZeroCount(ctx.R0);
			ctx.R0 = Shifter.LSL(ctx.R0, ctx.R12 & 0xff);
			ctx.R3 -= ctx.R12;
			ctx.N = (int)ctx.R3 < 0;
			ctx.Z = ctx.R3 == 0x00;
			ctx.C = true;
			ctx.V = false;
			// An exponent still above 0 packs a normal number at 0x2019234. An exponent of 0 or
			// below gives a subnormal by shifting right by 9 - R3. Example: R3 = 0 shifts by 9 and
			// puts the leading one at bit 22, while R3 = -2 shifts by 11; bits shifted out are
			// dropped.
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019234, false);
			}
			else
			{
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02019220, 3, false);
				ctx.R3 = 9 - ctx.R3;
				ctx.R0 = ctx.R2 | Shifter.LSR(ctx.R0, ctx.R3 & 0xff);
				// end function
				returnSite = 0x2019230;
				goto LBL_Return;
			}
		LBL_0x2019234:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019220, 3, false) + CPUTiming.FetchCycles(0x02019240, 1, false);
			// Packs as the main path does, without rounding, because the equal-exponent difference
			// has no bits below the fraction.
			ctx.R0 += ctx.R0;
			ctx.R0 = ctx.R2 | (ctx.R0 >> 9);
			ctx.R0 |= ctx.R3 << 23;
			// end function
			returnSite = 0x2019240;
			goto LBL_Return;
		LBL_0x2019244:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02019240, 7, false) + CPUTiming.FetchCycles(0x02019260, 1, false);
			// The exponents differed and the leading one was lost. Normalization works as at
			// 0x2019200, but R0 may hold alignment and sticky bits, so a positive exponent packs
			// through the rounding at 0x2019270.
			ctx.R2 = ctx.R3 << 23;
			ctx.R2 &= 0x80000000;
			ctx.R3 &= 0xfffffeff;
			ctx.R12 = uint.LeadingZeroCount(ctx.R0);
			ctx.R0 = Shifter.LSL(ctx.R0, ctx.R12 & 0xff);
			ctx.R3 -= ctx.R12;
			ctx.N = (int)ctx.R3 < 0;
			ctx.Z = ctx.R3 == 0x00;
			ctx.C = true;
			ctx.V = false;
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019270, false);
			}
			else
			{
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02019260, 3, false);
				ctx.R3 = 9 - ctx.R3;
				ctx.R0 = ctx.R2 | Shifter.LSR(ctx.R0, ctx.R3 & 0xff);
				// end function
				returnSite = 0x201926c;
				goto LBL_Return;
			}
		LBL_0x2019270:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019260, 4, false) + CPUTiming.FetchCycles(0x02019280, 1, false);
			// Packs with rounding; a zero leftover byte returns at once and skips the rounding
			// tests.
			result = ctx.R0 & 0xff;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.R1 = result;
			ctx.R0 += ctx.R0;
			ctx.R0 = ctx.R2 | (ctx.R0 >> 9);
			ctx.R0 |= ctx.R3 << 23;
			if (ctx.Z)
			{
				// end function
				returnSite = 0x2019280;
				goto LBL_Return;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019280, 2, false);
			result = ctx.R1 & 0x80;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			if (ctx.Z)
			{
				// end function
				returnSite = 0x2019288;
				goto LBL_Return;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019280, 4, false);
			result = ctx.R1 & 0x7f;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.R1 = result;
			if (ctx.Z)
			{
				result = ctx.R0 & 0x1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0x00;
				ctx.R1 = result;
			}
			if (!ctx.Z) ctx.R0 += 1;
			// end function
			returnSite = 0x2019298;
			goto LBL_Return;
		LBL_0x201929c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019280, 1, false) + CPUTiming.FetchCycles(0x020192a0, 4, false);
			// R0's exponent field was 0 or 0xff. R3 >= 0x100 means R0's sign bit was set, and R2
			// holds that sign for any result built from R0.
			lhs = ctx.R3;
			rhs = 0x100;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.N == ctx.V) ctx.R2 = 0x80000000;
			if (ctx.N != ctx.V) ctx.R2 = 0;
			ctx.R3 &= 0xff;
			ctx.Z = ctx.R3 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019304, false);
				goto LBL_0x2019304;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192a0, 2, false);
			// Shifting out the forced leading one leaves only the fraction. A nonzero fraction
			// means R0 is NaN and the result is 0x7fffffff; zero means R0 is infinity.
			result = ctx.R0 << 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.C = (ctx.R0 & 0x80000000) != 0;
			ctx.R0 = result;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193dc, false);
				goto LBL_0x20193dc;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192a0, 2, false) + CPUTiming.FetchCycles(0x020192c0, 2, false);
			// R0 is infinity here. If R1's exponent field is below 0xff, the result is infinity
			// with R0's sign at 0x20193d0. If R1 is also infinity or NaN, both remaining exits
			// load 0x7fffffff.
			ctx.R12 = ctx.R1 >> 23;
			ctx.R1 <<= 9;
			ctx.R12 &= 0xff;
			ctx.N = (int)ctx.R12 < 0;
			ctx.Z = ctx.R12 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193d0, false);
				goto LBL_0x20193d0;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192c0, 2, false);
			lhs = ctx.R12;
			rhs = 0xff;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193d0, false);
				goto LBL_0x20193d0;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192c0, 2, false);
			ctx.N = (int)ctx.R1 < 0;
			ctx.Z = ctx.R1 == 0x00;
			ctx.C = true;
			ctx.V = false;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193e4, false);
				goto LBL_0x20193e4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192c0, 1, false);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20193dc, false);
			goto LBL_0x20193dc;
		LBL_0x20192dc:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192c0, 1, false) + CPUTiming.FetchCycles(0x020192e0, 5, false);
			// R1's exponent field is 0 here. R2 takes R1's sign from bit 8 of R12, and both
			// exponent fields are cut to 8 bits. With R12 zero, this always continues at
			// 0x201936c.
			lhs = ctx.R12;
			rhs = 0x100;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.N == ctx.V) ctx.R2 = 0x80000000;
			if (ctx.N != ctx.V) ctx.R2 = 0;
			ctx.R3 &= 0xff;
			ctx.R12 &= 0xff;
			ctx.Z = ctx.R12 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x201936c, false);
				goto LBL_0x201936c;
			}
		LBL_0x20192f4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020192e0, 3, false);
			Recomp.NoteBlock(ctx, 0x20192f4);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20192f4);
			// Entered from 0x2019304 when R1's exponent field is 0xff and R0 is zero or subnormal.
			// The result takes the flipped sign in R2: a nonzero R1 fraction returns 0x7fffffff,
			// and otherwise the result is infinity.
			ctx.R2 ^= 0x80000000;
			result = ctx.R1 << 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0x00;
			ctx.C = (ctx.R1 & 0x80000000) != 0;
			ctx.R1 = result;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193dc, false);
				goto LBL_0x20193dc;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019300, 1, false);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20193d0, false);
			goto LBL_0x20193d0;
		LBL_0x2019304:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019300, 2, false);
			// R0's exponent field is 0. Shifting out the forced one leaves the fraction; if it is
			// zero, R0 is a signed zero and goes to 0x201933c.
			ctx.R0 <<= 1;
			ctx.Z = ctx.R0 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x201933c, false);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019300, 5, false) + CPUTiming.FetchCycles(0x02019320, 1, false);
				// R0 is subnormal, so its fraction returns to bits 30..8 without a leading one and
				// R3 = 1, because subnormals share exponent 1's scale. R1 is then unpacked. A
				// normal R1 gets its leading one at bit 31, and R2's sign bit, shifted down to bit
				// 8, goes back into R3 and R12 so the main path sees its usual 9-bit fields.
				ctx.R0 >>= 1;
				ctx.R3 = 1;
				ctx.R12 = ctx.R1 >> 23;
				ctx.R1 <<= 8;
				ctx.R12 &= 0xff;
				ctx.Z = ctx.R12 == 0x00;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x201936c, false);
					goto LBL_0x201936c;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019320, 2, false);
				lhs = ctx.R12;
				rhs = 0xff;
				result = lhs - rhs;
				ctx.Z = result == 0x00;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20192f4, false);
					goto LBL_0x20192f4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019320, 4, false);
				ctx.R1 |= 0x80000000;
				ctx.R3 |= ctx.R2 >> 23;
				ctx.R12 |= ctx.R2 >> 23;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20191b8, false);
				goto LBL_0x20191b8;
			}
		LBL_0x201933c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019320, 1, false) + CPUTiming.FetchCycles(0x02019340, 3, false);
			// R0 is zero, so the result comes from R1: R2 gets R1's exponent field and R0 gets
			// R1's fraction bits. A finite nonzero R1 is returned unchanged at 0x2019388, a zero
			// R1 gives +0, and a NaN R1 gives 0x7fffffff.
			ctx.R3 = ctx.R1 >> 23;
			ctx.R0 = ctx.R1 << 9;
			ctx.R2 = ctx.R3 & 0xff;
			ctx.Z = ctx.R2 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019360, false);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019340, 2, false);
				lhs = ctx.R2;
				rhs = 0xff;
				result = lhs - rhs;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0x00;
				ctx.C = lhs >= rhs;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2019388, false);
					goto LBL_0x2019388;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019340, 2, false);
				ctx.N = (int)ctx.R0 < 0;
				ctx.Z = ctx.R0 == 0x00;
				ctx.C = true;
				ctx.V = false;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20193c8, false);
					goto LBL_0x20193c8;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02019340, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193d0, false);
				goto LBL_0x20193d0;
			}
		LBL_0x2019360:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019360, 2, false);
			ctx.N = (int)ctx.R0 < 0;
			ctx.Z = ctx.R0 == 0x00;
			ctx.C = true;
			ctx.V = false;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20193a8, false);
				goto LBL_0x20193a8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019360, 1, false);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2019388, false);
			goto LBL_0x2019388;
		LBL_0x201936c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019360, 2, false);
			// R1's exponent field is 0. Dropping bit 31 and testing the rest separates the two
			// cases. A zero R1 means R0 is repacked at 0x2019390. A subnormal R1 gets exponent 1,
			// with R2's sign bit placed in both R3 and R12, and then rejoins the main path.
			ctx.R1 <<= 1;
			ctx.Z = ctx.R1 == 0x00;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2019390, false);
				goto LBL_0x2019390;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019360, 3, false) + CPUTiming.FetchCycles(0x02019380, 2, false);
			ctx.R1 >>= 1;
			ctx.R12 = 1;
			ctx.R12 |= ctx.R2 >> 23;
			ctx.R3 |= ctx.R2 >> 23;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20191b8, false);
			goto LBL_0x20191b8;
		LBL_0x2019388:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019380, 2, false);
			ctx.R0 = ctx.R1;
			// end function
			returnSite = 0x201938c;
			goto LBL_Return;
		LBL_0x2019390:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02019380, 4, false) + CPUTiming.FetchCycles(0x020193a0, 2, false);
			// R1 is zero, so R0 is repacked as the result. A clear bit 31 marks a subnormal R0
			// carried with exponent 1, and the decrement returns R3 to 0 so the packed exponent
			// field is 0.
			ctx.N = (int)ctx.R0 < 0;
			ctx.Z = ctx.R0 == 0x00;
			ctx.C = true;
			ctx.V = false;
			if (ctx.N == ctx.V)
			{
				lhs = ctx.R3;
				rhs = 1;
				result = lhs - rhs;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0x00;
				ctx.C = lhs >= rhs;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				ctx.R3 = result;
			}
			ctx.R0 += ctx.R0;
			ctx.R0 = ctx.R2 | (ctx.R0 >> 9);
			ctx.R0 |= ctx.R3 << 23;
			// end function
			returnSite = 0x20193a4;
			goto LBL_Return;
		LBL_0x20193a8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020193a0, 2, false);
			// Gives +0, both for equal operands and for a zero minus a zero.
			ctx.R0 = 0;
			// end function
			returnSite = 0x20193ac;
			goto LBL_Return;
		LBL_0x20193c8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020193c0, 2, false);
			// 0x7fffffff has an all-ones exponent and a nonzero fraction, which is a NaN bit
			// pattern; 0x20193dc and 0x20193e4 load the same value.
			ctx.R0 = 0x7fffffff;
			// end function
			returnSite = 0x20193cc;
			goto LBL_Return;
		LBL_0x20193d0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020193c0, 3, false);
			// 0xff000000 >> 1 is 0x7f800000, the bit pattern for infinity. On the paths from
			// 0x201929c and 0x20192f4, R2 holds only a sign bit.
			ctx.R0 = 0xff000000;
			ctx.R0 = ctx.R2 | (ctx.R0 >> 1);
			// end function
			returnSite = 0x20193d8;
			goto LBL_Return;
		LBL_0x20193dc:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020193c0, 1, false) + CPUTiming.FetchCycles(0x020193e0, 1, false);
			ctx.R0 = 0x7fffffff;
			// end function
			returnSite = 0x20193e0;
			goto LBL_Return;
		LBL_0x20193e4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020193e0, 2, false);
			ctx.R0 = 0x7fffffff;
			// end function
			returnSite = 0x20193e8;
			goto LBL_Return;
		LBL_Return:
			uint jumpTarget = ctx.R14;
			// R14 is read at exit, and its bit 0 sets the state charged for the jump. A target
			// equal to entryLink is an ordinary return.
			Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
			if ((jumpTarget & ~(uint)1) != entryLink)
			{
				// A target inside this function resumes at its label instead of returning.
				switch (jumpTarget & ~(uint)1)
				{
					case 0x20191b8: goto LBL_0x20191b8;
					case 0x2019200: goto LBL_0x2019200;
					case 0x2019234: goto LBL_0x2019234;
					case 0x2019244: goto LBL_0x2019244;
					case 0x2019270: goto LBL_0x2019270;
					case 0x201929c: goto LBL_0x201929c;
					case 0x20192dc: goto LBL_0x20192dc;
					case 0x20192f4: goto LBL_0x20192f4;
					case 0x2019304: goto LBL_0x2019304;
					case 0x201933c: goto LBL_0x201933c;
					case 0x2019360: goto LBL_0x2019360;
					case 0x201936c: goto LBL_0x201936c;
					case 0x2019388: goto LBL_0x2019388;
					case 0x2019390: goto LBL_0x2019390;
					case 0x20193a8: goto LBL_0x20193a8;
					case 0x20193c8: goto LBL_0x20193c8;
					case 0x20193d0: goto LBL_0x20193d0;
					case 0x20193dc: goto LBL_0x20193dc;
					case 0x20193e4: goto LBL_0x20193e4;
				}
				// The unsigned subtraction checks the range 0x2019182 through 0x20193eb, which is
				// the body past the entry. A target in that range without a label throws and
				// reports returnSite. Any other target leaves through Recomp.IndirectJump and
				// Recomp.TailJump, using the saved link.
				if ((jumpTarget & ~(uint)1) - 0x2019182 < 0x26a) throw Recomp.JumpError("static_0_02019180", returnSite, jumpTarget);
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, jumpTarget);
				Recomp.TailJump(ctx, link, entryLink);
			}
			// Sets bit 5 of CPSR, the Thumb state bit, from bit 0 of R14, as an interworking
			// return does, and keeps all other bits.
			ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 255);
		}
	}
}
