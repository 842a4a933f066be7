/*
 * Two methods that each carry out a fixed run of ARM9 guest instructions against a RecompContext:
 * they move values between registers, set the N, Z, C and V flags, use guest memory through
 * NTRModern.ARM9.Memory, and adjust Scheduler.Cycles for each step. Both follow one shape. They
 * record entry and can resume straight after a call site. They push registers onto the guest stack
 * at R13 and call other Funcs methods with arguments in R0 to R2. Finally they pop the saved
 * registers and a return address and leave. Before each call, R14 is set to an odd value that
 * equals the address given to PushActiveCall once bit 0 is cleared, so the callee can recognise
 * its own return.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02021114(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33689876);
            // f_thunk is the incoming R14 with bit 0 cleared. For example, a caller that sets R14
            // = 33689889 gives 33689888. The exit code compares the popped return address with it
            // to decide between a plain return and a jump.
            var f_thunk = ctx.R14 & 4294967294;
            // When a resume is pending and it matches one of this method's call sites, execution
            // continues right after that call. The entry cycle charge and the stack push are
            // skipped.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33689888)) goto L_02021134;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33689894)) goto L_0202113A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689856, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33689876);
            // Pending scheduler events are handled only once the cycle count has reached
            // NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33689876);
            uint _r13 = ctx.R13;
            // Full-descending push: R4 goes to R13-8 and R14 to R13-4, and then R13 drops by 8.
            // The pop at the end reads the same two slots back.
            uint _addr = _r13 - 8;
            NTRModern.ARM9.Memory.Write32(_addr, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_addr + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr, 2, true);
            ctx.R13 = _r13 - 8;
            ctx.R1 = ctx.R2;
            // R4 is saved in the prologue and restored at exit, so it can keep the first argument
            // across the FUN_02021080 call and later pass it as R0 to FUN_02005DB0.
            ctx.R4 = ctx.R0;
            uint _op_b = ctx.R3;
            uint _op_c = 0;
            // Adding zero copies R3 into R2 while setting flags. C and V always come out false,
            // and N and Z follow the value. For example, R3 = 2147483648 gives N true and Z false.
            uint _r = _op_b + _op_c;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _op_b;
            ctx.V = ((_op_b ^ _r) & (_op_c ^ _r)) >> 31 != 0;
            ctx.R2 = _r;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33689728, true);
            ctx.R14 = 33689889;
            LibRecomp.ARM9.Recomp.PushActiveCall(33689888);
            Funcs.FUN_02021080(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at this call site, the method
            // returns at once and leaves the unwind to its caller.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33689888)) return;
    L_02021134:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689888, 3, true);
            uint _result__ = ctx.R4;
            uint _op_c__ = 0;
            uint _sum = _result__ + _op_c__;
            ctx.N = (int)_sum < 0;
            ctx.Z = _sum == 0;
            ctx.C = _sum < _result__;
            ctx.V = ((_result__ ^ _sum) & (_op_c__ ^ _sum)) >> 31 != 0;
            ctx.R0 = _sum;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33578416, true);
            ctx.R14 = 33689895;
            LibRecomp.ARM9.Recomp.PushActiveCall(33689894);
            Funcs.FUN_02005DB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33689894)) return;
    L_0202113A:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33689888, 1, true);
            uint _r131 = ctx.R13;
            uint _pop_addr = _r131;
            // Restores R4 and takes the return address from the slot where R14 was pushed.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop_addr);
            uint _ret_addr = NTRModern.ARM9.Memory.Read32(_pop_addr + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pop_addr, 2, false);
            ctx.R13 = _r131 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ret_addr, (_ret_addr & 1u) != 0);
            if ((_ret_addr & 4294967294) != f_thunk) {
                // The unsigned subtraction wraps for addresses below 33689878, so this throws only
                // for a masked return address in the 18 bytes from 33689878 upward. For example,
                // 33689880 gives 2 and throws, while 33689870 wraps to a huge value and does not.
                if (((_ret_addr & 4294967294) - 33689878) < 18) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021114", 33689894, _ret_addr);
                var _saved_lr = ctx.R14;
                // R14 is kept before the indirect jump so TailJump receives the value it had on
                // entry to this step.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ret_addr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _saved_lr, f_thunk);
            }
            // 4294967263 is every bit except bit 5. CPSR bit 5 is cleared and then set from bit 0
            // of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263 | (_ret_addr & 1u) << 5, 255);
        }


        public static void FUN_02021128(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33689896);
            var f_thunk = ctx.R14 & 4294967294;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33689914)) goto L_0202114A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33689928)) goto L_02021158;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33689936)) goto L_0202116C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689888, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33689896);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33689896);
            uint _r13 = ctx.R13;
            // Pushes R3 to R7 and R14 into 24 bytes below R13, lowest register at the lowest
            // address.
            uint _addr = _r13 - 24;
            NTRModern.ARM9.Memory.Write32(_addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_addr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_addr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_addr + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr, 6, true);
            ctx.R13 = _r13 - 24;
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R3;
            // The incoming R0 to R3 are parked in R5, R4, R6 and R7, which the pop restores at
            // exit, so they survive the three calls. FUN_02005F04 receives the original R2 and R3.
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R6;
            uint _op_b1 = ctx.R7;
            uint _op_c1 = 0;
            uint _r1 = _op_b1 + _op_c1;
            ctx.N = (int)_r1 < 0;
            ctx.Z = _r1 == 0;
            ctx.C = _r1 < _op_b1;
            ctx.V = ((_op_b1 ^ _r1) & (_op_c1 ^ _r1)) >> 31 != 0;
            ctx.R1 = _r1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33578756, true);
            ctx.R14 = 33689915;
            LibRecomp.ARM9.Recomp.PushActiveCall(33689914);
            Funcs.FUN_02005F04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33689914)) return;
    L_0202114A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689888, 2, true);
            // Only Z is updated. It is true when FUN_02005F04 returned in R0 the same value as the
            // original first argument, now in R5.
            uint _cmp_result = ctx.R5 - ctx.R0;
            ctx.Z = _cmp_result == 0;
            // On a mismatch, only the branch cost is charged and control falls through to
            // L_02021158, skipping the FUN_02005EE4 call.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33689928, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689888, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33689920, 4, true);
            ctx.R0 = ctx.R6;
            uint _op_b2 = ctx.R7;
            uint _op_c2 = 0;
            uint _r2 = _op_b2 + _op_c2;
            ctx.C = _r2 < _op_b2;
            ctx.V = ((_op_b2 ^ _r2) & (_op_c2 ^ _r2)) >> 31 != 0;
            ctx.R1 = _r2;
            // Loading zero into R2 leaves N false and Z true. C and V come from the zero add above
            // and are false.
            uint _result__ = 0;
            ctx.N = (int)_result__ < 0;
            ctx.Z = _result__ == 0;
            ctx.R2 = _result__;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33578724, true);
            ctx.R14 = 33689929;
            LibRecomp.ARM9.Recomp.PushActiveCall(33689928);
            Funcs.FUN_02005EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33689928)) return;
            }
    L_02021158:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33689920, 4, true);
            ctx.R0 = ctx.R5;
            uint _op_b3 = ctx.R5;
            uint _op_c3 = ctx.R4;
            // The second argument is the original R0 plus the original R1. C shows unsigned wrap;
            // for example, 4294967280 + 32 gives 16 with C true.
            uint _r3 = _op_b3 + _op_c3;
            ctx.N = (int)_r3 < 0;
            ctx.Z = _r3 == 0;
            ctx.C = _r3 < _op_b3;
            ctx.V = ((_op_b3 ^ _r3) & (_op_c3 ^ _r3)) >> 31 != 0;
            ctx.R1 = _r3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33576524, true);
            ctx.R14 = 33689937;
            LibRecomp.ARM9.Recomp.PushActiveCall(33689936);
            Funcs.FUN_0200564C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33689936)) return;
    L_0202116C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33689920, 1, true);
            uint _r131 = ctx.R13;
            uint _pop_addr = _r131;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_pop_addr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop_addr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_pop_addr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_pop_addr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_pop_addr + 16);
            uint _ret_addr = NTRModern.ARM9.Memory.Read32(_pop_addr + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pop_addr, 6, false);
            ctx.R13 = _r131 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ret_addr, (_ret_addr & 1u) != 0);
            if ((_ret_addr & 4294967294) != f_thunk) {
                // A return address equal to the resume point after the FUN_02005EE4 call continues
                // at L_02021158 inside this method instead of jumping.
                if ((_ret_addr & 4294967294) == 33689928) goto L_02021158;
                // Same wrapped-range test as in FUN_02021114: it throws for a masked return
                // address in the 40 bytes from 33689898.
                if (((_ret_addr & 4294967294) - 33689898) < 40) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021128", 33689936, _ret_addr);
                var _saved_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ret_addr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _saved_lr, f_thunk);
            }
            // As in FUN_02021114, CPSR bit 5, the ARM Thumb-state bit, is set from bit 0 of the
            // popped return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263 | (_ret_addr & 1u) << 5, 255);
        }

    }
}
