/*
 * Emulates five ARM9 Thumb routines against the RecompContext register file, guest memory and the
 * shared Scheduler cycle counter. Two derive per-object words at offsets 88 to 100 from a pair of
 * bytes at offsets 78 and 79. A third copies two words between pointers and is called by a fourth;
 * that fourth and the fifth store a constant in an object's first word and call a function reached
 * through the member at offset 24. Each routine charges cycles, lets events run once Cycles
 * reaches NextEvent, and ends by comparing its return target with the R14 it was entered with.
 * Calls out are followed by an unwind check, and re-entry with a pending resume jumps straight to
 * the label after that call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;

using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

public static partial class Original
{
/// <summary>
/// Takes an object pointer in R0 and a value in R1, and writes the words at object offsets 88, 92,
/// 96 and 100. Byte 79 minus byte 78 feeds offset 92, either as it is or after passing through
/// FUN_01FF8F20 with both operands scaled by 4096. R3, R4 and R5 are saved for the call and
/// restored before returning.
/// </summary>
public static void FUN_020D12EC(RecompContext ctx)
{
    Recomp.NoteEntry(34411244U/*0x020d12ec*/);
    // Bit 0 of R14 marks a Thumb return. Masking it gives the address the final target is compared
    // with to choose between a plain return and an indirect jump.
    uint return_address = ctx.R14 & 0xfffffffe;
    // On re-entry after an unwind, control jumps to the point just after the interrupted call
    // instead of rerunning the prologue.
    if (HasPendingResume)
    {
        if (TakePendingResume(34411274U/*0x020d130a*/)) goto L_0x020d130a;
        if (TakePendingResume(34411276U/*0x020d130c*/)) goto L_0x020d130c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411232U/*0x020d12e0*/, 10, true) + CPUTiming.FetchCycles(34411264U/*0x020d1300*/, 1, true);
    Recomp.NoteBlock(ctx, 34411244U/*0x020d12ec*/);
    // Pending scheduler events run before the block body once the charged cycles reach NextEvent,
    // so the counter is updated first.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34411244U/*0x020d12ec*/);
    uint stackPointer = ctx.R13;
    // Pushes R3, R4, R5 and R14 as four words, lowest register at the lowest address. R13 moves
    // down by 16 only after the writes, and the epilogue reads the same four slots back.
    uint frame = stackPointer - 16U;
    Write32(frame, ctx.R3);
    Write32(frame + 4, ctx.R4);
    Write32(frame + 8, ctx.R5);
    Write32(frame + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
    ctx.R13 = stackPointer - 16;
    // R5 keeps the object pointer and R4 the second argument across the call, because R0 and R1
    // are overwritten below.
    ctx.R5 = ctx.R0;
    ctx.R0 = ctx.R0 + 79;
    ctx.R4 = ctx.R1;
    ctx.R1 = Read8(ctx.R0);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 78;
    ctx.R0 = Read8(ctx.R0);
    // Unsigned difference of byte 79 minus byte 78. For example, 10 and 4 give 6, while 2 and 5
    // wrap to 0xFFFFFFFD, which is -3 read as signed.
    ctx.R0 = ctx.R1 - ctx.R0;
    uint lhs = ctx.R4;
    uint rhs = 0u;
    // Compares R4 with zero. With rhs 0, lhs ^ difference is 0, so V is always false and the
    // branch condition Z || N != V reduces to R4 being zero or negative as a signed value.
    uint difference = lhs - rhs;
    ctx.N = (int)difference < 0 ? true : false;
    ctx.Z = difference == 0;
    ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0 ? true : false;
    // When R4 <= 0 the call is skipped and the unscaled difference reaches offset 92; bytes 10 and
    // 4 with R4 = 0 store 6.
    if ((ctx.Z != false || ctx.N != ctx.V))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34411276U/*0x020d130c*/, true);
        goto L_0x020d130c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411264U/*0x020d1300*/, 4, true);
    // Both operands are multiplied by 4096 before the call. A difference of 6 and R4 of 3 pass R0
    // = 24576 and R1 = 12288, and whatever FUN_01FF8F20 leaves in R0 is stored at offset 92.
    ctx.R0 = ctx.R0 << 12;
    uint shifted = ctx.R4 << 12;
    ctx.N = (int)shifted < 0 ? true : false;
    ctx.Z = shifted == 0;
    // For a left shift by 12, the carry is the last bit shifted out, which is bit 20 of the
    // original value.
    ctx.C = (ctx.R4 & 0x100000) != 0;
    ctx.R1 = shifted;
    Scheduler.Cycles += 2;
    // R14 holds the resume point with bit 0 set for Thumb state. PushActiveCall and PopActiveCall
    // bracket the call so the active-call record stays balanced.
    ctx.R14 = 34411275U/*0x020d130b*/;
    Recomp.PushActiveCall(34411274U/*0x020d130a*/);
    Funcs.FUN_01FF8F20(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress and cannot resume here, the routine returns at once; a later
    // entry may come back to this label through TakePendingResume.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411274U)) return;
L_0x020d130a:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411264U/*0x020d1300*/, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34411276U/*0x020d130c*/, true);
L_0x020d130c:
    uint target;
    // A popped return target equal to the label at the top reruns this tail via continue. It
    // writes through the restored R5 and pops the next 16 bytes, since R13 has already moved.
    // Every other path leaves through break.
    while (true)
    {
      Scheduler.Cycles += CPUTiming.FetchCycles(34411264U/*0x020d1300*/, 10, true) + 1;
      // Offset 92 gets R0, which holds either the raw byte difference or the call's result,
      // depending on the branch taken above.
      Write32(ctx.R5 + 92, ctx.R0);
      ctx.R0 = ctx.R5;
      uint objectBase = ctx.R0;
      uint fieldOffset = 78u;
      uint fieldAddress = objectBase + fieldOffset;
      ctx.V = (int)((objectBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0 ? true : false;
      ctx.R0 = fieldAddress;
      ctx.R0 = Read8(ctx.R0);
      Write32(ctx.R5 + 100, ctx.R4);
      // Byte 78 scaled by 4096 goes to offset 88, so a byte of 4 stores 16384.
      uint scaled = ctx.R0 << 12;
      ctx.C = (ctx.R0 & 0x100000) != 0;
      ctx.R0 = scaled;
      Write32(ctx.R5 + 88, ctx.R0);
      // A flag-setting move of zero leaves N false and Z true; offset 96 is cleared.
      uint cleared = 0u;
      ctx.N = (int)cleared < 0 ? true : false;
      ctx.Z = cleared == 0;
      ctx.R0 = cleared;
      Write32(ctx.R5 + 96, ctx.R0);
      // The epilogue restores R3, R4 and R5, reads the saved R14 slot as the return target and
      // releases the 16-byte frame.
      uint popPointer = ctx.R13;
      uint popBase = popPointer;
      ctx.R3 = Read32(popBase);
      ctx.R4 = Read32(popBase + 4);
      ctx.R5 = Read32(popBase + 8);
      target = Read32(popBase + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
      ctx.R13 = popPointer + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
      if ((target & 0xfffffffe) != return_address)
      {
        if ((target & 0xfffffffe) == 34411276U/*0x020d130c*/)
        {
          continue;
        }
        // The unsigned subtraction tests start <= target < start + 50 in one comparison. A target
        // below the start wraps to a huge value and fails, so only targets in that 50-byte window
        // throw JumpError.
        if ((target & 0xfffffffe) - 34411246U/*0x020d12ee*/ < 50)
        {
          throw Recomp.JumpError(nameof(FUN_020D12EC), 34411294U/*0x020d131e*/, target);
        }
        // Any other target runs through IndirectJump, then TailJump receives the R14 captured
        // before that call along with the entry return address.
        uint linkRegister = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, linkRegister, return_address);
      }
      break;
    }
    // CPSR bit 5 is the Thumb state bit; it is set to match bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1U) << 5), 0xFF);
}



/// <summary>
/// Mirror of FUN_020D12EC with the two bytes swapped: the difference is byte 78 minus byte 79, and
/// offset 88 takes byte 79 scaled by 4096. Offsets 92, 96 and 100 and the R4 &lt;= 0 skip work the
/// same way.
/// </summary>
public static void FUN_020D1320(RecompContext ctx)
{
    Recomp.NoteEntry(34411296U/*0x020d1320*/);
    uint return_address = ctx.R14 & 0xfffffffe;
    if (HasPendingResume)
    {
        if (TakePendingResume(34411326U/*0x020d133e*/)) goto L_0x020d133e;
        if (TakePendingResume(34411328U/*0x020d1340*/)) goto L_0x020d1340;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411296U/*0x020d1320*/, 11, true);
    Recomp.NoteBlock(ctx, 34411296U/*0x020d1320*/);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34411296U/*0x020d1320*/);
    uint stackPointer = ctx.R13;
    uint frame = stackPointer - 16;
    Write32(frame, ctx.R3);
    Write32(frame + 4, ctx.R4);
    Write32(frame + 8, ctx.R5);
    Write32(frame + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
    ctx.R13 = stackPointer - 16;
    ctx.R5 = ctx.R0;
    ctx.R0 = ctx.R0 + 78;
    ctx.R4 = ctx.R1;
    ctx.R1 = Read8(ctx.R0);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 79;
    ctx.R0 = Read8(ctx.R0);
    // With byte 78 = 4 and byte 79 = 10, this gives 0xFFFFFFFA, which is -6 signed and the
    // negation of what FUN_020D12EC computes for the same object.
    ctx.R0 = ctx.R1 - ctx.R0;
    uint lhs = ctx.R4;
    uint rhs = 0u;
    uint difference = lhs - rhs;
    ctx.N = (int)difference < 0 ? true : false;
    ctx.Z = difference == 0;
    ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0 ? true : false;
    if ((ctx.Z != false || ctx.N != ctx.V))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34411328U/*0x020d1340*/, true);
        goto L_0x020d1340;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411296U/*0x020d1320*/, 4, true);
    ctx.R0 = ctx.R0 << 12;
    uint shifted = ctx.R4 << 12;
    ctx.N = (int)shifted < 0 ? true : false;
    ctx.Z = shifted == 0;
    ctx.C = (ctx.R4 & 0x100000) != 0;
    ctx.R1 = shifted;
    Scheduler.Cycles += 2;
    ctx.R14 = 34411327U/*0x020d133f*/;
    Recomp.PushActiveCall(34411326U/*0x020d133e*/);
    Funcs.FUN_01FF8F20(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411326U)) return;
