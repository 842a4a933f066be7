/*
 * Runs a Thumb routine at address 0x20B5A24 against a RecompContext. It saves R1–R7 and the link
 * register on the stack and keeps the incoming R0 in R5 as a base pointer. It then makes a fixed
 * chain of direct calls whose results are stored at R5+12, +16, +20 and +24. The core is a
 * two-pass loop that reads 8-byte entries from a table at a constant address and turns their bytes
 * into arguments for FUN_020CF418; a third, unrolled pass does the same with the next entry. Each
 * call is wrapped in PushActiveCall/PopActiveCall, followed by an IsUnwinding check, and has a
 * label after it, so a pending resume can jump straight back to that return point. The epilogue
 * pops the saved words and either returns, branches to one of three internal labels, or hands the
 * popped address to IndirectJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original //This one should NEVER be used outside of code in the funcs.cs file
    {
        public static void FUN_020B5A24(RecompContext ctx)
        {
            // Runs before the resume dispatch, so entry is recorded both on a fresh start and on a
            // resumption.
            NoteEntry(0x20b5a24u);
            // The caller's return address with bit 0 (the Thumb bit) cleared. The epilogue
            // compares the popped return address with it to tell an ordinary return from a
            // redirected one.
            var _previous_lr = (uint)(ctx.R14 & 4294967294U);
            // Return points are tried in address order, and the first one TakePendingResume
            // accepts jumps to the label just after its call. This skips the prologue, so no
            // second stack frame is pushed. If none matches, execution falls through to a fresh
            // entry.
            if (HasPendingResume) {
                if (TakePendingResume(0x20b5a2eu)) {
                    goto L_0x020b5a2e;
                }
                if (TakePendingResume(0x20b5a34u)) {
                    goto L_0x020b5a34;
                }
                if (TakePendingResume(0x20b5a36u)) {
                    goto L_0x020b5a36;
                }
                if (TakePendingResume(0x20b5a3eu)) {
                    goto L_0x020b5a3e;
                }
                if (TakePendingResume(0x20b5a44u)) {
                    goto L_0x020b5a44;
                }
                if (TakePendingResume(0x20b5a78u)) {
                    goto L_0x020b5a78;
                }
                if (TakePendingResume(0x20b5a7au)) {
                    goto L_0x020b5a7a;
                }
                if (TakePendingResume(0x20b5a8cu)) {
                    goto L_0x020b5a8c;
                }
                if (TakePendingResume(0x20b5a96u)) {
                    goto L_0x020b5a96;
                }
                if (TakePendingResume(0x20b5aa0u)) {
                    goto L_0x020b5aa0;
                }
                if (TakePendingResume(0x20b5aaau)) {
                    goto L_0x020b5aaa;
                }
                if (TakePendingResume(0x20b5ab2u)) {
                    goto L_0x020b5ab2;
                }
                if (TakePendingResume(0x20b5abcu)) {
                    goto L_0x020b5abc;
                }
                if (TakePendingResume(0x20b5ac6u)) {
                    goto L_0x020b5ac6;
                }
                if (TakePendingResume(0x20b5accu)) {
                    goto L_0x020b5acc;
                }
                if (TakePendingResume(0x20b5af6u)) {
                    goto L_0x020b5af6;
                }
                if (TakePendingResume(0x20b5af8u)) {
                    goto L_0x020b5af8;
                }
                if (TakePendingResume(0x20b5b00u)) {
                    goto L_0x020b5b00;
                }
            }
            Scheduler.Cycles += (long)FetchCycles(0x20b5a20u, 5, thumb: true); // method prologue - estimate
            NoteBlock(ctx, 0x20b5a24u);
            // At this and every later block start, queued events are handled once the running
            // cycle count has reached Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x20b5a24u);
            }
            // Emulates push {r1-r7, lr}: eight words go from SP-32 up to SP-4 in register order.
            // R1 lands at the new SP and the return address at SP+28.
            var sp = (uint)(ctx.R13);
            var push_base = sp - 32u;
            Write32(push_base, ctx.R1);
            Write32(push_base + 4u, ctx.R2);
            Write32(push_base + 8u, ctx.R3);
            Write32(push_base + 12u, ctx.R4);
            Write32(push_base + 16u, ctx.R5);
            Write32(push_base + 20u, ctx.R6);
            Write32(push_base + 24u, ctx.R7);
            Write32(push_base + 28u, ctx.R14);
            // The SequentialSaving amount for the 8-word burst is taken off the count after the
            // writes.
            Scheduler.Cycles -= (long)SequentialSaving(push_base, 8, true);
            // The words at the new SP and SP+4 are later reused as stack arguments for
            // FUN_020CF418. So the R1 and R2 restored in the epilogue hold those argument values,
            // not the values on entry.
            ctx.R13 = sp - 32u;
            // An add of zero works as a flag-setting move. N and Z follow the value, while C and V
            // always come out false because nothing can carry or overflow. R5 keeps this base
            // pointer for the rest of the routine.
            var r0 = (uint)(ctx.R0);
            var r2 = (uint)(0);
            var tmp_adds = r0 + r2;
            ctx.N = (int)(tmp_adds) < 0;
            ctx.Z = tmp_adds == 0;
            ctx.C = tmp_adds < r0;
            ctx.V = (int)((r0 ^ tmp_adds) & (r2 ^ tmp_adds)) < 0;
            ctx.R5 = tmp_adds;
            // The pool read at 0x20B5B04 is charged here; the word itself is loaded as an
            // immediate on the next line and becomes the only argument to FUN_02026178.
            Scheduler.Cycles += (long)ReadWordCycles(0x20b5b04u); // pool/imm load
            ctx.R0 = (uint)(35216216);
            Scheduler.Cycles += (long)JumpCycles(0x2026178u, thumb: true); // direct call - estimate
            // The link value 0x20B5A2F is the return point 0x20B5A2E with bit 0 set for Thumb.
            // 0x20B5A2E is also the address pushed as the active call and tested when unwinding.
            ctx.R14 = (uint)(0x20b5a2fu);
            PushActiveCall(0x20b5a2eu);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            // While unwinding, the routine continues at this return point only if TryResumeAt
            // accepts it. Otherwise it returns at once and the rest of the body does not run.
            if (IsUnwinding && !TryResumeAt(0x20b5a2eu)) return;
        L_0x020b5a2e:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a20u, 3, thumb: true); // after direct/indirect-call return
            // MOVS #6 sets only N and Z, leaving C and V from the earlier add; R0 = 6 is the
            // argument to FUN_0205A428.
            ctx.N = (int)(6) < 0;
            ctx.Z = 6 == 0;
            ctx.R0 = (uint)(6);
            Scheduler.Cycles += (long)JumpCycles(0x205a428u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a35u);
            PushActiveCall(0x20b5a34u);
            Funcs.FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a34u)) return;
        L_0x020b5a34:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a20u, 1, thumb: true); // after direct/indirect-call return
            // R4 is the loop index. It selects both the table entry (base + R4*8) and the result
            // slot (R5 + 16 + R4*4).
            ctx.R4 = 0u;
        L_0x020b5a36:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a20u, 4, thumb: true); // block-to-block fall-through
            NoteBlock(ctx, 0x20b5a36u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x20b5a36u);
            }
            // MVN of 27 gives 0xFFFFFFE4, which is -28 as a signed value. This is the argument
            // passed to FUN_02026998 on each pass.
            ctx.R0 = (uint)(27);
            var tmp_mvn = ~ctx.R0;
            ctx.N = (int)(tmp_mvn) < 0;
            ctx.Z = tmp_mvn == 0;
            ctx.R0 = tmp_mvn;
            Scheduler.Cycles += (long)JumpCycles(0x2026998u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a3fu);
            PushActiveCall(0x20b5a3eu);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a3eu)) return;
        L_0x020b5a3e:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a20u, 1, thumb: true); // after direct/indirect-call return
            Scheduler.Cycles += (long)FetchCycles(0x20b5a40u, 2, thumb: true);
            // R6 takes FUN_02026998's result. A zero result skips the table lookup, and 0 is
            // stored for this pass.
            var r0_3 = (uint)(ctx.R0);
            var r2_2 = (uint)(0);
            var tmp_adds_2 = r0_3 + r2_2;
            ctx.N = (int)(tmp_adds_2) < 0;
            ctx.Z = tmp_adds_2 == 0;
            ctx.C = tmp_adds_2 < r0_3;
            ctx.V = (int)((r0_3 ^ tmp_adds_2) & (r2_2 ^ tmp_adds_2)) < 0;
            ctx.R6 = tmp_adds_2;
            Scheduler.Cycles += (long)JumpCycles(0x2026e04u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a45u);
            PushActiveCall(0x20b5a44u);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a44u)) return;
        L_0x020b5a44:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a40u, 6, thumb: true); // after direct/indirect-call return
            // FUN_02026E04's returned R0 is used as a pointer: the word 28 goes at +0 and 1 at +4.
            ctx.R1 = (uint)(28);
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = (uint)(1);
            Write32(ctx.R0 + 4u, ctx.R1);
            // Only Z is computed for this test. On zero, the jump reaches the store with R6 still
            // 0.
            ctx.Z = ctx.R6 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += (long)JumpCycles(0x20b5a7au, thumb: true); // conditional taken - estimate
                goto L_0x020b5a7a;
            }
            Scheduler.Cycles += (long)FetchCycles(0x20b5a40u, 8, thumb: true);
            Scheduler.Cycles += (long)FetchCycles(0x20b5a60u, 12, thumb: true);
            Scheduler.Cycles += (long)ReadWordCycles(0x20b5b08u); // pool/imm load
            // R3 = table base + R4*8, so pass 0 reads the entry at 34540460 and pass 1 the entry
            // at 34540468. Each entry is read as a word at +0 and signed bytes at +4, +5, +6 and
            // +7.
            ctx.R0 = (uint)(34540460);
            ctx.R1 = ctx.R4 << 3;
            ctx.R3 = ctx.R0 + ctx.R1;
            ctx.R0 = (uint)(7);
            // The sbyte cast sign-extends, so a byte of 0xFF becomes 0xFFFFFFFF (-1), not 255.
            ctx.R0 = (uint)(sbyte)Read8(ctx.R3 + ctx.R0);
            Scheduler.Cycles += (long)ReadWordCycles(0x20b5b08u); // pool/imm load
            ctx.R2 = (uint)(34540460);
            // The byte at +7 becomes the fifth argument at [SP], and 0 becomes the sixth at
            // [SP+4]. Both overwrite the saved R1 and R2 slots.
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = (uint)(0);
            Write32(ctx.R13 + 4u, ctx.R0);
            // R0 = R6 as the first argument. Only C and V are updated here because the multiply
            // below sets N and Z.
            var r0_4 = (uint)(ctx.R6);
            var r2_3 = (uint)(0);
            var tmp_adds_3 = r0_4 + r2_3;
            ctx.C = tmp_adds_3 < r0_4;
            ctx.V = (int)((r0_4 ^ tmp_adds_3) & (r2_3 ^ tmp_adds_3)) < 0;
            ctx.R0 = tmp_adds_3;
            // R6 is reused as byte offset 5 and then 6, since its value has already moved to R0.
            ctx.R6 = (uint)(5);
            // R1 = word at entry+0. R2 holds the table base and R1 still holds R4*8, so their sum
            // is the entry address.
            ctx.R1 = Word(ctx.R2 + ctx.R1);
            ctx.R2 = (uint)(4);
            ctx.R7 = (uint)(sbyte)Read8(ctx.R3 + ctx.R6);
            ctx.R6 = (uint)(6);
            ctx.R2 = (uint)(sbyte)Read8(ctx.R3 + ctx.R2);
            ctx.R3 = (uint)(sbyte)Read8(ctx.R3 + ctx.R6);
            // R3 = byte+5 times byte+6, both signed. For example, bytes 4 and 8 give 32, and -2
            // and 3 give 0xFFFFFFFA. With R2 = byte+4, this completes the four register arguments.
            var r3 = (uint)(ctx.R7 * ctx.R3);
            ctx.R3 = r3;
            ctx.N = (int)(r3) < 0;
            ctx.Z = r3 == 0;
            Scheduler.Cycles += (long)JumpCycles(0x20cf418u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a79u);
            PushActiveCall(0x20b5a78u);
            Funcs.FUN_020CF418(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a78u)) return;
        L_0x020b5a78:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a60u, 1, thumb: true); // after direct/indirect-call return
            // The call result replaces R6 as this pass's stored value.
            ctx.R6 = (uint)(ctx.R0);
        L_0x020b5a7a:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a60u, 3, thumb: true);
            Scheduler.Cycles += (long)FetchCycles(0x20b5a80u, 3, thumb: true);
            // Stores R6 at R5 + 16 + R4*4 before the increment takes effect, so pass 0 writes
            // R5+16 and pass 1 writes R5+20.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            var r4 = (uint)(ctx.R4 + 1);
            ctx.R4 = r4;
            Write32(ctx.R0 + 16u, ctx.R6);
            var tmp_cmp = r4 - 2u;
            ctx.N = (int)(tmp_cmp) < 0;
            ctx.C = r4 >= 2u;
            ctx.V = (int)((r4 ^ 2u) & (r4 ^ tmp_cmp)) < 0;
            // N != V after subtracting 2 means a signed "less than". The loop therefore runs for
            // R4 = 0 and 1 and exits once R4 becomes 2.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += (long)JumpCycles(0x20b5a36u, thumb: true); // conditional taken - estimate
                goto L_0x020b5a36;
            }
            Scheduler.Cycles += (long)FetchCycles(0x20b5a80u, 3, thumb: true);
            // With R0 = R5, FUN_020D09B4's result is written to R5+24.
            var r0_9 = (uint)(ctx.R5);
            var r2_8 = (uint)(0);
            var tmp_adds_4 = r0_9 + r2_8;
            ctx.N = (int)(tmp_adds_4) < 0;
            ctx.Z = tmp_adds_4 == 0;
            ctx.C = tmp_adds_4 < r0_9;
            ctx.V = (int)((r0_9 ^ tmp_adds_4) & (r2_8 ^ tmp_adds_4)) < 0;
            ctx.R0 = tmp_adds_4;
            Scheduler.Cycles += (long)JumpCycles(0x20d09b4u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a8du);
            PushActiveCall(0x20b5a8cu);
            Funcs.FUN_020D09B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a8cu)) return;
        L_0x020b5a8c:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a80u, 5, thumb: true); // after direct/indirect-call return
            Write32(ctx.R5 + 24u, ctx.R0);
            Scheduler.Cycles += (long)ReadWordCycles(0x20b5b0cu); // pool/imm load
            // Constant second argument for FUN_020D0730, with R5 as the first.
            ctx.R1 = (uint)(34542036);
            var r0_10 = (uint)(ctx.R5);
            var r2_9 = (uint)(0);
            var tmp_adds_5 = r0_10 + r2_9;
            ctx.N = (int)(tmp_adds_5) < 0;
            ctx.Z = tmp_adds_5 == 0;
            ctx.C = tmp_adds_5 < r0_10;
            ctx.V = (int)((r0_10 ^ tmp_adds_5) & (r2_9 ^ tmp_adds_5)) < 0;
            ctx.R0 = tmp_adds_5;
            Scheduler.Cycles += (long)JumpCycles(0x20d0730u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5a97u);
            PushActiveCall(0x20b5a96u);
            Funcs.FUN_020D0730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5a96u)) return;
        L_0x020b5a96:
            Scheduler.Cycles += (long)FetchCycles(0x20b5a80u, 5, thumb: true); // after direct/indirect-call return
            var r0_12 = (uint)(ctx.R5);
            var r2_10 = (uint)(0);
            var tmp_adds_6 = r0_12 + r2_10;
            ctx.C = tmp_adds_6 < r0_12;
            ctx.V = (int)((r0_12 ^ tmp_adds_6) & (r2_10 ^ tmp_adds_6)) < 0;
            ctx.R0 = tmp_adds_6;
            // R1 = 0 is the second argument to FUN_020D0918. R7, set to 0 here, is the register
            // the third lookup stores at [SP+4].
            ctx.R1 = (uint)(0);
            var r7 = (uint)(0);
            ctx.N = (int)(r7) < 0;
            ctx.Z = r7 == 0;
            ctx.R7 = r7;
            Scheduler.Cycles += (long)JumpCycles(0x20d0918u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5aa1u);
            PushActiveCall(0x20b5aa0u);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5aa0u)) return;
        L_0x020b5aa0:
            Scheduler.Cycles += (long)FetchCycles(0x20b5aa0u, 5, thumb: true); // after direct/indirect-call return
            // FUN_020D0918's result becomes R1, and FUN_020B5B14 is called with R5, that result
            // and 0. The next two calls repeat the pair with 1 in both places.
            ctx.R1 = ctx.R0;
            var r0_14 = (uint)(ctx.R5);
            var r2_11 = (uint)(0);
            var tmp_adds_7 = r0_14 + r2_11;
            ctx.C = tmp_adds_7 < r0_14;
            ctx.V = (int)((r0_14 ^ tmp_adds_7) & (r2_11 ^ tmp_adds_7)) < 0;
            ctx.R0 = tmp_adds_7;
            var r2_12 = (uint)(0);
            ctx.N = (int)(r2_12) < 0;
            ctx.Z = r2_12 == 0;
            ctx.R2 = r2_12;
            Scheduler.Cycles += (long)JumpCycles(0x20b5b14u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5aabu);
            PushActiveCall(0x20b5aaau);
            Funcs.FUN_020B5B14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5aaau)) return;
        L_0x020b5aaa:
            Scheduler.Cycles += (long)FetchCycles(0x20b5aa0u, 4, thumb: true); // after direct/indirect-call return
            var r0_16 = (uint)(ctx.R5);
            var r2_13 = (uint)(0);
            var tmp_adds_8 = r0_16 + r2_13;
            ctx.C = tmp_adds_8 < r0_16;
            ctx.V = (int)((r0_16 ^ tmp_adds_8) & (r2_13 ^ tmp_adds_8)) < 0;
            ctx.R0 = tmp_adds_8;
            var r1_7 = (uint)(1);
            ctx.N = (int)(r1_7) < 0;
            ctx.Z = r1_7 == 0;
            ctx.R1 = r1_7;
            Scheduler.Cycles += (long)JumpCycles(0x20d0918u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5ab3u);
            PushActiveCall(0x20b5ab2u);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5ab2u)) return;
        L_0x020b5ab2:
            Scheduler.Cycles += (long)FetchCycles(0x20b5aa0u, 5, thumb: true); // after direct/indirect-call return
            ctx.R1 = ctx.R0;
            var r0_18 = (uint)(ctx.R5);
            var r2_14 = (uint)(0);
            var tmp_adds_9 = r0_18 + r2_14;
            ctx.C = tmp_adds_9 < r0_18;
            ctx.V = (int)((r0_18 ^ tmp_adds_9) & (r2_14 ^ tmp_adds_9)) < 0;
            ctx.R0 = tmp_adds_9;
            var r2_15 = (uint)(1);
            ctx.N = (int)(r2_15) < 0;
            ctx.Z = r2_15 == 0;
            ctx.R2 = r2_15;
            Scheduler.Cycles += (long)JumpCycles(0x20b5b14u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5abdu);
            PushActiveCall(0x20b5abcu);
            Funcs.FUN_020B5B14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5abcu)) return;
        L_0x020b5abc:
            Scheduler.Cycles += (long)FetchCycles(0x20b5aa0u, 2, thumb: true); // after direct/indirect-call return
            Scheduler.Cycles += (long)FetchCycles(0x20b5ac0u, 3, thumb: true);
            // 1 - 29 = -28 (0xFFFFFFE4), the same argument value the loop built with MVN.
            ctx.R0 = 1u;
            var r0_19 = (uint)(ctx.R0);
            var r1_8 = (uint)(29);
            var tmp_subs = r0_19 - r1_8;
            ctx.N = (int)(tmp_subs) < 0;
            ctx.Z = tmp_subs == 0;
            ctx.C = r0_19 >= r1_8;
            ctx.V = (int)((r0_19 ^ r1_8) & (r0_19 ^ tmp_subs)) < 0;
            ctx.R0 = tmp_subs;
            Scheduler.Cycles += (long)ReadWordCycles(0x20b5b10u); // pool/imm load
            // R6 points 16 bytes past the loop's table base, which is the entry index 2 would
            // give. It is read with the same layout as in the loop.
            ctx.R6 = (uint)(34540476);
            Scheduler.Cycles += (long)JumpCycles(0x2026998u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5ac7u);
            PushActiveCall(0x20b5ac6u);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5ac6u)) return;
        L_0x020b5ac6:
            Scheduler.Cycles += (long)FetchCycles(0x20b5ac0u, 3, thumb: true); // after direct/indirect-call return
            // R4 takes FUN_02026998's result and plays R6's role from the loop: zero skips the
            // lookup and is stored as it is.
            var r0_22 = (uint)(ctx.R0);
            var r2_17 = (uint)(0);
            var tmp_adds_10 = r0_22 + r2_17;
            ctx.N = (int)(tmp_adds_10) < 0;
            ctx.Z = tmp_adds_10 == 0;
            ctx.C = tmp_adds_10 < r0_22;
            ctx.V = (int)((r0_22 ^ tmp_adds_10) & (r2_17 ^ tmp_adds_10)) < 0;
            ctx.R4 = tmp_adds_10;
            Scheduler.Cycles += (long)JumpCycles(0x2026e04u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5acdu);
            PushActiveCall(0x20b5accu);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5accu)) return;
        L_0x020b5acc:
            Scheduler.Cycles += (long)FetchCycles(0x20b5ac0u, 6, thumb: true); // after direct/indirect-call return
            ctx.R1 = (uint)(28);
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = (uint)(1);
            Write32(ctx.R0 + 4u, ctx.R1);
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += (long)JumpCycles(0x20b5af8u, thumb: true); // conditional taken - estimate
                goto L_0x020b5af8;
            }
            Scheduler.Cycles += (long)FetchCycles(0x20b5ac0u, 4, thumb: true);
            Scheduler.Cycles += (long)FetchCycles(0x20b5ae0u, 11, thumb: true);
            // Same argument setup as the loop, but with fixed offsets from R6: [SP] gets the
            // signed byte at +7, R1 the word at +0, R2 the byte at +4, and R3 the product of the
            // bytes at +5 and +6.
            ctx.R0 = (uint)(7);
            ctx.R0 = (uint)(sbyte)Read8(ctx.R6 + ctx.R0);
            ctx.R2 = (uint)(4);
            ctx.R3 = (uint)(5);
            Write32(ctx.R13, ctx.R0); // register store
            var r0_23 = (uint)(ctx.R4);
            var r2_18 = (uint)(0);
            var tmp_adds_11 = r0_23 + r2_18;
            ctx.C = tmp_adds_11 < r0_23;
            ctx.V = (int)((r0_23 ^ tmp_adds_11) & (r2_18 ^ tmp_adds_11)) < 0;
            ctx.R0 = tmp_adds_11;
            ctx.R4 = (uint)(sbyte)Read8(ctx.R6 + ctx.R3);
            ctx.R3 = (uint)(6);
            ctx.R3 = (uint)(sbyte)Read8(ctx.R6 + ctx.R3);
            ctx.R2 = (uint)(sbyte)Read8(ctx.R6 + ctx.R2);
            ctx.R1 = Word(ctx.R6);
            var r3_3 = (uint)(ctx.R4 * ctx.R3);
            ctx.R3 = r3_3;
            ctx.N = (int)(r3_3) < 0;
            ctx.Z = r3_3 == 0;
            // [SP+4] takes R7 rather than a fresh zero.
            Write32(ctx.R13 + 4u, ctx.R7); // register store
            Scheduler.Cycles += (long)JumpCycles(0x20cf418u, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5af7u);
            PushActiveCall(0x20b5af6u);
            Funcs.FUN_020CF418(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5af6u)) return;
        L_0x020b5af6:
            Scheduler.Cycles += (long)FetchCycles(0x20b5ae0u, 1, thumb: true); // after direct/indirect-call return
            // The call result becomes the value stored at R5+12.
            ctx.R4 = (uint)(ctx.R0);
        L_0x020b5af8:
            Scheduler.Cycles += (long)FetchCycles(0x20b5ae0u, 4, thumb: true);
            var r0_24 = (uint)(ctx.R4);
            var r2_19 = (uint)(0);
            var tmp_adds_12 = r0_24 + r2_19;
            ctx.N = (int)(tmp_adds_12) < 0;
            ctx.Z = tmp_adds_12 == 0;
            ctx.C = tmp_adds_12 < r0_24;
            ctx.V = (int)((r0_24 ^ tmp_adds_12) & (r2_19 ^ tmp_adds_12)) < 0;
            ctx.R0 = tmp_adds_12;
            // R4 is stored at R5+12 and also passed in R0 to FUN_020CF48C. The epilogue does not
            // restore R0, so that call's R0 is what the routine leaves behind.
            Write32(ctx.R5 + 12u, ctx.R4); // register store
            Scheduler.Cycles += (long)JumpCycles(0x20cf48cu, thumb: true); // direct call - estimate
            ctx.R14 = (uint)(0x20b5b01u);
            PushActiveCall(0x20b5b00u);
            Funcs.FUN_020CF48C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20b5b00u)) return;
        L_0x020b5b00:
            Scheduler.Cycles += 1L + (long)FetchCycles(0x20b5b00u, 1, thumb: true); // after direct/indirect-call return
            // Emulates pop {r1-r7, pc}: the words are read back in push order, and the last one is
            // kept as the return address instead of being written to R14.
            var r13 = (uint)(ctx.R13);
            var r12 = r13;
            ctx.R1 = Read32(r12);
            ctx.R2 = Read32(r12 + 4u);
            ctx.R3 = Read32(r12 + 8u);
            ctx.R4 = Read32(r12 + 12u);
            ctx.R5 = Read32(r12 + 16u);
            ctx.R6 = Read32(r12 + 20u);
            ctx.R7 = Read32(r12 + 24u);
            var r14 = Read32(r12 + 28u);
            Scheduler.Cycles -= (long)SequentialSaving(r12, 8, false);
            // SP returns to its value on entry.
            ctx.R13 = r13 + 32;
            Scheduler.Cycles += (long)JumpCycles(r14, (r14 & 1) != 0); // register pop return
            // A popped address equal to the entry LR is an ordinary return. Otherwise, three
            // internal block starts jump to their labels. Other addresses inside the routine
            // throw, and anything outside goes through IndirectJump and TailJump.
            if ((r14 & ~((uint)(1))) != _previous_lr) {
                switch (r14 & ~((uint)(1))) {
                    case 0x20b5a36u: goto L_0x020b5a36;
                    case 0x20b5a7au: goto L_0x020b5a7a;
                    case 0x20b5af8u: goto L_0x020b5af8;
                }
                // Unsigned subtraction turns this into a single range test. Addresses below
                // 0x20B5A26 wrap to huge values, so only 0x20B5A26 through 0x20B5B13 (238 bytes)
                // throw JumpError.
                if ((r14 & ~((uint)(1))) - 0x20b5a26u < 238u) throw JumpError("FUN_020B5A24", 0x20b5b00u, r14);
                // R14 is captured before the jump so that TailJump receives it along with the
                // entry LR.
                var _return_lr = ctx.R14;
                IndirectJump(ctx, r14);
                TailJump(ctx, _return_lr, _previous_lr);
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, and bit 0 of the return address is copied into it.
            ctx.WriteCPSR((uint)(ctx.CPSR & 4294967263u | ((r14 & 1) << 5)), 255);
        }
    }
}
