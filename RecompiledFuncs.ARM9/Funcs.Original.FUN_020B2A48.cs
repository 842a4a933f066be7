/*
 * Sets up the object at R0: it stores a fixed word into the object's first slot, passes R0+4 to
 * FUN_020A5B54, and then calls FUN_020B2A14 with the caller's R1 and R2. If that call returns
 * nonzero, it also calls FUN_020B27A8 with the object and 0xFFFFFFFF, then FUN_020A5368 with the
 * word at the fixed address FUN_020B2A14 keeps in R4 and 1. Both paths then call FUN_020A5368 once
 * more. The epilogue restores only R4 to R6 and the PC, so R0 on exit is whatever the last call
 * left there.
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
        public static void FUN_020B2A48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B2A48);
            // This is the caller's return address without the Thumb bit; the pop at _020B2A84
            // compares against it.
            uint targetAddr = ctx.R14 & ~1u;

            // Resume mechanism: check if we're resuming from a longjmp/exception/crash
            if (Recomp.HasPendingResume)
            {
                // The resume points are the addresses just after each of the five calls. Jumping
                // to one skips the push, so the frame saved before the unwind must still be in
                // place.
                if (Recomp.TakePendingResume(0x020B2A5A))
                {
                    // resume label
                    goto _020B2A5A;
                }
                if (Recomp.TakePendingResume(0x020B2A62))
                {
                    // resume label
                    goto _020B2A62;
                }
                if (Recomp.TakePendingResume(0x020B2A70))
                {
                    // resume label
                    goto _020B2A70;
                }
                if (Recomp.TakePendingResume(0x020B2A7A))
                {
                    // resume label
                    goto _020B2A7A;
                }
                if (Recomp.TakePendingResume(0x020B2A84))
                {
                    // resume label
                    goto _020B2A84;
                }
            }

            // The entry cost is charged before the event check so that HandleEvents sees it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A40, 9, true);
            Recomp.NoteBlock(ctx, 0x020B2A48);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2A48);

            /* push {r4-r6, r14} */
            uint sp_0 = ctx.R13;
            // R4, R5, R6 and R14 are stored from low to high addresses, and the pop at _020B2A84
            // reads them back in that order.
            uint sp_n16 = sp_0 - 16;
            Memory.Write32(sp_n16, ctx.R4);
            Memory.Write32(sp_n16 + 4, ctx.R5);
            Memory.Write32(sp_n16 + 8, ctx.R6);
            Memory.Write32(sp_n16 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_n16, 4, true);
            ctx.R13 = sp_n16;

            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* ldr r0, [0x020b2a88] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A88);
            // This literal-pool word from 0x020B2A88 is kept as a constant and is written to the
            // first word of the object held in R5.
            ctx.R0 = 34648412;
            /* mov r4, r1 */
            ctx.R4 = ctx.R1;
            /* str r0, [r5] */
            Memory.Write32(ctx.R5, ctx.R0);
            /* mov r6, r2 */
            ctx.R6 = ctx.R2;
            /* adds r0, r5, #4 */
            uint apply = ctx.R5;
            // This sets R0 to the object address plus 4; for example, an object at 0x02100000
            // gives 0x02100004, and C and V stay 0 unless the add wraps past 0xFFFFFFFF.
            uint apply_1 = 4;
            uint apply_2 = apply + apply_1;
            ctx.N = (int)apply_2 < 0;
            ctx.Z = apply_2 == 0;
            ctx.C = apply_2 < apply;
            ctx.V = (((apply ^ apply_2) & (apply_1 ^ apply_2)) >> 31 & 1) != 0;
            ctx.R0 = apply_2;
            /* bl 0x20a5b54 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B54, true);
            ctx.R14 = 0x020B2A5B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A5A);
            FUN_020A5B54(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A5A)) return;
        _020B2A5A:
            /* mov r0, r4 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A40, 3, true) + CPUTiming.FetchCycles(0x020B2A60, 1, true);
            // R4 and R6 carry the caller's R1 and R2 past FUN_020A5B54 and become R0 and R1 for
            // the next call.
            ctx.R0 = ctx.R4;
            /* adds r1, r6, #0 */
            uint apply7 = ctx.R6;
            uint apply7_1 = 0;
            uint apply7_2 = apply7 + apply7_1;
            ctx.N = (int)apply7_2 < 0;
            ctx.Z = apply7_2 == 0;
            ctx.C = apply7_2 < apply7;
            ctx.V = (((apply7 ^ apply7_2) & (apply7_1 ^ apply7_2)) >> 31 & 1) != 0;
            ctx.R1 = apply7_2;
            /* bl 0x20b2a14 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A14, true);
            ctx.R14 = 0x020B2A63;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A62);
            Funcs.FUN_020B2A14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A62)) return;
        _020B2A62:
            /* cmp r0, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A60, 2, true);
            // Only Z decides the beq. A zero result jumps to _020B2A7A, so FUN_020B27A8 and the
            // first FUN_020A5368 call run only when the result is nonzero.
            apply7 = ctx.R0;
            apply7_1 = 0;
            apply7_2 = apply7 - apply7_1;
            ctx.Z = apply7_2 == 0;
            ctx.C = apply7 >= apply7_1;
            ctx.V = (((apply7 ^ apply7_1) & (apply7 ^ apply7_2)) >> 31 & 1) != 0;
            /* beq 0x20b2a7a */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A7A, true);
                goto _020B2A7A;
            }
            /* movs r1, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A60, 5, true);
            ctx.R1 = 0;
            /* adds r0, r5, #0 */
            apply7 = ctx.R5;
            apply7_1 = 0;
            apply7_2 = apply7 + apply7_1;
            ctx.C = apply7_2 < apply7;
            // N and Z are left alone here because the mvns right after this sets them.
            ctx.V = (((apply7 ^ apply7_2) & (apply7_1 ^ apply7_2)) >> 31 & 1) != 0;
            ctx.R0 = apply7_2;
            /* mvns r1, r1 */
            apply7 = ~ctx.R1;
            // Since ~0 = 0xFFFFFFFF, FUN_020B27A8 receives the object in R0 and 0xFFFFFFFF in R1.
            ctx.N = (int)apply7 < 0;
            ctx.Z = apply7 == 0;
            ctx.R1 = apply7;
            /* bl 0x20b27a8 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x020B2A71;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A70);
            FUN_020B27A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A70)) return;
        _020B2A70:
            /* ldr r0, [0x020b2a8c] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A60, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A8C);
            // This is the same constant that FUN_020B2A14 keeps in R4; the ldr below reads the
            // word stored there and passes it to FUN_020A5368 along with R1 = 1.
            ctx.R0 = 35289072;
            /* movs r1, #1 */
            apply7 = 1;
            ctx.N = (int)apply7 < 0;
            ctx.Z = apply7 == 0;
            ctx.R1 = apply7;
            /* ldr r0, [r0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* bl 0x20A5368 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B2A7B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A7A);
            FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A7A)) return;
        // Both paths join here. On the nonzero path FUN_020A5368 runs a second time, and its
        // arguments are rebuilt from the constant instead of reused from before the first call.
        _020B2A7A:
            /* ldr r0, [0x020b2a8c] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A60, 3, true) + CPUTiming.FetchCycles(0x020B2A80, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A8C);
            ctx.R0 = 35289072;
            /* movs r1, #1 */
            apply7 = 1;
            ctx.N = (int)apply7 < 0;
            ctx.Z = apply7 == 0;
            ctx.R1 = apply7;
            /* ldr r0, [r0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* bl 0x20A5368 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B2A85;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A84);
            FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A84)) return;
        _020B2A84:
            /* pop {r4-r6, r15} */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2A80, 1, true);
            uint sp_top = ctx.R13;
            uint pop = sp_top;
            ctx.R4 = Memory.Read32(pop);
            ctx.R5 = Memory.Read32(pop + 4);
            ctx.R6 = Memory.Read32(pop + 8);
            // R0 is not among the popped registers, so the function returns the R0 left by the
            // last FUN_020A5368 call.
            uint newPC = Memory.Read32(pop + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop, 4, false);
            ctx.R13 = sp_top + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            if ((newPC & ~1u) != targetAddr)
            {
                // A popped address of 0x020B2A7A reruns the shared tail, which calls FUN_020A5368
                // again and pops a further frame.
                if ((newPC & ~1u) == 0x020B2A7A)
                {
                    goto _020B2A7A;
                }
                // This matches 0x020B2A4A through 0x020B2A8F (0x020B2A4A + 0x46 = 0x020B2A90);
                // thanks to unsigned wraparound, lower addresses fall outside the range.
                if ((newPC & ~1u) - 0x020B2A4Au < 0x46u)
                {
                    throw Recomp.JumpError("FUN_020B2A48", 0x020B2A84u, newPC);
                }
                // R14 is captured before IndirectJump so that TailJump gets the link value from
                // the time of the pop.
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
