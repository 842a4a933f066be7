/*
 * Two ARM7 Thumb routines run here on a shared register context, charging cycles to Scheduler and
 * using Memory for their stack frames. Whenever they make calls, both first call FUN_027E0228 with
 * R0 = 0x8000 and then FUN_027E0C60 with 134 in R0, a second value in R1, a buffer address in R2
 * and a count in R3. FUN_027E068C goes on only when its R0 input is non-negative and odd. It then
 * checks bit 1 of the halfword at the bottom of its frame, sets that bit if it is clear, and runs
 * a fixed chain of calls that pass the values 0, 16 and 80 along with frame buffers. Every call
 * site is tagged, so an unwind can leave a routine and a later entry can resume just after that
 * call. Each routine ends by popping its return address and then returning, jumping to one of its
 * own labels, or passing control to an outside target.
 */
using System;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM7.Loads;
using Scheduler = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Shifter = LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The input arrives in R0. R1 to R7 and R14 are saved in a 32-byte frame whose lowest
            /// words double as scratch buffers. On the full path FUN_027E0C60 is called three
            /// times, and the group FUN_027E065C, FUN_027E0668, FUN_027E0674, FUN_027E0680 runs
            /// three times. In those groups FUN_027E0668 gets R1 from R6 (set to 0), then 16, then
            /// 80.
            /// </summary>
            public static void FUN_027E068C(LibRecomp.RecompContext ctx)
            {
                // NoteEntry records the entry under this routine's address before anything else,
                // resumes included.
                LibRecomp.ARM7.Recomp.NoteEntry(41813644u);
                // This is the caller's return address with bit 0 cleared. At exit, a popped target
                // equal to it counts as a plain return, and any other target goes through the jump
                // dispatch.
                uint _jumpAddr = ctx.R14 & ~1u;
                // On re-entry after an unwind, the pending resume point selects the label just
                // after the matching call and skips the prologue. The code there then runs on
                // whatever SP, registers and frame contents ctx and memory hold, so these must be
                // as the unwind left them.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813676u)) goto L_027e068c_401;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813694u)) goto L_027e068c_41e;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813724u)) goto L_027e068c_43c;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813728u)) goto L_027e068c_440;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813736u)) goto L_027e068c_448;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813744u)) goto L_027e068c_450;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813748u)) goto L_027e068c_454;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813762u)) goto L_027e068c_462;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813772u)) goto L_027e068c_46C;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813774u)) goto L_027e068c_46E;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813780u)) goto L_027e068c_474;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813784u)) goto L_027e068c_478;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813792u)) goto L_027e068c_480;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813802u)) goto L_027e068c_48A;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813806u)) goto L_027e068c_48E;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813818u)) goto L_027e068c_49A;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813828u)) goto L_027e068c_4A4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813830u)) goto L_027e068c_4A6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813836u)) goto L_027e068c_4AC;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813840u)) goto L_027e068c_4B0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813848u)) goto L_027e068c_4B8;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813856u)) goto L_027e068c_4C0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813860u)) goto L_027e068c_4C4;
                }
                // Cycles for the entry block are charged before the event check, so events due by
                // the end of this block run before any register or memory change below.
                Scheduler.Cycles += 40u;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41813644u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41813644u);
                // R1 to R7 and R14 are stored upward from SP−32, with R1 at the lowest word. After
                // the SP update, the slots at SP and SP+4 are reused as buffers, and the exit pops
                // them back into R1, R2 and the registers above.
                uint _oldSp = ctx.R13;
                uint _addr = _oldSp - 32u;
                Memory.Write32(_addr, ctx.R1);
                Memory.Write32(_addr + 4, ctx.R2);
                Memory.Write32(_addr + 8, ctx.R3);
                Memory.Write32(_addr + 12, ctx.R4);
                Memory.Write32(_addr + 16, ctx.R5);
                Memory.Write32(_addr + 20, ctx.R6);
                Memory.Write32(_addr + 24, ctx.R7);
                Memory.Write32(_addr + 28, ctx.R14);
                // The result of SequentialSaving is subtracted, so the eight stores are charged as
                // one sequential burst.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8);
                ctx.R13 = _oldSp - 32u;
                ctx.R5 = ctx.R0;
                // R2 is the sign bit and R1 is the low bit moved to bit 31. The subtract, the
                // rotate right by 31 (a rotate left by 1) and the add give the signed remainder of
                // R0 divided by 2. For R0 = 5: R1 = 0x80000000, R2 = 0, the rotate gives 1, and
                // the sum is 1. For R0 = −1: R1 − R2 = 0x7FFFFFFF, the rotate gives 0xFFFFFFFE,
                // and adding 1 gives 0xFFFFFFFF. For R0 = −2: 0 − 1 rotates to 0xFFFFFFFF, and
                // adding 1 gives 0.
                ctx.R2 = (ctx.R5 >> 31);
                ctx.R1 = ctx.R5 << 31;
                uint _temp = (ctx.R1 - ctx.R2);
                ctx.C = ctx.R1 >= ctx.R2;
                ctx.R1 = _temp;
                ctx.R0 = 31u;
                ctx.R1 = Shifter.ROR(ctx.R1, (byte)(ctx.R0 & 0xFF));
                ctx.R0 = ctx.R2 + ctx.R1;
                // Shifting left and then right by 16 keeps the low 16 bits in R5, while R0 keeps
                // them in its top half. A remainder of −1 becomes 0xFFFF here.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint op3 = (ctx.R5);
                uint op4 = (1u);
                uint res2 = (op3 - op4);
                ctx.N = (int)(res2) < 0;
                ctx.Z = (res2) == 0;
                ctx.C = (op3) >= op4;
                ctx.V = (int)((op3 ^ op4) & (op3 ^ res2)) < 0;
                // Only R5 == 1, which means a non-negative odd input, gets past this point. Even
                // inputs (0) and negative odd ones (0xFFFF) go straight to the exit without any
                // call.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18u;
                    goto L_027e068c_0016;
                }
                Scheduler.Cycles += 8u;
                // The shift that follows makes R0 = 2 << 14 = 0x8000. The carry comes from bit 18
                // of 2, so C ends clear.
                ctx.R0 = 2u;
                { uint v = ctx.R0 << 14; ctx.N = (int)(v) < 0; ctx.Z = (v) == 0; ctx.C = ((ctx.R0 & (0x40000))) != 0; ctx.R0 = v; }
                Scheduler.Cycles += 18u;
                // The link value is the call-site address plus 1. Bit 0 set marks a Thumb return,
                // and the CPSR update at the exit reads that bit.
                ctx.R14 = 41813677u;
                // The call site stays pushed while the callee runs. If an unwind starts inside the
                // callee and this site is not where the resume is taken, the routine returns at
                // once with its frame still on the guest stack.
                LibRecomp.ARM7.Recomp.PushActiveCall(41813676u);
                Funcs.FUN_027E0228(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813676u)) return;
                L_027e068c_401:
                Scheduler.Cycles += 18u;
                // FUN_027E0C60 gets R0 = 134, R1 = 0, R2 = SP (the saved-R1 slot) and R3 = 1. R4
                // keeps a copy of 134, R6 a zero and R7 a one, all for use after later calls.
                ctx.R0 = 134u;
                ctx.R1 = 0u;
                ctx.R2 = ctx.R13;
                ctx.R3 = 1u;
                ctx.R4 = 134u;
                ctx.R6 = 0u;
                // MOVS R7, R3 sets N and Z from the value 1, so both end clear, and C and V are
                // left as they were.
                uint v4 = ctx.R3;
                ctx.N = (int)(v4) < 0;
                ctx.Z = (v4) == 0;
                ctx.R7 = v4;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813695u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813694u);
                Funcs.FUN_027E0C60(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813694u)) return;
                L_027e068c_41e:
                Scheduler.Cycles += 14u;
                // The halfword at SP is read back after FUN_027E0C60 had that address in R2. R1
                // becomes its bit 1 by shifting that bit up to bit 31 and then down to bit 0.
                ctx.R2 = ctx.R13;
                ctx.R0 = Halfword(ctx.R2);
                ctx.R1 = ctx.R0 << 30;
                ctx.R1 = ctx.R1 >> 31;
                uint op5 = (ctx.R1);
                uint op6 = (ctx.R5);
                uint res3 = (op5 - op6);
                ctx.N = (int)(res3) < 0;
                ctx.Z = (res3) == 0;
                ctx.C = (op5) >= op6;
                ctx.V = (int)((op5 ^ op6) & (op5 ^ res3)) < 0;
                // If bit 1 already equals R5 (1 on this path), the routine skips all further calls
                // and exits.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 18u;
                    goto L_027e068c_0016;
                }
                Scheduler.Cycles += 32u;
                ctx.R1 = 2u;
                // These lines clear bit 1 and copy bit 0 of R5 into it, since (R5 << 31) >> 30
                // moves bit 0 to bit 1. For a halfword of 0x0005 and R5 = 1, the result is 0x0007.
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R5 << 31;
                ctx.R1 = ctx.R1 >> 30;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Only the low 16 bits are stored back at SP, so the upper half of the saved-R1
                // slot stays as pushed.
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                { uint v = ctx.R7 << 15; ctx.N = (int)(v) < 0; ctx.Z = (v) == 0; ctx.C = ((ctx.R7 & (0x20000))) != 0; ctx.R0 = v; }
                // R7 is shifted by 15 here, so with R7 = 1 FUN_027E0228 again gets 0x8000, as in
                // the first call. C comes from bit 17 of R7.
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813725u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813724u);
                Funcs.FUN_027E0228(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813724u)) return;
                L_027e068c_43c:
                Scheduler.Cycles += 4u;
                // FUN_027E065C gets no arguments set here and runs on the registers the previous
                // callee left.
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813729u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813728u);
                Funcs.FUN_027E065C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813728u)) return;
                L_027e068c_440:
                Scheduler.Cycles += 8u;
                // R1 is R6 + 0 (ADDS), which copies R6 (0) and sets N and Z from it. C and V
                // always end clear when adding zero. FUN_027E0668 thus gets 6 and 0.
                ctx.R0 = 6u;
                uint op7 = (ctx.R6);
                uint op8 = (0u);
                uint res4 = (op7 + op8);
                ctx.N = (int)(res4) < 0;
                ctx.Z = (res4) == 0;
                ctx.C = (res4) < (op7);
                ctx.V = (int)((op7 ^ res4) & (op8 ^ res4)) < 0;
                ctx.R1 = res4;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813737u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813736u);
                Funcs.FUN_027E0668(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813736u)) return;
                L_027e068c_448:
                Scheduler.Cycles += 8u;
                // FUN_027E0674 gets the SP buffer in R0 and R7 in R1, the same address and count
                // that the first FUN_027E0C60 call received.
                ctx.R0 = ctx.R13;
                uint op9 = (ctx.R7);
                uint op10 = (0u);
                uint res5 = (op9 + op10);
                ctx.N = (int)(res5) < 0;
                ctx.Z = (res5) == 0;
                ctx.C = (res5) < (op9);
                ctx.V = (int)((op9 ^ res5) & (op10 ^ res5)) < 0;
                ctx.R1 = res5;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813745u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813744u);
                Funcs.FUN_027E0674(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813744u)) return;
                L_027e068c_450:
                Scheduler.Cycles += 4u;
                // FUN_027E0680 closes the first FUN_027E065C to FUN_027E0680 group.
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813749u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813748u);
                Funcs.FUN_027E0680(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813748u)) return;
                L_027e068c_454:
                Scheduler.Cycles += 14u;
                // R0 must take R4 (the 134 set before the first FUN_027E0C60 call) before R4 is
                // pointed at SP+4. SP+4 is the buffer for every call after this one, and
                // FUN_027E0C60 here gets 134, 16, SP+4 and 3.
                ctx.R0 = ctx.R4;
                ctx.R4 = ctx.R13 + 4;
                ctx.R1 = 16u;
                uint op11 = (ctx.R4);
                uint op12 = (0u);
                uint res6 = (op11 + op12);
                // This ADDS writes only C and V. N and Z come from the MOVS of 3 below, which
                // leaves both clear.
                ctx.C = (res6) < (op11);
                ctx.V = (int)((op11 ^ res6) & (op12 ^ res6)) < 0;
                ctx.R2 = res6;
                uint v5 = 3u;
                ctx.N = (int)(v5) < 0;
                ctx.Z = (v5) == 0;
                ctx.R3 = v5;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813763u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813762u);
                Funcs.FUN_027E0C60(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813762u)) return;
                L_027e068c_462:
                Scheduler.Cycles += 4u;
                // Only Z is computed. A nonzero R5 branches to FUN_027E0BB4, and a zero R5 to
                // FUN_027E0AFC, each with the SP+4 buffer in R0. R5 was 1 when this path began.
                uint op13 = (ctx.R5);
                ctx.Z = (op13) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18u;
                    goto L_027e068c_0022;
                }
                Scheduler.Cycles += 6u;
                uint op14 = (ctx.R4);
                uint op15 = (0u);
                uint res7 = (op14 + op15);
                ctx.N = (int)(res7) < 0;
                ctx.Z = (res7) == 0;
                ctx.C = (res7) < (op14);
                ctx.V = (int)((op14 ^ res7) & (op15 ^ res7)) < 0;
                ctx.R0 = res7;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813773u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813772u);
                Funcs.FUN_027E0AFC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813772u)) return;
                L_027e068c_46C:
                Scheduler.Cycles += 2u;
                Scheduler.Cycles += 18u;
                goto L_027e068c_0025;
                // Two labels mark the same point. One is the resume and jump target after the call
                // site, and the other is the branch target of the R5 test.
                L_027e068c_46E:
                L_027e068c_0022:
                Scheduler.Cycles += 6u;
                uint op16 = (ctx.R4);
                uint op17 = (0u);
                uint res8 = (op16 + op17);
                ctx.N = (int)(res8) < 0;
                ctx.Z = (res8) == 0;
                ctx.C = (res8) < (op16);
                ctx.V = (int)((op16 ^ res8) & (op17 ^ res8)) < 0;
                ctx.R0 = res8;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813781u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813780u);
                Funcs.FUN_027E0BB4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813780u)) return;
                L_027e068c_474:
                L_027e068c_0025:
                Scheduler.Cycles += 4u;
                // The second group runs FUN_027E065C, then FUN_027E0668 with 6 and 16, then
                // FUN_027E0674 with SP+4 and 3, then FUN_027E0680.
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813785u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813784u);
                Funcs.FUN_027E065C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813784u)) return;
                L_027e068c_478:
                Scheduler.Cycles += 8u;
                ctx.R0 = 6u;
                uint v6 = 16u;
                ctx.N = (int)(v6) < 0;
                ctx.Z = (v6) == 0;
                ctx.R1 = v6;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813793u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813792u);
                Funcs.FUN_027E0668(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813792u)) return;
                L_027e068c_480:
                Scheduler.Cycles += 10u;
                // R4 is set to SP+4 again here, so this step does not depend on R4 surviving the
                // calls above.
                ctx.R4 = ctx.R13 + 4;
                uint op18 = (ctx.R4);
                uint op19 = (0u);
                uint res9 = (op18 + op19);
                ctx.C = (res9) < (op18);
                ctx.V = (int)((op18 ^ res9) & (op19 ^ res9)) < 0;
                ctx.R0 = res9;
                uint v7 = 3u;
                ctx.N = (int)(v7) < 0;
                ctx.Z = (v7) == 0;
                ctx.R1 = v7;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813803u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813802u);
                Funcs.FUN_027E0674(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813802u)) return;
                L_027e068c_48A:
                Scheduler.Cycles += 4u;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813807u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813806u);
                Funcs.FUN_027E0680(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813806u)) return;
                L_027e068c_48E:
                Scheduler.Cycles += 12u;
                // In the third FUN_027E0C60 call, R0 is the constant 134 rather than a copy from
                // R4, R1 = 80, R2 = SP+4 from R4 and R3 = 3.
                ctx.R0 = 134u;
                ctx.R1 = 80u;
                uint op20 = (ctx.R4);
                uint op21 = (0u);
                uint res10 = (op20 + op21);
                ctx.C = (res10) < (op20);
                ctx.V = (int)((op20 ^ res10) & (op21 ^ res10)) < 0;
                ctx.R2 = res10;
                uint v8 = 3u;
                ctx.N = (int)(v8) < 0;
                ctx.Z = (v8) == 0;
                ctx.R3 = v8;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813819u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813818u);
                Funcs.FUN_027E0C60(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813818u)) return;
                L_027e068c_49A:
                Scheduler.Cycles += 4u;
                // This is the same R5 test as before, choosing FUN_027E0AFC or FUN_027E0BB4 for
                // the SP+4 buffer.
                uint op22 = (ctx.R5);
                ctx.Z = (op22) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18u;
                    goto L_027e068c_0030;
                }
                Scheduler.Cycles += 6u;
                uint op23 = (ctx.R4);
                uint op24 = (0u);
                uint res11 = (op23 + op24);
                ctx.N = (int)(res11) < 0;
                ctx.Z = (res11) == 0;
                ctx.C = (res11) < (op23);
                ctx.V = (int)((op23 ^ res11) & (op24 ^ res11)) < 0;
                ctx.R0 = res11;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813829u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813828u);
                Funcs.FUN_027E0AFC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813828u)) return;
                L_027e068c_4A4:
                Scheduler.Cycles += 2u;
                Scheduler.Cycles += 18u;
                goto L_027e068c_0033;
                L_027e068c_4A6:
                L_027e068c_0030:
                Scheduler.Cycles += 6u;
                uint op25 = (ctx.R4);
                uint op26 = (0u);
                uint res12 = (op25 + op26);
                ctx.N = (int)(res12) < 0;
                ctx.Z = (res12) == 0;
                ctx.C = (res12) < (op25);
                ctx.V = (int)((op25 ^ res12) & (op26 ^ res12)) < 0;
                ctx.R0 = res12;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813837u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813836u);
                Funcs.FUN_027E0BB4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813836u)) return;
                L_027e068c_4AC:
                L_027e068c_0033:
                Scheduler.Cycles += 4u;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813841u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813840u);
                Funcs.FUN_027E065C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813840u)) return;
                L_027e068c_4B0:
                Scheduler.Cycles += 8u;
                // The third group passes 6 and 80 to FUN_027E0668, then calls FUN_027E0674 and
                // FUN_027E0680.
                ctx.R0 = 6u;
                uint v9 = 80u;
                ctx.N = (int)(v9) < 0;
                ctx.Z = (v9) == 0;
                ctx.R1 = v9;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813849u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813848u);
                Funcs.FUN_027E0668(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813848u)) return;
                L_027e068c_4B8:
                Scheduler.Cycles += 8u;
                // This time R0 is computed straight from SP instead of being read from R4.
                ctx.R0 = ctx.R13 + 4;
                uint v10 = 3u;
                ctx.N = (int)(v10) < 0;
                ctx.Z = (v10) == 0;
                ctx.R1 = v10;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813857u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813856u);
                Funcs.FUN_027E0674(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813856u)) return;
                L_027e068c_4C0:
                Scheduler.Cycles += 4u;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813861u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813860u);
                Funcs.FUN_027E0680(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813860u)) return;
                L_027e068c_4C4:
                L_027e068c_0016:
                Scheduler.Cycles += 10u;
                // Seven words are popped into R1 to R7, and SP steps up by 28. R1 is reloaded from
                // the slot whose low halfword may have been rewritten above. Anything placed in
                // the SP+4 buffer comes back in R2 and the registers above, not as the caller's
                // values.
                uint _sp = ctx.R13;
                uint _addr2 = _sp;
                ctx.R1 = Memory.Read32(_addr2);
                ctx.R2 = Memory.Read32(_addr2 + 4);
                ctx.R3 = Memory.Read32(_addr2 + 8);
                ctx.R4 = Memory.Read32(_addr2 + 12);
                ctx.R5 = Memory.Read32(_addr2 + 16);
                ctx.R6 = Memory.Read32(_addr2 + 20);
                ctx.R7 = Memory.Read32(_addr2 + 24);
                // The seven loads are credited as one sequential burst, in the same way as the
                // push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 7);
                ctx.R13 = _sp + 28;
                uint _sp2 = ctx.R13;
                uint _addr3 = _sp2;
                // The saved R14 is popped into R3 and used as the jump target. R3 therefore ends
                // up holding the return address, and SP is back at its value on entry.
                ctx.R3 = Memory.Read32(_addr3);
                ctx.R13 = _sp2 + 4;
                uint _jumpDest = ctx.R3;
                // The jump cost depends on the target and on whether bit 0 selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                // This is the usual case, where the popped value is the return address the caller
                // passed in R14.
                if ((_jumpDest & ~1u) == _jumpAddr) goto L_027e068c_return;
                // A popped target that matches one of these points, each just after a call site,
                // continues at that label inside the routine.
                switch (_jumpDest & ~1u)
                {
                    case 41813774u: goto L_027e068c_46E;
                    case 41813780u: goto L_027e068c_474;
                    case 41813830u: goto L_027e068c_4A6;
                    case 41813836u: goto L_027e068c_4AC;
                    case 41813860u: goto L_027e068c_4C4;
                    default:
                        // Any other target from 41813646 up to, but not including, 41813866 throws
                        // JumpError naming this routine. A target outside that range, including
                        // the entry address 41813644, goes to IndirectJump.
                        if ((_jumpDest & ~1u) >= 41813646u && (_jumpDest & ~1u) < 41813866u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E068C", 41813864u, _jumpDest);
                        }
                        else
                        {
                            // R14 is read before IndirectJump runs, and TailJump then gets it
                            // together with the return address from entry.
                            uint _linkAddr = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jumpDest);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, _linkAddr, _jumpAddr);
                        }
                        break;
                }
                // Bit 5 of CPSR is the Thumb state flag. It is rewritten from bit 0 of the return
                // address, and every other bit is kept.
                L_027e068c_return:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_jumpDest & 1) << 5), 0xFF);
            }
            
            /// <summary>
            /// This routine saves R4 and R14 and keeps its R0 input in R4, then calls FUN_027E0228
            /// with 0x8000. It then passes that input as the buffer address in R2 to FUN_027E0C60,
            /// with R0 = 134, R1 = 32 and R3 = 7. That is the same register shape as the
            /// FUN_027E0C60 calls in FUN_027E068C, but with a buffer given by the caller instead of
            /// one on the stack.
            /// </summary>
            public static void FUN_027E076C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41813868u);
                // The entry R14 with bit 0 cleared is compared with the popped target at exit to
                // detect a plain return.
                uint _jumpAddr = ctx.R14 & ~1u;
                // With only two call sites, a pending resume can land only after FUN_027E0228 or
                // after FUN_027E0C60.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813880u)) goto L_027e076c_478;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41813892u)) goto L_027e076c_494;
                }
                // The entry block is charged 26 cycles, and due events run before the frame is
                // pushed.
                Scheduler.Cycles += 26u;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41813868u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41813868u);
                // The eight-byte frame holds R4 at SP−8 and R14 at SP−4. Saving R4 frees it to
                // hold the input across the first call.
                uint _oldSp = ctx.R13;
                uint _addr = _oldSp - 8u;
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 = _oldSp - 8u;
                // R4 = R0 + 0 writes only V, which always ends clear when adding zero. N, Z and C
                // are set by the shift below.
                uint op1 = (ctx.R0);
                uint op2 = (0u);
                uint res1 = (op1 + op2);
                ctx.V = (int)((op1 ^ res1) & (op2 ^ res1)) < 0;
                ctx.R4 = res1;
                // R0 becomes 0x8000, as in FUN_027E068C, and C comes from bit 18 of 2, so it ends
                // clear.
                ctx.R0 = 2u;
                { uint v = ctx.R0 << 14; ctx.N = (int)(v) < 0; ctx.Z = (v) == 0; ctx.C = ((ctx.R0 & (0x40000))) != 0; ctx.R0 = v; }
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813881u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813880u);
                Funcs.FUN_027E0228(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813880u)) return;
                L_027e076c_478:
                Scheduler.Cycles += 12u;
                // R2 takes the input saved in R4, so FUN_027E0C60 works on the caller's address,
                // with 32 in R1 and a count of 7 in R3.
                ctx.R0 = 134u;
                ctx.R1 = 32u;
                uint op3 = (ctx.R4);
                uint op4 = (0u);
                uint res2 = (op3 + op4);
                ctx.C = (res2) < (op3);
                ctx.V = (int)((op3 ^ res2) & (op4 ^ res2)) < 0;
                ctx.R2 = res2;
                uint v2 = 7u;
                ctx.N = (int)(v2) < 0;
                ctx.Z = (v2) == 0;
                ctx.R3 = v2;
                Scheduler.Cycles += 18u;
                ctx.R14 = 41813893u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41813892u);
                Funcs.FUN_027E0C60(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41813892u)) return;
                L_027e076c_494:
                Scheduler.Cycles += 10u;
                // This pops R4, then pops the saved R14 into R3 as the return target. SP ends 8
                // above where the push left it, which is its value on entry.
                uint _sp = ctx.R13;
                uint _addr2 = _sp;
                ctx.R4 = Memory.Read32(_addr2);
                ctx.R13 = _sp + 4;
                uint _sp2 = ctx.R13;
                uint _addr3 = _sp2;
                ctx.R3 = Memory.Read32(_addr3);
                ctx.R13 = _sp2 + 4;
                uint _jumpDest = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                if ((_jumpDest & ~1u) == _jumpAddr) goto L_027e076c_return;
                switch (_jumpDest & ~1u)
                {
                    default:
                        // There are no switch cases here. A target from 41813870 up to, but not
                        // including, 41813898 throws, and any other target goes to IndirectJump
                        // and then TailJump.
                        if ((_jumpDest & ~1u) >= 41813870u && (_jumpDest & ~1u) < 41813898u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E076C", 41813896u, _jumpDest);
                        }
                        else
                        {
                            uint _linkAddr = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jumpDest);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, _linkAddr, _jumpAddr);
                        }
                        break;
                }
                // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, and every other bit
                // is kept.
                L_027e076c_return:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_jumpDest & 1) << 5), 0xFF);
            }
        }
    }
}
