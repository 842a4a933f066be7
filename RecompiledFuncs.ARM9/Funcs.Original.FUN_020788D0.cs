/*
 * Runs a guest Thumb routine against the emulated ARM9 state in ctx, where each label stands for a
 * guest instruction address and the decimal constants are those addresses (34048224 is
 * 0x02078900). From an index in R0 it finds a 46-byte record and fills each of seven halfword
 * slots, picked through an index table, from a default table when the slot is zero. It then walks
 * the record's first 23 halfwords. For each value it either calls FUN_02078890 twice with fixed
 * argument pairs, or calls a function pointer read from a guest object and may pass that result to
 * FUN_02033404. Cycle costs accumulate in Scheduler.Cycles, and due events are handled at block
 * starts. r3–r7 and lr are saved on the guest stack at entry and restored at exit, and a pending
 * resume or an unwinding callee can enter or leave the method partway through.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS0649, CS0169, IDE1006

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Takes the record index in ctx.R0 and the guest stack pointer in ctx.R13. A normal return
		/// restores r3–r7 and sp, while R0–R2 keep whatever the last step left in them.
		/// </summary>
		public static void FUN_020788D0(RecompContext ctx)
		{
			Recomp.NoteEntry(34048208u);
			// Holds the caller's return address with the Thumb bit cleared. At exit it is compared
			// with the popped PC to tell a plain return from a jump.
			uint t0 = ctx.R14 & 0xFFFFFFFEu;
			// On resume the method jumps straight to the block at the matching guest address and
			// the prologue does not run, so ctx and the guest stack must already hold that point's
			// state.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34048224u))
				{
					goto L_02078900;
				}
				if (Recomp.TakePendingResume(34048240u))
				{
					goto L_0207891E;
				}
				if (Recomp.TakePendingResume(34048250u))
				{
					goto L_0207892A;
				}
				if (Recomp.TakePendingResume(34048280u))
				{
					goto L_02078948;
				}
				if (Recomp.TakePendingResume(34048286u))
				{
					goto L_02078954;
				}
				if (Recomp.TakePendingResume(34048294u))
				{
					goto L_02078960;
				}
				if (Recomp.TakePendingResume(34048298u))
				{
					goto L_0207896A;
				}
				if (Recomp.TakePendingResume(34048302u))
				{
					goto L_02078976;
				}
				if (Recomp.TakePendingResume(34048304u))
				{
					goto L_02078980;
				}
				if (Recomp.TakePendingResume(34048312u))
				{
					goto L_0207898C;
				}
				if (Recomp.TakePendingResume(34048318u))
				{
					goto L_02078996;
				}
				if (Recomp.TakePendingResume(34048326u))
				{
					goto L_020789A2;
				}
				if (Recomp.TakePendingResume(34048332u))
				{
					goto L_020789AC;
				}
				if (Recomp.TakePendingResume(34048340u))
				{
					goto L_020789B8;
				}
				if (Recomp.TakePendingResume(34048346u))
				{
					goto L_020789C2;
				}
				if (Recomp.TakePendingResume(34048390u))
				{
					goto L_020789FE;
				}
				if (Recomp.TakePendingResume(34048408u))
				{
					goto L_02078A10;
				}
			}
			// Charges the fetch cost of the first block's eight Thumb instructions and lets the
			// scheduler run due events before any guest memory is touched.
			Scheduler.Cycles += CPUTiming.FetchCycles(34048192u, 8, thumb: true);
			Recomp.NoteBlock(ctx, 34048208u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34048208u);
			}
			uint t1 = ctx.R13;
			uint t2 = t1 - 24;
			// Stores the six words upward from sp-24, so lr lands at sp-4. The epilogue reads them
			// back in the same order.
			Memory.Write32(t2, ctx.R3);
			Memory.Write32(t2 + 4, ctx.R4);
			Memory.Write32(t2 + 8, ctx.R5);
			Memory.Write32(t2 + 12, ctx.R6);
			Memory.Write32(t2 + 16, ctx.R7);
			Memory.Write32(t2 + 20, ctx.R14);
			// Subtracts the burst discount that CPUTiming.SequentialSaving reports for six
			// consecutive stores.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 6, true);
			ctx.R13 = t1 - 24;
			ctx.R1 = 46u;
			// R5 becomes base + index*46. For example, index 2 gives offset 92, so R5 = 35256856.
			uint t3 = unchecked(ctx.R0 * ctx.R1);
			ctx.R1 = t3;
			// Each ReadWordCycles charge stands for a literal-pool load, whose value is then set
			// directly as a constant.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048416u);
			ctx.R2 = 35256764u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048420u);
			// The default table at 34535678 starts 14 bytes (seven halfwords) past the index table
			// at 34535664, so both tables are read with the same R3*2 offset.
			ctx.R4 = 34535678u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048424u);
			ctx.R0 = 34535664u;
			ctx.R3 = 0u;
			ctx.R5 = ctx.R2 + ctx.R1;
		L_02078900:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048224u, 6, thumb: true);
			Recomp.NoteBlock(ctx, 34048224u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34048224u);
			}
			// First loop, R3 = 0..6. A slot number from the index table is doubled into a byte
			// offset into the record, and a zero halfword there is replaced with the default at
			// the same position.
			ctx.R2 = ctx.R3 << 1;
			ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R2);
			ctx.R1 = ctx.R1 << 1;
			ctx.R6 = Loads.Halfword(ctx.R5 + ctx.R1);
			uint t4 = ctx.R6;
			ctx.Z = t4 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048240u, thumb: true);
			}
			else
			{
				// Extra fetch charge for the two instructions that run only on the zero path.
				Scheduler.Cycles += CPUTiming.FetchCycles(34048224u, 2, thumb: true);
				ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
				Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
			}
		L_0207891E:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048224u, 3, thumb: true);
			ctx.R3 = ctx.R3 + 1u;
			uint t5 = ctx.R3;
			uint t6 = 7u;
			uint t7 = t5 - t6;
			// Signed less-than test, so the loop makes exactly seven passes and falls through when
			// R3 reaches 7.
			ctx.N = (int)t7 < 0;
			ctx.V = ((int)((t5 ^ t6) & (t5 ^ t7))) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048224u, thumb: true);
				goto L_02078900;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34048224u, 2, thumb: true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048428u);
			// R7 is the base of a table of two-byte entries used by the L_020789C2 path, and R4
			// restarts as the counter over the record's 23 halfwords.
			ctx.R7 = 34627568u;
			ctx.R4 = 0u;
		L_0207892A:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048224u, 3, thumb: true) + CPUTiming.FetchCycles(34048256u, 1, thumb: true);
			Recomp.NoteBlock(ctx, 34048250u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34048250u);
			}
			// The halfword is zero-extended, so the signed "<= 0" test only catches zero, which
			// skips straight to the loop increment.
			ctx.R0 = ctx.R4 << 1;
			ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
			uint t8 = ctx.R0;
			uint t9 = 0u;
			uint t10 = t8 - t9;
			ctx.N = (int)t10 < 0;
			ctx.Z = t10 == 0;
			ctx.V = ((int)((t8 ^ t9) & (t8 ^ t10))) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048408u, thumb: true);
				goto L_02078A10;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 2, thumb: true);
			// The compare chain routes R0 as follows: above 31 to L_02078948, 31 to L_02078996, 14
			// to L_02078954, 15 to L_02078980, and the rest of 1..30 to L_020789C2. For example,
			// R0 = 20 is not above 31, not 31, but above 15, so it goes to L_020789C2.
			uint t11 = ctx.R0;
			uint t12 = 31u;
			uint t13 = t11 - t12;
			ctx.N = (int)t13 < 0;
			ctx.Z = t13 == 0;
			ctx.C = t11 >= t12;
			ctx.V = ((int)((t11 ^ t12) & (t11 ^ t13))) < 0;
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048280u, thumb: true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 1, thumb: true);
				// Here Z or N != V already holds, so N == V means R0 equals 31.
				if (ctx.N == ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048318u, thumb: true);
					goto L_02078996;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 2, thumb: true);
				uint t14 = ctx.R0;
				uint t15 = 15u;
				uint t16 = t14 - t15;
				ctx.N = (int)t16 < 0;
				ctx.Z = t16 == 0;
				ctx.V = ((int)((t14 ^ t15) & (t14 ^ t16))) < 0;
				if (!ctx.Z && ctx.N == ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048346u, thumb: true);
					goto L_020789C2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 2, thumb: true);
				uint t17 = ctx.R0;
				uint t18 = 14u;
				uint t19 = t17 - t18;
				ctx.N = (int)t19 < 0;
				ctx.Z = t19 == 0;
				ctx.C = t17 >= t18;
				ctx.V = ((int)((t17 ^ t18) & (t17 ^ t19))) < 0;
				// Values below 14 take the generic path.
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048346u, thumb: true);
					goto L_020789C2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 1, thumb: true);
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048286u, thumb: true);
					goto L_02078954;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 2, thumb: true);
				uint t20 = ctx.R0;
				uint t21 = 15u;
				uint t22 = t20 - t21;
				ctx.Z = t22 == 0;
				ctx.C = t20 >= t21;
				ctx.V = ((int)((t20 ^ t21) & (t20 ^ t22))) < 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048304u, thumb: true);
					goto L_02078980;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 1, thumb: true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34048346u, thumb: true);
				goto L_020789C2;
			}
		L_02078948:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 2, thumb: true);
			// Above 31, the value 33 goes to L_020789AC. Any other value takes the generic path,
			// which then skips values of 38 or more.
			uint t23 = ctx.R0;
			uint t24 = 33u;
			uint t25 = t23 - t24;
			ctx.Z = t25 == 0;
			ctx.C = t23 >= t24;
			ctx.V = ((int)((t23 ^ t24) & (t23 ^ t25))) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048332u, thumb: true);
				goto L_020789AC;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 1, thumb: true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34048346u, thumb: true);
			goto L_020789C2;
		L_02078954:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048256u, 1, thumb: true) + CPUTiming.FetchCycles(34048288u, 3, thumb: true);
			// Value 14 calls FUN_02078890 with (1,7), then falls into L_02078960 for a second call
			// with (1,17). N and Z are set as a flag-setting move would set them.
			ctx.R0 = 1u;
			uint t26 = 7u;
			ctx.N = (int)t26 < 0;
			ctx.Z = t26 == 0;
			ctx.R1 = t26;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048144u, thumb: true);
			// LR gets the address after the call with bit 0 set for Thumb. Registering the call
			// lets an unwind resume at 34048294, which is L_02078960.
			ctx.R14 = 34048295u;
			Recomp.PushActiveCall(34048294u);
			Funcs.FUN_02078890(ctx);
			Recomp.PopActiveCall();
			// If the callee is unwinding and this method cannot resume at the return point, it
			// leaves at once without the epilogue, so the pushed registers stay on the guest
			// stack.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048294u))
			{
				return;
			}
		L_02078960:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 2, thumb: true);
			ctx.R0 = 1u;
			uint t27 = 17u;
			ctx.N = (int)t27 < 0;
			ctx.Z = t27 == 0;
			ctx.R1 = t27;
		// Shared second call. The pairs (1,17), (2,8), (2,2) and (1,16) all arrive here with R0
		// and R1 already set, and afterward the loop continues at L_02078A10.
		L_0207896A:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 34048298u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34048298u);
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(34048144u, thumb: true);
			ctx.R14 = 34048303u;
			Recomp.PushActiveCall(34048302u);
			Funcs.FUN_02078890(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048302u))
			{
				return;
			}
		L_02078976:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 1, thumb: true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34048408u, thumb: true);
			goto L_02078A10;
		L_02078980:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 4, thumb: true);
			// Value 15 makes the calls (2,7) then (2,8).
			ctx.R0 = 2u;
			uint t28 = 7u;
			ctx.N = (int)t28 < 0;
			ctx.Z = t28 == 0;
			ctx.R1 = t28;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048144u, thumb: true);
			ctx.R14 = 34048313u;
			Recomp.PushActiveCall(34048312u);
			Funcs.FUN_02078890(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048312u))
			{
				return;
			}
		L_0207898C:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 3, thumb: true);
			ctx.R0 = 2u;
			uint t29 = 8u;
			ctx.N = (int)t29 < 0;
			ctx.Z = t29 == 0;
			ctx.R1 = t29;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048298u, thumb: true);
			goto L_0207896A;
		L_02078996:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048288u, 1, thumb: true) + CPUTiming.FetchCycles(34048320u, 3, thumb: true);
			// Value 31 makes the calls (2,1) then (2,2).
			ctx.R0 = 2u;
			uint t30 = 1u;
			ctx.N = (int)t30 < 0;
			ctx.Z = t30 == 0;
			ctx.R1 = t30;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048144u, thumb: true);
			ctx.R14 = 34048327u;
			Recomp.PushActiveCall(34048326u);
			Funcs.FUN_02078890(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048326u))
			{
				return;
			}
		L_020789A2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048320u, 3, thumb: true);
			ctx.R0 = 2u;
			uint t31 = 2u;
			ctx.N = (int)t31 < 0;
			ctx.Z = t31 == 0;
			ctx.R1 = t31;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048298u, thumb: true);
			goto L_0207896A;
		L_020789AC:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048320u, 4, thumb: true);
			// Value 33 makes the calls (1,13) then (1,16).
			ctx.R0 = 1u;
			uint t32 = 13u;
			ctx.N = (int)t32 < 0;
			ctx.Z = t32 == 0;
			ctx.R1 = t32;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048144u, thumb: true);
			ctx.R14 = 34048341u;
			Recomp.PushActiveCall(34048340u);
			Funcs.FUN_02078890(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048340u))
			{
				return;
			}
		L_020789B8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048320u, 3, thumb: true);
			ctx.R0 = 1u;
			uint t33 = 16u;
			ctx.N = (int)t33 < 0;
			ctx.Z = t33 == 0;
			ctx.R1 = t33;
			Scheduler.Cycles += CPUTiming.JumpCycles(34048298u, thumb: true);
			goto L_0207896A;
		L_020789C2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048320u, 2, thumb: true);
			// Generic path: a value of 38 or more (signed compare) skips this record entry.
			uint t34 = ctx.R0;
			uint t35 = 38u;
			uint t36 = t34 - t35;
			ctx.N = (int)t36 < 0;
			ctx.V = ((int)((t34 ^ t35) & (t34 ^ t36))) < 0;
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048408u, thumb: true);
				goto L_02078A10;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34048320u, 1, thumb: true) + CPUTiming.FetchCycles(34048352u, 16, thumb: true) + CPUTiming.FetchCycles(34048384u, 3, thumb: true);
			// R6 = R7 + 2*value points at a two-byte entry. Its byte 0 picks a pointer from the
			// four-byte table at 34627536, and its byte 1 is merged in later. For example, value 5
			// reads the entry at R7+10, and if its byte 0 is 3 the pointer comes from 34627536+12.
			ctx.R0 = ctx.R0 << 1;
			uint t37 = ctx.R7;
			uint t38 = ctx.R0;
			uint t39 = unchecked(t37 + t38);
			// V is computed as an add with flags would set it but is not tested afterward.
			ctx.V = ((int)((t37 ^ t39) & (t38 ^ t39))) < 0;
			ctx.R6 = t39;
			ctx.R0 = Memory.Read8(ctx.R7 + ctx.R0);
			ctx.R2 = 3u;
			ctx.R1 = ctx.R0 << 2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048432u);
			ctx.R0 = 34627536u;
			ctx.R3 = Loads.Word(ctx.R0 + ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34048436u);
			ctx.R0 = 35242192u;
			ctx.R1 = 1u;
			// From the selected pointer, the sign-extended byte at +3 becomes the high byte of R2
			// and the sign-extended byte at +1 becomes R1.
			ctx.R2 = (uint)unchecked((sbyte)Memory.Read8(ctx.R3 + ctx.R2));
			ctx.R1 = (uint)unchecked((sbyte)Memory.Read8(ctx.R3 + ctx.R1));
			ctx.R3 = Memory.Read8(ctx.R6 + 1u);
			ctx.R2 = ctx.R2 << 8;
			// Double dereference: the word at 35242192 gives an object pointer in R0, that
			// object's first word gives a table, and the word at offset 40 of that table is the
			// call target.
			ctx.R0 = Loads.Word(ctx.R0);
			ctx.R2 = ctx.R2 | ctx.R3;
			ctx.R3 = Loads.Word(ctx.R0);
			// Shifting left then right by 16 keeps the low 16 bits. For example, a high byte of -1
			// gives 0xFFFFFF20 after merging 0x20, which becomes 0xFF20.
			ctx.R2 = ctx.R2 << 16;
			ctx.R3 = Loads.Word(ctx.R3 + 40u);
			uint t40 = ctx.R2 >> 16;
			ctx.N = (int)t40 < 0;
			ctx.Z = t40 == 0;
			ctx.C = (ctx.R2 & 0x8000U) != 0;
			ctx.R2 = t40;
			uint t41 = ctx.R3;
			ctx.R14 = 34048391u;
			// Bit 0 of the target selects Thumb or ARM timing, and LookupFunc maps the guest
			// address to the method that runs it.
			Scheduler.Cycles += CPUTiming.JumpCycles(t41, (t41 & 1u) != 0u);
			ctx.R14 = 34048391u;
			Recomp.LookupFunc(t41)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048390u))
			{
				return;
			}
		// If the call returned a nonzero R0 whose byte at +2 is nonzero, FUN_02033404 is called
		// with that R0, R1 = 1 and R2 = 0. The byte is unsigned, so the "< 1" test only catches
		// zero.
		L_020789FE:
			Scheduler.Cycles += CPUTiming.FetchCycles(34048384u, 2, thumb: true);
			uint t42 = ctx.R0;
			ctx.Z = t42 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34048408u, thumb: true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34048384u, 3, thumb: true);
				ctx.R1 = Memory.Read8(ctx.R0 + 2u);
				uint t43 = ctx.R1;
				uint t44 = 1u;
				uint t45 = t43 - t44;
				ctx.N = (int)t45 < 0;
				ctx.Z = t45 == 0;
				ctx.C = t43 >= t44;
				ctx.V = ((int)((t43 ^ t44) & (t43 ^ t45))) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048408u, thumb: true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(34048384u, 4, thumb: true);
					ctx.R1 = 1u;
					uint t46 = 0u;
					ctx.N = (int)t46 < 0;
					ctx.Z = t46 == 0;
					ctx.R2 = t46;
					Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, thumb: true);
					ctx.R14 = 34048409u;
					Recomp.PushActiveCall(34048408u);
					Funcs.FUN_02033404(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048408u))
					{
						return;
					}
				}
			}
			uint t52;
		// Loop tail: increments R4 and returns to L_0207892A while R4 < 23, otherwise restores the
		// saved registers and pops the return address into t52.
		L_02078A10:
			do
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34048384u, 3, thumb: true);
				ctx.R4 = ctx.R4 + 1u;
				uint t47 = ctx.R4;
				uint t48 = 23u;
				uint t49 = t47 - t48;
				ctx.N = (int)t49 < 0;
				ctx.Z = t49 == 0;
				ctx.C = t47 >= t48;
				ctx.V = ((int)((t47 ^ t48) & (t47 ^ t49))) < 0;
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34048250u, thumb: true);
					goto L_0207892A;
				}
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34048384u, 1, thumb: true);
				uint t50 = ctx.R13;
				uint t51 = t50;
				ctx.R3 = Memory.Read32(t51);
				ctx.R4 = Memory.Read32(t51 + 4);
				ctx.R5 = Memory.Read32(t51 + 8);
				ctx.R6 = Memory.Read32(t51 + 12);
				ctx.R7 = Memory.Read32(t51 + 16);
				t52 = Memory.Read32(t51 + 20);
				// Undoes the stack-pointer drop of the prologue after crediting the six-word
				// sequential read.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(t51, 6, false);
				ctx.R13 = t50 + 24;
				Scheduler.Cycles += CPUTiming.JumpCycles(t52, (t52 & 1u) != 0u);
				// A popped address equal to the entry LR is a normal return. Other targets are
				// mapped to labels in this method, and 34048408 repeats the do-while.
				if ((t52 & 0xFFFFFFFEu) == t0)
				{
					goto __ReturnBlock_17;
				}
				switch (t52 & 0xFFFFFFFEu)
				{
				case 34048298u:
					goto L_0207896A;
				case 34048332u:
					goto L_020789AC;
				case 34048346u:
					goto L_020789C2;
				case 34048390u:
					goto L_020789FE;
				case 34048250u:
					goto L_0207892A;
				case 34048318u:
					goto L_02078996;
				case 34048280u:
					goto L_02078948;
				case 34048304u:
					goto L_02078980;
				case 34048224u:
					goto L_02078900;
				case 34048286u:
					goto L_02078954;
				case 34048240u:
					goto L_0207891E;
				}
			}
			while ((t52 & 0xFFFFFFFEu) == 34048408u);
			// Any remaining target between 34048210 and 34048439 has no label here, so it raises
			// JumpError. Anything else goes through IndirectJump, then TailJump with the current
			// R14 and t0.
			if ((t52 & 0xFFFFFFFEu) - 34048210 < 230u)
			{
				throw Recomp.JumpError("FUN_020788D0", 34048414u, t52);
			}
			uint t53 = ctx.R14;
			Recomp.IndirectJump(ctx, t52);
			Recomp.TailJump(ctx, t53, t0);
		// Clears CPSR bit 5 (mask 4294967263 is 0xFFFFFFDF) and sets it from bit 0 of the popped
		// address, so the processor state follows the return target's Thumb bit.
		__ReturnBlock_17:
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((t52 & 1u) << 5), 255);
		}
	}
}
