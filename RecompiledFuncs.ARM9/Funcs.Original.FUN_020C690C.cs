/*
 * Steps the word at 0xB4 of the object passed in R0 by the step at 0xB8, down or up depending on
 * the mode word at 0x6C. It then recomputes the words at 0x8C and 0x90 from that value and hands
 * them on through a table call and FUN_02095118. The object pointer is kept in R4 throughout, and
 * R1–R7 and LR are pushed in a 0x20-byte frame that is popped at each of three exits. If the word
 * at 0x84 is nonzero, the method only passes the word at 0x68 to FUN_020936EC, clears 0x68, sets
 * the byte at 0x64 to 1 and returns 0. Otherwise it returns 0 when the mode is 1 and 0xB4 equals
 * 0xB0 (after that same clear-and-flag sequence), and 1 on the other paths. Every call site has a
 * label so that a pending resume can re-enter right after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Returns a status in R0: 0 on the two paths that clear the word at 0x68, and 1
			/// otherwise.
			/// </summary>
			public static void FUN_020C690C(RecompContext ctx)
			{
				NoteEntry(0x020C690C);
				// This is the caller's return address with the Thumb bit cleared; a popped PC
				// equal to it means a normal return to the caller rather than a jump inside this
				// method.
				uint _ltRetAddr = ctx.R14 & ~1u;
				// On resume, each TakePendingResume checks one post-call label, and a match jumps
				// straight back to the point after that call. This skips the prologue, so the
				// stack frame pushed before the call is reused as it is.
				if (HasPendingResume)
				{
					if (TakePendingResume(0x020C691E)) goto L_020C691E;
					if (TakePendingResume(0x020C692A)) goto L_020C692A;
					if (TakePendingResume(0x020C6956)) goto L_020C6956;
					if (TakePendingResume(0x020C697A)) goto L_020C697A;
					if (TakePendingResume(0x020C698C)) goto L_020C698C;
					if (TakePendingResume(0x020C69AA)) goto L_020C69AA;
					if (TakePendingResume(0x020C69DA)) goto L_020C69DA;
					if (TakePendingResume(0x020C6A04)) goto L_020C6A04;
					if (TakePendingResume(0x020C6A0E)) goto L_020C6A0E;
					if (TakePendingResume(0x020C6A30)) goto L_020C6A30;
					if (TakePendingResume(0x020C6A44)) goto L_020C6A44;
					if (TakePendingResume(0x020C6A52)) goto L_020C6A52;
					if (TakePendingResume(0x020C6A64)) goto L_020C6A64;
					if (TakePendingResume(0x020C6A72)) goto L_020C6A72;
					if (TakePendingResume(0x020C6A7C)) goto L_020C6A7C;
					if (TakePendingResume(0x020C6A94)) goto L_020C6A94;
					if (TakePendingResume(0x020C6AA0)) goto L_020C6AA0;
					if (TakePendingResume(0x020C6AA6)) goto L_020C6AA6;
					if (TakePendingResume(0x020C6AA8)) goto L_020C6AA8;
					if (TakePendingResume(0x020C6AB8)) goto L_020C6AB8;
					if (TakePendingResume(0x020C6AC4)) goto L_020C6AC4;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6900, 6, true);
				NoteBlock(ctx, 0x020C690C);
				// Pending scheduler events are serviced before any of the method's own work once
				// the cycle count has reached NextEvent.
				if (Cycles >= NextEvent)
					HandleEvents(ctx, 0x020C690C);
				uint _l = ctx.R13;
				// The frame holds R1–R7 at offsets 0 to 0x18 and LR at 0x1C. The slots at 0 and 4
				// are later reused as scratch for a 64-bit value, so on exits reached after that
				// write, the restored R1 and R2 come from that scratch and not from entry.
				uint _s = _l - 0x20;
				Write32(_s, ctx.R1);
				Write32(_s + 4, ctx.R2);
				Write32(_s + 8, ctx.R3);
				Write32(_s + 0xC, ctx.R4);
				Write32(_s + 0x10, ctx.R5);
				Write32(_s + 0x14, ctx.R6);
				Write32(_s + 0x18, ctx.R7);
				Write32(_s + 0x1C, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(_s, 8, true);
				ctx.R13 -= 0x20;
				// R4 keeps the object pointer for the rest of the method, and every field access
				// below is relative to it.
				ctx.R4 = ctx.R0;
				ctx.R0 = unchecked(ctx.R0 + 0x84);
				ctx.R0 = Loads.Word(ctx.R0);
				uint _a1 = ctx.R0;
				uint _b1 = 0;
				// This compares with zero; the flags mirror an ARM CMP, but only Z decides the
				// branch.
				uint _r1 = _a1 - _b1;
				ctx.N = (int)_r1 < 0;
				ctx.Z = _r1 == 0;
				ctx.C = _a1 >= _b1;
				ctx.V = (int)((_a1 ^ _b1) & (_a1 ^ _r1)) < 0;
				// A zero word at 0x84 skips the early-exit path and goes on to the stepping logic.
				if (ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C692A, true);
					goto L_020C692A;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6900, 3, true);
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x68));
				Cycles += CPUTiming.JumpCycles(0x020936EC, true);
				// The return address carries the Thumb bit (it is odd), and the label L_020C691E
				// is its even form. PushActiveCall and PopActiveCall bracket the call so an unwind
				// can find it.
				ctx.R14 = 0x020C691F;
				PushActiveCall(0x020C691E);
				Funcs.FUN_020936EC(ctx);
				PopActiveCall();
				// If the callee is unwinding and this frame cannot resume at the label, the method
				// returns at once with its frame still on the stack.
				if (IsUnwinding && !TryResumeAt(0x020C691E))
					return;
L_020C691E:
				Cycles += 1L + CPUTiming.FetchCycles(0x020C6900, 1, true) + CPUTiming.FetchCycles(0x020C6920, 5, true);
				ctx.R0 = 0;
				// Clears 0x68 and sets the byte at 0x64 to 1, then pops and returns with R0 still
				// 0.
				Write32(unchecked(ctx.R4 + 0x68), ctx.R0);
				ctx.R1 = 1;
				uint _a2 = ctx.R4;
				uint _b2 = 0x64;
				uint _r2 = _a2 + _b2;
				ctx.N = (int)_r2 < 0;
				ctx.Z = _r2 == 0;
				ctx.C = _r2 < _a2;
				ctx.V = (int)((_a2 ^ _r2) & (_b2 ^ _r2)) < 0;
				// R4 now points at 0x64 rather than at the object, but the pop right after
				// overwrites it.
				ctx.R4 = _r2;
				Write8(ctx.R4, (byte)ctx.R1);
				_l = ctx.R13;
				_s = _l;
				ctx.R1 = Read32(_s);
				ctx.R2 = Read32(_s + 4);
				ctx.R3 = Read32(_s + 8);
				ctx.R4 = Read32(_s + 0xC);
				ctx.R5 = Read32(_s + 0x10);
				ctx.R6 = Read32(_s + 0x14);
				ctx.R7 = Read32(_s + 0x18);
				uint _pc = Read32(_s + 0x1C);
				Cycles -= CPUTiming.SequentialSaving(_s, 8, false);
				ctx.R13 = _l + 0x20;
				Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
				// Dispatches on the popped PC. The caller's address ends the method, and the
				// addresses of known labels re-enter it. Anything else inside [0x020C690E,
				// 0x020C6AC8) raises JumpError, and targets outside that range run through
				// IndirectJump and TailJump.
				switch (_pc & ~1u)
				{
					case var _br24 when _br24 == _ltRetAddr:
						goto _ltBottomRet;
					case 0x020C692A:
						goto L_020C692A;
					case 0x020C6956:
						goto L_020C6956;
					case 0x020C697A:
						goto L_020C697A;
					case 0x020C6A44:
						goto L_020C6A44;
					case 0x020C6A64:
						goto L_020C6A64;
					case 0x020C6A72:
						goto L_020C6A72;
					case 0x020C6AA8:
						goto L_020C6AA8;
					case 0x020C6AC4:
						goto L_020C6AC4;
					default:
						// The unsigned subtraction makes addresses below the start wrap to large
						// values. For example, 0x020C6900 - 0x020C690E = 0xFFFFFFF2, which fails
						// the < 0x1BA test.
						if ((_pc & ~1u) - 0x020C690E < 0x1BA)
							throw JumpError("FUN_020C690C", 0x020C6928, _pc);
						uint _savedLR = ctx.R14;
						IndirectJump(ctx, _pc);
						TailJump(ctx, _savedLR, _ltRetAddr);
						goto _ltBottomRet;
				}

L_020C692A:
				Cycles += CPUTiming.FetchCycles(0x020C6920, 3, true);
				// The word at 0x6C selects the direction: zero steps 0xB4 down, and nonzero steps
				// it up.
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x6C));
				uint _a3 = ctx.R0;
				ctx.Z = _a3 == 0;
				if (!ctx.Z)
					Cycles += CPUTiming.JumpCycles(0x020C6956, true);
				else
				{
					Cycles += CPUTiming.FetchCycles(0x020C6920, 8, true) + CPUTiming.FetchCycles(0x020C6940, 4, true);
					ctx.R0 = ctx.R4;
					ctx.R0 = unchecked(ctx.R0 + 0xB4);
					ctx.R1 = Loads.Word(ctx.R0);
					ctx.R0 = ctx.R4;
					ctx.R0 = unchecked(ctx.R0 + 0xB8);
					ctx.R0 = Loads.Word(ctx.R0);
					// Subtracts 0xB8 from 0xB4, wrapping to 32 bits.
					ctx.R1 = (uint)(ctx.R1 - (long)ctx.R0);
					ctx.R0 = ctx.R4;
					ctx.R0 = unchecked(ctx.R0 + 0xB4);
					Write32(ctx.R0, ctx.R1);
					uint _a4 = ctx.R1;
					uint _b4 = 0;
					uint _r4 = _a4 - _b4;
					ctx.N = (int)_r4 < 0;
					ctx.Z = _r4 == 0;
					ctx.V = (int)((_a4 ^ _b4) & (_a4 ^ _r4)) < 0;
					// This is signed greater-than (Z clear and N equal to V), so a value still
					// above zero keeps the current direction.
					if (!ctx.Z && ctx.N == ctx.V)
					{
						Cycles += CPUTiming.JumpCycles(0x020C697A, true);
						goto L_020C697A;
					}
					// At or below zero, the value is clamped to 0 and 0x6C is set to 1, so the
					// next call steps upward. For example, 0xB4 = 3 and 0xB8 = 5 give -2, which is
					// stored as 0.
					Cycles += CPUTiming.FetchCycles(0x020C6940, 7, true);
					ctx.R0 = ctx.R4;
					ctx.R1 = 0;
					ctx.R0 = unchecked(ctx.R0 + 0xB4);
					Write32(ctx.R0, ctx.R1);
					ctx.R0 = 1;
					Write32(unchecked(ctx.R4 + 0x6C), ctx.R0);
					Cycles += CPUTiming.JumpCycles(0x020C697A, true);
					goto L_020C697A;
				}
L_020C6956:
				Cycles += CPUTiming.FetchCycles(0x020C6940, 5, true) + CPUTiming.FetchCycles(0x020C6960, 10, true);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB4);
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB8);
				ctx.R0 = Loads.Word(ctx.R0);
				// The upward step adds 0xB8 to 0xB4.
				ctx.R2 = (uint)(ctx.R1 + ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB4);
				Write32(ctx.R0, ctx.R2);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB0);
				ctx.R1 = Loads.Word(ctx.R0);
				uint _a5 = ctx.R2;
				uint _b5 = ctx.R1;
				uint _r5 = _a5 - _b5;
				ctx.N = (int)_r5 < 0;
				ctx.V = (int)((_a5 ^ _b5) & (_a5 ^ _r5)) < 0;
				// N != V is signed less-than, so a new value below the limit at 0xB0 is kept and
				// anything else is clamped to 0xB0. For example, a limit of 100, a value of 95 and
				// a step of 10 give 105, which is stored as 100.
				if (ctx.N != ctx.V)
					Cycles += CPUTiming.JumpCycles(0x020C697A, true);
				else
				{
					Cycles += CPUTiming.FetchCycles(0x020C6960, 3, true);
					ctx.R0 = ctx.R4;
					ctx.R0 = unchecked(ctx.R0 + 0xB4);
					Write32(ctx.R0, ctx.R1);
				}
L_020C697A:
				Cycles += CPUTiming.FetchCycles(0x020C6960, 3, true) + CPUTiming.FetchCycles(0x020C6980, 6, true);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB0);
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB4);
				ctx.R0 = Loads.Word(ctx.R0);
				uint _a6 = ctx.R1;
				uint _b6 = ctx.R0;
				uint _r6 = _a6 - _b6;
				ctx.N = (int)_r6 < 0;
				ctx.Z = _r6 == 0;
				ctx.C = _a6 >= _b6;
				ctx.V = (int)((_a6 ^ _b6) & (_a6 ^ _r6)) < 0;
				// R0 = 0xB0 - 0xB4 and R1 = 0xB0 are the inputs to FUN_01FF8F20, and its R0 result
				// is used below.
				ctx.R0 = _r6;
				Cycles += 2;
				ctx.R14 = 0x020C698D;
				PushActiveCall(0x020C698C);
				Funcs.FUN_01FF8F20(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C698C))
					return;
L_020C698C:
				Cycles += CPUTiming.FetchCycles(0x020C6980, 10, true) + CPUTiming.FetchCycles(0x020C69A0, 5, true);
				// The result is kept as a 64-bit value in the frame's scratch slots: the low word
				// at [SP] and its sign extension (0 or 0xFFFFFFFF) at [SP+4].
				Write32(ctx.R13, ctx.R0);
				ctx.R0 = (uint)((int)ctx.R0 >> 31);
				Write32(unchecked(ctx.R13 + 4), ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xC4);
				// R5 holds the word at 0xC4. R0:R1 becomes the signed 64-bit difference 0xD0 -
				// 0xC4, and R2:R3 the scratch value, as the arguments for FUN_020185C8.
				ctx.R5 = Loads.Word(ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xD0);
				ctx.R0 = Loads.Word(ctx.R0);
				ctx.R2 = Loads.Word(ctx.R13);
				uint _a7 = ctx.R0;
				uint _b7 = ctx.R5;
				uint _r7 = _a7 - _b7;
				ctx.V = (int)((_a7 ^ _b7) & (_a7 ^ _r7)) < 0;
				ctx.R0 = _r7;
				ctx.R3 = Loads.Word(unchecked(ctx.R13 + 4));
				uint _t8 = (uint)((int)ctx.R0 >> 31);
				ctx.N = (int)_t8 < 0;
				ctx.Z = _t8 == 0;
				// The carry out of an arithmetic shift right by 31 is bit 30 of the source.
				ctx.C = (ctx.R0 & 0x40000000u) != 0;
				ctx.R1 = _t8;
				Cycles += CPUTiming.JumpCycles(0x020185C8, false);
				ctx.R14 = 0x020C69AB;
				PushActiveCall(0x020C69AA);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C69AA))
					return;
L_020C69AA:
				Cycles += CPUTiming.FetchCycles(0x020C69A0, 11, true) + CPUTiming.FetchCycles(0x020C69C0, 13, true);
				// R7 = 0x800 and R6 = 0 stay fixed for the rest of the method, where they supply
				// the rounding term and the zero added with carry into high words.
				ctx.R7 = 0x00000002;
				ctx.R6 = 0x00000000;
				ctx.R7 <<= 10;
				// The 64-bit result in R0:R1 gets 0x800 added, with carry into the high word, and
				// is then shifted right by 12 as a pair: (high << 20) | (low >> 12). This rounds
				// to the nearest multiple of 4096; for example, low 0x1800 and high 0 give 0x2000
				// >> 12 = 2.
				uint _a9 = ctx.R0;
				uint _b9 = ctx.R7;
				uint _r9 = _a9 + _b9;
				ctx.C = _r9 < _a9;
				ctx.R2 = _r9;
				ctx.R1 = (uint)(unchecked(ctx.R1 + ctx.R6) + (ctx.C ? 1 : 0));
				ctx.R0 = ctx.R1 << 20;
				ctx.R1 = ctx.R2 >> 12;
				ctx.R1 = ctx.R1 | ctx.R0;
				ctx.R0 = ctx.R4;
				// 0x8C = 0xC4 + the rounded result, wrapping to 32 bits.
				ctx.R1 = (uint)(ctx.R5 + ctx.R1);
				ctx.R0 = unchecked(ctx.R0 + 0x8C);
				Write32(ctx.R0, ctx.R1);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xC8);
				// The same steps with 0xC8, 0xD4 and the same scratch value produce the word
				// stored at 0x90.
				ctx.R5 = Loads.Word(ctx.R0);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xD4);
				ctx.R0 = Loads.Word(ctx.R0);
				ctx.R2 = Loads.Word(ctx.R13);
				uint _a10 = ctx.R0;
				uint _b10 = ctx.R5;
				uint _r10 = _a10 - _b10;
				ctx.V = (int)((_a10 ^ _b10) & (_a10 ^ _r10)) < 0;
				ctx.R0 = _r10;
				ctx.R3 = Loads.Word(unchecked(ctx.R13 + 4));
				uint _t11 = (uint)((int)ctx.R0 >> 31);
				ctx.N = (int)_t11 < 0;
				ctx.Z = _t11 == 0;
				ctx.C = (ctx.R0 & 0x40000000u) != 0;
				ctx.R1 = _t11;
				Cycles += CPUTiming.JumpCycles(0x020185C8, false);
				ctx.R14 = 0x020C69DB;
				PushActiveCall(0x020C69DA);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C69DA))
					return;
L_020C69DA:
				Cycles += CPUTiming.FetchCycles(0x020C69C0, 3, true) + CPUTiming.FetchCycles(0x020C69E0, 16, true) + CPUTiming.FetchCycles(0x020C6A00, 2, true);
				uint _a12 = ctx.R0;
				uint _b12 = ctx.R7;
				uint _r12 = _a12 + _b12;
				ctx.C = _r12 < _a12;
				ctx.R2 = _r12;
				ctx.R1 = (uint)(unchecked(ctx.R1 + ctx.R6) + (ctx.C ? 1 : 0));
				ctx.R0 = ctx.R1 << 20;
				ctx.R1 = ctx.R2 >> 12;
				ctx.R1 = ctx.R1 | ctx.R0;
				ctx.R0 = ctx.R4;
				ctx.R1 = (uint)(ctx.R5 + ctx.R1);
				ctx.R0 = unchecked(ctx.R0 + 0x90);
				Write32(ctx.R0, ctx.R1);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB0);
				ctx.R1 = Loads.Word(ctx.R0);
				// This is signed halving toward zero, since adding the sign bit before the
				// arithmetic shift gives -5 → -2 and 7 → 3.
				ctx.R0 = ctx.R1 >> 31;
				ctx.R0 = (uint)(ctx.R1 + ctx.R0);
				ctx.R1 = (uint)((int)ctx.R0 >> 1);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB4);
				ctx.R0 = Loads.Word(ctx.R0);
				uint _a13 = ctx.R0;
				uint _b13 = ctx.R1;
				uint _r13 = _a13 - _b13;
				ctx.N = (int)_r13 < 0;
				ctx.Z = _r13 == 0;
				ctx.C = _a13 >= _b13;
				ctx.V = (int)((_a13 ^ _b13) & (_a13 ^ _r13)) < 0;
				// R0 = 0xB4 minus half of 0xB0, passed to FUN_01FF8F20 with R1 holding that half.
				ctx.R0 = _r13;
				Cycles += 2;
				ctx.R14 = 0x020C6A05;
				PushActiveCall(0x020C6A04);
				Funcs.FUN_01FF8F20(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A04))
					return;
L_020C6A04:
				Cycles += CPUTiming.FetchCycles(0x020C6A00, 5, true);
				// R0:R1 and R2:R3 both receive the sign-extended result, so FUN_020185C8 gets the
				// same 64-bit value in both pairs.
				ctx.R1 = (uint)((int)ctx.R0 >> 31);
				ctx.R2 = ctx.R0;
				uint _a14 = ctx.R1;
				uint _b14 = 0;
				uint _r14 = _a14 + _b14;
				ctx.N = (int)_r14 < 0;
				ctx.Z = _r14 == 0;
				ctx.C = _r14 < _a14;
				ctx.V = (int)((_a14 ^ _r14) & (_b14 ^ _r14)) < 0;
				ctx.R3 = _r14;
				Cycles += CPUTiming.JumpCycles(0x020185C8, false);
				ctx.R14 = 0x020C6A0F;
				PushActiveCall(0x020C6A0E);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A0E))
					return;
L_020C6A0E:
				Cycles += CPUTiming.FetchCycles(0x020C6A00, 9, true) + CPUTiming.FetchCycles(0x020C6A20, 1, true);
				uint _a15 = ctx.R0;
				uint _b15 = ctx.R7;
				uint _r15 = _a15 + _b15;
				ctx.C = _r15 < _a15;
				ctx.R2 = _r15;
				ctx.R1 = (uint)(unchecked(ctx.R1 + ctx.R6) + (ctx.C ? 1 : 0));
				ctx.R0 = ctx.R1 << 20;
				ctx.R1 = ctx.R2 >> 12;
				ctx.R1 = ctx.R1 | ctx.R0;
				// R2 = 0x1000 - the rounded result, since R7 << 1 is 0x1000.
				ctx.R0 = ctx.R7 << 1;
				ctx.R2 = (uint)(ctx.R0 - ctx.R1);
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x6C));
				uint _a16 = ctx.R0;
				ctx.Z = _a16 == 0;
				// The direction applies again: a zero 0x6C subtracts the scaled term from 0x90,
				// and a nonzero one adds it.
				if (!ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C6A44, true);
					goto L_020C6A44;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6A20, 7, true);
				ctx.R0 = ctx.R4;
				uint _bc = ctx.R0;
				uint _bd = (uint)0xBC;
				// R0 takes the word at 0xBC. R0:R1 and R2:R3 become sign-extended 64-bit forms of
				// 0xBC and R2 for FUN_020185C8.
				uint _be = (uint)(_bc + _bd);
				ctx.V = (int)((_bc ^ _be) & (_bd ^ _be)) < 0;
				ctx.R0 = _be;
				ctx.R0 = Loads.Word(ctx.R0);
				ctx.R3 = (uint)((int)ctx.R2 >> 31);
				uint _t18 = (uint)((int)ctx.R0 >> 31);
				ctx.N = (int)_t18 < 0;
				ctx.Z = _t18 == 0;
				ctx.C = (ctx.R0 & 0x40000000u) != 0;
				ctx.R1 = _t18;
				Cycles += CPUTiming.JumpCycles(0x020185C8, false);
				ctx.R14 = 0x020C6A31;
				PushActiveCall(0x020C6A30);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A30))
					return;
L_020C6A30:
				Cycles += CPUTiming.FetchCycles(0x020C6A20, 8, true) + CPUTiming.FetchCycles(0x020C6A40, 2, true);
				ctx.R2 = ctx.R4;
				ctx.R2 = unchecked(ctx.R2 + 0x90);
				uint _bf = ctx.R0;
				uint _c0 = (uint)ctx.R7;
				uint _c1 = (uint)(_bf + _c0);
				ctx.C = _c1 < _bf;
				ctx.R3 = _c1;
				ctx.R1 = (uint)(unchecked(ctx.R1 + ctx.R6) + (ctx.C ? 1 : 0));
				ctx.R0 = ctx.R1 << 20;
				ctx.R1 = ctx.R3 >> 12;
				ctx.R2 = Loads.Word(ctx.R2);
				ctx.R1 = ctx.R1 | ctx.R0;
				// For the downward direction, this is 0x90 minus the rounded term, which goes to
				// the shared store at L_020C6A64.
				ctx.R1 = (uint)(ctx.R2 - ctx.R1);
				Cycles += CPUTiming.JumpCycles(0x020C6A64, true);
				goto L_020C6A64;

L_020C6A44:
				Cycles += CPUTiming.FetchCycles(0x020C6A40, 7, true);
				ctx.R0 = ctx.R4;
				uint _c2 = ctx.R0;
				uint _c3 = (uint)0xBC;
				uint _c4 = (uint)(_c2 + _c3);
				ctx.V = (int)((_c2 ^ _c4) & (_c3 ^ _c4)) < 0;
				ctx.R0 = _c4;
				ctx.R0 = Loads.Word(ctx.R0);
				ctx.R3 = (uint)((int)ctx.R2 >> 31);
				uint _t21 = (uint)((int)ctx.R0 >> 31);
				ctx.N = (int)_t21 < 0;
				ctx.Z = _t21 == 0;
				ctx.C = (ctx.R0 & 0x40000000u) != 0;
				ctx.R1 = _t21;
				Cycles += CPUTiming.JumpCycles(0x020185C8, false);
				ctx.R14 = 0x020C6A53;
				PushActiveCall(0x020C6A52);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A52))
					return;
L_020C6A52:
				Cycles += CPUTiming.FetchCycles(0x020C6A40, 7, true) + CPUTiming.FetchCycles(0x020C6A60, 2, true);
				ctx.R2 = ctx.R4;
				ctx.R2 = unchecked(ctx.R2 + 0x90);
				uint _c5 = ctx.R0;
				uint _c6 = (uint)ctx.R7;
				uint _c7 = (uint)(_c5 + _c6);
				ctx.C = _c7 < _c5;
				ctx.R3 = _c7;
				ctx.R1 = (uint)(unchecked(ctx.R1 + ctx.R6) + (ctx.C ? 1 : 0));
				ctx.R0 = ctx.R1 << 20;
				ctx.R1 = ctx.R3 >> 12;
				ctx.R2 = Loads.Word(ctx.R2);
				ctx.R1 = ctx.R1 | ctx.R0;
				// For the upward direction, this is 0x90 plus the rounded term.
				ctx.R1 = (uint)(ctx.R2 + ctx.R1);
L_020C6A64:
				Cycles += CPUTiming.FetchCycles(0x020C6A60, 7, true);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0x90);
				// Both directions store the adjusted value at 0x90 here.
				Write32(ctx.R0, ctx.R1);
				uint _a23 = ctx.R4;
				uint _b23 = 0;
				uint _r23 = _a23 + _b23;
				ctx.N = (int)_r23 < 0;
				ctx.Z = _r23 == 0;
				ctx.C = _r23 < _a23;
				ctx.V = (int)((_a23 ^ _r23) & (_b23 ^ _r23)) < 0;
				ctx.R0 = _r23;
				// The object's first word is a table pointer, and the entry at offset 0xC is
				// called with the object in R0 through LookupFunc rather than a direct call.
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R1 = Loads.Word(unchecked(ctx.R1 + 0xC));
				uint _target = ctx.R1;
				ctx.R14 = 0x020C6A73;
				Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
				ctx.R14 = 0x020C6A73;
				LookupFunc(_target).Invoke(ctx);
				if (IsUnwinding && !TryResumeAt(0x020C6A72))
					return;
L_020C6A72:
				Cycles += CPUTiming.FetchCycles(0x020C6A60, 5, true);
				ctx.R1 = ctx.R4;
				// The returned pointer + 0x24 in R0 and the address of the 0x8C word in R1 go to
				// FUN_02095118.
				ctx.R0 = unchecked(ctx.R0 + 0x24);
				uint _a24 = ctx.R1;
				uint _b24 = 0x8C;
				uint _r24 = _a24 + _b24;
				ctx.N = (int)_r24 < 0;
				ctx.Z = _r24 == 0;
				ctx.C = _r24 < _a24;
				ctx.V = (int)((_a24 ^ _r24) & (_b24 ^ _r24)) < 0;
				ctx.R1 = _r24;
				Cycles += CPUTiming.JumpCycles(0x02095118, true);
				ctx.R14 = 0x020C6A7D;
				PushActiveCall(0x020C6A7C);
				Funcs.FUN_02095118(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A7C))
					return;
L_020C6A7C:
				Cycles += CPUTiming.FetchCycles(0x020C6A60, 2, true) + CPUTiming.FetchCycles(0x020C6A80, 1, true);
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x6C));
				uint _a25 = ctx.R0;
				uint _b25 = 1;
				uint _r25 = _a25 - _b25;
				ctx.Z = _r25 == 0;
				ctx.C = _a25 >= _b25;
				ctx.V = (int)((_a25 ^ _b25) & (_a25 ^ _r25)) < 0;
				// Any mode other than exactly 1 returns 1.
				if (!ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C6AC4, true);
					goto L_020C6AC4;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6A80, 5, true);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB4);
				ctx.R1 = Loads.Word(ctx.R0);
				uint _a26 = ctx.R1;
				uint _b26 = 0;
				uint _r26 = _a26 - _b26;
				ctx.N = (int)_r26 < 0;
				ctx.Z = _r26 == 0;
				ctx.C = _a26 >= _b26;
				ctx.V = (int)((_a26 ^ _b26) & (_a26 ^ _r26)) < 0;
				// In mode 1, a nonzero 0xB4 goes to the limit check, where R1 still holds 0xB4.
				if (!ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C6AA8, true);
					goto L_020C6AA8;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6A80, 4, true);
				// When 0xB4 is 0, the byte at offset 7 of the object at 0x68 goes to FUN_02098988,
				// and a zero result returns 1.
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x68));
				ctx.R0 = Read8(unchecked(ctx.R0 + 0x7));
				Cycles += CPUTiming.JumpCycles(0x02098988, true);
				ctx.R14 = 0x020C6A95;
				PushActiveCall(0x020C6A94);
				Funcs.FUN_02098988(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6A94))
					return;
L_020C6A94:
				Cycles += CPUTiming.FetchCycles(0x020C6A80, 2, true);
				uint _a27 = ctx.R0;
				uint _b27 = 0;
				uint _r27 = _a27 - _b27;
				ctx.Z = _r27 == 0;
				ctx.C = _a27 >= _b27;
				ctx.V = (int)((_a27 ^ _b27) & (_a27 ^ _r27)) < 0;
				if (ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C6AC4, true);
					goto L_020C6AC4;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6A80, 4, true);
				// On a nonzero result, FUN_02092380 is called with R0 = 0 and R1 = the word at
				// 0x68, then FUN_020A2284 with that word, and the method returns 1.
				ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x68));
				uint _v28 = 0;
				ctx.N = (int)_v28 < 0;
				ctx.Z = _v28 == 0;
				ctx.R0 = _v28;
				Cycles += CPUTiming.JumpCycles(0x02092380, true);
				ctx.R14 = 0x020C6AA1;
				PushActiveCall(0x020C6AA0);
				Funcs.FUN_02092380(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6AA0))
					return;
L_020C6AA0:
				Cycles += CPUTiming.FetchCycles(0x020C6AA0, 3, true);
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x68));
				Cycles += CPUTiming.JumpCycles(0x020A2284, true);
				ctx.R14 = 0x020C6AA7;
				PushActiveCall(0x020C6AA6);
				Funcs.FUN_020A2284(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6AA6))
					return;
L_020C6AA6:
				Cycles += CPUTiming.FetchCycles(0x020C6AA0, 1, true);
				Cycles += CPUTiming.JumpCycles(0x020C6AC4, true);
				goto L_020C6AC4;

L_020C6AA8:
				Cycles += CPUTiming.FetchCycles(0x020C6AA0, 5, true);
				ctx.R0 = ctx.R4;
				ctx.R0 = unchecked(ctx.R0 + 0xB0);
				ctx.R0 = Loads.Word(ctx.R0);
				uint _a29 = ctx.R1;
				uint _b29 = ctx.R0;
				uint _r29 = _a29 - _b29;
				ctx.N = (int)_r29 < 0;
				ctx.Z = _r29 == 0;
				ctx.C = _a29 >= _b29;
				ctx.V = (int)((_a29 ^ _b29) & (_a29 ^ _r29)) < 0;
				// Only when 0xB4 equals the limit at 0xB0 does the method release 0x68 through
				// FUN_020936EC; otherwise it returns 1.
				if (!ctx.Z)
				{
					Cycles += CPUTiming.JumpCycles(0x020C6AC4, true);
					goto L_020C6AC4;
				}
				Cycles += CPUTiming.FetchCycles(0x020C6AA0, 3, true);
				ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x68));
				Cycles += CPUTiming.JumpCycles(0x020936EC, true);
				ctx.R14 = 0x020C6AB9;
				PushActiveCall(0x020C6AB8);
				Funcs.FUN_020936EC(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020C6AB8))
					return;
L_020C6AB8:
				Cycles += 1L + CPUTiming.FetchCycles(0x020C6AA0, 4, true) + CPUTiming.FetchCycles(0x020C6AC0, 2, true);
				// This is the same clear-and-flag sequence as the early exit: 0x68 = 0 and byte
				// 0x64 = 1, then a return with R0 = 0.
				ctx.R0 = 0x00000000;
				Write32(unchecked(ctx.R4 + 0x68), ctx.R0);
				ctx.R1 = 1;
				uint _a30 = ctx.R4;
				uint _b30 = 0x64;
				uint _r30 = _a30 + _b30;
				ctx.N = (int)_r30 < 0;
				ctx.Z = _r30 == 0;
				ctx.C = _r30 < _a30;
				ctx.V = (int)((_a30 ^ _r30) & (_b30 ^ _r30)) < 0;
				ctx.R4 = _r30;
				Write8(ctx.R4, (byte)ctx.R1);
				_l = ctx.R13;
				_s = _l;
				ctx.R1 = Read32(_s);
				ctx.R2 = Read32(_s + 4);
				ctx.R3 = Read32(_s + 8);
				ctx.R4 = Read32(_s + 0xC);
				ctx.R5 = Read32(_s + 0x10);
				ctx.R6 = Read32(_s + 0x14);
				ctx.R7 = Read32(_s + 0x18);
				_pc = Read32(_s + 0x1C);
				Cycles -= CPUTiming.SequentialSaving(_s, 8, false);
				ctx.R13 = _l + 0x20;
				Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
				switch (_pc & ~1u)
				{
					case var _br40 when _br40 == _ltRetAddr:
						goto _ltBottomRet;
					case 0x020C692A:
						goto L_020C692A;
					case 0x020C6956:
						goto L_020C6956;
					case 0x020C697A:
						goto L_020C697A;
					case 0x020C6A44:
						goto L_020C6A44;
					case 0x020C6A64:
						goto L_020C6A64;
					case 0x020C6A72:
						goto L_020C6A72;
					case 0x020C6AA8:
						goto L_020C6AA8;
					case 0x020C6AC4:
						goto L_020C6AC4;
					default:
						if ((_pc & ~1u) - 0x020C690E < 0x1BA)
							throw JumpError("FUN_020C690C", 0x020C6AC2, _pc);
						uint _savedLR = ctx.R14;
						IndirectJump(ctx, _pc);
						TailJump(ctx, _savedLR, _ltRetAddr);
						goto _ltBottomRet;
				}

L_020C6AC4:
				Cycles += 1L + CPUTiming.FetchCycles(0x020C6AC0, 2, true);
				// This is the common exit, with R0 = 1.
				uint _v31 = 1;
				ctx.N = (int)_v31 < 0;
				ctx.Z = _v31 == 0;
				ctx.R0 = _v31;
				_l = ctx.R13;
				_s = _l;
				ctx.R1 = Read32(_s);
				ctx.R2 = Read32(_s + 4);
				ctx.R3 = Read32(_s + 8);
				ctx.R4 = Read32(_s + 0xC);
				ctx.R5 = Read32(_s + 0x10);
				ctx.R6 = Read32(_s + 0x14);
				ctx.R7 = Read32(_s + 0x18);
				_pc = Read32(_s + 0x1C);
				Cycles -= CPUTiming.SequentialSaving(_s, 8, false);
				ctx.R13 = _l + 0x20;
				Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
				switch (_pc & ~1u)
				{
					case var _br45 when _br45 == _ltRetAddr:
						goto _ltBottomRet;
					case 0x020C692A:
						goto L_020C692A;
					case 0x020C6956:
						goto L_020C6956;
					case 0x020C697A:
						goto L_020C697A;
					case 0x020C6A44:
						goto L_020C6A44;
					case 0x020C6A64:
						goto L_020C6A64;
					case 0x020C6A72:
						goto L_020C6A72;
					case 0x020C6AA8:
						goto L_020C6AA8;
					case 0x020C6AC4:
						goto L_020C6AC4;
					default:
						if ((_pc & ~1u) - 0x020C690E < 0x1BA)
							throw JumpError("FUN_020C690C", 0x020C6AC6, _pc);
						uint _savedLR = ctx.R14;
						IndirectJump(ctx, _pc);
						TailJump(ctx, _savedLR, _ltRetAddr);
						goto _ltBottomRet;
				}

// CPSR bit 5 is the Thumb state bit. It is replaced with bit 0 of the popped return address, and
// the other bits are kept.
_ltBottomRet:
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_pc & 1u) << 5), 255);
			}
		}
	}
}
