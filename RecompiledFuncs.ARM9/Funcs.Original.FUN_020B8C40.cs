/*
 * Runs one ARM routine against the shared register context `ctx`. It saves R3, R4, R5 and LR on
 * the stack and keeps the incoming R0 in R4. It then makes thirteen calls in a fixed order,
 * passing R4 or the previous call's result in R0, and in R1 either small constants or values built
 * from halfwords reached through the pointer stored at R4+12. Each call is wrapped in
 * PushActiveCall/PopActiveCall. After each call a pending unwind can end the routine early, and
 * labels L0 to L12 let a later entry resume just after any call site. Cycle costs are added to the
 * scheduler's shared counter throughout, and finally the saved registers are restored and control
 * returns to the popped LR.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B8C40(LibRecomp.RecompContext ctx)
        {
            // Runs on every entry, including one that only resumes at a label, so the entry is
            // always noted before any resume jump.
            LibRecomp.ARM9.Recomp.NoteEntry(34311232);
            // The caller's return address with bit 0 cleared; the exit path compares the popped
            // return target against it to tell a normal return from a redirected one.
            uint _exitLR0 = (ctx.R14 & 4294967294u);
            // Each check asks whether the pending resume matches one call site in this routine
            // and, if so, jumps to the label right after that call. The prologue is then skipped,
            // so R13 must already point at this routine's saved four-word frame and R4 (and R5
            // past L8) must hold the values set earlier.
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311242))
            {
                goto L0;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311250))
            {
                goto L1;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311258))
            {
                goto L2;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311266))
            {
                goto L3;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311274))
            {
                goto L4;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311280))
            {
                goto L5;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311288))
            {
                goto L6;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311294))
            {
                goto L7;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311302))
            {
                goto L8;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311318))
            {
                goto L9;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311326))
            {
                goto L10;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311340))
            {
                goto L11;
            }
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34311346))
            {
                goto L12;
            }
            // Charged only on a fresh entry: five fetched instructions for the first block.
            // Pending scheduler events are serviced here only when the cycle counter has reached
            // NextEvent, and the later labels never check again.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311232, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34311232);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34311232);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte frame below the old SP, lowest register at the
            // lowest address. The exit path pops them in the same order. SequentialSaving is
            // subtracted for the four back-to-back stores, and R13 is lowered only after all
            // writes.
            uint _0_sp = ctx.R13;
            uint _2_sp = ((_0_sp - 16u));
            NTRModern.ARM9.Memory.Write32((_2_sp + 0), ctx.R3);
            NTRModern.ARM9.Memory.Write32((_2_sp + 4), ctx.R4);
            NTRModern.ARM9.Memory.Write32((_2_sp + 8), ctx.R5);
            NTRModern.ARM9.Memory.Write32((_2_sp + 12), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_2_sp, 4, true);
            ctx.R13 = (_0_sp - 16u);
            // Copies R0 into R4 by adding zero, so the argument survives the calls that follow.
            // Adding zero can never carry or overflow, so C and V always end false, while N and Z
            // are left untouched.
            uint _4_a = ctx.R0;
            uint _5_b = 0u;
            uint _6_result = (_4_a + _5_b);
            ctx.C = ((uint)_6_result) < ((uint)_4_a);
            ctx.V = (((int)((_4_a ^ _6_result) & (_5_b ^ _6_result))) < 0);
            ctx.R4 = (uint)_6_result;
            // Loading a constant updates N and Z only. For 2 both are false, and C and V keep
            // their values from the add above.
            uint _7_result = 2u;
            ctx.N = ((int)_7_result) < 0;
            ctx.Z = (_7_result == 0u);
            ctx.R1 = (uint)_7_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716, true);
            // The link is the call-site id 34311242 with bit 0 set. The CPSR update at exit uses
            // that low bit to choose the Thumb state on return.
            ctx.R14 = 34311243;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311242);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, a failed TryResumeAt for this call site returns at once and leaves
            // the stack frame unpopped. A successful one falls through to L0, the same path as a
            // normal return.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311242))
            {
                return;
            }
        L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311232, 4, true);
            // R1 takes the first halfword of the structure whose address is the word at R4+12. R0
            // is not set here, so FUN_020D04F4 receives whatever FUN_020D090C left in R0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 12u));
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668, true);
            ctx.R14 = 34311251;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311250);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311250))
            {
                return;
            }
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311232, 4, true);
            uint _9_a = ctx.R4;
            uint _10_b = 0u;
            uint _11_result = (_9_a + _10_b);
            ctx.C = ((uint)_11_result) < ((uint)_9_a);
            ctx.V = (((int)((_9_a ^ _11_result) & (_10_b ^ _11_result))) < 0);
            ctx.R0 = (uint)_11_result;
            uint _12_result = 3u;
            ctx.N = ((int)_12_result) < 0;
            ctx.Z = (_12_result == 0u);
            ctx.R1 = (uint)_12_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34311259;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311258);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311258))
            {
                return;
            }
        L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311232, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 1, true);
            // Same lookup as at L0 but reads the halfword at offset 2 of that structure.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 12u));
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1 + 2u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668, true);
            ctx.R14 = 34311267;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311266);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311266))
            {
                return;
            }
        L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 4, true);
            uint _14_a = ctx.R4;
            uint _15_b = 0u;
            uint _16_result = (_14_a + _15_b);
            ctx.C = ((uint)_16_result) < ((uint)_14_a);
            ctx.V = (((int)((_14_a ^ _16_result) & (_15_b ^ _16_result))) < 0);
            ctx.R0 = (uint)_16_result;
            uint _17_result = 2u;
            ctx.N = ((int)_17_result) < 0;
            ctx.Z = (_17_result == 0u);
            ctx.R1 = (uint)_17_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34311275;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311274);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311274))
            {
                return;
            }
        L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 3, true);
            // Only R1 is set (to 1), so FUN_020D051C gets the previous call's R0. N and Z come out
            // false from the constant.
            uint _18_result = 1u;
            ctx.N = ((int)_18_result) < 0;
            ctx.Z = (_18_result == 0u);
            ctx.R1 = (uint)_18_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708, true);
            ctx.R14 = 34311281;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311280);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311280))
            {
                return;
            }
        L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 4, true);
            uint _20_a = ctx.R4;
            uint _21_b = 0u;
            uint _22_result = (_20_a + _21_b);
            ctx.C = ((uint)_22_result) < ((uint)_20_a);
            ctx.V = (((int)((_20_a ^ _22_result) & (_21_b ^ _22_result))) < 0);
            ctx.R0 = (uint)_22_result;
            uint _23_result = 3u;
            ctx.N = ((int)_23_result) < 0;
            ctx.Z = (_23_result == 0u);
            ctx.R1 = (uint)_23_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34311289;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311288);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311288))
            {
                return;
            }
        L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 3, true);
            uint _24_result = 1u;
            ctx.N = ((int)_24_result) < 0;
            ctx.Z = (_24_result == 0u);
            ctx.R1 = (uint)_24_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407708, true);
            ctx.R14 = 34311295;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311294);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311294))
            {
                return;
            }
        L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311264, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34311296, 3, true);
            uint _26_a = ctx.R4;
            uint _27_b = 0u;
            uint _28_result = (_26_a + _27_b);
            ctx.C = ((uint)_28_result) < ((uint)_26_a);
            ctx.V = (((int)((_26_a ^ _28_result) & (_27_b ^ _28_result))) < 0);
            ctx.R0 = (uint)_28_result;
            // Same R0 = R4 setup as the earlier calls, but R1 = 4 goes to FUN_020D0930. L9 repeats
            // this with R1 = 5.
            uint _29_result = 4u;
            ctx.N = ((int)_29_result) < 0;
            ctx.Z = (_29_result == 0u);
            ctx.R1 = (uint)_29_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408752, true);
            ctx.R14 = 34311303;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311302);
            Funcs.FUN_020D0930(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311302))
            {
                return;
            }
        L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311296, 8, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 12u));
            // R5 = 135 is kept for reuse at L10, and R2 = 74 is passed through. R1 becomes 135
            // minus eight times the halfword at offset 4. For example, a halfword of 10 gives 135
            // - 80 = 55 with C set. A halfword of 17 gives 135 - 136, which wraps to 4294967295
            // with N set and C clear.
            ctx.R5 = 135u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1 + 4u));
            ctx.R2 = 74u;
            // Shifting left by 3 multiplies the halfword by 8 with no flag update; any bits
            // shifted out above bit 31 are lost.
            ctx.R1 = ((uint)(ctx.R1) << (int)(3u));
            uint _30_a = ctx.R5;
            uint _31_b = ctx.R1;
            uint _32_result = (_30_a - _31_b);
            ctx.N = ((int)_32_result) < 0;
            ctx.Z = (_32_result == 0u);
            ctx.C = ((uint)_30_a) >= ((uint)_31_b);
            ctx.V = (((int)((_30_a ^ _31_b) & (_30_a ^ _32_result))) < 0);
            ctx.R1 = (uint)_32_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407372, true);
            ctx.R14 = 34311319;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311318);
            Funcs.FUN_020D03CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311318))
            {
                return;
            }
        L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311296, 4, true);
            uint _34_a = ctx.R4;
            uint _35_b = 0u;
            uint _36_result = (_34_a + _35_b);
            ctx.C = ((uint)_36_result) < ((uint)_34_a);
            ctx.V = (((int)((_34_a ^ _36_result) & (_35_b ^ _36_result))) < 0);
            ctx.R0 = (uint)_36_result;
            uint _37_result = 5u;
            ctx.N = ((int)_37_result) < 0;
            ctx.Z = (_37_result == 0u);
            ctx.R1 = (uint)_37_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408752, true);
            ctx.R14 = 34311327;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311326);
            Funcs.FUN_020D0930(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311326))
            {
                return;
            }
        L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311296, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34311328, 6, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 12u));
            // R2 is 89 for this second FUN_020D03CC call, against 74 for the first.
            ctx.R2 = 89u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1 + 4u));
            ctx.R1 = ((uint)(ctx.R1) << (int)(3u));
            // Reuses R5 = 135 from L8 without reloading it, so this depends on FUN_020D03CC and
            // FUN_020D0930 leaving R5 unchanged.
            uint _38_a = ctx.R5;
            uint _39_b = ctx.R1;
            uint _40_result = (_38_a - _39_b);
            ctx.N = ((int)_40_result) < 0;
            ctx.Z = (_40_result == 0u);
            ctx.C = ((uint)_38_a) >= ((uint)_39_b);
            ctx.V = (((int)((_38_a ^ _39_b) & (_38_a ^ _40_result))) < 0);
            ctx.R1 = (uint)_40_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407372, true);
            ctx.R14 = 34311341;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311340);
            Funcs.FUN_020D03CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311340))
            {
                return;
            }
        L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34311328, 3, true);
            // Unlike the earlier R0 = R4 copies, this add also sets N and Z from R4. R1 is not
            // reloaded, so FUN_020D093C sees whatever FUN_020D03CC left there.
            uint _42_a = ctx.R4;
            uint _43_b = 0u;
            uint _44_result = (_42_a + _43_b);
            ctx.N = ((int)_44_result) < 0;
            ctx.Z = (_44_result == 0u);
            ctx.C = ((uint)_44_result) < ((uint)_42_a);
            ctx.V = (((int)((_42_a ^ _44_result) & (_43_b ^ _44_result))) < 0);
            ctx.R0 = (uint)_44_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408764, true);
            ctx.R14 = 34311347;
            LibRecomp.ARM9.Recomp.PushActiveCall(34311346);
            Funcs.FUN_020D093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34311346))
            {
                return;
            }
        L12:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34311328, 1, true);
            // Pops R3, R4 and R5 from the frame pushed at entry and reads the saved LR as the
            // return target. SP then rises by 16, back to its value at entry.
            uint _45_sp = ctx.R13;
            uint _46_sp = _45_sp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((_46_sp + 0));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((_46_sp + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((_46_sp + 8));
            uint _47_target = NTRModern.ARM9.Memory.Read32((_46_sp + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_46_sp, 4, false);
            ctx.R13 = (_45_sp + 16u);
            // The jump cost is computed from the target itself, with bit 0 deciding which
            // instruction-set timing is used.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_47_target, (_47_target & 1u) != 0u);
            // A target equal to the entry LR is the plain return handled below. Any other target
            // means the saved LR slot was changed while the calls ran, so control is sent
            // elsewhere.
            if ((_47_target & 4294967294u) != _exitLR0)
            {
                // A redirected target that lands inside this routine's own span, from just past
                // its entry up to its last call site at 34311346, cannot be re-entered at an
                // arbitrary address, so it raises JumpError instead of being followed.
                if ((_47_target & 4294967294u) is >= (34311234u) and < (34311348u))
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B8C40", 34311346, _47_target);
                }
                // R14 is captured before IndirectJump runs, so TailJump gets the link as it stood
                // at the redirect, along with the entry LR it must eventually return through.
                uint _tail_link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _47_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_link0, _exitLR0);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from the low bit of
            // the return address, and all other bits are written back unchanged.
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)(1u << 5)) | ((_47_target & 1u) << 5)), 255);
            return;
        }
    }
}
