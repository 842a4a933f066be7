/*
 * Runs one guest Thumb routine against the registers in ctx, guest Memory and the Scheduler cycle
 * counter. It saves R4 and the return address, keeps the incoming R0 in R4 and calls FUN_020A532C.
 * It then builds a 16-byte stack record: SP+0 and SP+8 hold that call's result, and SP+4 and SP+12
 * hold the incoming R0. The record's address and R1 = 0 go to FUN_02032D04, whose result feeds
 * FUN_02060368, whose result becomes R1 for FUN_020A4490. On a normal return R0 is 1.
 */
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {

// Calls: FUN_020a532c, FUN_02032d04, FUN_02060368, FUN_020a4490
public static void FUN_02036788(RecompContext ctx) {
    NoteEntry(33777544u);
    // The epilogue compares the popped return address with bl to choose between a plain return and
    // a jump elsewhere; for example, R14 = 0x02001235 gives 0x02001234.
    uint bl = ctx.R14 & ~0x1u;
    // A pending resume skips the prologue and continues just after the matching call, so the frame
    // is not pushed a second time.
    if (HasPendingResume) {
        if (TakePendingResume(33777554u)) goto resume_33777554;
        if (TakePendingResume(33777572u)) goto resume_33777572;
        if (TakePendingResume(33777576u)) goto resume_33777576;
        if (TakePendingResume(33777584u)) goto resume_33777584;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33777536u, 5, true) /*Thumb*/;
    NoteBlock(ctx, 33777544u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33777544u);
    /*inline*/
    uint r13 = ctx.R13;
    uint t0 = r13 - 8u;
    Memory.Write32(t0, ctx.R4);
    Memory.Write32(t0 + 4u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 2, true /*Thumb*/);
    ctx.R13 = r13 - 8u;
    ctx.R13 = ctx.R13 - 0x10u;
    /*movs*/
    uint li0 = ctx.R0;
    uint li1 = 0u;
    uint li2 = li0 + li1;
    ctx.N = (int)li2 < 0;
    ctx.Z = li2 == 0u;
    ctx.C = li2 < li0;
    // Adding zero forces C and V to false, because li2 equals li0 and li0 ^ li2 is 0; only N and Z
    // follow the value.
    ctx.V = (int)((li0 ^ li2) & (li1 ^ li2)) < 0;
    ctx.R4 = li2;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true) /*BL*/;
    // The link value is the next instruction's address, 33777554, with bit 0 set, so a return
    // through it lands in Thumb mode.
    ctx.R14 = 33777555u; /*BL*/ 
    PushActiveCall(33777554u);
    Funcs.FUN_020A532C(ctx); /*BL*/
    PopActiveCall();
    // If an unwind is under way and TryResumeAt does not claim this address, the method returns
    // without running the rest of its body.
    if (IsUnwinding && !TryResumeAt(33777554u)) return;
    resume_33777554:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777536u, 7, true) /*Thumb*/ + CPUTiming.FetchCycles(33777568u, 2, true) /*Thumb*/;
    /*movs*/
    ctx.R1 = ctx.R13;
    Memory.Write32(ctx.R13 + 8u, ctx.R0);
    Memory.Write32(ctx.R13 + 0u, ctx.R0);
    /*adds*/
    uint li3 = ctx.R1;
    uint li4 = 0u;
    uint li5 = li3 + li4;
    ctx.C = li5 < li3;
    ctx.V = (int)((li3 ^ li5) & (li4 ^ li5)) < 0;
    ctx.R0 = li5;
    Memory.Write32(ctx.R13 + 4u, ctx.R4);
    uint li6 = (0u /* legacy_move_immediate */);
    ctx.N = (int)li6 < 0;
    ctx.Z = li6 == 0u;
    ctx.R1 = li6;
    Memory.Write32(ctx.R13 + 12u, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true) /*BL*/;
    ctx.R14 = 33777573u; /*BL*/ 
    PushActiveCall(33777572u);
    Funcs.FUN_02032D04(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777572u)) return;
    resume_33777572:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777568u, 2, true) /*Thumb*/;
    Scheduler.Cycles += CPUTiming.JumpCycles(33948520u, true) /*BL*/;
    ctx.R14 = 33777577u; /*BL*/ 
    PushActiveCall(33777576u);
    Funcs.FUN_02060368(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777576u)) return;
    resume_33777576:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777568u, 4, true) /*Thumb*/;
    /*adds*/
    uint li12 = ctx.R0;
    uint li13 = 0u;
    uint li14 = li12 + li13;
    ctx.N = (int)li14 < 0;
    ctx.Z = li14 == 0u;
    ctx.C = li14 < li12;
    ctx.V = (int)((li12 ^ li14) & (li13 ^ li14)) < 0;
    ctx.R1 = li14;
    // R0 is reloaded from SP+4 because the calls in between overwrote it.
    ctx.R0 = Word(ctx.R13 + 4u) /*LoadWord*/;
    Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true) /*BL*/;
    ctx.R14 = 33777585u; /*BL*/ 
    PushActiveCall(33777584u);
    Funcs.FUN_020A4490(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777584u)) return;
    resume_33777584:;
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33777568u, 3, true) /*Thumb*/;
    uint li20 = (1u /* legacy_move_immediate */);
    ctx.N = (int)li20 < 0;
    ctx.Z = li20 == 0u;
    ctx.R0 = li20;
    ctx.R13 = ctx.R13 + 0x10u;
    /*inline*/
    uint r131 = ctx.R13;
    uint t1 = r131;
    ctx.R4 = Memory.Read32(t1);
    uint lretaddr0 = Memory.Read32(t1 + 4u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, false /*ARM*/);
    ctx.R13 = r131 + 8u;
    Scheduler.Cycles += CPUTiming.JumpCycles(lretaddr0, (lretaddr0 & 0x1u) != 0u);
    if ((lretaddr0 & ~0x1u) != bl) {
        // A return target inside this routine's own span throws; any other target goes through
        // IndirectJump and then TailJump.
        if ((lretaddr0 & ~0x1u) is >=33777546u and < 33777590u) throw JumpError("FUN_02036788", 33777588u, lretaddr0);
        uint tlr = ctx.R14;
        IndirectJump(ctx, lretaddr0);
        TailJump(ctx, tlr, bl);
    }
    // Bit 0 of the return address sets the CPSR T bit (0x20), so the mode matches the return
    // target.
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (lretaddr0 & 0x1u) << 5 /*T*/, 0xff);
}

}
}
}
