/*
 * Five recompiled routines that work on guest state held in RecompContext registers, guest Memory
 * and Scheduler.Cycles. FUN_020FCE4C charges the fetch cost of one long straight-line block, runs
 * a fixed sequence of loads and stores through whatever the registers hold, sets flags, and hands
 * control to FUN_020FC8BE. The four FUN_01FF8xxx routines work on nine-word blocks addressed by R0
 * and R1: they fill a pattern, copy with a zeroed tail, scale products down by 12 bits, or build a
 * block from two inputs and a negation. Each routine starts the same way: it notes its entry, adds
 * its cycle cost, notes the block and services pending events once Cycles reaches NextEvent. Each
 * then returns through R14, checked against the lr captured at entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs one block as a flat sequence with no branches until the final call, so every
        /// register that a later step uses as an address comes from an earlier step in the same
        /// method or from the caller.
        /// </summary>
        public static void FUN_020FCE4C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020fce4c);
            // The entry return address with bit 0 cleared, kept so TailJump can compare it against
            // R14 as it stands after the call.
            uint lr = ctx.R14 & 0xfffffffe;
            // Charges the whole block up front, in consecutive 0x20-byte windows. The counts match
            // 2-byte units: a full window holds 16, and the first window runs from 0x020FCE4C to
            // 0x020FCE60, which is 0x14 bytes, or 10. The last window covers 9 units, so the block
            // ends at 0x020FCF32.
            Scheduler.Cycles += 4L
                                + CPUTiming.FetchCycles(0x020FCE40, 10, true)
                                + CPUTiming.FetchCycles(0x020FCE60, 16, true)
                                + CPUTiming.FetchCycles(0x020FCE80, 16, true)
                                + CPUTiming.FetchCycles(0x020FCEA0, 16, true)
                                + CPUTiming.FetchCycles(0x020FCEC0, 16, true)
                                + CPUTiming.FetchCycles(0x020FCEE0, 16, true)
                                + CPUTiming.FetchCycles(0x020FCF00, 16, true)
                                + CPUTiming.FetchCycles(0x020FCF20, 9, true);
            Recomp.NoteBlock(ctx, 0x020fce4c);
            // Events are serviced after the block's cycles are added and before any of its memory
            // effects, so handlers see the registers exactly as the caller left them.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020fce4c);
            }

            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R2 = Loads.Halfword(ctx.R6 + 0x0e);
            ctx.R6 = ctx.R5 << 2;
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            Memory.Write32(ctx.R1 + ctx.R1, ctx.R1);
            ctx.R6 = Loads.Word(0x020fcf94);
            ctx.R6 = Loads.Word(0x020fcf98);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            // The (sbyte) cast sign-extends the loaded byte, so 0x80 becomes 0xFFFFFF80 rather
            // than 0x00000080.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R3);
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R6);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R6);
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R5);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);
            Memory.Write16(ctx.R4 + ctx.R7, (ushort)ctx.R3);
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            Memory.Write32(ctx.R5 + ctx.R5, ctx.R6);
            Memory.Write32(ctx.R6 + ctx.R5, ctx.R1);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
            Memory.Write16(ctx.R6 + ctx.R3, (ushort)ctx.R3);
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R6);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            Memory.Write32(ctx.R1 + ctx.R5, ctx.R1);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            Memory.Write32(ctx.R0 + ctx.R0, ctx.R6);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R3);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R3);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            Memory.Write32(ctx.R1 + ctx.R7, ctx.R1);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R4);
            Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R7);
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R3);
            ctx.R4 = Loads.Word(ctx.R2 + 0x14);
            ctx.R2 = Memory.Read8(ctx.R6 + 0x05);
            Memory.Write8(ctx.R5 + 0x15, (byte)ctx.R7);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R0);
            ctx.R5 = Loads.Word(0x020fd09c);
            Memory.Write32(ctx.R5 + 0x44, ctx.R7);
            ctx.R5 = ctx.R4 << 1;
            Memory.Write32(ctx.R13 + 0x254, ctx.R4);
            ctx.R5 = Loads.Word(ctx.R2 + 0x18);
            ctx.R6 = ctx.R13 + 0x224;
            Memory.Write32(ctx.R13 + 0x00, ctx.R7);
            Memory.Write32(ctx.R13 + 0x2fc, ctx.R7);
            ctx.R5 = Loads.Halfword(ctx.R3 + 0x0c);
            ctx.R6 = ctx.R5 << 2;
            ctx.R6 = ctx.R6 & ~ctx.R2;
            Memory.Write32(ctx.R2 + 0x58, ctx.R2);
            ctx.R6 = ctx.R13 + 0x224;
            Memory.Write8(ctx.R0 + ctx.R0, (byte)ctx.R0);
            ctx.R7 = Loads.Word(ctx.R5 + 0x54);
            Memory.Write8(ctx.R4 + 0x09, (byte)ctx.R1);
            ctx.R1 = ctx.R5 << 1;
            Memory.Write32(ctx.R2 + 0x54, ctx.R3);
            Memory.Write32(ctx.R5 + 0x54, ctx.R4);
            Memory.Write8(ctx.R4 + 0x11, (byte)ctx.R3);
            Memory.Write32(ctx.R2 + ctx.R6, ctx.R0);
            Memory.Write8(ctx.R1 + ctx.R6, (byte)ctx.R3);
            Memory.Write32(ctx.R7 + ctx.R5, ctx.R0);
            {
                // The base is copied first because R6 is itself one of the loaded registers.
                // Reading addr + 4 and addr + 8 through ctx.R6 would use the value just loaded
                // instead of the original base.
                uint addr = ctx.R6;
                ctx.R4 = Memory.Read32(addr);
                ctx.R5 = Memory.Read32(addr + 4);
                ctx.R6 = Memory.Read32(addr + 8);
                // Three words at consecutive addresses cost less than three separate loads, so the
                // saving is subtracted from the cycles charged up front.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
            }

            ctx.R7 = ctx.R1 << 8;
            {
                uint addr = ctx.R6;
                ctx.R1 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R7 = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            }

            // Writeback for the four-word load above: 4 words × 4 bytes = 0x10. R6 is not in that
            // load's list, so it still holds the base.
            ctx.R6 = ctx.R6 + 0x10;
            ctx.R7 = ctx.R1 << 8;
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R4);
            Memory.Write32(ctx.R4 + ctx.R7, ctx.R1);
            Memory.Write32(ctx.R4 + ctx.R7, ctx.R6);
            ctx.R3 = Loads.Word(ctx.R2 + 0x04);
            Memory.Write8(ctx.R5 + 0x01, (byte)ctx.R7);
            ctx.R1 = Loads.Word(ctx.R1 + 0x64);
            ctx.R6 = ctx.R5 << 1;
            ctx.R6 = Loads.Word(0x020fd294);
            Memory.Write16(ctx.R0 + ctx.R6, (ushort)ctx.R2);
            ctx.R6 = Loads.Word(0x020fd050);
            ctx.R6 = Loads.Word(0x020fd058);
            Memory.Write32(ctx.R7 + ctx.R1, ctx.R5);
            {
                uint addr = ctx.R6;
                ctx.R2 = Memory.Read32(addr);
                ctx.R5 = Memory.Read32(addr + 4);
                ctx.R6 = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
            }

            ctx.R7 = ctx.R1 << 8;
            {
                uint addr = ctx.R6;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R6 = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
            }

            // movs r7, r1, lsl#8
            {
                // C takes bit 24 of R1, the last bit a left shift by 8 pushes out of a 32-bit
                // value. For example, R1 = 0x01000000 gives val = 0, so Z = 1 and C = 1.
                uint val = ctx.R1 << 8;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.C = (ctx.R1 & 0x1000000) != 0;
                ctx.R7 = val;
            }

            // The branch cost is charged before the call, so the callee starts with this block's
            // cycles already counted.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020fc8be, true);
            // R14 is captured before the call because the callee may overwrite it.
            uint retAddr = ctx.R14;
            Funcs.FUN_020FC8BE(ctx);
            Recomp.TailJump(ctx, retAddr, lr);
        }

        /// <summary>
        /// Fills nine consecutive words at R0 with 0x1000 at word indices 0, 4 and 8 and zero
        /// elsewhere, and leaves R0 advanced by 32 bytes.
        /// </summary>
        public static void FUN_01FF8000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01ff8000);
            uint lr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 9L;
            Recomp.NoteBlock(ctx, 0x01ff8000);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x01ff8000);
            }

            ctx.R2 = 0x1000;
            // Word 8 (offset 0x20) is written through the original R0 before any writeback moves
            // it. The four stores of two words each then cover offsets 0 to 0x1C.
            Memory.Write32(ctx.R0 + 0x20, ctx.R2);
            ctx.R3 = 0;
            {
                // stmia r0!, {r2, r3}
                uint addr = ctx.R0;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }

            // Writeback for the two-word store: 2 × 4 bytes.
            ctx.R0 = ctx.R0 + 8;
            ctx.R1 = 0;
            {
                // stmia r0!, {r1, r3}
                uint addr = ctx.R0;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }

            ctx.R0 = ctx.R0 + 8;
            {
                // stmia r0!, {r2, r3}
                uint addr = ctx.R0;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }

            ctx.R0 = ctx.R0 + 8;
            {
                // stmia r0!, {r1, r3}
                uint addr = ctx.R0;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }

            ctx.R0 = ctx.R0 + 8;
            {
                // The return goes to R14 as it is now, and its bit 0 selects the state charged by
                // JumpCycles.
                uint target = ctx.R14;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint addr = target & 0xFFFFFFFE;
                if (addr != lr)
                {
                    // The unsigned subtraction turns a range test into one compare. A target from
                    // 0x01ff8002 through 0x01ff8023 lies inside this routine's own body and raises
                    // JumpError. Any address below 0x01ff8002 wraps to a large value and passes
                    // through to IndirectJump.
                    if (addr - 0x01ff8002 < 0x22)
                    {
                         throw Recomp.JumpError("FUN_01FF8000", 0x01ff8020, target);
                    }
                    else
                    {
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retAddr, lr);
                    }
                }
            }

            // Clears CPSR bit 5, the ARM Thumb state bit, and sets it from bit 0 of the return
            // address. For example, R14 = 0x02000001 leaves bit 5 set.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Copies nine words from R0 to R1 in three batches of three, then zeroes the next three
        /// destination words. The destination therefore receives twelve words, and both pointers
        /// end 36 bytes past where they started.
        /// </summary>
        public static void FUN_01FF8024(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01ff8024);
            uint lr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x01ff8024);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x01ff8024);
            }

            {
                // ldmia r0!, {r2, r3, r12}
                uint addr = ctx.R0;
                ctx.R2 = Memory.Read32(addr);
                ctx.R3 = Memory.Read32(addr + 4);
                ctx.R12 = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
                // Each batch advances the source by 12 bytes, so the next batch reads the
                // following three words.
                ctx.R0 = ctx.R0 + 12;
            }

            {
                // stmia r1!, {r2, r3, r12}
                uint addr = ctx.R1;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Memory.Write32(addr + 8, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, true);
                ctx.R1 = ctx.R1 + 12;
            }

            {
                // ldmia r0!, {r2, r3, r12}
                uint addr = ctx.R0;
                ctx.R2 = Memory.Read32(addr);
                ctx.R3 = Memory.Read32(addr + 4);
                ctx.R12 = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
                ctx.R0 = ctx.R0 + 12;
            }

            {
                // stmia r1!, {r2, r3, r12}
                uint addr = ctx.R1;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Memory.Write32(addr + 8, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, true);
                ctx.R1 = ctx.R1 + 12;
            }

            {
                // ldmia r0!, {r2, r3, r12}
                uint addr = ctx.R0;
                ctx.R2 = Memory.Read32(addr);
                ctx.R3 = Memory.Read32(addr + 4);
                ctx.R12 = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
                ctx.R0 = ctx.R0 + 12;
            }

            {
                // stmia r1!, {r2, r3, r12}
                uint addr = ctx.R1;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Memory.Write32(addr + 8, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, true);
                ctx.R1 = ctx.R1 + 12;
            }

            // These three zero stores use offsets from R1 without writeback, so R1 stays at start
            // + 36 and not start + 48.
            ctx.R2 = 0;
            Memory.Write32(ctx.R1, ctx.R2);
            Memory.Write32(ctx.R1 + 4, ctx.R2);
            Memory.Write32(ctx.R1 + 8, ctx.R2);
            {
                uint target = ctx.R14;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint addr = target & 0xFFFFFFFE;
                if (addr != lr)
                {
                    // Rejects return targets from 0x01ff8026 through 0x01ff804F, which lie inside
                    // this routine.
                    if (addr - 0x01ff8026 < 0x2a)
                    {
                         throw Recomp.JumpError("FUN_01FF8024", 0x01ff804c, target);
                    }
                    else
                    {
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retAddr, lr);
                    }
                }
            }

            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Multiplies nine signed words at R0 by three signed factors: words 0–2 by R2, words 3–5
        /// by R3, and words 6–8 by a value read from the stack. It keeps bits 12 to 43 of each
        /// 64-bit product and stores the nine results at R1 in the same order.
        /// </summary>
        public static void FUN_01FF8050(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01ff8050);
            uint lr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 51L;
            Recomp.NoteBlock(ctx, 0x01ff8050);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x01ff8050);
            }

            {
                // stmdb sp!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, lr}
                uint addr = ctx.R13;
                // Saves ten registers, 40 bytes in total. Every stack offset used later is
                // relative to this lowered R13.
                Memory.Write32(addr - 40, ctx.R3);
                Memory.Write32(addr - 36, ctx.R4);
                Memory.Write32(addr - 32, ctx.R5);
                Memory.Write32(addr - 28, ctx.R6);
                Memory.Write32(addr - 24, ctx.R7);
                Memory.Write32(addr - 20, ctx.R8);
                Memory.Write32(addr - 16, ctx.R9);
                Memory.Write32(addr - 12, ctx.R10);
                Memory.Write32(addr - 8, ctx.R11);
                Memory.Write32(addr - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 40, 10, true);
                ctx.R13 = ctx.R13 - 40;
            }

            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 0x04);
            {
                // A signed 32×32 multiply into 64 bits: the low half goes to R8 and the high half
                // to R7. Both halves are needed for the 12-bit shift below.
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R6;
                ctx.R8 = (uint)product;
                ctx.R7 = (uint)((ulong)product >> 32);
            }

            ctx.R4 = Loads.Word(ctx.R0 + 0x08);
            ctx.R12 = Loads.Word(ctx.R0 + 0x0c);
            {
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R4;
                ctx.R11 = (uint)product;
                ctx.R4 = (uint)((ulong)product >> 32);
            }

            // The high half of R2 × word 2 is parked in the stack slot because the next products
            // need every free register. It is reloaded at the Loads.Word(ctx.R13) below.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R10 = Loads.Word(ctx.R0 + 0x10);
            {
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R5;
                ctx.R6 = (uint)product;
                ctx.R5 = (uint)((ulong)product >> 32);
            }

            {
                long product = (long)(int)ctx.R3 * (long)(int)ctx.R12;
                ctx.R4 = (uint)product;
                ctx.R14 = (uint)((ulong)product >> 32);
            }

            ctx.R9 = Loads.Word(ctx.R0 + 0x14);
            {
                long product = (long)(int)ctx.R3 * (long)(int)ctx.R10;
                ctx.R12 = (uint)product;
                ctx.R2 = (uint)((ulong)product >> 32);
            }

            {
                long product = (long)(int)ctx.R3 * (long)(int)ctx.R9;
                ctx.R10 = (uint)product;
                ctx.R9 = (uint)((ulong)product >> 32);
            }

            // lsr r3, r8, #0xc
            {
                uint result = ctx.R8 >> 12;
                ctx.R3 = result;
            }

            // Joins the halves into product >> 12, truncated to 32 bits. For example, R2 = 0x2000
            // and word 0 = 0x3000 give product 0x6000000, so R3 = 0x6000.
            ctx.R3 = ctx.R3 | (ctx.R7 << 20);
            // lsr r7, r6, #0xc
            {
                uint result = ctx.R6 >> 12;
                ctx.R7 = result;
            }

            ctx.R7 = ctx.R7 | (ctx.R5 << 20);
            // lsr r8, r12, #0xc
            {
                uint result = ctx.R12 >> 12;
                ctx.R8 = result;
            }

            ctx.R8 = ctx.R8 | (ctx.R2 << 20);
            Memory.Write32(ctx.R1, ctx.R3);
            // lsr r3, r4, #0xc
            {
                uint result = ctx.R4 >> 12;
                ctx.R3 = result;
            }

            Memory.Write32(ctx.R1 + 4, ctx.R7);
            // lsr r4, r10, #0xc
            {
                uint result = ctx.R10 >> 12;
                ctx.R4 = result;
            }

            ctx.R3 = ctx.R3 | (ctx.R14 << 20);
            ctx.R4 = ctx.R4 | (ctx.R9 << 20);
            // Reloads the spilled high half, so R6 can form (R2 × word 2) >> 12 for output word 2.
            ctx.R5 = Loads.Word(ctx.R13);
            // lsr r6, r11, #0xc
            {
                uint result = ctx.R11 >> 12;
                ctx.R6 = result;
            }

            ctx.R6 = ctx.R6 | (ctx.R5 << 20);
            // Offset 0x28 is exactly the 40 bytes just pushed, so this reads the word at the
            // caller's stack pointer. That word is the factor for words 6–8.
            ctx.R2 = Loads.Word(ctx.R13 + 0x28);
            ctx.R7 = Loads.Word(ctx.R0 + 0x18);
            ctx.R5 = Loads.Word(ctx.R0 + 0x1c);
            Memory.Write32(ctx.R1 + 8, ctx.R6);
            // R0 serves as the base and the destination in the same load. After this line the
            // source pointer is gone, so word 8 must be the last input read.
            ctx.R0 = Loads.Word(ctx.R0 + 0x20);
            Memory.Write32(ctx.R1 + 12, ctx.R3);
            {
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R7;
                ctx.R9 = (uint)product;
                ctx.R7 = (uint)((ulong)product >> 32);
            }

            Memory.Write32(ctx.R1 + 16, ctx.R8);
            // lsr r8, r9, #0xc
            {
                uint result = ctx.R9 >> 12;
                ctx.R8 = result;
            }

            ctx.R8 = ctx.R8 | (ctx.R7 << 20);
            {
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R5;
                ctx.R6 = (uint)product;
                ctx.R5 = (uint)((ulong)product >> 32);
            }

            {
                long product = (long)(int)ctx.R2 * (long)(int)ctx.R0;
                ctx.R3 = (uint)product;
                ctx.R0 = (uint)((ulong)product >> 32);
            }

            Memory.Write32(ctx.R1 + 20, ctx.R4);
            // lsr r4, r6, #0xc
            {
                uint result = ctx.R6 >> 12;
                ctx.R4 = result;
            }

            // lsr r2, r3, #0xc
            {
                uint result = ctx.R3 >> 12;
                ctx.R2 = result;
            }

            ctx.R4 = ctx.R4 | (ctx.R5 << 20);
            ctx.R2 = ctx.R2 | (ctx.R0 << 20);
            Memory.Write32(ctx.R1 + 24, ctx.R8);
            Memory.Write32(ctx.R1 + 28, ctx.R4);
            Memory.Write32(ctx.R1 + 32, ctx.R2);
            uint val;
            {
                // ldmia sp!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, lr}
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                ctx.R8 = Memory.Read32(addr + 20);
                ctx.R9 = Memory.Read32(addr + 24);
                ctx.R10 = Memory.Read32(addr + 28);
                ctx.R11 = Memory.Read32(addr + 32);
                val = Memory.Read32(addr + 36);
                // The saved R14 is restored from the stack and also kept in val, which drives the
                // return that follows.
                ctx.R14 = val;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
                ctx.R13 = ctx.R13 + 40;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1) != 0);
                uint pc = val & 0xFFFFFFFE;
                if (pc != lr)
                {
                    // Rejects return targets from 0x01ff8052 through 0x01ff8117, the span of this
                    // routine.
                    if (pc - 0x01ff8052 < 0xc6)
                    {
                         throw Recomp.JumpError("FUN_01FF8050", 0x01ff8114, val);
                    }
                    else
                    {
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, val);
                        Recomp.TailJump(ctx, retAddr, lr);
                    }
                }
            }

            // The Thumb bit comes from the popped return address (val), not from the lr captured
            // at entry.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((val & 1) << 5), 255);
        }

        /// <summary>
        /// Builds nine words at R0. Word 0 is 0x1000, and words 1–3 and 6 are zero. Words 4 and 8
        /// are R2, word 5 is R1 and word 7 is the negation of R1, so R1 returns holding -R1.
        /// </summary>
        public static void FUN_01FF8118(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01ff8118);
            uint lr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x01ff8118);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x01ff8118);
            }

            // 1 << 12 = 0x1000, the same value FUN_01FF8000 places on its diagonal.
            ctx.R3 = 1;
            ctx.R3 = ctx.R3 << 12;
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R3 = 0;
            Memory.Write32(ctx.R0 + 4, ctx.R3);
            Memory.Write32(ctx.R0 + 8, ctx.R3);
            Memory.Write32(ctx.R0 + 12, ctx.R3);
            Memory.Write32(ctx.R0 + 16, ctx.R2);
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            Memory.Write32(ctx.R0 + 24, ctx.R3);
            {
                // Computes 0 − R1 with subtract flags. C is set only when R1 is 0, and V only when
                // R1 is 0x80000000, whose negation overflows back to itself. For example, R1 = 5
                // gives 0xFFFFFFFB with N = 1, Z = 0 and C = 0.
                uint lhs = ctx.R3;
                uint rhs = ctx.R1;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R1 = res;
            }

            // Word 7 receives the negated value and word 5 (offset 20) kept the original. The two
            // entries are always equal in size and opposite in sign, except when R1 is 0x80000000.
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            Memory.Write32(ctx.R0 + 32, ctx.R2);
            {
                uint target = ctx.R14;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint addr = target & 0xFFFFFFFE;
                if (addr != lr)
                {
                    if (addr - 0x01ff811a < 0x1a)
                    {
                         throw Recomp.JumpError("FUN_01FF8118", 0x01ff8132, target);
                    }
                    else
                    {
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retAddr, lr);
                    }
                }
            }

            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
