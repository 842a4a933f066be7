/*
 * Takes an object pointer in R0, writes the word 0x0210be04 to its first word, and then releases
 * two optional fields. If the word at +0x14 is nonzero, it is passed to FUN_020BB854 and the field
 * is zeroed; +0x18 is handled the same way with FUN_020BB82C. The method then calls FUN_020CF3B4
 * and FUN_0205799C with the object and returns the object pointer in R0. R4 holds the object
 * across all four calls. Besides the four call sites, the two skip targets also serve as resume
 * points and as epilogue jump targets.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B6DEC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020b6decu);
            // The epilogue compares the popped LR, masked the same way, against this value.
            uint caller_thumb_ret = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Four of the ids are call-site addresses. 0x020b6e02 and 0x020b6e10 are the
                // targets reached when a field is zero, so resuming at one of them continues with
                // the next step after that field.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6dfeu))
                    goto l_resume_020b6dfe;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6e02u))
                    goto l_after_mfree_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6e0cu))
                    goto l_resume_020b6e0c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6e10u))
                    goto l_after_mfree_18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6e16u))
                    goto l_resume_020b6e16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6e1cu))
                    goto l_resume_020b6e1c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6de0u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b6decu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b6decu);

            // stmdb sp!, {r4, lr}
            {
                uint spOrig = ctx.R13;
                uint sp = spOrig - 8;
                NTRModern.ARM9.Memory.Write32(sp + 0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = spOrig - 8;
            }

            // mov r4, r0
            ctx.R4 = ctx.R0;

            // ldr r0, =0x0210be04
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b6e20u);
            // The literal is written to the object's first word before either field is inspected,
            // so it is stored whatever the fields hold.
            ctx.R0 = 0x0210be04u;

            // str r0, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);

            // ldr r0, [r4, #0x14]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20u);

            // cmp r0, #0
            {
                // Compare with zero: Z is set only when the field is 0, and C is always true,
                // since every unsigned value satisfies a >= 0.
                uint a = ctx.R0, b = 0u, r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
            }

            // A zero field skips both the call and the clearing store. For example, [R4+0x14] = 0
            // goes straight to the check of +0x18.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b6e02u, true);
                goto l_after_mfree_14;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6de0u, 2, true);

            // bl 0x020bb854
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020bb854u, true);
            // R0 still holds the nonzero field value loaded above, so that value is the argument
            // to FUN_020BB854.
            ctx.R14 = 0x020b6dffu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6dfeu);
            RecompiledFuncs.ARM9.Funcs.FUN_020BB854(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6dfeu)) return;
            l_resume_020b6dfe:

            // mov r0, #0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6de0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 1, true);
            // Clearing the field after the call leaves +0x14 at zero, so a later run skips the
            // call for it unless the field is set again.
            ctx.R0 = 0u;

            // str r0, [r4, #0x14]
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            l_after_mfree_14:

            // ldr r0, [r4, #0x18]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 3, true);
            // R4 must have survived FUN_020BB854 for this load to read the same object.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);

            // cmp r0, #0
            {
                uint a = ctx.R0, b = 0u, r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
            }

            // The same zero test applies to +0x18: zero jumps past both the call and the clear.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b6e10u, true);
                goto l_after_mfree_18;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 2, true);

            // bl 0x020bb82c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020bb82cu, true);
            // R0 holds the nonzero word from +0x18 as the argument, and the return address
            // 0x020b6e0c with bit 0 set marks a Thumb return.
            ctx.R14 = 0x020b6e0du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6e0cu);
            RecompiledFuncs.ARM9.Funcs.FUN_020BB82C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6e0cu)) return;
            l_resume_020b6e0c:

            // mov r0, #0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 2, true);

            // str r0, [r4, #0x18]
            ctx.R0 = 0u;
            // Zeroes +0x18 after FUN_020BB82C returns, matching the +0x14 handling.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R0);
            l_after_mfree_18:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 3, true);

            // add r0, r4, #0
            {
                // Both remaining calls receive the object pointer. R4 must survive each call for
                // the following add to reload it.
                uint a = ctx.R4, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R0 = r;
            }

            // bl 0x020cf3b4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cf3b4u, true);
            // FUN_020CF3B4 is also the callee in FUN_020B6DE0, and here it receives the same kind
            // of argument, the object in R0.
            ctx.R14 = 0x020b6e17u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6e16u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6e16u)) return;
            l_resume_020b6e16:

            // add r0, r4, #0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 3, true);
            {
                uint a = ctx.R4, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R0 = r;
            }

            // bl 0x0205799c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799cu, true);
            ctx.R14 = 0x020b6e1du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6e1cu);
            RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6e1cu)) return;
            l_resume_020b6e1c:

            // add r0, r4, #0
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6e00u, 2, true);
            {
                // The result is the object pointer passed in, not a callee's return value.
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
                if ((rLr & ~1u) != caller_thumb_ret)
                {
                    // A popped LR equal to one of the two skip targets continues inside this
                    // method at that label instead of leaving. For example, LR = 0x020b6e03 masks
                    // to 0x020b6e02 and goes to the +0x18 check.
                    switch (rLr & ~1u)
                    {
                        case 0x020b6e02u:
                            goto l_after_mfree_14;
                        case 0x020b6e10u:
                            goto l_after_mfree_18;
                    }
                    // 34303470 and 34303524 equal 0x020b6dee and 0x020b6e24. Any other return
                    // address in that span throws JumpError.
                    if ((rLr & ~1u) is >= (34303470) and < 34303524)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6DEC", pc: 0x020b6e1eu, rLr);
                    // Any other address is followed with IndirectJump, and TailJump then gets the
                    // current R14 and the caller's original return address.
                    uint r14_res_id = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, rLr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14_res_id, caller_thumb_ret);
                }
                // CPSR bit 5 is the Thumb bit, taken from bit 0 of the return address, and all
                // other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rLr & 1u) << 5), 0xff);
            }
        }
    }
}
