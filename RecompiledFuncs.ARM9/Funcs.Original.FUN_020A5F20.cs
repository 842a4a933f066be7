/*
 * Runs a Thumb-mode guest routine on the context's registers and emulated memory. It saves R3–R6
 * and the link register on the guest stack and reserves a 12-byte local area, then chains calls to
 * other emulated routines whose results choose between two paths. The incoming R0 is kept in R5
 * and passed to most of those calls, while R6 holds the local area's address so several callees
 * share it. R0 ends as 0xFFFFFFFF when the first call returns zero; otherwise it is the final R4,
 * which this method sets only to zero or to FUN_020A5B64's result. Each block adds its cost to
 * Scheduler.Cycles, and each call site and branch target can be re-entered through the resume
 * table at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and its stack pointer and return link in R13 and R14. On a
        /// normal return R0 holds the result, R13 is back at its entry value, and R3–R6 are
        /// reloaded from the words saved at entry.
        /// </summary>
        public static void FUN_020A5F20(RecompContext ctx)
        {
            unchecked
            {
                Recomp.NoteEntry(34234144u); // 0x20A5F20
                // Bit 0 is cleared so the final comparison ignores the Thumb marker, e.g. R14 =
                // 0x02001235 gives 0x02001234.
                uint returnAddress = ctx.R14 & 4294967294u;
                // When a suspended guest call chain is being resumed, each check claims one
                // address inside this routine and jumps to the label after it. That skips the
                // prologue, so the frame already on the guest stack is reused. The addresses are
                // call sites and branch targets.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34234162u))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34234170u))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34234178u))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34234206u))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34234208u))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34234218u))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34234222u))
                    {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(34234228u))
                    {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(34234236u))
                    {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(34234238u))
                    {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(34234246u))
                    {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(34234248u))
                    {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(34234254u))
                    {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(34234256u))
                    {
                        goto L13;
                    }
                }
                // The cost of the nine-instruction entry block is charged first. Events are only
                // checked here, on entry, and not in later blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(34234144u, 9, thumb: true);
                uint sp;
                Recomp.NoteBlock(ctx, 34234144u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34234144u);
                }
                // Pushes five words with the lowest register at the lowest address: R3 goes to
                // sp-20 and R14 to sp-4. The epilogue pops them in the same order.
                // SequentialSaving is subtracted because the words go out as one multi-word
                // transfer.
                sp = ctx.R13;
                uint addr = sp - 20;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                ctx.R13 = sp - 20;
                // The extra 12 bytes hold three local words at sp+0, sp+4 and sp+8.
                ctx.R13 -= 12;
                // Charges the literal-pool load that supplies the constant placed in R2.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34234260u);
                ctx.R2 = 0x8004000u;
                ctx.R4 = 0u;
                // R3 gets the address of the third local word, which is zeroed just below, so the
                // first callee receives a pointer to a zero-filled slot.
                ctx.R3 = ctx.R13 + 8;
                // A flag-setting copy of R0 into R5, done as an add of zero: N and Z follow the
                // value, and C and V are always false because adding zero cannot carry or
                // overflow. R5 keeps the caller's argument for the rest of the routine.
                uint tmpA = ctx.R0;
                uint tmpB = 0u;
                uint tmpC = tmpA + tmpB;
                ctx.N = (int)tmpC < 0;
                ctx.Z = tmpC == 0;
                ctx.C = tmpC < tmpA;
                ctx.V = (int)((tmpA ^ tmpC) & (tmpB ^ tmpC)) < 0;
                ctx.R5 = tmpC;
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                // Every call follows this pattern. R14 gets the return site with bit 0 set
                // (34234162 + 1) and the site is recorded as the active call. If the runtime is
                // unwinding afterwards and TryResumeAt does not claim this site, the method
                // returns at once without running its epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(34226352u, thumb: true);
                ctx.R14 = 34234163u;
                Recomp.PushActiveCall(34234162u);
                Funcs.FUN_020A40B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234162u))
                {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234144u, 2, thumb: true);
                // A zero result takes the early exit. R0 = R4 - 1 with R4 still 0 gives 0 - 1 =
                // 0xFFFFFFFF, with N set and C clear, and control jumps straight to the epilogue,
                // skipping every later call.
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34234170u, thumb: true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34234144u, 2, thumb: true);
                uint tmp0 = ctx.R4;
                uint tmp1 = 1u;
                uint tmp2 = tmp0 - tmp1;
                ctx.N = (int)tmp2 < 0;
                ctx.Z = tmp2 == 0;
                ctx.C = tmp0 >= tmp1;
                ctx.V = (int)((tmp0 ^ tmp1) & (tmp0 ^ tmp2)) < 0;
                ctx.R0 = tmp2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34234256u, thumb: true);
                goto L13;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234144u, 3, thumb: true) + CPUTiming.FetchCycles(34234176u, 1, thumb: true);
                // R4 is still zero, so R1 becomes 0xFFFFFFFF. R0 is reloaded from R5 because the
                // previous call's R0 was only tested, not kept.
                uint tmp3 = ctx.R4;
                uint tmp4 = 1u;
                uint tmp5 = tmp3 - tmp4;
                ctx.N = (int)tmp5 < 0;
                ctx.Z = tmp5 == 0;
                ctx.C = tmp3 >= tmp4;
                ctx.V = (int)((tmp3 ^ tmp4) & (tmp3 ^ tmp5)) < 0;
                ctx.R1 = tmp5;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, thumb: true);
                ctx.R14 = 34234179u;
                Recomp.PushActiveCall(34234178u);
                Funcs.FUN_020B0028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234178u))
                {
                    return;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234176u, 8, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34234264u);
                // FUN_020B0028's R0 is kept in R1 as a pointer. The local words at sp+0 and sp+4
                // get a literal constant and zero, and R6 is pinned to sp as the base of this
                // two-word block. The word at the returned pointer is then compared with that same
                // constant.
                ctx.R2 = 0x1000001u;
                ctx.R1 = ctx.R0;
                Memory.Write32(ctx.R13, ctx.R2);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                ctx.R0 = Loads.Word(ctx.R1);
                ctx.R6 = ctx.R13;
                // Only Z is computed because only Z decides the branch: a mismatch goes to L4.
                uint tmp6 = ctx.R0 - ctx.R2;
                ctx.Z = tmp6 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34234208u, thumb: true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34234176u, 6, thumb: true);
                // On a match, the word stored at sp+8 (the slot whose address the first callee
                // received) is read. The word 4 bytes past the address it holds is loaded, and 68
                // is added to it. That sum is passed in R1, with the local block in R0.
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = ctx.R6;
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                uint tmp7 = ctx.R1;
                uint tmp8 = 68u;
                uint tmp9 = tmp7 + tmp8;
                ctx.N = (int)tmp9 < 0;
                ctx.Z = tmp9 == 0;
                ctx.C = tmp9 < tmp7;
                ctx.V = (int)((tmp7 ^ tmp9) & (tmp8 ^ tmp9)) < 0;
                ctx.R1 = tmp9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, thumb: true);
                ctx.R14 = 34234207u;
                Recomp.PushActiveCall(34234206u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234206u))
                {
                    return;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234176u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34234222u, thumb: true);
                goto L6;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 5, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint tmp10 = ctx.R6;
                uint tmp11 = 0u;
                uint tmp12 = tmp10 + tmp11;
                ctx.N = (int)tmp12 < 0;
                ctx.Z = tmp12 == 0;
                ctx.C = tmp12 < tmp10;
                ctx.V = (int)((tmp10 ^ tmp12) & (tmp11 ^ tmp12)) < 0;
                ctx.R2 = tmp12;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34244404u, thumb: true);
                ctx.R14 = 34234219u;
                Recomp.PushActiveCall(34234218u);
                Funcs.FUN_020A8734(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234218u))
                {
                    return;
                }
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 2, thumb: true);
                // A zero result from FUN_020A8734 goes to L9. Any other value falls through into
                // L6, the same code the match case reaches.
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34234238u, thumb: true);
                    goto L9;
                }
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 3, thumb: true);
                // The L6 path calls FUN_020AFFCC with the caller's argument. It then calls
                // FUN_020B0008 with that argument and the local block, and leaves R4 at zero.
                uint tmp13 = ctx.R5;
                uint tmp14 = 0u;
                uint tmp15 = tmp13 + tmp14;
                ctx.N = (int)tmp15 < 0;
                ctx.Z = tmp15 == 0;
                ctx.C = tmp15 < tmp13;
                ctx.V = (int)((tmp13 ^ tmp15) & (tmp14 ^ tmp15)) < 0;
                ctx.R0 = tmp15;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275276u, thumb: true);
                ctx.R14 = 34234229u;
                Recomp.PushActiveCall(34234228u);
                Funcs.FUN_020AFFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234228u))
                {
                    return;
                }
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 4, thumb: true);
                ctx.R0 = ctx.R5;
                uint tmp16 = ctx.R6;
                uint tmp17 = 0u;
                uint tmp18 = tmp16 + tmp17;
                ctx.N = (int)tmp18 < 0;
                ctx.Z = tmp18 == 0;
                ctx.C = tmp18 < tmp16;
                ctx.V = (int)((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) < 0;
                ctx.R1 = tmp18;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, thumb: true);
                ctx.R14 = 34234237u;
                Recomp.PushActiveCall(34234236u);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234236u))
                {
                    return;
                }
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 1, thumb: true);
                // Jumping over L9 and L10 is what keeps R4, and so the return value, at zero on
                // this path.
                Scheduler.Cycles += CPUTiming.JumpCycles(34234248u, thumb: true);
                goto L11;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234208u, 1, thumb: true) + CPUTiming.FetchCycles(34234240u, 3, thumb: true);
                // The L9 path passes a literal constant in R1 and the caller's argument in R0. The
                // result is moved into R4 at L10 and becomes the method's return value.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34234268u);
                ctx.R1 = 0x2108EDBu;
                uint tmp19 = ctx.R5;
                uint tmp20 = 0u;
                uint tmp21 = tmp19 + tmp20;
                ctx.N = (int)tmp21 < 0;
                ctx.Z = tmp21 == 0;
                ctx.C = tmp21 < tmp19;
                ctx.V = (int)((tmp19 ^ tmp21) & (tmp20 ^ tmp21)) < 0;
                ctx.R0 = tmp21;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, thumb: true);
                ctx.R14 = 34234247u;
                Recomp.PushActiveCall(34234246u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234246u))
                {
                    return;
                }
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234240u, 1, thumb: true);
                ctx.R4 = ctx.R0;
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234240u, 3, thumb: true);
                uint tmp22 = ctx.R6;
                uint tmp23 = 0u;
                uint tmp24 = tmp22 + tmp23;
                ctx.N = (int)tmp24 < 0;
                ctx.Z = tmp24 == 0;
                ctx.C = tmp24 < tmp22;
                ctx.V = (int)((tmp22 ^ tmp24) & (tmp23 ^ tmp24)) < 0;
                ctx.R0 = tmp24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, thumb: true);
                ctx.R14 = 34234255u;
                Recomp.PushActiveCall(34234254u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234254u))
                {
                    return;
                }
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34234240u, 1, thumb: true);
                // Copies R4 into R0 as the return value, setting N and Z from it.
                uint tmp25 = ctx.R4;
                uint tmp26 = 0u;
                uint tmp27 = tmp25 + tmp26;
                ctx.N = (int)tmp27 < 0;
                ctx.Z = tmp27 == 0;
                ctx.C = tmp27 < tmp25;
                ctx.V = (int)((tmp25 ^ tmp27) & (tmp26 ^ tmp27)) < 0;
                ctx.R0 = tmp27;
            L13:
                unchecked
                {
                    // Declared outside the loop so the CPSR update after L14 can read the popped
                    // word.
                    uint ldmValue;
                    // The loop body runs exactly once. It only lets a break out of the switch fall
                    // through to the CPSR update.
                    do
                    {
                        // The epilogue costs one cycle plus the fetch. Adding 12 discards the
                        // locals, and the five pops restore R3–R6 and the return word. Stack trace
                        // with entry sp S: S - 32 + 12 = S - 20, then + 20 = S.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34234240u, 2, thumb: true);
                        ctx.R13 += 12;
                        uint ldmBase = ctx.R13;
                        uint ldmAddr = ldmBase;
                        ctx.R3 = Memory.Read32(ldmAddr);
                        ctx.R4 = Memory.Read32(ldmAddr + 4);
                        ctx.R5 = Memory.Read32(ldmAddr + 8);
                        ctx.R6 = Memory.Read32(ldmAddr + 12);
                        ldmValue = Memory.Read32(ldmAddr + 16);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr, 5, false);
                        ctx.R13 = ldmBase + 20;
                        // Bit 0 of the popped word selects Thumb or ARM timing for the branch.
                        Scheduler.Cycles += CPUTiming.JumpCycles(ldmValue, thumb: (ldmValue & 1) != 0);
                        // Normal return: the popped word with bit 0 cleared equals the entry R14
                        // with bit 0 cleared, so control leaves through L14.
                        if ((ldmValue & ~1u) == returnAddress)
                        {
                            goto L14;
                        }
                        // A popped value naming one of this routine's branch targets continues at
                        // that label instead.
                        switch (ldmValue & ~1u)
                        {
                            case 34234170u:
                                goto L1;
                            case 34234208u:
                                goto L4;
                            case 34234222u:
                                goto L6;
                            case 34234238u:
                                goto L9;
                            case 34234248u:
                                goto L11;
                            case 34234256u:
                                goto L13;
                            default:
                                {
                                    // The unsigned subtraction accepts only 34234146 through
                                    // 34234271 (results 0 to 125), and such an address is not one
                                    // of the labels above, so it throws. Lower values wrap to
                                    // large numbers, e.g. 34234140 - 34234146 = 4294967290, and go
                                    // on to the indirect jump.
                                    if ((ldmValue & ~1u) - (34234146u) < 126u)
                                    {
                                        throw Recomp.JumpError("FUN_020A5F20", 0x20A5F92u, ldmValue);
                                    }
                                    // Any other target is run through IndirectJump, then TailJump
                                    // gets the saved R14 and returnAddress. The break then still
                                    // reaches the CPSR update at L14.
                                    uint retAddr = ctx.R14;
                                    Recomp.IndirectJump(ctx, ldmValue);
                                    Recomp.TailJump(ctx, retAddr, returnAddress);
                                    break;
                                }
                        }
                    } while (false);
                // Bit 5 of CPSR (the Thumb flag) is set from bit 0 of the return address, under
                // mask 0xFF.
                L14:
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldmValue & 1u) << 5), 0xFF);
                };
            }
        }
    }
}