L_0x020d133e:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411296U/*0x020d1320*/, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34411328U/*0x020d1340*/, true);
L_0x020d1340:
    uint target;
    while (true)
    {
      // Cycles for the shared tail are charged on each pass of the loop, including reruns via
      // continue.
      Scheduler.Cycles += CPUTiming.FetchCycles(34411328U/*0x020d1340*/, 10, true) + 1;
      Write32(ctx.R5 + 92, ctx.R0);
      ctx.R0 = ctx.R5;
      uint objectBase = ctx.R0;
      uint fieldOffset = 79u;
      uint fieldAddress = objectBase + fieldOffset;
      ctx.V = (int)((objectBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0 ? true : false;
      ctx.R0 = fieldAddress;
      // Reads byte 79 here, not 78 as in FUN_020D12EC, so the word at offset 88 differs between
      // the two routines.
      ctx.R0 = Read8(ctx.R0);
      Write32(ctx.R5 + 100, ctx.R4);
      uint scaled = ctx.R0 << 12;
      ctx.C = (ctx.R0 & 0x100000) != 0;
      ctx.R0 = scaled;
      Write32(ctx.R5 + 88, ctx.R0);
      uint cleared = 0u;
      ctx.N = (int)cleared < 0 ? true : false;
      ctx.Z = cleared == 0;
      ctx.R0 = cleared;
      Write32(ctx.R5 + 96, ctx.R0);
      uint popPointer = ctx.R13;
      uint popBase = popPointer;
      ctx.R3 = Read32(popBase);
      ctx.R4 = Read32(popBase + 4);
      ctx.R5 = Read32(popBase + 8);
      target = Read32(popBase + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
      ctx.R13 = popPointer + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
      if ((target & 0xfffffffe) != return_address)
      {
        if ((target & 0xfffffffe) == 34411328U/*0x020d1340*/)
        {
          continue;
        }
        // Same window test as FUN_020D12EC, starting two bytes past this routine's entry.
        if ((target & 0xfffffffe) - 34411298U/*0x020d1322*/ < 50)
        {
          throw Recomp.JumpError(nameof(FUN_020D1320), 34411346U/*0x020d1352*/, target);
        }
        uint linkRegister = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, linkRegister, return_address);
      }
      break;
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1U) << 5), 0xFF);

}



