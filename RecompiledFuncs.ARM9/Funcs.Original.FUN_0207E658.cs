/*
 * Emulates an ARM9 Thumb routine on the shared register context ctx, emulated memory and the
 * scheduler's cycle counter. It picks a 112-byte record from the table at 0x021A0BCC through a
 * signed index byte, and leaves early with code 44 or 45 when bit 0 of the record's byte +14 is
 * set or its halfword +24 has already reached halfword +26. Otherwise it derives an amount from a
 * pair table indexed by the incoming R0, may rescale it from the first of four indexed records
 * that qualifies, adds it to +24 clamped to +26, and runs a call sequence over two 224-byte stack
 * buffers. Every path ends by writing a status word at offset 60 of the block at 0x021A47F0. After
 * each call a runtime unwind can end the function, and a pending resume makes entry jump straight
 * to a call's return point.
 */
using LibRecomp;
using System;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes every input from ctx: R0 selects the pair-table row and enables the extra steps
        /// when it equals 7, and R14 is the return address. Results are left in memory and in ctx,
        /// with R4-R7 and R13 restored on a normal return.
        /// </summary>
        public static void FUN_0207E658(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207E658);
            // thisFunc is the entry return address with the Thumb bit cleared. The epilogue
            // compares the popped PC against it to tell a plain return from a jump elsewhere.
            uint thisFunc = ctx.R14 & ~1u;
            // With a resume pending, each candidate address is offered in turn and the first one
            // taken jumps to its label, skipping the prologue. R13 must therefore already point at
            // this function's frame.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E676)) goto L_0x0207E676;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E68C)) goto L_0x0207E68C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E694)) goto L_0x0207E694;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6A6)) goto L_0x0207E6A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6AC)) goto L_0x0207E6AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6D4)) goto L_0x0207E6D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6DE)) goto L_0x0207E6DE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6E2)) goto L_0x0207E6E2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6E4)) goto L_0x0207E6E4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6E8)) goto L_0x0207E6E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E6FA)) goto L_0x0207E6FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E704)) goto L_0x0207E704;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E714)) goto L_0x0207E714;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E718)) goto L_0x0207E718;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E722)) goto L_0x0207E722;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E72A)) goto L_0x0207E72A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E732)) goto L_0x0207E732;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E736)) goto L_0x0207E736;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E744)) goto L_0x0207E744;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E748)) goto L_0x0207E748;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E74C)) goto L_0x0207E74C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E762)) goto L_0x0207E762;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E76A)) goto L_0x0207E76A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E772)) goto L_0x0207E772;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E776)) goto L_0x0207E776;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E77E)) goto L_0x0207E77E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E788)) goto L_0x0207E788;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E794)) goto L_0x0207E794;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E79E)) goto L_0x0207E79E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7A4)) goto L_0x0207E7A4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7AA)) goto L_0x0207E7AA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7B0)) goto L_0x0207E7B0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7B4)) goto L_0x0207E7B4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7B8)) goto L_0x0207E7B8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E7BC)) goto L_0x0207E7BC;
            }
            // Cycles for each run of instructions are charged before the block executes, and later
            // blocks follow the same charge-then-execute pattern.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E640, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E660, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207E658);
            // Lets the scheduler run any due events before the body starts. The same check sits at
            // the slot loop head at 0x0207E6AC.
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207E658);
            uint _frame = ctx.R13;
            // Pushes R4-R7 and R14 as five words below the incoming SP, lowest address first, in
            // the same order the epilogue pops them.
            uint _frameBase = _frame - 20u;
            Memory.Write32(_frameBase + 0, ctx.R4);
            Memory.Write32(_frameBase + 4, ctx.R5);
            Memory.Write32(_frameBase + 8, ctx.R6);
            Memory.Write32(_frameBase + 12, ctx.R7);
            Memory.Write32(_frameBase + 16, ctx.R14);
            // Refunds the cycles saved because the five stores are sequential. The epilogue makes
            // the same refund for its five loads.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase, 5, true);
            ctx.R13 = _frame - 20;
            // Reserves 452 bytes of locals: the word at SP+0 carries the fifth argument of the
            // 0x020CCAA0 call, and SP+4 and SP+228 start two 224-byte buffers, so 4 + 224 + 224 =
            // 452.
            ctx.R13 = ctx.R13 - 452 /* 0x1C4 */;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C0);
            // R6 holds the block at 0x021A47F0 until 0x0207E694 reuses it. The two early-exit
            // paths never reach that point, so they still use this value when they write offset
            // 60.
            ctx.R6 = 0x021A47F0;
            ctx.R5 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R6 + 48);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C4);
            ctx.R1 = 0x0219F7F4;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C8);
            // R7 holds the base of the 112-byte record table until 0x0207E718 reuses R7 for a
            // buffer pointer.
            ctx.R7 = 0x021A0BCC;
            // Reads the index as a signed byte from 0x0219F7F4 plus the word at block+48, so a
            // byte of 0xFF becomes 0xFFFFFFFF. The product below is then taken modulo 2^32.
            ctx.R1 = unchecked((uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R2));
            ctx.R4 = 112;
            ctx.R0 = 0xD;
            ctx.R2 = ctx.R1;
            // Computes R1 = R7 + 112 × index, the record address passed to FUN_02025A28 along with
            // R0 = 13. For example, index 2 gives 0x021A0BCC + 224 = 0x021A0CAC.
            var _val = (ctx.R4 * ctx.R2);
            ctx.R2 = (_val);
            var __op1 = ctx.R7;
            var __op2 = ctx.R2;
            var _res = (__op1 + __op2);
            // The four flags mirror the condition flags of the Thumb add.
            ctx.N = ((int)_res < 0);
            ctx.Z = (_res == 0);
            ctx.C = (_res < __op1);
            ctx.V = ((int)(((__op1 ^ _res) & (__op2 ^ _res))) < 0);
            ctx.R1 = (_res);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025A28, true);
            // R14 gets the return address with bit 0 set, which marks a Thumb return.
            // PushActiveCall records the even form, which the resume list at the top also uses.
            ctx.R14 = 0x0207E677;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E676);
            ARM9.Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the call left the runtime unwinding and it cannot resume at this return point,
            // the function returns at once. The frame stays pushed and R13 stays lowered. The same
            // check follows every call below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E676)) return;
                L_0x0207E676:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E660, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E680, 5, true);
            // Rebuilds the record address from the same index into R4 by reloading it, rather than
            // reusing R1. R4 then stays the record pointer for all of the record work that
            // follows.
            ctx.R1 = Loads.Word(ctx.R6 + 48);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C4);
            ctx.R0 = 0x0219F7F4;
            ctx.R0 = unchecked((uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1));
            ctx.R1 = ctx.R0;
            var _val0 = (ctx.R4 * ctx.R1);
            ctx.R1 = (_val0);
            ctx.R4 = ctx.R7 + ctx.R1;
            // Unsigned compare of halfwords +24 and +26. When +24 >= +26, control goes to
            // 0x0207E7AA, which reports code 45. For example, 100 and 100 branch there, while 99
            // and 100 continue.
            ctx.R1 = Loads.Halfword(ctx.R4 + 24);
            ctx.R0 = Loads.Halfword(ctx.R4 + 26);
            var __op10 = ctx.R1;
            var __op20 = ctx.R0;
            var _res0 = (__op10 - __op20);
            ctx.C = (__op10 >= __op20);
            ctx.V = ((int)(((__op10 ^ __op20) & (__op10 ^ _res0))) < 0);
            if (!ctx.C)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E68C, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E680, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E7AA, true);
                goto L_0x0207E7AA;
            }
                L_0x0207E68C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E680, 3, true);
            ctx.R1 = Memory.Read8(ctx.R4 + 14);
            // Shifting byte +14 left by 31 keeps only bit 0, now in the top bit, so Z is set
            // exactly when bit 0 is clear.
            var _val1 = (ctx.R1 << 31);
            ctx.Z = (_val1 == 0);
            ctx.C = ((ctx.R1 & 2) != 0);
            ctx.R1 = (_val1);
            // A set bit 0 goes to 0x0207E79E, which reports code 44. A clear bit continues to the
            // amount calculation.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E694, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E680, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E79E, true);
                goto L_0x0207E79E;
            }
                L_0x0207E694:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E680, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6A0, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7CC);
            // Reads a pair of words from the table at 0x020EFED4, which has 8 bytes per row, at
            // row R5: R6 gets the first word and R0 the second. For example, R5 = 7 reads offset
            // 56.
            ctx.R0 = 0x020EFED4;
            ctx.R1 = ctx.R5 << 3;
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7D0);
            ctx.R0 = 0x020EFED8;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // Passes the inclusive span (second − first + 1) to FUN_02087174; for example, 10 and
            // 15 give 6. The call's result is then added back to the first word in R6.
            ctx.R0 = ctx.R0 - ctx.R6;
            var _val2 = (ctx.R0);
            var _val3 = (1u);
            var __op11 = _val2;
            var __op21 = _val3;
            var _res1 = (__op11 + __op21);
            ctx.N = ((int)_res1 < 0);
            ctx.Z = (_res1 == 0);
            ctx.C = (_res1 < __op11);
            ctx.V = ((int)(((__op11 ^ _res1) & (__op21 ^ _res1))) < 0);
            ctx.R0 = (_res1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02087174, true);
            ctx.R14 = 0x0207E6A7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E6A6);
            ARM9.Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E6A6)) return;
                L_0x0207E6A6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6A0, 3, true);
            ctx.R6 = ctx.R0 + ctx.R6;
            // R3 counts through the four index bytes at 0x0219F7F4. Control enters at the loop
            // test at 0x0207E6E4, so the test runs first with R3 = 0.
            ctx.R3 = 0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6E4, true);
            goto L_0x0207E6E4;
                L_0x0207E6AC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6A0, 6, true);
            // Each pass through the loop head charges cycles and services due events, so the
            // scheduler can run during the scan.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207E6AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207E6AC);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C4);
            ctx.R0 = 0x0219F7F4;
            ctx.R1 = 0;
            // A slot byte of 0xFF sign-extends to 0xFFFFFFFF, which equals ~0 in R1, so a −1 slot
            // skips straight to the increment.
            ctx.R0 = unchecked((uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R3));
            ctx.R1 = ~ctx.R1;
            var _val4 = (ctx.R0 - ctx.R1);
            ctx.Z = (_val4 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6E2, true);
                goto L_0x0207E6E2;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6A0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6C0, 3, true);
            ctx.R1 = 112;
            // For any other slot, the record at R7 + 112 × slot qualifies only if bits 0 and 1 of
            // its byte +14 are both clear. If either bit is set, the loop moves on to the next
            // slot.
            var _val5 = (ctx.R0 * ctx.R1);
            ctx.R1 = (_val5);
            ctx.R2 = ctx.R7 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R2 + 14);
            ctx.R0 = 3;
            var _val6 = (ctx.R0 & ctx.R1);
            ctx.Z = (_val6 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6E2, true);
                goto L_0x0207E6E2;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6C0, 4, true);
            // The record must also have byte +58 equal to 29; otherwise the loop continues with
            // the next slot.
            ctx.R2 = ctx.R2 + 58 /* 0x3A */;
            ctx.R0 = Memory.Read8(ctx.R2);
            var __op12 = ctx.R0;
            var __op22 = 29u;
            var _res2 = (__op12 - __op22);
            ctx.Z = (_res2 == 0);
            ctx.C = (__op12 >= __op22);
            ctx.V = ((int)(((__op12 ^ __op22) & (__op12 ^ _res2))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6E2, true);
                goto L_0x0207E6E2;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6C0, 3, true);
            // On the first qualifying record, FUN_02087174 is called with 101. 200 is added to its
            // result, and that sum is multiplied by R6 with 32-bit wraparound.
            var _val7 = (101u);
            ctx.N = ((int)_val7 < 0);
            ctx.Z = (_val7 == 0);
            ctx.R0 = (_val7);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02087174, true);
            ctx.R14 = 0x0207E6D5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E6D4);
            ARM9.Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E6D4)) return;
                L_0x0207E6D4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6C0, 5, true);
            var _val8 = (ctx.R0);
            var _val9 = (200u);
            var __op13 = _val8;
            var __op23 = _val9;
            var _res3 = (__op13 + __op23);
            ctx.C = (_res3 < __op13);
            ctx.V = ((int)(((__op13 ^ _res3) & (__op23 ^ _res3))) < 0);
            ctx.R0 = (_res3);
            var _val10 = (ctx.R6 * ctx.R0);
            ctx.R0 = (_val10);
            var _val11 = (100u);
            ctx.N = ((int)_val11 < 0);
            ctx.Z = (_val11 == 0);
            // FUN_020185E8 receives the product in R0 and 100 in R1. Its R0 result becomes the new
            // R6 and the loop ends without scanning the remaining slots. For example, R6 = 12 and
            // a result of 50 from FUN_02087174 pass 12 × 250 = 3000.
            ctx.R1 = (_val11);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x0207E6DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E6DE);
            ARM9.Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E6DE)) return;
                L_0x0207E6DE:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6E0, 1, true);
            ctx.R6 = (ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6E8, true);
            goto L_0x0207E6E8;
                L_0x0207E6E2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6E0, 1, true);
            // Advances to the next slot after a −1 slot or a record that does not qualify.
            ctx.R3 = ctx.R3 + 1 /* 0x1 */;
                L_0x0207E6E4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6E0, 2, true);
            // Signed test R3 < 4 (N != V after R3 − 4), so slots 0 to 3 are scanned. When R3
            // reaches 4 the loop falls through with R6 unchanged.
            var __op14 = ctx.R3;
            var __op24 = 4u;
            var _res4 = (__op14 - __op24);
            ctx.N = ((int)_res4 < 0);
            ctx.V = ((int)(((__op14 ^ __op24) & (__op14 ^ _res4))) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E6AC, true);
                goto L_0x0207E6AC;
            }
                L_0x0207E6E8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6E0, 9, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 24);
            // Adds the low 16 bits of R6, zero-extended by the shift pair, to halfword +24 and
            // stores 16 bits, so the sum wraps. For example, 0xFFF0 + 0x20 stores 0x0010.
            ctx.R0 = ctx.R6 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R4 + 24, (ushort)(ctx.R0));
            // FUN_02025A68 gets R0 = 11 and, in R1, the full 32-bit amount from R6 rather than the
            // truncated one.
            ctx.R0 = 11 /* 0xB */;
            var _val12 = (ctx.R6);
            var _val13 = (0u);
            var __op15 = _val12;
            var __op25 = _val13;
            var _res5 = (__op15 + __op25);
            ctx.N = ((int)_res5 < 0);
            ctx.Z = (_res5 == 0);
            ctx.C = (_res5 < __op15);
            ctx.V = ((int)(((__op15 ^ _res5) & (__op25 ^ _res5))) < 0);
            ctx.R1 = (_res5);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x0207E6FB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E6FA);
            ARM9.Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E6FA)) return;
                L_0x0207E6FA:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E6E0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E700, 1, true);
            // Clamps +24 to +26. The store happens only when +24 is strictly greater, that is, C
            // is set and Z is clear. For example, 120 and 100 store 100, while 100 and 100, or 90
            // and 100, leave +24 alone.
            ctx.R1 = Loads.Halfword(ctx.R4 + 26);
            ctx.R0 = Loads.Halfword(ctx.R4 + 24);
            var __op16 = ctx.R0;
            var __op26 = ctx.R1;
            var _res6 = (__op16 - __op26);
            ctx.Z = (_res6 == 0);
            ctx.C = (__op16 >= __op26);
            ctx.V = ((int)(((__op16 ^ __op26) & (__op16 ^ _res6))) < 0);
            // Unsigned lower: +24 is below +26, so no clamp is needed.
            if (!ctx.C)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E704, true);
                goto L_0x0207E704;
            }
            // Equal values need no store either.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E704, true);
                goto L_0x0207E704;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E700, 1, true);
            Memory.Write16(ctx.R4 + 24, (ushort)(ctx.R1));
                L_0x0207E704:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E700, 8, true);
            // R6 is zeroed here and later serves as the first argument to FUN_0205CEA8. The zero
            // is also stored at SP+0 as the fifth argument of FUN_020CCAA0, whose first four
            // arguments are 235, 0, 0 and 16 in R0-R3.
            ctx.R6 = 0;
            ctx.R0 = 235 /* 0xEB */;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _val14 = (16u);
            ctx.N = ((int)_val14 < 0);
            ctx.Z = (_val14 == 0);
            ctx.R3 = (_val14);
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x0207E715;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E714);
            ARM9.Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E714)) return;
                L_0x0207E714:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E700, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079280, true);
            ctx.R14 = 0x0207E719;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E718);
            ARM9.Funcs.FUN_02079280(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E718)) return;
                L_0x0207E718:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E700, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 1, true);
            // R7 now points at the buffer at SP+228. FUN_02019D10 gets it together with 224, the
            // buffer's size, so the buffer ends exactly at the top of the 452-byte area.
            ctx.R7 = ctx.R13 + 228 /* 0xE4 */;
            var _val15 = (ctx.R7);
            var _val16 = (0u);
            var __op17 = _val15;
            var __op27 = _val16;
            var _res7 = (__op17 + __op27);
            ctx.C = (_res7 < __op17);
            ctx.V = ((int)(((__op17 ^ _res7) & (__op27 ^ _res7))) < 0);
            ctx.R0 = (_res7);
            var _val17 = (224u /* 0xE0 */);
            ctx.N = ((int)_val17 < 0);
            ctx.Z = (_val17 == 0);
            ctx.R1 = (_val17);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = 0x0207E723;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E722);
            ARM9.Funcs.FUN_02019D10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E722)) return;
                L_0x0207E722:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 4, true);
            // FUN_02079798 gets R0 = 0 and the buffer in R1. Next, FUN_020B40C0 gets the buffer
            // and 0, and FUN_020B46F8 follows with whatever registers those calls left.
            ctx.R0 = 0;
            var _val18 = (ctx.R7);
            var _val19 = (0u);
            var __op18 = _val18;
            var __op28 = _val19;
            var _res8 = (__op18 + __op28);
            ctx.N = ((int)_res8 < 0);
            ctx.Z = (_res8 == 0);
            ctx.C = (_res8 < __op18);
            ctx.V = ((int)(((__op18 ^ _res8) & (__op28 ^ _res8))) < 0);
            ctx.R1 = (_res8);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079798, true);
            ctx.R14 = 0x0207E72B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E72A);
            ARM9.Funcs.FUN_02079798(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E72A)) return;
                L_0x0207E72A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 4, true);
            var _val20 = (ctx.R7);
            var _val21 = (0u);
            var __op19 = _val20;
            var __op29 = _val21;
            var _res9 = (__op19 + __op29);
            ctx.C = (_res9 < __op19);
            ctx.V = ((int)(((__op19 ^ _res9) & (__op29 ^ _res9))) < 0);
            ctx.R0 = (_res9);
            var _val22 = (0u);
            ctx.N = ((int)_val22 < 0);
            ctx.Z = (_val22 == 0);
            ctx.R1 = (_val22);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B40C0, true);
            ctx.R14 = 0x0207E733;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E732);
            ARM9.Funcs.FUN_020B40C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E732)) return;
                L_0x0207E732:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B46F8, true);
            ctx.R14 = 0x0207E737;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E736);
            ARM9.Funcs.FUN_020B46F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E736)) return;
                L_0x0207E736:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 4, true);
            // Picks the code for FUN_0205CEA8 from the halfwords after the update: 48 when +24 >=
            // +26 (unsigned), otherwise 47. R0 is R6, which is 0, in both cases.
            ctx.R1 = Loads.Halfword(ctx.R4 + 24);
            ctx.R0 = Loads.Halfword(ctx.R4 + 26);
            var __op110 = ctx.R1;
            var __op210 = ctx.R0;
            ctx.C = (__op110 >= __op210);
            if (!ctx.C)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E744, true);
                goto L_0x0207E744;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E720, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E740, 2, true);
            var _val23 = (ctx.R6);
            var _val24 = (0u);
            var __op111 = _val23;
            var __op211 = _val24;
            var _res10 = (__op111 + __op211);
            ctx.C = (_res10 < __op111);
            ctx.V = ((int)(((__op111 ^ _res10) & (__op211 ^ _res10))) < 0);
            ctx.R0 = (_res10);
            var _val25 = (48u);
            ctx.N = ((int)_val25 < 0);
            ctx.Z = (_val25 == 0);
            ctx.R1 = (_val25);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E748, true);
            goto L_0x0207E748;
                L_0x0207E744:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E740, 2, true);
            var _val26 = (ctx.R6);
            var _val27 = (0u);
            var __op112 = _val26;
            var __op212 = _val27;
            var _res11 = (__op112 + __op212);
            ctx.C = (_res11 < __op112);
            ctx.V = ((int)(((__op112 ^ _res11) & (__op212 ^ _res11))) < 0);
            ctx.R0 = (_res11);
            var _val28 = (47u);
            ctx.N = ((int)_val28 < 0);
            ctx.Z = (_val28 == 0);
            ctx.R1 = (_val28);
                L_0x0207E748:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E740, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205CEA8, true);
            ctx.R14 = 0x0207E74D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E74C);
            ARM9.Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E74C)) return;
                L_0x0207E74C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E740, 2, true);
            // Only R5 == 7 runs the extra block that follows; any other value goes straight to
            // 0x0207E77E.
            var __op113 = ctx.R5;
            var __op213 = 7u;
            var _res12 = (__op113 - __op213);
            ctx.N = ((int)_res12 < 0);
            ctx.Z = (_res12 == 0);
            ctx.C = (__op113 >= __op213);
            ctx.V = ((int)(((__op113 ^ __op213) & (__op113 ^ _res12))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E77E, true);
                goto L_0x0207E77E;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E740, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 1, true);
            // Sets bit 1 of byte +14. This record then fails the (byte +14 & 3) == 0 test of any
            // later slot scan that reaches it.
            ctx.R1 = Memory.Read8(ctx.R4 + 14);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write8(ctx.R4 + 14, (byte)(ctx.R0));
            // R4 is reused for the second buffer at SP+4, also 224 bytes long, which ends just
            // below SP+228. The record pointer is not read after this point.
            ctx.R4 = ctx.R13 + 4;
            var _val29 = (ctx.R4);
            var _val30 = (0u);
            var __op114 = _val29;
            var __op214 = _val30;
            var _res13 = (__op114 + __op214);
            ctx.C = (_res13 < __op114);
            ctx.V = ((int)(((__op114 ^ _res13) & (__op214 ^ _res13))) < 0);
            ctx.R0 = (_res13);
            var _val31 = (224u /* 0xE0 */);
            ctx.N = ((int)_val31 < 0);
            ctx.Z = (_val31 == 0);
            ctx.R1 = (_val31);
            // Runs the same FUN_02019D10, FUN_02079798, FUN_020B40C0 and FUN_020B46F8 sequence on
            // this buffer as on the first one.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = 0x0207E763;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E762);
            ARM9.Funcs.FUN_02019D10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E762)) return;
                L_0x0207E762:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 4, true);
            ctx.R0 = 0;
            var _val32 = (ctx.R4);
            var _val33 = (0u);
            var __op115 = _val32;
            var __op215 = _val33;
            var _res14 = (__op115 + __op215);
            ctx.N = ((int)_res14 < 0);
            ctx.Z = (_res14 == 0);
            ctx.C = (_res14 < __op115);
            ctx.V = ((int)(((__op115 ^ _res14) & (__op215 ^ _res14))) < 0);
            ctx.R1 = (_res14);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079798, true);
            ctx.R14 = 0x0207E76B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E76A);
            ARM9.Funcs.FUN_02079798(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E76A)) return;
                L_0x0207E76A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 4, true);
            var _val34 = (ctx.R4);
            var _val35 = (0u);
            var __op116 = _val34;
            var __op216 = _val35;
            var _res15 = (__op116 + __op216);
            ctx.C = (_res15 < __op116);
            ctx.V = ((int)(((__op116 ^ _res15) & (__op216 ^ _res15))) < 0);
            ctx.R0 = (_res15);
            var _val36 = (0u);
            ctx.N = ((int)_val36 < 0);
            ctx.Z = (_val36 == 0);
            ctx.R1 = (_val36);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B40C0, true);
            ctx.R14 = 0x0207E773;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E772);
            ARM9.Funcs.FUN_020B40C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E772)) return;
                L_0x0207E772:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B46F8, true);
            ctx.R14 = 0x0207E777;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E776);
            ARM9.Funcs.FUN_020B46F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E776)) return;
                L_0x0207E776:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 4, true);
            // FUN_0205CEA8 is called again, with 0 and 49, for the R5 == 7 case.
            ctx.R0 = 0;
            var _val37 = (49u);
            ctx.N = ((int)_val37 < 0);
            ctx.Z = (_val37 == 0);
            ctx.R1 = (_val37);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205CEA8, true);
            ctx.R14 = 0x0207E77F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E77E);
            ARM9.Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E77E)) return;
                L_0x0207E77E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E760, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207E7C0);
            // Both paths meet here, and R4 is the block at 0x021A47F0 again. FUN_0207E534 gets the
            // block's words at +84 and +56.
            ctx.R4 = 0x021A47F0;
            ctx.R0 = Loads.Word(ctx.R4 + 84);
            ctx.R1 = Loads.Word(ctx.R4 + 56);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E534, true);
            ctx.R14 = 0x0207E789;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E788);
            ARM9.Funcs.FUN_0207E534(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E788)) return;
                L_0x0207E788:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 4, true);
            // Status word +60 starts at 1. It becomes 3 when R5 == 7 and FUN_02079B9C returns
            // nonzero; otherwise it stays 1.
            ctx.R0 = 1;
            Memory.Write32(ctx.R4 + 60, ctx.R0);
            var __op117 = ctx.R5;
            var __op217 = 7u;
            var _res16 = (__op117 - __op217);
            ctx.N = ((int)_res16 < 0);
            ctx.Z = (_res16 == 0);
            ctx.C = (__op117 >= __op217);
            ctx.V = ((int)(((__op117 ^ __op217) & (__op117 ^ _res16))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E7BC, true);
                goto L_0x0207E7BC;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079B9C, true);
            ctx.R14 = 0x0207E795;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E794);
            ARM9.Funcs.FUN_02079B9C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E794)) return;
                L_0x0207E794:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 2, true);
            // A zero result from FUN_02079B9C leaves the status at 1.
            var __op118 = ctx.R0;
            var __op218 = 0u;
            var _res17 = (__op118 - __op218);
            ctx.N = ((int)_res17 < 0);
            ctx.Z = (_res17 == 0);
            ctx.C = (__op118 >= __op218);
            ctx.V = ((int)(((__op118 ^ __op218) & (__op118 ^ _res17))) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E7BC, true);
                goto L_0x0207E7BC;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 3, true);
            var _val38 = (3u);
            ctx.N = ((int)_val38 < 0);
            ctx.Z = (_val38 == 0);
            ctx.R0 = (_val38);
            Memory.Write32(ctx.R4 + 60, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E7BC, true);
            goto L_0x0207E7BC;
                L_0x0207E79E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E780, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 2, true);
            var _val39 = (0u);
            ctx.N = ((int)_val39 < 0);
            ctx.Z = (_val39 == 0);
            ctx.R0 = (_val39);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCE08, true);
            ctx.R14 = 0x0207E7A5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E7A4);
            ARM9.Funcs.FUN_020CCE08(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E7A4)) return;
                L_0x0207E7A4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 3, true);
            ctx.R0 = 0;
            var _val40 = (44u);
            ctx.N = ((int)_val40 < 0);
            ctx.Z = (_val40 == 0);
            ctx.R1 = (_val40);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207E7B4, true);
            goto L_0x0207E7B4;
                L_0x0207E7AA:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 3, true);
            var _val41 = (0u);
            ctx.N = ((int)_val41 < 0);
            ctx.Z = (_val41 == 0);
            ctx.R0 = (_val41);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCE08, true);
            ctx.R14 = 0x0207E7B1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E7B0);
            ARM9.Funcs.FUN_020CCE08(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E7B0)) return;
                L_0x0207E7B0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 2, true);
            ctx.R0 = 0;
            var _val42 = (45u);
            ctx.N = ((int)_val42 < 0);
            ctx.Z = (_val42 == 0);
            ctx.R1 = (_val42);
                // Shared tail of both early exits: FUN_0205CEA8 gets R0 = 0 and the code in R1.
                L_0x0207E7B4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205CEA8, true);
            ctx.R14 = 0x0207E7B9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E7B8);
            ARM9.Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E7B8)) return;
                L_0x0207E7B8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 2, true);
            var _val43 = (1u);
            ctx.N = ((int)_val43 < 0);
            ctx.Z = (_val43 == 0);
            ctx.R0 = (_val43);
            // On these two paths nothing in this function reassigned R6 after it was set to
            // 0x021A47F0. This therefore sets the same status word +60 to 1, as the normal path
            // does.
            Memory.Write32(ctx.R6 + 60, ctx.R0);
                L_0x0207E7BC:
            do
            {
                // Epilogue: frees the 452 bytes of locals, then pops R4-R7 and the saved return
                // word from the five slots the prologue wrote.
                Scheduler.Cycles += 1 /* 0x1 */ + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207E7A0, 2, true);
                ctx.R13 = ctx.R13 + 452 /* 0x1C4 */;
                uint z0_sp = ctx.R13;
                uint z0_sp_base = z0_sp;
                ctx.R4 = Memory.Read32(z0_sp_base + 0);
                ctx.R5 = Memory.Read32(z0_sp_base + 4);
                ctx.R6 = Memory.Read32(z0_sp_base + 8);
                ctx.R7 = Memory.Read32(z0_sp_base + 12);
                uint z0_pop = Memory.Read32(z0_sp_base + 16);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(z0_sp_base, 5, false);
                ctx.R13 = z0_sp + 20;
                // Charges the return branch, with Thumb state taken from bit 0 of the popped word.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(z0_pop, (z0_pop & 1) != 0);
                uint z0_cpc = z0_pop & ~1u;
                // A popped PC equal to the entry return address is a normal return. Any other
                // value is handled as a jump.
                if (z0_cpc == thisFunc) goto __ret;
                // A popped target that lands on one of this body's labels continues inside the
                // function. The loop body always leaves by goto, throw or return, so it never
                // repeats.
                switch (z0_cpc & ~1u)
                {
                    case 0x0207E68C:
                        goto L_0x0207E68C;
                    case 0x0207E694:
                        goto L_0x0207E694;
                    case 0x0207E6AC:
                        goto L_0x0207E6AC;
                    case 0x0207E6E2:
                        goto L_0x0207E6E2;
                    case 0x0207E6E4:
                        goto L_0x0207E6E4;
                    case 0x0207E6E8:
                        goto L_0x0207E6E8;
                    case 0x0207E704:
                        goto L_0x0207E704;
                    case 0x0207E744:
                        goto L_0x0207E744;
                    case 0x0207E748:
                        goto L_0x0207E748;
                    case 0x0207E77E:
                        goto L_0x0207E77E;
                    case 0x0207E79E:
                        goto L_0x0207E79E;
                    case 0x0207E7AA:
                        goto L_0x0207E7AA;
                    case 0x0207E7B4:
                        goto L_0x0207E7B4;
                    case 0x0207E7BC:
                        goto L_0x0207E7BC;
                }
                // Any other target from 0x0207E65A through 0x0207E7D3 (0x17A bytes) is not a known
                // label, so JumpError is thrown with the popped value.
                if (z0_cpc - 0x0207E65A < 378 /* 0x17A */) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207E658", 0x0207E7BE, z0_pop);
                // Targets outside the body go through IndirectJump, then through TailJump with the
                // R14 read here and the entry return address.
                uint z0_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, z0_pop);
                LibRecomp.ARM9.Recomp.TailJump(ctx, z0_lr, thisFunc);
                __ret:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((z0_pop & 1) << 5), 0xFF);
                return;
            } while (true);
        }
    }
}
