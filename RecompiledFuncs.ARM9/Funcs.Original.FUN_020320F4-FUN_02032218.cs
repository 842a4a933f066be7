/*
 * Three guest routines run against a RecompContext register file and emulated memory, each adding
 * to Scheduler.Cycles per block and running scheduled events once the count reaches NextEvent.
 * FUN_020320F4 walks a chain of variable-length records to its end, shifts the bytes from a start
 * position upward by the size of the record at R1, then passes the start, that record and its size
 * to FUN_0200E468. FUN_020321E0 works on the same area, which starts 164 bytes into the object in
 * R0: it passes FUN_01FF9A60 the byte count from just past a record up to offset 164 + 7168. Both
 * routines get record sizes from FUN_02030C80 and finish by calling FUN_020315F0 on the object,
 * while FUN_02032218 fills a structure and hands it to FUN_02032250. Each call sets R14 to its
 * return label, brackets the callee with Push/PopActiveCall and abandons the frame if an unwind
 * cannot resume there; the resume checks at entry let a later re-entry continue at those labels.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Takes an object in R0, a record pointer in R1 and an optional start position in R2,
			/// and returns that start position in R0.
			/// </summary>
			public static void FUN_020320F4(RecompContext ctx)
			{
				Recomp.NoteEntry(33759476);
				// The entry return address without its Thumb bit; at exit it tells an ordinary
				// return apart from a redirected one.
				uint r14 = ctx.R14 & 0xFFFFFFFE;
				// When an unwind is resuming, control jumps straight to the label after the call
				// that was in progress; each decimal constant is that label's address, e.g.
				// 33759508 is 0x02032114.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(33759508)) goto L_02032114;
					if (Recomp.TakePendingResume(33759516)) goto L_0203211C;
					if (Recomp.TakePendingResume(33759520)) goto L_02032120;
					if (Recomp.TakePendingResume(33759560)) goto L_02032148;
					if (Recomp.TakePendingResume(33759576)) goto L_02032158;
					if (Recomp.TakePendingResume(33759584)) goto L_02032160;
					if (Recomp.TakePendingResume(33759588)) goto L_02032164;
					if (Recomp.TakePendingResume(33759628)) goto L_0203218C;
					if (Recomp.TakePendingResume(33759640)) goto L_02032198;
					if (Recomp.TakePendingResume(33759644)) goto L_0203219C;
					if (Recomp.TakePendingResume(33759652)) goto L_020321A4;
					if (Recomp.TakePendingResume(33759664)) goto L_020321B0;
					if (Recomp.TakePendingResume(33759680)) goto L_020321C0;
					if (Recomp.TakePendingResume(33759696)) goto L_020321D0;
					if (Recomp.TakePendingResume(33759704)) goto L_020321D8;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020320E0u, 3, false) + CPUTiming.FetchCycles(0x02032100u, 5, false);
				Recomp.NoteBlock(ctx, 0x020320F4u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020320F4u);
				// Pushes R3 to R9 and R14 as one 32-byte frame; the epilogue pops them at the same
				// offsets, so both layouts must stay matched.
				uint oldSP = ctx.R13;
				uint newSP = oldSP - 32;
				Write32(newSP, ctx.R3);
				Write32(newSP + 4, ctx.R4);
				Write32(newSP + 8, ctx.R5);
				Write32(newSP + 12, ctx.R6);
				Write32(newSP + 16, ctx.R7);
				Write32(newSP + 20, ctx.R8);
				Write32(newSP + 24, ctx.R9);
				Write32(newSP + 28, ctx.R14);
				// A multi-word store costs less than separate stores, so the saving is taken back
				// off the cycle count.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 8, true);
				ctx.R13 = oldSP - 32;
				uint r2 = ctx.R2;
				// A zero R2 selects the default start R0 + 164; e.g. R0 = 0x02000000 gives R5 =
				// 0x020000A4.
				ctx.Z = (r2 == 0);
				ctx.R5 = r2;
				ctx.R7 = ctx.R0;
				ctx.R6 = ctx.R1;
				if (ctx.Z) ctx.R5 = ctx.R7 + 164;
				// R4 = 0 and R8 = 1 are the two values the first loop's test selects between.
				ctx.R4 = 0;
				ctx.R8 = 1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02032120u, false);
				goto L_02032120;
				L_02032114:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032100u, 2, false);
				Recomp.NoteBlock(ctx, 0x02032114u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032114u);
				// Steps R5 past the current record by the size FUN_02030C80 returns for it.
				ctx.R0 = ctx.R5;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759516;
				Recomp.PushActiveCall(0x0203211Cu);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				// If an unwind is under way and cannot resume at the next label, the frame is left
				// without popping the stack.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203211Cu)) return;
				L_0203211C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032100u, 1, false);
				ctx.R5 = ctx.R5 + ctx.R0;
				L_02032120:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032120u, 8, false);
				// Shifting left by 1 and then right by 29 isolates bits 28 to 30 of the word at
				// +16; e.g. 0x70000000 gives 7 and 0x30000000 gives 3.
				ctx.R0 = Word(ctx.R5 + 16u);
				ctx.R0 <<= 1;
				ctx.R0 >>= 29;
				uint r13 = ctx.R0 - 7;
				ctx.Z = (r13 == 0);
				// A field of 7 marks the end of the chain and yields 0, which stops the loop; any
				// other value yields 1 and keeps stepping.
				if (!ctx.Z) ctx.R0 = ctx.R8;
				if (ctx.Z) ctx.R0 = ctx.R4;
				uint op1 = ctx.R0;
				const uint op2 = 0;
				// The flags reproduce a compare with 0, and only Z decides the branch.
				uint r8 = op1 - op2;
				ctx.N = ((int)r8 < 0);
				ctx.Z = (r8 == 0);
				ctx.C = op1 >= op2;
				ctx.V = (((op1 ^ op2) & (op1 ^ r8)) >> 31) == 1;
				if (!(ctx.Z))
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02032114u, false);
					goto L_02032114;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032140u, 2, false);
				// FUN_02030CE8 gets the object, and its result becomes the start of the second
				// scan in R4.
				ctx.R0 = ctx.R7;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030CE8u, false);
				ctx.R14 = 33759560;
				Recomp.PushActiveCall(0x02032148u);
				Funcs.FUN_02030CE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032148u)) return;
				L_02032148:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032140u, 4, false);
				ctx.R4 = ctx.R0;
				// In the second scan, R8 = 0 and R9 = 1 take the roles that R4 and R8 had in the
				// first.
				ctx.R8 = 0;
				ctx.R9 = 1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02032164u, false);
				goto L_02032164;
				L_02032158:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032140u, 2, false);
				Recomp.NoteBlock(ctx, 0x02032158u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032158u);
				ctx.R0 = ctx.R4;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759584;
				Recomp.PushActiveCall(0x02032160u);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032160u)) return;
				L_02032160:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032160u, 1, false);
				ctx.R4 = ctx.R4 + ctx.R0;
				L_02032164:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032160u, 7, false) + CPUTiming.FetchCycles(0x02032180u, 1, false);
				ctx.R0 = Word(ctx.R4 + 16u);
				ctx.R0 <<= 1;
				ctx.R0 >>= 29;
				uint r131 = ctx.R0 - 7;
				ctx.Z = (r131 == 0);
				if (!ctx.Z) ctx.R0 = ctx.R9;
				if (ctx.Z) ctx.R0 = ctx.R8;
				uint op11 = ctx.R0;
				const uint op2_1 = 0;
				uint r81 = op11 - op2_1;
				ctx.N = ((int)r81 < 0);
				ctx.Z = (r81 == 0);
				ctx.C = op11 >= op2_1;
				ctx.V = (((op11 ^ op2_1) & (op11 ^ r81)) >> 31) == 1;
				if (!(ctx.Z))
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02032158u, false);
					goto L_02032158;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032180u, 2, false);
				// One more step past the record whose field is 7 leaves R4 on the first byte after
				// the chain.
				ctx.R0 = ctx.R4;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759628;
				Recomp.PushActiveCall(0x0203218Cu);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203218Cu)) return;
				L_0203218C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032180u, 3, false);
				ctx.R4 = ctx.R4 + ctx.R0;
				ctx.R0 = ctx.R6;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759640;
				Recomp.PushActiveCall(0x02032198u);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032198u)) return;
				L_02032198:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032180u, 1, false);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020321B0u, false);
				goto L_020321B0;
				L_0203219C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032180u, 1, false) + CPUTiming.FetchCycles(0x020321A0u, 1, false);
				Recomp.NoteBlock(ctx, 0x0203219Cu);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203219Cu);
				// Each pass recomputes the size of the R6 record and moves the byte at R4 to R4 +
				// size.
				ctx.R0 = ctx.R6;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759652;
				Recomp.PushActiveCall(0x020321A4u);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020321A4u)) return;
				L_020321A4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321A0u, 3, false);
				// Copying from the highest address down means overlapping bytes are read before
				// they are overwritten; e.g. with size 8, the byte at R5+0x20 moves to R5+0x28
				// before R5+0x18 is touched.
				ctx.R1 = Read8(ctx.R4);
				Write8(ctx.R4 + ctx.R0, (byte)(ctx.R1));
				ctx.R4 = ctx.R4 - 1;
				L_020321B0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321A0u, 2, false);
				// This is an unsigned compare: the loop runs while R4 >= R5, so the byte at R5
				// itself is also moved.
				uint op11_1 = ctx.R4;
				uint op2_2 = ctx.R5;
				uint r81_1 = op11_1 - op2_2;
				ctx.N = ((int)r81_1 < 0);
				ctx.Z = (r81_1 == 0);
				ctx.C = (op11_1 >= op2_2);
				ctx.V = (((op11_1 ^ op2_2) & (op11_1 ^ r81_1)) >> 31) == 1;
				if ((ctx.C))
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0203219Cu, false);
					goto L_0203219C;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321A0u, 2, false);
				ctx.R0 = ctx.R6;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759680;
				Recomp.PushActiveCall(0x020321C0u);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020321C0u)) return;
				L_020321C0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321C0u, 4, false);
				// The arguments for FUN_0200E468 are R0 = R5 (the start of the gap just opened),
				// R1 = R6 and R2 = the size of R6's record.
				ctx.R2 = ctx.R0;
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R6;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
				ctx.R14 = 33759696;
				Recomp.PushActiveCall(0x020321D0u);
				Funcs.FUN_0200E468(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020321D0u)) return;
				L_020321D0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321C0u, 2, false);
				// FUN_020315F0 is called with the object that arrived in R0.
				ctx.R0 = ctx.R7;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020315F0u, false);
				ctx.R14 = 33759704;
				Recomp.PushActiveCall(0x020321D8u);
				Funcs.FUN_020315F0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020321D8u)) return;
				L_020321D8:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020321C0u, 2, false);
				// Returns the start position R5 in R0 while the pushed registers are restored.
				ctx.R0 = ctx.R5;
				uint op11_2 = ctx.R13;
				uint r2_1 = op11_2;
				ctx.R3 = Read32(r2_1);
				ctx.R4 = Read32(r2_1 + 4);
				ctx.R5 = Read32(r2_1 + 8);
				ctx.R6 = Read32(r2_1 + 12);
				ctx.R7 = Read32(r2_1 + 16);
				ctx.R8 = Read32(r2_1 + 20);
				ctx.R9 = Read32(r2_1 + 24);
				uint r14_1 = Read32(r2_1 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_1, 8, false);
				ctx.R13 = op11_2 + 32;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, ((r14_1 & 1) != 0));
				// If the popped address matches the entry one, this is an ordinary return;
				// otherwise a local label is jumped to, a non-label address inside this routine is
				// an error, and any other address is run as an indirect jump followed by a tail
				// return.
				if (((r14_1 & 0xFFFFFFFE) != r14))
				{
					switch (r14_1 & 0xFFFFFFFE)
					{
					case 0x02032114:
						goto L_02032114;
					case 0x02032120:
						goto L_02032120;
					case 0x02032158:
						goto L_02032158;
					case 0x02032164:
						goto L_02032164;
					case 0x0203219C:
						goto L_0203219C;
					case 0x020321B0:
						goto L_020321B0;
					}
					// Unsigned subtraction makes addresses below 0x020320F6 wrap high, so only
					// 0x020320F6 to 0x020321DF raise JumpError.
					if (((r14_1 & 0xFFFFFFFE) - 33759478) < 0xEA) throw Recomp.JumpError("FUN_020320F4", 0x020321DCu, r14_1);
					uint r142 = ctx.R14;
					Recomp.IndirectJump(ctx, r14_1);
					Recomp.TailJump(ctx, r142, r14);
				}
				// Sets CPSR bit 5 (Thumb) from bit 0 of the return address and keeps all other
				// bits.
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_1 & 1) << 5), 255);
			}

			/// <summary>
			/// Takes an object in R0 and a record pointer in R1, and calls FUN_01FF9A60 with the
			/// address just past that record, the record itself, and the byte count from there to
			/// R0 + 164 + 7168.
			/// </summary>
			public static void FUN_020321E0(RecompContext ctx)
			{
				Recomp.NoteEntry(33759712);
				uint r14 = ctx.R14 & 0xFFFFFFFE;
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(33759732)) goto L_020321F4;
					if (Recomp.TakePendingResume(33759756)) goto L_0203220C;
					if (Recomp.TakePendingResume(33759764)) goto L_02032214;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321E0u, 5, false);
				Recomp.NoteBlock(ctx, 0x020321E0u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020321E0u);
				// The frame holds R3, R4, R5 and R14, 16 bytes in all.
				uint oldSP = ctx.R13;
				uint newSP = oldSP - 16;
				Write32(newSP, ctx.R3);
				Write32(newSP + 4, ctx.R4);
				Write32(newSP + 8, ctx.R5);
				Write32(newSP + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 4, true);
				ctx.R13 = oldSP - 16;
				ctx.R4 = ctx.R1;
				ctx.R5 = ctx.R0;
				ctx.R0 = ctx.R4;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80u, false);
				ctx.R14 = 33759732;
				Recomp.PushActiveCall(0x020321F4u);
				Funcs.FUN_02030C80(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020321F4u)) return;
				L_020321F4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020321E0u, 3, false) + CPUTiming.FetchCycles(0x02032200u, 3, false);
				// Example: R5 = 0x1000, R4 = 0x1200 and size 0x10 give R0 = 0x1210, R1 = 0x1200
				// and R2 = 0x10A4 + 0x1C00 - 0x1210 = 0x1A94.
				ctx.R1 = ctx.R5 + 164;
				ctx.R0 = ctx.R4 + ctx.R0;
				ctx.R2 = ctx.R1 + 7168;
				ctx.R1 = ctx.R4;
				ctx.R2 = ctx.R2 - ctx.R0;
				// The call to FUN_01FF9A60 is charged a flat 2 cycles instead of JumpCycles.
				Scheduler.Cycles += 2;
				ctx.R14 = 33759756;
				Recomp.PushActiveCall(0x0203220Cu);
				Funcs.FUN_01FF9A60(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203220Cu)) return;
				L_0203220C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02032200u, 2, false);
				// The epilogue does not set R0, so whatever FUN_020315F0 leaves in R0 is what this
				// routine returns.
				ctx.R0 = ctx.R5;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020315F0u, false);
				ctx.R14 = 33759764;
				Recomp.PushActiveCall(0x02032214u);
				Funcs.FUN_020315F0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032214u)) return;
				L_02032214:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032200u, 1, false);
				uint op1 = ctx.R13;
				uint r2 = op1;
				ctx.R3 = Read32(r2);
				ctx.R4 = Read32(r2 + 4);
				ctx.R5 = Read32(r2 + 8);
				uint r14_1 = Read32(r2 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
				ctx.R13 = op1 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, ((r14_1 & 1) != 0));
				if (((r14_1 & 0xFFFFFFFE) != r14))
				{
					// Only addresses 0x020321E2 to 0x02032217 count as stray jumps into this
					// routine.
					if (((r14_1 & 0xFFFFFFFE) - 33759714) < 0x36) throw Recomp.JumpError("FUN_020321E0", 0x02032214u, r14_1);
					uint op2 = ctx.R14;
					Recomp.IndirectJump(ctx, r14_1);
					Recomp.TailJump(ctx, op2, r14);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_1 & 1) << 5), 255);
			}

			/// <summary>
			/// Fills the structure at R0 from R1, the three words at R2, R3 and a stacked fifth
			/// argument, calls FUN_02032250 on it, and returns the structure in R0.
			/// </summary>
			public static void FUN_02032218(RecompContext ctx)
			{
				Recomp.NoteEntry(33759768);
				uint r14 = ctx.R14 & 0xFFFFFFFE;
				// The only resume point is the return from FUN_02032250 (33759816 is 0x02032248),
				// so resuming skips the whole setup and runs just the epilogue.
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33759816))
				{
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032200u, 2, false) + CPUTiming.FetchCycles(0x02032220u, 8, false) + CPUTiming.FetchCycles(0x02032240u, 2, false);
					Recomp.NoteBlock(ctx, 0x02032218u);
					if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032218u);
					uint oldSP = ctx.R13;
					uint newSP = oldSP - 8;
					Write32(newSP, ctx.R4);
					Write32(newSP + 4, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, true);
					ctx.R13 = oldSP - 8;
					ctx.R4 = ctx.R0;
					// After the 8-byte push, the caller's first stacked argument sits at R13 + 8.
					ctx.R12 = Word(ctx.R13 + 8);
					ctx.R0 = ctx.R1 + 20;
					// Layout: +0 = R1, +4 = R1 + 20 (e.g. 0x1000 gives 0x1014), +8 = the stacked
					// argument, +12 to +23 = the words at R2, +36 = R3; bytes 24 to 35 are not
					// written here.
					Write32(ctx.R4, ctx.R1);
					uint r4 = ctx.R4 + 4;
					Write32(r4, ctx.R0);
					Write32(r4 + 4, ctx.R12);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(r4, 2, true);
					ctx.R12 = ctx.R4 + 12;
					uint r2 = ctx.R2;
					// Three words are copied from R2 into the structure at +12; R2's memory is
					// only read.
					ctx.R0 = Read32(r2);
					ctx.R1 = Read32(r2 + 4);
					ctx.R2 = Read32(r2 + 8);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 3, false);
					uint r12 = ctx.R12;
					Write32(r12, ctx.R0);
					Write32(r12 + 4, ctx.R1);
					Write32(r12 + 8, ctx.R2);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 3, true);
					// R0 = R4 passes the structure to FUN_02032250, and the epilogue returns R4 in
					// R0.
					ctx.R0 = ctx.R4;
					Write32(ctx.R4 + 36, ctx.R3);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02032250u, false);
					ctx.R14 = 33759816;
					Recomp.PushActiveCall(0x02032248u);
					Funcs.FUN_02032250(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032248u)) return;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032240u, 2, false);
				ctx.R0 = ctx.R4;
				uint op1 = ctx.R13;
				uint r2_1 = op1;
				ctx.R4 = Read32(r2_1);
				uint r14_1 = Read32(r2_1 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_1, 2, false);
				ctx.R13 = op1 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, ((r14_1 & 1) != 0));
				if (((r14_1 & 0xFFFFFFFE) != r14))
				{
					// Only addresses 0x0203221A to 0x0203224F count as stray jumps into this
					// routine.
					if (((r14_1 & 0xFFFFFFFE) - 33759770) < 0x36) throw Recomp.JumpError("FUN_02032218", 0x0203224Cu, r14_1);
					uint r142 = ctx.R14;
					Recomp.IndirectJump(ctx, r14_1);
					Recomp.TailJump(ctx, r142, r14);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_1 & 1) << 5), 255);
			}
		}
	}

}
