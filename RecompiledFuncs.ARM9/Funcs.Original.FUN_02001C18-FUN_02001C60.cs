/*
 * Three routines run ARM-style code against a RecompContext register file. Each charges fetch,
 * load and jump costs to Scheduler.Cycles and services events at block start once Cycles reaches
 * NextEvent. Each reads the word at 0x4000400 and tests one bit: when that bit is set the routine
 * returns 0xFFFFFFFF in R0, otherwise it stores values taken from that area through the pointer in
 * R0 (and R1) and returns 0. A pending resume at the inner address skips the test and enters the
 * store loop directly. Returns compare R14 with the link value captured on entry, and any other
 * target is looped, rejected with JumpError, or dispatched through IndirectJump and TailJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Tests bit 14 of the word at R3. When it is clear, bits 8-12 of that word, shifted down
        /// to 0..31, are stored at R0 and 0 is returned; when it is set, 0xFFFFFFFF is returned. A
        /// resumed entry must already have R3 pointing at the word, because the loop reads through
        /// R3 without setting it.
        /// </summary>
        public static void FUN_02001C18(RecompContext ctx)
        {
            NoteEntry(0x2001C18);
            // Bit 0 is cleared so that a return to the same address counts as normal whatever
            // instruction-set bit R14 carries.
            uint entryLR = ctx.R14 & ~1u;
            // When a resume at 0x2001C28 is pending and taken, the test and the entry cycle
            // charges are skipped and control falls straight into the loop.
            if (!HasPendingResume || !TakePendingResume(0x2001C28))
            {
                Scheduler.Cycles += FetchCycles(0x2001C00, 4, true) + FetchCycles(0x2001C20, 1, true);

                NoteBlock(ctx, 0x02001C18);

                // Events are serviced before the block body runs, once the charged cycles reach
                // the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02001C18);
                }

                Scheduler.Cycles += ReadWordCycles(0x2001C38);
                ctx.R3 = 0x4000400u;
                ctx.R2 = Word(ctx.R3);
                // 0x4000400 >> 12 is 0x4000, so the AND tests bit 14 of the loaded word; carry
                // takes bit 11 of R3, which is 0 for this constant.
                uint local1 = ctx.R3 >> 12;
                ctx.C = (ctx.R3 & (uint)0x800) != 0;
                ctx.R1 = local1;
                uint local2 = ctx.R1 & ctx.R2;
                ctx.Z = (local2) == (0);
                // Z set means bit 14 is clear. Only the jump cost is charged, and this branch has
                // no return, so execution falls out of the if into lab_2001c28.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x2001C28, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x2001C20, 3, true);
                    ctx.R0 = 0x0;
                    // R0 becomes 0xFFFFFFFF, so N is set and Z cleared.
                    uint local3 = ~ctx.R0;
                    ctx.N = ((int)(local3)) < (0);
                    ctx.Z = (local3) == (0);
                    ctx.R0 = local3;
                    uint jumpTarget = ctx.R14;
                    Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                    // A target equal to the entry link value is an ordinary return; anything else
                    // is treated as a jump.
                    if ((jumpTarget & ~1u) != entryLR)
                    {
                        if ((jumpTarget & ~1u) == 0x2001C28) goto lab_2001c28;
                        // The unsigned subtraction lets one compare check both bounds, since a
                        // target below 0x2001C1A wraps to a huge value. 0x2001C1A + 0x22 =
                        // 0x2001C3C, so any other target inside this routine is an error.
                        if ((jumpTarget & ~1u) - 0x2001C1A < 0x22) throw JumpError("FUN_02001C18", 0x2001C26, jumpTarget);
                        uint returnLR = ctx.R14;
                        // Other targets run through IndirectJump, and TailJump then gets the R14
                        // seen before that call together with the entry link value.
                        IndirectJump(ctx, jumpTarget);
                        TailJump(ctx, returnLR, entryLR);
                    }

                    // CPSR bit 5, the Thumb state bit, is set from bit 0 of R14, so the state on
                    // return follows the return address's low bit.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
                    return;
                }
            }

        lab_2001c28:
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x2001C20, 8, true);
                ctx.R1 = 0x1F;
                ctx.R2 = Word(ctx.R3);
                ctx.R1 = ctx.R1 << 8;
                // 0x1F << 8 = 0x1F00 keeps bits 8-12. For example, a word of 0xA00 stores 10.
                // Carry takes bit 7 of the masked value, which is always 0 here.
                ctx.R1 = ctx.R1 & ctx.R2;
                uint local1 = ctx.R1 >> 8;
                ctx.C = (ctx.R1 & (uint)0x80) != 0;
                ctx.R1 = local1;
                // The field is stored through the caller's R0, and R0 is then replaced by the
                // result 0.
                Memory.Write32(ctx.R0, ctx.R1);
                uint local2 = 0x0;
                ctx.N = ((int)(local2)) < (0);
                ctx.Z = (local2) == (0);
                ctx.R0 = local2;
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != entryLR)
                {
                    // Continuing re-runs the loop, which re-reads the word and stores again.
                    if ((jumpTarget & ~1u) == 0x2001C28) continue;
                    if ((jumpTarget & ~1u) - 0x2001C1A < 0x22) throw JumpError("FUN_02001C18", 0x2001C36, jumpTarget);
                    uint returnLR = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, returnLR, entryLR);
                }

                break;
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_02001C18, but tests bit 13 and stores that single bit (0 or 1) at R0
        /// when the test finds it clear.
        /// </summary>
        public static void FUN_02001C3C(RecompContext ctx)
        {
            NoteEntry(0x2001C3C);
            uint entryLR = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x2001C4C))
            {
                Scheduler.Cycles += FetchCycles(0x2001C20, 2, true) + FetchCycles(0x2001C40, 3, true);

                NoteBlock(ctx, 0x02001C3C);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02001C3C);
                }

                Scheduler.Cycles += ReadWordCycles(0x2001C5C);
                ctx.R3 = 0x4000400u;
                ctx.R2 = Word(ctx.R3);
                // 0x4000400 >> 13 is 0x2000, selecting bit 13; carry takes bit 11 of R3, which is
                // 0.
                uint local1 = ctx.R3 >> 12;
                ctx.C = (ctx.R3 & (uint)0x800) != 0;
                ctx.R1 = local1;
                uint local2 = ctx.R1 & ctx.R2;
                ctx.Z = (local2) == (0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x2001C4C, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x2001C40, 3, true);
                    ctx.R0 = 0x0;
                    uint local3 = ~ctx.R0;
                    ctx.N = ((int)(local3)) < (0);
                    ctx.Z = (local3) == (0);
                    ctx.R0 = local3;
                    uint jumpTarget = ctx.R14;
                    Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                    if ((jumpTarget & ~1u) != entryLR)
                    {
                        if ((jumpTarget & ~1u) == 0x2001C4C) goto lab_2001c4c;
                        // 0x2001C3E + 0x22 = 0x2001C60, the first address after this routine.
                        if ((jumpTarget & ~1u) - 0x2001C3E < 0x22) throw JumpError("FUN_02001C3C", 0x2001C4A, jumpTarget);
                        uint returnLR = ctx.R14;
                        IndirectJump(ctx, jumpTarget);
                        TailJump(ctx, returnLR, entryLR);
                    }

                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
                    return;
                }
            }

        lab_2001c4c:
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x2001C40, 7, true);
                ctx.R2 = Word(ctx.R3);
                // The mask comes from the fresh read, so the stored value is bit 13 of this read.
                // Carry takes bit 12, which is always clear after masking.
                ctx.R1 = ctx.R3 >> 13;
                ctx.R1 = ctx.R1 & ctx.R2;
                uint local1 = ctx.R1 >> 13;
                ctx.C = (ctx.R1 & (uint)0x1000) != 0;
                ctx.R1 = local1;
                Memory.Write32(ctx.R0, ctx.R1);
                uint local2 = 0x0;
                ctx.N = ((int)(local2)) < (0);
                ctx.Z = (local2) == (0);
                ctx.R0 = local2;
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != entryLR)
                {
                    if ((jumpTarget & ~1u) == 0x2001C4C) continue;
                    if ((jumpTarget & ~1u) - 0x2001C3E < 0x22) throw JumpError("FUN_02001C3C", 0x2001C58, jumpTarget);
                    uint returnLR = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, returnLR, entryLR);
                }

                break;
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Pushes R3 and R4, then tests bit 0 of the word at 0x4000400. When it is clear, the words
        /// at offsets 0x20, 0x24 and 0x28 are copied to R0, R0+4 and R0+8, the word at 0x2C goes to
        /// R1, and 0 is returned; otherwise 0xFFFFFFFF is returned.
        /// </summary>
        public static void FUN_02001C60(RecompContext ctx)
        {
            NoteEntry(0x2001C60);
            uint entryLR = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x2001C72))
            {
                Scheduler.Cycles += FetchCycles(0x2001C60, 6, true);

                NoteBlock(ctx, 0x02001C60);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02001C60);
                }

                uint local1 = ctx.R13;
                uint local2 = local1 - 0x8;
                Memory.Write32(local2, ctx.R3);
                // R3 goes at the lower address and R4 above it, the order both exit paths pop them
                // in.
                Memory.Write32(local2 + 4, ctx.R4);
                // The two consecutive stores are charged less by the amount SequentialSaving
                // returns for their address.
                Scheduler.Cycles -= SequentialSaving(local2, 2, true);
                ctx.R13 = local1 - 0x8;
                Scheduler.Cycles += ReadWordCycles(0x2001C88);
                ctx.R4 = 0x4000400u;
                ctx.R2 = 0x1;
                ctx.R3 = Word(ctx.R4);
                uint local3 = ctx.R3 & ctx.R2;
                ctx.Z = (local3) == (0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x2001C72, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + FetchCycles(0x2001C60, 3, true);
                    uint local4 = ctx.R2;
                    uint local5 = 0x2;
                    // 1 - 2 gives 0xFFFFFFFF. N is set, Z clear, C clear since 1 < 2, and V clear
                    // since (1^2) & (1^0xFFFFFFFF) = 2 is non-negative.
                    uint local6 = local4 - local5;
                    ctx.N = ((int)(local6)) < (0);
                    ctx.Z = (local6) == (0);
                    ctx.C = local4 >= local5;
                    ctx.V = ((int)((local4 ^ local5) & (local4 ^ local6))) < (0);
                    ctx.R0 = local6;
                    uint local7 = ctx.R13;
                    uint local8 = local7;
                    // Both exit paths pop R3 and R4 and raise R13 by 8, undoing the push.
                    ctx.R3 = Memory.Read32(local8);
                    ctx.R4 = Memory.Read32(local8 + 4);
                    Scheduler.Cycles -= SequentialSaving(local8, 2, false);
                    ctx.R13 = local7 + 0x8;
                    uint jumpTarget = ctx.R14;
                    Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                    if ((jumpTarget & ~1u) != entryLR)
                    {
                        if ((jumpTarget & ~1u) == 0x2001C72) goto lab_2001c72;
                        // 0x2001C62 + 0x2A = 0x2001C8C, the end of the range covered by this
                        // routine and its loaded constant.
                        if ((jumpTarget & ~1u) - 0x2001C62 < 0x2A) throw JumpError("FUN_02001C60", 0x2001C70, jumpTarget);
                        uint returnLR = ctx.R14;
                        IndirectJump(ctx, jumpTarget);
                        TailJump(ctx, returnLR, entryLR);
                    }

                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
                    return;
                }
            }

        // Resuming here skips the push and the load of R4, so R4 must already hold the base and
        // R13 must point at the saved pair, because the loop pops 8 bytes.
        lab_2001c72:
            while (true)
            {
                Scheduler.Cycles += 1 + FetchCycles(0x2001C60, 7, true) + FetchCycles(0x2001C80, 4, true);
                ctx.R2 = Word(ctx.R4 + 0x20);
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = Word(ctx.R4 + 0x24);
                Memory.Write32(ctx.R0 + 4, ctx.R2);
                ctx.R2 = Word(ctx.R4 + 0x28);
                Memory.Write32(ctx.R0 + 8, ctx.R2);
                // R0 is overwritten only after its last use as the destination at +8; the fourth
                // word then goes through R1.
                ctx.R0 = Word(ctx.R4 + 0x2C);
                Memory.Write32(ctx.R1, ctx.R0);
                uint local1 = 0x0;
                ctx.N = ((int)(local1)) < (0);
                ctx.Z = (local1) == (0);
                ctx.R0 = local1;
                uint local2 = ctx.R13;
                uint local3 = local2;
                ctx.R3 = Memory.Read32(local3);
                ctx.R4 = Memory.Read32(local3 + 4);
                Scheduler.Cycles -= SequentialSaving(local3, 2, false);
                ctx.R13 = local2 + 0x8;
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != entryLR)
                {
                    // A return into the loop head repeats the copies and pops another 8 bytes from
                    // the stack.
                    if ((jumpTarget & ~1u) == 0x2001C72) continue;
                    if ((jumpTarget & ~1u) - 0x2001C62 < 0x2A) throw JumpError("FUN_02001C60", 0x2001C86, jumpTarget);
                    uint returnLR = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, returnLR, entryLR);
                }

                break;
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
