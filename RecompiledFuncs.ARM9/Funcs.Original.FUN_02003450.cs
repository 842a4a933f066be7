/*
 * Emulates a leaf Thumb routine at 0x02003450 that returns 1 in r0 when the word at r0+0x64 equals
 * 2, and 0 otherwise. FUN_020033E8 stores 2 at that offset of its argument. It pushes nothing, so
 * both exits return through lr directly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original {
        // FUN_02003450
        public static void FUN_02003450(RecompContext ctx) {
            Recomp.NoteEntry(0x02003450u);
            uint __callReturnPC = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                // The only resume label is the return-0 path.
                if (Recomp.TakePendingResume(0x0200345Au)) goto L_0200345A;
            }

            // 02003450 (thumb)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003440u,3,true);
            Recomp.NoteBlock(ctx, 0x02003450u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02003450u); }

            // 02003450 | 6E40 | LDR r0,[r0, #0x64]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 0x64u));
            // 02003452 | 2802 | CMP r0,#0x2
            {
                uint __lhs = (uint)ctx.R0;
                uint __rhs = 2u;
                uint __res = (uint)((ulong)__lhs - (ulong)__rhs);
                // CMP against 2 updates Z, C and V while N keeps its earlier value, and only Z
                // decides the branch. A word of 0 or 3 branches to the return-0 path; exactly 2
                // falls through to return 1.
                ctx.Z = __res == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
            }
            // 02003454 | D101 | BNE 0200345Ah
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200345Au,true);
            } else {
                // 02003456 | 2001 | MOVS r0,#0x1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003440u,2,true);
                ctx.R0 = (uint)1u;
                ctx.N = (int)(uint)ctx.R0 < 0;
                ctx.Z = (uint)ctx.R0 == 0;
                // 02003458 | 4770 | BX lr
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                // A target matching the entry return address exits normally. Otherwise 0x0200345A
                // re-enters the return-0 path, other targets in 0x02003452–0x0200345D throw, and
                // the rest are handed to IndirectJump and TailJump.
                if ((__target & 0xFFFFFFFEu) != __callReturnPC) {
                    if ((__target & 0xFFFFFFFEu) == 0x0200345Au) goto L_0200345A;
                    if ((__target & 0xFFFFFFFEu) - 0x02003452u < 12u) {
                        throw Recomp.JumpError("FUN_02003450", 0x02003458u, __target);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __callReturnPC);
                }
                // The Thumb bit is taken from bit 0 of lr. The explicit return keeps the return-0
                // path below from running after 1 has been set.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        L_0200345A:
            // 0200345A | 2000 | MOVS r0,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003440u,2,true);
            ctx.R0 = (uint)0u;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            // 0200345C | 4770 | BX lr
            {
                // Same exit checks as the return-1 path, now with 0 in r0.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                if ((__target & 0xFFFFFFFEu) != __callReturnPC) {
                    if ((__target & 0xFFFFFFFEu) == 0x0200345Au) goto L_0200345A;
                    if ((__target & 0xFFFFFFFEu) - 0x02003452u < 12u) {
                        throw Recomp.JumpError("FUN_02003450", 0x0200345Cu, __target);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __callReturnPC);
                }
            }
            // The CPSR Thumb bit again follows bit 0 of lr, so an ARM caller resumes with T clear.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
