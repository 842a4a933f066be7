/*
 * Converts IEEE-754 single and double bit patterns held in ARM registers into truncated integers,
 * clamping out-of-range values, on an emulated ARM9 core whose registers and flags live in
 * RecompContext. Every routine begins by recording the caller's return address from R14 and, when
 * a pending resume matches one of its internal labels, jumps straight to that label. Otherwise it
 * charges fetch cycles to Scheduler.Cycles and runs due events before computing. Results are left
 * in R0 (and R1 for 64-bit). Each exit compares R14 with the saved entry address, dispatches any
 * changed target, and copies R14 bit 0 into the CPSR T bit, as a BX would.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Converts the float bits in R0 to a signed 32-bit integer truncated toward zero.
            /// Magnitudes of 2^31 or more, infinities and NaNs become 0x7FFFFFFF or 0x80000000
            /// according to the sign bit; for example 1.5f (0x3FC00000) gives 1.
            /// </summary>
            public static void FUN_020189D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020189d8);
                // Entry return address with the Thumb bit cleared. Each exit compares the live R14
                // against it to tell an ordinary return from a redirected one.
                uint _1_return_target = ctx.R14 & ~1u;
                // A suspended run that stopped at the saturation block resumes there without
                // recharging the entry cycles.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02018a00))
                {
                    goto L_02018a00;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020189c0, 0x2, false) + CPUTiming.FetchCycles(0x020189e0, 0x2, false);
                Recomp.NoteBlock(ctx, 0x020189d8);
                // Events are serviced before any register is changed, so a handler sees the state
                // as it was at function entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020189d8);
                }
                // Drops the sign so that R1 >> 23 is just the 8-bit biased exponent.
                ctx.R1 = ctx.R0 & 0x7fffffffU;
                ctx.R2 = 0x9eU;
                {
                    // Computes R2 = 158 - exponent, where 158 = 127 + 31. This is the right shift
                    // that brings the significand, once placed at bit 31, down to the integer
                    // part. The flags are those of ARM SUBS.
                    uint a = ctx.R2, b = (uint)(ctx.R1 >> 23), c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                    ctx.R2 = c;
                }
                // Signed less-or-equal means the exponent is 158 or more, so |x| is at least 2^31
                // or the value is infinite or NaN, and the result must saturate.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018a00, false);
                    goto L_02018a00;
                }

                // The extra single cycle is the internal cycle that ARM charges for a shift whose
                // amount comes from a register.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020189e0, 0x6, false);
                // Shifting out the exponent and setting bit 31 restores the implicit leading one.
                // For 2.0f (0x40000000) R1 becomes 0x80000000.
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = ctx.R1 | 0x80000000U;
                {
                    // Compares the original word with zero only to put its sign bit into N for the
                    // conditional negate below.
                    uint a = ctx.R0, b = 0U, c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                // Example: for 2.0f the exponent is 128, so R2 = 30 and 0x80000000 >> 30 = 2.
                // Exponents below 127 give shifts of 32 to 158, which under ARM register-shift
                // rules leave 0, so no separate small-value test is needed.
                ctx.R0 = Shifter.LSR(ctx.R1, (ctx.R2 & 0xffU));
                if (ctx.N)
                {
                    // Two's-complement negation applies the sign, giving truncation toward zero
                    // for negative inputs as well.
                    ctx.R0 = 0U - ctx.R0;
                }
                uint _2_return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_2_return_target, (_2_return_target & 1u) != 0u);
                // R14 differs from the entry value only if it was altered. A target equal to an
                // internal label continues inside this function.
                if ((_2_return_target & ~1u) != _1_return_target)
                {
                    if ((_2_return_target & ~1u) == 0x02018a00U)
                    {
                        goto L_02018a00;
                    }
                    // The unsigned subtraction checks for a target that lies inside this
                    // function's own code range but not on a known label. Such a target cannot be
                    // entered, so it raises a jump error.
                    if ((_2_return_target & ~1u) - 0x020189daU < 0x32U)
                    {
                        throw Recomp.JumpError("FUN_020189D8", 0x020189fcU, _2_return_target);
                    }
                    uint _2_return_target_link = ctx.R14;
                    // Any other target is run through the indirect-jump machinery, and TailJump
                    // then links its return back to the original caller.
                    Recomp.IndirectJump(ctx, _2_return_target );
                    Recomp.TailJump(ctx, _2_return_target_link, _1_return_target);
                }
                // Sets CPSR bit 5 (Thumb) from bit 0 of the return address. Only the low control
                // byte is written.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                return;
                L_02018a00:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a00, 0x3, false);
                    // The arithmetic shift yields 0 for positive and -1 for negative inputs. After
                    // NOT plus 0x80000000, positive inputs give 0x7FFFFFFF and negative ones give
                    // 0x80000000.
                    ctx.R0 = (uint)(~((int)ctx.R0 >> 31));
                    ctx.R0 = ctx.R0 + 0x80000000U;
                    uint _3_return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_3_return_target, (_3_return_target & 1u) != 0u);
                    if ((_3_return_target & ~1u) != _1_return_target)
                    {
                        if ((_3_return_target & ~1u) == 0x02018a00U)
                        {
                            // Returning to this same block reruns the saturation, which is why the
                            // block sits in a loop.
                            continue;
                        }
                        if ((_3_return_target & ~1u) - 0x020189daU < 0x32U)
                        {
                            throw Recomp.JumpError("FUN_020189D8", 0x02018a08U, _3_return_target);
                        }
                        uint _3_return_target_link = ctx.R14;
                        Recomp.IndirectJump(ctx, _3_return_target );
                        Recomp.TailJump(ctx, _3_return_target_link, _1_return_target);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
            }

            /// <summary>
            /// Converts a double, high word in R1 and low word in R0, to a signed 32-bit integer in
            /// R0 truncated toward zero. Magnitudes below 1 give 0. Magnitudes of 2^31 or more,
            /// infinities and NaNs saturate according to R1's sign bit.
            /// </summary>
            public static void FUN_02018A0C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02018a0c);
                uint _3_return_target = ctx.R14 & ~1u;
                // Either of the two later blocks can be a resume point, so both are checked before
                // the normal entry path runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02018a40))
                    {
                        goto L_02018a40;
                    }
                    if (Recomp.TakePendingResume(0x02018a48))
                    {
                        goto L_02018a48;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a00, 0x4, false);
                Recomp.NoteBlock(ctx, 0x02018a0c);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02018a0c);
                }
                ctx.R3 = ctx.R1 & 0x7fffffffU;
                // Charges the literal-pool load of the 0x41E constant, which the emulated code
                // reads from memory.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02018a54);
                ctx.R2 = 0x41eU;
                {
                    // R2 = 1054 - biased exponent, where 1054 = 1023 + 31. A result of zero or
                    // below means |x| >= 2^31 and sends control to the saturating block.
                    uint a = ctx.R2, b = (uint)(ctx.R3 >> 20), c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                    ctx.R2 = c;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018a48, false);
                    goto L_02018a48;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a00, 0x1, false) + CPUTiming.FetchCycles(0x02018a20, 0x1, false);
                {
                    // A shift of 32 or more means |x| < 1. Those inputs branch to the block that
                    // returns zero.
                    uint a = ctx.R2, b = 0x20U, c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018a40, false);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018a20, 0x7, false);
                    // Builds the top 32 significand bits with the implicit one at bit 31: twenty
                    // high-word mantissa bits after shifting out the sign and exponent, plus the
                    // top 11 low-word bits. For 1.0 (R1 = 0x3FF00000) R3 becomes 0x80000000.
                    ctx.R3 = ctx.R1 << 11;
                    ctx.R3 = ctx.R3 | 0x80000000U;
                    ctx.R3 = ctx.R3 | ctx.R0 >> 21;
                    {
                        // Puts the sign of the high word into N. The shift by R2 (31 for 1.0,
                        // giving 1) truncates the discarded fraction before the sign is applied.
                        uint a = ctx.R1, b = 0U, c = a - b;
                        ctx.N = (int)c < 0;
                        ctx.Z = c == 0U;
                        ctx.C = a >= b;
                        ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                    }
                    ctx.R0 = Shifter.LSR(ctx.R3, (ctx.R2 & 0xffU));
                    if (ctx.N)
                    {
                        ctx.R0 = 0U - ctx.R0;
                    }
                    uint _1_return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_1_return_target, (_1_return_target & 1u) != 0u);
                    if ((_1_return_target & ~1u) != _3_return_target)
                    {
                        // A changed return address that names an internal block continues there
                        // instead of leaving the function.
                        switch (_1_return_target & ~1u)
                        {
                            case 0x02018a40U:
                                goto L_02018a40;
                            case 0x02018a48U:
                                goto L_02018a48;
                        }
                        // Targets within this function's range that are not block starts raise a
                        // jump error rather than being treated as external code.
                        if ((_1_return_target & ~1u) - 0x02018a0eu < 0x4aU)
                        {
                            throw Recomp.JumpError("FUN_02018A0C", 0x02018a3cU, _1_return_target);
                        }
                        uint _1_return_target_link = ctx.R14;
                        Recomp.IndirectJump(ctx, _1_return_target );
                        Recomp.TailJump(ctx, _1_return_target_link, _3_return_target);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                    return;
                }
                // Reached directly when R2 >= 32, by fall-through from the GE test, or by a resume
                // or redirected return.
                L_02018a40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a40, 0x2, false);
                ctx.R0 = 0U;
                uint _2_return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_2_return_target, (_2_return_target & 1u) != 0u);
                if ((_2_return_target & ~1u) != _3_return_target)
                {
                    switch (_2_return_target & ~1u)
                    {
                        case 0x02018a40U:
                            goto L_02018a40;
                        case 0x02018a48U:
                            goto L_02018a48;
                    }
                    if ((_2_return_target & ~1u) - 0x02018a0eu < 0x4aU)
                    {
                        throw Recomp.JumpError("FUN_02018A0C", 0x02018a44U, _2_return_target);
                    }
                    uint _2_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _2_return_target );
                    Recomp.TailJump(ctx, _2_return_target_link, _3_return_target);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                return;
                L_02018a48:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a40, 0x3, false);
                    // Same saturation as the single-precision routine, but the sign comes from the
                    // high word R1.
                    ctx.R0 = (uint)(~((int)ctx.R1 >> 31));
                    ctx.R0 = ctx.R0 + 0x80000000U;
                    uint _4_return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_4_return_target, (_4_return_target & 1u) != 0u);
                    // The normal return skips the internal dispatch and goes straight to the
                    // shared CPSR update.
                    if ((_4_return_target & ~1u) == _3_return_target)
                    {
                        goto L_02018a84;
                    }
                    switch (_4_return_target & ~1u)
                    {
                        case 0x02018a40U:
                            goto L_02018a40;
                        case 0x02018a48U:
                            continue;
                    }
                    if ((_4_return_target & ~1u) - 0x02018a0eu < 0x4aU)
                    {
                        throw Recomp.JumpError("FUN_02018A0C", 0x02018a50U, _4_return_target);
                    }
                    uint _4_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _4_return_target );
                    Recomp.TailJump(ctx, _4_return_target_link, _3_return_target);
                    break;
                }
                L_02018a84:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
            }

            /// <summary>
            /// Converts a double in R1:R0 to an unsigned 64-bit integer in R1:R0, truncated.
            /// Negative values, including negative infinity, give 0. Values of 2^64 or more,
            /// positive infinity and NaNs of either sign give all ones.
            /// </summary>
            public static void FUN_02018A58(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02018a58);
                uint _4_return_target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02018a98))
                    {
                        goto L_02018a98;
                    }
                    if (Recomp.TakePendingResume(0x02018ab0))
                    {
                        goto L_02018ab0;
                    }
                    if (Recomp.TakePendingResume(0x02018abc))
                    {
                        goto L_02018abc;
                    }
                    if (Recomp.TakePendingResume(0x02018ad4))
                    {
                        goto L_02018ad4;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a40, 0x2, false);
                Recomp.NoteBlock(ctx, 0x02018a58);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02018a58);
                }
                // Tests the sign bit the way TST does. Any negative input goes to the block that
                // separates NaN from ordinary negatives.
                ctx.Z = (ctx.R1 & 0x80000000u) == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018abc, false);
                    goto L_02018abc;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a60, 0x3, false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02018ae0);
                ctx.R2 = 0x43eU;
                {
                    // R2 = 1086 - biased exponent, where 1086 = 1023 + 63, is the right shift of a
                    // 64-bit significand placed at bit 63. Because the sign is known to be clear
                    // here, R1 >> 20 is the exponent alone.
                    uint a = ctx.R2, b = (uint)(ctx.R1 >> 20), c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                    ctx.R2 = c;
                }
                // Signed less-than means the exponent exceeds 1086, covering values of at least
                // 2^64, infinity and NaN. Exactly 1086 gives R2 = 0 and continues.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018ad4, false);
                    goto L_02018ad4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a60, 0x2, false);
                {
                    // A shift of 64 or more means the value is below 1 and truncates to zero.
                    uint a = ctx.R2, b = 0x40U, c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018ab0, false);
                    goto L_02018ab0;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018a60, 0x3, false) + CPUTiming.FetchCycles(0x02018a80, 0x2, false);
                // R12 holds the top 32 significand bits with the implicit one at bit 31, built the
                // same way as in the signed routine.
                ctx.R12 = ctx.R1 << 11;
                ctx.R12 = ctx.R12 | 0x80000000U;
                ctx.R12 = ctx.R12 | ctx.R0 >> 21;
                {
                    // Shifts above 32 leave only a low word. A shift of exactly 32 or less is
                    // handled by the two-word block.
                    uint a = ctx.R2, b = 0x20U, c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018a98, false);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018a80, 0x4, false);
                    // Example: for 2.0 the exponent is 1024, so R2 = 62, which becomes 30 here.
                    // With R12 = 0x80000000 this gives R0 = 2 and R1 = 0.
                    ctx.R2 = ctx.R2 - 0x20U;
                    ctx.R1 = 0U;
                    ctx.R0 = Shifter.LSR(ctx.R12, (ctx.R2 & 0xffU));
                    uint _1_return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_1_return_target, (_1_return_target & 1u) != 0u);
                    if ((_1_return_target & ~1u) != _4_return_target)
                    {
                        switch (_1_return_target & ~1u)
                        {
                            case 0x02018a98U:
                                goto L_02018a98;
                            case 0x02018ab0U:
                                goto L_02018ab0;
                            case 0x02018abcU:
                                goto L_02018abc;
                            case 0x02018ad4U:
                                goto L_02018ad4;
                        }
                        if ((_1_return_target & ~1u) - 0x02018a5aU < 0x8aU)
                        {
                            throw Recomp.JumpError("FUN_02018A58", 0x02018a94U, _1_return_target);
                        }
                        uint _1_return_target_link = ctx.R14;
                        Recomp.IndirectJump(ctx, _1_return_target );
                        Recomp.TailJump(ctx, _1_return_target_link, _4_return_target);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                    return;
                }
                // Reached when the shift is 0 to 32; the three extra cycles are for the three
                // register-controlled shifts.
                L_02018a98:
                Scheduler.Cycles += 3L + CPUTiming.FetchCycles(0x02018a80, 0x2, false) + CPUTiming.FetchCycles(0x02018aa0, 0x4, false);
                // R3 places the low 21 significand bits at the top of a word so they can fill R0's
                // low end.
                ctx.R3 = ctx.R0 << 11;
                ctx.R1 = Shifter.LSR(ctx.R12, (ctx.R2 & 0xffU));
                ctx.R0 = Shifter.LSR(ctx.R3, (ctx.R2 & 0xffU));
                ctx.R2 = 0x20U - ctx.R2;
                // The bits shifted out of R12 are moved into R0 with a left shift by 32 - R2.
                // Example: for 2^32, R2 = 31 and R12 = 0x80000000, so R1 = 1 and R0 = 0. At R2 =
                // 32, R0 = R12 and R1 = 0; at R2 = 0, R1 = R12 and R0 = R3, relying on ARM shifts
                // by 32 producing 0.
                ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R12, (ctx.R2 & 0xffU));
                uint _2_return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_2_return_target, (_2_return_target & 1u) != 0u);
                if ((_2_return_target & ~1u) != _4_return_target)
                {
                    switch (_2_return_target & ~1u)
                    {
                        case 0x02018a98U:
                            goto L_02018a98;
                        case 0x02018ab0U:
                            goto L_02018ab0;
                        case 0x02018abcU:
                            goto L_02018abc;
                        case 0x02018ad4U:
                            goto L_02018ad4;
                    }
                    if ((_2_return_target & ~1u) - 0x02018a5aU < 0x8aU)
                    {
                        throw Recomp.JumpError("FUN_02018A58", 0x02018aacU, _2_return_target);
                    }
                    uint _2_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _2_return_target );
                    Recomp.TailJump(ctx, _2_return_target_link, _4_return_target);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                return;
                // Returns 0 in both words for positive values too small to have an integer part.
                L_02018ab0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018aa0, 0x3, false);
                ctx.R1 = 0U;
                ctx.R0 = 0U;
                uint _3_return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_3_return_target, (_3_return_target & 1u) != 0u);
                if ((_3_return_target & ~1u) != _4_return_target)
                {
                    switch (_3_return_target & ~1u)
                    {
                        case 0x02018a98U:
                            goto L_02018a98;
                        case 0x02018ab0U:
                            goto L_02018ab0;
                        case 0x02018abcU:
                            goto L_02018abc;
                        case 0x02018ad4U:
                            goto L_02018ad4;
                    }
                    if ((_3_return_target & ~1u) - 0x02018a5aU < 0x8aU)
                    {
                        throw Recomp.JumpError("FUN_02018A58", 0x02018ab8U, _3_return_target);
                    }
                    uint _3_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _3_return_target );
                    Recomp.TailJump(ctx, _3_return_target_link, _4_return_target);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                return;
                L_02018abc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018aa0, 0x1, false) + CPUTiming.FetchCycles(0x02018ac0, 0x2, false);
                {
                    // CMN R1, #0x100000 adds the constant to the high word. It carries when R1 >=
                    // 0xFFF00000, that is when the sign and all exponent bits are set, and it
                    // gives zero when R1 equals 0xFFF00000 exactly.
                    uint a = ctx.R1, b = 0x100000U, c = a + b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0U;
                    ctx.C = c < a;
                    ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                }
                // Only when the high word is exactly 0xFFF00000 does the low word decide: zero
                // means negative infinity, and nonzero means NaN.
                if (ctx.Z)
                {
                    uint _5_1_low = ctx.R0, _5_2_low = 0U, _5_3_low = _5_1_low - _5_2_low;
                    ctx.N = (int)_5_3_low < 0;
                    ctx.Z = _5_3_low == 0U;
                    ctx.C = _5_1_low >= _5_2_low;
                    ctx.V = (int)((_5_1_low ^ _5_2_low) & (_5_1_low ^ _5_3_low)) < 0;
                }
                // Unsigned-higher is true for negative NaNs, which saturate like positive NaNs.
                // Other negative inputs, including negative infinity, fall through to return 0.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018ad4, false);
                    goto L_02018ad4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018ac0, 0x3, false);
                ctx.R1 = 0U;
                ctx.R0 = 0U;
                uint _5_return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_5_return_target, (_5_return_target & 1u) != 0u);
                if ((_5_return_target & ~1u) != _4_return_target)
                {
                    switch (_5_return_target & ~1u)
                    {
                        case 0x02018a98U:
                            goto L_02018a98;
                        case 0x02018ab0U:
                            goto L_02018ab0;
                        case 0x02018abcU:
                            goto L_02018abc;
                        case 0x02018ad4U:
                            goto L_02018ad4;
                    }
                    if ((_5_return_target & ~1u) - 0x02018a5aU < 0x8aU)
                    {
                        throw Recomp.JumpError("FUN_02018A58", 0x02018ad0U, _5_return_target);
                    }
                    uint _5_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _5_return_target );
                    Recomp.TailJump(ctx, _5_return_target_link, _4_return_target);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
                return;
                L_02018ad4:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018ac0, 0x3, false);
                    // Saturates both words to all ones. Positive overflow and NaNs of either sign
                    // arrive here.
                    ctx.R1 = 0xffffffffU;
                    ctx.R0 = 0xffffffffU;
                    uint _6_return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_6_return_target, (_6_return_target & 1u) != 0u);
                    // The normal return exits through the shared CPSR update below, whose label
                    // name does not match any block address.
                    if ((_6_return_target & ~1u) == _4_return_target)
                    {
                        goto L_02018ac0;
                    }
                    switch (_6_return_target & ~1u)
                    {
                        case 0x02018a98U:
                            goto L_02018a98;
                        case 0x02018ab0U:
                            goto L_02018ab0;
                        case 0x02018abcU:
                            goto L_02018abc;
                        case 0x02018ad4U:
                            continue;
                    }
                    if ((_6_return_target & ~1u) - 0x02018a5aU < 0x8aU)
                    {
                        throw Recomp.JumpError("FUN_02018A58", 0x02018adcU, _6_return_target);
                    }
                    uint _6_return_target_link = ctx.R14;
                    Recomp.IndirectJump(ctx, _6_return_target );
                    Recomp.TailJump(ctx, _6_return_target_link, _4_return_target);
                    break;
                }
                L_02018ac0:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 0x00000001u) << 5, 0x000000ffU);
            }
        }
    }
}
