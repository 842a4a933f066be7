/*
 * Calls FUN_020B2A14 with the caller's R0 and R1. If that returns nonzero, it calls FUN_020A5080
 * with 0xFFFFFFFF and the address of a stack word, then FUN_020A5368 with the fixed-address word
 * and 1. Both paths then call FUN_020A5368 once more and return the stack word in R0. That word
 * sits in the slot the push filled with R3, so it is zeroed before the first call, and the pop
 * also loads its value into R3.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B2A90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B2A90);
            // This is the caller's return address without the Thumb bit, which the final pop
            // compares against.
            uint targetAddr = ctx.R14 & ~1u;

            // Resume mechanism: check if we're resuming from a longjmp/exception/crash
            if (Recomp.HasPendingResume)
            {
                // Each resume address follows one of the four calls; jumping there skips the push
                // and the zeroing of [sp], so the frame saved before the unwind must still be on
                // the stack.
                if (Recomp.TakePendingResume(0x020B2A9A))
                {
                    // resume label
                    goto _020B2A9A;
                }
                if (Recomp.TakePendingResume(0x020B2AAA))
                {
                    // resume label
                    goto _020B2AAA;
                }
                if (Recomp.TakePendingResume(0x020B2AB2))
                {
                    // resume label
                    goto _020B2AB2;
                }
                if (Recomp.TakePendingResume(0x020B2ABC))
                {
                    // resume label
                    goto _020B2ABC;
                }
            }

            // The entry cost is added before the event check so that HandleEvents sees it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A80, 5, true);
            Recomp.NoteBlock(ctx, 0x020B2A90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2A90);

            /* push {r3-r5, r14} */
            uint sp_0 = ctx.R13;
            uint sp_n16 = sp_0 - 16;
            // The slots go R3, R4, R5, R14 from SP upward; the R3 slot at [sp] is then reused as
            // the local word.
            Memory.Write32(sp_n16, ctx.R3);
            Memory.Write32(sp_n16 + 4, ctx.R4);
            Memory.Write32(sp_n16 + 8, ctx.R5);
            Memory.Write32(sp_n16 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_n16, 4, true);
            ctx.R13 = sp_n16;

            /* movs r5, #0 */
            uint apply = 0;
            ctx.N = (int)apply < 0;
            ctx.Z = apply == 0;
            ctx.R5 = apply;
            /* str r5, [sp] */
            Memory.Write32(ctx.R13, ctx.R5);
            /* bl 0x20b2a14 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A14, true);
            ctx.R14 = 0x020B2A9B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A9A);
            // R0 and R1 still hold the caller's values, so FUN_020B2A14 receives them unchanged.
            Funcs.FUN_020B2A14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A9A)) return;
        _020B2A9A:
            /* cmp r0, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A80, 2, true);
            apply = ctx.R0;
            uint apply_1 = 0;
            uint apply_2 = apply - apply_1;
            // Only Z drives the beq. A zero result jumps to _020B2AB2, skipping FUN_020A5080 and
            // the first FUN_020A5368 call, and on that path nothing in this function writes [sp]
            // again.
            ctx.Z = apply_2 == 0;
            ctx.C = apply >= apply_1;
            ctx.V = (((apply ^ apply_1) & (apply ^ apply_2)) >> 31 & 1) != 0;
            /* beq 0x20b2ab2 */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AB2, true);
                goto _020B2AB2;
            }
            /* ldr r4, [0x020b2ac0] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A80, 1, true) + CPUTiming.FetchCycles(0x020B2AA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2AC0);
            ctx.R4 = 35289072;
            /* subs r1, r5, #1 */
            apply = ctx.R5;
            // The subtraction 0 - 1 gives 0xFFFFFFFF, with N=1, Z=0, C=0 for the borrow, and V=0.
            apply_1 = 1;
            apply_2 = apply - apply_1;
            ctx.N = (int)apply_2 < 0;
            ctx.Z = apply_2 == 0;
            ctx.C = apply >= apply_1;
            ctx.V = (((apply ^ apply_1) & (apply ^ apply_2)) >> 31 & 1) != 0;
            ctx.R1 = apply_2;
            /* ldr r0, [r4] */
            ctx.R0 = Loads.Word(ctx.R4);
            /* mov r2, sp */
            ctx.R2 = ctx.R13;
            /* bl 0x20a5080 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            // Because R2 was set from SP, FUN_020A5080 receives the address of the zeroed word as
            // its third argument.
            ctx.R14 = 0x020B2AAB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2AAA);
            FUN_020A5080(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2AAA)) return;
        _020B2AAA:
            /* ldr r0, [r4] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2AA0, 4, true);
            // R4 still holds the fixed address, so this rereads the word stored there after
            // FUN_020A5080 returns.
            ctx.R0 = Loads.Word(ctx.R4);
            /* movs r1, #1 */
            apply = 1;
            ctx.N = (int)apply < 0;
            ctx.Z = apply == 0;
            ctx.R1 = apply;
            /* bl 0x20A5368 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B2AB3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2AB2);
            FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2AB2)) return;
        _020B2AB2:
            /* ldr r0, [0x020b2ac0] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2AA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2AC0);
            // The constant is reloaded here because the zero path arrives without R4 having been
            // set to it.
            ctx.R0 = 35289072;
            /* movs r1, #1 */
            apply = 1;
            ctx.N = (int)apply < 0;
            ctx.Z = apply == 0;
            ctx.R1 = apply;
            /* ldr r0, [r0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* bl 0x20A5368 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B2ABD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2ABC);
            FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2ABC)) return;
        _020B2ABC:
            /* ldr r0, [sp] */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2AA0, 2, true);
            // This reads the stack word as the return value; it is 0 unless it was written after
            // its address was passed to FUN_020A5080.
            ctx.R0 = Loads.Word(ctx.R13);
            /* pop {r3-r5, r15} */
            uint sp_top = ctx.R13;
            uint pop = sp_top;
            // Since [sp] was reused, R3 comes back holding the same word as R0 instead of the R3
            // saved on entry.
            ctx.R3 = Memory.Read32(pop);
            ctx.R4 = Memory.Read32(pop + 4);
            ctx.R5 = Memory.Read32(pop + 8);
            uint newPC = Memory.Read32(pop + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop, 4, false);
            ctx.R13 = sp_top + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            if ((newPC & ~1u) != targetAddr)
            {
                // A popped address of 0x020B2AB2 reruns the shared tail starting from the constant
                // reload.
                if ((newPC & ~1u) == 0x020B2AB2)
                {
                    goto _020B2AB2;
                }
                // This matches 0x020B2A92 through 0x020B2AC3 (0x020B2A92 + 0x32 = 0x020B2AC4), and
                // unsigned wraparound excludes lower addresses.
                if ((newPC & ~1u) - 0x020B2A92u < 0x32u)
                {
                    throw Recomp.JumpError("FUN_020B2A90", 0x020B2ABEu, newPC);
                }
                // The link value is captured before IndirectJump so that TailJump receives R14 as
                // it stood after the pop.
                uint RLR = ctx.R14;
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, RLR, targetAddr);
            }
            // Sets the Thumb bit (0x20) of CPSR from bit 0 of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((newPC & 1) != 0) ? 0x20u : 0u), 0xFF);
        }
    }
}
