/*
 * Saves R3–R7 and the return address, then runs a fixed sequence of calls around the address
 * base+0x1ac, where base is read through the word at 0x27ec668. FUN_037FBE0C is called first with
 * 0x1000000, and its result is kept in R5 for FUN_037FBDD4 at the end, so those two bracket the
 * rest. In between, FUN_027ECC30 runs with 0 only when the halfword at R4+8 is zero. FUN_037F88E0
 * then receives the caller's R0 and R1 together with R4. Finally the frame is popped and R0 is
 * left as FUN_037FBDD4 set it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC610(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec610); // FUN_027ec610
            uint return_addr = ctx.R14 & 0xfffffffe;
            // Each resume label sits right after one call, so an unwound call re-enters at its own
            // return point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x27ec630u)) goto resume_0x27ec630;
                if (Recomp.TakePendingResume(0x27ec648u)) goto resume_0x27ec648;
                if (Recomp.TakePendingResume(0x27ec658u)) goto resume_0x27ec658;
                if (Recomp.TakePendingResume(0x27ec660u)) goto resume_0x27ec660;
            }

            Scheduler.Cycles += 50;
            Recomp.NoteBlock(ctx, 0x27ec610);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec610u);
            }

            // Six words go below R13, with R3 lowest and the return address highest, the same
            // layout the epilogue reads back. R13 drops by 0x18.
            uint v32 = ctx.R13;
            uint v33 = v32 - 0x18u;
            Memory.Write32(v33, ctx.R3);
            Memory.Write32(v33 + 0x4u, ctx.R4);
            Memory.Write32(v33 + 0x8u, ctx.R5);
            Memory.Write32(v33 + 0xcu, ctx.R6);
            Memory.Write32(v33 + 0x10u, ctx.R7);
            Memory.Write32(v33 + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v33, 6);
            ctx.R13 = v32 - 0x18u;
            // Double indirection: the word at 0x27ec668 holds an address, and the word at that
            // address is the base that R4 offsets by 0x1ac.
            ctx.R2 = Loads.Word(0x27ec668u);
            // The incoming R0 and R1 are moved to R7 and R6 so they can be handed to FUN_037F88E0
            // after the first call has reused R0.
            ctx.R7 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = 0x1000000;
            ctx.R4 = ctx.R2 + 0x1acu;
            ctx.R6 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27ec630;
            Recomp.PushActiveCall(0x27ec630u);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec630u)) return;
        resume_0x27ec630:;
            Scheduler.Cycles += 18;
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x8u);
            // R5 holds FUN_037FBE0C's result until it becomes FUN_037FBDD4's argument.
            ctx.R5 = ctx.R0;
            // Only a zero halfword at R4+8 leads to the FUN_027ECC30 call; a nonzero value skips
            // it.
            int v42 = (int)(ctx.R1 - 0);
            ctx.N = v42 < 0;
            ctx.Z = v42 == 0;
            ctx.C = ctx.R1 >= 0;
            ctx.V = ((int)((ctx.R1 ^ 0) & (ctx.R1 ^ v42))) < 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = 0;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27ec648;
                Recomp.PushActiveCall(0x27ec648u);
                Funcs.FUN_027ECC30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec648u)) return;
            }

        resume_0x27ec648:;
            Scheduler.Cycles += 16;
            // Argument order for FUN_037F88E0 is the caller's R0, then R4, then the caller's R1.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R6;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27ec658;
            Recomp.PushActiveCall(0x27ec658u);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec658u)) return;
        resume_0x27ec658:;
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27ec660;
            Recomp.PushActiveCall(0x27ec660u);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec660u)) return;
        resume_0x27ec660:;
            Scheduler.Cycles += 10;
            // Pops the six words pushed on entry, restoring R3–R7 and taking the saved return
            // address.
            uint v57 = ctx.R13;
            uint v58 = v57;
            ctx.R3 = Memory.Read32(v58);
            ctx.R4 = Memory.Read32(v58 + 0x4u);
            ctx.R5 = Memory.Read32(v58 + 0x8u);
            ctx.R6 = Memory.Read32(v58 + 0xcu);
            ctx.R7 = Memory.Read32(v58 + 0x10u);
            ctx.R14 = Memory.Read32(v58 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v58, 6);
            ctx.R13 = v57 + 0x18u;
            uint v59 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v59, ((v59 & 1u) != 0u));
            // 0x27ec648 resumes at that label and reruns the last two calls before popping again.
            // Addresses 0x27ec612 through 0x27ec667 throw, and anything else goes through
            // IndirectJump.
            if ((v59 & 0xfffffffe) != return_addr)
            {
                if ((v59 & 0xfffffffeu) == 0x27ec648u)
                    goto resume_0x27ec648;

                if ((v59 & 0xfffffffeu) - 0x27ec612u < 0x56u)
                    throw Recomp.JumpError("FUN_027EC610", 0x27ec664u, v59);

                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, v59);
                Recomp.TailJump(ctx, target, return_addr);
            }

            ctx.WriteCPSR(
                (ctx.CPSR & ~0x00000020u) |
                ((ctx.R14 & 1u) << 5),
                0xff
            );
        }
    }
}
