/*
 * Writes an address and then a byte buffer through halfwords whose addresses come from the literal
 * words at 0x38028d8 and 0x38028dc. FUN_03802830 takes a start address in R0, a byte count in R1
 * and a buffer pointer in R2. It clamps the count so the range stays inside one 256-byte page,
 * writes the three address bytes and all but the last data byte, then passes the last byte to
 * FUN_0380263C. Each write waits first until bit 7 of the polled halfword reads clear.
 * static_1_038028AC and FUN_038028B8 re-enter the byte loop partway and rely on the registers and
 * the 32-byte stack frame that FUN_03802830 set up, and all three exit by popping that frame.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 = start address, R1 = byte count, R2 = buffer pointer; a count of zero skips
        /// every read and write and goes straight to the epilogue.
        /// </summary>
        public static void FUN_03802830(RecompContext ctx)
        {
            NoteEntry(0x3802830);
            // The entry LR with bit 0 cleared, kept so the epilogue can tell a plain return from a
            // jump somewhere else.
            uint r14 = ctx.R14 & ~1u;
            // After an unwind, a pending resume re-enters at the block whose address
            // TakePendingResume claims, skipping the prologue; each label below is a possible
            // restart point.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x3802852)) goto L_03802852;
                if (TakePendingResume(0x3802872)) goto L_03802872;
                if (TakePendingResume(0x380288c)) goto L_0380288c;
                if (TakePendingResume(0x38028ac)) goto L_038028ac;
                if (TakePendingResume(0x38028b8)) goto L_038028b8;
                if (TakePendingResume(0x38028c0)) goto L_038028c0;
                if (TakePendingResume(0x38028d2)) goto L_038028d2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x3802830);
            // Runs due scheduler events before the block body; the same check heads every poll
            // loop, so events fall due while the code spins.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x3802830);
            uint r13 = ctx.R13;
            // Emulates pushing R1–R7 and LR as 32 bytes below SP, lowest register at the lowest
            // address; SequentialSaving takes back cycles for the sequential accesses.
            uint addr = r13 - 32;
            Write32(addr, ctx.R1);
            Write32(addr + 4, ctx.R2);
            Write32(addr + 8, ctx.R3);
            Write32(addr + 12, ctx.R4);
            Write32(addr + 16, ctx.R5);
            Write32(addr + 20, ctx.R6);
            Write32(addr + 24, ctx.R7);
            Write32(addr + 28, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8);
            ctx.R13 = r13 - 32;
            // R5 keeps the buffer pointer for the rest of the function because R2 is reused as
            // scratch and then as the byte index.
            ctx.R5 = ctx.R2;
            // Compare R1 with 1: carry is set only when R1 is nonzero, so a zero count takes the
            // else branch to the epilogue.
            uint diff1 = ctx.R1 - 1u;
            ctx.N = (int)diff1 < 0;
            ctx.Z = diff1 == 0;
            ctx.C = ctx.R1 >= 1u;
            ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ diff1)) < 0;
            if (ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // Compares bits 8 and up of the first and last byte addresses; e.g. R0 = 0x1F0, R1
                // = 0x20 gives last address 0x20F, page 2 against page 1, so R1 becomes 256 - 0xF0
                // = 16.
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R2 = ctx.R2 - 1;
                ctx.R3 = ctx.R2 >> 8;
                ctx.R2 = ctx.R0 >> 8;
                uint diff2 = ctx.R3 - ctx.R2;
                ctx.Z = diff2 == 0;
                ctx.C = ctx.R3 >= ctx.R2;
                // Unsigned higher (C set, Z clear) means the range crosses a page; when both ends
                // share a page R1 stays as passed.
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    ctx.R1 = ctx.R0 << 24;
                    ctx.R2 = ctx.R1 >> 24;
                    ctx.R1 = 1;
                    ctx.R1 = ctx.R1 << 8;
                    ctx.R1 = ctx.R1 - ctx.R2;
                    // The shift pair keeps the low 16 bits; 256 minus the low address byte is
                    // already in 1..256.
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R1 = ctx.R1 >> 16;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028d2;
            }
        L_03802852:
            NTRModern.ARM7.Scheduler.Cycles += 34;
            // Splits R0 into bits 16–23, 8–15 and 0–7 and stores them as halfwords at SP, SP+2 and
            // SP+4, high byte first; e.g. R0 = 0x123456 stores 0x12, 0x34, 0x56. These slots
            // overlap saved R1 and R2, so the epilogue reloads R1 and the low half of R2 from
            // them.
            ctx.R2 = 255;
            ctx.R2 = ctx.R2 << 16;
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R2 = ctx.R2 >> 8;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R4 = ctx.R3 >> 16;
            ctx.R3 = ctx.R13;
            ctx.R0 = ctx.R0 << 24;
            Write16(ctx.R3, (ushort)ctx.R4);
            ctx.R2 = ctx.R2 >> 8;
            Write16(ctx.R3 + 2, (ushort)ctx.R2);
            ctx.R0 = ctx.R0 >> 24;
            Write16(ctx.R3 + 4, (ushort)ctx.R0);
            // R3 becomes the address held in the literal word at 0x38028d8, and R0 = 0x80 is the
            // bit-7 mask polled below.
            ctx.R3 = Word(0x38028d8);
            ctx.R0 = 128;
        L_03802872:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x3802872);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x3802872);
            // Spins until bit 7 of that halfword reads clear.
            ctx.R2 = Halfword(ctx.R3);
            ctx.Z = (ctx.R2 & ctx.R0) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_03802872;
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Writes 0x8900 to the polled halfword, then 10 to the halfword named by the literal
            // at 0x38028dc; R2, that address minus 2, is the one polled in the next loop.
            ctx.R0 = 137;
            ctx.R0 = ctx.R0 << 8;
            Write16(ctx.R3, (ushort)ctx.R0);
            ctx.R3 = Word(0x38028dc);
            ctx.R0 = 10;
            Write16(ctx.R3, (ushort)ctx.R0);
            ctx.R4 = 0;
            ctx.R0 = ctx.R13;
            ctx.R2 = ctx.R3 - 2u;
            ctx.R7 = 128;
        L_0380288c:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x380288c);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x380288c);
            // Each pass waits for bit 7 clear at R2, reads the halfword at SP + 2*R4, keeps its
            // low byte and writes it to R3, so R4 steps through the three stored address bytes
            // 0..2.
            ctx.R6 = Halfword(ctx.R2);
            ctx.Z = (ctx.R6 & ctx.R7) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_0380288c;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R6 = ctx.R4 << 1;
            ctx.R6 = Halfword(ctx.R0 + ctx.R6);
            ctx.R4 = ctx.R4 + 1;
            ctx.R6 = ctx.R6 << 24;
            ctx.R6 = ctx.R6 >> 24;
            Write16(ctx.R3, (ushort)ctx.R6);
            uint diff3 = ctx.R4 - 3u;
            ctx.N = (int)diff3 < 0;
            ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ diff3)) < 0;
            // Signed less-than (N != V): loops while R4 < 3.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_0380288c;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Sets up the data loop: R4 = polled base, R0 = count - 1 as the limit, R2 = 0 as the
            // index, R1 = bit-7 mask. The test at 0x38028b8 runs first, so a count of 1 writes no
            // bytes here.
            ctx.R4 = Word(0x38028d8);
            ctx.R0 = ctx.R1 - 1;
            ctx.R2 = 0;
            ctx.R1 = 128;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_038028b8;
        L_038028ac:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x38028ac);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028ac);
            // Waits for bit 7 clear at R4, then writes buffer[R2] zero-extended to the halfword at
            // R4 + 2.
            ctx.R3 = Halfword(ctx.R4);
            ctx.Z = (ctx.R3 & ctx.R1) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028ac;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R3 = Read8(ctx.R5 + ctx.R2);
            ctx.R2 = ctx.R2 + 1;
            Write16(ctx.R4 + 2, (ushort)ctx.R3);
        L_038028b8:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Loops while R2 < R0, signed; buffer[count - 1] is left for the tail call.
            uint diff4 = ctx.R2 - ctx.R0;
            ctx.N = (int)diff4 < 0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ diff4)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028ac;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // One more wait on bit 7, then 0x8100 is written, which differs from the earlier
            // 0x8900 only in bit 11.
            ctx.R3 = Word(0x38028d8);
            ctx.R0 = 128;
        L_038028c0:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x38028c0);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028c0);
            ctx.R1 = Halfword(ctx.R3);
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028c0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = 129;
            uint shifted = ctx.R0 << 8;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = shifted;
            Write16(ctx.R3, (ushort)ctx.R0);
            // Loads the last buffer byte, at index count - 1, into R0 as the argument for
            // FUN_0380263C.
            ctx.R0 = Read8(ctx.R5 + ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // The odd return address marks a Thumb return to 0x38028d2; if the callee unwinds and
            // this address does not accept the resume, the method returns without running the
            // epilogue.
            ctx.R14 = 0x38028d3;
            PushActiveCall(0x38028d2);
            Funcs.FUN_0380263C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x38028d2)) return;
        L_038028d2:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Pops seven words into R1–R7, then the saved LR into R3 as the jump target, leaving
            // SP where it was on entry.
            uint r13_6 = ctx.R13;
            uint addr_10 = r13_6;
            ctx.R1 = Read32(addr_10);
            ctx.R2 = Read32(addr_10 + 4);
            ctx.R3 = Read32(addr_10 + 8);
            ctx.R4 = Read32(addr_10 + 12);
            ctx.R5 = Read32(addr_10 + 16);
            ctx.R6 = Read32(addr_10 + 20);
            ctx.R7 = Read32(addr_10 + 24);
            // Takes back cycles for the sequential word reads, as the prologue does for its
            // writes.
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 7);
            ctx.R13 = r13_6 + 28;
            uint r13_7 = ctx.R13;
            uint addr_11 = r13_7;
            ctx.R3 = Read32(addr_11);
            ctx.R13 = r13_7 + 4;
            uint jumpTarget = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
            // A target equal to the caller's LR is a normal return. A target equal to a local
            // label continues there. Any other target inside 0x3802832–0x38028D7 has no block and
            // throws. Every remaining address goes through IndirectJump and then TailJump.
            if ((jumpTarget & ~1u) == r14) goto L_return;
            switch (jumpTarget & ~1u)
            {
                case 0x3802852: goto L_03802852;
                case 0x3802872: goto L_03802872;
                case 0x380288c: goto L_0380288c;
                case 0x38028ac: goto L_038028ac;
                case 0x38028b8: goto L_038028b8;
                case 0x38028c0: goto L_038028c0;
                case 0x38028d2: goto L_038028d2;
                default: break;
            }
            // 0x3802832 + 166 = 0x38028D8, so the checked range stops at the literal word this
            // method reads.
            if ((jumpTarget & ~1u) - 0x3802832u < 166u)
            {
                throw JumpError("FUN_03802830", 0x38028d6, jumpTarget);
            }
            uint oldLR = ctx.R14;
            IndirectJump(ctx, jumpTarget);
            TailJump(ctx, oldLR, r14);
        // Sets the CPSR T bit from bit 0 of the return address so the caller resumes in the
        // matching instruction set.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Re-enters the data-byte loop at its wait step. It needs R0 = limit, R1 = 0x80 mask, R2 =
        /// index, R4 = polled base, R5 = buffer, and the stack frame pushed by FUN_03802830, since
        /// its epilogue pops that frame.
        /// </summary>
        public static void static_1_038028AC(RecompContext ctx)
        {
            NoteEntry(0x38028ac);
            uint r14 = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x38028c0)) goto L_038028c0;
                if (TakePendingResume(0x38028d2)) goto L_038028d2;
            }
            // The same send loop shaped as do-while: one byte is written before R2 < R0 is first
            // tested.
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x38028ac);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028ac);
                ctx.R3 = Halfword(ctx.R4);
                ctx.Z = (ctx.R3 & ctx.R1) == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    continue;
                }
                // Adds the cycles of the byte write and the loop test in one step.
                NTRModern.ARM7.Scheduler.Cycles += 12;
                ctx.R3 = Read8(ctx.R5 + ctx.R2);
                ctx.R2 = ctx.R2 + 1;
                Write16(ctx.R4 + 2, (ushort)ctx.R3);
                uint diff = ctx.R2 - ctx.R0;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ diff)) < 0;
                if (ctx.N == ctx.V) break;
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            ctx.R3 = Word(0x38028d8);
            ctx.R0 = 128;
        L_038028c0:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x38028c0);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028c0);
            ctx.R1 = Halfword(ctx.R3);
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028c0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = 129;
            uint shifted = ctx.R0 << 8;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = shifted;
            Write16(ctx.R3, (ushort)ctx.R0);
            // R2 now equals the limit, so this reads buffer[limit], the byte after the ones the
            // loop wrote.
            ctx.R0 = Read8(ctx.R5 + ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x38028d3;
            PushActiveCall(0x38028d2);
            Funcs.FUN_0380263C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x38028d2)) return;
        L_038028d2:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            uint r13_6 = ctx.R13;
            uint addr_10 = r13_6;
            ctx.R1 = Read32(addr_10);
            ctx.R2 = Read32(addr_10 + 4);
            ctx.R3 = Read32(addr_10 + 8);
            ctx.R4 = Read32(addr_10 + 12);
            ctx.R5 = Read32(addr_10 + 16);
            ctx.R6 = Read32(addr_10 + 20);
            ctx.R7 = Read32(addr_10 + 24);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 7);
            ctx.R13 = r13_6 + 28;
            uint r13_7 = ctx.R13;
            uint addr_11 = r13_7;
            ctx.R3 = Read32(addr_11);
            ctx.R13 = r13_7 + 4;
            uint jumpTarget = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
            // Only 0x38028c0 is a local target here; any other address from 0x38028ae to 0x38028D7
            // throws.
            if ((jumpTarget & ~1u) != r14)
            {
                if ((jumpTarget & ~1u) == 0x38028c0) goto L_038028c0;
                if ((jumpTarget & ~1u) - 0x38028aeu < 42u)
                {
                    throw JumpError("static_1_038028AC", 0x38028d6, jumpTarget);
                }
                uint oldLR = ctx.R14;
                IndirectJump(ctx, jumpTarget);
                TailJump(ctx, oldLR, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Enters at the loop test. When R2 &lt; R0 it hands the remaining bytes and the rest of
        /// the sequence to static_1_038028AC and returns through TailJump; otherwise it goes
        /// straight to the final byte.
        /// </summary>
        public static void FUN_038028B8(RecompContext ctx)
        {
            NoteEntry(0x38028b8);
            uint r14 = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x38028c0)) goto L_038028c0;
                if (TakePendingResume(0x38028d2)) goto L_038028d2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x38028b8);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028b8);
            uint diff = ctx.R2 - ctx.R0;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ diff)) < 0;
            // Signed less-than, the same test as at 0x38028b8 in FUN_03802830.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                uint oldLR = ctx.R14;
                Funcs.static_1_038028AC(ctx);
                TailJump(ctx, oldLR, r14);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            ctx.R3 = Word(0x38028d8);
            ctx.R0 = 128;
        L_038028c0:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x38028c0);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x38028c0);
            ctx.R1 = Halfword(ctx.R3);
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_038028c0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = 129;
            uint shifted = ctx.R0 << 8;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = shifted;
            Write16(ctx.R3, (ushort)ctx.R0);
            ctx.R0 = Read8(ctx.R5 + ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x38028d3;
            PushActiveCall(0x38028d2);
            Funcs.FUN_0380263C(ctx);
            PopActiveCall();
            // If FUN_0380263C unwinds and the resume is not taken here, the frame stays on the
            // stack for the resumed code.
            if (IsUnwinding && !TryResumeAt(0x38028d2)) return;
        L_038028d2:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            uint r13_6 = ctx.R13;
            uint addr_10 = r13_6;
            ctx.R1 = Read32(addr_10);
            ctx.R2 = Read32(addr_10 + 4);
            ctx.R3 = Read32(addr_10 + 8);
            ctx.R4 = Read32(addr_10 + 12);
            ctx.R5 = Read32(addr_10 + 16);
            ctx.R6 = Read32(addr_10 + 20);
            ctx.R7 = Read32(addr_10 + 24);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 7);
            ctx.R13 = r13_6 + 28;
            uint r13_7 = ctx.R13;
            uint addr_11 = r13_7;
            ctx.R3 = Read32(addr_11);
            ctx.R13 = r13_7 + 4;
            uint jumpTarget = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
            if ((jumpTarget & ~1u) != r14)
            {
                if ((jumpTarget & ~1u) == 0x38028c0) goto L_038028c0;
                // Addresses from 0x38028ba to 0x38028D7 other than the local label throw.
                if ((jumpTarget & ~1u) - 0x38028bau < 30u)
                {
                    throw JumpError("FUN_038028B8", 0x38028d6, jumpTarget);
                }
                uint oldLR = ctx.R14;
                IndirectJump(ctx, jumpTarget);
                TailJump(ctx, oldLR, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1u) << 5), 0xFF);
        }
    }
}
