/*
 * Validates a request record passed in R0 against a shared state block and, if it passes,
 * registers the record in that block and calls a follow-up routine; the file holds two close
 * variants of this. Each first writes 3 to the halfword at R1+2. It then reads a pointer through a
 * literal word to find the block base. Failures return 11, 1 or 5 in R0, and success returns 128.
 * Every path leaves through one epilogue that pops the saved registers, and each call is guarded
 * so an unwinding callee can make the method exit early or resume later.
 */
using System;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {

        // Original address: 0x027ED7E4
        public static void FUN_027ED7E4(RecompContext ctx) {
            // 41867236 is 0x027ED7E4, this routine's entry address, and the other large constants
            // below are offsets from it; for example, 41867396 is entry+160, the return point
            // after the first call.
            Recomp.NoteEntry(41867236);
            // Bit 0 of the incoming link register marks a Thumb caller; it is masked off so the
            // epilogue can compare the popped return address with it whatever the state.
            uint returnTarget = ctx.R14 & ~1u;
            // When a suspended call chain is resumed, control jumps to the label after the
            // matching call, skipping the prologue and the checks; this relies on R4–R7 and R13
            // still holding the values set before that call. 41867440 resumes at the epilogue
            // itself.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41867396)) goto Resume_41867396;
                if (Recomp.TakePendingResume(41867400)) goto Resume_41867400;
                if (Recomp.TakePendingResume(41867436)) goto Resume_41867436;
                if (Recomp.TakePendingResume(41867440)) goto Block_22;
            }
            // Charges the first block's cycles up front and lets any due scheduler events run
            // before any register or memory is touched.
            Scheduler.Cycles += 98;
            Recomp.NoteBlock(ctx, 41867236);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41867236);
            }
            // Pushes R3–R7 and LR as a 24-byte frame below SP, with the lowest register at the
            // lowest address; the epilogue pops the same six words in the same order, so the two
            // must change together.
            uint stackBase = ctx.R13;
            uint stackCursor = stackBase - 24u;
            Memory.Write32(stackCursor + 0u, ctx.R3);
            Memory.Write32(stackCursor + 4u, ctx.R4);
            Memory.Write32(stackCursor + 8u, ctx.R5);
            Memory.Write32(stackCursor + 12u, ctx.R6);
            Memory.Write32(stackCursor + 16u, ctx.R7);
            Memory.Write32(stackCursor + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackCursor, 6);
            ctx.R13 = stackBase - 24u;
            // Loads the block pointer from the literal word at entry+212 and dereferences it. R6
            // keeps the second argument because R1 is reused as scratch. The halfword 3 is stored
            // through it before any check, so it is set even when the method fails.
            ctx.R2 = Loads.Word(41867448);
            ctx.R6 = ctx.R1;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R1 = 3;
            Memory.Write16(ctx.R6 + 2u, (ushort)(ctx.R1));
            ctx.R1 = ctx.R3 + 768u;
            ctx.R2 = Loads.Halfword(ctx.R1 + 46u);
            ctx.R1 = ctx.R3 + 4u;
            {
                uint _lhs = ctx.R2;
                uint _rhs = 3u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.Z) {
                {
                    uint _lhs = ctx.R2;
                    uint _rhs = 2u;
                    uint _res = _lhs - _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
                }
            }
            // These are set before the branch so that the later code and the resume paths find
            // them: R7 holds the record, R4 = base+836 and R5 = base+4+1024 = base+1028.
            ctx.R7 = ctx.R0;
            ctx.R4 = ctx.R3 + 836u;
            ctx.R5 = ctx.R1 + 1024u;
            // Each early exit puts its error code in R0 and adds 22 cycles for the taken branch,
            // while the fall-through adds 18 instead.
            if (!ctx.Z) {
                ctx.R0 = 11;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 18;
            // Unsigned compare with 48: C is clear when the halfword at base+844 is below 48, and
            // that gives code 1.
            ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 48u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.C) {
                ctx.R0 = 1u;
            }
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 18;
            // Only bit 0 of the record's halfword at +16 is tested, so any odd value rejects the
            // record with 5.
            ctx.R0 = Loads.Halfword(ctx.R7 + 16u);
            {
                uint _tst = ctx.R0 & 1u;
                ctx.N = (int)_tst < 0;
                ctx.Z = _tst == 0;
            }
            if (!ctx.Z) {
                ctx.R0 = 5;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 18;
            // The halfword at record+22 must be non-zero here and, below, not above 255; 0 and 256
            // both return 5, while 1 and 255 pass.
            ctx.R0 = Loads.Halfword(ctx.R7 + 22u);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (ctx.Z) {
                ctx.R0 = 5;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 12;
            {
                uint _t0 = ctx.R0;
                uint _t1 = 255u;
                uint _result = _t0 - _t1;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _t0 >= _t1;
                ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _result)) < 0;
            }
            // C set with Z clear is unsigned "higher", so this test fails only for values strictly
            // above the limit.
            if (ctx.C && !ctx.Z) {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 18;
            // The halfword at record+24 must lie in 10..2000 inclusive: 2001 trips the "higher"
            // test, and 9 leaves C clear on the compare with 10.
            ctx.R0 = Loads.Halfword(ctx.R7 + 24u);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 2000u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (ctx.C && !ctx.Z) {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            Scheduler.Cycles += 12;
            {
                uint _lhs = ctx.R0;
                uint _rhs = 10u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.C) {
                ctx.R0 = 5;
            }
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                goto Block_22;
            }
            // FUN_037F9104 receives R0 = 48. LR is set to the return point, and
            // PushActiveCall/PopActiveCall bracket the call so that an unwinding callee can be
            // matched to this site.
            Scheduler.Cycles += 8;
            ctx.R0 = 48u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41867396u;
            Recomp.PushActiveCall(41867396);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this return point cannot resume, the method returns
            // at once without popping its frame, which leaves the stack in place for a later
            // resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41867396)) {
                return;
            }
        Resume_41867396:;
            Scheduler.Cycles += 4;
            // FUN_027EABCC gets whatever registers FUN_037F9104 left, R0 included.
            Scheduler.Cycles += 22;
            ctx.R14 = 41867400u;
            Recomp.PushActiveCall(41867400);
            Funcs.FUN_027EABCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41867400)) {
                return;
            }
        Resume_41867400:;
            Scheduler.Cycles += 110;
            // Copies the record's +22 halfword to base+948 and base+950, stores the record pointer
            // and the second-argument pointer at base+1052 and base+1056, and writes tag 80 at
            // base+1028; R0 still holds 80 when FUN_027EE140 is called.
            ctx.R1 = Loads.Halfword(ctx.R7 + 22u);
            ctx.R0 = 80u;
            Memory.Write16(ctx.R4 + 112u, (ushort)(ctx.R1));
            ctx.R1 = Loads.Halfword(ctx.R7 + 22u);
            Memory.Write16(ctx.R4 + 114u, (ushort)(ctx.R1));
            Memory.Write32(ctx.R5 + 24u, ctx.R7);
            Memory.Write32(ctx.R5 + 28u, ctx.R6);
            Memory.Write16(ctx.R5, (ushort)(ctx.R0));
            Scheduler.Cycles += 22;
            ctx.R14 = 41867436u;
            Recomp.PushActiveCall(41867436);
            Funcs.FUN_027EE140(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41867436)) {
                return;
            }
        Resume_41867436:;
            Scheduler.Cycles += 4;
            // The success code overwrites whatever FUN_027EE140 returned.
            ctx.R0 = 128u;
        // Every exit shares this epilogue. The loop runs again only when the popped return address
        // is the epilogue's own address, entry+204.
        Block_22:
         while (true) {
         Scheduler.Cycles += 10;
                // Pops the six words the prologue pushed, restoring R3–R7 and loading the return
                // address into LR, then releases the 24-byte frame.
                uint stackCursor2 = ctx.R13;
                ctx.R3 = Memory.Read32(stackCursor2 + 0u);
                ctx.R4 = Memory.Read32(stackCursor2 + 4u);
                ctx.R5 = Memory.Read32(stackCursor2 + 8u);
                ctx.R6 = Memory.Read32(stackCursor2 + 12u);
                ctx.R7 = Memory.Read32(stackCursor2 + 16u);
                ctx.R14 = Memory.Read32(stackCursor2 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackCursor2, 6);
                ctx.R13 = stackCursor2 + 24u;
                uint target2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1u) != 0u);
                uint target2Arm = target2 & ~1u;
                // A return to the caller's link address ends the method normally.
                if (target2Arm != returnTarget) {
                    if (target2Arm == 41867440) {
                        continue;
                    }
                        // Unsigned subtraction makes this a single range test. Targets from
                        // entry+2 to entry+211 lie inside this routine and raise a jump error,
                        // while an address below entry+2 wraps to a huge value and passes.
                        if (target2Arm - 41867238u < 210u) throw Recomp.JumpError("FUN_027ED7E4", 41867444u, target2);
                    uint deferredLri2 = ctx.R14;
                    // Any other target is dispatched indirectly, and then TailJump carries on
                    // toward the caller's return address.
                    Recomp.IndirectJump(ctx, target2);
                    Recomp.TailJump(ctx, deferredLri2, returnTarget);
                }
                break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of LR, so returning to an odd address selects
            // Thumb state, as an ARM interworking return does.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }

        // Original address: 0x027ED8BC
        public static void FUN_027ED8BC(RecompContext ctx) {
            // 41867452 is 0x027ED8BC. This variant keeps the record in R0 and the second argument
            // in R1 throughout, instead of copying them into callee-saved registers.
            Recomp.NoteEntry(41867452);
            uint returnTarget = ctx.R14 & ~1u;
            // The resume targets are entry+176, after the single call, and entry+180, the
            // epilogue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41867628)) goto Resume_41867628;
                if (Recomp.TakePendingResume(41867632)) goto Block_20;
            }
            Scheduler.Cycles += 90;
            Recomp.NoteBlock(ctx, 41867452);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41867452);
            }
            // Only R3 and LR are saved, in an 8-byte frame, so R14 is free to serve as a pointer
            // into the block below.
            uint stackBase = ctx.R13;
            uint stackCursor = stackBase - 8u;
            Memory.Write32(stackCursor + 0u, ctx.R3);
            Memory.Write32(stackCursor + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackCursor, 2);
            ctx.R13 = stackBase - 8u;
            // The same block lookup, through the literal at entry+188: R12 receives the base, and
            // 3 goes to R1+2 before any check.
            ctx.R3 = Loads.Word(41867640);
            ctx.R2 = 3;
            ctx.R12 = Loads.Word(ctx.R3);
            Memory.Write16(ctx.R1 + 2u, (ushort)(ctx.R2));
            ctx.R2 = ctx.R12 + 768u;
            ctx.R3 = Loads.Halfword(ctx.R2 + 46u);
            ctx.R2 = ctx.R12 + 4u;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 3u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.Z) {
                uint _lhs = ctx.R3;
                uint _rhs = 2u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            // R12 = base+836 and R14 = base+1028, matching R4 and R5 in FUN_027ED7E4.
            ctx.R12 = ctx.R12 + 836u;
            ctx.R14 = ctx.R2 + 1024u;
            if (!ctx.Z) {
                ctx.R0 = 11;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 18;
            ctx.R2 = Loads.Halfword(ctx.R12 + 8u);
            {
                uint _lhs = ctx.R2;
                uint _rhs = 48u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.C) {
                ctx.R0 = 1u;
            }
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 18;
            ctx.R2 = Loads.Halfword(ctx.R0 + 16u);
            {
                uint _tst = ctx.R2 & 1u;
                ctx.N = (int)_tst < 0;
                ctx.Z = _tst == 0;
            }
            if (!ctx.Z) {
                ctx.R0 = 5;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 18;
            // Here the lower bound on record+22 is a compare with 1, which matches the non-zero
            // test in FUN_027ED7E4: 0 leaves C clear and returns 5.
            ctx.R3 = Loads.Halfword(ctx.R0 + 22u);
            {
                uint _lhs = ctx.R3;
                uint _rhs = 1u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.C) {
                ctx.R0 = 5;
            }
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 12;
            uint _t0 = ctx.R3;
            uint _t1 = 255u;
            uint _result = _t0 - _t1;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _t0 >= _t1;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _result)) < 0;
            if (ctx.C && !ctx.Z) {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 18;
            ctx.R2 = Loads.Halfword(ctx.R0 + 24u);
            {
                uint _lhs = ctx.R2;
                uint _rhs = 2000u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (ctx.C && !ctx.Z) {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            Scheduler.Cycles += 12;
            {
                uint _lhs = ctx.R2;
                uint _rhs = 10u;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            if (!ctx.C) {
                ctx.R0 = 5;
            }
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                goto Block_20;
            }
            // R3 still holds the +22 halfword, so it is stored directly, and tag 96 takes the
            // place of 80. FUN_027EE240 is then called with R0 = record, R1 = second argument, R2
            // = 96 and R3 = the +22 halfword, with no preliminary calls.
            Scheduler.Cycles += 104;
            Memory.Write16(ctx.R12 + 112u, (ushort)(ctx.R3));
            ctx.R3 = Loads.Halfword(ctx.R0 + 22u);
            ctx.R2 = 96u;
            Memory.Write16(ctx.R12 + 114u, (ushort)(ctx.R3));
            Memory.Write32(ctx.R14 + 24u, ctx.R0);
            Memory.Write32(ctx.R14 + 28u, ctx.R1);
            Memory.Write16(ctx.R14, (ushort)(ctx.R2));
            Scheduler.Cycles += 22;
            ctx.R14 = 41867628u;
            Recomp.PushActiveCall(41867628);
            Funcs.FUN_027EE240(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41867628)) {
                return;
            }
        Resume_41867628:;
            Scheduler.Cycles += 4;
            // Success code 128, which overwrites FUN_027EE240's result.
            ctx.R0 = 128u;
        // The same epilogue scheme, repeating only when the popped address is entry+180.
        Block_20:
         while (true) {
         Scheduler.Cycles += 10;
                uint stackCursor2 = ctx.R13;
                ctx.R3 = Memory.Read32(stackCursor2 + 0u);
                ctx.R14 = Memory.Read32(stackCursor2 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackCursor2, 2);
                ctx.R13 = stackCursor2 + 8u;
                uint target2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1u) != 0u);
                uint target2Arm = target2 & ~1u;
                if (target2Arm != returnTarget) {
                    if (target2Arm == 41867632) {
                        continue;
                    }
                        // Targets from entry+2 to entry+187 are inside this routine and raise a
                        // jump error.
                        if (target2Arm - 41867454u < 186u) throw Recomp.JumpError("FUN_027ED8BC", 41867636u, target2);
                    uint deferredLri2 = ctx.R14;
                    Recomp.IndirectJump(ctx, target2);
                    Recomp.TailJump(ctx, deferredLri2, returnTarget);
                }
                break;
            }
            // The same Thumb-bit update from LR as in the first method.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }

    }
}
