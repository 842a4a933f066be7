/*
 * Emulated ARM7 routines, with every register and flag held in the shared RecompContext and the
 * stack held in Memory. FUN_027EB2D0 runs 105 passes that pair FUN_027F5840 with FUN_027EB16C,
 * then makes one last FUN_027EB16C call. FUN_027EB338 runs a 16-step loop and reads counts and a
 * packed halfword from a record. It then enters one of two loops built as chains of tail calls:
 * static_2_027EB410 with FUN_027EB444, or static_2_027EB450, static_2_027EB45C and FUN_027EB498.
 * Both chains end in FUN_027EB4A0, which pops the frame FUN_027EB338 pushed, so these helpers work
 * on registers and stack slots set up earlier rather than on arguments. Each block charges cycles
 * to Scheduler.Cycles, and each call records its return address so an interrupted run can resume
 * at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EB2D0(RecompContext ctx)
        {
            NoteEntry(0x027EB2D0);
            // Entry return address with the Thumb bit cleared; the epilogue compares the popped LR
            // with it to choose between a plain return and an indirect jump.
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            // With a resume pending, execution jumps straight to the label after the call whose
            // return address matches, skipping the prologue because the frame is already on the
            // emulated stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027EB2F4)) goto L0;
                if (TakePendingResume(0x027EB304)) goto L1;
                if (TakePendingResume(0x027EB310)) goto L2;
                if (TakePendingResume(0x027EB32C)) goto L3;
            }
            // A block's cost is charged before it runs; once Cycles reaches NextEvent,
            // HandleEvents runs first.
            Scheduler.Cycles += 80;
            NoteBlock(ctx, 0x027EB2D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB2D0);
            // Emulated push of R3–R7 and LR: six words stored upward from SP-24, lowest register
            // at the lowest address, then SP lowered by 24, with SequentialSaving refunding the
            // cost of the sequential writes.
            uint r13_before_push = ctx.R13;
            uint addr = r13_before_push - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(addr, 6);
            ctx.R13 = r13_before_push - 24;
            // R0 is loaded from the literal word at 0x027EB334, so the halfword 0x100 is stored at
            // the address held there, not at 0x027EB334 itself.
            ctx.R0 = Word(0x027EB334);
            ctx.R1 = 0x100;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // R6 is the loop counter and the word at SP is a scratch slot zeroed here; it is the
            // slot that saved R3, so the final pop reloads R3 from whatever was last written
            // there.
            ctx.R6 = 0;
            Memory.Write32(ctx.R13, ctx.R6);
            // R7 is the first argument for FUN_027F5840 (100, then 101, and so on), R5 the fixed
            // second argument 1, and R4 the scratch slot's address as the third.
            ctx.R7 = 0x64;
            ctx.R4 = ctx.R13;
            ctx.R5 = 0x1;
        L0:
            Scheduler.Cycles += 16;
            NoteBlock(ctx, 0x027EB2F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB2F4);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 22;
            // Every call uses the same pattern: LR is set to the return address and the call is
            // recorded with PushActiveCall. Afterwards, an unwind that cannot resume here ends
            // this method. That return address is also the key TakePendingResume checks at entry.
            ctx.R14 = 0x027EB304;
            PushActiveCall(0x027EB304);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB304)) return;
        L1:
            Scheduler.Cycles += 14;
            // The scratch word at SP goes to FUN_027EB16C in R1, with the counter R6 in R0.
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB310;
            PushActiveCall(0x027EB310);
            Funcs.FUN_027EB16C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB310)) return;
        L2:
            Scheduler.Cycles += 16;
            // The counter advances before the compare, so R6 runs 0..104 and the body runs 105
            // times; R7 moves in step, reaching 204 on the last pass.
            ctx.R6 += 0x1;
            {
                // Emulated CMP R6, #105: C is set when no borrow occurs, that is R6 >= 105
                // unsigned, and only C is used below.
                uint _c1_a = ctx.R6;
                uint _c1_b = 105U;
                uint _c1_r = (uint)(_c1_a - _c1_b);
                ctx.N = ((int)(_c1_r) < 0);
                ctx.Z = (_c1_r == 0);
                ctx.C = (_c1_a >= _c1_b);
                ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
            }
            ctx.R7 += 0x1;
            // Carry clear (R6 < 105) loops back to L0; after the pass with R6 = 104 it becomes
            // 105, C sets and the loop ends.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L0;
            }
            Scheduler.Cycles += 12;
            // One final FUN_027EB16C call with fixed arguments 0x5A and 2.
            ctx.R0 = 0x5A;
            ctx.R1 = 0x2;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB32C;
            PushActiveCall(0x027EB32C);
            Funcs.FUN_027EB16C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB32C)) return;
        L3:
            Scheduler.Cycles += 10;
            // Emulated pop of R3–R7 and LR from the six words at SP, then SP raised by 24, undoing
            // the prologue.
            uint r13_before_pop = ctx.R13;
            uint addr2 = r13_before_pop;
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4);
            ctx.R5 = Memory.Read32(addr2 + 8);
            ctx.R6 = Memory.Read32(addr2 + 12);
            ctx.R7 = Memory.Read32(addr2 + 16);
            ctx.R14 = Memory.Read32(addr2 + 20);
            Scheduler.Cycles -= SequentialSaving(addr2, 6);
            ctx.R13 = r13_before_pop + 24;
            uint _pop_target2 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_pop_target2, (_pop_target2 & 1U) != 0);
            // A popped target equal to the entry LR is a normal return. A target at the loop head
            // re-enters the loop. Any other target in 0x027EB2D2..0x027EB333 raises JumpError, and
            // anything else goes through IndirectJump and TailJump.
            if ((_pop_target2 & 0xFFFFFFFEU) != _r2_in_aligned)
            {
                if ((_pop_target2 & 0xFFFFFFFEU) == 0x027EB2F4)
                {
                    goto L0;
                }
                // Unsigned subtraction makes addresses below 0x027EB2D2 wrap to large values, so
                // one compare checks both ends of the range.
                if (((_pop_target2 & 0xFFFFFFFEU) - (uint)0x027EB2D2U) < 0x62U)
                {
                    throw JumpError("FUN_027EB2D0", 0x027EB330U, _pop_target2);
                }
                uint _lrv_027EB2D0 = ctx.R14;
                IndirectJump(ctx, _pop_target2);
                TailJump(ctx, _lrv_027EB2D0, _r2_in_aligned);
            }
            // CPSR bit 5, the Thumb state flag, is copied from bit 0 of the popped LR.
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x00000001U) << 5)),
                0xFF);
        }

        public static void FUN_027EB338(RecompContext ctx)
        {
            NoteEntry(0x027EB338);
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027EB364)) goto L0;
                if (TakePendingResume(0x027EB378)) goto L1;
                if (TakePendingResume(0x027EB400)) goto L2;
            }
            Scheduler.Cycles += 78;
            NoteBlock(ctx, 0x027EB338);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB338);
            // Pushes R1–R9 and LR, ten words (40 bytes) starting at SP-40.
            uint r13_before_push = ctx.R13;
            uint addr = r13_before_push - 40;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4, ctx.R2);
            Memory.Write32(addr + 8, ctx.R3);
            Memory.Write32(addr + 12, ctx.R4);
            Memory.Write32(addr + 16, ctx.R5);
            Memory.Write32(addr + 20, ctx.R6);
            Memory.Write32(addr + 24, ctx.R7);
            Memory.Write32(addr + 28, ctx.R8);
            Memory.Write32(addr + 32, ctx.R9);
            Memory.Write32(addr + 36, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(addr, 10);
            ctx.R13 = r13_before_push - 40;
            // Double indirection: the literal at 0x027EB4A8 holds a pointer, and the word it
            // points to is the base; R4 ends up as base + 0x1FC + 0x400 = base + 0x5FC, the record
            // read after the first loop.
            ctx.R0 = Word(0x027EB4A8);
            ctx.R9 = 0x0;
            ctx.R0 = Word(ctx.R0);
            // R5 comes from the literal at 0x027EB4AC and is indexed below as a table of
            // halfwords, two bytes per step.
            ctx.R5 = Word(0x027EB4AC);
            ctx.R0 = ctx.R0 + 0x1FC;
            // The scratch word at SP (the slot that saved R1) starts at zero; R6 stays 0, R7 holds
            // its address and R8 = 2 is the fixed second argument for the first loop.
            Memory.Write32(ctx.R13, ctx.R9);
            ctx.R6 = ctx.R9;
            ctx.R4 = ctx.R0 + 0x400;
            ctx.R7 = ctx.R13;
            ctx.R8 = 0x2;
        L0:
            Scheduler.Cycles += 20;
            NoteBlock(ctx, 0x027EB364);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB364);
            // The first argument is 0x44 + 2*R9, so the 16 passes use 0x44, 0x46, ... 0x62; R9 = 3
            // gives 0x4A.
            ctx.R0 = ctx.R9 << 1;
            ctx.R1 = ctx.R8;
            ctx.R2 = ctx.R7;
            ctx.R0 = ctx.R0 + 0x44;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB378;
            PushActiveCall(0x027EB378);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB378)) return;
        L1:
            Scheduler.Cycles += 54;
            ctx.R0 = ctx.R9 << 1;
            // The table entry at R5 + 2*R9 is read before R9 increments, then offset by 0x4800000
            // + 0x8000 = 0x4808000 to form the address that receives the low 16 bits of the
            // scratch word; R9 = 0 with entry 0x10 writes to 0x4808010.
            ctx.R0 = Halfword(ctx.R5 + ctx.R0);
            ctx.R9 += 0x1;
            ctx.R0 = ctx.R0 + 0x4800000;
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = ctx.R0 + 0x8000;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            {
                // Emulated CMP R9, #16 after the increment: the loop repeats while R9 < 16, giving
                // passes for R9 = 0..15.
                uint _c1_a = ctx.R9;
                uint _c1_b = 16U;
                uint _c1_r = (uint)(_c1_a - _c1_b);
                ctx.N = ((int)(_c1_r) < 0);
                ctx.Z = (_c1_r == 0);
                ctx.C = (_c1_a >= _c1_b);
                ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L0;
            }
            Scheduler.Cycles += 138;
            // Builds a halfword from the one at R4+2: bits 7 and up move up one place and the low
            // seven bits stay, leaving bit 7 clear; 0x0185 gives R2 = 3 and 0x0305. SP+4 first
            // gets only the shifted part, then the final value, which is also stored as a halfword
            // at the address from the literal at 0x027EB4B0.
            ctx.R1 = Halfword(ctx.R4 + 0x2);
            ctx.R0 = Word(0x027EB4B0);
            ctx.R2 = ctx.R1 >>> 0x7;
            ctx.R1 = (ctx.R2 << 0x8);
            Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            ctx.R1 = Halfword(ctx.R4 + 0x2);
            // R7 = 0xCE is the first argument for the calls in whichever loop follows, and it
            // advances as that loop runs.
            ctx.R7 = 0xCE;
            ctx.R1 = ctx.R1 & 0x7F;
            ctx.R1 = ctx.R1 | ctx.R2 << 0x8;
            Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // R9 becomes ((low seven bits of the halfword at R4+2) + 7) / 8, a round-up divide by
            // 8. The shifted correction term is 0 here because R2 is at most 0x7F + 7 = 134. For
            // example, 0x05 gives 12 >> 3 = 1, and 0x10 gives 23 >> 3 = 2.
            ctx.R0 = Halfword(ctx.R4 + 0x2);
            ctx.R1 = Halfword(ctx.R4 + 0x0);
            ctx.R0 = ctx.R0 & 0x7F;
            ctx.R2 = ctx.R0 + 0x7;
            ctx.R0 = (uint)((int)ctx.R2 >> 2);
            ctx.R0 = ctx.R2 + (ctx.R0 >>> 0x1D);
            // R8, the halfword at R4+4, is the pass count for whichever loop runs next.
            ctx.R8 = Halfword(ctx.R4 + 0x4);
            {
                // The halfword at R4 compared with 3 picks the path: not equal goes to
                // static_2_027EB450 and its loop; equal makes one FUN_027F5840 call and then runs
                // the loop through FUN_027EB444.
                uint _c1_a = ctx.R1;
                uint _c1_b = 0x3U;
                uint _c1_r = (uint)(_c1_a - _c1_b);
                ctx.N = ((int)(_c1_r) < 0);
                ctx.Z = (_c1_r == 0);
                ctx.C = (_c1_a >= _c1_b);
                ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
            }
            ctx.R9 = (uint)((int)ctx.R0 >> 0x3);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint _lrv_027EB338 = ctx.R14;
                // The chain started here finishes the function, ending in FUN_027EB4A0's pop, so
                // this method returns straight after.
                Funcs.static_2_027EB450(ctx);
                TailJump(ctx, _lrv_027EB338, _r2_in_aligned);
                return;
            }
            Scheduler.Cycles += 16;
            // One call with R0 = R8 + 0xCE, R1 = 1 and R2 = R4 + 8 before the equal-path loop.
            ctx.R0 = ctx.R8 + 0xCE;
            ctx.R2 = ctx.R4 + 0x8;
            ctx.R1 = 0x1;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB400;
            PushActiveCall(0x027EB400);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB400)) return;
        L2:
            Scheduler.Cycles += 16;
            // Loop state for static_2_027EB410: R9 counts from 0, R4 points at the scratch word at
            // SP+4, R5 = 1, while R7 still holds 0xCE and R8 the count.
            ctx.R9 = 0x0;
            ctx.R4 = ctx.R13 + 0x4;
            ctx.R5 = 0x1;
            Scheduler.Cycles += 22;
            uint _lrv_027EB410 = ctx.R14;
            // Entering at the loop test means R8 = 0 goes straight to the epilogue.
            Funcs.FUN_027EB444(ctx);
            TailJump(ctx, _lrv_027EB410, _r2_in_aligned);
        }

        /// <summary>
        /// Loop body of the equal path, entered from FUN_027EB444 while R9 &lt; R8; it relies on
        /// R4–R9 set by FUN_027EB338 and on that function's stack frame.
        /// </summary>
        public static void static_2_027EB410(RecompContext ctx)
        {
            NoteEntry(0x027EB410);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027EB424)) goto L0;
                if (TakePendingResume(0x027EB43C)) goto L1;
            }
            Scheduler.Cycles += 34;
            NoteBlock(ctx, 0x027EB410);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB410);
            // The scratch word at SP+4 is cleared from R6 (0) before its address goes to
            // FUN_027F5840 in R2, with R0 = R7 and R1 = 1.
            Memory.Write32(ctx.R13 + 0x4, ctx.R6);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB424;
            PushActiveCall(0x027EB424);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB424)) return;
        L0:
            Scheduler.Cycles += 40;
            // The scratch word is combined with (R9 << 8) + 0x50000, stored back, and passed to
            // FUN_027EB19C in R0; R9 = 2 with a word of 0x3C gives 0x5023C.
            ctx.R0 = ctx.R9 << 0x8;
            ctx.R1 = Word(ctx.R13 + 0x4);
            ctx.R0 = ctx.R0 + 0x50000;
            ctx.R0 = ctx.R1 | ctx.R0;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB43C;
            PushActiveCall(0x027EB43C);
            Funcs.FUN_027EB19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB43C)) return;
        L1:
            Scheduler.Cycles += 8;
            // R9 and R7 step together, so pass i uses R7 = 0xCE + i; control then returns to the
            // test in FUN_027EB444.
            ctx.R9 += 0x1;
            ctx.R7 += 0x1;
            Funcs.FUN_027EB444(ctx);
        }

        public static void FUN_027EB444(RecompContext ctx)
        {
            NoteEntry(0x027EB444);
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x027EB444);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB444);
            {
                // Emulated unsigned CMP R9, R8: while R9 < R8 another pass runs, otherwise the
                // frame is popped; R8 = 3 gives passes with R9 = 0, 1, 2.
                uint _c1_a = ctx.R9;
                uint _c1_b = ctx.R8;
                uint _c1_r = (uint)(_c1_a - _c1_b);
                ctx.N = ((int)(_c1_r) < 0);
                ctx.Z = (_c1_r == 0);
                ctx.C = (_c1_a >= _c1_b);
                ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _lrv_027EB498 = ctx.R14;
                Funcs.static_2_027EB410(ctx);
                TailJump(ctx, _lrv_027EB498, _r2_in_aligned);
                return;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            uint _lrv_027EB4A0 = ctx.R14;
            Funcs.FUN_027EB4A0(ctx);
            TailJump(ctx, _lrv_027EB4A0, _r2_in_aligned);
        }

        public static void static_2_027EB450(RecompContext ctx)
        {
            NoteEntry(0x027EB450);
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            Scheduler.Cycles += 26;
            NoteBlock(ctx, 0x027EB450);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB450);
            // Not-equal path setup: the scratch word at SP+4 is zeroed from R6 and R5 takes its
            // address, while R7 = 0xCE, R9 (the round-up count) and R8 (the pass count) carry
            // over.
            Memory.Write32(ctx.R13 + 0x4, ctx.R6);
            ctx.R5 = ctx.R13 + 0x4;
            Scheduler.Cycles += 22;
            uint _lrv_027EB4B4 = ctx.R14;
            // Entering at the loop test in FUN_027EB498 means R8 = 0 skips the loop.
            Funcs.FUN_027EB498(ctx);
            TailJump(ctx, _lrv_027EB4B4, _r2_in_aligned);
        }

        public static void static_2_027EB45C(RecompContext ctx)
        {
            NoteEntry(0x027EB45C);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027EB46C)) goto L0;
                if (TakePendingResume(0x027EB474)) goto L1;
            }
            Scheduler.Cycles += 16;
            NoteBlock(ctx, 0x027EB45C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB45C);
            // FUN_027F5840 gets R0 = R7, R1 = R9 and R2 = the scratch word's address; the word
            // then read from SP+4 goes to FUN_027EB19C.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R9;
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB46C;
            PushActiveCall(0x027EB46C);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB46C)) return;
        L0:
            Scheduler.Cycles += 10;
            ctx.R0 = Word(ctx.R13 + 0x4);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EB474;
            PushActiveCall(0x027EB474);
            Funcs.FUN_027EB19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EB474)) return;
        L1:
            Scheduler.Cycles += 38;
            // R8 counts down, and R7 advances by R9 each pass, so R9 = 2 and R8 = 3 give passes
            // starting at 0xCE, 0xD0 and 0xD2.
            ctx.R0 = Halfword(ctx.R4);
            ctx.R8 -= 0x1;
            {
                uint _s1_a = ctx.R0;
                uint _s1_b = 0x2U;
                uint _s1_r = (uint)(_s1_a - _s1_b);
                ctx.N = ((int)(_s1_r) < 0);
                ctx.Z = (_s1_r == 0);
                ctx.C = (_s1_a >= _s1_b);
                ctx.V = ((int)(((_s1_a ^ _s1_b) & (_s1_a ^ _s1_r))) < 0);
            }
            // The next steps emulate ARM conditional execution: each runs only while Z is still
            // set, and the compare with 9 can clear Z and cancel the rest; the add to R7 between
            // them is unconditional and leaves the flags alone.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R1 = Word(ctx.R13 + 0x4);
            }
            ctx.R7 = ctx.R7 + ctx.R9;
            if (ctx.Z)
            {
                ctx.R0 = ctx.R1 >>> 0x12;
            }
            // The word is stored only when the halfword at R4 is 2 and bits 18–31 of the scratch
            // word equal 9; the mask 0xFFFF83FF then clears bits 10–14 before the store to R4+0xC.
            if (ctx.Z)
            {
                {
                    uint _c1_a = ctx.R0;
                    uint _c1_b = 0x9U;
                    uint _c1_r = (uint)(_c1_a - _c1_b);
                    ctx.N = ((int)(_c1_r) < 0);
                    ctx.Z = (_c1_r == 0);
                    ctx.C = (_c1_a >= _c1_b);
                    ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
                }
            }
            if (ctx.Z)
            {
                ctx.R0 = ctx.R1 & 0xFFFF83FF;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R4 + 0xC, ctx.R0);
            }
            // Back to the count test.
            Funcs.FUN_027EB498(ctx);
        }

        public static void FUN_027EB498(RecompContext ctx)
        {
            NoteEntry(0x027EB498);
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x027EB498);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB498);
            {
                // Emulated CMP R8, #0: a nonzero count runs another pass of static_2_027EB45C, and
                // zero goes to the epilogue.
                uint _c1_a = ctx.R8;
                uint _c1_b = 0x0U;
                uint _c1_r = (uint)(_c1_a - _c1_b);
                ctx.N = ((int)(_c1_r) < 0);
                ctx.Z = (_c1_r == 0);
                ctx.C = (_c1_a >= _c1_b);
                ctx.V = ((int)(((_c1_a ^ _c1_b) & (_c1_a ^ _c1_r))) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint _lrv_027EB4A0 = ctx.R14;
                Funcs.static_2_027EB45C(ctx);
                TailJump(ctx, _lrv_027EB4A0, _r2_in_aligned);
                return;
            }
            Funcs.FUN_027EB4A0(ctx);
        }

        /// <summary>
        /// Shared epilogue for both loops of FUN_027EB338: it pops R1–R9 and LR from the 40-byte
        /// frame that function pushed, so SP must be where the push left it.
        /// </summary>
        public static void FUN_027EB4A0(RecompContext ctx)
        {
            NoteEntry(0x027EB4A0);
            uint _r2_in_aligned = (ctx.R14 & 0xFFFFFFFE);
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x027EB4A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EB4A0);
            uint r13_before_pop = ctx.R13;
            uint addr = r13_before_pop;
            // R1 is reloaded from the slot used as the scratch word during the first loop, and R2
            // from SP+4, the scratch word of the later loops.
            ctx.R1 = Memory.Read32(addr);
            ctx.R2 = Memory.Read32(addr + 4);
            ctx.R3 = Memory.Read32(addr + 8);
            ctx.R4 = Memory.Read32(addr + 12);
            ctx.R5 = Memory.Read32(addr + 16);
            ctx.R6 = Memory.Read32(addr + 20);
            ctx.R7 = Memory.Read32(addr + 24);
            ctx.R8 = Memory.Read32(addr + 28);
            ctx.R9 = Memory.Read32(addr + 32);
            ctx.R14 = Memory.Read32(addr + 36);
            Scheduler.Cycles -= SequentialSaving(addr, 10);
            ctx.R13 = r13_before_pop + 40;
            uint _pop_target3 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_pop_target3, (_pop_target3 & 1U) != 0);
            // Same return handling as FUN_027EB2D0 but with no loop-head case; popped targets in
            // 0x027EB4A2..0x027EB4A7 raise JumpError.
            if ((_pop_target3 & 0xFFFFFFFEU) != _r2_in_aligned)
            {
                if (((_pop_target3 & 0xFFFFFFFEU) - (uint)0x027EB4A2U) < 0x6U)
                {
                    throw JumpError("FUN_027EB4A0", 0x027EB4A4U, _pop_target3);
                }
                uint _lrv_027EB4A0 = ctx.R14;
                IndirectJump(ctx, _pop_target3);
                TailJump(ctx, _lrv_027EB4A0, _r2_in_aligned);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x00000001U) << 5)),
                0xFF);
        }
    }
}
