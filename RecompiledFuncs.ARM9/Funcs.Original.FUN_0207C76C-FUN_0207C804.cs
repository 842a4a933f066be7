/*
 * Runs four ARM9 guest routines on a RecompContext. Each one records its entry and charges
 * instruction fetch and memory cycles to Scheduler.Cycles. Pending events run once Cycles reaches
 * NextEvent, and the routine works on guest registers in ctx and guest memory through Memory. The
 * routines share a block of words at 35276784, a word at 35276912, a table of 598-byte records at
 * 35265420 and halfword tables at 34535986 and 34535996. FUN_0207C794 and FUN_0207C7C4 call
 * FUN_020B4C00 before their middle work and FUN_020B5788 after it, while FUN_0207C804 calls
 * FUN_02076374 once per slot. Each routine ends by setting the CPSR Thumb bit from bit 0 of its
 * exit address, and dispatches through IndirectJump and TailJump when that address is not the
 * caller's return point.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores 54, 249 and 28 into fields 120, 80 and 72 of the block at 35276784 and clears the
        /// word at 35276912. It then sets R1 to 0 and continues at 34048729 as a tail jump, with R3
        /// still holding that target.
        /// </summary>
        public static void FUN_0207C76C(LibRecomp.RecompContext ctx) {
            const uint entry = 34064236u;
            LibRecomp.ARM9.Recomp.NoteEntry(entry);
            uint lr = ctx.R14;
            // Bit 0 of the return address only selects Thumb state, so the address with that bit
            // cleared is what jump targets are compared against to tell whether they are just the
            // caller's return point.
            uint curVariant = lr & ~1u;
            // All fetch cost for the block is charged first, so if this pushes Cycles to or past
            // NextEvent, events run before any guest memory is written.
            Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34064224u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34064256u, 3, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34064236u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34064236u);
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064264u);
            ctx.R2 = 35276784u;
            ctx.R0 = 54u;
            Memory.Write32(ctx.R2 + 120, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064268u);
            ctx.R1 = 35276912u;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = 249u;
            Memory.Write32(ctx.R2 + 80, ctx.R1);
            ctx.R1 = 28u;
            Memory.Write32(ctx.R2 + 72, ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064272u);
            // 34048729 is odd, so JumpCycles is charged for a Thumb target, and bit 0 is cleared
            // before the target is compared with the return point.
            ctx.R3 = 34048729u;
            uint mov = 0u;
            ctx.N = (int)(mov) < 0;
            ctx.Z = mov == 0;
            ctx.R1 = mov;
            uint tailTarget = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tailTarget, (tailTarget & 1) != 0);
            uint tailVariant = tailTarget & ~1u;
            // A target equal to the return point needs no dispatch. Any other target inside this
            // routine's own span raises JumpError, and everything else goes through IndirectJump
            // and then TailJump back to the saved R14.
            if (tailVariant != curVariant) {
                if (tailVariant >= 34064238u && tailVariant <= 34064275u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C76C", 34064260u, tailTarget);
                }
                uint retTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tailTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retTarget, curVariant);
            }
            // Copies bit 0 of R14 into CPSR bit 5 and keeps every other bit: an odd R14 selects
            // Thumb state, an even one ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
        }
        
        /// <summary>
        /// Saves R4 and LR, then stores 34, 0, 0 and 58 into fields 72, 48, 40 and 120 of the block
        /// and clears the word at 35276912. It calls FUN_020B4C00 with R0 = 32, then FUN_020B5788,
        /// and stores 101 in field 80 before popping.
        /// </summary>
        public static void FUN_0207C794(LibRecomp.RecompContext ctx) {
            const uint entry = 34064276u;
            LibRecomp.ARM9.Recomp.NoteEntry(entry);
            uint lr = ctx.R14;
            uint curVariant = lr & ~1u;
            // A pending resume for either call site skips straight to the code after that call, so
            // the prologue and stores are not repeated. That path reads R4 and the stack frame
            // exactly as ctx holds them.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064304u)) {
                    goto L_020B4C0E;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064308u)) {
                    goto L_020B5798;
                }
            }
            Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34064256u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34064288u, 8, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34064276u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34064276u);
            }
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064316u);
            // R4 holds the block base across both calls, which is why it was pushed with LR and is
            // restored on pop.
            ctx.R4 = 35276784u;
            ctx.R0 = 34u;
            Memory.Write32(ctx.R4 + 72, ctx.R0);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R4 + 48, ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064320u);
            ctx.R0 = 35276912u;
            Memory.Write32(ctx.R4 + 40, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = 58u;
            Memory.Write32(ctx.R4 + 120, ctx.R0);
            uint mov = 32u;
            ctx.N = (int)(mov) < 0;
            ctx.Z = mov == 0;
            ctx.R0 = mov;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294784u, true);
            // The return address is the call site plus one, so it is odd (Thumb) and equals the
            // resume address 34064304 once bit 0 is cleared.
            ctx.R14 = 34064305u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34064304);
            Funcs.FUN_020B4C00(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this call site is not the resume point, the routine
            // returns at once and leaves its pushed frame on the guest stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34064304u)) {
                return;
            }
            L_020B4C0E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064288u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297736u, true);
            ctx.R14 = 34064309u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34064308);
            Funcs.FUN_020B5788(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34064308u)) {
                return;
            }
            L_020B5798:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34064288u, 3, true);
            uint mov_2 = 101u;
            ctx.N = (int)(mov_2) < 0;
            ctx.Z = mov_2 == 0;
            ctx.R0 = mov_2;
            // R4 is expected to still be the block base here, whether execution arrived after the
            // calls or through a resume.
            Memory.Write32(ctx.R4 + 80, ctx.R0);
            uint spPop = ctx.R13;
            uint addr_2 = spPop;
            ctx.R4 = Memory.Read32(addr_2);
            // The second popped word is the return address and goes into a local, not R14, so R14
            // keeps the value the callee left in it.
            uint pop = Memory.Read32(addr_2 + 4u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R13 = spPop + 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop, (pop & 1) != 0);
            uint tailVariant = pop & ~1u;
            if (tailVariant != curVariant) {
                // Targets inside this routine's span other than its return point raise JumpError
                // instead of being dispatched.
                if (tailVariant >= 34064278u && tailVariant <= 34064323u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C794", 34064312u, pop);
                }
                uint retTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retTarget, curVariant);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop & 0x1) << 5), 255);
        }
        
        /// <summary>
        /// Takes an index in R0 and calls FUN_020B4C00 with R0 = 33. It treats the returned R0 as a
        /// destination, writes three halfwords to it, then calls FUN_020B5788 with that same R0.
        /// </summary>
        public static void FUN_0207C7C4(LibRecomp.RecompContext ctx) {
            const uint entry = 34064324u;
            LibRecomp.ARM9.Recomp.NoteEntry(entry);
            uint lr = ctx.R14;
            uint curVariant = lr & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064334u)) {
                    goto L_020B4C0E;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064368u)) {
                    goto L_020B5798;
                }
            }
            Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34064320u, 5, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34064324u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34064324u);
            }
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
            // The index moves into R4 because R0 is overwritten by the call's argument and result.
            uint src = ctx.R0;
            uint add = 0u;
            uint sum = src + add;
            ctx.C = sum < src;
            ctx.V = (((src ^ sum) & (add ^ sum)) & 0x80000000) != 0;
            ctx.R4 = sum;
            uint mov = 33u;
            ctx.N = (int)(mov) < 0;
            ctx.Z = mov == 0;
            ctx.R0 = mov;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294784u, true);
            ctx.R14 = 34064335u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34064334);
            Funcs.FUN_020B4C00(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34064334u)) {
                return;
            }
            L_020B4C0E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064320u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34064352u, 8, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064372u);
            ctx.R2 = 35276784u;
            ctx.R3 = ctx.R4;
            // Destination offset 0 gets the low 16 bits of field 76 of the block.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 76);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064376u);
            ctx.R1 = 598u;
            // The record address is 35265420 + 598 × index, which wraps in 32 bits for huge
            // indexes. For index 2 that is 35265420 + 1196, and the halfword at offset 18 of that
            // record goes to destination+2.
            uint lhs = ctx.R1 * ctx.R3;
            ctx.R3 = lhs;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064380u);
            ctx.R1 = 35265420u;
            uint baseAddr = ctx.R1;
            uint add_2 = ctx.R3;
            uint sum_2 = baseAddr + add_2;
            ctx.V = (((baseAddr ^ sum_2) & (add_2 ^ sum_2)) & 0x80000000) != 0;
            ctx.R1 = sum_2;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 18);
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 48);
            // Field 48 is doubled to index halfwords: a value of 3 reads 34535986 + 6, and that
            // halfword is written to destination+4. The carry takes the bit shifted out of bit 31.
            uint shifted = ctx.R1 << 1;
            ctx.N = (int)(shifted) < 0;
            ctx.Z = shifted == 0;
            ctx.C = ((ctx.R1 & 0x80000000u) != 0);
            ctx.R2 = shifted;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064384u);
            ctx.R1 = 34535986u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297736u, true);
            ctx.R14 = 34064369u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34064368);
            Funcs.FUN_020B5788(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34064368u)) {
                return;
            }
            L_020B5798:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34064352u, 1, true);
            uint spPop = ctx.R13;
            uint addr_2 = spPop;
            ctx.R4 = Memory.Read32(addr_2);
            uint pop = Memory.Read32(addr_2 + 4u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R13 = spPop + 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop, (pop & 1) != 0);
            uint tailVariant = pop & ~1u;
            if (tailVariant != curVariant) {
                // A popped target inside this routine's span other than the return point raises
                // JumpError.
                if (tailVariant >= 34064326u && tailVariant <= 34064387u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C7C4", 34064368u, pop);
                }
                uint retTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retTarget, curVariant);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop & 0x1) << 5), 255);
        }
        
        /// <summary>
        /// Fills up to five 16-byte slots starting at 35277320 for the record selected by R0, and
        /// returns the number of slots filled in R0.
        /// </summary>
        public static void FUN_0207C804(LibRecomp.RecompContext ctx) {
            const uint entry = 34064388u;
            LibRecomp.ARM9.Recomp.NoteEntry(entry);
            uint lr = ctx.R14;
            uint curVariant = lr & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064406u)) {
                    goto L_020B6374;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064434u)) {
                    goto L_020D83FC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34064458u)) {
                    goto L_0207C84A;
                }
            }
            Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(34064384u, 9, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34064388u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34064388u);
            }
            // The frame saves R1–R7 and LR. Its lowest three words (sp, sp+4, sp+8) are reused as
            // locals, so the final pop reloads R1–R3 with those locals rather than the caller's
            // values.
            uint sp = ctx.R13;
            uint addr = sp - 32;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4u, ctx.R2);
            Memory.Write32(addr + 8u, ctx.R3);
            Memory.Write32(addr + 12u, ctx.R4);
            Memory.Write32(addr + 16u, ctx.R5);
            Memory.Write32(addr + 20u, ctx.R6);
            Memory.Write32(addr + 24u, ctx.R7);
            Memory.Write32(addr + 28u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = sp - 32;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064468u);
            ctx.R1 = 598u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064472u);
            ctx.R2 = 35265420u;
            // sp+8 receives the address of record R0 in the 598-byte table; for example, R0 = 1
            // gives 35265420 + 598 = 35266018.
            uint mlaResult = ctx.R0 * ctx.R1;
            ctx.R1 = mlaResult;
            ctx.R0 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064476u);
            ctx.R7 = 35277320u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // R4 counts the filled slots, and R5 is the loop index, running from 0 to 4.
            ctx.R4 = 0;
            ctx.R5 = 0;
            // Loop body. R6 takes the halfword at 34535996 + 2 × R5, which is 10 bytes past the
            // table FUN_0207C7C4 reads, and the first two words of slot R5 are cleared.
            L_020B6374:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064384u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34064416u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34064406u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34064406u);
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34064480u);
            ctx.R0 = 34535996u;
            ctx.R1 = ctx.R5 << 1;
            ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R2 = ctx.R5 << 4;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R7 + ctx.R2;
            Memory.Write32(ctx.R7 + ctx.R2, ctx.R1);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // FUN_02076374 receives a pointer to the saved record address in R0, the table
            // halfword in R1, and the frame words at sp and sp+4 as out locations in R2 and R3.
            ctx.R0 = ctx.R13 + 8u;
            uint src = ctx.R6;
            uint add = 0u;
            uint sum = src + add;
            ctx.N = (int)(sum) < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < src;
            ctx.V = (((src ^ sum) & (add ^ sum)) & 0x80000000) != 0;
            ctx.R1 = sum;
            ctx.R2 = ctx.R13;
            ctx.R3 = ctx.R13 + 4u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038644u, true);
            ctx.R14 = 34064435u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34064434);
            Funcs.FUN_02076374(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34064434u)) {
                return;
            }
            L_020D83FC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064416u, 2, true);
            // A zero result skips the slot. A non-zero result writes R6, the word at sp+4, the
            // byte at sp and index R5 into slot R4 and advances R4. Because R4 never exceeds R5,
            // filled slots are packed at the front: if index 0 fails and index 1 succeeds, index
            // 1's data lands in slot 0.
            uint result = ctx.R0;
            ctx.Z = result == 0;
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34064458u, true);
            } else {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064416u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34064448u, 5, true);
                ctx.R1 = ctx.R4 << 4;
                ctx.R0 = ctx.R7 + ctx.R1;
                Memory.Write32(ctx.R7 + ctx.R1, ctx.R6);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R4 = ctx.R4 + 1;
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                ctx.R1 = ctx.R13;
                ctx.R1 = Memory.Read8(ctx.R1);
                Memory.Write32(ctx.R0 + 8u, ctx.R1);
                Memory.Write32(ctx.R0 + 12u, ctx.R5);
            }
            L_0207C84A:
            uint pop;
            uint tailVariant;
            // R5 - 5 gives N != V exactly when R5 < 5 as a signed value, which loops back to the
            // body. At R5 = 5 the count in R4 becomes the result in R0 and the frame is popped.
            do {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34064448u, 3, true);
                ctx.R5 = ctx.R5 + 1;
                uint add_2 = ctx.R5;
                uint cmp = 5u;
                uint diff = add_2 - cmp;
                ctx.N = (int)(diff) < 0;
                ctx.V = (((add_2 ^ cmp) & (add_2 ^ diff)) & 0x80000000) != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34064406u, true);
                    goto L_020B6374;
                }
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34064448u, 2, true);
                uint src_2 = ctx.R4;
                uint add_3 = 0u;
                uint sum_2 = src_2 + add_3;
                ctx.N = (int)(sum_2) < 0;
                ctx.Z = sum_2 == 0;
                ctx.C = sum_2 < src_2;
                ctx.V = (((src_2 ^ sum_2) & (add_3 ^ sum_2)) & 0x80000000) != 0;
                ctx.R0 = sum_2;
                uint spPop = ctx.R13;
                uint addr_2 = spPop;
                ctx.R1 = Memory.Read32(addr_2);
                ctx.R2 = Memory.Read32(addr_2 + 4u);
                ctx.R3 = Memory.Read32(addr_2 + 8u);
                ctx.R4 = Memory.Read32(addr_2 + 12u);
                ctx.R5 = Memory.Read32(addr_2 + 16u);
                ctx.R6 = Memory.Read32(addr_2 + 20u);
                ctx.R7 = Memory.Read32(addr_2 + 24u);
                pop = Memory.Read32(addr_2 + 28u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 8, false);
                ctx.R13 = spPop + 32;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop, (pop & 1) != 0);
                // The popped target ends the routine if it is the return point, and re-enters the
                // loop if it is the body or increment address. Any other address in this routine's
                // span raises JumpError.
                tailVariant = pop & ~1u;
                if (tailVariant == curVariant) {
                    goto L_020B67F8;
                }
                if (tailVariant == 34064406u) {
                    goto L_020B6374;
                }
            } while (tailVariant == 34064458u);
            if (tailVariant >= 34064390u && tailVariant <= 34064483u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C804", 34064466u, pop);
            }
            uint retTarget = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop);
            LibRecomp.ARM9.Recomp.TailJump(ctx, retTarget, curVariant);
            L_020B67F8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop & 0x1) << 5), 255);
        }
    }
}
