/*
 * Runs one ARM7 routine on a RecompContext register set, and provides two entry points that start
 * partway into it. FUN_027E699C saves R3 and R14 and reads a 16-bit counter and the word at offset
 * 0xd8 of a structure. When the counter is 0xd0 or 0xd1 and the word is at least 0x7f, it finds a
 * step count R3 from 1 to 7, lowers both values by that count, and then calls FUN_037FE138.
 * static_2_027E69D4 and FUN_027E69EC run the same tail from the loop body and from the loop test,
 * reusing the registers and stack frame the caller left. Each block adds its cycle cost to the
 * scheduler and services due events first.
 */
namespace RecompiledFuncs.ARM7
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			
public static void FUN_027E699C(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM7.Recomp.NoteEntry(41839004u);
    // ret keeps the caller's return address with bit 0 cleared; the epilogue compares the popped
    // R14 against it to tell a plain return from a jump. When a resume is pending, each key taken
    // jumps straight to its paired label, skipping the prologue.
    uint ret = ctx.R14 & 0xFFFFFFFE; if (LibRecomp.ARM7.Recomp.HasPendingResume) { if (LibRecomp.ARM7.Recomp.TakePendingResume(41839060u)) goto L_027E69D4; if (LibRecomp.ARM7.Recomp.TakePendingResume(41839084u)) goto L_027E69EC; if (LibRecomp.ARM7.Recomp.TakePendingResume(41839092u)) goto L_027E6A04; if (LibRecomp.ARM7.Recomp.TakePendingResume(41839124u)) goto L_027E6A20; if (LibRecomp.ARM7.Recomp.TakePendingResume(41839168u)) goto L_027E6A40; }
    // Once Cycles reaches NextEvent, HandleEvents runs before any register or memory work in the
    // block.
    NTRModern.ARM7.Scheduler.Cycles += 50; // Block Cycle Count
    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41839004u);
    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41839004u);

    // Pushes a two-word frame, R3 at SP-8 and R14 at SP-4, then lowers SP by 8; every epilogue
    // below pops this same frame.
    var sp_784 = ctx.R13;
    var addr_788 = sp_784 - 0x8;
    NTRModern.ARM7.Memory.Write32(addr_788, ctx.R3);
    NTRModern.ARM7.Memory.Write32(addr_788 + 4, ctx.R14);
    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_788, 2); // STMDB
    ctx.R13 = sp_784 - 0x8;
    // R1 points at the counter halfword and R0 at a structure, both taken from fixed literal
    // words; R0 is then replaced by the pointer at its offset 0x550.
    ctx.R1 = LibRecomp.ARM7.Loads.Word(41839176u);
    ctx.R0 = LibRecomp.ARM7.Loads.Word(41839180u);
    // ldrh r12, [r1]
    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
    // ldr r0, [r0, #0x550]
    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0x550);
    // cmp r12, #0xd0
    { uint _cmpA = ctx.R12; uint _r = _cmpA - 0xd0; ctx.N = _r >> 31 != 0; ctx.V = (((_cmpA ^ 0xd0U) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    // N differing from V means signed less-than, so a counter below 0xd0 skips all adjustment and
    // goes straight to the call.
    if (ctx.N != ctx.V) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E6A20; }
    NTRModern.ARM7.Scheduler.Cycles += 8;
    // cmp r12, #0xd2
    { uint _cmpA = ctx.R12; uint _r = _cmpA - 0xd2; ctx.N = _r >> 31 != 0; ctx.V = (((_cmpA ^ 0xd2U) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    // Signed greater-or-equal against 0xd2 also skips, so only 0xd0 and 0xd1 reach the loop.
    if (ctx.N == ctx.V) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E6A20; }
    NTRModern.ARM7.Scheduler.Cycles += 14;
    // ldr r1, [r0, #0xd8]
    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // cmp r1, #0x7f
    { uint _cmpA = ctx.R1; ctx.C = _cmpA >= 0x7f; }
    // Unsigned test: a word at 0xd8 below 0x7f skips adjustment as well.
    if (!ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E6A20; }
    NTRModern.ARM7.Scheduler.Cycles += 8;
    // R3 starts at 1 and control enters at the loop test, not the body.
    ctx.R3 = 0x1;
    NTRModern.ARM7.Scheduler.Cycles += 22;
    goto L_027E69EC;
L_027E69D4:
    NTRModern.ARM7.Scheduler.Cycles += 22;
    // Loop body: the threshold is R3*63 + 127, built as R3<<6 minus R3. Example: word 200 with
    // R3=1 gives 190, and 200 >= 190 so R3 becomes 2; with R3=2 the threshold is 253, and 200 <
    // 253 so the loop exits with R3=2.
    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41839060u);
    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41839060u);

    // ldr r2, [r0, #0xd8]
    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // rsb r1, r3, r3, lsl #6
    ctx.R1 = (ctx.R3 << 6) - ctx.R3;
    // add r1, r1, #0x7f
    ctx.R1 = ctx.R1 + 0x7f;
    // cmp r2, r1
    { uint _cmpA = ctx.R2; uint _cmpB = ctx.R1; ctx.C = _cmpA >= _cmpB; }
    // A word below the threshold ends the loop without incrementing R3.
    if (!ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E6A04; }
    NTRModern.ARM7.Scheduler.Cycles += 4;
    ctx.R3 = ctx.R3 + 0x1;
// The loop continues while R3 is signed-less than 7, so R3 never exceeds 7 and at most 441 is
// subtracted.
L_027E69EC:
    NTRModern.ARM7.Scheduler.Cycles += 8;
    // cmp r3, #0x7
    { uint _cmpA = ctx.R3; uint _cmpB = 0x7; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    if (ctx.N != ctx.V) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E69D4; }
// Applies the count: the counter becomes R12 + 1 - R3, truncated to 16 bits, and the word at 0xd8
// drops by 63*R3. In the example, counter 0xd0 becomes 0xcf and 200 becomes 74.
L_027E6A04:
    NTRModern.ARM7.Scheduler.Cycles += 64;
    ctx.R1 = LibRecomp.ARM7.Loads.Word(41839176u);
    // rsb r2, r3, #0x1
    ctx.R2 = 0x1 - ctx.R3;
    // add r2, r12, r2
    ctx.R2 = ctx.R12 + ctx.R2;
    // strh r2, [r1]
    NTRModern.ARM7.Memory.Write16(ctx.R1, (ushort)ctx.R2);
    // ldr r2, [r0, #0xd8]
    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // rsb r1, r3, r3, lsl #6
    ctx.R1 = (ctx.R3 << 6) - ctx.R3;
    // sub r1, r2, r1
    ctx.R1 = ctx.R2 - ctx.R1;
    // str r1, [r0, #0xd8]
    NTRModern.ARM7.Memory.Write32(ctx.R0 + 0xd8, ctx.R1);
// Every path reaches this block. If the word at 0xd8 is still at least 0x7f, zero is stored at
// offset 0x1c; in the example 74 is below that, so nothing is written.
L_027E6A20:
    NTRModern.ARM7.Scheduler.Cycles += 68;
    // ldr r1, [r0, #0xd8]
    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    ctx.R2 = LibRecomp.ARM7.Loads.Word(41839184u);
    // cmp r1, #0x7f
    { uint _cmpA = ctx.R1; uint _cmpB = 0x7f; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    if (ctx.C) ctx.R1 = 0x0;
    if (ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 14; NTRModern.ARM7.Memory.Write32(ctx.R0 + 0x1c, ctx.R1); }
    // Word 4 overwrites the saved-R3 slot at the stack top, and the epilogue later reads R3 back
    // from that slot.
    ctx.R1 = 0x4;
    NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R1);
    // ldrsh r1, [r0, #0x42]
    ctx.R1 = LibRecomp.ARM7.Loads.SignedHalfword(ctx.R0 + 0x42);
    // R0, R2 and R3 come from literal words and R1 from the signed halfword at offset 0x42, all
    // loaded just before the call.
    ctx.R0 = LibRecomp.ARM7.Loads.Word(41839188u);
    ctx.R3 = LibRecomp.ARM7.Loads.Word(41839192u);
    NTRModern.ARM7.Scheduler.Cycles += 4;
    // mov r14, pc
    ctx.R14 = 41839168u;
    { LibRecomp.ARM7.Recomp.PushActiveCall(41839168u); Funcs.FUN_037FE138(ctx); LibRecomp.ARM7.Recomp.PopActiveCall(); }
    // If an unwind is in progress and cannot resume at the point after the call, the method leaves
    // at once without popping its frame.
    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41839168u)) return;
