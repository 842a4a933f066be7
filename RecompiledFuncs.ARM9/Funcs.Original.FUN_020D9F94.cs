/*
 * Calls FUN_02003260 with R0 set to the address 4 bytes into the object at R0, then may call
 * FUN_020034DC with the same address. The object pointer is kept in R5. The word at offset 200 and
 * the incoming R3 are written over the stack slots of saved R1 and R2. R3 becomes the sum of the
 * words at offsets 196 and 200, while R1 and R2 pass through unchanged. After the first call, a
 * word from the caller's stack just above this frame decides the second call, and zero skips it.
 * Two pending-resume labels let a resumed run re-enter after either call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9F94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9F94u);
            uint returnAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D9FAEu))
                    goto l0__label;
                if (Recomp.TakePendingResume(0x020D9FBAu))
                    goto l1__label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9F80u, 6, true) + CPUTiming.FetchCycles(0x020D9FA0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020D9F94u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D9F94u);
            }
            {
                uint ret = ctx.R13;
                // Six words are pushed (R1 to R5 and LR), so the frame is 24 bytes and the
                // caller's stack argument sits at SP+24.
                Memory.Write32(ret - 24u, ctx.R1);
                Memory.Write32(ret - 20u, ctx.R2);
                Memory.Write32(ret - 16u, ctx.R3);
                Memory.Write32(ret - 12u, ctx.R4);
                Memory.Write32(ret - 8u, ctx.R5);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 24u, 6, true);
                ctx.R13 = ret - 24u;
            }
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5 + 4;
            // These stores overwrite the saved R1 and R2 slots. FUN_02003260 sees the offset-200
            // word and the incoming R3 at SP and SP+4, and the exit pop returns these values in R1
            // and R2 instead of the entry ones.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 196u;
            ctx.R3 = Loads.Word(ctx.R3);
            {
                // Example: with 0x100 at offset 196 and 0x20 at offset 200, R3 becomes 0x120; a
                // sum past 0xFFFFFFFF wraps and sets C.
                uint lhs = ctx.R3, rhs = ctx.R4, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R3 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003260u, true);
            ctx.R14 = 0x020D9FAFu;
            Recomp.PushActiveCall(0x020D9FAEu);
            Funcs.FUN_02003260(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9FAEu))
                return;
        l0__label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9FA0u, 3, true);
            // Read through the current SP, this needs SP to be back at its pre-call value so that
            // SP+24 still reaches the caller's argument.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            {
                // Subtracting zero is a pure test: Z is set only when the stack argument is 0, and
                // C always ends true.
                uint lhs = ctx.R0, rhs = 0, res = lhs - rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            // When the argument is zero the routine exits with R0 still 0; otherwise R0 on return
            // is whatever FUN_020034DC leaves.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9FBAu, true);
                goto l1__label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9FA0u, 3, true);
            {
                // R0 is rebuilt from R5 as the object address plus 4 rather than reused from the
                // first call.
                uint lhs = ctx.R5, rhs = 4u, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020034DCu, true);
            ctx.R14 = 0x020D9FBBu;
            Recomp.PushActiveCall(0x020D9FBAu);
            Funcs.FUN_020034DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9FBAu))
                return;
        l1__label:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9FA0u, 1, true);
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32(addr + 4);
                ctx.R3 = Memory.Read32(addr + 8);
                ctx.R4 = Memory.Read32(addr + 12);
                ctx.R5 = Memory.Read32(addr + 16);
                loadedLr = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                if ((loadedLr & ~1u) != returnAddr)
                {
                    // A popped LR equal to 0x020D9FBA, the point after FUN_020034DC, sends control
                    // back to the exit block, which then pops another six words from the now
                    // higher SP.
                    if ((loadedLr & ~1u) == 0x020D9FBAu)
                        goto l1__label;
                    // Other return addresses inside this routine (0x020D9F96 to 0x020D9FBA) throw;
                    // everything else is an indirect jump.
                    if ((loadedLr & ~1u) >= 0x020D9F96u && (loadedLr & ~1u) <= 0x020D9FBCu - 2u)
                        throw Recomp.JumpError("FUN_020D9F94", 0x020D9FBAu, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
