/*
 * Three routines run guest ARM Thumb code against a shared RecompContext, tracking its registers,
 * flags, stack pushes and cycle counts. FUN_020A9388 takes a structure in R0, stores a fixed
 * constant into its first word and releases an object linked at offset 32. It then calls helpers
 * on several of its fields and on the structure itself, and returns the structure. FUN_020A93E8
 * and FUN_020A9410 call a function pointer passed in R1 and compare its result with the caller's
 * first stack word. They return 1 on a match; on a mismatch they call FUN_020B30B4 and return 0.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;
#pragma warning disable IDE1006 // disabled since this is generated
#pragma warning disable CS8981 // disabled since it's ok for recompiled functions to shadow built-in names

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the structure pointer from R0 in R4 for the whole body and returns it in R0. The
        /// steps run in this order: the constant store into word 0, the release of the object at
        /// offset 32, a FUN_020ABB38 call unless bit 31 of the word at offset 4 is set,
        /// FUN_020A414C on offsets 36 and then 24, and finally FUN_020A8E5C and FUN_0205799C on the
        /// structure.
        /// </summary>
        public static void FUN_020A9388(RecompContext ctx)
        {
            NoteEntry(0x020a9388);
            // This is the entry LR with its Thumb bit cleared. The epilogue compares the popped
            // return address against it to choose between a normal return and any other jump.
            uint return_addr = ctx.R14 & ~1U;
            // A pending resume goes straight to the matching return point and skips the prologue,
            // so the push and the R4 setup are not repeated.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020a93aa)) goto resume_020a93aa;
                if (TakePendingResume(0x020a93ae)) goto resume_020a93ae;
                if (TakePendingResume(0x020a93c2)) goto resume_020a93c2;
                if (TakePendingResume(0x020a93ca)) goto resume_020a93ca;
                if (TakePendingResume(0x020a93d2)) goto resume_020a93d2;
                if (TakePendingResume(0x020a93d8)) goto resume_020a93d8;
                if (TakePendingResume(0x020a93de)) goto resume_020a93de;
            }
            // Charges fetch time for the entry instructions, then services scheduled events once
            // the cycle count reaches NextEvent.
            Cycles += FetchCycles(0x020A9380, 7, true);
            NoteBlock(ctx, 0x020a9388);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020a9388);
            // Pushes R4 and LR onto a full-descending stack: R4 goes at the lower address, LR 4
            // bytes above it, and SP drops by 8. The SequentialSaving amount is taken off the
            // cycle count for the two-word burst.
            uint sp = ctx.R13;
            uint pushAddr = sp - 8u;
            Write32(pushAddr, ctx.R4);
            Write32(pushAddr + 4, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 2, true);
            ctx.R13 = sp - 8u;
            ctx.R4 = ctx.R0;
            Cycles += ReadWordCycles(0x020A93E4);
            // Loads a constant, charged as a word read at 0x020A93E4, and stores it into the
            // structure's first word before any other field is touched.
            ctx.R0 = 0x02109EB4;
            ctx.R1 = Word(ctx.R4 + 32);
            Write32(ctx.R4, ctx.R0);
            // A zero pointer at offset 32 skips the whole release step, including clearing the
            // field.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020a93ae, true);
                goto resume_020a93ae;
            }
            Cycles += FetchCycles(0x020A9380, 5, true)
                + FetchCycles(0x020A93A0, 2, true);
            // Decrements the count held at offset 4 of the linked object, then reads it back to
            // test it. A nonzero result leaves the object alone and only clears the link.
            ctx.R0 = Word(ctx.R1 + 4);
            ctx.R0 = ctx.R0 - 1;
            Write32(ctx.R1 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 32);
            ctx.R1 = Word(ctx.R0 + 4);
            {
                // Compare with zero: only Z decides the branch. C always comes out set, because
                // every unsigned value is >= 0.
                uint left = ctx.R1;
                uint right = 0u;
                uint diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020a93aa, true);
                goto resume_020a93aa;
            }
            Cycles += FetchCycles(0x020A93A0, 3, true);
            // When the count reaches zero, the handler is the word at offset 8 of the table that
            // the object's first word points to, and R0 still holds the object. LR gets
            // 0x020A93AB, the return point with bit 0 set to mark Thumb state.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 8);
            uint callTarget = ctx.R1;
            ctx.R14 = 0x020A93AB;
            Cycles += JumpCycles(callTarget, (callTarget & 1u) != 0u);
            // The target is resolved at run time through LookupFunc, not by a direct call.
            LookupFunc(callTarget).Invoke(ctx);
            // If the callee began unwinding, this returns at once unless TryResumeAt accepts this
            // return point, in which case execution carries on at the label below.
            if (IsUnwinding && !TryResumeAt(0x020a93aa)) return;
resume_020a93aa:
            Cycles += FetchCycles(0x020A93A0, 2, true);
            // The link at offset 32 is cleared on both the zero-count path and the nonzero-count
            // path.
            ctx.R0 = 0;
            Write32(ctx.R4 + 32, ctx.R0);
resume_020a93ae:
            Cycles += FetchCycles(0x020A93A0, 5, true);
            // 2 << 30 is 0x80000000, so this tests bit 31 of the word at offset 4. When that bit
            // is set, the FUN_020ABB38 call is skipped.
            ctx.R0 = 2;
            ctx.R1 = Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 << 30;
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020a93c2, true);
                goto resume_020a93c2;
            }
            Cycles += FetchCycles(0x020A93A0, 4, true)
                + FetchCycles(0x020A93C0, 1, true);
            // Sets up FUN_020ABB38 with R0 = the word at offset 20 plus 68 and R1 = the structure.
            // For example, a field value of 0x02200000 gives R0 = 0x02200044.
            ctx.R0 = Word(ctx.R4 + 20);
            ctx.R1 = ctx.R4;
            {
                uint left = ctx.R0;
                uint right = 68u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020ABB38, true);
            ctx.R14 = 0x020A93C3;
            PushActiveCall(0x020a93c2);
            FUN_020ABB38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a93c2)) return;
resume_020a93c2:
            Cycles += FetchCycles(0x020A93C0, 4, true);
            // FUN_020A414C runs first on the field at offset 36 and, in the next block, on the one
            // at offset 24.
            ctx.R0 = ctx.R4;
            {
                uint left = ctx.R0;
                uint right = 36u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A93CB;
            PushActiveCall(0x020a93ca);
            FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a93ca)) return;
resume_020a93ca:
            Cycles += FetchCycles(0x020A93C0, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint left = ctx.R0;
                uint right = 24u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A93D3;
            PushActiveCall(0x020a93d2);
            FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a93d2)) return;
resume_020a93d2:
            Cycles += FetchCycles(0x020A93C0, 3, true);
            {
                // An add of zero moves R4 into R0 and also sets the flags. FUN_020A8E5C and then
                // FUN_0205799C both receive the structure pointer this way.
                uint left = ctx.R4;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020A8E5C, true);
            ctx.R14 = 0x020A93D9;
            PushActiveCall(0x020a93d8);
            FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a93d8)) return;
resume_020a93d8:
            Cycles += FetchCycles(0x020A93C0, 3, true);
            {
                uint left = ctx.R4;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020A93DF;
            PushActiveCall(0x020a93de);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a93de)) return;
resume_020a93de:
            Cycles += 1
                + FetchCycles(0x020A93C0, 1, true)
                + FetchCycles(0x020A93E0, 1, true);
            {
                // The same move leaves the structure pointer in R0 as the return value.
                uint left = ctx.R4;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            uint returnTarget;
            {
                // Pops R4 and the saved LR in place of PC, undoing the prologue's push and raising
                // SP by 8.
                uint popBase = ctx.R13;
                ctx.R4 = Read32(popBase);
                returnTarget = Read32(popBase + 4);
                Cycles -= SequentialSaving(popBase, 2, false);
                ctx.R13 = popBase + 8u;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A popped address equal to the entry LR means a normal return. Any other address
                // that matches one of this function's own return points is entered directly.
                if ((returnTarget & ~1u) != return_addr)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020a93aa: goto resume_020a93aa;
                        case 0x020a93ae: goto resume_020a93ae;
                        case 0x020a93c2: goto resume_020a93c2;
                    }
                    // Unsigned subtraction lets one test cover 0x020A938A up to 0x020A93E7,
                    // because addresses below the start wrap to huge values. Example: 0x020A93A0 -
                    // 0x020A938A = 0x16, which is under 94, so it throws; 0x020A9380 wraps to
                    // 0xFFFFFFF6 and passes on.
                    if ((returnTarget & ~1u) - 0x020A938Au < 94u)
                    {
                        throw JumpError("FUN_020A9388", 0x020A93E0, returnTarget);
                    }
                    // Any other address goes through IndirectJump, and TailJump then continues
                    // with the LR saved before that jump and the entry return address.
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, savedLr, return_addr);
                }
            }
            // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of the return address, and
            // every other CPSR bit is kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTarget & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls the function pointer in R1 with R2 and R3 as its first two arguments and the
        /// caller's first stack word as the third, then checks the result against that same stack
        /// word. A match returns 1. A mismatch calls FUN_020B30B4 with the incoming R0 and the
        /// constant 0x02109D53, then returns 0.
        /// </summary>
        public static void FUN_020A93E8(RecompContext ctx)
        {
            NoteEntry(0x020a93e8);
            uint return_addr = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020a93f6)) goto resume_020a93f6;
                if (TakePendingResume(0x020a9404)) goto resume_020a9404;
                if (TakePendingResume(0x020a9408)) goto resume_020a9408;
            }
            Cycles += FetchCycles(0x020A93E0, 7, true);
            NoteBlock(ctx, 0x020a93e8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020a93e8);
            // Pushes R3, R4, R5 and LR (16 bytes), so the caller's first stack argument now sits
            // at SP+16.
            uint sp = ctx.R13;
            uint pushAddr = sp - 16u;
            Write32(pushAddr, ctx.R3);
            Write32(pushAddr + 4, ctx.R4);
            Write32(pushAddr + 8, ctx.R5);
            Write32(pushAddr + 12, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 4, true);
            ctx.R13 = sp - 16u;
            // R4 keeps the first argument and R5 the callee address across the call. R3 is saved
            // in the frame, but its value is passed on as R1.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R2;
            ctx.R5 = ctx.R1;
            // The word at SP+16 is the caller's first stack argument, passed as the third
            // argument.
            ctx.R2 = Word(ctx.R13 + 16);
            {
                uint left = ctx.R3;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R1 = sum;
            }
            uint callTarget = ctx.R5;
            ctx.R14 = 0x020A93F7;
            Cycles += JumpCycles(callTarget, (callTarget & 1u) != 0u);
            LookupFunc(callTarget).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020a93f6)) return;
resume_020a93f6:
            Cycles += FetchCycles(0x020A93E0, 3, true);
            // The stack argument is read again from the frame because the callee can change R0 to
            // R3. Equal values, for example a result of 8 against a stack word of 8, take the
            // return-1 exit.
            ctx.R1 = Word(ctx.R13 + 16);
            {
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint diff = left - right;
                ctx.Z = diff == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020a9408, true);
                goto resume_020a9408;
            }
            Cycles += FetchCycles(0x020A93E0, 2, true)
                + FetchCycles(0x020A9400, 2, true);
            Cycles += ReadWordCycles(0x020A940C);
            // On a mismatch, FUN_020B30B4 is called with R0 = the first argument and R1 = the
            // constant 0x02109D53.
            ctx.R1 = 0x02109D53;
            {
                uint left = ctx.R4;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020B30B4, true);
            ctx.R14 = 0x020A9405;
            PushActiveCall(0x020a9404);
            FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a9404)) return;
resume_020a9404:
            Cycles += 1
                + FetchCycles(0x020A9400, 2, true);
            // Mismatch exit: R0 = 0 with N clear and Z set.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
            uint returnTarget;
            {
                // Each exit has its own pop and return. Both restore R3, R4 and R5 and load the
                // return address from SP+12.
                uint popBase = ctx.R13;
                ctx.R3 = Read32(popBase);
                ctx.R4 = Read32(popBase + 4);
                ctx.R5 = Read32(popBase + 8);
                returnTarget = Read32(popBase + 12);
                Cycles -= SequentialSaving(popBase, 4, false);
                ctx.R13 = popBase + 16u;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != return_addr)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020a93f6: goto resume_020a93f6;
                        case 0x020a9408: goto resume_020a9408;
                    }
                    // The range 0x020A93EA up to 0x020A940F covers this function's own code, so a
                    // jump into it at anything but a known return point throws.
                    if ((returnTarget & ~1u) - 0x020A93EAu < 38u)
                    {
                        throw JumpError("FUN_020A93E8", 0x020A9406, returnTarget);
                    }
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, savedLr, return_addr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTarget & 1) << 5), 0xFF);
            // Stops here so the match exit below does not also run.
            return;
// Match exit, reached when the result equals the stack word: R0 = 1 with Z and N clear.
resume_020a9408:
            Cycles += 1
                + FetchCycles(0x020A9400, 2, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1;
            {
                uint popBase = ctx.R13;
                ctx.R3 = Read32(popBase);
                ctx.R4 = Read32(popBase + 4);
                ctx.R5 = Read32(popBase + 8);
                returnTarget = Read32(popBase + 12);
                Cycles -= SequentialSaving(popBase, 4, false);
                ctx.R13 = popBase + 16u;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != return_addr)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020a93f6: goto resume_020a93f6;
                        case 0x020a9408: goto resume_020a9408;
                    }
                    if ((returnTarget & ~1u) - 0x020A93EAu < 38u)
                    {
                        throw JumpError("FUN_020A93E8", 0x020A940A, returnTarget);
                    }
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, savedLr, return_addr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTarget & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Has the same shape as FUN_020A93E8 but first checks the caller's first stack word: if it
        /// is zero, the function returns 1 without calling anything. Otherwise the function pointer
        /// in R1 gets R2, R3 and that word. A result different from the word leads to FUN_020B30B4
        /// with the first argument and 0x02109D75, and a return of 0.
        /// </summary>
        public static void FUN_020A9410(RecompContext ctx)
        {
            NoteEntry(0x020a9410);
            uint return_addr = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020a9424)) goto resume_020a9424;
                if (TakePendingResume(0x020a9432)) goto resume_020a9432;
                if (TakePendingResume(0x020a9436)) goto resume_020a9436;
            }
            Cycles += FetchCycles(0x020A9400, 6, true);
            NoteBlock(ctx, 0x020a9410);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020a9410);
            uint sp = ctx.R13;
            uint pushAddr = sp - 16u;
            Write32(pushAddr, ctx.R4);
            Write32(pushAddr + 4, ctx.R5);
            Write32(pushAddr + 8, ctx.R6);
            Write32(pushAddr + 12, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 4, true);
            ctx.R13 = sp - 16u;
            // After the 16-byte push, SP+16 holds the caller's first stack argument, which R5
            // keeps across the call. R4 keeps the first argument and R6 the callee address.
            ctx.R5 = Word(ctx.R13 + 16);
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            {
                // A zero stack argument jumps straight to the return-1 exit. Example: a stack word
                // of 0 gives R0 = 1 with no call made.
                uint left = ctx.R5;
                uint right = 0u;
                uint diff = left - right;
                ctx.Z = diff == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020a9436, true);
                goto resume_020a9436;
            }
            Cycles += FetchCycles(0x020A9400, 2, true)
                + FetchCycles(0x020A9420, 2, true);
            // Sets up the arguments: R0 and R1 take the incoming R2 and R3, and R2 takes the stack
            // argument.
            ctx.R0 = ctx.R2;
            ctx.R1 = ctx.R3;
            {
                uint left = ctx.R5;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R2 = sum;
            }
            uint callTarget = ctx.R6;
            ctx.R14 = 0x020A9425;
            Cycles += JumpCycles(callTarget, (callTarget & 1u) != 0u);
            LookupFunc(callTarget).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020a9424)) return;
resume_020a9424:
            Cycles += FetchCycles(0x020A9420, 3, true);
            // Compares the callee's R0 with the stack argument read again from SP+16. Equal values
            // go to the return-1 exit.
            ctx.R1 = Word(ctx.R13 + 16);
            {
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint diff = left - right;
                ctx.Z = diff == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020a9436, true);
                goto resume_020a9436;
            }
            Cycles += FetchCycles(0x020A9420, 4, true);
            Cycles += ReadWordCycles(0x020A943C);
            // On a mismatch, FUN_020B30B4 gets the first argument in R0 and the constant
            // 0x02109D75 in R1.
            ctx.R1 = 0x02109D75;
            {
                uint left = ctx.R4;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += JumpCycles(0x020B30B4, true);
            ctx.R14 = 0x020A9433;
            PushActiveCall(0x020a9432);
            FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020a9432)) return;
resume_020a9432:
            Cycles += 1
                + FetchCycles(0x020A9420, 2, true);
            // Mismatch exit: R0 = 0 with Z set.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
            uint returnTarget;
            {
                uint popBase = ctx.R13;
                ctx.R4 = Read32(popBase);
                ctx.R5 = Read32(popBase + 4);
                ctx.R6 = Read32(popBase + 8);
                returnTarget = Read32(popBase + 12);
                Cycles -= SequentialSaving(popBase, 4, false);
                ctx.R13 = popBase + 16u;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != return_addr)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020a9424: goto resume_020a9424;
                        case 0x020a9436: goto resume_020a9436;
                    }
                    // The function's own range is 0x020A9412 up to 0x020A943F, and a jump into it
                    // other than a known return point throws.
                    if ((returnTarget & ~1u) - 0x020A9412u < 46u)
                    {
                        throw JumpError("FUN_020A9410", 0x020A9434, returnTarget);
                    }
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, savedLr, return_addr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTarget & 1) << 5), 0xFF);
            // Stops here so the match exit below does not also run.
            return;
resume_020a9436:
            Cycles += 1
                + FetchCycles(0x020A9420, 2, true);
            // Match exit, shared by the zero-argument case and an equal result: R0 = 1 with Z and
            // N clear.
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1;
            {
                uint popBase = ctx.R13;
                ctx.R4 = Read32(popBase);
                ctx.R5 = Read32(popBase + 4);
                ctx.R6 = Read32(popBase + 8);
                returnTarget = Read32(popBase + 12);
                Cycles -= SequentialSaving(popBase, 4, false);
                ctx.R13 = popBase + 16u;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != return_addr)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020a9424: goto resume_020a9424;
                        case 0x020a9436: goto resume_020a9436;
                    }
                    if ((returnTarget & ~1u) - 0x020A9412u < 46u)
                    {
                        throw JumpError("FUN_020A9410", 0x020A9438, returnTarget);
                    }
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, savedLr, return_addr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTarget & 1) << 5), 0xFF);
        }
    }
}
