/*
 * Two emulated Thumb routines follow the same pattern. Each saves r4-r6 and the return address,
 * then builds a 16-byte local block holding the caller's r0 and FUN_020A532C's result twice each.
 * It passes that block's address with r1 = 0 to FUN_02032D04. The low 16 bits of that result, the
 * word at 0x219c0d0 plus 0x10, and 0x1004 go to FUN_020BDC98, and a zero result skips to the exit.
 * Otherwise the word at offset 0x28 of the returned pointer is kept in r5 and FUN_02032D04 runs
 * again with r1 = 1; FUN_02035C54 passes both values to FUN_020C0A34, while FUN_02035CA8 stores
 * the result's low halfword at r5 + 0x1e2.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Code at 0x2035c54
        /// </summary>
        public static void FUN_02035C54(RecompContext ctx)
        {
            // Called before the resume checks, so it runs on every entry, fresh or resumed.
            Recomp.NoteEntry(0x2035c54u);
            // Keeps the caller's return address without its Thumb bit; it must be read here
            // because each bl below overwrites ctx.R14, and the exit compares the popped pc
            // against it to tell a plain return from any other target.
            uint calleSavedMask = ctx.R14 & ~1u;
            // When a resume is pending, control jumps to the label after the matching call,
            // skipping the prologue and its cycle charge, so the frame and r4-r6 are taken as
            // already set up. If no listed address matches, execution falls through to a fresh
            // start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2035c5eu))
                    goto resume_0x2035c5e;
                if (Recomp.TakePendingResume(0x2035c72u))
                    goto resume_0x2035c72;
                if (Recomp.TakePendingResume(0x2035c82u))
                    goto resume_0x2035c82;
                if (Recomp.TakePendingResume(0x2035c90u))
                    goto resume_0x2035c90;
                if (Recomp.TakePendingResume(0x2035c98u))
                    goto resume_0x2035c98;
            }
            // Charges fetch cycles for the five entry instructions before the event check, so that
            // check sees the updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c40u, 5, true);
            Recomp.NoteBlock(ctx, 0x2035c54u);
            // Scheduled events are serviced once the count reaches NextEvent, before the prologue
            // writes any memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2035c54u);
            // The push writes four words below the old stack pointer, lowest register at the
            // lowest address; e.g. with r13 = 0x1000, r4 lands at 0xff0 and r14 at 0xffc, and the
            // exit pop reads them back in that order.
            uint block_r13 = ctx.R13;
            uint r13 = block_r13;
            Memory.Write32(r13 - 0x10, ctx.R4);
            Memory.Write32(r13 - 0xc, ctx.R5);
            Memory.Write32(r13 - 0x8, ctx.R6);
            Memory.Write32(r13 - 0x4, ctx.R14);
            // Takes off the saving CPUTiming gives for the four stores as one sequential run.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 0x10, 4, true);
            // With the next subtraction the frame is 0x20 bytes: 0x10 of saved registers above a
            // 0x10-byte local block at the new r13.
            ctx.R13 = block_r13 - 0x10;
            /* sub r13, #0x10 */
            ctx.R13 = ctx.R13 - 0x10;
            /* add r4, r0, #0 */
            {
                // Moves the argument into r4 so it survives the call; adding zero always leaves C
                // and V clear, with N and Z taken from the value itself.
                uint value = ctx.R0;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.N = (int)(addResult) < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R4 = addResult;
            }
            /* bl 0x20a532c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
            // Bit 0 of the return address is set to mark a Thumb return; 0x2035c5f is the resume
            // point 0x2035c5e plus one.
            ctx.R14 = 0x2035c5f;
            // The active-call entry names this return point and is popped as soon as the callee
            // comes back, before the unwinding check.
            Recomp.PushActiveCall(0x2035c5eu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this frame returns here unless TryResumeAt accepts this return
            // point, in which case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035c5eu)) return;
        // Reached after FUN_020A532C returns or directly from the resume checks at entry.
        resume_0x2035c5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c40u, 1, true) + CPUTiming.FetchCycles(0x2035c60u, 9, true);
            /* mov r6, r13 */
            ctx.R6 = ctx.R13;
            /* str r0, [r13, #8] */
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            /* str r0, [r13] */
            Memory.Write32(ctx.R13, ctx.R0);
            /* add r0, r6, #0 */
            {
                // Passes the local block's address, the stack pointer, as FUN_02032D04's first
                // argument; this form writes only C and V, leaving N and Z as they were.
                uint value = ctx.R6;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* mov r1, #0 */
            ctx.R1 = 0x0u;
            /* str r4, [r13, #0xc] */
            Memory.Write32(ctx.R13 + 0xcu, ctx.R4);
            /* str r4, [r13, #4] */
            Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
            /* mov r4, #0 */
            {
                // Clears r4, which becomes the return value at exit; only N and Z are written
                // here, while C and V keep their earlier values.
                uint andResult = 0u;
                ctx.N = (int)(andResult) < 0;
                ctx.Z = andResult == 0;
                ctx.R4 = andResult;
            }
            /* bl 0x2032d04 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            // Same call pattern as before, with 0x2035c73 marking a Thumb return to 0x2035c72.
            ctx.R14 = 0x2035c73;
            Recomp.PushActiveCall(0x2035c72u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035c72u)) return;
        resume_0x2035c72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c60u, 7, true) + CPUTiming.FetchCycles(0x2035c80u, 1, true);
            /* lsl r0, r0, #0x10 */
            ctx.R0 = ctx.R0 << 16;
            /* lsr r2, r0, #0x10 */
            ctx.R2 = ctx.R0 >> 16;
            // r2 now holds the low 16 bits of FUN_02032D04's result, e.g. 0x12345678 becomes
            // 0x56780000 and then 0x5678. Only the timing of the two literal-pool reads is
            // charged; their values are set directly, and r0 then becomes the word stored at
            // 0x219c0d0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2035ca0u);
            ctx.R0 = 0x219c0d0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2035ca4u);
            ctx.R1 = 0x1004u;
            ctx.R0 = Loads.Word(ctx.R0);
            /* add r0, #0x10 */
            {
                // Adds 0x10 to the loaded word for FUN_020BDC98's first argument, e.g. 0x2100000
                // gives 0x2100010; a sum past 0xFFFFFFFF wraps and sets C.
                uint value = ctx.R0;
                uint addSrc = 0x10u;
                uint addResult = value + addSrc;
                ctx.N = (int)(addResult) < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* bl 0x20bdc98 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20bdc98u, true);
            // FUN_020BDC98 receives r0 = loaded word + 0x10, r1 = 0x1004 and r2 = the 16-bit
            // value, and its r0 result decides the branch below.
            ctx.R14 = 0x2035c83;
            Recomp.PushActiveCall(0x2035c82u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035c82u)) return;
        resume_0x2035c82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c80u, 2, true);
            /* cmp r0, #0 */
            {
                // Only Z is computed, since beq reads no other flag.
                uint addend2 = ctx.R0;
                ctx.Z = addend2 == 0u;
            }
            /* beq 0x2035c98 */
            if (ctx.Z == true)
            {
                // A zero result skips the second FUN_02032D04 call and FUN_020C0A34, going
                // straight to the exit.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2035c98u, true);
                goto resume_0x2035c98;
            }
            // For a non-zero result, r0 is used as a pointer, and the word at offset 0x28 from it
            // is kept in r5 across the next call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c80u, 5, true);
            /* ldr r5, [r0, #0x28] */
            ctx.R5 = Loads.Word(ctx.R0 + 0x28u);
            /* add r0, r6, #0 */
            {
                uint value = ctx.R6;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* mov r1, #1 */
            {
                // The second FUN_02032D04 call gets the same local block in r0 but r1 = 1 instead
                // of 0.
                uint movResult = 1u;
                ctx.N = (int)(movResult) < 0;
                ctx.Z = movResult == 0;
                ctx.R1 = movResult;
            }
            /* bl 0x2032d04 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2035c91;
            Recomp.PushActiveCall(0x2035c90u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035c90u)) return;
        resume_0x2035c90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035c80u, 4, true);
            /* mov r1, r0 */
            ctx.R1 = ctx.R0;
            /* add r0, r5, #0 */
            {
                // FUN_020C0A34 gets r0 = the word from offset 0x28 and r1 = the second
                // FUN_02032D04 result.
                uint value = ctx.R5;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.N = (int)(addResult) < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* bl 0x20c0a34 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c0a34u, true);
            // Its return address 0x2035c99 points at the exit block, which is also the beq target.
            ctx.R14 = 0x2035c99;
            Recomp.PushActiveCall(0x2035c98u);
            Funcs.FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035c98u)) return;
        // Shared exit, entered by fall-through after FUN_020C0A34, by the zero-result branch, or
        // by a pending resume.
        resume_0x2035c98:
            uint r15;
            // The loop repeats only when the popped pc points back at this exit block; every other
            // case breaks out, throws, or leaves through a tail jump.
            while (true)
            {
                // Each pass charges one extra cycle plus the fetch of the three exit instructions.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2035c80u, 3, true);
                /* add r0, r4, #0 */
                {
                    // Returns r4 in r0; in this routine r4 was last set to zero before the first
                    // FUN_02032D04 call.
                    uint value = ctx.R4;
                    uint addSrc = 0u;
                    uint addResult = value + addSrc;
                    ctx.N = (int)(addResult) < 0;
                    ctx.Z = addResult == 0;
                    ctx.C = addResult < value;
                    ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                    ctx.R0 = addResult;
                }
                /* add r13, #0x10 */
                ctx.R13 = ctx.R13 + 0x10u;
                /* pop r4-r6, pc */
                uint exit_r13 = ctx.R13;
                // Drops the local block, then reads r4-r6 and pc from the words pushed at entry,
                // so r13 ends at its value on entry.
                uint exitSp = exit_r13;
                ctx.R4 = Memory.Read32(exitSp + 0x0);
                ctx.R5 = Memory.Read32(exitSp + 0x4);
                ctx.R6 = Memory.Read32(exitSp + 0x8);
                r15 = Memory.Read32(exitSp + 0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(exitSp, 4, false);
                ctx.R13 = exit_r13 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
                // A pc equal to the saved caller address, ignoring bit 0, is a plain return and
                // breaks out.
                if ((r15 & ~1u) != calleSavedMask)
                {
                    if ((r15 & ~1u) == 0x2035c98u)
                        continue;
                    // A pc from 0x2035c56 to 0x2035ca7, other than the exit block, lands inside
                    // this routine and throws a JumpError. The subtraction makes lower addresses
                    // wrap and fail the same test, e.g. 0x2035c00 - 0x2035c56 gives 0xFFFFFFAA.
                    if (((r15 & ~1u) - 0x2035c56u) < 0x52u)
                        throw Recomp.JumpError("FUN_02035C54", 0x2035c9cu, r15);
                    // Any other pc runs as an indirect jump, then TailJump gets the r14 from
                    // before that jump together with the entry mask.
                    uint origR14 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15);
                    Recomp.TailJump(ctx, origR14, calleSavedMask);
                }
                break;
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address, so 0x2035c5f-style
            // addresses return in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15 & 1u) << 5), 255);
            return;
        }

        /// <summary>
        /// Code at 0x2035ca8
        /// </summary>
        public static void FUN_02035CA8(RecompContext ctx)
        {
            // Follows the same entry and call sequence as FUN_02035C54 up to the FUN_020BDC98
            // test; only addresses and fetch cycle counts differ.
            Recomp.NoteEntry(0x2035ca8u);
            // Read before any bl replaces ctx.R14, for the same exit comparison.
            uint calleSavedMask = ctx.R14 & ~1u;
            // The last resume address, 0x2035ce8, is the exit block itself, so resuming there does
            // not repeat the halfword store.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2035cb2u))
                    goto resume_0x2035cb2;
                if (Recomp.TakePendingResume(0x2035cc6u))
                    goto resume_0x2035cc6;
                if (Recomp.TakePendingResume(0x2035cd6u))
                    goto resume_0x2035cd6;
                if (Recomp.TakePendingResume(0x2035ce4u))
                    goto resume_0x2035ce4;
                if (Recomp.TakePendingResume(0x2035ce8u))
                    goto resume_0x2035ce8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035ca0u, 5, true);
            Recomp.NoteBlock(ctx, 0x2035ca8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2035ca8u);
            // Same four-register push and 0x20-byte frame as in FUN_02035C54.
            uint block_r13 = ctx.R13;
            uint r13 = block_r13;
            Memory.Write32(r13 - 0x10, ctx.R4);
            Memory.Write32(r13 - 0xc, ctx.R5);
            Memory.Write32(r13 - 0x8, ctx.R6);
            Memory.Write32(r13 - 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 0x10, 4, true);
            ctx.R13 = block_r13 - 0x10;
            /* sub r13, #0x10 */
            ctx.R13 = ctx.R13 - 0x10;
            /* add r4, r0, #0 */
            {
                uint value = ctx.R0;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.N = (int)(addResult) < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R4 = addResult;
            }
            /* bl 0x20a532c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
            ctx.R14 = 0x2035cb3;
            Recomp.PushActiveCall(0x2035cb2u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035cb2u)) return;
        resume_0x2035cb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035ca0u, 7, true) + CPUTiming.FetchCycles(0x2035cc0u, 3, true);
            /* mov r6, r13 */
            ctx.R6 = ctx.R13;
            /* str r0, [r13, #8] */
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            /* str r0, [r13] */
            Memory.Write32(ctx.R13, ctx.R0);
            /* add r0, r6, #0 */
            {
                uint value = ctx.R6;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* mov r1, #0 */
            ctx.R1 = 0x0u;
            /* str r4, [r13, #0xc] */
            Memory.Write32(ctx.R13 + 0xc, ctx.R4);
            /* str r4, [r13, #4] */
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            /* mov r4, #0 */
            {
                uint andResult = 0u;
                ctx.N = (int)(andResult) < 0;
                ctx.Z = andResult == 0;
                ctx.R4 = andResult;
            }
            /* bl 0x2032d04 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2035cc7;
            Recomp.PushActiveCall(0x2035cc6u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035cc6u)) return;
        resume_0x2035cc6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035cc0u, 8, true);
            /* lsl r0, r0, #0x10 */
            ctx.R0 = ctx.R0 << 16;
            /* lsr r2, r0, #0x10 */
            ctx.R2 = ctx.R0 >> 16;
            // The literals come from this routine's own pool at 0x2035cf0 and 0x2035cf4 but hold
            // the same 0x219c0d0 and 0x1004.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2035cf0u);
            ctx.R0 = 0x219c0d0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2035cf4u);
            ctx.R1 = 0x1004u;
            ctx.R0 = Loads.Word(ctx.R0);
            /* add r0, #0x10 */
            {
                uint value = ctx.R0;
                uint addSrc = 0x10u;
                uint addResult = value + addSrc;
                ctx.N = (int)(addResult) < 0;
                ctx.Z = addResult == 0;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* bl 0x20bdc98 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20bdc98u, true);
            ctx.R14 = 0x2035cd7;
            Recomp.PushActiveCall(0x2035cd6u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035cd6u)) return;
        resume_0x2035cd6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035cc0u, 2, true);
            /* cmp r0, #0 */
            {
                uint addend2 = ctx.R0;
                ctx.Z = addend2 == 0u;
            }
            /* beq 0x2035ce8 */
            if (ctx.Z == true)
            {
                // A zero result jumps to the exit, skipping the second FUN_02032D04 call and the
                // store.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2035ce8u, true);
                goto resume_0x2035ce8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035cc0u, 3, true) + CPUTiming.FetchCycles(0x2035ce0u, 2, true);
            /* ldr r5, [r0, #0x28] */
            ctx.R5 = Loads.Word(ctx.R0 + 0x28);
            /* add r0, r6, #0 */
            {
                uint value = ctx.R6;
                uint addSrc = 0u;
                uint addResult = value + addSrc;
                ctx.C = addResult < value;
                ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                ctx.R0 = addResult;
            }
            /* mov r1, #1 */
            {
                uint movResult = 1u;
                ctx.N = (int)(movResult) < 0;
                ctx.Z = movResult == 0;
                ctx.R1 = movResult;
            }
            /* bl 0x2032d04 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            // 0x2035ce5 returns in Thumb state to 0x2035ce4, where the store follows.
            ctx.R14 = 0x2035ce5;
            Recomp.PushActiveCall(0x2035ce4u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2035ce4u)) return;
        resume_0x2035ce4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2035ce0u, 2, true);
            // Charges the literal read for 0x1e2; the store then writes bits 0-15 of the second
            // FUN_02032D04 result at r5 + 0x1e2, e.g. r5 = 0x2200000 and r0 = 0x10025 write 0x0025
            // at 0x22001e2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2035cf8u);
            /* ldr r1, =0x1e2 */
            ctx.R1 = 0x1e2u;
            /* strh r0, [r5, r1] */
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
        // Exit reached after the store, from the zero-result branch, or from a pending resume.
        resume_0x2035ce8:
            uint r15;
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2035ce0u, 3, true);
                /* add r0, r4, #0 */
                {
                    // r4 was cleared before the first FUN_02032D04 call and is not written again
                    // here, so the returned r0 comes from that.
                    uint value = ctx.R4;
                    uint addSrc = 0u;
                    uint addResult = value + addSrc;
                    ctx.N = (int)(addResult) < 0;
                    ctx.Z = addResult == 0;
                    ctx.C = addResult < value;
                    ctx.V = (int)((value ^ addResult) & (addSrc ^ addResult)) < 0;
                    ctx.R0 = addResult;
                }
                /* add r13, #0x10 */
                ctx.R13 = ctx.R13 + 0x10;
                /* pop r4-r6, pc */
                uint exit_r13 = ctx.R13;
                uint exitSp = exit_r13;
                ctx.R4 = Memory.Read32(exitSp + 0x0);
                ctx.R5 = Memory.Read32(exitSp + 0x4);
                ctx.R6 = Memory.Read32(exitSp + 0x8);
                r15 = Memory.Read32(exitSp + 0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(exitSp, 4, false);
                ctx.R13 = exit_r13 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
                if ((r15 & ~1u) != calleSavedMask)
                {
                    if ((r15 & ~1u) == 0x2035ce8u)
                        continue;
                    // Here the inside range is 0x2035caa to 0x2035cfb, since 0x2035caa + 0x52 =
                    // 0x2035cfc; the exit block at 0x2035ce8 was already handled by the continue.
                    if (((r15 & ~1u) - 0x2035caau) < 0x52u)
                        throw Recomp.JumpError("FUN_02035CA8", 0x2035cecu, r15);
                    uint origR14 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15);
                    Recomp.TailJump(ctx, origR14, calleSavedMask);
                }
                break;
            }
            // The T bit is restored from bit 0 of the return address, matching the state of the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15 & 1u) << 5), 255);
            return;
        }
    }
}
