/*
 * Moves R0 back by 0x50, adding 0xFFFFFFB0 with wraparound, and then jumps to 0x0202D0CD through a
 * push of that address and a pop into PC. The caller's R2 survives by way of the stack and R12,
 * and R1, R3 and R14 are passed through unchanged, so the target returns to this method's caller.
 * Scratch use of the stack balances out, leaving SP as it was on entry.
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
        // Function at 0x0202D170, size 0x1C
        public static void FUN_0202D170(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D170);
            uint tailTarget_0x0202D170 = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202D160, 8, true) + CPUTiming.FetchCycles(0x0202D180, 1, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D170);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D170); }
            // 0x0202D170: push { r2 }
            {
                uint _sp = ctx.R13;
                // R2 is saved because it is about to hold the literal 0xFFFFFFB0.
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D184);
            // 0x0202D172: ldr r2                          , =0xFFFFFFB0
            ctx.R2 = 4294967216u;
            // 0x0202D174: add r0, r0, r2
            {
                // C ends up 1 whenever R0 is 0x50 or more. For example, 0x02000060 plus 0xFFFFFFB0
                // wraps to 0x02000010, which is below the literal.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D176: pop { r2 }
            {
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
            }
            // 0x0202D178: mov r12                         , r2
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D188);
            // 0x0202D17A: ldr r2                          , =0x0202D0CD
            ctx.R2 = 33738957u;
            // 0x0202D17C: push { r2 }
            {
                // Pushing the constant and then popping it into PC is how the jump is made. After
                // the pop the stack is at its entry depth.
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 0x4, ctx.R2);
                ctx.R13 = _sp - 0x4;
            }
            // 0x0202D17E: mov r2                          , r12
            ctx.R2 = ctx.R12;
            // 0x0202D180: pop { pc }
            {
                uint _sp = ctx.R13;
                uint _tc0 = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // Only an exact match with the entry return address counts as a plain return. An
                // address from 0x0202D172 to 0x0202D18B falls inside this body and throws.
                if ((_tc0 & ~1u) != tailTarget_0x0202D170)
                {
                    if ((_tc0 & ~1u) - 0x0202D172u < 0x1Au)
                        throw Recomp.JumpError("FUN_0202D170", 0x0202D180, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D170);
                }
            }
            // R14 is untouched here, so its bit 0 decides the Thumb state written back into CPSR
            // bit 5.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D184: .word 0xFFFFFFB0
            // 0x0202D188: .word 0x0202D0CD
        }
    }
}
