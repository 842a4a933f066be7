/*
 * Runs a Thumb-state routine against the register context ctx, charges each block's cost to the
 * scheduler's cycle counter, and lets due events run at entry and at the head of each polling
 * loop. It takes a base address in R0 and a value in R1. Two FUN_02030AB4 lookups with fixed
 * constants give two values. Unless either equals R4 - 1, it polls FUN_020308D4 with both until
 * both results are nonzero, then marks the block returned by FUN_020281F0 at offsets 0x13a, 0x124
 * and 0x128. It then calls FUN_020302FC, copies a flag into bit 2 of the halfword at base + 0x3c,
 * and spins until that halfword's bits let it continue; a zero saved R1 adds a teardown step
 * before returning. Every call site has a resume label, so a pending resume or an unwind can
 * re-enter the routine partway through.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R13 to have 0x30 free bytes below it: 0x18 for the saved registers plus a
        /// 16-byte local frame. R14 is the return address, and its bit 0 picks the Thumb state
        /// restored on exit.
        /// </summary>
        public static void FUN_020307A0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020307a0);

            // Bit 0 only carries the instruction-set state, so it is cleared here; the epilogue
            // compares the popped address against this value to decide on a plain return.
            uint returnAddress = ctx.R14 & ~1u;
            // On a pending resume the prologue is skipped and control continues at the first label
            // whose address TakePendingResume accepts, so R13 must already point at this routine's
            // local frame.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307ae))
                {
                    goto __resume_020307ae;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307b8))
                {
                    goto __resume_020307b8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307c4))
                {
                    goto __resume_020307c4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307d2))
                {
                    goto __resume_020307d2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307da))
                {
                    goto __resume_020307da;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307e4))
                {
                    goto __resume_020307e4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307ee))
                {
                    goto __resume_020307ee;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307f2))
                {
                    goto __resume_020307f2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307f4))
                {
                    goto __resume_020307f4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020307fc))
                {
                    goto __resume_020307fc;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203081a))
                {
                    goto __resume_0203081a;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203082e))
                {
                    goto __resume_0203082e;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030838))
                {
                    goto __resume_02030838;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030852))
                {
                    goto __resume_02030852;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203085a))
                {
                    goto __resume_0203085a;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030860))
                {
                    goto __resume_02030860;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030864))
                {
                    goto __resume_02030864;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203087c))
                {
                    goto __resume_0203087c;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030880))
                {
                    goto __resume_02030880;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030882))
                {
                    goto __resume_02030882;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02030898))
                {
                    goto __resume_02030898;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203089e))
                {
                    goto __resume_0203089e;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020308be))
                {
                    goto __resume_020308be;
                }
            }
            // Charges fetch cycles for the seven-instruction entry block, then runs any scheduler
            // event already due before the block's work begins.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307a0, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020307a0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020307a0);
            // Saves R3–R7 and R14 in a 0x18-byte block below R13, lowest register lowest, matching
            // the layout the epilogue reads back; e.g. R13 = 0x02100000 puts R3 at 0x020FFFE8 and
            // R14 at 0x020FFFFC.
            uint __saveRegUpper0 = ctx.R13;
            uint __frame_addr0 = __saveRegUpper0 - 0x18u;
            Write32(__frame_addr0, ctx.R3);
            Write32(__frame_addr0 + 4u, ctx.R4);
            Write32(__frame_addr0 + 8u, ctx.R5);
            Write32(__frame_addr0 + 12u, ctx.R6);
            Write32(__frame_addr0 + 16u, ctx.R7);
            Write32(__frame_addr0 + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__frame_addr0, 6, true);
            ctx.R13 = __saveRegUpper0 - 0x18u;
            // Opens a 16-byte local frame: [sp+0] and [sp+4] take values for FUN_020302FC, [sp+8]
            // keeps the incoming R1 for the final check, and [sp+0xc] keeps the first lookup
            // result.
            ctx.R13 = ctx.R13 - 16;
            Write32(ctx.R13 + 0x8, ctx.R1);
            // Charges a word-read cost at 0x020308c4 and sets R1 to the fixed constant directly;
            // the same pair recurs before each constant load below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020308c4);
            ctx.R1 = 0x020fb03eu;
            { uint __A = ctx.R0; uint __B = 0u; uint __R = __A + __B; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.C = __R < __A; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R5 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030ab4, true);
            // R14 gets the call site plus one, a Thumb-state return address. PushActiveCall and
            // PopActiveCall bracket the call with the call-site address, and if IsUnwinding is set
            // afterwards the routine returns unless TryResumeAt accepts that same site; each
            // direct call below follows this pattern.
            ctx.R14 = 0x020307af;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307ae);
            // First lookup: R0 is the incoming base, also kept in R5 for later calls, and R1 is
            // the first constant.
            Funcs.FUN_02030AB4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307ae)) { return; }
        // Labels named by a call-site address are reached by falling through after the call and
        // also from the resume dispatch at entry, so the code after them relies only on registers
        // and the stack frame.
        __resume_020307ae:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307a0, 5, true);
            // Kept in the local frame because every later call is set up by overwriting R0–R3.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020308c8);
            ctx.R1 = 0x020fb047u;
            { uint __A = ctx.R5; uint __B = 0u; uint __R = __A + __B; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.C = __R < __A; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R0 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030ab4, true);
            ctx.R14 = 0x020307b9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307b8);
            // Second lookup with the same base and the second constant; its result moves to R7.
            Funcs.FUN_02030AB4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307b8)) { return; }
        __resume_020307b8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307a0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307c0, 2, true);
            ctx.R7 = ctx.R0;
            { uint __A = ctx.R5; uint __B = 0u; uint __R = __A + __B; ctx.C = __R < __A; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R0 = __R; }
            ctx.R1 = 0u;
            { uint __R = 0u; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.R4 = __R; }
            // FUN_0202F660 gets the base in R0 and R1 = 0; R4 is zeroed just before, and the
            // comparisons below test against R4 - 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202f660, true);
            ctx.R14 = 0x020307c5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307c4);
            Funcs.FUN_0202F660(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307c4)) { return; }
        __resume_020307c4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307c0, 4, true);
            // Reloads the first lookup result from [sp+0xc].
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xc);
            // R1 = R4 - 1, which is 0xFFFFFFFF when R4 still holds the 0 set before the call; a
            // first result equal to it sends control straight to the epilogue.
            ctx.R1 = ctx.R4 - 1u;
            var __sub_A = ctx.R0; var __sub_B = ctx.R1; var __sub_R = __sub_A - __sub_B; ctx.N = (int)__sub_R < 0; ctx.Z = __sub_R == 0; ctx.C = __sub_A >= __sub_B; ctx.V = ((int)((__sub_A ^ __sub_B) & (__sub_A ^ __sub_R))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020308be, true);
                goto __resume_020308be;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307c0, 3, true);
            ctx.R0 = ctx.R1;
            // The same test for the second result in R7: a match also ends the routine, so the
            // code below runs only when both results differ from R4 - 1.
            var __gtu_A = ctx.R7; var __gtu_B = ctx.R0; var __gtu_R = __gtu_A - __gtu_B; ctx.N = (int)__gtu_R < 0; ctx.Z = __gtu_R == 0; ctx.C = __gtu_A >= __gtu_B; ctx.V = ((int)((__gtu_A ^ __gtu_B) & (__gtu_A ^ __gtu_R))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020308be, true);
                goto __resume_020308be;
            }
        // Head of the first polling loop: both lookup results are passed to FUN_020308D4 until
        // both calls return nonzero, with FUN_020249A8 called between attempts.
        __resume_020307d2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307c0, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020307d2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020307d2);
            // First poll: R0 = base, R1 = first lookup result; its answer goes to R4.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xc);
            { uint __A = ctx.R5; uint __B = 0u; uint __R = __A + __B; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.C = __R < __A; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R0 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020308d4, true);
            ctx.R14 = 0x020307db;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307da);
            Funcs.FUN_020308D4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307da)) { return; }
        __resume_020307da:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307c0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 2, true);
            ctx.R4 = ctx.R0;
            // Second poll: R0 = base, R1 = second lookup result from R7; its answer goes to R6.
            ctx.R0 = ctx.R5;
            { uint __A = ctx.R7; uint __B = 0u; uint __R = __A + __B; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.C = __R < __A; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R1 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020308d4, true);
            ctx.R14 = 0x020307e5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307e4);
            Funcs.FUN_020308D4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307e4)) { return; }
        __resume_020307e4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 3, true);
            ctx.R6 = ctx.R0;
            // R4 == 0 goes to the FUN_020249A8 call without testing R6. A nonzero R4 with nonzero
            // R6 leaves the loop, while R6 == 0 also falls into that call; e.g. R4 = 5, R6 = 0
            // polls again, and R4 = 5, R6 = 7 goes on to 0x020307f4.
            var __sub_A_2 = ctx.R4; var __sub_B_2 = 0u; var __sub_R_2 = __sub_A_2 - __sub_B_2; ctx.N = (int)__sub_R_2 < 0; ctx.Z = __sub_R_2 == 0; ctx.C = __sub_A_2 >= __sub_B_2; ctx.V = ((int)((__sub_A_2 ^ __sub_B_2) & (__sub_A_2 ^ __sub_R_2))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020307ee, true);
                goto __resume_020307ee;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 2, true);
            var __gtu_A_2 = ctx.R6; var __gtu_B_2 = 0u; var __gtu_R_2 = __gtu_A_2 - __gtu_B_2; ctx.N = (int)__gtu_R_2 < 0; ctx.Z = __gtu_R_2 == 0; ctx.C = __gtu_A_2 >= __gtu_B_2; ctx.V = ((int)((__gtu_A_2 ^ __gtu_B_2) & (__gtu_A_2 ^ __gtu_R_2))) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020307f4, true);
                goto __resume_020307f4;
            }
        // Calls FUN_020249A8 with whatever R0–R3 hold, then jumps back to the loop head, which
        // reruns both polls.
        __resume_020307ee:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x020307f3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307f2);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307f2)) { return; }
        __resume_020307f2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020307d2, true);
            goto __resume_020307d2;
        __resume_020307f4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 4, true);
            // FUN_020281F0 is called with R0 = 0, and its result becomes the base for the writes
            // below; R7 is zeroed here and is later stored at [sp+0].
            ctx.R0 = 0u;
            { uint __R = 0u; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.R7 = __R; }
            // This call is charged as an ARM-state jump (false), unlike the Thumb-state calls
            // elsewhere.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020281f0, false);
            ctx.R14 = 0x020307fd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020307fc);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020307fc)) { return; }
        __resume_020307fc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020307e0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030800, 13, true);
            ctx.R3 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020308cc);
            // Sets bit 1 of the halfword at result + 0x13a and keeps its other bits; e.g. 0x0004
            // becomes 0x0006.
            ctx.R1 = 0x13au;
            ctx.R0 = 0x2u;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + ctx.R1);
            // Both poll results are advanced by 0x24 before storing: R6 + 0x24 goes to offset
            // 0x13a - 22 = 0x124, and R4 + 0x24 goes to 0x13a - 0x12 = 0x128.
            ctx.R6 = ctx.R6 + 0x24;
            ctx.R4 = ctx.R4 + 0x24;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R3 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 - 22u;
            Write32(ctx.R3 + ctx.R0, ctx.R6);
            var __sub_A_3 = ctx.R1; var __sub_B_3 = 0x12u; var __sub_R_3 = __sub_A_3 - __sub_B_3; ctx.N = (int)__sub_R_3 < 0; ctx.Z = __sub_R_3 == 0; ctx.C = __sub_A_3 >= __sub_B_3; ctx.V = ((int)((__sub_A_3 ^ __sub_B_3) & (__sub_A_3 ^ __sub_R_3))) < 0; ctx.R1 = __sub_R_3;
            Write32(ctx.R3 + ctx.R1, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x0203081b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203081a);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203081a)) { return; }
        __resume_0203081a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030800, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030820, 7, true);
            // Sets up FUN_020302FC with R0 = base + 0x18, R1 = R2 = 0 and R3 = 1 << 12 = 0x1000.
            // R7 and R4 (= 1) go in the first two local-frame words, the stack argument slots past
            // R0–R3 under the ARM calling convention.
            ctx.R4 = 1u;
            ctx.R0 = ctx.R5;
            { uint __val = ctx.R7; Write32(ctx.R13 + 0x0, __val); }
            { uint __A = ctx.R0; uint __B = 0x18u; uint __R = __A + __B; ctx.V = ((int)((__A ^ __R) & (__B ^ __R))) < 0; ctx.R0 = __R; }
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            { uint __R = ctx.R4 << 12; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.C = (ctx.R4 & 1048576u) != 0; ctx.R3 = __R; }
            { uint __val = ctx.R4; Write32(ctx.R13 + 0x4, __val); }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020302fc, true);
            ctx.R14 = 0x0203082f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203082e);
            Funcs.FUN_020302FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203082e)) { return; }
        __resume_0203082e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030820, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020308d0);
            // Reads the word at 0x020fb000 + 8. If it is nonzero, R4 keeps its value (set to 1
            // before the call); if it is zero, R4 takes R7 (zeroed earlier). Bit 0 of R4 is the
            // flag written next.
            ctx.R0 = 0x020fb000u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x8u);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030838, true);
                goto __resume_02030838;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030820, 1, true);
            ctx.R4 = ctx.R7;
        __resume_02030838:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030820, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030840, 9, true);
            // Copies bit 0 of R4 into bit 2 of the halfword at base + 0x18 + 0x24 = base + 0x3c
            // and keeps its other bits. The low 16 bits of R4 are shifted left 31 then right 29,
            // so R4 = 1 gives 4 and an even R4 gives 0; e.g. 0x0009 becomes 0x000D with R4 = 1 and
            // stays 0x0009 with R4 = 0.
            ctx.R1 = ctx.R5;
            var __A_2 = ctx.R1; var __B_4 = 0x18u; var __R_4 = __A_2 + __B_4; ctx.V = ((int)((__A_2 ^ __R_4) & (__B_4 ^ __R_4))) < 0; ctx.R1 = __R_4;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x24u);
            ctx.R2 = 0x4u;
            ctx.R0 = ctx.R0 & ~((uint)ctx.R2);
            var __lsbits_R_6 = (uint)(ctx.R4 << 16) >> 16; ctx.R2 = __lsbits_R_6;
            ctx.R2 = (uint)(ctx.R2 << 31);
            var __lshr_R_7 = ctx.R2; ctx.R2 = __lshr_R_7 >> 29; ctx.C = (__lshr_R_7 & 0x10000000) != 0; ctx.R2 = (uint)(ctx.R2);
            var __oramt_R_9 = (uint)(ctx.R0); ctx.R0 = __oramt_R_9 | ((uint)ctx.R2);
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0) == 0;
            { uint __val = ctx.R0; Write16(ctx.R1 + 0x24, (ushort)__val); }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x02030853;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02030852);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02030852)) { return; }
        __resume_02030852:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030840, 4, true);
            // FUN_02024730 gets R0 = 8 and R1 = 3; the teardown later calls FUN_02024700 with the
            // same pair plus R2 = 0.
            ctx.R0 = 0x8u;
            { uint __R = 0x3u; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.R1 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02024730, true);
            ctx.R14 = 0x0203085b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203085a);
            Funcs.FUN_02024730(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203085a)) { return; }
        __resume_0203085a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030840, 3, true);
            // Fixed values picked by the bit tests below: R4 (1) means continue, R6 (0) means poll
            // again.
            ctx.R6 = 0x0;
            ctx.R4 = 0x1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030864, true);
            goto __resume_02030864;
        // Head of the second polling loop; only passes after the first one call FUN_020249A8
        // before re-reading the halfword at base + 0x3c.
        __resume_02030860:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030860, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02030860);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02030860);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x02030865;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02030864);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02030864)) { return; }
        __resume_02030864:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030860, 5, true);
            // Tests bits of the halfword by shifting each to bit 31 and back to bit 0. Bit 3 or
            // bit 2 set selects R4; otherwise bit 0 set selects R6 and bit 0 clear selects R4.
            // E.g. 0x0001 selects 0 and loops again, while 0x0000, 0x0004 and 0x0008 select 1 and
            // leave.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x3cu);
            ctx.R0 = (uint)(ctx.R1 << 28);
            ctx.R0 = (uint)(ctx.R0 >> 31);
            var __eq_R_100 = (ctx.R0 - 1u); ctx.Z = __eq_R_100 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203087c, true);
                goto __resume_0203087c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030860, 4, true);
            ctx.R0 = (uint)(ctx.R1 << 29);
            ctx.R0 = (uint)(ctx.R0 >> 31);
            var __eq_R_106 = (ctx.R0 - 1u); ctx.Z = __eq_R_106 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203087c, true);
                goto __resume_0203087c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030860, 3, true);
            ctx.R0 = (uint)(ctx.R1 << 31);
            ctx.R0 = (uint)(ctx.R0 >> 31);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030880, true);
                goto __resume_02030880;
            }
        __resume_0203087c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030860, 2, true);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030882, true);
            goto __resume_02030882;
        __resume_02030880:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 1, true);
            ctx.R0 = ctx.R6;
        // A zero selection repeats the loop; any other value goes on to the final check.
        __resume_02030882:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 2, true);
            { uint __cmp_A_2 = ctx.R0; uint __cmp_B_2 = 0x0u; uint __cmp_R_2 = __cmp_A_2 - __cmp_B_2; ctx.N = (int)__cmp_R_2 < 0; ctx.Z = __cmp_R_2 == 0u; ctx.C = __cmp_A_2 >= __cmp_B_2; ctx.V = ((int)((__cmp_A_2 ^ __cmp_B_2) & (__cmp_A_2 ^ __cmp_R_2))) < 0; }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030860, true);
                goto __resume_02030860;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 3, true);
            // The incoming R1, saved at [sp+8] on entry, decides the ending: nonzero returns
            // straight away, zero runs the teardown below first.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x8u);
            { uint __cmp_A_3 = ctx.R0; uint __cmp_B_3 = 0x0u; uint __cmp_R_3 = __cmp_A_3 - __cmp_B_3; ctx.N = (int)__cmp_R_3 < 0; ctx.Z = __cmp_R_3 == 0u; ctx.C = __cmp_A_3 >= __cmp_B_3; ctx.V = ((int)((__cmp_A_3 ^ __cmp_B_3) & (__cmp_A_3 ^ __cmp_R_3))) < 0; }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020308be, true);
                goto __resume_020308be;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 6, true);
            // Zeroes R4 before the call; that register is the value the teardown writes into the
            // block below.
            ctx.R0 = 0x8u;
            ctx.R1 = 0x3u;
            ctx.R2 = 0x0u;
            { uint __R = 0x0u; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.R4 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x02030899;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02030898);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02030898)) { return; }
        __resume_02030898:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 3, true);
            { uint __R = 0x0u; ctx.N = (int)__R < 0; ctx.Z = __R == 0u; ctx.R0 = __R; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020281f0, false);
            ctx.R14 = 0x0203089f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203089e);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203089e)) { return; }
        __resume_0203089e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02030880, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020308a0, 15, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020308cc);
            // Clears bit 1 of the halfword at result + 0x13a, the bit the setup path sets after
            // its own FUN_020281F0 call; e.g. 0x0006 becomes 0x0004.
            ctx.R2 = 0x13au;
            ctx.R1 = 0x2u;
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
            ctx.R3 = ctx.R3 & ~((uint)ctx.R1);
            ctx.R1 = ctx.R2;
            { uint __val = ctx.R3; Write16(ctx.R0 + ctx.R2, (ushort)__val); }
            // Writes R4 to offset 0x128, reads that word back and copies it to offset 0x13a - 0x16
            // = 0x124, so both words the setup path filled end up equal.
            ctx.R1 = ctx.R1 - 18u;
            { uint __val = ctx.R4; Write32(ctx.R0 + ctx.R1, __val); }
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 - 18u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            var __sub_A_4 = ctx.R2; var __sub_B_4 = 0x16u; var __sub_R_4 = __sub_A_4 - __sub_B_4; ctx.N = (int)__sub_R_4 < 0; ctx.Z = __sub_R_4 == 0; ctx.C = __sub_A_4 >= __sub_B_4; ctx.V = ((int)((__sub_A_4 ^ __sub_B_4) & (__sub_A_4 ^ __sub_R_4))) < 0; ctx.R2 = __sub_R_4;
            { uint __val = ctx.R1; Write32(ctx.R0 + ctx.R2, __val); }
            // Calls the function at offset 0xc of the table that the result's first word points
            // to, with R0 still the result. Bit 0 of that address sets the state JumpCycles
            // charges, and the unwind check resumes at the epilogue label 0x020308be.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0xcu);
            var __jump_Value_6 = ctx.R1;
            ctx.R14 = 0x020308bf;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__jump_Value_6, (__jump_Value_6 & 1) != 0);
            ctx.R14 = 0x020308bf;
            LibRecomp.ARM9.Recomp.LookupFunc(__jump_Value_6).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020308be)) { return; }
        // Epilogue: drops the 16-byte local frame, reloads R3–R7 and the saved R14 from the
        // prologue's layout, and moves R13 past that block.
        __resume_020308be:
            uint R14_Tmp;
            uint __jumpTarget;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020308a0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020308c0, 1, true);
                ctx.R13 = ctx.R13 + 16;
                uint __useRegFromAddr0 = ctx.R13;
                uint __addr0 = __useRegFromAddr0;
                ctx.R3 = Read32(__addr0);
                ctx.R4 = Read32(__addr0 + 4u);
                ctx.R5 = Read32(__addr0 + 8u);
                ctx.R6 = Read32(__addr0 + 12u);
                ctx.R7 = Read32(__addr0 + 16u);
                R14_Tmp = Read32(__addr0 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr0, 6, false);
                ctx.R13 = __useRegFromAddr0 + 0x18u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(R14_Tmp, (R14_Tmp & 1u) != 0u);
                // A saved address equal to the entry return address is a plain return, which only
                // needs the Thumb state restored.
                if ((R14_Tmp & ~1u) == returnAddress) goto final;
                __jumpTarget = R14_Tmp & ~1u;
                // A saved address equal to one of these labels continues there. 0x020308be matches
                // no case, so the loop condition reruns the pop for it.
                switch (__jumpTarget)
                {
                    case 0x020307d2u: goto __resume_020307d2;
                    case 0x020307eeu: goto __resume_020307ee;
                    case 0x020307f4u: goto __resume_020307f4;
                    case 0x02030838u: goto __resume_02030838;
                    case 0x02030860u: goto __resume_02030860;
                    case 0x02030864u: goto __resume_02030864;
                    case 0x0203087cu: goto __resume_0203087c;
                    case 0x02030880u: goto __resume_02030880;
                    case 0x02030882u: goto __resume_02030882;
                }
            } while (__jumpTarget == 0x020308beu);
            // Any other address inside the routine's range [0x020307a2, 0x020308d4) has no label
            // to land on and raises JumpError. Addresses outside it go to IndirectJump, and the
            // caller's return is then finished through TailJump.
            if ((R14_Tmp & ~1u) is >= 0x020307a2 and < 0x020308d4)
            {
                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020307A0), 0x020308c0u, R14_Tmp);
            }
            var __lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, R14_Tmp);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, returnAddress);
        // Masking with 0xffffffdf clears CPSR bit 5, the Thumb bit, which is then set from bit 0
        // of the popped address: an odd address restores Thumb state and an even one ARM state.
        final:
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((R14_Tmp & 1u) << 5), 255);
        }
    }
}
