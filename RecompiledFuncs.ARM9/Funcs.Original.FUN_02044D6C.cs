/*
 * Looks up an entry address from the structure passed in R0 and returns it in R0, or 0 when
 * nothing matches. When the word at offset 204 is nonzero it returns 0 at once. When bit 1 of the
 * halfword at offset 172 is set and bits 2 and 3 are clear, it walks 32 records of 124 bytes at
 * the pointer stored at offset 200 and returns the address of byte 22 in the record that has the
 * R1-th nonzero word at record offset 16, counting from zero. In every other case it compares an
 * 8-bit key against two records of 122 bytes inside the structure itself and returns the first
 * match. R3 to R7 and LR are saved on the emulated stack at entry and restored at the single exit
 * block.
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
        // Address: 0x02044D6C
        public static void FUN_02044D6C(RecompContext ctx)
        {
            NoteEntry(33836396u);
            // The caller's return address with the Thumb bit cleared, used to recognise a normal
            // return.
            uint _expected_return = ctx.R14 & ~1u;
            // Resumption goes straight to one of the listed block addresses inside this function.
            if (HasPendingResume)
            {
                if (TakePendingResume(33836448u)) goto blk_02044DA0;
                if (TakePendingResume(33836470u)) goto blk_02044DB6;
                if (TakePendingResume(33836476u)) goto blk_02044DBC;
                if (TakePendingResume(33836478u)) goto blk_02044DBE;
                if (TakePendingResume(33836484u)) goto blk_02044DC4;
                if (TakePendingResume(33836494u)) goto blk_02044DCE;
                if (TakePendingResume(33836508u)) goto blk_02044DDC;
                if (TakePendingResume(33836524u)) goto blk_02044DEC;
                if (TakePendingResume(33836526u)) goto blk_02044DEE;
                if (TakePendingResume(33836534u)) goto blk_02044DF6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836384u, 7, true);
            NoteBlock(ctx, 33836396u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33836396u);
            // Pushes R3 to R7 and LR as a 24-byte frame below the stack pointer.
            uint _sp56 = ctx.R13;
            uint _ea101 = unchecked(_sp56 - 24u);
            Memory.Write32(_ea101 + 0u, ctx.R3);
            Memory.Write32(_ea101 + 4u, ctx.R4);
            Memory.Write32(_ea101 + 8u, ctx.R5);
            Memory.Write32(_ea101 + 12u, ctx.R6);
            Memory.Write32(_ea101 + 16u, ctx.R7);
            Memory.Write32(_ea101 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea101, 6, true);
            ctx.R13 = unchecked(_sp56 - 24u);
            ctx.R2 = ctx.R0;
            ctx.R2 = unchecked(ctx.R2 + 204u);
            ctx.R2 = Word(ctx.R2);
            // R4 carries the result; it stays 0 on every path that finds no match.
            ctx.R4 = 0u;
            { uint _v = ctx.R2; ctx.Z = _v == 0u; }
            // A nonzero word at offset 204 ends the lookup at once with result 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836534u, true);
                goto blk_02044DF6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836384u, 3, true) + CPUTiming.FetchCycles(33836416u, 3, true);
            ctx.R2 = ctx.R0;
            ctx.R2 = unchecked(ctx.R2 + 172u);
            // R3 keeps the halfword flags from offset 172 for the three bit tests that follow.
            ctx.R3 = Halfword(ctx.R2);
            // Shifting left by 30 and then right by 31 isolates bit 1; when it is clear the key
            // comparison path is used.
            ctx.R2 = unchecked(ctx.R3 << 30);
            { uint _v = unchecked(ctx.R2 >> 31); ctx.Z = _v == 0u; ctx.R2 = _v; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836484u, true);
                goto blk_02044DC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836416u, 3, true);
            // Bit 2 set sends control to the key comparison path as well.
            ctx.R2 = unchecked(ctx.R3 << 29);
            { uint _v = unchecked(ctx.R2 >> 31); ctx.Z = _v == 0u; ctx.R2 = _v; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836484u, true);
                goto blk_02044DC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836416u, 3, true);
            // Bit 3 set sends control to the key comparison path as well.
            ctx.R2 = unchecked(ctx.R3 << 28);
            { uint _v = unchecked(ctx.R2 >> 31); ctx.Z = _v == 0u; ctx.R2 = _v; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836484u, true);
                goto blk_02044DC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836416u, 4, true);
            // From here R0 no longer holds the structure address, only the address of its offset
            // 200.
            ctx.R0 = unchecked(ctx.R0 + 200u);
            ctx.R2 = Word(ctx.R0);
            { uint _v = ctx.R2; ctx.Z = _v == 0u; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836534u, true);
                goto blk_02044DF6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836416u, 3, true);
            // R0 becomes the record index starting at 0 and R3 the record stride of 124 bytes;
            // control enters at the loop test.
            ctx.R0 = ctx.R4;
            ctx.R3 = 124u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33836478u, true);
            goto blk_02044DBE;
            blk_02044DA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 6, true);
            NoteBlock(ctx, 33836448u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33836448u);
            // Record address is the table base plus index times 124, for example index 5 gives
            // base plus 620.
            ctx.R5 = ctx.R0;
            { uint _v = unchecked(ctx.R3 * ctx.R5); ctx.R5 = _v; }
            ctx.R6 = unchecked(ctx.R2 + ctx.R5);
            // A record counts as used only when its word at offset 16 is nonzero; unused records
            // are skipped without touching R1.
            ctx.R5 = Word(ctx.R6 + 16u);
            { uint _v = ctx.R5; ctx.Z = _v == 0u; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836476u, true);
                goto blk_02044DBC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 2, true);
            { uint _v = ctx.R1; ctx.Z = _v == 0u; }
            // R1 counts down the used records still to skip; when it is already 0, this record is
            // the answer.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836470u, true);
            }
            else
            {
                // Returns the record address plus 22.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 3, true);
                ctx.R4 = ctx.R6;
                ctx.R4 = unchecked(ctx.R4 + 22u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33836534u, true);
                goto blk_02044DF6;
            }

            // Decrements the skip count as a 16-bit value. Example with R1 = 2 and used records 0,
            // 3 and 5: record 0 leaves 1, record 3 leaves 0, and record 5 returns base plus 5
            // times 124 plus 22, which is base plus 642.
            blk_02044DB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 3, true);
            ctx.R1 = unchecked(ctx.R1 - 1u);
            ctx.R1 = unchecked(ctx.R1 << 16);
            ctx.R1 = unchecked(ctx.R1 >> 16);
            blk_02044DBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 1, true);
            // Advances to the next record index.
            ctx.R0 = unchecked(ctx.R0 + 1u);
            // Loops while the index is below 32 by signed comparison; after all 32 records the
            // result stays 0.
            blk_02044DBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836448u, 1, true) + CPUTiming.FetchCycles(33836480u, 1, true);
            { uint _v = unchecked(ctx.R0 - 32u); var _prev = ctx.R0; ctx.N = (_v >> 31) != 0u; ctx.V = ((_prev ^ 32u) & (_prev ^ _v) & 0x80000000u) != 0u; if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33836448u, true);
                    goto blk_02044DA0;
                }
            };
            Scheduler.Cycles += CPUTiming.FetchCycles(33836480u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33836534u, true);
            goto blk_02044DF6;
            // Key comparison path; R0 is still the structure address here.
            blk_02044DC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836480u, 2, true);
            { uint _v = ctx.R1; ctx.Z = _v == 0u; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836494u, true);
            }
            else
            {
                // A zero R1 is replaced by the byte at offset 184 of the structure, which becomes
                // the key.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836480u, 3, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = unchecked(ctx.R1 + 184u);
                ctx.R1 = Memory.Read8(ctx.R1);
            }

            blk_02044DCE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836480u, 7, true);
            // R2 is the base of the returned addresses at offset 232, R5 the record index and R6
            // the stride of 122 bytes.
            ctx.R2 = ctx.R0;
            // The shift pair keeps only the low 8 bits of the key.
            ctx.R1 = unchecked(ctx.R1 << 24);
            ctx.R5 = 0u;
            ctx.R2 = unchecked(ctx.R2 + 232u);
            ctx.R1 = unchecked(ctx.R1 >> 24);
            ctx.R6 = 122u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33836526u, true);
            goto blk_02044DEE;
            // Each of the two records has its 8-bit tag at structure offset 212 plus index times
            // 122.
            blk_02044DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836480u, 2, true) + CPUTiming.FetchCycles(33836512u, 5, true);
            NoteBlock(ctx, 33836508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33836508u);
            ctx.R3 = ctx.R5;
            { uint _v = unchecked(ctx.R6 * ctx.R3); ctx.R3 = _v; }
            ctx.R7 = unchecked(ctx.R0 + ctx.R3);
            ctx.R7 = unchecked(ctx.R7 + 212u);
            ctx.R7 = Memory.Read8(ctx.R7);
            { uint _v = unchecked(ctx.R1 - ctx.R7); ctx.Z = _v == 0u; }
            // A tag that differs from the key leaves R4 unchanged and moves on to the next index.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33836524u, true);
            }
            else
            {
                // On a match R4 becomes structure plus 232 plus index times 122. Example: key 5,
                // tag 3 at offset 212 and tag 5 at offset 334 give structure plus 354.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836512u, 1, true);
                ctx.R4 = unchecked(ctx.R2 + ctx.R3);
            }

            blk_02044DEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836512u, 1, true);
            ctx.R5 = unchecked(ctx.R5 + 1u);
            // The scan stops after indices 0 and 1, or as soon as R4 is nonzero, so the first
            // matching record wins.
            blk_02044DEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33836512u, 2, true);
            { uint _v = unchecked(ctx.R5 - 2u); var _prev = ctx.R5; ctx.N = (_v >> 31) != 0u; ctx.V = ((_prev ^ 2u) & (_prev ^ _v) & 0x80000000u) != 0u; if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33836534u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33836512u, 2, true);
                    { uint _v2 = ctx.R4; ctx.Z = _v2 == 0u; }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33836508u, true);
                        goto blk_02044DDC;
                    }
                }
            };
            // Single exit: the result in R4 moves to R0 with flags set, and the saved registers
            // are restored.
            blk_02044DF6:
            do
            {
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33836512u, 2, true);
                { uint _v = unchecked(ctx.R4 + 0u); var _prev = ctx.R4; ctx.N = (_v >> 31) != 0u; ctx.Z = _v == 0u; ctx.C = _v < _prev; ctx.V = ((_prev ^ _v) & (0u ^ _v) & 0x80000000u) != 0u; ctx.R0 = _v; };
                // Pops R3 to R7 and reads the saved LR as the return address from the 24-byte
                // frame.
                uint _sp114 = ctx.R13; uint _ea151 = _sp114; ctx.R3 = Memory.Read32(_ea151 + 0u); ctx.R4 = Memory.Read32(_ea151 + 4u); ctx.R5 = Memory.Read32(_ea151 + 8u); ctx.R6 = Memory.Read32(_ea151 + 12u); ctx.R7 = Memory.Read32(_ea151 + 16u); uint _ret115 = Memory.Read32(_ea151 + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea151, 6, false); ctx.R13 = unchecked(_sp114 + 24u); Scheduler.Cycles += CPUTiming.JumpCycles(_ret115, (_ret115 & 1u) != 0u);
                // A return address equal to the caller's ends the function normally, after bit 5
                // of CPSR (Thumb state) is set from bit 0 of R14.
                if ((_ret115 & ~1u) == _expected_return)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFFu);
                    return;
                }
                // A different return address that is a block start in this function continues
                // there.
                switch (_ret115 & ~1u)
                {
                    case 0x02044DA0u: goto blk_02044DA0;
                    case 0x02044DB6u: goto blk_02044DB6;
                    case 0x02044DBCu: goto blk_02044DBC;
                    case 0x02044DBEu: goto blk_02044DBE;
                    case 0x02044DC4u: goto blk_02044DC4;
                    case 0x02044DCEu: goto blk_02044DCE;
                    case 0x02044DDCu: goto blk_02044DDC;
                    case 0x02044DECu: goto blk_02044DEC;
                    case 0x02044DEEu: goto blk_02044DEE;
                    default: break;
                }
                // A return address of 0x02044DF6 itself repeats this exit block through the
                // enclosing loop.
                if ((_ret115 & ~1u) != 0x02044DF6u)
                {
                    // Any other address from 0x02044D6E up to 140 bytes beyond it is inside the
                    // function but not a block start, so it raises a jump error.
                    if (unchecked((_ret115 & ~1u) - 0x02044D6Eu) < 140u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02044D6C", 0x02044DF8u, _ret115);
                    uint _lr116 = ctx.R14;
                    IndirectJump(ctx, _ret115);
                    // Other addresses are run through the indirect-jump mechanism, and control
                    // then continues toward the caller's expected return.
                    TailJump(ctx, _lr116, _expected_return);
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFFu);
                    return;
                }
            }
            while (true);
        }
    }
}
