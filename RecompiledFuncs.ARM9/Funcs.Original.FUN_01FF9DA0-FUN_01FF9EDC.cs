/*
 * Emulated ARM9 routines that work on the registers in RecompContext and on emulated memory. Each
 * block charges its cost to Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. Through the Recomp.TakePendingResume checks, a call can enter straight at a
 * labelled block address instead of at the top. FUN_01FF9DA0 copies a byte stream to a destination
 * three bytes further into its word, in 32-byte and then 4-byte steps, and hands the three to six
 * leftover bytes to FUN_01FF9E38. FUN_01FF9E80 zeroes 36 bytes. FUN_01FF9E90 fills fields of a
 * record and a table of halfwords. FUN_01FF9EDC clamps a value and passes it on to FUN_01FFA0E8.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies R2 bytes that it reads as whole words from R0, so that source byte k lands at
        /// R1+3+k. The low three bytes of the first destination word are kept. R0, R1 and R2
        /// advance as it goes.
        /// </summary>
        public static void FUN_01FF9DA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9DA0);
            // The return address as it was at entry, with the Thumb bit cleared; it is passed to
            // TailJump at the end.
            uint _procaddr = ctx.R14 & ~1u;
            // A pending resume at one of the two loop heads skips the prologue and the register
            // save, so the state has to be the one that loop expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x01FF9DB4)) goto _resume_0x01FF9DB4;
                if (Recomp.TakePendingResume(0x01FF9E10)) goto _resume_0x01FF9E10;
            }
            // Every block follows this pattern: add the block's cost, record the block, then
            // service events once the cycle count reaches NextEvent.
            Scheduler.Cycles += 5;
            Recomp.NoteBlock(ctx, 0x01FF9DA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9DA0);
            // After the shift left and the shift right by 8, R12 holds only the low 24 bits of the
            // destination's first word. It becomes the starting carry, so those three bytes are
            // written back unchanged.
            ctx.R12 = Loads.Word(ctx.R1);
            ctx.R12 = ctx.R12 << 8;
            ctx.R12 = ctx.R12 >> 8;
            {
                // R4–R10 and R14 are saved as a descending 32-byte block because the 32-byte loop
                // uses all of them as scratch. The charge is reduced by SequentialSaving for the
                // 8-word burst.
                uint _sp = ctx.R13;
                uint _v0 = _sp - 32;
                Memory.Write32(_v0, ctx.R4);
                Memory.Write32((_v0 + 4), ctx.R5);
                Memory.Write32((_v0 + 8), ctx.R6);
                Memory.Write32((_v0 + 12), ctx.R7);
                Memory.Write32((_v0 + 16), ctx.R8);
                Memory.Write32((_v0 + 20), ctx.R9);
                Memory.Write32((_v0 + 24), ctx.R10);
                Memory.Write32((_v0 + 28), ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v0, 8, true);
                ctx.R13 = _sp - 32;
            }
            { uint _v0 = ctx.R2; uint _v1 = 32u; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; ctx.R2 = _v2; }
        // R2 has already been reduced by 32, so N==V (signed R2 >= 0) means at least 32 bytes were
        // left before the subtraction.
        _resume_0x01FF9DB4:
            while (true)
            {
                Scheduler.Cycles += 20;
                Recomp.NoteBlock(ctx, 0x01FF9DB4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9DB4);
                // Example: R2=70 becomes 38, one block is copied and R2=6; a second block is
                // copied and R2=-26, which ends the loop.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles++;
                    uint _src = ctx.R0;
                    ctx.R4 = Memory.Read32(_src);
                    ctx.R5 = Memory.Read32((_src + 4));
                    ctx.R6 = Memory.Read32((_src + 8));
                    ctx.R7 = Memory.Read32((_src + 12));
                    ctx.R8 = Memory.Read32((_src + 16));
                    ctx.R9 = Memory.Read32((_src + 20));
                    ctx.R10 = Memory.Read32((_src + 24));
                    ctx.R14 = Memory.Read32((_src + 28));
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_src, 8, false);
                    ctx.R0 = _src + 32;
                    // Each output word is the three carried bytes in its low part plus the new
                    // word's low byte on top. The new word's upper three bytes (word >> 8) become
                    // the next carry. R3 and R12 take turns as the carry register.
                    ctx.R3 = ctx.R4 >> 8;
                    ctx.R4 = ctx.R12 | ctx.R4 << 24;
                    ctx.R12 = ctx.R5 >> 8;
                    ctx.R5 = ctx.R3 | ctx.R5 << 24;
                    ctx.R3 = ctx.R6 >> 8;
                    ctx.R6 = ctx.R12 | ctx.R6 << 24;
                    ctx.R12 = ctx.R7 >> 8;
                    ctx.R7 = ctx.R3 | ctx.R7 << 24;
                    ctx.R3 = ctx.R8 >> 8;
                    ctx.R8 = ctx.R12 | ctx.R8 << 24;
                    ctx.R12 = ctx.R9 >> 8;
                    ctx.R9 = ctx.R3 | ctx.R9 << 24;
                    ctx.R3 = ctx.R10 >> 8;
                    ctx.R10 = ctx.R12 | ctx.R10 << 24;
                    ctx.R12 = ctx.R14 >> 8;
                    ctx.R14 = ctx.R3 | ctx.R14 << 24;
                    uint _dst = ctx.R1;
                    Memory.Write32(_dst, ctx.R4);
                    Memory.Write32((_dst + 4), ctx.R5);
                    Memory.Write32((_dst + 8), ctx.R6);
                    Memory.Write32((_dst + 12), ctx.R7);
                    Memory.Write32((_dst + 16), ctx.R8);
                    Memory.Write32((_dst + 20), ctx.R9);
                    Memory.Write32((_dst + 24), ctx.R10);
                    Memory.Write32((_dst + 28), ctx.R14);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_dst, 8, true);
                    ctx.R1 = _dst + 32;
                    uint _v0 = ctx.R2; uint _v1 = 32u; uint _v2 = _v0 - _v1;
                    ctx.N = (int)_v2 < 0;
                    ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0;
                    ctx.R2 = _v2;
                }
                // The loop stops as soon as the signed count goes negative. Otherwise another pass
                // costs 2 extra cycles.
                if (ctx.N != ctx.V) break;
                Scheduler.Cycles += 2;
            }
            Scheduler.Cycles += 4;
            // Undoes the last subtraction, so R2 is the 0–31 bytes still to copy (6 in the
            // example).
            ctx.R2 = ctx.R2 + 32;
            {
                // Restores the registers saved above, including R14, the return address.
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                ctx.R5 = Memory.Read32((_sp + 4));
                ctx.R6 = Memory.Read32((_sp + 8));
                ctx.R7 = Memory.Read32((_sp + 12));
                ctx.R8 = Memory.Read32((_sp + 16));
                ctx.R9 = Memory.Read32((_sp + 20));
                ctx.R10 = Memory.Read32((_sp + 24));
                ctx.R14 = Memory.Read32((_sp + 28));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 8, false);
                ctx.R13 = _sp + 32;
            }
            { uint _v0 = ctx.R2; uint _v1 = 4u; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.Z = _v2 == 0u; ctx.C = _v0 >= _v1; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; ctx.R2 = _v2; }
        // The same pre-subtracted scheme, 4 bytes at a time: each pass needs R2 >= 0 after the
        // subtraction of 4.
        _resume_0x01FF9E10:
            while (true)
            {
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x01FF9E10);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9E10);
                if (ctx.N == ctx.V)
                {
                    uint _src = ctx.R0;
                    ctx.R0 = _src + 4;
                    ctx.R3 = Loads.Word(_src);
                    // The same carry merge for one word: the three carried bytes sit low, the new
                    // low byte goes on top, and word >> 8 becomes the new carry.
                    ctx.R12 = ctx.R12 | ctx.R3 << 24;
                    uint _next = ctx.R1 + 4;
                    Memory.Write32(ctx.R1, ctx.R12);
                    ctx.R1 = _next;
                    ctx.R12 = ctx.R3 >> 8;
                    uint _v0 = ctx.R2; uint _v1 = 4u; uint _v2 = _v0 - _v1;
                    ctx.N = (int)_v2 < 0;
                    ctx.Z = _v2 == 0u;
                    ctx.C = _v0 >= _v1;
                    ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0;
                    ctx.R2 = _v2;
                }
                if (ctx.N != ctx.V) break;
                Scheduler.Cycles += 2;
            }
            Scheduler.Cycles += 4;
            // Example: with 6 left, one word is copied and R2 ends at 2. R0 is moved back 3 bytes
            // to the carried bytes that were never stored, and R2 goes up by 3 to 5. R12 is
            // dropped and those bytes are read again one at a time.
            ctx.R2 = ctx.R2 + 4;
            ctx.R0 = ctx.R0 - 3;
            ctx.R2 = ctx.R2 + 3;
            Scheduler.Cycles += 2;
            // _ret is the return address restored from the stack.
            uint _ret = ctx.R14;
            // FUN_01FF9E38 copies the last 3–6 bytes one byte at a time. The result is then routed
            // through TailJump.
            Funcs.FUN_01FF9E38(ctx);
            Recomp.TailJump(ctx, _ret, _procaddr);
        }

        /// <summary>
        /// Copies the byte count in the low three bits of R2 from R0 to R1 one byte at a time,
        /// advancing both. Higher bits are ignored.
        /// </summary>
        public static void FUN_01FF9E38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9E38);
            uint _procaddr = ctx.R14 & ~1u;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x01FF9E38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9E38);
            // Bit 2 copies 4 bytes, bit 1 copies 2 and bit 0 copies 1. Example: R2=5 gives 4+1
            // bytes.
            ctx.Z = (ctx.R2 & 4u) == 0u;
            if (!ctx.Z)
            {
                for (int i = 0; i < 4; i++)
                {
                    ctx.R3 = Memory.Read8(ctx.R0);
                    ctx.R0 = ctx.R0 + 1;
                    Memory.Write8(ctx.R1, (byte)ctx.R3);
                    ctx.R1 = ctx.R1 + 1;
                }
            }
            ctx.Z = (ctx.R2 & 2u) == 0u;
            if (!ctx.Z)
            {
                for (int i = 0; i < 2; i++)
                {
                    ctx.R3 = Memory.Read8(ctx.R0);
                    ctx.R0 = ctx.R0 + 1;
                    Memory.Write8(ctx.R1, (byte)ctx.R3);
                    ctx.R1 = ctx.R1 + 1;
                }
            }
            uint _bit = ctx.R2 & 1u;
            ctx.N = (int)_bit < 0;
            ctx.Z = _bit == 0u;
            if (!ctx.Z)
            {
                ctx.R3 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write8(ctx.R1, (byte)ctx.R3);
                ctx.R1 = ctx.R1 + 1;
            }
            // Charges the branch to R14. A return address other than the one captured at entry
            // goes through the indirect path below.
            uint eax = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eax, (eax & 1) != 0);
            if ((eax & ~1u) != _procaddr)
            {
                // A target in the 70 bytes starting at 0x01FF9E3A cannot be reached that way here
                // and raises JumpError.
                if ((eax & ~1u) - 0x01FF9E3Au < 70u) throw Recomp.JumpError("FUN_01FF9E38", 0x01FF9E7Cu, eax);
                uint eaj = ctx.R14;
                // Any other target is run through IndirectJump, and then TailJump continues from
                // the saved R14.
                Recomp.IndirectJump(ctx, eax);
                Recomp.TailJump(ctx, eaj, _procaddr);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, and clears
            // it when that bit is 0.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
        }

        /// <summary>
        /// Zeroes 36 bytes from R0 with three 12-byte stores and leaves R0 36 higher. R1–R3 are
        /// left at zero, Z is set and N is clear.
        /// </summary>
        public static void FUN_01FF9E80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9E80);
            uint _procaddr = ctx.R14 & ~1u;
            Scheduler.Cycles += 7;
            Recomp.NoteBlock(ctx, 0x01FF9E80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9E80);
            ctx.R1 = (0x0U);
            ctx.R2 = (0x0U);
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = (0x0U);
            for (int i = 0; i < 3; i++)
            {
                uint _dblock = ctx.R0;
                Memory.Write32(_dblock, ctx.R1);
                Memory.Write32((_dblock + 4), ctx.R2);
                Memory.Write32((_dblock + 8), ctx.R3);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_dblock, 3, true);
                ctx.R0 = _dblock + 12;
            }
            uint eax = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eax, (eax & 1) != 0);
            if ((eax & ~1u) != _procaddr)
            {
                // The same return check as in FUN_01FF9E38, over the 12 bytes from 0x01FF9E82.
                if ((eax & ~1u) - 0x01FF9E82u < 12u) throw Recomp.JumpError("FUN_01FF9E80", 0x01FF9E8Cu, eax);
                uint eaq = ctx.R14;
                Recomp.IndirectJump(ctx, eax);
                Recomp.TailJump(ctx, eaq, _procaddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
        }

        /// <summary>
        /// Fills the record at R0: R1 goes to +0x8, the word at 0x020FA63C to +0xC, and the byte at
        /// R2+0x17 to +0x19. It calls FUN_01FF979C on the area from +0x1A, then writes one halfword
        /// per entry of the R1 object there.
        /// </summary>
        public static void FUN_01FF9E90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9E90);
            uint _procaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x01FF9EB0)) goto _resume_0x01FF9EB0;
                if (Recomp.TakePendingResume(0x01FF9EBE)) goto _resume_0x01FF9EBE;
                if (Recomp.TakePendingResume(0x01FF9ED4)) goto _resume_0x01FF9ED4;
            }
            Scheduler.Cycles += 17;
            Recomp.NoteBlock(ctx, 0x01FF9E90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9E90);
            {
                uint _sp = ctx.R13;
                uint _v0 = _sp - 16;
                Memory.Write32(_v0, ctx.R4);
                Memory.Write32((_v0 + 4), ctx.R5);
                Memory.Write32((_v0 + 8), ctx.R6);
                Memory.Write32((_v0 + 12), ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v0, 4, true);
                ctx.R13 = _sp - 16;
            }
            // R6 and R5 keep the two arguments, and the code reads them back after FUN_01FF979C
            // returns. R4–R6 were saved for this.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R0 = 0x020FA63Cu;
            Memory.Write32((ctx.R6 + 0x8), ctx.R5);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = Memory.Read8(ctx.R2 + 0x17);
            ctx.R1 = ctx.R6;
            Memory.Write32((ctx.R6 + 0xC), ctx.R0);
            Memory.Write8((ctx.R6 + 0x19), (byte)ctx.R2);
            // Arguments for FUN_01FF979C: R0=0, R1=record+0x1A, R2=the byte doubled. C takes bit
            // 31 of the byte, which is 0.
            ctx.R0 = (0x0U);
            { uint _v0 = ctx.R1; uint _v1 = 0x1Au; uint _v2 = _v0 + _v1; ctx.V = (int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0; ctx.R1 = _v2; }
            { uint _v0 = ctx.R2 << 1; ctx.C = (ctx.R2 & 0x80000000u) != 0u; ctx.R2 = _v0; }
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = (0x0U);
            Scheduler.Cycles += 2;
            // The return address is the next block with bit 0 set. When unwinding cannot resume at
            // 0x01FF9EB0, the function returns at once.
            ctx.R14 = 0x01FF9EB1;
            Recomp.PushActiveCall(0x01FF9EB0);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FF9EB0)) return;
        _resume_0x01FF9EB0:
            Scheduler.Cycles += 5;
            ctx.R1 = ctx.R5;
            // The entry count is the halfword at R5+6. A compare with 0 always sets C, so the
            // branch is taken only when the count is zero, which skips the loop.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x6);
            ctx.R1 = ctx.R1 + 0x14;
            { uint _v0 = ctx.R0; uint _v1 = 0u; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.Z = _v2 == 0u; ctx.C = _v0 >= _v1; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto _resume_0x01FF9ED4;
            }
            Scheduler.Cycles += 2;
            // R2=0x100 is ORed into every table entry.
            ctx.R2 = (0x1U);
            ctx.R2 = ctx.R2 << 8;
        _resume_0x01FF9EBE:
            Scheduler.Cycles += 11;
            Recomp.NoteBlock(ctx, 0x01FF9EBE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9EBE);
            // For index i, the halfword at R5+0x14+2i is an offset. The top byte of the word at
            // R5+offset, ORed with 0x100, is stored at record+0x1A+2i. Example: a top byte of 0x3F
            // stores 0x013F.
            ctx.R0 = ctx.R4 << 1;
            ctx.R3 = Loads.Halfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R4 = ctx.R4 + 1;
            ctx.R3 = Loads.Word(ctx.R5 + ctx.R3);
            ctx.R3 = ctx.R3 >> 24;
            ctx.R3 = ctx.R3 | ctx.R2;
            Memory.Write16((ctx.R0 + 0x1A), (ushort)ctx.R3);
            // The count is read again on each pass. The unsigned compare repeats while i < count.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x6);
            { uint _v0 = ctx.R4; uint _v1 = ctx.R0; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.Z = _v2 == 0u; ctx.C = _v0 >= _v1; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; }
            if (!ctx.C)
            {
                Scheduler.Cycles += 2;
                goto _resume_0x01FF9EBE;
            }
        _resume_0x01FF9ED4:
            uint eax;
            // Restores R4–R6 and pops the return address. A target that is one of this function's
            // blocks re-enters it, 0x01FF9ED4 pops again, and other targets go through
            // IndirectJump and TailJump.
            while (true)
            {
                Scheduler.Cycles += 2;
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                ctx.R5 = Memory.Read32((_sp + 4));
                ctx.R6 = Memory.Read32((_sp + 8));
                eax = Memory.Read32((_sp + 12));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false);
                ctx.R13 = _sp + 16;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eax, (eax & 1) != 0);
                if ((eax & ~1u) == _procaddr) break;
                uint _dest = eax & ~1u;
                if (_dest == 0x01FF9EBE) goto _resume_0x01FF9EBE;
                if (_dest == 0x01FF9ED4) continue;
                // A target in the 74 bytes from 0x01FF9E92 that is not a known block raises
                // JumpError.
                if (_dest - 0x01FF9E92u < 74u) throw Recomp.JumpError("FUN_01FF9E90", 0x01FF9ED4u, eax);
                uint eas = ctx.R14;
                Recomp.IndirectJump(ctx, eax);
                Recomp.TailJump(ctx, eas, _procaddr);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (eax & 1) << 5, 255);
        }

        /// <summary>
        /// Clamps the word at R1 to a signed range from 0 up to the limit minus one. The limit is
        /// the halfword at +4 of the object pointed to by R1+8, times 4096. It then calls
        /// FUN_01FFA0E8 with that object pointer, the incoming R2, the clamped value, and the
        /// incoming R0 in R3.
        /// </summary>
        public static void FUN_01FF9EDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9EDC);
            uint _procaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x01FF9EF0)) goto _resume_0x01FF9EF0;
                if (Recomp.TakePendingResume(0x01FF9EF6)) goto _resume_0x01FF9EF6;
                if (Recomp.TakePendingResume(0x01FF9EFE)) goto _resume_0x01FF9EFE;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x01FF9EDC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9EDC);
            {
                uint _sp = ctx.R13;
                uint _v0 = _sp - 16;
                Memory.Write32(_v0, ctx.R3);
                Memory.Write32((_v0 + 4), ctx.R4);
                Memory.Write32((_v0 + 8), ctx.R5);
                Memory.Write32((_v0 + 12), ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v0, 4, true);
                ctx.R13 = _sp - 16;
            }
            ctx.R3 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 0x8);
            ctx.R5 = Loads.Word(ctx.R1);
            ctx.R4 = Loads.Halfword(ctx.R0 + 0x4);
            // Example: a halfword of 2 gives a limit of 0x2000. A value of 9000 becomes 8191, and
            // -5 becomes 0.
            ctx.R4 = ctx.R4 << 12;
            { uint _v0 = ctx.R5; uint _v1 = ctx.R4; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; }
            // A signed less-than, N!=V, keeps the value and moves on to the negative check.
            // Otherwise the value is set to the limit minus one and that check is skipped.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
            }
            else
            {
                Scheduler.Cycles += 2;
                ctx.R5 = ctx.R4 - 1;
                Scheduler.Cycles += 2;
                goto _resume_0x01FF9EF6;
            }
        _resume_0x01FF9EF0:
            Scheduler.Cycles += 2;
            { uint _v0 = ctx.R5; uint _v1 = 0u; uint _v2 = _v0 - _v1; ctx.N = (int)_v2 < 0; ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0; }
            // A negative value is raised to 0.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
            }
            else
            {
                Scheduler.Cycles++;
                ctx.R5 = (0x0U);
            }
        _resume_0x01FF9EF6:
            Scheduler.Cycles += 4;
            // R1 gets the caller's R2. R2 gets the clamped value through an add of 0 that also
            // sets the flags.
            ctx.R1 = ctx.R2;
            { uint _v0 = ctx.R5; uint _v1 = 0u; uint _v2 = _v0 + _v1; ctx.N = (int)_v2 < 0; ctx.Z = _v2 == 0u; ctx.C = _v2 < _v0; ctx.V = (int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0; ctx.R2 = _v2; }
            Scheduler.Cycles += 2;
            // The return address points at the epilogue block with bit 0 set. Unwinding that
            // cannot resume at 0x01FF9EFE returns at once.
            ctx.R14 = 0x01FF9EFF;
            Recomp.PushActiveCall(0x01FF9EFE);
            Funcs.FUN_01FFA0E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FF9EFE)) return;
        _resume_0x01FF9EFE:
            Scheduler.Cycles += 2;
            uint eax;
            {
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                ctx.R4 = Memory.Read32((_sp + 4));
                ctx.R5 = Memory.Read32((_sp + 8));
                eax = Memory.Read32((_sp + 12));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false);
                ctx.R13 = _sp + 16;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eax, (eax & 1) != 0);
            if ((eax & ~1u) != _procaddr)
            {
                // A popped return address that equals one of this function's blocks re-enters it
                // instead of leaving.
                switch (eax & ~1u)
                {
                    case 0x01FF9EF0:
                        goto _resume_0x01FF9EF0;
                    case 0x01FF9EF6:
                        goto _resume_0x01FF9EF6;
                }
                // A target in the 34 bytes from 0x01FF9EDE that is not one of those blocks raises
                // JumpError.
                if ((eax & ~1u) - 0x01FF9EDEu < 34u) throw Recomp.JumpError("FUN_01FF9EDC", 0x01FF9EFEu, eax);
                uint eas = ctx.R14;
                Recomp.IndirectJump(ctx, eax);
                Recomp.TailJump(ctx, eas, _procaddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (eax & 1) << 5, 255);
        }
    }
}
