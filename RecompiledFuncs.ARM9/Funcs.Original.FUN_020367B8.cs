/*
 * Runs one guest Thumb routine on ctx, guest Memory and the Scheduler cycle counter. It saves
 * R3–R6 and the return address, reserves a 28-byte frame, keeps the incoming R0 in R4 and stores
 * FUN_020A532C's result in the frame. It then reads a word through a fixed address, and if that
 * word is zero it returns 0. Otherwise it takes a count from 0xb8 bytes past the address the word
 * holds and passes SP+0x10 and the count to FUN_020B2EB4. For each index it calls FUN_020B2888
 * with SP+0x10, the index and FUN_02060368's result for that index. Finally it calls FUN_020A5B2C
 * and FUN_020B2560 and returns 1.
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

// Calls: FUN_020a532c, FUN_020b2eb4, FUN_02060368, FUN_020b2888, FUN_020a5b2c, FUN_020b2560
public static void FUN_020367B8(RecompContext ctx) {
    NoteEntry(33777592u);
    // A popped return address equal to bl is treated as an ordinary return.
    uint bl = ctx.R14 & ~0x1u;
    // The resume points cover every call site and both loop labels, so a resumed pass re-enters
    // mid-body without pushing the frame again.
    if (HasPendingResume) {
        if (TakePendingResume(33777602u)) goto resume_33777602;
        if (TakePendingResume(33777622u)) goto resume_33777622;
        if (TakePendingResume(33777638u)) goto resume_33777638;
        if (TakePendingResume(33777642u)) goto for_condition_33777642;
        if (TakePendingResume(33777648u)) goto resume_33777648;
        if (TakePendingResume(33777658u)) goto resume_33777658;
        if (TakePendingResume(33777660u)) goto block_33777660;
        if (TakePendingResume(33777674u)) goto resume_33777674;
        if (TakePendingResume(33777680u)) goto resume_33777680;
        if (TakePendingResume(33777682u)) goto block_33777682;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33777568u, 4, true) /*Thumb*/ + CPUTiming.FetchCycles(33777600u, 1, true) /*Thumb*/;
    NoteBlock(ctx, 33777592u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33777592u);
    /*inline*/
    uint r13 = ctx.R13;
    uint t0 = r13 - 20u;
    Memory.Write32(t0, ctx.R3);
    Memory.Write32(t0 + 4u, ctx.R4);
    Memory.Write32(t0 + 8u, ctx.R5);
    Memory.Write32(t0 + 12u, ctx.R6);
    Memory.Write32(t0 + 16u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 5, true /*Thumb*/);
    ctx.R13 = r13 - 20u;
    // Frame layout: SP+0 and SP+8 hold FUN_020A532C's result, SP+4 and SP+12 hold the incoming R0,
    // and SP+0x10 onward is the area handed to FUN_020B2EB4 and FUN_020B2560.
    ctx.R13 = ctx.R13 - 0x1cu;
    /*movs*/
    uint li0 = ctx.R0;
    uint li1 = 0u;
    uint li2 = li0 + li1;
    ctx.N = (int)li2 < 0;
    ctx.Z = li2 == 0u;
    ctx.C = li2 < li0;
    ctx.V = (int)((li0 ^ li2) & (li1 ^ li2)) < 0;
    ctx.R4 = li2;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true) /*BL*/;
    ctx.R14 = 33777603u; /*BL*/ 
    PushActiveCall(33777602u);
    Funcs.FUN_020A532C(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777602u)) return;
    resume_33777602:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777600u, 8, true) /*Thumb*/;
    Memory.Write32(ctx.R13 + 8u, ctx.R0);
    Memory.Write32(ctx.R13 + 0u, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33777688u /*literal*/ /*literal_load*/);
    ctx.R0 = 35242168u;
    Memory.Write32(ctx.R13 + 12u, ctx.R4);
    ctx.R0 = Word(ctx.R0) /*LoadWord*/;
    Memory.Write32(ctx.R13 + 4u, ctx.R4);
    /*subs*/
    uint li12 = ctx.R0;
    uint li13 = 0u;
    uint li14 = li12 - li13;
    // Subtracting zero leaves C true and V false, so only Z carries information: it is set exactly
    // when the loaded word is zero.
    ctx.Z = li14 == 0;
    ctx.C = li12 >= li13;
    ctx.V = (int)((li12 ^ li13) & (li12 ^ li14)) < 0;
    // A zero word skips all further calls and leaves through block_33777682 with R0 = 0.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.FetchCycles(33777600u, 2, true) /*Thumb*/;
        uint li20 = (0u /* legacy_move_immediate */);
        ctx.N = (int)li20 < 0;
        ctx.Z = li20 == 0u;
        ctx.R0 = li20;
        Scheduler.Cycles += CPUTiming.JumpCycles(33777682u, true) /*Thumb*/;
        goto block_33777682;
    }
    else {
        Scheduler.Cycles += CPUTiming.JumpCycles(33777622u, true) /*Thumb*/;
        goto resume_33777622;
    }
    resume_33777622:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777600u, 5, true) /*Thumb*/ + CPUTiming.FetchCycles(33777632u, 3, true) /*Thumb*/;
    ctx.R0 = ctx.R0 + 0xb8u;
    ctx.R0 = Word(ctx.R0) /*LoadWord*/;
    ctx.R6 = ctx.R13 + 0x10u;
    // R5 is the count minus one and serves as the inclusive upper bound for the index in R4; R1
    // adds the 1 back, so FUN_020B2EB4 receives the count itself.
    ctx.R5 = ctx.R0 - 1u;
    /*movs*/
    ctx.R0 = ctx.R6;
    uint li48 = ctx.R5;
    uint li49 = 1u;
    uint li50 = li48 + li49;
    ctx.N = (int)li50 < 0;
    ctx.Z = li50 == 0u;
    ctx.C = li50 < li48;
    ctx.V = (int)((li48 ^ li50) & (li49 ^ li50)) < 0;
    ctx.R1 = li50;
    Scheduler.Cycles += CPUTiming.JumpCycles(34287284u, true) /*BL*/;
    ctx.R14 = 33777639u; /*BL*/ 
    PushActiveCall(33777638u);
    Funcs.FUN_020B2EB4(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777638u)) return;
    resume_33777638:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777632u, 2, true) /*Thumb*/;
    /*inline*/
    ctx.R4 = 0u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33777660u, true) /*Thumb*/;
    goto block_33777660;
    