/// <summary>
/// Leaf routine that copies the words at R1 and R1 + 4 into R0 + 28 and R0 + 32, with R2 as
/// scratch. It builds no stack frame and makes no call, so it has no pending-resume check.
/// </summary>
public static void FUN_020D1354(RecompContext ctx)
{
    Recomp.NoteEntry(34411348U/*0x020d1354*/);
    uint return_address = ctx.R14 & 0xfffffffe;
    Scheduler.Cycles += CPUTiming.FetchCycles(34411328U/*0x020d1340*/, 5, true);
    Recomp.NoteBlock(ctx, 34411348U/*0x020d1354*/);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34411348U/*0x020d1354*/);
    ctx.R2 = Loads.Word(ctx.R1);
    // The address is computed from R1 before the assignment replaces it, so both loads use the
    // caller's pointer.
    ctx.R1 = Loads.Word(ctx.R1 + 4);
    Write32(ctx.R0 + 28, ctx.R2);
    Write32(ctx.R0 + 32, ctx.R1);
    // The return target is R14 itself, so the final CPSR write also takes its Thumb bit from R14.
    uint target = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    if ((target & 0xfffffffe) != return_address)
    {
        // Targets from two bytes past the entry up to eight bytes beyond that throw JumpError.
        if ((target & 0xfffffffe) - 34411350U/*0x020d1356*/ < 8)
        {
            throw Recomp.JumpError(nameof(FUN_020D1354), 34411356U/*0x020d135c*/, target);
        }
        uint linkRegister = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, linkRegister, return_address);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);

}



