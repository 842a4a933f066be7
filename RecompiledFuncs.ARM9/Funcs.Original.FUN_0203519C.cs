/*
 * Keeps R0 in R4 across a call to FUN_020A532C, stores that call's result at offsets 0 and 8 and
 * the kept R0 at offsets 4 and 12 of a 16-byte stack block, and calls FUN_02035084 with R0
 * pointing at the block and R1 = 0, where FUN_02035178 passes 1. It returns 0 in R0 after
 * restoring R4 and SP, adding cycle costs to Scheduler.Cycles and checking events only at entry.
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
            public static void FUN_0203519C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203519Cu);
                uint ReturnAddress = ctx.R14 & 0xFFFFFFFEu;
                // Resuming at 0x020351A6 or 0x020351B8 enters after the matching call, so SP must
                // already point at the 16-byte block and R4 must already hold the kept value.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020351A6u)) goto resume_1;
                    if (Recomp.TakePendingResume(0x020351B8u)) goto resume_2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035180u, 2, true) + CPUTiming.FetchCycles(0x020351A0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0203519Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203519Cu);
                uint base_r134 = ctx.R13;
                uint ValueAddress3387 = base_r134 - 8u;
                Memory.Write32(ValueAddress3387, ctx.R4);
                Memory.Write32(ValueAddress3387 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ValueAddress3387, 2, true);
                // The frame totals 24 bytes: 8 for the saved pair and 16 for the block, so an SP
                // of 0x02100000 becomes 0x020FFFE8.
                ctx.R13 = base_r134 - 8u;
                ctx.R13 = ctx.R13 - 16u;
                uint result_r017 = ctx.R0;
                uint right_u3388 = 0u;
                uint result_r018 = result_r017 + right_u3388;
                ctx.N = (int)result_r018 < 0;
                ctx.Z = result_r018 == 0u;
                ctx.C = result_r018 < result_r017;
                ctx.V = (int)((result_r017 ^ result_r018) & (right_u3388 ^ result_r018)) < 0;
                ctx.R4 = result_r018;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33771943u;
                Recomp.PushActiveCall(0x020351A6u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the rest is skipped unless TryResumeAt accepts 0x020351A6, this
                // call's return point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020351A6u)) return;
                resume_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020351A0u, 9, true);
                ctx.R1 = ctx.R13;
                // The block is filled before R0 is reused; R0 then becomes the block address
                // passed to FUN_02035084.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                uint result_r019 = ctx.R1;
                uint right_u3389 = 0u;
                uint result_r0110 = result_r019 + right_u3389;
                ctx.C = result_r0110 < result_r019;
                ctx.V = (int)((result_r019 ^ result_r0110) & (right_u3389 ^ result_r0110)) < 0;
                ctx.R0 = result_r0110;
                uint expr_r57 = 0u;
                ctx.N = (int)expr_r57 < 0;
                ctx.Z = expr_r57 == 0u;
                ctx.R1 = expr_r57;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33771652u, true);
                // 0x020351B9 is the resume address 0x020351B8 with bit 0 set for a Thumb return.
                ctx.R14 = 33771961u;
                Recomp.PushActiveCall(0x020351B8u);
                Funcs.FUN_02035084(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020351B8u)) return;
                resume_2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020351A0u, 3, true);
                uint expr_r58 = 0u;
                ctx.N = (int)expr_r58 < 0;
                ctx.Z = expr_r58 == 0u;
                ctx.R0 = expr_r58;
                // Releasing the 16-byte block first puts SP on the saved R4 and return-address
                // pair pushed at entry.
                ctx.R13 = ctx.R13 + 16u;
                uint base_r135 = ctx.R13;
                uint ValueAddress3390 = base_r135;
                ctx.R4 = Memory.Read32(ValueAddress3390);
                uint tmp_r1055 = Memory.Read32(ValueAddress3390 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ValueAddress3390, 2, false);
                ctx.R13 = base_r135 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r1055, (tmp_r1055 & 1u) != 0);
                if ((tmp_r1055 & 0xFFFFFFFEu) != ReturnAddress)
                {
                // Only targets from 0x0203519E through 0x020351BD throw; lower addresses wrap to
                // large values and go to IndirectJump and TailJump.
                if ((tmp_r1055 & 0xFFFFFFFEu) - (0x0203519Cu + 2u) < 32u) throw Recomp.JumpError("FUN_0203519C", 0x0203519Cu + 32u, tmp_r1055);
                    uint tmp_r1055raddr_r1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_r1055);
                    Recomp.TailJump(ctx, tmp_r1055raddr_r1, ReturnAddress);
                }
                // Sets CPSR bit 5 from bit 0 of the popped word, so the return state follows the
                // saved address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_r1055 & 1u) << 5, 255);
            }
        }
    }
}
