/*
 * Four routines that run ARM Thumb code against an emulated register context. Each copies its R0
 * argument into R4, pushes R4 and the link register onto the emulated stack, passes R4 or values
 * read through it to a fixed sequence of other routines, then pops R4 and the return address and
 * goes back. Three of them first store a constant word at the address in R0, and three return with
 * R0 set back to that argument. Each call site is a resume point, so an unwinding run can leave
 * early and later re-enter just after the call it left through.
 */
using LibRecomp.ARM9;
using LibRecomp;
using System;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {
        /// FUN_020b9e54 @ 020B9E54: 020b9e54

        public static void FUN_020B9E54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9E54);
            // The caller's return address, with bit 0 (the Thumb flag) cleared, is captured before
            // any register changes. The exit path compares the popped address against it to tell a
            // plain return from a redirected one.
            var __r0tail_20B9E54 = (ctx.R14 & 0xFFFFFFFE);
            // When a resume is pending, control jumps straight to the label after the matching
            // call and the prologue is not run again. The pushed frame and R4 must therefore still
            // hold what they held when that call was made.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B9E64)) goto resume_20B9E64;
                if (Recomp.TakePendingResume(0x020B9E6A)) goto resume_20B9E6A;
                if (Recomp.TakePendingResume(0x020B9E70)) goto resume_20B9E70;
                if (Recomp.TakePendingResume(0x020B9E76)) goto resume_20B9E76;
            }
            // Fetch cost is split at the 0x020B9E60 boundary. The counts match the halfwords of
            // code fetched: 6 from 0x020B9E54 to 0x020B9E5F, and 2 from 0x020B9E60 up to the first
            // return address, 0x020B9E64.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E40, 6, true) + CPUTiming.FetchCycles(0x020B9E60, 2, true);
            Recomp.NoteBlock(ctx, 0x020B9E54);
            // Events due at or before the current cycle count are handled before any of the
            // block's stores, so they see the register state on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B9E54);
            }
            var spv22 = ctx.R13;
            // This mirrors a Thumb push of R4 and LR. R4 lands at SP-8 and the return address at
            // SP-4, the same offsets the epilogue reads back from the lowered SP.
            Memory.Write32(spv22 - 8, ctx.R4);
            Memory.Write32(spv22 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv22 - 8, 2, true);
            ctx.R13 = spv22 - 8;
            ctx.R4 = ((uint)ctx.R0);
            // This is a flag-setting move. Adding zero leaves the value unchanged, so C and V
            // always come out false and only N and Z depend on it; for example, R0 = 0x80000000
            // gives N true and Z false.
            var __r24 = unchecked((uint)(((long)((uint)ctx.R4) + (long)(uint)0) & 0xFFFFFFFF));
            ctx.N = (int)__r24 < 0;
            ctx.Z = __r24 == 0;
            ctx.C = unchecked((((long)((uint)ctx.R4) + (long)(uint)0)) > 0xFFFFFFFFL);
            ctx.V = ((int)(((((uint)ctx.R4 ^ __r24) & ((uint)0 ^ __r24)) & 0x80000000U)) != 0);
            ctx.R4 = __r24;
            // Charges the read of the word at 0x020B9E7C, which supplies the constant below. That
            // constant is then written to the first word at the address held in R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E7C);
            ctx.R0 = 34650932u;
            Memory.Write32(ctx.R4, ctx.R0);
            // These are two dependent reads. The word at R4+8 is used as an address, and the word
            // 4 bytes past it becomes R0, the argument for FUN_020CFC74.
            ctx.R0 = Loads.Word((uint)(((long)((uint)ctx.R4) + (long)(uint)8) & 0xFFFFFFFF));
            ctx.R0 = Loads.Word((uint)(((long)((uint)ctx.R0) + (long)(uint)4) & 0xFFFFFFFF));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            // The link value is the return address 0x020B9E64 with bit 0 set to mark Thumb state,
            // while PushActiveCall and the resume label use the even address.
            ctx.R14 = 0x020B9E65;
            Recomp.PushActiveCall(0x020B9E64);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this routine is not the resume target, the rest
            // of the body is skipped and control returns to the C# caller. Otherwise execution
            // continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E64)) return;
          resume_20B9E64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E60, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E80);
            // R0 is replaced by a constant for FUN_020261C4; the argument is still kept in R4.
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4, true);
            ctx.R14 = 0x020B9E6B;
            Recomp.PushActiveCall(0x020B9E6A);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E6A)) return;
          resume_20B9E6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E60, 3, true);
            // R0 is reloaded from R4 before each later call because the previous callee may have
            // changed R0. R4 is callee-saved under the ARM calling convention, so it still holds
            // the argument.
            var __r100 = ((uint)ctx.R4);
            var __r101 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r100 + (long)__r101) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r100 + (long)__r101)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r100 ^ (uint)ctx.R0) & (__r101 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B9E71;
            Recomp.PushActiveCall(0x020B9E70);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E70)) return;
          resume_20B9E70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E60, 3, true);
            var __r255 = ((uint)ctx.R4);
            var __r256 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r255 + (long)__r256) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r255 + (long)__r256)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r255 ^ (uint)ctx.R0) & (__r256 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B9E77;
            Recomp.PushActiveCall(0x020B9E76);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E76)) return;
          resume_20B9E76:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9E60, 2, true);
            // This is the same flag-setting copy, so the routine returns its own argument in R0.
            var __r306 = ((uint)ctx.R4);
            var __r307 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r306 + (long)__r307) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r306 + (long)__r307)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r306 ^ (uint)ctx.R0) & (__r307 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            var spv396 = ctx.R13;
            // In the epilogue pop, R4 gets back the caller's value from SP and the return address
            // comes from SP+4. SP then rises by 8 to undo the push.
            ctx.R4 = Memory.Read32(spv396);
            var pc401_1 = Memory.Read32(spv396 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv396, 2, false);
            ctx.R13 = spv396 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc401_1, (pc401_1 & 1) != 0);
            // A normal return, where the popped address equals the entry link value, just falls
            // out of the C# method. A different address inside this routine's own range,
            // 0x020B9E56 to 0x020B9E83, cannot be entered from here and raises JumpError. Any
            // other address is dispatched through IndirectJump and then TailJump, with the current
            // R14 and the entry link value.
            if ((pc401_1 & 0xFFFFFFFE) != __r0tail_20B9E54) {
                if ((pc401_1 & 0xFFFFFFFE) >= 0x020B9E56 && (pc401_1 & 0xFFFFFFFE) <= 0x020B9E83) throw Recomp.JumpError("FUN_020B9E54", 0x020B9E78, pc401_1);
                var __r14tail_20B9E54 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, pc401_1);
                Recomp.TailJump(ctx, __r14tail_20B9E54, __r0tail_20B9E54);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and keeps
            // all other bits.
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & 0xFFFFFFDFU) | (((uint)((uint)pc401_1 & 1) & 0x1u) << 5)), 0xFF);
        }

        /// FUN_020b9e84 @ 020B9E84: 020b9e84

        public static void FUN_020B9E84(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9E84);
            var __r0tail_20B9E84 = (ctx.R14 & 0xFFFFFFFE);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B9E8E)) goto resume_20B9E8E;
                if (Recomp.TakePendingResume(0x020B9E96)) goto resume_20B9E96;
            }
            // Five halfwords, 0x020B9E84 to 0x020B9E8D, are fetched before the first call returns
            // to 0x020B9E8E, all within the region starting at 0x020B9E80.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E80, 5, true);
            Recomp.NoteBlock(ctx, 0x020B9E84);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B9E84);
            }
            var spv22 = ctx.R13;
            Memory.Write32(spv22 - 8, ctx.R4);
            Memory.Write32(spv22 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv22 - 8, 2, true);
            ctx.R13 = spv22 - 8;
            // The argument moves into R4 with N and Z set from it and C and V cleared, so it
            // survives the call to FUN_020261A8.
            ctx.R4 = ((uint)ctx.R0);
            var __r24 = unchecked((uint)(((long)((uint)ctx.R4) + (long)(uint)0) & 0xFFFFFFFF));
            ctx.N = (int)__r24 < 0;
            ctx.Z = __r24 == 0;
            ctx.C = unchecked((((long)((uint)ctx.R4) + (long)(uint)0)) > 0xFFFFFFFFL);
            ctx.V = ((int)(((((uint)ctx.R4 ^ __r24) & ((uint)0 ^ __r24)) & 0x80000000U)) != 0);
            ctx.R4 = __r24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E98);
            // Unlike the other routines, nothing is stored at the argument's address, and this
            // first call receives a constant rather than the argument.
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261A8, true);
            ctx.R14 = 0x020B9E8F;
            Recomp.PushActiveCall(0x020B9E8E);
            Funcs.FUN_020261A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E8E)) return;
          resume_20B9E8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E9C);
            // FUN_020D0730 takes two arguments. R1 gets a constant read from the word at
            // 0x020B9E9C, and R0 is set back to the saved argument.
            ctx.R1 = 34540524u;
            var __r168 = ((uint)ctx.R4);
            var __r169 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r168 + (long)__r169) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r168 + (long)__r169)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r168 ^ (uint)ctx.R0) & (__r169 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730, true);
            ctx.R14 = 0x020B9E97;
            Recomp.PushActiveCall(0x020B9E96);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E96)) return;
          resume_20B9E96:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9E80, 1, true);
            // R0 is not restored after the last call, so whatever FUN_020D0730 left in R0 is what
            // this routine returns.
            var spv293 = ctx.R13;
            var pc303_1 = ((uint)spv293);
            ctx.R4 = Memory.Read32(pc303_1);
            var pc308_1 = Memory.Read32(pc303_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pc303_1, 2, false);
            ctx.R13 = spv293 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc308_1, (pc308_1 & 1) != 0);
            if ((pc308_1 & 0xFFFFFFFE) != __r0tail_20B9E84) {
                // Here the own-body range is 0x020B9E86 to 0x020B9E9F. A popped address in it
                // other than the entry link value throws, and any other mismatching address goes
                // through IndirectJump and then TailJump.
                if ((pc308_1 & 0xFFFFFFFE) >= 0x020B9E86 && (pc308_1 & 0xFFFFFFFE) <= 0x020B9E9F) throw Recomp.JumpError("FUN_020B9E84", 0x020B9E96, pc308_1);
                var __r14tail_20B9E84 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, pc308_1);
                Recomp.TailJump(ctx, __r14tail_20B9E84, __r0tail_20B9E84);
            }
            // Example: a popped address of 0x02001235 has bit 0 set, so a CPSR of 0x6000001F
            // becomes 0x6000003F. An even address clears bit 5 instead.
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & 0xFFFFFFDFU) | (((uint)((uint)pc308_1 & 1) & 0x1u) << 5)), 0xFF);
        }

        /// FUN_020b9ea0 @ 020B9EA0: 020b9ea0

        public static void FUN_020B9EA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9EA0);
            var __r0tail_20B9EA0 = (ctx.R14 & 0xFFFFFFFE);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B9EB0)) goto resume_20B9EB0;
                if (Recomp.TakePendingResume(0x020B9EB6)) goto resume_20B9EB6;
                if (Recomp.TakePendingResume(0x020B9EBC)) goto resume_20B9EBC;
            }
            // Eight halfwords, 0x020B9EA0 to 0x020B9EAF, all lie in one 32-byte region, so a
            // single fetch charge covers the block up to the return at 0x020B9EB0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EA0, 8, true);
            Recomp.NoteBlock(ctx, 0x020B9EA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B9EA0);
            }
            var spv22 = ctx.R13;
            Memory.Write32(spv22 - 8, ctx.R4);
            Memory.Write32(spv22 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv22 - 8, 2, true);
            ctx.R13 = spv22 - 8;
            ctx.R4 = ((uint)ctx.R0);
            var __r24 = unchecked((uint)(((long)((uint)ctx.R4) + (long)(uint)0) & 0xFFFFFFFF));
            ctx.N = (int)__r24 < 0;
            ctx.Z = __r24 == 0;
            ctx.C = unchecked((((long)((uint)ctx.R4) + (long)(uint)0)) > 0xFFFFFFFFL);
            ctx.V = ((int)(((((uint)ctx.R4 ^ __r24) & ((uint)0 ^ __r24)) & 0x80000000U)) != 0);
            ctx.R4 = __r24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9EC0);
            // This is the same constant store as in FUN_020B9E54 (read from 0x020B9EC0), followed
            // by the same double read through R4+8 and then +4 for FUN_020CFC74. The rest of the
            // body matches that routine without its call to FUN_0205799C.
            ctx.R0 = 34650932u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word((uint)(((long)((uint)ctx.R4) + (long)(uint)8) & 0xFFFFFFFF));
            ctx.R0 = Loads.Word((uint)(((long)((uint)ctx.R0) + (long)(uint)4) & 0xFFFFFFFF));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            ctx.R14 = 0x020B9EB1;
            Recomp.PushActiveCall(0x020B9EB0);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9EB0)) return;
          resume_20B9EB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9EC4);
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4, true);
            ctx.R14 = 0x020B9EB7;
            Recomp.PushActiveCall(0x020B9EB6);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9EB6)) return;
          resume_20B9EB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EA0, 3, true);
            var __r144 = ((uint)ctx.R4);
            var __r145 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r144 + (long)__r145) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r144 + (long)__r145)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r144 ^ (uint)ctx.R0) & (__r145 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B9EBD;
            Recomp.PushActiveCall(0x020B9EBC);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9EBC)) return;
          resume_20B9EBC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9EA0, 2, true);
            // R0 is restored from R4 after FUN_020CF3B4, so the argument is given back as the
            // result.
            var __r204 = ((uint)ctx.R4);
            var __r205 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r204 + (long)__r205) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r204 + (long)__r205)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r204 ^ (uint)ctx.R0) & (__r205 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            var spv254 = ctx.R13;
            ctx.R4 = Memory.Read32(spv254);
            var pc259_1 = Memory.Read32(spv254 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv254, 2, false);
            ctx.R13 = spv254 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc259_1, (pc259_1 & 1) != 0);
            if ((pc259_1 & 0xFFFFFFFE) != __r0tail_20B9EA0) {
                // The own-body range is 0x020B9EA2 to 0x020B9EC6. A popped address in it other
                // than the entry link value cannot be entered and throws.
                if ((pc259_1 & 0xFFFFFFFE) >= 0x020B9EA2 && (pc259_1 & 0xFFFFFFFE) <= 0x020B9EC6) throw Recomp.JumpError("FUN_020B9EA0", 0x020B9EBE, pc259_1);
                var __r14tail_20B9EA0 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, pc259_1);
                Recomp.TailJump(ctx, __r14tail_20B9EA0, __r0tail_20B9EA0);
            }
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & 0xFFFFFFDFU) | (((uint)((uint)pc259_1 & 1) & 0x1u) << 5)), 0xFF);
        }

        /// FUN_020b9ec8 @ 020B9EC8: 020b9ec8

        public static void FUN_020B9EC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9EC8);
            var __r0tail_20B9EC8 = (ctx.R14 & 0xFFFFFFFE);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B9ED4)) goto resume_20B9ED4;
                if (Recomp.TakePendingResume(0x020B9EDA)) goto resume_20B9EDA;
                if (Recomp.TakePendingResume(0x020B9EE0)) goto resume_20B9EE0;
            }
            // Six halfwords, from 0x020B9EC8 to 0x020B9ED3, are fetched before the first return
            // address, 0x020B9ED4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EC0, 6, true);
            Recomp.NoteBlock(ctx, 0x020B9EC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B9EC8);
            }
            var spv22 = ctx.R13;
            Memory.Write32(spv22 - 8, ctx.R4);
            Memory.Write32(spv22 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv22 - 8, 2, true);
            ctx.R13 = spv22 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9EE4);
            // The constant comes from the word at 0x020B9EE4 and is loaded into R1 before R0 is
            // copied, so the store below writes R1 to the argument's address while R0 is left
            // untouched.
            ctx.R1 = 34651112u;
            ctx.R4 = ((uint)ctx.R0);
            var __r24 = unchecked((uint)(((long)((uint)ctx.R4) + (long)(uint)0) & 0xFFFFFFFF));
            ctx.N = (int)__r24 < 0;
            ctx.Z = __r24 == 0;
            ctx.C = unchecked((((long)((uint)ctx.R4) + (long)(uint)0)) > 0xFFFFFFFFL);
            ctx.V = ((int)(((((uint)ctx.R4 ^ __r24) & ((uint)0 ^ __r24)) & 0x80000000U)) != 0);
            ctx.R4 = __r24;
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9EE8, true);
            ctx.R14 = 0x020B9ED5;
            Recomp.PushActiveCall(0x020B9ED4);
            // R0 still equals R4 here, so FUN_020B9EE8 receives the argument without an explicit
            // copy.
            Funcs.FUN_020B9EE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9ED4)) return;
          resume_20B9ED4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EC0, 3, true);
            var __r37 = ((uint)ctx.R4);
            var __r38 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r37 + (long)__r38) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r37 + (long)__r38)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r37 ^ (uint)ctx.R0) & (__r38 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B9EDB;
            Recomp.PushActiveCall(0x020B9EDA);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9EDA)) return;
          resume_20B9EDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9EC0, 3, true);
            var __r121 = ((uint)ctx.R4);
            var __r122 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r121 + (long)__r122) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r121 + (long)__r122)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r121 ^ (uint)ctx.R0) & (__r122 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B9EE1;
            Recomp.PushActiveCall(0x020B9EE0);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9EE0)) return;
          resume_20B9EE0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9EE0, 2, true);
            var __r204 = ((uint)ctx.R4);
            var __r205 = 0u;
            ctx.R0 = unchecked((uint)(((long)__r204 + (long)__r205) & 0xFFFFFFFF));
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = unchecked((((long)__r204 + (long)__r205)) > 0xFFFFFFFFL);
            ctx.V = ((int)((((__r204 ^ (uint)ctx.R0) & (__r205 ^ (uint)ctx.R0)) & 0x80000000U)) != 0);
            var spv252 = ctx.R13;
            ctx.R4 = Memory.Read32(spv252);
            var pc257_1 = Memory.Read32(spv252 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spv252, 2, false);
            ctx.R13 = spv252 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc257_1, (pc257_1 & 1) != 0);
            if ((pc257_1 & 0xFFFFFFFE) != __r0tail_20B9EC8) {
                // The own-body range is 0x020B9ECA to 0x020B9EE7. A mismatching popped address in
                // it throws, and one outside it is dispatched through IndirectJump and then
                // TailJump.
                if ((pc257_1 & 0xFFFFFFFE) >= 0x020B9ECA && (pc257_1 & 0xFFFFFFFE) <= 0x020B9EE7) throw Recomp.JumpError("FUN_020B9EC8", 0x020B9EE2, pc257_1);
                var __r14tail_20B9EC8 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, pc257_1);
                Recomp.TailJump(ctx, __r14tail_20B9EC8, __r0tail_20B9EC8);
            }
            // The Thumb bit in CPSR follows bit 0 of the popped return address, as in the other
            // three routines.
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & 0xFFFFFFDFU) | (((uint)((uint)pc257_1 & 1) & 0x1u) << 5)), 0xFF);
        }


    }

}
