/*
 * Runs the Thumb routine at 0x020A6E50 on the emulated CPU in RecompContext. With R0 pointing to
 * an object, R1 holding an index and R2 pointing to a two-word record, it checks the index against
 * the count at R0+28 and returns 0 in R0 when the index is out of range. Otherwise it copies an
 * 8-byte table entry into the record and returns 1. Bit 27 of the new and old first words decides
 * whether a word 4 past each second word is raised or lowered. When the old word drops to zero, a
 * function pointer is called. Every step charges Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020A6E50(RecompContext ctx) {
            Recomp.NoteEntry(0x020A6E50);
            // The caller's return address with the Thumb bit cleared; both exits compare the
            // popped address against it to tell a plain return from a jump elsewhere.
            var ret = ctx.R14 & ~1u;
            // A pending resume re-enters the matching block directly instead of running from the
            // top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A6E6E))
                    goto block_0x020A6E6E;
                if (Recomp.TakePendingResume(0x020A6E88))
                    goto block_0x020A6E88;
                if (Recomp.TakePendingResume(0x020A6E9E))
                    goto block_0x020A6E9E;
                if (Recomp.TakePendingResume(0x020A6EA2))
                    goto block_0x020A6EA2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E40, 3, true);
            Recomp.NoteBlock(ctx, 0x020A6E50);
            // Events due by now are handled before the block's work begins.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A6E50);
            // Pushes R2, R3, R4 and R14 at ascending addresses, lowest register lowest; both exits
            // pop the same 16-byte layout, with the return address at sp+12.
            var tmp3 = ctx.R13;
            ctx.R13 -= 16;
            Memory.Write32(tmp3 - 16, ctx.R2);
            Memory.Write32(tmp3 - 12, ctx.R3);
            Memory.Write32(tmp3 - 8, ctx.R4);
            Memory.Write32(tmp3 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3 - 16, 4, true);
            {
                // Compares R1 with 0; N != V means signed less than, so a negative index takes the
                // return-0 path.
                var result = ctx.R1;
                const uint src2 = 0u;
                var result32 = result - src2;
                ctx.N = (int)result32 < 0;
                ctx.C = result >= src2;
                ctx.V = (int)((result ^ src2) & (result ^ result32)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6EA2, true);
                goto block_0x020A6EA2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E40, 3, true);
            // The count is read from R0+28 and compared signed; for example, a count of 5 with
            // index 5 gives N == V and returns 0, while index 4 continues.
            ctx.R3 = Loads.Word(ctx.R0 + 28);
            {
                var result = ctx.R1;
                var src2 = ctx.R3;
                var result32 = result - src2;
                ctx.N = (int)result32 < 0;
                ctx.C = result >= src2;
                ctx.V = (int)((result ^ src2) & (result ^ result32)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6EA2, true);
                goto block_0x020A6EA2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E40, 2, true)
                + CPUTiming.FetchCycles(0x020A6E60, 5, true);
            ctx.R3 = Loads.Word(ctx.R0 + 24);
            // Entries are 8 bytes, so index 3 becomes byte offset 24 from the table base loaded
            // from R0+24; R4 keeps the entry address.
            ctx.R0 = ctx.R1 << 3;
            ctx.R4 = ctx.R3 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R3 + ctx.R0);
            // 0x08010000 comes from the literal word at 0x020A6EA8, so that read is charged here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6EA8);
            ctx.R0 = 0x08010000u;
            {
                var result = ctx.R1;
                var src2 = ctx.R0;
                var result32 = result - src2;
                ctx.Z = result32 == 0;
                ctx.V = (int)((result ^ src2) & (result ^ result32)) < 0;
            }
            // Only Z decides this branch: any first word other than 0x08010000 leaves R4 at the
            // table entry.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6E6E, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E60, 2, true);
                // For the 0x08010000 marker, the two words are instead read from 12 bytes past the
                // pointer held in the entry's second word.
                ctx.R4 = Loads.Word(ctx.R4 + 4);
                {
                    var result = ctx.R4;
                    const uint src2 = 12u;
                    var result32 = result + src2;
                    ctx.V = (int)((result ^ result32) & (src2 ^ result32)) < 0;
                    ctx.R4 = result32;
                }
            }

        block_0x020A6E6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E60, 9, true)
                + CPUTiming.FetchCycles(0x020A6E80, 1, true);
            // The record's old second and first words (R0, R3) are read before the record is
            // overwritten with the new pair from R4; this order keeps the old values for the
            // checks below.
            ctx.R0 = Loads.Word(ctx.R2 + 4);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R3 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R2 + 4, ctx.R1);
            ctx.R4 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R2, ctx.R4);
            ctx.R2 = 0x2u;
            // 2 << 26 gives the mask 0x08000000, bit 27.
            ctx.R2 = ctx.R2 << 26;
            {
                var result = ctx.R2;
                var src2 = ctx.R4;
                result = result & src2;
                ctx.Z = result == 0;
            }
            // If bit 27 of the new first word is clear, nothing is raised; otherwise the word at
            // new second word + 4 is raised by one.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6E88, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E80, 3, true);
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                {
                    var result = ctx.R2;
                    const uint src2 = 1u;
                    var result32 = result + src2;
                    ctx.V = (int)((result ^ result32) & (src2 ^ result32)) < 0;
                    ctx.R2 = result32;
                }
                Memory.Write32(ctx.R1 + 4, ctx.R2);
            }

        block_0x020A6E88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E80, 4, true);
            ctx.R1 = 0x2u;
            {
                // LSL by 26 takes its carry from bit 6 of the source, 0x40; with R1 = 2 that bit
                // is clear, so C ends false.
                var result = ctx.R1 << 26;
                var src2 = 0x40u;
                var cout = (ctx.R1 & src2) != 0;
                ctx.R1 = result;
                ctx.C = cout;
            }
            {
                var result = ctx.R1;
                var src2 = ctx.R3;
                result = result & src2;
                ctx.Z = result == 0;
            }
            // Bit 27 of the old first word, kept in R3, decides whether the old counterpart is
            // touched at all.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6E9E, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E80, 4, true);
                // The word at old second word + 4 is lowered by one and written back; only a
                // result of zero goes on to the call.
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                {
                    var result = ctx.R1;
                    const uint src2 = 1u;
                    var result32 = result - src2;
                    ctx.N = (int)result32 < 0;
                    ctx.Z = result32 == 0;
                    ctx.C = result >= src2;
                    ctx.V = (int)((result ^ src2) & (result ^ result32)) < 0;
                    ctx.R1 = result32;
                }
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6E9E, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6E80, 3, true);
                    // The called address is read from offset 8 of the structure whose address is
                    // the old object's first word; R0 still holds the old object as the argument.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 8);
                    {
                        var op = ctx.R1;
                        // R14 is set to 0x20A6E9F, the resume point 0x20A6E9E with bit 0 marking
                        // Thumb.
                        ctx.R14 = 0x20A6E9F;
                        Scheduler.Cycles += CPUTiming.JumpCycles(op, (op & 1) != 0);
                        ctx.R14 = 0x20A6E9F;
                        Recomp.LookupFunc(op)(ctx);
                        // If the callee left the emulator unwinding and the resume is not taken at
                        // 0x20A6E9E, this function returns at once without popping its frame.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A6E9E))
                            return;
                    }
                }
            }

        block_0x020A6E9E:
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x020A6E80, 1, true)
                + CPUTiming.FetchCycles(0x020A6EA0, 1, true);
            {
                // MOVS R0, #1 sets N and Z from the constant and returns 1 for a completed copy.
                const uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            {
                var sp = ctx.R13;
                ctx.R2 = Memory.Read32(sp);
                ctx.R3 = Memory.Read32(sp + 4);
                ctx.R4 = Memory.Read32(sp + 8);
                var op = Memory.Read32(sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(op, (op & 1) != 0);
                // A popped address other than the caller's is routed to a local block, rejected,
                // or passed on as an indirect jump.
                if ((op & ~1u) != ret) {
                    switch (op & ~1u) {
                        case 0x020A6E6E:
                            goto block_0x020A6E6E;
                        case 0x020A6E88:
                            goto block_0x020A6E88;
                        case 0x020A6E9E:
                            goto block_0x020A6E9E;
                        case 0x020A6EA2:
                            goto block_0x020A6EA2;
                    }

                    // The unsigned subtraction wraps for addresses below 0x020A6E52, so only
                    // 0x020A6E52 through 0x020A6EAB, this routine's own range, throw JumpError.
                    if ((op & ~1u) - 0x020A6E52 < 0x5a)
                        throw Recomp.JumpError("FUN_020A6E50", 0x020A6EA0, op);
                    var ret32 = ctx.R14;
                    // Execution continues at the popped address; TailJump then settles against the
                    // saved R14 and the caller's return address.
                    Recomp.IndirectJump(ctx, op);
                    Recomp.TailJump(ctx, ret32, ret);
                }

                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address on
                // return.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (op & 1) << 5, 0xFF);
                return;
            }

        block_0x020A6EA2:
            do {
                Scheduler.Cycles += 1
                    + CPUTiming.FetchCycles(0x020A6EA0, 2, true);
                {
                    const uint result = 0u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    var sp = ctx.R13;
                    ctx.R2 = Memory.Read32(sp);
                    ctx.R3 = Memory.Read32(sp + 4);
                    ctx.R4 = Memory.Read32(sp + 8);
                    var op = Memory.Read32(sp + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(op, (op & 1) != 0);
                    // A match with the caller's address is an ordinary return of 0, restoring the
                    // Thumb bit from bit 0.
                    if ((op & ~1u) == ret) {
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (op & 1) << 5, 0xFF);
                        return;
                    }

                    switch (op & ~1u) {
                        case 0x020A6E6E:
                            goto block_0x020A6E6E;
                        case 0x020A6E88:
                            goto block_0x020A6E88;
                        case 0x020A6E9E:
                            goto block_0x020A6E9E;
                    }

                    if ((op & ~1u) == 0x020A6EA2)
                        continue;
                    // The same range check as the return-1 exit, reported with this exit's
                    // address.
                    if ((op & ~1u) - 0x020A6E52 < 0x5a)
                        throw Recomp.JumpError("FUN_020A6E50", 0x020A6EA4, op);
                    var ret32 = ctx.R14;
                    Recomp.IndirectJump(ctx, op);
                    Recomp.TailJump(ctx, ret32, ret);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (op & 1) << 5, 0xFF);
                    return;
                }
            } while (true);
        }
    }
}
