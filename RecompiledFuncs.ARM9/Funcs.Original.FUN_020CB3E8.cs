/*
 * Runs one Thumb routine on the register context ctx, charging cycle costs to Scheduler as it goes
 * and calling other routines of this class with arguments in ctx registers. The argument in r0 is
 * kept in r7 and passed to FUN_020CAA1C. Unless that returns 2, FUN_0200FD34, FUN_0200FD20 and
 * FUN_0200FBC4 fill a stack buffer, and the argument and buffer go to FUN_020CA1A8. When it
 * returns 2, FUN_02032D04 yields a signed index: -1 to 3 selects slots of a signed byte table, and
 * each slot with a non-negative entry has a 112-byte record scanned, cleared and passed on. Other
 * indexes, or a negative table entry, take the buffer path. Pending resumes and unwinding can
 * enter or leave at any call return or branch target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

		/// <summary>
		/// 0x020cb3e8 - 0x020cb4f4 (268 bytes)
		/// </summary>
		public static void FUN_020CB3E8(RecompContext ctx) {
			Recomp.NoteEntry(0x020cb3e8);
			// The caller's return address with its Thumb bit cleared; the exit code compares the
			// popped return address with it to tell a normal return from a jump.
			uint func_end = ctx.R14 & ~1u;
			uint ptr, addr, dest, link;
			// On a resume, control goes straight to the label of the first address
			// TakePendingResume accepts, and the prologue is skipped. So sp in ctx must already
			// point at this routine's 800-byte frame.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020cb3f4)) goto _resume_ret_020_cb3f4;
				if (Recomp.TakePendingResume(0x020cb402)) goto _resume_ret_020_cb402;
				if (Recomp.TakePendingResume(0x020cb408)) goto _resume_ret_020_cb408;
				if (Recomp.TakePendingResume(0x020cb410)) goto _resume_ret_020_cb410;
				if (Recomp.TakePendingResume(0x020cb416)) goto _resume_ret_020_cb416;
				if (Recomp.TakePendingResume(0x020cb420)) goto _resume_ret_020_cb420;
				if (Recomp.TakePendingResume(0x020cb42c)) goto _resume_ret_020_cb42c;
				if (Recomp.TakePendingResume(0x020cb436)) goto _resume_ret_020_cb436;
				if (Recomp.TakePendingResume(0x020cb43c)) goto _resume_ret_020_cb43c;
				if (Recomp.TakePendingResume(0x020cb440)) goto _resume_ret_020_cb440;
				if (Recomp.TakePendingResume(0x020cb446)) goto _resume_ret_020_cb446;
				if (Recomp.TakePendingResume(0x020cb44a)) goto _resume_ret_020_cb44a;
				if (Recomp.TakePendingResume(0x020cb44e)) goto _resume_ret_020_cb44e;
				if (Recomp.TakePendingResume(0x020cb450)) goto _resume_ret_020_cb450;
				if (Recomp.TakePendingResume(0x020cb466)) goto _resume_ret_020_cb466;
				if (Recomp.TakePendingResume(0x020cb46c)) goto _resume_ret_020_cb46c;
				if (Recomp.TakePendingResume(0x020cb472)) goto _resume_ret_020_cb472;
				if (Recomp.TakePendingResume(0x020cb474)) goto _resume_ret_020_cb474;
				if (Recomp.TakePendingResume(0x020cb480)) goto _resume_ret_020_cb480;
				if (Recomp.TakePendingResume(0x020cb496)) goto _resume_ret_020_cb496;
				if (Recomp.TakePendingResume(0x020cb4ac)) goto _resume_ret_020_cb4ac;
				if (Recomp.TakePendingResume(0x020cb4b6)) goto _resume_ret_020_cb4b6;
				if (Recomp.TakePendingResume(0x020cb4c2)) goto _resume_ret_020_cb4c2;
				if (Recomp.TakePendingResume(0x020cb4ce)) goto _resume_ret_020_cb4ce;
			}

			Scheduler.Cycles += FetchCycles(0x020cb3e0u, 6, true);

			Recomp.NoteBlock(ctx, 0x020cb3e8);
			// Events due by now run before the block. The same check is repeated at the heads of
			// the blocks at 0x020cb440, 0x020cb474 and 0x020cb496, so the loops cannot run far
			// past NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020cb3e8);

			// push {r3, r4, r5, r6, r7, lr}
			ptr = ctx.R13;
			addr = ptr - 24;
			// Registers are stored in ascending order from sp-24, with r14 last at sp-4. The pop
			// at the end reads that slot back as the return destination.
			Write32(addr + 0, ctx.R3);
			Write32(addr + 4, ctx.R4);
			Write32(addr + 8, ctx.R5);
			Write32(addr + 12, ctx.R6);
			Write32(addr + 16, ctx.R7);
			Write32(addr + 20, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(addr, 6, true);
			// Together with the two subtractions below, this gives an 800-byte frame: 24 bytes of
			// saved registers and 776 bytes of locals. The locals are words at [sp] and [sp+4] and
			// three 256-byte buffers at sp+8, sp+264 and sp+520.
			ctx.R13 = ptr - 24;

			// sub sp,sp,#508
			ctx.R13 = unchecked(ctx.R13 - 508u);

			// sub sp,sp,#268
			ctx.R13 = unchecked(ctx.R13 - 268u);

			// adds r7,r0,#0
			{
				uint lhs = ctx.R0;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				// r7 holds the argument for the whole routine. It is copied back into r0 for
				// FUN_020CA1A8 and FUN_020CA26C.
				ctx.R7 = res;
			}

			Scheduler.Cycles += JumpCycles(0x020caa1cu, true);

			// The return address is the instruction after the call, plus 1 to mark Thumb state.
			ctx.R14 = 0x020cb3f5u;

			// bl 020caa1c
			Recomp.PushActiveCall(0x020cb3f4u);
			FUN_020CAA1C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb3f4u)) return;
			_resume_ret_020_cb3f4:
			Scheduler.Cycles += FetchCycles(0x020cb3e0u, 2, true);

			// cmp r0,#2
			ctx.Z = ctx.R0 - 2u == 0u;

			// beq 020cb416
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x020cb416u, true);
				goto _resume_ret_020_cb416;
			}
			Scheduler.Cycles += FetchCycles(0x020cb3e0u, 4, true) + FetchCycles(0x020cb400u, 1, true);

			// add r4,sp,#520
			ctx.R4 = ctx.R13 + 520u;

			// ldr r1,=34658968
			Scheduler.Cycles += ReadWordCycles(0x020cb4d4u);
			// A fixed value from the literal pool, passed as the second argument. The word read is
			// still charged for cycles.
			ctx.R1 = 34658968u;

			// adds r0,r4,#0
			{
				uint lhs = ctx.R4;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd34u, true);

			ctx.R14 = 0x020cb403u;

			// bl 0200fd34
			Recomp.PushActiveCall(0x020cb402u);
			// First step on the buffer: r0 is the buffer start and r1 is the constant.
			FUN_0200FD34(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb402u)) return;
			_resume_ret_020_cb402:
			Scheduler.Cycles += FetchCycles(0x020cb400u, 3, true);

			// adds r0,r4,#0
			{
				uint lhs = ctx.R4;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd20u, true);

			ctx.R14 = 0x020cb409u;

			// bl 0200fd20
			Recomp.PushActiveCall(0x020cb408u);
			// The value FUN_0200FD20 returns for the buffer is added to the buffer address below.
			// FUN_0200FBC4 therefore starts at that offset; a return of 12, for example, gives r0
			// = sp+532.
			FUN_0200FD20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb408u)) return;
			_resume_ret_020_cb408:
			Scheduler.Cycles += FetchCycles(0x020cb400u, 4, true);

			// ldr r1,=34659110
			Scheduler.Cycles += ReadWordCycles(0x020cb4d8u);
			ctx.R1 = 34659110u;

			// adds r0,r4,r0
			{
				uint lhs = ctx.R4;
				uint rhs = ctx.R0;
				uint res = lhs + rhs;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fbc4u, true);

			ctx.R14 = 0x020cb411u;

			// bl 0200fbc4
			Recomp.PushActiveCall(0x020cb410u);
			FUN_0200FBC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb410u)) return;
			_resume_ret_020_cb410:
			Scheduler.Cycles += FetchCycles(0x020cb400u, 3, true);

			// mov r0,r7
			ctx.R0 = ctx.R7;

			// adds r1,r4,#0
			{
				uint lhs = ctx.R4;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R1 = res;
			}

			// r0 = argument and r1 = sp+520 buffer feed the shared call at 0x020cb44a, which then
			// goes straight to the epilogue.
			Scheduler.Cycles += JumpCycles(0x020cb44au, true);

			// b 020cb44a
			goto _resume_ret_020_cb44a;
			// Reached when FUN_020CAA1C returned 2. r5 = 1 lets subs r0,r5,#2 produce 0xFFFFFFFF
			// (-1) without a literal load.
			_resume_ret_020_cb416:
			Scheduler.Cycles += FetchCycles(0x020cb400u, 5, true);

			// adds r0,r7,#0
			{
				uint lhs = ctx.R7;
				uint res = lhs + 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			// movs r5,#1
			ctx.R5 = 1u;

			// movs r1,#1
			ctx.N = false;
			ctx.Z = false;
			ctx.R1 = 1u;

			Scheduler.Cycles += JumpCycles(0x02032d04u, true);

			ctx.R14 = 0x020cb421u;

			// bl 02032d04
			Recomp.PushActiveCall(0x020cb420u);
			// Called with r0 = argument and r1 = 1. The result, kept in r4, is used as a signed
			// index from here on.
			FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb420u)) return;
			_resume_ret_020_cb420:
			Scheduler.Cycles += FetchCycles(0x020cb420u, 4, true);

			// mov r4,r0
			ctx.R4 = ctx.R0;

			// subs r0,r5,#2
			ctx.R0 = ctx.R5 - 2u;

			// cmp r4,r0
			{
				// These are signed compares; blt is taken when N != V. r4 < -1 goes to 0x020cb42c,
				// r4 < 4 goes to 0x020cb450, and anything else falls into 0x020cb42c. For example,
				// -2 or 5 take the buffer path and -1 through 3 reach the slots.
				uint lhs = ctx.R4;
				uint rhs = ctx.R0;
				uint res = lhs - rhs;
				ctx.N = (int)res < 0;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
			}

			// blt 020cb42c
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb42cu, true);
			} else {
				Scheduler.Cycles += FetchCycles(0x020cb420u, 2, true);

				// cmp r4,#4
				{
					uint lhs = ctx.R4;
					uint res = lhs - 4u;
					ctx.N = (int)res < 0;
					ctx.V = (int)((lhs ^ 4u) & (lhs ^ res)) < 0;
				}

				// blt 020cb450
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += JumpCycles(0x020cb450u, true);
					goto _resume_ret_020_cb450;
				}
			}
			// Handles an index outside -1..3 with the buffer at sp+264. It goes through the same
			// FD34/FD20 steps and offset as above, then reaches 0x020cb440 with r4 as a third
			// argument.
			_resume_ret_020_cb42c:
			Scheduler.Cycles += FetchCycles(0x020cb420u, 5, true);

			// add r5,sp,#264
			ctx.R5 = ctx.R13 + 264u;

			// ldr r1,=34659133
			Scheduler.Cycles += ReadWordCycles(0x020cb4dcu);
			ctx.R1 = 34659133u;

			// adds r0,r5,#0
			{
				uint lhs = ctx.R5;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd34u, true);

			ctx.R14 = 0x020cb437u;

			// bl 0200fd34
			Recomp.PushActiveCall(0x020cb436u);
			FUN_0200FD34(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb436u)) return;
			_resume_ret_020_cb436:
			Scheduler.Cycles += FetchCycles(0x020cb420u, 3, true);

			// adds r0,r5,#0
			{
				uint lhs = ctx.R5;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd20u, true);

			ctx.R14 = 0x020cb43du;

			// bl 0200fd20
			Recomp.PushActiveCall(0x020cb43cu);
			FUN_0200FD20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb43cu)) return;
			_resume_ret_020_cb43c:
			Scheduler.Cycles += FetchCycles(0x020cb420u, 2, true);

			// ldr r1,=34659170
			Scheduler.Cycles += ReadWordCycles(0x020cb4e0u);
			ctx.R1 = 34659170u;

			// add r0,r5,r0
			ctx.R0 = ctx.R5 + ctx.R0;
			_resume_ret_020_cb440:
			Scheduler.Cycles += FetchCycles(0x020cb440u, 3, true);

			// Shared by both buffer paths that carry the index (r5 is sp+264 or sp+8).
			// FUN_0200FBC4 gets r0 = buffer plus offset, r1 = constant and r2 = r4.
			Recomp.NoteBlock(ctx, 0x020cb440);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020cb440);

			// adds r2,r4,#0
			{
				uint lhs = ctx.R4;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R2 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fbc4u, true);

			ctx.R14 = 0x020cb447u;

			// bl 0200fbc4
			Recomp.PushActiveCall(0x020cb446u);
			FUN_0200FBC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb446u)) return;
			_resume_ret_020_cb446:
			Scheduler.Cycles += FetchCycles(0x020cb440u, 2, true);

			// mov r0,r7
			ctx.R0 = ctx.R7;

			// adds r1,r5,#0
			{
				uint lhs = ctx.R5;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R1 = res;
			}
			_resume_ret_020_cb44a:
			Scheduler.Cycles += FetchCycles(0x020cb440u, 2, true);

			// All three buffer paths join here to call FUN_020CA1A8(argument, buffer). They then
			// leave through 0x020cb4ce and skip FUN_020CA26C.
			Scheduler.Cycles += JumpCycles(0x020ca1a8u, true);

			ctx.R14 = 0x020cb44fu;

			// bl 020ca1a8
			Recomp.PushActiveCall(0x020cb44eu);
			FUN_020CA1A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb44eu)) return;
			_resume_ret_020_cb44e:
			Scheduler.Cycles += FetchCycles(0x020cb440u, 1, true);

			Scheduler.Cycles += JumpCycles(0x020cb4ceu, true);

			// b 020cb4ce
			goto _resume_ret_020_cb4ce;
			_resume_ret_020_cb450:
			Scheduler.Cycles += FetchCycles(0x020cb440u, 2, true);

			// cmp r4,r0
			ctx.Z = ctx.R4 - ctx.R0 == 0u;

			// beq 020cb472
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x020cb472u, true);
				goto _resume_ret_020_cb472;
			}
			Scheduler.Cycles += FetchCycles(0x020cb440u, 4, true);

			// ldr r0,=35256308
			Scheduler.Cycles += ReadWordCycles(0x020cb4e4u);
			// Base of a signed byte table indexed by r4. A non-negative entry leads to the slot
			// loop; a negative entry leads to the buffer path at sp+8.
			ctx.R0 = 35256308u;

			// ldrsb r0,[r0,r4]
			ctx.R0 = (uint)(sbyte)Read8(ctx.R0 + ctx.R4);

			// cmp r0,#0
			{
				uint lhs = ctx.R0;
				uint res = lhs - 0u;
				ctx.N = (int)res < 0;
				ctx.V = (int)((lhs ^ 0u) & (lhs ^ res)) < 0;
			}

			// bge 020cb472
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb472u, true);
				goto _resume_ret_020_cb472;
			}
			Scheduler.Cycles += FetchCycles(0x020cb440u, 2, true) + FetchCycles(0x020cb460u, 3, true);

			// add r5,sp,#8
			ctx.R5 = ctx.R13 + 8u;

			// ldr r1,=34659213
			Scheduler.Cycles += ReadWordCycles(0x020cb4e8u);
			ctx.R1 = 34659213u;

			// adds r0,r5,#0
			{
				uint lhs = ctx.R5;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd34u, true);

			ctx.R14 = 0x020cb467u;

			// bl 0200fd34
			Recomp.PushActiveCall(0x020cb466u);
			FUN_0200FD34(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb466u)) return;
			_resume_ret_020_cb466:
			Scheduler.Cycles += FetchCycles(0x020cb460u, 3, true);

			// adds r0,r5,#0
			{
				uint lhs = ctx.R5;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x0200fd20u, true);

			ctx.R14 = 0x020cb46du;

			// bl 0200fd20
			Recomp.PushActiveCall(0x020cb46cu);
			FUN_0200FD20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb46cu)) return;
			_resume_ret_020_cb46c:
			Scheduler.Cycles += FetchCycles(0x020cb460u, 3, true);

			// add r0,r5,r0
			ctx.R0 = ctx.R5 + ctx.R0;

			// ldr r1,=34659257
			Scheduler.Cycles += ReadWordCycles(0x020cb4ecu);
			// Loaded after the add so that r0 holds the buffer offset. Branching back to
			// 0x020cb440 passes r4 as the third argument.
			ctx.R1 = 34659257u;

			Scheduler.Cycles += JumpCycles(0x020cb440u, true);

			// b 020cb440
			goto _resume_ret_020_cb440;
			_resume_ret_020_cb472:
			Scheduler.Cycles += FetchCycles(0x020cb460u, 1, true);

			// movs r5,#0
			ctx.R5 = 0u;
			_resume_ret_020_cb474:
			Scheduler.Cycles += FetchCycles(0x020cb460u, 4, true);

			Recomp.NoteBlock(ctx, 0x020cb474);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020cb474);

			// movs r0,#0
			ctx.R0 = 0u;

			// mvns r0,r0
			ctx.R0 = ~ctx.R0;

			// cmp r4,r0
			ctx.Z = ctx.R4 - ctx.R0 == 0u;

			// beq 020cb480
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x020cb480u, true);
			} else {
				Scheduler.Cycles += FetchCycles(0x020cb460u, 2, true);

				// cmp r5,r4
				ctx.Z = ctx.R5 - ctx.R4 == 0u;

				// bne 020cb4c2
				if (!ctx.Z) {
					Scheduler.Cycles += JumpCycles(0x020cb4c2u, true);
					goto _resume_ret_020_cb4c2;
				}
			}
			_resume_ret_020_cb480:
			Scheduler.Cycles += FetchCycles(0x020cb480u, 4, true);

			// ldr r0,=35256308
			Scheduler.Cycles += ReadWordCycles(0x020cb4e4u);
			ctx.R0 = 35256308u;

			// ldrsb r2,[r0,r5]
			ctx.R2 = (uint)(sbyte)Read8(ctx.R0 + ctx.R5);

			// cmp r2,#0
			{
				uint lhs = ctx.R2;
				uint res = lhs - 0u;
				ctx.N = (int)res < 0;
				ctx.V = (int)((lhs ^ 0u) & (lhs ^ res)) < 0;
			}

			// blt 020cb4c2
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb4c2u, true);
				goto _resume_ret_020_cb4c2;
			}
			Scheduler.Cycles += FetchCycles(0x020cb480u, 7, true);

			// movs r0,#112
			ctx.R0 = 112u;

			// mov r1,r2
			ctx.R1 = ctx.R2;

			// muls r1,r0
			ctx.R1 = ctx.R0 * ctx.R1;

			// ldr r0,=35261388
			Scheduler.Cycles += ReadWordCycles(0x020cb4f0u);
			ctx.R0 = 35261388u;

			// movs r6,#0
			ctx.R6 = 0u;

			// add r0,r0,r1
			ctx.R0 = ctx.R0 + ctx.R1;

			// str r0,[sp,#4]
			Write32(ctx.R13 + 4u, ctx.R0);
			_resume_ret_020_cb496:
			Scheduler.Cycles += FetchCycles(0x020cb480u, 5, true) + FetchCycles(0x020cb4a0u, 2, true);

			Recomp.NoteBlock(ctx, 0x020cb496);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020cb496);

			// ldr r0,[sp,#4]
			ctx.R0 = Word(ctx.R13 + 4u);

			// lsls r1,r6,#1
			ctx.R1 = ctx.R6 << 1;

			// add r0,r0,r1
			ctx.R0 = ctx.R0 + ctx.R1;

			// str r0,[sp,#0]
			Write32(ctx.R13, ctx.R0);

			// ldrh r0,[r0,#0x2a]
			ctx.R0 = Halfword(ctx.R0 + 42u);

			// cmp r0,#0
			{
				uint lhs = ctx.R0;
				uint res = lhs - 0u;
				ctx.Z = res == 0u;
				ctx.C = lhs >= 0u;
				ctx.V = (int)((lhs ^ 0u) & (lhs ^ res)) < 0;
			}

			// beq 020cb4b6
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x020cb4b6u, true);
				goto _resume_ret_020_cb4b6;
			}
			Scheduler.Cycles += FetchCycles(0x020cb4a0u, 4, true);

			// movs r1,#1
			ctx.R1 = 1u;

			// movs r2,#0
			ctx.N = false;
			ctx.Z = true;
			ctx.R2 = 0u;

			Scheduler.Cycles += JumpCycles(0x02075c14u, true);

			ctx.R14 = 0x020cb4adu;

			// bl 02075c14
			Recomp.PushActiveCall(0x020cb4acu);
			// Called with r0 = halfword, r1 = 1, r2 = 0. A non-negative result clears the halfword
			// at [sp]+42 to 0; a negative result leaves it unchanged.
			FUN_02075C14(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb4acu)) return;
			_resume_ret_020_cb4ac:
			Scheduler.Cycles += FetchCycles(0x020cb4a0u, 2, true);

			// cmp r0,#0
			{
				uint lhs = ctx.R0;
				uint res = lhs - 0u;
				ctx.N = (int)res < 0;
				ctx.V = (int)((lhs ^ 0u) & (lhs ^ res)) < 0;
			}

			// blt 020cb4b6
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb4b6u, true);
			} else {
				Scheduler.Cycles += FetchCycles(0x020cb4a0u, 3, true);

				// ldr r0,[sp,#0]
				ctx.R0 = Word(ctx.R13);

				// movs r1,#0
				ctx.R1 = 0u;

				// strh r1,[r0,#0x2a]
				Write16(ctx.R0 + 42u, (ushort)ctx.R1);
			}
			_resume_ret_020_cb4b6:
			Scheduler.Cycles += FetchCycles(0x020cb4a0u, 3, true);

			// adds r6,r6,#1
			ctx.R6 = ctx.R6 + 1u;

			// cmp r6,#8
			{
				// Flags come from r6 - 8. The loop repeats while r6 < 8 and runs exactly eight
				// times per record.
				uint lhs = ctx.R6;
				uint res = lhs - 8u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = lhs >= 8u;
				ctx.V = (int)((lhs ^ 8u) & (lhs ^ res)) < 0;
			}

			// blt 020cb496
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb496u, true);
				goto _resume_ret_020_cb496;
			}
			Scheduler.Cycles += FetchCycles(0x020cb4a0u, 2, true) + FetchCycles(0x020cb4c0u, 1, true);

			// ldr r0,[sp,#4]
			ctx.R0 = Word(ctx.R13 + 4u);

			Scheduler.Cycles += JumpCycles(0x02077170u, true);

			ctx.R14 = 0x020cb4c3u;

			// bl 02077170
			Recomp.PushActiveCall(0x020cb4c2u);
			FUN_02077170(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb4c2u)) return;
			_resume_ret_020_cb4c2:
			Scheduler.Cycles += FetchCycles(0x020cb4c0u, 3, true);

			// adds r5,r5,#1
			ctx.R5 = ctx.R5 + 1u;

			// cmp r5,#4
			{
				// The slot loop continues while r5 < 4.
				uint lhs = ctx.R5;
				uint res = lhs - 4u;
				ctx.N = (int)res < 0;
				ctx.V = (int)((lhs ^ 4u) & (lhs ^ res)) < 0;
			}

			// blt 020cb474
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(0x020cb474u, true);
				goto _resume_ret_020_cb474;
			}
			Scheduler.Cycles += FetchCycles(0x020cb4c0u, 3, true);

			// adds r0,r7,#0
			{
				// After all slots, the argument is passed to FUN_020CA26C, and then the routine
				// returns.
				uint lhs = ctx.R7;
				uint res = lhs + 0u;
				ctx.N = (int)res < 0;
				ctx.Z = res == 0u;
				ctx.C = res < lhs;
				ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0;
				ctx.R0 = res;
			}

			Scheduler.Cycles += JumpCycles(0x020ca26cu, true);

			ctx.R14 = 0x020cb4cfu;

			// bl 020ca26c
			Recomp.PushActiveCall(0x020cb4ceu);
			FUN_020CA26C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cb4ceu)) return;
			_resume_ret_020_cb4ce:
			Scheduler.Cycles += 1 + FetchCycles(0x020cb4c0u, 3, true);

			// add sp,sp,#508
			ctx.R13 = unchecked(ctx.R13 + 508u);

			// add sp,sp,#268
			ctx.R13 = unchecked(ctx.R13 + 268u);

			// pop {r3, r4, r5, r6, r7, pc}
			ptr = ctx.R13;
			addr = ptr;
			// Reads back the six words pushed at entry. dest is the saved r14, normally the
			// caller's return address.
			ctx.R3 = Read32(addr + 0);
			ctx.R4 = Read32(addr + 4);
			ctx.R5 = Read32(addr + 8);
			ctx.R6 = Read32(addr + 12);
			ctx.R7 = Read32(addr + 16);
			dest = Read32(addr + 20);
			Scheduler.Cycles -= SequentialSaving(addr, 6, false);
			ctx.R13 = ptr + 24;
			Scheduler.Cycles += JumpCycles(dest, (dest & 1u) != 0u);
			// A popped address equal to the return address captured at entry is the normal return;
			// bit 0 of the popped return address is copied into CPSR bit 5 (the Thumb bit) before
			// leaving.
			if ((dest & ~1u) == func_end) {
				ctx.WriteCPSR((ctx.CPSR & ~32u) | ((dest & 1u) << 5), 0xff);
				return;
			}
			// A destination equal to one of this routine's branch targets continues there. Any
			// other address inside the routine's range raises JumpError. An address outside it
			// goes through IndirectJump and then TailJump with the current r14 and func_end.
			switch (dest & ~1u) {
				case 0x020cb416: goto _resume_ret_020_cb416;
				case 0x020cb42c: goto _resume_ret_020_cb42c;
				case 0x020cb440: goto _resume_ret_020_cb440;
				case 0x020cb44a: goto _resume_ret_020_cb44a;
				case 0x020cb450: goto _resume_ret_020_cb450;
				case 0x020cb472: goto _resume_ret_020_cb472;
				case 0x020cb474: goto _resume_ret_020_cb474;
				case 0x020cb480: goto _resume_ret_020_cb480;
				case 0x020cb496: goto _resume_ret_020_cb496;
				case 0x020cb4b6: goto _resume_ret_020_cb4b6;
				case 0x020cb4c2: goto _resume_ret_020_cb4c2;
				case 0x020cb4ce: goto _resume_ret_020_cb4ce;
			}

			if ((dest & ~1u) >= 0x020cb3eau && (dest & ~1u) < 0x020cb4f4u) {
				throw Recomp.JumpError("FUN_020CB3E8", 0x020cb4d2u, dest);
			}
			link = ctx.R14;
			Recomp.IndirectJump(ctx, dest);
			Recomp.TailJump(ctx, link, func_end);
		}
    }
}
