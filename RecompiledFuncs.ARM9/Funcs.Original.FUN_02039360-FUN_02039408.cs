/*
 * Runs three ARM9 Thumb routines against a shared RecompContext register file, the emulated Memory
 * and the Scheduler cycle counter. Each routine saves registers on the emulated stack at R13 and
 * reaches other Funcs routines through the same bracket: set R14 to the return address with bit 0
 * set, PushActiveCall, call, PopActiveCall, then return early if unwinding cannot resume at that
 * site. Each routine ends by putting 0 in R0 and popping the saved return address. The first two
 * build a 16-byte local block holding the entry R0 and the R0 left by FUN_020A532C, and pass its
 * address to FUN_02032D04. FUN_02039360 then runs a pair of calls 12 times or makes a single call,
 * and FUN_020393B0 calls FUN_0205EC40 15 times or once. A pending resume at entry jumps straight
 * to the label that follows the matching call site, so each call-site address has both a label and
 * a TakePendingResume check.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>0x02039360–0x020393b0</summary>
        public static void FUN_02039360(RecompContext ctx)
        {
            // 33788768 is 0x02039360, the start address in the summary. Each call-site constant
            // below is the address just after its bl, for example 33788778 = 0x0203936A.
            Recomp.NoteEntry(33788768u);
            // Bit 0 of the caller's return address is masked off (4294967294u is 0xFFFFFFFE), so
            // the epilogue can recognise a normal return whether or not the popped value carries
            // the Thumb bit.
            uint ldr_r14_saved = ctx.R14 & 4294967294u;
            // Resume dispatch runs only while the runtime reports a pending resume. The checks are
            // tried in address order, and the first one that accepts jumps past its call; if none
            // matches, execution starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33788778u)) goto _LV33788778;
                if (Recomp.TakePendingResume(33788798u)) goto _LV33788798;
                if (Recomp.TakePendingResume(33788802u)) goto _LV33788802;
                if (Recomp.TakePendingResume(33788810u)) goto _LV33788810;
                if (Recomp.TakePendingResume(33788820u)) goto _LV33788820;
                if (Recomp.TakePendingResume(33788822u)) goto _LV33788822;
                if (Recomp.TakePendingResume(33788828u)) goto _LV33788828;
                if (Recomp.TakePendingResume(33788832u)) goto _LV33788832;
                if (Recomp.TakePendingResume(33788836u)) goto _LV33788836;
                if (Recomp.TakePendingResume(33788842u)) goto _LV33788842;
            }
            // stmdb sp!, {r3-r5, lr}
            // (store-multiple @ 0x02039360)
            Scheduler.Cycles += CPUTiming.FetchCycles(33788768u, 5, true);
            Recomp.NoteBlock(ctx, 33788768u);
            // Pending scheduler events are handled before the push, once Cycles has reached
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788768u);
            {
                // Push: the registers go at R13-16 upward, lowest register at lowest address, and
                // R13 is moved only after every write. With R13 = 0x1000, R3 lands at 0xFF0, R14
                // at 0xFFC, and R13 ends at 0xFF0.
                uint _blk_base = ctx.R13;
                uint _blk_addr = _blk_base - 16u;
                Memory.Write32(_blk_addr, ctx.R3);
                Memory.Write32(_blk_addr + 4u, ctx.R4);
                Memory.Write32(_blk_addr + 8u, ctx.R5);
                Memory.Write32(_blk_addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_blk_addr, 4, true);
                ctx.R13 = _blk_base - 16u;
            }
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // add r4, r0, #0
            {
                // Adding 0 copies R0 into R4. C and V always come out false because the sum equals
                // the operand. N and Z follow the value, so R0 = 0x80000000 gives N = true and Z =
                // false.
                uint _al = ctx.R0;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R4 = _ar_sum;
            }
            // bl FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // Bit 0 set in the return address (33788778 | 1) marks a Thumb-state return.
            ctx.R14 = 33788779u;
            Recomp.PushActiveCall(33788778u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and this site is not the resume point, the method
            // returns at once, skipping the rest of the body and the epilogue pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788778u)) return;
        _LV33788778:
            // mov r1, sp
            Scheduler.Cycles += CPUTiming.FetchCycles(33788768u, 10, true);
            // The block is filled as [sp+0] = R0 from FUN_020A532C, [sp+4] = entry argument,
            // [sp+8] = R0 again, [sp+12] = entry argument.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            {
                // R0 becomes the block address held in R1. Only C and V are recomputed here, and
                // both end false.
                uint _al = ctx.R1;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R0 = _ar_sum;
            }
            // mov r1, #0
            ctx.R1 = 0u;
            // str r4, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            // str r4, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            {
                // R5 = 0 is both the loop counter's start and the argument passed on the
                // zero-result path.
                uint _ldr_v = 0u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R5 = _ldr_v;
            }
            // bl FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            // FUN_02032D04 receives R0 = block address and R1 = 0.
            ctx.R14 = 33788799u;
            Recomp.PushActiveCall(33788798u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788798u)) return;
        _LV33788798:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788768u, 1, true) + CPUTiming.FetchCycles(33788800u, 1, true);
            // bl FUN_02061764
            Scheduler.Cycles += CPUTiming.JumpCycles(33953636u, true);
            // FUN_02061764 gets no fresh arguments and sees the registers as FUN_02032D04 left
            // them.
            ctx.R14 = 33788803u;
            Recomp.PushActiveCall(33788802u);
            Funcs.FUN_02061764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788802u)) return;
        _LV33788802:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 4, true);
            // mov r0, #1
            ctx.R0 = 1u;
            {
                // R4 = 1 is kept as the argument for the nonzero-result path.
                uint _ldr_v = 1u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R4 = _ldr_v;
            }
            // bl FUN_020245D0
            Scheduler.Cycles += CPUTiming.JumpCycles(33703376u, true);
            // FUN_020245D0 is called with R0 = 1. Its R0 result picks between the two paths below.
            ctx.R14 = 33788811u;
            Recomp.PushActiveCall(33788810u);
            Funcs.FUN_020245D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788810u)) return;
        _LV33788810:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 2, true);
            // cmp r0, #0
            {
                // Only Z is needed by the beq that follows.
                uint _ldr_v = ctx.R0;
                ctx.Z = _ldr_v == 0u;
            }
            // beq
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33788822u, true);
                goto _LV33788822;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 3, true);
            // add r0, r4, #0
            {
                // Nonzero path: FUN_02064738 is called once with R0 = R4 = 1, and then the loop is
                // skipped.
                uint _al = ctx.R4;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R0 = _ar_sum;
            }
            // bl FUN_02064738
            Scheduler.Cycles += CPUTiming.JumpCycles(33965880u, true);
            ctx.R14 = 33788821u;
            Recomp.PushActiveCall(33788820u);
            Funcs.FUN_02064738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788820u)) return;
        _LV33788820:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 1, true);
            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(33788842u, true);
            // Jumps to the shared exit, which returns 0.
            goto _LV33788842;
        _LV33788822:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 3, true);
            // add r0, r5, #0
            {
                // Zero path: FUN_02064738 is called with R0 = R5 = 0 before the loop starts.
                uint _al = ctx.R5;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R0 = _ar_sum;
            }
            // bl FUN_02064738
            Scheduler.Cycles += CPUTiming.JumpCycles(33965880u, true);
            ctx.R14 = 33788829u;
            Recomp.PushActiveCall(33788828u);
            Funcs.FUN_02064738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788828u)) return;
        _LV33788828:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788800u, 2, true);
            // Loop head. Events are checked on each pass, so the scheduler is serviced between
            // iterations.
            Recomp.NoteBlock(ctx, 33788828u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788828u);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965812u, true);
                ctx.R14 = 33788833u;
                Recomp.PushActiveCall(33788832u);
                // FUN_020646F4 and FUN_020249A8 are not given fresh arguments; each sees whatever
                // registers the previous call left.
                Funcs.FUN_020646F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788832u)) return;
            }
        _LV33788832:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788832u, 2, true);
            // bl FUN_020249A8
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33788837u;
            Recomp.PushActiveCall(33788836u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788836u)) return;
        _LV33788836:
            // add r5, r5, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33788832u, 3, true);
            // With the counter at 11, the compare gives 11 - 12 = 0xFFFFFFFF, so N = true and V =
            // false, and the loop repeats. At 12 the result is 0, N equals V, and the loop ends.
            // The pair of calls therefore runs for R5 = 0 through 11, which is 12 times.
            ctx.R5 = ctx.R5 + 1u;
            // cmp r5, #0xc
            {
                uint _cl = ctx.R5;
                uint _cr = 12u;
                uint _cr_n = _cl - _cr;
                ctx.N = (int)_cr_n < 0;
                ctx.Z = _cr_n == 0u;
                ctx.C = _cl >= _cr;
                ctx.V = ((((int)(_cl ^ _cr)) & ((int)(_cl ^ _cr_n))) < 0);
            }
            // blt
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33788828u, true);
                goto _LV33788828;
            }
        // Both paths meet here, and R0 = 0 becomes the return value.
        _LV33788842:
            // mov r0, #0
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33788832u, 3, true);
            {
                uint _ldr_v = 0u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R0 = _ldr_v;
            }
            // add sp, #0x10
            ctx.R13 = ctx.R13 + 16u;
            {
                // Pop: R3 to R5 are restored from the words the prologue wrote, and the fourth
                // word is the return target. R13 is moved only after every read.
                uint _lr_ptr = ctx.R13;
                uint _lr_addr = _lr_ptr;
                ctx.R3 = Memory.Read32(_lr_addr);
                ctx.R4 = Memory.Read32(_lr_addr + 4u);
                ctx.R5 = Memory.Read32(_lr_addr + 8u);
                uint _lr_target = Memory.Read32(_lr_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_addr, 4, false);
                ctx.R13 = _lr_ptr + 16u;
                // The jump cost uses bit 0 of the target to select Thumb or ARM state.
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_target, (_lr_target & 1u) != 0u);
                // A target equal to the caller's return address (bit 0 ignored) is a normal
                // return.
                if ((_lr_target & 4294967294u) == (ldr_r14_saved & 4294967294u)) goto _TR_FUNC_RET_LO;
                // A popped value that equals one of this method's branch labels continues inside
                // the method.
                switch (_lr_target & 4294967294u) {
                    case 33788822u: goto _LV33788822;
                    case 33788828u: goto _LV33788828;
                    case 33788842u: goto _LV33788842;
                    default: break;
                }
                // Any other target within 0x02039362..0x020393AF is an error. The test uses an
                // unsigned difference, so a target of 0x02039360 wraps to 0xFFFFFFFE, is not
                // thrown, and leaves through the indirect jump instead.
                if (((_lr_target & 4294967294u) - 33788770u) < 78u) throw Recomp.JumpError("FUN_02039360", 33788846u, _lr_target);
                // (jx: { ldmia sp!, {r3-r5, pc} })
                uint _tj_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _lr_target);
                Recomp.TailJump(ctx, _tj_lr, ldr_r14_saved);
            _TR_FUNC_RET_LO:
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((_lr_target & 1u)) << 5), 0xFFu);
                return;
            }
        }

        /// <summary>0x020393b0–0x02039408</summary>
        public static void FUN_020393B0(RecompContext ctx)
        {
            Recomp.NoteEntry(33788848u);
            // Bit 0 of the caller's return address is masked off, so the epilogue can recognise a
            // normal return whatever the popped Thumb bit.
            uint ldr_r14_saved = ctx.R14 & 4294967294u;
            // The first matching resume address jumps past its call; if none matches, execution
            // starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33788858u)) goto _LV33788858;
                if (Recomp.TakePendingResume(33788878u)) goto _LV33788878;
                if (Recomp.TakePendingResume(33788890u)) goto _LV33788890;
                if (Recomp.TakePendingResume(33788896u)) goto _LV33788896;
                if (Recomp.TakePendingResume(33788906u)) goto _LV33788906;
                if (Recomp.TakePendingResume(33788914u)) goto _LV33788914;
                if (Recomp.TakePendingResume(33788922u)) goto _LV33788922;
                if (Recomp.TakePendingResume(33788930u)) goto _LV33788930;
            }
            // stmdb sp!, {r4-r6, lr}
            // (store-multiple @ 0x020393b0)
            Scheduler.Cycles += CPUTiming.FetchCycles(33788832u, 5, true);
            Recomp.NoteBlock(ctx, 33788848u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788848u);
            {
                // Saves R4, R5, R6 and R14 at R13-16 upward, then lowers R13 by 16.
                uint _blk_base = ctx.R13;
                uint _blk_addr = _blk_base - 16u;
                Memory.Write32(_blk_addr, ctx.R4);
                Memory.Write32(_blk_addr + 4u, ctx.R5);
                Memory.Write32(_blk_addr + 8u, ctx.R6);
                Memory.Write32(_blk_addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_blk_addr, 4, true);
                ctx.R13 = _blk_base - 16u;
            }
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // add r4, r0, #0
            {
                // R4 holds the entry argument until the first FUN_02032D04 result replaces it.
                uint _al = ctx.R0;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R4 = _ar_sum;
            }
            // bl FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33788859u;
            Recomp.PushActiveCall(33788858u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788858u)) return;
        _LV33788858:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788832u, 3, true) + CPUTiming.FetchCycles(33788864u, 7, true);
            // mov r5, sp
            ctx.R5 = ctx.R13;
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            {
                uint _al = ctx.R5;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R0 = _ar_sum;
            }
            // mov r1, #0
            ctx.R1 = 0u;
            // str r4, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            // str r4, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            {
                // R6 = 0 is the value R5 takes when the second call returns 0.
                uint _ldr_v = 0u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R6 = _ldr_v;
            }
            // bl FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            // First call, with R0 = block address and R1 = 0. Its R0 result is kept in R4.
            ctx.R14 = 33788879u;
            Recomp.PushActiveCall(33788878u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788878u)) return;
        _LV33788878:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788864u, 6, true);
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // add r0, r5, #0
            {
                // R0 is the block address saved in R5 before the first call. Only C and V are
                // recomputed, and both end false.
                uint _al = ctx.R5;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R0 = _ar_sum;
            }
            // mov r1, #1
            ctx.R1 = 1u;
            // mov r5, #1
            {
                // R5 = 1 is the default, kept when the second call returns nonzero.
                uint _ldr_v = 1u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R5 = _ldr_v;
            }
            // bl FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            // Second call, with the same block address and R1 = 1. Only whether its result is zero
            // is used.
            ctx.R14 = 33788891u;
            Recomp.PushActiveCall(33788890u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788890u)) return;
        _LV33788890:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788864u, 2, true);
            // cmp r0, #0
            {
                uint _ldr_v = ctx.R0;
                ctx.Z = _ldr_v == 0u;
            }
            // bne
            if (!ctx.Z) {
                // On a nonzero result, branch over the mov so R5 stays 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(33788896u, true);
            } else {
                // On a zero result, R5 takes R6, which is 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(33788864u, 1, true);
                // mov r5, r6
                ctx.R5 = ctx.R6;
            }
        // R5 is now 1 if the second result was nonzero, and 0 otherwise.
        _LV33788896:
            // mov r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 4, true);
            // Clearing R0 and then inverting it gives 0xFFFFFFFF, the value the first result is
            // compared with.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            // cmp r4, r0
            {
                // Only Z is computed, which is all the following bne reads.
                uint _cl = ctx.R4;
                uint _cr = ctx.R0;
                uint _cr_n = _cl - _cr;
                ctx.Z = _cr_n == 0u;
            }
            // bne
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33788922u, true);
                goto _LV33788922;
            }
            // mov r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 1, true);
            // A first result of 0xFFFFFFFF starts a loop over R4 = 0 upward instead.
            ctx.R4 = 0u;
        _LV33788906:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 4, true);
            // Loop head. Events are handled between iterations.
            Recomp.NoteBlock(ctx, 33788906u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788906u);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r5, #0
            {
                uint _al = ctx.R5;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R1 = _ar_sum;
            }
            // bl FUN_0205EC40
            Scheduler.Cycles += CPUTiming.JumpCycles(33942592u, true);
            ctx.R14 = 33788915u;
            Recomp.PushActiveCall(33788914u);
            Funcs.FUN_0205EC40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788914u)) return;
        _LV33788914:
            // add r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 3, true);
            // At R4 = 14 the compare gives 14 - 15 < 0, so the loop repeats. At 15 the loop exits.
            // FUN_0205EC40 therefore runs for indices 0 through 14, which is 15 calls. Z is not
            // needed by the blt, so it is not updated.
            ctx.R4 = ctx.R4 + 1u;
            // cmp r4, #0xf
            {
                uint _cl = ctx.R4;
                uint _cr = 15u;
                uint _cr_n = _cl - _cr;
                ctx.N = (int)_cr_n < 0;
                ctx.C = _cl >= _cr;
                ctx.V = ((((int)(_cl ^ _cr)) & ((int)(_cl ^ _cr_n))) < 0);
            }
            // blt
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33788906u, true);
                goto _LV33788906;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 1, true);
            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(33788930u, true);
            goto _LV33788930;
        // Single call: R0 = first FUN_02032D04 result, R1 = the 0-or-1 value in R5.
        _LV33788922:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788896u, 3, true) + CPUTiming.FetchCycles(33788928u, 1, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r5, #0
            {
                uint _al = ctx.R5;
                uint _ar = 0u;
                uint _ar_el = _ar;
                uint _ar_sum = _al + _ar_el;
                ctx.N = (int)_ar_sum < 0;
                ctx.Z = _ar_sum == 0u;
                ctx.C = _ar_sum < _al;
                ctx.V = ((((int)(_al ^ _ar_sum)) & ((int)(_ar_el ^ _ar_sum))) < 0);
                ctx.R1 = _ar_sum;
            }
            // bl FUN_0205EC40
            Scheduler.Cycles += CPUTiming.JumpCycles(33942592u, true);
            ctx.R14 = 33788931u;
            Recomp.PushActiveCall(33788930u);
            Funcs.FUN_0205EC40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788930u)) return;
        _LV33788930:
            // mov r0, #0
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33788928u, 3, true);
            {
                uint _ldr_v = 0u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R0 = _ldr_v;
            }
            // add sp, #0x10
            ctx.R13 = ctx.R13 + 16u;
            {
                // Restores R4 to R6, and reads the fourth word as the return target.
                uint _lr_ptr = ctx.R13;
                uint _lr_addr = _lr_ptr;
                ctx.R4 = Memory.Read32(_lr_addr);
                ctx.R5 = Memory.Read32(_lr_addr + 4u);
                ctx.R6 = Memory.Read32(_lr_addr + 8u);
                uint _lr_target = Memory.Read32(_lr_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_addr, 4, false);
                ctx.R13 = _lr_ptr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_target, (_lr_target & 1u) != 0u);
                // A target equal to the caller's return address (bit 0 ignored) is an ordinary
                // return.
                if ((_lr_target & 4294967294u) == (ldr_r14_saved & 4294967294u)) goto _TR_FUNC_RET_LO;
                // Targets that match this method's branch labels continue inside the method.
                switch (_lr_target & 4294967294u) {
                    case 33788896u: goto _LV33788896;
                    case 33788906u: goto _LV33788906;
                    case 33788922u: goto _LV33788922;
                    case 33788930u: goto _LV33788930;
                    default: break;
                }
                // Other targets within 0x020393B2..0x02039407 are errors. The unsigned difference
                // wraps, so any address below 0x020393B2 falls through to the indirect jump.
                if (((_lr_target & 4294967294u) - 33788850u) < 86u) throw Recomp.JumpError("FUN_020393B0", 33788934u, _lr_target);
                // (jx: { ldmia sp!, {r4-r6, pc} })
                uint _tj_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _lr_target);
                Recomp.TailJump(ctx, _tj_lr, ldr_r14_saved);
            _TR_FUNC_RET_LO:
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((_lr_target & 1u)) << 5), 0xFFu);
                return;
            }
        }

        /// <summary>0x02039408–0x02039416</summary>
        public static void FUN_02039408(RecompContext ctx)
        {
            Recomp.NoteEntry(33788936u);
            // Bit 0 of the caller's return address is masked off for the return check in the
            // epilogue.
            uint ldr_r14_saved = ctx.R14 & 4294967294u;
            // Only the two call sites can be resumed, since this routine has no other branch
            // targets.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33788942u)) goto _LV33788942;
                if (Recomp.TakePendingResume(33788946u)) goto _LV33788946;
            }
            // stmdb sp!, {r3, lr}
            // (store-multiple @ 0x02039408)
            Scheduler.Cycles += CPUTiming.FetchCycles(33788928u, 3, true);
            Recomp.NoteBlock(ctx, 33788936u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788936u);
            {
                // Saves only R3 and R14, 8 bytes. No local block is reserved, so the pop reads
                // straight from R13.
                uint _blk_base = ctx.R13;
                uint _blk_addr = _blk_base - 8u;
                Memory.Write32(_blk_addr, ctx.R3);
                Memory.Write32(_blk_addr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_blk_addr, 2, true);
                ctx.R13 = _blk_base - 8u;
            }
            // bl FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33788943u;
            Recomp.PushActiveCall(33788942u);
            // FUN_020A532C receives this routine's arguments unchanged.
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788942u)) return;
        _LV33788942:
            // bl FUN_0205E25C
            Scheduler.Cycles += CPUTiming.FetchCycles(33788928u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33940060u, true);
            ctx.R14 = 33788947u;
            Recomp.PushActiveCall(33788946u);
            // FUN_0205E25C is given no fresh arguments and sees the registers as FUN_020A532C left
            // them.
            Funcs.FUN_0205E25C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788946u)) return;
        _LV33788946:
            // mov r0, #0
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33788928u, 2, true);
            {
                // Whatever the calls returned, this routine returns 0.
                uint _ldr_v = 0u;
                ctx.N = (int)_ldr_v < 0;
                ctx.Z = _ldr_v == 0u;
                ctx.R0 = _ldr_v;
            }
            {
                // Restores R3 and reads the saved return target, then releases the 8 bytes.
                uint _lr_ptr = ctx.R13;
                uint _lr_addr = _lr_ptr;
                ctx.R3 = Memory.Read32(_lr_addr);
                uint _lr_target = Memory.Read32(_lr_addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_addr, 2, false);
                ctx.R13 = _lr_ptr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr_target, (_lr_target & 1u) != 0u);
                // No switch follows, because this routine has no labels for a popped address to
                // land on.
                if ((_lr_target & 4294967294u) == (ldr_r14_saved & 4294967294u)) goto _TR_FUNC_RET_LO;
                // Targets within 0x0203940A..0x02039415 are errors. Anything else leaves through
                // the indirect jump below.
                if (((_lr_target & 4294967294u) - 33788938u) < 12u) throw Recomp.JumpError("FUN_02039408", 33788948u, _lr_target);
                // (jx: { ldmia sp!, {r3, pc} })
                uint _tj_lr = ctx.R14;
                // R14 is captured before IndirectJump and is passed with the entry return address
                // to TailJump.
                Recomp.IndirectJump(ctx, _lr_target);
                Recomp.TailJump(ctx, _tj_lr, ldr_r14_saved);
            _TR_FUNC_RET_LO:
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((_lr_target & 1u)) << 5), 0xFFu);
                return;
            }
        }
    }
}
