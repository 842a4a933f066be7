/*
 * Routines working on an ARM7 register context (ctx) and NTRModern.ARM7.Memory, each adding cycles
 * to the scheduler and running pending events once Cycles reaches NextEvent. FUN_03803B84 swaps
 * the word at offset 8 of a structure whose address is read from a fixed location, does that work
 * between calls to FUN_037FE740 and FUN_037FE74C, and returns the old word. The smaller routines
 * load fixed words, fill fields of a structure, or jump onward through a loaded address.
 * FUN_03803C28, static_1_03803C3E and FUN_03803C40 work as one unit: FUN_03803C28 keeps its
 * arguments in R4 to R6, and FUN_03803C40 reads those registers while it walks a chain of words
 * and stores R5 at its end. Each call that can be resumed records its call site, so an unwind can
 * re-enter at the label just after that call.
 */
using System;

namespace RecompiledFuncs.ARM7 {

    /// <summary>Contains original recompiled game code.</summary>
    public static partial class Funcs {

        /// <summary>Contains functions copied from the game's code.</summary>
        public static partial class Original {

            /// <summary>
            /// Stores R0 into the word at offset 8 of the structure whose address is read from
            /// 58735532, and returns that word's previous value in R0. FUN_037FE740 runs first, and
            /// its R0 result is kept in R6. FUN_03803BB4 is then called with R0 read from 58735536
            /// and R1 equal to the stored value, and FUN_037FE74C gets the kept result as R0. R4,
            /// R5 and R6 carry values across the calls and are restored from the stack before
            /// returning.
            /// </summary>
            static public void FUN_03803B84(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735492u);
            // This is the entry return address with bit 0 cleared. The exit code compares the
            // popped return target against it to tell an ordinary return from a jump elsewhere.
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            // During a resumed unwind, each TakePendingResume names one call site of this method.
            // A match goes straight to the label after that call, so the registers and stack frame
            // are taken as already set up.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
            if (LibRecomp.ARM7.Recomp.TakePendingResume(58735500u)) goto L0;
            if (LibRecomp.ARM7.Recomp.TakePendingResume(58735516u)) goto L1;
            if (LibRecomp.ARM7.Recomp.TakePendingResume(58735522u)) goto L2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735492u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735492u);
            uint r13_1 = ctx.R13;
            // Four registers are saved below SP in ascending order, with R4 at SP-16 and R14 at
            // SP-4. SP is only lowered after the writes, and SequentialSaving subtracts cycles for
            // the sequential burst.
            uint pushAddr = r13_1 - 16u;
            NTRModern.ARM7.Memory.Write32(pushAddr, ctx.R4);
            NTRModern.ARM7.Memory.Write32(pushAddr + 4, ctx.R5);
            NTRModern.ARM7.Memory.Write32(pushAddr + 8, ctx.R6);
            NTRModern.ARM7.Memory.Write32(pushAddr + 12, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddr, 4);
            ctx.R13 = r13_1 - 16u;
            uint r0_1 = ctx.R0;
            // Adding zero acts as a flag-setting move. For example, R0 = 0x80000000 gives N true
            // and Z false. C is false because the sum is not below R0, and V is false because R0 ^
            // sum is 0, so C and V always end false.
            uint addend1 = 0u;
            uint sum1 = r0_1 + addend1;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0u;
            ctx.C = sum1 < r0_1;
            ctx.V = (int)((r0_1 ^ sum1) & (addend1 ^ sum1)) < 0;
            ctx.R5 = sum1;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            // R14 is set to the call site plus one (58735500 + 1), so bit 0 is set for the
            // callee's return.
            ctx.R14 = 58735501u;
            // The callee is bracketed with this call site's address. If an unwind is under way
            // afterwards and TryResumeAt does not claim this site, the method returns at once and
            // leaves the unwind to its own caller.
            LibRecomp.ARM7.Recomp.PushActiveCall(58735500u);
            Funcs.FUN_037FE740(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735500u))
            {
            return;
            }
            // L0 is reached after FUN_037FE740 returns normally and also from a resumed unwind. R0
            // holds that call's result, which is kept in R6 for FUN_037FE74C.
            L0:
            NTRModern.ARM7.Scheduler.Cycles += 22u;
            ctx.R6 = ctx.R0;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(58735532u);
            uint r5_1 = ctx.R5;
            uint addend2 = 0u;
            uint sum2 = r5_1 + addend2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0u;
            ctx.C = sum2 < r5_1;
            ctx.V = (int)((r5_1 ^ sum2) & (addend2 ^ sum2)) < 0;
            ctx.R1 = sum2;
            // R4 takes the old word at offset 8 before R5 overwrites it. This order matters
            // because R4 is what the method finally returns in R0.
            ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 8);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 8, ctx.R5);
            // R0 is replaced with a second word read from a fixed address, so FUN_03803BB4
            // receives that word in R0 and the stored value in R1.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(58735536u);
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            ctx.R14 = 58735517u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58735516u);
            Funcs.FUN_03803BB4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735516u))
            {
            return;
            }
            L1:
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            // R0 = R6, the result kept from FUN_037FE740, so FUN_037FE74C receives it as its
            // argument.
            uint r6_1 = ctx.R6;
            uint addend3 = 0u;
            uint sum3 = r6_1 + addend3;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0u;
            ctx.C = sum3 < r6_1;
            ctx.V = (int)((r6_1 ^ sum3) & (addend3 ^ sum3)) < 0;
            ctx.R0 = sum3;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            ctx.R14 = 58735523u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58735522u);
            Funcs.FUN_037FE74C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735522u))
            {
            return;
            }
            L2:
            NTRModern.ARM7.Scheduler.Cycles += 12u;
            // R0 = R4, the previous word from offset 8, which becomes the return value.
            uint r4_1 = ctx.R4;
            uint addend4 = 0u;
            uint sum4 = r4_1 + addend4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0u;
            ctx.C = sum4 < r4_1;
            ctx.V = (int)((r4_1 ^ sum4) & (addend4 ^ sum4)) < 0;
            ctx.R0 = sum4;
            // R4 to R6 are popped in push order, then the saved R14 is popped into R3, so the
            // return goes through R3. SP rises by 12 and then by 4, matching the 16 bytes pushed.
            uint r13_2 = ctx.R13;
            uint popAddr = r13_2;
            ctx.R4 = NTRModern.ARM7.Memory.Read32(popAddr);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(popAddr + 4);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(popAddr + 8);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popAddr, 3);
            ctx.R13 = r13_2 + 12u;
            uint r13_3 = ctx.R13;
            uint returnPopAddr = r13_3;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(returnPopAddr);
            ctx.R13 = r13_3 + 4u;
            uint r3_1 = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r3_1, (r3_1 & 1u) != 0);
            // A target equal to the entry address means an ordinary return. Otherwise the unsigned
            // subtraction makes the window test a single comparison: targets 58735494 to 58735529
            // give 0 to 35 and throw JumpError, while a lower target wraps, e.g. 58735490 -
            // 58735494 = 0xFFFFFFFC, and fails the test. Any other target goes through
            // IndirectJump, and TailJump gets the current R14 and the entry address.
            if ((r3_1 & 0xFFFFFFFEu) != _as)
            {
            if ((r3_1 & 0xFFFFFFFEu) - 58735494u < 36u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803B84", 58735528u, r3_1);
            }
            uint r14_5 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r3_1);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_5, _as);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit. The mask
            // 0xFFFFFFDF clears that bit before the OR.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r3_1 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Reads a word from 58735548 and uses it as a jump target. The word is held only in a
            /// local, so ctx.R0 and ctx.R1 reach the target as the caller passed them. A target
            /// equal to the entry return address just returns, and one equal to 58735544 (ignoring
            /// bit 0) repeats the load. Other targets from 58735542 to 58735547 throw JumpError.
            /// </summary>
            static public void FUN_03803BB4(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735540u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 58735544 skips the entry cycle charge and the event check and
            // goes straight into the load loop.
            if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(58735544u)))
            {
            NTRModern.ARM7.Scheduler.Cycles += 2u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735540u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735540u);
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            }
            uint r0_2;
            while (true)
            {
            // Each pass re-reads memory, so the target can differ from one pass to the next.
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            r0_2 = LibRecomp.ARM7.Loads.Word(58735548u);
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0_2, false);
            if ((r0_2 & 0xFFFFFFFEu) != _as)
            {
            if ((r0_2 & 0xFFFFFFFEu) == 58735544u)
            {
            continue;
            }
            if ((r0_2 & 0xFFFFFFFEu) - 58735542u < 6u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803BB4", 58735544u, r0_2);
            }
            uint r14_6 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0_2);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_6, _as);
            }
            break;
            }
            // This line is reached after an ordinary return and also after TailJump. The Thumb bit
            // is taken from the loaded word, not from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r0_2 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Returns in R0 the word read from 58735556. Targets 58735554 and 58735555 throw
            /// JumpError.
            /// </summary>
            static public void FUN_03803BC0(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735552u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735552u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735552u);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(58735556u);
            uint r14_7 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r14_7, (r14_7 & 1u) != 0);
            if ((r14_7 & 0xFFFFFFFEu) != _as)
            {
            if ((r14_7 & 0xFFFFFFFEu) - 58735554u < 2u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803BC0", 58735554u, r14_7);
            }
            uint r14_8 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r14_7);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_8, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Fills a block whose address is read from 58735580. Offset 12 gets ~2, and offsets
            /// 16, 20, 24 and 28 get zero. R0 ends as 0 and R1 as the block address.
            /// </summary>
            static public void FUN_03803BC8(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735560u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM7.Scheduler.Cycles += 22u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735560u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735560u);
            ctx.R0 = 2u;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(58735580u);
            // ~2 is 0xFFFFFFFD, with every bit set except bit 1.
            ctx.R0 = ~ctx.R0;
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 12, ctx.R0);
            uint zero = 0u;
            // The zero move sets N false and Z true, and leaves C and V as they were.
            uint r0_4 = zero;
            ctx.N = (int)r0_4 < 0;
            ctx.Z = r0_4 == 0u;
            ctx.R0 = r0_4;
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 16, ctx.R0);
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 28, ctx.R0);
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 24, ctx.R0);
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 20, ctx.R0);
            uint r14_9 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r14_9, (r14_9 & 1u) != 0);
            if ((r14_9 & 0xFFFFFFFEu) != _as)
            {
            if ((r14_9 & 0xFFFFFFFEu) - 58735562u < 18u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803BC8", 58735578u, r14_9);
            }
            uint r14_10 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r14_9);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_10, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Writes 0x80000000 to the address read from 58735600. It then jumps to the word read
            /// from 58735608, with R0 = 11 and R1 = the word read from 58735604, instead of calling
            /// it. R14 is left as this method received it.
            /// </summary>
            static public void FUN_03803BE0(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735584u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM7.Scheduler.Cycles += 22u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735584u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735584u);
            ctx.R0 = 2u;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(58735600u);
            // 2 << 30 = 0x80000000. The carry is bit 2 of the original value, the last bit shifted
            // out; for 2 that bit is 0, so C ends false.
            uint shifted = ctx.R0 << 30;
            ctx.C = (ctx.R0 & 4u) != 0;
            uint r0_5 = shifted;
            ctx.R0 = r0_5;
            NTRModern.ARM7.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(58735604u);
            ctx.R3 = LibRecomp.ARM7.Loads.Word(58735608u);
            uint immediate = 11u;
            uint r0_6 = immediate;
            ctx.N = (int)r0_6 < 0;
            ctx.Z = r0_6 == 0u;
            ctx.R0 = r0_6;
            uint r3_2 = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r3_2, (r3_2 & 1u) != 0);
            // If R3 equals the caller's return address, the method just returns. Targets 58735586
            // to 58735599 throw JumpError, and any other target goes through IndirectJump.
            if ((r3_2 & 0xFFFFFFFEu) != _as)
            {
            if ((r3_2 & 0xFFFFFFFEu) - 58735586u < 14u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803BE0", 58735598u, r3_2);
            }
            uint r14_11 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r3_2);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_11, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r3_2 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Resets a structure at R0: offsets 0, 4 and 8 become zero, and offset 12 keeps every
            /// bit but bit 0, e.g. 0x00000007 becomes 0x00000006. R1 ends as 1, R2 as the new
            /// offset-12 value and R3 as 0.
            /// </summary>
            static public void FUN_03803BFC(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735612u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM7.Scheduler.Cycles += 20u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735612u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735612u);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 12);
            ctx.R1 = 1u;
            ctx.R3 = 0u;
            // N and Z follow the masked value, while C and V are unchanged.
            uint r2_1 = ctx.R2 & ~ctx.R1;
            ctx.N = (int)r2_1 < 0;
            ctx.Z = r2_1 == 0u;
            ctx.R2 = r2_1;
            NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R3);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 12, ctx.R2);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 8, ctx.R3);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 4, ctx.R3);
            uint r14_12 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r14_12, (r14_12 & 1u) != 0);
            if ((r14_12 & 0xFFFFFFFEu) != _as)
            {
            if ((r14_12 & 0xFFFFFFFEu) - 58735614u < 16u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803BFC", 58735628u, r14_12);
            }
            uint r14_13 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r14_12);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_13, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Initialises five words at R0 from the arguments: offset 0 gets 0, 4 gets R1, 8 gets
            /// R2, 12 gets R3, and 16 gets the first word the caller left on the stack. R4 holds
            /// the zero, so it is saved and restored around the work.
            /// </summary>
            static public void FUN_03803C10(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735632u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM7.Scheduler.Cycles += 28u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735632u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735632u);
            uint r13_4 = ctx.R13;
            uint pushAddr = r13_4 - 8u;
            NTRModern.ARM7.Memory.Write32(pushAddr, ctx.R4);
            NTRModern.ARM7.Memory.Write32(pushAddr + 4, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddr, 2);
            ctx.R13 = r13_4 - 8u;
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 4, ctx.R1);
            // After the 8-byte push, SP + 8 is the caller's SP, so this reads the first
            // stack-passed word. R1 can be reused because its value is already stored at offset 4.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 8);
            uint zero = 0u;
            uint r4_2 = zero;
            ctx.N = (int)r4_2 < 0;
            ctx.Z = r4_2 == 0u;
            ctx.R4 = r4_2;
            NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 8, ctx.R2);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 12, ctx.R3);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 16, ctx.R1);
            uint r13_5 = ctx.R13;
            uint popAddr = r13_5;
            // R4 and then the saved return address are popped one word at a time, the latter into
            // R3. SP ends where it was at entry.
            ctx.R4 = NTRModern.ARM7.Memory.Read32(popAddr);
            ctx.R13 = r13_5 + 4u;
            uint r13_6 = ctx.R13;
            uint returnPopAddr = r13_6;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(returnPopAddr);
            ctx.R13 = r13_6 + 4u;
            uint r3_3 = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r3_3, (r3_3 & 1u) != 0);
            if ((r3_3 & 0xFFFFFFFEu) != _as)
            {
            // Targets 58735634 to 58735653 throw JumpError.
            if ((r3_3 & 0xFFFFFFFEu) - 58735634u < 20u)
            {
            throw LibRecomp.ARM7.Recomp.JumpError("FUN_03803C10", 58735652u, r3_3);
            }
            uint r14_14 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r3_3);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_14, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r3_3 & 1u) << 5), 0xFF);
            }}
            
            /// <summary>
            /// Saves R3 to R7 and R14, keeps R0 in R4, R1 in R5 and R3 in R6, then branches on R2.
            /// With R2 nonzero, control passes to static_1_03803C5A with the frame still pushed.
            /// With R2 zero, FUN_037FE740 runs and its result replaces R6, then FUN_03803C40
            /// continues with R0 = R4.
            /// </summary>
            static public void FUN_03803C28(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735656u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 58735672 skips the whole first part, including the push, and
            // continues just after FUN_037FE740 returns.
            if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(58735672u)))
            {
            NTRModern.ARM7.Scheduler.Cycles += 12u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735656u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735656u);
            uint r13_7 = ctx.R13;
            uint pushAddr = r13_7 - 24u;
            NTRModern.ARM7.Memory.Write32(pushAddr, ctx.R3);
            NTRModern.ARM7.Memory.Write32(pushAddr + 4, ctx.R4);
            NTRModern.ARM7.Memory.Write32(pushAddr + 8, ctx.R5);
            NTRModern.ARM7.Memory.Write32(pushAddr + 12, ctx.R6);
            NTRModern.ARM7.Memory.Write32(pushAddr + 16, ctx.R7);
            NTRModern.ARM7.Memory.Write32(pushAddr + 20, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddr, 6);
            ctx.R13 = r13_7 - 24u;
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R3;
            uint r2_2 = ctx.R2;
            uint compareValue = 0u;
            // Compares R2 with 0: Z is true only for R2 = 0, and C is always true because every
            // unsigned value is at least 0.
            uint difference = r2_2 - compareValue;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = r2_2 >= compareValue;
            ctx.V = (int)((r2_2 ^ compareValue) & (r2_2 ^ difference)) < 0;
            // bne
            if (ctx.Z == false)
            {
            // This path does not pop the frame here. static_1_03803C5A takes over, and TailJump
            // gets the R14 read before that call.
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            uint r14_15 = ctx.R14;
            Funcs.static_1_03803C5A(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_15, _as);
            return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            ctx.R14 = 58735673u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58735672u);
            Funcs.FUN_037FE740(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735672u))
            {
            return;
            }
            }
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            // R6 takes FUN_037FE740's result, replacing the copy of R3 made above, and R0 is reset
            // to R4, the original R0.
            ctx.R6 = ctx.R0;
            uint r4_3 = ctx.R4;
            uint addend = 0u;
            uint sum = r4_3 + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < r4_3;
            ctx.V = (int)((r4_3 ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            uint r14_16 = ctx.R14;
            Funcs.FUN_03803C40(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_16, _as);
            }}
            
            /// <summary>
            /// Advances the chain walk: R0 = R1, the nonzero word just read by FUN_03803C40, then
            /// FUN_03803C40 is entered again. Each link followed adds two C# frames, so stack depth
            /// grows with chain length.
            /// </summary>
            static public void static_1_03803C3E(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735678u);
            NTRModern.ARM7.Scheduler.Cycles += 2u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735678u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735678u);
            uint r1_3 = ctx.R1;
            uint addend = 0u;
            uint sum = r1_3 + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < r1_3;
            ctx.V = (int)((r1_3 ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            Funcs.FUN_03803C40(ctx);
            }}
            
            /// <summary>
            /// Follows a chain of words starting at R0 until it reaches a word equal to zero, then
            /// stores R5 there. If that word is at R4, FUN_038019DC is called with R0 = R4 + 4. In
            /// both cases FUN_037FE74C then gets R0 = R6, and control ends in FUN_03803C98.
            /// </summary>
            static public void FUN_03803C40(LibRecomp.RecompContext ctx) { unchecked {
            LibRecomp.ARM7.Recomp.NoteEntry(58735680u);
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
            if (LibRecomp.ARM7.Recomp.TakePendingResume(58735698u)) goto L0;
            if (LibRecomp.ARM7.Recomp.TakePendingResume(58735704u)) goto L1;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8u;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58735680u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58735680u);
            // R1 = the word at R0. A nonzero value is taken as the address of the next word, and
            // the walk continues through static_1_03803C3E.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            uint r1_4 = ctx.R1;
            uint compareValue = 0u;
            uint difference = r1_4 - compareValue;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = r1_4 >= compareValue;
            ctx.V = (int)((r1_4 ^ compareValue) & (r1_4 ^ difference)) < 0;
            // bne
            if (ctx.Z == false)
            {
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            uint r14_17 = ctx.R14;
            Funcs.static_1_03803C3E(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_17, _as);
            return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            // Stores R5 into the zero word that ended the walk, then compares R0 with R4. When the
            // method was entered from FUN_03803C28 with R0 = R4, unequal means at least one link
            // was followed.
            NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R5);
            uint registerDifference = ctx.R0 - ctx.R4;
            ctx.Z = registerDifference == 0u;
            // bne
            if (ctx.Z == false)
            {
            // In the unequal case only the branch cost is charged, and FUN_038019DC is skipped.
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            }
            else
            {
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            uint r4_4 = ctx.R4;
            // For example, R4 = 0x02000000 gives R0 = 0x02000004. C would be set only if R4 were
            // within 4 of 0xFFFFFFFF.
            uint addend1 = 4u;
            uint sum1 = r4_4 + addend1;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0u;
            ctx.C = sum1 < r4_4;
            ctx.V = (int)((r4_4 ^ sum1) & (addend1 ^ sum1)) < 0;
            ctx.R0 = sum1;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            ctx.R14 = 58735699u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58735698u);
            Funcs.FUN_038019DC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735698u))
            {
            return;
            }
            }
            // Both branches meet at L0, and a resume after FUN_038019DC re-enters here. R0 = R6 is
            // passed to FUN_037FE74C.
            L0:
            NTRModern.ARM7.Scheduler.Cycles += 6u;
            uint r6_2 = ctx.R6;
            uint addend2 = 0u;
            uint sum2 = r6_2 + addend2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0u;
            ctx.C = sum2 < r6_2;
            ctx.V = (int)((r6_2 ^ sum2) & (addend2 ^ sum2)) < 0;
            ctx.R0 = sum2;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            ctx.R14 = 58735705u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58735704u);
            Funcs.FUN_037FE74C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58735704u))
            {
            return;
            }
            L1:
            NTRModern.ARM7.Scheduler.Cycles += 2u;
            NTRModern.ARM7.Scheduler.Cycles += 4u;
            uint r14_18 = ctx.R14;
            Funcs.FUN_03803C98(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14_18, _as);
            }}
        }
    }
}
