/*
 * Six guest routines share one shape. Each pushes R4 and the link register to the emulated stack,
 * keeps its R0 argument in R4, calls FUN_0202E040 with that value plus 4, then calls FUN_0205799C
 * with the kept value, and returns the kept value in R0. They differ only in their addresses and
 * in how instruction fetch cycles are split across 32-byte-aligned blocks. All state lives in the
 * shared RecompContext registers and flags, in guest memory and in the scheduler cycle counter. A
 * pending resume lets a method skip the steps it already ran before an unwind, so the three stages
 * must stay in this order.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x02056FA0
        public static void FUN_02056FA0(RecompContext ctx)
        {
            // This is recorded before the resume check, so entry is noted on a fresh call and on a
            // resumed one alike.
            NoteEntry(0x02056FA0);

            // Bit 0 of the caller's return address only marks Thumb state, so it is cleared here
            // for comparison with the popped return address on exit.
            uint _lr = ctx.R14 & ~1u;

            // Stage 0 runs everything, stage 1 starts after the first call returns, and stage 2
            // starts at the epilogue. A pending resume at 0x02056FAA or 0x02056FB0, the two call
            // return points, picks stage 1 or 2, and at most one of them is taken.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02056FAA)) resumeStage = 1;
                else if (TakePendingResume(0x02056FB0)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // The five halfword instructions from 0x02056FA0 to 0x02056FA9 all lie in the
                // 32-byte block starting at 0x02056FA0, so one FetchCycles call with a count of 5
                // covers them.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FA0, 5, true);
                NoteBlock(ctx, 0x02056FA0);
                // Pending scheduler events are serviced only here, once per fresh entry, before
                // any guest memory is touched.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02056FA0);
                uint sp = ctx.R13;
                // The push of {R4, LR} puts R4 in the lower word at sp-8 and the return address at
                // sp-4. R13 is lowered only after both writes, and the epilogue reads the words
                // back in the same order.
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                // R4 keeps the incoming R0 across both calls, because the epilogue returns it in
                // R0.
                ctx.R4 = ctx.R0;
                // The flags follow an ADDS. For R0 = 0xFFFFFFFE the result is 0x00000002 with C =
                // 1 (2 is below the first operand) and N = Z = V = 0. For 0x7FFFFFFE the result is
                // 0x80000002 with N = 1 and V = 1, since both operands were non-negative but the
                // result's sign bit is set.
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                // The return point 0x02056FAA is stored with bit 0 set, so a return through R14
                // stays in Thumb state.
                ctx.R14 = 0x02056FAB;
                // PushActiveCall and PopActiveCall bracket the call with the return point without
                // bit 0, which is the same address that TakePendingResume and TryResumeAt match
                // against.
                PushActiveCall(0x02056FAA);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                // If the callee left an unwind in progress, this method continues only when
                // TryResumeAt accepts 0x02056FAA. Otherwise it returns at once, with its frame
                // still on the guest stack and R4 not restored.
                if (IsUnwinding && !TryResumeAt(0x02056FAA))
                    return;
            }
            // This stage runs on a fresh call and on a stage 1 resume. On resume the push is not
            // repeated, so R4 and R13 must already hold what stage 0 set up.
            if (resumeStage <= 1)
            {
                // The three instructions from 0x02056FAA to 0x02056FAF are all in the block at
                // 0x02056FA0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FA0, 3, true);
                // Adding 0 copies R4 to R0 and sets N and Z from its value. C and V always come
                // out clear, because the sum never drops below the first operand and never changes
                // sign.
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02056FB1;
                PushActiveCall(0x02056FB0);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FB0))
                    return;
            }
            // The extra cycle is charged on top of the two remaining instructions at 0x02056FB0
            // and 0x02056FB2.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02056FA0, 2, true);
            // R0 is reloaded from R4, so the value returned is the R0 received on entry, whatever
            // FUN_0205799C left in R0.
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            // The pop mirrors the push: R4 comes from R13 and the return target from R13+4, then
            // R13 rises by 8, back to its value at entry.
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            // JumpCycles is charged for the popped target, and its bit 0 is passed as the Thumb
            // flag.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A normal return pops the same address the caller passed in R14, ignoring bit 0, and
            // skips this block.
            if ((target & ~1u) != _lr)
            {
                // The unsigned subtraction tests 0x02056FA2 <= target < 0x02056FB4, which is this
                // routine's own code past its first instruction. For example, 0x02056FA9 masks to
                // 0x02056FA8, gives 6 and throws, while any target below 0x02056FA2 wraps to a
                // huge value and passes.
                if ((target & ~1u) - 0x02056FA2u < 18u)
                    throw JumpError("FUN_02056FA0", 0x02056FB2, target);
                // R14 is read before IndirectJump because that call runs guest code on ctx, which
                // may change it.
                uint returnLr = ctx.R14;
                // Any other target is run through IndirectJump, and then TailJump receives the R14
                // saved above and the caller's masked return address. If TailJump returns, the
                // CPSR write below still runs with the popped target.
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            // Bit 5 is the Thumb state bit. It is rewritten from bit 0 of the return address, and
            // the other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }

        // Address: 0x02056FB4
        public static void FUN_02056FB4(RecompContext ctx)
        {
            NoteEntry(0x02056FB4);

            uint _lr = ctx.R14 & ~1u;

            // These are the same stages as above, keyed to this method's return points 0x02056FBE
            // and 0x02056FC4.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02056FBE)) resumeStage = 1;
                else if (TakePendingResume(0x02056FC4)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // The routine starts at 0x02056FB4, but its first five instructions, up to
                // 0x02056FBD, are still in the block at 0x02056FA0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FA0, 5, true);
                NoteBlock(ctx, 0x02056FB4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02056FB4);
                uint sp = ctx.R13;
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02056FBF;
                PushActiveCall(0x02056FBE);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FBE))
                    return;
            }
            if (resumeStage <= 1)
            {
                // The three instructions at 0x02056FBE, 0x02056FC0 and 0x02056FC2 straddle a
                // 32-byte boundary. One is charged to the block at 0x02056FA0 and two to the block
                // at 0x02056FC0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FA0, 1, true) + CPUTiming.FetchCycles(0x02056FC0, 2, true);
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02056FC5;
                PushActiveCall(0x02056FC4);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FC4))
                    return;
            }
            // The epilogue at 0x02056FC4 and 0x02056FC6 lies wholly in the block at 0x02056FC0 and
            // gets the same single extra cycle.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02056FC0, 2, true);
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != _lr)
            {
                // The tested range runs from 0x02056FB6 up to but not including 0x02056FC8. That
                // covers the bytes after this routine's first instruction up to the next routine's
                // entry.
                if ((target & ~1u) - 0x02056FB6u < 18u)
                    throw JumpError("FUN_02056FB4", 0x02056FC6, target);
                uint returnLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            // This line is reached both after a normal return and after TailJump returns. Bit 5 of
            // the CPSR always comes from bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }

        // Address: 0x02056FC8
        public static void FUN_02056FC8(RecompContext ctx)
        {
            NoteEntry(0x02056FC8);

            uint _lr = ctx.R14 & ~1u;

            // Stage 1 resumes after the call returning to 0x02056FD2, and stage 2 after the one
            // returning to 0x02056FD8.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02056FD2)) resumeStage = 1;
                else if (TakePendingResume(0x02056FD8)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // All of 0x02056FC8 to 0x02056FD1 falls in the block at 0x02056FC0, so the count
                // is 5 against that base.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FC0, 5, true);
                NoteBlock(ctx, 0x02056FC8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02056FC8);
                uint sp = ctx.R13;
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02056FD3;
                PushActiveCall(0x02056FD2);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FD2))
                    return;
            }
            if (resumeStage <= 1)
            {
                // These three instructions are still in the 0x02056FC0 block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FC0, 3, true);
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02056FD9;
                PushActiveCall(0x02056FD8);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FD8))
                    return;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02056FC0, 2, true);
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != _lr)
            {
                // This throws for masked targets from 0x02056FCA through 0x02056FDB. The entry
                // 0x02056FC8 itself is outside the range and goes to IndirectJump.
                if ((target & ~1u) - 0x02056FCAu < 18u)
                    throw JumpError("FUN_02056FC8", 0x02056FDA, target);
                uint returnLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }

        // Address: 0x02056FDC
        public static void FUN_02056FDC(RecompContext ctx)
        {
            NoteEntry(0x02056FDC);

            uint _lr = ctx.R14 & ~1u;

            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02056FE6)) resumeStage = 1;
                else if (TakePendingResume(0x02056FEC)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // The entry instructions at 0x02056FDC and 0x02056FDE fall in the block at
                // 0x02056FC0. The next three, from 0x02056FE0 to 0x02056FE5, fall in the block at
                // 0x02056FE0, which gives counts of 2 and 3.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FC0, 2, true) + CPUTiming.FetchCycles(0x02056FE0, 3, true);
                NoteBlock(ctx, 0x02056FDC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02056FDC);
                uint sp = ctx.R13;
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02056FE7;
                PushActiveCall(0x02056FE6);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FE6))
                    return;
            }
            if (resumeStage <= 1)
            {
                // Both stages after the first call run entirely in the block at 0x02056FE0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FE0, 3, true);
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02056FED;
                PushActiveCall(0x02056FEC);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FEC))
                    return;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02056FE0, 2, true);
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != _lr)
            {
                // Unsigned wraparound lets one comparison cover both bounds. A masked target of
                // 0x02056FDE gives 0 and throws, while 0x02056FF0 gives 18 and does not.
                if ((target & ~1u) - 0x02056FDEu < 18u)
                    throw JumpError("FUN_02056FDC", 0x02056FEE, target);
                uint returnLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }

        // Address: 0x02056FF0
        public static void FUN_02056FF0(RecompContext ctx)
        {
            NoteEntry(0x02056FF0);

            uint _lr = ctx.R14 & ~1u;

            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02056FFA)) resumeStage = 1;
                else if (TakePendingResume(0x02057000)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // The entry and first-call setup, 0x02056FF0 to 0x02056FF9, lie in the block at
                // 0x02056FE0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FE0, 5, true);
                NoteBlock(ctx, 0x02056FF0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02056FF0);
                uint sp = ctx.R13;
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02056FFB;
                PushActiveCall(0x02056FFA);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02056FFA))
                    return;
            }
            if (resumeStage <= 1)
            {
                // The instructions from 0x02056FFA to 0x02056FFF stay in that block, and the
                // return point 0x02057000 after FUN_0205799C begins the next block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02056FE0, 3, true);
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02057001;
                PushActiveCall(0x02057000);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02057000))
                    return;
            }
            // Unlike the earlier stages of this method, the epilogue at 0x02057000 and 0x02057002
            // is charged against the block at 0x02057000.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057000, 2, true);
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != _lr)
            {
                // JumpError reports 0x02057002, the last epilogue instruction, along with the
                // target that fell inside the routine.
                if ((target & ~1u) - 0x02056FF2u < 18u)
                    throw JumpError("FUN_02056FF0", 0x02057002, target);
                uint returnLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }

        // Address: 0x02057004
        public static void FUN_02057004(RecompContext ctx)
        {
            NoteEntry(0x02057004);

            uint _lr = ctx.R14 & ~1u;

            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0205700E)) resumeStage = 1;
                else if (TakePendingResume(0x02057014)) resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                // Every instruction of this routine lies in the block at 0x02057000, so no count
                // is split.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057000, 5, true);
                NoteBlock(ctx, 0x02057004);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02057004);
                uint sp = ctx.R13;
                uint pushAddr = sp - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                uint add_op1 = ctx.R4; uint add_op2 = 4u; uint add_res = add_op1 + add_op2; ctx.N = (int)add_res < 0; ctx.Z = add_res == 0; ctx.C = add_res < add_op1; ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R0 = add_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x0205700F;
                PushActiveCall(0x0205700E);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                // If the unwind is not accepted at 0x0205700E, FUN_0205799C is never called, and
                // the caller sees R0 as FUN_0202E040 left it.
                if (IsUnwinding && !TryResumeAt(0x0205700E))
                    return;
            }
            if (resumeStage <= 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057000, 3, true);
                uint mov_op1 = ctx.R4; uint mov_op2 = 0u; uint mov_res = mov_op1 + mov_op2; ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0; ctx.C = mov_res < mov_op1; ctx.V = (int)((mov_op1 ^ mov_res) & (mov_op2 ^ mov_res)) < 0;
                ctx.R0 = mov_res;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02057015;
                PushActiveCall(0x02057014);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02057014))
                    return;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057000, 2, true);
            // After the return, the flags reflect R4 alone, with C and V clear.
            uint ret_op1 = ctx.R4; uint ret_op2 = 0u; uint ret_res = ret_op1 + ret_op2; ctx.N = (int)ret_res < 0; ctx.Z = ret_res == 0; ctx.C = ret_res < ret_op1; ctx.V = (int)((ret_op1 ^ ret_res) & (ret_op2 ^ ret_res)) < 0;
            ctx.R0 = ret_res;
            uint popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr);
            uint target = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != _lr)
            {
                // This throws for masked targets from 0x02057006 through 0x02057017.
                if ((target & ~1u) - 0x02057006u < 18u)
                    throw JumpError("FUN_02057004", 0x02057016, target);
                uint returnLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnLr, _lr);
            }
            // For an odd popped target such as 0x0205700F, (1 << 5) = 0x20 is ORed in. For an even
            // one, bit 5 ends up clear.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }
    }
}
