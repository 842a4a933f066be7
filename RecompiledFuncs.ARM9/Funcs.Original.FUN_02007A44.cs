/*
 * Fills a record at R1+48 and reports back through a pointer passed as the caller's first stack
 * word. It stores R3 at R1+48, zeroes the halfwords at R1+56 and R1+58, and copies the word that
 * pointer addresses into R1+52. It then calls FUN_020077F4 with R0 = R1, R1 = 5 and R2 = 1. Only a
 * zero result writes the word at R1+52 back through the pointer.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02007A44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007a44u);
            uint _udt = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02007a62u)) goto l_02007a62;
                if (Recomp.TakePendingResume(0x02007a6au)) goto l_02007a6a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a40u, 14, true)
                              + CPUTiming.FetchCycles(0x02007a60u, 1, true);
            Recomp.NoteBlock(ctx, 0x02007a44u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007a44u);
            uint var_sp = ctx.R13;
            uint var_4 = var_sp - 16u;
            // The R3 slot at sp is not read in the body; R3 is simply restored from it on exit.
            Memory.Write32(var_4, ctx.R3);
            Memory.Write32(var_4 + 4u, ctx.R4);
            Memory.Write32(var_4 + 8u, ctx.R5);
            Memory.Write32(var_4 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_4, 4, true);
            ctx.R13 = var_sp - 16u;
            ctx.R4 = ctx.R1;
            // After the 16-byte push, sp+16 holds the caller's first stack word. R5 keeps it as a
            // pointer across the call.
            ctx.R5 = Loads.Word(ctx.R13 + 16u);
            ctx.R0 = 0u;
            // With R4 = R1+48, R4+8 and R4+10 are R1+56 and R1+58, and R4+4 is R1+52.
            ctx.R4 = ctx.R4 + 48u;
            Memory.Write32(ctx.R1 + 48u, ctx.R3);
            Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
            Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R2 = 1u;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            // R0 takes R1 through an add of zero that sets C and V; loading 5 into R1 then sets N
            // and Z.
            uint _l9 = ctx.R1;
            uint _l10 = 0u;
            uint _l11 = _l9 + _l10;
            ctx.C = _l11 < _l9;
            ctx.V = ((int)((_l9 ^ _l11) & (_l10 ^ _l11)) < 0);
            ctx.R0 = _l11;
            uint _l12 = 5u;
            ctx.N = (int)_l12 < 0;
            ctx.Z = _l12 == 0u;
            ctx.R1 = _l12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, true);
            ctx.R14 = 0x02007a63;
            Recomp.PushActiveCall(0x02007a62u);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007a62u)) return;
l_02007a62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a60u, 2, true);
            uint _l13 = ctx.R0;
            uint _l14 = 0u;
            uint _l15 = _l13 - _l14;
            ctx.N = (int)_l15 < 0;
            ctx.Z = _l15 == 0u;
            ctx.C = _l13 >= _l14;
            ctx.V = ((int)((_l13 ^ _l14) & (_l13 ^ _l15)) < 0);
            // A nonzero result skips the write-back, leaving the pointed-to word unchanged.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007a6au, true);
                goto l_02007a6a;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a60u, 2, true);
            }
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            Memory.Write32(ctx.R5, ctx.R1);
l_02007a6a:
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007a60u, 1, true);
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
                        case 0x02007a6au: goto l_02007a6a;
                        default:
                            // The range test covers 0x02007a46 to 0x02007a6b. Lower addresses wrap
                            // to large unsigned values and fail it.
                            if ((var_v & ~1u) - 0x02007a46u < 38u)
                                throw Recomp.JumpError("FUN_02007A44", 0x02007a6au, var_v);
                            var _rl_02007A44 = ctx.R14;
                            Recomp.IndirectJump(ctx, var_v);
                            Recomp.TailJump(ctx, _rl_02007A44, _udt);
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((var_v & 1u) << 5), 255);
                break;
            }
        }
    }
}
