/*
 * Stores three values into an object at R1: R2 at +48, R3 at +52, and at +56 the word read through
 * the pointer passed as the caller's first stack word. It then calls FUN_020077F4 with R0 =
 * object, R1 = 7 and R2 = 1. If that returns zero, it sets bit 0x10 and clears bit 0x20 in the
 * word at +12, stores the entry R0 at +8, and stores object+32 at +4. A nonzero result skips those
 * updates.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02007AA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007aa0u);
            uint _udt = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02007abcu)) goto l_02007abc;
                if (Recomp.TakePendingResume(0x02007ad4u)) goto l_02007ad4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007aa0u, 14, true);
            Recomp.NoteBlock(ctx, 0x02007aa0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007aa0u);
            uint var_sp = ctx.R13;
            uint var_4 = var_sp - 16u;
            Memory.Write32(var_4, ctx.R3);
            Memory.Write32(var_4 + 4u, ctx.R4);
            Memory.Write32(var_4 + 8u, ctx.R5);
            Memory.Write32(var_4 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_4, 4, true);
            ctx.R13 = var_sp - 16u;
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            // R1 becomes object+48, so R1+4 and R1+8 below are object+52 and object+56.
            ctx.R1 = ctx.R1 + 48u;
            Memory.Write32(ctx.R4 + 48u, ctx.R2);
            // After the 16-byte push, sp+16 is the caller's first stack word. It is read as a
            // pointer and dereferenced once, and nothing is written back through it.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Memory.Write32(ctx.R1 + 4u, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = 1u;
            Memory.Write32(ctx.R1 + 8u, ctx.R0);
            // R0 takes the object through an add of zero that sets C and V; loading 7 into R1 then
            // sets N and Z.
            uint _l9 = ctx.R4;
            uint _l10 = 0u;
            uint _l11 = _l9 + _l10;
            ctx.C = _l11 < _l9;
            ctx.V = ((int)((_l9 ^ _l11) & (_l10 ^ _l11)) < 0);
            ctx.R0 = _l11;
            uint _l12 = 7u;
            ctx.N = (int)_l12 < 0;
            ctx.Z = _l12 == 0u;
            ctx.R1 = _l12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, true);
            ctx.R14 = 0x02007abd;
            Recomp.PushActiveCall(0x02007abcu);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007abcu)) return;
l_02007abc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007aa0u, 2, true);
            uint _l13 = ctx.R0;
            uint _l14 = 0u;
            uint _l15 = _l13 - _l14;
            ctx.N = (int)_l15 < 0;
            ctx.Z = _l15 == 0u;
            ctx.C = _l13 >= _l14;
            ctx.V = ((int)((_l13 ^ _l14) & (_l13 ^ _l15)) < 0);
            // A nonzero result skips the header updates and goes straight to the epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007ad4u, true);
                goto l_02007ad4;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ac0u, 10, true);
            }
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            ctx.R1 = 0x10u;
            // For example, 0x30 stays 0x30 after OR with 0x10, then becomes 0x10 after clearing
            // 0x20.
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 0x20u;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R4;
            {
                uint _l16 = ctx.R1;
                uint _l17 = 0x20u;
                uint _l18 = _l16 + _l17;
                ctx.N = (int)_l18 < 0;
                ctx.Z = _l18 == 0u;
                ctx.C = _l18 < _l16;
                ctx.V = ((int)((_l16 ^ _l18) & (_l17 ^ _l18)) < 0);
                ctx.R1 = _l18;
            }
            Memory.Write32(ctx.R4 + 12u, ctx.R2);
            // R5 still holds the R0 value from entry, because the prologue saved R5 before it was
            // overwritten.
            Memory.Write32(ctx.R4 + 8u, ctx.R5);
            Memory.Write32(ctx.R4 + 4u, ctx.R1);
l_02007ad4:
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007ac0u, 1, true);
                uint var_t = ctx.R13;
                uint var_u = var_t;
                ctx.R3 = Memory.Read32(var_u);
                ctx.R4 = Memory.Read32(var_u + 4u);
                ctx.R5 = Memory.Read32(var_u + 8u);
                uint var_v = Memory.Read32(var_u + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_u, 4, false);
                ctx.R13 = var_t + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_v, (var_v & 1u) != 0);
                if ((var_v & ~1u) != _udt) {
                    switch (var_v & ~1u) {
                        case 0x02007ad4u: goto l_02007ad4;
                        default:
                            // The range test covers 0x02007aa2 to 0x02007ad5. Lower addresses wrap
                            // to large unsigned values and fail it.
                            if ((var_v & ~1u) - 0x02007aa2u < 52u)
                                throw Recomp.JumpError("FUN_02007AA0", 0x02007ad4u, var_v);
                            var _rl_02007AA0 = ctx.R14;
                            Recomp.IndirectJump(ctx, var_v);
                            Recomp.TailJump(ctx, _rl_02007AA0, _udt);
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((var_v & 1u) << 5), 255);
                break;
            }
        }
    }
}
