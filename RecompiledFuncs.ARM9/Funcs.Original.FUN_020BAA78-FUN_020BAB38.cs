/*
 * Two translated Thumb routines work on a shared RecompContext, keeping emulated registers, stack
 * memory, condition flags and the scheduler cycle count in step with each instruction.
 * FUN_020BAA78 keeps the object pointer from R0 in R5 and passes it through a fixed series of
 * calls. It stores one call's result at offset 12 and reads halfwords of that record to build
 * later arguments. It makes three indirect calls through the word at offset 8 of a returned
 * object's table, and it ends with a call that takes three more arguments on the stack.
 * FUN_020BAB38 saves R0, calls one routine and returns the saved value. After each call, both
 * return early while the scheduler is unwinding, unless that return point is the one being
 * resumed; on entry, a pending resume jumps straight to its label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x020BAA78
        /// Function: FUN_020BAA78
        /// </summary>
        public static void FUN_020BAA78(RecompContext ctx)
        {
            NoteEntry(0x020BAA78);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped address with it to tell a plain return from a jump elsewhere.
            uint calleeBit = ctx.R14 & ~1u;
            // Each address below is the return point of one call in this function. Jumping to its
            // label skips the prologue, so the emulated registers and the 64-byte frame must
            // already hold what they held when that call was left.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BAA84)) goto L_020BAA84;
                if (TakePendingResume(0x020BAA8C)) goto L_020BAA8C;
                if (TakePendingResume(0x020BAA92)) goto L_020BAA92;
                if (TakePendingResume(0x020BAA9C)) goto L_020BAA9C;
                if (TakePendingResume(0x020BAAA4)) goto L_020BAAA4;
                if (TakePendingResume(0x020BAAAC)) goto L_020BAAAC;
                if (TakePendingResume(0x020BAAB4)) goto L_020BAAB4;
                if (TakePendingResume(0x020BAABA)) goto L_020BAABA;
                if (TakePendingResume(0x020BAAC4)) goto L_020BAAC4;
                if (TakePendingResume(0x020BAACC)) goto L_020BAACC;
                if (TakePendingResume(0x020BAAE2)) goto L_020BAAE2;
                if (TakePendingResume(0x020BAAEA)) goto L_020BAAEA;
                if (TakePendingResume(0x020BAAF0)) goto L_020BAAF0;
                if (TakePendingResume(0x020BAAF8)) goto L_020BAAF8;
                if (TakePendingResume(0x020BAAFE)) goto L_020BAAFE;
                if (TakePendingResume(0x020BAB06)) goto L_020BAB06;
                if (TakePendingResume(0x020BAB0C)) goto L_020BAB0C;
                if (TakePendingResume(0x020BAB20)) goto L_020BAB20;
            }

            // Fetch cost is charged separately for each 32-byte-aligned region the instructions
            // fall in. Here that is four instructions before 0x020BAA80 and two after it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA60u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA80u, 2, true);
            NoteBlock(ctx, 0x020BAA78);
            // Pending scheduler events run before the body once the cycle counter reaches the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BAA78);
            var R13__2 = ctx.R13;
            // The prologue pushes R3–R6 and R14 as five words, 20 bytes, with the lowest address
            // holding R3.
            var R13__72 = unchecked(R13__2 - 20u);
            Write32(R13__72, ctx.R3);
            Write32(R13__72 + 4u, ctx.R4);
            Write32(R13__72 + 8u, ctx.R5);
            Write32(R13__72 + 12u, ctx.R6);
            Write32(R13__72 + 16u, ctx.R14);
            // The charge for the five-word store is reduced here, after the writes have been made.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13__72, 5, true);
            ctx.R13 = unchecked(R13__2 - 20u);
            // This reserves a 44-byte local area below the saved registers. The first 12 bytes
            // take the stack arguments of the final call, and bytes 12–43 hold the buffer
            // addressed through R6.
            ctx.R13 = unchecked(ctx.R13 - 44u);
            var R0__3 = ctx.R0;
            var Operand2__2 = 0u;
            // Adding zero copies R0 into R5, which holds the object for the rest of the function.
            // N and Z follow the value, while C and V always come out false.
            var Result__2 = unchecked(R0__3 + Operand2__2);
            ctx.N = (int)(Result__2) < 0;
            ctx.Z = Result__2 == 0;
            ctx.C = (Result__2 < R0__3);
            ctx.V = unchecked((int)(((R0__3 ^ Result__2) & (Operand2__2 ^ Result__2))) < 0);
            ctx.R5 = Result__2;
            Scheduler.Cycles += ReadWordCycles(0x020BAB24u);
            ctx.R0 = 0x02195B58u;
            Scheduler.Cycles += JumpCycles(0x02026178u, true);
            // Bit 0 of the return address is set so that returning resumes in Thumb state. The
            // label after the call sits at that address minus one.
            ctx.R14 = 0x020BAA85u;
            PushActiveCall(0x020BAA84);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            // While unwinding, the function returns here unless 0x020BAA84 is the resume target,
            // leaving the rest of the body undone.
            if (IsUnwinding && !TryResumeAt(0x020BAA84)) return;
L_020BAA84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA80u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x020BAB28u);
            ctx.R0 = 0x02121CF4u;
            // This reads the word at 0x02121D3C (0x02121CF4 + 72) and passes it as the only
            // register argument.
            ctx.R0 = Word(ctx.R0 + 72u);
            Scheduler.Cycles += JumpCycles(0x0203C118u, true);
            ctx.R14 = 0x020BAA8Du;
            PushActiveCall(0x020BAA8C);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA8C)) return;
L_020BAA8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA80u, 3, true);
            var Operand1__2 = ctx.R5;
            var Operand2__3 = 0u;
            var Result__3 = unchecked(Operand1__2 + Operand2__3);
            ctx.N = (int)(Result__3) < 0;
            ctx.Z = Result__3 == 0;
            ctx.C = (Result__3 < Operand1__2);
            ctx.V = unchecked((int)(((Operand1__2 ^ Result__3) & (Operand2__3 ^ Result__3))) < 0);
            ctx.R0 = Result__3;
            Scheduler.Cycles += JumpCycles(0x020D09B4u, true);
            ctx.R14 = 0x020BAA93u;
            PushActiveCall(0x020BAA92);
            Funcs.FUN_020D09B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA92)) return;
L_020BAA92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA80u, 5, true);
            // The result of FUN_020D09B4 is stored at object offset 12. The halfword reads that
            // follow use this pointer.
            Write32(ctx.R5 + 12u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020BAB2Cu);
            ctx.R1 = 0x020F859Cu;
            var Operand1__4 = ctx.R5;
            var Operand2__4 = 0u;
            var Result__4 = unchecked(Operand1__4 + Operand2__4);
            ctx.N = (int)(Result__4) < 0;
            ctx.Z = Result__4 == 0;
            ctx.C = (Result__4 < Operand1__4);
            ctx.V = unchecked((int)(((Operand1__4 ^ Result__4) & (Operand2__4 ^ Result__4))) < 0);
            ctx.R0 = Result__4;
            Scheduler.Cycles += JumpCycles(0x020D0730u, true);
            ctx.R14 = 0x020BAA9Du;
            PushActiveCall(0x020BAA9C);
            Funcs.FUN_020D0730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA9C)) return;
L_020BAA9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAA80u, 2, true) + CPUTiming.FetchCycles(0x020BAAA0u, 2, true);
            var Operand1__5 = ctx.R5;
            var Operand2__5 = 0u;
            var Result__5 = unchecked(Operand1__5 + Operand2__5);
            // C and V come from the zero add, but N and Z are overwritten by the move of 19 into
            // R1 that follows. The flags therefore mix two instructions.
            ctx.C = (Result__5 < Operand1__5);
            ctx.V = unchecked((int)(((Operand1__5 ^ Result__5) & (Operand2__5 ^ Result__5))) < 0);
            ctx.R0 = Result__5;
            var Operand2__6 = 19u;
            ctx.N = (int)(Operand2__6) < 0;
            ctx.Z = Operand2__6 == 0;
            ctx.R1 = Operand2__6;
            Scheduler.Cycles += JumpCycles(0x020D08F4u, true);
            ctx.R14 = 0x020BAAA5u;
            PushActiveCall(0x020BAAA4);
            Funcs.FUN_020D08F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAA4)) return;
L_020BAAA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAA0u, 4, true);
            // R0 is not reloaded, so this call receives whatever FUN_020D08F4 returned. R1 gets
            // the first halfword of the record stored at offset 12.
            ctx.R1 = Word(ctx.R5 + 12u);
            ctx.R1 = Halfword(ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020D0680u, true);
            ctx.R14 = 0x020BAAADu;
            PushActiveCall(0x020BAAAC);
            Funcs.FUN_020D0680(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAAC)) return;
L_020BAAAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAA0u, 4, true);
            var Operand1__7 = ctx.R5;
            var Operand2__7 = 0u;
            var Result__7 = unchecked(Operand1__7 + Operand2__7);
            ctx.C = (Result__7 < Operand1__7);
            ctx.V = unchecked((int)(((Operand1__7 ^ Result__7) & (Operand2__7 ^ Result__7))) < 0);
            ctx.R0 = Result__7;
            var Operand2__8 = 19u;
            ctx.N = (int)(Operand2__8) < 0;
            ctx.Z = Operand2__8 == 0;
            ctx.R1 = Operand2__8;
            Scheduler.Cycles += JumpCycles(0x020D08F4u, true);
            ctx.R14 = 0x020BAAB5u;
            PushActiveCall(0x020BAAB4);
            Funcs.FUN_020D08F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAB4)) return;
L_020BAAB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAA0u, 3, true);
            // This dispatches through a table. The first word of the object returned in R0 points
            // to the table, and the word at offset 8 is the routine called. Bit 0 of that target
            // chooses the Thumb timing.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 8u);
            var R14__9 = ctx.R1;
            ctx.R14 = 0x020BAABBu;
            Scheduler.Cycles += JumpCycles(R14__9, (R14__9 & 1) != 0);
            ctx.R14 = 0x020BAABBu;
            // Indirect calls are not pushed as active calls. Their return points are also listed
            // in the epilogue's switch, so a popped address equal to one of them jumps back into
            // the body.
            LookupFunc(R14__9)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BAABA)) return;
L_020BAABA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAA0u, 3, true) + CPUTiming.FetchCycles(0x020BAAC0u, 2, true);
            var Operand1__9 = ctx.R5;
            var Operand2__10 = 0u;
            var Result__8 = unchecked(Operand1__9 + Operand2__10);
            ctx.C = (Result__8 < Operand1__9);
            ctx.V = unchecked((int)(((Operand1__9 ^ Result__8) & (Operand2__10 ^ Result__8))) < 0);
            ctx.R0 = Result__8;
            ctx.R1 = 20u;
            var Operand2__11 = 20u;
            ctx.N = (int)(Operand2__11) < 0;
            ctx.Z = Operand2__11 == 0;
            // R4 keeps the value 20 across the following calls because the prologue saved it. It
            // is later stored as the second stack argument of FUN_020B63AC.
            ctx.R4 = Operand2__11;
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BAAC5u;
            PushActiveCall(0x020BAAC4);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAC4)) return;
L_020BAAC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAC0u, 4, true);
            ctx.R1 = Word(ctx.R5 + 12u);
            var Operand1__10 = ctx.R1;
            var Operand2__12 = 2u;
            var Result__9 = unchecked(Operand1__10 + Operand2__12);
            ctx.N = (int)(Result__9) < 0;
            ctx.Z = Result__9 == 0;
            ctx.C = (Result__9 < Operand1__10);
            ctx.V = unchecked((int)(((Operand1__10 ^ Result__9) & (Operand2__12 ^ Result__9))) < 0);
            // This passes the address two bytes into the record from offset 12, with R0 still
            // holding FUN_020D0924's result.
            ctx.R1 = Result__9;
            Scheduler.Cycles += JumpCycles(0x020CFF2Cu, true);
            ctx.R14 = 0x020BAACDu;
            PushActiveCall(0x020BAACC);
            Funcs.FUN_020CFF2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAACC)) return;
L_020BAACC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAC0u, 10, true) + CPUTiming.FetchCycles(0x020BAAE0u, 1, true);
            ctx.R1 = Word(ctx.R5 + 12u);
            Scheduler.Cycles += ReadWordCycles(0x020BAB30u);
            ctx.R0 = 0x0210B928u;
            // The halfword at record offset 14 indexes a table of 16-bit entries at 0x020E5BB0.
            // Shifting left by one turns the index into a byte offset, so index 3 gives R2 = 6 and
            // reads the halfword at 0x020E5BB6.
            ctx.R1 = Halfword(ctx.R1 + 14u);
            // R6 points into the local buffer at SP+12. It is passed as R2 here and as R1 to
            // FUN_020CFF2C later, so the second call sees what FUN_02044A64 left there.
            ctx.R6 = ctx.R13 + 12u;
            ctx.R3 = 16u;
            ctx.R2 = ctx.R1 << 1;
            Scheduler.Cycles += ReadWordCycles(0x020BAB34u);
            ctx.R1 = 0x020E5BB0u;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            var Operand1__20 = ctx.R6;
            var Operand2__28 = 0u;
            var Result__18 = unchecked(Operand1__20 + Operand2__28);
            ctx.N = (int)(Result__18) < 0;
            ctx.Z = Result__18 == 0;
            ctx.C = (Result__18 < Operand1__20);
            ctx.V = unchecked((int)(((Operand1__20 ^ Result__18) & (Operand2__28 ^ Result__18))) < 0);
            ctx.R2 = Result__18;
            Scheduler.Cycles += JumpCycles(0x02044A64u, true);
            ctx.R14 = 0x020BAAE3u;
            PushActiveCall(0x020BAAE2);
            Funcs.FUN_02044A64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAE2)) return;
L_020BAAE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAE0u, 4, true);
            var Operand1__21 = ctx.R5;
            var Operand2__29 = 0u;
            var Result__19 = unchecked(Operand1__21 + Operand2__29);
            ctx.C = (Result__19 < Operand1__21);
            ctx.V = unchecked((int)(((Operand1__21 ^ Result__19) & (Operand2__29 ^ Result__19))) < 0);
            ctx.R0 = Result__19;
            var Operand2__30 = 21u;
            ctx.N = (int)(Operand2__30) < 0;
            ctx.Z = Operand2__30 == 0;
            ctx.R1 = Operand2__30;
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BAAEBu;
            PushActiveCall(0x020BAAEA);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAEA)) return;
L_020BAAEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAE0u, 3, true);
            var Operand1__22 = ctx.R6;
            var Operand2__31 = 0u;
            var Result__20 = unchecked(Operand1__22 + Operand2__31);
            ctx.N = (int)(Result__20) < 0;
            ctx.Z = Result__20 == 0;
            ctx.C = (Result__20 < Operand1__22);
            ctx.V = unchecked((int)(((Operand1__22 ^ Result__20) & (Operand2__31 ^ Result__20))) < 0);
            ctx.R1 = Result__20;
            Scheduler.Cycles += JumpCycles(0x020CFF2Cu, true);
            ctx.R14 = 0x020BAAF1u;
            PushActiveCall(0x020BAAF0);
            Funcs.FUN_020CFF2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAF0)) return;
L_020BAAF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAE0u, 4, true);
            var Operand1__23 = ctx.R5;
            var Operand2__32 = 0u;
            var Result__21 = unchecked(Operand1__23 + Operand2__32);
            ctx.C = (Result__21 < Operand1__23);
            ctx.V = unchecked((int)(((Operand1__23 ^ Result__21) & (Operand2__32 ^ Result__21))) < 0);
            ctx.R0 = Result__21;
            var Operand2__33 = 20u;
            ctx.N = (int)(Operand2__33) < 0;
            ctx.Z = Operand2__33 == 0;
            ctx.R1 = Operand2__33;
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BAAF9u;
            PushActiveCall(0x020BAAF8);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAAF8)) return;
L_020BAAF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAE0u, 3, true);
            // This is the same dispatch through slot 8 of the returned object's table, after the
            // selector 20 call.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 8u);
            var R14__10 = ctx.R1;
            ctx.R14 = 0x020BAAFFu;
            Scheduler.Cycles += JumpCycles(R14__10, (R14__10 & 1) != 0);
            ctx.R14 = 0x020BAAFFu;
            LookupFunc(R14__10)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BAAFE)) return;
L_020BAAFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAAE0u, 1, true) + CPUTiming.FetchCycles(0x020BAB00u, 3, true);
            var Operand1__24 = ctx.R5;
            var Operand2__34 = 0u;
            var Result__22 = unchecked(Operand1__24 + Operand2__34);
            ctx.C = (Result__22 < Operand1__24);
            ctx.V = unchecked((int)(((Operand1__24 ^ Result__22) & (Operand2__34 ^ Result__22))) < 0);
            ctx.R0 = Result__22;
            var Operand2__35 = 21u;
            ctx.N = (int)(Operand2__35) < 0;
            ctx.Z = Operand2__35 == 0;
            ctx.R1 = Operand2__35;
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BAB07u;
            PushActiveCall(0x020BAB06);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAB06)) return;
L_020BAB06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB00u, 3, true);
            // This is the third dispatch through slot 8, after the selector 21 call.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 8u);
            var R14__11 = ctx.R1;
            ctx.R14 = 0x020BAB0Du;
            Scheduler.Cycles += JumpCycles(R14__11, (R14__11 & 1) != 0);
            ctx.R14 = 0x020BAB0Du;
            LookupFunc(R14__11)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BAB0C)) return;
L_020BAB0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB00u, 10, true);
            // The stack arguments are written at SP, SP+4 and SP+8 as 32, 20 (from R4) and 1.
            // Registers carry R0=1, R1=1, R2=0 and R3=4.
            ctx.R0 = 32u;
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 4u, ctx.R4);
            ctx.R0 = 1u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            var Operand2__36 = 4u;
            ctx.N = (int)(Operand2__36) < 0;
            ctx.Z = Operand2__36 == 0;
            ctx.R3 = Operand2__36;
            Write32(ctx.R13 + 8u, ctx.R0);
            // The decimal constant 34300844 is 0x020B63AC, the address of the routine called next.
            Scheduler.Cycles += JumpCycles(34300844, true);
            ctx.R14 = 0x020BAB21u;
            PushActiveCall(0x020BAB20);
            Funcs.FUN_020B63AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAB20)) return;
L_020BAB20:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAB20u, 2, true);
            // Adding 44 drops the local area, then five words are popped. R3 also comes back as
            // the caller left it.
            var R13__76 = ctx.R13 + 44u;
            ctx.R13 = R13__76;
            ctx.R3 = Read32(R13__76);
            ctx.R4 = Read32(R13__76 + 4u);
            ctx.R5 = Read32(R13__76 + 8u);
            ctx.R6 = Read32(R13__76 + 12u);
            var R14__12 = Read32(R13__76 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13__76, 5, false);
            ctx.R13 = R13__76 + 20u;
            Scheduler.Cycles += JumpCycles(R14__12, (R14__12 & 1) != 0);
            // A popped address that is not the caller's own return address is handled as a jump
            // rather than a return.
            if ((R14__12 & ~1u) != calleeBit)
            {
                switch (R14__12 & ~1u)
                {
                    case 0x020BAABAu: goto L_020BAABA;
                    case 0x020BAAFEu: goto L_020BAAFE;
                    case 0x020BAB0Cu: goto L_020BAB0C;
                }
                // The unsigned subtraction makes addresses below 0x020BAA7A wrap to large values,
                // so only 0x020BAA7A through 0x020BAB37 (0x020BAA7A + 190 − 1) raise a JumpError.
                // This happens only when a target inside this function is not one of the switch
                // labels.
                if (((R14__12 & ~1u) - 0x020BAA7Au) < 190u) throw JumpError("FUN_020BAA78", 0x020BAB22u, R14__12);
                var R14__17 = ctx.R14;
                // An address outside the function is entered as an indirect jump. TailJump then
                // continues with the R14 value held before that jump and the entry's return
                // address.
                IndirectJump(ctx, R14__12);
                TailJump(ctx, R14__17, calleeBit);
            }
            // Bit 5 of CPSR is the Thumb state flag. The mask 0xFFFFFFDF clears it, and bit 0 of
            // the popped return address sets it again.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((R14__12 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Address: 0x020BAB38
        /// Function: FUN_020BAB38
        /// </summary>
        public static void FUN_020BAB38(RecompContext ctx)
        {
            NoteEntry(0x020BAB38);
            uint calleeBit = ctx.R14 & ~1u;
            // The only resume point is the return from FUN_020CF3B4. A pending resume there skips
            // the prologue and the call and goes straight to the epilogue.
            if (!HasPendingResume || !TakePendingResume(0x020BAB40))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB20u, 4, true);
            NoteBlock(ctx, 0x020BAB38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BAB38);
            var R13__78 = ctx.R13;
            var R13__82 = unchecked(R13__78 - 8u);
            Write32(R13__82, ctx.R4);
            Write32(R13__82 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13__82, 2, true);
            ctx.R13 = unchecked(R13__78 - 8u);
            var R0__6 = ctx.R0;
            var Operand2__40 = 0u;
            var Result__26 = unchecked(R0__6 + Operand2__40);
            ctx.N = (int)(Result__26) < 0;
            ctx.Z = Result__26 == 0;
            ctx.C = (Result__26 < R0__6);
            ctx.V = unchecked((int)(((R0__6 ^ Result__26) & (Operand2__40 ^ Result__26))) < 0);
            // R4, saved by the prologue, keeps the incoming R0 across the call. The call's own
            // result is then discarded.
            ctx.R4 = Result__26;
            // 34403252 is 0x020CF3B4 in decimal, the call target.
            Scheduler.Cycles += JumpCycles(34403252, true);
            ctx.R14 = 0x020BAB41u;
            PushActiveCall(0x020BAB40);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAB40)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BAB40u, 2, true);
            var Operand1__28 = ctx.R4;
            var Operand2__41 = 0u;
            var Result__27 = unchecked(Operand1__28 + Operand2__41);
            ctx.N = (int)(Result__27) < 0;
            ctx.Z = Result__27 == 0;
            ctx.C = (Result__27 < Operand1__28);
            ctx.V = unchecked((int)(((Operand1__28 ^ Result__27) & (Operand2__41 ^ Result__27))) < 0);
            // The saved argument becomes the return value. N and Z reflect it, and C and V are
            // cleared by the zero add.
            ctx.R0 = Result__27;
            var R13__84 = ctx.R13;
            var R13__86 = R13__84;
            ctx.R4 = Read32(R13__86);
            var R14__18 = Read32(R13__86 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13__86, 2, false);
            ctx.R13 = R13__84 + 8u;
            Scheduler.Cycles += JumpCycles(R14__18, (R14__18 & 1) != 0);
            if ((R14__18 & ~1u) != calleeBit)
            {
                // This is the same wrapped range test, covering 0x020BAB3A through 0x020BAB43. A
                // popped address there raises a JumpError because this function has no labels to
                // jump to.
                if (((R14__18 & ~1u) - 0x020BAB3Au) <= 9u) throw JumpError("FUN_020BAB38", 0x020BAB42u, R14__18);
                var R14__23 = ctx.R14;
                IndirectJump(ctx, R14__18);
                TailJump(ctx, R14__23, calleeBit);
            }
            // As in FUN_020BAA78, the Thumb flag is restored from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((R14__18 & 1u) << 5), 0xFF);
        }
    }
}
