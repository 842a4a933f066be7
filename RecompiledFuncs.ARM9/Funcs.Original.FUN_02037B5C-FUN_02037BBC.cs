/*
 * Two Thumb routines are modelled here on the RecompContext registers, shared memory and the
 * Scheduler cycle counter. Each pushes R4-R6 and LR, reserves a local frame and calls FUN_020A532C
 * with the incoming R0. It stores that result and the argument twice each in the first four frame
 * words, then calls FUN_02032D04 with a pointer to those words and an index. The resulting values
 * feed one or two further calls, and both routines end with R0 = 0. Resume labels let an
 * interrupted call continue mid-body; the shared epilogue checks the popped return address before
 * leaving.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stops after FUN_020BDC98 when its result is zero. Otherwise it passes the result's
            /// word at +40 plus 68, with FUN_02032D04 results for indices 1 and 2, to FUN_02036F70.
            /// </summary>
            public static void FUN_02037B5C(RecompContext ctx)
            {
Recomp.NoteEntry(33782620u);
// Bit 0 of the return address marks Thumb state, so it is cleared before the epilogue compares
// against it. For example, an LR of 33782631 gives 33782630.
uint r14_1 = ctx.R14 & ~1u;
// Each TakePendingResume value equals the PushActiveCall value of one call site. A pending resume
// therefore jumps straight to the label after that call and skips the prologue, which already ran.
if (Recomp.HasPendingResume)
{
    if (Recomp.TakePendingResume(33782630u)) goto L0;
    if (Recomp.TakePendingResume(33782648u)) goto L1;
    if (Recomp.TakePendingResume(33782664u)) goto L2;
    if (Recomp.TakePendingResume(33782678u)) goto L3;
    if (Recomp.TakePendingResume(33782688u)) goto L4;
    if (Recomp.TakePendingResume(33782700u)) goto L5;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33782592u, 2, thumb: true) + CPUTiming.FetchCycles(33782624u, 3, thumb: true);
Recomp.NoteBlock(ctx, 33782620u);
// Events are polled only once, at entry, after the prologue's fetch cycles are charged.
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33782620u); }
{
uint r13_1 = ctx.R13;
// The four words go at descending-stack offsets 0..12 with LR highest. SP is updated only after
// every store, and the epilogue pops them in the same order.
uint r13_2 = r13_1 - 16u;
Memory.Write32(r13_2, ctx.R4);
Memory.Write32(r13_2 + 4u, ctx.R5);
Memory.Write32(r13_2 + 8u, ctx.R6);
Memory.Write32(r13_2 + 12u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 4, true);
ctx.R13 = r13_1 - 16u;
}
// This reserves a 16-byte local frame whose four words become the argument block for FUN_02032D04.
ctx.R13 = ctx.R13 - 16u;
{
uint r0_3 = ctx.R0;
uint frame0_2 = 0u;
uint tmp1_2 = r0_3 + frame0_2;
// Adding zero leaves C and V always false, while N and Z follow the copied value.
ctx.N = (int)tmp1_2 < 0; ctx.Z = tmp1_2 == 0; ctx.C = tmp1_2 < r0_3; ctx.V = (int)((r0_3 ^ tmp1_2) & (frame0_2 ^ tmp1_2)) < 0;
ctx.R4 = tmp1_2;
}
Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
// The LR is the resume address plus 1, so the callee returns in Thumb state.
ctx.R14 = 33782631u;
Recomp.PushActiveCall(33782630u);
Funcs.FUN_020A532C(ctx);
Recomp.PopActiveCall();
// During an unwind, execution continues here only if TryResumeAt claims this call site. Otherwise
// the method returns at once, leaving ctx as it stands.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782630u)) return;
L0:
Scheduler.Cycles += CPUTiming.FetchCycles(33782624u, 9, thumb: true);
// R6 holds the frame base for the rest of the body, because R0 is overwritten by each call.
ctx.R6 = ctx.R13;
Memory.Write32(ctx.R13 + 8, ctx.R0);
Memory.Write32(ctx.R13, ctx.R0);
{
uint r0_4 = ctx.R6;
uint frame0_3 = 0u;
uint tmp1_3 = r0_4 + frame0_3;
ctx.C = tmp1_3 < r0_4; ctx.V = (int)((r0_4 ^ tmp1_3) & (frame0_3 ^ tmp1_3)) < 0;
ctx.R0 = tmp1_3;
uint frame1_3 = 0u;
// C and V come from the pointer copy, but N and Z come from the later move of the index into R1.
// So Z ends set when the index is 0.
ctx.N = (int)frame1_3 < 0; ctx.Z = frame1_3 == 0; ctx.R1 = frame1_3;
}
// The frame now reads [result, arg, result, arg] at offsets 0, 4, 8, 12.
Memory.Write32(ctx.R13 + 12, ctx.R4);
Memory.Write32(ctx.R13 + 4, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782649u;
Recomp.PushActiveCall(33782648u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782648u)) return;
L1:
Scheduler.Cycles += CPUTiming.FetchCycles(33782624u, 4, thumb: true) + CPUTiming.FetchCycles(33782656u, 4, thumb: true);
// The shift pair keeps the low 16 bits in R2. For example, 0x12345678 gives R2 = 0x5678, and R0 is
// then overwritten.
ctx.R0 = ctx.R0 << 16; ctx.R2 = ctx.R0 >> 16;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33782708u);
ctx.R0 = 35242192u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33782712u);
ctx.R1 = 4100u;
// R0 becomes the word stored at the constant address, and 16 is added to it before the call.
ctx.R0 = Loads.Word(ctx.R0);
{
uint r0_5 = ctx.R0;
uint frame1_6 = 16u;
uint tmp1_6 = r0_5 + frame1_6;
ctx.N = (int)tmp1_6 < 0; ctx.Z = tmp1_6 == 0; ctx.C = tmp1_6 < r0_5; ctx.V = (int)((r0_5 ^ tmp1_6) & (frame1_6 ^ tmp1_6)) < 0;
ctx.R0 = tmp1_6;
}
Scheduler.Cycles += CPUTiming.JumpCycles(34331800u, thumb: true);
ctx.R14 = 33782665u;
Recomp.PushActiveCall(33782664u);
Funcs.FUN_020BDC98(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782664u)) return;
L2:
Scheduler.Cycles += CPUTiming.FetchCycles(33782656u, 2, thumb: true);
{
uint r0_8 = ctx.R0;
uint frame1_8 = 0u;
uint tmp1_8 = r0_8 - frame1_8;
// This compares the result with zero. Z set means nothing was returned, and the code branches
// straight to the epilogue.
ctx.Z = tmp1_8 == 0; ctx.C = r0_8 >= frame1_8; ctx.V = (int)((r0_8 ^ frame1_8) & (r0_8 ^ tmp1_8)) < 0;
}
if (ctx.Z)
{
Scheduler.Cycles += CPUTiming.JumpCycles(33782700u, thumb: true);
goto L5;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33782656u, 5, thumb: true);
// The word at +40 of the returned value is kept in R5 across the next two calls.
ctx.R5 = Loads.Word(ctx.R0 + 40);
{
uint r0_10 = ctx.R6;
uint frame1_10 = 0u;
uint tmp1_10 = r0_10 + frame1_10;
ctx.C = tmp1_10 < r0_10; ctx.V = (int)((r0_10 ^ tmp1_10) & (frame1_10 ^ tmp1_10)) < 0;
ctx.R0 = tmp1_10;
uint frame2_10 = 1u;
ctx.N = (int)frame2_10 < 0; ctx.Z = frame2_10 == 0; ctx.R1 = frame2_10;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782679u;
Recomp.PushActiveCall(33782678u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782678u)) return;
L3:
Scheduler.Cycles += CPUTiming.FetchCycles(33782656u, 5, thumb: true);
// The index-1 result is saved in R4 because the index-2 call reuses R0.
ctx.R4 = ctx.R0;
{
uint r0_12 = ctx.R6;
uint frame1_13 = 0u;
uint tmp1_13 = r0_12 + frame1_13;
ctx.C = tmp1_13 < r0_12; ctx.V = (int)((r0_12 ^ tmp1_13) & (frame1_13 ^ tmp1_13)) < 0;
ctx.R0 = tmp1_13;
uint frame2_13 = 2u;
ctx.N = (int)frame2_13 < 0; ctx.Z = frame2_13 == 0; ctx.R1 = frame2_13;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782689u;
Recomp.PushActiveCall(33782688u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782688u)) return;
L4:
Scheduler.Cycles += CPUTiming.FetchCycles(33782688u, 6, thumb: true);
// The arguments become R0 = saved word + 68, R1 = index-1 result and R2 = index-2 result.
ctx.R5 = ctx.R5 + 68u;
ctx.R2 = ctx.R0;
ctx.R0 = ctx.R5;
{
uint r1_16 = ctx.R4;
uint frame2_16 = 0u;
uint tmp3_16 = r1_16 + frame2_16;
ctx.N = (int)tmp3_16 < 0; ctx.Z = tmp3_16 == 0; ctx.C = tmp3_16 < r1_16; ctx.V = (int)((r1_16 ^ tmp3_16) & (frame2_16 ^ tmp3_16)) < 0;
ctx.R1 = tmp3_16;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33779568u, thumb: true);
ctx.R14 = 33782701u;
Recomp.PushActiveCall(33782700u);
Funcs.FUN_02036F70(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782700u)) return;
L5:
{
uint r14;
while (true)
{
    // A jump back to this label re-runs the whole block, so each extra pass clears R0 and pops
    // another 16+16 bytes.
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33782688u, 3, thumb: true);
    {
        uint frame0_18 = 0u;
        ctx.N = (int)frame0_18 < 0; ctx.Z = frame0_18 == 0; ctx.R0 = frame0_18;
    }
    // This releases the local frame, and the following reads pop the four saved registers.
    ctx.R13 = ctx.R13 + 16u;
    {
        uint r13_18 = ctx.R13;
        ctx.R4 = Memory.Read32(r13_18);
        ctx.R5 = Memory.Read32(r13_18 + 4);
        ctx.R6 = Memory.Read32(r13_18 + 8);
        r14 = Memory.Read32(r13_18 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_18, 4, false);
        ctx.R13 = r13_18 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
        // A popped address equal to the entry LR means a normal return. Any other address is
        // checked before control is handed to IndirectJump and TailJump.
        if ((r14 & ~1u) != r14_1)
        {
            // A return to the final call's resume address loops through the epilogue again instead
            // of raising an error.
            if ((r14 & ~1u) == 33782700u) continue;
            // Any other target inside this routine's own address span is reported through
            // JumpError with the pop site.
            if ((r14 & ~1u) >= 33782622u && (r14 & ~1u) < 33782716u) throw Recomp.JumpError("FUN_02037B5C", 33782704u, r14);
            uint rawLr = ctx.R14;
            Recomp.IndirectJump(ctx, r14);
            Recomp.TailJump(ctx, rawLr, r14_1);
        }
        break;
    }
}
// The Thumb bit 0x20 of CPSR is rewritten from bit 0 of the return address.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 0xFF);
}
            }

            /// <summary>
            /// When FUN_020379B4 returns nonzero, its result goes to FUN_020BEFF0 with an entry of
            /// a 320-byte-stride table indexed by FUN_02032D04(…, 0). The entry plus 68 then goes
            /// to FUN_02036F70 with zeros.
            /// </summary>
            public static void FUN_02037BBC(RecompContext ctx)
            {
Recomp.NoteEntry(33782716u);
uint r14_1 = ctx.R14 & ~1u;
if (Recomp.HasPendingResume)
{
    if (Recomp.TakePendingResume(33782726u)) goto L0;
    if (Recomp.TakePendingResume(33782744u)) goto L1;
    if (Recomp.TakePendingResume(33782754u)) goto L2;
    if (Recomp.TakePendingResume(33782764u)) goto L3;
    if (Recomp.TakePendingResume(33782776u)) goto L4;
    if (Recomp.TakePendingResume(33782788u)) goto L5;
    if (Recomp.TakePendingResume(33782804u)) goto L6;
    if (Recomp.TakePendingResume(33782816u)) goto L7;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33782688u, 2, thumb: true) + CPUTiming.FetchCycles(33782720u, 3, thumb: true);
Recomp.NoteBlock(ctx, 33782716u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33782716u); }
{
uint r13_1 = ctx.R13;
uint r13_2 = r13_1 - 16u;
Memory.Write32(r13_2, ctx.R4);
Memory.Write32(r13_2 + 4u, ctx.R5);
Memory.Write32(r13_2 + 8u, ctx.R6);
Memory.Write32(r13_2 + 12u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 4, true);
ctx.R13 = r13_1 - 16u;
}
// The local frame here is 80 bytes. Words 0..15 form the FUN_02032D04 block, and the area from
// offset 16 is passed to FUN_020379B4.
ctx.R13 = ctx.R13 - 80u;
{
uint r0_3 = ctx.R0;
uint frame0_2 = 0u;
uint tmp1_2 = r0_3 + frame0_2;
ctx.N = (int)tmp1_2 < 0; ctx.Z = tmp1_2 == 0; ctx.C = tmp1_2 < r0_3; ctx.V = (int)((r0_3 ^ tmp1_2) & (frame0_2 ^ tmp1_2)) < 0;
ctx.R4 = tmp1_2;
}
Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
ctx.R14 = 33782727u;
Recomp.PushActiveCall(33782726u);
Funcs.FUN_020A532C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782726u)) return;
L0:
Scheduler.Cycles += CPUTiming.FetchCycles(33782720u, 9, thumb: true);
ctx.R6 = ctx.R13;
Memory.Write32(ctx.R13 + 8, ctx.R0);
Memory.Write32(ctx.R13, ctx.R0);
{
uint r0_4 = ctx.R6;
uint frame0_3 = 0u;
uint tmp1_3 = r0_4 + frame0_3;
ctx.C = tmp1_3 < r0_4; ctx.V = (int)((r0_4 ^ tmp1_3) & (frame0_3 ^ tmp1_3)) < 0;
ctx.R0 = tmp1_3;
// The first lookup uses index 1, and indices 2, 3 and then 0 follow.
uint frame1_3 = 1u;
ctx.N = (int)frame1_3 < 0; ctx.Z = frame1_3 == 0; ctx.R1 = frame1_3;
}
Memory.Write32(ctx.R13 + 12, ctx.R4);
Memory.Write32(ctx.R13 + 4, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782745u;
Recomp.PushActiveCall(33782744u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782744u)) return;
L1:
Scheduler.Cycles += CPUTiming.FetchCycles(33782720u, 4, thumb: true) + CPUTiming.FetchCycles(33782752u, 1, thumb: true);
ctx.R5 = ctx.R0;
{
uint r0_6 = ctx.R6;
uint frame1_7 = 0u;
uint tmp1_7 = r0_6 + frame1_7;
ctx.C = tmp1_7 < r0_6; ctx.V = (int)((r0_6 ^ tmp1_7) & (frame1_7 ^ tmp1_7)) < 0;
ctx.R0 = tmp1_7;
uint frame2_7 = 2u;
ctx.N = (int)frame2_7 < 0; ctx.Z = frame2_7 == 0; ctx.R1 = frame2_7;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782755u;
Recomp.PushActiveCall(33782754u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782754u)) return;
L2:
Scheduler.Cycles += CPUTiming.FetchCycles(33782752u, 5, thumb: true);
ctx.R4 = ctx.R0;
{
uint r0_8 = ctx.R6;
uint frame1_9 = 0u;
uint tmp1_9 = r0_8 + frame1_9;
ctx.C = tmp1_9 < r0_8; ctx.V = (int)((r0_8 ^ tmp1_9) & (frame1_9 ^ tmp1_9)) < 0;
ctx.R0 = tmp1_9;
uint frame2_9 = 3u;
ctx.N = (int)frame2_9 < 0; ctx.Z = frame2_9 == 0; ctx.R1 = frame2_9;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782765u;
Recomp.PushActiveCall(33782764u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782764u)) return;
L3:
Scheduler.Cycles += CPUTiming.FetchCycles(33782752u, 6, thumb: true);
// FUN_020379B4 receives R0 = frame + 16, R1 = index-1 result, R2 = index-2 result and R3 = index-3
// result.
ctx.R3 = ctx.R0;
ctx.R0 = ctx.R13 + 16u;
ctx.R1 = ctx.R5;
{
uint r2_11 = ctx.R4;
uint frame3_11 = 0u;
uint tmp4_11 = r2_11 + frame3_11;
ctx.N = (int)tmp4_11 < 0; ctx.Z = tmp4_11 == 0; ctx.C = tmp4_11 < r2_11; ctx.V = (int)((r2_11 ^ tmp4_11) & (frame3_11 ^ tmp4_11)) < 0;
ctx.R2 = tmp4_11;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33782196u, thumb: true);
ctx.R14 = 33782777u;
Recomp.PushActiveCall(33782776u);
Funcs.FUN_020379B4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782776u)) return;
L4:
Scheduler.Cycles += CPUTiming.FetchCycles(33782752u, 2, thumb: true);
{
uint r0_13 = ctx.R0;
uint frame1_14 = 0u;
uint tmp1_14 = r0_13 + frame1_14;
// The result is copied to R5 and tested. Zero skips both remaining calls.
ctx.Z = tmp1_14 == 0; ctx.C = tmp1_14 < r0_13; ctx.V = (int)((r0_13 ^ tmp1_14) & (frame1_14 ^ tmp1_14)) < 0;
ctx.R5 = tmp1_14;
}
if (ctx.Z)
{
Scheduler.Cycles += CPUTiming.JumpCycles(33782816u, thumb: true);
goto L7;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33782752u, 2, thumb: true) + CPUTiming.FetchCycles(33782784u, 2, thumb: true);
{
uint r0_15 = ctx.R6;
uint frame1_15 = 0u;
uint tmp1_15 = r0_15 + frame1_15;
ctx.C = tmp1_15 < r0_15; ctx.V = (int)((r0_15 ^ tmp1_15) & (frame1_15 ^ tmp1_15)) < 0;
ctx.R0 = tmp1_15;
uint frame2_15 = 0u;
ctx.N = (int)frame2_15 < 0; ctx.Z = frame2_15 == 0; ctx.R1 = frame2_15;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
ctx.R14 = 33782789u;
Recomp.PushActiveCall(33782788u);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782788u)) return;
L5:
Scheduler.Cycles += CPUTiming.FetchCycles(33782784u, 8, thumb: true);
// The index is multiplied by 320 through (x + 4x) << 6. For example, index 3 gives 15 and then an
// offset of 960.
ctx.R1 = ctx.R0 << 2;
ctx.R0 = ctx.R0 + ctx.R1;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33782824u);
// R6 no longer points at the frame, so the frame base is lost from here on. The epilogue restores
// R6 from the stack.
ctx.R6 = 35244460u;
ctx.R4 = ctx.R0 << 6;
ctx.R0 = ctx.R6 + ctx.R4;
{
uint r1_23 = ctx.R5;
uint frame2_23 = 0u;
uint tmp3_23 = r1_23 + frame2_23;
ctx.N = (int)tmp3_23 < 0; ctx.Z = tmp3_23 == 0; ctx.C = tmp3_23 < r1_23; ctx.V = (int)((r1_23 ^ tmp3_23) & (frame2_23 ^ tmp3_23)) < 0;
ctx.R1 = tmp3_23;
}
Scheduler.Cycles += CPUTiming.JumpCycles(34336752u, thumb: true);
ctx.R14 = 33782805u;
Recomp.PushActiveCall(33782804u);
Funcs.FUN_020BEFF0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782804u)) return;
L6:
Scheduler.Cycles += CPUTiming.FetchCycles(33782784u, 6, thumb: true);
// The entry address is rebuilt from R6 + R4 because the previous call may have changed R0.
ctx.R0 = ctx.R6 + ctx.R4;
{
uint r0_25 = ctx.R0;
uint frame1_25 = 68u;
uint tmp2_25 = r0_25 + frame1_25;
ctx.C = tmp2_25 < r0_25; ctx.V = (int)((r0_25 ^ tmp2_25) & (frame1_25 ^ tmp2_25)) < 0;
ctx.R0 = tmp2_25;
ctx.R1 = 0u;
uint frame2_26 = 0u;
ctx.N = (int)frame2_26 < 0; ctx.Z = frame2_26 == 0; ctx.R2 = frame2_26;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33779568u, thumb: true);
ctx.R14 = 33782817u;
Recomp.PushActiveCall(33782816u);
Funcs.FUN_02036F70(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782816u)) return;
L7:
{
uint r14;
while (true)
{
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33782816u, 3, thumb: true);
    {
        uint frame0_28 = 0u;
        ctx.N = (int)frame0_28 < 0; ctx.Z = frame0_28 == 0; ctx.R0 = frame0_28;
    }
    ctx.R13 = ctx.R13 + 80u;
    {
        uint r13_28 = ctx.R13;
        ctx.R4 = Memory.Read32(r13_28);
        ctx.R5 = Memory.Read32(r13_28 + 4);
        ctx.R6 = Memory.Read32(r13_28 + 8);
        r14 = Memory.Read32(r13_28 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_28, 4, false);
        ctx.R13 = r13_28 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
        if ((r14 & ~1u) != r14_1)
        {
            // As in the first routine, a return aimed at the last call's resume address repeats
            // the epilogue.
            if ((r14 & ~1u) == 33782816u) continue;
            if ((r14 & ~1u) >= 33782718u && (r14 & ~1u) < 33782828u) throw Recomp.JumpError("FUN_02037BBC", 33782820u, r14);
            uint rawLr = ctx.R14;
            Recomp.IndirectJump(ctx, r14);
            Recomp.TailJump(ctx, rawLr, r14_1);
        }
        break;
    }
}
// This is reached after a matching return and also after IndirectJump and TailJump. In both cases
// the Thumb bit follows the popped address.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 0xFF);
}
            }
        }
    }
}
