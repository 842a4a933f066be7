/*
 * Saves R4 and LR, keeps the incoming R0 in R4, and calls FUN_020D09B4 with R0 unchanged. The R0
 * that FUN_020D09B4 returns is stored at [R4+12]. FUN_020D0730 is then called with R0 = the same
 * R4 and R1 = 0x020f0e8c, and its R0 is left as this method's result. A matching pending resume id
 * at entry continues just after either call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B6DC8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020b6dc8u);
            // The epilogue compares the popped LR against this masked incoming return address.
            uint caller_thumb_ret = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Both resume ids are even call-site addresses, and both labels sit after the
                // prologue. A resumed entry therefore needs the saved R4 and LR already on the
                // emulated stack and R4 holding the object.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6dd0u))
                    goto l_resume_020b6dd0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6ddau))
                    goto l_resume_020b6dda;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6dc0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b6dc8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b6dc8u);

            // stmdb sp!, {r4, lr}
            {
                uint spOrig = ctx.R13;
                uint sp = spOrig - 8;
                NTRModern.ARM9.Memory.Write32(sp + 0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = spOrig - 8;
            }

            // add r4, r0, #0
            {
                // Copies R0 into R4 and sets the flags. Adding zero cannot carry or overflow, so C
                // and V come out false.
                uint a = ctx.R0, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R4 = r;
            }

            // bl 0x020d09b4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d09b4u, true);
            // The return address is 0x020b6dd0 with bit 0 set for Thumb. The even value is this
            // call's resume id.
            ctx.R14 = 0x020b6dd1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6dd0u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D09B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6dd0u)) return;
            l_resume_020b6dd0:

            // str r0, [r4, #0xc]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6dc0u, 5, true);
            // R4 must still hold the incoming R0 after FUN_020D09B4 returns, because the store
            // goes through it. That relies on R4 being callee-preserved.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R0);

            // ldr r1, =0x020f0e8c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b6ddcu);
            // The address 0x020f0e8c becomes the second argument to FUN_020D0730.
            ctx.R1 = 0x020f0e8cu;

            // add r0, r4, #0
            {
                uint a = ctx.R4, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R0 = r;
            }

            // bl 0x020d0730
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0730u, true);
            ctx.R14 = 0x020b6ddbu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6ddau);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0730(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6ddau)) return;
            // Nothing after this label touches R0, so FUN_020D0730's return value passes through
            // to this method's caller.
            l_resume_020b6dda:

            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6dc0u, 1, true);

            // ldmia sp!, {r4, lr}
            {
                uint sp = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp);
                uint rLr = NTRModern.ARM9.Memory.Read32(sp + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rLr, thumb: (rLr & 1) != 0);
                // A mismatch means the LR popped from the stack differs from the return address
                // seen at entry.
                if ((rLr & ~1u) != caller_thumb_ret)
                {
                    // 34303434 and 34303456 equal 0x020b6dca and 0x020b6de0, where 0x020b6de0 is
                    // the entry of FUN_020B6DE0. A return address in that span throws JumpError.
                    if ((rLr & ~1u) is >= (34303434) and < 34303456)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6DC8", pc: 0x020b6ddau, rLr);
                    uint r14_res_id = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, rLr);
                    // The current R14 and the caller's original return address go to TailJump
                    // after the indirect jump.
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14_res_id, caller_thumb_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rLr & 1u) << 5), 0xff);
            }
        }
    }
}
