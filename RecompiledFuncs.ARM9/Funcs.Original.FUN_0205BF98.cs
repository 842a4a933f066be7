/*
 * Zeroes a word and a halfword at fixed guest addresses, loads R0, R1 and R3, then jumps
 * indirectly to R3. Cycle costs are charged and pending scheduler events handled before any memory
 * write. A target equal to the saved return address only restores the Thumb bit and returns, and a
 * target inside this routine's own range throws.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0205BF98(RecompContext ctx) {
            Recomp.NoteEntry(0x0205bf98);
            // Bit 0 is cleared so that comparing it with a target ignores the Thumb bit.
            uint __savedReturn = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205bf80, 4, true) + CPUTiming.FetchCycles(0x0205bfa0, 5, true);
            Recomp.NoteBlock(ctx, 0x0205bf98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205bf98);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205bfac);
            ctx.R0 = 0x0219c078u;
            ctx.R1 = 0x00000000u;
            // 0x0219c078 + 0x48 gives 0x0219c0c0, which is set to zero because R1 is zero.
            Memory.Write32(ctx.R0 + 0x48u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205bfb0);
            ctx.R0 = 0x0219c238u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205bfb4);
            ctx.R3 = 0x0202583du;
            // 0x0219c238 + 0x10 gives 0x0219c248, which gets R1's low 16 bits, also zero.
            Memory.Write16(ctx.R0 + 0x10u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205bfb8);
            ctx.R0 = 0x0205be49u;
            {
                uint _rs = 0x00000057u;
                // 0x57 is positive and nonzero, so both N and Z end up false.
                ctx.N = (int)_rs < 0; ctx.Z = _rs == 0; ctx.R1 = _rs;
            }
            uint __branchTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__branchTarget, (__branchTarget & 1) != 0);
            if ((__branchTarget & 0xfffffffeu) == __savedReturn) {
                // CPSR bit 5 is copied from R14 bit 0.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // The unsigned subtraction wraps for lower addresses, so only 0x0205bf9a through
            // 0x0205bfbb throw, and 0x0202583c passes.
            if ((__branchTarget & 0xfffffffeu) - 0x0205bf9au < 0x22u) throw Recomp.JumpError("FUN_0205BF98", 0x0205bfa8, __branchTarget);
            {
                // R14 is read before the jump, so TailJump gets that earlier value.
                uint __lrw = ctx.R14;
                Recomp.IndirectJump(ctx, __branchTarget);
                Recomp.TailJump(ctx, __lrw, __savedReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
