/*
 * Two routines run ARM code against a shared register context ctx, reaching memory through Memory
 * and counting time in Scheduler.Cycles. Pending events are raised through Recomp.HandleEvents
 * whenever the count reaches Scheduler.NextEvent. FUN_020D0ECC fills one 0x1C-byte record in a
 * table at 0x0219E240, indexed by R0, from R1 to R3 and three stack words, and restores R3 to R5
 * from the emulated stack afterwards. FUN_020D0F14 is a small block loop that picks a value for R0
 * from R0 and R1. Both leave through a return address and tail-jump elsewhere when it differs from
 * the entry return address, then copy its low bit into CPSR bit 5.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
#pragma warning disable CS0168

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the record index in R0 and seven values: R1, R2, R3 and the three words at the
        /// caller's SP, SP+4 and SP+8. R0 ends up holding the last base address loaded, not a
        /// result.
        /// </summary>
        public static void FUN_020D0ECC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0ECCu);
            // Return address with its low bit masked off; a popped address equal to this counts as
            // a plain return.
            uint entryMode = ctx.R14 & ~1u;
            // The entry cost is charged before the event check, so that check already sees it.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D0EC0u, 10, true) + CPUTiming.FetchCycles(0x020D0EE0u, 12, true);
            Recomp.NoteBlock(ctx, 0x020D0ECCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0ECCu);
            var __regCountSaving_FUN_020D0ECC = 4;
            // Push of R3, R4, R5 and LR into 16 bytes below SP, lowest register at the lowest
            // address; SP moves down only after the stores.
            var __stackAddress = ctx.R13 - (uint)(__regCountSaving_FUN_020D0ECC << 2);
            Memory.Write32(__stackAddress + 0, ctx.R3);
            Memory.Write32(__stackAddress + 4, ctx.R4);
            Memory.Write32(__stackAddress + 8, ctx.R5);
            Memory.Write32(__stackAddress + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddress, __regCountSaving_FUN_020D0ECC, true);
            ctx.R13 -= (uint)(__regCountSaving_FUN_020D0ECC << 2);
            // Record offset is index times 0x1C: R0 = 2 gives 0x38, so the first field lands at
            // 0x0219E278.
            ctx.R4 = 0x1Cu;
            ctx.R4 = (uint)((long)ctx.R0 * (long)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0EF8u);
            ctx.R0 = 0x0219E240u;
            ctx.R5 = 0x00000001u;
            // Flags come from the constant 1, so N and Z are both cleared.
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0EFCu);
            ctx.R0 = 0x0219E244u;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0F00u);
            ctx.R0 = 0x0219E248u;
            // SP has dropped by 16, so SP+24 is the caller's SP+8; R1 was already stored, so it is
            // free for this load.
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0F04u);
            // Fields are written to offsets 0, 4, 8, 0x18, 0x14, 0xC and 0x10 in that order; only
            // the word at offset 0 is a constant, set to 1.
            ctx.R0 = 0x0219E258u;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0F08u);
            ctx.R0 = 0x0219E254u;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R1);
            // SP+16 and SP+20 are the caller's SP and SP+4.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0F0Cu);
            ctx.R0 = 0x0219E24Cu;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0F10u);
            ctx.R0 = 0x0219E250u;
            Memory.Write32((uint)((long)ctx.R0 + (long)ctx.R4), ctx.R1);
            var __savedAddr_FUN_020D0ECC_restore = ctx.R13;
            var __regCountLoading_FUN_020D0ECC = 4;
            var __loadAddr_FUN_020D0ECC = __savedAddr_FUN_020D0ECC_restore;
            // The pop follows the push order, so R3 to R5 regain their saved values and the fourth
            // word becomes the next PC.
            ctx.R3 = Memory.Read32(__loadAddr_FUN_020D0ECC); __loadAddr_FUN_020D0ECC += 4;
            ctx.R4 = Memory.Read32(__loadAddr_FUN_020D0ECC); __loadAddr_FUN_020D0ECC += 4;
            ctx.R5 = Memory.Read32(__loadAddr_FUN_020D0ECC); __loadAddr_FUN_020D0ECC += 4;
            var __nextPc_FUN_020D0ECC = Memory.Read32(__loadAddr_FUN_020D0ECC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__savedAddr_FUN_020D0ECC_restore, __regCountLoading_FUN_020D0ECC, false);
            ctx.R13 = __savedAddr_FUN_020D0ECC_restore + (uint)(__regCountLoading_FUN_020D0ECC << 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(__nextPc_FUN_020D0ECC, (__nextPc_FUN_020D0ECC & 1) != 0);
            // If the popped address differs from the entry return address, it is followed as a
            // jump rather than treated as a plain return.
            if ((__nextPc_FUN_020D0ECC & ~1u) != entryMode)
            {
                // Targets inside this routine's body, from 0x020D0ECE up to 0x020D0F14, raise
                // JumpError. Any other target runs through IndirectJump and then TailJump, with LR
                // kept across the call.
                if ((__nextPc_FUN_020D0ECC & ~1u) - 0x020D0ECEu < 0x46u)
                    throw Recomp.JumpError("FUN_020D0ECC", 0x020D0EF6u, __nextPc_FUN_020D0ECC);
                uint tailSaveLR = ctx.R14;
                Recomp.IndirectJump(ctx, __nextPc_FUN_020D0ECC);
                Recomp.TailJump(ctx, tailSaveLR, entryMode);
            }
            // CPSR bit 5, the Thumb state bit, is taken from bit 0 of LR, so the caller resumes in
            // the instruction set its return address names.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | unchecked(((ctx.R14 & 1) << 5)), 0xff);
        }

        /// <summary>
        /// Result in R0 is R1 when R0 is 0, 7 when R0 is nonzero and R1 is 0, and R1 - 1 otherwise;
        /// for example, R0 = 5 and R1 = 3 give 2.
        /// </summary>
        public static void FUN_020D0F14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0F14u);
            uint entryMode = ctx.R14 & ~1u;
            // __block holds the code address being run; the loop dispatches on it, so jumps inside
            // the routine become loop iterations.
            var __block = 0x020D0F14u;
            // A pending resume restarts at one of the two inner entry points instead of the start;
            // each one is consumed only if it matches.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D0F1Cu)) __block = 0x020D0F1Cu;
                else if (Recomp.TakePendingResume(0x020D0F24u)) __block = 0x020D0F24u;
            }
            while (true)
            {
                if (__block == 0x020D0F14u)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0F00u, 2, true);
                    Recomp.NoteBlock(ctx, 0x020D0F14u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0F14u);
                    // A nonzero R0 clears Z and branches to 0x020D0F1C; zero falls through to the
                    // move below.
                    ctx.Z = ctx.R0 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0F1Cu, true);
                        __block = 0x020D0F1Cu;
                        continue;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0F00u, 2, true);
                    var __value16 = ctx.R1;
                    var __value17 = 0u;
                    // Adding zero copies R1 into R0 with flags, so C and V always come out false.
                    var __value18 = unchecked(__value16 + __value17);
                    ctx.N = (int)__value18 < 0;
                    ctx.Z = __value18 == 0;
                    ctx.C = __value18 < __value16;
                    ctx.V = (int)((__value16 ^ __value18) & (__value17 ^ __value18)) < 0;
                    ctx.R0 = __value18;
                    var __nextPc8 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__nextPc8, (__nextPc8 & 1) != 0);
                    if ((__nextPc8 & ~1u) != entryMode)
                    {
                        var __target8 = __nextPc8 & ~1u;
                        // Return addresses that land on an inner block re-enter the loop; any
                        // other address inside the routine's range throws.
                        if (__target8 == 0x020D0F1Cu) { __block = 0x020D0F1Cu; continue; }
                        if (__target8 == 0x020D0F24u) { __block = 0x020D0F24u; continue; }
                        if (__target8 - 0x020D0F16u < 0x10u)
                            throw Recomp.JumpError("FUN_020D0F14", 0x020D0F1Au, __nextPc8);
                        uint tailSaveLR8 = ctx.R14;
                        Recomp.IndirectJump(ctx, __nextPc8);
                        Recomp.TailJump(ctx, tailSaveLR8, entryMode);
                    }
                    break;
                }
                if (__block == 0x020D0F1Cu)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0F00u, 2, true) + CPUTiming.FetchCycles(0x020D0F20u, 1, true);
                    // R0 is set to 7 first and stays the result only when R1 compares equal to
                    // zero.
                    ctx.R0 = 0x7u;
                    var __value21 = ctx.R1;
                    var __value22 = 0u;
                    var __value23 = unchecked(__value21 - __value22);
                    ctx.N = (int)__value23 < 0;
                    ctx.Z = __value23 == 0;
                    ctx.C = __value21 >= __value22;
                    ctx.V = (int)((__value21 ^ __value22) & (__value21 ^ __value23)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0F24u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0F20u, 1, true);
                        var __value24 = ctx.R1;
                        var __value25 = 0x1u;
                        // R1 - 1 with full flags: R1 = 1 gives 0 and sets both Z and C.
                        var __value26 = unchecked(__value24 - __value25);
                        ctx.N = (int)__value26 < 0;
                        ctx.Z = __value26 == 0;
                        ctx.C = __value24 >= __value25;
                        ctx.V = (int)((__value24 ^ __value25) & (__value24 ^ __value26)) < 0;
                        ctx.R0 = __value26;
                    }
                }
                // Shared exit for both inner paths and for a resume at 0x020D0F24, which skips the
                // compare block entirely.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0F20u, 1, true);
                var __nextPc9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__nextPc9, (__nextPc9 & 1) != 0);
                if ((__nextPc9 & ~1u) == entryMode) break;
                var __target9 = __nextPc9 & ~1u;
                if (__target9 == 0x020D0F1Cu) { __block = 0x020D0F1Cu; continue; }
                if (__target9 == 0x020D0F24u) { __block = 0x020D0F24u; continue; }
                // The range from 0x020D0F16 up to 0x020D0F26 covers this routine's remaining
                // addresses; unmatched targets inside it throw.
                if (__target9 - 0x020D0F16u < 0x10u)
                    throw Recomp.JumpError("FUN_020D0F14", 0x020D0F24u, __nextPc9);
                uint tailSaveLR9 = ctx.R14;
                Recomp.IndirectJump(ctx, __nextPc9);
                Recomp.TailJump(ctx, tailSaveLR9, entryMode);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | unchecked(((ctx.R14 & 1) << 5)), 0xff);
        }
    }
}
