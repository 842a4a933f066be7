/*
 * Makes an indirect call through the object at R0. It loads the pointer held in the object's first
 * word, takes the word 8 bytes past that pointer as a code address, and invokes the routine
 * Recomp.LookupFunc returns for it. R0, R2 and R3 pass through unchanged, R1 holds the target, and
 * whatever the callee leaves in R0 is returned. Only R3 and LR are saved, and a pending resume at
 * 0x020D9FC4 skips to the epilogue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9FBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9FBCu);
            uint returnAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9FC4u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9FA0u, 2, true) + CPUTiming.FetchCycles(0x020D9FC0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020D9FBCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D9FBCu);
                }
                uint ret = ctx.R13;
                Memory.Write32(ret - 8u, ctx.R3);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 8u, 2, true);
                ctx.R13 = ret - 8u;
                // Example: if the object's first word is 0x02113000, the target is the word at
                // 0x02113008, and its bit 0 tells JumpCycles whether it is Thumb code.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                uint target = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x020D9FC5u;
                // No PushActiveCall/PopActiveCall pair surrounds this call; only the unwind check
                // at 0x020D9FC4 follows it.
                Recomp.LookupFunc(target).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9FC4u))
                    return;
            }
        l0__label:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9FC0u, 1, true);
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                loadedLr = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                if ((loadedLr & ~1u) != returnAddr)
                {
                    // A popped LR equal to 0x020D9FC4 goes back to l0__label, which pops the next
                    // two words and checks again.
                    if ((loadedLr & ~1u) == 0x020D9FC4u)
                        goto l0__label;
                    if ((loadedLr & ~1u) >= 0x020D9FBEu && (loadedLr & ~1u) <= 0x020D9FC6u - 2u)
                        throw Recomp.JumpError("FUN_020D9FBC", 0x020D9FC4u, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
