/*
 * Four routines that compute 16-bit values. The first sums six bytes of an 8-byte stack buffer
 * whose address it passes to FUN_02004AEC, adds the low half of the word at 0x2FFFC3C, scales the
 * result and adjusts what FUN_020185E8 leaves in R1. The second keeps a 16-bit counter in the word
 * at 0x20F9F14, which can be seeded from a stack area filled through FUN_02009204. The third sets
 * R1 to zero and branches to the fourth, which runs a fixed chain of calls and returns the first
 * nonzero status, or 2. Each exit compares the popped or target address with R14 as captured on
 * entry, to choose a return, a local jump, an error or an indirect jump.
 */
using System;
using LR = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using RecompContext = LibRecomp.RecompContext;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Leaves a 16-bit value in R0. Example: buffer bytes 0x10, 0x20, 0, 0, 0, 0 sum to 0x30.
		/// With 0x1234 in the low half of the word at 0x2FFFC3C, the total is 0x1264. Times 13 this
		/// gives 0xEF14, which goes to FUN_020185E8 in R0 with R1 = 10. The R1 that call leaves,
		/// plus 30 and masked to 16 bits, is the result.
		/// </summary>
		public static void FUN_0200B2D0(RecompContext ctx)
		{
			// Captured before R14 changes. The exit test compares the popped address with it, so a
			// caller must set R14 before entry.
			uint returnAddress = ctx.R14 & ~1u; // push {r4,lr}
			LR.NoteEntry(0x200B2D0u);
			// When a resume is pending, each label address just after a call is tried in turn. A
			// match jumps past the prologue straight into the body.
			if (LR.HasPendingResume)
			{
				if (LR.TakePendingResume(0x200B2DCu)) goto InnerResume_200B2DCu;
				if (LR.TakePendingResume(0x200B2E0u)) goto InnerResume_200B2E0u;
				if (LR.TakePendingResume(0x200B30Au)) goto InnerResume_200B30Au;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B2C0u, 6, true);
			LR.NoteBlock(ctx, 0x200B2D0u);
			// The test only runs at block starts, so Cycles can exceed NextEvent within a block.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				LR.HandleEvents(ctx, 0x200B2D0u);
			// Stores R4 and R14 at ascending addresses below R13 before moving R13. The pop at the
			// end reads them back from the same offsets.
			var t0 = ctx.R13; var t1 = (uint)(t0 - (8u));
			Memory.Write32(t1 + 0, ctx.R4); // str r4,[sp]
			Memory.Write32(t1 + 4, ctx.R14); // str r14,[sp,#0x4]
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
			ctx.R13 = (uint)(t0 - (8u));
			// Reserves the 8-byte buffer. R4 holds its address, and the loop reads through R4
			// after the call.
			ctx.R13 = (uint)(ctx.R13 - (8u)); // sub sp,sp,#0x8
			ctx.R4 = ctx.R13; // mov r4,sp
			var t2 = ctx.R4;
			var t3 = 0u;
			var t4 = (uint)(t2 + t3);
			// The flags come from R4 + 0, as the add-with-zero move sets them. R0 gets the buffer
			// address as the argument for FUN_02004AEC.
			ctx.N = (int)t4 < 0; ctx.Z = t4 == 0; ctx.C = t4 < t2; ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
			ctx.R0 = t4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2004AECu, true); // bl 0x2004aec
			// Bit 0 is set in the stored return address. Routines here take their returnAddress
			// from R14 with bit 0 cleared, so R14 must be written before the call.
			ctx.R14 = 0x200B2DDu;
			LR.PushActiveCall(0x200B2DCu);
			Funcs.FUN_02004AEC(ctx);
			LR.PopActiveCall();
			// The routine returns early only when unwinding is in progress and resuming at this
			// address is declined. Otherwise it continues at the label.
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B2DCu)) return;
			InnerResume_200B2DCu:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B2C0u, 2, true);
			// R2 is the byte index and R1 the running sum; both start at zero.
			ctx.R2 = 0u; // mov r2,#0x0
			ctx.R1 = 0u; // mov r1,#0x0
			InnerResume_200B2E0u:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B2E0u, 7, true); // ldrb r0,[r4,r2]
			LR.NoteBlock(ctx, 0x200B2E0u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				LR.HandleEvents(ctx, 0x200B2E0u);
			ctx.R0 = (uint)Memory.Read8(ctx.R4 + ctx.R2);
			ctx.R2 = (uint)(ctx.R2 + 1); // add r2,r2,#0x1
			ctx.R0 = (uint)(ctx.R1 + ctx.R0); // add r0,r1,r0
			// Shifting left and then right by 16 keeps the low 16 bits, so the sum wraps at
			// 0x10000.
			ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
			ctx.R1 = ctx.R0 >> 16; // lsr r1,r0,#0x10
			var t5 = ctx.R2;
			var t6 = 6u;
			var t7 = (uint)(t5 - t6);
			// N differs from V exactly when R2 - 6 is negative as a signed value. So the loop
			// repeats while R2 < 6, reads offsets 0 to 5, and falls through with R2 = 6.
			ctx.N = (int)t7 < 0; ctx.V = (int)((t5 ^ t6) & (t5 ^ t7)) < 0;
			if (ctx.N != ctx.V) // blt 0x200B2E0
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x200B2E0u, true);
				goto InnerResume_200B2E0u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B2E0u, 9, true) + CPUTiming.FetchCycles(0x200B300u, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200B314u);
			// Only the low 16 bits of the word at 0x2FFFC3C are added to the byte sum. The total
			// is masked to 16 bits again.
			ctx.R0 = 0x2FFFC3Cu; // ldr r0,=0x2FFFC3C
			ctx.R0 = (uint)Loads.Word(ctx.R0); // ldr r0,[r0,#0x0]
			ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
			ctx.R0 = ctx.R0 >> 16; // lsr r0,r0,#0x10
			var t8 = ctx.R1;
			var t9 = ctx.R0;
			var t10 = (uint)(t8 + t9);
			ctx.V = (int)((t8 ^ t10) & (t9 ^ t10)) < 0;
			ctx.R0 = t10;
			ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
			ctx.R1 = ctx.R0 >> 16; // lsr r1,r0,#0x10
			ctx.R0 = 13u; // mov r0,#0xD
			// The product is masked to 16 bits, for example 0x5000 × 13 = 0x41000 keeps 0x1000.
			var t11 = ctx.R1 * ctx.R0; // mul r0,r1
			ctx.R0 = t11;
			ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
			var t12 = ctx.R0 >> 16; // lsr r0,r0,#16 (C=bit15; bit16-31=0)
			// C reads bit 15 of a value that was just shifted left by 16, so C is always false
			// here.
			ctx.C = (ctx.R0 & 0x8000u) != 0;
			ctx.R0 = t12;
			var t13 = 10u;
			ctx.N = (int)t13 < 0; ctx.Z = t13 == 0;
			ctx.R1 = t13;
			// FUN_020185E8 receives the scaled value in R0 and 10 in R1. Only the R1 it leaves is
			// used afterward, because R0 is overwritten from R1.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false); // bl 0x20185e8
			ctx.R14 = 0x200B30Bu;
			LR.PushActiveCall(0x200B30Au);
			Funcs.FUN_020185E8(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B30Au)) return;
			InnerResume_200B30Au:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200B300u, 5, true);
			var t14 = ctx.R1;
			var t15 = 30u;
			var t16 = (uint)(t14 + t15);
			ctx.V = (int)((t14 ^ t16) & (t15 ^ t16)) < 0;
			ctx.R1 = t16;
			ctx.R0 = ctx.R1 << 16; // lsl r0,r1,#0x10
			var t17 = ctx.R0 >> 16; // lsr r0,r0,#16 (C=bit15; bit16-31=0)
			ctx.N = (int)t17 < 0; ctx.Z = t17 == 0; ctx.C = (ctx.R0 & 0x8000u) != 0;
			ctx.R0 = t17;
			// Releasing the buffer first makes R13 point at the saved R4 and return address again.
			ctx.R13 = (uint)(ctx.R13 + (8u)); // add sp,sp,#0x8
			var t18 = ctx.R13; uint t19 = t18; // pop {r4,pc}
			ctx.R4 = Memory.Read32(t19 + 0);
			var __newPc = Memory.Read32(t19 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t19, 2, false);
			ctx.R13 = (uint)(t18 + (8u));
			Scheduler.Cycles += CPUTiming.JumpCycles(__newPc, (__newPc & 1u) != 0);
			// Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address before returning to
			// the caller.
			if ((__newPc & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255); /* pop {pc}, tail-return */ return; }
			// A popped address equal to the loop head re-enters the byte loop.
			if ((__newPc & ~1u) == 0x200B2E0u) goto InnerResume_200B2E0u;
			// Unsigned subtraction wraps addresses below 0x200B2D2 to large values. So one compare
			// covers 0x200B2D2 to 0x200B317, this routine's own range, and throws for it.
			if (((__newPc & ~1u) - 0x200B2D2u) < 0x46u) throw LR.JumpError("FUN_0200B2D0", 0x200B312u, __newPc);
			// R14 is saved before LR.IndirectJump and handed to LR.TailJump with returnAddress.
			// CPSR bit 5 is then set from bit 0 of the target.
			var __savedR14_tail = ctx.R14;
			LR.IndirectJump(ctx, __newPc);
			LR.TailJump(ctx, __savedR14_tail, returnAddress);
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255);
		}

		/// <summary>
		/// Returns in R0 the next value of the counter in the word at 0x20F9F14. Only while that
		/// word is exactly 0x10000 does it call FUN_02009178, and then FUN_02009204 with R0
		/// pointing at a 12-byte stack area. A zero result seeds the word with (word at sp+4
		/// &lt;&lt; 8) + word at sp+8, masked to 16 bits. Example: 0x12 and 0x34 give 0x1234, which
		/// is incremented, so 0x1235 is stored and returned.
		/// </summary>
		public static void FUN_0200B318(RecompContext ctx)
		{
			uint returnAddress = ctx.R14 & ~1u; // push {r3,r4,lr}
			LR.NoteEntry(0x200B318u);
			if (LR.HasPendingResume)
			{
				if (LR.TakePendingResume(0x200B32Cu)) goto InnerResume_200B32Cu;
				if (LR.TakePendingResume(0x200B332u)) goto InnerResume_200B332u;
				if (LR.TakePendingResume(0x200B344u)) goto InnerResume_200B344u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B300u, 4, true) + CPUTiming.FetchCycles(0x200B320u, 4, true);
			LR.NoteBlock(ctx, 0x200B318u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				LR.HandleEvents(ctx, 0x200B318u);
			var t0 = ctx.R13; var t1 = (uint)(t0 - (12u));
			Memory.Write32(t1 + 0, ctx.R3); // str r3,[sp]
			Memory.Write32(t1 + 4, ctx.R4); // str r4,[sp,#0x4]
			Memory.Write32(t1 + 8, ctx.R14); // str r14,[sp,#0x8]
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 3, true);
			ctx.R13 = (uint)(t0 - (12u));
			ctx.R13 = (uint)(ctx.R13 - (12u)); // sub sp,sp,#0xC
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200B358u); // ldr r4,[pc] ;0x200B358
			ctx.R4 = 0x20F9F14u; // ldr r4,=0x20F9F14
			ctx.R0 = 1u; // mov r0,#0x1
			ctx.R1 = (uint)Loads.Word(ctx.R4); // ldr r1,[r4,#0x0]
			// R0 becomes 0x10000, a value every store in this routine stays below because each
			// store is masked to 16 bits.
			ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
			var t2 = ctx.R1;
			var t3 = ctx.R0;
			var t4 = (uint)(t2 - t3);
			ctx.N = (int)t4 < 0; ctx.Z = t4 == 0; ctx.C = t2 >= t3; ctx.V = (int)((t2 ^ t3) & (t2 ^ t4)) < 0;
			if (!ctx.Z) // bne 0x200B344
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x200B344u, true);
				goto InnerResume_200B344u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B320u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2009178u, true); // bl 0x2009178
			ctx.R14 = 0x200B32Du;
			LR.PushActiveCall(0x200B32Cu);
			Funcs.FUN_02009178(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B32Cu)) return;
			InnerResume_200B32Cu:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B320u, 3, true);
			// R0 points at the 12-byte area, so the reads at sp+4 and sp+8 below see it after the
			// call.
			ctx.R0 = ctx.R13; // mov r0,sp
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2009204u, true); // bl 0x2009204
			ctx.R14 = 0x200B333u;
			LR.PushActiveCall(0x200B332u);
			Funcs.FUN_02009204(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B332u)) return;
			InnerResume_200B332u:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B320u, 2, true);
			var t5 = ctx.R0;
			// A nonzero result skips seeding. The increment then turns 0x10000 into 0x10001,
			// masked to 1, and stores that, so later calls no longer take the seeding path.
			ctx.Z = t5 == 0;
			if (!ctx.Z) // bne 0x200B344
				Scheduler.Cycles += CPUTiming.JumpCycles(0x200B344u, true);
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x200B320u, 5, true) + CPUTiming.FetchCycles(0x200B340u, 2, true);
				ctx.R0 = (uint)Loads.Word(ctx.R13 + 4); // ldr r0,[sp,#0x4]
				ctx.R1 = (uint)Loads.Word(ctx.R13 + 8); // ldr r1,[sp,#0x8]
				ctx.R0 = ctx.R0 << 8; // lsl r0,r0,#0x8
				ctx.R0 = (uint)(ctx.R1 + ctx.R0); // add r0,r1,r0
				ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
				ctx.R0 = ctx.R0 >> 16; // lsr r0,r0,#0x10
				// The seed is stored here and then incremented right below.
				Memory.Write32(ctx.R4, (uint)ctx.R0); // str r0,[r4,#0x0]
			}
			InnerResume_200B344u:
			uint __newPc;
			// The body ends in a return, goto, throw or break, so it runs once per arrival at the
			// label.
			while (true)
			{
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200B340u, 10, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200B358u);
				ctx.R1 = 0x20F9F14u; // ldr r1,=0x20F9F14
				// Reads the word, adds 1, masks to 16 bits and writes it back. 0xFFFF becomes
				// 0x10000 masked to 0, so the counter wraps to zero.
				ctx.R0 = (uint)Loads.Word(ctx.R1); // ldr r0,[r1,#0x0]
				var t6 = ctx.R0;
				var t7 = 1u;
				var t8 = (uint)(t6 + t7);
				ctx.V = (int)((t6 ^ t8) & (t7 ^ t8)) < 0;
				ctx.R0 = t8;
				ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
				ctx.R0 = ctx.R0 >> 16; // lsr r0,r0,#0x10
				Memory.Write32(ctx.R1, (uint)ctx.R0); // str r0,[r1,#0x0]
				ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
				var t9 = ctx.R0 >> 16; // lsr r0,r0,#16 (C=bit15; bit16-31=0)
				ctx.N = (int)t9 < 0; ctx.Z = t9 == 0; ctx.C = (ctx.R0 & 0x8000u) != 0;
				ctx.R0 = t9;
				ctx.R13 = (uint)(ctx.R13 + (12u)); // add sp,sp,#0xC
				var t10 = ctx.R13; uint t11 = t10; // pop {r3,r4,pc}
				ctx.R3 = Memory.Read32(t11 + 0);
				ctx.R4 = Memory.Read32(t11 + 4);
				__newPc = Memory.Read32(t11 + 8);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t11, 3, false);
				ctx.R13 = (uint)(t10 + (12u));
				Scheduler.Cycles += CPUTiming.JumpCycles(__newPc, (__newPc & 1u) != 0);
				if ((__newPc & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255); /* pop {pc}, tail-return */ return; }
				if ((__newPc & ~1u) == 0x200B344u) goto InnerResume_200B344u;
				// Covers 0x200B31A to 0x200B35B, this routine's own range, and throws for it.
				if (((__newPc & ~1u) - 0x200B31Au) < 0x42u) throw LR.JumpError("FUN_0200B318", 0x200B356u, __newPc);
				var __savedR14_tail = ctx.R14;
				LR.IndirectJump(ctx, __newPc);
				LR.TailJump(ctx, __savedR14_tail, returnAddress);
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255);
		}

		/// <summary>
		/// Branches to FUN_0200B368 through 0x200B369 with R1 set to zero and R0 and R14 unchanged.
		/// It has no stack frame and no resume labels.
		/// </summary>
		public static void FUN_0200B35C(RecompContext ctx)
		{
			uint returnAddress = ctx.R14 & ~1u;
			LR.NoteEntry(0x200B35Cu);
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B340u, 2, true) + CPUTiming.FetchCycles(0x200B360u, 1, true);
			LR.NoteBlock(ctx, 0x200B35Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				LR.HandleEvents(ctx, 0x200B35Cu);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200B364u); // ldr r3,[pc+0x4] ;0x200B364
			ctx.R3 = 0x200B369u; // ldr r3,=FUN_0200B368+1
			ctx.R1 = 0u; // mov r1,#0x0
			ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
			var __target = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
			// Unlike the popping exits, this exit takes CPSR bit 5 from bit 0 of R14, not from the
			// target.
			if ((__target & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255); /* tail-pop bx */ return; }
			// Covers 0x200B35E to 0x200B367 and throws for it. The target 0x200B368 lies just past
			// that range and reaches the indirect jump.
			if (((__target & ~1u) - 0x200B35Eu) < 0xAu) throw LR.JumpError("FUN_0200B35C", 0x200B360u, __target);
			var __savedR14_tail = ctx.R14;
			LR.IndirectJump(ctx, __target);
			LR.TailJump(ctx, __savedR14_tail, returnAddress);
			// CPSR bit 5 again comes from bit 0 of R14 after the tail jump.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
		}

		/// <summary>
		/// Takes R0 and R1, keeps them in R5 and R4, and returns a status in R0. A nonzero result
		/// from FUN_0200ACE8(1, 0) or FUN_0200ABE0 is returned unchanged; otherwise the result is
		/// 2. Between these it calls FUN_0200AB88(3, R5), FUN_0200B040 and FUN_0200AC9C. It then
		/// treats the R0 left by FUN_0200AC9C as a block address to build arguments for
		/// FUN_0200ABE0.
		/// </summary>
		public static void FUN_0200B368(RecompContext ctx)
		{
			uint returnAddress = ctx.R14 & ~1u; // push {r3,r4,r5,lr}
			LR.NoteEntry(0x200B368u);
			if (LR.HasPendingResume)
			{
				if (LR.TakePendingResume(0x200B378u)) goto InnerResume_200B378u;
				if (LR.TakePendingResume(0x200B384u)) goto InnerResume_200B384u;
				if (LR.TakePendingResume(0x200B388u)) goto InnerResume_200B388u;
				if (LR.TakePendingResume(0x200B38Cu)) goto InnerResume_200B38Cu;
				if (LR.TakePendingResume(0x200B39Eu)) goto InnerResume_200B39Eu;
				if (LR.TakePendingResume(0x200B3A4u)) goto InnerResume_200B3A4u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B360u, 8, true);
			LR.NoteBlock(ctx, 0x200B368u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				LR.HandleEvents(ctx, 0x200B368u);
			var t0 = ctx.R13; var t1 = (uint)(t0 - (16u));
			Memory.Write32(t1 + 0, ctx.R3); // str r3,[sp]
			Memory.Write32(t1 + 4, ctx.R4); // str r4,[sp,#0x4]
			Memory.Write32(t1 + 8, ctx.R5); // str r5,[sp,#0x8]
			Memory.Write32(t1 + 12, ctx.R14); // str r14,[sp,#0xC]
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, true);
			ctx.R13 = (uint)(t0 - (16u));
			ctx.R13 = (uint)(ctx.R13 - (8u)); // sub sp,sp,#0x8
			// The arguments move into R5 and R4 because R0 and R1 are reloaded for the first call.
			// R5 and R4 were saved in the prologue and are restored on exit.
			ctx.R5 = ctx.R0; // mov r5,r0
			var t2 = ctx.R1;
			var t3 = 0u;
			var t4 = (uint)(t2 + t3);
			ctx.C = t4 < t2; ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
			ctx.R4 = t4;
			ctx.R0 = 1u; // mov r0,#0x1
			var t5 = 0u;
			ctx.N = (int)t5 < 0; ctx.Z = t5 == 0;
			ctx.R1 = t5;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200ACE8u, true); // bl 0x200ace8
			ctx.R14 = 0x200B379u;
			LR.PushActiveCall(0x200B378u);
			Funcs.FUN_0200ACE8(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B378u)) return;
			InnerResume_200B378u:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B360u, 2, true);
			var t6 = ctx.R0;
			var t7 = 0u;
			var t8 = (uint)(t6 - t7);
			ctx.N = (int)t8 < 0; ctx.Z = t8 == 0; ctx.C = t6 >= t7; ctx.V = (int)((t6 ^ t7) & (t6 ^ t8)) < 0;
			// A nonzero R0 goes straight to the epilogue and becomes the result.
			if (!ctx.Z) // bne 0x200B3A4
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x200B3A4u, true);
				goto InnerResume_200B3A4u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B360u, 2, true) + CPUTiming.FetchCycles(0x200B380u, 2, true);
			ctx.R0 = 3u; // mov r0,#0x3
			var t9 = ctx.R5; // mov r1,r5
			var t10 = 0u;
			var t11 = (uint)(t9 + t10);
			ctx.N = (int)t11 < 0; ctx.Z = t11 == 0; ctx.C = t11 < t9; ctx.V = (int)((t9 ^ t11) & (t10 ^ t11)) < 0;
			ctx.R1 = t11;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200AB88u, true); // bl 0x200ab88
			ctx.R14 = 0x200B385u;
			LR.PushActiveCall(0x200B384u);
			Funcs.FUN_0200AB88(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B384u)) return;
			InnerResume_200B384u:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B380u, 2, true);
			// No registers are set before this call or the next one, so each callee receives
			// whatever the previous call left in R0 to R3.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200B040u, true); // bl 0x200b040
			ctx.R14 = 0x200B389u;
			LR.PushActiveCall(0x200B388u);
			Funcs.FUN_0200B040(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B388u)) return;
			InnerResume_200B388u:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B380u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200AC9Cu, true); // bl 0x200ac9c
			ctx.R14 = 0x200B38Du;
			LR.PushActiveCall(0x200B38Cu);
			Funcs.FUN_0200AC9C(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B38Cu)) return;
			InnerResume_200B38Cu:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200B380u, 9, true);
			var t12 = ctx.R0;
			var t13 = 0u;
			var t14 = (uint)(t12 + t13);
			ctx.C = t14 < t12; ctx.V = (int)((t12 ^ t14) & (t13 ^ t14)) < 0;
			ctx.R3 = t14;
			ctx.R0 = (uint)Loads.Word(ctx.R3 + 16); // ldr r0,[r3,#0x10]
			ctx.R1 = 4u; // mov r1,#0x4
			// The 8 bytes reserved at sp receive the block's word at offset 16 at sp+0 and R4 at
			// sp+4, before FUN_0200ABE0 is called with R0 = 3, R1 = 4.
			Memory.Write32(ctx.R13 + 0, (uint)ctx.R0);
			Memory.Write32(ctx.R13 + 4, (uint)ctx.R4);
			var t15 = ctx.R3;
			// t15 keeps the block address, so reading into R3 does not disturb the base used for
			// the second read.
			ctx.R2 = Memory.Read32(t15 + 0);
			ctx.R3 = Memory.Read32(t15 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t15, 2, false);
			var t16 = 3u;
			ctx.N = (int)t16 < 0; ctx.Z = t16 == 0;
			ctx.R0 = t16;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200ABE0u, true); // bl 0x200abe0
			ctx.R14 = 0x200B39Fu;
			LR.PushActiveCall(0x200B39Eu);
			Funcs.FUN_0200ABE0(ctx);
			LR.PopActiveCall();
			if (LR.IsUnwinding && !LR.TryResumeAt(0x200B39Eu)) return;
			InnerResume_200B39Eu:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x200B380u, 1, true) + CPUTiming.FetchCycles(0x200B3A0u, 1, true); // cmp r0,#0x0
			var t17 = ctx.R0;
			var t18 = 0u;
			var t19 = (uint)(t17 - t18);
			ctx.N = (int)t19 < 0; ctx.Z = t19 == 0; ctx.C = t17 >= t18; ctx.V = (int)((t17 ^ t18) & (t17 ^ t19)) < 0;
			if (!ctx.Z) // bne 0x200B3A4
				Scheduler.Cycles += CPUTiming.JumpCycles(0x200B3A4u, true);
			else // mov r0,#0x2
			{
				// A zero result from FUN_0200ABE0 is replaced with 2.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x200B3A0u, 1, true);
				var t20 = 2u;
				ctx.N = (int)t20 < 0; ctx.Z = t20 == 0;
				ctx.R0 = t20;
			}
			InnerResume_200B3A4u:
			uint __newPc;
			while (true)
			{
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200B3A0u, 2, true);
				// Dropping the 8-byte area first lets the pop read the saved R3, R4, R5 and return
				// address at offsets 0 to 12.
				ctx.R13 = (uint)(ctx.R13 + (8u)); // add sp,sp,#0x8
				var t21 = ctx.R13; uint t22 = t21; // pop {r3,r4,r5,pc}
				ctx.R3 = Memory.Read32(t22 + 0);
				ctx.R4 = Memory.Read32(t22 + 4);
				ctx.R5 = Memory.Read32(t22 + 8);
				__newPc = Memory.Read32(t22 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t22, 4, false);
				ctx.R13 = (uint)(t21 + (16u));
				Scheduler.Cycles += CPUTiming.JumpCycles(__newPc, (__newPc & 1u) != 0);
				if ((__newPc & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255); /* pop {pc}, tail-return */ return; }
				if ((__newPc & ~1u) == 0x200B3A4u) goto InnerResume_200B3A4u;
				// Covers 0x200B36A to 0x200B3A7, this routine's own range, and throws for it.
				if (((__newPc & ~1u) - 0x200B36Au) < 0x3Eu) throw LR.JumpError("FUN_0200B368", 0x200B3A6u, __newPc);
				var __savedR14_tail = ctx.R14;
				LR.IndirectJump(ctx, __newPc);
				LR.TailJump(ctx, __savedR14_tail, returnAddress);
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPc & 1u) << 5), 255);
		}
	}
}
