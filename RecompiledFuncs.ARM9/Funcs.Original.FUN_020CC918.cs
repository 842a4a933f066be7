/*
 * Runs the guest routine at 0x020CC918 against the register file in ctx, keeping the scheduler
 * cycle count and call tracking in step. It saves R1–R7 and LR in a 32-byte stack frame, then
 * calls FUN_020CC6C8, FUN_020CBBF8, FUN_020CBFE4 when FUN_020CBBF8 returns zero, and FUN_020CBCF4.
 * The result of FUN_020CBCF4, kept in R6, decides whether FUN_020CC5E4 is also called, and it is
 * the value left in R0 on return. Each call is wrapped in PushActiveCall and PopActiveCall; if a
 * callee is unwinding, the routine either resumes at the label after that call or returns at once,
 * and a later pending resume jumps straight back to that label.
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
        public static void FUN_020CC918(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CC918U);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped LR against it to tell a normal return from a redirected one.
            var __ret_14 = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume enters the body at the label after the call that was in progress.
            // The prologue is skipped, so the frame pushed before that call is not pushed a second
            // time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CC92EU)) goto __resume_020CC92E;
                if (Recomp.TakePendingResume(0x020CC93AU)) goto __resume_020CC93A;
                if (Recomp.TakePendingResume(0x020CC944U)) goto __resume_020CC944;
                if (Recomp.TakePendingResume(0x020CC94AU)) goto __resume_020CC94A;
                if (Recomp.TakePendingResume(0x020CC976U)) goto __resume_020CC976;
                if (Recomp.TakePendingResume(0x020CC978U)) goto __resume_020CC978;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC900, 4, true) + CPUTiming.FetchCycles(0x020CC920, 7, true);
            Recomp.NoteBlock(ctx, 0x020CC918U);
            // Pending scheduler events run here once the cycle count reaches NextEvent, before
            // this routine changes any guest state.
            if ((Scheduler.Cycles >= Scheduler.NextEvent))
            {
                Recomp.HandleEvents(ctx, 0x020CC918U);
            }
            var __sp_2 = ctx.R13;
            // Frame layout: [sp] = R1 through [sp+28] = LR. The slots at sp, sp+4 and sp+8 are
            // later overwritten for the FUN_020CC5E4 call, so the epilogue gives R1–R3 those
            // values rather than the entry ones.
            var __sp0 = __sp_2 - 0x20;
            Memory.Write32(__sp0, ctx.R1);
            Memory.Write32(__sp0 + 4, ctx.R2);
            Memory.Write32(__sp0 + 8, ctx.R3);
            Memory.Write32(__sp0 + 12, ctx.R4);
            Memory.Write32(__sp0 + 16, ctx.R5);
            Memory.Write32(__sp0 + 20, ctx.R6);
            Memory.Write32(__sp0 + 24, ctx.R7);
            Memory.Write32(__sp0 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 8, true);
            ctx.R13 = __sp_2 - 0x20;
            // Incoming R0, R1 and R2 are kept in R5, R4 and R7 across the calls below, because
            // those calls may change R0–R3.
            ctx.R7 = ctx.R2;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC97C);
            ctx.R2 = 0x021AB728U;
            ctx.R1 = 0x12U;
            // R1 gets the sign-extended halfword at 0x021AB728 + 0x12 = 0x021AB73A.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R5 = ctx.R0;
            {
                // Adding zero moves the incoming R3 into R0. Only C and V are updated here, and
                // both end up false.
                var __rn_3 = ctx.R3;
                var __op2_4 = (uint)(unchecked((int)0x00000000));
                var __rd_7 = __rn_3 + __op2_4;
                ctx.C = __rd_7 < __rn_3;
                ctx.V = (int)((__rn_3 ^ __rd_7) & (__op2_4 ^ __rd_7)) < 0;
                ctx.R0 = __rd_7;
            }
            {
                // R2 = 4 with N and Z cleared. FUN_020CC6C8 therefore gets R0 = incoming R3, R1 =
                // that halfword and R2 = 4.
                var __v_8 = (uint)(unchecked((int)0x00000004));
                ctx.N = (Int32)__v_8 < 0;
                ctx.Z = (__v_8 == 0);
                ctx.R2 = __v_8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6C8, true);
            // Return address 0x020CC92F has bit 0 set, which marks a Thumb return to 0x020CC92E,
            // the resume label below.
            ctx.R14 = 0x020CC92FU;
            Recomp.PushActiveCall(0x020CC92EU);
            Funcs.FUN_020CC6C8(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame is not where it resumes, the routine returns
            // at once. The stack frame is left in place for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC92EU))
            {
                return;
            }
        __resume_020CC92E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC920, 6, true);
            ctx.R1 = 0x0000000AU;
            // The FUN_020CC6C8 result is stored at sp+8 and later copied to [sp] as a stack
            // argument for FUN_020CC5E4.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // R1 = signed halfword at incoming R0 + 10. FUN_020CBBF8 is then called with R0 =
            // incoming R1.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            {
                var __rn_11 = ctx.R4;
                var __op2_12 = (uint)(unchecked((int)0x00000000));
                var __rd_13 = __rn_11 + __op2_12;
                ctx.N = (Int32)__rd_13 < 0;
                ctx.Z = (__rd_13 == 0);
                ctx.C = __rd_13 < __rn_11;
                ctx.V = (int)((__rn_11 ^ __rd_13) & (__op2_12 ^ __rd_13)) < 0;
                ctx.R0 = __rd_13;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBBF8, true);
            ctx.R14 = 0x020CC93BU;
            Recomp.PushActiveCall(0x020CC93AU);
            Funcs.FUN_020CBBF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC93AU))
            {
                return;
            }
        __resume_020CC93A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC920, 2, true);
            {
                var __rn_15 = ctx.R0;
                var __op2_16 = (uint)(unchecked((int)0x00000000));
                var __rd_17 = __rn_15 - __op2_16;
                // This compares R0 with zero. A zero result from FUN_020CBBF8 leads to a call of
                // FUN_020CBFE4 with R0 = 0; any other value skips that call.
                ctx.Z = (__rd_17 == 0);
                ctx.C = __rn_15 >= __op2_16;
                ctx.V = (int)((__rn_15 ^ __op2_16) & (__rn_15 ^ __rd_17)) < 0;
            }
            if ((ctx.Z == false))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC944, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC920, 1, true) + CPUTiming.FetchCycles(0x020CC940, 2, true);
                {
                    var __v_18 = (uint)(unchecked((int)0x00000000));
                    ctx.N = (Int32)__v_18 < 0;
                    ctx.Z = (__v_18 == 0);
                    ctx.R0 = __v_18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBFE4, true);
                ctx.R14 = 0x020CC945U;
                Recomp.PushActiveCall(0x020CC944U);
                Funcs.FUN_020CBFE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC944U))
                {
                    return;
                }
            }
        __resume_020CC944:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC940, 3, true);
            {
                var __rn_19 = ctx.R5;
                var __op2_20 = (uint)(unchecked((int)0x00000000));
                var __rd_21 = __rn_19 + __op2_20;
                ctx.N = (Int32)__rd_21 < 0;
                ctx.Z = (__rd_21 == 0);
                ctx.C = __rd_21 < __rn_19;
                ctx.V = (int)((__rn_19 ^ __rd_21) & (__op2_20 ^ __rd_21)) < 0;
                ctx.R0 = __rd_21;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBCF4, true);
            ctx.R14 = 0x020CC94BU;
            Recomp.PushActiveCall(0x020CC94AU);
            // FUN_020CBCF4 receives incoming R0. Its result, copied to R6, is both this routine's
            // return value and the index used below.
            Funcs.FUN_020CBCF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC94AU))
            {
                return;
            }
        __resume_020CC94A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC940, 5, true);
            ctx.R6 = ctx.R0;
            ctx.R0 = 0x00000000U;
            ctx.R0 = (~ctx.R0);
            {
                var __rn_22 = ctx.R6;
                var __op2_23 = ctx.R0;
                var __rd_24 = __rn_22 - __op2_23;
                ctx.N = (Int32)__rd_24 < 0;
                ctx.Z = (__rd_24 == 0);
                ctx.C = __rn_22 >= __op2_23;
                ctx.V = (int)((__rn_22 ^ __op2_23) & (__rn_22 ^ __rd_24)) < 0;
            }
            // When R6 equals 0xFFFFFFFF, the FUN_020CC5E4 call is skipped. R0 already holds
            // 0xFFFFFFFF at that point, so the routine returns the same value as on the other
            // path.
            if ((ctx.Z == true))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC978, true);
                goto __resume_020CC978;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC940, 6, true) + CPUTiming.FetchCycles(0x020CC960, 11, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = (uint)(ctx.R4 << 16);
            Memory.Write32(ctx.R13, ctx.R0);
            // sp+32 is the first word above the 32-byte frame, the caller's first stack argument.
            // Its low 16 bits, sign-extended, go to [sp+4]; for example, 0x0001FFFE becomes
            // 0xFFFFFFFE.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R3 = (uint)(ctx.R7 << 16);
            ctx.R0 = (uint)(ctx.R0 << 16);
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0x00000018U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC980);
            ctx.R1 = 0x021AB91CU;
            {
                var __result_27 = ctx.R6 * ctx.R0;
                ctx.R0 = __result_27;
            }
            // R0 = 0x021AB91C + R6 * 24. For R6 = 2 this is 0x021AB91C + 0x30 = 0x021AB94C.
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                var __rn_29 = ctx.R5;
                var __op2_30 = (uint)(unchecked((int)0x00000000));
                var __rd_31 = __rn_29 + __op2_30;
                ctx.V = (int)((__rn_29 ^ __rd_31) & (__op2_30 ^ __rd_31)) < 0;
                ctx.R1 = __rd_31;
            }
            // R2 and R3 become the sign-extended low halves of incoming R1 and R2, and R1 is
            // incoming R0.
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            {
                var __v_32 = ((uint)((int)ctx.R3 >> 16));
                ctx.N = (Int32)__v_32 < 0;
                ctx.Z = (__v_32 == 0);
                ctx.C = (ctx.R3 & 0x8000U) != 0;
                ctx.R3 = __v_32;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC5E4, true);
            ctx.R14 = 0x020CC977U;
            Recomp.PushActiveCall(0x020CC976U);
            Funcs.FUN_020CC5E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC976U))
            {
                return;
            }
        __resume_020CC976:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC960, 1, true);
            {
                // Return value: R0 = R6.
                var __rn_33 = ctx.R6;
                var __op2_34 = (uint)(unchecked((int)0x00000000));
                var __rd_35 = __rn_33 + __op2_34;
                ctx.N = (Int32)__rd_35 < 0;
                ctx.Z = (__rd_35 == 0);
                ctx.C = __rd_35 < __rn_33;
                ctx.V = (int)((__rn_33 ^ __rd_35) & (__op2_34 ^ __rd_35)) < 0;
                ctx.R0 = __rd_35;
            }
        // The epilogue pops R1–R7 and LR and releases the 32-byte frame.
        __resume_020CC978:;
            uint __sp_36, __addr_37, __lr_38, __caller_39, __target_40;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CC960, 1, true);
                __sp_36 = ctx.R13;
                __addr_37 = __sp_36;
                ctx.R1 = Memory.Read32(__addr_37);
                ctx.R2 = Memory.Read32(__addr_37 + 4);
                ctx.R3 = Memory.Read32(__addr_37 + 8);
                ctx.R4 = Memory.Read32(__addr_37 + 12);
                ctx.R5 = Memory.Read32(__addr_37 + 16);
                ctx.R6 = Memory.Read32(__addr_37 + 20);
                ctx.R7 = Memory.Read32(__addr_37 + 24);
                __lr_38 = Memory.Read32(__addr_37 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_37, 8, false);
                ctx.R13 = __sp_36 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lr_38, (__lr_38 & 1U) != 0);
                // A popped LR equal to the caller's return address is a normal return.
                if ((__lr_38 & 0xFFFFFFFEU) == __ret_14) goto __ret;
                __target_40 = __lr_38 & 0xFFFFFFFEU;
                // A popped LR that points at 0x020CC944 resumes inside this routine. One that
                // points at this epilogue makes the loop pop again.
                if (__target_40 == 0x020CC944U) goto __resume_020CC944;
            } while (__target_40 == 0x020CC978U);
            // Any other target from 0x020CC91A up to 0x020CC91A + 106 = 0x020CC984 has no label
            // here, so it raises a jump error.
            if ((__lr_38 & 0xFFFFFFFEU) - 0x020CC91AU < 106)
            {
                throw Recomp.JumpError("FUN_020CC918", 0x020CC978U, __lr_38);
            }
            // Targets outside the routine go to IndirectJump. TailJump is then given the R14 value
            // read before that jump and the entry return address.
            __caller_39 = ctx.R14;
            Recomp.IndirectJump(ctx, __lr_38);
            Recomp.TailJump(ctx, __caller_39, __ret_14);
        // Bit 5 of the CPSR, the Thumb bit, is set from the low bit of the return address. All
        // other bits are kept.
        __ret:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((__lr_38 & 1U) << 5), 255);
        }
    }
}
