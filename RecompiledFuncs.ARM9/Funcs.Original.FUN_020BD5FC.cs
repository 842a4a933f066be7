/*
 * Runs a setup sequence only while the word at 0x021A9B08 is zero. When that word is nonzero, the
 * method goes straight to the epilogue and only restores the saved registers. Otherwise it calls a
 * chain of helpers through ctx and rewrites masked halfwords and a word in the
 * 0x04001000-0x0400104A range. It then fills 64 consecutive halfwords with two ten-bit values,
 * obtains an address through FUN_02026998 and FUN_020BC200, and stores that address back into the
 * guard word. Values pass between calls in ctx registers and in a 0x40-byte local area whose slots
 * at sp+0x04, 0x10, 0x1C, 0x28 and 0x34 are handed from one helper to another. Every call site is
 * also a resume point, so the scheduler can unwind out of the method and later re-enter it at the
 * label after the interrupted call.
 */
namespace RecompiledFuncs.ARM9;
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BD5FC(RecompContext ctx) {
            NoteEntry(0x020BD5FC);
            // Caller's return address with bit 0 (the Thumb bit) masked off. The epilogue compares
            // the popped return address against it to choose between a plain return and a jump
            // elsewhere.
            var _p20BD56C = ctx.R14 & ~0x1u;
            // When the scheduler re-enters this method after an unwind, each TakePendingResume
            // checks one saved address and jumps straight to its label, skipping the prologue. The
            // list holds the point after every call plus the loop heads and branch targets. The
            // prologue is not redone, so re-entry depends on ctx.R13 and the stack frame still
            // holding what they held when the method left.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BD60A)) goto L_020BD60A;
                if (TakePendingResume(0x020BD610)) goto L_020BD610;
                if (TakePendingResume(0x020BD614)) goto L_020BD614;
                if (TakePendingResume(0x020BD65E)) goto L_020BD65E;
                if (TakePendingResume(0x020BD668)) goto L_020BD668;
                if (TakePendingResume(0x020BD670)) goto L_020BD670;
                if (TakePendingResume(0x020BD676)) goto L_020BD676;
                if (TakePendingResume(0x020BD680)) goto L_020BD680;
                if (TakePendingResume(0x020BD690)) goto L_020BD690;
                if (TakePendingResume(0x020BD696)) goto L_020BD696;
                if (TakePendingResume(0x020BD69E)) goto L_020BD69E;
                if (TakePendingResume(0x020BD6B0)) goto L_020BD6B0;
                if (TakePendingResume(0x020BD6B6)) goto L_020BD6B6;
                if (TakePendingResume(0x020BD6BC)) goto L_020BD6BC;
                if (TakePendingResume(0x020BD6C4)) goto L_020BD6C4;
                if (TakePendingResume(0x020BD6CE)) goto L_020BD6CE;
                if (TakePendingResume(0x020BD6D4)) goto L_020BD6D4;
                if (TakePendingResume(0x020BD6DE)) goto L_020BD6DE;
                if (TakePendingResume(0x020BD6EC)) goto L_020BD6EC;
                if (TakePendingResume(0x020BD6F2)) goto L_020BD6F2;
                if (TakePendingResume(0x020BD6FA)) goto L_020BD6FA;
                if (TakePendingResume(0x020BD702)) goto L_020BD702;
                if (TakePendingResume(0x020BD712)) goto L_020BD712;
                if (TakePendingResume(0x020BD71E)) goto L_020BD71E;
                if (TakePendingResume(0x020BD740)) goto L_020BD740;
                if (TakePendingResume(0x020BD758)) goto L_020BD758;
                if (TakePendingResume(0x020BD75E)) goto L_020BD75E;
                if (TakePendingResume(0x020BD766)) goto L_020BD766;
                if (TakePendingResume(0x020BD76C)) goto L_020BD76C;
                if (TakePendingResume(0x020BD77C)) goto L_020BD77C;
                if (TakePendingResume(0x020BD77E)) goto L_020BD77E;
                if (TakePendingResume(0x020BD78E)) goto L_020BD78E;
                if (TakePendingResume(0x020BD794)) goto L_020BD794;
                if (TakePendingResume(0x020BD79C)) goto L_020BD79C;
                if (TakePendingResume(0x020BD7B4)) goto L_020BD7B4;
                if (TakePendingResume(0x020BD7C2)) goto L_020BD7C2;
                if (TakePendingResume(0x020BD7C8)) goto L_020BD7C8;
            }
            // Charges fetch time for the first instructions. NoteBlock and the event check then
            // let due scheduler events run before any guest memory is read or written.
            Cycles += CPUTiming.FetchCycles(0x020BD5E0, 2, true) + CPUTiming.FetchCycles(0x020BD600, 4, true);
            NoteBlock(ctx, 0x020BD5FC);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x020BD5FC);
            }
            // Pushes R3-R7 and the return address R14 as six words, lowest register at the lowest
            // address, starting 24 bytes below the incoming sp. The epilogue at L_020BD7C8 pops
            // them in the same order.
            var sp = ctx.R13;
            var sp_sum = sp - 0x18;
            Write32(sp_sum, ctx.R3);
            Write32(sp_sum + 0x4, ctx.R4);
            Write32(sp_sum + 0x8, ctx.R5);
            Write32(sp_sum + 0xC, ctx.R6);
            Write32(sp_sum + 0x10, ctx.R7);
            Write32(sp_sum + 0x14, ctx.R14);
            // Subtracts the credit that CPUTiming.SequentialSaving gives for six consecutive
            // stores. sp is then lowered by 24 for the saved registers and by a further 0x40 for
            // the local slots used as call arguments.
            Cycles -= CPUTiming.SequentialSaving(sp_sum, 6, true);
            ctx.R13 = sp - 24;
            ctx.R13 = ctx.R13 - 0x40;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7CC);
            // Loads the word at 0x021A9B08 and compares it with zero; only Z is used. Any nonzero
            // value jumps straight to the epilogue, so the body runs only while this word is zero.
            // L_020BD77E is where the body writes its result into that same word.
            ctx.R0 = 0x021A9B08;
            ctx.R0 = Loads.Word(ctx.R0);
            var _p20BD5B4 = ctx.R0;
            var _p20BD5B8 = 0x0u;
            var _p20BD5BC = _p20BD5B4 - _p20BD5B8;
            ctx.N = (int)_p20BD5BC < 0;
            ctx.Z = _p20BD5BC == 0;
            ctx.C = _p20BD5B4 >= _p20BD5B8;
            ctx.V = (int)((_p20BD5B4 ^ _p20BD5B8) & (_p20BD5B4 ^ _p20BD5BC)) < 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020BD60A, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020BD600, 1, true);
                Cycles += CPUTiming.JumpCycles(0x020BD7C8, true);
                goto L_020BD7C8;
            }
        L_020BD60A:
            Cycles += CPUTiming.FetchCycles(0x020BD600, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7D0);
            ctx.R0 = 0x020BD815;
            Cycles += CPUTiming.JumpCycles(0x0205ED20, true);
            // Every call here has the same shape. Arguments go into R0-R3, R14 gets the return
            // label with bit 0 set, and PushActiveCall/PopActiveCall bracket the call with its
            // resume address. Afterwards, if an unwind is in progress and TryResumeAt does not
            // accept this address, the method returns at once so the unwind carries on upward.
            ctx.R14 = 0x020BD611;
            PushActiveCall(0x020BD610);
            Funcs.FUN_0205ED20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD610)) {
                return;
            }
        L_020BD610:
            Cycles += CPUTiming.FetchCycles(0x020BD600, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02059834, true);
            ctx.R14 = 0x020BD615;
            PushActiveCall(0x020BD614);
            Funcs.FUN_02059834(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD614)) {
                return;
            }
        L_020BD614:
            Cycles += CPUTiming.FetchCycles(0x020BD600, 6, true) + CPUTiming.FetchCycles(0x020BD620, 16, true) + CPUTiming.FetchCycles(0x020BD640, 15, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7D4);
            // Works on halfwords at 0x04001048 and 0x0400104A. Each has its low six bits cleared
            // with ~0x3F and set again: the first to 0x1F | 0x20 = 0x3F, the second to 0x09 | 0x20
            // = 0x29, so the upper ten bits of both are kept. For example, 0x1240 at the first
            // address becomes 0x127F.
            ctx.R0 = 0x04001048;
            ctx.R2 = 0x3F;
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R1 = 0x1F;
            // R6 = 0 here and R4 = 1 a few lines down are used much later. R6 is the counter of
            // the first 32-step loop, and R4 yields the fifth-argument value 1 - 2 = 0xFFFFFFFF at
            // L_020BD680. The code relies on every callee in between leaving R4-R7 unchanged.
            ctx.R6 = 0;
            ctx.R3 = ctx.R3 & ~ctx.R2;
            ctx.R3 = ctx.R3 | ctx.R1;
            ctx.R1 = 0x20;
            ctx.R3 = ctx.R3 | ctx.R1;
            Write16(ctx.R0, (ushort)(ctx.R3));
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x2);
            ctx.R4 = 0x01;
            ctx.R3 = ctx.R3 & ~ctx.R2;
            ctx.R2 = 0x09;
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.R2 = ctx.R2 | ctx.R1;
            Write16(ctx.R0 + 0x2, (ushort)(ctx.R2));
            // Uses R0 as a base. R0 - 8 and R0 - 4 receive the fixed halfwords 0x09F7 and 0x0DB3,
            // and R0 - 0x48 is 0x04001000, whose word is updated next.
            ctx.R2 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7D8);
            ctx.R3 = 0x09F7;
            ctx.R2 = ctx.R2 - 0x8;
            Write16(ctx.R2, (ushort)(ctx.R3));
            ctx.R2 = ctx.R0 - 0x4;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7DC);
            ctx.R3 = 0x0DB3;
            var _p20BD5F6 = ctx.R0;
            var _p20BD5FA = 0x48u;
            var _p20BD5FC = _p20BD5F6 - _p20BD5FA;
            ctx.V = (int)((_p20BD5F6 ^ _p20BD5FA) & (_p20BD5F6 ^ _p20BD5FC)) < 0;
            ctx.R0 = _p20BD5FC;
            Write16(ctx.R2, (ushort)(ctx.R3));
            ctx.R3 = Loads.Word(ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7E0);
            // Read-modify-write of the word at 0x04001000. The mask 0xFFFF1FFF clears bits 13-15,
            // and R1 << 8 = 0x20 << 8 = 0x2000 sets bit 13 again, so those three bits end as 001
            // and all others are kept. For example, 0x0000E010 becomes 0x00002010.
            ctx.R2 = 0xFFFF1FFF;
            var _p20BD608 = ctx.R1 << 8;
            ctx.C = (ctx.R1 & 0x1000000) != 0;
            ctx.R1 = _p20BD608;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write32(ctx.R0, ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7E4);
            // FUN_0205A270 receives R0 = 4, R1 = 0x0210C82F, R2 = 0 and R3 = 1.
            ctx.R1 = 0x0210C82F;
            ctx.R0 = 0x04;
            ctx.R2 = 0;
            var _p20BD618 = 0x1u;
            ctx.N = (int)_p20BD618 < 0;
            ctx.Z = _p20BD618 == 0;
            ctx.R3 = _p20BD618;
            Cycles += CPUTiming.JumpCycles(0x0205A270, true);
            ctx.R14 = 0x020BD65F;
            PushActiveCall(0x020BD65E);
            Funcs.FUN_0205A270(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD65E)) {
                return;
            }
        L_020BD65E:
            Cycles += CPUTiming.FetchCycles(0x020BD640, 1, true) + CPUTiming.FetchCycles(0x020BD660, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7E8);
            // R5 = 0x0210C84A is passed as R1 to FUN_0205860C (with R0 = sp+0x34) and again to
            // FUN_02058088 (with R0 = sp+0x28). The second call reads R5 again, so it depends on
            // R5 surviving the first. Adding zero only copies R5 into R1 while setting flags that
            // nothing here tests.
            ctx.R5 = 0x0210C84A;
            ctx.R0 = ctx.R13 + 0x34;
            var _p20BD626 = ctx.R5;
            var _p20BD628 = 0x0u;
            var _p20BD62A = _p20BD626 + _p20BD628;
            ctx.N = (int)_p20BD62A < 0;
            ctx.Z = _p20BD62A == 0;
            ctx.C = _p20BD62A < _p20BD626;
            ctx.V = (int)((_p20BD626 ^ _p20BD62A) & (_p20BD628 ^ _p20BD62A)) < 0;
            ctx.R1 = _p20BD62A;
            Cycles += CPUTiming.JumpCycles(0x0205860C, true);
            ctx.R14 = 0x020BD669;
            PushActiveCall(0x020BD668);
            Funcs.FUN_0205860C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD668)) {
                return;
            }
        L_020BD668:
            Cycles += CPUTiming.FetchCycles(0x020BD660, 4, true);
            ctx.R0 = ctx.R13 + 0x28;
            var _p20BD636 = ctx.R5;
            var _p20BD638 = 0x0u;
            var _p20BD63A = _p20BD636 + _p20BD638;
            ctx.N = (int)_p20BD63A < 0;
            ctx.Z = _p20BD63A == 0;
            ctx.C = _p20BD63A < _p20BD636;
            ctx.V = (int)((_p20BD636 ^ _p20BD63A) & (_p20BD638 ^ _p20BD63A)) < 0;
            ctx.R1 = _p20BD63A;
            Cycles += CPUTiming.JumpCycles(0x02058088, true);
            ctx.R14 = 0x020BD671;
            PushActiveCall(0x020BD670);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD670)) {
                return;
            }
        L_020BD670:
            Cycles += CPUTiming.FetchCycles(0x020BD660, 3, true);
            // FUN_02059D88 is called with 1 here and with 2 at L_020BD6CE. The word at offset 8 of
            // its result becomes R1 for FUN_020586E0, applied to the slot filled by FUN_0205860C
            // just before: sp+0x34 in this round, sp+0x1C in the second.
            var _p20BD64C = 0x1u;
            ctx.N = (int)_p20BD64C < 0;
            ctx.Z = _p20BD64C == 0;
            ctx.R0 = _p20BD64C;
            Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020BD677;
            PushActiveCall(0x020BD676);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD676)) {
                return;
            }
        L_020BD676:
            Cycles += CPUTiming.FetchCycles(0x020BD660, 5, true);
            var _p20BD656 = ctx.R0;
            var _p20BD658 = 0x0u;
            var _p20BD65A = _p20BD656 + _p20BD658;
            ctx.N = (int)_p20BD65A < 0;
            ctx.Z = _p20BD65A == 0;
            ctx.C = _p20BD65A < _p20BD656;
            ctx.V = (int)((_p20BD656 ^ _p20BD65A) & (_p20BD658 ^ _p20BD65A)) < 0;
            ctx.R1 = _p20BD65A;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R0 = ctx.R13 + 0x34;
            Cycles += CPUTiming.JumpCycles(0x020586E0, true);
            ctx.R14 = 0x020BD681;
            PushActiveCall(0x020BD680);
            Funcs.FUN_020586E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD680)) {
                return;
            }
        L_020BD680:
            Cycles += CPUTiming.FetchCycles(0x020BD680, 8, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7EC);
            // Finishes the first round with FUN_0205815C on sp+0x28: R1 = 0x05000500, R2 = 0, R3 =
            // R4 - 2 = 0xFFFFFFFF, and the same 0xFFFFFFFF stored at [sp] as a fifth argument.
            // L_020BD6DE reloads R3 from [sp] instead of recomputing it, because R4 has been
            // reused by then.
            ctx.R5 = 0x05000500;
            ctx.R3 = ctx.R4 - 0x2;
            ctx.R0 = ctx.R13 + 0x28;
            var _p20BD672 = ctx.R5;
            var _p20BD674 = 0x0u;
            var _p20BD676 = _p20BD672 + _p20BD674;
            ctx.C = _p20BD676 < _p20BD672;
            ctx.V = (int)((_p20BD672 ^ _p20BD676) & (_p20BD674 ^ _p20BD676)) < 0;
            ctx.R1 = _p20BD676;
            var _p20BD67E = 0x0u;
            ctx.N = (int)_p20BD67E < 0;
            ctx.Z = _p20BD67E == 0;
            ctx.R2 = _p20BD67E;
            Write32(ctx.R13, ctx.R3);
            Cycles += CPUTiming.JumpCycles(0x0205815C, true);
            ctx.R14 = 0x020BD691;
            PushActiveCall(0x020BD690);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD690)) {
                return;
            }
        L_020BD690:
            Cycles += CPUTiming.FetchCycles(0x020BD680, 3, true);
            var _p20BD690 = 0x1u;
            ctx.N = (int)_p20BD690 < 0;
            ctx.Z = _p20BD690 == 0;
            ctx.R0 = _p20BD690;
            Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020BD697;
            PushActiveCall(0x020BD696);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD696)) {
                return;
            }
        L_020BD696:
            Cycles += CPUTiming.FetchCycles(0x020BD680, 4, true);
            // R4 takes the halfword at offset 0x14 of the FUN_02059D88(1) result. It only feeds
            // the R4 + 0xF argument after the indirect call.
            ctx.R4 = Loads.Halfword(ctx.R0 + 0x14);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F0);
            // Calls through a function pointer read from the table at 0x020E4330: offset 0x14
            // here, 0x18 in the second round. LookupFunc maps the guest address to a host method,
            // and bit 0 of the pointer chooses the Thumb timing. The target's R0 result becomes
            // the first argument of the FUN_0205805C call that follows.
            ctx.R0 = 0x020E4330;
            ctx.R0 = Loads.Word(ctx.R0 + 0x14);
            var _p20BD6B4 = ctx.R0;
            ctx.R14 = 0x020BD69F;
            Cycles += CPUTiming.JumpCycles(_p20BD6B4, (_p20BD6B4 & 1) != 0);
            ctx.R14 = 0x020BD69F;
            LookupFunc(_p20BD6B4).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BD69E)) {
                return;
            }
        L_020BD69E:
            Cycles += CPUTiming.FetchCycles(0x020BD680, 1, true) + CPUTiming.FetchCycles(0x020BD6A0, 8, true);
            // R1 is the low 16 bits of R4 + 0xF, cut by the shift pair: a halfword 0xFFF5 gives
            // 0x10004 and then 0x0004. R7 = 3 << 8 = 0x300 is passed as R3 and kept in R7, where
            // it later becomes the 0x3FF loop mask.
            ctx.R4 = ctx.R4 + 0xF;
            ctx.R7 = 0x3;
            ctx.R1 = ctx.R4 << 16;
            ctx.R7 = ctx.R7 << 8;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R2 = 0x08;
            var _p20BD710 = ctx.R7;
            var _p20BD712 = 0x0u;
            var _p20BD714 = _p20BD710 + _p20BD712;
            ctx.N = (int)_p20BD714 < 0;
            ctx.Z = _p20BD714 == 0;
            ctx.C = _p20BD714 < _p20BD710;
            ctx.V = (int)((_p20BD710 ^ _p20BD714) & (_p20BD712 ^ _p20BD714)) < 0;
            ctx.R3 = _p20BD714;
            Cycles += CPUTiming.JumpCycles(0x0205805C, true);
            ctx.R14 = 0x020BD6B1;
            PushActiveCall(0x020BD6B0);
            Funcs.FUN_0205805C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6B0)) {
                return;
            }
        L_020BD6B0:
            Cycles += CPUTiming.FetchCycles(0x020BD6A0, 3, true);
            ctx.R0 = ctx.R13 + 0x28;
            Cycles += CPUTiming.JumpCycles(0x02026730, true);
            ctx.R14 = 0x020BD6B7;
            PushActiveCall(0x020BD6B6);
            Funcs.FUN_02026730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6B6)) {
                return;
            }
        L_020BD6B6:
            Cycles += CPUTiming.FetchCycles(0x020BD6A0, 3, true);
            ctx.R0 = ctx.R13 + 0x34;
            Cycles += CPUTiming.JumpCycles(0x0202674C, true);
            ctx.R14 = 0x020BD6BD;
            PushActiveCall(0x020BD6BC);
            Funcs.FUN_0202674C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6BC)) {
                return;
            }
        L_020BD6BC:
            Cycles += CPUTiming.FetchCycles(0x020BD6A0, 2, true) + CPUTiming.FetchCycles(0x020BD6C0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F4);
            // The second round mirrors the first. Slots sp+0x1C and sp+0x10 both start from R1 =
            // 0x0210C861, FUN_02059D88 is called with 2, and FUN_0205815C receives R5 + 0x20 =
            // 0x05000520 in place of 0x05000500.
            ctx.R1 = 0x0210C861;
            ctx.R0 = ctx.R13 + 0x1C;
            Cycles += CPUTiming.JumpCycles(0x0205860C, true);
            ctx.R14 = 0x020BD6C5;
            PushActiveCall(0x020BD6C4);
            Funcs.FUN_0205860C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6C4)) {
                return;
            }
        L_020BD6C4:
            Cycles += CPUTiming.FetchCycles(0x020BD6C0, 5, true);
            // R4 holds sp+0x10 so that it can be passed again as R0 to FUN_0205815C at L_020BD6DE,
            // after the calls in between.
            ctx.R4 = ctx.R13 + 0x10;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F4);
            ctx.R1 = 0x0210C861;
            var _p20BD778 = ctx.R4;
            var _p20BD77A = 0x0u;
            var _p20BD77C = _p20BD778 + _p20BD77A;
            ctx.N = (int)_p20BD77C < 0;
            ctx.Z = _p20BD77C == 0;
            ctx.C = _p20BD77C < _p20BD778;
            ctx.V = (int)((_p20BD778 ^ _p20BD77C) & (_p20BD77A ^ _p20BD77C)) < 0;
            ctx.R0 = _p20BD77C;
            Cycles += CPUTiming.JumpCycles(0x02058088, true);
            ctx.R14 = 0x020BD6CF;
            PushActiveCall(0x020BD6CE);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6CE)) {
                return;
            }
        L_020BD6CE:
            Cycles += CPUTiming.FetchCycles(0x020BD6C0, 3, true);
            var _p20BD78C = 0x2u;
            ctx.N = (int)_p20BD78C < 0;
            ctx.Z = _p20BD78C == 0;
            ctx.R0 = _p20BD78C;
            Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020BD6D5;
            PushActiveCall(0x020BD6D4);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6D4)) {
                return;
            }
        L_020BD6D4:
            Cycles += CPUTiming.FetchCycles(0x020BD6C0, 5, true);
            var _p20BD794 = ctx.R0;
            var _p20BD796 = 0x0u;
            var _p20BD798 = _p20BD794 + _p20BD796;
            ctx.N = (int)_p20BD798 < 0;
            ctx.Z = _p20BD798 == 0;
            ctx.C = _p20BD798 < _p20BD794;
            ctx.V = (int)((_p20BD794 ^ _p20BD798) & (_p20BD796 ^ _p20BD798)) < 0;
            ctx.R1 = _p20BD798;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R0 = ctx.R13 + 0x1C;
            Cycles += CPUTiming.JumpCycles(0x020586E0, true);
            ctx.R14 = 0x020BD6DF;
            PushActiveCall(0x020BD6DE);
            Funcs.FUN_020586E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6DE)) {
                return;
            }
        L_020BD6DE:
            Cycles += CPUTiming.FetchCycles(0x020BD6C0, 1, true) + CPUTiming.FetchCycles(0x020BD6E0, 6, true);
            ctx.R5 = ctx.R5 + 0x20;
            ctx.R3 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R4;
            var _p20BD77E = ctx.R5;
            var _p20BD780 = 0x0u;
            var _p20BD782 = _p20BD77E + _p20BD780;
            ctx.C = _p20BD782 < _p20BD77E;
            ctx.V = (int)((_p20BD77E ^ _p20BD782) & (_p20BD780 ^ _p20BD782)) < 0;
            ctx.R1 = _p20BD782;
            var _p20BD786 = 0x0u;
            ctx.N = (int)_p20BD786 < 0;
            ctx.Z = _p20BD786 == 0;
            ctx.R2 = _p20BD786;
            Cycles += CPUTiming.JumpCycles(0x0205815C, true);
            ctx.R14 = 0x020BD6ED;
            PushActiveCall(0x020BD6EC);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6EC)) {
                return;
            }
        L_020BD6EC:
            Cycles += CPUTiming.FetchCycles(0x020BD6E0, 3, true);
            var _p20BD79A = 0x2u;
            ctx.N = (int)_p20BD79A < 0;
            ctx.Z = _p20BD79A == 0;
            ctx.R0 = _p20BD79A;
            Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020BD6F3;
            PushActiveCall(0x020BD6F2);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD6F2)) {
                return;
            }
        L_020BD6F2:
            Cycles += CPUTiming.FetchCycles(0x020BD6E0, 4, true);
            // Halfword at offset 0x14 of the FUN_02059D88(2) result. Its low ten bits are the
            // value written by the first loop, and R4 + 1 gives the value for the second.
            ctx.R4 = Loads.Halfword(ctx.R0 + 0x14);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F0);
            ctx.R0 = 0x020E4330;
            ctx.R0 = Loads.Word(ctx.R0 + 0x18);
            var _p20BD7CA = ctx.R0;
            ctx.R14 = 0x020BD6FB;
            Cycles += CPUTiming.JumpCycles(_p20BD7CA, (_p20BD7CA & 1) != 0);
            ctx.R14 = 0x020BD6FB;
            LookupFunc(_p20BD7CA).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BD6FA)) {
                return;
            }
        L_020BD6FA:
            Cycles += CPUTiming.FetchCycles(0x020BD6E0, 3, true) + CPUTiming.FetchCycles(0x020BD700, 1, true);
            // R5 keeps the pointer returned by the indirect call through table offset 0x18. It is
            // the first argument of FUN_0205805C below and then the write cursor of both loops,
            // which advance it by 2 per step.
            var _p20BD7D0 = ctx.R0;
            var _p20BD7D2 = 0x0u;
            var _p20BD7D4 = _p20BD7D0 + _p20BD7D2;
            ctx.C = _p20BD7D4 < _p20BD7D0;
            ctx.V = (int)((_p20BD7D0 ^ _p20BD7D4) & (_p20BD7D2 ^ _p20BD7D4)) < 0;
            ctx.R5 = _p20BD7D4;
            var _p20BD7D8 = 0x1u;
            ctx.N = (int)_p20BD7D8 < 0;
            ctx.Z = _p20BD7D8 == 0;
            ctx.R0 = _p20BD7D8;
            Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020BD703;
            PushActiveCall(0x020BD702);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD702)) {
                return;
            }
        L_020BD702:
            Cycles += CPUTiming.FetchCycles(0x020BD700, 8, true);
            // FUN_0205805C gets R0 = that pointer, R1 = the halfword at offset 0x14 of the
            // FUN_02059D88(1) result, R2 = 9 and R3 = 2 << 9 = 0x400.
            ctx.R1 = ctx.R0;
            ctx.R3 = 0x2;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            var _p20BD7F2 = ctx.R5;
            var _p20BD7F4 = 0x0u;
            var _p20BD7F6 = _p20BD7F2 + _p20BD7F4;
            ctx.V = (int)((_p20BD7F2 ^ _p20BD7F6) & (_p20BD7F4 ^ _p20BD7F6)) < 0;
            ctx.R0 = _p20BD7F6;
            ctx.R2 = 0x09;
            var _p20BD7E6 = ctx.R3 << 9;
            ctx.N = (int)_p20BD7E6 < 0;
            ctx.Z = _p20BD7E6 == 0;
            ctx.C = (ctx.R3 & 0x800000) != 0;
            ctx.R3 = _p20BD7E6;
            Cycles += CPUTiming.JumpCycles(0x0205805C, true);
            ctx.R14 = 0x020BD713;
            PushActiveCall(0x020BD712);
            Funcs.FUN_0205805C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD712)) {
                return;
            }
        L_020BD712:
            Cycles += CPUTiming.FetchCycles(0x020BD700, 6, true);
            // Prepares the first fill loop. R2 = low 16 bits of R4 masked with R7 = 0x300 + 0xFF =
            // 0x3FF, leaving ten bits, and R1 = 0xFFFFFC00 keeps the upper six bits of each
            // halfword. With R4 = 0x0412, R2 = 0x012.
            ctx.R0 = ctx.R4 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R7 = ctx.R7 + 0xFF;
            ctx.R2 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F8);
            ctx.R1 = 0xFFFFFC00;
            ctx.R2 = ctx.R2 & ctx.R7;
        // Runs 32 times, counting R6 from 0 (set at L_020BD614) up to 0x20 with a signed less-than
        // test. Each step replaces the low ten bits of the halfword at R5 with R2 and moves R5 on
        // by 2, so 64 bytes are rewritten; an entry of 0xA7FF with R2 = 0x012 becomes 0xA412. The
        // block check lets events run every step.
        L_020BD71E:
            Cycles += CPUTiming.FetchCycles(0x020BD700, 1, true) + CPUTiming.FetchCycles(0x020BD720, 8, true);
            NoteBlock(ctx, 0x020BD71E);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x020BD71E);
            }
            ctx.R3 = Loads.Halfword(ctx.R5);
            ctx.R0 = ctx.R5;
            ctx.R6 = ctx.R6 + 0x1;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R2;
            ctx.R5 = ctx.R5 + 0x2;
            Write16(ctx.R0, (ushort)(ctx.R3));
            var _p20BD7AE = ctx.R6;
            var _p20BD7B0 = 0x20u;
            var _p20BD7B2 = _p20BD7AE - _p20BD7B0;
            ctx.N = (int)_p20BD7B2 < 0;
            ctx.V = (int)((_p20BD7AE ^ _p20BD7B0) & (_p20BD7AE ^ _p20BD7B2)) < 0;
            // blt L_020BD71E
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020BD71E, true);
                goto L_020BD71E;
            }
            Cycles += CPUTiming.FetchCycles(0x020BD720, 8, true);
            // Value for the second loop: (R4 + 1) cut to 16 bits, then to ten bits with 0x3FF. So
            // R4 = 0x03FF gives 0x400 and then 0x000, rather than carrying into the kept upper
            // bits. R0 becomes the counter, and R5 continues from where the first loop stopped.
            ctx.R1 = ctx.R4 + 0x1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = ctx.R1 >> 16;
            ctx.R3 = ctx.R2;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7FC);
            ctx.R1 = 0x3FF;
            Cycles += CPUTiming.ReadWordCycles(0x020BD7F8);
            ctx.R2 = 0xFFFFFC00;
            ctx.R0 = 0x0;
            ctx.R3 = ctx.R3 & ctx.R1;
        // Same rewrite as the first loop over the next 32 halfwords, counting R0 from 0 to 0x20.
        // Together the two loops cover 64 consecutive halfwords starting at the pointer kept in
        // R5.
        L_020BD740:
            Cycles += CPUTiming.FetchCycles(0x020BD740, 9, true);
            NoteBlock(ctx, 0x020BD740);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x020BD740);
            }
            ctx.R4 = Loads.Halfword(ctx.R5);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x1;
            ctx.R4 = ctx.R4 & ctx.R2;
            ctx.R4 = ctx.R4 | ctx.R3;
            ctx.R5 = ctx.R5 + 0x2;
            Write16(ctx.R1, (ushort)(ctx.R4));
            var _p20BD7F8 = ctx.R0;
            var _p20BD7FA = 0x20u;
            var _p20BD7FC = _p20BD7F8 - _p20BD7FA;
            ctx.N = (int)_p20BD7FC < 0;
            ctx.Z = _p20BD7FC == 0;
            ctx.C = _p20BD7F8 >= _p20BD7FA;
            ctx.V = (int)((_p20BD7F8 ^ _p20BD7FA) & (_p20BD7F8 ^ _p20BD7FC)) < 0;
            // blt L_020BD740
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020BD740, true);
                goto L_020BD740;
            }
            Cycles += CPUTiming.FetchCycles(0x020BD740, 3, true);
            // Passes the second-round slots on in reverse order: sp+0x10 to FUN_02026730, then
            // sp+0x1C to FUN_0202674C.
            ctx.R0 = ctx.R13 + 0x10;
            Cycles += CPUTiming.JumpCycles(0x02026730, true);
            ctx.R14 = 0x020BD759;
            PushActiveCall(0x020BD758);
            Funcs.FUN_02026730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD758)) {
                return;
            }
        L_020BD758:
            Cycles += CPUTiming.FetchCycles(0x020BD740, 3, true);
            ctx.R0 = ctx.R13 + 0x1C;
            Cycles += CPUTiming.JumpCycles(0x0202674C, true);
            ctx.R14 = 0x020BD75F;
            PushActiveCall(0x020BD75E);
            Funcs.FUN_0202674C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD75E)) {
                return;
            }
        L_020BD75E:
            Cycles += CPUTiming.FetchCycles(0x020BD740, 1, true) + CPUTiming.FetchCycles(0x020BD760, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD800);
            // R4 = 0x81C is the argument to FUN_02026998 and is kept for the first word written at
            // L_020BD76C. R5 keeps the FUN_02026998 result, and FUN_02026E04 is entered with that
            // same value still in R0.
            ctx.R4 = 0x81C;
            var _p20BD800 = ctx.R4;
            var _p20BD802 = 0x0u;
            var _p20BD7FE = _p20BD800 + _p20BD802;
            ctx.N = (int)_p20BD7FE < 0;
            ctx.Z = _p20BD7FE == 0;
            ctx.C = _p20BD7FE < _p20BD800;
            ctx.V = (int)((_p20BD800 ^ _p20BD7FE) & (_p20BD802 ^ _p20BD7FE)) < 0;
            ctx.R0 = _p20BD7FE;
            Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020BD767;
            PushActiveCall(0x020BD766);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD766)) {
                return;
            }
        L_020BD766:
            Cycles += CPUTiming.FetchCycles(0x020BD760, 3, true);
            var _p20BD806 = ctx.R0;
            var _p20BD808 = 0x0u;
            var _p20BD80A = _p20BD806 + _p20BD808;
            ctx.N = (int)_p20BD80A < 0;
            ctx.Z = _p20BD80A == 0;
            ctx.C = _p20BD80A < _p20BD806;
            ctx.V = (int)((_p20BD806 ^ _p20BD80A) & (_p20BD808 ^ _p20BD80A)) < 0;
            ctx.R5 = _p20BD80A;
            Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020BD76D;
            PushActiveCall(0x020BD76C);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD76C)) {
                return;
            }
        L_020BD76C:
            Cycles += CPUTiming.FetchCycles(0x020BD760, 5, true);
            // Stores 0x81C and then 1 into the first two words at the address returned by
            // FUN_02026E04. A zero FUN_02026998 result skips FUN_020BC200 and carries on with R5 =
            // 0. Otherwise R5 is replaced by what FUN_020BC200 returns for it.
            ctx.R1 = 0x1;
            Write32(ctx.R0, ctx.R4);
            Write32(ctx.R0 + 0x4, ctx.R1);
            var _p20BD812 = ctx.R5;
            ctx.Z = _p20BD812 == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020BD77E, true);
                goto L_020BD77E;
            }
            Cycles += CPUTiming.FetchCycles(0x020BD760, 3, true);
            var _p20BD81A = ctx.R5;
            var _p20BD81C = 0x0u;
            var _p20BD81E = _p20BD81A + _p20BD81C;
            ctx.N = (int)_p20BD81E < 0;
            ctx.Z = _p20BD81E == 0;
            ctx.C = _p20BD81E < _p20BD81A;
            ctx.V = (int)((_p20BD81A ^ _p20BD81E) & (_p20BD81C ^ _p20BD81E)) < 0;
            ctx.R0 = _p20BD81E;
            Cycles += CPUTiming.JumpCycles(0x020BC200, true);
            ctx.R14 = 0x020BD77D;
            PushActiveCall(0x020BD77C);
            Funcs.FUN_020BC200(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD77C)) {
                return;
            }
        L_020BD77C:
            Cycles += CPUTiming.FetchCycles(0x020BD760, 1, true);
            ctx.R5 = ctx.R0;
        L_020BD77E:
            Cycles += CPUTiming.FetchCycles(0x020BD760, 1, true) + CPUTiming.FetchCycles(0x020BD780, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x020BD7CC);
            // Writes R5 to 0x021A9B08, the word tested on entry, so once it holds a nonzero value
            // later entries go straight to the epilogue; a zero R5 keeps that test open. R5 = 1 is
            // then the first argument of FUN_020247D8 (with R1 = 1, R2 = 0) and the value stored
            // at offset 0x80C below.
            ctx.R4 = 0x021A9B08;
            var _p20BD848 = ctx.R5;
            var _p20BD84A = 0x0u;
            var _p20BD84C = _p20BD848 + _p20BD84A;
            ctx.C = _p20BD84C < _p20BD848;
            ctx.V = (int)((_p20BD848 ^ _p20BD84C) & (_p20BD84A ^ _p20BD84C)) < 0;
            ctx.R0 = _p20BD84C;
            Write32(ctx.R4, ctx.R5);
            ctx.R1 = 0x1;
            ctx.R2 = 0x0;
            var _p20BD856 = 0x1u;
            ctx.N = (int)_p20BD856 < 0;
            ctx.Z = _p20BD856 == 0;
            ctx.R5 = _p20BD856;
            Cycles += CPUTiming.JumpCycles(0x020247D8, true);
            ctx.R14 = 0x020BD78F;
            PushActiveCall(0x020BD78E);
            Funcs.FUN_020247D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD78E)) {
                return;
            }
        L_020BD78E:
            Cycles += CPUTiming.FetchCycles(0x020BD780, 3, true);
            // FUN_020BCB18 and FUN_020BD394 each receive the pointer reread from 0x021A9B08, and
            // the second also gets R1 = 0x021A9B34. It is reread after each call because R0 is not
            // kept across calls, while R4 still holds the base address.
            ctx.R0 = Loads.Word(ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x020BCB18, true);
            ctx.R14 = 0x020BD795;
            PushActiveCall(0x020BD794);
            Funcs.FUN_020BCB18(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD794)) {
                return;
            }
        L_020BD794:
            Cycles += CPUTiming.FetchCycles(0x020BD780, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(0x020BD804);
            ctx.R1 = 0x021A9B34;
            Cycles += CPUTiming.JumpCycles(0x020BD394, true);
            ctx.R14 = 0x020BD79D;
            PushActiveCall(0x020BD79C);
            Funcs.FUN_020BD394(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD79C)) {
                return;
            }
        L_020BD79C:
            Cycles += CPUTiming.FetchCycles(0x020BD780, 2, true) + CPUTiming.FetchCycles(0x020BD7A0, 10, true);
            // Writes R5 = 1 to the word at pointer + 0x80C. It then sets bit 5 (0x20) in the word
            // at 0x021A9B0C (R4 + 4) with a read-modify-write, leaving the other bits as they
            // were.
            ctx.R1 = Loads.Word(ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(0x020BD808);
            ctx.R0 = 0x080C;
            Write32(ctx.R1 + ctx.R0, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 0x4);
            ctx.R5 = 0x20;
            ctx.R0 = ctx.R0 | ctx.R5;
            Write32(ctx.R4 + 0x4, ctx.R0);
            // Third slot: sp+0x04 is passed with R1 = 0x0210C879 to FUN_02058088, and R4 keeps it
            // for the two calls that follow.
            ctx.R4 = ctx.R13 + 0x4;
            Cycles += CPUTiming.ReadWordCycles(0x020BD80C);
            ctx.R1 = 0x0210C879;
            var _p20BD8B0 = ctx.R4;
            var _p20BD8B2 = 0x0u;
            var _p20BD8B4 = _p20BD8B0 + _p20BD8B2;
            ctx.N = (int)_p20BD8B4 < 0;
            ctx.Z = _p20BD8B4 == 0;
            ctx.C = _p20BD8B4 < _p20BD8B0;
            ctx.V = (int)((_p20BD8B0 ^ _p20BD8B4) & (_p20BD8B2 ^ _p20BD8B4)) < 0;
            ctx.R0 = _p20BD8B4;
            Cycles += CPUTiming.JumpCycles(0x02058088, true);
            ctx.R14 = 0x020BD7B5;
            PushActiveCall(0x020BD7B4);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD7B4)) {
                return;
            }
        L_020BD7B4:
            Cycles += CPUTiming.FetchCycles(0x020BD7A0, 6, true) + CPUTiming.FetchCycles(0x020BD7C0, 1, true);
            // R3 = 0x20 - 0x21 = 0xFFFFFFFF, the same value as in the first two FUN_0205815C
            // calls, now with R1 = 0x05000600 and R2 = 0. [sp] is not rewritten before this call,
            // so the fifth-argument word is whatever it held after the second round.
            ctx.R5 = ctx.R5 - 0x21;
            Cycles += CPUTiming.ReadWordCycles(0x020BD810);
            ctx.R1 = 0x05000600;
            ctx.R0 = ctx.R4;
            ctx.R2 = 0;
            var _p20BD8BC = ctx.R5;
            var _p20BD8BE = 0x0u;
            var _p20BD8C0 = _p20BD8BC + _p20BD8BE;
            ctx.N = (int)_p20BD8C0 < 0;
            ctx.Z = _p20BD8C0 == 0;
            ctx.C = _p20BD8C0 < _p20BD8BC;
            ctx.V = (int)((_p20BD8BC ^ _p20BD8C0) & (_p20BD8BE ^ _p20BD8C0)) < 0;
            ctx.R3 = _p20BD8C0;
            Cycles += CPUTiming.JumpCycles(0x0205815C, true);
            ctx.R14 = 0x020BD7C3;
            PushActiveCall(0x020BD7C2);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD7C2)) {
                return;
            }
        L_020BD7C2:
            Cycles += CPUTiming.FetchCycles(0x020BD7C0, 3, true);
            var _p20BD830 = ctx.R4;
            var _p20BD832 = 0x0u;
            var _p20BD834 = _p20BD830 + _p20BD832;
            ctx.N = (int)_p20BD834 < 0;
            ctx.Z = _p20BD834 == 0;
            ctx.C = _p20BD834 < _p20BD830;
            ctx.V = (int)((_p20BD830 ^ _p20BD834) & (_p20BD832 ^ _p20BD834)) < 0;
            ctx.R0 = _p20BD834;
            Cycles += CPUTiming.JumpCycles(0x02026730, true);
            ctx.R14 = 0x020BD7C9;
            PushActiveCall(0x020BD7C8);
            Funcs.FUN_02026730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD7C8)) {
                return;
            }
        // Epilogue, also reached directly when the guard word is nonzero. It drops the 0x40 local
        // bytes and reloads R3-R7 from the six saved words. The saved return address goes into a
        // local rather than a register, and sp then rises by the remaining 24.
        L_020BD7C8:
            Cycles += 1 + CPUTiming.FetchCycles(0x020BD7C0, 2, true);
            ctx.R13 = ctx.R13 + 0x40;
            var _p20BD894 = ctx.R13;
            var _p20BD896 = _p20BD894;
            ctx.R3 = Read32(_p20BD896);
            ctx.R4 = Read32(_p20BD896 + 0x4);
            ctx.R5 = Read32(_p20BD896 + 0x8);
            ctx.R6 = Read32(_p20BD896 + 0xC);
            ctx.R7 = Read32(_p20BD896 + 0x10);
            var _p20BD8E0 = Read32(_p20BD896 + 0x14);
            Cycles -= CPUTiming.SequentialSaving(_p20BD896, 6, false);
            ctx.R13 = _p20BD894 + 24;
            Cycles += CPUTiming.JumpCycles(_p20BD8E0, (_p20BD8E0 & 1) != 0);
            // When the popped address, with bit 0 ignored, matches the return address held on
            // entry, the method returns normally. L_ReturnToCaller then sets CPSR bit 5 from bit 0
            // of the popped address, so the caller continues in Thumb or ARM state accordingly.
            if ((_p20BD8E0 & ~0x1u) == _p20BD56C) {
                goto L_ReturnToCaller;
            }
            // Otherwise the popped address picks the next step. An address that is a label in this
            // method jumps there, tested through nested ranges so that fewer comparisons are made.
            var _p20BD8E8 = _p20BD8E0 & ~0x1u;
            if (_p20BD8E8 <= 0x020BD6FA) {
                switch (_p20BD8E8) {
                    case 0x020BD60A: goto L_020BD60A;
                    case 0x020BD69E: goto L_020BD69E;
                    case 0x020BD6FA: goto L_020BD6FA;
                }
            } else if (_p20BD8E8 <= 0x020BD740) {
                switch (_p20BD8E8) {
                    case 0x020BD71E: goto L_020BD71E;
                    case 0x020BD740: goto L_020BD740;
                }
            } else if (_p20BD8E8 == 0x020BD77E) {
                goto L_020BD77E;
            } else if (_p20BD8E8 == 0x020BD7C8) {
                goto L_020BD7C8;
            }
            // Any other address inside this method's range, 0x020BD5FE to 0x020BD813, throws a
            // JumpError because no label matches it. The unsigned subtraction also pushes
            // addresses below the start far past 0x216: 0x020BD500 - 0x020BD5FE wraps to
            // 0xFFFFFF02. Addresses outside the range go through IndirectJump, and TailJump then
            // continues with the R14 held before that jump and the entry return address.
            if (_p20BD8E8 - 0x020BD5FEu < 0x216u) {
                throw JumpError("FUN_020BD5FC", 0x020BD7CA, _p20BD8E0);
            }
            var _r14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _p20BD8E0);
            TailJump(ctx, _r14, _p20BD56C);
        L_ReturnToCaller:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_p20BD8E0 & 1) << 5), 0xFF);
        }
    }
}
