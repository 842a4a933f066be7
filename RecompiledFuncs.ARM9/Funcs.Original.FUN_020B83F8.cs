/*
 * Runs an ARM9 Thumb routine against the register state in ctx. It takes an object pointer in R0,
 * saves R3–R7 and the return address, reserves a 16-byte stack buffer, and then makes a fixed
 * series of helper calls. Most calls come in pairs: one helper gets the object pointer and a small
 * index, and its R0 result goes, with a value, to a second helper. The values come from a
 * signed-halfword array reached through the word at object+12, from the stack buffer, and from
 * records picked by three signed bytes at a fixed address. A first loop fills up to three slots
 * from bytes that are not -1, and a second loop clears the slots left over, before a last call on
 * the object and the epilogue. Every call site is bracketed by PushActiveCall/PopActiveCall so
 * that unwinding can leave the routine and a later pending resume can re-enter at the matching
 * label.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using Memory = NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works only through ctx: on entry R0 holds the object pointer, R13 the stack pointer and
        /// R14 the return address. R3–R7 are reloaded from the stack before returning, while R0–R2
        /// leave with whatever the last steps put there.
        /// </summary>
        public static void FUN_020B83F8(RecompContext ctx)
        {
            Recomp.NoteEntry(34309112u);
            // a_ keeps the caller's return address with bit 0 cleared, so the epilogue can tell a
            // normal return, where the popped address matches it, from any other target.
            uint a_ = ctx.R14 & 0xFFFFFFFEu;
            // When Recomp reports a pending resume, each candidate address is offered to
            // TakePendingResume in turn, and the first one it accepts jumps to its label. Every
            // label in the body has exactly one entry in this list. Because these jumps come
            // before the prologue, a resumed run does not push the registers or move SP again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34309130u)) goto fn_020b83fa_r0;
                if (Recomp.TakePendingResume(34309138u)) goto fn_020b8402_r0;
                if (Recomp.TakePendingResume(34309146u)) goto fn_020b840a_r0;
                if (Recomp.TakePendingResume(34309160u)) goto fn_020b8418_r0;
                if (Recomp.TakePendingResume(34309168u)) goto fn_020b8420_r0;
                if (Recomp.TakePendingResume(34309176u)) goto fn_020b8428_r0;
                if (Recomp.TakePendingResume(34309188u)) goto fn_020b8434_r0;
                if (Recomp.TakePendingResume(34309196u)) goto fn_020b843c_r0;
                if (Recomp.TakePendingResume(34309206u)) goto fn_020b8446_r0;
                if (Recomp.TakePendingResume(34309214u)) goto fn_020b844e_r0;
                if (Recomp.TakePendingResume(34309224u)) goto fn_020b8458_r0;
                if (Recomp.TakePendingResume(34309232u)) goto fn_020b8460_r0;
                if (Recomp.TakePendingResume(34309242u)) goto fn_020b846a_r0;
                if (Recomp.TakePendingResume(34309252u)) goto fn_020b8474_r0;
                if (Recomp.TakePendingResume(34309260u)) goto fn_020b847c_r0;
                if (Recomp.TakePendingResume(34309272u)) goto fn_020b8488_r0;
                if (Recomp.TakePendingResume(34309274u)) goto fn_020b848a_r0;
                if (Recomp.TakePendingResume(34309306u)) goto fn_020b84ac_r0;
                if (Recomp.TakePendingResume(34309312u)) goto fn_020b84b0_r0;
                if (Recomp.TakePendingResume(34309328u)) goto fn_020b84c0_r0;
                if (Recomp.TakePendingResume(34309334u)) goto fn_020b84c6_r0;
                if (Recomp.TakePendingResume(34309344u)) goto fn_020b84d0_r0;
                if (Recomp.TakePendingResume(34309346u)) goto fn_020b84d2_r0;
                if (Recomp.TakePendingResume(34309350u)) goto fn_020b84d6_r0;
                if (Recomp.TakePendingResume(34309360u)) goto fn_020b84e0_r0;
                if (Recomp.TakePendingResume(34309366u)) goto fn_020b84e6_r0;
                if (Recomp.TakePendingResume(34309376u)) goto fn_020b84f0_r0;
                if (Recomp.TakePendingResume(34309386u)) goto fn_020b84fa_r0;
                if (Recomp.TakePendingResume(34309396u)) goto fn_020b8504_r0;
                if (Recomp.TakePendingResume(34309402u)) goto fn_020b850a_r0;
                if (Recomp.TakePendingResume(34309412u)) goto fn_020b8514_r0;
                if (Recomp.TakePendingResume(34309420u)) goto fn_020b851c_r0;
                if (Recomp.TakePendingResume(34309428u)) goto fn_020b8524_r0;
                if (Recomp.TakePendingResume(34309438u)) goto fn_020b852e_r0;
                if (Recomp.TakePendingResume(34309444u)) goto fn_020b8534_r0;
                if (Recomp.TakePendingResume(34309454u)) goto fn_020b853e_r0;
                if (Recomp.TakePendingResume(34309460u)) goto fn_020b8544_r0;
                if (Recomp.TakePendingResume(34309462u)) goto fn_020b8546_r0;
                if (Recomp.TakePendingResume(34309472u)) goto fn_020b8550_r0;
                if (Recomp.TakePendingResume(34309482u)) goto fn_020b855a_r0;
                if (Recomp.TakePendingResume(34309488u)) goto fn_020b8560_r0;
                if (Recomp.TakePendingResume(34309498u)) goto fn_020b856a_r0;
                if (Recomp.TakePendingResume(34309504u)) goto fn_020b8570_r0;
                if (Recomp.TakePendingResume(34309514u)) goto fn_020b857a_r0;
                if (Recomp.TakePendingResume(34309520u)) goto fn_020b8580_r0;
                if (Recomp.TakePendingResume(34309530u)) goto fn_020b858a_r0;
                if (Recomp.TakePendingResume(34309536u)) goto fn_020b8590_r0;
                if (Recomp.TakePendingResume(34309538u)) goto fn_020b8592_r0;
                if (Recomp.TakePendingResume(34309542u)) goto fn_020b8596_r0;
                if (Recomp.TakePendingResume(34309548u)) goto fn_020b859c_r0;
            }
            // Fetch cycles for the first block are charged before anything runs. HandleEvents is
            // called only once the running count reaches NextEvent, and only at the three block
            // starts that check it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309088u, 4, true) + CPUTiming.FetchCycles(34309120u, 4, true);
            Recomp.NoteBlock(ctx, 34309112u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34309112u);
            // Stores R3–R7 and R14 as six consecutive words below SP, with the lowest register at
            // the lowest address. The epilogue reads them back from the same offsets.
            uint c_ = ctx.R13;
            uint d_ = c_ - 24u;
            Memory.Write32(d_, ctx.R3);
            Memory.Write32(d_ + 4u, ctx.R4);
            Memory.Write32(d_ + 8u, ctx.R5);
            Memory.Write32(d_ + 12u, ctx.R6);
            Memory.Write32(d_ + 16u, ctx.R7);
            Memory.Write32(d_ + 20u, ctx.R14);
            // The SequentialSaving amount for the six-word store is taken back off the cycle count
            // after the stores are charged.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(d_, 6, true);
            // SP drops by 24 for the saved words and then by 16 for a local buffer. R7 later
            // points at that buffer, and the epilogue undoes the two steps in reverse order.
            ctx.R13 = c_ - 24u;
            ctx.R13 = ctx.R13 - 16u;
            // R5 holds the incoming object pointer for the whole routine, because R0 is
            // overwritten by every call's result.
            ctx.R5 = ctx.R0;
            // The word at object+12 points to an array of signed halfwords. This load reads entry
            // 2, at byte offset 4.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = 4u;
            ctx.R4 = Loads.SignedHalfword((ctx.R1 + ctx.R0));
            // Signed compare of R4 with 3. The branch is taken when R4 <= 3 (Z set, or N != V);
            // otherwise R4 is set to 3. For example, entry 7 becomes 3, entry 2 stays 2, and a
            // negative entry such as -1 passes through unchanged.
            uint i_ = ctx.R4;
            uint j_ = 3u;
            uint k_ = i_ - j_;
            ctx.N = ((Int32)k_ < 0);
            ctx.Z = (k_ == 0);
            ctx.V = ((((Int32)(i_ ^ j_)) & ((Int32)(i_ ^ k_))) < 0);
            if (ctx.Z || ctx.N != ctx.V) {
                // A taken branch is charged with JumpCycles to its target, and the untaken path
                // with one more fetch. The same split recurs at every conditional below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309130u, true);
                goto fn_020b83fa_r0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309120u, 1, true);
            ctx.R4 = 3u;
            // From here R4 holds entry 2 clamped to at most 3, until R4 is reset after the next
            // two calls.
            fn_020b83fa_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309120u, 4, true);
            // Adding 0 copies R5 into R0 the way a flag-setting move does. C and V always come out
            // false, because the sum equals the operand. The same pattern sets R0 or R1 before
            // many calls below.
            uint o_ = ctx.R5;
            uint p_ = 0u;
            uint q_ = o_ + p_;
            ctx.C = (q_ < o_);
            ctx.V = ((Int32)(((o_ ^ q_) & (p_ ^ q_))) < 0);
            ctx.R0 = q_;
            uint r_ = 4u;
            ctx.N = ((Int32)r_ < 0);
            ctx.Z = (r_ == 0);
            ctx.R1 = r_;
            // The branch to the callee is charged before the call. R14 gets the call-site address
            // plus 1, the odd value of a Thumb return, for example 34309138 + 1 = 34309139.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34309139u;
            // PushActiveCall and PopActiveCall bracket the callee with this call-site address. If
            // the callee leaves Recomp unwinding, TryResumeAt decides between continuing at the
            // label after the call and returning at once, in which case the epilogue does not run.
            Recomp.PushActiveCall(34309138u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309138u)) goto fn_020b8402_r0; else return; }
            fn_020b8402_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309120u, 4, true);
            // Shifting left and then arithmetic right by 16 sign-extends the low halfword of the
            // clamped R4 into R1. Bit 15 of R1 is zero after the left shift, so C ends up false.
            // For example, R4 = 3 gives 3 and R4 = 0xFFFFFFFF gives 0xFFFFFFFF.
            ctx.R1 = ctx.R4 << 16;
            uint s_ = ((uint)(((Int32)ctx.R1) >> 16));
            ctx.N = ((Int32)s_ < 0);
            ctx.Z = (s_ == 0);
            ctx.C = ((ctx.R1 & 0x8000u) != 0u);
            ctx.R1 = s_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34309147u;
            Recomp.PushActiveCall(34309146u);
            // R0 is still FUN_020D0918's result here, so this call gets that result together with
            // the clamped value.
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309146u)) goto fn_020b840a_r0; else return; }
            fn_020b840a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309120u, 3, true) + CPUTiming.FetchCycles(34309152u, 4, true);
            // R7 now points at the 16-byte local buffer. R4 is reset to 0 and used first as the
            // byte offset of entry 0, and later as the count of filled slots.
            ctx.R7 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R4 = 0u;
            ctx.R1 = Loads.SignedHalfword((ctx.R1 + ctx.R4));
            uint t_ = ctx.R7;
            uint u_ = 0u;
            uint v_ = t_ + u_;
            ctx.N = ((Int32)v_ < 0);
            ctx.Z = (v_ == 0);
            ctx.C = (v_ < t_);
            ctx.V = ((Int32)(((t_ ^ v_) & (u_ ^ v_))) < 0);
            ctx.R0 = v_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 34309161u;
            Recomp.PushActiveCall(34309160u);
            // FUN_02035AE4 receives the buffer address in R0 and entry 0 of the halfword array in
            // R1.
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309160u)) goto fn_020b8418_r0; else return; }
            fn_020b8418_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309152u, 4, true);
            uint w_ = ctx.R5;
            uint x_ = 0u;
            uint y_ = w_ + x_;
            ctx.C = (y_ < w_);
            ctx.V = ((Int32)(((w_ ^ y_) & (x_ ^ y_))) < 0);
            ctx.R0 = y_;
            uint z_ = 3u;
            ctx.N = ((Int32)z_ < 0);
            ctx.Z = (z_ == 0);
            ctx.R1 = z_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309169u;
            Recomp.PushActiveCall(34309168u);
            // The helper is called with index 3, and its result is kept in R6 across the buffer
            // call that follows.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309168u)) goto fn_020b8420_r0; else return; }
            fn_020b8420_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309152u, 4, true);
            ctx.R6 = ctx.R0;
            uint aa_ = ctx.R7;
            uint ab_ = 0u;
            uint ac_ = aa_ + ab_;
            ctx.N = ((Int32)ac_ < 0);
            ctx.Z = (ac_ == 0);
            ctx.C = (ac_ < aa_);
            ctx.V = ((Int32)(((aa_ ^ ac_) & (ab_ ^ ac_))) < 0);
            ctx.R0 = ac_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 34309177u;
            Recomp.PushActiveCall(34309176u);
            // FUN_020750A0 gets the buffer address again.
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309176u)) goto fn_020b8428_r0; else return; }
            fn_020b8428_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309152u, 4, true) + CPUTiming.FetchCycles(34309184u, 2, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            // The buffer call's result becomes R2 for FUN_020CFEEC, which also gets R6 in R0 and
            // entry 0, re-read from the array, in R1.
            ctx.R2 = ctx.R0;
            ctx.R1 = Loads.SignedHalfword((ctx.R1 + ctx.R4));
            uint ad_ = ctx.R6;
            uint ae_ = 0u;
            uint af_ = ad_ + ae_;
            ctx.N = ((Int32)af_ < 0);
            ctx.Z = (af_ == 0);
            ctx.C = (af_ < ad_);
            ctx.V = ((Int32)(((ad_ ^ af_) & (ae_ ^ af_))) < 0);
            ctx.R0 = af_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406124u, true);
            ctx.R14 = 34309189u;
            Recomp.PushActiveCall(34309188u);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309188u)) goto fn_020b8434_r0; else return; }
            fn_020b8434_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309184u, 4, true);
            uint ag_ = ctx.R5;
            uint ah_ = 0u;
            uint ai_ = ag_ + ah_;
            ctx.C = (ai_ < ag_);
            ctx.V = ((Int32)(((ag_ ^ ai_) & (ah_ ^ ai_))) < 0);
            ctx.R0 = ai_;
            // Index 5 is paired with entry 3 of the array (offset 6), passed through FUN_020D04F4.
            uint aj_ = 5u;
            ctx.N = ((Int32)aj_ < 0);
            ctx.Z = (aj_ == 0);
            ctx.R1 = aj_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309197u;
            Recomp.PushActiveCall(34309196u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309196u)) goto fn_020b843c_r0; else return; }
            fn_020b843c_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309184u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint ak_ = 6u;
            ctx.N = ((Int32)ak_ < 0);
            ctx.Z = (ak_ == 0);
            ctx.R1 = ak_;
            ctx.R1 = Loads.SignedHalfword((ctx.R2 + ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34309207u;
            Recomp.PushActiveCall(34309206u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309206u)) goto fn_020b8446_r0; else return; }
            fn_020b8446_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309184u, 4, true);
            uint al_ = ctx.R5;
            uint am_ = 0u;
            uint an_ = al_ + am_;
            ctx.C = (an_ < al_);
            ctx.V = ((Int32)(((al_ ^ an_) & (am_ ^ an_))) < 0);
            ctx.R0 = an_;
            // Index 6 is paired with entry 5 (offset 10), passed through FUN_020CFDA4.
            uint ao_ = 6u;
            ctx.N = ((Int32)ao_ < 0);
            ctx.Z = (ao_ == 0);
            ctx.R1 = ao_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34309215u;
            Recomp.PushActiveCall(34309214u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309214u)) goto fn_020b844e_r0; else return; }
            fn_020b844e_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309184u, 1, true) + CPUTiming.FetchCycles(34309216u, 4, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint ap_ = 10u;
            ctx.N = ((Int32)ap_ < 0);
            ctx.Z = (ap_ == 0);
            ctx.R1 = ap_;
            ctx.R1 = Loads.SignedHalfword((ctx.R2 + ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34309225u;
            Recomp.PushActiveCall(34309224u);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309224u)) goto fn_020b8458_r0; else return; }
            fn_020b8458_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309216u, 4, true);
            uint aq_ = ctx.R5;
            uint ar_ = 0u;
            uint as_ = aq_ + ar_;
            ctx.C = (as_ < aq_);
            ctx.V = ((Int32)(((aq_ ^ as_) & (ar_ ^ as_))) < 0);
            ctx.R0 = as_;
            // Index 7 is paired with entry 6 (offset 12), passed through FUN_020D04F4.
            uint at_ = 7u;
            ctx.N = ((Int32)at_ < 0);
            ctx.Z = (at_ == 0);
            ctx.R1 = at_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309233u;
            Recomp.PushActiveCall(34309232u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309232u)) goto fn_020b8460_r0; else return; }
            fn_020b8460_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309216u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint au_ = 12u;
            ctx.N = ((Int32)au_ < 0);
            ctx.Z = (au_ == 0);
            ctx.R1 = au_;
            ctx.R1 = Loads.SignedHalfword((ctx.R2 + ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34309243u;
            Recomp.PushActiveCall(34309242u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309242u)) goto fn_020b846a_r0; else return; }
            fn_020b846a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309216u, 3, true) + CPUTiming.FetchCycles(34309248u, 2, true);
            uint av_ = ctx.R5;
            uint aw_ = 0u;
            uint ax_ = av_ + aw_;
            ctx.C = (ax_ < av_);
            ctx.V = ((Int32)(((av_ ^ ax_) & (aw_ ^ ax_))) < 0);
            ctx.R0 = ax_;
            // Index 8 is paired with entry 4. R6 is set to 8 so that the load after the call uses
            // it as the byte offset.
            ctx.R1 = 8u;
            uint ay_ = 8u;
            ctx.N = ((Int32)ay_ < 0);
            ctx.Z = (ay_ == 0);
            ctx.R6 = ay_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309253u;
            Recomp.PushActiveCall(34309252u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309252u)) goto fn_020b8474_r0; else return; }
            fn_020b8474_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309248u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R1 = Loads.SignedHalfword((ctx.R1 + ctx.R6));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34309261u;
            Recomp.PushActiveCall(34309260u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309260u)) goto fn_020b847c_r0; else return; }
            fn_020b847c_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309248u, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            // Entry 7 (offset 14) gates both loops. When it is 0, control goes straight to the
            // final call at fn_020b8596_r0 and no slot is filled or cleared.
            ctx.R0 = 14u;
            ctx.R0 = Loads.SignedHalfword((ctx.R1 + ctx.R0));
            uint az_ = ctx.R0;
            ctx.Z = (az_ == 0);
            if (!ctx.Z)  {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309272u, true);
                goto fn_020b8488_r0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309248u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309542u, true);
            goto fn_020b8596_r0;
            fn_020b8488_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309248u, 1, true);
            // R7 starts at 0, because R4 was reset to 0, and steps through the three source bytes.
            // R4 counts the slots filled so far.
            ctx.R7 = ctx.R4;
            fn_020b848a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309248u, 3, true) + CPUTiming.FetchCycles(34309280u, 3, true);
            // The loop head is its own block, so cycles are noted and pending events serviced on
            // every pass.
            Recomp.NoteBlock(ctx, 34309274u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34309274u);
            // The base address is charged as a word read at the address given to ReadWordCycles
            // and is then placed in R0 directly.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34309552u);
            ctx.R0 = 35256324u;
            // Reads the signed byte at base + R7. A byte of 0xFF sign-extends to 0xFFFFFFFF, which
            // equals ~0 below, and that case jumps to fn_020b8546_r0: R7 advances but R4 does not,
            // and no call is made for that byte.
            ctx.R2 = ((uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R7)));
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint ba_ = ctx.R2 - ctx.R0;
            ctx.Z = (ba_ == 0);
            if (ctx.Z)  {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309462u, true);
                goto fn_020b8546_r0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309280u, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34309556u);
            ctx.R0 = 598u;
            ctx.R1 = ctx.R2;
            // Each remaining byte selects a 598-byte record: R6 = base + 598 * byte. For example,
            // byte 2 gives base + 1196. The byte is signed and is used as it is.
            uint bb_ = ctx.R0 * ctx.R1;
            ctx.R1 = bb_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34309560u);
            ctx.R0 = 35265420u;
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            // Indexes passed to the helpers are an offset plus the slot number R4, using offsets
            // 9, 12, 15, 18 and 21. For example, slot 1 uses 10, 13, 16, 19 and 22.
            uint bc_ = ctx.R1;
            uint bd_ = 9u;
            uint be_ = bc_ + bd_;
            ctx.N = ((Int32)be_ < 0);
            ctx.Z = (be_ == 0);
            ctx.C = (be_ < bc_);
            ctx.V = ((Int32)(((bc_ ^ be_) & (bd_ ^ be_))) < 0);
            ctx.R1 = be_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309307u;
            Recomp.PushActiveCall(34309306u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309306u)) goto fn_020b84ac_r0; else return; }
            fn_020b84ac_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309280u, 3, true);
            uint bf_ = ctx.R6;
            uint bg_ = 0u;
            uint bh_ = bf_ + bg_;
            ctx.N = ((Int32)bh_ < 0);
            ctx.Z = (bh_ == 0);
            ctx.C = (bh_ < bf_);
            ctx.V = ((Int32)(((bf_ ^ bh_) & (bg_ ^ bh_))) < 0);
            ctx.R1 = bh_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406188u, true);
            ctx.R14 = 34309313u;
            Recomp.PushActiveCall(34309312u);
            // FUN_020CFF2C gets the result for index R4+9 in R0 and the record pointer in R1.
            Funcs.FUN_020CFF2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309312u)) goto fn_020b84b0_r0; else return; }
            fn_020b84b0_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309312u, 3, true);
            // If the halfword at record+60 is nonzero, the value sent to FUN_020D04F4 is the
            // halfword at record+72; otherwise it is 0. Both paths fetch index R4+15 first.
            ctx.R0 = Loads.Halfword(ctx.R6 + 60u);
            uint bi_ = ctx.R0;
            ctx.Z = (bi_ == 0);
            if (ctx.Z)  {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309334u, true);
                goto fn_020b84c6_r0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309312u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint bj_ = ctx.R1;
            uint bk_ = 15u;
            uint bl_ = bj_ + bk_;
            ctx.N = ((Int32)bl_ < 0);
            ctx.Z = (bl_ == 0);
            ctx.C = (bl_ < bj_);
            ctx.V = ((Int32)(((bj_ ^ bl_) & (bk_ ^ bl_))) < 0);
            ctx.R1 = bl_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309329u;
            Recomp.PushActiveCall(34309328u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309328u)) goto fn_020b84c0_r0; else return; }
            fn_020b84c0_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309312u, 3, true);
            uint bm_ = ctx.R6;
            uint bn_ = 72u;
            uint bo_ = bm_ + bn_;
            ctx.N = ((Int32)bo_ < 0);
            ctx.Z = (bo_ == 0);
            ctx.C = (bo_ < bm_);
            ctx.V = ((Int32)(((bm_ ^ bo_) & (bn_ ^ bo_))) < 0);
            // R6 moves to record+72 for this read and is next overwritten at fn_020b8514_r0, so
            // nothing between uses the record pointer again.
            ctx.R6 = bo_;
            ctx.R1 = Loads.Halfword(ctx.R6 + 0u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309346u, true);
            goto fn_020b84d2_r0;
            fn_020b84c6_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309312u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint bp_ = ctx.R1;
            uint bq_ = 15u;
            uint br_ = bp_ + bq_;
            ctx.N = ((Int32)br_ < 0);
            ctx.Z = (br_ == 0);
            ctx.C = (br_ < bp_);
            ctx.V = ((Int32)(((bp_ ^ br_) & (bq_ ^ br_))) < 0);
            ctx.R1 = br_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309345u;
            Recomp.PushActiveCall(34309344u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309344u)) goto fn_020b84d0_r0; else return; }
            fn_020b84d0_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309344u, 1, true);
            uint bs_ = 0u;
            ctx.N = ((Int32)bs_ < 0);
            ctx.Z = (bs_ == 0);
            ctx.R1 = bs_;
            fn_020b84d2_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309344u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34309351u;
            Recomp.PushActiveCall(34309350u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309350u)) goto fn_020b84d6_r0; else return; }
            fn_020b84d6_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309344u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint bt_ = ctx.R1;
            uint bu_ = 15u;
            uint bv_ = bt_ + bu_;
            ctx.N = ((Int32)bv_ < 0);
            ctx.Z = (bv_ == 0);
            ctx.C = (bv_ < bt_);
            ctx.V = ((Int32)(((bt_ ^ bv_) & (bu_ ^ bv_))) < 0);
            ctx.R1 = bv_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309361u;
            Recomp.PushActiveCall(34309360u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309360u)) goto fn_020b84e0_r0; else return; }
            fn_020b84e0_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309344u, 3, true);
            // Index R4+15 is fetched a second time and given 1 through FUN_020D051C.
            uint bw_ = 1u;
            ctx.N = ((Int32)bw_ < 0);
            ctx.Z = (bw_ == 0);
            ctx.R1 = bw_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34309367u;
            Recomp.PushActiveCall(34309366u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309366u)) goto fn_020b84e6_r0; else return; }
            fn_020b84e6_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309344u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint bx_ = ctx.R1;
            uint by_ = 21u;
            uint bz_ = bx_ + by_;
            ctx.N = ((Int32)bz_ < 0);
            ctx.Z = (bz_ == 0);
            ctx.C = (bz_ < bx_);
            ctx.V = ((Int32)(((bx_ ^ bz_) & (by_ ^ bz_))) < 0);
            ctx.R1 = bz_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309377u;
            Recomp.PushActiveCall(34309376u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309376u)) goto fn_020b84f0_r0; else return; }
            fn_020b84f0_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309376u, 5, true);
            // Index R4+21 gets entry 3 of the array (offset 6) through FUN_020D04F4, and is then
            // fetched again and given 1 through FUN_020D051C.
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint ca_ = 6u;
            ctx.N = ((Int32)ca_ < 0);
            ctx.Z = (ca_ == 0);
            ctx.R1 = ca_;
            ctx.R1 = Loads.SignedHalfword((ctx.R2 + ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34309387u;
            Recomp.PushActiveCall(34309386u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309386u)) goto fn_020b84fa_r0; else return; }
            fn_020b84fa_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309376u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint cb_ = ctx.R1;
            uint cc_ = 21u;
            uint cd_ = cb_ + cc_;
            ctx.N = ((Int32)cd_ < 0);
            ctx.Z = (cd_ == 0);
            ctx.C = (cd_ < cb_);
            ctx.V = ((Int32)(((cb_ ^ cd_) & (cc_ ^ cd_))) < 0);
            ctx.R1 = cd_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309397u;
            Recomp.PushActiveCall(34309396u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309396u)) goto fn_020b8504_r0; else return; }
            fn_020b8504_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309376u, 3, true);
            uint ce_ = 1u;
            ctx.N = ((Int32)ce_ < 0);
            ctx.Z = (ce_ == 0);
            ctx.R1 = ce_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34309403u;
            Recomp.PushActiveCall(34309402u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309402u)) goto fn_020b850a_r0; else return; }
            fn_020b850a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309376u, 3, true) + CPUTiming.FetchCycles(34309408u, 2, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint cf_ = ctx.R1;
            uint cg_ = 12u;
            uint ch_ = cf_ + cg_;
            ctx.N = ((Int32)ch_ < 0);
            ctx.Z = (ch_ == 0);
            ctx.C = (ch_ < cf_);
            ctx.V = ((Int32)(((cf_ ^ ch_) & (cg_ ^ ch_))) < 0);
            ctx.R1 = ch_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309413u;
            Recomp.PushActiveCall(34309412u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309412u)) goto fn_020b8514_r0; else return; }
            fn_020b8514_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309408u, 4, true);
            uint ci_ = ctx.R0;
            uint cj_ = 0u;
            uint ck_ = ci_ + cj_;
            ctx.C = (ck_ < ci_);
            ctx.V = ((Int32)(((ci_ ^ ck_) & (cj_ ^ ck_))) < 0);
            // R6 keeps the result for index R4+12 while FUN_020BB7E8 is called with 64. That
            // call's result becomes R1 for FUN_020CFF34, with R6 back in R0.
            ctx.R6 = ck_;
            uint cl_ = 64u;
            ctx.N = ((Int32)cl_ < 0);
            ctx.Z = (cl_ == 0);
            ctx.R0 = cl_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34322408u, true);
            ctx.R14 = 34309421u;
            Recomp.PushActiveCall(34309420u);
            Funcs.FUN_020BB7E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309420u)) goto fn_020b851c_r0; else return; }
            fn_020b851c_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309408u, 4, true);
            ctx.R1 = ctx.R0;
            uint cm_ = ctx.R6;
            uint cn_ = 0u;
            uint co_ = cm_ + cn_;
            ctx.N = ((Int32)co_ < 0);
            ctx.Z = (co_ == 0);
            ctx.C = (co_ < cm_);
            ctx.V = ((Int32)(((cm_ ^ co_) & (cn_ ^ co_))) < 0);
            ctx.R0 = co_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406196u, true);
            ctx.R14 = 34309429u;
            Recomp.PushActiveCall(34309428u);
            Funcs.FUN_020CFF34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309428u)) goto fn_020b8524_r0; else return; }
            fn_020b8524_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309408u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint cp_ = ctx.R1;
            uint cq_ = 12u;
            uint cr_ = cp_ + cq_;
            ctx.N = ((Int32)cr_ < 0);
            ctx.Z = (cr_ == 0);
            ctx.C = (cr_ < cp_);
            ctx.V = ((Int32)(((cp_ ^ cr_) & (cq_ ^ cr_))) < 0);
            ctx.R1 = cr_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309439u;
            Recomp.PushActiveCall(34309438u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309438u)) goto fn_020b852e_r0; else return; }
            fn_020b852e_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309408u, 1, true) + CPUTiming.FetchCycles(34309440u, 2, true);
            // Index R4+12, and then index R4+18, each get 1 through FUN_020D0004.
            uint cs_ = 1u;
            ctx.N = ((Int32)cs_ < 0);
            ctx.Z = (cs_ == 0);
            ctx.R1 = cs_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34309445u;
            Recomp.PushActiveCall(34309444u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309444u)) goto fn_020b8534_r0; else return; }
            fn_020b8534_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309440u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint ct_ = ctx.R1;
            uint cu_ = 18u;
            uint cv_ = ct_ + cu_;
            ctx.N = ((Int32)cv_ < 0);
            ctx.Z = (cv_ == 0);
            ctx.C = (cv_ < ct_);
            ctx.V = ((Int32)(((ct_ ^ cv_) & (cu_ ^ cv_))) < 0);
            ctx.R1 = cv_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309455u;
            Recomp.PushActiveCall(34309454u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309454u)) goto fn_020b853e_r0; else return; }
            fn_020b853e_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309440u, 3, true);
            uint cw_ = 1u;
            ctx.N = ((Int32)cw_ < 0);
            ctx.Z = (cw_ == 0);
            ctx.R1 = cw_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34309461u;
            Recomp.PushActiveCall(34309460u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309460u)) goto fn_020b8544_r0; else return; }
            fn_020b8544_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309440u, 1, true);
            // R4 advances only for bytes that were not -1, so after the loop it holds the number
            // of filled slots, from 0 to 3.
            ctx.R4 = ctx.R4 + 1u;
            fn_020b8546_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309440u, 3, true);
            // The signed test R7 < 3 (N != V) repeats the loop for bytes 0, 1 and 2. For example,
            // bytes 5, -1 and 2 fill slots 0 and 1 and leave R4 = 2.
            ctx.R7 = ctx.R7 + 1u;
            uint cx_ = ctx.R7;
            uint cy_ = 3u;
            uint cz_ = cx_ - cy_;
            ctx.N = ((Int32)cz_ < 0);
            ctx.V = ((Int32)(((cx_ ^ cy_) & (cx_ ^ cz_))) < 0);
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309274u, true);
                goto fn_020b848a_r0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309440u, 2, true);
            // R6 = 0 is the value the clearing loop passes where the filling loop passed 1 or
            // record data. The jump enters that loop at its bottom test, so no slot is cleared
            // when R4 is already 3.
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309538u, true);
            goto fn_020b8592_r0;
            fn_020b8550_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309472u, 5, true);
            // Clears slot R4. Indexes R4+15 and R4+21 get R6 through FUN_020D051C, and R4+12 and
            // R4+18 get it through FUN_020D0004. For example, with R4 = 2 only slot 2 is cleared,
            // using indexes 17, 23, 14 and 20.
            Recomp.NoteBlock(ctx, 34309472u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34309472u);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint da_ = ctx.R1;
            uint db_ = 15u;
            uint dc_ = da_ + db_;
            ctx.N = ((Int32)dc_ < 0);
            ctx.Z = (dc_ == 0);
            ctx.C = (dc_ < da_);
            ctx.V = ((Int32)(((da_ ^ dc_) & (db_ ^ dc_))) < 0);
            ctx.R1 = dc_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309483u;
            Recomp.PushActiveCall(34309482u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309482u)) goto fn_020b855a_r0; else return; }
            fn_020b855a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309472u, 3, true);
            uint dd_ = ctx.R6;
            uint de_ = 0u;
            uint df_ = dd_ + de_;
            ctx.N = ((Int32)df_ < 0);
            ctx.Z = (df_ == 0);
            ctx.C = (df_ < dd_);
            ctx.V = ((Int32)(((dd_ ^ df_) & (de_ ^ df_))) < 0);
            ctx.R1 = df_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34309489u;
            Recomp.PushActiveCall(34309488u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309488u)) goto fn_020b8560_r0; else return; }
            fn_020b8560_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309472u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint dg_ = ctx.R1;
            uint dh_ = 21u;
            uint di_ = dg_ + dh_;
            ctx.N = ((Int32)di_ < 0);
            ctx.Z = (di_ == 0);
            ctx.C = (di_ < dg_);
            ctx.V = ((Int32)(((dg_ ^ di_) & (dh_ ^ di_))) < 0);
            ctx.R1 = di_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34309499u;
            Recomp.PushActiveCall(34309498u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309498u)) goto fn_020b856a_r0; else return; }
            fn_020b856a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309472u, 3, true);
            uint dj_ = ctx.R6;
            uint dk_ = 0u;
            uint dl_ = dj_ + dk_;
            ctx.N = ((Int32)dl_ < 0);
            ctx.Z = (dl_ == 0);
            ctx.C = (dl_ < dj_);
            ctx.V = ((Int32)(((dj_ ^ dl_) & (dk_ ^ dl_))) < 0);
            ctx.R1 = dl_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34309505u;
            Recomp.PushActiveCall(34309504u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309504u)) goto fn_020b8570_r0; else return; }
            fn_020b8570_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309504u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint dm_ = ctx.R1;
            uint dn_ = 12u;
            uint do_ = dm_ + dn_;
            ctx.N = ((Int32)do_ < 0);
            ctx.Z = (do_ == 0);
            ctx.C = (do_ < dm_);
            ctx.V = ((Int32)(((dm_ ^ do_) & (dn_ ^ do_))) < 0);
            ctx.R1 = do_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309515u;
            Recomp.PushActiveCall(34309514u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309514u)) goto fn_020b857a_r0; else return; }
            fn_020b857a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309504u, 3, true);
            uint dp_ = ctx.R6;
            uint dq_ = 0u;
            uint dr_ = dp_ + dq_;
            ctx.N = ((Int32)dr_ < 0);
            ctx.Z = (dr_ == 0);
            ctx.C = (dr_ < dp_);
            ctx.V = ((Int32)(((dp_ ^ dr_) & (dq_ ^ dr_))) < 0);
            ctx.R1 = dr_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34309521u;
            Recomp.PushActiveCall(34309520u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309520u)) goto fn_020b8580_r0; else return; }
            fn_020b8580_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309504u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint ds_ = ctx.R1;
            uint dt_ = 18u;
            uint du_ = ds_ + dt_;
            ctx.N = ((Int32)du_ < 0);
            ctx.Z = (du_ == 0);
            ctx.C = (du_ < ds_);
            ctx.V = ((Int32)(((ds_ ^ du_) & (dt_ ^ du_))) < 0);
            ctx.R1 = du_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309531u;
            Recomp.PushActiveCall(34309530u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309530u)) goto fn_020b858a_r0; else return; }
            fn_020b858a_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309504u, 3, true);
            uint dv_ = ctx.R6;
            uint dw_ = 0u;
            uint dx_ = dv_ + dw_;
            ctx.N = ((Int32)dx_ < 0);
            ctx.Z = (dx_ == 0);
            ctx.C = (dx_ < dv_);
            ctx.V = ((Int32)(((dv_ ^ dx_) & (dw_ ^ dx_))) < 0);
            ctx.R1 = dx_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34309537u;
            Recomp.PushActiveCall(34309536u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309536u)) goto fn_020b8590_r0; else return; }
            fn_020b8590_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309536u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            fn_020b8592_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309536u, 2, true);
            // Bottom test of the clearing loop: a signed R4 < 3 repeats it. Arriving from the
            // filling loop, R4 is anywhere from 0 to 3.
            uint dy_ = ctx.R4;
            uint dz_ = 3u;
            uint ea_ = dy_ - dz_;
            ctx.N = ((Int32)ea_ < 0);
            ctx.V = ((Int32)(((dy_ ^ dz_) & (dy_ ^ ea_))) < 0);
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309472u, true);
                goto fn_020b8550_r0;
            }
            fn_020b8596_r0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309536u, 3, true);
            // The normal path and the early exit for a zero entry 7 both end with FUN_020D093C on
            // the object pointer.
            uint eb_ = ctx.R5;
            uint ec_ = 0u;
            uint ed_ = eb_ + ec_;
            ctx.N = ((Int32)ed_ < 0);
            ctx.Z = (ed_ == 0);
            ctx.C = (ed_ < eb_);
            ctx.V = ((Int32)(((eb_ ^ ed_) & (ec_ ^ ed_))) < 0);
            ctx.R0 = ed_;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408764u, true);
            ctx.R14 = 34309549u;
            Recomp.PushActiveCall(34309548u);
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(34309548u)) goto fn_020b859c_r0; else return; }
            fn_020b859c_r0:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34309536u, 2, true);
            // The 16-byte buffer is released first, and then the six saved words are read from
            // where the prologue stored them, with R3 at the lowest address.
            ctx.R13 = ctx.R13 + 16u;
            uint ee_ = ctx.R13;
            uint ef_ = ee_;
            ctx.R3 = Memory.Read32(ef_);
            ctx.R4 = Memory.Read32(ef_ + 4u);
            ctx.R5 = Memory.Read32(ef_ + 8u);
            ctx.R6 = Memory.Read32(ef_ + 12u);
            ctx.R7 = Memory.Read32(ef_ + 16u);
            // The saved link goes to a local instead of ctx.R14, so R14 keeps its last value.
            uint eg_ = Memory.Read32(ef_ + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ef_, 6, false);
            // SP returns to its value on entry: the 24 bytes of saved words on top of the 16
            // already released.
            ctx.R13 = ee_ + 24u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(eg_, (eg_ & 1u) != 0u);
            // A popped address equal to the entry return address is the normal return and goes
            // straight to the CPSR update. Any other address is compared with the labels this
            // routine can branch to, and a match continues there.
            if ((eg_ & 0xFFFFFFFEu) != a_) {
                uint eh_;
                uint ei_ = eg_ & 0xFFFFFFFEu;
                // The tests are split by address range, so each value meets only a few equality
                // checks.
                if (ei_ > 34309334u) {
                    if (ei_ > 34309462u) {
                        if (ei_ == 34309472u) goto fn_020b8550_r0;
                        if (ei_ == 34309538u) goto fn_020b8592_r0;
                        if (ei_ == 34309542u) goto fn_020b8596_r0;
                    }
                    else {
                        if (ei_ == 34309346u) goto fn_020b84d2_r0;
                        if (ei_ == 34309462u) goto fn_020b8546_r0;
                    }
                }
                else {
                    if (ei_ > 34309272u) {
                        if (ei_ == 34309274u) goto fn_020b848a_r0;
                        if (ei_ == 34309334u) goto fn_020b84c6_r0;
                    }
                    else {
                        if (ei_ == 34309130u) goto fn_020b83fa_r0;
                        if (ei_ == 34309272u) goto fn_020b8488_r0;
                    }
                }
                // Unsigned subtraction makes this a range test. Addresses from 34309114 to
                // 34309114 + 449 that matched no label throw JumpError, while lower addresses wrap
                // to large values and go on to IndirectJump. For example, 34309200 gives 86 and
                // throws; 34309000 wraps and does not.
                uint ej_ = ei_ - 34309114u;
                if (ej_ < 450u) throw Recomp.JumpError("FUN_020B83F8", 34309550u, (uint)eg_);
                // eh_ takes R14 as the last call left it, before IndirectJump runs, and TailJump
                // then receives it together with the entry return address.
                eh_ = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)eg_);
                // Unhandled indirect branch or return.
                Recomp.TailJump(ctx, eh_, a_);
                }
            // Bit 0 of the return address is copied into CPSR bit 5, the ARM Thumb state bit. The
            // bit is cleared first so an even return address leaves it 0. Example: an odd
            // return address sets bit 5 and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~32u)) | ((eg_ & 1u) << 5), 0xFF);
            // Reached both on a normal return and after IndirectJump and TailJump come back, with
            // the Thumb bit already set from the popped address.
            return;
        }
    }
}
