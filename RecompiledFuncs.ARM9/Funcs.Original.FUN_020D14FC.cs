/*
 * Runs a Thumb routine on the register file in ctx and charges every fetch, load, store and branch
 * to Scheduler.Cycles; the routine looks after the word at offset 0x18 of the block at 0x0227AD78.
 * It saves R4–R6 and LR, then builds a 16-byte frame holding FUN_020A532C's result and the
 * incoming R0. It calls FUN_02032D04 twice on that frame to get a flag in R6 and a count in R5. If
 * the +0x18 word is zero, it is filled from FUN_020D14D8 and FUN_020D11F4. One of two paths then
 * calls FUN_020249A8 R5 times, and the R6-zero path also runs FUN_0202489C and FUN_020D14B0 and
 * clears the word. Each call records its return site so an unwind can re-enter at the matching
 * label, and R0 comes back 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects ctx.R14 to hold the caller's return address, with bit 0 as the Thumb flag; that
        /// bit of the popped address is carried into CPSR on exit.
        /// </summary>
        public static void FUN_020D14FC(RecompContext ctx)
        {
            // 34411772 is 0x020D14FC, the function's own start address; the other decimal
            // constants below are also code addresses, e.g. 34411784 is 0x020D1508.
            LibRecomp.ARM9.Recomp.NoteEntry(34411772u);
            // The return address with the Thumb bit masked off; the epilogue compares the popped
            // PC against it to tell a plain return from any other jump, so LR 0x02001235 gives
            // 0x02001234.
            uint imodedst = ctx.R14 & 0xFFFFFFFEu;
            // When an earlier unwind left a resume point pending, the prologue is skipped and
            // execution continues at the label after the call whose return site matches. The
            // checks run in order and the first TakePendingResume that succeeds wins; if none
            // does, control falls through and runs from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411784u))
                    goto L_020D1508_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411804u))
                    goto L_020D151C_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411810u))
                    goto L_020D1522_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411818u))
                    goto L_020D152A_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411834u))
                    goto L_020D153A_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411844u))
                    goto L_020D1544_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411846u))
                    goto L_020D1546_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411860u))
                    goto L_020D1554_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411868u))
                    goto L_020D155C_8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411870u))
                    goto L_020D155E_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411874u))
                    goto L_020D1562_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411876u))
                    goto L_020D1564_11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411882u))
                    goto L_020D156A_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411888u))
                    goto L_020D1570_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411890u))
                    goto L_020D1572_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411894u))
                    goto L_020D1576_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411896u))
                    goto L_020D1578_16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411906u))
                    goto L_020D1582_17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411912u))
                    goto L_020D1588_18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34411916u))
                    goto L_020D158C_19;
            }
            // Charges fetch cycles for the entry block, then NoteBlock and, once Cycles reach
            // NextEvent, HandleEvents let the scheduler run before any guest state changes.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411744u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411776u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34411772u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34411772u);
            // Holds the immediate of each flag-setting move so N and Z can be taken from it.
            uint cnst;
            {
                /* STMDB sp! */
                uint isp = ctx.R13;
                // Pushes R4, R5, R6 and LR as four ascending words below SP, lowest address first;
                // the cycles SequentialSaving reports for the four-word burst are subtracted from
                // the charge.
                uint tmp = isp - 0x10;
                Memory.Write32(tmp + 0x0, ctx.R4);
                Memory.Write32(tmp + 0x4, ctx.R5);
                Memory.Write32(tmp + 0x8, ctx.R6);
                Memory.Write32(tmp + 0xC, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp, 4, true);
                ctx.R13 = isp - 0x10;
            }
            // Reserves the 16-byte local frame used by both FUN_02032D04 calls; the epilogue
            // releases it before popping the saved registers.
            ctx.R13 = ctx.R13 - 0x10;
            // R4 comes from a literal-pool word, so a word read is charged; this function does not
            // write R4 again before the epilogue, so every R4+0x18 access below hits the same
            // word.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34411924u);
            ctx.R4 = 0x0227AD78u;
            // Copies the incoming R0 to R5 with flag update; adding zero leaves the value
            // unchanged, so C and V always come out false, while N and Z follow the argument.
            uint lhs = ctx.R0;
            uint rhs = 0x0u;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = (uint)result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R5 = result;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084u, true);
            // Return address 0x020D1509 has bit 0 set to mark a Thumb return; PushActiveCall and
            // PopActiveCall bracket the call with the resume site 0x020D1508.
            ctx.R14 = 0x020D1509u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411784u);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the runtime is unwinding and TryResumeAt does not claim this return site, the
            // function returns at once without running its epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411784u)) return;
