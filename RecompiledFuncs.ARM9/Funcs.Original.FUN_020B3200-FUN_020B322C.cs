/*
 * Runs two ARM9 Thumb routines against a RecompContext, keeping the guest registers, flags, stack
 * memory and cycle count in step. Both routines follow the same path: FUN_020B312C turns an input
 * into a value, FUN_020A410C is given that value and the address of a stack area, FUN_020B30B4 is
 * called with the first argument, a fixed value and words read from those stack areas plus 0x1C,
 * and FUN_020A414C is then called on each stack area. Every call saves its resume point, so an
 * unwinding scheduler can come back in just after that call through the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the guest argument in R0 and uses a single stack area at SP, made from the slots
        /// where the saved R1 and R2 sit. Saves R1–R5 and LR on entry and restores them on exit,
        /// returning through the popped address.
        /// </summary>
        public static void FUN_020B3200(RecompContext ctx) {
            NoteEntry(0x020B3200);
            // The caller's return address with the Thumb bit cleared. The exit path compares the
            // popped PC with it to tell a normal return from a jump somewhere else.
            uint __entryReturn = ctx.R14 & ~1u;
            // When execution is being resumed, this jumps to the label after the call that was in
            // progress and skips the prologue. The stack frame and the saved R4/R5 values are then
            // expected to be in guest memory and registers already.
            if (HasPendingResume) { if (TakePendingResume(0x020B3208)) goto __resume__020B3208; if (TakePendingResume(0x020B3212)) goto __resume__020B3212; if (TakePendingResume(0x020B321E)) goto __resume__020B321E; if (TakePendingResume(0x020B3224)) goto __resume__020B3224; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3200, 4, true); NoteBlock(ctx, 0x020B3200);
            // Pending scheduler events are checked only here at entry, not between the calls
            // below.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B3200);
            uint __old_r13 = ctx.R13;
            uint r13_1 = __old_r13 - 0x18u;
            // Six words are pushed, lowest register at the lowest address, into 0x18 bytes below
            // the old SP. The exit path reads them back in the same order.
            Memory.Write32(r13_1 + 0, ctx.R1);
            Memory.Write32(r13_1 + 4, ctx.R2);
            Memory.Write32(r13_1 + 8, ctx.R3);
            Memory.Write32(r13_1 + 12, ctx.R4);
            Memory.Write32(r13_1 + 16, ctx.R5);
            Memory.Write32(r13_1 + 20, ctx.R14);
            // A multi-word transfer costs less than six separate word writes, so the saving is
            // taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
            ctx.R13 = __old_r13 - 0x18u;
            uint __a = ctx.R0;
            uint __b = 0x00000000u;
            // Thumb moves registers with an add of zero that sets flags. With zero added, C and V
            // always come out clear and only N and Z follow the value. For example, R0 =
            // 0x80000000 gives N=1, Z=0, C=0, V=0.
            uint __result = __a + __b;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.C = __result < __a;
            ctx.V = (int)((__a ^ __result) & (__b ^ __result)) < 0;
            // R5 keeps the original argument across the next two calls, because R0 is overwritten
            // by their results.
            ctx.R5 = __result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B312C, true);
            // The return address has bit 0 set to mark Thumb state. The active-call record and the
            // resume label use the even address.
            ctx.R14 = 0x020B3209;
            PushActiveCall(0x020B3208);
            Funcs.FUN_020B312C(ctx);
            PopActiveCall();
            // If the callee started unwinding and this call is not the resume target, the routine
            // leaves at once and keeps its frame for a later resume.
            if (IsUnwinding && !TryResumeAt(0x020B3208)) { return; }
        __resume__020B3208:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3200, 5, true);
            // R4 holds the stack-area address across FUN_020A410C so the same address can later be
            // given to FUN_020A414C.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            __a = ctx.R4;
            __b = 0x00000000u;
            uint __result0 = __a + __b;
            ctx.N = (int)__result0 < 0;
            ctx.Z = __result0 == 0;
            ctx.C = __result0 < __a;
            ctx.V = (int)((__a ^ __result0) & (__b ^ __result0)) < 0;
            ctx.R0 = __result0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = 0x020B3213;
            PushActiveCall(0x020B3212);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3212)) { return; }
        __resume__020B3212:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3200, 6, true);
            // This word is read after FUN_020A410C has run with R0 = SP, so it holds whatever that
            // call left at SP+4.
            ctx.R2 = Loads.Word(ctx.R13 + 0x4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3228);
            // A fixed constant passed in R1 to FUN_020B30B4, with the saved argument in R0 and the
            // adjusted word in R2.
            ctx.R1 = 0x0210B2A1u;
            ctx.R0 = ctx.R5;
            __a = ctx.R2;
            __b = 0x0000001Cu;
            uint __result1 = __a + __b;
            ctx.N = (int)__result1 < 0;
            ctx.Z = __result1 == 0;
            ctx.C = __result1 < __a;
            ctx.V = (int)((__a ^ __result1) & (__b ^ __result1)) < 0;
            ctx.R2 = __result1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            ctx.R14 = 0x020B321F;
            PushActiveCall(0x020B321E);
            Funcs.FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B321E)) { return; }
        __resume__020B321E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3200, 1, true) + CPUTiming.FetchCycles(0x020B3220, 2, true);
            __a = ctx.R4;
            __b = 0x00000000u;
            uint __result2 = __a + __b;
            ctx.N = (int)__result2 < 0;
            ctx.Z = __result2 == 0;
            ctx.C = __result2 < __a;
            ctx.V = (int)((__a ^ __result2) & (__b ^ __result2)) < 0;
            ctx.R0 = __result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020B3225;
            PushActiveCall(0x020B3224);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3224)) { return; }
        __resume__020B3224:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3220, 1, true);
            var __r13_1 = ctx.R13;
            var __src0 = __r13_1;
            ctx.R1 = Memory.Read32(__src0 + 0u);
            ctx.R2 = Memory.Read32(__src0 + 4u);
            ctx.R3 = Memory.Read32(__src0 + 8u);
            ctx.R4 = Memory.Read32(__src0 + 12u);
            ctx.R5 = Memory.Read32(__src0 + 16u);
            // The popped word becomes the new PC. Bit 0 selects Thumb (1) or ARM (0) state.
            var __pvar0 = Memory.Read32(__src0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__src0, 6, false);
            ctx.R13 = __r13_1 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pvar0, (__pvar0 & 1) != 0);
            // A popped PC equal to the caller's return address is a plain return. Anything else is
            // treated as a jump to another address.
            if ((__pvar0 & ~1u) != __entryReturn) {
            // Because the subtraction is unsigned, it flags only targets from 0x020B3202 up to but
            // not including 0x020B322C, that is, inside this routine past its first instruction.
            // Lower addresses wrap to large values and are not caught here.
            if ((__pvar0 & ~1u) - 0x020B3202 < 0x2Au) throw JumpError("FUN_020B3200", 0x020B3224, __pvar0);
            var __call_ret = ctx.R14;
            // Runs the jump target, then TailJump carries on toward the caller using the saved R14
            // and the entry return address.
            IndirectJump(ctx, __pvar0);
            TailJump(ctx, __call_ret, __entryReturn);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__pvar0 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes arguments in R0 and R2 and uses two stack areas, at SP and SP+8, in a 0x10-byte
        /// local frame below the four saved words R4–R6 and LR.
        /// </summary>
        public static void FUN_020B322C(RecompContext ctx) {
            NoteEntry(0x020B322C);
            uint __entryReturn = ctx.R14 & ~1u;
            if (HasPendingResume) { if (TakePendingResume(0x020B3238)) goto __resume__020B3238; if (TakePendingResume(0x020B3242)) goto __resume__020B3242; if (TakePendingResume(0x020B324A)) goto __resume__020B324A; if (TakePendingResume(0x020B3254)) goto __resume__020B3254; if (TakePendingResume(0x020B3264)) goto __resume__020B3264; if (TakePendingResume(0x020B326A)) goto __resume__020B326A; if (TakePendingResume(0x020B3270)) goto __resume__020B3270; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3220, 6, true); NoteBlock(ctx, 0x020B322C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B322C);
            uint __old_r13 = ctx.R13;
            uint r13_1 = __old_r13 - 0x10u;
            Memory.Write32(r13_1 + 0, ctx.R4);
            Memory.Write32(r13_1 + 4, ctx.R5);
            Memory.Write32(r13_1 + 8, ctx.R6);
            Memory.Write32(r13_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = __old_r13 - 0x10u;
            // Reserves the local frame. The exit path must give back these 0x10 bytes before it
            // pops the saved registers.
            ctx.R13 = ctx.R13 - 0x10u;
            // R5 keeps the first argument and R4 keeps R2, the second argument, until each is
            // passed to FUN_020B312C.
            ctx.R5 = ctx.R0;
            uint __a = ctx.R2;
            uint __b = 0x00000000u;
            uint __result = __a + __b;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.C = __result < __a;
            ctx.V = (int)((__a ^ __result) & (__b ^ __result)) < 0;
            ctx.R4 = __result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B312C, true);
            ctx.R14 = 0x020B3239;
            PushActiveCall(0x020B3238);
            Funcs.FUN_020B312C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3238)) { return; }
        __resume__020B3238:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3220, 4, true) + CPUTiming.FetchCycles(0x020B3240, 1, true);
            // R6 keeps the address of the second stack area at SP+8 until its FUN_020A414C call at
            // the end.
            ctx.R6 = ctx.R13 + 0x8u;
            ctx.R1 = ctx.R0;
            __a = ctx.R6;
            __b = 0x00000000u;
            uint __result0 = __a + __b;
            ctx.N = (int)__result0 < 0;
            ctx.Z = __result0 == 0;
            ctx.C = __result0 < __a;
            ctx.V = (int)((__a ^ __result0) & (__b ^ __result0)) < 0;
            ctx.R0 = __result0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = 0x020B3243;
            PushActiveCall(0x020B3242);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3242)) { return; }
        __resume__020B3242:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3240, 4, true);
            // The second FUN_020B312C call takes the same first argument in R0, with the saved R2
            // value in R1.
            ctx.R0 = ctx.R5;
            __a = ctx.R4;
            __b = 0x00000000u;
            uint __result1 = __a + __b;
            ctx.N = (int)__result1 < 0;
            ctx.Z = __result1 == 0;
            ctx.C = __result1 < __a;
            ctx.V = (int)((__a ^ __result1) & (__b ^ __result1)) < 0;
            ctx.R1 = __result1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B312C, true);
            ctx.R14 = 0x020B324B;
            PushActiveCall(0x020B324A);
            Funcs.FUN_020B312C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B324A)) { return; }
        __resume__020B324A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3240, 5, true);
            // R4 is reused here. Its earlier value was already consumed above, and it now holds
            // the address of the first stack area.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            __a = ctx.R4;
            __b = 0x00000000u;
            uint __result2 = __a + __b;
            ctx.N = (int)__result2 < 0;
            ctx.Z = __result2 == 0;
            ctx.C = __result2 < __a;
            ctx.V = (int)((__a ^ __result2) & (__b ^ __result2)) < 0;
            ctx.R0 = __result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = 0x020B3255;
            PushActiveCall(0x020B3254);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3254)) { return; }
        __resume__020B3254:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3240, 6, true) + CPUTiming.FetchCycles(0x020B3260, 2, true);
            // Reads SP+0xC, the second word of the SP+8 area, and SP+4, the second word of the SP
            // area. Both are read after the FUN_020A410C calls have written to those areas.
            ctx.R2 = Loads.Word(ctx.R13 + 0xCu);
            ctx.R3 = Loads.Word(ctx.R13 + 0x4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3274);
            ctx.R1 = 0x0210B2C2u;
            ctx.R0 = ctx.R5;
            // This add does not set flags. The flags left in place come from the R3 add just
            // below.
            ctx.R2 = ctx.R2 + 0x1Cu;
            __a = ctx.R3;
            __b = 0x0000001Cu;
            uint __result3 = __a + __b;
            ctx.N = (int)__result3 < 0;
            ctx.Z = __result3 == 0;
            ctx.C = __result3 < __a;
            ctx.V = (int)((__a ^ __result3) & (__b ^ __result3)) < 0;
            ctx.R3 = __result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            ctx.R14 = 0x020B3265;
            PushActiveCall(0x020B3264);
            Funcs.FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3264)) { return; }
        __resume__020B3264:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3260, 3, true);
            // The stack areas are handed to FUN_020A414C in reverse order: the one at SP first,
            // then the one at SP+8.
            __a = ctx.R4;
            __b = 0x00000000u;
            uint __result4 = __a + __b;
            ctx.N = (int)__result4 < 0;
            ctx.Z = __result4 == 0;
            ctx.C = __result4 < __a;
            ctx.V = (int)((__a ^ __result4) & (__b ^ __result4)) < 0;
            ctx.R0 = __result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020B326B;
            PushActiveCall(0x020B326A);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B326A)) { return; }
        __resume__020B326A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3260, 3, true);
            __a = ctx.R6;
            __b = 0x00000000u;
            uint __result5 = __a + __b;
            ctx.N = (int)__result5 < 0;
            ctx.Z = __result5 == 0;
            ctx.C = __result5 < __a;
            ctx.V = (int)((__a ^ __result5) & (__b ^ __result5)) < 0;
            ctx.R0 = __result5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020B3271;
            PushActiveCall(0x020B3270);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B3270)) { return; }
        __resume__020B3270:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3260, 2, true);
            // Frees the local frame so that SP points at the saved R4 before the pop.
            ctx.R13 = ctx.R13 + 0x10u;
            var __r13_1 = ctx.R13;
            var __src1 = __r13_1;
            ctx.R4 = Memory.Read32(__src1 + 0u);
            ctx.R5 = Memory.Read32(__src1 + 4u);
            ctx.R6 = Memory.Read32(__src1 + 8u);
            var __pvar1 = Memory.Read32(__src1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__src1, 4, false);
            ctx.R13 = __r13_1 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pvar1, (__pvar1 & 1) != 0);
            if ((__pvar1 & ~1u) != __entryReturn) {
            // The same in-routine check as in FUN_020B3200, here for targets from 0x020B322E up to
            // but not including 0x020B3278.
            if ((__pvar1 & ~1u) - 0x020B322E < 0x4Au) throw JumpError("FUN_020B322C", 0x020B3272, __pvar1);
            var __call_ret = ctx.R14;
            IndirectJump(ctx, __pvar1);
            TailJump(ctx, __call_ret, __entryReturn);
            }
            // Also reached when the IndirectJump and TailJump pair returns, so the Thumb bit
            // always follows bit 0 of the popped address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__pvar1 & 1u) << 5), 0xFF);
        }
    }
}
