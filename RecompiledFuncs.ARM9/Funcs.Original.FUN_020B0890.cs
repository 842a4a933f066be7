/*
 * Emulates a Thumb routine on the ARM9 core that pushes R3 and the link register, then calls
 * FUN_020A52C4 with R2 pointing at the saved-R3 slot and R3 set to a fixed value. A negative
 * signed result returns -1. Otherwise it reads the word now at the bottom of its frame as a
 * pointer, loads the first word of what that points to, and calls the address found at offset 0x10
 * from it, with R0 still holding the pointer. Whatever that indirect call leaves in R0 becomes the
 * return value. Three resume points after the calls let execution enter partway through.
 */
namespace RecompiledFuncs.ARM9
{
    using LibRecomp;
    using NTRModern.ARM9;
    using LibRecomp.ARM9;
    using static LibRecomp.ARM9.Loads;
    using static NTRModern.ARM9.Memory;

    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B0890(RecompContext ctx)
            {
                uint target;
                LibRecomp.ARM9.Recomp.NoteEntry(34277520u);
                // ret is the caller's return address with bit 0 cleared, compared against each
                // popped address to detect a plain return.
                uint ret = ctx.R14 & ~1u;
                // A pending resume jumps straight to the matching label after one of the two
                // calls, skipping the prologue and push.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34277530u))
                {
                    goto L_FUN_020B08DA;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34277540u))
                {
                    goto L_FUN_020B08E4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34277548u))
                {
                    goto L_FUN_020B08EC;
                }
            }
                Scheduler.Cycles += CPUTiming.FetchCycles(34277504u, 5, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34277520u);
                // Pending scheduler events are serviced once the cycle count reaches the next
                // event.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34277520u);
                }
                // R3 and R14 are stored at R13-8 and R13-4, and R13 drops by 8; every epilogue
                // reads R3 and the return address back from these two slots.
                uint sp4272 = ctx.R13;
                uint sp4268 = sp4272 - 0x8u;
                Memory.Write32(sp4268, ctx.R3);
                Memory.Write32(sp4268 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4268, 2, true);
                ctx.R13 = sp4272 - 0x8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34277552u);
                ctx.R3 = 2147483650u;
                // The callee receives the address of the saved-R3 slot, which the code after the
                // call reads as a pointer.
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, thumb: true);
                // 34277531 is the resume address 34277530 with the Thumb bit set, so the callee
                // returns to L_FUN_020B08DA.
                ctx.R14 = 34277531u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34277530u);
                FUN_020A52C4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34277530u))
                {
                    return;
                }
L_FUN_020B08DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34277504u, 2, thumb: true);
                uint r0_3844 = ctx.R0;
                {
                    uint @lhs = r0_3844;
                    uint @rhs = 0u;
                    uint @res = @lhs - @rhs;
                    ctx.N = (int)(@res) < 0;
                    ctx.Z = @res == 0u;
                    ctx.C = @lhs >= @rhs;
                    ctx.V = (int)((@lhs ^ @rhs) & (@lhs ^ @res)) < 0;
                }
                // Comparing with zero cannot overflow, so this branch is taken when R0 is zero or
                // positive as a signed value.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34277540u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34277504u, 1, thumb: true) + CPUTiming.FetchCycles(34277536u, 2, thumb: true);
                    ctx.R0 = 0u;
                    // Inverting zero gives 0xFFFFFFFF, returned as -1.
                    uint r0_3848 = ~ctx.R0;
                    ctx.N = (int)(r0_3848) < 0;
                    ctx.Z = r0_3848 == 0u;
                    ctx.R0 = r0_3848;
                    uint spPop = ctx.R13;
                    uint popAddr = spPop;
                    ctx.R3 = Memory.Read32(popAddr);
                    target = Memory.Read32(popAddr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                    ctx.R13 = spPop + 0x8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & ~1u) != ret)
                    {
                        // Popped addresses equal to either later label jump there. Other addresses
                        // in 34277522 to 34277555 raise JumpError; for example, 34277530 gives 8
                        // and throws, while addresses below the range wrap to large values and go
                        // through IndirectJump.
                        switch (target & ~1u)
                        {
                            case 34277540u: goto L_FUN_020B08E4;
                            case 34277548u: goto L_FUN_020B08EC;
                        }
                        if (((target & ~1u) - 34277522u) <= 33u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0890", 34277538u, target);
                        }
                        uint lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                    return;
                }
L_FUN_020B08E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34277536u, 4, thumb: true);
                // R0 keeps the pointer from the frame slot as the first argument, while R1 follows
                // that pointer's first word to offset 0x10 to find the call target.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x10u);
                uint callTarget = ctx.R1;
                // 34277549 is the resume address 34277548 with the Thumb bit set, so the indirect
                // call returns into L_FUN_020B08EC. LookupFunc maps the guest address to the
                // routine that is run.
                ctx.R14 = 34277549u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                ctx.R14 = 34277549u;
                LibRecomp.ARM9.Recomp.LookupFunc(callTarget)(ctx);
                // If the indirect call ends by unwinding and this routine cannot resume after it,
                // the routine returns without popping its frame.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34277548u))
                {
                    return;
                }
L_FUN_020B08EC:
                while (true)
                {
                    // R0 is left untouched here, so the routine returns whatever the indirect call
                    // produced.
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34277536u, 1, thumb: true);
                    uint spPop = ctx.R13;
                    uint popAddr = spPop;
                    ctx.R3 = Memory.Read32(popAddr);
                    target = Memory.Read32(popAddr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                    ctx.R13 = spPop + 0x8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & ~1u) != ret)
                    {
                        switch (target & ~1u)
                        {
                            case 34277540u: goto L_FUN_020B08E4;
                            // A jump back to this label restarts the loop and pops the frame
                            // again.
                            case 34277548u: goto L_FUN_020B08EC;
                        }
                        if (((target & ~1u) - 34277522u) <= 33u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0890", 34277548u, target);
                        }
                        uint lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr, ret);
                    }
                    break;
                }
                // Bit 5 (Thumb) is set from bit 0 of the return address, so the caller continues in
                // its own instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
