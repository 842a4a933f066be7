/*
 * Runs the Thumb routine at 0x02006D5C. It spills r0–r3 to the stack and then saves r3 and lr
 * below them. If the spilled r1 is zero, the result is 0 and no call is made. Otherwise r1 goes to
 * [r0+8], the 8-byte local block's address to [r0+0x10], and the block gets the spilled r2 and 0.
 * It then calls FUN_02006618 with r1 = 6 and r2 = 1, whose r0 becomes the result. The exit pops
 * the saved lr into r3, drops the 16-byte spill area and returns with bx r3.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02006D5C(RecompContext ctx) {
            Recomp.NoteEntry(0x02006D5Cu);
            var __retThumb = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                // Either label can be resumed; 0x02006D80 reaches the exit with whatever r3 holds.
                if (Recomp.TakePendingResume(0x02006D7Eu)) goto L_02006D7E;
                if (Recomp.TakePendingResume(0x02006D80u)) goto L_02006D80;
            }
            // 02006D5C: push {r0,r1,r2,r3}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D40u, 2, true) + CPUTiming.FetchCycles(0x02006D60u, 6, true);
            Recomp.NoteBlock(ctx, 0x02006D5Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006D5Cu);
            {
                // Once the next push and the 8-byte block are in place, the spilled r1 and r2 sit
                // at sp+0x14 and sp+0x18 (8 + 8 + 4 = 0x14).
                uint _madd = ctx.R13, _mptr = _madd - 16u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R0);
                Memory.Write32(_mptr + 4, ctx.R1);
                Memory.Write32(_mptr + 8, ctx.R2);
                Memory.Write32(_mptr + 12, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 4, true);
            }
            // 02006D5E: push {r3,lr}
            {
                // Saves r3 and lr just below the spill area.
                uint _madd = ctx.R13, _mptr = _madd - 8u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R3);
                Memory.Write32(_mptr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 2, true);
            }
            // 02006D60: sub sp, #0x8
            ctx.R13 = ctx.R13 - 8u;
            // 02006D62: ldr r1, [sp, #0x14]
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            // 02006D64: mov r3, #0
            ctx.R3 = 0u;
            // 02006D66: ldr r2, [sp, #0x18]
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            // 02006D68: cmp r1, #0
            {
                // Comparing with 0 always makes C true and V false, and Z is true only when r1 is
                // 0.
                uint _v = ctx.R1;
                uint _b = 0u;
                uint _r = _v - _b;
                ctx.Z = _r == 0u;
                ctx.C = _v >= _b;
                ctx.V = (int)(((_v ^ _b) & (_v ^ _r)) & 0x80000000u) != 0;
            }
            // 02006D6A: beq L_02006D80
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02006D80u, true); goto L_02006D80; }
            // On the nonzero r1 path, fetch cost is charged for the nine instructions up to the
            // call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D60u, 9, true);
            // 02006D6C: str r1, [r0, #0x8]
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            // 02006D6E: add r1, sp, #0
            ctx.R1 = ctx.R13;
            // 02006D70: str r1, [r0, #0x10]
            Memory.Write32(ctx.R0 + 16u, ctx.R1);
            // 02006D72: str r2, [sp]
            Memory.Write32(ctx.R13 + 0, ctx.R2);
            // 02006D74: mov r1, #6
            ctx.R1 = 6u;
            // 02006D76: mov r2, #1
            {
                // Sets N false and Z false from the constant 1; C and V are kept.
                uint _v = 1u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R2 = _v;
            }
            // 02006D78: str r3, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            // 02006D7A: bl FUN_02006618
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006618u, true);
            // Thumb return to 0x02006D7E, the registered resume point.
            ctx.R14 = 0x02006D7Fu; {
            Recomp.PushActiveCall(0x02006D7Eu);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            // Unwinding that does not resume here leaves before the exit code.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006D7Eu)) { return; } }
L_02006D7E:
            // 02006D7E: mov r3, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D60u, 1, true);
            // r3 carries the call result to the common exit; on the zero path r3 still holds 0
            // from the earlier mov.
            ctx.R3 = ctx.R0;
L_02006D80:
            // 02006D80: add r0, r3, #0
            uint _ppc;
            while (true) {
                // The exit charges two extra cycles plus six fetches each time it runs.
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x02006D80u, 6, true);
                {
                    // r0 takes r3; for example, r3 = 0 sets Z true, and C and V are always false.
                    uint _v = ctx.R3;
                    uint _b = 0u;
                    uint _r = _v + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _v;
                    ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                    ctx.R0 = _r;
                }
                // 02006D82: add sp, #0x8
                ctx.R13 = ctx.R13 + 8u;
                // 02006D84: pop {r3}
                {
                    // Loads the saved r3, which the next pop overwrites.
                    uint _pa = ctx.R13;
                    ctx.R3 = Memory.Read32(_pa);
                    ctx.R13 = _pa + 4u;
                }
                // 02006D86: pop {r3}
                {
                    // Loads the saved lr into r3, so on return r3 holds the return address rather
                    // than its value at entry.
                    uint _pa = ctx.R13;
                    ctx.R3 = Memory.Read32(_pa);
                    ctx.R13 = _pa + 4u;
                }
                // 02006D88: add sp, #0x10
                ctx.R13 = ctx.R13 + 16u;
                // 02006D8A: bx r3
                _ppc = ctx.R3;
                // bx takes the Thumb flag from bit 0 of r3.
                Scheduler.Cycles += CPUTiming.JumpCycles(_ppc, (_ppc & 1u) != 0u);
                if ((_ppc & ~1u) != __retThumb) {
                    // A return address equal to the exit label 0x02006D80 reruns the exit.
                    if ((_ppc & ~1u) == 0x02006D80u) continue;
                    // Targets from 0x02006D5E to 0x02006D8B throw; for example, 0x02006D70 gives
                    // 0x12 < 0x2E.
                    if ((_ppc & ~1u) - 0x02006D5Eu < (0x02006D8Cu - 0x02006D5Eu)) throw Recomp.JumpError("FUN_02006D5C", 0x02006D8Au, _ppc);
                    var __idTgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _ppc);
                    Recomp.TailJump(ctx, __idTgt, __retThumb);
                }
                break;
            }
            // CPSR bit 5 is set from bit 0 of the jump target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ppc & 1u) << 5), 255);
        }
    }
}
