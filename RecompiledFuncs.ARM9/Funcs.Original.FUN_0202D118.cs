/*
 * Reads a pointer from offset 0x68 of the structure in R0, then the word at offset 0x78 of that
 * pointed-to structure into R1, advances R0 by 0x50, sets R2 to 3, and branches through R3 to
 * 0x02027069. R3, set from the literal word after the code, holds that target. The odd target sets
 * the Thumb state bit for the callee. Cycles are charged and pending scheduler events are serviced
 * before any register changes.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x0202D118, size 0x14
        public static void FUN_0202D118(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D118);
            // The caller's return address with the Thumb bit cleared; a branch to exactly this
            // address is treated as an ordinary return rather than a jump elsewhere.
            uint tailTarget_0x0202D118 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D100, 4, true) + CPUTiming.FetchCycles(0x0202D120, 3, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D118);
            // Events are serviced only at block starts, once the running cycle count reaches the
            // next scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D118); }
            // 0x0202D118: mov r1                          , r0
            ctx.R1 = ctx.R0;
            // 0x0202D11A: ldr r1                          , [r1, #0x68]
            ctx.R1 = Loads.Word(ctx.R1 + 0x68);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D128);
            // 0x0202D11C: ldr r3                          , =0x02027069
            ctx.R3 = 33714281u;
            // 0x0202D11E: ldr r1                          , [r1, #0x78]
            ctx.R1 = Loads.Word(ctx.R1 + 0x78);
            // 0x0202D120: add r0, r0, #0x50
            // flags omitted (dead): NZ
            {
                uint _a = ctx.R0;
                uint _r = _a + 0x50;
                // C records unsigned wrap; V is set when the inputs share a sign that the result
                // lacks.
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (0x50u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D122: mov r2                          , #0x3
            {
                uint _r = 3;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.R2 = _r;
            }
            // 0x0202D124: bx r3
            {
                uint _tc0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                if ((_tc0 & ~1u) != tailTarget_0x0202D118)
                {
                    // Unsigned subtraction doubles as a range test: targets 0x0202D11A to
                    // 0x0202D12B fall inside this body, which has no resume label, so they throw;
                    // lower addresses wrap to large values and pass.
                    if ((_tc0 & ~1u) - 0x0202D11Au < 0x12u)
                        throw Recomp.JumpError("FUN_0202D118", 0x0202D124, _tc0);
                    // R14 is captured before the indirect jump, because the jumped-to code may
                    // change it, and TailJump then gets both this value and the entry return
                    // address.
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D118);
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5, so an odd R14 resumes the caller
            // in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D128: .word 0x02027069
        }
    }
}
