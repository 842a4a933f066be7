/*
 * Runs the Thumb routine at 0x02006D38. It saves r3 and lr, reserves a 16-byte block, writes r1 to
 * [r0+8] and the block address to [r0+0x10], and calls FUN_02006618 with r1 = 7 and r2 = 1,
 * returning the r0 that call leaves. From offset 0, the block holds the first word of the caller's
 * stack, r2, r3 and 0. That first word is read at sp+0x18, which is the 0x10-byte block plus 8
 * saved bytes.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02006D38(RecompContext ctx) {
            Recomp.NoteEntry(0x02006D38u);
            var __retThumb = ctx.R14 & ~1u;
            // The prologue and call run unless a pending resume at 0x02006D56 is taken; in that
            // case control goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02006D56u)) {
            // 02006D38: push {r3,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D20u, 4, true) + CPUTiming.FetchCycles(0x02006D40u, 11, true);
            Recomp.NoteBlock(ctx, 0x02006D38u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006D38u);
            {
                // Two words are stored, r3 then lr, so the pop below reads lr from offset 4.
                uint _madd = ctx.R13, _mptr = _madd - 8u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R3);
                Memory.Write32(_mptr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 2, true);
            }
            // 02006D3A: sub sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // 02006D3C: str r1, [r0, #0x8]
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            // 02006D3E: add r1, sp, #0
            ctx.R1 = ctx.R13;
            // 02006D40: str r1, [r0, #0x10]
            Memory.Write32(ctx.R0 + 16u, ctx.R1);
            // 02006D42: ldr r1, [sp, #0x18]
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            // 02006D44: str r2, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R2);
            // 02006D46: str r1, [sp]
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            // 02006D48: mov r1, #0
            ctx.R1 = 0u;
            // 02006D4A: str r1, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            // 02006D4C: mov r1, #7
            ctx.R1 = 7u;
            // 02006D4E: mov r2, #1
            {
                // Sets N false and Z false from the constant 1; C and V keep their earlier values.
                uint _v = 1u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R2 = _v;
            }
            // 02006D50: str r3, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8u, ctx.R3);
            // 02006D52: bl FUN_02006618
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006618u, true);
            // Thumb return to 0x02006D56, the registered resume point.
            ctx.R14 = 0x02006D57u; {
            Recomp.PushActiveCall(0x02006D56u);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            // Unwinding without a resume here leaves before the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006D56u)) { return; } }
            }
            // 02006D56: add sp, #0x10
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006D40u, 2, true);
            // Drops the 16-byte block so sp points at the saved r3.
            ctx.R13 = ctx.R13 + 16u;
            uint _ppa = ctx.R13;
            // 02006D58: pop {r3,pc}
            uint _pptr = _ppa;
            ctx.R3 = Memory.Read32(_pptr + 0);
            uint _ppc = Memory.Read32(_pptr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pptr, 2, false);
            ctx.R13 = _ppa + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ppc, (_ppc & 1u) != 0u);
            if ((_ppc & ~1u) != __retThumb) {
                // Any popped target from 0x02006D3A to 0x02006D59 throws. With no internal labels,
                // there is nothing to re-enter.
                if ((_ppc & ~1u) - 0x02006D3Au < (0x02006D5Au - 0x02006D3Au)) throw Recomp.JumpError("FUN_02006D38", 0x02006D58u, _ppc);
                var __idTgt = ctx.R14;
                Recomp.IndirectJump(ctx, _ppc);
                Recomp.TailJump(ctx, __idTgt, __retThumb);
            }
            // CPSR bit 5 follows bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ppc & 1u) << 5), 255);
        }
    }
}
