/*
 * Runs the Thumb routine at 0x020081AC as a loop over its basic blocks. Each switch case stands
 * for one block and sets block to the next one. It pushes R3–R7 and LR, reserves eight scratch
 * bytes, takes an index from bits 8–14 of R1 and updates a record at the fixed address loaded into
 * R3. Depending on R2, R0 and R1 it sets or clears that index's bit in the halfwords at offsets 56
 * and 58, writes fields unpacked from a word read at another fixed address, or bumps a wrapping
 * counter at offset 16. Most paths end by calling the function pointer at offset 4 when it is
 * non-zero, then leave through ReturnFromFrame.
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
        /// Inputs are R1, which carries the index in bits 8–14, a case selector in bits 0–7 and a
        /// flag in bit 24, and R2, where zero selects the counter and table paths. Cycle costs are
        /// added to Scheduler.Cycles block by block.
        /// </summary>
        public static void FUN_020081AC(RecompContext ctx)
        {
            // Block addresses where a run can start after an unwind. ReturnFromFrame also treats a
            // popped PC found here as a jump to that block rather than a return.
            ReadOnlySpan<uint> resumePoints =
            [
                0x020081DAu, 0x020081E0u, 0x020081E4u, 0x020081FAu, 0x02008240u,
                0x02008244u, 0x0200826Au, 0x02008278u, 0x020082A8u, 0x020082ACu,
                0x020082AEu, 0x020082B0u, 0x020082CCu, 0x020082D0u, 0x020082D4u,
                0x020082D8u, 0x020082DAu, 0x02008302u, 0x02008306u, 0x0200830Au,
            ];

            Recomp.NoteEntry(0x020081ACu);
            // Bit 0 of LR only marks Thumb state, so it is cleared before the popped PC is
            // compared with this value to recognise an ordinary return.
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 0x020081ACu;
            // After an unwind, the first listed point that Recomp accepts becomes the start block.
            // Otherwise execution starts at the entry block.
            if (Recomp.HasPendingResume)
            {
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Each case either sets block and breaks out of the switch to run the next block, or
            // leaves the method with return or throw.
            while (true)
            {
                switch (block)
                {
                    case 0x020081ACu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020081A0u, 10, true) + CPUTiming.FetchCycles(0x020081C0u, 2, true);
                        Recomp.NoteBlock(ctx, 0x020081ACu);
                        // Pending scheduler events are serviced only here, once per entry, before
                        // any register or memory work.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020081ACu);
                        uint stackBase = ctx.R13;
                        // Pushes R3–R7 and LR as six consecutive words below SP. ReturnFromFrame
                        // pops them in the same order.
                        uint frame = stackBase - 24u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stackBase - 24u;
                        // Eight bytes of scratch space. The packed word is copied to SP+4 in block
                        // 0x020081FA and to SP+0 in block 0x02008278.
                        ctx.R13 = ctx.R13 - 8u;
                        // R4 keeps the low 16 bits of R1, and R0 becomes bits 8–14 of R1. For
                        // example, R1 = 0x0305 gives R0 = 0x0300 after the mask, then 3. Bit 15 is
                        // dropped, so 0x8305 also gives 3.
                        ctx.R0 = ctx.R1 << 16;
                        ctx.R4 = ctx.R0 >> 16;
                        ctx.R0 = 127u;
                        ctx.R0 = ctx.R0 << 8;
                        ctx.R0 = ctx.R0 & ctx.R4;
                        ctx.R0 = ctx.R0 << 8;
                        ctx.R0 = ctx.R0 >> 16;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008310u);
                        // The literal is read from the pool at 0x02008310, which is why a
                        // word-read cost is charged just before it.
                        ctx.R3 = 34692224u;
                        // Compares R2 with zero. Only Z matters for the branch, and C is always
                        // set because anything is at least 0.
                        uint left = ctx.R2;
                        uint right = 0u;
                        uint result = left - right;
                        ctx.Z = result == 0u;
                        ctx.C = left >= right;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020081E4u, true);
                            block = 0x020081E4u;
                            break;
                        }
                        // Sets bit R0 of the halfword at offset 56, using the low byte of R0 as
                        // the shift amount as ARM register shifts do. R0 = 3 ORs in 0x0008. For
                        // indices 16–31 the set bit lies above bit 15, so the <<16 >>16 pair
                        // discards it and nothing changes.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020081C0u, 10, true);
                        ctx.R1 = 1u;
                        ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 255u);
                        ctx.R1 = ctx.R1 << 16;
                        ctx.R2 = Loads.Halfword(ctx.R3 + 56u);
                        ctx.R1 = ctx.R1 >> 16;
                        ctx.R1 = ctx.R1 | ctx.R2;
                        Memory.Write16(ctx.R3 + 56u, (ushort)ctx.R1);
                        // The function pointer at offset 4 of the record is called only when it is
                        // non-zero. A null pointer goes straight to the epilogue.
                        ctx.R3 = Loads.Word(ctx.R3 + 4u);
                        Compare(ctx, ctx.R3, 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020081DAu, true);
                            block = 0x020081DAu;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020081C0u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200830Au, true);
                            block = 0x0200830Au;
                        }
                        break;
                    }
                    case 0x020081DAu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020081C0u, 3, true);
                        // Callback arguments: R0 is the index, R1 = 4 and R2 = 0. N and Z are set
                        // as a flag-setting move of zero would set them.
                        ctx.R1 = 4u;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R2 = cleared;
                        // The odd link address makes the callee return in Thumb state to
                        // 0x020081E0.
                        CallIndirect(ctx, ctx.R3, 0x020081E1u);
                        // When an unwind is in progress and this frame is not its resume target,
                        // the method returns at once and leaves the emulated stack as it is.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020081E0u))
                            return;
                        block = 0x020081E0u;
                        break;
                    }
                    case 0x020081E0u:
                    {
                        if (!ReturnFromFrame(ctx, 0x020081E0u, 0x020081E2u, returnAddress, resumePoints, out block))
                            return;
                        break;
                    }
                    case 0x020081E4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020081E0u, 2, true);
                        // With R2 zero, index 16 takes the counter path and every other index goes
                        // to 0x02008244.
                        uint left = ctx.R0;
                        uint right = 16u;
                        uint result = left - right;
                        ctx.Z = result == 0u;
                        ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008244u, true);
                            block = 0x02008244u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020081E0u, 7, true);
                        // Increments the halfword counter at offset 16 and wraps it to 0 once it
                        // reaches the limit at offset 24. For example, a count of 4 with a limit
                        // of 5 stores 5, and since 5 ≥ 5 it is reset to 0. The re-read compares
                        // the stored 16-bit value, so 0xFFFF + 1 is seen as 0.
                        ctx.R1 = Loads.Halfword(ctx.R3 + 16u);
                        ctx.R1 = ctx.R1 + 1u;
                        Memory.Write16(ctx.R3 + 16u, (ushort)ctx.R1);
                        ctx.R2 = Loads.Halfword(ctx.R3 + 16u);
                        ctx.R1 = Loads.Halfword(ctx.R3 + 24u);
                        ctx.C = ctx.R2 >= ctx.R1;
                        if (!ctx.C)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020081FAu, true);
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020081E0u, 2, true);
                            ctx.R1 = 0u;
                            Memory.Write16(ctx.R3 + 16u, (ushort)ctx.R1);
                        }
                        block = 0x020081FAu;
                        break;
                    }
                    case 0x020081FAu:
                    {
                        // Both the fall-through and the branch from the previous block arrive
                        // here, so this block charges its own fetch cost.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020081E0u, 3, true) + CPUTiming.FetchCycles(0x02008200u, 16, true) + CPUTiming.FetchCycles(0x02008220u, 11, true);
                        ctx.R1 = Loads.Halfword(ctx.R3 + 16u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008314u);
                        ctx.R2 = 50331562u;
                        // The entry address is the table base at offset 20 plus the counter times
                        // 8. A counter of 3 selects base + 24.
                        ctx.R5 = Loads.Word(ctx.R3 + 20u);
                        ctx.R4 = ctx.R1 << 3;
                        // Reads two halfwords from the fixed address into SP+4 and SP+6, then
                        // reads them back as one 32-bit word.
                        ctx.R1 = Loads.Halfword(ctx.R2);
                        ctx.R7 = ctx.R13;
                        ctx.R6 = ctx.R5 + ctx.R4;
                        Memory.Write16(ctx.R7 + 4u, (ushort)ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R2 + 2u);
                        Memory.Write16(ctx.R7 + 6u, (ushort)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 4u);
                        // Splits the packed word into eight bytes of the entry: bits 0–11 go to
                        // +0, bits 12–23 to +2, bit 24 to +4 and bits 25–26 to +6. For example,
                        // 0x05ABC123 stores 0x123, 0xABC, 1 and 2.
                        ctx.R2 = ctx.R1 << 20;
                        ctx.R2 = ctx.R2 >> 20;
                        Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R2);
                        ctx.R2 = ctx.R1 << 8;
                        ctx.R2 = ctx.R2 >> 20;
                        Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R2);
                        ctx.R2 = ctx.R1 << 7;
                        ctx.R2 = ctx.R2 >> 31;
                        ctx.R1 = ctx.R1 << 5;
                        ctx.R2 = ctx.R2 << 24;
                        ctx.R1 = ctx.R1 >> 30;
                        ctx.R2 = ctx.R2 >> 24;
                        ctx.R1 = ctx.R1 << 24;
                        Memory.Write16(ctx.R6 + 4u, (ushort)ctx.R2);
                        ctx.R1 = ctx.R1 >> 24;
                        Memory.Write16(ctx.R6 + 6u, (ushort)ctx.R1);
                        // The callback is read again from offset 4. When it is null the routine
                        // returns without calling it.
                        ctx.R4 = Loads.Word(ctx.R3 + 4u);
                        Compare(ctx, ctx.R4, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200830Au, true);
                            block = 0x0200830Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008220u, 5, true);
                        // R0 is still 16, R1 is 0 and R2 is the low byte of the counter. The flags
                        // follow a flag-setting right shift, with carry taken from bit 23, the
                        // last bit shifted out.
                        ctx.R2 = Loads.Halfword(ctx.R3 + 16u);
                        ctx.R1 = 0u;
                        ctx.R2 = ctx.R2 << 24;
                        uint shifted = ctx.R2 >> 24;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0u;
                        ctx.C = (ctx.R2 & 0x800000u) != 0u;
                        ctx.R2 = shifted;
                        CallIndirect(ctx, ctx.R4, 0x02008241u);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008240u))
                            return;
                        block = 0x02008240u;
                        break;
                    }
                    case 0x02008240u:
                    {
                        if (!ReturnFromFrame(ctx, 0x02008240u, 0x02008242u, returnAddress, resumePoints, out block))
                            return;
                        break;
                    }
                    case 0x02008244u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008240u, 4, true);
                        // Tests bit 24 of the caller's R1, which no earlier step on this path
                        // changes. When it is clear, the routine returns without touching the
                        // record. Carry is bit 8 of the value 1, so it is zero.
                        ctx.R2 = 1u;
                        uint shifted = ctx.R2 << 24;
                        ctx.C = (ctx.R2 & 0x100u) != 0u;
                        ctx.R2 = shifted;
                        uint masked = ctx.R1 & ctx.R2;
                        ctx.N = (int)masked < 0;
                        ctx.Z = masked == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200830Au, true);
                            block = 0x0200830Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008240u, 4, true);
                        // The selector is the low byte of R4, which is bits 0–7 of the input R1.
                        // Anything above 4 in unsigned terms goes to the FUN_02004C7C call.
                        ctx.R1 = ctx.R4 << 24;
                        ctx.R1 = ctx.R1 >> 24;
                        Compare(ctx, ctx.R1, 4u);
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008306u, true);
                            block = 0x02008306u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008240u, 6, true);
                        // Table jump: reads the signed halfword at 0x02008260 + 2 × selector and
                        // adds it to 0x02008262. Selector 2 reads the entry at 0x02008264.
                        uint value = ctx.R1;
                        uint doubled = value + value;
                        ctx.V = (int)((value ^ doubled) & (value ^ doubled)) < 0;
                        ctx.R1 = doubled;
                        ctx.R1 = ctx.R1 + 0x0200825Au;
                        ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
                        ctx.R1 = ctx.R1 << 16;
                        uint extended = (uint)((int)ctx.R1 >> 16);
                        ctx.N = (int)extended < 0;
                        ctx.Z = extended == 0u;
                        ctx.C = (ctx.R1 & 0x8000u) != 0u;
                        ctx.R1 = extended;
                        uint target = 0x02008262u + ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                        uint branchAddress = target & ~1u;
                        // Only these five block starts are accepted as table targets. Any other
                        // computed target throws a SwitchError naming the table site.
                        if (branchAddress is 0x0200826Au or 0x020082D0u or 0x020082D4u or 0x020082D8u or 0x02008306u)
                        {
                            block = branchAddress;
                            break;
                        }
                        throw Recomp.SwitchError("FUN_020081AC", 0x0200825Eu, target);
                    }
                    case 0x0200826Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008260u, 2, true);
                        // Chooses by index: 0 first stores fields at offsets 8–14, and 0 or 2 then
                        // store 0 at offset 54. Index 1 stores 2 there. Any other index skips
                        // offset 54 and only clears its bit at offset 58.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008278u, true);
                            block = 0x02008278u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008260u, 2, true);
                        uint firstDifference = ctx.R0 - 1u;
                        ctx.Z = firstDifference == 0u;
                        ctx.C = ctx.R0 >= 1u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020082A8u, true);
                            block = 0x020082A8u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008260u, 2, true);
                        uint secondDifference = ctx.R0 - 2u;
                        ctx.Z = secondDifference == 0u;
                        ctx.C = ctx.R0 >= 2u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020082ACu, true);
                            block = 0x020082ACu;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008260u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020082B0u, true);
                        block = 0x020082B0u;
                        break;
                    }
                    case 0x02008278u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008260u, 4, true) + CPUTiming.FetchCycles(0x02008280u, 16, true) + CPUTiming.FetchCycles(0x020082A0u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008314u);
                        // Builds the same packed word as block 0x020081FA, this time at SP+0. It
                        // writes its bits 0–11, 12–23, 24 and 25–26 into the record at offsets 8,
                        // 10, 12 and 14.
                        ctx.R4 = 50331562u;
                        ctx.R1 = ctx.R13;
                        ctx.R2 = Loads.Halfword(ctx.R4);
                        Memory.Write16(ctx.R1, (ushort)ctx.R2);
                        ctx.R2 = Loads.Halfword(ctx.R4 + 2u);
                        Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R2);
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R2 = ctx.R1 << 20;
                        ctx.R2 = ctx.R2 >> 20;
                        Memory.Write16(ctx.R3 + 8u, (ushort)ctx.R2);
                        ctx.R2 = ctx.R1 << 8;
                        ctx.R2 = ctx.R2 >> 20;
                        Memory.Write16(ctx.R3 + 10u, (ushort)ctx.R2);
                        ctx.R2 = ctx.R1 << 7;
                        ctx.R2 = ctx.R2 >> 31;
                        ctx.R1 = ctx.R1 << 5;
                        ctx.R2 = ctx.R2 << 24;
                        ctx.R1 = ctx.R1 >> 30;
                        ctx.R2 = ctx.R2 >> 24;
                        ctx.R1 = ctx.R1 << 24;
                        Memory.Write16(ctx.R3 + 12u, (ushort)ctx.R2);
                        uint shifted = ctx.R1 >> 24;
                        ctx.C = (ctx.R1 & 0x800000u) != 0u;
                        ctx.R1 = shifted;
                        Memory.Write16(ctx.R3 + 14u, (ushort)ctx.R1);
                        // After the fields are stored it joins index 2's path, so index 0 also
                        // ends with 0 at offset 54.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020082ACu, true);
                        block = 0x020082ACu;
                        break;
                    }
                    case 0x020082A8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082A0u, 2, true);
                        ctx.R1 = 2u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020082AEu, true);
                        block = 0x020082AEu;
                        break;
                    }
                    case 0x020082ACu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082A0u, 1, true);
                        ctx.R1 = 0u;
                        block = 0x020082AEu;
                        break;
                    }
                    case 0x020082AEu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082A0u, 1, true);
                        // Shared store of R1 to offset 54. R1 is 2 when the index is 1 and 0 when
                        // the index is 0 or 2.
                        Memory.Write16(ctx.R3 + 54u, (ushort)ctx.R1);
                        block = 0x020082B0u;
                        break;
                    }
                    case 0x020082B0u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020082A0u, 8, true) + CPUTiming.FetchCycles(0x020082C0u, 3, true);
                        ctx.R2 = 1u;
                        // Clears bit R0 of the halfword at offset 58. R0 = 3 gives the mask
                        // 0xFFF7. For indices 16–31 the mask is 0xFFFF, so nothing is cleared.
                        ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 255u);
                        ctx.R2 = ~ctx.R2;
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R1 = Loads.Halfword(ctx.R3 + 58u);
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        Memory.Write16(ctx.R3 + 58u, (ushort)ctx.R1);
                        // Calls the offset-4 callback, if present, with the index in R0 and zero
                        // in R1 and R2.
                        ctx.R3 = Loads.Word(ctx.R3 + 4u);
                        Compare(ctx, ctx.R3, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200830Au, true);
                            block = 0x0200830Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082C0u, 3, true);
                        ctx.R1 = 0u;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R2 = cleared;
                        CallIndirect(ctx, ctx.R3, 0x020082CDu);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020082CCu))
                            return;
                        block = 0x020082CCu;
                        break;
                    }
                    case 0x020082CCu:
                    {
                        // Each call-return block restores the frame through the shared epilogue
                        // instead of its own copy.
                        if (!ReturnFromFrame(ctx, 0x020082C0u, 0x020082CEu, returnAddress, resumePoints, out block))
                            return;
                        break;
                    }
                    case 0x020082D0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082C0u, 2, true);
                        // These three table targets only choose the code that block 0x020082DA
                        // passes to the callback in R1: 3, 1 or 2.
                        ctx.R4 = 3u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020082DAu, true);
                        block = 0x020082DAu;
                        break;
                    }
                    case 0x020082D4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082C0u, 2, true);
                        ctx.R4 = 1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020082DAu, true);
                        block = 0x020082DAu;
                        break;
                    }
                    case 0x020082D8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082C0u, 1, true);
                        ctx.R4 = 2u;
                        block = 0x020082DAu;
                        break;
                    }
                    case 0x020082DAu:
                    {
                        // Marks the index in both halfwords at once: sets bit R0 at offset 56 and
                        // clears it at offset 58. Index 3 ORs in 0x0008 and ANDs with 0xFFF7.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020082C0u, 3, true) + CPUTiming.FetchCycles(0x020082E0u, 13, true);
                        ctx.R2 = 1u;
                        ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 255u);
                        ctx.R1 = ctx.R2 << 16;
                        ctx.R5 = Loads.Halfword(ctx.R3 + 56u);
                        ctx.R1 = ctx.R1 >> 16;
                        ctx.R2 = ~ctx.R2;
                        ctx.R1 = ctx.R1 | ctx.R5;
                        Memory.Write16(ctx.R3 + 56u, (ushort)ctx.R1);
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R1 = Loads.Halfword(ctx.R3 + 58u);
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        Memory.Write16(ctx.R3 + 58u, (ushort)ctx.R1);
                        ctx.R3 = Loads.Word(ctx.R3 + 4u);
                        Compare(ctx, ctx.R3, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200830Au, true);
                            block = 0x0200830Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020082E0u, 3, true) + CPUTiming.FetchCycles(0x02008300u, 1, true);
                        // Callback arguments: R0 is the index, R1 is the low byte of the code from
                        // R4 and R2 is 0.
                        ctx.R1 = ctx.R4 << 24;
                        uint shifted = ctx.R1 >> 24;
                        ctx.C = (ctx.R1 & 0x800000u) != 0u;
                        ctx.R1 = shifted;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R2 = cleared;
                        CallIndirect(ctx, ctx.R3, 0x02008303u);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008302u))
                            return;
                        block = 0x02008302u;
                        break;
                    }
                    case 0x02008302u:
                    {
                        if (!ReturnFromFrame(ctx, 0x02008300u, 0x02008304u, returnAddress, resumePoints, out block))
                            return;
                        break;
                    }
                    case 0x02008306u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02008300u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7Cu, true);
                        // The link address with bit 0 set makes FUN_02004C7C return in Thumb state
                        // to 0x0200830A. The push and pop keep this call recorded as active while
                        // it runs.
                        ctx.R14 = 0x0200830Bu;
                        Recomp.PushActiveCall(0x0200830Au);
                        Funcs.FUN_02004C7C(ctx);
                        Recomp.PopActiveCall();
                        // The function is still left through the epilogue at 0x0200830A once its
                        // work is done.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200830Au))
                            return;
                        block = 0x0200830Au;
                        break;
                    }
                    case 0x0200830Au:
                    {
                        if (!ReturnFromFrame(ctx, 0x02008300u, 0x0200830Cu, returnAddress, resumePoints, out block))
                            return;
                        break;
                    }
                }
            }

            // Sets N, Z, C and V as an ARM CMP would. For example, left 0 and right 4 give
            // 0xFFFFFFFC, so N is set, Z and C are clear and V is clear.
            static void Compare(RecompContext ctx, uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }

            // Calls a function pointer held in an emulated register. Bit 0 of the target chooses
            // Thumb for the jump cost, and the target is resolved through Recomp.LookupFunc.
            static void CallIndirect(RecompContext ctx, uint target, uint linkAddress)
            {
                ctx.R14 = linkAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = linkAddress;
                Recomp.LookupFunc(target).Invoke(ctx);
            }

            // Shared epilogue: releases the eight scratch bytes, pops R3–R7 and the saved LR into
            // the PC, and decides where control goes next. It returns true with resumeAt set when
            // the popped PC is a block of this function. Otherwise it returns false, telling the
            // caller to leave the method.
            static bool ReturnFromFrame(RecompContext ctx, uint fetchAddress, uint errorSite, uint returnAddress, ReadOnlySpan<uint> resumePoints, out uint resumeAt)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchAddress, 2, true);
                // Scratch space is released before the pop, so the six saved words are read from
                // the address the prologue wrote them to.
                ctx.R13 = ctx.R13 + 8u;
                uint stackAddress = ctx.R13;
                ctx.R3 = Memory.Read32(stackAddress);
                ctx.R4 = Memory.Read32(stackAddress + 4u);
                ctx.R5 = Memory.Read32(stackAddress + 8u);
                ctx.R6 = Memory.Read32(stackAddress + 12u);
                ctx.R7 = Memory.Read32(stackAddress + 16u);
                uint target = Memory.Read32(stackAddress + 20u);
                // The same sequential-access saving charged on the six-word push is applied to the
                // pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 6, false);
                ctx.R13 = stackAddress + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A popped PC other than the caller's return address means the stack was changed,
                // and control must jump elsewhere.
                if ((target & ~1u) != returnAddress)
                {
                    uint branchAddress = target & ~1u;
                    // A popped PC that matches a resume point is followed inside this method, with
                    // no call to another function.
                    if (resumePoints.Contains(branchAddress))
                    {
                        resumeAt = branchAddress;
                        return true;
                    }
                    // The unsigned subtraction covers the range 0x020081AE through 0x02008317.
                    // Addresses below the start wrap to huge values and fail the test. Any address
                    // in that range that is not a resume point throws a JumpError.
                    if (branchAddress - 0x020081AEu < 362u)
                        throw Recomp.JumpError("FUN_020081AC", errorSite, target);
                    // A target outside this function is entered through Recomp.IndirectJump. The
                    // saved LR and the expected return address are then handed to Recomp.TailJump.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address and all
                // other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xff);
                // Reaching here means the frame is finished, so the caller returns from the
                // method.
                resumeAt = 0u;
                return false;
            }
        }
    }
}
