/*
 * Runs three ARM9 guest routines against a shared RecompContext register set, reproducing each
 * instruction's register, flag and memory effects and charging its cost to
 * NTRModern.ARM9.Scheduler.Cycles. FUN_020CFB58 stores its register and stack arguments into
 * fields 36 to 52 of the object in R0. When its third stack argument is zero, it calls
 * FUN_020CFB7C with fields 40, 44 and 48 in R1 to R3 and field 52 at the top of the stack.
 * FUN_020CFB7C uses field 36 to pick an 8-byte table entry and builds state in a 108-byte local
 * area through five calls, the last to FUN_0205A5CC, which FUN_020CFB44 also calls. Every method
 * pushes a frame at entry, pops it on exit, checks the popped return address against the entry
 * R14, and can restart partway through after an unwind via the pending-resume checks.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_0205A5CC with R0 + 12, then FUN_0205799C with the incoming R0, and returns
            /// that incoming R0, so the caller gets its own argument back; R4 and R14 are saved in
            /// an 8-byte frame for the duration.
            /// </summary>
            public static void FUN_020CFB44(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405188u);
                // Bit 0 is cleared so the comparison with the popped return address at the end
                // ignores the Thumb bit; a match means a plain return to the caller.
                uint returnTarget = ctx.R14 & 4294967294u;
                int resumeStage = 0;
                // A pending resume names the post-call point where execution must continue: stage
                // 1 skips the first call's block, and stage 2 skips both calls and goes straight
                // to the epilogue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34405198u))
                        resumeStage = 1;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405204u))
                        resumeStage = 2;
                }
                if (resumeStage == 0)
                {
                    // The entry block's cost is charged before any effect, and pending scheduler
                    // events are handled here only when the cycle count has reached NextEvent.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405184u, 5, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405188u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405188u);
                    uint sp = ctx.R13;
                    uint frame = sp - 8U;
                    // R4 goes to the lower address and R14 above it; the epilogue reads them back
                    // from the same offsets.
                    NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frame + 4U, ctx.R14);
                    // Two sequential stores cost less than two separate accesses, so the saving is
                    // subtracted after the normal cost.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = sp - 8U;
                    // R4 keeps the incoming R0 because R0 is replaced by the first call's argument
                    // and later reloaded from R4.
                    ctx.R4 = ctx.R0;
                    uint lhs = ctx.R0;
                    uint rhs = 12U;
                    // Adds 12 with full flag updates; C is set only when the add wraps, e.g.
                    // 4294967290 + 12 gives 6 with C set.
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33924556u, true);
                    // The return address is the resume point with bit 0 set, so returning there
                    // selects Thumb state through the final CPSR write.
                    ctx.R14 = 34405199U;
                    // PushActiveCall and PopActiveCall bracket the call with its resume point; if
                    // unwinding is in progress afterwards and TryResumeAt does not accept this
                    // point, the method returns at once without running later stages.
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405198U);
                    Funcs.FUN_0205A5CC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405198U))
                        return;
                }
                // Runs both when no resume was pending and when resuming right after the first
                // call.
                if (resumeStage <= 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405184u, 3, true);
                    uint lhs = ctx.R4;
                    uint rhs = 0U;
                    // Adding zero copies R4 into R0 and sets N and Z from it; C and V always end
                    // false because nothing can carry or overflow.
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34405205U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405204U);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405204U))
                        return;
                }
                // Epilogue: R0 is set from R4 before R4 is restored from the frame, so the caller
                // receives its original argument as the result.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34405184u, 2, true);
                uint value = ctx.R4;
                uint addend = 0U;
                uint result = value + addend;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                ctx.R0 = result;
                uint popSp = ctx.R13;
                uint popBase = popSp;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint returnTo = NTRModern.ARM9.Memory.Read32(popBase + 4U);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = popSp + 8U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTo, (returnTo & 1U) != 0U);
                // When the popped address differs from the entry R14, control passes to
                // IndirectJump and then TailJump with the current R14 instead of a straight
                // return.
                if ((returnTo & 4294967294U) != returnTarget)
                {
                    // Unsigned range test: addresses 34405190 through 34405207 lie inside this
                    // routine and throw JumpError; e.g. 34405198 gives 8, below 18, while any
                    // address below 34405190 wraps to a huge value and passes.
                    if ((returnTo & 4294967294U) - 34405190U < 18U)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFB44", 34405206U, returnTo);
                    uint savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnTarget);
                }
                // Bit 5 of CPSR is the Thumb flag. It is cleared, then set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnTo & 1U) << 5, 255);
            }

            /// <summary>
            /// Copies R1, R2, R3 and the caller's stack words at entry SP+0 and SP+4 into the
            /// object in R0 at offsets 36, 40, 44, 48 and 52, then calls FUN_020CFB7C only when the
            /// stack word at entry SP+8 is zero.
            /// </summary>
            public static void FUN_020CFB58(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405208u);
                uint returnTarget = ctx.R14 & 4294967294u;
                // There is only one resume point, after the call, so a pending resume there skips
                // the whole body and goes to the epilogue loop.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34405242u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405184u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405216u, 7, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405208u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405208u);
                    uint sp = ctx.R13;
                    uint frame = sp - 8U;
                    // The R3 slot doubles as the outgoing stack argument: on the call path it is
                    // overwritten with the stack word kept at offset 52, so R3 on return holds
                    // that value rather than the caller's.
                    NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(frame + 4U, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = sp - 8U;
                    // R1 is stored before it is reused to carry the first stack word to offset 48.
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 36U, ctx.R1);
                    // SP+8 is the caller's stack at entry, just above this 8-byte frame.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8U);
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 40U, ctx.R2);
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 48U, ctx.R1);
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U);
                    // The third stack word decides the branch below.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16U);
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 44U, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 52U, ctx.R2);
                    uint lhs = ctx.R1;
                    uint rhs = 0U;
                    // Comparing with zero: only Z is used here, and C is always set because any
                    // unsigned value is at least zero.
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0U;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    // Nonzero: only the branch cost is charged, and control falls through to the
                    // epilogue without calling.
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405242U, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405216u, 6, true);
                        // The value stored at offset 52 is passed at the top of the stack, where
                        // FUN_020CFB7C reads it back at SP+128 after its 128-byte prologue.
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                        // R0 still holds the object, so FUN_020CFB7C receives it with fields 40,
                        // 44 and 48 in R1 to R3.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40U);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44U);
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48U);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405244u, true);
                        ctx.R14 = 34405243U;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34405242U);
                        Funcs.FUN_020CFB7C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405242U))
                            return;
                    }
                }
                uint returnTo;
                // When the popped address is this routine's own post-call point, the epilogue runs
                // again with the next frame; each pass removes 8 bytes from the stack.
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34405216u, 1, true);
                    uint popSp = ctx.R13;
                    uint popBase = popSp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                    returnTo = NTRModern.ARM9.Memory.Read32(popBase + 4U);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                    ctx.R13 = popSp + 8U;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTo, (returnTo & 1U) != 0U);
                    if ((returnTo & 4294967294U) != returnTarget)
                    {
                        if ((returnTo & 4294967294U) == 34405242U)
                            continue;
                        // Other addresses from 34405210 through 34405243 fall inside the routine
                        // and throw; 34405242 itself never reaches this test because of the check
                        // above.
                        if ((returnTo & 4294967294U) - 34405210U < 34U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFB58", 34405242U, returnTo);
                        uint savedLr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnTarget);
                    }
                    break;
                }
                // The Thumb flag comes from bit 0 of the address that was finally popped.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnTo & 1U) << 5, 255);
            }

            /// <summary>
            /// Reads the index in field 36 of the object in R0, locates an 8-byte table entry at
            /// 34576576 plus eight times that index, and uses R1 to R3 and one stack argument to
            /// drive five calls over a 108-byte local area.
            /// </summary>
            public static void FUN_020CFB7C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405244u);
                uint returnTarget = ctx.R14 & 4294967294u;
                // Each stage matches the point after one of the five calls; stage n skips every
                // block before it, so stage 5 runs only the epilogue.
                int resumeStage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34405270u))
                        resumeStage = 1;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405280u))
                        resumeStage = 2;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405312u))
                        resumeStage = 3;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405342u))
                        resumeStage = 4;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405348u))
                        resumeStage = 5;
                }
                if (resumeStage == 0)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405216u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405248u, 11, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405244u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405244u);
                    uint sp = ctx.R13;
                    // Five words are saved: R4 to R7 in ascending order and R14 at frame+16.
                    uint frame = sp - 20U;
                    NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frame + 4U, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(frame + 8U, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(frame + 12U, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(frame + 16U, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 5, true);
                    ctx.R13 = sp - 20U;
                    // 108 bytes of locals: SP+0 to SP+8 carry stack arguments for callees, SP+12
                    // keeps the incoming R3, SP+16 and SP+20 are passed as pointers, and SP+44 is
                    // a buffer handed to the first two calls.
                    ctx.R13 -= 108U;
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36U);
                    ctx.R6 = ctx.R1;
                    // Shifting by 3 scales the index to 8-byte entries; e.g. index 5 gives offset
                    // 40, so R4 becomes 34576616.
                    ctx.R7 = ctx.R0 << 3;
                    // ReadWordCycles charges for a literal-pool load at that address; the loaded
                    // constant is then written directly.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405352u);
                    ctx.R0 = 34576576U;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405356u);
                    ctx.R1 = 34678912U;
                    ctx.R4 = ctx.R0 + ctx.R7;
                    ctx.R0 = ctx.R13 + 44U;
                    uint lhs = ctx.R2;
                    uint rhs = 0U;
                    // R5 keeps the incoming R2 for later calls, as R6 keeps R1.
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R5 = sum;
                    // The incoming R3 is parked at SP+12 because R3 is reused as an argument
                    // before its value is needed again.
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 12U, ctx.R3);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619252U, true);
                    ctx.R14 = 34405271U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405270U);
                    Funcs.FUN_0200FD34(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405270U))
                        return;
                }
                if (resumeStage <= 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405248u, 5, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405352u);
                    ctx.R1 = 34576576U;
                    ctx.R0 = ctx.R13 + 44U;
                    // Loads the first word of the selected entry as the second argument, with the
                    // SP+44 buffer as the first.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R7);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619424U, true);
                    ctx.R14 = 34405281U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405280U);
                    Funcs.FUN_0200FDE0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405280U))
                        return;
                }
                if (resumeStage <= 2)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405280U, 16, true);
                    ctx.R0 = 7U;
                    ctx.R3 = 5U;
                    // Signed byte loads from entry offsets 7, 5, 6 and 4 sign-extend, so a stored
                    // 255 becomes 4294967295 (-1); the table offset in R7 is not needed after this
                    // point.
                    ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
                    ctx.R7 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R3);
                    ctx.R3 = 6U;
                    ctx.R2 = 4U;
                    ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R3);
                    // The byte at offset 7 and a zero become the two stack arguments at SP and
                    // SP+4.
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 0U;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
                    ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R2);
                    ctx.R0 = ctx.R13 + 16U;
                    ctx.R1 = ctx.R13 + 44U;
                    // Only N and Z are updated, from the low 32 bits; e.g. -2 times 3 gives
                    // 4294967290 with N set.
                    uint product = ctx.R7 * ctx.R3;
                    ctx.R3 = product;
                    ctx.N = (int)product < 0;
                    ctx.Z = product == 0U;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403352U, true);
                    ctx.R14 = 34405313U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405312U);
                    Funcs.FUN_020CF418(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405312U))
                        return;
                }
                if (resumeStage <= 3)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405312u, 15, true);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U);
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
                    // Inclusive span of the saved R3 over R6: 10 and 3 give 10 - 3 + 1 = 8, and
                    // equal values give 1.
                    ctx.R0 -= ctx.R6;
                    ctx.R0 = ctx.R0 + 1U;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
                    // SP+128 is the caller's stack at entry, just above the 20-byte save area and
                    // the 108 bytes of locals.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 128U);
                    ctx.R1 = ctx.R6;
                    // The same inclusive span, for the stack argument over R5.
                    ctx.R0 -= ctx.R5;
                    ctx.R0 = ctx.R0 + 1U;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, ctx.R0);
                    ctx.R0 = ctx.R13 + 16U;
                    // The arguments end up as R0 = SP+16, R1 = R6, R2 = R5 and R3 = R6, with R5
                    // and the two spans in the three stack slots.
                    ctx.R2 = ctx.R5;
                    uint lhs = ctx.R6;
                    uint rhs = 0U;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R3 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403532u, true);
                    ctx.R14 = 34405343U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405342U);
                    Funcs.FUN_020CF4CC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405342U))
                        return;
                }
                if (resumeStage <= 4)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405312u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405344U, 2, true);
                    // Passes the address SP+20 as the single argument.
                    ctx.R0 = ctx.R13 + 20U;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33924556U, true);
                    ctx.R14 = 34405349U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34405348U);
                    Funcs.FUN_0205A5CC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405348U))
                        return;
                }
                // The locals are released first so the five saved words sit at SP for the restore.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34405344u, 2, true);
                ctx.R13 += 108U;
                uint popSp = ctx.R13;
                uint popBase = popSp;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4U);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 8U);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 12U);
                uint returnTo = NTRModern.ARM9.Memory.Read32(popBase + 16U);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = popSp + 20U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTo, (returnTo & 1U) != 0U);
                if ((returnTo & 4294967294U) != returnTarget)
                {
                    // Throws for 34405246 through 34405359, the range of this routine's body; e.g.
                    // 34405280 gives 34, below 114.
                    if ((returnTo & 4294967294U) - 34405246U < 114U)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFB7C", 34405350U, returnTo);
                    uint savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnTo & 1U) << 5, 255);
            }
        }
    }
}
