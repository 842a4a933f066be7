/*
 * Emulates an ARM9 Thumb routine that saves R4 and the link register on the guest stack, keeps the
 * incoming R0 in R4, and then makes two pairs of calls, each steered by a halfword in guest
 * memory. The halfword at 0x0219F90C picks the R1 value passed to FUN_020D03BC after a
 * FUN_020D0930 call with R1 = 3. The halfword at 0x0219F910 does the same for the second pair,
 * whose FUN_020D0930 call gets the saved R0 back in R0. Every call site records its return address
 * so an unwind can resume there, and both exits pop the frame and return through the popped
 * address.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
public static void FUN_020B6008(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM9.Recomp.NoteEntry(0x020B6008u);
    // The caller's return address with the Thumb bit cleared; both exits compare the popped return
    // address against it to tell a plain return from a jump elsewhere.
    uint entryRA = ctx.R14 & 0xFFFFFFFEu;

    // On a resume, each resumable point is tried in order and control jumps straight to the first
    // match, skipping the prologue so the frame pushed on the first pass is not pushed again.
    // Seven of the ten points are addresses just after a call; 0x020B601E, 0x020B6026 and
    // 0x020B6042 are targets of branches inside this routine.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B601Au)) goto LAB_020b601a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B601Eu)) goto LAB_020b601e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6024u)) goto LAB_020b6024;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6026u)) goto LAB_020b6026;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B602Au)) goto LAB_020b602a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B603Au)) goto LAB_020b603a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6040u)) goto LAB_020b6040;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6042u)) goto LAB_020b6042;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B604Au)) goto LAB_020b604a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6050u)) goto LAB_020b6050;
    }

    // Fetch the entry edge into this generated block.
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6000u, 6, true);

    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B6008u);
    // Pending scheduler events are handled once the cycle counter reaches NextEvent, before this
    // routine changes any guest state.
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B6008u);

    // Prologue: R4 goes to the lower slot and the link register to the higher one, 8 bytes below
    // the incoming stack pointer; both exits read them back from the same offsets.
    uint guestRSP = ctx.R13;
    uint hostRSP = guestRSP - 0x8u;
    NTRModern.ARM9.Memory.Write32(hostRSP + 0x0u, ctx.R4);
    NTRModern.ARM9.Memory.Write32(hostRSP + 0x4u, ctx.R14);

    // The two-word store is charged through SequentialSaving, and R13 is lowered only after the
    // stores, which address memory through the local copy.
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(hostRSP, 2, true);
    ctx.R13 = guestRSP - 0x8u;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B6054u);

    // R0 is copied into R4 before any call so the value is still available for the second call
    // pair.
    ctx.R1 = 0x0219F90Cu;
    ctx.R4 = ctx.R0;
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);

    // Comparison with zero: since nothing is subtracted, C always ends true and V false, so only Z
    // decides the branch below.
    uint src = ctx.R1;
    uint other = (0u) & 0xffffffffu;
    uint dst = (src - other) & 0xffffffffu;
    ctx.Z = (dst == 0u);
    ctx.C = (src >= other);
    ctx.V = ((int)((src ^ other) & (src ^ dst))) < 0;

    // A zero halfword branches to the path that passes 24 to FUN_020D03BC; a nonzero one falls
    // through to the path that passes 22.
    if (ctx.Z)
    {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B601Eu, true);
        goto LAB_020b601e;
    }

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6000u, 3, true);

    // Flag-setting move: for the constant 3, N and Z both end false, and the same holds for every
    // other constant loaded this way in this routine.
    uint val3 = (3u) & 0xffffffffu;

    ctx.N = ((int)val3) < 0;
    ctx.Z = (val3 == 0u);
    ctx.R1 = val3;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    // R14 holds the return site with bit 0 set to mark Thumb state, so 0x020B601A becomes
    // 0x020B601B; the same address without the bit is pushed as the active call.
    ctx.R14 = 0x020B601Bu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B601Au);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    // If the callee is unwinding and this frame is not the resume target, the routine returns at
    // once, leaving its stack frame in place.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B601Au))
        return;
LAB_020b601a:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6000u, 2, true);

    uint val22 = (22u) & 0xffffffffu;

    ctx.N = ((int)val22) < 0;
    ctx.Z = (val22 == 0u);
    ctx.R1 = val22;

    // The nonzero path skips the R1 = 24 load and reaches the shared FUN_020D03BC call with R1 =
    // 22.
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B6026u, true);
    goto LAB_020b6026;
LAB_020b601e:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6000u, 1, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 2, true);

    // Zero path: the same FUN_020D0930 call with R1 = 3, after which R1 = 24 falls through into
    // the shared call.
    uint val32 = (3u) & 0xffffffffu;

    ctx.N = ((int)val32) < 0;
    ctx.Z = (val32 == 0u);
    ctx.R1 = val32;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B6025u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6024u);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6024u))
        return;
LAB_020b6024:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 1, true);

    uint val40 = (24u) & 0xffffffffu;

    ctx.N = ((int)val40) < 0;
    ctx.Z = (val40 == 0u);
    ctx.R1 = val40;
LAB_020b6026:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 2, true);

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03BCu, true);
    ctx.R14 = 0x020B602Bu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B602Au);
    Funcs.FUN_020D03BC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B602Au))
        return;
LAB_020b602a:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 4, true);

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B6058u);

    // Second test: a zero halfword at 0x0219F910 selects the path that passes 25, a nonzero one
    // the path that passes 23; only Z is updated by this test.
    ctx.R0 = 0x0219F910u;
    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);

    uint val0 = ctx.R0;
    ctx.Z = (val0 == 0u);

    if (ctx.Z)
    {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B6042u, true);
        goto LAB_020b6042;
    }

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 4, true);

    // Adding zero copies R4 into R0 and always clears C and V, so FUN_020D0930 gets the saved
    // first argument with R1 = 4.
    uint src115 = ctx.R4;
    uint other115 = (0u) & 0xffffffffu;
    uint dst115 = (src115 + other115) & 0xffffffffu;
    ctx.C = (dst115 < src115);
    ctx.V = ((int)((src115 ^ dst115) & (other115 ^ dst115))) < 0;
    ctx.R0 = dst115;
    uint val4 = (4u) & 0xffffffffu;

    ctx.N = ((int)val4) < 0;
    ctx.Z = (val4 == 0u);
    ctx.R1 = val4;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B603Bu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B603Au);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B603Au))
        return;
LAB_020b603a:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6020u, 3, true);

    uint val23 = (23u) & 0xffffffffu;

    ctx.N = ((int)val23) < 0;
    ctx.Z = (val23 == 0u);
    ctx.R1 = val23;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03BCu, true);
    ctx.R14 = 0x020B6041u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6040u);
    Funcs.FUN_020D03BC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6040u))
        return;
LAB_020b6040:

    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6040u, 1, true);

    // Epilogue: R4 and the return address are read from the frame and R13 rises by 8, matching the
    // stack pointer on entry.
    uint spBefore = ctx.R13;
    uint popBase = spBefore;

    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 0x0u);
    uint _gret = NTRModern.ARM9.Memory.Read32(popBase + 0x4u);

    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
    ctx.R13 = spBefore + 0x8u;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_gret, (_gret & 1u) != 0u);

    // A return address other than the entry link register is handled as a jump: a known label in
    // this routine is entered directly, any other address from 0x020B600A up to 0x020B605B raises
    // JumpError, and anything outside goes through IndirectJump and then TailJump. For example,
    // 0x020B6031 clears to 0x020B6030, matches no label and throws.
    if ((_gret & ~1u) != entryRA)
    {
        switch (_gret & ~1u)
        {
            case 0x020B601Eu: goto LAB_020b601e;
            case 0x020B6026u: goto LAB_020b6026;
            case 0x020B6042u: goto LAB_020b6042;
        }
        if ((_gret & ~1u) >= 0x020B600Au && (_gret & ~1u) < 0x020B605Cu)
        {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6008", 0x020B6040u, _gret);
        }
        uint _savedLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _gret);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, entryRA);
    }
    // CPSR bit 5 is the Thumb state bit. It is copied from bit 0 of the return address, so an odd
    // return address leaves Thumb state set.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_gret & 1u) << 5), 0xFF);
    return;

LAB_020b6042:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6040u, 4, true);

    // This path passes the saved R0 and R1 = 4 to FUN_020D0930, then 25 to FUN_020D03BC, and
    // returns through its own copy of the epilogue.
    uint src171 = ctx.R4;
    uint other171 = (0u) & 0xffffffffu;
    uint dst171 = (src171 + other171) & 0xffffffffu;
    ctx.C = (dst171 < src171);
    ctx.V = ((int)((src171 ^ dst171) & (other171 ^ dst171))) < 0;
    ctx.R0 = dst171;
    uint val4172 = (4u) & 0xffffffffu;

    ctx.N = ((int)val4172) < 0;
    ctx.Z = (val4172 == 0u);
    ctx.R1 = val4172;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B604Bu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B604Au);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B604Au))
        return;
LAB_020b604a:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6040u, 3, true);

    uint val25 = (25u) & 0xffffffffu;

    ctx.N = ((int)val25) < 0;
    ctx.Z = (val25 == 0u);
    ctx.R1 = val25;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03BCu, true);
    ctx.R14 = 0x020B6051u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6050u);
    Funcs.FUN_020D03BC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6050u))
        return;
LAB_020b6050:

    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6040u, 1, true);

    uint spBefore2 = ctx.R13;
    uint popBase2 = spBefore2;

    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase2 + 0x0u);
    uint _gret2 = NTRModern.ARM9.Memory.Read32(popBase2 + 0x4u);

    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase2, 2, false);
    ctx.R13 = spBefore2 + 0x8u;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_gret2, (_gret2 & 1u) != 0u);

    // Same exit rule as the first epilogue, with 0x020B6050 reported as the jump site.
    if ((_gret2 & ~1u) != entryRA)
    {
        switch (_gret2 & ~1u)
        {
            case 0x020B601Eu: goto LAB_020b601e;
            case 0x020B6026u: goto LAB_020b6026;
            case 0x020B6042u: goto LAB_020b6042;
        }
        if ((_gret2 & ~1u) >= 0x020B600Au && (_gret2 & ~1u) < 0x020B605Cu)
        {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6008", 0x020B6050u, _gret2);
        }
        uint _savedLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _gret2);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, entryRA);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_gret2 & 1u) << 5), 0xFF);
}

        }
    }
}
