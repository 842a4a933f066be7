/*
 * Runs nine small guest ARM9 routines as static methods, each reading and writing the
 * RecompContext registers and flags while charging Scheduler.Cycles. Each method notes its entry
 * address and charges fetch cycles at block starts. At those points it calls HandleEvents once the
 * counter reaches Scheduler.NextEvent, then runs its blocks and leaves through R14. Methods with
 * labelled blocks can also restart inside one when a pending resume names its address. The single
 * Thumb routine unlinks an entry between linked words in guest memory. The eight ARM routines
 * issue CP15 c7 cache or write-buffer operations, either over every set and way, over a
 * 32-byte-aligned address range, or once.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using CP15 = NTRModern.ARM9.CP15;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 02003B00-02003B20 (size 0020): FUN_02003B00, [Thumb @ 2003B00]
        public static void FUN_02003B00(RecompContext ctx)
        {
            // Unlinks the entry at R1 from a doubly linked layout based at R0: the word at R1+0x10
            // acts as its previous link and R1+0x14 as its next link. R0+0x8C and R0+0x88 take the
            // place of a missing previous or next neighbour. The entry's own link words are left
            // untouched.
            NoteEntry(0x2003B00);
            // _ret keeps the return address seen at entry with bit 0 cleared, so the exit can tell
            // a plain return from a case where R14 now points somewhere else.
            uint _ret = ctx.R14 & ~0x1u;

            // Each label address is tried in order with TakePendingResume, and the first match
            // jumps straight into that block. This skips the entry charge and the event check
            // below.
            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003B10):
                        goto l_L0;
                    case true when TakePendingResume(0x2003B12):
                        goto l_L1;
                    case true when TakePendingResume(0x2003B1C):
                        goto l_L2;
                }
            }

            // Charges the entry block's four Thumb fetches. Events are serviced before any guest
            // state changes.
            Scheduler.Cycles += FetchCycles(0x2003B00, 4, true);
            NoteBlock(ctx, 0x2003B00);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B00);
            // R2 receives the previous link and R3 the next link; both are loaded before any store
            // because every later path reuses them.
            ctx.R2 = Word(ctx.R1+0x10);
            ctx.R3 = Word(ctx.R1+0x14);
            {
                // Z is set when the previous link is zero. A non-zero link takes l_L0 to patch
                // that neighbour; a zero link writes the next link into R0+0x8C instead.
                ctx.Z = ctx.R2 == 0u;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2003B10, true);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003B00, 4, true);
            // With no previous entry, R0+0x8C receives the next link. R1 is overwritten here, so
            // the caller's R1 is not kept on this path.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x8Cu;

            Memory.Write32(ctx.R1, ctx.R3);
            Scheduler.Cycles += JumpCycles(0x2003B12, true);
            goto l_L1;

            // With a previous entry, that entry's next-link word (+0x14) is pointed past R1 at R3.
            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003B00, 1, true);
            Memory.Write32(ctx.R2+0x14, ctx.R3);
            // Both paths meet here. The subtract from zero sets all four flags, but only Z is
            // read: it chooses between patching the next entry (l_L2) and writing R0+0x88.
            l_L1:
            Scheduler.Cycles += FetchCycles(0x2003B00, 2, true);
            {
                uint _a = ctx.R3;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2003B1C, true);
                goto l_L2;
            }

            Scheduler.Cycles += FetchCycles(0x2003B00, 3, true);
            {
                // With no next entry, R0 is advanced by 0x88 using add semantics (C from unsigned
                // carry, V from signed overflow), and the previous link is stored there. For
                // example, R0 = 0x02100000 leaves 0x02100088 in R0 on return, whereas the l_L2
                // path returns R0 unchanged.
                uint _a = ctx.R0;
                uint _b = (uint)unchecked((int)0x88);
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }

            Memory.Write32(ctx.R0, ctx.R2);
            {
                // If R14 without bit 0 still equals _ret, the routine simply returns. Otherwise, a
                // target at one of the labels re-enters that block, and a target elsewhere in the
                // routine's bytes raises JumpError. Any other target runs through IndirectJump and
                // then TailJump.
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003B10: goto l_L0;
                        case 0x2003B12: goto l_L1;
                        case 0x2003B1C: goto l_L2;
                        // The unsigned subtraction wraps addresses below 0x2003B02 to huge values,
                        // so only 0x2003B02 through 0x2003B1F match. For example, 0x2003B14 gives
                        // 0x12, which is under 0x1E, so it throws.
                        case var _jtv when _jtv - 0x2003B02 < 0x1e: throw JumpError("FUN_02003B00", 0x2003B1A, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                // Copies bit 0 of R14 into CPSR bit 5 (0x20), the Thumb state bit in the ARM CPSR
                // layout, so execution continues in the instruction set the return address
                // selects. R14 = 0x02001235 sets the bit; 0x02001234 clears it.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;

            // With a next entry, that entry's previous-link word (+0x10) is pointed at R2, which
            // may be zero when R1 had no predecessor.
            l_L2:
            Scheduler.Cycles += FetchCycles(0x2003B00, 2, true);
            Memory.Write32(ctx.R3+0x10, ctx.R2);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003B10: goto l_L0;
                        case 0x2003B12: goto l_L1;
                        case 0x2003B1C: goto l_L2;
                        case var _jtv when _jtv - 0x2003B02 < 0x1e: throw JumpError("FUN_02003B00", 0x2003B1E, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003B20-02003B4C (size 002C): FUN_02003B20, [Arm32 @ 2003B20]
        public static void FUN_02003B20(RecompContext ctx)
        {
            // Walks the data cache by set and way, writing each way|set index to CP15 c7,c10,2,
            // which the ARM CP15 c7 encoding defines as writing back a dirty data line by set/way.
            // R1 carries the way in bits 30-31 and R0 the set offset in 0x20 steps. The body
            // therefore runs for 4 ways times 32 sets, 128 indices in all.
            NoteEntry(0x2003B20);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003B24):
                        goto l_L0;
                    case true when TakePendingResume(0x2003B28):
                        goto l_L1;
                }
            }

            Scheduler.Cycles += FetchCycles(0x2003B20, 1, false);
            NoteBlock(ctx, 0x2003B20);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B20);
            // R1 starts at way 0; l_L0 then resets the set offset to 0 at the start of each way.
            ctx.R1 = 0u;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003B20, 1, false);
            NoteBlock(ctx, 0x2003B24);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B24);
            ctx.R0 = 0u;

            l_L1:
            Scheduler.Cycles += FetchCycles(0x2003B20, 5, false);
            NoteBlock(ctx, 0x2003B28);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B28);
            // The index merges the way bits with the set offset. For example, way 2 and set 5 give
            // 0x80000000 | 0xA0 = 0x800000A0.
            ctx.R2 = ctx.R1 | ctx.R0;
            CP15.Write(0, 7, 10, 2, ctx.R2);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                // Only N and V are computed because the branch tests N != V, a signed less-than.
                // The inner loop therefore repeats while R0 < 0x400, covering offsets 0, 0x20, and
                // so on up to 0x3E0.
                uint _a = ctx.R0;
                uint _b = 0x400u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003B28, false);
                goto l_L1;
            }

            // The charge is split by 32-byte region: one instruction falls under 0x2003B20 and two
            // under 0x2003B40, where the following instructions start.
            Scheduler.Cycles += FetchCycles(0x2003B20, 1, false) + FetchCycles(0x2003B40, 2, false);
            // Adding 0x40000000 moves to the next way. After 0xC0000000 the sum wraps to 0, which
            // sets Z and ends the outer loop after the fourth way.
            ctx.R1 = ctx.R1 + 0x40000000u;
            {
                uint _a = ctx.R1;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2003B24, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003B40, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003B24: goto l_L0;
                        case 0x2003B28: goto l_L1;
                        // The range check covers 0x2003B22 through 0x2003B4B, the routine's bytes
                        // after its first one.
                        case var _jtv when _jtv - 0x2003B22 < 0x2a: throw JumpError("FUN_02003B20", 0x2003B48, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003B4C-02003B80 (size 0034): FUN_02003B4C, [Arm32 @ 2003B4C]
        public static void FUN_02003B4C(RecompContext ctx)
        {
            // Runs the same 4-by-32 set/way walk as FUN_02003B20. For each index it first issues
            // c7,c10,4 with R12 = 0, the ARM drain-write-buffer operation. It then issues
            // c7,c14,2, which writes back and invalidates that line by set/way.
            NoteEntry(0x2003B4C);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003B54):
                        goto l_L0;
                    case true when TakePendingResume(0x2003B58):
                        goto l_L1;
                }
            }

            // The entry is charged under 0x2003B40 because 0x2003B4C lies in the 32-byte region
            // starting there.
            Scheduler.Cycles += FetchCycles(0x2003B40, 2, false);
            NoteBlock(ctx, 0x2003B4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B4C);
            ctx.R12 = 0u;
            ctx.R1 = 0u;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003B40, 1, false);
            NoteBlock(ctx, 0x2003B54);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B54);
            ctx.R0 = 0u;

            l_L1:
            Scheduler.Cycles += FetchCycles(0x2003B40, 2, false) + FetchCycles(0x2003B60, 4, false);
            NoteBlock(ctx, 0x2003B58);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B58);
            ctx.R2 = ctx.R1 | ctx.R0;
            // The drain is issued before every line operation rather than once. Each iteration
            // performs both writes in this order.
            CP15.Write(0, 7, 10, 4, ctx.R12);
            CP15.Write(0, 7, 14, 2, ctx.R2);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                uint _a = ctx.R0;
                uint _b = 0x400u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003B58, false);
                goto l_L1;
            }

            Scheduler.Cycles += FetchCycles(0x2003B60, 3, false);
            ctx.R1 = ctx.R1 + 0x40000000u;
            {
                uint _a = ctx.R1;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2003B54, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003B60, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003B54: goto l_L0;
                        case 0x2003B58: goto l_L1;
                        case var _jtv when _jtv - 0x2003B4E < 0x32: throw JumpError("FUN_02003B4C", 0x2003B7C, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003B80-02003B9C (size 001C): FUN_02003B80, [Arm32 @ 2003B80]
        public static void FUN_02003B80(RecompContext ctx)
        {
            // Invalidates data cache lines over R0 to R0+R1 through c7,c6,1, the ARM
            // invalidate-data-line-by-address operation. It issues one write per 32-byte step. On
            // return, R1 holds the end address and R0 holds the first aligned address at or past
            // it.
            NoteEntry(0x2003B80);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003B88):
                        goto l_L0;
                }
            }

            Scheduler.Cycles += FetchCycles(0x2003B80, 2, false);
            NoteBlock(ctx, 0x2003B80);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B80);
            // R1 becomes the end address, and R0 is rounded down to a 32-byte boundary. For
            // example, start 0x02001234 and length 0x40 give end 0x02001274. The loop then covers
            // 0x02001220, 0x02001240 and 0x02001260, stopping at 0x02001280.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 & ~0x1Fu;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003B80, 4, false);
            NoteBlock(ctx, 0x2003B88);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B88);
            CP15.Write(0, 7, 6, 1, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            // The test comes after the write, so the aligned start is always covered. A zero
            // length, e.g. R0 = 0x02001234 and R1 = 0, still performs one operation on 0x02001220.
            // The comparison is signed (N != V).
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003B88, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003B80, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003B88: goto l_L0;
                        case var _jtv when _jtv - 0x2003B82 < 0x1a: throw JumpError("FUN_02003B80", 0x2003B98, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003B9C-02003BB8 (size 001C): FUN_02003B9C, [Arm32 @ 2003B9C]
        public static void FUN_02003B9C(RecompContext ctx)
        {
            // Uses the same range walk as FUN_02003B80 but issues c7,c10,1, the ARM
            // write-back-data-line-by-address operation, for each 32-byte line from the aligned
            // start up to R0+R1.
            NoteEntry(0x2003B9C);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003BA4):
                        goto l_L0;
                }
            }

            // The instruction at 0x2003B9C is charged under 0x2003B80, while the one at 0x2003BA0
            // is charged under 0x2003BA0.
            Scheduler.Cycles += FetchCycles(0x2003B80, 1, false) + FetchCycles(0x2003BA0, 1, false);
            NoteBlock(ctx, 0x2003B9C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003B9C);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 & ~0x1Fu;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003BA0, 4, false);
            NoteBlock(ctx, 0x2003BA4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BA4);
            CP15.Write(0, 7, 10, 1, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003BA4, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003BA0, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003BA4: goto l_L0;
                        case var _jtv when _jtv - 0x2003B9E < 0x1a: throw JumpError("FUN_02003B9C", 0x2003BB4, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003BB8-02003BDC (size 0024): FUN_02003BB8, [Arm32 @ 2003BB8]
        public static void FUN_02003BB8(RecompContext ctx)
        {
            // Walks the 32-byte lines of R0 to R0+R1 in the same way. Each line first gets
            // c7,c10,4 with R12 = 0 to drain the write buffer. It then gets c7,c14,1, which writes
            // back and invalidates that data line by address.
            NoteEntry(0x2003BB8);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003BC4):
                        goto l_L0;
                }
            }

            Scheduler.Cycles += FetchCycles(0x2003BA0, 2, false) + FetchCycles(0x2003BC0, 1, false);
            NoteBlock(ctx, 0x2003BB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BB8);
            ctx.R12 = 0u;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 & ~0x1Fu;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003BC0, 5, false);
            NoteBlock(ctx, 0x2003BC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BC4);
            // The drain comes before each line operation, repeated on every pass.
            CP15.Write(0, 7, 10, 4, ctx.R12);
            CP15.Write(0, 7, 14, 1, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003BC4, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003BC0, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003BC4: goto l_L0;
                        case var _jtv when _jtv - 0x2003BBA < 0x22: throw JumpError("FUN_02003BB8", 0x2003BD8, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003BDC-02003BE8 (size 000C): FUN_02003BDC, [Arm32 @ 2003BDC]
        public static void FUN_02003BDC(RecompContext ctx)
        {
            // Issues a single c7,c10,4 drain-write-buffer operation with R0 = 0 and returns with
            // R0 still 0. There are no labels, so there is no resume check, and the exit switch
            // holds only the range and indirect cases.
            NoteEntry(0x2003BDC);
            uint _ret = ctx.R14 & ~0x1u;

            Scheduler.Cycles += FetchCycles(0x2003BC0, 1, false) + FetchCycles(0x2003BE0, 2, false);
            NoteBlock(ctx, 0x2003BDC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BDC);
            ctx.R0 = 0u;
            CP15.Write(0, 7, 10, 4, ctx.R0);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        // Only 0x2003BDE through 0x2003BE7, the bytes after the entry, count as a
                        // jump into this routine.
                        case var _jtv when _jtv - 0x2003BDE < 0xa: throw JumpError("FUN_02003BDC", 0x2003BE4, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003BE8-02003BF4 (size 000C): FUN_02003BE8, [Arm32 @ 2003BE8]
        public static void FUN_02003BE8(RecompContext ctx)
        {
            // Invalidates the whole instruction cache with c7,c5,0 and a zero operand. It returns
            // with R0 = 0 and has no loop or resume points.
            NoteEntry(0x2003BE8);
            uint _ret = ctx.R14 & ~0x1u;

            Scheduler.Cycles += FetchCycles(0x2003BE0, 3, false);
            NoteBlock(ctx, 0x2003BE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BE8);
            ctx.R0 = 0u;
            CP15.Write(0, 7, 5, 0, ctx.R0);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case var _jtv when _jtv - 0x2003BEA < 0xa: throw JumpError("FUN_02003BE8", 0x2003BF0, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }

        // 02003BF4-02003C10 (size 001C): FUN_02003BF4, [Arm32 @ 2003BF4]
        public static void FUN_02003BF4(RecompContext ctx)
        {
            // Walks the 32-byte lines from R0 rounded down to R0+R1. Each line gets c7,c5,1, the
            // ARM invalidate-instruction-line-by-address operation, and as in the other range
            // walks at least one line is always touched.
            NoteEntry(0x2003BF4);
            uint _ret = ctx.R14 & ~0x1u;

            if (HasPendingResume)
            {
                switch (true)
                {
                    case true when TakePendingResume(0x2003BFC):
                        goto l_L0;
                }
            }

            Scheduler.Cycles += FetchCycles(0x2003BE0, 2, false);
            NoteBlock(ctx, 0x2003BF4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BF4);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 & ~0x1Fu;

            l_L0:
            Scheduler.Cycles += FetchCycles(0x2003BE0, 1, false) + FetchCycles(0x2003C00, 3, false);
            NoteBlock(ctx, 0x2003BFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x2003BFC);
            CP15.Write(0, 7, 5, 1, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20u;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2003BFC, false);
                goto l_L0;
            }

            Scheduler.Cycles += FetchCycles(0x2003C00, 1, false);
            {
                uint _jt = ctx.R14;
                bool _thumb = (_jt & 0x1u) != 0u;
                Scheduler.Cycles += JumpCycles(_jt, _thumb);
                if ((_jt & ~1u) != _ret)
                {
                    switch (_jt & ~1u)
                    {
                        case 0x2003BFC: goto l_L0;
                        case var _jtv when _jtv - 0x2003BF6 < 0x1a: throw JumpError("FUN_02003BF4", 0x2003C0C, _jt);
                        default:
                        {
                            uint _saved = ctx.R14;
                            IndirectJump(ctx, _jt);
                            TailJump(ctx, _saved, _ret);
                            break;
                        }
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            return;
        }
    }
}
