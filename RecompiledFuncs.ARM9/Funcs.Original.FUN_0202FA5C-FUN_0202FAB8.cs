/*
 * Three Thumb routines run as C# against a RecompContext, each taking an object pointer in R0.
 * Each saves R4 and the return address on the emulated stack and writes one fixed word at offset 0
 * of the object and another at offset 0x18. It then calls FUN_0202FAE4 with the object,
 * FUN_0202FE80 with the object plus 0x18, and FUN_0202B05C with the object; FUN_0202FA88 also
 * calls FUN_0205799C. Each returns the object pointer in R0. Cycles are charged to
 * Scheduler.Cycles throughout, and a label after each call lets a pending resume re-enter partway
 * through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// R4 is saved on entry because it holds the object pointer across all the calls; the
			/// final pop restores the caller's R4.
			/// </summary>
			public static void FUN_0202FA5C(RecompContext ctx) {
				// lr keeps the caller's return address with bit 0 cleared, so a return address
				// such as 0x202FA6D compares equal to 0x202FA6C at the final pop.
				NoteEntry(0x202FA5C); uint lr = ctx.R14 & ~1u;
				// Each TakePendingResume is tried against the return address of one call. A match
				// jumps straight past that call, which skips the push, the stores and the earlier
				// calls.
				if (HasPendingResume) {
					if (TakePendingResume(0x202FA6C)) goto L_0x202FA6C;
					if (TakePendingResume(0x202FA74)) goto L_0x202FA74;
					if (TakePendingResume(0x202FA7A)) goto L_0x202FA7A;
				}
				/* 0202FA5C push {r4, lr} */
				Scheduler.Cycles += FetchCycles(0x202FA40, 2, true) + FetchCycles(0x202FA60, 6, true);
				// Events are handled when the charged cycles reach NextEvent, at block entry
				// before anything is pushed.
				NoteBlock(ctx, 0x202FA5C); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202FA5C);
				{
					// The push writes R4 at sp-8 and the return address at sp-4, then lowers sp by
					// 8. The pop reads them back from the same two slots.
					uint sp = ctx.R13, a = sp - 8;
					Memory.Write32(a, ctx.R4);
					Memory.Write32(a+0x4, ctx.R14);
					Scheduler.Cycles -= SequentialSaving(a, 2, true);
					ctx.R13 = sp - 8;
				}
				/* 0202FA5E ldr r1, [0x202fa80] */
				Scheduler.Cycles += ReadWordCycles(0x202FA80);
				// This word goes to offset 0 of the object. It comes from the literal word after
				// the routine, which is charged as a read but assigned directly.
				ctx.R1 = 0x20fb06c;
				/* 0202FA60 adds r4, r0, #0 */
				{ var (a, b) = (ctx.R0, 0u); ctx.R4 = a + b; ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = ctx.R4 < a; ctx.V = (int)((a ^ ctx.R4) & (b ^ ctx.R4)) < 0; }
				/* 0202FA62 str r1, [r4] */
				Memory.Write32(ctx.R4, ctx.R1);
				/* 0202FA64 ldr r1, [0x202fa84] */
				Scheduler.Cycles += ReadWordCycles(0x202FA84);
				// The adds just above copied R0 into R4 and set the flags. N comes from bit 31 and
				// Z is set on zero. Because zero is added, C and V always come out false.
				ctx.R1 = 0x20fb098;
				/* 0202FA66 str r1, [r4, #0x18] */
				Memory.Write32(ctx.R4 + 0x18, ctx.R1);
				/* 0202FA68 bl #0x202fae4 */
				Scheduler.Cycles += JumpCycles(0x202FAE4, true);
				// R14 gets the return address with bit 0 set to mark Thumb. PushActiveCall records
				// it while the callee runs, and PopActiveCall drops it afterward.
				ctx.R14 = 0x202FA6C + 1; PushActiveCall(0x202FA6C);
				Funcs.FUN_0202FAE4(ctx);
				PopActiveCall();
				// If the callee left an unwind in progress and TryResumeAt does not accept this
				// return address, the routine returns at once without popping the stack. Otherwise
				// execution continues at the label.
				if (IsUnwinding && !TryResumeAt(0x202FA6C)) return;
				L_0x202FA6C:
				/* 0202FA6C mov r0, r4 */
				/* 0202FA6E adds r0, #0x18 */
				Scheduler.Cycles += FetchCycles(0x202FA60, 4, true);
				{ var (a, b) = (ctx.R4, 0x18u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FA70 bl #0x202fe80 */
				Scheduler.Cycles += JumpCycles(0x202FE80, true);
				// R0 is the object plus 0x18 here, so 0x02100000 becomes 0x02100018, the same
				// field that received the second fixed word.
				ctx.R14 = 0x202FA74 + 1; PushActiveCall(0x202FA74);
				Funcs.FUN_0202FE80(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FA74)) return;
				L_0x202FA74:
				/* 0202FA74 adds r0, r4, #0 */
				Scheduler.Cycles += FetchCycles(0x202FA60, 3, true);
				{ var (a, b) = (ctx.R4, 0u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FA76 bl #0x202b05c */
				Scheduler.Cycles += JumpCycles(0x202B05C, true);
				// R0 was reset from R4 just above, so this call gets the object pointer whatever
				// FUN_0202FE80 left in R0.
				ctx.R14 = 0x202FA7A + 1; PushActiveCall(0x202FA7A);
				Funcs.FUN_0202B05C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FA7A)) return;
				L_0x202FA7A:
				/* 0202FA7A adds r0, r4, #0 */
				Scheduler.Cycles += 1 + FetchCycles(0x202FA60, 2, true);
				{ uint a = ctx.R4, b = 0; ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FA7C pop	{r4, pc} */
				{
					// R4 is restored from sp, the return target t is read from sp+4, and sp goes
					// back up by 8.
					uint sp = ctx.R13, a = sp;
					ctx.R4 = Memory.Read32(a);
					uint t = Memory.Read32(a+0x4);
					Scheduler.Cycles -= SequentialSaving(a, 2, false);
					ctx.R13 = sp + 8;
					Scheduler.Cycles += JumpCycles(t, (t & 1) != 0);
					// A target equal to the entry return address is an ordinary return and skips
					// the jump handling.
					if ((t & ~1u) != lr) {
						// A different target that lands inside this routine is not followed;
						// JumpError is raised instead. The range runs from just after the push to
						// the end of the literal words.
						if ((t & ~1u) >= 0x202FA5E && (t & ~1u) < 0x202FA88) {
							throw JumpError("FUN_0202FA5C", 0x202FA7C, t);
						}
						// Any other target is followed by IndirectJump. TailJump then gets R14 as
						// it was before that jump, together with the entry lr.
						uint r = ctx.R14;	/* Tail jump */
						IndirectJump(ctx, t);
						TailJump(ctx, r, lr);
					}
					// Bit 0 of the target is moved into CPSR bit 5, the Thumb state bit. An odd
					// target such as 0x202FA6D keeps Thumb, and an even target clears it.
					ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t & 1)<<5), 0xFF);
				}
			}

			/// <summary>
			/// Same steps as FUN_0202FA5C with one more call, FUN_0205799C on the object, before R0
			/// is set to the object and returned. Its resume labels therefore cover four calls.
			/// </summary>
			public static void FUN_0202FA88(RecompContext ctx) {
				NoteEntry(0x202FA88); uint lr = ctx.R14 & ~1u;
				if (HasPendingResume) {
					if (TakePendingResume(0x202FA98)) goto L_0x202FA98;
					if (TakePendingResume(0x202FAA0)) goto L_0x202FAA0;
					if (TakePendingResume(0x202FAA6)) goto L_0x202FAA6;
					if (TakePendingResume(0x202FAAC)) goto L_0x202FAAC;
				}
				/* 0202FA88 push {r4, lr} */
				Scheduler.Cycles += FetchCycles(0x202FA80, 8, true);
				NoteBlock(ctx, 0x202FA88); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202FA88);
				{
					uint sp = ctx.R13, a = sp - 8;
					Memory.Write32(a, ctx.R4);
					Memory.Write32(a+0x4, ctx.R14);
					Scheduler.Cycles -= SequentialSaving(a, 2, true);
					ctx.R13 = sp - 8;
				}
				/* 0202FA8A ldr r1, [0x202fab0] */
				Scheduler.Cycles += ReadWordCycles(0x202FAB0);
				ctx.R1 = 0x20fb06c;
				/* 0202FA8C adds r4, r0, #0 */
				{ var (a, b) = (ctx.R0, 0u); ctx.R4 = a + b; ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = ctx.R4 < a; ctx.V = (int)((a ^ ctx.R4) & (b ^ ctx.R4)) < 0; }
				/* 0202FA8E str r1, [r4] */
				Memory.Write32(ctx.R4, ctx.R1);
				/* 0202FA90 ldr r1, [0x202fab4] */
				Scheduler.Cycles += ReadWordCycles(0x202FAB4);
				ctx.R1 = 0x20fb098;
				/* 0202FA92 str r1, [r4, #0x18] */
				Memory.Write32(ctx.R4 + 0x18, ctx.R1);
				/* 0202FA94 bl #0x202fae4 */
				Scheduler.Cycles += JumpCycles(0x202FAE4, true);
				ctx.R14 = 0x202FA98 + 1; PushActiveCall(0x202FA98);
				Funcs.FUN_0202FAE4(ctx);
				PopActiveCall();
				// Every call site repeats this check with its own return address, so an unwind can
				// stop after any one of the calls and later resume there.
				if (IsUnwinding && !TryResumeAt(0x202FA98)) return;
				L_0x202FA98:
				/* 0202FA98 mov r0, r4 */
				/* 0202FA9A adds r0, #0x18 */
				Scheduler.Cycles += FetchCycles(0x202FA80, 4, true);
				{ var (a, b) = (ctx.R4, 0x18u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FA9C bl #0x202fe80 */
				Scheduler.Cycles += JumpCycles(0x202FE80, true);
				ctx.R14 = 0x202FAA0 + 1; PushActiveCall(0x202FAA0);
				Funcs.FUN_0202FE80(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAA0)) return;
				L_0x202FAA0:
				/* 0202FAA0 adds r0, r4, #0 */
				Scheduler.Cycles += FetchCycles(0x202FAA0, 3, true);
				{ var (a, b) = (ctx.R4, 0u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FAA2 bl #0x202b05c */
				Scheduler.Cycles += JumpCycles(0x202B05C, true);
				ctx.R14 = 0x202FAA6 + 1; PushActiveCall(0x202FAA6);
				Funcs.FUN_0202B05C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAA6)) return;
				L_0x202FAA6:
				/* 0202FAA6 adds r0, r4, #0 */
				Scheduler.Cycles += FetchCycles(0x202FAA0, 3, true);
				{ uint a = ctx.R4, b = 0; ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FAA8 bl #0x205799c */
				Scheduler.Cycles += JumpCycles(0x205799C, true);
				// R0 was reloaded from R4 just above, so this extra call also receives the object
				// pointer.
				ctx.R14 = 0x202FAAC + 1; PushActiveCall(0x202FAAC);
				Funcs.FUN_0205799C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAAC)) return;
				L_0x202FAAC:
				/* 0202FAAC adds r0, r4, #0 */
				Scheduler.Cycles += 1 + FetchCycles(0x202FAA0, 2, true);
				{ uint a = ctx.R4, b = 0; ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FAAE pop	{r4, pc} */
				{
					uint sp = ctx.R13, a = sp;
					ctx.R4 = Memory.Read32(a);
					uint t = Memory.Read32(a+0x4);
					Scheduler.Cycles -= SequentialSaving(a, 2, false);
					ctx.R13 = sp + 8;
					Scheduler.Cycles += JumpCycles(t, (t & 1) != 0);
					if ((t & ~1u) != lr) {
						// This range spans 0x202FA8A up to 0x202FAB8, which covers the literal
						// words at 0x202FAB0 and 0x202FAB4.
						if ((t & ~1u) >= 0x202FA8A && (t & ~1u) < 0x202FAB8) {
							throw JumpError("FUN_0202FA88", 0x202FAAE, t);
						}
						uint r = ctx.R14;	/* Tail jump */
						IndirectJump(ctx, t);
						TailJump(ctx, r, lr);
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t & 1)<<5), 0xFF);
				}
			}

			/// <summary>
			/// Same steps and calls as FUN_0202FA5C, with its own return addresses and literal
			/// words.
			/// </summary>
			public static void FUN_0202FAB8(RecompContext ctx) {
				NoteEntry(0x202FAB8); uint lr = ctx.R14 & ~1u;
				if (HasPendingResume) {
					if (TakePendingResume(0x202FAC8)) goto L_0x202FAC8;
					if (TakePendingResume(0x202FAD0)) goto L_0x202FAD0;
					if (TakePendingResume(0x202FAD6)) goto L_0x202FAD6;
				}
				/* 0202FAB8 push {r4, lr} */
				Scheduler.Cycles += FetchCycles(0x202FAA0, 4, true) + FetchCycles(0x202FAC0, 4, true);
				NoteBlock(ctx, 0x202FAB8); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202FAB8);
				{
					uint sp = ctx.R13, a = sp - 8;
					Memory.Write32(a, ctx.R4);
					Memory.Write32(a+0x4, ctx.R14);
					Scheduler.Cycles -= SequentialSaving(a, 2, true);
					ctx.R13 = sp - 8;
				}
				/* 0202FABA ldr r1, [0x202fadc] */
				Scheduler.Cycles += ReadWordCycles(0x202FADC);
				ctx.R1 = 0x20fb06c;
				/* 0202FABC adds r4, r0, #0 */
				{ var (a, b) = (ctx.R0, 0u); ctx.R4 = a + b; ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = ctx.R4 < a; ctx.V = (int)((a ^ ctx.R4) & (b ^ ctx.R4)) < 0; }
				/* 0202FABE str r1, [r4] */
				Memory.Write32(ctx.R4, ctx.R1);
				/* 0202FAC0 ldr r1, [0x202fae0] */
				Scheduler.Cycles += ReadWordCycles(0x202FAE0);
				ctx.R1 = 0x20fb098;
				/* 0202FAC2 str r1, [r4, #0x18] */
				Memory.Write32(ctx.R4 + 0x18, ctx.R1);
				/* 0202FAC4 bl #0x202fae4 */
				Scheduler.Cycles += JumpCycles(0x202FAE4, true);
				ctx.R14 = 0x202FAC8 + 1; PushActiveCall(0x202FAC8);
				Funcs.FUN_0202FAE4(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAC8)) return;
				L_0x202FAC8:
				/* 0202FAC8 mov r0, r4 */
				/* 0202FACA adds r0, #0x18 */
				Scheduler.Cycles += FetchCycles(0x202FAC0, 4, true);
				{ var (a, b) = (ctx.R4, 0x18u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FACC bl #0x202fe80 */
				Scheduler.Cycles += JumpCycles(0x202FE80, true);
				ctx.R14 = 0x202FAD0 + 1; PushActiveCall(0x202FAD0);
				Funcs.FUN_0202FE80(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAD0)) return;
				L_0x202FAD0:
				/* 0202FAD0 adds r0, r4, #0 */
				Scheduler.Cycles += FetchCycles(0x202FAC0, 3, true);
				{ var (a, b) = (ctx.R4, 0u); ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FAD2 bl #0x202b05c */
				Scheduler.Cycles += JumpCycles(0x202B05C, true);
				ctx.R14 = 0x202FAD6 + 1; PushActiveCall(0x202FAD6);
				Funcs.FUN_0202B05C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x202FAD6)) return;
				L_0x202FAD6:
				/* 0202FAD6 adds r0, r4, #0 */
				Scheduler.Cycles += 1 + FetchCycles(0x202FAC0, 2, true);
				{ uint a = ctx.R4, b = 0; ctx.R0 = a + b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < a; ctx.V = (int)((a ^ ctx.R0) & (b ^ ctx.R0)) < 0; }
				/* 0202FAD8 pop	{r4, pc} */
				{
					uint sp = ctx.R13, a = sp;
					ctx.R4 = Memory.Read32(a);
					uint t = Memory.Read32(a+0x4);
					Scheduler.Cycles -= SequentialSaving(a, 2, false);
					ctx.R13 = sp + 8;
					Scheduler.Cycles += JumpCycles(t, (t & 1) != 0);
					if ((t & ~1u) != lr) {
						// This range ends at 0x202FAE4, the start of FUN_0202FAE4, which this
						// routine calls first.
						if ((t & ~1u) >= 0x202FABA && (t & ~1u) < 0x202FAE4) {
							throw JumpError("FUN_0202FAB8", 0x202FAD8, t);
						}
						uint r = ctx.R14;	/* Tail jump */
						IndirectJump(ctx, t);
						TailJump(ctx, r, lr);
					}
					// This line runs both on an ordinary return and after a followed tail jump has
					// come back.
					ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t & 1)<<5), 0xFF);
				}
			}
		}
	}
}
