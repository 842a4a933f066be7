/*
 * Three recompiled Thumb routines that run on the emulated ARM9 state in RecompContext. Each one
 * pushes callee-saved registers and the link register onto the emulated stack, loads argument
 * registers, calls other recompiled functions in a fixed order, then pops and returns. Every call
 * is wrapped in PushActiveCall/PopActiveCall and followed by a resume label, so an unwind can
 * leave the method early or re-enter it at the matching label through the TakePendingResume
 * dispatch at the top. Cycle costs build up in Scheduler.Cycles, and scheduler events are serviced
 * only at entry. All three call FUN_0204153C, later FUN_020B56A8, and finally FUN_0205ED48 with R0
 * = 1 and R1 = 0; they differ in the arguments given to FUN_0204153C and in the extra calls around
 * them. On exit, the popped return address is checked against the link register seen at entry
 * before the Thumb bit is restored.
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
        /// <summary>
        /// Original address: 0x02041A00
        /// </summary>
        public static void FUN_02041A00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02041A00);
            // Captures the caller's return address, with the Thumb bit cleared, before the calls
            // below overwrite R14. The epilogue compares the popped address against it to tell a
            // plain return from a redirected one.
            uint pendingReturnAddr = ctx.R14 & ~1U;
            // Runs only when a resume is pending. It jumps to the first label whose address
            // TakePendingResume accepts and carries on with the registers and emulated stack as
            // they are, so the prologue push and the earlier calls are not repeated.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02041A14)) goto resume_02041A14;
            if (Recomp.TakePendingResume(0x02041A1C)) goto resume_02041A1C;
            if (Recomp.TakePendingResume(0x02041A28)) goto resume_02041A28;
            if (Recomp.TakePendingResume(0x02041A2C)) goto resume_02041A2C;
            if (Recomp.TakePendingResume(0x02041A3C)) goto resume_02041A3C;
            if (Recomp.TakePendingResume(0x02041A42)) goto resume_02041A42;
            if (Recomp.TakePendingResume(0x02041A48)) goto resume_02041A48;
            if (Recomp.TakePendingResume(0x02041A52)) goto resume_02041A52;
            if (Recomp.TakePendingResume(0x02041A5A)) goto resume_02041A5A;
            if (Recomp.TakePendingResume(0x02041A62)) goto resume_02041A62;
            }
            // Charges fetches for the ten halfwords from 0x02041A00 up to the first return point
            // 0x02041A14. It then services events if the count has reached Scheduler.NextEvent;
            // this check is not repeated at any resume label.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A00, 10, thumb: true);
            Recomp.NoteBlock(ctx, 0x02041A00);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02041A00);
            }
            var sp = ctx.R13;
            // Emulates a push of R3–R7 and LR. Six words fill the 24 bytes below SP in ascending
            // register order, so LR lands at the old SP − 4, and the epilogue reads the same slots
            // back from the lowered SP.
            var __tmp_0 = sp - 24;
            Memory.Write32(__tmp_0, ctx.R3);
            Memory.Write32(__tmp_0 + 4, ctx.R4);
            Memory.Write32(__tmp_0 + 8, ctx.R5);
            Memory.Write32(__tmp_0 + 12, ctx.R6);
            Memory.Write32(__tmp_0 + 16, ctx.R7);
            Memory.Write32(__tmp_0 + 20, ctx.R14);
            // Subtracts the SequentialSaving credit for six consecutive word stores from the
            // running cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_0, 6, true);
            ctx.R13 = sp - 24;
            // Parks the arguments in callee-saved registers: R5 keeps R0, R4 keeps R1 and R6 keeps
            // R2. This lets them outlive FUN_02024700 and feed FUN_0204153C later.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Adding zero copies R2 while setting flags. C ends up false because the sum can never
            // come out below the operand, and V is false because tmp14 is 0. N and Z are set by
            // the R7 move further down.
            uint tmp04 = ctx.R2;
            uint tmp14 = 0U;
            uint tmp24 = tmp04 + tmp14;
            ctx.C = tmp24 < tmp04;
            ctx.V = (Int32)((tmp04 ^ tmp24) & (tmp14 ^ tmp24)) < 0;
            ctx.R6 = tmp24;
            // FUN_02024700 gets R0 = 8, R1 = 3 and R2 = 0. R7 is cleared here and is the value
            // written to the halfword at R4 in the zero case below.
            ctx.R0 = 0x8U;
            ctx.R1 = 0x3U;
            ctx.R2 = 0U;
            uint tmp32 = 0U;
            ctx.N = (Int32)tmp32 < 0;
            ctx.Z = tmp32 == 0;
            ctx.R7 = tmp32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, thumb: true);
            // The return address is the resume address with bit 0 set to mark Thumb state:
            // 0x02041A14 | 1 = 0x02041A15.
            ctx.R14 = 0x02041A15;
            Recomp.PushActiveCall(0x02041A14);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not stop it at this
            // address, the method returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A14)) return;
            resume_02041A14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A00, 3, thumb: true);
            // Reads the halfword at the caller's second argument (R4). When it is nonzero, only
            // the branch to 0x02041A1C is charged. When it is zero, the else branch stores the low
            // 16 bits of R7 (0) back to it.
            ctx.R0 = Loads.Halfword(ctx.R4);
            uint tmp40 = ctx.R0;
            ctx.Z = tmp40 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041A1C, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A00, 1, thumb: true);
                Memory.Write16(ctx.R4, (UInt16)(ctx.R7));
            }
            // The fetch cost of this block is split at the 0x02041A20 boundary: two halfwords are
            // charged against the 0x02041A00 base and four against 0x02041A20.
            resume_02041A1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A00, 2, thumb: true) + CPUTiming.FetchCycles(0x02041A20, 4, thumb: true);
            // FUN_0204153C receives R0 = 0, R1 = the original R2, R2 = the original R0 and R3 =
            // the original R1, taken from R6, R5 and R4.
            ctx.R0 = 0x0U;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint tmp51 = ctx.R4;
            uint tmp61 = 0U;
            uint tmp71 = tmp51 + tmp61;
            ctx.N = (Int32)tmp71 < 0;
            ctx.Z = tmp71 == 0;
            ctx.C = tmp71 < tmp51;
            ctx.V = (Int32)((tmp51 ^ tmp71) & (tmp61 ^ tmp71)) < 0;
            ctx.R3 = tmp71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204153C, thumb: true);
            ctx.R14 = 0x02041A29;
            Recomp.PushActiveCall(0x02041A28);
            Funcs.FUN_0204153C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A28)) return;
            resume_02041A28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A20, 2, thumb: true);
            // No argument setup precedes this call, so FUN_020B56A8 receives R0–R3 exactly as
            // FUN_0204153C left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B56A8, thumb: true);
            ctx.R14 = 0x02041A2D;
            Recomp.PushActiveCall(0x02041A2C);
            Funcs.FUN_020B56A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A2C)) return;
            resume_02041A2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A20, 8, thumb: true);
            // Charges a word read at 0x02041A64, just past the last instruction of this routine,
            // before the constant address 0x0219E1EC is used.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041A64);
            // Loads the word stored at 0x0219E1EC and adds 0x21 << 4 = 0x210 to it. For example, a
            // stored 0x02200000 gives R0 = 0x02200210, which is passed to FUN_0206A638 with R1 =
            // 0.
            ctx.R0 = 0x0219E1ECU;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0x21U;
            ctx.R0 = ctx.R0 << 4;
            uint tmp80 = ctx.R1;
            uint tmp91 = ctx.R0;
            uint tmp101 = tmp80 + tmp91;
            ctx.C = tmp101 < tmp80;
            ctx.V = (Int32)((tmp80 ^ tmp101) & (tmp91 ^ tmp101)) < 0;
            ctx.R0 = tmp101;
            uint tmp113 = 0U;
            ctx.N = (Int32)tmp113 < 0;
            ctx.Z = tmp113 == 0;
            ctx.R1 = tmp113;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, thumb: true);
            ctx.R14 = 0x02041A3D;
            Recomp.PushActiveCall(0x02041A3C);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A3C)) return;
            resume_02041A3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A20, 2, thumb: true) + CPUTiming.FetchCycles(0x02041A40, 1, thumb: true);
            // The next four calls all take R0 = 1. FUN_0205C15C also gets R1 = R2 = 0, and
            // FUN_0205ED48 gets R1 = 0.
            uint tmp121 = 0x1U;
            ctx.N = (Int32)tmp121 < 0;
            ctx.Z = tmp121 == 0;
            ctx.R0 = tmp121;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, thumb: true);
            ctx.R14 = 0x02041A43;
            Recomp.PushActiveCall(0x02041A42);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A42)) return;
            resume_02041A42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A40, 3, thumb: true);
            uint tmp133 = 0x1U;
            ctx.N = (Int32)tmp133 < 0;
            ctx.Z = tmp133 == 0;
            ctx.R0 = tmp133;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, thumb: true);
            ctx.R14 = 0x02041A49;
            Recomp.PushActiveCall(0x02041A48);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A48)) return;
            resume_02041A48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A40, 5, thumb: true);
            ctx.R0 = 0x1U;
            ctx.R1 = 0U;
            uint tmp143 = 0U;
            ctx.N = (Int32)tmp143 < 0;
            ctx.Z = tmp143 == 0;
            ctx.R2 = tmp143;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, thumb: true);
            ctx.R14 = 0x02041A53;
            Recomp.PushActiveCall(0x02041A52);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A52)) return;
            resume_02041A52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A40, 4, thumb: true);
            ctx.R0 = 0x1U;
            uint tmp152 = 0U;
            ctx.N = (Int32)tmp152 < 0;
            ctx.Z = tmp152 == 0;
            ctx.R1 = tmp152;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, thumb: true);
            ctx.R14 = 0x02041A5B;
            Recomp.PushActiveCall(0x02041A5A);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A5A)) return;
            resume_02041A5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A40, 3, thumb: true) + CPUTiming.FetchCycles(0x02041A60, 1, thumb: true);
            // Calls FUN_02024758 with R0 = 8 and R1 = 3, the same first two values FUN_02024700
            // received at the start.
            ctx.R0 = 0x8U;
            uint tmp163 = 0x3U;
            ctx.N = (Int32)tmp163 < 0;
            ctx.Z = tmp163 == 0;
            ctx.R1 = tmp163;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, thumb: true);
            ctx.R14 = 0x02041A63;
            Recomp.PushActiveCall(0x02041A62);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A62)) return;
            resume_02041A62:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02041A60, 1, thumb: true);
            // After one fixed extra cycle, this emulates a pop of R3–R7 and PC from the six
            // prologue slots. The saved LR goes to tmp181 rather than to a register, and SP rises
            // back by 24.
            uint tmp170 = ctx.R13;
            uint __tmp_1 = tmp170;
            ctx.R3 = Memory.Read32(__tmp_1);
            ctx.R4 = Memory.Read32(__tmp_1 + 4);
            ctx.R5 = Memory.Read32(__tmp_1 + 8);
            ctx.R6 = Memory.Read32(__tmp_1 + 12);
            ctx.R7 = Memory.Read32(__tmp_1 + 16);
            uint tmp181 = Memory.Read32(__tmp_1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_1, 6, false);
            ctx.R13 = tmp170 + 24;
            // Charges the jump to the popped address, reading its bit 0 as the Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp181, (tmp181 & 1U) != 0);
            // When the popped address (bit 0 cleared) differs from the one captured on entry,
            // there are three outcomes. 0x02041A1C, the label after the halfword test, is
            // re-entered directly. Any other address inside 0x02041A02–0x02041A67 raises
            // JumpError. Anything outside that range runs through IndirectJump and then TailJump.
            if ((tmp181 & ~1U) != pendingReturnAddr)
            {
                if ((tmp181 & ~1U) == 0x02041A1C) goto resume_02041A1C;
                if ((tmp181 & ~1U) >= 0x02041A02 && (tmp181 & ~1U) <= 0x02041A67)
                {
                    throw Recomp.JumpError("FUN_02041A00", 0x02041A62, tmp181);
                }
                // R14 is read before IndirectJump runs, so whatever that call does to R14 does not
                // change the target TailJump receives along with the entry return address.
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, tmp181);
                Recomp.TailJump(ctx, target, pendingReturnAddr);
            }
            // This copies bit 0 of the return address into CPSR bit 5 (0x20, the Thumb bit) and
            // keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((tmp181 & 1U)) << 5), 0xFF);
        }

        /// <summary>
        /// Original address: 0x02041A68
        /// </summary>
        public static void FUN_02041A68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02041A68);
            uint pendingReturnAddr = ctx.R14 & ~1U;
            // Five resume labels, one after each call below, checked in call order.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02041A76)) goto resume_02041A76;
            if (Recomp.TakePendingResume(0x02041A86)) goto resume_02041A86;
            if (Recomp.TakePendingResume(0x02041A90)) goto resume_02041A90;
            if (Recomp.TakePendingResume(0x02041A94)) goto resume_02041A94;
            if (Recomp.TakePendingResume(0x02041A9C)) goto resume_02041A9C;
            }
            // Charges seven fetches for the entry block 0x02041A68–0x02041A74, counted against the
            // 0x02041A60 base.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A60, 7, thumb: true);
            Recomp.NoteBlock(ctx, 0x02041A68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02041A68);
            }
            var sp = ctx.R13;
            // Pushes R3, R4, R5 and LR into the 16 bytes below SP. LR sits at offset 12, which is
            // where the epilogue reads it back.
            var __tmp_0 = sp - 16;
            Memory.Write32(__tmp_0, ctx.R3);
            Memory.Write32(__tmp_0 + 4, ctx.R4);
            Memory.Write32(__tmp_0 + 8, ctx.R5);
            Memory.Write32(__tmp_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_0, 4, true);
            ctx.R13 = sp - 16;
            // R5 keeps the first argument and R4 the second, copied by an add of zero that leaves
            // C and V false. Both survive FUN_02024730, which is called with R0 = 0xC and R1 = 1.
            ctx.R5 = ctx.R0;
            uint tmp05 = ctx.R1;
            uint tmp15 = 0U;
            uint tmp25 = tmp05 + tmp15;
            ctx.C = tmp25 < tmp05;
            ctx.V = (Int32)((tmp05 ^ tmp25) & (tmp15 ^ tmp25)) < 0;
            ctx.R4 = tmp25;
            ctx.R0 = 0xCU;
            uint tmp33 = 0x1U;
            ctx.N = (Int32)tmp33 < 0;
            ctx.Z = tmp33 == 0;
            ctx.R1 = tmp33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024730, thumb: true);
            ctx.R14 = 0x02041A77;
            Recomp.PushActiveCall(0x02041A76);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A76)) return;
            resume_02041A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A60, 5, thumb: true) + CPUTiming.FetchCycles(0x02041A80, 3, thumb: true);
            // Clears the halfword at the second argument unconditionally, then reuses R1: 0 − 1
            // wraps to 0xFFFFFFFF. FUN_0204153C therefore gets R0 = 0, R1 = 0xFFFFFFFF, R2 = the
            // first argument and R3 = the second.
            ctx.R1 = 0x0U;
            Memory.Write16(ctx.R4, (UInt16)(ctx.R1));
            ctx.R0 = 0x0U;
            ctx.R1 = ctx.R1 - 1U;
            ctx.R2 = ctx.R5;
            uint tmp40 = ctx.R4;
            uint tmp51 = 0U;
            uint tmp61 = tmp40 + tmp51;
            ctx.N = (Int32)tmp61 < 0;
            ctx.Z = tmp61 == 0;
            ctx.C = tmp61 < tmp40;
            ctx.V = (Int32)((tmp40 ^ tmp61) & (tmp51 ^ tmp61)) < 0;
            ctx.R3 = tmp61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204153C, thumb: true);
            ctx.R14 = 0x02041A87;
            Recomp.PushActiveCall(0x02041A86);
            Funcs.FUN_0204153C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A86)) return;
            resume_02041A86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A80, 5, thumb: true);
            // FUN_02024700 is called as at the start of FUN_02041A00, but with R0 = 0x5A instead
            // of 8, still with R1 = 3 and R2 = 0.
            ctx.R0 = 0x5AU;
            ctx.R1 = 0x3U;
            uint tmp73 = 0U;
            ctx.N = (Int32)tmp73 < 0;
            ctx.Z = tmp73 == 0;
            ctx.R2 = tmp73;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, thumb: true);
            ctx.R14 = 0x02041A91;
            Recomp.PushActiveCall(0x02041A90);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A90)) return;
            resume_02041A90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A80, 2, thumb: true);
            // FUN_020B56A8 receives R0–R3 as FUN_02024700 left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B56A8, thumb: true);
            ctx.R14 = 0x02041A95;
            Recomp.PushActiveCall(0x02041A94);
            Funcs.FUN_020B56A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A94)) return;
            resume_02041A94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041A80, 4, thumb: true);
            ctx.R0 = 0x1U;
            uint tmp91 = 0U;
            ctx.N = (Int32)tmp91 < 0;
            ctx.Z = tmp91 == 0;
            ctx.R1 = tmp91;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, thumb: true);
            ctx.R14 = 0x02041A9D;
            Recomp.PushActiveCall(0x02041A9C);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041A9C)) return;
            resume_02041A9C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02041A80, 1, thumb: true);
            // Pops R3, R4, R5 and the saved LR from the four prologue slots and raises SP by 16.
            uint tmp100 = ctx.R13;
            uint __tmp_1 = tmp100;
            ctx.R3 = Memory.Read32(__tmp_1);
            ctx.R4 = Memory.Read32(__tmp_1 + 4);
            ctx.R5 = Memory.Read32(__tmp_1 + 8);
            uint tmp111 = Memory.Read32(__tmp_1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_1, 4, false);
            ctx.R13 = tmp100 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp111, (tmp111 & 1U) != 0);
            // Unlike FUN_02041A00, this routine has no internal re-entry point. Any popped address
            // inside 0x02041A6A–0x02041A9D raises JumpError, and outside addresses go through
            // IndirectJump and then TailJump.
            if ((tmp111 & ~1U) != pendingReturnAddr)
            {
                if ((tmp111 & ~1U) >= 0x02041A6A && (tmp111 & ~1U) <= 0x02041A9D)
                {
                    throw Recomp.JumpError("FUN_02041A68", 0x02041A9C, tmp111);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, tmp111);
                Recomp.TailJump(ctx, target, pendingReturnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((tmp111 & 1U)) << 5), 0xFF);
        }

        /// <summary>
        /// Original address: 0x02041AA0
        /// </summary>
        public static void FUN_02041AA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02041AA0);
            uint pendingReturnAddr = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02041AB2)) goto resume_02041AB2;
            if (Recomp.TakePendingResume(0x02041AB6)) goto resume_02041AB6;
            if (Recomp.TakePendingResume(0x02041ABE)) goto resume_02041ABE;
            }
            // Charges the nine halfwords from 0x02041AA0 up to the return point 0x02041AB2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041AA0, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x02041AA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02041AA0);
            }
            var sp = ctx.R13;
            var __tmp_0 = sp - 16;
            Memory.Write32(__tmp_0, ctx.R3);
            Memory.Write32(__tmp_0 + 4, ctx.R4);
            Memory.Write32(__tmp_0 + 8, ctx.R5);
            Memory.Write32(__tmp_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_0, 4, true);
            ctx.R13 = sp - 16;
            // Shifts the arguments up one register for FUN_0204153C: R0 = 1, R1 = first argument,
            // R2 = second, R3 = third. R5 and R4 hold the first two while they are placed.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R3 = ctx.R2;
            ctx.R0 = 0x1U;
            ctx.R1 = ctx.R5;
            uint tmp00 = ctx.R4;
            uint tmp10 = 0U;
            uint tmp20 = tmp00 + tmp10;
            ctx.N = (Int32)tmp20 < 0;
            ctx.Z = tmp20 == 0;
            ctx.C = tmp20 < tmp00;
            ctx.V = (Int32)((tmp00 ^ tmp20) & (tmp10 ^ tmp20)) < 0;
            ctx.R2 = tmp20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204153C, thumb: true);
            ctx.R14 = 0x02041AB3;
            Recomp.PushActiveCall(0x02041AB2);
            Funcs.FUN_0204153C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041AB2)) return;
            resume_02041AB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041AA0, 2, thumb: true);
            // FUN_020B56A8 receives R0–R3 as FUN_0204153C left them, as in the other two routines.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B56A8, thumb: true);
            ctx.R14 = 0x02041AB7;
            Recomp.PushActiveCall(0x02041AB6);
            Funcs.FUN_020B56A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041AB6)) return;
            resume_02041AB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041AA0, 4, thumb: true);
            ctx.R0 = 0x1U;
            uint tmp34 = 0U;
            ctx.N = (Int32)tmp34 < 0;
            ctx.Z = tmp34 == 0;
            ctx.R1 = tmp34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, thumb: true);
            ctx.R14 = 0x02041ABF;
            Recomp.PushActiveCall(0x02041ABE);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041ABE)) return;
            resume_02041ABE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02041AA0, 1, thumb: true);
            // Pops R3–R5 and the saved LR. R3 gets back its value from entry, replacing the third
            // argument that was copied into it.
            uint tmp43 = ctx.R13;
            uint __tmp_1 = tmp43;
            ctx.R3 = Memory.Read32(__tmp_1);
            ctx.R4 = Memory.Read32(__tmp_1 + 4);
            ctx.R5 = Memory.Read32(__tmp_1 + 8);
            uint tmp54 = Memory.Read32(__tmp_1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_1, 4, false);
            ctx.R13 = tmp43 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp54, (tmp54 & 1U) != 0);
            // Same exit check as FUN_02041A68, with the in-routine range 0x02041AA2–0x02041ABF
            // raising JumpError.
            if ((tmp54 & ~1U) != pendingReturnAddr)
            {
                if ((tmp54 & ~1U) >= 0x02041AA2 && (tmp54 & ~1U) <= 0x02041ABF)
                {
                    throw Recomp.JumpError("FUN_02041AA0", 0x02041ABE, tmp54);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, tmp54);
                Recomp.TailJump(ctx, target, pendingReturnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((tmp54 & 1U)) << 5), 0xFF);
        }
    }
}
