/*
 * Runs a guest ARM routine against the register context, charging scheduler cycles per block. It
 * saves R4 and the return address on the guest stack and calls FUN_020C9E34 with R0=26 and R1=0.
 * When the result is below 100, it stores the result plus one as a byte in R4. If that byte is
 * exactly 100, it also calls FUN_02079684 with R0=35. It then passes the byte to FUN_020C9EA4 with
 * R1=26 and R2=0. Finally it pops R4, returns through the saved address and restores the Thumb
 * state bit from that address.
 */
#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CS0162
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DA5F0(RecompContext ctx)
        {
            NoteEntry(34448880u);
            // Holds the caller's return address without its Thumb bit, so the epilogue can tell a
            // normal return from any other jump.
            uint retForReturnChecks = ctx.R14 & ~1u;
            // If a resume is pending at one of the three call return points, execution continues
            // just after that call instead of at the entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(34448890u))
                    goto resume_34448890;
                if (TakePendingResume(34448910u))
                    goto resume_34448910;
                if (TakePendingResume(34448920u))
                    goto resume_34448920;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34448864u, 5, true);

            NoteBlock(ctx, 34448880u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34448880u);
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 8u;
            // R4 goes at the lower address and R14 four bytes above it, matching the read order in
            // the epilogue.
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 8u;
            ctx.R0 = 26u;
            uint r1 = 0u;
            ctx.N = (int)(r1) < 0;
            ctx.Z = r1 == 0u;
            ctx.R1 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381364u, true);
            // The odd return address marks the call as made from Thumb code.
            ctx.R14 = 34448891u;
            PushActiveCall(34448890u);
            Funcs.FUN_020C9E34(ctx);
            PopActiveCall();
            // While unwinding, this function stops here unless this call site is the resume
            // target.
            if (IsUnwinding && !TryResumeAt(34448890u))
                return;
        resume_34448890:;

            Scheduler.Cycles += CPUTiming.FetchCycles(34448864u, 2, true);
            uint sub_1 = ctx.R0;
            uint r1_2 = 100u;
            uint sub_2 = sub_1 - r1_2;
            ctx.N = (int)(sub_2) < 0;
            ctx.Z = sub_2 == 0u;
            ctx.C = sub_1 >= r1_2;
            ctx.V = (int)((sub_1 ^ r1_2) & (sub_1 ^ sub_2)) < 0;
            // An unsigned carry means R0 >= 100, so no counter update or second call is made; for
            // example, R0=150 jumps straight to the epilogue.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34448920u, true);
                goto resume_34448920;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34448864u, 1, true) + CPUTiming.FetchCycles(34448896u, 4, true);
            // Because R0 < 100 here, adding one and masking to a byte never wraps; for example, 42
            // becomes 43, and 99 becomes 100.
            ctx.R0 = ctx.R0 + 1u;
            ctx.R0 = ctx.R0 << (int)(24u);
            ctx.R4 = ctx.R0 >> 24;
            uint r1_3 = ctx.R4;
            uint r0_3 = 100u;
            uint sub = r1_3 - r0_3;
            ctx.Z = sub == 0u;
            ctx.C = r1_3 >= r0_3;
            ctx.V = (int)((r1_3 ^ r0_3) & (r1_3 ^ sub)) < 0;
            // Only a byte of exactly 100 reaches the extra call below.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34448910u, true);
                goto resume_34448910;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34448896u, 3, true);
            uint r0_4 = 35u;
            ctx.N = (int)(r0_4) < 0;
            ctx.Z = r0_4 == 0u;
            ctx.R0 = r0_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34051716u, true);
            ctx.R14 = 34448911u;
            PushActiveCall(34448910u);
            Funcs.FUN_02079684(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34448910u))
                return;
        resume_34448910:;

            Scheduler.Cycles += CPUTiming.FetchCycles(34448896u, 5, true);
            // Adding zero copies R4 into R0 and sets the carry and overflow flags as the add
            // instruction would.
            uint r0_6 = ctx.R4;
            uint r1_6 = 0u;
            uint add_cout_7 = r0_6 + r1_6;
            ctx.C = add_cout_7 < r0_6;
            ctx.V = (int)((r0_6 ^ add_cout_7) & (r1_6 ^ add_cout_7)) < 0;
            ctx.R0 = add_cout_7;
            ctx.R1 = 26u;
            uint r2 = 0u;
            ctx.N = (int)(r2) < 0;
            ctx.Z = r2 == 0u;
            ctx.R2 = r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381476u, true);
            ctx.R14 = 34448921u;
            PushActiveCall(34448920u);
            Funcs.FUN_020C9EA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34448920u))
                return;
        resume_34448920:;

            uint r13_11;
            uint r14;
            uint r13_12;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34448896u, 1, true);
            r13_11 = ctx.R13;
            r13_12 = r13_11;
            ctx.R4 = Memory.Read32(r13_12);
            uint r0_16 = Memory.Read32(r13_12 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_12, 2, false);
            ctx.R13 = r13_11 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r0_16, (r0_16 & 1) != 0);
            // A pop that lands on the saved caller address is a plain return.
            if ((r0_16 & ~1u) == retForReturnChecks)
                goto return_resume_34448896;
            {
            uint sra_t17 = r0_16 & ~1u;
                if (sra_t17 == 34448910u)
                    goto resume_34448910;
                if (sra_t17 == 34448920u)
                    goto resume_34448920;
            // Any target inside this routine's address span other than the two known resume points
            // cannot be continued here and raises an error.
            if ((uint)((r0_16 & ~1u) - 34448882) <= 39u)
                throw JumpError("FUN_020DA5F0", 34448920u, r0_16);
                r14 = ctx.R14;
                IndirectJump(ctx, r0_16);
                // Targets outside the routine run through the indirect jump and then resume at the
                // caller's return address.
                TailJump(ctx, r14, retForReturnChecks);
            }
        // Bit 0 of the popped address sets CPSR bit 5, the Thumb state flag.
        return_resume_34448896:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r0_16 & 1u) << (int)(5), 0xFF);
        }
    }
}
