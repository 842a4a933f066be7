/*
 * Runs a guest ARM9 Thumb routine against the registers and memory held in RecompContext, adding
 * the cost of each fetch, load and branch to Scheduler.Cycles as it goes. It saves R3–R7 and R14,
 * reserves a 104-byte local frame, and then makes a long fixed chain of calls, passing pointers
 * into that frame so callees can fill and read local buffers. Checks on global words and flag bits
 * decide which later calls run, including a four-entry table scan and a callback address held in
 * memory that is called and then cleared. Each direct call is wrapped by
 * PushActiveCall/PopActiveCall and an unwinding check, and the same addresses let a re-entry jump
 * straight past the call that was in flight. The shared epilogue at L62 sets R0 to 1 and then
 * returns normally, re-enters a local label, or hands off to an outside address.
 */
using LibRecomp;
using System;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are the caller's R0, copied to R4 and tested at L48, and the caller's R1,
            /// copied to R7 and tested at L61. The local frame and the saved registers must stay
            /// untouched between a suspended call and its resume, because resuming skips the
            /// prologue.
            /// </summary>
            public static void FUN_020627B0(RecompContext ctx)
            {
                // The entry address given here is the same value later passed to NoteBlock and
                // HandleEvents for the first block.
                NoteEntry(33957808u);
                // Bit 0 of R14 marks a Thumb return, so it is masked off before the comparison at
                // L62. For example, a caller that set R14 to 1001 gives a returnAddress of 1000,
                // and a popped target of 1001 still counts as a normal return.
                uint returnAddress = ctx.R14 & ~0x1u;
                // Each address tested here matches the one passed to PushActiveCall/TryResumeAt
                // just before a label, or a branch target such as L3. A match jumps straight to
                // that label and skips the prologue, so R13 must already point at the 104-byte
                // frame built in an earlier run. Tests run in address order, and the first match
                // wins.
                if (HasPendingResume) { if (TakePendingResume(33957824u)) goto L0; if (TakePendingResume(33957830u)) goto L1; if (TakePendingResume(33957840u)) goto L2; if (TakePendingResume(33957856u)) goto L3; if (TakePendingResume(33957866u)) goto L4; if (TakePendingResume(33957870u)) goto L5; if (TakePendingResume(33957874u)) goto L6; if (TakePendingResume(33957886u)) goto L7; if (TakePendingResume(33957890u)) goto L8; if (TakePendingResume(33957894u)) goto L9; if (TakePendingResume(33957904u)) goto L10; if (TakePendingResume(33957948u)) goto L11; if (TakePendingResume(33957970u)) goto L12; if (TakePendingResume(33957976u)) goto L13; if (TakePendingResume(33957982u)) goto L14; if (TakePendingResume(33957988u)) goto L15; if (TakePendingResume(33957996u)) goto L16; if (TakePendingResume(33958002u)) goto L17; if (TakePendingResume(33958008u)) goto L18; if (TakePendingResume(33958012u)) goto L19; if (TakePendingResume(33958020u)) goto L20; if (TakePendingResume(33958030u)) goto L21; if (TakePendingResume(33958042u)) goto L22; if (TakePendingResume(33958054u)) goto L23; if (TakePendingResume(33958066u)) goto L24; if (TakePendingResume(33958078u)) goto L25; if (TakePendingResume(33958092u)) goto L26; if (TakePendingResume(33958100u)) goto L27; if (TakePendingResume(33958108u)) goto L28; if (TakePendingResume(33958116u)) goto L29; if (TakePendingResume(33958122u)) goto L30; if (TakePendingResume(33958134u)) goto L31; if (TakePendingResume(33958140u)) goto L32; if (TakePendingResume(33958150u)) goto L33; if (TakePendingResume(33958156u)) goto L34; if (TakePendingResume(33958162u)) goto L35; if (TakePendingResume(33958168u)) goto L36; if (TakePendingResume(33958174u)) goto L37; if (TakePendingResume(33958180u)) goto L38; if (TakePendingResume(33958186u)) goto L39; if (TakePendingResume(33958192u)) goto L40; if (TakePendingResume(33958210u)) goto L41; if (TakePendingResume(33958246u)) goto L42; if (TakePendingResume(33958248u)) goto L43; if (TakePendingResume(33958252u)) goto L44; if (TakePendingResume(33958276u)) goto L45; if (TakePendingResume(33958286u)) goto L46; if (TakePendingResume(33958294u)) goto L47; if (TakePendingResume(33958298u)) goto L48; if (TakePendingResume(33958318u)) goto L49; if (TakePendingResume(33958324u)) goto L50; if (TakePendingResume(33958326u)) goto L51; if (TakePendingResume(33958342u)) goto L52; if (TakePendingResume(33958344u)) goto L53; if (TakePendingResume(33958356u)) goto L54; if (TakePendingResume(33958372u)) goto L55; if (TakePendingResume(33958374u)) goto L56; if (TakePendingResume(33958394u)) goto L57; if (TakePendingResume(33958400u)) goto L58; if (TakePendingResume(33958406u)) goto L59; if (TakePendingResume(33958416u)) goto L60; if (TakePendingResume(33958420u)) goto L61; if (TakePendingResume(33958432u)) goto L62; }
                // Charges the fetch of the push instruction before any state changes, so a pending
                // scheduler event sees the registers as they were on entry.
                Scheduler.Cycles += FetchCycles(33957792u, 8, true); /* push {r3, r4, r5, r6, r7, r14} */
                NoteBlock(ctx, 33957808u);
                // Events are serviced only when the cycle count has reached NextEvent. This block
                // and the loop head at L41 are the only two places in the routine that do so.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33957808u);
                uint stackTop = ctx.R13;
                // The saved block is 6 registers × 4 bytes = 24 bytes below the incoming stack
                // top.
                uint pushBase = stackTop - 24u;
                // The lowest register goes to the lowest address, as an ARM push does. The pop at
                // L62 reads the same six words back in the same order, with the last slot holding
                // the return target.
                Write32(pushBase, ctx.R3);
                Write32(pushBase + 4, ctx.R4);
                Write32(pushBase + 8, ctx.R5);
                Write32(pushBase + 12, ctx.R6);
                Write32(pushBase + 16, ctx.R7);
                Write32(pushBase + 20, ctx.R14);
                // Subtracts the discount for six sequential stores, so the block write costs less
                // than six separate writes.
                Scheduler.Cycles -= SequentialSaving(pushBase, 6, true);
                ctx.R13 = stackTop - 24u;
                // Reserves 104 bytes of locals. Offsets 0, 4, 16, 28, 40, 68, 80 and 92 are used
                // below, and L62 releases exactly this amount before popping.
                ctx.R13 = ctx.R13 - 104u;
                // R4 keeps the caller's R0 until L59 reloads R4 with a fixed address.
                ctx.R4 = ctx.R0;
                ctx.R0 = 0u;
                // A move written as an add of zero: sum0 equals lhs0, so C (sum0 < lhs0) and V
                // both come out false. R7 is the value L61 tests.
                uint lhs0 = ctx.R1; uint rhs0 = 0u; uint sum0 = lhs0 + rhs0; ctx.C = sum0 < lhs0; ctx.V = ((lhs0 ^ sum0) & (rhs0 ^ sum0)) >> 31 != 0; ctx.R7 = sum0;
                // R5 starts at 0 and becomes 1 at L2 only when the looked-up word is nonzero.
                uint val0 = 0u; ctx.N = (int)val0 < 0; ctx.Z = val0 == 0; ctx.R5 = val0;
                Scheduler.Cycles += JumpCycles(33943604u, true); /* bl */
                // The link value is the call-site address plus 1; for example, 33957824 becomes
                // 33957825, with bit 0 set to mark Thumb. Every later call site uses the same
                // pattern.
                ctx.R14 = 33957825u;
                // If unwinding is in progress when the callee returns, TryResumeAt is given this
                // same address. A false result returns at once and leaves the stack frame in place
                // for a later resume at L0.
                PushActiveCall(33957824u);
                Funcs.FUN_0205F034(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957824u)) return;
            L0:
                Scheduler.Cycles += FetchCycles(33957824u, 3, true); /* str r0, [r13] */
                // Stores the first call's R0 result at the frame base. L13 reloads it and passes
                // it to the same callee again.
                Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += JumpCycles(33704360u, true); /* bl */
                ctx.R14 = 33957831u;
                PushActiveCall(33957830u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957830u)) return;
            L1:
                Scheduler.Cycles += FetchCycles(33957824u, 5, true) + ReadWordCycles(33958440u); /* ldr r0, [_02062A28] */
                ctx.R0 = 35256324u;
                Scheduler.Cycles += ReadWordCycles(33958444u); /* ldr r1, [_02062A2C] */
                ctx.R1 = 35242180u;
                // R0, R1 and R2 = 4 are the arguments. Unlike the other call sites, this one adds
                // a flat 2 cycles instead of calling JumpCycles.
                uint val1 = 4u; ctx.N = (int)val1 < 0; ctx.Z = val1 == 0; ctx.R2 = val1;
                Scheduler.Cycles += 2;
                ctx.R14 = 33957841u;
                PushActiveCall(33957840u);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957840u)) return;
            L2:
                Scheduler.Cycles += FetchCycles(33957824u, 7, true) + ReadWordCycles(33958448u); /* ldr r0, [_02062A30] */
                ctx.R0 = 35242232u;
                // R1 becomes a pointer read from offset 56 of the fixed block. L44 reads the same
                // field again.
                ctx.R1 = Word(ctx.R0 + 56);
                ctx.R0 = 105u;
                // 105 << 2 = 420, so the next load reads the word at byte offset 420 from that
                // pointer.
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = Word(ctx.R1 + ctx.R0);
                uint _add = ctx.R0; ctx.Z = _add == 0;
                // A zero word leaves R5 at 0. Any nonzero word sets R5 to 1, which L3 then checks.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33957856u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33957824u, 1, true); /* mov r5, #1 */
                ctx.R5 = 1u;
                }
            L3:
                Scheduler.Cycles += FetchCycles(33957856u, 2, true); /* cmp r5, #0 */
                uint cmp3 = ctx.R5 - 0u; ctx.N = (int)cmp3 < 0; ctx.Z = cmp3 == 0; ctx.C = ctx.R5 >= 0u; ctx.V = ((ctx.R5 ^ 0u) & (ctx.R5 ^ cmp3)) >> 31 != 0;
                // FUN_02093708 is called with 178 only when R5 is nonzero.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33957866u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33957856u, 3, true); /* mov r0, #178 */
                uint imm3 = 178u; ctx.N = (int)imm3 < 0; ctx.Z = imm3 == 0;
                ctx.R0 = imm3;
                Scheduler.Cycles += JumpCycles(34158344u, true); /* bl */
                ctx.R14 = 33957867u;
                PushActiveCall(33957866u);
                Funcs.FUN_02093708(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957866u)) return;
                }
            L4:
                Scheduler.Cycles += FetchCycles(33957856u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(34155136u, true); /* bl */
                ctx.R14 = 33957871u;
                PushActiveCall(33957870u);
                Funcs.FUN_02092A80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957870u)) return;
            L5:
                Scheduler.Cycles += FetchCycles(33957856u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(33704360u, true); /* bl */
                ctx.R14 = 33957875u;
                PushActiveCall(33957874u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957874u)) return;
            L6:
                Scheduler.Cycles += FetchCycles(33957856u, 4, true) + ReadWordCycles(33958448u); /* ldr r0, [_02062A30] */
                ctx.R0 = 35242232u;
                // The word at offset 68 gates FUN_0202F3DC: a zero word skips the call.
                ctx.R0 = Word(ctx.R0 + 68);
                uint lhs6 = ctx.R0; uint rhs6 = 0u; uint res6 = lhs6 - rhs6; ctx.N = (int)res6 < 0; ctx.Z = res6 == 0; ctx.C = lhs6 >= rhs6; ctx.V = ((lhs6 ^ rhs6) & (lhs6 ^ res6)) >> 31 != 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33957886u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33957856u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(33747932u, true); /* bl */
                ctx.R14 = 33957887u;
                PushActiveCall(33957886u);
                Funcs.FUN_0202F3DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957886u)) return;
                }
            L7:
                Scheduler.Cycles += FetchCycles(33957856u, 1, true) + FetchCycles(33957888u, 1, true); /* bl */
                Scheduler.Cycles += JumpCycles(33704360u, true); /* bl */
                ctx.R14 = 33957891u;
                PushActiveCall(33957890u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957890u)) return;
            L8:
                Scheduler.Cycles += FetchCycles(33957888u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(33953764u, true); /* bl */
                ctx.R14 = 33957895u;
                PushActiveCall(33957894u);
                Funcs.FUN_020617E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957894u)) return;
            L9:
                Scheduler.Cycles += FetchCycles(33957888u, 5, true); /* bl */
                // R0 = 0 and R1 = 1 are the arguments. R6 = 1 is kept for the bit-0 updates at
                // L10/L11 and for the copy into R7 at L38.
                ctx.R0 = 0u;
                ctx.R1 = 1u;
                uint imm9 = 1u; ctx.N = (int)imm9 < 0; ctx.Z = imm9 == 0;
                ctx.R6 = imm9;
                Scheduler.Cycles += JumpCycles(33942856u, true); /* bl */
                ctx.R14 = 33957905u;
                PushActiveCall(33957904u);
                Funcs.FUN_0205ED48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957904u)) return;
            L10:
                Scheduler.Cycles += FetchCycles(33957888u, 8, true) + FetchCycles(33957920u, 14, true) + ReadWordCycles(33958452u); /* ldr r0, [_02062A34] */
                ctx.R0 = 35242104u;
                ctx.R1 = 1u;
                // R5 becomes a pointer read from offset 100, and every write through L11 goes
                // through it.
                ctx.R5 = Word(ctx.R0 + 100);
                ctx.R0 = Word(ctx.R5 + 4);
                // Clearing bit 0 and then ORing in R6 (1) always leaves bit 0 set. For example, a
                // word of 6 gives 6 & ~1 = 6, then 6 | 1 = 7. The same update is repeated after
                // each of the next two writes.
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R0 = ctx.R0 | ctx.R6;
                Write32(ctx.R5 + 4, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(33958456u); /* ldr r0, [_02062A38] */
                ctx.R0 = 35242488u;
                // Copies the word at a fixed address into R5 + 256, where 1 + 255 builds the 256
                // offset.
                ctx.R2 = Word(ctx.R0);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 + 255u;
                Write32(ctx.R5 + ctx.R0, ctx.R2);
                ctx.R0 = Word(ctx.R5 + 4);
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R0 = ctx.R0 | ctx.R6;
                Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 65u;
                // 65 << 2 = 260, so R0 becomes R5 + 260, which is passed to FUN_0203C018 together
                // with a constant R1.
                ctx.R0 = ctx.R0 << 2;
                Scheduler.Cycles += ReadWordCycles(33958460u); /* ldr r1, [_02062A3C] */
                ctx.R1 = 35242492u;
                uint lhs10 = ctx.R5; uint rhs10 = ctx.R0; uint sum10 = lhs10 + rhs10; ctx.N = (int)sum10 < 0; ctx.Z = sum10 == 0; ctx.C = sum10 < lhs10; ctx.V = ((lhs10 ^ sum10) & (rhs10 ^ sum10)) >> 31 != 0;
                ctx.R0 = sum10;
                Scheduler.Cycles += JumpCycles(33800216u, true); /* bl */
                ctx.R14 = 33957949u;
                PushActiveCall(33957948u);
                Funcs.FUN_0203C018(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957948u)) return;
            L11:
                Scheduler.Cycles += FetchCycles(33957920u, 2, true) + FetchCycles(33957952u, 9, true); /* bl */
                ctx.R1 = Word(ctx.R5 + 4);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 | ctx.R6;
                Write32(ctx.R5 + 4, ctx.R0);
                // R5 moves on 244 bytes and is passed as R0. L28 then overwrites R5, so this
                // pointer is not used after FUN_02029164.
                ctx.R5 = ctx.R5 + 244u;
                Scheduler.Cycles += ReadWordCycles(33958464u); /* ldr r1, [_02062A40] */
                ctx.R1 = 35242500u;
                uint lhs11 = ctx.R5; uint rhs11 = 0u; uint sum11 = lhs11 + rhs11; ctx.N = (int)sum11 < 0; ctx.Z = sum11 == 0; ctx.C = sum11 < lhs11; ctx.V = ((lhs11 ^ sum11) & (rhs11 ^ sum11)) >> 31 != 0;
                ctx.R0 = sum11;
                Scheduler.Cycles += JumpCycles(33722724u, false); /* bl */
                ctx.R14 = 33957971u;
                PushActiveCall(33957970u);
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957970u)) return;
            L12:
                Scheduler.Cycles += FetchCycles(33957952u, 3, true); /* mov r0, #1 */
                uint imm12 = 1u; ctx.N = (int)imm12 < 0; ctx.Z = imm12 == 0;
                ctx.R0 = imm12;
                Scheduler.Cycles += JumpCycles(33956572u, true); /* bl */
                ctx.R14 = 33957977u;
                PushActiveCall(33957976u);
                Funcs.FUN_020622DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957976u)) return;
            L13:
                Scheduler.Cycles += FetchCycles(33957952u, 3, true); /* ldr r0, [r13] */
                // Reloads the value saved at L0 as the argument for the second call to
                // FUN_0205F034.
                ctx.R0 = Word(ctx.R13);
                Scheduler.Cycles += JumpCycles(33943604u, true); /* bl */
                ctx.R14 = 33957983u;
                PushActiveCall(33957982u);
                Funcs.FUN_0205F034(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957982u)) return;
            L14:
                Scheduler.Cycles += FetchCycles(33957952u, 1, true) + FetchCycles(33957984u, 2, true); /* bl */
                uint imm14 = 0u; ctx.N = (int)imm14 < 0; ctx.Z = imm14 == 0;
                ctx.R0 = imm14;
                Scheduler.Cycles += JumpCycles(33938616u, true); /* bl */
                ctx.R14 = 33957989u;
                PushActiveCall(33957988u);
                Funcs.FUN_0205DCB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957988u)) return;
            L15:
                Scheduler.Cycles += FetchCycles(33957984u, 4, true) + ReadWordCycles(33958452u); /* ldr r0, [_02062A34] */
                ctx.R0 = 35242104u;
                // Passes the word at offset 36 of the fixed block to FUN_020BC0A0.
                ctx.R0 = Word(ctx.R0 + 36);
                Scheduler.Cycles += JumpCycles(34324640u, true); /* bl */
                ctx.R14 = 33957997u;
                PushActiveCall(33957996u);
                Funcs.FUN_020BC0A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33957996u)) return;
            L16:
                Scheduler.Cycles += FetchCycles(33957984u, 3, true) + ReadWordCycles(33958468u); /* ldr r0, [_02062A44] */
                ctx.R0 = 34601965u;
                Scheduler.Cycles += JumpCycles(33913408u, true); /* bl */
                ctx.R14 = 33958003u;
                PushActiveCall(33958002u);
                Funcs.FUN_02057A40(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958002u)) return;
            L17:
                Scheduler.Cycles += FetchCycles(33957984u, 3, true); /* add r0, r13, #92 */
                // The buffer at R13 + 92 is set up here, receives three more calls at L21–L24, and
                // is handed to FUN_020B2560 at L37. The buffers at 4, 16, 28, 68 and 80 are each
                // passed to FUN_020B2560 once in the same way before the frame is released.
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34287244u, true); /* bl */
                ctx.R14 = 33958009u;
                PushActiveCall(33958008u);
                Funcs.FUN_020B2E8C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958008u)) return;
            L18:
                Scheduler.Cycles += FetchCycles(33957984u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(34287328u, true); /* bl */
                ctx.R14 = 33958013u;
                PushActiveCall(33958012u);
                Funcs.FUN_020B2EE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958012u)) return;
            L19:
                Scheduler.Cycles += FetchCycles(33957984u, 2, true) + FetchCycles(33958016u, 2, true); /* movs r1, r0 */
                // Moves the previous result into R1. Adding zero makes C and V false, while N and
                // Z follow the value.
                uint lhs19 = ctx.R0; uint rhs19 = 0u; uint sum19 = lhs19 + rhs19; ctx.N = (int)sum19 < 0; ctx.Z = sum19 == 0; ctx.C = sum19 < lhs19; ctx.V = ((lhs19 ^ sum19) & (rhs19 ^ sum19)) >> 31 != 0;
                ctx.R1 = sum19;
                ctx.R0 = ctx.R13 + 80u;
                Scheduler.Cycles += JumpCycles(34284944u, true); /* bl */
                ctx.R14 = 33958021u;
                PushActiveCall(33958020u);
                Funcs.FUN_020B2590(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958020u)) return;
            L20:
                Scheduler.Cycles += FetchCycles(33958016u, 5, true) + ReadWordCycles(33958472u); /* ldr r2, [_02062A48] */
                // Builds from the buffer at R13 + 80 into the buffer at R13 + 68, with a constant
                // third argument in R2.
                ctx.R2 = 34601984u;
                ctx.R0 = ctx.R13 + 68u;
                ctx.R1 = ctx.R13 + 80u;
                Scheduler.Cycles += JumpCycles(34286376u, true); /* bl */
                ctx.R14 = 33958031u;
                PushActiveCall(33958030u);
                Funcs.FUN_020B2B28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958030u)) return;
            L21:
                Scheduler.Cycles += FetchCycles(33958016u, 6, true) + ReadWordCycles(33958476u); /* ldr r2, [_02062A4C] */
                // R2 becomes the word stored at a fixed address. The calls at L22 and L23 follow
                // the same form with other addresses and constants, all writing through the buffer
                // at R13 + 92.
                ctx.R2 = 35282188u;
                Scheduler.Cycles += ReadWordCycles(33958480u); /* ldr r1, [_02062A50] */
                ctx.R1 = 34601997u;
                ctx.R2 = Word(ctx.R2);
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34285784u, true); /* bl */
                ctx.R14 = 33958043u;
                PushActiveCall(33958042u);
                Funcs.FUN_020B28D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958042u)) return;
            L22:
                Scheduler.Cycles += FetchCycles(33958016u, 3, true) + FetchCycles(33958048u, 3, true) + ReadWordCycles(33958484u); /* ldr r2, [_02062A54] */
                ctx.R2 = 35282152u;
                Scheduler.Cycles += ReadWordCycles(33958488u); /* ldr r1, [_02062A58] */
                ctx.R1 = 34602001u;
                ctx.R2 = Word(ctx.R2);
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34285784u, true); /* bl */
                ctx.R14 = 33958055u;
                PushActiveCall(33958054u);
                Funcs.FUN_020B28D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958054u)) return;
            L23:
                Scheduler.Cycles += FetchCycles(33958048u, 6, true) + ReadWordCycles(33958492u); /* ldr r2, [_02062A5C] */
                ctx.R2 = 35282208u;
                Scheduler.Cycles += ReadWordCycles(33958496u); /* ldr r1, [_02062A60] */
                ctx.R1 = 34602006u;
                ctx.R2 = Word(ctx.R2);
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34285784u, true); /* bl */
                ctx.R14 = 33958067u;
                PushActiveCall(33958066u);
                Funcs.FUN_020B28D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958066u)) return;
            L24:
                Scheduler.Cycles += FetchCycles(33958048u, 6, true) + ReadWordCycles(33958500u); /* ldr r2, [_02062A64] */
                ctx.R2 = 35282072u;
                Scheduler.Cycles += ReadWordCycles(33958504u); /* ldr r1, [_02062A68] */
                ctx.R1 = 34602010u;
                // Unlike L21–L23, this call reads a single zero-extended byte for R2 instead of a
                // word.
                ctx.R2 = Read8(ctx.R2);
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34285784u, true); /* bl */
                ctx.R14 = 33958079u;
                PushActiveCall(33958078u);
                Funcs.FUN_020B28D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958078u)) return;
            L25:
                Scheduler.Cycles += FetchCycles(33958048u, 1, true) + FetchCycles(33958080u, 6, true) + ReadWordCycles(33958508u); /* ldr r1, [_02062A6C] */
                // FUN_02062BC8 gets four arguments: the frame buffer at 40, a word loaded from a
                // fixed address, and the buffers at 80 and 68.
                ctx.R1 = 35289072u;
                ctx.R0 = ctx.R13 + 40u;
                ctx.R1 = Word(ctx.R1);
                ctx.R2 = ctx.R13 + 80u;
                ctx.R3 = ctx.R13 + 68u;
                Scheduler.Cycles += JumpCycles(33958856u, true); /* bl */
                ctx.R14 = 33958093u;
                PushActiveCall(33958092u);
                Funcs.FUN_02062BC8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958092u)) return;
            L26:
                Scheduler.Cycles += FetchCycles(33958080u, 4, true); /* add r0, r13, #28 */
                ctx.R0 = ctx.R13 + 28u;
                ctx.R1 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(33789412u, true); /* bl */
                ctx.R14 = 33958101u;
                PushActiveCall(33958100u);
                Funcs.FUN_020395E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958100u)) return;
            L27:
                Scheduler.Cycles += FetchCycles(33958080u, 4, true); /* add r0, r13, #40 */
                ctx.R0 = ctx.R13 + 40u;
                ctx.R1 = ctx.R13 + 28u;
                Scheduler.Cycles += JumpCycles(33958652u, true); /* bl */
                ctx.R14 = 33958109u;
                PushActiveCall(33958108u);
                Funcs.FUN_02062AFC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958108u)) return;
            L28:
                Scheduler.Cycles += FetchCycles(33958080u, 2, true) + FetchCycles(33958112u, 2, true); /* bl */
                // R5 now holds FUN_02062AFC's result, replacing the value from L2. L38 and L48
                // both test it.
                uint lhs28 = ctx.R0; uint rhs28 = 0u; uint sum28 = lhs28 + rhs28; ctx.N = (int)sum28 < 0; ctx.Z = sum28 == 0; ctx.C = sum28 < lhs28; ctx.V = ((lhs28 ^ sum28) & (rhs28 ^ sum28)) >> 31 != 0;
                ctx.R5 = sum28;
                ctx.R0 = ctx.R13 + 28u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958117u;
                PushActiveCall(33958116u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958116u)) return;
            L29:
                Scheduler.Cycles += FetchCycles(33958112u, 3, true); /* add r0, r13, #40 */
                ctx.R0 = ctx.R13 + 40u;
                Scheduler.Cycles += JumpCycles(33958888u, true); /* bl */
                ctx.R14 = 33958123u;
                PushActiveCall(33958122u);
                Funcs.FUN_02062BE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958122u)) return;
            L30:
                Scheduler.Cycles += FetchCycles(33958112u, 6, true) + ReadWordCycles(33958472u); /* bl */
                // Same first two buffers as at L20 but a new destination at R13 + 16, with R3 = 0
                // as a fourth argument.
                ctx.R2 = 34601984u;
                ctx.R0 = ctx.R13 + 16u;
                ctx.R1 = ctx.R13 + 80u;
                uint imm30 = 0u; ctx.N = (int)imm30 < 0; ctx.Z = imm30 == 0;
                ctx.R3 = imm30;
                Scheduler.Cycles += JumpCycles(34285996u, true); /* bl */
                ctx.R14 = 33958135u;
                PushActiveCall(33958134u);
                Funcs.FUN_020B29AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958134u)) return;
            L31:
                Scheduler.Cycles += FetchCycles(33958112u, 3, true); /* add r0, r13, #16 */
                ctx.R0 = ctx.R13 + 16u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958141u;
                PushActiveCall(33958140u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958140u)) return;
            L32:
                Scheduler.Cycles += FetchCycles(33958112u, 2, true) + FetchCycles(33958144u, 3, true) + ReadWordCycles(33958472u); /* bl */
                ctx.R2 = 34601984u;
                ctx.R0 = ctx.R13 + 4u;
                ctx.R1 = ctx.R13 + 80u;
                Scheduler.Cycles += JumpCycles(34286376u, true); /* bl */
                ctx.R14 = 33958151u;
                PushActiveCall(33958150u);
                Funcs.FUN_020B2B28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958150u)) return;
            L33:
                Scheduler.Cycles += FetchCycles(33958144u, 3, true); /* bl */
                ctx.R0 = ctx.R13 + 4u;
                Scheduler.Cycles += JumpCycles(34285528u, true); /* bl */
                ctx.R14 = 33958157u;
                PushActiveCall(33958156u);
                Funcs.FUN_020B27D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958156u)) return;
            L34:
                Scheduler.Cycles += FetchCycles(33958144u, 3, true); /* bl */
                ctx.R0 = ctx.R13 + 4u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958163u;
                PushActiveCall(33958162u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958162u)) return;
            L35:
                Scheduler.Cycles += FetchCycles(33958144u, 3, true); /* bl */
                ctx.R0 = ctx.R13 + 68u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958169u;
                PushActiveCall(33958168u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958168u)) return;
            L36:
                Scheduler.Cycles += FetchCycles(33958144u, 3, true); /* bl */
                ctx.R0 = ctx.R13 + 80u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958175u;
                PushActiveCall(33958174u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958174u)) return;
            L37:
                Scheduler.Cycles += FetchCycles(33958144u, 1, true) + FetchCycles(33958176u, 2, true); /* bl */
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += JumpCycles(34284896u, true); /* bl */
                ctx.R14 = 33958181u;
                PushActiveCall(33958180u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958180u)) return;
            L38:
                Scheduler.Cycles += FetchCycles(33958176u, 2, true); /* cmp r5, #0 */
                // When R5 is nonzero, R7 is set to R6, which was last set to 1 in this routine at
                // L9. A nonzero R7 then skips the call at L61.
                uint cmp38 = ctx.R5 - 0u; ctx.Z = cmp38 == 0; ctx.C = ctx.R5 >= 0u; ctx.V = ((ctx.R5 ^ 0u) & (ctx.R5 ^ cmp38)) >> 31 != 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958186u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958176u, 1, true);
                uint lhs38 = ctx.R6; uint rhs38 = 0u; uint sum38 = lhs38 + rhs38; ctx.C = sum38 < lhs38; ctx.V = ((lhs38 ^ sum38) & (rhs38 ^ sum38)) >> 31 != 0;
                ctx.R7 = sum38;
                }
            L39:
                Scheduler.Cycles += FetchCycles(33958176u, 3, true); /* mov r0, #4 */
                // Passes 4 to FUN_020CCD44 on both paths out of L38.
                uint imm39 = 4u; ctx.N = (int)imm39 < 0; ctx.Z = imm39 == 0;
                ctx.R0 = imm39;
                Scheduler.Cycles += JumpCycles(34393412u, true); /* bl */
                ctx.R14 = 33958193u;
                PushActiveCall(33958192u);
                Funcs.FUN_020CCD44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958192u)) return;
            L40:
                Scheduler.Cycles += FetchCycles(33958176u, 5, true) + ReadWordCycles(33958476u); /* ldr r0, [_02062A4C] */
                ctx.R0 = 35282188u;
                // Tests the value-2 bit (bit 1) of a global word. When it is clear, control skips
                // both the table scan and the L48 block and goes to L51.
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = 2u;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958326u, true); goto L51; } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958176u, 3, true) + FetchCycles(33958208u, 1, true); /* mov r2, #1 */
                // R2 = 1 means no entry has matched yet, R3 is the index starting at 0, and R6 is
                // the base of a byte table. Control enters at the bound check in L43, not the loop
                // body.
                ctx.R2 = 1u;
                ctx.R3 = 0u;
                Scheduler.Cycles += ReadWordCycles(33958512u); /* ldr r6, [_02062A70] */
                ctx.R6 = 35256308u;
                Scheduler.Cycles += JumpCycles(33958248u, true); /* b */
                goto L43;
                }
            L41:
                Scheduler.Cycles += FetchCycles(33958208u, 3, true); /* ldrsb r1, [r6, r3] */
                NoteBlock(ctx, 33958210u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33958210u);
                // Reads a signed byte, so a stored 255 becomes 0xFFFFFFFF, which counts as
                // negative and is skipped.
                ctx.R1 = (uint)(sbyte)Read8(ctx.R6 + ctx.R3);
                uint lhs41 = ctx.R1; uint rhs41 = 0u; uint res41 = lhs41 - rhs41; ctx.N = (int)res41 < 0; ctx.V = ((lhs41 ^ rhs41) & (lhs41 ^ res41)) >> 31 != 0;
                // A signed less-than is N != V. Comparing with 0 leaves V false, so any negative
                // entry goes to L42.
                if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(33958246u, true); } /* blt */
                else {
                Scheduler.Cycles += FetchCycles(33958208u, 2, true); /* cmp r1, #32 */
                uint lhs41b = ctx.R1; uint rhs41b = 32u; uint res41b = lhs41b - rhs41b; ctx.N = (int)res41b < 0; ctx.V = ((lhs41b ^ rhs41b) & (lhs41b ^ res41b)) >> 31 != 0;
                // Entries of 32 or more are also skipped, which leaves only indices 0–31 to look
                // up.
                if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(33958246u, true); } /* bge */
                else {
                Scheduler.Cycles += FetchCycles(33958208u, 7, true);
                ctx.R0 = 112u;
                // Each record is 112 bytes wide; for example, entry 3 gives base + 336.
                ctx.R0 = ctx.R1 * ctx.R0;
                Scheduler.Cycles += ReadWordCycles(33958516u); /* ldr r1, [_02062A74] */
                ctx.R1 = 35261388u;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = Read8(ctx.R1 + 12);
                // A record whose byte at offset 12 equals 15 does not match.
                uint res41c = ctx.R0 - 15u; ctx.Z = res41c == 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958246u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958208u, 3, true) + FetchCycles(33958240u, 1, true); /* ldrb r1, [r1, #0xe] */
                ctx.R1 = Read8(ctx.R1 + 14);
                ctx.R0 = 3u;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                // A record matches only when both low bits of its byte at offset 14 are clear. A
                // match sets R2 to 0 and leaves the loop for L44.
                if (ctx.Z == false) { Scheduler.Cycles += JumpCycles(33958246u, true); } /* bne */
                else {
                Scheduler.Cycles += FetchCycles(33958240u, 2, true) + JumpCycles(33958252u, true); /* b */
                ctx.R2 = 0u;
                goto L44;
                }
                }
                }
                }
            L42:
                Scheduler.Cycles += FetchCycles(33958240u, 1, true); /* add r3, r3, #1 */
                // Advances to the next table slot, then falls into the bound check.
                ctx.R3 = ctx.R3 + 1u;
            L43:
                Scheduler.Cycles += FetchCycles(33958240u, 2, true); /* cmp r3, #4 */
                uint lhs43 = ctx.R3; uint rhs43 = 4u; uint res43 = lhs43 - rhs43; ctx.N = (int)res43 < 0; ctx.V = ((lhs43 ^ rhs43) & (lhs43 ^ res43)) >> 31 != 0;
                // Loops while R3 < 4, so slots 0–3 are checked. If all four fail, R2 stays 1.
                if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(33958210u, true); goto L41; } /* blt */
            L44:
                Scheduler.Cycles += FetchCycles(33958240u, 2, true); /* cmp r2, #0 */
                uint cmp44 = ctx.R2 - 0u; ctx.Z = cmp44 == 0; ctx.V = ((ctx.R2 ^ 0u) & (ctx.R2 ^ cmp44)) >> 31 != 0;
                // When a slot matched (R2 = 0), the block below is skipped.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958298u, true); goto L48; } /* beq */
                Scheduler.Cycles += FetchCycles(33958240u, 5, true) + ReadWordCycles(33958520u); /* ldr r0, [_02062A78] */
                ctx.R0 = 35242424u;
                ctx.R0 = Halfword(ctx.R0 + 18);
                // Shifting left 31 and then right 31 keeps only bit 0; for example, a halfword of
                // 5 gives 1 and a halfword of 4 gives 0.
                ctx.R0 = ctx.R0 << 31;
                uint shifted44 = ctx.R0 >> 31;
                ctx.Z = shifted44 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = shifted44;
                // When bit 0 is clear, control skips the two calls below and goes to L46.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958286u, true); goto L46; } /* beq */
                Scheduler.Cycles += FetchCycles(33958240u, 3, true) + FetchCycles(33958272u, 2, true) + ReadWordCycles(33958448u); /* ldr r0, [_02062A30] */
                ctx.R0 = 35242232u;
                uint imm44 = 0u; ctx.N = (int)imm44 < 0; ctx.Z = imm44 == 0;
                ctx.R1 = imm44;
                // R0 is the pointer at offset 56, the same field read at L2, and R1 is 0.
                ctx.R0 = Word(ctx.R0 + 56);
                Scheduler.Cycles += JumpCycles(33958536u, true); /* bl */
                ctx.R14 = 33958277u;
                PushActiveCall(33958276u);
                Funcs.FUN_02062A88(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958276u)) return;
            L45:
                Scheduler.Cycles += FetchCycles(33958272u, 5, true) + ReadWordCycles(33958524u); /* ldr r0, [_02062A7C] */
                ctx.R0 = 34490416u;
                Scheduler.Cycles += ReadWordCycles(33958528u); /* ldr r1, [_02062A80] */
                ctx.R1 = 35242440u;
                uint imm45 = 16u; ctx.N = (int)imm45 < 0; ctx.Z = imm45 == 0;
                // R2 = 16 with constant source and destination. Like L1, this site adds a flat 2
                // cycles.
                ctx.R2 = imm45;
                Scheduler.Cycles += 2;
                ctx.R14 = 33958287u;
                PushActiveCall(33958286u);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958286u)) return;
            L46:
                Scheduler.Cycles += FetchCycles(33958272u, 4, true); /* mvn r0, #0 */
                // NOT of 0 gives all bits set, which is −1 as a signed value, for the argument to
                // FUN_02061764.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint val46 = ctx.R0; ctx.N = (int)val46 < 0; ctx.Z = val46 == 0;
                ctx.R0 = val46;
                Scheduler.Cycles += JumpCycles(33953636u, true); /* bl */
                ctx.R14 = 33958295u;
                PushActiveCall(33958294u);
                Funcs.FUN_02061764(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958294u)) return;
            L47:
                Scheduler.Cycles += FetchCycles(33958272u, 2, true); /* bl */
                Scheduler.Cycles += JumpCycles(33943308u, true); /* bl */
                ctx.R14 = 33958299u;
                PushActiveCall(33958298u);
                Funcs.FUN_0205EF0C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958298u)) return;
            L48:
                Scheduler.Cycles += FetchCycles(33958272u, 2, true); /* cmp r4, #0 */
                // When the caller's first argument (held in R4) is zero, control goes to L51.
                uint val48 = ctx.R4; ctx.Z = val48 == 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958326u, true); goto L51; } /* beq */
                Scheduler.Cycles += FetchCycles(33958272u, 1, true) + FetchCycles(33958304u, 1, true); /* cmp r5, #0 */
                uint cmp48 = ctx.R5 - 0u; ctx.Z = cmp48 == 0; ctx.C = ctx.R5 >= 0u; ctx.V = ((ctx.R5 ^ 0u) & (ctx.R5 ^ cmp48)) >> 31 != 0;
                // A nonzero R5, the result from L28, also goes to L51. Only zero R5 with nonzero
                // R4 continues below.
                if (ctx.Z == false) { Scheduler.Cycles += JumpCycles(33958326u, true); goto L51; } /* bne */
                Scheduler.Cycles += FetchCycles(33958304u, 6, true); /* mov r0, #0 */
                // FUN_020CCDC0 receives −1, 0 and 16 here. L58 calls the same routine with R0 and
                // R1 chosen by L54–L57.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                ctx.R1 = 0u;
                uint imm48 = 16u; ctx.N = (int)imm48 < 0; ctx.Z = imm48 == 0;
                ctx.R2 = imm48;
                Scheduler.Cycles += JumpCycles(34393536u, true); /* bl */
                ctx.R14 = 33958319u;
                PushActiveCall(33958318u);
                Funcs.FUN_020CCDC0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958318u)) return;
            L49:
                Scheduler.Cycles += FetchCycles(33958304u, 3, true); /* mov r0, #0 */
                uint imm49 = 0u; ctx.N = (int)imm49 < 0; ctx.Z = imm49 == 0;
                ctx.R0 = imm49;
                Scheduler.Cycles += JumpCycles(33959128u, true); /* bl */
                ctx.R14 = 33958325u;
                PushActiveCall(33958324u);
                Funcs.FUN_02062CD8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958324u)) return;
            L50:
                Scheduler.Cycles += FetchCycles(33958304u, 1, true); /* b */
                Scheduler.Cycles += JumpCycles(33958432u, true); /* b */
                // This path jumps straight to the epilogue, so neither the L51–L58 calls, the
                // callback at L59 nor the call at L61 run.
                goto L62;
            L51:
                Scheduler.Cycles += FetchCycles(33958304u, 5, true) + FetchCycles(33958336u, 1, true) + ReadWordCycles(33958452u); /* ldr r0, [_02062A34] */
                ctx.R0 = 35242104u;
                ctx.R1 = Word(ctx.R0 + 116);
                ctx.R0 = 1u;
                // 1 << 14 = 16384 tests bit 14 of the word at offset 116. R0 ends as 1 when the
                // bit is clear and 0 when it is set, and L53 tests R0.
                ctx.R0 = ctx.R0 << 14;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (ctx.Z == false) { Scheduler.Cycles += JumpCycles(33958342u, true); } /* bne */
                else {
                Scheduler.Cycles += FetchCycles(33958336u, 2, true) + JumpCycles(33958344u, true); /* mov r0, #1 */
                ctx.R0 = 1u;
                goto L53;
                }
            L52:
                Scheduler.Cycles += FetchCycles(33958336u, 1, true); /* mov r0, #0 */
                ctx.R0 = 0u;
            L53:
                Scheduler.Cycles += FetchCycles(33958336u, 2, true); /* cmp r0, #0 */
                uint cmp53 = ctx.R0 - 0u; ctx.N = (int)cmp53 < 0; ctx.Z = cmp53 == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ cmp53)) >> 31 != 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958356u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958336u, 4, true) + ReadWordCycles(33958532u); /* ldr r0, [_02062A84] */
                // Runs only when bit 14 was clear, passing the word at offset 104 of a second
                // fixed block.
                ctx.R0 = 34601228u;
                ctx.R0 = Word(ctx.R0 + 104);
                Scheduler.Cycles += JumpCycles(33948828u, true); /* bl */
                ctx.R14 = 33958357u;
                PushActiveCall(33958356u);
                Funcs.FUN_0206049C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958356u)) return;
                }
            L54:
                Scheduler.Cycles += FetchCycles(33958336u, 6, true) + ReadWordCycles(33958452u); /* ldr r0, [_02062A34] */
                ctx.R0 = 35242104u;
                ctx.R1 = Word(ctx.R0 + 116);
                ctx.R0 = 1u;
                // Same pattern for bit 10 (1 << 10 = 1024) of the same word: R0 = 1 means the bit
                // is clear.
                ctx.R0 = ctx.R0 << 10;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (ctx.Z == false) { Scheduler.Cycles += JumpCycles(33958372u, true); } /* bne */
                else {
                Scheduler.Cycles += FetchCycles(33958368u, 2, true) + JumpCycles(33958374u, true); /* mov r0, #1 */
                ctx.R0 = 1u;
                goto L56;
                }
            L55:
                Scheduler.Cycles += FetchCycles(33958368u, 1, true); /* mov r0, #0 */
                ctx.R0 = 0u;
            L56:
                Scheduler.Cycles += FetchCycles(33958368u, 2, true); /* cmp r0, #0 */
                uint cmp56 = ctx.R0 - 0u; ctx.Z = cmp56 == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((ctx.R0 ^ 0u) & (ctx.R0 ^ cmp56)) >> 31 != 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958394u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958368u, 6, true) + ReadWordCycles(33958532u); /* ldr r0, [_02062A84] */
                ctx.R0 = 34601228u;
                ctx.R1 = 0u;
                ctx.R0 = Word(ctx.R0 + 76);
                ctx.R1 = ~ctx.R1;
                // Compares the word at offset 76 with all-ones. An all-ones word falls through to
                // the defaults at L57; any other word stays in R0 with R1 = 60, so a word of 7
                // leads to FUN_020CCDC0(7, 60, 16).
                uint lhs56 = ctx.R0; uint rhs56 = ctx.R1; uint res56 = lhs56 - rhs56; ctx.Z = res56 == 0; ctx.C = lhs56 >= rhs56; ctx.V = ((lhs56 ^ rhs56) & (lhs56 ^ res56)) >> 31 != 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958394u, true); } /* beq */
                else {
                Scheduler.Cycles += FetchCycles(33958368u, 2, true) + JumpCycles(33958400u, true); /* mov r1, #60 */
                ctx.R1 = 60u;
                goto L58;
                }
                }
            L57:
                Scheduler.Cycles += FetchCycles(33958368u, 3, true); /* mvn r0, #0 */
                // These defaults of −1 and 0 are used when bit 10 is set or the word was all-ones.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                ctx.R1 = 0u;
            L58:
                Scheduler.Cycles += FetchCycles(33958400u, 3, true); /* mov r2, #16 */
                // R2 = 16 on both paths into this call.
                uint imm58 = 16u; ctx.N = (int)imm58 < 0; ctx.Z = imm58 == 0;
                ctx.R2 = imm58;
                Scheduler.Cycles += JumpCycles(34393536u, true); /* bl */
                ctx.R14 = 33958407u;
                PushActiveCall(33958406u);
                Funcs.FUN_020CCDC0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958406u)) return;
            L59:
                Scheduler.Cycles += FetchCycles(33958400u, 4, true) + ReadWordCycles(33958452u); /* ldr r4, [_02062A34] */
                // R4 is reused for the fixed block from here on, so the caller's argument is no
                // longer available.
                ctx.R4 = 35242104u;
                ctx.R0 = Word(ctx.R4 + 108);
                uint lhs59 = ctx.R0; uint rhs59 = 0u; uint res59 = lhs59 - rhs59; ctx.N = (int)res59 < 0; ctx.Z = res59 == 0; ctx.C = lhs59 >= rhs59; ctx.V = ((lhs59 ^ rhs59) & (lhs59 ^ res59)) >> 31 != 0;
                // A zero word at offset 108 means no callback is stored, and control skips to L61.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(33958420u, true); goto L61; } /* beq */
                Scheduler.Cycles += FetchCycles(33958400u, 1, true); /* blx r0 */
                // The stored word is treated as a guest code address: bit 0 sets the Thumb cost in
                // JumpCycles, and LookupFunc resolves the handler. Unlike the direct calls, this
                // one has no PushActiveCall wrapper.
                uint callTarget = ctx.R0;
                ctx.R14 = 33958417u;
                Scheduler.Cycles += JumpCycles(callTarget, (callTarget & 1u) != 0);
                ctx.R14 = 33958417u; LookupFunc(callTarget)(ctx);
                if (IsUnwinding && !TryResumeAt(33958416u)) return;
            L60:
                Scheduler.Cycles += FetchCycles(33958400u, 2, true); /* mov r0, #0 */
                ctx.R0 = 0u;
                // Clears the slot after the call, so the next pass through L59 skips it unless the
                // word has been set again.
                Write32(ctx.R4 + 108, ctx.R0);
            L61:
                Scheduler.Cycles += FetchCycles(33958400u, 2, true); /* cmp r7, #0 */
                uint cmp61 = ctx.R7 - 0u; ctx.Z = cmp61 == 0; ctx.C = ctx.R7 >= 0u; ctx.V = ((ctx.R7 ^ 0u) & (ctx.R7 ^ cmp61)) >> 31 != 0;
                // R7 is the caller's R1, or 1 if L38 replaced it, and any nonzero value skips the
                // call.
                if (ctx.Z == false) { Scheduler.Cycles += JumpCycles(33958432u, true); } /* bne */
                else {
                Scheduler.Cycles += FetchCycles(33958400u, 4, true); /* mov r1, #3 */
                // Passes 8 and 3 to FUN_02024758.
                ctx.R0 = 8u;
                uint imm61 = 3u; ctx.N = (int)imm61 < 0; ctx.Z = imm61 == 0;
                ctx.R1 = imm61;
                Scheduler.Cycles += JumpCycles(33703768u, true); /* bl */
                ctx.R14 = 33958433u;
                PushActiveCall(33958432u);
                Funcs.FUN_02024758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33958432u)) return;
                }
            L62:
                uint target;
                while (true)
                {
                // Every path ends here with R0 = 1 as the result. The extra 1 cycle is added on
                // top of the fetch cost.
                Scheduler.Cycles += 1 + FetchCycles(33958432u, 3, true); /* mov r0, #1 */
                uint imm62 = 1u; ctx.N = (int)imm62 < 0; ctx.Z = imm62 == 0;
                ctx.R0 = imm62;
                // The 104-byte frame must be released first, so that R13 points at the six words
                // saved by the prologue.
                ctx.R13 = ctx.R13 + 104u;
                uint popTop = ctx.R13;
                uint popBase = popTop;
                ctx.R3 = Read32(popBase);
                ctx.R4 = Read32(popBase + 4);
                ctx.R5 = Read32(popBase + 8);
                ctx.R6 = Read32(popBase + 12);
                ctx.R7 = Read32(popBase + 16);
                // The sixth saved word, stored from R14, is read as the branch target instead of
                // being put back in a register.
                target = Read32(popBase + 20);
                // Applies the sequential-access discount for the six reads, matching the push.
                Scheduler.Cycles -= SequentialSaving(popBase, 6, false);
                ctx.R13 = popTop + 24u;
                Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
                // The usual case: the popped target equals the entry R14, ignoring bit 0.
                if ((target & ~0x1u) == returnAddress) goto L63;
                // A target that equals a known branch point in this routine resumes at its label.
                // For example, 33958432 goes back to L62 and pops another frame.
                switch (target & ~0x1u)
                {
                case 33957856u: goto L3;
                case 33957866u: goto L4;
                case 33957886u: goto L7;
                case 33958186u: goto L39;
                case 33958210u: goto L41;
                case 33958246u: goto L42;
                case 33958248u: goto L43;
                case 33958252u: goto L44;
                case 33958286u: goto L46;
                case 33958298u: goto L48;
                case 33958326u: goto L51;
                case 33958342u: goto L52;
                case 33958344u: goto L53;
                case 33958356u: goto L54;
                case 33958372u: goto L55;
                case 33958374u: goto L56;
                case 33958394u: goto L57;
                case 33958400u: goto L58;
                case 33958416u: goto L60;
                case 33958420u: goto L61;
                case 33958432u: goto L62;
                }
                // The range runs from entry + 2 up to 33958536, the entry address used for
                // FUN_02062A88 at L44. A target inside it with no label throws JumpError.
                if ((target & ~0x1u) >= 33957810u && (target & ~0x1u) < 33958536u) throw JumpError("FUN_020627B0", 33958436u, target);
                // R14 is captured before IndirectJump runs the outside target, and TailJump then
                // receives both it and this routine's return address.
                uint callerReturn = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, callerReturn, returnAddress); goto L63;
                }
            L63:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 255);
                return;
            }
        }
    }
}
