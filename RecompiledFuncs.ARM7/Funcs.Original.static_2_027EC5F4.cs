/*
 * Finishes with an R8 that is already known. It passes R8 and R4 to FUN_027ED098, returns R8 in
 * R0, and pops R4–R10 and the return address from the eight-word frame at R13. The three deciding
 * routines come here when R8 is below the limit. Its resume point 0x27ec600 is the same one
 * FUN_027EC5E0 uses for its call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EC5F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec5f4); // static_2_027ec5f4
            uint return_addr = ctx.R14 & 0xfffffffe;
            // There is one call site, so 0x27ec600 is the only resume point checked.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x27ec600u))
            {
                goto resume_0x27ec600;
            }

            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x27ec5f4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec5f4u);
            }

            ctx.R0 = ctx.R8;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27ec600;
            Recomp.PushActiveCall(0x27ec600u);
            Funcs.FUN_027ED098(ctx);
            Recomp.PopActiveCall();
            // Leave now if unwinding and this return point cannot be resumed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec600u)) return;
        resume_0x27ec600:;
            Scheduler.Cycles += 14;
            // R0 is set to R8 whatever FUN_027ED098 returned.
            ctx.R0 = ctx.R8;
            // Requires R13 to point at eight saved words; after the pop, R13 is 0x20 higher.
            uint v35 = ctx.R13;
            uint v36 = v35;
            ctx.R4 = Memory.Read32(v36);
            ctx.R5 = Memory.Read32(v36 + 0x4u);
            ctx.R6 = Memory.Read32(v36 + 0x8u);
            ctx.R7 = Memory.Read32(v36 + 0xcu);
            ctx.R8 = Memory.Read32(v36 + 0x10u);
            ctx.R9 = Memory.Read32(v36 + 0x14u);
            ctx.R10 = Memory.Read32(v36 + 0x18u);
            ctx.R14 = Memory.Read32(v36 + 0x1cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v36, 8);
            ctx.R13 = v35 + 0x20u;
            uint v37 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v37, ((v37 & 1u) != 0u));
            // There is no jump back into the epilogue here. Addresses 0x27ec5f6 through 0x27ec60b
            // throw, and others go through IndirectJump.
            if ((v37 & 0xfffffffe) != return_addr)
            {
                if ((v37 & 0xfffffffeu) - 0x27ec5f6u < 0x16)
                    throw Recomp.JumpError("static_2_027EC5F4", 0x27ec608u, v37);

                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, v37);
                Recomp.TailJump(ctx, target, return_addr);
            }

            // The Thumb state bit is taken from bit 0 of the popped address.
            ctx.WriteCPSR(
                (ctx.CPSR & ~0x00000020u) |
                ((ctx.R14 & 1u) << 5),
                0xff
            );
        }
    }
}
