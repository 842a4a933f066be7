/*
 * Saves R3 to R7 and the return address, reserves a 16-byte stack buffer for FUN_02035AE4 to fill,
 * and keeps the incoming R0 in R5 and the buffer's halfword at offset 10 in R4. If the signed word
 * at 35252780 + 36 is negative, it calls FUN_0202D894 and FUN_0202E0AC with R0 = 35252656, stores
 * FUN_020187F4's result (R1 = 52) into that word, and calls FUN_0202E0AC again. If R4 is then
 * below that word, FUN_0202E128 gets R4 * 52 and FUN_0202E19C gets the incoming R0 and 52. The
 * incoming R0 is returned, and each call site has a label where a pending resume re-enters.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205B030(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33927216u);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // return target against it to decide whether this is a plain return.
            var _tmp = ctx.R14 & 4294967294u;
            // When an unwind left a resume pending, the prologue is skipped and control jumps to
            // the label after the call whose address matches. That label relies on registers and
            // stack already holding their state from that call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927228u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927252u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927258u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927264u))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927272u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927292u))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33927302u))
                {
                    goto L6;
                }
            }
            // Charges the first block's fetch cost, then lets the scheduler run any due events
            // once Cycles reaches NextEvent, before guest state changes.
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927200u, 6, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33927216u); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33927216u); }
            // Pushes R3 to R7 and R14 as six words upward from SP - 24, lowest register at the
            // lowest address. The epilogue reads them back from the same offsets in the same
            // order.
            var _spill0 = ctx.R13;
            var _push0 = _spill0 - 24u;
            NTRModern.ARM9.Memory.Write32(_push0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_push0 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_push0 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_push0 + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_push0 + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_push0 + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= (int)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_push0, 6, true));
            ctx.R13 = _spill0 - 24u;
            // Reserves 16 bytes of locals below the saved registers. R0 points here when
            // FUN_02035AE4 runs, and the epilogue adds the 16 back before popping.
            ctx.R13 = ctx.R13 - 16u;
            // A flag-setting move of the argument into R5: adding zero keeps the value, N and Z
            // follow it, and C and V always come out false. R5 is read again at L5 and L6 as the
            // value passed in.
            var _tmp0 = ctx.R0;
            var _tmp1 = 0u;
            var _tmp2 = _tmp0 + _tmp1;
            ctx.N = (int)_tmp2 < 0;
            ctx.Z = _tmp2 == 0u;
            ctx.C = _tmp2 < _tmp0;
            ctx.V = (int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2)) < 0;
            ctx.R5 = _tmp2;
            ctx.R0 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true));
            // The return address is the resume address 33927228 with bit 0 set, the same bit the
            // epilogue copies into the CPSR Thumb bit.
            ctx.R14 = 33927229u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927228u);
            Funcs.FUN_02035AE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind, this frame returns at once unless TryResumeAt
            // accepts 33927228. If it does, execution continues at L0, as the pending-resume
            // dispatch would reach it.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927228u))
            {
                return;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927200u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33927232u, 4, true));
            ctx.R0 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33927308u));
            ctx.R6 = 35252780u;
            // R0 still equals SP, so R4 takes the halfword at offset 10 of the buffer FUN_02035AE4
            // just filled.
            ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 10u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 36u);
            // Compares the word at 35252780 + 36 with zero. Only N and V are computed because the
            // branch tests N == V, signed greater-or-equal. For example, 0 gives N = V = false and
            // jumps to L4, while 0xFFFFFFFF gives N = true, V = false and runs the setup below.
            var _tmp3 = ctx.R0;
            var _tmp4 = 0u;
            var _tmp5 = _tmp3 - _tmp4;
            ctx.N = (int)_tmp5 < 0;
            ctx.V = (int)((_tmp3 ^ _tmp4) & (_tmp3 ^ _tmp5)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33927272u, true));
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927232u, 6, true));
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33927312u));
            // Setup path: R0 = 35252656, R1 = the word at 35252780 + 40 and R2 = 0 are
            // FUN_0202D894's arguments.
            ctx.R7 = 35252656u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40u);
            var _tmp6 = ctx.R7;
            var _tmp7 = 0u;
            var _tmp8 = _tmp6 + _tmp7;
            ctx.C = _tmp8 < _tmp6;
            ctx.V = (int)((_tmp6 ^ _tmp8) & (_tmp7 ^ _tmp8)) < 0;
            ctx.R0 = _tmp8;
            var _tmp9 = 0u;
            ctx.N = (int)_tmp9 < 0;
            ctx.Z = _tmp9 == 0u;
            ctx.R2 = _tmp9;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33740948u, true));
            ctx.R14 = 33927253u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927252u);
            Funcs.FUN_0202D894(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927252u))
            {
                return;
            }
            L1:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927232u, 3, true));
            var _tmp10 = ctx.R7;
            var _tmp11 = 0u;
            var _tmp12 = _tmp10 + _tmp11;
            ctx.N = (int)_tmp12 < 0;
            ctx.Z = _tmp12 == 0u;
            ctx.C = _tmp12 < _tmp10;
            ctx.V = (int)((_tmp10 ^ _tmp12) & (_tmp11 ^ _tmp12)) < 0;
            ctx.R0 = _tmp12;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true));
            ctx.R14 = 33927259u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927258u);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927258u))
            {
                return;
            }
            L2:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927232u, 3, true));
            // R0 is not reloaded, so FUN_020187F4 receives whatever FUN_0202E0AC left in R0, with
            // R1 = 52.
            var _tmp13 = 52u;
            ctx.N = (int)_tmp13 < 0;
            ctx.Z = _tmp13 == 0u;
            ctx.R1 = _tmp13;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33654772u, false));
            ctx.R14 = 33927265u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927264u);
            Funcs.FUN_020187F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927264u))
            {
                return;
            }
            L3:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927264u, 4, true));
            // FUN_020187F4's returned R0 replaces the word at 35252780 + 36, which L4 reads back
            // as the limit for R4.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 36u, ctx.R0);
            var _tmp14 = ctx.R7;
            var _tmp15 = 0u;
            var _tmp16 = _tmp14 + _tmp15;
            ctx.N = (int)_tmp16 < 0;
            ctx.Z = _tmp16 == 0u;
            ctx.C = _tmp16 < _tmp14;
            ctx.V = (int)((_tmp14 ^ _tmp16) & (_tmp15 ^ _tmp16)) < 0;
            ctx.R0 = _tmp16;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true));
            ctx.R14 = 33927273u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927272u);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927272u))
            {
                return;
            }
            L4:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927264u, 4, true));
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33927308u));
            ctx.R0 = 35252780u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            // Signed compare of R4 with that word; N == V (R4 >= word) skips to L6. For example,
            // R4 = 5 and word = 10 give -5, N = true, V = false, so FUN_0202E128 and FUN_0202E19C
            // run; R4 = 10 gives 0 and skips them.
            var _tmp17 = ctx.R4;
            var _tmp18 = ctx.R0;
            var _tmp19 = _tmp17 - _tmp18;
            ctx.N = (int)_tmp19 < 0;
            ctx.V = (int)((_tmp17 ^ _tmp18) & (_tmp17 ^ _tmp19)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33927302u, true));
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927264u, 6, true));
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33927312u));
            ctx.R6 = 35252656u;
            ctx.R1 = 52u;
            var _tmp20 = ctx.R6;
            var _tmp21 = 0u;
            var _tmp22 = _tmp20 + _tmp21;
            ctx.C = _tmp22 < _tmp20;
            ctx.V = (int)((_tmp20 ^ _tmp22) & (_tmp21 ^ _tmp22)) < 0;
            ctx.R0 = _tmp22;
            // R1 becomes R4 * 52 with only N and Z updated; for example, R4 = 3 gives R1 = 156.
            var _tmp23 = ctx.R4 * ctx.R1;
            ctx.R1 = _tmp23;
            ctx.N = (int)_tmp23 < 0;
            ctx.Z = _tmp23 == 0u;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33743144u, true));
            ctx.R14 = 33927293u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927292u);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927292u))
            {
                return;
            }
            L5:
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927264u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33927296u, 3, true));
            // R0 is taken from R6 rather than reloaded, so this relies on R6 still holding
            // 35252656 after FUN_0202E128. R1 is the entry argument from R5 and R2 is 52.
            ctx.R0 = ctx.R6;
            var _tmp24 = ctx.R5;
            var _tmp25 = 0u;
            var _tmp26 = _tmp24 + _tmp25;
            ctx.C = _tmp26 < _tmp24;
            ctx.V = (int)((_tmp24 ^ _tmp26) & (_tmp25 ^ _tmp26)) < 0;
            ctx.R1 = _tmp26;
            var _tmp27 = 52u;
            ctx.N = (int)_tmp27 < 0;
            ctx.Z = _tmp27 == 0u;
            ctx.R2 = _tmp27;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(33743260u, true));
            ctx.R14 = 33927303u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33927302u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33927302u))
            {
                return;
            }
            L6:
            uint _tmp31, _tmp32;
            // Epilogue: returns the entry R0 held in R5, frees the 16-byte buffer, restores R3 to
            // R7 and takes the saved R14 as the return target.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)(1 + (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(33927296u, 3, true)));
                var _tmp28 = ctx.R5;
                var _tmp29 = 0u;
                var _tmp30 = _tmp28 + _tmp29;
                ctx.N = (int)_tmp30 < 0;
                ctx.Z = _tmp30 == 0u;
                ctx.C = _tmp30 < _tmp28;
                ctx.V = (int)((_tmp28 ^ _tmp30) & (_tmp29 ^ _tmp30)) < 0;
                ctx.R0 = _tmp30;
                ctx.R13 = ctx.R13 + 16u;
                var _spill1 = ctx.R13;
                var _pop0 = _spill1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_pop0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop0 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_pop0 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_pop0 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_pop0 + 16u);
                _tmp31 = NTRModern.ARM9.Memory.Read32(_pop0 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= (int)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_pop0, 6, false));
                ctx.R13 = _spill1 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp31, (_tmp31 & 1u) != 0u));
                // A target equal to the caller's return address is the normal case and ends at L7
                // without a jump helper.
                if ((_tmp31 & 4294967294u) == _tmp)
                {
                    goto L7;
                }
                // A target matching a label inside this function continues there: 33927272
                // re-enters L4, and 33927302 repeats this epilogue, popping another six words each
                // pass.
                _tmp32 = _tmp31 & 4294967294u;
                if (_tmp32 == 33927272u)
                {
                    goto L4;
                }
            }
            while (_tmp32 == 33927302u);
            // Any other target from 33927218 up to 33927316 lands inside this function where no
            // label matches, so it is raised as a jump error instead of followed.
            if ((_tmp31 & 4294967294u) - 33927218u < 98u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205B030", 33927306u, _tmp31);
            }
            // A target outside that range goes to IndirectJump, then TailJump gets the R14 saved
            // before that jump together with the caller's return address.
            var _tmp33 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp31);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tmp33, _tmp);
            // Bit 5 of CPSR is the Thumb bit, set from bit 0 of the return address so execution
            // continues in the state the return address names.
            L7:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_tmp31 & 1u) << 5, 255);
        }
    }
}
