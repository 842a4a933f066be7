/*
 * Runs a Thumb routine that keeps R0 in R4 and passes it to FUN_020A5E4C. It then calls
 * FUN_020A4490 with that same R0 and FUN_020A5E4C's result in R1, and returns 1 whatever the calls
 * gave back. R4 and the return address are held in an 8-byte frame across both calls. After an
 * unwind, the pending-resume check at entry continues at the label following whichever call was
 * interrupted.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A6328(RecompContext ctx)
        {
            // The argument is the entry address 0x020A6328 in decimal.
            Recomp.NoteEntry(34235176u);
            uint func_020A6328_return = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A6330u))
                    goto L_020A6330;
                if (Recomp.TakePendingResume(0x020A6338u))
                    goto L_020A6338;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6320u, 4, true);
            Recomp.NoteBlock(ctx, 0x020A6328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A6328u);
            // The frame holds R4 at the new SP and R14 at SP+4. R4 is read back from it before
            // returning, so the caller's R4 is restored.
            uint r13_1 = ctx.R13;
            uint r13_0 = r13_1 - 8u;
            Write32(r13_0, ctx.R4);
            Write32(r13_0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0, 2, true);
            ctx.R13 = r13_1 - 8u;
            // Adding zero copies R0 into R4 and sets N and Z from it, while C and V always come
            // out clear.
            uint n_9 = ctx.R0;
            uint v_8 = 0u;
            uint r0_0 = n_9 + v_8;
            ctx.N = (int)r0_0 < 0;
            ctx.Z = r0_0 == 0u;
            ctx.C = r0_0 < n_9;
            ctx.V = (int)((n_9 ^ r0_0) & (v_8 ^ r0_0)) < 0;
            ctx.R4 = r0_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5E4Cu, true);
            ctx.R14 = 0x020A6331u;
            Recomp.PushActiveCall(0x020A6330u);
            Funcs.FUN_020A5E4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6330u))
                return;
        L_020A6330:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6320u, 4, true);
            // FUN_020A5E4C's result becomes the second argument, and the original R0 kept in R4 is
            // the first.
            ctx.R1 = ctx.R0;
            uint n_10 = ctx.R4;
            uint v_9 = 0u;
            uint r0_1 = n_10 + v_9;
            ctx.N = (int)r0_1 < 0;
            ctx.Z = r0_1 == 0u;
            ctx.C = r0_1 < n_10;
            ctx.V = (int)((n_10 ^ r0_1) & (v_9 ^ r0_1)) < 0;
            ctx.R0 = r0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, true);
            ctx.R14 = 0x020A6339u;
            Recomp.PushActiveCall(0x020A6338u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6338u))
                return;
        L_020A6338:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6320u, 2, true);
            // Both call results are dropped here, and R0 is set to 1.
            uint r0_2 = 1u;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0u;
            ctx.R0 = r0_2;
            var r13_2 = ctx.R13;
            uint address_0 = r13_2;
            ctx.R4 = Read32(address_0);
            uint r14_0 = Read32(address_0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_0, 2, false);
            ctx.R13 = r13_2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_0, (r14_0 & 1u) != 0);
            if ((r14_0 & ~1u) != func_020A6328_return)
            {
                // Only masked addresses from 0x020A632A to 0x020A633B (0x020A632A + 18) count as
                // inside the body and raise JumpError.
                if ((r14_0 & ~1u) - 0x020A632Au < 18u)
                    throw Recomp.JumpError("FUN_020A6328", 0x020A633Au, r14_0);
                uint tmp_0 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_0);
                Recomp.TailJump(ctx, tmp_0, func_020A6328_return);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_0 & 1u) << 5), 0xFF);
        }
    }
}
