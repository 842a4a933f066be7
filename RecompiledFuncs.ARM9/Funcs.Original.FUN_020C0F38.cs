/*
 * Saves R3–R6 and the return address, reserves a 12-byte stack buffer, and calls FUN_02019D10 with
 * R0 pointing at that buffer and R1 = 12. It then copies the words at the entry R1 and R1+4 into
 * the buffer's first and third words. Next it calls FUN_020BF1B8 with the entry R0, the buffer and
 * R2 = 0, then restores the registers and returns. Each call is wrapped in
 * PushActiveCall/PopActiveCall and followed by a labelled resume point, so a pending resume
 * re-enters just after that call rather than at the top. Cycles are charged per fetched block, and
 * events are serviced once Cycles reaches NextEvent.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C0F38(RecompContext ctx)
        {
            NoteEntry(0x020C0F38);
            // Return address with the Thumb bit cleared; the popped address is compared against it
            // to choose between a plain return and an indirect jump.
            uint __ret = ctx.R14 & ~0x01U;
            if (HasPendingResume)
            {
                // Jumping to a resume label skips the prologue, so R13, R4, R5 and R6 must already
                // hold the values they had before the resumed call.
                if (TakePendingResume(0x020C0F4A)) goto __l0_020C0F4A;
                if (TakePendingResume(0x020C0F5C)) goto __l0_020C0F5C;
            }
            Cycles += FetchCycles(0x020C0F20, 4, true) + FetchCycles(0x020C0F40, 5, true);
            NoteBlock(ctx, 0x020C0F38);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C0F38);
            // Five words go below R13 in ascending register order, with the entry LR at the
            // highest address; the epilogue reads them back from the same layout.
            uint __t8cd02 = ctx.R13;
            uint __t5cb05 = __t8cd02 - 20U;
            Memory.Write32(__t5cb05, ctx.R3);
            Memory.Write32(__t5cb05 + 4, ctx.R4);
            Memory.Write32(__t5cb05 + 8, ctx.R5);
            Memory.Write32(__t5cb05 + 12, ctx.R6);
            Memory.Write32(__t5cb05 + 16, ctx.R14);
            Cycles -= SequentialSaving(__t5cb05, 5, true);
            ctx.R13 = __t8cd02 - 20U;
            // These extra 12 bytes are the local buffer; its address is kept in R6 and passed to
            // both callees.
            ctx.R13 = ctx.R13 - (uint)((0xC));
            ctx.R6 = ctx.R13;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            uint __tbb06 = ctx.R6;
            uint __tde07 = 0;
            uint __td469 = __tbb06 + __tde07;
            // Adding zero only sets C and V the way a flag-setting move would; R0 simply receives
            // R6.
            ctx.C = __td469 < __tbb06;
            ctx.V = ((((__tbb06 ^ __td469) & (__tde07 ^ __td469))) & 0x80000000U) != 0;
            ctx.R0 = __td469;
            uint __t8e008 = 0xC;
            ctx.N = ((int)__t8e008) < 0;
            ctx.Z = __t8e008 == 0;
            ctx.R1 = __t8e008;
            Cycles += JumpCycles(0x02019D10, true);
            // The return address has bit 0 set to mark Thumb state, while the active-call record
            // uses the address without it.
            ctx.R14 = 0x020C0F4B;
            PushActiveCall(0x020C0F4A);
            FUN_02019D10(ctx);
            PopActiveCall();
            // During an unwind this returns at once unless TryResumeAt accepts this call site; if
            // it does, execution continues at the label below.
            if (IsUnwinding && !TryResumeAt(0x020C0F4A))
                return;
__l0_020C0F4A:
            Cycles += FetchCycles(0x020C0F40, 9, true);
            ctx.R0 = Word(ctx.R4);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R2 = 0;
            // Only words 0 and 2 of the buffer are filled here; word 1 keeps whatever the first
            // call left there.
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            uint __tbf09 = ctx.R5;
            uint __t4103 = 0;
            uint __tb47 = __tbf09 + __t4103;
            ctx.N = ((int)__tb47) < 0; ctx.Z = __tb47 == 0;
            ctx.C = __tb47 < __tbf09;
            ctx.V = ((((__tbf09 ^ __tb47) & (__t4103 ^ __tb47))) & 0x80000000U) != 0;
            ctx.R0 = __tb47;
            Cycles += JumpCycles(0x020BF1B8, true);
            ctx.R14 = 0x020C0F5D;
            PushActiveCall(0x020C0F5C);
            FUN_020BF1B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020C0F5C))
                return;
__l0_020C0F5C:
            Cycles += 1U + FetchCycles(0x020C0F40, 2, true);
            ctx.R13 = ctx.R13 + (uint)((0xC));
            uint __taa0c = ctx.R13;
            uint __tcb0d = __taa0c;
            ctx.R3 = Memory.Read32(__tcb0d);
            ctx.R4 = Memory.Read32(__tcb0d + 4);
            ctx.R5 = Memory.Read32(__tcb0d + 8);
            ctx.R6 = Memory.Read32(__tcb0d + 12);
            uint __t730e = Memory.Read32(__tcb0d + 16);
            Cycles -= SequentialSaving(__tcb0d, 5, false);
            ctx.R13 = __taa0c + 20U;
            Cycles += JumpCycles(__t730e, (__t730e & 1U) != 0);
            if ((__t730e & ~0x01U) != __ret)
            {
                // The unsigned subtraction makes this a window test: a target from 34344762 to
                // 34344799 gives a difference below 38 and raises JumpError. Lower targets wrap to
                // huge values and pass.
                if ((__t730e & ~0x01U) - 34344762U < 38)
                    throw JumpError("FUN_020C0F38", 34344798U, __t730e);
                uint __lr = ctx.R14;
                // Any other target is dispatched through IndirectJump. TailJump then receives the
                // LR held before that jump together with __ret.
                IndirectJump(ctx, __t730e);
                TailJump(ctx, __lr, __ret);
            }
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)((__t730e & 0x1) << 5), 0xFF);
        }
    }
}
