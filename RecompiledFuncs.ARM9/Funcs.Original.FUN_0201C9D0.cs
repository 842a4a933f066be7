/*
 * Updates a three-word vector stored at the address in R0. When R3 is nonzero, R2 is added to each
 * word. When R3 is zero, each word at R1 is multiplied by R2, shifted right by 12 and added
 * instead. Both paths push R4 and the return address onto the emulated stack, count cycles as they
 * go, and return by popping that address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_0201C9D0(RecompContext ctx) {
				Recomp.NoteEntry(0x201c9d0);
				// Entry return address with the Thumb bit cleared; each exit compares the popped
				// address against it.
				uint bx_pos = ctx.R14 & (0xfffffffe);

				// A pending resume at 0x0201CA04 enters the scaling block directly, skipping the
				// push, the R3 test and the entry fetch cost.
				if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201CA04)) goto L_0201ca04;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c9c0, 3, false);
L_0201c9d0:
				Recomp.NoteBlock(ctx, 0x0201c9d0);
				if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201c9d0);
				uint addr_201D = ctx.R13;
				// R4 goes at the lower address, matching the pop order at both exits.
				uint new_sp_201D = addr_201D - (8);
				Memory.Write32(new_sp_201D, ctx.R4);
				Memory.Write32(new_sp_201D + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp_201D, 2, true);
				ctx.R13 = addr_201D - (8); // stmdb sp!,{r4,r14}
				uint _1202_tmp_0 = ctx.R3;
				uint _1202_tmp_1 = (0);
				uint _1202_tmp_res = _1202_tmp_0 - _1202_tmp_1;
				ctx.N = (int)_1202_tmp_res < 0;
				ctx.Z = _1202_tmp_res == 0;
				ctx.C = _1202_tmp_0 >= _1202_tmp_1;
				ctx.V = ((int)(_1202_tmp_0 ^ _1202_tmp_1) & (int)(_1202_tmp_0 ^ _1202_tmp_res)) < 0; // cmp r3,#0

				// Only Z is used here: R3 == 0 selects the scaled path, and any other value
				// selects the plain add.
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ca04, false);
					goto L_0201ca04;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201c9c0, 1, false) + CPUTiming.FetchCycles(0x0201c9e0, 8, false) + CPUTiming.FetchCycles(0x0201ca00, 1, false);
				// Words are read at offsets 4, 8, 0 and written back in the same order; each add
				// wraps on 32-bit overflow.
				ctx.R3 = Loads.Word(ctx.R0 + 4);
				ctx.R1 = Loads.Word(ctx.R0 + 8);
				ctx.R4 = Loads.Word(ctx.R0);
				uint _1202_tmp_res_0 = ctx.R3 + ctx.R2;
				ctx.R3 = _1202_tmp_res_0; // add r3,r3,r2
				uint _1202_tmp_res_1 = ctx.R1 + ctx.R2;
				ctx.R1 = _1202_tmp_res_1; // add r1,r1,r2
				uint _1202_tmp_res_2 = ctx.R4 + ctx.R2;
				ctx.R4 = _1202_tmp_res_2; // add r4,r4,r2
				Memory.Write32(ctx.R0 + 4, ctx.R3);
				Memory.Write32(ctx.R0 + 8, ctx.R1);
				Memory.Write32(ctx.R0, ctx.R4);

				uint addr_202E = ctx.R13;
				uint new_sp_202E = addr_202E;
				ctx.R4 = Memory.Read32(new_sp_202E);
				uint new_pc_202E_0 = Memory.Read32(new_sp_202E + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp_202E, 2, false);
				ctx.R13 = addr_202E + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(new_pc_202E_0, (new_pc_202E_0 & 1) != 0); // ldmia sp!,{r4,pc}

				// A popped address equal to the entry return address ends in a plain return; any
				// other address goes through the switch.
				if (!((new_pc_202E_0 & (0xfffffffe)) == bx_pos)) {
					switch (new_pc_202E_0 & (0xfffffffe)) {
						case 0x0201ca04:
							goto L_0201ca04;
							break;
						// Any other target inside this function's own range raises a jump error.
						case >= 0x0201c9d2 and <= 0x0201ca3f:
							throw Recomp.JumpError("FUN_0201C9D0", 0x0201ca00, new_pc_202E_0);
							break;
						default:
							int bx_tmp_1 = (int)ctx.R14;
							uint bx_res_1 = (uint)bx_tmp_1;
							// Targets outside the function go to the runtime as an indirect jump,
							// then a tail jump with the current R14 and the entry return address.
							Recomp.IndirectJump(ctx, new_pc_202E_0);
							Recomp.TailJump(ctx, bx_res_1, bx_pos);
							break;
					}
				}
				// Copies bit 0 of the popped return address into CPSR bit 5,
				// the Thumb state flag.
				ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x00000020)) | (((new_pc_202E_0 & (uint)(0x00000001)) >> 0) << 5), (255));
				return;
L_0201ca04:
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0201ca00, 7, false) + CPUTiming.FetchCycles(0x0201ca20, 8, false);
				ctx.R12 = Loads.Word(ctx.R1);
				ctx.R3 = Loads.Word(ctx.R1 + 4);
				ctx.R1 = Loads.Word(ctx.R1 + 8);
				// Products use 12 fractional bits: R2 = 0x2000 (2.0) times a component 0x1800
				// (1.5) gives 0x3000000, and the arithmetic shift by 12 gives 0x3000 (3.0),
				// keeping negative products negative.
				uint _1202_tmp_res_3 = ctx.R2 * ctx.R12;
				ctx.R14 = _1202_tmp_res_3; // mul r14,r2,r12
				uint new_sp_206E = ctx.R0;
				// Reads the first two words of R0's vector without moving SP; the third word is
				// loaded after the multiplies.
				ctx.R4 = Memory.Read32(new_sp_206E);
				ctx.R12 = Memory.Read32(new_sp_206E + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp_206E, 2, false);
				uint _1202_tmp_res_4 = ctx.R2 * ctx.R3;
				ctx.R3 = _1202_tmp_res_4; // mul r3,r2,r3
				uint _1202_tmp_res_5 = ctx.R2 * ctx.R1;
				ctx.R1 = _1202_tmp_res_5; // mul r1,r2,r1
				ctx.R2 = Loads.Word(ctx.R0 + 8);
				uint _1202_tmp_res_6 = ctx.R4 + (uint)((int)ctx.R14 >> 12);
				ctx.R4 = _1202_tmp_res_6; // add r4,r4,r14,asr #12
				uint _1202_tmp_res_7 = ctx.R12 + (uint)((int)ctx.R3 >> 12);
				ctx.R3 = _1202_tmp_res_7; // add r3,r12,r3,asr #12
				Memory.Write32(ctx.R0, ctx.R4);
				uint _1202_tmp_res_8 = ctx.R2 + (uint)((int)ctx.R1 >> 12);
				ctx.R1 = _1202_tmp_res_8; // add r1,r2,r1,asr #12
				Memory.Write32(ctx.R0 + 4, ctx.R3);
				Memory.Write32(ctx.R0 + 8, ctx.R1);

				// Same exit as the add path, popping R4 and the return address pushed at entry.
				uint addr_2073 = ctx.R13;
				uint new_sp_2073 = addr_2073;
				ctx.R4 = Memory.Read32(new_sp_2073);
				uint new_pc_2073_0 = Memory.Read32(new_sp_2073 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp_2073, 2, false);
				ctx.R13 = addr_2073 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(new_pc_2073_0, (new_pc_2073_0 & 1) != 0); // ldmia sp!,{r4,pc}

				if (!((new_pc_2073_0 & (0xfffffffe)) == bx_pos)) {
					switch (new_pc_2073_0 & (0xfffffffe)) {
						case 0x0201ca04:
							goto L_0201ca04;
							break;
						case >= 0x0201c9d2 and <= 0x0201ca3f:
							throw Recomp.JumpError("FUN_0201C9D0", 0x0201ca3c, new_pc_2073_0);
							break;
						default:
							int bx_tmp_2 = (int)ctx.R14;
							uint bx_res_2 = (uint)bx_tmp_2;
							Recomp.IndirectJump(ctx, new_pc_2073_0);
							Recomp.TailJump(ctx, bx_res_2, bx_pos);
							break;
					}
				}
				ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x00000020)) | (((new_pc_2073_0 & (uint)(0x00000001)) >> 0) << 5), (255));
			}
		}
	}
}