L_020D1508_0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411776u, 10, true);
            // Lays out the frame: [sp] and [sp+8] get FUN_020A532C's result, and [sp+4] and
            // [sp+0xC] get the incoming R0 kept in R5. FUN_02032D04 then runs with R0 = sp and R1
            // = 0.
            ctx.R1 = ctx.R13;
            Memory.Write32((ctx.R13 + 0x8), ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // This add of zero sets only C and V, both false; N and Z are settled by the move into
            // R6 below.
            lhs = ctx.R1;
            rhs = 0x0u;
            result = lhs + rhs;
            ctx.C = (uint)result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0x0u;
            Memory.Write32((ctx.R13 + 0xC), ctx.R5);
            Memory.Write32((ctx.R13 + 0x4), ctx.R5);
            cnst = 0x0u;
            ctx.N = (int)(cnst) < 0;
            ctx.Z = cnst == 0;
            // R6 starts at 0 and becomes 1 only if the first FUN_02032D04 call returns non-zero;
            // it selects the branch taken at 0x020D1546.
            ctx.R6 = cnst;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 0x020D151Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411804u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411804u)) return;
L_020D151C_1:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411776u, 2, true);
            // In a compare with 0, C is always true and V always false, so only Z decides; a zero
            // result branches straight to 0x020D1522 and skips R6 = 1.
            uint dsti = ctx.R0;
            uint dst = dsti;
            uint src = 0x0u;
            uint value = dst - src;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411810u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 1, true);
                ctx.R6 = 0x1u;
            }
L_020D1522_2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 4, true);
            // The second FUN_02032D04 call on the same frame passes R1 = 1; its result becomes the
            // loop count in R5.
            ctx.R0 = ctx.R13;
            cnst = 0x1u;
            ctx.N = (int)(cnst) < 0;
            ctx.Z = cnst == 0;
            ctx.R1 = cnst;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 0x020D152Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411818u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411818u)) return;
L_020D152A_3:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 4, true);
            ctx.R5 = ctx.R0;
            // If the word at R4+0x18 is already non-zero, the set-up calls are skipped and control
            // goes to 0x020D1546.
            ctx.R0 = Loads.Word((ctx.R4 + 0x18));
            dst = ctx.R0;
            src = 0x0u;
            value = dst - src;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411846u, true);
                goto L_020D1546_6;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 4, true);
            // FUN_020D14D8 runs with R0 = R1 = 0.
            ctx.R0 = 0x0u;
            cnst = 0x0u;
            ctx.N = (int)(cnst) < 0;
            ctx.Z = cnst == 0;
            ctx.R1 = cnst;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411736u, true);
            ctx.R14 = 0x020D153Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411834u);
            Funcs.FUN_020D14D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411834u)) return;
L_020D153A_4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 2, true);
            // A zero result from FUN_020D14D8 skips FUN_020D11F4 and leaves R0 = 0, so 0 is stored
            // at +0x18. Otherwise FUN_020D11F4 gets that result in R0 and 0x02113228 in R1, and
            // its own result is stored.
            dsti = ctx.R0;
            dst = dsti;
            src = 0x0u;
            value = dst - src;
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411844u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411808u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34411928u);
                ctx.R1 = 0x02113228u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34410996u, true);
                ctx.R14 = 0x020D1545u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34411844u);
                Funcs.FUN_020D11F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411844u)) return;
            }
L_020D1544_5:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 1, true);
            // Reached only when the +0x18 word was zero at 0x020D152A, so an existing non-zero
            // value is never overwritten here.
            Memory.Write32((ctx.R4 + 0x18), ctx.R0);
L_020D1546_6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 3, true);
            // R0 is reloaded after the compare, and the load leaves the flags alone, so Z still
            // reflects R6: R6 = 0 leads to 0x020D156A, non-zero continues below.
            dst = ctx.R6;
            src = 0x0u;
            value = dst - src;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            ctx.R0 = Loads.Word((ctx.R4 + 0x18));
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411882u, true);
                goto L_020D156A_12;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 4, true);
            // Non-zero R6 path: FUN_020247D8 gets the +0x18 word in R0, R1 = 1 and R2 = 0;
            // FUN_020D12EC then gets the reloaded word and the count from R5.
            ctx.R1 = 0x1u;
            cnst = 0x0u;
            ctx.N = (int)(cnst) < 0;
            ctx.Z = cnst == 0;
            ctx.R2 = cnst;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 0x020D1555u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411860u);
            Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411860u)) return;
L_020D1554_7:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 4, true);
            ctx.R0 = Loads.Word((ctx.R4 + 0x18));
            dst = ctx.R5;
            src = 0x0u;
            result = dst + src;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = (uint)result < dst;
            ctx.V = (int)((dst ^ result) & (src ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411244u, true);
            ctx.R14 = 0x020D155Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411868u);
            Funcs.FUN_020D12EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411868u)) return;
L_020D155C_8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411876u, true);
            goto L_020D1564_11;
// Loop body; it checks for due scheduler events on every pass before calling FUN_020249A8.
L_020D155E_9:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411840u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34411870u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34411870u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 0x020D1563u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411874u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411874u)) return;
L_020D1562_10:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 1, true);
            // Adding 0xFFFFFFFF wraps modulo 2^32, so it subtracts one: R5 = 3 becomes 2.
            ctx.R5 = ctx.R5 + 0xFFFFFFFFu;
