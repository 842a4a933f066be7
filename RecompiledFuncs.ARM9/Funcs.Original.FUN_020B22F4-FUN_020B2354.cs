/*
 * Four ARM9 guest routines run here against the registers and flags in RecompContext. Guest memory
 * is reached through Mem, and each instruction group is charged to Scheduler.Cycles. The first two
 * push registers on the guest stack and call other Funcs routines through bl, with a link value in
 * R14 and an active-call record around each call; then they pop and return R0 = 1. Each call site
 * has a label, so a pending resume or an unwind can re-enter just after that call instead of
 * restarting. The last two set a byte flag at a fixed address to 1 if it reads zero, store zero to
 * address 0, and leave through an indirect jump via R3.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using Mem = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the entry R0 in R4 across calls to FUN_020043AC and FUN_02018358. It then calls
        /// FUN_020193F8 with a constant in R1, and finally FUN_020A44D4 with R0 restored from R4
        /// and R1 taken from FUN_020193F8's R0. On a normal return R0 is 1, N and Z are clear, and
        /// R4 is popped from the stack.
        /// </summary>
        public static void FUN_020B22F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b22f4u);
            // The caller's return address with the Thumb bit cleared. The final pop compares
            // against it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // The method looks for its own call sites only when a resume is pending. The first
            // label Recomp accepts decides where execution picks up, which skips the prologue and
            // any earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20b22fcu))
                    goto ret_20b22fc;
                if (Recomp.TakePendingResume(0x20b2300u))
                    goto ret_20b2300;
                if (Recomp.TakePendingResume(0x20b2306u))
                    goto ret_20b2306;
                if (Recomp.TakePendingResume(0x20b230eu))
                    goto ret_20b230e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B22E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x20b22f4u);
            // Scheduled events can run here, before any guest register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b22f4u);

            // stmdb sp!, { r4, lr }
            {
                unchecked
                {
                    // Full-descending push: R4 lands at SP-8 and the link value at SP-4, and SP
                    // drops by 8 only after both writes.
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 8u;
                    Mem.Write32(__addr, (uint)(ctx.R4));
                    Mem.Write32(__addr + 4, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8u;
                }
            }
            {
                // A move of R0 into R4 written as an add of zero, so it also sets flags. N and Z
                // come from the value, while C and V are always false because adding 0 cannot
                // carry or overflow. For example, R0 = 0x80000000 gives N true and Z false.
                uint __lhs = ctx.R0;
                uint __sum = __lhs + 0u;
                ctx.N = ((int)(__sum)) < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = ((int)((__lhs ^ __sum) & (0u ^ __sum))) < 0;
                ctx.R4 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20043ACu, true);
            // The link value is the label address plus 1, marking a Thumb return. The active-call
            // record lets an unwind find this call site.
            ctx.R14 = 0x20b22fdu;
            Recomp.PushActiveCall(0x20b22fcu);
            Funcs.FUN_020043AC(ctx); // bl
            Recomp.PopActiveCall();
            // If the callee began an unwind, execution resumes at the label below when TryResumeAt
            // accepts this site. Otherwise the method returns at once and leaves the unwind to its
            // own caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b22fcu)) return;
ret_20b22fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B22E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018358u, false);
            ctx.R14 = 0x20b2301u;
            Recomp.PushActiveCall(0x20b2300u);
            Funcs.FUN_02018358(ctx); // bl
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2300u)) return;
ret_20b2300:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2300u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B2314u);
            // Constant argument for FUN_020193F8, charged as a literal word read.
            ctx.R1 = 0x4bffb108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20193F8u, false);
            ctx.R14 = 0x20b2307u;
            Recomp.PushActiveCall(0x20b2306u);
            Funcs.FUN_020193F8(ctx); // bl
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2306u)) return;
ret_20b2306:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2300u, 4, true);
            // FUN_020193F8's result becomes R1, and the saved first argument goes back into R0 for
            // FUN_020A44D4.
            ctx.R1 = ctx.R0;
            {
                uint __lhs = ctx.R4;
                uint __sum = __lhs + 0u;
                ctx.N = ((int)(__sum)) < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = ((int)((__lhs ^ __sum) & (0u ^ __sum))) < 0;
                ctx.R0 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A44D4u, true);
            ctx.R14 = 0x20b230fu;
            Recomp.PushActiveCall(0x20b230eu);
            Funcs.FUN_020A44D4(ctx); // bl
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b230eu)) return;
ret_20b230e:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20B2300u, 2, true);
            // Return value 1 with N and Z cleared. C and V keep whatever the last callee left.
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;

            // ldmia sp!, { r4, pc }
            {
                unchecked
                {
                    // Pops R4 and the return target in the same layout the push used, then
                    // releases the 8 bytes.
                    uint __addr = (uint)(ctx.R13);
                    ctx.R4 = Mem.Read32(__addr);
                    uint __target = Mem.Read32(__addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                    ctx.R13 = (uint)(ctx.R13 + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                    // A target other than the caller's address means the stack held a different
                    // return value. That target is then run through IndirectJump, and TailJump
                    // receives the current R14 and the expected return address.
                    if ((__target & ~1u) != returnAddress)
                    {
                        // Unsigned range check: a target below 0x20b22f6 wraps to a huge value.
                        // Only targets from 0x20b22f6 to 0x20b2317, inside this method, are
                        // rejected.
                        if ((__target & ~1u) - 0x20b22f6u < 34u)
                            throw Recomp.JumpError("FUN_020B22F4", 0x20b2310u, __target);
                        uint __linkTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __linkTarget, returnAddress);
                    }
                    // Bit 5 (0x20) is the Thumb state bit. It is set from bit 0 of the popped
                    // return address, and all other CPSR bits are kept.
                    ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (uint)(((__target & 1u) != 0) ? 0x20u : 0x0u)), 0xFF);
                }
            }
            return;
        }

        /// <summary>
        /// Pushes R2, R3, R4 and the link value, then passes the new stack pointer in R0 to
        /// FUN_020B2284. After that call it reads the stack word back as R1 and calls FUN_020A4490
        /// with the entry R0 restored from R4. On a normal return R0 is 1 and the four saved
        /// registers are popped.
        /// </summary>
        public static void FUN_020B2318(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b2318u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20b2322u))
                    goto ret_20b2322;
                if (Recomp.TakePendingResume(0x20b232au))
                    goto ret_20b232a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2300u, 4, true) + CPUTiming.FetchCycles(0x20B2320u, 1, true);
            Recomp.NoteBlock(ctx, 0x20b2318u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2318u);

            // stmdb sp!, { r2, r3, r4, lr }
            {
                unchecked
                {
                    uint __sp = ctx.R13;
                    // Four words are pushed: R2 at SP-16, R3 at SP-12, R4 at SP-8 and the link
                    // value at SP-4.
                    uint __addr = __sp - 16u;
                    Mem.Write32(__addr, (uint)(ctx.R2));
                    Mem.Write32(__addr + 4, (uint)(ctx.R3));
                    Mem.Write32(__addr + 8, (uint)(ctx.R4));
                    Mem.Write32(__addr + 12, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                    ctx.R13 = __sp - 16u;
                }
            }
            {
                uint __lhs = ctx.R0;
                uint __sum = __lhs + 0u;
                ctx.N = ((int)(__sum)) < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = ((int)((__lhs ^ __sum) & (0u ^ __sum))) < 0;
                ctx.R4 = __sum;
            }
            // R0 gets the lowered SP, so FUN_020B2284 receives the address of the slot holding the
            // saved R2.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2284u, true);
            ctx.R14 = 0x20b2323u;
            Recomp.PushActiveCall(0x20b2322u);
            Funcs.FUN_020B2284(ctx); // bl
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2322u)) return;
ret_20b2322:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2320u, 4, true);
            // Reads the same slot whose address was passed in R0, so a word FUN_020B2284 stored
            // there becomes R1.
            ctx.R1 = Loads.Word(ctx.R13);
            {
                uint __lhs = ctx.R4;
                uint __sum = __lhs + 0u;
                ctx.N = ((int)(__sum)) < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = ((int)((__lhs ^ __sum) & (0u ^ __sum))) < 0;
                ctx.R0 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490u, true);
            ctx.R14 = 0x20b232bu;
            Recomp.PushActiveCall(0x20b232au);
            Funcs.FUN_020A4490(ctx); // bl
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b232au)) return;
ret_20b232a:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20B2320u, 2, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;

            // ldmia sp!, { r2, r3, r4, pc }
            {
                unchecked
                {
                    uint __addr = (uint)(ctx.R13);
                    // R2 is restored from that same slot, so a value the callee wrote there also
                    // comes back in R2.
                    ctx.R2 = Mem.Read32(__addr);
                    ctx.R3 = Mem.Read32(__addr + 4);
                    ctx.R4 = Mem.Read32(__addr + 8);
                    uint __target = Mem.Read32(__addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                    ctx.R13 = (uint)(ctx.R13 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                    if ((__target & ~1u) != returnAddress)
                    {
                        // Targets from 0x20b231a to 0x20b232d, inside this method, are rejected as
                        // jump errors.
                        if ((__target & ~1u) - 0x20b231au < 20u)
                            throw Recomp.JumpError("FUN_020B2318", 0x20b232cu, __target);
                        uint __linkTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __linkTarget, returnAddress);
                    }
                    ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (uint)(((__target & 1u) != 0) ? 0x20u : 0x0u)), 0xFF);
                }
            }
            return;
        }

        /// <summary>
        /// Sets the byte at 0x21a77b8 to 1 when it reads zero and leaves it alone otherwise. It
        /// then writes zero to address 0 and jumps to the address in R3 with a constant in R1. The
        /// method ends through the jump handling, not through a stack pop.
        /// </summary>
        public static void FUN_020B2330(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b2330u);
            uint returnAddress = ctx.R14 & ~1u;
            // Without a pending resume at 0x20b233c the check-and-set block runs. A resume there
            // skips straight to the loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20b233cu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2320u, 4, true);
                Recomp.NoteBlock(ctx, 0x20b2330u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2330u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B2348u);
                ctx.R1 = 0x21a77b8u;
                ctx.R2 = Mem.Read8(ctx.R1);
                ctx.Z = ctx.R2 == 0u;
                // Compare with zero: C is always true and V always false, and N is not updated, so
                // only Z decides the branch.
                ctx.C = ctx.R2 >= 0u;
                ctx.V = (((ctx.R2 ^ 0u) & (ctx.R2 ^ (ctx.R2 - 0u))) >> 31) != 0;
                // A nonzero byte branches straight to the shared tail, while a zero byte is set to
                // 1 first. Here the flag can only move from 0 to 1.
                if (!(ctx.Z))
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B233Cu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2320u, 2, true);
                    ctx.R2 = 1u;
                    Mem.Write8(ctx.R1, (byte)(ctx.R2));
                }
            }
            // The loop serves the jump check. A target equal to the label 0x20b233c runs the body
            // again; any other outcome leaves by break.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2320u, 2, true) + CPUTiming.FetchCycles(0x20B2340u, 3, true);
                // R1 is zeroed with N false and Z true, then used as both address and value, so a
                // zero word is written to address 0.
                ctx.R1 = 0u;
                ctx.N = ((int)(ctx.R1)) < 0;
                ctx.Z = ctx.R1 == 0u;
                Mem.Write32(ctx.R1, (uint)(ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B234Cu);
                // R1 and R3 come from literal words. R3 has bit 0 set, so the jump is costed and
                // taken as a Thumb target.
                ctx.R1 = 0x210b06bu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B2350u);
                ctx.R3 = 0x20a5b65u;
                uint __target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    if ((__target & ~1u) == 0x20b233cu)
                        continue;
                    // Targets from 0x20b2332 to 0x20b2353, inside this method, are rejected unless
                    // they hit the resume label checked above.
                    if ((__target & ~1u) - 0x20b2332u < 34u)
                        throw Recomp.JumpError("FUN_020B2330", 0x20b2344u, __target);
                    uint __linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __linkTarget, returnAddress);
                }
                break;
            }
            // The Thumb bit is taken from bit 0 of R14 as it stands after the jump handling, not
            // from R3.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (uint)(((ctx.R14 & 1u) != 0) ? 0x20u : 0x0u)), 0xFF);
            return;
        }

        /// <summary>
        /// Follows the same flow as FUN_020B2330, but on the byte one past the same base, with a
        /// different constant in R1 and the resume label 0x20b2360.
        /// </summary>
        public static void FUN_020B2354(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b2354u);
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20b2360u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2340u, 4, true);
                Recomp.NoteBlock(ctx, 0x20b2354u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2354u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B236Cu);
                ctx.R1 = 0x21a77b8u;
                // Offset 1 from the base used by FUN_020B2330, so the two flags are adjacent
                // bytes.
                ctx.R2 = Mem.Read8(ctx.R1 + 1u);
                ctx.Z = ctx.R2 == 0u;
                ctx.C = ctx.R2 >= 0u;
                ctx.V = (((ctx.R2 ^ 0u) & (ctx.R2 ^ (ctx.R2 - 0u))) >> 31) != 0;
                if (!(ctx.Z))
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2360u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2340u, 2, true);
                    ctx.R2 = 1u;
                    Mem.Write8(ctx.R1 + 1u, (byte)(ctx.R2));
                }
            }
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20B2360u, 5, true);
                ctx.R1 = 0u;
                ctx.N = ((int)(ctx.R1)) < 0;
                ctx.Z = ctx.R1 == 0u;
                Mem.Write32(ctx.R1, (uint)(ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B2370u);
                ctx.R1 = 0x210b07bu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B2374u);
                ctx.R3 = 0x20a5b65u;
                uint __target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    if ((__target & ~1u) == 0x20b2360u)
                        continue;
                    // Targets from 0x20b2356 to 0x20b2377, inside this method, are rejected unless
                    // they hit the resume label checked above.
                    if ((__target & ~1u) - 0x20b2356u < 34u)
                        throw Recomp.JumpError("FUN_020B2354", 0x20b2368u, __target);
                    uint __linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __linkTarget, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (uint)(((ctx.R14 & 1u) != 0) ? 0x20u : 0x0u)), 0xFF);
            return;
        }
    }
}
