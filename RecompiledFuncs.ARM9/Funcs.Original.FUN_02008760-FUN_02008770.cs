/*
 * Two short Thumb routines that test the mask in R0 against halfwords in the block at 0x02115C80.
 * FUN_02008760 spins until the halfword at offset 0x3A has none of the mask bits set. FUN_02008770
 * returns in R0 the mask ANDed with the halfword at offset 0x38. Both return through the same
 * comparison with the caller's address captured at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry 0x02008760, size 0x10 (5 insns), 0 callees
        public static void FUN_02008760(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008760);
            uint _rgas = ctx.R14 & ~(uint)1;
            // On a pending resume at 0x02008762, the literal load is skipped and the loop starts
            // with whatever R1 already holds.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02008762))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008760, 1, true);
                Recomp.NoteBlock(ctx, 0x02008760);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02008760);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200876C);
    // 0x02008760: ldr r1, [pc, #0x8] ; data_zero @ 0x0200876C -> 0x02115C80
                ctx.R1 = 0x02115C80;
            }
            // Each pass charges three fetches and may call Recomp.HandleEvents, so
            // Scheduler.Cycles keeps advancing while masked bits stay set. A mask of 0 makes tst
            // set Z and exits on the first pass.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008760, 3, true);
                Recomp.NoteBlock(ctx, 0x02008762);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02008762);
    // 0x02008762: ldrh r2, [r1, #0x3a]
                ctx.R2 = Loads.Halfword(ctx.R1 + 0x3Au);
    // 0x02008764: tst r2, r0
                {
                    uint _r = ctx.R2 & ctx.R0;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0;
                }
    // 0x02008766: bne 0x02008762 ; target=LAB_02008762
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02008762, true);
                    continue;
                }
    // 0x02008768: bx lr
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008760, 1, true);
                uint _lr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                // A return address equal to the loop head restarts the loop. Any other address in
                // 0x02008762..0x0200876F throws Recomp.JumpError, and one outside that range goes
                // to Recomp.IndirectJump and then Recomp.TailJump.
                if ((_lr & ~(uint)1) != _rgas)
                {
                    if ((_lr & ~(uint)1) == 0x02008762u) continue;
                    if ((_lr & ~(uint)1) - 0x02008762u < 0x0Eu)
                        throw Recomp.JumpError("FUN_02008760", 0x02008768u, _lr);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _lr);
                    Recomp.TailJump(ctx, _ret, _rgas);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 255);
        }

        // Entry 0x02008770, size 0xC (4 insns), 0 callees
        public static void FUN_02008770(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008770);
            uint _rgas = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008760, 4, true);
            Recomp.NoteBlock(ctx, 0x02008770);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02008770);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008778);
    // 0x02008770: ldr r1, [pc, #0x4] ; data_zero @ 0x02008778 -> 0x02115C80
            ctx.R1 = 0x02115C80;
    // 0x02008772: ldrh r1, [r1, #0x38]
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x38u);
    // 0x02008774: and r0, r1
            {
                // Z reports that no mask bit is set. For example, R0 = 0x0003 with halfword 0x0001
                // gives R0 = 1 and Z clear.
                uint _r = ctx.R0 & ctx.R1;
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
    // 0x02008776: bx lr
            uint _lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
            if ((_lr & ~(uint)1) != _rgas)
            {
                // Covers 0x02008772..0x0200877B; an address there other than _rgas throws
                // Recomp.JumpError.
                if ((_lr & ~(uint)1) - 0x02008772u < 0x0Au)
                    throw Recomp.JumpError("FUN_02008770", 0x02008776u, _lr);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _ret, _rgas);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
