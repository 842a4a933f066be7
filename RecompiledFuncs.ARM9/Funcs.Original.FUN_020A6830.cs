/*
 * Runs a Thumb routine on the emulated ARM9 state in ctx. It saves R3–R7 and the link register,
 * keeps its first argument R0 in R5 and passes it as R0 to every call it makes. After calling
 * FUN_020A4F54 it walks a table of 16-byte entries at a fixed address. For each entry whose first
 * word is nonzero, it feeds the entry's words to FUN_020A4458, FUN_020A4980, FUN_020A4A88 and
 * FUN_020A4AF4, then calls FUN_020A53D4. After the first zero entry it makes a fixed series of
 * calls with constant addresses and small numbers, then restores the saved registers and returns.
 * Every block charges its cost to Scheduler.Cycles, and every call site is registered so an unwind
 * in a callee either resumes at the matching label here or ends this method.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUNCTION: Arm9 020a6830 (Global)
        /// </summary>
        public static void FUN_020A6830(RecompContext ctx)
        {
            // Records entry at this routine's address. The resume addresses checked below are the
            // call sites registered with PushActiveCall plus the two branch targets of L1 and L7,
            // and each has its own label.
            Recomp.NoteEntry(34236464u);
            // The caller's return address with bit 0, the Thumb bit, cleared. The exit path
            // compares the popped return address against it to choose between a plain return and a
            // jump elsewhere.
            var _called_from = ctx.R14 & 4294967294u;
            // When a resume is pending, control goes straight to the matching label and skips the
            // prologue, so the epilogue later pops the frame that the earlier run pushed. If no
            // address matches, execution falls through to the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34236474u))
                    goto L0;
                if (Recomp.TakePendingResume(34236480u))
                    goto L1;
                if (Recomp.TakePendingResume(34236490u))
                    goto L2;
                if (Recomp.TakePendingResume(34236500u))
                    goto L3;
                if (Recomp.TakePendingResume(34236512u))
                    goto L4;
                if (Recomp.TakePendingResume(34236522u))
                    goto L5;
                if (Recomp.TakePendingResume(34236532u))
                    goto L6;
                if (Recomp.TakePendingResume(34236534u))
                    goto L7;
                if (Recomp.TakePendingResume(34236560u))
                    goto L8;
                if (Recomp.TakePendingResume(34236570u))
                    goto L9;
                if (Recomp.TakePendingResume(34236582u))
                    goto L10;
                if (Recomp.TakePendingResume(34236592u))
                    goto L11;
                if (Recomp.TakePendingResume(34236600u))
                    goto L12;
                if (Recomp.TakePendingResume(34236610u))
                    goto L13;
                if (Recomp.TakePendingResume(34236620u))
                    goto L14;
                if (Recomp.TakePendingResume(34236628u))
                    goto L15;
                if (Recomp.TakePendingResume(34236638u))
                    goto L16;
                if (Recomp.TakePendingResume(34236648u))
                    goto L17;
                if (Recomp.TakePendingResume(34236656u))
                    goto L18;
                if (Recomp.TakePendingResume(34236666u))
                    goto L19;
                if (Recomp.TakePendingResume(34236674u))
                    goto L20;
            }
            {
                // Charges the fetch of the first five instructions, then lets the scheduler run
                // any due events before state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236448u, 5, true);
                Recomp.NoteBlock(ctx, 34236464u);
                // Events are handled only at block starts, once the accumulated cycles reach the
                // next scheduled event.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34236464u);
                {
                    // Pushes R3–R7 and LR as six words below the current stack pointer, with the
                    // lowest register at the lowest address, like a PUSH {R3-R7,LR}. L20 reads
                    // them back in the same layout.
                    var addr = ctx.R13 - 24u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R4);
                    Memory.Write32(addr + 8u, ctx.R5);
                    Memory.Write32(addr + 12u, ctx.R6);
                    Memory.Write32(addr + 16u, ctx.R7);
                    Memory.Write32(addr + 20u, ctx.R14);
                    // Six sequential word writes cost less than six separate ones, so the saving
                    // is taken back off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                }

                // The stack pointer moves only after the stores, so R13 points at the saved R3
                // until L20 adds 24 back.
                ctx.R13 = ctx.R13 - 24u;
                // R6 is the table index for the loop test at L7 and starts at zero.
                ctx.R6 = 0u;
                /* R5 = R0 + #0x0 */
                ctx.R5 = ctx.R0;
                // The flags follow an add of zero: N and Z come from the result, and carry and
                // overflow are cleared.
                ctx.N = (int)ctx.R5 < 0;
                ctx.Z = ctx.R5 == 0u;
                ctx.C = false;
                ctx.V = false;
                // Charges the branch to the callee's entry point before the call runs.
                Scheduler.Cycles += CPUTiming.JumpCycles(34230100u, true);
                // The link register gets the next instruction's address plus one, so bit 0 marks a
                // Thumb return: 34236474 + 1 = 34236475.
                ctx.R14 = 34236475u;
                // The call site stays pushed while the callee runs and is popped right after. If
                // the callee started an unwind, this method either continues at the label for that
                // site or returns at once and passes the unwind up.
                Recomp.PushActiveCall(34236474u);
                Funcs.FUN_020A4F54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236474u))
                    return;
            }
        L0:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236448u, 3, true);
                // If R6 still holds the zero set before the call, R0 becomes 0xFFFFFFFF and R7
                // becomes 0xFFFFFFFD. L5 passes that -3 to FUN_020A53D4 for each entry.
                ctx.R0 = ctx.R6 - 1u;
                ctx.R7 = ctx.R0 - 2u;
                // Branches to the loop test rather than the body, so a table whose first word is
                // zero runs no entry calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(34236534u, true);
                goto L7;
            }
        L1:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236480u, 5, true);
                Recomp.NoteBlock(ctx, 34236480u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34236480u);
                // R1 still holds the entry's first word loaded at L7, so FUN_020A4458 receives R5,
                // that word, and R2 = ~0 = 0xFFFFFFFF.
                ctx.R2 = 0u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R2 = ~R2 */
                ctx.R2 = ~ctx.R2;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236491u;
                Recomp.PushActiveCall(34236490u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236490u))
                    return;
            }
        L2:
            {
                // R4 points at the current 16-byte entry. The call above must leave R4 unchanged
                // for this read, and the reads in L3 and L4, to hit the same entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236480u, 5, true);
                /* R1 = *[R4 + #0x4] */
                ctx.R1 = Loads.Word(ctx.R4 + 4u);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228608u, true);
                ctx.R14 = 34236501u;
                Recomp.PushActiveCall(34236500u);
                Funcs.FUN_020A4980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236500u))
                    return;
            }
        L3:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236480u, 6, true);
                // FUN_020A4A88 gets the two values of L1 in swapped positions: R1 = 0xFFFFFFFF and
                // R2 = the entry's first word.
                ctx.R1 = 0u;
                /* R2 = *[R4 + #0x0] */
                ctx.R2 = Loads.Word(ctx.R4);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R1 = ~R1 */
                ctx.R1 = ~ctx.R1;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228872u, true);
                ctx.R14 = 34236513u;
                Recomp.PushActiveCall(34236512u);
                Funcs.FUN_020A4A88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236512u))
                    return;
            }
        L4:
            {
                // The third and fourth words of the entry, at offsets 8 and 12, go to FUN_020A4AF4
                // as R1 and R2.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236512u, 5, true);
                /* R1 = *[R4 + #0x8] */
                ctx.R1 = Loads.Word(ctx.R4 + 8u);
                /* R2 = *[R4 + #0xc] */
                ctx.R2 = Loads.Word(ctx.R4 + 12u);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228980u, true);
                ctx.R14 = 34236523u;
                Recomp.PushActiveCall(34236522u);
                Funcs.FUN_020A4AF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236522u))
                    return;
            }
        L5:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236512u, 5, true);
                // R7 was set to 0xFFFFFFFD at L0 and is not written again in this method, so each
                // entry ends with FUN_020A53D4(R5, -3, 0).
                ctx.R0 = ctx.R5;
                /* R1 = R7 + #0x0 */
                ctx.R1 = ctx.R7;
                ctx.C = false;
                ctx.V = false;
                /* R2 = #0x0 */
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34236533u;
                Recomp.PushActiveCall(34236532u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236532u))
                    return;
            }
        L6:
            {
                /* R6 = R6 + 1 */
                Scheduler.Cycles += CPUTiming.FetchCycles(34236512u, 1, true);
                // Advances to the next entry. Falling into L7 re-tests the table with the new
                // index.
                ctx.R6 = ctx.R6 + 1u;
            }
        L7:
            {
                // Charges the fetch of the loop test and the word read that loads the table base.
                // The base itself is then used as a constant.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236512u, 5, true) + CPUTiming.FetchCycles(34236544u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236676u);
                ctx.R0 = 34642204u;
                // Entry address = base + R6 * 16. For R6 = 2 this is 34642204 + 32 = 34642236.
                ctx.R1 = ctx.R6 << 4;
                /* R4 = R0 + (R6 * 0x10) */
                ctx.R4 = ctx.R0 + ctx.R1;
                /* R1 = *[R0 + (R6 * 0x10)] */
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.Z = ctx.R1 == 0u;
                // A nonzero first word means another entry to process. Zero ends the table and
                // falls through to the fixed calls.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34236480u, true);
                    goto L1;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34236544u, 7, true);
                // R6 is reused as the constant 0xFFFFFFFF for the remaining calls: zero followed
                // by bitwise NOT gives that value.
                ctx.R6 = 0u;
                ctx.R6 = ~ctx.R6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236680u);
                // Each of the following FUN_020A4458 calls passes R5, a different fixed address in
                // R1, and R2 = 0xFFFFFFFF. This is the same shape as the per-entry call at L1.
                ctx.R1 = 34640718u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236561u;
                Recomp.PushActiveCall(34236560u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236560u))
                    return;
            }
        L8:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236544u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236684u);
                // Same call as the one just above, with the next fixed address in R1.
                ctx.R1 = 34640728u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236571u;
                Recomp.PushActiveCall(34236570u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236570u))
                    return;
            }
        L9:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236544u, 3, true) + CPUTiming.FetchCycles(34236576u, 3, true);
                // R4 no longer points into the table. 0xFFFFFFFF - 2 = 0xFFFFFFFD, so R4 now holds
                // the same -3 as R7 and is reused by the FUN_020A53D4 calls at L12, L15 and L18.
                ctx.R4 = ctx.R6 - 2u;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.C = false;
                ctx.V = false;
                /* R2 = #0x0 */
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34236583u;
                Recomp.PushActiveCall(34236582u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236582u))
                    return;
            }
        L10:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236576u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236688u);
                // R2 is still the 0xFFFFFFFF kept in R6, so only the address in R1 differs from
                // the earlier FUN_020A4458 calls.
                ctx.R1 = 34640749u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236593u;
                Recomp.PushActiveCall(34236592u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236592u))
                    return;
            }
        L11:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236576u, 4, true);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R1 = #0x1 */
                ctx.R1 = 1u;
                // FUN_020A4490 is called with 1 here and with 4 at L14 and L17.
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 34236601u;
                Recomp.PushActiveCall(34236600u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236600u))
                    return;
            }
        L12:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236576u, 4, true) + CPUTiming.FetchCycles(34236608u, 1, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.C = false;
                ctx.V = false;
                /* R2 = #0x0 */
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34236611u;
                Recomp.PushActiveCall(34236610u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236610u))
                    return;
            }
        L13:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236608u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236692u);
                // Another FUN_020A4458 call with R2 = 0xFFFFFFFF, followed by FUN_020A4490 with 4
                // and FUN_020A53D4 with -3.
                ctx.R1 = 34640760u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236621u;
                Recomp.PushActiveCall(34236620u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236620u))
                    return;
            }
        L14:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236608u, 4, true);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R1 = #0x4 */
                ctx.R1 = 4u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 34236629u;
                Recomp.PushActiveCall(34236628u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236628u))
                    return;
            }
        L15:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236608u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.C = false;
                ctx.V = false;
                /* R2 = #0x0 */
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34236639u;
                Recomp.PushActiveCall(34236638u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236638u))
                    return;
            }
        L16:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236608u, 1, true) + CPUTiming.FetchCycles(34236640u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236696u);
                // The last fixed-address FUN_020A4458 call. It repeats the pattern of L13.
                ctx.R1 = 34640770u;
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                ctx.R14 = 34236649u;
                Recomp.PushActiveCall(34236648u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236648u))
                    return;
            }
        L17:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236640u, 4, true);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R1 = #0x4 */
                ctx.R1 = 4u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 34236657u;
                Recomp.PushActiveCall(34236656u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236656u))
                    return;
            }
        L18:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236640u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.C = false;
                ctx.V = false;
                /* R2 = #0x0 */
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34236667u;
                Recomp.PushActiveCall(34236666u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236666u))
                    return;
            }
        L19:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34236640u, 3, true) + CPUTiming.FetchCycles(34236672u, 1, true);
                /* R0 = R5 + #0x0 */
                ctx.R0 = ctx.R5;
                ctx.C = false;
                ctx.V = false;
                /* R1 = #0x1 */
                ctx.R1 = 1u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                // The last call before the epilogue goes to FUN_020A5368 with R1 = 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(34231144u, true);
                ctx.R14 = 34236675u;
                Recomp.PushActiveCall(34236674u);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236674u))
                    return;
            }
        L20:
            {
                // Adds one cycle plus the fetch of the final instruction.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34236672u, 1, true);
                // R13 still points at the saved R3, so the six words come back in the order the
                // prologue stored them.
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                /* R4 = *[R13 + #0x4] */
                ctx.R4 = Memory.Read32(addr + 4u);
                /* R5 = *[R13 + #0x8] */
                ctx.R5 = Memory.Read32(addr + 8u);
                /* R6 = *[R13 + #0xc] */
                ctx.R6 = Memory.Read32(addr + 12u);
                /* R7 = *[R13 + #0x10] */
                ctx.R7 = Memory.Read32(addr + 16u);
                // The saved LR is not put into a register. It is used directly as the branch
                // target, as in a POP that loads PC.
                var _return_address_raw = Memory.Read32(addr + 20u);
                // The six sequential reads get the same kind of saving as the prologue's stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                /* R13 = R13 + #0x18 */
                ctx.R13 = addr + 24u;
                // The cost of the jump depends on whether bit 0 of the target selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(_return_address_raw, (_return_address_raw & 1u) != 0u);
                var return_target = _return_address_raw & 4294967294u;
                // A target equal to the caller's return address is the normal case and ends with
                // the CPSR update below.
                if (return_target != _called_from)
                {
                    // Any other target is handled as a jump, and the two addresses that start
                    // labels here continue inside this method.
                    switch (return_target)
                    {
                        case 34236480u:
                            goto L1;
                        case 34236534u:
                            goto L7;
                    }

                    // Unsigned subtraction turns this into one range check for 34236466 to
                    // 34236699. For example, 34236500 gives 34 and raises a jump error, while any
                    // lower address wraps to a huge number and fails the test.
                    if (return_target - 34236466u < 234u)
                        throw Recomp.JumpError("FUN_020A6830", 34236674u, _return_address_raw);
                    // R14 is read before IndirectJump runs and is handed to TailJump together with
                    // _called_from.
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, _return_address_raw);
                    Recomp.TailJump(ctx, link, _called_from);
                }

                // Bit 0 of the return address is copied into CPSR bit 5 (0x20), so the processor
                // state follows the Thumb bit of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_return_address_raw & 1u) << 5), 0xFF);
            }
        }
    }
}
