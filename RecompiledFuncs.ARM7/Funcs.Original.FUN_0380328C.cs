/*
 * Writes 0 to the word 32 bytes past the address read from 0x38032AC and stores R2 (0 on normal
 * entry) into 16 consecutive halfwords starting at the address read from 0x38032B0. It then ANDs
 * the halfword at the address held in 0x38032B4 with the constant at 0x38032B8. Control leaves
 * through R14, and a pending resume at 0x3803296 enters the loop directly.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0380328C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58733196u);
                uint thumbEntryAddr = ctx.R14 & ~1u;
                // A resume at 0x3803296 skips setup, so the loop runs with whatever R0, R2 and R3
                // the context already holds.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x3803296))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x380328C);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x380328C);
                    }
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x38032acu);
                    ctx.R3 = 0u;
                    NTRModern.ARM7.Memory.Write32(ctx.R0 + 32, ctx.R3);
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x38032b0u);
                    ctx.R2 = ctx.R3;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 10L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x3803296);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x3803296);
                    }
                    // The offset is the index times 2, taken before the increment: index 0 writes
                    // R0+0 and index 15 writes R0+30.
                    ctx.R1 = ctx.R3 << 1;
                    ctx.R3 = ctx.R3 + 1u;
                    NTRModern.ARM7.Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
                    uint cmpL1 = ctx.R3;
                    uint cmpR1 = 16u;
                    uint sub1 = cmpL1 - cmpR1;
                    ctx.N = (int)sub1 < 0;
                    ctx.C = cmpL1 >= cmpR1;
                    ctx.V = (int)((cmpL1 ^ cmpR1) & (cmpL1 ^ sub1)) < 0;
                    // The signed compare against 16 repeats the loop while R3 < 16, so it exits
                    // after the 16th store.
                    if (ctx.N != ctx.V)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                    }
                    else
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        ctx.R2 = LibRecomp.ARM7.Loads.Word(0x38032b4u);
                        ctx.R0 = LibRecomp.ARM7.Loads.Word(0x38032b8u);
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2);
                        // Keeps only the bits set in the constant at 0x38032B8; the 16-bit store
                        // drops the upper bits of the AND.
                        uint and1 = ctx.R0 & ctx.R1;
                        ctx.N = (int)and1 < 0;
                        ctx.Z = and1 == 0u;
                        ctx.R0 = and1;
                        NTRModern.ARM7.Memory.Write16(ctx.R2, (ushort)ctx.R0);
                        uint targetInstr = ctx.R14;
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(targetInstr, (targetInstr & 1u) != 0u);
                        if ((targetInstr & ~1u) == thumbEntryAddr)
                            break;
                        if ((targetInstr & ~1u) == 0x3803296u)
                            continue;
                        // Targets from 0x380328E to 0x38032AB lie inside the routine without a
                        // label and raise JumpError.
                        if (((targetInstr & ~1u) - 0x380328Eu < 30u))
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380328C", 0x38032AAu, targetInstr);
                        uint savedReturn = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, targetInstr);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, thumbEntryAddr);
                        break;
                    }
                }
                // Copies bit 0 of R14 into CPSR bit 5, so the Thumb flag matches the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
