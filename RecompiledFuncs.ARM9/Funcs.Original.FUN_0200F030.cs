/*
 * Runs the recompiled Thumb routine at 0x0200F030. It writes a number as text backward into a
 * caller buffer that ends at the incoming R2, and returns in R0 a pointer to the first character,
 * or 0 when a 509 limit is exceeded. The entry block saves registers and builds a 64-byte frame,
 * and FUN_02012B74 fills a digit record at SP+20. The byte R6 then picks a 4- or 5-byte literal
 * copy, an exponent layout or a fixed layout. Blocks hand control to each other through the local
 * pc, Leave unwinds the frame, and each block charges its cycles to the ARM9 scheduler.
 */
using System;
using System.Collections.Generic;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Labels at which a pending resume may restart this function; the entry scan takes the
        /// first one that Recomp.TakePendingResume accepts, in array order. Unlike JumpTargets it
        /// also holds the labels that follow calls, such as 0x0200F07E, 0x0200F0C8 and 0x0200F3F4,
        /// since those are the points a call comes back to when execution is resumed after
        /// unwinding.
        /// </summary>
        private static readonly uint[] ResumePoints_0200F030 =
        {
            0x0200F06A, 0x0200F07E, 0x0200F08A, 0x0200F096, 0x0200F0A4, 0x0200F0B6, 0x0200F0BC, 0x0200F0C8, 0x0200F0D6, 0x0200F0E2,
            0x0200F106, 0x0200F126, 0x0200F132, 0x0200F13E, 0x0200F15E, 0x0200F17A, 0x0200F18C, 0x0200F198, 0x0200F1BC, 0x0200F1DC,
            0x0200F1E8, 0x0200F1F4, 0x0200F214, 0x0200F230, 0x0200F260, 0x0200F262, 0x0200F26A, 0x0200F270, 0x0200F280, 0x0200F290,
            0x0200F29A, 0x0200F29C, 0x0200F2A8, 0x0200F2AC, 0x0200F2B8, 0x0200F2BC, 0x0200F2C6, 0x0200F2C8, 0x0200F2CC, 0x0200F2DE,
            0x0200F2F0, 0x0200F2F4, 0x0200F2FE, 0x0200F30A, 0x0200F30E, 0x0200F358, 0x0200F368, 0x0200F37E, 0x0200F386, 0x0200F392,
            0x0200F39E, 0x0200F3AA, 0x0200F3B0, 0x0200F3BC, 0x0200F3C2, 0x0200F3C8, 0x0200F3CE, 0x0200F3D4, 0x0200F3E4, 0x0200F3F4,
            0x0200F402, 0x0200F408, 0x0200F41C, 0x0200F42E, 0x0200F438, 0x0200F43C, 0x0200F446, 0x0200F450, 0x0200F456, 0x0200F460,
            0x0200F46C, 0x0200F472, 0x0200F482, 0x0200F490, 0x0200F494, 0x0200F4A4, 0x0200F4AA, 0x0200F4B2, 0x0200F4BA, 0x0200F4BE,
            0x0200F4C2, 0x0200F4C4
        };

        /// <summary>
        /// Labels that a popped return address may name and still be handled inside the dispatch
        /// loop: when Leave finds the destination here it sets pc to it instead of leaving.
        /// Post-call labels such as 0x0200F07E and 0x0200F2FE are not in this set, so a popped
        /// destination equal to one of them fails the lookup and reaches the in-range error in
        /// Leave.
        /// </summary>
        private static readonly HashSet<uint> JumpTargets_0200F030 = new HashSet<uint>
        {
            0x0200F06A, 0x0200F08A, 0x0200F096, 0x0200F0A4, 0x0200F0B6, 0x0200F0BC, 0x0200F0D6, 0x0200F0E2,
            0x0200F106, 0x0200F126, 0x0200F132, 0x0200F13E, 0x0200F15E, 0x0200F17A, 0x0200F18C, 0x0200F198, 0x0200F1BC, 0x0200F1DC,
            0x0200F1E8, 0x0200F1F4, 0x0200F214, 0x0200F230, 0x0200F260, 0x0200F262, 0x0200F26A, 0x0200F270, 0x0200F280, 0x0200F290,
            0x0200F29A, 0x0200F29C, 0x0200F2A8, 0x0200F2AC, 0x0200F2B8, 0x0200F2BC, 0x0200F2C6, 0x0200F2C8, 0x0200F2CC, 0x0200F2DE,
            0x0200F2F0, 0x0200F2F4, 0x0200F30E, 0x0200F358, 0x0200F368, 0x0200F37E, 0x0200F386, 0x0200F392,
            0x0200F39E, 0x0200F3AA, 0x0200F3B0, 0x0200F3BC, 0x0200F3C2, 0x0200F3C8, 0x0200F3CE, 0x0200F3D4, 0x0200F3E4,
            0x0200F402, 0x0200F408, 0x0200F41C, 0x0200F42E, 0x0200F438, 0x0200F43C, 0x0200F446, 0x0200F450, 0x0200F456, 0x0200F460,
            0x0200F46C, 0x0200F472, 0x0200F482, 0x0200F490, 0x0200F494, 0x0200F4A4, 0x0200F4AA, 0x0200F4B2, 0x0200F4BA, 0x0200F4BE,
            0x0200F4C2, 0x0200F4C4
        };

        /// <summary>
        /// All register and flag state travels through ctx. The inputs it reads are R0 and R1
        /// (passed on as a pair to FUN_02012B74 and FUN_02017F70), R2 (the buffer end), bytes 1 and
        /// 3 of R3, and two words on the caller's stack at entry SP and SP+8. Byte 1 of the first
        /// word selects the layout and the second word is the limit kept at SP+4. On exit R0 and
        /// the N and Z flags are set.
        /// </summary>
        public static void FUN_0200F030(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200F030);
            // R14 with bit 0 cleared is the address this call returns to; Leave compares every
            // popped destination with it to tell an ordinary return from any other jump.
            uint returnAddress = ctx.R14 & ~1u;
            uint pc = 0x0200F030;
            // A pending resume means an unwound call is being restarted; pc moves to the first
            // listed label the runtime claims, and with none claimed execution starts at the entry
            // block.
            if (Recomp.HasPendingResume)
            {
                foreach (uint resume in ResumePoints_0200F030)
                {
                    if (Recomp.TakePendingResume(resume))
                    {
                        pc = resume;
                        break;
                    }
                }
            }

            // Records the block for the runtime and runs due scheduler events once the cycle
            // counter has reached NextEvent. It is called at the head of blocks that loops branch
            // back to, so the digit loops below cannot run many iterations without events being
            // serviced.
            void CheckEvents(uint address)
            {
                Recomp.NoteBlock(ctx, address);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, address);
            }

            // Sets N, Z, C and V as an ARM CMP a, b does: C means no borrow (a >= b unsigned) and
            // V is signed overflow of a - b. Example: a = 5, b = 7 gives d = 0xFFFFFFFE, so N = 1,
            // Z = 0, C = 0, and V = 0 because (5 ^ 7) & (5 ^ d) = 2 is not negative; N != V then
            // reads as signed less-than.
            void Compare(uint a, uint b)
            {
                uint d = a - b;
                ctx.N = (int)d < 0; ctx.Z = d == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ d)) < 0;
            }

            // Same subtraction as Compare but C is left alone, so a carry set earlier survives;
            // used where only signed tests (Z, N, V) follow.
            void CompareNZV(uint a, uint b)
            {
                uint d = a - b;
                ctx.N = (int)d < 0; ctx.Z = d == 0; ctx.V = (int)((a ^ b) & (a ^ d)) < 0;
            }

            // Updates only N and V, leaving Z and C as they were, so callers use it solely for
            // signed less-than (N != V) or greater-or-equal (N == V) tests.
            void CompareNV(uint a, uint b)
            {
                uint d = a - b;
                ctx.N = (int)d < 0; ctx.V = (int)((a ^ b) & (a ^ d)) < 0;
            }

            // Copies count bytes from R2 + i to R0 + i in ascending order through R1, so R1 ends
            // holding the last byte copied while R0 and R2 are unchanged. With count 0 nothing is
            // copied and R1 keeps its old value.
            void CopyBytes(uint count)
            {
                for (uint i = 0; i < count; i++)
                {
                    ctx.R1 = Memory.Read8(ctx.R2 + i);
                    Memory.Write8(ctx.R0 + i, (byte)ctx.R1);
                }
            }

            // Sets R1 to the table halfword at index R6 masked with 2 << 8 = 0x200, so R1 is
            // nonzero only when that bit of the entry is set; R2 is left holding the whole entry.
            // Every caller reaches this only after checking R6 < 128, so the index stays within
            // entries 0 to 127.
            void LoadCharClass()
            {
                // Charges the literal-pool read that supplies the table base.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616692);
                ctx.R1 = 34481144;
                // Halfword entries, so the byte offset is R6 * 2; for example R6 = 65 reads the
                // entry at base + 130.
                ctx.R2 = ctx.R6 << 1;
                ctx.R2 = Loads.Halfword(ctx.R1 + ctx.R2);
                ctx.R1 = 2;
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = ctx.R1 & ctx.R2;
            }

            // Unwinds the frame and decides where control goes next. Callers first add 64 to R13,
            // so on entry R13 must point at the saved R3 of the second push. It returns true when
            // the popped destination is a label of this function, telling the caller to break and
            // run that label, and false when the routine is finished and the caller must return.
            bool Leave(uint site)
            {
                // R3-R7 come back from five consecutive words, matching the six-word push at entry
                // minus the link word.
                uint _rp_pop = ctx.R13;
                uint _sa_pop = _rp_pop;
                ctx.R3 = Memory.Read32(_sa_pop);
                ctx.R4 = Memory.Read32(_sa_pop + 4);
                ctx.R5 = Memory.Read32(_sa_pop + 8);
                ctx.R6 = Memory.Read32(_sa_pop + 12);
                ctx.R7 = Memory.Read32(_sa_pop + 16);
                // The five-word block load is charged like the pushes: the SequentialSaving amount
                // is subtracted from the cycle counter.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa_pop, 5, false);
                ctx.R13 = _rp_pop + 20;
                uint _rp_ret = ctx.R13;
                // The word after R7 is the R14 pushed at entry, popped into R3, so R3 comes back
                // as the return address rather than the caller's R3.
                ctx.R3 = Memory.Read32(_rp_ret);
                ctx.R13 = _rp_ret + 4;
                // Skips the four words of R0-R3 saved by the first push, leaving R13 40 bytes
                // above its value on entry to Leave, which is the caller's SP.
                ctx.R13 = ctx.R13 + 16;
                uint _t = ctx.R3;
                // The branch cost depends on bit 0 of the popped value, which marks Thumb state.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                uint destination = _t & ~1u;
                // A destination equal to the entry return address is a plain return and goes
                // straight to the T-bit update; anything else is a jump taken through the popped
                // value.
                if (destination != returnAddress)
                {
                    if (JumpTargets_0200F030.Contains(destination))
                    {
                        pc = destination;
                        return true;
                    }
                    // Unsigned subtraction makes this one range test: destinations from 0x0200F032
                    // through 0x0200F032 + 1185 = 0x0200F4D3 lie inside this routine but are not
                    // known labels, so they raise an error. Addresses below 0x0200F032 wrap to
                    // large values and pass on.
                    if (destination - 0x0200F032 < 1186) throw Recomp.JumpError("FUN_0200F030", site, _t);
                    // Any other destination runs as an indirect jump, after which TailJump is
                    // given the R14 value saved before that jump and this call's return address.
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _lr, returnAddress);
                }
                // The CPSR T bit (bit 5) is taken from bit 0 of the popped
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t & 1) << 5), 255);
                return false;
            }

            // Dispatch loop: each case is one block. A block sets pc and breaks to continue, and
            // returns only when Leave reports the routine is done or when a call is unwinding past
            // this function.
            while (true)
            {
                switch (pc)
                {
                    case 0x0200F030:
                    {
                        // Charges fetch cycles for the instructions in this block; every block
                        // does the same for its own span and adds JumpCycles when a branch is
                        // taken.
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33615904, 8, true) + CPUTiming.FetchCycles(33615936, 15, true);
                        CheckEvents(0x0200F030);
                        // Entry pushes R0-R3 below the caller's SP (16 bytes), then R3-R7 and R14
                        // (24 bytes), then reserves a 64-byte local frame. Relative to the new
                        // R13, locals are 0-63, saved R3-R7 and R14 are 64-87, saved R0-R3 are
                        // 88-103, and the caller's stack starts at 104.
                        uint _rp = ctx.R13;
                        uint _sa = _rp - 16;
                        Memory.Write32(_sa, ctx.R0);
                        Memory.Write32(_sa + 4, ctx.R1);
                        Memory.Write32(_sa + 8, ctx.R2);
                        Memory.Write32(_sa + 12, ctx.R3);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 4, true);
                        ctx.R13 = _rp - 16;
                        uint _rp_12202 = ctx.R13;
                        uint _sa_12202 = _rp_12202 - 24;
                        Memory.Write32(_sa_12202, ctx.R3);
                        Memory.Write32(_sa_12202 + 4, ctx.R4);
                        Memory.Write32(_sa_12202 + 8, ctx.R5);
                        Memory.Write32(_sa_12202 + 12, ctx.R6);
                        Memory.Write32(_sa_12202 + 16, ctx.R7);
                        Memory.Write32(_sa_12202 + 20, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa_12202, 6, true);
                        ctx.R13 = _rp_12202 - 24;
                        // Locals used below: SP+0 buffer end (incoming R2), SP+4 the limit word,
                        // SP+8 and SP+12 bytes 3 and 1 of incoming R3, SP+16 the exponent sign
                        // byte, and a record at SP+20 (R4). In that record byte +4 and halfword +6
                        // are tested, byte +8 is the digit count and the digit bytes start at +9.
                        ctx.R13 = ctx.R13 - 64;
                        // R5 and R7 keep incoming R0 and R1 so the later calls to FUN_02012B74 and
                        // FUN_02017F70 receive the same pair.
                        ctx.R5 = ctx.R0;
                        // SP+112 is the caller's stack word at entry SP+8; copied to SP+4, it is
                        // compared with 509 and with the digit count and sizes the padding.
                        ctx.R0 = Loads.Word(ctx.R13 + 112);
                        ctx.R7 = ctx.R1;
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        ctx.R0 = ctx.R13 + 104;
                        // R6 is byte 1 of the caller's stack word at entry SP; it picks the layout
                        // once the digits are known.
                        ctx.R6 = Memory.Read8(ctx.R0 + 1);
                        ctx.R0 = ctx.R13 + 100;
                        ctx.R0 = ctx.R0 + 3;
                        // Byte 3 of the incoming R3 (saved at SP+100), stored at SP+8; later
                        // blocks test it only for zero, when deciding on the byte 46 and on the
                        // digit counts in the 103/71 path.
                        ctx.R0 = Memory.Read8(ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616688);
                        ctx.R1 = 509;
                        ctx.R4 = ctx.R13 + 20;
                        Memory.Write32(ctx.R13 + 8, ctx.R0);
                        ctx.R0 = ctx.R13 + 100;
                        ctx.R0 = ctx.R0 + 1;
                        // Byte 1 of the incoming R3, stored at SP+12; when record byte +4 is zero,
                        // value 1 prefixes 43 and value 2 prefixes 32.
                        ctx.R0 = Memory.Read8(ctx.R0);
                        // SP+0 keeps the buffer end for every later block: results are written
                        // downward from the byte just below it, and the 509 checks measure against
                        // it.
                        Memory.Write32(ctx.R13, ctx.R2);
                        Memory.Write32(ctx.R13 + 12, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        // Signed test: a limit above 509 returns R0 = 0 at once without writing
                        // the buffer; for example 600 fails and 509 proceeds to 0x0200F06A.
                        Compare(ctx.R0, ctx.R1);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33615978, true);
                            pc = 0x0200F06A;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615936, 1, true) + CPUTiming.FetchCycles(33615968, 5, true);
                        ctx.R13 = ctx.R13 + 64;
                        // Z is set and N cleared as moving 0 into R0 with flags would; R0 = 0 is
                        // the failure result.
                        ctx.N = false; ctx.Z = true; ctx.R0 = 0;
                        // Leave returns true only when the popped destination is one of this
                        // function's labels; otherwise the routine has finished and this call
                        // returns.
                        if (Leave(0x0200F068)) break;
                        return;
                    }
                    case 0x0200F06A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33615968, 10, true);
                        ctx.R0 = 0;
                        // Prepares the record at SP+20: byte 0 cleared and halfword +2 set to 32,
                        // before FUN_02012B74 is called with R0 = record, R1 and R2 = incoming R0
                        // and R1, and R3 = SP+24 (record +4).
                        Memory.Write8(ctx.R4, (byte)ctx.R0);
                        ctx.R0 = 32;
                        Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                        ctx.R0 = ctx.R13 + 20;
                        ctx.R1 = ctx.R5;
                        // Flags follow moving R7 into R2 with flags set: N and Z from R7, C and V
                        // cleared.
                        ctx.N = (int)ctx.R7 < 0; ctx.Z = ctx.R7 == 0; ctx.C = false; ctx.V = false;
                        ctx.R2 = ctx.R7;
                        ctx.R3 = ctx.R13 + 24;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33631092, true);
                        // The odd return value marks Thumb state; the even label 0x0200F07E is
                        // where execution continues after the call.
                        ctx.R14 = 0x0200F07F;
                        Recomp.PushActiveCall(0x0200F07E);
                        Funcs.FUN_02012B74(ctx);
                        Recomp.PopActiveCall();
                        // If a call below is unwinding and this label is not the one being
                        // resumed, return so the unwind continues outward; otherwise carry on
                        // after the call.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F07E)) return;
                        pc = 0x0200F07E;
                        break;
                    }
                    case 0x0200F07E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33615968, 1, true) + CPUTiming.FetchCycles(33616000, 5, true);
                        // R0 = SP+29 + count, one past the last digit byte stored from record +9,
                        // so the trim loop can walk backward.
                        ctx.R1 = ctx.R13 + 28;
                        ctx.R0 = Memory.Read8(ctx.R4 + 8);
                        ctx.R1 = ctx.R1 + 1;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        // R1 = 6 is the record offset of the halfword that each trimmed digit
                        // increments.
                        ctx.R1 = 6;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616022, true);
                        pc = 0x0200F096;
                        break;
                    }
                    case 0x0200F08A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616000, 6, true);
                        // Drops one trailing digit: count goes down by one and halfword +6 goes up
                        // by one. Example: digits 1200 with count 4 and halfword 0 leave digits
                        // 12, count 2, halfword 2.
                        CheckEvents(0x0200F08A);
                        ctx.R2 = Memory.Read8(ctx.R4 + 8);
                        ctx.R2 = ctx.R2 - 1;
                        Memory.Write8(ctx.R4 + 8, (byte)ctx.R2);
                        ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                        ctx.R2 = ctx.R2 + 1;
                        Memory.Write16(ctx.R4 + 6, (ushort)ctx.R2);
                        pc = 0x0200F096;
                        break;
                    }
                    case 0x0200F096:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616000, 3, true);
                        ctx.R2 = Memory.Read8(ctx.R4 + 8);
                        // Z and C as from CMP count, 1: the loop stops once count <= 1 unsigned,
                        // so at least one digit always remains; otherwise it stops at the first
                        // byte from the end that is not 48 (ASCII '0').
                        ctx.Z = ctx.R2 - 1 == 0; ctx.C = ctx.R2 >= 1;
                        if (!ctx.C || ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616036, true);
                            pc = 0x0200F0A4;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616000, 2, true) + CPUTiming.FetchCycles(33616032, 2, true);
                        ctx.R0 = ctx.R0 - 1;
                        ctx.R2 = Memory.Read8(ctx.R0);
                        ctx.Z = ctx.R2 - 48 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616010, true);
                            pc = 0x0200F08A;
                            break;
                        }
                        pc = 0x0200F0A4;
                        break;
                    }
                    case 0x0200F0A4:
                    {
                        // The first digit byte at record +9 picks the path: 48 zeroes halfword +6
                        // and goes to the numeric layout, 73 and 78 take the literal-copy paths,
                        // and any other byte goes straight to the numeric layout at 0x0200F230.
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 4, true);
                        ctx.R4 = ctx.R13 + 20;
                        ctx.R0 = Memory.Read8(ctx.R4 + 9);
                        ctx.Z = ctx.R0 - 48 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616054, true);
                            pc = 0x0200F0B6;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 2, true);
                        ctx.Z = ctx.R0 - 73 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616060, true);
                            pc = 0x0200F0BC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 2, true);
                        ctx.Z = ctx.R0 - 78 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616250, true);
                            pc = 0x0200F17A;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616432, true);
                        pc = 0x0200F230;
                        break;
                    }
                    case 0x0200F0B6:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 3, true);
                        ctx.R0 = 0;
                        // A leading 48 means the digit string is zero, so halfword +6 is forced to
                        // 0 before the layout step adds count - 1 to it.
                        Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616432, true);
                        pc = 0x0200F230;
                        break;
                    }
                    case 0x0200F0BC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616032, 2, true) + CPUTiming.FetchCycles(33616064, 4, true);
                        // FUN_02017F70 receives the incoming R0 and R1 pair with R2 = R3 = 0; only
                        // its carry result is used, to choose between the 5-byte and 4-byte
                        // copies.
                        ctx.R0 = ctx.R5;
                        ctx.C = false; ctx.V = false;
                        ctx.R1 = ctx.R7;
                        ctx.R2 = 0;
                        ctx.N = false; ctx.Z = true; ctx.R3 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33652592, false);
                        ctx.R14 = 0x0200F0C9;
                        Recomp.PushActiveCall(0x0200F0C8);
                        Funcs.FUN_02017F70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F0C8)) return;
                        pc = 0x0200F0C8;
                        break;
                    }
                    case 0x0200F0C8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616064, 1, true);
                        // Carry set from FUN_02017F70 takes the 4-byte copies at 0x0200F126; carry
                        // clear takes the 5-byte copies.
                        if (ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616166, true);
                            pc = 0x0200F126;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616064, 4, true);
                        // R0 = buffer end - 5, the start of a 5-byte copy; CopyBytes leaves R0
                        // alone, so this pointer is also what the routine returns.
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R0 - 5;
                        // Unsigned R6 >= 128 skips the table lookup and takes R1 = 0, the same
                        // result as a clear 0x200 bit.
                        ctx.C = ctx.R6 >= 128;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616086, true);
                            pc = 0x0200F0D6;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616064, 2, true);
                        ctx.R1 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616098, true);
                        pc = 0x0200F0E2;
                        break;
                    }
                    case 0x0200F0D6:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616064, 5, true) + CPUTiming.FetchCycles(33616096, 1, true);
                        LoadCharClass();
                        pc = 0x0200F0E2;
                        break;
                    }
                    case 0x0200F0E2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616096, 2, true);
                        // A nonzero class bit copies from the literal at 34579496, a zero bit from
                        // the one at 34579504; both copies are 5 bytes.
                        Compare(ctx.R1, 0);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616134, true);
                            pc = 0x0200F106;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616096, 13, true) + CPUTiming.FetchCycles(33616128, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616696);
                        ctx.R2 = 34579496;
                        // The local frame is dropped before copying because Leave expects R13 at
                        // the saved registers; the copy itself writes only through R0 and R2.
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(5);
                        if (Leave(0x0200F104)) break;
                        return;
                    }
                    case 0x0200F106:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616128, 13, true) + CPUTiming.FetchCycles(33616160, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616700);
                        ctx.R2 = 34579504;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(5);
                        if (Leave(0x0200F124)) break;
                        return;
                    }
                    case 0x0200F126:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616160, 4, true);
                        // Same choice as the 5-byte path, but 4 bytes are written starting at
                        // buffer end - 4, from the literals at 34579512 or 34579516.
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R0 - 4;
                        ctx.C = ctx.R6 >= 128;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616178, true);
                            pc = 0x0200F132;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616160, 2, true);
                        ctx.R1 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616190, true);
                        pc = 0x0200F13E;
                        break;
                    }
                    case 0x0200F132:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616160, 6, true);
                        LoadCharClass();
                        pc = 0x0200F13E;
                        break;
                    }
                    case 0x0200F13E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616160, 1, true) + CPUTiming.FetchCycles(33616192, 1, true);
                        Compare(ctx.R1, 0);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616222, true);
                            pc = 0x0200F15E;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616192, 14, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616704);
                        ctx.R2 = 34579512;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(4);
                        if (Leave(0x0200F15C)) break;
                        return;
                    }
                    case 0x0200F15E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616192, 1, true) + CPUTiming.FetchCycles(33616224, 13, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616708);
                        ctx.R2 = 34579516;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(4);
                        if (Leave(0x0200F178)) break;
                        return;
                    }
                    case 0x0200F17A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616224, 3, true);
                        // For first byte 78 the record byte +4 decides the size: zero goes to the
                        // 4-byte copies at 0x0200F1DC, nonzero to the 5-byte copies, and each is
                        // then split again by the R6 class bit.
                        ctx.R0 = Memory.Read8(ctx.R4 + 4);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616348, true);
                            pc = 0x0200F1DC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616256, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R0 - 5;
                        ctx.C = ctx.R6 >= 128;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616268, true);
                            pc = 0x0200F18C;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616256, 2, true);
                        ctx.R1 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616280, true);
                        pc = 0x0200F198;
                        break;
                    }
                    case 0x0200F18C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616256, 6, true);
                        LoadCharClass();
                        pc = 0x0200F198;
                        break;
                    }
                    case 0x0200F198:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616256, 2, true);
                        Compare(ctx.R1, 0);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616316, true);
                            pc = 0x0200F1BC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616256, 2, true) + CPUTiming.FetchCycles(33616288, 14, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616712);
                        ctx.R2 = 34579520;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(5);
                        if (Leave(0x0200F1BA)) break;
                        return;
                    }
                    case 0x0200F1BC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616288, 2, true) + CPUTiming.FetchCycles(33616320, 14, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616716);
                        ctx.R2 = 34579528;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(5);
                        if (Leave(0x0200F1DA)) break;
                        return;
                    }
                    case 0x0200F1DC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616320, 2, true) + CPUTiming.FetchCycles(33616352, 2, true);
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R0 - 4;
                        ctx.C = ctx.R6 >= 128;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616360, true);
                            pc = 0x0200F1E8;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616352, 2, true);
                        ctx.R1 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616372, true);
                        pc = 0x0200F1F4;
                        break;
                    }
                    case 0x0200F1E8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616352, 6, true);
                        LoadCharClass();
                        pc = 0x0200F1F4;
                        break;
                    }
                    case 0x0200F1F4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616352, 2, true);
                        Compare(ctx.R1, 0);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616404, true);
                            pc = 0x0200F214;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616352, 4, true) + CPUTiming.FetchCycles(33616384, 10, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616720);
                        ctx.R2 = 34579536;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(4);
                        if (Leave(0x0200F212)) break;
                        return;
                    }
                    case 0x0200F214:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616384, 6, true) + CPUTiming.FetchCycles(33616416, 8, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616724);
                        ctx.R2 = 34579540;
                        ctx.R13 = ctx.R13 + 64;
                        CopyBytes(4);
                        if (Leave(0x0200F22E)) break;
                        return;
                    }
                    case 0x0200F230:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616416, 8, true) + CPUTiming.FetchCycles(33616448, 6, true);
                        // Halfword +6 becomes itself plus count - 1, with count - 1 sign-extended
                        // from 16 bits by the shift pair. Example: digits 1234 (count 4) with
                        // halfword 0 give 0 + 3 = 3.
                        ctx.R0 = 6;
                        ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R0 = Memory.Read8(ctx.R4 + 8);
                        ctx.R0 = ctx.R0 - 1;
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        ctx.R0 = ctx.R1 + ctx.R0;
                        Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13);
                        // R5 = buffer end - 1 receives the terminating 0 byte; every later write
                        // pre-decrements R5, so the text ends just before the terminator and R5
                        // always points at its first character.
                        ctx.R5 = ctx.R0 - 1;
                        ctx.R0 = 0;
                        Memory.Write8(ctx.R5, (byte)ctx.R0);
                        // Dispatch on R6: 101 and 69 go to the exponent layout at 0x0200F2CC, 102
                        // and 70 to the fixed layout through 0x0200F2C6, and 103 and 71 to
                        // 0x0200F270, which picks one of the two. Any other value goes to
                        // 0x0200F4C4 and returns a pointer to the lone terminator.
                        CompareNZV(ctx.R6, 101);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616482, true);
                            pc = 0x0200F262;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 1, true);
                        // Not greater than 101 with N == V means equal to 101.
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616588, true);
                            pc = 0x0200F2CC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 2, true);
                        // Below 101, values above 71 or below 69 have no layout and go to
                        // 0x0200F260.
                        CompareNZV(ctx.R6, 71);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616480, true);
                            pc = 0x0200F260;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 2, true);
                        CompareNZV(ctx.R6, 69);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616480, true);
                            pc = 0x0200F260;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 1, true);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616588, true);
                            pc = 0x0200F2CC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 2, true);
                        ctx.Z = ctx.R6 - 70 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616582, true);
                            pc = 0x0200F2C6;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616448, 2, true);
                        ctx.Z = ctx.R6 - 71 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616496, true);
                            pc = 0x0200F270;
                            break;
                        }
                        pc = 0x0200F260;
                        break;
                    }
                    case 0x0200F260:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617092, true);
                        pc = 0x0200F4C4;
                        break;
                    }
                    case 0x0200F262:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 2, true);
                        // Above 101, 102 goes to 0x0200F2C6 and 103 to 0x0200F270; every other
                        // value goes to 0x0200F4C4.
                        CompareNZV(ctx.R6, 102);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616490, true);
                            pc = 0x0200F26A;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 1, true);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616582, true);
                            pc = 0x0200F2C6;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617092, true);
                        pc = 0x0200F4C4;
                        break;
                    }
                    case 0x0200F26A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 2, true);
                        ctx.Z = ctx.R6 - 103 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616496, true);
                            pc = 0x0200F270;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617092, true);
                        pc = 0x0200F4C4;
                        break;
                    }
                    case 0x0200F270:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 4, true);
                        // In the 103/71 path, when count exceeds the SP+4 limit, FUN_0200EF80 is
                        // called with R0 = record +4 and R1 = limit before halfword +6 is read;
                        // the following blocks re-read the halfword and count from the record.
                        ctx.R1 = Memory.Read8(ctx.R4 + 8);
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        Compare(ctx.R1, ctx.R0);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616512, true);
                            pc = 0x0200F280;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616480, 4, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R0 = ctx.R13 + 24;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33615744, true);
                        ctx.R14 = 0x0200F281;
                        Recomp.PushActiveCall(0x0200F280);
                        Funcs.FUN_0200EF80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F280)) return;
                        pc = 0x0200F280;
                        break;
                    }
                    case 0x0200F280:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 5, true);
                        // R1 = 6 - 10 = -4 (0xFFFFFFFC, tested signed). A halfword below -4, or
                        // one not below the limit, selects the exponent layout at 0x0200F290;
                        // otherwise the fixed layout at 0x0200F2AC. Example: with limit 6,
                        // halfword 2 takes the fixed layout, and 7 or -5 the exponent layout.
                        ctx.R1 = 6;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                        ctx.R1 = ctx.R1 - 10;
                        CompareNV(ctx.R0, ctx.R1);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616528, true);
                            pc = 0x0200F290;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        CompareNV(ctx.R0, ctx.R1);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616556, true);
                            pc = 0x0200F2AC;
                            break;
                        }
                        pc = 0x0200F290;
                        break;
                    }
                    case 0x0200F290:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 3, true);
                        // Exponent layout chosen: the new SP+4 is the limit minus one when SP+8 is
                        // nonzero, else count minus one. R6 is rewritten to 101 if it was 103 and
                        // to 69 otherwise, so 0x0200F2CC handles an ordinary 101 or 69 request.
                        // Example: limit 6, count 3, SP+8 zero gives SP+4 = 2.
                        ctx.R0 = Loads.Word(ctx.R13 + 8);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616538, true);
                            pc = 0x0200F29A;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 2, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616540, true);
                        pc = 0x0200F29C;
                        break;
                    }
                    case 0x0200F29A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 1, true);
                        ctx.R0 = Memory.Read8(ctx.R4 + 8);
                        pc = 0x0200F29C;
                        break;
                    }
                    case 0x0200F29C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616512, 2, true) + CPUTiming.FetchCycles(33616544, 2, true);
                        ctx.R0 = ctx.R0 - 1;
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        ctx.Z = ctx.R6 - 103 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616552, true);
                            pc = 0x0200F2A8;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 2, true);
                        ctx.R6 = 101;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616588, true);
                        pc = 0x0200F2CC;
                        break;
                    }
                    case 0x0200F2A8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 2, true);
                        ctx.R6 = 69;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616588, true);
                        pc = 0x0200F2CC;
                        break;
                    }
                    case 0x0200F2AC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 3, true);
                        // Fixed layout chosen: with SP+8 nonzero the new SP+4 is limit - (halfword
                        // + 1); otherwise it is count - (halfword + 1), floored at 0 through
                        // 0x0200F2C8. Example: count 3 and halfword 0 give 2, while count 1 and
                        // halfword 2 give -2, which becomes 0.
                        ctx.R1 = Loads.Word(ctx.R13 + 8);
                        ctx.Z = ctx.R1 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616572, true);
                            pc = 0x0200F2BC;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 3, true);
                        ctx.R1 = ctx.R0 + 1;
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        ctx.R0 = ctx.R0 - ctx.R1;
                        pc = 0x0200F2B8;
                        break;
                    }
                    case 0x0200F2B8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 2, true);
                        CheckEvents(0x0200F2B8);
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616852, true);
                        pc = 0x0200F3D4;
                        break;
                    }
                    case 0x0200F2BC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616544, 2, true) + CPUTiming.FetchCycles(33616576, 3, true);
                        ctx.R1 = Memory.Read8(ctx.R4 + 8);
                        ctx.R0 = ctx.R0 + 1;
                        // The difference is stored even when negative; the N branch then
                        // overwrites SP+4 with 0 through 0x0200F2C8 and 0x0200F2B8.
                        uint _d = ctx.R1 - ctx.R0;
                        ctx.N = (int)_d < 0;
                        ctx.R0 = _d;
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        if (ctx.N)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616584, true);
                            pc = 0x0200F2C8;
                            break;
                        }
                        pc = 0x0200F2C6;
                        break;
                    }
                    case 0x0200F2C6:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616576, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616852, true);
                        pc = 0x0200F3D4;
                        break;
                    }
                    case 0x0200F2C8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616576, 2, true);
                        ctx.R0 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616568, true);
                        pc = 0x0200F2B8;
                        break;
                    }
                    case 0x0200F2CC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616576, 6, true);
                        // Exponent layout: when count is above SP+4 + 1, FUN_0200EF80 is called
                        // with R0 = record +4 and R1 = SP+4 + 1, already in R1 from the compare.
                        ctx.R4 = ctx.R13 + 20;
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        ctx.R2 = Memory.Read8(ctx.R4 + 8);
                        ctx.R1 = ctx.R0 + 1;
                        Compare(ctx.R2, ctx.R1);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616606, true);
                            pc = 0x0200F2DE;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616576, 3, true);
                        ctx.R0 = ctx.R13 + 24;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33615744, true);
                        ctx.R14 = 0x0200F2DF;
                        Recomp.PushActiveCall(0x0200F2DE);
                        Funcs.FUN_0200EF80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F2DE)) return;
                        pc = 0x0200F2DE;
                        break;
                    }
                    case 0x0200F2DE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616576, 1, true) + CPUTiming.FetchCycles(33616608, 5, true);
                        ctx.R0 = 6;
                        // R4 takes the signed halfword +6 and SP+16 holds its sign byte: 43 when
                        // it is not negative; when it is negative, 45 is stored and R4 is negated.
                        // Example: -12 stores 45 and leaves R4 = 12.
                        ctx.R4 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R0 = 43;
                        Memory.Write32(ctx.R13 + 16, ctx.R0);
                        CompareNV(ctx.R4, 0);
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616624, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616608, 3, true);
                            ctx.R0 = 45;
                            ctx.R4 = 0 - ctx.R4;
                            Memory.Write32(ctx.R13 + 16, ctx.R0);
                        }
                        pc = 0x0200F2F0;
                        break;
                    }
                    case 0x0200F2F0:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616608, 2, true);
                        // R7 counts the exponent digits written. The loop at 0x0200F30E runs while
                        // R4 is nonzero or fewer than 2 digits exist, so the exponent always has
                        // at least two digits. Example: 5 writes 5 then 0, giving 05 in reading
                        // order, and 123 writes three digits.
                        ctx.R7 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616654, true);
                        pc = 0x0200F30E;
                        break;
                    }
                    case 0x0200F2F4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616608, 5, true);
                        CheckEvents(0x0200F2F4);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 10;
                        Compare(ctx.R5, 1);
                        // R5 steps down before each digit so the exponent grows leftward; the
                        // Compare with 1 only sets the flags a flag-setting subtract of 1 from R5
                        // would.
                        ctx.R5 = ctx.R5 - 1;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
                        ctx.R14 = 0x0200F2FF;
                        Recomp.PushActiveCall(0x0200F2FE);
                        // FUN_020185E8 is called twice with R0 = R4 and R1 = 10: R1 + 48 from the
                        // first call is written as the digit, and R0 from the second becomes the
                        // next R4, so digits come out least significant first as the buffer fills
                        // downward.
                        Funcs.FUN_020185E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F2FE)) return;
                        pc = 0x0200F2FE;
                        break;
                    }
                    case 0x0200F2FE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616608, 1, true) + CPUTiming.FetchCycles(33616640, 5, true);
                        ctx.R1 = ctx.R1 + 48;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        ctx.C = false; ctx.V = false;
                        ctx.R0 = ctx.R4;
                        ctx.N = false; ctx.Z = false; ctx.R1 = 10;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
                        ctx.R14 = 0x0200F30B;
                        Recomp.PushActiveCall(0x0200F30A);
                        Funcs.FUN_020185E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F30A)) return;
                        pc = 0x0200F30A;
                        break;
                    }
                    case 0x0200F30A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616640, 2, true);
                        ctx.R4 = ctx.R0;
                        ctx.R7 = ctx.R7 + 1;
                        pc = 0x0200F30E;
                        break;
                    }
                    case 0x0200F30E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616640, 2, true);
                        ctx.Z = ctx.R4 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616628, true);
                            pc = 0x0200F2F4;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616640, 2, true);
                        CompareNV(ctx.R7, 2);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616628, true);
                            pc = 0x0200F2F4;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616640, 5, true) + CPUTiming.FetchCycles(33616672, 7, true);
                        // After the exponent digits, the sign byte from SP+16 goes just below them
                        // and R6 (101 or 69) below that, with R5 ending on R6.
                        ctx.R1 = Loads.Word(ctx.R13 + 16);
                        ctx.R2 = ctx.R5 - 1;
                        Memory.Write8(ctx.R2, (byte)ctx.R1);
                        ctx.R5 = ctx.R5 - 2;
                        // R2 = bytes from R5 to the buffer end plus SP+4; more than 509 returns R0
                        // = 0 at 0x0200F358. Example: exponent 01 gives 5 bytes (terminator, two
                        // digits, sign, R6), so SP+4 = 3 totals 8.
                        ctx.R1 = Loads.Word(ctx.R13);
                        // R0 = record address, used by the blocks below for the count, the digits
                        // and byte +4 until 0x0200F3B0 replaces it.
                        ctx.R0 = ctx.R13 + 20;
                        ctx.R2 = ctx.R1 - ctx.R5;
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        Memory.Write8(ctx.R5, (byte)ctx.R6);
                        ctx.R2 = ctx.R1 + ctx.R2;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33616688);
                        ctx.R1 = 509;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616728, true);
                        pc = 0x0200F358;
                        break;
                    }
                    case 0x0200F358:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616704, 2, true);
                        Compare(ctx.R2, ctx.R1);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616744, true);
                            pc = 0x0200F368;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616704, 2, true) + CPUTiming.FetchCycles(33616736, 4, true);
                        ctx.R13 = ctx.R13 + 64;
                        ctx.N = false; ctx.Z = true; ctx.R0 = 0;
                        if (Leave(0x0200F366)) break;
                        return;
                    }
                    case 0x0200F368:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616736, 5, true);
                        // Mantissa: when count is below SP+4 + 1, SP+4 + 1 - count bytes of 48 are
                        // written first, as the rightmost digits. Example: SP+4 = 3 and count 2
                        // write two.
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R2 = Memory.Read8(ctx.R0 + 8);
                        ctx.R1 = ctx.R1 + 1;
                        CompareNV(ctx.R2, ctx.R1);
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616774, true);
                            pc = 0x0200F386;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616736, 5, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R1 = ctx.R1 + 2;
                        ctx.R1 = ctx.R1 - ctx.R2;
                        ctx.R2 = ctx.R1 - 1;
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616774, true);
                            pc = 0x0200F386;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616736, 1, true);
                        ctx.R1 = 48;
                        pc = 0x0200F37E;
                        break;
                    }
                    case 0x0200F37E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616736, 1, true) + CPUTiming.FetchCycles(33616768, 3, true);
                        CheckEvents(0x0200F37E);
                        ctx.R5 = ctx.R5 - 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        ctx.R2 = ctx.R2 - 1;
                        ctx.Z = ctx.R2 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616766, true);
                            pc = 0x0200F37E;
                            break;
                        }
                        pc = 0x0200F386;
                        break;
                    }
                    case 0x0200F386:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616768, 6, true);
                        // R3 points one past the last digit, and count - 1 digits are copied
                        // backward, keeping the first digit for after the optional 46; with count
                        // 1 the copy is skipped.
                        ctx.R2 = Memory.Read8(ctx.R0 + 8);
                        ctx.R1 = ctx.R13 + 28;
                        ctx.R1 = ctx.R1 + 1;
                        ctx.R3 = ctx.R1 + ctx.R2;
                        ctx.R2 = ctx.R2 - 1;
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616798, true);
                            pc = 0x0200F39E;
                            break;
                        }
                        pc = 0x0200F392;
                        break;
                    }
                    case 0x0200F392:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616768, 6, true);
                        CheckEvents(0x0200F392);
                        ctx.R3 = ctx.R3 - 1;
                        ctx.R1 = Memory.Read8(ctx.R3);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R2 = ctx.R2 - 1;
                        ctx.Z = ctx.R2 == 0;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616786, true);
                            pc = 0x0200F392;
                            break;
                        }
                        pc = 0x0200F39E;
                        break;
                    }
                    case 0x0200F39E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616768, 1, true) + CPUTiming.FetchCycles(33616800, 2, true);
                        // The byte 46 is written between the copied digits and the first digit
                        // when SP+4 is nonzero or the SP+8 flag is set.
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616810, true);
                            pc = 0x0200F3AA;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616800, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 8);
                        ctx.Z = ctx.R1 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616816, true);
                            pc = 0x0200F3B0;
                            break;
                        }
                        pc = 0x0200F3AA;
                        break;
                    }
                    case 0x0200F3AA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616800, 3, true);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R1 = 46;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        pc = 0x0200F3B0;
                        break;
                    }
                    case 0x0200F3B0:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616800, 6, true);
                        // The first digit from record +9 comes next. Example: digits 12 (count 2),
                        // halfword 1, SP+4 = 3 give, in reading order, 1, 46, 2, 48, 48, 101, 43,
                        // 48, 49, then the terminator.
                        ctx.R1 = Memory.Read8(ctx.R0 + 9);
                        ctx.R5 = ctx.R5 - 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        // Sign prefix: record byte +4 nonzero writes 45 through 0x0200F3BC. The
                        // fixed layout jumps into these same blocks from 0x0200F4AA.
                        ctx.R0 = Memory.Read8(ctx.R0 + 4);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616834, true);
                            pc = 0x0200F3C2;
                            break;
                        }
                        pc = 0x0200F3BC;
                        break;
                    }
                    case 0x0200F3BC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616800, 2, true) + CPUTiming.FetchCycles(33616832, 1, true);
                        CheckEvents(0x0200F3BC);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R0 = 45;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617090, true);
                        pc = 0x0200F4C2;
                        break;
                    }
                    case 0x0200F3C2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616832, 3, true);
                        // With byte +4 zero, SP+12 = 1 writes 43, SP+12 = 2 writes 32 through
                        // 0x0200F3CE and 0x0200F4BE, and any other value writes no prefix.
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        ctx.Z = ctx.R0 - 1 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616846, true);
                            pc = 0x0200F3CE;
                            break;
                        }
                        pc = 0x0200F3C8;
                        break;
                    }
                    case 0x0200F3C8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616832, 3, true);
                        CheckEvents(0x0200F3C8);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R0 = 43;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617090, true);
                        pc = 0x0200F4C2;
                        break;
                    }
                    case 0x0200F3CE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616832, 2, true);
                        ctx.Z = ctx.R0 - 2 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617092, true);
                            pc = 0x0200F4C4;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616832, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617086, true);
                        pc = 0x0200F4BE;
                        break;
                    }
                    case 0x0200F3D4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616832, 6, true) + CPUTiming.FetchCycles(33616864, 1, true);
                        // Fixed layout: R1 = count - halfword - 1, floored at 0, is how many
                        // stored digits fall after the point. Example: digits 12345 with halfword
                        // 1 give 5 - 1 - 1 = 3.
                        ctx.R4 = ctx.R13 + 20;
                        ctx.R0 = 6;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R2 = Memory.Read8(ctx.R4 + 8);
                        ctx.R1 = ctx.R2 - ctx.R0;
                        ctx.R1 = ctx.R1 - 1;
                        ctx.N = (int)ctx.R1 < 0;
                        if (!ctx.N)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616868, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616864, 1, true);
                            ctx.R1 = 0;
                        }
                        pc = 0x0200F3E4;
                        break;
                    }
                    case 0x0200F3E4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616864, 3, true);
                        ctx.R3 = Loads.Word(ctx.R13 + 4);
                        // If R1 exceeds SP+4, FUN_0200EF80 is called with R0 = record +4 and R1 =
                        // count minus the excess, and the halfword, count and R1 are recomputed
                        // afterwards. Example: 3 against SP+4 = 2 is an excess of 1, so R1 = 5 - 1
                        // = 4.
                        CompareNZV(ctx.R1, ctx.R3);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616898, true);
                            pc = 0x0200F402;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616864, 5, true);
                        ctx.R1 = ctx.R1 - ctx.R3;
                        ctx.R0 = ctx.R13 + 24;
                        Compare(ctx.R2, ctx.R1);
                        ctx.R1 = ctx.R2 - ctx.R1;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33615744, true);
                        ctx.R14 = 0x0200F3F5;
                        Recomp.PushActiveCall(0x0200F3F4);
                        Funcs.FUN_0200EF80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200F3F4)) return;
                        pc = 0x0200F3F4;
                        break;
                    }
                    case 0x0200F3F4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616864, 6, true);
                        ctx.R0 = 6;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R2 = Memory.Read8(ctx.R4 + 8);
                        ctx.R1 = ctx.R2 - ctx.R0;
                        ctx.R1 = ctx.R1 - 1;
                        ctx.N = (int)ctx.R1 < 0;
                        if (!ctx.N)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616898, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616896, 1, true);
                            ctx.R1 = 0;
                        }
                        pc = 0x0200F402;
                        break;
                    }
                    case 0x0200F402:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616896, 2, true);
                        // R0 = halfword + 1, floored at 0, is the number of positions before the
                        // point; a halfword of -3 gives 0.
                        ctx.R0 = ctx.R0 + 1;
                        ctx.N = (int)ctx.R0 < 0;
                        if (!ctx.N)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616904, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616896, 1, true);
                            ctx.R0 = 0;
                        }
                        pc = 0x0200F408;
                        break;
                    }
                    case 0x0200F408:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616896, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33617104);
                        // R6 = positions before plus positions after the point; a total above 509
                        // returns R0 = 0. From here R6 no longer holds the layout byte.
                        ctx.R3 = 509;
                        ctx.R6 = ctx.R0 + ctx.R1;
                        Compare(ctx.R6, ctx.R3);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616924, true);
                            pc = 0x0200F41C;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33616896, 6, true);
                        ctx.R13 = ctx.R13 + 64;
                        ctx.N = false; ctx.Z = true; ctx.R0 = 0;
                        if (Leave(0x0200F41A)) break;
                        return;
                    }
                    case 0x0200F41C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616896, 2, true) + CPUTiming.FetchCycles(33616928, 6, true);
                        // R6 now points one past the last stored digit and serves as the read
                        // cursor for both copy loops. R2 = SP+4 - R1 bytes of 48 are written
                        // first, at the right end, when positive.
                        ctx.R3 = ctx.R13 + 28;
                        ctx.R3 = ctx.R3 + 1;
                        ctx.R6 = ctx.R3 + ctx.R2;
                        ctx.R2 = Loads.Word(ctx.R13 + 4);
                        ctx.R3 = 0;
                        ctx.R2 = ctx.R2 - ctx.R1;
                        CompareNZV(ctx.R2, 0);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616952, true);
                            pc = 0x0200F438;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616928, 1, true);
                        ctx.R7 = 48;
                        pc = 0x0200F42E;
                        break;
                    }
                    case 0x0200F42E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616928, 5, true);
                        CheckEvents(0x0200F42E);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R3 = ctx.R3 + 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R7);
                        CompareNV(ctx.R3, ctx.R2);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616942, true);
                            pc = 0x0200F42E;
                            break;
                        }
                        pc = 0x0200F438;
                        break;
                    }
                    case 0x0200F438:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616928, 2, true);
                        // R2 counts fraction positions written: stored digits are copied from the
                        // end while R2 is below both R1 and count, then 48s fill the rest up to
                        // R1. Example: one digit, halfword -3, SP+4 = 4 give R1 = 3, one trailing
                        // 48, the digit, two 48s, then 46.
                        ctx.R2 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616966, true);
                        pc = 0x0200F446;
                        break;
                    }
                    case 0x0200F43C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616928, 2, true) + CPUTiming.FetchCycles(33616960, 3, true);
                        CheckEvents(0x0200F43C);
                        ctx.R6 = ctx.R6 - 1;
                        ctx.R3 = Memory.Read8(ctx.R6);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R2 = ctx.R2 + 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R3);
                        pc = 0x0200F446;
                        break;
                    }
                    case 0x0200F446:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616960, 2, true);
                        CompareNV(ctx.R2, ctx.R1);
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616976, true);
                            pc = 0x0200F450;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616960, 3, true);
                        ctx.R3 = Memory.Read8(ctx.R4 + 8);
                        CompareNV(ctx.R2, ctx.R3);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616956, true);
                            pc = 0x0200F43C;
                            break;
                        }
                        pc = 0x0200F450;
                        break;
                    }
                    case 0x0200F450:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616960, 2, true);
                        CompareNV(ctx.R2, ctx.R1);
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616992, true);
                            pc = 0x0200F460;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616960, 1, true);
                        ctx.R3 = 48;
                        pc = 0x0200F456;
                        break;
                    }
                    case 0x0200F456:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616960, 5, true);
                        CheckEvents(0x0200F456);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R2 = ctx.R2 + 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R3);
                        CompareNV(ctx.R2, ctx.R1);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616982, true);
                            pc = 0x0200F456;
                            break;
                        }
                        pc = 0x0200F460;
                        break;
                    }
                    case 0x0200F460:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616992, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617004, true);
                            pc = 0x0200F46C;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616992, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 8);
                        ctx.Z = ctx.R1 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617010, true);
                            pc = 0x0200F472;
                            break;
                        }
                        pc = 0x0200F46C;
                        break;
                    }
                    case 0x0200F46C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616992, 3, true);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R1 = 46;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        pc = 0x0200F472;
                        break;
                    }
                    case 0x0200F472:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616992, 2, true);
                        // Integer part: R0 = 0 writes a single 48. Otherwise R0 - count bytes of
                        // 48 come first when positive, and digits are then copied backward from R6
                        // until R2 reaches R0, with R2 shared by both loops. Example: digits 12,
                        // halfword 3 give R0 = 4, two 48s, then 2 and 1.
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617060, true);
                            pc = 0x0200F4A4;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33616992, 5, true);
                        ctx.R1 = Memory.Read8(ctx.R4 + 8);
                        ctx.R2 = 0;
                        ctx.R1 = ctx.R0 - ctx.R1;
                        CompareNZV(ctx.R1, 0);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617040, true);
                            pc = 0x0200F490;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617024, 1, true);
                        ctx.R1 = 48;
                        pc = 0x0200F482;
                        break;
                    }
                    case 0x0200F482:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617024, 7, true);
                        CheckEvents(0x0200F482);
                        ctx.R5 = ctx.R5 - 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        // Count is re-read on each pass, and R3 = R0 - count is how many 48s the
                        // loop writes.
                        ctx.R3 = Memory.Read8(ctx.R4 + 8);
                        ctx.R2 = ctx.R2 + 1;
                        ctx.R3 = ctx.R0 - ctx.R3;
                        CompareNV(ctx.R2, ctx.R3);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617026, true);
                            pc = 0x0200F482;
                            break;
                        }
                        pc = 0x0200F490;
                        break;
                    }
                    case 0x0200F490:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617024, 2, true);
                        CompareNV(ctx.R2, ctx.R0);
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617066, true);
                            pc = 0x0200F4AA;
                            break;
                        }
                        pc = 0x0200F494;
                        break;
                    }
                    case 0x0200F494:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617024, 6, true) + CPUTiming.FetchCycles(33617056, 1, true);
                        CheckEvents(0x0200F494);
                        ctx.R6 = ctx.R6 - 1;
                        ctx.R1 = Memory.Read8(ctx.R6);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R2 = ctx.R2 + 1;
                        Memory.Write8(ctx.R5, (byte)ctx.R1);
                        CompareNV(ctx.R2, ctx.R0);
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617044, true);
                            pc = 0x0200F494;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617066, true);
                        pc = 0x0200F4AA;
                        break;
                    }
                    case 0x0200F4A4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 3, true);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R0 = 48;
                        Memory.Write8(ctx.R5, (byte)ctx.R0);
                        pc = 0x0200F4AA;
                        break;
                    }
                    case 0x0200F4AA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 3, true);
                        // The fixed layout's sign prefix reuses the exponent layout's blocks at
                        // 0x0200F3BC, 0x0200F3C8 and 0x0200F4BE.
                        ctx.R0 = Memory.Read8(ctx.R4 + 4);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617074, true);
                            pc = 0x0200F4B2;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616828, true);
                        pc = 0x0200F3BC;
                        break;
                    }
                    case 0x0200F4B2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        ctx.Z = ctx.R0 - 1 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617082, true);
                            pc = 0x0200F4BA;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33616840, true);
                        pc = 0x0200F3C8;
                        break;
                    }
                    case 0x0200F4BA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 2, true);
                        ctx.Z = ctx.R0 - 2 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33617092, true);
                            pc = 0x0200F4C4;
                            break;
                        }
                        pc = 0x0200F4BE;
                        break;
                    }
                    case 0x0200F4BE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617056, 1, true) + CPUTiming.FetchCycles(33617088, 1, true);
                        ctx.R5 = ctx.R5 - 1;
                        ctx.R0 = 32;
                        pc = 0x0200F4C2;
                        break;
                    }
                    case 0x0200F4C2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33617088, 1, true);
                        // Stores the prefix byte chosen above at the already decremented R5.
                        Memory.Write8(ctx.R5, (byte)ctx.R0);
                        pc = 0x0200F4C4;
                        break;
                    }
                    case 0x0200F4C4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33617088, 6, true);
                        // Flags follow moving R5 into R0 with flags set. R0 returns the first
                        // character of the text, or the terminator alone when R6 matched no
                        // layout.
                        ctx.N = (int)ctx.R5 < 0; ctx.Z = ctx.R5 == 0; ctx.C = false; ctx.V = false;
                        ctx.R0 = ctx.R5;
                        ctx.R13 = ctx.R13 + 64;
                        if (Leave(0x0200F4CE)) break;
                        return;
                    }
                }
            }
        }
    }
}
