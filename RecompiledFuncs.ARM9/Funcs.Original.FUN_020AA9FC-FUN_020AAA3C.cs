/*
 * Five Thumb routines run on the ARM9 register context; each saves registers on the emulated
 * stack, calls one or two other routines, and returns in R0 the value it was given in R0.
 * FUN_020AA9FC and FUN_020AAA1C pass R0 to FUN_020A8E5C. FUN_020AAA08 and FUN_020AAA28 pass it to
 * FUN_020A8E5C and then to FUN_0205799C. FUN_020AAA3C fills the block at R0 with one repeated word
 * and zeros, around a call to FUN_020ABEB8. Each routine charges fetch and jump cycles to
 * Scheduler.Cycles, runs due events at entry, can be re-entered after a call through the
 * pending-resume mechanism, and uses the popped return address to choose between a plain return
 * and an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps R0 in R4 across the call to FUN_020A8E5C and hands it back in R0, so the caller
        /// gets its argument back whatever the callee left in R0; R4 and the link register sit in
        /// an 8-byte frame below R13 until the epilogue restores them.
        /// </summary>
        public static void FUN_020AA9FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AA9FC);
            // The caller's return address without the Thumb bit; the epilogue compares the popped
            // address with it to tell a plain return from a jump elsewhere.
            var __entry_lr = ctx.R14 & ~1u;
            // When a resume is pending for 0x020AAA04, the point just after the call, the prologue
            // and call are skipped and execution continues with the epilogue; by short-circuiting,
            // TakePendingResume runs only when HasPendingResume is true.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020AAA04))
            {
                // The entry block spans two 32-byte ranges: 0x020AA9FC and 0x020AA9FE lie in the
                // range at 0x020AA9E0, and the call's halfwords 0x020AAA00 and 0x020AAA02 lie in
                // the next, hence 2 + 2.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA9E0, 2, true) + CPUTiming.FetchCycles(0x020AAA00, 2, true);
                Recomp.NoteBlock(ctx, 0x020AA9FC);
                // block-level cycles deferred (adaptive)
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    // Due events are handled before this routine changes any register or memory.
                    Recomp.HandleEvents(ctx, 0x020AA9FC);
                }
                var __sp = ctx.R13;
                var __sp_stm = __sp - 8;
                // R4 goes at the lower address and LR above it, the layout the epilogue reads back
                // from R13 and R13 + 4.
                Memory.Write32(__sp_stm, ctx.R4);
                Memory.Write32(__sp_stm + 4, ctx.R14);
                // The two-word store is charged as one burst: the amount SequentialSaving returns
                // for it is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_stm, 2, true);
                // R13 is lowered only after both words are written; the epilogue adds the same 8
                // back.
                ctx.R13 = __sp - 8;
                var _v0 = ctx.R0;
                var _v1 = 0x00000000u;
                var _v2 = _v0 + _v1;
                // Adding zero sets N and Z from R0, while C and V always come out false because
                // the sum equals the operand; for example, R0 = 0x80000000 gives N true and Z
                // false.
                ctx.N = (int)(_v2) < 0;
                ctx.Z = _v2 == 0;
                ctx.C = _v2 < _v0;
                ctx.V = ((int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0);
                ctx.R4 = _v2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, thumb: true);
                // The return point 0x020AAA04 with bit 0 set, marking Thumb state for the callee's
                // return.
                ctx.R14 = 0x020AAA05;
                // The call is recorded by its return point without the Thumb bit, the same value
                // that TryResumeAt checks below.
                Recomp.PushActiveCall(0x020AAA04);
                Funcs.FUN_020A8E5C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and does not stop at this return point, the method
                // leaves at once without popping the frame; otherwise execution falls through to
                // the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA04)) return;
            }
            // Epilogue cost: the halfwords at 0x020AAA04 and 0x020AAA06 plus one extra cycle.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AAA00, 2, true);
            var _v4 = ctx.R4;
            var _v5 = 0x00000000u;
            var _v6 = _v4 + _v5;
            ctx.N = (int)(_v6) < 0;
            ctx.Z = _v6 == 0;
            ctx.C = _v6 < _v4;
            ctx.V = ((int)((_v4 ^ _v6) & (_v5 ^ _v6)) < 0);
            // The saved argument becomes the return value.
            ctx.R0 = _v6;
            var __sp2 = ctx.R13;
            var __addr3 = __sp2;
            ctx.R4 = Memory.Read32(__addr3);
            // The saved return address goes into a local rather than into R15; the tests below use
            // it to decide where control goes.
            var __strict5 = Memory.Read32(__addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr3, 2, false);
            ctx.R13 = __sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((__strict5), thumb: (__strict5 & (1U)) != 0U);
            // A popped address equal to the entry LR is a plain return, which the method performs
            // by simply ending.
            if ((__strict5 & ~1u) != __entry_lr)
            {
                // Unsigned range test for targets inside this routine: subtracting 0x020AA9FE
                // wraps lower addresses to huge values, so only 0x020AA9FE to 0x020AAA07 pass. For
                // example, 0x020AAA05 masks to 0x020AAA04, the difference is 6, and the code
                // throws, naming the pop at 0x020AAA06.
                if ((__strict5 & ~1u) - 0x020AA9FE < 10)
                {
                    throw Recomp.JumpError("FUN_020AA9FC", 0x020AAA06, __strict5);
                }
                // R14 is captured before IndirectJump runs, and it goes to TailJump together with
                // the entry LR.
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __strict5);
                Recomp.TailJump(ctx, __lr, __entry_lr);
            }
            // On a normal return, the CPSR Thumb bit (bit 5) is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__strict5 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Uses the same frame as FUN_020AA9FC, but the argument held in R4 goes first to
        /// FUN_020A8E5C and then, reloaded into R0, to FUN_0205799C, and is returned in R0; the R0
        /// results of both callees are discarded.
        /// </summary>
        public static void FUN_020AAA08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AAA08);
            var __entry_lr = ctx.R14 & ~1u;
            // __resume selects where execution starts: 0 runs from the start, 1 continues after
            // the first call at 0x020AAA10, and 2 continues after the second call at 0x020AAA16.
            // At most one pending resume is taken, tried in that order.
            var __resume = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AAA10)) __resume = 1;
                else if (Recomp.TakePendingResume(0x020AAA16)) __resume = 2;
            }
            if (__resume == 0)
            {
                // Four halfwords, 0x020AAA08 to 0x020AAA0E, all in the range at 0x020AAA00.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA00, 4, true);
                Recomp.NoteBlock(ctx, 0x020AAA08);
                // block-level cycles deferred (adaptive)
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AAA08);
                }
                var __sp = ctx.R13;
                var __sp_stm = __sp - 8;
                Memory.Write32(__sp_stm, ctx.R4);
                Memory.Write32(__sp_stm + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_stm, 2, true);
                ctx.R13 = __sp - 8;
                var _v7 = ctx.R0;
                var _v8 = 0x00000000u;
                var _v9 = _v7 + _v8;
                ctx.N = (int)(_v9) < 0;
                ctx.Z = _v9 == 0;
                ctx.C = _v9 < _v7;
                ctx.V = ((int)((_v7 ^ _v9) & (_v8 ^ _v9)) < 0);
                ctx.R4 = _v9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, thumb: true);
                ctx.R14 = 0x020AAA11;
                Recomp.PushActiveCall(0x020AAA10);
                Funcs.FUN_020A8E5C(ctx);
                Recomp.PopActiveCall();
                // This unwind check is keyed to the first call's return point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA10)) return;
            }
            // Runs on a fresh entry and on resume 1; resume 2 skips straight to the epilogue.
            if (__resume <= 1)
            {
                // Three halfwords: the move at 0x020AAA10 and the two halves of the call at
                // 0x020AAA12.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA00, 3, true);
                var _v10 = ctx.R4;
                var _v11 = 0x00000000u;
                var _v12 = _v10 + _v11;
                ctx.N = (int)(_v12) < 0;
                ctx.Z = _v12 == 0;
                ctx.C = _v12 < _v10;
                ctx.V = ((int)((_v10 ^ _v12) & (_v11 ^ _v12)) < 0);
                // R0 is reloaded from R4 rather than taken from what FUN_020A8E5C left there.
                ctx.R0 = _v12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, thumb: true);
                ctx.R14 = 0x020AAA17;
                Recomp.PushActiveCall(0x020AAA16);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA16)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AAA00, 2, true);
            var _v13 = ctx.R4;
            var _v14 = 0x00000000u;
            var _v15 = _v13 + _v14;
            ctx.N = (int)(_v15) < 0;
            ctx.Z = _v15 == 0;
            ctx.C = _v15 < _v13;
            ctx.V = ((int)((_v13 ^ _v15) & (_v14 ^ _v15)) < 0);
            ctx.R0 = _v15;
            var __sp2 = ctx.R13;
            var __addr16 = __sp2;
            ctx.R4 = Memory.Read32(__addr16);
            var __strict17 = Memory.Read32(__addr16 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr16, 2, false);
            ctx.R13 = __sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((__strict17), thumb: (__strict17 & (1U)) != 0U);
            if ((__strict17 & ~1u) != __entry_lr)
            {
                // Targets 0x020AAA0A to 0x020AAA19 lie inside this routine and throw; for example,
                // 0x020AAA17 masks to 0x020AAA16, the difference is 12, which is below 16.
                if ((__strict17 & ~1u) - 0x020AAA0A < 16)
                {
                    throw Recomp.JumpError("FUN_020AAA08", 0x020AAA18, __strict17);
                }
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __strict17);
                Recomp.TailJump(ctx, __lr, __entry_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__strict17 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Runs the same sequence as FUN_020AA9FC at its own addresses: R0 is held in R4 across
        /// FUN_020A8E5C and returned unchanged.
        /// </summary>
        public static void FUN_020AAA1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AAA1C);
            var __entry_lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020AAA24))
            {
                // The entry block 0x020AAA1C to 0x020AAA22 spans two 32-byte ranges, with two
                // halfwords in each.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA00, 2, true) + CPUTiming.FetchCycles(0x020AAA20, 2, true);
                Recomp.NoteBlock(ctx, 0x020AAA1C);
                // block-level cycles deferred (adaptive)
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AAA1C);
                }
                var __sp = ctx.R13;
                var __sp_stm = __sp - 8;
                Memory.Write32(__sp_stm, ctx.R4);
                Memory.Write32(__sp_stm + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_stm, 2, true);
                ctx.R13 = __sp - 8;
                var _v18 = ctx.R0;
                var _v19 = 0x00000000u;
                var _v20 = _v18 + _v19;
                ctx.N = (int)(_v20) < 0;
                ctx.Z = _v20 == 0;
                ctx.C = _v20 < _v18;
                ctx.V = ((int)((_v18 ^ _v20) & (_v19 ^ _v20)) < 0);
                ctx.R4 = _v20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, thumb: true);
                ctx.R14 = 0x020AAA25;
                Recomp.PushActiveCall(0x020AAA24);
                Funcs.FUN_020A8E5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA24)) return;
            }
            // The epilogue halfwords 0x020AAA24 and 0x020AAA26 both lie in the range at
            // 0x020AAA20.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AAA20, 2, true);
            var _v21 = ctx.R4;
            var _v22 = 0x00000000u;
            var _v23 = _v21 + _v22;
            ctx.N = (int)(_v23) < 0;
            ctx.Z = _v23 == 0;
            ctx.C = _v23 < _v21;
            ctx.V = ((int)((_v21 ^ _v23) & (_v22 ^ _v23)) < 0);
            ctx.R0 = _v23;
            var __sp2 = ctx.R13;
            var __addr24 = __sp2;
            ctx.R4 = Memory.Read32(__addr24);
            var __strict25 = Memory.Read32(__addr24 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr24, 2, false);
            ctx.R13 = __sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((__strict25), thumb: (__strict25 & (1U)) != 0U);
            if ((__strict25 & ~1u) != __entry_lr)
            {
                // Throws for targets 0x020AAA1E to 0x020AAA27, the rest of this routine.
                if ((__strict25 & ~1u) - 0x020AAA1E < 10)
                {
                    throw Recomp.JumpError("FUN_020AAA1C", 0x020AAA26, __strict25);
                }
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __strict25);
                Recomp.TailJump(ctx, __lr, __entry_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__strict25 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Runs the same two-call sequence as FUN_020AAA08 at its own addresses and returns its
        /// argument in R0.
        /// </summary>
        public static void FUN_020AAA28(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AAA28);
            var __entry_lr = ctx.R14 & ~1u;
            var __resume = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AAA30)) __resume = 1;
                else if (Recomp.TakePendingResume(0x020AAA36)) __resume = 2;
            }
            if (__resume == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA20, 4, true);
                Recomp.NoteBlock(ctx, 0x020AAA28);
                // block-level cycles deferred (adaptive)
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AAA28);
                }
                var __sp = ctx.R13;
                var __sp_stm = __sp - 8;
                Memory.Write32(__sp_stm, ctx.R4);
                Memory.Write32(__sp_stm + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_stm, 2, true);
                ctx.R13 = __sp - 8;
                var _v26 = ctx.R0;
                var _v27 = 0x00000000u;
                var _v28 = _v26 + _v27;
                ctx.N = (int)(_v28) < 0;
                ctx.Z = _v28 == 0;
                ctx.C = _v28 < _v26;
                ctx.V = ((int)((_v26 ^ _v28) & (_v27 ^ _v28)) < 0);
                ctx.R4 = _v28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, thumb: true);
                ctx.R14 = 0x020AAA31;
                Recomp.PushActiveCall(0x020AAA30);
                Funcs.FUN_020A8E5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA30)) return;
            }
            if (__resume <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA20, 3, true);
                var _v29 = ctx.R4;
                var _v30 = 0x00000000u;
                var _v31 = _v29 + _v30;
                ctx.N = (int)(_v31) < 0;
                ctx.Z = _v31 == 0;
                ctx.C = _v31 < _v29;
                ctx.V = ((int)((_v29 ^ _v31) & (_v30 ^ _v31)) < 0);
                ctx.R0 = _v31;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, thumb: true);
                ctx.R14 = 0x020AAA37;
                Recomp.PushActiveCall(0x020AAA36);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA36)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AAA20, 2, true);
            var _v32 = ctx.R4;
            var _v33 = 0x00000000u;
            var _v34 = _v32 + _v33;
            ctx.N = (int)(_v34) < 0;
            ctx.Z = _v34 == 0;
            ctx.C = _v34 < _v32;
            ctx.V = ((int)((_v32 ^ _v34) & (_v33 ^ _v34)) < 0);
            ctx.R0 = _v34;
            var __sp2 = ctx.R13;
            var __addr35 = __sp2;
            ctx.R4 = Memory.Read32(__addr35);
            var __strict36 = Memory.Read32(__addr35 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr35, 2, false);
            ctx.R13 = __sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((__strict36), thumb: (__strict36 & (1U)) != 0U);
            if ((__strict36 & ~1u) != __entry_lr)
            {
                // Targets 0x020AAA2A to 0x020AAA39 throw, naming the pop at 0x020AAA38.
                if ((__strict36 & ~1u) - 0x020AAA2A < 16)
                {
                    throw Recomp.JumpError("FUN_020AAA28", 0x020AAA38, __strict36);
                }
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __strict36);
                Recomp.TailJump(ctx, __lr, __entry_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__strict36 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Stores a word at +4 and zero at +8 of the block at R0, then calls FUN_020ABEB8 with R0 +
        /// 0x18 and 4. Afterwards it writes that word and zero in alternating pairs from +0x2C to
        /// +0x40, from +0x48 to +0x7C and from +0x80 to +0x9C, zeros the words at +0xA0 to +0xA8
        /// and the bytes at +0xAC and +0xAD, and returns the base in R0.
        /// </summary>
        public static void FUN_020AAA3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AAA3C);
            var __entry_lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020AAA50))
            {
                // 0x020AAA3C and 0x020AAA3E lie in one range; the eight halfwords from 0x020AAA40
                // through the call at 0x020AAA4C lie in the next.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAA20, 2, true) + CPUTiming.FetchCycles(0x020AAA40, 8, true);
                Recomp.NoteBlock(ctx, 0x020AAA3C);
                // block-level cycles deferred (adaptive)
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AAA3C);
                }
                // Four-word frame holding R4, R5, R6 and LR upward from R13 - 16; the epilogue
                // restores all four, so the caller's R4 to R6 come back unchanged.
                var __sp = ctx.R13;
                var __sp_stm = __sp - 16;
                Memory.Write32(__sp_stm, ctx.R4);
                Memory.Write32(__sp_stm + 4, ctx.R5);
                Memory.Write32(__sp_stm + 8, ctx.R6);
                Memory.Write32(__sp_stm + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_stm, 4, true);
                ctx.R13 = __sp - 16;
                // R6 is loaded from a literal word at 0x020AAACC, past the pop at 0x020AAAC8, so
                // the load is charged as a data read.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AAACC);
                ctx.R6 = 0x01000001;
                // R5 keeps the base and R4 keeps zero across the call; every later store uses
                // these saved registers rather than R0, which serves as the call's argument.
                ctx.R5 = ctx.R0;
                ctx.R4 = 0;
                var _v37 = ctx.R0;
                var _v38 = 0x00000018u;
                // C and V come from the add of 0x18, while N and Z are set below from the constant
                // 4 instead of from the sum, so both end false.
                ctx.C = ((_v37 + _v38) < _v37);
                ctx.V = ((int)((_v37 ^ (_v37 + _v38)) & (_v38 ^ (_v37 + _v38))) < 0);
                ctx.R0 = _v37 + _v38;
                var _v39 = 0x00000004u;
                ctx.N = (int)(_v39) < 0;
                ctx.Z = _v39 == 0;
                ctx.R1 = _v39;
                // These two stores come before the call, so FUN_020ABEB8 runs with +4 and +8
                // already set.
                Memory.Write32(ctx.R5 + 4, ctx.R6);
                Memory.Write32(ctx.R5 + 8, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABEB8, thumb: true);
                ctx.R14 = 0x020AAA51;
                Recomp.PushActiveCall(0x020AAA50);
                Funcs.FUN_020ABEB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AAA50)) return;
            }
            // Cost of the straight-line tail from 0x020AAA50 to the pop at 0x020AAAC8: 8 + 16 + 16
            // + 16 + 5 halfwords over five ranges, plus one cycle.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AAA40, 8, true) + CPUTiming.FetchCycles(0x020AAA60, 16, true) + CPUTiming.FetchCycles(0x020AAA80, 16, true) + CPUTiming.FetchCycles(0x020AAAA0, 16, true) + CPUTiming.FetchCycles(0x020AAAC0, 5, true);
            // Each of these stores first rebuilds R5 + offset in R0, so R0 holds R5 + 0xAD after
            // the last one until the final move replaces it.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000080;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000084;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000088;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x0000008C;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000090;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000094;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x00000098;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x0000009C;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000A0;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000A4;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000A8;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000AC;
            // Byte stores that write the low 8 bits of R4, which is zero.
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000AD;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            // These stores address R5 plus an immediate directly and leave R0 alone; offset 0x44
            // is not written between the pairs.
            Memory.Write32(ctx.R5 + 0x0000002C, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000030, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000034, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000038, ctx.R4);
            Memory.Write32(ctx.R5 + 0x0000003C, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000040, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000048, ctx.R6);
            Memory.Write32(ctx.R5 + 0x0000004C, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000050, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000054, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000058, ctx.R6);
            Memory.Write32(ctx.R5 + 0x0000005C, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000060, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000064, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000068, ctx.R6);
            Memory.Write32(ctx.R5 + 0x0000006C, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000070, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000074, ctx.R4);
            Memory.Write32(ctx.R5 + 0x00000078, ctx.R6);
            Memory.Write32(ctx.R5 + 0x0000007C, ctx.R4);
            var _v40 = ctx.R5;
            var _v41 = 0x00000000u;
            var _v42 = _v40 + _v41;
            ctx.N = (int)(_v42) < 0;
            ctx.Z = _v42 == 0;
            ctx.C = _v42 < _v40;
            ctx.V = ((int)((_v40 ^ _v42) & (_v41 ^ _v42)) < 0);
            // The base goes back in R0, with N and Z set from it and C and V cleared.
            ctx.R0 = _v42;
            var __sp2 = ctx.R13;
            var __addr43 = __sp2;
            ctx.R4 = Memory.Read32(__addr43);
            ctx.R5 = Memory.Read32(__addr43 + 4);
            ctx.R6 = Memory.Read32(__addr43 + 8);
            var __strict44 = Memory.Read32(__addr43 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr43, 4, false);
            ctx.R13 = __sp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles((__strict44), thumb: (__strict44 & (1U)) != 0U);
            if ((__strict44 & ~1u) != __entry_lr)
            {
                // Throws for targets 0x020AAA3E to 0x020AAACF, since 0x020AAA3E + 146 =
                // 0x020AAAD0; the range covers the literal word at 0x020AAACC.
                if ((__strict44 & ~1u) - 0x020AAA3E < 146)
                {
                    throw Recomp.JumpError("FUN_020AAA3C", 0x020AAAC8, __strict44);
                }
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __strict44);
                Recomp.TailJump(ctx, __lr, __entry_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__strict44 & 1u) << 5), 0xFF);
        }
    }
}
