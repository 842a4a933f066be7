/*
 * Two Thumb routines run against a RecompContext, keeping registers, flags, stack memory and cycle
 * counts in step with the emulated CPU. FUN_02026C94 saves R3–R5 and LR and calls FUN_02026998
 * with its argument. It then calls FUN_01FF98E8 with that result, zero and the argument's absolute
 * value, and returns the first call's result. FUN_02026CB4 rounds R0 down to a 32-byte boundary
 * and steps backwards 32 bytes at a time until a block's halfwords at offsets 0 and 4 match two
 * constants, returning that block's address in R0. Both take pending resume labels before anything
 * else and dispatch the popped return address the same way.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>02026C94</summary>
        public static void FUN_02026C94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02026c94u);
            // The entry return address with bit 0 cleared; the popped address is compared with it
            // at the end to decide whether this is a plain return to the caller.
            uint r14_1 = (ctx.R14 & 0xfffffffeu);
            // When resuming after an unwind, execution restarts at the matching label instead of
            // the function start, skipping the entry push so the saved frame is not written twice.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02026c9cu))
                {
                    goto Ret_2026c9c;
                }

                if (Recomp.TakePendingResume(0x02026ca4u))
                {
                    goto Ret_2026ca4;
                }

                if (Recomp.TakePendingResume(0x02026caeu))
                {
                    goto Ret_2026cae;
                }
            }
            // Fetch cycles are charged first, so the scheduler handles any due events before the
            // block's work runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026c80u, 4, true);
            Recomp.NoteBlock(ctx, 0x02026c94u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02026c94u);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte frame with R3 at the lowest address and LR at
            // +12; the pop at the end reads the same layout.
            uint r13_2 = ctx.R13;
            uint r13_4 = (r13_2 - 16);
            Memory.Write32(r13_4, ctx.R3);
            Memory.Write32((r13_4 + 4), ctx.R4);
            Memory.Write32((r13_4 + 8), ctx.R5);
            Memory.Write32((r13_4 + 12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4, true);
            ctx.R13 = (r13_2 - 16);
            // R5 keeps the argument across the call. Adding zero only sets N and Z from the value;
            // C and V always end clear.
            uint rn_3 = ctx.R0;
            uint op2_1 = 0;
            uint rd_3 = (rn_3 + op2_1);
            ctx.N = ((int)rd_3 < 0);
            ctx.Z = (rd_3 == 0);
            ctx.C = (rd_3 < rn_3);
            ctx.V = ((int)(((rn_3 ^ rd_3) & (op2_1 ^ rd_3))) < 0);
            ctx.R5 = rd_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            // The return address 0x02026c9c with bit 0 set marks a Thumb return; PushActiveCall
            // records the same site so an unwind can resume at Ret_2026c9c.
            ctx.R14 = 0x2026c9d;
            Recomp.PushActiveCall(0x02026c9cu);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // During an unwind, this frame returns at once unless TryResumeAt says this call site
            // is where execution should continue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026c9cu))
            {
                return;
            }
        Ret_2026c9c:
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x02026c80u, 2, true) + CPUTiming.FetchCycles(0x02026ca0u, 1, true));
            // R4 holds FUN_02026998's result until it is put back into R0 as this routine's
            // result.
            ctx.R4 = ctx.R0;
            uint rn_1 = ctx.R5;
            uint op2 = 0;
            // This compares R5 with zero, so V is always 0 and N == V holds exactly when R5 is
            // non-negative. Otherwise R5 is negated: 0xFFFFFFF4 (-12) becomes 12, while 0x80000000
            // stays unchanged.
            uint rd_1 = (rn_1 - op2);
            ctx.N = ((int)rd_1 < 0);
            ctx.V = ((int)(((rn_1 ^ op2) & (rn_1 ^ rd_1))) < 0);
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ca4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026ca0u, 1, true);
                ctx.R5 = (0 - ctx.R5);
            }
        Ret_2026ca4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026ca0u, 5, true);
            // Arguments for FUN_01FF98E8: R0 is the first call's result, R1 is 0 and R2 is the
            // argument's absolute value.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            uint rn = ctx.R5;
            uint op2_2 = 0;
            uint rd = (rn + op2_2);
            ctx.N = ((int)rd < 0);
            ctx.Z = (rd == 0);
            ctx.C = (rd < rn);
            ctx.V = ((int)(((rn ^ rd) & (op2_2 ^ rd))) < 0);
            ctx.R2 = rd;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x2026caf;
            Recomp.PushActiveCall(0x02026caeu);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026caeu))
            {
                return;
            }
        Ret_2026cae:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02026ca0u, 2, true));
            // FUN_01FF98E8's own R0 is discarded; the routine returns what FUN_02026998 produced.
            uint rn_2 = ctx.R4;
            uint op2_3 = 0;
            uint rd_2 = (rn_2 + op2_3);
            ctx.N = ((int)rd_2 < 0);
            ctx.Z = (rd_2 == 0);
            ctx.C = (rd_2 < rn_2);
            ctx.V = ((int)(((rn_2 ^ rd_2) & (op2_3 ^ rd_2))) < 0);
            ctx.R0 = rd_2;
            // The pop restores R3–R5, and the saved LR goes into tmp0_1 as the return target.
            uint r13_1 = ctx.R13;
            uint r13_3 = r13_1;
            ctx.R3 = Memory.Read32(r13_3);
            ctx.R4 = Memory.Read32((r13_3 + 4));
            ctx.R5 = Memory.Read32((r13_3 + 8));
            uint tmp0_1 = Memory.Read32((r13_3 + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 4, false);
            ctx.R13 = (r13_1 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0_1, ((tmp0_1 & 0x1) != 0));
            if (((tmp0_1 & 0xfffffffe) != r14_1))
            {
                // 0x02026ca4 is a labelled point inside this routine, so a return to it continues
                // there.
                if (((tmp0_1 & 0xfffffffe) == 0x02026ca4))
                {
                    goto Ret_2026ca4;
                }

                // The unsigned subtraction is below 0x1c only for 0x02026c96 up to 0x02026cb1; for
                // example, 0x02026ca0 gives 0xa. Such an address has no label here, so it raises a
                // jump error.
                if ((((tmp0_1 & 0xfffffffe) - 0x02026c96) < 0x1c))
                {
                    throw Recomp.JumpError("FUN_02026C94", 0x02026cb0u, tmp0_1);
                }
                uint lr_1 = ctx.R14;
                // Any other target runs as an indirect jump, and TailJump then gets the LR from
                // before the jump together with the entry return address.
                Recomp.IndirectJump(ctx, tmp0_1);
                Recomp.TailJump(ctx, lr_1, r14_1);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5), so the caller
            // continues in Thumb or ARM state to match.
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((tmp0_1 & 0x1u) << 5)), 255);
        }
        /// <summary>02026CB4</summary>
        public static void FUN_02026CB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02026cb4u);
            uint r14_1 = (ctx.R14 & 0xfffffffeu);
            // Each of the four labels is a place where a resumed run can re-enter the search loop
            // or its exit test.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02026cc6u))
                {
                    goto Ret_2026cc6;
                }

                if (Recomp.TakePendingResume(0x02026cc8u))
                {
                    goto Ret_2026cc8;
                }

                if (Recomp.TakePendingResume(0x02026cd8u))
                {
                    goto Ret_2026cd8;
                }

                if (Recomp.TakePendingResume(0x02026cdau))
                {
                    goto Ret_2026cda;
                }
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x02026ca0u, 6, true) + CPUTiming.FetchCycles(0x02026cc0u, 3, true));
            Recomp.NoteBlock(ctx, 0x02026cb4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02026cb4u);
            }
            uint r13_1 = ctx.R13;
            uint r13_3 = (r13_1 - 16);
            Memory.Write32(r13_3, ctx.R3);
            Memory.Write32((r13_3 + 4), ctx.R4);
            Memory.Write32((r13_3 + 8), ctx.R5);
            Memory.Write32((r13_3 + 12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 4, true);
            ctx.R13 = (r13_1 - 16);
            // R0 becomes (R0 & ~31) - 32. For example, 0x02001234 becomes 0x02001220 and then
            // 0x02001200, so the first candidate block lies below the block holding the input.
            ctx.R1 = 31;
            ctx.R0 = (ctx.R0 & ~ctx.R1);
            ctx.R0 -= 32;
            // R3 = 0 and R4 = 1 are the no-match and match values copied into R5 by the second
            // comparison.
            ctx.R3 = 0;
            ctx.R4 = 1;
            // Word reads at 0x2026ce0 and 0x2026ce4 are charged for the two constants placed in R1
            // and R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026ce0);
            ctx.R1 = 24525;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026ce4);
            ctx.R2 = 30297;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026cc8u, true);
            goto Ret_2026cc8;
        Ret_2026cc6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 1, true);
            // Each backwards step passes through here, so a long search still lets the scheduler
            // process due events.
            Recomp.NoteBlock(ctx, 0x02026cc6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02026cc6u);
            }
            ctx.R0 -= 32;
        Ret_2026cc8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 3, true);
            // A block whose first halfword differs from R2 is skipped, and the search moves 32
            // bytes lower.
            ctx.R5 = Loads.Halfword(ctx.R0);
            uint rn = ctx.R5;
            uint op2 = ctx.R2;
            uint rd = (rn - op2);
            ctx.Z = (rd == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026cc6u, true);
                goto Ret_2026cc6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 3, true);
            // The halfword at offset 4 is compared with R1, giving R5 = 1 on a match and R5 = 0
            // otherwise.
            ctx.R5 = Loads.Halfword((ctx.R0 + 4));
            uint rn_2 = ctx.R5;
            uint op2_2 = ctx.R1;
            uint rd_2 = (rn_2 - op2_2);
            ctx.Z = (rd_2 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026cd8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 2, true);
                ctx.R5 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026cdau, true);
                goto Ret_2026cda;
            }
        Ret_2026cd8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 1, true);
            ctx.R5 = ctx.R3;
        Ret_2026cda:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026cc0u, 2, true);
            uint op2_1 = 0;
            // A zero R5 means the second halfword did not match, so the search continues; a
            // nonzero R5 leaves R0 at the matching block as the result.
            uint rd_1 = (ctx.R5 - op2_1);
            ctx.N = ((int)rd_1 < 0);
            ctx.Z = (rd_1 == 0);
            ctx.C = (ctx.R5 >= op2_1);
            ctx.V = ((int)(((ctx.R5 ^ op2_1) & (ctx.R5 ^ rd_1))) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026cc6u, true);
                goto Ret_2026cc6;
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02026cc0u, 1, true));
            uint r13_2 = ctx.R13;
            uint r13_4 = r13_2;
            ctx.R3 = Memory.Read32(r13_4);
            ctx.R4 = Memory.Read32((r13_4 + 4));
            ctx.R5 = Memory.Read32((r13_4 + 8));
            uint tmp0_1 = Memory.Read32((r13_4 + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4, false);
            ctx.R13 = (r13_2 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0_1, ((tmp0_1 & 0x1) != 0));
            // The popped address may be any of the four labels, which resume inside the loop.
            if (((tmp0_1 & 0xfffffffe) != r14_1))
            {
                if (((tmp0_1 & 0xfffffffe) == 0x02026cc6))
                {
                    goto Ret_2026cc6;
                }

                if (((tmp0_1 & 0xfffffffe) == 0x02026cc8))
                {
                    goto Ret_2026cc8;
                }

                if (((tmp0_1 & 0xfffffffe) == 0x02026cd8))
                {
                    goto Ret_2026cd8;
                }

                if (((tmp0_1 & 0xfffffffe) == 0x02026cda))
                {
                    goto Ret_2026cda;
                }

                // The range 0x02026cb6 to 0x02026ce7 covers the rest of this routine, so an
                // unlabelled address in it raises a jump error.
                if ((((tmp0_1 & 0xfffffffe) - 0x02026cb6) < 0x32))
                {
                    throw Recomp.JumpError("FUN_02026CB4", 0x02026cdeu, tmp0_1);
                }
                uint lr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp0_1);
                Recomp.TailJump(ctx, lr_1, r14_1);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5)), 255);
        }
    }
}
