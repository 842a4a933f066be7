/*
 * Runs six short guest routines, each as a static method on the shared register and flag context.
 * Each one adds the cost of every block it runs to the global scheduler cycle count. Each ends
 * with a common return sequence that either returns, reruns one of its own blocks, throws, or
 * hands off to an indirect jump. Three routines read the pointer stored in the word after
 * 0x0227E95C and use fields at fixed offsets from it; one of them builds a stack frame and chains
 * several calls. The others copy values through structures reached from their arguments or return
 * a constant in R0. A routine that has resumable blocks checks for a pending resume first and
 * starts at that block instead of its entry.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020DC3A8
        public static void FUN_020DC3A8(RecompContext ctx)
        {
            // The entry is recorded first. The return address is kept in ret with bit 0 cleared,
            // so the exit path can tell a normal return from a jump elsewhere.
            Recomp.NoteEntry(0x020DC3A8u);
            uint ret = ctx.R14 & ~1u;
            // If a resume is pending for 0x020DC3B8 and TakePendingResume accepts it, the whole
            // test is skipped and the routine goes straight to the block that returns 0.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020DC3B8u))
            {
                // This block's cost is charged before the event check, so the check sees it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3A0u, 6, true);
                Recomp.NoteBlock(ctx, 0x020DC3A8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC3A8u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC3BCu);
                ctx.R0 = 0x0227E95Cu;
                // R1 becomes the pointer stored in the word after 0x0227E95C. The word at R1 +
                // 0x5210 is then compared with 4.
                ctx.R1 = Loads.Word(ctx.R0 + 0x04u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC3C0u);
                ctx.R0 = 0x00005210u;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                {
                    // Only Z decides the branch below. A word of 4 gives diff 0 and the routine
                    // returns 1; a word of 5 gives diff 1 and it returns 0.
                    uint lhs = ctx.R0;
                    uint rhs = 0x00000004u;
                    uint diff = lhs - rhs;
                    ctx.Z = diff == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                }
                if (!ctx.Z)
                {
                    // Not equal: only the branch cost is charged, and control falls into the block
                    // at 0x020DC3B8, which returns 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC3B8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3A0u, 2, true);
                    {
                        // Equal: R0 = 1, with N and Z left clear as a flags-setting move of 1
                        // leaves them.
                        uint value = 0x00000001u;
                        ctx.N = ((int)value) < 0;
                        ctx.Z = value == 0;
                        ctx.R0 = value;
                    }
                    // The return address is read from R14 at return time, not from ret. ret is
                    // only used to recognise a normal return.
                    uint returnTo = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                    bool reenter = false;
                    if ((returnTo & ~1u) != ret)
                    {
                        // A return address equal to 0x020DC3B8 runs that block of this routine
                        // instead of leaving it.
                        if ((returnTo & ~1u) == 0x020DC3B8u)
                        {
                            reenter = true;
                        }
                        else
                        {
                            // Unsigned wraparound turns this single compare into a two-sided test
                            // for 0x020DC3AA up to, but not including, 0x020DC3C4. For example,
                            // 0x020DC3A8 gives 0xFFFFFFFE and passes, while 0x020DC3B0 gives 6 and
                            // throws, since it lies inside this routine but is no block it can
                            // enter.
                            if ((returnTo & ~1u) - 0x020DC3AAu < 0x1Au)
                                throw Recomp.JumpError(nameof(FUN_020DC3A8), 0x020DC3B6u, returnTo);
                            uint target = ctx.R14;
                            // Any other address goes through IndirectJump; TailJump then receives
                            // the R14 value read before that jump and the entry-time ret.
                            Recomp.IndirectJump(ctx, returnTo);
                            Recomp.TailJump(ctx, target, ret);
                        }
                    }
                    if (!reenter)
                    {
                        // CPSR bit 5 is cleared and refilled from R14 bit 0, so the caller
                        // continues in the instruction set its return address names. The 0xFF
                        // argument is passed as the write mask.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            }
            // 0x020DC3B8
            while (true)
            {
                // This block is reached from a failed compare or a pending resume. It loads 0 into
                // R0 and returns, looping only while the return address points back at this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3A0u, 2, true);
                {
                    uint value = 0x00000000u;
                    ctx.N = ((int)value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                {
                    uint returnTo = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                    if ((returnTo & ~1u) != ret)
                    {
                        if ((returnTo & ~1u) == 0x020DC3B8u)
                            continue;
                        // Same range test as the first path, but it reports 0x020DC3BA as the
                        // faulting address.
                        if ((returnTo & ~1u) - 0x020DC3AAu < 0x1Au)
                            throw Recomp.JumpError(nameof(FUN_020DC3A8), 0x020DC3BAu, returnTo);
                        uint target = ctx.R14;
                        Recomp.IndirectJump(ctx, returnTo);
                        Recomp.TailJump(ctx, target, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                    return;
                }
            }
        }

        // FUN_020DC3C4
        public static void FUN_020DC3C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DC3C4u);
            uint ret = ctx.R14 & ~1u;
            // A pending resume at 0x020DC3DE skips the computation and returns with whatever R0
            // already holds.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020DC3DEu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3C0u, 6, true);
                Recomp.NoteBlock(ctx, 0x020DC3C4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC3C4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC3E0u);
                ctx.R0 = 0x0227E95Cu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC3E4u);
                ctx.R1 = 0x00005206u;
                // R3 holds the pointer from the word after 0x0227E95C. R1 keeps 0x5206, so the
                // halfword at R3 + 0x5206 is read first and R1 is reused below to reach the
                // neighbouring halfword.
                ctx.R3 = Loads.Word(ctx.R0 + 0x04u);
                ctx.R0 = Loads.Halfword(ctx.R3 + ctx.R1);
                {
                    // Comparing with zero always leaves C true and V false. Z alone picks the
                    // path, and a zero halfword is returned unchanged as the result 0.
                    uint lhs = ctx.R0;
                    uint rhs = 0x00000000u;
                    uint diff = lhs - rhs;
                    ctx.N = ((int)diff) < 0;
                    ctx.Z = diff == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC3DEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3C0u, 7, true) + 1;
                    {
                        // 0x5206 - 2 = 0x5204, so R1 now addresses the halfword just before the
                        // one tested.
                        uint lhs = ctx.R1;
                        uint rhs = 0x00000002u;
                        uint diff = lhs - rhs;
                        ctx.C = lhs >= rhs;
                        ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                        ctx.R1 = diff;
                    }
                    ctx.R1 = Loads.Halfword(ctx.R3 + ctx.R1);
                    ctx.R2 = 0x00000001u;
                    // Sets, in the first halfword, the bit numbered by the low byte of the second.
                    // For example, a first halfword of 0x0003 and a second of 4 give R2 = 0x10 and
                    // R0 = 0x0013.
                    ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 0xFF);
                    ctx.R0 = ctx.R0 | ctx.R2;
                    // Shifting left then right by 16 keeps only the low 16 bits, so a bit above
                    // bit 15 is lost: a second halfword of 20 gives R2 = 0x100000 and leaves R0 at
                    // 0x0003. N and C always end false here, because bit 15 of the left-shifted
                    // value is always 0; Z is set only when the 16-bit result is 0.
                    ctx.R0 = ctx.R0 << 16;
                    {
                        uint value = ctx.R0 >> 16;
                        ctx.N = ((int)value) < 0;
                        ctx.Z = value == 0;
                        ctx.C = (ctx.R0 & 0x00008000u) != 0;
                        ctx.R0 = value;
                    }
                }
            }
            // 0x020DC3DE
            while (true)
            {
                // Both paths share this exit. A return address of 0x020DC3DE reruns it, and one
                // from 0x020DC3C6 to 0x020DC3E7 throws.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3C0u, 1, true);
                {
                    uint returnTo = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                    if ((returnTo & ~1u) != ret)
                    {
                        if ((returnTo & ~1u) == 0x020DC3DEu)
                            continue;
                        if ((returnTo & ~1u) - 0x020DC3C6u < 0x22u)
                            throw Recomp.JumpError(nameof(FUN_020DC3C4), 0x020DC3DEu, returnTo);
                        uint target = ctx.R14;
                        Recomp.IndirectJump(ctx, returnTo);
                        Recomp.TailJump(ctx, target, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                    return;
                }
            }
        }

        // FUN_020DC3E8
        public static void FUN_020DC3E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DC3E8u);
            uint ret = ctx.R14 & ~1u;
            // block holds the guest address of the next block to run. The switch inside the
            // endless loop moves between blocks, and only the epilogue or an unwind leaves it.
            uint block = 0x020DC3E8u;
            // Every return point after a call, plus the branch target 0x020DC42A, can be a resume
            // point. The first address TakePendingResume accepts, tried in this order, picks the
            // starting block; if none is accepted the routine starts at its entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DC3F8u))
                    block = 0x020DC3F8u;
                else if (Recomp.TakePendingResume(0x020DC40Cu))
                    block = 0x020DC40Cu;
                else if (Recomp.TakePendingResume(0x020DC420u))
                    block = 0x020DC420u;
                else if (Recomp.TakePendingResume(0x020DC428u))
                    block = 0x020DC428u;
                else if (Recomp.TakePendingResume(0x020DC42Au))
                    block = 0x020DC42Au;
                else if (Recomp.TakePendingResume(0x020DC430u))
                    block = 0x020DC430u;
                else if (Recomp.TakePendingResume(0x020DC43Au))
                    block = 0x020DC43Au;
                else if (Recomp.TakePendingResume(0x020DC446u))
                    block = 0x020DC446u;
                else if (Recomp.TakePendingResume(0x020DC456u))
                    block = 0x020DC456u;
                else if (Recomp.TakePendingResume(0x020DC45Cu))
                    block = 0x020DC45Cu;
            }
            while (true)
            {
                switch (block)
                {
                    case 0x020DC3E8u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3E0u, 8, true);
                        Recomp.NoteBlock(ctx, 0x020DC3E8u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020DC3E8u);
                        {
                            // Pushes R3 to R7 and R14 as six words below R13, the lowest register
                            // at the lowest address, then lowers R13 by 0x18. The epilogue at
                            // 0x020DC45C pops them in the same order.
                            uint address = ctx.R13 - 0x00000018u;
                            Memory.Write32(address + 0x00000000u, ctx.R3);
                            Memory.Write32(address + 0x00000004u, ctx.R4);
                            Memory.Write32(address + 0x00000008u, ctx.R5);
                            Memory.Write32(address + 0x0000000Cu, ctx.R6);
                            Memory.Write32(address + 0x00000010u, ctx.R7);
                            Memory.Write32(address + 0x00000014u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
                            ctx.R13 = ctx.R13 - 0x00000018u;
                        }
                        // Reserves a 16-byte frame: [SP+0] is an outgoing stack argument, [SP+4]
                        // holds the incoming R3, [SP+8] the FUN_020DB03C result and [SP+0xC] the
                        // FUN_02004984 result. With 0x18 bytes of saved registers above the frame,
                        // the caller's stack arguments start at SP + 0x28.
                        ctx.R13 = ctx.R13 - 0x00000010u;
                        // The incoming R0, R1 and R2 are kept in R5, R6 and R7 across all calls.
                        // Adding 0 copies R2, sets N and Z from it, and always leaves C and V
                        // false.
                        ctx.R5 = ctx.R0;
                        ctx.R6 = ctx.R1;
                        {
                            uint lhs = ctx.R2;
                            uint rhs = 0x00000000u;
                            uint sum = lhs + rhs;
                            ctx.N = ((int)sum) < 0;
                            ctx.Z = sum == 0;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R7 = sum;
                        }
                        Memory.Write32(ctx.R13 + 0x00000004u, ctx.R3);
                        // Each call follows the same pattern. R14 gets the return point with bit 0
                        // set, and that point is pushed as the active call while the callee runs.
                        // If an unwind is in progress afterwards, the routine returns at once
                        // unless TryResumeAt accepts that point. FUN_02004984 is charged with bit
                        // 0 clear.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                        ctx.R14 = 0x020DC3F9u;
                        Recomp.PushActiveCall(0x020DC3F8u);
                        Funcs.FUN_02004984(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC3F8u))
                            return;
                        block = 0x020DC3F8u;
                        break;

                    case 0x020DC3F8u:
                        // The FUN_02004984 result is kept at [SP+0xC] until the epilogue passes it
                        // to FUN_02004998.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC3E0u, 4, true) + CPUTiming.FetchCycles(0x020DC400u, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC460u);
                        ctx.R4 = 0x0227E95Cu;
                        Memory.Write32(ctx.R13 + 0x0000000Cu, ctx.R0);
                        // First FUN_020DB084 call: R0 = the pointer from the word after 0x0227E95C
                        // plus 0x5760, R1 = 0, R2 = the incoming R0 and R3 = 1. R4 keeps
                        // 0x0227E95C for the second call.
                        ctx.R1 = Loads.Word(ctx.R4 + 0x04u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC464u);
                        ctx.R0 = 0x00005760u;
                        ctx.R2 = ctx.R5;
                        {
                            uint lhs = ctx.R1;
                            uint rhs = ctx.R0;
                            uint sum = lhs + rhs;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R0 = sum;
                        }
                        ctx.R1 = 0x00000000u;
                        {
                            uint value = 0x00000001u;
                            ctx.N = ((int)value) < 0;
                            ctx.Z = value == 0;
                            ctx.R3 = value;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB084u, true);
                        ctx.R14 = 0x020DC40Du;
                        Recomp.PushActiveCall(0x020DC40Cu);
                        Funcs.FUN_020DB084(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC40Cu))
                            return;
                        block = 0x020DC40Cu;
                        break;

                    case 0x020DC40Cu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC400u, 2, true);
                        {
                            // A non-zero result skips all the remaining work and goes straight to
                            // the FUN_02004998 call at 0x020DC456.
                            uint lhs = ctx.R0;
                            uint rhs = 0x00000000u;
                            uint diff = lhs - rhs;
                            ctx.N = ((int)diff) < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC456u, true);
                            block = 0x020DC456u;
                            break;
                        }
                        // On a zero result, FUN_020DB084 is called again with the same arguments,
                        // except that R2 = 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC400u, 8, true);
                        ctx.R1 = Loads.Word(ctx.R4 + 0x04u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DC464u);
                        ctx.R0 = 0x00005760u;
                        ctx.R2 = 0x00000000u;
                        {
                            uint lhs = ctx.R1;
                            uint rhs = ctx.R0;
                            uint sum = lhs + rhs;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R0 = sum;
                        }
                        ctx.R1 = 0x00000000u;
                        {
                            uint value = 0x00000001u;
                            ctx.N = ((int)value) < 0;
                            ctx.Z = value == 0;
                            ctx.R3 = value;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB084u, true);
                        ctx.R14 = 0x020DC421u;
                        Recomp.PushActiveCall(0x020DC420u);
                        Funcs.FUN_020DB084(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC420u))
                            return;
                        block = 0x020DC420u;
                        break;

                    case 0x020DC420u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 2, true);
                        {
                            // The second result moves to R4 with flags and is kept there as the
                            // first argument of both later calls. Non-zero continues at
                            // 0x020DC42A; zero calls FUN_02004C7C and then jumps to 0x020DC456.
                            uint lhs = ctx.R0;
                            uint rhs = 0x00000000u;
                            uint sum = lhs + rhs;
                            ctx.N = ((int)sum) < 0;
                            ctx.Z = sum == 0;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R4 = sum;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC42Au, true);
                            block = 0x020DC42Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7Cu, true);
                        ctx.R14 = 0x020DC429u;
                        Recomp.PushActiveCall(0x020DC428u);
                        Funcs.FUN_02004C7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC428u))
                            return;
                        block = 0x020DC428u;
                        break;

                    case 0x020DC428u:
                        // After FUN_02004C7C returns on the zero path, only the branch to the
                        // final call remains.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC456u, true);
                        block = 0x020DC456u;
                        break;

                    case 0x020DC42Au:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 3, true);
                        // SP + 0x30 is the caller's third stack argument (0x28 + 8), passed as R0
                        // to FUN_020DB03C.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x00000030u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB03Cu, true);
                        ctx.R14 = 0x020DC431u;
                        Recomp.PushActiveCall(0x020DC430u);
                        Funcs.FUN_020DB03C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC430u))
                            return;
                        block = 0x020DC430u;
                        break;

                    case 0x020DC430u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 3, true);
                        // The result is stored at [SP+8] before the test. When it is zero,
                        // FUN_02004C7C is called, yet execution still goes on to 0x020DC43A, which
                        // reloads the stored value rather than using R0.
                        Memory.Write32(ctx.R13 + 0x00000008u, ctx.R0);
                        {
                            uint lhs = ctx.R0;
                            uint rhs = 0x00000000u;
                            uint diff = lhs - rhs;
                            ctx.N = ((int)diff) < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC43Au, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7Cu, true);
                            ctx.R14 = 0x020DC43Bu;
                            Recomp.PushActiveCall(0x020DC43Au);
                            Funcs.FUN_02004C7C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC43Au))
                                return;
                        }
                        block = 0x020DC43Au;
                        break;

                    case 0x020DC43Au:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC420u, 3, true) + CPUTiming.FetchCycles(0x020DC440u, 3, true);
                        // FUN_020DB1B8 receives R0 = the second FUN_020DB084 result, R1 = the
                        // incoming R0, R2 = the incoming R1 and R3 = the stored FUN_020DB03C
                        // result.
                        ctx.R3 = Loads.Word(ctx.R13 + 0x00000008u);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = ctx.R5;
                        {
                            uint lhs = ctx.R6;
                            uint rhs = 0x00000000u;
                            uint sum = lhs + rhs;
                            ctx.N = ((int)sum) < 0;
                            ctx.Z = sum == 0;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R2 = sum;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB1B8u, true);
                        ctx.R14 = 0x020DC447u;
                        Recomp.PushActiveCall(0x020DC446u);
                        Funcs.FUN_020DB1B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC446u))
                            return;
                        block = 0x020DC446u;
                        break;

                    case 0x020DC446u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC440u, 8, true);
                        // FUN_020DB1CC takes five arguments. R0 = the second FUN_020DB084 result,
                        // R1 = the incoming R2, R2 = the incoming R3 from [SP+4], and R3 = the
                        // caller's first stack argument. The caller's second stack argument, at SP
                        // + 0x2C, is copied to [SP+0] as the fifth.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x0000002Cu);
                        ctx.R2 = Loads.Word(ctx.R13 + 0x00000004u);
                        Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0);
                        ctx.R3 = Loads.Word(ctx.R13 + 0x00000028u);
                        ctx.R0 = ctx.R4;
                        {
                            uint lhs = ctx.R7;
                            uint rhs = 0x00000000u;
                            uint sum = lhs + rhs;
                            ctx.N = ((int)sum) < 0;
                            ctx.Z = sum == 0;
                            ctx.C = sum < lhs;
                            ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                            ctx.R1 = sum;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB1CCu, true);
                        ctx.R14 = 0x020DC457u;
                        Recomp.PushActiveCall(0x020DC456u);
                        Funcs.FUN_020DB1CC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC456u))
                            return;
                        block = 0x020DC456u;
                        break;

                    case 0x020DC456u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC440u, 3, true);
                        // Every path reaches this block, so the FUN_02004984 result is always
                        // handed back to FUN_02004998 before the frame is released.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x0000000Cu);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                        ctx.R14 = 0x020DC45Du;
                        Recomp.PushActiveCall(0x020DC45Cu);
                        Funcs.FUN_02004998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DC45Cu))
                            return;
                        block = 0x020DC45Cu;
                        break;

                    case 0x020DC45Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC440u, 2, true) + 1;
                        // Releases the 16-byte frame, then pops R3 to R7 and the saved return
                        // address into returnTo. ctx.R14 itself is not reloaded.
                        ctx.R13 = ctx.R13 + 0x00000010u;
                        uint address = ctx.R13;
                        ctx.R3 = Memory.Read32(address + 0x00000000u);
                        ctx.R4 = Memory.Read32(address + 0x00000004u);
                        ctx.R5 = Memory.Read32(address + 0x00000008u);
                        ctx.R6 = Memory.Read32(address + 0x0000000Cu);
                        ctx.R7 = Memory.Read32(address + 0x00000010u);
                        uint returnTo = Memory.Read32(address + 0x00000014u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                        ctx.R13 = address + 0x00000018u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                        if ((returnTo & ~1u) != ret)
                        {
                            // A popped address equal to block 0x020DC42A, 0x020DC43A or 0x020DC456
                            // continues at that block. Any other address from 0x020DC3EA to
                            // 0x020DC467 throws.
                            if ((returnTo & ~1u) == 0x020DC42Au || (returnTo & ~1u) == 0x020DC43Au || (returnTo & ~1u) == 0x020DC456u)
                            {
                                block = returnTo & ~1u;
                                break;
                            }
                            if ((returnTo & ~1u) - 0x020DC3EAu < 0x7Eu)
                                throw Recomp.JumpError(nameof(FUN_020DC3E8), 0x020DC45Eu, returnTo);
                            uint target = ctx.R14;
                            Recomp.IndirectJump(ctx, returnTo);
                            Recomp.TailJump(ctx, target, ret);
                        }
                        // Here the bit written into CPSR bit 5 comes from the popped address
                        // rather than from R14.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTo & 0x00000001u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }

        // FUN_020DC468
        public static void FUN_020DC468(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DC468u);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC460u, 9, true);
            Recomp.NoteBlock(ctx, 0x020DC468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DC468u);
            // Follows a pointer chain from R0: R3 = [R0+0x20], then R2 = [[R3+0xC]+0x24]. The word
            // at R3 + 0x14 is then written to the address in R2.
            ctx.R3 = Loads.Word(ctx.R0 + 0x00000020u);
            ctx.R0 = Loads.Word(ctx.R3 + 0x0000000Cu);
            ctx.R2 = Loads.Word(ctx.R0 + 0x00000024u);
            ctx.R0 = Loads.Word(ctx.R3 + 0x00000014u);
            Memory.Write32(ctx.R2 + 0x00000000u, ctx.R0);
            {
                // R0 = 4 with N and Z cleared. This value is both the halfword stored below and
                // the routine's result.
                uint value = 0x00000004u;
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            // Fills six bytes at R1: the pointer R2 at offset 0 and the halfword 4 at offset 4.
            Memory.Write32(ctx.R1 + 0x00000000u, ctx.R2);
            Memory.Write16(ctx.R1 + 0x00000004u, (ushort)(ctx.R0));
            {
                uint returnTo = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                if ((returnTo & ~1u) != ret)
                {
                    // Throws for return addresses from 0x020DC46A to 0x020DC479.
                    if ((returnTo & ~1u) - 0x020DC46Au < 0x10u)
                        throw Recomp.JumpError(nameof(FUN_020DC468), 0x020DC478u, returnTo);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTo);
                    Recomp.TailJump(ctx, target, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                return;
            }
        }

        // FUN_020DC47C
        public static void FUN_020DC47C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DC47Cu);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC460u, 2, true);
            Recomp.NoteBlock(ctx, 0x020DC47Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DC47Cu);
            {
                // Returns 1 in R0 with N and Z cleared, and touches no memory.
                uint value = 0x00000001u;
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                uint returnTo = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                if ((returnTo & ~1u) != ret)
                {
                    // After bit 0 is cleared, only 0x020DC47E can fall in this range and throw.
                    if ((returnTo & ~1u) - 0x020DC47Eu < 0x02u)
                        throw Recomp.JumpError(nameof(FUN_020DC47C), 0x020DC47Eu, returnTo);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTo);
                    Recomp.TailJump(ctx, target, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                return;
            }
        }

        // FUN_020DC480
        public static void FUN_020DC480(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DC480u);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DC480u, 12, true);
            Recomp.NoteBlock(ctx, 0x020DC480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DC480u);
            // R1 = the word at R0 + 0x20, used below as a pointer.
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000020u);
            ctx.R0 = 0x00000057u;
            // Four fixed bytes are stored one at a time at R2 through R2 + 3. The last one goes
            // through a flags-setting move, so N and Z end clear.
            Memory.Write8(ctx.R2 + 0x00000000u, (byte)(ctx.R0));
            ctx.R0 = 0x00000058u;
            Memory.Write8(ctx.R2 + 0x00000001u, (byte)(ctx.R0));
            ctx.R0 = 0x00000043u;
            Memory.Write8(ctx.R2 + 0x00000002u, (byte)(ctx.R0));
            {
                uint value = 0x00000031u;
                ctx.N = ((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Memory.Write8(ctx.R2 + 0x00000003u, (byte)(ctx.R0));
            // The word at R1 + 4 is copied to R2 + 4 and stays in R0 as the result.
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000004u);
            Memory.Write32(ctx.R2 + 0x00000004u, ctx.R0);
            {
                uint returnTo = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
                if ((returnTo & ~1u) != ret)
                {
                    // Throws for return addresses from 0x020DC482 to 0x020DC497.
                    if ((returnTo & ~1u) - 0x020DC482u < 0x16u)
                        throw Recomp.JumpError(nameof(FUN_020DC480), 0x020DC496u, returnTo);
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTo);
                    Recomp.TailJump(ctx, target, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
                return;
            }
        }
    }
}
