/*
 * Keeps the incoming R0 in R4, calls FUN_020A532C, then builds a 16-byte stack block that holds
 * that call's result at offsets 0 and 8 and the kept R0 at offsets 4 and 12. It then calls
 * FUN_02035084 with R0 pointing at the block and R1 set to 1. After restoring R4 and SP, it
 * returns 0 in R0. Cycle costs accumulate in Scheduler.Cycles, and events are checked once, at
 * entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02035178(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02035178u);
                uint ReturnAddress = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at either call's return address jumps past that call and skips
                // the prologue, so the stack frame and R4 must already be in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02035182u)) goto resume_1;
                    if (Recomp.TakePendingResume(0x02035194u)) goto resume_2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035160u, 4, true) + CPUTiming.FetchCycles(0x02035180u, 1, true);
                Recomp.NoteBlock(ctx, 0x02035178u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02035178u);
                uint base_r134 = ctx.R13;
                // Pushes R4 and then R14 below SP: with SP at 0x02100000 they land at 0x020FFFF8
                // and 0x020FFFFC, and after the extra 16 bytes SP is 0x020FFFE8.
                uint ValueAddress3383 = base_r134 - 8u;
                Memory.Write32(ValueAddress3383, ctx.R4);
                Memory.Write32(ValueAddress3383 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ValueAddress3383, 2, true);
                ctx.R13 = base_r134 - 8u;
                ctx.R13 = ctx.R13 - 16u;
                uint result_r017 = ctx.R0;
                uint right_u3384 = 0u;
                uint result_r018 = result_r017 + right_u3384;
                // Adding 0 leaves C and V false, so only N and Z depend on R0; for example, R0 =
                // 0x80000000 gives N true and Z false.
                ctx.N = (int)result_r018 < 0;
                ctx.Z = result_r018 == 0u;
                ctx.C = result_r018 < result_r017;
                ctx.V = (int)((result_r017 ^ result_r018) & (right_u3384 ^ result_r018)) < 0;
                ctx.R4 = result_r018;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // 0x02035183 is the resume address 0x02035182 with bit 0 set for a Thumb return.
                ctx.R14 = 33771907u;
                Recomp.PushActiveCall(0x02035182u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035182u)) return;
                resume_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035180u, 9, true);
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                uint result_r019 = ctx.R1;
                uint right_u3385 = 0u;
                uint result_r0110 = result_r019 + right_u3385;
                // N and Z from this add are not stored, because the move of 1 just below sets them
                // again.
                ctx.C = result_r0110 < result_r019;
                ctx.V = (int)((result_r019 ^ result_r0110) & (right_u3385 ^ result_r0110)) < 0;
                ctx.R0 = result_r0110;
                uint expr_r57 = 1u;
                ctx.N = (int)expr_r57 < 0;
                ctx.Z = expr_r57 == 0u;
                ctx.R1 = expr_r57;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33771652u, true);
                ctx.R14 = 33771925u;
                Recomp.PushActiveCall(0x02035194u);
                Funcs.FUN_02035084(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035194u)) return;
                resume_2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02035180u, 3, true);
                uint expr_r58 = 0u;
                ctx.N = (int)expr_r58 < 0;
                ctx.Z = expr_r58 == 0u;
                ctx.R0 = expr_r58;
                ctx.R13 = ctx.R13 + 16u;
                uint base_r135 = ctx.R13;
                uint ValueAddress3386 = base_r135;
                ctx.R4 = Memory.Read32(ValueAddress3386);
                uint tmp_r1055 = Memory.Read32(ValueAddress3386 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ValueAddress3386, 2, false);
                ctx.R13 = base_r135 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r1055, (tmp_r1055 & 1u) != 0);
                if ((tmp_r1055 & 0xFFFFFFFEu) != ReturnAddress)
                {
                // Unsigned wrap limits the throw to targets from 0x0203517A through 0x02035199; a
                // target of 0x0203519C gives 34 and takes the indirect jump instead.
                if ((tmp_r1055 & 0xFFFFFFFEu) - (0x02035178u + 2u) < 32u) throw Recomp.JumpError("FUN_02035178", 0x02035178u + 32u, tmp_r1055);
                    uint tmp_r1055raddr_r1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_r1055);
                    Recomp.TailJump(ctx, tmp_r1055raddr_r1, ReturnAddress);
                }
                // Sets CPSR bit 5 from bit 0 of the popped return address, as an interworking
                // return does.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_r1055 & 1u) << 5, 255);
            }
        }
    }
}
