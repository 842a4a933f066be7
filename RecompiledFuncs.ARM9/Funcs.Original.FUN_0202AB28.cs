/*
 * Calls FUN_0202A90C with R0 unchanged, R1 = 0, R2 = 0, the entry R1 in R3 and the entry R2 in the
 * word at SP. The 8-byte frame saves R3 and the link register, but the R3 slot is then overwritten
 * by that stack word. On return, R3 is reloaded from that slot. A single resume point sits after
 * the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AB28(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_320);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            
            // Taking the after-call resume skips the prologue, the setup and the call, relying on
            // the frame already pushed.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33_729_334))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33_729_312, 7, true);

                Recomp.NoteBlock(ctx, 33_729_320);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33_729_320);
                }

                uint __rSp_orig_FUN_0202AB28 = ctx.R13;
                ctx.R13 = __rSp_orig_FUN_0202AB28 - 8;
                {
                    uint __addr = ctx.R13;
                    Memory.Write32(__addr, (uint)(ctx.R3));
                    Memory.Write32(__addr + 4, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                }
                {
                    // ADD: R1 + 0  (C and V only)
                    uint __rd = ctx.R1;
                    uint __op = (uint)(0);
                    uint __r = __rd + __op;
                    ctx.C = __r < __rd;
                    ctx.V = (int)(((__rd ^ __r) & (__op ^ __r))) < 0;
                    // Sets R3 = R1 and updates only C and V, both false because zero is added.
                    ctx.R3 = __r;
                }
                // Overwrites the saved R3 slot with R2, making it the word at SP when the callee
                // starts.
                Memory.Write32(ctx.R13, (uint)(ctx.R2));
                ctx.R1 = (uint)(0);
                ctx.N = ((int)(0 + 0) < 0);
                ctx.Z = ((0 + 0) == 0);
                // N is false and Z is true, as for a zero result; R1 and R2 both hold 0.
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33_728_780, true);
                // An unwinding call that cannot resume here returns with the frame still pushed.
                ctx.R14 = 33_729_335u; Recomp.PushActiveCall(33_729_334); Funcs.FUN_0202A90C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_334)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_312, 1, true);
            uint __t;
            {
                uint __addr = ctx.R13;
                // R3 gets back the stored R2 value, or whatever the callee wrote to that slot.
                ctx.R3 = Memory.Read32(__addr);
                __t = Memory.Read32(__addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_322u < 14u) throw Recomp.JumpError("FUN_0202AB28", 33_729_334, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_322 to 33_729_335 threw above; other mismatches jump
                    // indirectly, then TailJump finishes.
                    Recomp.IndirectJump(ctx, __t);
                    Recomp.TailJump(ctx, __retS0, __retThumb);
                }
            }
            // POP:MSR {r14}
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t & 1u) << 5), 255);
            // CPSR bit 5 now mirrors bit 0 of the popped value.
            return;
        }
    }
}
