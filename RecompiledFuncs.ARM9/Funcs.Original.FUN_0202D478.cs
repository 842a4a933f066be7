/*
 * Runs a guest ARM9 Thumb routine that walks a linked list of objects. The list head is read from
 * offset 16 of 0x2132378, and each object's next pointer is at offset 12. For each object whose
 * signed value at offset 20 is above zero, it calls the function found at offset 8 of the object's
 * first word. When the word at 0x2129278 is nonzero, each call gets 0x7FFFFFFF, and the routine
 * stores 0x18000 to 0x20FAF78 and returns 0. Otherwise the word at 0x20FAF78 acts as a budget that
 * each call's offset-20 value is taken from, and the walk stops once it falls below 512. Cycle
 * costs go to Scheduler.Cycles, and calls and exits go through Recomp so that unwinding and resume
 * can re-enter at any block label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes guest registers in ctx: R0 is the flag used on the budget path and R14 is the
        /// return address. The result comes back in ctx.R0, with R3–R7 and R13 restored on both
        /// exits.
        /// </summary>
        public static void FUN_0202D478(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202D478);
            // Bit 0 of a return address only marks Thumb state, so it is cleared before being
            // compared with the popped address at the exits; a match is a plain return to the
            // caller.
            uint link = ctx.R14 & ~1u;
            // While a resume is pending, a true result from TakePendingResume for one of the
            // eleven block addresses continues at that block and skips the prologue; the exit
            // switches list the same eleven addresses.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202D48C))
                    goto l_0x202d48c;
                if (Recomp.TakePendingResume(0x202D49E))
                    goto l_0x202d49e;
                if (Recomp.TakePendingResume(0x202D4A0))
                    goto l_0x202d4a0;
                if (Recomp.TakePendingResume(0x202D4B0))
                    goto l_0x202d4b0;
                if (Recomp.TakePendingResume(0x202D4BC))
                    goto l_0x202d4bc;
                if (Recomp.TakePendingResume(0x202D4CA))
                    goto l_0x202d4ca;
                if (Recomp.TakePendingResume(0x202D4D8))
                    goto l_0x202d4d8;
                if (Recomp.TakePendingResume(0x202D4DE))
                    goto l_0x202d4de;
                if (Recomp.TakePendingResume(0x202D4E0))
                    goto l_0x202d4e0;
                if (Recomp.TakePendingResume(0x202D4E8))
                    goto l_0x202d4e8;
                if (Recomp.TakePendingResume(0x202D4F0))
                    goto l_0x202d4f0;
            }
            // Fetch cost is charged before the block runs, and HandleEvents is called once the
            // total reaches Scheduler.NextEvent; the loop heads at 0x202D48C and 0x202D4CA repeat
            // this check each pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d460, 4, true) + CPUTiming.FetchCycles(0x202d480, 1, true);
            Recomp.NoteBlock(ctx, 0x202d478);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202d478);
            uint sp = ctx.R13;
            // Pushes R3–R7 and R14 into the 24 bytes below SP, with the lowest register at the
            // lowest address, so that both exits can pop them in the same order. SequentialSaving
            // is taken off the cycle count for the six sequential stores.
            uint _sa = sp - 24;
            {
                Memory.Write32(_sa, ctx.R3);
                Memory.Write32(_sa + 4, ctx.R4);
                Memory.Write32(_sa + 8, ctx.R5);
                Memory.Write32(_sa + 12, ctx.R6);
                Memory.Write32(_sa + 16, ctx.R7);
                Memory.Write32(_sa + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 6, true);
            }
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d4f4);
            // The word at 0x2129278 picks the path. Zero goes to the budget walk at 0x202D4B0 with
            // the incoming R0 untouched; nonzero runs the unlimited walk below.
            ctx.R1 = 0x2129278;
            ctx.R1 = Loads.Word(ctx.R1);
            uint listHead = ctx.R1;
            ctx.Z = listHead == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4b0, true);
                goto l_0x202d4b0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d480, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d4f8);
            ctx.R0 = 0x2132378;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d4fc);
            // R6 holds 0x7FFFFFFF, which is passed to each callee and stored to the address
            // 0x20FAF78 kept in R4; R5 starts at the list head.
            ctx.R6 = 0x7FFFFFFF;
            ctx.R5 = Loads.Word(ctx.R0 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d500);
            ctx.R4 = 0x20FAF78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4a0, true);
            goto l_0x202d4a0;
            l_0x202d48c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d480, 3, true);
            Recomp.NoteBlock(ctx, 0x202d48c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202d48c);
            // The offset-20 value is compared with zero, and the call is skipped when it is zero
            // or negative. Subtracting zero never overflows, so V is false and N != V is just the
            // sign bit: 0x80000000 is skipped.
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            uint countA = ctx.R0;
            uint zeroA = 0;
            uint diffA = countA - zeroA;
            ctx.N = unchecked((int)diffA) < 0;
            ctx.Z = diffA == 0;
            ctx.V = unchecked((int)((countA ^ zeroA) & (countA ^ diffA))) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d49e, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d480, 6, true);
                // The call target is found through the node's first word: the word at offset 8 of
                // what it points to. The call is made with R0 = node and R1 = 0x7FFFFFFF.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0);
                uint addLhsA = ctx.R6;
                uint addRhsA = 0;
                uint sumA = addLhsA + addRhsA;
                ctx.N = unchecked((int)sumA) < 0;
                ctx.Z = sumA == 0;
                ctx.C = sumA < addLhsA;
                ctx.V = unchecked((int)((addLhsA ^ sumA) & (addRhsA ^ sumA))) < 0;
                ctx.R1 = sumA;
                ctx.R2 = Loads.Word(ctx.R2 + 8);
                Memory.Write32(ctx.R4, ctx.R6);
                uint targetA = ctx.R2;
                // 0x202D49F is the block 0x202D49E with bit 0 set for Thumb state.
                ctx.R14 = 0x202d49f;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetA, (targetA & 1) != 0);
                ctx.R14 = 0x202D49F;
                // LookupFunc yields a host method that runs on the same ctx. If unwinding is under
                // way and TryResumeAt refuses 0x202D49E, this method returns at once, before its
                // registers are popped.
                Recomp.LookupFunc(targetA)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D49E))
                    return;
            }
            l_0x202d49e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d480, 1, true);
            // Steps to the next node at offset 12; a null next pointer ends the loop at 0x202D4A0.
            ctx.R5 = Loads.Word(ctx.R5 + 12);
            l_0x202d4a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4a0, 2, true);
            uint nodeA = ctx.R5;
            uint zeroB = 0;
            uint diffB = nodeA - zeroB;
            ctx.Z = diffB == 0;
            ctx.V = unchecked((int)((nodeA ^ zeroB) & (nodeA ^ diffB))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d48c, true);
                goto l_0x202d48c;
            }
            // List exhausted: 6 << 14 = 0x18000 (98304) is stored to 0x20FAF78, and 0 is returned
            // in R0.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202d4a0, 6, true);
            ctx.R1 = 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d500);
            ctx.R0 = 0x20FAF78;
            uint shiftedA = ctx.R1 << 14;
            // C is bit 18 of the old R1 (262144 = 1 << 18), the last bit moved out by a left shift
            // of 14 (32 − 14 = 18); for R1 = 6 it is 0.
            ctx.C = (ctx.R1 & 262144) != 0;
            ctx.R1 = shiftedA;
            Memory.Write32(ctx.R0, ctx.R1);
            uint resultA = 0;
            ctx.N = unchecked((int)resultA) < 0;
            ctx.Z = resultA == 0;
            ctx.R0 = resultA;
            // Pops R3–R7 and the return address from SP in push order and raises SP by 24, undoing
            // the prologue.
            uint _ms = ctx.R13;
            uint _md = _ms;
            ctx.R3 = Memory.Read32(_md);
            ctx.R4 = Memory.Read32(_md + 4);
            ctx.R5 = Memory.Read32(_md + 8);
            ctx.R6 = Memory.Read32(_md + 12);
            ctx.R7 = Memory.Read32(_md + 16);
            uint returnA = Memory.Read32(_md + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_md, 6, false);
            ctx.R13 = _ms + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnA, (returnA & 1) != 0);
            // A popped address other than the entry link means control moves elsewhere. A block
            // address of this function continues at that label, other addresses from 0x202D47A to
            // 0x202D503 throw JumpError, and addresses outside that range go through IndirectJump
            // and TailJump using the current R14.
            if ((returnA & ~1u) != link)
            {
                switch (returnA & ~1u)
                {
                    case 0x202D48C:
                        goto l_0x202d48c;
                    case 0x202D49E:
                        goto l_0x202d49e;
                    case 0x202D4A0:
                        goto l_0x202d4a0;
                    case 0x202D4B0:
                        goto l_0x202d4b0;
                    case 0x202D4BC:
                        goto l_0x202d4bc;
                    case 0x202D4CA:
                        goto l_0x202d4ca;
                    case 0x202D4D8:
                        goto l_0x202d4d8;
                    case 0x202D4DE:
                        goto l_0x202d4de;
                    case 0x202D4E0:
                        goto l_0x202d4e0;
                    case 0x202D4E8:
                        goto l_0x202d4e8;
                    case 0x202D4F0:
                        goto l_0x202d4f0;
                    default:
                        // Unsigned subtraction wraps addresses below 0x202D47A to large values, so
                        // one compare covers both bounds; 0x202D47A + 0x8A = 0x202D504 is the
                        // first address outside the range.
                        if ((returnA & ~1u) - 0x202D47A < 0x8Au)
                            throw Recomp.JumpError(System.Reflection.MethodBase.GetCurrentMethod()!.Name ?? "Original", 0x202d4ae, returnA);
                        uint _rsLink = ctx.R14;
                        Recomp.IndirectJump(ctx, returnA);
                        Recomp.TailJump(ctx, _rsLink, link);
                        break;
                }
            }
            // The Thumb state bit (bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnA & 1) << 5), 255);
            return;
            l_0x202d4b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4a0, 2, true);
            // Budget path entry: a nonzero incoming R0 first sets 0x20FAF78 to 0x18000 (6 << 14),
            // while zero leaves its value as it was.
            uint flagValue = ctx.R0;
            ctx.Z = flagValue == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4bc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4a0, 4, true);
                ctx.R1 = 6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d500);
                ctx.R0 = 0x20FAF78;
                ctx.R1 = ctx.R1 << 14;
                Memory.Write32(ctx.R0, ctx.R1);
            }
            l_0x202d4bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4a0, 2, true) + CPUTiming.FetchCycles(0x202d4c0, 5, true);
            // Sets up the budgeted walk: R4 = list head, R6 = 0x20FAF78, R1 = its current value as
            // the budget, and R7 = 2 << 8 = 512 as the stop threshold.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d4f8);
            ctx.R0 = 0x2132378;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202d500);
            ctx.R6 = 0x20FAF78;
            ctx.R7 = 2;
            ctx.R4 = Loads.Word(ctx.R0 + 16);
            ctx.R1 = Loads.Word(ctx.R6);
            ctx.R7 = ctx.R7 << 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4e0, true);
            goto l_0x202d4e0;
            l_0x202d4ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4c0, 3, true);
            Recomp.NoteBlock(ctx, 0x202d4ca);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202d4ca);
            // R5 keeps the node's offset-20 value across the call because it is subtracted from
            // the budget afterwards. A value at or below zero skips both the call and the
            // subtraction.
            ctx.R5 = Loads.Word(ctx.R4 + 20);
            uint countB = ctx.R5;
            uint zeroC = 0;
            uint diffC = countB - zeroC;
            ctx.N = unchecked((int)diffC) < 0;
            ctx.Z = diffC == 0;
            ctx.V = unchecked((int)((countB ^ zeroC) & (countB ^ diffC))) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4de, true);
                goto l_0x202d4de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4c0, 4, true);
            uint addLhsB = ctx.R4;
            uint addRhsB = 0;
            uint sumB = addLhsB + addRhsB;
            ctx.N = unchecked((int)sumB) < 0;
            ctx.Z = sumB == 0;
            ctx.C = sumB < addLhsB;
            ctx.V = unchecked((int)((addLhsB ^ sumB) & (addRhsB ^ sumB))) < 0;
            ctx.R0 = sumB;
            // The target is found as on the other path, but R1 carries the current budget instead
            // of 0x7FFFFFFF.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            uint targetB = ctx.R2;
            ctx.R14 = 0x202d4d9;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetB, (targetB & 1) != 0);
            ctx.R14 = 0x202D4D9;
            Recomp.LookupFunc(targetB)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D4D8))
                return;
            l_0x202d4d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4c0, 3, true);
            // The budget is reread from memory after the call, so any value the callee stored at
            // 0x20FAF78 is what gets reduced. For example, 700 with a cost of 250 leaves 450,
            // which ends the walk at the next check.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0 - ctx.R5;
            Memory.Write32(ctx.R6, ctx.R1);
            l_0x202d4de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4c0, 1, true);
            ctx.R4 = Loads.Word(ctx.R4 + 12);
            l_0x202d4e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4e0, 2, true);
            // The loop continues only while a node remains and R1 is at least 512 in signed terms
            // (N == V means signed >=). A budget that has gone negative, such as 100 − 300 = −200,
            // also stops it.
            uint nodeB = ctx.R4;
            ctx.Z = nodeB == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4e8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4e0, 2, true);
                uint remaining = ctx.R1;
                uint threshold = ctx.R7;
                uint diffD = remaining - threshold;
                ctx.N = unchecked((int)diffD) < 0;
                ctx.V = unchecked((int)((remaining ^ threshold) & (remaining ^ diffD))) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4ca, true);
                    goto l_0x202d4ca;
                }
            }
            l_0x202d4e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4e0, 3, true);
            // The result is 1 when the walk stopped on the budget with a node still pending, and 0
            // when it reached the end of the list.
            ctx.R0 = 1;
            uint nodeC = ctx.R4;
            uint zeroD = 0;
            uint diffE = nodeC - zeroD;
            ctx.N = unchecked((int)diffE) < 0;
            ctx.Z = diffE == 0;
            ctx.C = nodeC >= zeroD;
            ctx.V = unchecked((int)((nodeC ^ zeroD) & (nodeC ^ diffE))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d4f0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d4e0, 1, true);
                uint resultB = 0;
                ctx.N = unchecked((int)resultB) < 0;
                ctx.Z = resultB == 0;
                ctx.R0 = resultB;
            }
            l_0x202d4f0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202d4e0, 1, true);
            // Same pop as the first exit; both exits leave SP where it was at entry.
            uint _mr3 = ctx.R13;
            uint _mr = _mr3;
            ctx.R3 = Memory.Read32(_mr);
            ctx.R4 = Memory.Read32(_mr + 4);
            ctx.R5 = Memory.Read32(_mr + 8);
            ctx.R6 = Memory.Read32(_mr + 12);
            ctx.R7 = Memory.Read32(_mr + 16);
            uint returnB = Memory.Read32(_mr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_mr, 6, false);
            ctx.R13 = _mr3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnB, (returnB & 1) != 0);
            // The dispatch and range check match the first exit, except that JumpError reports
            // 0x202D4F0 instead of 0x202D4AE.
            if ((returnB & ~1u) != link)
            {
                switch (returnB & ~1u)
                {
                    case 0x202D48C:
                        goto l_0x202d48c;
                    case 0x202D49E:
                        goto l_0x202d49e;
                    case 0x202D4A0:
                        goto l_0x202d4a0;
                    case 0x202D4B0:
                        goto l_0x202d4b0;
                    case 0x202D4BC:
                        goto l_0x202d4bc;
                    case 0x202D4CA:
                        goto l_0x202d4ca;
                    case 0x202D4D8:
                        goto l_0x202d4d8;
                    case 0x202D4DE:
                        goto l_0x202d4de;
                    case 0x202D4E0:
                        goto l_0x202d4e0;
                    case 0x202D4E8:
                        goto l_0x202d4e8;
                    case 0x202D4F0:
                        goto l_0x202d4f0;
                    default:
                        if ((returnB & ~1u) - 0x202D47A < 0x8Au)
                            throw Recomp.JumpError(System.Reflection.MethodBase.GetCurrentMethod()!.Name ?? "Original", 0x202d4f0, returnB);
                        uint _rsLink = ctx.R14;
                        Recomp.IndirectJump(ctx, returnB);
                        Recomp.TailJump(ctx, _rsLink, link);
                        break;
                }
            }
            // Function end
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnB & 1) << 5), 255);
        }
    }
}
