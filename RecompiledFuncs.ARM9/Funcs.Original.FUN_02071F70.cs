/*
 * Returns 1 in R0 when bits 0 and 1 of the word at offset 0x1C of the object in R0 are both set,
 * and 0 otherwise. For example, a word whose low two bits are binary 11 gives 1, while 0x1 or 0x6
 * gives 0. No registers are saved and both exits return through R14 directly, so R14 itself is
 * tested as the return target.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071F70(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02071F70u);
            uint __fnReturn = ctx.R14 & ~1u;
            // The return-0 block is the only resume point, and a pending resume enters it
            // directly.
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F86u))
                goto L_02071F86;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02071F70u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02071F70u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x1Cu);
            // A left shift by 31 followed by a logical right shift by 31 isolates bit 0; the later
            // pair, 30 then 31, isolates bit 1, and each result is compared with 1.
            ctx.R1 = ctx.R0 << (int)0x1Fu;
            ctx.R1 = ctx.R1 >> (int)0x1Fu;
            uint bit0 = ctx.R1;
            uint bit0_b = 0x1u;
            uint bit0_r = unchecked(bit0 - bit0_b);
            ctx.Z = bit0_r == 0u;
            ctx.C = bit0 >= bit0_b;
            ctx.V = (int)((bit0 ^ bit0_b) & (bit0 ^ bit0_r)) < 0;
            // A clear bit 0 returns 0 without looking at bit 1.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F86u, true);
                goto L_02071F86;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F80u, 1, true);
            ctx.R0 = ctx.R0 << (int)0x1Eu;
            ctx.R0 = ctx.R0 >> (int)0x1Fu;
            uint bit1 = ctx.R0;
            uint bit1_b = 0x1u;
            uint bit1_r = unchecked(bit1 - bit1_b);
            ctx.Z = bit1_r == 0u;
            ctx.C = bit1 >= bit1_b;
            ctx.V = (int)((bit1 ^ bit1_b) & (bit1 ^ bit1_r)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F86u, true);
                goto L_02071F86;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F80u, 2, true);
            ctx.R0 = 0x1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // Because no frame was pushed, the return target is the current R14 rather than a
            // popped word.
            uint retAddr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            if ((retAddr & ~1u) != __fnReturn)
            {
                if ((retAddr & ~1u) == 0x02071F86u)
                    goto L_02071F86;
                // Targets from 0x02071F72 to 0x02071F89 that are not the resume label throw, and
                // outside targets become an indirect jump followed by a tail jump.
                if ((retAddr & ~1u) - 0x02071F72u < 0x18u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071F70", 0x02071F84u, retAddr);
                uint savedLink = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, retAddr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, __fnReturn);
            }
            // The Thumb bit is taken from bit 0 of R14, the value just returned through.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L_02071F86:;
            // The loop repeats the return-0 block when R14 names that block's own address; every
            // other outcome leaves through break or throw.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F80u, 2, true);
                ctx.R0 = 0x0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                uint retAddr_2 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(retAddr_2, (retAddr_2 & 1u) != 0u);
                if ((retAddr_2 & ~1u) != __fnReturn)
                {
                    if ((retAddr_2 & ~1u) == 0x02071F86u)
                        continue;
                    if ((retAddr_2 & ~1u) - 0x02071F72u < 0x18u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071F70", 0x02071F88u, retAddr_2);
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, retAddr_2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, __fnReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
