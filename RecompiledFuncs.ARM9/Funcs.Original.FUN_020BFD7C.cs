/*
 * Runs one guest ARM9 routine against a RecompContext, taking an object pointer in R0 and a record
 * pointer in R1. It reads flag bits from the object's halfword at +34, the record's first word and
 * the record's halfword at +4. From those bits it resets or reprograms a sub-object at [R0+48]+68
 * through FUN_02036FB0 and FUN_02036F70, and replaces the object pointer kept at +56 through
 * table-dispatched calls. Control moves between goto labels, and each label is also a resume point
 * that can be entered directly when Recomp has a pending resume; after every call, an unwind
 * returns unless TryResumeAt claims that call site. Cycle costs are added to Scheduler.Cycles
 * block by block. R4-R7 and the return address are pushed on the guest stack at entry and popped
 * in the shared epilogue at L26, which returns, re-enters a label or jumps away depending on the
 * popped address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Arguments arrive in ctx.R0 (object) and ctx.R1 (record); the effects land in guest
            /// memory, and only R4-R7, R13 and the CPSR mode bit are put back on a normal return.
            /// </summary>
            public static void FUN_020BFD7C(RecompContext ctx) {
                // Records entry under the same address that NoteBlock and HandleEvents use for the
                // first block.
                Recomp.NoteEntry(34340220);
                // Bit 0 is cleared so the epilogue's comparison ignores the mode bit; for example,
                // a link value of 1001 gives a returnTarget of 1000, and a popped 1001 or 1000
                // then both count as a plain return.
                uint returnTarget = ctx.R14 & ~1u;
                uint popFrame, popBase, popReturn, jumpTarget, savedLr;
                // While a resume is pending, the first address accepted by TakePendingResume
                // selects the label to enter, skipping the prologue entirely. The code at each
                // label reads R4, R5, R6 and R13 as they stand, so those values must already be in
                // the resumed context.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34340240)) goto L0;
                    if (Recomp.TakePendingResume(34340258)) goto L1;
                    if (Recomp.TakePendingResume(34340268)) goto L2;
                    if (Recomp.TakePendingResume(34340280)) goto L3;
                    if (Recomp.TakePendingResume(34340300)) goto L4;
                    if (Recomp.TakePendingResume(34340304)) goto L5;
                    if (Recomp.TakePendingResume(34340324)) goto L6;
                    if (Recomp.TakePendingResume(34340328)) goto L7;
                    if (Recomp.TakePendingResume(34340340)) goto L8;
                    if (Recomp.TakePendingResume(34340342)) goto L9;
                    if (Recomp.TakePendingResume(34340350)) goto L10;
                    if (Recomp.TakePendingResume(34340360)) goto L11;
                    if (Recomp.TakePendingResume(34340372)) goto L12;
                    if (Recomp.TakePendingResume(34340374)) goto L13;
                    if (Recomp.TakePendingResume(34340376)) goto L14;
                    if (Recomp.TakePendingResume(34340396)) goto L15;
                    if (Recomp.TakePendingResume(34340404)) goto L16;
                    if (Recomp.TakePendingResume(34340414)) goto L17;
                    if (Recomp.TakePendingResume(34340428)) goto L18;
                    if (Recomp.TakePendingResume(34340456)) goto L19;
                    if (Recomp.TakePendingResume(34340476)) goto L20;
                    if (Recomp.TakePendingResume(34340496)) goto L21;
                    if (Recomp.TakePendingResume(34340508)) goto L22;
                    if (Recomp.TakePendingResume(34340518)) goto L23;
                    if (Recomp.TakePendingResume(34340526)) goto L24;
                    if (Recomp.TakePendingResume(34340544)) goto L25;
                    if (Recomp.TakePendingResume(34340552)) goto L26;
                }
                // Charges the fetch cost of the entry block first; once the count reaches
                // NextEvent, pending events run before anything is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(34340192, 2, true) + CPUTiming.FetchCycles(34340224, 7, true);
                Recomp.NoteBlock(ctx, 34340220);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34340220);
                // Five words (R4-R7, then the return address) go into the 20 bytes below the
                // incoming R13, lowest register at the lowest address. This is the same layout the
                // pop at L26 reads back.
                uint stackTop = ctx.R13;
                uint pushBase = stackTop - 20;
                Memory.Write32(pushBase + 0, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R5);
                Memory.Write32(pushBase + 8, ctx.R6);
                Memory.Write32(pushBase + 12, ctx.R7);
                Memory.Write32(pushBase + 16, ctx.R14);
                // SequentialSaving is subtracted, reducing the cost charged for the five-word
                // block transfer.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = stackTop - 20;
                // Reserves 68 bytes of locals. The word at [R13] is filled at L16, and the area
                // from R13+4 is the buffer that R6 points to.
                ctx.R13 = ctx.R13 - 68;
                // R5 keeps the object pointer for every later access to fields +34, +48, +52, +56
                // and +60.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R5 + 34);
                ctx.R6 = ctx.R13 + 4;
                // Adding zero leaves the value unchanged and always yields V false, so this is a
                // plain copy of the record pointer into R4.
                uint addIn0 = ctx.R1;
                uint addImm0 = 0;
                uint addOut0 = addIn0 + addImm0;
                ctx.V = (int)((addIn0 ^ addOut0) & (addImm0 ^ addOut0)) < 0;
                ctx.R4 = addOut0;
                // Shifting left 23 and then right 31 isolates bit 8 of the halfword at +34. For
                // example, 0x0140 has bit 8 set, so the result is 1, Z is clear and the routine
                // goes straight to the epilogue without changing anything.
                ctx.R0 = (ctx.R0 << 23);
                uint bits0 = ctx.R0 >> 31;
                ctx.N = (int)bits0 < 0;
                ctx.Z = bits0 == 0;
                // C takes the last bit moved out by the right shift, which is bit 30 of the
                // left-shifted value.
                ctx.C = (ctx.R0 & (1u << 30)) != 0;
                ctx.R0 = bits0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340240, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340224, 1, true) + CPUTiming.JumpCycles(34340552, true);
                    goto L26;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340224, 4, true);
                // Bit 0 of the record's halfword at +4 picks the path. When it is clear, control
                // goes to L5, which builds text in the buffer; when it is set, the sub-object is
                // reset and the stored object is dropped.
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
                ctx.R0 = (ctx.R0 << 31);
                uint bits1 = ctx.R0 >> 31;
                ctx.Z = bits1 == 0;
                ctx.C = (ctx.R0 & (1u << 30)) != 0;
                ctx.R0 = bits1;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340304, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340224, 4, true) + CPUTiming.FetchCycles(34340256, 1, true);
                // The pointer at +48 goes to FUN_02036F3C, and the word at +60 is zeroed before
                // that call.
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                // R6 becomes 0 and stays 0 on this path. It supplies the zero stored at +60, the
                // 0xFFFFFFFF passed as R1 at L2 (0 - 1) and the null stored at +56 at L4.
                ctx.R6 = 0 + 0;
                ctx.N = (int)ctx.R6 < 0;
                ctx.Z = ctx.R6 == 0;
                ctx.R6 = ctx.R6;
                Memory.Write32(ctx.R5 + 60, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(33779516, true);
                // The link value is the call-site address plus one; the odd bit marks the return
                // mode, just as the epilogue treats bit 0 of popped addresses.
                ctx.R14 = 34340259;
                // Direct calls are bracketed by PushActiveCall and PopActiveCall. If an unwind is
                // in progress afterwards, execution continues here only when TryResumeAt accepts
                // this site; otherwise the method returns and leaves the unwind running.
                LibRecomp.ARM9.Recomp.PushActiveCall(34340258);
                FUN_02036F3C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340258)) {
                    return;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340256, 5, true);
                // The sub-object lives at [R5+48]+68. Its pointer is reloaded after each call
                // because the call leaves R0 changed.
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                ctx.R1 = 0;
                uint addIn1 = ctx.R0;
                uint addImm1 = 68;
                uint addOut1 = addIn1 + addImm1;
                ctx.N = (int)addOut1 < 0;
                ctx.Z = addOut1 == 0;
                ctx.C = addOut1 < addIn1;
                ctx.V = (int)((addIn1 ^ addOut1) & (addImm1 ^ addOut1)) < 0;
                ctx.R0 = addOut1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779632, true);
                ctx.R14 = 34340269;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340268);
                FUN_02036FB0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340268)) {
                    return;
                }
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340256, 6, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                // R6 is 0 here, so R1 becomes 0xFFFFFFFF. FUN_02036F70 thus receives the
                // sub-object, all ones and a zero.
                ctx.R1 = ctx.R6 - 1;
                uint addIn2 = ctx.R0;
                uint addImm2 = 68;
                uint addOut2 = addIn2 + addImm2;
                ctx.C = addOut2 < addIn2;
                ctx.V = (int)((addIn2 ^ addOut2) & (addImm2 ^ addOut2)) < 0;
                ctx.R0 = addOut2;
                ctx.R2 = 0 + 0;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                ctx.R2 = ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779568, true);
                ctx.R14 = 34340281;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340280);
                FUN_02036F70(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340280)) {
                    return;
                }
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340256, 4, true) + CPUTiming.FetchCycles(34340288, 3, true);
                // Clears bit 6 (0x40) of the halfword at +34; for example, 0x0047 becomes 0x0007.
                ctx.R1 = Loads.Halfword(ctx.R5 + 34);
                ctx.R0 = 1 << 6;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 56);
                Memory.Write16(ctx.R5 + 34, (ushort)ctx.R1);
                // A null at +56 skips the table call and goes to L18, which reloads the same null
                // and leaves through the epilogue.
                uint cmpIn0 = ctx.R0;
                uint cmpImm0 = 0;
                uint cmpOut0 = cmpIn0 - cmpImm0;
                ctx.N = (int)cmpOut0 < 0;
                ctx.Z = cmpOut0 == 0;
                ctx.C = cmpIn0 >= cmpImm0;
                ctx.V = (int)((cmpIn0 ^ cmpImm0) & (cmpIn0 ^ cmpOut0)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340428, true);
                    goto L18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340288, 3, true);
                // The object's first word points to a table, and the entry at offset 12 is called
                // with the object itself still in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint callTarget0 = ctx.R1;
                ctx.R14 = 34340301;
                // The target's bit 0 is passed as the mode flag for the jump cost. The function
                // itself is found at run time by LookupFunc.
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget0, (callTarget0 & 1) != 0);
                ctx.R14 = 34340301;
                LibRecomp.ARM9.Recomp.LookupFunc(callTarget0).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34340300)) {
                    return;
                }
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340288, 2, true);
                // Writes R6, which is 0 on this path, so +56 becomes null. L18 therefore always
                // exits from here.
                Memory.Write32(ctx.R5 + 56, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34340428, true);
                goto L18;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340288, 4, true);
                ctx.R2 = Loads.Word(ctx.R4);
                ctx.R0 = (ctx.R2 << 30);
                uint bits2 = ctx.R0 >> 31;
                ctx.Z = bits2 == 0;
                ctx.R0 = bits2;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340328, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340288, 4, true);
                // Shifting left 13 and then right 25 extracts the 7-bit field in bits 12-18. For
                // example, the word 0x00035000 gives 0x35 (53), which is nonzero, so the first
                // constant of the pair is used.
                ctx.R0 = (ctx.R2 << 13);
                uint bits3 = ctx.R0 >> 25;
                ctx.Z = bits3 == 0;
                ctx.R3 = bits3;
                // R0 is set to the buffer at R13+4 on both branches, ready for FUN_0200FBC4.
                ctx.R0 = ctx.R13 + 4;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340324, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 2, true) + CPUTiming.ReadWordCycles(34340556);
                    ctx.R1 = 34654752;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340342, true);
                    goto L9;
                }
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 2, true) + CPUTiming.ReadWordCycles(34340560);
                ctx.R1 = 34654775;
                Scheduler.Cycles += CPUTiming.JumpCycles(34340342, true);
                goto L9;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 4, true);
                ctx.R0 = (ctx.R2 << 13);
                uint bits4 = ctx.R0 >> 25;
                ctx.Z = bits4 == 0;
                ctx.R3 = bits4;
                ctx.R0 = ctx.R13 + 4;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340340, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 2, true) + CPUTiming.ReadWordCycles(34340564);
                    ctx.R1 = 34654793;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340342, true);
                    goto L9;
                }
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 1, true) + CPUTiming.ReadWordCycles(34340568);
                ctx.R1 = 34654815;
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 4, true);
                // Shifting left 20 and then right 22 extracts the 10-bit field in bits 2-11. For
                // example, the word 0x00000FFC gives 0x3FF (1023).
                ctx.R2 = (ctx.R2 << 20);
                uint bits5 = ctx.R2 >> 22;
                ctx.N = (int)bits5 < 0;
                ctx.Z = bits5 == 0;
                ctx.C = (ctx.R2 & (1u << 21)) != 0;
                ctx.R2 = bits5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
                ctx.R14 = 34340351;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340350);
                // FUN_0200FBC4 receives the buffer in R0, the chosen constant in R1, the bits 2-11
                // field in R2 and the bits 12-18 field in R3.
                FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340350)) {
                    return;
                }
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340320, 1, true) + CPUTiming.FetchCycles(34340352, 4, true);
                // R6 still holds R13+4 on this path, so FUN_0202D504 gets the buffer in R0 and 0
                // in R1. R7 is also zeroed for the later call.
                uint addIn3 = ctx.R6;
                uint addImm3 = 0;
                uint addOut3 = addIn3 + addImm3;
                ctx.C = addOut3 < addIn3;
                ctx.V = (int)((addIn3 ^ addOut3) & (addImm3 ^ addOut3)) < 0;
                ctx.R0 = addOut3;
                ctx.R1 = 0 + 0;
                ctx.R7 = 0 + 0;
                ctx.N = (int)ctx.R7 < 0;
                ctx.Z = ctx.R7 == 0;
                ctx.R7 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740036, true);
                ctx.R14 = 34340361;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340360);
                FUN_0202D504(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340360)) {
                    return;
                }
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 2, true);
                ctx.R0 = ctx.R0;
                ctx.Z = ctx.R0 == 0;
                // A zero result goes to L13, which loads the current +60 value into R0. The
                // comparison at L14 then finds the two equal and leaves the stored object in
                // place.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340374, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 4, true);
                // A nonzero result calls FUN_0202D5E8 with the buffer and R7 (0); its R0 result is
                // the value compared at L14.
                ctx.R0 = ctx.R6;
                uint addIn4 = ctx.R7;
                uint addImm4 = 0;
                uint addOut4 = addIn4 + addImm4;
                ctx.N = (int)addOut4 < 0;
                ctx.Z = addOut4 == 0;
                ctx.C = addOut4 < addIn4;
                ctx.V = (int)((addIn4 ^ addOut4) & (addImm4 ^ addOut4)) < 0;
                ctx.R1 = addOut4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740264, true);
                ctx.R14 = 34340373;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340372);
                FUN_0202D5E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340372)) {
                    return;
                }
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34340376, true);
                goto L14;
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 60);
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 3, true);
                // Only a value that differs from the one at +60 replaces the object; an equal
                // value goes to L18 and keeps the current object.
                ctx.R1 = Loads.Word(ctx.R5 + 60);
                uint difference = ctx.R0 - ctx.R1;
                ctx.Z = difference == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340428, true);
                    goto L18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340352, 1, true) + CPUTiming.FetchCycles(34340384, 3, true);
                // The new value is stored at +60 before the old object, if there is one, gets its
                // table entry 12 call.
                Memory.Write32(ctx.R5 + 60, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 56);
                uint cmpIn1 = ctx.R0;
                uint cmpImm1 = 0;
                uint cmpOut1 = cmpIn1 - cmpImm1;
                ctx.N = (int)cmpOut1 < 0;
                ctx.Z = cmpOut1 == 0;
                ctx.C = cmpIn1 >= cmpImm1;
                ctx.V = (int)((cmpIn1 ^ cmpImm1) & (cmpIn1 ^ cmpOut1)) < 0;
                uint callTarget1;
                // A null object at +56 skips the call and falls into L15.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340396, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340384, 3, true);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 12);
                    callTarget1 = ctx.R1;
                    ctx.R14 = 34340397;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
                    ctx.R14 = 34340397;
                    LibRecomp.ARM9.Recomp.LookupFunc(callTarget1).Invoke(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !Recomp.TryResumeAt(34340396)) {
                        return;
                    }
                }
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340384, 4, true);
                // FUN_0202D5E8 runs again on the buffer with R1 = 0. Its result is stored at [R13]
                // in L16, and R13 is then passed as a pointer to FUN_02023278.
                ctx.R0 = ctx.R13 + 4;
                ctx.R1 = 0 + 0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740264, true);
                ctx.R14 = 34340405;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340404);
                FUN_0202D5E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340404)) {
                    return;
                }
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340384, 5, true);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0 + 0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33698424, true);
                ctx.R14 = 34340415;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340414);
                FUN_02023278(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340414)) {
                    return;
                }
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340384, 1, true) + CPUTiming.FetchCycles(34340416, 6, true);
                // FUN_02023278's result becomes the new object at +56. It is written there before
                // being passed as R1, with R2 = 0, to entry 16 of the table of the object at +52,
                // which is itself in R0.
                uint addIn5 = ctx.R0;
                uint addImm5 = 0;
                uint addOut5 = addIn5 + addImm5;
                ctx.C = addOut5 < addIn5;
                ctx.V = (int)((addIn5 ^ addOut5) & (addImm5 ^ addOut5)) < 0;
                ctx.R1 = addOut5;
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                Memory.Write32(ctx.R5 + 56, ctx.R1);
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R2 = 0 + 0;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                ctx.R2 = ctx.R2;
                ctx.R3 = Loads.Word(ctx.R3 + 16);
                uint callTarget2 = ctx.R3;
                ctx.R14 = 34340429;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
                ctx.R14 = 34340429;
                LibRecomp.ARM9.Recomp.LookupFunc(callTarget2).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !Recomp.TryResumeAt(34340428)) {
                    return;
                }
                L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340416, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 56);
                uint cmpIn2 = ctx.R0;
                uint cmpImm2 = 0;
                uint cmpOut2 = cmpIn2 - cmpImm2;
                ctx.N = (int)cmpOut2 < 0;
                ctx.Z = cmpOut2 == 0;
                ctx.C = cmpIn2 >= cmpImm2;
                ctx.V = (int)((cmpIn2 ^ cmpImm2) & (cmpIn2 ^ cmpOut2)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340552, true);
                    goto L26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340416, 3, true);
                // Bit 31 of the record's first word chooses the path. When it is clear, control
                // goes to L20; when it is set, FUN_02036F70 gets the sub-object and two 6-bit
                // fields, and a flag is then set inside the object at +48.
                ctx.R2 = Loads.Word(ctx.R4);
                uint bits6 = ctx.R2 >> 31;
                ctx.Z = bits6 == 0;
                ctx.R0 = bits6;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340476, true);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340416, 4, true) + CPUTiming.FetchCycles(34340448, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                // R1 ends up as bits 19-24 and R2 as bits 25-30. For example, a word with bit 31
                // set plus 5<<19 and 9<<25 gives R1 = 5 and R2 = 9.
                ctx.R1 = ctx.R2 << 7;
                ctx.R2 = ctx.R2 << 1;
                uint addIn6 = ctx.R0;
                uint addImm6 = 68;
                uint addOut6 = addIn6 + addImm6;
                ctx.V = (int)((addIn6 ^ addOut6) & (addImm6 ^ addOut6)) < 0;
                ctx.R0 = addOut6;
                ctx.R1 = (ctx.R1 >> 26);
                uint bits7 = ctx.R2 >> 26;
                ctx.N = (int)bits7 < 0;
                ctx.Z = bits7 == 0;
                ctx.C = (ctx.R2 & (1u << 25)) != 0;
                ctx.R2 = bits7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779568, true);
                ctx.R14 = 34340457;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340456);
                FUN_02036F70(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340456)) {
                    return;
                }
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340448, 10, true);
                // The address is [R5+48]+68+148, which is offset 216 from the pointer at +48. Bit
                // 5 (0x20) is ORed into the halfword there, and then L25 sets bit 6 at +34.
                ctx.R2 = Loads.Word(ctx.R5 + 48);
                ctx.R2 = ctx.R2 + 68;
                ctx.R0 = ctx.R2;
                ctx.R0 = ctx.R0 + 148;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 1 << 5;
                uint addIn7 = ctx.R2;
                uint addImm7 = 148;
                uint addOut7 = addIn7 + addImm7;
                ctx.C = addOut7 < addIn7;
                ctx.V = (int)((addIn7 ^ addOut7) & (addImm7 ^ addOut7)) < 0;
                ctx.R2 = addOut7;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34340544, true);
                goto L25;
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340448, 2, true) + CPUTiming.FetchCycles(34340480, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
                ctx.R0 = (ctx.R0 << 30);
                uint bits8 = ctx.R0 >> 31;
                ctx.Z = bits8 == 0;
                ctx.R0 = bits8;
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340518, true);
                    goto L23;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340480, 5, true);
                uint addIn8 = ctx.R0;
                uint addImm8 = 68;
                uint addOut8 = addIn8 + addImm8;
                ctx.C = addOut8 < addIn8;
                ctx.V = (int)((addIn8 ^ addOut8) & (addImm8 ^ addOut8)) < 0;
                ctx.R0 = addOut8;
                ctx.R1 = 0 + 0;
                // R4 is zeroed so that R1 at L21 becomes 0xFFFFFFFF. The record pointer is not
                // read again on this path, and the epilogue restores R4.
                ctx.R4 = 0 + 0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.R4 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779632, true);
                ctx.R14 = 34340497;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340496);
                FUN_02036FB0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340496)) {
                    return;
                }
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340480, 6, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                ctx.R1 = ctx.R4 - 1;
                uint addIn9 = ctx.R0;
                uint addImm9 = 68;
                uint addOut9 = addIn9 + addImm9;
                ctx.C = addOut9 < addIn9;
                ctx.V = (int)((addIn9 ^ addOut9) & (addImm9 ^ addOut9)) < 0;
                ctx.R0 = addOut9;
                ctx.R2 = 0 + 0;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                ctx.R2 = ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779568, true);
                ctx.R14 = 34340509;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340508);
                FUN_02036F70(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340508)) {
                    return;
                }
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340480, 2, true) + CPUTiming.FetchCycles(34340512, 3, true);
                // Clears bit 6 at +34 as at L3, then exits without setting it again.
                ctx.R1 = Loads.Halfword(ctx.R5 + 34);
                ctx.R0 = 1 << 6;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Memory.Write16(ctx.R5 + 34, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34340552, true);
                goto L26;
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340512, 4, true);
                // When bit 1 is clear, the sub-object is cleared with FUN_02036FB0(sub, 0) and
                // then programmed from the record.
                uint addIn10 = ctx.R0;
                uint addImm10 = 68;
                uint addOut10 = addIn10 + addImm10;
                ctx.C = addOut10 < addIn10;
                ctx.V = (int)((addIn10 ^ addOut10) & (addImm10 ^ addOut10)) < 0;
                ctx.R0 = addOut10;
                ctx.R1 = 0 + 0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779632, true);
                ctx.R14 = 34340527;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340526);
                FUN_02036FB0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340526)) {
                    return;
                }
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340512, 9, true);
                ctx.R2 = Loads.Word(ctx.R4);
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                ctx.R1 = ctx.R2 << 7;
                ctx.R2 = ctx.R2 << 1;
                uint addIn11 = ctx.R0;
                uint addImm11 = 68;
                uint addOut11 = addIn11 + addImm11;
                ctx.V = (int)((addIn11 ^ addOut11) & (addImm11 ^ addOut11)) < 0;
                ctx.R0 = addOut11;
                ctx.R1 = (ctx.R1 >> 26);
                uint bits9 = ctx.R2 >> 26;
                ctx.N = (int)bits9 < 0;
                ctx.Z = bits9 == 0;
                ctx.C = (ctx.R2 & (1u << 25)) != 0;
                ctx.R2 = bits9;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779568, true);
                ctx.R14 = 34340545;
                LibRecomp.ARM9.Recomp.PushActiveCall(34340544);
                FUN_02036F70(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34340544)) {
                    return;
                }
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340544, 4, true);
                // Sets bit 6 at +34; for example, 0x0007 becomes 0x0047. Both the bit-31 path and
                // L24 arrive here.
                ctx.R1 = Loads.Halfword(ctx.R5 + 34);
                ctx.R0 = 1 << 6;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R0 = ctx.R0;
                Memory.Write16(ctx.R5 + 34, (ushort)ctx.R0);
                L26:
                do {
                    // Releases the 68 bytes of locals, then pops R4-R7 and the return address from
                    // the 20-byte block pushed at entry, with the same block-transfer saving.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34340544, 2, true);
                    ctx.R13 = ctx.R13 + 68;
                    popFrame = ctx.R13;
                    popBase = popFrame;
                    ctx.R4 = Memory.Read32(popBase + 0);
                    ctx.R5 = Memory.Read32(popBase + 4);
                    ctx.R6 = Memory.Read32(popBase + 8);
                    ctx.R7 = Memory.Read32(popBase + 12);
                    popReturn = Memory.Read32(popBase + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                    ctx.R13 = popFrame + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, (popReturn & 1) != 0);
                    // A popped address equal to returnTarget, ignoring bit 0, is an ordinary
                    // return to the caller.
                    if ((popReturn & ~1u) == returnTarget) goto L27;
                    jumpTarget = popReturn & ~1u;
                    // Any other popped address is checked against the labels through a split on
                    // address ranges, and a match re-enters that label. An address of 34340552
                    // runs the epilogue again through the loop condition; every other miss leaves
                    // the loop.
                    if (jumpTarget <= 34340342u) {
                        if (jumpTarget <= 34340304u) {
                            switch (jumpTarget) {
                            case 34340240: goto L0;
                            case 34340300: goto L4;
                            case 34340304: goto L5;
                            }
                            break;
                        }
                        if (jumpTarget <= 34340328u) {
                            switch (jumpTarget) {
                            case 34340324: goto L6;
                            case 34340328: goto L7;
                            }
                            break;
                        }
                        switch (jumpTarget) {
                        case 34340340: goto L8;
                        case 34340342: goto L9;
                        }
                        break;
                    }
                    if (jumpTarget <= 34340428u) {
                        if (jumpTarget <= 34340376u) {
                            switch (jumpTarget) {
                            case 34340374: goto L13;
                            case 34340376: goto L14;
                            }
                            break;
                        }
                        switch (jumpTarget) {
                        case 34340396: goto L15;
                        case 34340428: goto L18;
                        }
                        break;
                    }
                    if (jumpTarget <= 34340518u) {
                        switch (jumpTarget) {
                        case 34340476: goto L20;
                        case 34340518: goto L23;
                        }
                        break;
                    }
                    if (jumpTarget == 34340544u) goto L25;
                } while (jumpTarget == 34340552u);
                // The subtraction is unsigned, so only addresses from 34340222 through 34340571
                // throw; for example, 34340230 gives 8 and throws. Lower addresses wrap to large
                // values and continue to IndirectJump.
                if ((popReturn & ~1u) - 34340222u < 350) throw Recomp.JumpError("FUN_020BFD7C", 34340554, popReturn);
                // An address outside this routine is entered through IndirectJump, and TailJump
                // then runs with the link value kept before that jump and with returnTarget.
                savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, popReturn);
                Recomp.TailJump(ctx, savedLr, returnTarget);
                // CPSR bit 5 is set from bit 0 of the popped address, so an odd address sets it
                // and an even one clears it. The second argument passed to WriteCPSR is 0xFF.
                L27:
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popReturn & 1) << 5), 0xFF);
            }
        }
    }
}
