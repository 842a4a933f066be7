/*
 * Initializes the object at R0 from the value in R1 and returns the object pointer in R0. It calls
 * FUN_020A450C on the object, stores 0x0210A570 as the object's first word, and runs FUN_020A463C
 * on object+0x18. It fills the word pairs at +0x30, +0x38, +0x40, +0x50 and +0x58 with 0x01000001
 * and 0, and hands +0x6C and +0x78 to FUN_020AC8EC and FUN_020AC820. It then sets the fields from
 * +0x84 to +0xA0 and passes +0x38, +0x40 and +0x50 with 0x021A75F8 to FUN_020A4174. Last, it
 * clears +0x0C, +0x10 and +0x2C and calls FUN_020ABB24. R5, R6, R4 and R7 hold the object, the R1
 * value, zero and 0x021A75F8 across the calls.
 */
#nullable disable
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC82C(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020AC82C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint addend;
            uint offset;
            uint sum;
            // Each pending resume address matches the label right after one call, so a resumed run
            // skips the prologue and every step before that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020AC836)) goto l_0x020ac836;
                if (TakePendingResume(0x020AC842)) goto l_0x020ac842;
                if (TakePendingResume(0x020AC862)) goto l_0x020ac862;
                if (TakePendingResume(0x020AC86A)) goto l_0x020ac86a;
                if (TakePendingResume(0x020AC8A2)) goto l_0x020ac8a2;
                if (TakePendingResume(0x020AC8AC)) goto l_0x020ac8ac;
                if (TakePendingResume(0x020AC8BE)) goto l_0x020ac8be;
                if (TakePendingResume(0x020AC8DA)) goto l_0x020ac8da;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC820, 5, true);
            NoteBlock(ctx, 0x020AC82C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // Pending scheduler events run before the body once the cycle count reaches the
                // next event time.
                HandleEvents(ctx, 0x020AC82C);
            }
            uint stackPointer = ctx.R13;
            // Six words, R3–R7 and LR, go to SP-0x18 through SP-4 before SP is lowered, and the
            // pop at the end reads them back in the same layout.
            uint pushBase = stackPointer - 0x18u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 0x4u, ctx.R4);
            Memory.Write32(pushBase + 0x8u, ctx.R5);
            Memory.Write32(pushBase + 0xCu, ctx.R6);
            Memory.Write32(pushBase + 0x10u, ctx.R7);
            Memory.Write32(pushBase + 0x14u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = stackPointer - 0x18u;
            ctx.R5 = ctx.R0;
            // A flag-setting add of zero copies R1 into R6, which keeps that value across the
            // calls until it is rebased by 0x44 near the end.
            addend = ctx.R1;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R6 = sum;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A450C, true);
            ctx.R14 = 0x020AC837;
            PushActiveCall(0x020AC836);
            // R0 and R1 pass through unchanged, so FUN_020A450C gets the object and the second
            // argument as they arrived.
            Funcs.FUN_020A450C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC836)) return;
        l_0x020ac836:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC820, 5, true) + (long)CPUTiming.FetchCycles(0x020AC840, 1, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020AC8E0);
            ctx.R0 = 0x0210A570u;
            // This store follows the return of FUN_020A450C, so the constant replaces whatever
            // that call left in the first word.
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            addend = ctx.R0;
            offset = 0x00000018u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A463C, true);
            ctx.R14 = 0x020AC843;
            PushActiveCall(0x020AC842);
            Funcs.FUN_020A463C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC842)) return;
        l_0x020ac842:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC840, 15, true) + (long)CPUTiming.FetchCycles(0x020AC860, 1, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020AC8E4);
            ctx.R0 = 0x01000001u;
            // R4 is set to zero once and then reused as the zero source for every later clear, so
            // its value must survive each call below.
            ctx.R4 = 0x00000000u;
            Memory.Write32(ctx.R5 + 0x00000030u, ctx.R0);
            Memory.Write32(ctx.R5 + 0x00000038u, ctx.R0);
            Memory.Write32(ctx.R5 + 0x00000040u, ctx.R0);
            Memory.Write32(ctx.R5 + 0x00000050u, ctx.R0);
            Memory.Write32(ctx.R5 + 0x00000058u, ctx.R0);
            ctx.R0 = ctx.R5;
            addend = ctx.R0;
            offset = 0x0000006Cu;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            // R0 = object + 0x6C is the argument for FUN_020AC8EC; the five clears that follow
            // address through R5, so they leave R0 intact.
            ctx.R0 = sum;
            Memory.Write32(ctx.R5 + 0x00000034u, ctx.R4);
            Memory.Write32(ctx.R5 + 0x0000003Cu, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000044u, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000054u, ctx.R4);
            Memory.Write32(ctx.R5 + 0x0000005Cu, ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020AC8EC, true);
            ctx.R14 = 0x020AC863;
            PushActiveCall(0x020AC862);
            Funcs.FUN_020AC8EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC862)) return;
        l_0x020ac862:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC860, 4, true);
            ctx.R0 = ctx.R5;
            addend = ctx.R0;
            offset = 0x00000078u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            // R0 = object + 0x78 is the argument for FUN_020AC820.
            ctx.R0 = sum;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020AC820, true);
            ctx.R14 = 0x020AC86B;
            PushActiveCall(0x020AC86A);
            Funcs.FUN_020AC820(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC86A)) return;
        l_0x020ac86a:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC860, 11, true) + (long)CPUTiming.FetchCycles(0x020AC880, 16, true) + (long)CPUTiming.FetchCycles(0x020AC8A0, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x0000008Cu;
            // The second argument lands at +0x8C here, and it is stored there again before the
            // last call.
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000094u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            // R4 - 1 wraps 0 to 0xFFFFFFFF, and that value is stored at both +0x9C and +0xA0.
            ctx.R1 = ctx.R4 - 0x00000001u;
            ctx.R0 = ctx.R0 + 0x0000009Cu;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000098u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000A0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000088u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000090u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020AC8E8);
            // R7 keeps 0x021A75F8 for three FUN_020A4174 calls, each given a different field of
            // the object in R0: +0x38, then +0x40, then +0x50.
            ctx.R7 = 0x021A75F8u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000038u;
            addend = ctx.R7;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020AC8A3;
            PushActiveCall(0x020AC8A2);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC8A2)) return;
        l_0x020ac8a2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC8A0, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000040u;
            addend = ctx.R7;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020AC8AD;
            PushActiveCall(0x020AC8AC);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC8AC)) return;
        l_0x020ac8ac:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC8A0, 9, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000048u;
            // Only the low byte of R4 is written, so +0x48 is cleared as a single byte while +0x4C
            // gets a full word.
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000050u;
            addend = ctx.R7;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R1 = sum;
            Memory.Write32(ctx.R5 + 0x0000004Cu, ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020AC8BF;
            PushActiveCall(0x020AC8BE);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC8BE)) return;
        l_0x020ac8be:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC8A0, 1, true) + (long)CPUTiming.FetchCycles(0x020AC8C0, 13, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000084u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x0000008Cu;
            Memory.Write32(ctx.R0, ctx.R6);
            // From here R6 is the second argument plus 0x44. It becomes R0 for FUN_020ABB24, with
            // the object in R1.
            ctx.R6 = ctx.R6 + 0x00000044u;
            ctx.R0 = ctx.R6;
            addend = ctx.R5;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R1 = sum;
            Memory.Write32(ctx.R5 + 0x0000002Cu, ctx.R4);
            Memory.Write32(ctx.R5 + 0x0000000Cu, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000010u, ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ABB24, true);
            ctx.R14 = 0x020AC8DB;
            PushActiveCall(0x020AC8DA);
            Funcs.FUN_020ABB24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AC8DA)) return;
        l_0x020ac8da:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020AC8C0, 2, true);
            // Adding zero with flags puts the object pointer in R0 as the return value.
            addend = ctx.R5;
            offset = 0x00000000u;
            sum = addend + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = (int)((addend ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 0x4u);
            ctx.R5 = Memory.Read32(popBase + 0x8u);
            ctx.R6 = Memory.Read32(popBase + 0xCu);
            ctx.R7 = Memory.Read32(popBase + 0x10u);
            uint popTarget = Memory.Read32(popBase + 0x14u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 0x18u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(popTarget, (popTarget & 0x1u) != 0u);
            if ((popTarget & 0xFFFFFFFEu) != returnAddress)
            {
                // 0x020AC82E + 190 = 0x020AC8EC, the end of this function, so any popped target
                // from 0x020AC82E to 0x020AC8EB throws; 0x020AC836, for instance, gives 8. A
                // target outside that range is followed as an indirect jump, and TailJump then
                // returns through the saved link register.
                if ((popTarget & 0xFFFFFFFEu) - 0x020AC82Eu < 190u)
                {
                    throw JumpError("FUN_020AC82C", 0x020AC8DC, popTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, popTarget);
                TailJump(ctx, linkRegister, returnAddress);
            }
            // Sets the Thumb state bit (CPSR bit 5) from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u & 0xFFFFFFFFu) | ((popTarget & 0x1u) << 5), 0xFF);
        }
    }
}
