/*
 * Five small entry functions each pass their register arguments on to FUN_0200569C, with a
 * different constant in R0. FUN_0200569C gets a value from FUN_02005830 and, when it is non-zero,
 * stores the constant, the arguments and a stack-passed word at offsets 4 to 0x14 from that value
 * before handing it to FUN_02005890. Each function has the same shape: charge fetch cycles and
 * service due events, push registers onto the emulated stack through NTRMem9, rearrange arguments,
 * call onward, then pop the saved registers and check the popped return address against the link
 * register seen at entry. A pending resume at the address just after a call skips the prologue and
 * call, so only the epilogue runs. An unwinding callee with no resume point makes the function
 * return at once, and all register and flag state lives in the shared RecompContext.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using NTRMem9 = NTRModern.ARM9.Memory;
using NTRSched9 = NTRModern.ARM9.Scheduler;
// ReSharper disable CompareOfFloatsByEqualityOperator
// ReSharper disable SuggestVarOrType_BuiltInTypes
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Moves R0 and R1 into R1 and R2 and sets R0 = 0x1e and R3 = 0. It leaves a zero word
        /// where FUN_0200569C reads at its sp+24, calls it, then restores R3, R4 and the return
        /// address.
        /// </summary>
        public static void FUN_0200561C(RecompContext ctx) {
            NoteEntry(0x0200561Cu);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            // When a resume is pending at 0x02005630, the address after the call, the prologue and
            // call are skipped and only the epilogue below runs.
            if (!HasPendingResume || !TakePendingResume(0x02005630u)) {
                // Charges fetch cycles for the block and services scheduler events once the cycle
                // count reaches NextEvent, before any register or memory is touched.
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005600u, 2, true) + CPUTiming.FetchCycles(0x02005620u, 8, true); NoteBlock(ctx, 0x0200561Cu); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x0200561Cu); }
                uint sp = ctx.R13;
                uint frame = sp - 0xc;
                // The lowest register goes at the lowest address, so the 12-byte frame below the
                // old SP holds R3, R4, LR in that order, which is the order the pop below reads
                // them back.
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
                ctx.R13 = sp - 0xc;
                // The extra 4 bytes reserve a slot at the new SP. After FUN_0200569C pushes its
                // own 24-byte frame, this slot sits at the callee's sp+24, the word it reads as an
                // extra argument.
                ctx.R13 = ctx.R13 - 4;
                ctx.R4 = ctx.R0;
                ctx.R2 = ctx.R1;
                ctx.R3 = 0;
                ctx.R0 = 0x1e;
                // Adding zero is a flag-setting copy of R4 into R1: N and Z follow the value,
                // while C and V always come out clear. For R0 = 0 on entry, Z becomes true and N,
                // C, V false.
                uint lhs = ctx.R4;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                // R3 was just set to zero, so the reserved slot passes a zero word to the callee.
                NTRMem9.Write32(ctx.R13, ctx.R3);
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                // The return address is the instruction after the call with bit 0 set, marking
                // Thumb state. The epilogue compares return addresses with bit 0 cleared.
                ctx.R14 = 0x02005631;
                PushActiveCall(0x02005630u);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                // If the callee is unwinding and 0x02005630 is not taken as a resume point, this
                // method returns at once without running its epilogue.
                if (IsUnwinding && !TryResumeAt(0x02005630u)) { return; }
            }
            NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x02005620u, 2, true);
            // Drops the 4-byte argument slot so SP points at the saved R3 again before the pop.
            ctx.R13 = ctx.R13 + 4;
            uint stackTop = ctx.R13;
            uint popBase = stackTop;
            ctx.R3 = NTRMem9.Read32(popBase);
            ctx.R4 = NTRMem9.Read32(popBase + 4);
            // The LR saved by the prologue becomes the return address. Registers come back from
            // the same offsets they were pushed to.
            uint returnAddr = NTRMem9.Read32(popBase + 8);
            NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
            ctx.R13 = stackTop + 12;
            NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            // When the saved word no longer matches the link register seen at entry, control is
            // routed through IndirectJump instead of a plain return.
            if ((returnAddr & 0xfffffffe) != returnTarget) {
                // Unsigned subtraction makes this a range test. Addresses 0x0200561E to
                // 0x02005633, inside this function, raise JumpError. Anything below the base wraps
                // to a large value and fails the test.
                if ((returnAddr & 0xfffffffe) - 0x0200561Eu < 0x16u) {
                    throw JumpError("FUN_0200561C", 0x02005632u, returnAddr);
                }
                uint linkReg = ctx.R14;
                // Runs code at the popped address, then TailJump continues with the link register
                // captured just before and the expected return target.
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, linkReg, returnTarget);
            }
            // Clears CPSR bit 5 and sets it from bit 0 of the return address: 0x02001235 sets it,
            // 0x02001234 clears it, as a BX-style return does.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
        /// <summary>
        /// Same two-argument forwarding as FUN_0200561C but with R0 = 0x1f. The resume point moves
        /// to 0x02005648.
        /// </summary>
        public static void FUN_02005634(RecompContext ctx) {
            NoteEntry(0x02005634u);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            if (!HasPendingResume || !TakePendingResume(0x02005648u)) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005620u, 6, true) + CPUTiming.FetchCycles(0x02005640u, 4, true); NoteBlock(ctx, 0x02005634u); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x02005634u); }
                uint sp = ctx.R13;
                uint frame = sp - 0xc;
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
                ctx.R13 = sp - 0xc;
                ctx.R13 = ctx.R13 - 4;
                ctx.R4 = ctx.R0;
                ctx.R2 = ctx.R1;
                ctx.R3 = 0;
                // The constant becomes the callee's first argument, and FUN_0200569C stores it at
                // offset 4 of the value FUN_02005830 returns.
                ctx.R0 = 0x1f;
                uint lhs = ctx.R4;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                NTRMem9.Write32(ctx.R13, ctx.R3);
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                // 0x02005649 is 0x02005648 with bit 0 set, the same address used for the
                // pending-resume and TryResumeAt checks.
                ctx.R14 = 0x02005649;
                PushActiveCall(0x02005648u);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005648u)) { return; }
            }
            NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x02005640u, 2, true);
            // Releases the argument slot reserved before the call so the three saved words line up
            // with popBase.
            ctx.R13 = ctx.R13 + 4;
            uint stackTop = ctx.R13;
            uint popBase = stackTop;
            ctx.R3 = NTRMem9.Read32(popBase);
            ctx.R4 = NTRMem9.Read32(popBase + 4);
            uint returnAddr = NTRMem9.Read32(popBase + 8);
            NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
            ctx.R13 = stackTop + 12;
            NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            if ((returnAddr & 0xfffffffe) != returnTarget) {
                // 0x02005636 plus 0x16 is 0x0200564C, so addresses 0x02005636 to 0x0200564B count
                // as inside this function.
                if ((returnAddr & 0xfffffffe) - 0x02005636u < 0x16u) {
                    throw JumpError("FUN_02005634", 0x0200564Au, returnAddr);
                }
                uint linkReg = ctx.R14;
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, linkReg, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
        /// <summary>
        /// Third two-argument variant, with R0 = 0x20 and resume point 0x02005660. The frame and
        /// epilogue match FUN_0200561C.
        /// </summary>
        public static void FUN_0200564C(RecompContext ctx) {
            NoteEntry(0x0200564Cu);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            if (!HasPendingResume || !TakePendingResume(0x02005660u)) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005640u, 10, true); NoteBlock(ctx, 0x0200564Cu); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x0200564Cu); }
                uint sp = ctx.R13;
                uint frame = sp - 0xc;
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
                ctx.R13 = sp - 0xc;
                ctx.R13 = ctx.R13 - 4;
                ctx.R4 = ctx.R0;
                ctx.R2 = ctx.R1;
                ctx.R3 = 0;
                // Only this constant sets this variant apart in what FUN_0200569C writes at offset
                // 4.
                ctx.R0 = 0x20;
                uint lhs = ctx.R4;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                NTRMem9.Write32(ctx.R13, ctx.R3);
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                ctx.R14 = 0x02005661;
                PushActiveCall(0x02005660u);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                // An unwinding callee makes this method return here unless 0x02005660 is taken as
                // a resume point.
                if (IsUnwinding && !TryResumeAt(0x02005660u)) { return; }
            }
            NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x02005660u, 2, true);
            ctx.R13 = ctx.R13 + 4;
            uint stackTop = ctx.R13;
            uint popBase = stackTop;
            ctx.R3 = NTRMem9.Read32(popBase);
            ctx.R4 = NTRMem9.Read32(popBase + 4);
            uint returnAddr = NTRMem9.Read32(popBase + 8);
            NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
            ctx.R13 = stackTop + 12;
            NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            if ((returnAddr & 0xfffffffe) != returnTarget) {
                // 0x0200564E plus 0x16 gives 0x02005664, so 0x0200564E to 0x02005663 are treated
                // as inside this function.
                if ((returnAddr & 0xfffffffe) - 0x0200564Eu < 0x16u) {
                    throw JumpError("FUN_0200564C", 0x02005662u, returnAddr);
                }
                uint linkReg = ctx.R14;
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, linkReg, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
        /// <summary>
        /// Passes three register arguments plus the caller's R3, with R0 = 0x19. R0 to R2 shift up
        /// one register, and the old R3 becomes the stack word the callee reads at its sp+24. R3 to
        /// R6 and LR are saved in a 20-byte frame.
        /// </summary>
        public static void FUN_02005664(RecompContext ctx) {
            NoteEntry(0x02005664u);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            if (!HasPendingResume || !TakePendingResume(0x0200567Cu)) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005660u, 12, true); NoteBlock(ctx, 0x02005664u); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x02005664u); }
                uint sp = ctx.R13;
                // Five words (R3, R4, R5, R6, LR) make a 0x14-byte frame, and the pop below reads
                // the same five offsets.
                uint frame = sp - 0x14;
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R5);
                NTRMem9.Write32(frame + 0xc,ctx.R6);
                NTRMem9.Write32(frame + 0x10,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                ctx.R13 = sp - 0x14;
                ctx.R13 = ctx.R13 - 4;
                // Arguments are copied into R4 to R6 first, so R0 to R2 can be rewritten without
                // losing them.
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                // The caller's R3 goes into the reserved slot. The 20-byte frame, the 4-byte slot
                // and the callee's 24-byte push place it at the callee's sp+24.
                NTRMem9.Write32(ctx.R13, ctx.R3);
                ctx.R0 = 0x19;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R5;
                // Flag-setting copy of the third argument into R3, with C and V always clear.
                uint lhs = ctx.R4;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R3 = sum;
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                ctx.R14 = 0x0200567D;
                PushActiveCall(0x0200567Cu);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200567Cu)) { return; }
            }
            NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x02005660u, 2, true);
            ctx.R13 = ctx.R13 + 4;
            uint stackTop = ctx.R13;
            uint popBase = stackTop;
            ctx.R3 = NTRMem9.Read32(popBase);
            ctx.R4 = NTRMem9.Read32(popBase + 4);
            ctx.R5 = NTRMem9.Read32(popBase + 8);
            ctx.R6 = NTRMem9.Read32(popBase + 0xc);
            uint returnAddr = NTRMem9.Read32(popBase + 0x10);
            NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            // Pops 20 bytes to match the five pushed words. The 4-byte slot was already released
            // the line before.
            ctx.R13 = stackTop + 20;
            NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            if ((returnAddr & 0xfffffffe) != returnTarget) {
                // 0x02005666 plus 0x1a is 0x02005680, so the in-function range runs to 0x0200567F.
                if ((returnAddr & 0xfffffffe) - 0x02005666u < 0x1au) {
                    throw JumpError("FUN_02005664", 0x0200567Eu, returnAddr);
                }
                uint linkReg = ctx.R14;
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, linkReg, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
        /// <summary>
        /// Same three-argument forwarding as FUN_02005664 but with R0 = 6 and resume point
        /// 0x02005698.
        /// </summary>
        public static void FUN_02005680(RecompContext ctx) {
            NoteEntry(0x02005680u);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            if (!HasPendingResume || !TakePendingResume(0x02005698u)) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005680u, 12, true); NoteBlock(ctx, 0x02005680u); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x02005680u); }
                uint sp = ctx.R13;
                uint frame = sp - 0x14;
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R5);
                NTRMem9.Write32(frame + 0xc,ctx.R6);
                NTRMem9.Write32(frame + 0x10,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                ctx.R13 = sp - 0x14;
                ctx.R13 = ctx.R13 - 4;
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                NTRMem9.Write32(ctx.R13, ctx.R3);
                // The constant that FUN_0200569C ends up storing at offset 4.
                ctx.R0 = 6;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R5;
                uint lhs = ctx.R4;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R3 = sum;
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                ctx.R14 = 0x02005699;
                PushActiveCall(0x02005698u);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005698u)) { return; }
            }
            NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x02005680u, 2, true);
            ctx.R13 = ctx.R13 + 4;
            uint stackTop = ctx.R13;
            uint popBase = stackTop;
            ctx.R3 = NTRMem9.Read32(popBase);
            ctx.R4 = NTRMem9.Read32(popBase + 4);
            ctx.R5 = NTRMem9.Read32(popBase + 8);
            ctx.R6 = NTRMem9.Read32(popBase + 0xc);
            uint returnAddr = NTRMem9.Read32(popBase + 0x10);
            NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = stackTop + 20;
            NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            if ((returnAddr & 0xfffffffe) != returnTarget) {
                // The range test spans 0x02005682 to 0x0200569B, which is this function's own
                // code.
                if ((returnAddr & 0xfffffffe) - 0x02005682u < 0x1au) {
                    throw JumpError("FUN_02005680", 0x0200569Au, returnAddr);
                }
                uint linkReg = ctx.R14;
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, linkReg, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
        /// <summary>
        /// Calls FUN_02005830 with R0 = 1. When that returns a non-zero R0, writes the incoming R0,
        /// R1, R2, R3 and the stack word at entry SP to R0+4 through R0+0x14, then calls
        /// FUN_02005890 with the same R0. Each call has its own resume point.
        /// </summary>
        public static void FUN_0200569C(RecompContext ctx) {
            NoteEntry(0x0200569Cu);
            uint returnTarget = (ctx.R14 & 0xFFFFFFFE);
            // Picks where to resume: after the first call only the zero test and what follows run,
            // and after the second only the epilogue runs.
            bool resumeAtCheck = false;
            bool resumeAtExit = false;
            if (HasPendingResume) {
                if (TakePendingResume(0x020056ACu)) { resumeAtCheck = true; }
                else if (TakePendingResume(0x020056C0u)) { resumeAtExit = true; }
            }
            if (!resumeAtCheck && !resumeAtExit) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x02005680u, 2, true) + CPUTiming.FetchCycles(0x020056A0u, 6, true); NoteBlock(ctx, 0x0200569Cu); if ((long)NTRSched9.Cycles >= NTRSched9.NextEvent) { HandleEvents(ctx, 0x0200569Cu); }
                uint sp = ctx.R13;
                // Six words, R3 to R7 and LR, form a 24-byte frame. This is why the stack argument
                // is read at sp+24 later.
                uint frame = sp - 0x18;
                NTRMem9.Write32(frame,ctx.R3);
                NTRMem9.Write32(frame + 4,ctx.R4);
                NTRMem9.Write32(frame + 8,ctx.R5);
                NTRMem9.Write32(frame + 0xc,ctx.R6);
                NTRMem9.Write32(frame + 0x10,ctx.R7);
                NTRMem9.Write32(frame + 0x14,ctx.R14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 0x18;
                // Inputs move into R4 to R7 so they are still available after the call to
                // FUN_02005830, which receives R0 = 1.
                ctx.R5 = ctx.R0;
                ctx.R0 = 1;
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                // Flag-setting copy of R3 into R7. The compare after the call overwrites these
                // flags.
                uint lhs = ctx.R3;
                uint rhs = 0;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R7 = sum;
                NTRSched9.Cycles += CPUTiming.JumpCycles(0x02005830u, true);
                ctx.R14 = 0x020056AD;
                PushActiveCall(0x020056ACu);
                Funcs.FUN_02005830(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020056ACu)) { return; }
            }
            if (!resumeAtExit) {
                NTRSched9.Cycles += CPUTiming.FetchCycles(0x020056A0u, 2, true);
                // Z is set only when FUN_02005830 returned 0. That case skips the stores and the
                // second call and leaves R0 = 0 for the caller.
                uint cmpLhs = ctx.R0;
                uint cmpRhs = 0;
                uint cmpResult = cmpLhs - cmpRhs;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                if (ctx.Z) {
                    NTRSched9.Cycles += CPUTiming.JumpCycles(0x020056C0u, true);
                } else {
                    NTRSched9.Cycles += CPUTiming.FetchCycles(0x020056A0u, 8, true);
                    // Stores use the returned R0 as a base. For a call that came from
                    // FUN_0200561C, 0x1e lands at R0+4.
                    NTRMem9.Write32(ctx.R0 + 4, ctx.R5);
                    NTRMem9.Write32(ctx.R0 + 8, ctx.R4);
                    NTRMem9.Write32(ctx.R0 + 0xc, ctx.R6);
                    // sp+24 is the caller's reserved slot just above this 24-byte frame, so R1
                    // gets the word the caller stored there.
                    ctx.R1 = Loads.Word(ctx.R13 + 24);
                    NTRMem9.Write32(ctx.R0 + 0x10, ctx.R7);
                    NTRMem9.Write32(ctx.R0 + 0x14, ctx.R1);
                    NTRSched9.Cycles += CPUTiming.JumpCycles(0x02005890u, true);
                    ctx.R14 = 0x020056C1;
                    PushActiveCall(0x020056C0u);
                    // FUN_02005890 receives the same non-zero R0 whose fields were just written.
                    Funcs.FUN_02005890(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020056C0u)) { return; }
                }
            }
            uint returnAddr;
            // The loop lets the epilogue run again when the popped return address is this
            // function's own exit at 0x020056C0: continue pops the next six-word frame instead of
            // jumping.
            while (true) {
                NTRSched9.Cycles += 1 + CPUTiming.FetchCycles(0x020056C0u, 1, true);
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R3 = NTRMem9.Read32(popBase);
                ctx.R4 = NTRMem9.Read32(popBase + 4);
                ctx.R5 = NTRMem9.Read32(popBase + 8);
                ctx.R6 = NTRMem9.Read32(popBase + 0xc);
                ctx.R7 = NTRMem9.Read32(popBase + 0x10);
                returnAddr = NTRMem9.Read32(popBase + 0x14);
                NTRSched9.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = stackTop + 24;
                NTRSched9.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                if ((returnAddr & 0xfffffffe) != returnTarget) {
                    if ((returnAddr & 0xfffffffe) == 0x020056C0) {
                        continue;
                    }
                    // 0x0200569E plus 0x24 is 0x020056C2, so other addresses from 0x0200569E to
                    // 0x020056C1 raise JumpError.
                    if ((returnAddr & 0xfffffffe) - 0x0200569Eu < 0x24u) {
                        throw JumpError("FUN_0200569C", 0x020056C0u, returnAddr);
                    }
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, returnAddr);
                    TailJump(ctx, linkReg, returnTarget);
                }
                break;
            }
            // The Thumb bit comes from bit 0 of the last address popped by the loop.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddr & 1) << 5), 255);
        }
    }
}
