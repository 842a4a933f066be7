/*
 * Four routines run ARM Thumb code against a RecompContext, keeping registers, N/Z/C/V flags and
 * the stack in emulated memory, and charging fetches, loads and branches to Scheduler.Cycles, with
 * pending events handled at block starts. FUN_020D849C asks FUN_020C9E64 about each index below a
 * clamped count and uses FUN_020D84E0 to pack the accepted four-byte entries from 0x021135D4 into
 * the buffer in R0, returning how many it copied. FUN_020D8520 copies a capped run of four-byte
 * entries through FUN_020D84E0 and zeroes the rest of fourteen slots. FUN_020D84EC fills one field
 * in each of fourteen 48-byte records. The three routines with a frame save R3–R7 and LR in 24
 * bytes, leave through the popped address, and can re-enter at labelled points when a pending
 * resume names one.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Takes a destination pointer in R0 and gets a count from FUN_020CA00C with R0=0x12,
			/// clamped to at most 10 (signed). For each index i below that count it calls
			/// FUN_020C9E64 with R0=0x12 and R1=i, and on a nonzero result copies the four bytes at
			/// 0x021135D4 + i*4 to the next free four-byte slot of the destination. Returns the
			/// number copied in R0.
			/// </summary>
			public static void FUN_020D849C(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020D849Cu);
				// Caller's LR with bit 0 cleared; the epilogue compares the popped address against
				// it to tell a plain return from a jump elsewhere.
				var return_address = ctx.R14 & ~1u;
				uint r0;
				uint r1;
				uint r2;
				uint return_address_0;
				uint target;
				// A pending resume skips the prologue and jumps to the matching label, each one
				// just after a call or at a branch target, so execution continues mid-body with
				// the registers already in ctx.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x020d84a6)) goto label_020d84a6;
					if (Recomp.TakePendingResume(0x020d84ae)) goto label_020d84ae;
					if (Recomp.TakePendingResume(0x020d84b4)) goto label_020d84b4;
					if (Recomp.TakePendingResume(0x020d84bc)) goto label_020d84bc;
					if (Recomp.TakePendingResume(0x020d84d0)) goto label_020d84d0;
					if (Recomp.TakePendingResume(0x020d84d2)) goto label_020d84d2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8480u, 2, true) + CPUTiming.FetchCycles(0x020D84A0u, 3, true);
				Recomp.NoteBlock(ctx, 0x020D849Cu);
				// Scheduled events run before the block body once the cycle count reaches the next
				// event time.
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D849Cu);
				var _SP = ctx.R13;
				// Push of R3–R7 and LR: six words below SP with R3 at the lowest address, then SP
				// drops by 24; the pop at the end reads the same layout.
				var _temp_address_0 = _SP - (uint)24;
				Memory.Write32(_temp_address_0, ctx.R3);
				Memory.Write32(_temp_address_0 + (uint)4, ctx.R4);
				Memory.Write32(_temp_address_0 + (uint)8, ctx.R5);
				Memory.Write32(_temp_address_0 + (uint)12, ctx.R6);
				Memory.Write32(_temp_address_0 + (uint)16, ctx.R7);
				Memory.Write32(_temp_address_0 + (uint)20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_0, 6, true);
				ctx.R13 = _SP - (uint)24;
				r0 = ctx.R0;
				r1 = 0;
				// Adds with zero copies R0 into R7, the destination kept across the calls; only C
				// and V are written here because N and Z are set next from 0x12.
				r2 = r0 + r1;
				ctx.C = r2 < r0;
				ctx.V = (int)((r0 ^ r2) & (r1 ^ r2)) < 0;
				ctx.R7 = r2;
				r0 = 0x12;
				ctx.N = (int)r0 < 0;
				ctx.Z = r0 == 0;
				ctx.R0 = r0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA00Cu, true);
				// Return address with bit 0 set marks a Thumb return; PushActiveCall and
				// PopActiveCall bracket the callee, and if an unwind is under way and cannot
				// resume here the method returns at once.
				ctx.R14 = 0x020D84A7u;
				Recomp.PushActiveCall(0x020D84A6u);
				Funcs.FUN_020CA00C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D84A6u)) return;
			label_020d84a6:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84A0u, 3, true);
				// R6 becomes the loop limit. Signed compare with 10: N != V means R6 < 10 and R6
				// stays, otherwise R6 = 10. Example: 15 gives 5 with N=V=0, so R6=10; 0xFFFFFFFF
				// (-1) gives -11 with N=1, V=0, so R6 stays -1 and the loop never runs.
				ctx.R6 = ctx.R0;
				r1 = ctx.R6;
				r2 = 10;
				r0 = r1 - r2;
				ctx.N = (int)r0 < 0;
				ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84AEu, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84A0u, 1, true);
					ctx.R6 = 10;
				}
			label_020d84ae:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84A0u, 3, true);
				// R5 counts copied entries and R4 is the index; the jump goes straight to the loop
				// test, so a limit of zero or below copies nothing.
				ctx.R5 = 0;
				ctx.R4 = 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84D2u, true);
				goto label_020d84d2;
			label_020d84b4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84A0u, 4, true);
				Recomp.NoteBlock(ctx, 0x020D84B4u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D84B4u);
				// R1 receives the index R4 through an adds with zero.
				ctx.R0 = 0x12;
				r1 = ctx.R4;
				r2 = 0;
				r0 = r1 + r2;
				ctx.N = (int)r0 < 0;
				ctx.Z = r0 == 0;
				ctx.C = r0 < r1;
				ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
				ctx.R1 = r0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
				ctx.R14 = 0x020D84BDu;
				Recomp.PushActiveCall(0x020D84BCu);
				Funcs.FUN_020C9E64(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D84BCu)) return;
			label_020d84bc:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84A0u, 2, true);
				r0 = ctx.R0;
				ctx.Z = r0 == 0;
				// A zero result skips the copy and only advances the index.
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84D0u, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84C0u, 8, true);
					// Source is 0x021135D4 + R4*4 and destination R7 + R5*4, so accepted entries
					// pack densely. Example: R4=3, R5=1 copies from 0x021135E0 to R7+4, then R5
					// becomes 2.
					Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D84DCu);
					ctx.R1 = 0x021135D4u;
					ctx.R0 = ctx.R5 << 2;
					ctx.R2 = ctx.R4 << 2;
					ctx.R0 = ctx.R7 + ctx.R0;
					ctx.R1 = ctx.R1 + ctx.R2;
					r1 = ctx.R5;
					r2 = 1;
					r0 = r1 + r2;
					ctx.N = (int)r0 < 0;
					ctx.Z = r0 == 0;
					ctx.C = r0 < r1;
					ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
					ctx.R5 = r0;
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84E0u, true);
					ctx.R14 = 0x020D84D1u;
					Recomp.PushActiveCall(0x020D84D0u);
					Funcs.FUN_020D84E0(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D84D0u)) return;
				}
			label_020d84d0:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84C0u, 1, true);
				// Plain add with no flag update; the following compare sets N and V itself.
				ctx.R4 = ctx.R4 + 1;
			label_020d84d2:;
				// The do/while stands for the loop head at 0x020D84D2: a popped address equal to
				// it re-enters the test instead of leaving.
				do
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84C0u, 2, true);
					r1 = ctx.R4;
					r2 = ctx.R6;
					r0 = r1 - r2;
					ctx.N = (int)r0 < 0;
					ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
					// Signed R4 < R6 loops back to the call block.
					if (ctx.N != ctx.V)
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84B4u, true);
						goto label_020d84b4;
					}
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D84C0u, 2, true);
					r1 = ctx.R5;
					r2 = 0;
					r0 = r1 + r2;
					ctx.N = (int)r0 < 0;
					ctx.Z = r0 == 0;
					ctx.C = r0 < r1;
					ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
					// Result: R0 = number of copied entries.
					ctx.R0 = r0;
					var _SP_0 = ctx.R13;
					var _temp_address_1 = _SP_0;
					// Pops the frame saved on entry; the saved LR goes into return_address_0, not
					// into LR.
					ctx.R3 = Memory.Read32(_temp_address_1);
					ctx.R4 = Memory.Read32(_temp_address_1 + (uint)4);
					ctx.R5 = Memory.Read32(_temp_address_1 + (uint)8);
					ctx.R6 = Memory.Read32(_temp_address_1 + (uint)12);
					ctx.R7 = Memory.Read32(_temp_address_1 + (uint)16);
					return_address_0 = Memory.Read32(_temp_address_1 + (uint)20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_1, 6, false);
					ctx.R13 = _SP_0 + (uint)24;
					Scheduler.Cycles += CPUTiming.JumpCycles(return_address_0, (return_address_0 & 1) != 0);
					target = return_address_0 & ~1u;
					// A popped address equal to the entry LR is the normal return; one equal to a
					// label of this method continues there.
					if (target == return_address) goto label_return;
					if (target == 0x020D84AEu) goto label_020d84ae;
					if (target == 0x020D84B4u) goto label_020d84b4;
					if (target == 0x020D84D0u) goto label_020d84d0;
				}
				while (target == 0x020D84D2u);
				// Unsigned range check: any other address inside [0x020D849E, 0x020D84E0) throws,
				// while addresses below the start wrap to huge values and pass. Example:
				// 0x020D84A0 gives 2 < 66 and throws.
				if (target - 0x020D849Eu < 66u) throw Recomp.JumpError("FUN_020D849C", 0x020D84D8u, return_address_0);
				// Any other address runs through IndirectJump, then TailJump with the LR from
				// before it and the entry return address.
				var _tmp_LR = ctx.R14;
				Recomp.IndirectJump(ctx, return_address_0);
				Recomp.TailJump(ctx, _tmp_LR, return_address);
			label_return:;
				// Sets the CPSR T bit (bit 5) from bit 0 of the return address.
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (return_address_0 & 1u) << 5, 0xFF);
			}

			/// <summary>
			/// Copies two halfwords, four bytes in all, from address R1 to address R0. R0 is
			/// unchanged, R2 ends with the first halfword and R1 with the second. It has no frame
			/// and returns through LR.
			/// </summary>
			public static void FUN_020D84E0(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020D84E0u);
				var return_address = ctx.R14 & ~1u;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84E0u, 5, true);
				Recomp.NoteBlock(ctx, 0x020D84E0u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D84E0u);
				// Both halfwords are loaded before either store, so with overlapping source and
				// destination the old values are still the ones copied.
				ctx.R2 = Loads.Halfword(ctx.R1);
				ctx.R1 = Loads.Halfword(ctx.R1 + (uint)2);
				Memory.Write16(ctx.R0, (ushort)ctx.R2);
				Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R1);
				var LR = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(LR, (LR & 1) != 0);
				// An LR different from the entry return address is a jump: targets inside
				// [0x020D84E2, 0x020D84EA) throw, the rest are dispatched indirectly.
				if ((LR & ~1u) != return_address)
				{
					if ((LR & ~1u) - 0x020D84E2u < 8u) throw Recomp.JumpError("FUN_020D84E0", 0x020D84E8u, LR);
					var _tmp_LR = ctx.R14;
					Recomp.IndirectJump(ctx, LR);
					Recomp.TailJump(ctx, _tmp_LR, return_address);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
			}

			/// <summary>
			/// Keeps R1 as the source, calls FUN_0206BF90, then uses R0 as that call leaves it as a
			/// base. For i = 0..13 it sets the word at base + i*48 + 12 to the halfword at source +
			/// i*4, or to 0xFFFFFFFF when that halfword is zero.
			/// </summary>
			public static void FUN_020D84EC(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020D84ECu);
				var return_address = ctx.R14 & ~1u;
				uint r0;
				uint r1;
				uint r2;
				uint return_address_0;
				uint target;
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x020d84f4)) goto label_020d84f4;
					if (Recomp.TakePendingResume(0x020d84fc)) goto label_020d84fc;
					if (Recomp.TakePendingResume(0x020d850e)) goto label_020d850e;
					if (Recomp.TakePendingResume(0x020d8516)) goto label_020d8516;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84E0u, 4, true);
				Recomp.NoteBlock(ctx, 0x020D84ECu);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D84ECu);
				var _SP = ctx.R13;
				var _temp_address_0 = _SP - (uint)24;
				Memory.Write32(_temp_address_0, ctx.R3);
				Memory.Write32(_temp_address_0 + (uint)4, ctx.R4);
				Memory.Write32(_temp_address_0 + (uint)8, ctx.R5);
				Memory.Write32(_temp_address_0 + (uint)12, ctx.R6);
				Memory.Write32(_temp_address_0 + (uint)16, ctx.R7);
				Memory.Write32(_temp_address_0 + (uint)20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_0, 6, true);
				ctx.R13 = _SP - (uint)24;
				r0 = ctx.R1;
				r1 = 0;
				r2 = r0 + r1;
				ctx.N = (int)r2 < 0;
				ctx.Z = r2 == 0;
				ctx.C = r2 < r0;
				ctx.V = (int)((r0 ^ r2) & (r1 ^ r2)) < 0;
				// R4 keeps the source pointer across the call.
				ctx.R4 = r2;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
				ctx.R14 = 0x020D84F5u;
				Recomp.PushActiveCall(0x020D84F4u);
				Funcs.FUN_0206BF90(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D84F4u)) return;
			label_020d84f4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84E0u, 4, true);
				// R3 is the index; R1 = 0 - 1 = 0xFFFFFFFF is the value stored for zero entries;
				// R5 and R6 both hold the 48-byte stride, one for each branch.
				ctx.R3 = 0;
				ctx.R1 = ctx.R3 - 1;
				ctx.R5 = 48;
				ctx.R6 = 48;
			label_020d84fc:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D84E0u, 2, true) + CPUTiming.FetchCycles(0x020D8500u, 2, true);
				Recomp.NoteBlock(ctx, 0x020D84FCu);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D84FCu);
				// Only the low halfword of each four-byte source entry, at R4 + R3*4, is read.
				ctx.R2 = ctx.R3 << 2;
				ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
				r2 = ctx.R2;
				ctx.Z = r2 == 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D850Eu, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8500u, 5, true);
					ctx.R7 = ctx.R3;
					// Example: R3=2 reads R4+8 and writes the word at R0 + 96 + 12 = R0 + 108.
					r0 = ctx.R6 * ctx.R7;
					ctx.R7 = r0;
					ctx.R7 = ctx.R0 + ctx.R7;
					Memory.Write32(ctx.R7 + (uint)12, ctx.R2);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8516u, true);
					goto label_020d8516;
				}
			label_020d850e:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8500u, 4, true);
				ctx.R2 = ctx.R3;
				r2 = ctx.R5 * ctx.R2;
				ctx.R2 = r2;
				ctx.R2 = ctx.R0 + ctx.R2;
				// A zero source halfword stores 0xFFFFFFFF at the same offset instead.
				Memory.Write32(ctx.R2 + (uint)12, ctx.R1);
			label_020d8516:;
				do
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8500u, 3, true);
					// Signed R3 < 14 loops, so a straight run visits indices 0..13 once each.
					ctx.R3 = ctx.R3 + 1;
					r0 = ctx.R3;
					r1 = 14;
					r2 = r0 - r1;
					ctx.N = (int)r2 < 0;
					ctx.Z = r2 == 0;
					ctx.C = r0 >= r1;
					ctx.V = (int)((r0 ^ r1) & (r0 ^ r2)) < 0;
					if (ctx.N != ctx.V)
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84FCu, true);
						goto label_020d84fc;
					}
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8500u, 1, true);
					// R0 is not changed in the loop, so the routine returns with the base that
					// FUN_0206BF90 left in R0.
					var _SP_0 = ctx.R13;
					var _temp_address_1 = _SP_0;
					ctx.R3 = Memory.Read32(_temp_address_1);
					ctx.R4 = Memory.Read32(_temp_address_1 + (uint)4);
					ctx.R5 = Memory.Read32(_temp_address_1 + (uint)8);
					ctx.R6 = Memory.Read32(_temp_address_1 + (uint)12);
					ctx.R7 = Memory.Read32(_temp_address_1 + (uint)16);
					return_address_0 = Memory.Read32(_temp_address_1 + (uint)20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_1, 6, false);
					ctx.R13 = _SP_0 + (uint)24;
					Scheduler.Cycles += CPUTiming.JumpCycles(return_address_0, (return_address_0 & 1) != 0);
					target = return_address_0 & ~1u;
					if (target == return_address) goto label_return;
					if (target == 0x020D84FCu) goto label_020d84fc;
					if (target == 0x020D850Eu) goto label_020d850e;
				}
				while (target == 0x020D8516u);
				// Range check for this method covers [0x020D84EE, 0x020D851E).
				if (target - 0x020D84EEu < 48u) throw Recomp.JumpError("FUN_020D84EC", 0x020D851Cu, return_address_0);
				var _tmp_LR = ctx.R14;
				Recomp.IndirectJump(ctx, return_address_0);
				Recomp.TailJump(ctx, _tmp_LR, return_address);
			label_return:;
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (return_address_0 & 1u) << 5, 0xFF);
			}

			/// <summary>
			/// With R0, R1, R2 and R3 as inputs, computes first = R0*14 and count = R1 - first,
			/// capped at the word stored at 0x021135CC. For slots i = 0..13 it copies source entry
			/// first+i from R3 to slot i at R2 through FUN_020D84E0 while i &lt; count, and writes
			/// halfword 0 to the remaining slots.
			/// </summary>
			public static void FUN_020D8520(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020D8520u);
				var return_address = ctx.R14 & ~1u;
				uint r0;
				uint r1;
				uint r2;
				uint return_address_0;
				uint target;
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x020d853a)) goto label_020d853a;
					if (Recomp.TakePendingResume(0x020d853c)) goto label_020d853c;
					if (Recomp.TakePendingResume(0x020d8550)) goto label_020d8550;
					if (Recomp.TakePendingResume(0x020d8552)) goto label_020d8552;
					if (Recomp.TakePendingResume(0x020d8558)) goto label_020d8558;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8520u, 12, true);
				Recomp.NoteBlock(ctx, 0x020D8520u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D8520u);
				var _SP = ctx.R13;
				var _temp_address_0 = _SP - (uint)24;
				Memory.Write32(_temp_address_0, ctx.R3);
				Memory.Write32(_temp_address_0 + (uint)4, ctx.R4);
				Memory.Write32(_temp_address_0 + (uint)8, ctx.R5);
				Memory.Write32(_temp_address_0 + (uint)12, ctx.R6);
				Memory.Write32(_temp_address_0 + (uint)16, ctx.R7);
				Memory.Write32(_temp_address_0 + (uint)20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_0, 6, true);
				ctx.R13 = _SP - (uint)24;
				// R6 = destination, and R7 = R0*14 is the first source index.
				ctx.R6 = ctx.R2;
				ctx.R7 = ctx.R0;
				ctx.R2 = 14;
				r2 = ctx.R2 * ctx.R7;
				ctx.R7 = r2;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D8560u);
				ctx.R0 = 0x021135CCu;
				// R5 = R1 - R7; both loads read the same word, one for the compare and one as the
				// cap.
				ctx.R5 = ctx.R1 - ctx.R7;
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R0 = Loads.Word(ctx.R0);
				// Stores R3 into the stack slot the push already filled with R3; the copy loop
				// reads the source base back from there, and the pop restores R3 from it.
				Memory.Write32(ctx.R13, ctx.R3);
				r1 = ctx.R5;
				r2 = ctx.R0;
				r0 = r1 - r2;
				ctx.N = (int)r0 < 0;
				ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
				// Signed R5 < cap keeps R5, otherwise R5 = cap. Example: R0=2, R1=30, cap 20 gives
				// R7=28 and R5=2, so slots 0 and 1 copy source entries 28 and 29 and slots 2..13
				// are zeroed; a negative R5 zeroes all fourteen.
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D853Au, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8520u, 1, true);
					ctx.R5 = ctx.R1;
				}
			label_020d853a:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8520u, 1, true);
				ctx.R4 = 0;
			label_020d853c:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8520u, 2, true);
				Recomp.NoteBlock(ctx, 0x020D853Cu);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D853Cu);
				r1 = ctx.R4;
				r2 = ctx.R5;
				r0 = r1 - r2;
				ctx.N = (int)r0 < 0;
				ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
				// Signed R4 >= R5 takes the zeroing branch.
				if (ctx.N == ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8552u, true);
					goto label_020d8552;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8540u, 8, true);
				// Source = R3 + (R7 + R4)*4 and destination = R6 + R4*4.
				ctx.R1 = ctx.R7 + ctx.R4;
				ctx.R2 = ctx.R1 << 2;
				ctx.R1 = Loads.Word(ctx.R13);
				ctx.R0 = ctx.R4 << 2;
				ctx.R0 = ctx.R6 + ctx.R0;
				r1 = ctx.R1;
				r2 = ctx.R2;
				r0 = r1 + r2;
				ctx.N = (int)r0 < 0;
				ctx.Z = r0 == 0;
				ctx.C = r0 < r1;
				ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
				ctx.R1 = r0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D84E0u, true);
				ctx.R14 = 0x020D8551u;
				Recomp.PushActiveCall(0x020D8550u);
				Funcs.FUN_020D84E0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D8550u)) return;
			label_020d8550:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8540u, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8558u, true);
				goto label_020d8558;
			label_020d8552:;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8540u, 3, true);
				ctx.R1 = ctx.R4 << 2;
				ctx.R0 = 0;
				// Clears only the first halfword of the four-byte slot; the second keeps its old
				// value.
				Memory.Write16(ctx.R6 + ctx.R1, (ushort)ctx.R0);
			label_020d8558:;
				do
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8540u, 3, true);
					// Slots run 0..13 whatever R5 is; only the branch taken for each slot depends
					// on it.
					ctx.R4 = ctx.R4 + 1;
					r0 = ctx.R4;
					r1 = 14;
					r2 = r0 - r1;
					ctx.N = (int)r2 < 0;
					ctx.Z = r2 == 0;
					ctx.C = r0 >= r1;
					ctx.V = (int)((r0 ^ r1) & (r0 ^ r2)) < 0;
					if (ctx.N != ctx.V)
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020D853Cu, true);
						goto label_020d853c;
					}
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8540u, 1, true);
					// R0 is not set as a result: it is 0 if slot 13 was zeroed, or slot 13's
					// destination address if that slot was copied.
					var _SP_0 = ctx.R13;
					var _temp_address_1 = _SP_0;
					ctx.R3 = Memory.Read32(_temp_address_1);
					ctx.R4 = Memory.Read32(_temp_address_1 + (uint)4);
					ctx.R5 = Memory.Read32(_temp_address_1 + (uint)8);
					ctx.R6 = Memory.Read32(_temp_address_1 + (uint)12);
					ctx.R7 = Memory.Read32(_temp_address_1 + (uint)16);
					return_address_0 = Memory.Read32(_temp_address_1 + (uint)20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_temp_address_1, 6, false);
					ctx.R13 = _SP_0 + (uint)24;
					Scheduler.Cycles += CPUTiming.JumpCycles(return_address_0, (return_address_0 & 1) != 0);
					target = return_address_0 & ~1u;
					if (target == return_address) goto label_return;
					if (target == 0x020D853Au) goto label_020d853a;
					if (target == 0x020D853Cu) goto label_020d853c;
					if (target == 0x020D8552u) goto label_020d8552;
				}
				while (target == 0x020D8558u);
				// Range check for this method covers [0x020D8522, 0x020D8564).
				if (target - 0x020D8522u < 66u) throw Recomp.JumpError("FUN_020D8520", 0x020D855Eu, return_address_0);
				var _tmp_LR = ctx.R14;
				Recomp.IndirectJump(ctx, return_address_0);
				Recomp.TailJump(ctx, _tmp_LR, return_address);
			label_return:;
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (return_address_0 & 1u) << 5, 0xFF);
			}
		}
	}
}
