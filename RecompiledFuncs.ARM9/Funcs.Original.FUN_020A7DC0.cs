/*
 * Runs a guest ARM Thumb routine on the emulated registers in ctx. It saves R4 and R14 on the
 * guest stack and keeps the argument R0 in R4. It calls FUN_020B0034 with the word at R4+40 in R1,
 * then calls FUN_020A42F0 with the word at offset 4 of the R0 left by that call. If the second
 * call returns 0, 1 or 2, the routine loads one of three literals into R1, calls FUN_020A4458 with
 * R0 = R4 and R2 = -1, and returns 1. Any other value calls FUN_020A5B64 and returns the R0 it
 * leaves.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020A7DC0
        public static void FUN_020A7DC0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34241984u);
            // The caller's return address with the Thumb bit cleared. A later pop that yields this
            // address is an ordinary return and goes to __return instead of IndirectJump.
            uint __ljFrame = ctx.R14 & ~1u;
            uint ___popTarget;
            // On a pending resume, each TakePendingResume tests one address: the point after a
            // call, or a branch target. A match jumps to that label and skips the push, so the
            // frame must already be on the guest stack.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34241994u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242000u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242014u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242018u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242026u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242028u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242034u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242040u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242048u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34242050u)) goto L9;
            }
            // The block's fetch cycles go into the shared Scheduler.Cycles before the event check,
            // so HandleEvents sees them.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 5, true);
            // Block 0x020A7DC0
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34241984u);        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            // Scheduled events run once Cycles reaches NextEvent, before this block touches guest
            // memory.
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34241984u);
        }
        // push {$r4,$r14}
        uint ___sp = ctx.R13;
        // R4 goes to the lower word and R14 to the one above it. This matches both pops, which
        // read R4 from +0 and the return target from +4.
        uint ___spAddr = ___sp -  8u;
        NTRModern.ARM9.Memory.Write32(___spAddr + 0, ctx.R4);
        NTRModern.ARM9.Memory.Write32(___spAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___spAddr, 2, true);
        // R13 moves down by 8 only after both writes.
        ctx.R13 = ___sp -  8u;
        // add $r4, $r0, #0x0
        uint add_a = ctx.R0;
        uint add_b = 0u;
        // Adding zero copies R0 into R4. Because add_res equals add_a, C and V always come out
        // false, while N and Z follow R0.
        uint add_res = add_a + add_b;
        ctx.N = ((int)add_res < 0);
        ctx.Z = add_res == 0u;
        ctx.C = add_res < add_a;
        ctx.V = ((add_a ^ add_res) & (add_b ^ add_res) & 0x80000000) != 0;
        ctx.R4 = add_res;
        // ldr $r1, [$r4, #0x28]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
        // bl $FUN_020B0034
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275380u, true);
        // The return address 34241994 is stored with bit 0 set (34241995) to mark a Thumb return.
        // The bare address is what PushActiveCall, TryResumeAt and the first resume check use.
        ctx.R14 = 34241995u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34241994u);
        Funcs.FUN_020B0034(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If the callee left the runtime unwinding, TryResumeAt decides whether execution
        // continues at L0. When it returns false, the method returns at once without popping its
        // frame.
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34241994u)) return; }
    L0:
        ;
        // R0 here is whatever FUN_020B0034 left. The word at R0+4 becomes the argument to
        // FUN_020A42F0.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 3, true);
        // ldr $r0, [$r0, #0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
        // bl $FUN_020A42F0
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226928u, true);
        ctx.R14 = 34242001u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242000u);
        Funcs.FUN_020A42F0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242000u)) return; }
    L1:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 2, true);
        // cmp $r0, #0x0
        uint cmp0_a = ctx.R0;
        // Only Z is computed for these compares, because the beq that follows each one reads no
        // other flag.
        ctx.Z = cmp0_a == 0u;
        // beq $020a7dde
        if (ctx.Z)
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242014u, true);
            goto L2;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 2, true);
        // cmp $r0, #0x1
        uint cmp1_res = ctx.R0 - 1u;
        ctx.Z = cmp1_res == 0u;
        // beq $020a7dec
        if (ctx.Z)
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242028u, true);
            goto L5;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 2, true);
        // cmp $r0, #0x2
        uint cmp2_res = ctx.R0 - 2u;
        ctx.Z = cmp2_res == 0u;
        // beq $020a7df2
        if (ctx.Z)
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242034u, true);
            goto L6;
        }
        // Every R0 other than 0, 1 or 2, for example 3 or 0xFFFFFFFF, reaches L7 and FUN_020A5B64.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 1, true);
        // b $020a7df8
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242040u, true);
        goto L7;
    L2:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34241984u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 1, true);
        // ldr $r1, [pc, ...]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34242056u);
        // This is the literal for R0 == 0. L5 and L6 load different literals into R1 and then
        // branch to the shared call at L3.
        ctx.R1 = 34641170u;
        // add $r0, $r4, #0x0
        uint add2_a = ctx.R4;
        uint add2_b = 0u;
        uint add2_res = add2_a + add2_b;
        ctx.C = add2_res < add2_a;
        // This add sets only C and V, so N and Z keep the values from the compare.
        ctx.V = ((add2_a ^ add2_res) & (add2_b ^ add2_res) & 0x80000000) != 0;
        ctx.R0 = add2_res;
    L3:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 4, true);
        // L3 is reached by falling through from L2 and by branches from L5 and L6, so the event
        // check runs on every path into FUN_020A4458.
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34242018u);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34242018u);
        }
        // mov $r2, #0x0
        ctx.R2 = 0u;
        // mvn $r2, $r2
        uint mvn_b = ctx.R2;
        // ~0 is 0xFFFFFFFF, so R2 holds -1 as a signed value when FUN_020A4458 is called.
        uint mvn_res = ~mvn_b;
        ctx.N = ((int)mvn_res < 0);
        ctx.Z = mvn_res == 0u;
        ctx.R2 = mvn_res;
        // bl $FUN_020A4458
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227288u, true);
        ctx.R14 = 34242027u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242026u);
        Funcs.FUN_020A4458(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242026u)) return; }
    L4:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 1, true);
        // b $020a7e02
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242050u, true);
        // Whatever FUN_020A4458 leaves in R0, this path always returns 1 through L9.
        goto L9;
    L5:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 3, true);
        // add $r0, $r4, #0x0
        uint add5_a = ctx.R4;
        uint add5_b = 0u;
        uint add5_res = add5_a + add5_b;
        ctx.C = add5_res < add5_a;
        ctx.V = ((add5_a ^ add5_res) & (add5_b ^ add5_res) & 0x80000000) != 0;
        ctx.R0 = add5_res;
        // ldr $r1, [pc, ...]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34242060u);
        // This is the R0 == 1 case: the same call at L3, with this literal in R1.
        ctx.R1 = 34641082u;
        // b $020a7de2
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242018u, true);
        goto L3;
    L6:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 3, true);
        // add $r0, $r4, #0x0
        uint add6_a = ctx.R4;
        uint add6_b = 0u;
        uint add6_res = add6_a + add6_b;
        ctx.C = add6_res < add6_a;
        ctx.V = ((add6_a ^ add6_res) & (add6_b ^ add6_res) & 0x80000000) != 0;
        ctx.R0 = add6_res;
        // ldr $r1, [pc, ...]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34242064u);
        // This is the R0 == 2 case: the same call at L3, with this literal in R1.
        ctx.R1 = 34641072u;
        // b $020a7de2
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34242018u, true);
        goto L3;
    L7:
        ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242016u, 4, true);
        // ldr $r1, [pc, ...]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34242068u);
        ctx.R1 = 34641175u;
        // add $r0, $r4, #0x0
        uint add7_a = ctx.R4;
        uint add7_b = 0u;
        uint add7_res = add7_a + add7_b;
        ctx.N = ((int)add7_res < 0);
        ctx.Z = add7_res == 0u;
        ctx.C = add7_res < add7_a;
        ctx.V = ((add7_a ^ add7_res) & (add7_b ^ add7_res) & 0x80000000) != 0;
        // R0 = R4 is passed to FUN_020A5B64. The R0 it leaves is returned unchanged through the
        // pop at L8.
        ctx.R0 = add7_res;
        // bl $FUN_020A5B64
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233188u, true);
        ctx.R14 = 34242049u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34242048u);
        Funcs.FUN_020A5B64(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(34242048u)) return; }
    L8:
        ;
        // pop {$r4, $r15}
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242048u, 1, true);
        uint ___popSp = ctx.R13;
        uint ___popAddr = ___popSp;
        // The pop restores R4 from +0 and takes the return target from +4 of the frame pushed at
        // entry. ___popTarget keeps that target for the CPSR write at __return.
        ctx.R4 = NTRModern.ARM9.Memory.Read32(___popAddr + 0);
        uint ___tmpMode = NTRModern.ARM9.Memory.Read32(___popAddr + 4);
        ___popTarget = ___tmpMode;
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___popAddr, 2, false);
        ctx.R13 = ___popSp +  8u;
        // JumpCycles is told the target is Thumb when bit 0 of the popped word is set.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___tmpMode, (___tmpMode & 1u) != 0);
        if ((___tmpMode & ~1u) == __ljFrame) goto __return;
        // A target that lands on a label of this routine continues there. Bit 0 is cleared first,
        // so 34242015 and 34242014 both go to L2.
        switch (___tmpMode & ~1u)
        {
            case 34242014: goto L2;
            case 34242018: goto L3;
            case 34242028: goto L5;
            case 34242034: goto L6;
            case 34242040: goto L7;
            case 34242050: goto L9;
        }
        // This is an unsigned range test. Subtracting 34241986 wraps any lower target to a huge
        // value, so only targets from 34241986 up to just below 34242072 pass, and since none of
        // them has a label they raise JumpError.
        if ((___tmpMode & ~1u) - 34241986u < 34242072u - 34241986u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7DC0", 34242048u, ___tmpMode);
        // Any other target runs through IndirectJump. TailJump then gets R14 as read before that
        // jump, together with the entry frame address.
        uint ___retAddr = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___tmpMode);
LibRecomp.ARM9.Recomp.TailJump(ctx, ___retAddr, __ljFrame);
        goto __return;
    L9:
        ;
        // mov $r0, #0x1
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34242048u, 2, true);
        // This is the result for the 0, 1 and 2 cases: R0 = 1, with N and Z false.
        uint mov_res = 1u;
        ctx.N = ((int)mov_res < 0);
        ctx.Z = mov_res == 0u;
        ctx.R0 = mov_res;
        // pop {$r4, $r15}
        uint ___popSp9 = ctx.R13;
        uint ___popAddr9 = ___popSp9;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(___popAddr9 + 0);
        uint ___tmpMode9 = NTRModern.ARM9.Memory.Read32(___popAddr9 + 4);
        ___popTarget = ___tmpMode9;
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(___popAddr9, 2, false);
        ctx.R13 = ___popSp9 +  8u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(___tmpMode9, (___tmpMode9 & 1u) != 0);
        if ((___tmpMode9 & ~1u) == __ljFrame) goto __return;
        switch (___tmpMode9 & ~1u)
        {
            case 34242014: goto L2;
            case 34242018: goto L3;
            case 34242028: goto L5;
            case 34242034: goto L6;
            case 34242040: goto L7;
            case 34242050: goto L9;
        }
        if ((___tmpMode9 & ~1u) - 34241986u < 34242072u - 34241986u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7DC0", 34242052u, ___tmpMode9);
        uint ___retAddr9 = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, ___tmpMode9);
LibRecomp.ARM9.Recomp.TailJump(ctx, ___retAddr9, __ljFrame);
// Copies bit 0 of the popped return address into CPSR bit 5, the ARM Thumb state bit, so the
// processor state matches the mode of the return address.
__return:
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((___popTarget & 1u) << 5), 0xFF);
return;
        }
    }
}
