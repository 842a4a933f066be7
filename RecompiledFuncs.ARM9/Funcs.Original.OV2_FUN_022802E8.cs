/*
 * Runs one guest ARM9 Thumb routine that pushes R3 and the link value onto the guest stack, then
 * branches on whether R0 is zero. On zero it calls FUN_0205C264 with R0 = 0 and returns. Otherwise
 * it calls FUN_0205C264 with R0 = 1, then stores 193 at byte offset 268 of the structure whose
 * pointer is read from a fixed address. It then calls FUN_0206A638 with that pointer plus 240 and
 * R1 = 1 before returning. Each call site has a resume label so an unwinding guest can re-enter
 * just after the call, and each block charges its cycles to the scheduler.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_022802E8(RecompContext ctx)
        {
            /* 0x022802E8 */
            NoteEntry(36176616u);
            // lr_base drops the Thumb bit, so a popped return address can be compared with the
            // caller's link value whatever state it records.
            var lr_base = ctx.R14 & ~1u;
            // On re-entry after an unwind, control jumps straight to the block after the call that
            // was interrupted; each address tested here is one call's return point.
            if (HasPendingResume)
            {
                if (TakePendingResume(36176628u)) goto _2802f4;
                if (TakePendingResume(36176630u)) goto _2802f6;
                if (TakePendingResume(36176636u)) goto _2802fc;
                if (TakePendingResume(36176658u)) goto _280312;
            }
            Scheduler.Cycles += FetchCycles(36176608u, 3, true);
            NoteBlock(ctx, 36176616u);
            // Pending scheduler events run before the block's guest work once the cycle count
            // reaches the next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 36176616u); }
            uint u1_1 = ctx.R13;
            uint u1_2 = u1_1 - 8u;
            // R3 goes to the lower word and LR above it, and both pops below read them back in
            // that order.
            Memory.Write32(u1_2, ctx.R3);
            Memory.Write32(u1_2 + 4u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(u1_2, 2, true);
            ctx.R13 = u1_1 - 8u;
            uint c_1 = ctx.R0;
            uint c_2 = 0u;
            uint c_3 = c_1 - c_2;
            ctx.Z = c_3 == 0u;
            ctx.C = c_1 >= c_2;
            ctx.V = ((int)((c_1 ^ c_2) & (c_1 ^ c_3))) < 0;
            // A nonzero R0 branches to the 0x022802F6 block, while zero falls through to the R0 =
            // 0 call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(36176630u, true);
                goto _2802f6;
            }
            Scheduler.Cycles += FetchCycles(36176608u, 3, true);
            ctx.R0 = 0u;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += JumpCycles(33931876u, true);
            // The link value 0x022802F5 is the return point with bit 0 set, marking Thumb state.
            ctx.R14 = 36176629u;
            PushActiveCall(36176628u);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            // If an unwind is in progress and does not target this return point, the frame is
            // abandoned.
            if (IsUnwinding && !TryResumeAt(36176628u)) return;

        _2802f4:
            /* 0x022802F4 */
            Scheduler.Cycles += 1 + FetchCycles(36176608u, 1, true);
            uint d_1 = ctx.R13;
            uint d_2 = d_1;
            ctx.R3 = Memory.Read32(d_2);
            uint d_3 = Memory.Read32(d_2 + 4u);
            Scheduler.Cycles -= SequentialSaving(d_2, 2, false);
            ctx.R13 = d_1 + 8u;
            Scheduler.Cycles += JumpCycles(d_3, (d_3 & 1u) != 0);
            // A popped address other than the caller's link value is routed three ways: back into
            // this routine's 0x022802F6 block, a JumpError if it lands elsewhere inside 0x022802EA
            // up to 0x02280318, or otherwise an indirect jump.
            if ((d_3 & ~1u) != lr_base)
            {
                if ((d_3 & ~1u) == 36176630u) goto _2802f6;
                if ((d_3 & ~1u) - 36176618u < 46u) throw JumpError("OV2_FUN_022802E8", 36176628u, d_3);
                uint d_4 = ctx.R14;
                IndirectJump(ctx, d_3);
                TailJump(ctx, d_4, lr_base);
            }
            // CPSR bit 5 (the Thumb flag) is taken from bit 0 of the return address, so the caller
            // resumes in the state its link value records.
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20u) | ((d_3 & 1u) << 5)), 0xFF);
            return;

        _2802f6:
            /* 0x022802F6 */
            Scheduler.Cycles += FetchCycles(36176608u, 3, true);
            ctx.R0 = 1u;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += JumpCycles(33931876u, true);
            ctx.R14 = 36176637u;
            PushActiveCall(36176636u);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176636u)) return;

        _2802fc:
            /* 0x022802FC */
            Scheduler.Cycles += FetchCycles(36176608u, 2, true) + FetchCycles(36176640u, 9, true);
            Scheduler.Cycles += ReadWordCycles(36176660u);
            ctx.R1 = 35250668u;
            ctx.R0 = 193u;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R3 = 193u;
            // 193 + 75 = 268 gives the byte offset that receives the value 193.
            ctx.R0 = ctx.R0 + 75u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R3);
            // The pointer is read from memory again instead of reusing R2.
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R1 = 1u;
            uint aq_1 = ctx.R0;
            uint aq_2 = 240u;
            uint ar_1 = aq_1 + aq_2;
            ctx.N = ((int)ar_1) < 0;
            ctx.Z = ar_1 == 0u;
            // C is the unsigned carry of the add; for example, R0 = 0xFFFFFF20 plus 240 wraps to
            // 0x10 and sets C.
            ctx.C = ar_1 < aq_1;
            ctx.V = ((int)((aq_1 ^ ar_1) & (aq_2 ^ ar_1))) < 0;
            ctx.R0 = ar_1;
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 36176659u;
            PushActiveCall(36176658u);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176658u)) return;

        _280312:
            /* 0x02280312 */
            Scheduler.Cycles += 1 + FetchCycles(36176640u, 1, true);
            // The same pop-and-return sequence as at 0x022802F4, reached only on the nonzero path.
            uint e_1 = ctx.R13;
            uint e_2 = e_1;
            ctx.R3 = Memory.Read32(e_2);
            uint e_3 = Memory.Read32(e_2 + 4u);
            Scheduler.Cycles -= SequentialSaving(e_2, 2, false);
            ctx.R13 = e_1 + 8u;
            Scheduler.Cycles += JumpCycles(e_3, (e_3 & 1u) != 0);
            if ((e_3 & ~1u) != lr_base)
            {
                if ((e_3 & ~1u) == 36176630u) goto _2802f6;
                if ((e_3 & ~1u) - 36176618u < 46u) throw JumpError("OV2_FUN_022802E8", 36176658u, e_3);
                uint e_4 = ctx.R14;
                IndirectJump(ctx, e_3);
                TailJump(ctx, e_4, lr_base);
            }
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~0x20u) | ((e_3 & 1u) << 5)), 0xFF);
        }
    }
}
