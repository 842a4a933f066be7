/*
 * Four routines run guest ARM9 code against the RecompContext register file and the guest stack
 * held in Memory. They charge CPU cycles to Scheduler as they go and hand control to pending
 * events at entry. Each routine first passes its R0 argument to FUN_020A532C. Three of them then
 * fill a 16-byte local block with that call's result at offsets 0 and 8 and the argument at 4 and
 * 12, and hand the block's address to FUN_02032D04. Every outbound call records a resume key, so
 * an unwinding run can re-enter at the matching after_N label.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_020A532C, FUN_02032D04, FUN_02031D08 and FUN_020A44AC in that order, then
        /// returns 1 in R0. The outcome of FUN_02031D08 picks the R1 flag passed to FUN_020A44AC.
        /// </summary>
        public static void FUN_0203AF70(RecompContext ctx) {
    Recomp.NoteEntry(33795952);
    var var_r14_14 = ctx.R14;
    // Bit 0 is cleared so the popped return address can be compared with the caller's link value
    // whatever its Thumb bit.
    var entryLR = var_r14_14 & 0xfffffffe;

    // On resume, jumps straight past the call whose key matches, skipping the prologue, so
    // registers and the stack frame must already hold the state that call left.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33795962)) goto after_0;
        if (Recomp.TakePendingResume(33795988)) goto after_1;
        if (Recomp.TakePendingResume(33795996)) goto after_2;
        if (Recomp.TakePendingResume(33796002)) goto after_3;
        if (Recomp.TakePendingResume(33796010)) goto after_4;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(33795936, 5, true);
    Recomp.NoteBlock(ctx, 33795952);

    // Pending scheduler events run before any guest state is touched, once the block's fetch cost
    // has pushed Cycles to NextEvent.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33795952);

    var var_r13_15 = ctx.R13;

    // Pushes R3, R4, R5 and LR in ascending address order, with LR highest, as a store-multiple
    // would; the epilogue pops them in the same layout.
    var baseAddr_p114 = var_r13_15 - 16;
    Memory.Write32(baseAddr_p114, ctx.R3);
    Memory.Write32(baseAddr_p114 + 4, ctx.R4);
    Memory.Write32(baseAddr_p114 + 8, ctx.R5);
    Memory.Write32(baseAddr_p114 + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p114, 4, true);
    ctx.R13 = var_r13_15 - 16;
    // Reserves a second 16 bytes below the saved registers for the local block built after the
    // first call.
    ctx.R13 = ctx.R13 - 16;

    var left_p117 = ctx.R0;
    var right_p118 = (uint)0;
    // Adding zero copies R0 into R4 and sets flags from it. C and V always come out false, because
    // the result equals the left operand and the right operand is zero. With R0 = 0x80000000, N is
    // set and Z, C and V are clear.
    var result_p120 = left_p117 + right_p118;
    ctx.N = (int)result_p120 < 0;
    ctx.Z = result_p120 == 0;
    ctx.C = result_p120 < left_p117;
    ctx.V = (int)(((left_p117 ^ result_p120) & (right_p118 ^ result_p120))) < 0;
    ctx.R4 = result_p120;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);

    // The link value is the resume key plus one, so bit 0 is set and the callee's return is
    // treated as Thumb.
    ctx.R14 = 33795963;
    Recomp.PushActiveCall(33795962);
    FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    // During an unwind this frame exits unless the resume target is this call site, in which case
    // execution falls through to the label.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795962)) return;
after_0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795936, 3, true) + CPUTiming.FetchCycles(33795968, 10, true);

    // The call's result fills offsets 8 and 0 of the local block, and the argument kept in R4
    // fills 12 and 4 below.
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33796016);
    ctx.R0 = 35242192;

    Memory.Write32(ctx.R13 + 12, ctx.R4);
    ctx.R0 = Loads.Word(ctx.R0);

    Memory.Write32(ctx.R13 + 4, ctx.R4);
    ctx.R1 = ctx.R13;
    // R4 is reused here for the word at offset 12 of the structure whose address is read from the
    // fixed location, which is why the argument was stored on the stack first.
    ctx.R4 = Loads.Word(ctx.R0 + 12);

    var left_p177 = ctx.R1;
    var right_p178 = (uint)0;
    var result_p180 = left_p177 + right_p178;
    ctx.C = result_p180 < left_p177;
    ctx.V = (int)(((left_p177 ^ result_p180) & (right_p178 ^ result_p180))) < 0;
    // FUN_02032D04 gets the local block's address in R0 and 0 in R1. R5 is also cleared as the
    // default flag for the later call.
    ctx.R0 = result_p180;
    ctx.R1 = 0;

    var value_p185 = 0u;
    ctx.N = (int)value_p185 < 0;
    ctx.Z = value_p185 == 0;
    ctx.R5 = value_p185;
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);

    ctx.R14 = 33795989;
    Recomp.PushActiveCall(33795988);
    FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795988)) return;
after_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795968, 4, true);

    // FUN_02031D08 receives the word loaded from offset 12 in R0 and FUN_02032D04's result in R1.
    ctx.R1 = ctx.R0;
    var left_p212 = ctx.R4;
    var right_p213 = 0u;
    var result_p215 = left_p212 + right_p213;
    ctx.N = (int)result_p215 < 0;
    ctx.Z = result_p215 == 0;
    ctx.C = result_p215 < left_p212;
    ctx.V = (int)(((left_p212 ^ result_p215) & (right_p213 ^ result_p215))) < 0;
    ctx.R0 = result_p215;
    Scheduler.Cycles += CPUTiming.JumpCycles(33758472, false);

    ctx.R14 = 33795997;
    Recomp.PushActiveCall(33795996);
    FUN_02031D08(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795996)) return;
after_2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795968, 2, true);

    var value_p231 = ctx.R0;
    ctx.Z = value_p231 == 0;
    // A nonzero result leaves R5 at 0; a zero result sets R5 to 1. So R0 = 0 gives R1 = 1 for
    // FUN_020A44AC, and R0 = 7 gives R1 = 0.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33796002, true);
        goto after_3;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33796000, 1, true);
        ctx.R5 = 1;
    }
after_3:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796000, 4, true);

    // Reloads the original argument from offset 4, since R0 was overwritten by the earlier calls.
    ctx.R0 = Loads.Word(ctx.R13 + 4);
    var left_p248 = ctx.R5;
    var right_p249 = 0u;
    var result_p251 = left_p248 + right_p249;
    ctx.N = (int)result_p251 < 0;
    ctx.Z = result_p251 == 0;
    ctx.C = result_p251 < left_p248;
    ctx.V = (int)(((left_p248 ^ result_p251) & (right_p249 ^ result_p251))) < 0;
    ctx.R1 = result_p251;
    Scheduler.Cycles += CPUTiming.JumpCycles(34227372, true);

    ctx.R14 = 33796011;
    Recomp.PushActiveCall(33796010);
    FUN_020A44AC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796010)) return;
after_4:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33796000, 3, true);

    var value_p257 = 1u;
    ctx.N = (int)value_p257 < 0;
    ctx.Z = value_p257 == 0;
    ctx.R0 = value_p257;

    var var_r13_268 = ctx.R13;
    // Drops the 16-byte local block so SP points at the saved registers again.
    var var_r13_270 = var_r13_268 + 16u;
    ctx.R13 = var_r13_270;

    var baseAddr_p274 = var_r13_270;
    var addr_p275 = baseAddr_p274;
    // R3 is restored only to balance the push; R0 keeps the return value 1.
    ctx.R3 = Memory.Read32(addr_p275);
    ctx.R4 = Memory.Read32(addr_p275 + 4);
    ctx.R5 = Memory.Read32(addr_p275 + 8);
    var returnAddr_p278 = Memory.Read32(addr_p275 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p274, 4, false);
    ctx.R13 = var_r13_270 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr_p278, (returnAddr_p278 & 1) != 0);
    // A return address differing from the entry link is handled as a computed jump instead of a
    // plain return.
    if ((returnAddr_p278 & ~1u) != entryLR) {
        // A popped address equal to the after_3 resume point continues inside this routine at that
        // label.
        if((returnAddr_p278 & ~1u) == 33796002) goto after_3;
        // Any other address within this routine's own span cannot be reached from here and raises
        // JumpError.
        if((returnAddr_p278 & ~1u) >= 33795954 && (returnAddr_p278 & ~1u) < 33796020) throw Recomp.JumpError("FUN_0203AF70", 33796014, returnAddr_p278);
        var retLR_p279 = ctx.R14;
        // Addresses outside the routine are dispatched through IndirectJump, then TailJump
        // finishes with the link value captured before the dispatch.
        Recomp.IndirectJump(ctx, returnAddr_p278);
        Recomp.TailJump(ctx, retLR_p279, entryLR);
    }

    // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so execution resumes in the
    // state the caller used.
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddr_p278 & 1u) << 5), 0b11111111);
}

        /// <summary>
        /// Calls FUN_020A532C, calls FUN_02032D04 twice on the same local block with R1 = 0 and
        /// then R1 = 1, passes both results to FUN_02031B10, and returns 0.
        /// </summary>
        public static void FUN_0203AFB4(RecompContext ctx) {
    Recomp.NoteEntry(33796020);
    var var_r14_14 = ctx.R14;
    var entryLR = var_r14_14 & 0xfffffffe;

    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33796030)) goto after_0;
        if (Recomp.TakePendingResume(33796054)) goto after_1;
        if (Recomp.TakePendingResume(33796064)) goto after_2;
        if (Recomp.TakePendingResume(33796078)) goto after_3;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(33796000, 5, true);
    Recomp.NoteBlock(ctx, 33796020);

    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33796020);

    var var_r13_15 = ctx.R13;

    // Pushes R4, R5, R6 and LR, then reserves 16 bytes of locals below them.
    var baseAddr_p114 = var_r13_15 - 16;
    Memory.Write32(baseAddr_p114, ctx.R4);
    Memory.Write32(baseAddr_p114 + 4, ctx.R5);
    Memory.Write32(baseAddr_p114 + 8, ctx.R6);
    Memory.Write32(baseAddr_p114 + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p114, 4, true);
    ctx.R13 = var_r13_15 - 16;
    ctx.R13 = ctx.R13 - 16;

    var left_p117 = ctx.R0;
    var right_p118 = (uint)0;
    var result_p120 = left_p117 + right_p118;
    ctx.N = (int)result_p120 < 0;
    ctx.Z = result_p120 == 0;
    ctx.C = result_p120 < left_p117;
    ctx.V = (int)(((left_p117 ^ result_p120) & (right_p118 ^ result_p120))) < 0;
    ctx.R4 = result_p120;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);

    ctx.R14 = 33796031;
    Recomp.PushActiveCall(33796030);
    FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796030)) return;
after_0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796000, 1, true) + CPUTiming.FetchCycles(33796032, 11, true);

    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33796084);
    ctx.R0 = 35242192;

    var var_r13_117 = ctx.R13;
    // R6 keeps the local block's address so it can be passed again after the first FUN_02032D04
    // call.
    ctx.R6 = var_r13_117;
    ctx.R0 = Loads.Word(ctx.R0);

    Memory.Write32(ctx.R13 + 4, ctx.R4);
    // R5 holds the word at offset 12 of the structure read from the fixed location until it
    // becomes R0 for FUN_02031B10.
    ctx.R5 = Loads.Word(ctx.R0 + 12);

    var left_p178 = ctx.R6;
    var right_p179 = (uint)0;
    var result_p181 = left_p178 + right_p179;
    ctx.C = result_p181 < left_p178;
    ctx.V = (int)(((left_p178 ^ result_p181) & (right_p179 ^ result_p181))) < 0;
    ctx.R0 = result_p181;

    var value_p188 = 0u;
    ctx.N = (int)value_p188 < 0;
    ctx.Z = value_p188 == 0;
    ctx.R1 = value_p188;

    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);

    ctx.R14 = 33796055;
    Recomp.PushActiveCall(33796054);
    FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796054)) return;
after_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796032, 5, true);

    // The first FUN_02032D04 result is kept in R4 and later becomes R1 for FUN_02031B10.
    ctx.R4 = ctx.R0;
    var left_p219 = ctx.R6;
    var right_p220 = 0u;
    var result_p222 = left_p219 + right_p220;
    ctx.C = result_p222 < left_p219;
    ctx.V = (int)(((left_p219 ^ result_p222) & (right_p220 ^ result_p222))) < 0;
    ctx.R0 = result_p222;

    var value_p237 = 1u;
    ctx.N = (int)value_p237 < 0;
    ctx.Z = value_p237 == 0;
    ctx.R1 = value_p237;
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);

    ctx.R14 = 33796065;
    Recomp.PushActiveCall(33796064);
    FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796064)) return;
after_2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796064, 7, true);

    ctx.R2 = ctx.R0;
    // Shifting left then arithmetically right by 24 sign-extends the second result's low byte. R0
    // = 0x1FF gives 0xFF000000, then 0xFFFFFFFF (-1); R0 = 0x7F gives 0x7F.
    ctx.R2 = ctx.R2 << 24;
    ctx.R0 = ctx.R5;
    var left_p297 = ctx.R4;
    var right_p298 = 0u;
    var result_p300 = left_p297 + right_p298;
    ctx.V = (int)(((left_p297 ^ result_p300) & (right_p298 ^ result_p300))) < 0;
    ctx.R1 = result_p300;

    var value_p312 = (uint)((int)ctx.R2 >> 24);
    ctx.N = (int)value_p312 < 0;
    ctx.Z = value_p312 == 0;
    // C takes bit 23 of the shifted value, the last bit an arithmetic shift right by 24 moves out.
    ctx.C = (ctx.R2 & 0x800000u) != 0;
    ctx.R2 = value_p312;
    Scheduler.Cycles += CPUTiming.JumpCycles(33757968, false);

    ctx.R14 = 33796079;
    Recomp.PushActiveCall(33796078);
    FUN_02031B10(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796078)) return;
after_3:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33796064, 3, true);

    // The routine always returns 0 in R0, whatever FUN_02031B10 produced.
    var value_p318 = 0u;
    ctx.N = (int)value_p318 < 0;
    ctx.Z = value_p318 == 0;
    ctx.R0 = value_p318;

    var var_r13_322 = ctx.R13;
    var var_r13_324 = var_r13_322 + 16u;
    ctx.R13 = var_r13_324;

    var baseAddr_p327 = var_r13_324;
    var addr_p328 = baseAddr_p327;
    ctx.R4 = Memory.Read32(addr_p328);
    ctx.R5 = Memory.Read32(addr_p328 + 4);
    ctx.R6 = Memory.Read32(addr_p328 + 8);
    var returnAddr_p330 = Memory.Read32(addr_p328 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p327, 4, false);
    // Together with the earlier +16, this releases both the locals and the four saved words.
    ctx.R13 = var_r13_324 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr_p330, (returnAddr_p330 & 1) != 0);
    if ((returnAddr_p330 & ~1u) != entryLR) {
        if((returnAddr_p330 & ~1u) >= 33796022 && (returnAddr_p330 & ~1u) < 33796088) throw Recomp.JumpError("FUN_0203AFB4", 33796082, returnAddr_p330);
        var retLR_p331 = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddr_p330);
        Recomp.TailJump(ctx, retLR_p331, entryLR);
    }

    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddr_p330 & 1u) << 5), 0b11111111);
}

        /// <summary>
        /// Calls FUN_020A532C with R0 unchanged, sets bit 1 of the word at a fixed address, and
        /// returns 0.
        /// </summary>
        public static void FUN_0203AFF8(RecompContext ctx) {
    Recomp.NoteEntry(33796088);
    var var_r14_14 = ctx.R14;
    var entryLR = var_r14_14 & 0xfffffffe;

    // Only one resume point exists, so a matching resume skips the whole prologue and call, and
    // the frame pushed before the unwind is reused.
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33796094)) {
        Scheduler.Cycles += CPUTiming.FetchCycles(33796064, 3, true);
        Recomp.NoteBlock(ctx, 33796088);

        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33796088);

        var var_r13_15 = ctx.R13;

        // Pushes only R3 and LR with no locals, so the epilogue pops from SP itself.
        var baseAddr_p119 = var_r13_15 - 8;
        Memory.Write32(baseAddr_p119, ctx.R3);
        Memory.Write32(baseAddr_p119 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p119, 2, true);
        ctx.R13 = var_r13_15 - 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);

        ctx.R14 = 33796095;
        Recomp.PushActiveCall(33796094);
        FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796094)) return;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33796064, 1, true) + CPUTiming.FetchCycles(33796096, 6, true);

    Scheduler.Cycles += CPUTiming.ReadWordCycles(33796108);
    ctx.R1 = 35242152;

    ctx.R0 = 2u;
    ctx.R2 = Loads.Word(ctx.R1);
    // ORing with 2 sets bit 1 and keeps the other bits: a stored 0x5 becomes 0x7, and 0x7 stays
    // 0x7.
    ctx.R0 = ctx.R0 | ctx.R2;

    Memory.Write32(ctx.R1, ctx.R0);
    var value_p139 = 0u;
    ctx.N = (int)value_p139 < 0;
    ctx.Z = value_p139 == 0;
    ctx.R0 = value_p139;

    var var_r13_144 = ctx.R13;
    var var_r13_146 = var_r13_144 + 8u;
    ctx.R13 = var_r13_146;

    // With no locals reserved, the pop base is the current SP rather than SP plus 16.
    var baseAddr_p150 = var_r13_144;
    var addr_p151 = baseAddr_p150;
    ctx.R3 = Memory.Read32(addr_p151);
    var returnAddr_p153 = Memory.Read32(addr_p151 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p150, 2, false);
    ctx.R13 = var_r13_144 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr_p153, (returnAddr_p153 & 1) != 0);
    if ((returnAddr_p153 & ~1u) != entryLR) {
        if((returnAddr_p153 & ~1u) >= 33796090 && (returnAddr_p153 & ~1u) < 33796112) throw Recomp.JumpError("FUN_0203AFF8", 33796106, returnAddr_p153);
        var retLR_p154 = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddr_p153);
        Recomp.TailJump(ctx, retLR_p154, entryLR);
    }

    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddr_p153 & 1u) << 5), 0b11111111);
}

        /// <summary>
        /// Calls FUN_020A532C, passes the local block to FUN_02032D04, then calls FUN_02061884 with
        /// whatever R0 FUN_02032D04 left, and returns 0.
        /// </summary>
        public static void FUN_0203B010(RecompContext ctx) {
    Recomp.NoteEntry(33796112);
    var var_r14_14 = ctx.R14;
    var entryLR = var_r14_14 & 0xfffffffe;

    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33796122)) goto after_0;
        if (Recomp.TakePendingResume(33796140)) goto after_1;
        if (Recomp.TakePendingResume(33796144)) goto after_2;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(33796096, 5, true);
    Recomp.NoteBlock(ctx, 33796112);

    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33796112);

    var var_r13_15 = ctx.R13;

    // Saves R4 and LR, then reserves 16 bytes of locals, so the frame totals 24 bytes.
    var baseAddr_p115 = var_r13_15 - 8;
    Memory.Write32(baseAddr_p115, ctx.R4);
    Memory.Write32(baseAddr_p115 + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p115, 2, true);
    ctx.R13 = var_r13_15 - 8;
    ctx.R13 = ctx.R13 - 16;

    var left_p120 = ctx.R0;
    var right_p121 = (uint)0;
    var result_p123 = left_p120 + right_p121;
    ctx.N = (int)result_p123 < 0;
    ctx.Z = result_p123 == 0;
    ctx.C = result_p123 < left_p120;
    ctx.V = (int)(((left_p120 ^ result_p123) & (right_p121 ^ result_p123))) < 0;
    ctx.R4 = result_p123;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);

    ctx.R14 = 33796123;
    Recomp.PushActiveCall(33796122);
    FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796122)) return;
after_0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796096, 3, true) + CPUTiming.FetchCycles(33796128, 6, true);

    // R1 briefly holds SP only to feed the flag-setting copy into R0, then gets 0 as
    // FUN_02032D04's second argument.
    ctx.R1 = ctx.R13;
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13, ctx.R0);

    var left_p181 = ctx.R1;
    var right_p182 = (uint)0;
    var result_p184 = left_p181 + right_p182;
    ctx.C = result_p184 < left_p181;
    ctx.V = (int)(((left_p181 ^ result_p184) & (right_p182 ^ result_p184))) < 0;
    ctx.R0 = result_p184;

    var value_p189 = 0u;
    ctx.N = (int)value_p189 < 0;
    ctx.Z = value_p189 == 0;
    ctx.R1 = value_p189;

    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);

    ctx.R14 = 33796141;
    Recomp.PushActiveCall(33796140);
    FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796140)) return;
after_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(33796128, 2, true);

    // No registers are set up for FUN_02061884, so it receives FUN_02032D04's R0 result and any
    // other registers as they are.
    Scheduler.Cycles += CPUTiming.JumpCycles(33953924, true);

    ctx.R14 = 33796145;
    Recomp.PushActiveCall(33796144);
    FUN_02061884(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33796144)) return;
after_2:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33796128, 3, true);

    var value_p242 = 0u;
    ctx.N = (int)value_p242 < 0;
    ctx.Z = value_p242 == 0;
    ctx.R0 = value_p242;

    var var_r13_247 = ctx.R13;
    // Skips the 16-byte locals first; the pop below then reads R4 and the return address and adds
    // the last 8 bytes.
    var var_r13_249 = var_r13_247 + 16u;
    ctx.R13 = var_r13_249;

    var baseAddr_p253 = var_r13_249;
    var addr_p254 = baseAddr_p253;
    ctx.R4 = Memory.Read32(addr_p254);
    var returnAddr_p257 = Memory.Read32(addr_p254 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr_p253, 2, false);
    ctx.R13 = var_r13_249 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr_p257, (returnAddr_p257 & 1) != 0);
    if ((returnAddr_p257 & ~1u) != entryLR) {
        if((returnAddr_p257 & ~1u) >= 33796114 && (returnAddr_p257 & ~1u) < 33796150) throw Recomp.JumpError("FUN_0203B010", 33796148, returnAddr_p257);
        var retLR_p258 = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddr_p257);
        Recomp.TailJump(ctx, retLR_p258, entryLR);
    }

    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddr_p257 & 1u) << 5), 0b11111111);
}
    }
}
