/*
 * Routines for the emulated ARM9 that work on a shared RecompContext holding registers and flags.
 * Each one charges fetch, jump and memory cycles to the scheduler's counter and services events
 * once the counter reaches NextEvent. Each pushes registers and the return address onto the
 * emulated stack with Memory.Write32, calls other functions with R14 set to an odd return address,
 * and pops them again at the end. A pending-resume check at entry lets an unwound call chain
 * re-enter right after any of these calls. The popped return address decides the exit: the
 * caller's address updates the Thumb bit in CPSR, a labelled address inside the method jumps
 * there, any other address inside the method throws, and outside addresses go through IndirectJump
 * and TailJump.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Builds a 16-byte block of four words at the bottom of a 272-byte stack frame and passes
        /// its address to FUN_02032D04 twice, first with R1 = 0 and then with R1 = 1. If the first
        /// result is signed greater than zero, both results go to FUN_0206808C. Otherwise the 256
        /// bytes at SP+16 are filled through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4, then
        /// passed with the incoming R0 to FUN_020A5B64. R0 on return is whatever R5 holds at the
        /// end.
        /// </summary>
        public static void FUN_0203AEAC(RecompContext ctx)
        {
            // Entry is noted before the resume check, so re-entry during unwinding is recorded the
            // same way as a normal call.
            LibRecomp.ARM9.Recomp.NoteEntry(0x203AEACu);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // return address with it to recognise an ordinary return.
            var _lr = ctx.R14 & ~1u;
            // Each TakePendingResume checks one call site in this method and jumps to the label
            // just after that call. This skips the prologue and every earlier step, so registers
            // and stack must already hold the state of the interrupted run.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEB6u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AECAu)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AED4u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEE4u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEEAu)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEF2u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEFAu)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AEFEu)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF04u)) goto L8;
            }
            // Charges the first block's fetch cost, then notes the block and services scheduler
            // events once the cycle counter reaches NextEvent, all before any register is pushed.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEA0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203AEACu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x203AEACu);

            // Pushes R4, R5, R6 and LR as one 16-byte block, with R4 at the lowest address and LR
            // at the old SP-4. The saved LR is read back at the end as the return address, and the
            // sequential-access saving is taken off the cycle count.
            var origR13_1 = ctx.R13;
            var _addr_1 = origR13_1 - 16u;
            NTRModern.ARM9.Memory.Write32(_addr_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_1, 4, true);
            // SP is lowered only after all four writes, which are addressed from the SP value on
            // entry.
            ctx.R13 = origR13_1 - 16u;
            // Alu
            ctx.R13 = (ctx.R13 - 272u);
            // Alu
            var _v2982write = ctx.R0;
            var _v2983write = 0u;
            // Copies the argument R0 into R4 by adding zero, which also sets flags. C and V always
            // end false because the result equals the input, and Z is set only when R0 is 0.
            var _v2984res = unchecked(_v2982write + _v2983write);
            ctx.N = ((int)_v2984res) < 0;
            ctx.Z = _v2984res == 0;
            ctx.C = _v2984res < _v2982write;
            ctx.V = (((int)(_v2982write ^ _v2984res) & (int)(_v2983write ^ _v2984res)) < 0);
            // R4 keeps the incoming argument across FUN_020A532C, which receives R0 unchanged.
            ctx.R4 = _v2984res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20A532Cu, true);
            // Call pattern used throughout: R14 gets the return address with bit 0 set, and the
            // call site is pushed for the duration of the call. If the callee leaves the runtime
            // unwinding and TryResumeAt refuses this call site, the method returns at once without
            // its epilogue.
            ctx.R14 = 0x203AEB7u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AEB6u); Funcs.FUN_020A532C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AEB6u)) return;
        // Resume point for the call above; control arrives by falling through or from the
        // pending-resume check.
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEA0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEC0u, 5, true);
            ctx.R1 = 0;
            // Lays out the 16-byte block at SP: FUN_020A532C's result at SP+0 and SP+8, and the
            // incoming argument at SP+4 and SP+12. R6 keeps the block address for both
            // FUN_02032D04 calls.
            ctx.R6 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);

            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);

            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // Alu
            var _v2985write = ctx.R6;
            var _v2986write = 0u;
            var _v2987res = unchecked(_v2985write + _v2986write);
            // N and Z are not computed for this add, because the zero move just below sets them
            // before anything reads them.
            ctx.C = _v2987res < _v2985write;
            ctx.V = (((int)(_v2985write ^ _v2987res) & (int)(_v2986write ^ _v2987res)) < 0);
            ctx.R0 = _v2987res;
            // Alu
            var _v2988write = 0u;
            ctx.N = ((int)_v2988write) < 0;
            ctx.Z = _v2988write == 0;
            // R5 = 0 is what the FUN_0206808C path returns, unless a callee changes R5.
            ctx.R5 = _v2988write;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032D04u, true);
            // First FUN_02032D04 call, with R0 = block address and R1 = 0.
            ctx.R14 = 0x203AECBu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AECAu); Funcs.FUN_02032D04(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AECAu)) return;
        L1:;
            // The move below saves the first FUN_02032D04 result in R4 before R0 is reused as the
            // block pointer.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEC0u, 5, true);
            // Alu
            ctx.R4 = ctx.R0;
            // Alu
            var _v2999write = ctx.R6;
            var _v3000write = 0u;
            var _v3001res = unchecked(_v2999write + _v3000write);
            ctx.C = _v3001res < _v2999write;
            ctx.V = (((int)(_v2999write ^ _v3001res) & (int)(_v3000write ^ _v3001res)) < 0);
            ctx.R0 = _v3001res;
            // Alu
            var _v3002write = 1u;
            ctx.N = ((int)_v3002write) < 0;
            ctx.Z = _v3002write == 0;
            ctx.R1 = _v3002write;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032D04u, true);
            // Second FUN_02032D04 call on the same block, with R1 = 1.
            ctx.R14 = 0x203AED5u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AED4u); Funcs.FUN_02032D04(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AED4u)) return;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEC0u, 3, true);
            // The second result is kept in R1 only on the FUN_0206808C path; the other path
            // overwrites R1 with a constant.
            ctx.R1 = ctx.R0;
            // Compares the first result in R4 with 0 as a signed value, updating N, Z and V but
            // not C. The branch is taken only when the result is greater than zero. R4 = 3 gives
            // Z, N and V all false, so it jumps; R4 = 0 sets Z and R4 = 0xFFFFFFFF sets N, and
            // both fall through.
            var _v3026flags = (ctx.R4, 0);
            ctx.N = ((int)(_v3026flags.R4 - _v3026flags.Item2)) < 0;
            ctx.Z = (_v3026flags.R4 - _v3026flags.Item2) == 0;
            ctx.V = ((((int)(_v3026flags.R4 ^ _v3026flags.Item2)) & ((int)(_v3026flags.R4 ^ (_v3026flags.R4 - _v3026flags.Item2)))) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
              NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203AEFEu, true);
              goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 2, true);
            // Path for a first result of zero or less: R4 points at the 256-byte buffer above the
            // block and stays there for the next four calls.
            ctx.R4 = ctx.R13 + 16;
            // The constant comes from a literal word at 0x203AF0C, so that word's load cost is
            // charged before it is placed in R1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x203AF0Cu);
            ctx.R1 = 0x20FC364u;
            // Alu
            var _v3039write = ctx.R4;
            var _v3040write = 0u;
            var _v3041res = unchecked(_v3039write + _v3040write);
            ctx.N = ((int)_v3041res) < 0;
            ctx.Z = _v3041res == 0;
            ctx.C = _v3041res < _v3039write;
            ctx.V = (((int)(_v3039write ^ _v3041res) & (int)(_v3040write ^ _v3041res)) < 0);
            ctx.R0 = _v3041res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200FD34u, true);
            // FUN_0200FD34 gets the buffer in R0 and the constant address in R1.
            ctx.R14 = 0x203AEE5u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AEE4u); Funcs.FUN_0200FD34(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AEE4u)) return;
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 3, true);
            // Alu
            var _v3048write = ctx.R4;
            var _v3049write = 0u;
            var _v3050res = unchecked(_v3048write + _v3049write);
            ctx.N = ((int)_v3050res) < 0;
            ctx.Z = _v3050res == 0;
            ctx.C = _v3050res < _v3048write;
            ctx.V = (((int)(_v3048write ^ _v3050res) & (int)(_v3049write ^ _v3050res)) < 0);
            ctx.R0 = _v3050res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200FD20u, true);
            // FUN_0200FD20 receives the buffer, and its R0 result is then used as an offset into
            // it.
            ctx.R14 = 0x203AEEBu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AEEAu); Funcs.FUN_0200FD20(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AEEAu)) return;
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x203AF10u);
            ctx.R1 = 0x20FC37Du;
            // Alu
            var _v3057write = ctx.R4;
            var _v3058write = ctx.R0;
            // R0 = buffer + FUN_0200FD20's result. For example, a result of 10 gives R0 = SP+26,
            // and FUN_0200FBC4 then receives that address with a second constant address in R1.
            var _v3059res = unchecked(_v3057write + _v3058write);
            ctx.N = ((int)_v3059res) < 0;
            ctx.Z = _v3059res == 0;
            ctx.C = _v3059res < _v3057write;
            ctx.V = (((int)(_v3057write ^ _v3059res) & (int)(_v3058write ^ _v3059res)) < 0);
            ctx.R0 = _v3059res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200FBC4u, true);
            ctx.R14 = 0x203AEF3u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AEF2u); Funcs.FUN_0200FBC4(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AEF2u)) return;
        L5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 4, true);
            // Reloads the incoming argument from SP+4, where it was stored before the first
            // FUN_02032D04 call, because every call since has overwritten R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // Alu
            var _v3066write = ctx.R4;
            var _v3067write = 0u;
            var _v3068res = unchecked(_v3066write + _v3067write);
            ctx.N = ((int)_v3068res) < 0;
            ctx.Z = _v3068res == 0;
            ctx.C = _v3068res < _v3066write;
            ctx.V = (((int)(_v3066write ^ _v3068res) & (int)(_v3067write ^ _v3068res)) < 0);
            ctx.R1 = _v3068res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20A5B64u, true);
            // FUN_020A5B64 gets the argument in R0 and the buffer in R1; its result becomes the
            // return value through R5.
            ctx.R14 = 0x203AEFBu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AEFAu); Funcs.FUN_020A5B64(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AEFAu)) return;
        L6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 2, true);
            ctx.R5 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203AF04u, true);
            // Skips the FUN_0206808C path.
            goto L8;
        // Reached by the branch for a positive first result, by resume, or when the popped return
        // address is 0x203AEFE.
        L7:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AEE0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF00u, 2, true);
            // Alu
            var _v3078write = ctx.R4;
            var _v3079write = 0u;
            var _v3080res = unchecked(_v3078write + _v3079write);
            ctx.N = ((int)_v3080res) < 0;
            ctx.Z = _v3080res == 0;
            ctx.C = _v3080res < _v3078write;
            ctx.V = (((int)(_v3078write ^ _v3080res) & (int)(_v3079write ^ _v3080res)) < 0);
            ctx.R0 = _v3080res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206808Cu, true);
            // FUN_0206808C gets the first FUN_02032D04 result in R0 and the second in R1.
            ctx.R14 = 0x203AF05u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF04u); Funcs.FUN_0206808C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF04u)) return;
        // Common exit, where R5 holds either FUN_020A5B64's result or the earlier zero.
        L8:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF00u, 3, true);
            // Alu
            var _v3088write = ctx.R5;
            var _v3089write = 0u;
            var _v3090res = unchecked(_v3088write + _v3089write);
            ctx.N = ((int)_v3090res) < 0;
            ctx.Z = _v3090res == 0;
            ctx.C = _v3090res < _v3088write;
            ctx.V = (((int)(_v3088write ^ _v3090res) & (int)(_v3089write ^ _v3090res)) < 0);
            // The return value is copied into R0, with flags set from it.
            ctx.R0 = _v3090res;
            // Alu
            var _v2995write = (ctx.R13 + 272u);
            // Frees the 272-byte area, then pops R4, R5, R6 and the saved LR from the same offsets
            // the prologue used, leaving SP at its value on entry.
            ctx.R13 = _v2995write;
            var _v2996read = ctx.R13;
            var _v2997read = _v2996read;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v2997read);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v2997read + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v2997read + 8);
            // The popped LR is not written to a register; it is the target of the jump below.
            var _v2998read = NTRModern.ARM9.Memory.Read32(_v2997read + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v2997read, 4, false);
            ctx.R13 = _v2996read + 16;
            // IndirectJump
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_v2998read, (_v2998read & 1u) != 0);
            // An ordinary return goes to the CPSR update.
            if ((_v2998read & ~1u) == _lr) goto L9;
            // A popped address that names a label here continues at that label instead of leaving;
            // 0x203AEFE and 0x203AF04 are the only such targets.
            if (((_v2998read & ~1u) == 0x203AEFEu)) goto L7;
            if (((_v2998read & ~1u) == 0x203AF04u)) goto L8;
            // Any other address inside this method's range has no label to land on, and raises a
            // jump error naming the pop at 0x203AF08.
            if ((_v2998read & ~1u) >= 0x203AEAEu && (_v2998read & ~1u) < 0x203AF14u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203AEAC", 0x0203AF08u, _v2998read);
            // R14 is captured before IndirectJump runs the target, so TailJump receives that value
            // together with the caller's return address.
            var _tailTarget2999 = ctx.R14;
            // IndirectJump
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _v2998read);
            // LiftTail
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tailTarget2999, _lr);
        L9:;
          // Clears bit 5 (Thumb state) of CPSR and sets it from bit 0 of the return address. For
          // example, 0x203AF05 leaves Thumb state on.
          ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v2998read & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Keeps R3 and LR on the stack and calls FUN_020A532C, then FUN_0205D580. It returns 0 in
        /// R0 without reading either call's result.
        /// </summary>
        public static void FUN_0203AF14(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x203AF14u);
            var _lr = ctx.R14 & ~1u;
            // Only these two call sites can be resumed here.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF1Au)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF1Eu)) goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF00u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203AF14u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x203AF14u);

            // Pushes R3 and LR, with R3 at the lower address; only the LR slot is later used as a
            // return address.
            var origR13_1 = ctx.R13;
            var _addr_1 = origR13_1 - 8u;
            NTRModern.ARM9.Memory.Write32(_addr_1, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_1, 2, true);
            ctx.R13 = origR13_1 - 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20A532Cu, true);
            // R0 to R3 reach FUN_020A532C exactly as the caller passed them.
            ctx.R14 = 0x203AF1Bu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF1Au); Funcs.FUN_020A532C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF1Au)) return;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF00u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205D580u, true);
            // FUN_0205D580 receives whatever registers FUN_020A532C leaves behind.
            ctx.R14 = 0x203AF1Fu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF1Eu); Funcs.FUN_0205D580(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF1Eu)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF00u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF20u, 1, true);
            // Alu
            var _v2930write = 0u;
            // R0 = 0 is the return value whatever the two calls produced; Z is set and N is
            // cleared.
            ctx.N = ((int)_v2930write) < 0;
            ctx.Z = _v2930write == 0;
            ctx.R0 = _v2930write;
            var _v2931read = ctx.R13;
            var _v2932read = _v2931read;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_v2932read);
            var _v2933read = NTRModern.ARM9.Memory.Read32(_v2932read + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v2932read, 2, false);
            // SP returns to its entry value after the two-word pop.
            ctx.R13 = _v2931read + 8;
            // IndirectJump
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_v2933read, (_v2933read & 1u) != 0);
            // This method has no internal return targets, so any address other than the caller's
            // that falls in 0x203AF16 to 0x203AF21 throws.
            if ((_v2933read & ~1u) == _lr) goto L2;
            if ((_v2933read & ~1u) >= 0x203AF16u && (_v2933read & ~1u) < 0x203AF22u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203AF14", 0x0203AF20u, _v2933read);
            var _tailTarget2934 = ctx.R14;
            // IndirectJump
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _v2933read);
            // LiftTail
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tailTarget2934, _lr);
        L2:;
          // An even popped address clears bit 5, leaving the CPU in ARM state.
          ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v2933read & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Builds the same four-word block as FUN_0203AEAC in a 16-byte frame and calls
        /// FUN_02032D04 on it with R1 = 0 and then R1 = 1. It then passes three values to
        /// FUN_02031CE0: the word at offset 12 of the pointer stored at 0x219C0D0, the first
        /// FUN_02032D04 result, and a flag that is 1 only when the second result is zero. On a
        /// normal exit it returns 0.
        /// </summary>
        public static void FUN_0203AF24(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x203AF24u);
            var _lr = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF2Eu)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF48u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF54u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF5Au)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203AF64u)) goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF20u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203AF24u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x203AF24u);

            // Pushes R3 to R7 and LR as a 24-byte block, with R3 lowest and LR highest; SP then
            // drops 16 more bytes for the block.
            var origR13_1 = ctx.R13;
            var _addr_1 = origR13_1 - 24u;
            NTRModern.ARM9.Memory.Write32(_addr_1, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_addr_1 + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_1, 6, true);
            ctx.R13 = origR13_1 - 24u;
            // Alu
            ctx.R13 = (ctx.R13 - 16u);
            // Alu
            var _v2935write = ctx.R0;
            var _v2936write = 0u;
            var _v2937res = unchecked(_v2935write + _v2936write);
            ctx.N = ((int)_v2937res) < 0;
            ctx.Z = _v2937res == 0;
            ctx.C = _v2937res < _v2935write;
            ctx.V = (((int)(_v2935write ^ _v2937res) & (int)(_v2936write ^ _v2937res)) < 0);
            // R4 keeps the argument through FUN_020A532C.
            ctx.R4 = _v2937res;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20A532Cu, true);
            ctx.R14 = 0x203AF2Fu; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF2Eu); Funcs.FUN_020A532C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF2Eu)) return;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF20u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF40u, 4, true);
            // Same block layout as FUN_0203AEAC: FUN_020A532C's result at SP+0 and SP+8, and the
            // argument at SP+4 and SP+12.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);

            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // The literal at 0x203AF6C gives the address 0x219C0D0, and the word stored there is
            // then used as a pointer.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x203AF6Cu);
            ctx.R0 = 0x219C0D0u;
            ctx.R5 = ctx.R13;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // These stores must run before the load below, which replaces the argument in R4 with
            // the word at offset 12 from that pointer.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            // Alu
            var _v2938write = ctx.R5;
            var _v2939write = 0u;
            var _v2940res = unchecked(_v2938write + _v2939write);
            ctx.C = _v2940res < _v2938write;
            ctx.V = (((int)(_v2938write ^ _v2940res) & (int)(_v2939write ^ _v2940res)) < 0);
            ctx.R0 = _v2940res;
            ctx.R1 = 0;
            // Alu
            var _v2953write = 0u;
            ctx.N = ((int)_v2953write) < 0;
            ctx.Z = _v2953write == 0;
            // R7 keeps this zero as the flag value used when the second result is nonzero.
            ctx.R7 = _v2953write;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032D04u, true);
            // First FUN_02032D04 call on the block with R1 = 0; its result is kept in R6.
            ctx.R14 = 0x203AF49u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF48u); Funcs.FUN_02032D04(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF48u)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF40u, 6, true);
            ctx.R6 = ctx.R0;
            // Alu
            var _v2963write = ctx.R5;
            var _v2964write = 0u;
            var _v2965res = unchecked(_v2963write + _v2964write);
            ctx.C = _v2965res < _v2963write;
            ctx.V = (((int)(_v2963write ^ _v2965res) & (int)(_v2964write ^ _v2965res)) < 0);
            ctx.R0 = _v2965res;
            // Alu
            var _v2966write = 1u;
            ctx.N = ((int)_v2966write) < 0;
            ctx.Z = _v2966write == 0;
            ctx.R1 = _v2966write;
            // Alu
            var _v2967write = 1u;
            ctx.N = ((int)_v2967write) < 0;
            ctx.Z = _v2967write == 0;
            // R5 is preset to 1, the flag value used when the second result is zero.
            ctx.R5 = _v2967write;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032D04u, true);
            // Second FUN_02032D04 call on the block with R1 = 1.
            ctx.R14 = 0x203AF55u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF54u); Funcs.FUN_02032D04(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF54u)) return;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF40u, 2, true);
            // Alu
            var _v3012read = ctx.R0;
            // Tests the second result for zero and updates only Z. Zero keeps R5 = 1 and skips the
            // move; any other value replaces R5 with R7's 0. For example, a result of 5 gives R2 =
            // 0 in the call below, and a result of 0 gives R2 = 1.
            var _v3013flags = (_v3012read, 0);
            ctx.Z = (_v3013flags._v3012read - _v3013flags.Item2) == 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203AF5Au, true);
            else
            {
              NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF40u, 1, true);
              ctx.R5 = ctx.R7;
            }
        // Also the landing point when the popped return address is 0x203AF5A.
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF40u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF60u, 2, true);
            // Alu
            var _v3014write = ctx.R4;
            // FUN_02031CE0 receives R0 = the word from offset 12, R1 = the first FUN_02032D04
            // result and R2 = the flag.
            var _v3015res = _v3014write;
            ctx.R0 = _v3015res;
            // Alu
            var _v3016write = ctx.R6;
            var _v3017res = _v3016write;
            ctx.R1 = _v3017res;
            // Alu
            var _v3018write = ctx.R5;
            var _v3019write = 0u;
            var _v3020res = unchecked(_v3018write + _v3019write);
            ctx.N = ((int)_v3020res) < 0;
            ctx.Z = _v3020res == 0;
            ctx.C = _v3020res < _v3018write;
            ctx.V = (((int)(_v3018write ^ _v3020res) & (int)(_v3019write ^ _v3020res)) < 0);
            ctx.R2 = _v3020res;
            // Passing false charges this jump as entering ARM code, unlike the other calls here;
            // bit 0 of the R14 set next still marks the return as Thumb.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2031CE0u, false);
            ctx.R14 = 0x203AF65u; LibRecomp.ARM9.Recomp.PushActiveCall(0x203AF64u); Funcs.FUN_02031CE0(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203AF64u)) return;
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x203AF60u, 3, true);
            // Alu
            var _v3021write = 0u;
            // Returns 0 whatever FUN_02031CE0 produced.
            ctx.N = ((int)_v3021write) < 0;
            ctx.Z = _v3021write == 0;
            ctx.R0 = _v3021write;
            // Alu
            var _v3023read = (ctx.R13 + 16u);
            // Drops the 16-byte block, then pops R3 to R7 and the return address in push order,
            // leaving SP at its entry value.
            ctx.R13 = _v3023read;
            var _v3024read = ctx.R13;
            var _v3025read = _v3024read;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_v3025read);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v3025read + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v3025read + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v3025read + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v3025read + 16);
            var _v3026read = NTRModern.ARM9.Memory.Read32(_v3025read + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v3025read, 6, false);
            ctx.R13 = _v3024read + 24;
            // IndirectJump
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_v3026read, (_v3026read & 1u) != 0);
            // Besides the caller's address, only 0x203AF5A is an accepted internal target; any
            // other address from 0x203AF26 to 0x203AF6F throws.
            if ((_v3026read & ~1u) == _lr) goto L5;
            if (((_v3026read & ~1u) == 0x203AF5Au)) goto L3;
            if ((_v3026read & ~1u) >= 0x203AF26u && (_v3026read & ~1u) < 0x203AF70u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203AF24", 0x0203AF68u, _v3026read);
            var _tailTarget3027 = ctx.R14;
            // IndirectJump
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _v3026read);
            // LiftTail
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tailTarget3027, _lr);
        L5:;
          ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v3026read & 1u) << 5), 0xFF);
        }
    }
}
