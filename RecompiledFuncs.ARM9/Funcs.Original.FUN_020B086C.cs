/*
 * Emulates a Thumb routine on the ARM9 core that pushes R2, R3, R4 and the link register, then
 * calls FUN_020A52C4 with R2 pointing at the first pushed slot and R3 set to a fixed value. A
 * negative signed result in R0 makes the routine return -1. Otherwise it reads the word now at the
 * bottom of its frame as a pointer, takes the word at offset 0x10 from it, stores that through the
 * caller's original R2, and returns 0. Guest cycles are charged to Scheduler.Cycles throughout,
 * and pending-resume checks let execution enter after the call instead of at the top.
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
            public static void FUN_020B086C(RecompContext ctx)
            {
                uint target;
                LibRecomp.ARM9.Recomp.NoteEntry(34277484u);
                // ret is the caller's return address with the Thumb bit cleared; each epilogue
                // compares the popped address with it to tell a plain return from a jump
                // elsewhere.
                uint ret = ctx.R14 & ~1u;
                // A pending resume at either address after the call jumps straight to that label,
                // so the prologue and push are not redone.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34277496u))
                {
                    goto L_FUN_020B08B8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34277506u))
                {
                    goto L_FUN_020B08C2;
                }
            }
                Scheduler.Cycles += CPUTiming.FetchCycles(34277472u, 6, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34277484u);
                // Pending scheduler events are serviced once the cycle count reaches the next
                // event, before any guest memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34277484u);
                }
                // The four registers are stored at R13-16 upward, R2 lowest, and R13 drops by 16;
                // both epilogues read the same slots in the same order.
                uint sp4272 = ctx.R13;
                uint sp4268 = sp4272 - 0x10u;
                Memory.Write32(sp4268, ctx.R2);
                Memory.Write32(sp4268 + 4u, ctx.R3);
                Memory.Write32(sp4268 + 8u, ctx.R4);
                Memory.Write32(sp4268 + 0xCu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4268, 4, true);
                ctx.R13 = sp4272 - 0x10u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34277516u);
                ctx.R3 = 2147483650u;
                // R4 keeps the caller's R2 for after the call, because R2 is reused as an
                // argument. Adding zero only sets flags: C and V end false, and N and Z follow the
                // value.
                uint r2_3820 = ctx.R2;
                uint r4_3820;
                {
                    uint @lhs = r2_3820;
                    uint @rhs = 0u;
                    uint @res = @lhs + @rhs;
                    ctx.N = (int)(@res) < 0;
                    ctx.Z = @res == 0u;
                    ctx.C = @res < @lhs;
                    ctx.V = (int)((@lhs ^ @res) & (@rhs ^ @res)) < 0;
                    r4_3820 = @res;
                }
                ctx.R4 = r4_3820;
                // The callee receives the address of the first pushed slot, the one holding the
                // old R2, and the success path reads that slot back after the call.
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, thumb: true);
                // 34277497 is the resume address 34277496 with bit 0 set, so the callee returns in
                // Thumb state to L_FUN_020B08B8.
                ctx.R14 = 34277497u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34277496u);
                FUN_020A52C4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the call ends by unwinding and no resume is possible here, the routine
                // returns at once, leaving its frame on the stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34277496u))
                {
                    return;
                }
L_FUN_020B08B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34277472u, 2, thumb: true);
                uint r0_3828 = ctx.R0;
                {
                    uint @lhs = r0_3828;
                    uint @rhs = 0u;
                    uint @res = @lhs - @rhs;
                    ctx.N = (int)(@res) < 0;
                    ctx.C = @lhs >= @rhs;
                    ctx.V = (int)((@lhs ^ @rhs) & (@lhs ^ @res)) < 0;
                }
                // Subtracting zero never overflows, so V is false and N == V exactly when R0 is
                // zero or positive as a signed value. For example, R0 = 5 takes this branch and R0
                // = 0xFFFFFFFF does not.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34277506u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34277472u, 2, thumb: true) + CPUTiming.FetchCycles(34277504u, 1, thumb: true);
                    ctx.R0 = 0u;
                    // Inverting zero gives 0xFFFFFFFF, so a negative call result becomes a -1
                    // return.
                    uint r0_3832 = ~ctx.R0;
                    ctx.N = (int)(r0_3832) < 0;
                    ctx.Z = r0_3832 == 0u;
                    ctx.R0 = r0_3832;
                    uint spPop = ctx.R13;
                    uint popAddr = spPop;
                    ctx.R2 = Memory.Read32(popAddr);
                    ctx.R3 = Memory.Read32(popAddr + 4u);
                    ctx.R4 = Memory.Read32(popAddr + 8u);
                    target = Memory.Read32(popAddr + 0xCu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                    ctx.R13 = spPop + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A popped address other than the caller's is treated as a jump. The second
                    // label is entered directly, other addresses inside this routine raise
                    // JumpError, and the rest go through IndirectJump and TailJump.
                    if ((target & ~1u) != ret)
                    {
                        if ((target & ~1u) == 34277506u) goto L_FUN_020B08C2;
                        // The unsigned subtraction lets one comparison cover 34277486 to 34277519.
                        // Target 34277500 gives 14 and throws, while 34277480 wraps to 4294967290
                        // and falls through.
                        if (((target & ~1u) - 34277486u) <= 33u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B086C", 34277504u, target);
                        }
                        uint lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr, ret);
                    }
                    // Bit 5 (Thumb) is set from bit 0 of the return address, so the caller
                    // continues in its own instruction set.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                    return;
                }
L_FUN_020B08C2:
                while (true)
                {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34277504u, 5, thumb: true);
                    // [R13] is read after the call, so it holds whatever the callee left in the
                    // slot it was given. The word at offset 0x10 from that address is stored
                    // through the caller's original R2, kept in R4.
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R0 = Loads.Word(ctx.R0 + 0x10u);
                    Memory.Write32(ctx.R4, ctx.R0);
                    // Success returns 0 in R0, with N clear and Z set.
                    uint r0_3840 = 0u;
                    ctx.N = (int)(r0_3840) < 0;
                    ctx.Z = r0_3840 == 0u;
                    ctx.R0 = r0_3840;
                    uint spPop = ctx.R13;
                    uint popAddr = spPop;
                    ctx.R2 = Memory.Read32(popAddr);
                    ctx.R3 = Memory.Read32(popAddr + 4u);
                    ctx.R4 = Memory.Read32(popAddr + 8u);
                    target = Memory.Read32(popAddr + 0xCu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                    ctx.R13 = spPop + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & ~1u) != ret)
                    {
                        // A jump to this same label restarts the enclosing loop, running the load,
                        // store and pop again.
                        if ((target & ~1u) == 34277506u) goto L_FUN_020B08C2;
                        if (((target & ~1u) - 34277486u) <= 33u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B086C", 34277514u, target);
                        }
                        uint lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr, ret);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
