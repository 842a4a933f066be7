/*
 * Two ARM9 Thumb routines run as C# methods over a shared RecompContext, with guest registers,
 * flags and stack in emulated memory and a global Cycles counter charged block by block. Each
 * saves registers and reserves a 16-byte local block, passes its input R0 to FUN_020A532C, uses
 * that result to choose between FUN_02032D04 lookups and fallbacks, feeds the derived values to
 * FUN_02046470, hands that result with the saved input to FUN_020A4490, and returns 1 in R0. Every
 * call is followed by an unwind check and a label, so a pending resume can re-enter just after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// For index 0, 1 and 2, FUN_02032D04 is called with R0 = SP and R1 = index only when the
        /// FUN_020A532C result minus one is signed-greater than the index. Otherwise a fallback is
        /// used: 0 for the first two, a FUN_020620FC call for the third. With a result of 2, index
        /// 0 is looked up, index 1 gets 0 and index 2 goes to FUN_020620FC.
        /// </summary>
        public static void FUN_02046730(RecompContext ctx)
        {
            NoteEntry(0x02046730);
            uint lr = ctx.R14 & ~1u;
            // The listed addresses are the points just after calls, plus branch targets. A pending
            // resume jumps to the matching label past the prologue, so the frame already in ctx is
            // used as it stands.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0204673a)) goto L0;
                if (TakePendingResume(0x02046752)) goto L1;
                if (TakePendingResume(0x02046754)) goto L2;
                if (TakePendingResume(0x02046756)) goto L3;
                if (TakePendingResume(0x0204676a)) goto L4;
                if (TakePendingResume(0x0204676e)) goto L5;
                if (TakePendingResume(0x02046770)) goto L6;
                if (TakePendingResume(0x02046780)) goto L7;
                if (TakePendingResume(0x02046782)) goto L8;
                if (TakePendingResume(0x02046786)) goto L9;
                if (TakePendingResume(0x02046798)) goto L10;
                if (TakePendingResume(0x020467a0)) goto L11;
            }
            Cycles += FetchCycles(0x02046720, 5, true);
            NoteBlock(ctx, 0x02046730);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02046730);
            // Pushes R3, R4, R5 and R14 as four ascending words below SP. The second subtraction
            // reserves the local block, making a 32-byte frame.
            uint t14 = ctx.R13;
            uint a54 = t14 - 16;
            Write32(a54 + 0, ctx.R3);
            Write32(a54 + 4, ctx.R4);
            Write32(a54 + 8, ctx.R5);
            Write32(a54 + 12, ctx.R14);
            Cycles -= SequentialSaving(a54, 4, true);
            ctx.R13 = t14 - 0x10;
            ctx.R13 -= 0x10;
            // Moving R0 to R4 through an add of zero sets N and Z from the value, while C and V
            // always come out clear.
            uint temp_r4 = ctx.R0;
            uint temp_r4_2 = temp_r4 + 0;
            ctx.N = (int)temp_r4_2 < 0;
            ctx.Z = temp_r4_2 == 0;
            ctx.C = temp_r4_2 < temp_r4;
            ctx.V = (int)((temp_r4 ^ temp_r4_2) & (0 ^ temp_r4_2)) < 0;
            ctx.R4 = temp_r4_2;
            Cycles += JumpCycles(0x020a532c, true);
            // Bit 0 of the return site marks a Thumb return. If an unwind is active and cannot
            // resume at this site, the method returns at once and the unwind passes to its caller.
            ctx.R14 = 0x0204673b;
            PushActiveCall(0x0204673a);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204673a)) return;
            L0:
            Cycles += FetchCycles(0x02046720, 3, true) + FetchCycles(0x02046740, 5, true);
            // The result is stored at [SP] and [SP+8] and the input at [SP+4] and [SP+12]. R1
            // points at this block.
            Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 -= 1;
            Write32(ctx.R13 + 12, ctx.R4);
            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 4, ctx.R4);
            uint temp_r0 = ctx.R0;
            uint temp_r0_2 = temp_r0 - 0;
            ctx.N = (int)temp_r0_2 < 0;
            ctx.Z = temp_r0_2 == 0;
            ctx.V = (int)((temp_r0 ^ 0) & (temp_r0 ^ temp_r0_2)) < 0;
            // Z || N != V is signed less-or-equal. V is always clear here, so the test means R0 is
            // zero or negative. A result of 1 becomes 0 after the decrement and takes the R0 = 0
            // fallback.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02046754, true);
                goto L2;
            }
            Cycles += FetchCycles(0x02046740, 4, true);
            uint temp_r1 = ctx.R1;
            uint temp_r1_2 = temp_r1 + 0;
            ctx.C = temp_r1_2 < temp_r1;
            ctx.V = (int)((temp_r1 ^ temp_r1_2) & (0 ^ temp_r1_2)) < 0;
            ctx.R0 = temp_r1_2;
            uint zero = 0;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R1 = zero;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02046753;
            PushActiveCall(0x02046752);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02046752)) return;
            L1:
            Cycles += FetchCycles(0x02046740, 1, true);
            Cycles += JumpCycles(0x02046756, true);
            goto L3;
            L2:
            Cycles += FetchCycles(0x02046740, 1, true);
            ctx.R0 = 0;
            L3:
            Cycles += FetchCycles(0x02046740, 5, true) + FetchCycles(0x02046760, 1, true);
            // Keeps only the low halfword of the first slot in R4, so 0x12345678 becomes 0x5678.
            ctx.R0 <<= 16;
            ctx.R4 = ctx.R0 >> 16;
            // Reloads the result from [SP] because R0 now holds the first slot. Comparing result
            // minus 1 with 1 runs the second lookup only for results of 3 or more.
            ctx.R0 = Word(ctx.R13);
            ctx.R0 -= 1;
            uint temp_r0_3 = ctx.R0;
            uint one = 1;
            uint temp_r0_4 = temp_r0_3 - one;
            ctx.N = (int)temp_r0_4 < 0;
            ctx.Z = temp_r0_4 == 0;
            ctx.C = temp_r0_3 >= one;
            ctx.V = (int)((temp_r0_3 ^ one) & (temp_r0_3 ^ temp_r0_4)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0204676e, true);
                goto L5;
            }
            Cycles += FetchCycles(0x02046760, 4, true);
            ctx.R0 = ctx.R13;
            uint one_2 = 1;
            ctx.N = (int)one_2 < 0;
            ctx.Z = one_2 == 0;
            ctx.R1 = one_2;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x0204676b;
            PushActiveCall(0x0204676a);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204676a)) return;
            L4:
            Cycles += FetchCycles(0x02046760, 2, true);
            ctx.R5 = ctx.R0;
            Cycles += JumpCycles(0x02046770, true);
            goto L6;
            L5:
            Cycles += FetchCycles(0x02046760, 1, true);
            ctx.R5 = 0;
            L6:
            Cycles += FetchCycles(0x02046760, 4, true);
            // For a result of 4 or more the third slot comes from FUN_02032D04 with index 2;
            // otherwise it comes from FUN_020620FC. Either way it ends up in R0.
            ctx.R0 = Word(ctx.R13);
            ctx.R0 -= 1;
            uint temp_r0_5 = ctx.R0;
            uint two = 2;
            uint temp_r0_6 = temp_r0_5 - two;
            ctx.N = (int)temp_r0_6 < 0;
            ctx.Z = temp_r0_6 == 0;
            ctx.C = temp_r0_5 >= two;
            ctx.V = (int)((temp_r0_5 ^ two) & (temp_r0_5 ^ temp_r0_6)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02046782, true);
                goto L8;
            }
            Cycles += FetchCycles(0x02046760, 4, true);
            ctx.R0 = ctx.R13;
            uint two_2 = 2;
            ctx.N = (int)two_2 < 0;
            ctx.Z = two_2 == 0;
            ctx.R1 = two_2;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02046781;
            PushActiveCall(0x02046780);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02046780)) return;
            L7:
            Cycles += FetchCycles(0x02046780, 1, true);
            Cycles += JumpCycles(0x02046786, true);
            goto L9;
            // Here FUN_020620FC is entered with R0 still holding the result minus 1 from the
            // comparison.
            L8:
            Cycles += FetchCycles(0x02046780, 2, true);
            Cycles += JumpCycles(0x020620fc, true);
            ctx.R14 = 0x02046787;
            PushActiveCall(0x02046786);
            Funcs.FUN_020620FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02046786)) return;
            L9:
            Cycles += FetchCycles(0x02046780, 9, true);
            ctx.R2 = ctx.R0;
            ctx.R1 = ctx.R5 << 24;
            ctx.R2 <<= 16;
            uint temp_r4_3 = ctx.R4;
            uint zero_2 = 0;
            uint temp_r0_7 = temp_r4_3 + zero_2;
            ctx.V = (int)((temp_r4_3 ^ temp_r0_7) & (zero_2 ^ temp_r0_7)) < 0;
            ctx.R0 = temp_r0_7;
            ctx.R1 = ctx.R1 >> 24;
            uint temp_r2 = ctx.R2 >> 16;
            ctx.C = (ctx.R2 & 0x8000) != 0;
            ctx.R2 = temp_r2;
            uint zero_3 = 0;
            ctx.N = (int)zero_3 < 0;
            ctx.Z = zero_3 == 0;
            ctx.R3 = zero_3;
            Cycles += JumpCycles(0x02046470, true);
            ctx.R14 = 0x02046799;
            PushActiveCall(0x02046798);
            Funcs.FUN_02046470(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02046798)) return;
            L10:
            Cycles += FetchCycles(0x02046780, 4, true);
            uint temp_r0_8 = ctx.R0;
            uint zero_4 = 0;
            uint temp_r0_9 = temp_r0_8 + zero_4;
            ctx.N = (int)temp_r0_9 < 0;
            ctx.Z = temp_r0_9 == 0;
            ctx.C = temp_r0_9 < temp_r0_8;
            ctx.V = (int)((temp_r0_8 ^ temp_r0_9) & (zero_4 ^ temp_r0_9)) < 0;
            ctx.R1 = temp_r0_9;
            ctx.R0 = Word(ctx.R13 + 4);
            Cycles += JumpCycles(0x020a4490, true);
            ctx.R14 = 0x020467a1;
            PushActiveCall(0x020467a0);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467a0)) return;
            L11:
            Cycles += 1 + FetchCycles(0x020467a0, 3, true);
            uint one_3 = 1;
            ctx.N = (int)one_3 < 0;
            ctx.Z = one_3 == 0;
            ctx.R0 = one_3;
            ctx.R13 += 0x10;
            uint t14_2 = ctx.R13;
            uint a61 = t14_2 + 0;
            ctx.R3 = Read32(a61);
            ctx.R4 = Read32(a61 + 4);
            ctx.R5 = Read32(a61 + 8);
            uint data = Read32(a61 + 12);
            Cycles -= SequentialSaving(a61, 4, false);
            ctx.R13 = t14_2 + 0x10;
            Cycles += JumpCycles(data, (data & 1u) != 0u);
            // A popped address equal to the entry R14 is an ordinary return. Branch targets inside
            // this method go to their labels. Any other address from 0x02046732 to 0x020467A5
            // throws JumpError, and outside addresses go to IndirectJump then TailJump.
            if ((data & ~1u) != lr)
            {
                switch (data & ~1u)
                {
                    case 0x02046754: goto L2;
                    case 0x02046756: goto L3;
                    case 0x0204676e: goto L5;
                    case 0x02046770: goto L6;
                    case 0x02046782: goto L8;
                    case 0x02046786: goto L9;
                }
                // The unsigned subtraction checks both bounds at once, since addresses below the
                // start wrap to huge values. For example, 0x02046740 gives 0x0E, which is below
                // 0x74, so it throws.
                if ((data & ~1u) - 0x02046732u < 0x74u)
                    throw JumpError("FUN_02046730", 0x020467a4, data);
                uint temp_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, data);
                TailJump(ctx, temp_lr, lr);
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((data & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Pushes only R4 and R14 and makes one lookup: FUN_02032D04 with R0 = SP and index 0 when
        /// the FUN_020A532C result is signed-above 1, else R4 = 0. FUN_020620FC then always runs.
        /// FUN_02046470 gets R0 = 0, R1 = 0, R2 = the low halfword of FUN_020620FC's result, and R3
        /// = the lookup value plus 1.
        /// </summary>
        public static void FUN_020467A8(RecompContext ctx)
        {
            NoteEntry(0x020467a8);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020467b2)) goto L0;
                if (TakePendingResume(0x020467ca)) goto L1;
                if (TakePendingResume(0x020467ce)) goto L2;
                if (TakePendingResume(0x020467d0)) goto L3;
                if (TakePendingResume(0x020467d4)) goto L4;
                if (TakePendingResume(0x020467e4)) goto L5;
                if (TakePendingResume(0x020467ec)) goto L6;
            }
            Cycles += FetchCycles(0x020467a0, 5, true);
            NoteBlock(ctx, 0x020467a8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020467a8);
            uint t8 = ctx.R13;
            uint a62 = t8 - 8;
            Write32(a62 + 0, ctx.R4);
            Write32(a62 + 4, ctx.R14);
            Cycles -= SequentialSaving(a62, 2, true);
            ctx.R13 = t8 - 8;
            ctx.R13 -= 0x10;
            uint temp_r4 = ctx.R0;
            uint temp_r4_2 = temp_r4 + 0;
            ctx.N = (int)temp_r4_2 < 0;
            ctx.Z = temp_r4_2 == 0;
            ctx.C = temp_r4_2 < temp_r4;
            ctx.V = (int)((temp_r4 ^ temp_r4_2) & (0 ^ temp_r4_2)) < 0;
            ctx.R4 = temp_r4_2;
            Cycles += JumpCycles(0x020a532c, true);
            ctx.R14 = 0x020467b3;
            PushActiveCall(0x020467b2);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467b2)) return;
            L0:
            Cycles += FetchCycles(0x020467a0, 7, true) + FetchCycles(0x020467c0, 1, true);
            // Uses the same local layout as the first method. Here C is set from temp_r0 >= 0,
            // which holds for every unsigned value.
            Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 -= 1;
            Write32(ctx.R13 + 12, ctx.R4);
            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 4, ctx.R4);
            uint temp_r0 = ctx.R0;
            uint temp_r0_2 = temp_r0 - 0;
            ctx.N = (int)temp_r0_2 < 0;
            ctx.Z = temp_r0_2 == 0;
            ctx.C = temp_r0 >= 0;
            ctx.V = (int)((temp_r0 ^ 0) & (temp_r0 ^ temp_r0_2)) < 0;
            // A FUN_020A532C result of 1 or less skips the lookup and sets R4 = 0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020467ce, true);
                goto L2;
            }
            Cycles += FetchCycles(0x020467c0, 4, true);
            uint temp_r1 = ctx.R1;
            uint temp_r1_2 = temp_r1 + 0;
            ctx.C = temp_r1_2 < temp_r1;
            ctx.V = (int)((temp_r1 ^ temp_r1_2) & (0 ^ temp_r1_2)) < 0;
            ctx.R0 = temp_r1_2;
            uint zero = 0;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R1 = zero;
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x020467cb;
            PushActiveCall(0x020467ca);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467ca)) return;
            L1:
            Cycles += FetchCycles(0x020467c0, 2, true);
            uint temp_r0_3 = ctx.R0;
            uint temp_r0_4 = temp_r0_3 + 0;
            ctx.N = (int)temp_r0_4 < 0;
            ctx.Z = temp_r0_4 == 0;
            ctx.C = temp_r0_4 < temp_r0_3;
            ctx.V = (int)((temp_r0_3 ^ temp_r0_4) & (0 ^ temp_r0_4)) < 0;
            ctx.R4 = temp_r0_4;
            Cycles += JumpCycles(0x020467d0, true);
            goto L3;
            L2:
            Cycles += FetchCycles(0x020467c0, 1, true);
            uint zero_2 = 0;
            ctx.N = (int)zero_2 < 0;
            ctx.Z = zero_2 == 0;
            ctx.R4 = zero_2;
            L3:
            Cycles += FetchCycles(0x020467c0, 2, true);
            // On the lookup path R0 holds the FUN_02032D04 result. On the fallback path it holds
            // the FUN_020A532C result minus 1.
            Cycles += JumpCycles(0x020620fc, true);
            ctx.R14 = 0x020467d5;
            PushActiveCall(0x020467d4);
            Funcs.FUN_020620FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467d4)) return;
            L4:
            Cycles += FetchCycles(0x020467c0, 6, true) + FetchCycles(0x020467e0, 2, true);
            // R3 is R4 plus 1: a lookup value of 5 gives 6, and the zero fallback gives 1.
            ctx.R2 = ctx.R0;
            ctx.R2 <<= 16;
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = ctx.R2 >> 16;
            uint temp_r4_3 = ctx.R4;
            uint one = 1;
            uint temp_r3 = temp_r4_3 + one;
            ctx.N = (int)temp_r3 < 0;
            ctx.Z = temp_r3 == 0;
            ctx.C = temp_r3 < temp_r4_3;
            ctx.V = (int)((temp_r4_3 ^ temp_r3) & (one ^ temp_r3)) < 0;
            ctx.R3 = temp_r3;
            Cycles += JumpCycles(0x02046470, true);
            ctx.R14 = 0x020467e5;
            PushActiveCall(0x020467e4);
            Funcs.FUN_02046470(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467e4)) return;
            L5:
            Cycles += FetchCycles(0x020467e0, 4, true);
            uint temp_r0_5 = ctx.R0;
            uint zero_3 = 0;
            uint temp_r0_6 = temp_r0_5 + zero_3;
            ctx.N = (int)temp_r0_6 < 0;
            ctx.Z = temp_r0_6 == 0;
            ctx.C = temp_r0_6 < temp_r0_5;
            ctx.V = (int)((temp_r0_5 ^ temp_r0_6) & (zero_3 ^ temp_r0_6)) < 0;
            ctx.R1 = temp_r0_6;
            // The input is read from [SP+4] because R4 was reused for the lookup value.
            ctx.R0 = Word(ctx.R13 + 4);
            Cycles += JumpCycles(0x020a4490, true);
            ctx.R14 = 0x020467ed;
            PushActiveCall(0x020467ec);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020467ec)) return;
            L6:
            Cycles += 1 + FetchCycles(0x020467e0, 3, true);
            uint one_2 = 1;
            ctx.N = (int)one_2 < 0;
            ctx.Z = one_2 == 0;
            ctx.R0 = one_2;
            ctx.R13 += 0x10;
            uint t8_2 = ctx.R13;
            uint a68 = t8_2 + 0;
            ctx.R4 = Read32(a68);
            uint data = Read32(a68 + 4);
            Cycles -= SequentialSaving(a68, 2, false);
            ctx.R13 = t8_2 + 8;
            Cycles += JumpCycles(data, (data & 1u) != 0u);
            // Only two branch targets map to labels. Other addresses from 0x020467AA to 0x020467F1
            // throw JumpError, and outside addresses go through IndirectJump and TailJump.
            if ((data & ~1u) != lr)
            {
                switch (data & ~1u)
                {
                    case 0x020467ce: goto L2;
                    case 0x020467d0: goto L3;
                }
                if ((data & ~1u) - 0x020467aau < 0x48u)
                    throw JumpError("FUN_020467A8", 0x020467f0, data);
                uint temp_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, data);
                TailJump(ctx, temp_lr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((data & 1u) << 5), 0xff);
        }
    }
}
