/*
 * Two Thumb routines run on a shared RecompContext register set and emulated Memory, and each adds
 * fetch, load, stack and jump costs to Scheduler.Cycles as it goes. Each pushes registers onto the
 * emulated stack and takes its branches from flags computed as the CPU would. Each call to another
 * routine sets R14 to a Thumb return address and is wrapped in PushActiveCall and PopActiveCall. A
 * pending resume jumps straight to the point after a call. On exit, the popped return address is
 * checked against the caller's R14, and a mismatch is routed to an internal label, an error or an
 * indirect jump.
 */
using System;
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
            /// R5 and R4 keep the incoming R0 and R1, and R2 is a limit. When R1 &gt;= R2
            /// (unsigned), it only calls FUN_02003B4C with R0 to R3 untouched. Otherwise, if R0 is
            /// not a multiple of 32, R0 is rounded down, FUN_02003B9C is called on the 32-byte
            /// blocks at the rounded value and at the rounded value plus R1, and R4 grows by 32.
            /// FUN_02003B80 and then FUN_02003BDC run after that.
            /// </summary>
            public static void FUN_02009D08(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2009d08U);
                // The caller's return address with bit 0 masked off. Each epilogue compares the
                // popped LR against it to tell a plain return from a redirected one.
                uint __returnTarget = ctx.R14 & ~1U;
                // Each candidate is either the point after a call or a branch target in this body.
                // Taking one skips the prologue, so the 16-byte frame is not pushed a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x2009d16U))
                    {
                        goto __A0;
                    }
                    if (Recomp.TakePendingResume(0x2009d18U))
                    {
                        goto __A1;
                    }
                    if (Recomp.TakePendingResume(0x2009d28U))
                    {
                        goto __A2;
                    }
                    if (Recomp.TakePendingResume(0x2009d30U))
                    {
                        goto __A3;
                    }
                    if (Recomp.TakePendingResume(0x2009d32U))
                    {
                        goto __A4;
                    }
                    if (Recomp.TakePendingResume(0x2009d3aU))
                    {
                        goto __A5;
                    }
                    if (Recomp.TakePendingResume(0x2009d3eU))
                    {
                        goto __A6;
                    }
                }

                // Charges the first block's fetch cost, and lets due scheduler events run once
                // before any register is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d00U, 5, true); Recomp.NoteBlock(ctx, 0x2009d08U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2009d08U);
                }

                // Pushes R3, R4, R5 and LR as a 16-byte frame, lowest register at the lowest
                // address, in the layout both epilogues pop.
                uint __active_sp = ctx.R13;
                uint __sp = __active_sp - 0x00000010U;
                Memory.Write32(__sp + 0U, ctx.R3);
                Memory.Write32(__sp + 4U, ctx.R4);
                Memory.Write32(__sp + 8U, ctx.R5);
                Memory.Write32(__sp + 12U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, true);
                ctx.R13 = __active_sp - 0x00000010U;
                // From here on, R4 and R5 carry the incoming R1 and R0 through the rest of the
                // routine.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                // CMP R1, R2 sets C when R1 >= R2 unsigned. For example, R1 = 0x100 with R2 = 0x80
                // leaves C set and takes the FUN_02003B4C path, while R1 = 0x40 borrows, clears C
                // and branches to __A1.
                uint __rn = ctx.R4;
                uint __rm = ctx.R2;
                uint __result = unchecked(__rn - __rm);
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __rn >= __rm;
                ctx.V = ((((int)(__rn) ^ (int)(__rm)) & ((int)(__rn) ^ (int)(__result))) < 0);
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2009d18U, true); goto __A1;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d00U, 2, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b4c, false);
                    // The odd value marks a Thumb return. The even address 0x2009d16 is also the
                    // resume key checked at entry.
                    ctx.R14 = 0x2009d17U;
                    Recomp.PushActiveCall(0x2009d16U);
                    Funcs.FUN_02003B4C(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, this returns at once unless this call site is the resume
                    // target, in which case execution falls through to __A0.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d16U))
                    {
                        return;
                    }
                }
                // This epilogue serves the R1 >= R2 path. It restores R3 to R5 and returns through
                // the popped LR, not through R14.
                __A0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2009d00U, 1, true); uint __active_sp_b = ctx.R13;
                uint __sp_b = __active_sp_b;
                ctx.R3 = Memory.Read32(__sp_b + 0x00000000U);
                ctx.R4 = Memory.Read32(__sp_b + 0x00000004U);
                ctx.R5 = Memory.Read32(__sp_b + 0x00000008U);
                uint __returnAddress = Memory.Read32(__sp_b + 0x0000000cU);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_b, 4, false);
                ctx.R13 = __active_sp_b + 0x00000010U;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1U) != 0);
                // Any popped address other than the entry LR takes this branch. The two internal
                // branch targets are followed directly, other addresses inside this routine raise
                // JumpError, and outside addresses run as an indirect jump followed by a tail
                // jump.
                if ((__returnAddress & ~1U) != __returnTarget)
                {
                    switch (__returnAddress & ~1U)
                    {
                        case 0x2009d18U:
                            goto __A1;
                        case 0x2009d32U:
                            goto __A4;
                    }

                    // The unsigned subtraction covers 0x2009d0a to 0x2009d3f in one test. For
                    // example, 0x2009d20 gives 0x16 < 54 and throws, while addresses below
                    // 0x2009d0a wrap to large values and pass through.
                    if ((__returnAddress & ~1U) - 0x2009d0aU < 54U)
                    {
                        throw Recomp.JumpError("FUN_02009D08", 0x2009d16U, __returnAddress);
                    }

                    uint __jumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __jumpReturn, __returnTarget);
                }

                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__returnAddress & 1U) << 5), 0xff); return;
                // __A1 handles R1 < R2. R0 & 0x1F is zero when the saved R0 is a multiple of 32,
                // and in that case both block calls are skipped and __A4 runs with R4 and R5
                // unchanged.
                __A1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d00U, 3, true);
                ctx.R0 = 0x0000001fU;
                uint __result_b = ctx.R0 & ctx.R5;
                ctx.Z = __result_b == 0;
                ctx.R0 = __result_b;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2009d32U, true); goto __A4;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d00U, 1, true) + CPUTiming.FetchCycles(0x2009d20U, 4, true);
                    // Rounds R5 down to a multiple of 32. For example, R5 = 0x02001234 gives R0 =
                    // 0x14 and R5 = 0x02001220.
                    ctx.R5 = ctx.R5 - ctx.R0;
                    // Copies R5 into R0 with flags by adding zero, so C and V always come out
                    // clear.
                    uint __rn_b = ctx.R5;
                    uint __rm_b = 0x00000000U;
                    uint __result_c = unchecked(__rn_b + __rm_b);
                    ctx.C = __result_c < __rn_b;
                    ctx.V = ((((int)(__rn_b) ^ (int)(__result_c)) & ((int)(__rm_b) ^ (int)(__result_c))) < 0);
                    ctx.R0 = __result_c;
                    // MOVS R1, #0x20 leaves N and Z clear. FUN_02003B9C then gets R0 = the rounded
                    // value and R1 = 32.
                    uint __op = 0x00000020U;
                    ctx.N = (int)(__op) < 0;
                    ctx.Z = __op == 0;
                    ctx.R1 = __op;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b9c, false);
                    ctx.R14 = 0x2009d29U;
                    Recomp.PushActiveCall(0x2009d28U);
                    Funcs.FUN_02003B9C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d28U))
                    {
                        return;
                    }
                }
                __A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d20U, 4, true);
                // The second FUN_02003B9C call targets the rounded value plus R4. With the example
                // above and R4 = 0x100, that is R0 = 0x02001320 and R1 = 0x20.
                uint __rn_c = ctx.R5;
                uint __rm_c = ctx.R4;
                uint __result_d = unchecked(__rn_c + __rm_c);
                ctx.C = __result_d < __rn_c;
                ctx.V = ((((int)(__rn_c) ^ (int)(__result_d)) & ((int)(__rm_c) ^ (int)(__result_d))) < 0);
                ctx.R0 = __result_d;
                uint __op_b = 0x00000020U;
                ctx.N = (int)(__op_b) < 0;
                ctx.Z = __op_b == 0;
                ctx.R1 = __op_b;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b9c, false);
                ctx.R14 = 0x2009d31U;
                Recomp.PushActiveCall(0x2009d30U);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d30U))
                {
                    return;
                }
                __A3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d20U, 1, true);
                // R4 grows by 32, so 0x100 becomes 0x120. This line is reached only through the
                // unaligned path or a resume at 0x2009d30.
                ctx.R4 = ctx.R4 + 0x00000020U;
                // __A4 joins the aligned and unaligned cases. FUN_02003B80 gets R0 = R5 and R1 =
                // R4, and the flag-setting copy leaves C and V clear.
                __A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d20U, 4, true);
                ctx.R0 = ctx.R5;
                uint __rn_d = ctx.R4;
                uint __rm_d = 0x00000000U;
                uint __result_e = unchecked(__rn_d + __rm_d);
                ctx.N = (int)(__result_e) < 0;
                ctx.Z = __result_e == 0;
                ctx.C = __result_e < __rn_d;
                ctx.V = ((((int)(__rn_d) ^ (int)(__result_e)) & ((int)(__rm_d) ^ (int)(__result_e))) < 0);
                ctx.R1 = __result_e;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80, false);
                ctx.R14 = 0x2009d3bU;
                Recomp.PushActiveCall(0x2009d3aU);
                Funcs.FUN_02003B80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d3aU))
                {
                    return;
                }
                // FUN_02003BDC runs with whatever registers FUN_02003B80 left, since nothing is
                // set up for it here.
                __A5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d20U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003bdc, false);
                ctx.R14 = 0x2009d3fU;
                Recomp.PushActiveCall(0x2009d3eU);
                Funcs.FUN_02003BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d3eU))
                {
                    return;
                }
                // This is the epilogue for the R1 < R2 path. It matches the one at __A0 except for
                // the call site passed to JumpError.
                __A6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2009d20U, 1, true); uint __active_sp_c = ctx.R13;
                uint __sp_c = __active_sp_c;
                ctx.R3 = Memory.Read32(__sp_c + 0x00000000U);
                ctx.R4 = Memory.Read32(__sp_c + 0x00000004U);
                ctx.R5 = Memory.Read32(__sp_c + 0x00000008U);
                uint __returnAddress_b = Memory.Read32(__sp_c + 0x0000000cU);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_c, 4, false);
                ctx.R13 = __active_sp_c + 0x00000010U;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress_b, (__returnAddress_b & 1U) != 0);
                if ((__returnAddress_b & ~1U) != __returnTarget)
                {
                    switch (__returnAddress_b & ~1U)
                    {
                        case 0x2009d18U:
                            goto __A1;
                        case 0x2009d32U:
                            goto __A4;
                    }

                    if ((__returnAddress_b & ~1U) - 0x2009d0aU < 54U)
                    {
                        throw Recomp.JumpError("FUN_02009D08", 0x2009d3eU, __returnAddress_b);
                    }

                    uint __jumpReturn_b = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress_b);
                    Recomp.TailJump(ctx, __jumpReturn_b, __returnTarget);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__returnAddress_b & 1U) << 5), 0xff); return; 
            }

            /// <summary>
            /// Only when R0 equals 11 and R2 is nonzero does it clear bit 5 of the word at
            /// 0x02115da0 + 4 and call FUN_020034DC, with R0 loaded from 0x021162a0 + 0x1C. Every
            /// other input just pushes and pops R3 and LR.
            /// </summary>
            public static void FUN_02009D40(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2009d40U);
                uint __returnTarget = ctx.R14 & ~1U;
                // The single resume point is the return from FUN_020034DC. Taking it skips
                // straight to the epilogue, with the frame already on the stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2009d5cU))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d40U, 3, true); Recomp.NoteBlock(ctx, 0x2009d40U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x2009d40U);
                    }

                    // Pushes R3 and LR as an 8-byte frame, which the loop below pops.
                    uint __active_sp = ctx.R13;
                    uint __sp = __active_sp - 0x00000008U;
                    Memory.Write32(__sp + 0U, ctx.R3);
                    Memory.Write32(__sp + 4U, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, true);
                    ctx.R13 = __active_sp - 0x00000008U;
                    // CMP R0, #11 is tested only through Z. R0 = 11 goes on to test R2, and any
                    // other value branches straight to the epilogue.
                    uint __rn = ctx.R0;
                    uint __rm = 0x0000000bU;
                    uint __result = unchecked(__rn - __rm);
                    ctx.N = (int)(__result) < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __rn >= __rm;
                    ctx.V = ((((int)(__rn) ^ (int)(__rm)) & ((int)(__rn) ^ (int)(__result))) < 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2009d5cU, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d40U, 2, true);
                        // CMP R2, #0 cannot borrow, so C is always set and V is clear. Only Z
                        // decides, and R2 = 0 skips the update.
                        uint __rn_b = ctx.R2;
                        uint __rm_b = 0x00000000U;
                        uint __result_b = unchecked(__rn_b - __rm_b);
                        ctx.N = (int)(__result_b) < 0;
                        ctx.Z = __result_b == 0;
                        ctx.C = __rn_b >= __rm_b;
                        ctx.V = ((((int)(__rn_b) ^ (int)(__rm_b)) & ((int)(__rn_b) ^ (int)(__result_b))) < 0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009d5cU, true);
                        }
                        else
                        {
                            // Charges the block's fetch plus a word read at 0x2009d60. A second
                            // word read is charged at 0x2009d64 before R0 is set.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009d40U, 9, true); Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009d60U);
                            ctx.R1 = 0x02115da0U;
                            ctx.R0 = 0x00000020U;
                            ctx.R2 = Loads.Word(ctx.R1 + 0x00000004U);
                            // BICS clears bit 5, so 0x000000A5 becomes 0x00000085, and N and Z
                            // follow the new value.
                            uint __result_c = ctx.R2 & ~ctx.R0;
                            ctx.N = (int)(__result_c) < 0;
                            ctx.Z = __result_c == 0;
                            ctx.R2 = __result_c;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009d64U);
                            ctx.R0 = 0x021162a0U;
                            // The cleared word is stored back before R0 is replaced and before
                            // FUN_020034DC is called.
                            Memory.Write32(ctx.R1 + 0x00000004U, ctx.R2);
                            ctx.R0 = Loads.Word(ctx.R0 + 0x0000001cU);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020034dc, true);
                            ctx.R14 = 0x2009d5dU;
                            Recomp.PushActiveCall(0x2009d5cU);
                            Funcs.FUN_020034DC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2009d5cU))
                            {
                                return;
                            }
                        }
                    }
                }
                uint __returnAddress;
                // A popped address equal to the call's return point 0x2009d5c repeats the pop from
                // the next frame instead of returning.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2009d40U, 1, true); uint __active_sp_b = ctx.R13;
                    uint __sp_b = __active_sp_b;
                    ctx.R3 = Memory.Read32(__sp_b + 0x00000000U);
                    __returnAddress = Memory.Read32(__sp_b + 0x00000004U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_b, 2, false);
                    ctx.R13 = __active_sp_b + 0x00000008U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1U) != 0);
                    if ((__returnAddress & ~1U) != __returnTarget)
                    {
                        if ((__returnAddress & ~1U) == 0x2009d5cU)
                        {
                            continue;
                        }

                        // The unsigned subtraction makes 0x2009d42 to 0x2009d67 raise JumpError,
                        // and lower addresses wrap to large values and pass this test.
                        if ((__returnAddress & ~1U) - 0x2009d42U < 38U)
                        {
                            throw Recomp.JumpError("FUN_02009D40", 0x2009d5cU, __returnAddress);
                        }

                        // Outside targets run through IndirectJump, then TailJump with the R14
                        // captured before it.
                        uint __jumpReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, __returnAddress);
                        Recomp.TailJump(ctx, __jumpReturn, __returnTarget);
                    }

                    break;
                }

                // This is reached only through break, so __returnAddress is always assigned here.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__returnAddress & 1U) << 5), 0xff); 
            }
        }
    }
}
