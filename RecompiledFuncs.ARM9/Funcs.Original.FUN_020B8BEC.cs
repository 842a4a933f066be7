/*
 * Runs one recompiled Thumb routine that keeps its incoming R0 in R4 and makes two pairs of calls,
 * each pair being FUN_020D0930 followed by FUN_020D03BC. The halfword at the first fixed address
 * picks the R1 code for the first FUN_020D03BC call (22 if nonzero, 24 if zero), and the halfword
 * at the second picks the code for the second call (23 if nonzero, 25 if zero). Scheduler.Cycles
 * is charged for each fetch, load, store and jump, and due events run after the entry block is
 * charged. A pending resume re-enters just after the matching call, and any call can unwind out of
 * the routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_020B8BEC(RecompContext ctx) {
            Recomp.NoteEntry(34311148u);
            // Caller's return address with the Thumb bit cleared; each epilogue compares the
            // popped address against it to tell a normal return from any other jump.
            uint _mark = ctx.R14 & ~1u;
            // On resume, control goes straight to the label after the call whose site is pending
            // and skips the prologue; for example, 34311166 resumes after the first FUN_020D0930
            // call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34311166u)) goto L_020b8bfe;
                if (Recomp.TakePendingResume(34311170u)) goto L_020b8c02;
                if (Recomp.TakePendingResume(34311176u)) goto L_020b8c08;
                if (Recomp.TakePendingResume(34311178u)) goto L_020b8c0a;
                if (Recomp.TakePendingResume(34311182u)) goto L_020b8c0e;
                if (Recomp.TakePendingResume(34311198u)) goto L_020b8c1e;
                if (Recomp.TakePendingResume(34311204u)) goto L_020b8c24;
                if (Recomp.TakePendingResume(34311206u)) goto L_020b8c26;
                if (Recomp.TakePendingResume(34311214u)) goto L_020b8c2e;
                if (Recomp.TakePendingResume(34311220u)) goto L_020b8c34;
            }
            // The entry block's fetch cost is added first, so the event check below compares the
            // updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(34311136u, 6, true);
            Recomp.NoteBlock(ctx, 34311148u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34311148u);
            // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8. SequentialSaving takes a
            // discount off the two-word store.
            uint _t_0 = ctx.R13;
            uint _t_1 = _t_0 - 8;
            Memory.Write32(_t_1, ctx.R4);
            Memory.Write32(_t_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_1, 2, true);
            ctx.R13 = _t_0 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34311224u);
            // This word constant is used as an address, and the halfword read from it chooses the
            // first path.
            ctx.R1 = 35256588u;
            // Keeps the argument in R4 so it can still be passed as R0 to the second FUN_020D0930
            // call.
            ctx.R4 = ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint _t_3 = ctx.R1;
            uint _t_5 = 0u;
            // Compare with zero: Z is set only for a zero halfword. C is always set because any
            // unsigned value is at least 0, and V is always clear because _t_6 equals _t_3.
            uint _t_6 = _t_3 - _t_5;
            ctx.Z = _t_6 == 0;
            ctx.C = _t_3 >= _t_5;
            ctx.V = ((int)((_t_3 ^ _t_5) & (_t_3 ^ _t_6))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34311170u, true);
                goto L_020b8c02;
            }
            // Nonzero first halfword: calls FUN_020D0930 with R1 = 4 and R0 still the argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(34311136u, 3, true);
            uint _t_7 = 4u;
            ctx.N = ((int)_t_7) < 0;
            ctx.Z = _t_7 == 0;
            ctx.R1 = _t_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408752u, true);
            // The return address is the call site plus one, which marks a Thumb return. If
            // unwinding cannot resume at this site, the whole routine returns.
            ctx.R14 = 34311167u;
            Recomp.PushActiveCall(34311166u);
            FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311166u)) return;
        L_020b8bfe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311136u, 1, true) + CPUTiming.FetchCycles(34311168u, 1, true);
            // Sets R1 = 22 and jumps past the zero path's R1 = 24 step to the shared FUN_020D03BC
            // call.
            uint _t_8 = 22u;
            ctx.N = ((int)_t_8) < 0;
            ctx.Z = _t_8 == 0;
            ctx.R1 = _t_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34311178u, true);
            goto L_020b8c0a;
        L_020b8c02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 3, true);
            uint _t_10 = 4u;
            ctx.N = ((int)_t_10) < 0;
            ctx.Z = _t_10 == 0;
            ctx.R1 = _t_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408752u, true);
            ctx.R14 = 34311177u;
            Recomp.PushActiveCall(34311176u);
            FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311176u)) return;
        L_020b8c08:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 1, true);
            uint _t_11 = 24u;
            ctx.N = ((int)_t_11) < 0;
            ctx.Z = _t_11 == 0;
            ctx.R1 = _t_11;
        L_020b8c0a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34407356u, true);
            ctx.R14 = 34311183u;
            Recomp.PushActiveCall(34311182u);
            FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311182u)) return;
        L_020b8c0e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34311228u);
            // The second halfword picks R1 = 23 if nonzero or R1 = 25 if zero for the final
            // FUN_020D03BC call.
            ctx.R0 = 35256592u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint _t_13 = ctx.R0;
            // Only Z is updated here; N, C and V keep their values from the earlier steps.
            ctx.Z = _t_13 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34311206u, true);
                goto L_020b8c26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 4, true);
            // Adding zero copies R4 into R0. C and V always end up clear, since x + 0 never
            // carries or overflows.
            uint _t_14 = ctx.R4;
            uint _t_15 = 0u;
            uint _t_16 = _t_14 + _t_15;
            ctx.C = _t_16 < _t_14;
            ctx.V = ((int)((_t_14 ^ _t_16) & (_t_15 ^ _t_16))) < 0;
            ctx.R0 = _t_16;
            uint _t_17 = 5u;
            ctx.N = ((int)_t_17) < 0;
            ctx.Z = _t_17 == 0;
            ctx.R1 = _t_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408752u, true);
            ctx.R14 = 34311199u;
            Recomp.PushActiveCall(34311198u);
            FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311198u)) return;
        L_020b8c1e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311168u, 1, true) + CPUTiming.FetchCycles(34311200u, 2, true);
            uint _t_18 = 23u;
            ctx.N = ((int)_t_18) < 0;
            ctx.Z = _t_18 == 0;
            ctx.R1 = _t_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407356u, true);
            ctx.R14 = 34311205u;
            Recomp.PushActiveCall(34311204u);
            FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311204u)) return;
        L_020b8c24:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34311200u, 1, true);
            // Pop: restores R4 from SP, reads the return address from SP+4, and raises SP by 8.
            uint _t_19 = ctx.R13;
            uint _t_20 = _t_19;
            ctx.R4 = Memory.Read32(_t_20);
            uint _t_21 = Memory.Read32(_t_20 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_20, 2, false);
            ctx.R13 = _t_19 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_21, (_t_21 & 1u) != 0);
            // A popped address that differs from the caller's is treated as a jump. The three
            // in-routine targets map to labels. Any other address from 34311150 to 34311231 lies
            // inside this routine without a label, so it throws. Anything else runs through
            // IndirectJump and then TailJump.
            if ((_t_21 & ~1u) != _mark) {
                switch (_t_21 & ~1u) {
                case 34311170u: goto L_020b8c02;
                case 34311178u: goto L_020b8c0a;
                case 34311206u: goto L_020b8c26;
                }
                if ((_t_21 & ~1u) - 34311150u < 82u)
                    throw Recomp.JumpError("FUN_020B8BEC", 34311204u, _t_21);
                uint _jl = ctx.R14;
                Recomp.IndirectJump(ctx, _t_21);
                Recomp.TailJump(ctx, _jl, _mark);
            }
            // Bit 5 (0x20) of CPSR is set from bit 0 of the return address, and all other bits are
            // kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_t_21 & 1u) << 5, 0xFF);
            return;
        L_020b8c26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311200u, 4, true);
            // Zero second halfword: makes the same R0 = R4, R1 = 5 call, followed by R1 = 25
            // instead of 23.
            uint _t_22 = ctx.R4;
            uint _t_23 = 0u;
            uint _t_24 = _t_22 + _t_23;
            ctx.C = _t_24 < _t_22;
            ctx.V = ((int)((_t_22 ^ _t_24) & (_t_23 ^ _t_24))) < 0;
            ctx.R0 = _t_24;
            uint _t_25 = 5u;
            ctx.N = ((int)_t_25) < 0;
            ctx.Z = _t_25 == 0;
            ctx.R1 = _t_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408752u, true);
            ctx.R14 = 34311215u;
            Recomp.PushActiveCall(34311214u);
            FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311214u)) return;
        L_020b8c2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34311200u, 3, true);
            uint _t_26 = 25u;
            ctx.N = ((int)_t_26) < 0;
            ctx.Z = _t_26 == 0;
            ctx.R1 = _t_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407356u, true);
            ctx.R14 = 34311221u;
            Recomp.PushActiveCall(34311220u);
            FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34311220u)) return;
        L_020b8c34:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34311200u, 1, true);
            // Same epilogue as the R1 = 23 path, except that errors report 34311220 as the jump
            // site.
            uint _t_27 = ctx.R13;
            uint _t_28 = _t_27;
            ctx.R4 = Memory.Read32(_t_28);
            uint _t_29 = Memory.Read32(_t_28 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_28, 2, false);
            ctx.R13 = _t_27 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_29, (_t_29 & 1u) != 0);
            if ((_t_29 & ~1u) != _mark) {
                switch (_t_29 & ~1u) {
                    case 34311170u: goto L_020b8c02;
                    case 34311178u: goto L_020b8c0a;
                    case 34311206u: goto L_020b8c26;
                }
                if ((_t_29 & ~1u) - 34311150u < 82u)
                    throw Recomp.JumpError("FUN_020B8BEC", 34311220u, _t_29);
                uint _jl = ctx.R14;
                Recomp.IndirectJump(ctx, _t_29);
                Recomp.TailJump(ctx, _jl, _mark);
            }
            // Normal return: bit 0 of the popped address selects Thumb state when set and ARM
            // state when clear.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_t_29 & 1u) << 5, 0xFF);
        }
    }
}
