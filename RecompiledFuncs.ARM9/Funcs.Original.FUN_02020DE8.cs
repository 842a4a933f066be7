/*
 * Runs a Thumb routine that takes r1 as flag bits and passes r2 and r3 through to other routines;
 * it first calls FUN_020206F0 and returns 5 if that call yields zero. If bit 2 of r1 is set, it
 * reads the word at the returned pointer and, depending on bit 24, passes the word's low 24 bits
 * plus the saved r2 and r3 to FUN_02020FB8 or FUN_02020F74, returning 9 if that call gives zero.
 * If bit 2 is clear, it passes the word's low 24 bits to FUN_02020918 instead. A nonzero result
 * from either path is stored through the pointer found at the caller's stack pointer when that
 * pointer is nonzero, and the function returns 0. Registers r4–r6 and lr sit in a 16-byte frame
 * that each of the three exits reloads, and labels after each call let the resume machinery
 * re-enter mid-function.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and results travel in ctx registers (r0–r3 in, r0 out), and ctx.R14 holds
            /// the return address whose bit 0 marks Thumb state.
            /// </summary>
            public static void FUN_02020DE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02020DE8U);
            // The entry return address with its Thumb bit cleared; each exit compares the popped
            // address against it to tell a plain return from a jump elsewhere.
            uint ctx_r14_32 = ctx.R14 & 0xFFFFFFFEu;
            // On a pending resume, control jumps straight to the matching label after a call or
            // branch target, skipping the prologue and the event check.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020DF4U)) goto L02020DF4;
                if (Recomp.TakePendingResume(0x02020DFCU)) goto L02020DFC;
                if (Recomp.TakePendingResume(0x02020E18U)) goto L02020E18;
                if (Recomp.TakePendingResume(0x02020E1AU)) goto L02020E1A;
                if (Recomp.TakePendingResume(0x02020E26U)) goto L02020E26;
                if (Recomp.TakePendingResume(0x02020E2EU)) goto L02020E2E;
                if (Recomp.TakePendingResume(0x02020E38U)) goto L02020E38;
                if (Recomp.TakePendingResume(0x02020E40U)) goto L02020E40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020DE0U, 6, true);
            Recomp.NoteBlock(ctx, 0x02020DE8U);
            // Pending scheduler events are handled once, at entry, after the first fetch has been
            // charged.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02020DE8U);
            }
            // Emulates push {r4-r6, lr}: the lowest register goes to the lowest address, so the
            // frame at the new sp holds r4, r5, r6 and lr in that order.
            uint ctx_r13_1 = ctx.R13;
            uint tmp_5 = ctx_r13_1 - 16u;
            Memory.Write32(tmp_5, ctx.R4);
            Memory.Write32(tmp_5 + 4u, ctx.R5);
            Memory.Write32(tmp_5 + 8u, ctx.R6);
            Memory.Write32(tmp_5 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_5, 4, true);
            ctx.R13 = ctx_r13_1 - 16u;
            // r5 keeps the incoming r1 (the flag bits tested at 0x02020DFC), and r4 and r6 keep r2
            // and r3 so they survive the call.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            uint tmp_0 = ctx.R3;
            uint tmp_1 = 0u;
            // Adding zero copies r3 the way a flag-setting move does: N and Z follow r3, while C
            // and V always come out false because tmp_2 equals tmp_0.
            uint tmp_2 = tmp_0 + tmp_1;
            ctx.N = (int)tmp_2 < 0;
            ctx.Z = tmp_2 == 0u;
            ctx.C = tmp_2 < tmp_0;
            ctx.V = (int)((tmp_0 ^ tmp_2) & (tmp_1 ^ tmp_2)) < 0;
            ctx.R6 = tmp_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020206F0U, true);
            // Bit 0 of 0x02020DF5 marks a Thumb return; PushActiveCall records 0x02020DF4 as the
            // resume point for this call.
            ctx.R14 = 0x02020DF5U;
            Recomp.PushActiveCall(0x02020DF4U);
            Funcs.FUN_020206F0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not its target, the method leaves at
            // once without restoring the saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020DF4U))
            {
                return;
            }
            L02020DF4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020DE0U, 2, true);
            uint tmp_34 = ctx.R0;
            uint tmp_35 = 0u;
            uint tmp_36 = tmp_34 - tmp_35;
            ctx.Z = tmp_36 == 0u;
            ctx.C = tmp_34 >= tmp_35;
            ctx.V = (int)((tmp_34 ^ tmp_35) & (tmp_34 ^ tmp_36)) < 0;
            // A nonzero result from FUN_020206F0 continues at 0x02020DFC; zero falls through to
            // the exit that returns 5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020DFCU, true);
                goto L02020DFC;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020DE0U, 2, true);
            uint tmp_27 = 5u;
            ctx.N = (int)tmp_27 < 0;
            ctx.Z = tmp_27 == 0u;
            ctx.R0 = tmp_27;
            uint ctx_r13_2 = ctx.R13;
            uint tmp_28 = ctx_r13_2;
            ctx.R4 = Memory.Read32(tmp_28);
            ctx.R5 = Memory.Read32(tmp_28 + 4u);
            ctx.R6 = Memory.Read32(tmp_28 + 8u);
            uint tmp_18 = Memory.Read32(tmp_28 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_28, 4, false);
            ctx.R13 = ctx_r13_2 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_18, (tmp_18 & 1u) != 0u);
            // A popped address equal to the entry link register means an ordinary return; any
            // other address is handled as a jump, first to known local labels.
            if ((tmp_18 & 0xFFFFFFFEu) != ctx_r14_32)
            {
                switch (tmp_18 & 0xFFFFFFFEu)
                {
                    case 0x02020DFCU:
                        goto L02020DFC;
                    case 0x02020E1AU:
                        goto L02020E1A;
                    case 0x02020E26U:
                        goto L02020E26;
                    case 0x02020E2EU:
                        goto L02020E2E;
                    case 0x02020E38U:
                        goto L02020E38;
                    case 0x02020E40U:
                        goto L02020E40;
                }
                // The unsigned subtraction folds a two-sided range check into one test, because an
                // address below 0x02020DEA wraps to a huge value. For example, 0x02020E10 −
                // 0x02020DEA = 0x26 < 0x5A, so that address throws JumpError, since it lies inside
                // this routine but matches no label.
                if ((tmp_18 & 0xFFFFFFFEu) - 0x02020DEAu < 0x5A)
                {
                    throw Recomp.JumpError("FUN_02020DE8", 0x02020DFAU, tmp_18);
                }
                // Any other target runs through IndirectJump, and TailJump then continues from the
                // saved lr against the entry return address.
                uint NextPC = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_18);
                Recomp.TailJump(ctx, NextPC, ctx_r14_32);
            }
            // Bit 5 of CPSR (Thumb state) is set from bit 0 of the return address before returning.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp_18 & 1u) << 5, 0xFF);
            return;
            L02020DFC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020DE0U, 2, true) + CPUTiming.FetchCycles(0x02020E00U, 1, true);
            // This tests bit 2 of the incoming r1 (held in r5); when it is clear, control takes
            // the FUN_02020918 path at 0x02020E2E.
            ctx.R1 = 4u;
            uint tmp_7 = ctx.R1 & ctx.R5;
            ctx.Z = tmp_7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E2EU, true);
                goto L02020E2E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E00U, 5, true);
            // Here r0 still holds the pointer returned by FUN_020206F0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 1u;
            // Bit 24 of the loaded word picks the callee: set selects FUN_02020FB8 and clear
            // selects FUN_02020F74. For example, 0x01ABCDEF gives r2 = 0x01, so FUN_02020FB8 is
            // called with r0 = 0x00ABCDEF.
            ctx.R2 = ctx.R1 >> 24;
            uint tmp_9 = ctx.R0 & ctx.R2;
            ctx.Z = tmp_9 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E1AU, true);
                goto L02020E1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E00U, 6, true);
            // Shifting left and then right by 8 clears the top byte, leaving the low 24 bits as
            // the first argument; r1 and r2 receive the original r2 and r3.
            ctx.R0 = ctx.R1 << 8;
            ctx.R0 = ctx.R0 >> 8;
            ctx.R1 = ctx.R4;
            uint tmp_12 = ctx.R6;
            uint tmp_13 = 0u;
            uint tmp_14 = tmp_12 + tmp_13;
            ctx.N = (int)tmp_14 < 0;
            ctx.Z = tmp_14 == 0u;
            ctx.C = tmp_14 < tmp_12;
            ctx.V = (int)((tmp_12 ^ tmp_14) & (tmp_13 ^ tmp_14)) < 0;
            ctx.R2 = tmp_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020FB8U, true);
            ctx.R14 = 0x02020E19U;
            Recomp.PushActiveCall(0x02020E18U);
            Funcs.FUN_02020FB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E18U))
            {
                return;
            }
            L02020E18:;
            // After FUN_02020FB8 returns, control joins the shared zero check at 0x02020E26.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E00U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E26U, true);
            goto L02020E26;
            L02020E1A:;
            // This sets up the same arguments as the bit-24 branch and is reached with r1 still
            // holding the loaded word.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E00U, 3, true) + CPUTiming.FetchCycles(0x02020E20U, 3, true);
            ctx.R0 = ctx.R1 << 8;
            ctx.R0 = ctx.R0 >> 8;
            ctx.R1 = ctx.R4;
            uint tmp_15 = ctx.R6;
            uint tmp_16 = 0u;
            uint tmp_17 = tmp_15 + tmp_16;
            ctx.N = (int)tmp_17 < 0;
            ctx.Z = tmp_17 == 0u;
            ctx.C = tmp_17 < tmp_15;
            ctx.V = (int)((tmp_15 ^ tmp_17) & (tmp_16 ^ tmp_17)) < 0;
            ctx.R2 = tmp_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F74U, true);
            ctx.R14 = 0x02020E27U;
            Recomp.PushActiveCall(0x02020E26U);
            Funcs.FUN_02020F74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E26U))
            {
                return;
            }
            L02020E26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E20U, 2, true);
            uint tmp_20 = ctx.R0;
            uint tmp_21 = 0u;
            uint tmp_22 = tmp_20 - tmp_21;
            ctx.Z = tmp_22 == 0u;
            ctx.C = tmp_20 >= tmp_21;
            ctx.V = (int)((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) < 0;
            // A nonzero result goes on to the store step at 0x02020E38; zero returns 9.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E38U, true);
                goto L02020E38;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E20U, 2, true);
            uint tmp_23 = 9u;
            ctx.N = (int)tmp_23 < 0;
            ctx.Z = tmp_23 == 0u;
            ctx.R0 = tmp_23;
            uint ctx_r13_3 = ctx.R13;
            uint tmp_24 = ctx_r13_3;
            ctx.R4 = Memory.Read32(tmp_24);
            ctx.R5 = Memory.Read32(tmp_24 + 4u);
            ctx.R6 = Memory.Read32(tmp_24 + 8u);
            uint tmp_19 = Memory.Read32(tmp_24 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_24, 4, false);
            ctx.R13 = ctx_r13_3 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_19, (tmp_19 & 1u) != 0u);
            if ((tmp_19 & 0xFFFFFFFEu) != ctx_r14_32)
            {
                switch (tmp_19 & 0xFFFFFFFEu)
                {
                    case 0x02020DFCU:
                        goto L02020DFC;
                    case 0x02020E1AU:
                        goto L02020E1A;
                    case 0x02020E26U:
                        goto L02020E26;
                    case 0x02020E2EU:
                        goto L02020E2E;
                    case 0x02020E38U:
                        goto L02020E38;
                    case 0x02020E40U:
                        goto L02020E40;
                }
                if ((tmp_19 & 0xFFFFFFFEu) - 0x02020DEAu < 0x5A)
                {
                    // This second exit reports its own address, 0x02020E2C, when an in-range
                    // target matches no label.
                    throw Recomp.JumpError("FUN_02020DE8", 0x02020E2CU, tmp_19);
                }
                uint NextPC_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_19);
                Recomp.TailJump(ctx, NextPC_1, ctx_r14_32);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp_19 & 1u) << 5, 0xFF);
            return;
            L02020E2E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E20U, 5, true);
            // On this path r0 is the FUN_020206F0 result, and the word it points to is cut to its
            // low 24 bits.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 << 8;
            uint tmp_25 = ctx.R0 >> 8;
            ctx.N = (int)tmp_25 < 0;
            ctx.Z = tmp_25 == 0u;
            // Carry takes bit 7 of the shifted value, which is the last bit the right shift by 8
            // pushes out.
            ctx.C = ((ctx.R0 & 0x00000080u) != 0u);
            ctx.R0 = tmp_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918U, true);
            ctx.R14 = 0x02020E39U;
            Recomp.PushActiveCall(0x02020E38U);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E38U))
            {
                return;
            }
            L02020E38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E20U, 3, true);
            // sp still points at the saved frame, so sp+16 is the caller's stack pointer at entry.
            // The word there is used as an output pointer, and a zero pointer skips the store.
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            uint tmp_3 = ctx.R1;
            uint tmp_4 = 0u;
            uint tmp_6 = tmp_3 - tmp_4;
            ctx.Z = tmp_6 == 0u;
            ctx.C = tmp_3 >= tmp_4;
            ctx.V = (int)((tmp_3 ^ tmp_4) & (tmp_3 ^ tmp_6)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E40U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E20U, 1, true);
                // Stores the callee's r0 result through that pointer.
                Memory.Write32(ctx.R1, ctx.R0);
            }
            L02020E40:;
            // Both the store path and the zero-pointer path end here and return 0.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E40U, 2, true);
            uint tmp_30 = 0u;
            ctx.N = (int)tmp_30 < 0;
            ctx.Z = tmp_30 == 0u;
            ctx.R0 = tmp_30;
            uint ctx_r13_4 = ctx.R13;
            uint tmp_31 = ctx_r13_4;
            ctx.R4 = Memory.Read32(tmp_31);
            ctx.R5 = Memory.Read32(tmp_31 + 4u);
            ctx.R6 = Memory.Read32(tmp_31 + 8u);
            uint tmp_29 = Memory.Read32(tmp_31 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_31, 4, false);
            ctx.R13 = ctx_r13_4 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_29, (tmp_29 & 1u) != 0u);
            if ((tmp_29 & 0xFFFFFFFEu) != ctx_r14_32)
            {
                switch (tmp_29 & 0xFFFFFFFEu)
                {
                    case 0x02020DFCU:
                        goto L02020DFC;
                    case 0x02020E1AU:
                        goto L02020E1A;
                    case 0x02020E26U:
                        goto L02020E26;
                    case 0x02020E2EU:
                        goto L02020E2E;
                    case 0x02020E38U:
                        goto L02020E38;
                    case 0x02020E40U:
                        goto L02020E40;
                }
                if ((tmp_29 & 0xFFFFFFFEu) - 0x02020DEAu < 0x5A)
                {
                    // This third exit repeats the range check, reporting 0x02020E42 to JumpError.
                    throw Recomp.JumpError("FUN_02020DE8", 0x02020E42U, tmp_29);
                }
                uint NextPC_2 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_29);
                Recomp.TailJump(ctx, NextPC_2, ctx_r14_32);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp_29 & 1u) << 5, 0xFF);
            }
        }
    }
}
