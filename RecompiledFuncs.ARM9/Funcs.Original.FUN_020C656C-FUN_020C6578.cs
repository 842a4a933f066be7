/*
 * Implements two ARM9 Thumb routines in C# against an emulated CPU context. Each routine saves R4
 * and the return address on the emulated stack, copies R0 into R4 and calls FUN_020C4FE8; the
 * second routine then also calls FUN_0205799C. Each returns with R0 copied from R4. Cycle costs go
 * to the shared scheduler counter as steps run, and due events are handled on entry. Every call is
 * wrapped in PushActiveCall/PopActiveCall, and pending-resume checks let execution re-enter just
 * after a call, skipping the steps before it.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020C656C(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C656C);
            // Entry return address with bit 0 cleared; the epilogue compares the popped address
            // against it to tell a plain return from a redirected one.
            var lr1 = ctx.R14 & ~1u;
            bool resuming = LibRecomp.ARM9.Recomp.HasPendingResume;
            // When a resume is pending for the address just after the call, the prologue and call
            // are skipped and execution continues at the epilogue; otherwise the whole body runs.
            if (!(resuming && LibRecomp.ARM9.Recomp.TakePendingResume(0x020C6574))) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C6560, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C656C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C656C);
            var t2 = ctx.R13;
            var a3 = t2 - 8;
            NTRModern.ARM9.Memory.Write32(a3, ctx.R4);
            NTRModern.ARM9.Memory.Write32(a3 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a3, 2, true);
            ctx.R13 = t2 - 8;
            var t5 = ctx.R0;
            var t6 = 0u;
            // Adding zero copies R0 into R4 while setting flags: C and V always come out false,
            // and N and Z follow the value. For example, R0 = 0x80000000 gives N set and Z clear.
            var r7 = t5 + t6;
            ctx.N = (int)r7 < 0;
            ctx.Z = r7 == 0;
            ctx.C = r7 < t5;
            ctx.V = (~(t5 ^ t6) & (r7 ^ t6)) >> 31 != 0;
            ctx.R4 = r7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4FE8, true);
            // Bit 0 is set in the return address so the callee comes back in Thumb state.
            ctx.R14 = 0x020C6575;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C6574);
            Funcs.FUN_020C4FE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume here, return at once, leaving
            // R13 and the pushed words as they are.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C6574)) return;
            }
            // Adds one cycle beyond the fetch cost of this final block.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C6560, 2, true);
            var r8 = ctx.R4;
            var r9 = 0u;
            var r10 = r8 + r9;
            ctx.N = (int)r10 < 0;
            ctx.Z = r10 == 0;
            ctx.C = r10 < r8;
            ctx.V = (~(r8 ^ r9) & (r10 ^ r9)) >> 31 != 0;
            ctx.R0 = r10;
            var t11 = ctx.R13;
            var t12 = t11;
            // Pops R4 and the return address from the frame pushed on entry, then releases its
            // eight bytes.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(t12);
            var t13 = NTRModern.ARM9.Memory.Read32(t12 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t12, 2, false);
            ctx.R13 = t11 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t13, (t13 & 1) != 0);
            // A popped address equal to the entry one is an ordinary return and goes straight to
            // the Thumb-state update.
            if ((t13 & ~1u) != lr1) {
                // The unsigned subtraction folds a two-sided range check into one compare: targets
                // below 34366830 wrap to huge values, so only the ten addresses from 34366830
                // upward raise JumpError.
                if (((t13 & ~1u) - 34366830u) < 10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C656C", 0x020C6576, t13);
                var tc14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t13);
                // TailJump gets the R14 captured before the indirect jump, together with the entry
                // return address.
                LibRecomp.ARM9.Recomp.TailJump(ctx, tc14, lr1);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and keeps
            // the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((t13 & 1) << 5), 255);
        }
        /// <summary>
        /// Uses the same frame and return path as FUN_020C656C, with a second call to FUN_0205799C
        /// between the first call and the epilogue.
        /// </summary>
        public static void FUN_020C6578(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C6578);
            var lr15 = ctx.R14 & ~1u;
            bool resuming = LibRecomp.ARM9.Recomp.HasPendingResume;
            // 0 runs every block, 1 resumes after the first call and 2 after the second; each
            // guarded block runs only while resumePoint is below its number.
            int resumePoint = 0;
            if (resuming) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C6580)) resumePoint = 1;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C6586)) resumePoint = 2;
            }
            if (resumePoint < 1) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C6560, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C6578);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C6578);
            var t1 = ctx.R13;
            var a2 = t1 - 8;
            NTRModern.ARM9.Memory.Write32(a2, ctx.R4);
            NTRModern.ARM9.Memory.Write32(a2 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a2, 2, true);
            ctx.R13 = t1 - 8;
            var t4 = ctx.R0;
            var t5 = 0u;
            var r6 = t4 + t5;
            ctx.N = (int)r6 < 0;
            ctx.Z = r6 == 0;
            ctx.C = r6 < t4;
            ctx.V = (~(t4 ^ t5) & (r6 ^ t5)) >> 31 != 0;
            ctx.R4 = r6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4FE8, true);
            ctx.R14 = 0x020C6581;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C6580);
            Funcs.FUN_020C4FE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C6580)) return;
            }
            if (resumePoint < 2) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C6580, 3, true);
            var r7 = ctx.R4;
            var r8 = 0u;
            var r9 = r7 + r8;
            ctx.N = (int)r9 < 0;
            ctx.Z = r9 == 0;
            ctx.C = r9 < r7;
            ctx.V = (~(r7 ^ r8) & (r9 ^ r8)) >> 31 != 0;
            // R0 is reloaded from R4 before the second call, because the first call may have
            // changed R0.
            ctx.R0 = r9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020C6587;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C6586);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C6586)) return;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C6580, 2, true);
            var r10 = ctx.R4;
            var r11 = 0u;
            var r12 = r10 + r11;
            ctx.N = (int)r12 < 0;
            ctx.Z = r12 == 0;
            ctx.C = r12 < r10;
            ctx.V = (~(r10 ^ r11) & (r12 ^ r11)) >> 31 != 0;
            ctx.R0 = r12;
            var t13 = ctx.R13;
            var t14 = t13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(t14);
            var t15 = NTRModern.ARM9.Memory.Read32(t14 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t14, 2, false);
            ctx.R13 = t13 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t15, (t15 & 1) != 0);
            if ((t15 & ~1u) != lr15) {
                // Same wrap-around range check as in FUN_020C656C, here covering sixteen addresses
                // from 34366842.
                if (((t15 & ~1u) - 34366842u) < 16u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C6578", 0x020C6588, t15);
                var tr16 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t15);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tr16, lr15);
            }
            // Reached both on the normal-return path and after TailJump comes back.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((t15 & 1) << 5), 255);
        }
    }
}
