/*
 * Classifies the record whose pointer arrives in R0 by the 32-bit word at its start, and returns 1
 * or 0 in R0. A chain of unsigned compares tests that word against seven constants: five of them
 * return 1 at once, two enter the main body, and any other value returns 0. The main body calls
 * FUN_0201EA34 on the record and reads three values from its result through FUN_0201C33C,
 * FUN_0201C34C and FUN_0201C3E8. It then feeds each value to a function pointer read from a fixed
 * memory word. If all three steps pass, it passes the outcomes to the FUN_0201C35C group;
 * otherwise each step still marked as passed has its result handed to a follow-up pointer, and the
 * function returns 0. State lives in emulated registers and in a 24-byte local area on the
 * emulated stack, and each call is followed by a labelled return site that a pending resume or an
 * unwinding pass can enter.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201E5A4(LibRecomp.RecompContext ctx)
        {
            // NoteEntry records the function's address before anything else runs, including before
            // a resumed entry is dispatched.
            NoteEntry(0x0201e5a4);
            // The entry link register with bit 0 (the Thumb flag) cleared. Each epilogue compares
            // the popped return address against it to choose between a plain return and a computed
            // jump.
            var __prevMode = ctx.R14 & ~1U;
            // With a resume pending, control jumps straight to the matching label and skips the
            // prologue, so the registers and the stack frame must already hold what that point
            // expects. If no listed address matches, execution falls through to a normal entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201e5c4U)) goto l0x0201e5c4;
                if (TakePendingResume(0x0201e5cc)) goto l0x0201e5cc;
                if (TakePendingResume(0x0201e5d4)) goto l0x0201e5d4;
                if (TakePendingResume(0x0201e5d6)) goto l0x0201e5d6;
                if (TakePendingResume(0x0201e5de)) goto l0x0201e5de;
                if (TakePendingResume(0x0201e5e6)) goto l0x0201e5e6;
                if (TakePendingResume(0x0201e5f4)) goto l0x0201e5f4;
                if (TakePendingResume(0x0201e5fc)) goto l0x0201e5fc;
                if (TakePendingResume(0x0201e604)) goto l0x0201e604;
                if (TakePendingResume(0x0201e60c)) goto l0x0201e60c;
                if (TakePendingResume(0x0201e620)) goto l0x0201e620;
                if (TakePendingResume(0x0201e62a)) goto l0x0201e62a;
                if (TakePendingResume(0x0201e62e)) goto l0x0201e62e;
                if (TakePendingResume(0x0201e640)) goto l0x0201e640;
                if (TakePendingResume(0x0201e64a)) goto l0x0201e64a;
                if (TakePendingResume(0x0201e64e)) goto l0x0201e64e;
                if (TakePendingResume(0x0201e664)) goto l0x0201e664;
                if (TakePendingResume(0x0201e66c)) goto l0x0201e66c;
                if (TakePendingResume(0x0201e66e)) goto l0x0201e66e;
                if (TakePendingResume(0x0201e67c)) goto l0x0201e67c;
                if (TakePendingResume(0x0201e688)) goto l0x0201e688;
                if (TakePendingResume(0x0201e694)) goto l0x0201e694;
                if (TakePendingResume(0x0201e6a2)) goto l0x0201e6a2;
                if (TakePendingResume(0x0201e6a8)) goto l0x0201e6a8;
                if (TakePendingResume(0x0201e6b2)) goto l0x0201e6b2;
                if (TakePendingResume(0x0201e6ba)) goto l0x0201e6ba;
                if (TakePendingResume(0x0201e6c2)) goto l0x0201e6c2;
                if (TakePendingResume(0x0201e6ca)) goto l0x0201e6ca;
                if (TakePendingResume(0x0201e6da)) goto l0x0201e6da;
                if (TakePendingResume(0x0201e6e4)) goto l0x0201e6e4;
                if (TakePendingResume(0x0201e6ea)) goto l0x0201e6ea;
                if (TakePendingResume(0x0201e6f0)) goto l0x0201e6f0;
            }
            // Cycles are charged per fetched group of instructions; here that is the seven
            // instructions of the entry block.
            Cycles += CPUTiming.FetchCycles(0x0201e5a0U, 7, true);
            NoteBlock(ctx, 0x0201e5a4);
            // Pending scheduler events are handled once, before the body, after the entry block's
            // fetch cost has been counted.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201e5a4);
            // Pushes R3–R7 and the return address as six words below SP, with the lowest register
            // at the lowest address. The saving from sequential access is taken off the cycle
            // count.
            var __oldSp = ctx.R13;
            var __frame = __oldSp - (uint)(6 * 4);
            Memory.Write32(__frame, ctx.R3);
            Memory.Write32(__frame + 4U, ctx.R4);
            Memory.Write32(__frame + 8U, ctx.R5);
            Memory.Write32(__frame + 12U, ctx.R6);
            Memory.Write32(__frame + 16U, ctx.R7);
            Memory.Write32(__frame + 20U, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__frame, 6, true);
            ctx.R13 = __oldSp-(uint)(6 * 4);
            // A second 24-byte reservation for locals. sp+0 keeps the incoming R0, sp+4 and sp+8
            // hold the second and first pointer-call results, sp+12 is a flag that starts at 1,
            // and sp+16 and sp+20 hold the FUN_0201C3E8 and FUN_0201C34C results.
            ctx.R13 -= 24;
            Memory.Write32(ctx.R13,ctx.R0);
            // R0 is treated as a pointer, and the word it points at is the value being classified.
            ctx.R0 = Loads.Word(ctx.R0);
            // The constant is written as an immediate, but the cost of reading it from the given
            // constant slot is still charged.
            Cycles += CPUTiming.ReadWordCycles(0x0201e6f8U);
            ctx.R1 = 809588290;
            {
                // Unsigned compare: C means R0 >= R1. C with Z clear is "higher", and C after that
                // test has failed can only mean equal.
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            // The seven constants are sorted, so the compares form a small search tree. Example:
            // 809600000 is above 809588290 and goes to 0x0201e5cc. It is below 810570818 and goes
            // to 0x0201e5d6. It does not equal 809782594, so it returns 0.
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5ccU, true);
                goto l0x0201e5cc;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5a0U, 1, true);
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5d4U, true);
                goto l0x0201e5d4;
            }
            // Values below the first constant are compared with the second: higher goes to
            // 0x0201e5c4, equal returns 1.
            Cycles += CPUTiming.FetchCycles(0x0201e5a0U, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e6fcU);
            ctx.R1 = 809585986;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5c4U, true);
                goto l0x0201e5c4;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5a0U, 1, true);
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5d4U, true);
                goto l0x0201e5d4;
            }
            // Values below the second constant can only match the third, and only by equality; a
            // mismatch returns 0 through 0x0201e6f0.
            Cycles += CPUTiming.FetchCycles(0x0201e5a0U, 2, true);
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e700U);
            ctx.R1 = 809583426;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5d4U, true);
                goto l0x0201e5d4;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0201e6f0U, true);
            goto l0x0201e6f0;
        l0x0201e5c4:
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 3, true);
            // This handles the range between the second and first constants. Only the fourth
            // constant matches here, and it returns 1.
            Cycles += CPUTiming.ReadWordCycles(0x0201e704U);
            ctx.R1 = 809587778;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5d4U, true);
                goto l0x0201e5d4;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0201e6f0U, true);
            goto l0x0201e6f0;
        l0x0201e5cc:
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 3, true);
            // This handles values above the first constant. Values above the fifth go to
            // 0x0201e5de and values below it go to 0x0201e5d6. An exact match falls through into
            // 0x0201e5d4 and returns 1.
            Cycles += CPUTiming.ReadWordCycles(0x0201e708U);
            ctx.R1 = 810570818;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5deU, true);
                goto l0x0201e5de;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            if (!ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5d6U, true);
                goto l0x0201e5d6;
            }
        // Shared exit for recognised values that need no work. Five of the seven constants reach
        // it, and it returns 1 without touching the record.
        l0x0201e5d4:
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0201e6eaU, true);
            goto l0x0201e6ea;
        l0x0201e5d6:
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 3, true);
            // Below the fifth constant, only the sixth matches; it enters the main body, and
            // anything else returns 0.
            Cycles += CPUTiming.ReadWordCycles(0x0201e70cU);
            ctx.R1 = 809782594;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e5e6U, true);
                goto l0x0201e5e6;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0201e6f0U, true);
            goto l0x0201e6f0;
        l0x0201e5de:
            Cycles += CPUTiming.FetchCycles(0x0201e5c0U, 1, true);
            Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e710U);
            ctx.R1 = 811095106;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 1, true);
                Cycles += CPUTiming.JumpCycles(0x0201e6f0U, true);
                goto l0x0201e6f0;
            }
            Cycles += CPUTiming.JumpCycles(0x0201e5e6U, true);
        l0x0201e5e6:
            Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 7, true);
            // The flag at sp+12, R5 and R6 all start at 1. Each is cleared only when its step
            // actually runs and yields 0, so a skipped step still counts as passing in the final
            // check at 0x0201e66e.
            ctx.R0 = 1;
            Memory.Write32(ctx.R13+12, ctx.R0);
            // Reloads the record pointer, because R0 was overwritten by the classified word.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R6 = 1;
            ctx.N = ((int)(ctx.R6)) < 0;
            ctx.Z = ctx.R6 == 0;
            ctx.R5 = ctx.R6;
            Cycles += CPUTiming.JumpCycles(0x0201ea34U, true);
            // The return address has bit 0 set to mark Thumb state. PushActiveCall and
            // PopActiveCall bracket the direct call with its return site.
            ctx.R14 = 0x0201e5f5;
            PushActiveCall(0x0201e5f4);
            Funcs.FUN_0201EA34(ctx);
            PopActiveCall();
            // If an unwind is in progress after the call, the function returns at once, unless
            // TryResumeAt accepts this return site; in that case it carries on at the next label.
            if (IsUnwinding && !TryResumeAt(0x0201e5f4)) return;
        l0x0201e5f4:
            Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 2, true);
            {
                var a = ctx.R0;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R4 = ctx.R0;
            // Adding 0 only sets flags from R0. A zero result from FUN_0201EA34 skips every query
            // and pointer call and goes to the tail at 0x0201e6ca, which still returns 1.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e6caU, true);
                goto l0x0201e6ca;
            }
            // R0 still equals R4 here, so FUN_0201C33C, FUN_0201C34C and FUN_0201C3E8 all receive
            // the FUN_0201EA34 result. R4 keeps that result for the later calls.
            Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0201c33cU, true);
            ctx.R14 = 0x0201e5fd;
            PushActiveCall(0x0201e5fc);
            Funcs.FUN_0201C33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e5fc)) return;
        l0x0201e5fc:
            Cycles += CPUTiming.FetchCycles(0x0201e5e0U, 2, true);
            Cycles += CPUTiming.FetchCycles(0x0201e600U, 2, true);
            ctx.R7 = ctx.R0;
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x0201c34cU, true);
            ctx.R14 = 0x0201e605;
            PushActiveCall(0x0201e604);
            Funcs.FUN_0201C34C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e604)) return;
        l0x0201e604:
            Cycles += CPUTiming.FetchCycles(0x0201e600U, 4, true);
            // sp+20 keeps the FUN_0201C34C result, which decides whether the second pointer call
            // runs and becomes its argument.
            Memory.Write32(ctx.R13+20, ctx.R0);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x0201c3e8U, true);
            ctx.R14 = 0x0201e60d;
            PushActiveCall(0x0201e60c);
            Funcs.FUN_0201C3E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e60c)) return;
        l0x0201e60c:
            Cycles += CPUTiming.FetchCycles(0x0201e600U, 3, true);
            // sp+16 keeps the FUN_0201C3E8 result for the third pointer call.
            Memory.Write32(ctx.R13+16, ctx.R0);
            // A zero FUN_0201C33C result skips the first pointer call. It stores 0 at sp+8 and
            // leaves the flag at sp+12 at 1.
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e62aU, true);
                goto l0x0201e62a;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e600U, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e714U);
            // The function pointer is read from a fixed memory word on every call, so whatever
            // address is stored there at that moment is what runs.
            ctx.R3 = 34580560;
            {
                var a = ctx.R7;
                var b = 0U;
                var result = a+b;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R7;
            // The call gets R0 = the FUN_0201C33C result, R1 = 0 and R2 = 0. R7 is zeroed, and the
            // flags are set as if by a moves of zero, before the jump.
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R7 = 0;
            ctx.R14 = 0x0201e621;
            // JumpCycles takes Thumb state from bit 0 of the target, and LookupFunc maps the
            // loaded address to a callable implementation.
            Cycles += CPUTiming.JumpCycles(ctx.R3,(ctx.R3 & 1U) != 0U);
            ctx.R14 = 0x0201e621;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e620)) return;
        l0x0201e620:
            Cycles += CPUTiming.FetchCycles(0x0201e620U, 3, true);
            // The result goes to sp+8. A zero result clears the flag at sp+12 by storing R7, which
            // was set to 0 before the call.
            Memory.Write32(ctx.R13+8, ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e62eU, true);
                goto l0x0201e62e;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e620U, 2, true);
            Memory.Write32(ctx.R13+12, ctx.R7);
            Cycles += CPUTiming.JumpCycles(0x0201e62eU, true);
            goto l0x0201e62e;
        l0x0201e62a:
            Cycles += CPUTiming.FetchCycles(0x0201e620U, 2, true);
            // When the call is skipped, sp+8 is zeroed but the flag at sp+12 stays 1.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13+8, ctx.R0);
        l0x0201e62e:
            Cycles += CPUTiming.FetchCycles(0x0201e620U, 3, true);
            // A zero FUN_0201C34C result skips the second pointer call.
            ctx.R0 = Loads.Word(ctx.R13+20);
            {
                var a = ctx.R0;
                var b = 0U;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e64aU, true);
                goto l0x0201e64a;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e620U, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e714U);
            // This uses the same pointer word as the first call but with R1 = 1. R0 still holds
            // the value loaded from sp+20.
            ctx.R3 = 34580560;
            ctx.R1 = 1;
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R7 = 0;
            ctx.R14 = 0x0201e641;
            Cycles += CPUTiming.JumpCycles(ctx.R3,(ctx.R3 & 1U) != 0U);
            ctx.R14 = 0x0201e641;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e640)) return;
        l0x0201e640:
            Cycles += CPUTiming.FetchCycles(0x0201e640U, 3, true);
            // The result is kept at sp+4. A zero result clears R6 by copying the zeroed R7, which
            // marks this step as failed.
            Memory.Write32(ctx.R13+4, ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e64eU, true);
                goto l0x0201e64e;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e640U, 2, true);
            ctx.R6 = ctx.R7;
            Cycles += CPUTiming.JumpCycles(0x0201e64eU, true);
            goto l0x0201e64e;
        l0x0201e64a:
            Cycles += CPUTiming.FetchCycles(0x0201e640U, 2, true);
            // When the call is skipped, sp+4 is zeroed and R6 stays 1.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13+4, ctx.R0);
        l0x0201e64e:
            Cycles += CPUTiming.FetchCycles(0x0201e640U, 3, true);
            // A zero FUN_0201C3E8 result skips the third pointer call.
            ctx.R0 = Loads.Word(ctx.R13+16);
            {
                var a = ctx.R0;
                var b = 0U;
                var result = a-b;
                ctx.Z = result==0;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e66cU, true);
                goto l0x0201e66c;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e640U, 6, true);
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e718U);
            // This pointer word sits 8 bytes after the one used by the first two calls.
            ctx.R3 = 34580568;
            ctx.R1 = 2;
            // R1 = 2 << 14 = 0x8000, which masks bit 15 of the halfword at R4+32, so R1 becomes
            // 0x8000 or 0. The carry takes bit 18 of the old R1, which is 0 when R1 is 2.
            ctx.R2 = Loads.Halfword(ctx.R4+32);
            unchecked
            {
                var shifted = ctx.R1<<14;
                ctx.C = (ctx.R1&0x40000U)!=0;
                ctx.R1 = shifted;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R1 = ctx.R1 & ctx.R2;
            // R2 is 0, with flags set as for a moves of zero. R0 is still the value loaded from
            // sp+16.
            ctx.R2 = 0;
            ctx.N = ((int)(ctx.R2)) < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.R14 = 0x0201e665;
            Cycles += CPUTiming.JumpCycles(ctx.R3,(ctx.R3 & 1U) != 0U);
            ctx.R14 = 0x0201e665;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e664)) return;
        l0x0201e664:
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            // The result goes to R7, and a zero result clears R5 to mark failure.
            ctx.Z = ctx.R0 == 0;
            ctx.R7 = ctx.R0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e66eU, true);
                goto l0x0201e66e;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            ctx.R5 = 0;
            Cycles += CPUTiming.JumpCycles(0x0201e66eU, true);
            goto l0x0201e66e;
        l0x0201e66c:
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 1, true);
            // When the call is skipped, R7 is zeroed and R5 stays 1.
            ctx.R7 = 0;
        l0x0201e66e:
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 3, true);
            // All three markers (sp+12, R6 and R5) must be nonzero to reach the success path at
            // 0x0201e6a8. Any zero falls through to the follow-up sequence at 0x0201e67c.
            ctx.R0 = Loads.Word(ctx.R13+12);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e67cU, true);
                goto l0x0201e67c;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e67cU, true);
                goto l0x0201e67c;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e6a8U, true);
                goto l0x0201e6a8;
            }
        l0x0201e67c:
            Cycles += CPUTiming.FetchCycles(0x0201e660U, 2, true);
            // Each marker that is still set has its step's result passed to a follow-up pointer,
            // in the reverse order of the three pointer calls. A skipped step leaves its marker at
            // 1 and its value at 0, so its follow-up receives 0. Example: if only the third call
            // returned 0, R5 is 0, but the values at sp+4 and sp+8 each go to the pointer at
            // 34580564.
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e688U, true);
                goto l0x0201e688;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e680U, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e71cU);
            // This pointer word sits 12 bytes after the first one and is called with R7, the third
            // call's result, in R0.
            ctx.R1 = 34580572;
            {
                var a = ctx.R7;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R7;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x0201e689;
            Cycles += CPUTiming.JumpCycles(ctx.R1,(ctx.R1 & 1U) != 0U);
            ctx.R14 = 0x0201e689;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e688)) return;
        l0x0201e688:
            Cycles += CPUTiming.FetchCycles(0x0201e680U, 2, true);
            {
                // R6 gates the second follow-up, which passes the value at sp+4 to the pointer
                // word at 34580564.
                var a = ctx.R6;
                var b = 0U;
                var result = a-b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e694U, true);
                goto l0x0201e694;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e680U, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e720U);
            ctx.R1 = 34580564;
            ctx.R0 = Loads.Word(ctx.R13+4);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x0201e695;
            Cycles += CPUTiming.JumpCycles(ctx.R1,(ctx.R1 & 1U) != 0U);
            ctx.R14 = 0x0201e695;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e694)) return;
        l0x0201e694:
            Cycles += CPUTiming.FetchCycles(0x0201e680U, 3, true);
            // The flag at sp+12 gates the last follow-up, which passes the value at sp+8 to the
            // same pointer.
            ctx.R0 = Loads.Word(ctx.R13+12);
            {
                var a = ctx.R0;
                var b = 0U;
                var result = a-b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e6a2U, true);
                goto l0x0201e6a2;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e680U, 3, true);
            Cycles += CPUTiming.FetchCycles(0x0201e6a0U, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x0201e720U);
            ctx.R1 = 34580564;
            ctx.R0 = Loads.Word(ctx.R13+8);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x0201e6a3;
            Cycles += CPUTiming.JumpCycles(ctx.R1,(ctx.R1 & 1U) != 0U);
            ctx.R14 = 0x0201e6a3;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x0201e6a2)) return;
        l0x0201e6a2:
            Cycles += 1 + CPUTiming.FetchCycles(0x0201e6a0U, 3, true);
            // Return-0 exit after the follow-ups. It drops the 24-byte local area before restoring
            // the pushed registers.
            ctx.R13 += 24;
            ctx.R0 = 0;
            ctx.N = ((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            // __ret receives the popped return address; it is declared once and reused by all four
            // exits.
            uint __ret;
            {
                // Pops R3–R7 and the return address from the six-word frame the prologue built,
                // leaving SP where it was on entry.
                var tmp0 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp0);
                ctx.R4 = Memory.Read32(tmp0 + 4U);
                ctx.R5 = Memory.Read32(tmp0 + 8U);
                ctx.R6 = Memory.Read32(tmp0 + 12U);
                ctx.R7 = Memory.Read32(tmp0 + 16U);
                __ret = Memory.Read32(tmp0 + 20U);
                Cycles -= CPUTiming.SequentialSaving(tmp0, 6, false);
                ctx.R13 = tmp0 + 24U;
                Cycles += CPUTiming.JumpCycles(__ret,(__ret & 1U) != 0U);
                var __low = __ret & ~1U;
                // When the popped address equals the entry link register (bit 0 ignored), this is
                // an ordinary return. Otherwise it is handled as a jump: an address that matches a
                // label in this function is entered directly.
                if (__low != __prevMode)
                {
                    switch (__low)
                    {
                        case 0x0201e5c4U: goto l0x0201e5c4;
                        case 0x0201e5ccU: goto l0x0201e5cc;
                        case 0x0201e5d4U: goto l0x0201e5d4;
                        case 0x0201e5d6U: goto l0x0201e5d6;
                        case 0x0201e5deU: goto l0x0201e5de;
                        case 0x0201e5e6U: goto l0x0201e5e6;
                        case 0x0201e620U: goto l0x0201e620;
                        case 0x0201e62aU: goto l0x0201e62a;
                        case 0x0201e62eU: goto l0x0201e62e;
                        case 0x0201e640U: goto l0x0201e640;
                        case 0x0201e64aU: goto l0x0201e64a;
                        case 0x0201e64eU: goto l0x0201e64e;
                        case 0x0201e664U: goto l0x0201e664;
                        case 0x0201e66cU: goto l0x0201e66c;
                        case 0x0201e66eU: goto l0x0201e66e;
                        case 0x0201e67cU: goto l0x0201e67c;
                        case 0x0201e688U: goto l0x0201e688;
                        case 0x0201e694U: goto l0x0201e694;
                        case 0x0201e6a2U: goto l0x0201e6a2;
                        case 0x0201e6a8U: goto l0x0201e6a8;
                        case 0x0201e6caU: goto l0x0201e6ca;
                        case 0x0201e6e4U: goto l0x0201e6e4;
                        case 0x0201e6eaU: goto l0x0201e6ea;
                        case 0x0201e6f0U: goto l0x0201e6f0;
                    }
                    // Unsigned subtraction makes this a single range test. Addresses from
                    // 0x0201e5a6 up to but not including 0x0201e5a6 + 382 = 0x0201e724 that are
                    // not labels throw JumpError, naming this function and the pop site. Addresses
                    // below 0x0201e5a6 wrap to large values and pass the test.
                    if (__low - 0x0201e5a6U < 382U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201E5A4", 0x0201e6a6U, __ret);
                    // Addresses outside the function go to IndirectJump, followed by TailJump with
                    // the link register saved just before.
                    var savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, __prevMode);
                }
            }
            // Bit 5 (0x20) of CPSR is the ARM Thumb state bit. It is rewritten from bit 0 of the
            // return address before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__ret & 1U) << 5), 0xFF);
            return;
        l0x0201e6a8:
            Cycles += CPUTiming.FetchCycles(0x0201e6a0U, 5, true);
            // Success path: FUN_0201C35C gets R4 in R0, the sp+8 value in R1 and the sp+4 value in
            // R2.
            ctx.R1 = Loads.Word(ctx.R13+8);
            ctx.R2 = Loads.Word(ctx.R13+4);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x0201c35cU, true);
            ctx.R14 = 0x0201e6b3;
            PushActiveCall(0x0201e6b2);
            Funcs.FUN_0201C35C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6b2)) return;
        l0x0201e6b2:
            Cycles += CPUTiming.FetchCycles(0x0201e6a0U, 4, true);
            // FUN_0201C3F8 gets R4 and the third pointer call's result in R7.
            ctx.R0 = ctx.R4;
            {
                var a = ctx.R7;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R1 = ctx.R7;
            Cycles += CPUTiming.JumpCycles(0x0201c3f8U, true);
            ctx.R14 = 0x0201e6bb;
            PushActiveCall(0x0201e6ba);
            Funcs.FUN_0201C3F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6ba)) return;
        l0x0201e6ba:
            Cycles += CPUTiming.FetchCycles(0x0201e6a0U, 3, true) + CPUTiming.FetchCycles(0x0201e6c0U, 1, true);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R4;
            // FUN_0201C36C and then FUN_0201C3FC are each called with R4 and 1.
            ctx.R1 = 1;
            ctx.N = ((int)(ctx.R1)) < 0;
            ctx.Z = ctx.R1 == 0;
            Cycles += CPUTiming.JumpCycles(0x0201c36cU, true);
            ctx.R14 = 0x0201e6c3;
            PushActiveCall(0x0201e6c2);
            Funcs.FUN_0201C36C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6c2)) return;
        l0x0201e6c2:
            Cycles += CPUTiming.FetchCycles(0x0201e6c0U, 4, true);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            ctx.R0 = ctx.R4;
            ctx.R1 = 1;
            ctx.N = ((int)(ctx.R1)) < 0;
            ctx.Z = ctx.R1 == 0;
            Cycles += CPUTiming.JumpCycles(0x0201c3fcU, true);
            ctx.R14 = 0x0201e6cb;
            PushActiveCall(0x0201e6ca);
            Funcs.FUN_0201C3FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6ca)) return;
        l0x0201e6ca:
            Cycles += CPUTiming.FetchCycles(0x0201e6c0U, 5, true);
            // This tail is shared by the success path and by a zero FUN_0201EA34 result. It
            // re-reads the classified word through the saved record pointer, because R0 and R1
            // were reused by the calls.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x0201e70cU);
            ctx.R0 = 809782594;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var result = a-b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            // Only the sixth constant continues from here; the seventh returns 1 at once.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e6e4U, true);
                goto l0x0201e6e4;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e6c0U, 3, true);
            // FUN_0201EA2C gets the record pointer, and its result stays in R0 as the first
            // argument of FUN_0201C6C4.
            ctx.R0 = Loads.Word(ctx.R13);
            Cycles += CPUTiming.JumpCycles(0x0201ea2cU, true);
            ctx.R14 = 0x0201e6db;
            PushActiveCall(0x0201e6da);
            Funcs.FUN_0201EA2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6da)) return;
        l0x0201e6da:
            Cycles += CPUTiming.FetchCycles(0x0201e6c0U, 2, true);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a-b;
                ctx.Z = result==0;
                ctx.C = a>=b;
                ctx.V = (((a^b)&(a^result)) & 0x80000000) != 0;
            }
            // If FUN_0201EA34 returned 0, R4 is zero and FUN_0201C6C4 is skipped, although
            // FUN_0201EA2C has already run.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201e6e4U, true);
                goto l0x0201e6e4;
            }
            Cycles += CPUTiming.FetchCycles(0x0201e6c0U, 1, true) + CPUTiming.FetchCycles(0x0201e6e0U, 2, true);
            {
                var a = ctx.R4;
                var b = 0U;
                var result = a+b;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = result<a;
                ctx.V = (((a^result)&(b^result)) & 0x80000000) != 0;
            }
            // R1 = R4, the FUN_0201EA34 result, as the second argument.
            ctx.R1 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x0201c6c4U, true);
            ctx.R14 = 0x0201e6e5;
            PushActiveCall(0x0201e6e4);
            Funcs.FUN_0201C6C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201e6e4)) return;
        l0x0201e6e4:
            Cycles += 1 + CPUTiming.FetchCycles(0x0201e6e0U, 3, true);
            // Return-1 exit for the tail. The pop and the jump handling match the return-0 exit
            // above.
            ctx.R13 += 24;
            ctx.R0 = 1;
            ctx.N = ((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            {
                var tmp0 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp0);
                ctx.R4 = Memory.Read32(tmp0 + 4U);
                ctx.R5 = Memory.Read32(tmp0 + 8U);
                ctx.R6 = Memory.Read32(tmp0 + 12U);
                ctx.R7 = Memory.Read32(tmp0 + 16U);
                __ret = Memory.Read32(tmp0 + 20U);
                Cycles -= CPUTiming.SequentialSaving(tmp0, 6, false);
                ctx.R13 = tmp0 + 24U;
                Cycles += CPUTiming.JumpCycles(__ret,(__ret & 1U) != 0U);
                var __low = __ret & ~1U;
                if (__low != __prevMode)
                {
                    switch (__low)
                    {
                        case 0x0201e5c4U: goto l0x0201e5c4;
                        case 0x0201e5ccU: goto l0x0201e5cc;
                        case 0x0201e5d4U: goto l0x0201e5d4;
                        case 0x0201e5d6U: goto l0x0201e5d6;
                        case 0x0201e5deU: goto l0x0201e5de;
                        case 0x0201e5e6U: goto l0x0201e5e6;
                        case 0x0201e620U: goto l0x0201e620;
                        case 0x0201e62aU: goto l0x0201e62a;
                        case 0x0201e62eU: goto l0x0201e62e;
                        case 0x0201e640U: goto l0x0201e640;
                        case 0x0201e64aU: goto l0x0201e64a;
                        case 0x0201e64eU: goto l0x0201e64e;
                        case 0x0201e664U: goto l0x0201e664;
                        case 0x0201e66cU: goto l0x0201e66c;
                        case 0x0201e66eU: goto l0x0201e66e;
                        case 0x0201e67cU: goto l0x0201e67c;
                        case 0x0201e688U: goto l0x0201e688;
                        case 0x0201e694U: goto l0x0201e694;
                        case 0x0201e6a2U: goto l0x0201e6a2;
                        case 0x0201e6a8U: goto l0x0201e6a8;
                        case 0x0201e6caU: goto l0x0201e6ca;
                        case 0x0201e6e4U: goto l0x0201e6e4;
                        case 0x0201e6eaU: goto l0x0201e6ea;
                        case 0x0201e6f0U: goto l0x0201e6f0;
                    }
                    if (__low - 0x0201e5a6U < 382U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201E5A4", 0x0201e6e8U, __ret);
                    var savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, __prevMode);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__ret & 1U) << 5), 0xFF);
            return;
        l0x0201e6ea:
            Cycles += 1 + CPUTiming.FetchCycles(0x0201e6e0U, 3, true);
            // Immediate return-1 exit for the five constants that need no work. It still drops the
            // local area, because the prologue reserved it before classification.
            ctx.R13 += 24;
            ctx.R0 = 1;
            ctx.N = ((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            {
                var tmp0 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp0);
                ctx.R4 = Memory.Read32(tmp0 + 4U);
                ctx.R5 = Memory.Read32(tmp0 + 8U);
                ctx.R6 = Memory.Read32(tmp0 + 12U);
                ctx.R7 = Memory.Read32(tmp0 + 16U);
                __ret = Memory.Read32(tmp0 + 20U);
                Cycles -= CPUTiming.SequentialSaving(tmp0, 6, false);
                ctx.R13 = tmp0 + 24U;
                Cycles += CPUTiming.JumpCycles(__ret,(__ret & 1U) != 0U);
                var __low = __ret & ~1U;
                if (__low != __prevMode)
                {
                    switch (__low)
                    {
                        case 0x0201e5c4U: goto l0x0201e5c4;
                        case 0x0201e5ccU: goto l0x0201e5cc;
                        case 0x0201e5d4U: goto l0x0201e5d4;
                        case 0x0201e5d6U: goto l0x0201e5d6;
                        case 0x0201e5deU: goto l0x0201e5de;
                        case 0x0201e5e6U: goto l0x0201e5e6;
                        case 0x0201e620U: goto l0x0201e620;
                        case 0x0201e62aU: goto l0x0201e62a;
                        case 0x0201e62eU: goto l0x0201e62e;
                        case 0x0201e640U: goto l0x0201e640;
                        case 0x0201e64aU: goto l0x0201e64a;
                        case 0x0201e64eU: goto l0x0201e64e;
                        case 0x0201e664U: goto l0x0201e664;
                        case 0x0201e66cU: goto l0x0201e66c;
                        case 0x0201e66eU: goto l0x0201e66e;
                        case 0x0201e67cU: goto l0x0201e67c;
                        case 0x0201e688U: goto l0x0201e688;
                        case 0x0201e694U: goto l0x0201e694;
                        case 0x0201e6a2U: goto l0x0201e6a2;
                        case 0x0201e6a8U: goto l0x0201e6a8;
                        case 0x0201e6caU: goto l0x0201e6ca;
                        case 0x0201e6e4U: goto l0x0201e6e4;
                        case 0x0201e6eaU: goto l0x0201e6ea;
                        case 0x0201e6f0U: goto l0x0201e6f0;
                    }
                    if (__low - 0x0201e5a6U < 382U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201E5A4", 0x0201e6eeU, __ret);
                    var savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, __prevMode);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__ret & 1U) << 5), 0xFF);
            return;
        l0x0201e6f0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0201e6e0U, 3, true);
            // Return-0 exit for unmatched words, with flags taken from the zeroed R0.
            ctx.R0 = 0;
            ctx.N = ((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R13 += 24;
            {
                var tmp0 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp0);
                ctx.R4 = Memory.Read32(tmp0 + 4U);
                ctx.R5 = Memory.Read32(tmp0 + 8U);
                ctx.R6 = Memory.Read32(tmp0 + 12U);
                ctx.R7 = Memory.Read32(tmp0 + 16U);
                __ret = Memory.Read32(tmp0 + 20U);
                Cycles -= CPUTiming.SequentialSaving(tmp0, 6, false);
                ctx.R13 = tmp0 + 24U;
                Cycles += CPUTiming.JumpCycles(__ret,(__ret & 1U) != 0U);
                var __low = __ret & ~1U;
                if (__low != __prevMode)
                {
                    switch (__low)
                    {
                        case 0x0201e5c4U: goto l0x0201e5c4;
                        case 0x0201e5ccU: goto l0x0201e5cc;
                        case 0x0201e5d4U: goto l0x0201e5d4;
                        case 0x0201e5d6U: goto l0x0201e5d6;
                        case 0x0201e5deU: goto l0x0201e5de;
                        case 0x0201e5e6U: goto l0x0201e5e6;
                        case 0x0201e620U: goto l0x0201e620;
                        case 0x0201e62aU: goto l0x0201e62a;
                        case 0x0201e62eU: goto l0x0201e62e;
                        case 0x0201e640U: goto l0x0201e640;
                        case 0x0201e64aU: goto l0x0201e64a;
                        case 0x0201e64eU: goto l0x0201e64e;
                        case 0x0201e664U: goto l0x0201e664;
                        case 0x0201e66cU: goto l0x0201e66c;
                        case 0x0201e66eU: goto l0x0201e66e;
                        case 0x0201e67cU: goto l0x0201e67c;
                        case 0x0201e688U: goto l0x0201e688;
                        case 0x0201e694U: goto l0x0201e694;
                        case 0x0201e6a2U: goto l0x0201e6a2;
                        case 0x0201e6a8U: goto l0x0201e6a8;
                        case 0x0201e6caU: goto l0x0201e6ca;
                        case 0x0201e6e4U: goto l0x0201e6e4;
                        case 0x0201e6eaU: goto l0x0201e6ea;
                        case 0x0201e6f0U: goto l0x0201e6f0;
                    }
                    if (__low - 0x0201e5a6U < 382U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201E5A4", 0x0201e6f4U, __ret);
                    var savedLr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, __prevMode);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__ret & 1U) << 5), 0xFF);
            return;
        }
    }
}
