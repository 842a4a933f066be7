/*
 * Reads a pointer from the word at offset 204 of the structure passed in R0 and, when it is
 * nonzero, counts how many of the eight bytes at that pointer's offsets 24 to 31 have bit 3 set
 * and how many have bit 7 set, then returns that count plus one in R0 as a 16-bit value. When the
 * pointer is zero it returns the byte at offset 185 of the structure instead. R4 to R6 and the
 * link register are saved on the emulated stack on entry and restored on both exit paths. Every
 * block charges cycles to the scheduler and may yield to pending events.
 */
using LibRecomp;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x02044D28
        public static void FUN_02044D28(RecompContext ctx)
        {
            // The expected return address keeps the caller's link register with bit 0 (the Thumb
            // flag) cleared, so the popped return address can be compared with it later.
            NoteEntry(33836328u);
            uint _expected_return = ctx.R14 & ~1u;
            // A pending resume names a block address inside this function, and execution continues
            // at that block instead of at the entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(33836348u)) goto blk_02044D3C;
                if (TakePendingResume(33836364u)) goto blk_02044D4C;
                if (TakePendingResume(33836374u)) goto blk_02044D56;
                if (TakePendingResume(33836388u)) goto blk_02044D64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836320u, 6, true);
            NoteBlock(ctx, 33836328u);
            // Scheduled events run as soon as the cycle counter reaches the next event time,
            // before the block's own work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33836328u);
            // This pushes R4, R5, R6 and LR as one 16-byte frame at the stack pointer minus 16, in
            // register order.
            uint _sp55 = ctx.R13;
            uint _ea84 = unchecked(_sp55 - 16u);
            Memory.Write32(_ea84 + 0u, ctx.R4);
            Memory.Write32(_ea84 + 4u, ctx.R5);
            Memory.Write32(_ea84 + 8u, ctx.R6);
            Memory.Write32(_ea84 + 12u, ctx.R14);
            // Storing several words in a row costs less than the fetch estimate assumed, so the
            // saving is subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea84, 4, true);
            ctx.R13 = unchecked(_sp55 - 16u);
            ctx.R1 = ctx.R0;
            // The pointer loaded here is kept in R2 for the whole byte loop.
            ctx.R1 = unchecked(ctx.R1 + 204u);
            ctx.R2 = Word(ctx.R1);
            { uint _v = ctx.R2; ctx.Z = _v == 0u; }
            // With a null pointer, R0 still holds the structure address, which the fallback block
            // at 0x02044D64 relies on.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836388u, true);
                goto blk_02044D64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836320u, 4, true);
            // R0 is the running count, R1 the byte index from 0 to 7, R4 the mask 0x80 and R5 the
            // mask 0x08.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            ctx.R4 = 128u;
            ctx.R5 = 8u;
            blk_02044D3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836320u, 2, true) + CPUTiming.FetchCycles(33836352u, 3, true);
            NoteBlock(ctx, 33836348u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33836348u);
            ctx.R3 = unchecked(ctx.R2 + ctx.R1);
            // Reads the byte at pointer plus index plus 24.
            ctx.R3 = Memory.Read8(unchecked(ctx.R3 + 24u));
            ctx.R6 = ctx.R3;
            { uint _v = ctx.R6 & ctx.R5; ctx.Z = _v == 0u; }
            // R6 only copies the byte for this test; the second test below reads R3.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836364u, true);
                goto blk_02044D4C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836352u, 3, true);
            ctx.R0 = unchecked(ctx.R0 + 1u);
            // The shift pair keeps only the low 16 bits, so the count wraps as a halfword.
            ctx.R0 = unchecked(ctx.R0 << 16);
            ctx.R0 = unchecked(ctx.R0 >> 16);
            blk_02044D4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836352u, 2, true);
            { uint _v = ctx.R3 & ctx.R4; ctx.Z = _v == 0u; }
            // A byte with both bits set adds 2, for example 0x88 counts twice and 0x08 once.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836374u, true);
                goto blk_02044D56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836352u, 3, true);
            ctx.R0 = unchecked(ctx.R0 + 1u);
            ctx.R0 = unchecked(ctx.R0 << 16);
            ctx.R0 = unchecked(ctx.R0 >> 16);
            blk_02044D56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836352u, 3, true);
            // The loop runs while the index is below 8 by signed comparison, so exactly eight
            // bytes are examined on a fresh entry.
            ctx.R1 = unchecked(ctx.R1 + 1u);
            { uint _v = unchecked(ctx.R1 - 8u); var _prev = ctx.R1; ctx.N = (_v >> 31) != 0u; ctx.V = ((_prev ^ 8u) & (_prev ^ _v) & 0x80000000u) != 0u; if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33836348u, true);
                    goto blk_02044D3C;
                }
            };
            // Adding one after the loop gives a result from 1 to 17; for example bytes 0x88, 0x08
            // and six zeros give 3, returned as 4.
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33836352u, 2, true) + CPUTiming.FetchCycles(33836384u, 2, true);
            { uint _v = unchecked(ctx.R0 + 1u); var _prev = ctx.R0; ctx.V = ((_prev ^ _v) & (1u ^ _v) & 0x80000000u) != 0u; ctx.R0 = _v; }
            // The shift pair truncates the result to 16 bits and sets N and Z from it.
            ctx.R0 = unchecked(ctx.R0 << 16);
            { uint _v = unchecked(ctx.R0 >> 16); ctx.N = (_v >> 31) != 0u; ctx.Z = _v == 0u; ctx.C = (ctx.R0 & 0x8000u) != 0u; ctx.R0 = _v; };
            uint _sp56 = ctx.R13;
            uint _ea85 = _sp56;
            ctx.R4 = Memory.Read32(_ea85 + 0u);
            ctx.R5 = Memory.Read32(_ea85 + 4u);
            ctx.R6 = Memory.Read32(_ea85 + 8u);
            uint _ret56 = Memory.Read32(_ea85 + 12u);
            // Restores the saved registers from the frame and reads the saved LR as the return
            // address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea85, 4, false);
            ctx.R13 = unchecked(_sp56 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret56, (_ret56 & 1u) != 0u);
            // A return address that differs from the caller's is treated as a jump: block starts
            // in this function continue there.
            if ((_ret56 & ~1u) != _expected_return)
            {
                switch (_ret56 & ~1u)
                {
                    case 0x02044D3Cu: goto blk_02044D3C;
                    case 0x02044D4Cu: goto blk_02044D4C;
                    case 0x02044D56u: goto blk_02044D56;
                    case 0x02044D64u: goto blk_02044D64;
                    default: break;
                }
                // Any other address from 0x02044D2A up to 64 bytes beyond it is within this
                // function but not a block start, so it raises a jump error.
                if (unchecked((_ret56 & ~1u) - 0x02044D2Au) < 64u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02044D28", 0x02044D62u, _ret56);
                uint _lr57 = ctx.R14;
                // Addresses outside the function run through the indirect-jump mechanism, then
                // control continues toward the original caller.
                IndirectJump(ctx, _ret56);
                TailJump(ctx, _lr57, _expected_return);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 before returning.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFFu);
            return;
            // This fallback loops only when the popped return address is 0x02044D64 itself, which
            // re-enters this block.
            blk_02044D64:
            do
            {
                // R0 still holds the structure address here, so this forms structure plus 185.
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33836384u, 3, true);
                { uint _v = unchecked(ctx.R0 + 185u); ctx.N = (_v >> 31) != 0u; ctx.Z = _v == 0u; ctx.C = _v < ctx.R0; ctx.V = ((ctx.R0 ^ _v) & (185u ^ _v) & 0x80000000u) != 0u; ctx.R0 = _v; }
                // The returned value is that single byte, zero-extended.
                ctx.R0 = Memory.Read8(ctx.R0);
                uint _sp83 = ctx.R13; uint _ea125 = _sp83; ctx.R4 = Memory.Read32(_ea125 + 0u); ctx.R5 = Memory.Read32(_ea125 + 4u); ctx.R6 = Memory.Read32(_ea125 + 8u); uint _ret84 = Memory.Read32(_ea125 + 12u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea125, 4, false); ctx.R13 = unchecked(_sp83 + 16u); Scheduler.Cycles += CPUTiming.JumpCycles(_ret84, (_ret84 & 1u) != 0u);
                if ((_ret84 & ~1u) == _expected_return)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFFu);
                    return;
                }
                switch (_ret84 & ~1u)
                {
                    case 0x02044D3Cu: goto blk_02044D3C;
                    case 0x02044D4Cu: goto blk_02044D4C;
                    case 0x02044D56u: goto blk_02044D56;
                    default: break;
                }
                if ((_ret84 & ~1u) != 0x02044D64u)
                {
                    if (unchecked((_ret84 & ~1u) - 0x02044D2Au) < 64u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02044D28", 0x02044D68u, _ret84);
                    uint _lr85 = ctx.R14;
                    IndirectJump(ctx, _ret84);
                    TailJump(ctx, _lr85, _expected_return);
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFFu);
                    return;
                }
            }
            while (true);
        }
    }
}