/// <summary>
/// Takes an object in R0 and passes it to FUN_020D11A8, then stores 34681164 in the object's first
/// word. It copies the words at offsets 52 and 56 from base 34577304 into the object at offsets 52
/// and 56 via FUN_020D1354. Finally it calls a function reached through the member at offset 24 and
/// returns the object pointer in R0.
/// </summary>
public static void FUN_020D1360(RecompContext ctx)
{
    Recomp.NoteEntry(34411360U/*0x020d1360*/);
    uint return_address = ctx.R14 & 0xfffffffe;
    if (HasPendingResume)
    {
        if (TakePendingResume(34411368U/*0x020d1368*/)) goto L_0x020d1368;
        if (TakePendingResume(34411394U/*0x020d1382*/)) goto L_0x020d1382;
        if (TakePendingResume(34411402U/*0x020d138a*/)) goto L_0x020d138a;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411360U/*0x020d1360*/, 4, true);
    Recomp.NoteBlock(ctx, 34411360U/*0x020d1360*/);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34411360U/*0x020d1360*/);
    uint stackPointer = ctx.R13;
    // The frame holds R1 to R5 and R14 in 24 bytes. Its two lowest slots, saved R1 and R2, are
    // reused below as a scratch pair.
    uint frame = stackPointer - 24;
    Write32(frame, ctx.R1);
    Write32(frame + 4, ctx.R2);
    Write32(frame + 8, ctx.R3);
    Write32(frame + 12, ctx.R4);
    Write32(frame + 16, ctx.R5);
    Write32(frame + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackPointer - 24;
    uint objectPointer = ctx.R0;
    uint objectZero = 0u;
    // Adding zero copies R0 into R5 while setting flags. C and V always come out false, and Z is
    // set only for a null pointer.
    uint movedObject = objectPointer + objectZero;
    ctx.N = (int)movedObject < 0 ? true : false;
    ctx.Z = movedObject == 0;
    ctx.C = movedObject < objectPointer;
    ctx.V = (int)((objectPointer ^ movedObject) & (objectZero ^ movedObject)) < 0 ? true : false;
    ctx.R5 = movedObject;
    Scheduler.Cycles += CPUTiming.JumpCycles(34410920U/*0x020d11a8*/, true);
    ctx.R14 = 34411369U/*0x020d1369*/;
    Recomp.PushActiveCall(34411368U/*0x020d1368*/);
    Funcs.FUN_020D11A8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411368U)) return;
