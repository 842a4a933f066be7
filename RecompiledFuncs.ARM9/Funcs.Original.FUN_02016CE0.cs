/*
 * Clears bit 31 of the incoming R1 by a round trip through the stack. R0–R3 are pushed below SP,
 * the word that holds R1 is masked with 0x7FFFFFFF and written back, R0 is reloaded, and SP is
 * restored. Scheduler.Cycles is charged for the fetch, the load and the branch, and pending events
 * are handled once the total reaches NextEvent. Return goes through R14, and a target that differs
 * from the entry link value is dispatched indirectly.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02016CE0(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x02016ce0);
                // Bit 0 is dropped so the later return comparison ignores the Thumb bit.
                uint var_lr = ctx.R14 & 0xFFFFFFFE;
                /* @0x02016ce0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016ce0, 9, true);
                Recomp.NoteBlock(ctx, 0x02016ce0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02016ce0); };
                /* push { r0, r1, r2, r3 } */ uint var_sp = ctx.R13; uint var_sp_temp = var_sp - 16; Memory.Write32(var_sp_temp + 0, ctx.R0);  Memory.Write32(var_sp_temp + 4, ctx.R1);  Memory.Write32(var_sp_temp + 8, ctx.R2);  Memory.Write32(var_sp_temp + 12, ctx.R3); Scheduler.Cycles -= CPUTiming.SequentialSaving(var_sp_temp, 4, true); ctx.R13 = var_sp - 16;
                /* ldr r1, [sp, #4] */
                ctx.R2 = ctx.R13;
                // R2 holds the lowered SP, so SP+4 is the pushed R1.
                ctx.R1 = Loads.Word(ctx.R2 + 0x00000004);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016cf4);
                /* r0 = 0x7FFFFFFF */
                ctx.R0 = ~0x80000000;
                /* and r1, r1, r0 */
                uint var_r1 = ctx.R1 & ctx.R0;
                // N is always false because bit 31 was just cleared, and Z is set only when R1 was
                // 0 or 0x80000000; for example, 0x80000005 becomes 5.
                ctx.N = (int)var_r1 < 0;
                ctx.Z = var_r1 == 0;
                ctx.R1 = var_r1;
                /* ldr r0, [sp] */
                ctx.R0 = Loads.Word(ctx.R13);
                /* str r1, [r2, #4] */
                Memory.Write32(ctx.R2 + 0x00000004, ctx.R1);
                /* add sp, #0x00000010 @0x10 */
                ctx.R13 += 16;
                /* return via lr */
                uint var_r14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1) > 0);
                if ((var_r14 & 0xFFFFFFFE) != var_lr) {
                    // Targets from 0x02016ce2 up to 21 bytes past it lie inside this function's
                    // own body, so they raise an error instead of jumping.
                    if ((var_r14 & 0xFFFFFFFE) - 0x02016ce2 < 22) { throw Recomp.JumpError(nameof(FUN_02016CE0), 0x02016cf0, var_r14); }
                    // R14 is captured before IndirectJump so that TailJump receives the value it
                    // held at return.
                    var var_ctx_r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, var_r14);
                    Recomp.TailJump(ctx, var_ctx_r14, var_lr);
                }
                // Bit 0 of R14 is copied into CPSR bit 5 (T), so an odd return address such as
                // 0x02001235 resumes the caller in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 0xFF);
                return;
        
            }
        }
    }
}
