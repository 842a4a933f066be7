/*
 * Steps a table of 20-byte rows held in the block that R0 points to (kept in R4), with the word at
 * R4+16 as the phase. In phase 0 it walks the current table, makes one call per row chosen by the
 * row's type word, makes a call for the selected row and moves to phase 1 within the same call. In
 * phase 1 it tests bits of three halfwords at fixed addresses to move the selection, push or pop a
 * table level, return a row's word, or add a signed step to a value bound to the row within its
 * limits. The current table is the pointer at R4+32 + 4 × (word at R4+20), the selection is the
 * word at R4+28, and the row count found in phase 0 stays at R4+24, which the selection wrap reads
 * later. Every row call gets the multiplier R7 (10 or 13, picked by the word at R4+12) and R7 × a
 * row index, plus stack words at SP+0 to SP+12. Apart from the unwind returns and the thrown
 * dispatch errors, all paths leave through loc_0205BA3A, which returns the word at SP+36: 0 unless
 * a returning row was confirmed.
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
        /// Expects R0 to point at the block and R14 to hold the guest return address. The frame
        /// uses 20 bytes of saved registers plus 572 bytes of locals, 592 in all. Guest registers
        /// and flags live in ctx, so callees see and change the same R0-R14 this code uses, and the
        /// result comes back in ctx.R0.
        /// </summary>
        public static void FUN_0205B448(RecompContext ctx)
        {
            // Guest address of the entry. Every loc_ label below is named after the guest address
            // of the block it stands for, and the same numbers are used for cycle charges, event
            // checks and resume points.
            const uint addr = 0x0205B448U;
            Recomp.NoteEntry(addr);
            // Bit 0 of R14 flags a Thumb return. It is cleared so that the exit can compare the
            // popped return word with this value, and take the plain return path only when both
            // name the same address.
            uint __returnAddr = ctx.R14 & ~1u;
            // Assigned only by the POP at the exit, with bit 0 kept, because both the jump-cycle
            // charge and the CPSR write at the end read that bit.
            uint __resumeAddr;
            // When the function is re-entered to finish an interrupted run, each check below
            // offers one label address in turn, and the first one taken jumps straight to that
            // label, skipping the prologue. The frame and registers must then already be as they
            // were at that point, since nothing on this path rebuilds them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205B46Au)) goto loc_0205B46A;
                if (Recomp.TakePendingResume(0x0205B46Eu)) goto loc_0205B46E;
                if (Recomp.TakePendingResume(0x0205B47Cu)) goto loc_0205B47C;
                if (Recomp.TakePendingResume(0x0205B47Eu)) goto loc_0205B47E;
                if (Recomp.TakePendingResume(0x0205B48Au)) goto loc_0205B48A;
                if (Recomp.TakePendingResume(0x0205B48Eu)) goto loc_0205B48E;
                if (Recomp.TakePendingResume(0x0205B496u)) goto loc_0205B496;
                if (Recomp.TakePendingResume(0x0205B4B8u)) goto loc_0205B4B8;
                if (Recomp.TakePendingResume(0x0205B4D2u)) goto loc_0205B4D2;
                if (Recomp.TakePendingResume(0x0205B4DEu)) goto loc_0205B4DE;
                if (Recomp.TakePendingResume(0x0205B4E0u)) goto loc_0205B4E0;
                if (Recomp.TakePendingResume(0x0205B4E8u)) goto loc_0205B4E8;
                if (Recomp.TakePendingResume(0x0205B4F4u)) goto loc_0205B4F4;
                if (Recomp.TakePendingResume(0x0205B4F6u)) goto loc_0205B4F6;
                if (Recomp.TakePendingResume(0x0205B4FAu)) goto loc_0205B4FA;
                if (Recomp.TakePendingResume(0x0205B4FEu)) goto loc_0205B4FE;
                if (Recomp.TakePendingResume(0x0205B50Au)) goto loc_0205B50A;
                if (Recomp.TakePendingResume(0x0205B516u)) goto loc_0205B516;
                if (Recomp.TakePendingResume(0x0205B51Au)) goto loc_0205B51A;
                if (Recomp.TakePendingResume(0x0205B51Cu)) goto loc_0205B51C;
                if (Recomp.TakePendingResume(0x0205B52Au)) goto loc_0205B52A;
                if (Recomp.TakePendingResume(0x0205B538u)) goto loc_0205B538;
                if (Recomp.TakePendingResume(0x0205B548u)) goto loc_0205B548;
                if (Recomp.TakePendingResume(0x0205B558u)) goto loc_0205B558;
                if (Recomp.TakePendingResume(0x0205B55Au)) goto loc_0205B55A;
                if (Recomp.TakePendingResume(0x0205B560u)) goto loc_0205B560;
                if (Recomp.TakePendingResume(0x0205B562u)) goto loc_0205B562;
                if (Recomp.TakePendingResume(0x0205B57Au)) goto loc_0205B57A;
                if (Recomp.TakePendingResume(0x0205B57Eu)) goto loc_0205B57E;
                if (Recomp.TakePendingResume(0x0205B580u)) goto loc_0205B580;
                if (Recomp.TakePendingResume(0x0205B5A6u)) goto loc_0205B5A6;
                if (Recomp.TakePendingResume(0x0205B5ACu)) goto loc_0205B5AC;
                if (Recomp.TakePendingResume(0x0205B5AEu)) goto loc_0205B5AE;
                if (Recomp.TakePendingResume(0x0205B5C6u)) goto loc_0205B5C6;
                if (Recomp.TakePendingResume(0x0205B5CAu)) goto loc_0205B5CA;
                if (Recomp.TakePendingResume(0x0205B5CCu)) goto loc_0205B5CC;
                if (Recomp.TakePendingResume(0x0205B5F4u)) goto loc_0205B5F4;
                if (Recomp.TakePendingResume(0x0205B5FAu)) goto loc_0205B5FA;
                if (Recomp.TakePendingResume(0x0205B610u)) goto loc_0205B610;
                if (Recomp.TakePendingResume(0x0205B61Cu)) goto loc_0205B61C;
                if (Recomp.TakePendingResume(0x0205B620u)) goto loc_0205B620;
                if (Recomp.TakePendingResume(0x0205B638u)) goto loc_0205B638;
                if (Recomp.TakePendingResume(0x0205B63Eu)) goto loc_0205B63E;
                if (Recomp.TakePendingResume(0x0205B668u)) goto loc_0205B668;
                if (Recomp.TakePendingResume(0x0205B670u)) goto loc_0205B670;
                if (Recomp.TakePendingResume(0x0205B688u)) goto loc_0205B688;
                if (Recomp.TakePendingResume(0x0205B6A0u)) goto loc_0205B6A0;
                if (Recomp.TakePendingResume(0x0205B6A2u)) goto loc_0205B6A2;
                if (Recomp.TakePendingResume(0x0205B6BCu)) goto loc_0205B6BC;
                if (Recomp.TakePendingResume(0x0205B6BEu)) goto loc_0205B6BE;
                if (Recomp.TakePendingResume(0x0205B6D6u)) goto loc_0205B6D6;
                if (Recomp.TakePendingResume(0x0205B6DCu)) goto loc_0205B6DC;
                if (Recomp.TakePendingResume(0x0205B6ECu)) goto loc_0205B6EC;
                if (Recomp.TakePendingResume(0x0205B6EEu)) goto loc_0205B6EE;
                if (Recomp.TakePendingResume(0x0205B710u)) goto loc_0205B710;
                if (Recomp.TakePendingResume(0x0205B72Au)) goto loc_0205B72A;
                if (Recomp.TakePendingResume(0x0205B73Au)) goto loc_0205B73A;
                if (Recomp.TakePendingResume(0x0205B756u)) goto loc_0205B756;
                if (Recomp.TakePendingResume(0x0205B762u)) goto loc_0205B762;
                if (Recomp.TakePendingResume(0x0205B790u)) goto loc_0205B790;
                if (Recomp.TakePendingResume(0x0205B79Au)) goto loc_0205B79A;
                if (Recomp.TakePendingResume(0x0205B7A0u)) goto loc_0205B7A0;
                if (Recomp.TakePendingResume(0x0205B7A2u)) goto loc_0205B7A2;
                if (Recomp.TakePendingResume(0x0205B7A6u)) goto loc_0205B7A6;
                if (Recomp.TakePendingResume(0x0205B7AEu)) goto loc_0205B7AE;
                if (Recomp.TakePendingResume(0x0205B7B4u)) goto loc_0205B7B4;
                if (Recomp.TakePendingResume(0x0205B7B8u)) goto loc_0205B7B8;
                if (Recomp.TakePendingResume(0x0205B7BCu)) goto loc_0205B7BC;
                if (Recomp.TakePendingResume(0x0205B7C2u)) goto loc_0205B7C2;
                if (Recomp.TakePendingResume(0x0205B7DAu)) goto loc_0205B7DA;
                if (Recomp.TakePendingResume(0x0205B7F6u)) goto loc_0205B7F6;
                if (Recomp.TakePendingResume(0x0205B7FCu)) goto loc_0205B7FC;
                if (Recomp.TakePendingResume(0x0205B7FEu)) goto loc_0205B7FE;
                if (Recomp.TakePendingResume(0x0205B820u)) goto loc_0205B820;
                if (Recomp.TakePendingResume(0x0205B844u)) goto loc_0205B844;
                if (Recomp.TakePendingResume(0x0205B84Eu)) goto loc_0205B84E;
                if (Recomp.TakePendingResume(0x0205B850u)) goto loc_0205B850;
                if (Recomp.TakePendingResume(0x0205B860u)) goto loc_0205B860;
                if (Recomp.TakePendingResume(0x0205B862u)) goto loc_0205B862;
                if (Recomp.TakePendingResume(0x0205B872u)) goto loc_0205B872;
                if (Recomp.TakePendingResume(0x0205B874u)) goto loc_0205B874;
                if (Recomp.TakePendingResume(0x0205B898u)) goto loc_0205B898;
                if (Recomp.TakePendingResume(0x0205B8A2u)) goto loc_0205B8A2;
                if (Recomp.TakePendingResume(0x0205B8A4u)) goto loc_0205B8A4;
                if (Recomp.TakePendingResume(0x0205B8B6u)) goto loc_0205B8B6;
                if (Recomp.TakePendingResume(0x0205B8D4u)) goto loc_0205B8D4;
                if (Recomp.TakePendingResume(0x0205B8DEu)) goto loc_0205B8DE;
                if (Recomp.TakePendingResume(0x0205B8E0u)) goto loc_0205B8E0;
                if (Recomp.TakePendingResume(0x0205B8E2u)) goto loc_0205B8E2;
                if (Recomp.TakePendingResume(0x0205B8F2u)) goto loc_0205B8F2;
                if (Recomp.TakePendingResume(0x0205B91Cu)) goto loc_0205B91C;
                if (Recomp.TakePendingResume(0x0205B926u)) goto loc_0205B926;
                if (Recomp.TakePendingResume(0x0205B928u)) goto loc_0205B928;
                if (Recomp.TakePendingResume(0x0205B93Cu)) goto loc_0205B93C;
                if (Recomp.TakePendingResume(0x0205B966u)) goto loc_0205B966;
                if (Recomp.TakePendingResume(0x0205B970u)) goto loc_0205B970;
                if (Recomp.TakePendingResume(0x0205B972u)) goto loc_0205B972;
                if (Recomp.TakePendingResume(0x0205B986u)) goto loc_0205B986;
                if (Recomp.TakePendingResume(0x0205B9A4u)) goto loc_0205B9A4;
                if (Recomp.TakePendingResume(0x0205B9AEu)) goto loc_0205B9AE;
                if (Recomp.TakePendingResume(0x0205B9B0u)) goto loc_0205B9B0;
                if (Recomp.TakePendingResume(0x0205B9B4u)) goto loc_0205B9B4;
                if (Recomp.TakePendingResume(0x0205B9C0u)) goto loc_0205B9C0;
                if (Recomp.TakePendingResume(0x0205B9C6u)) goto loc_0205B9C6;
                if (Recomp.TakePendingResume(0x0205B9D8u)) goto loc_0205B9D8;
                if (Recomp.TakePendingResume(0x0205B9F0u)) goto loc_0205B9F0;
                if (Recomp.TakePendingResume(0x0205B9FCu)) goto loc_0205B9FC;
                if (Recomp.TakePendingResume(0x0205BA02u)) goto loc_0205BA02;
                if (Recomp.TakePendingResume(0x0205BA14u)) goto loc_0205BA14;
                if (Recomp.TakePendingResume(0x0205BA3Au)) goto loc_0205BA3A;
            }
            // Fetch cycles are charged per group of instructions, keyed by the 0x20-aligned
            // address of the range the group sits in: here 12 in the range at 0x0205B440 and 2 in
            // the range at 0x0205B460. Every block below repeats this pattern, adding JumpCycles
            // whenever control moves to another label.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B440u, 12, true)
                              + CPUTiming.FetchCycles(0x0205B460u, 2, true);
            // The block is recorded, and if the cycle count has reached the next scheduled event,
            // events run before any guest instruction of the block. Loop heads and join points
            // below repeat this pair, so a long loop cannot run on past an event.
            Recomp.NoteBlock(ctx, 0x0205B448u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B448u);
            // PUSH {r4, r5, r6, r7, lr}
            {
                // Frame layout after the push is R4 at SP, R5 at SP+4, R6 at SP+8, R7 at SP+12 and
                // the return address at SP+16. The POP at loc_0205BA3A reads the same five words
                // back in this order, so the two must stay in step. SequentialSaving for the five
                // words is taken off the cycle count.
                uint _sp = ctx.R13 - 20u;
                Memory.Write32(_sp + 0u, ctx.R4);
                Memory.Write32(_sp + 4u, ctx.R5);
                Memory.Write32(_sp + 8u, ctx.R6);
                Memory.Write32(_sp + 12u, ctx.R7);
                Memory.Write32(_sp + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
                // The two subtractions after this reserve 508 + 64 = 572 bytes of locals. SP+0..12
                // hold stack arguments for callees, SP+16 a saved product, SP+20 a loop counter
                // and offset, SP+24 the step delta, SP+28 a pointer passed as R1, SP+32 the
                // current table, SP+36 the result, SP+40..56 saved value pointers, and SP+60 a
                // 256-byte buffer.
                ctx.R13 = ctx.R13 - 20u;
            }
            // SUB SP, #0x1fc
            ctx.R13 = ctx.R13 - 508u;
            // SUB SP, #0x40
            ctx.R13 = ctx.R13 - 64u;
            // MOV R4, R0
            ctx.R4 = ctx.R0;
            // MOV R0, #0
            ctx.R0 = 0u;
            // STR R0, [SP, #0x24]
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // LDR R0, [R4, #0x14]
            ctx.R0 = Loads.Word((ctx.R4 + 20u));
            // LSL R0, R0, #0x2
            ctx.R0 = ctx.R0 << 2;
            // ADD R0, R4, R0
            ctx.R0 = ctx.R4 + ctx.R0;
            // LDR R0, [R0, #0x20]
            ctx.R0 = Loads.Word((ctx.R0 + 32u));
            // STR R0, [SP, #0x20]
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // LDR R0, [R4, #0xc]
            ctx.R0 = Loads.Word((ctx.R4 + 12u));
            {
                // By this point R4 holds the entry R0 and SP+36 holds 0 as the default result.
                // SP+32 holds the current table, read from R4+32 + 4 × (word at R4+20): at level 2
                // that is the word at R4+40. The word at R4+12 is tested next.
                uint _r = ctx.R0;
                ctx.Z = (_r == 0u);
            }
            // A zero word at R4+12 selects R7 = 13 with the pointer 0x02121584; any other value
            // selects R7 = 10 with 0x02121658. R7 then multiplies every row index passed to the
            // row calls, so with R7 = 13, row 4 is passed as 52.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B46Au, true);
                goto loc_0205B46A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 3, true);
            ctx.R7 = 10u;
            // ReadWordCycles charges the literal-pool read that would supply the constant; the
            // constant itself is placed directly in R0 on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B774u);
            ctx.R0 = 0x02121658u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B46Eu, true);
            goto loc_0205B46E;
        loc_0205B46A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 2, true);
            // Charges the literal-pool read for 0x02121584, as on the other branch.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B778u);
            ctx.R0 = 0x02121584u;
            ctx.R7 = 13u;
        // Both branches meet here with R0 holding the chosen pointer. It is parked at SP+28
        // because R0 is reused at once, and every row call below reloads it from there as R1.
        loc_0205B46E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 4, true);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // The phase word at R4+16 picks the path: 0 runs the table pass, 1 skips straight to
            // the bit tests at loc_0205B63E, and any other value leaves at once with the result 0.
            ctx.R0 = Loads.Word((ctx.R4 + 16u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B47Eu, true);
                goto loc_0205B47E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 2, true);
            {
                uint _s1 = ctx.R0;
                uint _s2 = 1u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            // Reached only with a nonzero phase. A phase other than 1 goes to loc_0205B47C and
            // out; phase 1 goes to the bit tests without the table pass.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B47Cu, true);
                goto loc_0205B47C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B63Eu, true);
            goto loc_0205B63E;
        // Exit for unknown phases. SP+36 still holds 0, so R0 returns 0.
        loc_0205B47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Phase 0 begins. The object pointer at R4+4 is read and its first word is treated as a
        // table of code addresses. The address at offset 8 of that table is called with R0 = the
        // object and R1 = 0. R5 is set to 0 before the call to serve as the row counter.
        loc_0205B47E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B460u, 1, true) + CPUTiming.FetchCycles(0x0205B480u, 5, true);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R1 = 0u;
            ctx.R2 = Loads.Word(ctx.R0);
            {
                uint _val = 0u;
                ctx.N = ((int)_val < 0);
                ctx.Z = (_val == 0u);
                ctx.R5 = _val;
            }
            ctx.R2 = Loads.Word((ctx.R2 + 8u));
            // BLX R2
            {
                // The call target comes from memory, so LookupFunc maps the guest address to its
                // host function at run time. Bit 0 of the target selects the Thumb jump-cycle
                // charge, and R14 gets the odd return address 0x0205B48B, so the callee comes back
                // to loc_0205B48A in Thumb state.
                uint __jumpTarget = ctx.R2;
                ctx.R14 = 0x0205B48Bu;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0u);
                ctx.R14 = 0x0205B48Bu;
                Recomp.LookupFunc(__jumpTarget)(ctx);
            }
            // If an unwind is under way and this return point is not where it is meant to resume,
            // the function returns at once and lets the unwind pass upward; otherwise execution
            // carries on at the next label. Every call below is followed by the same check for its
            // own return point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B48Au))
                return;
        // R5 is kept across the call under the ARM calling convention, so it still holds 0 and
        // becomes the row index at R4+24. The loop test at loc_0205B5FA reads that index before
        // touching any row.
        loc_0205B48A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B480u, 2, true);
            Memory.Write32((ctx.R4 + 24u), ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5FAu, true);
            goto loc_0205B5FA;
        // Row loop body, entered from loc_0205B5FA with R0 pointing at the current 20-byte row.
        // The event check sits here because this label is the loop head, so every row gives the
        // scheduler a chance to run due events.
        loc_0205B48E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B480u, 3, true);
            Recomp.NoteBlock(ctx, 0x0205B48Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B48Eu);
            // The row's first word is its type. Types 0 to 10 (unsigned) go through the jump
            // table. A larger type goes straight to the index increment, so type 12 makes no call
            // at all; type 11 never gets here, because loc_0205B5FA stops on it.
            ctx.R1 = Loads.Word(ctx.R0);
            {
                uint _s1 = ctx.R1;
                uint _s2 = 10u;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B496u, true);
                goto loc_0205B496;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B480u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5F4u, true);
            goto loc_0205B5F4;
        // Jump-table dispatch. R1 becomes 2 × type + 0x0205B49C, and the halfword at that address
        // + 6 is read, i.e. at 0x0205B4A2 + 2 × type. For type 3 that is 0x0205B4A8.
        loc_0205B496:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B480u, 5, true) + CPUTiming.FetchCycles(0x0205B4A0u, 1, true);
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R1 + 0x0205B49Cu;
            ctx.R1 = Loads.Halfword((ctx.R1 + 6u));
            ctx.R1 = ctx.R1 << 16;
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the stored
            // offset, so a halfword of 0xFFF0 adds -16 to the base 0x0205B4A4.
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            {
                // Only the eleven labels listed are valid targets, and bit 0 is masked off before
                // matching. Any other address throws a SwitchError naming this function and the
                // dispatch site 0x0205B4A0.
                uint __targetAddr = 0x0205B4A4u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(__targetAddr, true);
                switch (__targetAddr & ~1u)
                {
                    case 0x0205B4B8u: goto loc_0205B4B8;
                    case 0x0205B4F6u: goto loc_0205B4F6;
                    case 0x0205B4FAu: goto loc_0205B4FA;
                    case 0x0205B4FEu: goto loc_0205B4FE;
                    case 0x0205B51Cu: goto loc_0205B51C;
                    case 0x0205B52Au: goto loc_0205B52A;
                    case 0x0205B538u: goto loc_0205B538;
                    case 0x0205B548u: goto loc_0205B548;
                    case 0x0205B558u: goto loc_0205B558;
                    case 0x0205B55Au: goto loc_0205B55A;
                    case 0x0205B5A6u: goto loc_0205B5A6;
                }
                throw Recomp.SwitchError(nameof(FUN_0205B448), 0x0205B4A0u, __targetAddr);
            }
        // Handler for a row whose word at row+8 is a byte pointer. A null pointer, or a first byte
        // of 0, takes loc_0205B4DE, which passes code 9 and the word at row+4. Otherwise the bytes
        // are handed to FUN_020227A0 together with the buffer at SP+60.
        loc_0205B4B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4A0u, 3, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            {
                uint _r = ctx.R1;
                ctx.Z = (_r == 0u);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B4DEu, true);
                goto loc_0205B4DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4A0u, 1, true) + CPUTiming.FetchCycles(0x0205B4C0u, 3, true);
            ctx.R2 = 0u;
            // The first byte is read sign-extended, but only whether it is 0 matters for the
            // branch.
            ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R2));
            {
                uint _s1 = ctx.R2;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B4DEu, true);
                goto loc_0205B4DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4C0u, 6, true);
            // R2 becomes 1 << 8 = 256 and R0 the buffer at SP+60; the 572-byte local area leaves
            // 512 bytes above that offset. R6 keeps the object from R4+4 across the call for use
            // at loc_0205B4D2.
            ctx.R2 = 1u;
            ctx.R6 = Loads.Word((ctx.R4 + 4u));
            ctx.R0 = ctx.R13 + 60u;
            {
                uint _r = ctx.R2 << 8;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R2 & 0x01000000u) != 0u);
                ctx.R2 = _r;
            }
            // The return point 0x0205B4D2 is pushed onto the active-call record before the call
            // and popped after it, pairing with the TryResumeAt check that follows. The odd value
            // in R14 marks a Thumb return.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020227A0u, true);
            // BL FUN_020227a0
            ctx.R14 = 0x0205B4D3u;
            Recomp.PushActiveCall(0x0205B4D2u);
            Funcs.FUN_020227A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B4D2u))
                return;
        // After the call, code 9 goes to SP as the first stack word and the buffer address SP+60
        // to SP+4. R0 is refilled from R6, because the call may have changed R0, while R1 is
        // reloaded later at loc_0205B4E8.
        loc_0205B4D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4C0u, 6, true);
            ctx.R0 = 9u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 60u;
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B4E8u, true);
            goto loc_0205B4E8;
        // Fallback for a null or empty byte pointer: the code is 9, and the tail at loc_0205B4E0
        // passes the word at row+4 rather than the buffer.
        loc_0205B4DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4C0u, 1, true);
            ctx.R1 = 9u;
        // Shared tail of three handlers that differ only in the code in R1 (9, 8 or 5). The code
        // becomes the first stack word and the word at row+4 the second. R0 still points at the
        // row on entry, and is then replaced by the object from R4+4.
        loc_0205B4E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0205B4E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B4E0u);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
        // Common set-up for FUN_0205BA4C: R0 = the object, R1 = the pointer from SP+28, R2 = R7,
        // R3 = R7 × row index. For example, R7 = 10 at row 3 passes 30. The two stack words were
        // written by whichever path arrived here.
        loc_0205B4E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 6, true);
            ctx.R3 = ctx.R5;
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _s1 = ctx.R7;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R2 = _r;
            }
            {
                uint __product = ctx.R7 * ctx.R3;
                ctx.R3 = __product;
                ctx.N = ((int)__product < 0);
                ctx.Z = (__product == 0u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA4Cu, true);
            // BL FUN_0205ba4c
            ctx.R14 = 0x0205B4F5u;
            Recomp.PushActiveCall(0x0205B4F4u);
            Funcs.FUN_0205BA4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B4F4u))
                return;
        // The row is done; the index increment at loc_0205B5F4 follows.
        loc_0205B4F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5F4u, true);
            goto loc_0205B5F4;
        // Same as the code-9 fallback, but with code 8.
        loc_0205B4F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 2, true);
            ctx.R1 = 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B4E0u, true);
            goto loc_0205B4E0;
        // Same again, with code 5.
        loc_0205B4FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 2, true);
            ctx.R1 = 5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B4E0u, true);
            goto loc_0205B4E0;
        // Handler for an unsigned byte. The stack words are 1 at SP and the word at row+4 at SP+4,
        // and R0 receives the zero-extended byte that the pointer at row+8 addresses. loc_0205B50A
        // then stores that byte as the third stack word.
        loc_0205B4FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B4E0u, 1, true) + CPUTiming.FetchCycles(0x0205B500u, 5, true);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R0 = Loads.Word((ctx.R0 + 8u));
            ctx.R0 = (Memory.Read8(ctx.R0));
        // Shared tail of the scalar handlers. The value in R0 goes to SP+8; then R0 = the object
        // from R4+4, R1 = the pointer from SP+28, R2 = R7 and R3 = R7 × the row index in R5.
        loc_0205B50A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B500u, 6, true);
            Recomp.NoteBlock(ctx, 0x0205B50Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B50Au);
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
            ctx.R3 = ctx.R5;
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _s1 = ctx.R7;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R2 = _r;
            }
            {
                uint __product = ctx.R7 * ctx.R3;
                ctx.R3 = __product;
                ctx.N = ((int)__product < 0);
                ctx.Z = (__product == 0u);
            }
        // Calls FUN_0205BB20 with the registers and stack words prepared by whichever path reached
        // here. The list handler at loc_0205B580 also jumps here, with its own four stack words.
        loc_0205B516:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B500u, 2, true);
            Recomp.NoteBlock(ctx, 0x0205B516u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B516u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BB20u, true);
            // BL FUN_0205bb20
            ctx.R14 = 0x0205B51Bu;
            Recomp.PushActiveCall(0x0205B51Au);
            Funcs.FUN_0205BB20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B51Au))
                return;
        loc_0205B51A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B500u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5F4u, true);
            goto loc_0205B5F4;
        // Unsigned halfword version of the byte handler; only the read width differs.
        loc_0205B51C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B500u, 2, true) + CPUTiming.FetchCycles(0x0205B520u, 5, true);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R0 = Loads.Word((ctx.R0 + 8u));
            ctx.R0 = (Loads.Halfword(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B50Au, true);
            goto loc_0205B50A;
        // Word version of the same handler, also entered from loc_0205B558.
        loc_0205B52A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B520u, 7, true);
            Recomp.NoteBlock(ctx, 0x0205B52Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B52Au);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R0 = Loads.Word((ctx.R0 + 8u));
            ctx.R0 = (Loads.Word(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B50Au, true);
            goto loc_0205B50A;
        // Signed byte version: the byte is sign-extended, so a stored 0xF0 is passed as -16.
        loc_0205B538:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B520u, 4, true) + CPUTiming.FetchCycles(0x0205B540u, 4, true);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R0 = 0u;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B50Au, true);
            goto loc_0205B50A;
        // Signed halfword version: the halfword is sign-extended before it is passed.
        loc_0205B548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B540u, 8, true);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R0 = 0u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B50Au, true);
            goto loc_0205B50A;
        // Shares the word handler at loc_0205B52A.
        loc_0205B558:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B540u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B52Au, true);
            goto loc_0205B52A;
        // List handler. The word at row+12 points to an array of words ended by a 0 entry, and the
        // word at row+8 points to the stored index. R2 counts the entries first.
        loc_0205B55A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B540u, 3, true);
            ctx.R2 = 0u;
            ctx.R1 = Loads.Word((ctx.R0 + 12u));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B562u, true);
            goto loc_0205B562;
        loc_0205B560:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205B560u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B560u);
            ctx.R2 = ctx.R2 + 1u;
        // Counting loop. It stops at the first 0 word, so an array {a, b, c, 0} leaves R2 = 3.
        // loc_0205B560 is the loop head and runs the event check.
        loc_0205B562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 4, true);
            ctx.R3 = ctx.R2 << 2;
            ctx.R3 = Loads.Word((ctx.R1 + ctx.R3));
            {
                uint _r = ctx.R3;
                ctx.Z = (_r == 0u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B560u, true);
                goto loc_0205B560;
            }
            // The stored index is clamped before use. An empty list stores 0, an index at or above
            // the count stores count - 1 (index 5 with 3 entries becomes 2), and a smaller index
            // is left alone.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 2, true);
            {
                uint _r = ctx.R2;
                ctx.Z = (_r == 0u);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B57Au, true);
                goto loc_0205B57A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 4, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            // R1 now points at the stored index and R3 holds it. The compare is unsigned, so a
            // stored negative index also clamps to count - 1.
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.C = (ctx.R3 >= ctx.R2);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B580u, true);
                goto loc_0205B580;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 2, true);
            ctx.R2 = ctx.R2 - 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B57Eu, true);
            goto loc_0205B57E;
        loc_0205B57A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 2, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R2 = 0u;
        loc_0205B57E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B560u, 1, true);
            Memory.Write32(ctx.R1, ctx.R2);
        // Builds the list arguments: SP = 1, SP+4 = the word at row+4, SP+8 = array[index], SP+12
        // = index. For an empty list the index is 0 and array[0] is the terminating 0, so SP+8
        // gets 0. R5 and then R3 become R7 × the row index from R4+24 before the jump to the
        // FUN_0205BB20 call.
        loc_0205B580:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B580u, 16, true) + CPUTiming.FetchCycles(0x0205B5A0u, 3, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R2 = 1u;
            ctx.R1 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R2 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R2);
            ctx.R2 = Loads.Word((ctx.R0 + 12u));
            ctx.R0 = ctx.R1 << 2;
            // array[index] is read at array + 4 × index, so index 2 reads array+8.
            ctx.R0 = Loads.Word((ctx.R2 + ctx.R0));
            ctx.R2 = ctx.R7;
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
            Memory.Write32((ctx.R13 + 12u), ctx.R1);
            ctx.R3 = Loads.Word((ctx.R4 + 24u));
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R5 = ctx.R3;
            ctx.R5 = ctx.R7 * ctx.R5;
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _s1 = ctx.R5;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B516u, true);
            goto loc_0205B516;
        // Second list handler. It runs the same count, clamp and argument build as loc_0205B55A,
        // but the call at the end is FUN_0205BB7C instead of FUN_0205BB20.
        loc_0205B5A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5A0u, 3, true);
            ctx.R2 = 0u;
            ctx.R1 = Loads.Word((ctx.R0 + 12u));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5AEu, true);
            goto loc_0205B5AE;
        loc_0205B5AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5A0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205B5ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B5ACu);
            ctx.R2 = ctx.R2 + 1u;
        // Same counting loop as in the first list handler, headed by loc_0205B5AC.
        loc_0205B5AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5A0u, 4, true);
            ctx.R3 = ctx.R2 << 2;
            ctx.R3 = Loads.Word((ctx.R1 + ctx.R3));
            {
                uint _r = ctx.R3;
                ctx.Z = (_r == 0u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5ACu, true);
                goto loc_0205B5AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5A0u, 2, true);
            {
                uint _r = ctx.R2;
                ctx.Z = (_r == 0u);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5C6u, true);
                goto loc_0205B5C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5A0u, 3, true) + CPUTiming.FetchCycles(0x0205B5C0u, 1, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.C = (ctx.R3 >= ctx.R2);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5CCu, true);
                goto loc_0205B5CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5C0u, 2, true);
            ctx.R2 = ctx.R2 - 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B5CAu, true);
            goto loc_0205B5CA;
        loc_0205B5C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5C0u, 2, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R2 = 0u;
        loc_0205B5CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5C0u, 1, true);
            Memory.Write32(ctx.R1, ctx.R2);
        // Same argument build as loc_0205B580, feeding FUN_0205BB7C.
        loc_0205B5CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5C0u, 10, true) + CPUTiming.FetchCycles(0x0205B5E0u, 10, true);
            ctx.R1 = Loads.Word((ctx.R0 + 8u));
            ctx.R2 = 1u;
            ctx.R1 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R2 = Loads.Word((ctx.R0 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R2);
            ctx.R2 = Loads.Word((ctx.R0 + 12u));
            ctx.R0 = ctx.R1 << 2;
            ctx.R0 = Loads.Word((ctx.R2 + ctx.R0));
            ctx.R2 = ctx.R7;
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
            Memory.Write32((ctx.R13 + 12u), ctx.R1);
            ctx.R3 = Loads.Word((ctx.R4 + 24u));
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R5 = ctx.R3;
            ctx.R5 = ctx.R7 * ctx.R5;
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _s1 = ctx.R5;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BB7Cu, true);
            // BL FUN_0205bb7c
            ctx.R14 = 0x0205B5F5u;
            Recomp.PushActiveCall(0x0205B5F4u);
            Funcs.FUN_0205BB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B5F4u))
                return;
        // Advances the row index stored at R4+24. It is kept in memory rather than in a register
        // so that loc_0205B5FA can reload it after row calls that may change R0-R3.
        loc_0205B5F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5E0u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 24u));
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32((ctx.R4 + 24u), ctx.R0);
        // Loop test. The row address is table + 20 × index, so index 3 is table+60. A type word of
        // 11 ends the loop with R4+24 holding the number of rows before it; any other type goes to
        // loc_0205B48E with R0 still pointing at that row.
        loc_0205B5FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B5E0u, 3, true) + CPUTiming.FetchCycles(0x0205B600u, 7, true);
            ctx.R5 = Loads.Word((ctx.R4 + 24u));
            ctx.R0 = 20u;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word((ctx.R13 + 32u));
            ctx.R2 = Loads.Word((ctx.R13 + 32u));
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            {
                uint _r = ctx.R1 - 11u;
                ctx.Z = (_r == 0u);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B610u, true);
                goto loc_0205B610;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B600u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B48Eu, true);
            goto loc_0205B48E;
        // After the table pass: if the word at R4+8 is nonzero it is cleared and the selection at
        // R4+28 is kept; if it is 0, the selection is reset to row 0. A nonzero flag therefore
        // keeps the selection for one pass only.
        loc_0205B610:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B600u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 8u));
            {
                uint _r = ctx.R0;
                ctx.Z = (_r == 0u);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B61Cu, true);
                goto loc_0205B61C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B600u, 3, true);
            ctx.R0 = 0u;
            Memory.Write32((ctx.R4 + 8u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B620u, true);
            goto loc_0205B620;
        loc_0205B61C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B600u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32((ctx.R4 + 28u), ctx.R0);
        // Call for the selected row. FUN_0205BAA8 gets R0 = the object, R1 = the SP+28 pointer, R2
        // = 62, R3 = 0, and the stack words selection × R7 and 1; selection 2 with R7 = 10 passes
        // 20.
        loc_0205B620:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B620u, 12, true);
            ctx.R0 = Loads.Word((ctx.R4 + 28u));
            ctx.R2 = 62u;
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R1 = _r;
            }
            ctx.R1 = ctx.R7 * ctx.R1;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 1u;
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _val = 0u;
                ctx.N = ((int)_val < 0);
                ctx.Z = (_val == 0u);
                ctx.R3 = _val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BAA8u, true);
            // BL FUN_0205baa8
            ctx.R14 = 0x0205B639u;
            Recomp.PushActiveCall(0x0205B638u);
            Funcs.FUN_0205BAA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B638u))
                return;
        // Adds 1 to the phase and falls through to the bit tests. From the table pass this turns 0
        // into 1, so the table is walked and then handled in the same call.
        loc_0205B638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B620u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 16u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 1u;
                uint _r = _s1 + _s2;
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            Memory.Write32((ctx.R4 + 16u), ctx.R0);
        // Bit tests start here. The halfword at 0x0212919C is kept in R5 for the later masks 48
        // and 1 at loc_0205B73A and loc_0205B762. If any bit in 0x2F0C is set, the function leaves
        // with nothing changed.
        loc_0205B63E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B620u, 1, true) + CPUTiming.FetchCycles(0x0205B640u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B77Cu);
            ctx.R0 = 0x0212919Cu;
            ctx.R5 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B780u);
            ctx.R0 = 0x2F0Cu;
            ctx.R0 = ctx.R0 & ctx.R5;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6ECu, true);
                goto loc_0205B6EC;
            }
            // The halfword at 0x0212919E goes to R1 and stays there for the tests of bits 128, 32
            // and 16 further on. Bit 64 takes the selection-decrement path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B640u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B784u);
            ctx.R0 = 0x0212919Eu;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6A2u, true);
                goto loc_0205B6A2;
            }
            // Decrement with wrap. R6 keeps the old selection, and the new one is old - 1; if that
            // is negative, it becomes the row count at R4+24 minus 1. With 5 rows, selection 0
            // moves to 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B640u, 3, true) + CPUTiming.FetchCycles(0x0205B660u, 1, true);
            ctx.R6 = Loads.Word((ctx.R4 + 28u));
            {
                uint _r = ctx.R6 - 1u;
                ctx.N = ((int)_r < 0);
                ctx.R0 = _r;
            }
            // The decremented value is written before the sign test, so on wrap it is overwritten
            // just below.
            Memory.Write32((ctx.R4 + 28u), ctx.R0);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B668u, true);
                goto loc_0205B668;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B660u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 24u));
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32((ctx.R4 + 28u), ctx.R0);
        // Join of the decrement and increment paths. FUN_02058A74 is called with the object from
        // R4+4 plus 4, and R5 keeps the object for the call after it.
        loc_0205B668:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B660u, 4, true);
            Recomp.NoteBlock(ctx, 0x0205B668u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B668u);
            ctx.R5 = Loads.Word((ctx.R4 + 4u));
            {
                uint _s1 = ctx.R5;
                uint _s2 = 4u;
                uint _r = _s1 + _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74u, true);
            // BL FUN_02058a74
            ctx.R14 = 0x0205B671u;
            Recomp.PushActiveCall(0x0205B670u);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B670u))
                return;
        // Calls the address at offset 8 of the table that the word at object+24 points to, with R0
        // = object+4, R1 = 0, R2 = 0, R3 = the low 16 bits of old selection × R7, and R7 as both
        // stack words. The shift pair keeps 16 bits, so a product of 70000 is passed as 4464.
        loc_0205B670:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B660u, 8, true) + CPUTiming.FetchCycles(0x0205B680u, 4, true);
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R3 = ctx.R6;
            ctx.R3 = ctx.R7 * ctx.R3;
            ctx.R3 = ctx.R3 << 16;
            Memory.Write32((ctx.R13 + 4u), ctx.R7);
            {
                uint _s1 = ctx.R5;
                uint _s2 = 4u;
                uint _r = _s1 + _s2;
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            // R5 moves from the object to its table at offset 24 and then to the code address at
            // offset 8 there. R0 was set to object+4 before R5 was replaced.
            ctx.R5 = Loads.Word((ctx.R5 + 24u));
            ctx.R1 = 0u;
            ctx.R5 = Loads.Word((ctx.R5 + 8u));
            ctx.R2 = 0u;
            {
                uint _r = ctx.R3 >> 16;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R3 & 0x8000u) != 0u);
                ctx.R3 = _r;
            }
            // BLX R5
            {
                uint __jumpTarget = ctx.R5;
                ctx.R14 = 0x0205B689u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0u);
                ctx.R14 = 0x0205B689u;
                Recomp.LookupFunc(__jumpTarget)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B688u))
                return;
        // Makes the same FUN_0205BAA8 call as loc_0205B620, now for the new selection, then
        // leaves.
        loc_0205B688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B680u, 12, true);
            ctx.R0 = Loads.Word((ctx.R4 + 28u));
            ctx.R2 = 62u;
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R1 = _r;
            }
            ctx.R1 = ctx.R7 * ctx.R1;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 1u;
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _val = 0u;
                ctx.N = ((int)_val < 0);
                ctx.Z = (_val == 0u);
                ctx.R3 = _val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BAA8u, true);
            // BL FUN_0205baa8
            ctx.R14 = 0x0205B6A1u;
            Recomp.PushActiveCall(0x0205B6A0u);
            Funcs.FUN_0205BAA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B6A0u))
                return;
        loc_0205B6A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Bit 128 of R1 increments the selection with wrap. R6 keeps the old selection, and a new
        // value not below the row count becomes 0, so with 5 rows, selection 4 moves to 0.
        loc_0205B6A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 5, true);
            ctx.R0 = 128u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6BEu, true);
                goto loc_0205B6BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 6, true);
            ctx.R6 = Loads.Word((ctx.R4 + 28u));
            ctx.R0 = Loads.Word((ctx.R4 + 24u));
            // The incremented selection is written first; the wrap below overwrites it with 0.
            ctx.R1 = ctx.R6 + 1u;
            Memory.Write32((ctx.R4 + 28u), ctx.R1);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R0;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            // Signed less-than (N differs from V) keeps the new selection.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6BCu, true);
                goto loc_0205B6BC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32((ctx.R4 + 28u), ctx.R0);
        loc_0205B6BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B668u, true);
            goto loc_0205B668;
        // The halfword at 0x0212919A goes to R2, which the handlers at loc_0205B710 and
        // loc_0205B72A test again. Bit 2 pops one table level when the level word at R4+20 is
        // above 0.
        loc_0205B6BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6A0u, 1, true) + CPUTiming.FetchCycles(0x0205B6C0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B788u);
            ctx.R0 = 0x0212919Au;
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6DCu, true);
                goto loc_0205B6DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6C0u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 20u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            // Signed test: a level of 0 or less is not popped, so the level cannot go below 0 on
            // this path and the code falls through to the row handlers.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6DCu, true);
                goto loc_0205B6DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6C0u, 2, true);
            {
                uint _s1 = ctx.R0;
                uint _s2 = 1u;
                uint _r = _s1 - _s2;
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            Memory.Write32((ctx.R4 + 20u), ctx.R0);
        // Resets the phase to 0, so a later call walks the table for the new level or state, then
        // leaves. SP+36 is not touched here, so a word stored by loc_0205B72A is still returned.
        loc_0205B6D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0205B6D6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B6D6u);
            {
                uint _val = 0u;
                ctx.N = ((int)_val < 0);
                ctx.Z = (_val == 0u);
                ctx.R0 = _val;
            }
            Memory.Write32((ctx.R4 + 16u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Looks up the selected row at table + 20 × selection and keeps its address in R6 for
        // every handler below; selection 3 gives table+60. A type above 10 leaves without action.
        loc_0205B6DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6C0u, 2, true) + CPUTiming.FetchCycles(0x0205B6E0u, 6, true);
            ctx.R0 = Loads.Word((ctx.R4 + 28u));
            ctx.R3 = 20u;
            ctx.R3 = ctx.R0 * ctx.R3;
            ctx.R0 = Loads.Word((ctx.R13 + 32u));
            ctx.R6 = ctx.R0 + ctx.R3;
            ctx.R0 = Loads.Word((ctx.R0 + ctx.R3));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 10u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6EEu, true);
                goto loc_0205B6EE;
            }
        loc_0205B6EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Second jump table, with the same scheme as the first: the halfword at 0x0205B6FA + 2 ×
        // type is sign-extended and added to 0x0205B6FC. Only the four listed labels are accepted,
        // one of them the exit; other targets throw at dispatch site 0x0205B6F8.
        loc_0205B6EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B6E0u, 6, true);
            {
                uint _s1 = ctx.R0;
                uint _s2 = ctx.R0;
                uint _r = _s1 + _s2;
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            ctx.R0 = ctx.R0 + 0x0205B6F4u;
            ctx.R0 = Loads.Halfword((ctx.R0 + 6u));
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = (uint)((int)ctx.R0 >> 16);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            {
                uint __targetAddr = 0x0205B6FCu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(__targetAddr, true);
                switch (__targetAddr & ~1u)
                {
                    case 0x0205B710u: goto loc_0205B710;
                    case 0x0205B72Au: goto loc_0205B72A;
                    case 0x0205B73Au: goto loc_0205B73A;
                    case 0x0205BA3Au: goto loc_0205BA3A;
                }
                throw Recomp.SwitchError(nameof(FUN_0205B448), 0x0205B6F8u, __targetAddr);
            }
        // With bit 1 of R2 set, pushes a table level. The level word at R4+20 is incremented, and
        // the word at row+8 is stored at R4+32 + 4 × new level; from level 0, that store goes to
        // R4+36. The phase reset then makes a later phase-0 call walk the new table.
        loc_0205B710:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B700u, 5, true);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7FCu, true);
                goto loc_0205B7FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B700u, 3, true) + CPUTiming.FetchCycles(0x0205B720u, 5, true);
            ctx.R0 = Loads.Word((ctx.R4 + 20u));
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32((ctx.R4 + 20u), ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word((ctx.R6 + 8u));
            {
                uint _s1 = ctx.R4;
                uint _s2 = ctx.R0;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            Memory.Write32((ctx.R0 + 32u), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6D6u, true);
            goto loc_0205B6D6;
        // With bit 1 of R2 set, the word at row+8 becomes the return value at SP+36, and the phase
        // goes back to 0.
        loc_0205B72A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B720u, 5, true);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7FCu, true);
                goto loc_0205B7FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B720u, 3, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            Memory.Write32((ctx.R13 + 36u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B6D6u, true);
            goto loc_0205B6D6;
        // Value-step row. It needs bit 16 or 32 (mask 48) of the R5 halfword. The direction comes
        // from R1: bit 32 gives -1 and bit 16 gives +1, and bit 16 wins when both are set because
        // it is tested last. With neither set, the delta stays 0 and loc_0205B7C2 leaves.
        loc_0205B73A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B720u, 3, true) + CPUTiming.FetchCycles(0x0205B740u, 2, true);
            ctx.R0 = 48u;
            ctx.R0 = ctx.R0 & ctx.R5;
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = ctx.R0 >> 16;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7FCu, true);
                goto loc_0205B7FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B740u, 7, true);
            ctx.R3 = 32u;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R2 = ctx.R2 << 16;
            ctx.R0 = 0u;
            {
                uint _r = ctx.R2 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R2 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B756u, true);
                goto loc_0205B756;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B740u, 2, true);
            ctx.R0 = ctx.R3;
            // 32 - 33 gives 0xFFFFFFFF, i.e. -1.
            ctx.R0 = ctx.R0 - 33u;
        loc_0205B756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B740u, 5, true);
            ctx.R2 = 16u;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 << 16;
            {
                uint _r = ctx.R1 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R1 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B762u, true);
                goto loc_0205B762;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B760u, 1, true);
            // +1, overriding a -1 set just above.
            ctx.R0 = 1u;
        // The unscaled delta is stored at SP+24 first. If bit 1 of R5 is clear, the word at
        // 0x0219C068+12 is set to 0 and the delta stays ±1; if set, that word chooses a scale
        // factor.
        loc_0205B762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B760u, 6, true);
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 & ctx.R5;
            ctx.R1 = ctx.R1 << 16;
            Memory.Write32((ctx.R13 + 24u), ctx.R0);
            {
                uint _r = ctx.R1 >> 16;
                ctx.Z = (_r == 0u);
                ctx.R1 = _r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7BCu, true);
                goto loc_0205B7BC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B760u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205B78Cu);
            // Base for the counter word at offset 12 that picks the scale.
            ctx.R1 = 0x0219C068u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B790u, true);
        // Scale bands, with the counter compared signed: below 60 the delta is shifted left by 4
        // (×16), below 120 it is ×160, below 180 ×1600, below 240 ×16000, and from 240 on ×160000.
        loc_0205B790:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B780u, 3, true);
            ctx.R1 = Loads.Word((ctx.R1 + 12u));
            {
                uint _s1 = ctx.R1;
                uint _s2 = 60u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B79Au, true);
                goto loc_0205B79A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B780u, 2, true);
            // Below 60: delta << 4, so -1 becomes -16 (0xFFFFFFF0).
            ctx.R1 = ctx.R0 << 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7A2u, true);
            goto loc_0205B7A2;
        loc_0205B79A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B780u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = 120u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7A6u, true);
                goto loc_0205B7A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B780u, 1, true);
            ctx.R1 = 160u;
        // Multiplies the ±1 in R0 by the chosen factor. Several paths join here, so the event
        // check runs.
        loc_0205B7A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205B7A0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B7A0u);
            ctx.R1 = ctx.R0 * ctx.R1;
        // The scaled delta replaces the one at SP+24; a counter of 130 with delta -1 stores -1600.
        // R0 keeps the unscaled ±1.
        loc_0205B7A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            Memory.Write32((ctx.R13 + 24u), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7C2u, true);
            goto loc_0205B7C2;
        loc_0205B7A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = 180u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7AEu, true);
                goto loc_0205B7AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            ctx.R1 = 25u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7B4u, true);
            goto loc_0205B7B4;
        loc_0205B7AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = 240u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7B8u, true);
                goto loc_0205B7B8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 1, true);
            ctx.R1 = 250u;
        loc_0205B7B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            // 25 << 6 = 1600 and 250 << 6 = 16000.
            ctx.R1 = ctx.R1 << 6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7A0u, true);
            goto loc_0205B7A0;
        loc_0205B7B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205BA44u);
            // 0x00027100 is 160000, the factor for a counter of 240 or more.
            ctx.R1 = 0x00027100u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7A0u, true);
            goto loc_0205B7A0;
        loc_0205B7BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7A0u, 2, true) + CPUTiming.FetchCycles(0x0205B7C0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205BA48u);
            ctx.R1 = 0x0219C068u;
            ctx.R2 = 0u;
            // Without bit 1, the counter word at offset 12 is set to 0.
            Memory.Write32((ctx.R1 + 12u), ctx.R2);
        // R0 still holds the unscaled delta on every path into here, so a zero delta leaves with
        // nothing changed, whatever the scale.
        loc_0205B7C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7C0u, 2, true);
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7FCu, true);
                goto loc_0205B7FC;
            }
            // Saves the low 16 bits of selection × R7 at SP+16 for R3 of the call after this one,
            // then calls FUN_02058A74 with object+4, before the step is applied.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7C0u, 10, true);
            ctx.R0 = Loads.Word((ctx.R4 + 28u));
            ctx.R5 = Loads.Word((ctx.R4 + 4u));
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.R0 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32((ctx.R13 + 16u), ctx.R0);
            {
                uint _s1 = ctx.R5;
                uint _s2 = 4u;
                uint _r = _s1 + _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74u, true);
            // BL FUN_02058a74
            ctx.R14 = 0x0205B7DBu;
            Recomp.PushActiveCall(0x0205B7DAu);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B7DAu))
                return;
        // Sets SP+20 to 0; the list steps use it as their counter and the signed steps as a read
        // offset. Then the same object+24 table slot as at loc_0205B670 is called, with R1 = 0, R2
        // = R7, R3 = the SP+16 value and stack words 256 - R7 and R7; with R7 = 13 the first stack
        // word is 243.
        loc_0205B7DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7C0u, 3, true) + CPUTiming.FetchCycles(0x0205B7E0u, 11, true);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 - ctx.R7;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = 0u;
            Memory.Write32((ctx.R13 + 20u), ctx.R1);
            Memory.Write32((ctx.R13 + 4u), ctx.R7);
            ctx.R0 = ctx.R5 + 4u;
            ctx.R5 = Loads.Word((ctx.R5 + 24u));
            ctx.R3 = Loads.Word((ctx.R13 + 16u));
            ctx.R5 = Loads.Word((ctx.R5 + 8u));
            ctx.R1 = 0u;
            {
                uint _s1 = ctx.R7;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R2 = _r;
            }
            // BLX R5
            {
                uint __jumpTarget = ctx.R5;
                ctx.R14 = 0x0205B7F7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0u);
                ctx.R14 = 0x0205B7F7u;
                Recomp.LookupFunc(__jumpTarget)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B7F6u))
                return;
        // Re-reads the row type through R6 and dispatches a third time; a type above 10 leaves.
        loc_0205B7F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7E0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6);
            {
                uint _s1 = ctx.R0;
                uint _s2 = 10u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B7FEu, true);
                goto loc_0205B7FE;
            }
        loc_0205B7FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Third jump table: the halfword at 0x0205B80A + 2 × type is sign-extended and added to
        // 0x0205B80C. Nine labels are accepted, one of them the exit; others throw at dispatch
        // site 0x0205B808.
        loc_0205B7FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B7E0u, 1, true) + CPUTiming.FetchCycles(0x0205B800u, 5, true);
            {
                uint _s1 = ctx.R0;
                uint _s2 = ctx.R0;
                uint _r = _s1 + _s2;
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R0 = _r;
            }
            ctx.R0 = ctx.R0 + 0x0205B804u;
            ctx.R0 = Loads.Halfword((ctx.R0 + 6u));
            ctx.R0 = ctx.R0 << 16;
            {
                uint _r = (uint)((int)ctx.R0 >> 16);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = ((ctx.R0 & 0x8000u) != 0u);
                ctx.R0 = _r;
            }
            {
                uint __targetAddr = 0x0205B80Cu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(__targetAddr, true);
                switch (__targetAddr & ~1u)
                {
                    case 0x0205B820u: goto loc_0205B820;
                    case 0x0205B874u: goto loc_0205B874;
                    case 0x0205B8B6u: goto loc_0205B8B6;
                    case 0x0205B8F2u: goto loc_0205B8F2;
                    case 0x0205B93Cu: goto loc_0205B93C;
                    case 0x0205B986u: goto loc_0205B986;
                    case 0x0205B9B4u: goto loc_0205B9B4;
                    case 0x0205B9F0u: goto loc_0205B9F0;
                    case 0x0205BA3Au: goto loc_0205BA3A;
                }
                throw Recomp.SwitchError(nameof(FUN_0205B448), 0x0205B808u, __targetAddr);
            }
        // Unsigned byte step. The value pointer from row+8 is kept in R12, the minimum is the byte
        // at row+12 and the maximum the byte at row+16. The sign of the scaled delta at SP+24
        // decides which bound can apply.
        loc_0205B820:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B820u, 12, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R5 = Memory.Read8(ctx.R6 + 16u);
            ctx.R3 = Memory.Read8(ctx.R0);
            ctx.R12 = ctx.R0;
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R2 = Memory.Read8(ctx.R6 + 12u);
            ctx.R0 = ctx.R3 + ctx.R0;
            // The shift pair keeps the low 8 bits of old + delta, so 250 + 16 = 266 becomes 10.
            ctx.R0 = ctx.R0 << 24;
            ctx.R1 = ctx.R0 >> 24;
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B844u, true);
                goto loc_0205B844;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B820u, 2, true);
            // Negative delta: a result above the old value means the byte wrapped below 0, so the
            // minimum is stored; old 3 with delta -16 gives 243, above 3. A result below the
            // minimum also stores the minimum; otherwise the result itself is stored.
            ctx.C = (ctx.R3 >= ctx.R1);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B850u, true);
                goto loc_0205B850;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B820u, 2, true);
            ctx.C = (ctx.R1 >= ctx.R2);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B850u, true);
                goto loc_0205B850;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 2, true);
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B850u, true);
            goto loc_0205B850;
        // Positive or zero delta: a result below the old value means the byte wrapped past 255, so
        // the maximum is used; old 250 with delta 16 gives 10. A result above the maximum also
        // takes the maximum.
        loc_0205B844:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 2, true);
            {
                uint _s1 = ctx.R3;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B84Eu, true);
                goto loc_0205B84E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B84Eu, true);
                goto loc_0205B84E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B84E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 1, true);
            ctx.R2 = ctx.R5;
        // Writes the chosen byte back through R12, then sets the stack words 1 and row+4 and reads
        // the new byte into R0 for the row call.
        loc_0205B850:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B840u, 8, true);
            ctx.R0 = ctx.R12;
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = (Memory.Read8(ctx.R0));
        // Join point for every scalar step: the new value becomes the third stack word.
        loc_0205B860:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B860u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205B860u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B860u);
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
        // Calls FUN_0205BB20 for the edited row, with R3 = R7 × selection. R4 is overwritten with
        // the selection here; only the exit follows, and it reads SP+36 and pops the saved R4. The
        // list step at loc_0205B9D8 also comes here.
        loc_0205B862:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B860u, 8, true);
            Recomp.NoteBlock(ctx, 0x0205B862u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B862u);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R4 = Loads.Word((ctx.R4 + 28u));
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            ctx.R3 = ctx.R4;
            {
                uint _s1 = ctx.R7;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R2 = _r;
            }
            {
                uint __product = ctx.R7 * ctx.R3;
                ctx.R3 = __product;
                ctx.N = ((int)__product < 0);
                ctx.Z = (__product == 0u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BB20u, true);
            // BL FUN_0205bb20
            ctx.R14 = 0x0205B873u;
            Recomp.PushActiveCall(0x0205B872u);
            Funcs.FUN_0205BB20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B872u))
                return;
        loc_0205B872:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B860u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA3Au, true);
            goto loc_0205BA3A;
        // Unsigned halfword step, with the same rules as the byte step and a 16-bit wrap. The
        // value pointer is kept at SP+56 because R0 is reused.
        loc_0205B874:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B860u, 6, true) + CPUTiming.FetchCycles(0x0205B880u, 6, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R5 = (Loads.Halfword(ctx.R6 + 16u));
            ctx.R2 = (Loads.Halfword(ctx.R0));
            Memory.Write32((ctx.R13 + 56u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R3 = (Loads.Halfword(ctx.R6 + 12u));
            ctx.R0 = ctx.R2 + ctx.R0;
            // Low 16 bits of old + delta.
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B898u, true);
                goto loc_0205B898;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B880u, 2, true);
            // Negative delta: old 5 with delta -16 gives 65525 after the 16-bit cut, which is
            // above 5, so the minimum at row+12 is used.
            ctx.C = (ctx.R2 >= ctx.R1);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8A4u, true);
                goto loc_0205B8A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B880u, 2, true);
            ctx.C = (ctx.R1 >= ctx.R3);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8A4u, true);
                goto loc_0205B8A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B880u, 2, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8A4u, true);
            goto loc_0205B8A4;
        // Positive delta: a result below the old value, or above the maximum at row+16, takes the
        // maximum.
        loc_0205B898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B880u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8A2u, true);
                goto loc_0205B8A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B880u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8A2u, true);
                goto loc_0205B8A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8A0u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B8A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8A0u, 1, true);
            ctx.R3 = ctx.R5;
        // Stores the low 16 bits through the pointer saved at SP+56, then reads the halfword back
        // for the row call.
        loc_0205B8A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8A0u, 9, true);
            ctx.R0 = Loads.Word((ctx.R13 + 56u));
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = (Loads.Halfword(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B860u, true);
            goto loc_0205B860;
        // Unsigned word step. No cut is needed because the 32-bit sum wraps by itself: old
        // 0xFFFFFFF8 + 16 gives 8, below the old value, so the maximum at row+16 applies. The
        // pointer waits at SP+52.
        loc_0205B8B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8A0u, 5, true) + CPUTiming.FetchCycles(0x0205B8C0u, 4, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R5 = Loads.Word((ctx.R6 + 16u));
            Memory.Write32((ctx.R13 + 52u), ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R3 = Loads.Word((ctx.R6 + 12u));
            ctx.R1 = ctx.R2 + ctx.R0;
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8D4u, true);
                goto loc_0205B8D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 2, true);
            ctx.C = (ctx.R2 >= ctx.R1);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8E0u, true);
                goto loc_0205B8E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 2, true);
            ctx.C = (ctx.R1 >= ctx.R3);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8E0u, true);
                goto loc_0205B8E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 2, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8E0u, true);
            goto loc_0205B8E0;
        loc_0205B8D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8DEu, true);
                goto loc_0205B8DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.Z = (_r == 0u);
                ctx.C = (_s1 >= _s2);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8DEu, true);
                goto loc_0205B8DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B8DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8C0u, 1, true);
            ctx.R3 = ctx.R5;
        loc_0205B8E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8E0u, 1, true);
            ctx.R0 = Loads.Word((ctx.R13 + 52u));
        // Shared by the unsigned and signed word steps: stores the word, sets the stack words 1
        // and row+4, and passes the new word on.
        loc_0205B8E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8E0u, 8, true);
            Recomp.NoteBlock(ctx, 0x0205B8E2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B8E2u);
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B860u, true);
            goto loc_0205B860;
        // Signed byte step. The bounds are sign-extended bytes at row+12 (min) and row+16 (max),
        // and the value is read at pointer + the 0 stored at SP+20.
        loc_0205B8F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B8E0u, 7, true) + CPUTiming.FetchCycles(0x0205B900u, 8, true);
            ctx.R0 = 16u;
            ctx.R5 = (uint)((sbyte)Memory.Read8(ctx.R6 + ctx.R0));
            ctx.R0 = 12u;
            ctx.R3 = (uint)((sbyte)Memory.Read8(ctx.R6 + ctx.R0));
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R1 = Loads.Word((ctx.R13 + 20u));
            Memory.Write32((ctx.R13 + 48u), ctx.R0);
            ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R1));
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R0 = ctx.R0 << 24;
            // An arithmetic shift right by 24 sign-extends the low byte of the sum, so old 120 +
            // 16 becomes -120.
            ctx.R1 = (uint)((int)ctx.R0 >> 24);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B91Cu, true);
                goto loc_0205B91C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B900u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            // Negative delta, signed compares: a result above the old value means the value
            // wrapped past -128, so the minimum is used, as it is for any result below the
            // minimum.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B928u, true);
                goto loc_0205B928;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B900u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R3;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B928u, true);
                goto loc_0205B928;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B900u, 2, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B928u, true);
            goto loc_0205B928;
        // Positive delta: a result below the old value (as with 120 + 16 = -120), or above the
        // maximum, takes the maximum.
        loc_0205B91C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B900u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B926u, true);
                goto loc_0205B926;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B920u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B926u, true);
                goto loc_0205B926;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B920u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B926:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B920u, 1, true);
            ctx.R3 = ctx.R5;
        // Stores the low byte through the pointer from SP+48 and reads it back sign-extended for
        // the row call.
        loc_0205B928:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B920u, 10, true);
            ctx.R0 = Loads.Word((ctx.R13 + 48u));
            Memory.Write8(ctx.R0, (byte)ctx.R3);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R1 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = 0u;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B860u, true);
            goto loc_0205B860;
        // Signed halfword step, with the pointer at SP+44. Old 32760 + 16 is sign-extended from 16
        // bits to -32760, below the old value, so a positive delta clamps to the maximum.
        loc_0205B93C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B920u, 2, true) + CPUTiming.FetchCycles(0x0205B940u, 13, true);
            ctx.R0 = 16u;
            ctx.R5 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R0 = 12u;
            ctx.R3 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R1 = Loads.Word((ctx.R13 + 20u));
            Memory.Write32((ctx.R13 + 44u), ctx.R0);
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B966u, true);
                goto loc_0205B966;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B940u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B972u, true);
                goto loc_0205B972;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B940u, 1, true) + CPUTiming.FetchCycles(0x0205B960u, 1, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R3;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B972u, true);
                goto loc_0205B972;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 2, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B972u, true);
            goto loc_0205B972;
        loc_0205B966:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B970u, true);
                goto loc_0205B970;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B970u, true);
                goto loc_0205B970;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B970:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 1, true);
            ctx.R3 = ctx.R5;
        // Stores the low 16 bits and reads them back sign-extended for the row call.
        loc_0205B972:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B960u, 7, true) + CPUTiming.FetchCycles(0x0205B980u, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 44u));
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R1 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = 0u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B860u, true);
            goto loc_0205B860;
        // Signed word step, with the pointer at SP+40. Old 0x7FFFFFF8 + 16 turns negative, below
        // the old value under a signed compare, so the maximum applies. The store is shared with
        // the unsigned word step at loc_0205B8E2.
        loc_0205B986:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B980u, 9, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R5 = Loads.Word((ctx.R6 + 16u));
            Memory.Write32((ctx.R13 + 40u), ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R3 = Loads.Word((ctx.R6 + 12u));
            ctx.R1 = ctx.R2 + ctx.R0;
            {
                uint _s1 = ctx.R0;
                uint _s2 = 0u;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9A4u, true);
                goto loc_0205B9A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B980u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9B0u, true);
                goto loc_0205B9B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B980u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R3;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9B0u, true);
                goto loc_0205B9B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 2, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9B0u, true);
            goto loc_0205B9B0;
        loc_0205B9A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 2, true);
            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R1;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9AEu, true);
                goto loc_0205B9AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 2, true);
            {
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.V = ((int)((_s1 ^ _s2) & (_s1 ^ _r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9AEu, true);
                goto loc_0205B9AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 1, true);
            ctx.R5 = ctx.R1;
        loc_0205B9AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 1, true);
            ctx.R3 = ctx.R5;
        loc_0205B9B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 2, true);
            ctx.R0 = Loads.Word((ctx.R13 + 40u));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B8E2u, true);
            goto loc_0205B8E2;
        // List-index step. The new index is the stored index + the scaled delta; then the entries
        // of the 0-ended array at row+12 are counted, with SP+20 as the counter starting from the
        // 0 set at loc_0205B7DA.
        loc_0205B9B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9A0u, 6, true);
            ctx.R2 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R1 = Loads.Word(ctx.R2);
            // With delta -16 and index 2 this sum is 0xFFFFFFF2, which the range check below
            // rejects.
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word((ctx.R6 + 12u));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9C6u, true);
            goto loc_0205B9C6;
        loc_0205B9C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0205B9C0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B9C0u);
            ctx.R3 = Loads.Word((ctx.R13 + 20u));
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32((ctx.R13 + 20u), ctx.R3);
        loc_0205B9C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9C0u, 5, true);
            ctx.R3 = Loads.Word((ctx.R13 + 20u));
            // Entry address = array + 4 × counter.
            ctx.R3 = ctx.R3 << 2;
            ctx.R3 = Loads.Word((ctx.R1 + ctx.R3));
            {
                uint _r = ctx.R3;
                ctx.Z = (_r == 0u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9C0u, true);
                goto loc_0205B9C0;
            }
            // The new index is stored only if it is below the count, compared unsigned, so
            // anything out of range leaves the index unchanged. With 4 entries, 3 + 1 = 4 is
            // rejected, and 0 - 1 becomes 0xFFFFFFFF and is rejected too.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9C0u, 3, true);
            ctx.R1 = Loads.Word((ctx.R13 + 20u));
            ctx.C = (ctx.R0 >= ctx.R1);
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9D8u, true);
                goto loc_0205B9D8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9C0u, 1, true);
            Memory.Write32(ctx.R2, ctx.R0);
        // Builds the list words (1, the word at row+4, the entry at the current index, the index)
        // and joins the FUN_0205BB20 call at loc_0205B862.
        loc_0205B9D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9C0u, 4, true) + CPUTiming.FetchCycles(0x0205B9E0u, 8, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R2 = Loads.Word((ctx.R6 + 12u));
            ctx.R1 = ctx.R0 << 2;
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            Memory.Write32((ctx.R13 + 8u), ctx.R1);
            Memory.Write32((ctx.R13 + 12u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B862u, true);
            goto loc_0205B862;
        // Second list-index step: the same arithmetic and range check, but the call at the end is
        // FUN_0205BB7C.
        loc_0205B9F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9E0u, 6, true);
            ctx.R2 = Loads.Word((ctx.R6 + 8u));
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word((ctx.R6 + 12u));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA02u, true);
            goto loc_0205BA02;
        loc_0205B9FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205B9E0u, 2, true) + CPUTiming.FetchCycles(0x0205BA00u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205B9FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205B9FCu);
            ctx.R3 = Loads.Word((ctx.R13 + 20u));
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32((ctx.R13 + 20u), ctx.R3);
        loc_0205BA02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205BA00u, 5, true);
            ctx.R3 = Loads.Word((ctx.R13 + 20u));
            ctx.R3 = ctx.R3 << 2;
            ctx.R3 = Loads.Word((ctx.R1 + ctx.R3));
            {
                uint _r = ctx.R3;
                ctx.Z = (_r == 0u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B9FCu, true);
                goto loc_0205B9FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205BA00u, 3, true);
            ctx.R1 = Loads.Word((ctx.R13 + 20u));
            ctx.C = (ctx.R0 >= ctx.R1);
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BA14u, true);
                goto loc_0205BA14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205BA00u, 1, true);
            Memory.Write32(ctx.R2, ctx.R0);
        // Builds the same four stack words, then sets R0 = the object, R2 = R7 and R3 = R7 ×
        // selection, with R4 reused for the selection as at loc_0205B862.
        loc_0205BA14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205BA00u, 6, true) + CPUTiming.FetchCycles(0x0205BA20u, 13, true);
            ctx.R0 = Loads.Word((ctx.R6 + 8u));
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word((ctx.R6 + 4u));
            Memory.Write32((ctx.R13 + 4u), ctx.R1);
            ctx.R2 = Loads.Word((ctx.R6 + 12u));
            ctx.R1 = ctx.R0 << 2;
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            ctx.R2 = ctx.R7;
            Memory.Write32((ctx.R13 + 8u), ctx.R1);
            Memory.Write32((ctx.R13 + 12u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R4 + 4u));
            ctx.R4 = Loads.Word((ctx.R4 + 28u));
            ctx.R1 = Loads.Word((ctx.R13 + 28u));
            {
                uint _s1 = ctx.R4;
                uint _s2 = 0u;
                uint _r = _s1 + _s2;
                ctx.C = (_r < _s1);
                ctx.V = ((int)((_s1 ^ _r) & (_s2 ^ _r)) < 0);
                ctx.R3 = _r;
            }
            {
                uint __product = ctx.R7 * ctx.R3;
                ctx.R3 = __product;
                ctx.N = ((int)__product < 0);
                ctx.Z = (__product == 0u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BB7Cu, true);
            // BL FUN_0205bb7c
            ctx.R14 = 0x0205BA3Bu;
            Recomp.PushActiveCall(0x0205BA3Au);
            Funcs.FUN_0205BB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205BA3Au))
                return;
        // Single exit. The result is read from SP+36 before the 572-byte local area is released;
        // it is 0 except after loc_0205B72A stored a row's word.
        loc_0205BA3A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205BA20u, 3, true) + CPUTiming.FetchCycles(0x0205BA40u, 1, true);
            // LDR R0, [SP, #0x24]
            ctx.R0 = Loads.Word((ctx.R13 + 36u));
            // ADD SP, #0x1fc
            ctx.R13 = ctx.R13 + 508u;
            // ADD SP, #0x40
            ctx.R13 = ctx.R13 + 64u;
            // POP {r4, r5, r6, r7, pc}
            {
                // Restores R4-R7 from the saved frame and takes the saved return word, including
                // bit 0, into __resumeAddr instead of jumping.
                uint _ea = (ctx.R13);
                ctx.R4 = Memory.Read32(_ea);
                ctx.R5 = Memory.Read32(_ea + 4u);
                ctx.R6 = Memory.Read32(_ea + 8u);
                ctx.R7 = Memory.Read32(_ea + 12u);
                __resumeAddr = Memory.Read32(_ea + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 5, false);
                ctx.R13 = _ea + 20u;
            }
            // Bit 0 is ignored in the compare, so a popped word naming the entry R14 address
            // returns normally through the CPSR update below, in either state.
            Scheduler.Cycles += CPUTiming.JumpCycles(__resumeAddr, (__resumeAddr & 1u) != 0u);
            if ((__resumeAddr & ~1u) == __returnAddr)
                goto __return_dispatch__;
            // Otherwise the popped word may name a label inside this function, in which case
            // execution continues there.
            switch (__resumeAddr & ~1u)
            {
                case 0x0205B46Au: goto loc_0205B46A;
                case 0x0205B46Eu: goto loc_0205B46E;
                case 0x0205B47Cu: goto loc_0205B47C;
                case 0x0205B47Eu: goto loc_0205B47E;
                case 0x0205B48Au: goto loc_0205B48A;
                case 0x0205B48Eu: goto loc_0205B48E;
                case 0x0205B496u: goto loc_0205B496;
                case 0x0205B4B8u: goto loc_0205B4B8;
                case 0x0205B4DEu: goto loc_0205B4DE;
                case 0x0205B4E0u: goto loc_0205B4E0;
                case 0x0205B4E8u: goto loc_0205B4E8;
                case 0x0205B4F6u: goto loc_0205B4F6;
                case 0x0205B4FAu: goto loc_0205B4FA;
                case 0x0205B4FEu: goto loc_0205B4FE;
                case 0x0205B50Au: goto loc_0205B50A;
                case 0x0205B516u: goto loc_0205B516;
                case 0x0205B51Cu: goto loc_0205B51C;
                case 0x0205B52Au: goto loc_0205B52A;
                case 0x0205B538u: goto loc_0205B538;
                case 0x0205B548u: goto loc_0205B548;
                case 0x0205B558u: goto loc_0205B558;
                case 0x0205B55Au: goto loc_0205B55A;
                case 0x0205B560u: goto loc_0205B560;
                case 0x0205B562u: goto loc_0205B562;
                case 0x0205B57Au: goto loc_0205B57A;
                case 0x0205B57Eu: goto loc_0205B57E;
                case 0x0205B580u: goto loc_0205B580;
                case 0x0205B5A6u: goto loc_0205B5A6;
                case 0x0205B5ACu: goto loc_0205B5AC;
                case 0x0205B5AEu: goto loc_0205B5AE;
                case 0x0205B5C6u: goto loc_0205B5C6;
                case 0x0205B5CAu: goto loc_0205B5CA;
                case 0x0205B5CCu: goto loc_0205B5CC;
                case 0x0205B5F4u: goto loc_0205B5F4;
                case 0x0205B5FAu: goto loc_0205B5FA;
                case 0x0205B610u: goto loc_0205B610;
                case 0x0205B61Cu: goto loc_0205B61C;
                case 0x0205B620u: goto loc_0205B620;
                case 0x0205B63Eu: goto loc_0205B63E;
                case 0x0205B668u: goto loc_0205B668;
                case 0x0205B688u: goto loc_0205B688;
                case 0x0205B6A2u: goto loc_0205B6A2;
                case 0x0205B6BCu: goto loc_0205B6BC;
                case 0x0205B6BEu: goto loc_0205B6BE;
                case 0x0205B6D6u: goto loc_0205B6D6;
                case 0x0205B6DCu: goto loc_0205B6DC;
                case 0x0205B6ECu: goto loc_0205B6EC;
                case 0x0205B6EEu: goto loc_0205B6EE;
                case 0x0205B710u: goto loc_0205B710;
                case 0x0205B72Au: goto loc_0205B72A;
                case 0x0205B73Au: goto loc_0205B73A;
                case 0x0205B756u: goto loc_0205B756;
                case 0x0205B762u: goto loc_0205B762;
                case 0x0205B790u: goto loc_0205B790;
                case 0x0205B79Au: goto loc_0205B79A;
                case 0x0205B7A0u: goto loc_0205B7A0;
                case 0x0205B7A2u: goto loc_0205B7A2;
                case 0x0205B7A6u: goto loc_0205B7A6;
                case 0x0205B7AEu: goto loc_0205B7AE;
                case 0x0205B7B4u: goto loc_0205B7B4;
                case 0x0205B7B8u: goto loc_0205B7B8;
                case 0x0205B7BCu: goto loc_0205B7BC;
                case 0x0205B7C2u: goto loc_0205B7C2;
                case 0x0205B7F6u: goto loc_0205B7F6;
                case 0x0205B7FCu: goto loc_0205B7FC;
                case 0x0205B7FEu: goto loc_0205B7FE;
                case 0x0205B820u: goto loc_0205B820;
                case 0x0205B844u: goto loc_0205B844;
                case 0x0205B84Eu: goto loc_0205B84E;
                case 0x0205B850u: goto loc_0205B850;
                case 0x0205B860u: goto loc_0205B860;
                case 0x0205B862u: goto loc_0205B862;
                case 0x0205B874u: goto loc_0205B874;
                case 0x0205B898u: goto loc_0205B898;
                case 0x0205B8A2u: goto loc_0205B8A2;
                case 0x0205B8A4u: goto loc_0205B8A4;
                case 0x0205B8B6u: goto loc_0205B8B6;
                case 0x0205B8D4u: goto loc_0205B8D4;
                case 0x0205B8DEu: goto loc_0205B8DE;
                case 0x0205B8E0u: goto loc_0205B8E0;
                case 0x0205B8E2u: goto loc_0205B8E2;
                case 0x0205B8F2u: goto loc_0205B8F2;
                case 0x0205B91Cu: goto loc_0205B91C;
                case 0x0205B926u: goto loc_0205B926;
                case 0x0205B928u: goto loc_0205B928;
                case 0x0205B93Cu: goto loc_0205B93C;
                case 0x0205B966u: goto loc_0205B966;
                case 0x0205B970u: goto loc_0205B970;
                case 0x0205B972u: goto loc_0205B972;
                case 0x0205B986u: goto loc_0205B986;
                case 0x0205B9A4u: goto loc_0205B9A4;
                case 0x0205B9AEu: goto loc_0205B9AE;
                case 0x0205B9B0u: goto loc_0205B9B0;
                case 0x0205B9B4u: goto loc_0205B9B4;
                case 0x0205B9C0u: goto loc_0205B9C0;
                case 0x0205B9C6u: goto loc_0205B9C6;
                case 0x0205B9D8u: goto loc_0205B9D8;
                case 0x0205B9F0u: goto loc_0205B9F0;
                case 0x0205B9FCu: goto loc_0205B9FC;
                case 0x0205BA02u: goto loc_0205BA02;
                case 0x0205BA14u: goto loc_0205BA14;
                case 0x0205BA3Au: goto loc_0205BA3A;
            }
            // An address in 0x0205B44A-0x0205BA4B that is not a label cannot be entered, and
            // throws a JumpError naming the POP site 0x0205BA40.
            if (((__resumeAddr & ~1u) - 0x0205B44Au) < 0x602u)
                throw Recomp.JumpError(nameof(FUN_0205B448), 0x0205BA40u, __resumeAddr);
            {
                // Any other address is reached by an indirect jump, after which TailJump continues
                // with the saved R14 and the entry return address.
                uint __savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, __resumeAddr);
                Recomp.TailJump(ctx, __savedLr, __returnAddr);
            }
        // Only CPSR bit 5 changes here. It is cleared, then set from bit 0 of the return address.
        __return_dispatch__:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((__resumeAddr & 1u) << 5), 0xFF);
        }
    }
}
