/*
 * Emulates two ARM9 Thumb routines that work on a structure whose address arrives in R0. They read
 * and clear word fields at offsets 0x84 and 0xB8, and call FUN_020936EC on stored values. Both
 * routines push their saved registers onto the emulated stack through Memory, charge fetch and
 * jump cycles to Scheduler.Cycles, and let the scheduler run events at entry once Cycles reaches
 * NextEvent. Every outgoing call is bracketed by PushActiveCall and PopActiveCall, and an
 * unwinding stack can re-enter a routine at a labeled resume address through TakePendingResume.
 * Each pop compares the restored LR with the caller's return address, then either returns, jumps
 * to a local label, throws for an unknown in-range target, or hands off through IndirectJump and
 * TailJump.
 */
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Takes the structure in R0 and a second value in R1, which is kept in R4. R1 == 0 returns
		/// at once through L9. Otherwise a nonzero word at +0x84 is passed to FUN_020936EC and then
		/// zeroed, after +0xB8 is cleared. Next, the byte at R1, bits 0–3 of the word at +0x68 and
		/// the words at +0x30/+0x38 pick one of two endings: call FUN_020936EC with R1, or take the
		/// L8 path.
		/// </summary>
		public static void FUN_0209B490(LibRecomp.RecompContext ctx) { // ram:0209b490
			// Declared at method scope because all three pop sites write it, and the L9 path reads
			// it after its do/while block has ended.
			uint __recomp_pop_v3;
			LibRecomp.ARM9.Recomp.NoteEntry(0x0209b490);
			// Strip the Thumb bit (bit 0), not the alignment bits (bits 1:0): a
			// pop that restores an unaligned LR must not look like a "return LR"
			// or pending resumes get skipped.
			uint retAddr = ctx.R14 & ~1u;
			// On resume, the first matching address jumps straight to its label, which skips the
			// push. The stack frame built by the earlier entry must therefore still be in place.
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4b2)) goto L0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4bc)) goto L1;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4c4)) goto L2;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4d6)) goto L3;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4d8)) goto L4;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4f2)) goto L5;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b4fa)) goto L6;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b500)) goto L7;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b502)) goto L8;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b520)) goto L9;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b480, 4, true);
			// push	{r3,r4,r5,lr}
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209b490);
			// Events are polled only at this entry block. The later blocks add cycles without
			// checking NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209b490);
			{
				var __recomp_sp = ctx.R13;
				// The lowest register goes to the lowest address. With SP = 0x02000100, R3..LR
				// land at 0x020000F0..0x020000FC and SP becomes 0x020000F0; each pop reads these
				// same four slots back.
				var __recomp_addr = __recomp_sp - 16;
				Memory.Write32(__recomp_addr + 0, ctx.R3);
				Memory.Write32(__recomp_addr + 4, ctx.R4);
				Memory.Write32(__recomp_addr + 8, ctx.R5);
				Memory.Write32(__recomp_addr + 12, ctx.R14);
				// The store cycles are reduced by the saving that CPUTiming reports for four
				// sequential word accesses starting at the frame base.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_addr, 4, true);
				ctx.R13 = __recomp_sp - 16;
			}
			// mov	r5, r0
			ctx.R5 = ctx.R0;
			// adds	r4, r1, #0
			{
				// Adding zero copies R1 into R4 and sets Z only when R1 is zero. C and V always
				// come out false because the result equals the first operand.
				var __recomp_v1 = ctx.R1;
				var __recomp_v2 = 0u;
				var __recomp_r = __recomp_v1 + __recomp_v2;
				ctx.N = (int)__recomp_r < 0;
				ctx.Z = __recomp_r == 0;
				ctx.C = __recomp_r < __recomp_v1;
				ctx.V = (int)((__recomp_v1 ^ __recomp_r) & (__recomp_v2 ^ __recomp_r)) < 0;
				ctx.R4 = __recomp_r;
			}
			// beq	0x0209b520
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b520, true); goto L9; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b480, 4, true);
			// ldr	r0, [r0, #0x84]
			ctx.R0 = Loads.Word((uint)(ctx.R0 + 132));
			// cmp	r0, #0x0
			{
				uint __recomp_cmpVal = ctx.R0;
				ctx.Z = __recomp_cmpVal == 0;
			}
			// beq	0x0209b4c4
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4c4, true); goto L2; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4a0, 5, true);
			// ldr	r0, [r5, #0xb8]
			ctx.R0 = ctx.R5;
			// The word at +0xB8 is only tested here. When it is nonzero, the next block stores
			// zero into it.
			ctx.R0 = Loads.Word((uint)(ctx.R0 + 184));
			// cmp	r0, #0x0
			{
				uint __recomp_cmpVal = ctx.R0;
				ctx.Z = __recomp_cmpVal == 0;
			}
			// beq	0x0209b4b2
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4b2, true); goto L0; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4a0, 4, true);
			// mov	r0, r5
			ctx.R0 = ctx.R5;
			// mov	r1, #0x0
			ctx.R1 = 0;
			// adds	r0, #0xb8
			ctx.R0 = ctx.R0 + 184;
			// str	r1, [r0]
			Memory.Write32((uint)(ctx.R0), ctx.R1);
			L0: /*0x0209b4b2*/
			// ldr	r0, [r5, #0x84]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4a0, 5, true);
			ctx.R0 = ctx.R5;
			{
				// R0 becomes the address of field +0x84, and the word loaded from there is the
				// argument R0 for the call below.
				uint __recomp_pair_t = ctx.R0;
				uint __recomp_pair_a = (uint)(132);
				uint __recomp_pair_r = __recomp_pair_t + __recomp_pair_a;
				ctx.N = (int)__recomp_pair_r < 0;
				ctx.Z = __recomp_pair_r == 0;
				ctx.C = __recomp_pair_r < __recomp_pair_t;
				ctx.V = (int)((__recomp_pair_t ^ __recomp_pair_r) & (__recomp_pair_a ^ __recomp_pair_r)) < 0;
				ctx.R0 = (uint)(__recomp_pair_r);
			}
			ctx.R0 = Loads.Word((uint)(ctx.R0));
			// bl	0x020936ec
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
			// LR gets the return address with bit 0 set so the callee's own pop matches its
			// retAddr. PushActiveCall records the same address as the point where an unwind may
			// resume.
			ctx.R14 = 0x0209b4bc | 1U; LibRecomp.ARM9.Recomp.PushActiveCall(0x0209b4bc); Funcs.FUN_020936EC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
			// If the callee left an unwind in progress and it cannot resume here, the method
			// returns without running the code below. Otherwise execution continues at L1.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209b4bc)) return;
			L1: /*0x0209b4bc*/
			// mov	r0, r5
			// mov	r1, #0x0
			// adds	r0, #0x84
			// str	r1, [r0]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4a0, 2, true) + CPUTiming.FetchCycles(0x0209b4c0, 2, true);
			ctx.R0 = ctx.R5;
			ctx.R1 = 0;
			ctx.R0 = ctx.R0 + 132;
			// The +0x84 word is zeroed only after FUN_020936EC has received its old value.
			Memory.Write32((uint)(ctx.R0), ctx.R1);
			L2: /*0x0209b4c4*/
			// ldr	r0, [r5, #0x30]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4c0, 3, true);
			// A nonzero word at +0x30 or at +0x38 leads to the byte/bit tests at L4. Only when
			// both are zero is FUN_020936EC called with R4, followed by a return.
			ctx.R0 = Loads.Word((uint)(ctx.R5 + 48));
			// cmp	r0, #0x0
			{
				uint __recomp_cmpVal = ctx.R0;
				ctx.Z = __recomp_cmpVal == 0;
			}
			// bne	0x0209b4d8
			if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4d8, true); goto L4; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4c0, 3, true);
			// ldr	r0, [r5, #0x38]
			ctx.R0 = Loads.Word((uint)(ctx.R5 + 56));
			// cmp	r0, #0x0
			{
				uint __recomp_cmpVal = ctx.R0;
				ctx.Z = __recomp_cmpVal == 0;
			}
			// bne	0x0209b4d8
			if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4d8, true); goto L4; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4c0, 3, true);
			// adds	r0, r4, #0
			{
				var __recomp_v1 = ctx.R4;
				var __recomp_v2 = 0u;
				var __recomp_r = __recomp_v1 + __recomp_v2;
				ctx.N = (int)__recomp_r < 0;
				ctx.Z = __recomp_r == 0;
				ctx.C = __recomp_r < __recomp_v1;
				ctx.V = (int)((__recomp_v1 ^ __recomp_r) & (__recomp_v2 ^ __recomp_r)) < 0;
				ctx.R0 = __recomp_r;
			}
			// bl	0x020936ec
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
			ctx.R14 = 0x0209b4d6 | 1U; LibRecomp.ARM9.Recomp.PushActiveCall(0x0209b4d6); Funcs.FUN_020936EC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209b4d6)) return;
			L3: /*0x0209b4d6*/
			// pop	{r3,r4,r5,pc}
			{
				// The extra 1 is added on top of the fetch cost. The pop then reads the frame
				// slots in push order and releases 16 bytes.
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209b4c0, 1, true);
				var __recomp_pop_addr = ctx.R13;
				var __recomp_pop_addr0 = __recomp_pop_addr;
				ctx.R3 = Memory.Read32(__recomp_pop_addr0 + 0);
				ctx.R4 = Memory.Read32(__recomp_pop_addr0 + 4);
				ctx.R5 = Memory.Read32(__recomp_pop_addr0 + 8);
				__recomp_pop_v3 = Memory.Read32(__recomp_pop_addr0 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0, 4, false);
				ctx.R13 = (uint)(__recomp_pop_addr + 16);
				Scheduler.Cycles += CPUTiming.JumpCycles(__recomp_pop_v3, (__recomp_pop_v3 & 1U) != 0);
				// The check compares with bit 0 cleared, so a popped LR with the Thumb bit set
				// still matches the caller. The switch lists only labels that are not call return
				// points; L1, L3 and L7 are reachable only through the resume table.
				if ((__recomp_pop_v3 & ~1U) != retAddr) {
					switch (__recomp_pop_v3 & ~1U) {
						case 0x0209b4b2: goto L0;
						case 0x0209b4c4: goto L2;
						case 0x0209b4d8: goto L4;
						case 0x0209b4f2: goto L5;
						case 0x0209b4fa: goto L6;
						case 0x0209b502: goto L8;
						case 0x0209b520: goto L9;
					}
					// 0x0209b492..0x0209b521 spans this routine's own code. A target there with no
					// label cannot be entered, so JumpError is thrown instead of jumping
					// elsewhere.
					if ((__recomp_pop_v3 & ~1U) >= 0x0209b492 && (__recomp_pop_v3 & ~1U) < 0x0209b522) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209B490", 0x0209b4d6, __recomp_pop_v3);
					// LR is read before IndirectJump runs, so TailJump receives the value it held
					// right after the pop.
					uint __recomp_tail_lr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_pop_v3);
					LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_tail_lr, retAddr);
				}
				// Bit 5 of CPSR (0x20) takes bit 0 of the popped word.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__recomp_pop_v3 & 1U) << 5), 0xFF);
				return;
			}
			L4: /*0x0209b4d8*/
			// ldrb	r0, [r4, #0x0]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4c0, 3, true);
			// Reads one byte at the address passed in R1. A value of exactly 8 bypasses the flag
			// tests and goes to L8.
			ctx.R0 = Memory.Read8((uint)(ctx.R4));
			// cmp	r0, #0x8
			{
				// Only Z is computed because the next branch tests nothing else.
				uint __recomp_cmpRes = ctx.R0 - 8;
				ctx.Z = __recomp_cmpRes == 0;
			}
			// beq	0x0209b502
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b502, true); goto L8; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4c0, 1, true) + CPUTiming.FetchCycles(0x0209b4e0, 3, true);
			// ldr	r1, [r5, #0x68]
			ctx.R1 = Loads.Word((uint)(ctx.R5 + 104));
			// lsls	r0, r1, #31
			// lsrs	r0, r0, #31
			ctx.R0 = ctx.R1 << 31;
			{
				uint __recomp_result = ctx.R0 >> 31;
				ctx.Z = __recomp_result == 0;
				ctx.R0 = __recomp_result;
			}
			// beq	0x0209b4fa
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4fa, true); goto L6; }
			// Bit 0 is set at this point. Shifting left by 30 brings bit 1 to the top: if bit 1 is
			// clear, go to L5.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4e0, 3, true);
			// lsls	r0, r1, #30
			// lsrs	r0, r0, #31
			ctx.R0 = ctx.R1 << 30;
			{
				uint __recomp_result = ctx.R0 >> 31;
				ctx.Z = __recomp_result == 0;
				ctx.R0 = __recomp_result;
			}
			// beq	0x0209b4f2
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4f2, true); goto L5; }
			// Bits 0 and 1 are set at this point. Shifting left by 28 isolates bit 3: if bit 3 is
			// set, go to L6; if clear, fall into L5.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4e0, 3, true);
			// lsls	r0, r1, #28
			// lsrs	r0, r0, #31
			ctx.R0 = ctx.R1 << 28;
			{
				uint __recomp_result = ctx.R0 >> 31;
				ctx.Z = __recomp_result == 0;
				ctx.R0 = __recomp_result;
			}
			// bne	0x0209b4fa
			if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b4fa, true); goto L6; }
			L5: /*0x0209b4f2*/
			// ldr	r0, [r5, #0x68]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4e0, 4, true);
			// L5 can also be entered from a pop dispatch, so it reloads +0x68 instead of relying
			// on R1. Bit 2 clear leads to L8, and bit 2 set leads to L6.
			ctx.R0 = Loads.Word((uint)(ctx.R5 + 104));
			// lsls	r0, r0, #29
			// lsrs	r0, r0, #31
			ctx.R0 = ctx.R0 << 29;
			{
				uint __recomp_result = ctx.R0 >> 31;
				ctx.Z = __recomp_result == 0;
				ctx.R0 = __recomp_result;
			}
			// beq	0x0209b502
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b502, true); goto L8; }
			// Reached when bit 0 of +0x68 is clear, when bits 0, 1 and 3 are all set, or from L5
			// with bit 2 set. It passes R4 to FUN_020936EC and then returns through the L7 pop.
			L6: /*0x0209b4fa*/
			// adds	r0, r4, #0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b4e0, 3, true);
			{
				var __recomp_v1 = ctx.R4;
				var __recomp_v2 = 0u;
				var __recomp_r = __recomp_v1 + __recomp_v2;
				ctx.N = (int)__recomp_r < 0;
				ctx.Z = __recomp_r == 0;
				ctx.C = __recomp_r < __recomp_v1;
				ctx.V = (int)((__recomp_v1 ^ __recomp_r) & (__recomp_v2 ^ __recomp_r)) < 0;
				ctx.R0 = __recomp_r;
			}
			// bl	0x020936ec
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
			ctx.R14 = 0x0209b500 | 1U; LibRecomp.ARM9.Recomp.PushActiveCall(0x0209b500); Funcs.FUN_020936EC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209b500)) return;
			L7: /*0x0209b500*/
			// pop	{r3,r4,r5,pc}
			{
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209b500, 1, true);
				var __recomp_pop_addr = ctx.R13;
				var __recomp_pop_addr0 = __recomp_pop_addr;
				ctx.R3 = Memory.Read32(__recomp_pop_addr0 + 0);
				ctx.R4 = Memory.Read32(__recomp_pop_addr0 + 4);
				ctx.R5 = Memory.Read32(__recomp_pop_addr0 + 8);
				__recomp_pop_v3 = Memory.Read32(__recomp_pop_addr0 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0, 4, false);
				ctx.R13 = (uint)(__recomp_pop_addr + 16);
				Scheduler.Cycles += CPUTiming.JumpCycles(__recomp_pop_v3, (__recomp_pop_v3 & 1U) != 0);
				if ((__recomp_pop_v3 & ~1U) != retAddr) {
					switch (__recomp_pop_v3 & ~1U) {
						case 0x0209b4b2: goto L0;
						case 0x0209b4c4: goto L2;
						case 0x0209b4d8: goto L4;
						case 0x0209b4f2: goto L5;
						case 0x0209b4fa: goto L6;
						case 0x0209b502: goto L8;
						case 0x0209b520: goto L9;
					}
					if ((__recomp_pop_v3 & ~1U) >= 0x0209b492 && (__recomp_pop_v3 & ~1U) < 0x0209b522) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209B490", 0x0209b500, __recomp_pop_v3);
					uint __recomp_tail_lr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_pop_v3);
					LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_tail_lr, retAddr);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__recomp_pop_v3 & 1U) << 5), 0xFF);
				return;
			}
			L8: /*0x0209b502*/
			// mov	r2, #0x0
			// strh	r2, [r5, #0x92]
			{
				// The fetch cost for this block up to the call is charged in one sum of 15.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b500, 15, true);
				ctx.R0 = ctx.R5;
				ctx.R2 = 0;
				ctx.R0 = ctx.R0 + 146;
				// Halfword +0x92 gets 0, word +0x84 gets R4, and halfword +0x90 gets 1. This
				// happens before FUN_020247D8 is called with R0 = structure and R1 = 2.
				Memory.Write16((uint)(ctx.R0), (ushort)(ctx.R2));
			}
			// str	r4, [r5, #0x84]
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 132;
			Memory.Write32((uint)(ctx.R0), ctx.R4);
			// mov	r1, #0x1
			// strh	r1, [r5, #0x90]
			{
				ctx.R0 = ctx.R5;
				ctx.R1 = 1;
				ctx.R0 = ctx.R0 + 144;
				Memory.Write16((uint)(ctx.R0), (ushort)(ctx.R1));
			}
			// adds	r0, r5, #0x0
			{
				// Copies the structure pointer into R0 as the first argument.
				var __recomp_v1 = ctx.R5;
				var __recomp_v2 = 0u;
				var __recomp_r = __recomp_v1 + __recomp_v2;
				ctx.C = __recomp_r < __recomp_v1;
				ctx.V = (int)((__recomp_v1 ^ __recomp_r) & (__recomp_v2 ^ __recomp_r)) < 0;
				ctx.R0 = __recomp_r;
			}
			// movs	r1, #0x2
			{
				uint __recomp_mov_val = 2;
				ctx.N = (int)__recomp_mov_val < 0;
				ctx.Z = __recomp_mov_val == 0;
				ctx.R1 = __recomp_mov_val;
			}
			// bl	0x020247d8
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
			ctx.R14 = 0x0209b520 | 1U; LibRecomp.ARM9.Recomp.PushActiveCall(0x0209b520); Funcs.FUN_020247D8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209b520)) return;
			// Reached both from the R1 == 0 exit at the start and after the FUN_020247D8 call.
			L9: /*0x0209b520*/
			// pop	{r3,r4,r5,pc}
			do {
				// The do/while(false) lets a matching return address break out to the shared CPSR
				// update below. Non-matching targets use the same dispatch as the other pops.
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209b520, 1, true);
				var __recomp_pop_addr = ctx.R13;
				var __recomp_pop_addr0 = __recomp_pop_addr;
				ctx.R3 = Memory.Read32(__recomp_pop_addr0 + 0);
				ctx.R4 = Memory.Read32(__recomp_pop_addr0 + 4);
				ctx.R5 = Memory.Read32(__recomp_pop_addr0 + 8);
				__recomp_pop_v3 = Memory.Read32(__recomp_pop_addr0 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0, 4, false);
				ctx.R13 = (uint)(__recomp_pop_addr + 16);
				Scheduler.Cycles += CPUTiming.JumpCycles(__recomp_pop_v3, (__recomp_pop_v3 & 1U) != 0);
				if ((__recomp_pop_v3 & ~1U) == retAddr) break;
				switch (__recomp_pop_v3 & ~1U) {
					case 0x0209b4b2: goto L0;
					case 0x0209b4c4: goto L2;
					case 0x0209b4d8: goto L4;
					case 0x0209b4f2: goto L5;
					case 0x0209b4fa: goto L6;
					case 0x0209b502: goto L8;
					case 0x0209b520: goto L9;
				}
				if ((__recomp_pop_v3 & ~1U) >= 0x0209b492 && (__recomp_pop_v3 & ~1U) < 0x0209b522) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209B490", 0x0209b520, __recomp_pop_v3);
				uint __recomp_tail_lr = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_pop_v3);
				LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_tail_lr, retAddr);
			} while (false);
			// With a popped word of 0x02001235, bit 0 is 1, so CPSR bit 5 is set; with 0x02001234
			// it is cleared.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__recomp_pop_v3 & 1U) << 5), 0xFF);
			return;
		}
		/// <summary>
		/// Clears +0xB8 if it is nonzero. Then, if +0x84 is nonzero, passes that word to
		/// FUN_020936EC and zeroes it. This is the same sequence FUN_0209B490 runs on its first
		/// path, but with no second argument and nothing after it.
		/// </summary>
		public static void FUN_0209B524(LibRecomp.RecompContext ctx) { // ram:0209b524
			LibRecomp.ARM9.Recomp.NoteEntry(0x0209b524);
			// Strip the Thumb bit (bit 0), not the alignment bits (bits 1:0): a
			// pop that restores an unaligned LR must not look like a "return LR"
			// or pending resumes get skipped.
			uint retAddr = ctx.R14 & ~1u;
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b538)) goto L0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b546)) goto L1;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209b54c)) goto L2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b520, 6, true);
			// push	{r4,lr}
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209b524);
			if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209b524);
			{
				var __recomp_sp = ctx.R13;
				// The frame is two words: R4 at SP-8 and LR at SP-4. SP then drops by 8, and the
				// pop at L2 reads them back.
				var __recomp_addr = __recomp_sp - 8;
				Memory.Write32(__recomp_addr + 0, ctx.R4);
				Memory.Write32(__recomp_addr + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_addr, 2, true);
				ctx.R13 = __recomp_sp - 8;
			}
			// mov	r4, r0
			ctx.R4 = ctx.R0;
			// ldr	r0, [r0, #0xb8]
			ctx.R0 = Loads.Word((uint)(ctx.R0 + 184));
			// cmp	r0, #0x0
			{
				uint __recomp_cmpVal = ctx.R0;
				ctx.Z = __recomp_cmpVal == 0;
			}
			// beq	0x0209b538
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b538, true); goto L0; }
			// Reached only when +0xB8 is nonzero, which is stored as zero here.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b520, 4, true);
			// mov	r0, r4
			ctx.R0 = ctx.R4;
			// mov	r1, #0x0
			ctx.R1 = 0;
			// adds	r0, #0xb8
			ctx.R0 = ctx.R0 + 184;
			// str	r1, [r0]
			Memory.Write32((uint)(ctx.R0), ctx.R1);
			L0: /*0x0209b538*/
			// ldr	r0, [r4, #0x84]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b520, 4, true) + CPUTiming.FetchCycles(0x0209b530, 1, true);
			ctx.R0 = ctx.R4;
			ctx.R0 = ctx.R0 + 132;
			ctx.R0 = Loads.Word((uint)(ctx.R0));
			// cmp	r0, #0x0
			{
				// Comparing with zero gives C always true and V always false. Only Z decides the
				// branch.
				uint __recomp_cmpVal = ctx.R0;
				uint __recomp_cmpRhs = 0;
				uint __recomp_cmpRes = __recomp_cmpVal - __recomp_cmpRhs;
				ctx.N = (int)__recomp_cmpRes < 0;
				ctx.Z = __recomp_cmpRes == 0;
				ctx.C = __recomp_cmpVal >= __recomp_cmpRhs;
				ctx.V = (int)((__recomp_cmpVal ^ __recomp_cmpRhs) & (__recomp_cmpVal ^ __recomp_cmpRes)) < 0;
			}
			// beq	0x0209b54c
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0209b54c, true); goto L2; }
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b530, 2, true);
			// bl	0x020936ec
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ec, true);
			// R0 still holds the +0x84 word loaded above, so that value is the call's argument.
			ctx.R14 = 0x0209b546 | 1U; LibRecomp.ARM9.Recomp.PushActiveCall(0x0209b546); Funcs.FUN_020936EC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209b546)) return;
			L1: /*0x0209b546*/
			// mov	r0, #0x0
			// adds	r4, #0x84
			// str	r0, [r4]
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0209b530, 3, true);
			ctx.R0 = 0;
			{
				// R4 is advanced to the +0x84 field and used as the store address. The pop
				// restores R4, so the caller never sees this change.
				var __recomp_v1 = ctx.R4;
				var __recomp_v2 = 132u;
				var __recomp_r = __recomp_v1 + __recomp_v2;
				ctx.N = (int)__recomp_r < 0;
				ctx.Z = __recomp_r == 0;
				ctx.C = __recomp_r < __recomp_v1;
				ctx.V = (int)((__recomp_v1 ^ __recomp_r) & (__recomp_v2 ^ __recomp_r)) < 0;
				ctx.R4 = __recomp_r;
			}
			Memory.Write32((uint)(ctx.R4), ctx.R0);
			L2: /*0x0209b54c*/
			// pop	{r4,pc}
			uint __recomp_pop_v1;
			// The popped word lives outside the loop so the CPSR update after it can read it.
			do {
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209b530, 1, true);
				var __recomp_pop_addr = ctx.R13;
				var __recomp_pop_addr0 = __recomp_pop_addr;
				ctx.R4 = Memory.Read32(__recomp_pop_addr0 + 0);
				__recomp_pop_v1 = Memory.Read32(__recomp_pop_addr0 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0, 2, false);
				ctx.R13 = (uint)(__recomp_pop_addr + 8);
				Scheduler.Cycles += CPUTiming.JumpCycles(__recomp_pop_v1, (__recomp_pop_v1 & 1U) != 0);
				if ((__recomp_pop_v1 & ~1U) == retAddr) break;
				// Only L0 and L2 are valid dispatch targets. L1 follows the call and is entered
				// only through TakePendingResume.
				switch (__recomp_pop_v1 & ~1U) {
					case 0x0209b538: goto L0;
					case 0x0209b54c: goto L2;
				}
				// 0x0209b526..0x0209b54d is this routine's own range. An unlisted target there
				// throws; targets outside it go through IndirectJump and TailJump.
				if ((__recomp_pop_v1 & ~1U) >= 0x0209b526 && (__recomp_pop_v1 & ~1U) < 0x0209b54e) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209B524", 0x0209b54c, __recomp_pop_v1);
				uint __recomp_tail_lr = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_pop_v1);
				LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_tail_lr, retAddr);
			} while (false);
			// Bit 0 of the popped LR sets or clears CPSR bit 5, the same way as at the end of
			// FUN_0209B490.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__recomp_pop_v1 & 1U) << 5), 0xFF);
			return;
		}
	}
}
