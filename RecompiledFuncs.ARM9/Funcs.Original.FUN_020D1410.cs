/*
 * Runs one guest Thumb routine against the shared RecompContext registers, the emulated Memory and
 * the Scheduler cycle counter. It takes an argument in R0, saves R4 to R6 and the return address,
 * and calls FUN_020A532C. It then builds a four-word block on the stack and queries FUN_02032D04
 * twice with it: once with R1 = 0 to set a flag, and once with R1 = 1 to get a count. Next it
 * makes sure a word at a fixed base plus 12 is filled, creating it through FUN_020D14D8 and
 * FUN_020D11F4 when it is zero, and hands it to one of two call sequences, chosen by the flag,
 * that each call FUN_020249A8 count times. Every path that reaches the common exit returns 0 in
 * R0. Each call can unwind the routine early or be re-entered at its return point through the
 * resume labels.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and results travel in ctx registers. R0 carries the argument in, and a
            /// normal exit restores R4 to R6 and R13 from the stack.
            /// </summary>
            public static void FUN_020D1410(RecompContext ctx)
            {
                Recomp.NoteEntry(34411536u);
                // This is the caller's return address with the Thumb bit cleared. The exit
                // compares the popped PC against it to tell a plain return from a jump elsewhere.
                uint __mm3_entry_mode = ctx.R14 & ~1u;
                // When an earlier unwinding left a pending resume point, control jumps straight to
                // the matching label and skips the prologue. Each listed address is a call return
                // point or a branch target inside this routine.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34411548u)) goto LDB_020D1410_020D141C;
                    if (Recomp.TakePendingResume(34411568u)) goto LDB_020D1410_020D1430;
                    if (Recomp.TakePendingResume(34411574u)) goto LDB_020D1410_020D1436;
                    if (Recomp.TakePendingResume(34411582u)) goto LDB_020D1410_020D143E;
                    if (Recomp.TakePendingResume(34411598u)) goto LDB_020D1410_020D144E;
                    if (Recomp.TakePendingResume(34411608u)) goto LDB_020D1410_020D1458;
                    if (Recomp.TakePendingResume(34411610u)) goto LDB_020D1410_020D145A;
                    if (Recomp.TakePendingResume(34411624u)) goto LDB_020D1410_020D1468;
                    if (Recomp.TakePendingResume(34411632u)) goto LDB_020D1410_020D1470;
                    if (Recomp.TakePendingResume(34411634u)) goto LDB_020D1410_020D1472;
                    if (Recomp.TakePendingResume(34411638u)) goto LDB_020D1410_020D1476;
                    if (Recomp.TakePendingResume(34411640u)) goto LDB_020D1410_020D1478;
                    if (Recomp.TakePendingResume(34411646u)) goto LDB_020D1410_020D147E;
                    if (Recomp.TakePendingResume(34411652u)) goto LDB_020D1410_020D1484;
                    if (Recomp.TakePendingResume(34411654u)) goto LDB_020D1410_020D1486;
                    if (Recomp.TakePendingResume(34411658u)) goto LDB_020D1410_020D148A;
                    if (Recomp.TakePendingResume(34411660u)) goto LDB_020D1410_020D148C;
                    if (Recomp.TakePendingResume(34411670u)) goto LDB_020D1410_020D1496;
                    if (Recomp.TakePendingResume(34411676u)) goto LDB_020D1410_020D149C;
                    if (Recomp.TakePendingResume(34411680u)) goto LDB_020D1410_020D14A0;
                }
                // Charges the fetch cost of the entry block before any work. The scheduler check
                // that follows runs due events once the counter reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1400u, 6, true);
                Recomp.NoteBlock(ctx, 34411536u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34411536u);
                {
                    // Pushes R4, R5, R6 and LR as four consecutive words below SP, lowest register
                    // at the lowest address. The pop at the exit reads them back in the same
                    // order.
                    uint __oldSP = ctx.R13;
                    uint __newSP = __oldSP - 16u;
                    Memory.Write32(__newSP, ctx.R4);
                    Memory.Write32(__newSP + 4u, ctx.R5);
                    Memory.Write32(__newSP + 8u, ctx.R6);
                    Memory.Write32(__newSP + 12u, ctx.R14);
                    // The four-word burst is first charged and then reduced by whatever
                    // SequentialSaving returns for those consecutive addresses.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 4, true);
                    ctx.R13 = __oldSP - 16u;
                }
                // Reserves 16 more bytes for locals, so SP ends 32 bytes below its entry value.
                // The exit releases them with a matching +16 before popping.
                ctx.R13 -= 16;
                // Charges a word read for loading the constant placed in R4.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34411688u);
                // R4 holds a fixed base address for the whole routine. Only its word at offset 12
                // is read and written below.
                ctx.R4 = 36154744u;
                {
                    // Copies the argument into R5 through an add of zero. C and V always come out
                    // false, and N and Z reflect the argument, as a flag-setting move would.
                    uint __lhsAdd = ctx.R0;
                    uint __rhsAdd = 0u;
                    uint __resultAdd = __lhsAdd + __rhsAdd;
                    ctx.N = (int)__resultAdd < 0;
                    ctx.Z = __resultAdd == 0u;
                    ctx.C = __resultAdd < __lhsAdd;
                    ctx.V = (int)((__lhsAdd ^ __resultAdd) & (__rhsAdd ^ __resultAdd)) < 0;
                    ctx.R5 = __resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // R14 is the resume address plus one, so the callee returns in Thumb state.
                // PushActiveCall records the same address without the bit for unwinding.
                ctx.R14 = 34411549u;
                Recomp.PushActiveCall(34411548u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this routine cannot resume at the return point,
                // it leaves at once without restoring registers or SP. The same check follows
                // every call below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411548u)) return;
            LDB_020D1410_020D141C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1400u, 2, true) + CPUTiming.FetchCycles(0x020D1420u, 8, true);
                // Fills the 16-byte local block. Words 0 and 8 get the value FUN_020A532C
                // returned, and words 4 and 12 get the argument kept in R5.
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                {
                    // R0 becomes the block's address. This add only updates C and V, leaving N and
                    // Z as they were.
                    uint __lhsAdd = ctx.R1;
                    uint __rhsAdd = 0u;
                    uint __resultAdd = unchecked(__lhsAdd + __rhsAdd);
                    ctx.C = __resultAdd < __lhsAdd;
                    ctx.V = (int)((__lhsAdd ^ __resultAdd) & (__rhsAdd ^ __resultAdd)) < 0;
                    ctx.R0 = __resultAdd;
                }
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12u, ctx.R5);
                Memory.Write32(ctx.R13 + 4u, ctx.R5);
                {
                    // R6 starts at 0 as the flag. The first query's result decides whether it is
                    // raised.
                    uint __resultLogical = 0u;
                    ctx.N = (int)__resultLogical < 0;
                    ctx.Z = __resultLogical == 0u;
                    ctx.R6 = __resultLogical;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34411569u;
                Recomp.PushActiveCall(34411568u);
                // First query on the block, with R1 = 0. Only whether its result is zero is used.
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411568u)) return;
            LDB_020D1410_020D1430:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1420u, 2, true);
                {
                    // A zero result leaves R6 at 0. Any other result sets R6 to 1, which later
                    // selects the FUN_020247D8 path.
                    uint __lhsSub = ctx.R0;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1436u, true);
                        goto LDB_020D1410_020D1436;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1420u, 1, true);
                ctx.R6 = 1u;
            LDB_020D1410_020D1436:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1420u, 4, true);
                // Second query on the same block, with R1 = 1. Its result is kept in R5 and
                // becomes the loop count for both paths.
                ctx.R0 = ctx.R13;
                {
                    uint __resultLogical = 1u;
                    ctx.N = (int)__resultLogical < 0;
                    ctx.Z = __resultLogical == 0u;
                    ctx.R1 = __resultLogical;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34411583u;
                Recomp.PushActiveCall(34411582u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411582u)) return;
            LDB_020D1410_020D143E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1420u, 1, true) + CPUTiming.FetchCycles(0x020D1440u, 3, true);
                ctx.R5 = ctx.R0;
                // Reads the word at base+12. A nonzero value is reused as is, and the creation
                // steps are skipped.
                ctx.R0 = Loads.Word(ctx.R4 + 12u);
                {
                    uint __lhsSub = ctx.R0;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D145Au, true);
                        goto LDB_020D1410_020D145A;
                    }
                }
                // The word is zero here, so FUN_020D14D8 is called with R0 = 0 and R1 = 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1440u, 4, true);
                ctx.R0 = 0u;
                {
                    uint __resultLogical = 0u;
                    ctx.N = (int)__resultLogical < 0;
                    ctx.Z = __resultLogical == 0u;
                    ctx.R1 = __resultLogical;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34411736u, true);
                ctx.R14 = 34411599u;
                Recomp.PushActiveCall(34411598u);
                Funcs.FUN_020D14D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411598u)) return;
            LDB_020D1410_020D144E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1440u, 2, true);
                {
                    // A zero result skips FUN_020D11F4 and stores that zero back, so the word
                    // stays 0. Otherwise FUN_020D11F4 runs with the result in R0 and a fixed value
                    // in R1, and its return value is stored.
                    uint __lhsSub = ctx.R0;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.N = (int)__resultSub < 0;
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1458u, true);
                        goto LDB_020D1410_020D1458;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1440u, 3, true) + CPUTiming.ReadWordCycles(34411692u);
                    ctx.R1 = 34681408u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34410996u, true);
                    ctx.R14 = 34411609u;
                    Recomp.PushActiveCall(34411608u);
                    Funcs.FUN_020D11F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411608u)) return;
                }
            LDB_020D1410_020D1458:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1440u, 1, true);
                // Reached from both outcomes above, so base+12 always receives the latest R0.
                Memory.Write32(ctx.R4 + 12u, ctx.R0);
            LDB_020D1410_020D145A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1440u, 3, true);
                {
                    // Tests the flag from the first query. R0 is reloaded from base+12 before the
                    // branch, so both paths start from the stored word.
                    uint __lhsSub = ctx.R6;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    ctx.R0 = Loads.Word(ctx.R4 + 12u);
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D147Eu, true);
                        goto LDB_020D1410_020D147E;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 4, true);
                // Flag set: FUN_020247D8 is called with the stored word, R1 = 1 and R2 = 0, then
                // FUN_020D12EC with the reloaded word and the count.
                ctx.R1 = 1;
                {
                    uint __resultLogical = 0u;
                    ctx.N = (int)__resultLogical < 0;
                    ctx.Z = __resultLogical == 0u;
                    ctx.R2 = __resultLogical;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
                ctx.R14 = 34411625u;
                Recomp.PushActiveCall(34411624u);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411624u)) return;
            LDB_020D1410_020D1468:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + 12u);
                {
                    uint __lhsAdd = ctx.R5;
                    uint __rhsAdd = 0u;
                    uint __resultAdd = unchecked(__lhsAdd + __rhsAdd);
                    ctx.N = (int)__resultAdd < 0;
                    ctx.Z = __resultAdd == 0u;
                    ctx.C = __resultAdd < __lhsAdd;
                    ctx.V = (int)((__lhsAdd ^ __resultAdd) & (__rhsAdd ^ __resultAdd)) < 0;
                    ctx.R1 = __resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34411244u, true);
                ctx.R14 = 34411633u;
                Recomp.PushActiveCall(34411632u);
                Funcs.FUN_020D12EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411632u)) return;
            LDB_020D1410_020D1470:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 1, true);
                // Enters the count loop at its test, so a count of 0 makes no FUN_020249A8 calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1478u, true);
                goto LDB_020D1410_020D1478;
            LDB_020D1410_020D1472:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 2, true);
                // Each pass checks for due scheduler events, so a long loop still lets events run
                // between calls.
                Recomp.NoteBlock(ctx, 34411634u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34411634u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34411639u;
                Recomp.PushActiveCall(34411638u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411638u)) return;
            LDB_020D1410_020D1476:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 1, true);
                // Counts down after each call. A count of 3 gives three calls, at R5 = 3, 2 and 1,
                // then leaves at 0. The compare treats R5 as a raw word, so any nonzero value
                // keeps looping.
                ctx.R5 = ctx.R5 - 1;
            LDB_020D1410_020D1478:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 2, true);
                {
                    uint __lhsSub = ctx.R5;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.N = (int)__resultSub < 0;
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1472u, true);
                        goto LDB_020D1410_020D1472;
                    }
                    // When the count reaches zero, this path goes straight to the common exit and
                    // leaves the word at base+12 in place.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D14A0u, true);
                    goto LDB_020D1410_020D14A0;
                }
            LDB_020D1410_020D147E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1460u, 1, true) + CPUTiming.FetchCycles(0x020D1480u, 2, true);
                {
                    // Flag clear: FUN_020D1320 is called with the stored word in R0 and the count
                    // in R1. The same count loop follows, then the word is released.
                    uint __lhsAdd = ctx.R5;
                    uint __rhsAdd = 0u;
                    uint __resultAdd = unchecked(__lhsAdd + __rhsAdd);
                    ctx.N = (int)__resultAdd < 0;
                    ctx.Z = __resultAdd == 0u;
                    ctx.C = __resultAdd < __lhsAdd;
                    ctx.V = (int)((__lhsAdd ^ __resultAdd) & (__rhsAdd ^ __resultAdd)) < 0;
                    ctx.R1 = __resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34411296u, true);
                ctx.R14 = 34411653u;
                Recomp.PushActiveCall(34411652u);
                Funcs.FUN_020D1320(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411652u)) return;
            LDB_020D1410_020D1484:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D148Cu, true);
                goto LDB_020D1410_020D148C;
            LDB_020D1410_020D1486:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 2, true);
                Recomp.NoteBlock(ctx, 34411654u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34411654u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34411659u;
                Recomp.PushActiveCall(34411658u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411658u)) return;
            LDB_020D1410_020D148A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 1, true);
                ctx.R5 = ctx.R5 - 1;
            LDB_020D1410_020D148C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 2, true);
                {
                    uint __lhsSub = ctx.R5;
                    uint __rhsSub = 0u;
                    uint __resultSub = unchecked(__lhsSub - __rhsSub);
                    ctx.N = (int)__resultSub < 0;
                    ctx.Z = __resultSub == 0u;
                    ctx.C = __lhsSub >= __rhsSub;
                    ctx.V = (int)((__lhsSub ^ __rhsSub) & (__lhsSub ^ __resultSub)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1486u, true);
                        goto LDB_020D1410_020D1486;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 3, true);
                // The word is reloaded from base+12 before each of FUN_0202489C and FUN_020D14B0
                // rather than kept in a register across the calls.
                ctx.R0 = Loads.Word(ctx.R4 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704092u, true);
                ctx.R14 = 34411671u;
                Recomp.PushActiveCall(34411670u);
                Funcs.FUN_0202489C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411670u)) return;
            LDB_020D1410_020D1496:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34411696u, true);
                ctx.R14 = 34411677u;
                Recomp.PushActiveCall(34411676u);
                Funcs.FUN_020D14B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411676u)) return;
            LDB_020D1410_020D149C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1480u, 2, true);
                // Resets base+12 to 0, so the next run of the routine finds it empty and creates
                // it again.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 12u, ctx.R0);
            LDB_020D1410_020D14A0:
                uint __pc;
                // In the normal case the body runs once. The loop only gives the exit code a place
                // to break out after deciding where the popped PC leads.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D14A0u, 3, true);
                    // Every path that reaches this point returns 0 in R0.
                    uint __resultLogical = 0u;
                    ctx.N = (int)__resultLogical < 0;
                    ctx.Z = __resultLogical == 0u;
                    ctx.R0 = __resultLogical;
                    // Releases the 16-byte local block, then pops R4 to R6 and the saved LR as the
                    // new PC from the next four words.
                    ctx.R13 += 16;
                    {
                        uint __addr = ctx.R13;
                        ctx.R4 = Memory.Read32(__addr);
                        ctx.R5 = Memory.Read32(__addr + 4u);
                        ctx.R6 = Memory.Read32(__addr + 8u);
                        __pc = Memory.Read32(__addr + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                        ctx.R13 += 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                        // A popped PC equal to the entry return address is a plain return, and the
                        // loop ends.
                        if ((__pc & ~1u) == __mm3_entry_mode) { break; }
                        // A popped PC equal to one of this routine's block addresses continues at
                        // that block.
                        switch (__pc & ~1u)
                        {
                            case 34411574u: goto LDB_020D1410_020D1436;
                            case 34411608u: goto LDB_020D1410_020D1458;
                            case 34411610u: goto LDB_020D1410_020D145A;
                            case 34411634u: goto LDB_020D1410_020D1472;
                            case 34411640u: goto LDB_020D1410_020D1478;
                            case 34411646u: goto LDB_020D1410_020D147E;
                            case 34411654u: goto LDB_020D1410_020D1486;
                            case 34411660u: goto LDB_020D1410_020D148C;
                            case 34411680u: goto LDB_020D1410_020D14A0;
                            default:
                                // Any other address inside the routine's own range is not a valid
                                // target and raises JumpError. Addresses outside that range go
                                // through IndirectJump, then TailJump with the LR saved just
                                // before and the entry return address.
                                if ((__pc & ~1u) >= 34411538u && (__pc & ~1u) < 34411696u) throw Recomp.JumpError("FUN_020D1410", 34411684u, __pc);
                                uint __tailLr = ctx.R14;
                                Recomp.IndirectJump(ctx, __pc);
                                Recomp.TailJump(ctx, __tailLr, __mm3_entry_mode);
                                break;
                        }
                        break;
                    }
                }
                {
                    // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of the return
                    // address. The 0xFF mask is passed unchanged to WriteCPSR.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
