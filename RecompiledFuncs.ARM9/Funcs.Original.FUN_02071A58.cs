/*
 * Runs a short routine on the register context. It pushes R4 and the return address onto the
 * emulated stack and keeps the incoming R0 in R4 across a call to FUN_020702F8. It then hands that
 * same R0 back to the caller. A pending resume at 0x02071A60 skips the prologue and the call, so
 * the epilogue runs with whatever R4 and stack the earlier run left.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071A58(RecompContext ctx) {
            NoteEntry(0x02071A58);
            var FUNEND_02071A5B = ctx.R14 & ~1u;
            if (!(HasPendingResume && TakePendingResume(0x02071A60))) {
                Cycles += FetchCycles(0x02071A40, 4, true);
                NoteBlock(ctx, 0x02071A58);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02071A58);
                var t0 = ctx.R13;
                var t1 = t0 - 8;
                Write32(t1, ctx.R4);
                Write32(t1+4, ctx.R14);
                Cycles -= SequentialSaving(t1, 2, true);
                ctx.R13 = t0 - 8;
                ctx.R4 = ctx.R0 + 0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = false;
                ctx.V = false;
                Cycles += JumpCycles(0x020702F8, true);
                ctx.R14 = 0x02071A61;
                PushActiveCall(0x02071A60);
                Funcs.FUN_020702F8(ctx);
                PopActiveCall();
                // While unwinding, if this call site is not the resume target, the routine exits
                // at once and leaves its pushed frame in place.
                if (IsUnwinding && !TryResumeAt(0x02071A60)) return;
            }
            Cycles += 1 + FetchCycles(0x02071A60, 2, true);
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            var t2 = ctx.R13;
            ctx.R4 = Read32(t2);
            var t3 = Read32(t2 + 4);
            Cycles -= SequentialSaving(t2, 2, false);
            ctx.R13 = t2 + 8;
            Cycles += JumpCycles(t3, (t3 & 1) != 0);
            if ((t3 & ~1u) != FUNEND_02071A5B) {
                // Unsigned subtraction turns this into a range check on 0x02071A5A..0x02071A63. A
                // popped 0x02071A61 gives 6, which is under 10, so it throws. Lower addresses wrap
                // to large values and go on to IndirectJump instead.
                if ((t3 & ~1u) - 0x02071A5A < 10)
                    throw JumpError("FUN_02071A58", 0x02071A62, t3);
                var FUNRETTO_02071A68 = ctx.R14;
                IndirectJump(ctx, t3);
                TailJump(ctx, FUNRETTO_02071A68, FUNEND_02071A5B);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t3 & 1) << 5, 0xFF);
        }
    }
}
