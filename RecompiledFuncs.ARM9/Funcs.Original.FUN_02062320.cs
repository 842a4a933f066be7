/*
 * Runs one emulated ARM routine: it saves R3–R7 and the link register on the emulated stack and
 * brackets a series of calls between two calls to FUN_0202988C. The second of those receives the
 * first one's result, kept in R7. In between, it conditionally calls helpers on two words loaded
 * from a fixed base, walks a byte array and a table of 15 object pointers, and runs a two-by-two
 * nested loop. Every call is followed by an unwinding check, and the pending-resume dispatch at
 * the top lets a re-entry jump straight to the label after the call it stopped at. Cycle costs go
 * into Scheduler.Cycles as it goes, and events are handled at each loop head.
 */
using LibRecomp;
using NTRModern;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_02062320(RecompContext ctx) {
				Recomp.NoteEntry(33956640u);
				// Caller's return address with bit 0 cleared, captured before R14 is overwritten;
				// the epilogue compares the popped address against it to decide whether this is an
				// ordinary return.
				uint r14_21 = ctx.R14 & 0xFFFFFFFEu;
				// When a resume is pending, each check claims one call-site address and jumps to
				// the label just after that call, skipping the work already done.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(33956654u)) { goto L_02062334; }
					if (Recomp.TakePendingResume(33956670u)) { goto L_0206234e; }
					if (Recomp.TakePendingResume(33956688u)) { goto L_02062368; }
					if (Recomp.TakePendingResume(33956698u)) { goto L_02062372; }
					if (Recomp.TakePendingResume(33956702u)) { goto L_02062376; }
					if (Recomp.TakePendingResume(33956708u)) { goto L_0206237c; }
					if (Recomp.TakePendingResume(33956714u)) { goto L_02062388; }
					if (Recomp.TakePendingResume(33956734u)) { goto L_0206239e; }
					if (Recomp.TakePendingResume(33956748u)) { goto L_020623ac; }
					if (Recomp.TakePendingResume(33956762u)) { goto L_020623ba; }
					if (Recomp.TakePendingResume(33956770u)) { goto L_020623c2; }
					if (Recomp.TakePendingResume(33956784u)) { goto L_020623d0; }
					if (Recomp.TakePendingResume(33956794u)) { goto L_020623da; }
					if (Recomp.TakePendingResume(33956816u)) { goto L_020623f0; }
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956640u, 7, true);
				Recomp.NoteBlock(ctx, 33956640u);
				// Pending scheduler events run before the body once the cycle count reaches
				// NextEvent.
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33956640u);
				}
				// Pushes six registers into the 24 bytes below SP, lowest address first.
				uint r13_4 = ctx.R13;
				uint temp_addr_8 = r13_4 - 24u;
				Memory.Write32(temp_addr_8, ctx.R3);
				Memory.Write32(temp_addr_8 + 4u, ctx.R4);
				Memory.Write32(temp_addr_8 + 8u, ctx.R5);
				Memory.Write32(temp_addr_8 + 12u, ctx.R6);
				Memory.Write32(temp_addr_8 + 16u, ctx.R7);
				Memory.Write32(temp_addr_8 + 20u, ctx.R14);
				// The six back-to-back stores are first charged as seven fetches and then reduced
				// by the sequential-access saving.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_8, 6, true);
				// SP is lowered only after the stores, which used the precomputed address.
				ctx.R13 = r13_4 - 24u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956820u);
				ctx.R0 = 34601491u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956824u);
				ctx.R1 = 5863u;
				ctx.R2 = 0x1;
				uint r0_20 = 0x1;
				(ctx.N, ctx.Z) = ((int)(r0_20) < 0, r0_20 == 0);
				ctx.R4 = r0_20;
				Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, true);
				// The return address is the resume address plus one; bit 0 marks Thumb state, as
				// the final CPSR write shows.
				ctx.R14 = 33956655u;
				Recomp.PushActiveCall(33956654u);
				Funcs.FUN_0202988C(ctx);
				Recomp.PopActiveCall();
				// While unwinding, any call site other than the resume target returns straight
				// away so the unwind propagates.
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956654u) == false) {
					return;
				}
				L_02062334:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956640u, 5, true);
				// The call's R0 result is kept in R7 until the final FUN_0202988C call, which
				// receives it as R2.
				ctx.R7 = (uint)(ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956828u);
				ctx.R0 = 35242104u;
				ctx.R0 = (uint)(Loads.Word((uint)(ctx.R0 + 80)));
				uint r0_22 = ctx.R0;
				ctx.Z = r0_22 == 0;
				// A zero word skips the call; otherwise FUN_020339F4 gets that word in R0 and R1 =
				// 1.
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956670u, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(33956640u, 3, true);
					uint r0_23 = (uint)(ctx.R4);
					uint r1_11 = 0x0;
					// Adding zero copies R4 (1) into R1 and sets the flags as an add would.
					uint temp_229 = (uint)((r0_23 + r1_11));
					(ctx.N, ctx.Z) = (((int)(temp_229)) < 0, temp_229 == 0);
					ctx.C = (temp_229 < r0_23);
					ctx.V = ((int)(((r0_23 ^ temp_229) & (r1_11 ^ temp_229))) < 0);
					uint r0_24 = (uint)(temp_229);
					ctx.R1 = r0_24;
					Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
					ctx.R14 = 33956671u;
					Recomp.PushActiveCall(33956670u);
					Funcs.FUN_020339F4(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956670u) == false) {
						return;
					}
				}
				L_0206234e:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956640u, 1, true) + CPUTiming.FetchCycles(33956672u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956828u);
				ctx.R0 = 35242104u;
				// Loaded into R4, which the code reads again after the next call to form the
				// second argument pair.
				ctx.R4 = (uint)(Loads.Word((uint)(ctx.R0 + 88)));
				uint r0_30 = (uint)(ctx.R4);
				uint r1_14 = 0x0;
				uint temp_230 = (uint)((r0_30 - r1_14));
				(ctx.N, ctx.Z, ctx.C, ctx.V) = (((int)(temp_230)) < 0, temp_230 == 0, r0_30 >= r1_14, ((int)(((r0_30 ^ r1_14) & (r0_30 ^ temp_230))) < 0));
				// A zero pointer skips both calls on it and goes straight to FUN_0206A4E8.
				if (temp_230 == 0) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956698u, true);
					goto L_02062372;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956672u, 5, true);
				// First call gets pointer+32 with R1 = 1.
				ctx.R0 = ctx.R4;
				uint r0_35 = (uint)(ctx.R0);
				uint r1_15 = 0x20;
				uint temp_231 = (uint)((r0_35 + r1_15));
				ctx.C = (temp_231 < r0_35);
				ctx.V = ((int)(((r0_35 ^ temp_231) & (r1_15 ^ temp_231))) < 0);
				uint r0_36 = (uint)(temp_231);
				ctx.R0 = r0_36;
				uint r0_37 = 0x1;
				(ctx.N, ctx.Z) = (((int)(r0_37)) < 0, r0_37 == 0);
				ctx.R1 = r0_37;
				Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
				ctx.R14 = 33956689u;
				Recomp.PushActiveCall(33956688u);
				Funcs.FUN_020339F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956688u) == false) {
					return;
				}
				L_02062368:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956672u, 5, true);
				// Second call gets pointer+16 with R1 = 1.
				ctx.R4 = ctx.R4 + 16u;
				uint r0_44 = (uint)(ctx.R4);
				uint r1_20 = 0x0;
				uint temp_233 = (uint)((r0_44 + r1_20));
				ctx.C = (temp_233 < r0_44);
				ctx.V = ((int)(((r0_44 ^ temp_233) & (r1_20 ^ temp_233))) < 0);
				uint r0_45 = (uint)(temp_233);
				ctx.R0 = r0_45;
				uint r0_46 = 0x1;
				(ctx.N, ctx.Z) = (((int)(r0_46)) < 0, r0_46 == 0);
				ctx.R1 = r0_46;
				Scheduler.Cycles += CPUTiming.JumpCycles(34334384u, true);
				ctx.R14 = 33956699u;
				Recomp.PushActiveCall(33956698u);
				Funcs.FUN_020BE6B0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956698u) == false) {
					return;
				}
				L_02062372:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956672u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(33989864u, true);
				ctx.R14 = 33956703u;
				Recomp.PushActiveCall(33956702u);
				// No arguments are set here; R0 and R1 are whatever the preceding path left.
				Funcs.FUN_0206A4E8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956702u) == false) {
					return;
				}
				L_02062376:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956672u, 1, true) + CPUTiming.FetchCycles(33956704u, 2, true);
				// R0 still holds FUN_0206A4E8's result and is passed on with R1 = 1.
				uint r0_52 = 0x1;
				(ctx.N, ctx.Z) = (((int)(r0_52)) < 0, r0_52 == 0);
				ctx.R1 = r0_52;
				Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
				ctx.R14 = 33956709u;
				Recomp.PushActiveCall(33956708u);
				Funcs.FUN_020339F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956708u) == false) {
					return;
				}
				L_0206237c:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956704u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956832u);
				// R6 is a record table base, R5 a byte array base, and R4 the loop index, starting
				// at 0.
				ctx.R6 = 35244460u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956836u);
				ctx.R5 = 35256308u;
				ctx.R4 = 0x0;
				L_02062388:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956704u, 3, true);
				// Each loop pass starts a block and may yield to pending events.
				Recomp.NoteBlock(ctx, 33956714u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33956714u);
				}
				// The byte is sign-extended, so values 0x80–0xFF read as negative.
				ctx.R0 = (uint)(sbyte)(Memory.Read8(ctx.R5 + ctx.R4));
				uint r0_63 = (uint)(ctx.R0);
				uint r1_28 = 0x0;
				uint temp_234 = (uint)((r0_63 - r1_28));
				(ctx.N, ctx.V) = (((int)(temp_234)) < 0, ((int)(((r0_63 ^ r1_28) & (r0_63 ^ temp_234))) < 0));
				// After comparing with 0, N != V means the byte is negative; negative entries skip
				// the call.
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956734u, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(33956704u, 7, true);
					// Builds R4*320 as ((R4*4)+R4)<<6; for R4 = 2 the argument is R6 + 640 + 0x44
					// = R6 + 708.
					ctx.R0 = ctx.R4 << 2;
					ctx.R0 = ctx.R4 + ctx.R0;
					ctx.R0 = ctx.R0 << 6;
					ctx.R0 = ctx.R6 + ctx.R0;
					uint r0_128 = (uint)(ctx.R0);
					uint r1_36 = 0x44;
					uint temp_237 = (uint)((r0_128 + r1_36));
					(ctx.N, ctx.Z) = (((int)(temp_237)) < 0, temp_237 == 0);
					ctx.C = (temp_237 < r0_128);
					ctx.V = ((int)(((r0_128 ^ temp_237) & (r1_36 ^ temp_237))) < 0);
					uint r0_129 = (uint)(temp_237);
					ctx.R0 = r0_129;
					Scheduler.Cycles += CPUTiming.JumpCycles(33937648u, true);
					ctx.R14 = 33956735u;
					Recomp.PushActiveCall(33956734u);
					Funcs.FUN_0205D8F0(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956734u) == false) {
						return;
					}
				}
				L_0206239e:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956704u, 1, true) + CPUTiming.FetchCycles(33956736u, 4, true);
				ctx.R0 = ctx.R4 + 1u;
				// The shift pair truncates the incremented index to 16 bits.
				ctx.R0 = ctx.R0 << 16;
				ctx.R4 = ctx.R0 >> 16;
				uint r0_79 = (uint)(ctx.R4);
				uint r1_40 = 0x4;
				// Unsigned compare: the loop runs for R4 = 0..3.
				ctx.C = r0_79 >= r1_40;
				if (ctx.C == false) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956714u, true);
					goto L_02062388;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956736u, 2, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956840u);
				// Second loop: R5 is an array of 15 words, indexed by R4.
				ctx.R5 = 35242664u;
				ctx.R4 = 0x0;
				L_020623ac:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956736u, 4, true);
				Recomp.NoteBlock(ctx, 33956748u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33956748u);
				}
				ctx.R0 = ctx.R4 << 2;
				ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
				uint r0_152 = (uint)(ctx.R0);
				uint r1_46 = 0x0;
				uint temp_239 = (uint)((r0_152 - r1_46));
				(ctx.N, ctx.Z, ctx.C, ctx.V) = (((int)(temp_239)) < 0, temp_239 == 0, r0_152 >= r1_46, ((int)(((r0_152 ^ r1_46) & (r0_152 ^ temp_239))) < 0));
				// Null slots are skipped.
				if (temp_239 == 0) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956762u, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(33956736u, 3, true);
					// The object's first word points to a table whose word at +32 is the handler
					// address; R0 still holds the object pointer as the argument.
					ctx.R1 = (uint)(Loads.Word(ctx.R0));
					ctx.R1 = (uint)(Loads.Word(ctx.R1 + 32u));
					uint r1_50 = (uint)(ctx.R1);
					ctx.R14 = 33956763u;
					// Bit 0 of the handler address selects Thumb timing for the jump.
					Scheduler.Cycles += CPUTiming.JumpCycles(r1_50, (r1_50 & 1) != 0);
					ctx.R14 = 33956763u;
					// The emulated address is resolved to a method and invoked; unlike the direct
					// calls, no active-call entry is pushed here.
					Recomp.LookupFunc(r1_50).Invoke(ctx);
					if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956762u) == false) {
						return;
					}
				}
				L_020623ba:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956736u, 3, true);
				ctx.R4 = ctx.R4 + 1u;
				uint r0_169 = (uint)(ctx.R4);
				uint r1_53 = 0xf;
				uint temp_253 = (uint)((r0_169 - r1_53));
				(ctx.N, ctx.V) = (((int)(temp_253)) < 0, ((int)(((r0_169 ^ r1_53) & (r0_169 ^ temp_253))) < 0));
				// Signed compare: loops while R4 < 15.
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956748u, true);
					goto L_020623ac;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956768u, 1, true);
				ctx.R4 = 0x0;
				L_020623c2:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956768u, 7, true);
				Recomp.NoteBlock(ctx, 33956770u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33956770u);
				}
				// Outer index times 264 (0x42 << 2) selects a row in the table at the loaded base.
				ctx.R0 = 0x42;
				ctx.R0 = ctx.R0 << 2;
				ctx.R1 = ctx.R4;
				uint temp_242 = (uint)(ctx.R0 * ctx.R1);
				ctx.R1 = temp_242;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956844u);
				ctx.R0 = 35243932u;
				ctx.R5 = 0x0;
				ctx.R6 = (uint)((ctx.R0 + ctx.R1));
				L_020623d0:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956768u, 5, true);
				Recomp.NoteBlock(ctx, 33956784u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33956784u);
				}
				// Inner index times 0x84 (132) selects an entry in the row; for R4 = 1 and R5 = 1
				// the argument is base + 264 + 132 = base + 396.
				ctx.R0 = 0x84;
				uint temp_243 = (uint)(ctx.R5 * ctx.R0);
				ctx.R0 = temp_243;
				uint r0_187 = (uint)(ctx.R6);
				uint r1_58 = (uint)(ctx.R0);
				uint temp_244 = (uint)((r0_187 + r1_58));
				(ctx.N, ctx.Z) = (((int)(temp_244)) < 0, temp_244 == 0);
				ctx.C = (temp_244 < r0_187);
				ctx.V = ((int)(((r0_187 ^ temp_244) & (r1_58 ^ temp_244))) < 0);
				uint r0_188 = (uint)(temp_244);
				ctx.R0 = r0_188;
				Scheduler.Cycles += CPUTiming.JumpCycles(33737060u, true);
				ctx.R14 = 33956795u;
				Recomp.PushActiveCall(33956794u);
				Funcs.FUN_0202C964(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956794u) == false) {
					return;
				}
				L_020623da:
				Scheduler.Cycles += CPUTiming.FetchCycles(33956768u, 3, true);
				ctx.R5 = ctx.R5 + 1u;
				uint r0_194 = (uint)(ctx.R5);
				uint r1_61 = 0x2;
				uint temp_254 = (uint)((r0_194 - r1_61));
				(ctx.N, ctx.V) = (((int)(temp_254)) < 0, ((int)(((r0_194 ^ r1_61) & (r0_194 ^ temp_254))) < 0));
				// The inner loop runs twice per outer pass, and the outer loop also runs twice,
				// giving four FUN_0202C964 calls.
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956784u, true);
					goto L_020623d0;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956800u, 3, true);
				ctx.R4 = ctx.R4 + 1u;
				uint r0_198 = (uint)(ctx.R4);
				uint r1_66 = 0x2;
				uint temp_255 = (uint)((r0_198 - r1_66));
				(ctx.N, ctx.V) = (((int)(temp_255)) < 0, ((int)(((r0_198 ^ r1_66) & (r0_198 ^ temp_255))) < 0));
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33956770u, true);
					goto L_020623c2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33956800u, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956820u);
				ctx.R0 = 34601491u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33956848u);
				// Same R0 as the first FUN_0202988C call but a different R1, with R2 = the saved
				// result from R7.
				ctx.R1 = 5883u;
				uint r0_198_2 = (uint)(ctx.R7);
				uint r1_69 = 0x0;
				uint temp_245 = (uint)((r0_198_2 + r1_69));
				(ctx.N, ctx.Z) = (((int)(temp_245)) < 0, temp_245 == 0);
				ctx.C = (temp_245 < r0_198_2);
				ctx.V = ((int)(((r0_198_2 ^ temp_245) & (r1_69 ^ temp_245))) < 0);
				ctx.R2 = temp_245;
				Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, true);
				ctx.R14 = 33956817u;
				Recomp.PushActiveCall(33956816u);
				Funcs.FUN_0202988C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && Recomp.TryResumeAt(33956816u) == false) {
					return;
				}
				L_020623f0:
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956800u, 1, true);
				uint r13_37 = ctx.R13;
				uint temp_addr_115 = r13_37;
				// Restores R3–R7 from the frame; the saved R14 is read into a temporary, because
				// it is the return target, not a register value.
				ctx.R3 = Memory.Read32(temp_addr_115);
				ctx.R4 = Memory.Read32(temp_addr_115 + 4u);
				ctx.R5 = Memory.Read32(temp_addr_115 + 8u);
				ctx.R6 = Memory.Read32(temp_addr_115 + 12u);
				ctx.R7 = Memory.Read32(temp_addr_115 + 16u);
				uint temp_246 = Memory.Read32(temp_addr_115 + 20u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_115, 6, false);
				ctx.R13 = r13_37 + 24u;
				Scheduler.Cycles += CPUTiming.JumpCycles(temp_246, (temp_246 & 1) != 0);
				// Only a popped address that differs from the entry-time return address needs
				// dispatch; a match falls through to the CPSR write and an ordinary return.
				if ((temp_246 & ~0x00000001u) != r14_21) {
					// A return address that lands on one of this routine's labels continues
					// execution there.
					switch (temp_246 & ~0x00000001u) {
						case 33956670: goto L_0206234e;
						case 33956698: goto L_02062372;
						case 33956714: goto L_02062388;
						case 33956734: goto L_0206239e;
						case 33956748: goto L_020623ac;
						case 33956762: goto L_020623ba;
						case 33956770: goto L_020623c2;
						case 33956784: goto L_020623d0;
					}
					// Any other address from entry+2 up to 210 bytes further lies inside this
					// routine without a label and raises a jump error.
					if ((temp_246 & ~0x00000001u) - 33956642u < 210u) {
						throw Recomp.JumpError("FUN_02062320", 33956816u, temp_246);
					}
					// Addresses outside the routine jump indirectly; TailJump then gets the R14
					// read before that jump and the entry-time return address.
					uint temp_252 = ctx.R14;
					Recomp.IndirectJump(ctx, temp_246);
					Recomp.TailJump(ctx, temp_252, r14_21);
				}
				// Clears CPSR bit 5 and sets it from bit 0 of the return address, so the Thumb
				// state follows the return address.
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_246 & 1u) << 5), 255);
			}
		}
	}
}
