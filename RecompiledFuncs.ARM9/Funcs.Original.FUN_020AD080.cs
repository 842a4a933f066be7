/*
 * Runs a guest routine against the emulated ARM9 state in ctx. It pushes R3–R7 and the return
 * address onto the guest stack and reserves 32 bytes of locals, then calls FUN_020ACF3C twice to
 * fill two local two-word slots. From those slots it derives two values, passes their sum plus one
 * to FUN_020ABB5C, and hands the result to two FUN_0200E468 calls. Further results pass through
 * FUN_020A8D4C, FUN_020A410C and FUN_020A4174, then FUN_020A414C runs on each of three local
 * slots. Each of the twelve calls is wrapped in cycle accounting and active-call bookkeeping, with
 * a resume point after it, and the routine returns 1 in R0.
 */
#pragma warning disable SA1507
#pragma warning disable CS0219
#pragma warning disable SA1204

namespace RecompiledFuncs.ARM9;

using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in ctx.R0, R2 and R3, and R1 reaches the first callee unchanged; on the
        /// normal path R3–R7 and R13 end as they were at entry and R0 is set to 1.
        /// </summary>
        public static void FUN_020AD080(LibRecomp.RecompContext ctx)
        {
            // Entry is recorded at this routine's own address, the same value used below as the
            // first fetch address and block id.
            Recomp.NoteEntry(34263168u);
            // Bit 0 of the incoming link register is the Thumb marker, so it is cleared here; the
            // epilogue compares the popped address against this value to tell a plain return from
            // a redirected one.
            uint _lr_save = (uint)(ctx.R14 & ~(uint)1u);
            // A pending resume means an earlier run was unwound inside one of the twelve calls
            // below. Each check tries the address just after one call site and jumps to the label
            // that continues from there, so the frame setup is not repeated. If none matches,
            // execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34263196u)) { goto resume_L_20AD09C; }
                if (Recomp.TakePendingResume(34263206u)) { goto resume_L_20AD0A6; }
                if (Recomp.TakePendingResume(34263228u)) { goto resume_L_20AD0BC; }
                if (Recomp.TakePendingResume(34263240u)) { goto resume_L_20AD0C8; }
                if (Recomp.TakePendingResume(34263254u)) { goto resume_L_20AD0D6; }
                if (Recomp.TakePendingResume(34263268u)) { goto resume_L_20AD0E4; }
                if (Recomp.TakePendingResume(34263280u)) { goto resume_L_20AD0F0; }
                if (Recomp.TakePendingResume(34263290u)) { goto resume_L_20AD0FA; }
                if (Recomp.TakePendingResume(34263298u)) { goto resume_L_20AD102; }
                if (Recomp.TakePendingResume(34263304u)) { goto resume_L_20AD108; }
                if (Recomp.TakePendingResume(34263310u)) { goto resume_L_20AD10E; }
                if (Recomp.TakePendingResume(34263316u)) { goto resume_L_20AD114; }
            }
            // Charges fetch time for the first 14 instructions; pending scheduler events are
            // serviced only here, once per entry, and not at any resume label.
            Scheduler.Cycles += CPUTiming.FetchCycles(34263168u, 14, true);
            Recomp.NoteBlock(ctx, 34263168u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34263168u); }
	// The six registers are stored at ascending addresses from SP-24, R3 lowest and the full R14
	// with its Thumb bit highest; the epilogue reads them back in the same order from the same
	// base.
	uint _rop_r13 = ctx.R13;
	uint _dst_rle_0 = _rop_r13 - 24u;
	Memory.Write32(_dst_rle_0 + 0u, ctx.R3);
	Memory.Write32(_dst_rle_0 + 4u, ctx.R4);
	Memory.Write32(_dst_rle_0 + 8u, ctx.R5);
	Memory.Write32(_dst_rle_0 + 12u, ctx.R6);
	Memory.Write32(_dst_rle_0 + 16u, ctx.R7);
	Memory.Write32(_dst_rle_0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dst_rle_0, 6, true);
            ctx.R13 = ((uint)((_rop_r13 - 24u)));
            // Local layout: SP+0 keeps the incoming R3, SP+4 the first FUN_020ABB5C result, and
            // SP+8, SP+16 and SP+24 are two-word slots handed to callees by address.
            ctx.R13 = ((uint)((ctx.R13 - 32u)));
            // The incoming R2 and R0 are parked in R4 and R5, registers callees preserve under the
            // ARM convention, so they survive the two FUN_020ACF3C calls.
            ctx.R4 = ctx.R2;
            ctx.R2 = 0u;
            Memory.Write32(ctx.R13 + 0u, ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34263324u);
            // The slots at SP+16 and SP+24 get this same first word and a zero second word; R3
            // also carries it into the first call, and the second words at SP+20 and SP+28 are
            // read back as addresses after the calls.
            ctx.R3 = 16777217u;
            uint _rop_r0 = ctx.R0;
            uint _shift_scalar_0u = 0u;
            // Adding zero with flags acts as a flag-setting move: N and Z follow the value, while
            // C and V always come out false because the sum equals the operand. For R0 =
            // 0x80000000, N is true and Z false.
            uint _result_0 = ((uint)((_rop_r0 + _shift_scalar_0u)));
            ctx.N = ((int)((_result_0))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_0))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_0))) < ((uint)((_rop_r0)));
            ctx.V = (((int)(((_rop_r0) ^ (_result_0)) & ((_shift_scalar_0u) ^ (_result_0)))) < 0);
            ctx.R5 = _result_0;
            Memory.Write32(ctx.R13 + 28u, ctx.R2);
            Memory.Write32(ctx.R13 + 20u, ctx.R2);
            // The first call gets R0 = incoming R0, R1 = incoming R1, R2 = the SP+24 slot and R3 =
            // 16777217.
            ctx.R2 = ctx.R13 + 24u;
            Memory.Write32(ctx.R13 + 24u, ctx.R3);
            Memory.Write32(ctx.R13 + 16u, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34262844u, true);
            // The link value is the call site plus 1, marking a Thumb return. If the callee
            // unwinds, TryResumeAt decides whether to continue at the next label or return here
            // and pass the unwind upward.
            ctx.R14 = 34263197u;
            Recomp.PushActiveCall(34263196u);
            Funcs.FUN_020ACF3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263196u)) { return; }
            resume_L_20AD09C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263168u, 2, true) + CPUTiming.FetchCycles(34263200u, 3, true);
            ctx.R0 = ctx.R5;
            uint _rop_r4 = ctx.R4;
            uint _shift_scalar_1u = 0u;
            uint _result_1 = ((uint)((_rop_r4 + _shift_scalar_1u)));
            ctx.N = ((int)((_result_1))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_1))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_1))) < ((uint)((_rop_r4)));
            ctx.V = (((int)(((_rop_r4) ^ (_result_1)) & ((_shift_scalar_1u) ^ (_result_1)))) < 0);
            ctx.R1 = _result_1;
            // The second call gets the same R0, the incoming R2 as R1 and the SP+16 slot as R2; R3
            // is whatever the first call left.
            ctx.R2 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34262844u, true);
            ctx.R14 = 34263207u;
            Recomp.PushActiveCall(34263206u);
            Funcs.FUN_020ACF3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263206u)) { return; }
            resume_L_20AD0A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263200u, 11, true);
            // The second word of each slot is dereferenced at offset 20, giving R4 from the SP+24
            // slot and R7 from the SP+16 slot; R6 then holds their sum.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R4 = Loads.Word(ctx.R0 + 20u);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R7 = Loads.Word(ctx.R0 + 20u);
            ctx.R0 = ctx.R5;
            // FUN_020ABB5C gets the word at R5+140 as R0 and R6 + 1 as R1; with R4 = 5 and R7 = 3,
            // R6 = 8 and R1 = 9.
            ctx.R0 = ctx.R0 + 140u;
            ctx.R6 = ((uint)((ctx.R4 + ctx.R7)));
            ctx.R0 = Loads.Word(ctx.R0);
            uint _rop_r6 = ctx.R6;
            uint _shift_scalar_2u = 1u;
            uint _result_2 = ((uint)((_rop_r6 + _shift_scalar_2u)));
            ctx.N = ((int)((_result_2))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_2))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_2))) < ((uint)((_rop_r6)));
            ctx.V = (((int)(((_rop_r6) ^ (_result_2)) & ((_shift_scalar_2u) ^ (_result_2)))) < 0);
            ctx.R1 = _result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34257756u, true);
            ctx.R14 = 34263229u;
            Recomp.PushActiveCall(34263228u);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263228u)) { return; }
            resume_L_20AD0BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263200u, 2, true) + CPUTiming.FetchCycles(34263232u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            // The result is saved at SP+4 because R0 is overwritten by the next call; the first
            // FUN_0200E468 call then gets that result, the SP+24 slot's second word plus 28, and
            // R2 = R4.
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R1 = ctx.R1 + 28u;
            uint _rop_r4b = ctx.R4;
            uint _shift_scalar_3u = 0u;
            uint _result_3 = ((uint)((_rop_r4b + _shift_scalar_3u)));
            ctx.N = ((int)((_result_3))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_3))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_3))) < ((uint)((_rop_r4b)));
            ctx.V = (((int)(((_rop_r4b) ^ (_result_3)) & ((_shift_scalar_3u) ^ (_result_3)))) < 0);
            ctx.R2 = _result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34263241u;
            Recomp.PushActiveCall(34263240u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263240u)) { return; }
            resume_L_20AD0C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263232u, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            // The second FUN_0200E468 call starts R4 past the saved result, with R1 from the SP+16
            // slot's second word plus 28 and R2 = R7; with R4 = 5 it receives the saved result
            // plus 5.
            ctx.R0 = ((uint)((ctx.R0 + ctx.R4)));
            ctx.R1 = ctx.R1 + 28u;
            uint _rop_r7 = ctx.R7;
            uint _shift_scalar_4u = 0u;
            uint _result_4 = ((uint)((_rop_r7 + _shift_scalar_4u)));
            ctx.N = ((int)((_result_4))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_4))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_4))) < ((uint)((_rop_r7)));
            ctx.V = (((int)(((_rop_r7) ^ (_result_4)) & ((_shift_scalar_4u) ^ (_result_4)))) < 0);
            ctx.R2 = _result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34263255u;
            Recomp.PushActiveCall(34263254u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263254u)) { return; }
            resume_L_20AD0D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263232u, 5, true) + CPUTiming.FetchCycles(34263264u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 140u;
            // The subtraction 0 - 1 gives R1 = 0xFFFFFFFF; the flags come out N set, Z clear, C
            // clear since 0 < 1 is a borrow, and V clear.
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint _rop_r1 = ctx.R1;
            uint _shift_scalar_5u = 1u;
            uint _result_5 = ((uint)((_rop_r1 - _shift_scalar_5u)));
            ctx.N = ((int)((_result_5))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_5))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_rop_r1))) >= ((uint)((_shift_scalar_5u)));
            ctx.V = (((int)(((_rop_r1) ^ (_shift_scalar_5u)) & ((_rop_r1) ^ (_result_5)))) < 0);
            ctx.R1 = _result_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34257756u, true);
            ctx.R14 = 34263269u;
            Recomp.PushActiveCall(34263268u);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263268u)) { return; }
            resume_L_20AD0E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263264u, 6, true);
            // R5 is advanced to the address of the word read before; FUN_020A8D4C gets that word
            // reloaded as R0, the second FUN_020ABB5C result as R1 and R2 = R6, the sum without
            // the +1.
            ctx.R5 = ctx.R5 + 140u;
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5);
            uint _rop_r6b = ctx.R6;
            uint _shift_scalar_6u = 0u;
            uint _result_6 = ((uint)((_rop_r6b + _shift_scalar_6u)));
            ctx.N = ((int)((_result_6))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_6))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_6))) < ((uint)((_rop_r6b)));
            ctx.V = (((int)(((_rop_r6b) ^ (_result_6)) & ((_shift_scalar_6u) ^ (_result_6)))) < 0);
            ctx.R2 = _result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245964u, true);
            ctx.R14 = 34263281u;
            Recomp.PushActiveCall(34263280u);
            Funcs.FUN_020A8D4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263280u)) { return; }
            resume_L_20AD0F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263264u, 5, true);
            // R4 now points at the SP+8 slot. The FUN_020A8D4C result goes to FUN_020A410C as R1
            // with that slot as R0, then the same slot goes to FUN_020A4174 as R1, with the
            // incoming R3 from SP+0 as R0.
            ctx.R4 = ctx.R13 + 8u;
            ctx.R1 = ctx.R0;
            uint _rop_r4c = ctx.R4;
            uint _shift_scalar_7u = 0u;
            uint _result_7 = ((uint)((_rop_r4c + _shift_scalar_7u)));
            ctx.N = ((int)((_result_7))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_7))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_7))) < ((uint)((_rop_r4c)));
            ctx.V = (((int)(((_rop_r4c) ^ (_result_7)) & ((_shift_scalar_7u) ^ (_result_7)))) < 0);
            ctx.R0 = _result_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226444u, true);
            ctx.R14 = 34263291u;
            Recomp.PushActiveCall(34263290u);
            Funcs.FUN_020A410C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263290u)) { return; }
            resume_L_20AD0FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263264u, 3, true) + CPUTiming.FetchCycles(34263296u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0u);
            uint _rop_r4d = ctx.R4;
            uint _shift_scalar_8u = 0u;
            uint _result_8 = ((uint)((_rop_r4d + _shift_scalar_8u)));
            ctx.N = ((int)((_result_8))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_8))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_8))) < ((uint)((_rop_r4d)));
            ctx.V = (((int)(((_rop_r4d) ^ (_result_8)) & ((_shift_scalar_8u) ^ (_result_8)))) < 0);
            ctx.R1 = _result_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34263299u;
            Recomp.PushActiveCall(34263298u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263298u)) { return; }
            resume_L_20AD102:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263296u, 3, true);
            // FUN_020A414C runs once on each of the SP+8, SP+16 and SP+24 slots, in that order.
            uint _rop_r4e = ctx.R4;
            uint _shift_scalar_9u = 0u;
            uint _result_9 = ((uint)((_rop_r4e + _shift_scalar_9u)));
            ctx.N = ((int)((_result_9))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_9))) == ((uint)((uint)0u));
            ctx.C = ((uint)((_result_9))) < ((uint)((_rop_r4e)));
            ctx.V = (((int)(((_rop_r4e) ^ (_result_9)) & ((_shift_scalar_9u) ^ (_result_9)))) < 0);
            ctx.R0 = _result_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34263305u;
            Recomp.PushActiveCall(34263304u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263304u)) { return; }
            resume_L_20AD108:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263296u, 3, true);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34263311u;
            Recomp.PushActiveCall(34263310u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263310u)) { return; }
            resume_L_20AD10E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34263296u, 3, true);
            ctx.R0 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34263317u;
            Recomp.PushActiveCall(34263316u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34263316u)) { return; }
            resume_L_20AD114:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34263296u, 3, true);
            // The return value is 1, so N and Z both end false; C and V keep whatever the last
            // call left.
            uint _result_10 = 1u;
            ctx.N = ((int)((_result_10))) < ((int)((uint)0u));
            ctx.Z = ((uint)((_result_10))) == ((uint)((uint)0u));
            ctx.R0 = _result_10;
            // Frees the 32 bytes of locals. The saved block is then read back from SP, and SP
            // moves past its 24 bytes, so R13 returns to its value at entry.
            ctx.R13 = ctx.R13 + 32u;
	uint _srle_10 = ctx.R13;
	uint _srle_L_20ad124_0 = _srle_10;
	ctx.R3 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 0u);
	ctx.R4 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 4u);
	ctx.R5 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 8u);
	ctx.R6 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 12u);
	ctx.R7 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 16u);
	// The saved link word is loaded into a temporary rather than R14, so the return target can be
	// checked before control leaves.
	uint _t0_10 = NTRModern.ARM9.Memory.Read32(_srle_L_20ad124_0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_srle_L_20ad124_0, 6, false);
            ctx.R13 = _srle_10 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0_10, (_t0_10 & 1u) != 0u);
            // A match with the entry link value is the ordinary return. Otherwise, a target from
            // 34263170 to 34263327, by the unsigned subtraction, raises a jump error, while the
            // entry address 34263168 wraps to a huge difference and is not caught. Other targets
            // go through IndirectJump, then TailJump with the link value read before that jump.
            if ((_t0_10 & ~(uint)0x01u) != _lr_save)
            {
                if ((_t0_10 & ~(uint)0x01u) - 34263170u < 158u) {
                    throw Recomp.JumpError("FUN_020AD080", 34263320u, _t0_10);
                }
                uint _retaddr = ctx.R14;
                Recomp.IndirectJump(ctx, _t0_10);
                Recomp.TailJump(ctx, _retaddr, _lr_save);
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address.
            ctx.WriteCPSR((((ctx.CPSR) & ~(uint)0x20u)) | (((_t0_10 & 1u)) << 5), 0xff);
        }
    }
}