L_020D1564_11:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 2, true);
            // R5 = 3 gives three FUN_020249A8 calls (3→2→1→0) before the exit to the epilogue;
            // this path leaves the +0x18 word set.
            dst = ctx.R5;
            src = 0x0u;
            value = dst - src;
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411870u, true);
                goto L_020D155E_9;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411916u, true);
            goto L_020D158C_19;
L_020D156A_12:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 3, true);
            dst = ctx.R5;
            src = 0x0u;
            result = dst + src;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = (uint)result < dst;
            ctx.V = (int)((dst ^ result) & (src ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411296u, true);
            ctx.R14 = 0x020D1571u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411888u);
            Funcs.FUN_020D1320(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411888u)) return;
L_020D1570_13:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411896u, true);
            goto L_020D1578_16;
// The same counted loop as at 0x020D155E, with its own event check at the loop head.
L_020D1572_14:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34411890u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34411890u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 0x020D1577u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411894u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411894u)) return;
L_020D1576_15:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 1, true);
            ctx.R5 = ctx.R5 + 0xFFFFFFFFu;
L_020D1578_16:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 2, true);
            dst = ctx.R5;
            src = 0x0u;
            value = dst - src;
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.C = dst >= src;
            ctx.V = (int)((dst ^ src) & (dst ^ value)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411890u, true);
                goto L_020D1572_14;
            }
            // After the loop the +0x18 word goes to FUN_0202489C and then FUN_020D14B0, and it is
            // reloaded before each call because the previous callee's result replaces R0.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411872u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411904u, 1, true);
            ctx.R0 = Loads.Word((ctx.R4 + 0x18));
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704092u, true);
            ctx.R14 = 0x020D1583u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411906u);
            Funcs.FUN_0202489C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411906u)) return;
L_020D1582_17:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411904u, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 0x18));
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411696u, true);
            ctx.R14 = 0x020D1589u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411912u);
            Funcs.FUN_020D14B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411912u)) return;
L_020D1588_18:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411904u, 2, true);
            // Clears the +0x18 word, so the next run rebuilds it through FUN_020D14D8.
            ctx.R0 = 0x0u;
            Memory.Write32((ctx.R4 + 0x18), ctx.R0);
L_020D158C_19:
            uint targAddr;
            // Epilogue: returns 0 in R0, drops the 16-byte frame, and pops R4–R6 plus the saved LR
            // as the new PC. The loop only repeats when the popped address is this epilogue's own
            // label.
            do
            {
                // The extra 1 cycle is charged on top of the block's fetch cost.
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34411904u, 3, true);
                cnst = 0x0u;
                ctx.N = (int)(cnst) < 0;
                ctx.Z = cnst == 0;
                ctx.R0 = cnst;
                ctx.R13 += 0x10;
                uint ldrnside = ctx.R13;
                uint ldrnaddr = ldrnside;
                ctx.R4 = Memory.Read32(ldrnaddr + 0);
                ctx.R5 = Memory.Read32(ldrnaddr + 4);
                ctx.R6 = Memory.Read32(ldrnaddr + 8);
                targAddr = Memory.Read32(ldrnaddr + 0xC);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ldrnaddr, 4, false);
                ctx.R13 = ldrnside + 0x10;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targAddr, (targAddr & 1) != 0);
                uint pcjumpdest = targAddr & 0xFFFFFFFEu;
                // A popped PC equal to the entry return address, with the Thumb bit ignored, is a
                // normal return.
                if (pcjumpdest == imodedst)
                    break;
                // A popped address that lands on one of this function's labels continues there;
                // 0x020D158C runs this epilogue again.
                switch (pcjumpdest)
                {
                    case 0x020D1522u: goto L_020D1522_2;
                    case 0x020D1544u: goto L_020D1544_5;
                    case 0x020D1546u: goto L_020D1546_6;
                    case 0x020D155Eu: goto L_020D155E_9;
                    case 0x020D1564u: goto L_020D1564_11;
                    case 0x020D156Au: goto L_020D156A_12;
                    case 0x020D1572u: goto L_020D1572_14;
                    case 0x020D1578u: goto L_020D1578_16;
                    case 0x020D158Cu: goto L_020D158C_19;
                    default:
                        {
                            // The unsigned subtraction lets one compare cover 0x020D14FE through
                            // 0x020D159B, because lower addresses wrap to large values. Any
                            // address in that range without a label throws JumpError; for example,
                            // 0x020D1510 gives 0x12, which is below 0x9E.
                            if (pcjumpdest - 0x020D14FEu < 0x9Eu)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D14FC", 0x020D1590u, targAddr);
                            // Any other target leaves the function: targAddr goes to IndirectJump,
                            // then TailJump gets the LR captured just before and the entry return
                            // address.
                            uint target = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, targAddr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, target, imodedst);
                            goto L_020D1590_exit;
                        }
                }
            } while (true);
L_020D1590_exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targAddr & 0x1u) << 5), 0xFF);
        }
    }
}
