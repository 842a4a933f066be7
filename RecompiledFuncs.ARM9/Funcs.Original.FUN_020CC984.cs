/*
 * Runs the guest routine at 0x020CC984 on the registers in ctx. It builds a 40-byte frame, made of
 * pushed R3–R7 and LR plus 16 more bytes, and calls FUN_020CC6C8 and FUN_020CBBF8, and
 * FUN_020CBFE4 when FUN_020CBBF8 returns zero. It then works on the address 0x021AB91C + incoming
 * R1 * 24: it calls FUN_0201F8D0 on it with R1 = 0, sets bit 0 of its halfword at offset 20, calls
 * FUN_020CBD78, sets bit 1, and finally calls FUN_020CC5E4. Incoming R1 is returned in R0. Calls
 * are tracked and resumable in the same way as in the routine at 0x020CC918.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CC984(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CC984U);
            // This is the caller's return address without the Thumb bit. It is used at exit to
            // recognise a normal return.
            var __ret_14 = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume jumps to the label after the interrupted call, skipping the
            // prologue and the frame it would push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CC99EU)) goto __resume_020CC99E;
                if (Recomp.TakePendingResume(0x020CC9AAU)) goto __resume_020CC9AA;
                if (Recomp.TakePendingResume(0x020CC9B4U)) goto __resume_020CC9B4;
                if (Recomp.TakePendingResume(0x020CC9C4U)) goto __resume_020CC9C4;
                if (Recomp.TakePendingResume(0x020CC9D6U)) goto __resume_020CC9D6;
                if (Recomp.TakePendingResume(0x020CC9FCU)) goto __resume_020CC9FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC980, 13, true);
            Recomp.NoteBlock(ctx, 0x020CC984U);
            if ((Scheduler.Cycles >= Scheduler.NextEvent))
            {
                Recomp.HandleEvents(ctx, 0x020CC984U);
            }
            var __sp_2 = ctx.R13;
            var __sp0 = __sp_2 - 0x18;
            Memory.Write32(__sp0, ctx.R3);
            Memory.Write32(__sp0 + 4, ctx.R4);
            Memory.Write32(__sp0 + 8, ctx.R5);
            Memory.Write32(__sp0 + 12, ctx.R6);
            Memory.Write32(__sp0 + 16, ctx.R7);
            Memory.Write32(__sp0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 6, true);
            // The frame is 24 bytes of saved registers plus 16 bytes of locals. [sp] and [sp+4]
            // hold stack arguments for FUN_020CC5E4, [sp+8] holds incoming R3 and [sp+12] the
            // FUN_020CC6C8 result. Saved R3 sits at sp+16 and LR at sp+36.
            ctx.R13 = __sp_2 - 0x18;
            ctx.R13 = ctx.R13 - 0x10;
            // Incoming R0, R1 and R2 are kept in R5, R6 and R7 across the calls below.
            ctx.R7 = ctx.R2;
            ctx.R6 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCA04);
            ctx.R2 = 0x021AB728U;
            ctx.R1 = 0x12U;
            // R1 = sign-extended halfword at 0x021AB728 + 0x12 = 0x021AB73A.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            {
                var __rn_3 = ctx.R0;
                var __op2_4 = (uint)(unchecked((int)0x00000000));
                var __rd_7 = __rn_3 + __op2_4;
                ctx.C = __rd_7 < __rn_3;
                ctx.V = (int)((__rn_3 ^ __rd_7) & (__op2_4 ^ __rd_7)) < 0;
                ctx.R5 = __rd_7;
                // sp+40 lies just above the 40-byte frame, so R0 gets the caller's first stack
                // argument. FUN_020CC6C8 is then called with it, the halfword and R2 = 4.
                ctx.R0 = Loads.Word(ctx.R13 + 40);
            }
            {
                var __v_8 = (uint)(unchecked((int)0x00000004));
                ctx.N = (Int32)__v_8 < 0;
                ctx.Z = (__v_8 == 0);
                ctx.R2 = __v_8;
            }
            // Incoming R3 is kept at sp+8 because R3 is not preserved across the calls.
            Memory.Write32(ctx.R13 + 8, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6C8, true);
            ctx.R14 = 0x020CC99FU;
            Recomp.PushActiveCall(0x020CC99EU);
            Funcs.FUN_020CC6C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC99EU))
            {
                return;
            }
        __resume_020CC99E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC980, 1, true) + CPUTiming.FetchCycles(0x020CC9A0, 5, true);
            ctx.R1 = 0x0000000AU;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // R1 = signed halfword at incoming R0 + 10, and R0 = incoming R2 for FUN_020CBBF8.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            {
                var __rn_11 = ctx.R7;
                var __op2_12 = (uint)(unchecked((int)0x00000000));
                var __rd_13 = __rn_11 + __op2_12;
                ctx.N = (Int32)__rd_13 < 0;
                ctx.Z = (__rd_13 == 0);
                ctx.C = __rd_13 < __rn_11;
                ctx.V = (int)((__rn_11 ^ __rd_13) & (__op2_12 ^ __rd_13)) < 0;
                ctx.R0 = __rd_13;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBBF8, true);
            ctx.R14 = 0x020CC9ABU;
            Recomp.PushActiveCall(0x020CC9AAU);
            Funcs.FUN_020CBBF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC9AAU))
            {
                return;
            }
        __resume_020CC9AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC9A0, 2, true);
            {
                var __rn_15 = ctx.R0;
                var __op2_16 = (uint)(unchecked((int)0x00000000));
                var __rd_17 = __rn_15 - __op2_16;
                // Z is set when FUN_020CBBF8 returned zero. Only then is FUN_020CBFE4 called, with
                // R0 = 0.
                ctx.Z = (__rd_17 == 0);
                ctx.C = __rn_15 >= __op2_16;
                ctx.V = (int)((__rn_15 ^ __op2_16) & (__rn_15 ^ __rd_17)) < 0;
            }
            if ((ctx.Z == false))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC9B4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC9A0, 3, true);
                {
                    var __v_18 = (uint)(unchecked((int)0x00000000));
                    ctx.N = (Int32)__v_18 < 0;
                    ctx.Z = (__v_18 == 0);
                    ctx.R0 = __v_18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBFE4, true);
                ctx.R14 = 0x020CC9B5U;
                Recomp.PushActiveCall(0x020CC9B4U);
                Funcs.FUN_020CBFE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC9B4U))
                {
                    return;
                }
            }
        __resume_020CC9B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC9A0, 6, true) + CPUTiming.FetchCycles(0x020CC9C0, 2, true);
            ctx.R0 = 0x00000018U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCA08);
            ctx.R1 = 0x021AB91CU;
            {
                var __result_21 = ctx.R6 * ctx.R0;
                ctx.R0 = __result_21;
            }
            // R4 = 0x021AB91C + incoming R1 * 24; for example, R1 = 3 gives 0x021AB91C + 0x48 =
            // 0x021AB964. R4 keeps this address across all the calls that follow.
            ctx.R4 = ctx.R1 + ctx.R0;
            {
                var __rn_23 = ctx.R4;
                var __op2_24 = (uint)(unchecked((int)0x00000000));
                var __rd_27 = __rn_23 + __op2_24;
                ctx.C = __rd_27 < __rn_23;
                ctx.V = (int)((__rn_23 ^ __rd_27) & (__op2_24 ^ __rd_27)) < 0;
                ctx.R0 = __rd_27;
            }
            {
                var __v_28 = (uint)(unchecked((int)0x00000000));
                ctx.N = (Int32)__v_28 < 0;
                ctx.Z = (__v_28 == 0);
                // FUN_0201F8D0 is called with R0 = R4 and R1 = 0.
                ctx.R1 = __v_28;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8D0, true);
            ctx.R14 = 0x020CC9C5U;
            Recomp.PushActiveCall(0x020CC9C4U);
            Funcs.FUN_0201F8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC9C4U))
            {
                return;
            }
        __resume_020CC9C4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC9C0, 9, true);
            // Clearing bit 0 and then OR-ing in 1 leaves the halfword at R4+20 with bit 0 set and
            // its other bits unchanged; for example, 0x0004 becomes 0x0005.
            ctx.R1 = (uint)Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = (uint)0x00000001U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = (uint)0x00000001U;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 20, (ushort)(ctx.R0));
            {
                var __rn_29 = ctx.R4;
                var __op2_30 = (uint)(unchecked((int)0x00000000));
                var __rd_31 = __rn_29 + __op2_30;
                ctx.N = (Int32)__rd_31 < 0;
                ctx.Z = (__rd_31 == 0);
                ctx.C = __rd_31 < __rn_29;
                ctx.V = (int)((__rn_29 ^ __rd_31) & (__op2_30 ^ __rd_31)) < 0;
                ctx.R0 = __rd_31;
            }
            // FUN_020CBD78 receives R4 in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBD78, true);
            ctx.R14 = 0x020CC9D7U;
            Recomp.PushActiveCall(0x020CC9D6U);
            Funcs.FUN_020CBD78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC9D6U))
            {
                return;
            }
        __resume_020CC9D6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC9C0, 5, true) + CPUTiming.FetchCycles(0x020CC9E0, 14, true);
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = (uint)(ctx.R7 << 16);
            ctx.R3 = (uint)(ctx.R3 << 16);
            // The halfword at R4+20 is read again after FUN_020CBD78 and bit 1 is ORed in, so any
            // change the callee made to it is kept.
            ctx.R1 = (uint)Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = (uint)0x00000002U;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 20, (ushort)(ctx.R0));
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R5;
            Memory.Write32(ctx.R13, ctx.R0);
            // sp+44 is the caller's second stack argument. Its low 16 bits, sign-extended, go to
            // [sp+4], while [sp] gets the FUN_020CC6C8 result.
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R3 = (uint)((int)ctx.R3 >> 16);
            ctx.R0 = (uint)(ctx.R0 << 16);
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // FUN_020CC5E4 gets R0 = R4 and R1 = incoming R0. R2 and R3 are the sign-extended
                // low halves of incoming R2 and R3.
                var __rn_32 = ctx.R4;
                var __op2_33 = (uint)(unchecked((int)0x00000000));
                var __rd_34 = __rn_32 + __op2_33;
                ctx.N = (Int32)__rd_34 < 0;
                ctx.Z = (__rd_34 == 0);
                ctx.C = __rd_34 < __rn_32;
                ctx.V = (int)((__rn_32 ^ __rd_34) & (__op2_33 ^ __rd_34)) < 0;
                ctx.R0 = __rd_34;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC5E4, true);
            ctx.R14 = 0x020CC9FDU;
            Recomp.PushActiveCall(0x020CC9FCU);
            Funcs.FUN_020CC5E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC9FCU))
            {
                return;
            }
        __resume_020CC9FC:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CC9E0, 2, true) + CPUTiming.FetchCycles(0x020CCA00, 1, true);
            {
                // The routine returns incoming R1 in R0.
                var __rn_35 = ctx.R6;
                var __op2_36 = (uint)(unchecked((int)0x00000000));
                var __rd_37 = __rn_35 + __op2_36;
                ctx.N = (Int32)__rd_37 < 0;
                ctx.Z = (__rd_37 == 0);
                ctx.C = __rd_37 < __rn_35;
                ctx.V = (int)((__rn_35 ^ __rd_37) & (__op2_36 ^ __rd_37)) < 0;
                ctx.R0 = __rd_37;
            }
            // The 16 local bytes are dropped first, then R3–R7 and LR are popped from the
            // remaining 24 bytes.
            ctx.R13 = ctx.R13 + 0x10;
            var __sp_38 = ctx.R13;
            var __tmp_39 = __sp_38;
            ctx.R3 = Memory.Read32(__tmp_39);
            ctx.R4 = Memory.Read32(__tmp_39 + 4);
            ctx.R5 = Memory.Read32(__tmp_39 + 8);
            ctx.R6 = Memory.Read32(__tmp_39 + 12);
            ctx.R7 = Memory.Read32(__tmp_39 + 16);
            var __lr_40 = Memory.Read32(__tmp_39 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp_39, 6, false);
            ctx.R13 = __sp_38 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lr_40, (__lr_40 & 1U) != 0);
            // A popped LR other than the caller's return address is handled here. 0x020CC9B4
            // resumes inside the routine, and other targets from 0x020CC986 up to 0x020CC986 + 134
            // = 0x020CCA0C raise a jump error. All remaining targets go through IndirectJump and
            // TailJump.
            if ((__lr_40 & 0xFFFFFFFEU) != __ret_14)
            {
                if ((__lr_40 & 0xFFFFFFFEU) == 0x020CC9B4U) goto __resume_020CC9B4;
                if ((__lr_40 & 0xFFFFFFFEU) - 0x020CC986U < 134)
                {
                    throw Recomp.JumpError("FUN_020CC984", 0x020CCA00U, __lr_40);
                }
                var __caller_41 = ctx.R14;
                Recomp.IndirectJump(ctx, __lr_40);
                Recomp.TailJump(ctx, __caller_41, __ret_14);
            }
            // Bit 5 of the CPSR is set from the low bit of the return address, and the other bits
            // are left as they are.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((__lr_40 & 1U) << 5), 255);
        }
    }
}
