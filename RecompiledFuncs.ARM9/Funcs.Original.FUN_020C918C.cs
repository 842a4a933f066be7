/*
 * Computes (B0−A0)(C1−A1) − (B1−A1)(C0−A0) for the word pairs that R0 (A), R1 (B) and R2 (C) point
 * to. Each product comes back from FUN_020185C8 as a 64-bit R1:R0 pair, is rounded by adding 0x800
 * and is shifted right by 12. The difference is returned in R0, with N, Z, C and V set from that
 * subtraction. The body is split into stages at the two calls so a pending resume can re-enter
 * after either one. The pushed frame also holds the first product between the stages.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C918C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C918Cu);
            // The Thumb bit is cleared so this can be compared with the popped target at exit. It
            // is captured before the calls overwrite R14.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // 0 = start, 1 = after first multiply, 2 = after second multiply
            int resumeStage = 0;
            // If neither call site matches a pending resume, resumeStage stays 0 and the function
            // runs from the start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C91A6u))
                {
                    resumeStage = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C91BAu))
                {
                    resumeStage = 2;
                }
            }

            // This block is skipped on any resume, so the frame, R4–R7 and R1:R0 must already hold
            // what this block would have produced.
            if (resumeStage < 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9180u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C91A0u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C918Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C918Cu);
                }

                // Push R1-R7, LR
                uint entrySp = ctx.R13;
                // The frame holds R1 at +0 up to LR at +28. The +4 and +8 slots are later reused
                // to hold the first product.
                uint frame = entrySp - 32u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R1);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(frame + 24u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(frame + 28u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 8, true);
                ctx.R13 = entrySp - 32u;

                // R6/R7 keep the B and C pointers, and R5/R4 keep A0/A1, across both calls,
                // because R0–R3 carry each call's operands.
                ctx.R7 = ctx.R2;
                ctx.R6 = ctx.R1;
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 4u);
                ctx.R0 = ctx.R0 - ctx.R5;

                uint firstMinuend = ctx.R2;
                uint firstSubtrahend = ctx.R4;
                uint firstDiff = firstMinuend - firstSubtrahend;
                // Signed overflow occurs when the operands differ in sign and the result's sign
                // differs from the minuend's. For example, 0x80000000 − 1 gives 0x7FFFFFFF and
                // sets V.
                ctx.V = (int)((firstMinuend ^ firstSubtrahend) & (firstMinuend ^ firstDiff)) < 0;
                ctx.R2 = firstDiff;
                // R1:R0 and R3:R2 become the two differences sign-extended to 64 bits, with a high
                // word of 0 or 0xFFFFFFFF.
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                uint firstSign = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)firstSign < 0;
                ctx.Z = firstSign == 0u;
                // C copies bit 30, the last bit shifted out by an arithmetic shift right of 31.
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = firstSign;

                // 64-bit multiply
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185C8u, false);
                // Bit 0 set marks a Thumb return. The same address without it is the tag used by
                // PushActiveCall and TryResumeAt.
                ctx.R14 = 0x020C91A7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020C91A6u);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // When unwinding, execution continues only if TryResumeAt accepts this site.
                // Otherwise the function returns with its frame still pushed.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C91A6u))
                {
                    return;
                }
            }

            if (resumeStage < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C91A0u, 10, true);
                // The low word of the first product goes into the old R3 slot because R0 is about
                // to be reused.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 4u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                ctx.R0 = ctx.R0 - ctx.R4;

                uint secondMinuend = ctx.R2;
                uint secondSubtrahend = ctx.R5;
                uint secondDiff = secondMinuend - secondSubtrahend;
                ctx.V = (int)((secondMinuend ^ secondSubtrahend) & (secondMinuend ^ secondDiff)) < 0;
                ctx.R2 = secondDiff;
                // The first product's high word, still in R1, goes into the old R2 slot. On pop,
                // R2 and R3 therefore receive product words rather than their entry values.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                uint secondSign = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)secondSign < 0;
                ctx.Z = secondSign == 0u;
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = secondSign;

                // 64-bit multiply
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x020C91BBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020C91BAu);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C91BAu))
                {
                    return;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C91A0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C91C0u, 15, true);
            // 2 << 10 gives 0x800, half of 1 << 12. This is the rounding bias for both products,
            // and R3 = 0 lets only the carry reach each high word.
            ctx.R2 = 2u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R2 = ctx.R2 << 10;
            ctx.R3 = 0u;

            // Round the first product to 20.12
            uint firstLow = ctx.R4;
            uint rounding = ctx.R2;
            uint firstRounded = firstLow + rounding;
            ctx.C = firstRounded < firstLow;
            ctx.R6 = firstRounded;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // The carry propagates into the high word. For example, 0xFFFFF900 + 0x800 gives
            // 0x00000100 with a carry of 1.
            ctx.R4 = ctx.R4 + ctx.R3 + (ctx.C ? 1u : 0u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            // (high << 20) | (low >> 12) keeps bits 12–43 of the rounded value. For example,
            // 0x1800 + 0x800 = 0x2000 gives 2, and higher bits are dropped.
            ctx.R5 = ctx.R4 << 20;
            ctx.R4 = ctx.R6 >> 12;
            ctx.R4 = ctx.R4 | ctx.R5;

            // Round the second product to 20.12
            uint secondLow = ctx.R0;
            uint secondRounding = ctx.R2;
            uint secondRounded = secondLow + secondRounding;
            ctx.C = secondRounded < secondLow;
            ctx.R2 = secondRounded;
            // R1 here is the second product's high word, taken straight from the call.
            ctx.R1 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;

            uint resultLhs = ctx.R4;
            uint resultRhs = ctx.R1;
            uint result = resultLhs - resultRhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            // C means no borrow, i.e. resultLhs >= resultRhs as unsigned values.
            ctx.C = resultLhs >= resultRhs;
            ctx.V = (int)((resultLhs ^ resultRhs) & (resultLhs ^ result)) < 0;
            ctx.R0 = result;

            // Pop R1-R7, PC
            uint exitSp = ctx.R13;
            uint popBase = exitSp;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(popBase);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 24u);
            uint target = NTRModern.ARM9.Memory.Read32(popBase + 28u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 8, false);
            ctx.R13 = exitSp + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);

            // A popped target other than the entry return address is dispatched instead of
            // returned to.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Unsigned wraparound makes this a single range test for 0x020C918E–0x020C91DD,
                // which lies inside this function. For example, 0x020C91B0 gives 0x22 < 0x50 and
                // throws.
                if ((target & 0xFFFFFFFEu) - 0x020C918Eu < 0x50u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C918C", 0x020C91DCu, target);
                }
                uint callerReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, callerReturn, returnAddress);
            }

            // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }
    }
}
