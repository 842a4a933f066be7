/*
 * Emulates an ARM routine that returns R0 unchanged and rebuilds R1 from its own low 31 bits plus
 * the top bit of R3, with N and Z set from the result and C and V cleared. It stores R0–R3 in a
 * 16-byte stack frame, reads the words back from there, writes the new R1 into its slot, restores
 * R13 and returns through R14.
 */
#pragma warning disable CS8600, CS8601, CS8602
#pragma warning disable CS8620, CS8625

using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* 0x02016BDC */
        public static void FUN_02016BDC(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171DCu);
            // t3 keeps the entry return address with bit 0 cleared, so the exit can tell whether
            // R14 still points there.
            uint t3 = (uint)((ctx.R14 & ~1u) & 0xFFFFFFFEu);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171C0u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171E0u, 12, true);
            Recomp.NoteBlock(ctx, 0x020171DCu);
            // Pending scheduler events run before the body once the cycle count reaches the next
            // event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020171DCu);
            }
            uint t5 = (uint)(ctx.R13);
            uint t4 = (uint)(t5 - 0x10);
            Memory.Write32(t4, ctx.R0);
            Memory.Write32(t4 + 0x4, ctx.R1);
            Memory.Write32(t4 + 0x8, ctx.R2);
            Memory.Write32(t4 + 0xC, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 4, true);
            ctx.R13 = (uint)((uint)(t5) - 0x10);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020171F8u);
            ctx.R0 = 0x7FFFFFFFu;
            ctx.R2 = ctx.R1;
            uint t9 = (uint)(ctx.R2);
            uint t8 = (uint)(ctx.R0);
            // Example: R1 = 0xBFF00000 gives R2 = 0x3FF00000, dropping only the top bit.
            ctx.R2 = (uint)((uint)(t9) & (uint)(t8));
            ctx.R1 = Loads.Word(ctx.R13 + 0xC);
            uint t10 = (uint)(ctx.R0);
            ctx.R0 = t10 + 0x1u;
            uint t11 = (uint)(ctx.R0);
            // 0x7FFFFFFF + 1 = 0x80000000, so R0 keeps only the top bit of the saved R3; with R3 =
            // 0x80000000 the final R1 above becomes 0xBFF00000.
            ctx.R0 = (uint)((uint)(t11) & (uint)(ctx.R1));
            uint t15 = (uint)(ctx.R2);
            uint t14 = (uint)(0x0);
            uint t13 = (uint)((uint)(t15) + (uint)(t14));
            // Adding zero cannot carry or overflow, so C and V end up false.
            ctx.C = t13 < t15;
            ctx.V = (int)((t15 ^ t13) & (t14 ^ t13)) < 0;
            ctx.R1 = t13;
            uint t16 = (uint)(ctx.R1);
            uint t17 = (uint)(ctx.R0);
            ctx.R1 = (uint)((uint)(t16) | (uint)(t17));
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = (uint)(ctx.R1) == 0;
            ctx.R1 = (uint)((uint)(t16) | (uint)(t17));
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R13 + 0x4, t16 | t17);
            ctx.R13 = (uint)((uint)(t5));
            uint t18 = (uint)(ctx.R14);
            Scheduler.Cycles += CPUTiming.JumpCycles(t18, (t18 & 1u) != 0u);
            if ((t18 & 0xFFFFFFFEu) != (uint)t3)
            {
                // Targets from 0x020171DE up to 0x020171FB land inside this routine's own body,
                // which cannot be entered from outside, so they raise an error.
                if ((t18 & 0xFFFFFFFEu) - 0x020171DEu < 0x1Eu)
                {
                    throw Recomp.JumpError("FUN_02016BDC", 0x020171F6u, t18);
                }
                uint t19 = (uint)(ctx.R14);
                Recomp.IndirectJump(ctx, t18);
                Recomp.TailJump(ctx, t19, t3);
            }
            // Bit 0 of R14 selects ARM or Thumb state by setting or clearing CPSR bit 5.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5)), 255);
        }
    }
}
