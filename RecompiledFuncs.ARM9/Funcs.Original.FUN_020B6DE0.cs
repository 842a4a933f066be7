/*
 * Saves R4 and LR, calls FUN_020CF3B4 with the incoming R0, and returns that same incoming R0
 * rather than the callee's result. The single resume id is folded into the entry test. When that
 * id is pending and accepted, the prologue and the call are skipped, and execution starts at the
 * add that reloads R0 from R4.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B6DE0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020b6de0u);
            uint caller_thumb_ret = ctx.R14 & ~1u;
            // The || short-circuits, so the block runs unless a resume is pending and
            // TakePendingResume accepts 0x020b6de8. A resumed entry depends on the saved frame and
            // R4 already being in place.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume||!LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6de8u))
            {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6de0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b6de0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b6de0u);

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
                uint a = ctx.R0, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R4 = r;
            }

            // bl 0x020cf3b4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cf3b4u, true);
            // LR is 0x020b6de8 with bit 0 set for a Thumb return, and PushActiveCall records the
            // even value.
            ctx.R14 = 0x020b6de9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6de8u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Returning here leaves SP lowered by 8, with R4 and LR still on the emulated stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6de8u)) return;
            

            }
            // add r0, r4, #0
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6de0u, 2, true);
            {
                // Copies the saved pointer back into R0 as the result. Adding zero leaves C and V
                // false.
                uint a = ctx.R4, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R0 = r;
            }

            // ldmia sp!, {r4, lr}
            {
                uint sp = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp);
                uint rLr = NTRModern.ARM9.Memory.Read32(sp + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rLr, thumb: (rLr & 1) != 0);
                // Only a popped LR that differs from the entry return address reaches the jump
                // handling.
                if ((rLr & ~1u) != caller_thumb_ret)
                {
                    // 34303458 and 34303468 equal 0x020b6de2 and 0x020b6dec, where 0x020b6dec is
                    // the entry of FUN_020B6DEC. A return into that span throws JumpError.
                    if ((rLr & ~1u) is >= (34303458) and < 34303468)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6DE0", pc: 0x020b6deau, rLr);
                    uint r14_res_id = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, rLr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14_res_id, caller_thumb_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rLr & 1u) << 5), 0xff);
            }
        }
    }
}
