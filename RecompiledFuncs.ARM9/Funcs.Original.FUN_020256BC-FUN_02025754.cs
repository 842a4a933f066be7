/*
 * Five ARM9 routines run as C# over a shared RecompContext register file, the emulated memory and
 * the scheduler's cycle counter. Each routine records its entry, captures the return address from
 * R14, and starts either at its entry or at a pending resume point. It then runs block by block:
 * charging cycles, servicing due scheduler events, pushing and popping registers on the emulated
 * stack, and calling other routines with R14 set to a Thumb-tagged return point. FUN_020256BC
 * loops on FUN_0201B728 while a stack word stays non-zero, summing into *R2 and keeping a signed
 * maximum in *R1, and returns the iteration count. FUN_02025728 calls FUN_02025668 for each
 * non-zero word in a 24-word run and returns 1. The other three pass R0 to FUN_020250AC and/or
 * FUN_0205799C and return the argument they kept in R4.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled function 'FUN_020256BC' starting at 0x020256bc and ending at 0x02025712.
        /// </summary>
        public static void FUN_020256BC(LibRecomp.RecompContext ctx)
        {
            // NoteEntry runs before any resume handling, so every entry is recorded, even one that
            // picks up mid-body.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020256BCu);
            // The return address is captured before any call overwrites R14. Bit 0 is cleared so
            // it can be compared with popped targets whatever their Thumb bit; for example, R14 =
            // 0x02001235 gives 0x02001234.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 0x020256BCu;
            // On re-entry after an unwind, the first resume point that TakePendingResume accepts
            // becomes the start block, skipping the prologue. Those blocks read R4, R5, R7 and R13
            // without setting them, so the registers and stack frame of the interrupted run must
            // already be in ctx. If nothing matches, the routine starts at its entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020256D2u))
                    block = 0x020256D2u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020256DEu))
                    block = 0x020256DEu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020256ECu))
                    block = 0x020256ECu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020256F2u))
                    block = 0x020256F2u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020256FAu))
                    block = 0x020256FAu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025704u))
                    block = 0x02025704u;
            }

            // target stays 0 until the exit block fills it with the popped return value; the final
            // CPSR write reads it.
            uint target = 0u;
            // Each case sets block to the next block to run, and 0 ends the loop. A path leaves
            // either through the exit block or by returning early during an unwind.
            while (block != 0u)
            {
                switch (block)
                {
                    case 0x020256BCu:
                    {
                        // Adds the fetch cost of this block's instructions to the cycle counter
                        // before anything runs.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256A0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256C0u, 9, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020256BCu);
                        // Events are serviced only here and at the loop head 0x020256DE, so a long
                        // loop still yields to the scheduler once per iteration.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020256BCu);
                        }
                        uint stackPointer = ctx.R13;
                        // R0–R3 are spilled into the 16 bytes below SP. After the second push of
                        // 24 bytes, R13 sits 40 below its entry value, so the R3 spill is at
                        // R13+36. That is the word the loop test reads and whose address is passed
                        // to FUN_0201B728.
                        uint argumentBase = stackPointer - 16u;
                        NTRModern.ARM9.Memory.Write32(argumentBase, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(argumentBase + 4u, ctx.R1);
                        NTRModern.ARM9.Memory.Write32(argumentBase + 8u, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(argumentBase + 12u, ctx.R3);
                        // Reduces the cycle counter by what SequentialSaving returns for this
                        // four-word run.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(argumentBase, 4, true);
                        ctx.R13 = stackPointer - 16u;
                        uint framePointer = ctx.R13;
                        // Saves R3–R7 and R14. The R3 slot, at the new R13, doubles as a local:
                        // block 0x020256D2 writes a value there and block 0x020256FA reads it
                        // back.
                        uint saveBase = framePointer - 24u;
                        NTRModern.ARM9.Memory.Write32(saveBase, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(saveBase + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(saveBase + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(saveBase + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(saveBase + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(saveBase + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveBase, 6, true);
                        ctx.R13 = framePointer - 24u;
                        // R7 and R4 keep the output pointers passed in R2 and R1, and R6 counts
                        // iterations from 0. Both outputs are zeroed first, so the sum and the
                        // maximum start at 0.
                        ctx.R7 = ctx.R2;
                        ctx.R6 = 0u;
                        ctx.R4 = ctx.R1;
                        NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R6);
                        // Copying through an add of zero also sets flags: N and Z follow the
                        // value, while C and V always come out false because nothing is added.
                        uint source = ctx.R0;
                        uint zero = 0u;
                        uint copy = source + zero;
                        ctx.N = (int)copy < 0;
                        ctx.Z = copy == 0u;
                        ctx.C = copy < source;
                        ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
                        ctx.R5 = copy;
                        NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R6);
                        // The word at offset 16 of the R5 record is the single argument handed to
                        // FUN_02023F14.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023F14u, true);
                        // R14 holds the resume point 0x020256D2 with bit 0 set to mark a Thumb
                        // return.
                        ctx.R14 = 0x020256D3u;
                        // PushActiveCall and PopActiveCall bracket the call with the address where
                        // execution continues.
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020256D2u);
                        Funcs.FUN_02023F14(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If the callee left an unwind in progress and TryResumeAt does not accept
                        // this return point, the routine returns at once so the unwind passes to
                        // its caller. Otherwise execution continues at 0x020256D2.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020256D2u))
                        {
                            return;
                        }
                        block = 0x020256D2u;
                        break;
                    }
                    case 0x020256D2u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256C0u, 6, true);
                        // Loads the signed byte at offset 29 of the record that [R5+20] points to
                        // and adds it to the call result. Sign extension matters here: byte 0xFE
                        // adds -2, so a result of 10 becomes 8. The sum goes into the local slot
                        // at R13.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20u);
                        ctx.R1 = 29u;
                        ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                        ctx.R0 = ctx.R1 + ctx.R0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        // Branches to the loop test first, so the body never runs if the spilled
                        // R3 word is already zero on entry.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025704u, true);
                        block = 0x02025704u;
                        break;
                    }
                    case 0x020256DEu:
                    {
                        // Loop body head, reached from the test at 0x02025704 whenever the spilled
                        // word is non-zero.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256C0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020256DEu);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020256DEu);
                        }
                        // R1 gets the signed byte at offset 28 as the second argument. R2 still
                        // holds the non-zero word just loaded by the loop test and serves as the
                        // third argument.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20u);
                        ctx.R0 = 28u;
                        ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
                        uint left = ctx.R0;
                        uint right = 0u;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        // A zero word at R5+16 is passed on as 0; any other value has 4 added, so
                        // 0x02100000 becomes 0x02100004.
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020256ECu, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 1, true);
                            uint pointer = ctx.R0;
                            uint offset = 4u;
                            uint sum = pointer + offset;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0u;
                            ctx.C = sum < pointer;
                            ctx.V = (int)((pointer ^ sum) & (offset ^ sum)) < 0;
                            ctx.R0 = sum;
                        }
                        block = 0x020256ECu;
                        break;
                    }
                    case 0x020256ECu:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 3, true);
                        // R3 is the address of the spilled R3 word, the same word the loop test
                        // reads. FUN_0201B728 therefore receives it by reference.
                        ctx.R3 = ctx.R13 + 36u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201B728u, true);
                        ctx.R14 = 0x020256F3u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020256F2u);
                        Funcs.FUN_0201B728(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020256F2u))
                        {
                            return;
                        }
                        block = 0x020256F2u;
                        break;
                    }
                    case 0x020256F2u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 3, true);
                        // The result goes into *R4 only when it is greater as a signed value, so
                        // *R4 ends as the largest result seen and never below its initial 0. For
                        // example, with a current value of 3, a result of 5 stores 5, while -2
                        // leaves 3.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                        uint left = ctx.R0;
                        uint right = ctx.R1;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        // Z set or N differing from V means R0 <= R1 as signed values. C plays no
                        // part in this condition, so it is not recomputed.
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020256FAu, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 1, true);
                            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                        }
                        block = 0x020256FAu;
                        break;
                    }
                    case 0x020256FAu:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020256E0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025700u, 2, true);
                        // Adds the word at R13, stored by 0x020256D2 before the loop, into *R7,
                        // and counts one more iteration in R6.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                        ctx.R6 = ctx.R6 + 1u;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
                        block = 0x02025704u;
                        break;
                    }
                    case 0x02025704u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025700u, 3, true);
                        // The loop repeats while the spilled R3 word is non-zero. The loaded value
                        // stays in R2 for the body's call.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
                        uint remaining = ctx.R2;
                        ctx.Z = remaining == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020256DEu, true);
                            block = 0x020256DEu;
                            break;
                        }
                        // Loop finished: the iteration count in R6 becomes the result in R0, with
                        // flags set from it.
                        NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025700u, 5, true);
                        uint count = ctx.R6;
                        uint zero = 0u;
                        uint copy = count + zero;
                        ctx.N = (int)copy < 0;
                        ctx.Z = copy == 0u;
                        ctx.C = copy < count;
                        ctx.V = (int)((count ^ copy) & (zero ^ copy)) < 0;
                        ctx.R0 = copy;
                        // Pops R3–R7 from the first five words of the save area. The sixth word,
                        // the saved R14, is then loaded into R3 and used as the return target, so
                        // R3 does not keep its saved value on return.
                        uint stackPointer = ctx.R13;
                        uint popBase = stackPointer;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 5, false);
                        ctx.R13 = stackPointer + 20u;
                        uint linkSlot = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(linkSlot);
                        ctx.R13 = linkSlot + 4u;
                        // Adding 16 drops the R0–R3 spill area, leaving R13 at its value on entry.
                        ctx.R13 = ctx.R13 + 16u;
                        target = ctx.R3;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & 0xFFFFFFFEu;
                        // A target equal to the captured return address ends the loop as a normal
                        // return.
                        if (targetAddress == returnAddress)
                        {
                            block = 0u;
                            break;
                        }
                        // A popped target that is one of this routine's block starts continues
                        // inside the loop instead of leaving.
                        if (targetAddress == 0x020256DEu || targetAddress == 0x020256ECu || targetAddress == 0x020256FAu || targetAddress == 0x02025704u)
                        {
                            block = targetAddress;
                            break;
                        }
                        // The unsigned subtraction folds a two-sided range test into one compare,
                        // because addresses below 0x020256BE wrap to large values. Any other
                        // target within 0x020256BE–0x02025713 is not a block start, so it throws.
                        if (targetAddress - 0x020256BEu < 0x56u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020256BC", 0x02025712u, target);
                        }
                        // For a target outside the routine, IndirectJump runs code there and
                        // TailJump receives the current link and the return address captured at
                        // entry; the loop then ends.
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                        block = 0u;
                        break;
                    }
                }
            }
            // The mask clears bit 5 of CPSR, which is then set from bit 0 of the return address, so
            // the state bit after return follows the saved link value.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Recompiled function 'FUN_02025714' starting at 0x02025714 and ending at 0x02025724.
        /// </summary>
        public static void FUN_02025714(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02025714u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 0x02025714u;
            // Each stage runs only when block equals its address. Resuming at 0x0202571C therefore
            // skips the first call, and resuming at 0x02025722 skips both calls and goes straight
            // to the epilogue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202571Cu))
                    block = 0x0202571Cu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025722u))
                    block = 0x02025722u;
            }

            // Straight-line if stages stand in for the block loop because this routine has no
            // backward branches.
            if (block == 0x02025714u)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025700u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02025714u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02025714u);
                }
                // Saves R4 and R14 in 8 bytes; R4 then keeps the argument across both calls.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 8u;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = stackPointer - 8u;
                uint source = ctx.R0;
                uint zero = 0u;
                uint copy = source + zero;
                ctx.N = (int)copy < 0;
                ctx.Z = copy == 0u;
                ctx.C = copy < source;
                ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
                ctx.R4 = copy;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020250ACu, true);
                // The Thumb-tagged return point 0x0202571D doubles as the resume address for the
                // second stage.
                ctx.R14 = 0x0202571Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202571Cu);
                Funcs.FUN_020250AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is left unresolved here, the routine returns without its epilogue;
                // its frame stays on the emulated stack for a later resume.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202571Cu))
                {
                    return;
                }
                block = 0x0202571Cu;
            }

            if (block == 0x0202571Cu)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025700u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 1, true);
                // R0 is reloaded from R4, so FUN_0205799C receives the same argument FUN_020250AC
                // did, whatever the first call left in R0.
                uint source = ctx.R4;
                uint zero = 0u;
                uint copy = source + zero;
                ctx.N = (int)copy < 0;
                ctx.Z = copy == 0u;
                ctx.C = copy < source;
                ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
                ctx.R0 = copy;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x02025723u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02025722u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02025722u))
                {
                    return;
                }
            }

            // Epilogue, reached after the second call or directly on a resume at 0x02025722: R0
            // takes the value kept in R4.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 2, true);
            uint resultSource = ctx.R4;
            uint resultZero = 0u;
            uint result = resultSource + resultZero;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < resultSource;
            ctx.V = (int)((resultSource ^ result) & (resultZero ^ result)) < 0;
            ctx.R0 = result;
            uint framePointer = ctx.R13;
            uint popBase = framePointer;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
            // The saved R14 is popped into a local target rather than a register, and only drives
            // the return below.
            uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
            ctx.R13 = framePointer + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // This routine has no block to continue at, so a popped address that differs from the
            // return address is either run elsewhere or rejected.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Addresses 0x02025716–0x02025725 lie inside this routine but are not a valid
                // return, so they throw; the unsigned wrap makes one compare cover both bounds.
                if ((target & 0xFFFFFFFEu) - 0x02025716u < 0x10u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02025714", 0x02025724u, target);
                }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }
            // Runs after a direct return and after TailJump; in both cases the state bit comes
            // from the popped value.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Recompiled function 'FUN_02025728' starting at 0x02025728 and ending at 0x02025746.
        /// </summary>
        public static void FUN_02025728(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02025728u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 0x02025728u;
            // Resuming at 0x0202573E enters right after the FUN_02025668 call; 0x02025734 and
            // 0x02025740 re-enter the loop body or the loop test.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025734u))
                    block = 0x02025734u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202573Eu))
                    block = 0x0202573Eu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02025740u))
                    block = 0x02025740u;
            }

            // target is set only in the exit block and feeds the CPSR write after the loop.
            uint target = 0u;
            while (block != 0u)
            {
                switch (block)
                {
                    case 0x02025728u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02025728u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02025728u);
                        }
                        uint stackPointer = ctx.R13;
                        // Saves R3, R4, R5 and R14 in 16 bytes, then uses R4 and R5 as loop
                        // registers.
                        uint pushBase = stackPointer - 16u;
                        NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(pushBase + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(pushBase + 12u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 4, true);
                        ctx.R13 = stackPointer - 16u;
                        // R4 becomes a cursor at R0+24 and R5 an end at R0+120, covering 24 words.
                        // For example, R0 = 0x02200000 scans 0x02200018 through 0x02200074.
                        ctx.R4 = ctx.R0;
                        ctx.R5 = ctx.R0;
                        ctx.R4 = ctx.R4 + 24u;
                        ctx.R5 = ctx.R5 + 120u;
                        // Branches to the test first, so the loop checks the cursor before the
                        // first element.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025740u, true);
                        block = 0x02025740u;
                        break;
                    }
                    case 0x02025734u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02025734u);
                        // Checked once per element, so scanning all 24 words can still service
                        // events between calls.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02025734u);
                        }
                        // Zero words are skipped; a non-zero word is passed in R0 to FUN_02025668.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                        uint left = ctx.R0;
                        uint right = 0u;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202573Eu, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 2, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025668u, true);
                            // The return point 0x0202573F leads to the same cursor step the zero
                            // path falls into.
                            ctx.R14 = 0x0202573Fu;
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202573Eu);
                            Funcs.FUN_02025668(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202573Eu))
                            {
                                return;
                            }
                        }
                        block = 0x0202573Eu;
                        break;
                    }
                    case 0x0202573Eu:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025720u, 1, true);
                        // Moves the cursor to the next word.
                        ctx.R4 = ctx.R4 + 4u;
                        block = 0x02025740u;
                        break;
                    }
                    case 0x02025740u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 2, true);
                        // Unsigned compare: the body repeats while R4 < R5, that is, while C is
                        // clear. Starting 96 bytes below the end in 4-byte steps, it runs 24 times
                        // when R4 and R5 come back from the calls unchanged.
                        uint current = ctx.R4;
                        uint end = ctx.R5;
                        uint difference = current - end;
                        ctx.C = current >= end;
                        ctx.V = (int)((current ^ end) & (current ^ difference)) < 0;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025734u, true);
                            block = 0x02025734u;
                            break;
                        }
                        // The loop is done and the routine returns 1 in R0. Only N and Z are set
                        // from it.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 2, true);
                        uint one = 1u;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0u;
                        ctx.R0 = one;
                        uint stackPointer = ctx.R13;
                        uint popBase = stackPointer;
                        // Pops R3, R4 and R5 and takes the fourth word, the saved R14, as the
                        // return target.
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                        target = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 4, false);
                        ctx.R13 = stackPointer + 16u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & 0xFFFFFFFEu;
                        if (targetAddress == returnAddress)
                        {
                            block = 0u;
                            break;
                        }
                        // A popped address equal to one of the three inner blocks continues the
                        // loop at that block.
                        if (targetAddress == 0x02025734u || targetAddress == 0x0202573Eu || targetAddress == 0x02025740u)
                        {
                            block = targetAddress;
                            break;
                        }
                        // Other addresses in 0x0202572A–0x02025747 fall inside the routine without
                        // starting a block, so they throw.
                        if (targetAddress - 0x0202572Au < 0x1Eu)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02025728", 0x02025746u, target);
                        }
                        // Outside targets are run through IndirectJump, then TailJump settles the
                        // return against the address captured at entry.
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                        block = 0u;
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Recompiled function 'FUN_02025748' starting at 0x02025748 and ending at 0x02025752.
        /// </summary>
        public static void FUN_02025748(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02025748u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Short-circuit evaluation means TakePendingResume is consulted only when a resume is
            // pending. If it accepts 0x02025750, the prologue and the call are skipped and only
            // the epilogue runs.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02025750u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02025748u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02025748u);
                }
                uint stackPointer = ctx.R13;
                // Saves R4 and R14; R4 keeps the argument across the call so it can be returned.
                uint pushBase = stackPointer - 8u;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = stackPointer - 8u;
                uint source = ctx.R0;
                uint zero = 0u;
                uint copy = source + zero;
                ctx.N = (int)copy < 0;
                ctx.Z = copy == 0u;
                ctx.C = copy < source;
                ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
                ctx.R4 = copy;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020250ACu, true);
                // The Thumb-tagged return point 0x02025751 also serves as this routine's only
                // resume address.
                ctx.R14 = 0x02025751u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02025750u);
                Funcs.FUN_020250AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unresolved unwind returns early, leaving the pushed R4 and R14 on the
                // emulated stack for the resume path to pop.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02025750u))
                {
                    return;
                }
            }
            // The result in R0 is the value R4 holds after the call, with flags set from it.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 2, true);
            uint resultSource = ctx.R4;
            uint resultZero = 0u;
            uint result = resultSource + resultZero;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < resultSource;
            ctx.V = (int)((resultSource ^ result) & (resultZero ^ result)) < 0;
            ctx.R0 = result;
            uint framePointer = ctx.R13;
            uint popBase = framePointer;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
            // The second popped word, the saved R14, becomes the return target.
            uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
            ctx.R13 = framePointer + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // There is no inner block to continue at, so any address other than the return address
            // is either run through IndirectJump and TailJump or rejected below.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Addresses 0x0202574A–0x02025753 lie inside the routine and throw; the unsigned
                // wrap folds both bounds into one compare.
                if ((target & 0xFFFFFFFEu) - 0x0202574Au < 0x0Au)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02025748", 0x02025752u, target);
                }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Recompiled function 'FUN_02025754' starting at 0x02025754 and ending at 0x0202575e.
        /// </summary>
        public static void FUN_02025754(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02025754u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Same shape as FUN_02025748, with FUN_0205799C as the callee and 0x0202575C as the
            // only resume point; the pending check short-circuits the same way.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0202575Cu))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02025754u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02025754u);
                }
                uint stackPointer = ctx.R13;
                // Saves R4 and R14; R4 holds the argument across the call.
                uint pushBase = stackPointer - 8u;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = stackPointer - 8u;
                uint source = ctx.R0;
                uint zero = 0u;
                uint copy = source + zero;
                ctx.N = (int)copy < 0;
                ctx.Z = copy == 0u;
                ctx.C = copy < source;
                ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
                ctx.R4 = copy;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
                // R14 points back at 0x0202575C with bit 0 set for a Thumb return.
                ctx.R14 = 0x0202575Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202575Cu);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the unwind is not accepted here, the routine returns and the saved frame
                // stays in place for a later resume.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202575Cu))
                {
                    return;
                }
            }
            // Epilogue, also the start point on a resume at 0x0202575C: R0 takes the value R4
            // holds after the call.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02025740u, 2, true);
            uint resultSource = ctx.R4;
            uint resultZero = 0u;
            uint result = resultSource + resultZero;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < resultSource;
            ctx.V = (int)((resultSource ^ result) & (resultZero ^ result)) < 0;
            ctx.R0 = result;
            uint framePointer = ctx.R13;
            uint popBase = framePointer;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
            // The saved R14 comes back as the return target, and the two-word pop restores R13 to
            // its entry value.
            uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
            ctx.R13 = framePointer + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Addresses 0x02025756–0x0202575F lie inside the routine and are rejected; targets
                // outside it go to IndirectJump and TailJump.
                if ((target & 0xFFFFFFFEu) - 0x02025756u < 0x0Au)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02025754", 0x0202575Eu, target);
                }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
    } // partial class Original
} // class Funcs
