/*
 * Calls FUN_03803F04 once and keeps the R0 it leaves in R5 as a start value. It then loops: it
 * calls FUN_03803F04 again and subtracts the start value from R0. The signed difference goes,
 * widened to 64 bits in R1:R0, to FUN_037FF2B0 with R3:R2 = 0:0xFA00. That call's R1:R0 then goes
 * to FUN_03803F10 with R3:R2 = 0:R7. The loop ends once the 64-bit R1:R0 left by FUN_03803F10 is
 * 0x32 or more, unsigned. R4 to R7 carry the loop's fixed values across the calls, so they are
 * saved with R3 and R14 on entry and popped at exit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    
    public static partial class Funcs
    {
        public static partial class Original
        {

        /// <summary>
        /// Each call site sets R14 to the return address with bit 0 set and registers it with
        /// PushActiveCall. That makes the code after each call a point where execution can be
        /// picked up again.
        /// </summary>
        public static void FUN_03803EC4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803EC4);
            
            
            uint __return = ctx.R14 & ~1U;
            
            // A pending resume jumps straight into the body and skips the prologue. 0x03803ED4 is
            // the loop head, and the other four addresses are the points just after each call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803ECA))
                {
                    goto L0;
                }

                if (Recomp.TakePendingResume(0x03803ED4))
                {
                    goto L1;
                }

                if (Recomp.TakePendingResume(0x03803ED8))
                {
                    goto L2;
                }

                if (Recomp.TakePendingResume(0x03803EE4))
                {
                    goto L3;
                }

                if (Recomp.TakePendingResume(0x03803EEC))
                {
                    goto L4;
                }

            }

            // Cycles are charged before the block runs, and HandleEvents gets a turn once the
            // count reaches NextEvent. The loop head at 0x03803ED4 repeats the same check on every
            // pass.
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x03803EC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803EC4);
            uint r13_1 = ctx.R13;
            // R3 to R7 and R14 form a 24-byte frame, with R3 at the lowest address. The exit reads
            // them back in the same order.
            uint r13 = (uint)(r13_1 - 24);
            Memory.Write32(r13 + 0, ctx.R3);
            Memory.Write32(r13 + 4, ctx.R4);
            Memory.Write32(r13 + 8, ctx.R5);
            Memory.Write32(r13 + 12, ctx.R6);
            Memory.Write32(r13 + 16, ctx.R7);
            Memory.Write32(r13 + 20, ctx.R14);
            // SequentialSaving takes back part of the cycles charged for the six-word store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 6);
            ctx.R13 = (uint)(r13_1 - 24);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803ECB;
            Recomp.PushActiveCall(0x03803ECA);
            Funcs.FUN_03803F04(ctx);
            Recomp.PopActiveCall();
            // If the callee unwound instead of returning, execution continues here only when
            // TryResumeAt accepts this address. Otherwise the unwind passes on to this method's
            // caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803ECA))
                return;
            
            L0:
            Scheduler.Cycles += 12;
            // R4 becomes 0xFA << 8 = 0xFA00 and R6 becomes 0. Together they give the constant
            // R3:R2 = 0:0xFA00 for every FUN_037FF2B0 call.
            ctx.R4 = 0xFA;
            // R7 holds a word read from a fixed address and becomes R2 for each FUN_03803F10 call.
            ctx.R7 = Loads.Word(0x03803F00);
            uint _r0 = ctx.R0;
            uint __op2_1 = 0;
            uint _r5 = unchecked(_r0 + __op2_1);
            ctx.V = (int)((_r0 ^ _r5) & (__op2_1 ^ _r5)) < 0;
            ctx.R5 = _r5;
            uint k = ctx.R4 << 8;
            ctx.C = (ctx.R4 & 0x01000000U) != 0;
            ctx.R4 = k;
            uint __op2_0 = 0;
            ctx.N = (int)__op2_0 < 0;
            ctx.Z = __op2_0 == 0;
            uint _r6 = __op2_0;
            ctx.R6 = _r6;
            
            L1:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03803ED4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803ED4);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803ED9;
            Recomp.PushActiveCall(0x03803ED8);
            Funcs.FUN_03803F04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803ED8))
                return;
            
            L2:
            Scheduler.Cycles += 12;
            // R1 is filled with copies of R0's sign bit, so R1:R0 is the signed 64-bit difference.
            // For example, a difference of 0xFFFFFFFE gives R1 = 0xFFFFFFFF, which is -2.
            ctx.R0 = unchecked(ctx.R0 - ctx.R5);
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
            ctx.R2 = ctx.R4;
            uint _r61 = ctx.R6;
            uint __op2_2 = 0;
            uint _r32 = unchecked(_r61 + __op2_2);
            ctx.N = (int)_r32 < 0;
            ctx.Z = _r32 == 0;
            ctx.C = _r32 < _r61;
            ctx.V = (int)((_r61 ^ _r32) & (__op2_2 ^ _r32)) < 0;
            ctx.R3 = _r32;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803EE5;
            Recomp.PushActiveCall(0x03803EE4);
            Funcs.FUN_037FF2B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803EE4))
                return;
            
            L3:
            Scheduler.Cycles += 8;
            // FUN_037FF2B0's R1:R0 result is passed on unchanged, with R3:R2 = 0:R7.
            ctx.R2 = ctx.R7;
            uint _r62 = ctx.R6;
            uint __op2_3 = 0;
            uint _r33 = unchecked(_r62 + __op2_3);
            ctx.N = (int)_r33 < 0;
            ctx.Z = _r33 == 0;
            ctx.C = _r33 < _r62;
            ctx.V = (int)((_r62 ^ _r33) & (__op2_3 ^ _r33)) < 0;
            ctx.R3 = _r33;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803EED;
            Recomp.PushActiveCall(0x03803EEC);
            Funcs.FUN_03803F10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803EEC))
                return;
            
            L4:
            Scheduler.Cycles += 14;
            // The 64-bit R3:R2 is compared with 0:0x32 by a subtract with borrow. For 0:0x31 the
            // low subtract borrows, the high part gives 0 - 0 - 1, C ends clear and the loop
            // repeats from L1. For 0:0x32, C stays set and the loop ends.
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R1 = 0;
            ctx.R0 = 0x32;
            uint _r34 = ctx.R2;
            uint _r01 = ctx.R0;
            uint _r021 = unchecked(_r34 - _r01);
            ctx.C = _r34 >= _r01;
            ctx.R0 = _r021;
            uint _r35 = ctx.R3;
            uint _r12 = ctx.R1;
            uint c = ((!ctx.C) ? 1U : 0U);
            uint _r036 = unchecked(_r35 - _r12 - c);
            ctx.N = (int)_r036 < 0;
            ctx.Z = _r036 == 0;
            ctx.C = _r35 >= (ulong)_r12 + c;
            ctx.V = (int)((_r35 ^ _r12) & (_r35 ^ _r036)) < 0;
            ctx.R3 = _r036;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto L1;
            }

            Scheduler.Cycles += 10;
            // R3 to R7 are popped first, then the saved R14 is popped into R3. R3 therefore leaves
            // holding the return address rather than its saved value.
            uint _r37 = ctx.R13;
            uint addr = _r37;
            uint _r38 = Memory.Read32(addr + 0);
            ctx.R3 = _r38;
            uint _r39 = Memory.Read32(addr + 4);
            ctx.R4 = _r39;
            uint _r310 = Memory.Read32(addr + 8);
            ctx.R5 = _r310;
            uint _r311 = Memory.Read32(addr + 12);
            ctx.R6 = _r311;
            uint _r312 = Memory.Read32(addr + 16);
            ctx.R7 = _r312;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5);
            ctx.R13 = (uint)(_r37 + 20);
            uint _r313 = ctx.R13;
            uint addr1 = _r313;
            uint _r314 = Memory.Read32(addr1);
            ctx.R3 = _r314;
            ctx.R13 = (uint)(_r313 + 4);
            uint _r315 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r315, (_r315 & 1U) != 0);
            // The popped address usually matches R14 from entry. A target of 0x03803ED4 re-enters
            // the loop, and any other address inside this routine raises JumpError. Anything else
            // goes through IndirectJump and then TailJump.
            if ((_r315 & ~1U) != __return)
            {
                if ((_r315 & ~1U) == 0x03803ED4)
                {
                    goto L1;
                }

                if ((uint)((_r315 & ~1U) - (uint)(0x03803EC6)) < (uint)(0x03803F00 - 0x03803EC6))
                {
                    throw Recomp.JumpError("FUN_03803EC4", 0x03803EFE, _r315);
                }

                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _r315);
                Recomp.TailJump(ctx, _lr, __return);
            }

            // CPSR bit 5 is the Thumb bit. It is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_r315 & 1U) << 5), 255);
        }
        }
    }
}
