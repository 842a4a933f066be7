/*
 * Runs one translated ARM9 routine on a RecompContext. It saves R3–R7 and R14, reserves 32 more
 * bytes of stack, and keeps its R0 argument in R5. Through the word at R5+16, and once the word at
 * R5+12, it makes a fixed series of calls: a setup pass through a stack buffer, a loop for R4 =
 * 21..25 that passes 1 or 0 per halfword, two loops for R4 = 9..10 and 13..18 that pair
 * FUN_020D090C with FUN_020D04F4, a loop for R4 = 2..7 that passes a three-way compare result, and
 * fixed calls with 11, 12 and FUN_020D093C. Every call adds its cost to Scheduler.Cycles and is
 * bracketed by PushActiveCall and PopActiveCall with a return address that the pending-resume
 * table at entry maps back to a label. The epilogue pops the frame and then returns, re-enters one
 * of its own labels, throws, or jumps indirectly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original {
        public static void FUN_020BB050 (RecompContext ctx) {
Recomp.NoteEntry(34320464);
    // The caller's link value with bit 0 cleared. It is read before the resume table so that the
    // final return check has the same reference whether the body ran from the top or from a resume
    // label.
    uint @as = ctx.R14 & 4294967294u;
    if (Recomp.HasPendingResume) {
        // Each address is the return address of one call below, with bit 0 clear. A pending resume
        // jumps straight to the label after that call and skips the prologue, so the frame pushed
        // at entry must already be on the stack.
        if (Recomp.TakePendingResume(34320482u)) { goto L0_large_1; }
        if (Recomp.TakePendingResume(34320490u)) { goto L1_large_1; }
        if (Recomp.TakePendingResume(34320498u)) { goto L2_large_1; }
        if (Recomp.TakePendingResume(34320512u)) { goto L3_large_1; }
        if (Recomp.TakePendingResume(34320514u)) { goto L4_large_1; }
        if (Recomp.TakePendingResume(34320526u)) { goto L5_large_1; }
        if (Recomp.TakePendingResume(34320546u)) { goto L6_large_1; }
        if (Recomp.TakePendingResume(34320552u)) { goto L7_large_1; }
        if (Recomp.TakePendingResume(34320568u)) { goto L8_large_1; }
        if (Recomp.TakePendingResume(34320574u)) { goto L9_large_1; }
        if (Recomp.TakePendingResume(34320576u)) { goto L10_large_1; }
        if (Recomp.TakePendingResume(34320580u)) { goto L11_large_1; }
        if (Recomp.TakePendingResume(34320594u)) { goto L12_large_1; }
        if (Recomp.TakePendingResume(34320608u)) { goto L13_large_1; }
        if (Recomp.TakePendingResume(34320612u)) { goto L14_large_1; }
        if (Recomp.TakePendingResume(34320620u)) { goto L15_large_1; }
        if (Recomp.TakePendingResume(34320626u)) { goto L16_large_1; }
        if (Recomp.TakePendingResume(34320634u)) { goto L17_large_1; }
        if (Recomp.TakePendingResume(34320644u)) { goto L18_large_1; }
        if (Recomp.TakePendingResume(34320654u)) { goto L19_large_1; }
        if (Recomp.TakePendingResume(34320662u)) { goto L20_large_1; }
        if (Recomp.TakePendingResume(34320668u)) { goto L21_large_1; }
        if (Recomp.TakePendingResume(34320676u)) { goto L22_large_1; }
        if (Recomp.TakePendingResume(34320690u)) { goto L23_large_1; }
        if (Recomp.TakePendingResume(34320700u)) { goto L24_large_1; }
        if (Recomp.TakePendingResume(34320726u)) { goto L25_large_1; }
        if (Recomp.TakePendingResume(34320732u)) { goto L26_large_1; }
        if (Recomp.TakePendingResume(34320740u)) { goto L27_large_1; }
        if (Recomp.TakePendingResume(34320748u)) { goto L28_large_1; }
        if (Recomp.TakePendingResume(34320762u)) { goto L29_large_1; }
        if (Recomp.TakePendingResume(34320770u)) { goto L30_large_1; }
        if (Recomp.TakePendingResume(34320778u)) { goto L31_large_1; }
        if (Recomp.TakePendingResume(34320786u)) { goto L32_large_1; }
        if (Recomp.TakePendingResume(34320792u)) { goto L33_large_1; }
    }
    // The fetch cost is split over two calls whose base addresses are 32 bytes apart. Each call
    // counts the block's instructions that lie in one aligned 32-byte span.
    Scheduler.Cycles += CPUTiming.FetchCycles(34320448, 8, true) +
      CPUTiming.FetchCycles(34320480, 1, true);
    // Only a fresh entry notes this block and services due events here. A resume jumps past both.
    Recomp.NoteBlock(ctx, 34320464);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320464);
    uint by = ctx.R13;
    uint @do = by - 24;
    Memory.Write32(@do, ctx.R3);
    Memory.Write32(@do + 4, ctx.R4);
    Memory.Write32(@do + 8, ctx.R5);
    Memory.Write32(@do + 12, ctx.R6);
    Memory.Write32(@do + 16, ctx.R7);
    Memory.Write32(@do + 20, ctx.R14);
    // The six stores go out as one sequential burst, so the burst's saving is subtracted from the
    // cycle count.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 6, true);
    ctx.R13 = by - 24;
    // A further 32 bytes of locals sit below the saved registers. The calls below use SP+16 and
    // SP+0 as buffer addresses, and the epilogue gives the 32 bytes back before it pops.
    ctx.R13 = ctx.R13 - 32;
    // R5 holds the argument for the whole routine. R5 is in the saved set, so the caller gets its
    // own R5 back at exit.
    ctx.R5 = ctx.R0;
    // R1 becomes the pointer stored at R5+16. The halfwords read later at fixed and indexed
    // offsets come from the memory it points at.
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    // R6 holds the SP+16 buffer address across the next three calls, until the first loop reuses
    // R6 as an index.
    ctx.R6 = ctx.R13 + 16;
    ctx.R1 = Loads.Halfword(ctx.R1 + 4);
    uint @if = ctx.R6;
    uint @in = 0;
    uint @is = @if + @in;
    ctx.N = (@is & 0x80000000u) != 0;
    ctx.Z = @is == 0;
    // A register copy is modelled as an add of zero. NZCV are updated as that flag-setting
    // instruction would update them, and C and V always come out clear.
    ctx.C = @is < @if;
    ctx.V = ((@if ^ @is) & (@in ^ @is) & 0x80000000u) != 0;
    ctx.R0 = @is;
    Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
    // Bit 0 of the link value is set so that the callee returns in Thumb state. PushActiveCall and
    // TryResumeAt get the same address without that bit.
    ctx.R14 = 34320482 | 1;
    Recomp.PushActiveCall(34320482);
    Funcs.FUN_02035AE4(ctx);
    Recomp.PopActiveCall();
    // During an unwind, the rest of the routine runs only if the unwind can resume at this call's
    // return point. Otherwise it returns at once and leaves the frame in place. The same pattern
    // follows every call.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320482)) return;
    L0_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320480, 4, true);
    uint on = ctx.R5;
    uint @or = 0;
    uint @add = on + @or;
    // This add of zero and the move of 19 are two flag-setting instructions. Only N and Z come
    // from the second, while C and V keep the values from the add.
    ctx.C = @add < on;
    ctx.V = ((on ^ @add) & (@or ^ @add) & 0x80000000u) != 0;
    ctx.R0 = @add;
    uint @and = 19;
    ctx.N = (@and & 0x80000000u) != 0;
    ctx.Z = @and == 0;
    ctx.R1 = @and;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
    ctx.R14 = 34320490 | 1;
    Recomp.PushActiveCall(34320490);
    Funcs.FUN_020D0924(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320490)) return;
    L1_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320480, 4, true);
    // R4 keeps the result of FUN_020D0924(R5, 19) for use as R0 in the FUN_020CFEEC call below.
    ctx.R4 = ctx.R0;
    uint eik = ctx.R6;
    uint eil = 0;
    uint eim = eik + eil;
    ctx.N = (eim & 0x80000000u) != 0;
    ctx.Z = eim == 0;
    ctx.C = eim < eik;
    ctx.V = ((eik ^ eim) & (eil ^ eim) & 0x80000000u) != 0;
    ctx.R0 = eim;
    Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
    ctx.R14 = 34320498 | 1;
    Recomp.PushActiveCall(34320498);
    Funcs.FUN_020750A0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320498)) return;
    L2_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320480, 7, true);
    // R2 is the FUN_020750A0 result for the SP+16 buffer.
    ctx.R2 = ctx.R0;
    ctx.R3 = Loads.Word(ctx.R5 + 16);
    ctx.R1 = 4;
    // This is the same halfword at record+4 that was read unsigned for FUN_02035AE4, but here it
    // is sign-extended. 0xFFFF gives 65535 there and 0xFFFFFFFF here.
    ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
    uint ein = ctx.R4;
    uint eio = 0;
    uint eip = ein + eio;
    ctx.N = (eip & 0x80000000u) != 0;
    ctx.Z = eip == 0;
    ctx.C = eip < ein;
    ctx.V = ((ein ^ eip) & (eio ^ eip) & 0x80000000u) != 0;
    ctx.R0 = eip;
    Scheduler.Cycles += CPUTiming.JumpCycles(34406124, true);
    ctx.R14 = 34320512 | 1;
    Recomp.PushActiveCall(34320512);
    Funcs.FUN_020CFEEC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320512)) return;
    L3_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320512, 1, true);
    // R4 counts from 21. L4 is both the loop head and a resume or return target.
    ctx.R4 = 21;
    L4_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320512, 6, true);
    // Each loop head notes its block and checks events, so due events are serviced once per
    // iteration and not only at entry.
    Recomp.NoteBlock(ctx, 34320514);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320514);
    // R6 = R4 − 21 is the entry index. For R4 = 23 it is 2. The flags this subtract sets are not
    // read before the call replaces them.
    ctx.R6 = ctx.R4;
    ctx.R0 = ctx.R5;
    ctx.R1 = ctx.R4;
    uint eiq = ctx.R6;
    uint eir = 21;
    uint eis = eiq - eir;
    ctx.N = (eis & 0x80000000u) != 0;
    ctx.Z = eis == 0;
    ctx.C = eiq >= eir;
    ctx.V = ((eiq ^ eir) & (eiq ^ eis) & 0x80000000u) != 0;
    ctx.R6 = eis;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
    ctx.R14 = 34320526 | 1;
    Recomp.PushActiveCall(34320526);
    Funcs.FUN_020D0924(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320526)) return;
    L5_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320512, 7, true);
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    // The index is doubled into a byte offset, and R6 keeps that offset for the rest of the
    // iteration. R4 = 23 gives 4, so the halfword is read at record+10, and offsets 6 to 14 are
    // covered.
    ctx.R6 = ctx.R6 << 1;
    ctx.R1 = ctx.R1 + ctx.R6;
    ctx.R1 = Loads.Halfword(ctx.R1 + 6);
    // R7 keeps the FUN_020D0924 result through this iteration. On the zero path R0 still holds it
    // when FUN_020D0004 is called at L10.
    ctx.R7 = ctx.R0;
    uint eit = ctx.R1;
    uint eiu = 0;
    uint eiv = eit - eiu;
    ctx.N = (eiv & 0x80000000u) != 0;
    ctx.Z = eiv == 0;
    ctx.C = eit >= eiu;
    ctx.V = ((eit ^ eiu) & (eit ^ eiv) & 0x80000000u) != 0;
    // A zero halfword skips the buffer calls and reaches FUN_020D0004 with R1 = 0. A nonzero
    // halfword first runs the SP+0 buffer calls and FUN_020CFEEC, then reaches it with R1 = 1.
    if (ctx.Z) {
      Scheduler.Cycles += CPUTiming.JumpCycles(34320574, true);
      goto L9_large_1;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34320512, 2, true) +
      CPUTiming.FetchCycles(34320544, 1, true);
    // Here the buffer is SP+0 and R1 is the nonzero halfword just tested, so FUN_02035AE4 fills it
    // from that value.
    ctx.R0 = ctx.R13;
    Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
    ctx.R14 = 34320546 | 1;
    Recomp.PushActiveCall(34320546);
    Funcs.FUN_02035AE4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320546)) return;
    L6_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320544, 3, true);
    // FUN_020750A0 gets the same SP+0 buffer that FUN_02035AE4 just filled.
    ctx.R0 = ctx.R13;
    Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
    ctx.R14 = 34320552 | 1;
    Recomp.PushActiveCall(34320552);
    Funcs.FUN_020750A0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320552)) return;
    L7_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320544, 8, true);
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    ctx.R2 = ctx.R0;
    // R3 is the record plus the byte offset, so the signed load at R3+6 rereads the halfword that
    // was tested nonzero, now sign-extended.
    ctx.R3 = ctx.R1 + ctx.R6;
    ctx.R1 = 6;
    ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
    uint eiw = ctx.R7;
    uint eix = 0;
    uint eiy = eiw + eix;
    ctx.N = (eiy & 0x80000000u) != 0;
    ctx.Z = eiy == 0;
    ctx.C = eiy < eiw;
    ctx.V = ((eiw ^ eiy) & (eix ^ eiy) & 0x80000000u) != 0;
    ctx.R0 = eiy;
    Scheduler.Cycles += CPUTiming.JumpCycles(34406124, true);
    ctx.R14 = 34320568 | 1;
    Recomp.PushActiveCall(34320568);
    Funcs.FUN_020CFEEC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320568)) return;
    L8_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320544, 3, true);
    uint eiz = ctx.R7;
    uint eja = 0;
    uint ejb = eiz + eja;
    ctx.C = ejb < eiz;
    ctx.V = ((eiz ^ ejb) & (eja ^ ejb) & 0x80000000u) != 0;
    ctx.R0 = ejb;
    uint ejc = 1;
    ctx.N = (ejc & 0x80000000u) != 0;
    ctx.Z = ejc == 0;
    ctx.R1 = ejc;
    // The nonzero path has already set R0 and R1, so it skips the zero case and joins at L10.
    Scheduler.Cycles += CPUTiming.JumpCycles(34320576, true);
    goto L10_large_1;
    L9_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320544, 1, true);
    uint ejd = 0;
    ctx.N = (ejd & 0x80000000u) != 0;
    ctx.Z = ejd == 0;
    ctx.R1 = ejd;
    L10_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320576, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
    ctx.R14 = 34320580 | 1;
    Recomp.PushActiveCall(34320580);
    Funcs.FUN_020D0004(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320580)) return;
    L11_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320576, 3, true);
    ctx.R4 = ctx.R4 + 1;
    uint eje = ctx.R4;
    // C is not written for this compare. The branch below reads only Z, N and V.
    uint ejf = 25;
    uint ejg = eje - ejf;
    ctx.N = (ejg & 0x80000000u) != 0;
    ctx.Z = ejg == 0;
    ctx.V = ((eje ^ ejf) & (eje ^ ejg) & 0x80000000u) != 0;
    // This is a signed "less or equal" test against 25, so the body runs for R4 = 21..25, five
    // entries. R6 = R4 − 21 gives index 0..4.
    if (ctx.Z || ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(34320514, true);goto L4_large_1;}
    Scheduler.Cycles += CPUTiming.FetchCycles(34320576, 4, true);
    uint ejh = ctx.R5;
    uint eji = 0;
    uint ejj = ejh + eji;
    ctx.C = ejj < ejh;
    ctx.V = ((ejh ^ ejj) & (eji ^ ejj) & 0x80000000u) != 0;
    ctx.R0 = ejj;
    uint ejk = 1;
    ctx.N = (ejk & 0x80000000u) != 0;
    ctx.Z = ejk == 0;
    // FUN_020D0918 is called with R0 = R5 and R1 = 1. Its R0 result is left in place as the first
    // argument of FUN_020CFDA4.
    ctx.R1 = ejk;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34320594 | 1;
    Recomp.PushActiveCall(34320594);
    Funcs.FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320594)) return;
    L12_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320576, 7, true);
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    // The record's first halfword, at offset 0.
    ctx.R1 = Loads.Halfword(ctx.R1);
    uint ejl = ctx.R1;
    uint ejm = 2;
    uint ejn = ejl + ejm;
    // Only V is kept from this add of 2, because the shift pair after it sets N, Z and C again.
    ctx.V = ((ejl ^ ejn) & (ejm ^ ejn) & 0x80000000u) != 0;
    ctx.R1 = ejn;
    ctx.R1 = ctx.R1 << 16;
    // The record's first halfword plus 2 is cut to 16 bits and sign-extended. For example, 5 gives
    // 7, 0x7FFE gives −32768, and 0xFFFF gives 1.
    uint ejo = (uint)((int)ctx.R1 >> 16);
    ctx.N = (ejo & 0x80000000u) != 0;
    ctx.Z = ejo == 0;
    // C is bit 15 of the shifted value, which is the last bit the 16-place arithmetic shift drops.
    ctx.C = ((ctx.R1 & 0x8000u) != 0);
    ctx.R1 = ejo;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
    ctx.R14 = 34320608 | 1;
    Recomp.PushActiveCall(34320608);
    Funcs.FUN_020CFDA4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320608)) return;
    L13_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320608, 2, true);
    // R4 = 9..10 runs two entries. R6 = 1 is the constant passed to FUN_020D051C, and it stays 1
    // across calls because R4–R7 are callee-saved under the ARM calling convention.
    ctx.R4 = 9;
    ctx.R6 = 1;
    L14_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320608, 4, true);
    Recomp.NoteBlock(ctx, 34320612);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320612);
    // R0 = R5 and R1 = R4 select the entry for FUN_020D090C. Its result stays in R0 as the first
    // argument of FUN_020D051C.
    ctx.R0 = ctx.R5;
    uint ekc = ctx.R4;
    uint ekd = 0;
    uint eke = ekc + ekd;
    ctx.N = (eke & 0x80000000u) != 0;
    ctx.Z = eke == 0;
    ctx.C = eke < ekc;
    ctx.V = ((ekc ^ eke) & (ekd ^ eke) & 0x80000000u) != 0;
    ctx.R1 = eke;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320620 | 1;
    Recomp.PushActiveCall(34320620);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320620)) return;
    L15_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320608, 3, true);
    // R1 gets the constant 1 held in R6.
    uint ekf = ctx.R6;
    uint ekg = 0;
    uint ekh = ekf + ekg;
    ctx.N = (ekh & 0x80000000u) != 0;
    ctx.Z = ekh == 0;
    ctx.C = ekh < ekf;
    ctx.V = ((ekf ^ ekh) & (ekg ^ ekh) & 0x80000000u) != 0;
    ctx.R1 = ekh;
    Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
    ctx.R14 = 34320626 | 1;
    Recomp.PushActiveCall(34320626);
    Funcs.FUN_020D051C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320626)) return;
    L16_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320608, 4, true);
    // FUN_020D090C is called again with the same two arguments. This second result becomes R0 for
    // FUN_020D04F4.
    ctx.R0 = ctx.R5;
    uint eki = ctx.R4;
    uint ekj = 0;
    uint ekk = eki + ekj;
    ctx.N = (ekk & 0x80000000u) != 0;
    ctx.Z = ekk == 0;
    ctx.C = ekk < eki;
    ctx.V = ((eki ^ ekk) & (ekj ^ ekk) & 0x80000000u) != 0;
    ctx.R1 = ekk;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320634 | 1;
    Recomp.PushActiveCall(34320634);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320634)) return;
    L17_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320608, 3, true) +
      CPUTiming.FetchCycles(34320640, 2, true);
    ctx.R2 = Loads.Word(ctx.R5 + 16);
    // The halfword is read at record + R4×2, which gives offsets 18 and 20.
    uint ekl = ctx.R4 << 1;
    ctx.N = (ekl & 0x80000000u) != 0;
    ctx.Z = ekl == 0;
    // C is bit 31 of R4, the bit the one-place left shift drops.
    ctx.C = ((ctx.R4 & 0x80000000u) != 0);
    ctx.R1 = ekl;
    ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
    Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
    ctx.R14 = 34320644 | 1;
    Recomp.PushActiveCall(34320644);
    Funcs.FUN_020D04F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320644)) return;
    L18_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320640, 3, true);
    // The counter is bumped and tested in the same way as the first loop. R4 = 11 is the first
    // value that leaves.
    ctx.R4 = ctx.R4 + 1;
    uint ekm = ctx.R4;
    uint ekn = 10;
    uint eko = ekm - ekn;
    ctx.N = (eko & 0x80000000u) != 0;
    ctx.Z = eko == 0;
    ctx.V = ((ekm ^ ekn) & (ekm ^ eko) & 0x80000000u) != 0;
    if (ctx.Z || ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(34320612, true);goto L14_large_1;}
    Scheduler.Cycles += CPUTiming.FetchCycles(34320640, 2, true);
    // The same call pattern repeats for R4 = 13..18. R6 is set to 1 again before the loop.
    ctx.R4 = 13;
    ctx.R6 = 1;
    L19_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320640, 4, true);
    Recomp.NoteBlock(ctx, 34320654);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320654);
    ctx.R0 = ctx.R5;
    uint ekp = ctx.R4;
    uint ekq = 0;
    uint ekr = ekp + ekq;
    ctx.N = (ekr & 0x80000000u) != 0;
    ctx.Z = ekr == 0;
    ctx.C = ekr < ekp;
    ctx.V = ((ekp ^ ekr) & (ekq ^ ekr) & 0x80000000u) != 0;
    ctx.R1 = ekr;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320662 | 1;
    Recomp.PushActiveCall(34320662);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320662)) return;
    L20_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320640, 3, true);
    uint eks = ctx.R6;
    uint ekt = 0;
    uint eku = eks + ekt;
    ctx.N = (eku & 0x80000000u) != 0;
    ctx.Z = eku == 0;
    ctx.C = eku < eks;
    ctx.V = ((eks ^ eku) & (ekt ^ eku) & 0x80000000u) != 0;
    ctx.R1 = eku;
    Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
    ctx.R14 = 34320668 | 1;
    Recomp.PushActiveCall(34320668);
    Funcs.FUN_020D051C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320668)) return;
    L21_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320640, 2, true) +
      CPUTiming.FetchCycles(34320672, 2, true);
    ctx.R0 = ctx.R5;
    uint ekv = ctx.R4;
    uint ekw = 0;
    uint ekx = ekv + ekw;
    ctx.N = (ekx & 0x80000000u) != 0;
    ctx.Z = ekx == 0;
    ctx.C = ekx < ekv;
    ctx.V = ((ekv ^ ekx) & (ekw ^ ekx) & 0x80000000u) != 0;
    ctx.R1 = ekx;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320676 | 1;
    Recomp.PushActiveCall(34320676);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320676)) return;
    L22_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320672, 7, true);
    ctx.R2 = Loads.Word(ctx.R5 + 16);
    // Here the offset is record + R4×2 − 4. R4 = 13 gives 22, and R4 = 18 gives 32, so six
    // halfwords are read.
    ctx.R1 = ctx.R4 << 1;
    ctx.R1 = ctx.R2 + ctx.R1;
    uint eky = ctx.R1;
    uint ekz = 4;
    uint ela = eky - ekz;
    ctx.N = (ela & 0x80000000u) != 0;
    ctx.Z = ela == 0;
    ctx.C = eky >= ekz;
    ctx.V = ((eky ^ ekz) & (eky ^ ela) & 0x80000000u) != 0;
    ctx.R1 = ela;
    // The halfword is read at the address just computed. The flags from the subtract of 4 are not
    // read before the call.
    ctx.R1 = Loads.Halfword(ctx.R1);
    Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
    ctx.R14 = 34320690 | 1;
    Recomp.PushActiveCall(34320690);
    Funcs.FUN_020D04F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320690)) return;
    L23_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320672, 3, true);
    ctx.R4 = ctx.R4 + 1;
    uint elb = ctx.R4;
    uint elc = 18;
    uint eld = elb - elc;
    ctx.N = (eld & 0x80000000u) != 0;
    ctx.Z = eld == 0;
    ctx.V = ((elb ^ elc) & (elb ^ eld) & 0x80000000u) != 0;
    // Exits once R4 reaches 19. That is six iterations.
    if (ctx.Z || ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(34320654, true);goto L19_large_1;}
    Scheduler.Cycles += CPUTiming.FetchCycles(34320672, 2, true);
    // R4 counts 2..7. R7 = 0 is the default result that is copied into R6 at the start of each
    // iteration.
    ctx.R4 = 2;
    ctx.R7 = 0;
    L24_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320672, 2, true) +
      CPUTiming.FetchCycles(34320704, 9, true);
    Recomp.NoteBlock(ctx, 34320700);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320700);
    // R4 runs from 2 to 7, but the table index is R4 − 2. That gives byte offsets 0..10 from +22
    // in the record at R5+16 (the same six halfwords as the previous loop) and from +52 in the
    // record at R5+12.
    ctx.R0 = ctx.R4 - 2;
    ctx.R1 = ctx.R0 << 1;
    ctx.R0 = Loads.Word(ctx.R5 + 16);
    ctx.R2 = Loads.Word(ctx.R5 + 12);
    ctx.R0 = ctx.R0 + ctx.R1;
    ctx.R1 = ctx.R2 + ctx.R1;
    ctx.R0 = Loads.Halfword(ctx.R0 + 22);
    ctx.R1 = Loads.Halfword(ctx.R1 + 52);
    // R6 starts at 0, which stays the result when the two halfwords are equal.
    ctx.R6 = ctx.R7;
    uint ele = ctx.R1;
    uint elf = ctx.R0;
    // This is an unsigned comparison of the two halfwords. R6 ends as 0 when they are equal, 1
    // when the R5+12 value is smaller, and 2 when it is larger. For example, 10 against 7 gives 2.
    ctx.C = ele >= elf;
    // When R1 ≥ R0 the carry path falls into L25, where equality is told apart from greater-than.
    if (ctx.C) {
      Scheduler.Cycles += CPUTiming.JumpCycles(34320726, true);
    } else {
      Scheduler.Cycles += CPUTiming.FetchCycles(34320704, 2, true);
      ctx.R6 = 1;
      Scheduler.Cycles += CPUTiming.JumpCycles(34320732, true);
      goto L26_large_1;
    }
    L25_large_1:;
    // Only Z and C are set, since the test below reads nothing else. Equal halfwords leave R6 at
    // 0, and a strictly larger R1 sets R6 = 2.
    Scheduler.Cycles += CPUTiming.FetchCycles(34320704, 2, true);
    uint elg = ctx.R1;
    uint elh = ctx.R0;
    uint eli = elg - elh;
    ctx.Z = eli == 0;
    ctx.C = elg >= elh;
    if (!ctx.C || ctx.Z) {
      Scheduler.Cycles += CPUTiming.JumpCycles(34320732, true);
    } else {
      Scheduler.Cycles += CPUTiming.FetchCycles(34320704, 1, true);
      ctx.R6 = 2;
    }
    L26_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320704, 2, true) +
      CPUTiming.FetchCycles(34320736, 2, true);
    // FUN_020D0918 gets R5 and the loop counter. R6 holds the compare result across this call into
    // the FUN_020CFDA4 call.
    ctx.R0 = ctx.R5;
    uint elj = ctx.R4;
    uint elk = 0;
    uint ell = elj + elk;
    ctx.N = (ell & 0x80000000u) != 0;
    ctx.Z = ell == 0;
    ctx.C = ell < elj;
    ctx.V = ((elj ^ ell) & (elk ^ ell) & 0x80000000u) != 0;
    ctx.R1 = ell;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34320740 | 1;
    Recomp.PushActiveCall(34320740);
    Funcs.FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320740)) return;
    L27_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320736, 4, true);
    // R6 is only ever 0, 1 or 2 here, so the 16-bit sign extension leaves it unchanged.
    ctx.R1 = ctx.R6 << 16;
    uint elo = (uint)((int)ctx.R1 >> 16);
    ctx.N = (elo & 0x80000000u) != 0;
    ctx.Z = elo == 0;
    ctx.C = ((ctx.R1 & 0x8000u) != 0);
    ctx.R1 = elo;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
    ctx.R14 = 34320748 | 1;
    Recomp.PushActiveCall(34320748);
    Funcs.FUN_020CFDA4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320748)) return;
    L28_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320736, 3, true);
    ctx.R4 = ctx.R4 + 1;
    uint elp = ctx.R4;
    uint elq = 7;
    uint elr = elp - elq;
    ctx.N = (elr & 0x80000000u) != 0;
    ctx.Z = elr == 0;
    ctx.V = ((elp ^ elq) & (elp ^ elr) & 0x80000000u) != 0;
    // The loop continues while R4 ≤ 7, so six entries are handled.
    if (ctx.Z || ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(34320700, true);goto L24_large_1;}
    // The fixed tail is FUN_020D090C(R5, 11) with the halfword at record+46, then FUN_020D090C(R5,
    // 12) with the halfword at record+48.
    Scheduler.Cycles += CPUTiming.FetchCycles(34320736, 4, true);
    uint els = ctx.R5;
    uint elt = 0;
    uint elu = els + elt;
    ctx.C = elu < els;
    ctx.V = ((els ^ elu) & (elt ^ elu) & 0x80000000u) != 0;
    ctx.R0 = elu;
    uint elv = 11;
    ctx.N = (elv & 0x80000000u) != 0;
    ctx.Z = elv == 0;
    ctx.R1 = elv;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320762 | 1;
    Recomp.PushActiveCall(34320762);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320762)) return;
    L29_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320736, 3, true) +
      CPUTiming.FetchCycles(34320768, 1, true);
    // R0 here is the FUN_020D090C result. R1 is the halfword at record+46.
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    ctx.R1 = Loads.Halfword(ctx.R1 + 46);
    Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
    ctx.R14 = 34320770 | 1;
    Recomp.PushActiveCall(34320770);
    Funcs.FUN_020D04F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320770)) return;
    L30_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320768, 4, true);
    uint elw = ctx.R5;
    uint elx = 0;
    uint ely = elw + elx;
    ctx.C = ely < elw;
    ctx.V = ((elw ^ ely) & (elx ^ ely) & 0x80000000u) != 0;
    ctx.R0 = ely;
    uint elz = 12;
    ctx.N = (elz & 0x80000000u) != 0;
    ctx.Z = elz == 0;
    ctx.R1 = elz;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
    ctx.R14 = 34320778 | 1;
    Recomp.PushActiveCall(34320778);
    Funcs.FUN_020D090C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320778)) return;
    L31_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320768, 4, true);
    ctx.R1 = Loads.Word(ctx.R5 + 16);
    // The halfword at record+48 goes to FUN_020D04F4 as R1.
    ctx.R1 = Loads.Halfword(ctx.R1 + 48);
    Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
    ctx.R14 = 34320786 | 1;
    Recomp.PushActiveCall(34320786);
    Funcs.FUN_020D04F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320786)) return;
    L32_large_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34320768, 3, true);
    uint elaa = ctx.R5;
    uint elab = 0;
    uint elac = elaa + elab;
    ctx.N = (elac & 0x80000000u) != 0;
    ctx.Z = elac == 0;
    ctx.C = elac < elaa;
    ctx.V = ((elaa ^ elac) & (elab ^ elac) & 0x80000000u) != 0;
    ctx.R0 = elac;
    // The last call gets only R5 in R0. Whatever it leaves in R0 becomes this routine's result,
    // because nothing after it writes R0.
    Scheduler.Cycles += CPUTiming.JumpCycles(34408764, true);
    ctx.R14 = 34320792 | 1;
    Recomp.PushActiveCall(34320792);
    Funcs.FUN_020D093C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320792)) return;
    L33_large_1:;
    Scheduler.Cycles += 1 +
      CPUTiming.FetchCycles(34320768, 2, true);
    // The 32-byte local area is released first so that R13 points at the six words pushed at
    // entry.
    ctx.R13 = ctx.R13 + 32;
    uint elad = ctx.R13;
    uint elae = elad;
    ctx.R3 = Memory.Read32(elae);
    ctx.R4 = Memory.Read32(elae + 4);
    ctx.R5 = Memory.Read32(elae + 8);
    ctx.R6 = Memory.Read32(elae + 12);
    ctx.R7 = Memory.Read32(elae + 16);
    uint elaf = Memory.Read32(elae + 20);
    // The pop reads six words in a row, so the saving for that sequential burst is taken off the
    // cycle count.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(elae, 6, false);
    ctx.R13 = elad + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(elaf, (elaf & 0x1u) != 0);
    // A return address that differs from the one captured at entry is not an ordinary return. It
    // is either a block start inside this routine, an address inside the routine that cannot be
    // entered (which is reported), or a foreign target that is jumped to.
    if ((elaf & 0xFFFFFFFEu) != @as) {
      uint elag;
      uint elah = elaf & 0xFFFFFFFEu;
      // Nested comparisons split the candidates into four address ranges, each with a two-case
      // switch, so few comparisons are needed to reach a label. The targets are the loop heads and
      // branch joins: L4, L9, L10, L14, L19, L24, L25 and L26.
      if (elah <= 34320612) {if (elah <= 34320574) {switch (elah) {case 34320514: goto L4_large_1;
              case 34320574: goto L9_large_1;}} else {switch (elah) {case 34320576: goto L10_large_1;
              case 34320612: goto L14_large_1;}}
        } else if (elah <= 34320700) {switch (elah) {case 34320654: goto L19_large_1;
              case 34320700: goto L24_large_1;}} else {switch (elah) {case 34320726: goto L25_large_1;
              case 34320732: goto L26_large_1;}}
      // The range covers this routine's own code after its first instruction. An address there
      // that is not one of the block starts above cannot be resumed, so it is raised as a jump
      // error instead of being passed to IndirectJump.
      if ((elaf & 0xFFFFFFFEu) - 34320466u < 330u) throw Recomp.JumpError("FUN_020BB050", 34320794u, elaf);
      // R14 is captured before the indirect jump so that TailJump receives the link value as it
      // stood at this return.
      elag = ctx.R14;
      Recomp.IndirectJump(ctx, elaf);
      Recomp.TailJump(ctx, elag, @as);
    }
    // The T bit (CPSR bit 5) is taken from bit 0 of the return address. Thumb or ARM state after
    // return then follows the return address, as ARM interworking requires.
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (elaf & 1) << 5, 0xFF);
        }
    }
}
