/*
 * The shared epilogue alone. It pops R4–R10 and the return address from the eight-word frame at
 * R13 and leaves R0 as it was. It then returns, setting Thumb state from the address's low bit. A
 * different popped address throws if it lies in 0x27ec606–0x27ec60b and otherwise goes to
 * IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EC604(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec604); // static_2_027ec604
            uint return_addr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x27ec604);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec604u);
            }

            uint v20 = ctx.R13;
            uint v21 = v20;
            ctx.R4 = Memory.Read32(v21);
            ctx.R5 = Memory.Read32(v21 + 0x4u);
            ctx.R6 = Memory.Read32(v21 + 0x8u);
            ctx.R7 = Memory.Read32(v21 + 0xcu);
            ctx.R8 = Memory.Read32(v21 + 0x10u);
            ctx.R9 = Memory.Read32(v21 + 0x14u);
            ctx.R10 = Memory.Read32(v21 + 0x18u);
            ctx.R14 = Memory.Read32(v21 + 0x1cu);
            // The pop's cycle cost is lowered by whatever SequentialSaving returns for eight
            // consecutive words from the frame base.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v21, 8);
            ctx.R13 = v20 + 0x20u;
            uint v22 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v22, ((v22 & 1u) != 0u));
            // Both sides have bit 0 cleared, so a Thumb or an ARM return to the same address
            // counts as a match.
            if ((v22 & 0xfffffffe) != return_addr)
            {
                if ((v22 & 0xfffffffeu) - 0x27ec606u < 6)
                    throw Recomp.JumpError("static_2_027EC604", 0x27ec608u, v22);

                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, v22);
                Recomp.TailJump(ctx, target, return_addr);
            }

            ctx.WriteCPSR(
                (ctx.CPSR & ~0x00000020u) |
                ((ctx.R14 & 1u) << 5),
                0xff
            );
        }
    }
}
