/*
 * Runs the ARM9 Thumb routine at 0x020A7C34 in C#, with guest registers and flags in ctx, guest
 * memory reached through Memory and Loads, and cycle cost added to Scheduler.Cycles. It saves
 * R1–R7 and the return address in a 32-byte stack frame, calls FUN_020B0034, then passes that
 * result and the frame address to FUN_020A46E4. It then compares the frame's first word with
 * 0x08001000. On a match it calls FUN_020B0008, calls FUN_020A6210 for each index from 2 up to
 * FUN_020A532C's result, then calls FUN_020A5BA0, and returns R6 or, when that last call comes
 * back negative, R4 minus 1 after FUN_020A4174. On a mismatch it returns FUN_020A5B64's result.
 * Every call is wrapped in PushActiveCall/PopActiveCall with an unwind check, and a later entry
 * with a pending resume goes straight to the label after the matching call site.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0 (an object address, kept in R5 throughout) and ctx.R14 (the
        /// return address), and the result is left in ctx.R0. The method can also return early,
        /// without popping its frame, when a callee starts an unwind that no resume point here
        /// claims.
        /// </summary>
        public static void FUN_020A7C34(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A7C34U);
            // The entry return address with the Thumb bit cleared. Each of the three epilogues
            // compares its popped address with this value to tell a plain return from a jump
            // somewhere else.
            uint cpsrCheck = ctx.R14 & 0xFFFFFFFE;
            // A resuming entry jumps to the label just past the matching call site or branch
            // target, which skips the prologue. The frame pushed on the first entry must therefore
            // still be at R13, because the resumed code reads it and pops it.
            bool ex = LibRecomp.ARM9.Recomp.HasPendingResume;
            if (ex)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C3EU)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C48U)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C56U)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C62U)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C68U)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C72U)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C74U)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C88U)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C96U)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7C9EU)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CA4U)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CA8U)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CB4U)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CBAU)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CBEU)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CC6U)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7CCEU)) goto L16;
            }
            // Fetch cost for the first block comes first, and events that are due run before any
            // guest register or memory changes.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C20U, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A7C34U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A7C34U);
            // Pushes R1–R7 and then R14 as eight words, lowest register at the lowest address, and
            // lowers SP by 32; R0 is not saved. The saved-R1 and saved-R2 slots at SP and SP+4 are
            // read back later as working values.
            uint stackTop = ctx.R13;
            uint frame = stackTop - 32U;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 4, ctx.R2);
            Memory.Write32(frame + 8, ctx.R3);
            Memory.Write32(frame + 12, ctx.R4);
            Memory.Write32(frame + 16, ctx.R5);
            Memory.Write32(frame + 20, ctx.R6);
            Memory.Write32(frame + 24, ctx.R7);
            Memory.Write32(frame + 28, ctx.R14);
            // Gives back the amount SequentialSaving reports for eight consecutive stores, so the
            // burst is not charged as eight separate accesses.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 8, true);
            ctx.R13 = stackTop - 32;
            // ADDS R5, R0, #0 copies R0 and sets N and Z from it. With a zero addend C and V
            // always come out false, and the same pattern recurs below wherever a register is
            // copied with flags.
            uint lhs0 = ctx.R0;
            uint rhs0 = 0U;
            uint res0 = unchecked(lhs0 + rhs0);
            ctx.N = (int)res0 < 0;
            ctx.Z = res0 == 0;
            ctx.C = res0 < lhs0;
            ctx.V = (int)((lhs0 ^ res0) & (rhs0 ^ res0)) < 0;
            ctx.R5 = res0;
            // The second argument to FUN_020B0034 is the word at offset 40 of the object in R5.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0034U, true);
            // The return address is the call site with bit 0 set to mark Thumb. PushActiveCall
            // records the call site so that an unwind can find its way back to this point.
            ctx.R14 = 0x020A7C3FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C3EU);
            Funcs.FUN_020B0034(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began an unwind, TryResumeAt decides whether execution resumes here;
            // otherwise this method returns at once, leaving its frame on the guest stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C3EU)) return;
            }
        L0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C20U, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C40U, 4, true);
            // R4 keeps the frame address for the mismatch exit at L15. FUN_020A46E4 gets the frame
            // address in R0 and FUN_020B0034's result in R1.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            uint lhs1 = ctx.R4;
            uint rhs1 = 0U;
            uint res1 = unchecked(lhs1 + rhs1);
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < lhs1;
            ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
            ctx.R0 = res1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A46E4U, true);
            ctx.R14 = 0x020A7C49U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C48U);
            Funcs.FUN_020A46E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C48U)) return;
            }
        L1:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C40U, 4, true);
            // Reads the frame's first word after FUN_020A46E4 was handed the frame's address, and
            // loads the comparison constant from the literal at 0x020A7CD4. Only Z is computed
            // because the code tests nothing but equality.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A7CD4U);
            ctx.R0 = 0x08001000U;
            uint cmpResult = ctx.R1 - ctx.R0;
            ctx.Z = cmpResult == 0;
            // A mismatch skips the whole main path and goes to L14, which returns FUN_020A5B64's
            // result.
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7CBEU, true);
                goto L14;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C40U, 3, true);
            // FUN_020A532C gets the object in R5, and its result, moved to R6 at L2, sets the loop
            // bound.
            uint lhs2 = ctx.R5;
            uint rhs2 = 0U;
            uint res2 = unchecked(lhs2 + rhs2);
            ctx.N = (int)res2 < 0;
            ctx.Z = res2 == 0;
            ctx.C = res2 < lhs2;
            ctx.V = (int)((lhs2 ^ res2) & (rhs2 ^ res2)) < 0;
            ctx.R0 = res2;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532CU, true);
            ctx.R14 = 0x020A7C57U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C56U);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C56U)) return;
            }
        L2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C40U, 5, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 1, true);
            // R0 becomes the word at SP+4 and R1 that word plus 0x30. For example, 0x02200000
            // gives the pair 0x02200000 and 0x02200030.
            ctx.R6 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R0;
            uint lhs3 = ctx.R1;
            uint rhs3 = 0x30U;
            uint res3 = unchecked(lhs3 + rhs3);
            ctx.N = (int)res3 < 0;
            ctx.Z = res3 == 0;
            ctx.C = res3 < lhs3;
            ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
            ctx.R1 = res3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0008U, true);
            ctx.R14 = 0x020A7C63U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C62U);
            Funcs.FUN_020B0008(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C62U)) return;
            }
        L3:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 3, true);
            // Loop setup: the index R4 starts at 2, the limit R7 is R6 + 1, and entry goes to the
            // test at L6. The body therefore runs for R4 = 2 through R6: R6 = 4 gives three calls,
            // and an R6 of 1 or less gives none.
            ctx.R4 = 2;
            ctx.R7 = ctx.R6 + 1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7C74U, true);
            goto L6;
        L4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 5, true);
            // L4 is the loop's back edge, so due events are handled once on every pass.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A7C68U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A7C68U);
            // Each pass calls FUN_020A6210 with the SP+4 word, the object and the current index.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R5;
            uint lhs4 = ctx.R4;
            uint rhs4 = 0U;
            uint res4 = unchecked(lhs4 + rhs4);
            ctx.N = (int)res4 < 0;
            ctx.Z = res4 == 0;
            ctx.C = res4 < lhs4;
            ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;
            ctx.R2 = res4;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A6210U, true);
            ctx.R14 = 0x020A7C73U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C72U);
            Funcs.FUN_020A6210(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C72U)) return;
            }
        L5:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 2, true);
            // CMP R4, R7 then BLT, where N != V means signed less-than. With R7 = 0x80000000, the
            // difference 0x80000002 has N set and V set, so the loop does not run.
            uint lhs5 = ctx.R4;
            uint rhs5 = ctx.R7;
            uint res5 = unchecked(lhs5 - rhs5);
            ctx.N = (int)res5 < 0;
            ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ res5)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7C68U, true);
                goto L4;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C60U, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C80U, 4, true);
            // Calls FUN_020A5BA0 with the SP+4 word, R6's value, 1 and 0. Before the call, R6 is
            // reset to 1, the normal path's return value, and R4 to 0, the base of the error
            // return; MOVS R4, #0 leaves Z set and N clear.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            uint lhs6 = ctx.R6;
            uint rhs6 = 0U;
            uint res6 = unchecked(lhs6 + rhs6);
            ctx.C = res6 < lhs6;
            ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
            ctx.R1 = res6;
            ctx.R2 = 1;
            ctx.R3 = 0;
            ctx.R6 = 1;
            uint zero = 0U;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R4 = zero;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5BA0U, true);
            ctx.R14 = 0x020A7C89U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C88U);
            Funcs.FUN_020A5BA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C88U)) return;
            }
        L7:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C80U, 2, true);
            // CMP R0, #0 then BLT: a negative result from FUN_020A5BA0 branches to the cleanup at
            // L11.
            uint lhs7 = ctx.R0;
            uint rhs7 = 0U;
            uint res7 = unchecked(lhs7 - rhs7);
            ctx.N = (int)res7 < 0;
            ctx.V = (int)((lhs7 ^ rhs7) & (lhs7 ^ res7)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7CA8U, true);
                goto L11;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C80U, 5, true);
            // On a non-negative result, FUN_020A6210 is called with the object first and the SP+4
            // word second, which is the reverse of the loop's order. The third argument is R4 - 1,
            // which is 0xFFFFFFFF while R4 is still 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5;
            uint lhs8 = ctx.R4;
            uint rhs8 = 1U;
            uint res8 = unchecked(lhs8 - rhs8);
            ctx.N = (int)res8 < 0;
            ctx.Z = res8 == 0;
            ctx.C = lhs8 >= rhs8;
            ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;
            ctx.R2 = res8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A6210U, true);
            ctx.R14 = 0x020A7C97U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C96U);
            Funcs.FUN_020A6210(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C96U)) return;
            }
        L8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C80U, 4, true);
            // FUN_020A5368 gets the SP+4 word and R6, which was set to 1 before FUN_020A5BA0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            uint lhs9 = ctx.R6;
            uint rhs9 = 0U;
            uint res9 = unchecked(lhs9 + rhs9);
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.C = res9 < lhs9;
            ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
            ctx.R1 = res9;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5368U, true);
            ctx.R14 = 0x020A7C9FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7C9EU);
            Funcs.FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7C9EU)) return;
            }
        L9:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7C80U, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 2, true);
            // The frame address goes to FUN_020A414C; each of the three exits makes this call just
            // before popping.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414CU, true);
            ctx.R14 = 0x020A7CA5U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7CA4U);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7CA4U)) return;
            }
        L10:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 2, true);
            // The return value for this path is R6, copied into R0 with flags.
            uint lhs10 = ctx.R6;
            uint rhs10 = 0U;
            uint res10 = unchecked(lhs10 + rhs10);
            ctx.N = (int)res10 < 0;
            ctx.Z = res10 == 0;
            ctx.C = res10 < lhs10;
            ctx.V = (int)((lhs10 ^ res10) & (rhs10 ^ res10)) < 0;
            ctx.R0 = res10;
            // Pops R1–R7 and the return address in the order they were pushed, then raises SP by
            // 32 to undo the prologue.
            uint popSp = ctx.R13;
            uint popBase = popSp;
            ctx.R1 = Memory.Read32(popBase);
            ctx.R2 = Memory.Read32(popBase + 4);
            ctx.R3 = Memory.Read32(popBase + 8);
            ctx.R4 = Memory.Read32(popBase + 12);
            ctx.R5 = Memory.Read32(popBase + 16);
            ctx.R6 = Memory.Read32(popBase + 20);
            ctx.R7 = Memory.Read32(popBase + 24);
            uint returnAddr = Memory.Read32(popBase + 28);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 8, false);
            ctx.R13 = popSp + 0x20;
            // The cost of the jump depends on whether the popped address has its Thumb bit set.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            // A popped address equal to the entry return address means a plain return to the
            // caller.
            if ((returnAddr & 0xFFFFFFFE) != cpsrCheck)
            {
                // A popped address that equals one of this function's own branch targets continues
                // at that label.
                switch (returnAddr & 0xFFFFFFFE)
                {
                    case 0x020A7C68U: goto L4;
                    case 0x020A7C74U: goto L6;
                    case 0x020A7CA8U: goto L11;
                    case 0x020A7CBEU: goto L14;
                    default: break;
                }
                // Any other address inside this function's code, from 0x020A7C36 up to but not
                // including 0x020A7CDC, has no label to jump to, so it raises JumpError naming
                // this pop site.
                if ((returnAddr & 0xFFFFFFFE) >= 0x020A7C36U && (returnAddr & 0xFFFFFFFE) < 0x020A7CDCU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7C34", 0x020A7CA6U, returnAddr);
                // Addresses outside the function are dispatched through IndirectJump, and TailJump
                // then receives R14 as it was before the dispatch together with the entry return
                // address.
                uint gotoIndirCheck = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, gotoIndirCheck, cpsrCheck);
            }
            // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address so
            // execution continues in the state that address names.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((returnAddr & (uint)1) << 5), 0xFF);
            return;
        L11:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 6, true);
            // Cleanup after a negative result: R5 moves 56 bytes further into the object and is
            // passed with the SP+4 word plus 56. For example, R5 = 0x02100000 gives R0 =
            // 0x02100038.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R5 = ctx.R5 + 56;
            ctx.R0 = ctx.R5;
            uint lhs11 = ctx.R1;
            uint rhs11 = 56U;
            uint res11 = unchecked(lhs11 + rhs11);
            ctx.N = (int)res11 < 0;
            ctx.Z = res11 == 0;
            ctx.C = res11 < lhs11;
            ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;
            ctx.R1 = res11;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4174U, true);
            ctx.R14 = 0x020A7CB5U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7CB4U);
            Funcs.FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7CB4U)) return;
            }
        L12:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 3, true);
            // The frame address again goes to FUN_020A414C, this time before the error return.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414CU, true);
            ctx.R14 = 0x020A7CBBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7CBAU);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7CBAU)) return;
            }
        L13:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 2, true);
            // Returns R4 - 1 with full SUBS flags. Since R4 was set to 0 before FUN_020A5BA0, the
            // result is 0xFFFFFFFF (-1), provided the callees left R4 unchanged.
            uint lhs12 = ctx.R4;
            uint rhs12 = 1U;
            uint res12 = unchecked(lhs12 - rhs12);
            ctx.N = (int)res12 < 0;
            ctx.Z = res12 == 0;
            ctx.C = lhs12 >= rhs12;
            ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ res12)) < 0;
            ctx.R0 = res12;
            // Same epilogue as the normal path; only the pop site passed to JumpError differs.
            uint popSp2 = ctx.R13;
            uint popBase2 = popSp2;
            ctx.R1 = Memory.Read32(popBase2);
            ctx.R2 = Memory.Read32(popBase2 + 4);
            ctx.R3 = Memory.Read32(popBase2 + 8);
            ctx.R4 = Memory.Read32(popBase2 + 12);
            ctx.R5 = Memory.Read32(popBase2 + 16);
            ctx.R6 = Memory.Read32(popBase2 + 20);
            ctx.R7 = Memory.Read32(popBase2 + 24);
            uint returnAddr2 = Memory.Read32(popBase2 + 28);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase2, 8, false);
            ctx.R13 = popSp2 + 0x20;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddr2, (returnAddr2 & 1) != 0);
            if ((returnAddr2 & 0xFFFFFFFE) != cpsrCheck)
            {
                switch (returnAddr2 & 0xFFFFFFFE)
                {
                    case 0x020A7C68U: goto L4;
                    case 0x020A7C74U: goto L6;
                    case 0x020A7CA8U: goto L11;
                    case 0x020A7CBEU: goto L14;
                    default: break;
                }
                if ((returnAddr2 & 0xFFFFFFFE) >= 0x020A7C36U && (returnAddr2 & 0xFFFFFFFE) < 0x020A7CDCU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7C34", 0x020A7CBCU, returnAddr2);
                uint gotoIndirCheck_2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, gotoIndirCheck_2, cpsrCheck);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((returnAddr2 & (uint)1) << 5), 0xFF);
            return;
        L14:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CA0U, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CC0U, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A7CD8U);
            ctx.R1 = 0x021094C7U;
            uint lhs13 = ctx.R5;
            uint rhs13 = 0U;
            uint res13 = unchecked(lhs13 + rhs13);
            ctx.N = (int)res13 < 0;
            ctx.Z = res13 == 0;
            ctx.C = res13 < lhs13;
            ctx.V = (int)((lhs13 ^ res13) & (rhs13 ^ res13)) < 0;
            ctx.R0 = res13;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B64U, true);
            ctx.R14 = 0x020A7CC7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7CC6U);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7CC6U)) return;
            }
        L15:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CC0U, 4, true);
            // FUN_020A5B64's result is kept in R5 because R0 is needed for the next argument.
            ctx.R5 = ctx.R0;
            // R4 still holds the frame address stored at L0, so FUN_020A414C gets the frame on
            // this path as well.
            uint lhs14 = ctx.R4;
            uint rhs14 = 0U;
            uint res14 = unchecked(lhs14 + rhs14);
            ctx.N = (int)res14 < 0;
            ctx.Z = res14 == 0;
            ctx.C = res14 < lhs14;
            ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;
            ctx.R0 = res14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414CU, true);
            ctx.R14 = 0x020A7CCFU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7CCEU);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7CCEU)) return;
            }
        L16:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7CC0U, 2, true);
            // This path returns FUN_020A5B64's result.
            uint lhs15 = ctx.R5;
            uint rhs15 = 0U;
            uint res15 = unchecked(lhs15 + rhs15);
            ctx.N = (int)res15 < 0;
            ctx.Z = res15 == 0;
            ctx.C = res15 < lhs15;
            ctx.V = (int)((lhs15 ^ res15) & (rhs15 ^ res15)) < 0;
            ctx.R0 = res15;
            // Third copy of the epilogue, reporting 0x020A7CD0 as its site in JumpError.
            uint popSp3 = ctx.R13;
            uint popBase3 = popSp3;
            ctx.R1 = Memory.Read32(popBase3);
            ctx.R2 = Memory.Read32(popBase3 + 4);
            ctx.R3 = Memory.Read32(popBase3 + 8);
            ctx.R4 = Memory.Read32(popBase3 + 12);
            ctx.R5 = Memory.Read32(popBase3 + 16);
            ctx.R6 = Memory.Read32(popBase3 + 20);
            ctx.R7 = Memory.Read32(popBase3 + 24);
            uint returnAddr3 = Memory.Read32(popBase3 + 28);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase3, 8, false);
            ctx.R13 = popSp3 + 0x20;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddr3, (returnAddr3 & 1) != 0);
            if ((returnAddr3 & 0xFFFFFFFE) != cpsrCheck)
            {
                switch (returnAddr3 & 0xFFFFFFFE)
                {
                    case 0x020A7C68U: goto L4;
                    case 0x020A7C74U: goto L6;
                    case 0x020A7CA8U: goto L11;
                    case 0x020A7CBEU: goto L14;
                    default: break;
                }
                if ((returnAddr3 & 0xFFFFFFFE) >= 0x020A7C36U && (returnAddr3 & 0xFFFFFFFE) < 0x020A7CDCU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7C34", 0x020A7CD0U, returnAddr3);
                uint gotoIndirCheck_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, gotoIndirCheck_3, cpsrCheck);
            }
            // This last exit has no return statement; the method simply ends after restoring the
            // Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((returnAddr3 & (uint)1) << 5), 0xFF);
        }
    }
}
