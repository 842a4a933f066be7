/*
 * Emulates an ARM9 routine that saves R2–R6 and the link register on the guest stack, keeps the
 * incoming R0, R1 and R2 in R6, R5 and R4, and picks a variant by the value of R3. For R3 of 1, 2
 * or 3 it calls FUN_0202A90C with R1/R2 set to 0/0, 0/1 or 1/1, with R3 taken from the incoming R1
 * and the incoming R2 stored at the stack top. For 3, a zero R0 after that call leads to a second
 * call with the incoming R0 and 0/0; any other R3 returns at once. The normal exits pop the six
 * words back, and the popped return address decides whether to leave, branch back into this
 * routine or jump elsewhere. Cycles are charged to NTRModern.ARM9.Scheduler.Cycles as it runs, and
 * pending-resume and unwinding checks let execution re-enter at the points after each call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202AC0C(LibRecomp.RecompContext ctx) {
            // Holds the return address popped from the stack; all four pop sequences write it, and
            // the final CPSR update reads it.
            uint __tmp_target_address;
            LibRecomp.ARM9.Recomp.NoteEntry(33729548u);
            // Copy of the caller's return address with bit 0 cleared, taken before anything
            // changes ctx.R14. Each exit compares the popped address against it, and a match means
            // a plain return.
            uint R14 = (uint)((int)ctx.R14 & -2);
            // When a resume is pending, the addresses are tried in order and the first one
            // TakePendingResume accepts jumps straight to its label. This skips the cycle charge
            // and the stack push below, so the six saved words are not pushed a second time.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33729570u)) {
                    goto _R_0202AC32;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729582u)) {
                    goto _ENTRY_ResumeLabel_5;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729584u)) {
                    goto _L_0202AC50;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729596u)) {
                    goto _ENTRY_ResumeLabel_6;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729598u)) {
                    goto _L_0202AC72;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729610u)) {
                    goto _ENTRY_ResumeLabel_7;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33729628u)) {
                    goto _L_0202ADA0;
                }
            }
            // The entry fetch cost is charged before NoteBlock, and HandleEvents runs only once
            // the cycle count has reached NextEvent, before any guest register or memory is
            // touched.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729536u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33729548u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33729548u);
            }
            {
                uint t = ctx.R13;
                // Six words go below the current stack pointer with R2 at the lowest address; for
                // example, R13 = 0x1000 puts R2 at 0xFE8 and the link register at 0xFFC.
                uint address_1 = (uint)((int)t - 24);
                NTRModern.ARM9.Memory.Write32(address_1 + 0, ctx.R2);
                NTRModern.ARM9.Memory.Write32(address_1 + 4, ctx.R3);
                NTRModern.ARM9.Memory.Write32(address_1 + 8, ctx.R4);
                NTRModern.ARM9.Memory.Write32(address_1 + 12, ctx.R5);
                NTRModern.ARM9.Memory.Write32(address_1 + 16, ctx.R6);
                NTRModern.ARM9.Memory.Write32(address_1 + 20, ctx.R14);
                // Subtracts the saving that CPUTiming reports for six sequential word accesses
                // starting at address_1.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_1, 6, true);
                // R13 moves down only after all six writes, so the writes use the pre-push base
                // through address_1.
                ctx.R13 = (uint)((int)t - 24);
            }
            // The incoming arguments are parked in R4–R6 because R0–R3 are rebuilt before each
            // call. R6 (incoming R0) is read again only for the second call on the R3 == 3 path.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            {
                // The first two tests on R3 set only Z; the test against 3 below sets all four
                // flags, but only Z is read afterwards.
                uint cmp_op1 = ctx.R3 - 1U;
                ctx.Z = cmp_op1 == 0U;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729570u, true);
                goto _R_0202AC32;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729536u, 2, true);
                {
                    uint cmp_op1 = ctx.R3 - 2U;
                    ctx.Z = cmp_op1 == 0U;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729584u, true);
                    goto _L_0202AC50;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729536u, 2, true);
                {
                    uint cmp_op1 = ctx.R3;
                    uint cmp_op2 = 3U;
                    uint cmp_res = cmp_op1 - cmp_op2;
                    ctx.N = (((int)cmp_res) < 0);
                    ctx.Z = cmp_res == 0U;
                    ctx.C = cmp_op1 >= cmp_op2;
                    ctx.V = ((int)((cmp_op1 ^ cmp_op2) & (cmp_op1 ^ cmp_res))) < 0;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729598u, true);
                    goto _L_0202AC72;
                }
                // Reached when R3 is none of 1, 2 or 3: no call is made and the saved words are
                // popped straight away.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 1, true);
                {
                    uint t = ctx.R13;
                    uint r13_3 = t;
                    // Restores R2–R6 from the six words pushed on entry; the sixth word becomes
                    // the return target instead of a register.
                    ctx.R2 = NTRModern.ARM9.Memory.Read32(r13_3 + 0);
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_3 + 4);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3 + 8);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_3 + 12);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_3 + 16);
                    __tmp_target_address = NTRModern.ARM9.Memory.Read32(r13_3 + 20);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 6, false);
                    // Brings R13 back to its value before the push; the 24 matches the six
                    // four-byte words.
                    ctx.R13 = (uint)((int)t + 24);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_target_address, (__tmp_target_address & 1) != 0);
                    // The popped address normally equals the entry return address, and then no
                    // branch is taken. Otherwise it is matched against the four addresses inside
                    // this routine that have labels.
                    if ((uint)(__tmp_target_address & -2) != R14) {
                        switch ((uint)(__tmp_target_address & -2)) {
                            case 33729570: goto _R_0202AC32;
                            case 33729584: goto _L_0202AC50;
                            case 33729598: goto _L_0202AC72;
                            case 33729628: goto _L_0202ADA0;
                            // Unsigned subtraction makes this a range test for 33729550 up to
                            // 33729629. An address below the range wraps to a large value and
                            // fails, so a target of 33729600 gives 50 and throws, while 33729640
                            // gives 90 and goes to IndirectJump.
                            default: if ((uint)(__tmp_target_address & -2) - 33729550u < 80u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AC0C", 33729568u, (uint)__tmp_target_address);
                                {
                                    // ctx.R14 is captured before IndirectJump runs, so TailJump
                                    // receives the link value from before that jump together with
                                    // the entry return address.
                                    uint savedLr = ctx.R14;
                                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)__tmp_target_address);
                                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, R14);
                                }
                                break;
                        }
                    }
                    // CPSR bit 5 (T) is set from bit 0 of the popped return address, so the
                    // caller resumes in ARM or Thumb state accordingly.
                    ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20U) | ((__tmp_target_address & 1U) << 5)), 0xFF);
                    return;
                }
            }
            // Path for R3 == 1, also reached on resume at 33729570 or by a popped address with
            // that value.
            _R_0202AC32:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 6, true);
            ctx.R1 = 0U;
            ctx.R2 = 0U;
            {
                // Adding zero copies R5 (incoming R1) into R3 and sets N and Z from it. With op2
                // of 0 the result is never below op1 and the V expression is always false, so C
                // and V end cleared. For example, R5 = 0x80000000 gives N set, Z clear.
                uint op1 = ctx.R5;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (((int)result) < 0);
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R3 = result;
            }
            // The callee's stack argument goes into the lowest saved slot, the one R2 was pushed
            // into. It holds R4, the incoming R2.
            NTRModern.ARM9.Memory.Write32((uint)((int)ctx.R13 + 0), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728780u, true);
            // The link value is the resume address given to PushActiveCall and TryResumeAt plus
            // one, so bit 0 is set.
            ctx.R14 = 33729583u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33729582u);
            Funcs.FUN_0202A90C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, this frame continues only if TryResumeAt accepts 33729582.
            // Otherwise it returns at once without popping the six saved words.
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33729582u)) {
                    return;
                }
            }
            // Common exit after the R3 == 1 call, and the resume point for 33729582; it pops
            // exactly as the path for other R3 values does.
            _ENTRY_ResumeLabel_5:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 1, true);
            {
                uint t = ctx.R13;
                uint r13_3 = t;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(r13_3 + 0);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_3 + 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3 + 8);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_3 + 12);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_3 + 16);
                __tmp_target_address = NTRModern.ARM9.Memory.Read32(r13_3 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 6, false);
                ctx.R13 = (uint)((int)t + 24);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_target_address, (__tmp_target_address & 1) != 0);
                if ((uint)(__tmp_target_address & -2) != R14) {
                    switch ((uint)(__tmp_target_address & -2)) {
                        case 33729570: goto _R_0202AC32;
                        case 33729584: goto _L_0202AC50;
                        case 33729598: goto _L_0202AC72;
                        case 33729628: goto _L_0202ADA0;
                        default: if ((uint)(__tmp_target_address & -2) - 33729550u < 80u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AC0C", 33729582u, (uint)__tmp_target_address);
                            {
                                uint savedLr = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)__tmp_target_address);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, R14);
                            }
                            break;
                    }
                }
                // Same ARM/Thumb state selection as the other exits, driven by bit 0 of the popped
                // address.
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20U) | ((__tmp_target_address & 1U) << 5)), 0xFF);
                return;
            }
            // Path for R3 == 2; it differs from the R3 == 1 path only in R2 being 1 and in its
            // link and resume address 33729596.
            _L_0202AC50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 6, true);
            ctx.R1 = 0U;
            ctx.R2 = 1U;
            {
                uint op1 = ctx.R5;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (((int)result) < 0);
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R3 = result;
            }
            NTRModern.ARM9.Memory.Write32((uint)((int)ctx.R13 + 0), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728780u, true);
            // 33729597 is the resume address 33729596 plus one, matching the pattern of the first
            // call.
            ctx.R14 = 33729597u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33729596u);
            Funcs.FUN_0202A90C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33729596u)) {
                    return;
                }
            }
            _ENTRY_ResumeLabel_6:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 1, true);
            {
                uint t = ctx.R13;
                uint r13_3 = t;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(r13_3 + 0);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_3 + 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3 + 8);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_3 + 12);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_3 + 16);
                __tmp_target_address = NTRModern.ARM9.Memory.Read32(r13_3 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 6, false);
                ctx.R13 = (uint)((int)t + 24);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_target_address, (__tmp_target_address & 1) != 0);
                if ((uint)(__tmp_target_address & -2) != R14) {
                    switch ((uint)(__tmp_target_address & -2)) {
                        case 33729570: goto _R_0202AC32;
                        case 33729584: goto _L_0202AC50;
                        case 33729598: goto _L_0202AC72;
                        case 33729628: goto _L_0202ADA0;
                        default: if ((uint)(__tmp_target_address & -2) - 33729550u < 80u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AC0C", 33729596u, (uint)__tmp_target_address);
                            {
                                uint savedLr = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)__tmp_target_address);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, R14);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20U) | ((__tmp_target_address & 1U) << 5)), 0xFF);
                return;
            }
            // Path for R3 == 3. Its fetch cost is split across two ranges, one word from 33729568
            // and five from 33729600.
            _L_0202AC72:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729568u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33729600u, 5, true);
            // R1 and R2 are both 1 here, unlike the 0/0 and 0/1 of the other two variants.
            ctx.R1 = 1U;
            ctx.R2 = 1U;
            {
                uint op1 = ctx.R5;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (((int)result) < 0);
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R3 = result;
            }
            NTRModern.ARM9.Memory.Write32((uint)((int)ctx.R13 + 0), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728780u, true);
            // 33729611 is the resume address 33729610 plus one.
            ctx.R14 = 33729611u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33729610u);
            Funcs.FUN_0202A90C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(33729610u)) {
                    return;
                }
            }
            // Resume point after the R3 == 3 call, where R0 holds what FUN_0202A90C left there.
            _ENTRY_ResumeLabel_7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729600u, 2, true);
            {
                // Compares R0 with zero; Z is set only when R0 is 0, and C always ends set because
                // any value is at least 0.
                uint cmp_op1 = ctx.R0;
                uint cmp_op2 = 0U;
                uint cmp_res = cmp_op1 - cmp_op2;
                ctx.N = (((int)cmp_res) < 0);
                ctx.Z = cmp_res == 0U;
                ctx.C = cmp_op1 >= cmp_op2;
                ctx.V = ((int)((cmp_op1 ^ cmp_op2) & (cmp_op1 ^ cmp_res))) < 0;
            }
            // A nonzero R0 charges a taken branch and falls through to the shared exit; only a
            // zero R0 makes the second call.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729628u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729600u, 7, true);
                // R0 is reloaded from R6 because the first call replaced the incoming R0; the
                // second call otherwise repeats the R3 == 1 setup.
                ctx.R0 = ctx.R6;
                ctx.R1 = 0U;
                ctx.R2 = 0U;
                {
                    uint op1 = ctx.R5;
                    uint op2 = 0U;
                    uint result = op1 + op2;
                    ctx.N = (((int)result) < 0);
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                    ctx.R3 = result;
                }
                NTRModern.ARM9.Memory.Write32((uint)((int)ctx.R13 + 0), ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728780u, true);
                // 33729629 is the resume address 33729628 plus one; 33729628 is also a
                // pending-resume target and a switch case, both landing on _L_0202ADA0.
                ctx.R14 = 33729629u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729628u);
                Funcs.FUN_0202A90C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33729628u)) {
                        return;
                    }
                }
            }
            // Shared exit for both outcomes of the R3 == 3 path, and the place a resume at
            // 33729628 lands.
            _L_0202ADA0:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33729600u, 1, true);
            {
                uint t = ctx.R13;
                uint r13_3 = t;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(r13_3 + 0);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_3 + 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3 + 8);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_3 + 12);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_3 + 16);
                __tmp_target_address = NTRModern.ARM9.Memory.Read32(r13_3 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 6, false);
                ctx.R13 = (uint)((int)t + 24);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_target_address, (__tmp_target_address & 1) != 0);
                // The same return check as the other exits, except that an in-range miss reports
                // 33729628 to JumpError.
                if ((uint)(__tmp_target_address & -2) != R14) {
                    switch ((uint)(__tmp_target_address & -2)) {
                        case 33729570: goto _R_0202AC32;
                        case 33729584: goto _L_0202AC50;
                        case 33729598: goto _L_0202AC72;
                        case 33729628: goto _L_0202ADA0;
                        default: if ((uint)(__tmp_target_address & -2) - 33729550u < 80u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AC0C", 33729628u, (uint)__tmp_target_address);
                            {
                                uint savedLr = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)__tmp_target_address);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, R14);
                            }
                            break;
                    }
                }
            }
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20U) | ((__tmp_target_address & 1U) << 5)), 0xFF);
            return;
        }

    }

}