L_027E6A40:
    NTRModern.ARM7.Scheduler.Cycles += 10;
    // ldm sp!, {r3, r14}
    var _spA_785 = ctx.R13;
    var _spP_786 = _spA_785;
    ctx.R3 = NTRModern.ARM7.Memory.Read32(_spP_786);
    ctx.R14 = NTRModern.ARM7.Memory.Read32(_spP_786 + 0x4);
    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_spP_786, 2); // LDMIA
    ctx.R13 = _spA_785 + 0x8;
    var _retU = ctx.R14;
    // Adds the branch cost, passing whether bit 0 of the target is set.
    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_retU, (_retU & 1) != 0);
    uint _retT_clear = _retU & 0xFFFFFFFE;
    // A target other than the entry return address resumes at a matching internal label. If no
    // label matches, an address in the tested range raises JumpError, and any other address goes
    // through IndirectJump and then TailJump with ret.
    if (_retT_clear != ret)
    {
        if (_retT_clear == 41839060u) goto L_027E69D4;
        if (_retT_clear == 41839084u) goto L_027E69EC;
        if (_retT_clear == 41839092u) goto L_027E6A04;
        if (_retT_clear == 41839124u) goto L_027E6A20;
        if (_retT_clear - 41839006u < 170u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E699C", 41839172u, _retU);
        var __retV = ctx.R14;
        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _retU);
        LibRecomp.ARM7.Recomp.TailJump(ctx, __retV, ret);
    }
    // Sets CPSR bit 5, the Thumb flag, from bit 0 of R14 and clears it when that bit is 0.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
}


