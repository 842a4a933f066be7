/*
 * Runs an ARM-state routine at 0x02004630 that saves R0 and LR, calls the Thumb routine
 * FUN_02004640, then restores both and returns through the restored LR. Because R0 comes back from
 * the stack, the caller gets its own R0 rather than the callee's. Registers other than R0, R13 and
 * R14 keep whatever FUN_02004640 left in them.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02004630(RecompContext ctx)
        {
            NoteEntry(0x02004630u);
            uint entryThumb = ctx.R14 & ~1u;
            uint __resumeLr;
            // when resuming from inside this function, don't rerun its prologue
            // (the frame was already pushed, and the BL already happened).
            if (HasPendingResume && TakePendingResume(0x02004638u))
            {
                goto L_02004638;
            }
            Cycles += FetchCycles(0x02004620u, 2, thumb: false);
            NoteBlock(ctx, 0x02004630u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02004630u);
            {
                // Pushes R0 and LR as two words at SP-8, with R0 at the lower address.
                uint sp = ctx.R13;
                uint ea = sp - 8;
                Write32(ea, ctx.R0);
                Write32(ea + 4, ctx.R14);
                Cycles -= SequentialSaving(ea, 2, true);
                ctx.R13 = sp - 8;
            }
            // JumpCycles is told the target is Thumb. LR is set with bit 0 clear, so FUN_02004640
            // returns here in ARM state.
            Cycles += JumpCycles(0x02004640u, true);
            ctx.R14 = 0x02004638u;
            PushActiveCall(0x02004638u);
            Funcs.FUN_02004640(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02004638u)) return;
        L_02004638:;
            // Restores R0 from the stack, which discards FUN_02004640's R0.
            Cycles += 1 + FetchCycles(0x02004620u, 2, thumb: false);
            uint __pop = ctx.R13;
            uint __popA = __pop;
            ctx.R0 = Read32(__popA + 0);
            ctx.R14 = Read32(__popA + 4);
            Cycles -= SequentialSaving(__popA, 2, false);
            ctx.R13 = __pop + 8;
            __resumeLr = ctx.R14;
            Cycles += JumpCycles(__resumeLr, (__resumeLr & 1) == 1);
            // No in-function target is accepted. A popped LR within 0x02004632..0x0200463F throws
            // JumpError, and any other non-entry address goes to IndirectJump and then TailJump.
            if ((__resumeLr & ~1u) != entryThumb)
            {
                if ((__resumeLr & ~1u) is >= 0x02004632u and <= 0x0200463Fu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004630", 0x0200463Cu, __resumeLr);
                uint __retLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __resumeLr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retLr, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
