/*
 * These six ARM9 routines run against a shared RecompContext register file, with guest memory
 * reached through NTRModern.ARM9.Memory and a cycle counter in NTRModern.ARM9.Scheduler. Each one
 * pushes R4 and R14 onto the guest stack at R13, along with R3 and R5 in the first two. It then
 * makes one guest call with R14 set to a Thumb return address, pops the frame and hands back an
 * entry argument in R0. FUN_02075188 and FUN_020751A4 wrap FUN_02044A64, passing it a fixed
 * address, a halfword read from the first argument and the other two arguments. FUN_020751C0 and
 * FUN_02075200 store R1 into an object, hand an inner address to FUN_0202DFB8 and fill ten
 * halfwords with 0xFFFF. FUN_020751EC and FUN_0207522C hand the same inner addresses, 0x11C and
 * 0x2AC, to FUN_0202E040. Each routine can be entered part way through by way of the
 * pending-resume calls, which skip the steps before the recorded call site.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R3, R4, R5 and R14 in a 16-byte frame and calls FUN_02044A64 with R0=0x021044E4,
        /// R1=the halfword at the entry R0, R2=the entry R1 and R3=the entry R2. It returns the
        /// entry R1 in R0. Example: if the entry R0 points at a halfword 7, the callee sees R1=7.
        /// </summary>
        public static void FUN_02075188(RecompContext ctx)
        {
            // The entry is noted before the resume check, so it is noted on a resumed entry as
            // well.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02075188);
            // This is the caller's return address with the Thumb bit cleared. The return path
            // compares the popped return address against it to tell a plain return from a jump
            // elsewhere.
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // If a resume is pending at the call site 0x0207519A, the frame push and the call are
            // skipped and execution goes straight to the return block. That block reads R4 and
            // R13, so both must already hold their values from that point.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0207519Au))
            {
                // The first block's fetch cost is charged before any memory write, and any events
                // that have come due run before the frame is pushed.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075180, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075188);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075188);
                }
                uint sp_entry = ctx.R13;
                // The frame sits 16 bytes below the entry SP, with R3 at +0, R4 at +4, R5 at +8
                // and R14 at +0xC. The return path reads it back in this same layout. R13 is
                // lowered only after the four stores.
                uint sp_frame = sp_entry - 0x10u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0xC, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 4, true);
                ctx.R13 = sp_entry - 0x10u;
                // R4 and R5 were saved above so they can hold the first two arguments across the
                // call. R5 keeps the pointer and R4 keeps the second argument, which becomes the
                // return value.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // R1 is overwritten with the halfword at the entry R0 only after R0 has been
                // copied to R5, and R3 takes the third argument.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
                ctx.R3 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020751A0);
                ctx.R0 = 0x021044E4u;
                // Adding the immediate 0 copies R4 into R2 and sets flags. N and Z follow the
                // value, while C and V always come out false because the sum equals the source.
                // For R4=0x80000000 this gives N=1, Z=0, C=0, V=0.
                uint r2_src = ctx.R4;
                uint r2_imm = 0x0;
                uint r2_sum = r2_src + r2_imm;
                ctx.N = (int)r2_sum < 0;
                ctx.Z = r2_sum == 0;
                ctx.C = (r2_sum < r2_src);
                ctx.V = ((int)((r2_src ^ r2_sum) & (r2_imm ^ r2_sum)) < 0);
                ctx.R2 = r2_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02044A64, true);
                // The return address is the call site 0x0207519A with bit 0 set, which marks Thumb
                // state for the callee's return.
                ctx.R14 = 0x0207519Bu;
                // The push and pop bracket the call with the same site address that
                // TakePendingResume and TryResumeAt use for this routine. Each push is matched by
                // the pop right after the call.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0207519A);
                Funcs.FUN_02044A64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // The routine returns at once only when unwinding is under way and
                // TryResumeAt(0x0207519A) fails. In that case the guest frame is left on the
                // stack, and R13 still points at it.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207519A))
                {
                    return;
                }
            }
            // This is the cost of the two-instruction return block. The block is reached either by
            // falling through after the call or directly on resume.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075180, 2, true);
            // R0 becomes the second argument kept in R4, so that argument is the routine's result.
            // The flag effect is the same as for the copy into R2 above.
            uint r0_src = ctx.R4;
            uint r0_imm = 0x0;
            uint r0_sum = r0_src + r0_imm;
            ctx.N = (int)r0_sum < 0;
            ctx.Z = r0_sum == 0;
            ctx.C = (r0_sum < r0_src);
            ctx.V = ((int)((r0_src ^ r0_sum) & (r0_imm ^ r0_sum)) < 0);
            ctx.R0 = r0_sum;
            // The 16-byte frame is popped: R3, R4 and R5 get the caller's values back, and the
            // saved R14 becomes ret_addr. R13 returns to its entry value.
            uint sp_saved = ctx.R13;
            uint sp_restore = sp_saved;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_restore);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_restore + 0x8);
            uint ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0xC);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 4, false);
            ctx.R13 = sp_saved + 0x10u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
            // Returning to the caller's own R14 is the plain case. Any other address either lands
            // back inside this routine, which throws, or goes elsewhere through IndirectJump and
            // then TailJump.
            if (((ret_addr & ~1u) != r14save))
            {
                // The unsigned subtraction makes this a single range test, because addresses below
                // 0x0207518A wrap to large values. Only 0x0207518A through 0x020751A3 throw.
                // Example: 0x02075190 gives 6 < 0x1A and throws, while 0x02075180 wraps and goes
                // on to the indirect jump.
                if ((ret_addr & ~1u) - 0x0207518A < 0x1A)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075188", 0x0207519C, ret_addr);
                }
                // R14 is read before IndirectJump is given ctx, so tailTarget holds R14 as it
                // stood after the callee returned.
                uint tailTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                // Both jump calls return here, and execution then falls through to the CPSR write
                // below, just as a plain return does.
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
            }
            // Bit 5, the Thumb state bit, is taken from bit 0 of the return address. Every other
            // CPSR bit is kept.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// This has the same shape as FUN_02075188, with call site 0x020751B6 and the fixed first
        /// argument 0x02104502. It calls FUN_02044A64(0x02104502, halfword at R0, R1, R2) and
        /// returns the entry R1 in R0.
        /// </summary>
        public static void FUN_020751A4(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020751A4);
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // A pending resume at 0x020751B6 skips the push and the call, just as in FUN_02075188.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020751B6u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751A0, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020751A4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020751A4);
                }
                // The frame layout is again R3, R4, R5, R14 at +0, +4, +8 and +0xC below the entry
                // SP.
                uint sp_entry = ctx.R13;
                uint sp_frame = sp_entry - 0x10u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0xC, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 4, true);
                ctx.R13 = sp_entry - 0x10u;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // The halfword load uses R5, the saved first argument, before R3 takes the third
                // argument.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
                ctx.R3 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020751BC);
                ctx.R0 = 0x02104502u;
                // This is the flag-setting copy of R4 into R2, with C and V always false.
                uint r2_src = ctx.R4;
                uint r2_imm = 0x0;
                uint r2_sum = r2_src + r2_imm;
                ctx.N = (int)r2_sum < 0;
                ctx.Z = r2_sum == 0;
                ctx.C = (r2_sum < r2_src);
                ctx.V = ((int)((r2_src ^ r2_sum) & (r2_imm ^ r2_sum)) < 0);
                ctx.R2 = r2_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02044A64, true);
                // Bit 0 set on 0x020751B6 marks the Thumb return into this routine.
                ctx.R14 = 0x020751B7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020751B6);
                Funcs.FUN_02044A64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // On a failed resume the frame is left pushed and control goes back up the host
                // stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020751B6))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751A0, 2, true);
            uint r0_src = ctx.R4;
            uint r0_imm = 0x0;
            uint r0_sum = r0_src + r0_imm;
            ctx.N = (int)r0_sum < 0;
            ctx.Z = r0_sum == 0;
            ctx.C = (r0_sum < r0_src);
            ctx.V = ((int)((r0_src ^ r0_sum) & (r0_imm ^ r0_sum)) < 0);
            // R0 becomes the entry R1 kept in R4.
            ctx.R0 = r0_sum;
            uint sp_saved = ctx.R13;
            uint sp_restore = sp_saved;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_restore);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_restore + 0x8);
            // The saved R14 at +0xC is the address this routine returns through.
            uint ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0xC);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 4, false);
            ctx.R13 = sp_saved + 0x10u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
            if (((ret_addr & ~1u) != r14save))
            {
                // Only 0x020751A6 through 0x020751BF throw, since 0x020751A6 + 0x1A = 0x020751C0
                // and lower addresses wrap past 0x1A.
                if ((ret_addr & ~1u) - 0x020751A6 < 0x1A)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020751A4", 0x020751B8, ret_addr);
                }
                // tailTarget is captured before IndirectJump may change ctx.R14.
                uint tailTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// Stores R1 at R0+0x118, passes R0+0x11C to FUN_0202DFB8, then writes 0xFFFF to ten
        /// halfwords at R0+0, R0+0x1C up to R0+0xFC. It returns the entry R0 unchanged, and only R4
        /// and R14 are saved, in an 8-byte frame.
        /// </summary>
        public static void FUN_020751C0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020751C0);
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // resumeStage picks the entry point. At 0 everything runs, at 1 execution resumes
            // after the call at 0x020751D2, and at 2 it resumes at the loop head 0x020751D8,
            // skipping the loop setup. Stage 2 therefore relies on R0, R2 and R3 already holding
            // the stride, the fill value and the index.
            int resumeStage = 0;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020751D2u))
                {
                    resumeStage = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020751D8u))
                {
                    resumeStage = 2;
                }
            }
            if (resumeStage == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751C0, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020751C0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020751C0);
                }
                uint sp_entry = ctx.R13;
                // The 8-byte frame holds R4 at +0 and R14 at +4, and the return path reads it back
                // in that layout.
                uint sp_frame = sp_entry - 0x8u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 2, true);
                ctx.R13 = sp_entry - 0x8u;
                ctx.R4 = ctx.R0;
                // 0x46 << 2 = 0x118, so R1 is stored at R4+0x118. R0 then moves four bytes on, to
                // 0x11C.
                ctx.R0 = 0x46;
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                ctx.R0 = ctx.R0 + 0x4u;
                // R0 = R4 + 0x11C is the only argument FUN_0202DFB8 receives. C is set only if
                // that address wraps past 0xFFFFFFFF.
                uint r0_base = ctx.R4;
                uint r0_offset = ctx.R0;
                uint r0_sum = r0_base + r0_offset;
                ctx.N = (int)r0_sum < 0;
                ctx.Z = r0_sum == 0;
                ctx.C = (r0_sum < r0_base);
                ctx.V = ((int)((r0_base ^ r0_sum) & (r0_offset ^ r0_sum)) < 0);
                ctx.R0 = r0_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DFB8, true);
                ctx.R14 = 0x020751D3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020751D2);
                Funcs.FUN_0202DFB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // As in the other routines, a failed resume during unwinding leaves the frame
                // pushed.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020751D2))
                {
                    return;
                }
            }
            // Stages 0 and 1 both set up the loop, and stage 2 enters it with the registers as
            // found.
            if (resumeStage < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751C0, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020751E8);
                // In the loop state, R2 is the fill value 0xFFFF, R3 is the index starting at 0,
                // and R0 is the 0x1C-byte stride. Loading the stride into R0 discards the value
                // FUN_0202DFB8 returned.
                ctx.R2 = 65535;
                ctx.R3 = 0x0;
                ctx.R0 = 0x1C;
            }
            uint ret_addr;
            // The loop stands for the block at 0x020751D8. Each pass writes one halfword, and the
            // last pass goes on to the return path inside the loop body.
            while (true)
            {
                // Each pass charges the loop's fetch cost and checks for due events before its
                // write, so events are checked once per halfword written.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751C0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751E0, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020751D8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020751D8);
                }
                // The offset is the stride times the index before the increment. Index 0 writes at
                // R4+0 and index 9 at R4 + 9*0x1C = R4+0xFC. The cast keeps the low 16 bits of R2,
                // so 0xFFFF is stored.
                ctx.R1 = ctx.R3;
                uint r1_mul = ctx.R0 * ctx.R1;
                ctx.R1 = r1_mul;
                ctx.R3 = ctx.R3 + 0x1u;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
                // This compares the new index with 10 as signed values. N != V means less than, so
                // the loop runs for indices 0 through 9 and stops once R3 reaches 10, after ten
                // writes. Only N and V are updated by this compare.
                uint cmp_lhs = ctx.R3;
                uint cmp_rhs = 0xA;
                uint cmp_diff = cmp_lhs - cmp_rhs;
                ctx.N = (int)cmp_diff < 0;
                ctx.V = ((int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_diff)) < 0);
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020751D8, true);
                    continue;
                }
                // This charges the return block once the tenth halfword has been written.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751E0, 2, true);
                // R0 returns the object pointer held in R4, with C and V false as for the other
                // flag-setting copies.
                uint r0_src = ctx.R4;
                uint r0_imm = 0x0;
                uint r0_result = r0_src + r0_imm;
                ctx.N = (int)r0_result < 0;
                ctx.Z = r0_result == 0;
                ctx.C = (r0_result < r0_src);
                ctx.V = ((int)((r0_src ^ r0_result) & (r0_imm ^ r0_result)) < 0);
                ctx.R0 = r0_result;
                // The 8-byte frame is popped: R4 from +0 and the return address from +4, after
                // which R13 goes back to its entry value.
                uint sp_saved = ctx.R13;
                uint sp_restore = sp_saved;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore);
                ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 2, false);
                ctx.R13 = sp_saved + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
                if (((ret_addr & ~1u) != r14save))
                {
                    // A return address equal to the loop head runs the loop block again in place
                    // instead of jumping, with the frame already popped and R3 as the last pass
                    // left it.
                    if ((ret_addr & ~1u) == 0x020751D8)
                    {
                        continue;
                    }
                    // Any other address from 0x020751C2 through 0x020751EB throws, since
                    // 0x020751C2 + 0x2A = 0x020751EC.
                    if ((ret_addr & ~1u) - 0x020751C2 < 0x2A)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020751C0", 0x020751E6, ret_addr);
                    }
                    uint tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
                }
                // Both the plain return and the tail-jump path leave the loop here, with ret_addr
                // set for the CPSR write.
                break;
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// Saves R4 and R14, passes R0+0x11C to FUN_0202E040 and returns the entry R0. 0x11C is the
        /// same offset that FUN_020751C0 hands to FUN_0202DFB8.
        /// </summary>
        public static void FUN_020751EC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020751EC);
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // A pending resume at 0x020751FA skips straight to the return block.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020751FAu))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751E0, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020751EC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020751EC);
                }
                uint sp_entry = ctx.R13;
                uint sp_frame = sp_entry - 0x8u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 2, true);
                ctx.R13 = sp_entry - 0x8u;
                ctx.R4 = ctx.R0;
                // 0x47 << 2 = 0x11C, so unlike FUN_020751C0 nothing is stored at 0x118 first.
                ctx.R0 = 0x47;
                ctx.R0 = ctx.R0 << 2;
                // R0 = R4 + 0x11C is the only argument FUN_0202E040 receives, and C is set only on
                // a wrap past 0xFFFFFFFF.
                uint r0_base = ctx.R4;
                uint r0_offset = ctx.R0;
                uint r0_sum = r0_base + r0_offset;
                ctx.N = (int)r0_sum < 0;
                ctx.Z = r0_sum == 0;
                ctx.C = (r0_sum < r0_base);
                ctx.V = ((int)((r0_base ^ r0_sum) & (r0_offset ^ r0_sum)) < 0);
                ctx.R0 = r0_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040, true);
                // The return address is 0x020751FA with the Thumb bit set.
                ctx.R14 = 0x020751FBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020751FA);
                Funcs.FUN_0202E040(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020751FA))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020751E0, 2, true);
            // R0 becomes the entry R0 kept in R4, so the value FUN_0202E040 returned is discarded.
            uint r0_src = ctx.R4;
            uint r0_imm = 0x0;
            uint r0_result = r0_src + r0_imm;
            ctx.N = (int)r0_result < 0;
            ctx.Z = r0_result == 0;
            ctx.C = (r0_result < r0_src);
            ctx.V = ((int)((r0_src ^ r0_result) & (r0_imm ^ r0_result)) < 0);
            ctx.R0 = r0_result;
            uint sp_saved = ctx.R13;
            uint sp_restore = sp_saved;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore);
            uint ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 2, false);
            ctx.R13 = sp_saved + 0x8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
            if (((ret_addr & ~1u) != r14save))
            {
                // Only 0x020751EE through 0x020751FD throw, since 0x020751EE + 0x10 = 0x020751FE.
                if ((ret_addr & ~1u) - 0x020751EE < 0x10)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020751EC", 0x020751FC, ret_addr);
                }
                uint tailTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// This has the same shape as FUN_020751C0 with larger offsets. R1 goes to R0+0x2A8 (0xAA
        /// &lt;&lt; 2), R0+0x2AC goes to FUN_0202DFB8, and the ten 0xFFFF halfwords are 0x44 bytes
        /// apart, from R0+0 to R0+0x264.
        /// </summary>
        public static void FUN_02075200(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02075200);
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // Stage 1 resumes after the call at 0x02075212, and stage 2 resumes at the loop head
            // 0x02075218 with R0, R2 and R3 taken as found.
            int resumeStage = 0;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02075212u))
                {
                    resumeStage = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02075218u))
                {
                    resumeStage = 2;
                }
            }
            if (resumeStage == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075200, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075200);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075200);
                }
                uint sp_entry = ctx.R13;
                uint sp_frame = sp_entry - 0x8u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 2, true);
                ctx.R13 = sp_entry - 0x8u;
                ctx.R4 = ctx.R0;
                // 0xAA << 2 = 0x2A8, which is where R1 is stored. R0 then moves four bytes on, to
                // 0x2AC.
                ctx.R0 = 0xaa;
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                ctx.R0 = ctx.R0 + 0x4u;
                uint r0_base = ctx.R4;
                uint r0_offset = ctx.R0;
                uint r0_sum = r0_base + r0_offset;
                ctx.N = (int)r0_sum < 0;
                ctx.Z = r0_sum == 0;
                ctx.C = (r0_sum < r0_base);
                ctx.V = ((int)((r0_base ^ r0_sum) & (r0_offset ^ r0_sum)) < 0);
                ctx.R0 = r0_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DFB8, true);
                ctx.R14 = 0x02075213u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02075212);
                Funcs.FUN_0202DFB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02075212))
                {
                    return;
                }
            }
            if (resumeStage < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075200, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075228);
                ctx.R2 = 65535;
                ctx.R3 = 0x0;
                // With a stride of 0x44, index 9 writes at R4 + 9*0x44 = R4+0x264.
                ctx.R0 = 0x44;
            }
            uint ret_addr;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075200, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075220, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02075218);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02075218);
                }
                ctx.R1 = ctx.R3;
                uint r1_mul = ctx.R0 * ctx.R1;
                ctx.R1 = r1_mul;
                ctx.R3 = ctx.R3 + 0x1u;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
                // The loop again runs for indices 0 through 9 and stops once R3 reaches 10.
                uint cmp_lhs = ctx.R3;
                uint cmp_rhs = 0xA;
                uint cmp_diff = cmp_lhs - cmp_rhs;
                ctx.N = (int)cmp_diff < 0;
                ctx.V = ((int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_diff)) < 0);
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075218, true);
                    continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075220, 2, true);
                uint r0_src = ctx.R4;
                uint r0_imm = 0x0;
                uint r0_result = r0_src + r0_imm;
                ctx.N = (int)r0_result < 0;
                ctx.Z = r0_result == 0;
                ctx.C = (r0_result < r0_src);
                ctx.V = ((int)((r0_src ^ r0_result) & (r0_imm ^ r0_result)) < 0);
                ctx.R0 = r0_result;
                uint sp_saved = ctx.R13;
                uint sp_restore = sp_saved;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore);
                ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 2, false);
                ctx.R13 = sp_saved + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
                if (((ret_addr & ~1u) != r14save))
                {
                    // Returning to the loop head 0x02075218 runs the loop block again in place.
                    if ((ret_addr & ~1u) == 0x02075218)
                    {
                        continue;
                    }
                    // Any other address from 0x02075202 through 0x0207522B throws.
                    if ((ret_addr & ~1u) - 0x02075202 < 0x2A)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075200", 0x02075226, ret_addr);
                    }
                    uint tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
                }
                break;
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// Passes R0+0x2AC (0xAB &lt;&lt; 2) to FUN_0202E040 and returns the entry R0. 0x2AC is the
        /// same offset that FUN_02075200 hands to FUN_0202DFB8.
        /// </summary>
        public static void FUN_0207522C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207522C);
            uint r14save = unchecked(ctx.R14 & 0xFFFFFFFEu);
            // A pending resume at 0x0207523A skips straight to the return block.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0207523Au))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075220, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207522C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207522C);
                }
                uint sp_entry = ctx.R13;
                uint sp_frame = sp_entry - 0x8u;
                NTRModern.ARM9.Memory.Write32(sp_frame, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_frame + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_frame, 2, true);
                ctx.R13 = sp_entry - 0x8u;
                ctx.R4 = ctx.R0;
                // 0xAB << 2 = 0x2AC.
                ctx.R0 = 0xab;
                ctx.R0 = ctx.R0 << 2;
                uint r0_base = ctx.R4;
                uint r0_offset = ctx.R0;
                uint r0_sum = r0_base + r0_offset;
                ctx.N = (int)r0_sum < 0;
                ctx.Z = r0_sum == 0;
                ctx.C = (r0_sum < r0_base);
                ctx.V = ((int)((r0_base ^ r0_sum) & (r0_offset ^ r0_sum)) < 0);
                ctx.R0 = r0_sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x0207523Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0207523A);
                Funcs.FUN_0202E040(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207523A))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075220, 2, true);
            // R0 becomes the entry R0 kept in R4.
            uint r0_src = ctx.R4;
            uint r0_imm = 0x0;
            uint r0_result = r0_src + r0_imm;
            ctx.N = (int)r0_result < 0;
            ctx.Z = r0_result == 0;
            ctx.C = (r0_result < r0_src);
            ctx.V = ((int)((r0_src ^ r0_result) & (r0_imm ^ r0_result)) < 0);
            ctx.R0 = r0_result;
            uint sp_saved = ctx.R13;
            uint sp_restore = sp_saved;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_restore);
            uint ret_addr = NTRModern.ARM9.Memory.Read32(sp_restore + 0x4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_restore, 2, false);
            ctx.R13 = sp_saved + 0x8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_addr, (ret_addr & 0x1u) != 0);
            if (((ret_addr & ~1u) != r14save))
            {
                // Only 0x0207522E through 0x0207523D throw, since 0x0207522E + 0x10 = 0x0207523E.
                if ((ret_addr & ~1u) - 0x0207522E < 0x10)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207522C", 0x0207523C, ret_addr);
                }
                uint tailTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, r14save);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((uint)(ret_addr & 0x1u) << 5), 0x000000FF);
            return;
        }
    }
}
