/*
 * Emulates a Thumb routine that saves R4 and LR, keeps the object pointer in R4, and calls
 * FUN_0202E040 on the object plus 4. It then returns the object pointer in R0 with N and Z set
 * from it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0207541C(RecompContext ctx)
            {
                NoteEntry(0x207541cu);
                uint __returnAddress = ctx.R14 & ~1u;
                // A pending resume at 0x2075426 skips straight past the call.
                if (!HasPendingResume || !TakePendingResume(0x2075426u))
                {
                    Cycles += FetchCycles(0x2075400u, 2, true) + FetchCycles(0x2075420u, 3, true);
                    NoteBlock(ctx, 0x207541cu);
                    if (Cycles >= NextEvent)
                    {
                        HandleEvents(ctx, 0x207541cu);
                    }
                    uint sp = ctx.R13;
                    uint addr = sp - 8;
                    Write32(addr, ctx.R4);
                    Write32(addr + 4, ctx.R14);
                    // The two pushed words count as one sequential burst, so their saving is
                    // subtracted.
                    Cycles -= SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8;
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    // add r0, r4, #4
                    {
                        uint lhs = ctx.R4;
                        uint rhs = 4u;
                        uint result = lhs + rhs;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = (uint)result < lhs;
                        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    Cycles += JumpCycles(0x202e040u, true);
                    // Bit 0 set in 0x2075427 marks a Thumb return to 0x2075426.
                    ctx.R14 = 0x2075427u;
                    PushActiveCall(0x2075426u);
                    Funcs.FUN_0202E040(ctx);
                    PopActiveCall();
                    // Returns without finishing when an unwind is passing through and does not
                    // stop here.
                    if (IsUnwinding && !TryResumeAt(0x2075426u))
                    {
                        return;
                    }
                }
                Cycles += 1 + FetchCycles(0x2075420u, 2, true);
                // add r0, r4, #0
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = (uint)result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                uint addr_2 = ctx.R13;
                // Restores R4 and reads the saved LR as the return target.
                ctx.R4 = Read32(addr_2);
                uint targetExpr = Read32(addr_2 + 4);
                Cycles -= SequentialSaving(addr_2, 2, false);
                ctx.R13 = addr_2 + 8;
                Cycles += JumpCycles(targetExpr, (targetExpr & 1) != 0);
                if ((targetExpr & ~1u) != __returnAddress)
                {
                    // Targets from 0x207541E to 0x2075429 lie inside this routine and throw; lower
                    // targets wrap past the limit and pass.
                    if ((targetExpr & ~1u) - 0x207541eu <= 0xbu)
                    {
                        throw JumpError(nameof(FUN_0207541C), 0x2075428u, targetExpr);
                    }
                    uint lr = ctx.R14;
                    IndirectJump(ctx, targetExpr);
                    TailJump(ctx, lr, __returnAddress);
                }
                // Sets the CPSR T bit from bit 0 of the target.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (targetExpr & 1u) << 5, 0xFF);
            }
        }
    }
}
