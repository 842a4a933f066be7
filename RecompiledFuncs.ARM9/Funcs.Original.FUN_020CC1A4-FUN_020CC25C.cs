/*
 * Two ARM9 Thumb routines run here against emulated memory, a shared register context and the
 * global Cycles counter. Each one starts the same way. It records its entry, can jump straight to
 * a call-return label when a resume is pending, charges fetch cycles, handles due events and
 * pushes its saved registers. The first routine makes a series of calls and runs a four-pass loop
 * over a word table. Along the way it fills halfword and word fields of the block at 35305256. The
 * second routine sets bit 0 of a flag halfword only when bit 1 is set and bit 0 is clear, then
 * copies values into that same block. Both end by popping the return address and comparing it with
 * the caller's link register to decide how to leave.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled ARM9 functions.
/// </summary>
public static partial class Funcs
{
 /// <summary>
 /// Each function has a static entry that can resume execution at a pending address.
 /// </summary>
 public static partial class Original
 {
  /// <summary>FUN_020CC1A4 entry</summary>
  public static void FUN_020CC1A4(RecompContext ctx)
  {
   // 34390436 is 0x020CC1A4, this routine's own address in decimal, as are the resume targets
   // below (34390442 is 0x020CC1AA).
   Recomp.NoteEntry(34390436u);

   // Bit 0 of LR only marks Thumb state, so it is cleared here to allow a plain comparison with
   // the popped return address at the end.
   var bxReturnAddress = ctx.R14 & 0xFFFFFFFE;
   // When a resume is pending, each test checks it against one call-return address and jumps to
   // the matching label, skipping the prologue and every earlier step.
   if (Recomp.HasPendingResume)
   {
    if (Recomp.TakePendingResume(34390442u)) goto loc_020CC1AA;
    if (Recomp.TakePendingResume(34390452u)) goto loc_020CC1B4;
    if (Recomp.TakePendingResume(34390470u)) goto loc_020CC1C6;
    if (Recomp.TakePendingResume(34390476u)) goto loc_020CC1CC;
    if (Recomp.TakePendingResume(34390486u)) goto loc_020CC1D6;
    if (Recomp.TakePendingResume(34390492u)) goto loc_020CC1DC;
    if (Recomp.TakePendingResume(34390502u)) goto loc_020CC1E6;
    if (Recomp.TakePendingResume(34390512u)) goto loc_020CC1F0;
    if (Recomp.TakePendingResume(34390530u)) goto loc_020CC202;
    if (Recomp.TakePendingResume(34390544u)) goto loc_020CC210;
    if (Recomp.TakePendingResume(34390566u)) goto loc_020CC226;
    if (Recomp.TakePendingResume(34390572u)) goto loc_020CC22C;
    if (Recomp.TakePendingResume(34390576u)) goto loc_020CC230;
   }

   Cycles += CPUTiming.FetchCycles(0x020CC1A0u, 3, true);
   Recomp.NoteBlock(ctx, 0x020CC1A4u);
   // Pending events are serviced before any guest work once the cycle count reaches NextEvent.
   if (Cycles >= NextEvent)
    Recomp.HandleEvents(ctx, 0x020CC1A4u);

	// Pushes R4–R6 and LR in ascending address order below the old SP, then lowers SP by 16, so
	// the epilogue can pop them at offsets 0, 4, 8 and 12.
	var sp0 = ctx.R13;
	Write32(sp0 - 16u, ctx.R4);
	Write32(sp0 - 12u, ctx.R5);
	Write32(sp0 - 8u, ctx.R6);
	Write32(sp0 - 4u, ctx.R14);
	Cycles -= CPUTiming.SequentialSaving(sp0 - 16u, 4, true);
	ctx.R13 = sp0 - 16;
	Cycles += CPUTiming.JumpCycles(0x0201F708u, true);
	// The return address is the label address plus 1, so the callee returns in Thumb state.
	ctx.R14 = 0x020CC1ABu;
	Recomp.PushActiveCall(0x020CC1AAu);
	Funcs.FUN_0201F708(ctx);
	Recomp.PopActiveCall();
	// After the callee, an unwind continues only if TryResumeAt accepts this return label;
	// otherwise the routine exits at once.
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1AAu))
	 return;
loc_020CC1AA:
	Cycles += CPUTiming.FetchCycles(0x020CC1A0u, 5, true);
	ctx.R1 = 0x32u;
	Cycles += CPUTiming.ReadWordCycles(0x020CC23Cu);
	ctx.R0 = 35306524u;
	// 0x32 shifted left by 14 gives 0xC8000. C takes bit 18 of the unshifted value, the last bit
	// shifted out, which is 0 for 0x32.
	var tmp25_r1 = ctx.R1 << 14;
	ctx.N = (int)tmp25_r1 < 0;
	ctx.Z = tmp25_r1 == 0u;
	ctx.C = (ctx.R1 & 262144u) != 0u;
	ctx.R1 = tmp25_r1;
	Cycles += CPUTiming.JumpCycles(0x02020994u, true);
	ctx.R14 = 0x020CC1B5u;
	Recomp.PushActiveCall(0x020CC1B4u);
	Funcs.FUN_02020994(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1B4u))
	 return;
loc_020CC1B4:
	Cycles += CPUTiming.FetchCycles(0x020CC1A0u, 6, true) + CPUTiming.FetchCycles(0x020CC1C0u, 3, true);
	// Adding zero copies R0 into R2. C and V both end up false because adding 0 cannot carry or
	// overflow.
	var tmp27_r0 = ctx.R0;
	var tmp28_r2 = 0u;
	var tmp29_add = tmp27_r0 + tmp28_r2;
	ctx.C = tmp29_add < tmp27_r0;
	ctx.V = (int)((tmp27_r0 ^ tmp29_add) & (tmp28_r2 ^ tmp29_add)) < 0;
	ctx.R2 = tmp29_add;
	Cycles += CPUTiming.ReadWordCycles(0x020CC240u);
	ctx.R6 = 35305256u;
	Cycles += CPUTiming.ReadWordCycles(0x020CC244u);
	ctx.R0 = 35305340u;
	Cycles += CPUTiming.ReadWordCycles(0x020CC248u);
	ctx.R1 = 34674428u;
	// The result of the call at 0x02020994 is kept in the word at +44 of this block and read back
	// before the later calls.
	Write32(ctx.R6 + 44u, ctx.R2);
	ctx.R3 = 0u;
	// R5 = 0 is both the loop index for the table pass below and the zero stored into several
	// fields.
	var tmp46_r5 = 0u;
	ctx.N = (int)tmp46_r5 < 0;
	ctx.Z = tmp46_r5 == 0u;
	ctx.R5 = tmp46_r5;
	Cycles += CPUTiming.JumpCycles(0x020203ECu, true);
	ctx.R14 = 0x020CC1C7u;
	Recomp.PushActiveCall(0x020CC1C6u);
	Funcs.FUN_020203EC(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1C6u))
	 return;
loc_020CC1C6:
	Cycles += CPUTiming.FetchCycles(0x020CC1C0u, 3, true);
	ctx.R0 = Loads.Word(ctx.R6 + 44u);
	Cycles += CPUTiming.JumpCycles(0x02021250u, true);
	ctx.R14 = 0x020CC1CDu;
	Recomp.PushActiveCall(0x020CC1CCu);
	Funcs.FUN_02021250(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1CCu))
	 return;
loc_020CC1CC:
	Cycles += CPUTiming.FetchCycles(0x020CC1C0u, 5, true);
	ctx.R1 = Loads.Word(ctx.R6 + 44u);
	ctx.R0 = 10u;
	var tmp91_r0 = 10u;
	ctx.N = (int)tmp91_r0 < 0;
	ctx.Z = tmp91_r0 == 0u;
	ctx.R4 = tmp91_r0;
	Cycles += CPUTiming.JumpCycles(0x02021468u, true);
	ctx.R14 = 0x020CC1D7u;
	Recomp.PushActiveCall(0x020CC1D6u);
	Funcs.FUN_02021468(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1D6u))
	 return;
loc_020CC1D6:
	Cycles += CPUTiming.FetchCycles(0x020CC1C0u, 3, true);
	Cycles += CPUTiming.ReadWordCycles(0x020CC24Cu);
	ctx.R0 = 35305304u;
	Cycles += CPUTiming.JumpCycles(0x02021678u, true);
	ctx.R14 = 0x020CC1DDu;
	Recomp.PushActiveCall(0x020CC1DCu);
	Funcs.FUN_02021678(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1DCu))
	 return;
loc_020CC1DC:
	Cycles += CPUTiming.FetchCycles(0x020CC1C0u, 2, true) + CPUTiming.FetchCycles(0x020CC1E0u, 3, true);
	// R4 still holds 10, so 10 − 11 wraps to 0xFFFFFFFF and both halfwords receive 0xFFFF.
	ctx.R4 = ctx.R4 - 11u;
	Write16(ctx.R6 + 56u, (ushort)(ctx.R4));
	Write16(ctx.R6 + 58u, (ushort)(ctx.R4));
	Cycles += CPUTiming.ReadWordCycles(0x020CC250u);
	ctx.R4 = 34574372u;
	Write32(ctx.R6 + 52u, ctx.R5);
// Loop body: the event check runs on every pass, not just once at entry.
loc_020CC1E6:
	Cycles += CPUTiming.FetchCycles(0x020CC1E0u, 5, true);
	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CC1E6u);
	if (Cycles >= NextEvent)
	 Recomp.HandleEvents(ctx, 0x020CC1E6u);
	// The index is scaled by 4 to pick a word from the table at 34574372. For example, R5 = 2
	// reads the word at 34574380, and R0 receives the index itself.
	ctx.R1 = ctx.R5 << 2;
	ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
	var tmp124_r0 = ctx.R5;
	var tmp125_r0 = 0u;
	var tmp126_add = tmp124_r0 + tmp125_r0;
	ctx.N = (int)tmp126_add < 0;
	ctx.Z = tmp126_add == 0u;
	ctx.C = tmp126_add < tmp124_r0;
	ctx.V = (int)((tmp124_r0 ^ tmp126_add) & (tmp125_r0 ^ tmp126_add)) < 0;
	ctx.R0 = tmp126_add;
	Cycles += CPUTiming.JumpCycles(0x0201F858u, true);
	ctx.R14 = 0x020CC1F1u;
	Recomp.PushActiveCall(0x020CC1F0u);
	Funcs.FUN_0201F858(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC1F0u))
	 return;
loc_020CC1F0:
	Cycles += CPUTiming.FetchCycles(0x020CC1E0u, 3, true);
	// The signed compare R5 − 4 loops while N ≠ V, meaning R5 < 4. The body therefore runs for R5
	// = 0, 1, 2 and 3, four calls in total.
	ctx.R5 = ctx.R5 + 1u;
	var tmp152_r5 = ctx.R5;
	var tmp153_r5 = 4u;
	var tmp154_sub = tmp152_r5 - tmp153_r5;
	ctx.N = (int)tmp154_sub < 0;
	ctx.C = tmp152_r5 >= tmp153_r5;
	ctx.V = (int)((tmp152_r5 ^ tmp153_r5) & (tmp152_r5 ^ tmp154_sub)) < 0;
	if (ctx.N != ctx.V)
	{
	 Cycles += CPUTiming.JumpCycles(0x020CC1E6u, true);
	 goto loc_020CC1E6;
	}
	Cycles += CPUTiming.FetchCycles(0x020CC1E0u, 5, true) + CPUTiming.FetchCycles(0x020CC200u, 1, true);
	Cycles += CPUTiming.ReadWordCycles(0x020CC240u);
	// R4 is reloaded with the same block address R6 held earlier, so the following offsets refer
	// to the same structure.
	ctx.R4 = 35305256u;
	var tmp166_r5 = 0u;
	ctx.N = (int)tmp166_r5 < 0;
	ctx.Z = tmp166_r5 == 0u;
	ctx.R5 = tmp166_r5;
	Cycles += CPUTiming.ReadWordCycles(0x020CC254u);
	ctx.R0 = 34574508u;
	Write16(ctx.R4 + 12u, (ushort)(ctx.R5));
	Cycles += CPUTiming.JumpCycles(0x020CC0DCu, true);
	ctx.R14 = 0x020CC203u;
	Recomp.PushActiveCall(0x020CC202u);
	Funcs.FUN_020CC0DC(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC202u))
	 return;
loc_020CC202:
	Cycles += CPUTiming.FetchCycles(0x020CC200u, 7, true);
	var tmp180_r0 = 2u;
	ctx.N = (int)tmp180_r0 < 0;
	ctx.Z = tmp180_r0 == 0u;
	ctx.R0 = tmp180_r0;
	Write16(ctx.R4 + 18u, (ushort)(ctx.R0));
	Write16(ctx.R4 + 2u, (ushort)(ctx.R0));
	Write16(ctx.R4 + 4u, (ushort)(ctx.R5));
	// The word stored at +44 before the loop is passed to each of the next two calls.
	ctx.R0 = Loads.Word(ctx.R4 + 44u);
	Cycles += CPUTiming.JumpCycles(0x02020AA4u, true);
	ctx.R14 = 0x020CC211u;
	Recomp.PushActiveCall(0x020CC210u);
	Funcs.FUN_02020AA4(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC210u))
	 return;
loc_020CC210:
	Cycles += CPUTiming.FetchCycles(0x020CC200u, 8, true) + CPUTiming.FetchCycles(0x020CC220u, 3, true);
	// The shift left by 16 followed by an arithmetic shift right by 16 sign-extends the low
	// halfword. For example, 0x0001FFFF becomes 0xFFFFFFFF, which is −1.
	ctx.R0 = ctx.R0 << 16;
	var tmp194_r0 = (uint)((int)ctx.R0 >> 16);
	ctx.N = (int)tmp194_r0 < 0;
	ctx.Z = tmp194_r0 == 0u;
	ctx.C = (ctx.R0 & 32768u) != 0u;
	ctx.R0 = tmp194_r0;
	Write16(ctx.R4 + 8u, (ushort)(ctx.R0));
	Write16(ctx.R4 + 16u, (ushort)(ctx.R0));
	// R5 is still 0 here, so these four word fields are cleared.
	Write32(ctx.R4 + 36u, ctx.R5);
	Write32(ctx.R4 + 24u, ctx.R5);
	Write32(ctx.R4 + 28u, ctx.R5);
	Write32(ctx.R4 + 40u, ctx.R5);
	ctx.R0 = Loads.Word(ctx.R4 + 44u);
	Cycles += CPUTiming.JumpCycles(0x02020B74u, true);
	ctx.R14 = 0x020CC227u;
	Recomp.PushActiveCall(0x020CC226u);
	Funcs.FUN_02020B74(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC226u))
	 return;
loc_020CC226:
	Cycles += CPUTiming.FetchCycles(0x020CC220u, 3, true);
	// The halfword result of the call at 0x02020B74 is stored at +6.
	Write16(ctx.R4 + 6u, (ushort)(ctx.R0));
	Cycles += CPUTiming.JumpCycles(0x020CBDDCu, true);
	ctx.R14 = 0x020CC22Du;
	Recomp.PushActiveCall(0x020CC22Cu);
	Funcs.FUN_020CBDDC(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC22Cu))
	 return;
loc_020CC22C:
	Cycles += CPUTiming.FetchCycles(0x020CC220u, 2, true);
	Cycles += CPUTiming.JumpCycles(0x020CBB94u, true);
	ctx.R14 = 0x020CC231u;
	Recomp.PushActiveCall(0x020CC230u);
	Funcs.FUN_020CBB94(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC230u))
	 return;
loc_020CC230:
	Cycles += 1 + CPUTiming.FetchCycles(0x020CC220u, 6, true);
	var tmp326_r0 = 8u;
	ctx.N = (int)tmp326_r0 < 0;
	ctx.Z = tmp326_r0 == 0u;
	ctx.R0 = tmp326_r0;
	// Reads back as a signed value the halfword written to +8 earlier, then stores it into both
	// halfwords at 35305500.
	ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
	Cycles += CPUTiming.ReadWordCycles(0x020CC258u);
	ctx.R0 = 35305500u;
	Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
	Write16(ctx.R0 + 0u, (ushort)(ctx.R1));
	var tmp337_r13 = ctx.R13;
	var tmp338_add = tmp337_r13;
	// Restores R4–R6 from the slots filled in the prologue. The slot at +12 holds the saved LR,
	// which becomes the return target.
	ctx.R4 = Read32(tmp338_add);
	ctx.R5 = Read32(tmp338_add + 4);
	ctx.R6 = Read32(tmp338_add + 8);
	var tmp339_add = Read32(tmp338_add + 12);
	Cycles -= CPUTiming.SequentialSaving(tmp338_add, 4, false);
	ctx.R13 = tmp337_r13 + 16;
	Cycles += CPUTiming.JumpCycles(tmp339_add, (tmp339_add & 1) != 0);
	// A popped address equal to the caller's LR is a normal return. Otherwise it may re-enter the
	// loop label, raise an error if it lands elsewhere inside this routine, or go out through an
	// indirect jump.
	if ((tmp339_add & ~1u) != bxReturnAddress)
	{
	 if ((tmp339_add & ~1u) == 0x020CC1E6u) goto loc_020CC1E6;
	 // The unsigned subtraction turns addresses below 0x020CC1A6 into huge values. The test
	 // therefore matches only 0x020CC1A6 through 0x020CC25B.
	 if ((tmp339_add & ~1u) - 0x020CC1A6u < 182u) throw Recomp.JumpError("FUN_020CC1A4", 0x020CC23Au, tmp339_add);
	 var lr = ctx.R14;
	 Recomp.IndirectJump(ctx, tmp339_add);
	 Recomp.TailJump(ctx, lr, bxReturnAddress);
	}
   // Bit 5 of CPSR is the Thumb state bit, taken here from bit 0 of the return address.
   ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((tmp339_add & 1) << 5)), 0xFF);
   return;
  }

  /// <summary>FUN_020CC25C entry</summary>
  public static void FUN_020CC25C(RecompContext ctx)
  {
   // Same entry pattern as the routine above, with two resume points.
   Recomp.NoteEntry(0x020CC25Cu);

   var bxReturnAddress = ctx.R14 & 0xFFFFFFFE;
   if (Recomp.HasPendingResume)
   {
    if (Recomp.TakePendingResume(0x020CC276u)) goto loc_020CC276;
    if (Recomp.TakePendingResume(0x020CC29Au)) goto loc_020CC29A;
   }

   Cycles += CPUTiming.FetchCycles(0x020CC240u, 2, true) + CPUTiming.FetchCycles(0x020CC260u, 4, true);
   Recomp.NoteBlock(ctx, 0x020CC25Cu);
   if (Cycles >= NextEvent)
    Recomp.HandleEvents(ctx, 0x020CC25Cu);

	// Pushes R4 and LR, then lowers SP by 8.
	var sp0 = ctx.R13;
	Write32(sp0 - 8u, ctx.R4);
	Write32(sp0 - 4u, ctx.R14);
	Cycles -= CPUTiming.SequentialSaving(sp0 - 8u, 2, true);
	ctx.R13 = sp0 - 8;
	Cycles += CPUTiming.ReadWordCycles(0x020CC29Cu);
	ctx.R4 = 35305820u;
	// Shifting left 30 and then right 31 isolates bit 1 of the halfword at +4. If that bit is
	// zero, the body is skipped and the routine goes straight to the epilogue.
	ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
	ctx.R1 = ctx.R0 << 30;
	var tmp26_r1 = ctx.R1 >> 31;
	ctx.N = (int)tmp26_r1 < 0;
	ctx.Z = tmp26_r1 == 0u;
	ctx.C = (ctx.R1 & 1073741824u) != 0u;
	ctx.R1 = tmp26_r1;
	if (ctx.Z)
	{
	 Cycles += CPUTiming.JumpCycles(0x020CC29Au, true);
	 goto loc_020CC29A;
	}
	Cycles += CPUTiming.FetchCycles(0x020CC260u, 3, true);
	// This test isolates bit 0 and skips the body when it is set. The body therefore runs only for
	// a value such as 0x0002, not 0x0003 or 0x0000.
	ctx.R0 = ctx.R0 << 31;
	var tmp31_r0 = ctx.R0 >> 31;
	ctx.N = (int)tmp31_r0 < 0;
	ctx.Z = tmp31_r0 == 0u;
	ctx.C = (ctx.R0 & 1073741824u) != 0u;
	ctx.R0 = tmp31_r0;
	if (!ctx.Z)
	{
	 Cycles += CPUTiming.JumpCycles(0x020CC29Au, true);
	 goto loc_020CC29A;
	}
	Cycles += CPUTiming.FetchCycles(0x020CC260u, 4, true);
	Cycles += CPUTiming.ReadWordCycles(0x020CC2A0u);
	ctx.R0 = 35305804u;
	var tmp36_r1 = 0u;
	ctx.N = (int)tmp36_r1 < 0;
	ctx.Z = tmp36_r1 == 0u;
	ctx.R1 = tmp36_r1;
	Cycles += CPUTiming.JumpCycles(0x0201F8D0u, true);
	ctx.R14 = 0x020CC277u;
	Recomp.PushActiveCall(0x020CC276u);
	Funcs.FUN_0201F8D0(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC276u))
	 return;
loc_020CC276:
	Cycles += CPUTiming.FetchCycles(0x020CC260u, 5, true) + CPUTiming.FetchCycles(0x020CC280u, 13, true);
	ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
	ctx.R0 = 1u;
	ctx.R3 = 1u;
	// Clearing bit 0 and then ORing in 1 sets bit 0, so 0x0002 becomes 0x0003. A later call that
	// finds the halfword unchanged then skips the body.
	ctx.R1 = ctx.R1 & ~ctx.R0;
	var tmp60_r1 = ctx.R1;
	var tmp61_r0 = 0u;
	var tmp62_add = tmp60_r1 + tmp61_r0;
	ctx.C = tmp62_add < tmp60_r1;
	ctx.V = (int)((tmp60_r1 ^ tmp62_add) & (tmp61_r0 ^ tmp62_add)) < 0;
	ctx.R0 = tmp62_add;
	ctx.R0 = ctx.R0 | ctx.R3;
	Cycles += CPUTiming.ReadWordCycles(0x020CC2A4u);
	ctx.R2 = 35305756u;
	Write16(ctx.R4 + 4u, (ushort)(ctx.R0));
	// Copies the word at +52 of the block at 35305756 into +64 of the block at 35305256, the same
	// block the first routine fills.
	ctx.R0 = Loads.Word(ctx.R2 + 52u);
	Cycles += CPUTiming.ReadWordCycles(0x020CC2A8u);
	ctx.R1 = 35305256u;
	Write32(ctx.R1 + 64u, ctx.R0);
	var tmp121_r0 = 56u;
	ctx.N = (int)tmp121_r0 < 0;
	ctx.Z = tmp121_r0 == 0u;
	ctx.R0 = tmp121_r0;
	// R0 is 56 here, so this loads the signed halfword at offset 56 of the block at 35305756.
	ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
	Cycles += CPUTiming.ReadWordCycles(0x020CC2ACu);
	ctx.R0 = 35305320u;
	Write16(ctx.R0 + 4u, (ushort)(ctx.R2));
	// R3 is 1, so this sign-extends the byte at offset 1 of the flag block. Its low byte is stored
	// at +13.
	var tmp139_r2 = (uint)(sbyte)Read8(ctx.R4 + ctx.R3);
	ctx.R2 = tmp139_r2;
	Write8(ctx.R0 + 13u, (byte)(ctx.R2));
	// Stores the value 1 from R3 into the word at +32 of the 35305256 block.
	Write32(ctx.R1 + 32u, ctx.R3);
loc_020CC29A:
	do
	{
	 Cycles += 1 + CPUTiming.FetchCycles(0x020CC280u, 1, true);
	 var tmp143_r13 = ctx.R13;
	 var tmp144_add = tmp143_r13;
	 ctx.R4 = Read32(tmp144_add);
	 var tmp145_add = Read32(tmp144_add + 4);
	 Cycles -= CPUTiming.SequentialSaving(tmp144_add, 2, false);
	 ctx.R13 = tmp143_r13 + 8;
	 Cycles += CPUTiming.JumpCycles(tmp145_add, (tmp145_add & 1) != 0);
	 if ((tmp145_add & ~1u) != bxReturnAddress)
	 {
	  if ((tmp145_add & ~1u) == 0x020CC29Au) continue;
	  // The unsigned range check matches only 0x020CC25E through 0x020CC2AF.
	  if ((tmp145_add & ~1u) - 0x020CC25Eu < 82u) throw Recomp.JumpError("FUN_020CC25C", 0x020CC29Au, tmp145_add);
	  var lr = ctx.R14;
	  Recomp.IndirectJump(ctx, tmp145_add);
	  Recomp.TailJump(ctx, lr, bxReturnAddress);
	 }
   // The mask 0xFF is passed as the second argument together with the Thumb bit value.
   ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((tmp145_add & 1) << 5)), 0xFF);
	 return;
	} while (true);
  }
 }
}