for_condition_33777642:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777632u, 3, true) /*Thumb*/;
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33777642u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33777642u);
    uint li61 = ctx.R4;
    uint li62 = 0u;
    uint li63 = li61 + li62;
    ctx.N = (int)li63 < 0;
    ctx.Z = li63 == 0u;
    ctx.C = li63 < li61;
    ctx.V = (int)((li61 ^ li63) & (li62 ^ li63)) < 0;
    ctx.R0 = li63;
    Scheduler.Cycles += CPUTiming.JumpCycles(33948520u, true) /*BL*/;
    ctx.R14 = 33777649u; /*BL*/ 
    PushActiveCall(33777648u);
    Funcs.FUN_02060368(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777648u)) return;
    resume_33777648:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777632u, 5, true) /*Thumb*/;
    // FUN_02060368's result for index R4 becomes the third argument of FUN_020B2888.
    ctx.R2 = ctx.R0;
    /*movs*/
    ctx.R0 = ctx.R6;
    uint li64 = ctx.R4;
    uint li65 = 0u;
    uint li66 = li64 + li65;
    ctx.N = (int)li66 < 0;
    ctx.Z = li66 == 0u;
    ctx.C = li66 < li64;
    ctx.V = (int)((li64 ^ li66) & (li65 ^ li66)) < 0;
    ctx.R1 = li66;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285704u, true) /*BL*/;
    ctx.R14 = 33777659u; /*BL*/ 
    PushActiveCall(33777658u);
    Funcs.FUN_020B2888(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777658u)) return;
    resume_33777658:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777632u, 1, true) /*Thumb*/;
    /*adds*/
    ctx.R4 = ctx.R4 + 1u;
    block_33777660:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777632u, 2, true) /*Thumb*/;
    uint li70 = ctx.R4;
    uint li71 = ctx.R5;
    uint li72 = li70 - li71;
    ctx.N = (int)li72 < 0;
    ctx.Z = li72 == 0u;
    ctx.C = li70 >= li71;
    ctx.V = (int)((li70 ^ li71) & (li70 ^ li72)) < 0;
    // Z or N != V after R4 - R5 means R4 <= R5 as signed values, so indices 0 through R5 run. A
    // count of 3 gives R5 = 2 and three passes, while a count of 0 gives R5 = -1 and no pass.
    if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33777642u, true) /*Thumb*/;
        goto for_condition_33777642;
    }
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33777664u, 5, true) /*Thumb*/;
    ctx.R3 = ctx.R13 + 0x14u;
    // R0 is reloaded from SP+4 because the loop used R0 for arguments and results.
    ctx.R0 = Word(ctx.R13 + 4u) /*LoadWord*/;
    /*inline*/
    uint r131 = ctx.R3;
    uint t1 = r131;
    // R1 and R2 take the words at SP+0x14 and SP+0x18 as further arguments for FUN_020A5B2C, and
    // R3 ends 8 bytes past them.
    ctx.R1 = Memory.Read32(t1);
    ctx.R2 = Memory.Read32(t1 + 4u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, false /*ARM*/);
    ctx.R3 = r131 + 8u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, true) /*BL*/;
    ctx.R14 = 33777675u; /*BL*/ 
    PushActiveCall(33777674u);
    Funcs.FUN_020A5B2C(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777674u)) return;
    resume_33777674:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777664u, 3, true) /*Thumb*/;
    ctx.R0 = ctx.R13 + 0x10u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true) /*BL*/;
    ctx.R14 = 33777681u; /*BL*/ 
    PushActiveCall(33777680u);
    Funcs.FUN_020B2560(ctx); /*BL*/
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(33777680u)) return;
    resume_33777680:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33777664u, 1, true) /*Thumb*/;
    uint li80 = (1u /* legacy_move_immediate */);
    ctx.N = (int)li80 < 0;
    ctx.Z = li80 == 0u;
    ctx.R0 = li80;
    // Both exit paths meet here, with R0 = 1 after the full path or R0 = 0 from the zero-word
    // branch.
    block_33777682:;
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33777664u, 2, true) /*Thumb*/;
    ctx.R13 = ctx.R13 + 0x1cu;
    /*inline*/
    uint r132 = ctx.R13;
    uint t2 = r132;
    ctx.R3 = Memory.Read32(t2);
    ctx.R4 = Memory.Read32(t2 + 4u);
    ctx.R5 = Memory.Read32(t2 + 8u);
    ctx.R6 = Memory.Read32(t2 + 12u);
    uint lretaddr1 = Memory.Read32(t2 + 16u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 5, false /*ARM*/);
    ctx.R13 = r132 + 20u;
    Scheduler.Cycles += CPUTiming.JumpCycles(lretaddr1, (lretaddr1 & 0x1u) != 0u);
    if ((lretaddr1 & ~0x1u) == bl) goto epilog_1;
    // A popped target that matches one of this routine's labels jumps straight to it. Any other
    // target inside the routine's span throws, and targets outside it go through IndirectJump and
    // then TailJump.
    uint ltarget1 = lretaddr1 & ~0x1u;
    if (ltarget1 == 33777622u) goto resume_33777622;
    if (ltarget1 == 33777642u) goto for_condition_33777642;
    if (ltarget1 == 33777660u) goto block_33777660;
    if (ltarget1 == 33777682u) goto block_33777682;
    if ((lretaddr1 & ~0x1u) is >=33777594u and < 33777692u) throw JumpError("FUN_020367B8", 33777684u, lretaddr1);
    uint tlr = ctx.R14;
    IndirectJump(ctx, lretaddr1);
    TailJump(ctx, tlr, bl);
    
epilog_1:;
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (lretaddr1 & 0x1u) << 5 /*T*/, 0xff);
}

}
}
}
