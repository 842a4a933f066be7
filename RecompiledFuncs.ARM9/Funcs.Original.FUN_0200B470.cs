/*
 * Runs a Thumb routine at 0x0200B470 that keeps its incoming R0 in R4 across calls and adds its
 * cycle costs to Scheduler.Cycles. FUN_0200ACBC runs first, and a nonzero R0 from it is returned
 * as is. Otherwise FUN_0200AB88 is called with R0 = 1 and R1 = the incoming R0, then FUN_0200ABE0
 * with R0 = 1 and R1 = 0. A nonzero result from FUN_0200ABE0 is returned; otherwise the result is
 * 2.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B470(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B470u);
            uint __tail = ctx.R14 & ~1u;
            // A pending resume goes to the label after the matching call, skipping the entry
            // charge, the event check and the push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200B478u)) goto L_0200B478;
                if (Recomp.TakePendingResume(0x0200B484u)) goto L_0200B484;
                if (Recomp.TakePendingResume(0x0200B48Cu)) goto L_0200B48C;
                if (Recomp.TakePendingResume(0x0200B492u)) goto L_0200B492;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B460u, 4, true);
            Recomp.NoteBlock(ctx, 0x0200B470u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200B470u);

            // push {r4,lr} puts R4 at R13+0 and the return address at R13+4, the offsets the final
            // pop reads back.
            uint sp = ctx.R13;
            ctx.R13 = sp - 8u;
            Memory.Write32(ctx.R13 + 0, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            ctx.R13 = sp - 8u;
            // R4 can hold the incoming R0 because its old value was pushed. The code reads it back
            // after FUN_0200ACBC to form R1.
            ctx.R4 = ctx.R0;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACBCu, true);
            ctx.R14 = 0x0200B479u;
            Recomp.PushActiveCall(0x0200B478u);
            Funcs.FUN_0200ACBC(ctx);
            Recomp.PopActiveCall();
            // When unwinding and this label is not taken as the resume point, the method leaves
            // without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B478u)) return;

        L_0200B478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B460u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            // Comparing with zero leaves C set, since no borrow occurs. A nonzero R0 skips to the
            // pop unchanged.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B492u, true); goto L_0200B492; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B460u, 2, true) + CPUTiming.FetchCycles(0x0200B480u, 2, true);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R4;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
            ctx.R14 = 0x0200B485u;
            Recomp.PushActiveCall(0x0200B484u);
            Funcs.FUN_0200AB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B484u)) return;

        L_0200B484:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B480u, 4, true);
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
            ctx.R14 = 0x0200B48Du;
            Recomp.PushActiveCall(0x0200B48Cu);
            Funcs.FUN_0200ABE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B48Cu)) return;

        L_0200B48C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B480u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            // For example, FUN_0200ABE0 returning 5 yields 5, and returning 0 falls through so R0
            // becomes 2.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B492u, true); goto L_0200B492; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B480u, 1, true);
            ctx.R0 = 2u;
            ctx.N = false;
            ctx.Z = false;

        L_0200B492:
            // 0x0200B492 pop {r4,pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B480u, 1, true);
            ctx.R4 = Memory.Read32(ctx.R13 + 0);
            uint __ret = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            // A target equal to the entry link register is a normal return. The pop's own address
            // repeats the pop.
            if ((__ret & ~1u) != __tail)
            {
                if ((__ret & ~1u) == 0x0200B492u)
                    goto L_0200B492;
                // This one unsigned compare covers 0x0200B472 up to 0x0200B494. A target below the
                // start wraps to a large value and goes to the indirect jump instead of throwing.
                if ((__ret & ~1u) - 0x0200B472u < 0x22u)
                    throw Recomp.JumpError("FUN_0200B470", 0x0200B492u, __ret);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __ret);
                Recomp.TailJump(ctx, __lr, __tail);
            }
            // The Thumb bit, bit 5, follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__ret & 1u) << 5), 255);
        }
    }
}
