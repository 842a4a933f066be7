/*
 * Fills a run of halfword fields in the structure passed in R0, as an emulated ARM9 Thumb routine
 * that keeps register, flag and cycle state in the RecompContext. It sets seven halfwords at
 * offsets 0x62 to 0x6e to 0x64. Then, for each nonzero halfword among offsets 0x30 to 0x38, it
 * calls FUN_0203C8C0 and FUN_02075DE4 to fill stack buffers, adds bytes from them into four stack
 * totals, and replaces the seven halfwords with FUN_020185E8 results. The totals are added to the
 * fields at 0x1e, 0x20, 0x28 and 0x1c and stored at 0x5a to 0x60, passing through FUN_020770E8
 * with 0x270f where shown; three halfwords at 0x54 to 0x58 follow from the entries at 0x2a to
 * 0x2e. Each call site is a resume point that the pending-resume checks at entry can jump back
 * into, and the epilogue dispatches on the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Expects R0 to point at the structure, R13 to have room for 168 bytes below it, and R14
		/// to hold the return address; on return R3 to R7 and R13 hold their entry values.
		/// </summary>
		public static void FUN_02077170(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02077170);
			// The entry return address with bit 0, the Thumb bit, cleared; the epilogue compares
			// the popped address with it to tell an ordinary return from any other jump.
			uint lr_02077170 = (ctx.R14 & ~1u);
			// When a resume is pending, each TakePendingResume probes one address just after a
			// call in this routine, and the first match jumps to the label after that call,
			// skipping the prologue and all code before that label.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x02077186))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(0x02077196))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(0x020771a6))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(0x020771b2))
				{
					goto L3;
				}
				if (Recomp.TakePendingResume(0x020771c4))
				{
					goto L4;
				}
				if (Recomp.TakePendingResume(0x020771d8))
				{
					goto L5;
				}
				if (Recomp.TakePendingResume(0x020771ec))
				{
					goto L6;
				}
				if (Recomp.TakePendingResume(0x020771f8))
				{
					goto L7;
				}
				if (Recomp.TakePendingResume(0x0207720c))
				{
					goto L8;
				}
				if (Recomp.TakePendingResume(0x02077220))
				{
					goto L9;
				}
				if (Recomp.TakePendingResume(0x02077228))
				{
					goto L10;
				}
				if (Recomp.TakePendingResume(0x02077238))
				{
					goto L11;
				}
				if (Recomp.TakePendingResume(0x02077246))
				{
					goto L12;
				}
				if (Recomp.TakePendingResume(0x0207725a))
				{
					goto L13;
				}
				if (Recomp.TakePendingResume(0x0207726c))
				{
					goto L14;
				}
				if (Recomp.TakePendingResume(0x02077282))
				{
					goto L15;
				}
				if (Recomp.TakePendingResume(0x02077286))
				{
					goto L16;
				}
				if (Recomp.TakePendingResume(0x02077298))
				{
					goto L17;
				}
				if (Recomp.TakePendingResume(0x020772a2))
				{
					goto L18;
				}
				if (Recomp.TakePendingResume(0x020772b2))
				{
					goto L19;
				}
				if (Recomp.TakePendingResume(0x020772ba))
				{
					goto L20;
				}
				if (Recomp.TakePendingResume(0x020772ca))
				{
					goto L21;
				}
				if (Recomp.TakePendingResume(0x020772cc))
				{
					goto L22;
				}
				if (Recomp.TakePendingResume(0x020772d2))
				{
					goto L23;
				}
			}
			// Charges instruction fetch cycles for the block, then calls NoteBlock and, once
			// Cycles reaches NextEvent, HandleEvents; the same pattern opens each loop head below.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077160, 8, true) + CPUTiming.FetchCycles(0x02077180, 3, true);
			Recomp.NoteBlock(ctx, 0x02077170);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02077170);
			}
			uint r13_02077170 = ctx.R13;
			// Pushes R3 to R7 and R14 as six words at SP-24, with the lowest register at the
			// lowest address, matching the six reads in the epilogue.
			uint addr_0207717c = r13_02077170 - 24;
			Memory.Write32(addr_0207717c, ctx.R3);
			Memory.Write32(addr_0207717c + 4, ctx.R4);
			Memory.Write32(addr_0207717c + 8, ctx.R5);
			Memory.Write32(addr_0207717c + 12, ctx.R6);
			Memory.Write32(addr_0207717c + 16, ctx.R7);
			Memory.Write32(addr_0207717c + 20, ctx.R14);
			// Subtracts from the cycle count the saving that sequential access gives for the six
			// stores.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0207717c, 6, true);
			ctx.R13 = r13_02077170 - 24;
			// Reserves 144 bytes of locals. Words at SP+4 to SP+16 are four running totals, SP+0
			// holds a slot pointer, and the areas from SP+20 upward are buffers filled by the
			// calls below.
			ctx.R13 = ctx.R13 - 144;
			// R5 keeps the structure pointer for the whole routine, and the loops rely on R4 to R7
			// surviving each call.
			ctx.R5 = ctx.R0;
			ctx.R0 = 0;
			// Clears the four totals at SP+16, SP+12, SP+8 and SP+4 before any entry adds to them.
			Memory.Write32(ctx.R13 + 16, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R2 = 0;
			ctx.R1 = 0x64;
		// Writes 0x64 into the seven halfwords at R5+0x62, R5+0x64, up to R5+0x6e, indexed by R2
		// from 0.
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077180, 7, true);
			Recomp.NoteBlock(ctx, 0x02077186);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02077186);
			}
			ctx.R0 = ctx.R2 << 1;
			ctx.R0 = ctx.R5 + ctx.R0;
			ctx.R0 = ctx.R0 + 0x62;
			ctx.R2 = ctx.R2 + 1;
			Memory.Write16(ctx.R0, (ushort)ctx.R1);
			// Compares R2 with 7 and loops while N differs from V, which is signed less-than. For
			// R2 = 3, 3 - 7 = -4 sets N and leaves V clear, so it loops; for R2 = 7 the result is
			// 0, and the loop ends after seven writes.
			uint rn_02080882; uint rd_02080882 = ctx.R2; uint op2_02080882 = 0x7; uint result_02080882 = rd_02080882 - op2_02080882; ctx.N = (int)result_02080882 < 0; ctx.V = (int)((rd_02080882 ^ op2_02080882) & (rd_02080882 ^ result_02080882)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077186, true);
				goto L0;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077180, 1, true);
			// R7 walks indices 3 to 7, so the outer loop reads the halfwords at R5+0x30 through
			// R5+0x38.
			ctx.R7 = 3;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077180, 5, true);
			Recomp.NoteBlock(ctx, 0x02077196);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02077196);
			}
			ctx.R0 = ctx.R7 << 1;
			ctx.R0 = ctx.R5 + ctx.R0;
			ctx.R1 = Loads.Halfword(ctx.R0 + 0x2a);
			rn_02080882 = ctx.R1; op2_02080882 = 0x0; result_02080882 = rn_02080882 - op2_02080882; ctx.N = (int)result_02080882 < 0; ctx.Z = result_02080882 == 0; ctx.C = rn_02080882 >= op2_02080882; ctx.V = (int)((rn_02080882 ^ op2_02080882) & (rn_02080882 ^ result_02080882)) < 0;
			// A zero entry skips all the work for this index and goes straight to the R7 increment
			// at L12.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077246, true);
				goto L12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771a0, 3, true);
			// R1 still holds the nonzero halfword just loaded, so FUN_0203C8C0 receives the buffer
			// at SP+128 and that value. The buffer is then the second argument of each
			// FUN_02075DE4 call below.
			ctx.R0 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
			ctx.R14 = 0x020771a7;
			Recomp.PushActiveCall(0x020771a6);
			RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			// If a callee is unwinding and this site is not the resume target, the routine returns
			// at once; otherwise execution continues at the label after the call.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020771a6))
			{
				return;
			}
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771a0, 6, true);
			ctx.R4 = ctx.R13 + 96;
			ctx.R4 = ctx.R4 + 2;
			// R0 = SP+98, copied through an add of zero that also sets N, Z, C and V.
			uint result_020809f2 = ctx.R4;
			uint rm_020809f2 = 0x0; uint result_020809f4 = result_020809f2 + rm_020809f2; ctx.N = (int)result_020809f4 < 0; ctx.Z = result_020809f4 == 0; ctx.C = result_020809f4 < result_020809f2; ctx.V = (int)((result_020809f2 ^ result_020809f4) & (rm_020809f2 ^ result_020809f4)) < 0;
			ctx.R0 = result_020809f4;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x020771b3;
			Recomp.PushActiveCall(0x020771b2);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020771b2))
			{
				return;
			}
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771a0, 7, true) + CPUTiming.FetchCycles(0x020771c0, 2, true);
			// Adds the unsigned byte at SP+101, three bytes into the buffer just filled, to the
			// total at SP+16.
			ctx.R1 = Memory.Read8(ctx.R4 + 3);
			ctx.R0 = Loads.Word(ctx.R13 + 16);
			ctx.R4 = ctx.R13 + 84;
			ctx.R0 = ctx.R0 + ctx.R1;
			Memory.Write32(ctx.R13 + 16, ctx.R0);
			uint result_02080a04 = ctx.R4;
			uint rm_02080a04 = 0x0; uint result_02080a06 = result_02080a04 + rm_02080a04; ctx.N = (int)result_02080a06 < 0; ctx.Z = result_02080a06 == 0; ctx.C = result_02080a06 < result_02080a04; ctx.V = (int)((result_02080a04 ^ result_02080a06) & (rm_02080a04 ^ result_02080a06)) < 0;
			ctx.R0 = result_02080a06;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x020771c5;
			Recomp.PushActiveCall(0x020771c4);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020771c4))
			{
				return;
			}
		L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771c0, 10, true);
			// Adds the unsigned byte at SP+86 to the total at SP+12, then fills a buffer at SP+70.
			ctx.R1 = Memory.Read8(ctx.R4 + 2);
			ctx.R0 = Loads.Word(ctx.R13 + 12);
			ctx.R4 = ctx.R13 + 68;
			ctx.R0 = ctx.R0 + ctx.R1;
			ctx.R4 = ctx.R4 + 2;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			uint result_02080a24 = ctx.R4;
			uint rm_02080a24 = 0x0; uint result_02080a26 = result_02080a24 + rm_02080a24; ctx.N = (int)result_02080a26 < 0; ctx.Z = result_02080a26 == 0; ctx.C = result_02080a26 < result_02080a24; ctx.V = (int)((result_02080a24 ^ result_02080a26) & (rm_02080a24 ^ result_02080a26)) < 0;
			ctx.R0 = result_02080a26;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x020771d9;
			Recomp.PushActiveCall(0x020771d8);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020771d8))
			{
				return;
			}
		L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771c0, 4, true) + CPUTiming.FetchCycles(0x020771e0, 6, true);
			ctx.R0 = 0x4;
			// Sign-extends the byte at SP+74, so a negative byte lowers the total at SP+8.
			ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			ctx.R4 = ctx.R13 + 56;
			ctx.R0 = ctx.R0 + ctx.R1;
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			uint result_02080a3c = ctx.R4;
			uint rm_02080a3c = 0x0; uint result_02080a3e = result_02080a3c + rm_02080a3c; ctx.N = (int)result_02080a3e < 0; ctx.Z = result_02080a3e == 0; ctx.C = result_02080a3e < result_02080a3c; ctx.V = (int)((result_02080a3c ^ result_02080a3e) & (rm_02080a3c ^ result_02080a3e)) < 0;
			ctx.R0 = result_02080a3e;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x020771ed;
			Recomp.PushActiveCall(0x020771ec);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020771ec))
			{
				return;
			}
		L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771e0, 6, true);
			ctx.R0 = 0x5;
			// Adds the signed byte at SP+61 to the total at SP+4; R4 then resets to 0 as the slot
			// index for the inner loop.
			ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			ctx.R4 = 0;
			ctx.R0 = ctx.R0 + ctx.R1;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
		// Inner loop over slots R4 = 0 to 6. R6 takes the signed current halfword at R5+0x62+2*R4,
		// and SP+0 keeps R5+2*R4 for the write-back in L11.
		L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020771e0, 4, true) + CPUTiming.FetchCycles(0x02077200, 6, true);
			Recomp.NoteBlock(ctx, 0x020771f8);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x020771f8);
			}
			ctx.R0 = ctx.R4 << 1;
			ctx.R1 = ctx.R5 + ctx.R0;
			ctx.R0 = 0x62;
			ctx.R6 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
			ctx.R0 = ctx.R13 + 40;
			Memory.Write32(ctx.R13, ctx.R1);
			uint result_02080a68 = ctx.R0;
			// R0 = SP+42, so the bytes read after this call lie at SP+48 onward.
			uint rm_02080a68 = 0x2; uint result_02080a6a = result_02080a68 + rm_02080a68; ctx.N = (int)result_02080a6a < 0; ctx.Z = result_02080a6a == 0; ctx.C = result_02080a6a < result_02080a68; ctx.V = (int)((result_02080a68 ^ result_02080a6a) & (rm_02080a68 ^ result_02080a6a)) < 0;
			ctx.R0 = result_02080a6a;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x0207720d;
			Recomp.PushActiveCall(0x0207720c);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207720c))
			{
				return;
			}
		L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077200, 7, true);
			ctx.R0 = ctx.R13 + 40;
			ctx.R0 = ctx.R0 + 2;
			ctx.R1 = ctx.R0 + ctx.R4;
			ctx.R0 = 0x6;
			// Reads the signed byte at SP+48+R4, this slot's entry in the buffer just filled.
			ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
			uint rd_02080a90 = ctx.R0; uint op2_02080a90 = 0x0; uint result_02080a90 = rd_02080a90 - op2_02080a90; ctx.N = (int)result_02080a90 < 0; ctx.Z = result_02080a90 == 0; ctx.C = rd_02080a90 >= op2_02080a90; ctx.V = (int)((rd_02080a90 ^ op2_02080a90) & (rd_02080a90 ^ result_02080a90)) < 0;
			// Negates R6 only when that byte and R6 are both negative; if either is zero or
			// positive, R6 stays as it is. Example: a byte of -3 with R6 = -50 gives R6 = 50,
			// while a byte of -3 with R6 = 40 leaves 40.
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077220, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02077200, 2, true);
				uint rd_02080a80 = ctx.R6; uint op2_02080a80 = 0x0; uint result_02080a80 = rd_02080a80 - op2_02080a80; ctx.N = (int)result_02080a80 < 0; ctx.Z = result_02080a80 == 0; ctx.C = rd_02080a80 >= op2_02080a80; ctx.V = (int)((rd_02080a80 ^ op2_02080a80) & (rd_02080a80 ^ result_02080a80)) < 0;
				if (ctx.N == ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02077220, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02077200, 1, true);
					uint rd_02080a8a = 0x0; uint op2_02080a8a = ctx.R6; uint result_02080a8a = rd_02080a8a - op2_02080a8a; ctx.N = (int)result_02080a8a < 0; ctx.Z = result_02080a8a == 0; ctx.C = rd_02080a8a >= op2_02080a8a; ctx.V = (int)((rd_02080a8a ^ op2_02080a8a) & (rd_02080a8a ^ result_02080a8a)) < 0;
					ctx.R6 = result_02080a8a;
				}
			}
		L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077220, 4, true);
			// Fills the buffer at SP+28, whose signed byte at SP+34+R4 becomes the multiplier in
			// L10.
			ctx.R0 = ctx.R13 + 28;
			ctx.R1 = ctx.R13 + 128;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075de4, true);
			ctx.R14 = 0x02077229;
			Recomp.PushActiveCall(0x02077228);
			RecompiledFuncs.ARM9.Funcs.FUN_02075DE4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02077228))
			{
				return;
			}
		L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077220, 8, true);
			ctx.R0 = ctx.R13 + 28;
			uint lhs_02080ab2 = ctx.R0;
			uint rhs_02080ab2 = ctx.R4;
			uint result_02080ab4 = lhs_02080ab2 + rhs_02080ab2;
			ctx.C = result_02080ab4 < lhs_02080ab2;
			ctx.V = (int)((lhs_02080ab2 ^ result_02080ab4) & (rhs_02080ab2 ^ result_02080ab4)) < 0;
			ctx.R1 = result_02080ab4;
			ctx.R0 = 0x6;
			ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
			ctx.R1 = 0x64;
			// The low 32 bits of R6 times that byte go to FUN_020185E8 in R0, with 0x64 in R1;
			// JumpCycles gets false here, where the other calls pass true.
			uint result_02080ac0 = ctx.R6 * ctx.R0;
			ctx.R0 = result_02080ac0;
			ctx.N = (int)result_02080ac0 < 0; ctx.Z = result_02080ac0 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
			ctx.R14 = 0x02077239;
			Recomp.PushActiveCall(0x02077238);
			RecompiledFuncs.ARM9.Funcs.FUN_020185E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02077238))
			{
				return;
			}
		L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077220, 4, true) + CPUTiming.FetchCycles(0x02077240, 3, true);
			// Reloads the slot base from SP+0, advances it by 0x62 to reach the slot, saves it
			// back, and stores the low 16 bits of FUN_020185E8's R0 there, replacing the value
			// read at L7.
			ctx.R1 = Loads.Word(ctx.R13 + 0);
			ctx.R4 = ctx.R4 + 1;
			ctx.R1 = ctx.R1 + 0x62;
			Memory.Write32(ctx.R13 + 0, ctx.R1);
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			// Uses the same signed less-than test as the first loop: repeats L7 while R4 < 7.
			uint rd_02080ae0 = ctx.R4; uint op2_02080ae0 = 0x7; uint result_02080ae0 = rd_02080ae0 - op2_02080ae0; ctx.N = (int)result_02080ae0 < 0; ctx.V = (int)((rd_02080ae0 ^ op2_02080ae0) & (rd_02080ae0 ^ result_02080ae0)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020771f8, true);
				goto L7;
			}
		L12:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077240, 3, true);
			// Moves to the next outer index; R7 = 8 fails the signed less-than test against 8,
			// which ends the loop after index 7.
			ctx.R7 = ctx.R7 + 1;
			uint rn_02080a76; uint rd_02080a76 = ctx.R7; uint op2_02080a76 = 0x8; uint result_02080a76 = rd_02080a76 - op2_02080a76; ctx.N = (int)result_02080a76 < 0; ctx.V = (int)((rd_02080a76 ^ op2_02080a76) & (rd_02080a76 ^ result_02080a76)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077196, true);
				goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077240, 7, true);
			// Computes the first output: the halfword at R5+0x1e plus the SP+16 total, passed to
			// FUN_020770E8 with R1 = 0x270f. R4 also keeps 0x270f across the call for reuse at
			// L13.
			ctx.R1 = Loads.Halfword(ctx.R5 + 0x1e);
			ctx.R0 = Loads.Word(ctx.R13 + 16);
			// Charges a word read at 0x020772e0 together with loading 0x270f.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020772e0);
			ctx.R4 = 0x270f;
			ctx.R0 = ctx.R1 + ctx.R0;
			uint result_02080b40 = ctx.R4;
			uint rm_02080b40 = 0x0; uint result_02080b42 = result_02080b40 + rm_02080b40; ctx.N = (int)result_02080b42 < 0; ctx.Z = result_02080b42 == 0; ctx.C = result_02080b42 < result_02080b40; ctx.V = (int)((result_02080b40 ^ result_02080b42) & (rm_02080b40 ^ result_02080b42)) < 0;
			ctx.R1 = result_02080b42;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020770e8, true);
			ctx.R14 = 0x0207725b;
			Recomp.PushActiveCall(0x0207725a);
			RecompiledFuncs.ARM9.Funcs.FUN_020770E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207725a))
			{
				return;
			}
		L13:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077240, 3, true) + CPUTiming.FetchCycles(0x02077260, 6, true);
			// Stores FUN_020770E8's result at R5+0x5c, then does the same with R5+0x20 plus the
			// SP+8 total for R5+0x5e.
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 0x5c;
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			ctx.R1 = Loads.Halfword(ctx.R5 + 0x20);
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			ctx.R0 = ctx.R1 + ctx.R0;
			uint result_02080b0e = ctx.R4;
			uint rm_02080b0e = 0x0; uint result_02080b10 = result_02080b0e + rm_02080b0e; ctx.N = (int)result_02080b10 < 0; ctx.Z = result_02080b10 == 0; ctx.C = result_02080b10 < result_02080b0e; ctx.V = (int)((result_02080b0e ^ result_02080b10) & (rm_02080b0e ^ result_02080b10)) < 0;
			ctx.R1 = result_02080b10;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020770e8, true);
			ctx.R14 = 0x0207726d;
			Recomp.PushActiveCall(0x0207726c);
			RecompiledFuncs.ARM9.Funcs.FUN_020770E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207726c))
			{
				return;
			}
		L14:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077260, 6, true);
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 0x5e;
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			// When the byte at R5+12 equals 0xf, R5+0x60 gets only the signed halfword at R5+0x28;
			// for any other value the SP+4 total is added first. Neither path goes through
			// FUN_020770E8.
			ctx.R0 = Memory.Read8(ctx.R5 + 12);
			uint rd_02080b1e = ctx.R0; uint op2_02080b1e = 0xf; uint result_02080b1e = rd_02080b1e - op2_02080b1e; ctx.Z = result_02080b1e == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077282, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02077260, 4, true) + CPUTiming.FetchCycles(0x02077280, 1, true);
				ctx.R0 = 0x28;
				ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				ctx.R0 = Loads.Word(ctx.R13 + 4);
				ctx.R1 = ctx.R1 + ctx.R0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02077286, true);
				goto L16;
			}
		L15:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077280, 2, true);
			ctx.R0 = 0x28;
			ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
		L16:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077280, 9, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x60;
			Memory.Write16(ctx.R0, (ushort)ctx.R1);
			// The halfword at R5+0x1c plus the SP+12 total goes through FUN_020770E8 with 0x270f;
			// the result lands at R5+0x5a in L17 and is the base for the next loop.
			ctx.R1 = Loads.Halfword(ctx.R5 + 0x1c);
			ctx.R0 = Loads.Word(ctx.R13 + 12);
			uint lhs_02080b46 = ctx.R1;
			uint rhs_02080b46 = ctx.R0;
			uint result_02080b48 = lhs_02080b46 + rhs_02080b46;
			ctx.N = (int)result_02080b48 < 0;
			ctx.Z = result_02080b48 == 0;
			ctx.C = result_02080b48 < lhs_02080b46;
			ctx.V = (int)((lhs_02080b46 ^ result_02080b48) & (rhs_02080b46 ^ result_02080b48)) < 0;
			ctx.R0 = result_02080b48;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020772e0);
			ctx.R1 = 0x270f;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020770e8, true);
			ctx.R14 = 0x02077299;
			Recomp.PushActiveCall(0x02077298);
			RecompiledFuncs.ARM9.Funcs.FUN_020770E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02077298))
			{
				return;
			}
		L17:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02077280, 4, true) + CPUTiming.FetchCycles(0x020772a0, 1, true);
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 0x5a;
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			// R6 walks indices 0 to 2 over the halfwords at R5+0x2a to R5+0x2e; R7 points at the
			// stack buffer at SP+20.
			ctx.R6 = 0x0;
			ctx.R7 = ctx.R13 + 20;
		L18:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772a0, 5, true);
			Recomp.NoteBlock(ctx, 0x020772a2);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x020772a2);
			}
			ctx.R0 = ctx.R6 << 1;
			// R4 = R5+2*R6 survives the calls and addresses the output at R4+0x54 in L23.
			ctx.R4 = ctx.R5 + ctx.R0;
			ctx.R1 = Loads.Halfword(ctx.R4 + 0x2a);
			uint rn_020772aa = ctx.R1; uint op2_020772aa = 0x0; uint result_020772aa = rn_020772aa - op2_020772aa; ctx.N = (int)result_020772aa < 0; ctx.Z = result_020772aa == 0; ctx.C = rn_020772aa >= op2_020772aa; ctx.V = (int)((rn_020772aa ^ op2_020772aa) & (rn_020772aa ^ result_020772aa)) < 0;
			// A zero entry copies the R5+0x5a value unchanged into this index's output at L22.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020772cc, true);
				goto L22;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772a0, 3, true);
			ctx.R0 = ctx.R13 + 112;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
			ctx.R14 = 0x020772b3;
			Recomp.PushActiveCall(0x020772b2);
			RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020772b2))
			{
				return;
			}
		L19:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772a0, 4, true);
			uint lhs_02080ba2 = ctx.R7;
			uint rhs_02080ba2 = 0x0;
			uint result_02080ba4 = lhs_02080ba2 + rhs_02080ba2;
			ctx.N = (int)result_02080ba4 < 0;
			ctx.Z = result_02080ba4 == 0;
			ctx.C = result_02080ba4 < lhs_02080ba2;
			ctx.V = (int)((lhs_02080ba2 ^ result_02080ba4) & (rhs_02080ba2 ^ result_02080ba4)) < 0;
			ctx.R0 = result_02080ba4;
			// FUN_02075D84 receives SP+20 in R0 and, in R1, the buffer FUN_0203C8C0 built at
			// SP+112.
			ctx.R1 = ctx.R13 + 112;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075d84, true);
			ctx.R14 = 0x020772bb;
			Recomp.PushActiveCall(0x020772ba);
			RecompiledFuncs.ARM9.Funcs.FUN_02075D84(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020772ba))
			{
				return;
			}
		L20:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772a0, 3, true) + CPUTiming.FetchCycles(0x020772c0, 5, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x5a;
			// Adds the halfword at SP+22 to the R5+0x5a value and passes the sum with 0x270f to
			// FUN_020770E8.
			ctx.R1 = Loads.Halfword(ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R7 + 2);
			uint lhs_02080bc0 = ctx.R1;
			uint rhs_02080bc0 = ctx.R0;
			uint result_02080bc2 = lhs_02080bc0 + rhs_02080bc0;
			ctx.N = (int)result_02080bc2 < 0;
			ctx.Z = result_02080bc2 == 0;
			ctx.C = result_02080bc2 < lhs_02080bc0;
			ctx.V = (int)((lhs_02080bc0 ^ result_02080bc2) & (rhs_02080bc0 ^ result_02080bc2)) < 0;
			ctx.R0 = result_02080bc2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020772e0);
			ctx.R1 = 0x270f;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020770e8, true);
			ctx.R14 = 0x020772cb;
			Recomp.PushActiveCall(0x020772ca);
			RecompiledFuncs.ARM9.Funcs.FUN_020770E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020772ca))
			{
				return;
			}
		L21:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772c0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020772d2, true);
			goto L23;
		L22:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772c0, 3, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 0x5a;
			ctx.R0 = Loads.Halfword(ctx.R0);
		L23:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020772c0, 5, true);
			// Writes R0 to R5+0x54, R5+0x56 or R5+0x58 for R6 = 0, 1 or 2, then loops while R6 <
			// 3.
			ctx.R4 = ctx.R4 + 0x54;
			ctx.R6 = ctx.R6 + 1;
			Memory.Write16(ctx.R4, (ushort)ctx.R0);
			rn_02080a76 = ctx.R6; op2_02080a76 = 0x3; result_02080a76 = rn_02080a76 - op2_02080a76; ctx.N = (int)result_02080a76 < 0; ctx.Z = result_02080a76 == 0; ctx.C = rn_02080a76 >= op2_02080a76; ctx.V = (int)((rn_02080a76 ^ op2_02080a76) & (rn_02080a76 ^ result_02080a76)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020772a2, true);
				goto L18;
			}
			Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020772c0, 2, true);
			// Releases the 144 bytes of locals, pops R3 to R7 and the saved R14 as the new pc, and
			// restores R13 to its entry value.
			ctx.R13 = ctx.R13 + 144;
			uint r13_02080bc2 = ctx.R13;
			uint addr_02080bcc = r13_02080bc2;
			ctx.R3 = Memory.Read32(addr_02080bcc);
			ctx.R4 = Memory.Read32(addr_02080bcc + 4);
			ctx.R5 = Memory.Read32(addr_02080bcc + 8);
			ctx.R6 = Memory.Read32(addr_02080bcc + 12);
			ctx.R7 = Memory.Read32(addr_02080bcc + 16);
			uint pc_02080bc4 = Memory.Read32(addr_02080bcc + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02080bcc, 6, false);
			ctx.R13 = r13_02080bc2 + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(pc_02080bc4, (pc_02080bc4 & 1) != 0);
			// A popped address equal to the entry return address is an ordinary return and skips
			// the dispatch.
			if ((pc_02080bc4 & ~1u) == lr_02077170)
			{
				goto BranchEnd;
			}
			// Any other popped address that matches a label in this routine jumps back into it.
			switch (pc_02080bc4 & ~1u)
			{
				case 0x02077186:
					goto L0;
				case 0x02077196:
					goto L1;
				case 0x020771f8:
					goto L7;
				case 0x02077220:
					goto L9;
				case 0x02077246:
					goto L12;
				case 0x02077282:
					goto L15;
				case 0x02077286:
					goto L16;
				case 0x020772a2:
					goto L18;
				case 0x020772cc:
					goto L22;
				case 0x020772d2:
					goto L23;
			}
			// An address inside this routine's range that is not a known label raises a jump
			// error; addresses outside it go to IndirectJump and then TailJump.
			if ((pc_02080bc4 & ~1u) > 0x02077171 && (pc_02080bc4 & ~1u) < 0x020772e4)
			{
				throw Recomp.JumpError("FUN_02077170", 0x020772de, pc_02080bc4);
			}
			// Keeps R14 as it stands before IndirectJump runs, so TailJump receives it along with
			// the entry return address.
			uint pc_return_02077170 = ctx.R14;
			Recomp.IndirectJump(ctx, pc_02080bc4);
			Recomp.TailJump(ctx, pc_return_02077170, lr_02077170);
		// Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address: an address
		// ending in 1 leaves Thumb state set, and one ending in 0 clears it.
		BranchEnd:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (((pc_02080bc4 >> 0) & 1) << 5), 255);
		}
	}
}
