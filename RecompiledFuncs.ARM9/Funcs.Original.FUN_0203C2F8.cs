/*
 * Builds two 32-byte buffers and a 12-byte block on the emulated stack, hands them to
 * FUN_0205CA40, and returns 2 in R0 when that call returns nonzero, otherwise 1. Control runs
 * straight through five calls. FUN_020624A8 gets a fixed value in R0, and its result goes on to
 * FUN_0206F4FC with R1 pointing at a buffer and R2 = 32; this pair runs once for SP+76 and once
 * for SP+12. FUN_02019D10 is then called on SP+0 with length 12. Each call records its return
 * address with PushActiveCall, so an unwind can either resume at the label after it or make this
 * method return at once.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203C2F8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203C2F8);
            // Entry return address with the Thumb bit cleared. The epilogue compares the popped
            // return address against it to choose between a plain return and a jump.
            uint restoreCpsrT = ctx.R14 & ~1u;
            // On re-entry after an unwind, control skips the prologue and goes straight to the
            // label after the call that was in progress. The pushed registers and the 160-byte
            // frame must therefore still be on the emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203C302U)) goto L_203C302;
                if (Recomp.TakePendingResume(0x0203C30CU)) goto L_203C30C;
                if (Recomp.TakePendingResume(0x0203C312U)) goto L_203C312;
                if (Recomp.TakePendingResume(0x0203C31CU)) goto L_203C31C;
                if (Recomp.TakePendingResume(0x0203C326U)) goto L_203C326;
                if (Recomp.TakePendingResume(0x0203C336U)) goto L_203C336;
                if (Recomp.TakePendingResume(0x0203C33CU)) goto L_203C33C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C2E0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C300, 1, true);
            Recomp.NoteBlock(ctx, 0x0203C2F8);
            // Pending events are serviced once the cycle counter reaches the next scheduled event,
            // before any register is pushed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203C2F8); }
            // Push R3–R6 and the return address as five words below SP, lowest register at the
            // lowest address, then reserve 140 more bytes. The locals span SP..SP+139, with the
            // saved words at SP+140..SP+159.
            uint spillSp_203c348 = ctx.R13;
            uint spillAddr_203c348 = spillSp_203c348 - 20;
            Memory.Write32(spillAddr_203c348+0, ctx.R3);
            Memory.Write32(spillAddr_203c348+4, ctx.R4);
            Memory.Write32(spillAddr_203c348+8, ctx.R5);
            Memory.Write32(spillAddr_203c348+12, ctx.R6);
            Memory.Write32(spillAddr_203c348+16, ctx.R14);
            // The five stores are charged as one sequential run, so the amount SequentialSaving
            // returns is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillAddr_203c348, 5, true);
            ctx.R13 = spillSp_203c348 - 20;
            ctx.R13 = ctx.R13 - 140;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C344);
            {
            ctx.R0 = 0x96CA34D2u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020624A8, true);
            // Bit 0 set marks the return to L_203C302 as Thumb.
            ctx.R14 = (uint)(0x0203C302 + 1);  // FUN_0203c2f8 +10 Thumb
            Recomp.PushActiveCall(0x0203C302U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, TryResumeAt decides whether execution carries on at
            // the next label; otherwise this method returns so the unwind keeps propagating.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C302U)) { return; }
        L_203C302:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C300, 5, true);
            // R0 still holds the FUN_020624A8 result and is passed through unchanged. R5 keeps the
            // first buffer's address (SP+76..SP+107) for the FUN_0205CA40 call.
            ctx.R5 = (uint)(ctx.R13 + 76);
            {
            // A register move written as an add of zero. The sum can never be below the operand
            // and both XOR terms are zero, so C and V always end up clear; N and Z come from the
            // load of 32 that follows.
            uint _a38 = ctx.R5;
            uint _v38 = (uint)(0 << 0);
            uint _s38 = _a38 + _v38;
            ctx.C = _s38 < _a38;
            ctx.V = ((int)((_a38 ^ _s38) & (_v38 ^ _s38))) < 0;
            ctx.R1 = _s38;
            }
            {
            uint _v39 = (uint)(32);
            ctx.N = ((int)_v39) < 0;
            ctx.Z = _v39 == 0;
            ctx.R2 = _v39;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F4FC, true);
            ctx.R14 = (uint)(0x0203C30C + 1);  // FUN_0203c2f8 +20 Thumb
            Recomp.PushActiveCall(0x0203C30CU);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C30CU)) { return; }
        L_203C30C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C300, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C348);
            {
            ctx.R0 = 0x29A041B7u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020624A8, true);
            ctx.R14 = (uint)(0x0203C312 + 1);  // FUN_0203c2f8 +26 Thumb
            Recomp.PushActiveCall(0x0203C312U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C312U)) { return; }
        L_203C312:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C300, 5, true);
            // The second 32-byte buffer is SP+12..SP+43, kept in R4. It lies below the first and
            // does not overlap it.
            ctx.R4 = (uint)(ctx.R13 + 12);
            {
            uint _a3a = ctx.R4;
            uint _v3a = (uint)(0 << 0);
            uint _s3a = _a3a + _v3a;
            ctx.C = _s3a < _a3a;
            ctx.V = ((int)((_a3a ^ _s3a) & (_v3a ^ _s3a))) < 0;
            ctx.R1 = _s3a;
            }
            {
            uint _v3b = (uint)(32);
            ctx.N = ((int)_v3b) < 0;
            ctx.Z = _v3b == 0;
            ctx.R2 = _v3b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F4FC, true);
            ctx.R14 = (uint)(0x0203C31C + 1);  // FUN_0203c2f8 +36 Thumb
            Recomp.PushActiveCall(0x0203C31CU);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C31CU)) { return; }
        L_203C31C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C300, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C320, 3, true);
            // R6 = SP is the start of a 12-byte block SP..SP+11, passed to FUN_02019D10 with R1 =
            // 12.
            ctx.R6 = (uint)(ctx.R13 + 0);
            {
            uint _a3c = ctx.R6;
            uint _v3c = (uint)(0 << 0);
            uint _s3c = _a3c + _v3c;
            ctx.C = _s3c < _a3c;
            ctx.V = ((int)((_a3c ^ _s3c) & (_v3c ^ _s3c))) < 0;
            ctx.R0 = _s3c;
            }
            {
            uint _v3d = (uint)(12);
            ctx.N = ((int)_v3d) < 0;
            ctx.Z = _v3d == 0;
            ctx.R1 = _v3d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = (uint)(0x0203C326 + 1);  // FUN_0203c2f8 +46 Thumb
            Recomp.PushActiveCall(0x0203C326U);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C326U)) { return; }
        L_203C326:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C320, 8, true);
            // After FUN_02019D10 returns, the block's first two words are overwritten: SP+4 gets
            // the SP+12 buffer address and SP+0 gets the SP+76 buffer address. R0 = SP, R1 = 1 and
            // R2 = 0 are the other FUN_0205CA40 arguments.
            Memory.Write32(ctx.R13+4, ctx.R4);
            uint _a3f = ctx.R6;
            uint _v3f = (uint)(0 << 0);
            uint _s3f = _a3f + _v3f;
            ctx.C = _s3f < _a3f;
            ctx.V = ((int)((_a3f ^ _s3f) & (_v3f ^ _s3f))) < 0;
            ctx.R0 = _s3f;
            ctx.R1 = (uint)0 | (uint)(1 << 0);
            ctx.R2 = (uint)(0 << 0);
            Memory.Write32(ctx.R13+0, ctx.R5);
            {
            uint _v41 = (uint)(1);
            ctx.N = ((int)_v41) < 0;
            ctx.Z = _v41 == 0;
            // R4 = 1 is the result kept when FUN_0205CA40 returns zero.
            ctx.R4 = _v41;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA40, true);
            ctx.R14 = (uint)(0x0203C336 + 1);  // FUN_0203c2f8 +62 Thumb
            Recomp.PushActiveCall(0x0203C336U);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C336U)) { return; }
        L_203C336:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C320, 2, true);
            uint _a43 = ctx.R0;
            ctx.Z = _a43 == 0;
            // A zero result branches straight to the epilogue with R4 = 1. A nonzero result falls
            // through and sets R4 = 2, so a return of 5, for example, yields 2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C33C, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C320, 1, true);
            {
            ctx.R4 = ((uint)0 | (uint)(2 << 0));
            }
            }
        L_203C33C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C320, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C340, 1, true);
            Scheduler.Cycles += 1;
            {
            // Copy R4 into R0 as the return value, setting all four flags from it.
            uint _a4a = ctx.R4;
            uint _v4a = (uint)(0 << 0);
            uint _s4a = _a4a + _v4a;
            ctx.N = ((int)_s4a) < 0;
            ctx.Z = _s4a == 0;
            ctx.C = _s4a < _a4a;
            ctx.V = ((int)((_a4a ^ _s4a) & (_v4a ^ _s4a))) < 0;
            ctx.R0 = _s4a;
            }
            // Release the 140 bytes of locals, then pop R3–R6 and the return address from the five
            // pushed words, leaving SP at its entry value.
            ctx.R13 = (uint)(ctx.R13 + 140);
            uint _a4b = ctx.R13;
            uint _b4b = (uint)(_a4b + 0);
            uint _v4b = Memory.Read32(_b4b+0);
            ctx.R3 = _v4b;
            uint _v4c = Memory.Read32(_b4b+4);
            ctx.R4 = _v4c;
            uint _v4d = Memory.Read32(_b4b+8);
            ctx.R5 = _v4d;
            uint _v4e = Memory.Read32(_b4b+12);
            ctx.R6 = _v4e;
            uint _t4e = Memory.Read32(_b4b+16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_b4b, 5, false);
            ctx.R13 = (uint)(_a4b + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(_t4e, (_t4e & 1u) != 0u);
            // A popped address other than the entry return address redirects control. L_203C33C
            // re-enters the epilogue, and any other address from 0x0203C2FA up to 0x0203C34B
            // throws. For example, 0x0203C302 − 0x0203C2FA = 8 < 82, while addresses below the
            // start wrap to large unsigned values and do not throw. Everything else goes through
            // IndirectJump and then TailJump.
            if ((_t4e & ~1u) != restoreCpsrT)
            {
                if ((_t4e & ~1u) == 0x0203C33CU) { goto L_203C33C; }
                if (((uint)(_t4e & ~1u) - 0x0203C2FAU) < 82u) { throw Recomp.JumpError("FUN_0203C2F8", 0x0203C340U, _t4e); }
                uint saved_lr_t16 = ctx.R14;
                Recomp.IndirectJump(ctx, _t4e);
                Recomp.TailJump(ctx, saved_lr_t16, restoreCpsrT);
            }
            // Bit 5 of CPSR is the Thumb flag, and it is taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t4e & 0x1u) << 5), 0xFF);
            return;
        }
    }
}
