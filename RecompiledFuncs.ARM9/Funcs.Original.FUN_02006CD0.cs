/*
 * Runs the Thumb routine at 0x02006CD0. It saves r3, r4, r5 and lr, keeps the incoming r0 in r5,
 * and calls FUN_02006CA8 with that r0 and r1 = r2 = 0. If that call leaves r0 nonzero, the result
 * is the halfword at [r5+0x38]; if it leaves zero, the result stays 0xFFFFFFFF. The result is
 * returned in r0 after r3–r5 are restored and the popped return address is dispatched.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02006CD0(RecompContext ctx) {
            Recomp.NoteEntry(0x02006CD0u);
            var __retThumb = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02006CE0u)) goto L_02006CE0;
                if (Recomp.TakePendingResume(0x02006CE6u)) goto L_02006CE6;
            }
            // 02006CD0: push {r3,r4,r5,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CC0u, 8, true);
            Recomp.NoteBlock(ctx, 0x02006CD0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006CD0u);
            {
                uint _madd = ctx.R13, _mptr = _madd - 16u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R3);
                Memory.Write32(_mptr + 4, ctx.R4);
                Memory.Write32(_mptr + 8, ctx.R5);
                Memory.Write32(_mptr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 4, true);
            }
            // 02006CD2: mov r4, #0
            ctx.R4 = 0u;
            // 02006CD4: mov r1, #0
            ctx.R1 = 0u;
            // 02006CD6: mov r2, #0
            ctx.R2 = 0u;
            // 02006CD8: add r5, r0, #0
            {
                // Adding 0 can neither carry nor overflow, so C and V always come out false; N and
                // Z are not touched here.
                uint _v = ctx.R0;
                uint _b = 0u;
                uint _r = _v + _b;
                ctx.C = _r < _v;
                ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                ctx.R5 = _r;
            }
            // 02006CDA: mvn r4, r4
            {
                // ~0 is 0xFFFFFFFF, so N becomes true and Z false. This is the result unless the
                // halfword load replaces it.
                uint _v = ~ctx.R4;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R4 = _v;
            }
            // 02006CDC: bl FUN_02006CA8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CA8u, true);
            // Thumb return to 0x02006CE0, which is also the registered resume point.
            ctx.R14 = 0x02006CE1u; {
            Recomp.PushActiveCall(0x02006CE0u);
            Funcs.FUN_02006CA8(ctx);
            Recomp.PopActiveCall();
            // Unwinding that does not resume at 0x02006CE0 leaves the routine without the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006CE0u)) { return; } }
L_02006CE0:
            // 02006CE0: cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CE0u, 2, true);
            {
                // Only Z is computed, since the branch below reads nothing else.
                uint _v = ctx.R0;
                ctx.Z = _v == 0u;
            }
            // 02006CE2: beq L_02006CE6
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CE6u, true);
            } else {
                // The fall-through is charged one fetch and the taken branch a jump, so each path
                // reaches the label with its own cost.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CE0u, 1, true);
                // 02006CE4: ldrh r4, [r5, #0x38]
                ctx.R4 = Loads.Halfword(ctx.R5 + 56u);
            }
L_02006CE6:
            // 02006CE6: add r0, r4, #0
            uint _ppc;
            // The loop reruns the epilogue only when the popped address is this routine's own
            // label 0x02006CE6.
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006CE0u, 2, true);
                {
                    // For the result flags, r4 = 0xFFFFFFFF gives N true and Z false, and r4 = 0
                    // gives Z true; C and V stay false.
                    uint _v = ctx.R4;
                    uint _b = 0u;
                    uint _r = _v + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _v;
                    ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                    ctx.R0 = _r;
                }
                uint _ppa = ctx.R13;
                // 02006CE8: pop {r3,r4,r5,pc}
                uint _pptr = _ppa;
                ctx.R3 = Memory.Read32(_pptr + 0);
                ctx.R4 = Memory.Read32(_pptr + 4);
                ctx.R5 = Memory.Read32(_pptr + 8);
                _ppc = Memory.Read32(_pptr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pptr, 4, false);
                // sp returns to its value at entry, 16 bytes above the saved block.
                ctx.R13 = _ppa + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ppc, (_ppc & 1u) != 0u);
                if ((_ppc & ~1u) != __retThumb) {
                    if ((_ppc & ~1u) == 0x02006CE6u) continue;
                    // Targets from 0x02006CD2 to 0x02006CE9 throw. The entry 0x02006CD0 wraps to
                    // 0xFFFFFFFE and goes to IndirectJump instead.
                    if ((_ppc & ~1u) - 0x02006CD2u < (0x02006CEAu - 0x02006CD2u)) throw Recomp.JumpError("FUN_02006CD0", 0x02006CE8u, _ppc);
                    var __idTgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _ppc);
                    Recomp.TailJump(ctx, __idTgt, __retThumb);
                }
                // Plain return to the caller.
                break;
            }
            // The Thumb bit of CPSR follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ppc & 1u) << 5), 255);
        }
    }
}
