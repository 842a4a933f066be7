/*
 * Runs a routine over an emulated register context. It first saves R4 and the return address on
 * the emulated stack and keeps the incoming R0 in R4. It then calls up to nine other routines in a
 * fixed order, setting R0 back to that saved value before each one. The first call's result is
 * ignored. After each later call, a nonzero R0 stops the chain and the routine returns 1; eight
 * zero results in a row make it return 0. Every call is wrapped in active-call bookkeeping, so an
 * unwind either resumes at the label after that call or leaves the method early.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Takes its input in R0, returns 0 or 1 in R0, and restores R4 and R13 from the stack
		/// frame before leaving by either exit.
		/// </summary>
		public static void FUN_02065B0C(LibRecomp.RecompContext ctx) {
			LibRecomp.ARM9.Recomp.NoteEntry(33970956u);  // FUN_02065B0C
			// Holds the return address with bit 0 cleared. Both exits compare the popped address
			// against it to choose between a plain return and a jump elsewhere.
			uint r14_entry = ctx.R14 & ~1u;
			// When a resume point is pending, each call-site address is tried in turn. Control
			// jumps straight to the label after the matching call, skipping the prologue so the
			// stack frame is not pushed a second time.
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33970964u)) { goto block_1; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33970970u)) { goto block_2; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33970980u)) { goto block_3; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33970990u)) { goto block_4; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971000u)) { goto block_5; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971010u)) { goto block_6; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971020u)) { goto block_7; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971030u)) { goto block_8; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971040u)) { goto block_10; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971044u)) { goto block_12; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33971048u)) { goto block_14; }
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33970944u, 4, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33970956u);
			// Scheduler events that are due run here, before any of the routine's own work, once
			// the cycle count has reached the next event time.
			if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33970956u); }
			// FUN_02065B0C
			uint r13_289 = ctx.R13;
			// Reserves 8 bytes, with R4 in the lower word and R14 above it. Both exits read this
			// layout back with Read32 at R13 and R13 + 4.
			uint r13_292 = r13_289 - 8;
			Memory.Write32(r13_292, ctx.R4);
			Memory.Write32(r13_292 + 4, ctx.R14);
			// The two stores count as one sequential burst, so the saving is taken off the cycle
			// count.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_292, 2, true);
			ctx.R13 = r13_289 - 8;
			uint r0_56 = ctx.R0;
			uint r0_293 = 0u;
			// Adding zero copies R0 while setting flags. C and V always come out false here; for
			// example, R0 = 2147483648 gives N true because its int cast is negative, and Z false.
			uint r0_57 = r0_56 + r0_293;
			ctx.N = (int)r0_57 < 0;
			ctx.Z = r0_57 == 0;
			ctx.C = r0_57 < r0_56;
			ctx.V = (int)((r0_56 ^ r0_57) & (r0_293 ^ r0_57)) < 0;
			ctx.R4 = r0_57;
			Scheduler.Cycles += CPUTiming.JumpCycles(33937324u, true);
			// The return address is the call-site address 33970964 plus one. That bit 0 is what
			// the exit later copies into the CPSR T bit. Every call below follows the same
			// pattern.
			ctx.R14 = 33970965u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33970964u);
			Funcs.FUN_0205D7AC(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// If an unwind is in progress and this call site is not its target, the method leaves
			// at once without popping its frame. Otherwise execution goes on at the next label,
			// the same place a pending resume enters.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33970964u)) { return; }
			block_1:;
			// The first call's result is never tested, because R0 is reloaded from R4 right after
			// it.
			Scheduler.Cycles += CPUTiming.FetchCycles(33970944u, 3, true);
			uint r0_61 = ctx.R4;
			uint r1_62 = 0u;
			uint r0_63 = r0_61 + r1_62;
			ctx.N = (int)r0_63 < 0;
			ctx.Z = r0_63 == 0;
			ctx.C = r0_63 < r0_61;
			ctx.V = (int)((r0_61 ^ r0_63) & (r1_62 ^ r0_63)) < 0;
			ctx.R0 = r0_63;
			Scheduler.Cycles += CPUTiming.JumpCycles(33966804u, true);
			ctx.R14 = 33970971u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33970970u);
			Funcs.FUN_02064AD4(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33970970u)) { return; }
			block_2:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33970944u, 2, true);
			uint r0_67 = ctx.R0;
			uint r0_295 = 0u;
			// Compares R0 with zero: C always ends up true and V false, and N is left as it was. A
			// result of 5, for example, leaves Z false and sends control to the exit that returns
			// 1.
			uint r0_68 = r0_67 - r0_295;
			ctx.Z = r0_68 == 0;
			ctx.C = r0_67 >= r0_295;
			ctx.V = (int)((r0_67 ^ r0_295) & (r0_67 ^ r0_68)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33970944u, 1, true) + CPUTiming.FetchCycles(33970976u, 2, true);
			uint r0_71 = ctx.R4;
			uint r1_72 = 0u;
			uint r0_73 = r0_71 + r1_72;
			ctx.N = (int)r0_73 < 0;
			ctx.Z = r0_73 == 0;
			ctx.C = r0_73 < r0_71;
			ctx.V = (int)((r0_71 ^ r0_73) & (r1_72 ^ r0_73)) < 0;
			ctx.R0 = r0_73;
			Scheduler.Cycles += CPUTiming.JumpCycles(33967560u, true);
			ctx.R14 = 33970981u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33970980u);
			Funcs.FUN_02064DC8(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33970980u)) { return; }
			block_3:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 2, true);
			uint r0_77 = ctx.R0;
			uint r0_296 = 0u;
			uint r0_78 = r0_77 - r0_296;
			ctx.Z = r0_78 == 0;
			ctx.C = r0_77 >= r0_296;
			ctx.V = (int)((r0_77 ^ r0_296) & (r0_77 ^ r0_78)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 3, true);
			uint r0_85 = ctx.R4;
			uint r1_86 = 0u;
			uint r0_87 = r0_85 + r1_86;
			ctx.N = (int)r0_87 < 0;
			ctx.Z = r0_87 == 0;
			ctx.C = r0_87 < r0_85;
			ctx.V = (int)((r0_85 ^ r0_87) & (r1_86 ^ r0_87)) < 0;
			ctx.R0 = r0_87;
			Scheduler.Cycles += CPUTiming.JumpCycles(33968436u, true);
			ctx.R14 = 33970991u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33970990u);
			// The calls in this chain all receive the same argument, the value saved in R4,
			// whatever the previous call left in R0.
			Funcs.FUN_02065134(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33970990u)) { return; }
			block_4:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 2, true);
			uint r0_91 = ctx.R0;
			uint r0_297 = 0u;
			uint r0_92 = r0_91 - r0_297;
			ctx.Z = r0_92 == 0;
			ctx.C = r0_91 >= r0_297;
			ctx.V = (int)((r0_91 ^ r0_297) & (r0_91 ^ r0_92)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 3, true);
			uint r0_99 = ctx.R4;
			uint r1_100 = 0u;
			uint r0_101 = r0_99 + r1_100;
			ctx.N = (int)r0_101 < 0;
			ctx.Z = r0_101 == 0;
			ctx.C = r0_101 < r0_99;
			ctx.V = (int)((r0_99 ^ r0_101) & (r1_100 ^ r0_101)) < 0;
			ctx.R0 = r0_101;
			Scheduler.Cycles += CPUTiming.JumpCycles(33969832u, true);
			ctx.R14 = 33971001u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33971000u);
			Funcs.FUN_020656A8(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33971000u)) { return; }
			block_5:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 2, true);
			uint r0_105 = ctx.R0;
			uint r0_298 = 0u;
			uint r0_106 = r0_105 - r0_298;
			ctx.Z = r0_106 == 0;
			ctx.C = r0_105 >= r0_298;
			ctx.V = (int)((r0_105 ^ r0_298) & (r0_105 ^ r0_106)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33970976u, 2, true) + CPUTiming.FetchCycles(33971008u, 1, true);
			uint r0_109 = ctx.R4;
			uint r1_110 = 0u;
			uint r0_111 = r0_109 + r1_110;
			ctx.N = (int)r0_111 < 0;
			ctx.Z = r0_111 == 0;
			ctx.C = r0_111 < r0_109;
			ctx.V = (int)((r0_109 ^ r0_111) & (r1_110 ^ r0_111)) < 0;
			ctx.R0 = r0_111;
			Scheduler.Cycles += CPUTiming.JumpCycles(33970548u, true);
			ctx.R14 = 33971011u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33971010u);
			Funcs.FUN_02065974(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33971010u)) { return; }
			block_6:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 2, true);
			uint r0_115 = ctx.R0;
			uint r0_299 = 0u;
			uint r0_116 = r0_115 - r0_299;
			ctx.Z = r0_116 == 0;
			ctx.C = r0_115 >= r0_299;
			ctx.V = (int)((r0_115 ^ r0_299) & (r0_115 ^ r0_116)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 3, true);
			uint r0_123 = ctx.R4;
			uint r1_124 = 0u;
			uint r0_125 = r0_123 + r1_124;
			ctx.N = (int)r0_125 < 0;
			ctx.Z = r0_125 == 0;
			ctx.C = r0_125 < r0_123;
			ctx.V = (int)((r0_123 ^ r0_125) & (r1_124 ^ r0_125)) < 0;
			ctx.R0 = r0_125;
			Scheduler.Cycles += CPUTiming.JumpCycles(33970032u, true);
			ctx.R14 = 33971021u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33971020u);
			Funcs.FUN_02065770(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33971020u)) { return; }
			block_7:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 2, true);
			uint r0_129 = ctx.R0;
			uint r0_300 = 0u;
			uint r0_130 = r0_129 - r0_300;
			ctx.Z = r0_130 == 0;
			ctx.C = r0_129 >= r0_300;
			ctx.V = (int)((r0_129 ^ r0_300) & (r0_129 ^ r0_130)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 3, true);
			uint r0_137 = ctx.R4;
			uint r1_138 = 0u;
			uint r0_139 = r0_137 + r1_138;
			ctx.N = (int)r0_139 < 0;
			ctx.Z = r0_139 == 0;
			ctx.C = r0_139 < r0_137;
			ctx.V = (int)((r0_137 ^ r0_139) & (r1_138 ^ r0_139)) < 0;
			ctx.R0 = r0_139;
			Scheduler.Cycles += CPUTiming.JumpCycles(33970624u, true);
			ctx.R14 = 33971031u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33971030u);
			Funcs.FUN_020659C0(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33971030u)) { return; }
			block_8:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 2, true);
			uint r0_143 = ctx.R0;
			uint r0_301 = 0u;
			uint r0_144 = r0_143 - r0_301;
			ctx.Z = r0_144 == 0;
			ctx.C = r0_143 >= r0_301;
			ctx.V = (int)((r0_143 ^ r0_301) & (r0_143 ^ r0_144)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971044u, true);
				goto block_12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33971008u, 3, true);
			uint r0_151 = ctx.R4;
			uint r1_152 = 0u;
			uint r0_153 = r0_151 + r1_152;
			ctx.N = (int)r0_153 < 0;
			ctx.Z = r0_153 == 0;
			ctx.C = r0_153 < r0_151;
			ctx.V = (int)((r0_151 ^ r0_153) & (r1_152 ^ r0_153)) < 0;
			ctx.R0 = r0_153;
			Scheduler.Cycles += CPUTiming.JumpCycles(33970456u, true);
			ctx.R14 = 33971041u;
			LibRecomp.ARM9.Recomp.PushActiveCall(33971040u);
			Funcs.FUN_02065918(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33971040u)) { return; }
			block_10:;
			Scheduler.Cycles += CPUTiming.FetchCycles(33971040u, 2, true);
			uint r0_155 = ctx.R0;
			uint r0_302 = 0u;
			uint r0_156 = r0_155 - r0_302;
			ctx.Z = r0_156 == 0;
			ctx.C = r0_155 >= r0_302;
			ctx.V = (int)((r0_155 ^ r0_302) & (r0_155 ^ r0_156)) < 0;
			// This last test is inverted. Zero branches to the exit that returns 0, while a
			// nonzero result falls through into block_12 and returns 1.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33971048u, true);
				goto block_14;
			}
			block_12:;
			// This is the shared exit for any nonzero result. R0 becomes 1, then R4 and the return
			// address are popped from the frame the prologue saved.
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33971040u, 2, true);
			uint r0_165 = 1u;
			ctx.N = (int)r0_165 < 0;
			ctx.Z = r0_165 == 0;
			ctx.R0 = r0_165;
			uint r13_167 = ctx.R13;
			uint r0_169 = r13_167;
			ctx.R4 = Memory.Read32(r0_169);
			uint r14_168 = Memory.Read32(r0_169 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_169, 2, false);
			ctx.R13 = r13_167 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_168, (r14_168 & 1) != 0);
			// When the popped address differs from the entry return address, the two addresses
			// that match this method's own labels are re-entered directly.
			if ((r14_168 & ~1u) != r14_entry) {
				switch (r14_168 & ~1u) {
					case 33971044u: goto block_12;
					case 33971048u: goto block_14;
				}
				// This is an unsigned range check: any address from 33970958 to 33971051 that is
				// not a known label throws. Lower addresses wrap around and pass; for example,
				// 33970950 - 33970958 = 4294967288, which is not under 94.
				if ((r14_168 & ~1u) - 33970958u < 94u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02065B0C", 33971046u, r14_168); }
				// ctx.R14 is read before IndirectJump, which receives the context. TailJump
				// therefore gets the value as it stood here, together with the entry address.
				uint ret_target_165 = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_168);
				LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_165, r14_entry);
			}
			// Sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps every other
			// bit as it was.
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_168 & 1u) << 5), 0xFF);
			return;
			block_14:;
			uint r14_175;
			do {
				// This is the shared exit for the all-zero case: R0 becomes 0 and the frame is
				// popped. A popped 33971048 pops another frame and goes round again, a popped
				// 33971044 switches to the exit that returns 1, and any other address leaves the
				// loop.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33971040u, 2, true);
				uint r0_172 = 0u;
				ctx.N = (int)r0_172 < 0;
				ctx.Z = r0_172 == 0;
				ctx.R0 = r0_172;
				uint r13_174 = ctx.R13;
				uint r0_176 = r13_174;
				ctx.R4 = Memory.Read32(r0_176);
				r14_175 = Memory.Read32(r0_176 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_176, 2, false);
				ctx.R13 = r13_174 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_175, (r14_175 & 1) != 0);
				// The same plain-return test as in the other exit, with the T bit again taken from
				// bit 0 of the popped address.
				if ((r14_175 & ~1u) == r14_entry) {
					ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_175 & 1u) << 5), 0xFF);
					return;
				} else if ((r14_175 & ~1u) == 33971044u) {
					goto block_12;
				} else if ((r14_175 & ~1u) == 33971048u)  {
					// Repeats to itself
					continue;
				} else {
					break;
				}
			} while(true);
			// This is the same range check as in the return-1 exit, but it reports this exit's own
			// location in the error.
			if ((r14_175 & ~1u) - 33970958u < 94u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02065B0C", 33971050u, r14_175); }
			uint ret_target_172 = ctx.R14;
			LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_175);
			LibRecomp.ARM9.Recomp.TailJump(ctx, ret_target_172, r14_entry);
		}
	}
}
