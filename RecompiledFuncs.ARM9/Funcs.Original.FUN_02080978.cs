/*
 * Resets several fields of the record at 35276784, calls FUN_0207B914, then writes 255 to offset
 * 80 and returns. Before the call it pushes R4 and LR, clears offsets 40 and 48, stores -1 at 44,
 * 30 at 72 and 56 at 120, and zeroes the word at 35276912. The call's R0 is a word picked from the
 * table at 35276936 by the value at offset 32, and its R1 is the word at offset 96. A pending
 * resume at the post-call label skips all of this and runs only the tail.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02080978(RecompContext ctx)
        {
            Recomp.NoteEntry(34081144);
            uint alCS = ctx.R14 & ~0x1u; /* CALLBACK_STACK */
            // When TakePendingResume accepts the post-call label, the push and the call are
            // skipped, and the tail uses the R4 and stack that the context already holds.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(34081186)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34081120u, 4, true) + CPUTiming.FetchCycles(34081152u, 16, true) + CPUTiming.FetchCycles(34081184u, 1, true); /* FETCH(4) */
                Recomp.NoteBlock(ctx, 34081144u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34081144u);
                uint sp8 = ctx.R13;
                uint t6 = sp8 - (8u << 0);
                Memory.Write32(t6, ctx.R4);
                Memory.Write32(t6 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 2, true); /* MULTI */
                ctx.R13 = sp8 - (8u << 0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34081192u); /* LDRc */
                ctx.R4 = 35276784u;
                ctx.R2 = 0u;
                Memory.Write32(ctx.R4 + 40, ctx.R2);
                Memory.Write32(ctx.R4 + 48, ctx.R2);
                uint t4 = ctx.R2;
                uint t5 = 1u;
                // 0 minus 1 wraps to 0xFFFFFFFF, the value stored at offset 44; V is clear because
                // no signed overflow occurs.
                uint t6x = t4 - t5;
                ctx.V = ((int)(((((int)t4) ^ ((int)t5)) & (((int)t4) ^ ((int)t6x)))) < 0);
                ctx.R0 = t6x;
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                ctx.R0 = 30u;
                Memory.Write32(ctx.R4 + 72, ctx.R0);
                ctx.R0 = 56u;
                Memory.Write32(ctx.R4 + 120, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34081196u); /* LDRc */
                ctx.R0 = 35276912u;
                ctx.R3 = 0u;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R4 + 32);
                // Shifting left by 2 turns the offset-32 value into a byte offset into a word
                // table, so a value of 3 selects the word at 35276936 + 12. C takes bit 30, the
                // last bit shifted out.
                uint t7 = ctx.R0 << 2;
                ctx.N = (int)t7 < 0;
                ctx.Z = t7 == 0u;
                ctx.C = (ctx.R0 & (1 << 30)) != 0;
                ctx.R1 = t7;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34081200u); /* LDRc */
                ctx.R0 = 35276936u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R1 = Loads.Word(ctx.R4 + 96);
                Scheduler.Cycles += CPUTiming.JumpCycles(34060564u, true); /* BL */
                ctx.R14 = 34081187u;
                Recomp.PushActiveCall(34081186u);
                Funcs.FUN_0207B914(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081186u))
                    return;
            }

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34081184u, 3, true); /* FETCH */
            uint t2 = 255u;
            ctx.N = (int)t2 < 0;
            ctx.Z = t2 == 0u;
            ctx.R0 = t2;
            // R4 is not reloaded after the call, so this store relies on it still holding the
            // record base.
            Memory.Write32(ctx.R4 + 80, ctx.R0);
            uint t3 = ctx.R13;
            uint t9 = (0u << 0) + (0u << 2) + t3;
            ctx.R4 = Memory.Read32(t9);
            uint t15 = Memory.Read32(t9 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t9, 2, false); /* MULTI */
            ctx.R13 = t3 + (8u << 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(t15, (t15 & 1) != 0); /* MOV */
            // A return address other than the caller's raises a jump error if it lies in the
            // 0x3A-byte window starting two bytes past the entry; otherwise it becomes an indirect
            // jump followed by TailJump.
            if ((t15 & ~0x1u) != alCS)
            {
                if ((t15 & ~0x1u) - 34081146 < 0x3Au)
                    throw Recomp.JumpError("FUN_02080978", 34081190u, t15);
                uint t11 = ctx.R14;
                Recomp.IndirectJump(ctx, t15);
                Recomp.TailJump(ctx, t11, alCS);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t15 & 1u) << 5, 255);
        }
    }
}
