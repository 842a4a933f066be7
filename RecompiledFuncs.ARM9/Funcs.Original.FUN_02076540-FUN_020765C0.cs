/*
 * Runs four Thumb routines against emulated state: registers and flags live in RecompContext,
 * memory goes through Memory and Loads, and each step adds its cost to Scheduler.Cycles, servicing
 * events once NextEvent is reached. FUN_02076540 sets R1 = 0 and R2 = 0x14 and jumps to the fixed
 * address 0x01FF98E8. The other three share one shape: they reserve a stack work area, call
 * FUN_0202E01C, FUN_0202E128, FUN_0202E19C and FUN_0202E040 in that order with R0 pointing at that
 * area, then restore the saved registers and return. Any of those call sites can be re-entered
 * through a pending resume after unwinding, which jumps straight to the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Forwards to the routine at 0x01FF98E8 with R1 = 0 and R2 = 0x14, leaving R0 as the
        /// caller passed it.
        /// </summary>
        public static void FUN_02076540(RecompContext ctx) {
            Recomp.NoteEntry(0x02076540);
            // r_info keeps the caller's return address without the Thumb bit; when the jump target
            // equals it, no dispatch is needed and a plain C# return ends the call.
            uint r_info = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076540, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x02076540);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076540);
            // Charges the literal-pool word read that supplies the constant placed in R3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076548);
            ctx.R3 = 0x01FF98E8;
            ctx.R1 = 0x00000000;
            // Like a flag-setting move, only N and Z change; with 0x14 both come out false, while
            // C and V keep their earlier values.
            uint imm = 0x00000014;
            ctx.N = (int)imm < 0;
            ctx.Z = imm == 0u;
            ctx.R2 = imm;
            var r_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r_target, thumb: ((r_target & 1u) != 0));
            // When the target is not the caller's return address, a target inside this routine's
            // own body raises a jump error; any other address is dispatched through IndirectJump,
            // followed by TailJump with the link address read beforehand and r_info.
            if ((r_target & ~1u) != r_info) { if ((r_target & ~1u) >= 0x02076542 && (r_target & ~1u) < 0x0207654C) throw Recomp.JumpError("FUN_02076540", 0x02076546, r_target); var link_target = ctx.R14; Recomp.IndirectJump(ctx, r_target); Recomp.TailJump(ctx, link_target, r_info); }
            // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of R14, so an odd return
            // address leaves the CPU in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            // ret
        }
        /// <summary>
        /// Builds a 160-byte work area at SP+4 and a 4-byte area at SP, runs the four-call sequence
        /// with R0 = SP+4, and returns in R0 the 32-bit value assembled from the two halfwords at
        /// SP. The entry R0 is the only input, and it reaches FUN_0202E128 multiplied by 4.
        /// </summary>
        public static void FUN_0207654C(RecompContext ctx) {
            Recomp.NoteEntry(0x0207654C);
            uint r_info = ctx.R14 & ~1u;
            // A resume skips the prologue entirely, so the stack frame and R4/R5 must still hold
            // what was set up before the original call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207655E)) goto L0;
                if (Recomp.TakePendingResume(0x02076566)) goto L1;
                if (Recomp.TakePendingResume(0x02076570)) goto L2;
                if (Recomp.TakePendingResume(0x02076576)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076540, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x0207654C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207654C);
            // push {r4,r5,r14}
            var sp_old = ctx.R13;
            // The frame is 12 bytes of saved registers plus 164 reserved, 176 bytes in all; R4, R5
            // and the return address are stored lowest first, as push does.
            var sp_new = sp_old - 12;
            Memory.Write32(sp_new, ctx.R4);
            Memory.Write32(sp_new + 4, ctx.R5);
            Memory.Write32(sp_new + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 3, true);
            ctx.R13 = (sp_old - 12);
            ctx.R13 = (ctx.R13 - 164);
            // R4 and R5 were saved above, so they can carry the work-area address and the argument
            // across the calls; every call site reloads R0 from R4.
            ctx.R4 = ctx.R13 + 0x4;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076584);
            ctx.R1 = 0x02105E18;
            // Adding zero copies R4 into R0, and the flag rules give C = false and V = false
            // because the sum never wraps. Example: R4 = 0x027E3F00 gives sum0 = 0x027E3F00, which
            // is not less than R4, so C is false.
            var sum0 = ctx.R4 + 0u;
            ctx.C = sum0 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sum0) & (0u ^ sum0)) < 0;
            ctx.R0 = sum0;
            uint imm0 = 0x00000000;
            ctx.N = (int)imm0 < 0;
            ctx.Z = imm0 == 0u;
            ctx.R2 = imm0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, thumb: true);
            // R14 gets the call-site address plus 1 to mark Thumb, while PushActiveCall and the
            // resume checks use the even address 0x0207655E.
            ctx.R14 = 0x0207655F;
            Recomp.PushActiveCall(0x0207655E); FUN_0202E01C(ctx); Recomp.PopActiveCall();
            // If an unwind is in progress when the callee returns, this routine returns at once,
            // unless the unwind stops at this call site; in that case execution carries on at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207655E)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076540, 1, thumb: true) + CPUTiming.FetchCycles(0x02076560, 3, thumb: true);
            var sum1 = ctx.R4 + 0u;
            ctx.V = (int)((ctx.R4 ^ sum1) & (0u ^ sum1)) < 0;
            ctx.R0 = sum1;
            // For lsl #2, C is the last bit shifted out, which is bit 30 of R5. Example: R5 =
            // 0x40000001 gives R1 = 0x00000004, C = true, N = false, Z = false.
            var shifted1 = ctx.R5 << 2;
            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0u;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R1 = shifted1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, thumb: true);
            ctx.R14 = 0x02076567;
            Recomp.PushActiveCall(0x02076566); FUN_0202E128(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076566)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076560, 5, thumb: true);
            var sum2 = ctx.R4 + 0u;
            ctx.C = sum2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sum2) & (0u ^ sum2)) < 0;
            ctx.R0 = sum2;
            // R1 = SP points at the 4-byte area just below the work area, and R2 = 4 matches its
            // size.
            ctx.R1 = ctx.R13;
            uint imm2 = 0x00000004;
            ctx.N = (int)imm2 < 0;
            ctx.Z = imm2 == 0u;
            ctx.R2 = imm2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, thumb: true);
            ctx.R14 = 0x02076571;
            Recomp.PushActiveCall(0x02076570); FUN_0202E19C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076570)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076560, 3, thumb: true);
            var sum3 = ctx.R4 + 0u;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0u;
            ctx.C = sum3 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sum3) & (0u ^ sum3)) < 0;
            ctx.R0 = sum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, thumb: true);
            ctx.R14 = 0x02076577;
            Recomp.PushActiveCall(0x02076576); FUN_0202E040(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076576)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02076560, 5, thumb: true) + CPUTiming.FetchCycles(0x02076580, 2, thumb: true);
            // R0 is set to SP before both loads, so the second load still reads from SP after R1
            // has been taken from SP+2.
            ctx.R0 = ctx.R13; ctx.R1 = Loads.Halfword(ctx.R0 + 2); ctx.R0 = Loads.Halfword(ctx.R0);
            // Joins the halfwords, putting the one from SP+2 in the high half. Example: 0x1234 at
            // SP and 0xABCD at SP+2 give R0 = 0xABCD1234. C takes bit 16 of a zero-extended
            // halfword, so it is always false here.
            var high = ctx.R1 << 16;
            ctx.C = (ctx.R1 & 0x00010000u) != 0u;
            ctx.R1 = high;
            var combined = ctx.R0 | ctx.R1;
            ctx.N = (int)combined < 0;
            ctx.Z = combined == 0u;
            ctx.R0 = combined;
            // Releasing the 164 bytes first leaves SP pointing at the saved R4, R5 and return
            // address, in the order they were pushed.
            ctx.R13 = ctx.R13 + 164;
            var sp_tmp = ctx.R13;
            ctx.R4 = Memory.Read32(sp_tmp);
            ctx.R5 = Memory.Read32(sp_tmp + 4);
            // The popped return address goes to a local rather than R14, so R14 is still available
            // as the link target if a dispatch is needed.
            var r14_tmp = Memory.Read32(sp_tmp + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_tmp, 3, false);
            ctx.R13 = sp_tmp + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp, thumb: ((r14_tmp & 1u) != 0));
            // Applies the same return check as FUN_02076540 to the popped address; 0x0207654E up
            // to 0x02076588 is this routine's body and counts as an illegal target.
            if ((r14_tmp & ~1u) != r_info) { if ((r14_tmp & ~1u) >= 0x0207654E && (r14_tmp & ~1u) < 0x02076588) throw Recomp.JumpError("FUN_0207654C", 0x02076582, r14_tmp); var link_target = ctx.R14; Recomp.IndirectJump(ctx, r14_tmp); Recomp.TailJump(ctx, link_target, r_info); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_tmp & 1u) << 5), 0xFF);
            // ret
        }
        /// <summary>
        /// Takes R0, R1 and R2 and uses the 160 bytes at SP as the work area: R0 times 4 goes to
        /// FUN_0202E128, and R1 with R2 times 4 goes to FUN_0202E19C. The value returned in R0 is
        /// whatever FUN_0202E040 left there, since nothing after that call writes R0.
        /// </summary>
        public static void FUN_02076588(RecompContext ctx) {
            Recomp.NoteEntry(0x02076588);
            uint r_info = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207659E)) goto L0;
                if (Recomp.TakePendingResume(0x020765A6)) goto L1;
                if (Recomp.TakePendingResume(0x020765B0)) goto L2;
                if (Recomp.TakePendingResume(0x020765B6)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076580, 11, thumb: true);
            Recomp.NoteBlock(ctx, 0x02076588);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076588);
            // push {r3,r4,r5,r6,r7,r14}
            var sp_old = ctx.R13;
            // The frame is 24 bytes of saved registers plus 160 reserved, 184 bytes in all; R3 is
            // saved and restored along with the rest, so the caller gets its R3 back.
            var sp_new = sp_old - 24;
            Memory.Write32(sp_new, ctx.R3);
            Memory.Write32(sp_new + 4, ctx.R4);
            Memory.Write32(sp_new + 8, ctx.R5);
            Memory.Write32(sp_new + 12, ctx.R6);
            Memory.Write32(sp_new + 16, ctx.R7);
            Memory.Write32(sp_new + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 6, true);
            ctx.R13 = (sp_old - 24);
            ctx.R13 = (ctx.R13 - 160);
            // The arguments move into saved registers so they survive the calls: R5 = first, R6 =
            // second, R4 = third, and R7 = work-area address.
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            ctx.R7 = ctx.R13;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020765BC);
            ctx.R1 = 0x02105E3C;
            var sum0 = ctx.R7 + 0u;
            ctx.C = sum0 < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ sum0) & (0u ^ sum0)) < 0;
            ctx.R0 = sum0;
            uint imm0 = 0x00000000;
            ctx.N = (int)imm0 < 0;
            ctx.Z = imm0 == 0u;
            ctx.R2 = imm0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, thumb: true);
            ctx.R14 = 0x0207659F;
            Recomp.PushActiveCall(0x0207659E); FUN_0202E01C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207659E)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076580, 1, thumb: true) + CPUTiming.FetchCycles(0x020765A0, 3, thumb: true);
            var sum1 = ctx.R7 + 0u;
            ctx.V = (int)((ctx.R7 ^ sum1) & (0u ^ sum1)) < 0;
            ctx.R0 = sum1;
            // Example: R5 = 3 gives R1 = 12, and C = false because bit 30 of R5 is clear.
            var shifted1 = ctx.R5 << 2;
            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0u;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R1 = shifted1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, thumb: true);
            ctx.R14 = 0x020765A7;
            Recomp.PushActiveCall(0x020765A6); FUN_0202E128(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765A6)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765A0, 5, thumb: true);
            ctx.R0 = ctx.R7;
            // Copies the second argument into R1 by adding zero, which can only leave V false; C
            // keeps its earlier value until the shift below sets it.
            var sum2 = ctx.R6 + 0u;
            ctx.V = (int)((ctx.R6 ^ sum2) & (0u ^ sum2)) < 0;
            ctx.R1 = sum2;
            // Bits shifted past bit 31 are lost, and bit 30 of R4 is reported in C. Example: R4 =
            // 5 gives R2 = 20.
            var shifted2 = ctx.R4 << 2;
            ctx.N = (int)shifted2 < 0;
            ctx.Z = shifted2 == 0u;
            ctx.C = (ctx.R4 & 0x40000000u) != 0u;
            ctx.R2 = shifted2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, thumb: true);
            ctx.R14 = 0x020765B1;
            Recomp.PushActiveCall(0x020765B0); FUN_0202E19C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765B0)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765A0, 3, thumb: true);
            var sum3 = ctx.R7 + 0u;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0u;
            ctx.C = sum3 < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ sum3) & (0u ^ sum3)) < 0;
            ctx.R0 = sum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, thumb: true);
            ctx.R14 = 0x020765B7;
            Recomp.PushActiveCall(0x020765B6); FUN_0202E040(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765B6)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020765A0, 2, thumb: true);
            // Releases the 160 bytes, then pops six words in the same order they were pushed.
            ctx.R13 = ctx.R13 + 160;
            var sp_tmp = ctx.R13;
            ctx.R3 = Memory.Read32(sp_tmp);
            ctx.R4 = Memory.Read32(sp_tmp + 4);
            ctx.R5 = Memory.Read32(sp_tmp + 8);
            ctx.R6 = Memory.Read32(sp_tmp + 12);
            ctx.R7 = Memory.Read32(sp_tmp + 16);
            var r14_tmp = Memory.Read32(sp_tmp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_tmp, 6, false);
            ctx.R13 = sp_tmp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp, thumb: ((r14_tmp & 1u) != 0));
            // The body range 0x0207658A up to 0x020765C0 counts as an illegal return target.
            if ((r14_tmp & ~1u) != r_info) { if ((r14_tmp & ~1u) >= 0x0207658A && (r14_tmp & ~1u) < 0x020765C0) throw Recomp.JumpError("FUN_02076588", 0x020765B8, r14_tmp); var link_target = ctx.R14; Recomp.IndirectJump(ctx, r14_tmp); Recomp.TailJump(ctx, link_target, r_info); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_tmp & 1u) << 5), 0xFF);
            // ret
        }
        /// <summary>
        /// Has the same shape as FUN_02076588, but scales by 0x26 (38) instead of 4 and starts with
        /// the constant 0x02105E5C; here R0 stays at SP for every call.
        /// </summary>
        public static void FUN_020765C0(RecompContext ctx) {
            Recomp.NoteEntry(0x020765C0);
            uint r_info = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020765D4)) goto L0;
                if (Recomp.TakePendingResume(0x020765E0)) goto L1;
                if (Recomp.TakePendingResume(0x020765EC)) goto L2;
                if (Recomp.TakePendingResume(0x020765F2)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765C0, 10, thumb: true);
            Recomp.NoteBlock(ctx, 0x020765C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020765C0);
            // push {r3,r4,r5,r6,r7,r14}
            var sp_old = ctx.R13;
            var sp_new = sp_old - 24;
            Memory.Write32(sp_new, ctx.R3);
            Memory.Write32(sp_new + 4, ctx.R4);
            Memory.Write32(sp_new + 8, ctx.R5);
            Memory.Write32(sp_new + 12, ctx.R6);
            Memory.Write32(sp_new + 16, ctx.R7);
            Memory.Write32(sp_new + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 6, true);
            ctx.R13 = (sp_old - 24);
            ctx.R13 = (ctx.R13 - 160);
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R0;
            // R4 takes the third argument; adding zero leaves C and V false.
            var sum0 = ctx.R2 + 0u;
            ctx.C = sum0 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ sum0) & (0u ^ sum0)) < 0;
            ctx.R4 = sum0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020765F8);
            ctx.R1 = 0x02105E5C;
            ctx.R0 = ctx.R13;
            uint imm0 = 0x00000000;
            ctx.N = (int)imm0 < 0;
            ctx.Z = imm0 == 0u;
            ctx.R2 = imm0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, thumb: true);
            ctx.R14 = 0x020765D5;
            Recomp.PushActiveCall(0x020765D4); FUN_0202E01C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765D4)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765C0, 6, thumb: true);
            // R7 holds the scale 0x26 for both multiplications; the prologue saved R7, so it can
            // keep the value across the calls.
            ctx.R7 = 0x00000026;
            var sum1 = ctx.R5 + 0u;
            ctx.C = sum1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ sum1) & (0u ^ sum1)) < 0;
            ctx.R1 = sum1;
            ctx.R0 = ctx.R13;
            // The multiply keeps only the low 32 bits and updates only N and Z. Example: R5 = 3
            // gives R1 = 114 (0x72).
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, thumb: true);
            ctx.R14 = 0x020765E1;
            Recomp.PushActiveCall(0x020765E0); FUN_0202E128(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765E0)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765E0, 6, thumb: true);
            ctx.R2 = ctx.R4;
            ctx.R0 = ctx.R13;
            var sum2 = ctx.R6 + 0u;
            ctx.C = sum2 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ sum2) & (0u ^ sum2)) < 0;
            ctx.R1 = sum2;
            // Example: R4 = 10 gives R2 = 380 (0x17C); a product past 0xFFFFFFFF wraps.
            ctx.R2 = ctx.R7 * ctx.R2;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, thumb: true);
            ctx.R14 = 0x020765ED;
            Recomp.PushActiveCall(0x020765EC); FUN_0202E19C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765EC)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020765E0, 3, thumb: true);
            // Only R0 is reset for the final call; R1 and R2 are left as the previous call
            // returned them.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, thumb: true);
            ctx.R14 = 0x020765F3;
            Recomp.PushActiveCall(0x020765F2); FUN_0202E040(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020765F2)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020765E0, 2, thumb: true);
            // Releases the 160-byte area so SP points at the six saved words again.
            ctx.R13 = ctx.R13 + 160;
            var sp_tmp = ctx.R13;
            ctx.R3 = Memory.Read32(sp_tmp);
            ctx.R4 = Memory.Read32(sp_tmp + 4);
            ctx.R5 = Memory.Read32(sp_tmp + 8);
            ctx.R6 = Memory.Read32(sp_tmp + 12);
            ctx.R7 = Memory.Read32(sp_tmp + 16);
            var r14_tmp = Memory.Read32(sp_tmp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_tmp, 6, false);
            ctx.R13 = sp_tmp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp, thumb: ((r14_tmp & 1u) != 0));
            // The body range 0x020765C2 up to 0x020765FC counts as an illegal return target; any
            // other mismatch is dispatched through IndirectJump and TailJump.
            if ((r14_tmp & ~1u) != r_info) { if ((r14_tmp & ~1u) >= 0x020765C2 && (r14_tmp & ~1u) < 0x020765FC) throw Recomp.JumpError("FUN_020765C0", 0x020765F4, r14_tmp); var link_target = ctx.R14; Recomp.IndirectJump(ctx, r14_tmp); Recomp.TailJump(ctx, link_target, r_info); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_tmp & 1u) << 5), 0xFF);
            // ret
        }
    }
}
