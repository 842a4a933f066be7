/*
 * Runs four ARM9 Thumb routines against a shared RecompContext register set, emulated memory and
 * the scheduler's cycle counter, with each statement group carrying out the instruction named in
 * the comment above it. FUN_020C4AE0 returns the word 0x44 bytes into the target held at offset
 * 0x30 of the object in R0. FUN_020C4B1C writes that same word, through that target plus 24 plus
 * 44. FUN_020C4B04 passes that target plus 24 to FUN_02030208. When the 0x30 field is zero,
 * FUN_020C4AE0 calls through the object at offset 0x38 (returning 0 if that is also zero), while
 * FUN_020C4B04 returns 0x1000. Each method saves the masked entry LR first, compares popped return
 * addresses against it, and writes the Thumb bit into CPSR on return.
 */
namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Returns in R0 the word at offset 0x44 of the target stored at offset 0x30 of R0.
			/// When that field is zero, it calls a routine found through the object at offset 0x38
			/// and returns that routine's R0, or returns 0 if that object pointer is zero too.
			/// </summary>
			public static void FUN_020C4AE0(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(0x020C4AE0);
				// Save LR before writing: the returns below compare against it.
				uint _entryLR = ctx.R14 & ~1u;
				// A pending resume jumps straight to a label past the PUSH. Every path from these
				// labels ends in a POP of r3 and pc, so it relies on the frame pushed by the
				// earlier entry still being on the emulated stack.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4AEC)) goto l_0x020C4AEC;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4AF8)) goto l_0x020C4AF8;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4AFA)) goto l_0x020C4AFA;
				}
				// Block begin
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 4, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C4AE0);
				// Pending scheduler events run before this block once the cycle count reaches
				// NextEvent. The same check is made only at block starts and at the loop head in
				// FUN_020C4B1C.
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C4AE0);
				}
				/* PUSH {r3, r14} */
				uint ctx_R13_du3 = ctx.R13;
				// The push is full-descending: r3 goes to SP-8 and LR to SP-4, and SP drops only
				// after both writes. Every POP below reads the same two slots in that order, so r3
				// is restored and the saved LR becomes the popped pc.
				uint ctx_addr_du3 = ctx_R13_du3 - 8;
				NTRModern.ARM9.Memory.Write32(ctx_addr_du3, ctx.R3);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du3 + 4, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du3, 2, true);
				ctx.R13 = ctx_R13_du3 - (8);
				/* LDR r1, [r0, #0x30] */
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48);
				/* CMP r1, #0 */
				uint cmp_lhs_du6 = ctx.R1;
				// Comparing against zero leaves the value unchanged, so Z is set only when the
				// field is 0, C always ends true and V always ends false.
				uint cmp_rhs_du6 = 0;
				uint cmp_result_du6 = cmp_lhs_du6 - cmp_rhs_du6;
				ctx.N = (int)cmp_result_du6 < 0;
				ctx.Z = cmp_result_du6 == 0;
				ctx.C = cmp_lhs_du6 >= cmp_rhs_du6;
				ctx.V = ((int)((cmp_lhs_du6 ^ cmp_rhs_du6) & (cmp_lhs_du6 ^ cmp_result_du6)) < 0);
				/* BEQ 0x020C4AEC */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4AEC, true);
					goto l_0x020C4AEC;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 2, true);
				}
				/* LDR r0, [r1, #0x44] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 68);
				/* POP {r3, pc} */
				uint ctx_R13_du12 = ctx.R13;
				uint ctx_addr_du12 = ctx_R13_du12;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du12);
				uint pc_du12 = NTRModern.ARM9.Memory.Read32(ctx_addr_du12 + 4);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du12, 2, false);
				ctx.R13 = ctx_R13_du12 + (8);
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du12, (pc_du12 & 1u) != 0);
				// A popped address equal to the saved entry LR is the normal return. Any other
				// address is routed to a label, an error or an indirect jump below.
				if ((pc_du12 & ~1u) != _entryLR)
				{
					switch (pc_du12 & ~1u)
					{
						case 0x020C4AEC: goto l_0x020C4AEC;
						case 0x020C4AF8: goto l_0x020C4AF8;
						case 0x020C4AFA: goto l_0x020C4AFA;
					}
					// Unsigned subtraction turns the range test into a single compare. It throws
					// for even addresses from 0x020C4AE2 to 0x020C4AFC that matched no label; for
					// example, 0x020C4AF0 - 0x020C4AE2 = 14, which is less than 28. An address
					// below 0x020C4AE2 wraps to a huge value and falls through to IndirectJump.
					if ((pc_du12 & ~1u) - (0x020C4AE0 + 2) < 28u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4AE0", 0x020C4AEA, pc_du12);
					// R14 is captured before IndirectJump runs other code, and TailJump receives
					// it together with the entry LR.
					uint ret_target_du12 = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du12);
					LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du12, _entryLR);
				}
				// Bit 5 of CPSR is the Thumb bit. It is cleared and then copied from bit 0 of the
				// popped return address, so with 0x020C4AF9 the caller resumes in Thumb
				// state.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du12 & 1) << 5), 0xFF);
				return;
			// Block at 0x020c4aec
			l_0x020C4AEC:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 3, true);
				/* LDR r0, [r0, #0x38] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 56);
				/* CMP r0, #0 */
				uint cmp_lhs_du16 = ctx.R0;
				// Reached when the field at 0x30 is zero. R0 now holds the object pointer from
				// offset 0x38 of the original object, and a zero pointer sends control to the
				// return-0 block.
				uint cmp_rhs_du16 = 0;
				uint cmp_result_du16 = cmp_lhs_du16 - cmp_rhs_du16;
				ctx.N = (int)cmp_result_du16 < 0;
				ctx.Z = cmp_result_du16 == 0;
				ctx.C = cmp_lhs_du16 >= cmp_rhs_du16;
				ctx.V = ((int)((cmp_lhs_du16 ^ cmp_rhs_du16) & (cmp_lhs_du16 ^ cmp_result_du16)) < 0);
				/* BEQ 0x020C4AFA */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4AFA, true);
					goto l_0x020C4AFA;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 3, true);
				}
				/* LDR r1, [r0] */
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				/* LDR r1, [r1, #0x38] */
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 56);
				/* MOV r14, r15 */
				ctx.R14 = 0x020C4AF9;
				/* BX r1 */
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0);
				ctx.R14 = 0x020C4AF9;
				// The target is the word 0x38 bytes into the block addressed by the object's first
				// word. The object stays in R0 as the argument, and the POP at 0x020C4AF8 returns
				// whatever R0 the callee leaves.
				LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
				// If an unwind is in progress and cannot resume at 0x020C4AF8 in this frame, the
				// method returns at once without popping its frame. Otherwise execution falls into
				// the 0x020C4AF8 block.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4AF8))
				{
					return;
				}
			// Block at 0x020c4af8
			l_0x020C4AF8:
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 1, true);
				/* POP {r3, pc} */
				uint ctx_R13_du23 = ctx.R13;
				uint ctx_addr_du23 = ctx_R13_du23;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du23);
				uint pc_du23 = NTRModern.ARM9.Memory.Read32(ctx_addr_du23 + 4);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du23, 2, false);
				ctx.R13 = ctx_R13_du23 + (8);
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du23, (pc_du23 & 1u) != 0);
				if ((pc_du23 & ~1u) != _entryLR)
				{
					switch (pc_du23 & ~1u)
					{
						case 0x020C4AEC: goto l_0x020C4AEC;
						case 0x020C4AF8: goto l_0x020C4AF8;
						case 0x020C4AFA: goto l_0x020C4AFA;
					}
					// This is the same range test as the first POP, reported against 0x020C4AF8.
					if ((pc_du23 & ~1u) - (0x020C4AE0 + 2) < 28u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4AE0", 0x020C4AF8, pc_du23);
					uint ret_target_du23 = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du23);
					LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du23, _entryLR);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du23 & 1) << 5), 0xFF);
				return;
				// pc_du33 is declared before the loop so that the while condition, the code after
				// the loop and the epilogue can all read the value popped inside it.
				uint pc_du33;
			// Block at 0x020c4afa
			l_0x020C4AFA:
				do
				{
					NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AE0, 2, true);
					/* MOVS r0, #0 */
					uint mov_val_du32 = 0u;
					ctx.N = (int)mov_val_du32 < 0;
					ctx.Z = mov_val_du32 == 0;
					ctx.R0 = mov_val_du32;
					/* POP {r3, pc} */
					uint ctx_R13_du33 = ctx.R13;
					uint ctx_addr_du33 = ctx_R13_du33;
					ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du33);
					pc_du33 = NTRModern.ARM9.Memory.Read32(ctx_addr_du33 + 4);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du33, 2, false);
					ctx.R13 = ctx_R13_du33 + (8);
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du33, (pc_du33 & 1u) != 0);
					// Popping the entry LR leaves through the epilogue, and two in-function
					// addresses jump to their labels. A popped 0x020C4AFA reruns this block
					// through the while condition, which again sets R0 to 0 and pops the next
					// frame.
					if ((pc_du33 & ~1u) == _entryLR)
					{
						goto EPILOGUE_RETURN;
					}
					switch (pc_du33 & ~1u)
					{
						case 0x020C4AEC: goto l_0x020C4AEC;
						case 0x020C4AF8: goto l_0x020C4AF8;
					}
				} while ((pc_du33 & ~1u) == 0x020C4AFA);
				// Reported against 0x020C4AFC, using the same range of 0x020C4AE2 to 0x020C4AFC.
				if ((pc_du33 & ~1u) - (0x020C4AE0 + 2) < 28u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4AE0", 0x020C4AFC, pc_du33);
				uint ret_target_du33 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du33);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du33, _entryLR);
				EPILOGUE_RETURN:
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du33 & 1) << 5), 0xFF);
			}
			
			/// <summary>
			/// Returns 0 in R0, with N cleared and Z set, and touches no memory and no stack.
			/// </summary>
			public static void FUN_020C4B00(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(0x020C4B00);
				// Save LR before writing: BX lr may use it.
				uint _entryLR = ctx.R14 & ~1u;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 2, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C4B00);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C4B00);
				}
				/* MOVS r0, #0 */
				uint mov_val_du38 = 0u;
				ctx.N = (int)mov_val_du38 < 0;
				ctx.Z = mov_val_du38 == 0;
				ctx.R0 = mov_val_du38;
				/* BX lr */
				uint _bx_target_du38 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bx_target_du38, (_bx_target_du38 & 1u) != 0);
				if ((_bx_target_du38 & ~1u) != _entryLR)
				{
					// Clearing bit 0 leaves an even address, so (x - 0x020C4B02) < 2 holds only
					// for 0x020C4B02, the BX itself inside this two-instruction routine.
					if ((_bx_target_du38 & ~1u) - (0x020C4B00 + 2) < 0x02u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4B00", 0x020C4B02, _bx_target_du38);
					uint ret_target_compiled = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, _bx_target_du38);
					LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_compiled, _entryLR);
				}
				// The Thumb bit is taken from bit 0 of R14. On this path R14 is the BX target that
				// matched the entry LR.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
			}
			
			/// <summary>
			/// Returns 0x1000 in R0 when the word at offset 0x30 of R0 is zero. Otherwise it calls
			/// FUN_02030208 with that word plus 24 in R0 and returns whatever R0 the callee leaves.
			/// </summary>
			public static void FUN_020C4B04(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(0x020C4B04);
				// Save LR before writing: the returns below compare against it.
				uint _entryLR = ctx.R14 & ~1u;
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B12)) goto l_0x020C4B12;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B14)) goto l_0x020C4B14;
				}
				// Block begin
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 4, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C4B04);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C4B04);
				}
				/* PUSH {r3, r14} */
				uint ctx_R13_du44 = ctx.R13;
				uint ctx_addr_du44 = ctx_R13_du44 - 8;
				NTRModern.ARM9.Memory.Write32(ctx_addr_du44, ctx.R3);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du44 + 4, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du44, 2, true);
				ctx.R13 = ctx_R13_du44 - (8);
				/* LDR r0, [r0, #0x30] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48);
				/* CMP r0, #0 */
				uint cmp_lhs_du51 = ctx.R0;
				uint cmp_rhs_du51 = 0;
				uint cmp_result_du51 = cmp_lhs_du51 - cmp_rhs_du51;
				ctx.Z = cmp_result_du51 == 0;
				ctx.V = ((int)((cmp_lhs_du51 ^ cmp_rhs_du51) & (cmp_lhs_du51 ^ cmp_result_du51)) < 0);
				/* BEQ 0x020C4B14 */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B14, true);
					goto l_0x020C4B14;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 3, true);
				}
				/* ADDS r0, #24 */
				uint alu_val_du54 = ctx.R0;
				uint alu_op_du54 = 24u;
				// C is set when the sum wraps below its operand, and V when both inputs differ in
				// sign from the result. For example, 0xFFFFFFF0 + 24 = 8 sets C: 8 is below
				// 0xFFFFFFF0, and V stays clear because the operands' signs differ.
				uint alu_result_du54 = alu_val_du54 + alu_op_du54;
				ctx.N = (int)alu_result_du54 < 0;
				ctx.Z = alu_result_du54 == 0;
				ctx.C = alu_result_du54 < alu_val_du54;
				ctx.V = ((int)((alu_val_du54 ^ alu_result_du54) & (alu_op_du54 ^ alu_result_du54)) < 0);
				ctx.R0 = alu_result_du54;
				/* BL FUN_02030208 */
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030208u, true);
				// The return address 0x020C4B13 is 0x020C4B12 with the Thumb bit set.
				// PushActiveCall records 0x020C4B12, the same address a pending resume jumps to,
				// and PopActiveCall drops it after the callee returns.
				ctx.R14 = 0x020C4B13u;
				LibRecomp.ARM9.Recomp.PushActiveCall(0x020C4B12u);
				Funcs.FUN_02030208(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				// An unwind that cannot resume here returns without popping the frame, just as
				// after the indirect call in FUN_020C4AE0.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4B12))
				{
					return;
				}
			// Block at 0x020c4b12
			l_0x020C4B12: // resumes at return address of callee returning to 0x020c4b12
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 1, true);
				/* POP {r3, pc} */
				uint ctx_R13_du61 = ctx.R13;
				uint ctx_addr_du61 = ctx_R13_du61;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du61);
				uint pc_du61 = NTRModern.ARM9.Memory.Read32(ctx_addr_du61 + 4);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du61, 2, false);
				ctx.R13 = ctx_R13_du61 + (8);
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du61, (pc_du61 & 1u) != 0);
				if ((pc_du61 & ~1u) != _entryLR)
				{
					switch (pc_du61 & ~1u)
					{
						case 0x020C4B14: goto l_0x020C4B14;
					}
					// Throws for even addresses from 0x020C4B06 to 0x020C4B18. The switch catches
					// 0x020C4B14 first.
					if ((pc_du61 & ~1u) - (0x020C4B04 + 2) < 20u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4B04", 0x020C4B12, pc_du61);
					uint ret_target_du61 = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du61);
					LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du61, _entryLR);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du61 & 1) << 5), 0xFF);
				return;
				uint pc_du71;
			// Block at 0x020c4b14
			l_0x020C4B14:
				do
				{
					NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 3, true);
					/* MOV r0, #1 */
					ctx.R0 = 1;
					/* LSL r0, r0, #12 */
					uint lsl_result_du70 = ctx.R0 << 12;
					ctx.N = (int)lsl_result_du70 < 0;
					ctx.Z = lsl_result_du70 == 0;
					ctx.C = (ctx.R0 & (1u << 20)) != 0;
					ctx.R0 = lsl_result_du70;
					/* POP {r3, pc} */
					uint ctx_R13_du71 = ctx.R13;
					uint ctx_addr_du71 = ctx_R13_du71;
					ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du71);
					pc_du71 = NTRModern.ARM9.Memory.Read32(ctx_addr_du71 + 4);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du71, 2, false);
					ctx.R13 = ctx_R13_du71 + (8);
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du71, (pc_du71 & 1u) != 0);
					// The entry LR ends the routine. A popped 0x020C4B14 reruns this block and
					// returns 0x1000 again.
					if ((pc_du71 & ~1u) == _entryLR)
					{
						goto EPILOGUE_RETURN;
					}
				} while ((pc_du71 & ~1u) == 0x020C4B14);
				// Reported against 0x020C4B18, using the same range as the POP at 0x020C4B12.
				if ((pc_du71 & ~1u) - (0x020C4B04 + 2) < 20u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4B04", 0x020C4B18, pc_du71);
				uint ret_target_du71 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du71);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du71, _entryLR);
				EPILOGUE_RETURN:
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du71 & 1) << 5), 0xFF);
			}
			
			/// <summary>
			/// Takes an object in R0 and a pointer in R1. When the object's 0x30 target exists, it
			/// copies the word at R1 to offset 0x44 of that target. Unless a halfword flag at 0x19E
			/// equals 1, it also stores that word through up to five slot pointers selected by a
			/// mask. It then sets a halfword when mask bit 0 is set. Finally, it calls through the
			/// object at offset 0x38, if present, with R1 as the argument.
			/// </summary>
			public static void FUN_020C4B1C(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(0x020C4B1C);
				// Save LR before writing: POP {pc} at the end may use it.
				uint _entryLR = ctx.R14 & ~1u;
				// The resume points are the loop head, the loop step, the mask-bit-0 test, the
				// check of offset 0x38 and the return from the indirect call.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B3E)) goto l_0x020C4B3E;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B52)) goto l_0x020C4B52;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B58)) goto l_0x020C4B58;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B6A)) goto l_0x020C4B6A;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C4B78)) goto l_0x020C4B78;
				}
				// Block begin
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B00, 2, true)
					+ LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B20, 4, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C4B1C);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C4B1C);
				}
				/* PUSH {r3, r4, r5, r6, r7, r14} */
				uint ctx_R13_du81 = ctx.R13;
				// The six registers fill 24 bytes, from r3 at SP-24 up to LR at SP-4. The final
				// POP reads them back in the same order.
				uint ctx_addr_du81 = ctx_R13_du81 - 24;
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81, ctx.R3);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81 + 4, ctx.R4);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81 + 8, ctx.R5);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81 + 12, ctx.R6);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81 + 16, ctx.R7);
				NTRModern.ARM9.Memory.Write32(ctx_addr_du81 + 20, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du81, 6, true);
				ctx.R13 = ctx_R13_du81 - (24);
				/* MOV r5, r0 */
				uint mov_val_du83 = ctx.R0;
				// R5 keeps the object and R4 the pointer argument across the whole routine,
				// including the indirect call at the end. Their callers' values are saved in the
				// frame for that reason.
				ctx.R5 = mov_val_du83;
				/* LDR r2, [r0, #0x30] */
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48);
				/* MOV r4, r1 */
				uint mov_val_du85 = ctx.R1;
				ctx.R4 = mov_val_du85;
				/* CMP r2, #0 */
				uint cmp_lhs_du84 = ctx.R2;
				uint cmp_rhs_du84 = 0;
				uint cmp_result_du84 = cmp_lhs_du84 - cmp_rhs_du84;
				ctx.Z = cmp_result_du84 == 0;
				/* BEQ 0x020C4B6A */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B6A, true);
					goto l_0x020C4B6A;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B20, 8, true);
				}
				/* LDR r0, [r4] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0);
				/* ADD r2, #24 */
				ctx.R2 = ctx.R2 + 24;
				/* STR r0, [r2, #44] */
				NTRModern.ARM9.Memory.Write32(ctx.R2 + 44, ctx.R0);
				/* LDR r1, [r2, #4] */
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
				/* LDR r0, =0x19E */
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C4B7C);
				// R2 is now the target plus 24, so the earlier store to [r2+44] wrote offset 0x44,
				// the word FUN_020C4AE0 reads. R1 is the word at target offset 28, and 0x19E is an
				// offset into the block R1 points to.
				ctx.R0 = 0x19Eu;
				/* LDRH r0, [r1, r0] */
				ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);
				/* CMP r0, #1 */
				uint cmp_lhs_du87 = ctx.R0;
				// The loaded halfword is zero-extended, so only the exact value 1 skips the slot
				// loop and goes straight to the mask-bit-0 test at 0x020C4B58.
				uint cmp_rhs_du87 = 1;
				uint cmp_result_du87 = cmp_lhs_du87 - cmp_rhs_du87;
				ctx.Z = cmp_result_du87 == 0;
				/* BEQ 0x020C4B58 */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B58, true);
					goto l_0x020C4B58;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B20, 3, true);
				}
				/* MOV r3, #0 */
				ctx.R3 = 0;
				/* MOV r1, #1 */
				ctx.R1 = 1;
				/* MOV r7, #38 */
				ctx.R7 = 38;
			// Block at 0x020c4b3e
			l_0x020C4B3E: // loop head
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B20, 1, true)
					+ LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B40, 4, true);
				// At the loop head, R3 counts from 0 to 4, R1 stays 1 and R7 stays 38, the offset
				// of the signed halfword mask from R2. Events are checked on every iteration.
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C4B3E);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C4B3E);
				}
				/* MOV r0, r1 */
				uint mov_val_du95 = ctx.R1;
				uint mov_result_du95 = mov_val_du95 + 0u;
				// The move is done as an add of zero, so C is recomputed and always comes out
				// false, because adding 0 never wraps.
				ctx.C = mov_result_du95 < mov_val_du95;
				ctx.R0 = mov_result_du95;
				/* LDRSH r6, [r2, r7] */
				ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R7);
				/* LSL r0, r3 */
				ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R3 & 0xFFu);
				/* TST r0, r6 */
				uint tst_result_du100 = ctx.R0 & ctx.R6;
				// 1 << R3 is tested against the sign-extended halfword at R2+38. For example, R3 =
				// 2 tests bit 2, and a clear bit skips the store for that slot.
				ctx.Z = tst_result_du100 == 0;
				/* BEQ 0x020C4B52 */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B52, true);
					goto l_0x020C4B52;
				}
				else
				{
					// With the bit set, the code below takes the slot pointer at R2 + 16 + 4 * R3
					// (R2 + 24 for R3 = 2). It then stores the word at R2+44, copied from *R1
					// earlier, through that pointer.
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B40, 5, true);
				}
				/* LSL r6, r3, #2 */
				ctx.R6 = ctx.R3 << 2;
				/* ADD r6, r2, r6 */
				ctx.R6 = ctx.R2 + ctx.R6;
				/* LDR r0, [r2, #44] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 44);
				/* LDR r6, [r6, #16] */
				ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16);
				/* STR r0, [r6] */
				NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
			// Block at 0x020c4b52
			l_0x020C4B52:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B40, 3, true);
				/* ADD r3, #1 */
				ctx.R3 = ctx.R3 + 1;
				/* CMP r3, #5 */
				uint cmp_lhs_du125 = ctx.R3;
				uint cmp_rhs_du125 = 5u;
				// Only C is set here, and BLO reads it. C becomes true once R3 reaches 5, so the
				// body runs for R3 = 0 to 4 and then falls into 0x020C4B58.
				ctx.C = cmp_lhs_du125 >= cmp_rhs_du125;
				/* BLO 0x020C4B3E */
				if (!ctx.C)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B3E, true);
					goto l_0x020C4B3E;
				}
			// Block at 0x020c4b58
			l_0x020C4B58:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B40, 4, true)
					+ LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B60, 1, true);
				/* MOV r0, #38 */
				ctx.R0 = 38;
				/* LDRSH r0, [r2, r0] */
				ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R0);
				/* MOV r3, #1 */
				ctx.R3 = 1;
				/* TST r0, r3 */
				uint tst_b_du138 = ctx.R3;
				// Bit 0 of the reloaded mask decides whether R3's value 1 is stored as a halfword
				// at 103 * 4 = 412 (0x19C) into the block at [R2+4].
				uint tst_result_du138 = ctx.R0 & tst_b_du138;
				ctx.Z = tst_result_du138 == 0;
				/* BEQ 0x020C4B6A */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B6A, true);
					goto l_0x020C4B6A;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B60, 4, true);
				}
				/* MOV r0, #103 */
				ctx.R0 = 103;
				/* LDR r1, [r2, #4] */
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
				/* LSL r0, r0, #2 */
				ctx.R0 = ctx.R0 << 2;
				/* STRH r3, [r1, r0] */
				NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R3);
			// Block at 0x020c4b6a
			l_0x020C4B6A:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B60, 3, true);
				/* LDR r0, [r5, #0x38] */
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 56);
				/* CMP r0, #0 */
				uint cmp_lhs_du143 = ctx.R0;
				// R5 still holds the original object, so this reads its offset 0x38 even when
				// every earlier step was skipped. A zero pointer goes straight to the final POP.
				uint cmp_rhs_du143 = 0;
				uint cmp_result_du143 = cmp_lhs_du143 - cmp_rhs_du143;
				ctx.N = (int)cmp_result_du143 < 0;
				ctx.Z = cmp_result_du143 == 0;
				ctx.C = cmp_lhs_du143 >= cmp_rhs_du143;
				ctx.V = ((int)((cmp_lhs_du143 ^ cmp_rhs_du143) & (cmp_lhs_du143 ^ cmp_result_du143)) < 0);
				/* BEQ 0x020C4B78 */
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4B78, true);
					goto l_0x020C4B78;
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B60, 4, true);
				}
				/* LDR r2, [r0] */
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				/* ADDS r1, r4, #0 */
				uint add_a_du150 = ctx.R4;
				uint add_b_du150 = 0u;
				// Adding 0 copies R4 into R1 and sets N and Z from it. C and V end false, because
				// adding zero neither wraps nor overflows.
				uint add_result_du150 = add_a_du150 + add_b_du150;
				ctx.N = (int)add_result_du150 < 0;
				ctx.Z = add_result_du150 == 0;
				ctx.C = add_result_du150 < add_a_du150;
				ctx.V = ((int)((add_a_du150 ^ add_result_du150) & (add_b_du150 ^ add_result_du150)) < 0);
				ctx.R1 = add_result_du150;
				/* LDR r2, [r2, #0x64] */
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 100);
				/* MOV r14, r15 */
				ctx.R14 = 0x020C4B79u;
				/* BX r2 */
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0);
				ctx.R14 = 0x020C4B79u;
				// The target is the word 0x64 (100) bytes into the block at the object's first
				// word, called with the object in R0 and the pointer argument in R1. The return
				// address 0x020C4B79 resumes at 0x020C4B78 in Thumb state.
				LibRecomp.ARM9.Recomp.LookupFunc(ctx.R2)(ctx);
				// An unwind that cannot resume at 0x020C4B78 returns with the 24-byte frame still
				// on the emulated stack.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4B78))
				{
					return;
				}
				// pc_du153 is declared outside the loop so that the while condition, the range
				// check and the epilogue all read the last popped value.
				uint pc_du153;
			// Block at 0x020c4b78
			l_0x020C4B78:
				do
				{
					NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4B60, 1, true);
					/* POP {r3, r4, r5, r6, r7, pc} */
					uint ctx_R13_du153 = ctx.R13;
					uint ctx_addr_du153 = ctx_R13_du153;
					ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153);
					ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153 + 4);
					ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153 + 8);
					ctx.R6 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153 + 12);
					ctx.R7 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153 + 16);
					pc_du153 = NTRModern.ARM9.Memory.Read32(ctx_addr_du153 + 20);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx_addr_du153, 6, false);
					ctx.R13 = ctx_R13_du153 + (24);
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_du153, (pc_du153 & 1u) != 0);
					// The entry LR is the normal return. Four in-function addresses jump to their
					// labels, and a popped 0x020C4B78 repeats the POP through the while condition.
					if ((pc_du153 & ~1u) == _entryLR)
					{
						goto EPILOGUE_RETURN;
					}
					switch (pc_du153 & ~1u)
					{
						case 0x020C4B3E: goto l_0x020C4B3E;
						case 0x020C4B52: goto l_0x020C4B52;
						case 0x020C4B58: goto l_0x020C4B58;
						case 0x020C4B6A: goto l_0x020C4B6A;
					}
				} while ((pc_du153 & ~1u) == 0x020C4B78);
				// Throws for even addresses from 0x020C4B1E to 0x020C4B7E that the switch did not
				// take, reported against 0x020C4B78.
				if ((pc_du153 & ~1u) - (0x020C4B1C + 2) < 98u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4B1C", 0x020C4B78, pc_du153);
				uint ret_target_du153 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_du153);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_du153, _entryLR);
				EPILOGUE_RETURN:
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc_du153 & 1) << 5), 0xFF);
			}
		}
	}
}