L_0x020d1368:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411360U/*0x020d1360*/, 12, true) + CPUTiming.FetchCycles(34411392U/*0x020d1380*/, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34411408U/*0x020d1390*/);
    ctx.R0 = 34681164;
    ctx.R4 = ctx.R5;
    Write32(ctx.R5, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34411412U/*0x020d1394*/);
    ctx.R0 = 34577304;
    ctx.R4 = ctx.R4 + 24;
    // The two loaded words are written to SP and SP + 4, and R1 = SP passes that pair to
    // FUN_020D1354.
    ctx.R2 = Loads.Word(ctx.R0 + 52);
    ctx.R0 = Loads.Word(ctx.R0 + 56);
    ctx.R1 = ctx.R13;
    Write32(ctx.R13 + 4, ctx.R0);
    uint memberPointer = ctx.R4;
    uint memberZero = 0u;
    uint memberArgument = memberPointer + memberZero;
    ctx.N = (int)memberArgument < 0 ? true : false;
    ctx.Z = memberArgument == 0;
    ctx.C = memberArgument < memberPointer;
    ctx.V = (int)((memberPointer ^ memberArgument) & (memberZero ^ memberArgument)) < 0 ? true : false;
    ctx.R0 = memberArgument;
    Write32(ctx.R13, ctx.R2);
    // FUN_020D1354 adds 28 and 32 to R0 = object + 24, so the pair lands at object + 52 and object
    // + 56.
    Scheduler.Cycles += CPUTiming.JumpCycles(34411348U/*0x020d1354*/, true);
    ctx.R14 = 34411395U/*0x020d1383*/;
    Recomp.PushActiveCall(34411394U/*0x020d1382*/);
    Funcs.FUN_020D1354(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411394U)) return;
L_0x020d1382:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411392U/*0x020d1380*/, 4, true);
    uint memberBase = ctx.R4;
    uint baseZero = 0u;
    uint memberTarget = memberBase + baseZero;
    ctx.N = (int)memberTarget < 0 ? true : false;
    ctx.Z = memberTarget == 0;
    ctx.C = memberTarget < memberBase;
    ctx.V = (int)((memberBase ^ memberTarget) & (baseZero ^ memberTarget)) < 0 ? true : false;
    ctx.R0 = memberTarget;
    // Loads the first word of the member at offset 24, then the word 24 bytes beyond that address,
    // and calls it through LookupFunc with R0 still pointing at the member.
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 24);
    uint virtualMethod = ctx.R1;
    ctx.R14 = 34411403U/*0x020d138b*/;
    Scheduler.Cycles += CPUTiming.JumpCycles(virtualMethod, (virtualMethod & 1) != 0);
    ctx.R14 = 34411403U/*0x020d138b*/;
    Recomp.LookupFunc(virtualMethod)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411402U)) return;
L_0x020d138a:
    uint target;
    while (true)
    {
      Scheduler.Cycles += CPUTiming.FetchCycles(34411392U/*0x020d1380*/, 2, true) + 1;
      // R5 still holds the object pointer, so the routine returns the object in R0.
      uint result = ctx.R5;
      uint resultZero = 0u;
      uint returnValue = result + resultZero;
      ctx.N = (int)returnValue < 0 ? true : false;
      ctx.Z = returnValue == 0;
      ctx.C = returnValue < result;
      ctx.V = (int)((result ^ returnValue) & (resultZero ^ returnValue)) < 0 ? true : false;
      ctx.R0 = returnValue;
      uint popPointer = ctx.R13;
      uint popBase = popPointer;
      // The scratch pair overwrote the saved R1 and R2 slots, so R1 and R2 come back holding the
      // two copied words rather than the caller's values.
      ctx.R1 = Read32(popBase);
      ctx.R2 = Read32(popBase + 4);
      ctx.R3 = Read32(popBase + 8);
      ctx.R4 = Read32(popBase + 12);
      ctx.R5 = Read32(popBase + 16);
      target = Read32(popBase + 20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
      ctx.R13 = popPointer + 24;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
      if ((target & 0xfffffffe) != return_address)
      {
        // A target equal to this label reruns the tail, which pops the next 24 bytes because R13
        // has already moved.
        if ((target & 0xfffffffe) == 34411402U/*0x020d138a*/)
        {
          goto L_0x020d138a;
        }
        if ((target & 0xfffffffe) - 34411362U/*0x020d1362*/ < 54)
        {
          throw Recomp.JumpError(nameof(FUN_020D1360), 34411404U/*0x020d138c*/, target);
        }
        uint linkRegister = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, linkRegister, return_address);
      }
      break;
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1U) << 5), 0xFF);

}



