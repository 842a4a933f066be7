/*
 * Runs four ARM Thumb routines against a shared RecompContext. Each one reads and writes registers
 * R0–R14 and flags N, Z, C, V in ctx, uses guest memory through Memory and Loads, and charges
 * fetch, jump and stack-transfer cycles to Scheduler.Cycles. The first two methods do the same
 * work at different addresses. They pass R0 to FUN_02026E04, read a step and a count from the two
 * words at the pointer it leaves in R0, make one indirect call per element, then pass the starting
 * R0 to FUN_02026CE8. The last two pick a positive or negated constant from R1 and pass it to
 * FUN_02026998. They then store the positive constant and 1 in the first two words of the pointer
 * FUN_02026E04 returns for that result, and return the FUN_02026998 result. Each method can be
 * re-entered at a call-return label when a resume is pending, and ends by matching the popped
 * return address against its caller's.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#pragma warning disable MA0051, CS1591, IDE0060, IDE0079
#pragma warning disable CS0162, CS0414, CS8625

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Walks a run of elements starting at R0 and calls a function through each element's first
        /// word. R7 keeps the start, R4 the current element, R6 the byte step and R5 the remaining
        /// count; R3–R7 are saved on entry and restored on exit.
        /// </summary>
        public static void OV2_FUN_02283568(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2283568u);
            // Keeps the caller's return address without its Thumb bit, so the final pop can tell a
            // plain return from a jump elsewhere.
            uint __ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A pending resume jumps straight to the label after the matching call or loop
                // point, so the push below is skipped and the final pop reads whatever frame R13
                // points at then.
                if (Recomp.TakePendingResume(0x2283570u)) goto L_2283570;
                if (Recomp.TakePendingResume(0x2283578u)) goto L_2283578;
                if (Recomp.TakePendingResume(0x2283580u)) goto L_2283580;
                if (Recomp.TakePendingResume(0x2283584u)) goto L_2283584;
                if (Recomp.TakePendingResume(0x228358Eu)) goto L_228358E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283560u, 4, true);
            Recomp.NoteBlock(ctx, 0x2283568u);
            // Lets due scheduler events run once the cycle count reaches the next event time,
            // before this block's work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2283568u);
            // push { r3, r4, r5, r6, r7, lr }
            var _sp = ctx.R13;
            // Six words go below the old stack pointer in ascending order, R3 lowest and R14 at
            // sp-4, the same order the final pop reads them back.
            var addr = _sp - 24u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = (uint)(_sp - 24u);
            uint _i178 = ctx.R0;
            uint _i179 = 0u;
            // Adding zero copies R0 into R7 with flags: the sum equals the operand, so C and V
            // always come out false while N and Z follow the value; R7 keeps the start pointer
            // across both calls.
            uint _i180 = _i178 + _i179;
            ctx.N = (int)_i180 < 0;
            ctx.Z = _i180 == 0;
            ctx.C = _i180 < _i178;
            ctx.V = (int)((_i178 ^ _i180) & (_i179 ^ _i180)) < 0;
            ctx.R7 = _i180;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            // The return address is the next instruction with bit 0 set for Thumb state; clearing
            // that bit gives the label L_2283570.
            ctx.R14 = 0x2283571u;
            {
                // The active-call mark brackets the direct call so the return point 0x2283570 is
                // on record while FUN_02026E04 runs.
                Recomp.PushActiveCall(0x2283570u);
                FUN_02026E04(ctx);
                Recomp.PopActiveCall();
            }
            // If an unwind is under way and does not resume at this return point, the method
            // returns at once and runs nothing after the call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2283570u)) return;
        L_2283570:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283560u, 4, true);
            ctx.R4 = ctx.R7;
            // R0 here is whatever FUN_02026E04 left in it, not the saved start in R7; its first
            // word becomes the step and its second word the count.
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            // The count test runs first, so a count of 0 makes no calls at all.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2283584u, true);
            goto L_2283584;
        L_2283578:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283560u, 4, true);
            Recomp.NoteBlock(ctx, 0x2283578u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2283578u);
            uint _i181 = ctx.R4;
            uint _i182 = 0u;
            uint _i183 = _i181 + _i182;
            ctx.N = (int)_i183 < 0;
            ctx.Z = _i183 == 0;
            ctx.C = _i183 < _i181;
            ctx.V = (int)((_i181 ^ _i183) & (_i182 ^ _i183)) < 0;
            ctx.R0 = _i183;
            // Two loads follow a chain: the element's first word is a pointer, and the word it
            // points to is the address of the function to call, while R0 still holds the element.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 0u);
            uint _i184 = ctx.R1;
            ctx.R14 = 0x2283581u;
            // Bit 0 of the loaded address selects Thumb timing for the jump; the call itself goes
            // through LookupFunc with that address.
            Scheduler.Cycles += CPUTiming.JumpCycles(_i184, (_i184 & 1u) != 0);
            ctx.R14 = 0x2283581u;
            Recomp.LookupFunc(_i184)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2283580u)) return;
        L_2283580:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283580u, 2, true);
            // Example: start 0x1000, step 8, count 3 makes calls for elements at 0x1000, 0x1008
            // and 0x1010, then R5 reaches 0 and the loop ends.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        L_2283584:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283580u, 2, true);
            uint _i185 = ctx.R5;
            // Only Z is updated by this test; N, C and V keep the values from the element setup.
            ctx.Z = _i185 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2283578u, true);
                goto L_2283578;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283580u, 3, true);
            uint _i186 = ctx.R7;
            uint _i187 = 0u;
            uint _i189 = _i186 + _i187;
            ctx.N = (int)_i189 < 0;
            ctx.Z = _i189 == 0;
            ctx.C = _i189 < _i186;
            ctx.V = (int)((_i186 ^ _i189) & (_i187 ^ _i189)) < 0;
            // R0 is reset to the saved start before FUN_02026CE8, so that call gets the same value
            // FUN_02026E04 got.
            ctx.R0 = _i189;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
            ctx.R14 = 0x228358Fu;
            Recomp.PushActiveCall(0x228358Eu);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228358Eu)) return;
        L_228358E:
            // pop { r3, r4, r5, r6, r7, pc }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2283580u, 1, true);
            uint _i190 = ctx.R13;
            uint addr193 = _i190;
            // Reads the six saved words back from R13 in push order; the sixth, the saved R14,
            // becomes the return target rather than being stored in a register.
            ctx.R3 = Memory.Read32(addr193);
            ctx.R4 = Memory.Read32(addr193 + 4u);
            ctx.R5 = Memory.Read32(addr193 + 8u);
            ctx.R6 = Memory.Read32(addr193 + 12u);
            ctx.R7 = Memory.Read32(addr193 + 16u);
            uint _lr = Memory.Read32(addr193 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr193, 6, false);
            ctx.R13 = (uint)(_i190 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0);
            // A popped address equal to the caller's return address, bit 0 ignored, is a plain
            // return; any other value is handled as a jump.
            if ((_lr & ~1u) != __ret)
            {
                switch (_lr & ~1u)
                {
                    // Targets that match a label here continue inside this method, re-entering the
                    // loop body, the step update or the count test.
                    case 0x2283578: goto L_2283578;
                    case 0x2283580: goto L_2283580;
                    case 0x2283584: goto L_2283584;
                }
                // Unsigned subtraction makes this a range test: addresses from 0x228356A up to
                // 0x2283593 lie inside this method but are not labels, so they raise JumpError;
                // 0x2283570 gives 6, below 42. Addresses below the start wrap to large values and
                // fail the test.
                if ((_lr & ~1u) - (0x228356Au) < 42u) throw Recomp.JumpError("OV2_FUN_02283568", 0x228358Eu, _lr);
                // Addresses outside the method go through IndirectJump, then TailJump receives the
                // R14 from before that jump together with the caller's return address.
                var tailLr = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, tailLr, __ret);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and leaves
            // the other bits unchanged.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_lr & 1) << 5, 0xFF);
        }
        #pragma warning restore
        // --- OV2_FUN_02283568 ---

        public static void OV2_FUN_02283594(RecompContext ctx)
        {
            // Does the same work as the method above, with its own addresses, labels and return
            // points; R4, R5, R6 and R7 play the same roles in the loop.
            Recomp.NoteEntry(0x2283594u);
            uint __ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x228359Cu)) goto L_228359C;
                if (Recomp.TakePendingResume(0x22835A4u)) goto L_22835A4;
                if (Recomp.TakePendingResume(0x22835ACu)) goto L_22835AC;
                if (Recomp.TakePendingResume(0x22835B0u)) goto L_22835B0;
                if (Recomp.TakePendingResume(0x22835BAu)) goto L_22835BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283580u, 4, true);
            Recomp.NoteBlock(ctx, 0x2283594u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2283594u);
            // push { r3, r4, r5, r6, r7, lr }
            var _sp = ctx.R13;
            var addr = _sp - 24u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = (uint)(_sp - 24u);
            uint _i188 = ctx.R0;
            uint _i189 = 0u;
            uint _i190 = _i188 + _i189;
            ctx.N = (int)_i190 < 0;
            ctx.Z = _i190 == 0;
            ctx.C = _i190 < _i188;
            ctx.V = (int)((_i188 ^ _i190) & (_i189 ^ _i190)) < 0;
            ctx.R7 = _i190;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x228359Du;
            {
                Recomp.PushActiveCall(0x228359Cu);
                FUN_02026E04(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228359Cu)) return;
        L_228359C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2283580u, 2, true) + CPUTiming.FetchCycles(0x22835A0u, 2, true);
            ctx.R4 = ctx.R7;
            // As in the loop above, step and count come from the pointer FUN_02026E04 returned in
            // R0, while R7 and R4 hold the start.
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x22835B0u, true);
            goto L_22835B0;
        L_22835A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x22835A4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x22835A4u);
            uint _i191 = ctx.R4;
            uint _i192 = 0u;
            uint _i193 = _i191 + _i192;
            ctx.N = (int)_i193 < 0;
            ctx.Z = _i193 == 0;
            ctx.C = _i193 < _i191;
            ctx.V = (int)((_i191 ^ _i193) & (_i192 ^ _i193)) < 0;
            ctx.R0 = _i193;
            // The element's first word is loaded, then the word it points to, giving the call
            // target passed to LookupFunc.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 0u);
            uint _i194 = ctx.R1;
            ctx.R14 = 0x22835ADu;
            Scheduler.Cycles += CPUTiming.JumpCycles(_i194, (_i194 & 1u) != 0);
            ctx.R14 = 0x22835ADu;
            Recomp.LookupFunc(_i194)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835ACu)) return;
        L_22835AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835A0u, 2, true);
            // Each pass advances R4 by the step and lowers R5; a count loaded as 0 never reaches
            // this block.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        L_22835B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835A0u, 2, true);
            uint _i195 = ctx.R5;
            ctx.Z = _i195 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22835A4u, true);
                goto L_22835A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835A0u, 3, true);
            uint _i196 = ctx.R7;
            uint _i197 = 0u;
            uint _i199 = _i196 + _i197;
            ctx.N = (int)_i199 < 0;
            ctx.Z = _i199 == 0;
            ctx.C = _i199 < _i196;
            ctx.V = (int)((_i196 ^ _i199) & (_i197 ^ _i199)) < 0;
            ctx.R0 = _i199;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
            ctx.R14 = 0x22835BBu;
            Recomp.PushActiveCall(0x22835BAu);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835BAu)) return;
        L_22835BA:
            // pop { r3, r4, r5, r6, r7, pc }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x22835A0u, 1, true);
            uint _i200 = ctx.R13;
            uint addr203 = _i200;
            ctx.R3 = Memory.Read32(addr203);
            ctx.R4 = Memory.Read32(addr203 + 4u);
            ctx.R5 = Memory.Read32(addr203 + 8u);
            ctx.R6 = Memory.Read32(addr203 + 12u);
            ctx.R7 = Memory.Read32(addr203 + 16u);
            uint _lr2 = Memory.Read32(addr203 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr203, 6, false);
            ctx.R13 = (uint)(_i200 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr2, (_lr2 & 1u) != 0);
            if ((_lr2 & ~1u) != __ret)
            {
                switch (_lr2 & ~1u)
                {
                    case 0x22835A4: goto L_22835A4;
                    case 0x22835AC: goto L_22835AC;
                    case 0x22835B0: goto L_22835B0;
                }
                // The range covers 0x2283596 up to 0x22835BF, the rest of this method after its
                // first instruction; in-range addresses that are not labels raise JumpError.
                if ((_lr2 & ~1u) - (0x2283596u) < 42u) throw Recomp.JumpError("OV2_FUN_02283594", 0x22835BAu, _lr2);
                var tailLr2 = ctx.R14; Recomp.IndirectJump(ctx, _lr2); Recomp.TailJump(ctx, tailLr2, __ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_lr2 & 1) << 5, 0xFF);
        }
        #pragma warning restore
        // --- OV2_FUN_02283594 ---

        public static void OV2_FUN_022835C0(RecompContext ctx)
        {
            // Chooses a signed constant from R1 and passes it to FUN_02026998, then fills two
            // words at the pointer FUN_02026E04 returns and hands back FUN_02026998's result in
            // R0. R4, saved on entry and restored on exit, holds that result across the second
            // call.
            Recomp.NoteEntry(0x22835C0u);
            uint __ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x22835CCu)) goto L_22835CC;
                if (Recomp.TakePendingResume(0x22835CEu)) goto L_22835CE;
                if (Recomp.TakePendingResume(0x22835D2u)) goto L_22835D2;
                if (Recomp.TakePendingResume(0x22835D8u)) goto L_22835D8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x22835C0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x22835C0u);
            // push { r4, lr }
            var _sp = ctx.R13;
            var addr = _sp - 8u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = (uint)(_sp - 8u);
            // cmp r1, #0
            uint _t204 = ctx.R1;
            uint _u205 = 0u;
            uint _cmpResult = _t204 - _u205;
            // Comparing with zero always leaves C true and V false, so only Z decides the branch.
            ctx.Z = _cmpResult == 0;
            ctx.C = _t204 >= _u205;
            ctx.V = (int)((_t204 ^ _u205) & (_t204 ^ _cmpResult)) < 0;
            // R1 equal to 0 selects 60; any other value selects the negated form.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22835CCu, true);
                goto L_22835CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835C0u, 3, true);
            ctx.R0 = 59u;
            uint _i202;
            // ~59 is 0xFFFFFFC4, which as a signed word is -60, so the two paths give 60 and -60.
            _i202 = ~ctx.R0;
            ctx.N = (int)_i202 < 0;
            ctx.Z = _i202 == 0;
            ctx.R0 = _i202;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x22835CEu, true);
            goto L_22835CE;
        L_22835CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835C0u, 1, true);
            // This path sets N and Z from 60, both false, while C and V keep the comparison's
            // values.
            uint _i206 = 60u;
            ctx.N = (int)_i206 < 0;
            ctx.Z = _i206 == 0;
            ctx.R0 = _i206;
        L_22835CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835C0u, 2, true);
            // FUN_02026998 receives 60 or -60 in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x22835D3u;
            {
                Recomp.PushActiveCall(0x22835D2u);
                FUN_02026998(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835D2u)) return;
        L_22835D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835C0u, 3, true);
            uint _i207 = ctx.R0;
            uint _i208 = 0u;
            uint _i209 = _i207 + _i208;
            ctx.N = (int)_i209 < 0;
            ctx.Z = _i209 == 0;
            ctx.C = _i209 < _i207;
            ctx.V = (int)((_i207 ^ _i209) & (_i208 ^ _i209)) < 0;
            // Copying R0 to R4 keeps the first call's result while R0 also passes that same value
            // on to FUN_02026E04.
            ctx.R4 = _i209;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x22835D9u;
            {
                Recomp.PushActiveCall(0x22835D8u);
                FUN_02026E04(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835D8u)) return;
        L_22835D8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x22835C0u, 4, true) + CPUTiming.FetchCycles(0x22835E0u, 2, true);
            ctx.R1 = 60u;
            // The pointer FUN_02026E04 returns gets 60 at offset 0 and 1 at offset 4, the offsets
            // the looping methods read as step and count; 60 is stored even when -60 was passed.
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint _i210 = ctx.R4;
            uint _i211 = 0u;
            uint _i212 = _i210 + _i211;
            ctx.N = (int)_i212 < 0;
            ctx.Z = _i212 == 0;
            ctx.C = _i212 < _i210;
            ctx.V = (int)((_i210 ^ _i212) & (_i211 ^ _i212)) < 0;
            // R0 is set back to the FUN_02026998 result, which is this method's return value.
            ctx.R0 = _i212;
            // pop { r4, pc }
            uint addr213 = ctx.R13;
            // Two words come back from R13: the saved R4 and the return address.
            ctx.R4 = Memory.Read32(addr213);
            uint _lr3 = Memory.Read32(addr213 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr213, 2, false);
            ctx.R13 = (uint)(addr213 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr3, (_lr3 & 1u) != 0);
            if ((_lr3 & ~1u) != __ret)
            {
                switch (_lr3 & ~1u)
                {
                    case 0x22835CC: goto L_22835CC;
                    case 0x22835CE: goto L_22835CE;
                }
                // The range covers 0x22835C2 up to 0x22835E3; in-range targets other than the two
                // labels raise JumpError, which reports 0x22835E2 as the jump site.
                if ((_lr3 & ~1u) - (0x22835C2u) < 34u) throw Recomp.JumpError("OV2_FUN_022835C0", 0x22835E2u, _lr3);
                var tailLr3 = ctx.R14; Recomp.IndirectJump(ctx, _lr3); Recomp.TailJump(ctx, tailLr3, __ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_lr3 & 1) << 5, 0xFF);
        }
        #pragma warning restore
        // --- OV2_FUN_022835C0 ---

        public static void OV2_FUN_022835E4(RecompContext ctx)
        {
            // Same shape as the method above with 36 in place of 60: R1 equal to 0 passes 36 to
            // FUN_02026998, any other value passes ~35, which is 0xFFFFFFDC or -36 as a signed
            // word.
            Recomp.NoteEntry(0x22835E4u);
            uint __ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x22835F0u)) goto L_22835F0;
                if (Recomp.TakePendingResume(0x22835F2u)) goto L_22835F2;
                if (Recomp.TakePendingResume(0x22835F6u)) goto L_22835F6;
                if (Recomp.TakePendingResume(0x22835FCu)) goto L_22835FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x22835E4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x22835E4u);
            // push { r4, lr }
            var _sp = ctx.R13;
            var addr = _sp - 8u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = (uint)(_sp - 8u);
            // cmp r1, #0
            uint _t214 = ctx.R1;
            uint _u215 = 0u;
            uint _cmpResult2 = _t214 - _u215;
            ctx.Z = _cmpResult2 == 0;
            ctx.C = _t214 >= _u215;
            ctx.V = (int)((_t214 ^ _u215) & (_t214 ^ _cmpResult2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22835F0u, true);
                goto L_22835F0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835E0u, 3, true);
            ctx.R0 = 35u;
            uint _i216;
            _i216 = ~ctx.R0;
            ctx.N = (int)_i216 < 0;
            ctx.Z = _i216 == 0;
            ctx.R0 = _i216;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x22835F2u, true);
            goto L_22835F2;
        L_22835F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835E0u, 1, true);
            uint _i217 = 36u;
            ctx.N = (int)_i217 < 0;
            ctx.Z = _i217 == 0;
            ctx.R0 = _i217;
        L_22835F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x22835F7u;
            {
                Recomp.PushActiveCall(0x22835F6u);
                FUN_02026998(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835F6u)) return;
        L_22835F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22835E0u, 3, true);
            uint _i218 = ctx.R0;
            uint _i219 = 0u;
            uint _i220 = _i218 + _i219;
            ctx.N = (int)_i220 < 0;
            ctx.Z = _i220 == 0;
            ctx.C = _i220 < _i218;
            ctx.V = (int)((_i218 ^ _i220) & (_i219 ^ _i220)) < 0;
            ctx.R4 = _i220;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x22835FDu;
            {
                Recomp.PushActiveCall(0x22835FCu);
                FUN_02026E04(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22835FCu)) return;
        L_22835FC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x22835E0u, 2, true) + CPUTiming.FetchCycles(0x2283600u, 4, true);
            // The pointer from FUN_02026E04 gets 36 at offset 0 and 1 at offset 4, whichever sign
            // was passed to FUN_02026998.
            ctx.R1 = 36u;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint _i221 = ctx.R4;
            uint _i222 = 0u;
            uint _i223 = _i221 + _i222;
            ctx.N = (int)_i223 < 0;
            ctx.Z = _i223 == 0;
            ctx.C = _i223 < _i221;
            ctx.V = (int)((_i221 ^ _i223) & (_i222 ^ _i223)) < 0;
            // The returned R0 is FUN_02026998's result, held in R4 across the FUN_02026E04 call.
            ctx.R0 = _i223;
            // pop { r4, pc }
            uint addr224 = ctx.R13;
            ctx.R4 = Memory.Read32(addr224);
            uint _lr4 = Memory.Read32(addr224 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr224, 2, false);
            ctx.R13 = (uint)(addr224 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr4, (_lr4 & 1u) != 0);
            if ((_lr4 & ~1u) != __ret)
            {
                switch (_lr4 & ~1u)
                {
                    case 0x22835F0: goto L_22835F0;
                    case 0x22835F2: goto L_22835F2;
                }
                // Addresses from 0x22835E6 up to 0x2283607 count as inside this method; any of
                // them other than the two labels raise JumpError.
                if ((_lr4 & ~1u) - (0x22835E6u) < 34u) throw Recomp.JumpError("OV2_FUN_022835E4", 0x2283606u, _lr4);
                // Targets outside the method go through IndirectJump and TailJump, as in the other
                // methods.
                var tailLr4 = ctx.R14; Recomp.IndirectJump(ctx, _lr4); Recomp.TailJump(ctx, tailLr4, __ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_lr4 & 1) << 5, 0xFF);
        }
        #pragma warning restore
        // --- OV2_FUN_022835E4 ---
    }
}
