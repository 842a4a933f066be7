/*
 * Runs a guest ARM routine on the register context ctx and on emulated Memory, keeping the object
 * pointer passed in R0 in R5 throughout. It first makes three setup calls. It then writes eleven
 * word slots at R5+16 through R5+56, filling each from an 8-byte table entry when an
 * allocation-style call returns nonzero, and stores a helper's result at R5+60. Next comes a fixed
 * series of FUN_020D0918/FUN_020B5F88 pairs, then a switch on a signed halfword read through R5+60
 * that adds more calls. Finally the table entry chosen by that halfword plus 11 sets R5+12, and
 * R5+64 is set to -1. Every call records a resume point so an unwinding run can re-enter at the
 * label after it, and cycles are charged to Scheduler as each block runs.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0649
#pragma warning disable CA1822
#pragma warning disable CS1591

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs through ctx: R0 on entry is the object pointer, R13 the stack pointer
        /// and R14 the return address. Results leave as memory writes through R5 and as the
        /// registers restored from the stack at the end.
        /// </summary>
        public static void FUN_020B5D50(RecompContext ctx)
        {
            // 34299216 is 0x020B5D50, the address in the method's name. Every block, call site and
            // resume point below is numbered the same way.
            Recomp.NoteEntry(34299216);
            // Clears bit 0 of the return address, which only marks Thumb state, so the comparison
            // with the popped return address at the end matches whether or not that bit was set.
            var link = ctx.R14 & 0xfffffffe;
    // When a resumed run is pending, jumps straight to the label just after the call whose site
    // address was recorded, skipping the prologue and all earlier work. For example, a pending
    // resume at 34299226, the FUN_02026178 call site, continues at L_0. Each address here is the
    // one passed to PushActiveCall at that site, so any new call needs a matching entry and label.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(34299226)) goto L_0;
        if (Recomp.TakePendingResume(34299232)) goto L_1;
        if (Recomp.TakePendingResume(34299238)) goto L_2;
        if (Recomp.TakePendingResume(34299240)) goto L_3;
        if (Recomp.TakePendingResume(34299248)) goto L_4;
        if (Recomp.TakePendingResume(34299254)) goto L_5;
        if (Recomp.TakePendingResume(34299306)) goto L_6;
        if (Recomp.TakePendingResume(34299308)) goto L_7;
        if (Recomp.TakePendingResume(34299326)) goto L_8;
        if (Recomp.TakePendingResume(34299336)) goto L_9;
        if (Recomp.TakePendingResume(34299340)) goto L_10;
        if (Recomp.TakePendingResume(34299348)) goto L_11;
        if (Recomp.TakePendingResume(34299358)) goto L_12;
        if (Recomp.TakePendingResume(34299368)) goto L_13;
        if (Recomp.TakePendingResume(34299376)) goto L_14;
        if (Recomp.TakePendingResume(34299386)) goto L_15;
        if (Recomp.TakePendingResume(34299402)) goto L_16;
        if (Recomp.TakePendingResume(34299412)) goto L_17;
        if (Recomp.TakePendingResume(34299422)) goto L_18;
        if (Recomp.TakePendingResume(34299432)) goto L_19;
        if (Recomp.TakePendingResume(34299440)) goto L_20;
        if (Recomp.TakePendingResume(34299450)) goto L_21;
        if (Recomp.TakePendingResume(34299458)) goto L_22;
        if (Recomp.TakePendingResume(34299468)) goto L_23;
        if (Recomp.TakePendingResume(34299476)) goto L_24;
        if (Recomp.TakePendingResume(34299486)) goto L_25;
        if (Recomp.TakePendingResume(34299506)) goto L_26;
        if (Recomp.TakePendingResume(34299514)) goto L_27;
        if (Recomp.TakePendingResume(34299524)) goto L_28;
        if (Recomp.TakePendingResume(34299532)) goto L_29;
        if (Recomp.TakePendingResume(34299542)) goto L_30;
        if (Recomp.TakePendingResume(34299544)) goto L_31;
        if (Recomp.TakePendingResume(34299552)) goto L_32;
        if (Recomp.TakePendingResume(34299562)) goto L_33;
        if (Recomp.TakePendingResume(34299570)) goto L_34;
        if (Recomp.TakePendingResume(34299580)) goto L_35;
        if (Recomp.TakePendingResume(34299588)) goto L_36;
        if (Recomp.TakePendingResume(34299596)) goto L_37;
        if (Recomp.TakePendingResume(34299604)) goto L_38;
        if (Recomp.TakePendingResume(34299612)) goto L_39;
        if (Recomp.TakePendingResume(34299620)) goto L_40;
        if (Recomp.TakePendingResume(34299628)) goto L_41;
        if (Recomp.TakePendingResume(34299636)) goto L_42;
        if (Recomp.TakePendingResume(34299644)) goto L_43;
        if (Recomp.TakePendingResume(34299646)) goto L_44;
        if (Recomp.TakePendingResume(34299654)) goto L_45;
        if (Recomp.TakePendingResume(34299664)) goto L_46;
        if (Recomp.TakePendingResume(34299672)) goto L_47;
        if (Recomp.TakePendingResume(34299682)) goto L_48;
        if (Recomp.TakePendingResume(34299702)) goto L_49;
        if (Recomp.TakePendingResume(34299708)) goto L_50;
        if (Recomp.TakePendingResume(34299752)) goto L_51;
        if (Recomp.TakePendingResume(34299754)) goto L_52;
        if (Recomp.TakePendingResume(34299762)) goto L_53;
    }
    // Charges instruction-fetch cycles for the block before running it. Later blocks do the same,
    // and a sum of two FetchCycles calls covers a block split across two of the base addresses.
    Scheduler.Cycles += CPUTiming.FetchCycles(34299200, 5, true);
    Recomp.NoteBlock(ctx, 34299216);
    // Lets due scheduler events run at block entry. The same check at each loop head (L_3, L_10,
    // L_13) keeps the loops from holding events back.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34299216);
    // Pushes R1-R7 and R14 as eight words below the stack pointer, lowest register at the lowest
    // address, then lowers R13 by 32. The R1 and R2 slots at [R13] and [R13+4] are later
    // overwritten with outgoing stack arguments, so the R1 and R2 restored at the end may differ
    // from the caller's values.
    var r13_0 = ctx.R13;
    var addr0 = r13_0 - 32;
    Memory.Write32(addr0, ctx.R1);
    Memory.Write32(addr0 + 4, ctx.R2);
    Memory.Write32(addr0 + 8, ctx.R3);
    Memory.Write32(addr0 + 12, ctx.R4);
    Memory.Write32(addr0 + 16, ctx.R5);
    Memory.Write32(addr0 + 20, ctx.R6);
    Memory.Write32(addr0 + 24, ctx.R7);
    Memory.Write32(addr0 + 28, ctx.R14);
    // Subtracts the saving that sequential access gives for the eight consecutive word stores just
    // charged.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 8, true);
    ctx.R13 = r13_0 - 32;
    // Copies R0 into R5 by adding zero, the form that also sets flags. N and Z follow the value,
    // while C and V always come out clear because b0 equals op0. Every later "+ 0" copy behaves
    // the same way.
    var op0 = ctx.R0;
    var op1 = (uint)0;
    var b0 = op0 + op1;
    ctx.N = ((int)b0) < 0;
    ctx.Z = b0 == 0;
    ctx.C = b0 < op0;
    ctx.V = (((op0 ^ b0) & (op1 ^ b0)) & 0x80000000) != 0;
    ctx.R5 = b0;
    // Loads a literal into R0 as the argument of the first setup call; the ReadWordCycles charge
    // accounts for reading that literal word.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34299772);
    ctx.R0 = 35216216;
    Scheduler.Cycles += CPUTiming.JumpCycles(33710456, true);
    // The return address 34299227 is the call site 34299226 with bit 0 set, marking a Thumb
    // return. Every call below follows this pattern.
    ctx.R14 = 34299227;
    // Brackets the call so the active-call stack names this site. If the callee leaves an unwind
    // in progress and this site cannot take the resume, the routine returns at once without
    // running its epilogue.
    Recomp.PushActiveCall(34299226);
    FUN_02026178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299226)) return;
    L_0:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299200, 3, true);
    // Calls FUN_0205A428 with 6 here and with 7 in the next block; moving the constant also sets N
    // and Z from it.
    var op2 = (uint)6;
    ctx.N = ((int)op2) < 0;
    ctx.Z = op2 == 0;
    ctx.R0 = op2;
    Scheduler.Cycles += CPUTiming.JumpCycles(33924136, true);
    ctx.R14 = 34299233;
    Recomp.PushActiveCall(34299232);
    FUN_0205A428(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299232)) return;
    L_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299232, 3, true);
    var op3 = (uint)7;
    ctx.N = ((int)op3) < 0;
    ctx.Z = op3 == 0;
    ctx.R0 = op3;
    Scheduler.Cycles += CPUTiming.JumpCycles(33924136, true);
    ctx.R14 = 34299239;
    Recomp.PushActiveCall(34299238);
    FUN_0205A428(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299238)) return;
    L_2:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299232, 1, true);
    // R4 is the table index for the eleven-pass loop that starts at L_3.
    ctx.R4 = 0;
    L_3:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299232, 4, true);
    Recomp.NoteBlock(ctx, 34299240);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34299240);
    // Builds R0 = ~27 = 0xFFFFFFE4, which is -28 as a signed value, as the argument to
    // FUN_02026998. The same value is rebuilt at L_48 as 20 - 48.
    ctx.R0 = 27;
    var operand0 = 27u;
    var op4 = ~operand0;
    ctx.N = ((int)op4) < 0;
    ctx.Z = op4 == 0;
    ctx.R0 = op4;
    Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
    ctx.R14 = 34299249;
    Recomp.PushActiveCall(34299248);
    FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299248)) return;
    L_4:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299232, 3, true);
    // Keeps FUN_02026998's result in R6 across the FUN_02026E04 call; a zero result makes the loop
    // skip the table work for this index.
    var op5 = ctx.R0;
    var op6 = (uint)0;
    var b1 = op5 + op6;
    ctx.N = ((int)b1) < 0;
    ctx.Z = b1 == 0;
    ctx.C = b1 < op5;
    ctx.V = (((op5 ^ b1) & (op6 ^ b1)) & 0x80000000) != 0;
    ctx.R6 = b1;
    Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
    ctx.R14 = 34299255;
    Recomp.PushActiveCall(34299254);
    FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299254)) return;
    L_5:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299232, 5, true) + CPUTiming.FetchCycles(34299264, 1, true);
    // Stores 28 and 1 into the first two words at the address FUN_02026E04 returned in R0.
    ctx.R1 = 28;
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R1 = 1;
    Memory.Write32((ctx.R0 + 4), ctx.R1);
    // When R6 is zero, goes to L_7 with R6 still zero, so this index's slot is written as 0 and
    // FUN_020CF418 is not called.
    var t0 = ctx.R6;
    ctx.Z = t0 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299308, true);
        goto L_7;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299264, 15, true) + CPUTiming.FetchCycles(34299296, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34299776);
    // Computes R3 = table base + R4 * 8, so each entry is 8 bytes: a word at offset 0 and signed
    // bytes at offsets 4, 5, 6 and 7. For index 3, R3 is base + 24.
    ctx.R0 = 34541084;
    ctx.R1 = ctx.R4;
    ctx.R1 = ctx.R1 << 3;
    ctx.R3 = ctx.R0 + ctx.R1;
    ctx.R0 = 7;
    // Sign-extends the byte at entry offset 7, then stores it at [R13] with 0 at [R13+4]. These go
    // on the stack for FUN_020CF418, beyond its four register arguments.
    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34299776);
    ctx.R2 = 34541084;
    var addr1 = ctx.R13;
    Memory.Write32(addr1, ctx.R0);
    ctx.R0 = 0;
    Memory.Write32((ctx.R13 + 4), ctx.R0);
    var op7 = ctx.R6;
    var op8 = (uint)0;
    var b2 = op7 + op8;
    ctx.C = b2 < op7;
    ctx.V = (((op7 ^ b2) & (op8 ^ b2)) & 0x80000000) != 0;
    // R0 takes R6, the FUN_02026998 result, before R6 is reused as the offset 5 and then 6. R7
    // receives byte 5, which keeps it apart from the other bytes until the multiply.
    ctx.R0 = b2;
    ctx.R6 = 5;
    // R1 is the entry's word. R1 still holds R4 * 8, so adding the reloaded base addresses the
    // same entry that R3 points to.
    ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
    ctx.R2 = 4;
    ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R6);
    ctx.R6 = 6;
    ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R2);
    ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R6);
    // R3 = byte 5 * byte 6, with both sign-extended. For bytes 5 = -2 and 6 = 3, R3 becomes
    // 0xFFFFFFFA (-6). The call therefore receives R0 = earlier result, R1 = word, R2 = byte 4, R3
    // = product; N and Z come from the product.
    var rm0 = ctx.R7 * ctx.R3;
    ctx.R3 = rm0;
    ctx.N = ((int)rm0) < 0;
    ctx.Z = rm0 == 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34403352, true);
    ctx.R14 = 34299307;
    Recomp.PushActiveCall(34299306);
    FUN_020CF418(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299306)) return;
    L_6:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299296, 1, true);
    // Replaces R6 with FUN_020CF418's result, which becomes this index's slot value.
    ctx.R6 = ctx.R0;
    L_7:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299296, 6, true);
    // Writes R6 to R5 + 16 + R4 * 4 before incrementing R4, so index 0 lands at R5+16 and index 10
    // at R5+56.
    ctx.R0 = ctx.R4 << 2;
    ctx.R0 = ctx.R5 + ctx.R0;
    ctx.R4 = ctx.R4 + 1;
    Memory.Write32((ctx.R0 + 16), ctx.R6);
    // Compares R4 with 11. N != V is the signed less-than test, so after the increment the loop
    // repeats while R4 is below 11: indices 0 through 10, eleven passes, leaving R4 at 11.
    var op9 = ctx.R4;
    var op10 = (uint)11;
    var b3 = op9 - op10;
    ctx.N = ((int)b3) < 0;
    ctx.C = op9 >= op10;
    ctx.V = (((op9 ^ op10) & (op9 ^ b3)) & 0x80000000) != 0;
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299240, true);
        goto L_3;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299296, 3, true);
    // Calls FUN_020D09B4 with the object pointer. Its result is stored at R5+60, the word after
    // the eleven slots, and is read back at L_25 and L_48.
    var op11 = ctx.R5;
    var op12 = (uint)0;
    var b4 = op11 + op12;
    ctx.N = ((int)b4) < 0;
    ctx.Z = b4 == 0;
    ctx.C = b4 < op11;
    ctx.V = (((op11 ^ b4) & (op12 ^ b4)) & 0x80000000) != 0;
    ctx.R0 = b4;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408884, true);
    ctx.R14 = 34299327;
    Recomp.PushActiveCall(34299326);
    FUN_020D09B4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299326)) return;
    L_8:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299296, 1, true) + CPUTiming.FetchCycles(34299328, 4, true);
    Memory.Write32((ctx.R5 + 60), ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34299780);
    // Passes a literal address in R1, with the object in R0, to FUN_020D0730.
    ctx.R1 = 34546276;
    var op13 = ctx.R5;
    var op14 = (uint)0;
    var b5 = op13 + op14;
    ctx.N = ((int)b5) < 0;
    ctx.Z = b5 == 0;
    ctx.C = b5 < op13;
    ctx.V = (((op13 ^ b5) & (op14 ^ b5)) & 0x80000000) != 0;
    ctx.R0 = b5;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408240, true);
    ctx.R14 = 34299337;
    Recomp.PushActiveCall(34299336);
    FUN_020D0730(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299336)) return;
    L_9:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299328, 2, true);
    // Second loop: R4 counts from 1 and R6 is 0, the third argument for each pair of calls.
    ctx.R4 = 1;
    ctx.R6 = 0;
    L_10:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299328, 4, true);
    Recomp.NoteBlock(ctx, 34299340);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34299340);
    // Calls FUN_020D0918(object, R4). Its result in R0 becomes the second argument of the
    // FUN_020B5F88 call that follows.
    ctx.R0 = ctx.R5;
    var op15 = ctx.R4;
    var op16 = (uint)0;
    var b6 = op15 + op16;
    ctx.N = ((int)b6) < 0;
    ctx.Z = b6 == 0;
    ctx.C = b6 < op15;
    ctx.V = (((op15 ^ b6) & (op16 ^ b6)) & 0x80000000) != 0;
    ctx.R1 = b6;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299349;
    Recomp.PushActiveCall(34299348);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299348)) return;
    L_11:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299328, 5, true);
    // Calls FUN_020B5F88(object, lookup result, R6). R6 is read fresh from ctx on every pass.
    ctx.R1 = ctx.R0;
    ctx.R0 = ctx.R5;
    var op17 = ctx.R6;
    var op18 = (uint)0;
    var b7 = op17 + op18;
    ctx.N = ((int)b7) < 0;
    ctx.Z = b7 == 0;
    ctx.C = b7 < op17;
    ctx.V = (((op17 ^ b7) & (op18 ^ b7)) & 0x80000000) != 0;
    ctx.R2 = b7;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299359;
    Recomp.PushActiveCall(34299358);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299358)) return;
    L_12:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299328, 1, true) + CPUTiming.FetchCycles(34299360, 2, true);
    // Z || N != V is the signed less-or-equal test against 3, so the loop runs for R4 = 1, 2 and 3
    // and exits with R4 at 4.
    ctx.R4 = ctx.R4 + 1;
    var op19 = ctx.R4;
    var op20 = (uint)3;
    var b8 = op19 - op20;
    ctx.N = ((int)b8) < 0;
    ctx.Z = b8 == 0;
    ctx.V = (((op19 ^ op20) & (op19 ^ b8)) & 0x80000000) != 0;
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299340, true);
        goto L_10;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299360, 2, true);
    // Third loop: R4 runs from 7 to 11, five passes, and each pass passes 10 as the third
    // argument.
    ctx.R4 = 7;
    ctx.R6 = 10;
    L_13:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299360, 4, true);
    Recomp.NoteBlock(ctx, 34299368);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34299368);
    ctx.R0 = ctx.R5;
    var op21 = ctx.R4;
    var op22 = (uint)0;
    var b9 = op21 + op22;
    ctx.N = ((int)b9) < 0;
    ctx.Z = b9 == 0;
    ctx.C = b9 < op21;
    ctx.V = (((op21 ^ b9) & (op22 ^ b9)) & 0x80000000) != 0;
    ctx.R1 = b9;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299377;
    Recomp.PushActiveCall(34299376);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299376)) return;
    L_14:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299360, 5, true);
    ctx.R1 = ctx.R0;
    ctx.R0 = ctx.R5;
    var op23 = ctx.R6;
    var op24 = (uint)0;
    var b10 = op23 + op24;
    ctx.N = ((int)b10) < 0;
    ctx.Z = b10 == 0;
    ctx.C = b10 < op23;
    ctx.V = (((op23 ^ b10) & (op24 ^ b10)) & 0x80000000) != 0;
    ctx.R2 = b10;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299387;
    Recomp.PushActiveCall(34299386);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299386)) return;
    L_15:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299360, 3, true);
    // Uses the same signed less-or-equal test, now against 11, so the last pass uses R4 = 11 and
    // the loop exits with R4 at 12.
    ctx.R4 = ctx.R4 + 1;
    var op25 = ctx.R4;
    var op26 = (uint)11;
    var b11 = op25 - op26;
    ctx.N = ((int)b11) < 0;
    ctx.Z = b11 == 0;
    ctx.V = (((op25 ^ op26) & (op25 ^ b11)) & 0x80000000) != 0;
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299368, true);
        goto L_13;
    }
    // Fixed pairs follow: lookup 4 with 4, lookup 12 with 3 twice, lookup 14 with 2, and lookup 13
    // with 2. The R4 = 4 set here and the R6 = 12 set at L_17 are read again as lookup arguments
    // on the case-1 path.
    Scheduler.Cycles += CPUTiming.FetchCycles(34299392, 5, true);
    var op27 = ctx.R5;
    var op28 = (uint)0;
    var b12 = op27 + op28;
    ctx.C = b12 < op27;
    ctx.V = (((op27 ^ b12) & (op28 ^ b12)) & 0x80000000) != 0;
    ctx.R0 = b12;
    ctx.R1 = 4;
    var op29 = (uint)4;
    ctx.N = ((int)op29) < 0;
    ctx.Z = op29 == 0;
    ctx.R4 = op29;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299403;
    Recomp.PushActiveCall(34299402);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299402)) return;
    L_16:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299392, 5, true);
    ctx.R1 = ctx.R0;
    var op30 = ctx.R5;
    var op31 = (uint)0;
    var b13 = op30 + op31;
    ctx.C = b13 < op30;
    ctx.V = (((op30 ^ b13) & (op31 ^ b13)) & 0x80000000) != 0;
    ctx.R0 = b13;
    var op32 = (uint)4;
    ctx.N = ((int)op32) < 0;
    ctx.Z = op32 == 0;
    ctx.R2 = op32;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299413;
    Recomp.PushActiveCall(34299412);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299412)) return;
    L_17:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299392, 5, true);
    var op33 = ctx.R5;
    var op34 = (uint)0;
    var b14 = op33 + op34;
    ctx.C = b14 < op33;
    ctx.V = (((op33 ^ b14) & (op34 ^ b14)) & 0x80000000) != 0;
    ctx.R0 = b14;
    ctx.R1 = 12;
    var op35 = (uint)12;
    ctx.N = ((int)op35) < 0;
    ctx.Z = op35 == 0;
    ctx.R6 = op35;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299423;
    Recomp.PushActiveCall(34299422);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299422)) return;
    L_18:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299392, 1, true) + CPUTiming.FetchCycles(34299424, 4, true);
    ctx.R1 = ctx.R0;
    var op36 = ctx.R5;
    var op37 = (uint)0;
    var b15 = op36 + op37;
    ctx.C = b15 < op36;
    ctx.V = (((op36 ^ b15) & (op37 ^ b15)) & 0x80000000) != 0;
    ctx.R0 = b15;
    var op38 = (uint)3;
    ctx.N = ((int)op38) < 0;
    ctx.Z = op38 == 0;
    ctx.R2 = op38;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299433;
    Recomp.PushActiveCall(34299432);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299432)) return;
    L_19:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299424, 4, true);
    var op39 = ctx.R5;
    var op40 = (uint)0;
    var b16 = op39 + op40;
    ctx.C = b16 < op39;
    ctx.V = (((op39 ^ b16) & (op40 ^ b16)) & 0x80000000) != 0;
    ctx.R0 = b16;
    ctx.R1 = 12;
    var op41 = (uint)12;
    ctx.N = ((int)op41) < 0;
    ctx.Z = op41 == 0;
    ctx.R1 = op41;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299441;
    Recomp.PushActiveCall(34299440);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299440)) return;
    L_20:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299424, 5, true);
    ctx.R1 = ctx.R0;
    var op42 = ctx.R5;
    var op43 = (uint)0;
    var b17 = op42 + op43;
    ctx.C = b17 < op42;
    ctx.V = (((op42 ^ b17) & (op43 ^ b17)) & 0x80000000) != 0;
    ctx.R0 = b17;
    var op44 = (uint)3;
    ctx.N = ((int)op44) < 0;
    ctx.Z = op44 == 0;
    ctx.R2 = op44;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299451;
    Recomp.PushActiveCall(34299450);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299450)) return;
    L_21:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299424, 3, true) + CPUTiming.FetchCycles(34299456, 1, true);
    var op45 = ctx.R5;
    var op46 = (uint)0;
    var b18 = op45 + op46;
    ctx.C = b18 < op45;
    ctx.V = (((op45 ^ b18) & (op46 ^ b18)) & 0x80000000) != 0;
    ctx.R0 = b18;
    ctx.R1 = 14;
    var op47 = (uint)14;
    ctx.N = ((int)op47) < 0;
    ctx.Z = op47 == 0;
    ctx.R1 = op47;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299459;
    Recomp.PushActiveCall(34299458);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299458)) return;
    L_22:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299456, 5, true);
    ctx.R1 = ctx.R0;
    var op48 = ctx.R5;
    var op49 = (uint)0;
    var b19 = op48 + op49;
    ctx.C = b19 < op48;
    ctx.V = (((op48 ^ b19) & (op49 ^ b19)) & 0x80000000) != 0;
    ctx.R0 = b19;
    var op50 = (uint)2;
    ctx.N = ((int)op50) < 0;
    ctx.Z = op50 == 0;
    ctx.R2 = op50;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299469;
    Recomp.PushActiveCall(34299468);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299468)) return;
    L_23:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299456, 4, true);
    var op51 = ctx.R5;
    var op52 = (uint)0;
    var b20 = op51 + op52;
    ctx.C = b20 < op51;
    ctx.V = (((op51 ^ b20) & (op52 ^ b20)) & 0x80000000) != 0;
    ctx.R0 = b20;
    ctx.R1 = 13;
    var op53 = (uint)13;
    ctx.N = ((int)op53) < 0;
    ctx.Z = op53 == 0;
    ctx.R1 = op53;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299477;
    Recomp.PushActiveCall(34299476);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299476)) return;
    L_24:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299456, 5, true);
    ctx.R1 = ctx.R0;
    var op54 = ctx.R5;
    var op55 = (uint)0;
    var b21 = op54 + op55;
    ctx.C = b21 < op54;
    ctx.V = (((op54 ^ b21) & (op55 ^ b21)) & 0x80000000) != 0;
    ctx.R0 = b21;
    var op56 = (uint)2;
    ctx.N = ((int)op56) < 0;
    ctx.Z = op56 == 0;
    ctx.R2 = op56;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299487;
    Recomp.PushActiveCall(34299486);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299486)) return;
    L_25:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299456, 1, true) + CPUTiming.FetchCycles(34299488, 4, true);
    // Reads the signed halfword at offset 20 of the object whose pointer FUN_020D09B4 returned and
    // R5+60 holds.
    ctx.R1 = Loads.Word(ctx.R5 + 60);
    ctx.R0 = 20;
    ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
    // Three-way switch on that halfword: 0 goes to L_26, 1 to L_31, 2 to L_44. Any other value,
    // including a negative one, goes straight to L_48 with no extra calls.
    var op57 = ctx.R0;
    ctx.Z = op57 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299506, true);
        goto L_26;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299488, 2, true);
    // Tests R0 == 1 by subtracting and checking for zero. Only Z is set and R0 keeps the halfword
    // for the next test.
    var op58 = ctx.R0 - 1;
    ctx.Z = op58 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299544, true);
        goto L_31;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299488, 2, true);
    var op59 = ctx.R0 - 2;
    ctx.Z = op59 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299646, true);
        goto L_44;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299488, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34299682, true);
    goto L_48;
    L_26:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299488, 4, true);
    // Case 0: lookup 5 paired with 5, then lookup 6 paired with 6, then a jump to L_48.
    var op60 = ctx.R5;
    var op61 = (uint)0;
    var b22 = op60 + op61;
    ctx.C = b22 < op60;
    ctx.V = (((op60 ^ b22) & (op61 ^ b22)) & 0x80000000) != 0;
    ctx.R0 = b22;
    ctx.R1 = 5;
    var op62 = (uint)5;
    ctx.N = ((int)op62) < 0;
    ctx.Z = op62 == 0;
    ctx.R1 = op62;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299515;
    Recomp.PushActiveCall(34299514);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299514)) return;
    L_27:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299488, 3, true) + CPUTiming.FetchCycles(34299520, 2, true);
    ctx.R1 = ctx.R0;
    var op63 = ctx.R5;
    var op64 = (uint)0;
    var b23 = op63 + op64;
    ctx.C = b23 < op63;
    ctx.V = (((op63 ^ b23) & (op64 ^ b23)) & 0x80000000) != 0;
    ctx.R0 = b23;
    var op65 = (uint)5;
    ctx.N = ((int)op65) < 0;
    ctx.Z = op65 == 0;
    ctx.R2 = op65;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299525;
    Recomp.PushActiveCall(34299524);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299524)) return;
    L_28:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299520, 4, true);
    var op66 = ctx.R5;
    var op67 = (uint)0;
    var b24 = op66 + op67;
    ctx.C = b24 < op66;
    ctx.V = (((op66 ^ b24) & (op67 ^ b24)) & 0x80000000) != 0;
    ctx.R0 = b24;
    ctx.R1 = 6;
    var op68 = (uint)6;
    ctx.N = ((int)op68) < 0;
    ctx.Z = op68 == 0;
    ctx.R1 = op68;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299533;
    Recomp.PushActiveCall(34299532);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299532)) return;
    L_29:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299520, 5, true);
    ctx.R1 = ctx.R0;
    var op69 = ctx.R5;
    var op70 = (uint)0;
    var b25 = op69 + op70;
    ctx.C = b25 < op69;
    ctx.V = (((op69 ^ b25) & (op70 ^ b25)) & 0x80000000) != 0;
    ctx.R0 = b25;
    var op71 = (uint)6;
    ctx.N = ((int)op71) < 0;
    ctx.Z = op71 == 0;
    ctx.R2 = op71;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299543;
    Recomp.PushActiveCall(34299542);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299542)) return;
    L_30:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299520, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34299682, true);
    goto L_48;
    L_31:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299520, 4, true);
    // Case 1: lookup 5 paired with 7 and lookup 6 paired with 5. Four more lookups follow, whose
    // results go to FUN_020CFD80 instead of FUN_020B5F88.
    var op72 = ctx.R5;
    var op73 = (uint)0;
    var b26 = op72 + op73;
    ctx.C = b26 < op72;
    ctx.V = (((op72 ^ b26) & (op73 ^ b26)) & 0x80000000) != 0;
    ctx.R0 = b26;
    ctx.R1 = 5;
    var op74 = (uint)5;
    ctx.N = ((int)op74) < 0;
    ctx.Z = op74 == 0;
    ctx.R1 = op74;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299553;
    Recomp.PushActiveCall(34299552);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299552)) return;
    L_32:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299552, 5, true);
    ctx.R1 = ctx.R0;
    var op75 = ctx.R5;
    var op76 = (uint)0;
    var b27 = op75 + op76;
    ctx.C = b27 < op75;
    ctx.V = (((op75 ^ b27) & (op76 ^ b27)) & 0x80000000) != 0;
    ctx.R0 = b27;
    var op77 = (uint)7;
    ctx.N = ((int)op77) < 0;
    ctx.Z = op77 == 0;
    ctx.R2 = op77;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299563;
    Recomp.PushActiveCall(34299562);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299562)) return;
    L_33:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299552, 4, true);
    var op78 = ctx.R5;
    var op79 = (uint)0;
    var b28 = op78 + op79;
    ctx.C = b28 < op78;
    ctx.V = (((op78 ^ b28) & (op79 ^ b28)) & 0x80000000) != 0;
    ctx.R0 = b28;
    ctx.R1 = 6;
    var op80 = (uint)6;
    ctx.N = ((int)op80) < 0;
    ctx.Z = op80 == 0;
    ctx.R1 = op80;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299571;
    Recomp.PushActiveCall(34299570);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299570)) return;
    L_34:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299552, 5, true);
    ctx.R1 = ctx.R0;
    var op81 = ctx.R5;
    var op82 = (uint)0;
    var b29 = op81 + op82;
    ctx.C = b29 < op81;
    ctx.V = (((op81 ^ b29) & (op82 ^ b29)) & 0x80000000) != 0;
    ctx.R0 = b29;
    var op83 = (uint)5;
    ctx.N = ((int)op83) < 0;
    ctx.Z = op83 == 0;
    ctx.R2 = op83;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299581;
    Recomp.PushActiveCall(34299580);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299580)) return;
    L_35:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299552, 2, true) + CPUTiming.FetchCycles(34299584, 2, true);
    var op84 = ctx.R5;
    var op85 = (uint)0;
    var b30 = op84 + op85;
    ctx.C = b30 < op84;
    ctx.V = (((op84 ^ b30) & (op85 ^ b30)) & 0x80000000) != 0;
    ctx.R0 = b30;
    var op86 = (uint)5;
    ctx.N = ((int)op86) < 0;
    ctx.Z = op86 == 0;
    ctx.R1 = op86;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299589;
    Recomp.PushActiveCall(34299588);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299588)) return;
    L_36:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299584, 4, true);
    // FUN_020CFD80 receives the lookup result still in R0, with R1 = 19 and R2 = 7. The later
    // calls use 23 and 7, 15 and 1, and 18 and 1.
    ctx.R1 = 19;
    var op87 = (uint)7;
    ctx.N = ((int)op87) < 0;
    ctx.Z = op87 == 0;
    ctx.R2 = op87;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405760, true);
    ctx.R14 = 34299597;
    Recomp.PushActiveCall(34299596);
    FUN_020CFD80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299596)) return;
    L_37:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299584, 4, true);
    var op88 = ctx.R5;
    var op89 = (uint)0;
    var b31 = op88 + op89;
    ctx.C = b31 < op88;
    ctx.V = (((op88 ^ b31) & (op89 ^ b31)) & 0x80000000) != 0;
    ctx.R0 = b31;
    var op90 = (uint)6;
    ctx.N = ((int)op90) < 0;
    ctx.Z = op90 == 0;
    ctx.R1 = op90;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299605;
    Recomp.PushActiveCall(34299604);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299604)) return;
    L_38:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299584, 4, true);
    ctx.R1 = 23;
    var op91 = (uint)7;
    ctx.N = ((int)op91) < 0;
    ctx.Z = op91 == 0;
    ctx.R2 = op91;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405760, true);
    ctx.R14 = 34299613;
    Recomp.PushActiveCall(34299612);
    FUN_020CFD80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299612)) return;
    L_39:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299584, 2, true) + CPUTiming.FetchCycles(34299616, 2, true);
    // Looks up the value in R4, last set to 4 before the switch; L_41 does the same with R6, last
    // set to 12.
    ctx.R0 = ctx.R5;
    var op92 = ctx.R4;
    var op93 = (uint)0;
    var b32 = op92 + op93;
    ctx.N = ((int)b32) < 0;
    ctx.Z = b32 == 0;
    ctx.C = b32 < op92;
    ctx.V = (((op92 ^ b32) & (op93 ^ b32)) & 0x80000000) != 0;
    ctx.R1 = b32;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299621;
    Recomp.PushActiveCall(34299620);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299620)) return;
    L_40:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299616, 4, true);
    ctx.R1 = 15;
    var op94 = (uint)1;
    ctx.N = ((int)op94) < 0;
    ctx.Z = op94 == 0;
    ctx.R2 = op94;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405760, true);
    ctx.R14 = 34299629;
    Recomp.PushActiveCall(34299628);
    FUN_020CFD80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299628)) return;
    L_41:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299616, 4, true);
    ctx.R0 = ctx.R5;
    var op95 = ctx.R6;
    var op96 = (uint)0;
    var b33 = op95 + op96;
    ctx.N = ((int)b33) < 0;
    ctx.Z = b33 == 0;
    ctx.C = b33 < op95;
    ctx.V = (((op95 ^ b33) & (op96 ^ b33)) & 0x80000000) != 0;
    ctx.R1 = b33;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299637;
    Recomp.PushActiveCall(34299636);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299636)) return;
    L_42:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299616, 4, true);
    ctx.R1 = 18;
    var op97 = (uint)1;
    ctx.N = ((int)op97) < 0;
    ctx.Z = op97 == 0;
    ctx.R2 = op97;
    Scheduler.Cycles += CPUTiming.JumpCycles(34405760, true);
    ctx.R14 = 34299645;
    Recomp.PushActiveCall(34299644);
    FUN_020CFD80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299644)) return;
    L_43:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299616, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34299682, true);
    goto L_48;
    L_44:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299616, 1, true) + CPUTiming.FetchCycles(34299648, 3, true);
    // Case 2: lookup 5 paired with 8, then lookup 6 paired with 9, after which control falls
    // through to L_48.
    var op98 = ctx.R5;
    var op99 = (uint)0;
    var b34 = op98 + op99;
    ctx.C = b34 < op98;
    ctx.V = (((op98 ^ b34) & (op99 ^ b34)) & 0x80000000) != 0;
    ctx.R0 = b34;
    ctx.R1 = 5;
    var op100 = (uint)5;
    ctx.N = ((int)op100) < 0;
    ctx.Z = op100 == 0;
    ctx.R1 = op100;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299655;
    Recomp.PushActiveCall(34299654);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299654)) return;
    L_45:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299648, 5, true);
    ctx.R1 = ctx.R0;
    var op101 = ctx.R5;
    var op102 = (uint)0;
    var b35 = op101 + op102;
    ctx.C = b35 < op101;
    ctx.V = (((op101 ^ b35) & (op102 ^ b35)) & 0x80000000) != 0;
    ctx.R0 = b35;
    var op103 = (uint)8;
    ctx.N = ((int)op103) < 0;
    ctx.Z = op103 == 0;
    ctx.R2 = op103;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299665;
    Recomp.PushActiveCall(34299664);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299664)) return;
    L_46:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299648, 4, true);
    var op104 = ctx.R5;
    var op105 = (uint)0;
    var b36 = op104 + op105;
    ctx.C = b36 < op104;
    ctx.V = (((op104 ^ b36) & (op105 ^ b36)) & 0x80000000) != 0;
    ctx.R0 = b36;
    ctx.R1 = 6;
    var op106 = (uint)6;
    ctx.N = ((int)op106) < 0;
    ctx.Z = op106 == 0;
    ctx.R1 = op106;
    Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
    ctx.R14 = 34299673;
    Recomp.PushActiveCall(34299672);
    FUN_020D0918(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299672)) return;
    L_47:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299648, 4, true) + CPUTiming.FetchCycles(34299680, 1, true);
    ctx.R1 = ctx.R0;
    var op107 = ctx.R5;
    var op108 = (uint)0;
    var b37 = op107 + op108;
    ctx.C = b37 < op107;
    ctx.V = (((op107 ^ b37) & (op108 ^ b37)) & 0x80000000) != 0;
    ctx.R0 = b37;
    var op109 = (uint)9;
    ctx.N = ((int)op109) < 0;
    ctx.Z = op109 == 0;
    ctx.R2 = op109;
    Scheduler.Cycles += CPUTiming.JumpCycles(34299784, true);
    ctx.R14 = 34299683;
    Recomp.PushActiveCall(34299682);
    FUN_020B5F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299682)) return;
    L_48:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299680, 10, true);
    // Reads the halfword again, because R0 was overwritten by the case calls. It then computes R4
    // = base + (h + 11) * 8; for h = 2 that is entry 13 at base + 104. R0 = 20 - 48 = -28 is the
    // same argument FUN_02026998 received in the first loop.
    ctx.R1 = Loads.Word(ctx.R5 + 60);
    ctx.R0 = 20;
    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34299776);
    ctx.R2 = 34541084;
    ctx.R0 = ctx.R0 - 48;
    ctx.R1 = ctx.R1 + 11;
    ctx.R1 = ctx.R1 << 3;
    var op110 = ctx.R2;
    var op111 = ctx.R1;
    var b38 = op110 + op111;
    ctx.N = ((int)b38) < 0;
    ctx.Z = b38 == 0;
    ctx.C = b38 < op110;
    ctx.V = (((op110 ^ b38) & (op111 ^ b38)) & 0x80000000) != 0;
    ctx.R4 = b38;
    Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
    ctx.R14 = 34299703;
    Recomp.PushActiveCall(34299702);
    FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299702)) return;
    L_49:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299680, 3, true);
    var op112 = ctx.R0;
    var op113 = (uint)0;
    var b39 = op112 + op113;
    ctx.N = ((int)b39) < 0;
    ctx.Z = b39 == 0;
    ctx.C = b39 < op112;
    ctx.V = (((op112 ^ b39) & (op113 ^ b39)) & 0x80000000) != 0;
    // R6 holds FUN_02026998's result. A zero result skips FUN_020CF418 at L_50 and leaves R6 zero.
    ctx.R6 = b39;
    Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
    ctx.R14 = 34299709;
    Recomp.PushActiveCall(34299708);
    FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299708)) return;
    L_50:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299680, 2, true) + CPUTiming.FetchCycles(34299712, 4, true);
    ctx.R1 = 28;
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R1 = 1;
    Memory.Write32((ctx.R0 + 4), ctx.R1);
    var t1 = ctx.R6;
    ctx.Z = t1 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34299754, true);
        goto L_52;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34299712, 12, true) + CPUTiming.FetchCycles(34299744, 4, true);
    // Uses the same argument layout as in the first loop, read from the entry at R4: byte 7 and 0
    // on the stack, R1 = word, R2 = byte 4, R3 = byte 5 * byte 6.
    ctx.R0 = 7;
    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
    ctx.R2 = 4;
    ctx.R3 = 5;
    var addr2 = ctx.R13;
    Memory.Write32(addr2, ctx.R0);
    ctx.R0 = 0;
    Memory.Write32((ctx.R13 + 4), ctx.R0);
    // R0 takes R6 before R6 is reused to hold byte 5, so FUN_02026998's result still reaches
    // FUN_020CF418 as its first argument.
    var op114 = ctx.R6;
    var op115 = (uint)0;
    var b40 = op114 + op115;
    ctx.C = b40 < op114;
    ctx.V = (((op114 ^ b40) & (op115 ^ b40)) & 0x80000000) != 0;
    ctx.R0 = b40;
    ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R3);
    ctx.R3 = 6;
    ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R3);
    ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2);
    ctx.R1 = Loads.Word(ctx.R4);
    var rm1 = ctx.R6 * ctx.R3;
    ctx.R3 = rm1;
    ctx.N = ((int)rm1) < 0;
    ctx.Z = rm1 == 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34403352, true);
    ctx.R14 = 34299753;
    Recomp.PushActiveCall(34299752);
    FUN_020CF418(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299752)) return;
    L_51:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299744, 1, true);
    // R6 becomes FUN_020CF418's result, the value that L_52 stores.
    ctx.R6 = ctx.R0;
    L_52:
    Scheduler.Cycles += CPUTiming.FetchCycles(34299744, 4, true);
    // Stores the final R6 at R5+12 and also passes it in R0 to FUN_020CF48C; with a zero R6, both
    // receive 0.
    var op116 = ctx.R6;
    var op117 = (uint)0;
    var b41 = op116 + op117;
    ctx.N = ((int)b41) < 0;
    ctx.Z = b41 == 0;
    ctx.C = b41 < op116;
    ctx.V = (((op116 ^ b41) & (op117 ^ b41)) & 0x80000000) != 0;
    ctx.R0 = b41;
    Memory.Write32((ctx.R5 + 12), ctx.R6);
    Scheduler.Cycles += CPUTiming.JumpCycles(34403468, true);
    ctx.R14 = 34299763;
    Recomp.PushActiveCall(34299762);
    FUN_020CF48C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34299762)) return;
    L_53:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34299744, 4, true);
    // Computes R0 = ~0 = 0xFFFFFFFF, which is -1 signed, and stores it at R5+64.
    ctx.R0 = 0;
    var operand1 = (uint)0;
    var op118 = ~operand1;
    ctx.N = ((int)op118) < 0;
    ctx.Z = op118 == 0;
    ctx.R0 = op118;
    Memory.Write32((ctx.R5 + 64), ctx.R0);
    // Pops the eight words pushed at entry: R1-R7, then the saved return address into temp0. R13
    // is raised by 32, back to its entry value.
    var r13_3 = ctx.R13;
    var addr3 = r13_3;
    ctx.R1 = Memory.Read32(addr3);
    ctx.R2 = Memory.Read32(addr3 + 4);
    ctx.R3 = Memory.Read32(addr3 + 8);
    ctx.R4 = Memory.Read32(addr3 + 12);
    ctx.R5 = Memory.Read32(addr3 + 16);
    ctx.R6 = Memory.Read32(addr3 + 20);
    ctx.R7 = Memory.Read32(addr3 + 24);
    var addr4 = addr3 + 28;
    var temp0 = Memory.Read32(addr4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 8, false);
    ctx.R13 = r13_3 + 32;
    // Charges the return branch, with the Thumb flag taken from bit 0 of the popped address.
    Scheduler.Cycles += CPUTiming.JumpCycles(temp0, (temp0 & 1) != 0);
    // When the popped address (bit 0 ignored) differs from the caller's link, it jumps to a label
    // of this routine if the address is a known block start. An address from 34299218 up to
    // 34299783 that is not a block start raises JumpError; unsigned subtraction makes lower
    // addresses wrap past 566. Any other address runs as an indirect jump followed by a tail
    // return to the link.
    if ((temp0 & ~0x1u) != link) { uint back; switch (temp0 & ~0x1u) { case 34299240: goto L_3;case 34299308: goto L_7;case 34299340: goto L_10;case 34299368: goto L_13;case 34299506: goto L_26;case 34299544: goto L_31;case 34299646: goto L_44;case 34299682: goto L_48;case 34299754: goto L_52; default: if ((temp0 & ~0x1u) - 34299218 < 566) throw Recomp.JumpError(nameof(FUN_020B5D50), 0x020b5f78, temp0); back = ctx.R14; Recomp.IndirectJump(ctx, temp0); Recomp.TailJump(ctx, back, link); break; } }
    // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address and keeps every
    // other bit.
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((temp0 >> 0)&1) << 5), 255);
        }
    }
}
