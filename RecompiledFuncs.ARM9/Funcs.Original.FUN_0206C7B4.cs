/*
 * Calls FUN_020250AC with the incoming R0, then hands that same R0 back as the result, whatever
 * the callee left there. R4 holds the value across the call, and R4 is pushed and popped together
 * with the return address, so the caller's R4 survives. A pending resume at the call's return
 * point skips the prologue and the call and enters directly at the code after it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry: 0206C7B4
        public static void FUN_0206C7B4(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7B4);
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            uint r13;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206C7BC)) {
            Cycles += CPUTiming.FetchCycles(0x0206C7A0, 4, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7B4);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7B4);
            }

            // push {r4, r14}
            r13 = ctx.R13;
            {
                uint _pbase = r13 - 8u;
                Write32(_pbase, ctx.R4);
                Write32(_pbase + 4u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_pbase, 2, true);
            }
            ctx.R13 = unchecked(r13 - 8u);

            // add r4,r0,#0
            {
                uint _a = ctx.R0, _b = 0u, _r = unchecked(_a + _b);
                // Adding zero always leaves C and V clear; only N and Z follow the value of R0.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }

            // bl FUN_020250ac
            Cycles += CPUTiming.JumpCycles(0x020250ACu, true); // bl target arm9
            // Bit 0 of 0x0206C7BD marks the return point 0x0206C7BC as Thumb code.
            ctx.R14 = 0x0206C7BDu;
            Recomp.PushActiveCall(0x0206C7BC);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();

            // If the call is unwinding and this function cannot resume at 0x0206C7BC, it returns
            // at once and skips the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C7BC)) {
                return;
            }
            }

            // After the call, one extra cycle plus two instruction fetches are charged for the
            // move and the pop.
            Cycles += 1 + CPUTiming.FetchCycles(0x0206C7A0, 2, true);

            // add r0,r4,#0
            {
                uint _a = ctx.R4, _b = 0u, _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }

            // pop {r4, r15}
            r13 = ctx.R13;
            uint _retLR;
            {
                uint _pbase = r13;
                ctx.R4 = Read32(_pbase);
                _retLR = Read32(_pbase + 4u);
                Cycles -= CPUTiming.SequentialSaving(_pbase, 2, false);
                ctx.R13 = unchecked(r13 + 8u);
            }

            // return via popped pc (thumb bit drives return state)
            Cycles += CPUTiming.JumpCycles(_retLR, (_retLR & 1u) != 0u);

            if ((_retLR & ~1u) != _entry_rejoinPC) {
                // The unsigned subtraction wraps for lower addresses. Only 0x0206C7B6 to
                // 0x0206C7BF throw, because they lie inside this body but have no resume label.
                if ((_retLR & ~1u) - 0x0206C7B6u < 0xAu) {
                    throw Recomp.JumpError("FUN_0206C7B4", 0x0206C7BEu, _retLR);
                }
                uint _retRejoin = ctx.R14;
                Recomp.IndirectJump(ctx, _retLR);
                Recomp.TailJump(ctx, _retRejoin, _entry_rejoinPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retLR << 5) & 0x00000020u), 0xff);
            return;
        }
    }
}
