/*
 * Emulates a short ARM7 routine and four small stubs on a RecompContext, charging each block to
 * the shared Cycles counter and calling HandleEvents once Cycles reaches NextEvent. FUN_027E0624
 * pushes R3 and R14 as an 8-byte stack frame and calls FUN_027E0228. It then sets bit 0 of the
 * halfword at the stack top, calls the four stubs in turn with fixed arguments, pops its frame and
 * returns through the saved return address. Each stub loads its jump target from a word in guest
 * memory, then returns, reloads, throws JumpError or jumps elsewhere. Every call is wrapped in
 * PushActiveCall and PopActiveCall so an unwind can stop, or resume, at a known point.
 */
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using MemoryHelpers = NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Runs as a chain of blocks keyed by resumePoint: resuming after the k-th call sets
        /// resumePoint to k, and every block with an index at or below k is skipped. For example,
        /// resuming at 41813576 gives 2, which skips the frame setup and the first three calls and
        /// starts with R0 = SP and R1 = 1.
        /// </summary>
        public static void FUN_027E0624(RecompContext ctx) {
            NoteEntry(41813540);
            // ret is the caller's return address with bit 0 cleared; the epilogue compares the
            // popped target with it to tell a plain return from a jump elsewhere.
            uint ret = ctx.R14 & 4294967294;
            uint r0;
            uint r2;
            uint r12;
            uint r6;
            uint r7;
            uint r5;
            uint valT;
            uint valA;
            uint funcMask = 4294967294;
            int resumePoint = -1;

            // Each resume id is the address just after one of the five calls, the matching R14
            // value minus its bit 0.
            if (Recomp.HasPendingResume) {
                if (TakePendingResume(41813550)) { resumePoint = 0; }
                else if (TakePendingResume(41813568)) { resumePoint = 1; }
                else if (TakePendingResume(41813576)) { resumePoint = 2; }
                else if (TakePendingResume(41813584)) { resumePoint = 3; }
                else if (TakePendingResume(41813588)) { resumePoint = 4; }
            }
            if (resumePoint < 0) {
                Cycles += 24;
                Recomp.NoteBlock(ctx, 41813540);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 41813540); }
                r2 = ctx.R13;
                // The frame puts R3 at the lower address and R14 above it, and SP moves only after
                // both stores.
                r12 = r2 - 8;
                MemoryHelpers.Write32(r12, ctx.R3);
                MemoryHelpers.Write32(r12 + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(r12, 2);
                ctx.R13 = r2 - 8;
                ctx.R0 = 2U /* 0x2 */;
                // Flag-setting shift: 2 << 14 gives 32768, so N and Z are cleared, and C takes bit
                // 18 of the unshifted value, which is 0 for 2.
                r0 = ctx.R0 << 14;
                ctx.N = ((int)r0) < 0;
                ctx.Z = r0 == 0;
                ctx.C = (ctx.R0 & 0x00040000) != 0;
                ctx.R0 = r0;
                Cycles += 18;
                // R14 is the resume id plus 1, and that bit 0 is what the callee copies into the T
                // bit on return.
                ctx.R14 = 41813551 /* 0x27E062F */;
                PushActiveCall(41813550);
                Funcs.FUN_027E0228(ctx);
                PopActiveCall();
                // During an unwind this returns at once, unless TryResumeAt accepts this call's
                // point, in which case the next block runs.
                if (IsUnwinding && !TryResumeAt(41813550)) { return; }
            }
            if (resumePoint < 1) {
                Cycles += 34;
                ctx.R1 = ctx.R13;
                // Reads the halfword at the current SP, clears bit 0 and ORs it back in, so bit 0
                // always ends set: 0x0040 becomes 0x0041, and Z is always cleared.
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                ctx.R0 = 1U /* 0x1 */;
                ctx.R2 = ctx.R2 & ~(ctx.R0);
                ctx.R0 = 1U /* 0x1 */;
                r0 = ctx.R0 | ctx.R2;
                ctx.N = ((int)r0) < 0;
                ctx.Z = r0 == 0;
                ctx.R0 = r0;
                MemoryHelpers.Write16(ctx.R1, (ushort)(ctx.R0));
                Cycles += 18;
                ctx.R14 = 41813569 /* 0x27E0641 */;
                PushActiveCall(41813568);
                Funcs.FUN_027E065C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41813568)) { return; }
            }
            if (resumePoint < 2) {
                Cycles += 8;
                // Passes R0 = 6 and R1 = 0 to FUN_027E0668; the move of 0 sets Z and clears N.
                ctx.R0 = 6U /* 0x6 */;
                r6 = 0U /* 0x0 */;
                ctx.N = ((int)r6) < 0;
                ctx.Z = r6 == 0;
                ctx.R1 = r6;
                Cycles += 18;
                ctx.R14 = 41813577 /* 0x27E0649 */;
                PushActiveCall(41813576);
                Funcs.FUN_027E0668(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41813576)) { return; }
            }
            if (resumePoint < 3) {
                Cycles += 8;
                // Passes the stack address in R0 and 1 in R1 to FUN_027E0674.
                ctx.R0 = ctx.R13;
                r7 = 1U;
                ctx.N = ((int)r7) < 0;
                ctx.Z = r7 == 0;
                ctx.R1 = r7;
                Cycles += 18;
                ctx.R14 = 41813585 /* 0x27E0651 */;
                PushActiveCall(41813584);
                Funcs.FUN_027E0674(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41813584)) { return; }
            }
            if (resumePoint < 4) {
                // FUN_027E0680 gets its registers exactly as FUN_027E0674 left them.
                Cycles += 4;
                Cycles += 18;
                ctx.R14 = 41813589 /* 0x27E0655 */;
                PushActiveCall(41813588);
                Funcs.FUN_027E0680(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41813588)) { return; }
            }
            Cycles += 10;
            // Pops two words in order: the first goes into R3 and is then replaced by the second,
            // the saved R14, which becomes the return target.
            r12 = ctx.R13;
            ctx.R3 = MemoryHelpers.Read32(r12);
            ctx.R13 = r12 + 4;
            r5 = ctx.R13;
            ctx.R3 = MemoryHelpers.Read32(r5);
            ctx.R13 = r5 + 4;
            valT = ctx.R3;
            valA = valT & funcMask;
            Cycles += CPUTiming.JumpCycles(valT, (valT & 1) != 0);
            if (valA != ret) {
                // Unsigned subtraction lets one compare cover 41813542 through 41813593; a target
                // below 41813542 wraps to a large value and passes on, while 41813550 gives 8 and
                // throws JumpError.
                if (valA - 41813542 < 52) {
                    throw JumpError("FUN_027E0624", 41813592, valT);
                }
                // IndirectJump runs the target, then TailJump receives R14 as it stood before that
                // jump together with this function's ret.
                uint jumpRet = ctx.R14;
                IndirectJump(ctx, valT);
                TailJump(ctx, jumpRet, ret);
            }
            // Copies bit 0 of the return address into the T bit (0x20) of the CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((valT & 1U) << 5), 255);
        }

        /// <summary>
        /// Loops on the word at 41813604: a target equal to ret ends the stub, and 41813600, the
        /// loop's own resume point, reloads the word. The other even values in range, 41813598 and
        /// 41813602, throw JumpError, and any other target runs through IndirectJump then TailJump.
        /// </summary>
        public static void FUN_027E065C(RecompContext ctx) {
            NoteEntry(41813596);
            uint ret = ctx.R14 & 4294967294;
            uint valT;
            uint valA;
            uint funcMask = 4294967294;

            // Taking a pending resume at 41813600 skips the entry charge and event check and
            // enters the loop directly.
            if (!(Recomp.HasPendingResume && TakePendingResume(41813600))) {
                Cycles += 2;
                Recomp.NoteBlock(ctx, 41813596);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 41813596); }
                Cycles += 22;
            }
            while (true) {
                Cycles += 6;
                valT = LibRecomp.ARM7.Loads.Word(41813604);
                valA = valT & funcMask;
                // JumpCycles gets false here, whereas FUN_027E0624 passes bit 0 of its target.
                Cycles += CPUTiming.JumpCycles(valT, false);
                if (valA != ret) {
                    if (valA == 41813600) {
                        continue;
                    }
                    if (valA - 41813598 < 6) {
                        throw JumpError("FUN_027E065C", 41813600, valT);
                    }
                    uint jumpRet = ctx.R14;
                    IndirectJump(ctx, valT);
                    TailJump(ctx, jumpRet, ret);
                }
                break;
            }
            // The T bit comes from bit 0 of R14 as it stands when the loop ends.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
        }

        /// <summary>
        /// Same loop as FUN_027E065C, with the target word at 41813616, reload point 41813612 and
        /// JumpError range 41813610 through 41813615.
        /// </summary>
        public static void FUN_027E0668(RecompContext ctx) {
            NoteEntry(41813608);
            uint ret = ctx.R14 & 4294967294;
            uint valT;
            uint valA;
            uint funcMask = 4294967294;

            if (!(Recomp.HasPendingResume && TakePendingResume(41813612))) {
                Cycles += 2;
                Recomp.NoteBlock(ctx, 41813608);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 41813608); }
                Cycles += 22;
            }
            while (true) {
                Cycles += 6;
                valT = LibRecomp.ARM7.Loads.Word(41813616);
                valA = valT & funcMask;
                Cycles += CPUTiming.JumpCycles(valT, false);
                if (valA != ret) {
                    if (valA == 41813612) {
                        continue;
                    }
                    if (valA - 41813610 < 6) {
                        throw JumpError("FUN_027E0668", 41813612, valT);
                    }
                    uint jumpRet = ctx.R14;
                    IndirectJump(ctx, valT);
                    TailJump(ctx, jumpRet, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
        }

        /// <summary>
        /// Same loop as FUN_027E065C, with the target word at 41813628, reload point 41813624 and
        /// JumpError range 41813622 through 41813627.
        /// </summary>
        public static void FUN_027E0674(RecompContext ctx) {
            NoteEntry(41813620);
            uint ret = ctx.R14 & 4294967294;
            uint valT;
            uint valA;
            uint funcMask = 4294967294;

            if (!(Recomp.HasPendingResume && TakePendingResume(41813624))) {
                Cycles += 2;
                Recomp.NoteBlock(ctx, 41813620);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 41813620); }
                Cycles += 22;
            }
            while (true) {
                Cycles += 6;
                valT = LibRecomp.ARM7.Loads.Word(41813628);
                valA = valT & funcMask;
                Cycles += CPUTiming.JumpCycles(valT, false);
                if (valA != ret) {
                    if (valA == 41813624) {
                        continue;
                    }
                    if (valA - 41813622 < 6) {
                        throw JumpError("FUN_027E0674", 41813624, valT);
                    }
                    uint jumpRet = ctx.R14;
                    IndirectJump(ctx, valT);
                    TailJump(ctx, jumpRet, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
        }

        /// <summary>
        /// Same loop as FUN_027E065C, with the target word at 41813640, reload point 41813636 and
        /// JumpError range 41813634 through 41813639.
        /// </summary>
        public static void FUN_027E0680(RecompContext ctx) {
            NoteEntry(41813632);
            uint ret = ctx.R14 & 4294967294;
            uint valT;
            uint valA;
            uint funcMask = 4294967294;

            if (!(Recomp.HasPendingResume && TakePendingResume(41813636))) {
                Cycles += 2;
                Recomp.NoteBlock(ctx, 41813632);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 41813632); }
                Cycles += 22;
            }
            while (true) {
                Cycles += 6;
                valT = LibRecomp.ARM7.Loads.Word(41813640);
                valA = valT & funcMask;
                Cycles += CPUTiming.JumpCycles(valT, false);
                if (valA != ret) {
                    if (valA == 41813636) {
                        continue;
                    }
                    if (valA - 41813634 < 6) {
                        throw JumpError("FUN_027E0680", 41813636, valT);
                    }
                    uint jumpRet = ctx.R14;
                    IndirectJump(ctx, valT);
                    TailJump(ctx, jumpRet, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
