/*
 * Runs the ARM9 routine at guest address 0x02028A0C on the emulated register context and charges
 * fetch and memory cycles to the scheduler as it goes. It stores one bit of the halfword at
 * 0x04000060 into the block at 0x02128744, and skips to its exit when bit 1 of that block's
 * halfword at +0xA is set. Otherwise it picks a selector of 1 or 2 and invokes a handler from each
 * of three tables indexed by that selector. After each handler it walks a linked list from a
 * 64-byte entry, filling 16-byte slots in a stack buffer, and then visits the resulting chain. It
 * ends with two calls, a word write to 0x04000540 and flag updates before popping its frame; the
 * return point of every call is a label in the resume dispatch at entry, so an unwinding run can
 * re-enter mid-body.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// All state moves through ctx registers and emulated memory. R3 to R11 and R13 come back with
    /// their entry values because they are pushed and popped around the body, while R0 to R2 and
    /// the flags are left as the body and its callees set them.
    /// </summary>
    public static void FUN_02028A0C(RecompContext ctx) { NoteEntry(0x02028A0Cu);
// Bit 0 of the link register only marks the caller's instruction set, so it is cleared here. The
// popped return address is compared against this value at the end to recognise an ordinary return.
uint _retAddr = ctx.R14 & 0xFFFFFFFEu;
if (HasPendingResume)
{
    // When a resume is pending, control re-enters at whichever listed label TakePendingResume
    // accepts; each entry is a call return point or a branch target in this method. If none
    // matches, execution falls through to the normal entry path.
    if (TakePendingResume(0x02028A60u)) goto L_02028A60;
    if (TakePendingResume(0x02028A64u)) goto L_02028A64;
    if (TakePendingResume(0x02028AB4u)) goto L_02028AB4;
    if (TakePendingResume(0x02028AE0u)) goto L_02028AE0;
    if (TakePendingResume(0x02028AECu)) goto L_02028AEC;
    if (TakePendingResume(0x02028B00u)) goto L_02028B00;
    if (TakePendingResume(0x02028B0Cu)) goto L_02028B0C;
    if (TakePendingResume(0x02028B10u)) goto L_02028B10;
    if (TakePendingResume(0x02028B1Cu)) goto L_02028B1C;
    if (TakePendingResume(0x02028B20u)) goto L_02028B20;
    if (TakePendingResume(0x02028B30u)) goto L_02028B30;
    if (TakePendingResume(0x02028B3Cu)) goto L_02028B3C;
    if (TakePendingResume(0x02028B40u)) goto L_02028B40;
    if (TakePendingResume(0x02028B48u)) goto L_02028B48;
    if (TakePendingResume(0x02028B64u)) goto L_02028B64;
    if (TakePendingResume(0x02028B90u)) goto L_02028B90;
    if (TakePendingResume(0x02028B9Cu)) goto L_02028B9C;
    if (TakePendingResume(0x02028BB0u)) goto L_02028BB0;
    if (TakePendingResume(0x02028BBCu)) goto L_02028BBC;
    if (TakePendingResume(0x02028BC0u)) goto L_02028BC0;
    if (TakePendingResume(0x02028BCCu)) goto L_02028BCC;
    if (TakePendingResume(0x02028BD0u)) goto L_02028BD0;
    if (TakePendingResume(0x02028BE0u)) goto L_02028BE0;
    if (TakePendingResume(0x02028BECu)) goto L_02028BEC;
    if (TakePendingResume(0x02028BF0u)) goto L_02028BF0;
    if (TakePendingResume(0x02028BF8u)) goto L_02028BF8;
    if (TakePendingResume(0x02028C14u)) goto L_02028C14;
    if (TakePendingResume(0x02028C40u)) goto L_02028C40;
    if (TakePendingResume(0x02028C4Cu)) goto L_02028C4C;
    if (TakePendingResume(0x02028C60u)) goto L_02028C60;
    if (TakePendingResume(0x02028C6Cu)) goto L_02028C6C;
    if (TakePendingResume(0x02028C70u)) goto L_02028C70;
    if (TakePendingResume(0x02028C7Cu)) goto L_02028C7C;
    if (TakePendingResume(0x02028C80u)) goto L_02028C80;
    if (TakePendingResume(0x02028C90u)) goto L_02028C90;
    if (TakePendingResume(0x02028C9Cu)) goto L_02028C9C;
    if (TakePendingResume(0x02028CA0u)) goto L_02028CA0;
    if (TakePendingResume(0x02028CA8u)) goto L_02028CA8;
    if (TakePendingResume(0x02028CACu)) goto L_02028CAC;
    if (TakePendingResume(0x02028CD8u)) goto L_02028CD8;
}
// Fetch cycles for the first block are charged up front, with one FetchCycles call per
// 0x20-aligned address range it spans.
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028A00u, 5, false) + CPUTiming.FetchCycles(0x02028A20u, 8, false) + CPUTiming.FetchCycles(0x02028A40u, 7, false);
NoteBlock(ctx, 0x02028A0Cu);
// Pending scheduler events are serviced whenever the cycle count has reached NextEvent. The same
// check recurs at each loop head below, so long list walks still let events run.
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028A0Cu);
}
// Frame layout: ten words are stored from SP-0x28 upward, R3 at offset 0 through the link register
// at offset 0x24, matching the pop at the end.
uint _sp_orig = ctx.R13;
uint _sp = _sp_orig - 0x28u;
NTRModern.ARM9.Memory.Write32(_sp + 0x00u, ctx.R3); NTRModern.ARM9.Memory.Write32(_sp + 0x04u, ctx.R4); NTRModern.ARM9.Memory.Write32(_sp + 0x08u, ctx.R5); NTRModern.ARM9.Memory.Write32(_sp + 0x0Cu, ctx.R6); NTRModern.ARM9.Memory.Write32(_sp + 0x10u, ctx.R7); NTRModern.ARM9.Memory.Write32(_sp + 0x14u, ctx.R8); NTRModern.ARM9.Memory.Write32(_sp + 0x18u, ctx.R9); NTRModern.ARM9.Memory.Write32(_sp + 0x1Cu, ctx.R10); NTRModern.ARM9.Memory.Write32(_sp + 0x20u, ctx.R11); NTRModern.ARM9.Memory.Write32(_sp + 0x24u, ctx.R14);
// The amount SequentialSaving reports for a 10-word burst at the new stack address is subtracted
// from the cycle count. The pop subtracts the same kind of amount, with false as its last
// argument.
NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 10, true);
// SP drops by 0x28 for the saved registers, then by 0x8 and 0x1000 more, 0x1030 in all. The buffer
// used by the list walks starts at SP+8; the words at SP and SP+4 are not touched by this method's
// own code.
ctx.R13 = ctx.R13 - 0x28u;
ctx.R13 = ctx.R13 - 0x8u;
ctx.R13 = ctx.R13 - 0x1000u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CE4u); // literal pool load
// The halfword read from 0x04000060 is masked with 0x2000 below, so only that one bit matters.
ctx.R0 = 0x04000060u;
ctx.R6 = 0x01u;
ctx.R0 = Loads.Halfword(ctx.R0);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CE8u); // literal pool load
// R5 stays the base of the block at 0x02128744 for the whole body. Its halfword at offset 0 and
// its offsets 2, 6, 8, 0xA, 0x10, 0x54 and 0x58 are read or written here.
ctx.R5 = 0x02128744u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CECu); // literal pool load
// R7 is the base of an array of 64-byte entries indexed by the halfword at R5. It is overwritten
// in the third walk, after its last use as a base.
ctx.R7 = 0x021287B8u;
ctx.R0 = ctx.R0 & 0x2000u;
uint ___tmp0 = ctx.R0;
uint ___tmp1 = 0x00u;
uint ___tmp2 = ___tmp0 - ___tmp1;
ctx.N = (int)___tmp2 < 0;
ctx.Z = ___tmp2 == 0;
ctx.V = (int)((___tmp0 ^ ___tmp1) & (___tmp0 ^ ___tmp2)) < 0;
// The compare against zero reduces the mask result to a 0/1 flag. With 0x2000 the signed
// greater-than test holds and R0 becomes 1; with 0 the other branch sets R0 to 0. Subtracting zero
// never sets V, so the test is simply R0 != 0.
if (!ctx.Z && ctx.N == ctx.V)
{
    ctx.R0 = ctx.R6;
}
if (ctx.Z || ctx.N != ctx.V)
{
    ctx.R0 = 0x00u;
}
NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x6u, (ushort)ctx.R0);
ctx.R0 = Loads.Halfword(ctx.R5 + 0xAu);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CF0u); // literal pool load
// R11 holds 0x02128790 for the rest of the body and is passed as the last argument to every
// FUN_02028760 and FUN_02028800 call.
ctx.R11 = 0x02128790u;
// Bit 1 of the halfword at R5+0xA becomes a 0/1 value. When it is 1, the whole body is skipped and
// control goes straight to the epilogue, so none of the writes below happen; only the store at
// R5+6 has been made.
uint ___tmp3 = ctx.R0 & 0x2u;
ctx.Z = ___tmp3 == 0;
if (!ctx.Z)
{
    ctx.R0 = 0x01u;
}
if (ctx.Z)
{
    ctx.R0 = 0x00u;
}
uint ___tmp5 = ctx.R0;
uint ___tmp6 = 0x00u;
uint ___tmp7 = ___tmp5 - ___tmp6;
ctx.N = (int)___tmp7 < 0;
ctx.Z = ___tmp7 == 0;
ctx.C = ___tmp5 >= ___tmp6;
ctx.V = (int)((___tmp5 ^ ___tmp6) & (___tmp5 ^ ___tmp7)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028CD8u, false);
goto L_02028CD8;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028A40u, 1, false);
// R0 is 0 when this call is made, since the non-zero case branched away. Nothing else is set up as
// an argument for this call or the next.
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020019C8u, true);
ctx.R14 = 0x02028A60u;
PushActiveCall(0x02028A60u);
Funcs.FUN_020019C8(ctx);
PopActiveCall();
// After each call, if the run is unwinding and cannot resume at this return point, the method
// returns at once without running the epilogue. Otherwise execution continues at the label that
// follows.
if (IsUnwinding && !TryResumeAt(0x02028A60u))
{
    return;
}
L_02028A60:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028A60u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02001A14u, true);
ctx.R14 = 0x02028A64u;
PushActiveCall(0x02028A64u);
Funcs.FUN_02001A14(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028A64u))
{
    return;
}
L_02028A64:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028A60u, 7, false) + CPUTiming.FetchCycles(0x02028A80u, 8, false) + CPUTiming.FetchCycles(0x02028AA0u, 5, false);
// Bit 0 of the halfword at R5+2 picks the selector R4: 1 when the bit is set, 2 when it is clear.
ctx.R0 = Loads.Halfword(ctx.R5 + 0x2u);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CF4u); // literal pool load
ctx.R1 = 0x02128DE4u;
uint ___tmp8 = ctx.R0 & 0x1u;
ctx.Z = ___tmp8 == 0;
if (!ctx.Z)
{
    ctx.R0 = 0x01u;
}
if (ctx.Z)
{
    ctx.R0 = 0x00u;
}
uint ___tmp10 = ctx.R0;
uint ___tmp11 = 0x00u;
uint ___tmp12 = ___tmp10 - ___tmp11;
ctx.N = (int)___tmp12 < 0;
ctx.Z = ___tmp12 == 0;
ctx.C = ___tmp10 >= ___tmp11;
ctx.V = (int)((___tmp10 ^ ___tmp11) & (___tmp10 ^ ___tmp12)) < 0;
ctx.R0 = Loads.Halfword(ctx.R5 + 0x54u);
if (!ctx.Z)
{
    ctx.R4 = 0x01u;
}
if (ctx.Z)
{
    ctx.R4 = 0x02u;
}
// The low two bits of the halfword at R5+0x54 are replaced by the selector and the rest is kept.
// For example, 0x00F3 becomes 0x00F1 for selector 1 or 0x00F2 for selector 2.
if (!ctx.Z)
{
    ctx.R0 = ctx.R0 & 0xFFFFFFFCu;
}
if (!ctx.Z)
{
    ctx.R0 = ctx.R0 | 0x1u;
}
if (ctx.Z)
{
    ctx.R0 = ctx.R0 & 0xFFFFFFFCu;
}
if (ctx.Z)
{
    ctx.R0 = ctx.R0 | 0x2u;
}
NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x54u, (ushort)ctx.R0);
ctx.R0 = 0x13Cu;
// The entry address is selector * 0x13C + 0x02128DE4, so selector 1 gives 0x02128F20 and selector
// 2 gives 0x0212905C. The address is stored at R5+0x58, which the two later tables overwrite.
uint ___tmp13 = ctx.R4 * ctx.R0 + ctx.R1;
ctx.R0 = ___tmp13;
NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x58u, ctx.R0);
// The handler address is two loads deep: the first word of the entry points to a structure whose
// word at +8 is the code address. R0 still holds the entry address when the handler runs.
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
uint _ptr_val26354 = ctx.R1;
ctx.R14 = 0x02028AB4u;
// Bit 0 of the handler address tells JumpCycles whether the target is Thumb code. Unlike the
// direct calls, this indirect call is not wrapped in PushActiveCall and PopActiveCall.
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ptr_val26354, (_ptr_val26354 & 1) != 0);
ctx.R14 = 0x02028AB4u;
LookupFunc(_ptr_val26354).Invoke(ctx);
if (IsUnwinding && !TryResumeAt(0x02028AB4u))
{
    return;
}
L_02028AB4:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028AA0u, 3, false) + CPUTiming.FetchCycles(0x02028AC0u, 2, false);
// The halfword at R5 indexes the 64-byte array at R7, so index 3 gives R7+0xC0. The word at +0x1C
// of that entry must be non-zero for the first walk to run.
ctx.R0 = Loads.Halfword(ctx.R5);
ctx.R1 = ctx.R7 + (ctx.R0 << 6);
ctx.R0 = Loads.Word(ctx.R1 + 0x1Cu);
uint ___tmp14 = ctx.R0;
uint ___tmp15 = 0x00u;
uint ___tmp16 = ___tmp14 - ___tmp15;
ctx.N = (int)___tmp16 < 0;
ctx.Z = ___tmp16 == 0;
ctx.C = ___tmp14 >= ___tmp15;
ctx.V = (int)((___tmp14 ^ ___tmp15) & (___tmp14 ^ ___tmp16)) < 0;
if (ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B48u, false);
goto L_02028B48;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028AC0u, 6, false);
// R8 takes the list head from +0x14 and R9 the stack buffer at SP+8. The head goes into slot 0
// through FUN_02028760(buffer, node, R11).
ctx.R8 = Loads.Word(ctx.R1 + 0x14u);
ctx.R9 = ctx.R13 + 0x8u;
ctx.R0 = ctx.R9;
ctx.R1 = ctx.R8;
ctx.R2 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028AE0u;
PushActiveCall(0x02028AE0u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028AE0u))
{
    return;
}
L_02028AE0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028AE0u, 3, false);
// The next node comes from +0xC of the current one. R10 starts at 1 because slot 0 is already
// filled.
ctx.R8 = Loads.Word(ctx.R8 + 0xCu);
ctx.R10 = 0x01u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B10u, false);
goto L_02028B10;
L_02028AEC:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028AE0u, 5, false);
NoteBlock(ctx, 0x02028AECu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028AECu);
}
// Slot k lives at SP+8+16*k, so the third node (k=2) uses SP+0x28. R10 is advanced before the
// call, and the node pointer is read only after the second call.
ctx.R0 = ctx.R9 + (ctx.R10 << 4);
ctx.R1 = ctx.R8;
ctx.R2 = ctx.R11;
ctx.R10 = ctx.R10 + 0x1u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028B00u;
PushActiveCall(0x02028B00u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028B00u))
{
    return;
}
L_02028B00:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B00u, 3, false);
// The R0 result of FUN_02028760 becomes the second argument of FUN_02028794, with the buffer start
// as the first.
ctx.R1 = ctx.R0;
ctx.R0 = ctx.R9;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028794u, true);
ctx.R14 = 0x02028B0Cu;
PushActiveCall(0x02028B0Cu);
Funcs.FUN_02028794(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028B0Cu))
{
    return;
}
L_02028B0C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B00u, 1, false);
ctx.R8 = Loads.Word(ctx.R8 + 0xCu);
L_02028B10:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B00u, 2, false);
uint ___tmp18 = ctx.R8;
uint ___tmp19 = 0x00u;
uint ___tmp20 = ___tmp18 - ___tmp19;
ctx.N = (int)___tmp20 < 0;
ctx.Z = ___tmp20 == 0;
ctx.C = ___tmp18 >= ___tmp19;
ctx.V = (int)((___tmp18 ^ ___tmp19) & (___tmp18 ^ ___tmp20)) < 0;
// The loop stops at the first zero link. A head with no successors gets only the slot-0 call.
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028AECu, false);
goto L_02028AEC;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B00u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B20u, false);
goto L_02028B20;
L_02028B1C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B00u, 1, false);
NoteBlock(ctx, 0x02028B1Cu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028B1Cu);
}
ctx.R9 = ctx.R0;
L_02028B20:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B20u, 3, false);
// R9 is still the buffer start when this chain is first entered. Following the word at +8 from it
// reaches the element whose +8 word is zero.
ctx.R0 = Loads.Word(ctx.R9 + 0x8u);
uint ___tmp21 = ctx.R0;
ctx.Z = ___tmp21 == 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B1Cu, false);
goto L_02028B1C;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B20u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B40u, false);
goto L_02028B40;
L_02028B30:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B20u, 3, false);
NoteBlock(ctx, 0x02028B30u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028B30u);
}
// Starting from that element, FUN_02028800(element, R11) runs for each element reached through the
// words at +0xC, until a zero link ends the loop.
ctx.R0 = ctx.R9;
ctx.R1 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028800u, true);
ctx.R14 = 0x02028B3Cu;
PushActiveCall(0x02028B3Cu);
Funcs.FUN_02028800(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028B3Cu))
{
    return;
}
L_02028B3C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B20u, 1, false);
ctx.R9 = Loads.Word(ctx.R9 + 0xCu);
L_02028B40:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B40u, 2, false);
uint ___tmp22 = ctx.R9;
uint ___tmp23 = 0x00u;
uint ___tmp24 = ___tmp22 - ___tmp23;
ctx.N = (int)___tmp24 < 0;
ctx.Z = ___tmp24 == 0;
ctx.C = ___tmp22 >= ___tmp23;
ctx.V = (int)((___tmp22 ^ ___tmp23) & (___tmp22 ^ ___tmp24)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B30u, false);
goto L_02028B30;
}
L_02028B48:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B40u, 6, false) + CPUTiming.FetchCycles(0x02028B60u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CF8u); // literal pool load
// Second table: stride 0xF0 from 0x02128838, so selector 1 gives 0x02128928 and selector 2 gives
// 0x02128A18. R5+0x58 now holds this address instead of the first one.
ctx.R1 = 0x02128838u;
ctx.R0 = 0xF0u;
uint ___tmp25 = ctx.R4 * ctx.R0 + ctx.R1;
ctx.R0 = ___tmp25;
NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x58u, ctx.R0);
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
uint _ptr_val26366 = ctx.R1;
ctx.R14 = 0x02028B64u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ptr_val26366, (_ptr_val26366 & 1) != 0);
ctx.R14 = 0x02028B64u;
LookupFunc(_ptr_val26366).Invoke(ctx);
if (IsUnwinding && !TryResumeAt(0x02028B64u))
{
    return;
}
L_02028B64:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B60u, 5, false);
// Same pattern as the first walk, using the entry's words at +0x2C as the run test and +0x24 as
// the list head. The buffer at SP+8 is reused from slot 0.
ctx.R0 = Loads.Halfword(ctx.R5);
ctx.R1 = ctx.R7 + (ctx.R0 << 6);
ctx.R0 = Loads.Word(ctx.R1 + 0x2Cu);
uint ___tmp26 = ctx.R0;
uint ___tmp27 = 0x00u;
uint ___tmp28 = ___tmp26 - ___tmp27;
ctx.N = (int)___tmp28 < 0;
ctx.Z = ___tmp28 == 0;
ctx.C = ___tmp26 >= ___tmp27;
ctx.V = (int)((___tmp26 ^ ___tmp27) & (___tmp26 ^ ___tmp28)) < 0;
if (ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BF8u, false);
goto L_02028BF8;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B60u, 2, false) + CPUTiming.FetchCycles(0x02028B80u, 4, false);
ctx.R8 = Loads.Word(ctx.R1 + 0x24u);
ctx.R9 = ctx.R13 + 0x8u;
ctx.R0 = ctx.R9;
ctx.R1 = ctx.R8;
ctx.R2 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028B90u;
PushActiveCall(0x02028B90u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028B90u))
{
    return;
}
L_02028B90:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B80u, 3, false);
ctx.R8 = Loads.Word(ctx.R8 + 0xCu);
ctx.R10 = 0x01u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BC0u, false);
goto L_02028BC0;
L_02028B9C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028B80u, 1, false) + CPUTiming.FetchCycles(0x02028BA0u, 4, false);
NoteBlock(ctx, 0x02028B9Cu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028B9Cu);
}
ctx.R0 = ctx.R9 + (ctx.R10 << 4);
ctx.R1 = ctx.R8;
ctx.R2 = ctx.R11;
ctx.R10 = ctx.R10 + 0x1u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028BB0u;
PushActiveCall(0x02028BB0u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028BB0u))
{
    return;
}
L_02028BB0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BA0u, 3, false);
ctx.R1 = ctx.R0;
ctx.R0 = ctx.R9;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028794u, true);
ctx.R14 = 0x02028BBCu;
PushActiveCall(0x02028BBCu);
Funcs.FUN_02028794(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028BBCu))
{
    return;
}
L_02028BBC:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BA0u, 1, false);
ctx.R8 = Loads.Word(ctx.R8 + 0xCu);
L_02028BC0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BC0u, 2, false);
uint ___tmp29 = ctx.R8;
uint ___tmp30 = 0x00u;
uint ___tmp31 = ___tmp29 - ___tmp30;
ctx.N = (int)___tmp31 < 0;
ctx.Z = ___tmp31 == 0;
ctx.C = ___tmp29 >= ___tmp30;
ctx.V = (int)((___tmp29 ^ ___tmp30) & (___tmp29 ^ ___tmp31)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028B9Cu, false);
goto L_02028B9C;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BC0u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BD0u, false);
goto L_02028BD0;
L_02028BCC:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BC0u, 1, false);
NoteBlock(ctx, 0x02028BCCu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028BCCu);
}
ctx.R9 = ctx.R0;
L_02028BD0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BC0u, 3, false);
ctx.R0 = Loads.Word(ctx.R9 + 0x8u);
uint ___tmp32 = ctx.R0;
ctx.Z = ___tmp32 == 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BCCu, false);
goto L_02028BCC;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BC0u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BF0u, false);
goto L_02028BF0;
L_02028BE0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BE0u, 3, false);
NoteBlock(ctx, 0x02028BE0u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028BE0u);
}
ctx.R0 = ctx.R9;
ctx.R1 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028800u, true);
ctx.R14 = 0x02028BECu;
PushActiveCall(0x02028BECu);
Funcs.FUN_02028800(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028BECu))
{
    return;
}
L_02028BEC:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BE0u, 1, false);
ctx.R9 = Loads.Word(ctx.R9 + 0xCu);
L_02028BF0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BE0u, 2, false);
uint ___tmp33 = ctx.R9;
uint ___tmp34 = 0x00u;
uint ___tmp35 = ___tmp33 - ___tmp34;
ctx.N = (int)___tmp35 < 0;
ctx.Z = ___tmp35 == 0;
ctx.C = ___tmp33 >= ___tmp34;
ctx.V = (int)((___tmp33 ^ ___tmp34) & (___tmp33 ^ ___tmp35)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028BE0u, false);
goto L_02028BE0;
}
L_02028BF8:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028BE0u, 2, false) + CPUTiming.FetchCycles(0x02028C00u, 5, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028CFCu); // literal pool load
// Third table: stride 0xF4 from 0x02128B08, giving 0x02128BFC for selector 1 or 0x02128CF0 for
// selector 2.
ctx.R1 = 0x02128B08u;
ctx.R0 = 0xF4u;
uint ___tmp36 = ctx.R4 * ctx.R0 + ctx.R1;
ctx.R0 = ___tmp36;
NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x58u, ctx.R0);
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
uint _ptr_val26370 = ctx.R1;
ctx.R14 = 0x02028C14u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ptr_val26370, (_ptr_val26370 & 1) != 0);
ctx.R14 = 0x02028C14u;
LookupFunc(_ptr_val26370).Invoke(ctx);
if (IsUnwinding && !TryResumeAt(0x02028C14u))
{
    return;
}
L_02028C14:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C00u, 3, false) + CPUTiming.FetchCycles(0x02028C20u, 2, false);
ctx.R0 = Loads.Halfword(ctx.R5);
ctx.R1 = ctx.R7 + (ctx.R0 << 6);
// The third walk uses +0x3C as the run test and +0x34 as the list head.
ctx.R0 = Loads.Word(ctx.R1 + 0x3Cu);
uint ___tmp37 = ctx.R0;
uint ___tmp38 = 0x00u;
uint ___tmp39 = ___tmp37 - ___tmp38;
ctx.N = (int)___tmp39 < 0;
ctx.Z = ___tmp39 == 0;
ctx.C = ___tmp37 >= ___tmp38;
ctx.V = (int)((___tmp37 ^ ___tmp38) & (___tmp37 ^ ___tmp39)) < 0;
if (ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028CA8u, false);
goto L_02028CA8;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C20u, 6, false);
// R4 and R7 are reused here as node pointer and buffer base, and R8 as the slot counter. Nothing
// after this walk reads the selector or the 64-byte array base again.
ctx.R4 = Loads.Word(ctx.R1 + 0x34u);
ctx.R7 = ctx.R13 + 0x8u;
ctx.R0 = ctx.R7;
ctx.R1 = ctx.R4;
ctx.R2 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028C40u;
PushActiveCall(0x02028C40u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028C40u))
{
    return;
}
L_02028C40:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C40u, 3, false);
ctx.R4 = Loads.Word(ctx.R4 + 0xCu);
ctx.R8 = 0x01u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028C70u, false);
goto L_02028C70;
L_02028C4C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C40u, 5, false);
NoteBlock(ctx, 0x02028C4Cu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028C4Cu);
}
ctx.R0 = ctx.R7 + (ctx.R8 << 4);
ctx.R1 = ctx.R4;
ctx.R2 = ctx.R11;
ctx.R8 = ctx.R8 + 0x1u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028760u, true);
ctx.R14 = 0x02028C60u;
PushActiveCall(0x02028C60u);
Funcs.FUN_02028760(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028C60u))
{
    return;
}
L_02028C60:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C60u, 3, false);
ctx.R1 = ctx.R0;
ctx.R0 = ctx.R7;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028794u, true);
ctx.R14 = 0x02028C6Cu;
PushActiveCall(0x02028C6Cu);
Funcs.FUN_02028794(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028C6Cu))
{
    return;
}
L_02028C6C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C60u, 1, false);
ctx.R4 = Loads.Word(ctx.R4 + 0xCu);
L_02028C70:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C60u, 2, false);
uint ___tmp40 = ctx.R4;
uint ___tmp41 = 0x00u;
uint ___tmp42 = ___tmp40 - ___tmp41;
ctx.N = (int)___tmp42 < 0;
ctx.Z = ___tmp42 == 0;
ctx.C = ___tmp40 >= ___tmp41;
ctx.V = (int)((___tmp40 ^ ___tmp41) & (___tmp40 ^ ___tmp42)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028C4Cu, false);
goto L_02028C4C;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C60u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028C80u, false);
goto L_02028C80;
L_02028C7C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C60u, 1, false);
NoteBlock(ctx, 0x02028C7Cu);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028C7Cu);
}
ctx.R7 = ctx.R0;
L_02028C80:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C80u, 3, false);
ctx.R0 = Loads.Word(ctx.R7 + 0x8u);
uint ___tmp43 = ctx.R0;
ctx.Z = ___tmp43 == 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028C7Cu, false);
goto L_02028C7C;
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C80u, 1, false);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028CA0u, false);
goto L_02028CA0;
L_02028C90:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C80u, 3, false);
NoteBlock(ctx, 0x02028C90u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
{
    HandleEvents(ctx, 0x02028C90u);
}
ctx.R0 = ctx.R7;
ctx.R1 = ctx.R11;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028800u, true);
ctx.R14 = 0x02028C9Cu;
PushActiveCall(0x02028C9Cu);
Funcs.FUN_02028800(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028C9Cu))
{
    return;
}
L_02028C9C:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028C80u, 1, false);
ctx.R7 = Loads.Word(ctx.R7 + 0xCu);
L_02028CA0:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028CA0u, 2, false);
uint ___tmp44 = ctx.R7;
uint ___tmp45 = 0x00u;
uint ___tmp46 = ___tmp44 - ___tmp45;
ctx.N = (int)___tmp46 < 0;
ctx.Z = ___tmp46 == 0;
ctx.C = ___tmp44 >= ___tmp45;
ctx.V = (int)((___tmp44 ^ ___tmp45) & (___tmp44 ^ ___tmp46)) < 0;
if (!ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028C90u, false);
goto L_02028C90;
}
L_02028CA8:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028CA0u, 1, false);
// Reached after all three walks, or directly when the third entry's word at +0x3C is zero.
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
ctx.R14 = 0x02028CACu;
PushActiveCall(0x02028CACu);
Funcs.FUN_02004984(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028CACu))
{
    return;
}
L_02028CAC:;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02028CA0u, 5, false) + CPUTiming.FetchCycles(0x02028CC0u, 6, false);
// The word at R5+0x10 is shifted left by one and bit 0 is set before the 32-bit write to
// 0x04000540, so a value of 3 is written as 7.
ctx.R2 = Loads.Word(ctx.R5 + 0x10u);
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028D00u); // literal pool load
ctx.R1 = 0x04000540u;
ctx.R2 = ctx.R2 << 1;
ctx.R2 = ctx.R2 | 0x1u;
NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
// R6 has held 1 since the start, so the halfword at R5+8 becomes 1.
NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x8u, (ushort)ctx.R6);
// Bit 1 is set in the halfword at R5+0xA only when that halfword is already non-zero. For example,
// 0x0004 becomes 0x0006, while 0 is left unwritten.
ctx.R1 = Loads.Halfword(ctx.R5 + 0xAu);
uint ___tmp47 = ctx.R1;
uint ___tmp48 = 0x00u;
uint ___tmp49 = ___tmp47 - ___tmp48;
ctx.N = (int)___tmp49 < 0;
ctx.Z = ___tmp49 == 0;
ctx.C = ___tmp47 >= ___tmp48;
ctx.V = (int)((___tmp47 ^ ___tmp48) & (___tmp47 ^ ___tmp49)) < 0;
if (!ctx.Z) {
ctx.R1 = ctx.R1 | 0x2u;
}
if (!ctx.Z) {
NTRModern.ARM9.Memory.Write16(ctx.R5 + 0xAu, (ushort)ctx.R1);
}
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
ctx.R14 = 0x02028CD8u;
PushActiveCall(0x02028CD8u);
Funcs.FUN_02004998(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02028CD8u))
{
    return;
}
L_02028CD8:;
// Common exit, and also the target of the early skip. The two stack adjustments reverse the 0x8
// and 0x1000 taken at entry, leaving SP at the saved-register area.
NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02028CC0u, 2, false) + CPUTiming.FetchCycles(0x02028CE0u, 1, false);
ctx.R13 = ctx.R13 + 0x8u;
ctx.R13 = ctx.R13 + 0x1000u;
uint _sp_tmp1 = ctx.R13;
uint _sp_2 = _sp_tmp1;
// Restores R3 to R11 from the frame. The saved link value is kept in a local rather than written
// to R14, and it decides where control goes next.
ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x00u); ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x04u); ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x08u); ctx.R6 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x0Cu); ctx.R7 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x10u); ctx.R8 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x14u); ctx.R9 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x18u); ctx.R10 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x1Cu); ctx.R11 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x20u); uint _ptr_val26378 = NTRModern.ARM9.Memory.Read32(_sp_2 + 0x24u);
NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 10, false);
ctx.R13 = _sp_tmp1 + 0x28u;
NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ptr_val26378, (_ptr_val26378 & 1) != 0);
// Normal case: the popped address with bit 0 cleared equals the caller's return address. Control
// then goes to L_return, which sets the Thumb state bit from that address.
if ((_ptr_val26378 & 0xFFFFFFFEu) == _retAddr) goto L_return;
// Otherwise the popped value is matched against labels inside this method through nested range
// tests and switches, and a match continues execution there.
uint ___sw = _ptr_val26378 & 0xFFFFFFFEu;
if (___sw <= 0x02028BCCu)
{
    if (___sw <= 0x02028B30u)
    {
        if (___sw <= 0x02028B10u)
        {
            switch (___sw)
            {
            case 0x02028AB4u:
            goto L_02028AB4;
            case 0x02028AECu:
            goto L_02028AEC;
            case 0x02028B10u:
            goto L_02028B10;
            }
        }
        else
        {
            switch (___sw)
            {
            case 0x02028B1Cu:
            goto L_02028B1C;
            case 0x02028B20u:
            goto L_02028B20;
            case 0x02028B30u:
            goto L_02028B30;
            }
        }
    }
    else
    {
        if (___sw <= 0x02028B64u)
        {
            switch (___sw)
            {
            case 0x02028B40u:
            goto L_02028B40;
            case 0x02028B48u:
            goto L_02028B48;
            case 0x02028B64u:
            goto L_02028B64;
            }
        }
        else
        {
            switch (___sw)
            {
            case 0x02028B9Cu:
            goto L_02028B9C;
            case 0x02028BC0u:
            goto L_02028BC0;
            case 0x02028BCCu:
            goto L_02028BCC;
            }
        }
    }
}
else
{
    if (___sw <= 0x02028C4Cu)
    {
        if (___sw <= 0x02028BF0u)
        {
            switch (___sw)
            {
            case 0x02028BD0u:
            goto L_02028BD0;
            case 0x02028BE0u:
            goto L_02028BE0;
            case 0x02028BF0u:
            goto L_02028BF0;
            }
        }
        else
        {
            switch (___sw)
            {
            case 0x02028BF8u:
            goto L_02028BF8;
            case 0x02028C14u:
            goto L_02028C14;
            case 0x02028C4Cu:
            goto L_02028C4C;
            }
        }
    }
    else if (___sw <= 0x02028C80u)
    {
        switch (___sw)
        {
        case 0x02028C70u:
        goto L_02028C70;
        case 0x02028C7Cu:
        goto L_02028C7C;
        case 0x02028C80u:
        goto L_02028C80;
        }
    }
    else if (___sw <= 0x02028CA0u)
    {
        switch (___sw)
        {
        case 0x02028C90u:
        goto L_02028C90;
        case 0x02028CA0u:
        goto L_02028CA0;
        }
    }
    else
    {
        if (___sw == 0x02028CA8u) goto L_02028CA8;
        if (___sw == 0x02028CD8u) goto L_02028CD8;
    }
}
// An unmatched target that still lies in this method's address span raises JumpError. The unsigned
// subtraction covers both bounds: 0x02028C00 gives 0x1F2, which is under 0x2F6 and throws, while
// 0x02028A0C wraps to 0xFFFFFFFE and does not throw.
if ((_ptr_val26378 & 0xFFFFFFFEu) - 0x02028A0Eu < 0x2F6u)
{
    throw JumpError("FUN_02028A0C", 0x02028CE0u, _ptr_val26378);
}
// Any other target is run through IndirectJump. TailJump then receives R14 as read before that
// jump, together with the caller's return address.
uint _lr = ctx.R14;
IndirectJump(ctx, _ptr_val26378);
TailJump(ctx, _lr, _retAddr);
// Reached both by the direct match above and by falling through after TailJump.
L_return:;
// Bit 5 of CPSR is cleared and then set from bit 0 of the popped return address. Only the low eight bits are written
// (mask 0xFF).
ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_ptr_val26378 & 1u) << 5, 0xFF);
 }
}
}
