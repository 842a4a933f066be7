/*
 * Sets up the object whose address arrives in R0 and hands the same address back in R0. The
 * pointer is kept in R5 and the incoming R2 in R4, both saved on entry. FUN_020D9F70 runs on the
 * object first; the object's first word is then overwritten with a fixed constant. FUN_020D9F94 is
 * called next with a second constant in R1, the saved R2 in R3 and a zero stack argument. Two
 * pending-resume points, one after each call, let a resumed run re-enter at the matching label,
 * relying on R4, R5 and the frame already being in place.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9F44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9F44u);
            uint returnAddr = ctx.R14 & ~1u;
            // Each TakePendingResume test names the return address of one of the two calls, and a
            // match jumps to the code just after that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D9F4Eu))
                    goto l0__label;
                if (Recomp.TakePendingResume(0x020D9F62u))
                    goto l1__label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9F40u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D9F44u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D9F44u);
            }
            {
                uint ret = ctx.R13;
                Memory.Write32(ret - 16u, ctx.R3);
                Memory.Write32(ret - 12u, ctx.R4);
                Memory.Write32(ret - 8u, ctx.R5);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 16u, 4, true);
                ctx.R13 = ret - 16u;
            }
            // R5 and R4 carry the object pointer and the incoming R2 past both calls; R0, R2 and
            // R3 are rebuilt from them afterwards.
            ctx.R5 = ctx.R0;
            {
                uint lhs = ctx.R2, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9F70u, true);
            ctx.R14 = 0x020D9F4Fu;
            Recomp.PushActiveCall(0x020D9F4Eu);
            // FUN_020D9F70 receives R0, R1 and R2 exactly as this routine got them.
            Funcs.FUN_020D9F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9F4Eu))
                return;
        l0__label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9F40u, 9, true) + CPUTiming.FetchCycles(0x020D9F60u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9F68u);
            ctx.R0 = 0x02113784u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9F6Cu);
            ctx.R1 = 0x020D9FBDu;
            // This store comes after FUN_020D9F70's write to offset 0 of the object, so this
            // routine's constant is the one that remains there.
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = 0u;
            // The zero lands in the slot where R3 was saved. FUN_020D9F94 reads it as its stack
            // argument at its own SP+24, and the exit pop later loads R3 from this same slot
            // instead of its entry value.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R5;
            {
                uint lhs = ctx.R4, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R3 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9F94u, true);
            ctx.R14 = 0x020D9F63u;
            Recomp.PushActiveCall(0x020D9F62u);
            // Arguments: R0 and R2 are both the object pointer, R1 is the constant just loaded,
            // and R3 is the incoming R2 kept in R4.
            Funcs.FUN_020D9F94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9F62u))
                return;
        l1__label:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9F60u, 2, true);
            {
                // Copying R5 into R0 returns the object pointer to the caller, whatever
                // FUN_020D9F94 left in R0.
                uint lhs = ctx.R5, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R0 = res;
            }
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                loadedLr = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                if ((loadedLr & ~1u) != returnAddr)
                {
                    // A stray return address inside this routine (0x020D9F46 to 0x020D9F6E) throws
                    // instead of being followed.
                    if ((loadedLr & ~1u) >= 0x020D9F46u && (loadedLr & ~1u) <= 0x020D9F70u - 2u)
                        throw Recomp.JumpError("FUN_020D9F44", 0x020D9F64u, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
