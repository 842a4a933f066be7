/*
 * Multiplies two transforms of twelve signed 32-bit words each and stores the product, working on
 * a RecompContext's registers and emulated Memory. R0 points to the left operand, R1 to the right
 * one and R2 to the destination. Words 0-8 form a 3x3 block and words 9-11 a translation row, and
 * each value has 12 fractional bits. Each result word is a three-term dot product of a left row
 * with a right column, summed in 64 bits and shifted right by 12; the translation row also adds
 * the right operand's words 9-11. When the destination equals R1, the result is built in a 48-byte
 * stack area and copied out afterwards.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns with R0-R3, R12 and the flags changed, and R4-R10 and R13 restored. It needs
            /// 80 bytes of stack below R13: 32 for saved registers and 48 for scratch.
            /// </summary>
            public static void FUN_01FF8B5C(RecompContext ctx)
            {
                uint popPC;
                // Records entry at this routine's own address, 0x01FF8B5C, written in decimal.
                NoteEntry(33524572);
                /* entry clobbers: pc r0 r1 r2 r3 r4 r5 r6 r7 r8 r9 r10 r12 r14 sp */
                uint returnAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += 126;
                NoteBlock(ctx, 0x01FF8B5C); /* 126 cyc */
                // Once the 126-cycle charge reaches the next event time, pending scheduler events
                // run before any memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF8B5C);
    {
        // Pushes R4-R10 and R14 as one eight-word block below the stack pointer, lowest register
        // at the lowest address, in the same order the pops at the end read them back.
        uint rlBase =((uint)(ctx.R13 -32));
        uint rlAddr=rlBase;
        Memory.Write32(rlAddr  , ctx.R4 );
        Memory.Write32(rlAddr+4, ctx.R5 );
        Memory.Write32(rlAddr+8, ctx.R6 );
        Memory.Write32(rlAddr+12, ctx.R7 );
        Memory.Write32(rlAddr+16, ctx.R8 );
        Memory.Write32(rlAddr+20, ctx.R9 );
        Memory.Write32(rlAddr+24, ctx.R10);
        Memory.Write32(rlAddr+28, ctx.R14);
        // The value SequentialSaving returns for this eight-word run is taken off the flat block
        // charge.
        Scheduler.Cycles -= SequentialSaving(rlBase, 8, true);
        ctx.R13 = (uint)(ctx.R13 - 32);
    }
    // Reserves twelve words used as the scratch destination when the output would overwrite the
    // right operand.
    ctx.R13=(uint)((ctx.R13-48U));
    ulong acc;
    ctx.R8 = Word((uint)(ctx.R0 +4U));
    ctx.R3 = Word((uint)(ctx.R1 +12U));
    ctx.R12=ctx.R2;
    // First result word: left words 0,1,2 times right words 0,3,6, summed as signed 64-bit
    // products in R5:R6. With 4096 standing for 1.0, a left word of 4096 and a right word of 8192
    // give 33554432, which the shift below turns into 8192.
    acc = (ulong)((long)(int)ctx.R8 * (int)ctx.R3);
    ctx.R6 = (uint)acc;
    ctx.R5 = (uint)(acc >> 32);
    ctx.R9 = Word(ctx.R0);
    ctx.R3 = Word(ctx.R1);
    // Z records whether the destination is the right operand. No step between here and the
    // conditional move updates flags, so Z is still valid there.
    ctx.Z = (uint)(ctx.R12 - ctx.R1) == 0;
    acc = (ulong)((long)(int)ctx.R9 * (int)ctx.R3) + (((ulong)ctx.R5 << 32) | ctx.R6);
    ctx.R6 = (uint)acc;
    ctx.R5 = (uint)(acc >> 32);
    ctx.R14 = Word((uint)(ctx.R0 +8U));
    ctx.R4 = Word((uint)(ctx.R1 +24U));
    // Output is redirected to the scratch area because right-operand words are reloaded for every
    // result row and would otherwise be read after being overwritten. R0 gets no such check: each
    // left row is fully loaded before that row of the result is stored.
    if (ctx.Z) ctx.R2 = ctx.R13;
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R4) + (((ulong)ctx.R5 << 32) | ctx.R6);
    ctx.R6 = (uint)acc;
    ctx.R5 = (uint)(acc >> 32);
    // Keeps bits 12-43 of the 64-bit sum, which rescales the products back to 12 fractional bits;
    // bits above 43 are dropped.
    ctx.R4 = (ctx.R6 >> 12) | (ctx.R5 << 20);
    Memory.Write32(ctx.R2, ctx.R4);
    ctx.R4 = Word((uint)(ctx.R1 +16U));
    ctx.R5 = Word((uint)(ctx.R1 +4U));
    acc = (ulong)((long)(int)ctx.R8 * (int)ctx.R4);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R9 * (int)ctx.R5) + (((ulong)ctx.R6 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    ctx.R4 = Word((uint)(ctx.R1 +28U));
    ctx.R3 = Word((uint)(ctx.R0 +16U));
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R4) + (((ulong)ctx.R6 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    ctx.R4 = (ctx.R7 >> 12) | (ctx.R6 << 20);
    Memory.Write32((uint)(ctx.R2 +4U), ctx.R4);
    ctx.R10 = Word((uint)(ctx.R1 +20U));
    ctx.R7 = Word((uint)(ctx.R1 +8U));
    acc = (ulong)((long)(int)ctx.R8 * (int)ctx.R10);
    ctx.R6 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R9 * (int)ctx.R7) + (((ulong)ctx.R4 << 32) | ctx.R6);
    ctx.R6 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R10);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R5 = Word((uint)(ctx.R0 +12U));
    ctx.R10 = Word((uint)(ctx.R1 +32U));
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R7) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R7 = Word((uint)(ctx.R0 +20U));
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R10) + (((ulong)ctx.R4 << 32) | ctx.R6);
    ctx.R6 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    ctx.R6 = (ctx.R6 >> 12) | (ctx.R4 << 20);
    acc = (ulong)((long)(int)ctx.R7 * (int)ctx.R10) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    // Result words 2 and 5 are finished interleaved. The low part of word 5 is shifted here, and
    // its high part is merged after word 2 is stored.
    ctx.R4 = ctx.R9 >> 12;
    Memory.Write32((uint)(ctx.R2 +8U), ctx.R6);
    ctx.R4 = ctx.R4 | (ctx.R8 << 20);
    Memory.Write32((uint)(ctx.R2 +20U), ctx.R4);
    ctx.R4 = Word((uint)(ctx.R1 +16U));
    ctx.R6 = Word((uint)(ctx.R1 +4U));
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R4);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R6) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R4 = Word((uint)(ctx.R1 +28U));
    ctx.R6 = Word((uint)(ctx.R0 +24U));
    acc = (ulong)((long)(int)ctx.R7 * (int)ctx.R4) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R4 = (ctx.R9 >> 12) | (ctx.R8 << 20);
    Memory.Write32((uint)(ctx.R2 +16U), ctx.R4);
    ctx.R4 = Word((uint)(ctx.R1 +12U));
    ctx.R14 = Word(ctx.R1);
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R4);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R14) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R3 = Word((uint)(ctx.R1 +24U));
    ctx.R5 = Word((uint)(ctx.R0 +28U));
    acc = (ulong)((long)(int)ctx.R7 * (int)ctx.R3) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R7 = (ctx.R9 >> 12) | (ctx.R8 << 20);
    Memory.Write32((uint)(ctx.R2 +12U), ctx.R7);
    // Row 2 of the result uses left words 6,7,8, held in R6, R5 and R4.
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R4);
    ctx.R8 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R6 * (int)ctx.R14) + (((ulong)ctx.R7 << 32) | ctx.R8);
    ctx.R8 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    ctx.R4 = Word((uint)(ctx.R0 +32U));
    ctx.R14 = Word((uint)(ctx.R0 +40U));
    acc = (ulong)((long)(int)ctx.R4 * (int)ctx.R3) + (((ulong)ctx.R7 << 32) | ctx.R8);
    ctx.R8 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    ctx.R3 = (ctx.R8 >> 12) | (ctx.R7 << 20);
    Memory.Write32((uint)(ctx.R2 +24U), ctx.R3);
    ctx.R7 = Word((uint)(ctx.R1 +16U));
    ctx.R3 = Word((uint)(ctx.R0 +36U));
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R7);
    ctx.R10 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    ctx.R8 = Word((uint)(ctx.R1 +4U));
    ctx.R9 = Word((uint)(ctx.R1 +28U));
    acc = (ulong)((long)(int)ctx.R6 * (int)ctx.R8) + (((ulong)ctx.R7 << 32) | ctx.R10);
    ctx.R10 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R4 * (int)ctx.R9) + (((ulong)ctx.R7 << 32) | ctx.R10);
    ctx.R10 = (uint)acc;
    ctx.R7 = (uint)(acc >> 32);
    ctx.R8 = (ctx.R10 >> 12) | (ctx.R7 << 20);
    Memory.Write32((uint)(ctx.R2 +28U), ctx.R8);
    ctx.R7 = Word((uint)(ctx.R1 +20U));
    ctx.R10 = Word((uint)(ctx.R1 +8U));
    acc = (ulong)((long)(int)ctx.R5 * (int)ctx.R7);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R6 * (int)ctx.R10) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R10) + (((ulong)ctx.R6 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    ctx.R10 = Word((uint)(ctx.R1 +32U));
    // R0 can be overwritten with left word 11 because this is the last load from the left operand.
    ctx.R0 = Word((uint)(ctx.R0 +44U));
    acc = (ulong)((long)(int)ctx.R4 * (int)ctx.R10) + (((ulong)ctx.R8 << 32) | ctx.R9);
    ctx.R9 = (uint)acc;
    ctx.R8 = (uint)(acc >> 32);
    ctx.R4 = (ctx.R9 >> 12) | (ctx.R8 << 20);
    acc = (ulong)((long)(int)ctx.R0 * (int)ctx.R10) + (((ulong)ctx.R6 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R6 = (uint)(acc >> 32);
    Memory.Write32((uint)(ctx.R2 +32U), ctx.R4);
    ctx.R4 = (ctx.R7 >> 12) | (ctx.R6 << 20);
    ctx.R6 = Word((uint)(ctx.R1 +44U));
    ctx.R5 = ctx.R13;
    // Translation row: right word 11 is added after the shift, so it is used as already having 12
    // fractional bits. The sum wraps at 32 bits.
    ctx.R4 = ctx.R6 + ctx.R4;
    Memory.Write32((uint)(ctx.R2 +44U), ctx.R4);
    ctx.R4 = Word((uint)(ctx.R1 +16U));
    ctx.R6 = Word((uint)(ctx.R1 +4U));
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R4);
    ctx.R8 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R6) + (((ulong)ctx.R4 << 32) | ctx.R8);
    ctx.R8 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    ctx.R7 = Word((uint)(ctx.R1 +28U));
    ctx.R9 = Word((uint)(ctx.R1 +40U));
    acc = (ulong)((long)(int)ctx.R0 * (int)ctx.R7) + (((ulong)ctx.R4 << 32) | ctx.R8);
    ctx.R8 = (uint)acc;
    ctx.R4 = (uint)(acc >> 32);
    ctx.R6 = (ctx.R8 >> 12) | (ctx.R4 << 20);
    // Right word 10 is added after the shift, in the same way as word 11.
    ctx.R4 = ctx.R9 + ctx.R6;
    Memory.Write32((uint)(ctx.R2 +40U), ctx.R4);
    ctx.R8 = Word((uint)(ctx.R1 +36U));
    ctx.R6 = Word((uint)(ctx.R1 +24U));
    ctx.R4 = Word(ctx.R1);
    // R1 is reused for right word 3 because no right-operand loads follow this one.
    ctx.R1 = Word((uint)(ctx.R1 +12U));
    acc = (ulong)((long)(int)ctx.R14 * (int)ctx.R1);
    ctx.R7 = (uint)acc;
    ctx.R1 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R3 * (int)ctx.R4) + (((ulong)ctx.R1 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R1 = (uint)(acc >> 32);
    acc = (ulong)((long)(int)ctx.R0 * (int)ctx.R6) + (((ulong)ctx.R1 << 32) | ctx.R7);
    ctx.R7 = (uint)acc;
    ctx.R1 = (uint)(acc >> 32);
    ctx.R0 = (ctx.R7 >> 12) | (ctx.R1 << 20);
    // Right word 9 completes the last translation word.
    ctx.R0 = ctx.R8 + ctx.R0;
    {
        // Compares the destination with the scratch address kept in R5. Equality means the output
        // was redirected and still has to be copied.
        uint cmpA = ctx.R2;
        uint cmpB = ctx.R5;
        uint cmpRes = cmpA - cmpB;
        ctx.N = (int)cmpRes < 0;
        ctx.Z = cmpRes == 0;
        ctx.C = cmpA >= cmpB;
        ctx.V = (int)((cmpA ^ cmpB) & (cmpA ^ cmpRes)) < 0;
    }
    Memory.Write32((uint)(ctx.R2 +36U), ctx.R0);
    // Direct destination: the scratch area is freed and the routine returns without copying,
    // charging one extra cycle.
    if (!ctx.Z)
    {
        ctx.R13=(uint)((ctx.R13+48U));
        Scheduler.Cycles++;
        uint popBase=((uint)(ctx.R13));
        uint popAddr=popBase;
        ctx.R4 = Memory.Read32(popAddr);
        ctx.R5 = Memory.Read32(popAddr+4);
        ctx.R6 = Memory.Read32(popAddr+8);
        ctx.R7 = Memory.Read32(popAddr+12);
        ctx.R8 = Memory.Read32(popAddr+16);
        ctx.R9 = Memory.Read32(popAddr+20);
        ctx.R10 = Memory.Read32(popAddr+24);
        popPC= Memory.Read32(popAddr+28);
        Scheduler.Cycles -= SequentialSaving(popBase, 8, false);
        ctx.R13 = (uint)(popBase+32);
        Scheduler.Cycles += JumpCycles(popPC, (popPC&1)!=0);
        // If the popped address differs from the entry R14, control continues at the popped
        // address through IndirectJump, then through TailJump with the R14 saved here and the
        // original return address.
        if ((popPC &~1u) != returnAddr)
        {
            // The unsigned wrap turns this into one range test: targets from 0x01FF8B5E through
            // 0x01FF8B5C+535 lie inside this routine and raise JumpError instead of jumping.
            if ((popPC &~1u) - (0x01FF8B5C + 2) < 534u) {
                throw JumpError("FUN_01FF8B5C", 0x01FF8B5C+500, popPC);
            }
            uint saved = ctx.R14;
            IndirectJump(ctx, popPC);
            TailJump(ctx, saved, returnAddr);
        }
        // Clears CPSR bit 5, the Thumb state bit, then sets it from bit 0 of the popped PC.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popPC & 1u) << 5), 0xFF);
        return;
    }
    // Copy-back path: 12 cycles are charged, and three load/store pairs move the 48 scratch bytes
    // to the original destination in R12, 16 bytes at a time through R0-R3.
    Scheduler.Cycles += 12;
    {
        // R5 and R12 each advance by 16 after a block, so the next pair continues where this one
        // stopped.
        uint rlBase =((uint)(ctx.R5));
        uint rlAddr=rlBase;
        ctx.R0 = Memory.Read32(rlAddr);
        ctx.R1 = Memory.Read32(rlAddr+4);
        ctx.R2 = Memory.Read32(rlAddr+8);
        ctx.R3 = Memory.Read32(rlAddr+12);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, false);
        ctx.R5  =(uint )((rlBase  +16U));
    }
    {
        uint rlBase =((uint)(ctx.R12));
        uint rlAddr=rlBase;
        Memory.Write32(rlAddr, ctx.R0);
        Memory.Write32(rlAddr+4, ctx.R1);
        Memory.Write32(rlAddr+8, ctx.R2);
        Memory.Write32(rlAddr+12, ctx.R3);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, true);
        ctx.R12  =(uint )((rlBase  +16U));
    }
    {
        uint rlBase =((uint)(ctx.R5));
        uint rlAddr=rlBase;
        ctx.R0 = Memory.Read32(rlAddr);
        ctx.R1 = Memory.Read32(rlAddr+4);
        ctx.R2 = Memory.Read32(rlAddr+8);
        ctx.R3 = Memory.Read32(rlAddr+12);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, false);
        ctx.R5  =(uint )((rlBase  +16U));
    }
    {
        uint rlBase =((uint)(ctx.R12));
        uint rlAddr=rlBase;
        Memory.Write32(rlAddr, ctx.R0);
        Memory.Write32(rlAddr+4, ctx.R1);
        Memory.Write32(rlAddr+8, ctx.R2);
        Memory.Write32(rlAddr+12, ctx.R3);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, true);
        ctx.R12  =(uint )((rlBase  +16U));
    }
    {
        // The last pair leaves R5 and R12 unadvanced because both are restored or no longer used.
        uint rlBase =((uint)(ctx.R5));
        uint rlAddr=rlBase;
        ctx.R0 = Memory.Read32(rlAddr);
        ctx.R1 = Memory.Read32(rlAddr+4);
        ctx.R2 = Memory.Read32(rlAddr+8);
        ctx.R3 = Memory.Read32(rlAddr+12);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, false);
    }
    {
        uint rlBase =((uint)(ctx.R12));
        uint rlAddr=rlBase;
        Memory.Write32(rlAddr, ctx.R0);
        Memory.Write32(rlAddr+4, ctx.R1);
        Memory.Write32(rlAddr+8, ctx.R2);
        Memory.Write32(rlAddr+12, ctx.R3);
        Scheduler.Cycles -= SequentialSaving(rlBase, 4, true);
    }
    // Releases the scratch area, which leaves R13 pointing at the saved registers.
    ctx.R13=(uint)((ctx.R13+48U));
    {
        uint popBase=((uint)(ctx.R13));
        uint popAddr=popBase;
        ctx.R4 = Memory.Read32(popAddr);
        ctx.R5 = Memory.Read32(popAddr+4);
        ctx.R6 = Memory.Read32(popAddr+8);
        ctx.R7 = Memory.Read32(popAddr+12);
        ctx.R8 = Memory.Read32(popAddr+16);
        ctx.R9 = Memory.Read32(popAddr+20);
        ctx.R10 = Memory.Read32(popAddr+24);
        popPC= Memory.Read32(popAddr+28);
        Scheduler.Cycles -= SequentialSaving(popBase, 8, false);
        ctx.R13 = (uint)(popBase+32);
        Scheduler.Cycles += JumpCycles(popPC, (popPC&1)!=0);
        if ((popPC &~1u) != returnAddr)
        {
            if ((popPC &~1u) - (0x01FF8B5C + 2) < 534u) {
                // Same in-routine target check as on the direct path, reported with this path's
                // offset.
                throw JumpError("FUN_01FF8B5C", 0x01FF8B5C+532, popPC);
            }
            uint saved = ctx.R14;
            IndirectJump(ctx, popPC);
            TailJump(ctx, saved, returnAddr);
        }
    }
    // The Thumb bit is updated from the popped PC on this path as well.
    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popPC & 1u) << 5), 0xFF);

            }
        }
    }
}
