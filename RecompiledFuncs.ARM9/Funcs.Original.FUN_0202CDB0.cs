using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry r0 is an object pointer, kept in r4, and r1 is a second pointer, kept in r6. Every
        /// path ends at _0202ced0. On an early exit r0 is 0 when [r4+0x68] is zero, 1 when bit 7 of
        /// the halfword at r4+0x94 is set, and otherwise the last value loaded before the failing
        /// check.
        /// </summary>
        public static void FUN_0202CDB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202cdb0u);
            uint savedLr = ctx.R14 & ~0x1u;
            // Resume checks run before cycle charging and the push. Re-entering at a return point
            // therefore neither pushes a second frame nor charges the prologue again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202cdcau)) goto _0202cdcau;
                if (Recomp.TakePendingResume(0x0202cdccu)) goto _0202cdccu;
                if (Recomp.TakePendingResume(0x0202ce3eu)) goto _0202ce3eu;
                if (Recomp.TakePendingResume(0x0202ce54u)) goto _0202ce54u;
                if (Recomp.TakePendingResume(0x0202ce62u)) goto _0202ce62u;
                if (Recomp.TakePendingResume(0x0202ce6au)) goto _0202ce6au;
                if (Recomp.TakePendingResume(0x0202ce7eu)) goto _0202ce7eu;
                if (Recomp.TakePendingResume(0x0202ce80u)) goto _0202ce80u;
                if (Recomp.TakePendingResume(0x0202ce84u)) goto _0202ce84u;
                if (Recomp.TakePendingResume(0x0202cec0u)) goto _0202cec0u;
                if (Recomp.TakePendingResume(0x0202cecau)) goto _0202cecau;
                if (Recomp.TakePendingResume(0x0202ced0u)) goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202cda0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202cdb0u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202cdb0u);
            // Frame layout: five saved words, then 0x1c bytes of locals. sp+0 holds the address
            // sp+0x10. sp+4..0xc is a three-word argument copy. sp+0x10..0x18 copies the three
            // words at r4+0x30. After both subtractions sp is 0x14 + 0x1c = 0x30 below its entry
            // value.
            var _rb0 = ctx.R13;
            var _rdb1 = _rb0 - 0x14;
            Write32(_rdb1, ctx.R4); // push {r4-r7, lr}
            Write32(_rdb1 + 4u, ctx.R5);
            Write32(_rdb1 + 8u, ctx.R6);
            Write32(_rdb1 + 12u, ctx.R7);
            Write32(_rdb1 + 16u, ctx.R14);
            Cycles -= SequentialSaving(_rdb1, 5, true);
            ctx.R13 = _rb0 - 0x14;
            ctx.R13 = ctx.R13 - 0x1c; // sub sp, sp, #0x1c
            ctx.R4 = ctx.R0; // mov r4, r0
            ctx.R0 = Loads.Word(ctx.R4 + 0x68u); // ldr r0, [r4, #0x68]
            ctx.R6 = ctx.R1; // mov r6, r1
            var tmp_rb0 = ctx.R0;
            var tmp_rb2 = 0x0u;
            var tmp_rb4 = tmp_rb0 - tmp_rb2;
            ctx.N = unchecked((int)tmp_rb4) < 0;
            ctx.Z = tmp_rb4 == 0;
            ctx.C = tmp_rb0 >= tmp_rb2;
            ctx.V = unchecked((int)((tmp_rb0 ^ tmp_rb2) & (tmp_rb0 ^ tmp_rb4))) < 0;
            // A zero word at r4+0x68 exits with r0 = 0.
            if (ctx.Z) {
                Cycles += JumpCycles(0x0202cdcau, true);
                goto _0202cdcau;
            }
            Cycles += FetchCycles(0x0202cda0u, 1, true) + FetchCycles(0x0202cdc0u, 5, true);
            ctx.R0 = ctx.R4; // mov r0, r4
            var tmp_rb7 = ctx.R0;
            var tmp_rb9 = 0x94u;
            var tmp_rb11 = tmp_rb7 + tmp_rb9;
            ctx.V = unchecked((int)((tmp_rb7 ^ tmp_rb11) & (tmp_rb9 ^ tmp_rb11))) < 0;
            ctx.R0 = tmp_rb11;
            ctx.R0 = Loads.Halfword(ctx.R0); // ldrh r0, [r0]
            // Shifting left 24 and then right 31 isolates bit 7 of the halfword. For example,
            // 0x0080 gives 1 and 0x007f gives 0. A set bit falls through to _0202cdca and exits
            // with r0 = 1.
            ctx.R0 = ctx.R0 << 0x18; // lsl r0, r0, #0x18
            var tmp_rb12 = ctx.R0 >> 0x1f;
            ctx.N = unchecked((int)tmp_rb12) < 0;
            ctx.Z = tmp_rb12 == 0;
            ctx.C = (ctx.R0 >> 0x1e & 1) != 0;
            ctx.R0 = tmp_rb12;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0202cdccu, true);
                goto _0202cdccu;
            }
            _0202cdcau: Cycles += FetchCycles(0x0202cdc0u, 1, true);
            Cycles += JumpCycles(0x0202ced0u, true);
            goto _0202ced0u;
            _0202cdccu: Cycles += 1 + FetchCycles(0x0202cdc0u, 10, true) + FetchCycles(0x0202cde0u, 2, true);
            ctx.R3 = ctx.R4; // mov r3, r4
            ctx.R3 = ctx.R3 + 0x30; // add r3, #0x30
            var _rb13 = ctx.R3;
            var _rb15 = _rb13;
            ctx.R0 = Read32(_rb15);
            ctx.R1 = Read32(_rb15 + 4);
            Cycles -= SequentialSaving(_rb15, 2, false);
            ctx.R3 = _rb13 + 0x8; // ldmia r3!, {r0, r1}
            ctx.R2 = ctx.R13 + 16u; // add r2, sp, #0x10
            // sp[0] keeps the address of the copy, so later loads of [sp] use it as a pointer.
            Write32(ctx.R13, ctx.R2); // str r2, [sp]
            var _rdb16 = ctx.R2;
            var _rb20 = _rdb16;
            Write32(_rb20, ctx.R0);
            Write32(_rb20 + 4u, ctx.R1);
            Cycles -= SequentialSaving(_rb20, 2, true);
            ctx.R2 = _rdb16 + 0x8; // stmia r2!, {r0, r1}
            ctx.R0 = Loads.Word(ctx.R3); // ldr r0, [r3]
            Write32(ctx.R2, ctx.R0); // str r0, [r2]
            ctx.R1 = Loads.Word(ctx.R13 + 20u); // ldr r1, [sp, #0x14]
            Cycles += ReadWordCycles(0x0202ced4u);
            ctx.R0 = 0x7fffffffu; // ldr r0, =0x7fffffff
            var tmp_rb27 = ctx.R1;
            var tmp_rb29 = ctx.R0;
            var tmp_rb31 = tmp_rb27 - tmp_rb29;
            ctx.N = unchecked((int)tmp_rb31) < 0;
            ctx.Z = tmp_rb31 == 0;
            ctx.C = tmp_rb27 >= tmp_rb29;
            ctx.V = unchecked((int)((tmp_rb27 ^ tmp_rb29) & (tmp_rb27 ^ tmp_rb31))) < 0;
            // A second copied word equal to 0x7fffffff exits early, with r0 holding that constant.
            if (ctx.Z) {
                Cycles += JumpCycles(0x0202ced0u, true);
                goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202cde0u, 5, true);
            Cycles += ReadWordCycles(0x0202ced8u);
            ctx.R0 = 0x021287a0u; // ldr r0, =0x021287a0
            ctx.R2 = Loads.Word(ctx.R13 + 16u); // ldr r2, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
            var tmp_rb39 = ctx.R2;
            var tmp_rb41 = ctx.R1;
            var tmp_rb43 = tmp_rb39 - tmp_rb41;
            ctx.N = unchecked((int)tmp_rb43) < 0;
            ctx.Z = tmp_rb43 == 0;
            ctx.C = tmp_rb39 >= tmp_rb41;
            ctx.V = unchecked((int)((tmp_rb39 ^ tmp_rb41) & (tmp_rb39 ^ tmp_rb43))) < 0;
            // These are signed range checks against the words at 0x021287a0. The first copied word
            // must lie in [word 0, word 0xc] and the third in [word 8, word 0x14], both ends
            // inclusive. Any failure exits.
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles(0x0202ced0u, true);
                goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202cde0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R0 + 12u); // ldr r1, [r0, #0xc]
            var tmp_rb45 = ctx.R2;
            var tmp_rb47 = ctx.R1;
            var tmp_rb49 = tmp_rb45 - tmp_rb47;
            ctx.N = unchecked((int)tmp_rb49) < 0;
            ctx.Z = tmp_rb49 == 0;
            ctx.C = tmp_rb45 >= tmp_rb47;
            ctx.V = unchecked((int)((tmp_rb45 ^ tmp_rb47) & (tmp_rb45 ^ tmp_rb49))) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += JumpCycles(0x0202ced0u, true);
                goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202cde0u, 4, true);
            ctx.R2 = Loads.Word(ctx.R13 + 24u); // ldr r2, [sp, #0x18]
            ctx.R1 = Loads.Word(ctx.R0 + 8u); // ldr r1, [r0, #0x8]
            var tmp_rb51 = ctx.R2;
            var tmp_rb53 = ctx.R1;
            var tmp_rb55 = tmp_rb51 - tmp_rb53;
            ctx.N = unchecked((int)tmp_rb55) < 0;
            ctx.Z = tmp_rb55 == 0;
            ctx.C = tmp_rb51 >= tmp_rb53;
            ctx.V = unchecked((int)((tmp_rb51 ^ tmp_rb53) & (tmp_rb51 ^ tmp_rb55))) < 0;
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles(0x0202ced0u, true);
                goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202cde0u, 2, true) + FetchCycles(0x0202ce00u, 1, true);
            ctx.R0 = Loads.Word(ctx.R0 + 20u); // ldr r0, [r0, #0x14]
            var tmp_rb57 = ctx.R2;
            var tmp_rb59 = ctx.R0;
            var tmp_rb61 = tmp_rb57 - tmp_rb59;
            ctx.N = unchecked((int)tmp_rb61) < 0;
            ctx.Z = tmp_rb61 == 0;
            ctx.C = tmp_rb57 >= tmp_rb59;
            ctx.V = unchecked((int)((tmp_rb57 ^ tmp_rb59) & (tmp_rb57 ^ tmp_rb61))) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += JumpCycles(0x0202ced0u, true);
                goto _0202ced0u;
            }
            Cycles += FetchCycles(0x0202ce00u, 12, true);
            Cycles += ReadWordCycles(0x0202cedcu);
            ctx.R0 = 0x7fff7fffu; // ldr r0, =0x7fff7fff
            Cycles += ReadWordCycles(0x0202cee0u);
            ctx.R5 = 0x040004c0u; // ldr r5, =0x040004c0
            // r1 is the upper half of the constant: 0x7fff7fff >> 16 = 0x7fff. The full value goes
            // to r5 and r5+4, and the half goes to r5 - 0x40 = 0x04000480.
            ctx.R1 = ctx.R0 >> 0x10; // lsr r1, r0, #0x10
            Write32(ctx.R5, ctx.R0); // str r0, [r5]
            Write32(ctx.R5 + 4u, ctx.R0); // str r0, [r5, #0x4]
            ctx.R0 = ctx.R5; // mov r0, r5
            ctx.R0 = ctx.R0 - 0x40; // sub r0, #0x40
            Write32(ctx.R0, ctx.R1); // str r1, [r0]
            ctx.R0 = Loads.Word(ctx.R4 + 0x68u); // ldr r0, [r4, #0x68]
            ctx.R0 = Loads.Word(ctx.R0 + 0x78u); // ldr r0, [r0, #0x78]
            // Only Z is computed here, which is all the branch below reads.
            var tmp_rb65 = ctx.R0 - 0x2; // cmp r0, #0x2
            ctx.Z = tmp_rb65 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x0202ce84u, true);
                goto _0202ce84u;
            }
            Cycles += FetchCycles(0x0202ce00u, 3, true);
            // When r7 is nonzero, FUN_02027C68 is called twice with FUN_0202CEF0 between them.
            // When it is zero, only the single call at _0202ce6a runs.
            ctx.R7 = Loads.Word(ctx.R4 + 0x6cu); // ldr r7, [r4, #0x6c]
            var tmp_rb70 = ctx.R7;
            var tmp_rb72 = 0x0u;
            var tmp_rb74 = tmp_rb70 - tmp_rb72;
            ctx.Z = tmp_rb74 == 0;
            ctx.C = tmp_rb70 >= tmp_rb72;
            ctx.V = unchecked((int)((tmp_rb70 ^ tmp_rb72) & (tmp_rb70 ^ tmp_rb74))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0202ce6au, true);
                goto _0202ce6au;
            }
            Cycles += 1 + FetchCycles(0x0202ce20u, 15, true);
            // Copies the three words at sp+0x10 to sp+4, then replaces the middle word with
            // [r4+0x4c]. The first call sees this altered copy, while the block at sp+0x10 stays
            // intact for the later call through [sp].
            ctx.R3 = Loads.Word(ctx.R13); // ldr r3, [sp]
            ctx.R2 = ctx.R13 + 4u; // add r2, sp, #0x4
            var tmp_rb62 = ctx.R3;
            var _rdb73 = tmp_rb62;
            var _rb34 = _rdb73;
            ctx.R0 = Read32(_rb34);
            ctx.R1 = Read32(_rb34 + 4);
            Cycles -= SequentialSaving(_rb34, 2, false);
            ctx.R3 = _rdb73 + 0x8; // ldmia r3!, {r0, r1}
            ctx.R12 = ctx.R2;
            var _rdb76 = ctx.R2;
            var _rb70 = _rdb76;
            Write32(_rb70, ctx.R0);
            Write32(_rb70 + 4u, ctx.R1);
            Cycles -= SequentialSaving(_rb70, 2, true);
            ctx.R2 = _rdb76 + 0x8; // stmia r2!, {r0, r1}
            ctx.R0 = Loads.Word(ctx.R3); // ldr r0, [r3]
            ctx.R1 = ctx.R12; // mov r1, r12
            Write32(ctx.R2, ctx.R0); // str r0, [r2]
            ctx.R0 = Loads.Word(ctx.R4 + 0x4cu); // ldr r0, [r4, #0x4c]
            var tmp_rb78 = 0x0u;
            ctx.N = unchecked((int)tmp_rb78) < 0;
            ctx.Z = tmp_rb78 == 0;
            ctx.R3 = tmp_rb78; // mov r3, #0x0
            Write32(ctx.R13 + 8u, ctx.R0); // str r0, [sp, #0x8]
            ctx.R0 = Loads.Word(ctx.R6 + 12u); // ldr r0, [r6, #0xc]
            ctx.R2 = Loads.Word(ctx.R7 + 40u); // ldr r2, [r7, #0x28]
            Cycles += JumpCycles(0x02027c68u, false); // bl 0x02027c68
            // Bit 0 of the return address marks Thumb state, and the resume label is the even
            // address: 0x0202ce3f & ~1 = 0x0202ce3e.
            ctx.R14 = 0x0202ce3fu;  // return address
            Recomp.PushActiveCall(0x0202ce3eu);
            Funcs.FUN_02027C68(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the function returns here without popping, leaving the frame in
            // emulated memory. Execution continues below only if TryResumeAt accepts this return
            // point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ce3eu)) return;
            _0202ce3eu: Cycles += FetchCycles(0x0202ce20u, 1, true) + FetchCycles(0x0202ce40u, 10, true);
            // r1 = (r0 >> 2) + (r0 >> 3), both arithmetic, then sign-extended from 16 bits. For
            // example, r0 = 80 gives 20 + 10 = 30, and r0 = -80 gives -30.
            ctx.R1 = unchecked((uint)((int)ctx.R0 >> 0x2)); // asr r1, r0, #0x2
            ctx.R0 = unchecked((uint)((int)ctx.R0 >> 0x3)); // asr r0, r0, #0x3
            ctx.R0 = ctx.R1 + ctx.R0; // add r0, r1, r0
            ctx.R0 = ctx.R0 << 0x10; // lsl r0, r0, #0x10
            ctx.R1 = unchecked((uint)((int)ctx.R0 >> 0x10)); // asr r1, r0, #0x10
            Cycles += ReadWordCycles(0x0202cee4u);
            ctx.R0 = 0x3b1f08c0u; // ldr r0, =0x3b1f08c0
            var tmp_rb79 = ctx.R5;
            var tmp_rb81 = 0x1cu;
            var tmp_rb83 = tmp_rb79 - tmp_rb81;
            ctx.N = unchecked((int)tmp_rb83) < 0;
            ctx.Z = tmp_rb83 == 0;
            ctx.C = tmp_rb79 >= tmp_rb81;
            ctx.V = unchecked((int)((tmp_rb79 ^ tmp_rb81) & (tmp_rb79 ^ tmp_rb83))) < 0;
            // r5 moves from 0x040004c0 to 0x040004a4 and keeps that value for the store after the
            // next call.
            ctx.R5 = tmp_rb83;
            Write32(ctx.R5, ctx.R0); // str r0, [r5]
            ctx.R0 = Loads.Word(ctx.R4 + 0x6cu); // ldr r0, [r4, #0x6c]
            Cycles += JumpCycles(0x0202cef0u, true); // bl 0x0202cef0
            ctx.R14 = 0x0202ce55u;  // return address
            Recomp.PushActiveCall(0x0202ce54u);
            Funcs.FUN_0202CEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ce54u)) return;
            _0202ce54u: Cycles += FetchCycles(0x0202ce40u, 6, true) + FetchCycles(0x0202ce60u, 1, true);
            ctx.R2 = Loads.Word(ctx.R4 + 0x68u); // ldr r2, [r4, #0x68]
            ctx.R0 = Loads.Word(ctx.R6 + 12u); // ldr r0, [r6, #0xc]
            // This call receives the unmodified block at sp+0x10 through the pointer at sp[0]. Its
            // r2 comes from offset 0x7c of the r4+0x68 object, unlike the first call.
            ctx.R1 = Loads.Word(ctx.R13); // ldr r1, [sp]
            ctx.R2 = Loads.Word(ctx.R2 + 0x7cu); // ldr r2, [r2, #0x7c]
            var tmp_rb88 = 0x0u;
            ctx.N = unchecked((int)tmp_rb88) < 0;
            ctx.Z = tmp_rb88 == 0;
            ctx.R3 = tmp_rb88; // mov r3, #0x0
            Cycles += JumpCycles(0x02027c68u, false); // bl 0x02027c68
            ctx.R14 = 0x0202ce63u;  // return address
            Recomp.PushActiveCall(0x0202ce62u);
            Funcs.FUN_02027C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ce62u)) return;
            _0202ce62u: Cycles += FetchCycles(0x0202ce60u, 4, true);
            var tmp_rb89 = ctx.R0;
            var tmp_rb92 = 0x0u;
            var tmp_rb94 = tmp_rb89 + tmp_rb92;
            ctx.N = unchecked((int)tmp_rb94) < 0;
            ctx.Z = tmp_rb94 == 0;
            ctx.C = tmp_rb94 < tmp_rb89;
            ctx.V = unchecked((int)((tmp_rb89 ^ tmp_rb94) & (tmp_rb92 ^ tmp_rb94))) < 0;
            // The result goes to r1 and becomes the second argument of the call at _0202ceca.
            ctx.R1 = tmp_rb94; // add r1, r0, #0x0
            Cycles += ReadWordCycles(0x0202cee8u);
            ctx.R0 = 0x3c1f00c0u; // ldr r0, =0x3c1f00c0
            Write32(ctx.R5, ctx.R0); // str r0, [r5]
            Cycles += JumpCycles(0x0202ce80u, true); // b 0x0202ce80
            goto _0202ce80u;
            // Does the same call as the path above, but 0x3c1f00c0 is stored to r5 - 0x1c before
            // the call instead of after it.
            _0202ce6au: Cycles += FetchCycles(0x0202ce60u, 10, true);
            Cycles += ReadWordCycles(0x0202cee8u);
            ctx.R0 = 0x3c1f00c0u; // ldr r0, =0x3c1f00c0
            var tmp_rb95 = ctx.R5;
            var tmp_rb96 = 0x1cu;
            var tmp_rb97 = tmp_rb95 - tmp_rb96;
            ctx.C = tmp_rb95 >= tmp_rb96;
            ctx.V = unchecked((int)((tmp_rb95 ^ tmp_rb96) & (tmp_rb95 ^ tmp_rb97))) < 0;
            ctx.R5 = tmp_rb97;
            Write32(ctx.R5, ctx.R0); // str r0, [r5]
            ctx.R2 = Loads.Word(ctx.R4 + 0x68u); // ldr r2, [r4, #0x68]
            ctx.R0 = Loads.Word(ctx.R6 + 12u); // ldr r0, [r6, #0xc]
            ctx.R1 = Loads.Word(ctx.R13); // ldr r1, [sp]
            ctx.R2 = Loads.Word(ctx.R2 + 0x7cu); // ldr r2, [r2, #0x7c]
            var tmp_rb98 = 0x0u;
            ctx.N = unchecked((int)tmp_rb98) < 0;
            ctx.Z = tmp_rb98 == 0;
            ctx.R3 = tmp_rb98; // mov r3, #0x0
            Cycles += JumpCycles(0x02027c68u, false); // bl 0x02027c68
            ctx.R14 = 0x0202ce7fu;  // return address
            Recomp.PushActiveCall(0x0202ce7eu);
            Funcs.FUN_02027C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ce7eu)) return;
            _0202ce7eu: Cycles += FetchCycles(0x0202ce60u, 1, true);
            var tmp_rb99 = ctx.R0;
            var tmp_rb100 = 0x0u;
            var tmp_rb101 = tmp_rb99 + tmp_rb100;
            ctx.N = unchecked((int)tmp_rb101) < 0;
            ctx.Z = tmp_rb101 == 0;
            ctx.C = tmp_rb101 < tmp_rb99;
            ctx.V = unchecked((int)((tmp_rb99 ^ tmp_rb101) & (tmp_rb100 ^ tmp_rb101))) < 0;
            ctx.R1 = tmp_rb101; // add r1, r0, #0x0
            _0202ce80u: Cycles += FetchCycles(0x0202ce80u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x68u); // ldr r0, [r4, #0x68]
            Cycles += JumpCycles(0x0202cecau, true); // b 0x0202ceca
            goto _0202cecau;
            _0202ce84u: Cycles += FetchCycles(0x0202ce80u, 14, true) + FetchCycles(0x0202cea0u, 9, true);
            // Stores 0 to r5 - 0x6c = 0x04000454. It then writes the three copied words, in order,
            // all to the single address r5 - 0x50 = 0x04000470. Finally it writes 0x80000, 0x80000
            // and 0x1000 to r5 - 0x54 = 0x0400046c. Repeated stores to one address are separate
            // writes, so their count and order must be kept.
            ctx.R0 = ctx.R5; // mov r0, r5
            ctx.R1 = 0x0u; // mov r1, #0x0
            ctx.R0 = ctx.R0 - 0x6c; // sub r0, #0x6c
            Write32(ctx.R0, ctx.R1); // str r1, [r0]
            ctx.R0 = ctx.R5; // mov r0, r5
            ctx.R6 = Loads.Word(ctx.R13 + 24u); // ldr r6, [sp, #0x18]
            ctx.R3 = Loads.Word(ctx.R13 + 20u); // ldr r3, [sp, #0x14]
            ctx.R2 = Loads.Word(ctx.R13 + 16u); // ldr r2, [sp, #0x10]
            ctx.R0 = ctx.R0 - 0x50; // sub r0, #0x50
            Write32(ctx.R0, ctx.R2); // str r2, [r0]
            Write32(ctx.R0, ctx.R3); // str r3, [r0]
            Write32(ctx.R0, ctx.R6); // str r6, [r0]
            ctx.R0 = 0x2u; // mov r0, #0x2
            ctx.R2 = ctx.R5; // mov r2, r5
            // 2 << 18 = 0x80000, and the later 0x80000 >> 7 = 0x1000.
            ctx.R0 = ctx.R0 << 0x12; // lsl r0, r0, #0x12
            ctx.R2 = ctx.R2 - 0x54; // sub r2, #0x54
            Write32(ctx.R2, ctx.R0); // str r0, [r2]
            Write32(ctx.R2, ctx.R0); // str r0, [r2]
            ctx.R0 = ctx.R0 >> 0x7; // lsr r0, r0, #0x7
            Write32(ctx.R2, ctx.R0); // str r0, [r2]
            ctx.R0 = Loads.Word(ctx.R4 + 0x6cu); // ldr r0, [r4, #0x6c]
            var tmp_rb128 = ctx.R0;
            var tmp_rb130 = 0x0u;
            var tmp_rb132 = tmp_rb128 - tmp_rb130;
            ctx.Z = tmp_rb132 == 0;
            ctx.C = tmp_rb128 >= tmp_rb130;
            ctx.V = unchecked((int)((tmp_rb128 ^ tmp_rb130) & (tmp_rb128 ^ tmp_rb132))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0202cec0u, true);
                goto _0202cec0u;
            }
            Cycles += FetchCycles(0x0202cea0u, 7, true);
            Cycles += ReadWordCycles(0x0202cee4u);
            ctx.R0 = 0x3b1f08c0u; // ldr r0, =0x3b1f08c0
            ctx.R5 = ctx.R5 - 0x1c; // sub r5, #0x1c
            Write32(ctx.R5, ctx.R0); // str r0, [r5]
            ctx.R0 = Loads.Word(ctx.R4 + 0x6cu); // ldr r0, [r4, #0x6c]
            // r1 is still 0 from the mov at the start of this path, so the call receives 0 - 8 =
            // 0xfffffff8.
            var tmp_rb136 = ctx.R1;
            var tmp_rb138 = 0x8u;
            var tmp_rb140 = tmp_rb136 - tmp_rb138;
            ctx.N = unchecked((int)tmp_rb140) < 0;
            ctx.Z = tmp_rb140 == 0;
            ctx.C = tmp_rb136 >= tmp_rb138;
            ctx.V = unchecked((int)((tmp_rb136 ^ tmp_rb138) & (tmp_rb136 ^ tmp_rb140))) < 0;
            ctx.R1 = tmp_rb140; // sub r1, #0x8
            Cycles += JumpCycles(0x0202cef0u, true); // bl 0x0202cef0
            ctx.R14 = 0x0202cec1u;  // return address
            Recomp.PushActiveCall(0x0202cec0u);
            Funcs.FUN_0202CEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202cec0u)) return;
            // The branch from the zero check skips the subtraction from r5, so the address is
            // loaded as a constant here rather than taken from r5.
            _0202cec0u: Cycles += FetchCycles(0x0202cec0u, 5, true);
            Cycles += ReadWordCycles(0x0202cee8u);
            ctx.R1 = 0x3c1f00c0u; // ldr r1, =0x3c1f00c0
            Cycles += ReadWordCycles(0x0202ceecu);
            ctx.R0 = 0x040004a4u; // ldr r0, =0x040004a4
            Write32(ctx.R0, ctx.R1); // str r1, [r0]
            ctx.R0 = Loads.Word(ctx.R4 + 0x68u); // ldr r0, [r4, #0x68]
            var tmp_rb141 = 0x0u;
            ctx.N = unchecked((int)tmp_rb141) < 0;
            ctx.Z = tmp_rb141 == 0;
            // On this path the call at _0202ceca receives r1 = 0.
            ctx.R1 = tmp_rb141; // mov r1, #0x0
            _0202cecau: Cycles += FetchCycles(0x0202cec0u, 3, true);
            // r0 is the object at r4+0x68. The called address is the word at offset 0x24 of the
            // block that object's first word points to, and LookupFunc resolves it by that
            // address.
            ctx.R2 = Loads.Word(ctx.R0); // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R2 + 0x24u); // ldr r2, [r2, #0x24]
            var tmp_rb142 = ctx.R2;
            ctx.R14 = 0x0202ced1u; // Setup return address
            Cycles += JumpCycles(tmp_rb142, (tmp_rb142 & 0x1) != 0); // blx r2
            ctx.R14 = 0x0202ced1u;  // return address
            Recomp.LookupFunc(tmp_rb142).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ced0u)) return;
            _0202ced0u: Cycles += 1 + FetchCycles(0x0202cec0u, 2, true);
            // The return target is read from the saved frame, not from ctx.R14, because the calls
            // above overwrote R14.
            ctx.R13 = ctx.R13 + 0x1c; // add sp, #0x1c
            var _rb148 = ctx.R13;
            var _rdp189 = _rb148;
            var _rb149 = _rdp189;
            ctx.R4 = Read32(_rb149);
            ctx.R5 = Read32(_rb149 + 4);
            ctx.R6 = Read32(_rb149 + 8);
            ctx.R7 = Read32(_rb149 + 12);
            var _rb150 = Read32(_rb149 + 16);
            Cycles -= SequentialSaving(_rb149, 5, false);
            ctx.R13 = _rdp189 + 0x14;
            var tmp_rb147 = _rb150;
            Cycles += JumpCycles(tmp_rb147, (tmp_rb147 & 0x1) != 0);
            if ((tmp_rb147 & ~0x1u) == savedLr) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_rb147 & 0x1u) << 5), 0x000000FF);
                return;
            }
            // A popped address inside this function resumes at its label. Any other address from
            // 0x0202cdb2 up to 0x0202cef0 has no label and throws.
            switch (tmp_rb147 & ~0x1u) {
                case 0x0202cdcau: goto _0202cdcau;
                case 0x0202cdccu: goto _0202cdccu;
                case 0x0202ce6au: goto _0202ce6au;
                case 0x0202ce80u: goto _0202ce80u;
                case 0x0202ce84u: goto _0202ce84u;
                case 0x0202cec0u: goto _0202cec0u;
                case 0x0202cecau: goto _0202cecau;
                case 0x0202ced0u: goto _0202ced0u;
            }
            if ((tmp_rb147 & ~0x1u) is >= 0x0202cdb2u and < 0x0202cef0u) throw Recomp.JumpError("FUN_0202CDB0", 0x0202ced2u, tmp_rb147);
            var __rt188 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_rb147);
            Recomp.TailJump(ctx, __rt188, savedLr);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_rb147 & 0x1u) << 5), 0x000000FF);
        }
    }
}
