using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// Prepares the list at r0 through FUN_020A4678 for the count of the list at r1, calls
    /// FUN_020A46E4 for each non-null destination entry with the matching eight-byte source entry,
    /// and stores the source count in the destination.
    /// </summary>
    public static void FUN_020A7EB0(LibRecomp.RecompContext ctx)
    {
	    Recomp.NoteEntry(0x020A7EB0);
		var __procEndBits = (uint)ctx.R14 & ~1u;
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x020A7EC8)) goto L_020A7EC8;
			if (Recomp.TakePendingResume(0x020A7ECE)) goto L_020A7ECE;
			if (Recomp.TakePendingResume(0x020A7ED0)) goto L_020A7ED0;
			if (Recomp.TakePendingResume(0x020A7EE0)) goto L_020A7EE0;
			if (Recomp.TakePendingResume(0x020A7EE2)) goto L_020A7EE2;
		}
		// === BLOCK at 0x020A7EB0, 11 insns ===
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EA0, 8, true) + CPUTiming.FetchCycles(0x020A7EC0, 4, true);
		// PUSH {r1, r2, r3, r4, r5, r6, r7, lr}
		Recomp.NoteBlock(ctx, 0x020A7EB0);
		if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7EB0);
		{
		uint __addr = ctx.R13;
// Eight registers take 32 bytes; saved r1 lands at sp and r2 at sp+4.
var __reglist_base = (__addr -= 8u * 4u);
Memory.Write32(__reglist_base, ctx.R1);
Memory.Write32(__reglist_base + 4u, ctx.R2);
Memory.Write32(__reglist_base + 8u, ctx.R3);
Memory.Write32(__reglist_base + 12u, ctx.R4);
Memory.Write32(__reglist_base + 16u, ctx.R5);
Memory.Write32(__reglist_base + 20u, ctx.R6);
Memory.Write32(__reglist_base + 24u, ctx.R7);
Memory.Write32(__reglist_base + 28u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 8, true);
ctx.R13 = ctx.R13 - 32;
		}
		// MOVS r5, r1
		ctx.R5 = ctx.R1;
		// LDR r1, =0x1000001
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7EEC);
		// The slots of saved r1 and r2 become a two-word record, 0x01000001 then 0, the same pair
		// FUN_020A7EA0 writes; the final POP reloads r1 and r2 from this record, not their entry
		// values.
		ctx.R1 = 16777217u;
		// MOVS r7, sp
		ctx.R7 = ctx.R13;
		// STR r1, [sp, #0x0]
		Memory.Write32(ctx.R13, ctx.R1);
		// MOVS r4, #0x0
		ctx.R4 = 0;
		// LDR r1, [r5, #0x4]
		ctx.R1 = Loads.Word(ctx.R5 + 4u);
		// MOV r2, r7
		ctx.R2 = ctx.R7;
		// ADDS r6, r0, #0x0
		{
		// r6 keeps the destination list and r5 the source list for the rest of the routine.
		uint __th_lhs = ctx.R0;
		uint __th_rhs = ((uint)(0u));
		uint __th_result = __th_lhs + __th_rhs;
		ctx.N = (int)__th_result < 0;
		ctx.Z = __th_result == 0;
		ctx.C = __th_result < __th_lhs;
		ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
		ctx.R6 = __th_result;
		}
		// STR r4, [sp, #0x4]
		Memory.Write32(ctx.R13 + 4u, ctx.R4);
		// BL FUN_020A4678
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4678, true);
		// FUN_020A4678 receives r0 = destination, r1 = source count from r5+4, r2 = address of the
		// stack record.
		ctx.R14 = 0x020A7EC9;
		Recomp.PushActiveCall(0x020A7EC8);
		Funcs.FUN_020A4678(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7EC8)) return;
		L_020A7EC8:
		if (true)
		{
			// ADDS r0, r7, #0x0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EC0, 3, true);
			{
			// FUN_020A414C receives the record address in r0.
			uint __th_lhs = ctx.R7;
			uint __th_rhs = ((uint)(0u));
			uint __th_result = __th_lhs + __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_result < __th_lhs;
			ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
			ctx.R0 = __th_result;
			}
			// BL FUN_020A414C
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
			ctx.R14 = 0x020A7ECF;
			Recomp.PushActiveCall(0x020A7ECE);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7ECE)) return;
		}
		L_020A7ECE:
		if (true)
		{
			// B 0x020A7EE2
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EC0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7EE2, true);
			// The loop test runs first, so a source count of 0 copies nothing and stores 0.
			goto L_020A7EE2;
		}
		L_020A7ED0:
		if (true)
		{
			// LDR r0, [r6, #0x0]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EC0, 4, true);
			Recomp.NoteBlock(ctx, 0x020A7ED0);
			// Events are serviced on every pass, so a long list does not hold them back.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7ED0);
			ctx.R0 = Loads.Word(ctx.R6);
			// LSLS r2, r4, #0x3
			{
			// r4 is the index, 0 on the first pass because it was zeroed before the calls; entries
			// are eight bytes, so index 3 gives offset 24.
			uint __th_lhs = ctx.R4;
			uint __th_rhs = ((uint)(3u));
			uint __th_result = __th_lhs << (int)__th_rhs;
			ctx.R2 = __th_result;
			}
			// ADDS r0, r0, r2
			ctx.R0 = (ctx.R0 + ctx.R2);
			// The skip tests the computed entry address, so it is taken only when base + i*8 is 0.
			ctx.Z = ctx.R0 == 0;
			// BEQ 0x020A7EE0
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7EE0, true);
				goto L_020A7EE0;
			}
			// LDR r1, [r5, #0x0]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EC0, 4, true);
			ctx.R1 = Loads.Word(ctx.R5);
			// ADDS r1, r1, r2
			{
			// The source entry sits at the same offset in the list whose base is the word at r5.
			uint __th_lhs = ctx.R1;
			uint __th_rhs = ctx.R2;
			uint __th_result = __th_lhs + __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_result < __th_lhs;
			ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
			ctx.R1 = __th_result;
			}
			// BL FUN_020A46E4
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
			ctx.R14 = 0x020A7EE1;
			Recomp.PushActiveCall(0x020A7EE0);
			Funcs.FUN_020A46E4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7EE0)) return;
		}
		L_020A7EE0:
		if (true)
		{
			// ADDS r4, r4, #0x1
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EE0, 1, true);
			{
			uint __th_lhs = (uint)ctx.R4;
			uint __th_rhs = ((uint)(1u));
			uint __th_result = __th_lhs + __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_result < __th_lhs;
			ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
			ctx.R4 = __th_result;
			}
		}
		L_020A7EE2:
		uint __sweep_target;
		if (true)
		{
		while (true)
		{
			// LDR r0, [r5, #0x4]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EE0, 3, true);
			// The count is reread every pass, so a callee that changes it moves the loop bound.
			ctx.R0 = Loads.Word(ctx.R5 + 4u);
			// CMP r4, r0
			{
			uint __cmp_lhs = (uint)ctx.R4;
			uint __cmp_rhs = ctx.R0;
			uint __cmp_result = __cmp_lhs - __cmp_rhs;
			ctx.N = (int)__cmp_result < 0;
			ctx.Z = __cmp_result == 0;
			// BCC is an unsigned test: the loop runs while i < count with both treated as
			// unsigned.
			ctx.C = __cmp_lhs >= __cmp_rhs;
			ctx.V = ((int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0);
			}
			// BCC 0x020A7ED0
			if (!ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7ED0, true);
				goto L_020A7ED0;
			}
			// STR r0, [r6, #0x4]
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A7EE0, 2, true);
			// The destination count becomes the source count last read by the loop test.
			Memory.Write32(ctx.R6 + 4u, ctx.R0);
			// POP {r1, r2, r3, r4, r5, r6, r7, pc}
			{
			uint __addr = ctx.R13;
var __reglist_base = __addr;
ctx.R1 = Memory.Read32(__reglist_base);
ctx.R2 = Memory.Read32(__reglist_base + 4u);
ctx.R3 = Memory.Read32(__reglist_base + 8u);
ctx.R4 = Memory.Read32(__reglist_base + 12u);
ctx.R5 = Memory.Read32(__reglist_base + 16u);
ctx.R6 = Memory.Read32(__reglist_base + 20u);
ctx.R7 = Memory.Read32(__reglist_base + 24u);
__sweep_target = Memory.Read32(__reglist_base + 28u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 8, false);
ctx.R13 = ctx.R13 + 32;
Scheduler.Cycles += CPUTiming.JumpCycles(__sweep_target, (__sweep_target & 1) != 0);
if ((__sweep_target & ~(uint)1) != (__procEndBits))
{
	// A popped target equal to a loop label re-enters the loop there; other targets inside this
	// routine throw.
	if ((__sweep_target & ~(uint)1) == 0x020A7ED0)
	{
goto L_020A7ED0;
	}
	if ((__sweep_target & ~(uint)1) == 0x020A7EE0)
	{
goto L_020A7EE0;
	}
	if ((__sweep_target & ~(uint)1) == 0x020A7EE2)
	{
goto L_020A7EE2;
	}
	if ((__sweep_target & ~(uint)1) >= 0x020A7EB2 && (__sweep_target & ~(uint)1) <= 0x020A7EEF)
	{
		throw Recomp.JumpError("FUN_020A7EB0", 0x020A7EEA, __sweep_target);
	}
	uint __sweep_lr = ctx.R14;
	Recomp.IndirectJump(ctx, __sweep_target);
	Recomp.TailJump(ctx, __sweep_lr, __procEndBits);
}
			}
			break;
		}
		}
		ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (((uint)__sweep_target & 1u) << 5), 0xFF);
    }
}
}
