/*
 * Sets bit 2 (value 4) in the word at offset 280 of a structure reached through the pointer stored
 * at the address in R0. When that stored pointer is zero, nothing is written. It makes no calls
 * and builds no stack frame, returning through R14 directly.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02021634(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02021634);
                uint entryThumb = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02021648)) goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021620, 3, true);
                Recomp.NoteBlock(ctx, 0x02021634);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021634);
                // The pointer is read once here to test it for zero and again into R3 for the
                // update.
                ctx.R1 = Loads.Word(ctx.R0);
                uint op0 = ctx.R1;
                uint op1 = (0);
                var res2 = op0 - op1;
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0;
                ctx.C = op0 >= op1;
                ctx.V = (int)(((op0 ^ op1) & (op0 ^ res2)) >> 31) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02021648, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021620, 3, true) + CPUTiming.FetchCycles(0x02021640, 4, true);
                ctx.R3 = Loads.Word(ctx.R0);
                // R1 = 70 << 2 = 280; C takes bit 30 of 70, the last bit shifted out, which is 0.
                ctx.R1 = 70;
                uint val3 = ctx.R1 << 2;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = val3;
                ctx.R2 = Loads.Word(ctx.R3 + ctx.R1);
                ctx.R0 = 4;
                // ORs in 4 and writes the word back; R0 ends up holding the new value.
                uint val4 = ctx.R0 | ctx.R2;
                ctx.N = (int)val4 < 0;
                ctx.Z = val4 == 0;
                ctx.R0 = val4;
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021640, 1, true);
                uint op5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(op5, (op5 & 1) != 0);
                // Apart from the caller's address, 0x02021648 resumes at L0, and other targets
                // from 0x02021636 to 0x02021649 raise JumpError.
                if ((op5 & 0xFFFFFFFE) == entryThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return; }
                if ((op5 & 0xFFFFFFFE) == 0x02021648) goto L0;
                { if ((op5 & 0xFFFFFFFE) - 0x02021636 < 0x14) throw Recomp.JumpError("FUN_02021634", 0x02021648, op5); uint indirectLR6 = ctx.R14; Recomp.IndirectJump(ctx, op5); Recomp.TailJump(ctx, indirectLR6, entryThumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
