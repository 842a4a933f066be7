/*
 * Runs a group of ARM9 routines as C# methods on a shared RecompContext. Each method takes its
 * arguments in R0–R3, returns its result in R0 and adds its instruction and memory costs to
 * Scheduler.Cycles. FUN_02003FD0 and FUN_02004014 do their work between calls to FUN_02004984 and
 * FUN_02004998, and the first call's R0 result is passed straight on to the second. FUN_02004028
 * tests an address range, FUN_02004078 calls through a word table indexed by R0, and the remaining
 * methods read or write coprocessor 15 registers. Every method ends the same way: it compares the
 * return address with R14 as it was on entry and returns directly when they match; otherwise it
 * resumes at one of its own labels, throws for any other target inside its own code, or hands off
 * through Recomp.IndirectJump and Recomp.TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Updates one 12-byte record between calls to FUN_02004984 and FUN_02004998. R0
			/// indexes a word table and R1 picks the record; a negative R1 means the index is read
			/// from the first word of the table entry. R2 minus 32 becomes the R1 argument of
			/// FUN_02003EB0 and FUN_02003ECC, and their results replace the record's words at +8
			/// and +4. For example, R0 = 2 and R1 = 3 read the entry at table + 8 and update the
			/// record at that entry's word +16 plus 36.
			/// </summary>
			public static void FUN_02003FD0(RecompContext ctx)
			{
				Recomp.NoteEntry(33570768u);
				// This is the entry return address with the Thumb bit cleared. The exit sequence
				// compares the popped return address against it to choose between a normal return
				// and a redirected jump.
				uint uVar6 = ctx.R14 & 4294967294u;
				// When an unwind is being resumed, control jumps straight to the label just after
				// the interrupted call instead of running the prologue again.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33570780u)) goto resume33570780; // 02003fdc
					if (Recomp.TakePendingResume(33570794u)) goto resume33570794; // 02003fea
					if (Recomp.TakePendingResume(33570812u)) goto resume33570812; // 02003ffc
					if (Recomp.TakePendingResume(33570822u)) goto resume33570822; // 02004006
					if (Recomp.TakePendingResume(33570830u)) goto resume33570830; // 0200400e
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570752u, 6, true);
				Recomp.NoteBlock(ctx, 33570768u);
				// Pending scheduler events run before the block once the cycle count reaches the
				// next event.
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570768u);
				}
				// Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest
				// address, and lowers SP by 24. The epilogue reads them back from the same
				// offsets.
				uint uVar2 = ctx.R13;
				uint uVar4 = uVar2 - 24;
				Memory.Write32(uVar4, ctx.R3);
				Memory.Write32(uVar4 + 4, ctx.R4);
				Memory.Write32(uVar4 + 8, ctx.R5);
				Memory.Write32(uVar4 + 12, ctx.R6);
				Memory.Write32(uVar4 + 16, ctx.R7);
				Memory.Write32(uVar4 + 20, ctx.R14);
				// SequentialSaving is subtracted, which lowers the charge for the six consecutive
				// stores.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar4, 6, true);
				ctx.R13 = uVar2 - 24;
				ctx.R6 = ctx.R0;
				ctx.R5 = ctx.R1;
				uint uVar3 = ctx.R2;
				// Copies R2 into R4 as an add of zero, so N and Z follow the value while C and V
				// come out clear.
				uint uVar1 = 0;
				uint uVar5 = uVar3 + uVar1;
				ctx.N = (int)uVar5 < 0;
				ctx.Z = uVar5 == 0;
				ctx.C = uVar5 < uVar3;
				ctx.V = (int)((uVar3 ^ uVar5) & (uVar1 ^ uVar5)) < 0;
				ctx.R4 = uVar5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
				// Sets the call's return address, with bit 0 set to mark Thumb code. After the
				// call, if an unwind cannot resume here, this method returns at once.
				ctx.R14 = 33570781u;
				Recomp.PushActiveCall(33570780u);
				Funcs.FUN_02004984(ctx); // 02004984
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570780u)) return; // 02003fdc
				resume33570780:
				Scheduler.Cycles += (CPUTiming.FetchCycles(33570752u, 2, true) + CPUTiming.FetchCycles(33570784u, 4, true));
				// Keeps the value FUN_02004984 returned, which is handed back to FUN_02004998 as
				// R0 at the end.
				ctx.R7 = ctx.R0;
				ctx.R1 = ctx.R6 << 2;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33570832u);
				// Base of a word table indexed by the saved R0; R1 holds R0 * 4 as the byte
				// offset.
				ctx.R0 = 34684160u;
				uint uVar7 = ctx.R5;
				uint uVar8 = 0;
				uint uVar10 = uVar7 - uVar8;
				ctx.N = (int)uVar10 < 0;
				ctx.V = (int)((uVar7 ^ uVar8) & (uVar7 ^ uVar10)) < 0;
				ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
				// N == V after subtracting zero means R5 (the original R1) is non-negative as a
				// signed value, so it is used directly as the record index. Otherwise the index is
				// the word that the table entry points to.
				if (ctx.N == ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33570794u, true);
					goto resume33570794; // 02003fea
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570784u, 1, true);
				ctx.R5 = Loads.Word(ctx.R0);
				resume33570794:
				Scheduler.Cycles += CPUTiming.FetchCycles(33570784u, 9, true);
				// Word +16 of the table entry is the base of the record array.
				ctx.R1 = Loads.Word(ctx.R0 + 16);
				ctx.R0 = 12u;
				// The record address is base + index * 12; for example, index 5 gives base + 60.
				uint uVar9 = ctx.R5 * ctx.R0;
				ctx.R0 = uVar9;
				ctx.R5 = ctx.R1 + ctx.R0;
				// The original R2 minus 32 is passed as R1 to both helper calls and stays in R4
				// across them.
				ctx.R4 = ctx.R4 - 32;
				ctx.R0 = Loads.Word(ctx.R5 + 8);
				uint uVar11 = ctx.R4;
				uint uVar12 = 0;
				uint uVar13 = uVar11 + uVar12;
				ctx.N = (int)uVar13 < 0;
				ctx.Z = uVar13 == 0;
				ctx.C = uVar13 < uVar11;
				ctx.V = (int)((uVar11 ^ uVar13) & (uVar12 ^ uVar13)) < 0;
				ctx.R1 = uVar13;
				Scheduler.Cycles += CPUTiming.JumpCycles(33570480u, true);
				ctx.R14 = 33570813u;
				Recomp.PushActiveCall(33570812u);
				Funcs.FUN_02003EB0(ctx); // 02003EB0
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570812u)) return; // 02003ffc
				resume33570812:
				Scheduler.Cycles += (CPUTiming.FetchCycles(33570784u, 2, true) + CPUTiming.FetchCycles(33570816u, 3, true));
				// Writes the helper's result back to the same record word it was given, then
				// repeats the step for the word at +4.
				Memory.Write32(ctx.R5 + 8, ctx.R0);
				ctx.R0 = Loads.Word(ctx.R5 + 4);
				uint uVar14 = ctx.R4;
				uint uVar15 = 0;
				uint uVar16 = uVar14 + uVar15;
				ctx.N = (int)uVar16 < 0;
				ctx.Z = uVar16 == 0;
				ctx.C = uVar16 < uVar14;
				ctx.V = (int)((uVar14 ^ uVar16) & (uVar15 ^ uVar16)) < 0;
				ctx.R1 = uVar16;
				Scheduler.Cycles += CPUTiming.JumpCycles(33570508u, true);
				ctx.R14 = 33570823u;
				Recomp.PushActiveCall(33570822u);
				Funcs.FUN_02003ECC(ctx); // 02003ECC
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570822u)) return; // 02004006
				resume33570822:
				Scheduler.Cycles += CPUTiming.FetchCycles(33570816u, 4, true);
				Memory.Write32(ctx.R5 + 4, ctx.R0);
				// Moves FUN_02004984's saved result back into R0 for FUN_02004998.
				uint uVar17 = ctx.R7;
				uint uVar18 = 0;
				uint uVar19 = uVar17 + uVar18;
				ctx.N = (int)uVar19 < 0;
				ctx.Z = uVar19 == 0;
				ctx.C = uVar19 < uVar17;
				ctx.V = (int)((uVar17 ^ uVar19) & (uVar18 ^ uVar19)) < 0;
				ctx.R0 = uVar19;
				Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
				ctx.R14 = 33570831u;
				Recomp.PushActiveCall(33570830u);
				Funcs.FUN_02004998(ctx); // 02004998
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570830u)) return; // 0200400e
				resume33570830:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570816u, 1, true);
				// Pops the six saved words: R3–R7 are restored and the saved R14 becomes the
				// return target.
				uint uVar20 = ctx.R13;
				uint uVar24 = uVar20;
				ctx.R3 = Memory.Read32(uVar24);
				ctx.R4 = Memory.Read32(uVar24 + 4);
				ctx.R5 = Memory.Read32(uVar24 + 8);
				ctx.R6 = Memory.Read32(uVar24 + 12);
				ctx.R7 = Memory.Read32(uVar24 + 16);
				uint uVar22 = Memory.Read32(uVar24 + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar24, 6, false);
				ctx.R13 = uVar20 + 24;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar22, (uVar22 & 1) != 0);
				// A return target other than the entry R14 leads to one of three outcomes. The
				// resume label at 02003FEA is jumped to. Any address from 02003FD2 up to 66 bytes
				// on lies inside this method without a label, so it throws. Any other address is
				// run through IndirectJump and then TailJump.
				if ((uVar22 & 4294967294u) != uVar6) {
					if ((uVar22 & 4294967294u) == 33570794u) goto resume33570794;
					if ((uVar22 & 4294967294u) - 33570770u < 66u) throw Recomp.JumpError("FUN_02003FD0", 33570830u, uVar22);
					uint uVar23 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar22);
					Recomp.TailJump(ctx, uVar23, uVar6);
				}
				// Sets CPSR bit 5 (the Thumb flag) from bit 0 of the return address, so execution
				// state matches the return address.
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (uVar22 & 1) << 5, 255);
			}

			/// <summary>
			/// Reads the word 24 bytes below R1 and returns it minus 32, with N, Z, C and V set
			/// from that subtraction. The read happens after FUN_02004984 and FUN_02004998 have
			/// run, with R0 passing unchanged from the first to the second. For example, R1 =
			/// 0x2000100 reads the word at 0x20000E8, and a stored 40 returns 8.
			/// </summary>
			public static void FUN_02004014(RecompContext ctx)
			{
				Recomp.NoteEntry(33570836u);
				uint uVar3 = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33570844u)) goto resume33570844; // 0200401c
					if (Recomp.TakePendingResume(33570848u)) goto resume33570848; // 02004020
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570816u, 4, true);
				Recomp.NoteBlock(ctx, 33570836u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570836u);
				}
				// Saves R4 and R14 in the 8 bytes below SP; R4 then keeps the original R1 across
				// both calls.
				uint uVar1 = ctx.R13;
				uint uVar2 = uVar1 - 8;
				Memory.Write32(uVar2, ctx.R4);
				Memory.Write32(uVar2 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2, 2, true);
				ctx.R13 = uVar1 - 8;
				uint uVar4 = ctx.R1;
				uint uVar5 = 0;
				uint uVar6 = uVar4 + uVar5;
				ctx.N = (int)uVar6 < 0;
				ctx.Z = uVar6 == 0;
				ctx.C = uVar6 < uVar4;
				ctx.V = (int)((uVar4 ^ uVar6) & (uVar5 ^ uVar6)) < 0;
				ctx.R4 = uVar6;
				Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
				ctx.R14 = 33570845u;
				Recomp.PushActiveCall(33570844u);
				Funcs.FUN_02004984(ctx); // 02004984
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570844u)) return; // 0200401c
				resume33570844:
				Scheduler.Cycles += CPUTiming.FetchCycles(33570816u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
				ctx.R14 = 33570849u;
				Recomp.PushActiveCall(33570848u);
				Funcs.FUN_02004998(ctx); // 02004998
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570848u)) return; // 02004020
				resume33570848:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570848u, 4, true);
				// The pointer is adjusted only after both calls, so the read sees memory as it
				// stands once FUN_02004998 has returned.
				ctx.R4 = ctx.R4 - 24;
				ctx.R0 = Loads.Word(ctx.R4);
				uint uVar9 = ctx.R0;
				uint uVar10 = 32;
				uint uVar11 = uVar9 - uVar10;
				ctx.N = (int)uVar11 < 0;
				ctx.Z = uVar11 == 0;
				// C is set when the loaded word is at least 32 as an unsigned value, meaning no
				// borrow occurred.
				ctx.C = uVar9 >= uVar10;
				ctx.V = (int)((uVar9 ^ uVar10) & (uVar9 ^ uVar11)) < 0;
				ctx.R0 = uVar11;
				uint uVar13 = ctx.R13;
				uint uVar16 = uVar13;
				ctx.R4 = Memory.Read32(uVar16);
				uint uVar14 = Memory.Read32(uVar16 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar16, 2, false);
				ctx.R13 = uVar13 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar14, (uVar14 & 1) != 0);
				if ((uVar14 & 4294967294u) != uVar3) {
					// Targets from 02004016 up to 18 bytes on fall inside this method, which has
					// no label there, so they throw.
					if ((uVar14 & 4294967294u) - 33570838u < 18u) throw Recomp.JumpError("FUN_02004014", 33570854u, uVar14);
					uint uVar15 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar14);
					Recomp.TailJump(ctx, uVar15, uVar3);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (uVar14 & 1) << 5, 255);
			}

			/// <summary>
			/// Returns 1 when 0x05000000 &lt;= R0 &lt; 0x07000800 (unsigned), otherwise 0. For
			/// example, R0 = 0x070007FC gives 1 and R0 = 0x07000800 gives 0.
			/// </summary>
			public static void FUN_02004028(RecompContext ctx)
			{
				Recomp.NoteEntry(33570856u);
				uint uVar3 = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33570874u)) goto resume33570874; // 0200403a
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570848u, 4, true);
				Recomp.NoteBlock(ctx, 33570856u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570856u);
				}
				// Builds the lower bound 0x05000000 by shifting 5 left by 24.
				ctx.R1 = 5u;
				ctx.R1 = ctx.R1 << 24;
				uint uVar1 = ctx.R0;
				uint uVar2 = ctx.R1;
				uint uVar4 = uVar1 - uVar2;
				ctx.C = uVar1 >= uVar2;
				ctx.V = (int)((uVar1 ^ uVar2) & (uVar1 ^ uVar4)) < 0;
				// In the unsigned compare, a clear C means R0 is below the bound, so the result is
				// 0.
				if (ctx.C == false) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33570874u, true);
					goto resume33570874; // 0200403a
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570848u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33570880u);
				ctx.R1 = 117442560u;
				uint uVar5 = ctx.R0;
				uint uVar6 = ctx.R1;
				uint uVar7 = uVar5 - uVar6;
				ctx.C = uVar5 >= uVar6;
				ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
				// A set C means R0 is at or above the upper bound, which also gives 0.
				if (ctx.C) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33570874u, true);
					goto resume33570874; // 0200403a
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33570848u, 2, true);
				// Only inputs that pass both checks reach here. R0 becomes 1, with N and Z set as
				// a move would set them.
				uint uVar8 = 1u;
				ctx.N = (int)uVar8 < 0;
				ctx.Z = uVar8 == 0;
				ctx.R0 = uVar8;
				uint uVar9 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar9, (uVar9 & 1) != 0);
				if ((uVar9 & 4294967294u) != uVar3) {
					if ((uVar9 & 4294967294u) == 33570874u) goto resume33570874;
					if ((uVar9 & 4294967294u) - 33570858u < 26u) throw Recomp.JumpError("FUN_02004028", 33570872u, uVar9);
					uint uVar10 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar9);
					Recomp.TailJump(ctx, uVar10, uVar3);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
				return;
				resume33570874:
				do {
					Scheduler.Cycles += CPUTiming.FetchCycles(33570848u, 2, true);
					uint uVar11 = 0;
					ctx.N = (int)uVar11 < 0;
					ctx.Z = uVar11 == 0;
					ctx.R0 = uVar11;
					uint uVar12 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, (uVar12 & 1) != 0);
					if ((uVar12 & 4294967294u) != uVar3) {
						if ((uVar12 & 4294967294u) == 33570874u) continue;
						if ((uVar12 & 4294967294u) - 33570858u < 26u) throw Recomp.JumpError("FUN_02004028", 33570876u, uVar12);
						uint uVar13 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar12);
						Recomp.TailJump(ctx, uVar13, uVar3);
					}
					break;
				} while (true);
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}

			/// <summary>
			/// Returns in R0 the coprocessor 15 register selected by (0, 9, 1, 0) with its low 12
			/// bits cleared by the mask 0xFFFFF000. For example, 0x027E000A becomes 0x027E0000.
			/// </summary>
			public static void FUN_02004044(RecompContext ctx)
			{
				Recomp.NoteEntry(33570884u);
				uint uVar1 = ctx.R14 & 4294967294u;
				Scheduler.Cycles += CPUTiming.FetchCycles(33570880u, 4, false);
				Recomp.NoteBlock(ctx, 33570884u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570884u);
				}
				ctx.R0 = CP15.Read(0, 9, 1, 0);
				// The mask is charged as a literal word load.
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33570900u);
				ctx.R1 = 4294963200u;
				ctx.R0 = ctx.R0 & ctx.R1;
				uint uVar2 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, (uVar2 & 1) != 0);
				if ((uVar2 & 4294967294u) != uVar1) {
					if ((uVar2 & 4294967294u) - 33570886u < 18u) throw Recomp.JumpError("FUN_02004044", 33570896u, uVar2);
					uint uVar3 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar2);
					Recomp.TailJump(ctx, uVar3, uVar1);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}

			/// <summary>
			/// Does a read-modify-write of coprocessor 15 register (0, 1, 0, 0) that sets bit 0 and
			/// keeps every other bit as read; FUN_02004068 clears the same bit. R0 returns the
			/// value written.
			/// </summary>
			public static void FUN_02004058(RecompContext ctx)
			{
				Recomp.NoteEntry(33570904u);
				uint uVar1 = ctx.R14 & 4294967294u;
				Scheduler.Cycles += (CPUTiming.FetchCycles(33570880u, 2, false) + CPUTiming.FetchCycles(33570912u, 2, false));
				Recomp.NoteBlock(ctx, 33570904u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570904u);
				}
				ctx.R0 = CP15.Read(0, 1, 0, 0);
				ctx.R0 = ctx.R0 | 1u;
				CP15.Write(0, 1, 0, 0, ctx.R0);
				uint uVar2 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, (uVar2 & 1) != 0);
				if ((uVar2 & 4294967294u) != uVar1) {
					if ((uVar2 & 4294967294u) - 33570906u < 14u) throw Recomp.JumpError("FUN_02004058", 33570916u, uVar2);
					uint uVar3 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar2);
					Recomp.TailJump(ctx, uVar3, uVar1);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}

			/// <summary>
			/// Clears bit 0 of the same register that FUN_02004058 sets, leaving the other bits as
			/// read and returning the written value in R0.
			/// </summary>
			public static void FUN_02004068(RecompContext ctx)
			{
				Recomp.NoteEntry(33570920u);
				uint uVar1 = ctx.R14 & 4294967294u;
				Scheduler.Cycles += CPUTiming.FetchCycles(33570912u, 4, false);
				Recomp.NoteBlock(ctx, 33570920u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570920u);
				}
				ctx.R0 = CP15.Read(0, 1, 0, 0);
				ctx.R0 = ctx.R0 & 4294967294u;
				CP15.Write(0, 1, 0, 0, ctx.R0);
				uint uVar2 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, (uVar2 & 1) != 0);
				if ((uVar2 & 4294967294u) != uVar1) {
					if ((uVar2 & 4294967294u) - 33570922u < 14u) throw Recomp.JumpError("FUN_02004068", 33570932u, uVar2);
					uint uVar3 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar2);
					Recomp.TailJump(ctx, uVar3, uVar1);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}

			/// <summary>
			/// Calls the function whose address is word R0 of a table, passes R1 as its R0, and
			/// returns whatever that function leaves in R0. For example, R0 = 3 reads the word at
			/// table + 12. R3 and R14 are saved around the call and restored on exit.
			/// </summary>
			public static void FUN_02004078(RecompContext ctx)
			{
				Recomp.NoteEntry(33570936u);
				uint uVar2 = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33570956u)) goto resume33570956; // 0200408c
				}
				Scheduler.Cycles += (CPUTiming.FetchCycles(33570912u, 2, false) + CPUTiming.FetchCycles(33570944u, 3, false));
				Recomp.NoteBlock(ctx, 33570936u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570936u);
				}
				uint uVar1 = ctx.R13;
				uint uVar3 = uVar1 - 8;
				Memory.Write32(uVar3, ctx.R3);
				Memory.Write32(uVar3 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 2, true);
				ctx.R13 = uVar1 - 8;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33570960u);
				ctx.R2 = 34578048u;
				// The call target comes from memory, so it is resolved at run time through
				// Recomp.LookupFunc rather than called directly.
				ctx.R2 = Loads.Word(ctx.R2 + (ctx.R0 << 2));
				ctx.R0 = ctx.R1;
				uint uVar4 = ctx.R2;
				ctx.R14 = 33570956u;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar4, (uVar4 & 1) != 0);
				ctx.R14 = 33570956u;
				Recomp.LookupFunc(uVar4)(ctx);
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570956u)) return; // 0200408c
				resume33570956:
				uint uVar6;
				// The epilogue runs again when the popped return address is the resume label
				// itself.
				do {
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570944u, 1, false); // 0200408c
					uint uVar5 = ctx.R13;
					uint uVar7 = uVar5;
					ctx.R3 = Memory.Read32(uVar7);
					uVar6 = Memory.Read32(uVar7 + 4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar7, 2, false);
					ctx.R13 = uVar5 + 8;
					Scheduler.Cycles += CPUTiming.JumpCycles(uVar6, (uVar6 & 1) != 0);
					if ((uVar6 & 4294967294u) != uVar2) {
						if ((uVar6 & 4294967294u) == 33570956u) continue;
						// Targets from 0200407A up to 26 bytes on lie inside this method without a
						// label, so they throw.
						if ((uVar6 & 4294967294u) - 33570938u < 26u) throw Recomp.JumpError("FUN_02004078", 33570956u, uVar6);
						uint uVar8 = ctx.R14;
						Recomp.IndirectJump(ctx, uVar6);
						Recomp.TailJump(ctx, uVar8, uVar2);
					}
					break;
				} while (true);
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (uVar6 & 1) << 5, 255);
			}

			/// <summary>
			/// Writes R0 unchanged to coprocessor 15 register (0, 6, 0, 0) and returns; R0 is left
			/// as it was.
			/// </summary>
			public static void FUN_02004094(RecompContext ctx)
			{
				Recomp.NoteEntry(33570964u);
				uint uVar1 = ctx.R14 & 4294967294u;
				Scheduler.Cycles += CPUTiming.FetchCycles(33570944u, 2, false);
				Recomp.NoteBlock(ctx, 33570964u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570964u);
				}
				CP15.Write(0, 6, 0, 0, ctx.R0);
				uint uVar2 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, (uVar2 & 1) != 0);
				if ((uVar2 & 4294967294u) != uVar1) {
					// Only a target in the 6 bytes from 02004096 counts as inside this method and
					// throws.
					if ((uVar2 & 4294967294u) - 33570966u < 6u) throw Recomp.JumpError("FUN_02004094", 33570968u, uVar2);
					uint uVar3 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar2);
					Recomp.TailJump(ctx, uVar3, uVar1);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}

			/// <summary>
			/// Writes R0 unchanged to coprocessor 15 register (0, 6, 1, 0). It differs from
			/// FUN_02004094 only in the third selector.
			/// </summary>
			public static void FUN_0200409C(RecompContext ctx)
			{
				Recomp.NoteEntry(33570972u);
				uint uVar1 = ctx.R14 & 4294967294u;
				Scheduler.Cycles += (CPUTiming.FetchCycles(33570944u, 1, false) + CPUTiming.FetchCycles(33570976u, 1, false));
				Recomp.NoteBlock(ctx, 33570972u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33570972u);
				}
				CP15.Write(0, 6, 1, 0, ctx.R0);
				uint uVar2 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, (uVar2 & 1) != 0);
				if ((uVar2 & 4294967294u) != uVar1) {
					if ((uVar2 & 4294967294u) - 33570974u < 6u) throw Recomp.JumpError("FUN_0200409C", 33570976u, uVar2);
					uint uVar3 = ctx.R14;
					Recomp.IndirectJump(ctx, uVar2);
					Recomp.TailJump(ctx, uVar3, uVar1);
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1) << 5, 255);
			}
		}
	}
}
