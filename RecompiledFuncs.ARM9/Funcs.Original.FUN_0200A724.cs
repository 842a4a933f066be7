/*
 * Runs one ARM9 routine against the shared register context `ctx`, adding fetch, read and jump
 * costs to `Scheduler.Cycles` as it goes and calling other `Funcs` routines in a fixed chain. It
 * begins at the top, or, when a resume is pending, jumps straight to the label whose return point
 * `TakePendingResume` accepts. The prologue saves R3–R7 and R14 in a 24-byte frame below R13. The
 * incoming R0, R1, R2 and R3 are kept in R4, the frame's first word, R6 and R7. R5 holds a fixed
 * base for the field writes at offsets 0x4FC through 0x50C, and other results go to a block at
 * 0x21163E0. Two epilogues pop the frame and either return by updating CPSR or carry on at a
 * label, an indirect target or a tail jump.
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
        /// Works entirely through `ctx` registers, guest memory and the static `Scheduler` and
        /// `Recomp` state. Inputs arrive in R0–R3 and in three words just above the caller's stack
        /// pointer. Nothing is returned in C#; results live in `ctx` and in memory.
        /// </summary>
        public static void FUN_0200A724(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200a724u);
            // This is the caller's return address with bit 0 cleared. Both epilogues compare the
            // popped return address with it, so a return to the real caller is a normal exit
            // rather than a jump inside this method.
            var switchReturn = ctx.R14 & ~1u;
            // Return points are tried in ascending address order, and the first one that
            // `TakePendingResume` accepts jumps to its label, skipping the prologue and everything
            // before it. If a resume is pending but none of these addresses matches, execution
            // falls through to the normal entry below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x200a734u))
                {
                    goto loc_200a734;
                }
                if (Recomp.TakePendingResume(0x200a738u))
                {
                    goto loc_200a738;
                }
                if (Recomp.TakePendingResume(0x200a742u))
                {
                    goto loc_200a742;
                }
                if (Recomp.TakePendingResume(0x200a74eu))
                {
                    goto loc_200a74e;
                }
                if (Recomp.TakePendingResume(0x200a754u))
                {
                    goto loc_200a754;
                }
                if (Recomp.TakePendingResume(0x200a762u))
                {
                    goto loc_200a762;
                }
                if (Recomp.TakePendingResume(0x200a766u))
                {
                    goto loc_200a766;
                }
                if (Recomp.TakePendingResume(0x200a776u))
                {
                    goto loc_200a776;
                }
                if (Recomp.TakePendingResume(0x200a7b8u))
                {
                    goto loc_200a7b8;
                }
                if (Recomp.TakePendingResume(0x200a7c0u))
                {
                    goto loc_200a7c0;
                }
                if (Recomp.TakePendingResume(0x200a7d8u))
                {
                    goto loc_200a7d8;
                }
                if (Recomp.TakePendingResume(0x200a7f0u))
                {
                    goto loc_200a7f0;
                }
                if (Recomp.TakePendingResume(0x200a7f6u))
                {
                    goto loc_200a7f6;
                }
                if (Recomp.TakePendingResume(0x200a7fcu))
                {
                    goto loc_200a7fc;
                }
                if (Recomp.TakePendingResume(0x200a806u))
                {
                    goto loc_200a806;
                }
                if (Recomp.TakePendingResume(0x200a808u))
                {
                    goto loc_200a808;
                }
                if (Recomp.TakePendingResume(0x200a820u))
                {
                    goto loc_200a820;
                }
                if (Recomp.TakePendingResume(0x200a828u))
                {
                    goto loc_200a828;
                }
            }
            // Every block opens by adding the `FetchCycles` for its own code, so its cost is
            // charged whether it is reached by fall-through, goto or resume. Pending events are
            // handled only once the accumulated cycles reach `Scheduler.NextEvent`.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a720u, 8, true);
            Recomp.NoteBlock(ctx, 0x200a724u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x200a724u);
            }
            // Six words are stored upward from R13−24: R3, R4, R5, R6, R7, then R14. After R13
            // moves down, the caller's stack words sit at R13+24, +28 and +32.
            var stackTop = ctx.R13;
            var saveArea = stackTop - 24u;
            Memory.Write32(saveArea, ctx.R3);
            Memory.Write32(saveArea + 4u, ctx.R4);
            Memory.Write32(saveArea + 8u, ctx.R5);
            Memory.Write32(saveArea + 12u, ctx.R6);
            Memory.Write32(saveArea + 16u, ctx.R7);
            Memory.Write32(saveArea + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveArea, 6, true);
            ctx.R13 = stackTop - 24u;
            ctx.R4 = ctx.R0;
            // This overwrites the saved-R3 slot at the new R13 with the incoming R1. That word is
            // read back later as an argument, and the epilogue restores it into R3, so R3 comes
            // back holding the incoming R1 rather than the caller's R3.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R6 = ctx.R2;
            // This copies R3 into R7 by adding zero, so C and V always end up false while N and Z
            // follow the value. For example, R3 = 0x80000000 gives N true, Z false, C false and V
            // false.
            var r3Operand = ctx.R3;
            var r3Addend = 0u;
            var r7Result = r3Operand + r3Addend;
            ctx.N = (int)r7Result < 0;
            ctx.Z = r7Result == 0u;
            ctx.C = r7Result < r3Operand;
            ctx.V = (int)((r3Operand ^ r7Result) & (r3Addend ^ r7Result)) < 0;
            ctx.R7 = r7Result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a82cu);
            // R5 keeps this base for the rest of the method. Every `R5 + offset` access below,
            // loads and stores alike, is relative to it.
            ctx.R5 = 0x2115da0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009974u, true);
            // The pattern repeats at every direct call. R14 gets the return point with bit 0 set,
            // and `PushActiveCall` records the point for unwinding. After the call, an unwind that
            // `TryResumeAt` cannot resume here ends the method at once. The label that follows is
            // where a later resume lands.
            ctx.R14 = 0x200a735u;
            Recomp.PushActiveCall(0x200a734u);
            Funcs.FUN_02009974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a734u))
                return;
        loc_200a734:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a720u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009ad4u, true);
            ctx.R14 = 0x200a739u;
            Recomp.PushActiveCall(0x200a738u);
            Funcs.FUN_02009AD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a738u))
                return;
        loc_200a738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a720u, 3, true);
            // This tests bit 2 of the value `FUN_02009AD4` returned in R0. For example, R0 = 6
            // gives 6 & 4 = 4, which is nonzero, so `FUN_02004C7C` is skipped. R0 = 3 gives zero,
            // so it is called.
            ctx.R1 = 4u;
            var testBits = ctx.R0 & ctx.R1;
            ctx.N = (int)testBits < 0;
            ctx.Z = testBits == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a742u, true);
                goto loc_200a742;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a720u, 1, true) + CPUTiming.FetchCycles(0x200a740u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2004c7cu, true);
                ctx.R14 = 0x200a743u;
                Recomp.PushActiveCall(0x200a742u);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a742u))
                    return;
            }
        loc_200a742:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a740u, 6, true);
            // These are the caller's first two stack words, loaded after the frame push, so +24
            // and +28 skip the six saved words.
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            ctx.R3 = Loads.Word(ctx.R13 + 28u);
            // R0 gets the base and R1 gets 1 before `FUN_02009C2C`. C and V come from the copy of
            // R5, while N and Z come from the constant 1, so both of those end false.
            var shifterOperand = ctx.R5;
            var r5Addend = 0u;
            var r0Result = shifterOperand + r5Addend;
            ctx.C = r0Result < shifterOperand;
            ctx.V = (int)((shifterOperand ^ r0Result) & (r5Addend ^ r0Result)) < 0;
            ctx.R0 = r0Result;
            var shifterOperand_1 = 1u;
            ctx.N = (int)shifterOperand_1 < 0;
            ctx.Z = shifterOperand_1 == 0u;
            ctx.R1 = shifterOperand_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009c2cu, true);
            ctx.R14 = 0x200a74fu;
            Recomp.PushActiveCall(0x200a74eu);
            Funcs.FUN_02009C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a74eu))
                return;
        loc_200a74e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a740u, 3, true);
            // This passes the original first argument, still held in R4, as R0 to `FUN_02009CC8`.
            var rd = ctx.R4;
            var r4Addend = 0u;
            var r0FromR4 = rd + r4Addend;
            ctx.N = (int)r0FromR4 < 0;
            ctx.Z = r0FromR4 == 0u;
            ctx.C = r0FromR4 < rd;
            ctx.V = (int)((rd ^ r0FromR4) & (r4Addend ^ r0FromR4)) < 0;
            ctx.R0 = r0FromR4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009cc8u, true);
            ctx.R14 = 0x200a755u;
            Recomp.PushActiveCall(0x200a754u);
            Funcs.FUN_02009CC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a754u))
                return;
        loc_200a754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a740u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a830u);
            // Z is taken from the call result before the store, and the store leaves flags alone.
            // The result is therefore saved at R5+0x50C whether or not it is zero.
            ctx.R1 = 0x50cu;
            var callResult = ctx.R0;
            ctx.Z = callResult == 0u;
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            // A zero result leads to R0 = 0xFFFFFFFF. Any other result leads to R0 = R4 & 3, which
            // lies in 0..3.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a762u, true);
                goto loc_200a762;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a740u, 2, true) + CPUTiming.FetchCycles(0x200a760u, 1, true);
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a766u, true);
                goto loc_200a766;
            }
        loc_200a762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a760u, 2, true);
            ctx.R0 = 1u;
            // 1 − 2 wraps to 0xFFFFFFFF. The unsigned test below treats this as greater than 3, so
            // the handler call is skipped.
            ctx.R0 = ctx.R0 - 2u;
        loc_200a766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a760u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a834u);
            ctx.R1 = 0x508u;
            // The value in R0 is stored at R5+0x508 on both branches. The handler is skipped only
            // when R0 is greater than 3 as an unsigned number (C set and Z clear). For example, R4
            // = 6 with a nonzero call result gives R0 = 2, so the handler runs; a zero result
            // gives 0xFFFFFFFF, so it is skipped.
            var modeValue = ctx.R0;
            var modeLimit = 3u;
            var modeDifference = modeValue - modeLimit;
            ctx.Z = modeDifference == 0u;
            ctx.C = modeValue >= modeLimit;
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a776u, true);
                goto loc_200a776;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a760u, 4, true);
                // The handler is found through the pointer stored at R5+0x508+4 = R5+0x50C by the
                // previous step, reading the word 4 bytes into what it points at. This branch is
                // reached only when that pointer was nonzero.
                var tableOffset = ctx.R1;
                var tableStep = 4u;
                var tableEntryOffset = tableOffset + tableStep;
                ctx.N = (int)tableEntryOffset < 0;
                ctx.Z = tableEntryOffset == 0u;
                ctx.C = tableEntryOffset < tableOffset;
                ctx.V = (int)((tableOffset ^ tableEntryOffset) & (tableStep ^ tableEntryOffset)) < 0;
                ctx.R1 = tableEntryOffset;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R1 = Loads.Word(ctx.R1 + 4u);
                var handlerAddress = ctx.R1;
                ctx.R14 = 0x200a777u;
                // The handler's address is known only at run time, so `LookupFunc` resolves it and
                // bit 0 of the address picks which jump cost is charged.
                Scheduler.Cycles += CPUTiming.JumpCycles(handlerAddress, (handlerAddress & 1u) != 0u);
                ctx.R14 = 0x200a777u;
                Recomp.LookupFunc(handlerAddress).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a776u))
                    return;
            }
        loc_200a776:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a760u, 5, true) + CPUTiming.FetchCycles(0x200a780u, 16, true) + CPUTiming.FetchCycles(0x200a7a0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a838u);
            ctx.R0 = 0x21163e0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a83cu);
            ctx.R4 = 0x4fcu;
            // The word at 0x21163E0 is added to the frame's first word, which holds the incoming
            // R1. The sum stays in R2 for the stores below.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = ctx.R0 + ctx.R1;
            // This fills R5+0x4FC, +0x500 and +0x504 with that sum, the incoming R2 (now in R6)
            // and the incoming R3 (now in R7).
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R2);
            ctx.R0 = ctx.R4 + 4u;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4 + 8u;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a840u);
            ctx.R1 = 0x200a645u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a838u);
            ctx.R0 = 0x21163e0u;
            // This fills the block at 0x21163E0. It writes a fixed word at +20, zero at +24 and
            // +40, and the sum, R6 and R7 at +28, +32 and +36. R0 is set to zero before the +24
            // store and is reused for +40.
            Memory.Write32(ctx.R0 + 20u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a838u);
            ctx.R1 = 0x21163e0u;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R1 + 24u, ctx.R0);
            Memory.Write32(ctx.R1 + 28u, ctx.R2);
            Memory.Write32(ctx.R1 + 32u, ctx.R6);
            Memory.Write32(ctx.R1 + 36u, ctx.R7);
            Memory.Write32(ctx.R1 + 40u, ctx.R0);
            ctx.R0 = ctx.R1;
            // The word at block+12 is compared with a fixed constant. Any other value skips
            // `FUN_0200A668` and the calls after it and goes to the path at `loc_200a808`.
            ctx.R1 = Loads.Word(ctx.R0 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a844u);
            ctx.R0 = 0x200a4b5u;
            var callbackDifference = ctx.R1 - ctx.R0;
            ctx.Z = callbackDifference == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a808u, true);
                goto loc_200a808;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7a0u, 7, true);
                // The arguments for `FUN_0200A668` are R0 = word at R5+0x508 (0x4FC + 12), R1 =
                // R6, R2 = the sum still left from above, and R3 = R7. The last is set by adding
                // zero, so C and V are false.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 12u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R6;
                var r7Operand = ctx.R7;
                var r7Addend = 0u;
                var r3Result = r7Operand + r7Addend;
                ctx.N = (int)r3Result < 0;
                ctx.Z = r3Result == 0u;
                ctx.C = r3Result < r7Operand;
                ctx.V = (int)((r7Operand ^ r3Result) & (r7Addend ^ r3Result)) < 0;
                ctx.R3 = r3Result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a668u, true);
                ctx.R14 = 0x200a7b9u;
                Recomp.PushActiveCall(0x200a7b8u);
                Funcs.FUN_0200A668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7b8u))
                    return;
            }
        loc_200a7b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7a0u, 2, true);
            // A zero result from `FUN_0200A668` takes the same alternate path as a mismatched word
            // at block+12.
            var checkValue = ctx.R0;
            var checkZero = 0u;
            var checkDifference = checkValue - checkZero;
            ctx.N = (int)checkDifference < 0;
            ctx.Z = checkDifference == 0u;
            ctx.C = checkValue >= checkZero;
            ctx.V = (int)((checkValue ^ checkZero) & (checkValue ^ checkDifference)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a808u, true);
                goto loc_200a808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7a0u, 2, true);
            // This jump is charged with `false` as the last argument, while the other direct calls
            // here pass `true`.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984u, false);
            ctx.R14 = 0x200a7c1u;
            Recomp.PushActiveCall(0x200a7c0u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7c0u))
                return;
        loc_200a7c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7c0u, 5, true);
            // The result of `FUN_02004984` replaces the incoming R2 in R6. R2 is no longer needed
            // because it was already stored at R5+0x500 and block+32. R6 is passed on to
            // `FUN_02004998` below.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a838u);
            ctx.R0 = 0x21163e0u;
            // A nonzero word at block+4 turns on the `FUN_02009CF4` call. R0 = 0x500 is computed
            // before R4 moves up by 8 to 0x504, so the arguments are the words at R5+0x500,
            // R5+0x504 and R5+12.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            var flagValue = ctx.R0;
            ctx.Z = flagValue == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a7d8u, true);
                goto loc_200a7d8;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7c0u, 7, true);
                ctx.R0 = ctx.R4 + 4u;
                var rd2 = ctx.R4;
                var r4Step = 8u;
                var r4Advanced = rd2 + r4Step;
                ctx.N = (int)r4Advanced < 0;
                ctx.Z = r4Advanced == 0u;
                ctx.C = r4Advanced < rd2;
                ctx.V = (int)((rd2 ^ r4Advanced) & (r4Step ^ r4Advanced)) < 0;
                ctx.R4 = r4Advanced;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R2 = Loads.Word(ctx.R5 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009cf4u, true);
                ctx.R14 = 0x200a7d9u;
                Recomp.PushActiveCall(0x200a7d8u);
                Funcs.FUN_02009CF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7d8u))
                    return;
            }
        loc_200a7d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7c0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a848u);
            // The second word at 0x20F9F0C turns on the `FUN_02009D08` call. 5 << 8 = 0x500, so
            // the arguments are the words at R5+0x500, R5+0x504 and R5+16.
            ctx.R0 = 0x20f9f0cu;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            var enabledValue = ctx.R0;
            ctx.Z = enabledValue == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a7f0u, true);
                goto loc_200a7f0;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7e0u, 8, true);
                ctx.R1 = 5u;
                ctx.R1 = ctx.R1 << 8;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R1);
                var rd3 = ctx.R1;
                var offsetStep = 4u;
                var offsetNext = rd3 + offsetStep;
                ctx.N = (int)offsetNext < 0;
                ctx.Z = offsetNext == 0u;
                ctx.C = offsetNext < rd3;
                ctx.V = (int)((rd3 ^ offsetNext) & (offsetStep ^ offsetNext)) < 0;
                ctx.R1 = offsetNext;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.Word(ctx.R5 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009d08u, true);
                ctx.R14 = 0x200a7f1u;
                Recomp.PushActiveCall(0x200a7f0u);
                Funcs.FUN_02009D08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7f0u))
                    return;
            }
        loc_200a7f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7e0u, 3, true);
            // This passes the value `FUN_02004984` returned, kept in R6, as R0. Adding zero leaves
            // C and V false.
            var r6Operand = ctx.R6;
            var r6Addend = 0u;
            var r0FromR6 = r6Operand + r6Addend;
            ctx.N = (int)r0FromR6 < 0;
            ctx.Z = r0FromR6 == 0u;
            ctx.C = r0FromR6 < r6Operand;
            ctx.V = (int)((r6Operand ^ r0FromR6) & (r6Addend ^ r0FromR6)) < 0;
            ctx.R0 = r0FromR6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998u, false);
            ctx.R14 = 0x200a7f7u;
            Recomp.PushActiveCall(0x200a7f6u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7f6u))
                return;
        loc_200a7f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7e0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a84cu);
            // This address equals 0x21163E0 + 16, so `FUN_0200A5F0` receives a pointer into the
            // block filled above.
            ctx.R0 = 0x21163f0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200a5f0u, true);
            ctx.R14 = 0x200a7fdu;
            Recomp.PushActiveCall(0x200a7fcu);
            Funcs.FUN_0200A5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a7fcu))
                return;
        loc_200a7fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a7e0u, 2, true) + CPUTiming.FetchCycles(0x200a800u, 1, true);
            // R13+32 is the caller's third stack word. If it is nonzero, the method goes straight
            // to the final epilogue at `loc_200a828`; if it is zero, `FUN_0200A8AC` runs first and
            // the epilogue at `loc_200a806` follows.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            var argValue = ctx.R0;
            var argZero = 0u;
            var argDifference = argValue - argZero;
            ctx.N = (int)argDifference < 0;
            ctx.Z = argDifference == 0u;
            ctx.C = argValue >= argZero;
            ctx.V = (int)((argValue ^ argZero) & (argValue ^ argDifference)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a828u, true);
                goto loc_200a828;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a800u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a8acu, true);
                ctx.R14 = 0x200a807u;
                Recomp.PushActiveCall(0x200a806u);
                Funcs.FUN_0200A8AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a806u))
                    return;
            }
        loc_200a806:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x200a800u, 1, true);
            // This pops the frame the prologue built: R3–R7 come from words 0–4, the return
            // address from word 5, and R13 goes back up by 24.
            var popBase = ctx.R13;
            var ad = popBase;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ad);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ad + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ad + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ad + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ad + 16u);
            var returnAddress = NTRModern.ARM9.Memory.Read32(ad + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ad, 6, false);
            ctx.R13 = popBase + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // If the popped address, with bit 0 cleared, is not the caller's, it is first matched
            // against the labels of this method. Any other address from 0x200A726 to 0x200A853
            // throws, because 0x200A726 + 302 = 0x200A854 and a lower address wraps to a large
            // unsigned difference. For example, 0x200A740 gives 0x1A, which is below 302, so it
            // throws. Addresses outside that range go to `IndirectJump` and `TailJump`, and the
            // CPSR update below still runs after they return.
            if ((returnAddress & ~1u) != switchReturn)
            {
                var returnTarget = returnAddress & ~1u;
                switch (returnTarget)
                {
                    case 0x200a742u:
                        goto loc_200a742;
                    case 0x200a762u:
                        goto loc_200a762;
                    case 0x200a766u:
                        goto loc_200a766;
                    case 0x200a776u:
                        goto loc_200a776;
                    case 0x200a7d8u:
                        goto loc_200a7d8;
                    case 0x200a7f0u:
                        goto loc_200a7f0;
                    case 0x200a808u:
                        goto loc_200a808;
                    case 0x200a820u:
                        goto loc_200a820;
                    case 0x200a828u:
                        goto loc_200a828;
                }
                if ((returnAddress & ~1u) - 0x200a726u < 302u)
                {
                    throw Recomp.JumpError(nameof(FUN_0200A724), 0x200a806u, returnAddress);
                }
                // R14 is captured before `IndirectJump`, so `TailJump` gets the link value as it
                // stood before that call.
                var linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkReg, switchReturn);
            }
            // Only bit 5 of CPSR is replaced, taking bit 0 of the return address; all other bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnAddress & 1u) << 5), 0xff);
            return;
        // This path is reached when block+12 does not match or when `FUN_0200A668` returned zero.
        // Gated by block+4 as before, it calls `FUN_02009CF4` with the words at R5+0x500, R5+0x504
        // and R5+12.
        loc_200a808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a800u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a838u);
            ctx.R0 = 0x21163e0u;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            var activeValue = ctx.R0;
            var activeZero = 0u;
            var activeDifference = activeValue - activeZero;
            ctx.N = (int)activeDifference < 0;
            ctx.Z = activeDifference == 0u;
            ctx.C = activeValue >= activeZero;
            ctx.V = (int)((activeValue ^ activeZero) & (activeValue ^ activeDifference)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200a820u, true);
                goto loc_200a820;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200a800u, 8, true);
                ctx.R1 = 5u;
                ctx.R1 = ctx.R1 << 8;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R1);
                var slotOffset = ctx.R1;
                var slotStep = 4u;
                var slotNext = slotOffset + slotStep;
                ctx.N = (int)slotNext < 0;
                ctx.Z = slotNext == 0u;
                ctx.C = slotNext < slotOffset;
                ctx.V = (int)((slotOffset ^ slotNext) & (slotStep ^ slotNext)) < 0;
                ctx.R1 = slotNext;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.Word(ctx.R5 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009cf4u, true);
                ctx.R14 = 0x200a821u;
                Recomp.PushActiveCall(0x200a820u);
                Funcs.FUN_02009CF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a820u))
                    return;
            }
        loc_200a820:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200a820u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200a850u);
            // `FUN_02009BA0` receives a fixed value in R0 and the caller's third stack word in R1.
            // The third stack word is zero here whenever this path follows from the `FUN_0200A5F0`
            // step.
            ctx.R0 = 0x200a6e9u;
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009ba0u, true);
            ctx.R14 = 0x200a829u;
            Recomp.PushActiveCall(0x200a828u);
            Funcs.FUN_02009BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200a828u))
                return;
        loc_200a828:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x200a820u, 1, true);
            // This epilogue matches `loc_200a806`, except that a return to the caller jumps to the
            // CPSR update at `loc_200a82c`. An unmatched address outside the range reaches that
            // same update after `TailJump`. The update uses bit 0 of `finalReturnAddress` to set
            // CPSR bit 5.
            var finalPopBase = ctx.R13;
            var ad2 = finalPopBase;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ad2);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ad2 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ad2 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ad2 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ad2 + 16u);
            var finalReturnAddress = NTRModern.ARM9.Memory.Read32(ad2 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ad2, 6, false);
            ctx.R13 = finalPopBase + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalReturnAddress, (finalReturnAddress & 1u) != 0u);
            if ((finalReturnAddress & ~1u) == switchReturn)
            {
                goto loc_200a82c;
            }
            var finalTarget = finalReturnAddress & ~1u;
            switch (finalTarget)
            {
                case 0x200a742u:
                    goto loc_200a742;
                case 0x200a762u:
                    goto loc_200a762;
                case 0x200a766u:
                    goto loc_200a766;
                case 0x200a776u:
                    goto loc_200a776;
                case 0x200a7d8u:
                    goto loc_200a7d8;
                case 0x200a7f0u:
                    goto loc_200a7f0;
                case 0x200a808u:
                    goto loc_200a808;
                case 0x200a820u:
                    goto loc_200a820;
                case 0x200a828u:
                    goto loc_200a828;
            }
            // This applies the same range check as the first epilogue, with 0x200A828 reported as
            // the place of the failed jump.
            if ((finalReturnAddress & ~1u) - 0x200a726u < 302u)
            {
                throw Recomp.JumpError(nameof(FUN_0200A724), 0x200a828u, finalReturnAddress);
            }
            var linkReg2 = ctx.R14;
            Recomp.IndirectJump(ctx, finalReturnAddress);
            Recomp.TailJump(ctx, linkReg2, switchReturn);
        loc_200a82c:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((finalReturnAddress & 1u) << 5), 0xff);
        }
    }
}
