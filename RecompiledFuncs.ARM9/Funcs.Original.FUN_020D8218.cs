/*
 * Runs one guest ARM9 routine on the register context ctx. It builds a 128-byte stack frame,
 * collects into a 28-byte stack list every index from 1 up to a limit that passes a per-index
 * check, and calls a helper once for each collected index, with a halfword looked up in a fixed
 * table. It then loops, calling FUN_02085FFC each pass and acting on its result and on two bits of
 * a fixed halfword: it moves an index R4, refreshes a fixed word and a struct field from two
 * 3-word stack tables, and stops once the flag at SP+8 is cleared. A closing call sequence and one
 * of two endings follow, chosen by the selected value R5 and the caller's R0, and R5 is returned
 * in R0. Every step adds its cost to Scheduler.Cycles. After each call, an unwind that cannot
 * resume here returns at once, and the pending-resume checks at entry let a later call continue
 * from a saved label.
 */
using static NTRModern.ARM9.Memory;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its input from ctx: R0 is saved at SP+0 and only tested at the end, where a
            /// nonzero value forces the L47 ending. R14 is the return address, and R13 must point
            /// at usable stack with at least 128 bytes free below it. On a normal return R0 holds
            /// the chosen list byte or 0xFFFFFFFF, and R4–R7 and R13 hold their entry values again.
            /// </summary>
            public static void FUN_020D8218(LibRecomp.RecompContext ctx)
            {
                // The entry address recorded here is the same value passed to NoteBlock and
                // HandleEvents for the first block, so all three must change together.
                LibRecomp.ARM9.Recomp.NoteEntry(34439704u);
                // Bit 0 of a link value only selects Thumb or ARM state, so it is dropped here.
                // The epilogue clears the same bit from the popped return address and compares the
                // two to decide between a plain return (L49) and the dispatcher.
                uint returnTarget = ctx.R14 & 4294967294u;
                // A pending resume makes execution continue at a saved point instead of the
                // prologue. The tests run in order, and the first one that succeeds jumps to the
                // label for its address: either the point just after the call made at that address
                // or the start of a block such as a loop head. When no test succeeds, control
                // falls through to the normal prologue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Resuming skips the prologue, so every target below relies on ctx.R13 and
                    // R4–R7 already holding this routine's frame and locals as they were when the
                    // call at that address was made.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439714u))
                        goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439722u))
                        goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439726u))
                        goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439730u))
                        goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439736u))
                        goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439748u))
                        goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439754u))
                        goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439760u))
                        goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439768u))
                        goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439776u))
                        goto L9;
                    // This address is the loop test at L10 rather than a call site, so a resume
                    // can re-enter the collection loop at its bound check.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439778u))
                        goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439790u))
                        goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439800u))
                        goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439810u))
                        goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439824u))
                        goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439826u))
                        goto L15;
                    // L16 follows the FUN_0206BF14 call, by which point R7 already points at the
                    // struct built from the word at a fixed address.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439856u))
                        goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439882u))
                        goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439896u))
                        goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439908u))
                        goto L19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439916u))
                        goto L20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439926u))
                        goto L21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439982u))
                        goto L22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34439986u))
                        goto L23;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440000u))
                        goto L24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440022u))
                        goto L25;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440026u))
                        goto L26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440030u))
                        goto L27;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440050u))
                        goto L28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440076u))
                        goto L29;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440100u))
                        goto L30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440126u))
                        goto L31;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440156u))
                        goto L32;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440158u))
                        goto L33;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440164u))
                        goto L34;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440168u))
                        goto L35;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440190u))
                        goto L36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440194u))
                        goto L37;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440204u))
                        goto L38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440210u))
                        goto L39;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440216u))
                        goto L40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440242u))
                        goto L41;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440252u))
                        goto L42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440258u))
                        goto L43;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440266u))
                        goto L44;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440276u))
                        goto L45;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440282u))
                        goto L46;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440284u))
                        goto L47;
                    // The last target is the epilogue, which follows the FUN_0205CEA8 call in the
                    // L47 ending.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34440292u))
                        goto L48;
                }
                // Each FetchCycles term names a 32-byte-aligned block and how many instructions
                // are fetched from it. The first block runs across two such blocks, so it is
                // charged in two parts.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439680u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 1, true);
                // NoteBlock records the block start. If the accumulated cycles have reached
                // NextEvent, HandleEvents runs the due scheduler events before the block body. The
                // same check opens the loop heads at L7, L13 and L22, so long loops still let
                // events run.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34439704u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34439704u);
                }
                // Stores R4–R7 and then R14 in ascending order into the 20 bytes below the entry
                // SP. The epilogue reads them back in the same order, so the two sequences must
                // stay matched.
                uint entrySp = ctx.R13;
                uint saveArea = entrySp - 20u;
                Write32(saveArea, ctx.R4);
                Write32(saveArea + 4u, ctx.R5);
                Write32(saveArea + 8u, ctx.R6);
                Write32(saveArea + 12u, ctx.R7);
                Write32(saveArea + 16u, ctx.R14);
                // The five stores hit consecutive words, so the saving for sequential access is
                // subtracted from the cycle count rather than charging five separate writes.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveArea, 5, true);
                // The stack pointer drops by 20 bytes for the saved registers and then by 108
                // bytes for locals, giving a 128-byte frame that the epilogue unwinds with the
                // same two steps in reverse order.
                ctx.R13 = entrySp - 20u;
                // The 108 bytes of locals are laid out as follows: +0 caller R0, +4 bound for R4,
                // +8 loop flag, +12 first FUN_020185E8 result, +16 and +20 pointers to the 12-byte
                // tables at +68 and +56, +24 and +28 the fallback value -1, +32 to +55 the buffer
                // for FUN_0205EE98, and +80 to +107 the 28-byte byte list.
                ctx.R13 = ctx.R13 - 108u;
                // The caller's R0 is kept at SP+0 because R0 is overwritten by the first call. It
                // is read again only at L40.
                Write32(ctx.R13, ctx.R0);
                // Every call follows one pattern. The jump cost to the callee is charged, and R14
                // is set to the address after the call with bit 0 set so the return resumes in
                // Thumb state. The call site is pushed for the runtime, the callee runs on the
                // same ctx, and the site is popped. If the runtime is unwinding and cannot resume
                // at that site, the method returns immediately and leaves its frame on the guest
                // stack.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34330108u, true);
                ctx.R14 = 34439715u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439714u);
                Funcs.FUN_020BD5FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439714u))
                    return;
            L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 4, true);
                // R0 = 0 is the argument for FUN_020BD9F0. The closing sequence calls the same
                // routine with 1 at L39.
                ctx.R0 = 0u;
                // R6 starts at 0 and counts the bytes appended to the list. It then serves as the
                // list length for every bound check until L37 reuses it.
                uint foundCount = 0u;
                // These flag writes keep ctx.N and ctx.Z as the guest move would leave them.
                // Nothing in this block reads them before the call.
                ctx.N = (int)foundCount < 0;
                ctx.Z = foundCount == 0u;
                ctx.R6 = foundCount;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331120u, true);
                ctx.R14 = 34439723u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439722u);
                Funcs.FUN_020BD9F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439722u))
                    return;
            L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 2, true);
                // FUN_020BD5BC and then FUN_020BD594 are called with no new arguments, so they see
                // whatever R0–R3 the previous callee left.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34330044u, true);
                ctx.R14 = 34439727u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439726u);
                Funcs.FUN_020BD5BC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439726u))
                    return;
            L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34330004u, true);
                ctx.R14 = 34439731u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439730u);
                Funcs.FUN_020BD594(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439730u))
                    return;
            L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 3, true);
                // FUN_020BD41C receives 0 here, and the closing sequence calls it with 1 at L38.
                uint firstModeArg = 0u;
                ctx.N = (int)firstModeArg < 0;
                ctx.Z = firstModeArg == 0u;
                ctx.R0 = firstModeArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34329628u, true);
                ctx.R14 = 34439737u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439736u);
                Funcs.FUN_020BD41C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439736u))
                    return;
            L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439712u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 2, true);
                // R7 takes the list base SP+80 and keeps it through the collection loop, where
                // each appended byte is written to R7 + R6.
                ctx.R7 = ctx.R13 + 80u;
                uint listBase = ctx.R7;
                // Adding zero reproduces the guest add-immediate and its C and V flags. The same
                // idiom appears wherever a register is copied as a call argument.
                uint listAddZero = 0u;
                uint listPtr = listBase + listAddZero;
                ctx.C = listPtr < listBase;
                ctx.V = (int)((listBase ^ listPtr) & (listAddZero ^ listPtr)) < 0;
                ctx.R0 = listPtr;
                // FUN_01FF997C receives the list address, 0 and 28. The 28 bytes run exactly from
                // SP+80 to the top of the 108-byte local area.
                ctx.R1 = 0u;
                uint listSize = 28u;
                ctx.N = (int)listSize < 0;
                ctx.Z = listSize == 0u;
                ctx.R2 = listSize;
                // This call is charged a flat 2 cycles instead of a JumpCycles cost.
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 34439749u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439748u);
                Funcs.FUN_01FF997C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439748u))
                    return;
            L5:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 3, true);
                // FUN_020CA00C is called with 19, and its return value becomes the loop limit R5.
                // The same 19 is the first argument of every per-index check at L7.
                uint queryKind = 19u;
                ctx.N = (int)queryKind < 0;
                ctx.Z = queryKind == 0u;
                ctx.R0 = queryKind;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381836u, true);
                ctx.R14 = 34439755u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439754u);
                Funcs.FUN_020CA00C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439754u))
                    return;
            L6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 3, true);
                // R5 holds the exclusive limit and R4 the first index, 1. Control jumps to the
                // test at L10 before the body runs, so a limit of 1 or less collects nothing. For
                // example, with a limit of 1, R4 - R5 = 0, which is not negative, so the loop is
                // skipped.
                ctx.R5 = ctx.R0;
                ctx.R4 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439778u, true);
                goto L10;
            L7:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 4, true);
                // The loop head checks for due events, so a large limit still yields to the
                // scheduler on each pass.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34439760u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34439760u);
                }
                // Each check passes 19 and the current index to FUN_020C9E64.
                ctx.R0 = 19u;
                uint candidate = ctx.R4;
                uint candidateAddZero = 0u;
                uint candidateArg = candidate + candidateAddZero;
                ctx.N = (int)candidateArg < 0;
                ctx.Z = candidateArg == 0u;
                ctx.C = candidateArg < candidate;
                ctx.V = (int)((candidate ^ candidateArg) & (candidateAddZero ^ candidateArg)) < 0;
                ctx.R1 = candidateArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381412u, true);
                ctx.R14 = 34439769u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439768u);
                Funcs.FUN_020C9E64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439768u))
                    return;
            L8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 2, true);
                // A nonzero result appends the index to the list. Only its low 8 bits are stored
                // by Write8.
                uint candidateResult = ctx.R0;
                ctx.Z = candidateResult == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439776u, true);
                }
                else
                {
                    // This branch writes list[R6] = R4 and then advances R6, so the list stays in
                    // ascending index order. For example, if only indices 2 and 5 pass with a
                    // limit of 6, the list becomes {2, 5} and R6 = 2.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439744u, 2, true);
                    Write8(ctx.R7 + ctx.R6, (byte)ctx.R4);
                    ctx.R6 = ctx.R6 + 1u;
                }
            L9:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439776u, 1, true);
                // Both outcomes of the check reach this increment, so every index from 1 to
                // limit-1 is tested once.
                ctx.R4 = ctx.R4 + 1u;
            L10:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439776u, 2, true);
                uint candidateIndex = ctx.R4;
                uint candidateLimit = ctx.R5;
                // N != V is the ARM signed less-than condition. The V term keeps the comparison
                // correct when the subtraction overflows, so the loop runs while (int)R4 <
                // (int)R5. The same idiom bounds the loops at L15, L24 and L29, and L31 tests its
                // inverse with N == V.
                uint candidateDiff = candidateIndex - candidateLimit;
                ctx.N = (int)candidateDiff < 0;
                ctx.V = (int)((candidateIndex ^ candidateLimit) & (candidateIndex ^ candidateDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439760u, true);
                    goto L7;
                }
                // R0 becomes the last list index R6 - 1, which wraps to 0xFFFFFFFF when nothing
                // was collected, and R1 becomes 14. Both are passed to FUN_020185E8.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439776u, 4, true);
                uint lastCount = ctx.R6;
                uint lastOne = 1u;
                uint lastIndex = lastCount - lastOne;
                ctx.C = lastCount >= lastOne;
                ctx.V = (int)((lastCount ^ lastOne) & (lastCount ^ lastIndex)) < 0;
                ctx.R0 = lastIndex;
                uint largeDivisor = 14u;
                ctx.N = (int)largeDivisor < 0;
                ctx.Z = largeDivisor == 0u;
                ctx.R1 = largeDivisor;
                // This jump is charged with false, unlike the other calls, which matches the
                // ARM-state entry at an even target address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 34439791u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439790u);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439790u))
                    return;
            L11:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439776u, 5, true);
                // The first FUN_020185E8 result goes to SP+12. Plus one, it is written to the
                // struct field R7+44 at L16.
                Write32(ctx.R13 + 12u, ctx.R0);
                // The same call is repeated with R1 = 7. The stride R4 * 7 used at L24 and L31
                // matches this 7.
                uint smallCount = ctx.R6;
                uint smallOne = 1u;
                uint smallIndex = smallCount - smallOne;
                ctx.C = smallCount >= smallOne;
                ctx.V = (int)((smallCount ^ smallOne) & (smallCount ^ smallIndex)) < 0;
                ctx.R0 = smallIndex;
                uint smallDivisor = 7u;
                ctx.N = (int)smallDivisor < 0;
                ctx.Z = smallDivisor == 0u;
                ctx.R1 = smallDivisor;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 34439801u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439800u);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439800u))
                    return;
            L12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439776u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439808u, 1, true);
                // The second result is stored at SP+4 and becomes the inclusive upper bound for R4
                // at L29.
                Write32(ctx.R13 + 4u, ctx.R0);
                // This sets up the second loop: R4 is the list index from 0, R5 the list base and
                // R7 the table base. ReadWordCycles charges the word read the constant comes from.
                ctx.R4 = 0u;
                ctx.R5 = ctx.R13 + 80u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440300u);
                ctx.R7 = 34495688u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439826u, true);
                goto L15;
            L13:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439808u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34439810u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34439810u);
                }
                // The list byte times 4 selects a 4-byte table entry, and the halfword at offset
                // +2 of that entry goes to R0, with R1 = 1. For example, list[i] = 5 gives entry
                // table+20 and reads the halfword at table+22.
                ctx.R0 = Read8(ctx.R5 + ctx.R4);
                ctx.R1 = 1u;
                ctx.R0 = ctx.R0 << 2;
                uint tableBase = ctx.R7;
                uint tableOffset = ctx.R0;
                uint tableEntry = tableBase + tableOffset;
                // The flags reproduce the guest add, and only R0 is used afterwards.
                ctx.N = (int)tableEntry < 0;
                ctx.Z = tableEntry == 0u;
                ctx.C = tableEntry < tableBase;
                ctx.V = (int)((tableBase ^ tableEntry) & (tableOffset ^ tableEntry)) < 0;
                ctx.R0 = tableEntry;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34329896u, true);
                ctx.R14 = 34439825u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439824u);
                Funcs.FUN_020BD528(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439824u))
                    return;
            L14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439808u, 1, true);
                // The index advances after the call, and control falls into the bound test at L15.
                ctx.R4 = ctx.R4 + 1u;
            L15:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439808u, 2, true);
                // The loop runs while R4 < R6 as signed values, so each collected byte gets
                // exactly one FUN_020BD528 call. With an empty list, none is made.
                uint loadIndex = ctx.R4;
                uint loadLimit = ctx.R6;
                uint loadDiff = loadIndex - loadLimit;
                ctx.N = (int)loadDiff < 0;
                ctx.V = (int)((loadIndex ^ loadLimit) & (loadIndex ^ loadDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439810u, true);
                    goto L13;
                }
                // R1 is loaded from the word at a fixed address and used as a base pointer. Adding
                // 30 << 4 = 480 gives R7, the struct address used for the rest of the routine. R2
                // = 92 was set before the load.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439808u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439840u, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440304u);
                ctx.R0 = 35250668u;
                ctx.R2 = 92u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 30u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R1 = 1u;
                // SP+8 = 1 starts the main loop. It stays set until result 1 or result 2 from
                // FUN_02085FFC clears it.
                Write32(ctx.R13 + 8u, ctx.R1);
                // FUN_0206BF14 receives (R7, 1, 92). R5 keeps the 92, which L20 turns into 319.
                uint windowBase = ctx.R7;
                uint windowAddZero = 0u;
                uint windowPtr = windowBase + windowAddZero;
                ctx.C = windowPtr < windowBase;
                ctx.V = (int)((windowBase ^ windowPtr) & (windowAddZero ^ windowPtr)) < 0;
                ctx.R0 = windowPtr;
                ctx.R1 = 1u;
                uint windowSize = 92u;
                ctx.N = (int)windowSize < 0;
                ctx.Z = windowSize == 0u;
                ctx.R5 = windowSize;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 34439857u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439856u);
                Funcs.FUN_0206BF14(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439856u))
                    return;
            L16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439840u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439872u, 5, true);
                // R4 = 0 serves both as the value stored into the struct fields and as the
                // starting index for the main loop.
                ctx.R4 = 0u;
                // The fields at +20, +32 and +36 are zeroed. +40 takes the loop flag value 1, and
                // +44 takes the first FUN_020185E8 result plus one. L23 clears +32 and +36 again
                // on every pass.
                Write32(ctx.R7 + 20u, ctx.R4);
                Write32(ctx.R7 + 32u, ctx.R4);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                Write32(ctx.R7 + 36u, ctx.R4);
                Write32(ctx.R7 + 40u, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                ctx.R1 = 1u;
                ctx.R0 = ctx.R0 + 1u;
                Write32(ctx.R7 + 44u, ctx.R0);
                // FUN_0206A638 is called with (R7, 1) here and with (R7, 0) after the loop, so the
                // two calls bracket the main loop.
                uint windowInitBase = ctx.R7;
                uint windowInitZero = 0u;
                uint windowInitPtr = windowInitBase + windowInitZero;
                ctx.N = (int)windowInitPtr < 0;
                ctx.Z = windowInitPtr == 0u;
                ctx.C = windowInitPtr < windowInitBase;
                ctx.V = (int)((windowInitBase ^ windowInitPtr) & (windowInitZero ^ windowInitPtr)) < 0;
                ctx.R0 = windowInitPtr;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34439883u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439882u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439882u))
                    return;
            L17:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439872u, 7, true);
                // The first list byte times 4 is added to a constant equal to the table base plus
                // 2, which reads the same halfword the L13 loop reads for that byte. The list is
                // not checked for emptiness, so with R6 = 0 this uses whatever byte FUN_01FF997C
                // left at list[0].
                ctx.R0 = ctx.R13 + 80u;
                ctx.R0 = Read8(ctx.R0);
                uint firstEntryOffset = ctx.R0 << 2;
                ctx.N = (int)firstEntryOffset < 0;
                ctx.Z = firstEntryOffset == 0u;
                // C is set from bit 30, the last bit that an ARM LSL by 2 shifts out.
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R1 = firstEntryOffset;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440308u);
                ctx.R0 = 34495690u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34329676u, true);
                ctx.R14 = 34439897u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439896u);
                Funcs.FUN_020BD44C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439896u))
                    return;
            L18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439872u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439904u, 2, true);
                // FUN_020D81D4 receives (R7, the value at R7+40 minus 1, the list address). L28
                // and L30 repeat this call after rewriting R7+40.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 40u);
                ctx.R0 = ctx.R7;
                uint shownCount = ctx.R1;
                uint shownOne = 1u;
                uint shownLast = shownCount - shownOne;
                ctx.N = (int)shownLast < 0;
                ctx.Z = shownLast == 0u;
                ctx.C = shownCount >= shownOne;
                ctx.V = (int)((shownCount ^ shownOne) & (shownCount ^ shownLast)) < 0;
                ctx.R1 = shownLast;
                ctx.R2 = ctx.R13 + 80u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439636u, true);
                ctx.R14 = 34439909u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439908u);
                Funcs.FUN_020D81D4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439908u))
                    return;
            L19:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439904u, 4, true);
                // FUN_02024758 is called with (4, 2) once before the main loop.
                ctx.R0 = 4u;
                uint layerArg = 2u;
                ctx.N = (int)layerArg < 0;
                ctx.Z = layerArg == 0u;
                ctx.R1 = layerArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703768u, true);
                ctx.R14 = 34439917u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439916u);
                Funcs.FUN_02024758(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439916u))
                    return;
            L20:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439904u, 5, true);
                // R5 = 92 + 227 = 319, and FUN_0205CEA8 receives (0, 319). The same routine later
                // receives 320 at L44 or 323 at L47.
                ctx.R5 = ctx.R5 + 227u;
                ctx.R0 = 0u;
                uint openSoundId = ctx.R5;
                uint openSoundZero = 0u;
                uint openSoundArg = openSoundId + openSoundZero;
                ctx.N = (int)openSoundArg < 0;
                ctx.Z = openSoundArg == 0u;
                ctx.C = openSoundArg < openSoundId;
                ctx.V = (int)((openSoundId ^ openSoundArg) & (openSoundZero ^ openSoundArg)) < 0;
                ctx.R1 = openSoundArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 34439927u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439926u);
                Funcs.FUN_0205CEA8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439926u))
                    return;
            L21:
                NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34439904u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439936u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34439968u, 7, true);
                // R3 points at table A at SP+68, the destination of the first 12-byte copy.
                ctx.R3 = ctx.R13 + 68u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440312u);
                // Writes 82 to a fixed word. L28 and L30 later overwrite that word with entries
                // from table B.
                ctx.R0 = 35276904u;
                ctx.R5 = 82u;
                Write32(ctx.R0, ctx.R5);
                // R5 = 82 - 83 wraps to 0xFFFFFFFF, that is -1. It is stored to a fixed word and
                // to SP+24 and SP+28, and it is the value L40 tests for.
                ctx.R5 = ctx.R5 - 83u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440316u);
                ctx.R0 = 35276856u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440320u);
                ctx.R2 = 34577640u;
                Write32(ctx.R0, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440324u);
                // The fixed word written with R4 = 0 is the base that L24 and L31 add to R4 * 7 to
                // get a list index. A second fixed word receives 14.
                ctx.R0 = 35276832u;
                ctx.R1 = 14u;
                Write32(ctx.R0, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440328u);
                ctx.R0 = 35276912u;
                // SP+16 keeps the address of table A so that L28 and L30 can index it by R4 * 4.
                Write32(ctx.R13 + 16u, ctx.R3);
                Write32(ctx.R0, ctx.R1);
                uint sourceTableA = ctx.R2;
                uint sourceTableAPtr = sourceTableA;
                // Two words are loaded as a pair from the first source and stored as a pair to
                // SP+68. The sequential-access saving is subtracted for each pair, and the third
                // word is copied singly, filling the 12-byte table A.
                ctx.R0 = Read32(sourceTableAPtr + 0u);
                ctx.R1 = Read32(sourceTableAPtr + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sourceTableAPtr, 2, false);
                ctx.R2 = sourceTableA + 8u;
                uint targetTableA = ctx.R3;
                uint targetTableAPtr = targetTableA;
                Write32(targetTableAPtr + 0u, ctx.R0);
                Write32(targetTableAPtr + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(targetTableAPtr, 2, true);
                ctx.R3 = targetTableA + 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440332u);
                // The second source begins 12 bytes after the first, so the two copies read one
                // contiguous 24-byte block.
                ctx.R2 = 34577652u;
                Write32(ctx.R3, ctx.R0);
                ctx.R3 = ctx.R13 + 56u;
                uint sourceTableB = ctx.R2;
                uint sourceTableBPtr = sourceTableB;
                ctx.R0 = Read32(sourceTableBPtr + 0u);
                ctx.R1 = Read32(sourceTableBPtr + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sourceTableBPtr, 2, false);
                ctx.R2 = sourceTableB + 8u;
                // SP+20 holds the address of table B at SP+56. Its entries are written to the
                // fixed word at L28 and L30.
                Write32(ctx.R13 + 20u, ctx.R3);
                uint targetTableB = ctx.R3;
                uint targetTableBPtr = targetTableB;
                Write32(targetTableBPtr + 0u, ctx.R0);
                Write32(targetTableBPtr + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(targetTableBPtr, 2, true);
                ctx.R3 = targetTableB + 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                // SP+24 and SP+28 both hold -1. They are the values R5 takes on result 2 or when
                // the computed list index is out of range.
                Write32(ctx.R13 + 24u, ctx.R5);
                Write32(ctx.R3, ctx.R0);
                Write32(ctx.R13 + 28u, ctx.R5);
                // Control enters the main loop at its test. The flag is 1, so the body at L22
                // always runs at least once.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440168u, true);
                goto L35;
            L22:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439968u, 2, true);
                // The main loop checks for due events on every pass, so a wait for input still
                // lets the scheduler run.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34439982u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34439982u);
                }
                // The return value of FUN_02085FFC in R0 drives the branches at L23 and L24 as 2,
                // 1 or anything else.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
                ctx.R14 = 34439987u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34439986u);
                Funcs.FUN_02085FFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34439986u))
                    return;
            L23:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439968u, 5, true);
                // Fields +36 and +32 of the struct are cleared on every pass, before the result is
                // acted on.
                ctx.R1 = 0u;
                Write32(ctx.R7 + 36u, ctx.R1);
                Write32(ctx.R7 + 32u, ctx.R1);
                // Result 2 sets R5 to -1 from SP+24 and clears the loop flag using R1, which is
                // still 0. R0 remains 2, so the test at L24 fails and control continues at L27.
                uint stateMinusTwo = ctx.R0 - 2u;
                ctx.Z = stateMinusTwo == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440000u, true);
                    goto L24;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34439968u, 2, true);
                    ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                    Write32(ctx.R13 + 8u, ctx.R1);
                }
            L24:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 2, true);
                // Result 1 picks a list entry. Any other result leaves R5 and the flag unchanged
                // and goes to L27.
                uint stateMinusOne = ctx.R0 - 1u;
                ctx.Z = stateMinusOne == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440030u, true);
                    goto L27;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 7, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440324u);
                    // The row index is the fixed base word plus R4 * 7. For example, with a base
                    // of 3 and R4 = 1 the index is 10: with R6 = 12, R5 becomes list[10]; with R6
                    // = 9, R5 becomes -1 from SP+28.
                    ctx.R0 = 35276832u;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    ctx.R0 = 7u;
                    uint rowOffset = ctx.R4 * ctx.R0;
                    ctx.R0 = rowOffset;
                    ctx.R1 = ctx.R1 + ctx.R0;
                    uint rowIndex = ctx.R1;
                    uint rowLimit = ctx.R6;
                    uint rowDiff = rowIndex - rowLimit;
                    ctx.N = (int)rowDiff < 0;
                    ctx.V = (int)((rowIndex ^ rowLimit) & (rowIndex ^ rowDiff)) < 0;
                    // A signed index below R6 falls to L25 to read the byte. Otherwise the
                    // fallback is loaded and L25 is skipped.
                    if (ctx.N != ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440022u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 2, true);
                        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440026u, true);
                        goto L26;
                    }
                }
            L25:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 2, true);
                // R1 still holds the row index computed above, so R5 takes that list byte as an
                // unsigned value.
                ctx.R0 = ctx.R13 + 80u;
                ctx.R5 = Read8(ctx.R0 + ctx.R1);
            L26:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 2, true);
                // Both outcomes of result 1 clear the flag, so the loop ends after this pass.
                ctx.R0 = 0u;
                Write32(ctx.R13 + 8u, ctx.R0);
            L27:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440000u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440032u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440336u);
                ctx.R0 = 34771354u;
                // Reads a fixed halfword and masks bit 0x20. The shift left and right by 16 keeps
                // only the low 16 bits, which the masked value already fits in, so only Z decides
                // the branch.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = 32u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint inputBit32 = ctx.R0 >> 16;
                ctx.Z = inputBit32 == 0u;
                ctx.R0 = inputBit32;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440076u, true);
                    goto L29;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440032u, 2, true);
                    // Bit 0x20 moves R4 down by one. A result that goes negative is clamped to 0,
                    // so R4 = 0 becomes -1 and then 0 again, and the refresh at L28 still runs.
                    uint previousPage = ctx.R4 - 1u;
                    ctx.N = (int)previousPage < 0;
                    ctx.R4 = previousPage;
                    if (!ctx.N)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440050u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440032u, 1, true);
                        ctx.R4 = 0u;
                    }
                }
            L28:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440032u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440064u, 6, true);
                // R0 = R4 * 4 indexes both 3-word tables. Table B's entry goes to the fixed word,
                // and table A's entry goes to R7+40. FUN_020D81D4 then runs as at L18 with the new
                // value minus 1.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R4 << 2;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440312u);
                ctx.R1 = 35276904u;
                Write32(ctx.R1, ctx.R2);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                ctx.R2 = ctx.R13 + 80u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R7;
                Write32(ctx.R7 + 40u, ctx.R1);
                uint backPageCount = ctx.R1;
                uint backPageOne = 1u;
                uint backPageLast = backPageCount - backPageOne;
                ctx.N = (int)backPageLast < 0;
                ctx.Z = backPageLast == 0u;
                ctx.C = backPageCount >= backPageOne;
                ctx.V = (int)((backPageCount ^ backPageOne) & (backPageCount ^ backPageLast)) < 0;
                ctx.R1 = backPageLast;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439636u, true);
                ctx.R14 = 34440077u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440076u);
                Funcs.FUN_020D81D4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440076u))
                    return;
            L29:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440064u, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440336u);
                ctx.R0 = 34771354u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = 16u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint inputBit16 = ctx.R0 >> 16;
                ctx.Z = inputBit16 == 0u;
                ctx.R0 = inputBit16;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440126u, true);
                    goto L31;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440064u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440096u, 1, true);
                    // R4 moves up by one but is clamped to the bound at SP+4. For example, with a
                    // bound of 2 and R4 = 2, the new value 3 is not below 2, so R4 becomes 2. R4
                    // therefore stays within 0 to the bound.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                    ctx.R4 = ctx.R4 + 1u;
                    uint nextPage = ctx.R4;
                    uint pageLimit = ctx.R0;
                    uint pageDiff = nextPage - pageLimit;
                    ctx.N = (int)pageDiff < 0;
                    ctx.V = (int)((nextPage ^ pageLimit) & (nextPage ^ pageDiff)) < 0;
                    if (ctx.N != ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440100u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440096u, 1, true);
                        ctx.R4 = ctx.R0;
                    }
                }
            L30:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440096u, 13, true);
                // This refresh is identical to the one at L28 and runs only when bit 0x10 was set.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R4 << 2;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440312u);
                ctx.R1 = 35276904u;
                Write32(ctx.R1, ctx.R2);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                ctx.R2 = ctx.R13 + 80u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R7;
                Write32(ctx.R7 + 40u, ctx.R1);
                uint forwardPageCount = ctx.R1;
                uint forwardPageOne = 1u;
                uint forwardPageLast = forwardPageCount - forwardPageOne;
                ctx.N = (int)forwardPageLast < 0;
                ctx.Z = forwardPageLast == 0u;
                ctx.C = forwardPageCount >= forwardPageOne;
                ctx.V = (int)((forwardPageCount ^ forwardPageOne) & (forwardPageCount ^ forwardPageLast)) < 0;
                ctx.R1 = forwardPageLast;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439636u, true);
                ctx.R14 = 34440127u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440126u);
                Funcs.FUN_020D81D4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440126u))
                    return;
            L31:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440096u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440128u, 6, true);
                // The row index is recomputed from the current R4 in the same way as L24. A signed
                // value at or above R6 (the N == V condition) goes to L33.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440324u);
                ctx.R0 = 35276832u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 7u;
                uint cursorRowOffset = ctx.R4 * ctx.R0;
                ctx.R0 = cursorRowOffset;
                ctx.R1 = ctx.R1 + ctx.R0;
                uint cursorIndex = ctx.R1;
                uint cursorLimit = ctx.R6;
                uint cursorDiff = cursorIndex - cursorLimit;
                ctx.N = (int)cursorDiff < 0;
                ctx.C = cursorIndex >= cursorLimit;
                ctx.V = (int)((cursorIndex ^ cursorLimit) & (cursorIndex ^ cursorDiff)) < 0;
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440158u, true);
                    goto L33;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440128u, 8, true);
                // For an in-range row, the list byte's table halfword at offset +2 is passed to
                // FUN_020BD44C, the same lookup used at L17.
                ctx.R0 = ctx.R13 + 80u;
                ctx.R0 = Read8(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R0 << 2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440300u);
                ctx.R0 = 34495688u;
                uint cursorTable = ctx.R0;
                uint cursorTableOffset = ctx.R1;
                uint cursorEntry = cursorTable + cursorTableOffset;
                ctx.N = (int)cursorEntry < 0;
                ctx.Z = cursorEntry == 0u;
                ctx.C = cursorEntry < cursorTable;
                ctx.V = (int)((cursorTable ^ cursorEntry) & (cursorTableOffset ^ cursorEntry)) < 0;
                ctx.R0 = cursorEntry;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34329676u, true);
                ctx.R14 = 34440157u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440156u);
                Funcs.FUN_020BD44C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440156u))
                    return;
            L32:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440128u, 1, true);
                // Skips the clear at L33, so for each pass exactly one of the FUN_020BD44C call or
                // that clear runs.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440164u, true);
                goto L34;
            L33:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440128u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440160u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440340u);
                // Out of range, the word at offset 28 from a fixed base is cleared instead of
                // making the call.
                ctx.R0 = 35250752u;
                uint clearValue = 0u;
                ctx.N = (int)clearValue < 0;
                ctx.Z = clearValue == 0u;
                ctx.R1 = clearValue;
                Write32(ctx.R0 + 28u, ctx.R1);
            L34:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440160u, 2, true);
                // FUN_020249A8 runs on every pass, whichever path came before.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34440169u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440168u);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440168u))
                    return;
            L35:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440160u, 3, true);
                // The loop repeats while SP+8 is nonzero, and only results 1 and 2 from
                // FUN_02085FFC clear it.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                uint runFlag = ctx.R0;
                uint runZero = 0u;
                uint runDiff = runFlag - runZero;
                ctx.N = (int)runDiff < 0;
                ctx.Z = runDiff == 0u;
                ctx.C = runFlag >= runZero;
                ctx.V = (int)((runFlag ^ runZero) & (runFlag ^ runDiff)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34439982u, true);
                    goto L22;
                }
                // After the loop, R4 = 0 clears the words at offsets 28 and 0 from the same fixed
                // base as L33, and it is later passed to FUN_0206DB08 unless L41 replaces it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440160u, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440340u);
                ctx.R0 = 35250752u;
                ctx.R4 = 0u;
                Write32(ctx.R0 + 28u, ctx.R4);
                Write32(ctx.R0 + 0u, ctx.R4);
                // FUN_0206A638 is called with (R7, 0), the counterpart of the (R7, 1) call before
                // the loop.
                uint closeBase = ctx.R7;
                uint closeZero = 0u;
                uint closePtr = closeBase + closeZero;
                ctx.C = closePtr < closeBase;
                ctx.V = (int)((closeBase ^ closePtr) & (closeZero ^ closePtr)) < 0;
                ctx.R0 = closePtr;
                uint closeArg = 0u;
                ctx.N = (int)closeArg < 0;
                ctx.Z = closeArg == 0u;
                ctx.R1 = closeArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34440191u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440190u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440190u))
                    return;
            L36:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440160u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 1, true);
                // FUN_020BD5CC is called with no new arguments.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34330060u, true);
                ctx.R14 = 34440195u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440194u);
                Funcs.FUN_020BD5CC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440194u))
                    return;
            L37:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 5, true);
                // R6 = 1 becomes a constant source: L40 compares R5 with R6 - 2 = 0xFFFFFFFF and
                // L41 compares with R6 - 3 = 0xFFFFFFFE. This relies on the callees keeping R6, as
                // the ARM calling convention requires for R4–R11. FUN_0205ED48 receives (1, 0).
                ctx.R0 = 1u;
                ctx.R1 = 0u;
                uint constantOne = 1u;
                ctx.N = (int)constantOne < 0;
                ctx.Z = constantOne == 0u;
                ctx.R6 = constantOne;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942856u, true);
                ctx.R14 = 34440205u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440204u);
                Funcs.FUN_0205ED48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440204u))
                    return;
            L38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 3, true);
                // FUN_020BD41C receives 1, where the setup passed 0 at L3.
                uint restoreModeArg = 1u;
                ctx.N = (int)restoreModeArg < 0;
                ctx.Z = restoreModeArg == 0u;
                ctx.R0 = restoreModeArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34329628u, true);
                ctx.R14 = 34440211u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440210u);
                Funcs.FUN_020BD41C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440210u))
                    return;
            L39:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 3, true);
                // FUN_020BD9F0 receives 1, where the setup passed 0 at L0.
                uint restoreArg = 1u;
                ctx.N = (int)restoreArg < 0;
                ctx.Z = restoreArg == 0u;
                ctx.R0 = restoreArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331120u, true);
                ctx.R14 = 34440217u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440216u);
                Funcs.FUN_020BD9F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440216u))
                    return;
            L40:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 3, true);
                // R5 equal to -1 means result 2 or an out-of-range row, and it takes the L47
                // ending.
                ctx.R0 = ctx.R6 - 2u;
                uint selection = ctx.R5;
                uint cancelValue = ctx.R0;
                uint selectionDiff = selection - cancelValue;
                ctx.Z = selectionDiff == 0u;
                ctx.C = selection >= cancelValue;
                ctx.V = (int)((selection ^ cancelValue) & (selection ^ selectionDiff)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440284u, true);
                    goto L47;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440192u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440224u, 2, true);
                // A nonzero caller R0 also takes the L47 ending, even when a list byte was chosen.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0u);
                uint callerArg = ctx.R0;
                uint callerZero = 0u;
                uint callerDiff = callerArg - callerZero;
                ctx.Z = callerDiff == 0u;
                ctx.C = callerArg >= callerZero;
                ctx.V = (int)((callerArg ^ callerZero) & (callerArg ^ callerDiff)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440284u, true);
                    goto L47;
                }
                // For the chosen byte, the halfword at offset 0 of its table entry is read,
                // whereas the list loops read offset +2. FUN_0205EE98 receives the buffer at SP+32
                // and that halfword.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440224u, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440300u);
                ctx.R1 = 34495688u;
                ctx.R2 = ctx.R5 << 2;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                ctx.R7 = ctx.R13 + 32u;
                uint infoBase = ctx.R7;
                uint infoZero = 0u;
                uint infoPtr = infoBase + infoZero;
                ctx.N = (int)infoPtr < 0;
                ctx.Z = infoPtr == 0u;
                ctx.C = infoPtr < infoBase;
                ctx.V = (int)((infoBase ^ infoPtr) & (infoZero ^ infoPtr)) < 0;
                ctx.R0 = infoPtr;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33943192u, true);
                ctx.R14 = 34440243u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440242u);
                Funcs.FUN_0205EE98(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440242u))
                    return;
            L41:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440224u, 4, true);
                // The word at SP+52, 20 bytes into the buffer, is compared with 0xFFFFFFFE. If
                // equal, R4 keeps the 0 set after the loop. Otherwise R4 becomes the buffer
                // address.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
                ctx.R0 = ctx.R6 - 3u;
                uint infoCheck = ctx.R1 - ctx.R0;
                ctx.Z = infoCheck == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440252u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440224u, 1, true);
                    ctx.R4 = ctx.R7;
                }
            L42:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440224u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 1, true);
                // FUN_0206DB08 therefore receives either 0 or the buffer address.
                uint infoSource = ctx.R4;
                uint infoSourceZero = 0u;
                uint infoArg = infoSource + infoSourceZero;
                ctx.N = (int)infoArg < 0;
                ctx.Z = infoArg == 0u;
                ctx.C = infoArg < infoSource;
                ctx.V = (int)((infoSource ^ infoArg) & (infoSourceZero ^ infoArg)) < 0;
                ctx.R0 = infoArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34003720u, true);
                ctx.R14 = 34440259u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440258u);
                Funcs.FUN_0206DB08(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440258u))
                    return;
            L43:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 4, true);
                // The returned value becomes R1, with R0 = 0, for FUN_02025A28.
                uint handle = ctx.R0;
                uint handleZero = 0u;
                uint handleArg = handle + handleZero;
                ctx.C = handleArg < handle;
                ctx.V = (int)((handle ^ handleArg) & (handleZero ^ handleArg)) < 0;
                ctx.R1 = handleArg;
                uint handleMode = 0u;
                ctx.N = (int)handleMode < 0;
                ctx.Z = handleMode == 0u;
                ctx.R0 = handleMode;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 34440267u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440266u);
                Funcs.FUN_02025A28(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440266u))
                    return;
            L44:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 5, true);
                ctx.R1 = 5u;
                ctx.R0 = 0u;
                // R1 = 5 << 6 = 320 for FUN_0205CEA8. C is set from bit 26, the last bit an ARM
                // LSL by 6 shifts out.
                uint confirmSoundId = ctx.R1 << 6;
                ctx.N = (int)confirmSoundId < 0;
                ctx.Z = confirmSoundId == 0u;
                ctx.C = (ctx.R1 & 67108864u) != 0u;
                ctx.R1 = confirmSoundId;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 34440277u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440276u);
                Funcs.FUN_0205CEA8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440276u))
                    return;
            L45:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 3, true);
                // FUN_02064040 receives the chosen byte R5.
                uint chosen = ctx.R5;
                uint chosenZero = 0u;
                uint chosenArg = chosen + chosenZero;
                ctx.N = (int)chosenArg < 0;
                ctx.Z = chosenArg == 0u;
                ctx.C = chosenArg < chosen;
                ctx.V = (int)((chosen ^ chosenArg) & (chosenZero ^ chosenArg)) < 0;
                ctx.R0 = chosenArg;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33964096u, true);
                ctx.R14 = 34440283u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440282u);
                Funcs.FUN_02064040(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440282u))
                    return;
            L46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 1, true);
                // Skips the L47 call, so only one of the two FUN_0205CEA8 endings runs.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34440292u, true);
                goto L48;
            L47:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34440256u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34440288u, 2, true);
                // R1 = 323 is charged as a word read. FUN_0205CEA8 receives (0, 323) on this
                // ending.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34440344u);
                ctx.R1 = 323u;
                uint cancelSoundMode = 0u;
                ctx.N = (int)cancelSoundMode < 0;
                ctx.Z = cancelSoundMode == 0u;
                ctx.R0 = cancelSoundMode;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 34440293u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34440292u);
                Funcs.FUN_0205CEA8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34440292u))
                    return;
            L48:
                uint resultValue, resultZero, resultSum, frameSp, restoreBase, returnAddress, targetAddress, savedLink;
                do
                {
                    // R0 takes R5, so the routine returns the chosen list byte or 0xFFFFFFFF.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34440288u, 3, true);
                    resultValue = ctx.R5;
                    resultZero = 0u;
                    resultSum = resultValue + resultZero;
                    ctx.N = (int)resultSum < 0;
                    ctx.Z = resultSum == 0u;
                    ctx.C = resultSum < resultValue;
                    ctx.V = (int)((resultValue ^ resultSum) & (resultZero ^ resultSum)) < 0;
                    ctx.R0 = resultSum;
                    // SP first drops the 108 bytes of locals, then R4–R7 and the return address
                    // are read from the saved area in prologue order, and SP then rises by 20 to
                    // restore the caller's SP.
                    ctx.R13 += 108u;
                    frameSp = ctx.R13;
                    restoreBase = frameSp;
                    ctx.R4 = Read32(restoreBase + 0u);
                    ctx.R5 = Read32(restoreBase + 4u);
                    ctx.R6 = Read32(restoreBase + 8u);
                    ctx.R7 = Read32(restoreBase + 12u);
                    returnAddress = Read32(restoreBase + 16u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(restoreBase, 5, false);
                    ctx.R13 = frameSp + 20u;
                    // The return jump is charged by its target and whether bit 0 marks Thumb
                    // state.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    // The usual case is that the popped address equals the caller's link, so
                    // control goes to L49 to set the state bit and return.
                    if ((returnAddress & 4294967294u) == returnTarget)
                        goto L49;
                    // A different popped address is treated as a jump. Nested range tests narrow
                    // it to one small switch of block starts in this routine, and a match
                    // continues at that label. An address no switch lists falls through to the
                    // loop condition.
                    targetAddress = returnAddress & 4294967294u;
                    if (targetAddress <= 34440030u)
                    {
                        if (targetAddress <= 34439826u)
                        {
                            if (targetAddress <= 34439776u)
                            {
                                switch (targetAddress)
                                {
                                    case 34439760u:
                                        goto L7;
                                    case 34439776u:
                                        goto L9;
                                }
                            }
                            else
                            {
                                switch (targetAddress)
                                {
                                    case 34439778u:
                                        goto L10;
                                    case 34439810u:
                                        goto L13;
                                    case 34439826u:
                                        goto L15;
                                }
                            }
                        }
                        else if (targetAddress <= 34440000u)
                        {
                            switch (targetAddress)
                            {
                                case 34439982u:
                                    goto L22;
                                case 34440000u:
                                    goto L24;
                            }
                        }
                        else
                        {
                            switch (targetAddress)
                            {
                                case 34440022u:
                                    goto L25;
                                case 34440026u:
                                    goto L26;
                                case 34440030u:
                                    goto L27;
                            }
                        }
                    }
                    else if (targetAddress <= 34440158u)
                    {
                        if (targetAddress <= 34440076u)
                        {
                            switch (targetAddress)
                            {
                                case 34440050u:
                                    goto L28;
                                case 34440076u:
                                    goto L29;
                            }
                        }
                        else
                        {
                            switch (targetAddress)
                            {
                                case 34440100u:
                                    goto L30;
                                case 34440126u:
                                    goto L31;
                                case 34440158u:
                                    goto L33;
                            }
                        }
                    }
                    else if (targetAddress <= 34440168u)
                    {
                        switch (targetAddress)
                        {
                            case 34440164u:
                                goto L34;
                            case 34440168u:
                                goto L35;
                        }
                    }
                    else
                    {
                        switch (targetAddress)
                        {
                            case 34440252u:
                                goto L42;
                            case 34440284u:
                                goto L47;
                        }
                    }
                }
                while (targetAddress == 34440292u);
                // Any other address within the 642 bytes starting two bytes past the entry has no
                // label to land on, so it raises JumpError with this routine's name. Addresses
                // outside that range go to IndirectJump.
                if ((returnAddress & 4294967294u) - 34439706u < 642u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D8218", 34440296u, returnAddress);
                // ctx.R14 is captured before IndirectJump so that TailJump receives the value R14
                // held before the jump, together with returnTarget.
                savedLink = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnTarget);
            // Clears CPSR bit 5 (mask 0xFFFFFFDF) and sets it from bit 0 of the return address,
            // choosing Thumb or ARM state for the caller.
            L49:
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((returnAddress & 1u) << 5), 255);
            }
        }
    }
}