/// <summary>
/// Takes an object in R0 and stores 34681164 in its first word. It then calls the function reached
/// through the member at offset 24 and passes the object to FUN_020D1298. The object is returned in
/// R0, and only R4 and R14 are saved.
/// </summary>
public static void FUN_020D1398(RecompContext ctx)
{
    Recomp.NoteEntry(34411416U/*0x020d1398*/);
    uint return_address = ctx.R14 & 0xfffffffe;
    if (HasPendingResume)
    {
        if (TakePendingResume(34411434U/*0x020d13aa*/)) goto L_0x020d13aa;
        if (TakePendingResume(34411440U/*0x020d13b0*/)) goto L_0x020d13b0;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34411392U/*0x020d1380*/, 4, true) + CPUTiming.FetchCycles(34411424U/*0x020d13a0*/, 5, true);
    Recomp.NoteBlock(ctx, 34411416U/*0x020d1398*/);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34411416U/*0x020d1398*/);
    uint stackPointer = ctx.R13;
    uint frame = stackPointer - 8;
    Write32(frame, ctx.R4);
    Write32(frame + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
    ctx.R13 = stackPointer - 8;
    // R4 keeps the object across both calls, because R0 is replaced by the member pointer and by
    // the callees.
    ctx.R4 = ctx.R0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34411444U/*0x020d13b4*/);
    ctx.R0 = 34681164;
    Write32(ctx.R4, ctx.R0);
    ctx.R0 = ctx.R4;
    // A flag-setting add of 24 sets C only if object + 24 wraps past 2^32, and sets Z only if the
    // sum is exactly zero.
    uint objectBase = ctx.R0;
    uint memberOffset = 24u;
    uint memberPointer = objectBase + memberOffset;
    ctx.N = (int)memberPointer < 0 ? true : false;
    ctx.Z = memberPointer == 0;
    ctx.C = memberPointer < objectBase;
    ctx.V = (int)((objectBase ^ memberPointer) & (memberOffset ^ memberPointer)) < 0 ? true : false;
    ctx.R0 = memberPointer;
    // Same two-level lookup as in FUN_020D1360: first the word at the member, then the word 24
    // bytes past it, called through LookupFunc.
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 24);
    uint virtualMethod = ctx.R1;
    ctx.R14 = 34411435U/*0x020d13ab*/;
    Scheduler.Cycles += CPUTiming.JumpCycles(virtualMethod, (virtualMethod & 1) != 0);
    ctx.R14 = 34411435U/*0x020d13ab*/;
    Recomp.LookupFunc(virtualMethod)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411434U)) return;
L_0x020d13aa:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411424U/*0x020d13a0*/, 3, true);
    uint argument = ctx.R4;
    uint argumentZero = 0u;
    uint movedArgument = argument + argumentZero;
    ctx.N = (int)movedArgument < 0 ? true : false;
    ctx.Z = movedArgument == 0;
    ctx.C = movedArgument < argument;
    ctx.V = (int)((argument ^ movedArgument) & (argumentZero ^ movedArgument)) < 0 ? true : false;
    ctx.R0 = movedArgument;
    Scheduler.Cycles += CPUTiming.JumpCycles(34411160U/*0x020d1298*/, true);
    ctx.R14 = 34411441U/*0x020d13b1*/;
    Recomp.PushActiveCall(34411440U/*0x020d13b0*/);
    Funcs.FUN_020D1298(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34411440U)) return;
L_0x020d13b0:
    Scheduler.Cycles += CPUTiming.FetchCycles(34411424U/*0x020d13a0*/, 2, true) + 1;
    uint result = ctx.R4;
    uint resultZero = 0u;
    uint returnValue = result + resultZero;
    ctx.N = (int)returnValue < 0 ? true : false;
    ctx.Z = returnValue == 0;
    ctx.C = returnValue < result;
    ctx.V = (int)((result ^ returnValue) & (resultZero ^ returnValue)) < 0 ? true : false;
    ctx.R0 = returnValue;
    uint popPointer = ctx.R13;
    uint popBase = popPointer;
    ctx.R4 = Read32(popBase);
    // Only R4 and the return target are popped, releasing the 8-byte frame.
    uint target = Read32(popBase + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
    ctx.R13 = popPointer + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    if ((target & 0xfffffffe) != return_address)
    {
      // This target jumps back to just before the FUN_020D1298 call, so that call and the epilogue
      // run again.
      if ((target & 0xfffffffe) == 34411434U/*0x020d13aa*/)
      {
        goto L_0x020d13aa;
      }
      // The 30-byte window starts two bytes past the entry.
      if ((target & 0xfffffffe) - 34411418U/*0x020d139a*/ < 30)
      {
        throw Recomp.JumpError(nameof(FUN_020D1398), 34411442U/*0x020d13b2*/, target);
      }
      uint linkRegister = ctx.R14;
      Recomp.IndirectJump(ctx, target);
      Recomp.TailJump(ctx, linkRegister, return_address);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1U) << 5), 0xFF);

}
} // Original

} // Funcs
