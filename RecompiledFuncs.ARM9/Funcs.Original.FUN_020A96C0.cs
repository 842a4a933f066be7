/*
 * Runs a guest routine on the emulated ARM9 state in ctx. It saves r3–r7 and lr on the guest stack
 * and reserves 16 bytes of locals. It then calls FUN_020A93E8 twice, FUN_020A98D8 once and
 * FUN_020A93E8 once more; each FUN_020A93E8 call gets the incoming r1, r2 and r3, a pointer to a
 * filled stack slot, and 4 at [sp]. A zero from either of the first two FUN_020A93E8 calls or from
 * FUN_020A98D8 makes the routine return 0; otherwise r0 is what the last call returned. Cycles are
 * charged alongside, and labels after each call let an unwound chain re-enter.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest arguments arrive in ctx.R0–R3 and the result is left in ctx.R0; flags N, Z, C and
        /// V are updated as the guest instructions would.
        /// </summary>
        public static void FUN_020A96C0(RecompContext ctx)
        {
            NoteEntry(0x020A96C0);
            // The return address with its Thumb bit cleared; the popped PC is compared against it
            // at the end to take the direct return path.
            uint _savedReturn = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume tests one label address and jumps
            // straight there, skipping the prologue, so registers and the guest stack must already
            // hold this frame's state.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A96DE)) goto L_020A96DE;
                if (TakePendingResume(0x020A96E2)) goto L_020A96E2;
                if (TakePendingResume(0x020A96E6)) goto L_020A96E6;
                if (TakePendingResume(0x020A96FA)) goto L_020A96FA;
                if (TakePendingResume(0x020A9700)) goto L_020A9700;
                if (TakePendingResume(0x020A970C)) goto L_020A970C;
                if (TakePendingResume(0x020A9712)) goto L_020A9712;
                if (TakePendingResume(0x020A9726)) goto L_020A9726;
            }
            // Push {r3, r4, r5, r6, r7, lr}
            Cycles += CPUTiming.FetchCycles(0x020A96C0, 15, true);
            NoteBlock(ctx, 0x020A96C0);
            // Pending scheduler events run at block entry once the cycle count reaches NextEvent.
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x020A96C0); }
            uint _cycBase = ctx.R13;
            // Six words are stored upward from sp-24 in register order, so r3 sits lowest and lr
            // at sp-4.
            uint _addr0 = _cycBase - 24u;
            Memory.Write32(_addr0, ctx.R3);
            Memory.Write32(_addr0 + 4, ctx.R4);
            Memory.Write32(_addr0 + 8, ctx.R5);
            Memory.Write32(_addr0 + 12, ctx.R6);
            Memory.Write32(_addr0 + 16, ctx.R7);
            Memory.Write32(_addr0 + 20, ctx.R14);
            // The sequential-access saving is subtracted, lowering the charge for the six-word
            // burst.
            Cycles -= CPUTiming.SequentialSaving(_addr0, 6, true);
            ctx.R13 = _cycBase - 24u;
            // SubImm: sub sp, sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // Mov: mov r7, r0
            ctx.R7 = ctx.R0;

            // LoadConstant: ldr r0, [pc + #0x34]
            Cycles += CPUTiming.ReadWordCycles(0x020A972C);
            // The literal-pool word at 0x020A972C goes into the local slot at sp+12, whose address
            // is passed as r3 to the first call.
            ctx.R0 = 1397836114;
            // Mov: mov r4, r3
            ctx.R4 = ctx.R3;
            // Mov: mov r5, r1
            ctx.R5 = ctx.R1;
            // StoreWord: str r0, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // Mov16: mov r0, #0x4
            ctx.R0 = 4u;
            // StoreWord: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // Mov: mov r0, r5
            ctx.R0 = ctx.R5;
            // Mov: mov r1, r4
            ctx.R1 = ctx.R4;
            // AddImm: add r3, sp, #0xc
            ctx.R3 = ctx.R13 + 12u;
            // A flag-setting move of r2 into r6, done as an add of zero: N and Z follow the value
            // while C and V come out clear. For r2 = 0x80000000 this gives N=1, Z=0, C=0, V=0.
            uint _t0 = ctx.R2;
            uint _t1 = 0u;
            uint _t2 = _t0 + _t1;
            ctx.N = (int)_t2 < 0; ctx.Z = _t2 == 0; ctx.C = _t2 < _t0; ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R6 = _t2;
            Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
            // BL
            ctx.R14 = 0x020A96DF;
            // lr holds 0x020A96DF with bit 0 set for Thumb, and the call site is recorded while
            // the callee runs.
            PushActiveCall(0x020A96DE);
            Funcs.FUN_020A93E8(ctx);
            PopActiveCall();
            // If an unwind is in progress and this frame cannot resume at the call site, the
            // routine returns at once, leaving its guest stack frame in place.
            if (IsUnwinding && !TryResumeAt(0x020A96DE)) { return; }
L_020A96DE:
            // Cmp: cmp r0, #0x0
            Cycles += CPUTiming.FetchCycles(0x020A96C0, 1, true) + CPUTiming.FetchCycles(0x020A96E0, 1, true);
            uint _t3 = ctx.R0;
            uint _t4 = 0u;
            uint _t5 = _t3 - _t4;
            // N is not written by this compare and keeps its earlier value; C is always set
            // because any value is at least 0.
            ctx.Z = _t5 == 0; ctx.C = _t3 >= _t4; ctx.V = (int)((_t3 ^ _t4) & (_t3 ^ _t5)) < 0;

            // Bne
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020A96E6, true);
                goto L_020A96E6;
            }
L_020A96E2:
            // Mov16: mov r0, #0x0
            Cycles += CPUTiming.FetchCycles(0x020A96E0, 2, true);
            NoteBlock(ctx, 0x020A96E2);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A96E2);
            // Setting r0 to 0 sets N=0 and Z=1 and leaves C and V as they were.
            uint _t6 = 0u;
            ctx.N = (int)_t6 < 0;
            ctx.Z = _t6 == 0;
            ctx.R0 = _t6;

            // B
            Cycles += CPUTiming.JumpCycles(0x020A9726, true);
            // Goes straight to the epilogue with r0 = 0.
            goto L_020A9726;
L_020A96E6:
            // Mov16: mov r0, #0x1
            Cycles += CPUTiming.FetchCycles(0x020A96E0, 10, true);
            // The second call's slot at sp+8 holds 1, and r3 points at it.
            ctx.R0 = 1u;
            // StoreWord: str r0, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Mov16: mov r0, #0x4
            ctx.R0 = 4u;
            // StoreWord: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // Mov: mov r0, r5
            ctx.R0 = ctx.R5;
            // Mov: mov r1, r4
            ctx.R1 = ctx.R4;
            // Mov: mov r2, r6
            uint _t13 = ctx.R6;
            // r2 is reloaded from r6 because r0–r3 are not preserved across a call under the ARM
            // calling convention.
            uint _t14 = 0u;
            uint _t15 = _t13 + _t14;
            ctx.N = (int)_t15 < 0; ctx.Z = _t15 == 0; ctx.C = _t15 < _t13; ctx.V = (int)((_t13 ^ _t15) & (_t14 ^ _t15)) < 0;
            ctx.R2 = _t15;
            // AddImm: add r3, sp, #0x8
            ctx.R3 = ctx.R13 + 8u;
            Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
            // BL
            ctx.R14 = 0x020A96FB;
            PushActiveCall(0x020A96FA);
            Funcs.FUN_020A93E8(ctx);
            PopActiveCall();
            // Same unwind check as the first call, for resume address 0x020A96FA.
            if (IsUnwinding && !TryResumeAt(0x020A96FA)) { return; }
L_020A96FA:
            // Cmp: cmp r0, #0x0
            Cycles += CPUTiming.FetchCycles(0x020A96E0, 2, true);
            uint _t7 = ctx.R0;
            uint _t8 = 0u;
            uint _t9 = _t7 - _t8;
            ctx.Z = _t9 == 0; ctx.C = _t7 >= _t8; ctx.V = (int)((_t7 ^ _t8) & (_t7 ^ _t9)) < 0;

            // Bne
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020A9700, true);
                goto L_020A9700;
            }
            // B
            Cycles += CPUTiming.FetchCycles(0x020A96E0, 1, true);
            // A zero result returns 0 through the shared block at 0x020A96E2.
            Cycles += CPUTiming.JumpCycles(0x020A96E2, true);
            goto L_020A96E2;
L_020A9700:
            Cycles += CPUTiming.FetchCycles(0x020A9700, 6, true);

            // LoadWord: ldr r0, [r7, #0x28]
            ctx.R0 = Loads.Word(ctx.R7 + 40);
            // Mov: mov r1, r5
            ctx.R1 = ctx.R5;
            // Mov: mov r2, r6
            ctx.R2 = ctx.R6;
            // Mov: mov r3, r4
            uint _t16 = ctx.R4;
            uint _t17 = 0u;
            uint _t18 = _t16 + _t17;
            ctx.N = (int)_t18 < 0; ctx.Z = _t18 == 0; ctx.C = _t18 < _t16; ctx.V = (int)((_t16 ^ _t18) & (_t17 ^ _t18)) < 0;
            // r3 is the original r3; with the original r1 and r2 and the word at offset 40 of the
            // object in the original r0, these are FUN_020A98D8's arguments.
            ctx.R3 = _t18;
            Cycles += CPUTiming.JumpCycles(0x020A98D8, true);
            // BL
            ctx.R14 = 0x020A970D;
            PushActiveCall(0x020A970C);
            Funcs.FUN_020A98D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A970C)) { return; }
L_020A970C:
            // Cmp: cmp r0, #0x0
            Cycles += CPUTiming.FetchCycles(0x020A9700, 2, true);
            uint _t10 = ctx.R0;
            uint _t11 = 0u;
            uint _t12 = _t10 - _t11;
            ctx.Z = _t12 == 0; ctx.C = _t10 >= _t11; ctx.V = (int)((_t10 ^ _t11) & (_t10 ^ _t12)) < 0;

            // Bne
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020A9712, true);
                goto L_020A9712;
            }
            // B
            Cycles += CPUTiming.FetchCycles(0x020A9700, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020A96E2, true);
            // A zero result from FUN_020A98D8 also returns 0.
            goto L_020A96E2;
L_020A9712:
            Cycles += CPUTiming.FetchCycles(0x020A9700, 7, true) + CPUTiming.FetchCycles(0x020A9720, 3, true);

            // LoadConstant: ldr r0, [pc + #0x30]
            Cycles += CPUTiming.ReadWordCycles(0x020A9730);
            // The second literal-pool word goes into slot sp+4 for the third FUN_020A93E8 call;
            // its result is returned unchanged.
            ctx.R0 = 1413564748;
            // Mov: mov r1, r4
            ctx.R1 = ctx.R4;
            // StoreWord: str r0, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Mov16: mov r0, #0x4
            ctx.R0 = 4u;
            // StoreWord: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // Mov: mov r0, r5
            ctx.R0 = ctx.R5;
            // Mov: mov r2, r6
            uint _t19 = ctx.R6;
            uint _t20 = 0u;
            uint _t21 = _t19 + _t20;
            ctx.N = (int)_t21 < 0; ctx.Z = _t21 == 0; ctx.C = _t21 < _t19; ctx.V = (int)((_t19 ^ _t21) & (_t20 ^ _t21)) < 0;
            ctx.R2 = _t21;
            // AddImm: add r3, sp, #0x4
            ctx.R3 = ctx.R13 + 4u;
            Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
            // BL
            ctx.R14 = 0x020A9727;
            PushActiveCall(0x020A9726);
            Funcs.FUN_020A93E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A9726)) { return; }
L_020A9726:
            // ADD: add sp, sp, #0x10
            Cycles += 1 + CPUTiming.FetchCycles(0x020A9720, 2, true);
            // Frees the 16 bytes of locals so sp points back at the saved registers.
            ctx.R13 = ctx.R13 + 16u;
            // Pop {r3, r4, r5, r6, r7, pc}
            uint _popAddr0 = ctx.R13;
            uint _popAddr1 = _popAddr0;
            ctx.R3 = Memory.Read32(_popAddr1);
            ctx.R4 = Memory.Read32(_popAddr1 + 4);
            ctx.R5 = Memory.Read32(_popAddr1 + 8);
            ctx.R6 = Memory.Read32(_popAddr1 + 12);
            ctx.R7 = Memory.Read32(_popAddr1 + 16);
            // The saved lr is read as the new PC; r0 is not touched by the pop, so the last call's
            // result survives.
            uint _popPC = Memory.Read32(_popAddr1 + 20);
            Cycles -= CPUTiming.SequentialSaving(_popAddr0, 6, false);
            ctx.R13 = _popAddr0 + 24u;
            Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1) != 0);
            // A popped address equal to the saved return, ignoring bit 0, is the normal exit.
            if ((_popPC & ~1u) == _savedReturn) goto L_return;
            // A popped address that matches a label inside this routine continues there.
            switch (_popPC & ~1u)
            {
                case 0x020A96E2:
                    goto L_020A96E2;
                case 0x020A96E6:
                    goto L_020A96E6;
                case 0x020A9700:
                    goto L_020A9700;
                case 0x020A9712:
                    goto L_020A9712;
                case 0x020A9726:
                    goto L_020A9726;
                default:
                    break;
            }
            // Any other address inside 0x020A96C2–0x020A9733 has no label to land on and raises a
            // jump error.
            if ((_popPC & ~1u) >= 0x020A96C2u && (_popPC & ~1u) < 0x020A9734u) throw Recomp.JumpError("FUN_020A96C0", 0x020A9728u, _popPC);
            uint _return = ctx.R14;
            Recomp.IndirectJump(ctx, _popPC);
            // Addresses outside the routine are dispatched indirectly; R14 is captured before that
            // dispatch and passed to TailJump with the saved return.
            Recomp.TailJump(ctx, _return, _savedReturn);
// Sets CPSR bit 5 from bit 0 of the popped PC: 0xFFFFFFDF clears the bit, and a popped 0x02001235
// sets it again.
L_return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_popPC & 1u) << 5), 0xFF);

        }
    }
}
