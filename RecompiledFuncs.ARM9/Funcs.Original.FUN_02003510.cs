/*
 * Runs three calls in a row while preserving R4. FUN_02004984's R0 result is held in R4 across
 * FUN_02003118 and then passed as R0 to FUN_02004998. R4 and the return address are pushed on
 * entry and popped at the end. Each call site has a label, so a pending resume can re-enter
 * straight after it. Cycle costs go into the shared scheduler counter at every step. The method
 * returns to its caller, or takes an indirect jump when the popped address differs from the one
 * seen on entry.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02003510(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM9.Recomp.NoteEntry(0x02003510u);
    // Bit 0 is cleared so the final comparison ignores the Thumb bit; for example 0x02003601 and
    // 0x02003600 compare equal.
    uint R14_SAVED = ctx.R14 & 0xfffffffeu;

    // On re-entry with a pending resume, control goes straight to the label after the matching
    // call, so the stack push and entry cycle charge are not repeated.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003516u)) goto l_02003516;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200351cu)) goto l_0200351c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003522u)) goto l_02003522;
    }

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003500u, 3, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02003510u);
    // Events are handled only once the accumulated cycle count has reached the scheduler's next
    // event time.
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
    {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02003510u);
    }
    uint r13_0200a108 = ctx.R13;
    // Reserves 8 bytes: R4 at the lower word and the return address above it, in the same order
    // the epilogue reads them back.
    uint r13_0200a108_1 = r13_0200a108 - 0x00000008u;
    NTRModern.ARM9.Memory.Write32(r13_0200a108_1, ctx.R4);
    NTRModern.ARM9.Memory.Write32(r13_0200a108_1 + 4, ctx.R14);
    // The saving for two sequential stores is taken back off the counter that the fetch charge
    // raised.
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0200a108_1, 2, true);
    ctx.R13 = r13_0200a108 - 8;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);
    // The return address has bit 0 set, which the epilogue copies into the CPSR Thumb bit. The
    // site address given to PushActiveCall is the same one used by TakePendingResume and
    // TryResumeAt.
    ctx.R14 = 0x02003517u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003516u);
    Funcs.FUN_02004984(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    // If an unwind is in progress and does not resume at this call site, the method returns at
    // once and skips the rest.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003516u)) return;
l_02003516:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003500u, 3, true);
    uint r0_0200a110 = ctx.R0;
    uint r1_0200a112 = (0x00000000u);
    // Adding zero moves R0 into R4 and sets N and Z from it; C and V always come out false because
    // the sum equals the operand.
    uint r0_0200a110_r1_0200a112_sum = r0_0200a110 + r1_0200a112;
    ctx.N = (int)r0_0200a110_r1_0200a112_sum < 0;
    ctx.Z = r0_0200a110_r1_0200a112_sum == 0;
    ctx.C = r0_0200a110_r1_0200a112_sum < r0_0200a110;
    ctx.V = (int)((r0_0200a110 ^ r0_0200a110_r1_0200a112_sum) & (r1_0200a112 ^ r0_0200a110_r1_0200a112_sum)) < 0;
    ctx.R4 = r0_0200a110_r1_0200a112_sum;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003118u, true);
    ctx.R14 = 0x0200351du;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200351cu);
    Funcs.FUN_02003118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200351cu)) return;
l_0200351c:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003500u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 1, true);
    uint r4_0200a11c = ctx.R4;
    uint r1_0200a11e = (0x00000000u);
    // Same flag-setting move in reverse: the value kept in R4 becomes R0 for FUN_02004998.
    uint r4_0200a11c_r1_0200a11e_sum = r4_0200a11c + r1_0200a11e;
    ctx.N = (int)r4_0200a11c_r1_0200a11e_sum < 0;
    ctx.Z = r4_0200a11c_r1_0200a11e_sum == 0;
    ctx.C = r4_0200a11c_r1_0200a11e_sum < r4_0200a11c;
    ctx.V = (int)((r4_0200a11c ^ r4_0200a11c_r1_0200a11e_sum) & (r1_0200a11e ^ r4_0200a11c_r1_0200a11e_sum)) < 0;
    ctx.R0 = r4_0200a11c_r1_0200a11e_sum;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
    ctx.R14 = 0x02003523u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003522u);
    Funcs.FUN_02004998(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003522u)) return;
l_02003522:
    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 1, true);
    uint r13_0200a118 = ctx.R13;
    uint r13_0200a118_1 = r13_0200a118;
    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_0200a118_1);
    uint r14_0200a11c = NTRModern.ARM9.Memory.Read32(r13_0200a118_1 + 4);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0200a118_1, 2, false);
    // Releases the 8-byte frame after R4 and the return address have been read from it.
    ctx.R13 = r13_0200a118 + 8;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_0200a11c, (r14_0200a11c & 1u) != 0u);
    // A popped address equal to the entry return address means a plain return to the caller;
    // anything else is treated as a jump.
    if ((r14_0200a11c & 0xfffffffeu) != R14_SAVED) {
        // Unsigned subtraction makes this a range test for 0x02003512 to 0x02003523. For example,
        // 0x02003516 gives 4, which is below 0x12, so it throws. An address below the start wraps
        // to a large value and goes on to the indirect jump.
        if ((r14_0200a11c & 0xfffffffeu) - 0x02003512u < 0x00000012u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003510", 0x02003522u, r14_0200a11c); }
        uint jumpScratch = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_0200a11c);
LibRecomp.ARM9.Recomp.TailJump(ctx, jumpScratch, R14_SAVED);
    }
    // Copies bit 0 of the return address into CPSR bit 5 so the Thumb state matches the return
    // address.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((r14_0200a11c & 0x00000001u) << 5), 0xff);
}

}
}
