/*
 * Runs the guest routine at 0x027EDED8. It follows the word at 0x027EDF34 twice, adds 4+1024 to
 * get a base in R2, and adds the halfword at R2+12 to the halfword at R2+10. When the new sum
 * reaches the limit at offset 74 of the structure stored at R2+24, the state halfword at R2 is set
 * to 21 or 17. It then jumps through the word at 0x027EDF38 with R0=2 and R1=0.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using Scheduler = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EDED8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EDED8u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // If an unwind resumes at 0x027EDF24, the update is skipped and execution goes
            // straight to the jump block.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027EDF24u))
            {
                Scheduler.Cycles += 80;
                Recomp.NoteBlock(ctx, 0x027EDED8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027EDED8u);
                }
                ctx.R0 = Loads.Word(0x027EDF34u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 4u;
                ctx.R2 = ctx.R0 + 1024u;
                ctx.R1 = Loads.Halfword(ctx.R2 + 10u);
                ctx.R0 = Loads.Halfword(ctx.R2 + 12u);
                // The sum is stored as a halfword, so only its low 16 bits are kept, and it is
                // reloaded before the compare.
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write16(ctx.R2 + 10u, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R2 + 24u);
                ctx.R1 = Loads.Halfword(ctx.R2 + 10u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 74u);
                Compare(ctx.R1, ctx.R0);
                // An unsigned sum below the limit leaves the state unchanged.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 26;
                    ctx.R0 = Loads.Halfword(ctx.R2 + 6u);
                    Compare(ctx.R0, 16u);
                    // The counter at R2+6 chooses the state. For example, a count of 16 or more
                    // gives 21, while 3 gives 17.
                    ctx.R0 = ctx.C ? 21u : 17u;
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R2, (ushort)ctx.R0);
                }
            }

            while (true)
            {
                Scheduler.Cycles += 18;
                ctx.R12 = Loads.Word(0x027EDF38u);
                ctx.R0 = 2u;
                ctx.R1 = 0u;
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & 0xFFFFFFFEu;
                if (address == returnAddress)
                {
                    break;
                }
                if (address == 0x027EDF24u)
                {
                    // A target of 0x027EDF24 re-runs the jump block, which reloads the same word.
                    continue;
                }
                // Other targets in 0x027EDEDA..0x027EDF33 fall inside this routine but are not
                // block starts, so they throw `JumpError`.
                if (address - 0x027EDEDAu < 0x5Au)
                {
                    throw Recomp.JumpError("FUN_027EDED8", 0x027EDF30u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
                break;
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);

            void Compare(uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (result >> 31) != 0u;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0u;
            }
        }
    }
}
