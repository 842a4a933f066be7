/*
 * Runs one ARM9 Thumb routine as a loop over its basic blocks, keyed by guest address in `block`,
 * with guest registers and flags in `ctx` and guest memory reached through `Memory`. The routine
 * saves R3–R7 and LR and reserves a 48-byte stack area. It passes its argument and the first
 * helper's result into a setup call, then fills a record at SP+24 and checks that record's second
 * word against a constant. On a match it walks an index R4 up to the count from FUN_020B27EC,
 * builds a second record at SP+36 for each index and, when that record does not match, calls
 * FUN_02035F88 with the index and a flag. Each helper call registers its return address so an
 * unwind can stop here or resume at a listed block, and every block adds its cost to
 * `Scheduler.Cycles`.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Block addresses where execution may restart after an unwind, and each has its own case
        /// in the dispatch switch. The entry block 0x02036000 is not listed, so it runs only when
        /// no pending resume matches.
        /// </summary>
        private static readonly uint[] ResumePoints_02036000 = {
            0x0203600AU, 0x02036020U, 0x02036028U, 0x02036036U, 0x02036038U, 0x0203603EU,
            0x02036048U, 0x0203604EU, 0x02036056U, 0x0203605CU, 0x02036068U, 0x02036070U,
            0x02036078U, 0x0203607AU, 0x02036080U, 0x0203608AU, 0x0203608CU,
        };

        /// <summary>
        /// The argument arrives in ctx.R0 and the result leaves in ctx.R0, copied from R4 at the
        /// exit block. R4 is zeroed at 0x0203600A on the failed-check path and at 0x0203608A on the
        /// loop-end path, the two ways this routine reaches its exit by itself.
        /// </summary>
        public static void FUN_02036000(RecompContext ctx) {
            Recomp.NoteEntry(0x02036000U);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped target against it to tell an ordinary return from any other
            // jump.
            uint ret = ctx.R14 & 0xFFFFFFFEu;
            uint block = 0x02036000U;
            // After an unwind, the first listed block that TakePendingResume accepts becomes the
            // starting block. If none accepts, or no resume is pending, execution starts at the
            // entry.
            if (Recomp.HasPendingResume) {
                foreach (uint resume in ResumePoints_02036000) {
                    if (Recomp.TakePendingResume(resume)) {
                        block = resume;
                        break;
                    }
                }
            }
            // Each case runs one block, stores the next address in `block` and breaks back to this
            // loop. The loop is left only through a return or the throw in the epilogue.
            while (true) {
                switch (block) {
                    case 0x02036000U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036000U, 5, true);
                        Recomp.NoteBlock(ctx, 0x02036000U);
                        // Pending scheduler events are serviced at the entry and at the loop head
                        // 0x0203603E. A long loop therefore still lets events fire between
                        // iterations.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02036000U);
                        }
                        // Pushes R3–R7 and LR as six words, with the lowest register at the lowest
                        // address, and then reserves 48 more bytes. The exit block pops in the
                        // same order from the same offsets, so the two layouts must change
                        // together.
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                        // The six stores form one burst, so the sequential-access saving is
                        // subtracted from the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        ctx.R13 = ctx.R13 - 48u;
                        // Adding zero copies R0 into R4 and sets the flags from it. N and Z follow
                        // the value, while C and V always come out false. For R0 = 0x80000000, N
                        // is true and Z is false.
                        uint value = ctx.R0;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R4 = result;
                        // Every helper call uses this pattern. LR gets the return address with bit
                        // 0 set for Thumb, and the same address without that bit is pushed as the
                        // active call. If an unwind is under way and cannot resume at that
                        // address, this routine returns at once.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532CU, true);
                        ctx.R14 = 0x0203600BU;
                        Recomp.PushActiveCall(0x0203600AU);
                        Funcs.FUN_020A532C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203600AU)) {
                            return;
                        }
                        block = 0x0203600AU;
                        break;
                    }
                    case 0x0203600AU: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036000U, 11, true);
                        // R5 keeps the base of the 48-byte area. The first helper's result is
                        // stored at SP+8 and SP+16 and the saved argument at SP+12 and SP+20.
                        // FUN_02032F88 then receives R0 = SP, R1 = SP+8 and R2 = 0.
                        ctx.R5 = ctx.R13;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                        ctx.R1 = ctx.R13 + 8u;
                        uint value = ctx.R5;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R0 = result;
                        ctx.R2 = 0u;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R4);
                        // R4 is cleared here and becomes the result if the check at 0x02036028
                        // fails. The loop also uses it as its index, starting from 0.
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0u;
                        ctx.R4 = zero;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032F88U, true);
                        ctx.R14 = 0x02036021U;
                        Recomp.PushActiveCall(0x02036020U);
                        Funcs.FUN_02032F88(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036020U)) {
                            return;
                        }
                        block = 0x02036020U;
                        break;
                    }
                    case 0x02036020U: {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036020U, 4, true);
                        ctx.R0 = ctx.R13 + 24u;
                        // Reads the two words at SP and SP+4, the area the previous call was
                        // pointed at, and passes them to FUN_020B25C4 with R0 = SP+24. R5 is left
                        // at SP+8, just past those two words.
                        uint source = ctx.R5;
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(source);
                        ctx.R2 = NTRModern.ARM9.Memory.Read32(source + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R5 = source + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25C4U, true);
                        ctx.R14 = 0x02036029U;
                        Recomp.PushActiveCall(0x02036028U);
                        Funcs.FUN_020B25C4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036028U)) {
                            return;
                        }
                        block = 0x02036028U;
                        break;
                    }
                    case 0x02036028U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036020U, 4, true);
                        // The second word of the record at SP+24 is compared with a fixed
                        // constant. Only an exact match enters the loop. Any other value sends the
                        // record to FUN_020B2560 and exits.
                        ctx.R1 = Loads.Word(ctx.R13 + 28u);
                        // The constant load is charged as a word read at 0x02036094.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036094U);
                        ctx.R0 = 0x08000040U;
                        uint lhs = ctx.R1;
                        uint rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036038U, true);
                            block = 0x02036038U;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036020U, 3, true);
                        ctx.R0 = ctx.R13 + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560U, true);
                        ctx.R14 = 0x02036037U;
                        Recomp.PushActiveCall(0x02036036U);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036036U)) {
                            return;
                        }
                        block = 0x02036036U;
                        break;
                    }
                    case 0x02036036U: {
                        // Only the branch to the exit remains, and R4 has not been reassigned in
                        // this routine since it was zeroed.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036020U, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203608CU, true);
                        block = 0x0203608CU;
                        break;
                    }
                    case 0x02036038U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036020U, 3, true);
                        // Sets up the loop: R7 points at the second record at SP+36, and R6 holds
                        // the value each per-index result is compared with. Control then jumps
                        // straight to the bound check, so a zero count runs no iterations.
                        ctx.R7 = ctx.R13 + 36u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036098U);
                        ctx.R6 = 0x01000001U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203607AU, true);
                        block = 0x0203607AU;
                        break;
                    }
                    case 0x0203603EU: {
                        // The loop body for index R4 starts here. It is charged for the
                        // instruction at 0x0203603E plus the block fetched from 0x02036040.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036020U, 1, true) + CPUTiming.FetchCycles(0x02036040U, 4, true);
                        Recomp.NoteBlock(ctx, 0x0203603EU);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x0203603EU);
                        }
                        // FUN_020B2A48 receives R0 = SP+36, R1 = SP+24 and R2 = the index, and
                        // works on the per-index record.
                        ctx.R0 = ctx.R7;
                        ctx.R1 = ctx.R13 + 24u;
                        uint value = ctx.R4;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R2 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A48U, true);
                        ctx.R14 = 0x02036049U;
                        Recomp.PushActiveCall(0x02036048U);
                        Funcs.FUN_020B2A48(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036048U)) {
                            return;
                        }
                        block = 0x02036048U;
                        break;
                    }
                    case 0x02036048U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036040U, 3, true);
                        // FUN_020B2A10 is called on the record at SP+36, and its returned R0
                        // decides the flag below.
                        uint value = ctx.R7;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R0 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A10U, true);
                        ctx.R14 = 0x0203604FU;
                        Recomp.PushActiveCall(0x0203604EU);
                        Funcs.FUN_020B2A10(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203604EU)) {
                            return;
                        }
                        block = 0x0203604EU;
                        break;
                    }
                    case 0x0203604EU: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036040U, 3, true);
                        // R5 becomes 1 when the result equals R6 and 0 otherwise. Only Z is
                        // computed because only equality is tested. For example, R0 = 0x01000001
                        // gives R5 = 1, which later skips FUN_02035F88 for this index.
                        ctx.R5 = 1u;
                        uint diff = ctx.R0 - ctx.R6;
                        ctx.Z = diff == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036056U, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036040U, 1, true);
                            ctx.R5 = 0u;
                        }
                        block = 0x02036056U;
                        break;
                    }
                    case 0x02036056U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036040U, 3, true);
                        // The SP+36 record is passed to FUN_020B2560 before R5 is tested, so this
                        // call happens on both outcomes.
                        uint value = ctx.R7;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R0 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560U, true);
                        ctx.R14 = 0x0203605DU;
                        Recomp.PushActiveCall(0x0203605CU);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203605CU)) {
                            return;
                        }
                        block = 0x0203605CU;
                        break;
                    }
                    case 0x0203605CU: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036040U, 2, true);
                        // A nonzero R5 (a match) goes straight to the increment. A zero R5 goes on
                        // to query the SP+24 record for this index.
                        uint flag = ctx.R5;
                        ctx.Z = flag == 0u;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036078U, true);
                            block = 0x02036078U;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 4, true);
                        // FUN_020B2A90 receives R0 = SP+24 and R1 = the index.
                        ctx.R0 = ctx.R13 + 24u;
                        uint value = ctx.R4;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R1 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A90U, true);
                        ctx.R14 = 0x02036069U;
                        Recomp.PushActiveCall(0x02036068U);
                        Funcs.FUN_020B2A90(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036068U)) {
                            return;
                        }
                        block = 0x02036068U;
                        break;
                    }
                    case 0x02036068U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 3, true);
                        // R1 becomes 1 if the returned R0 is nonzero and 0 if it is zero, turning
                        // the result into a boolean second argument for FUN_02035F88.
                        ctx.R1 = 1u;
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0u;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036070U, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 1, true);
                            ctx.R1 = 0u;
                        }
                        block = 0x02036070U;
                        break;
                    }
                    case 0x02036070U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 4, true);
                        // Shifting left and then right by 16 keeps only the low halfword of the
                        // index, so R4 = 0x12345 gives 0x2345. C takes bit 15 of the shifted
                        // value, which is always 0 after the left shift.
                        ctx.R0 = ctx.R4 << 16;
                        uint half = ctx.R0 >> 16;
                        ctx.N = (int)half < 0;
                        ctx.Z = half == 0u;
                        ctx.C = (ctx.R0 & 0x8000u) != 0u;
                        ctx.R0 = half;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F88U, true);
                        ctx.R14 = 0x02036079U;
                        Recomp.PushActiveCall(0x02036078U);
                        Funcs.FUN_02035F88(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036078U)) {
                            return;
                        }
                        block = 0x02036078U;
                        break;
                    }
                    case 0x02036078U: {
                        // This block is reached both after FUN_02035F88 returns and on a direct
                        // branch for a match. It increments the index before the next bound check.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 1, true);
                        uint value = ctx.R4;
                        uint addend = 1u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R4 = result;
                        block = 0x0203607AU;
                        break;
                    }
                    case 0x0203607AU: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036060U, 3, true);
                        // The bound is recomputed on every pass by calling FUN_020B27EC on the
                        // SP+24 record, so the count is never cached.
                        ctx.R0 = ctx.R13 + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27ECU, true);
                        ctx.R14 = 0x02036081U;
                        Recomp.PushActiveCall(0x02036080U);
                        Funcs.FUN_020B27EC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036080U)) {
                            return;
                        }
                        block = 0x02036080U;
                        break;
                    }
                    case 0x02036080U: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036080U, 2, true);
                        uint lhs = ctx.R4;
                        uint rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // N != V is the signed less-than test, so the loop continues while index <
                        // count as signed values. With a count of 3, indices 0, 1 and 2 run. With
                        // a count of 0 or a negative count, none do.
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203603EU, true);
                            block = 0x0203603EU;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036080U, 3, true);
                        // When the loop ends, the SP+24 record goes to FUN_020B2560 and R4 is
                        // zeroed so the result is 0.
                        ctx.R0 = ctx.R13 + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560U, true);
                        ctx.R14 = 0x0203608BU;
                        Recomp.PushActiveCall(0x0203608AU);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203608AU)) {
                            return;
                        }
                        block = 0x0203608AU;
                        break;
                    }
                    case 0x0203608AU: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02036080U, 1, true);
                        ctx.R4 = 0u;
                        block = 0x0203608CU;
                        break;
                    }
                    case 0x0203608CU: {
                        // Common exit: copies R4 into R0 as the result, drops the 48-byte area,
                        // restores R3–R7 from the pushed frame and takes the saved LR as the
                        // branch target.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036080U, 3, true);
                        uint value = ctx.R4;
                        uint addend = 0u;
                        uint result = value + addend;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                        ctx.R0 = result;
                        ctx.R13 = ctx.R13 + 48u;
                        uint stack = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(stack);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(stack + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(stack + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(stack + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(stack + 16u);
                        uint target = NTRModern.ARM9.Memory.Read32(stack + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6, false);
                        ctx.R13 = stack + 24u;
                        // Bit 0 of the target marks a Thumb destination and is passed into the
                        // jump cost.
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint destination = target & 0xFFFFFFFEu;
                        // Any target other than the entry return address is treated as a jump.
                        // Listed block addresses continue in the dispatch loop. Any other address
                        // inside this routine's range throws. Addresses outside the range go
                        // through IndirectJump followed by TailJump toward ret.
                        if (destination != ret) {
                            switch (destination) {
                                case 0x02036038U:
                                case 0x0203603EU:
                                case 0x02036056U:
                                case 0x02036070U:
                                case 0x02036078U:
                                case 0x0203607AU:
                                case 0x0203608CU:
                                    block = destination;
                                    continue;
                            }
                            // Unsigned subtraction turns this into a single range check for
                            // 0x02036002 through 0x0203609B. Addresses below 0x02036002 wrap to
                            // large values and fail it. For example, 0x02036040 gives 0x3E and
                            // throws, because it is not a listed block.
                            if (destination - 0x02036002U < 0x9AU) {
                                throw Recomp.JumpError("FUN_02036000", 0x02036090U, target);
                            }
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, link, ret);
                        }
                        // Sets CPSR bit 5, the Thumb flag, from bit 0 of the target and clears it
                        // otherwise. The caller then resumes in the state its return address
                        // names.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }
    }
}
