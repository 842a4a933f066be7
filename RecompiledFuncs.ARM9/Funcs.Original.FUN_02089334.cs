/*
 * Copies one row of a table with a 176-byte stride into a record, then passes that record on. The
 * incoming r0 picks the row, and the incoming r1 is kept in r5. FUN_020936B4 is called with r0 = 0
 * and the incoming r1, and the r0 it returns is used as the record's address. Ten fields are
 * copied into that record. The byte stored at offset 8 then selects, through a Thumb jump table, a
 * constant that is written to offset 9 or offset 10. Finally FUN_020989B8 is called with the same
 * record address and the saved r1. Cycle counting, event checks and resume labels let the
 * scheduler stop and re-enter this code at each call return and at each block.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_02089334(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02089334);
				// This is the return address with the Thumb bit cleared, and the final pop
				// compares against it to tell a normal return from a jump somewhere else.
				uint r14_target = ctx.R14 & ~1u;
				// When an unwound call chain is being resumed, jump straight to the recorded block
				// instead of rerunning the prologue, and take only the first matching address.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x02089340)) goto Block_2089340;
					if (Recomp.TakePendingResume(0x020893C4)) goto Block_20893C4;
					if (Recomp.TakePendingResume(0x020893C6)) goto Block_20893C6;
					if (Recomp.TakePendingResume(0x020893CA)) goto Block_20893CA;
					if (Recomp.TakePendingResume(0x020893CC)) goto Block_20893CC;
					if (Recomp.TakePendingResume(0x020893D0)) goto Block_20893D0;
					if (Recomp.TakePendingResume(0x020893D2)) goto Block_20893D2;
					if (Recomp.TakePendingResume(0x020893D4)) goto Block_20893D4;
					if (Recomp.TakePendingResume(0x020893D6)) goto Block_20893D6;
					if (Recomp.TakePendingResume(0x020893D8)) goto Block_20893D8;
					if (Recomp.TakePendingResume(0x020893DC)) goto Block_20893DC;
					if (Recomp.TakePendingResume(0x020893DE)) goto Block_20893DE;
					if (Recomp.TakePendingResume(0x020893E2)) goto Block_20893E2;
					if (Recomp.TakePendingResume(0x020893E6)) goto Block_20893E6;
					if (Recomp.TakePendingResume(0x020893EA)) goto Block_20893EA;
					if (Recomp.TakePendingResume(0x020893EE)) goto Block_20893EE;
					if (Recomp.TakePendingResume(0x020893F2)) goto Block_20893F2;
					if (Recomp.TakePendingResume(0x020893F4)) goto Block_20893F4;
					if (Recomp.TakePendingResume(0x020893F6)) goto Block_20893F6;
					if (Recomp.TakePendingResume(0x020893FC)) goto Block_20893FC;
				}
				Cycles += CPUTiming.FetchCycles(0x02089320, 6, true);
				Recomp.NoteBlock(ctx, 0x02089334);
				if (Cycles >= NextEvent)
					Recomp.HandleEvents(ctx, 0x02089334);
				// push {r3, r4, r5, r14}
				uint oldSP = ctx.R13;
				// The four words are stored upward from SP-16, so r3 sits at the lowest address,
				// in the same order the pop at the end reads them back.
				uint sp338 = oldSP - 16;
				Write32(sp338 + 0x0, ctx.R3);
				Write32(sp338 + 0x0 + 4, ctx.R4);
				Write32(sp338 + 0x0 + 8, ctx.R5);
				Write32(sp338 + 0x0 + 12, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(sp338, 4, true);
				ctx.R13 = oldSP - 16;
				// mov r4, r0
				ctx.R4 = ctx.R0;
				// mov r0, #0
				ctx.R0 = 0;
				// adds r5, r1, r0
				{
					uint lhs = ctx.R1;
					uint rhs = 0;
					uint result = lhs + rhs;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = result < lhs;
					// Adding zero always leaves C and V false, and N and Z then describe r1
					// itself.
					ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
					ctx.R5 = result;
				}
				// bl FUN_020936B4
				Cycles += CPUTiming.JumpCycles(0x020936B4, true);
				// Bit 0 is set so the return stays in Thumb state, and execution then continues at
				// Block_2089340.
				ctx.R14 = 0x02089341;
				Recomp.PushActiveCall(0x02089340);
				Funcs.FUN_020936B4(ctx);
				Recomp.PopActiveCall();
				// If the callee started unwinding, carry on here only when the resume target is
				// this call's return point, and otherwise pass the unwind up by returning.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089340)) return;
				Block_2089340:
				Cycles += CPUTiming.FetchCycles(0x02089340, 16, true) + CPUTiming.FetchCycles(0x02089360, 16, true) + CPUTiming.FetchCycles(0x02089380, 3, true);
				// mov r1, #176
				ctx.R1 = 176;
				Cycles += CPUTiming.ReadWordCycles(0x02089400);
				// r0 now holds the value returned by FUN_020936B4. The row offset is the index
				// times 176, wrapping at 32 bits, so index 2 gives 352. Each load below adds this
				// offset to a fixed field address.
				ctx.R2 = 0x021A5F15;
				// mul r1, r4, r1
				ctx.R1 = ctx.R4 * ctx.R1;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0]
				Write8(ctx.R0, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089404);
				ctx.R2 = 0x021A5F16;
				// ldrsh r2, [r2, r1]
				ctx.R2 = SignedHalfword(ctx.R2 + ctx.R1);
				// strh r2, [r0, #2]
				Write16(ctx.R0 + 0x2, (ushort)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089408);
				ctx.R2 = 0x021A5F18;
				// ldrh r2, [r2, r1]
				ctx.R2 = Halfword(ctx.R2 + ctx.R1);
				// strh r2, [r0, #4]
				Write16(ctx.R0 + 0x4, (ushort)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x0208940C);
				ctx.R2 = 0x021A5F1C;
				// ldrh r2, [r2, r1]
				ctx.R2 = Halfword(ctx.R2 + ctx.R1);
				// strh r2, [r0, #12]
				Write16(ctx.R0 + 0xc, (ushort)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089410);
				ctx.R2 = 0x021A5EE8;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0, #6]
				Write8(ctx.R0 + 0x6, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089414);
				ctx.R2 = 0x021A5F25;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0, #7]
				Write8(ctx.R0 + 0x7, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089418);
				ctx.R2 = 0x021A5F1E;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0, #8]
				Write8(ctx.R0 + 0x8, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x0208941C);
				ctx.R2 = 0x021A5F26;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0, #9]
				Write8(ctx.R0 + 0x9, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089420);
				ctx.R2 = 0x021A5F1F;
				// ldrb r2, [r2, r1]
				ctx.R2 = Read8(ctx.R2 + ctx.R1);
				// strb r2, [r0, #10]
				Write8(ctx.R0 + 0xa, (byte)ctx.R2);
				Cycles += CPUTiming.ReadWordCycles(0x02089424);
				// The halfword overwrites r1 here, so the row offset is gone after this copy.
				ctx.R2 = 0x021A5F20;
				// ldrh r1, [r2, r1]
				ctx.R1 = Halfword(ctx.R2 + ctx.R1);
				// strh r1, [r0, #28]
				Write16(ctx.R0 + 0x1c, (ushort)ctx.R1);
				// ldrb r1, [r0, #8]
				ctx.R1 = Read8(ctx.R0 + 0x8);
				// cmp r1, #24
				{
					// Only Z and C are computed because bhi reads no other flag. An unsigned byte
					// of 25 or more sets C and clears Z, so the table is skipped, while 24 sets Z
					// and goes through the table.
					uint lhs = ctx.R1;
					uint rhs = 24;
					uint result = lhs - rhs;
					ctx.Z = result == 0;
					ctx.C = lhs >= rhs;
				}
				// bhi 0x020893f6
				if (ctx.C && !ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020893F6, true);
					goto Block_20893F6;
				}
				// The byte b is doubled, and the halfword at 0x02089392 + 2*b is read,
				// sign-extended and added to 0x02089394. For example, b = 3 reads the entry at
				// 0x02089398.
				Cycles += CPUTiming.FetchCycles(0x02089380, 6, true);
				// add r1, r1, r1
				ctx.R1 = ctx.R1 + ctx.R1;
				// add r1, pc
				ctx.R1 = ctx.R1 + 0x0208938C;
				// ldrh r1, [r1, #6]
				ctx.R1 = Halfword(ctx.R1 + 6);
				// lsl r1, r1, #16
				ctx.R1 = ctx.R1 << 16;
				// asr r1, r1, #16
				ctx.R1 = (uint)((int)ctx.R1 >> 16);
				// add pc, r1
				uint jumpTarget = 0x02089394 + ctx.R1;
				Cycles += CPUTiming.JumpCycles(jumpTarget, true);
				// Bit 0 is masked off, so a target tagged as Thumb still matches its label.
				switch (jumpTarget & ~1u)
				{
					case 0x020893C4: goto Block_20893C4;
					case 0x020893CA: goto Block_20893CA;
					case 0x020893CC: goto Block_20893CC;
					case 0x020893D0: goto Block_20893D0;
					case 0x020893D2: goto Block_20893D2;
					case 0x020893D4: goto Block_20893D4;
					case 0x020893D6: goto Block_20893D6;
					case 0x020893D8: goto Block_20893D8;
					case 0x020893DC: goto Block_20893DC;
					case 0x020893DE: goto Block_20893DE;
					case 0x020893E2: goto Block_20893E2;
					case 0x020893E6: goto Block_20893E6;
					case 0x020893EA: goto Block_20893EA;
					case 0x020893EE: goto Block_20893EE;
					case 0x020893F2: goto Block_20893F2;
					case 0x020893F6: goto Block_20893F6;
				}
				// A computed target that matches none of the listed labels cannot be run, so it
				// throws.
				throw Recomp.SwitchError("FUN_02089334", 0x02089390, jumpTarget);
				// Each table entry lands on a stub that sets r1. The values 100, 150, 200, 125, 8
				// and 16 are stored at offset 9 through Block_20893C6, and 2, 3 and 4 are stored
				// at offset 10 through Block_20893F4.
				Block_20893C4:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Recomp.NoteBlock(ctx, 0x020893C4);
				if (Cycles >= NextEvent)
					Recomp.HandleEvents(ctx, 0x020893C4);
				// mov r1, #100
				ctx.R1 = 100;
				// This block stores r1 into offset 9 of the record. It is reached by falling
				// through from Block_20893C4 or by a branch from the other value stubs.
				Block_20893C6:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 2, true);
				Recomp.NoteBlock(ctx, 0x020893C6);
				if (Cycles >= NextEvent)
					Recomp.HandleEvents(ctx, 0x020893C6);
				// strb r1, [r0, #9]
				Write8(ctx.R0 + 0x9, (byte)ctx.R1);
				// b 0x020893f6
				Cycles += CPUTiming.JumpCycles(0x020893F6, true);
				goto Block_20893F6;
				// This stub only branches to another value block, so it ends up storing 125, the
				// same value as Block_20893DE.
				Block_20893CA:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893DE, true);
				goto Block_20893DE;
				Block_20893CC:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 2, true);
				// mov r1, #150
				ctx.R1 = 150;
				// b 0x020893c6
				Cycles += CPUTiming.JumpCycles(0x020893C6, true);
				goto Block_20893C6;
				// This stub and the ones at 0x020893D2, 0x020893D6 and 0x020893DC all end up
				// storing 100 through Block_20893C4.
				Block_20893D0:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893C4, true);
				goto Block_20893C4;
				Block_20893D2:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893C4, true);
				goto Block_20893C4;
				// This stub ends up storing 200 through Block_20893D8.
				Block_20893D4:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893D8, true);
				goto Block_20893D8;
				Block_20893D6:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893C4, true);
				goto Block_20893C4;
				Block_20893D8:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 2, true);
				// mov r1, #200
				ctx.R1 = 200;
				// b 0x020893c6
				Cycles += CPUTiming.JumpCycles(0x020893C6, true);
				goto Block_20893C6;
				Block_20893DC:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020893C4, true);
				goto Block_20893C4;
				Block_20893DE:
				Cycles += CPUTiming.FetchCycles(0x020893C0, 1, true) + CPUTiming.FetchCycles(0x020893E0, 1, true);
				ctx.R1 = 125;
				Cycles += CPUTiming.JumpCycles(0x020893C6, true);
				goto Block_20893C6;
				Block_20893E2:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 2, true);
				ctx.R1 = 8;
				Cycles += CPUTiming.JumpCycles(0x020893C6, true);
				goto Block_20893C6;
				Block_20893E6:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 2, true);
				ctx.R1 = 16;
				Cycles += CPUTiming.JumpCycles(0x020893C6, true);
				goto Block_20893C6;
				Block_20893EA:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 2, true);
				ctx.R1 = 2;
				Cycles += CPUTiming.JumpCycles(0x020893F4, true);
				goto Block_20893F4;
				Block_20893EE:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 2, true);
				ctx.R1 = 3;
				Cycles += CPUTiming.JumpCycles(0x020893F4, true);
				goto Block_20893F4;
				Block_20893F2:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 1, true);
				ctx.R1 = 4;
				// This block stores r1 into offset 10. It is reached by falling through from
				// Block_20893F2 or by a branch from Block_20893EA and Block_20893EE.
				Block_20893F4:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 1, true);
				// strb r1, [r0, #10]
				Write8(ctx.R0 + 0xa, (byte)ctx.R1);
				// This is the common exit. A byte above 24 comes here directly, which leaves
				// offsets 9 and 10 as they were copied from the table.
				Block_20893F6:
				Cycles += CPUTiming.FetchCycles(0x020893E0, 3, true);
				// adds r1, r5, #0
				{
					// r0 still holds the record address from FUN_020936B4, and r1 gets back the
					// value saved in r5 at entry.
					uint lhs = ctx.R5;
					uint rhs = 0;
					uint result = lhs + rhs;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = result < lhs;
					ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
					ctx.R1 = result;
				}
				// bl 0x020989b8
				Cycles += CPUTiming.JumpCycles(0x020989B8, true);
				ctx.R14 = 0x020893FD;
				Recomp.PushActiveCall(0x020893FC);
				Funcs.FUN_020989B8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020893FC)) return;
				// This is the resume target after FUN_020989B8, and r0 keeps that call's result.
				Block_20893FC:
				Cycles += 1 + CPUTiming.FetchCycles(0x020893E0, 1, true);
				// pop {r3, r4, r5, pc}
				uint esp = ctx.R13;
				ctx.R3 = Read32(esp);
				ctx.R4 = Read32(esp + 0x4);
				ctx.R5 = Read32(esp + 0x8);
				// The saved r14 becomes the new PC. The local is named r0, but the register r0 is
				// not changed.
				uint r0 = Read32(esp + 0xC);
				Cycles -= CPUTiming.SequentialSaving(esp, 4, false);
				ctx.R13 = esp + 16;
				Cycles += CPUTiming.JumpCycles(r0, (r0 & 1) != 0);
				// A popped address that differs from the caller's return address makes the pop act
				// as a jump rather than a return.
				if ((r0 & ~1u) != r14_target)
				{
					switch (r0 & ~1u)
					{
						case 0x020893C4: goto Block_20893C4;
						case 0x020893C6: goto Block_20893C6;
						case 0x020893CA: goto Block_20893CA;
						case 0x020893CC: goto Block_20893CC;
						case 0x020893D0: goto Block_20893D0;
						case 0x020893D2: goto Block_20893D2;
						case 0x020893D4: goto Block_20893D4;
						case 0x020893D6: goto Block_20893D6;
						case 0x020893D8: goto Block_20893D8;
						case 0x020893DC: goto Block_20893DC;
						case 0x020893DE: goto Block_20893DE;
						case 0x020893E2: goto Block_20893E2;
						case 0x020893E6: goto Block_20893E6;
						case 0x020893EA: goto Block_20893EA;
						case 0x020893EE: goto Block_20893EE;
						case 0x020893F2: goto Block_20893F2;
						case 0x020893F4: goto Block_20893F4;
						case 0x020893F6: goto Block_20893F6;
					}
					// Addresses from 0x02089336 to 0x02089427 (242 bytes) lie inside this function
					// but have no label to resume at, so a jump there throws.
					if ((r0 & ~1u) - 0x02089336u < 242)
						throw Recomp.JumpError("FUN_02089334", 0x020893FC, r0);
					// For a target outside this function, run the code at r0, then continue to the
					// original caller through TailJump.
					uint target_7 = ctx.R14;
					Recomp.IndirectJump(ctx, r0);
					Recomp.TailJump(ctx, target_7, r14_target);
				}
				// CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r0 & 1) << 5), 0xFF);
			}
		}
	}
}
