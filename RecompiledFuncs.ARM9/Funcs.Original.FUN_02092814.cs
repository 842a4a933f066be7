/*
 * Runs a fixed four-pass loop over a table whose entries are 0xb0 bytes apart. For each entry
 * whose signed halfword at +2 is not -1, it updates a 0x70-byte record chosen by that halfword: it
 * copies fields into the record, masks flag bits, and adds a byte to a 16-bit counter capped at
 * 9999. For passes 0 to 2 it also fills a 0x256-byte record and counts, in R4, how many signed
 * byte-table entries are not -1; it may call FUN_020C9F60 with R0=1, R1=0x27, R2=0. After the loop
 * it may set byte-table entry 3 to -1. Each ARM block is an if-arm of one dispatch loop selected
 * by `block`, and every block adds its cycle cost to Scheduler.Cycles. R1–R7 and R14 are pushed on
 * entry and popped on exit, and the popped return address decides where control goes next.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Callers pass arguments and the return address in ctx. R1–R7 and R13 come back as
            /// they were on entry through the pop at 34154768, while R0 holds a scratch value. The
            /// early return after the callee in 34154742 skips that pop.
            /// </summary>
            public static void FUN_02092814(RecompContext ctx)
            {
                // The recorded value is the function's entry address 0x02092814, the same value as
                // the first block.
                Recomp.NoteEntry(34154516U);
                // Bit 0 only marks a Thumb return, so it is cleared here and compared later
                // against the bit-cleared address popped from the stack.
                uint returnAddress = ctx.R14 & 0xfffffffeU;
                uint block = 34154516U;
                // These locals hold intermediate ALU results so the emulated N, Z, C and V flags
                // can be computed from them. The variables sp, frame, target, aligned and link are
                // used only by the prologue and epilogue.
                uint sp;
                uint frame;
                uint product;
                uint shifted;
                uint lhs;
                uint rhs;
                uint diff;
                uint target;
                uint aligned;
                uint link;
                // When an unwound call is resuming, the first of the eight block addresses that
                // TakePendingResume accepts becomes the starting block. If it accepts none,
                // execution starts at the entry block.
                if (Recomp.HasPendingResume)
                {
                    // The order of these checks matters, because TakePendingResume is called on
                    // each address in turn until one succeeds.
                    if (Recomp.TakePendingResume(34154548U)) block = 34154548U;
                    else if (Recomp.TakePendingResume(34154586U)) block = 34154586U;
                    else if (Recomp.TakePendingResume(34154642U)) block = 34154642U;
                    else if (Recomp.TakePendingResume(34154664U)) block = 34154664U;
                    else if (Recomp.TakePendingResume(34154710U)) block = 34154710U;
                    else if (Recomp.TakePendingResume(34154720U)) block = 34154720U;
                    else if (Recomp.TakePendingResume(34154742U)) block = 34154742U;
                    else if (Recomp.TakePendingResume(34154768U)) block = 34154768U;
                }
                // A block that ends by falling through sets `block` and drops into the next if-arm
                // below it. A taken branch sets `block` and uses `continue`. Only the epilogue
                // leaves the loop.
                while (true)
                {
                    if (block == 34154516U)
                    {
                        // Each block first charges the instruction-fetch cycles for its code, then
                        // records the block, and then runs pending scheduler events if the cycle
                        // count has reached NextEvent.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154496U, 6, true) + CPUTiming.FetchCycles(34154528U, 10, true);
                        Recomp.NoteBlock(ctx, 34154516U);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34154516U);
                        }
                        // This is a push of eight words: R1–R7 and then R14 at the highest
                        // address, into a 0x20-byte frame below the old stack pointer. The
                        // epilogue pops them in the same order.
                        sp = ctx.R13;
                        frame = sp - 0x20;
                        Memory.Write32(frame, ctx.R1); /* sp-relative */
                        Memory.Write32(frame + 4, ctx.R2); /* sp-relative */
                        Memory.Write32(frame + 8, ctx.R3); /* sp-relative */
                        Memory.Write32(frame + 12, ctx.R4); /* sp-relative */
                        Memory.Write32(frame + 16, ctx.R5); /* sp-relative */
                        Memory.Write32(frame + 20, ctx.R6); /* sp-relative */
                        Memory.Write32(frame + 24, ctx.R7); /* sp-relative */
                        Memory.Write32(frame + 28, ctx.R14); /* sp-relative */
                        // The cost of eight sequential stores is reduced by what SequentialSaving
                        // returns for this frame.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                        ctx.R13 = sp - 0x20;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154772U);
                        // Each of the three stack slots is first written with 0x256 and then
                        // overwritten. The final values are [sp+8]=0x308, [sp+4]=0x2C8 and
                        // [sp]=0x2C2, and block 34154664 reads them back as offsets.
                        ctx.R0 = 0x256;
                        ctx.R4 = 0;
                        Memory.Write32(ctx.R13 + 8, ctx.R0); /* sp-relative */
                        ctx.R0 = ctx.R0 + 0xb2;
                        Memory.Write32(ctx.R13 + 8, ctx.R0); /* sp-relative */
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154772U);
                        ctx.R0 = 0x256;
                        ctx.R5 = 0;
                        Memory.Write32(ctx.R13 + 4, ctx.R0); /* sp-relative */
                        ctx.R0 = ctx.R0 + 0x72;
                        Memory.Write32(ctx.R13 + 4, ctx.R0); /* sp-relative */
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154772U);
                        ctx.R0 = 0x256;
                        // R7 = 0 - 1 = 0xFFFFFFFF is the -1 sentinel. It matches the sign-extended
                        // halfwords and bytes compared against it later.
                        ctx.R7 = ctx.R4 - 1;
                        Memory.Write32(ctx.R13, ctx.R0); /* sp-relative */
                        ctx.R0 = ctx.R0 + 0x6c;
                        Memory.Write32(ctx.R13, ctx.R0); /* sp-relative */
                        // R4 counts entries that are not -1 and R5 is the pass index; both start
                        // at 0.
                        block = 34154548U;
                    }
                    if (block == 34154548U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154528U, 6, true) + CPUTiming.FetchCycles(34154560U, 3, true);
                        Recomp.NoteBlock(ctx, 34154548U);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34154548U);
                        }
                        // R2 becomes the entry base 35282664 + 0xb0*R5. For example, R5=2 gives
                        // 35282664 + 352 = 35283016. R2 is kept for blocks 34154642 and 34154664.
                        ctx.R0 = 0xb0;
                        ctx.R1 = ctx.R5;
                        product = ctx.R0 * ctx.R1;
                        ctx.R1 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154776U);
                        ctx.R0 = 35282664;
                        ctx.R2 = ctx.R0 + ctx.R1;
                        ctx.R0 = 2;
                        // The halfword is sign-extended, so a stored 0xFFFF equals R7 and the
                        // entry is skipped straight to the loop increment.
                        ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        diff = ctx.R3 - ctx.R7;
                        ctx.Z = diff == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154742U, true);
                            block = 34154742U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154560U, 8, true);
                        // R1 becomes the record base 35261388 + 0x70*R3. For example, R3=5 gives
                        // 35261388 + 560 = 35261948. Every later block uses R1 as this record.
                        ctx.R0 = 0x70;
                        ctx.R1 = ctx.R3;
                        product = ctx.R0 * ctx.R1;
                        ctx.R1 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154780U);
                        ctx.R0 = 35261388;
                        ctx.R1 = ctx.R0 + ctx.R1;
                        // A status byte of 7 at +0xd is reset to 0. Any other value is left alone,
                        // and both paths go on to 34154586.
                        ctx.R0 = Memory.Read8(ctx.R1 + 0xd);
                        diff = ctx.R0 - 7;
                        ctx.Z = diff == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34154560U, 2, true);
                            ctx.R0 = 0;
                            Memory.Write8(ctx.R1 + 0xd, (byte)ctx.R0);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154586U, true);
                        }
                        block = 34154586U;
                    }
                    if (block == 34154586U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154560U, 3, true) + CPUTiming.FetchCycles(34154592U, 0xf, true);
                        // This recomputes the same entry base as R2 into R3. Block 34154664 later
                        // uses R3 with the stack-held offsets.
                        ctx.R0 = 0xb0;
                        ctx.R3 = ctx.R5;
                        product = ctx.R0 * ctx.R3;
                        ctx.R3 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154776U);
                        ctx.R0 = 35282664;
                        ctx.R3 = ctx.R0 + ctx.R3;
                        ctx.R0 = ctx.R3;
                        ctx.R0 = ctx.R0 + 0x48;
                        ctx.R0 = Loads.Halfword(ctx.R0);
                        // The halfword at entry+0x48 goes to record+0x18, and the low three bits
                        // of the word at entry+8 go to record+0xe.
                        ctx.R6 = Loads.Word(ctx.R3 + 8);
                        Memory.Write16(ctx.R1 + 0x18, (ushort)ctx.R0);
                        ctx.R0 = 7;
                        ctx.R0 = ctx.R0 & ctx.R6;
                        Memory.Write8(ctx.R1 + 0xe, (byte)ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154784U);
                        // Only when bit 1 of the word at 35282072+0x74 is clear and record+0xd is
                        // 0 does the next check run.
                        ctx.R0 = 35282072;
                        ctx.R6 = Loads.Word(ctx.R0 + 0x74);
                        ctx.R0 = 2;
                        diff = ctx.R0 & ctx.R6;
                        ctx.Z = diff == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34154592U, 1, true) + CPUTiming.FetchCycles(34154624U, 2, true);
                            ctx.R0 = Memory.Read8(ctx.R1 + 0xd);
                            diff = ctx.R0;
                            ctx.Z = diff == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34154624U, 3, true);
                                ctx.R6 = Memory.Read8(ctx.R1 + 0xe);
                                // A left shift by 31 leaves a nonzero value exactly when bit 0 of
                                // the byte is set. In that case record+0xe is cleared and
                                // record+0x18 is set to 1.
                                shifted = ctx.R6 << 0x1f;
                                ctx.Z = shifted == 0;
                                ctx.R6 = shifted;
                                if (ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34154642U, true);
                                }
                                else
                                {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(34154624U, 4, true);
                                    ctx.R0 = 0;
                                    Memory.Write8(ctx.R1 + 0xe, (byte)ctx.R0);
                                    ctx.R0 = 1;
                                    Memory.Write16(ctx.R1 + 0x18, (ushort)ctx.R0);
                                }
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34154642U, true);
                            }
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154642U, true);
                        }
                        // All three branch outcomes above end here, and each has charged its own
                        // jump or fetch cycles.
                        block = 34154642U;
                    }
                    if (block == 34154642U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154624U, 7, true) + CPUTiming.FetchCycles(34154656U, 3, true);
                        // The byte at entry+0x45 is added to the halfword at record+0x26. The sum
                        // is stored as 16 bits and read back, so the value compared below is the
                        // truncated one.
                        ctx.R6 = ctx.R2;
                        ctx.R6 = ctx.R6 + 0x45;
                        ctx.R0 = Loads.Halfword(ctx.R1 + 0x26);
                        ctx.R6 = Memory.Read8(ctx.R6);
                        ctx.R0 = ctx.R0 + ctx.R6;
                        Memory.Write16(ctx.R1 + 0x26, (ushort)ctx.R0);
                        ctx.R6 = Loads.Halfword(ctx.R1 + 0x26);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154788U);
                        ctx.R0 = 0x270f;
                        lhs = ctx.R6;
                        rhs = ctx.R0;
                        diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        // The branch is skipped when the value is at most 0x270f (9999), unsigned.
                        // For example, 9990 plus 20 stores 10010, which is then replaced by 9999.
                        ctx.C = lhs >= rhs;
                        if ((!ctx.C) || (ctx.Z))
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154664U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34154656U, 1, true);
                            Memory.Write16(ctx.R1 + 0x26, (ushort)ctx.R0);
                        }
                        block = 34154664U;
                    }
                    if (block == 34154664U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154656U, 4, true);
                        // [sp] holds 0x2C2, so this reads the signed halfword at entry+0x2C2. A
                        // value of -1 skips the rest of the pass's copying.
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        diff = ctx.R2 - ctx.R7;
                        ctx.Z = diff == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154720U, true);
                            block = 34154720U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154656U, 2, true);
                        // N equal to V after R5-3 means R5 >= 3 as a signed value, so pass 3 never
                        // runs the copy or counting below.
                        lhs = ctx.R5;
                        rhs = 3;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154720U, true);
                            block = 34154720U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154656U, 6, true) + CPUTiming.FetchCycles(34154688U, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154772U);
                        // R0 becomes 35265420 + 0x256*R2. For example, R2=3 gives 35265420 + 1794
                        // = 35267214.
                        ctx.R0 = 0x256;
                        product = ctx.R2 * ctx.R0;
                        ctx.R0 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154792U);
                        ctx.R2 = 35265420;
                        ctx.R0 = ctx.R2 + ctx.R0;
                        // These use the offsets 0x308 and 0x2C8 held at [sp+8] and [sp+4], added
                        // to the entry base in R3. The halfword at the first goes to +0x12, and
                        // bit 2 of the word at the second goes to +0x10.
                        ctx.R2 = Loads.Word(ctx.R13 + 8);
                        ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
                        Memory.Write16(ctx.R0 + 0x12, (ushort)ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R13 + 4);
                        ctx.R3 = Loads.Word(ctx.R3 + ctx.R2);
                        ctx.R2 = 4;
                        ctx.R2 = ctx.R2 & ctx.R3;
                        Memory.Write8(ctx.R0 + 0x10, (byte)ctx.R2);
                        // When bit 0 of record+0xe is set, the byte at 35256324+R5 is set to 0xFF,
                        // the low byte of R7. The check in the next block then sees -1.
                        ctx.R2 = Memory.Read8(ctx.R1 + 0xe);
                        shifted = ctx.R2 << 0x1f;
                        ctx.Z = shifted == 0;
                        ctx.R2 = shifted;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154710U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34154688U, 2, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34154796U);
                            ctx.R0 = 35256324;
                            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R7);
                        }
                        block = 34154710U;
                    }
                    if (block == 34154710U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154688U, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154796U);
                        ctx.R0 = 35256324;
                        // The byte is sign-extended, so 0xFF compares equal to R7. Only values
                        // other than -1 increment R4.
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
                        diff = ctx.R0 - ctx.R7;
                        ctx.Z = diff == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154720U, true);
                            block = 34154720U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154688U, 1, true);
                        ctx.R4 = ctx.R4 + 1;
                        block = 34154720U;
                    }
                    if (block == 34154720U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154720U, 3, true);
                        // The call below is made only when record+0xd equals 0x37 and bit 0 of
                        // record+0xe is set. Otherwise control goes to the loop increment.
                        ctx.R0 = Memory.Read8(ctx.R1 + 0xd);
                        lhs = ctx.R0;
                        rhs = 0x37;
                        diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154742U, true);
                            block = 34154742U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154720U, 3, true);
                        ctx.R1 = Memory.Read8(ctx.R1 + 0xe);
                        shifted = ctx.R1 << 0x1f;
                        ctx.Z = shifted == 0;
                        // C takes bit 1 of the byte, the last bit shifted out by a left shift of
                        // 31. Z, from the shifted result, is what decides the branch.
                        ctx.C = ((ctx.R1 & 0x2) != 0);
                        ctx.R1 = shifted;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154742U, true);
                            block = 34154742U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154720U, 5, true);
                        // The callee receives R0=1, R1=0x27 and R2=0. The N and Z flags are set as
                        // by a flag-setting move of zero.
                        ctx.R0 = 1;
                        ctx.R1 = 0x27;
                        diff = 0;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.R2 = diff;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34381664U, true);
                        // The link value 34154743 is 34154742 with bit 0 set, so the callee
                        // returns in Thumb state to the loop increment.
                        ctx.R14 = 34154743U;
                        Recomp.PushActiveCall(34154742U);
                        Funcs.FUN_020C9F60(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is in progress and cannot resume at 34154742, this function
                        // returns at once without popping its frame. Otherwise the loop continues
                        // at the increment block.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34154742U)) return;
                        block = 34154742U;
                    }
                    if (block == 34154742U)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154720U, 3, true);
                        // N differing from V after R5-4 means R5 < 4 as a signed value. Passes
                        // therefore run for R5 = 0, 1, 2 and 3.
                        ctx.R5 = ctx.R5 + 1;
                        lhs = ctx.R5;
                        rhs = 4;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154548U, true);
                            block = 34154548U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154720U, 2, true) + CPUTiming.FetchCycles(34154752U, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34154796U);
                        // After the loop, entry 3 of the byte table at 35256324 is read with sign
                        // extension. If it is already -1, nothing more is done.
                        ctx.R2 = 35256324;
                        ctx.R0 = 3;
                        ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
                        // R1 = 3 - 4 = 0xFFFFFFFF, the -1 used for the comparison.
                        ctx.R1 = ctx.R0 - 4;
                        lhs = ctx.R3;
                        rhs = ctx.R1;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154768U, true);
                            block = 34154768U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154752U, 2, true);
                        // A nonzero R4 means at least one of the first three entries was not -1,
                        // and in that case entry 3 is left as it is.
                        lhs = ctx.R4;
                        rhs = 0;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34154768U, true);
                            block = 34154768U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34154752U, 2, true);
                        // R0 = 3 - 4 wraps to 0xFFFFFFFF, so the byte written to entry 3 is 0xFF,
                        // which is -1 when read signed.
                        lhs = ctx.R0;
                        rhs = 4;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 0x1f != 0;
                        ctx.R0 = diff;
                        Memory.Write8(ctx.R2 + 3, (byte)ctx.R0);
                        block = 34154768U;
                    }
                    if (block == 34154768U)
                    {
                        // The extra cycle is charged on top of the fetch cost for this block.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34154752U, 1, true);
                        // This pops the eight words pushed in the entry block. R1–R7 are restored,
                        // and the saved R14 becomes the jump target.
                        sp = ctx.R13;
                        ctx.R1 = Memory.Read32(sp);
                        ctx.R2 = Memory.Read32(sp + 4);
                        ctx.R3 = Memory.Read32(sp + 8);
                        ctx.R4 = Memory.Read32(sp + 12);
                        ctx.R5 = Memory.Read32(sp + 16);
                        ctx.R6 = Memory.Read32(sp + 20);
                        ctx.R7 = Memory.Read32(sp + 24);
                        target = Memory.Read32(sp + 28);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, false);
                        ctx.R13 = sp + 0x20;
                        // Bit 0 of the target selects Thumb or ARM timing for the jump.
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                        aligned = target & 0xfffffffeU;
                        // The usual case is a popped R14 equal to the caller's return address,
                        // which ends the loop.
                        if (aligned == returnAddress) break;
                        // A popped address that names one of this function's own blocks re-enters
                        // the dispatch loop there.
                        if (aligned == 34154548U || aligned == 34154586U || aligned == 34154642U || aligned == 34154664U
                            || aligned == 34154710U || aligned == 34154720U || aligned == 34154742U || aligned == 34154768U)
                        {
                            block = aligned;
                            continue;
                        }
                        // The unsigned subtraction tests 34154518 <= aligned < 34154800, any
                        // address inside this function that is not a known block. The entry
                        // address 34154516 wraps to a large value and is not caught here.
                        if ((aligned - 34154518U) < 282U)
                        {
                            throw Recomp.JumpError("FUN_02092814", 34154768U, target);
                        }
                        // R14 is captured before the indirect jump and passed with returnAddress
                        // to TailJump. The loop then ends, and the Thumb bit is taken from the
                        // target.
                        link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        break;
                    }
                }
                // The Thumb flag, CPSR bit 5, is set from bit 0 of the return address, the same bit
                // that chooses the state on an interworking return.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 0xff);
            }
        }
    }
}
