/*
 * Runs one guest routine on the register context ctx and adds each executed block's cost to the
 * shared Scheduler.Cycles counter. It saves R4–R6 and R14 in a 16-byte frame below R13. It then
 * calls FUN_02087190 with R0 = 100 and compares the result with the caller's R1. Next it reads a
 * per-slot state byte and dispatches through a byte table to one of three paths, which call
 * FUN_0208AA58 or FUN_02089CA0 with the caller's R0. Paths that finish normally reload the frame
 * and return to the popped address, continue at a local label or jump elsewhere. The labels after
 * each call also serve as resume points after an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs come from ctx. R0 is kept in R5 and passed as the first argument of each
        /// later call, R1 is kept in R4 as the limit for the first comparison, and R14 supplies
        /// HALT_TARGET.
        /// </summary>
        public static void FUN_0208ADE8(RecompContext ctx)
        {
            Recomp.NoteEntry(34123240);
            // Bit 0 is cleared so a popped return address can be compared whatever its low bit is.
            // A match means control goes back to the caller instead of into a local label.
            uint HALT_TARGET = ctx.R14 & ~1u;
            // On a pending resume, each resume point is offered in turn, and the first one taken
            // jumps straight past its call. This skips the cycle charge and the frame push, so the
            // later pops read whatever frame is at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34123254u)) goto L0;
                if (Recomp.TakePendingResume(34123292u)) goto L1;
                if (Recomp.TakePendingResume(34123304u)) goto L2;
                if (Recomp.TakePendingResume(34123308u)) goto L3;
                if (Recomp.TakePendingResume(34123312u)) goto L4;
                if (Recomp.TakePendingResume(34123314u)) goto L5;
                if (Recomp.TakePendingResume(34123324u)) goto L6;
                if (Recomp.TakePendingResume(34123326u)) goto L7;
                if (Recomp.TakePendingResume(34123354u)) goto L8;
                if (Recomp.TakePendingResume(34123392u)) goto L9;
            }
            // Charges fetch cycles for the entry block before NoteBlock and the event check.
            // Resumed entries skip this charge.
            Scheduler.Cycles += CPUTiming.FetchCycles(34123232u, 7, true);
            Recomp.NoteBlock(ctx, 34123240u);
            // Pending scheduler events are serviced before the body runs, once the charged cycles
            // reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34123240u);
            }
            // Stores R4, R5, R6 and R14 in ascending order at SP-16. The three pop sequences below
            // read them back at the same offsets, so the layout must match.
            uint oldSp = ctx.R13;
            uint frame = oldSp - 16u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = oldSp - 16u;
            // R5 holds the caller's R0 across every call below. R6 holds 100 for use as the R2
            // argument on the L1 and L7 paths.
            ctx.R5 = ctx.R0;
            ctx.R0 = 100u;
            uint movR4Source = ctx.R1;
            uint movR4Zero = 0u;
            // Adding zero leaves the value unchanged, so C and V are both cleared. N and Z are set
            // afterwards from the value moved into R6.
            uint movR4Result = movR4Source + movR4Zero;
            ctx.C = movR4Result < movR4Source;
            ctx.V = (int)((movR4Source ^ movR4Result) & (movR4Zero ^ movR4Result)) < 0;
            ctx.R4 = movR4Result;
            uint movR6Value = 100u;
            ctx.N = (int)movR6Value < 0;
            ctx.Z = movR6Value == 0u;
            ctx.R6 = movR6Value;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
            // R14 is the resume point plus one, so bit 0 is set. PushActiveCall records the even
            // resume point, the same value that TryResumeAt and the resume table use.
            ctx.R14 = 34123255;
            Recomp.PushActiveCall(34123254);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress, the routine returns at once unless the unwind targets
            // this point, in which case execution falls into L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123254u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123232u, 2, true);
            uint cmpLeft = ctx.R0;
            uint cmpRight = ctx.R4;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
            // N == V is the signed greater-or-equal test, so the routine goes straight to the
            // epilogue when the returned R0 is at least the caller's R1. For example, R0 = 30 and
            // R4 = 50 give a negative difference with no overflow (N = 1, V = 0), so execution
            // continues.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34123392u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34123232u, 3, true) + CPUTiming.FetchCycles(34123264u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123396u);
            ctx.R0 = 35282072u;
            // Reads a slot index at offset 100 of a fixed base and scales it by 176, so index 2
            // gives 352; the multiply wraps on overflow. R0 keeps this scaled offset, and L7
            // relies on it being unchanged when reached through the table.
            ctx.R1 = Loads.Word(ctx.R0 + 100);
            ctx.R0 = 176u;
            uint slotIndex = ctx.R1;
            ctx.R0 = ctx.R0 * slotIndex;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123400u);
            ctx.R1 = 35282677u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
            uint stateValue = ctx.R1;
            uint stateLimit = 4u;
            uint stateDiff = stateValue - stateLimit;
            ctx.N = (int)stateDiff < 0;
            ctx.Z = stateDiff == 0u;
            ctx.C = stateValue >= stateLimit;
            ctx.V = (int)((stateValue ^ stateLimit) & (stateValue ^ stateDiff)) < 0;
            // C set and Z clear means the unsigned state byte is greater than 4, which exits. Only
            // states 0 to 4 reach the table lookup.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34123392u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34123264u, 6, true);
            // The state byte selects one table byte. The shift pair sign-extends bit 15, which
            // leaves any value from 0 to 255 unchanged. An entry of 26 gives 34123288 + 26 =
            // 34123314, which is L5; entries 4 and 38 lead to L1 and L7.
            ctx.R1 = ctx.R1 + 34123280u;
            ctx.R1 = Memory.Read8(ctx.R1 + 6);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint tableTarget = 34123288u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            // Bit 0 is cleared before matching, so an odd entry such as 5 also reaches L1. Any
            // other target throws SwitchError.
            uint target = tableTarget & ~1u;
            switch (target)
            {
                case 34123292u: goto L1;
                case 34123314u: goto L5;
                case 34123326u: goto L7;
                default: throw Recomp.SwitchError("FUN_0208ADE8", 34123284u, tableTarget);
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123264u, 2, true) + CPUTiming.FetchCycles(34123296u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 2u;
            uint movR2SourceL1 = ctx.R6;
            uint movR2ZeroL1 = 0u;
            uint movR2ResultL1 = movR2SourceL1 + movR2ZeroL1;
            ctx.C = movR2ResultL1 < movR2SourceL1;
            ctx.V = (int)((movR2SourceL1 ^ movR2ResultL1) & (movR2ZeroL1 ^ movR2ResultL1)) < 0;
            ctx.R2 = movR2ResultL1;
            uint movR3ValueL1 = 0u;
            ctx.N = (int)movR3ValueL1 < 0;
            ctx.Z = movR3ValueL1 == 0u;
            ctx.R3 = movR3ValueL1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34122328u, true);
            ctx.R14 = 34123305;
            Recomp.PushActiveCall(34123304);
            Funcs.FUN_0208AA58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123304u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123296u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34116676u, true);
            ctx.R14 = 34123309;
            Recomp.PushActiveCall(34123308);
            Funcs.FUN_02089444(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123308u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123296u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34116800u, true);
            ctx.R14 = 34123313;
            Recomp.PushActiveCall(34123312);
            Funcs.FUN_020894C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123312u)) return;
            L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123296u, 1, true);
            // Restores R4–R6 from the frame and takes the saved R14 as the return address,
            // releasing the 16 bytes.
            uint popSpL4 = ctx.R13;
            uint popBaseL4 = popSpL4;
            ctx.R4 = Memory.Read32(popBaseL4);
            ctx.R5 = Memory.Read32(popBaseL4 + 4);
            ctx.R6 = Memory.Read32(popBaseL4 + 8);
            uint returnAddressL4 = Memory.Read32(popBaseL4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseL4, 4, false);
            ctx.R13 = popSpL4 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddressL4, (returnAddressL4 & 1u) != 0u);
            // A return address other than the caller's is dispatched: a known label continues
            // here, an address inside 34123242 to 34123411 that is not a label throws JumpError,
            // and anything else goes through IndirectJump and then TailJump.
            if ((returnAddressL4 & ~1u) != HALT_TARGET)
            {
                target = returnAddressL4 & ~1u;
                switch (target)
                {
                    case 34123292u: goto L1;
                    case 34123314u: goto L5;
                    case 34123326u: goto L7;
                    case 34123354u: goto L8;
                    case 34123392u: goto L9;
                    default:
                        // The unsigned subtraction wraps for addresses below 34123242, so one
                        // comparison checks both ends of the range.
                        if ((returnAddressL4 & ~1u) - 34123242u < 170u)
                        {
                            throw Recomp.JumpError("FUN_0208ADE8", 34123312u, returnAddressL4);
                        }
                        uint savedLrL4 = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddressL4);
                        Recomp.TailJump(ctx, savedLrL4, HALT_TARGET);
                        break;
                }
            }
            // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return address. All other
            // CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddressL4 & 1u) << 5), 255);
            return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123296u, 5, true);
            uint movR0SourceL5 = ctx.R5;
            uint movR0ZeroL5 = 0u;
            uint movR0ResultL5 = movR0SourceL5 + movR0ZeroL5;
            ctx.C = movR0ResultL5 < movR0SourceL5;
            ctx.V = (int)((movR0SourceL5 ^ movR0ResultL5) & (movR0ZeroL5 ^ movR0ResultL5)) < 0;
            ctx.R0 = movR0ResultL5;
            ctx.R1 = 1u;
            uint movR2ValueL5 = 80u;
            ctx.N = (int)movR2ValueL5 < 0;
            ctx.Z = movR2ValueL5 == 0u;
            ctx.R2 = movR2ValueL5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34118816u, true);
            ctx.R14 = 34123325;
            Recomp.PushActiveCall(34123324);
            Funcs.FUN_02089CA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123324u)) return;
            L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123296u, 1, true);
            uint popSpL6 = ctx.R13;
            uint popBaseL6 = popSpL6;
            ctx.R4 = Memory.Read32(popBaseL6);
            ctx.R5 = Memory.Read32(popBaseL6 + 4);
            ctx.R6 = Memory.Read32(popBaseL6 + 8);
            uint returnAddressL6 = Memory.Read32(popBaseL6 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseL6, 4, false);
            ctx.R13 = popSpL6 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddressL6, (returnAddressL6 & 1u) != 0u);
            if ((returnAddressL6 & ~1u) != HALT_TARGET)
            {
                target = returnAddressL6 & ~1u;
                switch (target)
                {
                    case 34123292u: goto L1;
                    case 34123314u: goto L5;
                    case 34123326u: goto L7;
                    case 34123354u: goto L8;
                    case 34123392u: goto L9;
                    default:
                        if ((returnAddressL6 & ~1u) - 34123242u < 170u)
                        {
                            // This JumpError reports the FUN_02089CA0 call site instead of the
                            // FUN_020894C0 one.
                            throw Recomp.JumpError("FUN_0208ADE8", 34123324u, returnAddressL6);
                        }
                        uint savedLrL6 = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddressL6);
                        Recomp.TailJump(ctx, savedLrL6, HALT_TARGET);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddressL6 & 1u) << 5), 255);
            return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123296u, 1, true) + CPUTiming.FetchCycles(34123328u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123404u);
            ctx.R1 = 35282732u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123408u);
            ctx.R0 = 34633088u;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 2u;
            uint testResultL7 = ctx.R0 & ctx.R1;
            ctx.Z = testResultL7 == 0u;
            // When bit 1 of that halfword is clear, the call is skipped and execution falls into
            // L8. Otherwise FUN_0208AA58 is called with R1 = 9, R2 = 100 and R3 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34123354u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34123328u, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 9u;
                uint movR2SourceL7 = ctx.R6;
                uint movR2ZeroL7 = 0u;
                uint movR2ResultL7 = movR2SourceL7 + movR2ZeroL7;
                ctx.C = movR2ResultL7 < movR2SourceL7;
                ctx.V = (int)((movR2SourceL7 ^ movR2ResultL7) & (movR2ZeroL7 ^ movR2ResultL7)) < 0;
                ctx.R2 = movR2ResultL7;
                uint movR3ValueL7 = 0u;
                ctx.N = (int)movR3ValueL7 < 0;
                ctx.Z = movR3ValueL7 == 0u;
                ctx.R3 = movR3ValueL7;
                Scheduler.Cycles += CPUTiming.JumpCycles(34122328u, true);
                ctx.R14 = 34123355;
                Recomp.PushActiveCall(34123354);
                Funcs.FUN_0208AA58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123354u)) return;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123328u, 3, true) + CPUTiming.FetchCycles(34123360u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123396u);
            ctx.R0 = 35282072u;
            ctx.R1 = Loads.Word(ctx.R0 + 100);
            ctx.R0 = 176u;
            uint movR2SourceL8 = ctx.R1;
            uint movR2ZeroL8 = 0u;
            uint movR2ResultL8 = movR2SourceL8 + movR2ZeroL8;
            ctx.V = (int)((movR2SourceL8 ^ movR2ResultL8) & (movR2ZeroL8 ^ movR2ResultL8)) < 0;
            ctx.R2 = movR2ResultL8;
            ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123404u);
            ctx.R0 = 35282732u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            uint shiftedIndex = ctx.R0 << 1;
            // C takes bit 31 of R0 before the shift, the bit shifted out.
            ctx.C = (ctx.R0 & 0x80000000u) != 0u;
            ctx.R1 = shiftedIndex;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123408u);
            ctx.R0 = 34633088u;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 1u;
            uint testResultL8 = ctx.R0 & ctx.R1;
            ctx.N = (int)testResultL8 < 0;
            ctx.Z = testResultL8 == 0u;
            // If bit 0 is clear, the call is skipped. If it is set, FUN_0208AA58 is called with R1
            // = 2, R2 = 100 and R3 = 0 before the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34123392u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34123360u, 6, true);
                uint movR0SourceL8 = ctx.R5;
                uint movR0ZeroL8 = 0u;
                uint movR0ResultL8 = movR0SourceL8 + movR0ZeroL8;
                ctx.C = movR0ResultL8 < movR0SourceL8;
                ctx.V = (int)((movR0SourceL8 ^ movR0ResultL8) & (movR0ZeroL8 ^ movR0ResultL8)) < 0;
                ctx.R0 = movR0ResultL8;
                ctx.R1 = 2u;
                ctx.R2 = 100u;
                uint movR3ValueL8 = 0u;
                ctx.N = (int)movR3ValueL8 < 0;
                ctx.Z = movR3ValueL8 == 0u;
                ctx.R3 = movR3ValueL8;
                Scheduler.Cycles += CPUTiming.JumpCycles(34122328u, true);
                ctx.R14 = 34123393;
                Recomp.PushActiveCall(34123392);
                Funcs.FUN_0208AA58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123392u)) return;
            }
            L9:
            uint returnAddressL9;
            // Pops the frame and dispatches on the return address like L4. A return to L9 itself
            // pops another frame by looping, and a match with HALT_TARGET leaves the loop for L10.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123392u, 1, true);
                uint popSpL9 = ctx.R13;
                uint popBaseL9 = popSpL9;
                ctx.R4 = Memory.Read32(popBaseL9);
                ctx.R5 = Memory.Read32(popBaseL9 + 4);
                ctx.R6 = Memory.Read32(popBaseL9 + 8);
                returnAddressL9 = Memory.Read32(popBaseL9 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseL9, 4, false);
                ctx.R13 = popSpL9 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddressL9, (returnAddressL9 & 1u) != 0u);
                if ((returnAddressL9 & ~1u) == HALT_TARGET)
                {
                    goto L10;
                }
                target = returnAddressL9 & ~1u;
                switch (target)
                {
                    case 34123292u: goto L1;
                    case 34123314u: goto L5;
                    case 34123326u: goto L7;
                    case 34123354u: goto L8;
                }
            } while (target == 34123392u);
            // Reached only for an address that matches no label. Addresses inside the routine's
            // range throw; others leave through IndirectJump and TailJump, after which execution
            // falls through to L10.
            if ((returnAddressL9 & ~1u) - 34123242u < 170u)
            {
                throw Recomp.JumpError("FUN_0208ADE8", 34123392u, returnAddressL9);
            }
            uint savedLrL9 = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddressL9);
            Recomp.TailJump(ctx, savedLrL9, HALT_TARGET);
            L10:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddressL9 & 1u) << 5), 255);
            return;
        }
    }
}
