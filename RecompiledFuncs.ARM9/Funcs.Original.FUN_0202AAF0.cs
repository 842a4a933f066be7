/*
 * Calls FUN_02029EF0 and returns with R0 set back to the R0 it was entered with, whatever the
 * callee leaves there. R4 and the link register are saved in an 8-byte frame. R4 carries the entry
 * R0 across the call and is restored afterwards. The only resume point is just after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AAF0(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_264);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            
            // When the after-call resume is taken, the prologue and the call are skipped.
            // Execution then continues with the frame already on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33_729_272))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33_729_248, 4, true);

                Recomp.NoteBlock(ctx, 33_729_264);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33_729_264);
                }

                uint __rSp_orig_FUN_0202AAF0 = ctx.R13;
                ctx.R13 = __rSp_orig_FUN_0202AAF0 - 8;
                {
                    uint __addr = ctx.R13;
                    Memory.Write32(__addr, (uint)(ctx.R4));
                    Memory.Write32(__addr + 4, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                }
                {
                    // ADD: R0 + 0
                    uint __rd = (uint)(ctx.R0);
                    uint __op = (uint)(0);
                    uint __r = __rd + __op;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __rd;
                    ctx.V = (int)(((uint)(__rd ^ __r) & (__op ^ __r))) < 0;
                    // R4 gets R0 unchanged. The flags come from that value, with C and V always
                    // false because zero is added.
                    ctx.R4 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33_726_192, true);
                // An unwinding call that cannot resume here leaves at once with the frame still
                // pushed.
                ctx.R14 = 33_729_273u; Recomp.PushActiveCall(33_729_272); Funcs.FUN_02029EF0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_272)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_248, 2, true);
            {
                // ADD: R4 + 0
                uint __rd = (uint)(ctx.R4);
                uint __op = (uint)(0);
                uint __r = __rd + __op;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __rd;
                ctx.V = (int)(((uint)(__rd ^ __r) & (__op ^ __r))) < 0;
                // Copies the saved entry R0 back into R0 as the result.
                ctx.R0 = __r;
            }
            uint __t;
            {
                uint __addr = ctx.R13;
                ctx.R4 = Memory.Read32(__addr);
                __t = Memory.Read32(__addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                // Only a popped link that differs from the entry one needs the handling below.
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_266u < 10u) throw Recomp.JumpError("FUN_0202AAF0", 33_729_274, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_266 to 33_729_275 threw above; the rest jump indirectly,
                    // and TailJump completes the return.
                    Recomp.IndirectJump(ctx, __t);
                    Recomp.TailJump(ctx, __retS0, __retThumb);
                }
            }
            // POP:MSR {r14}
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t & 1u) << 5), 255);
            // CPSR bit 5 has been set from bit 0 of the popped value before leaving.
            return;
        }
    }
}
