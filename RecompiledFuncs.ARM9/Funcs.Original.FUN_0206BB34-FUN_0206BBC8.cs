using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs { public static partial class Original {

	public static void FUN_0206BB34(RecompContext ctx) {
		// The return address has its Thumb bit cleared so the epilogue can compare it with the
		// popped PC.
		Recomp.NoteEntry(33995572); uint return_addr = ctx.R14 & ~1u;
		// On resume, execution re-enters at the block that follows the call that unwound. Each
		// address here matches one label below.
		if (Recomp.HasPendingResume) {
			if (Recomp.TakePendingResume(33995602)) { goto L045cc0; }
			if (Recomp.TakePendingResume(33995636)) { goto L045cf0; }
			if (Recomp.TakePendingResume(33995654)) { goto L045d5c; }
			if (Recomp.TakePendingResume(33995680)) { goto L045de8; }
			if (Recomp.TakePendingResume(33995698)) { goto L045e28; }
			if (Recomp.TakePendingResume(33995700)) { goto L045e48; }
			if (Recomp.TakePendingResume(33995708)) { goto L045e54; }
			if (Recomp.TakePendingResume(33995714)) { goto L045e58; }
		}
		// Fetch cycles are charged before the block runs. Pending events are handled once Cycles
		// reaches NextEvent.
		Scheduler.Cycles += CPUTiming.FetchCycles(33995552, 6, true); Recomp.NoteBlock(ctx, 33995572); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33995572); }
		// block_0x206bb34
		// push { r3, r4, r14 }
		{
			uint old_sp = ctx.R13;
			uint store_addr = old_sp - 12;
			Memory.Write32(store_addr, ctx.R3);
			Memory.Write32(store_addr + 4, ctx.R4);
			Memory.Write32(store_addr + 8, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(store_addr, 3, true);
			ctx.R13 = old_sp - 12;
		}
		// sub sp, sp, #0xc
		ctx.R13 = ctx.R13 - 12;
		// mov r4, r0
		ctx.R4 = ctx.R0;
		// ldr r0, [ r4, #0x24 ]
		ctx.R0 = Loads.Word(ctx.R4 + 36);
		// cmp r0, #0x0
		{
			// If the word at +0x24 is zero, nothing is refreshed and execution goes straight to
			// the epilogue.
			uint result = ctx.R0;
			uint b = 0;
			uint result2 = result - b;
			ctx.N = (int)result2 < 0;
			ctx.Z = result2 == 0;
			ctx.C = result >= b;
			ctx.V = ((int)((result ^ b) & (result ^ result2))) < 0;
		}
		// beq 0x206bbc2
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995714, true);
			goto L045e58;
		}
		// ldr r1, [ r4, #0x8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995584, 5, true); ctx.R1 = Loads.Word(ctx.R4 + 8);
		// ldr r0, [ r4, #0x3c ]
		ctx.R0 = Loads.Word(ctx.R4 + 60);
		// ldr r2, [ r1, #0x18 ]
		ctx.R2 = Loads.Word(ctx.R1 + 24);
		// cmp r0, r2
		{
			// Only Z is computed because only beq/bne read it. Reversing the operands does not
			// change equality.
			uint result = ctx.R2 - ctx.R0;
			ctx.Z = result == 0;
		}
		// bne 0x206bb52
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995602, true);
			goto L045cc0;
		}
		// ldr r1, [ r1, #0x1c ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995584, 4, true); ctx.R1 = Loads.Word(ctx.R1 + 28);
		// ldr r0, [ r4, #0x40 ]
		ctx.R0 = Loads.Word(ctx.R4 + 64);
		// cmp r0, r1
		{
			uint result = ctx.R1 - ctx.R0;
			ctx.Z = result == 0;
		}
		// beq 0x206bb74
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995636, true);
			goto L045cf0;
		}

		// Cache +0x3c and +0x40 from source +0x18 and +0x1c. The stack copies are shifted left 12,
		// so 3 becomes 0x3000 (12288).
		L045cc0: // loc_0x206bb52
		// str r2, [ r4, #0x3c ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995584, 7, true) + CPUTiming.FetchCycles(33995616, 10, true); Memory.Write32(ctx.R4 + 60, ctx.R2);
		// lsl r0, r2, #0xc
		ctx.R0 = ctx.R2 << 12;
		// str r0, [ sp ]
		Memory.Write32(ctx.R13, ctx.R0);
		// ldr r1, [ r4, #0x8 ]
		ctx.R1 = Loads.Word(ctx.R4 + 8);
		// ldr r0, [ r1, #0x1c ]
		ctx.R0 = Loads.Word(ctx.R1 + 28);
		// str r0, [ r4, #0x40 ]
		Memory.Write32(ctx.R4 + 64, ctx.R0);
		// lsl r0, r0, #0xc
		ctx.R0 = ctx.R0 << 12;
		// str r0, [ sp, #0x4 ]
		Memory.Write32(ctx.R13 + 4, ctx.R0);
		// ldr r0, [ r1, #0x14 ]
		ctx.R0 = Loads.Word(ctx.R1 + 20);
		// mov r1, sp
		ctx.R1 = ctx.R13;
		// str r0, [ r4, #0x44 ]
		Memory.Write32(ctx.R4 + 68, ctx.R0);
		// rsbs r0, r0, #0x0
		{
			uint result = ctx.R0;
			uint b = 0;
			// The third element is negated before the shift, so 2 becomes 0xFFFFE000.
			uint result2 = b - result;
			ctx.V = ((int)((b ^ result) & (b ^ result2))) < 0;
			ctx.R0 = result2;
		}
		// lsls r0, r0, #0xc
		{
			uint result = ctx.R0 << 12;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			// The last bit shifted out by a left shift of 12 is bit 20.
			ctx.C = (ctx.R0 & (1 << 20)) != 0;
			ctx.R0 = result;
		}
		// str r0, [ sp, #0x8 ]
		Memory.Write32(ctx.R13 + 8, ctx.R0);
		// ldr r0, [ r4, #0x24 ]
		ctx.R0 = Loads.Word(ctx.R4 + 36);
		// bl 0x206bb00
		Scheduler.Cycles += CPUTiming.JumpCycles(33995520, true);
		// The Thumb bit is set; the callee returns to loc_0x206bb74.
		ctx.R14 = 0x0206BB75;
		// If an unwind passes through and cannot resume here, return so it keeps propagating to
		// the caller.
		Recomp.PushActiveCall(33995636); Funcs.FUN_0206BB00(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995636)) { return; }

		// If +0x30 equals source +0x20 and +0x2c equals source +0x0c, the callback is skipped.
		L045cf0: // loc_0x206bb74
		// ldr r2, [ r4, #0x8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995616, 5, true); ctx.R2 = Loads.Word(ctx.R4 + 8);
		// ldr r1, [ r4, #0x30 ]
		ctx.R1 = Loads.Word(ctx.R4 + 48);
		// ldr r0, [ r2, #0x20 ]
		ctx.R0 = Loads.Word(ctx.R2 + 32);
		// cmp r1, r0
		{
			uint result = ctx.R1 - ctx.R0;
			ctx.Z = result == 0;
		}
		// bne 0x206bb86
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995654, true);
			goto L045d5c;
		}
		// ldr r1, [ r4, #0x2c ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995616, 1, true) + CPUTiming.FetchCycles(33995648, 3, true); ctx.R1 = Loads.Word(ctx.R4 + 44);
		// ldr r0, [ r2, #0xc ]
		ctx.R0 = Loads.Word(ctx.R2 + 12);
		// cmp r1, r0
		{
			uint result = ctx.R1 - ctx.R0;
			ctx.Z = result == 0;
		}
		// beq 0x206bba0
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995680, true);
			goto L045de8;
		}

		// Both fields are copied before the callback, so the callback sees the new values.
		L045d5c: // loc_0x206bb86
		// ldr r1, [ r2, #0xc ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995648, 7, true); ctx.R1 = Loads.Word(ctx.R2 + 12);
		// ldr r0, [ r4, #0x8 ]
		ctx.R0 = Loads.Word(ctx.R4 + 8);
		// str r1, [ r4, #0x2c ]
		Memory.Write32(ctx.R4 + 44, ctx.R1);
		// ldr r0, [ r0, #0x20 ]
		ctx.R0 = Loads.Word(ctx.R0 + 32);
		// str r0, [ r4, #0x30 ]
		Memory.Write32(ctx.R4 + 48, ctx.R0);
		// cmp r0, #0x0
		{
			uint result = ctx.R0;
			uint b = 0;
			uint result2 = result - b;
			ctx.Z = result2 == 0;
			ctx.V = ((int)((result ^ b) & (result ^ result2))) < 0;
		}
		// beq 0x206bba0
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995680, true);
			goto L045de8;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33995648, 6, true);
		// ldr r0, [ r4, #0x24 ]
		ctx.R0 = Loads.Word(ctx.R4 + 36);
		// lsl r1, r1, #0x18
		ctx.R1 = ctx.R1 << 24;
		// lsrs r1, r1, #0x18
		{
			uint result = ctx.R1 >> 24;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			// For a right shift of 24 the last bit out is bit 23.
			ctx.C = (ctx.R1 & (1 << 23)) != 0;
			ctx.R1 = result;
		}
		// ldr r2, [ r0 ]
		ctx.R2 = Loads.Word(ctx.R0);
		// ldr r2, [ r2, #0x48 ]
		ctx.R2 = Loads.Word(ctx.R2 + 72);
		// blx r2
		ctx.R14 = 0x0206BBA1;
		{
			uint table_addr = ctx.R2;
			// Timing depends on the target's Thumb bit.
			Scheduler.Cycles += CPUTiming.JumpCycles(table_addr, (table_addr & 1) != 0);
			ctx.R14 = 33995681;
			Recomp.LookupFunc(table_addr)(ctx);
		}
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995680)) { return; }

		// If +0x34 already equals source +0x24, the second callback is skipped.
		L045de8: // loc_0x206bba0
		// ldr r0, [ r4, #0x8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 5, true); ctx.R0 = Loads.Word(ctx.R4 + 8);
		// ldr r1, [ r0, #0x24 ]
		ctx.R1 = Loads.Word(ctx.R0 + 36);
		// ldr r0, [ r4, #0x34 ]
		ctx.R0 = Loads.Word(ctx.R4 + 52);
		// cmp r0, r1
		{
			uint value_reg = ctx.R0;
			uint new_sp = ctx.R1;
			uint result = value_reg - new_sp;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = value_reg >= new_sp;
			ctx.V = ((int)((value_reg ^ new_sp) & (value_reg ^ result))) < 0;
		}
		// beq 0x206bbc2
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995714, true);
			goto L045e58;
		}
		// cmp r1, #0x0
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 2, true);
		{
			uint result = ctx.R1;
			uint b = 0;
			uint result2 = result - b;
			ctx.Z = result2 == 0;
			ctx.C = result >= b;
			ctx.V = ((int)((result ^ b) & (result ^ result2))) < 0;
		}
		// beq 0x206bbb2
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995698, true);
			goto L045e28;
		}
		// mov r1, #0x1
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 2, true); uint _r1_e249;
		_r1_e249 = 1;
		// cmp r1, #0x0
		ctx.N = (int)_r1_e249 < 0;
		ctx.Z = _r1_e249 == 0;
		ctx.R1 = _r1_e249;
		// b 0x206bbb4
		Scheduler.Cycles += CPUTiming.JumpCycles(33995700, true);
		goto L045e48;

		L045e28: // loc_0x206bbb2
		// mov r1, #0x0
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 1, true); uint _r1_e252;
		_r1_e252 = 0;
		ctx.N = (int)_r1_e252 < 0;
		ctx.Z = _r1_e252 == 0;
		ctx.R1 = _r1_e252;

		// Slot +0x24 of the same table is called with that 0/1 flag.
		L045e48: // loc_0x206bbb4
		// ldr r0, [ r4, #0x24 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 4, true); ctx.R0 = Loads.Word(ctx.R4 + 36);
		// ldr r2, [ r0 ]
		ctx.R2 = Loads.Word(ctx.R0);
		// ldr r2, [ r2, #0x24 ]
		ctx.R2 = Loads.Word(ctx.R2 + 36);
		// blx r2
		ctx.R14 = 0x0206BBBD;
		{
			uint table_addr = ctx.R2;
			Scheduler.Cycles += CPUTiming.JumpCycles(table_addr, (table_addr & 1) != 0);
			ctx.R14 = 33995709;
			Recomp.LookupFunc(table_addr)(ctx);
		}
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995708)) { return; }

		// +0x34 is written only after the callback returns, so the callback still sees the old
		// cached value there.
		L045e54: // loc_0x206bbbc
		// ldr r0, [ r4, #0x8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995680, 2, true) + CPUTiming.FetchCycles(33995712, 1, true); ctx.R0 = Loads.Word(ctx.R4 + 8);
		// ldr r0, [ r0, #0x24 ]
		ctx.R0 = Loads.Word(ctx.R0 + 36);
		// str r0, [ r4, #0x34 ]
		Memory.Write32(ctx.R4 + 52, ctx.R0);

		// Release the vector area before popping the saved registers.
		L045e58: // loc_0x206bbc2
		// add sp, sp, #0xc
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33995712, 2, true); ctx.R13 = ctx.R13 + 12;
		// pop { r3, r4, pc }
		uint _tmp_e256; _tmp_e256 = ctx.R13;
		ctx.R3 = Memory.Read32(_tmp_e256);
		ctx.R4 = Memory.Read32(_tmp_e256 + 4);
		uint target_pc = Memory.Read32(_tmp_e256 + 8);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_e256, 3, false);
		ctx.R13 = _tmp_e256 + 12;
		Scheduler.Cycles += CPUTiming.JumpCycles(target_pc, (target_pc & 1) != 0);
		// The normal return path. CPSR's T bit (0x20) is taken from bit 0 of the return address.
		if ((target_pc & ~1u) == return_addr) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_pc & 1) << 5), 255); return; }
		// A popped PC that lands on a block start inside this function continues at that label.
		switch (target_pc & ~1u) {
			case 33995602: goto L045cc0;  // FUN_0206BB34
			case 33995636: goto L045cf0;  // FUN_0206BB34
			case 33995654: goto L045d5c;  // FUN_0206BB34
			case 33995680: goto L045de8;  // FUN_0206BB34
			case 33995698: goto L045e28;  // FUN_0206BB34
			case 33995700: goto L045e48;  // FUN_0206BB34
			case 33995708: goto L045e54;  // FUN_0206BB34
			case 33995714: goto L045e58;  // FUN_0206BB34
		}
		// Any other address inside this function is not a block start, so it is treated as an
		// error.
		if ((target_pc & ~1u) >= 33995574 && (target_pc & ~1u) <= 33995716) { throw Recomp.JumpError("FUN_0206BB34", 33995716, target_pc); }
		uint jump_target;
		{
			// Targets outside the function are run as an indirect jump, then control continues as
			// a tail jump to return_addr.
			jump_target = target_pc;
			uint old_r14 = ctx.R14;
			Recomp.IndirectJump(ctx, jump_target);
			Recomp.TailJump(ctx, old_r14, return_addr);
		}
		ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_target & 1) << 5), 255);
		return;
	}

	public static void FUN_0206BBC8(RecompContext ctx) {
		Recomp.NoteEntry(33995720); uint return_addr = ctx.R14 & ~1u;
		if (Recomp.HasPendingResume) {
			if (Recomp.TakePendingResume(33995732)) { goto L0461b0; }
			if (Recomp.TakePendingResume(33995754)) { goto L04620c; }
			if (Recomp.TakePendingResume(33995776)) { goto L046268; }
			if (Recomp.TakePendingResume(33995782)) { goto L0462e8; }
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33995712, 6, true); Recomp.NoteBlock(ctx, 33995720); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33995720); }
		// block_0x206bbc8
		// push { r4, r14 }
		{
			uint old_sp = ctx.R13;
			uint store_addr = old_sp - 8;
			Memory.Write32(store_addr, ctx.R4);
			Memory.Write32(store_addr + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(store_addr, 2, true);
			ctx.R13 = old_sp - 8;
		}
		// mov r4, r0
		ctx.R4 = ctx.R0;
		// adds r0, r0, #0xa8
		{
			uint result = ctx.R0;
			uint b = 168;
			uint result2 = result + b;
			ctx.N = (int)result2 < 0;
			ctx.Z = result2 == 0;
			ctx.C = result2 < result;
			ctx.V = ((int)((result ^ result2) & (b ^ result2))) < 0;
			ctx.R0 = result2;
		}
		// bl 0x206bc34
		Scheduler.Cycles += CPUTiming.JumpCycles(33995828, true);
		ctx.R14 = 0x0206BBD5;
		// ldr r0, [ r0 ]
		ctx.R0 = Loads.Word(ctx.R0);
		Recomp.PushActiveCall(33995732); Funcs.FUN_0206BC34(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995732)) { return; }

		// The result goes to +0xb8. A nonzero result ends the search and skips the remaining
		// attempts.
		L0461b0: // loc_0x206bbd4
		// str r0, [ r4, #0xb8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995712, 5, true); ctx.R1 = ctx.R4 + 184; Memory.Write32(ctx.R1, ctx.R0);
		// cmp r0, #0x0
		{
			uint result = ctx.R0;
			ctx.Z = result == 0;
		}
		// bne 0x206bc06
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995782, true);
			goto L0462e8;
		}
		// add r0, r4, #0xa8
		Scheduler.Cycles += CPUTiming.FetchCycles(33995712, 1, true) + CPUTiming.FetchCycles(33995744, 5, true); ctx.R0 = ctx.R4;
		{
			uint result = ctx.R0;
			uint b = 168;
			uint result2 = result + b;
			ctx.C = result2 < result;
			ctx.V = ((int)((result ^ result2) & (b ^ result2))) < 0;
			ctx.R0 = result2;
		}
		// mov r1, #0x1
		uint _r1_e273;
		_r1_e273 = 1;
		// cmp r1, #0x0
		ctx.N = (int)_r1_e273 < 0;
		ctx.Z = _r1_e273 == 0;
		ctx.R1 = _r1_e273;
		// bl 0x206bc34
		Scheduler.Cycles += CPUTiming.JumpCycles(33995828, true);
		ctx.R14 = 0x0206BBEB;
		// ldr r0, [ r0 ]
		ctx.R0 = Loads.Word(ctx.R0);
		Recomp.PushActiveCall(33995754); Funcs.FUN_0206BC34(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995754)) { return; }

		L04620c: // loc_0x206bbea
		// str r0, [ r4, #0xb8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995744, 5, true); ctx.R1 = ctx.R4 + 184; Memory.Write32(ctx.R1, ctx.R0);
		// cmp r0, #0x0
		{
			uint result = ctx.R0;
			ctx.Z = result == 0;
		}
		// bne 0x206bc06
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33995782, true);
			goto L0462e8;
		}
		// add r0, r4, #0xa8
		Scheduler.Cycles += CPUTiming.FetchCycles(33995744, 6, true); ctx.R0 = ctx.R4;
		{
			uint result = ctx.R0;
			uint b = 168;
			uint result2 = result + b;
			ctx.C = result2 < result;
			ctx.V = ((int)((result ^ result2) & (b ^ result2))) < 0;
			ctx.R0 = result2;
		}
		// mov r1, #0x6
		uint _r1_e303;
		_r1_e303 = 6;
		// cmp r1, #0x0
		ctx.N = (int)_r1_e303 < 0;
		ctx.Z = _r1_e303 == 0;
		ctx.R1 = _r1_e303;
		// bl 0x206bc34
		Scheduler.Cycles += CPUTiming.JumpCycles(33995828, true);
		ctx.R14 = 0x0206BC01;
		// ldr r0, [ r0 ]
		ctx.R0 = Loads.Word(ctx.R0);
		Recomp.PushActiveCall(33995776); Funcs.FUN_0206BC34(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995776)) { return; }

		L046268: // loc_0x206bc00
		// str r0, [ r4, #0xb8 ]
		Scheduler.Cycles += CPUTiming.FetchCycles(33995776, 3, true); ctx.R1 = ctx.R4 + 184; Memory.Write32(ctx.R1, ctx.R0);

		// All paths meet here. The halfwords at +0xb0 through +0xb6 and the word at +0x60 are
		// reset to zero.
		L0462e8: // loc_0x206bc06
		// strh r1, [ r4, #0xb2 ]
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33995776, 13, true) + CPUTiming.FetchCycles(33995808, 9, true); ctx.R0 = ctx.R4;
		// R1 is set to zero explicitly so the stores do not depend on which path arrived here.
		ctx.R1 = 0;
		ctx.R0 = ctx.R0 + 178;
		Memory.Write16(ctx.R0, (ushort)ctx.R1);
		// strh r1, [ r4, #0xb6 ]
		ctx.R0 = ctx.R4;
		ctx.R0 = ctx.R0 + 182;
		Memory.Write16(ctx.R0, (ushort)ctx.R1);
		// strh r1, [ r4, #0xb4 ]
		ctx.R0 = ctx.R4;
		ctx.R0 = ctx.R0 + 180;
		Memory.Write16(ctx.R0, (ushort)ctx.R1);
		// strh r1, [ r4, #0xb0 ]
		ctx.R0 = ctx.R4;
		ctx.R0 = ctx.R0 + 176;
		Memory.Write16(ctx.R0, (ushort)ctx.R1);
		// str r1, [ r4, #0x60 ]
		ctx.R0 = ctx.R4;
		Memory.Write32(ctx.R4 + 96, ctx.R1);
		// ldrh r1, [ r4, #0xc0 ]
		ctx.R0 = ctx.R0 + 192;
		ctx.R1 = Loads.Halfword(ctx.R0);
		// mov r0, #0x1
		ctx.R0 = 1;
		// add r4, r4, #0xc0
		uint _u_r4_e324 = ctx.R4;
		uint _s_r4_e324 = 0xC0;
		uint _addr_r4_e324 = _u_r4_e324 + _s_r4_e324;
		ctx.C = _addr_r4_e324 < _u_r4_e324;
		ctx.V = ((int)((_u_r4_e324 ^ _addr_r4_e324) & (_s_r4_e324 ^ _addr_r4_e324))) < 0;
		ctx.R4 = _addr_r4_e324;
		// bic r1, r1, r0
		uint _t_r1_e324 = ctx.R1 & ~ctx.R0;
		ctx.N = (int)_t_r1_e324 < 0;
		ctx.Z = _t_r1_e324 == 0;
		ctx.R1 = _t_r1_e324;
		// strh r1, [ r4 ]
		Memory.Write16(ctx.R4, (ushort)ctx.R1);
		// pop { r4, pc }
		uint _tmp_e332; _tmp_e332 = ctx.R13;
		ctx.R4 = Memory.Read32(_tmp_e332);
		uint target_pc = Memory.Read32(_tmp_e332 + 4);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_e332, 2, false);
		ctx.R13 = _tmp_e332 + 8;
		Scheduler.Cycles += CPUTiming.JumpCycles(target_pc, (target_pc & 1) != 0);
		if ((target_pc & ~1u) == return_addr) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_pc & 1) << 5), 255); return; }
		switch (target_pc & ~1u) {
			// The only resume target inside this function is the shared reset block.
			case 33995782: goto L0462e8;  // FUN_0206BBC8
		}
		// Any other address within this function's range is not a valid block start.
		if ((target_pc & ~1u) >= 33995722 && (target_pc & ~1u) <= 33995824) { throw Recomp.JumpError("FUN_0206BBC8", 33995824, target_pc); }
		uint jump_target;
		{
			jump_target = target_pc;
			uint old_r14 = ctx.R14;
			Recomp.IndirectJump(ctx, jump_target);
			Recomp.TailJump(ctx, old_r14, return_addr);
		}
		ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_target & 1) << 5), 255);
		return;
	}
}}
