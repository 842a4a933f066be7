/*
 * Runs a Thumb routine at 0x0200B494 that takes one value in R0, keeps it in R5, and keeps the
 * constant 2 in R4 across three calls. FUN_0200ACE8 gets R0 = 1 and R1 = 2, and a nonzero result
 * from it is returned. Otherwise FUN_0200AB88 gets R0 = 2 and R1 = the incoming value, then
 * FUN_0200ABE0 gets R0 = 2 and R1 = 0. A nonzero result is returned; otherwise the result is R4,
 * which is 2. Cycle costs go to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B494(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B494u);
            uint __tail = ctx.R14 & ~1u;
            // A pending resume goes to the label after the matching call, so the cycle charge,
            // event check and push are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200B4A2u)) goto L_0200B4A2;
                if (Recomp.TakePendingResume(0x0200B4AEu)) goto L_0200B4AE;
                if (Recomp.TakePendingResume(0x0200B4B6u)) goto L_0200B4B6;
                if (Recomp.TakePendingResume(0x0200B4BCu)) goto L_0200B4BC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B480u, 6, true) + CPUTiming.FetchCycles(0x0200B4A0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200B494u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200B494u);

            // R3 is saved along with R4, R5 and the return address, and the pop restores it. The
            // caller's R3 therefore comes back unchanged.
            uint sp = ctx.R13;
            ctx.R13 = sp - 16u;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            ctx.R13 = sp - 16u;
            ctx.R5 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 1u;
            ctx.R1 = 2u;
            // R4 is loaded with 2 once. The code then reads it back as R0 for both later calls and
            // as the fallback result.
            ctx.R4 = 2u;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
            ctx.R14 = 0x0200B4A3u;
            Recomp.PushActiveCall(0x0200B4A2u);
            Funcs.FUN_0200ACE8(ctx);
            Recomp.PopActiveCall();
            // If unwinding and this label is not the resume point, the method returns with its
            // frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B4A2u)) return;

        L_0200B4A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B4A0u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            // Comparing with zero sets C because no borrow occurs. A nonzero R0 from FUN_0200ACE8
            // is returned unchanged.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B4BCu, true); goto L_0200B4BC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B4A0u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
            ctx.R14 = 0x0200B4AFu;
            Recomp.PushActiveCall(0x0200B4AEu);
            Funcs.FUN_0200AB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B4AEu)) return;

        L_0200B4AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B4A0u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0u;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
            ctx.R14 = 0x0200B4B7u;
            Recomp.PushActiveCall(0x0200B4B6u);
            Funcs.FUN_0200ABE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B4B6u)) return;

        L_0200B4B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B4A0u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B4BCu, true); goto L_0200B4BC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B4A0u, 1, true);
            // This is the fallback result R0 = R4 = 2, with flags taken from the move. For
            // example, FUN_0200ACE8 and FUN_0200ABE0 both returning 0 gives 2.
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;

        L_0200B4BC:
            // 0x0200B4BC pop {r4,r5,r3,pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B4A0u, 1, true);
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            uint __ret = Memory.Read32(ctx.R13 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            // A return target other than the entry link register, ignoring bit 0, means either a
            // repeat of this pop, an error, or an indirect jump.
            if ((__ret & ~1u) != __tail)
            {
                if ((__ret & ~1u) == 0x0200B4BCu)
                    goto L_0200B4BC;
                // This unsigned range test covers 0x0200B496 up to 0x0200B4BE. For example,
                // 0x0200B4A0 gives 0xA and throws, while 0x0200B494 wraps to 0xFFFFFFFE and goes
                // to the indirect jump.
                if ((__ret & ~1u) - 0x0200B496u < 0x28u)
                    throw Recomp.JumpError("FUN_0200B494", 0x0200B4BCu, __ret);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __ret);
                Recomp.TailJump(ctx, __lr, __tail);
            }
            // The Thumb bit, bit 5, follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__ret & 1u) << 5), 255);
        }
    }
}
