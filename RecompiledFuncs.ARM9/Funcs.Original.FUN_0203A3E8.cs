/*
 * Copies a nine-word table from 0x20FBA44 onto the stack, zeroes the slot chosen by FUN_02032D04,
 * and passes the table to FUN_0205CA40. That call's result goes, together with the argument, to
 * FUN_020A4490, and the routine returns 1 in R0. The argument and the result of FUN_020A532C are
 * each stored twice in the first 16 bytes of a 52-byte frame, which is the block FUN_02032D04
 * receives with R1 = 0. The copied table fills the remaining 36 bytes, and each block charges its
 * cycles to Scheduler.Cycles.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
#pragma warning restore 219
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and returns 1 in ctx.R0, restoring R3, R4 and SP from the
        /// emulated stack.
        /// </summary>
        public static void FUN_0203A3E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203A3E8);

            // Return address with the Thumb bit cleared, compared against the popped PC at exit.
            var savedLR = (uint)(ctx.R14 & ~1u);

            // A pending resume re-enters at the label for the address TakePendingResume accepts.
            // Besides call sites, 0x203A400 is the copy loop head and 0x203A41A is the branch
            // target after the clamp.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203A3F2))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x203A400))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x203A414))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x203A41A))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(0x203A428))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(0x203A430))
                {
                    goto L5;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3E0, 5, true);
            Recomp.NoteBlock(ctx, 0x203A3E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203A3E8);

            // PUSH {r3-r4, lr}
            {
                // Saves R3, R4 and LR in 12 bytes; the SUB then reserves 52 bytes, made up of a
                // 16-byte header and a 36-byte table at sp+16.
                var sp = ctx.R13;
                var newSP = sp - 12;
                var base_ = (uint)newSP;
                Memory.Write32(base_, ctx.R3);
                Memory.Write32(base_ + 4, ctx.R4);
                Memory.Write32(base_ + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 3, true);
                ctx.R13 = newSP;
            }
            // SUB sp, sp, #0x34
            ctx.R13 -= 52;

            // ADDS r4, r0, #0
            {
                var op1 = ctx.R0;
                var op2 = 0u;
                var result = (uint)(op1 + op2);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R4 = result;
            }
            // BL FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            // Return address with bit 0 set for Thumb; an unwind aimed at another call site makes
            // the method return right after the call.
            ctx.R14 = 0x203A3F3;
            Recomp.PushActiveCall(0x203A3F2);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A3F2))
                return;
        // [sp] and [sp+8] get FUN_020A532C's result and [sp+4] and [sp+12] get the argument;
        // [sp+4] is read back at L4. R4 is the copy source, R3 the destination sp+16, and R2 the
        // number of 8-byte copies.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3E0, 7, true);

            // STR r4, [sp, #0xc]
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R4);
            // STR r4, [sp, #0x4]
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203A438);
            // LDR r4, =0x20FBA44
            ctx.R4 = 34585156;
            // STR r0, [sp, #0x8]
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
            // STR r0, [sp]
            Memory.Write32((uint)ctx.R13, ctx.R0);
            // ADDS r3, sp, #0x10
            ctx.R3 = ctx.R13 + 16;
            // MOVS r2, #0x4
            ctx.R2 = 4;
        // Each pass moves 8 bytes, and the LDMIA/STMIA writeback advances R4 and R3 by 8. Four
        // passes copy 32 bytes, and one more word after the loop makes 36 bytes at sp+16..sp+51,
        // exactly filling the frame.
        L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203A400, 4, true);
            Recomp.NoteBlock(ctx, 0x203A400);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203A400);

            // LDMIA r4!, {r0, r1}
            {
                var addr = ctx.R4;
                ctx.R0 = Memory.Read32(addr);
                ctx.R1 = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R4 = addr + 8;
            }
            // STMIA r3!, {r0, r1}
            {
                var addr = ctx.R3;
                Memory.Write32(addr, ctx.R0);
                Memory.Write32(addr + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R3 = addr + 8;
            }
            // SUBS r2, r2, #0x1
            {
                var op1 = ctx.R2;
                var op2 = 1u;
                var result = (uint)(op1 - op2);
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = ((int)((op1 ^ op2) & (op1 ^ result))) < 0;
                ctx.R2 = result;
            }
            // BNE 0x203A400
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A400, true);
                goto L1;
            }
            else
            {
                // R4 and R3 now point 32 bytes past their starts, so this copies the ninth word.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A400, 6, true);

                // LDR r0, [r4]
                ctx.R0 = Loads.Word(ctx.R4);
                // MOVS r1, #0x0
                {
                    var result = 0u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R1 = result;
                }
                // STR r0, [r3]
                Memory.Write32(ctx.R3, ctx.R0);
                // MOV r0, sp
                ctx.R0 = ctx.R13;
                // BL FUN_02032D04
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
                ctx.R14 = 0x203A415;
                Recomp.PushActiveCall(0x203A414);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A414))
                    return;
            }
        // A signed compare clamps the query result to at most 8 so it can index the nine-word
        // table: 12 becomes 8 and 5 stays 5.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A400, 2, true);

            // CMP r0, #0x8
            {
                var op1 = ctx.R0;
                var result = (uint)(op1 - 8u);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = ((int)((op1 ^ 8u) & (op1 ^ result))) < 0;
            }
            // BLE 0x203A41A
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A41A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A400, 1, true);

                // MOVS r0, #0x8
                ctx.R0 = 8;
            }
        // Zeroes table word R0 by adding index × 4 to sp+16; for example, index 8 clears sp+48,
        // the last word. FUN_0205CA40 then gets the table in R0 and 1 in R1.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A400, 3, true) + CPUTiming.FetchCycles(0x203A420, 4, true);

            // LSLS r1, r0, #0x2
            {
                var value = ctx.R0;
                var shift = 2u;
                // Carry is the last bit shifted out, which for a shift of 2 is bit 30 of the
                // value.
                ctx.C = (value & (1u << (int)(32 - shift))) != 0;
                ctx.R1 = value << (int)shift;
            }
            // MOVS r2, #0x0
            ctx.R2 = 0;
            // ADD r0, sp, #0x10
            ctx.R0 = ctx.R13 + 16;
            // STR r2, [r0, r1]
            Memory.Write32((uint)(ctx.R0 + ctx.R1), ctx.R2);
            // MOVS r1, #0x1
            {
                var result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // BL FUN_0205CA40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205CA40, true);
            ctx.R14 = 0x203A429;
            Recomp.PushActiveCall(0x203A428);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A428))
                return;
        // FUN_0205CA40's result moves to R1, and the argument saved at [sp+4] becomes R0 for
        // FUN_020A4490.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A420, 4, true);

            // ADDS r1, r0, #0
            {
                var op1 = ctx.R0;
                var op2 = 0u;
                var result = (uint)(op1 + op2);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R1 = result;
            }
            // LDR r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // BL 0x20A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490, true);
            ctx.R14 = 0x203A431;
            Recomp.PushActiveCall(0x203A430);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A430))
                return;
        // Sets the return value 1, then releases the 52-byte frame before popping R3, R4 and the
        // return address.
        L5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203A420, 3, true);

            // MOVS r0, #0x1
            {
                var result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // ADD sp, #0x34
            ctx.R13 += 52;

            // POP {r3-r4, pc}
            var popSP = (uint)ctx.R13;
            ctx.R3 = Memory.Read32(popSP + 0);
            ctx.R4 = Memory.Read32(popSP + 4);
            var pcTarget = Memory.Read32(popSP + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popSP, 3, false);
            ctx.R13 = popSP + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(pcTarget, (pcTarget & 1) != 0);
            // The popped PC normally equals the saved return address, so control falls to the CPSR
            // update. Otherwise a label in this routine is taken, or a non-label address in
            // 0x203A3EA..0x203A43B throws JumpError. Anything else goes through IndirectJump and
            // TailJump.
            if ((pcTarget & ~1u) != savedLR)
            {
                switch (pcTarget & ~1u)
                {
                        case 0x203A400:
                            goto L1;
                        case 0x203A41A:
                            goto L3;
                }
                if ((pcTarget & ~1u) - 0x203A3EAu < 82u)
                    throw Recomp.JumpError("FUN_0203A3E8", 0x203A434, pcTarget);
                var __retargetSavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, pcTarget);
                Recomp.TailJump(ctx, __retargetSavedLR, savedLR);
            }

            // POP finished
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcTarget & 1) << 5), 0xFF);
        }
    }
}
