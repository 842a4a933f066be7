/*
 * Four routines run ARM code against the shared register context `ctx` and charge their cost to
 * `Scheduler.Cycles`. Each one services due events, pushes registers onto the emulated stack at
 * R13, does its work through `Memory` and `Loads`, then pops and dispatches on the popped return
 * address. FUN_020C3B7C calls a function looked up from a pointer chain rooted at the object in
 * R0, then two fixed helpers; it calls two more helpers and writes fixed addresses only when the
 * object's word at +144 equals 3. FUN_020C3BE8 stores R1 and `R1 >> 7` into the structure at R0.
 * FUN_020C3BF0 and FUN_020C3C1C let FUN_02019D10 work on a 12-byte stack area, overwrite its first
 * two words with halfword values scaled by 128, and copy the 12 bytes to the address in R0.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_020C3B7C(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(34356092u);
				// The link value with its Thumb bit cleared; the epilogue compares the popped
				// address with it to tell a plain return to the caller from any other branch.
				uint ReturnHandler = ctx.R14 & 4294967294u;
				// On resume after an unwind, each label matches the return point of one call in
				// this method, and the jump there skips the prologue. The pushed frame is already
				// in emulated memory, so it is not pushed again.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34356104u)) goto L0;
					if (Recomp.TakePendingResume(34356120u)) goto L1;
					if (Recomp.TakePendingResume(34356128u)) goto L2;
					if (Recomp.TakePendingResume(34356150u)) goto L3;
					if (Recomp.TakePendingResume(34356168u)) goto L4;
					if (Recomp.TakePendingResume(34356186u)) goto L5;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34356064u, 2, true) + CPUTiming.FetchCycles(34356096u, 4, true);
				Recomp.NoteBlock(ctx, 34356092u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34356092u);
				// Pushes R4, R5, R6 and R14, 16 bytes, below R13. SequentialSaving takes back the
				// cycles saved by the four accesses being sequential.
				uint r13_2 = ctx.R13;
				uint t1_2 = r13_2 - 16u;
				Memory.Write32(t1_2, ctx.R4);
				Memory.Write32(t1_2 + 4u, ctx.R5);
				Memory.Write32(t1_2 + 8u, ctx.R6);
				Memory.Write32(t1_2 + 12u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_2, 4, true);
				ctx.R13 = r13_2 - 16u;
				// Reserves 16 more bytes for locals; L3 and L4 use R13 through R13+12.
				ctx.R13 = ctx.R13 - 16u;
				// The target is the word at +40 of the structure whose address is the object's
				// first word. Adding zero copies R0 into R5 and sets N and Z from the object
				// pointer itself.
				ctx.R1 = Loads.Word(ctx.R0);
				uint rn_11 = ctx.R0;
				uint rm_12 = 0u;
				uint res13_11 = rn_11 + rm_12;
				ctx.N = (int)res13_11 < 0;
				ctx.Z = res13_11 == 0u;
				ctx.C = res13_11 < rn_11;
				ctx.V = (int)((rn_11 ^ res13_11) & (rm_12 ^ res13_11)) < 0;
				ctx.R5 = res13_11;
				ctx.R1 = Loads.Word(ctx.R1 + 40u);
				uint value14_12 = ctx.R1;
				// 34356105 is 34356104 + 1: the set low bit marks a return in Thumb state, and
				// 34356104 is the resume point for L0.
				ctx.R14 = 34356105u;
				Scheduler.Cycles += CPUTiming.JumpCycles(value14_12, (value14_12 & 1) != 0);
				ctx.R14 = 34356105u;
				Recomp.LookupFunc(value14_12)(ctx);
				// If the callee began unwinding and no pending resume targets this point, leave at
				// once without running the rest.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356104u)) return;
				L0:
				Scheduler.Cycles += CPUTiming.FetchCycles(34356096u, 8, true);
				// R5 still holds the object. The helper gets R0 = object + 84 and R1 = 0; R4 =
				// object + 172 and R6 = 0 are kept for the code after L3.
				ctx.R0 = ctx.R5;
				ctx.R4 = ctx.R5;
				ctx.R0 = ctx.R0 + 84u;
				ctx.R1 = 0u;
				uint rn_15 = ctx.R4;
				uint imm_18 = 172u;
				uint res_15 = rn_15 + imm_18;
				ctx.C = res_15 < rn_15;
				ctx.V = (int)((rn_15 ^ res_15) & (imm_18 ^ res_15)) < 0;
				ctx.R4 = res_15;
				uint value_16 = 0u;
				ctx.N = (int)value_16 < 0;
				ctx.Z = value_16 == 0u;
				ctx.R6 = value_16;
				Scheduler.Cycles += CPUTiming.JumpCycles(33734764u, true);
				ctx.R14 = 34356121u;
				Recomp.PushActiveCall(34356120u);
				Funcs.FUN_0202C06C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356120u)) return;
				L1:
				Scheduler.Cycles += CPUTiming.FetchCycles(34356096u, 4, true);
				ctx.R0 = ctx.R5;
				uint rn_21 = ctx.R0;
				uint rm_22 = 92u;
				uint _loc18_19 = rn_21 + rm_22;
				ctx.N = (int)_loc18_19 < 0;
				ctx.Z = _loc18_19 == 0u;
				ctx.C = _loc18_19 < rn_21;
				ctx.V = (int)((rn_21 ^ _loc18_19) & (rm_22 ^ _loc18_19)) < 0;
				ctx.R0 = _loc18_19;
				Scheduler.Cycles += CPUTiming.JumpCycles(33735840u, true);
				ctx.R14 = 34356129u;
				Recomp.PushActiveCall(34356128u);
				Funcs.FUN_0202C4A0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356128u)) return;
				L2:
				Scheduler.Cycles += CPUTiming.FetchCycles(34356128u, 5, true);
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 144u;
				// The word at object + 144 is compared with 3. For example, 3 - 3 = 0 sets Z and
				// the code goes on; any other value branches to the epilogue at L5.
				ctx.R0 = Loads.Word(ctx.R0);
				uint rn_25 = ctx.R0;
				uint imm_28 = 3u;
				uint res_25 = rn_25 - imm_28;
				ctx.N = (int)res_25 < 0;
				ctx.Z = res_25 == 0u;
				ctx.C = rn_25 >= imm_28;
				ctx.V = (int)((rn_25 ^ imm_28) & (rn_25 ^ res_25)) < 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(34356186u, true);
					goto L5;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34356128u, 6, true);
				// FUN_0203BFF4 receives R0 = the local area at R13, R1 = object + 132 and the
				// constant in R2.
				ctx.R5 = ctx.R5 + 132u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34356192u);
				ctx.R2 = 34655596u;
				ctx.R0 = ctx.R13;
				uint rn_29 = ctx.R5;
				uint rm_30 = 0u;
				uint _loc20_29 = rn_29 + rm_30;
				ctx.N = (int)_loc20_29 < 0;
				ctx.Z = _loc20_29 == 0u;
				ctx.C = _loc20_29 < rn_29;
				ctx.V = (int)((rn_29 ^ _loc20_29) & (rm_30 ^ _loc20_29)) < 0;
				ctx.R1 = _loc20_29;
				Scheduler.Cycles += CPUTiming.JumpCycles(33800180u, true);
				ctx.R14 = 34356151u;
				Recomp.PushActiveCall(34356150u);
				Funcs.FUN_0203BFF4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356150u)) return;
				L3:
				Scheduler.Cycles += CPUTiming.FetchCycles(34356128u, 5, true) + CPUTiming.FetchCycles(34356160u, 4, true);
				// Copies the two words left at R13 and R13 + 4 to R13 + 8 and R13 + 12, in the
				// same order, so L4 can read them back after the next call.
				ctx.R1 = Loads.Word(ctx.R13);
				ctx.R0 = Loads.Word(ctx.R13 + 4u);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34356196u);
				ctx.R5 = 67109972u;
				Memory.Write32(ctx.R13 + 12u, ctx.R0);
				Memory.Write32(ctx.R13 + 8u, ctx.R1);
				uint rn_38 = ctx.R4;
				uint rm_39 = 0u;
				uint _loc17_36 = rn_38 + rm_39;
				ctx.N = (int)_loc17_36 < 0;
				ctx.Z = _loc17_36 == 0u;
				ctx.C = _loc17_36 < rn_38;
				ctx.V = (int)((rn_38 ^ _loc17_36) & (rm_39 ^ _loc17_36)) < 0;
				ctx.R0 = _loc17_36;
				// R6 is still 0 here, so zero is written to the fixed address in R5. FUN_020018C0
				// then gets R0 = object + 172.
				Memory.Write32(ctx.R5, ctx.R6);
				Scheduler.Cycles += CPUTiming.JumpCycles(33560768u, true);
				ctx.R14 = 34356169u;
				Recomp.PushActiveCall(34356168u);
				Funcs.FUN_020018C0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356168u)) return;
				L4:
				Scheduler.Cycles += CPUTiming.FetchCycles(34356160u, 9, true);
				// All three stores below go to the same address, R5 + 24, in this order: the first
				// saved word, then the second word negated, then R5 >> 14.
				ctx.R1 = ctx.R5;
				ctx.R0 = Loads.Word(ctx.R13 + 8u);
				ctx.R1 = ctx.R1 + 24u;
				Memory.Write32(ctx.R1, ctx.R0);
				ctx.R0 = Loads.Word(ctx.R13 + 12u);
				uint rn_45 = 0u;
				uint rm_46 = ctx.R0;
				// Reverse subtraction from 0 negates the word; a saved 5 is written as 0xFFFFFFFB.
				uint _loc17_47 = rn_45 - rm_46;
				ctx.V = (int)((rn_45 ^ rm_46) & (rn_45 ^ _loc17_47)) < 0;
				ctx.R0 = _loc17_47;
				Memory.Write32(ctx.R1, ctx.R0);
				// For the value in R5, 67109972 >> 14 = 4096, since 4096 × 16384 = 67108864. C
				// takes bit 13, the last bit shifted out.
				uint value20_49 = ctx.R5 >> 14;
				ctx.N = (int)value20_49 < 0;
				ctx.Z = value20_49 == 0u;
				ctx.C = (ctx.R5 & 8192u) != 0u;
				ctx.R0 = value20_49;
				Memory.Write32(ctx.R1, ctx.R0);
				L5:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34356160u, 2, true);
				// Frees the 16-byte local area, then pops R4 to R6 and the return address. The
				// branch at L2 reaches this point with R13 still lowered by 32.
				ctx.R13 = ctx.R13 + 16u;
				uint r13_50 = ctx.R13;
				uint t1_50 = r13_50;
				ctx.R4 = Memory.Read32(t1_50);
				ctx.R5 = Memory.Read32(t1_50 + 4u);
				ctx.R6 = Memory.Read32(t1_50 + 8u);
				uint branchReg = Memory.Read32(t1_50 + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_50, 4, false);
				ctx.R13 = r13_50 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchReg, (branchReg & 1) != 0);
				// A plain return exits through L6. A return address equal to one of this method's
				// own labels jumps there. Any other address inside this method's range is an
				// error, and an address outside it is dispatched with IndirectJump and TailJump.
				if ((branchReg & 4294967294u) == ReturnHandler) goto L6;
				uint _v51 = branchReg & 4294967294u;
				if (_v51 == 34356104u) goto L0; // bx handled inline: FUN_020C3B7C
				if (_v51 == 34356186u) goto L5; // bx handled inline: FUN_020C3B7C
				if ((branchReg & 4294967294u) - 34356094u < 106u) throw Recomp.JumpError("FUN_020C3B7C", 34356188u, branchReg);
				uint _link210 = ctx.R14;
				Recomp.IndirectJump(ctx, branchReg);
				Recomp.TailJump(ctx, _link210, ReturnHandler);
				L6:
				ctx.WriteCPSR(ctx.CPSR & ~32u | ((branchReg & 1u) << 5), 255);
				return;
			}
			public static void FUN_020C3BE8(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(34356200u);
				uint ReturnHandler = ctx.R14 & 4294967294u;
				Scheduler.Cycles += CPUTiming.FetchCycles(34356192u, 4, true);
				Recomp.NoteBlock(ctx, 34356200u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34356200u);
				// An arithmetic shift keeps the sign: R1 = 4096 gives 32 and R1 = -128 gives -1. C
				// gets bit 6, the last bit shifted out. Only the low 16 bits of the result go to
				// R0 + 48, and R1 in full goes to R0 + 40.
				uint rm_2 = unchecked((uint)((int)ctx.R1 >> 7));
				ctx.N = (int)rm_2 < 0;
				ctx.Z = rm_2 == 0u;
				ctx.C = (ctx.R1 & 64u) != 0u;
				ctx.R2 = rm_2;
				Memory.Write16(ctx.R0 + 48u, (ushort)(ctx.R2));
				Memory.Write32(ctx.R0 + 40u, ctx.R1);
				uint branchReg = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchReg, (branchReg & 1) != 0);
				if ((branchReg & 4294967294u) == ReturnHandler) goto L0;
				// A return address that lands inside this short routine and is not the caller's
				// link has no handler, so it throws.
				if ((branchReg & 4294967294u) - 34356202u < 6u) throw Recomp.JumpError("FUN_020C3BE8", 34356206u, branchReg);
				uint _link211 = ctx.R14;
				Recomp.IndirectJump(ctx, branchReg);
				Recomp.TailJump(ctx, _link211, ReturnHandler);
				L0:
				ctx.WriteCPSR(ctx.CPSR & ~32u | ((ctx.R14 & 1u) << 5), 255);
				return;
			}
			public static void FUN_020C3BF0(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(34356208u);
				uint ReturnHandler = ctx.R14 & 4294967294u;
				// The only resume point is the return from FUN_02019D10; resuming skips the whole
				// prologue block.
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34356224u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(34356192u, 8, true);
				Recomp.NoteBlock(ctx, 34356208u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34356208u);
				// Pushes R0 to R6 and R14, 32 bytes. The lowest 12 bytes, the slots holding R0 to
				// R2, then serve as the buffer: R4 and R0 point at it and R1 = 12.
				uint r13_4 = ctx.R13;
				uint t1_4 = r13_4 - 32u;
				Memory.Write32(t1_4, ctx.R0);
				Memory.Write32(t1_4 + 4u, ctx.R1);
				Memory.Write32(t1_4 + 8u, ctx.R2);
				Memory.Write32(t1_4 + 12u, ctx.R3);
				Memory.Write32(t1_4 + 16u, ctx.R4);
				Memory.Write32(t1_4 + 20u, ctx.R5);
				Memory.Write32(t1_4 + 24u, ctx.R6);
				Memory.Write32(t1_4 + 28u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_4, 8, true);
				ctx.R13 = r13_4 - 32u;
				ctx.R4 = ctx.R13;
				ctx.R5 = ctx.R0;
				ctx.R6 = ctx.R1;
				uint rn_17 = ctx.R4;
				uint rm_18 = 0u;
				uint res17_17 = rn_17 + rm_18;
				ctx.C = res17_17 < rn_17;
				ctx.V = (int)((rn_17 ^ res17_17) & (rm_18 ^ res17_17)) < 0;
				ctx.R0 = res17_17;
				uint value_20 = 12u;
				ctx.N = (int)value_20 < 0;
				ctx.Z = value_20 == 0u;
				ctx.R1 = value_20;
				Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
				ctx.R14 = 34356225u;
				Recomp.PushActiveCall(34356224u);
				Funcs.FUN_02019D10(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356224u)) return;
				}
				// R6 is the caller's R1. The signed halfword at +48 is multiplied by 128 (a stored
				// 32 becomes 4096, and -1 becomes 0xFFFFFF80) and overwrites the buffer's first
				// word. If the structure was last written by FUN_020C3BE8, this undoes its shift
				// except for the low 7 bits lost there.
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34356224u, 13, true);
				ctx.R0 = 48u;
				ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
				ctx.R0 = ctx.R0 << 7;
				Memory.Write32(ctx.R13, ctx.R0);
				ctx.R0 = 50u;
				ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
				uint value31_32 = ctx.R0 << 7;
				ctx.N = (int)value31_32 < 0;
				ctx.Z = value31_32 == 0u;
				// For a left shift by 7, C is bit 25 of the value before the shift.
				ctx.C = (ctx.R0 & 33554432u) != 0u;
				ctx.R0 = value31_32;
				Memory.Write32(ctx.R13 + 4u, ctx.R0);
				// Copies the 12-byte buffer to the caller's R0 address: two words with write-back
				// on both pointers, then the third word.
				uint r4_34 = ctx.R4;
				uint t1_34 = r4_34;
				ctx.R0 = Memory.Read32(t1_34);
				ctx.R1 = Memory.Read32(t1_34 + 4u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_34, 2, false);
				ctx.R4 = r4_34 + 8u;
				uint r5_36 = ctx.R5;
				uint t1_36 = r5_36;
				Memory.Write32(t1_36, ctx.R0);
				Memory.Write32(t1_36 + 4u, ctx.R1);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_36, 2, true);
				ctx.R5 = r5_36 + 8u;
				ctx.R0 = Loads.Word(ctx.R4);
				Memory.Write32(ctx.R5, ctx.R0);
				// The pop reloads R0 to R2 from the buffer slots, so the caller gets the buffer's
				// words in R0 to R2 rather than its own arguments.
				uint r13_38 = ctx.R13;
				uint t1_38 = r13_38;
				ctx.R0 = Memory.Read32(t1_38);
				ctx.R1 = Memory.Read32(t1_38 + 4u);
				ctx.R2 = Memory.Read32(t1_38 + 8u);
				ctx.R3 = Memory.Read32(t1_38 + 12u);
				ctx.R4 = Memory.Read32(t1_38 + 16u);
				ctx.R5 = Memory.Read32(t1_38 + 20u);
				ctx.R6 = Memory.Read32(t1_38 + 24u);
				uint branchReg = Memory.Read32(t1_38 + 28u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_38, 8, false);
				ctx.R13 = r13_38 + 32u;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchReg, (branchReg & 1) != 0);
				if ((branchReg & 4294967294u) == ReturnHandler) goto L0;
				// A return address inside this routine's range, other than the caller's link,
				// throws.
				if ((branchReg & 4294967294u) - 34356210u < 40u) throw Recomp.JumpError("FUN_020C3BF0", 34356248u, branchReg);
				uint _link211 = ctx.R14;
				Recomp.IndirectJump(ctx, branchReg);
				Recomp.TailJump(ctx, _link211, ReturnHandler);
				L0:
				ctx.WriteCPSR(ctx.CPSR & ~32u | ((branchReg & 1u) << 5), 255);
				return;
			}
			public static void FUN_020C3C1C(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(34356252u);
				uint ReturnHandler = ctx.R14 & 4294967294u;
				// Same resume arrangement as FUN_020C3BF0, but here R6 points at the buffer, R5
				// holds the destination and R4 the source structure.
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34356268u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(34356224u, 2, true) + CPUTiming.FetchCycles(34356256u, 6, true);
				Recomp.NoteBlock(ctx, 34356252u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34356252u);
				uint r13_4 = ctx.R13;
				uint t1_4 = r13_4 - 32u;
				Memory.Write32(t1_4, ctx.R0);
				Memory.Write32(t1_4 + 4u, ctx.R1);
				Memory.Write32(t1_4 + 8u, ctx.R2);
				Memory.Write32(t1_4 + 12u, ctx.R3);
				Memory.Write32(t1_4 + 16u, ctx.R4);
				Memory.Write32(t1_4 + 20u, ctx.R5);
				Memory.Write32(t1_4 + 24u, ctx.R6);
				Memory.Write32(t1_4 + 28u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_4, 8, true);
				ctx.R13 = r13_4 - 32u;
				ctx.R6 = ctx.R13;
				ctx.R5 = ctx.R0;
				ctx.R4 = ctx.R1;
				uint rn_17 = ctx.R6;
				uint rm_18 = 0u;
				uint res17_17 = rn_17 + rm_18;
				ctx.C = res17_17 < rn_17;
				ctx.V = (int)((rn_17 ^ res17_17) & (rm_18 ^ res17_17)) < 0;
				ctx.R0 = res17_17;
				uint value_20 = 12u;
				ctx.N = (int)value_20 < 0;
				ctx.Z = value_20 == 0u;
				ctx.R1 = value_20;
				Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
				ctx.R14 = 34356269u;
				Recomp.PushActiveCall(34356268u);
				Funcs.FUN_02019D10(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356268u)) return;
				}
				Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34356256u, 10, true) + CPUTiming.FetchCycles(34356288u, 9, true);
				ctx.R0 = 32u;
				// Buffer word 0 is (signed halfword at +32 minus halfword at +48) × 128. For
				// example, 100 - 40 = 60, and 60 << 7 = 7680. Word 1 uses +34 and +50 in the same
				// way.
				ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
				ctx.R0 = 48u;
				ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
				ctx.R0 = ctx.R1 - ctx.R0;
				ctx.R0 = ctx.R0 << 7;
				Memory.Write32(ctx.R13, ctx.R0);
				ctx.R0 = 34u;
				ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
				ctx.R0 = 50u;
				ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
				uint rn_29 = ctx.R1;
				uint rm_30 = ctx.R0;
				uint _loc17_29 = rn_29 - rm_30;
				ctx.V = (int)((rn_29 ^ rm_30) & (rn_29 ^ _loc17_29)) < 0;
				ctx.R0 = _loc17_29;
				uint value31_30 = ctx.R0 << 7;
				ctx.N = (int)value31_30 < 0;
				ctx.Z = value31_30 == 0u;
				ctx.C = (ctx.R0 & 33554432u) != 0u;
				ctx.R0 = value31_30;
				Memory.Write32(ctx.R13 + 4u, ctx.R0);
				// Copies the 12 bytes to the destination as before. The pop again returns the
				// buffer words in R0 to R2.
				uint r6_2 = ctx.R6;
				uint t1_2 = r6_2;
				ctx.R0 = Memory.Read32(t1_2);
				ctx.R1 = Memory.Read32(t1_2 + 4u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_2, 2, false);
				ctx.R6 = r6_2 + 8u;
				uint r5_3 = ctx.R5;
				uint t1_3 = r5_3;
				Memory.Write32(t1_3, ctx.R0);
				Memory.Write32(t1_3 + 4u, ctx.R1);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_3, 2, true);
				ctx.R5 = r5_3 + 8u;
				ctx.R0 = Loads.Word(ctx.R6);
				Memory.Write32(ctx.R5, ctx.R0);
				uint r13_38 = ctx.R13;
				uint t1_38 = r13_38;
				ctx.R0 = Memory.Read32(t1_38);
				ctx.R1 = Memory.Read32(t1_38 + 4u);
				ctx.R2 = Memory.Read32(t1_38 + 8u);
				ctx.R3 = Memory.Read32(t1_38 + 12u);
				ctx.R4 = Memory.Read32(t1_38 + 16u);
				ctx.R5 = Memory.Read32(t1_38 + 20u);
				ctx.R6 = Memory.Read32(t1_38 + 24u);
				uint branchReg = Memory.Read32(t1_38 + 28u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_38, 8, false);
				ctx.R13 = r13_38 + 32u;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchReg, (branchReg & 1) != 0);
				if ((branchReg & 4294967294u) == ReturnHandler) goto L0;
				// A return address inside this routine's range, other than the caller's link,
				// throws.
				if ((branchReg & 4294967294u) - 34356254u < 52u) throw Recomp.JumpError("FUN_020C3C1C", 34356304u, branchReg);
				uint _link211 = ctx.R14;
				Recomp.IndirectJump(ctx, branchReg);
				Recomp.TailJump(ctx, _link211, ReturnHandler);
				L0:
				ctx.WriteCPSR(ctx.CPSR & ~32u | ((branchReg & 1u) << 5), 255);
				return;
			}
		}
	}
}
