/*
 * Saves the incoming R0 and R1, then calls FUN_020090F8 with the argument registers as they
 * arrived. It then calls FUN_020089EC with R0 = 0xE, R1 = 0, R2 = 0, R3 = the first argument, and
 * the second argument as the word at sp. R0 from the second call is returned unchanged. The
 * 16-byte frame holds the saved R3, R4, R5 and LR. The closing pop either returns normally, throws
 * for a target inside this routine, or hands off through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02008B08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008B08);
            // This is the entry LR without the Thumb bit, used to tell an ordinary return apart at
            // the pop.
            uint R14_CALLER0 = ctx.R14 & ~1u;
            // A resume skips the push and enters right after one of the two calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008B12)) goto cs0_resume_02008B12;
                if (Recomp.TakePendingResume(0x02008B20)) goto cs0_resume_02008B20;
            }
            Cycles += CPUTiming.FetchCycles(0x02008B00, 5, true);
            Recomp.NoteBlock(ctx, 0x02008B08);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02008B08);
            }
            /* push {r3, r4, r5, lr} */
            uint cs0_tmp0 = ctx.R13;
            uint cs0_tmp1 = cs0_tmp0 - 16;
            Memory.Write32(cs0_tmp1, ctx.R3);
            Memory.Write32(cs0_tmp1 + 4, ctx.R4);
            Memory.Write32(cs0_tmp1 + 8, ctx.R5);
            Memory.Write32(cs0_tmp1 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(cs0_tmp1, 4, true);
            // R5 and R4 take the first two arguments so they survive FUN_020090F8, because the ARM
            // calling convention treats R4 and R5 as callee-saved, while R0 to R3 may be
            // overwritten.
            ctx.R13 = cs0_tmp0 - 16;
            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* add r4, r1, #0 */
            {
                // Adding zero copies R1 into R4 and sets N and Z from it, while C and V always
                // come out cleared.
                uint cs0_tmp2 = ctx.R1;
                uint cs0_tmp3 = 0u;
                uint cs0_tmp4 = cs0_tmp2 + cs0_tmp3;
                ctx.N = (int)cs0_tmp4 < 0;
                ctx.Z = cs0_tmp4 == 0;
                ctx.C = cs0_tmp4 < cs0_tmp2;
                ctx.V = ((int)((cs0_tmp2 ^ cs0_tmp4) & (cs0_tmp3 ^ cs0_tmp4))) < 0;
                ctx.R4 = cs0_tmp4;
            }
            // FUN_020090F8 receives R0 to R3 exactly as this routine received them.
            Cycles += CPUTiming.JumpCycles(0x020090F8, true);
            ctx.R14 = 0x02008B13;
            /* bl */
            Recomp.PushActiveCall(0x02008B12);
            Funcs.FUN_020090F8(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not resume here returns with the frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008B12)) return;
            cs0_resume_02008B12:
            Cycles += CPUTiming.FetchCycles(0x02008B00, 7, true);
            /* mov r0, #0xe */
            ctx.R0 = 0xEu;
            /* mov r1, #0x0 */
            ctx.R1 = 0x0u;
            /* mov r2, #0x0 */
            ctx.R2 = 0x0u;
            /* add r3, r5, #0 */
            {
                // R3 gets the saved first argument. For example, R0 = A and R1 = B on entry lead
                // to FUN_020089EC with R0 = 0xE, R3 = A and B at sp.
                uint cs2_tmp0 = ctx.R5;
                uint cs2_tmp1 = 0u;
                uint cs2_tmp2 = cs2_tmp0 + cs2_tmp1;
                ctx.N = (int)cs2_tmp2 < 0;
                ctx.Z = cs2_tmp2 == 0;
                ctx.C = cs2_tmp2 < cs2_tmp0;
                ctx.V = ((int)((cs2_tmp0 ^ cs2_tmp2) & (cs2_tmp1 ^ cs2_tmp2))) < 0;
                ctx.R3 = cs2_tmp2;
            }
            /* str r4, [sp] */
            Memory.Write32(ctx.R13, ctx.R4);
            // The store to sp overwrote the saved-R3 slot, so the pop below restores R3 as the
            // second argument rather than the incoming R3, unless the callee changes that word.
            Cycles += CPUTiming.JumpCycles(0x020089EC, true);
            ctx.R14 = 0x02008B21;
            /* bl */
            Recomp.PushActiveCall(0x02008B20);
            Funcs.FUN_020089EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008B20)) return;
            cs0_resume_02008B20:
            Cycles += 1 + CPUTiming.FetchCycles(0x02008B20, 1, true);
            /* pop {r3, r4, r5, lr} */
            uint cs3_tmp0 = ctx.R13;
            uint cs3_tmp1 = cs3_tmp0;
            ctx.R3 = Memory.Read32(cs3_tmp1);
            ctx.R4 = Memory.Read32(cs3_tmp1 + 4);
            ctx.R5 = Memory.Read32(cs3_tmp1 + 8);
            uint cs3_tmp2 = Memory.Read32(cs3_tmp1 + 12);
            Cycles -= CPUTiming.SequentialSaving(cs3_tmp1, 4, false);
            ctx.R13 = cs3_tmp0 + 16;
            Cycles += CPUTiming.JumpCycles(cs3_tmp2, (cs3_tmp2 & 1) != 0);
            // A target between 0x02008B0A and 0x02008B21 has no block to continue at and throws;
            // outside addresses go to IndirectJump and then TailJump.
            if ((cs3_tmp2 & ~1u) != R14_CALLER0)
            {
                if ((cs3_tmp2 & ~1u) is >= 0x02008B0A and <= 0x02008B21) throw Recomp.JumpError("FUN_02008B08", 0x02008B20, cs3_tmp2);
                uint cs3_bxsave = ctx.R14;
                Recomp.IndirectJump(ctx, cs3_tmp2);
                Recomp.TailJump(ctx, cs3_bxsave, R14_CALLER0);
            }
            // On a plain return, the Thumb flag in CPSR bit 5 follows bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((cs3_tmp2 & 1u) << 5), 0xFFu);
        }
    }
}
