/*
 * Runs two ARM9 routines as C# state machines over a shared register context: each routine's code
 * is split into blocks labelled by guest address, a switch inside a loop picks the next block, and
 * a pending resume can start at an inner block. FUN_01FF92C0 clears fields across one linked list
 * of records. Then, if a halfword flag is set, it walks a second list for the first record whose
 * halfword at +100 is 1, saves registers and stacked words into the record stored at 0x02113AA4,
 * loads registers from the found record and stores that record there. FUN_01FF9420 calls
 * FUN_02002CB4 until R0 comes back nonzero, clears a halfword at a fixed address and makes two
 * further calls. Both routines add each block's cost to the scheduler cycle count and leave
 * through a popped address, jumping elsewhere when it is not the caller's.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Blocks pass control by setting next and continuing. The routine leaves either through
        /// the ReturnDispatch case or by returning early while a callee unwinds. popped and popSite
        /// carry a return target, and the address JumpError should report, from the block that
        /// popped it to ReturnDispatch.
        /// </summary>
        public static void FUN_01FF92C0(LibRecomp.RecompContext ctx)
        {
            // Each At constant is the guest address where a block starts and is also that block's
            // switch label.
            const uint Entry = 0x01FF92C0u;
            const uint At92D8 = 0x01FF92D8u;
            const uint At9310 = 0x01FF9310u;
            const uint At9338 = 0x01FF9338u;
            const uint At9354 = 0x01FF9354u;
            const uint At9360 = 0x01FF9360u;
            const uint At9384 = 0x01FF9384u;
            const uint At9388 = 0x01FF9388u;
            const uint At93A8 = 0x01FF93A8u;
            const uint At93E4 = 0x01FF93E4u;
            // Zero is not a block address, so it can label the return dispatch case without
            // clashing with any block constant.
            const uint ReturnDispatch = 0u;

            // Blocks that a resume or a popped return address may enter
            ReadOnlySpan<uint> blocks = [At92D8, At9310, At9338, At9354, At9360, At9384, At9388, At93A8, At93E4];

            LibRecomp.ARM9.Recomp.NoteEntry(Entry);
            // Captured before any block runs, because At93A8 and At93E4 overwrite R14. A popped
            // target is compared with this value to tell a plain return from a jump elsewhere, and
            // clearing the low bit lets ARM and Thumb callers match.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            uint next = Entry;
            // A resume starts at the first listed block that TakePendingResume accepts. Entry is
            // not listed, so when nothing matches, execution starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                foreach (uint block in blocks)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(block))
                    {
                        next = block;
                        break;
                    }
                }
            }

            uint popped = 0u;
            uint popSite = 0u;
            while (true)
            {
                switch (next)
                {
                    case Entry:
                    {
                        // Each block adds its base cycle cost on entry, and every taken branch
                        // adds 2 more before continuing.
                        NTRModern.ARM9.Scheduler.Cycles += 7L;
                        Sync(ctx, Entry);
                        ctx.R12 = 0x027E0060u;
                        ctx.R3 = 0u;
                        // R12 takes the head pointer stored at 0x027E0060, and R3 and R2 hold the
                        // 0 and 1 written into every record below.
                        ctx.R12 = LibRecomp.ARM9.Loads.Word(ctx.R12);
                        ctx.R2 = 1u;
                        // A null head skips the clearing pass and goes straight to the flag test
                        // at At9310.
                        ctx.Z = ctx.R12 == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9310;
                            continue;
                        }
                        next = At92D8;
                        continue;
                    }
                    case At92D8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 8L;
                        Sync(ctx, At92D8);
                        // For each record, +100 gets 1 and +120, +124 and +128 get 0. The link at
                        // +128 is read before it is cleared, so the walk still reaches the next
                        // record; for example, a list A→B visits A, then B, and stops when B's
                        // link reads 0.
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 100u, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 120u, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 124u, ctx.R3);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R12 + 128u);
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 128u, ctx.R3);
                        ctx.R12 = ctx.R0;
                        ctx.Z = ctx.R12 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At92D8;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 8L;
                        // After the last record, the head word and the word after it are zeroed
                        // and the halfword at 0x02113AA0 is set to 1, so At9310 then finds it
                        // nonzero.
                        ctx.R12 = 0x027E0060u;
                        NTRModern.ARM9.Memory.Write32(ctx.R12, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 4u, ctx.R3);
                        ctx.R12 = 0x02113AA0u;
                        ctx.R1 = 1u;
                        NTRModern.ARM9.Memory.Write16(ctx.R12, (ushort)ctx.R1);
                        next = At9310;
                        continue;
                    }
                    case At9310:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 5L;
                        ctx.R12 = 0x02113AA0u;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R12);
                        // A zero halfword at 0x02113AA0 leaves at once: the return address is
                        // popped off the stack and handed to ReturnDispatch.
                        CompareFlags(ctx, ctx.R1, 0u);
                        if (ctx.Z)
                        {
                            uint sp = ctx.R13;
                            ctx.R13 = sp + 4u;
                            popped = LibRecomp.ARM9.Loads.Word(sp);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                            popSite = 0x01FF931Cu;
                            next = ReturnDispatch;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 6L;
                        ctx.R1 = 0u;
                        NTRModern.ARM9.Memory.Write16(ctx.R12, (ushort)ctx.R1);
                        ctx.R3 = 0xD2u;
                        // In the ARM CPSR layout, 0xD2 selects IRQ mode with IRQ and FIQ masked;
                        // the event check at 0x01FF9330 runs right after this change.
                        ctx.WriteCPSR(ctx.R3, 1);
                        Sync(ctx, 0x01FF9330u);
                        ctx.R2 = ctx.R12 + 8u;
                        // R2 becomes 0x02113AA8, and R1 becomes the head of the second list stored
                        // there.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                        next = At9338;
                        continue;
                    }
                    case At9338:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 5L;
                        Sync(ctx, At9338);
                        // The !Z guards mirror conditionally executed instructions that share one
                        // Z flag. A null R1 leaves Z set and skips them all, and a record whose
                        // halfword at +100 is 1 sets Z and stops the walk with R1 still on it.
                        // Otherwise R1 follows the link at +104; for example, halfword 3 on A and
                        // 1 on B stops on B.
                        ctx.Z = ctx.R1 == 0u;
                        if (!ctx.Z)
                        {
                            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 100u);
                        }
                        if (!ctx.Z)
                        {
                            ctx.Z = ctx.R0 - 1u == 0u;
                        }
                        if (!ctx.Z)
                        {
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 104u);
                        }
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9338;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        // Flags are recomputed from R1 alone, so a found record goes to At9360 and
                        // an exhausted list (R1 = 0) goes to At9354.
                        CompareFlags(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9360;
                            continue;
                        }
                        next = At9354;
                        continue;
                    }
                    case At9354:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 3L;
                        Sync(ctx, At9354);
                        ctx.R3 = 0x92u;
                        // 0x92 selects IRQ mode with only IRQ masked, leaving FIQ unmasked, before
                        // returning without switching records.
                        ctx.WriteCPSR(ctx.R3, 1);
                        Sync(ctx, 0x01FF935Cu);
                        uint sp = ctx.R13;
                        ctx.R13 = sp + 4u;
                        popped = LibRecomp.ARM9.Loads.Word(sp);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        // JumpError reports 0x01FF935C if the popped target lands inside this
                        // routine but not on a block.
                        popSite = 0x01FF935Cu;
                        next = ReturnDispatch;
                        continue;
                    }
                    case At9360:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 3L;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R12 + 4u);
                        // R0 gets the record stored at 0x02113AA4. If the found record is that
                        // same record, there is nothing to switch, and the routine returns via
                        // At9354.
                        CompareFlags(ctx, ctx.R1, ctx.R0);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9354;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3L;
                        // A nonzero word at 0x02113AAC is called as a function with R0 = the
                        // stored record and R1 = the found one; a zero word skips the call.
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R12 + 12u);
                        CompareFlags(ctx, ctx.R3, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9388;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3L;
                        // R0, R1 and R12 are pushed because the callee may change them and At9388
                        // still needs all three; At9384 reloads them from the same offsets.
                        uint sp = ctx.R13;
                        uint pushAddr = sp - 12u;
                        NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R1);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 8u, ctx.R12);
                        // Each multi-word transfer subtracts SequentialSaving for its address and
                        // word count, passing true for stores and false for loads.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 3, true);
                        ctx.R13 = sp - 12u;
                        ctx.R14 = At9384;
                        uint callee = ctx.R3;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callee, (callee & 1u) != 0u);
                        ctx.R14 = At9384;
                        // The callee is resolved at run time from the value in R3 through
                        // LookupFunc.
                        LibRecomp.ARM9.Recomp.LookupFunc(callee).Invoke(ctx);
                        // If the callee started an unwind that cannot resume at At9384 here, the
                        // routine returns at once and leaves the stack and registers as they are.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At9384))
                        {
                            return;
                        }
                        next = At9384;
                        continue;
                    }
                    case At9384:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        uint sp = ctx.R13;
                        ctx.R0 = NTRModern.ARM9.Memory.Read32(sp);
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                        ctx.R12 = NTRModern.ARM9.Memory.Read32(sp + 8u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 3, false);
                        ctx.R13 = sp + 12u;
                        next = At9388;
                        continue;
                    }
                    case At9388:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 9L;
                        // The found record is stored at 0x02113AA4, and the current SPSR goes into
                        // word 0 of the previous record in R0.
                        NTRModern.ARM9.Memory.Write32(ctx.R12 + 4u, ctx.R1);
                        ctx.R2 = ctx.SPSR;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
                        uint sp = ctx.R13;
                        uint pushAddr = sp - 8u;
                        // R0 and R1 are pushed to survive the call to 0x02008130, which receives
                        // R0 pointing 72 bytes into the previous record.
                        NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R1);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 2, true);
                        ctx.R13 = sp - 8u;
                        ctx.R0 = ctx.R0 + 72u;
                        ctx.R1 = 0x02008130u;
                        uint callee = ctx.R1;
                        ctx.R14 = At93A8;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callee, (callee & 1u) != 0u);
                        ctx.R14 = At93A8;
                        LibRecomp.ARM9.Recomp.LookupFunc(callee).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At93A8))
                        {
                            return;
                        }
                        next = At93A8;
                        continue;
                    }
                    case At93A8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 19L;
                        uint sp = ctx.R13;
                        // Reloads the previous record pointer into R0 and the found one into R1,
                        // as pushed in At9388.
                        ctx.R0 = NTRModern.ARM9.Memory.Read32(sp);
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                        ctx.R13 = sp + 8u;

                        // Loads the words at sp+4 and sp+8, then raises sp by 8 (an
                        // increment-before load with writeback) and stores them at +4 and +8 of
                        // the previous record.
                        sp = ctx.R13;
                        uint popAddr = sp + 4u;
                        ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddr);
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 2, false);
                        ctx.R13 = sp + 8u;

                        uint context = ctx.R0;
                        uint saveAddr = context + 4u;
                        NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R3);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 2, true);
                        ctx.R0 = context + 8u;

                        // The next four stacked words, at sp+4 through sp+16, go into R2, R3, R12
                        // and R14, and sp rises by 16.
                        sp = ctx.R13;
                        popAddr = sp + 4u;
                        ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddr);
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
                        ctx.R12 = NTRModern.ARM9.Memory.Read32(popAddr + 8u);
                        ctx.R14 = NTRModern.ARM9.Memory.Read32(popAddr + 12u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 4, false);
                        ctx.R13 = sp + 16u;

                        // This fills the rest of the previous record: +12..+32 hold R2..R7 and
                        // +36..+60 hold user-bank R8..R14, read through ReadUserRegister. Counting
                        // from sp after the pops at the top of this block, the words at +4..+16
                        // end up in slots +4..+16, and the word at +24 ends up in slot +64.
                        saveAddr = ctx.R0 + 4u;
                        NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 8u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 12u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 16u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 20u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(saveAddr + 24u, ctx.ReadUserRegister(8));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 28u, ctx.ReadUserRegister(9));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 32u, ctx.ReadUserRegister(10));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 36u, ctx.ReadUserRegister(11));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 40u, ctx.ReadUserRegister(12));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 44u, ctx.ReadUserRegister(13));
                        NTRModern.ARM9.Memory.Write32(saveAddr + 48u, ctx.ReadUserRegister(14));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 13, true);
                        // R0 now points at record +60, so the next two pre-indexed stores land at
                        // +64 and +68.
                        ctx.R0 = ctx.R0 + 52u;

                        context = ctx.R0;
                        NTRModern.ARM9.Memory.Write32(context + 4u, ctx.R14);
                        ctx.R0 = context + 4u;
                        ctx.R3 = 0xD3u;
                        // 0xD3 selects supervisor mode with IRQ and FIQ masked, so the R13 stored
                        // next at +68 is the supervisor stack pointer.
                        ctx.WriteCPSR(ctx.R3, 1);
                        Sync(ctx, 0x01FF93CCu);

                        context = ctx.R0;
                        NTRModern.ARM9.Memory.Write32(context + 4u, ctx.R13);
                        ctx.R0 = context + 4u;
                        sp = ctx.R13;
                        // The found record is pushed on the supervisor stack to survive the call
                        // to 0x02008170, which receives R0 pointing 72 bytes into that record.
                        NTRModern.ARM9.Memory.Write32(sp - 4u, ctx.R1);
                        ctx.R13 = sp - 4u;
                        ctx.R0 = ctx.R1;
                        ctx.R0 = ctx.R0 + 72u;
                        ctx.R1 = 0x02008170u;
                        uint callee = ctx.R1;
                        ctx.R14 = At93E4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callee, (callee & 1u) != 0u);
                        ctx.R14 = At93E4;
                        LibRecomp.ARM9.Recomp.LookupFunc(callee).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At93E4))
                        {
                            return;
                        }
                        next = At93E4;
                        continue;
                    }
                    case At93E4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 14L;
                        uint sp = ctx.R13;
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(sp);
                        ctx.R13 = sp + 4u;
                        // The pushed record pointer is popped into R1, then the supervisor stack
                        // pointer is replaced outright by the value saved at that record's +68.
                        ctx.R13 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 68u);
                        ctx.R3 = 0xD2u;
                        ctx.WriteCPSR(ctx.R3, 1);
                        Sync(ctx, 0x01FF93F4u);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                        ctx.WriteSPSR(ctx.R2, 9);
                        // Back in IRQ mode (0xD2), SPSR and this mode's R14 are loaded from the
                        // record's +0 and +64, the same slots At9388 and At93A8 fill.
                        ctx.R14 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 64u);

                        // Reads the 15 words at +4..+60 into R0–R7 and user-bank R8–R14, the
                        // reverse of the stores in At93A8.
                        uint frame = ctx.R1 + 4u;
                        ctx.R0 = NTRModern.ARM9.Memory.Read32(frame);
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(frame + 4u);
                        ctx.R2 = NTRModern.ARM9.Memory.Read32(frame + 8u);
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(frame + 12u);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(frame + 16u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 20u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 24u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(frame + 28u);
                        ctx.WriteUserRegister(8, NTRModern.ARM9.Memory.Read32(frame + 32u));
                        ctx.WriteUserRegister(9, NTRModern.ARM9.Memory.Read32(frame + 36u));
                        ctx.WriteUserRegister(10, NTRModern.ARM9.Memory.Read32(frame + 40u));
                        ctx.WriteUserRegister(11, NTRModern.ARM9.Memory.Read32(frame + 44u));
                        ctx.WriteUserRegister(12, NTRModern.ARM9.Memory.Read32(frame + 48u));
                        ctx.WriteUserRegister(13, NTRModern.ARM9.Memory.Read32(frame + 52u));
                        ctx.WriteUserRegister(14, NTRModern.ARM9.Memory.Read32(frame + 56u));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 15, false);

                        // Six registers are written to the words top-20 through top and R13 drops
                        // by 24. The return target is then read from the word at the new R13, and
                        // JumpError reports 0x01FF940C for it.
                        uint top = ctx.R13;
                        uint pushAddr = top - 20u;
                        NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R1);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 8u, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 12u, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 16u, ctx.R12);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 6, true);
                        ctx.R13 = top - 24u;

                        uint popAddr = ctx.R13;
                        popped = NTRModern.ARM9.Memory.Read32(popAddr);
                        ctx.R13 = popAddr + 4u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        popSite = 0x01FF940Cu;
                        next = ReturnDispatch;
                        continue;
                    }
                    case ReturnDispatch:
                    default:
                    {
                        // Return through the popped address, staying inside this routine when it names one of its blocks
                        uint target = popped & 0xFFFFFFFEu;
                        // A target equal to the entry-time return address is a plain return;
                        // anything else is another jump.
                        if (target != returnAddr)
                        {
                            // A target that starts a block is followed inside this routine; for
                            // example, a popped 0x01FF9339 becomes 0x01FF9338 and re-enters
                            // At9338.
                            if (blocks.Contains(target))
                            {
                                next = target;
                                continue;
                            }
                            // Unsigned range check: target - 0x01FF92C2 < 350 holds exactly for
                            // 0x01FF92C2 through 0x01FF941F, addresses inside this routine that
                            // start no block, and those raise JumpError. Entry itself gives
                            // 0xFFFFFFFE and falls through to the indirect jump.
                            if (target - 0x01FF92C2u < 350u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF92C0", popSite, popped);
                            }
                            // R14 is read before IndirectJump, so TailJump receives the link as it
                            // stood at the pop, together with the entry-time return address.
                            uint linkAddr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkAddr, returnAddr);
                        }
                        // Sets bit 5 of CPSR from the low bit of the return address and leaves the
                        // other bits untouched (0xFFFFFFDF clears only bit 5). The execution state
                        // after return follows the return address.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popped & 1u) << 5), 255);
                        return;
                    }
                }
            }

            // Records the block address and, once the cycle count reaches the next scheduled
            // event, runs event handling at that address. Blocks that skip this call never check
            // for events themselves.
            static void Sync(LibRecomp.RecompContext ctx, uint pc)
            {
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, pc);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, pc);
                }
            }

            // Sets N, Z, C and V as an ARM compare of left with right does: C means no borrow and
            // V means signed overflow. For example, 0x80000000 against 1 gives 0x7FFFFFFF, with N
            // clear, C set and V set.
            static void CompareFlags(LibRecomp.RecompContext ctx, uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (result & 0x80000000u) != 0u;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((left ^ right) & (left ^ result) & 0x80000000u) != 0u;
            }
        }

        /// <summary>
        /// Saves R3 and the return address, then polls FUN_02002CB4 until it leaves R0 nonzero. It
        /// clears the halfword at 0x04000208, calls FUN_01FF952C and then FUN_01FF944C, and returns
        /// through the saved address.
        /// </summary>
        public static void FUN_01FF9420(LibRecomp.RecompContext ctx)
        {
            const uint Entry = 0x01FF9420u;
            const uint At9424 = 0x01FF9424u;
            const uint At9428 = 0x01FF9428u;
            const uint At9440 = 0x01FF9440u;
            const uint At9444 = 0x01FF9444u;

            // Only the inner blocks are listed, so a resume never restarts at Entry and never
            // repeats its push.
            ReadOnlySpan<uint> blocks = [At9424, At9428, At9440, At9444];

            LibRecomp.ARM9.Recomp.NoteEntry(Entry);
            // The low bit is cleared so that ARM and Thumb return addresses compare equal with the
            // popped target.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            uint next = Entry;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                foreach (uint block in blocks)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(block))
                    {
                        next = block;
                        break;
                    }
                }
            }

            while (true)
            {
                switch (next)
                {
                    case Entry:
                    {
                        NTRModern.ARM9.Scheduler.Cycles++;
                        Sync(ctx, Entry);
                        // R3 is pushed with R14 so the stack holds a two-word frame; At9444 pops
                        // the same pair, and the saved R14 becomes the return target.
                        uint sp = ctx.R13;
                        uint pushAddr = sp - 8u;
                        NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 2, true);
                        ctx.R13 = sp - 8u;
                        next = At9424;
                        continue;
                    }
                    case At9424:
                    {
                        NTRModern.ARM9.Scheduler.Cycles++;
                        Sync(ctx, At9424);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02002CB4u, true);
                        ctx.R14 = At9428;
                        // Direct calls are bracketed by PushActiveCall and PopActiveCall, naming
                        // the block the call returns to.
                        LibRecomp.ARM9.Recomp.PushActiveCall(At9428);
                        Funcs.FUN_02002CB4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // An unwind that cannot resume at At9428 leaves this routine at once, with
                        // the two-word frame still on the stack.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At9428))
                        {
                            return;
                        }
                        next = At9428;
                        continue;
                    }
                    case At9428:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        // The R0 left by FUN_02002CB4 drives the loop: zero calls it again. For
                        // example, results 0, 0 and 5 make three calls before moving on.
                        CompareFlags(ctx, ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            next = At9424;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 5L;
                        ctx.R1 = 0x04000208u;
                        ctx.R0 = 0u;
                        // This write happens only after FUN_02002CB4 returns nonzero, and before
                        // the calls to FUN_01FF952C and FUN_01FF944C.
                        NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        ctx.R14 = At9440;
                        LibRecomp.ARM9.Recomp.PushActiveCall(At9440);
                        Funcs.FUN_01FF952C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At9440))
                        {
                            return;
                        }
                        next = At9440;
                        continue;
                    }
                    case At9440:
                    {
                        NTRModern.ARM9.Scheduler.Cycles++;
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        ctx.R14 = At9444;
                        LibRecomp.ARM9.Recomp.PushActiveCall(At9444);
                        Funcs.FUN_01FF944C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(At9444))
                        {
                            return;
                        }
                        next = At9444;
                        continue;
                    }
                    case At9444:
                    default:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        uint sp = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                        // R3 is restored and the saved return address popped together, undoing the
                        // push in Entry.
                        uint popped = NTRModern.ARM9.Memory.Read32(sp + 4u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                        ctx.R13 = sp + 8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        uint target = popped & 0xFFFFFFFEu;
                        if (target != returnAddr)
                        {
                            // A popped address of At9424 re-enters the polling loop instead of
                            // leaving.
                            if (target == At9424)
                            {
                                next = At9424;
                                continue;
                            }
                            // Covers 0x01FF9422 through 0x01FF944B. For example, 0x01FF9430 gives
                            // 14 < 42 and throws, while 0x01FF944C gives 42 and goes on to
                            // IndirectJump.
                            if (target - 0x01FF9422u < 42u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9420", At9444, popped);
                            }
                            uint linkAddr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkAddr, returnAddr);
                        }
                        // Reached on a plain return and after a tail jump alike.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popped & 1u) << 5), 255);
                        return;
                    }
                }
            }

            // The same event check as in FUN_01FF92C0; here only Entry and At9424 call it.
            static void Sync(LibRecomp.RecompContext ctx, uint pc)
            {
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, pc);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, pc);
                }
            }

            // Used only at At9428 to test R0 against zero, and only Z is read afterwards.
            static void CompareFlags(LibRecomp.RecompContext ctx, uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (result & 0x80000000u) != 0u;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((left ^ right) & (left ^ result) & 0x80000000u) != 0u;
            }
        }
    }
}
