/*
 * Four recompiled Thumb routines. Each saves registers on the emulated stack, calls other
 * recompiled routines in a fixed order, then pops the saved return address to decide where control
 * goes next. FUN_020B7374 writes a constant word into the first field of the object in R0. It then
 * passes each nonzero word at offsets 20 and 24 to its own callee and clears it, and finally hands
 * the object to FUN_020CF3B4. FUN_020B73A8 passes the object through two callees and returns it,
 * while FUN_020B73BC and FUN_020B73EC chain several callees over the object's fields. Each call
 * site records its return address, so a pending resume can jump straight back to the instruction
 * after that call.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the object address in R0 and returns that same address in R0, with R4 and the
        /// stack pointer restored when the popped return address matches the entry one.
        /// </summary>
        public static void FUN_020B7374(RecompContext ctx) {
            NoteEntry(0x020B7374);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a normal return from a jump elsewhere.
            uint ptrRetBase = ctx.R14 & 0xFFFFFFFEu;
            // While the scheduler is resuming a suspended call chain, execution jumps to the label
            // just after the call whose return address matches, skipping the prologue and all work
            // before that call.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B7386)) goto resume_0;
                if (TakePendingResume(0x020B738A)) goto L_resume_1;
                if (TakePendingResume(0x020B7394)) goto resume_2;
                if (TakePendingResume(0x020B7398)) goto L_resume_3;
                if (TakePendingResume(0x020B739E)) goto resume_4;
            }
            Cycles += FetchCycles(0x020B7360, 6, true) + FetchCycles(0x020B7380, 1, true);
            NoteBlock(ctx, 0x020B7374);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B7374);
            {
                // Pushes R4 and LR as one store-multiple, with R4 at the lower address and LR
                // above it, so the epilogue pops them in the same order and the stack drops by 8.
                var __sp = ctx.R13;
                var __ea = __sp - 8;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R14);
                Cycles -= SequentialSaving(__ea, 2, true);
                ctx.R13 = __sp - 8;
            }
            // R4 keeps the object pointer across the calls, since each callee may overwrite R0.
            ctx.R4 = ctx.R0;
            // The constant comes from the literal word at 0x020B73A4, so the cost of that load is
            // charged.
            Cycles += ReadWordCycles(0x020B73A4);
            ctx.R0 = 0x0210BE04;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 20);
            { // CMP: flags-only
                // Comparing with zero sets Z only when the field is zero; C always ends set and V
                // always clear.
                uint __a = ctx.R0, __b = 0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // A zero field skips both the call and the clearing; e.g. a word of 0 at R4+20 goes
            // straight to the check of R4+24.
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B738A, true);
                goto L_resume_1;
            }
            Cycles += FetchCycles(0x020B7380, 2, true);
            Cycles += JumpCycles(0x020BB854, true);
            // The return address is the call site plus one, whose low bit marks Thumb state; the
            // even address is the one the resume table and the active-call stack use.
            ctx.R14 = 0x020B7387;
            PushActiveCall(0x020B7386);
            Funcs.FUN_020BB854(ctx);
            PopActiveCall();
            // If a callee began unwinding and this frame is not the resume target, the routine
            // leaves at once without running anything further; the resume dispatch at entry brings
            // execution back to this point later.
            if (IsUnwinding && !TryResumeAt(0x020B7386)) return;
            resume_0:;
            Cycles += FetchCycles(0x020B7380, 2, true);
            // The callee got the field's value in R0; the field is set to zero only after that
            // call returns.
            ctx.R0 = 0;
            Write32(ctx.R4 + 20, ctx.R0);
            L_resume_1:;
            Cycles += FetchCycles(0x020B7380, 3, true);
            ctx.R0 = Word(ctx.R4 + 24);
            { // CMP: flags-only
                uint __a = ctx.R0, __b = 0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B7398, true);
                goto L_resume_3;
            }
            Cycles += FetchCycles(0x020B7380, 2, true);
            Cycles += JumpCycles(0x020BB82C, true);
            ctx.R14 = 0x020B7395;
            PushActiveCall(0x020B7394);
            Funcs.FUN_020BB82C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B7394)) return;
            resume_2:;
            Cycles += FetchCycles(0x020B7380, 2, true);
            ctx.R0 = 0;
            Write32(ctx.R4 + 24, ctx.R0);
            L_resume_3:;
            Cycles += FetchCycles(0x020B7380, 3, true);
            {
                // Adding zero copies R4 into R0 as the argument; N and Z follow the pointer, while
                // C and V always end clear.
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B739F;
            PushActiveCall(0x020B739E);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B739E)) return;
            resume_4:;
            Cycles += 1 + FetchCycles(0x020B7380, 1, true) + FetchCycles(0x020B73A0, 1, true);
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            uint __v1;
            {
                var __sp = ctx.R13;
                var __ea = __sp;
                // Pops R4 and the return address that the prologue saved.
                ctx.R4 = Read32(__ea); __v1 = Read32(__ea + 4);
                Cycles -= SequentialSaving(__ea, 2, false);
                ctx.R13 = __sp + 8;
                Cycles += JumpCycles(__v1, (__v1 & 1u) != 0);
                // A popped address different from the entry one means the stack holds another
                // target; the two branch targets inside this routine are re-entered through their
                // labels.
                if ((__v1 & 0xFFFFFFFEu) != ptrRetBase) {
                    if ((__v1 & 0xFFFFFFFEu) == 0x020B738A) goto L_resume_1;
                    if ((__v1 & 0xFFFFFFFEu) == 0x020B7398) goto L_resume_3;
                    // The unsigned subtraction makes one compare cover 0x020B7376 up to
                    // 0x020B73A7; any other address inside this routine has no label, so it fails
                    // with a jump error.
                    if ((uint)((__v1 & 0xFFFFFFFEu) - 0x020B7376) < 0x32) throw JumpError("FUN_020B7374", 0x020B73A0, __v1);
                    var __ptrRet = ctx.R14;
                    // An address outside the routine is dispatched with IndirectJump, and TailJump
                    // is then given the LR value from before that dispatch together with the entry
                    // return base.
                    IndirectJump(ctx, __v1);
                    TailJump(ctx, __ptrRet, ptrRetBase);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address so
            // the state matches the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v1 & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// Keeps the object from R0 in R4, passes it first to FUN_020CF3B4 and then to
        /// FUN_0205799C, and returns it in R0.
        /// </summary>
        public static void FUN_020B73A8(RecompContext ctx) {
            NoteEntry(0x020B73A8);
            uint ptrRetBase = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B73B0)) goto resume_0;
                if (TakePendingResume(0x020B73B6)) goto resume_1;
            }
            Cycles += FetchCycles(0x020B73A0, 4, true);
            NoteBlock(ctx, 0x020B73A8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B73A8);
            {
                var __sp = ctx.R13;
                var __ea = __sp - 8;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R14);
                Cycles -= SequentialSaving(__ea, 2, true);
                ctx.R13 = __sp - 8;
            }
            {
                uint __a = ctx.R0, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Cycles += JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B73B1;
            PushActiveCall(0x020B73B0);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73B0)) return;
            resume_0:;
            Cycles += FetchCycles(0x020B73A0, 3, true);
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B73B7;
            PushActiveCall(0x020B73B6);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73B6)) return;
            resume_1:;
            Cycles += 1 + FetchCycles(0x020B73A0, 2, true);
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            uint __v1;
            {
                var __sp = ctx.R13;
                var __ea = __sp;
                ctx.R4 = Read32(__ea); __v1 = Read32(__ea + 4);
                Cycles -= SequentialSaving(__ea, 2, false);
                ctx.R13 = __sp + 8;
                Cycles += JumpCycles(__v1, (__v1 & 1u) != 0);
                if ((__v1 & 0xFFFFFFFEu) != ptrRetBase) {
                    // This covers 0x020B73AA up to 0x020B73B9; the routine has no internal branch
                    // targets, so any return into it is an error.
                    if ((uint)((__v1 & 0xFFFFFFFEu) - 0x020B73AA) < 0x10) throw JumpError("FUN_020B73A8", 0x020B73B8, __v1);
                    var __ptrRet = ctx.R14;
                    IndirectJump(ctx, __v1);
                    TailJump(ctx, __ptrRet, ptrRetBase);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v1 & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// Saves R4 to R6 and LR, keeps the object from R0 in R5, and ends with R0 holding whatever
        /// FUN_020D093C returned.
        /// </summary>
        public static void FUN_020B73BC(RecompContext ctx) {
            NoteEntry(0x020B73BC);
            uint ptrRetBase = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B73C6)) goto resume_0;
                if (TakePendingResume(0x020B73D8)) goto resume_1;
                if (TakePendingResume(0x020B73E4)) goto resume_2;
                if (TakePendingResume(0x020B73EA)) goto resume_3;
            }
            Cycles += FetchCycles(0x020B73A0, 2, true) + FetchCycles(0x020B73C0, 3, true);
            NoteBlock(ctx, 0x020B73BC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B73BC);
            {
                // Pushes four registers in one block, so the stack drops by 16 and the epilogue
                // reads LR back from offset 12.
                var __sp = ctx.R13;
                var __ea = __sp - 16;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R5);
                Write32(__ea + 8, ctx.R6);
                Write32(__ea + 12, ctx.R14);
                Cycles -= SequentialSaving(__ea, 4, true);
                ctx.R13 = __sp - 16;
            }
            {
                // This copy of R0 into R5 sets only C and V. N and Z come from the next step,
                // which loads 1 into R1 as the second argument to FUN_020D0924; the object is
                // still in R0 as the first.
                uint __a = ctx.R0, __b = 0;
                uint __r = __a + __b;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            }
            {
                uint __a = 0x01, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.R1 = __r;
            }
            Cycles += JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B73C7;
            PushActiveCall(0x020B73C6);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73C6)) return;
            resume_0:;
            Cycles += FetchCycles(0x020B73C0, 9, true);
            ctx.R2 = ctx.R5;
            // R4 keeps FUN_020D0924's result for use as the first argument of the third call.
            ctx.R4 = ctx.R0;
            // The word at R5+12 is a pointer; the signed 16-bit value it points at (offset R6,
            // which is 0) becomes R1, e.g. a stored 0xFFFE gives R1 = 0xFFFFFFFE.
            ctx.R1 = Word(ctx.R5 + 12);
            ctx.R6 = 0;
            ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
            ctx.R0 = 1;
            {
                // R2 becomes the object address plus 16 as the third argument, with R0 = 1 as the
                // first and the halfword in R1 as the second.
                uint __a = ctx.R2, __b = 0x10;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R2 = __r;
            }
            Cycles += JumpCycles(0x02075018, true);
            ctx.R14 = 0x020B73D9;
            PushActiveCall(0x020B73D8);
            Funcs.FUN_02075018(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73D8)) return;
            resume_1:;
            Cycles += FetchCycles(0x020B73C0, 4, true) + FetchCycles(0x020B73E0, 2, true);
            // The halfword is read again after the call rather than reused, since R1 is not kept
            // across it.
            ctx.R1 = Word(ctx.R5 + 12);
            // FUN_02075018's result becomes the third argument, beside the halfword in R1 and the
            // saved first result in R0.
            ctx.R2 = ctx.R0;
            ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x020CFEEC, true);
            ctx.R14 = 0x020B73E5;
            PushActiveCall(0x020B73E4);
            Funcs.FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73E4)) return;
            resume_2:;
            Cycles += FetchCycles(0x020B73E0, 3, true);
            {
                uint __a = ctx.R5, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x020D093C, true);
            ctx.R14 = 0x020B73EB;
            PushActiveCall(0x020B73EA);
            Funcs.FUN_020D093C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73EA)) return;
            resume_3:;
            Cycles += 1 + FetchCycles(0x020B73E0, 1, true);
            uint __v1;
            {
                var __sp = ctx.R13;
                var __ea = __sp;
                // Pops R4, R5, R6 and the return address in the order the prologue pushed them.
                ctx.R4 = Read32(__ea); ctx.R5 = Read32(__ea + 4); ctx.R6 = Read32(__ea + 8); __v1 = Read32(__ea + 12);
                Cycles -= SequentialSaving(__ea, 4, false);
                ctx.R13 = __sp + 16;
                Cycles += JumpCycles(__v1, (__v1 & 1u) != 0);
                if ((__v1 & 0xFFFFFFFEu) != ptrRetBase) {
                    // This covers 0x020B73BE up to 0x020B73EB, the routine's own code after its
                    // first instruction, none of which is a branch target.
                    if ((uint)((__v1 & 0xFFFFFFFEu) - 0x020B73BE) < 0x2E) throw JumpError("FUN_020B73BC", 0x020B73EA, __v1);
                    var __ptrRet = ctx.R14;
                    IndirectJump(ctx, __v1);
                    TailJump(ctx, __ptrRet, ptrRetBase);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v1 & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// Keeps the object from R0 in R4 and returns it in R0 after a chain of four calls, the
        /// last made through a function pointer.
        /// </summary>
        public static void FUN_020B73EC(RecompContext ctx) {
            NoteEntry(0x020B73EC);
            uint ptrRetBase = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B73F4)) goto resume_0;
                if (TakePendingResume(0x020B73FC)) goto resume_1;
                if (TakePendingResume(0x020B7404)) goto resume_2;
                if (TakePendingResume(0x020B740C)) goto resume_3;
            }
            Cycles += FetchCycles(0x020B73E0, 4, true);
            NoteBlock(ctx, 0x020B73EC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B73EC);
            {
                var __sp = ctx.R13;
                var __ea = __sp - 8;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R14);
                Cycles -= SequentialSaving(__ea, 2, true);
                ctx.R13 = __sp - 8;
            }
            {
                uint __a = ctx.R0, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Cycles += JumpCycles(0x020D09B4, true);
            ctx.R14 = 0x020B73F5;
            PushActiveCall(0x020B73F4);
            Funcs.FUN_020D09B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73F4)) return;
            resume_0:;
            Cycles += FetchCycles(0x020B73E0, 4, true);
            // FUN_020D09B4's result is stored in the object at offset 12.
            Write32(ctx.R4 + 12, ctx.R0);
            // R0 = 7 is set as FUN_0205A428's first argument, and N and Z are set from it.
            ctx.R0 = 7;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Cycles += JumpCycles(0x0205A428, true);
            ctx.R14 = 0x020B73FD;
            PushActiveCall(0x020B73FC);
            Funcs.FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B73FC)) return;
            resume_1:;
            Cycles += FetchCycles(0x020B73E0, 2, true) + FetchCycles(0x020B7400, 2, true);
            // The constant in R1 comes from the literal word at 0x020B7410 and is passed with the
            // object in R0.
            Cycles += ReadWordCycles(0x020B7410);
            ctx.R1 = 0x020F0F04;
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x020D0730, true);
            ctx.R14 = 0x020B7405;
            PushActiveCall(0x020B7404);
            Funcs.FUN_020D0730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B7404)) return;
            resume_2:;
            Cycles += FetchCycles(0x020B7400, 4, true);
            {
                uint __a = ctx.R4, __b = 0;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // Reads the table pointer from the object's first word and takes its entry at offset
            // 12 as the call target, with the object in R0 as the first argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            var __target1 = ctx.R1;
            ctx.R14 = 0x020B740D;
            Cycles += JumpCycles(__target1, (__target1 & 1u) != 0);
            ctx.R14 = 0x020B740D;
            // The target is known only at run time, so it is resolved through LookupFunc; an odd
            // target address is charged as a Thumb jump.
            LookupFunc(__target1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020B740C)) return;
            resume_3:;
            uint __v2;
            // The pop runs again when the popped address is 0x020B740C, the address of this pop
            // itself, so returning there pops the next frame from the stack.
            while (true) {
                Cycles += 1 + FetchCycles(0x020B7400, 1, true);
                {
                    var __sp = ctx.R13;
                    var __ea = __sp;
                    ctx.R4 = Read32(__ea); __v2 = Read32(__ea + 4);
                    Cycles -= SequentialSaving(__ea, 2, false);
                    ctx.R13 = __sp + 8;
                    Cycles += JumpCycles(__v2, (__v2 & 1u) != 0);
                    if ((__v2 & 0xFFFFFFFEu) != ptrRetBase) {
                        if ((__v2 & 0xFFFFFFFEu) == 0x020B740C) continue;
                        // This covers 0x020B73EE up to 0x020B7413; only 0x020B740C, checked just
                        // above, is a valid target inside the routine.
                        if ((uint)((__v2 & 0xFFFFFFFEu) - 0x020B73EE) < 0x26) throw JumpError("FUN_020B73EC", 0x020B740C, __v2);
                        var __ptrRet = ctx.R14;
                        IndirectJump(ctx, __v2);
                        TailJump(ctx, __ptrRet, ptrRetBase);
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v2 & 1u) << 5), 0xFFu);
        }
    }
}
