/*
 * Two routines that model ARM code on a shared RecompContext: registers and flags live in ctx,
 * data goes through Memory, and each block adds its cost to Scheduler.Cycles and calls
 * HandleEvents once that count reaches NextEvent. Each routine pushes registers and R14 onto the
 * stack in guest memory and calls one helper with R14 set to an odd return address. It then pops
 * the saved values and either returns normally or dispatches on the popped address. Calls are
 * bracketed by PushActiveCall/PopActiveCall, so an unwind can stop and later re-enter at the label
 * after the call through HasPendingResume.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CS8981 // The type name only contains lower-cased ascii characters.

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes 3 to the word at R4+0x1C (R4 holds a fixed address), calls FUN_0200B494, then
        /// finishes one of two ways. If the call returned 2, it clears the halfword at R4+0x14 and
        /// returns R0 = 1. Otherwise it overwrites the word with 9 and returns R0 = 0.
        /// </summary>
        public static void FUN_020D81A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D81A8U);
            // Entry return address with bit 0 cleared; a popped return address equal to it means a
            // plain return to the caller.
            uint _check_r14 = ctx.R14 & ~1U;
            // While a resume is pending, each label after a call is offered in turn, and the first
            // one accepted skips the code before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D81B6U))
                {
                    goto _020D81B6;
                }
                if (Recomp.TakePendingResume(0x020D81C2U))
                {
                    goto _020D81C2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81A0U, 7U, true);
            Recomp.NoteBlock(ctx, 0x020D81A8U);
            // Pending scheduler events run before the block's memory work, with the block address
            // so they can be attributed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D81A8U);
            }
            // Pushes R4 at the lower word and R14 above it, and only then moves SP down 8,
            // matching the pop at the exits.
            uint _old_sp = ctx.R13;
            uint _addr = _old_sp - 0x8U;
            Memory.Write32(_addr, ctx.R4);
            Memory.Write32(_addr + 0x4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2U, true);
            ctx.R13 = _old_sp - 0x8U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81CCU);
            // R4 keeps this base across the call because the callee is expected to preserve it and
            // both exit paths write fields relative to it.
            ctx.R4 = 0x0227B4C0U;
            ctx.R0 = 3U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            Memory.Write32(ctx.R4 + 0x1cU, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81D0U);
            ctx.R0 = 0x020D7C35U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B494U, true);
            // The return address is the label address plus 1; bit 0 marks a Thumb return, and the
            // pop later uses it to choose CPSR state.
            ctx.R14 = 0x020D81B7U;
            Recomp.PushActiveCall(0x020D81B6U);
            Funcs.FUN_0200B494(ctx);
            Recomp.PopActiveCall();
            // When the callee started an unwind, TryResumeAt decides whether this frame continues
            // at the label; if not, returning lets the unwind pass upward.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020D81B6U))
                {
                    return;
                }
            }
            _020D81B6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81A0U, 2U, true);
            // Compares R0 with 2. For example, R0 = 2 gives result 0, so Z and C are set; R0 = 1
            // gives 0xFFFFFFFF, so Z and C are clear.
            uint _cmp_lhs = ctx.R0;
            uint _cmp_rhs = 2U;
            uint _cmp_result = _cmp_lhs - _cmp_rhs;
            ctx.Z = _cmp_result == 0U;
            ctx.C = _cmp_lhs >= _cmp_rhs;
            ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D81C2U, true);
                goto _020D81C2;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D81A0U, 3U, true) + CPUTiming.FetchCycles(0x020D81C0U, 1U, true);
            // Path for a result other than 2: the field becomes 9 and R0 = 0 is the return value,
            // with N and Z updated from it.
            ctx.R0 = 9U;
            Memory.Write32(ctx.R4 + 0x1cU, ctx.R0);
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            // Pops R4 and the return address from the two words pushed on entry and restores SP by
            // 8.
            uint _old_sp_COMBINED_0 = ctx.R13;
            uint _addr_COMBINED_0 = _old_sp_COMBINED_0;
            ctx.R4 = Memory.Read32(_addr_COMBINED_0);
            uint _value_COMBINED_0 = Memory.Read32(_addr_COMBINED_0 + 0x4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_COMBINED_0, 2U, false);
            ctx.R13 = _old_sp_COMBINED_0 + 0x8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_value_COMBINED_0, (_value_COMBINED_0 & 1) != 0);
            // A return address other than the caller's is either a label in this routine, an
            // address inside it that is not a label, or an outside target.
            if ((_value_COMBINED_0 & ~1U) != _check_r14)
            {
                switch (_value_COMBINED_0 & ~1U)
                {
                    case 0x020D81C2U:
                        goto _020D81C2;
                    // Addresses in this routine's range that are not labels have no entry point,
                    // so they raise JumpError with the address of the pop.
                    case >= 0x020D81AAU and < 0x020D81D4U:
                        throw Recomp.JumpError("FUN_020D81A8", 0x020D81C0U, _value_COMBINED_0);
                    default:
                    {
                        // The outside target runs through IndirectJump, and TailJump then gets the
                        // entry R14 and the check value to finish the return.
                        uint _entry_r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, _value_COMBINED_0);
                        Recomp.TailJump(ctx, _entry_r14, _check_r14);
                        break;
                    }
                }
            }
            // Replaces only CPSR bit 5 (mask 0xFFFFFFDF) with bit 0 of the return address, so the
            // Thumb state follows the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((_value_COMBINED_0 & 1U) << 5), 255);
            return;
            // Path for a result of 2: zeroes the halfword at R4+0x14 and returns R0 = 1.
            _020D81C2:;
            uint _value_COMBINED_0_COMBINED_18;
            // The loop lets a popped return address equal to this label run the block again
            // through continue; each other case reaches break.
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D81C0U, 4U, true);
                ctx.R0 = 0U;
                Memory.Write16(ctx.R4 + 0x14U, (ushort)ctx.R0);
                ctx.R0 = 1U;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                uint _old_sp_COMBINED_0_COMBINED_18 = ctx.R13;
                uint _addr_COMBINED_0_COMBINED_18 = _old_sp_COMBINED_0_COMBINED_18;
                ctx.R4 = Memory.Read32(_addr_COMBINED_0_COMBINED_18);
                _value_COMBINED_0_COMBINED_18 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0x4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_COMBINED_0_COMBINED_18, 2U, false);
                ctx.R13 = _old_sp_COMBINED_0_COMBINED_18 + 0x8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_value_COMBINED_0_COMBINED_18, (_value_COMBINED_0_COMBINED_18 & 1) != 0);
                if ((_value_COMBINED_0_COMBINED_18 & ~1U) != _check_r14)
                {
                    switch (_value_COMBINED_0_COMBINED_18 & ~1U)
                    {
                        case 0x020D81C2U:
                        {
                            continue;
                        }
                        case >= 0x020D81AAU and < 0x020D81D4U:
                        {
                            throw Recomp.JumpError("FUN_020D81A8", 0x020D81C8U, _value_COMBINED_0_COMBINED_18);
                        }
                        default:
                        {
                            uint _entry_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, _value_COMBINED_0_COMBINED_18);
                            Recomp.TailJump(ctx, _entry_r14, _check_r14);
                            break;
                        }
                    }
                }
                break;
            }
            // Same Thumb-bit update as the first exit, taken from this path's popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((_value_COMBINED_0_COMBINED_18 & 1U) << 5), 255);
        }

        /// <summary>
        /// Fills fourteen 48-byte records starting at the pointer returned by FUN_0206BF90. R1
        /// selects a 14-byte row that starts at R2. For each row byte, the word at record +0xC gets
        /// either a halfword loaded through a fixed table or 0xFFFFFFFF when the byte is zero.
        /// </summary>
        public static void FUN_020D81D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D81D4U);
            uint _check_r14 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D81DEU))
                {
                    goto _020D81DE;
                }
                if (Recomp.TakePendingResume(0x020D81EEU))
                {
                    goto _020D81EE;
                }
                if (Recomp.TakePendingResume(0x020D8202U))
                {
                    goto _020D8202;
                }
                if (Recomp.TakePendingResume(0x020D820AU))
                {
                    goto _020D820A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81C0U, 5U, true);
            Recomp.NoteBlock(ctx, 0x020D81D4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D81D4U);
            }
            // Pushes R3 to R7 and R14 as six words, R3 lowest, then lowers SP by 24.
            uint _old_sp = ctx.R13;
            uint _addr = _old_sp - 0x18U;
            Memory.Write32(_addr, ctx.R3);
            Memory.Write32(_addr + 0x4U, ctx.R4);
            Memory.Write32(_addr + 0x8U, ctx.R5);
            Memory.Write32(_addr + 0xcU, ctx.R6);
            Memory.Write32(_addr + 0x10U, ctx.R7);
            Memory.Write32(_addr + 0x14U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6U, true);
            ctx.R13 = _old_sp - 0x18U;
            // R5 keeps the row index and R4 the row base across the call. Adding zero copies R2,
            // sets N and Z from it and leaves C and V clear.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2 + 0x0U;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = ctx.R4 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ ctx.R4) & (0x0U ^ ctx.R4)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90U, true);
            ctx.R14 = 0x020D81DFU;
            Recomp.PushActiveCall(0x020D81DEU);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020D81DEU))
                {
                    return;
                }
            }
            _020D81DE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81C0U, 1U, true) + CPUTiming.FetchCycles(0x020D81E0U, 7U, true);
            // R3 becomes the record base returned by the call, and R4 moves to the selected row.
            // For example, R1 = 2 advances R4 by 28.
            ctx.R3 = ctx.R0;
            ctx.R0 = 14U;
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R6 = 0U;
            ctx.R4 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D8214U);
            ctx.R2 = 0x020E5CC8U;
            // R6 is still 0 here, so R0 becomes 0xFFFFFFFF; nothing in the loop writes R0, so this
            // value marks each empty entry.
            ctx.R0 = ctx.R6 - 1U;
            ctx.R5 = 48U;
            // Loop head for each of the 14 entries; events are checked each pass because the loop
            // runs many blocks.
            _020D81EE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81E0U, 3U, true);
            Recomp.NoteBlock(ctx, 0x020D81EEU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D81EEU);
            }
            // A zero byte takes the path that stores the 0xFFFFFFFF marker.
            ctx.R1 = Memory.Read8(ctx.R4 + ctx.R6);
            ctx.Z = ctx.R1 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8202U, true);
                goto _020D8202;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D81E0U, 6U, true) + CPUTiming.FetchCycles(0x020D8200U, 1U, true);
            // A nonzero byte b indexes 4-byte table slots. For example, b = 3 reads at R2+12, and
            // entry R6 = 2 stores into R3+96+0xC.
            ctx.R1 = ctx.R1 << 2 & 0xFFFFFFFCU;
            ctx.R7 = ctx.R6;
            ctx.R7 = ctx.R5 * ctx.R7;
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
            ctx.R7 = ctx.R3 + ctx.R7;
            Memory.Write32(ctx.R7 + 0xcU, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D820AU, true);
            goto _020D820A;
            _020D8202:;
            // Writes the 0xFFFFFFFF marker held in R0 into the current record's +0xC field.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8200U, 4U, true);
            ctx.R1 = 48U;
            ctx.R1 = ctx.R6 * ctx.R1;
            ctx.R1 = ctx.R3 + ctx.R1;
            Memory.Write32(ctx.R1 + 0xcU, ctx.R0);
            _020D820A:;
            uint _value_COMBINED_0_COMBINED_18;
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8200U, 3U, true);
                // Increments the counter and compares it with 14; N differing from V means signed
                // less-than, so R6 values 1 to 13 loop back and 14 exits.
                ctx.R6 = ctx.R6 + 0x1U;
                uint _loop_limit = 14U;
                uint _loop_diff = ctx.R6 - _loop_limit;
                ctx.N = (int)_loop_diff < 0;
                ctx.Z = _loop_diff == 0U;
                ctx.C = ctx.R6 >= _loop_limit;
                ctx.V = (int)((ctx.R6 ^ _loop_limit) & (ctx.R6 ^ _loop_diff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D81EEU, true);
                    goto _020D81EE;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D8200U, 1U, true);
                // Pops the six saved words, restoring R3 to R7 and taking the return address, and
                // raises SP by 24.
                uint _old_sp_COMBINED_0_COMBINED_18 = ctx.R13;
                uint _addr_COMBINED_0_COMBINED_18 = _old_sp_COMBINED_0_COMBINED_18;
                ctx.R3 = Memory.Read32(_addr_COMBINED_0_COMBINED_18);
                ctx.R4 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0x4U);
                ctx.R5 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0x8U);
                ctx.R6 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0xcU);
                ctx.R7 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0x10U);
                _value_COMBINED_0_COMBINED_18 = Memory.Read32(_addr_COMBINED_0_COMBINED_18 + 0x14U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_COMBINED_0_COMBINED_18, 6U, false);
                ctx.R13 = _old_sp_COMBINED_0_COMBINED_18 + 0x18U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_value_COMBINED_0_COMBINED_18, (_value_COMBINED_0_COMBINED_18 & 1) != 0);
                if ((_value_COMBINED_0_COMBINED_18 & ~1U) != _check_r14)
                {
                    switch (_value_COMBINED_0_COMBINED_18 & ~1U)
                    {
                        // Popped return addresses that hit a label inside this routine resume
                        // there.
                        case 0x020D81EEU:
                        {
                            goto _020D81EE;
                        }
                        case 0x020D8202U:
                        {
                            goto _020D8202;
                        }
                        case 0x020D820AU:
                        {
                            goto _020D820A;
                        }
                        // Addresses inside the routine that match no label raise JumpError with
                        // the pop's address.
                        case >= 0x020D81D6U and < 0x020D8218U:
                        {
                            throw Recomp.JumpError("FUN_020D81D4", 0x020D8210U, _value_COMBINED_0_COMBINED_18);
                        }
                        default:
                        {
                            uint _entry_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, _value_COMBINED_0_COMBINED_18);
                            Recomp.TailJump(ctx, _entry_r14, _check_r14);
                            break;
                        }
                    }
                }
                break;
            }
            // Sets the CPSR Thumb bit from bit 0 of the popped return address, as in the first
            // routine.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((_value_COMBINED_0_COMBINED_18 & 1U) << 5), 255);
        }
    }
}
