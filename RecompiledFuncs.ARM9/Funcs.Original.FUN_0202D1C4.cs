/*
 * Lowers R0 by 0x50, computed as R0 + 0xFFFFFFB0 modulo 2^32, and then jumps to 0x0202CC0D through
 * a push of that address and a pop into PC. The stack round trip and R12 keep the caller's R2
 * intact. R1, R3 and R14 pass straight through, so the target sees the caller's arguments apart
 * from R0 and returns to this method's caller.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x0202D1C4, size 0x1C
        public static void FUN_0202D1C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D1C4);
            uint tailTarget_0x0202D1C4 = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202D1C0, 9, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D1C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D1C4); }
            // 0x0202D1C4: push { r2 }
            {
                // Saves R2 ahead of its reuse for the literal.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1D8);
            // 0x0202D1C6: ldr r2                          , =0xFFFFFFB0
            ctx.R2 = 4294967216u;
            // 0x0202D1C8: add r0, r0, r2
            {
                // C = 1 when R0 ≥ 0x50. For example, R0 = 0x02200070 yields 0x02200020.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D1CA: pop { r2 }
            {
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
            }
            // 0x0202D1CC: mov r12                         , r2
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1DC);
            // 0x0202D1CE: ldr r2                          , =0x0202CC0D
            ctx.R2 = 33737741u;
            // 0x0202D1D0: push { r2 }
            {
                // The pushed constant becomes PC at the pop, so the stack ends at its entry depth.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            // 0x0202D1D2: mov r2                          , r12
            ctx.R2 = ctx.R12;
            // 0x0202D1D4: pop { pc }
            {
                uint _sp = ctx.R13;
                uint _tc0 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // Any target other than the entry return address is jumped to indirectly, except
                // 0x0202D1C6 to 0x0202D1DF, which lie in this body and throw.
                if ((_tc0 & ~1u) != tailTarget_0x0202D1C4)
                {
                    if ((_tc0 & ~1u) - 0x0202D1C6u < 0x1Au)
                        throw Recomp.JumpError("FUN_0202D1C4", 0x0202D1D4, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D1C4);
                }
            }
            // R14 is unchanged, so its bit 0 restores the caller's Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D1D8: .word 0xFFFFFFB0
            // 0x0202D1DC: .word 0x0202CC0D
        }
    }
}
