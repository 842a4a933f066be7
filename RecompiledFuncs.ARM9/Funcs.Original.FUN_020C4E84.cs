/*
 * Clears a 237-word table at address 35303644 by storing zero into each slot in turn, then returns
 * through the link register. R3 counts slots from 0, R1 holds the byte offset and R2 holds the
 * zero being stored. A pending resume at the loop head skips the setup and enters the loop with
 * the registers already in ctx.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C4E84(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34360964u);
            // The return address is captured at entry with bit 0 cleared. The exit compares the
            // final link register against it to tell a plain return from a redirected one.
            uint _rtgt = ctx.R14 & 0xFFFFFFFEu;
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34360970u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360960u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34360964u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34360964u);
                }

                ctx.R3 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34360984u);
                ctx.R0 = 35303644u;
                ctx.R2 = ctx.R3;
            }

            while (true)
            {
                // On each pass the slot index in R3 becomes a byte offset (index 3 gives 12). R3
                // is bumped before the compare, so the last store is at index 236, offset 944.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360960u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34360970u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34360970u);
                }

                ctx.R1 = ctx.R3 << 2;
                ctx.R3 = ctx.R3 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                {
                    uint _a = ctx.R3;
                    uint _b = 237u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
                }

                // N differs from V exactly when R3 is signed-less-than 237, so the loop repeats
                // until R3 reaches 237.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360970u, true);
                    continue;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360960u, 1, true);
                uint _tgt = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tgt, (_tgt & 1u) != 0u);
                // When the target differs from the saved return address, a target at the loop head
                // re-enters the loop. Another address inside this function's range raises
                // JumpError, and anything outside is followed as an indirect jump.
                if ((_tgt & 0xFFFFFFFEu) != _rtgt)
                {
                    if ((_tgt & 0xFFFFFFFEu) == 34360970u)
                    {
                        continue;
                    }

                    if ((_tgt & 0xFFFFFFFEu) - 34360966u < 22u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4E84", 34360980u, _tgt);
                    }
                    else
                    {
                        uint _icd = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tgt);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _icd, _rtgt);
                    }
                }

                break;
            }

            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, as an ARM
            // interworking return does.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
