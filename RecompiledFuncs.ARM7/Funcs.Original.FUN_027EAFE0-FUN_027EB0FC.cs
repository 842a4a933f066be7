using System;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.Shifter;
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs {

        public static partial class Original {

	/// <summary>
	/// Loop body that compares entries pairwise. Each pass calls FUN_027EB898 with R6, R8 and R5,
	/// then advances each of the three indices by one. It ends with R0 = 0 at the first pass where
	/// (R10 | R4) differs from (R0 | R4). It ends with R0 = 1 once R7 reaches R9. It never pushes a
	/// frame itself, yet it pops eight words, so it must only be entered with the frame
	/// FUN_027EAFE0 also pops.
	/// </summary>
	public static void static_2_027EAF9C (RecompContext ctx)
	{
	    NoteEntry(0x27EAF9C);
	    // A bx lr to this address, with the Thumb bit ignored, is a plain return; any other target
	    // is dispatched as a jump.
	    uint stop = ctx.R14 & ~1u;
	    // When a pending resume is recorded, execution continues right after the call that was
	    // interrupted, skipping the work that already ran.
	    if (HasPendingResume) {
		if (TakePendingResume(0x27EAFA4))
		    goto Resume_27EAFA4;
		if (TakePendingResume(0x27EAFB4))
		    goto Resume_27EAFB4;
		if (TakePendingResume(0x27EAFC4))
		    goto Resume_27EAFC4;
		if (TakePendingResume(0x27EAFEC))
		    goto Resume_27EAFEC;
	    }
L027EAF9C:
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    NoteBlock(ctx, 0x27EAF9C);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EAF9C);
	    // mov r0, r6 (op 0xE1A00006)
	    ctx.R0 = ctx.R6;
	    // bl FUN_027eb898 (op 0xEBFFFFD6)
	    NTRModern.ARM7.Scheduler.Cycles += 22;
	    // LR is set before the call so the callee's bx lr matches its own stop value and returns
	    // normally.
	    ctx.R14 = 0x27EAFA4;
	    PushActiveCall(0x27EAFA4);
	    FUN_027EB898(ctx);
	    PopActiveCall();
	    // While unwinding, a frame that is not the resume target returns at once so the unwind
	    // reaches the outer frames.
	    if (IsUnwinding && !TryResumeAt(0x27EAFA4))
		return;
Resume_27EAFA4:;
	    // mov r4, r0 (op 0xE1A04000)
	    ctx.R4 = ctx.R0;
	    // mov r0, r8 (op 0xE1A00008)
	    ctx.R0 = ctx.R8;
	    // add r6, r6, #1 (op 0xE2866001)
	    ctx.R6 = ctx.R6 + 1;
	    // bl FUN_027eb898 (op 0xEBFFFFD0)
	    NTRModern.ARM7.Scheduler.Cycles += 38;
	    ctx.R14 = 0x27EAFB4;
	    PushActiveCall(0x27EAFB4);
	    FUN_027EB898(ctx);
	    PopActiveCall();
	    if (IsUnwinding && !TryResumeAt(0x27EAFB4))
		return;
Resume_27EAFB4:;
	    // mov r10, r0 (op 0xE1A0A000)
	    ctx.R10 = ctx.R0;
	    // mov r0, r5 (op 0xE1A00005)
	    ctx.R0 = ctx.R5;
	    // add r8, r8, #1 (op 0xE2888001)
	    ctx.R8 = ctx.R8 + 1;
	    // bl FUN_027eb898 (op 0xEBFFFFCA)
	    NTRModern.ARM7.Scheduler.Cycles += 38;
	    ctx.R14 = 0x27EAFC4;
	    PushActiveCall(0x27EAFC4);
	    FUN_027EB898(ctx);
	    PopActiveCall();
	    if (IsUnwinding && !TryResumeAt(0x27EAFC4))
		return;
Resume_27EAFC4:;
	    // orr r1, r10, r4 (op 0xE18A1004)
	    ctx.R1 = ctx.R10 | ctx.R4;
	    NTRModern.ARM7.Scheduler.Cycles += 24;
	    // orrs r0, r0, r4 (op 0xE1900004)
	    ctx.R0 = ctx.R0 | ctx.R4;
	    // cmp r1, r0 (op 0xE1510000)
	    {
	      // The flags follow ARM subtraction: C means no borrow (lhs >= rhs unsigned), and V is
	      // signed overflow.
	      uint lhs = ctx.R1;
	      uint rhs = ctx.R0;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    // add r5, r5, #1 (op 0xE2855001)
	    ctx.R5 = ctx.R5 + 1;
	    // movne r0, #0 (op 0x13A00000)
	    if (!ctx.Z)
		ctx.R0 = 0;
	    // Not equal leaves R0 = 0 and goes to the pop. Equal counts one more matching pass in R7.
	    if (!ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
	    } else {
		NTRModern.ARM7.Scheduler.Cycles += 12;
		// addeq r7, r7, #1 (op 0x02877001)
		ctx.R7 = ctx.R7 + 1;
		// cmp r7, r9 (op 0xE1570009)
		{
		  uint lhs = ctx.R7;
		  uint rhs = ctx.R9;
		  uint res = lhs - rhs;
		  ctx.N = (int) res < 0;
		  ctx.Z = res == 0;
		  ctx.C = lhs >= rhs;
		  ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
		}
		// C clear means R7 < R9 unsigned, so another pass runs. For example, R9 = 3 and R7 = 2
		// loops once more, and R7 = 3 exits.
		if (!ctx.C) {
		    NTRModern.ARM7.Scheduler.Cycles += 22;
		    goto L027EAF9C;
		}
		NTRModern.ARM7.Scheduler.Cycles += 4;
		// moveq r0, #1 (op 0x03A00001)
		ctx.R0 = 1;
	    }
// Also reached when a bx lr lands on this pop from elsewhere, so it must stay a label.
Resume_27EAFEC:;
	    // pop	{r4, r5, r6, r7, r8, r9, r10, lr} (op 0xE8BD47F0)
	    NTRModern.ARM7.Scheduler.Cycles += 10;
	    {
		uint sp = ctx.R13;
		uint addr = sp;
		ctx.R4 = Read32(addr);
		addr = addr + 4;
		ctx.R5 = Read32(addr);
		addr = addr + 4;
		ctx.R6 = Read32(addr);
		addr = addr + 4;
		ctx.R7 = Read32(addr);
		addr = addr + 4;
		ctx.R8 = Read32(addr);
		addr = addr + 4;
		ctx.R9 = Read32(addr);
		addr = addr + 4;
		ctx.R10 = Read32(addr);
		addr = addr + 4;
		ctx.R14 = Read32(addr);
		addr = addr + 4;
		// The charged cycles drop by the saving CPUTiming reports for eight consecutive word reads
		// starting at sp.
		NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
		// Eight registers times 4 bytes; this must match the 32 bytes the caller's push reserved.
		ctx.R13 = sp + 32;
	    }
	    // bx	lr	; dest = r14 (op 0xE12FFF1E)
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) == 0x27EAFEC)
		      goto Resume_27EAFEC;
		  // A target inside this function's range that is not a known label cannot be entered, so
		  // it throws instead of jumping.
		  if ((dest & ~1u) >= 0x27EAF9E && (dest & ~1u) <= 0x27EAFF3)
		      throw JumpError("static_2_027EAF9C", 0x27EAFF0, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    // CPSR bit 5 (T) is taken from bit 0 of the return address, so the ARM or Thumb state
	    // follows the address returned to.
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
	/// <summary>
	/// Loop test for static_2_027EAF9C. It continues while R7 &lt; R9; otherwise it returns 1. With
	/// R7 = R9 = 0, it returns 1 without calling FUN_027EB898.
	/// </summary>
	public static void FUN_027EAFE0 (RecompContext ctx)
	{
	    NoteEntry(0x27EAFE0);
	    uint stop = ctx.R14 & ~1u;
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    NoteBlock(ctx, 0x27EAFE0);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EAFE0);
	    // cmp r7, r9 (op 0xE1570009)
	    {
	      uint lhs = ctx.R7;
	      uint rhs = ctx.R9;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    if (!ctx.C) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
		uint returnTo = ctx.R14;
		// The body ends with its own pop and return, so the call is followed only by TailJump.
		static_2_027EAF9C(ctx);
		TailJump(ctx, returnTo, stop);
		return;
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 14;
	    // mov r0, #1 (op 0xE3A00001)
	    ctx.R0 = 1;
	    // pop	{r4, r5, r6, r7, r8, r9, r10, lr} (op 0xE8BD47F0)
	    {
		uint sp = ctx.R13;
		uint addr = sp;
		ctx.R4 = Read32(addr);
		addr = addr + 4;
		ctx.R5 = Read32(addr);
		addr = addr + 4;
		ctx.R6 = Read32(addr);
		addr = addr + 4;
		ctx.R7 = Read32(addr);
		addr = addr + 4;
		ctx.R8 = Read32(addr);
		addr = addr + 4;
		ctx.R9 = Read32(addr);
		addr = addr + 4;
		ctx.R10 = Read32(addr);
		addr = addr + 4;
		ctx.R14 = Read32(addr);
		addr = addr + 4;
		NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
		ctx.R13 = sp + 32;
	    }
	    // bx	lr	; dest = r14 (op 0xE12FFF1E)
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) >= 0x27EAFE2 && (dest & ~1u) <= 0x27EAFF3)
		      throw JumpError("FUN_027EAFE0", 0x27EAFF0, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
	/// <summary>
	/// Compares the halfwords at offsets 4, 2 and 0 of the records at R0 and R1. R0 becomes 1 if
	/// all three are equal and 0 otherwise. Once one pair differs, the remaining loads are skipped
	/// and not charged.
	/// </summary>
	public static void FUN_027EAFF8 (RecompContext ctx)
	{
	    NoteEntry(0x27EAFF8);
	    uint stop = ctx.R14 & ~1u;
	    NTRModern.ARM7.Scheduler.Cycles += 52;
	    NoteBlock(ctx, 0x27EAFF8);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EAFF8);
	    // ldrh r3, [r0, #+4] (op 0xE1D030B4)
	    ctx.R3 = Halfword(ctx.R0 + 4);
	    // ldrh r2, [r1, #+4] (op 0xE1D120B4)
	    ctx.R2 = Halfword(ctx.R1 + 4);
	    // cmp r3, r2 (op 0xE1530002)
	    {
	      uint lhs = ctx.R3;
	      uint rhs = ctx.R2;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    // ldreqh r3, [r0, #+2] (op 0x01D030B2)
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 2;
		ctx.R3 = Halfword(ctx.R0 + 2);
	    }
	    // ldreqh r2, [r1, #+2] (op 0x01D120B2)
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 2;
		ctx.R2 = Halfword(ctx.R1 + 2);
	    }
	    // cmpeq r3, r2 (op 0x01530002)
	    if (ctx.Z) {
	      uint lhs = ctx.R3;
	      uint rhs = ctx.R2;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    // ldreqh r2, [r0, #+0] (op 0x01D020B0)
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 2;
		// This load must come before the next one, because the next one overwrites R0, the record
		// pointer it reads through.
		ctx.R2 = Halfword(ctx.R0);
	    }
	    // ldreqh r0, [r1, #+0] (op 0x01D100B0)
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 2;
		ctx.R0 = Halfword(ctx.R1);
	    }
	    // cmpeq r2, r0 (op 0x01520000)
	    if (ctx.Z) {
	      uint lhs = ctx.R2;
	      uint rhs = ctx.R0;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    // moveq r0, #1 (op 0x03A00001)
	    if (ctx.Z)
		ctx.R0 = 1;
	    // movne r0, #0 (op 0x13A00000)
	    if (!ctx.Z)
		ctx.R0 = 0;
	    // bx	lr	; dest = r14 (op 0xE12FFF1E)
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) >= 0x27EAFFA && (dest & ~1u) <= 0x27EB027)
		      throw JumpError("FUN_027EAFF8", 0x27EB024, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
	/// <summary>
	/// R0 = (halfword at [[0x27EB044] + 768 + 44]) &amp; (1 &lt;&lt; n), where n is the low byte of
	/// R0. The result is the masked bit itself, not 0 or 1: for n = 3, it is 8 when that bit is
	/// set.
	/// </summary>
	public static void FUN_027EB028 (RecompContext ctx)
	{
	    NoteEntry(0x27EB028);
	    uint stop = ctx.R14 & ~1u;
	    NTRModern.ARM7.Scheduler.Cycles += 36;
	    NoteBlock(ctx, 0x27EB028);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EB028);
	    // ldr r1, [pc, #0x14] (pool 27EB044)
	    ctx.R1 = Word(0x27EB044);
	    // mov r2, #1 (op 0xE3A02001)
	    ctx.R2 = 1;
	    // ldr r1, [r1] (op 0xE5911000)
	    ctx.R1 = Word(ctx.R1);
	    // add r1, r1, #768 (op 0xE2811C03)
	    ctx.R1 = ctx.R1 + 768;
	    // ldrh r1, [r1, #+44] (op 0xE1D112B4)
	    ctx.R1 = Halfword(ctx.R1 + 44);
	    // lsl r0, r2, r0 (op 0xE1A00012)
	    // and r0, r1, r0 (op 0xE0010000)
	    ctx.R0 = ctx.R1 & LSL(ctx.R2, ctx.R0 & 0xFF);
	    // bx	lr	; dest = r14 (op 0xE12FFF1E)
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) >= 0x27EB02A && (dest & ~1u) <= 0x27EB043)
		      throw JumpError("FUN_027EB028", 0x27EB040, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
	/// <summary>
	/// Setup for the loop in static_2_027EB07C. It pushes eight registers, keeps R0 in R4 and R1 in
	/// R9, and zeroes the halfwords at [R9] and [R9 + 2], because the loop only ORs bits into them.
	/// R8 takes the value FUN_027EB898 returns for R4 + 1 and bounds the loop. R6 = R4 + 2 is the
	/// first index, R5 is the table address from the pool, R4 = 1 is the shift base, and R7 = 0 is
	/// the counter.
	/// </summary>
	public static void FUN_027EB048 (RecompContext ctx)
	{
	    NoteEntry(0x27EB048);
	    uint stop = ctx.R14 & ~1u;
	    if (!HasPendingResume || !TakePendingResume(0x27EB068)) {
		NTRModern.ARM7.Scheduler.Cycles += 74;
		NoteBlock(ctx, 0x27EB048);
		if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		    HandleEvents(ctx, 0x27EB048);
		// push	{r3, r4, r5, r6, r7, r8, r9, lr} (op 0xE92D45F8)
		{
		    uint sp = ctx.R13;
		    // Stores start at sp - 32, so R3 lands lowest and LR highest, matching the pop order
		    // in FUN_027EB0E8.
		    uint addr = (sp - 32u);
		    Write32(addr, ctx.R3);
		    addr = addr + 4;
		    Write32(addr, ctx.R4);
		    addr = addr + 4;
		    Write32(addr, ctx.R5);
		    addr = addr + 4;
		    Write32(addr, ctx.R6);
		    addr = addr + 4;
		    Write32(addr, ctx.R7);
		    addr = addr + 4;
		    Write32(addr, ctx.R8);
		    addr = addr + 4;
		    Write32(addr, ctx.R9);
		    addr = addr + 4;
		    Write32(addr, ctx.R14);
		    addr = addr + 4;
		    NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 8 * 4, 8);
		    ctx.R13 = sp - 32;
		    // mov r4, r0 (op 0xE1A04000)
		    ctx.R4 = ctx.R0;
		    // mov r9, r1 (op 0xE1A09001)
		    ctx.R9 = ctx.R1;
		    // mov r7, #0 (op 0xE3A07000)
		    ctx.R7 = 0;
		    // add r0, r4, #1 (op 0xE2840001)
		    ctx.R0 = ctx.R4 + 1;
		    // strhalf r7, [r9, #0] (op 0xE0C970B0)
		    Write16(ctx.R9, (ushort) ctx.R7);
		    // strhalf r7, [r9, #+2] (op 0xE0C970B2)
		    Write16(ctx.R9 + 2, (ushort) ctx.R7);
		    // bl FUN_027eb898 (op 0xEBFFFF94)
		    NTRModern.ARM7.Scheduler.Cycles += 22;
		    ctx.R14 = 0x27EB068;
		    PushActiveCall(0x27EB068);
		    FUN_027EB898(ctx);
		    PopActiveCall();
		    if (IsUnwinding && !TryResumeAt(0x27EB068))
			return;
		}
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 22;
	    // add r6, r4, #2 (op 0xE2846002)
	    ctx.R6 = ctx.R4 + 2;
	    // ldr r5, (pool 27EB0F8)
	    ctx.R5 = Word(0x27EB0F8);
	    // mov r8, r0 (op 0xE1A08000)
	    ctx.R8 = ctx.R0;
	    // mov r4, #1 (op 0xE3A04001)
	    ctx.R4 = 1;
	    NTRModern.ARM7.Scheduler.Cycles += 22;
	    // b FUN_027eb0e8
	    {
	      uint returnTo = ctx.R14;
	      FUN_027EB0E8(ctx);
	      TailJump(ctx, returnTo, stop);
	    }
	}
	
	/// <summary>
	/// One loop pass for FUN_027EB048. The value from FUN_027EB898(R6 + R7) picks a bit through the
	/// halfword table at R5. Bit 7 of the value decides whether [R9] gets that bit as well as [R9 +
	/// 2].
	/// </summary>
	public static void static_2_027EB07C (RecompContext ctx)
	{
	    NoteEntry(0x27EB07C);
	    if (HasPendingResume) {
		if (TakePendingResume(0x27EB084))
		    goto Resume_27EB084;
		if (TakePendingResume(0x27EB0C8))
		    goto Resume_27EB0C8;
		if (TakePendingResume(0x27EB0E0))
		    goto Resume_27EB0E0;
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    NoteBlock(ctx, 0x27EB07C);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EB07C);
	    // add r0, r6, r7 (op 0xE0860007)
	    ctx.R0 = ctx.R6 + ctx.R7;
	    // bl FUN_027eb898 (op 0xEBFFFF81)
	    NTRModern.ARM7.Scheduler.Cycles += 22;
	    ctx.R14 = 0x27EB084;
	    PushActiveCall(0x27EB084);
	    FUN_027EB898(ctx);
	    PopActiveCall();
	    if (IsUnwinding && !TryResumeAt(0x27EB084))
		return;
Resume_27EB084:;
	    NTRModern.ARM7.Scheduler.Cycles += 16;
	    // and r1, r0, #127 (op 0xE200107F)
	    ctx.R1 = ctx.R0 & 0x7F;
	    // sub r1, r1, #1
	    ctx.R1 = ctx.R1 - 1;
	    // cmp r1, #120
	    {
	      // Only C and V are written here; only C is tested next.
	      uint lhs = ctx.R1;
	      uint rhs = 120;
	      uint res = lhs - rhs;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    // An out-of-range index, or a table entry of 255, falls through to Resume_27EB0C8, which
	    // sets bit 15 instead.
	    if (ctx.C) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
	    } else {
		NTRModern.ARM7.Scheduler.Cycles += 18;
		// mov r1, r1, lsl #1 (op 0xE1A01081)
		ctx.R1 = ctx.R1 << 1;
		// ldrh r1, [r5, r1] (op 0xE19510B1)
		ctx.R1 = Halfword(ctx.R5 + ctx.R1);
		// cmp r1, #255
		{
		  uint lhs = ctx.R1;
		  uint rhs = 255;
		  uint res = lhs - rhs;
		  ctx.Z = res == 0;
		  ctx.C = lhs >= rhs;
		  ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
		}
		if (ctx.Z) {
		    NTRModern.ARM7.Scheduler.Cycles += 22;
		} else {
		    NTRModern.ARM7.Scheduler.Cycles += 54;
		    // ldrh r2, [r9, #+2] (op 0xE1D920B2)
		    ctx.R2 = Halfword(ctx.R9 + 2);
		    // mov r1, r4, lsl r1
		    ctx.R1 = LSL(ctx.R4, ctx.R1 & 0xFF);
		    // tst r0, #128 (op 0xE3100080)
		    {
		      uint lhs = ctx.R0;
		      uint rhs = 128;
		      uint res = lhs & rhs;
		      ctx.N = (int) res < 0;
		      ctx.Z = res == 0;
		    }
		    // mov r1, r1, lsl #16 (op 0xE1A01801)
		    ctx.R1 = ctx.R1 << 16;
		    // ldrneh r0, [r9, #+0] (op 0x11D900B0)
		    if (!ctx.Z) {
			NTRModern.ARM7.Scheduler.Cycles += 2;
			ctx.R0 = Halfword(ctx.R9);
		    }
		    // orr r2, r2, r1, lsr #16 (op 0xE1822821)
		    ctx.R2 = ctx.R2 | ctx.R1 >> 16;
		    // strh r2, [r9, #+2] (op 0xE1C920B2)
		    Write16(ctx.R9 + 2, (ushort) ctx.R2);
		    // orrne r0, r0, r1, lsr #16 (op 0x11800821)
		    if (!ctx.Z)
			ctx.R0 = ctx.R0 | ctx.R1 >> 16;
		    NTRModern.ARM7.Scheduler.Cycles += 22;
		    // The Z flag from tst r0, #128 is still live, because no step since then sets flags;
		    // the shared store depends on it.
		    goto Resume_27EB0E0;
		}
	    }
Resume_27EB0C8:;
	    NTRModern.ARM7.Scheduler.Cycles += 40;
	    // ldrh r1, [r9, #+2] (op 0xE1D920B2)
	    ctx.R1 = Halfword(ctx.R9 + 2);
	    // tst r0, #128 (op 0xE3100080)
	    {
	      uint lhs = ctx.R0;
	      uint rhs = 128;
	      uint res = lhs & rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	    }
	    // orr r0, r1, #32768 (op 0xE38100C0)
	    ctx.R0 = ctx.R1 | 32768;
	    // strh r0, [r9, #+2] (op 0xE1C900B2)
	    Write16(ctx.R9 + 2, (ushort) ctx.R0);
	    // ldrneh r0, [r9, #+0] (op 0x11D900B0)
	    if (!ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 2;
		ctx.R0 = Halfword(ctx.R9);
	    }
	    // orrne r0, r0, #32768 (op 0x138000C0)
	    if (!ctx.Z)
		ctx.R0 = ctx.R0 | 32768;
// Both paths arrive here with Z from their own tst, so [R9] is written only when bit 7 of the
// value was set.
Resume_27EB0E0:;
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    // strneh r0, [r9, #+0] (op 0x11C900B0)
	    if (!ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 14;
		Write16(ctx.R9, (ushort) ctx.R0);
	    }
	    // add r7, r7, #1 (op 0xE2877001)
	    ctx.R7 = ctx.R7 + 1;
	    // b FUN_027eb0e8 (op 0xEAFFFFD6)
	    FUN_027EB0E8(ctx);
	}
	
	/// <summary>
	/// Loop test for FUN_027EB048. It runs another pass while R7 &lt; R8; otherwise it pops the
	/// frame FUN_027EB048 pushed. With R8 = 0, no pass runs and both halfwords stay 0.
	/// </summary>
	public static void FUN_027EB0E8 (RecompContext ctx)
	{
	    NoteEntry(0x27EB0E8);
	    uint stop = ctx.R14 & ~1u;
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    NoteBlock(ctx, 0x27EB0E8);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EB0E8);
	    // cmp r7, r8 (op 0xE1570008)
	    {
	      uint lhs = ctx.R7;
	      uint rhs = ctx.R8;
	      uint res = lhs - rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    if (!ctx.C) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
		uint returnTo = ctx.R14;
		static_2_027EB07C(ctx);
		TailJump(ctx, returnTo, stop);
		return;
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 10;
	    // pop	{r3, r4, r5, r6, r7, r8, r9, lr} (op 0xE8BD45F8)
	    {
		uint sp = ctx.R13;
		uint addr = sp;
		ctx.R3 = Read32(addr);
		addr = addr + 4;
		ctx.R4 = Read32(addr);
		addr = addr + 4;
		ctx.R5 = Read32(addr);
		addr = addr + 4;
		ctx.R6 = Read32(addr);
		addr = addr + 4;
		ctx.R7 = Read32(addr);
		addr = addr + 4;
		ctx.R8 = Read32(addr);
		addr = addr + 4;
		ctx.R9 = Read32(addr);
		addr = addr + 4;
		ctx.R14 = Read32(addr);
		addr = addr + 4;
		NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
		ctx.R13 = sp + 32;
	    }
	    // bx	lr	; dest = r14 (op 0xE12FFF1E)
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) >= 0x27EB0EA && (dest & ~1u) <= 0x27EB0F7)
		      throw JumpError("FUN_027EB0E8", 0x27EB0F4, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
	/// <summary>
	/// Returns 10 or 20 from the halfword at [[0x27EB144] + 768 + 48]. A value of 1 gives 10, and
	/// any value other than 0 or 1 gives 20. A value of 0 gives 10 if bit 0 of the halfword at base
	/// + 164 is set, and 20 otherwise.
	/// </summary>
	public static void FUN_027EB0FC (RecompContext ctx)
	{
	    NoteEntry(0x27EB0FC);
	    uint stop = ctx.R14 & ~1u;
	    if (HasPendingResume) {
		if (TakePendingResume(0x27EB120))
		    goto Resume_27EB120;
		if (TakePendingResume(0x27EB134))
		    goto Resume_27EB134;
		if (TakePendingResume(0x27EB13C))
		    goto Resume_27EB13C;
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 30;
	    NoteBlock(ctx, 0x27EB0FC);
	    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
		HandleEvents(ctx, 0x27EB0FC);
	    // ldr r0, (pool 27EB144)
	    ctx.R0 = Word(0x27EB144);
	    // ldr r0, [r0] (op 0xE5900000)
	    ctx.R0 = Word(ctx.R0);
	    // add r0, r0, #768 (op 0xE2800C03)
	    ctx.R0 = ctx.R0 + 768;
	    // ldrh r1, [r0, #+48]
	    ctx.R1 = Halfword(ctx.R0 + 48);
	    // cmp r1, #0 (op 0xE3510000)
	    {
	      uint lhs = ctx.R1;
	      uint rhs = 0;
	      uint res = lhs - rhs;
	      ctx.Z = res == 0;
	      ctx.C = lhs >= rhs;
	      ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
	    }
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
	    } else {
		NTRModern.ARM7.Scheduler.Cycles += 8;
		// cmp r1, #1 (op 0xE3510001)
		{
		  uint lhs = ctx.R1;
		  uint rhs = 1;
		  uint res = lhs - rhs;
		  ctx.N = (int) res < 0;
		  ctx.Z = res == 0;
		  ctx.C = lhs >= rhs;
		  ctx.V = (int) ((lhs ^ rhs) & (lhs ^ res)) < 0;
		}
		if (ctx.Z) {
		    NTRModern.ARM7.Scheduler.Cycles += 22;
		    goto Resume_27EB134;
		}
		NTRModern.ARM7.Scheduler.Cycles += 4;
		NTRModern.ARM7.Scheduler.Cycles += 22;
		goto Resume_27EB13C;
	    }
// R0 must still hold the base plus 768 here; the zero path leaves it untouched.
Resume_27EB120:;
	    NTRModern.ARM7.Scheduler.Cycles += 14;
	    // ldrh r0, [r0, #+164]
	    ctx.R0 = Halfword(ctx.R0 + 164);
	    // tst r0, #1
	    {
	      uint lhs = ctx.R0;
	      uint rhs = 1;
	      uint res = lhs & rhs;
	      ctx.N = (int) res < 0;
	      ctx.Z = res == 0;
	    }
	    if (ctx.Z) {
		NTRModern.ARM7.Scheduler.Cycles += 22;
		goto Resume_27EB13C;
	    }
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    // mov r0, #10 (op 0xE3A0000A)
	    ctx.R0 = 10;
	    // bx	lr	; dest = r14
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  // A bx lr that lands on one of this function's labels re-enters here instead of
		  // dispatching.
		  if ((dest & ~1u) == 0x27EB120)
		      goto Resume_27EB120;
		  if ((dest & ~1u) == 0x27EB134)
		      goto Resume_27EB134;
		  if ((dest & ~1u) == 0x27EB13C)
		      goto Resume_27EB13C;
		  if ((dest & ~1u) >= 0x27EB0FE && (dest & ~1u) <= 0x27EB143)
		      throw JumpError("FUN_027EB0FC", 0x27EB130, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	    // Returning here keeps execution from falling into the next exit path and overwriting R0.
	    return;
Resume_27EB134:;
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    // mov r0, #10 (op 0xE3A0000A)
	    ctx.R0 = 10;
	    // bx	lr	; dest = r14
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) == 0x27EB120)
		      goto Resume_27EB120;
		  if ((dest & ~1u) == 0x27EB134)
		      goto Resume_27EB134;
		  if ((dest & ~1u) == 0x27EB13C)
		      goto Resume_27EB13C;
		  if ((dest & ~1u) >= 0x27EB0FE && (dest & ~1u) <= 0x27EB143)
		      throw JumpError("FUN_027EB0FC", 0x27EB138, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	    return;
Resume_27EB13C:;
	    NTRModern.ARM7.Scheduler.Cycles += 8;
	    // mov r0, #20 (op 0xE3A00014)
	    ctx.R0 = 20;
	    // bx	lr	; dest = r14
	    {
	      NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
	      uint dest = ctx.R14;
	      if ((dest & ~1u) != stop) {
		  if ((dest & ~1u) == 0x27EB120)
		      goto Resume_27EB120;
		  if ((dest & ~1u) == 0x27EB134)
		      goto Resume_27EB134;
		  if ((dest & ~1u) == 0x27EB13C)
		      goto Resume_27EB13C;
		  if ((dest & ~1u) >= 0x27EB0FE && (dest & ~1u) <= 0x27EB143)
		      throw JumpError("FUN_027EB0FC", 0x27EB140, dest);
		uint returnTo = ctx.R14;
		IndirectJump(ctx, dest);
		TailJump(ctx, returnTo, stop);
	      }
	    }
	    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
	}
	
        }
    }
}
