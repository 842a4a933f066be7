/*
 * Runs one ARM9 Thumb routine against the emulated CPU state in ctx. It takes an object pointer in
 * R0 and keeps the value FUN_020A8BA0 returns for 0x2c in R6. It adds a series of entries to that
 * value through FUN_020AC33C, passes the pair (0xa000020, R6) and the R0 object to FUN_020B0008,
 * and returns 1 in R0. Which entries are added depends on whether the first of two words reached
 * through FUN_020B0034 equals 0x8000100; each of the two paths reads different fields and has its
 * own counted loop. Every step adds its modelled cost to Scheduler.Cycles, and every call site
 * names a resume label that the HasPendingResume table can jump to instead of running the
 * prologue. All temporaries live in a 0xc0-byte stack frame, and each local filled through
 * FUN_020A410C or FUN_020A67B4 is later handed to FUN_020A414C on the same path.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;

/// <summary>
/// Recompiled program functions for ARM9
/// </summary>
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its argument in R0 and the return address in R14. On a normal return R0 is 1, R3
        /// to R7 are reloaded from the words saved at entry, R13 is back at its entry value, and
        /// the CPSR Thumb bit is taken from the popped return address.
        /// </summary>
        public static void FUN_020A7880(RecompContext ctx) {
            NoteEntry(0x020a7880);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address with it to tell a plain return from a target that must be
            // dispatched elsewhere.
            uint saved_r14 = ctx.R14 & ~(uint)1;
            // Re-entry table: each listed address is a label in this method, mostly the return
            // point of a call. Control jumps to the first one that TakePendingResume accepts and
            // skips the prologue, so the code after that label relies on ctx already holding the
            // registers and stack frame of that point. If none is accepted, execution falls
            // through to the normal start.
            if (HasPendingResume) {
                if (TakePendingResume(0x020a788c)) goto resume_0x020a788c;
                if (TakePendingResume(0x020a78a0)) goto resume_0x020a78a0;
                if (TakePendingResume(0x020a78ac)) goto resume_0x020a78ac;
                if (TakePendingResume(0x020a78ba)) goto resume_0x020a78ba;
                if (TakePendingResume(0x020a78c6)) goto resume_0x020a78c6;
                if (TakePendingResume(0x020a78d8)) goto resume_0x020a78d8;
                if (TakePendingResume(0x020a78e0)) goto resume_0x020a78e0;
                if (TakePendingResume(0x020a78e4)) goto resume_0x020a78e4;
                if (TakePendingResume(0x020a78f2)) goto resume_0x020a78f2;
                if (TakePendingResume(0x020a78f4)) goto resume_0x020a78f4;
                if (TakePendingResume(0x020a7910)) goto resume_0x020a7910;
                if (TakePendingResume(0x020a791a)) goto resume_0x020a791a;
                if (TakePendingResume(0x020a7926)) goto resume_0x020a7926;
                if (TakePendingResume(0x020a792c)) goto resume_0x020a792c;
                if (TakePendingResume(0x020a793e)) goto resume_0x020a793e;
                if (TakePendingResume(0x020a7946)) goto resume_0x020a7946;
                if (TakePendingResume(0x020a7958)) goto resume_0x020a7958;
                if (TakePendingResume(0x020a795e)) goto resume_0x020a795e;
                if (TakePendingResume(0x020a7964)) goto resume_0x020a7964;
                if (TakePendingResume(0x020a7972)) goto resume_0x020a7972;
                if (TakePendingResume(0x020a797a)) goto resume_0x020a797a;
                if (TakePendingResume(0x020a7986)) goto resume_0x020a7986;
                if (TakePendingResume(0x020a798c)) goto resume_0x020a798c;
                if (TakePendingResume(0x020a799a)) goto resume_0x020a799a;
                if (TakePendingResume(0x020a79a2)) goto resume_0x020a79a2;
                if (TakePendingResume(0x020a79ae)) goto resume_0x020a79ae;
                if (TakePendingResume(0x020a79b4)) goto resume_0x020a79b4;
                if (TakePendingResume(0x020a79c2)) goto resume_0x020a79c2;
                if (TakePendingResume(0x020a79ca)) goto resume_0x020a79ca;
                if (TakePendingResume(0x020a79d4)) goto resume_0x020a79d4;
                if (TakePendingResume(0x020a79da)) goto resume_0x020a79da;
                if (TakePendingResume(0x020a79e8)) goto resume_0x020a79e8;
                if (TakePendingResume(0x020a79f2)) goto resume_0x020a79f2;
                if (TakePendingResume(0x020a7a06)) goto resume_0x020a7a06;
                if (TakePendingResume(0x020a7a0c)) goto resume_0x020a7a0c;
                if (TakePendingResume(0x020a7a12)) goto resume_0x020a7a12;
                if (TakePendingResume(0x020a7a18)) goto resume_0x020a7a18;
                if (TakePendingResume(0x020a7a1a)) goto resume_0x020a7a1a;
                if (TakePendingResume(0x020a7a2c)) goto resume_0x020a7a2c;
                if (TakePendingResume(0x020a7a34)) goto resume_0x020a7a34;
                if (TakePendingResume(0x020a7a46)) goto resume_0x020a7a46;
                if (TakePendingResume(0x020a7a4c)) goto resume_0x020a7a4c;
                if (TakePendingResume(0x020a7a52)) goto resume_0x020a7a52;
                if (TakePendingResume(0x020a7a60)) goto resume_0x020a7a60;
                if (TakePendingResume(0x020a7a68)) goto resume_0x020a7a68;
                if (TakePendingResume(0x020a7a74)) goto resume_0x020a7a74;
                if (TakePendingResume(0x020a7a7a)) goto resume_0x020a7a7a;
                if (TakePendingResume(0x020a7a88)) goto resume_0x020a7a88;
                if (TakePendingResume(0x020a7a90)) goto resume_0x020a7a90;
                if (TakePendingResume(0x020a7aa2)) goto resume_0x020a7aa2;
                if (TakePendingResume(0x020a7aa8)) goto resume_0x020a7aa8;
                if (TakePendingResume(0x020a7aae)) goto resume_0x020a7aae;
                if (TakePendingResume(0x020a7ac6)) goto resume_0x020a7ac6;
                if (TakePendingResume(0x020a7ace)) goto resume_0x020a7ace;
                if (TakePendingResume(0x020a7ad6)) goto resume_0x020a7ad6;
                if (TakePendingResume(0x020a7adc)) goto resume_0x020a7adc;
                if (TakePendingResume(0x020a7ade)) goto resume_0x020a7ade;
                if (TakePendingResume(0x020a7af4)) goto resume_0x020a7af4;
                if (TakePendingResume(0x020a7afa)) goto resume_0x020a7afa;
                if (TakePendingResume(0x020a7afc)) goto resume_0x020a7afc;
                if (TakePendingResume(0x020a7b02)) goto resume_0x020a7b02;
                if (TakePendingResume(0x020a7b12)) goto resume_0x020a7b12;
                if (TakePendingResume(0x020a7b1c)) goto resume_0x020a7b1c;
                if (TakePendingResume(0x020a7b28)) goto resume_0x020a7b28;
                if (TakePendingResume(0x020a7b2e)) goto resume_0x020a7b2e;
                if (TakePendingResume(0x020a7b34)) goto resume_0x020a7b34;
                if (TakePendingResume(0x020a7b4a)) goto resume_0x020a7b4a;
                if (TakePendingResume(0x020a7b5c)) goto resume_0x020a7b5c;
                if (TakePendingResume(0x020a7b66)) goto resume_0x020a7b66;
                if (TakePendingResume(0x020a7b6c)) goto resume_0x020a7b6c;
            }
            // Each FetchCycles term charges a count of instruction fetches against an address that
            // is a multiple of 0x20 in every call here. A run of instructions that crosses such a
            // boundary is charged as two terms, as at resume_0x020a78ba: 3 fetches at 0x020a78a0
            // plus 2 at 0x020a78c0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7880, 6, true);
            NoteBlock(ctx, 0x020a7880);
            // Pending scheduler events are handled at three points only: here, and at the heads of
            // the two loops (resume_0x020a78e4 and resume_0x020a7ade). This gives each loop
            // iteration a chance to run them, however many elements there are.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a7880);
            uint r13_1 = ctx.R13;
            // Pushes R3 to R7 and R14 as six ascending words starting 0x18 below the stack
            // pointer. The epilogue reloads them from the same six slots in the same order, with
            // the return address last.
            uint zz_cmt_0x0 = r13_1 - 0x18;
            Write32(zz_cmt_0x0, ctx.R3);
            Write32(zz_cmt_0x0 + 0x4, ctx.R4);
            Write32(zz_cmt_0x0 + 0x8, ctx.R5);
            Write32(zz_cmt_0x0 + 0xc, ctx.R6);
            Write32(zz_cmt_0x0 + 0x10, ctx.R7);
            Write32(zz_cmt_0x0 + 0x14, ctx.R14);
            // The six-word store is charged by subtracting SequentialSaving from Scheduler.Cycles;
            // the matching reload at the end does the same with false as the third argument.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(zz_cmt_0x0, 6, true);
            ctx.R13 = r13_1 - 0x18;
            // Reserves 0xa8 bytes of locals, which makes the frame 0xc0 bytes with the saved
            // registers at offsets 0xa8 to 0xbc. Offsets 0x00 and 0x04 hold scalars, and 0xa0 and
            // 0xa4 hold the two words read through FUN_020B0034. The slots from 0x08 to 0x98 are
            // spaced eight bytes apart and are passed by address to the helpers below.
            ctx.R13 = ctx.R13 - 0xa8;
            uint r0_34 = ctx.R0;
            uint b_11 = 0x0;
            // Adding zero copies R0 into R5 as a flag-setting move: N and Z follow the value,
            // while C and V always come out false, because r + 0 is never below r and cannot
            // overflow. Every later block of this add-zero shape does the same for other
            // registers.
            uint r5_23 = r0_34 + b_11;
            ctx.N = (int)(r5_23) < 0;
            ctx.Z = r5_23 == 0;
            ctx.C = r5_23 < r0_34;
            ctx.V = (((r0_34 ^ r5_23) & (b_11 ^ r5_23)) & (1 << 31)) != 0;
            // R5 keeps the argument for the whole method. Every later read of the word at R5 +
            // 0x8c, and the final FUN_020B0008 call, goes through it.
            ctx.R5 = r5_23;
            // FUN_020B0034 receives the argument in R0 and the word at the argument's offset 0x28
            // in R1.
            ctx.R1 = Word(ctx.R5 + 0x28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034, true);
            // The address written to R14 is the call's resume point plus one, the Thumb bit.
            // PushActiveCall gets the same address without that bit, which matches the label after
            // the call.
            ctx.R14 = 0x020a788d;
            PushActiveCall(0x020a788c);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            // If the callee left the scheduler unwinding, the method returns here unless
            // TryResumeAt accepts this return point, and none of the code after the label runs.
            if (IsUnwinding && !TryResumeAt(0x020a788c)) return;
        resume_0x020a788c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7880, 10, true);
            // FUN_020B0034's result is used as a pointer to two words. The first goes to the local
            // at 0xa0 and is compared with 0x8000100 below; the second goes to 0xa4 and is read
            // again on both paths.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0 + 0x4);
            Write32(ctx.R13 + 0xa0, ctx.R1);
            Write32(ctx.R13 + 0xa4, ctx.R0);
            ctx.R0 = ctx.R5;
            uint r0_47 = ctx.R0;
            uint b_18 = 0x8c;
            // R0 becomes the argument plus 0x8c and R4 the word stored there. The same word is
            // loaded again as R0 before each FUN_020A675C and FUN_020A8D4C call in the method.
            uint r5_34 = r0_47 + b_18;
            ctx.C = r5_34 < r0_47;
            ctx.V = (((r0_47 ^ r5_34) & (b_18 ^ r5_34)) & (1 << 31)) != 0;
            ctx.R0 = r5_34;
            ctx.R4 = Word(ctx.R0);
            uint b_19 = 0x2c;
            ctx.N = (int)(b_19) < 0;
            ctx.Z = b_19 == 0;
            // FUN_020A8BA0 is called with R0 = 0x2c. Its result becomes R6, is not overwritten
            // afterwards, and is the R0 argument of every FUN_020AC33C call.
            ctx.R0 = b_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ba0, true);
            ctx.R14 = 0x020a78a1;
            PushActiveCall(0x020a78a0);
            Funcs.FUN_020A8BA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a78a0)) return;
        resume_0x020a78a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78a0, 2, true);
            uint r1_5 = ctx.R0;
            ctx.Z = r1_5 == 0;
            ctx.R6 = r1_5;
            // A zero result only skips the FUN_020AC0DC call; both outcomes meet at
            // resume_0x020a78ac.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a78ac, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78a0, 4, true);
                // FUN_020AC0DC gets R0 unchanged from FUN_020A8BA0's result, R1 = the word read
                // from argument + 0x8c, and R2 = 4.
                uint r0_5 = ctx.R4;
                uint b_2 = 0x0;
                uint r1_8 = r0_5 + b_2;
                ctx.C = r1_8 < r0_5;
                ctx.V = (((r0_5 ^ r1_8) & (b_2 ^ r1_8)) & (1 << 31)) != 0;
                ctx.R1 = r1_8;
                uint b_3 = 0x4;
                ctx.N = (int)(b_3) < 0;
                ctx.Z = b_3 == 0;
                ctx.R2 = b_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac0dc, true);
                ctx.R14 = 0x020a78ad;
                PushActiveCall(0x020a78ac);
                Funcs.FUN_020AC0DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020a78ac)) return;
            }
        resume_0x020a78ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78a0, 6, true);
            ctx.R1 = Word(ctx.R13 + 0xa0);
            // R4 is cleared here, and nothing resets it on the second path. That path relies on R4
            // still being 0 at resume_0x020a7a1a, where it forms -1, and at resume_0x020a7aae,
            // where it is stored at offset 0x94 and starts the loop.
            ctx.R4 = 0x0;
            // Each ReadWordCycles call charges one word read at the given address for the constant
            // set on the next line; the value itself is assigned directly. Constants that appear
            // more than once (0x1000008, 0x5000002, 0x210947b, 0x2109482) are charged at the same
            // address each time.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b74);
            ctx.R0 = 0x8000100;
            // Writes zero to offset 0x18 of the R6 value before the branch, so both paths start
            // with that word cleared.
            Write32(ctx.R6 + 0x18, ctx.R4);
            // Only Z is updated for this comparison. Equality with 0x8000100 continues at
            // resume_0x020a78ba; anything else jumps to resume_0x020a7a1a.
            uint r1_12 = ctx.R1 - ctx.R0;
            ctx.Z = r1_12 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a78ba, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78a0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7a1a, true);
                goto resume_0x020a7a1a;
            }
        resume_0x020a78ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78a0, 3, true) + CPUTiming.FetchCycles(0x020a78c0, 2, true);
            ctx.R0 = Word(ctx.R13 + 0xa4);
            // On this path R7 is the word at offset 0x28 of the second result word. The code that
            // follows reads R7's fields at 0x0c, 0x14, 0x24, 0x40 and 0x44.
            ctx.R7 = Word(ctx.R0 + 0x28);
            ctx.R0 = Word(ctx.R7 + 0x24);
            uint r0_11 = ctx.R0;
            ctx.Z = r0_11 == 0;
            // R4 is still 0 from above and becomes 1 only when the field at 0x24 is non-zero. That
            // counts the extra entry written after the loop at index count - 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a78c6, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78c0, 1, true);
                ctx.R4 = 0x1;
            }
        resume_0x020a78c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78c0, 9, true);
            ctx.R0 = Word(ctx.R7 + 0x40);
            // The count stored at frame offset 0 is field 0x40 plus R4. For example, 3 elements
            // and a non-zero field 0x24 give 4, and later index 4 - 1 = 3 receives the extra
            // entry.
            ctx.R0 = ctx.R0 + ctx.R4;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            uint r0_17 = ctx.R0;
            uint b_9 = 0x8c;
            uint r0_23 = r0_17 + b_9;
            ctx.N = (int)(r0_23) < 0;
            ctx.Z = r0_23 == 0;
            ctx.C = r0_23 < r0_17;
            ctx.V = (((r0_17 ^ r0_23) & (b_9 ^ r0_23)) & (1 << 31)) != 0;
            ctx.R0 = r0_23;
            // FUN_020A675C gets the word at argument + 0x8c in R0 and the count in R1. Its result
            // is passed on to FUN_020A67B4 together with the address of the local at 0x98.
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a675c, true);
            ctx.R14 = 0x020a78d9;
            PushActiveCall(0x020a78d8);
            Funcs.FUN_020A675C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a78d8)) return;
        resume_0x020a78d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78c0, 4, true);
            uint r0_28 = ctx.R0;
            uint b_16 = 0x0;
            uint r1_21 = r0_28 + b_16;
            ctx.N = (int)(r1_21) < 0;
            ctx.Z = r1_21 == 0;
            ctx.C = r1_21 < r0_28;
            ctx.V = (((r0_28 ^ r1_21) & (b_16 ^ r1_21)) & (1 << 31)) != 0;
            ctx.R1 = r1_21;
            // The local at 0x98 stays live to the end of this path. Its second word (offset 0x9c)
            // is the first argument of each FUN_020A6FD0 call, the slot itself is the R2 argument
            // of the FUN_020AC33C call at resume_0x020a79ca, and it is released at
            // resume_0x020a7a12.
            ctx.R0 = ctx.R13 + 0x98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a67b4, true);
            ctx.R14 = 0x020a78e1;
            PushActiveCall(0x020a78e0);
            Funcs.FUN_020A67B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a78e0)) return;
        resume_0x020a78e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78e0, 2, true);
            // The loop index starts at 0 and enters through the bound test at resume_0x020a78f4,
            // so a count of zero runs no iteration.
            ctx.R4 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a78f4, true);
            goto resume_0x020a78f4;
        resume_0x020a78e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78e0, 7, true);
            NoteBlock(ctx, 0x020a78e4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a78e4);
            ctx.R3 = Word(ctx.R7 + 0x44);
            // Elements of the array whose base is field 0x44 are eight bytes wide. With base
            // 0x02200000 and index 2, R2 = 0x02200000 + (2 << 3) = 0x02200010.
            ctx.R2 = ctx.R4 << 3;
            // FUN_020A6FD0 receives the word at 0x9c in R0, the index in R1 and the element
            // address in R2; R3 still holds the array base.
            ctx.R0 = Word(ctx.R13 + 0x9c);
            ctx.R1 = ctx.R4;
            uint r3_5 = ctx.R3;
            uint r2_3 = ctx.R2;
            uint r2_4 = r3_5 + r2_3;
            ctx.N = (int)(r2_4) < 0;
            ctx.Z = r2_4 == 0;
            ctx.C = r2_4 < r3_5;
            ctx.V = (((r3_5 ^ r2_4) & (r2_3 ^ r2_4)) & (1 << 31)) != 0;
            ctx.R2 = r2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6fd0, true);
            ctx.R14 = 0x020a78f3;
            PushActiveCall(0x020a78f2);
            Funcs.FUN_020A6FD0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a78f2)) return;
        resume_0x020a78f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78e0, 1, true);
            // Advances the index. R4 must come through the FUN_020A6FD0 call unchanged for the
            // loop to count correctly.
            ctx.R4 = ctx.R4 + 0x1;
        resume_0x020a78f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78e0, 3, true);
            ctx.R0 = Word(ctx.R7 + 0x40);
            uint r4_2 = ctx.R4;
            uint r0_52 = ctx.R0;
            // Signed less-than test: the loop continues while N differs from V after index -
            // bound. With bound 2 and index 0, the result 0xFFFFFFFE has N set and V clear, so the
            // loop runs. A bound of 0xFFFFFFFF is -1, and 0 - (-1) = 1 ends the loop before any
            // iteration.
            uint r0_53 = r4_2 - r0_52;
            ctx.N = (int)(r0_53) < 0;
            ctx.V = (((r4_2 ^ r0_52) & (r4_2 ^ r0_53)) & (1 << 31)) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a78e4, true);
                goto resume_0x020a78e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a78e0, 3, true);
            // Field 0x24 is read again. Zero skips the extra entry and goes straight to
            // resume_0x020a792c.
            ctx.R0 = Word(ctx.R7 + 0x24);
            uint r0_55 = ctx.R0;
            ctx.Z = r0_55 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a792c, true);
                goto resume_0x020a792c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7900, 8, true);
            ctx.R0 = ctx.R5;
            uint r0_58 = ctx.R0;
            uint b_26 = 0x8c;
            uint r0_64 = r0_58 + b_26;
            ctx.C = r0_64 < r0_58;
            ctx.V = (((r0_58 ^ r0_64) & (b_26 ^ r0_64)) & (1 << 31)) != 0;
            ctx.R0 = r0_64;
            ctx.R2 = 0x0;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b78);
            ctx.R1 = 0x2109477;
            // R2 = ~0 = 0xFFFFFFFF. Every FUN_020A8D4C call in the method gets this value in R2,
            // built as ~0 or 0 - 1, or taken from R4 or the slot at 0x04.
            uint r2_10 = ~ctx.R2;
            ctx.N = (int)(r2_10) < 0;
            ctx.Z = r2_10 == 0;
            ctx.R2 = r2_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7911;
            PushActiveCall(0x020a7910);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7910)) return;
        resume_0x020a7910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7900, 5, true);
            // R4 holds the address of the local at 0x88 so it can be passed twice more: as R2 to
            // FUN_020A6FD0 and as R0 to FUN_020A414C.
            ctx.R4 = ctx.R13 + 0x88;
            ctx.R1 = ctx.R0;
            uint r1_37 = ctx.R4;
            uint b_32 = 0x0;
            uint r1_43 = r1_37 + b_32;
            ctx.N = (int)(r1_43) < 0;
            ctx.Z = r1_43 == 0;
            ctx.C = r1_43 < r1_37;
            ctx.V = (((r1_37 ^ r1_43) & (b_32 ^ r1_43)) & (1 << 31)) != 0;
            ctx.R0 = r1_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a791b;
            PushActiveCall(0x020a791a);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a791a)) return;
        resume_0x020a791a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7900, 3, true) + CPUTiming.FetchCycles(0x020a7920, 3, true);
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = Word(ctx.R13 + 0x9c);
            // The extra entry's index is the stored count minus one, which equals field 0x40 as
            // read earlier. That is the first index past the loop's last element.
            ctx.R1 = ctx.R1 - 0x1;
            uint r2_14 = ctx.R4;
            uint b_34 = 0x0;
            uint r2_19 = r2_14 + b_34;
            ctx.N = (int)(r2_19) < 0;
            ctx.Z = r2_19 == 0;
            ctx.C = r2_19 < r2_14;
            ctx.V = (((r2_14 ^ r2_19) & (b_34 ^ r2_19)) & (1 << 31)) != 0;
            ctx.R2 = r2_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6fd0, true);
            ctx.R14 = 0x020a7927;
            PushActiveCall(0x020a7926);
            Funcs.FUN_020A6FD0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7926)) return;
        resume_0x020a7926:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7920, 3, true);
            uint r2_22 = ctx.R4;
            uint b_37 = 0x0;
            uint r0_87 = r2_22 + b_37;
            ctx.N = (int)(r0_87) < 0;
            ctx.Z = r0_87 == 0;
            ctx.C = r0_87 < r2_22;
            ctx.V = (((r2_22 ^ r0_87) & (b_37 ^ r0_87)) & (1 << 31)) != 0;
            ctx.R0 = r0_87;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a792d;
            PushActiveCall(0x020a792c);
            // Releases the 0x88 local. The fall-through lands on resume_0x020a792c, the same label
            // the zero-field branch jumped to.
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a792c)) return;
        resume_0x020a792c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7920, 9, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R4 = 0x0;
            // R4 = 0xFFFFFFFF from here. The five FUN_020A8D4C calls from this block to the one
            // before resume_0x020a79e8 read their R2 argument from R4, so R4 must keep this value
            // across the calls in between.
            ctx.R4 = ~ctx.R4;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b7c);
            ctx.R1 = 0x210947b;
            uint r2_42 = ctx.R4;
            uint b_87 = 0x0;
            uint r2_43 = r2_42 + b_87;
            ctx.N = (int)(r2_43) < 0;
            ctx.Z = r2_43 == 0;
            ctx.C = r2_43 < r2_42;
            ctx.V = (((r2_42 ^ r2_43) & (b_87 ^ r2_43)) & (1 << 31)) != 0;
            ctx.R2 = r2_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a793f;
            PushActiveCall(0x020a793e);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a793e)) return;
        resume_0x020a793e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7920, 1, true) + CPUTiming.FetchCycles(0x020a7940, 3, true);
            uint r0_101 = ctx.R0;
            uint b_101 = 0x0;
            uint r1_101 = r0_101 + b_101;
            ctx.N = (int)(r1_101) < 0;
            ctx.Z = r1_101 == 0;
            ctx.C = r1_101 < r0_101;
            ctx.V = (((r0_101 ^ r1_101) & (b_101 ^ r1_101)) & (1 << 31)) != 0;
            ctx.R1 = r1_101;
            ctx.R0 = ctx.R13 + 0x80;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a7947;
            PushActiveCall(0x020a7946);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7946)) return;
        resume_0x020a7946:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7940, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b80);
            // Builds a two-word local at 0x78 from 0x1000008 and 0. The other path builds the same
            // pair at 0x40 with 1 as the second word.
            ctx.R0 = 0x1000008;
            ctx.R1 = ctx.R13 + 0x80;
            Write32(ctx.R13 + 0x78, ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R13 + 0x7c, ctx.R0);
            uint r6_102 = ctx.R6;
            uint b_102 = 0x0;
            uint r0_102 = r6_102 + b_102;
            ctx.N = (int)(r0_102) < 0;
            ctx.Z = r0_102 == 0;
            ctx.C = r0_102 < r6_102;
            ctx.V = (((r6_102 ^ r0_102) & (b_102 ^ r0_102)) & (1 << 31)) != 0;
            ctx.R0 = r0_102;
            ctx.R2 = ctx.R13 + 0x78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7959;
            PushActiveCall(0x020a7958);
            // In every FUN_020AC33C call here, R0 is the R6 value and R1 a local that FUN_020A410C
            // filled from a FUN_020A8D4C result. R2 is a two-word local built inline, another
            // local, or an address inside the R7 object.
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7958)) return;
        resume_0x020a7958:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7940, 3, true);
            ctx.R0 = ctx.R13 + 0x78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a795f;
            PushActiveCall(0x020a795e);
            // The two locals are released in the reverse order of creation: the 0x78 pair first,
            // then the 0x80 local at resume_0x020a795e.
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a795e)) return;
        resume_0x020a795e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7940, 1, true) + CPUTiming.FetchCycles(0x020a7960, 2, true);
            ctx.R0 = ctx.R13 + 0x80;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7965;
            PushActiveCall(0x020a7964);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7964)) return;
        resume_0x020a7964:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7960, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b84);
            ctx.R1 = 0x2109482;
            uint r4_103 = ctx.R4;
            uint b_103 = 0x0;
            uint r2_103 = r4_103 + b_103;
            ctx.N = (int)(r2_103) < 0;
            ctx.Z = r2_103 == 0;
            ctx.C = r2_103 < r4_103;
            ctx.V = (((r4_103 ^ r2_103) & (b_103 ^ r2_103)) & (1 << 31)) != 0;
            ctx.R2 = r2_103;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7973;
            PushActiveCall(0x020a7972);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7972)) return;
        resume_0x020a7972:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7960, 4, true);
            uint r0_104 = ctx.R0;
            uint b_104 = 0x0;
            uint r1_104 = r0_104 + b_104;
            ctx.N = (int)(r1_104) < 0;
            ctx.Z = r1_104 == 0;
            ctx.C = r1_104 < r0_104;
            ctx.V = (((r0_104 ^ r1_104) & (b_104 ^ r1_104)) & (1 << 31)) != 0;
            ctx.R1 = r1_104;
            ctx.R0 = ctx.R13 + 0x70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a797b;
            PushActiveCall(0x020a797a);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a797a)) return;
        // Same three-step pattern as the block at resume_0x020a7946: a FUN_020A8D4C result fills a
        // local through FUN_020A410C, that local goes to FUN_020AC33C, and then it is released.
        resume_0x020a797a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7960, 3, true) + CPUTiming.FetchCycles(0x020a7980, 3, true);
            ctx.R2 = ctx.R7;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R13 + 0x70;
            uint r2_105 = ctx.R2;
            uint b_105 = 0x14;
            // Here R2 points at offset 0x14 inside the R7 object rather than at a stack local.
            uint r2_106 = r2_105 + b_105;
            ctx.N = (int)(r2_106) < 0;
            ctx.Z = r2_106 == 0;
            ctx.C = r2_106 < r2_105;
            ctx.V = (((r2_105 ^ r2_106) & (b_105 ^ r2_106)) & (1 << 31)) != 0;
            ctx.R2 = r2_106;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7987;
            PushActiveCall(0x020a7986);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7986)) return;
        resume_0x020a7986:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7980, 3, true);
            ctx.R0 = ctx.R13 + 0x70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a798d;
            PushActiveCall(0x020a798c);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a798c)) return;
        resume_0x020a798c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7980, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b88);
            ctx.R1 = 0x210931c;
            uint r4_107 = ctx.R4;
            uint b_107 = 0x0;
            uint r2_107 = r4_107 + b_107;
            ctx.N = (int)(r2_107) < 0;
            ctx.Z = r2_107 == 0;
            ctx.C = r2_107 < r4_107;
            ctx.V = (((r4_107 ^ r2_107) & (b_107 ^ r2_107)) & (1 << 31)) != 0;
            ctx.R2 = r2_107;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a799b;
            PushActiveCall(0x020a799a);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a799a)) return;
        resume_0x020a799a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7980, 3, true) + CPUTiming.FetchCycles(0x020a79a0, 1, true);
            uint r0_108 = ctx.R0;
            uint b_108 = 0x0;
            uint r1_108 = r0_108 + b_108;
            ctx.N = (int)(r1_108) < 0;
            ctx.Z = r1_108 == 0;
            ctx.C = r1_108 < r0_108;
            ctx.V = (((r0_108 ^ r1_108) & (b_108 ^ r1_108)) & (1 << 31)) != 0;
            ctx.R1 = r1_108;
            ctx.R0 = ctx.R13 + 0x68;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a79a3;
            PushActiveCall(0x020a79a2);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79a2)) return;
        resume_0x020a79a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79a0, 6, true);
            ctx.R2 = ctx.R7;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R13 + 0x68;
            uint r2_109 = ctx.R2;
            uint b_109 = 0xc;
            // This time R2 points at offset 0x0c inside the R7 object.
            uint r2_110 = r2_109 + b_109;
            ctx.N = (int)(r2_110) < 0;
            ctx.Z = r2_110 == 0;
            ctx.C = r2_110 < r2_109;
            ctx.V = (((r2_109 ^ r2_110) & (b_109 ^ r2_110)) & (1 << 31)) != 0;
            ctx.R2 = r2_110;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a79af;
            PushActiveCall(0x020a79ae);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79ae)) return;
        resume_0x020a79ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79a0, 3, true);
            ctx.R0 = ctx.R13 + 0x68;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a79b5;
            PushActiveCall(0x020a79b4);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79b4)) return;
        resume_0x020a79b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79a0, 6, true) + CPUTiming.FetchCycles(0x020a79c0, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b8c);
            ctx.R1 = 0x2109487;
            uint r4_111 = ctx.R4;
            uint b_111 = 0x0;
            uint r2_111 = r4_111 + b_111;
            ctx.N = (int)(r2_111) < 0;
            ctx.Z = r2_111 == 0;
            ctx.C = r2_111 < r4_111;
            ctx.V = (((r4_111 ^ r2_111) & (b_111 ^ r2_111)) & (1 << 31)) != 0;
            ctx.R2 = r2_111;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a79c3;
            PushActiveCall(0x020a79c2);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79c2)) return;
        resume_0x020a79c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79c0, 4, true);
            uint r0_112 = ctx.R0;
            uint b_112 = 0x0;
            uint r1_112 = r0_112 + b_112;
            ctx.N = (int)(r1_112) < 0;
            ctx.Z = r1_112 == 0;
            ctx.C = r1_112 < r0_112;
            ctx.V = (((r0_112 ^ r1_112) & (b_112 ^ r1_112)) & (1 << 31)) != 0;
            ctx.R1 = r1_112;
            ctx.R0 = ctx.R13 + 0x60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a79cb;
            PushActiveCall(0x020a79ca);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79ca)) return;
        resume_0x020a79ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79c0, 5, true);
            uint r6_113 = ctx.R6;
            uint b_113 = 0x0;
            uint r0_113 = r6_113 + b_113;
            ctx.N = (int)(r0_113) < 0;
            ctx.Z = r0_113 == 0;
            ctx.C = r0_113 < r6_113;
            ctx.V = (((r6_113 ^ r0_113) & (b_113 ^ r0_113)) & (1 << 31)) != 0;
            ctx.R0 = r0_113;
            ctx.R1 = ctx.R13 + 0x60;
            // The local at 0x98 is passed as R2 here. It is the local whose second word was the
            // first argument of every FUN_020A6FD0 call above.
            ctx.R2 = ctx.R13 + 0x98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a79d5;
            PushActiveCall(0x020a79d4);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79d4)) return;
        resume_0x020a79d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79c0, 3, true);
            ctx.R0 = ctx.R13 + 0x60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a79db;
            PushActiveCall(0x020a79da);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79da)) return;
        resume_0x020a79da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79c0, 3, true) + CPUTiming.FetchCycles(0x020a79e0, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b90);
            ctx.R1 = 0x2109492;
            uint r4_114 = ctx.R4;
            uint b_114 = 0x0;
            uint r2_114 = r4_114 + b_114;
            ctx.N = (int)(r2_114) < 0;
            ctx.Z = r2_114 == 0;
            ctx.C = r2_114 < r4_114;
            ctx.V = (((r4_114 ^ r2_114) & (b_114 ^ r2_114)) & (1 << 31)) != 0;
            ctx.R2 = r2_114;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a79e9;
            PushActiveCall(0x020a79e8);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79e8)) return;
        resume_0x020a79e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79e0, 5, true);
            // R4 is reused as the address of the 0x58 local, ending its use as the -1 argument; it
            // is released through R4 at resume_0x020a7a0c.
            ctx.R4 = ctx.R13 + 0x58;
            ctx.R1 = ctx.R0;
            uint r4_115 = ctx.R4;
            uint b_115 = 0x0;
            uint r0_115 = r4_115 + b_115;
            ctx.N = (int)(r0_115) < 0;
            ctx.Z = r0_115 == 0;
            ctx.C = r0_115 < r4_115;
            ctx.V = (((r4_115 ^ r0_115) & (b_115 ^ r0_115)) & (1 << 31)) != 0;
            ctx.R0 = r0_115;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a79f3;
            PushActiveCall(0x020a79f2);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a79f2)) return;
        resume_0x020a79f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a79e0, 7, true) + CPUTiming.FetchCycles(0x020a7a00, 3, true);
            // Field 0x24 is read before R7 is changed to the address of the 0x50 local three lines
            // below. The R7 object is not read again on this path after that.
            ctx.R1 = Word(ctx.R7 + 0x24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b94);
            ctx.R0 = 0x5000002;
            ctx.R7 = ctx.R13 + 0x50;
            // The pair at 0x50 is (0x5000002, field 0x24), passed as R2 beside the 0x58 local in
            // R1.
            Write32(ctx.R13 + 0x50, ctx.R0);
            Write32(ctx.R13 + 0x54, ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            uint r7_116 = ctx.R7;
            uint b_116 = 0x0;
            uint r2_116 = r7_116 + b_116;
            ctx.N = (int)(r2_116) < 0;
            ctx.Z = r2_116 == 0;
            ctx.C = r2_116 < r7_116;
            ctx.V = (((r7_116 ^ r2_116) & (b_116 ^ r2_116)) & (1 << 31)) != 0;
            ctx.R2 = r2_116;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7a07;
            PushActiveCall(0x020a7a06);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a06)) return;
        resume_0x020a7a06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a00, 3, true);
            uint r7_117 = ctx.R7;
            uint b_117 = 0x0;
            uint r0_117 = r7_117 + b_117;
            ctx.N = (int)(r0_117) < 0;
            ctx.Z = r0_117 == 0;
            ctx.C = r0_117 < r7_117;
            ctx.V = (((r7_117 ^ r0_117) & (b_117 ^ r0_117)) & (1 << 31)) != 0;
            ctx.R0 = r0_117;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a0d;
            PushActiveCall(0x020a7a0c);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a0c)) return;
        resume_0x020a7a0c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a00, 3, true);
            uint r4_118 = ctx.R4;
            uint b_118 = 0x0;
            uint r0_118 = r4_118 + b_118;
            ctx.N = (int)(r0_118) < 0;
            ctx.Z = r0_118 == 0;
            ctx.C = r0_118 < r4_118;
            ctx.V = (((r4_118 ^ r0_118) & (b_118 ^ r0_118)) & (1 << 31)) != 0;
            ctx.R0 = r0_118;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a13;
            PushActiveCall(0x020a7a12);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a12)) return;
        resume_0x020a7a12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a00, 3, true);
            // The 0x98 local is released last, after the 0x50 and 0x58 locals.
            ctx.R0 = ctx.R13 + 0x98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a19;
            PushActiveCall(0x020a7a18);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a18)) return;
        resume_0x020a7a18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a00, 1, true);
            // This path is done and joins the other at resume_0x020a7b34, which builds the final
            // pair.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7b34, true);
            goto resume_0x020a7b34;
        resume_0x020a7a1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a00, 3, true) + CPUTiming.FetchCycles(0x020a7a20, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8c;
            ctx.R0 = Word(ctx.R0);
            uint r0_115_s = ctx.R4;
            uint b_119 = 0x1;
            // Path taken when the first result word is not 0x8000100. R4 is still 0, so R2 = 0 - 1
            // = 0xFFFFFFFF with C set, and that value is stored at frame offset 0x04 for the later
            // FUN_020A8D4C calls on this path.
            uint r0_116 = r0_115_s - b_119;
            ctx.N = (int)(r0_116) < 0;
            ctx.Z = r0_116 == 0;
            ctx.C = r0_115_s >= b_119;
            ctx.V = (((r0_115_s ^ b_119) & (r0_115_s ^ r0_116)) & (1 << 31)) != 0;
            ctx.R2 = r0_116;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b7c);
            ctx.R1 = 0x210947b;
            // Unlike the first path, R7 here is the second result word itself, not the word at its
            // offset 0x28. This path reads R7's fields at 0x18, 0x1c, 0x20 and 0x40.
            ctx.R7 = Word(ctx.R13 + 0xa4);
            Write32(ctx.R13 + 0x4, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7a2d;
            PushActiveCall(0x020a7a2c);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a2c)) return;
        resume_0x020a7a2c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a20, 4, true);
            uint r0_132 = ctx.R0;
            uint b_135 = 0x0;
            uint r1_225 = r0_132 + b_135;
            ctx.N = (int)(r1_225) < 0;
            ctx.Z = r1_225 == 0;
            ctx.C = r1_225 < r0_132;
            ctx.V = (((r0_132 ^ r1_225) & (b_135 ^ r1_225)) & (1 << 31)) != 0;
            ctx.R1 = r1_225;
            ctx.R0 = ctx.R13 + 0x48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a7a35;
            PushActiveCall(0x020a7a34);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a34)) return;
        resume_0x020a7a34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a20, 6, true) + CPUTiming.FetchCycles(0x020a7a40, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b80);
            ctx.R0 = 0x1000008;
            ctx.R1 = ctx.R13 + 0x48;
            // Pair (0x1000008, 1) at 0x40, the counterpart of the (0x1000008, 0) pair at 0x78 on
            // the other path.
            Write32(ctx.R13 + 0x40, ctx.R0);
            ctx.R0 = 0x1;
            Write32(ctx.R13 + 0x44, ctx.R0);
            uint r6_120 = ctx.R6;
            uint b_120 = 0x0;
            uint r0_120 = r6_120 + b_120;
            ctx.N = (int)(r0_120) < 0;
            ctx.Z = r0_120 == 0;
            ctx.C = r0_120 < r6_120;
            ctx.V = (((r6_120 ^ r0_120) & (b_120 ^ r0_120)) & (1 << 31)) != 0;
            ctx.R0 = r0_120;
            ctx.R2 = ctx.R13 + 0x40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7a47;
            PushActiveCall(0x020a7a46);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a46)) return;
        resume_0x020a7a46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a40, 3, true);
            ctx.R0 = ctx.R13 + 0x40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a4d;
            PushActiveCall(0x020a7a4c);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a4c)) return;
        resume_0x020a7a4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a40, 3, true);
            ctx.R0 = ctx.R13 + 0x48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a53;
            PushActiveCall(0x020a7a52);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a52)) return;
        resume_0x020a7a52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a40, 7, true);
            ctx.R0 = ctx.R5;
            uint r0_148 = ctx.R0;
            uint b_153 = 0x8c;
            uint r0_154 = r0_148 + b_153;
            ctx.N = (int)(r0_154) < 0;
            ctx.Z = r0_154 == 0;
            ctx.C = r0_154 < r0_148;
            ctx.V = (((r0_148 ^ r0_154) & (b_153 ^ r0_154)) & (1 << 31)) != 0;
            ctx.R0 = r0_154;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b84);
            ctx.R1 = 0x2109482;
            // R2 is reloaded from the 0x04 slot instead of a register and is still 0xFFFFFFFF.
            ctx.R2 = Word(ctx.R13 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7a61;
            PushActiveCall(0x020a7a60);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a60)) return;
        resume_0x020a7a60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a60, 4, true);
            uint r0_121 = ctx.R0;
            uint b_121 = 0x0;
            uint r1_121 = r0_121 + b_121;
            ctx.N = (int)(r1_121) < 0;
            ctx.Z = r1_121 == 0;
            ctx.C = r1_121 < r0_121;
            ctx.V = (((r0_121 ^ r1_121) & (b_121 ^ r1_121)) & (1 << 31)) != 0;
            ctx.R1 = r1_121;
            ctx.R0 = ctx.R13 + 0x38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a7a69;
            PushActiveCall(0x020a7a68);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a68)) return;
        resume_0x020a7a68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a60, 6, true);
            ctx.R2 = ctx.R7;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R13 + 0x38;
            uint r2_67 = ctx.R2;
            // R2 points at offset 0x40 inside the R7 object.
            uint b_141 = 0x40;
            uint r2_73 = r2_67 + b_141;
            ctx.N = (int)(r2_73) < 0;
            ctx.Z = r2_73 == 0;
            ctx.C = r2_73 < r2_67;
            ctx.V = (((r2_67 ^ r2_73) & (b_141 ^ r2_73)) & (1 << 31)) != 0;
            ctx.R2 = r2_73;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7a75;
            PushActiveCall(0x020a7a74);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a74)) return;
        resume_0x020a7a74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a60, 3, true);
            ctx.R0 = ctx.R13 + 0x38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7a7b;
            PushActiveCall(0x020a7a7a);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a7a)) return;
        resume_0x020a7a7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a60, 3, true) + CPUTiming.FetchCycles(0x020a7a80, 4, true);
            ctx.R0 = ctx.R5;
            uint r0_122 = ctx.R0;
            uint b_122 = 0x8c;
            uint r0_123 = r0_122 + b_122;
            ctx.N = (int)(r0_123) < 0;
            ctx.Z = r0_123 == 0;
            ctx.C = r0_123 < r0_122;
            ctx.V = (((r0_122 ^ r0_123) & (b_122 ^ r0_123)) & (1 << 31)) != 0;
            ctx.R0 = r0_123;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b98);
            ctx.R1 = 0x210949a;
            ctx.R2 = Word(ctx.R13 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7a89;
            PushActiveCall(0x020a7a88);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a88)) return;
        resume_0x020a7a88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a80, 4, true);
            uint r0_159 = ctx.R0;
            uint b_158 = 0x0;
            uint r1_252 = r0_159 + b_158;
            ctx.N = (int)(r1_252) < 0;
            ctx.Z = r1_252 == 0;
            ctx.C = r1_252 < r0_159;
            ctx.V = (((r0_159 ^ r1_252) & (b_158 ^ r1_252)) & (1 << 31)) != 0;
            ctx.R1 = r1_252;
            ctx.R0 = ctx.R13 + 0x30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a7a91;
            PushActiveCall(0x020a7a90);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7a90)) return;
        resume_0x020a7a90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7a80, 8, true) + CPUTiming.FetchCycles(0x020a7aa0, 1, true);
            ctx.R1 = Word(ctx.R7 + 0x18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b94);
            ctx.R0 = 0x5000002;
            // Pair at 0x28: 0x5000002 in the first word and field 0x18 of the R7 object in the
            // second, with the second word written first.
            Write32(ctx.R13 + 0x2c, ctx.R1);
            Write32(ctx.R13 + 0x28, ctx.R0);
            uint r6_124 = ctx.R6;
            uint b_168 = 0x0;
            uint r0_174 = r6_124 + b_168;
            ctx.N = (int)(r0_174) < 0;
            ctx.Z = r0_174 == 0;
            ctx.C = r0_174 < r6_124;
            ctx.V = (((r6_124 ^ r0_174) & (b_168 ^ r0_174)) & (1 << 31)) != 0;
            ctx.R0 = r0_174;
            ctx.R1 = ctx.R13 + 0x30;
            ctx.R2 = ctx.R13 + 0x28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7aa3;
            PushActiveCall(0x020a7aa2);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7aa2)) return;
        resume_0x020a7aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7aa0, 3, true);
            ctx.R0 = ctx.R13 + 0x28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7aa9;
            PushActiveCall(0x020a7aa8);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7aa8)) return;
        resume_0x020a7aa8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7aa0, 3, true);
            ctx.R0 = ctx.R13 + 0x30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7aaf;
            PushActiveCall(0x020a7aae);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7aae)) return;
        resume_0x020a7aae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7aa0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b80);
            ctx.R0 = 0x1000008;
            // The local at 0x90 starts as (0x1000001, 0). R4 is still 0 for the second word, and
            // the first word is 0x1000008 - 7 = 0x1000001.
            Write32(ctx.R13 + 0x94, ctx.R4);
            ctx.R0 = ctx.R0 - 0x7;
            Write32(ctx.R13 + 0x90, ctx.R0);
            // Field 0x20 is the element count for the loop below. Zero skips FUN_020A4174 and the
            // loop and goes to resume_0x020a7b02, leaving the 0x90 local as just built.
            ctx.R1 = Word(ctx.R7 + 0x20);
            uint r1_125 = ctx.R1;
            ctx.Z = r1_125 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7b02, true);
                goto resume_0x020a7b02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7aa0, 2, true) + CPUTiming.FetchCycles(0x020a7ac0, 3, true);
            ctx.R0 = ctx.R5;
            uint r0_126 = ctx.R0;
            uint b_126 = 0x8c;
            uint r0_127 = r0_126 + b_126;
            ctx.N = (int)(r0_127) < 0;
            ctx.Z = r0_127 == 0;
            ctx.C = r0_127 < r0_126;
            ctx.V = (((r0_126 ^ r0_127) & (b_126 ^ r0_127)) & (1 << 31)) != 0;
            ctx.R0 = r0_127;
            ctx.R0 = Word(ctx.R0);
            // FUN_020A675C gets the word at argument + 0x8c in R0. R1 still holds field 0x20, so
            // the count goes in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a675c, true);
            ctx.R14 = 0x020a7ac7;
            PushActiveCall(0x020a7ac6);
            Funcs.FUN_020A675C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7ac6)) return;
        resume_0x020a7ac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ac0, 4, true);
            uint r0_128 = ctx.R0;
            uint b_128 = 0x0;
            uint r1_128 = r0_128 + b_128;
            ctx.N = (int)(r1_128) < 0;
            ctx.Z = r1_128 == 0;
            ctx.C = r1_128 < r0_128;
            ctx.V = (((r0_128 ^ r1_128) & (b_128 ^ r1_128)) & (1 << 31)) != 0;
            ctx.R1 = r1_128;
            ctx.R0 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a67b4, true);
            ctx.R14 = 0x020a7acf;
            PushActiveCall(0x020a7ace);
            Funcs.FUN_020A67B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7ace)) return;
        resume_0x020a7ace:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ac0, 4, true);
            ctx.R0 = ctx.R13 + 0x90;
            ctx.R1 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            ctx.R14 = 0x020a7ad7;
            PushActiveCall(0x020a7ad6);
            // FUN_020A4174 receives the 0x90 local and the 0x20 local just filled. The 0x20 local
            // is released right after; the 0x90 local lives until after the FUN_020AC33C call near
            // the end of this path.
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7ad6)) return;
        resume_0x020a7ad6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ac0, 3, true);
            ctx.R0 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7add;
            PushActiveCall(0x020a7adc);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7adc)) return;
        resume_0x020a7adc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ac0, 1, true);
            // Enters the loop at its bound test with R4 = 0. If field 0x20 is still the non-zero
            // count tested above, at least one iteration runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7afc, true);
            goto resume_0x020a7afc;
        resume_0x020a7ade:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ac0, 1, true) + CPUTiming.FetchCycles(0x020a7ae0, 10, true);
            NoteBlock(ctx, 0x020a7ade);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a7ade);
            ctx.R1 = Word(ctx.R7 + 0x1c);
            ctx.R0 = ctx.R4 << 2;
            // Loads element i of the word array whose base is field 0x1c. With i = 3 the byte
            // offset is 3 << 2 = 12.
            ctx.R1 = Word(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b94);
            ctx.R0 = 0x5000002;
            // Each element is stored as the pair (0x5000002, element) in the 0x18 local, the same
            // first word used for the pairs at 0x28 and 0x50.
            Write32(ctx.R13 + 0x1c, ctx.R1);
            Write32(ctx.R13 + 0x18, ctx.R0);
            // The word at 0x94 is reloaded on every iteration rather than kept in a register, so
            // any change that FUN_020A4174 or FUN_020A6FD0 makes to it is picked up.
            ctx.R0 = Word(ctx.R13 + 0x94);
            uint r1_275 = ctx.R4;
            uint b_198 = 0x0;
            uint r0_249 = r1_275 + b_198;
            ctx.N = (int)(r0_249) < 0;
            ctx.Z = r0_249 == 0;
            ctx.C = r0_249 < r1_275;
            ctx.V = (((r1_275 ^ r0_249) & (b_198 ^ r0_249)) & (1 << 31)) != 0;
            ctx.R1 = r0_249;
            ctx.R2 = ctx.R13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6fd0, true);
            ctx.R14 = 0x020a7af5;
            PushActiveCall(0x020a7af4);
            Funcs.FUN_020A6FD0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7af4)) return;
        resume_0x020a7af4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ae0, 3, true);
            ctx.R0 = ctx.R13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7afb;
            PushActiveCall(0x020a7afa);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7afa)) return;
        resume_0x020a7afa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ae0, 1, true);
            // Advances the element index; the next bound test rereads field 0x20.
            ctx.R4 = ctx.R4 + 0x1;
        resume_0x020a7afc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7ae0, 2, true) + CPUTiming.FetchCycles(0x020a7b00, 1, true);
            ctx.R0 = Word(ctx.R7 + 0x20);
            uint r4_37 = ctx.R4;
            uint r0_263 = ctx.R0;
            // Unsigned bound test: the loop repeats while C is clear, that is while index < field
            // 0x20. A count of 3 runs indices 0, 1 and 2 and stops when 3 >= 3 sets C. Unlike the
            // signed test on the other path, a count with the top bit set counts as a large
            // positive value.
            ctx.C = r4_37 >= r0_263;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7ade, true);
                goto resume_0x020a7ade;
            }
        resume_0x020a7b02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b00, 8, true);
            // Tail of this path, reached after the loop or straight from the zero-count branch. A
            // FUN_020A8D4C result with R1 = 0x21094a6 and R2 = ~0 fills the 0x10 local, which
            // becomes R1 for FUN_020AC33C with the 0x90 local as R2.
            ctx.R0 = ctx.R5;
            uint r0_267 = ctx.R0;
            uint b_209 = 0x8c;
            uint r0_273 = r0_267 + b_209;
            ctx.C = r0_273 < r0_267;
            ctx.V = (((r0_267 ^ r0_273) & (b_209 ^ r0_273)) & (1 << 31)) != 0;
            ctx.R0 = r0_273;
            ctx.R2 = 0x0;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7b9c);
            ctx.R1 = 0x21094a6;
            uint r2_99 = ~ctx.R2;
            ctx.N = (int)(r2_99) < 0;
            ctx.Z = r2_99 == 0;
            ctx.R2 = r2_99;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4c, true);
            ctx.R14 = 0x020a7b13;
            PushActiveCall(0x020a7b12);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b12)) return;
        resume_0x020a7b12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b00, 5, true);
            // R4 holds the 0x10 local's address so it can be released after FUN_020AC33C.
            ctx.R4 = ctx.R13 + 0x10;
            ctx.R1 = ctx.R0;
            uint r1_294 = ctx.R4;
            uint b_216 = 0x0;
            uint r1_300 = r1_294 + b_216;
            ctx.N = (int)(r1_300) < 0;
            ctx.Z = r1_300 == 0;
            ctx.C = r1_300 < r1_294;
            ctx.V = (((r1_294 ^ r1_300) & (b_216 ^ r1_300)) & (1 << 31)) != 0;
            ctx.R0 = r1_300;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410c, true);
            ctx.R14 = 0x020a7b1d;
            PushActiveCall(0x020a7b1c);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b1c)) return;
        resume_0x020a7b1c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b00, 2, true) + CPUTiming.FetchCycles(0x020a7b20, 4, true);
            // R7 is reused for the 0x90 local's address, which is passed as R2 and released last
            // through R7.
            ctx.R7 = ctx.R13 + 0x90;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            uint r1_310 = ctx.R7;
            uint b_219 = 0x0;
            uint r2_122 = r1_310 + b_219;
            ctx.N = (int)(r2_122) < 0;
            ctx.Z = r2_122 == 0;
            ctx.C = r2_122 < r1_310;
            ctx.V = (((r1_310 ^ r2_122) & (b_219 ^ r2_122)) & (1 << 31)) != 0;
            ctx.R2 = r2_122;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac33c, true);
            ctx.R14 = 0x020a7b29;
            PushActiveCall(0x020a7b28);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b28)) return;
        resume_0x020a7b28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b20, 3, true);
            uint r0_289 = ctx.R4;
            uint b_231 = 0x0;
            uint r0_295 = r0_289 + b_231;
            ctx.N = (int)(r0_295) < 0;
            ctx.Z = r0_295 == 0;
            ctx.C = r0_295 < r0_289;
            ctx.V = (((r0_289 ^ r0_295) & (b_231 ^ r0_295)) & (1 << 31)) != 0;
            ctx.R0 = r0_295;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7b2f;
            PushActiveCall(0x020a7b2e);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b2e)) return;
        resume_0x020a7b2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b20, 3, true);
            uint r7_129 = ctx.R7;
            uint b_129 = 0x0;
            uint r0_129 = r7_129 + b_129;
            ctx.N = (int)(r0_129) < 0;
            ctx.Z = r0_129 == 0;
            ctx.C = r0_129 < r7_129;
            ctx.V = (((r7_129 ^ r0_129) & (b_129 ^ r0_129)) & (1 << 31)) != 0;
            ctx.R0 = r0_129;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7b35;
            PushActiveCall(0x020a7b34);
            // Releases the 0x90 local and falls into resume_0x020a7b34, the point where both paths
            // meet.
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b34)) return;
        resume_0x020a7b34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b20, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7ba0);
            // Both paths end here: the pair at offset 0x08 gets 0xa000020 and the R6 value, and R6
            // is compared with zero.
            ctx.R0 = 0xa000020;
            Write32(ctx.R13 + 0xc, ctx.R6);
            Write32(ctx.R13 + 0x8, ctx.R0);
            uint r7_2 = ctx.R6;
            uint b_238 = 0x0;
            uint r1_311 = r7_2 - b_238;
            ctx.Z = r1_311 == 0;
            ctx.C = r7_2 >= b_238;
            ctx.V = (((r7_2 ^ b_238) & (r7_2 ^ r1_311)) & (1 << 31)) != 0;
            // A non-zero R6 skips straight to resume_0x020a7b4a. Only a zero R6 calls
            // FUN_0200DFC8, with three constant addresses and 0x9d as arguments, and a return from
            // it continues at the same label.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7b4a, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b20, 1, true) + CPUTiming.FetchCycles(0x020a7b40, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7ba4);
                ctx.R0 = 0x2108fd0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7ba8);
                ctx.R1 = 0x2108f6c;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a7bac);
                ctx.R2 = 0x2109107;
                uint b_239 = 0x9d;
                ctx.N = (int)(b_239) < 0;
                ctx.Z = b_239 == 0;
                ctx.R3 = b_239;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dfc8, true);
                ctx.R14 = 0x020a7b4b;
                PushActiveCall(0x020a7b4a);
                Funcs.FUN_0200DFC8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020a7b4a)) return;
            }
        resume_0x020a7b4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b40, 5, true);
            ctx.R0 = 0x2;
            ctx.R1 = Word(ctx.R13 + 0x8);
            // R0 = 2 << 26 = 0x08000000, tested against the first word of the 0x08 pair. With
            // 0xa000020 stored above, 0x0a000020 & 0x08000000 = 0x08000000 is non-zero, so the
            // increment runs unless that word changed in between.
            ctx.R0 = ctx.R0 << 0x1a;
            uint r1_318 = ctx.R0 & ctx.R1;
            ctx.Z = r1_318 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7b5c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b40, 4, true);
                // The object is read back from the pair's second word at 0x0c, not from R6, and
                // the word at its offset 0x04 is increased by one.
                ctx.R1 = Word(ctx.R13 + 0xc);
                ctx.R0 = Word(ctx.R1 + 0x4);
                ctx.R0 = ctx.R0 + 0x1;
                Write32(ctx.R1 + 0x4, ctx.R0);
            }
        resume_0x020a7b5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b40, 2, true) + CPUTiming.FetchCycles(0x020a7b60, 3, true);
            ctx.R4 = ctx.R13 + 0x8;
            ctx.R0 = ctx.R5;
            uint r1_325 = ctx.R4;
            uint b_244 = 0x0;
            uint r1_331 = r1_325 + b_244;
            ctx.N = (int)(r1_331) < 0;
            ctx.Z = r1_331 == 0;
            ctx.C = r1_331 < r1_325;
            ctx.V = (((r1_325 ^ r1_331) & (b_244 ^ r1_331)) & (1 << 31)) != 0;
            ctx.R1 = r1_331;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = 0x020a7b67;
            PushActiveCall(0x020a7b66);
            // FUN_020B0008 receives the argument kept in R5 and the address of the 0x08 pair; the
            // pair is then released through R4.
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b66)) return;
        resume_0x020a7b66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7b60, 3, true);
            uint r0_316 = ctx.R4;
            uint b_246 = 0x0;
            uint r0_322 = r0_316 + b_246;
            ctx.N = (int)(r0_322) < 0;
            ctx.Z = r0_322 == 0;
            ctx.C = r0_322 < r0_316;
            ctx.V = (((r0_316 ^ r0_322) & (b_246 ^ r0_322)) & (1 << 31)) != 0;
            ctx.R0 = r0_322;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a7b6d;
            PushActiveCall(0x020a7b6c);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a7b6c)) return;
        resume_0x020a7b6c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a7b60, 3, true);
            // Return value 1; as a flag-setting move it leaves both N and Z clear.
            uint r0_322_2 = 0x1;
            ctx.N = (int)(r0_322_2) < 0;
            ctx.Z = r0_322_2 == 0;
            ctx.R0 = r0_322_2;
            // Frees the 0xa8 bytes of locals, then reloads R3 to R7 and the saved return address
            // from the six words pushed at entry.
            ctx.R13 = ctx.R13 + 0xa8;
            uint r13_17 = ctx.R13;
            uint zz_cmt_0xaa = r13_17;
            ctx.R3 = Read32(zz_cmt_0xaa);
            ctx.R4 = Read32(zz_cmt_0xaa + 0x4);
            ctx.R5 = Read32(zz_cmt_0xaa + 0x8);
            ctx.R6 = Read32(zz_cmt_0xaa + 0xc);
            ctx.R7 = Read32(zz_cmt_0xaa + 0x10);
            // The return target comes from the stack slot where R14 was pushed, not from ctx.R14,
            // which still holds the last call's return address.
            uint next_pc_0 = Read32(zz_cmt_0xaa + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(zz_cmt_0xaa, 6, false);
            ctx.R13 = r13_17 + 0x18;
            // The return is charged as a jump, with Thumb state given by bit 0 of the target.
            Scheduler.Cycles += CPUTiming.JumpCycles(next_pc_0, (next_pc_0 & 1) != 0);
            // A target equal to the caller's address at entry is the normal case and skips
            // dispatch. Only a different target goes through the switch, the range check and
            // IndirectJump.
            if ((next_pc_0 & ~(uint)1) != saved_r14) {
                uint _target = next_pc_0 & ~(uint)1;
                // A target that is one of this method's block labels continues inside it by goto.
                switch (_target) {
                    case 0x020a78ac: goto resume_0x020a78ac;
                    case 0x020a78ba: goto resume_0x020a78ba;
                    case 0x020a78c6: goto resume_0x020a78c6;
                    case 0x020a78e4: goto resume_0x020a78e4;
                    case 0x020a78f4: goto resume_0x020a78f4;
                    case 0x020a792c: goto resume_0x020a792c;
                    case 0x020a7a1a: goto resume_0x020a7a1a;
                    case 0x020a7ade: goto resume_0x020a7ade;
                    case 0x020a7afc: goto resume_0x020a7afc;
                    case 0x020a7b02: goto resume_0x020a7b02;
                    case 0x020a7b34: goto resume_0x020a7b34;
                    case 0x020a7b4a: goto resume_0x020a7b4a;
                    case 0x020a7b5c: goto resume_0x020a7b5c;
                }
                // Any other target from 0x020a7882 to 0x020a7baf (0x020a7882 + 0x32e - 1) throws
                // JumpError. Lower addresses wrap to large values in the unsigned subtraction:
                // 0x020a7900 gives 0x7e and throws, while 0x020a7880 itself gives 0xFFFFFFFE and
                // is not caught here.
                if ((next_pc_0 & ~(uint)1) - 0x020a7882 < 0x32e) {
                    throw JumpError("FUN_020A7880", 0x020a7b70, next_pc_0);
                }
                // A target outside that range goes to IndirectJump. TailJump then gets R14 as it
                // was before that jump, together with the entry return address.
                uint jmp_lr = ctx.R14;
                IndirectJump(ctx, next_pc_0);
                TailJump(ctx, jmp_lr, saved_r14);
            }
            // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of the return address. If the
            // return address still holds 0x020a7b6d, the last return address written above, bit 5
            // becomes 1.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((next_pc_0 & 1) << 5), 0xff);
        }
    }
}
