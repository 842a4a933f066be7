/*
 * Runs two guest routines in C# against a RecompContext, updating emulated registers, flags, stack
 * memory and the scheduler's cycle count step by step. FUN_020B1AC0 saves R3–R5 and LR and zeroes
 * a stack word. It passes that word's address to FUN_020A52C4 and, on a non-negative result, calls
 * through two function addresses reached from the word, at offsets 24 and then 28. A negative
 * first result or a zero from the offset-24 call leads to FUN_020A5B64 with the routine's original
 * R0 and a fixed R1, then a pop and return; otherwise FUN_020A4490 or FUN_020A4448 runs and R0
 * returns 1. FUN_020B1B24 loads a fixed R1 and tail-jumps to 0x020a5b64, the address charged
 * before each FUN_020A5B64 call. The labels after each call let a pending resume re-enter the
 * routine there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B1AC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b1ac0);
            // Bit 0 is cleared so that a link value carrying the Thumb bit compares equal to
            // popped return targets, which are masked the same way before comparison.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // On re-entry with a resume pending, control goes straight to the first label whose
            // address TakePendingResume accepts, skipping the prologue and the stack push. Each
            // label is the return point of one call or a branch target inside this routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20b1ad6))
                    goto L_0x020b1ad6;
                if (Recomp.TakePendingResume(0x20b1ae2))
                    goto L_0x020b1ae2;
                if (Recomp.TakePendingResume(0x20b1ae4))
                    goto L_0x020b1ae4;
                if (Recomp.TakePendingResume(0x20b1aec))
                    goto L_0x020b1aec;
                if (Recomp.TakePendingResume(0x20b1af8))
                    goto L_0x020b1af8;
                if (Recomp.TakePendingResume(0x20b1afa))
                    goto L_0x020b1afa;
                if (Recomp.TakePendingResume(0x20b1b02))
                    goto L_0x020b1b02;
                if (Recomp.TakePendingResume(0x20b1b0e))
                    goto L_0x020b1b0e;
                if (Recomp.TakePendingResume(0x20b1b10))
                    goto L_0x020b1b10;
                if (Recomp.TakePendingResume(0x20b1b16))
                    goto L_0x020b1b16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ac0, 11, true);

            Recomp.NoteBlock(ctx, 0x20b1ac0);
            // The event check runs only on fresh entry; a resumed entry jumps past it.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20b1ac0);

            uint stackTop = ctx.R13;
            // Four words are pushed in register order, so R3 sits at the new stack top and LR at
            // offset 12.
            uint pushBase = stackTop - 16;
            Memory.Write32(pushBase + 0, ctx.R3);
            Memory.Write32(pushBase + 4, ctx.R4);
            Memory.Write32(pushBase + 8, ctx.R5);
            Memory.Write32(pushBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);

            ctx.R13 = stackTop - 16;
            ctx.R1 = 0;
            ctx.R3 = 2;
            // The slot at the stack top, which received R3 in the push, is reused as a local word.
            // It is zeroed here, its address goes to FUN_020A52C4 in R2, it is read back after
            // that call, and the final pop loads it into R3, so R3 returns holding that word
            // rather than the caller's value.
            Memory.Write32(ctx.R13, ctx.R1);

            ctx.R1 = 1;
            ctx.R2 = ctx.R13;
            // 2 shifted left by 30 gives 0x80000000 as the fourth argument.
            ctx.R3 = ctx.R3 << 30;
            uint addLhs0;
            uint addRhs0;
            uint addResult0;

            addLhs0 = ctx.R0;
            addRhs0 = 0;
            // Adding zero copies R0 into R5 with add-style flags, so C and V always come out
            // clear; R5 keeps the original R0 for the later calls.
            addResult0 = addLhs0 + addRhs0;

            ctx.C = addResult0 < addLhs0;
            ctx.V = (int)((addLhs0 ^ addResult0) & (addRhs0 ^ addResult0)) < 0;
            ctx.R5 = addResult0;
            uint moveValue0;

            moveValue0 = 1;
            ctx.N = (int)moveValue0 < 0;
            ctx.Z = moveValue0 == 0;
            ctx.R4 = moveValue0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a52c4, true);

            // The link value is the resume address 0x020b1ad6 with bit 0 set, marking a Thumb
            // return.
            ctx.R14 = 0x020b1ad7;

            Recomp.PushActiveCall(0x020b1ad6);
            FUN_020A52C4(ctx);
            Recomp.PopActiveCall();


            // If the callee started an unwind, execution continues here only when TryResumeAt
            // accepts this return point; otherwise the routine returns at once and leaves the
            // stack frame in place.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1ad6))
                    return;
            }

        L_0x020b1ad6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ac0, 2, true);
            uint cmpLhs0;
            uint cmpRhs0;
            uint cmpResult0;


            cmpLhs0 = ctx.R0;
            cmpRhs0 = 0;
            cmpResult0 = cmpLhs0 - cmpRhs0;

            ctx.N = (int)cmpResult0 < 0;
            ctx.Z = cmpResult0 == 0;
            ctx.C = cmpLhs0 >= cmpRhs0;
            ctx.V = (int)((cmpLhs0 ^ cmpRhs0) & (cmpLhs0 ^ cmpResult0)) < 0;
            // With a zero right operand V is always false, so N == V holds exactly when R0's sign
            // bit is clear. For example, R0 = 5 branches to the table calls, while R0 = 0xFFFFFFFF
            // falls through.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b1ae4, true);
                goto L_0x020b1ae4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ac0, 3, true) + CPUTiming.FetchCycles(0x020b1ae0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b1b1c);
            // R1 and R5 (the original R0) are the arguments FUN_020A5B64 receives on this
            // negative-result path, after which the routine pops and returns.
            ctx.R1 = 0x0210acf8;

            uint addLhs1;
            uint addRhs1;
            uint addResult1;


            addLhs1 = ctx.R5;
            addRhs1 = 0;
            addResult1 = addLhs1 + addRhs1;

            ctx.N = (int)addResult1 < 0;
            ctx.Z = addResult1 == 0;
            ctx.C = addResult1 < addLhs1;
            ctx.V = (int)((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1)) < 0;
            ctx.R0 = addResult1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);

            ctx.R14 = 0x020b1ae3;

            Recomp.PushActiveCall(0x020b1ae2);
            FUN_020A5B64(ctx);
            Recomp.PopActiveCall();


            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1ae2))
                    return;
            }

        L_0x020b1ae2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b1ae0, 1, true);
            uint popBase0;

            popBase0 = ctx.R13;

            ctx.R3 = Memory.Read32(popBase0 + 0);
            ctx.R4 = Memory.Read32(popBase0 + 4);
            ctx.R5 = Memory.Read32(popBase0 + 8);
            uint poppedTarget0;

            poppedTarget0 = Memory.Read32(popBase0 + 12);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase0, 4, false);

            ctx.R13 = popBase0 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedTarget0, (poppedTarget0 & 1) != 0);

            // A popped target equal to the caller's return address is an ordinary return. Any
            // other value is dispatched to a known label, rejected if it lands elsewhere inside
            // this routine, or handed to IndirectJump and TailJump.
            if ((poppedTarget0 & 0xfffffffe) != returnAddress)
            {
                switch (poppedTarget0 & 0xfffffffe)
                {
                    case 0x020b1ae4: goto L_0x020b1ae4;
                    case 0x020b1aec: goto L_0x020b1aec;
                    case 0x020b1afa: goto L_0x020b1afa;
                    case 0x020b1b02: goto L_0x020b1b02;
                    case 0x020b1b10: goto L_0x020b1b10;
                    case 0x020b1b16: goto L_0x020b1b16;
                }
                // The unsigned subtraction makes addresses below 0x20b1ac2 wrap to large values,
                // so the test covers only 0x20b1ac2 up to 0x20b1b23 (0x20b1ac2 + 98 = 0x20b1b24,
                // where FUN_020B1B24 begins).
                if ((poppedTarget0 & 0xFFFFFFFE) - 0x20b1ac2 < 98)
                    throw Recomp.JumpError("FUN_020B1AC0", 0x20b1ae2, poppedTarget0);

                uint savedLink0;

                savedLink0 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedTarget0);
                Recomp.TailJump(ctx, savedLink0, returnAddress);
            }
            // Bit 5 of the CPSR is the Thumb state flag; it is set from bit 0 of the return address
            // before returning.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((poppedTarget0 & 0x1) << 5), 0xff);

            return;
        L_0x020b1ae4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ae0, 4, true);
            // R0 gets the stack word FUN_020A52C4 could write through R2. Its first word is read
            // as the base of a table, and the entry at offset 24 becomes the call target, with R0
            // still holding that pointer as the first argument.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint callTarget0;

            callTarget0 = ctx.R1;
            ctx.R14 = 0x020b1aed;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget0, (callTarget0 & 1) != 0);

            ctx.R14 = 0x020b1aed;
            // LookupFunc maps the guest address to a callable method, which runs on the same
            // context, so R0 afterwards is that function's result.
            Recomp.LookupFunc(callTarget0).Invoke(ctx);

            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1aec))
                    return;
            }

        L_0x020b1aec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ae0, 2, true);
            uint cmpLhs1;
            uint cmpRhs1;
            uint cmpResult1;


            cmpLhs1 = ctx.R0;
            cmpRhs1 = 0;
            cmpResult1 = cmpLhs1 - cmpRhs1;

            ctx.N = (int)cmpResult1 < 0;
            ctx.Z = cmpResult1 == 0;
            ctx.C = cmpLhs1 >= cmpRhs1;
            ctx.V = (int)((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpResult1)) < 0;
            // Only a nonzero result moves on to the offset-28 call; zero leads to FUN_020A5B64
            // with a different fixed R1 and an early return.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b1afa, true);
                goto L_0x020b1afa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ae0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b1b20);
            ctx.R1 = 0x0210ad09;

            uint addLhs2;
            uint addRhs2;
            uint addResult2;


            addLhs2 = ctx.R5;
            addRhs2 = 0;
            addResult2 = addLhs2 + addRhs2;

            ctx.N = (int)addResult2 < 0;
            ctx.Z = addResult2 == 0;
            ctx.C = addResult2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2)) < 0;
            ctx.R0 = addResult2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);

            ctx.R14 = 0x020b1af9;

            Recomp.PushActiveCall(0x020b1af8);
            FUN_020A5B64(ctx);
            Recomp.PopActiveCall();


            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1af8))
                    return;
            }

        L_0x020b1af8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b1ae0, 1, true);
            uint popBase1;

            popBase1 = ctx.R13;

            ctx.R3 = Memory.Read32(popBase1 + 0);
            ctx.R4 = Memory.Read32(popBase1 + 4);
            ctx.R5 = Memory.Read32(popBase1 + 8);
            uint poppedTarget1;

            poppedTarget1 = Memory.Read32(popBase1 + 12);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase1, 4, false);

            ctx.R13 = popBase1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedTarget1, (poppedTarget1 & 1) != 0);

            // Same return handling as the first exit, with this exit's address reported in
            // JumpError.
            if ((poppedTarget1 & 0xfffffffe) != returnAddress)
            {
                switch (poppedTarget1 & 0xfffffffe)
                {
                    case 0x020b1ae4: goto L_0x020b1ae4;
                    case 0x020b1aec: goto L_0x020b1aec;
                    case 0x020b1afa: goto L_0x020b1afa;
                    case 0x020b1b02: goto L_0x020b1b02;
                    case 0x020b1b10: goto L_0x020b1b10;
                    case 0x020b1b16: goto L_0x020b1b16;
                }
                if ((poppedTarget1 & 0xFFFFFFFE) - 0x20b1ac2 < 98)
                    throw Recomp.JumpError("FUN_020B1AC0", 0x20b1af8, poppedTarget1);

                uint savedLink1;

                savedLink1 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedTarget1);
                Recomp.TailJump(ctx, savedLink1, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((poppedTarget1 & 0x1) << 5), 0xff);

            return;
        L_0x020b1afa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1ae0, 3, true) + CPUTiming.FetchCycles(0x020b1b00, 1, true);
            // The same stack word is reloaded rather than reused from R0, because the offset-24
            // call overwrote R0 with its result; the offset-28 entry of the same table is called
            // next.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint callTarget1;

            callTarget1 = ctx.R1;
            ctx.R14 = 0x020b1b03;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);

            ctx.R14 = 0x020b1b03;
            Recomp.LookupFunc(callTarget1).Invoke(ctx);

            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1b02))
                    return;
            }

        L_0x020b1b02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1b00, 2, true);
            uint testValue0;

            testValue0 = ctx.R0;
            // Only Z is updated here; N, C and V keep the values left by the preceding code.
            ctx.Z = testValue0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b1b10, true);
                goto L_0x020b1b10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1b00, 4, true);
            // R0 gets the original argument back from R5, and R1 gets R4, which the prologue set
            // to 1.
            ctx.R0 = ctx.R5;
            uint addLhs3;
            uint addRhs3;
            uint addResult3;


            addLhs3 = ctx.R4;
            addRhs3 = 0;
            addResult3 = addLhs3 + addRhs3;

            ctx.N = (int)addResult3 < 0;
            ctx.Z = addResult3 == 0;
            ctx.C = addResult3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) < 0;
            ctx.R1 = addResult3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);

            ctx.R14 = 0x020b1b0f;

            Recomp.PushActiveCall(0x020b1b0e);
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();


            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1b0e))
                    return;
            }

        // After FUN_020A4490 the FUN_020A4448 block is skipped, so the two branches meet at the
        // shared exit.
        L_0x020b1b0e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1b00, 1, true);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b1b16, true);
            goto L_0x020b1b16;

        L_0x020b1b10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1b00, 3, true);
            uint addLhs4;
            uint addRhs4;
            uint addResult4;


            // On a zero result FUN_020A4448 receives only the original R0 from R5.
            addLhs4 = ctx.R5;
            addRhs4 = 0;
            addResult4 = addLhs4 + addRhs4;

            ctx.N = (int)addResult4 < 0;
            ctx.Z = addResult4 == 0;
            ctx.C = addResult4 < addLhs4;
            ctx.V = (int)((addLhs4 ^ addResult4) & (addRhs4 ^ addResult4)) < 0;
            ctx.R0 = addResult4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4448, true);

            ctx.R14 = 0x020b1b17;

            Recomp.PushActiveCall(0x020b1b16);
            FUN_020A4448(ctx);
            Recomp.PopActiveCall();


            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020b1b16))
                    return;
            }

        L_0x020b1b16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b1b00, 2, true);
            uint moveValue1;

            // Both the FUN_020A4490 and FUN_020A4448 paths return 1 in R0.
            moveValue1 = 1;
            ctx.N = (int)moveValue1 < 0;
            ctx.Z = moveValue1 == 0;
            ctx.R0 = moveValue1;
            uint popBase2;

            popBase2 = ctx.R13;

            ctx.R3 = Memory.Read32(popBase2 + 0);
            ctx.R4 = Memory.Read32(popBase2 + 4);
            ctx.R5 = Memory.Read32(popBase2 + 8);
            uint poppedTarget2;

            poppedTarget2 = Memory.Read32(popBase2 + 12);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase2, 4, false);

            ctx.R13 = popBase2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedTarget2, (poppedTarget2 & 1) != 0);

            if ((poppedTarget2 & 0xfffffffe) != returnAddress)
            {
                switch (poppedTarget2 & 0xfffffffe)
                {
                    case 0x020b1ae4: goto L_0x020b1ae4;
                    case 0x020b1aec: goto L_0x020b1aec;
                    case 0x020b1afa: goto L_0x020b1afa;
                    case 0x020b1b02: goto L_0x020b1b02;
                    case 0x020b1b10: goto L_0x020b1b10;
                    case 0x020b1b16: goto L_0x020b1b16;
                }
                // The same in-routine range test as the other exits; this exit passes 0x20b1b18 to
                // JumpError rather than a label address.
                if ((poppedTarget2 & 0xFFFFFFFE) - 0x20b1ac2 < 98)
                    throw Recomp.JumpError("FUN_020B1AC0", 0x20b1b18, poppedTarget2);

                uint savedLink2;

                savedLink2 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedTarget2);
                Recomp.TailJump(ctx, savedLink2, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((poppedTarget2 & 0x1) << 5), 0xff);

        }
        /// <summary>
        /// Loads a fixed R1, leaves R0 and the link register as the caller set them, and passes
        /// control to 0x020a5b65 as a tail jump. No stack frame is built, and no event check or
        /// resume handling runs beyond the entry note.
        /// </summary>
        public static void FUN_020B1B24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b1b24);
            uint returnAddress = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1b20, 3, true);

            Recomp.NoteBlock(ctx, 0x020b1b24);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020b1b24);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b1b2c);
            ctx.R1 = 0x0210ad6d;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b1b30);
            // Bit 0 of 0x020a5b65 is set, so JumpCycles is charged for a Thumb target; masking it
            // gives 0x020a5b64.
            ctx.R3 = 0x020a5b65;
            uint jumpTarget;

            jumpTarget = ctx.R3;

            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);

            if ((jumpTarget & 0xfffffffe) != returnAddress)
            {
                // 0x20b1b26 + 14 = 0x20b1b34, so a target inside this short routine raises
                // JumpError. The fixed target 0x020a5b64 lies below that range and goes to
                // IndirectJump.
                if ((jumpTarget & 0xFFFFFFFE) - 0x20b1b26 < 14)
                    throw Recomp.JumpError("FUN_020B1B24", 0x20b1b28, jumpTarget);

                uint savedLink;

                savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            // This runs only when the jump target equals the caller's return address; the Thumb
            // flag is then taken from LR bit 0, since the jump target equals LR's masked address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 0x1) << 5), 0xff);

        }
    }
}
