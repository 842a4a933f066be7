/*
 * Runs the bit-count loop starting from its body, then the rest of the routine. Each pass adds bit
 * 0 of R2 to R7 and halves R2 until R2 is 0. The status word, the R5 + 26 value and the
 * FUN_037F8CA0 call then follow as in FUN_027F2EBC, and the six-word frame at SP is popped with R4
 * returned in R0. It relies on R2, R4–R7 and that frame being set by the code that reaches it;
 * FUN_027F2FBC calls it when R2 is nonzero.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F2FAC(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)0x027f2fac);
            // The entry's return address with bit 0 cleared, compared in the epilogue to detect a
            // normal return.
            uint __ret = ctx.R14 & 4294967294U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)0x027f2fcc)) { goto l_0x027f2fcc; }
                if (Recomp.TakePendingResume((uint)0x027f3000)) { goto l_0x027f3000; }
                if (Recomp.TakePendingResume((uint)0x027f3030)) { goto l_0x027f3030; }
            }
            // The body runs before the test, so R2 = 0 on entry still makes one pass that adds
            // nothing. For example, R2 = 6 (0b110) makes three passes, adding 0, 1 and 1 to R7.
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 24;
                Recomp.NoteBlock(ctx, (uint)0x027f2fac);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)0x027f2fac); }
                // For values up to 16 bits, << 15 then >> 16 equals R2 >> 1; a wider R2 would lose
                // its high bits instead.
                ctx.R0 = ctx.R2 << 15;
                uint _tst_10 = ctx.R2 & (uint)1;
                ctx.Z = _tst_10 == 0U;
                if (!ctx.Z) { ctx.R7 = ctx.R7 + 1U; }
                ctx.R2 = ctx.R0 >> 16;
                {
                    uint lhs_12 = ctx.R2;
                    uint rhs_13 = 0U;
                    uint _sub_12 = lhs_12 - rhs_13;
                    ctx.N = (_sub_12 & 0x80000000U) != 0;
                    ctx.Z = _sub_12 == 0U;
                    ctx.C = lhs_12 >= rhs_13;
                    ctx.V = ((lhs_12 ^ rhs_13) & (lhs_12 ^ _sub_12) & 0x80000000U) != 0;
                }
                if (ctx.Z) { break; }
                // Going round again costs the extra 22 cycles of the taken branch.
                NTRModern.ARM7.Scheduler.Cycles += 22;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // After counting, FUN_037FBE0C is called with R0 = 16777216.
            ctx.R0 = 16777216U;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f2fcc;
            Recomp.PushActiveCall((uint)0x027f2fcc);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889740)) { return; }
            l_0x027f2fcc:
            NTRModern.ARM7.Scheduler.Cycles += 90;
            // Builds the halfword at R5 + 24 by ORing R6 + 8, R6 + 6, bit 15 of the halfword at +4
            // behind 41889864 moved to bit 11, and bit 15 of the halfword at +0 moved to bit 12.
            // R6 + 8 is then zeroed from R4.
            ctx.R1 = Word(41889864U);
            ctx.R2 = Halfword(ctx.R6 + 8U);
            ctx.R12 = Halfword(ctx.R1);
            ctx.R3 = Halfword(ctx.R1 + 4U);
            ctx.R1 = Halfword(ctx.R6 + 6U);
            ctx.R3 = ctx.R3 & (uint)32768;
            ctx.R1 = ctx.R2 | ctx.R1;
            ctx.R2 = ctx.R12 & (uint)32768;
            ctx.R1 = ctx.R1 | (uint)((int)ctx.R3 >> 4);
            ctx.R1 = ctx.R1 | (uint)((int)ctx.R2 >> 3);
            Write16(ctx.R5 + 24U, (ushort)ctx.R1);
            Write16(ctx.R6 + 8U, (ushort)ctx.R4);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f3000;
            Recomp.PushActiveCall((uint)0x027f3000);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889792)) { return; }
            l_0x027f3000:
            NTRModern.ARM7.Scheduler.Cycles += 70;
            // R5 + 26 = halfword at R5 + 28 plus (count * (halfword at R5 + 60 + 10) + 252) >> 4.
            // For example, a count of 2 and a halfword of 6 give (32 + 252) >> 4 = 17.
            ctx.R0 = Halfword(ctx.R5 + 60U);
            ctx.R1 = Halfword(ctx.R5 + 28U);
            ctx.R0 = ctx.R0 + 10U;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            uint _mul_14 = ctx.R7 * ctx.R0;
            ctx.R0 = _mul_14;
            ctx.R0 = ctx.R0 + 252U;
            ctx.R1 = ctx.R1 + (ctx.R0 >> 4);
            Write16(ctx.R5 + 26U, (ushort)ctx.R1);
            // FUN_037F8CA0 gets base + 392, reloaded through 41889852, in R0 and the record
            // address in R1.
            ctx.R0 = Word(41889852U);
            ctx.R1 = ctx.R5;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 392U;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f3030;
            Recomp.PushActiveCall((uint)0x027f3030);
            Funcs.FUN_037F8CA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889840)) { return; }
            l_0x027f3030:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // Returns R4 in R0, then restores R4–R8 and LR from the frame and moves SP up by 24.
            ctx.R0 = ctx.R4;
            uint r13_target_15 = ctx.R13;
            {
                uint addr_16 = r13_target_15;
                ctx.R4 = Read32(addr_16);
                ctx.R5 = Read32(addr_16 + 4U);
                ctx.R6 = Read32(addr_16 + 8U);
                ctx.R7 = Read32(addr_16 + 12U);
                ctx.R8 = Read32(addr_16 + 16U);
                ctx.R14 = Read32(addr_16 + 20U);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_16, 6);
            }
            ctx.R13 = r13_target_15 + 24U;
            uint _lx_20 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_lx_20, (_lx_20 & 1U) != 0);
            // A non-matching LR from 0x027F2FAE through 0x027F303B throws; any other LR goes
            // through IndirectJump and TailJump.
            if ((_lx_20 & 4294967294U) != __ret)
            {
                if ((_lx_20 & ~1u) - 0x027F2FAE < 0x8Eu) { throw Recomp.JumpError("static_2_027F2FAC", (uint)0x027f3038, _lx_20); }
                uint __bx_target_21 = ctx.R14;
                Recomp.IndirectJump(ctx, _lx_20);
                Recomp.TailJump(ctx, __bx_target_21, (uint)__ret);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
