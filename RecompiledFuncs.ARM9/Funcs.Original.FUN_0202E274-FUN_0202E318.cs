/*
 * Runs Thumb routines translated to C# against a shared RecompContext, adding each block's cost to
 * Scheduler.Cycles and calling HandleEvents once the count reaches NextEvent. Five of them push R4
 * and LR, write 0x020FAFA4 into the word at the R0 address, call FUN_0202DCBC (three also call
 * FUN_0202E799C's neighbour FUN_0205799C), and return the incoming R0. FUN_0202E290 clamps the
 * count in R1 to the word at offset 20, passes it to FUN_0202E19C, then moves the offset 24 and
 * offset 20 words by that amount. FUN_0202E318 writes 0x020FAFB4 and zeroes the next three words.
 * Each call site is a label that a pending resume can re-enter, and each return compares the
 * popped address with the caller's LR.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{

    public static partial class Original
    {
        /// <summary>
        /// Writes 0x020FAFA4 to the word at R0, calls FUN_0202DCBC and then FUN_0205799C with that
        /// same address in R0, and returns the address in R0. R4 carries the address across both
        /// calls and is restored from the stack before returning.
        /// </summary>
        public static void FUN_0202E274(RecompContext ctx)
        {
            NoteEntry(0x0202e274);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            // On a pending resume the prologue is skipped and execution jumps to just after the
            // matching call. This relies on the stack and R4 still holding what the first pass
            // left there.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202e280)) { goto L_0202e280; }
                if (TakePendingResume(0x0202e286)) { goto L_0202e286; }
            }

            Scheduler.Cycles += FetchCycles(0x0202e260, 6, true);
            NoteBlock(ctx, 0x0202e274);
            // Events are handled once the cycle count reaches NextEvent, so HandleEvents runs
            // before this block's stores and calls rather than in the middle of them.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e274); }
            var sp1 = ctx.R13;
            // This is push {r4, lr}. SP drops by 8, R4 goes to the lower word and LR to the word
            // above it. The pop at the end reads them back in the same layout.
            var ea2 = sp1 - 8;
            ctx.R13 = sp1 - 8;
            Write32(ea2, ctx.R4);
            Write32(ea2 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ea2, 2, true);
            var p3 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x0202e28c);
            ctx.R1 = 0x020FAFA4;
            var r2 = p3;
            var r0 = r2 + 0;
            // Adding zero leaves r0 equal to r2, so C and V always come out false here. Only N and
            // Z depend on the value.
            ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0; ctx.C = (UInt32)r0 < (UInt32)r2; ctx.V = (Int32)((r2 ^ r0) & (0 ^ r0)) < 0;
            ctx.R4 = r0;
            // Stores the constant into the first word at the R0 address. R4 keeps that address so
            // it can be put back in R0 after each call.
            Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += JumpCycles(0x0202dcbc, true);
            // LR is the call site 0x0202e280 with bit 0 set, which gives 0x0202e281 and marks a
            // Thumb return.
            ctx.R14 = 0x0202e281;
            // The callee is bracketed by PushActiveCall and PopActiveCall with the same
            // return-site address that TakePendingResume and TryResumeAt use to find where to
            // continue.
            PushActiveCall(0x0202e280);
            Funcs.FUN_0202DCBC(ctx);
            PopActiveCall();
            // If the callee is unwinding and this site is not the resume point, the function
            // leaves at once without running the rest.
            if (IsUnwinding && !TryResumeAt(0x0202e280)) { return; }
        L_0202e280:
            Scheduler.Cycles += FetchCycles(0x0202e280, 3, true);
            var r1 = ctx.R4;
            var r0_1 = r1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r1; ctx.V = (Int32)((r1 ^ r0_1) & (0 ^ r0_1)) < 0;
            ctx.R0 = r0_1;
            Scheduler.Cycles += JumpCycles(0x0205799c, true);
            ctx.R14 = 0x0202e287;
            PushActiveCall(0x0202e286);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e286)) { return; }
        L_0202e286:
            Scheduler.Cycles += 1 + FetchCycles(0x0202e280, 2, true);
            var r1_1 = ctx.R4;
            var r0_2 = r1_1 + 0;
            ctx.N = (Int32)r0_2 < 0; ctx.Z = r0_2 == 0; ctx.C = (UInt32)r0_2 < (UInt32)r1_1; ctx.V = (Int32)((r1_1 ^ r0_2) & (0 ^ r0_2)) < 0;
            // R0 is reloaded from R4, so the function returns the address it was given whatever
            // the callee left in R0.
            ctx.R0 = r0_2;
            var sr4 = ctx.R13;
            var ea4 = sr4;
            // This is pop {r4, pc}. R4 comes back from SP, the return address comes from SP+4, and
            // then SP rises by 8.
            ctx.R4 = Read32(ea4);
            var tgt5 = Read32(ea4 + 4);
            Scheduler.Cycles -= SequentialSaving(ea4, 2, false);
            ctx.R13 = sr4 + 8;
            Scheduler.Cycles += JumpCycles(tgt5, (tgt5 & 1) != 0);
            // In the usual case the popped address is the caller's own LR, and no jump is needed.
            // Any other address is handled as a jump.
            if ((tgt5 & ~1u) != _commonReturn)
            {
                // Targets from 0x0202e276 through 0x0202e28f lie inside this function's own code,
                // so they raise JumpError. The unsigned subtraction wraps lower addresses to large
                // values, which keeps them out of this test.
                if ((tgt5 & ~1u) - 0x0202e276 < 0x1Au) { throw JumpError("FUN_0202E274", 0x0202e288, tgt5); }
                var _savedLR = ctx.R14;
                // Runs the code at the other target, then calls TailJump with the LR that was live
                // before the jump and the caller's return address.
                IndirectJump(ctx, tgt5);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            // Bit 5 of CPSR, the Thumb state bit, takes bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt5 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object address in R0 and a count in R1. The count is clamped to the word at
        /// offset 20 and passed, with the words at offsets 16 and 24, to FUN_0202E19C. Afterwards
        /// the count is added to offset 24 and taken from offset 20, and the new offset 20 value is
        /// returned in R0.
        /// </summary>
        public static void FUN_0202E290(RecompContext ctx)
        {
            NoteEntry(0x0202e290);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            // There are two resume points: the join after the clamp and the point after the call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202e29e)) { goto L_0202e29e; }
                if (TakePendingResume(0x0202e2a8)) { goto L_0202e2a8; }
            }

            Scheduler.Cycles += FetchCycles(0x0202e280, 6, true);
            NoteBlock(ctx, 0x0202e290);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e290); }
            var sp1 = ctx.R13;
            // This is push {r3, r4, r5, lr}, which takes 16 bytes with R3 lowest and LR at SP+12.
            // The pop at the end restores R3 to R5 and reads the return address from SP+12 in the
            // same layout.
            var ea2 = sp1 - 16;
            ctx.R13 = sp1 - 16;
            Write32(ea2, ctx.R3);
            Write32(ea2 + 4, ctx.R4);
            Write32(ea2 + 8, ctx.R5);
            Write32(ea2 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ea2, 4, true);
            var p3 = ctx.R0;
            // R5 holds the object address and R4 the count for the rest of the function, because
            // both registers survive the call.
            ctx.R5 = p3;
            var ea4 = ctx.R5 + 20;
            ctx.R0 = Word(ea4);
            var param5 = ctx.R1;
            ctx.R4 = param5;
            var r1 = ctx.R0;
            var r2 = param5;
            var r0 = r1 - r2;
            // Only N, Z and V are set. The test below is signed greater-than, which needs Z clear
            // and N equal to V, so C is not used.
            ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0;
            ctx.V = (Int32)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // This is a signed clamp: if the offset 20 word is greater than R1, R4 keeps R1,
            // otherwise R4 takes the word. For example, word 10 and R1 4 give 6, which is greater,
            // so R4 = 4. Word 3 and R1 4 give -1, so R4 = 3. Equal values take the word.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0202e29e, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0202e280, 1, true);
                ctx.R4 = ctx.R0;
            }
        L_0202e29e:
            Scheduler.Cycles += FetchCycles(0x0202e280, 1, true) + FetchCycles(0x0202e2a0, 4, true);
            // Sets up the arguments for FUN_0202E19C: R0 is the offset 16 word, R1 the offset 24
            // word and R2 the clamped count.
            ctx.R0 = Word(ctx.R5 + 16);
            ctx.R1 = Word(ctx.R5 + 24);
            var r2_1 = ctx.R4;
            var r0_1 = r2_1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r2_1; ctx.V = (Int32)((r2_1 ^ r0_1) & (0 ^ r0_1)) < 0;
            ctx.R2 = r0_1;
            Scheduler.Cycles += JumpCycles(0x0202e19c, true);
            ctx.R14 = 0x0202e2a9;
            PushActiveCall(0x0202e2a8);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e2a8)) { return; }
        L_0202e2a8:
            Scheduler.Cycles += 1 + FetchCycles(0x0202e2a0, 7, true);
            // Advances the offset 24 word by the count. With 100 stored there and a count of 4, it
            // becomes 104.
            ctx.R0 = Word(ctx.R5 + 24);
            ctx.R0 = ctx.R0 + ctx.R4;
            Write32(ctx.R5 + 24, ctx.R0);
            // Lowers the offset 20 word by the same count and leaves the result in R0 as the
            // return value. Word 10 with count 4 becomes 6, and word 3 clamped to count 3 becomes
            // 0.
            ctx.R0 = Word(ctx.R5 + 20);
            var r1_1 = ctx.R0;
            var r2_2 = ctx.R4;
            var r0_2 = r1_1 - r2_2;
            // C is set when the subtraction needs no borrow, which is the ARM rule for SUB.
            ctx.N = (Int32)r0_2 < 0; ctx.Z = r0_2 == 0; ctx.C = (UInt32)r1_1 >= (UInt32)r2_2;
            ctx.V = (Int32)((r1_1 ^ r2_2) & (r1_1 ^ r0_2)) < 0;
            ctx.R0 = r0_2;
            Write32(ctx.R5 + 20, ctx.R0);
            var sr3 = ctx.R13;
            var ea3 = sr3;
            ctx.R3 = Read32(ea3);
            ctx.R4 = Read32(ea3 + 4);
            ctx.R5 = Read32(ea3 + 8);
            var tgt4 = Read32(ea3 + 12);
            Scheduler.Cycles -= SequentialSaving(ea3, 4, false);
            ctx.R13 = sr3 + 16;
            Scheduler.Cycles += JumpCycles(tgt4, (tgt4 & 1) != 0);
            if ((tgt4 & ~1u) != _commonReturn)
            {
                // A popped address of 0x0202e29e re-enters this function at the join after the
                // clamp. It is tested before the range check so that it does not raise JumpError.
                if ((tgt4 & ~1u) == 0x0202e29e) { goto L_0202e29e; }
                // Any other target from 0x0202e292 through 0x0202e2b5 lies inside this function
                // and raises JumpError.
                if ((tgt4 & ~1u) - 0x0202e292 < 0x24u) { throw JumpError("FUN_0202E290", 0x0202e2b4, tgt4); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt4);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt4 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Follows the same steps as FUN_0202E274 but calls only FUN_0202DCBC before returning the
        /// incoming R0.
        /// </summary>
        public static void FUN_0202E2B8(RecompContext ctx)
        {
            NoteEntry(0x0202e2b8);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            // With a pending resume at 0x0202e2c4, the prologue and call are skipped and execution
            // continues after the call. Otherwise the whole block runs, even when a resume for
            // some other site is pending.
            if (!HasPendingResume || !TakePendingResume(0x0202e2c4))
            {
                Scheduler.Cycles += FetchCycles(0x0202e2a0, 4, true) + FetchCycles(0x0202e2c0, 2, true);
                NoteBlock(ctx, 0x0202e2b8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e2b8); }
                var sp1 = ctx.R13;
                var ea2 = sp1 - 8;
                ctx.R13 = sp1 - 8;
                Write32(ea2, ctx.R4);
                Write32(ea2 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ea2, 2, true);
                var p3 = ctx.R0;
                Scheduler.Cycles += ReadWordCycles(0x0202e2c8);
                ctx.R1 = 0x020FAFA4;
                var r2 = p3;
                var r0 = r2 + 0;
                ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0; ctx.C = (UInt32)r0 < (UInt32)r2; ctx.V = (Int32)((r2 ^ r0) & (0 ^ r0)) < 0;
                ctx.R4 = r0;
                // The constant goes into the first word at the R0 address, and R4 keeps the
                // address for the return value.
                Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += JumpCycles(0x0202dcbc, true);
                ctx.R14 = 0x0202e2c5;
                PushActiveCall(0x0202e2c4);
                Funcs.FUN_0202DCBC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202e2c4)) { return; }
            }
            Scheduler.Cycles += 1 + FetchCycles(0x0202e2c0, 2, true);
            var r1 = ctx.R4;
            var r0_1 = r1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r1; ctx.V = (Int32)((r1 ^ r0_1) & (0 ^ r0_1)) < 0;
            // Returns the original R0 address, with C and V cleared by the add of zero.
            ctx.R0 = r0_1;
            var sr2 = ctx.R13;
            var ea2_1 = sr2;
            ctx.R4 = Read32(ea2_1);
            var tgt3 = Read32(ea2_1 + 4);
            Scheduler.Cycles -= SequentialSaving(ea2_1, 2, false);
            ctx.R13 = sr2 + 8;
            Scheduler.Cycles += JumpCycles(tgt3, (tgt3 & 1) != 0);
            if ((tgt3 & ~1u) != _commonReturn)
            {
                // This function's own code spans 0x0202e2ba through 0x0202e2cb, and a return into
                // that range raises JumpError.
                if ((tgt3 & ~1u) - 0x0202e2ba < 0x12u) { throw JumpError("FUN_0202E2B8", 0x0202e2c6, tgt3); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt3);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt3 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Follows the same steps as FUN_0202E274 at different addresses: store 0x020FAFA4, call
        /// FUN_0202DCBC, then call FUN_0205799C, then return the incoming R0.
        /// </summary>
        public static void FUN_0202E2CC(RecompContext ctx)
        {
            NoteEntry(0x0202e2cc);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202e2d8)) { goto L_0202e2d8; }
                if (TakePendingResume(0x0202e2de)) { goto L_0202e2de; }
            }

            Scheduler.Cycles += FetchCycles(0x0202e2c0, 6, true);
            NoteBlock(ctx, 0x0202e2cc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e2cc); }
            var sp1 = ctx.R13;
            var ea2 = sp1 - 8;
            ctx.R13 = sp1 - 8;
            Write32(ea2, ctx.R4);
            Write32(ea2 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ea2, 2, true);
            var p3 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x0202e2e4);
            ctx.R1 = 0x020FAFA4;
            var r2 = p3;
            var r0 = r2 + 0;
            ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0; ctx.C = (UInt32)r0 < (UInt32)r2; ctx.V = (Int32)((r2 ^ r0) & (0 ^ r0)) < 0;
            ctx.R4 = r0;
            Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += JumpCycles(0x0202dcbc, true);
            // The return site is 0x0202e2d8, and bit 0 is set for Thumb.
            ctx.R14 = 0x0202e2d9;
            PushActiveCall(0x0202e2d8);
            Funcs.FUN_0202DCBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e2d8)) { return; }
        L_0202e2d8:
            Scheduler.Cycles += FetchCycles(0x0202e2c0, 3, true);
            var r1 = ctx.R4;
            var r0_1 = r1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r1; ctx.V = (Int32)((r1 ^ r0_1) & (0 ^ r0_1)) < 0;
            // The same address goes back into R0 as the argument to FUN_0205799C.
            ctx.R0 = r0_1;
            Scheduler.Cycles += JumpCycles(0x0205799c, true);
            ctx.R14 = 0x0202e2df;
            PushActiveCall(0x0202e2de);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e2de)) { return; }
        L_0202e2de:
            Scheduler.Cycles += 1 + FetchCycles(0x0202e2c0, 1, true) + FetchCycles(0x0202e2e0, 1, true);
            var r1_1 = ctx.R4;
            var r0_2 = r1_1 + 0;
            ctx.N = (Int32)r0_2 < 0; ctx.Z = r0_2 == 0; ctx.C = (UInt32)r0_2 < (UInt32)r1_1; ctx.V = (Int32)((r1_1 ^ r0_2) & (0 ^ r0_2)) < 0;
            ctx.R0 = r0_2;
            var sr4 = ctx.R13;
            var ea4 = sr4;
            ctx.R4 = Read32(ea4);
            var tgt5 = Read32(ea4 + 4);
            Scheduler.Cycles -= SequentialSaving(ea4, 2, false);
            ctx.R13 = sr4 + 8;
            Scheduler.Cycles += JumpCycles(tgt5, (tgt5 & 1) != 0);
            if ((tgt5 & ~1u) != _commonReturn)
            {
                // A return into 0x0202e2ce through 0x0202e2e7 lands inside this function and
                // raises JumpError.
                if ((tgt5 & ~1u) - 0x0202e2ce < 0x1Au) { throw JumpError("FUN_0202E2CC", 0x0202e2e0, tgt5); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt5);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt5 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Follows the same steps as FUN_0202E2CC: store 0x020FAFA4, then call FUN_0202DCBC and
        /// FUN_0205799C in that order, with R4 carrying the address through both calls.
        /// </summary>
        public static void FUN_0202E2E8(RecompContext ctx)
        {
            NoteEntry(0x0202e2e8);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202e2f4)) { goto L_0202e2f4; }
                if (TakePendingResume(0x0202e2fa)) { goto L_0202e2fa; }
            }

            Scheduler.Cycles += FetchCycles(0x0202e2e0, 6, true);
            NoteBlock(ctx, 0x0202e2e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e2e8); }
            var sp1 = ctx.R13;
            var ea2 = sp1 - 8;
            ctx.R13 = sp1 - 8;
            Write32(ea2, ctx.R4);
            Write32(ea2 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ea2, 2, true);
            var p3 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x0202e300);
            ctx.R1 = 0x020FAFA4;
            var r2 = p3;
            var r0 = r2 + 0;
            ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0; ctx.C = (UInt32)r0 < (UInt32)r2; ctx.V = (Int32)((r2 ^ r0) & (0 ^ r0)) < 0;
            ctx.R4 = r0;
            // Writes the first word at the R0 address before either call, so both callees see the
            // constant already in place.
            Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += JumpCycles(0x0202dcbc, true);
            ctx.R14 = 0x0202e2f5;
            PushActiveCall(0x0202e2f4);
            Funcs.FUN_0202DCBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e2f4)) { return; }
        L_0202e2f4:
            Scheduler.Cycles += FetchCycles(0x0202e2e0, 3, true);
            var r1 = ctx.R4;
            var r0_1 = r1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r1; ctx.V = (Int32)((r1 ^ r0_1) & (0 ^ r0_1)) < 0;
            ctx.R0 = r0_1;
            Scheduler.Cycles += JumpCycles(0x0205799c, true);
            ctx.R14 = 0x0202e2fb;
            PushActiveCall(0x0202e2fa);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202e2fa)) { return; }
        L_0202e2fa:
            Scheduler.Cycles += 1 + FetchCycles(0x0202e2e0, 2, true);
            var r1_1 = ctx.R4;
            var r0_2 = r1_1 + 0;
            ctx.N = (Int32)r0_2 < 0; ctx.Z = r0_2 == 0; ctx.C = (UInt32)r0_2 < (UInt32)r1_1; ctx.V = (Int32)((r1_1 ^ r0_2) & (0 ^ r0_2)) < 0;
            // The return value is the address this function was given.
            ctx.R0 = r0_2;
            var sr4 = ctx.R13;
            var ea4 = sr4;
            ctx.R4 = Read32(ea4);
            var tgt5 = Read32(ea4 + 4);
            Scheduler.Cycles -= SequentialSaving(ea4, 2, false);
            ctx.R13 = sr4 + 8;
            Scheduler.Cycles += JumpCycles(tgt5, (tgt5 & 1) != 0);
            if ((tgt5 & ~1u) != _commonReturn)
            {
                // This function's own code spans 0x0202e2ea through 0x0202e303, and a return into
                // it raises JumpError.
                if ((tgt5 & ~1u) - 0x0202e2ea < 0x1Au) { throw JumpError("FUN_0202E2E8", 0x0202e2fc, tgt5); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt5);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt5 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Follows the same steps as FUN_0202E2B8: store 0x020FAFA4 at R0, call only FUN_0202DCBC,
        /// and return the incoming R0.
        /// </summary>
        public static void FUN_0202E304(RecompContext ctx)
        {
            NoteEntry(0x0202e304);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            // A pending resume at 0x0202e310 skips straight to the epilogue after the call.
            if (!HasPendingResume || !TakePendingResume(0x0202e310))
            {
                Scheduler.Cycles += FetchCycles(0x0202e300, 6, true);
                NoteBlock(ctx, 0x0202e304);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e304); }
                var sp1 = ctx.R13;
                var ea2 = sp1 - 8;
                ctx.R13 = sp1 - 8;
                Write32(ea2, ctx.R4);
                Write32(ea2 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ea2, 2, true);
                var p3 = ctx.R0;
                Scheduler.Cycles += ReadWordCycles(0x0202e314);
                ctx.R1 = 0x020FAFA4;
                var r2 = p3;
                var r0 = r2 + 0;
                ctx.N = (Int32)r0 < 0; ctx.Z = r0 == 0; ctx.C = (UInt32)r0 < (UInt32)r2; ctx.V = (Int32)((r2 ^ r0) & (0 ^ r0)) < 0;
                ctx.R4 = r0;
                Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += JumpCycles(0x0202dcbc, true);
                ctx.R14 = 0x0202e311;
                PushActiveCall(0x0202e310);
                Funcs.FUN_0202DCBC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202e310)) { return; }
            }
            Scheduler.Cycles += 1 + FetchCycles(0x0202e300, 2, true);
            var r1 = ctx.R4;
            var r0_1 = r1 + 0;
            ctx.N = (Int32)r0_1 < 0; ctx.Z = r0_1 == 0; ctx.C = (UInt32)r0_1 < (UInt32)r1; ctx.V = (Int32)((r1 ^ r0_1) & (0 ^ r0_1)) < 0;
            // R0 is reloaded from R4, so the caller gets back the same address it passed in.
            ctx.R0 = r0_1;
            var sr2 = ctx.R13;
            var ea2_1 = sr2;
            ctx.R4 = Read32(ea2_1);
            var tgt3 = Read32(ea2_1 + 4);
            Scheduler.Cycles -= SequentialSaving(ea2_1, 2, false);
            ctx.R13 = sr2 + 8;
            Scheduler.Cycles += JumpCycles(tgt3, (tgt3 & 1) != 0);
            if ((tgt3 & ~1u) != _commonReturn)
            {
                // A return into 0x0202e306 through 0x0202e317 lands inside this function's code
                // and raises JumpError.
                if ((tgt3 & ~1u) - 0x0202e306 < 0x12u) { throw JumpError("FUN_0202E304", 0x0202e312, tgt3); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt3);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt3 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// This is a leaf routine. It writes 0x020FAFB4 to the word at R0 and zeroes the three
        /// words at R0+4, R0+8 and R0+12, leaving R0 unchanged. It pushes nothing and returns
        /// straight to LR.
        /// </summary>
        public static void FUN_0202E318(RecompContext ctx)
        {
            NoteEntry(0x0202e318);

            // Common return address for inlined call sites.
            var _commonReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x0202e300, 4, true) + FetchCycles(0x0202e320, 3, true);
            NoteBlock(ctx, 0x0202e318);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0202e318); }
            Scheduler.Cycles += ReadWordCycles(0x0202e328);
            ctx.R1 = 0x020FAFB4;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x0;
            var v3 = ctx.R1;
            // Loading zero sets only the N and Z flags, so N is false and Z is true. C and V keep
            // whatever values they held before.
            ctx.N = (Int32)v3 < 0; ctx.Z = v3 == 0;
            ctx.R1 = v3;
            // The same zero in R1 fills all three words, with stores going from offset 12 down to
            // offset 4.
            Write32(ctx.R0 + 12, ctx.R1);
            Write32(ctx.R0 + 8, ctx.R1);
            Write32(ctx.R0 + 4, ctx.R1);
            // With no stack frame, the return target is LR as it stands at this point.
            var tgt1 = ctx.R14;
            Scheduler.Cycles += JumpCycles(tgt1, (tgt1 & 1) != 0);
            if ((tgt1 & ~1u) != _commonReturn)
            {
                // A return into 0x0202e31a through 0x0202e32b lands inside this function's code
                // and raises JumpError.
                if ((tgt1 & ~1u) - 0x0202e31a < 0x12u) { throw JumpError("FUN_0202E318", 0x0202e324, tgt1); }
                var _savedLR = ctx.R14;
                IndirectJump(ctx, tgt1);
                TailJump(ctx, _savedLR, _commonReturn);
            }
            // The Thumb bit comes from bit 0 of LR here, because LR itself is the return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
