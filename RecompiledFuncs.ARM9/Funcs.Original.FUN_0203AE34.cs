/*
 * Runs a fixed series of helper calls around a 36-byte stack frame, then walks a run of equally
 * spaced objects and calls a function reached through each object's first word. The incoming r0 is
 * kept in r4. It is stored, together with FUN_020A532C's result, as word pairs at sp+8 and sp+16.
 * FUN_02032F88 then gets sp in r0, and the two words read back from sp and sp+4 go to FUN_020B25C4
 * along with the 12-byte area at sp+24. FUN_020B2978's result in r7 is the first object, and
 * FUN_02026E04's result supplies the stride and the count. FUN_02026CE8 and FUN_020B2560 are then
 * called with r7 and with sp+24, and the function returns 0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x0203ae34
        /// </summary>
        public static void FUN_0203AE34(RecompContext ctx) {
            Recomp.NoteEntry(0x0203AE34);

            // The caller's return address is kept with bit 0 cleared, so the check before
            // returning compares addresses whatever the Thumb bit.
            uint lr = ctx.R14 & ~1u;
            // When unwinding re-enters this function, each check jumps to the label just after the
            // call that was in progress. The goto skips the prologue, so the registers are not
            // pushed again and the frame is not reallocated.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33795646u)) { goto L_0203AE3E; }
                if (Recomp.TakePendingResume(33795666u)) { goto L_0203AE52; }
                if (Recomp.TakePendingResume(33795676u)) { goto L_0203AE5C; }
                if (Recomp.TakePendingResume(33795684u)) { goto L_0203AE64; }
                if (Recomp.TakePendingResume(33795690u)) { goto L_0203AE6A; }
                if (Recomp.TakePendingResume(33795698u)) { goto L_0203AE72; }
                if (Recomp.TakePendingResume(33795706u)) { goto L_0203AE7A; }
                if (Recomp.TakePendingResume(33795710u)) { goto L_0203AE7E; }
                if (Recomp.TakePendingResume(33795720u)) { goto L_0203AE88; }
                if (Recomp.TakePendingResume(33795726u)) { goto L_0203AE8E; }
            }
            // The cycles are charged before the event check, so HandleEvents runs once the running
            // count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE20, 5, true);
            Recomp.NoteBlock(ctx, 0x0203AE34);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203AE34);
            }

            // push {r4, r5, r6, r7, lr}
            uint ReservedSP_1 = ctx.R13;
            // The five registers go out in ascending order from sp-20, so r4 ends up lowest and lr
            // at sp-4.
            uint SP_1 = ReservedSP_1;
            Memory.Write32(SP_1 - 20, ctx.R4);
            Memory.Write32(SP_1 - 20 + 4, ctx.R5);
            Memory.Write32(SP_1 - 20 + 8, ctx.R6);
            Memory.Write32(SP_1 - 20 + 12, ctx.R7);
            Memory.Write32(SP_1 - 20 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((SP_1 - 20), 5, true);
            // R13 is lowered only after all five writes, so every address above is taken from the
            // original sp.
            ctx.R13 = ReservedSP_1 - 20;
            // sub sp, sp, #36
            ctx.R13 = ctx.R13 - 36;
            // movs r4, r0
            uint _lhs3 = ctx.R0;
            // A movs is emulated as an add of zero, so C and V always come out false and only N
            // and Z follow r0.
            uint _rhs = 0;
            uint Result3 = (_lhs3 + _rhs);
            ctx.N = (int)Result3 < 0;
            ctx.Z = Result3 == 0;
            ctx.C = Result3 < _lhs3;
            ctx.V = (int)(((_lhs3 ^ Result3) & (_rhs ^ Result3)) & 0x80000000) != 0;
            ctx.R4 = Result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // This is the return address with bit 0 set: 33795647 is the label L_0203AE3E plus
            // one, marking a Thumb return.
            ctx.R14 = 33795647;
            // The push and pop bracket the call site so that an unwind raised inside the callee
            // can be tied to this site.
            Recomp.PushActiveCall(33795646u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If unwinding is under way and this site is not the resume point, the method returns
            // at once, so the unwind passes on to its caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795646u)) { return; }
        L_0203AE3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE20, 1, true) + CPUTiming.FetchCycles(0x0203AE40, 9, true);
            // mov r5, sp
            ctx.R5 = ctx.R13;
            // str r0, [sp, #16]
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // add r1, sp, #8
            ctx.R1 = (ctx.R13 + 8);
            uint _lhs11 = ctx.R5;
            uint _rhs11 = 0;
            uint Result15 = (_lhs11 + _rhs11);
            ctx.C = Result15 < _lhs11;
            ctx.V = (int)(((_lhs11 ^ Result15) & (_rhs11 ^ Result15)) & 0x80000000) != 0;
            ctx.R0 = Result15;
            // movs r2, #0
            uint _rhs12 = 0;
            // movs with an immediate zero always sets Z and clears N, and it leaves C and V as
            // they were.
            ctx.N = ((int)_rhs12 < 0);
            ctx.Z = (_rhs12 == 0);
            ctx.R2 = _rhs12;
            // str r4, [sp, #20]
            Memory.Write32(ctx.R13 + 20, ctx.R4);
            // str r4, [sp, #12]
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // FUN_02032F88 receives r0 = sp, r1 = sp+8 (the pair holding FUN_020A532C's result and
            // the original argument) and r2 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032F88, true);
            ctx.R14 = 33795667;
            Recomp.PushActiveCall(33795666u);
            Funcs.FUN_02032F88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795666u)) { return; }
        L_0203AE52:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AE40, 5, true);
            // add r4, sp, #24
            ctx.R4 = (ctx.R13 + 24);
            uint _lhs17 = ctx.R4;
            uint _rhs17 = 0;
            uint Result19 = (_lhs17 + _rhs17);
            ctx.N = (int)Result19 < 0;
            ctx.Z = Result19 == 0;
            ctx.C = Result19 < _lhs17;
            ctx.V = (int)(((_lhs17 ^ Result19) & (_rhs17 ^ Result19)) & 0x80000000) != 0;
            ctx.R0 = Result19;
            // ldm r5!, {r1, r2}
            uint _list35 = ctx.R5;
            // These reads take the words at sp and sp+4, which is the area whose address
            // FUN_02032F88 received in r0. r5 then moves past them to sp+8.
            ctx.R1 = Memory.Read32(_list35);
            ctx.R2 = Memory.Read32(_list35 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_list35, 2, false);
            ctx.R5 = _list35 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25C4, true);
            ctx.R14 = 33795677;
            Recomp.PushActiveCall(33795676u);
            Funcs.FUN_020B25C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795676u)) { return; }
        L_0203AE5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE40, 2, true) + CPUTiming.FetchCycles(0x0203AE60, 2, true);
            // This charges the read of the literal-pool word at 0x0203AE94 that holds the constant
            // loaded into r1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203AE94);
            // ldr r1, =0x020FC35C
            ctx.R1 = 34587484;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            uint _lhs23 = ctx.R0;
            uint _rhs23 = 0;
            uint Result25 = (_lhs23 + _rhs23);
            ctx.N = (int)Result25 < 0;
            ctx.Z = Result25 == 0;
            ctx.C = Result25 < _lhs23;
            ctx.V = (int)(((_lhs23 ^ Result25) & (_rhs23 ^ Result25)) & 0x80000000) != 0;
            ctx.R0 = Result25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2978, true);
            ctx.R14 = 33795685;
            Recomp.PushActiveCall(33795684u);
            Funcs.FUN_020B2978(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795684u)) { return; }
        L_0203AE64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE60, 3, true);
            // movs r7, r0
            uint _lhs27 = ctx.R0;
            uint _rhs27 = 0;
            uint Result29 = (_lhs27 + _rhs27);
            ctx.N = (int)Result29 < 0;
            ctx.Z = Result29 == 0;
            ctx.C = Result29 < _lhs27;
            ctx.V = (int)(((_lhs27 ^ Result29) & (_rhs27 ^ Result29)) & 0x80000000) != 0;
            ctx.R7 = Result29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 33795691;
            Recomp.PushActiveCall(33795690u);
            // r0 still equals r7 here, so FUN_02026E04 receives FUN_020B2978's result as its
            // argument.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795690u)) { return; }
        L_0203AE6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE60, 4, true);
            // mov r4, r7
            ctx.R4 = ctx.R7;
            // ldr r6, [r0]
            ctx.R6 = Loads.Word(ctx.R0);
            // ldr r5, [r0, #4]
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203AE7E, true);
            // Jumping straight to the test means a count of zero skips the loop body, so no object
            // function is called.
            goto L_0203AE7E;
        L_0203AE72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE60, 4, true);
            // The event check is repeated on each pass, so a long loop still lets the scheduler
            // run.
            Recomp.NoteBlock(ctx, 0x0203AE72);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203AE72);
            }
            // mov r0, r4
            ctx.R0 = ctx.R4;
            uint _lhs37 = ctx.R0;
            uint _rhs37 = 0;
            uint Result39 = (_lhs37 + _rhs37);
            ctx.N = (int)Result39 < 0;
            ctx.Z = Result39 == 0;
            ctx.C = Result39 < _lhs37;
            ctx.V = (int)(((_lhs37 ^ Result39) & (_rhs37 ^ Result39)) & 0x80000000) != 0;
            ctx.R0 = Result39;
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // mov lr, pc
            ctx.R14 = 33795707u;
            uint _pkAddr37 = ctx.R1;
            // Bit 0 of the target selects Thumb timing. LookupFunc maps the raw address to a
            // recompiled method.
            bool _pkThumb37 = (_pkAddr37 & 1u) != 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pkAddr37, _pkThumb37);
            ctx.R14 = 33795707u;
            var _pkFn37 = LibRecomp.ARM9.Recomp.LookupFunc(_pkAddr37);
            _pkFn37(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33795706u)) { return; }
        L_0203AE7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE60, 2, true);
            // add r4, r4, r6
            uint _lhs38 = ctx.R4;
            // Example: with r4 = B, r6 = 16 and r5 = 3, the calls go to B, then B+16, then B+32.
            // r5 then reaches 0 and the loop ends.
            uint _rhs38 = ctx.R6;
            uint Result40 = (_lhs38 + _rhs38);
            ctx.N = (int)Result40 < 0;
            ctx.Z = Result40 == 0;
            ctx.C = Result40 < _lhs38;
            ctx.V = (int)(((_lhs38 ^ Result40) & (_rhs38 ^ Result40)) & 0x80000000) != 0;
            ctx.R4 = Result40;
            // subs r5, r5, #1
            uint _lhs39 = ctx.R5;
            uint _rhs39 = 1;
            uint Result41 = (_lhs39 - _rhs39);
            ctx.N = (int)Result41 < 0;
            ctx.Z = Result41 == 0;
            // For a subtraction, C means no borrow. A count of 0 would wrap to 0xFFFFFFFF here,
            // but the test before the first pass keeps a count of 0 from ever reaching this line.
            ctx.C = _lhs39 >= _rhs39;
            ctx.V = (int)(((_lhs39 ^ _rhs39) & (_lhs39 ^ Result41)) & 0x80000000) != 0;
            ctx.R5 = Result41;
        L_0203AE7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE60, 1, true) + CPUTiming.FetchCycles(0x0203AE80, 1, true);
            // cmp r5, #0
            uint _lhs41 = ctx.R5;
            uint _rhs41 = 0;
            uint Result43 = (_lhs41 - _rhs41);
            ctx.N = (int)Result43 < 0;
            ctx.Z = Result43 == 0;
            ctx.C = _lhs41 >= _rhs41;
            ctx.V = (int)(((_lhs41 ^ _rhs41) & (_lhs41 ^ Result43)) & 0x80000000) != 0;
            // The branch back is taken while r5 is non-zero; Z comes from comparing r5 with zero.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203AE72, true);
                goto L_0203AE72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE80, 3, true);
            // mov r0, r7
            ctx.R0 = ctx.R7;
            uint _lhs43 = ctx.R0;
            uint _rhs43 = 0;
            uint Result45 = (_lhs43 + _rhs43);
            ctx.N = (int)Result45 < 0;
            ctx.Z = Result45 == 0;
            ctx.C = Result45 < _lhs43;
            ctx.V = (int)(((_lhs43 ^ Result45) & (_rhs43 ^ Result45)) & 0x80000000) != 0;
            ctx.R0 = Result45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 33795721;
            Recomp.PushActiveCall(33795720u);
            // FUN_02026CE8 receives the first object pointer that was kept in r7.
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795720u)) { return; }
        L_0203AE88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE80, 3, true);
            // add r0, sp, #24
            ctx.R0 = (ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 33795727;
            Recomp.PushActiveCall(33795726u);
            // FUN_020B2560 receives the same sp+24 area that was given to FUN_020B25C4 and
            // FUN_020B2978.
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795726u)) { return; }
        L_0203AE8E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AE80, 3, true);
            // movs r0, #0
            uint _rhs47 = 0;
            ctx.N = ((int)_rhs47 < 0);
            ctx.Z = (_rhs47 == 0);
            // The function always returns 0 in r0.
            ctx.R0 = _rhs47;
            // add sp, sp, #36
            ctx.R13 = (ctx.R13 + 36);
            // pop {r4, r5, r6, r7, pc}
            uint _list50 = ctx.R13;
            uint _v50r4 = Memory.Read32(_list50 + 0);
            uint _v50r5 = Memory.Read32(_list50 + 4);
            uint _v50r6 = Memory.Read32(_list50 + 8);
            uint _v50r7 = Memory.Read32(_list50 + 12);
            uint _v50pc = Memory.Read32(_list50 + 16);
            // All five words are read before any register is overwritten, and sp rises by 20 to
            // undo the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_list50, 5, false);
            ctx.R13 = _list50 + 20;
            ctx.R4 = _v50r4;
            ctx.R5 = _v50r5;
            ctx.R6 = _v50r6;
            ctx.R7 = _v50r7;
            // bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(_v50pc, (_v50pc & 1u) != 0);
            // A popped address that matches the caller's return address is a normal return.
            // Otherwise the address is checked against the labels inside this method first.
            if ((_v50pc & ~1u) != lr) {
                switch (_v50pc & ~1u) {
                    case 0x0203AE72: goto L_0203AE72;
                    case 0x0203AE7A: goto L_0203AE7A;
                    case 0x0203AE7E: goto L_0203AE7E;
                }
                // An address inside the body, from 0x0203AE36 up to the end at 0x0203AE98, that is
                // not one of the three labels cannot be reached. It throws a JumpError naming this
                // function and the address of the pop.
                if ((_v50pc & ~1u) is >= 0x0203AE36u and < 0x0203AE98u) {
                    throw Recomp.JumpError("FUN_0203AE34", 0x0203AE92u, _v50pc);
                }
                uint _retAddr50 = ctx.R14;
                // For an address outside the function, IndirectJump runs the code there. TailJump
                // then receives the R14 saved beforehand and this function's own return address.
                Recomp.IndirectJump(ctx, _v50pc);
                Recomp.TailJump(ctx, _retAddr50, lr);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, so
            // a return address with bit 0 set leaves the CPU in Thumb.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_v50pc & 1u) << 5), 255);
            return;
        }
    }
}
