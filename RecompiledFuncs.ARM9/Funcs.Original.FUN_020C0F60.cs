/*
 * Returns R0 = 1 or 0 from a distance-style test on the object in R0 and the entry R1 and R3. It
 * subtracts the entry R1 from the word at 0x74 and the entry R3 from the word at 0x7C. It returns
 * 0 early, without calling FUN_020185C8, if the halfword limit at 0x1E4 is zero or if either
 * difference shifted right by 8 exceeds the limit. Otherwise each difference goes through
 * FUN_020185C8 as a 64-bit value, and each result is rounded down by 12 bits. The routine returns
 * 1 only when the sum of the two, shifted right by 8, is below the limit. The entry R0–R3 are
 * spilled beneath the register save area, which gives the stacked values fixed offsets from R13.
 * The epilogue discards that spill after popping.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C0F60(RecompContext ctx)
        {
            NoteEntry(0x020C0F60);
            uint __ret = ctx.R14 & ~0x01U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020C0F70)) goto __l0_020C0F70;
                if (TakePendingResume(0x020C0F74)) goto __l0_020C0F74;
                if (TakePendingResume(0x020C0F8A)) goto __l0_020C0F8A;
                if (TakePendingResume(0x020C0F8C)) goto __l0_020C0F8C;
                if (TakePendingResume(0x020C0F98)) goto __l0_020C0F98;
                if (TakePendingResume(0x020C0FA8)) goto __l0_020C0FA8;
                if (TakePendingResume(0x020C0FCE)) goto __l0_020C0FCE;
                if (TakePendingResume(0x020C0FD0)) goto __l0_020C0FD0;
            }
            Cycles += FetchCycles(0x020C0F60, 8, true);
            NoteBlock(ctx, 0x020C0F60);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C0F60);
            // The entry R0–R3 are stored first, 16 bytes below R13. After the next push, this puts
            // the entry R1 at R13+0x1C and the entry R3 at R13+0x24.
            uint __tb10e = ctx.R13;
            uint __t9010f = __tb10e - 16U;
            Memory.Write32(__t9010f, ctx.R0);
            Memory.Write32(__t9010f + 4, ctx.R1);
            Memory.Write32(__t9010f + 8, ctx.R2);
            Memory.Write32(__t9010f + 12, ctx.R3);
            Cycles -= SequentialSaving(__t9010f, 4, true);
            ctx.R13 = __tb10e - 16U;
            uint __tac110 = ctx.R13;
            uint __t7d111 = __tac110 - 24U;
            Memory.Write32(__t7d111, ctx.R3);
            Memory.Write32(__t7d111 + 4, ctx.R4);
            Memory.Write32(__t7d111 + 8, ctx.R5);
            Memory.Write32(__t7d111 + 12, ctx.R6);
            Memory.Write32(__t7d111 + 16, ctx.R7);
            Memory.Write32(__t7d111 + 20, ctx.R14);
            Cycles -= SequentialSaving(__t7d111, 6, true);
            ctx.R13 = __tac110 - 24U;
            // 121 << 2 = 0x1E4; the halfword at R0+0x1E4 is the limit that every comparison below
            // uses.
            ctx.R2 = 121;
            ctx.R2 = ctx.R2 << ((int)(0x2));
            ctx.R5 = Halfword(ctx.R0 + ctx.R2);
            // Reads the entry R3 back from the spill area.
            ctx.R1 = Word(ctx.R13 + (uint)((0x24)));
            uint __te812 = ctx.R5;
            uint __t4513 = 0;
            uint __tca14 = __te812 - __t4513;
            ctx.Z = __tca14 == 0;
            ctx.C = __te812 >= __t4513;
            ctx.V = ((((__te812 ^ __t4513) & (__te812 ^ __tca14))) & 0x80000000U) != 0;
            // A nonzero limit continues at 020C0F74; a zero limit falls into the block that
            // returns 0.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020C0F74, true);
                goto __l0_020C0F74;
            }
// Shared failure exit: R0 = 0, then the common epilogue.
__l0_020C0F70:
            Cycles += FetchCycles(0x020C0F60, 2, true);
            NoteBlock(ctx, 0x020C0F70);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C0F70);
            uint __t7b215 = 0;
            ctx.N = ((int)__t7b215) < 0; ctx.Z = __t7b215 == 0;
            ctx.R0 = __t7b215;
            Cycles += JumpCycles(0x020C0FD0, true);
            goto __l0_020C0FD0;
__l0_020C0F74:
            Cycles += FetchCycles(0x020C0F60, 6, true) + FetchCycles(0x020C0F80, 2, true);
            // R2 becomes word[R0+0x74] minus the entry R1, and R4 becomes word[R0+0x7C] minus the
            // entry R3. R0 is overwritten in this block, so the object pointer is no longer
            // available afterwards.
            ctx.R3 = Word(ctx.R0 + (uint)((0x74)));
            ctx.R2 = Word(ctx.R13 + (uint)((0x1C)));
            ctx.R0 = Word(ctx.R0 + (uint)((0x7C)));
            ctx.R2 = ctx.R3 - ctx.R2;
            ctx.R4 = ctx.R0 - ctx.R1;
            ctx.R0 = ((uint)((int)ctx.R2 >> 8));
            uint __tf116 = ctx.R0;
            uint __t8717 = ctx.R5;
            uint __tdf18 = __tf116 - __t8717;
            ctx.N = ((int)__tdf18) < 0; ctx.Z = __tdf18 == 0;
            ctx.C = __tf116 >= __t8717;
            ctx.V = ((((__tf116 ^ __t8717) & (__tf116 ^ __tdf18))) & 0x80000000U) != 0;
            // This is a signed greater-than test: if the first difference shifted right
            // arithmetically by 8 exceeds the limit, the routine returns 0. For example, a
            // difference of 0x500 gives 5, which fails a limit of 4.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020C0F8A, true);
                goto __l0_020C0F8A;
            }
            Cycles += FetchCycles(0x020C0F80, 3, true);
            ctx.R0 = ((uint)((int)ctx.R4 >> 8));
            uint __t9119 = ctx.R0;
            uint __tdb1a = ctx.R5;
            uint __tae1b = __t9119 - __tdb1a;
            ctx.N = ((int)__tae1b) < 0; ctx.Z = __tae1b == 0;
            ctx.C = __t9119 >= __tdb1a;
            ctx.V = ((((__t9119 ^ __tdb1a) & (__t9119 ^ __tae1b))) & 0x80000000U) != 0;
            // The second difference passes only if its value shifted right by 8 is at most the
            // limit (signed). Otherwise execution falls into 020C0F8A and returns 0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020C0F8C, true);
                goto __l0_020C0F8C;
            }
// Reached only from the failed bound checks; it forwards to the return-0 block.
__l0_020C0F8A:
            Cycles += FetchCycles(0x020C0F80, 1, true);
            Cycles += JumpCycles(0x020C0F70, true);
            goto __l0_020C0F70;
__l0_020C0F8C:
            Cycles += FetchCycles(0x020C0F80, 6, true);
            // Each difference is sign-extended to 64 bits and passed to FUN_020185C8 twice, once
            // as R1:R0 and once as R3:R2. The code below treats R1 after the call as the result's
            // high word.
            ctx.R1 = ((uint)((int)ctx.R2 >> 31));
            ctx.R7 = ((uint)((int)ctx.R4 >> 31));
            ctx.R0 = ctx.R2;
            uint __t8f1c = ctx.R1;
            uint __td41d = 0;
            uint __tf4e = __t8f1c + __td41d;
            ctx.N = ((int)__tf4e) < 0; ctx.Z = __tf4e == 0;
            ctx.C = __tf4e < __t8f1c;
            ctx.V = ((((__t8f1c ^ __tf4e) & (__td41d ^ __tf4e))) & 0x80000000U) != 0;
            ctx.R3 = __tf4e;
            Cycles += JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020C0F99;
            PushActiveCall(0x020C0F98);
            FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020C0F98))
                return;
__l0_020C0F98:
            Cycles += FetchCycles(0x020C0F80, 4, true) + FetchCycles(0x020C0FA0, 4, true);
            // The first result's low word goes to the top of the stack and its high word to R6,
            // because R0–R3 are reloaded for the second call.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R4;
            uint __t5020 = ctx.R7;
            uint __t8521 = 0;
            uint __t1722 = __t5020 + __t8521;
            ctx.N = ((int)__t1722) < 0; ctx.Z = __t1722 == 0;
            ctx.C = __t1722 < __t5020;
            ctx.V = ((((__t5020 ^ __t1722) & (__t8521 ^ __t1722))) & 0x80000000U) != 0;
            ctx.R3 = __t1722;
            Cycles += JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020C0FA9;
            PushActiveCall(0x020C0FA8);
            FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020C0FA8))
                return;
__l0_020C0FA8:
            Cycles += FetchCycles(0x020C0FA0, 12, true) + FetchCycles(0x020C0FC0, 6, true);
            // Adds 0x800 and carries into the high word, then keeps bits 12–43 of the 64-bit sum,
            // which divides by 4096 and rounds to nearest. For example, low 0x1800 with high 0
            // becomes 0x2000 >> 12 = 2.
            ctx.R2 = 2;
            ctx.R3 = Word(ctx.R13);
            ctx.R4 = 0;
            ctx.R2 = ctx.R2 << ((int)(0xA));
            uint __tb523 = ctx.R3;
            uint __tb624 = ctx.R2;
            uint __t2425 = __tb523 + __tb624;
            ctx.C = __t2425 < __tb523;
            ctx.R3 = __t2425;
            ctx.R6 = ctx.R6 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R6 = ctx.R6 << ((int)(0x14));
            ctx.R3 = ctx.R3 >> ((int)(0xC));
            ctx.R3 = ctx.R3 | ctx.R6;
            // The same rounding is applied to the second result in R1:R0.
            uint __t8226 = ctx.R0;
            uint __t4827 = ctx.R2;
            uint __t9c28 = __t8226 + __t4827;
            ctx.C = __t9c28 < __t8226;
            ctx.R2 = __t9c28;
            ctx.R1 = ctx.R1 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 << ((int)(0x14));
            ctx.R1 = ctx.R2 >> ((int)(0xC));
            ctx.R1 = ctx.R1 | ctx.R0;
            // The two rounded values are added, and the sum is shifted right arithmetically by 8
            // before the final comparison.
            ctx.R0 = ctx.R3 + ctx.R1;
            ctx.R0 = ((uint)((int)ctx.R0 >> 8));
            uint __tcd29 = ctx.R0;
            uint __td22a = ctx.R5;
            uint __t222b = __tcd29 - __td22a;
            ctx.N = ((int)__t222b) < 0;
            ctx.V = ((((__tcd29 ^ __td22a) & (__tcd29 ^ __t222b))) & 0x80000000U) != 0;
            // Only N and V are needed here. N == V means the value is at least the limit (signed),
            // so R4 stays 0; a value below the limit sets R4 = 1. For example, 2 against a limit
            // of 3 gives N=1 and V=0, so the result is 1.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020C0FCE, true);
                goto __l0_020C0FCE;
            }
            Cycles += FetchCycles(0x020C0FC0, 1, true);
            ctx.R4 = 1;
__l0_020C0FCE:
            Cycles += FetchCycles(0x020C0FC0, 1, true);
            uint __te30 = ctx.R4;
            uint __t9f31 = 0;
            uint __t082 = __te30 + __t9f31;
            ctx.N = ((int)__t082) < 0; ctx.Z = __t082 == 0;
            ctx.C = __t082 < __te30;
            ctx.V = ((((__te30 ^ __t082) & (__t9f31 ^ __t082))) & 0x80000000U) != 0;
            // The result is copied through an add of zero so that the flags follow it.
            ctx.R0 = __t082;
__l0_020C0FD0:
            Cycles += 2U + FetchCycles(0x020C0FC0, 4, true);
            // Pops R3–R7 (five of the six saved words), then loads the saved LR into R3. It then
            // drops the 16-byte spill of the entry R0–R3, which leaves R13 at its entry value.
            uint __t2833 = ctx.R13;
            uint __tff34 = __t2833;
            ctx.R3 = Memory.Read32(__tff34);
            ctx.R4 = Memory.Read32(__tff34 + 4);
            ctx.R5 = Memory.Read32(__tff34 + 8);
            ctx.R6 = Memory.Read32(__tff34 + 12);
            ctx.R7 = Memory.Read32(__tff34 + 16);
            Cycles -= SequentialSaving(__tff34, 5, false);
            ctx.R13 = __t2833 + 20U;
            uint __t9835 = ctx.R13;
            uint __td436 = __t9835;
            ctx.R3 = Memory.Read32(__td436);
            ctx.R13 = __t9835 + 4;
            ctx.R13 = ctx.R13 + (uint)((0x10));
            uint __t6c37 = ctx.R3;
            Cycles += JumpCycles(__t6c37, (__t6c37 & 1U) != 0);
            if ((__t6c37 & ~0x01U) == __ret)
                goto __l7_020C0FDE;
            // If the popped address matches a label in this routine, execution continues there
            // instead of leaving; the case values are those label addresses written in decimal.
            switch (__t6c37 & ~0x01U)
            {
                case 34344816U: goto __l0_020C0F70;
                case 34344820U: goto __l0_020C0F74;
                case 34344842U: goto __l0_020C0F8A;
                case 34344844U: goto __l0_020C0F8C;
                case 34344910U: goto __l0_020C0FCE;
                case 34344912U: goto __l0_020C0FD0;
            }
            {
                // Any other target from 34344802 to 34344919 raises JumpError; lower targets wrap
                // under the unsigned subtraction and pass.
                if ((__t6c37 & ~0x01U) - 34344802U < 118)
                    throw JumpError("FUN_020C0F60", 34344918U, __t6c37);
                uint __lr = ctx.R14;
                // Targets outside the window are dispatched through IndirectJump and TailJump with
                // the LR from before the jump.
                IndirectJump(ctx, __t6c37);
                TailJump(ctx, __lr, __ret);
            }
__l7_020C0FDE:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)((__t6c37 & 0x1) << 5), 0xFF);
        }
    }
}
