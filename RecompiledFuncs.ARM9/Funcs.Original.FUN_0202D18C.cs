/*
 * Subtracts 0x50 from R0, as an add of 0xFFFFFFB0 with wraparound, and then jumps to 0x0202CDB1 by
 * pushing that address and popping it into PC. R2 is preserved across the sequence via the stack
 * and R12, and R1, R3 and R14 are unchanged, so the target sees the adjusted R0 with the caller's
 * other arguments and returns directly to this method's caller.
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
        // Function at 0x0202D18C, size 0x1C
        public static void FUN_0202D18C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D18C);
            uint tailTarget_0x0202D18C = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202D180, 9, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D18C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D18C); }
            // 0x0202D18C: push { r2 }
            {
                uint _sp = ctx.R13;
                // R2 goes on the stack because it is reused for the literal.
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1A0);
            // 0x0202D18E: ldr r2                          , =0xFFFFFFB0
            ctx.R2 = 4294967216u;
            // 0x0202D190: add r0, r0, r2
            {
                // C = 1 exactly when R0 ≥ 0x50. For example, R0 = 0x50 gives 0 with C = 1 and Z =
                // 1.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D192: pop { r2 }
            {
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
            }
            // 0x0202D194: mov r12                         , r2
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D1A4);
            // 0x0202D196: ldr r2                          , =0x0202CDB1
            ctx.R2 = 33738161u;
            // 0x0202D198: push { r2 }
            {
                // The pushed address is popped straight into PC, so the stack returns to its entry
                // depth.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            // 0x0202D19A: mov r2                          , r12
            ctx.R2 = ctx.R12;
            // 0x0202D19C: pop { pc }
            {
                uint _sp = ctx.R13;
                uint _tc0 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // Only a target equal to the entry return address is a plain return. Targets
                // 0x0202D18E to 0x0202D1A7 lie in this body and throw.
                if ((_tc0 & ~1u) != tailTarget_0x0202D18C)
                {
                    if ((_tc0 & ~1u) - 0x0202D18Eu < 0x1Au)
                        throw Recomp.JumpError("FUN_0202D18C", 0x0202D19C, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D18C);
                }
            }
            // CPSR bit 5 takes bit 0 of R14, which is still the caller's return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D1A0: .word 0xFFFFFFB0
            // 0x0202D1A4: .word 0x0202CDB1
        }
    }
}
