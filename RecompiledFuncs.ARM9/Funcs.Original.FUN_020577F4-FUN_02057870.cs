/*
 * Runs three guest ARM routines against an emulated register context and adds guest cycles to the
 * scheduler as each block executes. FUN_020577F4 takes a block in R0, a size in R1 and a second
 * size in R2. If R1 is zero, it passes the block to FUN_02057870 and returns 0. Otherwise it
 * returns the R0 result of FUN_0205783C and, when the incoming block is non-null, calls
 * FUN_01FF9A60 and then passes the old block to FUN_02057870. FUN_0205783C and FUN_02057870 share
 * a counter block at 0x02135180: a running total at offset 0, a count at offset 4 and a signed
 * high-water mark at offset 16. Each routine saves registers on the guest stack, and its epilogue
 * either returns to the caller's LR or follows a changed return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 a block, R1 a size and R2 a second size, and returns in R0 either 0 (when R1 is
        /// zero) or the result of FUN_0205783C. R3-R7 and LR are saved on the guest stack and
        /// restored before returning.
        /// </summary>
        public static void FUN_020577F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020577F4);
            // Bit 0 (the Thumb bit) is cleared so the epilogue compares plain addresses when it
            // checks whether the popped return address is still the caller's LR.
            uint origLr = ctx.R14 &~ 1u;

            // When an unwind is resuming into this frame, control jumps straight to the label
            // after the call that was in progress and skips the prologue, because the stack frame
            // already exists. TakePendingResume consumes the pending target only when it matches.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02057806)) goto L_02057806;
                if (Recomp.TakePendingResume(0x02057812)) goto L_02057812;
                if (Recomp.TakePendingResume(0x0205781C)) goto L_0205781C;
                if (Recomp.TakePendingResume(0x02057826)) goto L_02057826;
                if (Recomp.TakePendingResume(0x0205782A)) goto L_0205782A;
                if (Recomp.TakePendingResume(0x02057832)) goto L_02057832;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020577E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020577F4);

            // Scheduler events are serviced once the cycle count reaches the next deadline, before
            // this routine changes any guest state.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020577F4);

            // Pushes six words: R3-R7 at sp..sp+16 and LR at sp+20. Both epilogues read them back
            // at the same offsets, so this layout must not change. SequentialSaving credits cycles
            // back for the multi-word transfer.
            var sp = ctx.R13 - 24;
            Memory.Write32((uint)sp +  0, ctx.R3);
            Memory.Write32((uint)sp +  4, ctx.R4);
            Memory.Write32((uint)sp +  8, ctx.R5);
            Memory.Write32((uint)sp + 12, ctx.R6);
            Memory.Write32((uint)sp + 16, ctx.R7);
            Memory.Write32((uint)sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp, 6, true);
            ctx.R13 = sp;
            // The arguments move into callee-saved registers so they survive the calls below: R6
            // holds the size, R5 the block and R4 the second size.
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205782A, true);
                goto L_0205782A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057838);
            // R0 becomes the base that both helpers receive. R1 still holds the size for
            // FUN_0205783C.
            ctx.R0 = 0x021359A0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205783C, true);
            // LR gets the return address with bit 0 set. PushActiveCall records 0x02057806 so that
            // an unwind can come back to L_02057806.
            ctx.R14 = 0x02057807;
            Recomp.PushActiveCall(0x02057806);
            Funcs.FUN_0205783C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not its target, the method returns at
            // once so the unwind passes outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057806)) return;
            L_02057806:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 3, true);
            // R7 keeps the new result until the end; it is the value this routine returns.
            ctx.R7 = ctx.R0;
            // A zero incoming block skips both FUN_01FF9A60 and the release call and returns R7
            // directly.
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057826, true);
                goto L_02057826;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 2, true);
            // Unsigned minimum of the two sizes. For example, R6=0x40 and R4=0x20 give R6=0x20,
            // while R6=0x10 and R4=0x20 leave R6 at 0x10.
            ctx.C = ctx.R6 >= ctx.R4;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057812, true);
                goto L_02057812;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 1, true);
            ctx.R6 = ctx.R4;
            L_02057812:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 5, true);
            // FUN_01FF9A60 receives the old block in R0, the new result in R1 and the smaller size
            // in R2.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R6;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 ==  0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205781D;
            Recomp.PushActiveCall(0x0205781C);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205781C)) return;
            L_0205781C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057800, 2, true) + CPUTiming.FetchCycles(0x02057820, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057838);
            // FUN_02057870 receives the base, the old block and the second size. It subtracts R4
            // from the running total and decrements the count.
            ctx.R0 = 0x021359A0u;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R4;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 ==  0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057870, true);
            ctx.R14 = 0x02057827;
            Recomp.PushActiveCall(0x02057826);
            Funcs.FUN_02057870(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057826)) return;
            L_02057826:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057820, 2, true);
            // R7 is returned, and the pop restores the caller's R3-R7.
            ctx.R0 = ctx.R7;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z =    ctx.R0 ==  0u;
            ctx.C = false;
            ctx.V = false;
            var sp2 = ctx.R13;
            ctx.R3 = Memory.Read32((uint)sp2 +  0);
            ctx.R4 = Memory.Read32((uint)sp2 +  4);
            ctx.R5 = Memory.Read32((uint)sp2 +  8);
            ctx.R6 = Memory.Read32((uint)sp2 + 12);
            ctx.R7 = Memory.Read32((uint)sp2 + 16);
            var loadedPC = Memory.Read32((uint)sp2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp2, 6, false);
            ctx.R13 = sp2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
            // A popped address other than the entry LR means a stored return address was changed.
            // Label addresses inside this routine resume there. Any other address from 0x020577F6
            // to 0x0205783B throws, because the unsigned subtraction wraps lower addresses to
            // large values, so one compare checks both ends. Addresses outside that range go
            // through IndirectJump and then TailJump.
            if ((loadedPC &~ 1u) != (origLr &~ 1u))
            {
                switch (loadedPC &~ 1u)
                {
                    case 0x02057812: goto L_02057812;
                    case 0x02057826: goto L_02057826;
                    case 0x0205782A: goto L_0205782A;
                }
                if (((loadedPC &~ 1u) - 0x020577F6u) < 0x46u)
                    throw Recomp.JumpError("FUN_020577F4",0x02057828, loadedPC);
                var returnLR = ctx.R14;
                Recomp.IndirectJump(ctx, loadedPC);
                Recomp.TailJump(ctx, returnLR, origLr);
            }
            // CPSR bit 5 (0x20, the Thumb flag) is taken from bit 0 of the return address, so
            // execution continues in the state encoded in the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadedPC & 1) << 5), (int)0xFF);
            return;
            // Zero-size path. The block in R5 is passed to FUN_02057870 with R2 still holding the
            // caller's second size, and the routine then returns 0.
            L_0205782A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057820, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057838);
            ctx.R0 = 0x021359A0u;
            ctx.R1 = ctx.R5;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 ==  0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057870, true);
            ctx.R14 = 0x02057833;
            Recomp.PushActiveCall(0x02057832);
            Funcs.FUN_02057870(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057832)) return;
            L_02057832:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057820, 2, true);
            // Returns 0 regardless of what FUN_02057870 left in R0.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z =    ctx.R0 ==  0u;
            var sp3 = ctx.R13;
            ctx.R3 = Memory.Read32((uint)sp3 +  0);
            ctx.R4 = Memory.Read32((uint)sp3 +  4);
            ctx.R5 = Memory.Read32((uint)sp3 +  8);
            ctx.R6 = Memory.Read32((uint)sp3 + 12);
            ctx.R7 = Memory.Read32((uint)sp3 + 16);
            var loadedPC2 = Memory.Read32((uint)sp3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp3, 6, false);
            ctx.R13 = sp3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC2, (loadedPC2 & 1) != 0);
            // Redirect handling matches the first epilogue.
            if ((loadedPC2 &~ 1u) != (origLr &~ 1u))
            {
                switch (loadedPC2 &~ 1u)
                {
                    case 0x02057812: goto L_02057812;
                    case 0x02057826: goto L_02057826;
                    case 0x0205782A: goto L_0205782A;
                }
                if (((loadedPC2 &~ 1u) - 0x020577F6u) < 0x46u)
                    throw Recomp.JumpError("FUN_020577F4",0x02057834, loadedPC2);
                var returnLR = ctx.R14;
                Recomp.IndirectJump(ctx, loadedPC2);
                Recomp.TailJump(ctx, returnLR, origLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadedPC2 & 1) << 5), (int)0xFF);
        }

        /// <summary>
        /// Takes R0 a base and R1 a size. A zero size returns 0 without touching the counters.
        /// Otherwise it updates the counters and returns whatever FUN_0201B34C leaves in R0.
        /// </summary>
        public static void FUN_0205783C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205783C);
            uint origLr = ctx.R14 &~ 1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02057846)) goto L_02057846;
                if (Recomp.TakePendingResume(0x0205785C)) goto L_0205785C;
                if (Recomp.TakePendingResume(0x02057866)) goto L_02057866;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057820, 2, true) + CPUTiming.FetchCycles(0x02057840, 1, true);
            Recomp.NoteBlock(ctx, 0x0205783C);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0205783C);

            // Saves R4 and LR. Both epilogues pop them from the same two slots.
            var sp = ctx.R13 - 8;
            Memory.Write32((uint)sp +  0, ctx.R4);
            Memory.Write32((uint)sp +  4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp, 2, true);
            ctx.R13 = sp;
            ctx.Z = ctx.R1 ==  0u;
            ctx.C = true;
            ctx.V = false;
            // A non-zero size continues at L_02057846. A zero size falls through to return 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057846, true);
                goto L_02057846;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057840, 2, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z =    ctx.R0 ==  0u;
            var sp2 = ctx.R13;
            ctx.R4 = Memory.Read32((uint)sp2 +  0);
            var loadedPC = Memory.Read32((uint)sp2 +  4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp2, 2, false);
            ctx.R13 = sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
            // A changed return address is handled as in FUN_020577F4. Addresses from 0x0205783E to
            // 0x0205786F that are not labels throw.
            if ((loadedPC &~ 1u) != (origLr &~ 1u))
            {
                switch (loadedPC &~ 1u)
                {
                    case 0x02057846: goto L_02057846;
                    case 0x0205785C: goto L_0205785C;
                }
                if (((loadedPC &~ 1u) - 0x0205783Eu) < 0x32u)
                    throw Recomp.JumpError("FUN_0205783C",0x02057844, loadedPC);
                var returnLR = ctx.R14;
                Recomp.IndirectJump(ctx, loadedPC);
                Recomp.TailJump(ctx, returnLR, origLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadedPC & 1) << 5), (int)0xFF);
            return;
            L_02057846:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057840, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057868);
            // Adds the size to the total (R4 keeps the new total) and increments the count at
            // offset 4.
            ctx.R2 = 0x02135180u;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R4 = ctx.R3 + ctx.R1;
            Memory.Write32(ctx.R2, ctx.R4);
            ctx.R3 = Loads.Word(ctx.R2 + 4);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32(ctx.R2 + 4, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R2 + 16);
            // Signed compare of the high-water mark with the new total. N==V means the mark is
            // already greater than or equal to the total, so it is kept. Example: mark 100 and
            // total 120 give a negative difference, N set and V clear, so 120 is stored.
            var cmpResult = ctx.R3 - ctx.R4;
            ctx.N = (int)cmpResult < 0;
            ctx.C = ctx.R3 >= ctx.R4;
            ctx.V = (((ctx.R3 ^ ctx.R4) & (ctx.R3 ^ cmpResult)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205785C, true);
                goto L_0205785C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057840, 1, true);
            Memory.Write32(ctx.R2 + 16, ctx.R4);
            L_0205785C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057840, 2, true) + CPUTiming.FetchCycles(0x02057860, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205786C);
            ctx.R2 = 0x60004u;
            // R0 is replaced by the word at base+0x60004. FUN_0201B34C then gets that word, the
            // size in R1 and 4 in R2.
            ctx.R0 = Loads.Word((uint)ctx.R0 + ctx.R2);
            ctx.R2 = 0x00000004u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 ==  0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B34Cu, true);
            ctx.R14 = 0x02057867;
            Recomp.PushActiveCall(0x02057866);
            Funcs.FUN_0201B34C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057866)) return;
            L_02057866:;
            // The pop leaves FUN_0201B34C's R0 as the return value.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057860, 1, true);
            var sp3 = ctx.R13;
            ctx.R4 = Memory.Read32((uint)sp3 +  0);
            var loadedPC2 = Memory.Read32((uint)sp3 +  4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp3, 2, false);
            ctx.R13 = sp3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC2, (loadedPC2 & 1) != 0);
            if ((loadedPC2 &~ 1u) != (origLr &~ 1u))
            {
                switch (loadedPC2 &~ 1u)
                {
                    case 0x02057846: goto L_02057846;
                    case 0x0205785C: goto L_0205785C;
                }
                if (((loadedPC2 &~ 1u) - 0x0205783Eu) < 0x32u)
                    throw Recomp.JumpError("FUN_0205783C",0x02057866, loadedPC2);
                var returnLR = ctx.R14;
                Recomp.IndirectJump(ctx, loadedPC2);
                Recomp.TailJump(ctx, returnLR, origLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadedPC2 & 1) << 5), (int)0xFF);
        }

        /// <summary>
        /// Takes R0 a base, R1 a block and R2 a size. A zero block returns at once with no counter
        /// change and R0 unchanged. Otherwise it subtracts R2 from the total, decrements the count
        /// and calls FUN_0201B36C.
        /// </summary>
        public static void FUN_02057870(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02057870);
            uint origLr = ctx.R14 &~ 1u;

            // There is only one call site, so a resume goes straight to the shared epilogue.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205788C))
            {
                goto resumeLoop;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057860, 3, true);
            Recomp.NoteBlock(ctx, 0x02057870);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02057870);

            var sp = ctx.R13 - 8;
            Memory.Write32((uint)sp +  0, ctx.R4);
            Memory.Write32((uint)sp +  4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp, 2, true);
            ctx.R13 = sp;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 ==  0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205788C, true);
                goto resumeLoop;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057860, 5, true) + CPUTiming.FetchCycles(0x02057880, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057890);
            ctx.R3 = 0x02135180u;
            ctx.R4 = Loads.Word(ctx.R3);
            ctx.R2 = ctx.R4 - ctx.R2;
            Memory.Write32(ctx.R3, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R3 + 4);
            // Flags are set as a flag-setting subtract of 1, where C means no borrow. A count of 1
            // becomes 0 with Z and C set; a count of 0 becomes 0xFFFFFFFF with N set and C clear.
            var decremented = ctx.R2 - 1u;
            ctx.N = (int)decremented < 0;
            ctx.Z = decremented == 0u;
            ctx.C = ctx.R2 >= 1u;
            ctx.V = (((ctx.R2 ^ 1u) & (ctx.R2 ^ decremented)) & 0x80000000) != 0;
            ctx.R2 = decremented;
            Memory.Write32(ctx.R3 + 4, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057894);
            ctx.R2 = 0x60004u;
            // FUN_0201B36C gets the word at base+0x60004 in R0 and the block in R1, while R2 still
            // holds the decremented count.
            ctx.R0 = Loads.Word((uint)ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B36Cu, true);
            ctx.R14 = 0x0205788D;
            Recomp.PushActiveCall(0x0205788C);
            Funcs.FUN_0201B36C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205788C)) return;
            resumeLoop:;
            uint loadedPC;
            // If the popped address is 0x0205788C, this routine's own return point, the epilogue
            // runs again and pops another frame.
            while (true)
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057880, 1, true);
            var sp2 = ctx.R13;
            ctx.R4 = Memory.Read32((uint)sp2 +  0);
            loadedPC = Memory.Read32((uint)sp2 +  4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp2, 2, false);
            ctx.R13 = sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
            if ((loadedPC &~ 1u) != (origLr &~ 1u))
            {
                if ((loadedPC &~ 1u) == 0x0205788Cu)
                    continue;
                // Other addresses from 0x02057872 to 0x02057897 throw. Addresses outside that
                // range go through IndirectJump and TailJump.
                if (((loadedPC &~ 1u) - 0x02057872u) < 0x26u)
                    throw Recomp.JumpError("FUN_02057870",0x0205788C, loadedPC);
                var returnLR = ctx.R14;
                Recomp.IndirectJump(ctx, loadedPC);
                Recomp.TailJump(ctx, returnLR, origLr);
            }
            break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadedPC & 1) << 5), (int)0xFF);
        }
    }
}
