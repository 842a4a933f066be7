/*
 * Reads a three-byte record at a fixed address and returns a halfword looked up from fixed tables,
 * or 0xFFFFFFFF when either of the first two bytes is 255. It is an ARM9 routine carried out in
 * C#: registers and flags live on ctx, memory goes through NTRModern.ARM9.Memory, and every step
 * charges or refunds cycles on the scheduler. A while/switch loop runs one block per case, with
 * _pc naming the next block. Each exit goes through PopReturn, which undoes the entry push and
 * either goes back to the caller or sends control elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its arguments in ctx.R0 to R5, uses R13 as the stack pointer and R14 as the
            /// return link, and leaves its result in ctx.R0.
            /// </summary>
            public static void FUN_0203E1E0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203E1E0u);
                // Bit 0 of the link only marks Thumb state, so it is cleared before being compared
                // with popped targets.
                var _retAddr = ctx.R14 & ~1u;
                var _pc = 0x203E1E0u;
                // When a pending resume matches one of the three inner block starts, the loop
                // begins at that block instead of the entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x203E1F0u))
                        _pc = 0x203E1F0u;
                    else if (Recomp.TakePendingResume(0x203E1FCu))
                        _pc = 0x203E1FCu;
                    else if (Recomp.TakePendingResume(0x203E222u))
                        _pc = 0x203E222u;
                }

                // pop {r3-r5, pc}; yields the next address inside this function, or 0 once control has left it
                uint PopReturn(uint faultAddr)
                {
                    // Reads back the four words pushed at entry, in the same order: R3, R4 and R5
                    // at sp, sp+4 and sp+8, then the return target at sp+12.
                    var sp = ctx.R13;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 8u);
                    var target = NTRModern.ARM9.Memory.Read32(sp + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    var dest = target & ~1u;
                    // A popped target equal to the caller's return address is an ordinary return,
                    // handled after this block.
                    if (dest != _retAddr)
                    {
                        // These are block starts of this same function, so the dispatch loop keeps
                        // running from there.
                        if (dest == 0x203E1F0u || dest == 0x203E1FCu || dest == 0x203E222u)
                            return dest;
                        // The subtraction is unsigned, so one compare checks a range: 0x203E1E2
                        // through 0x203E233 passes, and anything below 0x203E1E2 wraps to a huge
                        // value and fails.
                        if (dest - 0x203E1E2u < 0x52u)
                            throw Recomp.JumpError("FUN_0203E1E0", faultAddr, target);
                        // Any other target leaves the function: control is handed to that address,
                        // and afterwards it goes on to this function's return address.
                        var _li = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, _li, _retAddr);
                    }
                    // Sets the CPSR T bit (bit 5) from bit 0 of R14 before returning 0, which
                    // tells the loop to exit.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                    return 0u;
                }

                // Each case runs one block and then either sets _pc and breaks, or returns once
                // PopReturn reports that control has left the function.
                while (true)
                {
                    switch (_pc)
                    {
                        case 0x203E1E0u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x203E1E0u, 5, true);
                            Recomp.NoteBlock(ctx, 0x203E1E0u);
                            // Scheduled events run as soon as the cycle count reaches NextEvent,
                            // before the block touches memory.
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x203E1E0u);
                            // Pushes R3, R4, R5 and the link below sp. This has to come first
                            // because the later blocks overwrite R3 to R5, and PopReturn restores
                            // them from this frame.
                            var sp = ctx.R13;
                            var addr = sp - 16u;
                            NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
                            NTRModern.ARM9.Memory.Write32(addr + 4u, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(addr + 8u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(addr + 12u, ctx.R14);
                            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                            ctx.R13 = sp - 16u;
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203E224u);
                            // R0 keeps the record's base address. Case 0x203E1F0 and case
                            // 0x203E1FC read bytes 1 and 2 relative to it.
                            ctx.R0 = 0x219F7C8u;
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                            var lhs = ctx.R2;
                            var rhs = 255u;
                            var diff = lhs - rhs;
                            ctx.Z = diff == 0u;
                            ctx.C = lhs >= rhs;
                            // Signed overflow of lhs minus rhs, shown by the sign bit when the
                            // operands differ in sign and the result's sign differs from lhs.
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            // Any first byte other than 255 goes on to read the second byte.
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203E1F0u, true);
                                _pc = 0x203E1F0u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x203E1E0u, 3, true);
                            ctx.R0 = 0u;
                            // Bitwise NOT of 0 gives 0xFFFFFFFF, the failure result. It sets N and
                            // clears Z.
                            var inverted = ~ctx.R0;
                            ctx.N = (int)inverted < 0;
                            ctx.Z = inverted == 0u;
                            ctx.R0 = inverted;
                            _pc = PopReturn(0x203E1EEu);
                            if (_pc == 0u)
                                return;
                            break;
                        }
                        case 0x203E1F0u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x203E1E0u, 3, true);
                            // The second byte gets the same check against 255 as the first.
                            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 1u);
                            var lhs = ctx.R1;
                            var rhs = 255u;
                            var diff = lhs - rhs;
                            ctx.Z = diff == 0u;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203E1FCu, true);
                                _pc = 0x203E1FCu;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x203E1E0u, 3, true);
                            ctx.R0 = 0u;
                            var inverted = ~ctx.R0;
                            ctx.N = (int)inverted < 0;
                            ctx.Z = inverted == 0u;
                            ctx.R0 = inverted;
                            _pc = PopReturn(0x203E1FAu);
                            if (_pc == 0u)
                                return;
                            break;
                        }
                        case 0x203E1FCu:
                        {
                            // Both bytes are used 1-based: R3 = byte0-1 picks a row of 20 bytes
                            // and R2 = byte1-1 picks a halfword within it. For bytes 3 and 5: R5 =
                            // 40, R4 = 8, so R0 is read from 0x20FDEA0+48.
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x203E1E0u, 2, true) + CPUTiming.FetchCycles(0x203E200u, 10, true);
                            // A byte of 0 wraps R3 or R2 to 0xFFFFFFFF here, because there is no
                            // range check.
                            ctx.R3 = ctx.R2 - 1u;
                            ctx.R2 = ctx.R1 - 1u;
                            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
                            ctx.R0 = 20u;
                            ctx.R5 = ctx.R3;
                            ctx.R5 = ctx.R0 * ctx.R5;
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203E228u);
                            ctx.R0 = 0x20FDEA0u;
                            ctx.R4 = ctx.R2 << 1;
                            ctx.R0 = ctx.R0 + ctx.R5;
                            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
                            // Only when the two indices are equal are the other tables looked at.
                            // Otherwise the first halfword is the result.
                            var lhs = ctx.R3;
                            var rhs = ctx.R2;
                            var diff = lhs - rhs;
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0u;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203E222u, true);
                            }
                            else
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x203E200u, 5, true);
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203E22Cu);
                                ctx.R2 = 0x20FD738u;
                                // The entries at 0x20FD738 are 4 bytes each. The halfword at
                                // offset 0 is compared with the third byte held in R1.
                                ctx.R3 = ctx.R3 << 2;
                                ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
                                lhs = ctx.R1;
                                rhs = ctx.R2;
                                diff = lhs - rhs;
                                ctx.N = (int)diff < 0;
                                ctx.Z = diff == 0u;
                                ctx.C = lhs >= rhs;
                                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                                // If the third byte differs, the halfword from the 20-byte table
                                // stays in R0 as the result.
                                if (!ctx.Z)
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203E222u, true);
                                }
                                else
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x203E200u, 1, true) + CPUTiming.FetchCycles(0x203E220u, 1, true);
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203E230u);
                                    // If the third byte matches, the result is the halfword at
                                    // offset 2 of the same 4-byte entry.
                                    ctx.R0 = 0x20FD73Au;
                                    ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R3);
                                }
                            }
                            // All three outcomes of this block meet at the shared return block.
                            _pc = 0x203E222u;
                            break;
                        }
                        case 0x203E222u:
                        {
                            // Only a return is left here. R0 already holds the result from case
                            // 0x203E1FC.
                            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x203E220u, 1, true);
                            _pc = PopReturn(0x203E222u);
                            if (_pc == 0u)
                                return;
                            break;
                        }
                        // _pc is only ever set to one of the four case labels or to 0, which
                        // returns first.
                        default:
                            return;
                    }
                }
            }
        }
    }
}
