/*
 * Stores two arguments into an object at R1 and, if FUN_020077F4 returns zero, updates the
 * object's header words. R0 goes to object+48 and R2 to object+52. FUN_020077F4 is then called
 * with R0 = object, R1 = 6 and R2 = 1. On a zero result, bit 0x10 is set and bit 0x20 cleared in
 * the word at +12, the first argument is stored at +8, and object+32 is stored at +4. R3, R4, R5
 * and LR are saved on entry and restored on the single exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02007A6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007a6cu);
            uint _udt = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02007a84u)) goto l_02007a84;
                if (Recomp.TakePendingResume(0x02007a9cu)) goto l_02007a9c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a60u, 10, true)
                              + CPUTiming.FetchCycles(0x02007a80u, 2, true);
            Recomp.NoteBlock(ctx, 0x02007a6cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007a6cu);
            uint var_sp = ctx.R13;
            uint var_4 = var_sp - 16u;
            Memory.Write32(var_4, ctx.R3);
            Memory.Write32(var_4 + 4u, ctx.R4);
            Memory.Write32(var_4 + 8u, ctx.R5);
            Memory.Write32(var_4 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_4, 4, true);
            ctx.R13 = var_sp - 16u;
            // R4 and R5 are restored by the epilogue, so they can hold the object and the first
            // argument across the call.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            // R0 is object+48, so the store at R0+4 writes R2 to object+52.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 48u;
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            uint _l1 = ctx.R4;
            uint _l2 = 0u;
            uint _l3 = _l1 + _l2;
            ctx.C = _l3 < _l1;
            ctx.V = ((int)((_l1 ^ _l3) & (_l2 ^ _l3)) < 0);
            ctx.R0 = _l3;
            ctx.R1 = 6u;
            uint _l8 = 1u;
            ctx.N = (int)_l8 < 0;
            ctx.Z = _l8 == 0u;
            ctx.R2 = _l8;
            Memory.Write32(ctx.R4 + 48u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, true);
            ctx.R14 = 0x02007a85;
            Recomp.PushActiveCall(0x02007a84u);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007a84u)) return;
l_02007a84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a80u, 2, true);
            uint _l9 = ctx.R0;
            uint _l10 = 0u;
            uint _l11 = _l9 - _l10;
            ctx.N = (int)_l11 < 0;
            ctx.Z = _l11 == 0u;
            ctx.C = _l9 >= _l10;
            ctx.V = ((int)((_l9 ^ _l10) & (_l9 ^ _l11)) < 0);
            // A nonzero result skips all three header updates and goes to the epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007a9cu, true);
                goto l_02007a9c;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a80u, 10, true);
            }
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            ctx.R1 = 0x10u;
            // For example, 0x25 becomes 0x35 after OR with 0x10, then 0x15 after clearing 0x20. A
            // word that already has 0x10 set and 0x20 clear is stored unchanged.
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 0x20u;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R4;
            {
                // R1 becomes object+32 through a flag-setting add; that address is stored at
                // object+4.
                uint _l12 = ctx.R1;
                uint _l13 = 0x20u;
                uint _l14 = _l12 + _l13;
                ctx.N = (int)_l14 < 0;
                ctx.Z = _l14 == 0u;
                ctx.C = _l14 < _l12;
                ctx.V = ((int)((_l12 ^ _l14) & (_l13 ^ _l14)) < 0);
                ctx.R1 = _l14;
            }
            Memory.Write32(ctx.R4 + 12u, ctx.R2);
            Memory.Write32(ctx.R4 + 8u, ctx.R5);
            Memory.Write32(ctx.R4 + 4u, ctx.R1);
l_02007a9c:
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007a80u, 1, true);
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
                        case 0x02007a9cu: goto l_02007a9c;
                        default:
                            // The range test covers 0x02007a6e to 0x02007a9d. Lower addresses wrap
                            // to large unsigned values and fail it.
                            if ((var_v & ~1u) - 0x02007a6eu < 48u)
                                throw Recomp.JumpError("FUN_02007A6C", 0x02007a9cu, var_v);
                            var _rl_02007A6C = ctx.R14;
                            Recomp.IndirectJump(ctx, var_v);
                            Recomp.TailJump(ctx, _rl_02007A6C, _udt);
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((var_v & 1u) << 5), 255);
                break;
            }
        }
    }
}