/// <summary>
/// Starts at the loop body with R0, R3 and R12 already set by the caller. It pushes no frame yet
/// pops R3 and R14 at the end, so the two-word frame must already be on the stack.
/// </summary>
public static void static_2_027E69D4(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM7.Recomp.NoteEntry(41839060u);
    // Only two resume points exist here: the adjustment block and the point after the call.
    uint ret = ctx.R14 & 0xFFFFFFFE; if (LibRecomp.ARM7.Recomp.HasPendingResume) { if (LibRecomp.ARM7.Recomp.TakePendingResume(41839092u)) goto L_027E6A04; if (LibRecomp.ARM7.Recomp.TakePendingResume(41839168u)) goto L_027E6A40; }
L_027E69D4:
    NTRModern.ARM7.Scheduler.Cycles += 22;
    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41839060u);
    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41839060u);

    // ldr r2, [r0, #0xd8]
    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // rsb r1, r3, r3, lsl #6
    ctx.R1 = (ctx.R3 << 6) - ctx.R3;
    // add r1, r1, #0x7f
    ctx.R1 = ctx.R1 + 0x7f;
    // cmp r2, r1
    { uint _cmpA = ctx.R2; uint _cmpB = ctx.R1; ctx.C = _cmpA >= _cmpB; }
    if (!ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027E6A04; }
    NTRModern.ARM7.Scheduler.Cycles += 12;
    ctx.R3 = ctx.R3 + 0x1;
    // cmp r3, #0x7
    { uint _cmpA = ctx.R3; uint _cmpB = 0x7; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    // The test follows the increment directly: reaching 7 exits to the adjustment, and anything
    // below repeats the body.
    if (ctx.N == ctx.V) goto L_027E6A04;
    NTRModern.ARM7.Scheduler.Cycles += 22;
    goto L_027E69D4;
L_027E6A04:
    NTRModern.ARM7.Scheduler.Cycles += 132;
    ctx.R1 = LibRecomp.ARM7.Loads.Word(41839176u);
    // rsb r2, r3, #0x1
    ctx.R2 = 0x1 - ctx.R3;
    // add r2, r12, r2
    ctx.R2 = ctx.R12 + ctx.R2;
    // strh r2, [r1]
    NTRModern.ARM7.Memory.Write16(ctx.R1, (ushort)ctx.R2);
    // ldr r2, [r0, #0xd8]
    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // rsb r1, r3, r3, lsl #6
    ctx.R1 = (ctx.R3 << 6) - ctx.R3;
    // sub r1, r2, r1
    ctx.R1 = ctx.R2 - ctx.R1;
    // str r1, [r0, #0xd8]
    NTRModern.ARM7.Memory.Write32(ctx.R0 + 0xd8, ctx.R1);
    // ldr r1, [r0, #0xd8]
    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    ctx.R2 = LibRecomp.ARM7.Loads.Word(41839184u);
    // cmp r1, #0x7f
    { uint _cmpA = ctx.R1; uint _cmpB = 0x7f; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    if (ctx.C) ctx.R1 = 0x0;
    if (ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 14; NTRModern.ARM7.Memory.Write32(ctx.R0 + 0x1c, ctx.R1); }
    ctx.R1 = 0x4;
    NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R1);
    // ldrsh r1, [r0, #0x42]
    ctx.R1 = LibRecomp.ARM7.Loads.SignedHalfword(ctx.R0 + 0x42);
    ctx.R0 = LibRecomp.ARM7.Loads.Word(41839188u);
    ctx.R3 = LibRecomp.ARM7.Loads.Word(41839192u);
    NTRModern.ARM7.Scheduler.Cycles += 4;
    // mov r14, pc
    ctx.R14 = 41839168u;
    { LibRecomp.ARM7.Recomp.PushActiveCall(41839168u); Funcs.FUN_037FE138(ctx); LibRecomp.ARM7.Recomp.PopActiveCall(); }
    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41839168u)) return;
