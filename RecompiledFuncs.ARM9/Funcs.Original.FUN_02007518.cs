/*
 * Runs one guest routine against the emulated ARM state in ctx as a state machine: block holds the
 * guest address of the next block, and each case updates registers, memory, flags and
 * Scheduler.Cycles before it picks the next block. The routine takes an object pointer in R0 and
 * searches a 252-byte stack area through repeated FUN_02007288 and FUN_020077F4 calls. It sums
 * lengths along a chain of halfword links, stores the total at object+56, and then fills the
 * buffer that object+48 points to from its end backward with FUN_01FF9A60 calls. On a normal exit
 * it leaves 11 in R0 when the search finds nothing and 0 otherwise. Every call goes through Call,
 * which makes the method return at once when an unwind cannot resume here; a later entry with a
 * pending resume restarts at the matching block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 carries the object pointer in and the status out. On a normal exit PopFrame restores
        /// R4–R7 and R13, but R1 and R2 keep whatever the last steps put in them.
        /// </summary>
        public static void FUN_02007518(RecompContext ctx)
        {
            // Runs before the resume check, so fresh entries and resumed entries are both
            // recorded.
            Recomp.NoteEntry(0x02007518U);
            // R14 must be captured here, because every Call overwrites it. Bit 0 is cleared so
            // that the comparisons at the exits ignore bit 0 of a popped target.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;

            // Holds every case label except the entry, including each call's return site. A
            // resumed entry can therefore restart at any block.
            ReadOnlySpan<uint> resumePoints =
            [
                0x02007532U, 0x02007542U, 0x02007544U, 0x02007550U, 0x02007562U, 0x0200756AU,
                0x02007574U, 0x02007586U, 0x0200758AU, 0x0200759CU, 0x020075A6U, 0x020075AAU,
                0x020075BCU, 0x020075D2U, 0x020075DAU, 0x020075DEU, 0x020075EAU, 0x020075FAU,
                0x020075FEU, 0x02007606U, 0x02007618U, 0x0200761CU, 0x02007636U, 0x02007640U,
                0x02007644U, 0x0200764CU, 0x0200766EU, 0x02007674U, 0x02007680U, 0x02007692U,
                0x0200769AU, 0x020076B2U, 0x020076B8U, 0x020076C4U, 0x020076CEU, 0x020076D2U,
                0x020076E4U, 0x020076E8U, 0x020076F4U, 0x020076FCU, 0x02007704U, 0x02007720U,
                0x02007724U, 0x02007740U, 0x02007744U, 0x0200774EU, 0x02007752U, 0x0200775AU,
            ];
            // Each address here is a label that some branch in this method jumps to. An exit only
            // continues locally when the popped target is one of these.
            ReadOnlySpan<uint> localTargets =
            [
                0x02007542U, 0x02007544U, 0x02007550U, 0x02007562U, 0x02007574U, 0x0200758AU,
                0x0200759CU, 0x020075AAU, 0x020075BCU, 0x020075D2U, 0x020075FAU, 0x020075FEU,
                0x0200761CU, 0x02007636U, 0x02007644U, 0x0200764CU, 0x020076B8U, 0x020076C4U,
                0x020076D2U, 0x020076E8U, 0x020076F4U, 0x020076FCU, 0x02007724U, 0x02007744U,
                0x02007752U, 0x0200775AU,
            ];

            // Stays at the entry when there is no pending resume, and also when no label in
            // resumePoints is accepted.
            uint block = 0x02007518U;
            if (Recomp.HasPendingResume)
            {
                // Labels are offered in list order, and the first one TakePendingResume accepts
                // becomes the starting block.
                foreach (uint resumePoint in resumePoints)
                {
                    if (Recomp.TakePendingResume(resumePoint)) { block = resumePoint; break; }
                }
            }

            // The loop has no exit condition of its own. It ends only through the returns in the
            // exit blocks or when a Call reports an unwind that cannot resume here.
            while (true)
            {
                switch (block)
                {
                    case 0x02007518U:
                    {
                        // Each FetchCycles term charges an instruction count against a base
                        // address. A block whose code spans two bases charges one term per base.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007500U, 4, true) + CPUTiming.FetchCycles(0x02007520U, 9, true);
                        NoteBlock(ctx, 0x02007518U);
                        // Saves R4, R5, R6, R7 and R14 in ascending order into the 20 bytes below
                        // sp. PopFrame reads back exactly this layout.
                        uint sp = ctx.R13;
                        uint frame = sp - 20U;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4U, ctx.R5);
                        Memory.Write32(frame + 8U, ctx.R6);
                        Memory.Write32(frame + 12U, ctx.R7);
                        Memory.Write32(frame + 16U, ctx.R14);
                        // The five consecutive word stores are charged as one sequential run, so
                        // the saving is taken off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                        ctx.R13 = sp - 20U;
                        // Reserves 252 bytes of locals, 272 bytes below the entry sp in all. Used
                        // slots: sp+0 buffer pointer, sp+4 running total, sp+8 index limit, sp+12
                        // index, sp+16 object+48, sp+20 word from object+8, sp+24 FUN_02006A7C
                        // result, sp+28 the value 0x10000, and sp+32 onward a structure passed to
                        // the callees.
                        ctx.R13 = ctx.R13 - 252U;
                        // R4 keeps the object pointer until 0x02007550 or 0x02007544 replaces it.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R4 + 8U);
                        ctx.R6 = ctx.R13 + 32U;
                        // This word is read back twice later as the argument to FUN_02006A7C, and
                        // it is copied into sp+40 after the first call.
                        Memory.Write32(ctx.R13 + 20U, ctx.R0);
                        ctx.R0 = ctx.R4;
                        // The first store to sp+16 is overwritten two lines later. What remains is
                        // object+48; for an object at 0x02100000 that is 0x02100030, whose +8
                        // halfword is object+56.
                        Memory.Write32(ctx.R13 + 16U, ctx.R0);
                        ctx.R0 = AddFlags(ctx, ctx.R0, 48U);
                        Memory.Write32(ctx.R13 + 16U, ctx.R0);
                        ctx.R0 = ctx.R13 + 32U;
                        // Calls FUN_02006C5C with R0 = sp+32, the start of the local structure;
                        // R1–R3 still hold their entry values.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C5CU, true);
                        if (!Call(ctx, 0x02007532U, Funcs.FUN_02006C5C)) return;
                        block = 0x02007532U;
                        continue;
                    }
                    case 0x02007532U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007520U, 6, true);
                        // Offset 8 of the sp+32 structure gets the word that was saved from
                        // object+8.
                        ctx.R0 = Loads.Word(ctx.R13 + 20U);
                        Memory.Write32(ctx.R13 + 40U, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R4 + 12U);
                        ctx.R0 = 32U;
                        // Tests bit 5 (mask 0x20) of the word at object+12. For example, 0x25 &
                        // 0x20 = 0x20, which clears Z, so R0 becomes 1 and the search is skipped.
                        ctx.Z = (ctx.R0 & ctx.R1) == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007542U, true);
                            block = 0x02007542U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007520U, 1, true) + CPUTiming.FetchCycles(0x02007540U, 1, true);
                        ctx.R0 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007544U, true);
                        block = 0x02007544U;
                        continue;
                    }
                    case 0x02007542U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007540U, 1, true);
                        ctx.R0 = 0U;
                        block = 0x02007544U;
                        continue;
                    }
                    case 0x02007544U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007540U, 2, true);
                        // R0 is 1 when bit 5 was set and 0 when it was clear, as chosen in the two
                        // blocks above.
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007550U, true);
                            block = 0x02007550U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007540U, 4, true);
                        // The bit-set path takes R5 straight from object+36. A halfword load gives
                        // 0..0xFFFF, so R5 can never equal 0x10000, and 0x020075BC always goes on
                        // to 0x020075D2 from here.
                        ctx.R5 = Loads.Halfword(ctx.R4 + 36U);
                        // R4 = 1 << 16 = 0x10000. This value marks the bit-set path for the later
                        // checks at 0x020075EA and 0x0200769A.
                        ctx.R4 = 1U;
                        ctx.R4 <<= 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020075BCU, true);
                        block = 0x020075BCU;
                        continue;
                    }
                    case 0x02007550U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007540U, 8, true) + CPUTiming.FetchCycles(0x02007560U, 1, true);
                        // Search setup: index sp+12 = 0 and limit sp+8 = 0. R5 = 0x10000 means no
                        // match yet, and R4 becomes the value to look for, taken from object+32.
                        ctx.R0 = 0U;
                        ctx.R5 = 1U;
                        Memory.Write32(ctx.R13 + 12U, ctx.R0);
                        ctx.R0 = 0U;
                        ctx.R5 <<= 16;
                        ctx.R4 = Loads.Word(ctx.R4 + 32U);
                        Memory.Write32(ctx.R13 + 8U, ctx.R0);
                        // R7 = 3 is the R1 argument that 0x0200759C passes to FUN_020077F4.
                        ctx.R7 = 3U;
                        // sp+28 keeps 0x10000 so that 0x020075AA can test whether R5 is still
                        // unmatched.
                        Memory.Write32(ctx.R13 + 28U, ctx.R5);
                        block = 0x02007562U;
                        continue;
                    }
                    case 0x02007562U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007560U, 4, true);
                        // Head of the outer search loop. FUN_02007288 is called with R0 = sp+32
                        // and R1 = the current index.
                        NoteBlock(ctx, 0x02007562U);
                        ctx.R1 = Loads.Word(ctx.R13 + 12U);
                        ctx.R0 = AddFlags(ctx, ctx.R6, 0U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007288U, true);
                        if (!Call(ctx, 0x0200756AU, Funcs.FUN_02007288)) return;
                        block = 0x0200756AU;
                        continue;
                    }
                    case 0x0200756AU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007560U, 3, true);
                        // Only on index 0 is the limit sp+8 loaded from sp+76 as it stands after
                        // the first FUN_02007288 call. For example, if sp+76 holds 3, then indices
                        // 0, 1 and 2 are tried.
                        ctx.R0 = Loads.Word(ctx.R13 + 12U);
                        ctx.Z = ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007574U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007560U, 2, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 76U);
                            Memory.Write32(ctx.R13 + 8U, ctx.R0);
                        }
                        block = 0x02007574U;
                        continue;
                    }
                    case 0x02007574U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007560U, 6, true) + CPUTiming.FetchCycles(0x02007580U, 3, true);
                        // Points sp+80 at the sp+104 area and sets sp+84 to 1, then calls
                        // FUN_020077F4(sp+32, 3, 1). The scan checks read sp+108, sp+116 and
                        // sp+120 from that area afterwards.
                        ctx.R0 = ctx.R13 + 104U;
                        Memory.Write32(ctx.R13 + 80U, ctx.R0);
                        ctx.R0 = 1U;
                        Memory.Write32(ctx.R13 + 84U, ctx.R0);
                        ctx.R0 = AddFlags(ctx, ctx.R6, 0U);
                        ctx.R1 = 3U;
                        // N and Z are set as for the value 1 (both clear), with C and V left as
                        // AddFlags set them.
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x02007586U, Funcs.FUN_020077F4)) return;
                        block = 0x02007586U;
                        continue;
                    }
                    case 0x02007586U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007580U, 2, true);
                        // A nonzero result ends the scan for this index without a match.
                        ctx.Z = ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020075AAU, true);
                            block = 0x020075AAU;
                            continue;
                        }
                        block = 0x0200758AU;
                        continue;
                    }
                    case 0x0200758AU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007580U, 3, true);
                        // A match needs the word at sp+116 to be 0 and the word at sp+108 to equal
                        // R4. Failing either test asks FUN_020077F4 for the next candidate.
                        NoteBlock(ctx, 0x0200758AU);
                        ctx.R0 = Loads.Word(ctx.R13 + 116U);
                        ctx.Z = ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200759CU, true);
                            block = 0x0200759CU;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007580U, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 108U);
                        ctx.Z = ctx.R0 - ctx.R4 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200759CU, true);
                            block = 0x0200759CU;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007580U, 3, true);
                        // On a match, R5 takes the halfword at sp+68 (offset 36 of the sp+32
                        // structure). Being a halfword, it is always different from 0x10000.
                        ctx.R0 = ctx.R13 + 32U;
                        ctx.R5 = Loads.Halfword(ctx.R0 + 36U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020075AAU, true);
                        block = 0x020075AAU;
                        continue;
                    }
                    case 0x0200759CU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007580U, 2, true) + CPUTiming.FetchCycles(0x020075A0U, 3, true);
                        // Continues the scan with the same arguments, R1 = R7 = 3. A zero result
                        // loops back to the match test; a nonzero result ends this index.
                        ctx.R0 = ctx.R6;
                        ctx.R1 = AddFlags(ctx, ctx.R7, 0U);
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x020075A6U, Funcs.FUN_020077F4)) return;
                        block = 0x020075A6U;
                        continue;
                    }
                    case 0x020075A6U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075A0U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200758AU, true);
                            block = 0x0200758AU;
                            continue;
                        }
                        block = 0x020075AAU;
                        continue;
                    }
                    case 0x020075AAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075A0U, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 28U);
                        // A match goes straight to 0x020075BC. Otherwise the index is incremented
                        // and the loop repeats while the new index is below the limit. With limit
                        // 2, index 0 becomes 1 and loops, then 1 becomes 2 and exits. The compare
                        // is unsigned, so a limit of 0 still gives one pass.
                        ctx.Z = ctx.R5 - ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020075BCU, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020075A0U, 6, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 12U);
                            ctx.R1 = ctx.R0 + 1U;
                            ctx.R0 = Loads.Word(ctx.R13 + 8U);
                            Memory.Write32(ctx.R13 + 12U, ctx.R1);
                            ctx.C = ctx.R1 >= ctx.R0;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007562U, true);
                                block = 0x02007562U;
                                continue;
                            }
                        }
                        block = 0x020075BCU;
                        continue;
                    }
                    case 0x020075BCU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075A0U, 2, true) + CPUTiming.FetchCycles(0x020075C0U, 3, true);
                        ctx.R0 = 1U;
                        ctx.R0 <<= 16;
                        // R7 points at the local structure and is the R0 argument of the chain
                        // walk below.
                        ctx.R7 = ctx.R13 + 32U;
                        // R5 still 0x10000 means the search found nothing. In that case the length
                        // halfword at object+56 is cleared and the routine exits with R0 = 11.
                        CompareFlags(ctx, ctx.R5, ctx.R0);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020075D2U, true);
                            block = 0x020075D2U;
                            continue;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020075C0U, 6, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 16U);
                        ctx.R1 = 0U;
                        Memory.Write16(ctx.R0 + 8U, (ushort)ctx.R1);
                        // The locals must be released first so that PopFrame finds the saved
                        // registers at R13.
                        ctx.R13 = ctx.R13 + 252U;
                        // N and Z are set as for the status value 11.
                        SetNZ(ctx, 11U);
                        ctx.R0 = 11U;
                        uint target = PopFrame(ctx);
                        uint destination = target & 0xFFFFFFFEU;
                        // A popped target inside this method that is not the caller's return
                        // address continues here as a local jump. Any other target leaves through
                        // Leave.
                        if (destination != returnAddress && localTargets.Contains(destination))
                        {
                            block = destination;
                            continue;
                        }
                        Leave(ctx, target, returnAddress, 0x020075D0U);
                        return;
                    }
                    case 0x020075D2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075C0U, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 20U);
                        // R6 starts as the matched link value. It is the halfword that the chain
                        // walk compares with sp+108 at 0x0200761C.
                        ctx.R6 = AddFlags(ctx, ctx.R5, 0U);
                        // FUN_02006A7C gets R0 = the word from object+8. Its R0 result is then
                        // passed unchanged to FUN_0200D464 by the next block.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A7CU, true);
                        if (!Call(ctx, 0x020075DAU, Funcs.FUN_02006A7C)) return;
                        block = 0x020075DAU;
                        continue;
                    }
                    case 0x020075DAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075C0U, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D464U, true);
                        if (!Call(ctx, 0x020075DEU, Funcs.FUN_0200D464)) return;
                        block = 0x020075DEU;
                        continue;
                    }
                    case 0x020075DEU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075C0U, 1, true) + CPUTiming.FetchCycles(0x020075E0U, 5, true);
                        // The running total starts as FUN_0200D464's result plus 2. For example, 5
                        // gives 7, which makes room for the 2 bytes written after the prefix at
                        // 0x02007680.
                        ctx.R0 = ctx.R0 + 2U;
                        Memory.Write32(ctx.R13 + 4U, ctx.R0);
                        ctx.R0 = ctx.R7;
                        ctx.R1 = AddFlags(ctx, ctx.R5, 0U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007288U, true);
                        // Calls FUN_02007288(sp+32, R5). The word at sp+120 is read right after
                        // this call.
                        if (!Call(ctx, 0x020075EAU, Funcs.FUN_02007288)) return;
                        block = 0x020075EAU;
                        continue;
                    }
                    case 0x020075EAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075E0U, 4, true);
                        ctx.R0 = 1U;
                        ctx.R0 <<= 16;
                        // On the search path (R4 is not 0x10000), the word at sp+120 is added to
                        // the total. For example, a total of 7 and sp+120 = 3 give 10. The bit-set
                        // path skips this step.
                        ctx.Z = ctx.R4 - ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020075FAU, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020075E0U, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 120U);
                            ctx.R0 = Loads.Word(ctx.R13 + 4U);
                            ctx.R0 = ctx.R0 + ctx.R1;
                            Memory.Write32(ctx.R13 + 4U, ctx.R0);
                        }
                        block = 0x020075FAU;
                        continue;
                    }
                    case 0x020075FAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075E0U, 2, true);
                        // A link of 0 means there is no chain to walk, so the total goes straight
                        // to the store at 0x0200764C.
                        ctx.Z = ctx.R5 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200764CU, true);
                            block = 0x0200764CU;
                            continue;
                        }
                        block = 0x020075FEU;
                        continue;
                    }
                    case 0x020075FEU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020075E0U, 1, true) + CPUTiming.FetchCycles(0x02007600U, 3, true);
                        // Head of the chain-summing loop. It calls FUN_02007288(sp+32, word at
                        // sp+76), then scans with sp+84 = 1.
                        NoteBlock(ctx, 0x020075FEU);
                        ctx.R1 = Loads.Word(ctx.R13 + 76U);
                        ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007288U, true);
                        if (!Call(ctx, 0x02007606U, Funcs.FUN_02007288)) return;
                        block = 0x02007606U;
                        continue;
                    }
                    case 0x02007606U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007600U, 9, true);
                        ctx.R0 = ctx.R13 + 104U;
                        Memory.Write32(ctx.R13 + 80U, ctx.R0);
                        ctx.R0 = 1U;
                        Memory.Write32(ctx.R13 + 84U, ctx.R0);
                        ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
                        ctx.R1 = 3U;
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        // The scan arguments are the same as in the search: R0 = sp+32, R1 = 3, R2
                        // = 1.
                        if (!Call(ctx, 0x02007618U, Funcs.FUN_020077F4)) return;
                        block = 0x02007618U;
                        continue;
                    }
                    case 0x02007618U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007600U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        // A nonzero result ends this scan, and the total stays unchanged for this
                        // step.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007644U, true);
                            block = 0x02007644U;
                            continue;
                        }
                        block = 0x0200761CU;
                        continue;
                    }
                    case 0x0200761CU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007600U, 2, true) + CPUTiming.FetchCycles(0x02007620U, 1, true);
                        NoteBlock(ctx, 0x0200761CU);
                        // Here a match needs sp+116 to be nonzero, the opposite of the search at
                        // 0x0200758A, and the halfword at sp+108 to equal R6.
                        ctx.R0 = Loads.Word(ctx.R13 + 116U);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007636U, true);
                            block = 0x02007636U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007620U, 4, true);
                        ctx.R0 = ctx.R13 + 104U;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 4U);
                        ctx.Z = ctx.R0 - ctx.R6 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007636U, true);
                            block = 0x02007636U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007620U, 6, true);
                        // A matched step adds sp+120 + 1. For example, a total of 10 and sp+120 =
                        // 4 give 15.
                        ctx.R0 = Loads.Word(ctx.R13 + 120U);
                        ctx.R1 = ctx.R0 + 1U;
                        ctx.R0 = Loads.Word(ctx.R13 + 4U);
                        ctx.R0 = ctx.R0 + ctx.R1;
                        Memory.Write32(ctx.R13 + 4U, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007644U, true);
                        block = 0x02007644U;
                        continue;
                    }
                    case 0x02007636U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007620U, 5, true);
                        // Asks FUN_020077F4 for the next candidate. A zero result re-runs the
                        // match test at 0x0200761C; a nonzero result ends the step.
                        ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
                        ctx.R1 = 3U;
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x02007640U, Funcs.FUN_020077F4)) return;
                        block = 0x02007640U;
                        continue;
                    }
                    case 0x02007640U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007640U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200761CU, true);
                            block = 0x0200761CU;
                            continue;
                        }
                        block = 0x02007644U;
                        continue;
                    }
                    case 0x02007644U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007640U, 4, true);
                        ctx.R0 = ctx.R13 + 32U;
                        // The next link is the halfword at sp+68. The walk repeats until that
                        // halfword reads 0.
                        ctx.R6 = Loads.Halfword(ctx.R0 + 36U);
                        ctx.Z = ctx.R6 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020075FEU, true);
                            block = 0x020075FEU;
                            continue;
                        }
                        block = 0x0200764CU;
                        continue;
                    }
                    case 0x0200764CU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007640U, 9, true);
                        // Stores total + 1 as a halfword at object+56 and R5 (cut to 16 bits) at
                        // object+58. A total of 15 stores 16.
                        ctx.R0 = Loads.Word(ctx.R13 + 4U);
                        ctx.R1 = ctx.R0 + 1U;
                        ctx.R0 = Loads.Word(ctx.R13 + 16U);
                        Memory.Write16(ctx.R0 + 8U, (ushort)ctx.R1);
                        Memory.Write16(ctx.R0 + 10U, (ushort)ctx.R5);
                        // Loads the buffer pointer from object+48 and keeps it at sp+0. A null
                        // pointer exits with R0 = 0, and nothing is written to the buffer.
                        ctx.R0 = Loads.Word(ctx.R0);
                        Memory.Write32(ctx.R13, ctx.R0);
                        CompareFlags(ctx, ctx.R0, 0U);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200775AU, true);
                            block = 0x0200775AU;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007640U, 1, true) + CPUTiming.FetchCycles(0x02007660U, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 16U);
                        // Re-reads the length just stored, cut to 16 bits, and compares it with
                        // the capacity word at object+52. A capacity of 16 with a length of 16
                        // sets C and continues; a capacity of 15 exits with 0.
                        ctx.R6 = Loads.Halfword(ctx.R0 + 8U);
                        ctx.R0 = Loads.Word(ctx.R0 + 4U);
                        uint difference = CompareFlags(ctx, ctx.R0, ctx.R6);
                        // CompareFlags leaves N alone, so N is set here from the difference.
                        ctx.N = (int)difference < 0;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200775AU, true);
                            block = 0x0200775AU;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007660U, 3, true);
                        // FUN_02006A7C is called again with the object+8 word. Its result is kept
                        // at sp+24 so the prefix step can use it after FUN_0200D464 returns.
                        ctx.R0 = Loads.Word(ctx.R13 + 20U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A7CU, true);
                        if (!Call(ctx, 0x0200766EU, Funcs.FUN_02006A7C)) return;
                        block = 0x0200766EU;
                        continue;
                    }
                    case 0x0200766EU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007660U, 3, true);
                        Memory.Write32(ctx.R13 + 24U, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D464U, true);
                        if (!Call(ctx, 0x02007674U, Funcs.FUN_0200D464)) return;
                        block = 0x02007674U;
                        continue;
                    }
                    case 0x02007674U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007660U, 6, true);
                        // R7 = FUN_0200D464's result, the same kind of value that started the
                        // total at 0x020075DE.
                        ctx.R7 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 24U);
                        ctx.R1 = Loads.Word(ctx.R13);
                        // Calls FUN_01FF9A60 with R0 = the sp+24 value, R1 = the buffer start and
                        // R2 = R7. In all four calls to FUN_01FF9A60, R1 points into the buffer.
                        ctx.R2 = AddFlags(ctx, ctx.R7, 0U);
                        // Calls to FUN_01FF9A60 are charged a flat 2 cycles instead of JumpCycles.
                        Scheduler.Cycles += 2L;
                        if (!Call(ctx, 0x02007680U, Funcs.FUN_01FF9A60)) return;
                        block = 0x02007680U;
                        continue;
                    }
                    case 0x02007680U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007680U, 9, true);
                        ctx.R0 = 0U;
                        // R2 = 0 + R7, so R1 becomes buffer + R7. For example, R7 = 5 puts the
                        // next 2 bytes at offsets 5 and 6.
                        ctx.R2 = ctx.R0 + ctx.R7;
                        ctx.R1 = Loads.Word(ctx.R13);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007760U);
                        ctx.R0 = 0x020F9EC8U;
                        ctx.R1 = AddFlags(ctx, ctx.R1, ctx.R2);
                        ctx.R2 = 2U;
                        SetNZ(ctx, 2U);
                        // R7 = 2 is set before the call and shifted at 0x0200769A to rebuild
                        // 0x10000.
                        ctx.R7 = 2U;
                        Scheduler.Cycles += 2L;
                        if (!Call(ctx, 0x02007692U, Funcs.FUN_01FF9A60)) return;
                        block = 0x02007692U;
                        continue;
                    }
                    case 0x02007692U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007680U, 4, true);
                        ctx.R0 = ctx.R13 + 32U;
                        // Calls FUN_02007288(sp+32, R5) to prepare the scans that fill the buffer.
                        ctx.R1 = AddFlags(ctx, ctx.R5, 0U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007288U, true);
                        if (!Call(ctx, 0x0200769AU, Funcs.FUN_02007288)) return;
                        block = 0x0200769AU;
                        continue;
                    }
                    case 0x0200769AU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007680U, 3, true);
                        // R0 = 2 << 15 = 0x10000. On the bit-set path (R4 == 0x10000) only a zero
                        // byte is written at the end; otherwise a scan looks for R4 again.
                        ctx.R0 = ctx.R7 << 15;
                        CompareFlags(ctx, ctx.R4, ctx.R0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020076E8U, true);
                            block = 0x020076E8U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076A0U, 9, true);
                        ctx.R0 = ctx.R13 + 104U;
                        Memory.Write32(ctx.R13 + 80U, ctx.R0);
                        ctx.R0 = 0U;
                        // This scan sets sp+84 to 0, where the earlier scans set it to 1.
                        Memory.Write32(ctx.R13 + 84U, ctx.R0);
                        ctx.R0 = ctx.R13 + 32U;
                        ctx.R1 = 3U;
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x020076B2U, Funcs.FUN_020077F4)) return;
                        block = 0x020076B2U;
                        continue;
                    }
                    case 0x020076B2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076A0U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020076D2U, true);
                            block = 0x020076D2U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076A0U, 1, true);
                        // R7 = 3 is the R1 argument for the repeated scans at 0x020076C4.
                        ctx.R7 = 3U;
                        block = 0x020076B8U;
                        continue;
                    }
                    case 0x020076B8U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076A0U, 3, true);
                        NoteBlock(ctx, 0x020076B8U);
                        // A match here needs sp+116 to be 0 and sp+108 to equal R4, the same test
                        // as the first search.
                        ctx.R0 = Loads.Word(ctx.R13 + 116U);
                        ctx.Z = ctx.R0 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020076C4U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020076A0U, 1, true) + CPUTiming.FetchCycles(0x020076C0U, 2, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 108U);
                            ctx.Z = ctx.R0 - ctx.R4 == 0U;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020076D2U, true);
                                block = 0x020076D2U;
                                continue;
                            }
                        }
                        block = 0x020076C4U;
                        continue;
                    }
                    case 0x020076C4U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076C0U, 5, true);
                        ctx.R0 = ctx.R13 + 32U;
                        // Continues the scan with R1 = R7 = 3. A zero result returns to the match
                        // test at 0x020076B8.
                        ctx.R1 = AddFlags(ctx, ctx.R7, 0U);
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x020076CEU, Funcs.FUN_020077F4)) return;
                        block = 0x020076CEU;
                        continue;
                    }
                    case 0x020076CEU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076C0U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020076B8U, true);
                            block = 0x020076B8U;
                            continue;
                        }
                        block = 0x020076D2U;
                        continue;
                    }
                    case 0x020076D2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076C0U, 7, true) + CPUTiming.FetchCycles(0x020076E0U, 2, true);
                        // Uses sp+120 + 1 bytes, with R1 = buffer + R6 − R4 and R0 = sp+124, so
                        // the span ends exactly at offset R6. With R6 = 16 and sp+120 = 3, R4 = 4,
                        // and bytes 12..15 are covered.
                        ctx.R0 = Loads.Word(ctx.R13 + 120U);
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R4 = ctx.R0 + 1U;
                        ctx.R1 = ctx.R1 + ctx.R6;
                        ctx.R0 = ctx.R13 + 124U;
                        ctx.R1 = ctx.R1 - ctx.R4;
                        ctx.R2 = AddFlags(ctx, ctx.R4, 0U);
                        Scheduler.Cycles += 2L;
                        if (!Call(ctx, 0x020076E4U, Funcs.FUN_01FF9A60)) return;
                        block = 0x020076E4U;
                        continue;
                    }
                    case 0x020076E4U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076E0U, 2, true);
                        // Moves the write end back past the part just placed. In the example
                        // above, R6 goes from 16 to 12.
                        ctx.R6 = ctx.R6 - ctx.R4;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020076F4U, true);
                        block = 0x020076F4U;
                        continue;
                    }
                    case 0x020076E8U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076E0U, 6, true);
                        // Writes a zero byte at offset R6 − 1 and lowers R6 by one. With R6 = 16,
                        // byte 15 is cleared and R6 becomes 15.
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R0 + ctx.R6;
                        ctx.R1 = ctx.R0 - 1U;
                        ctx.R0 = 0U;
                        Memory.Write8(ctx.R1, (byte)ctx.R0);
                        ctx.R6 = ctx.R6 - 1U;
                        block = 0x020076F4U;
                        continue;
                    }
                    case 0x020076F4U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076E0U, 3, true);
                        // From here on, R4 and R7 hold sp+32 and sp+104, and R6 is where the next
                        // part must end. A zero link exits with 0.
                        ctx.R4 = ctx.R13 + 32U;
                        CompareFlags(ctx, ctx.R5, 0U);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200775AU, true);
                            block = 0x0200775AU;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076E0U, 1, true);
                        ctx.R7 = ctx.R13 + 104U;
                        block = 0x020076FCU;
                        continue;
                    }
                    case 0x020076FCU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020076E0U, 2, true) + CPUTiming.FetchCycles(0x02007700U, 2, true);
                        // Head of the backward-fill loop. Each pass scans with sp+84 = 0 and first
                        // writes the byte 47 just before offset R6.
                        NoteBlock(ctx, 0x020076FCU);
                        ctx.R1 = Loads.Word(ctx.R13 + 76U);
                        ctx.R0 = AddFlags(ctx, ctx.R4, 0U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007288U, true);
                        if (!Call(ctx, 0x02007704U, Funcs.FUN_02007288)) return;
                        block = 0x02007704U;
                        continue;
                    }
                    case 0x02007704U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007700U, 14, true);
                        ctx.R0 = 0U;
                        Memory.Write32(ctx.R13 + 84U, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13);
                        Memory.Write32(ctx.R13 + 80U, ctx.R7);
                        // Example: R6 = 12 writes 47 at offset 11 and leaves R6 = 11.
                        ctx.R0 = ctx.R0 + ctx.R6;
                        ctx.R1 = ctx.R0 - 1U;
                        ctx.R0 = 47U;
                        Memory.Write8(ctx.R1, (byte)ctx.R0);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 3U;
                        ctx.R2 = 1U;
                        // The decrement goes through CompareFlags, so all four flags reflect R6 −
                        // 1. N is set explicitly on the next line.
                        uint remaining = CompareFlags(ctx, ctx.R6, 1U);
                        ctx.N = (int)remaining < 0;
                        ctx.R6 = remaining;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x02007720U, Funcs.FUN_020077F4)) return;
                        block = 0x02007720U;
                        continue;
                    }
                    case 0x02007720U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007720U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        // A nonzero scan result skips the copy for this step, so only the 47 byte
                        // is written.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007752U, true);
                            block = 0x02007752U;
                            continue;
                        }
                        block = 0x02007724U;
                        continue;
                    }
                    case 0x02007724U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007720U, 3, true);
                        NoteBlock(ctx, 0x02007724U);
                        // A match needs sp+116 to be nonzero and the halfword at sp+108 (R7 + 4)
                        // to equal R5, as in the summing walk at 0x0200761C.
                        ctx.R0 = Loads.Word(ctx.R13 + 116U);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007744U, true);
                            block = 0x02007744U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007720U, 3, true);
                        ctx.R0 = Loads.Halfword(ctx.R7 + 4U);
                        ctx.Z = ctx.R0 - ctx.R5 == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007744U, true);
                            block = 0x02007744U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007720U, 8, true);
                        ctx.R1 = Loads.Word(ctx.R13);
                        // Uses sp+120 bytes ending at offset R6. In the running example, R6 = 11
                        // and sp+120 = 4 cover bytes 7..10. Those values match the 4 + 1 that the
                        // summing walk counted for this step only if the scans return the same
                        // values as they did then.
                        ctx.R5 = Loads.Word(ctx.R13 + 120U);
                        ctx.R1 = ctx.R1 + ctx.R6;
                        ctx.R0 = ctx.R13 + 124U;
                        ctx.R1 = ctx.R1 - ctx.R5;
                        ctx.R2 = AddFlags(ctx, ctx.R5, 0U);
                        Scheduler.Cycles += 2L;
                        if (!Call(ctx, 0x02007740U, Funcs.FUN_01FF9A60)) return;
                        block = 0x02007740U;
                        continue;
                    }
                    case 0x02007740U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007740U, 2, true);
                        // R6 then equals the start of the part just placed; R6 = 11 less 4 gives
                        // 7. In this example 7 is the prefix length 5 plus 2, so the parts fill
                        // the span exactly.
                        ctx.R6 = ctx.R6 - ctx.R5;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02007752U, true);
                        block = 0x02007752U;
                        continue;
                    }
                    case 0x02007744U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007740U, 5, true);
                        // Asks FUN_020077F4 for the next candidate. A zero result re-runs the
                        // match test at 0x02007724.
                        ctx.R0 = AddFlags(ctx, ctx.R4, 0U);
                        ctx.R1 = 3U;
                        SetNZ(ctx, 1U);
                        ctx.R2 = 1U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020077F4U, true);
                        if (!Call(ctx, 0x0200774EU, Funcs.FUN_020077F4)) return;
                        block = 0x0200774EU;
                        continue;
                    }
                    case 0x0200774EU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007740U, 2, true);
                        ctx.Z = ctx.R0 == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007724U, true);
                            block = 0x02007724U;
                            continue;
                        }
                        block = 0x02007752U;
                        continue;
                    }
                    case 0x02007752U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02007740U, 4, true);
                        ctx.R0 = ctx.R13 + 32U;
                        // R5 is reloaded from sp+68 after every pass, so its overwrite inside the
                        // matched branch does not carry over.
                        ctx.R5 = Loads.Halfword(ctx.R0 + 36U);
                        CompareFlags(ctx, ctx.R5, 0U);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020076FCU, true);
                            block = 0x020076FCU;
                            continue;
                        }
                        block = 0x0200775AU;
                        continue;
                    }
                    case 0x0200775AU:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02007740U, 3, true);
                        // Exit with status 0; Z is set and N is cleared as for zero.
                        SetNZ(ctx, 0U);
                        ctx.R0 = 0U;
                        ctx.R13 = ctx.R13 + 252U;
                        uint target = PopFrame(ctx);
                        uint destination = target & 0xFFFFFFFEU;
                        if (destination != returnAddress && localTargets.Contains(destination))
                        {
                            block = destination;
                            continue;
                        }
                        Leave(ctx, target, returnAddress, 0x0200775EU);
                        return;
                    }
                }
            }

            // Every block reached by a backward jump calls this, as does the entry. Each loop pass
            // therefore checks for due events once Scheduler.Cycles reaches NextEvent.
            static void NoteBlock(RecompContext ctx, uint address)
            {
                Recomp.NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, address);
            }

            // R14 is set to the return site with bit 0 set; this method masks that bit off when it
            // forms returnAddress. It returns true after a normal return. During an unwind it
            // returns true only if TryResumeAt accepts callSite; false makes the caller return at
            // once.
            static bool Call(RecompContext ctx, uint callSite, Action<RecompContext> function)
            {
                ctx.R14 = callSite + 1U;
                Recomp.PushActiveCall(callSite);
                function(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(callSite);
            }

            // With rhs = 0 the result equals lhs, C and V come out clear, and N and Z follow lhs.
            // C marks an unsigned wrap: 0xFFFFFFFF + 2 = 1 is less than lhs. V marks a signed
            // overflow: 0x7FFFFFFF + 1 = 0x80000000.
            static uint AddFlags(RecompContext ctx, uint lhs, uint rhs)
            {
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                return result;
            }

            // Sets Z, C and V from lhs − rhs and leaves N to the callers. C means no borrow: 3 − 5
            // clears C. V is set for 0x80000000 − 1 = 0x7FFFFFFF.
            static uint CompareFlags(RecompContext ctx, uint lhs, uint rhs)
            {
                uint result = lhs - rhs;
                ctx.Z = result == 0U;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                return result;
            }

            // C and V are left as they were.
            static void SetNZ(RecompContext ctx, uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0U;
            }

            // R13 must already point at the five saved words, which is why both exit blocks
            // release the 252 bytes first. After the pop, R13 is back at its value on entry. Bit 0
            // of the target picks the mode used for the jump cost.
            static uint PopFrame(RecompContext ctx)
            {
                uint frame = ctx.R13;
                ctx.R4 = Memory.Read32(frame);
                ctx.R5 = Memory.Read32(frame + 4U);
                ctx.R6 = Memory.Read32(frame + 8U);
                ctx.R7 = Memory.Read32(frame + 12U);
                uint target = Memory.Read32(frame + 16U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                ctx.R13 = frame + 20U;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                return target;
            }

            static void Leave(RecompContext ctx, uint target, uint returnAddress, uint jumpSite)
            {
                // A target that equals the caller's return address, with bit 0 ignored, skips
                // straight to the CPSR update below.
                if ((target & 0xFFFFFFFEU) != returnAddress)
                {
                    // The unsigned subtraction accepts only 0x0200751A up to but not including
                    // 0x02007764. Addresses below the start wrap to large values and pass. For
                    // example, 0x02007600 − 0x0200751A = 0xE6, which is in range, so it throws;
                    // 0x02000000 wraps and does not.
                    if ((target & 0xFFFFFFFEU) - 0x0200751AU < 0x24AU)
                        throw Recomp.JumpError("FUN_02007518", jumpSite, target);
                    // R14 is read before IndirectJump runs, and that saved value is what TailJump
                    // receives.
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                // Bit 5 of the CPSR (the Thumb state bit) is replaced by bit 0 of the return
                // address on return.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (target & 1U) << 5, 0xFF);
            }
        }
    }
}
