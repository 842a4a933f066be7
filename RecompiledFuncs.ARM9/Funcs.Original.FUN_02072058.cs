namespace RecompiledFuncs.ARM9
{
	using System;
	using LibRecomp;
	using LibRecomp.ARM9;
	using NTRModern.ARM9;
	
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Scans a grid of 12 rows by 6 columns of 20-byte cells, which starts at R0+0x58 with
			/// a 120-byte row stride, for the first cell that FUN_02072000 accepts. R1 is a table
			/// of 32-bit cell addresses. When R2 is nonzero the scan starts at row 0, column 0;
			/// when R2 is zero it starts one before the row and column saved in bytes 0x49 and
			/// 0x4a. For example, cell (2,3) sits at R0 + 0x58 + 240 + 60 = R0 + 388.
			/// </summary>
			public static void FUN_02072058(RecompContext ctx) {
				Recomp.NoteEntry(34021464U);
				
				// Thumb return addresses carry bit 0; clearing it lets the epilogue compare the
				// popped address with the caller's.
				uint target_pc = (uint)(ctx.R14 & 4294967294U);
				
				// Each listed address resumes at its label; a pending resume for any other address
				// falls through to a fresh start.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34021490U)) {
						goto L0;
					}
					
					if (Recomp.TakePendingResume(34021506U)) {
						goto L1;
					}
					
					if (Recomp.TakePendingResume(34021526U)) {
						goto L2;
					}
					
					if (Recomp.TakePendingResume(34021566U)) {
						goto L3;
					}
					
					if (Recomp.TakePendingResume(34021584U)) {
						goto L4;
					}
					
					if (Recomp.TakePendingResume(34021638U)) {
						goto L5;
					}
					
					if (Recomp.TakePendingResume(34021642U)) {
						goto L6;
					}
					
					if (Recomp.TakePendingResume(34021650U)) {
						goto L7;
					}
					
					if (Recomp.TakePendingResume(34021656U)) {
						goto L8;
					}
					
					if (Recomp.TakePendingResume(34021666U)) {
						goto L9;
					}
					
					if (Recomp.TakePendingResume(34021678U)) {
						goto L10;
					}
					
					if (Recomp.TakePendingResume(34021688U)) {
						goto L11;
					}
					
					if (Recomp.TakePendingResume(34021700U)) {
						goto L12;
					}
					
					if (Recomp.TakePendingResume(34021732U)) {
						goto L13;
					}
					
					if (Recomp.TakePendingResume(34021750U)) {
						goto L14;
					}
					
					if (Recomp.TakePendingResume(34021778U)) {
						goto L15;
					}
					
					if (Recomp.TakePendingResume(34021806U)) {
						goto L16;
					}
					
					if (Recomp.TakePendingResume(34021840U)) {
						goto L17;
					}
					
					if (Recomp.TakePendingResume(34021882U)) {
						goto L18;
					}
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040U, 4,  true) + CPUTiming.FetchCycles(0x02072060U, 6,  true);
				// The block is recorded and pending events run before any register is saved. The
				// same check repeats at the head of each scan loop, so a scan of up to 72 cells
				// can be interrupted between iterations.
				Recomp.NoteBlock(ctx, 0x02072058U);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 0x02072058U);
				}
				
				 // stmdb r13!, {r4, r5, r6, r7, r14}
				 {
					// Saves R4 to R7 and the return address in 20 bytes. The 36 bytes reserved
					// next hold the locals: +0 column×20, +4 R5+row×120, +8 row, +0xC the row's
					// first cell, +0x10 that address plus 4, +0x14 column, +0x18 keep-searching
					// flag, +0x1C starting column, +0x20 R5+0x4C.
					uint stack = ctx.R13 - 0x00000014U;
					Memory.Write32(stack, ctx.R4);
					Memory.Write32(stack + 0x00000004U, ctx.R5);
					Memory.Write32(stack + 0x00000008U, ctx.R6);
					Memory.Write32(stack + 0x0000000CU, ctx.R7);
					Memory.Write32(stack + 0x00000010U, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 5, true);
					ctx.R13 = stack;
				}
				
				ctx.R13 = ctx.R13 - (uint)(36U);
				 // mov r5, r0
				{
					uint value = ctx.R0;
					ctx.R5 = value;
				}
				
				 // mov r0, #1
				{
					// The flag at sp+0x18 starts at 1 on both paths. It is cleared only when a
					// cell is found, and both loop tests stop when it is zero.
					uint value = (uint)(1U);
					ctx.R0 = value;
				}
				
				 // mov r7, r1
				{
					uint value = ctx.R1;
					ctx.R7 = value;
				}
				
				 // mov r4, #0x0
				ctx.R4 = (uint)(0U);
				
				 // mov r6, #0x0
				ctx.R6 = (uint)(0U);
				
				 // str r0, [r13, #+0x18]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)24U), ctx.R0);
				
				 // cmp r2, #0x0
				{
					// A nonzero R2 starts from row 0, column 0; a zero R2 resumes from the saved
					// position.
					uint value = ctx.R2;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x02072072"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072072U,  true);
					goto L0;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072060U, 3,  true);
				 // str r4, [r13, #+0x1c]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)28U), ctx.R4);
				
				 // str r4, [r13, #+0x8]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)8U), ctx.R4);
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072138U,  true);
				goto L11;
				
				L0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072060U, 7,  true);
				 // mov r0, #0x49
				ctx.R0 = (uint)(73U);
				
				 // ldrsb r0, [r5, r0]
				ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
				
				 // sub r0, r0, #1
				ctx.R0 = ctx.R0 - (uint)(1U);
				// The shift left by 24 and arithmetic shift right by 24 keep the value as a signed
				// byte. A saved row of 0 becomes -1 and is clamped to 0 below; a saved row of 5
				// becomes 4, so the scan restarts one row early.
				ctx.R0 = ctx.R0 << 24;
				
				{
					uint value = (uint)((int)(ctx.R0) >> 24);
					ctx.N = (int)(value) < 0;
					ctx.R0 = value;
				}
				
				 // str r0, [r13, #+0x8]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)8U), ctx.R0);
				
				 // bge "associated @ 0x02072082"
				if (!ctx.N) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072082U,  true);
					goto L1;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072080U, 1,  true);
				 // str r4, [r13, #+0x8]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)8U), ctx.R4);
				
				L1:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072080U, 7,  true);
				 // mov r0, #0x4a
				ctx.R0 = (uint)(74U);
				
				 // ldrsb r0, [r5, r0]
				ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
				
				 // sub r0, r0, #1
				ctx.R0 = ctx.R0 - (uint)(1U);
				// The column gets the same treatment: a saved 0 starts at column 0, and any other
				// value starts one column before.
				ctx.R0 = ctx.R0 << 24;
				
				{
					uint value = (uint)((int)(ctx.R0) >> 24);
					ctx.N = (int)(value) < 0;
					ctx.R0 = value;
				}
				
				 // str r0, [r13, #+0x1c]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)28U), ctx.R0);
				
				 // bge "associated @ 0x02072138"
				if (!ctx.N) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072138U,  true);
					goto L11;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072080U, 3,  true);
				 // mov r0, #0x0
				ctx.R0 = (uint)(0U);
				
				 // str r0, [r13, #+0x1c]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)28U), ctx.R0);
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072138U,  true);
				goto L11;
				
				L2:;
				// This is the outer loop body, one row per pass. Every row's column counter is
				// loaded from the starting column at sp+0x1C.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072080U, 5,  true) + CPUTiming.FetchCycles(0x020720A0U, 15,  true);
				Recomp.NoteBlock(ctx, 0x02072096U);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 0x02072096U);
				}
				
				 // ldr r0, [r13, #+0x1c]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)28U));
				
				 // str r0, [r13, #+0x14]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)20U), ctx.R0);
				
				 // ldr r1, [r13, #+0x8]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)8U));
				
				 // mov r0, #0x78
				ctx.R0 = (uint)(120U);
				
				{
					// 120 is 6 cells of 20 bytes, so row 3 starts 360 bytes in.
					uint res = ctx.R1 * ctx.R0;
					
					ctx.R0 = res;
				}
				
				 // mov r1, r5
				{
					uint value = ctx.R5;
					ctx.R1 = value;
				}
				
				 // add r1, r1, #0x5c
				{
					uint value = (uint)((uint)((int)(92U) << 0));
					uint op1 = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // add r1, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // str r1, [r13, #+0x10]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)16U), ctx.R1);
				
				 // mov r1, r5
				{
					uint value = ctx.R5;
					ctx.R1 = value;
				}
				
				 // add r1, r1, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // add r1, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // add r0, r5, r0
				{
					uint op1 = ctx.R5;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // str r0, [r13, #+0x4]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)4U), ctx.R0);
				
				 // mov r0, r5
				{
					uint value = ctx.R5;
					ctx.R0 = value;
				}
				
				 // str r0, [r13, #+0x20]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)32U), ctx.R0);
				
				 // add r0, r0, #0x4c
				{
					uint value = (uint)((uint)((int)(76U) << 0));
					uint op1 = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // str r1, [r13, #+0xc]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)12U), ctx.R1);
				
				 // str r0, [r13, #+0x20]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)32U), ctx.R0);
				
				// Enters at the loop test, so the body runs only while the flag is set and the
				// column is below 6.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072122U,  true);
				goto L9;
				
				L3:;
				// This is the inner loop body, one cell per pass. FUN_02072000 gets the cell
				// address plus 4 in R0 and R5+0x4C in R1; a nonzero result ends the search at this
				// cell.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020720A0U, 1,  true) + CPUTiming.FetchCycles(0x020720C0U, 8,  true);
				Recomp.NoteBlock(ctx, 0x020720BEU);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 0x020720BEU);
				}
				
				 // ldr r1, [r13, #+0x14]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)20U));
				
				 // mov r0, #0x14
				ctx.R0 = (uint)(20U);
				
				{
					uint res = ctx.R1 * ctx.R0;
					
					ctx.R0 = res;
				}
				
				 // ldr r1, [r13, #+0x10]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)16U));
				
				 // str r0, [r13, #+0x0]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)0U), ctx.R0);
				
				 // add r0, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.C = res < op1;
					ctx.V = (int)((op1 ^ res) & (value ^ res)) < 0;
					ctx.R0 = res;
				}
				
				 // ldr r1, [r13, #+0x20]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)32U));
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072000U,  true);
				 // bl "associated @ 0x02072000"
				ctx.R14 = 0x020720D1U;
				Recomp.PushActiveCall(0x020720D0U);
				Funcs.FUN_02072000(ctx);
				Recomp.PopActiveCall();
				// If an unwind is in progress and does not resume at this call site, the method
				// returns at once, leaving the saved registers on the emulated stack.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020720D0U)) {
					return;
				}
				
				L4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020720C0U, 2,  true);
				 // cmp r0, #0x0
				{
					uint value = ctx.R0;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x02072118"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072118U,  true);
					goto L8;
				}
				
				// Found: row and column go back into bytes 0x49 and 0x4a before anything else. The
				// neighbour steps below read them from there, because by the time they run the
				// loop counters on the stack have already been moved one past the hit.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020720C0U, 6,  true) + CPUTiming.FetchCycles(0x020720E0U, 16,  true) + CPUTiming.FetchCycles(0x02072100U, 1,  true);
				 // ldr r1, [r13, #+0xc]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)12U));
				
				 // ldr r0, [r13, #+0x0]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)0U));
				
				 // mov r2, r5
				{
					uint value = ctx.R5;
					ctx.R2 = value;
				}
				
				 // add r0, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // ldr r1, [r13, #+0x8]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)8U));
				
				 // add r2, r2, #0x49
				{
					uint value = (uint)((uint)((int)(73U) << 0));
					uint op1 = ctx.R2;
					uint res = op1 + value;
					
					ctx.R2 = res;
				}
				
				 // strb r1, [r2, #+0x0]
				Memory.Write8(ctx.R2, (byte)ctx.R1);
				
				 // mov r2, r5
				{
					uint value = ctx.R5;
					ctx.R2 = value;
				}
				
				 // ldr r1, [r13, #+0x14]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)20U));
				
				 // add r2, r2, #0x4a
				{
					uint value = (uint)((uint)((int)(74U) << 0));
					uint op1 = ctx.R2;
					uint res = op1 + value;
					
					ctx.R2 = res;
				}
				
				 // strb r1, [r2, #+0x0]
				Memory.Write8(ctx.R2, (byte)ctx.R1);
				
				 // ldr r2, [r13, #+0x4]
				ctx.R2 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)4U));
				
				 // ldr r1, [r13, #+0x0]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)0U));
				
				 // add r1, r2, r1
				{
					// The cell's first halfword times 4 is the byte offset in the R7 table that
					// receives the cell's address; a halfword of 5 writes at R7+20.
					uint op1 = ctx.R2;
					uint value = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // add r1, r1, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // ldrh r1, [r1, #+0x0]
				ctx.R1 = Loads.Halfword(ctx.R1);
				
				 // mov r1, r1, lsl #0x2
				ctx.R1 = (uint)(ctx.R1 << 2);
				
				 // str r0, [r7, r1]
				Memory.Write32(ctx.R7 + ctx.R1, ctx.R0);
				
				 // ldr r2, [r5, #+0x4c]
				ctx.R2 = Loads.Word((uint)((ulong)ctx.R5 + (ulong)76U));
				
				 // ldr r1, [r0, #+0x4]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R0 + (ulong)4U));
				
				 // sub r1, r2, r1
				ctx.R1 = ctx.R2 - ctx.R1;
				
				 // cmp r1, #0x0
				{
					// The direction is +1 when the signed word at R5+0x4C exceeds the cell's word
					// at +4, and -1 otherwise, including on a tie.
					uint op1 = ctx.R1;
					uint op2 = (uint)(0U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // ble "associated @ 0x02072106"
				if (ctx.Z || ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072106U,  true);
					goto L5;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072100U, 2,  true);
				 // mov r4, #0x1
				ctx.R4 = (uint)(1U);
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207210AU,  true);
				goto L6;
				
				L5:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072100U, 2,  true);
				 // mov r4, #0x0
				ctx.R4 = (uint)(0U);
				
				 // mvn r4, r4
				ctx.R4 = ~ctx.R4;
				
				L6:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072100U, 4,  true);
				 // ldr r1, [r13, #+0x20]
				ctx.R1 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)32U));
				
				 // add r0, r0, #0x4
				{
					// FUN_0207202C gets the cell address plus 4 and R5+0x4C, and its result in R6
					// selects the neighbours written later.
					uint value = (uint)((uint)((int)(4U) << 0));
					uint op1 = ctx.R0;
					uint res = op1 + value;
					
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.C = res < op1;
					ctx.V = (int)((op1 ^ res) & (value ^ res)) < 0;
					ctx.R0 = res;
				}
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207202CU,  true);
				 // bl "associated @ 0x0207202c"
				ctx.R14 = 0x02072113U;
				Recomp.PushActiveCall(0x02072112U);
				Funcs.FUN_0207202C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072112U)) {
					return;
				}
				
				L7:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072100U, 3,  true);
				 // mov r6, r0
				{
					// Clearing the flag ends both loops, but the column and row counters are each
					// still advanced once on the way out.
					uint value = ctx.R0;
					ctx.R6 = value;
				}
				
				 // mov r0, #0x0
				ctx.R0 = (uint)(0U);
				
				 // str r0, [r13, #+0x18]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)24U), ctx.R0);
				
				L8:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072100U, 4,  true) + CPUTiming.FetchCycles(0x02072120U, 1,  true);
				 // ldr r0, [r13, #+0x14]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)20U));
				
				 // add r0, r0, #0x1
				{
					// The column advances as a signed byte.
					uint value = (uint)(1U);
					uint op1 = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // mov r0, r0, lsl #0x18
				ctx.R0 = (uint)(ctx.R0 << 24);
				
				 // mov r0, r0, asr #0x18
				{
					uint value = (uint)((int)(ctx.R0) >> 24);
					ctx.R0 = value;
				}
				
				 // str r0, [r13, #+0x14]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)20U), ctx.R0);
				
				L9:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072120U, 3,  true);
				 // ldr r0, [r13, #+0x18]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)24U));
				
				 // cmp r0, #0x0
				{
					uint value = ctx.R0;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x0207212E"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0207212EU,  true);
					goto L10;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072120U, 3,  true);
				 // ldr r0, [r13, #+0x14]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)20U));
				
				 // cmp r0, #0x6
				{
					// The signed compare keeps the inner loop running while column < 6.
					uint op1 = ctx.R0;
					uint op2 = (uint)(6U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // blt "associated @ 0x020720BE"
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020720BEU,  true);
					goto L3;
				}
				
				L10:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072120U, 5,  true);
				 // ldr r0, [r13, #+0x8]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)8U));
				
				 // add r0, r0, #0x1
				{
					uint value = (uint)(1U);
					uint op1 = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // mov r0, r0, lsl #0x18
				ctx.R0 = (uint)(ctx.R0 << 24);
				
				 // mov r0, r0, asr #0x18
				{
					uint value = (uint)((int)(ctx.R0) >> 24);
					ctx.R0 = value;
				}
				
				 // str r0, [r13, #+0x8]
				Memory.Write32((uint)((ulong)ctx.R13 + (ulong)8U), ctx.R0);
				
				L11:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072120U, 3,  true);
				 // ldr r0, [r13, #+0x18]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)24U));
				
				 // cmp r0, #0x0
				{
					uint value = ctx.R0;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x02072144"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072144U,  true);
					goto L12;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072120U, 1,  true) + CPUTiming.FetchCycles(0x02072140U, 2,  true);
				 // ldr r0, [r13, #+0x8]
				ctx.R0 = Loads.Word((uint)((ulong)ctx.R13 + (ulong)8U));
				
				 // cmp r0, #0xc
				{
					// The signed compare keeps the outer loop running while row < 12.
					uint op1 = ctx.R0;
					uint op2 = (uint)(12U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // blt "associated @ 0x02072096"
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072096U,  true);
					goto L2;
				}
				
				L12:;
				// This step handles the adjacent row: R4 becomes found row + direction and must
				// lie in 0 to 11.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072140U, 2,  true);
				 // cmp r4, #0x0
				{
					uint value = ctx.R4;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x020721D0"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072140U, 4,  true);
				 // mov r0, #0x49
				ctx.R0 = (uint)(73U);
				
				 // ldrsb r1, [r5, r0]
				ctx.R1 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
				
				 // adds r4, r4, r1
				{
					uint op1 = ctx.R4;
					uint value = ctx.R1;
					uint res = op1 + value;
					
					ctx.N = (int)(res) < 0;
					ctx.R4 = res;
				}
				
				 // bmi "associated @ 0x020721D0"
				if (ctx.N) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072140U, 2,  true);
				 // cmp r4, #0xc
				{
					uint op1 = ctx.R4;
					uint op2 = (uint)(12U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // bge "associated @ 0x020721D0"
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072140U, 5,  true);
				 // mov r0, #0x4a
				ctx.R0 = (uint)(74U);
				
				 // ldrsb r2, [r5, r0]
				ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
				
				 // mov r0, #0x1
				ctx.R0 = (uint)(1U);
				
				 // tst r0, r1
				{
					// The parity of the found row decides the column base in the adjacent row. An
					// even row moves it one to the left, so row 4 column 3 gives 2; an odd row
					// keeps 3.
					uint res = ctx.R0 & ctx.R1;
					ctx.Z = (uint)(res) == 0U;
				}
				
				 // bne "associated @ 0x02072164"
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072164U,  true);
					goto L13;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072140U, 1,  true) + CPUTiming.FetchCycles(0x02072160U, 2,  true);
				 // sub r0, r2, #0x1
				{
					uint value = (uint)(1U);
					uint op1 = ctx.R2;
					uint res = op1 - value;
					ctx.R0 = res;
				}
				
				 // mov r0, r0, lsl #0x10
				ctx.R0 = (uint)(ctx.R0 << 16);
				
				 // mov r2, r0, asr #0x10
				{
					// The column base is kept as a signed 16-bit value, so column 0 on an even row
					// gives -1.
					uint value = (uint)((int)(ctx.R0) >> 16);
					ctx.R2 = value;
				}
				
				L13:;
				// R6 picks the columns written in the adjacent row. -1 writes column R2 only, 0
				// writes R2 and R2+1, and 1 writes R2+1 only; any other value writes none there.
				// For example, a hit at row 4 column 3 with direction +1 and R6 = 0 writes cells
				// (5,2) and (5,3).
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 4,  true);
				 // mov r0, #0x0
				ctx.R0 = (uint)(0U);
				
				 // mvn r0, r0
				ctx.R0 = ~ctx.R0;
				
				 // cmp r6, r0
				{
					uint op1 = ctx.R6;
					uint op2 = ctx.R0;
					uint res = op1 - op2;
					
					ctx.Z = res == 0U;
				}
				
				 // beq "associated @ 0x02072176"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072176U,  true);
					goto L14;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 2,  true);
				 // cmp r6, #0x0
				{
					uint value = ctx.R6;
					ctx.Z = (uint)(value) == 0U;
				}
				
				 // beq "associated @ 0x02072192"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072192U,  true);
					goto L15;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 2,  true);
				 // cmp r6, #0x1
				{
					uint value = (uint)(1U);
					uint op1 = ctx.R6;
					uint res = op1 - value;
					ctx.Z = res == 0U;
				}
				
				 // beq "associated @ 0x020721AE"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721AEU,  true);
					goto L16;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 1,  true);
				 // b "associated @ 0x020721D0"
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
				goto L17;
				
				L14:;
				// Only the lower bound is tested here. R2 is the found column (at most 5) or one
				// less, so it never reaches 6.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 2,  true);
				 // cmp r2, #0x0
				{
					uint op1 = ctx.R2;
					uint op2 = (uint)(0U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // blt "associated @ 0x020721D0"
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072160U, 3,  true) + CPUTiming.FetchCycles(0x02072180U, 9,  true);
				 // mov r1, r5
				{
					uint value = ctx.R5;
					ctx.R1 = value;
				}
				
				 // mov r0, #0x78
				ctx.R0 = (uint)(120U);
				
				 // add r1, r1, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // mul r0, r4, r0
				ctx.R0 = ctx.R4 * ctx.R0;
				
				 // add r1, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					ctx.R1 = res;
				}
				
				 // mov r0, #0x14
				ctx.R0 = (uint)(20U);
				
				 // mul r0, r2, r0
				ctx.R0 = ctx.R2 * ctx.R0;
				
				 // add r2, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					ctx.R2 = res;
				}
				
				 // ldrh r0, [r1, r0]
				ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
				
				 // mov r0, r0, lsl #0x2
				ctx.R0 = (uint)(ctx.R0 << 2);
				
				 // str r2, [r7, r0]
				Memory.Write32(ctx.R7 + ctx.R0, ctx.R2);
				
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
				goto L17;
				
				L15:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072180U, 2,  true);
				 // cmp r2, #0x0
				{
					uint op1 = ctx.R2;
					uint op2 = (uint)(0U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // blt "associated @ 0x020721AE"
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721AEU,  true);
					goto L16;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072180U, 5,  true) + CPUTiming.FetchCycles(0x020721A0U, 7,  true);
				 // mov r1, r5
				{
					uint value = ctx.R5;
					ctx.R1 = value;
				}
				
				 // mov r0, #0x78
				ctx.R0 = (uint)(120U);
				
				 // add r1, r1, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R1;
					uint res = op1 + value;
					
					ctx.R1 = res;
				}
				
				 // mul r0, r4, r0
				ctx.R0 = ctx.R4 * ctx.R0;
				
				 // add r0, r1, r0
				{
					uint op1 = ctx.R1;
					uint value = ctx.R0;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // mov r1, #0x14
				ctx.R1 = (uint)(20U);
				
				 // mov r3, r2
				{
					uint value = ctx.R2;
					ctx.R3 = value;
				}
				
				 // mul r3, r1, r3
				ctx.R3 = ctx.R1 * ctx.R3;
				
				 // add r1, r0, r3
				{
					uint op1 = ctx.R0;
					uint value = ctx.R3;
					uint res = op1 + value;
					ctx.R1 = res;
				}
				
				 // ldrh r0, [r0, r3]
				ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R3);
				
				 // mov r0, r0, lsl #0x2
				ctx.R0 = (uint)(ctx.R0 << 2);
				
				 // str r1, [r7, r0]
				Memory.Write32(ctx.R7 + ctx.R0, ctx.R1);
				
				L16:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721A0U, 4,  true);
				 // add r0, r2, #0x1
				{
					// The second column is R2+1, kept in 0 to 5; when R2 is 5 this gives 6, and
					// the cell is skipped.
					uint value = (uint)(1U);
					uint op1 = ctx.R2;
					uint res = op1 + value;
					
					ctx.R0 = res;
				}
				
				 // mov r0, r0, lsl #0x10
				ctx.R0 = (uint)(ctx.R0 << 16);
				
				 // movs r0, r0, asr #0x10
				{
					uint value = (uint)((int)(ctx.R0) >> 16);
					ctx.N = (int)(value) < 0;
					ctx.R0 = value;
				}
				
				 // bmi "associated @ 0x020721D0"
				if (ctx.N) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721A0U, 2,  true);
				 // cmp r0, #0x6
				{
					uint op1 = ctx.R0;
					uint op2 = (uint)(6U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // bge "associated @ 0x020721D0"
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721D0U,  true);
					goto L17;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721A0U, 3,  true) + CPUTiming.FetchCycles(0x020721C0U, 8,  true);
				 // mov r2, r5
				{
					uint value = ctx.R5;
					ctx.R2 = value;
				}
				
				 // mov r1, #0x78
				ctx.R1 = (uint)(120U);
				
				 // add r2, r2, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R2;
					uint res = op1 + value;
					
					ctx.R2 = res;
				}
				
				 // mul r1, r4, r1
				ctx.R1 = ctx.R4 * ctx.R1;
				
				 // add r2, r2, r1
				{
					uint op1 = ctx.R2;
					uint value = ctx.R1;
					uint res = op1 + value;
					
					ctx.R2 = res;
				}
				
				 // mov r1, #0x14
				ctx.R1 = (uint)(20U);
				
				 // mul r1, r0, r1
				ctx.R1 = ctx.R0 * ctx.R1;
				
				 // ldrh r0, [r2, r1]
				ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R1);
				
				 // add r3, r2, r1
				{
					uint op1 = ctx.R2;
					uint value = ctx.R1;
					uint res = op1 + value;
					ctx.R3 = res;
				}
				
				 // mov r0, r0, lsl #0x2
				ctx.R0 = (uint)(ctx.R0 << 2);
				
				 // str r3, [r7, r0]
				Memory.Write32(ctx.R7 + ctx.R0, ctx.R3);
				
				L17:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721C0U, 2,  true);
				 // cmp r6, #0x0
				{
					// This step handles the same row: column = found column + R6, written only
					// when R6 is nonzero and the result lies in 0 to 5. Column 0 with R6 = -1
					// gives -1 and is skipped.
					uint op1 = ctx.R6;
					uint op2 = (uint)(0U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.C = op1 >= op2;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // beq "associated @ 0x020721FA"
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721FAU,  true);
					goto L18;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721C0U, 4,  true);
				 // mov r0, #0x4a
				ctx.R0 = (uint)(74U);
				
				 // ldrsb r0, [r5, r0]
				ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
				
				 // adds r0, r6, r0
				{
					uint op1 = ctx.R6;
					uint value = ctx.R0;
					uint res = op1 + value;
					{
						ctx.N = (int)(res) < 0;
						ctx.Z = res == 0U;
						ctx.C = res < op1;
						ctx.V = (int)((op1 ^ res) & (value ^ res)) < 0;
					}
					ctx.R0 = res;
				}
				
				 // bmi "associated @ 0x020721FA"
				if (ctx.N) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721FAU,  true);
					goto L18;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721C0U, 2,  true);
				 // cmp r0, #0x6
				{
					uint op1 = ctx.R0;
					uint op2 = (uint)(6U);
					uint res = op1 - op2;
					
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.C = op1 >= op2;
					ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
				}
				
				 // bge "associated @ 0x020721FA"
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020721FAU,  true);
					goto L18;
				}
				
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020721E0U, 13,  true);
				 // mov r1, #0x49
				ctx.R1 = (uint)(73U);
				
				 // ldrsb r2, [r5, r1]
				ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R1));
				
				 // mov r3, r5
				{
					uint value = ctx.R5;
					ctx.R3 = value;
				}
				
				 // mov r1, #0x78
				ctx.R1 = (uint)(120U);
				
				 // add r3, r3, #0x58
				{
					uint value = (uint)((uint)((int)(88U) << 0));
					uint op1 = ctx.R3;
					uint res = op1 + value;
					
					ctx.R3 = res;
				}
				
				 // mul r1, r2, r1
				ctx.R1 = ctx.R2 * ctx.R1;
				
				 // add r2, r3, r1
				{
					uint op1 = ctx.R3;
					uint value = ctx.R1;
					uint res = op1 + value;
					ctx.R2 = res;
				}
				
				 // mov r1, #0x14
				ctx.R1 = (uint)(20U);
				
				 // mul r1, r0, r1
				ctx.R1 = ctx.R0 * ctx.R1;
				
				 // ldrh r0, [r2, r1]
				ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R1);
				
				 // adds r3, r2, r1
				{
					uint op1 = ctx.R2;
					uint value = ctx.R1;
					uint res = op1 + value;
					ctx.V = (int)((op1 ^ res) & (value ^ res)) < 0;
					ctx.R3 = res;
				}
				
				 // lsls r0, r0, #0x2
				{
					uint res = ctx.R0 << 2;
					ctx.N = (int)(res) < 0;
					ctx.Z = res == 0U;
					ctx.C = (ctx.R0 & 1073741824U) != 0U;
					ctx.R0 = res;
				}
				
				 // str r3, [r7, r0]
				Memory.Write32(ctx.R7 + ctx.R0, ctx.R3);
				
				L18:;
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020721E0U, 2,  true);
				 // add r13, r13, #0x24
				ctx.R13 = ctx.R13 + (uint)(36U);
				
				 // ldmia r13!, {r4, r5, r6, r7, r15}
				uint return_pc;
				{
					// R15 is popped into return_pc rather than into a register, so the return
					// target is resolved below.
					uint stack = ctx.R13;
					ctx.R4 = Memory.Read32(stack);
					ctx.R5 = Memory.Read32(stack + 0x00000004U);
					ctx.R6 = Memory.Read32(stack + 0x00000008U);
					ctx.R7 = Memory.Read32(stack + 0x0000000CU);
					return_pc = Memory.Read32(stack + 0x00000010U);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 5, false);
					ctx.R13 = stack + 0x00000014U;
				}
				
				Scheduler.Cycles += CPUTiming.JumpCycles(return_pc,  (return_pc & 1U) != 0U);
				// On a normal return, the popped address equals the caller's R14 without bit 0.
				if ((return_pc & 4294967294U) == target_pc) {
					goto L_exit;
				}
				
				{
					// Otherwise the stored return word no longer matches the caller's. A popped
					// address that equals a label here continues at that label.
					uint func_addr = return_pc & 4294967294U;
					if (func_addr <= 34021666U) {
						if (func_addr <= 34021566U) {
							if (func_addr <= 34021506U) {
								switch(func_addr) {
									case 34021490: goto L0;
									case 34021506: goto L1;
								}
							} else {
								switch(func_addr) {
									case 34021526: goto L2;
									case 34021566: goto L3;
								}
							}
						} else if (func_addr <= 34021642U) {
							switch(func_addr) {
								case 34021638: goto L5;
								case 34021642: goto L6;
							}
						} else {
							switch(func_addr) {
								case 34021656: goto L8;
								case 34021666: goto L9;
							}
						}
					} else if (func_addr <= 34021732U) {
						if (func_addr <= 34021688U) {
							switch(func_addr) {
								case 34021678: goto L10;
								case 34021688: goto L11;
							}
						} else {
							switch(func_addr) {
								case 34021700: goto L12;
								case 34021732: goto L13;
							}
						}
					} else if (func_addr <= 34021778U) {
						switch(func_addr) {
							case 34021750: goto L14;
							case 34021778: goto L15;
						}
					} else {
						switch(func_addr) {
							case 34021806: goto L16;
							case 34021840: goto L17;
						}
					}
					switch(func_addr) {
						case 34021882: goto L18;
					}
					
					// An address from 0x0207205A up to 0x020721FE that is not a label throws; any
					// other address goes through IndirectJump and TailJump.
					if (func_addr - 34021466U < 420U) {
						throw Recomp.JumpError("FUN_02072058", 34021884U, return_pc);
					}
				}
				
				{
					uint saved_lr = ctx.R14;
					Recomp.IndirectJump(ctx, return_pc);
					Recomp.TailJump(ctx, saved_lr, target_pc);
				}
				
				L_exit:;
				// Clears CPSR bit 5, the Thumb state bit (mask 0xFFFFFFDF), then sets it from bit 0
				// of the return address.
				ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((return_pc & 1U) << 5), 255);
			}
		}
	}
}
