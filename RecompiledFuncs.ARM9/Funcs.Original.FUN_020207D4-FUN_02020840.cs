/*
 * Three lookups that read a pointer stored at the fixed address 0x211FA4C, use an index passed in
 * R0 to reach a structure through it, and return a word or address in R0, or 0 when the index is
 * out of range or a word on the path is zero. FUN_020207D4 follows the word at offset 152 to a
 * header and finds a count-prefixed table of word offsets. It returns the header address plus the
 * selected offset. The other two follow the word at offset 144 to a count at +8 and a table with a
 * 16-byte stride, and return the word at +12 or +16 of the selected entry. Each method adds its
 * cycle cost to Scheduler.Cycles and lets pending events run at its first block. Each can also
 * resume at an inner block, and returns by emulating a branch to R14 that copies R14's bit 0 into
 * CPSR bit 5.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Index i arrives in R0. Example: the header is at 0x2200000 and its word at +32 is 0x40,
        /// so the table is at 0x2200040. If that table holds count 3 and i = 1, the entry at
        /// 0x2200048 is read; if it is 0x100, the result is 0x2200100.
        /// </summary>
        public static void FUN_020207D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20207D4);
            // The return address is captured with bit 0 cleared, so each exit can tell whether R14
            // still names the caller or now points elsewhere.
            uint _entryLR = ctx.R14 & ~1u;
            // When a resume is pending, each candidate inner-block address is tried in turn, and
            // the first match skips straight to its label without charging the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20207E8))
                {
                    goto L_20207E8;
                }

                if (Recomp.TakePendingResume(0x20207EA))
                {
                    goto L_20207EA;
                }

                if (Recomp.TakePendingResume(0x20207F2))
                {
                    goto L_20207F2;
                }

                if (Recomp.TakePendingResume(0x20207FA))
                {
                    goto L_20207FA;
                }

                if (Recomp.TakePendingResume(0x2020804))
                {
                    goto L_2020804;
                }

                if (Recomp.TakePendingResume(0x2020816))
                {
                    goto L_2020816;
                }
            }

            // The entry block's fetch count is split between two base addresses, because the block
            // starts before 0x20207E0 and runs past it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20207C0, 6, true) + CPUTiming.FetchCycles(0x20207E0, 2, true);
            Recomp.NoteBlock(ctx, 0x20207D4);
            // Events are checked only here, once the first block's cost has been added, so a run
            // that resumes at an inner label skips this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20207D4);
            // This charges the cost of the word read that supplies the constant address loaded
            // next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202081C);
            ctx.R1 = 0x211FA4Cu;
            // R1 keeps this pointer until the last block, which reloads the header through it
            // instead of reusing R3.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 152u;
            // R3 is the header pointer. R2 is the word at header+32, an offset from the header to
            // the table.
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R3 + 32u);
            var _v298640_cmp0 = ctx.R2;
            ctx.Z = (_v298640_cmp0 == 0u);
            // A nonzero offset jumps to the add that forms the table address. A zero offset sets
            // R3 to 0, which the next test turns into a return of 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20207E8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 2, true);
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20207EA, true);
                goto L_20207EA;
            }

            L_20207E8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 1, true);
            // R3 becomes header plus offset, for example 0x2200000 + 0x40 = 0x2200040.
            ctx.R3 = ctx.R3 + ctx.R2;
            L_20207EA: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 2, true);
            // This is a compare of R3 with 0 whose only tested flag is Z, so N is left as it was.
            var _v298641_sub1 = ctx.R3;
            var _v298642_imm2 = 0u;
            var _v298643_sub3 = _v298641_sub1 - _v298642_imm2;
            ctx.Z = (_v298643_sub3 == 0u);
            ctx.C = (_v298641_sub1 >= _v298642_imm2);
            ctx.V = (((_v298641_sub1 ^ _v298642_imm2) & (_v298641_sub1 ^ _v298643_sub3)) >> 31) != 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20207F2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 2, true);
                var _v308c37_imm0 = 0u;
                ctx.N = (_v308c37_imm0 >> 31) != 0u;
                ctx.Z = (_v308c37_imm0 == 0u);
                ctx.R0 = _v308c37_imm0;
                // On return, R14 is the branch target. If its even part equals the entry value,
                // control goes back to the caller. Otherwise the target may be an inner label of
                // this method, an address inside the method that is not a label (an error), or any
                // other address (an indirect jump followed by a tail jump).
                var _v298646_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298646_bxchg, (_v298646_bxchg & 1u) != 0u);
                if ((_v298646_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298646_bxchg & ~1u)
                    {
                        case 0x20207E8: goto L_20207E8;
                        case 0x20207EA: goto L_20207EA;
                        case 0x20207F2: goto L_20207F2;
                        case 0x20207FA: goto L_20207FA;
                        case 0x2020804: goto L_2020804;
                        case 0x2020816: goto L_2020816;
                    }

                    // The unsigned subtraction wraps for any target below 0x20207D6, so this
                    // rejects only 0x20207D6 through 0x202081F. Targets outside that span,
                    // including the entry address itself, go through IndirectJump.
                    if ((_v298646_bxchg & ~1u) - 0x20207D6u < 74u) throw Recomp.JumpError("FUN_020207D4", 0x20207F0, _v298646_bxchg);
                    var _to298647 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298646_bxchg);
                    Recomp.TailJump(ctx, _to298647, _entryLR);
                }

                // Bit 5 of CPSR is cleared and then set from bit 0 of R14, so an odd return
                // address leaves the state bit set.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_20207F2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 2, true);
            // This is a signed compare of the index with 0. N equal to V means R0 is 0 or more.
            // For R0 = 0xFFFFFFFF, N is 1 and V is 0, so the method returns 0.
            var _v298648_cmp4 = ctx.R0;
            var _v298649_imm5 = 0u;
            var _v298650_sub6 = _v298648_cmp4 - _v298649_imm5;
            ctx.N = (_v298650_sub6 >> 31) != 0u;
            ctx.C = (_v298648_cmp4 >= _v298649_imm5);
            ctx.V = (((_v298648_cmp4 ^ _v298649_imm5) & (_v298648_cmp4 ^ _v298650_sub6)) >> 31) != 0u;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20207FA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 2, true);
                var _v308c38_imm7 = 0u;
                ctx.N = (_v308c38_imm7 >> 31) != 0u;
                ctx.Z = (_v308c38_imm7 == 0u);
                ctx.R0 = _v308c38_imm7;
                var _v298653_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298653_bxchg, (_v298653_bxchg & 1u) != 0u);
                if ((_v298653_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298653_bxchg & ~1u)
                    {
                        case 0x20207E8: goto L_20207E8;
                        case 0x20207EA: goto L_20207EA;
                        case 0x20207F2: goto L_20207F2;
                        case 0x20207FA: goto L_20207FA;
                        case 0x2020804: goto L_2020804;
                        case 0x2020816: goto L_2020816;
                    }

                    if ((_v298653_bxchg & ~1u) - 0x20207D6u < 74u) throw Recomp.JumpError("FUN_020207D4", 0x20207F8, _v298653_bxchg);
                    var _to298654 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298653_bxchg);
                    Recomp.TailJump(ctx, _to298654, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_20207FA: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20207E0, 3, true);
            // R2 is the table's first word, the entry count. The unsigned test returns 0 when the
            // index is at least the count; for example, a count of 3 with index 3 sets C.
            ctx.R2 = Loads.Word(ctx.R3);
            var _v298655_cmp8 = ctx.R0;
            var _v298656_cmp9 = ctx.R2;
            var _v298657_sub10 = _v298655_cmp8 - _v298656_cmp9;
            ctx.C = (_v298655_cmp8 >= _v298656_cmp9);
            ctx.V = (((_v298655_cmp8 ^ _v298656_cmp9) & (_v298655_cmp8 ^ _v298657_sub10)) >> 31) != 0u;
            // Only indexes below the count reach the table read. Because negatives were rejected
            // earlier, every index arriving here lies from 0 to count−1.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020804, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020800, 2, true);
                var _v308c39_imm11 = 0u;
                ctx.N = (_v308c39_imm11 >> 31) != 0u;
                ctx.Z = (_v308c39_imm11 == 0u);
                ctx.R0 = _v308c39_imm11;
                var _v298660_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298660_bxchg, (_v298660_bxchg & 1u) != 0u);
                if ((_v298660_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298660_bxchg & ~1u)
                    {
                        case 0x20207E8: goto L_20207E8;
                        case 0x20207EA: goto L_20207EA;
                        case 0x20207F2: goto L_20207F2;
                        case 0x20207FA: goto L_20207FA;
                        case 0x2020804: goto L_2020804;
                        case 0x2020816: goto L_2020816;
                    }

                    if ((_v298660_bxchg & ~1u) - 0x20207D6u < 74u) throw Recomp.JumpError("FUN_020207D4", 0x2020802, _v298660_bxchg);
                    var _to298661 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298660_bxchg);
                    Recomp.TailJump(ctx, _to298661, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_2020804: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020800, 7, true);
            // The entry address is table + 4·i + 4, which skips the count word. Index 1 in a table
            // at 0x2200040 reads 0x2200048.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 4u);
            // R0 is loaded from the same slot as the initial R3, so the returned value is relative
            // to the header, not to the table.
            ctx.R1 = ctx.R1 + 152u;
            ctx.R0 = Loads.Word(ctx.R1);
            var _v298662_cmp12 = ctx.R2;
            var _v298663_imm13 = 0u;
            var _v298664_sub14 = _v298662_cmp12 - _v298663_imm13;
            ctx.Z = (_v298664_sub14 == 0u);
            ctx.C = (_v298662_cmp12 >= _v298663_imm13);
            ctx.V = (((_v298662_cmp12 ^ _v298663_imm13) & (_v298662_cmp12 ^ _v298664_sub14)) >> 31) != 0u;
            // A zero entry returns 0, so an offset of 0 can never produce the header address
            // itself.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020816, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020800, 2, true);
                var _v308c40_imm15 = 0u;
                ctx.N = (_v308c40_imm15 >> 31) != 0u;
                ctx.Z = (_v308c40_imm15 == 0u);
                ctx.R0 = _v308c40_imm15;
                var _v298667_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298667_bxchg, (_v298667_bxchg & 1u) != 0u);
                if ((_v298667_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298667_bxchg & ~1u)
                    {
                        case 0x20207E8: goto L_20207E8;
                        case 0x20207EA: goto L_20207EA;
                        case 0x20207F2: goto L_20207F2;
                        case 0x20207FA: goto L_20207FA;
                        case 0x2020804: goto L_2020804;
                        case 0x2020816: goto L_2020816;
                    }

                    if ((_v298667_bxchg & ~1u) - 0x20207D6u < 74u) throw Recomp.JumpError("FUN_020207D4", 0x2020814, _v298667_bxchg);
                    var _to298668 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298667_bxchg);
                    Recomp.TailJump(ctx, _to298668, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_2020816: ;
            {
                L_2020816_chain:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020800, 2, true);
                // This add with flags returns header plus entry. For example, 0x2200000 + 0x100
                // gives 0x2200100, with C and V clear.
                var _v298669_wr0 = ctx.R0;
                var _v298670_wr1 = ctx.R2;
                var _v298671_add2 = _v298669_wr0 + _v298670_wr1;
                ctx.N = (_v298671_add2 >> 31) != 0u;
                ctx.Z = (_v298671_add2 == 0u);
                ctx.C = (unchecked((uint)_v298671_add2 < _v298669_wr0));
                ctx.V = (((_v298669_wr0 ^ _v298671_add2) & (_v298670_wr1 ^ _v298671_add2)) >> 31) != 0u;
                ctx.R0 = _v298671_add2;
                var _v298672_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298672_bxchg, (_v298672_bxchg & 1u) != 0u);
                if ((_v298672_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298672_bxchg & ~1u)
                    {
                        case 0x20207E8: goto L_20207E8;
                        case 0x20207EA: goto L_20207EA;
                        case 0x20207F2: goto L_20207F2;
                        case 0x20207FA: goto L_20207FA;
                        case 0x2020804: goto L_2020804;
                        // A return aimed at this block's own address loops back through the local
                        // label and redoes the add with the current registers.
                        case 0x2020816: goto L_2020816_chain;
                    }

                    if ((_v298672_bxchg & ~1u) - 0x20207D6u < 74u) throw Recomp.JumpError("FUN_020207D4", 0x2020818, _v298672_bxchg);
                    var _to298673 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298672_bxchg);
                    Recomp.TailJump(ctx, _to298673, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }
        }

        /// <summary>
        /// The word at offset 144 of the pointed-to object gives a table base T, and T+8 holds a
        /// count. For index i below the count, the method returns the word at T + 16·i + 12; for
        /// example, i = 2 reads T + 0x2C. Any other index returns 0.
        /// </summary>
        public static void FUN_02020820(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2020820);
            uint _entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2020832))
                {
                    goto L_2020832;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020820, 7, true);
            Recomp.NoteBlock(ctx, 0x2020820);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020820);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202083C);
            ctx.R1 = 0x211FA4Cu;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R1 + 144u;
            ctx.R2 = Loads.Word(ctx.R1);
            // R2 keeps the table base for the final address, while R1 is reused for the count.
            ctx.R1 = Loads.Word(ctx.R2 + 8u);
            var _v298675_cmp16 = ctx.R0;
            var _v298676_cmp17 = ctx.R1;
            var _v298677_sub18 = _v298675_cmp16 - _v298676_cmp17;
            // The compare is unsigned only, so an index such as 0xFFFFFFFF is never below the
            // count and returns 0, like any index equal to or above it.
            ctx.C = (_v298675_cmp16 >= _v298676_cmp17);
            ctx.V = (((_v298675_cmp16 ^ _v298676_cmp17) & (_v298675_cmp16 ^ _v298677_sub18)) >> 31) != 0u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020832, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020820, 2, true);
                var _v308c41_imm19 = 0u;
                ctx.N = (_v308c41_imm19 >> 31) != 0u;
                ctx.Z = (_v308c41_imm19 == 0u);
                ctx.R0 = _v308c41_imm19;
                var _v298676_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298676_bxchg, (_v298676_bxchg & 1u) != 0u);
                if ((_v298676_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298676_bxchg & ~1u)
                    {
                        case 0x2020832: goto L_2020832;
                    }

                    // The rejected span is 0x2020822 through 0x202083F; 0x2020832 was already
                    // taken by the switch above.
                    if ((_v298676_bxchg & ~1u) - 0x2020822u < 30u) throw Recomp.JumpError("FUN_02020820", 0x2020830, _v298676_bxchg);
                    var _to298677 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298676_bxchg);
                    Recomp.TailJump(ctx, _to298677, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_2020832: ;
            {
                L_2020832_chain:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020820, 4, true);
                // A shift by 4 multiplies the index by 16, the entry stride; for example, i = 3
                // becomes 0x30.
                ctx.R0 = ctx.R0 << 4;
                var _v298679_wr20 = ctx.R2;
                var _v298680_add21 = ctx.R0;
                var _v298681_add22 = _v298679_wr20 + _v298680_add21;
                ctx.N = (_v298681_add22 >> 31) != 0u;
                ctx.Z = (_v298681_add22 == 0u);
                // The flags come from the add that forms the entry address and stay as set,
                // because the following load does not touch them.
                ctx.C = (unchecked((uint)_v298681_add22 < _v298679_wr20));
                ctx.V = (((_v298679_wr20 ^ _v298681_add22) & (_v298680_add21 ^ _v298681_add22)) >> 31) != 0u;
                ctx.R0 = _v298681_add22;
                // The result is the word 12 bytes into the selected entry.
                ctx.R0 = Loads.Word(ctx.R0 + 12u);
                var _v298682_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298682_bxchg, (_v298682_bxchg & 1u) != 0u);
                if ((_v298682_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298682_bxchg & ~1u)
                    {
                        case 0x2020832: goto L_2020832_chain;
                    }

                    if ((_v298682_bxchg & ~1u) - 0x2020822u < 30u) throw Recomp.JumpError("FUN_02020820", 0x2020838, _v298682_bxchg);
                    var _to298683 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298682_bxchg);
                    Recomp.TailJump(ctx, _to298683, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }
        }

        /// <summary>
        /// This follows the same path as FUN_02020820 (table at offset 144, count at T+8, unsigned
        /// bound, stride 16), but it reads the word at T + 16·i + 16. Out-of-range indexes return
        /// 0.
        /// </summary>
        public static void FUN_02020840(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2020840);
            uint _entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2020852))
                {
                    goto L_2020852;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020840, 7, true);
            Recomp.NoteBlock(ctx, 0x2020840);
            // As in the other methods, events are handled only on a normal entry, not on a resumed
            // one.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020840);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202085C);
            ctx.R1 = 0x211FA4Cu;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R1 + 144u;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + 8u);
            var _v298685_cmp23 = ctx.R0;
            var _v298686_cmp24 = ctx.R1;
            var _v298687_sub25 = _v298685_cmp23 - _v298686_cmp24;
            ctx.C = (_v298685_cmp23 >= _v298686_cmp24);
            ctx.V = (((_v298685_cmp23 ^ _v298686_cmp24) & (_v298685_cmp23 ^ _v298687_sub25)) >> 31) != 0u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020852, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020840, 2, true);
                var _v308c42_imm26 = 0u;
                ctx.N = (_v308c42_imm26 >> 31) != 0u;
                ctx.Z = (_v308c42_imm26 == 0u);
                ctx.R0 = _v308c42_imm26;
                var _v298686_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298686_bxchg, (_v298686_bxchg & 1u) != 0u);
                if ((_v298686_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298686_bxchg & ~1u)
                    {
                        case 0x2020852: goto L_2020852;
                    }

                    // The rejected span here is 0x2020842 through 0x202085F; only 0x2020852 is a
                    // valid internal target.
                    if ((_v298686_bxchg & ~1u) - 0x2020842u < 30u) throw Recomp.JumpError("FUN_02020840", 0x2020850, _v298686_bxchg);
                    var _to298687 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298686_bxchg);
                    Recomp.TailJump(ctx, _to298687, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                return;
            }

            L_2020852: ;
            {
                L_2020852_chain:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020840, 4, true);
                // For i = 2, the scaled index is 0x20 and the read address is T + 0x30.
                ctx.R0 = ctx.R0 << 4;
                var _v298689_wr27 = ctx.R2;
                var _v298690_add28 = ctx.R0;
                var _v298691_add29 = _v298689_wr27 + _v298690_add28;
                ctx.N = (_v298691_add29 >> 31) != 0u;
                ctx.Z = (_v298691_add29 == 0u);
                ctx.C = (unchecked((uint)_v298691_add29 < _v298689_wr27));
                ctx.V = (((_v298689_wr27 ^ _v298691_add29) & (_v298690_add28 ^ _v298691_add29)) >> 31) != 0u;
                ctx.R0 = _v298691_add29;
                // Offset 16 of entry i is the same address as offset 0 of entry i+1, since T +
                // 16·i + 16 = T + 16·(i+1).
                ctx.R0 = Loads.Word(ctx.R0 + 16u);
                var _v298692_bxchg = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v298692_bxchg, (_v298692_bxchg & 1u) != 0u);
                if ((_v298692_bxchg & ~1u) != _entryLR)
                {
                    switch (_v298692_bxchg & ~1u)
                    {
                        case 0x2020852: goto L_2020852_chain;
                    }

                    if ((_v298692_bxchg & ~1u) - 0x2020842u < 30u) throw Recomp.JumpError("FUN_02020840", 0x2020858, _v298692_bxchg);
                    var _to298693 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v298692_bxchg);
                    Recomp.TailJump(ctx, _to298693, _entryLR);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
                // The exit updates CPSR bit 5 from R14 the same way as the earlier exits, after R0
                // already holds the loaded word.
                return;
            }
        }
    }
}
