/*
 * Runs a Thumb routine that takes four register arguments and two stack words, resolves a record
 * through three chained calls, and forwards everything to FUN_020213F0. It saves R4–R7 and the
 * link register and reserves a 0x14-byte frame. It calls FUN_02020658 on the first stack word,
 * dereferences that result for FUN_02020918, then passes that result and the second stack word to
 * FUN_02022660. A zero from any of the three calls returns 0. Otherwise negative R1, R2 or R3
 * values are replaced from fields of the last result, and FUN_020213F0's R0 is returned.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On return R0 is 0 if any lookup failed, and otherwise holds whatever FUN_020213F0 left
        /// there.
        /// </summary>
        public static void FUN_020212F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020212F0u);
            // __savedMode keeps the caller's return address with the Thumb bit cleared. Each exit
            // compares the popped link register against it to choose between a plain return and an
            // in-function or indirect jump.
            uint __savedMode = ctx.R14 & ~1u;
            // With a resume pending, control skips the prologue and goes to the label whose
            // address Recomp.TakePendingResume accepts, so the frame is not built a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02021302u)) goto L0;
                if (Recomp.TakePendingResume(0x0202130Cu)) goto L1;
                if (Recomp.TakePendingResume(0x02021312u)) goto L2;
                if (Recomp.TakePendingResume(0x0202131Cu)) goto L3;
                if (Recomp.TakePendingResume(0x02021322u)) goto L4;
                if (Recomp.TakePendingResume(0x0202132Cu)) goto L5;
                if (Recomp.TakePendingResume(0x02021332u)) goto L6;
                if (Recomp.TakePendingResume(0x02021338u)) goto L7;
                if (Recomp.TakePendingResume(0x0202133Eu)) goto L8;
                if (Recomp.TakePendingResume(0x02021356u)) goto L9;
            }

            // The entry block's cycles are charged before the scheduler check, so any pending
            // events are handled with the entry cost already counted.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212E0u, 0x8, true) + CPUTiming.FetchCycles(0x02021300u, 0x1, true);
            Recomp.NoteBlock(ctx, 0x020212F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020212F0u);
            // Emulates push {r4-r7, lr}: five words are stored upward from sp-0x14, which puts the
            // saved link register at the highest address.
            uint __sp = ctx.R13;
            uint __sa = __sp - 0x14u;
            Memory.Write32(__sa, ctx.R4);
            Memory.Write32((__sa + 0x4u), ctx.R5);
            Memory.Write32((__sa + 0x8u), ctx.R6);
            Memory.Write32((__sa + 0xCu), ctx.R7);
            Memory.Write32((__sa + 0x10u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sa, 0x5, true);
            ctx.R13 = (__sp - 0x14u);
            // The second decrement reserves a 0x14-byte local frame. From the new sp, 0x00–0x0C
            // hold the outgoing stack words for FUN_020213F0, 0x10 holds the caller's R0,
            // 0x14–0x24 hold the saved registers, and 0x28 and 0x2C hold the two incoming stack
            // arguments.
            ctx.R13 = (ctx.R13 - 0x14u);
            Memory.Write32((ctx.R13 + 0x10u), ctx.R0);
            // sp+0x28 is the caller's sp, so this loads the first stack argument, which becomes R0
            // for FUN_02020658.
            ctx.R0 = Loads.Word((ctx.R13 + 0x28u));
            // R1 and R2 move into callee-saved R5 and R4 so they survive the three calls.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            // Adding zero copies R3 into R6. The flags it sets are overwritten by later compares
            // before any branch reads them.
            uint xlhs_38 = ctx.R3;
            uint xrhs_12 = 0x0u;
            uint xres_31 = (xlhs_38 + xrhs_12);
            ctx.N = (int)xres_31 < 0;
            ctx.Z = xres_31 == 0u;
            ctx.C = xres_31 < xlhs_38;
            ctx.V = (int)((xlhs_38 ^ xres_31) & (xrhs_12 ^ xres_31)) < 0;
            ctx.R6 = xres_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020658u, true);
            // Bit 0 of the return address marks a Thumb return to 0x02021302, the address of label
            // L0. After the call, an unwinding state only continues here if Recomp.TryResumeAt
            // accepts this call site; otherwise the method returns at once.
            ctx.R14 = 0x02021303u;
            Recomp.PushActiveCall(0x02021302u);
            Funcs.FUN_02020658(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021302u)) return;

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021300u, 0x2, true);
            uint xlhs_39 = ctx.R0;
            uint xrhs_13 = 0x0u;
            uint xres_32 = (xlhs_39 - xrhs_13);
            ctx.N = (int)xres_32 < 0;
            ctx.Z = xres_32 == 0u;
            ctx.C = xlhs_39 >= xrhs_13;
            ctx.V = (int)((xlhs_39 ^ xrhs_13) & (xlhs_39 ^ xres_32)) < 0;
            // If Z is set, FUN_02020658 returned 0, and control falls through to the early return
            // of 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202130Cu, true);
                goto L1;
            }

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02021300u, 0x3, true);
            // The early exit frees the local frame, sets R0 to 0 (movs also sets N and Z), then
            // pops R4–R7 and the return address.
            ctx.R13 = (ctx.R13 + 0x14u);
            uint xrhs_13_c2 = 0x0u;
            ctx.N = (int)xrhs_13_c2 < 0;
            ctx.Z = xrhs_13_c2 == 0u;
            ctx.R0 = xrhs_13_c2;
            uint __sat = ctx.R13;
            uint __sla = __sat;
            ctx.R4 = Memory.Read32(__sla);
            ctx.R5 = Memory.Read32((__sla + 0x4u));
            ctx.R6 = Memory.Read32((__sla + 0x8u));
            ctx.R7 = Memory.Read32((__sla + 0xCu));
            uint __ssp = Memory.Read32((__sla + 0x10u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sla, 0x5, false);
            ctx.R13 = (__sat + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ssp, ((__ssp & 0x1u) != 0u));
            // A popped address that differs from the caller's is matched against the in-function
            // labels first. A non-label address inside the function's range throws: for example,
            // 0x02021300 - 0x020212F2 = 0xE, which is below 0x68. Lower addresses wrap to large
            // unsigned values and skip the throw.
            if ((__ssp & ~1u) != __savedMode)
            {
                switch (__ssp & ~1u)
                {
                    case 0x0202130Cu:
                        goto L1;
                    case 0x0202131Cu:
                        goto L3;
                    case 0x0202132Cu:
                        goto L5;
                    case 0x02021332u:
                        goto L6;
                    case 0x02021338u:
                        goto L7;
                    case 0x0202133Eu:
                        goto L8;
                }
                if ((__ssp & ~1u) - 0x020212F2u < 0x68u)
                    throw Recomp.JumpError("FUN_020212F0", (0x0202130Au), __ssp);
                uint __lr = ctx.R14;
                // Any other address goes through Recomp.IndirectJump, followed by Recomp.TailJump
                // with the current R14 and __savedMode.
                Recomp.IndirectJump(ctx, __ssp);
                Recomp.TailJump(ctx, __lr, __savedMode);
            }
            // On a plain return, bit 0 of the popped address sets the CPSR T bit (bit 5): an odd
            // address selects Thumb and an even one selects ARM.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__ssp & 0x1u) << 5)), 0xFF);
            return;

        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021300u, 0x3, true);
            // L1 loads the word that FUN_02020658's result points to and passes it as R0 to
            // FUN_02020918.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = 0x02021313u;
            Recomp.PushActiveCall(0x02021312u);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021312u)) return;

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021300u, 0x2, true);
            uint xlhs_40 = ctx.R0;
            uint xrhs_14 = 0x0u;
            uint xres_33 = (xlhs_40 + xrhs_14);
            ctx.N = (int)xres_33 < 0;
            ctx.Z = xres_33 == 0u;
            ctx.C = xres_33 < xlhs_40;
            ctx.V = (int)((xlhs_40 ^ xres_33) & (xrhs_14 ^ xres_33)) < 0;
            // R7 keeps FUN_02020918's result. It stays in R0 as the first argument to FUN_02022660
            // and is later stored as the second outgoing stack word.
            ctx.R7 = xres_33;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202131Cu, true);
                goto L3;
            }

            // This is the same early-return sequence as after the first call and also returns 0;
            // only the address reported to JumpError differs.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02021300u, 0x3, true);
            ctx.R13 = (ctx.R13 + 0x14u);
            uint xrhs_14_c7 = 0x0u;
            ctx.N = (int)xrhs_14_c7 < 0;
            ctx.Z = xrhs_14_c7 == 0u;
            ctx.R0 = xrhs_14_c7;
            uint __sat_177 = ctx.R13;
            uint __sla_178 = __sat_177;
            ctx.R4 = Memory.Read32(__sla_178);
            ctx.R5 = Memory.Read32((__sla_178 + 0x4u));
            ctx.R6 = Memory.Read32((__sla_178 + 0x8u));
            ctx.R7 = Memory.Read32((__sla_178 + 0xCu));
            uint __ssp_179 = Memory.Read32((__sla_178 + 0x10u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sla_178, 0x5, false);
            ctx.R13 = (__sat_177 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ssp_179, ((__ssp_179 & 0x1u) != 0u));
            if ((__ssp_179 & ~1u) != __savedMode)
            {
                switch (__ssp_179 & ~1u)
                {
                    case 0x0202130Cu:
                        goto L1;
                    case 0x0202131Cu:
                        goto L3;
                    case 0x0202132Cu:
                        goto L5;
                    case 0x02021332u:
                        goto L6;
                    case 0x02021338u:
                        goto L7;
                    case 0x0202133Eu:
                        goto L8;
                }
                if ((__ssp_179 & ~1u) - 0x020212F2u < 0x68u)
                    throw Recomp.JumpError("FUN_020212F0", (0x0202131Au), __ssp_179);
                uint __lr_189 = ctx.R14;
                Recomp.IndirectJump(ctx, __ssp_179);
                Recomp.TailJump(ctx, __lr_189, __savedMode);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__ssp_179 & 0x1u) << 5)), 0xFF);
            return;

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021300u, 0x2, true) + CPUTiming.FetchCycles(0x02021320u, 0x1, true);
            // sp+0x2C is the second stack argument, passed as R1. R0 still holds FUN_02020918's
            // result.
            ctx.R1 = Loads.Word((ctx.R13 + 0x2Cu));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022660u, true);
            ctx.R14 = 0x02021323u;
            Recomp.PushActiveCall(0x02021322u);
            Funcs.FUN_02022660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021322u)) return;

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x2, true);
            uint xlhs_41 = ctx.R0;
            uint xrhs_15 = 0x0u;
            uint xres_34 = (xlhs_41 - xrhs_15);
            // Only Z decides this branch; N keeps whatever value the earlier flags left.
            ctx.Z = xres_34 == 0u;
            ctx.C = xlhs_41 >= xrhs_15;
            ctx.V = (int)((xlhs_41 ^ xrhs_15) & (xlhs_41 ^ xres_34)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202132Cu, true);
                goto L5;
            }

            // A zero result from FUN_02022660 returns 0 in the same way.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02021320u, 0x3, true);
            ctx.R13 = (ctx.R13 + 0x14u);
            uint xrhs_15_c12 = 0x0u;
            ctx.N = (int)xrhs_15_c12 < 0;
            ctx.Z = xrhs_15_c12 == 0u;
            ctx.R0 = xrhs_15_c12;
            uint __sat_180 = ctx.R13;
            uint __sla_181 = __sat_180;
            ctx.R4 = Memory.Read32(__sla_181);
            ctx.R5 = Memory.Read32((__sla_181 + 0x4u));
            ctx.R6 = Memory.Read32((__sla_181 + 0x8u));
            ctx.R7 = Memory.Read32((__sla_181 + 0xCu));
            uint __ssp_182 = Memory.Read32((__sla_181 + 0x10u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sla_181, 0x5, false);
            ctx.R13 = (__sat_180 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ssp_182, ((__ssp_182 & 0x1u) != 0u));
            if ((__ssp_182 & ~1u) != __savedMode)
            {
                switch (__ssp_182 & ~1u)
                {
                    case 0x0202130Cu:
                        goto L1;
                    case 0x0202131Cu:
                        goto L3;
                    case 0x0202132Cu:
                        goto L5;
                    case 0x02021332u:
                        goto L6;
                    case 0x02021338u:
                        goto L7;
                    case 0x0202133Eu:
                        goto L8;
                }
                if ((__ssp_182 & ~1u) - 0x020212F2u < 0x68u)
                    throw Recomp.JumpError("FUN_020212F0", (0x0202132Au), __ssp_182);
                uint __lr_190 = ctx.R14;
                Recomp.IndirectJump(ctx, __ssp_182);
                Recomp.TailJump(ctx, __lr_190, __savedMode);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__ssp_182 & 0x1u) << 5)), 0xFF);
            return;

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x2, true);
            // Subtracting zero never overflows, so V is false and N == V reduces to a signed R6 >=
            // 0 test. For example, R3 passed as 5 gives N false and keeps 5, while 0xFFFFFFFF (-1)
            // gives N true and loads the byte at offset 8 of FUN_02022660's result instead.
            uint xlhs_42 = ctx.R6;
            uint xrhs_16 = 0x0u;
            uint xres_35 = (xlhs_42 - xrhs_16);
            ctx.N = (int)xres_35 < 0;
            ctx.V = (int)((xlhs_42 ^ xrhs_16) & (xlhs_42 ^ xres_35)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021332u, true);
                goto L6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x1, true);
            // R0 here is still FUN_02022660's result, which is the record all three replacements
            // read from.
            ctx.R6 = Memory.Read8((ctx.R0 + 0x8u));

        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x2, true);
            // The same rule applies to the original R2: a negative value is replaced by the
            // halfword at offset 4.
            uint xlhs_43 = ctx.R4;
            uint xrhs_17 = 0x0u;
            uint xres_36 = (xlhs_43 - xrhs_17);
            ctx.N = (int)xres_36 < 0;
            ctx.V = (int)((xlhs_43 ^ xrhs_17) & (xlhs_43 ^ xres_36)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021338u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x1, true);
            ctx.R4 = Loads.Halfword((ctx.R0 + 0x4u));

        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x2, true);
            // The same rule applies to the original R1: a negative value is replaced by the byte
            // at offset 9.
            uint xlhs_44 = ctx.R5;
            uint xrhs_18 = 0x0u;
            uint xres_37 = (xlhs_44 - xrhs_18);
            ctx.N = (int)xres_37 < 0;
            ctx.V = (int)((xlhs_44 ^ xrhs_18) & (xlhs_44 ^ xres_37)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202133Eu, true);
                goto L8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x1, true);
            ctx.R5 = Memory.Read8((ctx.R0 + 0x9u));

        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021320u, 0x1, true) + CPUTiming.FetchCycles(0x02021340u, 0xB, true);
            // Builds the four outgoing stack words. sp+0 holds FUN_02022660's result, sp+4 holds
            // FUN_02020918's result from R7, and sp+8 and sp+0xC hold the two incoming stack
            // arguments. Each stack argument is read into R0 and stored before R0 is reused.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 0x28u));
            Memory.Write32((ctx.R13 + 0x4u), ctx.R7);
            Memory.Write32((ctx.R13 + 0x8u), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 0x2Cu));
            ctx.R1 = ctx.R5;
            Memory.Write32((ctx.R13 + 0xCu), ctx.R0);
            // The caller's original R0, saved at sp+0x10 in the prologue, is restored as the first
            // register argument. R1–R3 carry the values that may have been replaced.
            ctx.R0 = Loads.Word((ctx.R13 + 0x10u));
            ctx.R2 = ctx.R4;
            uint xlhs_45 = ctx.R6;
            uint xrhs_19 = 0x0u;
            uint xres_38 = (xlhs_45 + xrhs_19);
            ctx.N = (int)xres_38 < 0;
            ctx.Z = xres_38 == 0u;
            ctx.C = xres_38 < xlhs_45;
            ctx.V = (int)((xlhs_45 ^ xres_38) & (xrhs_19 ^ xres_38)) < 0;
            // Adding zero copies the resolved R6 into R3; the flags it sets are not read before
            // the call.
            ctx.R3 = xres_38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020213F0u, true);
            ctx.R14 = 0x02021357u;
            Recomp.PushActiveCall(0x02021356u);
            Funcs.FUN_020213F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021356u)) return;

        L9:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02021340u, 0x2, true);
            ctx.R13 = (ctx.R13 + 0x14u);
            uint __sat_185 = ctx.R13;
            uint __sla_186 = __sat_185;
            ctx.R4 = Memory.Read32(__sla_186);
            ctx.R5 = Memory.Read32((__sla_186 + 0x4u));
            ctx.R6 = Memory.Read32((__sla_186 + 0x8u));
            ctx.R7 = Memory.Read32((__sla_186 + 0xCu));
            uint __ssp_187 = Memory.Read32((__sla_186 + 0x10u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sla_186, 0x5, false);
            ctx.R13 = (__sat_185 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ssp_187, ((__ssp_187 & 0x1u) != 0u));
            // This exit decides its destination the same way as the early returns, using the
            // address popped after the final call.
            if ((__ssp_187 & ~1u) != __savedMode)
            {
                switch (__ssp_187 & ~1u)
                {
                    case 0x0202130Cu:
                        goto L1;
                    case 0x0202131Cu:
                        goto L3;
                    case 0x0202132Cu:
                        goto L5;
                    case 0x02021332u:
                        goto L6;
                    case 0x02021338u:
                        goto L7;
                    case 0x0202133Eu:
                        goto L8;
                }
                if ((__ssp_187 & ~1u) - 0x020212F2u < 0x68u)
                    throw Recomp.JumpError("FUN_020212F0", (0x02021358u), __ssp_187);
                uint __lr_191 = ctx.R14;
                Recomp.IndirectJump(ctx, __ssp_187);
                Recomp.TailJump(ctx, __lr_191, __savedMode);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__ssp_187 & 0x1u) << 5)), 0xFF);
        }
    }
}