L_027E6A40:
    NTRModern.ARM7.Scheduler.Cycles += 10;
    // ldm sp!, {r3, r14}
    var _spA_785 = ctx.R13;
    var _spP_786 = _spA_785;
    ctx.R3 = NTRModern.ARM7.Memory.Read32(_spP_786);
    ctx.R14 = NTRModern.ARM7.Memory.Read32(_spP_786 + 0x4);
    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_spP_786, 2); // LDMIA
    ctx.R13 = _spA_785 + 0x8;
    var _retU = ctx.R14;
    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_retU, (_retU & 1) != 0);
    uint _retT_clear = _retU & 0xFFFFFFFE;
    if (_retT_clear != ret)
    {
        // Only the adjustment label is accepted as an internal return target here.
        if (_retT_clear == 41839092u) goto L_027E6A04;
        if (_retT_clear - 41839062u < 114u) throw LibRecomp.ARM7.Recomp.JumpError("static_2_027E69D4", 41839172u, _retU);
        var __retV = ctx.R14;
        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _retU);
        LibRecomp.ARM7.Recomp.TailJump(ctx, __retV, ret);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
}


/// <summary>
/// Starts at the loop test with R3 holding the count, and it also expects the saved R3/R14 frame to
/// be on the stack already.
/// </summary>
public static void FUN_027E69EC(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM7.Recomp.NoteEntry(41839084u);
    uint ret = ctx.R14 & 0xFFFFFFFE; if (LibRecomp.ARM7.Recomp.HasPendingResume) { if (LibRecomp.ARM7.Recomp.TakePendingResume(41839168u)) goto L_027E6A40; }
    NTRModern.ARM7.Scheduler.Cycles += 8;
    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41839084u);
    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41839084u);

    // cmp r3, #0x7
    { uint _cmpA = ctx.R3; uint _cmpB = 0x7; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    // While R3 is below 7, the loop is handed to static_2_027E69D4, which runs through its own
    // epilogue; TailJump then settles the saved return address against ret, and this method
    // returns.
    if (ctx.N != ctx.V)
    {
        NTRModern.ARM7.Scheduler.Cycles += 22;
        var __loopRet = ctx.R14;
        Funcs.static_2_027E69D4(ctx);
        LibRecomp.ARM7.Recomp.TailJump(ctx, __loopRet, ret);
        return;
    }
    // R3 at 7 or above goes straight to the adjustment, which subtracts 63*R3 from the word at
    // 0xd8.
    NTRModern.ARM7.Scheduler.Cycles += 132;
    ctx.R1 = LibRecomp.ARM7.Loads.Word(41839176u);
    // rsb r2, r3, #0x1
    ctx.R2 = 0x1 - ctx.R3;
    // add r2, r12, r2
    ctx.R2 = ctx.R12 + ctx.R2;
    // strh r2, [r1]
    NTRModern.ARM7.Memory.Write16(ctx.R1, (ushort)ctx.R2);
    // ldr r2, [r0, #0xd8]
    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    // rsb r1, r3, r3, lsl #6
    ctx.R1 = (ctx.R3 << 6) - ctx.R3;
    // sub r1, r2, r1
    ctx.R1 = ctx.R2 - ctx.R1;
    // str r1, [r0, #0xd8]
    NTRModern.ARM7.Memory.Write32(ctx.R0 + 0xd8, ctx.R1);
    // ldr r1, [r0, #0xd8]
    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0xd8);
    ctx.R2 = LibRecomp.ARM7.Loads.Word(41839184u);
    // cmp r1, #0x7f
    { uint _cmpA = ctx.R1; uint _cmpB = 0x7f; uint _r = _cmpA - _cmpB; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = (((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 & 1) != 0; }
    if (ctx.C) ctx.R1 = 0x0;
    if (ctx.C) { NTRModern.ARM7.Scheduler.Cycles += 14; NTRModern.ARM7.Memory.Write32(ctx.R0 + 0x1c, ctx.R1); }
    ctx.R1 = 0x4;
    NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R1);
    // ldrsh r1, [r0, #0x42]
    ctx.R1 = LibRecomp.ARM7.Loads.SignedHalfword(ctx.R0 + 0x42);
    ctx.R0 = LibRecomp.ARM7.Loads.Word(41839188u);
    ctx.R3 = LibRecomp.ARM7.Loads.Word(41839192u);
    NTRModern.ARM7.Scheduler.Cycles += 4;
    // mov r14, pc
    ctx.R14 = 41839168u;
    { LibRecomp.ARM7.Recomp.PushActiveCall(41839168u); Funcs.FUN_037FE138(ctx); LibRecomp.ARM7.Recomp.PopActiveCall(); }
    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41839168u)) return;
L_027E6A40:
    NTRModern.ARM7.Scheduler.Cycles += 10;
    // ldm sp!, {r3, r14}
    var _spA_787 = ctx.R13;
    var _spP_788 = _spA_787;
    ctx.R3 = NTRModern.ARM7.Memory.Read32(_spP_788);
    ctx.R14 = NTRModern.ARM7.Memory.Read32(_spP_788 + 0x4);
    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_spP_788, 2); // LDMIA
    ctx.R13 = _spA_787 + 0x8;
    var _retU = ctx.R14;
    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_retU, (_retU & 1) != 0);
    uint _retT_clear = _retU & 0xFFFFFFFE;
    if (_retT_clear != ret)
    {
        // No internal label is a valid return target here, so any address in the tested range
        // raises JumpError.
        if (_retT_clear - 41839086u < 90u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E69EC", 41839172u, _retU);
        var __retV = ctx.R14;
        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _retU);
        LibRecomp.ARM7.Recomp.TailJump(ctx, __retV, ret);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
}

		}
	}
}
