/*
 * Emulates one guest routine on an ARM9 register context. It saves R3–R7 and LR, then fills words
 * at R1 from the object at R2, or with zeroes when R2 is zero. It then initializes the block
 * returned by FUN_0206BF90 and stores a pointer into the word table at 0x02100D00, using R0 as the
 * index. Registers, flags and memory live in ctx and RMemory. Scheduler.Cycles is charged per
 * instruction group and checked against Scheduler.NextEvent at block starts. Each outgoing call
 * records its return address, so a pending resume re-enters at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using RMemory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in guest registers: R0 is the table index, R1 the record to fill, R2 the
        /// source object or zero, and R3 a selector used only on the zero path. All are moved into
        /// callee-saved registers after the push.
        /// </summary>
        public static void FUN_020D91C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D91C8);
            // Bit 0 is cleared so the popped return address can be compared by address alone. The
            // Thumb state is restored separately from bit 0 at each exit.
            uint ra = ctx.R14 & ~1u;
            // When an unwind is being resumed, control skips the prologue and jumps to the label
            // just after the call that was active. Each TakePendingResume address equals the
            // return address recorded by PushActiveCall at that call site.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D91ECu))
                    goto LowerLambda40;
                if (Recomp.TakePendingResume(0x020D91F2u))
                    goto LowerLambda41;
                if (Recomp.TakePendingResume(0x020D91FAu))
                    goto LowerLambda42;
                if (Recomp.TakePendingResume(0x020D9202u))
                    goto LowerLambda43;
                if (Recomp.TakePendingResume(0x020D920Cu))
                    goto LowerLambda44;
                if (Recomp.TakePendingResume(0x020D921Cu))
                    goto LowerLambda45;
                if (Recomp.TakePendingResume(0x020D9222u))
                    goto LowerLambda46;
                if (Recomp.TakePendingResume(0x020D9248u))
                    goto LowerLambda47;
                if (Recomp.TakePendingResume(0x020D9258u))
                    goto LowerLambda48;
                if (Recomp.TakePendingResume(0x020D925Eu))
                    goto LowerLambda49;
                if (Recomp.TakePendingResume(0x020D9280u))
                    goto LowerLambda50;
            }
            // Cycles are charged before the event check, so HandleEvents sees the cost of this
            // block's instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020D91C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D91C8u);
            // Six words go below SP in order R3, R4, R5, R6, R7, LR, so the saved R3 sits at the
            // new SP and LR at SP+20. Both exit paths reload exactly this layout.
            uint pushSp = ctx.R13;
            uint pushBase = pushSp - 24;
            RMemory.Write32(pushBase, ctx.R3);
            RMemory.Write32((pushBase + 4), ctx.R4);
            RMemory.Write32((pushBase + 8), ctx.R5);
            RMemory.Write32((pushBase + 12), ctx.R6);
            RMemory.Write32((pushBase + 16), ctx.R7);
            RMemory.Write32((pushBase + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = pushSp - 24;
            // Arguments move into R4–R7 so they survive the calls below: R4 is the source, R6 the
            // index, R5 the record, and R7 the selector.
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R7 = ctx.R3;
            // Compares the source pointer with zero. A zero source takes the LowerLambda47 path,
            // which fills the record with zeroes instead of reading R4.
            uint lhs0 = ctx.R4;
            uint rhs0 = 0x0;
            uint res0 = lhs0 - rhs0;
            ctx.Z = (res0 == 0);
            ctx.V = (((lhs0 ^ rhs0) & (lhs0 ^ res0)) & 0x80000000) != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9248u, true);
                goto LowerLambda47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91C0u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 6, true);
            // The bytes at source offsets 26, 27 and 28 are widened and stored as words at record
            // offsets 32, 36 and 40.
            ctx.R0 = RMemory.Read8((ctx.R4 + 26));
            ctx.R1 = 225;
            // 225 shifted left by 4 gives 3600, which is passed in R1 to FUN_020187F4. Bit 28 of
            // 225 is clear, so C becomes false.
            uint shifted0 = ctx.R1 << 4;
            ctx.N = ((int)shifted0 < 0);
            ctx.Z = (shifted0 == 0);
            ctx.C = (ctx.R1 & 0x10000000) != 0;
            ctx.R1 = shifted0;
            RMemory.Write32((ctx.R5 + 32), ctx.R0);
            ctx.R0 = RMemory.Read8((ctx.R4 + 27));
            RMemory.Write32((ctx.R5 + 36), ctx.R0);
            ctx.R0 = RMemory.Read8((ctx.R4 + 28));
            RMemory.Write32((ctx.R5 + 40), ctx.R0);
            // R0 receives the word at the source's start as the first argument; R2 and R3 still
            // hold the entry values.
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4u, false);
            // The link value is the resume address with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x020D91EDu;
            Recomp.PushActiveCall(0x020D91EC);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume here, this frame returns at once,
            // leaving the stack and registers as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D91EC))
                return;
        LowerLambda40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 2, true);
            // The call result goes into R7, and negative results are clamped to 0; for example, -5
            // becomes 0.
            uint r0 = ctx.R0;
            ctx.N = ((int)r0 < 0);
            ctx.R7 = r0;
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D91F2u, true);
                goto LowerLambda41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 1, true);
            ctx.R7 = 0;
        LowerLambda41:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9288u);
            // This applies the upper clamp with a signed compare against 0xEA5F (59999). A result
            // of 70000 becomes 59999, while 59999 itself is kept because Z is set.
            ctx.R0 = 0x0000EA5F;
            uint lhs1 = ctx.R7;
            uint rhs1 = ctx.R0;
            uint res1 = lhs1 - rhs1;
            ctx.N = ((int)res1 < 0);
            ctx.Z = (res1 == 0);
            ctx.V = (((lhs1 ^ rhs1) & (lhs1 ^ res1)) & 0x80000000) != 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D91FAu, true);
                goto LowerLambda42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 1, true);
            ctx.R7 = ctx.R0;
        LowerLambda42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D91E0u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9200u, 1, true);
            // Adding zero copies the clamped R7 into R0 with flags. R1 = 60 is the second argument
            // to FUN_020185E8.
            uint lhs2 = ctx.R7;
            uint rhs2 = 0x0;
            uint res2 = lhs2 + rhs2;
            ctx.C = res2 < lhs2;
            ctx.V = (((lhs2 ^ res2) & (rhs2 ^ res2)) & 0x80000000) != 0;
            ctx.R0 = res2;
            ctx.R1 = 0x0000003C;
            ctx.N = ((int)ctx.R1 < 0);
            ctx.Z = (ctx.R1 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x020D9203u;
            Recomp.PushActiveCall(0x020D9202);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9202))
                return;
        LowerLambda43:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9200u, 5, true);
            // The word at SP is the slot holding the pushed R3. The pop at either exit therefore
            // reloads R3 with this call's R0, not with the entry R3.
            RMemory.Write32(ctx.R13, ctx.R0);
            // This is the same call with the same arguments, since R7 is unchanged. Only its R0
            // and R1 results are combined below.
            uint lhs3 = ctx.R7;
            uint rhs3 = 0x0;
            uint res3 = lhs3 + rhs3;
            ctx.C = res3 < lhs3;
            ctx.V = (((lhs3 ^ res3) & (rhs3 ^ res3)) & 0x80000000) != 0;
            ctx.R0 = res3;
            ctx.R1 = 0x0000003C;
            ctx.N = ((int)ctx.R1 < 0);
            ctx.Z = (ctx.R1 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x020D920Du;
            Recomp.PushActiveCall(0x020D920C);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D920C))
                return;
        LowerLambda44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9200u, 8, true);
            // Record offset 44 gets the first call's R0 times 100 plus the second call's R1. For
            // example, 5 and 30 give 530.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = 0x00000064;
            uint product0 = ctx.R0 * ctx.R2;
            ctx.R2 = product0;
            ctx.R0 = ctx.R1 + ctx.R2;
            RMemory.Write32((ctx.R5 + 44), ctx.R0);
            // The record pointer is passed in R0 to FUN_0206BF90. The R0 it returns is used as the
            // base of the block written below.
            uint lhs4 = ctx.R5;
            uint rhs4 = 0x0;
            uint res4 = lhs4 + rhs4;
            ctx.N = ((int)res4 < 0);
            ctx.Z = (res4 == 0);
            ctx.C = res4 < lhs4;
            ctx.V = (((lhs4 ^ res4) & (rhs4 ^ res4)) & 0x80000000) != 0;
            ctx.R0 = res4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
            ctx.R14 = 0x020D921Du;
            Recomp.PushActiveCall(0x020D921C);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D921C))
                return;
        LowerLambda45:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9200u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9220u, 1, true);
            // The loop index R5 starts at 1 and the stride R1 is 48. R3 = 0 is the value written
            // into each entry.
            ctx.R5 = 0x1;
            ctx.R3 = 0x0;
            ctx.R1 = 0x00000030;
        LowerLambda46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9220u, 7, true);
            Recomp.NoteBlock(ctx, 0x020D9222u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D9222u);
            // Each pass writes R3 to base + index*48 + 16. Indexes 1 to 15 give offsets 64, 112, …
            // 736. The signed compare stops the loop once the index reaches 16.
            ctx.R2 = ctx.R5;
            uint product1 = ctx.R1 * ctx.R2;
            ctx.R2 = product1;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R5 = ctx.R5 + 1;
            RMemory.Write32((ctx.R2 + 16), ctx.R3);
            uint lhs5 = ctx.R5;
            uint rhs5 = 0x00000010;
            uint res5 = lhs5 - rhs5;
            ctx.N = ((int)res5 < 0);
            ctx.V = (((lhs5 ^ rhs5) & (lhs5 ^ res5)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9222u, true);
                goto LowerLambda46;
            }
            // The extra cycle covers the multiply cost on loop exit.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9220u, 8, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9240u, 4, true);
            // The block header gets 26 at offset 8 and the index at 12. It gets the source
            // halfwords at offsets 24 and 10 at offsets 60 and 108.
            ctx.R1 = 0x0000001A;
            RMemory.Write32((ctx.R0 + 8), ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R4 + 24));
            RMemory.Write32((ctx.R0 + 12), ctx.R6);
            RMemory.Write32((ctx.R0 + 60), ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R4 + 10));
            // The pointer stored in the table is the source address plus 12, not the source
            // itself.
            uint lhs6 = ctx.R4;
            uint rhs6 = 0x0000000C;
            uint res6 = lhs6 + rhs6;
            ctx.V = (((lhs6 ^ res6) & (rhs6 ^ res6)) & 0x80000000) != 0;
            ctx.R4 = res6;
            RMemory.Write32((ctx.R0 + 108), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D928Cu);
            // The table slot is 0x02100D00 + index*4; an index of 3 writes to 0x02100D0C.
            ctx.R0 = 0x02100D00;
            uint shiftValue1 = ctx.R6;
            uint shiftAmount1 = 0x2;
            uint shifted1 = shiftValue1 << (int)shiftAmount1;
            ctx.N = ((int)shifted1 < 0);
            ctx.Z = (shifted1 == 0);
            ctx.C = (ctx.R6 & 0x40000000) != 0;
            ctx.R1 = shifted1;
            RMemory.Write32((ctx.R0 + ctx.R1), ctx.R4);
            // Restores R3–R7 from the six-word frame and takes the saved LR as the return target,
            // then releases 24 bytes of stack.
            uint popSp1 = ctx.R13;
            uint popBase1 = popSp1;
            ctx.R3 = RMemory.Read32(popBase1);
            ctx.R4 = RMemory.Read32((popBase1 + 4));
            ctx.R5 = RMemory.Read32((popBase1 + 8));
            ctx.R6 = RMemory.Read32((popBase1 + 12));
            ctx.R7 = RMemory.Read32((popBase1 + 16));
            uint ret1 = RMemory.Read32((popBase1 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase1, 6, false);
            ctx.R13 = popSp1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret1, (ret1 & 0x00000001) != 0);
            // A return target other than the entry LR is treated as a jump. The decimal cases are
            // label addresses, for example 34443762 is 0x020D91F2 (LowerLambda41), so matching
            // targets continue inside this routine.
            if (((ret1 & ~1u) != ra)) {
                uint savedLr1;
                switch (ret1 & ~1u) {
                    case 34443762u:
                        goto LowerLambda41;
                    case 34443770u:
                        goto LowerLambda42;
                    case 34443810u:
                        goto LowerLambda46;
                    case 34443848u:
                        goto LowerLambda47;
                    case 34443870u:
                        goto LowerLambda49;
                    case 34443904u:
                        goto LowerLambda50;
                    default:
                        // The unsigned subtraction covers 0x020D91CA through 0x020D9297. A target
                        // inside that range with no label raises JumpError; targets below it wrap
                        // to large values and skip the throw.
                        if ((ret1 & ~1u) - 0x020D91CAu < 0xCE)
                            throw Recomp.JumpError("FUN_020D91C8", 0x020D9246u, ret1);
                        // The jump is run through the generic dispatcher, and TailJump then
                        // reconciles the saved LR with this routine's entry return address.
                        savedLr1 = ctx.R14;
                        Recomp.IndirectJump(ctx, ret1);
                        Recomp.TailJump(ctx, savedLr1, ra);
                        break;
                }
            }
            // The Thumb bit (bit 5 of CPSR) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ret1 & 1) << 5, 0xff);
            return;
        // This is the zero-source path. Record offsets 32 to 44 are cleared instead of being
        // derived from a source object.
        LowerLambda47:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9240u, 8, true);
            ctx.R0 = 0x00000000;
            RMemory.Write32((ctx.R5 + 32), ctx.R0);
            RMemory.Write32((ctx.R5 + 36), ctx.R0);
            RMemory.Write32((ctx.R5 + 40), ctx.R0);
            RMemory.Write32((ctx.R5 + 44), ctx.R0);
            uint lhs7 = ctx.R5;
            uint rhs7 = 0x0;
            uint res7 = lhs7 + rhs7;
            ctx.N = ((int)res7 < 0);
            ctx.Z = (res7 == 0);
            ctx.C = res7 < lhs7;
            ctx.V = (((lhs7 ^ res7) & (rhs7 ^ res7)) & 0x80000000) != 0;
            ctx.R0 = res7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
            ctx.R14 = 0x020D9259u;
            Recomp.PushActiveCall(0x020D9258);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9258))
                return;
        LowerLambda48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9240u, 3, true);
            // Entry values here are 1 instead of 0. The loop counter R4 starts at 1, and R3 = 1 is
            // written into entries 1 to 15 at the same 48-byte stride.
            ctx.R4 = 0x1;
            ctx.R3 = ctx.R4;
            ctx.R1 = 0x00000030;
        LowerLambda49:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9240u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9260u, 6, true);
            Recomp.NoteBlock(ctx, 0x020D925Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D925Eu);
            ctx.R2 = ctx.R4;
            uint product2 = ctx.R1 * ctx.R2;
            ctx.R2 = product2;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R4 = ctx.R4 + 1;
            RMemory.Write32((ctx.R2 + 16), ctx.R3);
            uint lhs8 = ctx.R4;
            uint rhs8 = 0x00000010;
            uint res8 = lhs8 - rhs8;
            ctx.N = ((int)res8 < 0);
            ctx.V = (((lhs8 ^ rhs8) & (lhs8 ^ res8)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D925Eu, true);
                goto LowerLambda49;
            }
            // This writes the same header layout as the other path, with 26 and the index. Offsets
            // 60 and 108 are set to zero because there is no source to read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9260u, 9, true);
            ctx.R1 = 0x0000001A;
            RMemory.Write32((ctx.R0 + 8), ctx.R1);
            ctx.R1 = 0x00000000;
            RMemory.Write32((ctx.R0 + 12), ctx.R6);
            RMemory.Write32((ctx.R0 + 60), ctx.R1);
            RMemory.Write32((ctx.R0 + 108), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9290u);
            // The selector R7 (entry R3) picks the stored pointer: 0x02113668 when it equals 1,
            // and 0x02113678 for any other value.
            ctx.R2 = 0x02113668;
            uint lhs9 = ctx.R7;
            uint rhs9 = 0x1;
            uint res9 = lhs9 - rhs9;
            ctx.Z = (res9 == 0);
            ctx.V = (((lhs9 ^ rhs9) & (lhs9 ^ res9)) & 0x80000000) != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9280u, true);
                goto LowerLambda50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9260u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9294u);
            ctx.R2 = 0x02113678;
        LowerLambda50:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9280u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D928Cu);
            ctx.R0 = 0x02100D00;
            uint shiftValue2 = ctx.R6;
            uint shiftAmount2 = 0x2;
            uint shifted2 = shiftValue2 << (int)shiftAmount2;
            ctx.N = ((int)shifted2 < 0);
            ctx.Z = (shifted2 == 0);
            ctx.C = (ctx.R6 & 0x40000000) != 0;
            ctx.R1 = shifted2;
            RMemory.Write32((ctx.R0 + ctx.R1), ctx.R2);
            uint popSp2 = ctx.R13;
            uint popBase2 = popSp2;
            ctx.R3 = RMemory.Read32(popBase2);
            ctx.R4 = RMemory.Read32((popBase2 + 4));
            ctx.R5 = RMemory.Read32((popBase2 + 8));
            ctx.R6 = RMemory.Read32((popBase2 + 12));
            ctx.R7 = RMemory.Read32((popBase2 + 16));
            uint ret2 = RMemory.Read32((popBase2 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase2, 6, false);
            ctx.R13 = popSp2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret2, (ret2 & 0x00000001) != 0);
            if (((ret2 & ~1u) != ra)) {
                uint savedLr2;
                switch (ret2 & ~1u) {
                    case 34443762u:
                        goto LowerLambda41;
                    case 34443770u:
                        goto LowerLambda42;
                    case 34443810u:
                        goto LowerLambda46;
                    case 34443848u:
                        goto LowerLambda47;
                    case 34443870u:
                        goto LowerLambda49;
                    case 34443904u:
                        goto LowerLambda50;
                    default:
                        if ((ret2 & ~1u) - 0x020D91CAu < 0xCE)
                            throw Recomp.JumpError("FUN_020D91C8", 0x020D9286u, ret2);
                        savedLr2 = ctx.R14;
                        Recomp.IndirectJump(ctx, ret2);
                        Recomp.TailJump(ctx, savedLr2, ra);
                        break;
                }
            }
            // Clears CPSR bit 5 and sets it from bit 0 of the return target, as at the other exit.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ret2 & 1) << 5, 0xff);
        }
    }
}
