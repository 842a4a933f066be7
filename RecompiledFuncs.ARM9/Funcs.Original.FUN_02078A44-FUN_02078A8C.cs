/*
 * Two routines that each look up a halfword, add a caller offset, and, depending on r2, pass a
 * second looked-up halfword to a callee. Each multiplies r0 by 20 to index a table at 0x020E7190,
 * reads a halfword there and adds r1 to get a record number in r3. If r2 is 0 or 1, the record
 * number is multiplied by 10 and a halfword is read from 0x020E770E or 0x020E7710. That value goes
 * to FUN_020C9EE4 with r0=0x21, or to FUN_020C9F60 with r0=1 and r1=0x21. Any other r2 returns at
 * once. Each pop either returns to the caller, re-enters a block of the same routine or leaves
 * through an indirect jump, and pending resumes can restart execution at the labelled blocks.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Entry: 02078A44
		/// </summary>
		public static void FUN_02078A44(RecompContext ctx) // 02078A44
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02078A44);
			// Bit 0 is cleared so the popped return address can be compared with the caller's
			// address whatever its Thumb bit. The value is captured now because the bl sequences
			// later overwrite R14.
			uint LR = ctx.R14 & ~1u;
			// When an unwind is being replayed, control jumps straight to the matching block or
			// post-call label instead of running the prologue again, so nothing is pushed a second
			// time.
			if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078A5C)) goto Block1_02078A5C;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078A6C)) goto Return1_02078A6C;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078A6E)) goto Block2_02078A6E;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078A7E)) goto Return2_02078A7E;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A40, 9, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078A44);
			// The entry fetch cycles are charged first, so any event they make due is handled
			// before the push touches memory.
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078A44);
			// push {r3, lr}
			uint R13_Pre21 = ctx.R13;
			// The push stores r3 at the lower address and lr four bytes above it, then lowers SP
			// by 8. Each pop below reads the same two words in the same order.
			uint PushAddr22 = (uint)(R13_Pre21 - 8u);
			NTRModern.ARM9.Memory.Write32(PushAddr22, ctx.R3);
			NTRModern.ARM9.Memory.Write32(PushAddr22 + 4u, ctx.R14);
			// The two stores are sequential accesses, so the cycle saving is subtracted rather
			// than charging each store as a separate access.
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PushAddr22, 2, true);
			ctx.R13 = (uint)(R13_Pre21 - 8u);
			// mov r3, #0x14
			ctx.R3 = 0x00000014u;
			// mul r3, r0, r3
			uint value23 = ctx.R0;
			uint multiplier24 = ctx.R3;
			// The product wraps modulo 2^32, as the ARM mul does. For example, r0=3 gives r3=60,
			// so the next halfword is read from 0x020E7190+60 = 0x020E71CC.
			uint product25 = unchecked(value23 * multiplier24);
			ctx.R3 = product25;
			// The literal-pool load is charged as a word read, but its value is folded into the
			// constant assigned below.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078A80);
			// ldr r0, [0x02078a80]
			ctx.R0 = 0x020E7190u;
			// ldrh r0, [r0, r3]
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R3);
			// add r3, r0, r1
			ctx.R3 = unchecked(ctx.R0 + ctx.R1);
			// mov r0, #0
			ctx.R0 = 0;
			// cmp r2, #0
			uint Comparison32_31 = ctx.R2;
			// Only Z is computed because the branch that follows tests nothing else.
			ctx.Z = Comparison32_31 == 0;
			// r2 == 0 selects the table whose base is 0x020E770E.
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078A5C, true);
				goto Block1_02078A5C;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A40, 2, true);
			// cmp r2, #1
			uint Operand38 = ctx.R2;
			uint Operand39 = (uint)1;
			uint Result40 = unchecked(Operand38 - Operand39);
			ctx.N = (int)(Result40) < 0;
			ctx.Z = (Result40 == 0u);
			ctx.C = (Operand38 >= Operand39);
			ctx.V = (int)((Operand38 ^ Operand39) & (Operand38 ^ Result40)) < 0;
			// r2 == 1 selects the table based two bytes higher, at 0x020E7710. Any other r2 value
			// falls through to the pop below.
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078A6E, true);
				goto Block2_02078A6E;
			}
			// pop {r3, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A40, 1, true);
			// On this path r0 was set to 0 before the compares, so the caller receives 0. r3 gets
			// back the value pushed on entry.
			uint R13_Pre41 = ctx.R13;
			uint PopAddr42 = R13_Pre41;
			ctx.R3 = NTRModern.ARM9.Memory.Read32(PopAddr42);
			uint PopJumpTarget43 = NTRModern.ARM9.Memory.Read32(PopAddr42 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr42, 2, false);
			ctx.R13 = (uint)(R13_Pre41 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget43, (PopJumpTarget43 & 1u) != 0u);
			// A popped address equal to the entry LR is an ordinary return. Anything else is
			// handled as a computed jump.
			if ((PopJumpTarget43 & ~1u) != LR)
			{
				switch (PopJumpTarget43 & ~1u)
				{
					case 0x02078A5C: goto Block1_02078A5C;
					case 0x02078A6E: goto Block2_02078A6E;
				}
				// Any address from 0x02078A46 up to 0x02078A8B (0x02078A46 + 70 - 1) lies inside
				// this routine but is not a block entry, so it cannot be reached and raises a jump
				// error.
				if ((PopJumpTarget43 & ~1u) - 0x02078A46u < 70u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A44", 0x02078A5A, PopJumpTarget43);
				uint ReturnAddress44 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget43);
				// A target outside the routine is run through the indirect-jump dispatcher, and
				// TailJump then continues using the R14 captured before that call.
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress44, LR);
			}
			// This is a pop return: bit 0 of the popped return address is copied into CPSR bit 5, so
			// an odd return address resumes in Thumb state.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget43 & 1u) << 5), 0xFF);
			return /* bx lr */;
			// Reached when r2 was 0, either from the first branch, from a popped address or from a
			// pending resume.
			Block1_02078A5C:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A40, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A60, 6, true);
			// mov r1, #0xa
			ctx.R1 = 0x0000000Au;
			// adds r2, r3, #0
			uint Operand45 = ctx.R3;
			uint Operand46 = 0u;
			uint Result47 = unchecked(Operand45 + Operand46);
			// Adding zero can never carry or overflow, so C and V both end up false here.
			ctx.C = Result47 < Operand45;
			ctx.V = (int)((Operand45 ^ Result47) & (Operand46 ^ Result47)) < 0;
			ctx.R2 = Result47;
			// mul r2, r1, r2
			uint value48 = ctx.R1;
			uint multiplier49 = ctx.R2;
			// The record number is scaled by 10. For example, r3=5 gives r2=50, so the halfword is
			// read from 0x020E770E+50 = 0x020E7740.
			uint product50 = unchecked(value48 * multiplier49);
			ctx.R2 = product50;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078A84);
			// ldr r1, [0x02078a84]
			ctx.R1 = 0x020E770Eu;
			// movs r0, #0x21
			uint Immediate51 = 0x00000021u;
			ctx.N = (int)Immediate51 < 0;
			ctx.Z = Immediate51 == 0u;
			ctx.R0 = Immediate51;
			// ldrh r1, [r1, r2]
			ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
			// bl #0x20c9ee4
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9EE4, true);
			// The return address is the post-call pop at 0x02078A6C, with bit 0 set so the return
			// stays in Thumb state.
			ctx.R14 = 0x02078A6D | 1u;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x02078A6C);
			Funcs.FUN_020C9EE4(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// If the callee started an unwind that does not resume here, the routine returns at
			// once and leaves its stack frame in place.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078A6C)) return;
			// A pending resume for 0x02078A6C enters here and continues with the frame still on
			// the stack.
			Return1_02078A6C:
			// pop {r3, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A60, 1, true);
			uint R13_Pre52 = ctx.R13;
			uint PopAddr53 = R13_Pre52;
			ctx.R3 = NTRModern.ARM9.Memory.Read32(PopAddr53);
			uint PopJumpTarget54 = NTRModern.ARM9.Memory.Read32(PopAddr53 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr53, 2, false);
			ctx.R13 = (uint)(R13_Pre52 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget54, (PopJumpTarget54 & 1u) != 0u);
			if ((PopJumpTarget54 & ~1u) != LR)
			{
				switch (PopJumpTarget54 & ~1u)
				{
					case 0x02078A5C: goto Block1_02078A5C;
					case 0x02078A6E: goto Block2_02078A6E;
				}
				// The same range check as the first pop applies, reported at this pop's own
				// address.
				if ((PopJumpTarget54 & ~1u) - 0x02078A46u < 70u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A44", 0x02078A6C, PopJumpTarget54);
				uint ReturnAddress55 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget54);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress55, LR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget54 & 1u) << 5), 0xFF);
			return /* bx lr */;
			// Reached when r2 was 1. Apart from the table base 0x020E7710, this mirrors the r2 ==
			// 0 block.
			Block2_02078A6E:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A60, 8, true);
			// mov r1, #0xa
			ctx.R1 = 0x0000000Au;
			// adds r2, r3, #0
			uint Operand56 = ctx.R3;
			uint Operand57 = 0u;
			uint Result58 = unchecked(Operand56 + Operand57);
			ctx.C = Result58 < Operand56;
			ctx.V = (int)((Operand56 ^ Result58) & (Operand57 ^ Result58)) < 0;
			ctx.R2 = Result58;
			// mul r2, r1, r2
			uint value59 = ctx.R1;
			uint multiplier60 = ctx.R2;
			uint product61 = unchecked(value59 * multiplier60);
			ctx.R2 = product61;
			// For example, r3=5 gives offset 50, and the halfword is read from 0x020E7710+50 =
			// 0x020E7742.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078A88);
			// ldr r1, [0x02078a88]
			ctx.R1 = 0x020E7710u;
			// movs r0, #0x21
			uint Immediate62 = 0x00000021u;
			ctx.N = (int)Immediate62 < 0;
			ctx.Z = Immediate62 == 0u;
			ctx.R0 = Immediate62;
			// ldrh r1, [r1, r2]
			ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
			// bl #0x20c9ee4
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9EE4, true);
			// The return address is the pop at 0x02078A7E, with the Thumb bit set.
			ctx.R14 = 0x02078A7F | 1u;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x02078A7E);
			Funcs.FUN_020C9EE4(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078A7E)) return;
			// This is the resume target for 0x02078A7E, and it unwinds the frame pushed on entry.
			Return2_02078A7E:
			// pop {r3, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A60, 1, true);
			uint R13_Pre63 = ctx.R13;
			uint PopAddr64 = R13_Pre63;
			ctx.R3 = NTRModern.ARM9.Memory.Read32(PopAddr64);
			uint PopJumpTarget65 = NTRModern.ARM9.Memory.Read32(PopAddr64 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr64, 2, false);
			ctx.R13 = (uint)(R13_Pre63 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget65, (PopJumpTarget65 & 1u) != 0u);
			if ((PopJumpTarget65 & ~1u) != LR)
			{
				switch (PopJumpTarget65 & ~1u)
				{
					case 0x02078A5C: goto Block1_02078A5C;
					case 0x02078A6E: goto Block2_02078A6E;
				}
				if ((PopJumpTarget65 & ~1u) - 0x02078A46u < 70u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A44", 0x02078A7E, PopJumpTarget65);
				uint ReturnAddress66 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget65);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress66, LR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget65 & 1u) << 5), 0xFF);
			return /* bx lr */;
		}
		/// <summary>
		/// Entry: 02078A8C
		/// </summary>
		public static void FUN_02078A8C(RecompContext ctx) // 02078A8C
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x02078A8C);
			// As in the first routine, the caller's return address is saved before the bl
			// sequences overwrite R14.
			uint LR = ctx.R14 & ~1u;
			if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078AA2)) goto Block1_02078AA2;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078AB4)) goto Return1_02078AB4;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078AB6)) goto Block2_02078AB6;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078AC8)) goto Return2_02078AC8;
			}
			// This entry charges 8 fetches from the block at 0x02078A80 before any pending event
			// check.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A80, 8, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078A8C);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078A8C);
			// push {r4, lr}
			uint R13_Pre21 = ctx.R13;
			uint PushAddr22 = (uint)(R13_Pre21 - 8u);
			// r4 is saved instead of r3 because this routine uses r4 as the scaled offset and
			// restores it at every pop.
			NTRModern.ARM9.Memory.Write32(PushAddr22, ctx.R4);
			NTRModern.ARM9.Memory.Write32(PushAddr22 + 4u, ctx.R14);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PushAddr22, 2, true);
			ctx.R13 = (uint)(R13_Pre21 - 8u);
			// mov r3, #0x14
			ctx.R3 = 0x00000014u;
			// mul r3, r0, r3
			uint value23 = ctx.R0;
			uint multiplier24 = ctx.R3;
			// The index scaling is the same as in the first routine: r0 times 20 into the table at
			// 0x020E7190.
			uint product25 = unchecked(value23 * multiplier24);
			ctx.R3 = product25;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078ACC);
			// ldr r0, [0x02078acc]
			ctx.R0 = 0x020E7190u;
			// ldrh r0, [r0, r3]
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R3);
			// add r3, r0, r1
			ctx.R3 = unchecked(ctx.R0 + ctx.R1);
			// cmp r2, #0
			uint Comparison32_31 = ctx.R2;
			ctx.Z = Comparison32_31 == 0;
			// r0 is not cleared here, so on the fall-through return the caller gets the halfword
			// read above.
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078AA2, true);
				goto Block1_02078AA2;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078A80, 2, true);
			// cmp r2, #1
			uint Operand38 = ctx.R2;
			uint Operand39 = (uint)1;
			uint Result40 = unchecked(Operand38 - Operand39);
			ctx.N = (int)(Result40) < 0;
			ctx.Z = (Result40 == 0u);
			ctx.C = (Operand38 >= Operand39);
			ctx.V = (int)((Operand38 ^ Operand39) & (Operand38 ^ Result40)) < 0;
			// r2 == 1 selects the table at 0x020E7710. Any other value returns with r4 restored.
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078AB6, true);
				goto Block2_02078AB6;
			}
			// pop {r4, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AA0, 1, true);
			uint R13_Pre41 = ctx.R13;
			uint PopAddr42 = R13_Pre41;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(PopAddr42);
			uint PopJumpTarget43 = NTRModern.ARM9.Memory.Read32(PopAddr42 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr42, 2, false);
			ctx.R13 = (uint)(R13_Pre41 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget43, (PopJumpTarget43 & 1u) != 0u);
			if ((PopJumpTarget43 & ~1u) != LR)
			{
				switch (PopJumpTarget43 & ~1u)
				{
					case 0x02078AA2: goto Block1_02078AA2;
					case 0x02078AB6: goto Block2_02078AB6;
				}
				// Any address from 0x02078A8E up to 0x02078AD7 (0x02078A8E + 74 - 1) is inside
				// this routine but is not a block entry, so it raises a jump error.
				if ((PopJumpTarget43 & ~1u) - 0x02078A8Eu < 74u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A8C", 0x02078AA0, PopJumpTarget43);
				uint ReturnAddress44 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget43);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress44, LR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget43 & 1u) << 5), 0xFF);
			return /* bx lr */;
			// Reached when r2 was 0. The halfword is read from 0x020E770E, indexed by r3 times 10.
			Block1_02078AA2:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AA0, 9, true);
			// mov r2, #0xa
			ctx.R2 = 0x0000000Au;
			// adds r4, r3, #0
			uint Operand45 = ctx.R3;
			uint Operand46 = 0u;
			uint Result47 = unchecked(Operand45 + Operand46);
			// Adding zero leaves C and V false. N and Z are set later by the movs to r1.
			ctx.C = Result47 < Operand45;
			ctx.V = (int)((Operand45 ^ Result47) & (Operand46 ^ Result47)) < 0;
			ctx.R4 = Result47;
			// mul r4, r2, r4
			uint value48 = ctx.R2;
			uint multiplier49 = ctx.R4;
			uint product50 = unchecked(value48 * multiplier49);
			ctx.R4 = product50;
			// Unlike the first routine, the looked-up halfword goes in r2, with r0=1 and r1=0x21
			// as the other arguments to FUN_020C9F60.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078AD0);
			// ldr r2, [0x02078ad0]
			ctx.R2 = 0x020E770Eu;
			// mov r0, #1
			ctx.R0 = 0x00000001u;
			// ldrh r2, [r2, r4]
			ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R4);
			// movs r1, #0x21
			uint Immediate51 = 0x00000021u;
			ctx.N = (int)Immediate51 < 0;
			ctx.Z = Immediate51 == 0u;
			ctx.R1 = Immediate51;
			// bl #0x20c9f60
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60, true);
			// The callee returns to the pop at 0x02078AB4, with the Thumb bit set.
			ctx.R14 = 0x02078AB5 | 1u;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x02078AB4);
			Funcs.FUN_020C9F60(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// A callee unwind that does not resume at 0x02078AB4 ends this routine without popping
			// its frame.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078AB4)) return;
			Return1_02078AB4:
			// pop {r4, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AA0, 1, true);
			uint R13_Pre52 = ctx.R13;
			uint PopAddr53 = R13_Pre52;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(PopAddr53);
			uint PopJumpTarget54 = NTRModern.ARM9.Memory.Read32(PopAddr53 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr53, 2, false);
			ctx.R13 = (uint)(R13_Pre52 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget54, (PopJumpTarget54 & 1u) != 0u);
			// The same return check applies: only the entry LR counts as a normal return, and the
			// two block addresses re-enter the routine.
			if ((PopJumpTarget54 & ~1u) != LR)
			{
				switch (PopJumpTarget54 & ~1u)
				{
					case 0x02078AA2: goto Block1_02078AA2;
					case 0x02078AB6: goto Block2_02078AB6;
				}
				if ((PopJumpTarget54 & ~1u) - 0x02078A8Eu < 74u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A8C", 0x02078AB4, PopJumpTarget54);
				uint ReturnAddress55 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget54);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress55, LR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget54 & 1u) << 5), 0xFF);
			return /* bx lr */;
			// Reached when r2 was 1. This block uses 0x020E7710 as the base but otherwise matches
			// the r2 == 0 block.
			Block2_02078AB6:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AA0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AC0, 4, true);
			// mov r2, #0xa
			ctx.R2 = 0x0000000Au;
			// adds r4, r3, #0
			uint Operand56 = ctx.R3;
			uint Operand57 = 0u;
			uint Result58 = unchecked(Operand56 + Operand57);
			ctx.C = Result58 < Operand56;
			ctx.V = (int)((Operand56 ^ Result58) & (Operand57 ^ Result58)) < 0;
			ctx.R4 = Result58;
			// mul r4, r2, r4
			uint value59 = ctx.R2;
			uint multiplier60 = ctx.R4;
			uint product61 = unchecked(value59 * multiplier60);
			ctx.R4 = product61;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078AD4);
			// ldr r2, [0x02078ad4]
			ctx.R2 = 0x020E7710u;
			// mov r0, #1
			ctx.R0 = 0x00000001u;
			// ldrh r2, [r2, r4]
			ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R4);
			// movs r1, #0x21
			uint Immediate62 = 0x00000021u;
			ctx.N = (int)Immediate62 < 0;
			ctx.Z = Immediate62 == 0u;
			ctx.R1 = Immediate62;
			// bl #0x20c9f60
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60, true);
			// The return address is the pop at 0x02078AC8, with the Thumb bit set.
			ctx.R14 = 0x02078AC9 | 1u;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x02078AC8);
			Funcs.FUN_020C9F60(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078AC8)) return;
			// This is the resume target after FUN_020C9F60 on the r2 == 1 path. It restores r4 and
			// SP from the entry push.
			Return2_02078AC8:
			// pop {r4, pc}
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078AC0, 1, true);
			uint R13_Pre63 = ctx.R13;
			uint PopAddr64 = R13_Pre63;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(PopAddr64);
			uint PopJumpTarget65 = NTRModern.ARM9.Memory.Read32(PopAddr64 + 4u);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(PopAddr64, 2, false);
			ctx.R13 = (uint)(R13_Pre63 + 8u);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(PopJumpTarget65, (PopJumpTarget65 & 1u) != 0u);
			if ((PopJumpTarget65 & ~1u) != LR)
			{
				switch (PopJumpTarget65 & ~1u)
				{
					case 0x02078AA2: goto Block1_02078AA2;
					case 0x02078AB6: goto Block2_02078AB6;
				}
				if ((PopJumpTarget65 & ~1u) - 0x02078A8Eu < 74u)
					throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078A8C", 0x02078AC8, PopJumpTarget65);
				uint ReturnAddress66 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, PopJumpTarget65);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ReturnAddress66, LR);
			}
			// Bit 0 of the popped address again decides the Thumb state on return, as at the other
			// pops.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((PopJumpTarget65 & 1u) << 5), 0xFF);
			return /* bx lr */;
		}
	}
}
