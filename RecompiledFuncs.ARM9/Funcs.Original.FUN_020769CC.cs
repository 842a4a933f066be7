/*
 * Returns in R0 a sum picked by R1 from two halfword pairs of the structure at R0. The halfword at
 * +0x48 counts only when the one at +0x3C is nonzero, and the halfword at +0x5C counts only when
 * the one at +0x50 is nonzero. R1 = 1 returns 0, R1 = 2 keeps only the second pair, R1 = 3 keeps
 * only the first, and any other value adds both. For example, R1 = 0 with +0x3C = 1, +0x48 = 10
 * and +0x50 = 0 yields 10. The result leaves through R14 with N, Z, C and V set from it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020769CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020769CCu);
            // The entry return address is kept without its Thumb bit, so the exit can tell a plain
            // return from a jump elsewhere.
            uint _saved_lr = ctx.R14 & ~1u;
            // After an unwind, execution re-enters at one of the two inner labels instead of
            // starting at the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020769E4u))
                    goto ALABEL_20769E4;
                if (Recomp.TakePendingResume(0x020769F8u))
                    goto ALABEL_20769F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020769CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020769CCu);
            // R2 is the running total; it stays 0 when R1 = 1 jumps straight to the exit.
            ctx.R2 = 0x0;

            ctx.Z = ctx.R1 - 0x00000001 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020769F8u, true);
                goto ALABEL_20769F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769C0u, 2, true);

            // R1 = 2 skips the first pair, so only the +0x50/+0x5C pair can add anything.
            ctx.Z = ctx.R1 - 0x00000002 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020769E4u, true);
                goto ALABEL_20769E4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769C0u, 3, true);

            ctx.R3 = Loads.Halfword(ctx.R0 + 0x0000003C);
            ctx.Z = ctx.R3 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020769E4u, true);
                goto ALABEL_20769E4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769C0u, 2, true) + CPUTiming.FetchCycles(0x020769E0u, 2, true);

            ctx.R3 = ctx.R0;

            ctx.R3 = ctx.R3 + 0x00000048;

            ctx.R3 = Loads.Halfword(ctx.R3);

            ctx.R2 = ctx.R2 + ctx.R3;

ALABEL_20769E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769E0u, 2, true);

            // R1 = 3 leaves here with only the first pair counted; R1 = 2 reaches this label with
            // R2 still 0.
            ctx.Z = ctx.R1 - 0x00000003 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020769F8u, true);
                goto ALABEL_20769F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769E0u, 5, true);

            ctx.R1 = ctx.R0;

            ctx.R1 = ctx.R1 + 0x00000050;

            ctx.R1 = Loads.Halfword(ctx.R1);

            ctx.Z = ctx.R1 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020769F8u, true);
                goto ALABEL_20769F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769E0u, 3, true);

            ctx.R0 = ctx.R0 + 0x0000005C;

            ctx.R0 = Loads.Halfword(ctx.R0);

            ctx.R2 = ctx.R2 + ctx.R0;

            uint _temp_pc, _target;
ALABEL_20769F8:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020769E0u, 2, true);

                // Copying R2 into R0 by adding zero also sets flags the caller may test; C and V
                // always come out clear.
                uint _operand = ctx.R2;
                ctx.R0 = _operand + 0x00000000;
                ctx.N = ((int)ctx.R0) < 0x00000000;
                ctx.Z = ctx.R0 == 0x00000000;
                ctx.C = ctx.R0 < _operand;
                ctx.V = ((_operand ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 == 1;

                _temp_pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_temp_pc, (_temp_pc & 1u) != 0u);
                // A return to the entry's caller ends the function, and a target inside the
                // function loops back to its label.
                if ((_temp_pc & ~1u) == _saved_lr)
                    goto ALABEL_Return;
                _target = _temp_pc & ~1u;
                if (_target == 0x020769E4u)
                    goto ALABEL_20769E4;
            } while (_target == 0x020769F8u);
            // Any other target inside this function's body has no label to resume at and raises an
            // error; targets outside go through the indirect dispatcher.
            if ((_temp_pc & ~1u) - 0x020769CEu < 0x2Eu)
                throw Recomp.JumpError(nameof(FUN_020769CC), 0x020769FAu, _temp_pc);
            uint _saved_lr_temp = ctx.R14;
            Recomp.IndirectJump(ctx, _temp_pc);
            Recomp.TailJump(ctx, _saved_lr_temp, _saved_lr);

// Bit 0 of the return address selects Thumb or ARM state and is copied into CPSR bit 5.
ALABEL_Return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
