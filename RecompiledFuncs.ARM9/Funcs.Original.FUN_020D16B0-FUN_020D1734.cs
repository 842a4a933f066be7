/*
 * Two ARM9 Thumb routines are emulated here on a shared register context, and each one charges its
 * instruction timing to Scheduler.Cycles as it goes. FUN_020D16B0 takes a flag in R0 and a count
 * in R1. It lazily creates an object through FUN_02026998, FUN_02026E04 and FUN_020D1360, and
 * keeps it in the word at R6+44. It then runs one of two call sequences, each with a loop that
 * calls FUN_020249A8 count times. FUN_020D1734 builds a 16-byte stack record, passes it to
 * FUN_02032D04, and forwards the result to FUN_020D163C. Both routines can resume partway through
 * after an unwind, and both end with the same return dispatch.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register use at entry: R0 selects the path (zero or non-zero), and R1 becomes the loop
        /// count kept in R5. R3–R7 and R14 are restored before the routine returns. On the
        /// zero-flag path R0 is 0 on exit, and the slot at R6+44 is cleared.
        /// </summary>
        public static void FUN_020D16B0(LibRecomp.RecompContext ctx)
        {
            // Entry and block addresses double as the names of the resume_ labels below, so these
            // values must stay in step with the labels and the switch tables.
            Recomp.NoteEntry(34412208u);
            // __pcBase is the caller's return address with the Thumb bit cleared. At the end, the
            // popped return address is compared with it to tell a plain return from a redirected
            // jump.
            uint __pcBase = ctx.R14 & ~(uint)1;
            // While a resume is pending, control jumps straight to the label after the call or
            // block being resumed. This skips the prologue, so the stack frame and registers must
            // already be in the state they had at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34412230u))
                    goto resume_34412230;
                if (Recomp.TakePendingResume(34412236u))
                    goto resume_34412236;
                if (Recomp.TakePendingResume(34412254u))
                    goto resume_34412254;
                if (Recomp.TakePendingResume(34412256u))
                    goto resume_34412256;
                if (Recomp.TakePendingResume(34412258u))
                    goto resume_34412258;
                if (Recomp.TakePendingResume(34412274u))
                    goto resume_34412274;
                if (Recomp.TakePendingResume(34412282u))
                    goto resume_34412282;
                if (Recomp.TakePendingResume(34412284u))
                    goto resume_34412284;
                if (Recomp.TakePendingResume(34412288u))
                    goto resume_34412288;
                if (Recomp.TakePendingResume(34412290u))
                    goto resume_34412290;
                if (Recomp.TakePendingResume(34412296u))
                    goto resume_34412296;
                if (Recomp.TakePendingResume(34412302u))
                    goto resume_34412302;
                if (Recomp.TakePendingResume(34412304u))
                    goto resume_34412304;
                if (Recomp.TakePendingResume(34412308u))
                    goto resume_34412308;
                if (Recomp.TakePendingResume(34412310u))
                    goto resume_34412310;
                if (Recomp.TakePendingResume(34412320u))
                    goto resume_34412320;
                if (Recomp.TakePendingResume(34412326u))
                    goto resume_34412326;
            }

            // Fetch cycles are added before the event check, so a due event sees the cost of this
            // block.
            Scheduler.Cycles += CPUTiming.FetchCycles(34412192u, 7, true);
            Recomp.NoteBlock(ctx, 34412208u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34412208u);
            // This emulates push {r3-r7, lr}: six words go below SP, and SP then drops by 24. The
            // R3 slot is later overwritten and serves as local storage for the incoming R0.
            uint R13_1 = ctx.R13;
            uint __addr_145 = (R13_1 - 24u);
            Memory.Write32(__addr_145, ctx.R3);
            Memory.Write32(__addr_145 + 4, ctx.R4);
            Memory.Write32(__addr_145 + 8, ctx.R5);
            Memory.Write32(__addr_145 + 12, ctx.R6);
            Memory.Write32(__addr_145 + 16, ctx.R7);
            Memory.Write32(__addr_145 + 20, ctx.R14);
            // SequentialSaving is subtracted, which credits back cycles for the six stores done as
            // one sequential burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_145, 6, true);
            ctx.R13 = R13_1 - 0x18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34412332u);
            // R6 holds a fixed base address for the whole routine. The word at R6+44 is the one
            // slot it tests, fills and finally clears.
            ctx.R6 = 0x227AD78u;
            // The caller's R0 is kept at [SP] because R0 is overwritten right away. It is reloaded
            // after the slot has been set up, to choose between the two paths.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            // R5 keeps the incoming R1 and counts down in the FUN_020249A8 loops. It is
            // callee-saved, so it survives the calls in between.
            ctx.R5 = ctx.R1;
            {
                // This emulates cmp r0, #0, which leaves C set and V clear. Only Z is read, by the
                // branch below.
                uint __lhs_4 = ctx.R0;
                uint __rhs_4 = 0u;
                uint __result_4 = __lhs_4 - __rhs_4;
                ctx.Z = __result_4 == 0;
                ctx.C = __lhs_4 >= __rhs_4;
                ctx.V = ((int)((__lhs_4 ^ __rhs_4) & (__lhs_4 ^ __result_4)) < 0);
            }

            // If the slot at R6+44 already holds a non-zero value, the setup is skipped and
            // execution goes straight to the path selection.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412258u, true);
                goto resume_34412258;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34412192u, 1, true) + CPUTiming.FetchCycles(34412224u, 3, true);
            // The value 108 is kept in R4 for a later store and also passed in R0 to FUN_02026998.
            // The result is 108, so N and Z both come out clear.
            ctx.R4 = 108u;
            {
                uint __result_5 = 108u;
                ctx.N = ((int)(__result_5) < 0);
                ctx.Z = __result_5 == 0;
                ctx.R0 = __result_5;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            // The link register gets the resume address plus 1. Bit 0 marks Thumb state for the
            // return.
            ctx.R14 = 34412231u;
            /* bl */
            Recomp.PushActiveCall(34412230u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // After the call, an unwind that cannot be resumed in this routine makes it return at
            // once and pass the unwind on to its caller. When TryResumeAt succeeds, execution
            // simply carries on at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412230u))
            {
                return;
            }

            resume_34412230:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412224u, 3, true);
            {
                // This emulates adds r7, r0, #0, which moves the FUN_02026998 result into R7 and
                // sets N and Z from it. C and V come out clear. R0 still holds the same value and
                // becomes the argument to FUN_02026E04.
                uint __lhs_6 = ctx.R0;
                uint __rhs_6 = 0u;
                uint __result_6 = __lhs_6 + __rhs_6;
                ctx.N = ((int)(__result_6) < 0);
                ctx.Z = __result_6 == 0;
                ctx.C = __result_6 < __lhs_6;
                ctx.V = ((int)((__lhs_6 ^ __result_6) & (__rhs_6 ^ __result_6)) < 0);
                ctx.R7 = __result_6;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34412237u;
            /* bl */
            Recomp.PushActiveCall(34412236u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412236u))
            {
                return;
            }

            resume_34412236:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412224u, 5, true);
            ctx.R1 = 1u;
            uint __addr_212 = (ctx.R0);
            // FUN_02026E04 returns a pointer in R0. Its first word receives 108 from R4, and the
            // next word receives 1.
            Memory.Write32(__addr_212, ctx.R4);
            Memory.Write32(__addr_212 + 4, ctx.R1);
            // If FUN_02026998 returned zero, the call to FUN_020D1360 is skipped and zero is
            // stored into the slot.
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412256u, true);
                goto resume_34412256;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34412224u, 4, true) + CPUTiming.ReadWordCycles(34412336u);
            // FUN_020D1360 is called with R0 set to the non-zero FUN_02026998 result and R1 set to
            // a fixed address. Whatever it returns replaces R7 and is stored in the slot.
            ctx.R1 = 0x2113270u;
            {
                uint __lhs_7 = ctx.R7;
                uint __rhs_7 = 0u;
                uint __result_7 = __lhs_7 + __rhs_7;
                ctx.N = ((int)(__result_7) < 0);
                ctx.Z = __result_7 == 0;
                ctx.C = __result_7 < __lhs_7;
                ctx.V = ((int)((__lhs_7 ^ __result_7) & (__rhs_7 ^ __result_7)) < 0);
                ctx.R0 = __result_7;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34411360u, true);
            ctx.R14 = 34412255u;
            /* bl */
            Recomp.PushActiveCall(34412254u);
            Funcs.FUN_020D1360(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412254u))
            {
                return;
            }

            resume_34412254:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412224u, 1, true);
            ctx.R7 = ctx.R0;
            resume_34412256:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 1, true);
            // The slot at R6+44 now holds either the FUN_020D1360 result or zero.
            Memory.Write32(ctx.R6 + 44u, ctx.R7);
            resume_34412258:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 4, true);
            // The caller's R0, saved at [SP], is tested now. The following load of the slot into
            // R0 does not change the flags, so the branch still acts on the saved flag.
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __lhs_8 = ctx.R0;
                uint __rhs_8 = 0u;
                uint __result_8 = __lhs_8 - __rhs_8;
                ctx.Z = __result_8 == 0;
                ctx.C = __lhs_8 >= __rhs_8;
                ctx.V = ((int)((__lhs_8 ^ __rhs_8) & (__lhs_8 ^ __result_8)) < 0);
            }

            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            // A zero flag leads to the resume_34412296 path. A non-zero flag falls through to the
            // FUN_020247D8 path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412296u, true);
                goto resume_34412296;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 4, true);
            // FUN_020247D8 is called with the slot value in R0, 1 in R1 and 0 in R2.
            ctx.R1 = 1u;
            {
                uint __result_9 = 0u;
                ctx.N = ((int)(__result_9) < 0);
                ctx.Z = __result_9 == 0;
                ctx.R2 = __result_9;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 34412275u;
            /* bl */
            Recomp.PushActiveCall(34412274u);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412274u))
            {
                return;
            }

            resume_34412274:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 4, true);
            // The slot is reloaded because R0 held the return value of FUN_020247D8. FUN_020D12EC
            // receives the slot in R0 and the count in R1.
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            {
                uint __lhs_9 = ctx.R5;
                uint __rhs_9 = 0u;
                uint __result_9 = __lhs_9 + __rhs_9;
                ctx.N = ((int)(__result_9) < 0);
                ctx.Z = __result_9 == 0;
                ctx.C = __result_9 < __lhs_9;
                ctx.V = ((int)((__lhs_9 ^ __result_9) & (__rhs_9 ^ __result_9)) < 0);
                ctx.R1 = __result_9;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34411244u, true);
            ctx.R14 = 34412283u;
            /* bl */
            Recomp.PushActiveCall(34412282u);
            Funcs.FUN_020D12EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412282u))
            {
                return;
            }

            resume_34412282:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 1, true);
            // The loop is entered at its test, so a count of zero makes no calls to FUN_020249A8.
            // For example, with R1 = 3 the loop calls it three times while R5 steps 3→2→1→0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34412290u, true);
            goto resume_34412290;
            resume_34412284:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412256u, 2, true);
            // The loop head checks for due events on every pass, so long counts still let the
            // scheduler run.
            Recomp.NoteBlock(ctx, 34412284u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34412284u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34412289u;
            /* bl */
            Recomp.PushActiveCall(34412288u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412288u))
            {
                return;
            }

            resume_34412288:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 1, true);
            // R5 is decremented without setting flags, and the compare at the test sets them.
            ctx.R5 = ctx.R5 - 1u;
            resume_34412290:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 2, true);
            {
                // This emulates cmp r5, #0. Only Z decides the loop. R5 is unsigned, so a count of
                // 0xFFFFFFFF would run the loop that many times.
                uint __lhs_10 = ctx.R5;
                uint __rhs_10 = 0u;
                uint __result_10 = __lhs_10 - __rhs_10;
                ctx.N = ((int)(__result_10) < 0);
                ctx.Z = __result_10 == 0;
                ctx.C = __lhs_10 >= __rhs_10;
                ctx.V = ((int)((__lhs_10 ^ __rhs_10) & (__lhs_10 ^ __result_10)) < 0);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412284u, true);
                goto resume_34412284;
            }

            // This emulates pop {r3-r7, pc}. It restores the saved registers, and R0 stays as left
            // by the last call.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34412288u, 1, true);
            uint R13_4 = ctx.R13;
            uint __addr_483 = (R13_4);
            ctx.R3 = Memory.Read32(__addr_483);
            ctx.R4 = Memory.Read32(__addr_483 + 4);
            ctx.R5 = Memory.Read32(__addr_483 + 8);
            ctx.R6 = Memory.Read32(__addr_483 + 12);
            ctx.R7 = Memory.Read32(__addr_483 + 16);
            // tmp_2147 is the saved return address. Bit 0 selects Thumb or ARM state in the
            // jump-cycle charge and in the CPSR update below.
            uint tmp_2147 = Memory.Read32(__addr_483 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_483, 6, false);
            uint R13_15 = R13_4 + 0x18;
            ctx.R13 = R13_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2147, (tmp_2147 & 1) != 0);
            // Any return address other than the entry R14 is treated as an indirect jump.
            if ((tmp_2147 & ~(uint)1) != __pcBase)
            {
                uint jt_2151 = tmp_2147 & ~(uint)1;
                // Targets that land on one of this routine's block starts jump directly to that
                // label.
                switch (jt_2151)
                {
                    case 34412256u:
                        goto resume_34412256;
                    case 34412258u:
                        goto resume_34412258;
                    case 34412284u:
                        goto resume_34412284;
                    case 34412290u:
                        goto resume_34412290;
                    case 34412296u:
                        goto resume_34412296;
                    case 34412304u:
                        goto resume_34412304;
                    case 34412310u:
                        goto resume_34412310;
                    default:
                    {
                        // Any other target in the unsigned range 34412210 to 34412339 lies inside
                        // this routine but not at a known block, so it raises JumpError.
                        if (((tmp_2147 & ~(uint)1) - 34412210u) < 130)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D16B0", 34412294u, tmp_2147);
                        // Targets outside the routine run through IndirectJump. TailJump then
                        // continues toward the return target that was in R14 before the jump.
                        uint __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_2147);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, __pcBase);
                        break;
                    }
                }
            }

            // Bit 5 of CPSR, the Thumb state bit, follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((tmp_2147 & 0x1) << 5), 0xff);

            /* return r15 */
            return;
            resume_34412296:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 3, true);
            {
                // On the zero-flag path, FUN_020D1320 takes the slot in R0 (loaded before the
                // branch) and the count in R1.
                uint __lhs_30 = ctx.R5;
                uint __rhs_30 = 0u;
                uint __result_30 = __lhs_30 + __rhs_30;
                ctx.N = ((int)(__result_30) < 0);
                ctx.Z = __result_30 == 0;
                ctx.C = __result_30 < __lhs_30;
                ctx.V = ((int)((__lhs_30 ^ __result_30) & (__rhs_30 ^ __result_30)) < 0);
                ctx.R1 = __result_30;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34411296u, true);
            ctx.R14 = 34412303u;
            /* bl */
            Recomp.PushActiveCall(34412302u);
            Funcs.FUN_020D1320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412302u))
            {
                return;
            }

            resume_34412302:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 1, true);
            // As in the other path, the loop starts at its test, so a count of zero skips
            // FUN_020249A8 entirely.
            Scheduler.Cycles += CPUTiming.JumpCycles(34412310u, true);
            goto resume_34412310;
            resume_34412304:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 2, true);
            // This is the loop head of the second path. It checks for events on every pass, like
            // the first loop.
            Recomp.NoteBlock(ctx, 34412304u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34412304u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34412309u;
            /* bl */
            Recomp.PushActiveCall(34412308u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412308u))
            {
                return;
            }

            resume_34412308:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 1, true);
            // Each pass lowers the count by one before the zero test at resume_34412310.
            ctx.R5 = ctx.R5 - 1u;
            resume_34412310:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 2, true);
            {
                uint __lhs_33 = ctx.R5;
                uint __rhs_33 = 0u;
                uint __result_33 = __lhs_33 - __rhs_33;
                ctx.N = ((int)(__result_33) < 0);
                ctx.Z = __result_33 == 0;
                ctx.C = __lhs_33 >= __rhs_33;
                ctx.V = ((int)((__lhs_33 ^ __rhs_33) & (__lhs_33 ^ __result_33)) < 0);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412304u, true);
                goto resume_34412304;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34412288u, 3, true);
            // After the loop, FUN_0202489C and then FUN_020D14B0 are each passed the slot value.
            // The slot is reloaded before each call, since each call may change R0.
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704092u, true);
            ctx.R14 = 34412321u;
            /* bl */
            Recomp.PushActiveCall(34412320u);
            Funcs.FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412320u))
            {
                return;
            }

            resume_34412320:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412320u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34411696u, true);
            ctx.R14 = 34412327u;
            /* bl */
            Recomp.PushActiveCall(34412326u);
            Funcs.FUN_020D14B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412326u))
            {
                return;
            }

            resume_34412326:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34412320u, 3, true);
            // This emulates movs r0, #0: Z is set and N is cleared. The zero is both the return
            // value and the value stored into the slot.
            uint __result_34 = 0u;
            ctx.N = ((int)(__result_34) < 0);
            ctx.Z = __result_34 == 0;
            ctx.R0 = __result_34;
            // Clearing the slot means the next call to this routine runs the creation step again.
            Memory.Write32(ctx.R6 + 44u, ctx.R0);
            uint R13_7 = ctx.R13;
            uint __addr_838 = (R13_7);
            // Same epilogue as the other path: R3–R7 are restored and the saved return address is
            // handled by the same dispatch.
            ctx.R3 = Memory.Read32(__addr_838);
            ctx.R4 = Memory.Read32(__addr_838 + 4);
            ctx.R5 = Memory.Read32(__addr_838 + 8);
            ctx.R6 = Memory.Read32(__addr_838 + 12);
            ctx.R7 = Memory.Read32(__addr_838 + 16);
            uint tmp_2494 = Memory.Read32(__addr_838 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_838, 6, false);
            uint R13_18 = R13_7 + 0x18;
            ctx.R13 = R13_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2494, (tmp_2494 & 1) != 0);
            if ((tmp_2494 & ~(uint)1) != __pcBase)
            {
                uint jt_2498 = tmp_2494 & ~(uint)1;
                switch (jt_2498)
                {
                    case 34412256u:
                        goto resume_34412256;
                    case 34412258u:
                        goto resume_34412258;
                    case 34412284u:
                        goto resume_34412284;
                    case 34412290u:
                        goto resume_34412290;
                    case 34412296u:
                        goto resume_34412296;
                    case 34412304u:
                        goto resume_34412304;
                    case 34412310u:
                        goto resume_34412310;
                    default:
                    {
                        // Same in-routine range check as the first return path, with its own error
                        // location value.
                        if (((tmp_2494 & ~(uint)1) - 34412210u) < 130)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D16B0", 34412330u, tmp_2494);
                        uint __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_2494);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, __pcBase);
                        break;
                    }
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((tmp_2494 & 0x1) << 5), 0xff);

            /* return r15 */
            return;

        }
        /// <summary>
        /// The incoming R0 is kept in R4 across the calls. The routine builds a four-word stack
        /// record of {x, R0, x, R0}, where x is the FUN_020A532C result, and always returns 0 in
        /// R0. R4 and R14 are saved and restored around the body.
        /// </summary>
        public static void FUN_020D1734(LibRecomp.RecompContext ctx)
        {
            // The three resume labels here are the points just after each of the three calls.
            Recomp.NoteEntry(34412340u);
            uint __pcBase = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34412350u))
                    goto resume_34412350;
                if (Recomp.TakePendingResume(34412368u))
                    goto resume_34412368;
                if (Recomp.TakePendingResume(34412376u))
                    goto resume_34412376;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34412320u, 5, true);
            Recomp.NoteBlock(ctx, 34412340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34412340u);
            uint R13_1 = ctx.R13;
            // This emulates push {r4, lr}: two words go below SP.
            uint __addr_40 = (R13_1 - 8u);
            Memory.Write32(__addr_40, ctx.R4);
            Memory.Write32(__addr_40 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_40, 2, true);
            ctx.R13 = R13_1 - 0x8;
            // 16 more bytes are reserved for the local record that FUN_02032D04 receives.
            ctx.R13 = ctx.R13 - 0x10u;
            {
                // This emulates adds r4, r0, #0, which keeps the argument in R4. R0 is left
                // unchanged as the input to FUN_020A532C.
                uint __lhs_2 = ctx.R0;
                uint __rhs_2 = 0u;
                uint __result_2 = __lhs_2 + __rhs_2;
                ctx.N = ((int)(__result_2) < 0);
                ctx.Z = __result_2 == 0;
                ctx.C = __result_2 < __lhs_2;
                ctx.V = ((int)((__lhs_2 ^ __result_2) & (__rhs_2 ^ __result_2)) < 0);
                ctx.R4 = __result_2;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34412351u;
            /* bl */
            Recomp.PushActiveCall(34412350u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412350u))
            {
                return;
            }

            resume_34412350:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412320u, 1, true) + CPUTiming.FetchCycles(34412352u, 8, true);
            ctx.R1 = ctx.R13;
            // The FUN_020A532C result is written at offsets 8 and 0 of the record. R1 already
            // holds the record address.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            {
                // The record address moves into R0. C and V come out clear, and N and Z are set by
                // the next step.
                uint __lhs_4 = ctx.R1;
                uint __rhs_4 = 0u;
                uint __result_4 = __lhs_4 + __rhs_4;
                ctx.C = __result_4 < __lhs_4;
                ctx.V = ((int)((__lhs_4 ^ __result_4) & (__rhs_4 ^ __result_4)) < 0);
                ctx.R0 = __result_4;
            }

            {
                // This emulates movs r1, #0, so FUN_02032D04 gets the record address in R0 and
                // zero in R1.
                uint __result_5 = 0u;
                ctx.N = ((int)(__result_5) < 0);
                ctx.Z = __result_5 == 0;
                ctx.R1 = __result_5;
            }

            // The saved argument fills offsets 12 and 4, which completes the record before the
            // call.
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34412369u;
            /* bl */
            Recomp.PushActiveCall(34412368u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412368u))
            {
                return;
            }

            resume_34412368:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412352u, 4, true);
            {
                // The FUN_02032D04 result moves to R1 as the second argument to FUN_020D163C. R0
                // is then set to 1 as the first argument.
                uint __lhs_8 = ctx.R0;
                uint __rhs_8 = 0u;
                uint __result_8 = __lhs_8 + __rhs_8;
                ctx.C = __result_8 < __lhs_8;
                ctx.V = ((int)((__lhs_8 ^ __result_8) & (__rhs_8 ^ __result_8)) < 0);
                ctx.R1 = __result_8;
            }

            {
                uint __result_9 = 1u;
                ctx.N = ((int)(__result_9) < 0);
                ctx.Z = __result_9 == 0;
                ctx.R0 = __result_9;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34412092u, true);
            ctx.R14 = 34412377u;
            /* bl */
            Recomp.PushActiveCall(34412376u);
            Funcs.FUN_020D163C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412376u))
            {
                return;
            }

            resume_34412376:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34412352u, 3, true);
            // R0 is set to 0 as the return value, with Z set.
            uint __result_10 = 0u;
            ctx.N = ((int)(__result_10) < 0);
            ctx.Z = __result_10 == 0;
            ctx.R0 = __result_10;
            // The 16-byte record is released first, and then R4 and the return address are popped
            // from the 8-byte save area.
            ctx.R13 = ctx.R13 + 16u;
            uint R13_3 = ctx.R13;
            uint __addr_227 = (R13_3);
            ctx.R4 = Memory.Read32(__addr_227);
            uint tmp_1388 = Memory.Read32(__addr_227 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_227, 2, false);
            uint R13_4 = R13_3 + 0x8;
            ctx.R13 = R13_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1388, (tmp_1388 & 1) != 0);
            if ((tmp_1388 & ~(uint)1) != __pcBase)
            {
                // There are no block targets inside this routine to dispatch to. Any target in the
                // range 34412342 to 34412381 raises JumpError, and any other target goes through
                // IndirectJump and TailJump.
                if (((tmp_1388 & ~(uint)1) - 34412342u) < 40)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D1734", 34412380u, tmp_1388);
                uint __returnTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_1388);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, __pcBase);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((tmp_1388 & 0x1) << 5), 0xff);

            /* return r15 */
            return;

        }
    }
}
