/*
 * Initialises fields of the object at R0 and returns the same address in R0. It writes a fixed
 * constant to offset 0 and stores the incoming R1 at offset 200. It then calls FUN_02026998 with
 * that R1 as its R0 and stores the R0 the call returns at offset 196. The object pointer lives in
 * R4, which is saved with LR on entry and restored at exit, so it survives the call. A pending
 * resume at 0x020D9F84 skips straight to the store of the call's result.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9F70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9F70u);
            uint returnAddr = ctx.R14 & ~1u;
            // On resume the prologue is skipped, so R4 must already hold the object pointer and
            // the two-word frame must already be on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9F84u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9F60u, 8, true) + CPUTiming.FetchCycles(0x020D9F80u, 2, true);
                Recomp.NoteBlock(ctx, 0x020D9F70u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D9F70u);
                }
                uint ret = ctx.R13;
                Memory.Write32(ret - 8u, ctx.R4);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 8u, 2, true);
                ctx.R13 = ret - 8u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9F90u);
                ctx.R0 = 0x0211363Cu;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                // Example: for an object at 0x02200000, R1 goes to 0x022000C8 (offset 200), and
                // the call's result later goes to 0x022000C4 (offset 196).
                ctx.R0 = ctx.R0 + 200u;
                Memory.Write32(ctx.R0, ctx.R1);
                {
                    // Adding zero just moves R1 into R0 as the call's argument; N and Z follow R1,
                    // and C and V come out false.
                    uint lhs = ctx.R1, rhs = 0, res = lhs + rhs;
                    ctx.N = (res & 0x80000000) != 0u;
                    ctx.Z = res == 0u;
                    ctx.C = res < lhs;
                    ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                ctx.R14 = 0x020D9F85u;
                Recomp.PushActiveCall(0x020D9F84u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9F84u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9F80u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 196u;
            // R0 here is FUN_02026998's result, and R1 was rebuilt from R4 because the call's
            // effect on R1 is not relied on.
            Memory.Write32(ctx.R1, ctx.R0);
            {
                // Moving R4 into R0 returns the object pointer rather than the call's result.
                uint lhs = ctx.R4, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R0 = res;
            }
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                loadedLr = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                // On a mismatch, a popped LR within 0x020D9F72 to 0x020D9F92 throws; any other
                // address is jumped to indirectly.
                if ((loadedLr & ~1u) != returnAddr)
                {
                    if ((loadedLr & ~1u) >= 0x020D9F72u && (loadedLr & ~1u) <= 0x020D9F94u - 2u)
                        throw Recomp.JumpError("FUN_020D9F70", 0x020D9F8Cu, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
