/*
 * Runs a group of small ARM Thumb routines against an emulated CPU state. Each method reads and
 * writes guest registers and flags in RecompContext, adds fetch, load and jump costs to
 * Scheduler.Cycles, and calls Recomp.HandleEvents once that count reaches Scheduler.NextEvent. The
 * first three pack register values into halfwords or a word stored at the address in R0. The last
 * five store a constant word at 0x04000400 and branch to a fixed address. Each method ends with an
 * indirect branch checked against the caller's return address in LR, then copies bit 0 of LR into
 * the CPSR Thumb bit.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores a 16-bit sign-and-magnitude form of R1 at [R0]. Zero writes 0, a positive value
        /// writes R1 | 0x4000, and a negative value writes 0x8000 | -R1. For example, R1 = 5 stores
        /// 0x4005 and R1 = -3 stores 0x8003. Only the low 16 bits are stored, so magnitudes of
        /// 0x4000 or more run into the marker bits.
        /// </summary>
        public static void FUN_02001850(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02001850);
            // retAddr is LR with the Thumb bit cleared. Every exit compares its branch target
            // against it to tell a plain return from a jump elsewhere.
            var retAddr = ctx.R14 & ~1u;
            var block = 0x02001850u;

            // A pending resume restarts at one of the two inner block addresses instead of the
            // entry, and the first one taken wins. With no match, execution starts at the entry
            // block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200185Au)) block = 0x0200185Au;
                else if (Recomp.TakePendingResume(0x02001866u)) block = 0x02001866u;
            }

            // Blocks are picked by the address held in block. Continue moves to another block, and
            // break leaves for the shared CPSR update at the end.
            while (true)
            {
                if (block == 0x02001850u)
                {
                    // Charges two instructions fetched from the region based at 0x02001840, then
                    // lets the scheduler run any due events before the block does its work.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001840u, 2, true);
                    Recomp.NoteBlock(ctx, 0x02001850);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02001850);

                    // CMP R1, #0. Subtracting zero makes N the sign of R1 and Z whether R1 is
                    // zero, while C is always set and V always clear.
                    var tmp = ctx.R1;
                    var operand = 0u;
                    var diff = tmp - operand;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.C = tmp >= operand;
                    ctx.V = (int)((tmp ^ operand) & (tmp ^ diff)) < 0;

                    // A non-zero R1 goes to the sign test at 0x0200185A, which reads the flags set
                    // just above.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200185Au, true);
                        block = 0x0200185Au;
                        continue;
                    }

                    // For zero input, R1 is cleared, the flags are set as for a zero result, and a
                    // halfword 0 is stored.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001840u, 3, true);
                    ctx.N = false;
                    ctx.Z = true; ctx.R1 = 0;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);

                    // Return through LR. A target equal to retAddr exits, an inner block address
                    // re-enters the loop, a target inside 0x02001852..0x02001871 raises a jump
                    // error, and any other address goes to IndirectJump followed by TailJump.
                    var addr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ~1u) != retAddr)
                    {
                        var target = (addr & ~1u);
                        if (target == 0x0200185Au || target == 0x02001866u) { block = target; continue; }
                        // The unsigned subtraction covers the range with one comparison. A target
                        // below the start wraps to a huge value and is not caught; for example,
                        // 0x02001850 - 0x02001852 = 0xFFFFFFFE.
                        if ((target - 0x02001852u) < 32u) { throw Recomp.JumpError("FUN_02001850", 0x02001858u, addr); }
                        var returnAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, addr);
                        Recomp.TailJump(ctx, returnAddr, retAddr);
                    }
                    break;
                }
                else if (block == 0x0200185Au)
                {
                    // Block 0x0200185A is a BLE on the compare flags. On the path from the first
                    // block Z is clear, so the branch is taken only when N != V, that is, when R1
                    // is negative as a signed value.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001840u, 1, true);
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02001866u, true);
                        block = 0x02001866u;
                        continue;
                    }

                    // The positive path charges the rest of this region plus three instructions in
                    // the region at 0x02001860.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001840u, 2, true) + CPUTiming.FetchCycles(0x02001860u, 3, true);
                    ctx.R2 = 1;
                    // R2 = 1 << 14 = 0x4000. C receives the last bit shifted out, which is bit 18
                    // of the source and is 0 for the value 1.
                    var shifted = ctx.R2 << 14;
                    ctx.C = (ctx.R2 & 0x40000u) != 0;
                    ctx.R2 = shifted;
                    // For example, R1 = 0x25 becomes 0x4025, and the halfword store keeps only
                    // those low 16 bits.
                    ctx.R1 |= ctx.R2;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);

                    var addr2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr2, (addr2 & 1) != 0);
                    if ((addr2 & ~1u) != retAddr)
                    {
                        var target = (addr2 & ~1u);
                        if (target == 0x0200185Au || target == 0x02001866u) { block = target; continue; }
                        if ((target - 0x02001852u) < 32u) { throw Recomp.JumpError("FUN_02001850", 0x02001864u, addr2); }
                        var returnAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, addr2);
                        Recomp.TailJump(ctx, returnAddr, retAddr);
                    }
                    break;
                }
                else
                {
                    // Block 0x02001866 is the negative path: R2 = -R1, then R1 = 2 << 14 = 0x8000
                    // is ORed with it. For example, R1 = 0xFFFFFFFD gives R2 = 3 and stores
                    // 0x8003. If this block is entered by resume with R1 = 0, it stores 0x8000.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001860u, 6, true);
                    var operand = ctx.R1;
                    var neg = 0u - operand;
                    // NEG sets V only for R1 = 0x80000000, whose negation is itself. N and Z from
                    // the NEG are not kept, because the ORR below sets them again.
                    ctx.V = (int)((0u ^ operand) & (0u ^ neg)) < 0;
                    ctx.R2 = neg;
                    ctx.R1 = 2;
                    var shifted = ctx.R1 << 14;
                    ctx.C = (ctx.R1 & 0x40000u) != 0;
                    ctx.R1 = shifted;
                    ctx.R1 |= ctx.R2;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);

                    var addr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    // The same exit rules apply here, with the error site reported as 0x02001870.
                    if ((addr & ~1u) == retAddr) break;

                    var target = (addr & ~1u);
                    if (target == 0x0200185Au || target == 0x02001866u) { block = target; continue; }
                    if ((target - 0x02001852u) < 32u) { throw Recomp.JumpError("FUN_02001850", 0x02001870u, addr); }
                    var returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, returnAddr, retAddr);
                    break;
                }
            }

            // Clears CPSR bit 5 and sets it from LR bit 0, so the recorded instruction set matches
            // the return target. For example, LR = 0x02000001 sets the bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Packs four byte fields into one word at [R0]. Bits 0-7 hold R1 | 0x40, bits 8-15 hold
        /// R2, bits 16-23 hold R3, and bits 24-31 hold the word found at the caller's SP. For
        /// example, R1 = 1, R2 = 2, R3 = 3 and a stack word of 4 store 0x04030241. Inputs are not
        /// masked, so bits above a byte overlap the next field.
        /// </summary>
        public static void FUN_02001874(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02001874);
            var retAddr = ctx.R14 & ~1u;

            // The routine spans two regions, so it charges six instructions at 0x02001860 and
            // eight at 0x02001880, plus one extra cycle.
            Scheduler.Cycles += 1L
                + CPUTiming.FetchCycles(0x02001860u, 6, true)
                + CPUTiming.FetchCycles(0x02001880u, 8, true);
            Recomp.NoteBlock(ctx, 0x02001874);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02001874);

            // PUSH {R3, R4} saves both registers below SP and restores them before the return.
            // After the push, the caller's stack word sits at SP + 8.
            ctx.R13 -= 8; Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // Credits back the timing saving for the two sequential stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 2, true);

            ctx.R4 = 64; ctx.R4 |= ctx.R1;
            ctx.R1 = ctx.R2 << 8;
            // ADDS R2, R4, #0 copies R4. V stays clear because adding zero cannot overflow.
            var addend = ctx.R4;
            var sum = addend + 0u;
            ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
            ctx.R2 = sum;
            ctx.R2 |= ctx.R1;

            // Loads the word that sat at the caller's SP before the push.
            ctx.R1 = Loads.Word(ctx.R13 + 8);

            ctx.R1 <<= 8; ctx.R1 |= ctx.R3;
            // C receives bit 16, the last bit shifted out by LSL #16.
            var shifted = ctx.R1 << 16;
            ctx.C = (ctx.R1 & 0x10000u) != 0;
            ctx.R1 = shifted;

            ctx.R1 |= ctx.R2;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;

            Memory.Write32(ctx.R0, ctx.R1);

            // POP restores R3 and R4 from the same slots, after which SP is raised back by 8.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 2, false);
            ctx.R13 += 8;

            // A return target inside 0x02001876..0x0200188F raises a jump error, because this
            // routine has no inner blocks to re-enter.
            var addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            if ((addr & ~1u) != retAddr)
            {
                if ((addr & ~1u) - 0x02001876u < 26u) { throw Recomp.JumpError("FUN_02001874", 0x0200188Eu, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Stores R1 with marker bits as a halfword at [R0] and the magnitude of R2 as a halfword
        /// at [R0 + 4]. For R2 &gt;= 0, R1 gets bit 7 and R2 is stored as is. For a negative R2, R1
        /// gets 0xC0 and -R2 is stored. For example, R1 = 1 and R2 = -5 store 0xC1 and 5.
        /// </summary>
        public static void FUN_02001890(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02001890);
            var retAddr = ctx.R14 & ~1u;

            // A pending resume at 0x020018A0 skips the compare and goes straight to the
            // non-negative block. TakePendingResume is consulted only when HasPendingResume is
            // true.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020018A0u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001880u, 2, true);
                Recomp.NoteBlock(ctx, 0x02001890);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02001890);
                // CMP R2, #0. Z keeps its earlier value, and since V is always clear, N == V below
                // means R2 >= 0.
                var tmp = ctx.R2;
                var operand = 0u;
                var diff = tmp - operand;
                ctx.N = (int)diff < 0;
                ctx.C = tmp >= operand;
                ctx.V = (int)((tmp ^ operand) & (tmp ^ diff)) < 0;

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020018A0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001880u, 6, true);
                    // R3 = 0x40 | 0x80 = 0xC0, which marks a negative R2.
                    ctx.R3 = 64; ctx.R3 |= 128;
                    ctx.R1 |= ctx.R3;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);

                    // NEG gives R1 = -R2. For example, R2 = 0xFFFFFFFB gives R1 = 5 and C clear.
                    var value = ctx.R2;
                    var neg = 0u - value;
                    ctx.N = (int)neg < 0;
                    ctx.Z = neg == 0;
                    ctx.C = 0u >= value;
                    ctx.V = (int)((0u ^ value) & (0u ^ neg)) < 0;
                    ctx.R1 = neg;

                    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);

                    var addr2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr2, (addr2 & 1) != 0);
                    // Leaves the method unless LR points at 0x020018A0 and differs from retAddr.
                    // In that case execution falls into the block below.
                    if ((addr2 & ~1u) == retAddr || (addr2 & ~1u) != 0x020018A0u)
                    {
                        if ((addr2 & ~1u) != retAddr)
                        {
                            if ((addr2 & ~1u) - 0x02001892u < 24u) { throw Recomp.JumpError("FUN_02001890", 0x0200189Eu, addr2); }
                            var returnAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, addr2);
                            Recomp.TailJump(ctx, returnAddr, retAddr);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
                        return;
                    }
                }
            }

            // Block 0x020018A0 is a loop so that a return to its own start can run it again.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020018A0u, 5, true);
                // Sets bit 7 of R1 and stores R2 unchanged. For example, R1 = 1 and R2 = 7 store
                // 0x81 and 7.
                ctx.R3 = 128;
                ctx.R1 |= ctx.R3;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R2);

                var addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                if ((addr & ~1u) != retAddr)
                {
                    if ((addr & ~1u) == 0x020018A0u) continue;
                    // Any other target in 0x02001892..0x020018A9 raises a jump error.
                    if ((addr & ~1u) - 0x02001892u < 24u) { throw Recomp.JumpError("FUN_02001890", 0x020018A8u, addr); }
                    var returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, returnAddr, retAddr);
                }
                break;
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Writes the word 22 to 0x04000400, then branches through R3 to 0x020029B0 instead of
        /// returning, and LR is left unchanged. Each of the four methods after it repeats this
        /// pattern with its own constant and target.
        /// </summary>
        public static void FUN_020018AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020018AC);
            var retAddr = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020018A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020018AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020018AC);

            // Charges the word read at 0x020018B8 that supplies R1. The flags come from the MOVS
            // of 22.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018B8u);
            ctx.R1 = 0x04000400;
            var tmp = 22u;

            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            ctx.R2 = tmp;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018BCu);
            ctx.R3 = 0x020029B0;

            Memory.Write32(ctx.R1, ctx.R2);

            var addr = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            // R3, not LR, is the branch target here. Only a target in 0x020018AE..0x020018BF
            // raises an error. Otherwise LR is captured before IndirectJump and passed to TailJump
            // together with retAddr.
            if ((addr & ~1u) != retAddr)
            {
                if ((addr & ~1u) - 0x020018AEu < 18u) { throw Recomp.JumpError("FUN_020018AC", 0x020018B4u, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Writes 23 to 0x04000400, then branches to 0x0200298C.
        /// </summary>
        public static void FUN_020018C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020018C0);
            var retAddr = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020018C0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020018C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020018C0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018CCu);
            ctx.R1 = 0x04000400;
            var tmp = 23u;

            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            ctx.R2 = tmp;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018D0u);
            ctx.R3 = 0x0200298C;

            Memory.Write32(ctx.R1, ctx.R2);

            var addr = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            if ((addr & ~1u) != retAddr)
            {
                // The error range is 0x020018C2..0x020018D3.
                if ((addr & ~1u) - 0x020018C2u < 18u) { throw Recomp.JumpError("FUN_020018C0", 0x020018C8u, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Writes 24 to 0x04000400, then branches to 0x020029B0, the same target as FUN_020018AC.
        /// </summary>
        public static void FUN_020018D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020018D4);
            var retAddr = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020018C0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020018D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020018D4);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018E0u);
            ctx.R1 = 0x04000400;
            var tmp = 24u;

            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            ctx.R2 = tmp;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018E4u);
            ctx.R3 = 0x020029B0;

            Memory.Write32(ctx.R1, ctx.R2);

            var addr = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            if ((addr & ~1u) != retAddr)
            {
                if ((addr & ~1u) - 0x020018D6u < 18u) { throw Recomp.JumpError("FUN_020018D4", 0x020018DCu, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Writes 25 to 0x04000400, then branches to 0x0200298C, like FUN_020018C0.
        /// </summary>
        public static void FUN_020018E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020018E8);
            var retAddr = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020018E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020018E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020018E8);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018F4u);
            ctx.R1 = 0x04000400;
            var tmp = 25u;

            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            ctx.R2 = tmp;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020018F8u);
            ctx.R3 = 0x0200298C;

            Memory.Write32(ctx.R1, ctx.R2);

            var addr = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            if ((addr & ~1u) != retAddr)
            {
                if ((addr & ~1u) - 0x020018EAu < 18u) { throw Recomp.JumpError("FUN_020018E8", 0x020018F0u, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Writes 26 to 0x04000400, then branches to 0x01FF987C. The code spans two regions, so
        /// fetch costs are two instructions at 0x020018E0 plus three at 0x02001900.
        /// </summary>
        public static void FUN_020018FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020018FC);
            var retAddr = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020018E0u, 2, true)
                + CPUTiming.FetchCycles(0x02001900u, 3, true);
            Recomp.NoteBlock(ctx, 0x020018FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020018FC);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001908u);
            ctx.R1 = 0x04000400;
            var tmp = 26u;

            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            ctx.R2 = tmp;

            // 0x02001904 + 8 = 0x0200190C is the word read that supplies R3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001904u + 8);
            ctx.R3 = 0x01FF987C;

            Memory.Write32(ctx.R1, ctx.R2);

            var addr = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            if ((addr & ~1u) != retAddr)
            {
                // The error range is 0x020018FE..0x0200190F, which covers the code and both words
                // read.
                if ((addr & ~1u) - 0x020018FEu < 18u) { throw Recomp.JumpError("FUN_020018FC", 0x02001904u, addr); }
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, returnAddr, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 255);
        }
    }
}
