/*
 * Emulates two guest ARM9 Thumb routines on a LibRecomp.RecompContext, keeping registers,
 * condition flags, guest memory and the scheduler's cycle count in step with the guest code.
 * FUN_020D8564 calls FUN_02062454 and, when that returns a nonzero R0, calls FUN_0206FC38 with R1
 * to R3 cleared and four stack words prepared. FUN_020D8588 looks up R0 in a ten-entry table of
 * halfword pairs, makes a pair of calls for matched values outside a small set, and calls
 * FUN_020C9E84 when R0 is zero. On its normal way out it writes 0xFFFF to a fixed halfword. Both
 * routines name labels after guest addresses so a pending resume can reenter after any call site,
 * and both check the popped return address against the entry link register before returning.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Uses a 24-byte stack frame: 8 bytes for R3 and LR, plus 16 bytes of local words that the
        /// second call can find at the stack pointer.
        /// </summary>
        public static void FUN_020D8564(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D8564u);
            // The entry link register with bit 0 cleared. The epilogue compares the popped return
            // address against it to tell an ordinary return from a redirected one.
            uint origThumbBit = ((uint)ctx.R14) & ~1u;
            // With a resume pending, each call-site address is offered to TakePendingResume in
            // turn, and a match jumps past the prologue to that call site. With no match,
            // execution falls through to a normal entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D856Cu)) goto resume_020D856Cu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D8584u)) goto resume_020D8584u;
            }
            // Fetch cycles are charged for the block, then any scheduler event that is due is
            // handled before guest state changes.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8560u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D8564u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D8564u);
            // Pushes R3 and LR as an 8-byte frame, with R3 at the lower address, then reserves 16
            // more bytes. SequentialSaving takes the sequential discount for the two-word store
            // off the cycle count.
            uint t16 = ctx.R13;
            uint t17 = t16 - 0x8u;
            NTRModern.ARM9.Memory.Write32(t17, ctx.R3);
            NTRModern.ARM9.Memory.Write32(t17 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t17, 2, true);
            ctx.R13 = t16 - 0x8u;
            ctx.R13 = ctx.R13 - 0x10u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062454u, true);
            // LR is set to the call site plus one, so bit 0 marks a Thumb return. PushActiveCall
            // and PopActiveCall bracket the call with the same call-site address.
            ctx.R14 = 0x020D856Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D856Cu);
            Funcs.FUN_02062454(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding, execution continues here only when TryResumeAt accepts
            // this call site. Otherwise the method returns at once, and the stack pointer stays
            // lowered by 24 bytes.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D856Cu)) return;
            }
            resume_020D856Cu:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8560u, 2, true);
            // R0 from FUN_02062454 is compared with zero, and all four flags are set as a
            // subtraction would set them. For example, R0 = 0 gives Z and C set with N and V
            // clear.
            uint t18 = ctx.R0;
            uint t19 = 0x0u;
            uint t20 = t18 - t19;
            ctx.N = (int)(t20) < 0;
            ctx.Z = t20 == 0;
            ctx.C = (t18 >= t19) ? true : false;
            ctx.V = ((int)((t18 ^ t19) & (t18 ^ t20)) < 0) ? true : false;
            // A zero result skips the second call and goes straight to the epilogue.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D8584u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8560u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8580u, 2, true);
                // The four words at the stack pointer, the space reserved by the prologue, get 0,
                // 0, 1 and 0. R1, R2 and R3 are cleared, while R0 still holds the nonzero value
                // from FUN_02062454.
                ctx.R1 = 0x0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
                ctx.R2 = 0x1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8u, ctx.R2);
                ctx.R2 = 0x0u;
                uint t21 = 0x0u;
                ctx.N = (int)(t21) < 0;
                ctx.Z = t21 == 0;
                ctx.R3 = t21;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xCu, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206FC38u, true);
                ctx.R14 = 0x020D8585u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D8584u);
                Funcs.FUN_0206FC38(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D8584u)) return;
                }
            }
            // The epilogue drops the 16-byte area, then pops R3 and the return address. The cycle
            // charge is added again on each pass through the loop.
            resume_020D8584u:;
            uint t24;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8580u, 2, true);
                ctx.R13 = ctx.R13 + 0x10u;
                uint t22 = ctx.R13;
                uint t23 = t22;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t23);
                t24 = NTRModern.ARM9.Memory.Read32(t23 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t23, 2, false);
                ctx.R13 = t22 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t24, (t24 & 1) != 0);
                // A return address other than the entry LR goes one of three ways: the epilogue
                // address reruns this block, any other address from 0x020D8566 up to 0x020D8587 is
                // an error, and anything else is dispatched through IndirectJump followed by
                // TailJump with the saved R14.
                if ((t24 & ~1u) != origThumbBit) { if (((t24 & ~1u) == 0x020D8584u)) continue; if (((t24 & ~1u) - 0x020D8566u) < 0x22u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D8564", 0x020D8586u, t24); uint t25 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, t24); LibRecomp.ARM9.Recomp.TailJump(ctx, t25, origThumbBit); }
                break;
            } while (true);
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, and the other CPSR bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t24 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Argument R0 is copied to R5, and every comparison uses that copy. R4 is the table index,
        /// and R6 carries a constant between the two calls.
        /// </summary>
        public static void FUN_020D8588(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D8588u);
            uint origThumbBit = ((uint)ctx.R14) & ~1u;
            // There are twelve resume points, one for each label, including branch targets as well
            // as the points after calls.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D859Au)) goto resume_020D859Au;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85AAu)) goto resume_020D85AAu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85BCu)) goto resume_020D85BCu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85CCu)) goto resume_020D85CCu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85D2u)) goto resume_020D85D2u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85D4u)) goto resume_020D85D4u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85E2u)) goto resume_020D85E2u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85F0u)) goto resume_020D85F0u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85F2u)) goto resume_020D85F2u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85F4u)) goto resume_020D85F4u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D85F8u)) goto resume_020D85F8u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D8606u)) goto resume_020D8606u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8580u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D8588u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D8588u);
            // Pushes R4, R5, R6 and LR as a 16-byte frame, with R4 at the lowest address.
            uint t678 = ctx.R13;
            uint t679 = t678 - 0x10u;
            NTRModern.ARM9.Memory.Write32(t679, ctx.R4);
            NTRModern.ARM9.Memory.Write32(t679 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(t679 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(t679 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t679, 4, true);
            ctx.R13 = t678 - 0x10u;
            // The argument is compared with 0xFFFFFFFF, built as ~0 in R0. That value skips the
            // table scan and every call, and goes directly to the epilogue.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x0u;
            ctx.R0 = ~ctx.R0;
            uint t680 = ctx.R5;
            uint t681 = ctx.R0;
            uint t682 = t680 - t681;
            ctx.Z = t682 == 0;
            ctx.C = (t680 >= t681) ? true : false;
            ctx.V = ((int)((t680 ^ t681) & (t680 ^ t682)) < 0) ? true : false;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D8606u, true);
                goto resume_020D8606u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8580u, 3, true);
            // R4 starts at index 0, and R1 takes the table base from the literal at 0x020D8610.
            // The loop enters at its bound check.
            ctx.R4 = 0x0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D8610u);
            ctx.R1 = 0x021135D4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85F4u, true);
            goto resume_020D85F4u;
        resume_020D859Au:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8580u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 2, true);
            // Each table entry checked is its own block, so cycles are charged and due events are
            // handled once per entry.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D859Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D859Au);
            // Each entry is 4 bytes, holding two halfwords at R1 + 4*R4 and R1 + 4*R4 + 2. A match
            // with the first one jumps to the classifier. For example, R4 = 3 reads 0x021135E0 and
            // then 0x021135E2.
            ctx.R0 = ctx.R4 << 0x2;
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);
            uint t683 = ctx.R5;
            uint t684 = ctx.R0;
            uint t685 = t683 - t684;
            ctx.Z = t685 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85AAu, true);
                goto resume_020D85AAu;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 0x2u);
            uint t686 = ctx.R5;
            uint t687 = ctx.R0;
            uint t688 = t686 - t687;
            ctx.Z = t688 == 0;
            // If neither halfword matches, the index advances to the next entry.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85F2u, true);
                goto resume_020D85F2u;
            }
        resume_020D85AAu:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 5, true);
            // After a match, R2 becomes 1 only for R5 of 1, 0x130, 0x138 or 0x145, and stays 0
            // otherwise. R1 = 0x13 << 4 = 0x130, and signed compares split R5 into greater than,
            // equal to, or less than 0x130.
            ctx.R1 = 0x13u;
            ctx.R1 = ctx.R1 << 0x4;
            ctx.R2 = 0x0u;
            uint t689 = ctx.R5;
            uint t690 = ctx.R1;
            uint t691 = t689 - t690;
            ctx.N = (int)(t691) < 0;
            ctx.Z = t691 == 0;
            ctx.V = ((int)((t689 ^ t690) & (t689 ^ t691)) < 0) ? true : false;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85BCu, true);
                goto resume_020D85BCu;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 1, true);
            // The flags are still those of the compare with 0x130. Since the greater-than case has
            // already branched away, N == V here means R5 equals 0x130.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D2u, true);
                goto resume_020D85D2u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 2, true);
            // Below 0x130, only R5 = 1 sets R2.
            uint t692 = ctx.R5;
            uint t693 = 0x1u;
            uint t694 = t692 - t693;
            ctx.Z = t694 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D2u, true);
                goto resume_020D85D2u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D4u, true);
            goto resume_020D85D4u;
        resume_020D85BCu:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85A0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 2, true);
            // Above 0x130, R0 becomes 0x138 (R1 + 8). R5 above 0x138 goes on to the 0x145 test;
            // otherwise R1 is raised to 0x138 and only equality sets R2.
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 0x8u;
            uint t695 = ctx.R5;
            uint t696 = ctx.R0;
            uint t697 = t695 - t696;
            ctx.N = (int)(t697) < 0;
            ctx.Z = t697 == 0;
            ctx.V = ((int)((t695 ^ t696) & (t695 ^ t697)) < 0) ? true : false;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85CCu, true);
                goto resume_020D85CCu;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 3, true);
            ctx.R1 = ctx.R1 + 0x8u;
            uint t698 = ctx.R5;
            uint t699 = ctx.R1;
            uint t700 = t698 - t699;
            ctx.Z = t700 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D2u, true);
                goto resume_020D85D2u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D4u, true);
            goto resume_020D85D4u;
        resume_020D85CCu:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 3, true);
            // R1 is still 0x130 on this path, so adding 21 gives 0x145 (325). Equality sets R2,
            // and anything else leaves it at 0.
            ctx.R1 = ctx.R1 + 21;
            uint t701 = ctx.R5;
            uint t702 = ctx.R1;
            uint t703 = t701 - t702;
            ctx.Z = t703 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85D4u, true);
                goto resume_020D85D4u;
            }
        resume_020D85D2u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 1, true);
            ctx.R2 = 0x1u;
        resume_020D85D4u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 2, true);
            // R2 = 1 skips both calls and goes to the zero test of R5.
            uint t704 = ctx.R2;
            ctx.Z = t704 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85F8u, true);
                goto resume_020D85F8u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85C0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 1, true);
            // Calls FUN_020C9E64 with R0 = 0x12 and R1 = the matched index, from adds R1, R4, #0.
            // R6 holds 18 across the call for the next call's R1.
            ctx.R0 = 0x12u;
            uint t705 = ctx.R4;
            uint t706 = 0x0u;
            uint t707 = t705 + t706;
            ctx.C = t707 < t705;
            ctx.V = ((int)((t705 ^ t707) & (t706 ^ t707)) < 0) ? true : false;
            ctx.R1 = t707;
            uint t708 = 18u;
            ctx.N = (int)(t708) < 0;
            ctx.Z = t708 == 0;
            ctx.R6 = t708;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = 0x020D85E3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D85E2u);
            Funcs.FUN_020C9E64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D85E2u)) return;
            }
        resume_020D85E2u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 2, true);
            // A nonzero R0 from FUN_020C9E64 skips FUN_020C9ED4.
            uint t709 = ctx.R0;
            ctx.Z = t709 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85F8u, true);
                goto resume_020D85F8u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 5, true);
            // Calls FUN_020C9ED4 with R0 = 1, R1 = 18 from R6 and R2 = the matched index. For
            // example, R5 = 5 found at index 2 gives arguments (1, 18, 2).
            ctx.R0 = 0x1u;
            ctx.R1 = ctx.R6;
            uint t710 = ctx.R4;
            uint t711 = 0x0u;
            uint t712 = t710 + t711;
            ctx.N = (int)(t712) < 0;
            ctx.Z = t712 == 0;
            ctx.C = t712 < t710;
            ctx.V = ((int)((t710 ^ t712) & (t711 ^ t712)) < 0) ? true : false;
            ctx.R2 = t712;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = 0x020D85F1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D85F0u);
            Funcs.FUN_020C9ED4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D85F0u)) return;
            }
        resume_020D85F0u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D85F8u, true);
            goto resume_020D85F8u;
        resume_020D85F2u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 1, true);
            // Moves to the next index. The bound check loops while R4 < 10 as a signed compare, so
            // a miss on all ten entries reaches the R5 test with R4 = 10.
            ctx.R4 = ctx.R4 + 0x1u;
        resume_020D85F4u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 2, true);
            uint t713 = ctx.R4;
            uint t714 = 0xAu;
            uint t715 = t713 - t714;
            ctx.N = (int)(t715) < 0;
            ctx.V = ((int)((t713 ^ t714) & (t713 ^ t715)) < 0) ? true : false;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D859Au, true);
                goto resume_020D859Au;
            }
        resume_020D85F8u:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 2, true);
            // Reached after a match or after a full miss. R5 = 0 leads to a call to FUN_020C9E84
            // with R0 = 0, R1 = 0x1F and R2 = 0, and any other value goes to the epilogue.
            uint t716 = ctx.R5;
            uint t717 = 0x0u;
            uint t718 = t716 - t717;
            ctx.Z = t718 == 0;
            ctx.C = (t716 >= t717) ? true : false;
            ctx.V = ((int)((t716 ^ t717) & (t716 ^ t718)) < 0) ? true : false;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D8606u, true);
                goto resume_020D8606u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D85E0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8600u, 3, true);
            ctx.R0 = 0x0u;
            ctx.R1 = 0x1Fu;
            uint t719 = 0x0u;
            ctx.N = (int)(t719) < 0;
            ctx.Z = t719 == 0;
            ctx.R2 = t719;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9E84u, true);
            ctx.R14 = 0x020D8607u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D8606u);
            Funcs.FUN_020C9E84(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D8606u)) return;
            }
        resume_020D8606u:;
            uint t723;
            do
            {
                // The epilogue stores the low halfword of ~0, which is 0xFFFF, at 0x0227E180
                // (taken from the literal at 0x020D8614). It then pops R4, R5, R6 and the return
                // address.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8600u, 5, true);
                ctx.R1 = 0x0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D8614u);
                ctx.R0 = 0x0227E180u;
                uint t720 = ~ctx.R1;
                ctx.N = (int)(t720) < 0;
                ctx.Z = t720 == 0;
                ctx.R1 = t720;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                uint t721 = ctx.R13;
                uint t722 = t721;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t722);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t722 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(t722 + 8);
                t723 = NTRModern.ARM9.Memory.Read32(t722 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t722, 4, false);
                ctx.R13 = t721 + 0x10u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t723, (t723 & 1) != 0);
                // A return address equal to the entry LR is an ordinary return. An address naming
                // a label here resumes at that label, and 0x020D8606 reruns this epilogue.
                if ((t723 & ~1u) == origThumbBit) break;
                switch (t723 & ~1u) { case 0x020D859Au: goto resume_020D859Au; case 0x020D85AAu: goto resume_020D85AAu; case 0x020D85BCu: goto resume_020D85BCu; case 0x020D85CCu: goto resume_020D85CCu; case 0x020D85D2u: goto resume_020D85D2u; case 0x020D85D4u: goto resume_020D85D4u; case 0x020D85F2u: goto resume_020D85F2u; case 0x020D85F4u: goto resume_020D85F4u; case 0x020D85F8u: goto resume_020D85F8u; case 0x020D8606u: continue; default: break; }
                // Any other address from 0x020D858A up to 0x020D8617 is an error. Addresses
                // outside that range go through IndirectJump and then TailJump with the saved R14.
                if (((t723 & ~1u) - 0x020D858Au) < 0x8Eu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D8588", 0x020D860Eu, t723);
                uint t724 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, t723); LibRecomp.ARM9.Recomp.TailJump(ctx, t724, origThumbBit);
                break;
            } while (true);
            // As in FUN_020D8564, the CPSR Thumb bit follows bit 0 of the popped address, and the
            // other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t723 & 0x1u) << 5), 0xFF);
        }
    }
}
