/*
 * Runs a handful of small ARM9 routines against a RecompContext that holds the registers, the CPSR
 * and the N/Z/C/V flags, charging each instruction's cost to Scheduler.Cycles and handling due
 * scheduler events at block starts. Most of the routines read or change the interrupt-mask bits of
 * the CPSR and return the previous bits in R0, so that a "mask" call can later be paired with a
 * "restore" call that takes that value back. FUN_02004948 uses such a pair around an update of two
 * words in memory. FUN_02004914 classifies a position against a record passed in R0. Every routine
 * leaves through the same return-dispatch pattern on its link address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns 0, 1 or 2 in R0 by comparing the pair (R1, R2) against a record at R0: a
            /// word at offset 12, a signed halfword at offset 16 and a signed halfword limit at
            /// offset 18. With 100, 50 and 200 stored there, R1=100, R2=40 gives 0; R1=101, R2=100
            /// gives R2=50 and returns 1; R1=101, R2=40 gives R2=-10, which becomes 253 after
            /// adding 0x107, and returns 2.
            /// </summary>
            public static void FUN_02004914(RecompContext ctx)
            {
                NoteEntry(0x02004914u);
                // This is the caller's return address with bit 0 cleared, so it can be compared
                // with later jump targets no matter which instruction set they select.
                uint ____recomp_return = ctx.R14 & ~1u;
                // When execution is being resumed inside this routine, TakePendingResume is tried
                // for each internal label in turn, and control jumps straight to the one that
                // matches, skipping the entry costs below.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02004928u)) goto L_0x02004928;
                    if (TakePendingResume(0x0200492cu)) goto L_0x0200492c;
                    if (TakePendingResume(0x02004934u)) goto L_0x02004934;
                    if (TakePendingResume(0x02004940u)) goto L_0x02004940;
                }
                // The instruction fetch cost is charged per 32-byte block: the six halfword
                // instructions from 0x02004914 to 0x0200491E fall in the block at 0x02004900, and
                // the next one falls in the block at 0x02004920.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004900u, 6, true) + CPUTiming.FetchCycles(0x02004920u, 1, true);
                NoteBlock(ctx, 0x02004914u);
                // Scheduled events that are already due are handled before this block's effects
                // take place.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004914u);
                {
                    uint ea = ctx.R0 + 12u;
                    ctx.R3 = Word(ea);
                }
                // R3 is the signed difference between R1 and the stored word. Only its sign and
                // whether it is zero matter below.
                ctx.R3 = ctx.R1 - ctx.R3;
                ctx.R1 = 16u;
                {
                    uint ea = ctx.R0 + ctx.R1;
                    // The halfword at offset 16 is sign-extended, so R2 - R1 below can go
                    // negative.
                    ctx.R1 = SignedHalfword(ea);
                }
                ctx.R2 = ctx.R2 - ctx.R1;
                {
                    // This is a compare against zero. It sets all four flags the way a subtraction
                    // would, so that the signed tests that follow can use N and V.
                    uint va = ctx.R3, vb = 0u;
                    uint r = va - vb;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = va >= vb; ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                }
                // N different from V means R3 is signed-negative, so R1 is below the stored word
                // and the result is 0.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004928u, true);
                    goto L_0x02004928;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 1, true);
                // Reached only when R3 >= 0. A nonzero R3 means R1 is strictly greater, and the
                // halfword part is then checked at 0x0200492c.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200492cu, true);
                    goto L_0x0200492c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 2, true);
                {
                    // Reached only when R1 equals the stored word. The halfword difference R2 now
                    // decides between result 0 and the range check.
                    uint va = ctx.R2, vb = 0u;
                    uint r = va - vb;
                    ctx.N = (int)r < 0; ctx.C = va >= vb; ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                }
                // When R2 >= 0 the range check runs. A negative R2 falls through into the result-0
                // path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200492cu, true);
                    goto L_0x0200492c;
                }
            L_0x02004928:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 2, true);
                // Result 0: R1 is below the stored word, or equal to it with R2 negative.
                ctx.R0 = 0u;
                {
                    uint r = ctx.R0;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u;
                }
                // The routine returns through R14 rather than the saved copy, so the target must
                // be dispatched.
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                // The dispatch returns normally when the target equals the entry return address,
                // and jumps to a label when the target is a known internal label.
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        // The CPSR Thumb bit (0x20) is set from bit 0 of the return address before
                        // the routine returns, so the caller resumes in the matching instruction
                        // set.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    case 0x02004928u:
                        goto L_0x02004928;
                    case 0x0200492cu:
                        goto L_0x0200492c;
                    case 0x02004934u:
                        goto L_0x02004934;
                    case 0x02004940u:
                        goto L_0x02004940;
                    default:
                        // The unsigned subtraction wraps for targets below 0x02004916, so only
                        // targets from 0x02004916 to 0x02004947 are treated as bad jumps into this
                        // routine's own body. Any other target is run through IndirectJump, and
                        // TailJump then settles the return.
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x02004916u < 50u)
                            throw Recomp.JumpError("FUN_02004914", 0x0200492au, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            // Reached when R1 is greater than the stored word, or equal to it with R2 >= 0.
            L_0x0200492c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 2, true);
                {
                    uint va = ctx.R2, vb = 0u;
                    uint r = va - vb;
                    // Only N and V are updated here. The test below needs nothing more than the
                    // signed sign of R2.
                    ctx.N = (int)r < 0; ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004934u, true);
                    goto L_0x02004934;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004944u);
                // A negative R2 is shifted up by 0x107. For example, -10 becomes 253 before it is
                // compared with the limit.
                ctx.R1 = 0x107u;
                ctx.R2 = ctx.R2 + ctx.R1;
            L_0x02004934:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 4, true);
                // R0 is overwritten with the limit halfword at offset 18. The record pointer is no
                // longer needed after this point.
                ctx.R1 = 18u;
                {
                    uint ea = ctx.R0 + ctx.R1;
                    ctx.R0 = SignedHalfword(ea);
                }
                {
                    uint va = ctx.R2, vb = ctx.R0;
                    uint r = va - vb;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = va >= vb; ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                }
                // Not equal and N equal to V means R2 is strictly greater than the limit as signed
                // values. That case returns 2, and R2 equal to the limit still returns 1.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004940u, true);
                    goto L_0x02004940;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004920u, 2, true);
                // Result 1: R2 is within the limit.
                ctx.R0 = 1u;
                {
                    uint r = ctx.R0;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u;
                }
                uint ____recomp_tail_0x02004914_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914_0, (____recomp_tail_0x02004914_0 & 1u) != 0u);
                // This dispatch works the same way as the one for result 0. The bad-jump report
                // carries a different location.
                switch (____recomp_tail_0x02004914_0 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914_0 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    case 0x02004928u:
                        goto L_0x02004928;
                    case 0x0200492cu:
                        goto L_0x0200492c;
                    case 0x02004934u:
                        goto L_0x02004934;
                    case 0x02004940u:
                        goto L_0x02004940;
                    default:
                        if ((____recomp_tail_0x02004914_0 & ~1u) - 0x02004916u < 50u)
                            throw Recomp.JumpError("FUN_02004914", 0x0200493eu, ____recomp_tail_0x02004914_0);
                        uint ____recomp_tail_return_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914_0);
                        Recomp.TailJump(ctx, ____recomp_tail_return_0, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            L_0x02004940:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02004940u, 2, true);
                    // Result 2: R2 exceeds the limit.
                    ctx.R0 = 2u;
                    {
                        uint r = ctx.R0;
                        ctx.N = (int)r < 0; ctx.Z = r == 0u;
                    }
                    uint ____recomp_tail_0x02004914_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914_1, (____recomp_tail_0x02004914_1 & 1u) != 0u);
                    switch (____recomp_tail_0x02004914_1 & ~1u)
                    {
                        case var _ when (____recomp_tail_0x02004914_1 & ~1u) == ____recomp_return:
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                            return;
                        case 0x02004928u:
                            goto L_0x02004928;
                        case 0x0200492cu:
                            goto L_0x0200492c;
                        case 0x02004934u:
                            goto L_0x02004934;
                        case 0x02004940u:
                            goto L_0x02004940;
                        default:
                            if ((____recomp_tail_0x02004914_1 & ~1u) - 0x02004916u < 50u)
                                throw Recomp.JumpError("FUN_02004914", 0x02004942u, ____recomp_tail_0x02004914_1);
                            uint ____recomp_tail_return_1 = ctx.R14;
                            Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914_1);
                            Recomp.TailJump(ctx, ____recomp_tail_return_1, ____recomp_return);
                            break;
                    }
                }
                while (false);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Stores R0 into the word at 0x02113de0 + 4 while interrupts are masked, and returns
            /// the word at +8. That word is incremented first whenever the new value is signed-less
            /// than the one already stored. For example, stored 10 and R0=5 raises the count, while
            /// R0=10 leaves it unchanged.
            /// </summary>
            public static void FUN_02004948(RecompContext ctx)
            {
                NoteEntry(0x02004948u);
                uint ____recomp_return = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    // Both resume points sit just after the two calls, and 0x0200495e is also the
                    // join point of the conditional increment.
                    if (TakePendingResume(0x02004950u)) goto L_0x02004950;
                    if (TakePendingResume(0x0200495eu)) goto L_0x0200495e;
                    if (TakePendingResume(0x02004966u)) goto L_0x02004966;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004940u, 4, true);
                NoteBlock(ctx, 0x02004948u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004948u);
                {
                    // R3, R4, R5 and R14 are pushed as a 16-byte frame at R13-16 in ascending
                    // order. R13 itself is lowered only after all four stores.
                    uint va = ctx.R13, vb = 16u;
                    uint r = va - vb;
                    va = r;
                    {
                        uint ea = r + 0u;
                        Memory.Write32(ea, ctx.R3);
                    }
                    {
                        uint ea = va + 4u;
                        Memory.Write32(ea, ctx.R4);
                    }
                    {
                        uint ea = va + 8u;
                        Memory.Write32(ea, ctx.R5);
                    }
                    {
                        uint ea = va + 12u;
                        Memory.Write32(ea, ctx.R14);
                    }
                    // Four consecutive word stores cost less than four separate ones, so
                    // SequentialSaving is subtracted from the count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(va, 4, true);
                    ctx.R13 = r;
                }
                {
                    uint va = ctx.R0, vb = 0u;
                    uint r = va + vb;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < va; ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                    // R0 is copied to R4 because the call below overwrites R0. The flags set here
                    // are not read afterwards.
                    ctx.R4 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                // Bit 0 of the return address is set, so FUN_02004984 returns into this routine in
                // Thumb state at 0x02004950.
                ctx.R14 = 0x02004951u;
                // The active-call record brackets the call. If the callee leaves the runtime
                // unwinding, this routine returns unless TryResumeAt accepts the address after the
                // call.
                PushActiveCall(0x02004950u);
                // FUN_02004984 sets the interrupt-disable bit and leaves the previous bit in R0.
                // R0 is then kept untouched until FUN_02004998 is called.
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004950u)) return;
            L_0x02004950:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004940u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200496cu);
                // The literal-pool read of the base address is charged separately, with
                // ReadWordCycles.
                ctx.R1 = 0x02113de0u;
                ctx.R2 = Word(ctx.R1 + 4u);
                {
                    uint va = ctx.R4, vb = ctx.R2;
                    uint r = va - vb;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = va >= vb; ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                }
                // N equal to V means the new value is not below the stored one, so the counter at
                // +8 is left as is.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200495eu, true);
                    goto L_0x0200495e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004940u, 3, true);
                // The counter at +8 is incremented without a bound, so 0xFFFFFFFF wraps to 0.
                ctx.R2 = Word(ctx.R1 + 8u);
                {
                    uint va = ctx.R2, vb = 1u;
                    uint r = va + vb;
                    ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < va; ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                    ctx.R2 = r;
                }
                {
                    uint ea = ctx.R1 + 8u;
                    Memory.Write32(ea, ctx.R2);
                }
            L_0x0200495e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004940u, 1, true) + CPUTiming.FetchCycles(0x02004960u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200496cu);
                // The base is loaded again into R5, a register saved in the frame, so it is still
                // available after the next call when the counter is read.
                ctx.R5 = 0x02113de0u;
                {
                    uint ea = ctx.R5 + 4u;
                    Memory.Write32(ea, ctx.R4);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                // FUN_02004998 restores the interrupt-disable bit from R0, the value FUN_02004984
                // returned, which ends the masked section.
                ctx.R14 = 0x02004967u;
                PushActiveCall(0x02004966u);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004966u)) return;
            L_0x02004966:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02004960u, 2, true);
                // The counter is read after interrupts are restored and becomes the return value.
                ctx.R0 = Word(ctx.R5 + 8u);
                {
                    // The frame is popped in push order. The saved R14 becomes the jump target,
                    // while R14 itself keeps the value this routine set before its last call.
                    uint va = ctx.R13;
                    uint ea = va + 0u;
                    ctx.R3 = Memory.Read32(ea);
                    ea = va + 4u;
                    ctx.R4 = Memory.Read32(ea);
                    ea = va + 8u;
                    ctx.R5 = Memory.Read32(ea);
                    ea = va + 12u;
                    uint ___retaddr_4 = Memory.Read32(ea);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(va, 4, false);
                    ctx.R13 = va + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(___retaddr_4, (___retaddr_4 & 1u) != 0u);
                    // The popped address goes through the same return dispatch as in the other
                    // routines. Only 0x0200495e is a known internal label here.
                    switch (___retaddr_4 & ~1u)
                    {
                        case var _ when (___retaddr_4 & ~1u) == ____recomp_return:
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((___retaddr_4 & 1u) << 5), 255);
                            return;
                        case 0x0200495eu:
                            goto L_0x0200495e;
                        default:
                            // Targets from 0x0200494a to 0x0200496f count as bad jumps into this
                            // routine's body.
                            if ((___retaddr_4 & ~1u) - 0x0200494au < 38u)
                                throw Recomp.JumpError("FUN_02004948", 0x02004968u, ___retaddr_4);
                            uint ____recomp_tail_return = ctx.R14;
                            Recomp.IndirectJump(ctx, ___retaddr_4);
                            Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                            break;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((___retaddr_4 & 1u) << 5), 255);
                    return;
                }
            }
            /// <summary>
            /// Clears the CPSR interrupt-disable bit (0x80) and returns its previous state in R0,
            /// as either 0 or 0x80.
            /// </summary>
            public static void FUN_02004970(RecompContext ctx)
            {
                NoteEntry(0x02004970u);
                uint ____recomp_return = ctx.R14 & ~1u;
                // These five ARM instructions are charged as four in the block at 0x02004960 and
                // one in the block at 0x02004980.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004960u, 4, false) + CPUTiming.FetchCycles(0x02004980u, 1, false);
                NoteBlock(ctx, 0x02004970u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004970u);
                ctx.R0 = ctx.CPSR;
                ctx.R1 = ctx.R0 & ~0x80u;
                ctx.WriteCPSR(ctx.R1, 1);
                // A new block is noted just after the CPSR write, and due events are handled
                // there, so they see the changed mask before the routine returns.
                NoteBlock(ctx, 0x0200497cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200497cu);
                // R0 still holds the CPSR read before the write, so the returned bit is the old
                // state, not the new one.
                ctx.R0 = ctx.R0 & 0x80u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        // Targets from 0x02004972 to 0x02004983 are reported as bad jumps into
                        // this routine.
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x02004972u < 18u)
                            throw Recomp.JumpError("FUN_02004970", 0x02004980u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Sets the CPSR interrupt-disable bit (0x80) and returns its previous state in R0,
            /// ready to be handed to FUN_02004998 afterwards.
            /// </summary>
            public static void FUN_02004984(RecompContext ctx)
            {
                NoteEntry(0x02004984u);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004980u, 5, false);
                NoteBlock(ctx, 0x02004984u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004984u);
                ctx.R0 = ctx.CPSR;
                ctx.R1 = ctx.R0 | 0x00000080u;
                ctx.WriteCPSR(ctx.R1, 1);
                NoteBlock(ctx, 0x02004990u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004990u);
                // Returning the old bit rather than the new one lets nested mask/restore pairs
                // leave an already-masked state masked.
                ctx.R0 = ctx.R0 & 0x80u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x02004986u < 18u)
                            throw Recomp.JumpError("FUN_02004984", 0x02004994u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Restores the interrupt-disable bit from R0 and returns its previous state. R0 is
            /// expected to be 0 or 0x80, as returned by FUN_02004984 or FUN_02004970.
            /// </summary>
            public static void FUN_02004998(RecompContext ctx)
            {
                NoteEntry(0x02004998u);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004980u, 2, false) + CPUTiming.FetchCycles(0x020049a0u, 4, false);
                NoteBlock(ctx, 0x02004998u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004998u);
                ctx.R1 = ctx.CPSR;
                ctx.R2 = ctx.R1 & ~0x80u;
                // R0 is ORed in unmasked, so any other bits set in R0 also reach the CPSR. For
                // example, R0=0x80 masks interrupts and R0=0 unmasks them.
                ctx.R2 = ctx.R2 | ctx.R0;
                ctx.WriteCPSR(ctx.R2, 1);
                NoteBlock(ctx, 0x020049a8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049a8u);
                // The old state comes from R1, the CPSR value read before the write.
                ctx.R0 = ctx.R1 & 0x80u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x0200499au < 22u)
                            throw Recomp.JumpError("FUN_02004998", 0x020049acu, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Sets both interrupt-disable bits (0xC0) and returns the previous pair in R0 as 0,
            /// 0x40, 0x80 or 0xC0, for use with FUN_020049C4.
            /// </summary>
            public static void FUN_020049B0(RecompContext ctx)
            {
                NoteEntry(0x020049b0u);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020049a0u, 4, false) + CPUTiming.FetchCycles(0x020049c0u, 1, false);
                NoteBlock(ctx, 0x020049b0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049b0u);
                ctx.R0 = ctx.CPSR;
                ctx.R1 = ctx.R0 | 0x000000c0u;
                ctx.WriteCPSR(ctx.R1, 1);
                NoteBlock(ctx, 0x020049bcu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049bcu);
                // Only the two bits changed above are returned, so the result can be passed
                // straight back to restore them.
                ctx.R0 = ctx.R0 & 0xc0u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x020049b2u < 18u)
                            throw Recomp.JumpError("FUN_020049B0", 0x020049c0u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Clears both interrupt-disable bits, then ORs R0 in. Passing the value returned by
            /// FUN_020049B0 therefore restores the earlier pair, and the previous pair is returned
            /// in R0.
            /// </summary>
            public static void FUN_020049C4(RecompContext ctx)
            {
                NoteEntry(0x020049c4u);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020049c0u, 6, false);
                NoteBlock(ctx, 0x020049c4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049c4u);
                ctx.R1 = ctx.CPSR;
                ctx.R2 = ctx.R1 & ~0x000000c0u;
                ctx.R2 = ctx.R2 | ctx.R0;
                ctx.WriteCPSR(ctx.R2, 1);
                NoteBlock(ctx, 0x020049d4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049d4u);
                // The old pair is taken from R1, the CPSR read before the write.
                ctx.R0 = ctx.R1 & 0xc0u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x020049c6u < 22u)
                            throw Recomp.JumpError("FUN_020049C4", 0x020049d8u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Reports the current interrupt-disable bit (0 or 0x80) without changing the CPSR.
            /// </summary>
            public static void FUN_020049DC(RecompContext ctx)
            {
                NoteEntry(0x020049dcu);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020049c0u, 1, false) + CPUTiming.FetchCycles(0x020049e0u, 2, false);
                NoteBlock(ctx, 0x020049dcu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049dcu);
                ctx.R0 = ctx.CPSR;
                ctx.R0 = ctx.R0 & 0x80u;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x020049deu < 10u)
                            throw Recomp.JumpError("FUN_020049DC", 0x020049e4u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Returns the low five CPSR bits, the processor mode field, without changing the CPSR.
            /// </summary>
            public static void FUN_020049E8(RecompContext ctx)
            {
                NoteEntry(0x020049e8u);
                uint ____recomp_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020049e0u, 3, false);
                NoteBlock(ctx, 0x020049e8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020049e8u);
                ctx.R0 = ctx.CPSR;
                ctx.R0 = ctx.R0 & 0x1fu;
                uint ____recomp_tail_0x02004914 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____recomp_tail_0x02004914, (____recomp_tail_0x02004914 & 1u) != 0u);
                switch (____recomp_tail_0x02004914 & ~1u)
                {
                    case var _ when (____recomp_tail_0x02004914 & ~1u) == ____recomp_return:
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    default:
                        // The bad-jump window here covers only 0x020049ea to 0x020049f3, which
                        // matches this three-instruction routine.
                        if ((____recomp_tail_0x02004914 & ~1u) - 0x020049eau < 10u)
                            throw Recomp.JumpError("FUN_020049E8", 0x020049f0u, ____recomp_tail_0x02004914);
                        uint ____recomp_tail_return = ctx.R14;
                        Recomp.IndirectJump(ctx, ____recomp_tail_0x02004914);
                        Recomp.TailJump(ctx, ____recomp_tail_return, ____recomp_return);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
