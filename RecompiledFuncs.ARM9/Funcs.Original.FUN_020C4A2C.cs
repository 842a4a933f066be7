/*
 * Mirrors its neighbour on the same R0 object and R1 word pointer, but with different targets.
 * When field 48 is non-null, it stores the non-zero test of the word at R1 into bit 2 of the
 * halfword at field + 60. When field 52 is non-null, it writes the word at field + 156. When field
 * 56 is non-null, it calls slot 48 of that object's table. Registers R3 to R5 and R14 are saved on
 * the emulated stack, and the popped return address selects the exit or a local label.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C4A2C(RecompContext ctx)
        {
            Recomp.NoteEntry(34359852u);
            uint cpsrSavedT = ctx.R14 & 0xFFFFFFFEu;
            // After an unwind, a pending resume at one of these four points jumps into the body
            // without pushing again; otherwise execution starts normally.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34359872u)) goto L_020c4a40;
                if (Recomp.TakePendingResume(34359890u)) goto L_020c4a5e;
                if (Recomp.TakePendingResume(34359902u)) goto L_020c4a6a;
                if (Recomp.TakePendingResume(34359916u)) goto L_020c4a78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34359840u, 4);
            Recomp.NoteBlock(ctx, 34359852u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34359852u);
            // The four pushed words sit at R13 - 16 upward in register order, matching the offsets
            // the pop loop reads.
            uint saveSp0 = ctx.R13;
            uint spPush0 = saveSp0 - 16u;
            Memory.Write32(spPush0, ctx.R3);
            Memory.Write32(spPush0 + 4u, ctx.R4);
            Memory.Write32(spPush0 + 8u, ctx.R5);
            Memory.Write32(spPush0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPush0, 4u, true);
            ctx.R13 = saveSp0 - 16u;
            ctx.R3 = Loads.Word(ctx.R0 + 48u);
            uint flagC = ctx.R3;
            ctx.Z = flagC == 0u;
            // A zero field 48 leaves the halfword untouched and skips to the field 52 test.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359890u, true);
                goto L_020c4a5e;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34359840u, 5);
            ctx.R2 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R3 + 24u;
                // R5 starts at 1 and drops to 0 only when the word read through R1 is zero.
                ctx.R5 = 1u;
                uint flagC0 = ctx.R2;
                ctx.Z = flagC0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34359872, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34359840u, 1);
                    ctx.R5 = 0u;
                }
            }
            L_020c4a40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359872u, 9);
            ctx.R2 = Loads.Halfword(ctx.R3 + 36u);
            ctx.R4 = 4u;
            ctx.R2 = ctx.R2 & ~ctx.R4;
            // The shifts isolate bit 0 of R5 and place it at bit 2. For R5 = 1, 1 << 31 is
            // 0x80000000 and >> 29 gives 4, which fills the bit just cleared by ~4.
            ctx.R4 = ctx.R5 << 16;
            ctx.R4 = ctx.R4 >> 16;
            ctx.R4 = ctx.R4 << 31;
            ctx.R4 = ctx.R4 >> 29;
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write16(ctx.R3 + 36u, (ushort)ctx.R2);
            L_020c4a5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359872u, 3);
            // A non-zero field 52 gets the word at R1 stored 156 bytes past it; zero skips the
            // store.
            ctx.R3 = Loads.Word(ctx.R0 + 52u);
            uint flagC1 = ctx.R3;
            ctx.Z = flagC1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359902u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34359872u, 3);
            ctx.R2 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R3 + 156u;
                Memory.Write32(ctx.R3, ctx.R2);
            }
            L_020c4a6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359872u, 1) + CPUTiming.FetchCycles(34359904u, 2);
            // Field 56 replaces R0 and is the object handed to the call.
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            uint cmp1 = ctx.R0;
            uint cmpR1 = 0u;
            uint cmpRes1 = cmp1 - cmpR1;
            ctx.N = (int)cmpRes1 < 0;
            ctx.Z = cmpRes1 == 0u;
            // Against zero, C is always true and V always false, so only Z matters for the branch.
            ctx.C = cmp1 >= cmpR1;
            ctx.V = (int)((cmp1 ^ cmpR1) & (cmp1 ^ cmpRes1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359916u, true);
                goto L_020c4a78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34359904u, 4);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            // The target comes from 48 bytes into the table addressed by the object's first word,
            // and R1 carries the dereferenced word.
            ctx.R2 = Loads.Word(ctx.R2 + 48u);
            uint tgt1 = ctx.R2;
            // The odd link value makes a callee's return set CPSR bit 5 when control comes back
            // here.
            ctx.R14 = 34359917u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt1, (tgt1 & 1u) != 0u);
            ctx.R14 = 34359917u;
            Recomp.LookupFunc(tgt1)(ctx);
            // When an unwind does not resume at the pop, the function exits at once without
            // restoring the saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359916u)) return;
            L_020c4a78:
            uint reg14Pop1;
            while (true)
            {
                // Each pass restores R3 to R5 from the stack, advances R13 by 16 and dispatches on
                // the popped address with bit 0 cleared.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34359904u, 1);
                uint srcPop1 = ctx.R13;
                uint spPop1 = srcPop1;
                ctx.R3 = Memory.Read32(spPop1);
                ctx.R4 = Memory.Read32(spPop1 + 4u);
                ctx.R5 = Memory.Read32(spPop1 + 8u);
                reg14Pop1 = Memory.Read32(spPop1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPop1, 4u, false);
                ctx.R13 = srcPop1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(reg14Pop1, (reg14Pop1 & 1u) != 0u);
                // The usual way out is a popped address equal to the caller's return address taken
                // at entry.
                if ((reg14Pop1 & 0xFFFFFFFEu) == cpsrSavedT) goto DONE_020c4a78;
                switch (reg14Pop1 & 0xFFFFFFFEu)
                {
                    case 34359872u:
                        goto L_020c4a40;
                    case 34359890u:
                        goto L_020c4a5e;
                    case 34359902u:
                        goto L_020c4a6a;
                    case 34359916u:
                        // Intra-function target: local label exists, continue the local loop.
                        continue;
                    default:
                        // A popped address inside this 64-byte window that names no label is an
                        // error. Anything outside it goes to IndirectJump and then TailJump with
                        // the prior R14.
                        if ((reg14Pop1 & 0xFFFFFFFEu) - 34359854u < 64u) throw Recomp.JumpError("FUN_020C4A2C", 34359916u, reg14Pop1);
                        uint spPopRetAddr1 = ctx.R14;
                        Recomp.IndirectJump(ctx, reg14Pop1);
                        Recomp.TailJump(ctx, spPopRetAddr1, cpsrSavedT);
                        goto DONE_020c4a78;
                }
            }
            DONE_020c4a78:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (reg14Pop1 & 1u) << 5, 0xFFu);
        }
    }
}
