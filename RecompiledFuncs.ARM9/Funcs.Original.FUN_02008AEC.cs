/*
 * Calls FUN_02008A90 with R0 and R1 unchanged, R2 set to a fixed word and R3 pointing at an 8-byte
 * frame on the guest stack. If that call's R0 is nonzero, the routine returns it. If R0 comes back
 * zero, it calls FUN_0200877C and returns the word at the frame base instead. The body follows
 * FUN_02008A74 apart from the callee and the argument registers. In the Original.FUN_02008A90
 * shown here, R3 is forwarded to FUN_020089EC as its stack word, so the frame slot's address
 * reaches that call.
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
        public static void FUN_02008AEC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008AEC);
            // This is the entry LR with the Thumb bit cleared, used to recognise an ordinary
            // return at the pop.
            uint R14_CALLER0 = ctx.R14 & ~1u;
            // A resume re-enters after a call or at the pop without repeating the push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008AF6)) goto cs0_resume_02008AF6;
                if (Recomp.TakePendingResume(0x02008AFE)) goto cs0_resume_02008AFE;
                if (Recomp.TakePendingResume(0x02008B00)) goto cs0_resume_02008B00;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AE0, 5, true);
            Recomp.NoteBlock(ctx, 0x02008AEC);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02008AEC);
            }
            /* push {r3, lr} */
            uint cs0_tmp0 = ctx.R13;
            uint cs0_tmp1 = cs0_tmp0 - 8;
            Memory.Write32(cs0_tmp1, ctx.R3);
            Memory.Write32(cs0_tmp1 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(cs0_tmp1, 2, true);
            ctx.R13 = cs0_tmp0 - 8;
            Cycles += CPUTiming.ReadWordCycles(0x02008B04);
            /* ldr r2, [pc] */
            ctx.R2 = 0x020087D1;
            // R3 = sp passes the address of the saved-R3 slot; the final pop reloads R3 from it,
            // so R3 returns holding that slot's contents.
            ctx.R3 = ctx.R13;
            Cycles += CPUTiming.JumpCycles(0x02008A90, true);
            // The return address is the call site plus one, so bit 0 marks a Thumb return.
            ctx.R14 = 0x02008AF7;
            /* bl */
            Recomp.PushActiveCall(0x02008AF6);
            Funcs.FUN_02008A90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008AF6)) return;
            cs0_resume_02008AF6:
            Cycles += CPUTiming.FetchCycles(0x02008AE0, 2, true);
            /* cmp r0, #0 */
            {
                uint cs0_tmp2 = ctx.R0;
                uint cs0_tmp3 = 0u;
                uint cs0_tmp4 = cs0_tmp2 - cs0_tmp3;
                ctx.N = (int)cs0_tmp4 < 0;
                ctx.Z = cs0_tmp4 == 0;
                ctx.C = cs0_tmp2 >= cs0_tmp3;
                ctx.V = ((int)((cs0_tmp2 ^ cs0_tmp3) & (cs0_tmp2 ^ cs0_tmp4))) < 0;
            }
            // A nonzero R0, including the 0xFFFF that Original.FUN_02008A90 returns for an
            // unmatched R0/R1 pair, skips FUN_0200877C and is returned as is.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008B00, true);
                goto cs0_resume_02008B00;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AE0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0200877C, true);
            ctx.R14 = 0x02008AFF;
            /* bl */
            Recomp.PushActiveCall(0x02008AFE);
            Funcs.FUN_0200877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008AFE)) return;
            // After FUN_0200877C, R0 becomes the word in the frame slot whose address was passed
            // in R3.
            cs0_resume_02008AFE:
            Cycles += CPUTiming.FetchCycles(0x02008AE0, 1, true);
            /* ldr r0, [sp] */
            ctx.R0 = Loads.Word(ctx.R13);
cs0_resume_02008B00:
loop:
            Cycles += 1 + CPUTiming.FetchCycles(0x02008B00, 1, true);
            /* pop {r3, lr} */
            uint cs2_tmp0 = ctx.R13;
            uint cs2_tmp1 = cs2_tmp0;
            ctx.R3 = Memory.Read32(cs2_tmp1);
            uint cs2_tmp2 = Memory.Read32(cs2_tmp1 + 4);
            Cycles -= CPUTiming.SequentialSaving(cs2_tmp1, 2, false);
            ctx.R13 = cs2_tmp0 + 8;
            Cycles += CPUTiming.JumpCycles(cs2_tmp2, (cs2_tmp2 & 1) != 0);
            // For other return targets, 0x02008B00 reruns the pop, addresses inside this routine
            // throw, and everything else goes to IndirectJump and then TailJump.
            if ((cs2_tmp2 & ~1u) != R14_CALLER0)
            {
                if ((cs2_tmp2 & ~1u) == 0x02008B00) goto loop;
                if ((cs2_tmp2 & ~1u) is >= 0x02008AEE and <= 0x02008B07) throw Recomp.JumpError("FUN_02008AEC", 0x02008B00, cs2_tmp2);
                uint cs2_bxsave = ctx.R14;
                Recomp.IndirectJump(ctx, cs2_tmp2);
                Recomp.TailJump(ctx, cs2_bxsave, R14_CALLER0);
            }
            // On a plain return, CPSR bit 5 is set from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((cs2_tmp2 & 1u) << 5), 0xFFu);
        }
    }
}
