/*
 * Runs a Thumb routine, translated to C#, that chooses its work from the word r1 points at. The
 * values 0x08000100 and 0x08000200 forward to FUN_020ADBFC or FUN_020AF0D0. The value 0x08004000
 * takes a longer path: it fills two 8-byte stack records, calls FUN_020AEEA0, and then either
 * returns 1 or calls FUN_020A4174 and recurses on one of the records. Any other value returns 0.
 * Guest registers live in ctx and the guest stack lives in Memory, and every step charges
 * Scheduler.Cycles. Each call is wrapped in PushActiveCall/PopActiveCall so that unwinding can
 * leave the function and a pending resume can jump back to the matching label.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are r0 (kept in r7 as an object pointer), r1 (points at a tag word plus a
            /// second word at +4), and r2 and r3 (saved at sp+0xc and sp+0x10). Two stack arguments
            /// arrive at sp+0x40 and sp+0x44 after the prologue. The result is returned in r0.
            /// </summary>
            public static void FUN_020AFBF4(RecompContext ctx)
            {
                // Records that the guest entry address was reached before any resume dispatch or
                // cycle charging happens.
                NoteEntry(0x20AFBF4);

                // Caller's return address without the Thumb bit, compared against the popped PC in
                // the epilogue to recognise an ordinary return.
                var entryR14 = ctx.R14 & ~1U;
                // When re-entering after an unwind, each listed address is a branch target or the
                // return point just after a call. TakePendingResume picks the one to continue
                // from, so the entry cycle charge and the prologue below are skipped.
                if (HasPendingResume) {
                    if (TakePendingResume(0x20AFC16)) goto label_004;
                    if (TakePendingResume(0x20AFC24)) goto label_007;
                    if (TakePendingResume(0x20AFC26)) goto label_011;
                    if (TakePendingResume(0x20AFC32)) goto label_013;
                    if (TakePendingResume(0x20AFC34)) goto label_015;
                    if (TakePendingResume(0x20AFC4C)) goto label_021;
                    if (TakePendingResume(0x20AFC60)) goto label_023;
                    if (TakePendingResume(0x20AFC74)) goto label_026;
                    if (TakePendingResume(0x20AFC7C)) goto label_029;
                    if (TakePendingResume(0x20AFC82)) goto label_030;
                    if (TakePendingResume(0x20AFC86)) goto label_031;
                    if (TakePendingResume(0x20AFC8C)) goto label_032;
                    if (TakePendingResume(0x20AFC92)) goto label_033;
                    if (TakePendingResume(0x20AFC96)) goto label_035;
                    if (TakePendingResume(0x20AFC98)) goto label_037;
                }
                // The counts match the 2-byte instructions in each 32-byte-aligned fetch region.
                // 0x20AFBF4 to 0x20AFBFE gives 6, and 0x20AFC00 to 0x20AFC06 gives 4, ending at
                // the first beq.
                Scheduler.Cycles += FetchCycles(0x20AFBE0, 6, true) + FetchCycles(0x20AFC00, 4, true);

                NoteBlock(ctx, 0x20AFBF4);
                // Pending scheduler events are serviced before the block runs whenever the cycle
                // counter has reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20AFBF4);
                /* 020afbf4: push { r3-r7, r14 } */
                uint addr_0x20afbf4 = ctx.R13;
                // push of six registers lowers sp by 24 (6 × 4) and stores them in ascending
                // order, lowest register at the lowest address, with r14 last at +0x14.
                uint addr_0x20afbf4_1 = addr_0x20afbf4 - 0x00000018U;
                Memory.Write32(addr_0x20afbf4_1, ctx.R3);
                Memory.Write32(addr_0x20afbf4_1 + 0x00000004U, ctx.R4);
                Memory.Write32(addr_0x20afbf4_1 + 0x00000008U, ctx.R5);
                Memory.Write32(addr_0x20afbf4_1 + 0x0000000cU, ctx.R6);
                Memory.Write32(addr_0x20afbf4_1 + 0x00000010U, ctx.R7);
                Memory.Write32(addr_0x20afbf4_1 + 0x00000014U, ctx.R14);
                // The six stores run as one sequential burst, so SequentialSaving gives back the
                // cycles that individual writes would have overcharged.
                Scheduler.Cycles -= SequentialSaving(addr_0x20afbf4_1, 6, true);
                ctx.R13 = addr_0x20afbf4 - 0x00000018U;
                /* sub sp, sp, #0x28 */
                ctx.R13 = ctx.R13 - 0x00000028U;
                /* ldr r6, [r1] */
                ctx.R6 = Loads.Word(ctx.R1);
                // The pool word at 0x020afc9c is only charged as a read; its value 0x08000100 is
                // loaded into r5 as a constant. Each later pool load is handled the same way.
                Scheduler.Cycles += ReadWordCycles(0x020afc9cU);
                /* ldr r5, [0x8000100] */
                ctx.R5 = 0x08000100U;
                /* mov r7, r0 */
                ctx.R7 = ctx.R0;
                /* str r2, [r13, #0xc] */
                Memory.Write32(ctx.R13 + 0x0000000cU, ctx.R2);
                /* str r3, [r13, #0x10] */
                Memory.Write32(ctx.R13 + 0x00000010U, ctx.R3);
                /* ldr r4, [r13, #0x40] */
                ctx.R4 = Loads.Word(ctx.R13 + 0x00000040U);
                /* cmp r6, r5 */
                {
                    // Only Z is read by the following beq; C and V are still updated so later code
                    // sees the flags a Thumb cmp would leave.
                    uint _cmp_a = ctx.R6;
                    uint _cmp_b = ctx.R5;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
                }
                /* beq 020afc16 */
                if (ctx.Z) {
                    // Tag 0x08000100 takes the FUN_020ADBFC path; the first unmatched tag falls
                    // through to the next comparison.
                    Scheduler.Cycles += JumpCycles(0x020AFC16, true);
                    goto label_004;
                }
                Scheduler.Cycles += FetchCycles(0x20AFC00, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x020afca0U);
                /* ldr r5, [0x8000200] */
                ctx.R5 = 0x08000200U;
                /* cmp r6, r5 */
                /* beq 020afc26 */
                {
                    // Second tag test, against 0x08000200. The branch is taken inside the flag
                    // block, so a match skips the fetch charge for the rest of the chain.
                    uint _cmp_a = ctx.R6;
                    uint _cmp_b = ctx.R5;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x020AFC26, true);
                        goto label_011;
                    }
                }
                Scheduler.Cycles += FetchCycles(0x20AFC00, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x020afca4U);
                /* ldr r2, [0x8004000] */
                ctx.R2 = 0x08004000U;
                /* cmp r6, r2 */
                /* beq 020afc34 */
                {
                    // Third tag test, against 0x08004000; a match selects the record-building path
                    // at label_015.
                    uint _cmp_a = ctx.R6;
                    uint _cmp_b = ctx.R2;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x020AFC34, true);
                        goto label_015;
                    }
                }
                // No tag matched, so control goes to label_035, which returns 0.
                Scheduler.Cycles += FetchCycles(0x20AFC00, 1, true);
                Scheduler.Cycles += JumpCycles(0x020AFC96, true);
                goto label_035;
                // Builds three outgoing stack arguments: [sp] = first incoming stack argument,
                // [sp+4] = second incoming stack argument, [sp+8] = 0. r0–r3 are passed through
                // unchanged to FUN_020ADBFC.
                label_004:
                Scheduler.Cycles += FetchCycles(0x20AFC00, 5, true) + FetchCycles(0x20AFC20, 2, true);

                /* str r4, [r13] */
                Memory.Write32(ctx.R13, ctx.R4);
                /* ldr r4, [r13, #0x44] */
                ctx.R4 = Loads.Word(ctx.R13 + 0x00000044U);
                /* str r4, [r13, #0x4] */
                Memory.Write32(ctx.R13 + 0x00000004U, ctx.R4);
                /* mov r4, #0 */
                uint _imm_0x0 = 0x00000000U;
                // Thumb mov with an immediate updates N and Z. With 0, Z becomes true and N false.
                ctx.N = (int)_imm_0x0 < 0;
                ctx.Z = _imm_0x0 == 0;
                ctx.R4 = _imm_0x0;
                /* str r4, [r13, #0x8] */
                Memory.Write32(ctx.R13 + 0x00000008U, ctx.R4);
                /* bl #0x20adbfc */
                {
                    Scheduler.Cycles += JumpCycles(0x020ADBFC, true);
                    // The return address carries bit 0 set (0x020AFC24 | 1) so that returning
                    // restores Thumb state. PushActiveCall records the even address that the
                    // unwinder matches.
                    ctx.R14 = 0x020AFC25U;
                    PushActiveCall(0x020AFC24U);
                    Funcs.FUN_020ADBFC(ctx);
                    PopActiveCall();
                    // If the callee started an unwind, this function returns at once unless
                    // TryResumeAt accepts this call site as the place to continue.
                    if (IsUnwinding && !TryResumeAt(0x020AFC24U)) return;
                }
                // FUN_020ADBFC's r0 is left as this function's result and goes straight to the
                // shared epilogue.
                label_007:
                Scheduler.Cycles += FetchCycles(0x20AFC20, 1, true);
                /* b 020afc98 */
                Scheduler.Cycles += JumpCycles(0x020AFC98, true);
                goto label_037;
                // Passes the first stack argument at [sp] and the address of the local word at
                // sp+0x14 at [sp+4]. r1 is replaced by the second word of the tagged block before
                // FUN_020AF0D0 is called; its r0 becomes the result.
                label_011:
                Scheduler.Cycles += FetchCycles(0x20AFC20, 6, true);

                /* str r4, [r13] */
                Memory.Write32(ctx.R13, ctx.R4);
                /* add r4, r13, #0x14 */
                ctx.R4 = ctx.R13 + 0x00000014U;
                /* str r4, [r13, #0x4] */
                Memory.Write32(ctx.R13 + 0x00000004U, ctx.R4);
                /* ldr r1, [r1, #0x4] */
                ctx.R1 = Loads.Word(ctx.R1 + 0x00000004U);
                /* bl #0x20af0d0 */
                {
                    Scheduler.Cycles += JumpCycles(0x020AF0D0, true);
                    ctx.R14 = 0x020AFC33U;
                    PushActiveCall(0x020AFC32U);
                    Funcs.FUN_020AF0D0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC32U)) return;
                }
                label_013:
                Scheduler.Cycles += FetchCycles(0x20AFC20, 1, true);
                /* b 020afc98 */
                Scheduler.Cycles += JumpCycles(0x020AFC98, true);
                goto label_037;
                // Tag 0x08004000 path: the two 8-byte records at sp+0x18 and sp+0x20 are each set
                // to {0x01000001, 0}, and r6 keeps the address of the sp+0x20 record for the rest
                // of the path.
                label_015:
                Scheduler.Cycles += FetchCycles(0x20AFC20, 6, true) + FetchCycles(0x20AFC40, 6, true);

                // r5 keeps 0x01000001 as the marker value for the check after FUN_020AEEA0.
                Scheduler.Cycles += ReadWordCycles(0x020afca8U);
                /* ldr r5, [0x1000001] */
                ctx.R5 = 0x01000001U;
                /* mov r2, #0 */
                ctx.R2 = 0x00000000U;
                /* str r5, [r13, #0x20] */
                Memory.Write32(ctx.R13 + 0x00000020U, ctx.R5);
                /* add r6, r13, #0x20 */
                ctx.R6 = ctx.R13 + 0x00000020U;
                /* str r2, [r13, #0x24] */
                Memory.Write32(ctx.R13 + 0x00000024U, ctx.R2);
                /* str r2, [r13, #0x1c] */
                Memory.Write32(ctx.R13 + 0x0000001cU, ctx.R2);
                /* str r5, [r13, #0x18] */
                Memory.Write32(ctx.R13 + 0x00000018U, ctx.R5);
                /* ldr r1, [r1, #0x4] */
                ctx.R1 = Loads.Word(ctx.R1 + 0x00000004U);
                /* mov r2, r4 */
                ctx.R2 = ctx.R4;
                /* add r3, r6, #0 */
                {
                    // Thumb adds with 0 copies r6 and sets flags. Because the addend is 0, C and V
                    // always come out false, and Z only if the address is 0.
                    uint _add_a = ctx.R6;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R3 = _add_r;
                }
                /* bl 020aeea0 */
                {
                    Scheduler.Cycles += JumpCycles(0x020AEEA0, true);
                    ctx.R14 = 0x020AFC4DU;
                    PushActiveCall(0x020AFC4CU);
                    Funcs.FUN_020AEEA0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC4CU)) return;
                }
                // FUN_020AEEA0 received r0 = original r0, r1 = second word of the tagged block, r2
                // = first stack argument, and r3 = the sp+0x20 record.
                label_021:
                Scheduler.Cycles += FetchCycles(0x20AFC40, 3, true);

                /* ldr r0, [r13, #0x20] */
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000020U);
                /* cmp r0, r5 */
                {
                    // If the first word of the sp+0x20 record is still the marker 0x01000001, the
                    // path skips to label_031, which cleans up both records and returns 1.
                    uint _cmp_a = ctx.R0;
                    uint _cmp_b = ctx.R5;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
                }
                /* beq 020afc86 */
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020AFC86, true);
                    goto label_031;
                }
                // Otherwise the record was changed, so an 8-byte entry is selected from the table
                // whose base is at [r7+0x18].
                Scheduler.Cycles += FetchCycles(0x20AFC40, 7, true);
                /* ldr r0, [r13, #0x10] */
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000010U);
                /* ldr r1, [r7, #0x18] */
                ctx.R1 = Loads.Word(ctx.R7 + 0x00000018U);
                /* lsl r0, r0, #3 */
                ctx.R0 = (uint)((int)(ctx.R0) << (int)(0x00000003U));
                /* add r0, r1, r0 */
                ctx.R0 = ctx.R1 + ctx.R0;
                /* add r1, r4, #0 */
                {
                    uint _add_a = ctx.R4;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R1 = _add_r;
                }
                /* bl 020a4174 */
                {
                    // FUN_020A4174 receives the table entry in r0 and the first stack argument in
                    // r1.
                    Scheduler.Cycles += JumpCycles(0x020A4174, true);
                    ctx.R14 = 0x020AFC61U;
                    PushActiveCall(0x020AFC60U);
                    Funcs.FUN_020A4174(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC60U)) return;
                }
                // Prepares a recursive call with the same r0 object and the saved r2 and r3. r1 is
                // the sp+0x20 record, so its first word acts as the next tag. The stack arguments
                // are the sp+0x18 record and the second incoming stack argument.
                label_023:
                Scheduler.Cycles += FetchCycles(0x20AFC60, 10, true);

                /* add r4, r13, #0x18 */
                ctx.R4 = ctx.R13 + 0x00000018U;
                /* ldr r0, [r13, #0x44] */
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000044U);
                /* str r4, [r13] */
                Memory.Write32(ctx.R13, ctx.R4);
                /* str r0, [r13, #0x4] */
                Memory.Write32(ctx.R13 + 0x00000004U, ctx.R0);
                /* ldr r2, [r13, #0xc] */
                ctx.R2 = Loads.Word(ctx.R13 + 0x0000000cU);
                /* ldr r3, [r13, #0x10] */
                ctx.R3 = Loads.Word(ctx.R13 + 0x00000010U);
                /* mov r0, r7 */
                ctx.R0 = ctx.R7;
                /* add r1, r6, #0 */
                {
                    uint _add_a = ctx.R6;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R1 = _add_r;
                }
                /* bl #0x20afbf4 */
                {
                    // Each level of recursion uses 0x40 bytes of guest stack: 0x18 of saved
                    // registers plus the 0x28-byte frame.
                    Scheduler.Cycles += JumpCycles(0x020AFBF4, true);
                    ctx.R14 = 0x020AFC75U;
                    PushActiveCall(0x020AFC74U);
                    Funcs.FUN_020AFBF4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC74U)) return;
                }
                label_026:
                Scheduler.Cycles += FetchCycles(0x20AFC60, 4, true);

                /* mov r5, r0 */
                ctx.R5 = ctx.R0;
                /* add r0, r4, #0 */
                {
                    // The recursive result is held in r5 while FUN_020A414C is called on the
                    // sp+0x18 record, then on the sp+0x20 record.
                    uint _add_a = ctx.R4;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R0 = _add_r;
                }
                /* bl #0x20a414c */
                {
                    Scheduler.Cycles += JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x020AFC7DU;
                    PushActiveCall(0x020AFC7CU);
                    Funcs.FUN_020A414C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC7CU)) return;
                }
                label_029:
                Scheduler.Cycles += FetchCycles(0x20AFC60, 2, true) + FetchCycles(0x20AFC80, 1, true);

                /* add r0, r6, #0 */
                {
                    uint _add_a = ctx.R6;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R0 = _add_r;
                }
                /* bl #0x20a414c */
                {
                    Scheduler.Cycles += JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x020AFC83U;
                    PushActiveCall(0x020AFC82U);
                    Funcs.FUN_020A414C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC82U)) return;
                }
                label_030:
                Scheduler.Cycles += FetchCycles(0x20AFC80, 2, true);

                /* add r0, r5, #0 */
                {
                    // The recursive call's result is moved back into r0 as the return value.
                    uint _add_a = ctx.R5;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R0 = _add_r;
                }
                /* b 020afc98 */
                Scheduler.Cycles += JumpCycles(0x020AFC98, true);
                goto label_037;
                // Marker-unchanged path: the same two FUN_020A414C calls run in the same order,
                // sp+0x18 first, and then the function returns 1.
                label_031:
                Scheduler.Cycles += FetchCycles(0x20AFC80, 3, true);

                /* add r0, r13, #0x18 */
                ctx.R0 = ctx.R13 + 0x00000018U;
                /* bl #0x20a414c */
                {
                    Scheduler.Cycles += JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x020AFC8DU;
                    PushActiveCall(0x020AFC8CU);
                    Funcs.FUN_020A414C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC8CU)) return;
                }
                label_032:
                Scheduler.Cycles += FetchCycles(0x20AFC80, 3, true);

                /* add r0, r6, #0 */
                {
                    uint _add_a = ctx.R6;
                    uint _add_b = 0x00000000U;
                    uint _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0;
                    ctx.Z = _add_r == 0;
                    ctx.C = _add_r < _add_a;
                    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R0 = _add_r;
                }
                /* bl #0x20a414c */
                {
                    Scheduler.Cycles += JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x020AFC93U;
                    PushActiveCall(0x020AFC92U);
                    Funcs.FUN_020A414C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020AFC92U)) return;
                }
                label_033:
                Scheduler.Cycles += FetchCycles(0x20AFC80, 2, true);

                /* mov r0, #1 */
                uint _imm_0x1 = 0x00000001U;
                // movs 1 clears both Z and N and gives the result 1.
                ctx.N = (int)_imm_0x1 < 0;
                ctx.Z = _imm_0x1 == 0;
                ctx.R0 = _imm_0x1;
                /* b 020afc98 */
                Scheduler.Cycles += JumpCycles(0x020AFC98, true);
                goto label_037;
                // Reached only when no tag matched. Returns 0, with Z set by the Thumb movs.
                label_035:
                Scheduler.Cycles += FetchCycles(0x20AFC80, 1, true);

                /* mov r0, #0 */
                uint _imm_0x01 = 0x00000000U;
                ctx.N = (int)_imm_0x01 < 0;
                ctx.Z = _imm_0x01 == 0;
                ctx.R0 = _imm_0x01;
                // Shared exit. Adds one cycle on top of the fetch charge, then frees the 0x28-byte
                // frame so that sp points at the six saved words again.
                label_037:
                Scheduler.Cycles += 1L + FetchCycles(0x20AFC80, 2, true);
                /* add sp, sp, #0x28 */
                /* pop { r3-r7, pc } */
                ctx.R13 = ctx.R13 + 0x00000028U;
                /* Epilogue: ( pop {...pc} ) */
                uint _ret;
                {
                    // Restores r3–r7 from the words written by the prologue. The sixth word is the
                    // return address, which is kept in _ret rather than written to a register.
                    uint _addr = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr);
                    ctx.R4 = Memory.Read32(_addr + 0x00000004U);
                    ctx.R5 = Memory.Read32(_addr + 0x00000008U);
                    ctx.R6 = Memory.Read32(_addr + 0x0000000cU);
                    ctx.R7 = Memory.Read32(_addr + 0x00000010U);
                    _ret = Memory.Read32(_addr + 0x00000014U);
                    Scheduler.Cycles -= SequentialSaving(_addr, 6, false);
                    // Adding 24 undoes the prologue's push, leaving sp where the caller had it.
                    ctx.R13 = ctx.R13 + 24;
                    Scheduler.Cycles += JumpCycles(_ret, (_ret & 1U) != 0U);
                    // A return to the address that was in R14 on entry is the normal exit and only
                    // needs the Thumb state updated.
                    if ((_ret & ~1U) == entryR14) goto label_038;
                    // A popped address that lands on one of this function's own labels continues
                    // there directly instead of leaving the function.
                    switch (_ret & ~1U) {
                    case 0x020AFC16U: goto label_004;
                    case 0x020AFC26U: goto label_011;
                    case 0x020AFC34U: goto label_015;
                    case 0x020AFC86U: goto label_031;
                    case 0x020AFC96U: goto label_035;
                    case 0x020AFC98U: goto label_037;
                    }
                    // Unsigned range test covering 0x020AFBF6 to 0x020AFCAB. Addresses below
                    // 0x020AFBF6 wrap to large values and fail the test, so only in-function
                    // addresses without a label raise JumpError.
                    if ((_ret & ~1U) - 0x020AFBF6U < 0x000000B6U) throw JumpError("FUN_020AFBF4", 0x020AFC9AU, _ret);
                    // The current R14 is captured before IndirectJump and passed on to TailJump
                    // together with the entry return address.
                    uint ua_0x20afc9a = ctx.R14;
                    IndirectJump(ctx, _ret);
                    TailJump(ctx, ua_0x20afc9a, entryR14);
                }
                label_038:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (_ret & 1U) << 5, 0xFF);
            }
        }
    }
}
