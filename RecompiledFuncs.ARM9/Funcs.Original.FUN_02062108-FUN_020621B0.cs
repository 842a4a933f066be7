/*
 * Three routines that emulate ARM9 Thumb code on a shared RecompContext, changing its registers,
 * condition flags, emulated memory and the scheduler cycle count as each instruction would.
 * FUN_02062108 calls FUN_020621C8 and FUN_0202F410 on the non-zero words held at offset 0x58 of
 * the block at 35242104 and offset 0x44 of the block at 35242232, zeroing each afterwards. It then
 * builds an object through FUN_02026998 and FUN_02062188, and calls FUN_020249A8 until the word at
 * offset 0x54 of the 35242104 block is zero. FUN_02062188 sets that word to 1 and FUN_020621B0
 * sets it to 0. Each call site records a resume address so an unwinding pass can re-enter a method
 * at the block after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Keeps the incoming r0 and r1 for the object fields, saves r4-r6 and lr on the emulated
		/// stack, and returns through the popped return address; r0 on return is whatever the final
		/// indirect call left.
		/// </summary>
		public static void FUN_02062108(RecompContext ctx)
		{
			Recomp.NoteEntry(0x2062108);
			// Caller's return address with the Thumb bit cleared; the epilogue compares the popped
			// return address against it to choose between a plain return and a jump elsewhere.
			var lr = ctx.R14 & ~1U;
			// With a resume pending, control goes straight to the block after the matching call
			// site, so the prologue is not rerun and r13 is not lowered again.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x206211a)) goto BLK_0206211a;
				if (Recomp.TakePendingResume(0x206211e)) goto BLK_0206211e;
				if (Recomp.TakePendingResume(0x02062124)) goto BLK_02062124;
				if (Recomp.TakePendingResume(0x02062130)) goto BLK_02062130;
				if (Recomp.TakePendingResume(0x02062134)) goto BLK_02062134;
				if (Recomp.TakePendingResume(0x0206213c)) goto BLK_0206213c;
				if (Recomp.TakePendingResume(0x02062142)) goto BLK_02062142;
				if (Recomp.TakePendingResume(0x02062154)) goto BLK_02062154;
				if (Recomp.TakePendingResume(0x02062160)) goto BLK_02062160;
				if (Recomp.TakePendingResume(0x02062164)) goto BLK_02062164;
				if (Recomp.TakePendingResume(0x02062168)) goto BLK_02062168;
				if (Recomp.TakePendingResume(0x0206217a)) goto BLK_0206217a;
			}
			// Charges fetch cycles for the entry block, then lets due scheduler events run before
			// any register or memory change.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062100U, 7, true);
			Recomp.NoteBlock(ctx, 0x2062108);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x2062108);
			}
			// Pushes r4, r5, r6 and lr at ascending addresses below r13; with r13 = 0x1000, r4
			// lands at 0xFF0 and lr at 0xFFC. The epilogue reads them back from the same offsets.
			var _t1_13 = ctx.R13;
			var _t0_15 = _t1_13 - 16U;
			Memory.Write32(_t0_15, ctx.R4);
			Memory.Write32(_t0_15 + 4U, ctx.R5);
			Memory.Write32(_t0_15 + 8U, ctx.R6);
			Memory.Write32(_t0_15 + 12U, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0_15, 4, true);
			ctx.R13 = _t1_13 - 16U;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206217CU);
			ctx.R4 = 35242104;
			// r5 and r6 carry the incoming r0 and r1 across the calls below, to be stored in the
			// new object at offsets 0x18 and 0x1c.
			var _t1_16 = ctx.R0;
			ctx.R5 = _t1_16;
			ctx.R0 = Loads.Word(ctx.R4 + 88U); // ldr r0, [r4, #0x58]
			var _t1_17 = ctx.R1;
			ctx.R6 = _t1_17;
			// Compare with zero: a zero subtrahend always sets C and clears V, so only Z decides
			// the branch.
			var _t396 = ctx.R0;
			var _t408 = 0U;
			var _t17_18 = _t396 - _t408;
			ctx.N = (_t17_18 & 0x80000000) != 0;
			ctx.Z = _t17_18 == 0;
			ctx.C = _t396 >= _t408;
			ctx.V = ((_t396 ^ _t408) & (_t396 ^ _t17_18)) >> 31 != 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206211EU, true); // beq 0x0206211e
				goto BLK_0206211e;
			}
			// Non-zero word: it is passed in r0 to FUN_020621C8, and the field is then zeroed.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062100U, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020621C8U, true);
			// Bit 0 of the return address marks a Thumb return, and PushActiveCall/PopActiveCall
			// bracket the call with the call-site address the resume logic uses.
			ctx.R14 = 0x0206211b;
			Recomp.PushActiveCall(0x206211a);
			Funcs.FUN_020621C8(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and this site is not where it should resume, the method
			// returns at once without touching more state.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206211a)) return;
		BLK_0206211a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062100U, 2, true);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 88U, ctx.R0); // str r0, [r4, #0x58]
		BLK_0206211e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062100U, 1, true) + CPUTiming.FetchCycles(0x2062120U, 2, true);
			// movs r0, #1 updates only N and Z, leaving C and V from the earlier compare.
			var _t0_28 = 1U;
			ctx.N = (_t0_28 & 0x80000000) != 0;
			ctx.Z = _t0_28 == 0;
			ctx.R0 = _t0_28;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E4F8U, true);
			ctx.R14 = 0x02062125;
			Recomp.PushActiveCall(0x2062124);
			Funcs.FUN_0205E4F8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062124)) return;
		BLK_02062124:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062120U, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2062180U);
			ctx.R4 = 35242232;
			ctx.R0 = Loads.Word(ctx.R4 + 68U); // ldr r0, [r4, #0x44]
			var _t408_3 = ctx.R0;
			var _t421_4 = 0U;
			var _t408_5 = _t408_3 - _t421_4;
			ctx.N = (_t408_5 & 0x80000000) != 0;
			ctx.Z = _t408_5 == 0;
			ctx.C = _t408_3 >= _t421_4;
			ctx.V = ((_t408_3 ^ _t421_4) & (_t408_3 ^ _t408_5)) >> 31 != 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02062134U, true); // beq 0x02062134
				goto BLK_02062134;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062120U, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410U, true);
			ctx.R14 = 0x02062131;
			Recomp.PushActiveCall(0x2062130);
			Funcs.FUN_0202F410(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062130)) return;
		BLK_02062130:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062120U, 2, true);
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 68U, ctx.R0); // str r0, [r4, #0x44]
		BLK_02062134:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062120U, 4, true);
			// r0 = ~35, which is 0xFFFFFFDC, so N is set and Z clear before FUN_02026998 is
			// called.
			var _t408_16 = 35U;
			var _t408_17 = ~_t408_16;
			ctx.N = (_t408_17 & 0x80000000) != 0;
			ctx.Z = _t408_17 == 0;
			ctx.R0 = _t408_17;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998U, true);
			ctx.R14 = 0x0206213d;
			Recomp.PushActiveCall(0x206213c);
			Funcs.FUN_02026998(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206213c)) return;
		BLK_0206213c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062120U, 2, true) + CPUTiming.FetchCycles(0x2062140U, 1, true);
			// Adding zero copies FUN_02026998's result into r4 and sets N and Z from it; C and V
			// always come out clear.
			var _t421_21 = ctx.R0;
			var _t421_22 = 0U;
			var _t421_23 = _t421_21 + _t421_22;
			ctx.N = (_t421_23 & 0x80000000) != 0;
			ctx.Z = _t421_23 == 0;
			ctx.C = _t421_23 < _t421_21;
			ctx.V = ((_t421_21 ^ _t421_23) & (_t421_22 ^ _t421_23)) >> 31 != 0;
			ctx.R4 = _t421_23;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04U, true);
			ctx.R14 = 0x02062143;
			Recomp.PushActiveCall(0x2062142);
			Funcs.FUN_02026E04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062142)) return;
		BLK_02062142:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062140U, 6, true);
			ctx.R1 = 36U;
			Memory.Write32(ctx.R0, ctx.R1); // str r1, [r0]
			ctx.R1 = 1U;
			Memory.Write32(ctx.R0 + 4U, ctx.R1); // str r1, [r0, #4]
			var _t795 = ctx.R4;
			ctx.Z = _t795 == 0;
			// A zero r4 skips construction and the field writes and goes straight to the wait
			// loop.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02062160U, true); // beq 0x02062160
				goto BLK_02062160;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062140U, 3, true);
			// Non-zero r4 goes to FUN_02062188 as r0; it comes back in r0 after that method stores
			// its own first word, which is then overwritten here with 34602656.
			var _t354 = ctx.R4;
			var _t366 = 0U;
			var _t354_1 = _t354 + _t366;
			ctx.N = (_t354_1 & 0x80000000) != 0;
			ctx.Z = _t354_1 == 0;
			ctx.C = _t354_1 < _t354;
			ctx.V = ((_t354 ^ _t354_1) & (_t366 ^ _t354_1)) >> 31 != 0;
			ctx.R0 = _t354_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02062188U, true);
			ctx.R14 = 0x02062155;
			Recomp.PushActiveCall(0x2062154);
			Funcs.FUN_02062188(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062154)) return;
		BLK_02062154:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062140U, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2062184U);
			// Fills the object: 0 at offset 0x20, the low 16 bits of the first argument at 0x18
			// (0x12345 stores 0x2345), and the second argument at 0x1c.
			ctx.R0 = 34602656;
			Memory.Write32(ctx.R4, ctx.R0); // str r0, [r4]
			ctx.R0 = 0;
			Memory.Write32(ctx.R4 + 32U, ctx.R0); // str r0, [r4, #0x20]
			Memory.Write16(ctx.R4 + 24U, (ushort)ctx.R5); // strh r5, [r4, #0x18]
			Memory.Write32(ctx.R4 + 28U, ctx.R6); // str r6, [r4, #0x1c]
		// r4 is reloaded because it still held the object pointer; the loop tests offset 0x54 of
		// the 35242104 block, which FUN_02062188 has just set to 1 when construction ran.
		BLK_02062160:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062160U, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206217CU);
			ctx.R4 = 35242104;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02062168U, true);
			goto BLK_02062168;
		BLK_02062164:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062160U, 2, true);
			Recomp.NoteBlock(ctx, 0x2062164);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x2062164);
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8U, true);
			ctx.R14 = 0x02062169;
			Recomp.PushActiveCall(0x2062168);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062168)) return;
		BLK_02062168:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062160U, 3, true);
			// Loops back while the word is non-zero; there is no iteration limit, so the loop ends
			// only when that word reads zero.
			ctx.R0 = Loads.Word(ctx.R4 + 84U); // ldr r0, [r4, #0x54]
			var _t416_51 = ctx.R0;
			var _t416_52 = 0U;
			var _t416_53 = _t416_51 - _t416_52;
			ctx.N = (_t416_53 & 0x80000000) != 0;
			ctx.Z = _t416_53 == 0;
			ctx.C = _t416_51 >= _t416_52;
			ctx.V = ((_t416_51 ^ _t416_52) & (_t416_51 ^ _t416_53)) >> 31 != 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02062164U, true);
				goto BLK_02062164;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062160U, 6, true);
			// Calls the function whose address is at offset 0x14 of the table pointed to by the
			// first word of the object held at offset 0x58, with that object in r0 and 1 in r1.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206217CU);
			ctx.R0 = 35242104;
			var _t0_115 = 1U;
			ctx.N = (_t0_115 & 0x80000000) != 0;
			ctx.Z = _t0_115 == 0;
			ctx.R1 = _t0_115;
			ctx.R0 = Loads.Word(ctx.R0 + 88U); // ldr r0, [r0, #0x58]
			ctx.R2 = Loads.Word(ctx.R0); // ldr r2, [r0]
			ctx.R2 = Loads.Word(ctx.R2 + 20U); // ldr r2, [r2, #0x14]
			var _t0_119 = ctx.R2;
			ctx.R14 = 0x0206217b;
			// Bit 0 of the target picks Thumb or ARM timing, and LookupFunc maps the raw address
			// to a method.
			Scheduler.Cycles += CPUTiming.JumpCycles(_t0_119, (_t0_119 & 1U) != 0);
			ctx.R14 = 0x0206217b;
			Recomp.LookupFunc(_t0_119)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206217a)) return;
		BLK_0206217a:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2062160U, 1, true);
			var _t1_143 = ctx.R13;
			ctx.R4 = Memory.Read32(_t1_143);
			ctx.R5 = Memory.Read32(_t1_143 + 4U);
			ctx.R6 = Memory.Read32(_t1_143 + 8U);
			var _t1_144 = Memory.Read32(_t1_143 + 12U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1_143, 4, false);
			ctx.R13 = _t1_143 + 16U;
			Scheduler.Cycles += CPUTiming.JumpCycles(_t1_144, (_t1_144 & 1U) != 0);
			// A return address other than the caller's lr is treated as a jump: known block starts
			// in this method resume there, other addresses inside this method raise JumpError, and
			// anything outside goes through IndirectJump then TailJump.
			if ((_t1_144 & ~1U) != lr)
			{
				switch (_t1_144 & ~1U)
				{
					case 0x206211EU: goto BLK_0206211e;
					case 0x2062134U: goto BLK_02062134;
					case 0x2062160U: goto BLK_02062160;
					case 0x2062164U: goto BLK_02062164;
					case 0x2062168U: goto BLK_02062168;
					case 0x206217AU: goto BLK_0206217a;
				}
				// The unsigned subtraction tests 0x206210A through 0x2062187 in one compare; an
				// address below the start wraps to a huge value and fails, while 0x2062150 gives
				// 70 and throws.
				if ((_t1_144 & ~1U) - 0x206210AU < 126U) throw Recomp.JumpError("FUN_02062108", 0x206217a, _t1_144);
				var _t1_145 = ctx.R14;
				Recomp.IndirectJump(ctx, _t1_144);
				Recomp.TailJump(ctx, _t1_145, lr);
			}
			// Replaces only CPSR bit 5 (the Thumb bit) with bit 0 of the return address and keeps
			// every other bit.
			ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_t1_144 & 1U) << 5, 255);
		}

		/// <summary>
		/// Keeps r0 in r4, calls FUN_02025094, writes 34602696 to the object's first word, sets
		/// offset 0x54 of the 35242104 block to 1, calls FUN_020247D8 with r0 = the object and r1 =
		/// r2 = 0, and returns the same pointer in r0.
		/// </summary>
		public static void FUN_02062188(RecompContext ctx)
		{
			Recomp.NoteEntry(0x2062188);
			var lr = ctx.R14 & ~1U;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x2062190)) goto BLK_02062190;
				if (Recomp.TakePendingResume(0x20621A4)) goto BLK_020621a4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062180U, 4, true);
			Recomp.NoteBlock(ctx, 0x2062188);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x2062188);
			}
			var _t1_13 = ctx.R13;
			var _t0_15 = _t1_13 - 8U;
			Memory.Write32(_t0_15, ctx.R4);
			Memory.Write32(_t0_15 + 4U, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0_15, 2, true);
			ctx.R13 = _t1_13 - 8U;
			// Copies r0 into r4 so the pointer survives FUN_02025094; flags follow the copied
			// value.
			var _t62 = ctx.R0;
			var _t74 = 0U;
			var _t62_1 = _t62 + _t74;
			ctx.N = (_t62_1 & 0x80000000) != 0;
			ctx.Z = _t62_1 == 0;
			ctx.C = _t62_1 < _t62;
			ctx.V = ((_t62 ^ _t62_1) & (_t74 ^ _t62_1)) >> 31 != 0;
			ctx.R4 = _t62_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094U, true);
			ctx.R14 = 0x02062191;
			Recomp.PushActiveCall(0x2062190);
			Funcs.FUN_02025094(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2062190)) return;
		BLK_02062190:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2062180U, 8, true) + CPUTiming.FetchCycles(0x20621A0U, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20621A8U);
			ctx.R0 = 34602696;
			ctx.R1 = 1U;
			Memory.Write32(ctx.R4, ctx.R0); // str r0, [r4]
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20621ACU);
			ctx.R0 = 35242104;
			ctx.R2 = 0U;
			Memory.Write32(ctx.R0 + 84U, ctx.R1); // str r1, [r0, #0x54]
			// Only C and V come from adds r0, r4, #0 here, because the following movs r1, #0
			// overwrites N and Z, leaving Z set and N clear.
			var _t183 = ctx.R4;
			var _t195 = 0U;
			var _t183_1 = _t183 + _t195;
			ctx.C = _t183_1 < _t183;
			ctx.V = ((_t183 ^ _t183_1) & (_t195 ^ _t183_1)) >> 31 != 0;
			ctx.R0 = _t183_1;
			var _t0_52 = 0U;
			ctx.N = (_t0_52 & 0x80000000) != 0;
			ctx.Z = _t0_52 == 0;
			ctx.R1 = _t0_52;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8U, true);
			ctx.R14 = 0x020621a5;
			Recomp.PushActiveCall(0x20621A4);
			Funcs.FUN_020247D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20621a4)) return;
		BLK_020621a4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20621A0U, 2, true);
			// r0 is set from r4 before r4 is restored from the frame, so the caller gets the
			// pointer back.
			var _t1_60 = ctx.R4;
			var _t1_61 = 0U;
			var _t1_62 = _t1_60 + _t1_61;
			ctx.N = (_t1_62 & 0x80000000) != 0;
			ctx.Z = _t1_62 == 0;
			ctx.C = _t1_62 < _t1_60;
			ctx.V = ((_t1_60 ^ _t1_62) & (_t1_61 ^ _t1_62)) >> 31 != 0;
			ctx.R0 = _t1_62;
			var _t1_140 = ctx.R13;
			ctx.R4 = Memory.Read32(_t1_140);
			var _t1_141 = Memory.Read32(_t1_140 + 4U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1_140, 2, false);
			ctx.R13 = _t1_140 + 8U;
			Scheduler.Cycles += CPUTiming.JumpCycles(_t1_141, (_t1_141 & 1U) != 0);
			if ((_t1_141 & ~1U) != lr)
			{
				// Tests 0x206218A through 0x20621AF, the addresses inside this method, with one
				// unsigned compare.
				if ((_t1_141 & ~1U) - 0x206218AU < 38U) throw Recomp.JumpError("FUN_02062188", 0x20621a6, _t1_141);
				var _t1_142 = ctx.R14;
				Recomp.IndirectJump(ctx, _t1_141);
				Recomp.TailJump(ctx, _t1_142, lr);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_t1_141 & 1U) << 5, 255);
		}

		/// <summary>
		/// Zeroes offset 0x54 of the 35242104 block, which ends the wait loop in FUN_02062108, then
		/// calls FUN_020250AC with the incoming r0 and returns that same r0.
		/// </summary>
		public static void FUN_020621B0(RecompContext ctx)
		{
			Recomp.NoteEntry(0x20621b0);
			var lr = ctx.R14 & ~1U;
			// With a single call site, a pending resume at 0x20621BE skips the prologue and the
			// call together and falls straight into the epilogue.
			if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x20621be)))
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20621A0U, 7, true);
				Recomp.NoteBlock(ctx, 0x20621b0);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 0x20621b0);
				}
				var _t1_11 = ctx.R13;
				var _t0_13 = _t1_11 - 8U;
				Memory.Write32(_t0_13, ctx.R4);
				Memory.Write32(_t0_13 + 4U, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0_13, 2, true);
				ctx.R13 = _t1_11 - 8U;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20621C4U);
				ctx.R1 = 35242104;
				var _t1_14 = 0U;
				var _t15 = ctx.R0;
				var _t11_15 = _t15 + _t1_14;
				ctx.R2 = _t1_14;
				ctx.N = (_t11_15 & 0x80000000) != 0;
				ctx.Z = _t11_15 == 0;
				ctx.C = _t11_15 < _t15;
				ctx.V = ((_t15 ^ _t11_15) & (_t1_14 ^ _t11_15)) >> 31 != 0;
				// r4 keeps r0 across FUN_020250AC; the zero store to offset 0x54 comes before that
				// call.
				ctx.R4 = _t11_15; // mov r4, r0
				Memory.Write32(ctx.R1 + 84U, ctx.R2); // str r2, [r1, #0x54]
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACU, true);
				ctx.R14 = 0x020621bf;
				Recomp.PushActiveCall(0x20621BE);
				Funcs.FUN_020250AC(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20621BE)) return;
			}
			// r0 is restored from r4 before the frame pop, so the caller gets its own argument
			// back.
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20621A0U, 1, true) + CPUTiming.FetchCycles(0x20621C0U, 1, true);
			var _t1_37 = ctx.R4;
			var _t1_38 = 0U;
			var _t1_39 = _t1_37 + _t1_38;
			ctx.N = (_t1_39 & 0x80000000) != 0;
			ctx.Z = _t1_39 == 0;
			ctx.C = _t1_39 < _t1_37;
			ctx.V = ((_t1_37 ^ _t1_39) & (_t1_38 ^ _t1_39)) >> 31 != 0;
			ctx.R0 = _t1_39;
			var _t1_139 = ctx.R13;
			ctx.R4 = Memory.Read32(_t1_139);
			var _t1_140 = Memory.Read32(_t1_139 + 4U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1_139, 2, false);
			ctx.R13 = _t1_139 + 8U;
			Scheduler.Cycles += CPUTiming.JumpCycles(_t1_140, (_t1_140 & 1U) != 0);
			if ((_t1_140 & ~1U) != lr)
			{
				// Tests 0x20621B2 through 0x20621C7, the addresses inside this method, with one
				// unsigned compare.
				if ((_t1_140 & ~1U) - 0x20621B2U < 22U) throw Recomp.JumpError("FUN_020621B0", 0x20621c0, _t1_140);
				var _t1_141 = ctx.R14;
				Recomp.IndirectJump(ctx, _t1_140);
				Recomp.TailJump(ctx, _t1_141, lr);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_t1_140 & 1U) << 5, 255);
		}
	}
}
