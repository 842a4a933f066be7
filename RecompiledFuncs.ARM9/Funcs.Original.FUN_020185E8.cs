/*
 * Performs signed 32-bit division of R0 by R1, leaving the quotient in R0 and the remainder in R1,
 * with a restoring shift-and-subtract loop unrolled into eight four-step blocks. Operand signs are
 * recorded in R12, the magnitudes are divided, and then L8 re-applies the signs. A computed entry
 * into the block chain skips leading steps whose quotient bits must be zero. Cycle counts are
 * charged to Scheduler.Cycles block by block. Pending resumes can re-enter at any block start, and
 * the exit goes back through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020185E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020185E8);

            // The caller's return address with the Thumb bit cleared, compared at exit to tell a
            // normal return from a jump back into this routine.
            uint f020185e8_ret_0202c40c = ctx.R14 & ~1u;

            // When a resume is pending for one of the block start addresses, execution continues
            // at that block with the registers as they are, instead of starting over.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201865C)) goto L0;
                if (Recomp.TakePendingResume(0x0201868C)) goto L1;
                if (Recomp.TakePendingResume(0x020186BC)) goto L2;
                if (Recomp.TakePendingResume(0x020186EC)) goto L3;
                if (Recomp.TakePendingResume(0x0201871C)) goto L4;
                if (Recomp.TakePendingResume(0x0201874C)) goto L5;
                if (Recomp.TakePendingResume(0x0201877C)) goto L6;
                if (Recomp.TakePendingResume(0x020187AC)) goto L7;
                if (Recomp.TakePendingResume(0x020187E0)) goto L8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020185E0, 6) + CPUTiming.FetchCycles(0x02018600, 2);
            Recomp.NoteBlock(ctx, 0x020185E8);
            // Scheduled events are serviced before any register is touched once the cycle count
            // reaches the next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020185E8);

            // R12 bit 31 is set when the operand signs differ, which means the quotient must be
            // negated; bit 0 is added below when the dividend is negative, which means the
            // remainder must be negated.
            ctx.R12 = ctx.R0 ^ ctx.R1;
            ctx.R12 &= 0x80000000;
            ctx.N = (int)ctx.R0 < 0;
            ctx.V = false;
            // With V cleared, N != V means R0 is negative. 0x80000000 negates to itself, but it is
            // then read as the unsigned magnitude 2^31.
            if (ctx.N != ctx.V) ctx.R0 = 0 - ctx.R0;
            if (ctx.N != ctx.V) ctx.R12 += 1;

            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.V = false;
            if (ctx.N != ctx.V) ctx.R1 = 0 - ctx.R1;
            // For a zero divisor, R0 holds the dividend's magnitude and bit 31 equals the
            // dividend's sign, so L8 returns the original dividend in R0 and 0 in R1.
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020187E0);
                goto L8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018600, 4);
            // Unsigned compare of the magnitudes. If the dividend is smaller, the quotient is 0
            // and the remainder is the dividend's magnitude, which L8 gives the dividend's sign
            // again.
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) < 0;
            if (!ctx.C) ctx.R1 = ctx.R0;
            if (!ctx.C) ctx.R0 = 0;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020187E0);
                goto L8;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018600, 2) +
                        CPUTiming.FetchCycles(0x02018620, 8) + CPUTiming.FetchCycles(0x02018640, 6);
            // R2 counts the quotient steps to skip, and R3 = R0 >> (32 - R2) holds the dividend
            // bits already consumed. The three tests below lower R2 by 16, 8 and 4 while the
            // divisor is at most the dividend's top bits. Example 100 / 7: no test passes, so R2 =
            // 28 and R3 = 6.
            ctx.R2 = 28;
            ctx.R3 = ctx.R0 >> 4;
            uint cmp = ctx.R1 - (ctx.R3 >> 12);
            ctx.N = (int)cmp < 0;
            ctx.Z = cmp == 0;
            ctx.V = (int)((ctx.R1 ^ (ctx.R3 >> 12)) & (ctx.R1 ^ cmp)) < 0;
            if (ctx.Z || ctx.N != ctx.V) ctx.R2 -= 16;
            if (ctx.Z || ctx.N != ctx.V) ctx.R3 = ctx.R3 >> 16;

            cmp = ctx.R1 - (ctx.R3 >> 4);
            ctx.N = (int)cmp < 0;
            ctx.Z = cmp == 0;
            ctx.V = (int)((ctx.R1 ^ (ctx.R3 >> 4)) & (ctx.R1 ^ cmp)) < 0;
            if (ctx.Z || ctx.N != ctx.V) ctx.R2 -= 8;
            if (ctx.Z || ctx.N != ctx.V) ctx.R3 = ctx.R3 >> 8;

            cmp = ctx.R1 - ctx.R3;
            ctx.N = (int)cmp < 0;
            ctx.Z = cmp == 0;
            ctx.V = (int)((ctx.R1 ^ ctx.R3) & (ctx.R1 ^ cmp)) < 0;
            if (ctx.Z || ctx.N != ctx.V) ctx.R2 -= 4;
            if (ctx.Z || ctx.N != ctx.V) ctx.R3 = ctx.R3 >> 4;

            // The bits shifted out here are the ones already held in R3. For 100 / 7 this leaves
            // R0 = 0x40000000.
            ctx.R0 = LSL(ctx.R0, ctx.R2 & 255u);
            // The divisor is negated so that each step can try the subtraction as an add and read
            // success from the carry.
            ctx.R1 = 0 - ctx.R1;
            // The next dividend bit goes into C and R0 moves left, so bit 0 is free for the first
            // quotient bit.
            ctx.C = (ctx.R0 & 0x80000000) != 0;
            ctx.R0 += ctx.R0;

            // Each block covers four steps in 0x30 bytes, so the target is 0x0201865C + 12 * R2.
            // For R2 = 28 that is 0x0201865C + 0x150 = 0x020187AC, which is L7, and only the last
            // four steps run.
            ctx.R2 += ctx.R2 << 1;
            var switch_f020185e8_addr = 0x0201865Cu + (ctx.R2 << 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(switch_f020185e8_addr);

            switch (switch_f020185e8_addr & ~1u)
            {
                case 0x0201865C: goto L0;
                case 0x0201868C: goto L1;
                case 0x020186BC: goto L2;
                case 0x020186EC: goto L3;
                case 0x0201871C: goto L4;
                case 0x0201874C: goto L5;
                case 0x0201877C: goto L6;
                case 0x020187AC: goto L7;
                // R2 is 28 minus any of 16, 8 and 4, so it is a multiple of 4 from 0 to 28, and
                // each value maps to one of the cases above.
                default: throw Recomp.SwitchError("FUN_020185E8", 0x02018654u, switch_f020185e8_addr);
            }

L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018640, 1) + CPUTiming.FetchCycles(0x02018660, 8) + CPUTiming.FetchCycles(0x02018680, 3);
            // One step: the partial remainder is doubled with the next dividend bit from C and the
            // divisor is subtracted. C comes out set when the remainder was at least the divisor.
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            // A failed subtraction is undone by adding the divisor back, which keeps R3 below the
            // divisor.
            if (!ctx.C) ctx.R3 -= ctx.R1;
            // The quotient bit in C goes into bit 0 of R0 and the next dividend bit comes out into
            // C. For 100 / 7 the four L7 steps leave R0 at 1, 3, 7 and 14.
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018680, 5) + CPUTiming.FetchCycles(0x020186A0, 7);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020186A0, 1) + CPUTiming.FetchCycles(0x020186C0, 8) + CPUTiming.FetchCycles(0x020186E0, 3);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020186E0, 5) + CPUTiming.FetchCycles(0x02018700, 7);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018700, 1) + CPUTiming.FetchCycles(0x02018720, 8) + CPUTiming.FetchCycles(0x02018740, 3);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018740, 5) + CPUTiming.FetchCycles(0x02018760, 7);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018760, 1) + CPUTiming.FetchCycles(0x02018780, 8) + CPUTiming.FetchCycles(0x020187A0, 3);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020187A0, 5) + CPUTiming.FetchCycles(0x020187C0, 8);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            ctx.R0 = AddCarry(ctx, ctx.R0, ctx.R0);
            ctx.R3 = AddCarry(ctx, ctx.R1, ctx.R3 << 1);
            if (!ctx.C) ctx.R3 -= ctx.R1;
            // The last step sets V the way the add-with-carry does. R0 now holds only quotient
            // bits: 14 for 100 / 7, with remainder 2 in R3.
            uint sum = ctx.R0 + ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.V = (int)(ctx.R0 ^ sum) < 0;
            ctx.R0 = sum;
            ctx.R1 = ctx.R3;
L8:
            while (true)
            {
                // The loop repeats only when R14 points at this sign-fixing code itself.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020187E0, 5);
                ctx.Z = (ctx.R12 & 0x80000000) == 0;
                ctx.C = true;
                ctx.R3 = ctx.R12 & 0x80000000;
                // For -100 / 7, R12 is 0x80000001, so the quotient becomes -14 and, below, the
                // remainder becomes -2.
                if (!ctx.Z) ctx.R0 = 0 - ctx.R0;
                ctx.N = (int)(ctx.R12 & 1) < 0;
                ctx.Z = (ctx.R12 & 1) == 0;
                ctx.R3 = ctx.R12 & 1;
                if (!ctx.Z) ctx.R1 = 0 - ctx.R1;
                var f020185e8_addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(f020185e8_addr, (f020185e8_addr & 1u) != 0u);
                // A return address equal to the one captured on entry ends the routine normally.
                if ((f020185e8_addr & ~1u) == f020185e8_ret_0202c40c) goto L9;

                // A return address at an internal block start re-enters the division loop there.
                switch (f020185e8_addr & ~1u)
                {
                    case 0x0201865C: goto L0;
                    case 0x0201868C: goto L1;
                    case 0x020186BC: goto L2;
                    case 0x020186EC: goto L3;
                    case 0x0201871C: goto L4;
                    case 0x0201874C: goto L5;
                    case 0x0201877C: goto L6;
                    case 0x020187AC: goto L7;
                    case 0x020187E0: continue;
                    default: break;
                }

                // The unsigned subtraction maps 0x020185EA up to 0x020187F3 to values below 0x20A;
                // any address inside that range that did not match a case is rejected.
                if ((f020185e8_addr & ~1u) - 0x020185EAu < 0x020Au)
                    throw Recomp.JumpError("FUN_020185E8", 0x020187F0u, f020185e8_addr);
                var ret = ctx.R14;
                // Any other target is run as an indirect jump, and then control continues as a
                // tail jump toward the captured return address.
                Recomp.IndirectJump(ctx, f020185e8_addr);
                Recomp.TailJump(ctx, ret, f020185e8_ret_0202c40c);
                break;
            }

L9:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);

            return;

            // Returns left + right + C and sets C to the unsigned carry out, computed in 64 bits.
            // N, Z and V are left unchanged.
            static uint AddCarry(RecompContext context, uint left, uint right)
            {
                uint carry = context.C ? 1u : 0u;
                context.C = (ulong)left + right + carry > 0xFFFFFFFFul;
                return left + right + carry;
            }
        }
    }
}
