/*
 * Emulates an ARM9 Thumb routine that saves R3, R4, R5 and the link register, keeps the incoming
 * R0 in R4 as a base pointer, and then runs twelve calls in a fixed order with no branches. Six
 * calls go to FUN_020D090C or FUN_020D0930 with R4 in R0 and a small constant in R1. Between them,
 * FUN_020D04F4 and FUN_020D03CC get values read through the pointer stored at R4 + 0xC, and
 * FUN_020D0354 gets R1 = 1. Any call can be unwound and later resumed at its return site, and the
 * single exit pops the frame and returns through the popped address.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
public static void FUN_020B605C(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM9.Recomp.NoteEntry(0x020B605Cu);
    // Return address with bit 0 cleared; the exit treats any popped address other than this one as
    // a jump.
    uint entryRA = ctx.R14 & 0xFFFFFFFEu;

    // Each of the twelve resume points is the address just after one of the calls, so a resumed
    // run continues with the step after the call that was unwound, without pushing the frame
    // again.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6066u)) goto LAB_020b6066;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B606Eu)) goto LAB_020b606e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6076u)) goto LAB_020b6076;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B607Eu)) goto LAB_020b607e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6086u)) goto LAB_020b6086;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B6096u)) goto LAB_020b6096;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B609Eu)) goto LAB_020b609e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B60A4u)) goto LAB_020b60a4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B60ACu)) goto LAB_020b60ac;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B60BAu)) goto LAB_020b60ba;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B60C2u)) goto LAB_020b60c2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B60C8u)) goto LAB_020b60c8;
    }

    // Fetch the entry edge into this generated block.
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6040u, 2, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6060u, 3, true);

    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B605Cu);
    // Scheduler events that are due are handled before the frame is built.
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B605Cu);

    // Prologue: the four registers fill the 16 bytes below the incoming stack pointer in the order
    // R3, R4, R5, link register, the layout the exit reads back.
    uint guestRSP = ctx.R13;
    uint hostRSP = guestRSP - 0x10u;
    NTRModern.ARM9.Memory.Write32(hostRSP + 0x0u, ctx.R3);
    NTRModern.ARM9.Memory.Write32(hostRSP + 0x4u, ctx.R4);
    NTRModern.ARM9.Memory.Write32(hostRSP + 0x8u, ctx.R5);
    NTRModern.ARM9.Memory.Write32(hostRSP + 0xCu, ctx.R14);

    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(hostRSP, 4, true);
    ctx.R13 = guestRSP - 0x10u;

    // Adding zero copies R0 into R4 and always leaves C and V false; R0 itself is unchanged, so
    // the first FUN_020D090C call still gets the incoming pointer.
    uint src217 = ctx.R0;
    uint other217 = (0u) & 0xffffffffu;
    uint dst217 = (src217 + other217) & 0xffffffffu;
    ctx.C = (dst217 < src217);
    ctx.V = ((int)((src217 ^ dst217) & (other217 ^ dst217))) < 0;
    ctx.R4 = dst217;
    uint val1 = (1u) & 0xffffffffu;

    ctx.N = ((int)val1) < 0;
    ctx.Z = (val1 == 0u);
    ctx.R1 = val1;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D090Cu, true);
    // Return site 0x020B6066 with the Thumb bit set; every call below follows the same pattern.
    ctx.R14 = 0x020B6067u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6066u);
    Funcs.FUN_020D090C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6066u))
        return;
LAB_020b6066:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6060u, 4, true);

    // Two dependent loads: the pointer at R4 + 0xC, then the word at offset 0 of the structure it
    // points to, passed in R1. R0 is not reloaded and holds whatever FUN_020D090C left there.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0xCu);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D04F4u, true);
    ctx.R14 = 0x020B606Fu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B606Eu);
    Funcs.FUN_020D04F4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B606Eu))
        return;
LAB_020b606e:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6060u, 4, true);

    // R0 is reset to the base pointer before each FUN_020D090C and FUN_020D0930 call, since the
    // call before may have changed it.
    uint src124 = ctx.R4;
    uint other124 = (0u) & 0xffffffffu;
    uint dst124 = (src124 + other124) & 0xffffffffu;
    ctx.C = (dst124 < src124);
    ctx.V = ((int)((src124 ^ dst124) & (other124 ^ dst124))) < 0;
    ctx.R0 = dst124;
    uint val2 = (2u) & 0xffffffffu;

    ctx.N = ((int)val2) < 0;
    ctx.Z = (val2 == 0u);
    ctx.R1 = val2;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D090Cu, true);
    ctx.R14 = 0x020B6077u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6076u);
    Funcs.FUN_020D090C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6076u))
        return;
LAB_020b6076:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6060u, 4, true);

    // Same double load as before, this time from offset 4 of the structure pointed to by R4 + 0xC.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0xCu);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x4u);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D04F4u, true);
    ctx.R14 = 0x020B607Fu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B607Eu);
    Funcs.FUN_020D04F4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B607Eu))
        return;
LAB_020b607e:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6060u, 1, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6080u, 3, true);

    uint src146 = ctx.R4;
    uint other146 = (0u) & 0xffffffffu;
    uint dst146 = (src146 + other146) & 0xffffffffu;
    ctx.C = (dst146 < src146);
    ctx.V = ((int)((src146 ^ dst146) & (other146 ^ dst146))) < 0;
    ctx.R0 = dst146;
    uint val3 = (3u) & 0xffffffffu;

    ctx.N = ((int)val3) < 0;
    ctx.Z = (val3 == 0u);
    ctx.R1 = val3;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B6087u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6086u);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6086u))
        return;
LAB_020b6086:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6080u, 8, true);

    // R1 becomes 0x77 minus eight times the halfword at offset 8 of the pointed-to structure, with
    // R2 = 0x4A. For a halfword of 5: 5 << 3 = 40 and 0x77 - 40 = 0x4F, with N clear and C set; a
    // halfword of 15 gives 120, so R1 wraps to 0xFFFFFFFF with N set and C clear. R0 is left as
    // FUN_020D0930 returned it.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0xCu);
    // R5 is set once here and read again by the second subtraction; nothing reloads it in between.
    ctx.R5 = 0x77u;
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x8u);
    ctx.R2 = 0x4Au;
    ctx.R1 = ctx.R1 << 3;

    uint src120 = ctx.R5;
    uint other120 = (ctx.R1) & 0xffffffffu;
    uint dst120 = (src120 - other120) & 0xffffffffu;
    ctx.N = ((int)dst120) < 0;
    ctx.Z = (dst120 == 0u);
    ctx.C = (src120 >= other120);
    ctx.V = ((int)((src120 ^ other120) & (src120 ^ dst120))) < 0;
    ctx.R1 = dst120;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03CCu, true);
    ctx.R14 = 0x020B6097u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B6096u);
    Funcs.FUN_020D03CC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B6096u))
        return;
LAB_020b6096:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6080u, 4, true);

    uint src216 = ctx.R4;
    uint other216 = (0u) & 0xffffffffu;
    uint dst216 = (src216 + other216) & 0xffffffffu;
    ctx.C = (dst216 < src216);
    ctx.V = ((int)((src216 ^ dst216) & (other216 ^ dst216))) < 0;
    ctx.R0 = dst216;
    uint val3219 = (3u) & 0xffffffffu;

    ctx.N = ((int)val3219) < 0;
    ctx.Z = (val3219 == 0u);
    ctx.R1 = val3219;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B609Fu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B609Eu);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B609Eu))
        return;
LAB_020b609e:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B6080u, 1, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60A0u, 2, true);

    // FUN_020D0354 gets R1 = 1 and whatever R0 the previous call returned.
    uint val1227 = (1u) & 0xffffffffu;

    ctx.N = ((int)val1227) < 0;
    ctx.Z = (val1227 == 0u);
    ctx.R1 = val1227;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0354u, true);
    ctx.R14 = 0x020B60A5u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B60A4u);
    Funcs.FUN_020D0354(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B60A4u))
        return;
LAB_020b60a4:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60A0u, 4, true);

    uint src226 = ctx.R4;
    uint other226 = (0u) & 0xffffffffu;
    uint dst226 = (src226 + other226) & 0xffffffffu;
    ctx.C = (dst226 < src226);
    ctx.V = ((int)((src226 ^ dst226) & (other226 ^ dst226))) < 0;
    ctx.R0 = dst226;
    uint val4 = (4u) & 0xffffffffu;

    ctx.N = ((int)val4) < 0;
    ctx.Z = (val4 == 0u);
    ctx.R1 = val4;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B60ADu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B60ACu);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B60ACu))
        return;
LAB_020b60ac:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60A0u, 7, true);

    // Repeats the earlier computation with R2 = 0x59, reading the halfword afresh through R4 + 0xC
    // but taking the minuend from R5 as the calls in between left it.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0xCu);
    ctx.R2 = 0x59u;
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x8u);
    ctx.R1 = ctx.R1 << 3;

    uint src240 = ctx.R5;
    uint other240 = (ctx.R1) & 0xffffffffu;
    uint dst240 = (src240 - other240) & 0xffffffffu;
    ctx.N = ((int)dst240) < 0;
    ctx.Z = (dst240 == 0u);
    ctx.C = (src240 >= other240);
    ctx.V = ((int)((src240 ^ other240) & (src240 ^ dst240))) < 0;
    ctx.R1 = dst240;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03CCu, true);
    ctx.R14 = 0x020B60BBu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B60BAu);
    Funcs.FUN_020D03CC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B60BAu))
        return;
LAB_020b60ba:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60A0u, 3, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60C0u, 1, true);

    uint src250 = ctx.R4;
    uint other250 = (0u) & 0xffffffffu;
    uint dst250 = (src250 + other250) & 0xffffffffu;
    ctx.C = (dst250 < src250);
    ctx.V = ((int)((src250 ^ dst250) & (other250 ^ dst250))) < 0;
    ctx.R0 = dst250;
    uint val4253 = (4u) & 0xffffffffu;

    ctx.N = ((int)val4253) < 0;
    ctx.Z = (val4253 == 0u);
    ctx.R1 = val4253;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0930u, true);
    ctx.R14 = 0x020B60C3u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B60C2u);
    Funcs.FUN_020D0930(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B60C2u))
        return;
LAB_020b60c2:

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60C0u, 3, true);

    // Second FUN_020D0354 call, again with R1 = 1 and R0 as FUN_020D0930 left it.
    uint val1260 = (1u) & 0xffffffffu;

    ctx.N = ((int)val1260) < 0;
    ctx.Z = (val1260 == 0u);
    ctx.R1 = val1260;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0354u, true);
    ctx.R14 = 0x020B60C9u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020B60C8u);
    Funcs.FUN_020D0354(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B60C8u))
        return;
LAB_020b60c8:

    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B60C0u, 1, true);

    // Epilogue: R3, R4 and R5 come back from the frame and R13 rises by 16, restoring the stack
    // pointer from entry.
    uint spBefore = ctx.R13;
    uint popBase = spBefore;

    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase + 0x0u);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 0x4u);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 0x8u);
    uint _gret = NTRModern.ARM9.Memory.Read32(popBase + 0xCu);

    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 4, false);
    ctx.R13 = spBefore + 0x10u;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_gret, (_gret & 1u) != 0u);

    // No label in this routine is a jump target, so a mismatched return address from 0x020B605E up
    // to 0x020B60C9 always throws JumpError; outside that range IndirectJump runs and TailJump
    // follows. For example, 0x020B6081 clears to 0x020B6080 and throws.
    if ((_gret & ~1u) != entryRA)
    {
        if ((_gret & ~1u) >= 0x020B605Eu && (_gret & ~1u) < 0x020B60CAu)
        {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B605C", 0x020B60C8u, _gret);
        }
        uint _savedLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _gret);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, entryRA);
    }
    // The Thumb state bit, CPSR bit 5, follows bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_gret & 1u) << 5), 0xFF);
}

        }
    }
}
