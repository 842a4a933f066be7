/*
 * Looks up a 16-bit key in a ten-entry table of 0x44-byte records at 0x219F40C and returns a
 * pointer to the matching record's data, four bytes past its start. The key is the halfword at
 * offset 8 of the structure R0 points to. Each record holds its key at offset 0 and an age counter
 * at offset 2, and a key of 0xFFFF marks a free record. A hit resets that record's age and returns
 * at once. A miss ages every used record and picks the first free record or else the oldest one;
 * it then runs five calls on the object at 0x219F6B8, the last of which gets the record's data
 * pointer, stamps the key and returns. Pending-resume checks, cycle charging and the popped-return
 * dispatch let the scheduler suspend the routine and re-enter it at its block labels.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02087294(RecompContext ctx)
        {
            Recomp.NoteEntry(34108052U);
            uint lhs;
            uint rhs;
            uint result;
            uint stackBase;
            uint returnAddress;
            uint savedLink;
            // Caller's return address with bit 0 cleared. The epilogue compares the popped return
            // address against it to choose between a plain return and a dispatch elsewhere.
            uint saveMask = 4294967294U & ctx.R14;
            // When the scheduler is resuming a suspended run, this jumps straight to the block
            // whose address matches. Each TakePendingResume call tests one block address, and if
            // none matches, execution falls through to a fresh start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34108064U))
                    goto FindLoop;
                if (Recomp.TakePendingResume(34108086U))
                    goto FindNext;
                if (Recomp.TakePendingResume(34108088U))
                    goto FindCheck;
                if (Recomp.TakePendingResume(34108108U))
                    goto ScanLoop;
                if (Recomp.TakePendingResume(34108134U))
                    goto ScanCompareAge;
                if (Recomp.TakePendingResume(34108144U))
                    goto ScanAgeEntry;
                if (Recomp.TakePendingResume(34108150U))
                    goto ScanNext;
                if (Recomp.TakePendingResume(34108174U))
                    goto AfterFirstCall;
                if (Recomp.TakePendingResume(34108190U))
                    goto AfterSecondCall;
                if (Recomp.TakePendingResume(34108200U))
                    goto AfterThirdCall;
                if (Recomp.TakePendingResume(34108206U))
                    goto AfterFourthCall;
                if (Recomp.TakePendingResume(34108220U))
                    goto LimitChecked;
                if (Recomp.TakePendingResume(34108230U))
                    goto AfterFifthCall;
            }
            // Charges the prologue block's fetch cost and lets due scheduler events run before any
            // register or memory state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34108032U, 6, true);
            Recomp.NoteBlock(ctx,34108052U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34108052U);
            }
            // Pushes R3–R7 and LR in a 24-byte frame, with the lowest register at the lowest
            // address. The R3 slot at the new stack top is reused on the miss path as the
            // best-index local, so on that path R3 comes back holding the chosen index instead of
            // the caller's value.
            stackBase = ctx.R13;
            lhs = stackBase - 24;
            Memory.Write32(lhs, ctx.R3);
            Memory.Write32(lhs + 4, ctx.R4);
            Memory.Write32(lhs + 8, ctx.R5);
            Memory.Write32(lhs + 12, ctx.R6);
            Memory.Write32(lhs + 16, ctx.R7);
            Memory.Write32(lhs + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lhs, 6, true);
            ctx.R13 = stackBase - 24;
            // R6 keeps the key for the whole routine. R5 is the search index, R4 the table base
            // and R2 the 0x44 record stride.
            ctx.R6 = Loads.Halfword(ctx.R0 + 8);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108248U);
            ctx.R4 = 0x219F40C;
            ctx.R2 = 0x44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34108088U, true);
            // Entering at the bound test means an index of 10 or more never reads a record.
            goto FindCheck;
        FindLoop:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108064U, 6, true);
            Recomp.NoteBlock(ctx,34108064U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34108064U);
            }
            // The record address is base + index * 0x44. For index 2 that is 0x219F40C + 0x88 =
            // 0x219F494, and the record's key halfword is read from there.
            ctx.R1 = ctx.R5;
            lhs = ctx.R2;
            ctx.R1 = lhs * ctx.R1;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R4 + ctx.R1;
            lhs = ctx.R6 - ctx.R3;
            ctx.Z = (lhs == 0);
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108086U, true);
            }
            else
            {
                // On a hit, this zeros the record's age at base + 2 + index * 0x44, so the record
                // ranks as most recently used in later scans.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34108064U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34108252U);
                ctx.R2 = 0x219F40E;
                ctx.R3 = 0;
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                // The result is the record's data area, four bytes past its key and age halfwords.
                lhs = ctx.R0;
                rhs = 4;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = (result == 0);
                ctx.C = result < lhs;
                ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
                ctx.R0 = result;
                // Pops the frame. Only a return address equal to the entry link reaches the plain
                // return below.
                stackBase = ctx.R13;
                lhs = stackBase;
                ctx.R3 = Memory.Read32(lhs);
                ctx.R4 = Memory.Read32(lhs + 4);
                ctx.R5 = Memory.Read32(lhs + 8);
                ctx.R6 = Memory.Read32(lhs + 12);
                ctx.R7 = Memory.Read32(lhs + 16);
                returnAddress = Memory.Read32(lhs + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(lhs, 6, false);
                ctx.R13 = stackBase + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, ((returnAddress & 1U) != 0U));
                // A different return address goes to one of this routine's blocks if it matches a
                // label. If it lies anywhere else in the routine's 214-byte range, it raises a
                // jump error. Otherwise it is handed to the indirect-jump machinery, and control
                // then goes back to the original link.
                if ((returnAddress & 4294967294U) != saveMask)
                {
                    switch (returnAddress & 4294967294U)
                    {
                    case 34108064U:
                        goto FindLoop;
                    case 34108086U:
                        goto FindNext;
                    case 34108088U:
                        goto FindCheck;
                    case 34108108U:
                        goto ScanLoop;
                    case 34108134U:
                        goto ScanCompareAge;
                    case 34108144U:
                        goto ScanAgeEntry;
                    case 34108150U:
                        goto ScanNext;
                    case 34108190U:
                        goto AfterSecondCall;
                    case 34108220U:
                        goto LimitChecked;
                    }
                    if (((returnAddress & 4294967294U) - 34108054U) < 214U) { throw Recomp.JumpError("FUN_02087294", 34108084U, returnAddress); }
                    savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, savedLink, saveMask);
                }
                // Copies bit 0 of the popped return address into CPSR bit 5 (the Thumb state
                // bit), clearing that bit first.
                ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((returnAddress & 1U) << 5), 255);
                return;
            }
        FindNext:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108064U, 1, true);
            ctx.R5 = ctx.R5 + 1;
        FindCheck:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108064U, 2, true);
            // The signed test index < 10 (N differs from V after index − 10) keeps the linear
            // search going; falling out of it means the key is absent.
            lhs = ctx.R5;
            rhs = 10;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108064U, true);
                goto FindLoop;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(34108064U, 2, true)) + (CPUTiming.FetchCycles(34108096U, 6, true));
            // Miss setup: the best index at [SP] starts at 0xFFFFFFFF and the best score R3 at −1.
            // R12 and R7 hold 0x7FFF, the score given to a free record, R5 holds the free marker
            // 0xFFFF, and R2 restarts the index at 0.
            ctx.R3 = 0;
            ctx.R3 = ~ctx.R3;
            ctx.R0 = ctx.R3 >> 17;
            Memory.Write32(ctx.R13, ctx.R3);
            ctx.R2 = 0;
            ctx.R12 = ctx.R0;
            ctx.R7 = ctx.R0;
            ctx.R5 = ctx.R3 >> 16;
        ScanLoop:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108096U, 8, true);
            Recomp.NoteBlock(ctx,34108108U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34108108U);
            }
            ctx.R0 = 0x44;
            ctx.R1 = ctx.R2;
            lhs = ctx.R0;
            ctx.R1 = lhs * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108248U);
            ctx.R0 = 0x219F40C;
            // R4 keeps this record's address for the age read and update in the blocks below.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // A key equal to 0xFFFF marks a free record, which is scored as 0x7FFF and never has
            // its age touched.
            result = ctx.R0 - ctx.R5;
            ctx.Z = (result == 0);
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108134U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34108096U, 2, true);
                // Only the first free record can win here. The best score starts at −1, below
                // 0x7FFF, and once a free record sets it to 0x7FFF this signed test rejects every
                // later free record.
                lhs = ctx.R3;
                rhs = ctx.R7;
                result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34108150U, true);
                    goto ScanNext;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34108128U, 3, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34108150U, true);
                goto ScanNext;
            }
        ScanCompareAge:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108128U, 3, true);
            // A used record replaces the current best only if its age is strictly greater under a
            // signed compare, so among equal ages the lowest index stays chosen.
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            lhs = ctx.R3;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108144U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34108128U, 2, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R0;
            }
        ScanAgeEntry:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108128U, 3, true);
            // Every used record visited gets its age incremented after the comparison, so
            // selection sees the ages from before this call. The 16-bit store means an age of
            // 0xFFFF wraps to 0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
        ScanNext:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108128U, 3, true);
            // Advances to the next record until all 10 have been scanned.
            ctx.R2 = ctx.R2 + 1;
            lhs = ctx.R2;
            rhs = 10;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108108U, true);
                goto ScanLoop;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(34108128U, 2, true)) + (CPUTiming.FetchCycles(34108160U, 7, true));
            // Loads the winning index and forms its record address in R4. For index 3 that is
            // 0x219F40C + 3 * 0x44 = 0x219F4D8.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x44;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108256U);
            ctx.R5 = 0x219F6B8;
            lhs = ctx.R0;
            ctx.R1 = lhs * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108248U);
            ctx.R2 = 0x219F40C;
            ctx.R0 = ctx.R5;
            lhs = ctx.R2;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = (result == 0);
            ctx.C = result < lhs;
            ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
            ctx.R4 = result;
            // First call on the object at 0x219F6B8. LR is set with bit 0 on to mark a Thumb
            // return. The active-call push and pop, plus the unwinding check, let the routine stop
            // here and later resume at the following label.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742984U, true);
            ctx.R14 = 0x208730F;
            Recomp.PushActiveCall(34108174U);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(34108174U))) { return; }
        AfterFirstCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108160U, 2, true);
            lhs = ctx.R0;
            ctx.Z = (lhs == 0);
            // A nonzero result skips the second call. A zero result calls FUN_0202D894 with R0 =
            // 0x219F6B8, R1 = the word at 0x219F68C + 40 and R2 = 0.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108190U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34108160U, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34108260U);
                ctx.R1 = 0x219F68C;
                lhs = ctx.R5;
                rhs = 0;
                result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R1 = Loads.Word(ctx.R1 + 40);
                lhs = 0;
                ctx.N = (int)lhs < 0;
                ctx.Z = (lhs == 0);
                ctx.R2 = lhs;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740948U, true);
                ctx.R14 = 0x208731F;
                Recomp.PushActiveCall(34108190U);
                Funcs.FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(34108190U))) { return; }
            }
        AfterSecondCall:
            Scheduler.Cycles += (CPUTiming.FetchCycles(34108160U, 1, true)) + (CPUTiming.FetchCycles(34108192U, 4, true));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108256U);
            // The third call gets the object in R0 and the key in R1.
            ctx.R5 = 0x219F6B8;
            ctx.R1 = ctx.R6;
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = (result == 0);
            ctx.C = result < lhs;
            ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743144U, true);
            ctx.R14 = 0x2087329;
            Recomp.PushActiveCall(34108200U);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(34108200U))) { return; }
        AfterThirdCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108192U, 3, true);
            // The fourth call takes only the object; its R0 result feeds the length computed next.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = (result == 0);
            ctx.C = result < lhs;
            ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020U, true);
            ctx.R14 = 0x208732F;
            Recomp.PushActiveCall(34108206U);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(34108206U))) { return; }
        AfterFourthCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108192U, 6, true);
            // R5 = fourth result − key, capped at the word at 0x2107514 + 12 by a signed compare.
            // For example, 0x30 against a cap of 0x20 gives 0x20, while 0x10 stays 0x10.
            ctx.R5 = ctx.R0 - ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108264U);
            ctx.R0 = 0x2107514;
            ctx.R1 = Loads.Word(ctx.R0 + 12);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            lhs = ctx.R5;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34108220U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34108192U, 1, true);
                ctx.R5 = ctx.R1;
            }
        LimitChecked:
            Scheduler.Cycles += (CPUTiming.FetchCycles(34108192U, 2, true)) + (CPUTiming.FetchCycles(34108224U, 3, true));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108256U);
            ctx.R0 = 0x219F6B8;
            ctx.R1 = ctx.R4 + 4;
            lhs = ctx.R5;
            rhs = 1;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = (result == 0);
            ctx.C = lhs >= rhs;
            ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260U, true);
            ctx.R14 = 0x2087347;
            Recomp.PushActiveCall(34108230U);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(34108230U))) { return; }
        AfterFifthCall:
            Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(34108224U, 9, true));
            // Rounds R5 down to even and zeros the halfword at record + R5 + 2; for R5 = 0x21 that
            // clears offset 0x22. It then resets the record's age and writes the key, so the next
            // lookup of this key hits.
            ctx.R0 = 1;
            lhs = ctx.R5;
            rhs = ctx.R0;
            ctx.R5 = lhs & (uint)~rhs;
            ctx.R1 = 0;
            lhs = ctx.R4;
            ctx.R0 = lhs + ctx.R5;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4, (ushort)ctx.R6);
            // Returns the record's data address as on the hit path, then pops the frame and
            // returns or dispatches by the same rules.
            lhs = ctx.R4;
            rhs = 4;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = (result == 0);
            ctx.C = result < lhs;
            ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
            ctx.R0 = result;
            stackBase = ctx.R13;
            lhs = stackBase;
            ctx.R3 = Memory.Read32(lhs);
            ctx.R4 = Memory.Read32(lhs + 4);
            ctx.R5 = Memory.Read32(lhs + 8);
            ctx.R6 = Memory.Read32(lhs + 12);
            ctx.R7 = Memory.Read32(lhs + 16);
            returnAddress = Memory.Read32(lhs + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lhs, 6, false);
            ctx.R13 = stackBase + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, ((returnAddress & 1U) != 0U));
            if ((returnAddress & 4294967294U) != saveMask)
            {
                switch (returnAddress & 4294967294U)
                {
                case 34108064U:
                    goto FindLoop;
                case 34108086U:
                    goto FindNext;
                case 34108088U:
                    goto FindCheck;
                case 34108108U:
                    goto ScanLoop;
                case 34108134U:
                    goto ScanCompareAge;
                case 34108144U:
                    goto ScanAgeEntry;
                case 34108150U:
                    goto ScanNext;
                case 34108190U:
                    goto AfterSecondCall;
                case 34108220U:
                    goto LimitChecked;
                }
                if (((returnAddress & 4294967294U) - 34108054U) < 214U) { throw Recomp.JumpError("FUN_02087294", 34108246U, returnAddress); }
                savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLink, saveMask);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((returnAddress & 1U) << 5), 255);
        }
    }
}
