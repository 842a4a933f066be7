/*
 * Applies a −0x50 adjustment to R0 by adding 0xFFFFFFB0, and then transfers control to 0x0202D085
 * by pushing the address and popping it into PC. The caller's R2 is kept, first on the stack and
 * then in R12, so only R0, R12 and the flags differ from entry when the target starts. The target
 * returns to this method's caller because R14 is left alone.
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
        // Function at 0x0202D1A8, size 0x1C
        public static void FUN_0202D1A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D1A8);
            uint tailTarget_0x0202D1A8 = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202D1A0, 9, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D1A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D1A8); }
            // 0x0202D1A8: push { r2 }
            {
                uint _sp = ctx.R13;
                // R2 is stashed because the literal load overwrites it.
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1BC);
            // 0x0202D1AA: ldr r2                          , =0xFFFFFFB0
            ctx.R2 = 4294967216u;
            // 0x0202D1AC: add r0, r0, r2
            {
                // With the literal as the first operand, C is set when R0 is at least 0x50. For
                // example, R0 = 0x10 gives 0xFFFFFFC0 with C = 0 and N = 1.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D1AE: pop { r2 }
            {
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
            }
            // 0x0202D1B0: mov r12                         , r2
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1C0);
            // 0x0202D1B2: ldr r2                          , =0x0202D085
            ctx.R2 = 33738885u;
            // 0x0202D1B4: push { r2 }
            {
                // A push followed by a pop into PC performs the jump and leaves SP unchanged
                // overall.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            // 0x0202D1B6: mov r2                          , r12
            ctx.R2 = ctx.R12;
            // 0x0202D1B8: pop { pc }
            {
                uint _sp = ctx.R13;
                uint _tc0 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // The jump is a plain return only if it hits the entry return address. Addresses
                // 0x0202D1AA to 0x0202D1C3 are inside this body and throw.
                if ((_tc0 & ~1u) != tailTarget_0x0202D1A8)
                {
                    if ((_tc0 & ~1u) - 0x0202D1AAu < 0x1Au)
                        throw Recomp.JumpError("FUN_0202D1A8", 0x0202D1B8, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D1A8);
                }
            }
            // Thumb state is restored from bit 0 of the unchanged R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D1BC: .word 0xFFFFFFB0
            // 0x0202D1C0: .word 0x0202D085
        }
    }
}
