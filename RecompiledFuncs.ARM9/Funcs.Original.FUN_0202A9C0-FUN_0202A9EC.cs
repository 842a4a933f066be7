/*
 * Three routines that each run a short guest code sequence against the RecompContext register file
 * and emulated memory. Each pushes registers onto the guest stack at R13, calls other guest
 * routines with R14 set to a return point, then pops and returns. The same frame repeats in all
 * three. On entry, a pending resume can jump straight to a call's return label. Otherwise the
 * routine charges cycles and runs scheduler events once Scheduler.Cycles reaches NextEvent, then
 * pushes. Each call is bracketed by PushActiveCall and PopActiveCall and followed by an unwinding
 * check. At the end, the popped return address is compared with the caller's link to choose a
 * plain return or an indirect jump.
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
        /// Saves R3 and R14, then calls FUN_02002870 and FUN_02002880, then FUN_020025A4 with R0 =
        /// 15 and FUN_020026A0 with R0 = 16. It finally restores R3 and returns to the popped link.
        /// </summary>
        public static void FUN_0202A9C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202a9c0u);
            // The caller's link with bit 0 cleared, for example 0x0202AB01 becomes 0x0202AB00. At
            // exit a popped address equal to it counts as an ordinary return.
            uint resumeFn = ctx.R14 & ~1u;
            // Each check names the address just after one call. A match jumps to the label that
            // continues from there, so the push and earlier calls are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202a9c6u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x0202a9caU))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x0202a9d0U))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x0202a9d6U))
                {
                    goto L3;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9c0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202a9c0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202a9c0u);
            }
            uint sp_in_025 = ctx.R13;
            // The push stores R3 at SP-8 and R14 at SP-4, and only then lowers SP. For example, SP
            // 0x027E0000 gives writes at 0x027DFFF8 and 0x027DFFFC, leaving SP at 0x027DFFF8.
            uint guest_ea_026 = sp_in_025 - 8u;
            Memory.Write32(guest_ea_026, ctx.R3);
            Memory.Write32(guest_ea_026 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_026, 2, true);
            ctx.R13 = sp_in_025 - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002870u, true);
            // The link is the return point with bit 0 set (0x0202a9c6 | 1), while PushActiveCall
            // records the address without that bit.
            ctx.R14 = 0x0202a9c7u;
            Recomp.PushActiveCall(0x0202a9c6u);
            Funcs.FUN_02002870(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine stops here unless TryResumeAt accepts this return
            // point, in which case execution carries on at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9c6u))
            {
                return;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9c0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002880u, true);
            ctx.R14 = 0x0202a9cbu;
            Recomp.PushActiveCall(0x0202a9caU);
            Funcs.FUN_02002880(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9caU))
            {
                return;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9c0u, 3, true);
            // A move of 15 into R0 sets only N and Z (both false here); C and V keep their earlier
            // values.
            uint v_056 = 15u;
            ctx.N = ((int)v_056 < 0);
            ctx.Z = (v_056 == 0);
            ctx.R0 = v_056;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020025a4u, true);
            ctx.R14 = 0x0202a9d1u;
            Recomp.PushActiveCall(0x0202a9d0U);
            Funcs.FUN_020025A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9d0U))
            {
                return;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9c0u, 3, true);
            uint v_074 = 16u;
            ctx.N = ((int)v_074 < 0);
            ctx.Z = (v_074 == 0);
            ctx.R0 = v_074;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020026a0u, true);
            ctx.R14 = 0x0202a9d7u;
            Recomp.PushActiveCall(0x0202a9d6U);
            Funcs.FUN_020026A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9d6U))
            {
                return;
            }
        L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202a9c0u, 1, true);
            uint sp_out_082 = ctx.R13;
            uint guest_ea_083 = sp_out_082;
            // The pop reads in push order: R3 from SP and the return address from SP+4. SP then
            // goes back up by 8 to its value on entry.
            ctx.R3 = Memory.Read32(guest_ea_083);
            uint v_085 = Memory.Read32(guest_ea_083 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_083, 2, false);
            ctx.R13 = sp_out_082 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_085, (v_085 & 1u) != 0u);
            // A mismatch means the saved link no longer names the caller, so control goes through
            // an indirect jump instead of simply returning.
            if ((v_085 & ~1u) != resumeFn)
            {
                // Unsigned subtraction limits this to 0x0202a9c2 through 0x0202a9d7. For example,
                // 0x0202a9d0 gives 14 and throws, while 0x0202a9c0 wraps to 0xFFFFFFFE and does
                // not.
                if ((v_085 & ~1u) - 0x0202a9c2u < 22u)
                {
                    throw Recomp.JumpError("FUN_0202A9C0", 0x0202a9d6u, v_085);
                }
                // R14 is read before IndirectJump runs the target and is handed with resumeFn to
                // TailJump.
                uint fallthrough_ret_106 = ctx.R14;
                Recomp.IndirectJump(ctx, v_085);
                Recomp.TailJump(ctx, fallthrough_ret_106, resumeFn);
            }
            // Bit 5 of CPSR is replaced with bit 0 of the return address, and every other bit is
            // written back unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v_085 & 1u) << 5)), 0xff);
        }

        /// <summary>
        /// Saves R4 and R14 and keeps the incoming R0 in R4, then calls FUN_02029EF0. It next
        /// passes R4 as R0 to FUN_0205799C. It returns with R0 set from R4 and R4 restored from the
        /// stack.
        /// </summary>
        public static void FUN_0202A9D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202a9d8u);
            uint resumeFn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202a9e0u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x0202a9e6u))
                {
                    goto L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9c0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0202a9d8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202a9d8u);
            }
            uint sp_in_144 = ctx.R13;
            uint guest_ea_145 = sp_in_144 - 8u;
            Memory.Write32(guest_ea_145, ctx.R4);
            Memory.Write32(guest_ea_145 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_145, 2, true);
            ctx.R13 = sp_in_144 - 8u;
            // Adding zero copies R0 and sets N and Z from the value. C and V always come out
            // false: the sum equals lhs, and lhs ^ v is zero. For example, R0 = 0x80000000 gives N
            // true and Z, C and V false.
            uint lhs_152 = ctx.R0;
            uint rhs_152 = 0U;
            uint v_152 = lhs_152 + rhs_152;
            ctx.N = ((int)v_152 < 0);
            ctx.Z = (v_152 == 0);
            ctx.C = (v_152 < lhs_152);
            ctx.V = (int)((lhs_152 ^ v_152) & (rhs_152 ^ v_152)) < 0;
            ctx.R4 = v_152;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ef0u, true);
            ctx.R14 = 0x0202a9e1u;
            Recomp.PushActiveCall(0x0202a9e0u);
            Funcs.FUN_02029EF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9e0u))
            {
                return;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9e0u, 3, true);
            // Whatever R4 holds after the first call becomes the argument R0 for FUN_0205799C,
            // with the same add-zero flag rules.
            uint lhs_170 = ctx.R4;
            uint rhs_170 = 0U;
            uint v_170 = lhs_170 + rhs_170;
            ctx.N = ((int)v_170 < 0);
            ctx.Z = (v_170 == 0);
            ctx.C = (v_170 < lhs_170);
            ctx.V = (int)((lhs_170 ^ v_170) & (rhs_170 ^ v_170)) < 0;
            ctx.R0 = v_170;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
            ctx.R14 = 0x0202a9e7u;
            Recomp.PushActiveCall(0x0202a9e6U);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202a9e6U))
            {
                return;
            }
        L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202a9e0u, 2, true);
            // R0 is taken from R4 before R4 is reloaded from the stack. Reversing the two would
            // return the caller's saved R4 instead.
            uint lhs_186 = ctx.R4;
            uint rhs_186 = 0U;
            uint v_186 = lhs_186 + rhs_186;
            ctx.N = ((int)v_186 < 0);
            ctx.Z = (v_186 == 0);
            ctx.C = (v_186 < lhs_186);
            ctx.V = (int)((lhs_186 ^ v_186) & (rhs_186 ^ v_186)) < 0;
            ctx.R0 = v_186;
            uint sp_out_194 = ctx.R13;
            uint guest_ea_195 = sp_out_194;
            ctx.R4 = Memory.Read32(guest_ea_195);
            uint v_197 = Memory.Read32(guest_ea_195 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_195, 2, false);
            ctx.R13 = sp_out_194 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_197, (v_197 & 1u) != 0u);
            if ((v_197 & ~1u) != resumeFn)
            {
                // Covers 0x0202a9da through 0x0202a9e9, the 16 bytes after this routine's entry.
                if ((v_197 & ~1u) - 0x0202a9dau < 16u)
                {
                    throw Recomp.JumpError("FUN_0202A9D8", 0x0202a9e8u, v_197);
                }
                uint fallthrough_ret_214 = ctx.R14;
                Recomp.IndirectJump(ctx, v_197);
                Recomp.TailJump(ctx, fallthrough_ret_214, resumeFn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v_197 & 1u) << 5)), 0xff);
        }

        /// <summary>
        /// Saves R2, R3, R4 and R14 and copies R1 into R4. It turns R3 into a 0 or 1 selector and
        /// calls FUN_0202A90C with R1 = 0, R2 = selector, R3 = caller's R1 and R2 stored at the
        /// stack top. It then restores R2 to R4 and returns.
        /// </summary>
        public static void FUN_0202A9EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202a9ecu);
            uint resumeFn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202a9f8U))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x0202a9faU))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x0202aa06u))
                {
                    goto L2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9e0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0202a9ecu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202a9ecu);
            }
            uint sp_in_321 = ctx.R13;
            uint guest_ea_322 = sp_in_321 - 16u;
            Memory.Write32(guest_ea_322, ctx.R2);
            Memory.Write32(guest_ea_322 + 4, ctx.R3);
            Memory.Write32(guest_ea_322 + 8, ctx.R4);
            Memory.Write32(guest_ea_322 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_322, 4, true);
            ctx.R13 = sp_in_321 - 16u;
            ctx.R4 = ctx.R1;
            // Only Z is written because only Z is tested: it is true just when R3 is 1. R3 = 1
            // reaches L0 and becomes 0. R3 = 5 or R3 = 0 (0 - 1 = 0xFFFFFFFF) becomes 1 and jumps
            // to L1.
            uint v_328 = ctx.R3 - 1u;
            ctx.Z = (v_328 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a9f8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9e0u, 2, true);
                ctx.R3 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a9faU, true);
                goto L1;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9e0u, 1, true);
            ctx.R3 = 0u;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202a9e0u, 3, true) + CPUTiming.FetchCycles(0x0202aa00u, 3, true);
            // R2 has not changed since the push, so the word at SP keeps the value pushed there,
            // and the pop reloads R2 with it.
            Memory.Write32(ctx.R13, ctx.R2);
            // R2 receives the selector and R1 is cleared before R3 takes R4, that is the caller's
            // R1, with add-zero flags.
            ctx.R2 = ctx.R3;
            ctx.R1 = 0u;
            uint lhs_350 = ctx.R4;
            uint rhs_350 = 0U;
            uint v_350 = lhs_350 + rhs_350;
            ctx.N = ((int)v_350 < 0);
            ctx.Z = (v_350 == 0);
            ctx.C = (v_350 < lhs_350);
            ctx.V = (int)((lhs_350 ^ v_350) & (rhs_350 ^ v_350)) < 0;
            ctx.R3 = v_350;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a90cu, true);
            ctx.R14 = 0x0202aa07u;
            Recomp.PushActiveCall(0x0202aa06U);
            Funcs.FUN_0202A90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202aa06U))
            {
                return;
            }
        L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202aa00u, 1, true);
            uint sp_out_382 = ctx.R13;
            uint guest_ea_383 = sp_out_382;
            ctx.R2 = Memory.Read32(guest_ea_383);
            ctx.R3 = Memory.Read32(guest_ea_383 + 4);
            ctx.R4 = Memory.Read32(guest_ea_383 + 8);
            uint v_387 = Memory.Read32(guest_ea_383 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(guest_ea_383, 4, false);
            ctx.R13 = sp_out_382 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_387, (v_387 & 1u) != 0u);
            // A popped address of 0x0202a9f8 or 0x0202a9fa resumes at L0 or L1 in this routine
            // instead of leaving it.
            if ((v_387 & ~1u) != resumeFn)
            {
                switch (v_387 & ~1u)
                {
                case 0x0202a9f8u:
                    goto L0;
                case 0x0202a9faU:
                    goto L1;
                }
                // Covers 0x0202a9ee through 0x0202aa07. The two addresses handled by the switch
                // never reach this check.
                if ((v_387 & ~1u) - 0x0202a9eeu < 26u)
                {
                    throw Recomp.JumpError("FUN_0202A9EC", 0x0202aa06u, v_387);
                }
                uint fallthrough_ret_399 = ctx.R14;
                Recomp.IndirectJump(ctx, v_387);
                Recomp.TailJump(ctx, fallthrough_ret_399, resumeFn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v_387 & 1u) << 5)), 0xff);
        }

    }
}
