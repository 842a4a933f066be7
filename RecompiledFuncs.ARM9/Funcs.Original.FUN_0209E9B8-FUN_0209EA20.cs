/*
 * Three Thumb routines for the ARM9 core, run as C# methods that keep registers and flags in a
 * shared RecompContext and reach emulated memory through Word, Read32 and Write32. FUN_0209E9CC
 * detaches the record in r0 from the structure whose address the record holds at offset 4. It
 * relinks the record's neighbours, kept at offsets 8 and 12, and then clears all three fields.
 * FUN_0209E9B8 stores the word 0x2108438 at the record's start, calls FUN_0209E9CC on it and
 * returns the same pointer. FUN_0209EA20 decrements a global word, calls FUN_0202C4E8, then
 * FUN_0209E9CC on its part at offset 0x18, then FUN_020250AC, and returns its argument. Each entry
 * block charges cycles to Scheduler.Cycles and runs HandleEvents once NextEvent is reached, and
 * each call site has a resume point so a pending resume can re-enter right after that call.
 */
#pragma warning disable CS1591

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// LibRecomp:
        /// ARM v5te Thumb function at address 0209E9B8
        /// Size: 0x14
        /// </summary>
        public static void FUN_0209E9B8(RecompContext ctx)
        {
            NoteEntry(0x209E9B8);
            // With its Thumb bit cleared, the entry value of r14 is the return address expected on
            // the way out; it is compared with the word popped from the stack at the end.
            var lr = ctx.R14 & ~1u;
            // When a pending resume names 0x209E9C4, the point right after the call to
            // FUN_0209E9CC, the prologue and call are skipped and the epilogue reads r4 and the
            // stack as they stand. Without a pending resume, or with one for another address, the
            // body runs from the top.
            if (!HasPendingResume || !TakePendingResume(0x209E9C4))
            {
                /* push {r4, lr} */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9A0, 4, true)
                + CPUTiming.FetchCycles(0x209E9C0, 2, true);
                NoteBlock(ctx, 0x209E9B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x209E9B8);
                // Emulates push {r4, lr}: r4 goes to sp-8 and r14 to sp-4, so the later pop from
                // the new sp reads them back in the same order.
                uint sp = ctx.R13;
                uint pushAddr = sp - 8;
                Write32(pushAddr, ctx.R4);
                Write32(pushAddr + 4, ctx.R14);
                // The two stores are sequential, so the saving that CPUTiming reports for a
                // two-word sequential access is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8;
                /* ldr r1, =0x02108438 */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9C8);
                // r1 holds the word that is stored at offset 0 of the record in r0; FUN_0209EA20
                // stores the same word at offset 0x18 of its own record before its own call to
                // FUN_0209E9CC.
                ctx.R1 = 0x2108438;
                /* adds r4, r0, #0 */
                uint addTmp0 = ctx.R0;
                uint addTmp1 = 0;
                uint addResult = (uint)(addTmp0 + addTmp1);
                ctx.N = (int)addResult < 0;
                ctx.Z = (uint)addResult == 0;
                ctx.C = addResult < addTmp0;
                ctx.V = (((addTmp0 ^ addResult) & (addTmp1 ^ addResult)) >> 31) != 0;
                ctx.R4 = (uint)addResult;
                /* str r1, [r4] */
                Write32(ctx.R4, ctx.R1);
                /* bl FUN_0209E9CC */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9CC, true);
                // 0x209E9C5 is the address after the bl, 0x209E9C4, with bit 0 set to mark Thumb;
                // the callee returns by comparing its r14 with this value.
                ctx.R14 = 0x209E9C5;
                PushActiveCall(0x209E9C4);
                // The callee receives the record in r0 unchanged, since the adds only copied it
                // into r4.
                Funcs.FUN_0209E9CC(ctx);
                PopActiveCall();
                // If the call ends by unwinding and no resume matches 0x209E9C4, the method
                // returns at once, with the pushed words still on the stack and sp still lowered.
                if (IsUnwinding && !TryResumeAt(0x209E9C4)) return;
            }
            /* adds r0, r4, #0 */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209E9C0, 2, true);
            // r0 is reloaded from r4, so the caller gets back the same pointer it passed in.
            uint addTmp2 = ctx.R4;
            uint addTmp3 = 0;
            uint addResult2 = (uint)(addTmp2 + addTmp3);
            ctx.N = (int)addResult2 < 0;
            ctx.Z = (uint)addResult2 == 0;
            ctx.C = addResult2 < addTmp2;
            ctx.V = (((addTmp2 ^ addResult2) & (addTmp3 ^ addResult2)) >> 31) != 0;
            ctx.R0 = (uint)addResult2;
            /* pop {r4, pc} */
            uint popAddr = ctx.R13;
            // Emulates pop {r4, pc}: r4 is restored from sp and the return address from sp+4,
            // undoing the push.
            ctx.R4 = Read32(popAddr);
            uint retAddr = Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
            // A popped return address that differs from the entry r14 is dispatched as a jump
            // rather than treated as a plain return.
            if ((retAddr & ~1u) != lr)
            {
                // Unsigned subtraction folds the range test into one compare: 0x209E9BA up to
                // 0x209E9CB gives 0 to 17 and throws, while an address below 0x209E9BA wraps to a
                // huge value and passes.
                if ((retAddr & ~1u) - 0x209E9BA < 18) throw JumpError("FUN_0209E9B8", 0x209E9C6, retAddr);
                var retLR = ctx.R14;
                IndirectJump(ctx, retAddr);
                TailJump(ctx, retLR, lr);
            }
            // Bit 5 of CPSR is the Thumb flag and is set from bit 0 of the return address, so a
            // value of 0x209E9C5 leaves Thumb state on.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((retAddr & 1u) << 5), 255);
        }


        /// <summary>
        /// LibRecomp:
        /// ARM v5te Thumb function at address 0209E9CC
        /// Size: 0x54
        /// </summary>
        public static void FUN_0209E9CC(RecompContext ctx)
        {
            NoteEntry(0x209E9CC);
            // The bx lr at the end leaves the loop only when r14 still matches this caller return
            // address.
            var lr = ctx.R14 & ~1u;
            // block names the basic block to run next by its address; the blocks below are tested
            // in address order, so setting block to a later address skips every block in between.
            uint block = 0x209E9CC;
            // A pending resume re-enters at the matching block; if none of the five addresses
            // match, block stays at the entry 0x209E9CC.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x209E9E4)) block = 0x209E9E4;
                else if (TakePendingResume(0x209E9F6)) block = 0x209E9F6;
                else if (TakePendingResume(0x209EA02)) block = 0x209EA02;
                else if (TakePendingResume(0x209EA14)) block = 0x209EA14;
                else if (TakePendingResume(0x209EA1C)) block = 0x209EA1C;
            }
            // The loop repeats only when bx lr targets one of this function's own block addresses;
            // a normal return breaks out after one pass.
            while (true)
            {
                if (block == 0x209E9CC)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9C0, 3, true);
                    NoteBlock(ctx, 0x209E9CC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x209E9CC);
                    /* ldr r2, [r0, #4] */
                    ctx.R2 = Word(ctx.R0 + 4);
                    /* cmp r2, #0 */
                    uint subA0 = ctx.R2;
                    uint subB0 = 0;
                    uint subR0 = (uint)(subA0 - subB0);
                    ctx.N = (int)subR0 < 0;
                    ctx.Z = (uint)subR0 == 0;
                    ctx.C = subA0 >= subB0;
                    ctx.V = (((subA0 ^ subB0) & (subA0 ^ subR0)) >> 31) != 0;
                    // A zero word at offset 4 means the record is attached to nothing, so all
                    // changes are skipped and control goes straight to the bx lr at 0x209EA1C.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209EA1C, true);
                        block = 0x209EA1C;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9C0, 6, true);
                        // The word at offset 12 of the structure named by offset 4 is decremented
                        // before any links change.
                        ctx.R1 = Word(ctx.R2 + 12);
                        ctx.R1 = ctx.R1 - 1;
                        Write32(ctx.R2 + 12, ctx.R1);
                        // Offset 8 holds the preceding neighbour; when it is zero, the structure's
                        // own field at offset 4 is updated instead, at 0x209E9E4.
                        ctx.R2 = Word(ctx.R0 + 8);
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9E4, true);
                            block = 0x209E9E4;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9C0, 1, true) + CPUTiming.FetchCycles(0x209E9E0, 2, true);
                            // With a neighbour before the record, that neighbour's offset 12 takes
                            // the record's offset 12, skipping over the record.
                            ctx.R1 = Word(ctx.R0 + 12);
                            Write32(ctx.R2 + 12, ctx.R1);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9F6, true);
                            block = 0x209E9F6;
                        }
                    }
                }
                if (block == 0x209E9E4)
                {
                    // No neighbour before: the structure's offset 4 takes the record's offset 12,
                    // and a nonzero new first entry gets its offset 8 cleared. Example: with
                    // record+12 = A, structure+4 becomes A and A+8 becomes 0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9E0, 7, true);
                    ctx.R2 = Word(ctx.R0 + 12);
                    ctx.R1 = Word(ctx.R0 + 4);
                    Write32(ctx.R1 + 4, ctx.R2);
                    ctx.R1 = Word(ctx.R0 + 4);
                    ctx.R2 = Word(ctx.R1 + 4);
                    ctx.Z = ctx.R2 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9F6, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9E0, 2, true);
                        ctx.R1 = 0;
                        Write32(ctx.R2 + 8, ctx.R1);
                    }
                    block = 0x209E9F6;
                }
                if (block == 0x209E9F6)
                {
                    // Offset 12 holds the following neighbour; with one, its offset 8 takes the
                    // record's offset 8, and with none the structure's offset 8 is updated at
                    // 0x209EA02.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9E0, 3, true);
                    ctx.R2 = Word(ctx.R0 + 12);
                    uint subA1 = ctx.R2;
                    uint subB1 = 0;
                    uint subR1 = (uint)(subA1 - subB1);
                    ctx.Z = (uint)subR1 == 0;
                    ctx.C = subA1 >= subB1;
                    ctx.V = (((subA1 ^ subB1) & (subA1 ^ subR1)) >> 31) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209EA02, true);
                        block = 0x209EA02;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E9E0, 2, true) + CPUTiming.FetchCycles(0x209EA00, 1, true);
                        ctx.R1 = Word(ctx.R0 + 8);
                        Write32(ctx.R2 + 8, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209EA14, true);
                        block = 0x209EA14;
                    }
                }
                if (block == 0x209EA02)
                {
                    // No neighbour after: the structure's offset 8 takes the record's offset 8,
                    // and a nonzero new last entry gets its offset 12 cleared.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA00, 7, true);
                    ctx.R2 = Word(ctx.R0 + 8);
                    ctx.R1 = Word(ctx.R0 + 4);
                    Write32(ctx.R1 + 8, ctx.R2);
                    ctx.R1 = Word(ctx.R0 + 4);
                    ctx.R2 = Word(ctx.R1 + 8);
                    uint subA2 = ctx.R2;
                    uint subB2 = 0;
                    uint subR2 = (uint)(subA2 - subB2);
                    ctx.Z = (uint)subR2 == 0;
                    ctx.C = subA2 >= subB2;
                    ctx.V = (((subA2 ^ subB2) & (subA2 ^ subR2)) >> 31) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209EA14, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA00, 2, true);
                        ctx.R1 = 0;
                        Write32(ctx.R2 + 12, ctx.R1);
                    }
                    block = 0x209EA14;
                }
                if (block == 0x209EA14)
                {
                    // Clears the record's offsets 4, 8 and 12 so it refers to neither the
                    // structure nor its former neighbours; a second call then takes the zero
                    // branch in the entry block and changes nothing.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA00, 4, true);
                    uint movResult = 0;
                    ctx.N = (int)movResult < 0;
                    ctx.Z = movResult == 0;
                    ctx.R1 = movResult;
                    Write32(ctx.R0 + 4, ctx.R1);
                    Write32(ctx.R0 + 8, ctx.R1);
                    Write32(ctx.R0 + 12, ctx.R1);
                    block = 0x209EA1C;
                }
                /* bx lr */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA00, 1, true);
                // bx lr reads its target from r14 as it stands at this point.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) == lr) break;
                uint label = target & ~1u;
                // A target equal to one of the five block addresses is run by looping back with
                // block set to it, rather than by calling out.
                if (label == 0x209E9E4 || label == 0x209E9F6 || label == 0x209EA02 || label == 0x209EA14 || label == 0x209EA1C)
                {
                    block = label;
                    continue;
                }
                // Other targets from 0x209E9CE to 0x209EA1D, inside this function but not at a
                // block start, throw; anything else is handed to IndirectJump.
                if (label - 0x209E9CE < 80) throw JumpError("FUN_0209E9CC", 0x209EA1C, target);
                var retLR = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retLR, lr);
                break;
            }
            // The Thumb bit of CPSR follows bit 0 of r14, the value the return branched to.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((ctx.R14 & 1u) << 5), 255);
        }


        /// <summary>
        /// LibRecomp:
        /// ARM v5te Thumb function at address 0209EA20
        /// Size: 0x34
        /// </summary>
        public static void FUN_0209EA20(RecompContext ctx)
        {
            NoteEntry(0x209EA20);
            var lr = ctx.R14 & ~1u;
            // stage counts how many of the three calls have completed: 1, 2 and 3 select the
            // resume points after FUN_0202C4E8, FUN_0209E9CC and FUN_020250AC, and each section
            // below runs only while stage is smaller than its number.
            int stage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x209EA34)) stage = 1;
                else if (TakePendingResume(0x209EA40)) stage = 2;
                else if (TakePendingResume(0x209EA46)) stage = 3;
            }
            if (stage < 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA20, 10, true);
                NoteBlock(ctx, 0x209EA20);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x209EA20);
                /* push {r4, lr} */
                uint sp = ctx.R13;
                uint pushAddr = sp - 8;
                Write32(pushAddr, ctx.R4);
                Write32(pushAddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8;
                // r4 keeps the record pointer across all three calls, since r0 is reused for their
                // arguments.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209EA4C);
                // The word at 0x21A7550 is decremented by one in place before any call is made.
                ctx.R0 = 0x21A7550;
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = ctx.R1 - 1;
                Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                // The first call gets r0 = record + 0x2C; for a record at 0x02200000 that is
                // 0x0220002C.
                uint startWithOffsetTmp0 = ctx.R0;
                uint startWithOffsetTmp1 = 0x2C;
                uint startWithOffsetResult = (uint)(startWithOffsetTmp0 + startWithOffsetTmp1);
                ctx.N = (int)startWithOffsetResult < 0;
                ctx.Z = (uint)startWithOffsetResult == 0;
                ctx.C = startWithOffsetResult < startWithOffsetTmp0;
                ctx.V = (((startWithOffsetTmp0 ^ startWithOffsetResult) & (startWithOffsetTmp1 ^ startWithOffsetResult)) >> 31) != 0;
                ctx.R0 = (uint)startWithOffsetResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4E8, true);
                ctx.R14 = 0x209EA35;
                PushActiveCall(0x209EA34);
                Funcs.FUN_0202C4E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x209EA34)) return;
            }
            if (stage < 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA20, 6, true);
                // r0 becomes record + 0x18, and the word that FUN_0209E9B8 stores is written
                // there, so FUN_0209E9CC detaches the part at offset 0x18 and reads its links at
                // 0x1C, 0x20 and 0x24.
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209EA50);
                ctx.R1 = 0x2108438;
                uint startWithOffsetTmp2 = ctx.R0;
                uint startWithOffsetTmp3 = 0x18;
                uint startWithOffsetResult2 = (uint)(startWithOffsetTmp2 + startWithOffsetTmp3);
                ctx.N = (int)startWithOffsetResult2 < 0;
                ctx.Z = (uint)startWithOffsetResult2 == 0;
                ctx.C = startWithOffsetResult2 < startWithOffsetTmp2;
                ctx.V = (((startWithOffsetTmp2 ^ startWithOffsetResult2) & (startWithOffsetTmp3 ^ startWithOffsetResult2)) >> 31) != 0;
                ctx.R0 = (uint)startWithOffsetResult2;
                Write32(ctx.R4 + 0x18, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9CC, true);
                ctx.R14 = 0x209EA41;
                PushActiveCall(0x209EA40);
                Funcs.FUN_0209E9CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x209EA40)) return;
            }
            if (stage < 3)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209EA40, 3, true);
                // The third call, to FUN_020250AC, gets the record pointer itself.
                uint addTmp0 = ctx.R4;
                uint addTmp1 = 0;
                uint addResult = (uint)(addTmp0 + addTmp1);
                ctx.N = (int)addResult < 0;
                ctx.Z = (uint)addResult == 0;
                ctx.C = addResult < addTmp0;
                ctx.V = (((addTmp0 ^ addResult) & (addTmp1 ^ addResult)) >> 31) != 0;
                ctx.R0 = (uint)addResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20250AC, true);
                ctx.R14 = 0x209EA47;
                PushActiveCall(0x209EA46);
                Funcs.FUN_020250AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x209EA46)) return;
            }
            /* adds r0, r4, #0 */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209EA40, 2, true);
            // The record pointer saved in r4 is returned in r0.
            uint addTmp2 = ctx.R4;
            uint addTmp3 = 0;
            uint addResult2 = (uint)(addTmp2 + addTmp3);
            ctx.N = (int)addResult2 < 0;
            ctx.Z = (uint)addResult2 == 0;
            ctx.C = addResult2 < addTmp2;
            ctx.V = (((addTmp2 ^ addResult2) & (addTmp3 ^ addResult2)) >> 31) != 0;
            ctx.R0 = (uint)addResult2;
            /* pop {r4, pc} */
            uint popAddr = ctx.R13;
            ctx.R4 = Read32(popAddr);
            uint retAddr = Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
            if ((retAddr & ~1u) != lr)
            {
                // The same check as at the end of FUN_0209E9B8 applies, except that here addresses
                // 0x209EA22 to 0x209EA53 throw.
                if ((retAddr & ~1u) - 0x209EA22 < 50) throw JumpError("FUN_0209EA20", 0x209EA48, retAddr);
                var retLR = ctx.R14;
                IndirectJump(ctx, retAddr);
                TailJump(ctx, retLR, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((retAddr & 1u) << 5), 255);
        }


    }
}
