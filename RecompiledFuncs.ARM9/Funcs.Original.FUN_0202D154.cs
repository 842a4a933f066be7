/*
 * Adds 0xFFFFFFB0 to R0, which subtracts 0x50 with wraparound, and then transfers control to
 * 0x0202D0D9 by pushing that address and popping it into PC. The caller's R2 is saved on the stack
 * and then parked in R12, so R2 reaches the target unchanged. R1, R3 and R14 are not touched, so
 * the target returns straight to this method's caller. Flags are left as the addition set them.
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
        // Function at 0x0202D154, size 0x1C
        public static void FUN_0202D154(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D154);
            uint tailTarget_0x0202D154 = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202D140, 6, true) + CPUTiming.FetchCycles(0x0202D160, 3, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D154);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D154); }
            // 0x0202D154: push { r2 }
            {
                uint _sp = ctx.R13;
                // R2 is pushed because it is borrowed to hold the literal 0xFFFFFFB0.
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D168);
            // 0x0202D156: ldr r2                          , =0xFFFFFFB0
            ctx.R2 = 4294967216u;
            // 0x0202D158: add r0, r0, r2
            {
                // The literal is the first operand, so C is set exactly when R0 is at least 0x50.
                // For example, R0 = 0x02100050 gives 0x02100000 with C = 1, while R0 = 0x40 gives
                // 0xFFFFFFF0 with C = 0.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D15A: pop { r2 }
            {
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
            }
            // 0x0202D15C: mov r12                         , r2
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D16C);
            // 0x0202D15E: ldr r2                          , =0x0202D0D9
            ctx.R2 = 33738969u;
            // 0x0202D160: push { r2 }
            {
                // The address goes through the stack so that the pop into PC performs the jump. SP
                // is back to its entry value once the pop completes.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            // 0x0202D162: mov r2                          , r12
            ctx.R2 = ctx.R12;
            // 0x0202D164: pop { pc }
            {
                uint _sp = ctx.R13;
                uint _tc0 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // Reaching the target is treated as a return only when it equals the caller's
                // return address. Targets from 0x0202D156 to 0x0202D16F lie inside this body and
                // throw.
                if ((_tc0 & ~1u) != tailTarget_0x0202D154)
                {
                    if ((_tc0 & ~1u) - 0x0202D156u < 0x1Au)
                        throw Recomp.JumpError("FUN_0202D154", 0x0202D164, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D154);
                }
            }
            // The Thumb state is restored from R14, which stays unchanged throughout this method.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D168: .word 0xFFFFFFB0
            // 0x0202D16C: .word 0x0202D0D9
        }
    }
}
