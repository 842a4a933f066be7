/*
 * Four static methods emulate guest functions at fixed guest addresses. Each takes a RecompContext
 * that holds registers and flags, adds the cost of every block to Scheduler.Cycles, and ends by
 * comparing the return address with the caller's link value. FUN_02028800 works on packed
 * bit-fields in a word at offset 20 of a structure reached through R0: a countdown in bits 3..6, a
 * toggle in bit 2 and a count in bits 11..15. It can call a function pointer found through that
 * structure. FUN_0202889C only returns, and FUN_020288A0 clears one halfword. FUN_020288B4 adjusts
 * bits in several fixed words, calls FUN_0200183C, and fills a table of twelve 8-byte entries.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02028800(RecompContext ctx)
        {
            Recomp.NoteEntry(33720320u);
            // The caller's return address with the Thumb bit cleared. Every exit compares the
            // popped or link address with this value to choose between a plain return and a jump
            // inside or outside the function.
            uint target = (ctx.R14 & ~1u);
            uint addr_ret;
            // When a resume is pending, control jumps straight to the block whose address is
            // claimed. These labels are the points after calls and the later branch targets, so
            // execution can re-enter mid-function.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33720382u))
                {
                    goto bb_33720382_2;
                }
                if (Recomp.TakePendingResume(33720384u))
                {
                    goto bb_33720384_2;
                }
                if (Recomp.TakePendingResume(33720428u))
                {
                    goto bb_33720428_2;
                }
                if (Recomp.TakePendingResume(33720448u))
                {
                    goto bb_33720448_2;
                }
                if (Recomp.TakePendingResume(33720462u))
                {
                    goto bb_33720462_2;
                }
                if (Recomp.TakePendingResume(33720464u))
                {
                    goto bb_33720464_2;
                }
                if (Recomp.TakePendingResume(33720470u))
                {
                    goto bb_33720470_2;
                }
            }
            // Fetch cycles for the first block are charged first, so HandleEvents runs as soon as
            // Scheduler.Cycles reaches the next scheduled event.
            Scheduler.Cycles += CPUTiming.FetchCycles(33720320u, 10, true);
            Recomp.NoteBlock(ctx, 33720320u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720320u);
            uint addr_sp = ctx.R13;
            // Pushes R3, R4, R5 and R14 into a 16-byte frame below SP, with R3 at the lowest
            // address. The exits pop these same four slots.
            uint addr_ = addr_sp - 0x10u;
            Memory.Write32(addr_, ctx.R3);
            Memory.Write32(addr_ + 0x4u, ctx.R4);
            Memory.Write32(addr_ + 0x8u, ctx.R5);
            Memory.Write32(addr_ + 0xCu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_, 4, true);
            ctx.R13 = addr_sp - 0x10u;
            // R0 is replaced by the pointer held in its first word. All later accesses at R0+20
            // and the callback lookup go through this new pointer.
            ctx.R0 = Loads.Word((ctx.R0 + 0u));
            ctx.R2 = Loads.Halfword((ctx.R1 + 8u));
            ctx.R3 = Loads.Word((ctx.R0 + 20u));
            // Shifting left 30 and then right 30 keeps only bits 0..1, so R4 is a two-bit mask
            // from the halfword at R1+8.
            ctx.R2 = ctx.R2 << 30;
            ctx.R4 = ctx.R2 >>> 30;
            ctx.R2 = ctx.R3 << 30;
            var r2 = ctx.R2 >>> 30;
            ctx.C = (ctx.R2 & 0x20000000u) != 0u;
            ctx.R2 = r2;
            // Tests the two low bits of the field word against that mask. If they share no bit,
            // nothing is updated and the function goes straight to the exit. For example, mask 01
            // with field bits 10 gives 0 and exits.
            var val = ctx.R2 & ctx.R4;
            ctx.N = (int)val < 0;
            ctx.Z = val == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720470u, true);
                goto bb_33720470_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720320u, 3, true);
            // Extracts bits 11..15 of the field word as a 5-bit count. A zero count skips all
            // field updates and only calls the callback at 33720464.
            ctx.R2 = ctx.R3 << 16;
            var r2_3 = ctx.R2 >>> 27;
            ctx.N = (int)r2_3 < 0;
            ctx.Z = r2_3 == 0u;
            ctx.C = (ctx.R2 & 0x4000000u) != 0u;
            ctx.R2 = r2_3;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720464u, true);
                goto bb_33720464_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720320u, 3, true)+CPUTiming.FetchCycles(33720352u, 10, true);
            ctx.R2 = ctx.R3;
            // Decrements the 4-bit field in bits 3..6 modulo 16: extract it, subtract 1, shift it
            // back into bits 3..6, then merge it into the word with 0x78 cleared. A field of 0
            // becomes 15, and a field of 1 becomes 0.
            ctx.R3 = ctx.R3 << 25;
            ctx.R3 = ctx.R3 >> 28;
            var val_2 = ctx.R3;
            var val_3 = 1u;
            var result = val_2 - val_3;
            ctx.V = (int)((val_2 ^ val_3) & (val_2 ^ result)) < 0;
            ctx.R3 = result;
            ctx.R4 = 0x78u;
            ctx.R3 = ctx.R3 << 28;
            ctx.R2 = ctx.R2 & ~ctx.R4;
            ctx.R3 = ctx.R3 >> 25;
            ctx.R3 = ctx.R3 | ctx.R2;
            ctx.R2 = ctx.R3 << 25;
            Memory.Write32((ctx.R0 + 20u), ctx.R3);
            // While the decremented countdown is still nonzero, the toggle and reload steps are
            // skipped and only bit 2 decides the callback.
            var r2_22 = ctx.R2 >>> 28;
            ctx.Z = r2_22 == 0u;
            ctx.R2 = r2_22;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720448u, true);
                goto bb_33720448_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720352u, 3, true);
            // The countdown has reached zero. R5 becomes the inverse of bit 2 (0 if set, 1 if
            // clear), so the next block flips bit 2.
            ctx.R2 = ctx.R3 << 29;
            var r2_25 = ctx.R2 >>> 31;
            ctx.Z = r2_25 == 0u;
            ctx.R2 = r2_25;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720382u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33720352u, 2, true);
                ctx.R5 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33720384u, true);
                goto bb_33720384_2;
            }
        bb_33720382_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720352u, 1, true);
            ctx.R5 = 0u;
        bb_33720384_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720384u, 12, true);
            // Reloads the word and writes R5 into bit 2. R5<<31>>29 moves bit 0 to bit 2.
            ctx.R4 = Loads.Word((ctx.R0 + 20u));
            ctx.R2 = 0x4u;
            ctx.R4 = ctx.R4 & ~ctx.R2;
            ctx.R2 = ctx.R5 << 31;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R2 = ctx.R2 | ctx.R4;
            ctx.R3 = ctx.R0;
            Memory.Write32((ctx.R0 + 20u), ctx.R2);
            // If bit 2 has just become 0, the 5-bit count is left alone.
            ctx.R2 = ctx.R2 << 29;
            ctx.R3 = ctx.R3 + 20u;
            var r2_31 = ctx.R2 >>> 31;
            ctx.Z = r2_31 == 0u;
            ctx.R2 = r2_31;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720428u, true);
                goto bb_33720428_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720384u, 4, true)+CPUTiming.FetchCycles(33720416u, 6, true);
            // Bit 2 has just become 1, so the count in bits 11..15 drops by one modulo 32. The
            // mask 0xFFFF07FF clears those bits before the merge; a count of 5 becomes 4.
            ctx.R4 = Loads.Word(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33720472u);
            ctx.R2 = 0xFFFF07FFu;
            ctx.R2 = ctx.R2 & ctx.R4;
            ctx.R4 = ctx.R4 << 16;
            ctx.R4 = ctx.R4 >> 27;
            ctx.R4 = ctx.R4 - 0x1u;
            ctx.R4 = ctx.R4 << 27;
            ctx.R4 = ctx.R4 >> 16;
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write32(ctx.R3, ctx.R2);
        bb_33720428_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720416u, 10, true);
            // Reloads the countdown: bits 7..10 are copied into bits 3..6. For example, a reload
            // value of 3 restarts the countdown at 3. The add of zero only sets V. Full trace:
            // countdown 1 with bit 2 clear → countdown 0 → bit 2 set → count decremented →
            // countdown reloaded → callback called.
            ctx.R4 = Loads.Word((ctx.R0 + 20u));
            ctx.R3 = 0x78u;
            var val_5 = ctx.R4;
            var val_6 = 0u;
            var result_3 = val_5 + val_6;
            ctx.V = (int)((val_5 ^ result_3) & (val_6 ^ result_3)) < 0;
            ctx.R2 = result_3;
            ctx.R2 = ctx.R2 & ~ctx.R3;
            ctx.R3 = ctx.R4 << 21;
            ctx.R3 = ctx.R3 >> 28;
            ctx.R3 = ctx.R3 << 28;
            ctx.R3 = ctx.R3 >> 25;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32((ctx.R0 + 20u), ctx.R2);
        bb_33720448_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720448u, 4, true);
            // The callback runs only while bit 2 of the field word is set; otherwise the function
            // exits.
            ctx.R2 = Loads.Word((ctx.R0 + 20u));
            ctx.R2 = ctx.R2 << 29;
            var r2_48 = ctx.R2 >>> 31;
            ctx.N = (int)r2_48 < 0;
            ctx.Z = r2_48 == 0u;
            ctx.C = (ctx.R2 & 0x40000000u) != 0u;
            ctx.R2 = r2_48;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720470u, true);
                goto bb_33720470_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720448u, 3, true);
            // The callback address is the word at offset 16 of the structure whose address is the
            // first word at R0. The odd R14 makes the callee return to 33720462 in Thumb state.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word((ctx.R2 + 16u));
            var addr = ctx.R2;
            ctx.R14 = 0x202888Fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, thumb: (addr & 1u) != 0u);
            ctx.R14 = 0x202888Fu;
            Recomp.LookupFunc(addr)(ctx);
            // If the callee leaves unwinding in progress, this method returns unless TryResumeAt
            // accepts 33720462 as the place to continue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33720462u)) return;
        bb_33720462_2:
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(33720448u, 1, true);
            // Pops R3, R4, R5 and the return address from the frame, then raises SP by 16.
            uint addr_sp_2 = ctx.R13;
            uint addr_2 = addr_sp_2;
            ctx.R3 = Memory.Read32(addr_2);
            ctx.R4 = Memory.Read32((addr_2 + 4u));
            ctx.R5 = Memory.Read32((addr_2 + 8u));
            uint addr_3 = Memory.Read32((addr_2 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 4, false);
            ctx.R13 = addr_sp_2 + 16u;
            addr_ret = addr_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_3, thumb: (addr_3 & 1u) != 0u);
            // A match with the entry link value is a normal return. Any other address either
            // selects a block of this function or leaves through IndirectJump and TailJump.
            if ((addr_3 & ~1u) == target)
            {
                goto dispatch_epilogue;
            }
            switch (addr_3 & ~1u)
            {
                case 33720382u:
                    goto bb_33720382_2;
                case 33720384u:
                    goto bb_33720384_2;
                case 33720428u:
                    goto bb_33720428_2;
                case 33720448u:
                    goto bb_33720448_2;
                case 33720462u:
                    goto bb_33720462_2;
                case 33720464u:
                    goto bb_33720464_2;
                case 33720470u:
                    goto bb_33720470_2;
                default:
                    // The unsigned subtraction wraps addresses below 33720322 to large values. As
                    // a result, only addresses in 33720322..33720475 that are not block starts
                    // raise JumpError.
                    if ((addr_3 & ~1u) - 33720322u < 154u) {
                        throw Recomp.JumpError(nameof(FUN_02028800), 33720462u, addr_3);
                    } else {
                        var targetFrom = ctx.R14;
                        Recomp.IndirectJump(ctx, addr_3);
                        Recomp.TailJump(ctx, targetFrom, target);
                        goto dispatch_epilogue;
                    }
            }
        bb_33720464_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720448u, 3, true);
            // Same callback lookup as at 33720448, used for the zero-count path; the odd R14
            // returns it to 33720470.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word((ctx.R2 + 16u));
            var addr_5 = ctx.R2;
            ctx.R14 = 0x2028897u;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_5, thumb: (addr_5 & 1u) != 0u);
            ctx.R14 = 0x2028897u;
            Recomp.LookupFunc(addr_5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33720470u)) return;
        // This exit is also reached directly when the masks share no bit, or when bit 2 is clear.
        bb_33720470_2:
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(33720448u, 1, true);
            uint addr_sp_4 = ctx.R13;
            uint addr_7 = addr_sp_4;
            ctx.R3 = Memory.Read32(addr_7);
            ctx.R4 = Memory.Read32((addr_7 + 4u));
            ctx.R5 = Memory.Read32((addr_7 + 8u));
            uint addr_8 = Memory.Read32((addr_7 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7, 4, false);
            ctx.R13 = addr_sp_4 + 16u;
            addr_ret = addr_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_8, thumb: (addr_8 & 1u) != 0u);
            if ((addr_8 & ~1u) == target)
            {
                goto dispatch_epilogue;
            }
            switch (addr_8 & ~1u)
            {
                case 33720382u:
                    goto bb_33720382_2;
                case 33720384u:
                    goto bb_33720384_2;
                case 33720428u:
                    goto bb_33720428_2;
                case 33720448u:
                    goto bb_33720448_2;
                case 33720462u:
                    goto bb_33720462_2;
                case 33720464u:
                    goto bb_33720464_2;
                case 33720470u:
                    goto bb_33720470_2;
                default:
                    if ((addr_8 & ~1u) - 33720322u < 154u) {
                        throw Recomp.JumpError(nameof(FUN_02028800), 33720470u, addr_8);
                    } else {
                        var targetFrom_8 = ctx.R14;
                        Recomp.IndirectJump(ctx, addr_8);
                        Recomp.TailJump(ctx, targetFrom_8, target);
                        goto dispatch_epilogue;
                    }
            }
        dispatch_epilogue:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((addr_ret & 0x1u) << 5)), 0xFF);
            return;
        }
        /// <summary>
        /// Returns to R14 at once without changing any register. It charges fetch and jump cycles
        /// and sets the CPSR Thumb bit from bit 0 of R14.
        /// </summary>
        public static void FUN_0202889C(RecompContext ctx)
        {
            Recomp.NoteEntry(33720476u);
            uint target = (ctx.R14 & ~1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(33720448u, 1, true);
            Recomp.NoteBlock(ctx, 33720476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720476u);
            var addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, thumb: (addr & 1u) != 0u);
            // If R14 no longer equals the value captured at entry, the return goes through
            // IndirectJump and TailJump instead of returning directly.
            if ((addr & ~1u) == target)
            {
                goto bb_202889E_2_dispatch;
            }
            {
                var targetFrom = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, targetFrom, target);
            }
        bb_202889E_2_dispatch:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5)), 0xFF);
            return;
        }
        /// <summary>
        /// Stores a zero halfword at 34768708+8 and returns to R14. Leaves R0 = 34768708 and R1 =
        /// 0.
        /// </summary>
        public static void FUN_020288A0(RecompContext ctx)
        {
            Recomp.NoteEntry(33720480u);
            uint target = (ctx.R14 & ~1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(33720480u, 4, false);
            Recomp.NoteBlock(ctx, 33720480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720480u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33720496u);
            ctx.R0 = 34768708u;
            ctx.R1 = 0u;
            Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R1);
            var addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, thumb: (addr & 1u) != 0u);
            if ((addr & ~1u) == target)
            {
                goto bb_20288A2_2_dispatch;
            }
            // Return addresses in 33720482..33720499 lie inside this function but are not valid
            // targets, so they raise JumpError.
            if ((addr & ~1u) - 33720482u < 18u) {
                throw Recomp.JumpError(nameof(FUN_020288A0), 33720492u, addr);
            } else {
                var targetFrom = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, targetFrom, target);
            }
        bb_20288A2_2_dispatch:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5)), 0xFF);
            return;
        }
        /// <summary>
        /// Clears and sets bits in several fixed words and calls FUN_0200183C with R0 = 3. It then
        /// writes 12 eight-byte entries starting at 0x70007A0 and stores a zero halfword at
        /// 34768708+10.
        /// </summary>
        public static void FUN_020288B4(RecompContext ctx)
        {
            Recomp.NoteEntry(33720500u);
            uint target = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33720548u))
                {
                    goto bb_33720548_2;
                }
                if (Recomp.TakePendingResume(33720604u))
                {
                    goto bb_33720604_2;
                }
                if (Recomp.TakePendingResume(33720620u))
                {
                    goto bb_33720620_2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33720480u, 3, false)+CPUTiming.FetchCycles(33720512u, 8, false)+CPUTiming.FetchCycles(33720544u, 1, false);
            Recomp.NoteBlock(ctx, 33720500u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720500u);
            uint addr_sp = ctx.R13;
            // Builds a 24-byte frame holding R2..R6 and R14. The table loop later overwrites the
            // lowest two slots.
            uint addr_ = addr_sp - 0x18u;
            Memory.Write32(addr_, ctx.R2);
            Memory.Write32(addr_ + 0x4u, ctx.R3);
            Memory.Write32(addr_ + 0x8u, ctx.R4);
            Memory.Write32(addr_ + 0xCu, ctx.R5);
            Memory.Write32(addr_ + 0x10u, ctx.R6);
            Memory.Write32(addr_ + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_, 6, true);
            ctx.R13 = addr_sp - 0x18u;
            // Clears bits 8..12 (mask 7936 = 0x1F00) in the word at 67108864, then in the word
            // 4096 bytes above it. R5 keeps the second address for the step after the call.
            ctx.R1 = 67108864u;
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R5 = ctx.R1 + 4096u;
            ctx.R0 = ctx.R0 & ~7936u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = 0x3u;
            ctx.R1 = ctx.R1 & ~7936u;
            Memory.Write32(ctx.R5, ctx.R1);
            // R4 stays 0 from here on. It resets the inner counter on each outer pass and is the
            // value stored at the end.
            ctx.R4 = 0x0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33560636u, true);
            ctx.R14 = 0x20288E4u;
            Recomp.PushActiveCall(0x20288E4u);
            // PushActiveCall and PopActiveCall bracket this direct call with the return point
            // 0x20288E4, which is where resumption continues.
            Funcs.FUN_0200183C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33720548u)) return;
        bb_33720548_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720544u, 7, false)+CPUTiming.FetchCycles(33720576u, 7, false);
            // In the word at R5, bits 5 and 6 are cleared and bit 5 is set, so 0x60 in those bits
            // becomes 0x20.
            ctx.R0 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33720700u);
            ctx.R3 = 0x400100Eu;
            ctx.R0 = ctx.R0 & ~96u;
            ctx.R0 = ctx.R0 | 0x20u;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33720704u);
            ctx.R1 = 0x7000400u;
            ctx.R0 = ctx.R4;
            // Keeps only bits 0x43 of the halfword at 0x400100E, then sets 0x84 and 0x4000. For
            // example, 0xFFFF becomes 0x40C7.
            ctx.R2 = ctx.R2 & 0x43u;
            ctx.R2 = ctx.R2 | 0x84u;
            ctx.R2 = ctx.R2 | 0x4000u;
            // R5 = 0x7000400 + 928 = 0x70007A0, the first table entry. R0 = 0 is the outer
            // counter, and R1 is the base pattern for each entry's first word.
            ctx.R5 = ctx.R1 + 928u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33720708u);
            ctx.R1 = 0xC0000C00u;
            Memory.Write16(ctx.R3, (ushort)ctx.R2);
        bb_33720604_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720576u, 1, false)+CPUTiming.FetchCycles(33720608u, 3, false);
            Recomp.NoteBlock(ctx, 33720604u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720604u);
            // For each outer pass R0 in 0..2, R6 = ((R0<<6) & 0xFF) | 0xC0000C00 and the inner
            // counter R12 restarts at 0. R0 = 2 gives 0xC0000C80.
            ctx.R2 = ctx.R0 << 6;
            ctx.R2 = ctx.R2 & 0xFFu;
            ctx.R12 = ctx.R4;
            ctx.R6 = ctx.R2 | ctx.R1;
        bb_33720620_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33720608u, 5, false)+CPUTiming.FetchCycles(33720640u, 8, false)+CPUTiming.FetchCycles(33720672u, 1, false);
            Recomp.NoteBlock(ctx, 33720620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33720620u);
            // The entry's second-word low half is R12*8 + R0*256 with 0xF000 set. It is staged in
            // the halfword at SP+4 and read back as a word, so its upper half comes from the stack
            // slot. The first word adds R12's low three bits at bits 22..24. For example, R0=1 and
            // R12=2 give 0xC0800C40 and 0xF110.
            ctx.R2 = ctx.R12 << 3;
            ctx.R2 = ctx.R2 + (ctx.R0 << 8);
            ctx.R3 = ctx.R12 << 29;
            ctx.R2 = ctx.R2 | 0xF000u;
            Memory.Write16(ctx.R13 + 4u, (ushort)ctx.R2);
            ctx.R3 = ctx.R6 | ctx.R3 >>> 7;
            ctx.R14 = ctx.R5;
            ctx.R12 = ctx.R12 + 1u;
            ctx.R2 = Loads.Word((ctx.R13 + 4u));
            var r5_78 = ctx.R5 + 8u;
            // Stores the first word at R5 and advances R5 by 8. It also stores that word at SP,
            // the saved R2 slot, then writes the second word at the old R5+4, held in R14.
            Memory.Write32(ctx.R5, ctx.R3);
            ctx.R5 = r5_78;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32((ctx.R14 + 4u), ctx.R2);
            // The signed compare repeats the inner block while R12 < 4. With three outer passes
            // this writes 12 entries, from 0x70007A0 through 0x70007FF.
            var val_12 = ctx.R12;
            var val_13 = 0x4u;
            var result_10 = val_12 - val_13;
            ctx.N = (int)result_10 < 0;
            ctx.V = (int)((val_12 ^ val_13) & (val_12 ^ result_10)) < 0;
            uint addr_9;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33720620u, false);
                goto bb_33720620_2;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33720672u, 3, false);
                // The outer loop repeats while R0 < 3, then falls through to the final store and
                // exit.
                ctx.R0 = ctx.R0 + 1u;
                var val_16 = ctx.R0;
                var val_17 = 0x3u;
                var result_13 = val_16 - val_17;
                ctx.N = (int)result_13 < 0;
                ctx.Z = result_13 == 0u;
                ctx.C = val_16 >= val_17;
                ctx.V = (int)((val_16 ^ val_17) & (val_16 ^ result_13)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33720604u, false);
                    goto bb_33720604_2;
                }
                else
                {
                    Scheduler.Cycles += 1+CPUTiming.FetchCycles(33720672u, 3, false);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33720712u);
                    ctx.R0 = 34768708u;
                    // Stores R4, still 0, as a halfword at 34768708+10.
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R4);
                    uint addr_sp_6 = ctx.R13;
                    uint addr_8 = addr_sp_6;
                    // The restored R2 and R3 are the values the loop last wrote to those slots,
                    // not the ones saved at entry. The return address at SP+20 is untouched.
                    ctx.R2 = Memory.Read32(addr_8);
                    ctx.R3 = Memory.Read32((addr_8 + 4u));
                    ctx.R4 = Memory.Read32((addr_8 + 8u));
                    ctx.R5 = Memory.Read32((addr_8 + 12u));
                    ctx.R6 = Memory.Read32((addr_8 + 16u));
                    addr_9 = Memory.Read32((addr_8 + 20u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_8, 6, false);
                    ctx.R13 = addr_sp_6 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr_9, thumb: (addr_9 & 1u) != 0u);
                    if ((addr_9 & ~1u) == target)
                    {
                        goto dispatch_epilogue_12;
                    }
                    // Only the two loop heads can be targets inside this function. Any other
                    // return address in 33720502..33720715 raises JumpError.
                    switch (addr_9 & ~1u)
                    {
                        case 33720604u:
                            goto bb_33720604_2;
                        case 33720620u:
                            goto bb_33720620_2;
                        default:
                            if ((addr_9 & ~1u) - 33720502u < 214u) {
                                throw Recomp.JumpError(nameof(FUN_020288B4), 33720696u, addr_9);
                            } else {
                                var targetFrom_12 = ctx.R14;
                                Recomp.IndirectJump(ctx, addr_9);
                                Recomp.TailJump(ctx, targetFrom_12, target);
                                goto dispatch_epilogue_12;
                            }
                    }
                }
            }
        dispatch_epilogue_12:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((addr_9 & 0x1u) << 5)), 0xFF);
            return;
        }
    }
}
