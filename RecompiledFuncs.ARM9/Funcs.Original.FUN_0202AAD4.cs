/*
 * Loads a word through Loads.Word from the address in R1 and keeps its low three bits. It then
 * calls FUN_0202A620 with R2 = 0 when those bits equal 5 and R2 = 1 otherwise, with R1 = 0 and the
 * pointer in R3. R3 and the link register are saved in an 8-byte frame, and R3 is restored from it
 * after the call. A pending resume can re-enter at the shared code before the call or just after
 * it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AAD4(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_236);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33_729_254)) goto label_0202aaf4;
                if (Recomp.TakePendingResume(33_729_260)) goto label_0202ab12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_216, 6, true) + CPUTiming.FetchCycles(33_729_248, 2, true);

            Recomp.NoteBlock(ctx, 33_729_236);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33_729_236);
            }

            uint __rSp_orig_FUN_0202AAD4 = ctx.R13;
            ctx.R13 = __rSp_orig_FUN_0202AAD4 - 8;
            {
                uint __addr = ctx.R13;
                Memory.Write32(__addr, (uint)(ctx.R3));
                Memory.Write32(__addr + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            }
            // R3 keeps the pointer, while R1 is reused for the loaded word and then cleared.
            ctx.R3 = ctx.R1;
            {
                uint __src = ctx.R3;
                ctx.R1 = Loads.Word(__src);
                ;
            }
            ctx.R2 = (uint)(1);
            // Shifting left and then right by 29 keeps bits 0 to 2, so a loaded 13 becomes 5 and a
            // loaded 255 becomes 7.
            ctx.R1 = ctx.R1 << 29;
            ctx.R1 = ctx.R1 >> 29;
            {
                // CMP: R1 - 5  (set flags only)
                uint __rd = ctx.R1;
                uint __sub1 = (uint)5;
                uint __res = __rd - __sub1;
                ctx.Z = __res == 0;
                ctx.C = __rd >= __sub1;
                ctx.V = (int)(((__rd ^ __sub1) & (__rd ^ __res))) < 0;
            }
            // Only a value of exactly 5 falls through and clears R2 from its default of 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33_729_254, true);
                goto label_0202aaf4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33_729_248, 1, true);
                ctx.R2 = (uint)(0);
            }
        label_0202aaf4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_248, 3, true);
            ctx.R1 = (uint)(0);
            // N and Z follow the zero just loaded, giving N false and Z true. C and V keep the
            // values from the compare.
            ctx.N = ((int)(ctx.R1 + 0) < 0);
            ctx.Z = ((ctx.R1 + 0) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_728_032, true);
            // The link value is the resume address plus one. An unwinding call that cannot resume
            // here returns straight out with the frame still pushed.
            ctx.R14 = 33_729_261u; Recomp.PushActiveCall(33_729_260); Funcs.FUN_0202A620(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_260)) return;
        label_0202ab12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_248, 1, true);
            uint __t;
            {
                uint __addr = ctx.R13;
                ctx.R3 = Memory.Read32(__addr);
                __t = Memory.Read32(__addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                // A pop that yields the entry link value is the normal return.
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    switch (__t & 0xFFFFFFFEu)
                    {
                        // A popped address equal to the re-entry point before the call reruns the
                        // shared setup and the call.
                        case 33_729_254u: goto label_0202aaf4;
                    }
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_238u < 24u) throw Recomp.JumpError("FUN_0202AAD4", 33_729_260, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_238 to 33_729_261 threw above; anything else is
                    // dispatched indirectly and finished by TailJump.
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
