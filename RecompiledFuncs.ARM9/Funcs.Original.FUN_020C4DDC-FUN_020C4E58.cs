/*
 * Carries out six short ARM Thumb routines on the emulated ARM9 state held in a RecompContext.
 * Registers R0–R14 and the N/Z/C/V flags are fields of ctx, and memory is reached through Loads
 * and Memory. Most routines read words at offsets 48, 52 or 56 of the structure in R0, then return
 * a derived pointer, patch a field or call through a function table; two of them copy three words
 * instead. Every method uses the same frame. It records its entry, may jump to a resume label,
 * charges cycles to Scheduler.Cycles and services events once NextEvent is reached. It returns by
 * comparing the branch target with the saved link register and finally sets the CPSR Thumb bit
 * from the target's low bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// Returns in R0 a pointer derived from the structure at R0. It gives R0+60 when the word
        /// at R0+48 is nonzero, otherwise the word at R0+52 plus 132 when that word is nonzero,
        /// otherwise 0. Example: R0=0x1000 with a nonzero word at 0x1030 yields 0x103C.
        /// </summary>
        public static unsafe void FUN_020C4DDC(RecompContext ctx)
        {
            Recomp.NoteEntry(34360796);
            // Bit 0 of LR is the Thumb flag, so it is cleared here; each return compares its
            // cleared target with this value to tell a normal return from a jump elsewhere.
            var _savedLR = ctx.R14 & ~1u;
            // When a resume is pending for one of the two inner labels, execution restarts there
            // and skips the entry charge and NoteBlock. These hex addresses are the same values
            // the return switches test in decimal.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4DE6)) goto _L020C4DE6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4DF0)) goto _L020C4DF0;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360768u, 2, true) + CPUTiming.FetchCycles(34360800u, 1, true);
            Recomp.NoteBlock(ctx, 34360796);
            // Runs pending scheduler events before the block's memory accesses once
            // Scheduler.Cycles has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360796); }
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            ctx.Z = ctx.R1 == 0;
            // A zero word at +48 falls through to the second test at _L020C4DE6; only this taken
            // branch is charged jump cycles.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360806u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360800u, 2, true);
                {
            var _l0 = ctx.R0; var _r = 60u; var _res = _l0 + _r;
            // Full ADD flag update: C is the unsigned carry (the sum wrapped below the operand),
            // and V is set when both operands share a sign that the result lacks.
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l0; ctx.V = ((_l0 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R0 = _res; }

                var _tgt = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                // A return to the caller's address skips this dispatch. Otherwise a known label
                // inside this method is entered with goto, another address inside the routine's
                // span is an error, and anything else goes to IndirectJump and then TailJump.
                if ((_tgt & ~(uint)1u) != _savedLR)
                {
                    switch (_tgt & ~(uint)1u)
                    {
                        case 34360806u: goto _L020C4DE6;
                        case 34360816u: goto _L020C4DF0;
                    }
                    // Unsigned subtraction makes this a single range test: targets 34360797
                    // through 34360819 (inside the routine, excluding its entry) pass, while lower
                    // addresses wrap to large values and fail.
                    if ((_tgt & ~(uint)1u) - 34360797u < 23u) throw Recomp.JumpError("FUN_020C4DDC", 34360804u, _tgt);
                    { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }

                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, so a
                // return to an even address leaves Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
        _L020C4DE6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360800u, 3, true);
            // On the fall-through path R0 is still the structure pointer, so this reads its word
            // at +52.
            ctx.R0 = Loads.Word(ctx.R0 + 52);
            {
            var _lc = ctx.R0; var _r = 0u; var _res = _lc - _r;
            // Comparing with zero always sets C and clears V, so only Z matters for the branch
            // below.
            ctx.Z = _res == 0; ctx.C = _lc >= _r; ctx.V = ((_lc ^ _r) & (_lc ^ _res)) >> 31 != 0; }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360816u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360800u, 2, true);
                {
            // Advances the pointer taken from +52 by 132 bytes; for example 0x2000 becomes 0x2084.
            var _l1 = ctx.R0; var _r = 132u; var _res = _l1 + _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l1; ctx.V = ((_l1 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R0 = _res; }

                var _tgt = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~(uint)1u) != _savedLR)
                {
                    switch (_tgt & ~(uint)1u)
                    {
                        case 34360806u: goto _L020C4DE6;
                        case 34360816u: goto _L020C4DF0;
                    }
                    if ((_tgt & ~(uint)1u) - 34360797u < 23u) throw Recomp.JumpError("FUN_020C4DDC", 34360814u, _tgt);
                    { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }

                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
        // Reached on fall-through when the word at +52 is zero; returns 0 in R0.
        _L020C4DF0:;
            // The do/while(false) lets a normal return break straight to the CPSR update, while
            // other targets leave through goto or the jump helpers.
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360800u, 2, true);
                ctx.R0 = 0u;
                // Only N and Z follow the zero result; C and V keep their previous values.
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                var _tgt = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~(uint)1u) == _savedLR) break;
                switch (_tgt & ~(uint)1u)
                {
                    case 34360806u: goto _L020C4DE6;
                    case 34360816u: goto _L020C4DF0;
                }
                if ((_tgt & ~(uint)1u) - 34360797u < 23u) throw Recomp.JumpError("FUN_020C4DDC", 34360818u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Copies three consecutive words from R1+68 to the address in R0, leaving the third word
        /// in R0 and the second in R1. The first two move as a pair whose cycle cost is reduced by
        /// SequentialSaving, and the third moves as a single load and store.
        /// </summary>
        public static unsafe void FUN_020C4DF4(RecompContext ctx)
        {
            Recomp.NoteEntry(34360820);
            var _savedLR = ctx.R14 & ~1u;
            // With no resume labels, the whole body is charged up front, plus one extra cycle.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34360800u, 6, true) + CPUTiming.FetchCycles(34360832u, 2, true);
            Recomp.NoteBlock(ctx, 34360820);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360820); }
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 68u;
            {
            // Adding zero copies R0 into R3 and sets N and Z from it; C and V always come out
            // clear.
            var _l2 = ctx.R0; var _r = 0u; var _res = _l2 + _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l2; ctx.V = ((_l2 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R3 = _res; }

            // Two-word load with writeback: R0 and R1 receive the words at source and source+4,
            // then R2 moves on by 8.
            var _lstv0 = ctx.R2;
            {
            var _a = _lstv0 + 0;
            ctx.R0 = Memory.Read32(_a);
            ctx.R1 = Memory.Read32(_a + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, false); }

            ctx.R2 = _lstv0 + 8;
            // Matching two-word store to the destination in R3, which then points at dest+8.
            var _stv0 = ctx.R3;
            {
            var _a = _stv0 + 0;
            Memory.Write32(_a, ctx.R0);
            Memory.Write32(_a + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true); }

            ctx.R3 = _stv0 + 8;
            // Third word: source+8 to dest+8. The pair savings above pass false for loads and true
            // for stores.
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            var _tgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~(uint)1u) != _savedLR)
            {
                // Targets 34360822 through 34360835 lie inside this routine but have no label to
                // enter, so they are reported as errors.
                if ((_tgt & ~(uint)1u) - 34360822u < 14u) throw Recomp.JumpError("FUN_020C4DF4", 34360834u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }

            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Performs the same three-word copy as FUN_020C4DF4, but from source offset 80: R1+80
        /// through R1+91 go to R0 through R0+11.
        /// </summary>
        public static unsafe void FUN_020C4E04(RecompContext ctx)
        {
            Recomp.NoteEntry(34360836);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34360832u, 8, true);
            Recomp.NoteBlock(ctx, 34360836);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360836); }
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 80u;
            {
            var _l3 = ctx.R0; var _r = 0u; var _res = _l3 + _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l3; ctx.V = ((_l3 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R3 = _res; }

            var _lstv0 = ctx.R2;
            {
            var _a = _lstv0 + 0;
            ctx.R0 = Memory.Read32(_a);
            ctx.R1 = Memory.Read32(_a + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, false); }

            ctx.R2 = _lstv0 + 8;
            var _stv0 = ctx.R3;
            {
            var _a = _stv0 + 0;
            Memory.Write32(_a, ctx.R0);
            Memory.Write32(_a + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true); }

            ctx.R3 = _stv0 + 8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            var _tgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~(uint)1u) != _savedLR)
            {
                // The range covers 34360838 through 34360851, the body after the entry.
                if ((_tgt & ~(uint)1u) - 34360838u < 14u) throw Recomp.JumpError("FUN_020C4E04", 34360850u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }

            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// If the word at R0+52 is nonzero, stores the low five bits of R1 as a halfword at that
        /// pointer plus 84; for example, R1=69 stores 5. R0 then holds the masked value, and it is
        /// unchanged when the pointer is zero.
        /// </summary>
        public static unsafe void FUN_020C4E14(RecompContext ctx)
        {
            Recomp.NoteEntry(34360852);
            var _savedLR = ctx.R14 & ~1u;
            // A matching pending resume skips the whole body and runs only the return at
            // _L020C4E22.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C4E22))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34360832u, 3, true);
            Recomp.NoteBlock(ctx, 34360852);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360852); }
            ctx.R2 = Loads.Word(ctx.R0 + 52);
            {
            var _l4 = ctx.R2; var _r = 0u; var _res = _l4 - _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _l4 >= _r; ctx.V = ((_l4 ^ _r) & (_l4 ^ _res)) >> 31 != 0; }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360866u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360832u, 3, true) + CPUTiming.FetchCycles(34360864u, 1, true);
                ctx.R0 = 31u;
                ctx.R0 = ctx.R0 & ctx.R1;
                {
            var _l5 = ctx.R2; var _r = 84u; var _res = _l5 + _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l5; ctx.V = ((_l5 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R2 = _res; }

                // Only the low 16 bits are written, and because the mask keeps at most 31, the
                // stored upper bits are always zero.
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
            }

            }
        _L020C4E22:;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360864u, 1, true);
                var _tgt = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~(uint)1u) == _savedLR) break;
                // A target equal to the return label runs the return sequence again, charging its
                // cycles again.
                if ((_tgt & ~(uint)1u) == 34360866u) goto _L020C4E22;
                if ((_tgt & ~(uint)1u) - 34360854u < 14u) throw Recomp.JumpError("FUN_020C4E14", 34360866u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Saves R4–R6 and LR. If the word at R0+48 is a nonzero pointer, it sets or clears bit 9
        /// of the word at that pointer plus 416, depending on whether R1 is nonzero. Then, if the
        /// word at R0+56 is nonzero, it calls the function at offset 44 of the table that word
        /// points to, with that word in R0. Finally it restores the registers and returns through
        /// the saved LR.
        /// </summary>
        public static unsafe void FUN_020C4E24(RecompContext ctx)
        {
            Recomp.NoteEntry(34360868);
            var _savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E34)) goto _L020C4E34;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E46)) goto _L020C4E46;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E52)) goto _L020C4E52;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360864u, 4, true);
            Recomp.NoteBlock(ctx, 34360868);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360868); }
            // Four-register push: R4, R5, R6 and LR go to SP-16 through SP-4 in ascending order
            // and SP drops by 16, matching the pop at _L020C4E52.
            var _tmp6 = ctx.R13;
            var _tmp7 = _tmp6;
            Memory.Write32(_tmp7 - 16, ctx.R4);
            Memory.Write32(_tmp7 - 12, ctx.R5);
            Memory.Write32(_tmp7 - 8, ctx.R6);
            Memory.Write32(_tmp7 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp7 - 16, 4, true);
            ctx.R13 = _tmp6 - 16;
            ctx.R3 = Loads.Word(ctx.R0 + 48);
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360902u, true);
                goto _L020C4E46;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34360864u, 3, true);
            // R4 becomes 1 when R1 is nonzero and 0 when it is zero.
            ctx.R4 = 1u;
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360884u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360864u, 1, true);
                ctx.R4 = 0u;
            }
        _L020C4E34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360864u, 6, true) + CPUTiming.FetchCycles(34360896u, 3, true);
            // 26 shifted left by 4 gives the field offset 416.
            ctx.R5 = 26u;
            ctx.R5 = ctx.R5 << 4;
            ctx.R6 = Loads.Word(ctx.R3 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34360916u);
            // The mask 4294966783 is all ones except bit 9 (value 512).
            ctx.R2 = 4294966783u;
            // Shifting left by 31 keeps only bit 0 of R4, and the logical right shift by 22 moves
            // it to bit 9: 1 becomes 512 and 0 stays 0. The OR then replaces bit 9 and leaves the
            // word's other bits intact.
            ctx.R4 = ctx.R4 << 31;
            ctx.R2 = ctx.R2 & ctx.R6;
            ctx.R4 = ctx.R4 >> 22;
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write32(ctx.R3 + ctx.R5, ctx.R2);
        _L020C4E46:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360896u, 3, true);
            // On paths from the entry block R0 is still the structure pointer, so this reads its
            // word at +56.
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            {
            var _l8 = ctx.R0; var _r = 0u; var _res = _l8 - _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _l8 >= _r; ctx.V = ((_l8 ^ _r) & (_l8 ^ _res)) >> 31 != 0; }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360914u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360896u, 3, true);
                // Double indirection: the first word of the object from +56 is a table address,
                // and the entry at offset 44 of that table is the function called.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 44);
                var _tgt = ctx.R2;
                // LR is set to the resume label's address with bit 0 set, so the callee returns to
                // _L020C4E52 in Thumb state.
                ctx.R14 = 34360915u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                ctx.R14 = 34360915u;
                Recomp.LookupFunc(_tgt)(ctx);
                // If the call is being unwound and the resume point cannot be taken here, the
                // method returns at once without popping the saved registers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4E52))
                {
                    return;
                }
            }
        _L020C4E52:;
            uint _tmp11;
            do
            {
                // Pops R4–R6 and the saved LR; the popped LR, not ctx.R14, is the return target
                // and supplies the Thumb bit.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34360896u, 1, true);
                var _tmp9 = ctx.R13;
                var _tmp10 = _tmp9;
                ctx.R4 = Memory.Read32(_tmp10 + 0);
                ctx.R5 = Memory.Read32(_tmp10 + 4);
                ctx.R6 = Memory.Read32(_tmp10 + 8);
                _tmp11 = Memory.Read32(_tmp10 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp10, 4, false);
                ctx.R13 = _tmp9 + 16;
                var _tgt = _tmp11;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~(uint)1u) == _savedLR) break;
                switch (_tgt & ~(uint)1u)
                {
                    case 34360884u: goto _L020C4E34;
                    case 34360902u: goto _L020C4E46;
                    case 34360914u: goto _L020C4E52;
                }
                // The range 34360870 through 34360919 covers the routine body after its entry.
                if ((_tgt & ~(uint)1u) - 34360870u < 50u) throw Recomp.JumpError("FUN_020C4E24", 34360914u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_tmp11 & 1u) << 5, 255);
        }

        /// <summary>
        /// Keeps the structure in R5 and the incoming R1 in R4 across calls. If the word at +48 is
        /// nonzero, it calls FUN_020C41EC and negates the word at the address that call returns in
        /// R0. Then, if the word at +56 is nonzero, it calls entry 36 of that object's table with
        /// the kept R1 as the second argument.
        /// </summary>
        public static unsafe void FUN_020C4E58(RecompContext ctx)
        {
            Recomp.NoteEntry(34360920);
            var _savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E68)) goto _L020C4E68;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E72)) goto _L020C4E72;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4E80)) goto _L020C4E80;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360896u, 4, true) + CPUTiming.FetchCycles(34360928u, 2, true);
            Recomp.NoteBlock(ctx, 34360920);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34360920); }
            // Pushes R3, R4, R5 and LR; R3 is saved and restored along with the others.
            var _tmp12 = ctx.R13;
            var _tmp13 = _tmp12;
            Memory.Write32(_tmp13 - 16, ctx.R3);
            Memory.Write32(_tmp13 - 12, ctx.R4);
            Memory.Write32(_tmp13 - 8, ctx.R5);
            Memory.Write32(_tmp13 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp13 - 16, 4, true);
            ctx.R13 = _tmp12 - 16;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R5 + 48);
            {
            var _l14 = ctx.R1; var _r = 0u; var _res = _l14 - _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _l14 >= _r; ctx.V = ((_l14 ^ _r) & (_l14 ^ _res)) >> 31 != 0; }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360946u, true);
                goto _L020C4E72;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34360928u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34357740u, true);
            ctx.R14 = 34360937u;
            // The direct call is bracketed by PushActiveCall and PopActiveCall with the call-site
            // address, and LR points at _L020C4E68 with bit 0 set so the callee returns there in
            // Thumb state.
            Recomp.PushActiveCall(34360936);
            Funcs.FUN_020C41EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4E68))
            {
                return;
            }
        _L020C4E68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360928u, 5, true);
            ctx.R1 = 0u;
            // Multiplying by ~0, which is -1 in two's complement, negates the word: 5 becomes
            // 4294967291.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ~ctx.R1;
            ctx.R1 = ctx.R2 * ctx.R1;
            Memory.Write32(ctx.R0, ctx.R1);
        _L020C4E72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34360928u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 56);
            {
            var _l15 = ctx.R0; var _r = 0u; var _res = _l15 - _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _l15 >= _r; ctx.V = ((_l15 ^ _r) & (_l15 ^ _res)) >> 31 != 0; }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34360960u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34360928u, 4, true);
                ctx.R2 = Loads.Word(ctx.R0);
                {
            // Adding zero copies the kept second argument from R4 into R1 for the table call and
            // sets flags from it.
            var _l16 = ctx.R4; var _r = 0u; var _res = _l16 + _r;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _l16; ctx.V = ((_l16 ^ _res) & (_r ^ _res)) >> 31 != 0;
            ctx.R1 = _res; }

                ctx.R2 = Loads.Word(ctx.R2 + 36);
                var _tgt = ctx.R2;
                // The return address is _L020C4E80 with bit 0 set.
                ctx.R14 = 34360961u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                ctx.R14 = 34360961u;
                Recomp.LookupFunc(_tgt)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4E80))
                {
                    return;
                }
            }
        _L020C4E80:;
            uint _tmp20;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34360960u, 1, true);
                var _tmp18 = ctx.R13;
                var _tmp19 = _tmp18;
                // Restores R3–R5 from the frame pushed on entry and takes the return target from
                // the fourth slot.
                ctx.R3 = Memory.Read32(_tmp19 + 0);
                ctx.R4 = Memory.Read32(_tmp19 + 4);
                ctx.R5 = Memory.Read32(_tmp19 + 8);
                _tmp20 = Memory.Read32(_tmp19 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp19, 4, false);
                ctx.R13 = _tmp18 + 16;
                var _tgt = _tmp20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~(uint)1u) == _savedLR) break;
                switch (_tgt & ~(uint)1u)
                {
                    case 34360946u: goto _L020C4E72;
                    case 34360960u: goto _L020C4E80;
                }
                // Targets 34360922 through 34360961 fall inside this routine without a label and
                // raise JumpError.
                if ((_tgt & ~(uint)1u) - 34360922u < 40u) throw Recomp.JumpError("FUN_020C4E58", 34360960u, _tgt);
                { var _saved = ctx.R14; Recomp.IndirectJump(ctx, _tgt); Recomp.TailJump(ctx, _saved, _savedLR); }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_tmp20 & 1u) << 5, 255);
        }
        }
    }
}
