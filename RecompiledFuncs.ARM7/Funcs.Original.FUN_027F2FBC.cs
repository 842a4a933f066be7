/*
 * Enters the same routine at its bit-count test, for control that arrives with the six-word frame
 * already pushed and R2 and R4–R7 set as in FUN_027F2EBC. A nonzero R2 hands everything that
 * remains to static_2_027F2FAC. A zero R2 runs the status-word build, the R5 + 26 update and the
 * FUN_037F8CA0 call here, with R7 still holding its incoming count. Either path ends by popping
 * the frame and returning R4 in R0.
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
        public static void FUN_027F2FBC(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)0x027f2fbc);
            // The entry's return address with bit 0 cleared, compared in the epilogue to detect a
            // normal return.
            uint __ret = ctx.R14 & 4294967294U;
            // Only the labels after calls can be resumed here; the loop labels belong to
            // static_2_027F2FAC.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)0x027f2fcc)) { goto l_0x027f2fcc; }
                if (Recomp.TakePendingResume((uint)0x027f3000)) { goto l_0x027f3000; }
                if (Recomp.TakePendingResume((uint)0x027f3030)) { goto l_0x027f3030; }
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, (uint)0x027f2fbc);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)0x027f2fbc); }
            uint lhs_7 = ctx.R2;
            uint rhs_8 = (uint)0;
            uint _sub_7 = lhs_7 - rhs_8;
            ctx.N = (_sub_7 & 0x80000000U) != 0;
            ctx.Z = _sub_7 == 0U;
            ctx.C = lhs_7 >= rhs_8;
            ctx.V = ((lhs_7 ^ rhs_8) & (lhs_7 ^ _sub_7) & 0x80000000U) != 0;
            // For a nonzero mask, static_2_027F2FAC counts the bits, runs the rest of the routine
            // and pops the frame itself. TailJump then continues with the LR saved before the call
            // and this entry's return address, so nothing below runs.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint _lr_9 = ctx.R14;
                Funcs.static_2_027F2FAC(ctx);
                Recomp.TailJump(ctx, _lr_9, (uint)__ret);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // For a zero mask, FUN_037FBE0C is called with R0 = 16777216, as in the full routine.
            ctx.R0 = 16777216U;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f2fcc;
            Recomp.PushActiveCall((uint)0x027f2fcc);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889740)) { return; }
            l_0x027f2fcc:
            NTRModern.ARM7.Scheduler.Cycles += 90;
            // The status word at R5 + 24 is built from R6 + 8, R6 + 6 and bit 15 of two halfwords
            // behind the pointer at 41889864, placed at bits 12 and 11. R6 + 8 is then cleared
            // from R4.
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
            // With R7 as the count, R5 + 26 = halfword at R5 + 28 plus (R7 * (halfword at R5 + 60
            // + 10) + 252) >> 4. R7 = 0 still adds 252 >> 4 = 15.
            ctx.R0 = Halfword(ctx.R5 + 60U);
            ctx.R1 = Halfword(ctx.R5 + 28U);
            ctx.R0 = ctx.R0 + 10U;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            uint _mul_10 = ctx.R7 * ctx.R0;
            ctx.R0 = _mul_10;
            ctx.R0 = ctx.R0 + 252U;
            ctx.R1 = ctx.R1 + (ctx.R0 >> 4);
            Write16(ctx.R5 + 26U, (ushort)ctx.R1);
            // FUN_037F8CA0 receives base + 392, reloaded through 41889852, and R5.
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
            // Returns R4 in R0 and pops R4–R8 and LR from the six-word frame at SP.
            ctx.R0 = ctx.R4;
            uint r13_target_11 = ctx.R13;
            {
                uint addr_12 = r13_target_11;
                ctx.R4 = Read32(addr_12);
                ctx.R5 = Read32(addr_12 + 4U);
                ctx.R6 = Read32(addr_12 + 8U);
                ctx.R7 = Read32(addr_12 + 12U);
                ctx.R8 = Read32(addr_12 + 16U);
                ctx.R14 = Read32(addr_12 + 20U);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_12, 6);
            }
            ctx.R13 = r13_target_11 + 24U;
            uint _lx_13 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_lx_13, (_lx_13 & 1U) != 0);
            // If LR differs from the entry's return address, a target from 0x027F2FBE through
            // 0x027F303B throws, because this entry has no labels there to jump to. Any other
            // target goes through IndirectJump and TailJump.
            if ((_lx_13 & 4294967294U) != __ret)
            {
                if ((_lx_13 & ~1u) - 0x027F2FBE < 0x7Eu) { throw Recomp.JumpError("FUN_027F2FBC", (uint)0x027f3038, _lx_13); }
                uint __bx_target_14 = ctx.R14;
                Recomp.IndirectJump(ctx, _lx_13);
                Recomp.TailJump(ctx, __bx_target_14, (uint)__ret);
            }
            // The Thumb bit follows bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
