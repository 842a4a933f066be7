/*
 * Runs a Thumb routine on the emulated ARM9 register context. It derives a 16-bit amount R2 from a
 * two-halfword table entry picked by R1 and a helper call, then subtracts it from a halfword
 * counter picked by R0. That counter sits in a 598-byte-stride table, or in a 112-byte record
 * whose underflow has extra rules. Next, a check call may start three calls over a 224-byte stack
 * buffer, then a final call runs. The epilogue pops the saved registers and dispatches to the
 * return address. Cycles are charged to Scheduler per block, and resume points let an unwinding
 * call re-enter at the matching label.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Arguments arrive in R0 and R1, and R14 holds the caller's return address; R4 to R6 and
		/// R13 are restored before returning.
		/// </summary>
		public static void FUN_020869BC(LibRecomp.RecompContext ctx)
		{
			Recomp.NoteEntry(34105788u);
			// The caller's return address with the Thumb bit cleared; the epilogue compares the
			// popped return address against it to tell a normal return from a jump elsewhere.
			uint pivot_51 = ctx.R14 & 4294967294u;
			// When a call made here is being resumed, jump straight to the label after that call
			// or to the matching block, so the prologue's pushes and table reads are not repeated.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34105814u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(34105846u))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(34105850u))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(34105854u))
				{
					goto L3;
				}
				if (Recomp.TakePendingResume(34105884u))
				{
					goto L4;
				}
				if (Recomp.TakePendingResume(34105888u))
				{
					goto L5;
				}
				if (Recomp.TakePendingResume(34105892u))
				{
					goto L6;
				}
				if (Recomp.TakePendingResume(34105920u))
				{
					goto L7;
				}
				if (Recomp.TakePendingResume(34105924u))
				{
					goto L8;
				}
				if (Recomp.TakePendingResume(34105944u))
				{
					goto L9;
				}
				if (Recomp.TakePendingResume(34105948u))
				{
					goto L10;
				}
				if (Recomp.TakePendingResume(34105972u))
				{
					goto L11;
				}
				if (Recomp.TakePendingResume(34105988u))
				{
					goto L12;
				}
				if (Recomp.TakePendingResume(34105996u))
				{
					goto L13;
				}
				if (Recomp.TakePendingResume(34105998u))
				{
					goto L14;
				}
				if (Recomp.TakePendingResume(34106000u))
				{
					goto L15;
				}
				if (Recomp.TakePendingResume(34106002u))
				{
					goto L16;
				}
				if (Recomp.TakePendingResume(34106006u))
				{
					goto L17;
				}
				if (Recomp.TakePendingResume(34106020u))
				{
					goto L18;
				}
				if (Recomp.TakePendingResume(34106028u))
				{
					goto L19;
				}
				if (Recomp.TakePendingResume(34106036u))
				{
					goto L20;
				}
				if (Recomp.TakePendingResume(34106040u))
				{
					goto L21;
				}
			}
			// Charge the entry block's fetch cost, then let pending scheduler events run once the
			// cycle count reaches the next event time.
			Scheduler.Cycles += CPUTiming.FetchCycles(34105760u, 2, thumb: true) + CPUTiming.FetchCycles(34105792u, 11, thumb: true);
			Recomp.NoteBlock(ctx, 34105788u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34105788u);
			}
			// Push R4, R5, R6 and the return address into a 16-byte frame, lowest address first;
			// the epilogue reads them back at the same offsets, and the sequential-store saving is
			// taken off the cycle count.
			ctx.R13 = ctx.R13 - 16;
			uint addr_196 = ctx.R13;
			Memory.Write32(addr_196, ctx.R4);
			Memory.Write32(addr_196 + 4, ctx.R5);
			Memory.Write32(addr_196 + 8, ctx.R6);
			Memory.Write32(addr_196 + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_196, 4, true);
			// Reserve a 224-byte local buffer below the saved registers; only the block after a
			// check result of 1 uses it, but the epilogue always releases it.
			ctx.R13 -= 224u;
			// Keep the first argument in R5 and the second in R4, since R0 and R1 are overwritten
			// next.
			ctx.R5 = ctx.R0;
			ctx.R4 = ctx.R1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106044u);
			ctx.R0 = 34536708u;
			// Each table entry is four bytes holding two halfwords: R6 gets the first halfword of
			// entry R4 and R0 the second, read at base plus two.
			ctx.R1 = ctx.R4 << 2;
			ctx.R6 = Loads.Halfword(ctx.R0 + ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106048u);
			ctx.R0 = 34536710u;
			ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
			// R0 becomes second minus first plus one, the count of values in that inclusive range.
			// Example: halfwords 10 and 20 give 11.
			ctx.R0 -= ctx.R6;
			uint cg_431 = ctx.R0;
			uint cg_432 = 1u;
			uint cg_433 = cg_431 + cg_432;
			// N, Z, C and V mirror an ARM add: C on unsigned carry out, V when both operands share
			// a sign that the result lacks.
			ctx.N = (int)cg_433 < 0;
			ctx.Z = cg_433 == 0;
			ctx.C = cg_433 < cg_431;
			ctx.V = (int)((cg_431 ^ cg_433) & (cg_432 ^ cg_433)) < 0;
			ctx.R0 = cg_433;
			Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, thumb: true);
			// The return address is the resume point plus one, marking Thumb state; the
			// pending-resume list and the epilogue's dispatch use the same even address.
			ctx.R14 = 34105815u;
			Recomp.PushActiveCall(34105814u);
			Funcs.FUN_02087174(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot continue at this call's return point, stop
			// here and let it go on up the chain.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105814u))
			{
				return;
			}
			goto L0;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105792u, 5, thumb: true);
			// Add the helper's result to the first halfword and keep only the low 16 bits in R2,
			// the amount subtracted below. Example: first halfword 10 and result 3 give R2 = 13; a
			// sum of 65540 wraps to 4.
			ctx.R0 = ctx.R6 + ctx.R0;
			ctx.R0 = ctx.R0 << 16;
			ctx.R2 = ctx.R0 >> 16;
			// A first argument equal to 4 takes the fixed path below; any other value goes to the
			// byte-table lookup at L3.
			uint cg_1125 = ctx.R5 - 4;
			ctx.Z = cg_1125 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105854u, thumb: true);
				goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105824u, 10, thumb: true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106052u);
			ctx.R3 = 35256324u;
			ctx.R1 = 3u;
			// Sign-extend the byte at offset 3 of the byte table; times 598 it becomes the offset
			// of the counter halfword read from the counter base.
			ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106056u);
			ctx.R1 = 598u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106060u);
			ctx.R0 = 35265438u;
			ctx.R4 = ctx.R3;
			uint Operand_36 = ctx.R1 * ctx.R4;
			ctx.R4 = Operand_36;
			ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R4);
			uint cg_1156 = ctx.R1;
			uint cg_1157 = ctx.R2;
			uint cg_1158 = cg_1156 - cg_1157;
			// Unsigned compare: a counter of at least R2 is reduced by R2 at L2, a smaller one is
			// clamped to 0. Example: 50 with R2 = 13 stores 37; 5 stores 0.
			ctx.C = cg_1156 >= cg_1157;
			ctx.V = (int)((cg_1156 ^ cg_1157) & (cg_1156 ^ cg_1158)) < 0;
			if (ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105850u, thumb: true);
				goto L2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105824u, 1, thumb: true);
			uint cg_1175 = 0u;
			ctx.N = (int)cg_1175 < 0;
			ctx.Z = cg_1175 == 0;
			ctx.R1 = cg_1175;
			goto L1;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105824u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 34105846u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34105846u);
			}
			// Store the clamped counter back at the address it was read from, then leave through
			// the epilogue, skipping the shared tail.
			Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
			Scheduler.Cycles += CPUTiming.JumpCycles(34106040u, thumb: true);
			goto L21;
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105824u, 2, thumb: true);
			uint cg_1183 = ctx.R1;
			uint cg_1184 = ctx.R2;
			uint cg_1185 = cg_1183 - cg_1184;
			ctx.N = (int)cg_1185 < 0;
			ctx.Z = cg_1185 == 0;
			ctx.C = cg_1183 >= cg_1184;
			ctx.V = (int)((cg_1183 ^ cg_1184) & (cg_1183 ^ cg_1185)) < 0;
			ctx.R1 = cg_1185;
			Scheduler.Cycles += CPUTiming.JumpCycles(34105846u, thumb: true);
			goto L1;
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105824u, 1, thumb: true);
			Scheduler.Cycles += CPUTiming.FetchCycles(34105856u, 5, thumb: true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106052u);
			ctx.R0 = 35256324u;
			// Otherwise read the signed byte at the first argument's offset in the same byte
			// table; the value -1, built as ~0, sends control to the record path at L6.
			ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
			ctx.R0 = 0u;
			ctx.R0 = ~ctx.R0;
			uint cg_1186 = ctx.R1 - ctx.R0;
			ctx.Z = cg_1186 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105892u, thumb: true);
				goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105856u, 2, thumb: true);
			uint cg_1187 = ctx.R5;
			uint cg_1188 = 3u;
			uint cg_1189 = cg_1187 - cg_1188;
			ctx.N = (int)cg_1189 < 0;
			ctx.V = (int)((cg_1187 ^ cg_1188) & (cg_1187 ^ cg_1189)) < 0;
			// Signed compare: a first argument of 3 or more also goes to L6, so only values below
			// 3, negatives included, with a byte other than -1 use the 598-byte table.
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105892u, thumb: true);
				goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105856u, 6, thumb: true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106056u);
			ctx.R3 = 598u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106060u);
			ctx.R0 = 35265438u;
			// Same saturating subtraction as the fixed path, with R3 as the offset; the result is
			// stored at L4, and control joins the shared tail at L16 instead of the epilogue.
			uint Operand_43 = ctx.R1 * ctx.R3;
			ctx.R3 = Operand_43;
			ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R3);
			uint cg_1190 = ctx.R1;
			uint cg_1191 = ctx.R2;
			uint cg_1192 = cg_1190 - cg_1191;
			ctx.C = cg_1190 >= cg_1191;
			ctx.V = (int)((cg_1190 ^ cg_1191) & (cg_1190 ^ cg_1192)) < 0;
			if (ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105888u, thumb: true);
				goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105856u, 1, thumb: true);
			uint cg_1193 = 0u;
			ctx.N = (int)cg_1193 < 0;
			ctx.Z = cg_1193 == 0;
			ctx.R1 = cg_1193;
			goto L4;
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105856u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 34105884u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34105884u);
			}
			Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
			Scheduler.Cycles += CPUTiming.JumpCycles(34106002u, thumb: true);
			goto L16;
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105888u, 2, thumb: true);
			uint cg_1194 = ctx.R1;
			uint cg_1195 = ctx.R2;
			uint cg_1196 = cg_1194 - cg_1195;
			ctx.N = (int)cg_1196 < 0;
			ctx.Z = cg_1196 == 0;
			ctx.C = cg_1194 >= cg_1195;
			ctx.V = (int)((cg_1194 ^ cg_1195) & (cg_1194 ^ cg_1196)) < 0;
			ctx.R1 = cg_1196;
			Scheduler.Cycles += CPUTiming.JumpCycles(34105884u, thumb: true);
			goto L4;
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105888u, 9, thumb: true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106064u);
			ctx.R1 = 35256308u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106068u);
			ctx.R0 = 35261388u;
			// Record path: the signed byte at the first argument's offset in a second byte table
			// picks a 112-byte record; R6 keeps that byte's address for L11, and R5 now points at
			// the record.
			ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
			ctx.R6 = ctx.R1 + ctx.R5;
			ctx.R1 = 112u;
			uint Operand_49 = ctx.R3 * ctx.R1;
			ctx.R1 = Operand_49;
			ctx.R5 = ctx.R0 + ctx.R1;
			// A second argument of 7 scales R2 first: it is multiplied by the signed halfword at
			// record offset 100 and passed to a helper whose result, cut to 16 bits, replaces R2.
			uint cg_1197 = ctx.R4;
			uint cg_1198 = 7u;
			uint cg_1199 = cg_1197 - cg_1198;
			ctx.Z = cg_1199 == 0;
			ctx.C = cg_1197 >= cg_1198;
			ctx.V = (int)((cg_1197 ^ cg_1198) & (cg_1197 ^ cg_1199)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105924u, thumb: true);
				goto L8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105888u, 5, thumb: true);
			ctx.R1 = 100u;
			ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
			uint cg_1204 = ctx.R2 * ctx.R0;
			ctx.R0 = cg_1204;
			ctx.N = (int)cg_1204 < 0;
			ctx.Z = cg_1204 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, thumb: false);
			ctx.R14 = 34105921u;
			Recomp.PushActiveCall(34105920u);
			Funcs.FUN_020185E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105920u))
			{
				return;
			}
			goto L7;
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 2, thumb: true);
			ctx.R0 = ctx.R0 << 16;
			ctx.R2 = ctx.R0 >> 16;
			goto L8;
			L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 3, thumb: true);
			// The record's halfword at offset 24 is the counter here. Only when it is strictly
			// above R2 is it reduced normally at L14; equal or smaller values go through the
			// checks below.
			ctx.R0 = Loads.Halfword(ctx.R5 + 24u);
			uint cg_1219 = ctx.R0;
			uint cg_1220 = ctx.R2;
			uint cg_1221 = cg_1219 - cg_1220;
			ctx.Z = cg_1221 == 0;
			ctx.C = cg_1219 >= cg_1220;
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105998u, thumb: true);
				goto L14;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 2, thumb: true);
			uint cg_1234 = ctx.R4;
			uint cg_1235 = 0u;
			uint cg_1236 = cg_1234 - cg_1235;
			ctx.Z = cg_1236 == 0;
			ctx.C = cg_1234 >= cg_1235;
			ctx.V = (int)((cg_1234 ^ cg_1235) & (cg_1234 ^ cg_1236)) < 0;
			// A second argument of 0 or 5, or a zero byte at record offset 13, stores 1 at L9; a
			// nonzero byte goes to L10, which stores 0. Example: counter 10 or 13 with R2 = 13
			// becomes 1 in the first case.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34105944u, thumb: true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 2, thumb: true);
				uint cg_1242 = ctx.R4;
				uint cg_1243 = 5u;
				uint cg_1244 = cg_1242 - cg_1243;
				ctx.Z = cg_1244 == 0;
				ctx.C = cg_1242 >= cg_1243;
				ctx.V = (int)((cg_1242 ^ cg_1243) & (cg_1242 ^ cg_1244)) < 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34105944u, thumb: true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 3, thumb: true);
					ctx.R0 = Memory.Read8(ctx.R5 + 13u);
					uint cg_1250 = ctx.R0;
					uint cg_1251 = 0u;
					uint cg_1252 = cg_1250 - cg_1251;
					ctx.Z = cg_1252 == 0;
					ctx.C = cg_1250 >= cg_1251;
					ctx.V = (int)((cg_1250 ^ cg_1251) & (cg_1250 ^ cg_1252)) < 0;
					if (!ctx.Z)
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(34105948u, thumb: true);
						goto L10;
					}
				}
			}
			goto L9;
			L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 2, thumb: true);
			uint cg_1261 = 1u;
			ctx.N = (int)cg_1261 < 0;
			ctx.Z = cg_1261 == 0;
			ctx.R0 = cg_1261;
			Scheduler.Cycles += CPUTiming.JumpCycles(34106000u, thumb: true);
			goto L15;
			L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105920u, 2, thumb: true);
			Scheduler.Cycles += CPUTiming.FetchCycles(34105952u, 5, thumb: true);
			// R4 is zeroed and stays 0 for the calls below, where it is also the index added to R6
			// at L11.
			ctx.R4 = 0u;
			Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R4);
			ctx.R1 = Memory.Read8(ctx.R5 + 14u);
			ctx.R0 = 1u;
			uint cg_1269 = ctx.R1;
			uint cg_1270 = 0u;
			uint cg_1271 = cg_1269 + cg_1270;
			ctx.C = cg_1271 < cg_1269;
			ctx.V = (int)((cg_1269 ^ cg_1271) & (cg_1270 ^ cg_1271)) < 0;
			ctx.R2 = cg_1271;
			// Bit 0 of the byte at record offset 14 guards the following calls: if it is already
			// set, skip to L16; otherwise set it, write it back, and make the three calls.
			uint cg_1293 = ctx.R2 & ctx.R0;
			ctx.N = (int)cg_1293 < 0;
			ctx.Z = cg_1293 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34106002u, thumb: true);
				goto L16;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105952u, 5, thumb: true);
			ctx.R0 = ctx.R0 | ctx.R1;
			Memory.Write8(ctx.R5 + 14u, (byte)ctx.R0);
			uint cg_1357 = ctx.R4;
			uint cg_1358 = 0u;
			uint cg_1359 = cg_1357 + cg_1358;
			ctx.N = (int)cg_1359 < 0;
			ctx.Z = cg_1359 == 0;
			ctx.C = cg_1359 < cg_1357;
			ctx.V = (int)((cg_1357 ^ cg_1359) & (cg_1358 ^ cg_1359)) < 0;
			ctx.R0 = cg_1359;
			Scheduler.Cycles += CPUTiming.JumpCycles(33938616u, thumb: true);
			ctx.R14 = 34105973u;
			Recomp.PushActiveCall(34105972u);
			Funcs.FUN_0205DCB8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105972u))
			{
				return;
			}
			goto L11;
			L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105952u, 6, thumb: true);
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 2, thumb: true);
			// Reload the same byte as at L6 (R6 plus zero) to rebuild the record address; the call
			// gets 13 in R0 and the record pointer in R1.
			ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R4);
			ctx.R1 = 112u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34106068u);
			ctx.R3 = 35261388u;
			uint Operand_50 = ctx.R2 * ctx.R1;
			ctx.R1 = Operand_50;
			ctx.R0 = 13u;
			uint cg_1360 = ctx.R3;
			uint cg_1361 = ctx.R1;
			uint cg_1362 = cg_1360 + cg_1361;
			ctx.N = (int)cg_1362 < 0;
			ctx.Z = cg_1362 == 0;
			ctx.C = cg_1362 < cg_1360;
			ctx.V = (int)((cg_1360 ^ cg_1362) & (cg_1361 ^ cg_1362)) < 0;
			ctx.R1 = cg_1362;
			Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, thumb: true);
			ctx.R14 = 34105989u;
			Recomp.PushActiveCall(34105988u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105988u))
			{
				return;
			}
			goto L12;
			L12:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 4, thumb: true);
			// Third call of the sequence, with fixed arguments R0 = 0 and R1 = 221.
			uint cg_1363 = ctx.R4;
			uint cg_1364 = 0u;
			uint cg_1365 = cg_1363 + cg_1364;
			ctx.C = cg_1365 < cg_1363;
			ctx.V = (int)((cg_1363 ^ cg_1365) & (cg_1364 ^ cg_1365)) < 0;
			ctx.R0 = cg_1365;
			uint cg_1384 = 221u;
			ctx.N = (int)cg_1384 < 0;
			ctx.Z = cg_1384 == 0;
			ctx.R1 = cg_1384;
			Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, thumb: true);
			ctx.R14 = 34105997u;
			Recomp.PushActiveCall(34105996u);
			Funcs.FUN_0205CEA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105996u))
			{
				return;
			}
			goto L13;
			L13:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 1, thumb: true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34106002u, thumb: true);
			goto L16;
			L14:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 1, thumb: true);
			// Normal reduction: counter minus R2 stays above zero, because the counter was
			// strictly larger.
			uint cg_1494 = ctx.R0;
			uint cg_1495 = ctx.R2;
			uint cg_1496 = cg_1494 - cg_1495;
			ctx.N = (int)cg_1496 < 0;
			ctx.Z = cg_1496 == 0;
			ctx.C = cg_1494 >= cg_1495;
			ctx.V = (int)((cg_1494 ^ cg_1495) & (cg_1494 ^ cg_1496)) < 0;
			ctx.R0 = cg_1496;
			goto L15;
			L15:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 1, thumb: true);
			// Write the new counter back to record offset 24, whether it came from L14 or is the 1
			// set at L9.
			Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R0);
			goto L16;
			L16:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 2, thumb: true);
			// Shared tail for every path except the first-argument-4 one: the call's R0 result
			// decides whether the buffer sequence runs, and R0 to R3 are passed as the earlier
			// blocks left them.
			Scheduler.Cycles += CPUTiming.JumpCycles(33943284u, thumb: true);
			ctx.R14 = 34106007u;
			Recomp.PushActiveCall(34106006u);
			Funcs.FUN_0205EEF4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106006u))
			{
				return;
			}
			goto L17;
			L17:
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 2, thumb: true);
			uint cg_1497 = ctx.R0;
			uint cg_1498 = 1u;
			uint cg_1499 = cg_1497 - cg_1498;
			ctx.N = (int)cg_1499 < 0;
			ctx.Z = cg_1499 == 0;
			ctx.C = cg_1497 >= cg_1498;
			ctx.V = (int)((cg_1497 ^ cg_1498) & (cg_1497 ^ cg_1499)) < 0;
			// Only a result of exactly 1 runs the three calls on the 224-byte stack buffer; any
			// other value goes straight to the final call at L20.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34106036u, thumb: true);
				goto L20;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34105984u, 3, thumb: true);
			Scheduler.Cycles += CPUTiming.FetchCycles(34106016u, 2, thumb: true);
			// R4 holds the buffer address across the three calls; the first gets the buffer in R0
			// and its size, 224, in R1.
			ctx.R4 = ctx.R13;
			uint cg_1507 = ctx.R4;
			uint cg_1508 = 0u;
			uint cg_1509 = cg_1507 + cg_1508;
			ctx.C = cg_1509 < cg_1507;
			ctx.V = (int)((cg_1507 ^ cg_1509) & (cg_1508 ^ cg_1509)) < 0;
			ctx.R0 = cg_1509;
			uint cg_1513 = 224u;
			ctx.N = (int)cg_1513 < 0;
			ctx.Z = cg_1513 == 0;
			ctx.R1 = cg_1513;
			Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, thumb: true);
			ctx.R14 = 34106021u;
			Recomp.PushActiveCall(34106020u);
			Funcs.FUN_02019D10(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106020u))
			{
				return;
			}
			goto L18;
			L18:
			Scheduler.Cycles += CPUTiming.FetchCycles(34106016u, 4, thumb: true);
			// Second call: 0 in R0 and the buffer in R1.
			ctx.R0 = 0u;
			uint cg_1514 = ctx.R4;
			uint cg_1515 = 0u;
			uint cg_1516 = cg_1514 + cg_1515;
			ctx.N = (int)cg_1516 < 0;
			ctx.Z = cg_1516 == 0;
			ctx.C = cg_1516 < cg_1514;
			ctx.V = (int)((cg_1514 ^ cg_1516) & (cg_1515 ^ cg_1516)) < 0;
			ctx.R1 = cg_1516;
			Scheduler.Cycles += CPUTiming.JumpCycles(34051992u, thumb: true);
			ctx.R14 = 34106029u;
			Recomp.PushActiveCall(34106028u);
			Funcs.FUN_02079798(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106028u))
			{
				return;
			}
			goto L19;
			L19:
			Scheduler.Cycles += CPUTiming.FetchCycles(34106016u, 4, thumb: true);
			// Third call: the buffer in R0 and 0 in R1.
			uint cg_1517 = ctx.R4;
			uint cg_1518 = 0u;
			uint cg_1519 = cg_1517 + cg_1518;
			ctx.C = cg_1519 < cg_1517;
			ctx.V = (int)((cg_1517 ^ cg_1519) & (cg_1518 ^ cg_1519)) < 0;
			ctx.R0 = cg_1519;
			uint cg_1529 = 0u;
			ctx.N = (int)cg_1529 < 0;
			ctx.Z = cg_1529 == 0;
			ctx.R1 = cg_1529;
			Scheduler.Cycles += CPUTiming.JumpCycles(34291904u, thumb: true);
			ctx.R14 = 34106037u;
			Recomp.PushActiveCall(34106036u);
			Funcs.FUN_020B40C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106036u))
			{
				return;
			}
			goto L20;
			L20:
			Scheduler.Cycles += CPUTiming.FetchCycles(34106016u, 2, thumb: true);
			// Final call of the tail, made whether or not the buffer sequence ran.
			Scheduler.Cycles += CPUTiming.JumpCycles(34053020u, thumb: true);
			ctx.R14 = 34106041u;
			Recomp.PushActiveCall(34106040u);
			Funcs.FUN_02079B9C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106040u))
			{
				return;
			}
			goto L21;
			L21:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106016u, 2, thumb: true);
			ctx.R13 = ctx.R13 + 224u;
			uint addr_197 = ctx.R13;
			ctx.R4 = Memory.Read32(addr_197);
			ctx.R5 = Memory.Read32(addr_197 + 4);
			ctx.R6 = Memory.Read32(addr_197 + 8);
			uint tgt_5 = Memory.Read32(addr_197 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_197, 4, false);
			ctx.R13 += 16u;
			// A popped address equal to the entry pivot ends at L23; otherwise one that names a
			// block in this method continues at that label.
			Scheduler.Cycles += CPUTiming.JumpCycles(tgt_5, (tgt_5 & 1u) != 0u);
			if ((tgt_5 & 0xFFFFFFFEu) == pivot_51)
			{
				goto L23;
			}
			uint cg_1530 = tgt_5 & 0xFFFFFFFEu;
			if (cg_1530 <= 34105892)
			{
				if (cg_1530 <= 34105854)
				{
					switch (cg_1530)
					{
					case 34105846u:
						goto L1;
					case 34105850u:
						goto L2;
					case 34105854u:
						goto L3;
					}
				}
				else
				{
					switch (cg_1530)
					{
					case 34105884u:
						goto L4;
					case 34105888u:
						goto L5;
					case 34105892u:
						goto L6;
					}
				}
			}
			else if (cg_1530 <= 34105948)
			{
				switch (cg_1530)
				{
				case 34105924u:
					goto L8;
				case 34105944u:
					goto L9;
				case 34105948u:
					goto L10;
				}
			}
			else
			{
				switch (cg_1530)
				{
				case 34105998u:
					goto L14;
				case 34105999u:
					goto L22;
				case 34106000u:
					goto L15;
				case 34106001u:
					goto L22;
				case 34106002u:
					goto L16;
				case 34106036u:
					goto L20;
				default:
				{
					if (cg_1530 != 34106040u)
					{
						goto L22;
					}
					goto L21;
				}
				}
			}
			L22:
			if (((tgt_5 & 0xFFFFFFFEu) - 34105790u) < 282u)
			{
				throw Recomp.JumpError("FUN_020869BC", 34106042u, tgt_5);
			}
			uint tgt_6 = ctx.R14;
			Recomp.IndirectJump(ctx, tgt_5);
			Recomp.TailJump(ctx, tgt_6, pivot_51);
			L23:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tgt_5 & 1) << 5), 255);
		}
	}
}
