/*
 * Copies fields from one entry of a table whose entries are 112 bytes apart into a structure
 * reached through the word at 0x219E1EC and into two objects returned by helper calls. R0 picks
 * the entry at 0x21A0BCC + R0 × 112, and the incoming R1 is kept on the stack as a flag that gates
 * one extra call near the start and one near the end. The code steps through the ARM registers
 * held in ctx, charging cycles for each fetched block and each jump. Each helper call is bracketed
 * by PushActiveCall and PopActiveCall, and the function returns early if the scheduler is
 * unwinding; a later entry with a pending resume jumps straight to the label after that call. On
 * exit it reloads R1–R7 and a return address from the stack, then returns, branches to one of its
 * own labels, or hands off through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an entry index in R0 and a flag in R1, and leaves R1–R7 reloaded from the stack on
        /// the way out.
        /// </summary>
        public static void FUN_0203D9F4(RecompContext ctx) {
            NoteEntry(33806836u);
            // Entry return address with the Thumb bit cleared, used at exit to tell a normal
            // return from any other jump target.
            uint _lr = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry, each call return point and branch target is tried in turn, and the
            // first one TakePendingResume accepts jumps to its label, skipping the entry
            // bookkeeping below.
            if (HasPendingResume) {
                if (TakePendingResume(33806870u)) goto L0;
                if (TakePendingResume(33806892u)) goto L1;
                if (TakePendingResume(33806908u)) goto L2;
                if (TakePendingResume(33806940u)) goto L3;
                if (TakePendingResume(33806956u)) goto L4;
                if (TakePendingResume(33806972u)) goto L5;
                if (TakePendingResume(33806986u)) goto L6;
                if (TakePendingResume(33806988u)) goto L7;
                if (TakePendingResume(33807020u)) goto L8;
                if (TakePendingResume(33807032u)) goto L9;
                if (TakePendingResume(33807052u)) goto L10;
                if (TakePendingResume(33807060u)) goto L11;
                if (TakePendingResume(33807166u)) goto L12;
                if (TakePendingResume(33807170u)) goto L13;
                if (TakePendingResume(33807190u)) goto L14;
            }
            // Fetch costs are charged before the block runs; if the total reaches NextEvent,
            // pending events are handled before any register or memory work.
            Cycles += FetchCycles(33806816u, 6, true) + FetchCycles(33806848u, 11, true);
            NoteBlock(ctx, 33806836u);
            if ((Cycles >= NextEvent)) {
                HandleEvents(ctx, 33806836u);
            }
            // Stores R1–R7 and R14 as eight consecutive words ending just below the incoming stack
            // pointer; SequentialSaving then refunds the cheaper cost of a sequential burst.
            uint _old_sp = ctx.R13;
            uint _addr = _old_sp - 32u;
            Write32(_addr, ctx.R1);
            Write32(_addr + 4u, ctx.R2);
            Write32(_addr + 8u, ctx.R3);
            Write32(_addr + 12u, ctx.R4);
            Write32(_addr + 16u, ctx.R5);
            Write32(_addr + 20u, ctx.R6);
            Write32(_addr + 24u, ctx.R7);
            Write32(_addr + 28u, ctx.R14);
            Cycles -= SequentialSaving(_addr, 8, true);
            // From here, [sp] holds the index from R0, [sp+4] the incoming R1 flag and [sp+8] the
            // result of the first helper call.
            ctx.R13 = _old_sp - 32u /* 0x20 */ /* sub sp, sp, #32 */;
            Write32(ctx.R13 + 4u, ctx.R1) /* str r1, [sp, #4] */;
            ctx.R1 = 112u /* 0x70 */ /* mov r1, #112 */;
            Cycles += ReadWordCycles(33807192u);
            ctx.R2 = 35261388u /* 0x21a0bcc */ /* ldr r2, [$0203db58] */;
            // Entry address is 0x21A0BCC + index × 112, e.g. index 3 gives offset 336, so R4 =
            // 0x21A0D1C; R4 stays the entry base until it is overwritten near the end.
            uint _v1 = (ctx.R0 * ctx.R1);
            ctx.R1 = _v1 /* mul r1, r0, r1 */;
            Write32(ctx.R13, ctx.R0) /* str r0, [sp] */;
            ctx.R4 = (ctx.R2 + ctx.R1);
            Cycles += ReadWordCycles(33807196u);
            // R7 holds the address of a pointer word, so each later Word(ctx.R7) re-reads the
            // current pointer instead of caching it.
            ctx.R7 = 35250668u /* 0x219e1ec */ /* ldr r7, [$0203db5c] */;
            ctx.R0 = 33u /* 0x21 */ /* mov r0, #33 */;
            ctx.R1 = Word(ctx.R7);
            // 33 << 4 = 528, so R0 becomes the pointer at R7 plus 528.
            ctx.R0 = ctx.R0 << 4;
            uint _lhs_in = ctx.R1;
            uint _rhs_in = ctx.R0;
            uint _v2 = _lhs_in + _rhs_in;
            ctx.C = _v2 < _lhs_in;
            ctx.V = (int)((_lhs_in ^ _v2) & (_rhs_in ^ _v2)) < 0;
            ctx.R0 = (_v2 /* add r0, r1, r0 */);
            ctx.R1 = 1u /* 0x1 */ /* mov r1, #1 */;
            ctx.R2 = 239u /* 0xEF */ /* mov r2, #239 */;
            uint _v3 = 1u /* mov r5, #1 */;
            ctx.N = (int)_v3 < 0;
            ctx.Z = _v3 == 0u;
            ctx.R5 = _v3;
            // Calls FUN_0206A5FC with (pointer + 528, 1, 239); R14 gets the return address with
            // bit 0 set to mark Thumb state.
            Cycles += JumpCycles(33990140u, true);
            ctx.R14 = 33806871u;
            PushActiveCall(33806870u);
            Funcs.FUN_0206A5FC(ctx) /* bl $0206a5fc */;
            PopActiveCall();
            // If the callee left the scheduler unwinding and this return point is not accepted,
            // the function exits now and later resumes at L0 through the entry dispatch.
            if (IsUnwinding && !TryResumeAt(33806870u)) return;
            L0:;
            Cycles += FetchCycles(33806848u, 3, true);
            // The call result is saved at [sp+8] because R0 is reused; the closing check reads it
            // again.
            Write32(ctx.R13 + 8u, ctx.R0) /* str r0, [sp, #8] */;
            uint _v4 = ctx.R0;
            ctx.Z = _v4 == 0;
            // FUN_02024700 runs only when both the call result and the R1 flag at [sp+4] are
            // nonzero; otherwise control falls to L1.
            if (ctx.Z) {
                Cycles += JumpCycles(33806892u, true);
            } else {
                Cycles += FetchCycles(33806848u, 2, true) + FetchCycles(33806880u, 1, true);
                ctx.R0 = Word(ctx.R13 + 4u) /* ldr r0, [sp, #4] */;
                uint _v5 = ctx.R0;
                ctx.Z = _v5 == 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(33806892u, true);
                } else {
                    Cycles += FetchCycles(33806880u, 5, true);
                    // Arguments are (8, 1, 0); R1 comes from R5, which was set to 1 before the
                    // first call.
                    ctx.R0 = 8u /* 0x8 */ /* mov r0, #8 */;
                    uint _lhs_ms = ctx.R5;
                    uint _rhs_ms = 0u;
                    uint _v6 = _lhs_ms + _rhs_ms;
                    ctx.C = _v6 < _lhs_ms;
                    ctx.V = (int)((_lhs_ms ^ _v6) & (_rhs_ms ^ _v6)) < 0;
                    ctx.R1 = (_v6 /* adds r1, r5, #0 */);
                    uint _v7 = 0u /* mov r2, #0 */;
                    ctx.N = (int)_v7 < 0;
                    ctx.Z = _v7 == 0u;
                    ctx.R2 = _v7;
                    Cycles += JumpCycles(33703680u, true);
                    ctx.R14 = 33806893u;
                    PushActiveCall(33806892u);
                    Funcs.FUN_02024700(ctx) /* bl $02024700 */;
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33806892u)) return;
                }
            }
            L1:;
            Cycles += FetchCycles(33806880u, 8, true);
            // R6 keeps 528 after this block, and later offsets 564 and 568 are built from it.
            ctx.R6 = 33u /* 0x21 */ /* mov r6, #33 */;
            ctx.R0 = Word(ctx.R7);
            ctx.R6 = ctx.R6 << 4;
            uint _lhs_rb = ctx.R0;
            uint _rhs_rb = ctx.R6;
            uint _v8 = _lhs_rb + _rhs_rb;
            ctx.C = _v8 < _lhs_rb;
            ctx.V = (int)((_lhs_rb ^ _v8) & (_rhs_rb ^ _v8)) < 0;
            ctx.R0 = (_v8 /* add r0, r0, r6 */);
            ctx.R1 = 1u /* 0x1 */ /* mov r1, #1 */;
            uint _v9 = 239u /* 0xEF */ /* mov r2, #239 */;
            ctx.N = (int)_v9 < 0;
            ctx.Z = _v9 == 0u;
            ctx.R2 = _v9;
            Cycles += JumpCycles(33996564u, true);
            ctx.R14 = 33806909u;
            PushActiveCall(33806908u);
            // FUN_0206BF14 gets the same (pointer + 528, 1, 239) arguments as the first call; its
            // result becomes the object in R5.
            Funcs.FUN_0206BF14(ctx) /* bl $0206bf14 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33806908u)) return;
            L2:;
            Cycles += FetchCycles(33806880u, 2, true) + FetchCycles(33806912u, 10, true);
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R6;
            ctx.R2 = Read8(ctx.R4 + 13u);
            ctx.R1 = Word(ctx.R7);
            // 528 + 32 = 560: the byte at entry + 13 is stored as a word at pointer + 560.
            ctx.R0 = ctx.R0 + 32u;
            Write32(ctx.R1 + ctx.R0, ctx.R2);
            Cycles += ReadWordCycles(33807200u);
            ctx.R1 = 35256308u /* 0x219f7f4 */ /* ldr r1, [$0203db60] */;
            ctx.R0 = 0u /* mov r0, #0 */;
            // Sign-extends the byte at 0x219F7F4 and compares it with the index saved at [sp]; a
            // mismatch goes to L4.
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Word(ctx.R13) /* ldr r0, [sp] */;
            uint _lhs_fw = ctx.R1;
            uint _rhs_fw = ctx.R0;
            uint _v10 = _lhs_fw - _rhs_fw;
            ctx.Z = _v10 == 0;
            ctx.C = _lhs_fw >= _rhs_fw;
            ctx.V = (int)((_lhs_fw ^ _rhs_fw) & (_lhs_fw ^ _v10)) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(33806956u, true);
                goto L4;
            } else {
                // Match path: calls FUN_020C9EE4(1, 0), and L3 stores its result.
                Cycles += FetchCycles(33806912u, 4, true);
                ctx.R0 = 1u /* mov r0, #1 */;
                uint _v11 = 0u /* mov r1, #0 */;
                ctx.N = (int)_v11 < 0;
                ctx.Z = _v11 == 0u;
                ctx.R1 = _v11;
                Cycles += JumpCycles(34381540u, true);
                ctx.R14 = 33806941u;
                PushActiveCall(33806940u);
                Funcs.FUN_020C9EE4(ctx) /* bl $020c9ee4 */;
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33806940u)) return;
            }
            L3:;
            // After a match, pointer + 564 gets the FUN_020C9EE4 result and pointer + 568 gets 0.
            Cycles += FetchCycles(33806912u, 2, true) + FetchCycles(33806944u, 6, true);
            ctx.R1 = ctx.R6;
            ctx.R2 = Word(ctx.R7);
            ctx.R1 = ctx.R1 + 36u;
            Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = Word(ctx.R7) /* ldr r1, [r7] */;
            ctx.R6 = ctx.R6 + 40u;
            ctx.R0 = 0u /* mov r0, #0 */;
            Cycles += JumpCycles(33806972u, true);
            goto L5;
            L4:;
            // After a mismatch, pointer + 564 gets 0 and pointer + 568 gets 1, so exactly one
            // outcome is marked in each case.
            Cycles += FetchCycles(33806944u, 8, true);
            ctx.R1 = ctx.R6;
            ctx.R2 = Word(ctx.R7);
            ctx.R1 = ctx.R1 + 36u;
            ctx.R0 = 0u /* mov r0, #0 */;
            Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = Word(ctx.R7) /* ldr r1, [r7] */;
            ctx.R6 = ctx.R6 + 40u;
            ctx.R0 = 1u /* mov r0, #1 */;
            L5:;
            // Both paths meet here with R1 = the pointer, R6 = 568 and R0 = the value for that
            // field.
            Cycles += FetchCycles(33806944u, 2, true) + FetchCycles(33806976u, 3, true);
            Write32(ctx.R1 + ctx.R6, ctx.R0);
            // Reads the byte at entry + 12; R2 becomes 1 if it equals 15 and 0 otherwise, e.g. 15
            // gives 1 and 14 gives 0.
            ctx.R0 = Read8(ctx.R4 + 12u);
            Cycles += ReadWordCycles(33807196u);
            // R6 takes over the pointer address because R7 is about to hold a call result.
            ctx.R6 = 35250668u /* 0x219e1ec */ /* ldr r6, [$0203db5c] */;
            uint _lhs_a1 = ctx.R0;
            uint _rhs_a1 = 15u /* 0xF */;
            uint _v12 = _lhs_a1 - _rhs_a1;
            ctx.Z = _v12 == 0;
            ctx.V = (int)((_lhs_a1 ^ _rhs_a1) & (_lhs_a1 ^ _v12)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33806986u, true);
            } else {
                Cycles += FetchCycles(33806976u, 2, true);
                ctx.R2 = 0u /* mov r2, #0 */;
                Cycles += JumpCycles(33806988u, true);
                goto L7;
            }
            L6:;
            Cycles += FetchCycles(33806976u, 1, true);
            ctx.R2 = 1u /* mov r2, #1 */;
            L7:;
            Cycles += FetchCycles(33806976u, 10, true) + FetchCycles(33807008u, 6, true);
            ctx.R0 = 143u /* 0x8F */ /* mov r0, #143 */;
            ctx.R1 = Word(ctx.R6);
            // 143 << 2 = 572: the 0 or 1 in R2 is stored at pointer + 572.
            uint _v13 = ctx.R0 << 2;
            ctx.N = (int)_v13 < 0;
            ctx.Z = _v13 == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = (_v13);
            Write32(ctx.R1 + ctx.R0, ctx.R2);
            // Copies halfwords at entry + 16, + 24 and + 26 and the word at entry + 20 into the R5
            // object at + 32, + 36, + 40 and + 80.
            ctx.R0 = Halfword(ctx.R4 + 16u);
            Write32(ctx.R5 + 32u, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 24u);
            Write32(ctx.R5 + 36u, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 26u);
            Write32(ctx.R5 + 40u, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 20u);
            Write32(ctx.R5 + 80u, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 16u);
            ctx.R1 = Halfword(ctx.R4 + 18u);
            // FUN_02079760 is called with (halfword + 16, halfword + 18) of the entry, and its
            // result is kept in R7.
            Cycles += JumpCycles(34051936u, true);
            ctx.R14 = 33807021u;
            PushActiveCall(33807020u);
            Funcs.FUN_02079760(ctx) /* bl $02079760 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807020u)) return;
            L8:;
            Cycles += FetchCycles(33807008u, 6, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = Halfword(ctx.R4 + 16u);
            ctx.R1 = Halfword(ctx.R4 + 18u);
            uint _lhs_aj = ctx.R0;
            uint _rhs_aj = 1u;
            uint _v14 = _lhs_aj + _rhs_aj;
            ctx.N = (int)_v14 < 0;
            ctx.Z = _v14 == 0u;
            ctx.C = _v14 < _lhs_aj;
            ctx.V = (int)((_lhs_aj ^ _v14) & (_rhs_aj ^ _v14)) < 0;
            // Second call with the first argument increased by 1, so the two results sample
            // adjacent first arguments.
            ctx.R0 = (_v14 /* adds r0, r0, #1 */);
            Cycles += JumpCycles(34051936u, true);
            ctx.R14 = 33807033u;
            PushActiveCall(33807032u);
            Funcs.FUN_02079760(ctx) /* bl $02079760 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807032u)) return;
            L9:;
            Cycles += FetchCycles(33807008u, 4, true) + FetchCycles(33807040u, 6, true);
            ctx.R1 = Word(ctx.R4 + 20u);
            // Object + 84 = second result − word at entry + 20, and object + 88 = second result −
            // first result; e.g. results 100 and 130 store 30 at + 88.
            ctx.R1 = ctx.R0 - ctx.R1 /* sub r1, r0, r1 */;
            Write32(ctx.R5 + 84u, ctx.R1);
            ctx.R0 = ctx.R0 - ctx.R7 /* sub r0, r0, r7 */;
            Write32(ctx.R5 + 88u, ctx.R0);
            ctx.R0 = ctx.R5;
            uint _lhs_rt = ctx.R0;
            uint _rhs_rt = 96u /* 0x60 */;
            uint _v17 = _lhs_rt + _rhs_rt;
            ctx.C = _v17 < _lhs_rt;
            ctx.V = (int)((_lhs_rt ^ _v17) & (_rhs_rt ^ _v17)) < 0;
            // Calls FUN_0206A638(object + 96, 1).
            ctx.R0 = (_v17 /* add r0, r0, #96 */);
            uint _v18 = 1u /* mov r1, #1 */;
            ctx.N = (int)_v18 < 0;
            ctx.Z = _v18 == 0u;
            ctx.R1 = _v18;
            Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33807053u;
            PushActiveCall(33807052u);
            Funcs.FUN_0206A638(ctx) /* bl $0206a638 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807052u)) return;
            L10:;
            Cycles += FetchCycles(33807040u, 4, true);
            // R5 moves to object + 96, which is passed to FUN_0206BF90; that call's result in R0
            // is the second object filled below.
            ctx.R5 = ctx.R5 + 96u;
            uint _lhs_cv = ctx.R5;
            uint _rhs_cv = 0u;
            uint _v19 = _lhs_cv + _rhs_cv;
            ctx.N = (int)_v19 < 0;
            ctx.Z = _v19 == 0u;
            ctx.C = _v19 < _lhs_cv;
            ctx.V = (int)((_lhs_cv ^ _v19) & (_rhs_cv ^ _v19)) < 0;
            ctx.R0 = (_v19 /* adds r0, r5, #0 */);
            Cycles += JumpCycles(33996688u, true);
            ctx.R14 = 33807061u;
            PushActiveCall(33807060u);
            Funcs.FUN_0206BF90(ctx) /* bl $0206bf90 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807060u)) return;
            L11:;
            // The writes below fill seven pairs 48 bytes apart in the second object (+32/+40,
            // +80/+88, +128/+136, +176/+184, +224/+232, +272/+280, +320/+328), each pair holding a
            // value from the entry and then 0.
            Cycles += FetchCycles(33807040u, 6, true) + FetchCycles(33807072u, 16, true) + FetchCycles(33807104u, 16, true) + FetchCycles(33807136u, 15, true);
            ctx.R1 = Halfword(ctx.R4 + 34u);
            ctx.R2 = 0u /* mov r2, #0 */;
            Write32(ctx.R0 + 32u, ctx.R1);
            Write32(ctx.R0 + 40u, ctx.R2);
            ctx.R1 = Halfword(ctx.R4 + 36u);
            Write32(ctx.R0 + 80u, ctx.R1);
            Write32(ctx.R0 + 88u, ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R3 = Halfword(ctx.R4 + 28u);
            ctx.R1 = ctx.R1 + 128u;
            Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 136u;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R3 = Halfword(ctx.R4 + 30u);
            ctx.R1 = ctx.R1 + 176u;
            Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 184u;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R3 = Halfword(ctx.R4 + 32u);
            ctx.R1 = ctx.R1 + 224u;
            Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 232u;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = 40u /* 0x28 */ /* mov r1, #40 */;
            ctx.R3 = 40u /* 0x28 */ /* mov r3, #40 */;
            // Only this field is read as a signed halfword (entry + 40); it goes to offset 40 +
            // 232 = 272, and 40 + 240 = 280 gets 0.
            ctx.R5 = SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R3 = ctx.R3 + 232u;
            Write32(ctx.R0 + ctx.R3, ctx.R5);
            ctx.R3 = 40u /* 0x28 */ /* mov r3, #40 */;
            ctx.R3 = ctx.R3 + 240u;
            Write32(ctx.R0 + ctx.R3, ctx.R2);
            // 40 << 3 = 320 receives the halfword at entry + 38; R4 is overwritten here, so the
            // entry base is no longer available.
            ctx.R3 = ctx.R1 << 3;
            ctx.R4 = Halfword(ctx.R4 + 38u);
            // 40 − 50 wraps to 0xFFFFFFF6, i.e. −10 as a signed word, which is stored at pointer +
            // 548.
            ctx.R1 = ctx.R1 - 50u;
            Write32(ctx.R0 + ctx.R3, ctx.R4);
            ctx.R3 = 82u /* 0x52 */ /* mov r3, #82 */;
            // 82 << 2 = 328 gets the last 0 and is also the base for 328 + 220 = 548 and 328 + 200
            // = 528.
            ctx.R3 = ctx.R3 << 2;
            Write32(ctx.R0 + ctx.R3, ctx.R2);
            ctx.R0 = ctx.R3;
            ctx.R2 = Word(ctx.R6);
            ctx.R0 = ctx.R0 + 220u;
            Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R0 = Word(ctx.R6);
            ctx.R3 = ctx.R3 + 200u;
            uint _lhs_ay = ctx.R0;
            uint _rhs_ay = ctx.R3;
            uint _v20 = _lhs_ay + _rhs_ay;
            ctx.C = _v20 < _lhs_ay;
            ctx.V = (int)((_lhs_ay ^ _v20) & (_rhs_ay ^ _v20)) < 0;
            // Calls FUN_0206A638(pointer + 528, 1), the same target block the first two helper
            // calls used.
            ctx.R0 = (_v20 /* add r0, r0, r3 */);
            uint _v21 = 1u /* mov r1, #1 */;
            ctx.N = (int)_v21 < 0;
            ctx.Z = _v21 == 0u;
            ctx.R1 = _v21;
            Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33807167u;
            PushActiveCall(33807166u);
            Funcs.FUN_0206A638(ctx) /* bl $0206a638 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807166u)) return;
            L12:;
            Cycles += FetchCycles(33807136u, 1, true) + FetchCycles(33807168u, 1, true);
            // No argument registers are set before FUN_020249A8, so it receives whatever the
            // previous call left in them.
            Cycles += JumpCycles(33704360u, true);
            ctx.R14 = 33807171u;
            PushActiveCall(33807170u);
            Funcs.FUN_020249A8(ctx) /* bl $020249a8 */;
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33807170u)) return;
            L13:;
            Cycles += FetchCycles(33807168u, 3, true);
            // Same gate as at the start: FUN_02024758(8, 3) runs only when both [sp+8] and the
            // flag at [sp+4] are nonzero.
            ctx.R0 = Word(ctx.R13 + 8u) /* ldr r0, [sp, #8] */;
            uint _lhs_cz = ctx.R0;
            uint _rhs_cz = 0u;
            uint _v22 = _lhs_cz - _rhs_cz;
            ctx.N = (int)_v22 < 0;
            ctx.Z = _v22 == 0;
            ctx.C = _lhs_cz >= _rhs_cz;
            ctx.V = (int)((_lhs_cz ^ _rhs_cz) & (_lhs_cz ^ _v22)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33807190u, true);
            } else {
                Cycles += FetchCycles(33807168u, 3, true);
                ctx.R0 = Word(ctx.R13 + 4u) /* ldr r0, [sp, #4] */;
                uint _lhs_ds = ctx.R0;
                uint _rhs_ds = 0u;
                uint _v23 = _lhs_ds - _rhs_ds;
                ctx.N = (int)_v23 < 0;
                ctx.Z = _v23 == 0u;
                ctx.C = _lhs_ds >= _rhs_ds;
                ctx.V = (int)((_lhs_ds ^ _rhs_ds) & (_lhs_ds ^ _v23)) < 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(33807190u, true);
                } else {
                    Cycles += FetchCycles(33807168u, 4, true);
                    ctx.R0 = 8u /* 0x8 */ /* mov r0, #8 */;
                    uint _v24 = 3u /* mov r1, #3 */;
                    ctx.N = (int)_v24 < 0;
                    ctx.Z = _v24 == 0u;
                    ctx.R1 = _v24;
                    Cycles += JumpCycles(33703768u, true);
                    ctx.R14 = 33807191u;
                    PushActiveCall(33807190u);
                    Funcs.FUN_02024758(ctx) /* bl $02024758 */;
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33807190u)) return;
                }
            }
            L14:;
            // Reloads R1–R7 and the return address from the eight words at the current stack
            // pointer, then raises SP by 32.
            Cycles += 1L + FetchCycles(33807168u, 1, true);
            uint _v25 = ctx.R13;
            uint _addr2 = _v25;
            ctx.R1 = Read32(_addr2);
            ctx.R2 = Read32(_addr2 + 4u);
            ctx.R3 = Read32(_addr2 + 8u);
            ctx.R4 = Read32(_addr2 + 12u);
            ctx.R5 = Read32(_addr2 + 16u);
            ctx.R6 = Read32(_addr2 + 20u);
            ctx.R7 = Read32(_addr2 + 24u);
            uint _v26 = Read32(_addr2 + 28u);
            Cycles -= SequentialSaving(_addr2, 8, false);
            ctx.R13 = _v25 + 32u;
            Cycles += JumpCycles(_v26, (_v26 & 1u) != 0);
            // A popped address equal to the entry return address is the normal return and goes to
            // L15 to set the Thumb bit.
            if ((_v26 & 0xFFFFFFFEu) == _lr) goto L15;
            uint _jmp = _v26 & 0xFFFFFFFEu;
            // Popped addresses that equal one of this function's branch targets jump to that
            // label; the comparison on 0x203DA1C splits the lookup into two small switches.
            if (_jmp <= 33806972u) {
                switch (_jmp) {
                    case 33806892u: goto L1;
                    case 33806956u: goto L4;
                    case 33806972u: goto L5;
                }
                goto J24;
            }
            switch(_jmp){
                case 33806986u: goto L6;
                case 33806988u: goto L7;
            }
            J24:;
            // A target at L14 re-runs the exit sequence.
            if (_jmp == 33807190u) goto L14;
            // Any other address from 0x203D9F6 up to, but not including, 0x203DB64 is inside this
            // function but not a known label, so it raises JumpError.
            if ((_v26 & 0xFFFFFFFEu) - 0x203d9f6u < 0x16eu) throw JumpError("FUN_0203D9F4", 33807190u, _v26);
            uint _return = ctx.R14;
            // Addresses outside the function go through IndirectJump, and TailJump then continues
            // with R14 read before that jump and with the entry return address.
            IndirectJump(ctx, _v26);
            TailJump(ctx, _return, _lr);
            L15:;
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v26 & 0x1u) << 5), 0x000000FF);
        }
    }
}
