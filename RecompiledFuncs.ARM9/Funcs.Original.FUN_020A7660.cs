/*
 * Runs a Thumb routine that keeps its R0 argument in R5 and passes it to every callee. It takes a
 * value from FUN_020A532C, and when that value is above 1 it has FUN_020A5134 fill two words of
 * its stack frame (and FUN_020A5080 a third when the value is above 2). It then checks
 * FUN_020A51B0's result against the third word before calling FUN_0200FFC8 and FUN_020A4490,
 * returning 1 on that path and 0 when a later check fails. Early failures call FUN_020A5B64
 * instead. Each call is bracketed by PushActiveCall/PopActiveCall; an unwind ends the method
 * unless TryResumeAt claims that call site, and a later re-entry with a pending resume jumps
 * straight back to the label after it.
 */
using System;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The argument arrives in R0 and the result leaves in R0. R14 holds the caller's return
        /// address, with bit 0 marking Thumb, and each of the three exit sequences compares the
        /// popped address against returnPc to choose a plain return or a jump elsewhere.
        /// </summary>
        public static void FUN_020A7660(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A7660U);
            // Bit 0 is dropped so the popped return address can be compared regardless of its
            // Thumb bit; for example R14 = 0x02001235 gives 0x02001234.
            var returnPc = ctx.R14 & ~1U;

            // On re-entry after an unwind, each recorded call-site address is tried in turn and
            // control jumps to the matching label. This skips the prologue, whose stack frame is
            // already in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A766CU)) goto after_bl_call_020A766C;
                if (Recomp.TakePendingResume(0x020A767CU)) goto after_bl_call_020A767C;
                if (Recomp.TakePendingResume(0x020A768AU)) goto after_bl_call_020A768A;
                if (Recomp.TakePendingResume(0x020A769CU)) goto after_bl_call_020A769C;
                if (Recomp.TakePendingResume(0x020A76A8U)) goto after_bl_call_020A76A8;
                if (Recomp.TakePendingResume(0x020A76BAU)) goto after_bl_call_020A76BA;
                if (Recomp.TakePendingResume(0x020A76C6U)) goto after_bl_call_020A76C6;
                if (Recomp.TakePendingResume(0x020A76CAU)) goto label_020A76CA;
                if (Recomp.TakePendingResume(0x020A76CEU)) goto label_020A76CE;
                if (Recomp.TakePendingResume(0x020A76D6U)) goto after_bl_call_020A76D6;
            }

            // Charges fetch cycles for the opening block. Pending scheduler events are serviced
            // only here, once per entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7660U, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020A7660U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020A7660U); }
            var r13_init = ctx.R13;
            // Pushes R1–R7 and LR as a 32-byte frame: sp+0, sp+4 and sp+8 (the R1–R3 slots) double
            // as the three local words the callees fill, sp+12..24 hold R4–R7 and sp+28 holds the
            // return address.
            var addr = r13_init - 32U;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4U, ctx.R2);
            Memory.Write32(addr + 8U, ctx.R3);
            Memory.Write32(addr + 12U, ctx.R4);
            Memory.Write32(addr + 16U, ctx.R5);
            Memory.Write32(addr + 20U, ctx.R6);
            Memory.Write32(addr + 24U, ctx.R7);
            Memory.Write32(addr + 28U, ctx.R14);
            // The block store's sequential saving is subtracted from the cycle count after the
            // eight writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = r13_init - 32U;
            // R1 = 0 is stored into the sp+8 slot below, so that word reads 0 when FUN_020A5080 is
            // skipped.
            ctx.R1 = 0U;
            {
                // A flag-setting copy of R0 into R5; adding 0 can never carry or overflow, so C
                // and V always end up false.
                uint op1_q0dymf = ctx.R0;
                uint op2_bdg20t = 0U;
                uint result_1483vh = unchecked(op1_q0dymf + op2_bdg20t);
                ctx.N = (int) result_1483vh < 0;
                ctx.Z = result_1483vh == 0U;
                ctx.C = result_1483vh < op1_q0dymf;
                ctx.V = ((int) (((op1_q0dymf ^ result_1483vh) & (op2_bdg20t ^ result_1483vh))) < 0);
                ctx.R5 = result_1483vh;
            }
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532CU, thumb: true);
            // The return address is the call site plus 1, which marks a Thumb return to the
            // callee.
            ctx.R14 = 0x020A766DU;
            Recomp.PushActiveCall(0x020A766CU);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that this call site does not resume, the method
            // exits at once and leaves its frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A766CU)) { return; }

        after_bl_call_020A766C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7660U, 3, thumb: true);
            // R4 keeps FUN_020A532C's result for the later comparisons with 1 and 2 and is then
            // overwritten by the sp+8 word.
            ctx.R4 = ctx.R0;
            {
                uint op1_6yfynh = ctx.R4;
                uint op2_u3z59j = 1U;
                uint result_6wz5ui = unchecked(op1_6yfynh - op2_u3z59j);
                ctx.N = (int) result_6wz5ui < 0;
                ctx.Z = result_6wz5ui == 0U;
                ctx.V = ((int) (((op1_6yfynh ^ op2_u3z59j) & (op1_6yfynh ^ result_6wz5ui))) < 0);
            }
            // Signed "less than or equal to 1": R4 = 1 sets Z and R4 = 0 makes N differ from V, so
            // both go to FUN_020A5B64; R4 = 2 continues.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CEU, thumb: true);
                goto label_020A76CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7660U, 5, thumb: true);
            {
                // Reloads the argument into R0, since the previous call's result is in R0.
                uint op1_ao7izb = ctx.R5;
                uint op2_bsdp87 = 0U;
                uint result_695wmf = unchecked(op1_ao7izb + op2_bsdp87);
                ctx.C = result_695wmf < op1_ao7izb;
                ctx.V = ((int) (((op1_ao7izb ^ result_695wmf) & (op2_bsdp87 ^ result_695wmf))) < 0);
                ctx.R0 = result_695wmf;
            }
            {
                uint op2_cl3juy = 1U;
                ctx.N = (int) op2_cl3juy < 0;
                ctx.Z = op2_cl3juy == 0U;
                ctx.R1 = op2_cl3juy;
            }
            // R2 points at sp+4, the word this call fills; its value later becomes R6.
            ctx.R2 = ctx.R13 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134U, thumb: true);
            ctx.R14 = 0x020A767DU;
            Recomp.PushActiveCall(0x020A767CU);
            Funcs.FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A767CU)) { return; }

        after_bl_call_020A767C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7660U, 2, thumb: true);
            {
                uint op1_zgb40 = ctx.R0;
                uint op2_mpl1ao = 0U;
                uint result_x26jp4 = unchecked(op1_zgb40 - op2_mpl1ao);
                ctx.N = (int) result_x26jp4 < 0;
                ctx.V = ((int) (((op1_zgb40 ^ op2_mpl1ao) & (op1_zgb40 ^ result_x26jp4))) < 0);
            }
            // Comparing with 0 leaves V false, so this branch is taken exactly when R0 is negative
            // as a signed value.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CEU, thumb: true);
                goto label_020A76CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7680U, 5, thumb: true);
            {
                uint op1_aart4a = ctx.R5;
                uint op2_f3szdl = 0U;
                uint result_ja7x7c = unchecked(op1_aart4a + op2_f3szdl);
                ctx.C = result_ja7x7c < op1_aart4a;
                ctx.V = ((int) (((op1_aart4a ^ result_ja7x7c) & (op2_f3szdl ^ result_ja7x7c))) < 0);
                ctx.R0 = result_ja7x7c;
            }
            {
                uint op2_2vgini = 2U;
                ctx.N = (int) op2_2vgini < 0;
                ctx.Z = op2_2vgini == 0U;
                ctx.R1 = op2_2vgini;
            }
            // This time R2 points at sp+0; that word is later passed to FUN_0200FFC8 in R1.
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134U, thumb: true);
            ctx.R14 = 0x020A768BU;
            Recomp.PushActiveCall(0x020A768AU);
            Funcs.FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A768AU)) { return; }

        after_bl_call_020A768A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7680U, 2, thumb: true);
            {
                uint op1_luym8c = ctx.R0;
                uint op2_8y9wcv = 0U;
                uint result_5ttd1f = unchecked(op1_luym8c - op2_8y9wcv);
                ctx.N = (int) result_5ttd1f < 0;
                ctx.V = ((int) (((op1_luym8c ^ op2_8y9wcv) & (op1_luym8c ^ result_5ttd1f))) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CEU, thumb: true);
                goto label_020A76CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7680U, 2, thumb: true);
            {
                uint op1_trvruo = ctx.R4;
                uint op2_691hv7 = 2U;
                uint result_uz8msf = unchecked(op1_trvruo - op2_691hv7);
                ctx.N = (int) result_uz8msf < 0;
                ctx.Z = result_uz8msf == 0U;
                ctx.V = ((int) (((op1_trvruo ^ op2_691hv7) & (op1_trvruo ^ result_uz8msf))) < 0);
            }
            // For R4 ≤ 2 (signed) the FUN_020A5080 call is skipped and sp+8 keeps the 0 stored
            // earlier; for example R4 = 3 makes the call with R1 = 3 and R2 = sp+8.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A769CU, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7680U, 5, thumb: true);
                {
                    uint op1_hm7ryy = ctx.R5;
                    uint op2_mhfh7d = 0U;
                    uint result_0q9u7i = unchecked(op1_hm7ryy + op2_mhfh7d);
                    ctx.C = result_0q9u7i < op1_hm7ryy;
                    ctx.V = ((int) (((op1_hm7ryy ^ result_0q9u7i) & (op2_mhfh7d ^ result_0q9u7i))) < 0);
                    ctx.R0 = result_0q9u7i;
                }
                {
                    uint op2_l34nyg = 3U;
                    ctx.N = (int) op2_l34nyg < 0;
                    ctx.Z = op2_l34nyg == 0U;
                    ctx.R1 = op2_l34nyg;
                }
                ctx.R2 = ctx.R13 + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080U, thumb: true);
                ctx.R14 = 0x020A769DU;
                Recomp.PushActiveCall(0x020A769CU);
                Funcs.FUN_020A5080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A769CU)) { return; }
            }
            after_bl_call_020A769C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7680U, 2, thumb: true) + CPUTiming.FetchCycles(0x020A76A0U, 4, thumb: true);
            // R4 now holds the third local word, either FUN_020A5080's output or 0.
            ctx.R4 = Loads.Word(ctx.R13 + 8U);
            {
                uint op1_963l5 = ctx.R5;
                uint op2_2ztaar = 0U;
                uint result_c9t1um = unchecked(op1_963l5 + op2_2ztaar);
                ctx.C = result_c9t1um < op1_963l5;
                ctx.V = ((int) (((op1_963l5 ^ result_c9t1um) & (op2_2ztaar ^ result_c9t1um))) < 0);
                ctx.R0 = result_c9t1um;
                ctx.R1 = 1U;
            }
            {
                uint op2_3izyir = 1U;
                ctx.N = (int) op2_3izyir < 0;
                ctx.Z = op2_3izyir == 0U;
                // R7 = 1 is later copied to R0 as the success result, so the code depends on R7
                // surviving the calls in between.
                ctx.R7 = op2_3izyir;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A51B0U, thumb: true);
            ctx.R14 = 0x020A76A9U;
            Recomp.PushActiveCall(0x020A76A8U);
            Funcs.FUN_020A51B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A76A8U)) { return; }

        after_bl_call_020A76A8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76A0U, 2, thumb: true);
            {
                uint op1_7cm8g = ctx.R0;
                uint op2_yqcyqj = ctx.R4;
                uint result_zsqe7p = unchecked(op1_7cm8g - op2_yqcyqj);
                ctx.N = (int) result_zsqe7p < 0;
                ctx.Z = result_zsqe7p == 0U;
                ctx.C = op1_7cm8g >= op2_yqcyqj;
                ctx.V = ((int) (((op1_7cm8g ^ op2_yqcyqj) & (op1_7cm8g ^ result_zsqe7p))) < 0);
            }
            // Signed R0 ≤ R4 leads to a return of 0; for example R0 = 3 with R4 = 3 sets Z, while
            // R0 = 5 with R4 = 3 continues.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CAU, thumb: true);
                goto label_020A76CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76A0U, 2, thumb: true);
            {
                uint op1_gwzg55 = ctx.R4;
                uint op2_lju8qw = 0U;
                uint result_xwkzmt = unchecked(op1_gwzg55 - op2_lju8qw);
                ctx.N = (int) result_xwkzmt < 0;
                ctx.C = op1_gwzg55 >= op2_lju8qw;
                ctx.V = ((int) (((op1_gwzg55 ^ op2_lju8qw) & (op1_gwzg55 ^ result_xwkzmt))) < 0);
            }
            // A negative third word also leads to a return of 0; R4 = 0 passes, because
            // subtracting 0 clears V and N.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CAU, thumb: true);
                goto label_020A76CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76A0U, 5, thumb: true);
            // R6 takes the sp+4 word and R1 the sp+0 word, the outputs of the two FUN_020A5134
            // calls.
            ctx.R6 = Loads.Word(ctx.R13 + 4U);
            ctx.R1 = Loads.Word(ctx.R13 + 0U);
            {
                uint op1_krnio = ctx.R6;
                uint op2_f0q18 = ctx.R4;
                // The first argument is their sum; for example R6 = 0x100 and R4 = 0x20 give R0 =
                // 0x120.
                uint result_3ipexf = unchecked(op1_krnio + op2_f0q18);
                ctx.N = (int) result_3ipexf < 0;
                ctx.Z = result_3ipexf == 0U;
                ctx.C = result_3ipexf < op1_krnio;
                ctx.V = ((int) (((op1_krnio ^ result_3ipexf) & (op2_f0q18 ^ result_3ipexf))) < 0);
                ctx.R0 = result_3ipexf;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFC8U, thumb: true);
            ctx.R14 = 0x020A76BBU;
            Recomp.PushActiveCall(0x020A76BAU);
            Funcs.FUN_0200FFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A76BAU)) { return; }

        after_bl_call_020A76BA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76A0U, 2, thumb: true);
            {
                uint op1_vr0eug = ctx.R0;
                uint op2_7jdatl = 0U;
                uint result_aku0dh = unchecked(op1_vr0eug + op2_7jdatl);
                ctx.Z = result_aku0dh == 0U;
                ctx.C = result_aku0dh < op1_vr0eug;
                ctx.V = ((int) (((op1_vr0eug ^ result_aku0dh) & (op2_7jdatl ^ result_aku0dh))) < 0);
                ctx.R1 = result_aku0dh;
            }
            // A zero result from FUN_0200FFC8 leads to a return of 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A76CAU, thumb: true);
                goto label_020A76CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76A0U, 1, thumb: true) + CPUTiming.FetchCycles(0x020A76C0U, 3, thumb: true);
            ctx.R0 = ctx.R5;
            {
                uint op1_r2mie8 = ctx.R1;
                uint op2_ezx645 = ctx.R6;
                // R1 becomes that result minus R6; for example 0x2000 − 0x100 = 0x1F00, passed
                // with the original argument in R0.
                uint result_i8aqrp = unchecked(op1_r2mie8 - op2_ezx645);
                ctx.N = (int) result_i8aqrp < 0;
                ctx.Z = result_i8aqrp == 0U;
                ctx.C = op1_r2mie8 >= op2_ezx645;
                ctx.V = ((int) (((op1_r2mie8 ^ op2_ezx645) & (op1_r2mie8 ^ result_i8aqrp))) < 0);
                ctx.R1 = result_i8aqrp;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490U, thumb: true);
            ctx.R14 = 0x020A76C7U;
            Recomp.PushActiveCall(0x020A76C6U);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A76C6U)) { return; }

        after_bl_call_020A76C6:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A76C0U, 2, thumb: true);
            {
                // R0 = R7, which still holds 1 here and becomes the success result.
                uint op1_2zqorg = ctx.R7;
                uint op2_390u77 = 0U;
                uint result_vs8m7q = unchecked(op1_2zqorg + op2_390u77);
                ctx.N = (int) result_vs8m7q < 0;
                ctx.Z = result_vs8m7q == 0U;
                ctx.C = result_vs8m7q < op1_2zqorg;
                ctx.V = ((int) (((op1_2zqorg ^ result_vs8m7q) & (op2_390u77 ^ result_vs8m7q))) < 0);
                ctx.R0 = result_vs8m7q;
            }
            var sp_x41pqa = ctx.R13;
            var addr_x41pqa = sp_x41pqa;
            // The pop reloads R1–R3 from the local slots, so they come back holding the callees'
            // outputs rather than the caller's original values.
            ctx.R1 = Memory.Read32(addr_x41pqa + 0);
            ctx.R2 = Memory.Read32(addr_x41pqa + 4);
            ctx.R3 = Memory.Read32(addr_x41pqa + 8);
            ctx.R4 = Memory.Read32(addr_x41pqa + 12);
            ctx.R5 = Memory.Read32(addr_x41pqa + 16);
            ctx.R6 = Memory.Read32(addr_x41pqa + 20);
            ctx.R7 = Memory.Read32(addr_x41pqa + 24);
            var restorePc_x41pqa = Memory.Read32(addr_x41pqa + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_x41pqa, 8, false);
            ctx.R13 = sp_x41pqa + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(restorePc_x41pqa, (restorePc_x41pqa & 1) != 0);
            // When the popped address differs from returnPc, it is matched against the three
            // internal targets. Any other address in [0x020A7662, 0x020A76DC), computed as
            // 0x020A7662 + 0x7A, raises a JumpError. Anything outside that range is dispatched
            // with IndirectJump and then continued with TailJump using the current R14.
            if ((restorePc_x41pqa & ~1U) != returnPc) { switch (restorePc_x41pqa & ~1U) { case 0x020A769CU: goto after_bl_call_020A769C; case 0x020A76CAU: goto label_020A76CA; case 0x020A76CEU: goto label_020A76CE; } if ((restorePc_x41pqa & ~1U) - 0x020A7662U < 0x7AU) { throw Recomp.JumpError("FUN_020A7660", 0x020A76C8U, restorePc_x41pqa); } var r14_2hkpi9 = ctx.R14; Recomp.IndirectJump(ctx, restorePc_x41pqa); Recomp.TailJump(ctx, r14_2hkpi9, returnPc); }
            // 4294967263 is 0xFFFFFFDF, so this clears CPSR bit 5 (the Thumb bit) and refills it
            // from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((restorePc_x41pqa & 1U) << 5), 255U);
            return;

        label_020A76CA:;
            // Failure exit: R0 = 0, then the same pop and return handling as the success path.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A76C0U, 2, thumb: true);
            {
                uint op2_i028pb = 0U;
                ctx.N = (int) op2_i028pb < 0;
                ctx.Z = op2_i028pb == 0U;
                ctx.R0 = op2_i028pb;
            }
            var sp_k7mw2d = ctx.R13;
            var addr_k7mw2d = sp_k7mw2d;
            ctx.R1 = Memory.Read32(addr_k7mw2d + 0);
            ctx.R2 = Memory.Read32(addr_k7mw2d + 4);
            ctx.R3 = Memory.Read32(addr_k7mw2d + 8);
            ctx.R4 = Memory.Read32(addr_k7mw2d + 12);
            ctx.R5 = Memory.Read32(addr_k7mw2d + 16);
            ctx.R6 = Memory.Read32(addr_k7mw2d + 20);
            ctx.R7 = Memory.Read32(addr_k7mw2d + 24);
            var restorePc_k7mw2d = Memory.Read32(addr_k7mw2d + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_k7mw2d, 8, false);
            ctx.R13 = sp_k7mw2d + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(restorePc_k7mw2d, (restorePc_k7mw2d & 1) != 0);
            if ((restorePc_k7mw2d & ~1U) != returnPc) { switch (restorePc_k7mw2d & ~1U) { case 0x020A769CU: goto after_bl_call_020A769C; case 0x020A76CAU: goto label_020A76CA; case 0x020A76CEU: goto label_020A76CE; } if ((restorePc_k7mw2d & ~1U) - 0x020A7662U < 0x7AU) { throw Recomp.JumpError("FUN_020A7660", 0x020A76CCU, restorePc_k7mw2d); } var r14_o92xue = ctx.R14; Recomp.IndirectJump(ctx, restorePc_k7mw2d); Recomp.TailJump(ctx, r14_o92xue, returnPc); }
            // Same Thumb-bit update as the success path, driven by this path's return address.
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((restorePc_k7mw2d & 1U) << 5), 255U);
            return;

        label_020A76CE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76C0U, 4, thumb: true);
            // Charges a word read at 0x020A76D8 before setting R1 to a fixed value for
            // FUN_020A5B64.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A76D8U);
            ctx.R1 = 0x02109469U;
            {
                uint op1_6me321 = ctx.R5;
                uint op2_7twijn = 0U;
                uint result_pogam0 = unchecked(op1_6me321 + op2_7twijn);
                ctx.N = (int) result_pogam0 < 0;
                ctx.Z = result_pogam0 == 0U;
                ctx.C = result_pogam0 < op1_6me321;
                ctx.V = ((int) (((op1_6me321 ^ result_pogam0) & (op2_7twijn ^ result_pogam0))) < 0);
                // The original argument goes into R0 again as the first argument.
                ctx.R0 = result_pogam0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64U, thumb: true);
            ctx.R14 = 0x020A76D7U;
            Recomp.PushActiveCall(0x020A76D6U);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A76D6U)) { return; }

        after_bl_call_020A76D6:;
            // R0 is not set on this exit, so the caller receives whatever FUN_020A5B64 left in R0.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A76C0U, 1, thumb: true);
            var sp_c9kxn7 = ctx.R13;
            var addr_994bww = sp_c9kxn7;
            ctx.R1 = Memory.Read32(addr_994bww + 0);
            ctx.R2 = Memory.Read32(addr_994bww + 4);
            ctx.R3 = Memory.Read32(addr_994bww + 8);
            ctx.R4 = Memory.Read32(addr_994bww + 12);
            ctx.R5 = Memory.Read32(addr_994bww + 16);
            ctx.R6 = Memory.Read32(addr_994bww + 20);
            ctx.R7 = Memory.Read32(addr_994bww + 24);
            var restorePc = Memory.Read32(addr_994bww + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_994bww, 8, false);
            ctx.R13 = sp_c9kxn7 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(restorePc, (restorePc & 1) != 0);
            // Uses the same return dispatch as the other exits, with this path's own call-site
            // address reported in the JumpError.
            if ((restorePc & ~1U) != returnPc) { switch (restorePc & ~1U) { case 0x020A769CU: goto after_bl_call_020A769C; case 0x020A76CAU: goto label_020A76CA; case 0x020A76CEU: goto label_020A76CE; } if ((restorePc & ~1U) - 0x020A7662U < 0x7AU) { throw Recomp.JumpError("FUN_020A7660", 0x020A76D6U, restorePc); } var r14_m50hua = ctx.R14; Recomp.IndirectJump(ctx, restorePc); Recomp.TailJump(ctx, r14_m50hua, returnPc); }
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((restorePc & 1U) << 5), 255U);
        }
    }
}
