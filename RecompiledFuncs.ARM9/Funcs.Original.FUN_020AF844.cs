/*
 * Runs the logic of a Thumb routine against the shared register context and emulated memory, and
 * adds instruction and memory costs to the scheduler's cycle counter as it goes. It saves r3–r7
 * and lr, reserves a 64-byte local area, and branches on the word at the second argument. For
 * 0x08000040, 0x0A000020 and 0x0A008000 it runs that case's own call sequence and returns 1. Any
 * other value runs only the shared cleanup and returns 0. Every call site marks itself active and
 * leaves early if the callee unwinds past it, and the dispatch at entry lets execution restart at
 * any of those sites. The epilogue pops the saved lr and then returns, continues at a label in
 * this routine, or hands off to an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Location in memory: 0x020af844
        public static void FUN_020AF844(RecompContext ctx)
        {
            // Records the entry before the resume dispatch, so both fresh and resumed calls are
            // noted.
            Recomp.NoteEntry(0x020af844);
            // The caller's return address is captured here because every bl below overwrites
            // ctx.R14. Bit 0 is masked off so the epilogue comparison matches whether or not the
            // popped lr carries the Thumb bit.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the matching label and skips the
            // prologue. The stack frame and the callee-saved registers must therefore already hold
            // the state they had when that point was left. Each address is either the return point
            // of a call below, written without the Thumb bit, or a branch target inside the
            // routine.
            if (Recomp.HasPendingResume)
            {
                // For example, 0x020af870 is the first instruction of the 0x0A000020 case.
                if (Recomp.TakePendingResume(0x020af870)) goto L0;
                if (Recomp.TakePendingResume(0x020af876)) goto L1;
                if (Recomp.TakePendingResume(0x020af880)) goto L2;
                if (Recomp.TakePendingResume(0x020af888)) goto L3;
                if (Recomp.TakePendingResume(0x020af88c)) goto L4;
                if (Recomp.TakePendingResume(0x020af8a0)) goto L5;
                if (Recomp.TakePendingResume(0x020af8ae)) goto L6;
                if (Recomp.TakePendingResume(0x020af8bc)) goto L7;
                if (Recomp.TakePendingResume(0x020af8cc)) goto L8;
                if (Recomp.TakePendingResume(0x020af8d6)) goto L9;
                if (Recomp.TakePendingResume(0x020af8de)) goto L10;
                if (Recomp.TakePendingResume(0x020af8e0)) goto L11;
                if (Recomp.TakePendingResume(0x020af8e4)) goto L12;
                if (Recomp.TakePendingResume(0x020af8f6)) goto L13;
                if (Recomp.TakePendingResume(0x020af8fe)) goto L14;
                if (Recomp.TakePendingResume(0x020af90e)) goto L15;
                if (Recomp.TakePendingResume(0x020af916)) goto L16;
                if (Recomp.TakePendingResume(0x020af918)) goto L17;
                if (Recomp.TakePendingResume(0x020af91c)) goto L18;
                if (Recomp.TakePendingResume(0x020af922)) goto L19;
                if (Recomp.TakePendingResume(0x020af926)) goto L20;
                if (Recomp.TakePendingResume(0x020af930)) goto L21;
                if (Recomp.TakePendingResume(0x020af942)) goto L22;
                if (Recomp.TakePendingResume(0x020af948)) goto L23;
                if (Recomp.TakePendingResume(0x020af94a)) goto L24;
                if (Recomp.TakePendingResume(0x020af95a)) goto L25;
                if (Recomp.TakePendingResume(0x020af95c)) goto L26;
                if (Recomp.TakePendingResume(0x020af96e)) goto L27;
                if (Recomp.TakePendingResume(0x020af976)) goto L28;
                if (Recomp.TakePendingResume(0x020af97c)) goto L29;
                if (Recomp.TakePendingResume(0x020af980)) goto L30;
                if (Recomp.TakePendingResume(0x020af986)) goto L31;
                if (Recomp.TakePendingResume(0x020af98c)) goto L32;
                if (Recomp.TakePendingResume(0x020af98e)) goto L33;
            }
            // Charges fetch cost for the entry block, split across the 32-byte-aligned regions at
            // 0x020af840 and 0x020af860.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af840, 14, true) + CPUTiming.FetchCycles(0x020af860, 1, true);
            Recomp.NoteBlock(ctx, 0x020af844);
            // Pending scheduler events run once the cycle counter reaches the next event time. The
            // same check appears at 0x020af918 and at the loop head 0x020af94a, which are the
            // targets of the two backward branches.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020af844);
            }
            // push {r3, r4, r5, r6, r7, lr}
            uint r13_0 = ctx.R13;
            // The push lowers sp by 24 bytes for six words. r3 goes to the lowest address and lr
            // to the highest, which is the order the epilogue reads them back.
            uint r13_1 = r13_0 - 24;
            // push {r3, r4, r5, r6, r7, lr}
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 4, ctx.R4);
            Memory.Write32(r13_1 + 8, ctx.R5);
            Memory.Write32(r13_1 + 12, ctx.R6);
            Memory.Write32(r13_1 + 16, ctx.R7);
            // This saved lr slot is later popped as the branch target, so the return path depends
            // on it.
            Memory.Write32(r13_1 + 20, ctx.R14);
            // push {r3, r4, r5, r6, r7, lr}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
            // sub sp, sp, #0x18
            ctx.R13 = r13_0 - 24;
            // sub sp, sp, #0x40
            ctx.R13 = ctx.R13 - 64;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // ldr r3, [0x020af994]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af994);
            // The literal-pool read is charged but its value is inlined. 0x01000001 and 0 are then
            // written as two-word pairs at sp+0x38 and sp+0x30 before any branch. This lets every
            // exit path, including the mismatch path, pass both pairs to FUN_020A414C.
            ctx.R7 = 0x01000001u;
            // mov r5, #0
            ctx.R5 = (uint)0;
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // ldr r1, [0x020af998]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af998);
            // The three tag constants are inlined the same way. The third argument r2 is spilled
            // to sp+4 before the comparisons because r2 is reused for later calls; it is read back
            // at 0x020af90e and 0x020af976.
            ctx.R1 = 0x08000040u;
            // str r2, [sp, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            // str r7, [sp, #0x38]
            Memory.Write32(ctx.R13 + 56, ctx.R7);
            // str r5, [sp, #0x3c]
            Memory.Write32(ctx.R13 + 60, ctx.R5);
            // str r7, [sp, #0x30]
            Memory.Write32(ctx.R13 + 48, ctx.R7);
            // str r5, [sp, #0x34]
            Memory.Write32(ctx.R13 + 52, ctx.R5);
            // cmp r0, r1
            // sub/cmp temp
            uint _op0 = ctx.R0;
            uint _op1 = ctx.R1;
            // The flags follow ARM subtraction: C is set when no borrow occurs, and V when the
            // operand signs differ and the result's sign differs from the first operand. Only Z is
            // used by the branch that follows.
            uint _cmp0 = _op0 - _op1;
            ctx.N = (int)_cmp0 < 0;
            ctx.Z = _cmp0 == 0;
            ctx.C = _op0 >= _op1;
            ctx.V = (int)((_op0 ^ _op1) & (_op0 ^ _cmp0)) < 0;
            // beq 0x020af926
            if (ctx.Z)
            {
                // Tag 0x08000040 takes the counted-loop case at L20.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af926, true);
                goto L20;
            }
            // The first tag did not match, so the fetch for the next comparison is charged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af860, 3, true);
            // ldr r1, [0x020af99c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af99c);
            ctx.R1 = 0x0A000020u;
            // cmp r0, r1
            // sub/cmp temp
            uint _op2 = ctx.R0;
            uint _op3 = ctx.R1;
            uint _cmp1 = _op2 - _op3;
            ctx.N = (int)_cmp1 < 0;
            ctx.Z = _cmp1 == 0;
            ctx.C = _op2 >= _op3;
            ctx.V = (int)((_op2 ^ _op3) & (_op2 ^ _cmp1)) < 0;
            // beq 0x020af870
            if (ctx.Z)
            {
                // Tag 0x0A000020 falls through to L0 without a goto.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af870, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af860, 3, true);
                // ldr r1, [0x020af9a0]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020af9a0);
                ctx.R1 = 0x0A008000u;
                // cmp r0, r1
                // sub/cmp temp
                uint _op4 = ctx.R0;
                uint _op5 = ctx.R1;
                uint _cmp2 = _op4 - _op5;
                ctx.N = (int)_cmp2 < 0;
                ctx.Z = _cmp2 == 0;
                ctx.C = _op4 >= _op5;
                ctx.V = (int)((_op4 ^ _op5) & (_op4 ^ _cmp2)) < 0;
                // beq 0x020af88c
                if (ctx.Z)
                {
                    // Tag 0x0A008000 goes to L4.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020af88c, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af860, 1, true);
                // b 0x020af980
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af980, true);
                // No tag matched. Only the cleanup at L30 runs, and r5 still holds 0 from the
                // prologue, so the routine returns 0.
                goto L30;
            }
        // Case 0x0A000020: FUN_020AC26C is called with the word at r4+4.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af860, 3, true);
            // ldr r0, [r4, #4]
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // bl 0x020ac26c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac26c, true);
            // R14 is the call-site address with bit 0 set, so the callee returns in Thumb state to
            // the next instruction. The push/pop pair marks 0x020af876 as the active call, and the
            // entry dispatch uses the same address to resume.
            ctx.R14 = 0x020af877;
            Recomp.PushActiveCall(0x020af876);
            Funcs.FUN_020AC26C(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding and this site is not the resume target, the method
            // returns immediately without running the epilogue. When TryResumeAt accepts the site,
            // execution simply continues at L1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af876))
            {
                return;
            }
        // The previous call's result moves into r1, and the local object at sp+0x28, kept in r5,
        // becomes r0 for FUN_020A4554.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af860, 5, true);
            // add r5, sp, #0x28
            ctx.R5 = ctx.R13 + 40;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // Adding #0 works as a flag-setting move: N and Z reflect the value, while C and V
            // always come out false because nothing is added. The same pattern recurs throughout
            // the routine.
            uint _r5 = ctx.R5;
            uint _r0 = (uint)0;
            uint _add0 = _r5 + _r0;
            ctx.N = (int)_add0 < 0;
            ctx.Z = _add0 == 0;
            ctx.C = _add0 < _r5;
            ctx.V = (int)((_r5 ^ _add0) & (_r0 ^ _add0)) < 0;
            ctx.R0 = _add0;
            // bl 0x020a4554
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4554, true);
            ctx.R14 = 0x020af881;
            Recomp.PushActiveCall(0x020af880);
            Funcs.FUN_020A4554(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af880))
            {
                return;
            }
        // FUN_020A4174 receives the pair at sp+0x30 as r0 and the local at sp+0x28 as r1.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af880, 4, true);
            // add r0, sp, #0x30
            ctx.R0 = ctx.R13 + 48;
            // add r1, r5, #0
            uint _r0_0 = ctx.R5;
            uint _imm1 = (uint)0;
            uint _add1 = _r0_0 + _imm1;
            ctx.N = (int)_add1 < 0;
            ctx.Z = _add1 == 0;
            ctx.C = _add1 < _r0_0;
            ctx.V = (int)((_r0_0 ^ _add1) & (_imm1 ^ _add1)) < 0;
            ctx.R1 = _add1;
            // bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            ctx.R14 = 0x020af889;
            Recomp.PushActiveCall(0x020af888);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af888))
            {
                return;
            }
        // The local at sp+0x28 is passed to FUN_020A414C through the shared tail at L11, which the
        // 0x0A008000 case also reaches with sp+0x20.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af880, 2, true);
            // add r0, r5, #0
            uint _r0_1 = ctx.R5;
            uint _imm2 = (uint)0;
            uint _add2 = _r0_1 + _imm2;
            ctx.N = (int)_add2 < 0;
            ctx.Z = _add2 == 0;
            ctx.C = _add2 < _r0_1;
            ctx.V = (int)((_r0_1 ^ _add2) & (_imm2 ^ _add2)) < 0;
            ctx.R0 = _add2;
            // b 0x020af8e0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020af8e0, true);
            goto L11;
        // Case 0x0A008000: r7 becomes the pointer at r4+4, and the word at r6+0x8c is spilled to
        // sp+0xc for a later call. r1 becomes the pointer at [r7+0x1c].
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af880, 9, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // ldr r7, [r4, #4]
            ctx.R7 = Loads.Word(ctx.R4 + 4);
            // add r0, r0, #0x8c
            ctx.R0 = ctx.R0 + 140;
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // ldr r1, [r7, #0x1c]
            ctx.R1 = Loads.Word(ctx.R7 + 28);
            // str r0, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // ldr r0, [r1, #0x24]
            ctx.R0 = Loads.Word(ctx.R1 + 36);
            // r5 becomes an index. It is count − 1 when the word at [r1+0x24] is nonzero;
            // otherwise it keeps the 0 from the prologue, so counts 0 and 1 both select index 0.
            // For example, a count of 3 gives index 2.
            uint _r0_2 = ctx.R0;
            // cmp r0, #0
            ctx.Z = _r0_2 == 0;
            // beq 0x020af8a0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af8a0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af880, 1, true);
                // sub r5, r0, #1
                ctx.R5 = ctx.R0 - 1;
            }
        // r0 = [r1+0x58] + 0x34 + 8·index, which addresses 8-byte entries; index 2 gives offset
        // 0x34 + 16 = 0x44. The address is spilled to sp+8, and r1 still holds base+0x34 when
        // FUN_020A8BA0 is called.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8a0, 7, true);
            // ldr r1, [r1, #0x58]
            ctx.R1 = Loads.Word(ctx.R1 + 88);
            // lsl r0, r5, #3
            ctx.R0 = ctx.R5 << 3;
            // add r1, r1, #0x34
            ctx.R1 = ctx.R1 + 52;
            uint _r1 = ctx.R1;
            uint _r0_3 = ctx.R0;
            uint _add3 = _r1 + _r0_3;
            ctx.N = (int)_add3 < 0;
            ctx.Z = _add3 == 0;
            ctx.C = _add3 < _r1;
            ctx.V = (int)((_r1 ^ _add3) & (_r0_3 ^ _add3)) < 0;
            ctx.R0 = _add3;
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // bl 0x020a8ba0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ba0, true);
            // The return address is 0x020af8ae with the Thumb bit, matching the resume address at
            // L6.
            ctx.R14 = 0x020af8af;
            Recomp.PushActiveCall(0x020af8ae);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8ae))
            {
                return;
            }
        // The result of FUN_020A8BA0 is kept in r5, and a zero result skips the FUN_020A882C call.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8a0, 2, true);
            // mov r5, r0
            uint _r0_4 = ctx.R0;
            // cmp r5, #0
            ctx.Z = _r0_4 == 0;
            ctx.R5 = _r0_4;
            // beq 0x020af8bc
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af8bc, true);
            }
            else
            {
                // FUN_020A882C gets that result in r0, the spilled word from r6+0x8c in r1, the
                // r4+4 pointer in r2, and the entry address from sp+8 in r3.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8a0, 5, true);
                // ldr r1, [sp, #0xc]
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                // ldr r3, [sp, #8]
                ctx.R3 = Loads.Word(ctx.R13 + 8);
                // add r2, r7, #0
                uint _r7 = ctx.R7;
                uint _imm0 = (uint)0;
                uint _add4 = _r7 + _imm0;
                ctx.N = (int)_add4 < 0;
                ctx.Z = _add4 == 0;
                ctx.C = _add4 < _r7;
                ctx.V = (int)((_r7 ^ _add4) & (_imm0 ^ _add4)) < 0;
                ctx.R2 = _add4;
                // bl 0x020a882c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a882c, true);
                ctx.R14 = 0x020af8bd;
                Recomp.PushActiveCall(0x020af8bc);
                Funcs.FUN_020A882C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8bc))
                {
                    return;
                }
            }
        // Re-reads [[r7+0x1c]+0x58]. When it is nonzero, the entry address from sp+8 is rebased
        // onto r5 and stored at r5+0x20.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8a0, 2, true) + CPUTiming.FetchCycles(0x020af8c0, 2, true);
            // ldr r0, [r7, #0x1c]
            ctx.R0 = Loads.Word(ctx.R7 + 28);
            // ldr r1, [r0, #0x58]
            ctx.R1 = Loads.Word(ctx.R0 + 88);
            uint _r1_0 = ctx.R1;
            // cmp r1, #0
            ctx.Z = _r1_0 == 0;
            // beq 0x020af8cc
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af8cc, true);
            }
            else
            {
                // r0 = entry − base + r5. If base is still the value used at L5, this equals r5 +
                // 0x34 + 8·index, for example r5 + 0x44 for index 2.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8c0, 4, true);
                // ldr r0, [sp, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // sub r0, r0, r1
                ctx.R0 = ctx.R0 - ctx.R1;
                // add r0, r5, r0
                ctx.R0 = ctx.R5 + ctx.R0;
                // str r0, [r5, #0x20]
                Memory.Write32(ctx.R5 + 32, ctx.R0);
            }
        // FUN_020AEEE8 receives the local at sp+0x20, kept in r7 for the next two steps, and r5,
        // the FUN_020A8BA0 result.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8c0, 5, true);
            // add r7, sp, #0x20
            ctx.R7 = ctx.R13 + 32;
            // mov r0, r7
            ctx.R0 = ctx.R7;
            uint _r5_0 = ctx.R5;
            uint _imm1_0 = (uint)0;
            uint _add5 = _r5_0 + _imm1_0;
            ctx.N = (int)_add5 < 0;
            ctx.Z = _add5 == 0;
            ctx.C = _add5 < _r5_0;
            ctx.V = (int)((_r5_0 ^ _add5) & (_imm1_0 ^ _add5)) < 0;
            ctx.R1 = _add5;
            // bl 0x020aeee8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020aeee8, true);
            ctx.R14 = 0x020af8d7;
            Recomp.PushActiveCall(0x020af8d6);
            Funcs.FUN_020AEEE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8d6))
            {
                return;
            }
        // Same pattern as L2, here with the pair at sp+0x30 and the local at sp+0x20.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8c0, 4, true);
            // add r0, sp, #0x30
            ctx.R0 = ctx.R13 + 48;
            // add r1, r7, #0
            uint _r0_5 = ctx.R7;
            uint _imm2_0 = (uint)0;
            uint _add6 = _r0_5 + _imm2_0;
            ctx.N = (int)_add6 < 0;
            ctx.Z = _add6 == 0;
            ctx.C = _add6 < _r0_5;
            ctx.V = (int)((_r0_5 ^ _add6) & (_imm2_0 ^ _add6)) < 0;
            ctx.R1 = _add6;
            // bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            ctx.R14 = 0x020af8df;
            Recomp.PushActiveCall(0x020af8de);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8de))
            {
                return;
            }
        // r0 = sp+0x20, which then falls into the shared tail.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8c0, 1, true);
            // add r0, r7, #0
            uint _r0_6 = ctx.R7;
            uint _imm3 = (uint)0;
            uint _add7 = _r0_6 + _imm3;
            ctx.N = (int)_add7 < 0;
            ctx.Z = _add7 == 0;
            ctx.C = _add7 < _r0_6;
            ctx.V = (int)((_r0_6 ^ _add7) & (_imm3 ^ _add7)) < 0;
            ctx.R0 = _add7;
        // Shared tail of both 0x0A… cases. r0 holds whichever local was filled (sp+0x28 or
        // sp+0x20) and is passed to FUN_020A414C.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8e0, 2, true);
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af8e5;
            Recomp.PushActiveCall(0x020af8e4);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8e4))
            {
                return;
            }
        // Follows the pointer in the second word of the pair at sp+0x30 and tests the word at its
        // offset 0x18. Zero skips both FUN_020B0008 calls and FUN_020AFCAC. r5 is set to sp+0x30
        // first, so L15 sees the same value on both paths.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8e0, 5, true);
            // ldr r0, [sp, #0x34]
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            // add r5, sp, #0x30
            ctx.R5 = ctx.R13 + 48;
            // ldr r0, [r0, #0x18]
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            uint _r0_7 = ctx.R0;
            // cmp r0, #0
            ctx.Z = _r0_7 == 0;
            // beq 0x020af90e
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af90e, true);
                goto L15;
            }
            // FUN_020B0008 is called first with r6 (the routine's first argument) and the pair at
            // sp+0x30, then at L13 with r6 and r4 (the second argument).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8e0, 4, true);
            // mov r0, r6
            uint _r6 = ctx.R6;
            uint _imm0_0 = (uint)0;
            uint _add8 = _r6 + _imm0_0;
            ctx.N = (int)_add8 < 0;
            ctx.Z = _add8 == 0;
            ctx.C = _add8 < _r6;
            ctx.V = (int)((_r6 ^ _add8) & (_imm0_0 ^ _add8)) < 0;
            ctx.R0 = _add8;
            // add r1, sp, #0x30
            ctx.R1 = ctx.R13 + 48;
            // bl 0x020b0008
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = 0x020af8f7;
            Recomp.PushActiveCall(0x020af8f6);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8f6))
            {
                return;
            }
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8e0, 4, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // mov r1, r4
            uint _r4 = ctx.R4;
            uint _imm1_1 = (uint)0;
            uint _add9 = _r4 + _imm1_1;
            ctx.N = (int)_add9 < 0;
            ctx.Z = _add9 == 0;
            ctx.C = _add9 < _r4;
            ctx.V = (int)((_r4 ^ _add9) & (_imm1_1 ^ _add9)) < 0;
            ctx.R1 = _add9;
            // bl 0x020b0008
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = 0x020af8ff;
            Recomp.PushActiveCall(0x020af8fe);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af8fe))
            {
                return;
            }
        // FUN_020AFCAC takes five arguments: r0 = r6, r1 = the word at sp+0x34, r2 = 12, r3 = 2,
        // and a fifth on the stack at [sp] holding the address of the pair at sp+0x38.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af8e0, 1, true) + CPUTiming.FetchCycles(0x020af900, 7, true);
            // add r0, sp, #0x38
            ctx.R0 = ctx.R13 + 56;
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // ldr r1, [sp, #0x34]
            ctx.R1 = Loads.Word(ctx.R13 + 52);
            // add r0, r6, #0
            uint _r6_0 = ctx.R6;
            uint _imm1_2 = (uint)0;
            uint _add10 = _r6_0 + _imm1_2;
            ctx.C = _add10 < _r6_0;
            ctx.V = (int)((_r6_0 ^ _add10) & (_imm1_2 ^ _add10)) < 0;
            ctx.R0 = _add10;
            // mov r2, #0xc
            ctx.R2 = (uint)12;
            // mov r3, #2
            uint _r3 = (uint)2;
            // Only N and Z come from the move of 2; C and V keep the values the preceding add
            // produced.
            ctx.N = (int)_r3 < 0;
            ctx.Z = _r3 == 0;
            ctx.R3 = _r3;
            // bl 0x020afcac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020afcac, true);
            ctx.R14 = 0x020af90f;
            Recomp.PushActiveCall(0x020af90e);
            Funcs.FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af90e))
            {
                return;
            }
        // The spilled third argument from sp+4 and the pair at sp+0x30 (via r5) are passed to
        // FUN_020A4174.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af900, 4, true);
            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // add r1, r5, #0
            uint _r5_1 = ctx.R5;
            uint _imm0_1 = (uint)0;
            uint _add11 = _r5_1 + _imm0_1;
            ctx.N = (int)_add11 < 0;
            ctx.Z = _add11 == 0;
            ctx.C = _add11 < _r5_1;
            ctx.V = (int)((_r5_1 ^ _add11) & (_imm0_1 ^ _add11)) < 0;
            ctx.R1 = _add11;
            // bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            ctx.R14 = 0x020af917;
            Recomp.PushActiveCall(0x020af916);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af916))
            {
                return;
            }
        // r0 = sp+0x30 for the FUN_020A414C call at L17.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af900, 1, true);
            // add r0, r5, #0
            uint _r0_8 = ctx.R5;
            uint _imm1_3 = (uint)0;
            uint _add12 = _r0_8 + _imm1_3;
            ctx.N = (int)_add12 < 0;
            ctx.Z = _add12 == 0;
            ctx.C = _add12 < _r0_8;
            ctx.V = (int)((_r0_8 ^ _add12) & (_imm1_3 ^ _add12)) < 0;
            ctx.R0 = _add12;
        // Join point that L29 also reaches at the end of the 0x08000040 case, with r0 = sp+0x30 on
        // both paths. As a branch target it repeats the event check.
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af900, 2, true);
            Recomp.NoteBlock(ctx, 0x020af918);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020af918);
            }
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af91d;
            Recomp.PushActiveCall(0x020af91c);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af91c))
            {
                return;
            }
        // The pair at sp+0x38 is passed to FUN_020A414C last, after the one at sp+0x30.
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af900, 2, true) + CPUTiming.FetchCycles(0x020af920, 1, true);
            // add r0, sp, #0x38
            ctx.R0 = ctx.R13 + 56;
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af923;
            Recomp.PushActiveCall(0x020af922);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af922))
            {
                return;
            }
        // All three matched cases end here and return 1 through the epilogue.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af920, 2, true);
            // mov r0, #1
            uint _r0_9 = (uint)1;
            ctx.N = (int)_r0_9 < 0;
            ctx.Z = _r0_9 == 0;
            ctx.R0 = _r0_9;
            // b 0x020af98e
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020af98e, true);
            goto L33;
        // Case 0x08000040: r4 is replaced with the pointer at its offset 4. FUN_020A675C gets the
        // words at r4+0x14 and r4+0x1c, and its result becomes r6. The word at r4+0x1c serves as
        // the element count of the loop below.
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af920, 5, true);
            // ldr r4, [r4, #4]
            ctx.R4 = Loads.Word(ctx.R4 + 4);
            // ldr r0, [r4, #0x14]
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            // ldr r1, [r4, #0x1c]
            ctx.R1 = Loads.Word(ctx.R4 + 28);
            // bl 0x020a675c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a675c, true);
            ctx.R14 = 0x020af931;
            Recomp.PushActiveCall(0x020af930);
            Funcs.FUN_020A675C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af930))
            {
                return;
            }
        // Writes r7 (0x01000001) at sp+0x10 and r5 (0) at sp+0x14, forming a pair like those at
        // sp+0x30 and sp+0x38. FUN_020A4678 then gets r6+0x18, the count from r4+0x1c and the
        // address of this pair.
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af920, 8, true) + CPUTiming.FetchCycles(0x020af940, 1, true);
            // stm sp, {r5, r7}
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R5);
            // add r7, sp, #0x10
            ctx.R7 = ctx.R13 + 16;
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // ldr r1, [r4, #0x1c]
            ctx.R1 = Loads.Word(ctx.R4 + 28);
            // add r0, r0, #0x18
            ctx.R0 = ctx.R0 + 24;
            uint _r7_0 = ctx.R7;
            uint _imm0_2 = (uint)0;
            uint _add13 = _r7_0 + _imm0_2;
            ctx.N = (int)_add13 < 0;
            ctx.Z = _add13 == 0;
            ctx.C = _add13 < _r7_0;
            ctx.V = (int)((_r7_0 ^ _add13) & (_imm0_2 ^ _add13)) < 0;
            ctx.R2 = _add13;
            // bl 0x020a4678
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4678, true);
            ctx.R14 = 0x020af943;
            Recomp.PushActiveCall(0x020af942);
            Funcs.FUN_020A4678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af942))
            {
                return;
            }
        // The pair at sp+0x10 is then passed to FUN_020A414C.
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 3, true);
            // add r0, sp, #0x10
            uint _r7_1 = ctx.R7;
            uint _imm1_4 = (uint)0;
            uint _add14 = _r7_1 + _imm1_4;
            ctx.N = (int)_add14 < 0;
            ctx.Z = _add14 == 0;
            ctx.C = _add14 < _r7_1;
            ctx.V = (int)((_r7_1 ^ _add14) & (_imm1_4 ^ _add14)) < 0;
            ctx.R0 = _add14;
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af949;
            Recomp.PushActiveCall(0x020af948);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af948))
            {
                return;
            }
        // Enters the loop at its test, so a count of 0 runs no iterations. r5 is still 0 here and
        // serves as the index.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 1, true);
            // b 0x020af95c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020af95c, true);
            goto L26;
        // Loop body: index r5 selects an 8-byte element at [r6+0x18] + 8·r5. When that address is
        // zero the call is skipped; otherwise FUN_020A46E4 gets it and the matching element at
        // [r4+0x18] + 8·r5, e.g. offset 16 in both for r5 = 2. The loop relies on r4, r5 and r6
        // surviving the call, as callee-saved registers under the ARM calling convention.
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 4, true);
            Recomp.NoteBlock(ctx, 0x020af94a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020af94a);
            }
            // ldr r0, [r6, #0x18]
            ctx.R0 = Loads.Word(ctx.R6 + 24);
            // lsl r2, r5, #3
            ctx.R2 = ctx.R5 << 3;
            // add r0, r0, r2
            uint _r0_10 = ctx.R0 + ctx.R2;
            // cmp r0, #0
            ctx.Z = _r0_10 == 0;
            ctx.R0 = _r0_10;
            // beq 0x020af95a
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af95a, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 4, true);
                // ldr r1, [r4, #0x18]
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                // add r1, r1, r2
                uint _r1_1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _add19 = _r1_1 + _r2;
                ctx.N = (int)_add19 < 0;
                ctx.Z = _add19 == 0;
                ctx.C = _add19 < _r1_1;
                ctx.V = (int)((_r1_1 ^ _add19) & (_r2 ^ _add19)) < 0;
                ctx.R1 = _add19;
                // bl 0x020a46e4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a46e4, true);
                ctx.R14 = 0x020af95b;
                Recomp.PushActiveCall(0x020af95a);
                Funcs.FUN_020A46E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af95a))
                {
                    return;
                }
            }
        // Advances the index after each element, whether or not the call was made.
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 1, true);
            // add r5, r5, #1
            ctx.R5 = ctx.R5 + 1;
        // The count is re-read from [r4+0x1c] on every pass and compared unsigned, so a callee
        // that changes it changes the trip count. For example, a count of 3 runs indices 0, 1 and
        // 2, then exits with r0 = 3.
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af940, 2, true) + CPUTiming.FetchCycles(0x020af960, 1, true);
            // ldr r0, [r4, #0x1c]
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint _r5_2 = ctx.R5;
            uint _r0_11 = ctx.R0;
            // cmp r5, r0
            ctx.C = _r5_2 >= _r0_11;
            // blo 0x020af94a
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020af94a, true);
                goto L24;
            }
            // After the loop r0 still holds the count, which is stored at r6+0x1c. FUN_020A67B4
            // then receives the local at sp+0x18, kept in r4, and r6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af960, 6, true);
            // add r4, sp, #0x18
            ctx.R4 = ctx.R13 + 24;
            // str r0, [r6, #0x1c]
            Memory.Write32(ctx.R6 + 28, ctx.R0);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // mov r1, r6
            uint _r6_1 = ctx.R6;
            uint _imm1_5 = (uint)0;
            uint _add15 = _r6_1 + _imm1_5;
            ctx.N = (int)_add15 < 0;
            ctx.Z = _add15 == 0;
            ctx.C = _add15 < _r6_1;
            ctx.V = (int)((_r6_1 ^ _add15) & (_imm1_5 ^ _add15)) < 0;
            ctx.R1 = _add15;
            // bl 0x020a67b4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a67b4, true);
            ctx.R14 = 0x020af96f;
            Recomp.PushActiveCall(0x020af96e);
            Funcs.FUN_020A67B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af96e))
            {
                return;
            }
        // The spilled third argument from sp+4 and the local at sp+0x18 go to FUN_020A4174, and
        // the local is then passed to FUN_020A414C.
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af960, 4, true);
            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // add r1, r4, #0
            uint _r4_0 = ctx.R4;
            uint _imm0_3 = (uint)0;
            uint _add16 = _r4_0 + _imm0_3;
            ctx.N = (int)_add16 < 0;
            ctx.Z = _add16 == 0;
            ctx.C = _add16 < _r4_0;
            ctx.V = (int)((_r4_0 ^ _add16) & (_imm0_3 ^ _add16)) < 0;
            ctx.R1 = _add16;
            // bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            ctx.R14 = 0x020af977;
            Recomp.PushActiveCall(0x020af976);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af976))
            {
                return;
            }
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af960, 3, true);
            // add r0, r4, #0
            uint _r4_1 = ctx.R4;
            uint _imm1_6 = (uint)0;
            uint _add17 = _r4_1 + _imm1_6;
            ctx.N = (int)_add17 < 0;
            ctx.Z = _add17 == 0;
            ctx.C = _add17 < _r4_1;
            ctx.V = (int)((_r4_1 ^ _add17) & (_imm1_6 ^ _add17)) < 0;
            ctx.R0 = _add17;
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af97d;
            Recomp.PushActiveCall(0x020af97c);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af97c))
            {
                return;
            }
        // Rejoins the shared ending at L17 with r0 = sp+0x30. Both pairs are passed to
        // FUN_020A414C there, and 1 is returned.
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af960, 2, true);
            // add r0, sp, #0x30
            ctx.R0 = ctx.R13 + 48;
            // b 0x020af918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020af918, true);
            goto L17;
        // Mismatch path: the pairs at sp+0x30 and sp+0x38 are passed to FUN_020A414C in the same
        // order the matched cases use.
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af980, 3, true);
            // add r0, sp, #0x30
            ctx.R0 = ctx.R13 + 48;
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af987;
            Recomp.PushActiveCall(0x020af986);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af986))
            {
                return;
            }
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af980, 3, true);
            // add r0, sp, #0x38
            ctx.R0 = ctx.R13 + 56;
            // bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020af98d;
            Recomp.PushActiveCall(0x020af98c);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020af98c))
            {
                return;
            }
        // r0 = r5, which is 0 when this point is reached from the tag mismatch.
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020af980, 1, true);
            // mov r0, r5
            uint _r5_3 = ctx.R5;
            uint _imm0_4 = (uint)0;
            uint _add18 = _r5_3 + _imm0_4;
            ctx.N = (int)_add18 < 0;
            ctx.Z = _add18 == 0;
            ctx.C = _add18 < _r5_3;
            ctx.V = (int)((_r5_3 ^ _add18) & (_imm0_4 ^ _add18)) < 0;
            ctx.R0 = _add18;
            // Declared outside the loop so that the code after it can still use the last popped
            // target.
            uint _target;
            uint _pc;
        // Epilogue: drops the 64-byte local area, pops r3–r7 and the saved lr, and restores sp to
        // its value at entry.
        L33:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020af980, 2, true);
                // add sp, sp, #0x40
                ctx.R13 = ctx.R13 + 64;
                uint _r13 = ctx.R13;
                uint _sp = _r13;
                // Reads the saved words back from the same addresses the push used, so r3–r7
                // regain their entry values and lr becomes the target.
                ctx.R3 = Memory.Read32(_sp);
                ctx.R4 = Memory.Read32(_sp + 4);
                ctx.R5 = Memory.Read32(_sp + 8);
                ctx.R6 = Memory.Read32(_sp + 12);
                ctx.R7 = Memory.Read32(_sp + 16);
                _target = Memory.Read32(_sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                // add sp, sp, #0x18
                ctx.R13 = _r13 + 24;
                // The branch cost depends on whether the popped target has the Thumb bit.
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // pop {r3, r4, r5, r6, r7, pc}
                if ((_target & ~1u) == returnAddress)
                {
                    // Normal return: CPSR bit 5, the Thumb state bit, is set from bit 0 of the
                    // target before control goes back to the C# caller.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_target & 1) << 5, 0xFF);
                    return;
                }
                // A popped address that is a known label in this routine continues there. The
                // epilogue's own address loops back to pop again.
                _pc = _target & ~1u;
                if (_pc == 0x020af870)
                {
                    goto L0;
                }
                if (_pc == 0x020af88c)
                {
                    goto L4;
                }
                if (_pc == 0x020af8a0)
                {
                    goto L5;
                }
                if (_pc == 0x020af8bc)
                {
                    goto L7;
                }
                if (_pc == 0x020af8cc)
                {
                    goto L8;
                }
                if (_pc == 0x020af8e0)
                {
                    goto L11;
                }
                if (_pc == 0x020af90e)
                {
                    goto L15;
                }
                if (_pc == 0x020af918)
                {
                    goto L17;
                }
                if (_pc == 0x020af926)
                {
                    goto L20;
                }
                if (_pc == 0x020af94a)
                {
                    goto L24;
                }
                if (_pc == 0x020af95a)
                {
                    goto L25;
                }
                if (_pc == 0x020af95c)
                {
                    goto L26;
                }
                if (_pc == 0x020af980)
                {
                    goto L30;
                }
                if (_pc == 0x020af98e)
                {
                    continue;
                }
                // Any other address leaves the dispatch loop.
                break;
            } while (true);
            // Addresses from 0x020af846 up to but not including 0x020af9a4 lie inside this routine
            // but are not known labels, so they raise a jump error. Because the subtraction is
            // unsigned, addresses below the start wrap to large values and fail this range test.
            if ((_pc - 0x020af846u) < 0x15e)
            {
                throw Recomp.JumpError(@"FUN_020AF844", 0x020af990, _target);
            }
            // Everything else is an indirect jump out of the routine. R14 is captured as the
            // source before the target runs, TailJump gets that source and the entry return
            // address, and finally the Thumb bit is set from the target.
            uint _source = ctx.R14;
            Recomp.IndirectJump(ctx, _target);
            Recomp.TailJump(ctx, _source, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_target & 1) << 5, 0xFF);
        }
    }
}
