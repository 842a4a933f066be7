/*
 * Runs one guest ARM routine against a RecompContext. It saves R4–R7 and the return address on the
 * emulated stack and reserves 68 bytes of locals. It then makes a chain of guest calls whose
 * results feed a counted loop. Two calls to FUN_02032D04 yield a table index and a pass count, and
 * FUN_020281F0 yields an object whose 12-byte record at offset 244 is saved locally. Each pass
 * adds signed offsets, built from FUN_020D1034 results and a local table, to the first and third
 * words of a working record, hands it back with the object through FUN_02029164, and calls
 * FUN_020249A8 twice. Cycle costs go to Scheduler.Cycles throughout, and each call site has a
 * resume label so a pending resume or an unwind can re-enter mid-routine.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020D0F28(RecompContext ctx) {
            // Records entry into this routine before any resume or frame work happens.
            Recomp.NoteEntry(34410280u);
            // The caller's return address with the Thumb bit (bit 0) cleared; the epilogue
            // compares the popped return address against it to tell a plain return to the caller
            // from a jump to one of this routine's own labels.
            uint entryTag = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, control skips the prologue and jumps straight to the label
            // whose tag TakePendingResume accepts; the stack frame is not rebuilt, so that label
            // works from the context as it stands.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34410290u)) goto retTarget_34410290;
                if (Recomp.TakePendingResume(34410310u)) goto retTarget_34410310;
                if (Recomp.TakePendingResume(34410320u)) goto retTarget_34410320;
                if (Recomp.TakePendingResume(34410348u)) goto retTarget_34410348;
                if (Recomp.TakePendingResume(34410356u)) goto retTarget_34410356;
                if (Recomp.TakePendingResume(34410376u)) goto retTarget_34410376;
                if (Recomp.TakePendingResume(34410384u)) goto retTarget_34410384;
                if (Recomp.TakePendingResume(34410392u)) goto retTarget_34410392;
                if (Recomp.TakePendingResume(34410406u)) goto retTarget_34410406;
                if (Recomp.TakePendingResume(34410436u)) goto retTarget_34410436;
                if (Recomp.TakePendingResume(34410450u)) goto retTarget_34410450;
                if (Recomp.TakePendingResume(34410478u)) goto retTarget_34410478;
                if (Recomp.TakePendingResume(34410480u)) goto retTarget_34410480;
                if (Recomp.TakePendingResume(34410484u)) goto retTarget_34410484;
                if (Recomp.TakePendingResume(34410492u)) goto retTarget_34410492;
                if (Recomp.TakePendingResume(34410520u)) goto retTarget_34410520;
                if (Recomp.TakePendingResume(34410534u)) goto retTarget_34410534;
            }
            // Charges fetch cycles for the entry block before the first event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(34410272u, 5, true);
            Recomp.NoteBlock(ctx, 34410280u);
            // Gives the scheduler a chance to run due events before the prologue; the same check
            // sits at both loop heads, so long loops still yield.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34410280u);
            {
                // Pushes R4–R7 and R14 as five words below the stack pointer, lowest register at
                // the lowest address; the epilogue pops the same 20 bytes in the same order.
                uint baseAddress = ctx.R13;
                uint address = baseAddress - 20u;
                Memory.Write32(address, ctx.R4);
                Memory.Write32(address + 4, ctx.R5);
                Memory.Write32(address + 8, ctx.R6);
                Memory.Write32(address + 12, ctx.R7);
                Memory.Write32(address + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, true);
                ctx.R13 = baseAddress - 20;
            }
            // Reserves 68 bytes of locals. The layout used below is: SP+0 loop bound, SP+4 first
            // FUN_02034EB0 result, SP+8 pointer to the table, SP+12 a FUN_020D1034 result,
            // SP+16..31 a block for FUN_02032D04, SP+32..43 a 12-byte table, SP+44..55 saved
            // record, SP+56..67 working record.
            ctx.R13 = (uint)(ctx.R13 - 68);
            {
                // Keeps the incoming R0 in R4 so it survives the next call; it is stored into the
                // local block afterwards.
                uint rawLhs = ctx.R0;
                uint rawRhs = 0u;
                uint result = rawLhs + rawRhs;
                ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // R14 holds the call-site address with bit 0 set, marking a Thumb return; the same
            // pattern comes before every call here.
            ctx.R14 = 34410291u;
            Recomp.PushActiveCall(34410290u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // After a callee returns, an unwind in progress ends this routine unless TryResumeAt
            // accepts this call site, in which case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410290u)) return;
            retTarget_34410290:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410272u, 7, true) + CPUTiming.FetchCycles(34410304u, 3, true);
            // Builds a 16-byte block at SP+16 with the FUN_020A532C result at +0 and +8 and the
            // saved argument at +4 and +12, then passes its address with R1 = 0 to FUN_02032D04.
            ctx.R5 = (uint)(ctx.R13 + 16);
            Memory.Write32((uint)(ctx.R13 + 24), ctx.R0);
            Memory.Write32((uint)(ctx.R13 + 16), ctx.R0);
            {
                uint rawLhs = ctx.R5;
                uint rawRhs = 0u;
                uint result = rawLhs + rawRhs;
                ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R0 = result;
            }
            ctx.R1 = 0u;
            Memory.Write32((uint)(ctx.R13 + 28), ctx.R4);
            Memory.Write32((uint)(ctx.R13 + 20), ctx.R4);
            {
                // R4 becomes the outer loop counter, starting at 0.
                uint value = 0u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R4 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34410311u;
            Recomp.PushActiveCall(34410310u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410310u)) return;
            retTarget_34410310:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410304u, 5, true);
            // The first FUN_02032D04 result is kept in R6; it later becomes a word index into the
            // 12-byte table.
            ctx.R6 = ctx.R0;
            {
                uint rawLhs = ctx.R5;
                uint rawRhs = 0u;
                uint result = rawLhs + rawRhs;
                ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R0 = result;
            }
            {
                // The same block is queried again with R1 = 1; this result sets the loop count.
                uint value = 1u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34410321u;
            Recomp.PushActiveCall(34410320u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410320u)) return;
            retTarget_34410320:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410304u, 8, true) + CPUTiming.FetchCycles(34410336u, 6, true);
            // Signed halving that rounds toward zero: adding the sign bit before the arithmetic
            // shift makes negative odd values round up. Example: R0 = -5 gives R1 = 1, then R1 =
            // -4, then R0 = -2; R0 = 7 gives 3.
            ctx.R1 = ctx.R0 >> 31;
            {
                uint rawLhs = ctx.R0;
                uint rawRhs = ctx.R1;
                uint result = rawLhs + rawRhs;
                ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R1 = result;
            }
            ctx.R0 = (uint)((int)ctx.R1 >> 1);
            // C takes the bit shifted out, as an arithmetic shift right by one sets it.
            ctx.C = (ctx.R1 & 1) != 0;
            ctx.R2 = (uint)(ctx.R13 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34410540u);
            // Copies 12 bytes from a fixed guest address into the table at SP+32, as two words by
            // a paired load and store and then a third single word. SP+32 is also saved at SP+8 so
            // the loop can reload the table pointer.
            ctx.R3 = 34577400u;
            Memory.Write32(ctx.R13, ctx.R0);
            {
                uint address = ctx.R3;
                uint rawAddress = address;
                ctx.R0 = Memory.Read32(rawAddress); ctx.R1 = Memory.Read32(rawAddress + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(rawAddress, 2, false);
                ctx.R3 = address + 8;
            }
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R2);
            {
                uint address = ctx.R2;
                uint rawAddress = address;
                Memory.Write32(rawAddress, ctx.R0); Memory.Write32(rawAddress + 4, ctx.R1); Scheduler.Cycles -= CPUTiming.SequentialSaving(rawAddress, 2, true);
                ctx.R2 = address + 8;
            }
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            // FUN_020281F0 is called with R0 = 0; its result, kept in R5, is the object whose word
            // at +4 and record at +244 are used below.
            ctx.R0 = 0u;
            ctx.N = unchecked((int)ctx.R0) < 0; ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            ctx.R14 = 34410349u;
            Recomp.PushActiveCall(34410348u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410348u)) return;
            retTarget_34410348:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410336u, 4, true);
            {
                uint rawLhs = ctx.R0;
                uint rawRhs = 0u;
                uint result = rawLhs + rawRhs;
                ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R5 = result;
            }
            {
                // FUN_02034EB0 receives R5 in R0 (R0 is unchanged by the move into R5) and R1 = 0;
                // its result is saved at SP+4 and decides whether the matching call after the loop
                // runs.
                uint value = 0u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33771184u, true);
            ctx.R14 = 34410357u;
            Recomp.PushActiveCall(34410356u);
            Funcs.FUN_02034EB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410356u)) return;
            retTarget_34410356:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410336u, 6, true) + CPUTiming.FetchCycles(34410368u, 4, true);
            // Copies the 12-byte record at R5+244 into SP+44 with the same two-words-plus-one
            // pattern; this saved copy is the base for each loop pass.
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 244;
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
            {
                uint address = ctx.R3;
                uint rawAddress = address;
                ctx.R0 = Memory.Read32(rawAddress); ctx.R1 = Memory.Read32(rawAddress + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(rawAddress, 2, false);
                ctx.R3 = address + 8;
            }
            ctx.R2 = (uint)(ctx.R13 + 44);
            {
                uint address = ctx.R2;
                uint rawAddress = address;
                Memory.Write32(rawAddress, ctx.R0); Memory.Write32(rawAddress + 4, ctx.R1); Scheduler.Cycles -= CPUTiming.SequentialSaving(rawAddress, 2, true);
                ctx.R2 = address + 8;
            }
            ctx.R0 = Loads.Word(ctx.R3);
            // Turns the table index into a byte offset (index 2 becomes 8), used to pick one word
            // of the table at SP+32.
            ctx.R7 = ctx.R6 << 2;
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34410492u, true);
            // Enters the loop at its bottom test, so a count of zero or less runs no passes.
            goto retTarget_34410492;
            retTarget_34410376:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410368u, 4, true);
            // Loop head: events are polled once per outer pass.
            Recomp.NoteBlock(ctx, 34410376u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34410376u);
            // FUN_02029164 gets the working record at SP+56 in R0 and the saved record at SP+44 in
            // R1.
            ctx.R0 = (uint)(ctx.R13 + 56);
            ctx.R1 = (uint)(ctx.R13 + 44);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 34410385u;
            Recomp.PushActiveCall(34410384u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410384u)) return;
            retTarget_34410384:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410368u, 4, true) + CPUTiming.ReadWordCycles(34410544u);
            // FUN_020D1034 is called twice with a fixed guest address and R1 = 0; the first result
            // is parked at SP+12 because the second call overwrites R0.
            ctx.R0 = 34739484u;
            {
                uint value = 0u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34410548u, true);
            ctx.R14 = 34410393u;
            Recomp.PushActiveCall(34410392u);
            Funcs.FUN_020D1034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410392u)) return;
            retTarget_34410392:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410368u, 4, true) + CPUTiming.FetchCycles(34410400u, 3, true);
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
            {
                uint value = 0u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            // R6 now holds the selected table word instead of the index, which survives only as
            // the byte offset in R7.
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34410544u);
            ctx.R0 = 34739484u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34410548u, true);
            ctx.R14 = 34410407u;
            Recomp.PushActiveCall(34410406u);
            Funcs.FUN_020D1034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410406u)) return;
            retTarget_34410406:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410400u, 13, true) + CPUTiming.FetchCycles(34410432u, 1, true);
            // Each offset is the sign-extended low half of w + (r & w), where w is the table word
            // and r a FUN_020D1034 result; the second result feeds R1 and the first feeds R0.
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 8));
            ctx.R2 = 1u;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R7);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 12));
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            {
                // An even R0 is negated before it is added, and an odd one is added as is.
                // Example: w = 3, r = 1 gives 3 + 1 = 4, even, so -4 is added; w = 3, r = 2 gives
                // 3 + 2 = 5, added as 5.
                uint value = ctx.R2 & ctx.R0;
                ctx.Z = value == 0u;
            }
            // The two branches only differ in cycle charge and in the negation, matching a
            // conditional skip of one instruction.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34410436u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34410432u, 1, true);
                ctx.R0 = 0u - ctx.R0;
            }
            retTarget_34410436:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410432u, 6, true);
            // Adds the first offset to the first word of the working record.
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 56));
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write32((uint)(ctx.R13 + 56), ctx.R0);
            ctx.R0 = 1u;
            {
                // The second offset follows the same parity rule and is added to the third word of
                // the working record at SP+64.
                uint value = ctx.R0 & ctx.R1;
                ctx.Z = value == 0u;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34410450u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34410432u, 1, true);
                ctx.R1 = 0u - ctx.R1;
            }
            retTarget_34410450:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410432u, 7, true) + CPUTiming.FetchCycles(34410464u, 7, true);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 64));
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32((uint)(ctx.R13 + 64), ctx.R0);
            // Sets bit 0 of the word at R5+4; clearing it first and then or-ing 1 leaves the other
            // bits unchanged.
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // FUN_02029164 now gets R5+244 in R0 and the working record in R1, the reverse order
            // of the call at the loop head.
            ctx.R0 = ctx.R5;
            {
                uint rawLhs = ctx.R0;
                uint rawRhs = 244u;
                uint result = rawLhs + rawRhs;
                ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R0 = result;
            }
            ctx.R1 = (uint)(ctx.R13 + 56);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 34410479u;
            Recomp.PushActiveCall(34410478u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410478u)) return;
            retTarget_34410478:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410464u, 1, true);
            {
                // Inner loop: R6 goes from 2 to 1 to 0, so FUN_020249A8 is called exactly twice
                // per outer pass.
                uint value = 2u;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R6 = value;
            }
            retTarget_34410480:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410464u, 2, true);
            // Events are polled before each FUN_020249A8 call.
            Recomp.NoteBlock(ctx, 34410480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34410480u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34410485u;
            Recomp.PushActiveCall(34410484u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410484u)) return;
            retTarget_34410484:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410464u, 3, true);
            ctx.R6 = ctx.R6 - 1u;
            {
                uint rawLhs = ctx.R6;
                uint rawRhs = 0u;
                uint result = rawLhs - rawRhs;
                ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = rawLhs >= rawRhs; ctx.V = ((rawLhs ^ rawRhs) & (rawLhs ^ result)) >> 31 == 1u;
            }
            // Signed greater-than test against zero: loops back while R6 > 0.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34410480u, true);
                goto retTarget_34410480;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34410464u, 1, true);
            // Advances the outer counter, then falls into the loop test.
            ctx.R4 = ctx.R4 + 1u;
            retTarget_34410492:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410464u, 2, true) + CPUTiming.FetchCycles(34410496u, 1, true);
            // Signed less-than (N != V) of the counter against the bound at SP+0; the loop repeats
            // while R4 < bound. Example: bound 3 runs passes with R4 = 0, 1 and 2.
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint rawLhs = ctx.R4;
                uint rawRhs = ctx.R0;
                uint result = rawLhs - rawRhs;
                ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = rawLhs >= rawRhs; ctx.V = ((rawLhs ^ rawRhs) & (rawLhs ^ result)) >> 31 == 1u;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34410376u, true);
                goto retTarget_34410376;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34410496u, 11, true);
            // After the loop, sets bit 0 at R5+4 again and passes R5+244 and the saved record at
            // SP+44 to FUN_02029164.
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                uint rawLhs = ctx.R0;
                uint rawRhs = 244u;
                uint result = rawLhs + rawRhs;
                ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                ctx.R0 = result;
            }
            ctx.R1 = (uint)(ctx.R13 + 44);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 34410521u;
            Recomp.PushActiveCall(34410520u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410520u)) return;
            retTarget_34410520:
                Scheduler.Cycles += CPUTiming.FetchCycles(34410496u, 3, true);
            // FUN_02034EB0 is called again only when the earlier FUN_02034EB0 result is nonzero,
            // with R5 in R0 and that result in R1.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 4));
            {
                uint rawLhs = ctx.R0;
                uint rawRhs = 0u;
                uint result = rawLhs - rawRhs;
                ctx.Z = result == 0u; ctx.C = rawLhs >= rawRhs; ctx.V = ((rawLhs ^ rawRhs) & (rawLhs ^ result)) >> 31 == 1u;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34410534u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34410496u, 1, true) + CPUTiming.FetchCycles(34410528u, 3, true);
                ctx.R1 = Loads.Word((uint)(ctx.R13 + 4));
                ctx.R0 = ctx.R5;
                {
                    uint rawLhs = ctx.R0;
                    uint rawRhs = 0u;
                    uint result = rawLhs + rawRhs;
                    ctx.N = unchecked((int)result) < 0; ctx.Z = result == 0u; ctx.C = result < rawLhs; ctx.V = ((rawLhs ^ result) & (rawRhs ^ result)) >> 31 == 1u;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33771184u, true);
                ctx.R14 = 34410535u;
                Recomp.PushActiveCall(34410534u);
                Funcs.FUN_02034EB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34410534u)) return;
            }
            retTarget_34410534:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410528u, 3, true);
            // Returns 0 in R0; N and Z are set from it.
            ctx.R0 = 0u;
            {
                uint value = ctx.R0;
                ctx.N = unchecked((int)value) < 0; ctx.Z = value == 0u;
                ctx.R0 = value;
            }
            // Frees the 68 bytes of locals, then pops R4–R7 and the return address from the 20
            // bytes pushed at entry.
            ctx.R13 = (uint)(ctx.R13 + 68);
            uint jumpTarget;
            {
                uint baseAddress = ctx.R13;
                uint address = baseAddress;
                ctx.R4 = Memory.Read32(address);
                ctx.R5 = Memory.Read32(address + 4);
                ctx.R6 = Memory.Read32(address + 8);
                ctx.R7 = Memory.Read32(address + 12);
                jumpTarget = Memory.Read32(address + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false);
                ctx.R13 = (uint)(baseAddress + 20);
                // The jump cost depends on whether bit 0 selects Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                // A popped address other than the caller's return tag may name a label inside this
                // routine, and those labels are tried first.
                if ((jumpTarget & ~1u) != entryTag) {
                    uint returnTag = jumpTarget & ~1u;
                    if (returnTag <= 34410450u) {
                    switch (returnTag) {
                        case 34410376u: goto retTarget_34410376;
                        case 34410436u: goto retTarget_34410436;
                        case 34410450u: goto retTarget_34410450;
                    }
                    } else {
                    switch (returnTag) {
                        case 34410480u: goto retTarget_34410480;
                        case 34410492u: goto retTarget_34410492;
                    }
                    if (returnTag == 34410534u) goto retTarget_34410534;
                    }
                    // Any other address within this routine's own span has no label and raises
                    // Recomp.JumpError instead of being jumped to.
                    if ((jumpTarget & ~1u) >= 34410282u && (jumpTarget & ~1u) <= 34410546u) {
                        throw Recomp.JumpError("FUN_020D0F28", 34410538u, jumpTarget);
                    }
                    // Addresses outside the routine are dispatched by Recomp.IndirectJump, then
                    // Recomp.TailJump continues with the saved R14 and this routine's entry tag.
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, returnAddress, entryTag);
                }
            }
            {
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, as a BX-style
                // return does, and keeps the other CPSR bits in the written value.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((jumpTarget & 1u) << 5)), 0xff);
            }
        }
    }
}
