/*
 * Recompiled Thumb routines that run on a shared RecompContext, mirroring each instruction as C#
 * register, flag, memory and cycle-count updates. FUN_0201F708 runs a setup guarded by a word flag
 * in a fixed memory block: it fills that block with two function entry addresses and zeros, and
 * calls a fixed series of helpers. FUN_0201F75C calls FUN_02005790 until it returns zero, then
 * runs three more helpers and FUN_020058B8 with argument 0. FUN_0201F780 chains helpers and hands
 * one helper's result to another, and FUN_0201F7A8 only jumps to a fixed Thumb address. Each
 * method records the caller's return address and ends by either returning to it or handing off
 * through Recomp.IndirectJump and TailJump; the three that call helpers can also be resumed at a
 * call site through Recomp's pending-resume checks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guarded setup: the word at 34729932+12 is a flag. When the flag is zero, the method sets
        /// it to 1, fills fields of the block at 34729932 and calls helpers; otherwise it goes
        /// straight to the epilogue. Example: with the flag at 0, the flag becomes 1, the byte at
        /// +0 becomes 0xFF and the word at +4 becomes 1.
        /// </summary>
        public static void FUN_0201F708(RecompContext ctx)
        {
            // Entry at 0201F708 -> block 0201F708
            Recomp.NoteEntry(33683208);
            // Bit 0 only marks Thumb state, so it is cleared here and in the epilogue comparison;
            // a popped address equal to this value means a plain return to the caller.
            var savedLR = ctx.R14 & 0xFFFFFFFE;
            // When Recomp is resuming, control jumps straight to the matching label. Each id is an
            // instruction address in decimal, as the label block_0201f746_33683270 pairs the hex
            // and decimal forms.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33683226)) goto resume_33683226;
                if (Recomp.TakePendingResume(33683246)) goto resume_33683246;
                if (Recomp.TakePendingResume(33683252)) goto resume_33683252;
                if (Recomp.TakePendingResume(33683256)) goto resume_33683256;
                if (Recomp.TakePendingResume(33683260)) goto resume_33683260;
                if (Recomp.TakePendingResume(33683264)) goto resume_33683264;
                if (Recomp.TakePendingResume(33683270)) goto resume_33683270;
            }
            // Charges the fetch cost of the entry block's instructions; each later block adds its
            // own fetch cost the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(33683200, 5, true);

            // push r4-r5-r6-lr
            Recomp.NoteBlock(ctx, 33683208);
            // Pending scheduler events are serviced at block entry, before the block's first
            // instruction runs, once the cycle count has reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33683208);
            {
                // The four words go below SP with R4 at the lowest address, matching the epilogue,
                // which reads them back from SP upward in the same order.
                var sp = ctx.R13;
                var addr = sp - 16;
                Memory.Write32(addr, (uint)(ctx.R4));
                Memory.Write32(addr + 4, (uint)(ctx.R5));
                Memory.Write32(addr + 8, (uint)(ctx.R6));
                Memory.Write32(addr + 12, (uint)(ctx.R14));
                // The sequential-access saving is taken off the cycle count because four
                // consecutive words are written.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = sp - 16;
            }

            // load r4 addr
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683272);
            // Literal-pool load: R4 holds the base of the fixed block that every field access
            // below uses, and keeps it until the epilogue.
            ctx.R4 = (uint)(34729932);

            // load
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 12));

            // cmp r0,#0
            {
                // Flags follow ARM subtraction rules; with a right operand of 0, C is always set
                // and V always clear, so only Z decides the branch below.
                var _cmpLhs = (uint)(ctx.R0);
                var _cmpRhs = (uint)(0U);
                var r = _cmpLhs - _cmpRhs;
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = _cmpLhs >= _cmpRhs;
                ctx.V = (int)((_cmpLhs ^ _cmpRhs) & (_cmpLhs ^ r)) < 0;
            }

            // bne
            if (ctx.Z != true)
            {
                // A nonzero flag word sends control straight to the epilogue, skipping all setup.
                Scheduler.Cycles += CPUTiming.JumpCycles(33683270, true);
                goto block_0201f746_33683270;
            }

            // mov r6,#1
            Scheduler.Cycles += CPUTiming.FetchCycles(33683200, 4, true);
            {
                // Thumb mov with an immediate updates N and Z only. R6 = 1 is then written to the
                // flag word before any helper call, so a later call of this method takes the
                // early-return path.
                var r = (uint)(1U);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
            }
            ctx.R6 = (uint)(1U);

            // store
            Memory.Write32((uint)(ctx.R4 + 12), (uint)(ctx.R6));

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33576644, true);
            // The return address is the call's own address plus 1, so bit 0 tells the callee to
            // return in Thumb state; every bl below follows the same pattern.
            ctx.R14 = (uint)33683227;
            Recomp.PushActiveCall(33683226);
            Funcs.FUN_020056C4(ctx);
            Recomp.PopActiveCall();
            // If a Recomp unwind is under way and this call site is not the one to resume, the
            // method returns at once without running anything after the call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683226))
                return;
            resume_33683226:

            Scheduler.Cycles += CPUTiming.FetchCycles(33683200, 3, true) + CPUTiming.FetchCycles(33683232, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683276);
            // 33683329 is FUN_0201F780's entry address 33683328 with bit 0 set, stored as a Thumb
            // code address at offset 16.
            ctx.R0 = 33683329;

            // mov r5,#0
            {
                var r = (uint)(0U);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
            }
            ctx.R5 = (uint)(0U);

            // store
            Memory.Write32((uint)(ctx.R4 + 16), (uint)(ctx.R0));

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683280);
            // Likewise, 33683369 is FUN_0201F7A8's entry 33683368 plus 1. It goes to offset 32,
            // while offsets 20 and 36 get R5's zero.
            ctx.R0 = 33683369;

            // store
            Memory.Write32((uint)(ctx.R4 + 20), (uint)(ctx.R5));

            // store
            Memory.Write32((uint)(ctx.R4 + 32), (uint)(ctx.R0));

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683284);
            // 34729948 is 34729932 + 16, so FUN_02009094 receives a pointer to the field just
            // filled with FUN_0201F780's address.
            ctx.R0 = 34729948;

            // store
            Memory.Write32((uint)(ctx.R4 + 36), (uint)(ctx.R5));

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33591444, true);
            ctx.R14 = (uint)33683247;
            Recomp.PushActiveCall(33683246);
            Funcs.FUN_02009094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683246))
                return;
            resume_33683246:

            Scheduler.Cycles += CPUTiming.FetchCycles(33683232, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683288);
            // 34729964 is 34729932 + 32, the field holding FUN_0201F7A8's address, which is passed
            // to FUN_020090AC.
            ctx.R0 = 34729964;

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33591468, true);
            ctx.R14 = (uint)33683253;
            Recomp.PushActiveCall(33683252);
            Funcs.FUN_020090AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683252))
                return;
            resume_33683252:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683232, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33683528, true);
            ctx.R14 = (uint)33683257;
            Recomp.PushActiveCall(33683256);
            Funcs.FUN_0201F848(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683256))
                return;
            resume_33683256:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683232, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33686124, true);
            ctx.R14 = (uint)33683261;
            Recomp.PushActiveCall(33683260);
            Funcs.FUN_0202026C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683260))
                return;
            resume_33683260:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683232, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33683940, true);
            ctx.R14 = (uint)33683265;
            Recomp.PushActiveCall(33683264);
            Funcs.FUN_0201F9E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683264))
                return;
            resume_33683264:

            // sub r0,r5,#1
            Scheduler.Cycles += CPUTiming.FetchCycles(33683264, 3, true);
            {
                // R5 is expected to still be 0 after the helpers, so R0 becomes 0 - 1 = 0xFFFFFFFF
                // with N set, C clear (0 < 1) and V clear. The byte store that follows writes only
                // the low byte, 0xFF, to offset 0, and offset 4 then gets R6, which still holds 1.
                var _spIn0 = (uint)(ctx.R5);
                var _spRhs0 = (uint)(1U);
                var _spW0 = _spIn0 - _spRhs0;
                ctx.N = (int)(_spW0) < 0;
                ctx.Z = _spW0 == 0;
                ctx.C = _spIn0 >= _spRhs0;
                ctx.V = (int)((_spIn0 ^ _spRhs0) & (_spIn0 ^ _spW0)) < 0;
                ctx.R0 = (uint)(_spW0);
            }

            // store
            Memory.Write8((uint)(ctx.R4), (byte)(ctx.R0));

            // store
            Memory.Write32((uint)(ctx.R4 + 4), (uint)(ctx.R6));

            // ldmia sp!,{r4,r5,r6,lr} (result consumed by indirect jump)
            resume_33683270:
            block_0201f746_33683270:
            uint popLR;
            // The loop exists so the epilogue can run again when the popped address points back at
            // this same pop; every other path leaves through the break.
            while (true)
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33683264, 1, true);
            {
                var sp = ctx.R13;
                var spAddr = sp;
                ctx.R4 = (uint)(Memory.Read32(spAddr));
                ctx.R5 = (uint)(Memory.Read32(spAddr + 4));
                ctx.R6 = (uint)(Memory.Read32(spAddr + 8));
                popLR = (uint)(Memory.Read32(spAddr + 12));
                // The discount is taken for the four sequential reads, as in the prologue.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 4, false);
                ctx.R13 = sp + 16;
                // Jump cost depends on whether the target is Thumb, which is read from bit 0 of
                // the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(popLR, (popLR & 1) != 0);
                if ((popLR & 0xFFFFFFFE) != savedLR)
                {
                    // A popped address of 33683270 re-enters this pop, so the loop repeats and
                    // pops the next four words.
                    if ((popLR & 0xFFFFFFFE) == 33683270) continue;
                    // The subtraction is unsigned, so addresses below 33683210 wrap to large
                    // values; only targets from 33683210 to 33683291, inside this method's body,
                    // throw, and anything else is handed off.
                    if ((popLR & 0xFFFFFFFE) - 33683210 < 82) throw Recomp.JumpError("FUN_0201F708", 33683270, popLR);
                    // The pop does not touch R14, so it still holds whatever the last bl or the
                    // caller left there; that value and savedLR are passed to TailJump.
                    var returnTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, popLR);
                    Recomp.TailJump(ctx, returnTarget, savedLR);
                }
            }

            break;
            }
            // Bit 5 of CPSR (0x20) is the Thumb state bit. It is set from bit 0 of the return
            // address, so an odd return address continues in Thumb.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLR & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02005790 with argument 0 until it returns zero. It then runs FUN_0201FA60,
        /// FUN_02020280 and FUN_02021694 in order, and finally FUN_020058B8 with argument 0, with
        /// R4 supplying that 0 each time.
        /// </summary>
        public static void FUN_0201F75C(RecompContext ctx)
        {
            // Entry at 0201F75C -> block 0201F75C
            Recomp.NoteEntry(33683292);
            var savedLR = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33683296)) goto resume_33683296;
                if (Recomp.TakePendingResume(33683302)) goto resume_33683302;
                if (Recomp.TakePendingResume(33683310)) goto resume_33683310;
                if (Recomp.TakePendingResume(33683314)) goto resume_33683314;
                if (Recomp.TakePendingResume(33683318)) goto resume_33683318;
                if (Recomp.TakePendingResume(33683324)) goto resume_33683324;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33683264, 2, true);

            // push r4,lr
            Recomp.NoteBlock(ctx, 33683292);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33683292);
            {
                var sp = ctx.R13;
                var addr = sp - 8;
                Memory.Write32(addr, (uint)(ctx.R4));
                Memory.Write32(addr + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8;
            }

            // mov r4,#0
            ctx.R4 = (uint)(0);

            // add r0,r4,#0
            resume_33683296:
            block_0201f760_33683296:
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 3, true);
            // This block is also the target of the polling branch, so scheduler events are checked
            // on every iteration of the wait.
            Recomp.NoteBlock(ctx, 33683296);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33683296);
            {
                // add r0,r4,#0 copies R4 into R0; with R4 at 0, adding zero sets Z and leaves N, C
                // and V clear.
                var _spIn0 = (uint)(ctx.R4);
                var _spRhs0 = (uint)(0U);
                var _spW0 = _spIn0 + _spRhs0;
                ctx.N = (int)(_spW0) < 0;
                ctx.Z = _spW0 == 0;
                ctx.C = _spW0 < _spIn0;
                ctx.V = (int)((_spIn0 ^ _spW0) & (_spRhs0 ^ _spW0)) < 0;
                ctx.R0 = (uint)(_spW0);
            }

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33576848, true);
            ctx.R14 = (uint)33683303;
            Recomp.PushActiveCall(33683302);
            Funcs.FUN_02005790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683302))
                return;
            resume_33683302:

            // cmp r0,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 2, true);
            {
                var _cmpLhs = (uint)(ctx.R0);
                var _cmpRhs = (uint)(0U);
                var r = _cmpLhs - _cmpRhs;
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = _cmpLhs >= _cmpRhs;
                ctx.V = (int)((_cmpLhs ^ _cmpRhs) & (_cmpLhs ^ r)) < 0;
            }

            // bne
            if (ctx.Z != true)
            {
                // A nonzero result branches back to block_0201f760 and calls FUN_02005790 again;
                // there is no iteration limit, so the loop ends only when it returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33683296, true);
                goto block_0201f760_33683296;
            }

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33684064, true);
            ctx.R14 = (uint)33683311;
            Recomp.PushActiveCall(33683310);
            Funcs.FUN_0201FA60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683310))
                return;
            resume_33683310:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33686144, true);
            ctx.R14 = (uint)33683315;
            Recomp.PushActiveCall(33683314);
            Funcs.FUN_02020280(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683314))
                return;
            resume_33683314:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33691284, true);
            ctx.R14 = (uint)33683319;
            Recomp.PushActiveCall(33683318);
            Funcs.FUN_02021694(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683318))
                return;
            resume_33683318:

            // add r0,r4,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(33683296, 3, true);
            {
                // R0 is set from R4 again as FUN_020058B8's argument, relying on R4 keeping its 0
                // across the three helper calls.
                var _spIn0 = (uint)(ctx.R4);
                var _spRhs0 = (uint)(0U);
                var _spW0 = _spIn0 + _spRhs0;
                ctx.N = (int)(_spW0) < 0;
                ctx.Z = _spW0 == 0;
                ctx.C = _spW0 < _spIn0;
                ctx.V = (int)((_spIn0 ^ _spW0) & (_spRhs0 ^ _spW0)) < 0;
                ctx.R0 = (uint)(_spW0);
            }

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33577144, true);
            ctx.R14 = (uint)33683325;
            Recomp.PushActiveCall(33683324);
            Funcs.FUN_020058B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683324))
                return;
            resume_33683324:

            // ldmia sp!,{r4,lr} (result consumed by indirect jump)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33683296, 1, true);
            uint popLR;
            {
                var sp = ctx.R13;
                var spAddr = sp;
                ctx.R4 = (uint)(Memory.Read32(spAddr));
                popLR = (uint)(Memory.Read32(spAddr + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLR, (popLR & 1) != 0);
                if ((popLR & 0xFFFFFFFE) != savedLR)
                {
                    // A popped address of 33683296 re-enters the polling block instead of
                    // returning.
                    if ((popLR & 0xFFFFFFFE) == 33683296) goto block_0201f760_33683296;
                    // Targets from 33683294 to 33683325 inside this method throw through
                    // Recomp.JumpError; lower addresses wrap past the bound because the
                    // subtraction is unsigned.
                    if ((popLR & 0xFFFFFFFE) - 33683294 < 32) throw Recomp.JumpError("FUN_0201F75C", 33683324, popLR);
                    var returnTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, popLR);
                    Recomp.TailJump(ctx, returnTarget, savedLR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLR & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02020360, then FUN_02005524 with R0 to R3 all zero, then FUN_02005A04, and
        /// keeps its R0 result in R4. It then calls FUN_020058B8 with 1 and finally passes the
        /// saved result to FUN_020059C0.
        /// </summary>
        public static void FUN_0201F780(RecompContext ctx)
        {
            // Entry at 0201F780 -> block 0201F780
            Recomp.NoteEntry(33683328);
            var savedLR = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33683334)) goto resume_33683334;
                if (Recomp.TakePendingResume(33683346)) goto resume_33683346;
                if (Recomp.TakePendingResume(33683350)) goto resume_33683350;
                if (Recomp.TakePendingResume(33683358)) goto resume_33683358;
                if (Recomp.TakePendingResume(33683364)) goto resume_33683364;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33683328, 3, true);

            // push r4,lr
            Recomp.NoteBlock(ctx, 33683328);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33683328);
            {
                var sp = ctx.R13;
                var addr = sp - 8;
                Memory.Write32(addr, (uint)(ctx.R4));
                Memory.Write32(addr + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8;
            }

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33686368, true);
            ctx.R14 = (uint)33683335;
            Recomp.PushActiveCall(33683334);
            Funcs.FUN_02020360(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683334))
                return;
            resume_33683334:

            Scheduler.Cycles += CPUTiming.FetchCycles(33683328, 6, true);
            // These set four zero arguments for FUN_02005524; only the last move updates N and Z.
            ctx.R0 = (uint)(0);
            ctx.R1 = (uint)(0);
            ctx.R2 = (uint)(0);

            // mov r3,#0
            {
                var r = (uint)(0U);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
            }
            ctx.R3 = (uint)(0U);

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33576228, true);
            ctx.R14 = (uint)33683347;
            Recomp.PushActiveCall(33683346);
            Funcs.FUN_02005524(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683346))
                return;
            resume_33683346:

            // bl
            Scheduler.Cycles += CPUTiming.FetchCycles(33683328, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33577476, true);
            ctx.R14 = (uint)33683351;
            Recomp.PushActiveCall(33683350);
            Funcs.FUN_02005A04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683350))
                return;
            resume_33683350:

            // add r4,r0,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(33683328, 4, true);
            {
                // R4 takes FUN_02005A04's result so it outlasts the call to FUN_020058B8, whose
                // argument is placed in R0.
                var _spIn0 = (uint)(ctx.R0);
                var _spRhs0 = (uint)(0U);
                var _spW0 = _spIn0 + _spRhs0;
                ctx.C = _spW0 < _spIn0;
                ctx.V = (int)((_spIn0 ^ _spW0) & (_spRhs0 ^ _spW0)) < 0;
                ctx.R4 = (uint)(_spW0);
            }

            // mov r0,#1
            {
                var r = (uint)(1U);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
            }
            ctx.R0 = (uint)(1U);

            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(33577144, true);
            ctx.R14 = (uint)33683359;
            Recomp.PushActiveCall(33683358);
            Funcs.FUN_020058B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683358))
                return;
            resume_33683358:

            // add r0,r4,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(33683328, 1, true) + CPUTiming.FetchCycles(33683360, 2, true);
            {
                // The kept result goes back into R0 as FUN_020059C0's argument.
                var _spIn0 = (uint)(ctx.R4);
                var _spRhs0 = (uint)(0U);
                var _spW0 = _spIn0 + _spRhs0;
                ctx.N = (int)(_spW0) < 0;
                ctx.Z = _spW0 == 0;
                ctx.C = _spW0 < _spIn0;
                ctx.V = (int)((_spIn0 ^ _spW0) & (_spRhs0 ^ _spW0)) < 0;
                ctx.R0 = (uint)(_spW0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33577408, true);
            ctx.R14 = (uint)33683365;
            Recomp.PushActiveCall(33683364);
            Funcs.FUN_020059C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33683364))
                return;
            resume_33683364:

            // ldmia sp!,{r4,lr} (result consumed by indirect jump)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33683360, 1, true);
            uint popLR;
            {
                var sp = ctx.R13;
                var spAddr = sp;
                ctx.R4 = (uint)(Memory.Read32(spAddr));
                popLR = (uint)(Memory.Read32(spAddr + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLR, (popLR & 1) != 0);
                if ((popLR & 0xFFFFFFFE) != savedLR)
                {
                    // No address inside the body is a known target here, so any popped address
                    // from 33683330 to 33683365 throws, and every other address that is not the
                    // caller's is handed off.
                    if ((popLR & 0xFFFFFFFE) - 33683330 < 36) throw Recomp.JumpError("FUN_0201F780", 33683364, popLR);
                    var returnTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, popLR);
                    Recomp.TailJump(ctx, returnTarget, savedLR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLR & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Tail-jumps to a fixed Thumb address. R3 is loaded from the literal pool and used as the
        /// target, while R0 to R2 and LR stay as the caller set them.
        /// </summary>
        public static void FUN_0201F7A8(RecompContext ctx)
        {
            // Entry at 0201F7A8 -> block 0201F7A8
            Recomp.NoteEntry(33683368);
            var savedLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(33683360, 2, true);

            // ldr r3,[pc, #0x8]
            Recomp.NoteBlock(ctx, 33683368);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33683368);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33683372);
            // 33686429 is odd, so the jump to 33686428 runs in Thumb state.
            ctx.R3 = 33686429;

            // bx r3
            {
                var popLR = (uint)(ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(popLR, (popLR & 1) != 0);
                // The target comes from R3, not from a stack pop; unless it equals the caller's
                // return address, it is passed to IndirectJump and then TailJump.
                if ((popLR & 0xFFFFFFFE) != savedLR)
                {
                    // Only targets from 33683370 to 33683375, just after the entry instruction,
                    // throw; the loaded target lies outside that range.
                    if ((popLR & 0xFFFFFFFE) - 33683370 < 6) throw Recomp.JumpError("FUN_0201F7A8", 33683370, popLR);
                    var returnTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, popLR);
                    Recomp.TailJump(ctx, returnTarget, savedLR);
                }
            }
            // popLR is out of scope here, so the Thumb bit is taken from bit 0 of R14 instead.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }

    }
}
