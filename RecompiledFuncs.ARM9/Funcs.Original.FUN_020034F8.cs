/*
 * Searches a chain of objects for the first one whose word at +0x64 equals 1 and returns its
 * address in R0, or returns 0 when the chain ends first. The head is read from 0x02113A84 + 0x24,
 * and each next object from +0x68 of the current one. The +0x64 word is at the same offset that
 * FUN_02003460 sets to 0 and that FUN_020034DC and FUN_02003494 set to 1. The routine pushes
 * nothing, makes no calls and returns straight through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020034F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020034F8u);
            // Bit 0 of R14 is cleared so the return check at the end compares plain addresses.
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020034FE))
                    goto L_020034FE;
                if (Recomp.TakePendingResume(0x02003500))
                    goto L_02003500;
                if (Recomp.TakePendingResume(0x0200350A))
                    goto L_0200350A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034E0u, 3, true);

            Recomp.NoteBlock(ctx, 0x020034F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020034F8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200350Cu);
            // R0 starts as the head pointer; the jump skips the advance step so the head itself is
            // tested first.
            ctx.R0 = 0x02113A84u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003500u, true);
            goto L_02003500;

            L_020034FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034E0u, 1, true);

            // This advance step is reached only when the current object's +0x64 word is not 1; the
            // event check here lets events run during a long walk.
            Recomp.NoteBlock(ctx, 0x020034FE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020034FE);
            ctx.R0 = Loads.Word(ctx.R0 + 0x68);
            L_02003500:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003500u, 2, true);

            {
                // A zero pointer ends the walk, leaving R0 = 0 as the result.
                var lhs = ctx.R0;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200350Au, true);
                goto L_0200350A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003500u, 3, true);

            // Example: head A has 0 at +0x64 and B at +0x68, and B has 1 at +0x64. The first pass
            // moves to B, and the second stops with R0 = B.
            ctx.R1 = Loads.Word(ctx.R0 + 0x64);
            {
                var lhs = ctx.R1;
                var rhs = 1u;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020034FEu, true);
                goto L_020034FE;
            }

            L_0200350A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003500u, 1, true);

            {
                // Returns through R14. A value other than the entry return address is routed to an
                // internal label, raises a JumpError if it falls from 0x020034FA to 0x0200350F, or
                // otherwise goes through IndirectJump and TailJump.
                var r15Raw = unchecked(ctx.R14);
                Scheduler.Cycles += CPUTiming.JumpCycles(r15Raw, (r15Raw & 1) != 0);
                if ((r15Raw & ~1u) != returnAddress)
                {
                    if ((r15Raw & ~1u) == 0x020034FEu)
                        goto L_020034FE;
                    if ((r15Raw & ~1u) == 0x02003500u)
                        goto L_02003500;
                    if ((r15Raw & ~1u) == 0x0200350Au)
                        goto L_0200350A;
                    if (((r15Raw & ~1u) - 0x020034FAu) < 0x16u)
                        throw Recomp.JumpError(nameof(FUN_020034F8), 0x0200350Au, r15Raw);
                    var lrv_r15 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15Raw);
                    Recomp.TailJump(ctx, lrv_r15, returnAddress);
                }

                // CPSR bit 5, the Thumb bit, is set from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
