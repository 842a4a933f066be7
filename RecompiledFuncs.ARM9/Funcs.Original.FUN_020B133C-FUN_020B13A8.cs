/*
 * Three routines run fixed call sequences against a RecompContext register set and emulated
 * memory. Each one pushes a register frame and passes values to other Funcs routines through R0–R3
 * and frame slots. It then returns 1 in R0, pops the frame and leaves through the popped link
 * value. Every routine charges CPUTiming costs to Scheduler.Cycles and handles due events at
 * entry. A pending resume address can restart a routine just after any of its calls: it selects a
 * stage, and the stage blocks use "<=" tests, so all later stages still run in order. FUN_020B1364
 * and FUN_020B13A8 differ only in their addresses and in the routine called at the fifth step.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in R0 and keeps it in R4 across the first three calls. It passes
            /// a frame slot to FUN_020A50C0, then chains FUN_02018244, FUN_02016774 and
            /// FUN_02017C1C. It ends by calling FUN_020A44D4 with the saved argument in R0 and
            /// FUN_02017C1C's R0 in R1, and always returns 1 in R0.
            /// </summary>
            public static void FUN_020B133C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B133C);
                // Bit 0 of the link value is cleared, so the exit check compares addresses only.
                // For example, a caller link of 0x020B1349 gives 0x020B1348.
                uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
                int resumeStage = 0;
                // The first address for which TakePendingResume returns true picks the stage.
                // Stage 1 resumes after the first call, and so on up to stage 5 after the last
                // call. With no pending resume, the stage stays 0 and the whole body runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B1348u)) resumeStage = 1;
                    else if (Recomp.TakePendingResume(0x020B134Eu)) resumeStage = 2;
                    else if (Recomp.TakePendingResume(0x020B1352u)) resumeStage = 3;
                    else if (Recomp.TakePendingResume(0x020B1356u)) resumeStage = 4;
                    else if (Recomp.TakePendingResume(0x020B135Eu)) resumeStage = 5;
                }
                // Only a fresh entry runs the prologue: cycle charge, event check and frame push.
                // A resumed entry finds its frame already on the emulated stack.
                if (resumeStage == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1320, 2, true) + CPUTiming.FetchCycles(0x020B1340, 4, true);
                    Recomp.NoteBlock(ctx, 0x020B133C);
                    // Events are handled before the frame is pushed, once the cycle count reaches
                    // Scheduler.NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B133C);
                    // The frame is 16 bytes: R2 at the new SP, R3 at +4, R4 at +8 and R14 at +12.
                    // The epilogue pops it in the same order.
                    uint savedSp = ctx.R13;
                    uint stackPointer = savedSp - 16U;
                    Memory.Write32(stackPointer, ctx.R2);
                    Memory.Write32(stackPointer + 4U, ctx.R3);
                    Memory.Write32(stackPointer + 8U, ctx.R4);
                    Memory.Write32(stackPointer + 12U, ctx.R14);
                    // The store's cost is taken off the cycle count through SequentialSaving
                    // rather than added.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, true);
                    ctx.R13 = savedSp - 16U;
                    ctx.R1 = 2U;
                    // R2 points at the frame slot that holds the saved R2, so that slot doubles as
                    // the buffer handed to FUN_020A50C0. The epilogue reloads R2 from the same
                    // slot, so R2 on return is whatever the slot holds then.
                    ctx.R2 = ctx.R13;
                    uint source = ctx.R0;
                    uint addend = 0U;
                    // Adding zero is a flag-setting register move. Because sum equals source, C
                    // and V always come out false. N and Z follow the value: for R0 = 0x80000000,
                    // N is true and Z is false.
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R4 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
                    // The link value is the resume address with bit 0 set. Here 0x020B1349 matches
                    // the 0x020B1348 given to PushActiveCall and tested by TryResumeAt.
                    ctx.R14 = 0x020B1349;
                    Recomp.PushActiveCall(0x020B1348);
                    Funcs.FUN_020A50C0(ctx);
                    Recomp.PopActiveCall();
                    // During an unwind, TryResumeAt decides whether control continues here. If it
                    // returns false, the routine exits at once, with its frame still pushed. If it
                    // returns true, execution falls through into the next stage as if the call had
                    // returned normally.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1348u)) return;
                }
                if (resumeStage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1340, 3, true);
                    // Reads back the word FUN_020A50C0 left in the slot at SP and passes it to
                    // FUN_02018244 in R0.
                    ctx.R0 = Loads.Word(ctx.R13);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
                    ctx.R14 = 0x020B134F;
                    Recomp.PushActiveCall(0x020B134E);
                    Funcs.FUN_02018244(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B134Eu)) return;
                }
                if (resumeStage <= 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1340, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02016774, true);
                    ctx.R14 = 0x020B1353;
                    Recomp.PushActiveCall(0x020B1352);
                    // FUN_02016774 takes whatever R0 and R1 FUN_02018244 left; nothing is moved in
                    // between.
                    Funcs.FUN_02016774(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1352u)) return;
                }
                if (resumeStage <= 3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1340, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
                    ctx.R14 = 0x020B1357;
                    Recomp.PushActiveCall(0x020B1356);
                    Funcs.FUN_02017C1C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1356u)) return;
                }
                if (resumeStage <= 4)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1340, 4, true);
                    // FUN_02017C1C's R0 becomes the second argument, and the saved argument in R4
                    // becomes the first argument of FUN_020A44D4.
                    ctx.R1 = ctx.R0;
                    uint source = ctx.R4;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
                    ctx.R14 = 0x020B135F;
                    Recomp.PushActiveCall(0x020B135E);
                    Funcs.FUN_020A44D4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B135Eu)) return;
                }
                // The final block runs on every path, fresh or resumed, once the last stage is
                // done.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B1340, 1, true) + CPUTiming.FetchCycles(0x020B1360, 1, true);
                // The result is always 1, whatever the calls returned. N and Z are set from it, so
                // N is false and Z is false.
                uint returnValue = 1U;
                ctx.N = (int)returnValue < 0;
                ctx.Z = returnValue == 0U;
                ctx.R0 = returnValue;
                uint frameStart = ctx.R13;
                uint frameBase = frameStart;
                // The pop reads the same four words the prologue wrote, so any change to the push
                // order must be mirrored here.
                ctx.R2 = Memory.Read32(frameBase);
                ctx.R3 = Memory.Read32(frameBase + 4U);
                ctx.R4 = Memory.Read32(frameBase + 8U);
                uint savedLink = Memory.Read32(frameBase + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 4, false);
                // SP is raised only after all four words are read, restoring the caller's SP
                // exactly.
                ctx.R13 = frameStart + 16U;
                // The jump cost depends on bit 0 of the popped link value.
                Scheduler.Cycles += CPUTiming.JumpCycles(savedLink, (savedLink & 1U) != 0U);
                // A popped link that differs from the caller's R14 means the stack slot was
                // changed while the frame was live. Control then goes to the popped address
                // instead of returning plainly.
                if ((savedLink & 0xFFFFFFFEU) != returnTarget)
                {
                    // A masked target from 0x020B133E to 0x020B1361 throws JumpError with the
                    // routine name, 0x020B1360 and the raw link value. For example, a popped
                    // 0x020B1349 masks to 0x020B1348, which is in that span, so it throws.
                    if ((savedLink & 0xFFFFFFFEU) >= 0x020B133Eu && (savedLink & 0xFFFFFFFEU) <= 0x020B1361u) throw Recomp.JumpError("FUN_020B133C", 0x020B1360, savedLink);
                    uint nextFn = ctx.R14;
                    // R14 is captured before IndirectJump runs the target. TailJump then receives
                    // it together with the caller's return address.
                    Recomp.IndirectJump(ctx, savedLink);
                    Recomp.TailJump(ctx, nextFn, returnTarget);
                }
                // Rebuilds the T bit (bit 5, cleared by mask 0xFFFFFFDF) from bit 0 of the return
                // address. For example, the return address = 0x020B135F sets it and an even
                // return address clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((savedLink & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Takes its argument in R0 and keeps it in R5 throughout. It fills two frame slots
            /// through FUN_020A50C0 with selectors 2 and 3 and converts each slot's word through
            /// FUN_02018244. It passes both register pairs to FUN_020171A4, then FUN_02017C1C, and
            /// ends with FUN_020A44D4 on the argument and FUN_02017C1C's R0. It always returns 1.
            /// </summary>
            public static void FUN_020B1364(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B1364);
                uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
                int resumeStage = 0;
                if (Recomp.HasPendingResume)
                {
                    // Seven stages: stage k resumes right after the k-th call, and the returned
                    // addresses appear in call order.
                    if (Recomp.TakePendingResume(0x020B1370u)) resumeStage = 1;
                    else if (Recomp.TakePendingResume(0x020B137Au)) resumeStage = 2;
                    else if (Recomp.TakePendingResume(0x020B1382u)) resumeStage = 3;
                    else if (Recomp.TakePendingResume(0x020B138Cu)) resumeStage = 4;
                    else if (Recomp.TakePendingResume(0x020B1398u)) resumeStage = 5;
                    else if (Recomp.TakePendingResume(0x020B139Cu)) resumeStage = 6;
                    else if (Recomp.TakePendingResume(0x020B13A4u)) resumeStage = 7;
                }
                if (resumeStage == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1360, 6, true);
                    Recomp.NoteBlock(ctx, 0x020B1364);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B1364);
                    uint savedSp = ctx.R13;
                    // The frame is 32 bytes holding R1–R7 and R14, lowest register at the new SP.
                    // The slots for R1 (SP) and R2 (SP+4) are reused as output buffers.
                    uint stackPointer = savedSp - 32U;
                    Memory.Write32(stackPointer, ctx.R1);
                    Memory.Write32(stackPointer + 4U, ctx.R2);
                    Memory.Write32(stackPointer + 8U, ctx.R3);
                    Memory.Write32(stackPointer + 12U, ctx.R4);
                    Memory.Write32(stackPointer + 16U, ctx.R5);
                    Memory.Write32(stackPointer + 20U, ctx.R6);
                    Memory.Write32(stackPointer + 24U, ctx.R7);
                    Memory.Write32(stackPointer + 28U, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 8, true);
                    ctx.R13 = savedSp - 32U;
                    uint source = ctx.R0;
                    uint addend = 0U;
                    uint sum = source + addend;
                    // Only C and V come from the zero-add move, and both are always false. N and Z
                    // are overwritten by the next move of 2 into R1.
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R5 = sum;
                    ctx.R1 = 2U;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0U;
                    // The first FUN_020A50C0 call gets the original argument in R0, 2 in R1 and
                    // SP+4 in R2.
                    ctx.R2 = ctx.R13 + 4U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
                    ctx.R14 = 0x020B1371;
                    Recomp.PushActiveCall(0x020B1370);
                    Funcs.FUN_020A50C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1370u)) return;
                }
                if (resumeStage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1360, 5, true);
                    uint source = ctx.R5;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    // The second call passes the argument again with 3 in R1 and SP in R2. So
                    // selector 3 fills the slot at SP and selector 2 fills the slot at SP+4.
                    ctx.R1 = 3U;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0U;
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
                    ctx.R14 = 0x020B137B;
                    Recomp.PushActiveCall(0x020B137A);
                    Funcs.FUN_020A50C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B137Au)) return;
                }
                if (resumeStage <= 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1360, 3, true) + CPUTiming.FetchCycles(0x020B1380, 1, true);
                    // R4 keeps the selector-3 word for the later FUN_02018244 call. The selector-2
                    // word is converted first.
                    ctx.R4 = Loads.Word(ctx.R13);
                    ctx.R0 = Loads.Word(ctx.R13 + 4U);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
                    ctx.R14 = 0x020B1383;
                    Recomp.PushActiveCall(0x020B1382);
                    Funcs.FUN_02018244(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1382u)) return;
                }
                if (resumeStage <= 3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1380, 5, true);
                    // The first conversion's R0/R1 pair is parked in R7/R6, because the second
                    // FUN_02018244 call overwrites R0 and R1.
                    ctx.R7 = ctx.R0;
                    ctx.R6 = ctx.R1;
                    uint source = ctx.R4;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
                    ctx.R14 = 0x020B138D;
                    Recomp.PushActiveCall(0x020B138C);
                    Funcs.FUN_02018244(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B138Cu)) return;
                }
                if (resumeStage <= 4)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1380, 6, true);
                    // Argument order for FUN_020171A4: the selector-2 result goes in R0/R1 and the
                    // selector-3 result in R2/R3.
                    ctx.R2 = ctx.R0;
                    ctx.R3 = ctx.R1;
                    ctx.R0 = ctx.R7;
                    uint source = ctx.R6;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R1 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020171A4, true);
                    ctx.R14 = 0x020B1399;
                    Recomp.PushActiveCall(0x020B1398);
                    Funcs.FUN_020171A4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1398u)) return;
                }
                if (resumeStage <= 5)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1380, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
                    ctx.R14 = 0x020B139D;
                    Recomp.PushActiveCall(0x020B139C);
                    Funcs.FUN_02017C1C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B139Cu)) return;
                }
                if (resumeStage <= 6)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1380, 2, true) + CPUTiming.FetchCycles(0x020B13A0, 2, true);
                    // As in FUN_020B133C, FUN_02017C1C's R0 becomes R1 and the argument kept in R5
                    // goes back into R0 for FUN_020A44D4.
                    ctx.R1 = ctx.R0;
                    uint source = ctx.R5;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
                    ctx.R14 = 0x020B13A5;
                    Recomp.PushActiveCall(0x020B13A4);
                    Funcs.FUN_020A44D4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13A4u)) return;
                }
                // The return value is again 1, and N and Z come out false.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B13A0, 2, true);
                uint returnValue = 1U;
                ctx.N = (int)returnValue < 0;
                ctx.Z = returnValue == 0U;
                ctx.R0 = returnValue;
                uint frameStart = ctx.R13;
                uint frameBase = frameStart;
                // R1 and R2 are reloaded from the slots FUN_020A50C0 wrote into. On return they
                // hold those words, not the caller's values.
                ctx.R1 = Memory.Read32(frameBase);
                ctx.R2 = Memory.Read32(frameBase + 4U);
                ctx.R3 = Memory.Read32(frameBase + 8U);
                ctx.R4 = Memory.Read32(frameBase + 12U);
                ctx.R5 = Memory.Read32(frameBase + 16U);
                ctx.R6 = Memory.Read32(frameBase + 20U);
                ctx.R7 = Memory.Read32(frameBase + 24U);
                uint savedLink = Memory.Read32(frameBase + 28U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 8, false);
                // SP goes up by the full 32 bytes only after the eight reads.
                ctx.R13 = frameStart + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(savedLink, (savedLink & 1U) != 0U);
                if ((savedLink & 0xFFFFFFFEU) != returnTarget)
                {
                    // A masked target from 0x020B1366 to 0x020B13A7 throws JumpError, reporting
                    // 0x020B13A6 and the raw link value.
                    if ((savedLink & 0xFFFFFFFEU) >= 0x020B1366u && (savedLink & 0xFFFFFFFEU) <= 0x020B13A7u) throw Recomp.JumpError("FUN_020B1364", 0x020B13A6, savedLink);
                    uint nextFn = ctx.R14;
                    // As in FUN_020B133C, R14 is captured before IndirectJump, then TailJump
                    // continues toward the caller's return address.
                    Recomp.IndirectJump(ctx, savedLink);
                    Recomp.TailJump(ctx, nextFn, returnTarget);
                }
                // Rebuilds the T bit from bit 0 of the return address, as in FUN_020B133C.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((savedLink & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Follows the same sequence, frame layout and register use as FUN_020B1364. The one
            /// difference is that the two converted pairs go to FUN_020171CC instead of
            /// FUN_020171A4. The routine always returns 1 in R0.
            /// </summary>
            public static void FUN_020B13A8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B13A8);
                uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
                int resumeStage = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B13B4u)) resumeStage = 1;
                    else if (Recomp.TakePendingResume(0x020B13BEu)) resumeStage = 2;
                    else if (Recomp.TakePendingResume(0x020B13C6u)) resumeStage = 3;
                    else if (Recomp.TakePendingResume(0x020B13D0u)) resumeStage = 4;
                    else if (Recomp.TakePendingResume(0x020B13DCu)) resumeStage = 5;
                    else if (Recomp.TakePendingResume(0x020B13E0u)) resumeStage = 6;
                    else if (Recomp.TakePendingResume(0x020B13E8u)) resumeStage = 7;
                }
                if (resumeStage == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13A0, 6, true);
                    Recomp.NoteBlock(ctx, 0x020B13A8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B13A8);
                    uint savedSp = ctx.R13;
                    uint stackPointer = savedSp - 32U;
                    Memory.Write32(stackPointer, ctx.R1);
                    Memory.Write32(stackPointer + 4U, ctx.R2);
                    Memory.Write32(stackPointer + 8U, ctx.R3);
                    Memory.Write32(stackPointer + 12U, ctx.R4);
                    Memory.Write32(stackPointer + 16U, ctx.R5);
                    Memory.Write32(stackPointer + 20U, ctx.R6);
                    Memory.Write32(stackPointer + 24U, ctx.R7);
                    Memory.Write32(stackPointer + 28U, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 8, true);
                    ctx.R13 = savedSp - 32U;
                    uint source = ctx.R0;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R5 = sum;
                    ctx.R1 = 2U;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0U;
                    // The same slot plan as FUN_020B1364 applies: selector 2 writes SP+4 and
                    // selector 3 writes SP.
                    ctx.R2 = ctx.R13 + 4U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
                    ctx.R14 = 0x020B13B5;
                    Recomp.PushActiveCall(0x020B13B4);
                    Funcs.FUN_020A50C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13B4u)) return;
                }
                if (resumeStage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13A0, 5, true);
                    uint source = ctx.R5;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    ctx.R1 = 3U;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0U;
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
                    ctx.R14 = 0x020B13BF;
                    Recomp.PushActiveCall(0x020B13BE);
                    Funcs.FUN_020A50C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13BEu)) return;
                }
                if (resumeStage <= 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13A0, 1, true) + CPUTiming.FetchCycles(0x020B13C0, 3, true);
                    // The selector-3 word is held in R4 while the selector-2 word is converted
                    // first.
                    ctx.R4 = Loads.Word(ctx.R13);
                    ctx.R0 = Loads.Word(ctx.R13 + 4U);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
                    ctx.R14 = 0x020B13C7;
                    Recomp.PushActiveCall(0x020B13C6);
                    Funcs.FUN_02018244(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13C6u)) return;
                }
                if (resumeStage <= 3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13C0, 5, true);
                    // The R7/R6 parking keeps the first conversion's pair safe across the second
                    // FUN_02018244 call.
                    ctx.R7 = ctx.R0;
                    ctx.R6 = ctx.R1;
                    uint source = ctx.R4;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
                    ctx.R14 = 0x020B13D1;
                    Recomp.PushActiveCall(0x020B13D0);
                    Funcs.FUN_02018244(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13D0u)) return;
                }
                if (resumeStage <= 4)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13C0, 6, true);
                    ctx.R2 = ctx.R0;
                    ctx.R3 = ctx.R1;
                    ctx.R0 = ctx.R7;
                    uint source = ctx.R6;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R1 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020171CC, true);
                    ctx.R14 = 0x020B13DD;
                    Recomp.PushActiveCall(0x020B13DC);
                    // This call is the one step that differs from FUN_020B1364. It gets the same
                    // four registers: R0/R1 from selector 2 and R2/R3 from selector 3.
                    Funcs.FUN_020171CC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13DCu)) return;
                }
                if (resumeStage <= 5)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13C0, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
                    ctx.R14 = 0x020B13E1;
                    Recomp.PushActiveCall(0x020B13E0);
                    Funcs.FUN_02017C1C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13E0u)) return;
                }
                if (resumeStage <= 6)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B13E0, 4, true);
                    // FUN_02017C1C's R0 and the kept argument in R5 form the arguments to
                    // FUN_020A44D4.
                    ctx.R1 = ctx.R0;
                    uint source = ctx.R5;
                    uint addend = 0U;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
                    ctx.R14 = 0x020B13E9;
                    Recomp.PushActiveCall(0x020B13E8);
                    Funcs.FUN_020A44D4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B13E8u)) return;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B13E0, 2, true);
                uint returnValue = 1U;
                ctx.N = (int)returnValue < 0;
                ctx.Z = returnValue == 0U;
                ctx.R0 = returnValue;
                uint frameStart = ctx.R13;
                uint frameBase = frameStart;
                // R1 and R2 come back from the reused buffer slots, so they hold the words written
                // by FUN_020A50C0.
                ctx.R1 = Memory.Read32(frameBase);
                ctx.R2 = Memory.Read32(frameBase + 4U);
                ctx.R3 = Memory.Read32(frameBase + 8U);
                ctx.R4 = Memory.Read32(frameBase + 12U);
                ctx.R5 = Memory.Read32(frameBase + 16U);
                ctx.R6 = Memory.Read32(frameBase + 20U);
                ctx.R7 = Memory.Read32(frameBase + 24U);
                uint savedLink = Memory.Read32(frameBase + 28U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 8, false);
                ctx.R13 = frameStart + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(savedLink, (savedLink & 1U) != 0U);
                if ((savedLink & 0xFFFFFFFEU) != returnTarget)
                {
                    // A masked target from 0x020B13AA to 0x020B13EB throws JumpError, reporting
                    // 0x020B13EA.
                    if ((savedLink & 0xFFFFFFFEU) >= 0x020B13AAu && (savedLink & 0xFFFFFFFEU) <= 0x020B13EBu) throw Recomp.JumpError("FUN_020B13A8", 0x020B13EA, savedLink);
                    uint nextFn = ctx.R14;
                    Recomp.IndirectJump(ctx, savedLink);
                    Recomp.TailJump(ctx, nextFn, returnTarget);
                }
                // The T bit is rebuilt from bit 0 of the popped link value, using the same
                // expression as the two routines above.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((savedLink & 1U) << 5), 0xFF);
            }
        }
    }
}
