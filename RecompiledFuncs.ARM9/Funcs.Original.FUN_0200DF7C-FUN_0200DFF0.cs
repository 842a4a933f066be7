/*
 * Contains six ARM9 Thumb routines. Each one charges fetch and jump cycles to the shared Cycles
 * counter. Each services pending events once Cycles reaches NextEvent. Each returns through the
 * saved link register, treating any target other than the caller's return address as an indirect
 * jump. Routines that call others bracket the call with PushActiveCall and PopActiveCall. A
 * routine that has such calls can be re-entered part-way through via TakePendingResume, which
 * jumps to the block after the matching call. Results are passed back in ctx.R0, and stacked
 * registers are restored from emulated memory before returning.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Visits three entries spaced 0x4C bytes apart, starting at 0x020FA0E0. For each one whose
        /// 3-bit field is nonzero, it calls FUN_0200E204. It returns 0xFFFFFFFF in R0 if any of
        /// those calls returned nonzero, otherwise 0.
        /// </summary>
        public static void FUN_0200DF7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DF7C);
            // This is the caller's return address with the Thumb bit cleared. At exit it tells a
            // plain return apart from a jump to some other target.
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            // On a pending resume, control jumps straight to the recorded block. This skips the
            // prologue, so R3–R7 and LR are not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200DF88)) goto block_200df88;
                if (Recomp.TakePendingResume(0x0200DF94)) goto block_200df94;
                if (Recomp.TakePendingResume(0x0200DF9C)) goto block_200df9c;
                if (Recomp.TakePendingResume(0x0200DFAA)) goto block_200dfaa;
                if (Recomp.TakePendingResume(0x0200DFAC)) goto block_200dfac;
            }
            Cycles += CPUTiming.FetchCycles(0x0200DF60, 0x0002, true) + CPUTiming.FetchCycles(0x0200DF80, 0x0004, true);
            Recomp.NoteBlock(ctx, 0x0200DF7C);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DF7C);
            // Pushes R3–R7 and LR as six words (0x18 bytes) below the current SP. SP is lowered
            // only after the writes.
            var __RestoredSPF2 = ctx.R13;
            var __StackAddrF2 = __RestoredSPF2 - 0x00000018;
            Memory.Write32(__StackAddrF2, ctx.R3);
            Memory.Write32(__StackAddrF2 + 0x4, ctx.R4);
            Memory.Write32(__StackAddrF2 + 0x8, ctx.R5);
            Memory.Write32(__StackAddrF2 + 0xC, ctx.R6);
            Memory.Write32(__StackAddrF2 + 0x10, ctx.R7);
            Memory.Write32(__StackAddrF2 + 0x14, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__StackAddrF2, 0x0006, true);
            ctx.R13 = __RestoredSPF2 - 0x00000018;
            Cycles += CPUTiming.ReadWordCycles(0x0200DFB4);
            // R0 walks the entries. R4 keeps the first entry's address as the base for the later
            // offsets.
            ctx.R0 = 0x020FA0E0;
            ctx.R6 = 0x00000000;
            ctx.R5 = 0x00000001;
            {
                // A copy of R0 into R4 through an add of zero, which updates only V.
                uint __lhsF3 = ctx.R0;
                uint __rhsF3 = 0x00000000;
                uint __resultF3 = __lhsF3 + __rhsF3;
                ctx.V = ((__lhsF3 ^ __resultF3) & (__rhsF3 ^ __resultF3)) >> 31 != 0;
                ctx.R4 = __resultF3;
            }
            // R7 is the stride between entries.
            ctx.R7 = 0x0000004C;
    block_200df88:
            Cycles += CPUTiming.FetchCycles(0x0200DF80, 0x0004, true);
            Recomp.NoteBlock(ctx, 0x0200DF88);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DF88);
            // Pulls bits 7–9 of the word at entry+4 into R1. For example, 0x00000280 gives R1 = 5.
            // C receives the last bit shifted out, which is bit 6 of the loaded word.
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000004U);
            ctx.R1 = ctx.R1 << ((int)0x00000016);
            uint __shiftedF3 = ctx.R1 >> ((int)0x0000001D);
            ctx.N = (int)(__shiftedF3) < 0;
            ctx.Z = __shiftedF3 == 0;
            ctx.C = ((ctx.R1 >> 28) & 0x1) != 0;
            ctx.R1 = __shiftedF3;
            // An entry whose field is zero skips the call and moves on to the next entry.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0200DF9C, true);
                goto block_200df9c;
            }
            Cycles += CPUTiming.FetchCycles(0x0200DF80, 0x0002, true);
            Cycles += CPUTiming.JumpCycles(0x0200E204, true);
            // The return address is 0x0200DF94 with bit 0 set, which marks Thumb state.
            ctx.R14 = 0x0200DF95;
            Recomp.PushActiveCall(0x0200DF94);
            Funcs.FUN_0200E204(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and is not resuming at this call site, the routine
            // returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200DF94)) return;
    block_200df94:
            Cycles += CPUTiming.FetchCycles(0x0200DF80, 0x0002, true);
            // A nonzero result sets R6 to 0xFFFFFFFF. Nothing later in the loop clears R6, so one
            // hit fixes the final result. The R0 returned by the call is then overwritten below.
            uint __valF4 = ctx.R0;
            ctx.Z = __valF4 == 0x00000000;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0200DF9C, true);
                goto block_200df9c;
            }
            Cycles += CPUTiming.FetchCycles(0x0200DF80, 0x0002, true);
            ctx.R6 = 0x00000000;
            ctx.R6 = ~ctx.R6;
    block_200df9c:
            Cycles += CPUTiming.FetchCycles(0x0200DF80, 0x0002, true);
            {
                // Compares R5 with 3. N == V means R5 ≥ 3 as a signed value, and that path sets R0
                // to 0, which ends the loop.
                uint __lhsF5 = ctx.R5;
                uint __rhsF5 = 0x00000003;
                uint __resultF5 = __lhsF5 - __rhsF5;
                ctx.N = (__resultF5 >> 31) != 0;
                ctx.V = ((__lhsF5 ^ __rhsF5) & (__lhsF5 ^ __resultF5)) >> 31 != 0;
            }
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0200DFAA, true);
                goto block_200dfaa;
            }
            // Computes the next entry as base + R5·0x4C and then increments R5. R5 = 1 gives
            // base+0x4C, R5 = 2 gives base+0x98, and R5 = 3 stops. So entries 0, 1 and 2 are
            // visited.
            Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0005, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 * ctx.R7;
            ctx.R5 = ctx.R5 + 0x1;
            ctx.R0 = ctx.R4 + ctx.R0;
            Cycles += CPUTiming.JumpCycles(0x0200DFAC, true);
            goto block_200dfac;
    block_200dfaa:
            Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0001, true);
            ctx.R0 = 0x00000000;
    block_200dfac:
            Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0002, true);
            // The loop repeats while R0 is nonzero. R0 becomes zero only on the R5 ≥ 3 path.
            uint __lhsF6 = ctx.R0;
            uint __rhsF6 = 0x00000000;
            uint __resultF6 = __lhsF6 - __rhsF6;
            ctx.Z = __resultF6 == 0;
            ctx.V = ((__lhsF6 ^ __rhsF6) & (__lhsF6 ^ __resultF6)) >> 31 != 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0200DF88, true);
                goto block_200df88;
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x0200DFA0, 0x0002, true);
            {
                // Moves R6 into R0 as the result, with the flags set from its value.
                uint __lhsF7 = ctx.R6;
                uint __rhsF7 = 0x00000000;
                uint __resultF7 = __lhsF7 + __rhsF7;
                ctx.N = (__resultF7 >> 31) != 0;
                ctx.Z = __resultF7 == 0;
                ctx.C = __resultF7 < __lhsF7;
                ctx.V = ((__lhsF7 ^ __resultF7) & (__rhsF7 ^ __resultF7)) >> 31 != 0;
                ctx.R0 = __resultF7;
            }
            // Pops R3–R7 and the saved LR from the frame, then raises SP by 0x18.
            var __RestoredSPF8 = ctx.R13;
            var __StackAddrF8 = __RestoredSPF8;
            ctx.R3 = Memory.Read32(__StackAddrF8);
            ctx.R4 = Memory.Read32(__StackAddrF8 + 0x4);
            ctx.R5 = Memory.Read32(__StackAddrF8 + 0x8);
            ctx.R6 = Memory.Read32(__StackAddrF8 + 0xC);
            ctx.R7 = Memory.Read32(__StackAddrF8 + 0x10);
            var __RestoredLRF8 = Memory.Read32(__StackAddrF8 + 0x14);
            Cycles -= CPUTiming.SequentialSaving(__StackAddrF8, 0x0006, false);
            ctx.R13 = __RestoredSPF8 + 0x00000018;
            uint __TargetF8 = __RestoredLRF8;
            Cycles += CPUTiming.JumpCycles(__TargetF8, (__TargetF8 & 0x1) != 0);
            // A saved LR equal to the entry return address is a normal return.
            if ((__TargetF8 & 0xFFFFFFFE) == __RestoredARMStateF1) goto L_200dfae;
            uint __IndirectTargetF8 = __TargetF8 & 0xFFFFFFFE;
            // A saved LR that points at one of this routine's own blocks continues there.
            if (__IndirectTargetF8 <= 0x0200DF9C)
            {
                switch (__IndirectTargetF8)
                {
                    case 0x0200DF88:
                        goto block_200df88;
                    case 0x0200DF9C:
                        goto block_200df9c;
                }
            }
            else if (__IndirectTargetF8 == 0x0200DFAA) goto block_200dfaa;
            else if (__IndirectTargetF8 == 0x0200DFAC) goto block_200dfac;
            // The unsigned subtraction wraps targets below 0x200DF7E to large values. So only
            // addresses 0x200DF7E–0x200DFB7 that are not known blocks raise a JumpError.
            if (__IndirectTargetF8 - 0x200df7e < 0x0000003a)
            {
                throw Recomp.JumpError("FUN_0200DF7C", (uint)0x0200DFB2, __TargetF8);
            }
            // Any other target is entered through IndirectJump. TailJump then receives the current
            // R14 and the entry return address.
            uint __CalleeLRF8 = ctx.R14;
            Recomp.IndirectJump(ctx, __TargetF8);
            Recomp.TailJump(ctx, __CalleeLRF8, __RestoredARMStateF1);
    // Bit 5 of CPSR, the Thumb flag, is rewritten from bit 0 of the return address on the way out.
    L_200dfae:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__TargetF8 & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns the absolute value of R0. For example, 0xFFFFFFFB (−5) becomes 5. 0x80000000
        /// stays 0x80000000, because 0 − 0x80000000 wraps to itself.
        /// </summary>
        public static void FUN_0200DFB8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DFB8);
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at 0x0200DFBE skips the computation and goes straight to the return
            // step.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200DFBE))
            {
                Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0002, true);
                Recomp.NoteBlock(ctx, 0x0200DFB8);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DFB8);
                // The flags come from R0 − 0. N == V means R0 ≥ 0 signed, and that case is
                // returned unchanged.
                uint __valF2 = ctx.R0;
                uint __rhsF2 = 0x00000000;
                {
                    uint __lhsF3 = __valF2;
                    uint __rhsF3 = __rhsF2;
                    uint __resultF3 = __lhsF3 - __rhsF3;
                    ctx.N = (__resultF3 >> 31) != 0;
                    ctx.Z = __resultF3 == 0;
                    ctx.C = __lhsF3 >= __rhsF3;
                    ctx.V = ((__lhsF3 ^ __rhsF3) & (__lhsF3 ^ __resultF3)) >> 31 != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x0200DFBE, true);
                    goto block_200dfbe;
                }
                Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0001, true);
                {
                    // Negates R0 by subtracting it from zero, with the flags set from the result.
                    uint __lhsF4 = 0x00000000;
                    uint __rhsF4 = ctx.R0;
                    uint __resultF4 = __lhsF4 - __rhsF4;
                    ctx.N = (__resultF4 >> 31) != 0;
                    ctx.Z = __resultF4 == 0;
                    ctx.C = __lhsF4 >= __rhsF4;
                    ctx.V = ((__lhsF4 ^ __rhsF4) & (__lhsF4 ^ __resultF4)) >> 31 != 0;
                    ctx.R0 = __resultF4;
                }
            }
    block_200dfbe:
            while (true)
            {
                Cycles += CPUTiming.FetchCycles(0x0200DFA0, 0x0001, true);
                // The return target is taken from R14 as it stands, since this routine saves
                // nothing on the stack.
                uint __o = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__o, (__o & 0x1) != 0);
                if ((__o & 0xFFFFFFFE) == __RestoredARMStateF1) break;
                // When R14 equals the return instruction's own address, nothing breaks out and the
                // loop runs the return step again.
                if ((__o & 0xFFFFFFFE) != 0x0200DFBE)
                {
                    // Targets inside 0x200DFBA–0x200DFBF that do not match are rejected with a
                    // JumpError. Others leave through IndirectJump and TailJump.
                    if ((__o & 0xFFFFFFFE) - 0x200dfba < 0x00000006)
                    {
                        throw Recomp.JumpError("FUN_0200DFB8", (uint)0x0200DFBE, __o);
                    }
                    uint __Target = ctx.R14;
                    Recomp.IndirectJump(ctx, __o);
                    Recomp.TailJump(ctx, __Target, __RestoredARMStateF1);
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Computes the same absolute value as FUN_0200DFB8 at a separate entry point. Its resume
        /// point is 0x0200DFC6, and its error range is 0x200DFC2–0x200DFC7.
        /// </summary>
        public static void FUN_0200DFC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DFC0);
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200DFC6))
            {
                Cycles += CPUTiming.FetchCycles(0x0200DFC0, 0x0002, true);
                Recomp.NoteBlock(ctx, 0x0200DFC0);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DFC0);
                // N == V after R0 − 0 means R0 is non-negative, which skips the negation.
                uint __valF4 = ctx.R0;
                uint __rhsF4 = 0x00000000;
                {
                    uint __lhsF5 = __valF4;
                    uint __rhsF5 = __rhsF4;
                    uint __resultF5 = __lhsF5 - __rhsF5;
                    ctx.N = (__resultF5 >> 31) != 0;
                    ctx.Z = __resultF5 == 0;
                    ctx.C = __lhsF5 >= __rhsF5;
                    ctx.V = ((__lhsF5 ^ __rhsF5) & (__lhsF5 ^ __resultF5)) >> 31 != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x0200DFC6, true);
                    goto block_200dfc6;
                }
                Cycles += CPUTiming.FetchCycles(0x0200DFC0, 0x0001, true);
                {
                    uint __lhsF6 = 0x00000000;
                    uint __rhsF6 = ctx.R0;
                    uint __resultF6 = __lhsF6 - __rhsF6;
                    ctx.N = (__resultF6 >> 31) != 0;
                    ctx.Z = __resultF6 == 0;
                    ctx.C = __lhsF6 >= __rhsF6;
                    ctx.V = ((__lhsF6 ^ __rhsF6) & (__lhsF6 ^ __resultF6)) >> 31 != 0;
                    ctx.R0 = __resultF6;
                }
            }
    block_200dfc6:
            while (true)
            {
                Cycles += CPUTiming.FetchCycles(0x0200DFC0, 0x0001, true);
                uint __o = ctx.R14;
                Cycles += CPUTiming.JumpCycles(__o, (__o & 0x1) != 0);
                if ((__o & 0xFFFFFFFE) == __RestoredARMStateF1) break;
                if ((__o & 0xFFFFFFFE) != 0x0200DFC6)
                {
                    // Return targets inside 0x200DFC2–0x200DFC7 other than 0x0200DFC6 raise a
                    // JumpError.
                    if ((__o & 0xFFFFFFFE) - 0x200dfc2 < 0x00000006)
                    {
                        throw Recomp.JumpError("FUN_0200DFC0", (uint)0x0200DFC6, __o);
                    }
                    uint __Target = ctx.R14;
                    Recomp.IndirectJump(ctx, __o);
                    Recomp.TailJump(ctx, __Target, __RestoredARMStateF1);
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Shifts its four register arguments up by one position and puts 0x020FA1C4 in R0. The
        /// incoming R3 is placed on the stack for FUN_0200FAD8. It then calls FUN_0200DDF8 with
        /// whatever registers FUN_0200FAD8 leaves.
        /// </summary>
        public static void FUN_0200DFC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DFC8);
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                // Each resume target is the block after one of the two calls.
                if (Recomp.TakePendingResume(0x0200DFE0)) goto block_200dfe0;
                if (Recomp.TakePendingResume(0x0200DFE4)) goto block_200dfe4;
            }
            Cycles += CPUTiming.FetchCycles(0x0200DFC0, 0x000C, true);
            Recomp.NoteBlock(ctx, 0x0200DFC8);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DFC8);
            // Pushes R3–R6 and LR as five words (0x14 bytes).
            var __RestoredSPF2 = ctx.R13;
            var __StackAddrF2 = __RestoredSPF2 - 0x00000014;
            Memory.Write32(__StackAddrF2, ctx.R3);
            Memory.Write32(__StackAddrF2 + 0x4, ctx.R4);
            Memory.Write32(__StackAddrF2 + 0x8, ctx.R5);
            Memory.Write32(__StackAddrF2 + 0xC, ctx.R6);
            Memory.Write32(__StackAddrF2 + 0x10, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__StackAddrF2, 0x0005, true);
            ctx.R13 = __RestoredSPF2 - 0x00000014;
            // Opens one more word below the frame. The incoming R3 is stored there, which is where
            // FUN_0200FAD8 finds its fifth value.
            ctx.R13 = ctx.R13 - 0x4;
            // Parks R0–R2 in R6, R5 and R4 so they survive the moves into R1–R3 that follow.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R13, ctx.R3);
            Cycles += CPUTiming.ReadWordCycles(0x0200DFE8);
            ctx.R0 = 0x020FA1C4;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            {
                // R3 receives the incoming R2 through an add of zero that also sets N, Z, C and V.
                uint __lhsF3 = ctx.R4;
                uint __rhsF3 = 0x00000000;
                uint __resultF3 = __lhsF3 + __rhsF3;
                ctx.N = (__resultF3 >> 31) != 0;
                ctx.Z = __resultF3 == 0;
                ctx.C = __resultF3 < __lhsF3;
                ctx.V = ((__lhsF3 ^ __resultF3) & (__rhsF3 ^ __resultF3)) >> 31 != 0;
                ctx.R3 = __resultF3;
            }
            Cycles += CPUTiming.JumpCycles(0x0200FAD8, true);
            ctx.R14 = 0x0200DFE1;
            Recomp.PushActiveCall(0x0200DFE0);
            Funcs.FUN_0200FAD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200DFE0)) return;
    block_200dfe0:
            Cycles += CPUTiming.FetchCycles(0x0200DFE0, 0x0002, true);
            // The call to FUN_0200DDF8 makes no register set-up, so it receives R0–R3 as
            // FUN_0200FAD8 left them.
            Cycles += CPUTiming.JumpCycles(0x0200DDF8, true);
            ctx.R14 = 0x0200DFE5;
            Recomp.PushActiveCall(0x0200DFE4);
            Funcs.FUN_0200DDF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200DFE4)) return;
    block_200dfe4:
            Cycles += 1 + CPUTiming.FetchCycles(0x0200DFE0, 0x0002, true);
            // Discards the extra argument word first, so that SP points at the saved R3 before the
            // five-word pop.
            ctx.R13 = ctx.R13 + 0x4;
            var __spF4 = ctx.R13;
            var __RestoredSPF4 = __spF4;
            var __StackAddrF4 = __RestoredSPF4;
            ctx.R3 = Memory.Read32(__StackAddrF4);
            ctx.R4 = Memory.Read32(__StackAddrF4 + 0x4);
            ctx.R5 = Memory.Read32(__StackAddrF4 + 0x8);
            ctx.R6 = Memory.Read32(__StackAddrF4 + 0xC);
            var __RestoredLRF4 = Memory.Read32(__StackAddrF4 + 0x10);
            Cycles -= CPUTiming.SequentialSaving(__StackAddrF4, 0x0005, false);
            ctx.R13 = __spF4 + 0x00000014;
            uint __TargetF4 = __RestoredLRF4;
            Cycles += CPUTiming.JumpCycles(__TargetF4, (__TargetF4 & 0x1) != 0);
            if ((__TargetF4 & 0xFFFFFFFE) != __RestoredARMStateF1)
            {
                // Unmatched targets in 0x200DFCA–0x200DFEB raise a JumpError.
                if ((__TargetF4 & 0xFFFFFFFE) - 0x200dfca < 0x00000022)
                {
                    throw Recomp.JumpError("FUN_0200DFC8", (uint)0x0200DFE6, __TargetF4);
                }
                uint __CalleeLRF4 = ctx.R14;
                Recomp.IndirectJump(ctx, __TargetF4);
                Recomp.TailJump(ctx, __CalleeLRF4, __RestoredARMStateF1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__TargetF4 & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns at once and leaves every register unchanged. Unlike its neighbours, it applies
        /// no JumpError range check to an unexpected return target.
        /// </summary>
        public static void FUN_0200DFEC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DFEC);
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            Cycles += CPUTiming.FetchCycles(0x0200DFE0, 0x0001, true);
            Recomp.NoteBlock(ctx, 0x0200DFEC);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DFEC);
            uint __TargetF2 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(__TargetF2, (__TargetF2 & 0x1) != 0);
            if ((__TargetF2 & 0xFFFFFFFE) != __RestoredARMStateF1)
            {
                uint __CalleeLRF2 = ctx.R14;
                Recomp.IndirectJump(ctx, __TargetF2);
                Recomp.TailJump(ctx, __CalleeLRF2, __RestoredARMStateF1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
        }

        /// <summary>
        /// Works on the structure at R0. It stores [R0+0x1C] into [R0+0x24], and [R0+0x20] −
        /// ([R0+0x2C] &amp; [R0+0x18]) into [R0+0x28]. It also copies [R0+0x18] into [R0+0x34]. For
        /// example, if +0x18 holds 0xFF, +0x2C holds 0x123 and +0x20 holds 0x100, then +0x28 gets
        /// 0x100 − 0x23 = 0xDD.
        /// </summary>
        public static void FUN_0200DFF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200DFF0);
            var __RestoredARMStateF1 = ctx.R14 & 0xFFFFFFFE;
            Cycles += CPUTiming.FetchCycles(0x0200DFE0, 0x0008, true) + CPUTiming.FetchCycles(0x0200E000, 0x0002, true);
            Recomp.NoteBlock(ctx, 0x0200DFF0);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200DFF0);
            ctx.R1 = Loads.Word(ctx.R0 + 0x0000001CU);
            ctx.R2 = Loads.Word(ctx.R0 + 0x00000018U);
            Memory.Write32(ctx.R0 + 0x00000024U, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 0x0000002CU);
            ctx.R3 = Loads.Word(ctx.R0 + 0x00000020U);
            // R2, which holds [R0+0x18], acts as a mask on [R0+0x2C].
            ctx.R1 = ctx.R1 & ctx.R2;
            {
                // The subtraction is unsigned. If the masked value exceeds [R0+0x20], the stored
                // difference wraps around, and C is cleared.
                uint __lhsF3 = ctx.R3;
                uint __rhsF3 = ctx.R1;
                uint __resultF3 = __lhsF3 - __rhsF3;
                ctx.N = (__resultF3 >> 31) != 0;
                ctx.Z = __resultF3 == 0;
                ctx.C = __lhsF3 >= __rhsF3;
                ctx.V = ((__lhsF3 ^ __rhsF3) & (__lhsF3 ^ __resultF3)) >> 31 != 0;
                ctx.R1 = __resultF3;
            }
            // R0 is not changed, so the caller gets the same pointer back. R1 carries the
            // difference and R2 the mask.
            Memory.Write32(ctx.R0 + 0x00000028U, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000034U, ctx.R2);
            uint __TargetF3 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(__TargetF3, (__TargetF3 & 0x1) != 0);
            if ((__TargetF3 & 0xFFFFFFFE) != __RestoredARMStateF1)
            {
                // Unmatched targets in 0x200DFF2–0x200E003 raise a JumpError.
                if ((__TargetF3 & 0xFFFFFFFE) - 0x200dff2 < 0x00000012)
                {
                    throw Recomp.JumpError("FUN_0200DFF0", (uint)0x0200E002, __TargetF3);
                }
                uint __CalleeLRF3 = ctx.R14;
                Recomp.IndirectJump(ctx, __TargetF3);
                Recomp.TailJump(ctx, __CalleeLRF3, __RestoredARMStateF1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
        }
    }
}
