/*
 * Runs one ARM9 routine against the emulated machine state held in the RecompContext and the
 * shared memory and scheduler. It saves R3–R7 and R14 in a 24-byte stack frame and keeps the
 * incoming R0 as a base address. Relative to that base it sets fields and regions through a chain
 * of calls, then pops the frame and either returns or follows the popped address. Every call site
 * is bracketed by PushActiveCall/PopActiveCall and followed by a label. A pending resume taken at
 * entry can therefore jump straight to the label after the matching site, and an unwind that
 * cannot resume at a site makes the method return at once. Cycle costs accumulate in
 * Scheduler.Cycles as blocks run, with the register save and restore bursts refunding a
 * SequentialSaving amount.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R13 to have 24 writable bytes below it and R0 to hold the base that every field
        /// offset below is added to. R1 and R2 end up stored at base+12 and base+16. R14 on entry
        /// decides whether the end is a plain return.
        /// </summary>
        public static void FUN_020D5E54(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34430548u);
            // Bit 0 is cleared so the exit comparison matches a popped address with or without the
            // Thumb marker; for example, an entry R14 of 1001 and a popped 1000 compare equal.
            uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
            // On a resume, each call-site value is offered to TakePendingResume in order, and the
            // first one accepted selects the label just after that call, skipping the push and
            // every step before it. The code after the label then relies on the context registers
            // already holding what those steps would have set. If none is accepted, the method
            // runs from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430570u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430582u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430598u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430610u))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430686u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430700u))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430728u))
                {
                    goto L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430734u))
                {
                    goto L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430738u))
                {
                    goto L8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430744u))
                {
                    goto L9;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430752u))
                {
                    goto L10;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430756u))
                {
                    goto L11;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34430762u))
                {
                    goto L12;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430528u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430560u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34430548u);
            // Events are checked only here; the blocks after each call add cycles without a
            // further check.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34430548u);
            }
            uint stackPointer = ctx.R13;
            // R3–R7 and R14 go out as six words from the lowest address up, so R3 sits at the new
            // R13 and R14 at R13+20, the layout the pop at the end reads back.
            uint frameBase = stackPointer - 24;
            NTRModern.ARM9.Memory.Write32(frameBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frameBase + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frameBase + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frameBase + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frameBase + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 6, true);
            ctx.R13 = stackPointer - 24;
            // R5 keeps the base (incoming R0) and R7 keeps the incoming R1 across all the calls
            // below.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            // Overwrites the saved-R3 slot with the incoming R2. That slot is read back before the
            // field stores and, at the end, popped into R3, so R3 returns holding the incoming R2
            // rather than the incoming R3.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            // First call gets R0 = base+212, R1 = 0, R2 = 244. Each of the next three calls starts
            // at the previous start plus the previous R2: 212+244=456, 456+204=660, 660+408=1068.
            uint lhs0 = ctx.R0;
            uint rhs0 = 212u;
            uint sum0 = lhs0 + rhs0;
            // C is the unsigned carry out of the add, and V is set when both operands share a sign
            // the sum lacks. N and Z are left alone here; only the move below sets them.
            ctx.C = sum0 < lhs0;
            ctx.V = (int)(~(lhs0 ^ rhs0) & (lhs0 ^ sum0)) < 0;
            ctx.R0 = sum0;
            ctx.R1 = 0u;
            ctx.R4 = 244u;
            ctx.R2 = 244u;
            // R6 is set to 0 and keeps that value for the zero stores that follow the fourth call.
            uint movValue0 = 0u;
            ctx.N = (int)movValue0 < 0;
            ctx.Z = movValue0 == 0;
            ctx.R6 = movValue0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            // The return value is the call-site value plus one; bit 0 set marks a Thumb return,
            // the same bit tested on the popped address at exit.
            ctx.R14 = 34430571u;
            // The site value pushed here is the one TakePendingResume and TryResumeAt use to reach
            // L0.
            LibRecomp.ARM9.Recomp.PushActiveCall(34430570u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume at this site, the method returns without
            // popping the frame, leaving R13 24 below its entry value.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430570u))
            {
                return;
            }
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430560u, 6, true);
            // R4 becomes 244+212 = 456, the start offset for the second call.
            ctx.R4 = ctx.R4 + 212;
            uint lhs1 = ctx.R5;
            uint rhs1 = ctx.R4;
            uint sum1 = lhs1 + rhs1;
            ctx.C = sum1 < lhs1;
            ctx.V = (int)(~(lhs1 ^ rhs1) & (lhs1 ^ sum1)) < 0;
            ctx.R0 = sum1;
            ctx.R1 = 0u;
            uint movValue1 = 204u;
            ctx.N = (int)movValue1 < 0;
            ctx.Z = movValue1 == 0;
            ctx.R2 = movValue1;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34430583u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430582u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430582u))
            {
                return;
            }
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430560u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430592u, 3, true);
            ctx.R4 = 165u;
            // 165<<2 = 660 gives the third start offset, and 660-252 = 408 becomes R2 for this
            // call and the next.
            ctx.R4 = (ctx.R4 << 2) & 0xFFFFFFFFu;
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R4 = ctx.R4 - 252;
            ctx.R1 = 0u;
            // Adding zero sets all four flags as an ADDS would: C and V always end false, while N
            // and Z follow R4, and 408 makes both false.
            uint lhs2 = ctx.R4;
            uint rhs2 = 0u;
            uint sum2 = lhs2 + rhs2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < lhs2;
            ctx.V = (int)(~(lhs2 ^ rhs2) & (lhs2 ^ sum2)) < 0;
            ctx.R2 = sum2;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34430599u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430598u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430598u))
            {
                return;
            }
        L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430592u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34430768u);
            ctx.R0 = 1068u;
            ctx.R1 = 0u;
            // R0 = base+1068 while R2 stays 408 from R4. This relies on the callee leaving R4
            // unchanged, as the ARM procedure call standard requires of R4.
            ctx.R0 = ctx.R5 + ctx.R0;
            uint lhs3 = ctx.R4;
            uint rhs3 = 0u;
            uint sum3 = lhs3 + rhs3;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < lhs3;
            ctx.V = (int)(~(lhs3 ^ rhs3) & (lhs3 ^ sum3)) < 0;
            ctx.R2 = sum3;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34430611u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430610u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430610u))
            {
                return;
            }
        L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430592u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430624u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430656u, 15, true);
            // The halfword at base+172 is cleared, has bit 1 set, and then has bit 4 cleared, each
            // step by a fresh read and write; starting from 0 it ends as 2.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R4 = 62u;
            ctx.R1 = (ctx.R1 | ctx.R0) & 0xFFFFFFFFu;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, ctx.R7);
            ctx.R1 = ctx.R1 & ~ctx.R0 & 0xFFFFFFFFu;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Reads back the incoming R2 from the frame slot written at entry, for the store at
            // base+16.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // R6 is still 0, so these stores clear the halfword at +24, the bytes at +185 and
            // +187, the halfword at +26 and, below, the word at +1584.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 24, (ushort)ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 16, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 185;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 187;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R6);
            ctx.R0 = 99u;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 26, (ushort)ctx.R6);
            // 99<<4 = 1584, the offset of the word cleared next.
            ctx.R0 = ctx.R0 << 4;
            // 62<<6 = 3968; R4 keeps this value as the argument to FUN_02026998 and as R2 for the
            // following FUN_01FF98E8 call.
            ctx.R4 = ctx.R4 << 6;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            uint lhs4 = ctx.R4;
            uint rhs4 = 0u;
            uint sum4 = lhs4 + rhs4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < lhs4;
            ctx.V = (int)(~(lhs4 ^ rhs4) & (lhs4 ^ sum4)) < 0;
            ctx.R0 = sum4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34430687u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430686u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430686u))
            {
                return;
            }
        L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430656u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430688u, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 200;
            // The R0 that FUN_02026998 returns is stored at base+200 and also serves as R0 for the
            // next call, with R1 = 0 and R2 = 3968.
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = 0u;
            uint lhs5 = ctx.R4;
            uint rhs5 = 0u;
            uint sum5 = lhs5 + rhs5;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0;
            ctx.C = sum5 < lhs5;
            ctx.V = (int)(~(lhs5 ^ rhs5) & (lhs5 ^ sum5)) < 0;
            ctx.R2 = sum5;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34430701u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430700u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430700u))
            {
                return;
            }
        L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430688u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34430720u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 200;
            ctx.R1 = ctx.R5;
            // Loads the pointer stored at base+200 and writes 1 at its +16. R4 = 1 is kept to be
            // stored at base+4 at the end.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R4 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16, ctx.R4);
            ctx.R1 = ctx.R1 + 200;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 188;
            // FUN_01FF9A60 receives R0 = base+188, R1 = the pointer from base+200 plus 4, and R2 =
            // 6.
            uint lhs6 = ctx.R1;
            uint rhs6 = 4u;
            uint sum6 = lhs6 + rhs6;
            ctx.C = sum6 < lhs6;
            ctx.V = (int)(~(lhs6 ^ rhs6) & (lhs6 ^ sum6)) < 0;
            ctx.R1 = sum6;
            uint movValue2 = 6u;
            ctx.N = (int)movValue2 < 0;
            ctx.Z = movValue2 == 0;
            ctx.R2 = movValue2;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34430729u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430728u);
            Funcs.FUN_01FF9A60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430728u))
            {
                return;
            }
        L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430720u, 3, true);
            // The constant 4980 is loaded into R0 and charged as a word read of its literal; it is
            // the only register set before FUN_020D7C4C.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34430772u);
            ctx.R0 = 4980u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34438220u, true);
            ctx.R14 = 34430735u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430734u);
            Funcs.FUN_020D7C4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430734u))
            {
                return;
            }
        L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430720u, 2, true);
            // FUN_020D7E4C is entered with whatever registers the previous call left.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34438732u, true);
            ctx.R14 = 34430739u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430738u);
            Funcs.FUN_020D7E4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430738u))
            {
                return;
            }
        L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430720u, 3, true);
            // R0 = 3 for FUN_020D71F4; the move sets N and Z from 3, so both end false.
            uint movValue3 = 3u;
            ctx.N = (int)movValue3 < 0;
            ctx.Z = movValue3 == 0;
            ctx.R0 = movValue3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435572u, true);
            ctx.R14 = 34430745u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430744u);
            Funcs.FUN_020D71F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430744u))
            {
                return;
            }
        L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430720u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34430776u);
            // R0 = 3000 and R1 = 2500 for FUN_020D71C0, each charged as its own literal read.
            ctx.R0 = 3000u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34430780u);
            ctx.R1 = 2500u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435520u, true);
            ctx.R14 = 34430753u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430752u);
            Funcs.FUN_020D71C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430752u))
            {
                return;
            }
        L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430752u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436692u, true);
            ctx.R14 = 34430757u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430756u);
            Funcs.FUN_020D7654(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430756u))
            {
                return;
            }
        L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34430752u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34430784u);
            ctx.R0 = 34429829u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435596u, true);
            ctx.R14 = 34430763u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34430762u);
            Funcs.FUN_020D720C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34430762u))
            {
                return;
            }
        L12:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34430752u, 2, true);
            // Stores R4, still 1 if the callees preserved it, at base+4; this is the last field
            // write before the pop.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R4);
            uint savedStackPointer = ctx.R13;
            uint popBase = savedStackPointer;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16);
            // The R14 slot is read into poppedPc instead of a register, as a pop into PC would do.
            uint poppedPc = NTRModern.ARM9.Memory.Read32(popBase + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
            // R13 goes back up by 24 to its entry value.
            ctx.R13 = savedStackPointer + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
            // A popped address equal to the entry return is the normal path. Otherwise the popped
            // address is either rejected or followed as an indirect jump.
            if ((poppedPc & 0xFFFFFFFEu) != callerReturn)
            {
                // The unsigned subtraction wraps for addresses below 34430550, so one compare
                // checks both bounds. The window runs from 34430550 through 34430787 and holds
                // every call-site resume value above.
                if ((poppedPc & 0xFFFFFFFEu) - 34430550 < 238u)
                {
                    // A popped address inside that window raises the JumpError built for this
                    // method, reported at site 34430764.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5E54", 34430764u, poppedPc);
                }
                // R14 is still the value set before the last call (34430763) unless a callee
                // changed it. It goes to TailJump together with the entry return after the
                // indirect jump runs.
                uint returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedPc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, callerReturn);
            }
            // This sets only the Thumb bit (bit 5) of CPSR from bit 0 of the return address as it
            // stands after the last call, leaving the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((poppedPc & 1) << 5), 255);
        }
    }
}
