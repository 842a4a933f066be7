/*
 * Runs a guest CPU routine that mirrors its neighbour but works on bit 0 of the halfword at
 * base+2, with the R0 test reversed. A nonzero R0 only sets bit 0 and returns. A zero R0 does the
 * work: it reads a 13-bit count, calls a function pointer, fills a stack area through
 * FUN_0205800C, and calls FUN_01FF979C twice, then clears bit 0. Unwind checks follow each call,
 * and the labels after the calls serve as resume points at entry.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020588D0(RecompContext ctx)
        {
            // Entry is noted ahead of the resume dispatch, so resumed runs are recorded as well.
            Recomp.NoteEntry(33917136);

            // The entry return address with bit 0 cleared is what each epilogue tests the popped
            // LR against.
            uint lr_2539 = ctx.R14 & 0xFFFFFFFE;
            // Resuming enters mid-body without the push, so the stack frame and R4–R7 must already
            // be in place from the interrupted run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33917154))
                {
                    goto L_020588E2;
                }

                if (Recomp.TakePendingResume(33917172))
                {
                    goto L_020588F4;
                }

                if (Recomp.TakePendingResume(33917198))
                {
                    goto L_0205890E;
                }

                if (Recomp.TakePendingResume(33917214))
                {
                    goto L_0205891E;
                }

                if (Recomp.TakePendingResume(33917228))
                {
                    goto L_0205892C;
                }
            }

            // Prologue cycles are added before the pending-event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(33917120, 3, true);
            Recomp.NoteBlock(ctx, 0x020588D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33917136);
            }

            // R1–R7 and LR are pushed as eight words, with the return address kept at SP+28.
            uint r13_5666 = ctx.R13;
            uint addr_5666 = r13_5666 - 32;
            Memory.Write32(addr_5666, ctx.R1);
            Memory.Write32(addr_5666 + 4, ctx.R2);
            Memory.Write32(addr_5666 + 8, ctx.R3);
            Memory.Write32(addr_5666 + 12, ctx.R4);
            Memory.Write32(addr_5666 + 16, ctx.R5);
            Memory.Write32(addr_5666 + 20, ctx.R6);
            Memory.Write32(addr_5666 + 24, ctx.R7);
            Memory.Write32(addr_5666 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5666, 8, true);
            ctx.R13 = r13_5666 - 32;
            // This is CMP R0, #0: Z is set only when R0 is zero, C always ends true and V always
            // ends false.
            uint r0_5666 = ctx.R0;
            {
                uint op_5666 = r0_5666;
                uint imm_5666 = 0;
                uint res_5666 = op_5666 - imm_5666;
                ctx.Z = res_5666 == 0;
                ctx.C = op_5666 >= imm_5666;
                ctx.V = ((op_5666 ^ imm_5666) & (op_5666 ^ res_5666)) >> 31 != 0;
            }

            // In this method a zero R0 leads to the long path with the calls.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33917154, true);
                goto L_020588E2;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33917120, 5, true) + CPUTiming.FetchCycles(33917152, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917240);
            ctx.R1 = 35215784;
            // OR with 1 sets bit 0: 0x0002 becomes 0x0003.
            ctx.R0 = 1;
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            uint r0_5667 = ctx.R0 | ctx.R2;
            ctx.N = (int)r0_5667 < 0;
            ctx.Z = r0_5667 == 0;
            ctx.R0 = r0_5667;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            // Nothing was stored at [SP] on this path, so R1 comes back as the value the caller
            // pushed.
            uint r13_3242 = ctx.R13;
            uint addr_3242 = r13_3242;
            ctx.R1 = Memory.Read32(addr_3242);
            ctx.R2 = Memory.Read32(addr_3242 + 4);
            ctx.R3 = Memory.Read32(addr_3242 + 8);
            ctx.R4 = Memory.Read32(addr_3242 + 12);
            ctx.R5 = Memory.Read32(addr_3242 + 16);
            ctx.R6 = Memory.Read32(addr_3242 + 20);
            ctx.R7 = Memory.Read32(addr_3242 + 24);
            uint v_3242 = Memory.Read32(addr_3242 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3242, 8, false);
            ctx.R13 = r13_3242 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_3242, (v_3242 & 1) != 0);
            // A mismatch sends the popped address to a label here, to an error, or to an indirect
            // jump followed by a tail return.
            if ((v_3242 & ~1U) != lr_2539)
            {
                switch (v_3242 & ~1U)
                {
                    case 33917154:
                        goto L_020588E2;
                    case 33917172:
                        goto L_020588F4;
                }

                // The unsigned difference accepts only addresses from entry+2 through 0x71 past
                // it; anything lower wraps around and fails the test.
                if ((v_3242 & ~1U) - 33917138 < 0x72)
                {
                    throw Recomp.JumpError("FUN_020588D0", 33917152U, v_3242);
                }

                uint r12_3258 = ctx.R14;
                Recomp.IndirectJump(ctx, v_3242);
                Recomp.TailJump(ctx, r12_3258, lr_2539);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((v_3242 & 1) << 5), 0xFF);
            return;
        L_020588E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917152, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917240);
            // R6 holds the base until L_0205892C writes back through R6+2, which assumes no callee
            // changed it.
            ctx.R6 = 35215784;
            ctx.R0 = Loads.Word(ctx.R6 + 28);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Left 13 and then right 16 keeps bits 3–15 of the halfword: 0x0100 gives 32.
            ctx.R0 <<= 13;
            uint r0_2551 = ctx.R0 >> 16;
            ctx.N = (int)r0_2551 < 0;
            ctx.Z = r0_2551 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R5 = r0_2551;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917244);
            // The callee is the word at 34489136+12, and its R0 result is the base for R4 at
            // L_020588F4.
            ctx.R0 = 34489136;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            uint r12_2555 = ctx.R0;
            // The return address is L_020588F4 with bit 0 set, for a Thumb-state return.
            ctx.R14 = 0x020588F5;
            Scheduler.Cycles += CPUTiming.JumpCycles(r12_2555, (r12_2555 & 1) != 0);
            ctx.R14 = 33917173;
            Recomp.LookupFunc(r12_2555)(ctx);
            // An unwind that is not resuming at this point ends the method here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917172))
            {
                return;
            }

        L_020588F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917152, 6, true) + CPUTiming.FetchCycles(33917184, 7, true);
            // R4 = R0 + 2 × (32 − R5): with R5 = 32 it equals R0, and with R5 above 32 it wraps
            // below R0.
            ctx.R1 = 32;
            ctx.R1 -= ctx.R5;
            ctx.R1 <<= 1;
            uint op_2557 = ctx.R0;
            uint imm_2557 = ctx.R1;
            uint res_2557 = op_2557 + imm_2557;
            ctx.V = ((op_2557 ^ res_2557) & (imm_2557 ^ res_2557)) >> 31 != 0;
            ctx.R4 = res_2557;
            // 22 << 6 gives 1408, the offset from R4 used by both FUN_01FF979C calls.
            ctx.R7 = 22;
            ctx.R2 = 0;
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = 48;
            ctx.R3 = 0;
            uint r7_2563 = ctx.R7 << 6;
            ctx.N = (int)r7_2563 < 0;
            ctx.Z = r7_2563 == 0;
            ctx.C = (ctx.R7 & (1 << 26)) != 0;
            ctx.R7 = r7_2563;
            // The zero stored at [SP] is the fifth argument, and it replaces the saved R1 that the
            // epilogue restores.
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33914892, true);
            ctx.R14 = 0x0205890F;
            // The direct call is tagged with L_0205890E as its resume address while it runs.
            Recomp.PushActiveCall(33917198);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917198))
            {
                return;
            }

        L_0205890E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917184, 8, true);
            // This doubles R5 within 16 bits, so 32 becomes 64.
            ctx.R0 = ctx.R5 << 17;
            ctx.R5 = ctx.R0 >> 16;
            ctx.R0 = ctx.R13 + 4;
            // R0 is the first halfword that FUN_0205800C left at SP+4.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R4 + ctx.R7;
            // ADDS R2, R5, #0 copies the count into R2 and sets N and Z from it, while C and V are
            // cleared.
            uint op_2568 = ctx.R5;
            uint imm_2568 = 0;
            uint res_2568 = op_2568 + imm_2568;
            ctx.N = (int)res_2568 < 0;
            ctx.Z = res_2568 == 0;
            ctx.C = res_2568 < op_2568;
            ctx.V = ((op_2568 ^ res_2568) & (imm_2568 ^ res_2568)) >> 31 != 0;
            ctx.R2 = res_2568;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205891F;
            Recomp.PushActiveCall(33917214);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917214))
            {
                return;
            }

        L_0205891E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917184, 1, true) + CPUTiming.FetchCycles(33917216, 6, true);
            // The second call repeats the first with the address raised by 64.
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = ctx.R4 + ctx.R7;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 += 64;
            uint op_2572 = ctx.R5;
            uint imm_2572 = 0;
            uint res_2572 = op_2572 + imm_2572;
            ctx.N = (int)res_2572 < 0;
            ctx.Z = res_2572 == 0;
            ctx.C = res_2572 < op_2572;
            ctx.V = ((op_2572 ^ res_2572) & (imm_2572 ^ res_2572)) >> 31 != 0;
            ctx.R2 = res_2572;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205892D;
            Recomp.PushActiveCall(33917228);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917228))
            {
                return;
            }

        L_0205892C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33917216, 5, true);
            // The halfword at base+2 is read back through R6.
            ctx.R1 = Loads.Halfword(ctx.R6 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917248);
            // AND with 0xFFFE clears bit 0 only: 0x0003 becomes 0x0002.
            ctx.R0 = 0xFFFE;
            uint r0_2573 = ctx.R0 & ctx.R1;
            ctx.N = (int)r0_2573 < 0;
            ctx.Z = r0_2573 == 0;
            ctx.R0 = r0_2573;
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
            // The frame is popped: R1–R7 are restored and the saved LR becomes the return target.
            uint r13_3246 = ctx.R13;
            uint addr_3246 = r13_3246;
            ctx.R1 = Memory.Read32(addr_3246);
            ctx.R2 = Memory.Read32(addr_3246 + 4);
            ctx.R3 = Memory.Read32(addr_3246 + 8);
            ctx.R4 = Memory.Read32(addr_3246 + 12);
            ctx.R5 = Memory.Read32(addr_3246 + 16);
            ctx.R6 = Memory.Read32(addr_3246 + 20);
            ctx.R7 = Memory.Read32(addr_3246 + 24);
            uint v_3246 = Memory.Read32(addr_3246 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3246, 8, false);
            ctx.R13 = r13_3246 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_3246, (v_3246 & 1) != 0);
            // The same return-address checks as the early exit apply here.
            if ((v_3246 & ~1U) != lr_2539)
            {
                switch (v_3246 & ~1U)
                {
                    case 33917154:
                        goto L_020588E2;
                    case 33917172:
                        goto L_020588F4;
                }

                // This is the same in-function range test, with this exit's address reported in
                // the error.
                if ((v_3246 & ~1U) - 33917138 < 0x72)
                {
                    throw Recomp.JumpError("FUN_020588D0", 33917236U, v_3246);
                }

                uint r12_3262 = ctx.R14;
                Recomp.IndirectJump(ctx, v_3246);
                Recomp.TailJump(ctx, r12_3262, lr_2539);
            }

            // Bit 5 of CPSR is replaced by bit 0 of the return address, and all other bits are
            // unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((v_3246 & 1) << 5), 0xFF);
        }
    }
}
