/*
 * Changes the word at offset 116 from guest address 0x20ff90c to the value passed in R0, and runs
 * guest calls chosen by the old and new values before storing it. If the old value equals the new
 * one, it makes no calls and writes nothing. Work happens on the emulated CPU state in ctx. R3,
 * R4, R5 and the return address are pushed on the guest stack at entry and popped at the end, R4
 * holds the new value throughout, and N, Z, C and V are set as each compare would set them. Each
 * call sets R14 to its return point and is wrapped in PushActiveCall/PopActiveCall. The
 * pending-resume checks at entry let a later invocation continue at any of those points.
 * Scheduler.Cycles is charged for fetches, literal loads and jumps all the way through.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects ctx.R13 to point at a guest stack with room for four words below it, and ctx.R14
        /// to hold the return address; bit 0 of the address popped at the end picks the instruction
        /// set restored on exit.
        /// </summary>
        public static void FUN_0205E780(RecompContext ctx) {
    Recomp.NoteEntry(33941376u);
    
    // The entry return address with bit 0 cleared; the epilogue compares the popped return address
    // against it to tell a plain return from a jump elsewhere.
    uint @as = ctx.R14 & ~1u;
    // Resume points are tested only when a resume is pending, in ascending address order, and each
    // value passed matches its label read as hex, so 33941392 is 0x0205E790. If none matches,
    // execution falls through to the normal entry path.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33941392u)) goto r0205e790;
        if (Recomp.TakePendingResume(33941408u)) goto r0205e7a0;
        if (Recomp.TakePendingResume(33941414u)) goto r0205e7a6;
        if (Recomp.TakePendingResume(33941426u)) goto r0205e7b2;
        if (Recomp.TakePendingResume(33941434u)) goto r0205e7ba;
        if (Recomp.TakePendingResume(33941440u)) goto r0205e7c0;
        if (Recomp.TakePendingResume(33941446u)) goto r0205e7c6;
        if (Recomp.TakePendingResume(33941472u)) goto r0205e7e0;
        if (Recomp.TakePendingResume(33941476u)) goto r0205e7e4;
        if (Recomp.TakePendingResume(33941480u)) goto r0205e7e8;
        if (Recomp.TakePendingResume(33941486u)) goto r0205e7ee;
        if (Recomp.TakePendingResume(33941490u)) goto r0205e7f2;
        if (Recomp.TakePendingResume(33941494u)) goto r0205e7f6;
        if (Recomp.TakePendingResume(33941508u)) goto r0205e804;
        if (Recomp.TakePendingResume(33941510u)) goto r0205e806;
        if (Recomp.TakePendingResume(33941514u)) goto r0205e80a;
        if (Recomp.TakePendingResume(33941520u)) goto r0205e810;
        if (Recomp.TakePendingResume(33941524u)) goto r0205e814;
        if (Recomp.TakePendingResume(33941526u)) goto r0205e816;
        if (Recomp.TakePendingResume(33941530u)) goto r0205e81a;
        if (Recomp.TakePendingResume(33941536u)) goto r0205e820;
        if (Recomp.TakePendingResume(33941542u)) goto r0205e826;
        if (Recomp.TakePendingResume(33941546u)) goto r0205e82a;
        if (Recomp.TakePendingResume(33941548u)) goto r0205e82c;
        if (Recomp.TakePendingResume(33941552u)) goto r0205e830;
        if (Recomp.TakePendingResume(33941558u)) goto r0205e836;
        if (Recomp.TakePendingResume(33941564u)) goto r0205e83c;
        if (Recomp.TakePendingResume(33941568u)) goto r0205e840;
        if (Recomp.TakePendingResume(33941572u)) goto r0205e844;
        if (Recomp.TakePendingResume(33941578u)) goto r0205e84a;
        if (Recomp.TakePendingResume(33941584u)) goto r0205e850;
        if (Recomp.TakePendingResume(33941586u)) goto r0205e852;
        if (Recomp.TakePendingResume(33941590u)) goto r0205e856;
        if (Recomp.TakePendingResume(33941594u)) goto r0205e85a;
        if (Recomp.TakePendingResume(33941600u)) goto r0205e860;
        if (Recomp.TakePendingResume(33941604u)) goto r0205e864;
    }
    // Charges the first block and, once the cycle count reaches the next scheduled event, lets
    // pending events run before any guest register or memory is touched.
    Scheduler.Cycles += CPUTiming.FetchCycles(33941376u, 6, true);
    Recomp.NoteBlock(ctx, 33941376u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 33941376u);
    }
    // Pushes R3, R4, R5 and R14 at ascending addresses from SP-16; SP is lowered only after all
    // four words are written, and the epilogue reads them back in the same order.
    uint r13 = ctx.R13;
    uint r2 = r13 - 16u;
    Memory.Write32(r2 + 0, ctx.R3);
    Memory.Write32(r2 + 4, ctx.R4);
    Memory.Write32(r2 + 8, ctx.R5);
    Memory.Write32(r2 + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, true);
    ctx.R13 = r13 - 16u;
    // Charges the literal load that supplies the base address placed in R5.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941608u);
    ctx.R5 = 0x20ff90cu;
    // R4 keeps the new value for the rest of the function; every later compare and the final store
    // read ctx.R4 as it stands after the calls.
    ctx.R4 = ctx.R0;
    // R0 becomes the current word at base+116 and is compared with the new value. Equal values
    // jump straight to the epilogue, skipping every call and the store.
    ctx.R0 = Loads.Word(ctx.R5 + 116u);
    uint r1_1 = ctx.R0;
    uint r2_1 = ctx.R4;
    uint r3 = r1_1 - r2_1;
    // Signed overflow for a subtraction: set when the operands differ in sign and the result's
    // sign differs from the first operand. For 0x80000000 - 1 the result is 0x7FFFFFFF, both XORs
    // have bit 31 set, and V is 1.
    bool bitTemp = (((r1_1 ^ r2_1) & (r1_1 ^ r3)) >> 31) != 0u;
    ctx.N = (((int)r3) < 0);
    ctx.Z = r3 == 0u;
    // ARM carry after a subtraction means no borrow, which is an unsigned r1 >= r2.
    ctx.C = r1_1 >= r2_1;
    ctx.V = bitTemp;
    if (r3 == 0u) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941604u, true);
        goto r0205e864;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941376u, 2, true);
    }
    // FUN_020249A8 runs whenever the value changes, before any of the value-specific steps.
    Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
    // R14 is the return point with bit 0 set, because the epilogue reads bit 0 to choose the
    // instruction set; the label after the call has the same address without that bit.
    ctx.R14 = 33941393u;
    Recomp.PushActiveCall(33941392u);
    Funcs.FUN_020249A8(ctx);
    Recomp.PopActiveCall();
    // While unwinding, this method returns at this point unless TryResumeAt accepts this return
    // point, in which case execution continues at the label below.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941392u)) return;
    r0205e790:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941376u, 3, true);
    // Reloads the stored word because the call may have changed memory. The call pair below runs
    // only when the stored word is 3 and the new value is not 3.
    ctx.R0 = Loads.Word(ctx.R5 + 116u);
    uint r2_2 = ctx.R0 - 3u;
    ctx.Z = r2_2 == 0u;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941414u, true);
        goto r0205e7a6;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941376u, 2, true);
    }
    uint r0_2 = ctx.R4;
    uint r1_3 = 3u;
    uint r2_3 = r0_2 - r1_3;
    ctx.N = (((int)r2_3) < 0);
    ctx.Z = r2_3 == 0u;
    ctx.C = r0_2 >= r1_3;
    bool bitTemp_3 = (((r0_2 ^ r1_3) & (r0_2 ^ r2_3)) >> 31) != 0u;
    ctx.V = bitTemp_3;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941414u, true);
        goto r0205e7a6;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941376u, 3, true);
    }
    // R0 = 0x2195b58 is the argument passed to FUN_02026178, and FUN_02027040 then gets R0 = 1.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941612u);
    ctx.R0 = 0x2195b58u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
    ctx.R14 = 33941409u;
    Recomp.PushActiveCall(33941408u);
    Funcs.FUN_02026178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941408u)) return;
    r0205e7a0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 3, true);
    uint r0_3 = 1u;
    // A move sets only N and Z; C and V keep the values from the last compare.
    bitTemp = (r0_3 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3 == 0u;
    ctx.R0 = r0_3;
    Scheduler.Cycles += CPUTiming.JumpCycles(33714240u, true);
    ctx.R14 = 33941415u;
    Recomp.PushActiveCall(33941414u);
    Funcs.FUN_02027040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941414u)) return;
    r0205e7a6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 4, true);
    // Second check on a fresh load. Stored 3 with new not 3, or stored 4 with new not 4, reaches
    // the call pair at r0205e7ba; any other combination goes to r0205e7c6. For stored 3 and new 3,
    // the 3 test passes, the new-value test fails, and since 3 is not 4 it skips to r0205e7c6.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941608u);
    ctx.R0 = 0x20ff90cu;
    ctx.R0 = Loads.Word(ctx.R0 + 116u);
    uint r1_7 = ctx.R0 - 3u;
    ctx.Z = r1_7 == 0u;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941426u, true);
        goto r0205e7b2;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 2, true);
    }
    uint r0_6 = ctx.R4;
    uint r1_9 = 3u;
    uint r2_9 = r0_6 - r1_9;
    ctx.N = (((int)r2_9) < 0);
    ctx.Z = r2_9 == 0u;
    ctx.C = r0_6 >= r1_9;
    bool bitTemp_9 = (((r0_6 ^ r1_9) & (r0_6 ^ r2_9)) >> 31) != 0u;
    ctx.V = bitTemp_9;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941434u, true);
        goto r0205e7ba;
    }
    r0205e7b2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 2, true);
    // R0 still holds the stored word loaded above, because the compares in between only write
    // flags and locals.
    uint r1_12 = ctx.R0 - 4u;
    ctx.Z = r1_12 == 0u;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941446u, true);
        goto r0205e7c6;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 2, true);
    }
    uint r0_8 = ctx.R4;
    uint r1_14 = 4u;
    uint r2_14 = r0_8 - r1_14;
    ctx.N = (((int)r2_14) < 0);
    ctx.Z = r2_14 == 0u;
    ctx.C = r0_8 >= r1_14;
    bool bitTemp_14 = (((r0_8 ^ r1_14) & (r0_8 ^ r2_14)) >> 31) != 0u;
    ctx.V = bitTemp_14;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941446u, true);
        goto r0205e7c6;
    }
    r0205e7ba:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941408u, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941612u);
    ctx.R0 = 0x2195b58u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
    ctx.R14 = 33941441u;
    Recomp.PushActiveCall(33941440u);
    Funcs.FUN_02026178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941440u)) return;
    r0205e7c0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941440u, 3, true);
    uint r0_0 = 1u;
    bitTemp = (r0_0 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_0 == 0u;
    ctx.R0 = r0_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(33714240u, true);
    ctx.R14 = 33941447u;
    Recomp.PushActiveCall(33941446u);
    Funcs.FUN_02027040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941446u)) return;
    r0205e7c6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941440u, 2, true);
    // New values above 4 unsigned (C set and Z clear) skip the table and go straight to the store,
    // so the table below is only indexed with 0 to 4.
    uint r0_2_4 = ctx.R4;
    uint r1_5 = 4u;
    uint r2_5 = r0_2_4 - r1_5;
    ctx.N = (((int)r2_5) < 0);
    ctx.Z = r2_5 == 0u;
    ctx.C = r0_2_4 >= r1_5;
    bool bitTemp_5 = (((r0_2_4 ^ r1_5) & (r0_2_4 ^ r2_5)) >> 31) != 0u;
    ctx.V = bitTemp_5;
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941600u, true);
        goto r0205e860;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33941440u, 6, true);
    }
    // R0 = 2*R4 + 33941456, and the halfword at R0+6 is the table entry, so entries sit two bytes
    // apart from 33941462. For R4 = 2 the entry is read from 33941466.
    uint r0_4 = ctx.R4;
    uint r1_7_4 = ctx.R4;
    uint r2_2_3 = r0_4 + r1_7_4;
    // Signed overflow for an addition: set when the result's sign differs from both operands'
    // signs.
    bitTemp = (((r0_4 ^ r2_2_3) & (r1_7_4 ^ r2_2_3)) >> 31) != 0u;
    ctx.V = bitTemp;
    ctx.R0 = r2_2_3;
    ctx.R0 = ctx.R0 + 33941456u;
    ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
    ctx.R0 = ctx.R0 << 16;
    // Shifting left and then arithmetic-right by 16 sign-extends the halfword; C takes bit 15 of
    // the shifted value, the last bit shifted out. An entry of 8 would give 33941464 + 8 =
    // 33941472, the r0205e7e0 case.
    uint r12_2 = unchecked((uint)((int)ctx.R0 >> 16));
    ctx.N = (((int)r12_2) < 0);
    ctx.Z = r12_2 == 0u;
    bool bitTemp_8 = (ctx.R0 & 0x00008000u) != 0u;
    ctx.C = bitTemp_8;
    ctx.R0 = r12_2;
    uint r12_4 = 33941464u + ctx.R0;
    Scheduler.Cycles += CPUTiming.JumpCycles(r12_4, true);
    uint r12_6 = unchecked(r12_4);
    // Bit 0 is cleared before matching, and only these five targets have labels.
    switch (r12_6 & ~1u) {
        case 33941472u: goto r0205e7e0;
        case 33941548u: goto r0205e82c;
        case 33941568u: goto r0205e840;
        case 33941526u: goto r0205e816;
        case 33941600u: goto r0205e860;
    }
    // Any other computed target throws instead of being followed.
    throw Recomp.SwitchError("FUN_0205E780", 33941460u, r12_4);
    // Calls FUN_0205D580, FUN_0202A080, FUN_0202A05C with R0 = 0, FUN_0205E5A8 and FUN_02062320 in
    // that order, then branches on a halfword read below.
    r0205e7e0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33936768u, true);
    ctx.R14 = 33941477u;
    Recomp.PushActiveCall(33941476u);
    Funcs.FUN_0205D580(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941476u)) return;
    r0205e7e4:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33726592u, true);
    ctx.R14 = 33941481u;
    Recomp.PushActiveCall(33941480u);
    Funcs.FUN_0202A080(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941480u)) return;
    r0205e7e8:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 3, true);
    uint r0_8_3 = 0u;
    bitTemp = (r0_8_3 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_8_3 == 0u;
    ctx.R0 = r0_8_3;
    Scheduler.Cycles += CPUTiming.JumpCycles(33726556u, true);
    ctx.R14 = 33941487u;
    Recomp.PushActiveCall(33941486u);
    Funcs.FUN_0202A05C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941486u)) return;
    r0205e7ee:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33940904u, true);
    ctx.R14 = 33941491u;
    Recomp.PushActiveCall(33941490u);
    Funcs.FUN_0205E5A8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941490u)) return;
    r0205e7f2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33956640u, true);
    ctx.R14 = 33941495u;
    Recomp.PushActiveCall(33941494u);
    Funcs.FUN_02062320(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941494u)) return;
    r0205e7f6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941616u);
    // Reads the halfword at 0x219c078 + 30. A value of 183 calls FUN_020D3720(1) and then
    // FUN_020D37CC(1), 182 calls only FUN_020D37CC(1), and any other value calls neither. All
    // three paths then call FUN_020249A8 and store.
    uint r0_1 = 0x219c078u;
    ctx.R0 = Loads.Halfword(r0_1 + 30u);
    uint r1_13 = ctx.R0;
    uint r2_15 = 183u;
    uint r3_3 = r1_13 - r2_15;
    ctx.Z = r3_3 == 0u;
    ctx.C = r1_13 >= r2_15;
    bool bitTemp_15 = (((r1_13 ^ r2_15) & (r1_13 ^ r3_3)) >> 31) != 0u;
    ctx.V = bitTemp_15;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941510u, true);
        goto r0205e806;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33941472u, 1, true) + CPUTiming.FetchCycles(33941504u, 2, true);
    uint r0_3_1 = 1u;
    bitTemp = (r0_3_1 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3_1 == 0u;
    ctx.R0 = r0_3_1;
    Scheduler.Cycles += CPUTiming.JumpCycles(34420512u, true);
    ctx.R14 = 33941509u;
    Recomp.PushActiveCall(33941508u);
    Funcs.FUN_020D3720(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941508u)) return;
    r0205e804:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33941514u, true);
    // After FUN_020D3720 the 182 test is skipped, and FUN_020D37CC always follows.
    goto r0205e80a;
    r0205e806:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 2, true);
    // R0 still holds the halfword loaded at r0205e7f6, because only the 183 path calls anything
    // after that load, and that path never reaches here.
    uint r1_18 = ctx.R0;
    uint r2_20 = 182u;
    uint r3_5 = r1_18 - r2_20;
    ctx.N = (((int)r3_5) < 0);
    ctx.Z = r3_5 == 0u;
    ctx.C = r1_18 >= r2_20;
    bool bitTemp_20 = (((r1_18 ^ r2_20) & (r1_18 ^ r3_5)) >> 31) != 0u;
    ctx.V = bitTemp_20;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33941520u, true);
        goto r0205e810;
    }
    r0205e80a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 3, true);
    uint r0_3_2 = 1u;
    bitTemp = (r0_3_2 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3_2 == 0u;
    ctx.R0 = r0_3_2;
    Scheduler.Cycles += CPUTiming.JumpCycles(34420684u, true);
    ctx.R14 = 33941521u;
    Recomp.PushActiveCall(33941520u);
    Funcs.FUN_020D37CC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941520u)) return;
    r0205e810:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
    ctx.R14 = 33941525u;
    Recomp.PushActiveCall(33941524u);
    Funcs.FUN_020249A8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941524u)) return;
    r0205e814:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33941600u, true);
    goto r0205e860;
    // Calls FUN_0205D580, then FUN_0205E4F8 and FUN_0202A05C each with R0 = 1, then FUN_0202A080,
    // and goes on to the store.
    r0205e816:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33936768u, true);
    ctx.R14 = 33941531u;
    Recomp.PushActiveCall(33941530u);
    Funcs.FUN_0205D580(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941530u)) return;
    r0205e81a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941504u, 3, true);
    uint r0_2_8 = 1u;
    bitTemp = (r0_2_8 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_2_8 == 0u;
    ctx.R0 = r0_2_8;
    Scheduler.Cycles += CPUTiming.JumpCycles(33940728u, true);
    ctx.R14 = 33941537u;
    Recomp.PushActiveCall(33941536u);
    Funcs.FUN_0205E4F8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941536u)) return;
    r0205e820:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 3, true);
    uint r0_3_6 = 1u;
    bitTemp = (r0_3_6 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3_6 == 0u;
    ctx.R0 = r0_3_6;
    Scheduler.Cycles += CPUTiming.JumpCycles(33726556u, true);
    ctx.R14 = 33941543u;
    Recomp.PushActiveCall(33941542u);
    Funcs.FUN_0202A05C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941542u)) return;
    r0205e826:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33726592u, true);
    ctx.R14 = 33941547u;
    Recomp.PushActiveCall(33941546u);
    Funcs.FUN_0202A080(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941546u)) return;
    r0205e82a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33941600u, true);
    goto r0205e860;
    // Shares its first three calls with r0205e840: FUN_0205D580, FUN_0205E4F8(1), and FUN_02026178
    // with 0x2195b58. This case then sets R0 = 2 and joins at r0205e852, where the other case has
    // set 4, so FUN_0202A05C receives 2 or 4.
    r0205e82c:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33936768u, true);
    ctx.R14 = 33941553u;
    Recomp.PushActiveCall(33941552u);
    Funcs.FUN_0205D580(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941552u)) return;
    r0205e830:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 3, true);
    uint r0_3_11 = 1u;
    bitTemp = (r0_3_11 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3_11 == 0u;
    ctx.R0 = r0_3_11;
    Scheduler.Cycles += CPUTiming.JumpCycles(33940728u, true);
    ctx.R14 = 33941559u;
    Recomp.PushActiveCall(33941558u);
    Funcs.FUN_0205E4F8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941558u)) return;
    r0205e836:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941612u);
    ctx.R0 = 0x2195b58u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
    ctx.R14 = 33941565u;
    Recomp.PushActiveCall(33941564u);
    Funcs.FUN_02026178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941564u)) return;
    r0205e83c:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941536u, 2, true);
    uint r0_2_12 = 2u;
    bitTemp = (r0_2_12 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_2_12 == 0u;
    ctx.R0 = r0_2_12;
    // The jump skips the move of 4 at r0205e850, so the value 2 reaches the shared tail.
    Scheduler.Cycles += CPUTiming.JumpCycles(33941586u, true);
    goto r0205e852;
    r0205e840:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33936768u, true);
    ctx.R14 = 33941573u;
    Recomp.PushActiveCall(33941572u);
    Funcs.FUN_0205D580(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941572u)) return;
    r0205e844:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 3, true);
    uint r0_2_14 = 1u;
    bitTemp = (r0_2_14 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_2_14 == 0u;
    ctx.R0 = r0_2_14;
    Scheduler.Cycles += CPUTiming.JumpCycles(33940728u, true);
    ctx.R14 = 33941579u;
    Recomp.PushActiveCall(33941578u);
    Funcs.FUN_0205E4F8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941578u)) return;
    r0205e84a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941612u);
    ctx.R0 = 0x2195b58u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
    ctx.R14 = 33941585u;
    Recomp.PushActiveCall(33941584u);
    Funcs.FUN_02026178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941584u)) return;
    r0205e850:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 1, true);
    // Only N and Z follow this move; C and V are left untouched.
    ctx.R0 = 4u;
    bitTemp = (4u >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = 4u == 0u;
    // Shared tail: FUN_0202A05C with the R0 chosen above, then FUN_0202A080, then FUN_02027040
    // with R0 = 2.
    r0205e852:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33726556u, true);
    ctx.R14 = 33941591u;
    Recomp.PushActiveCall(33941590u);
    Funcs.FUN_0202A05C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941590u)) return;
    r0205e856:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33726592u, true);
    ctx.R14 = 33941595u;
    Recomp.PushActiveCall(33941594u);
    Funcs.FUN_0202A080(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941594u)) return;
    r0205e85a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941568u, 3, true);
    uint r0_3_15 = 2u;
    bitTemp = (r0_3_15 >> 31) != 0u;
    ctx.N = bitTemp;
    ctx.Z = r0_3_15 == 0u;
    ctx.R0 = r0_3_15;
    Scheduler.Cycles += CPUTiming.JumpCycles(33714240u, true);
    ctx.R14 = 33941601u;
    Recomp.PushActiveCall(33941600u);
    Funcs.FUN_02027040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941600u)) return;
    // Writes the new value from R4 into base+116. This store is reached from every table case,
    // from new values above 4 and through the default case, but never when the old and new values
    // were equal.
    r0205e860:
    Scheduler.Cycles += CPUTiming.FetchCycles(33941600u, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33941608u);
    ctx.R0 = 0x20ff90cu;
    Memory.Write32(ctx.R0 + 116u, ctx.R4);
    // Pops the three registers and the return address in push order and raises SP by 16; the extra
    // cycle is charged on top of the fetch.
    r0205e864:
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33941600u, 1, true);
    uint r13_1 = ctx.R13;
    uint r2_4 = r13_1;
    ctx.R3 = Memory.Read32(r2_4 + 0);
    ctx.R4 = Memory.Read32(r2_4 + 4);
    ctx.R5 = Memory.Read32(r2_4 + 8);
    uint r12_9 = Memory.Read32(r2_4 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_4, 4, false);
    ctx.R13 = r13_1 + 16u;
    // Jump timing takes the target instruction set from bit 0 of the popped address.
    Scheduler.Cycles += CPUTiming.JumpCycles(r12_9, (r12_9 & 1) != 0u);
    // The usual case: the popped address matches the entry R14, so the method ends through
    // returnToCaller.
    if ((r12_9 & ~1u) == @as) goto returnToCaller;
    // A popped address that lands on a label inside this method is followed as a local jump.
    switch (r12_9 & ~1u) {
        case 33941414u: goto r0205e7a6;
        case 33941426u: goto r0205e7b2;
        case 33941434u: goto r0205e7ba;
        case 33941446u: goto r0205e7c6;
        case 33941472u: goto r0205e7e0;
        case 33941510u: goto r0205e806;
        case 33941514u: goto r0205e80a;
        case 33941520u: goto r0205e810;
        case 33941526u: goto r0205e816;
        case 33941548u: goto r0205e82c;
        case 33941568u: goto r0205e840;
        case 33941586u: goto r0205e852;
        case 33941600u: goto r0205e860;
        case 33941604u: goto r0205e864;
    }
    // Unlabelled addresses from 33941378 through 33941619 throw; 33941380 gives 2, which is under
    // 242. An address below 33941378 wraps to a huge unsigned difference and does not throw.
    if ((r12_9 & ~1u) - 33941378u < 242u) {
        throw Recomp.JumpError("FUN_0205E780", 33941604u, r12_9);
    }
    // R14 is read before IndirectJump runs the target, then passed to TailJump along with the
    // entry return address.
    uint r14 = ctx.R14;
    Recomp.IndirectJump(ctx, r12_9);
    Recomp.TailJump(ctx, r14, @as);
    // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes in the
    // right instruction set.
    returnToCaller:
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r12_9 & 1u) << 5), 0xFF);
}
    }
}
