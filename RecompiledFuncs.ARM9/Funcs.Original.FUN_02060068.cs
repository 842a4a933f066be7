/*
 * Reads the word at 0x0219C110 (0x0219C0F8 + 24) and fills it only when it is zero. In that case
 * FUN_02060098 is called with R0 and R1 cleared, and a nonzero result is passed on to
 * FUN_0206F19C. Whatever R0 then holds is stored back to that word before FUN_0206F238 is called
 * with R1 = 0x020FFB57 and R2 = 1. A nonzero word goes straight to the epilogue, which pops the
 * saved R3 and return address. Each call site sets R14 to its own address with bit 0 set, and the
 * even address is also the label that a pending resume or an unusual popped return address can
 * continue at.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Regions: 0x02060068 - 0x02060098
        // Returns: void
        public static void FUN_02060068(RecompContext ctx)
        {
#region FUN_02060068_Entry
            // Runs before the resume check, so fresh and resumed entries are both noted.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02060068);
            // Mask off thumb bit from R14 so we can compare against other function entries without
            // the low bit set.
            uint expectedTarget = ctx.R14 & ~1u;

            // When a resume is pending for one of the three call-return points, control goes
            // straight to the code after that call. This skips the cycle charge, the event check
            // and the prologue, so nothing is pushed a second time.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206007A))
                {
                    goto label_0206007A;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060082))
                {
                    goto label_02060082;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206008E))
                {
                    goto label_0206008E;
                }
            }

            // Charges the fetch of the entry block before the event check, so that check sees this
            // block's cost.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060060, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02060068);
            // Once the running count has reached the next scheduled event, events are handled
            // here, before any memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02060068);
            }
            {
                // Prologue: stores R3 at sp-8 and the return address R14 at sp-4, then lowers sp
                // by 8. The epilogue reads them back from the same two slots, so the two orders
                // must stay matched.
                uint sp = ctx.R13;
                Write32(sp - 8, ctx.R3);
                Write32(sp - 4, ctx.R14);
                // The two-word store is charged by subtracting SequentialSaving from the count;
                // unchecked lets the subtraction wrap instead of throwing in a checked build.
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(sp - 8, 2, true));
                ctx.R13 = sp - 8;
            }
            // Only the cost of the literal read at 0x02060090 is charged; the constant itself is
            // assigned directly on the next line.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02060090);
            ctx.R0 = 0x0219C0F8;
            // R0 now holds the word at 0x0219C110. The same address is written on the path through
            // label_02060082 and set to zero by FUN_020600BC.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 24);
#endregion
#region FUN_02060068_CondBranch1
            {
                // Compare with zero. With oh fixed at 0, C always ends up set and V always clear,
                // so only Z decides the branch below.
                uint rn = ctx.R0, oh = 0;
                uint rd = rn - oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rn >= oh;
                ctx.V = (int)((rn ^ oh) & (rn ^ rd)) < 0;
            }
            // A nonzero word means there is nothing to do, so control jumps to the epilogue
            // without calling any of the three functions.
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206008E, true);
                goto label_0206008E;
            }
#endregion
#region FUN_02060068_BranchCycles1
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060060, 4, true);
            }
#endregion
#region FUN_02060068_Assignments1
            // The zero path clears R0 and R1 as arguments. With R1 = 0, FUN_02060098 takes its
            // branch that loads 200 into R0 before its first call.
            ctx.R0 = 0;
            {
                uint rd = 0;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
            }
            ctx.R1 = 0;
#endregion
#region FUN_02060068_BranchCycles2
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02060098, true);
#endregion
#region FUN_02060068_Assignments2
            // R14 is the return point 0x0206007A with bit 0 set for Thumb; the even address is the
            // one PushActiveCall and TryResumeAt use.
            ctx.R14 = 0x0206007B;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0206007A);
            Funcs.FUN_02060098(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While an unwind is in progress, this frame keeps running only if TryResumeAt accepts
            // 0x0206007A; otherwise the method returns at once and skips the rest of the body.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206007A))
                return;
#endregion
#region FUN_02060068_Label_0206007A
// Also the target of a pending resume at 0x0206007A.
label_0206007A:
#endregion
#region FUN_02060068_BranchCycles3
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060060, 2, true);
#endregion
#region FUN_02060068_CondBranch2
            {
                // R0 is FUN_02060098's result. Zero skips FUN_0206F19C and is stored as is at
                // label_02060082.
                uint rn = ctx.R0, oh = 0;
                uint rd = rn - oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rn >= oh;
                ctx.V = (int)((rn ^ oh) & (rn ^ rd)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02060082, true);
                goto label_02060082;
            }
#endregion
#region FUN_02060068_BranchCycles4
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060060, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060080, 1, true);
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206F19C, true);
#endregion
#region FUN_02060068_Assignments3
            // R0 still holds the nonzero result from FUN_02060098 and is passed unchanged to
            // FUN_0206F19C.
            ctx.R14 = 0x02060083;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02060082);
            Funcs.FUN_0206F19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060082))
                return;
#endregion
#region FUN_02060068_Label_02060082
// Reached with R0 either zero from FUN_02060098 or the result of FUN_0206F19C; the switch in the
// epilogue can also land here.
label_02060082:
#endregion
#region FUN_02060068_BranchCycles5
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060080, 6, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02060090);
#endregion
#region FUN_02060068_Assignments4
            // Sets R2 = 1 with N and Z updated as a flag-setting move. R0 is written back to
            // 0x0219C110 before FUN_0206F238 runs, so that call already sees the new word.
            ctx.R1 = 0x0219C0F8;
            {
                uint rd = unchecked(1u);
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R2 = rd;
                Write32(ctx.R1 + 24, ctx.R0);
            }
#endregion
#region FUN_02060068_BranchCycles6
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02060094);
#endregion
#region FUN_02060068_Assignments5
            // Second argument for FUN_0206F238; R0 still holds the value just stored.
            ctx.R1 = 0x020FFB57;
#endregion
#region FUN_02060068_BranchCycles7
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206F238, true);
#endregion
#region FUN_02060068_Assignments6
            ctx.R14 = 0x0206008F;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0206008E);
            Funcs.FUN_0206F238(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206008E))
                return;
#endregion
#region FUN_02060068_Label_0206008E
// Common epilogue, reached from the nonzero check, after FUN_0206F238, by a resume at 0x0206008E,
// or by the popped-address switch.
label_0206008E:
#endregion
#region FUN_02060068_BranchCycles8
            do
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060080, 1, true);
            } while (false);
#endregion
#region FUN_02060068_StackRestore
            {
                // The two-word load is charged with SequentialSaving called with false, mirroring
                // the store in the prologue.
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false));
            }
            ctx.R3 = Memory.Read32(ctx.R13);
            // The saved R14 slot is popped into targetAddr rather than a register, because its bit
            // 0 sets the Thumb state at the end.
            uint targetAddr = Memory.Read32(unchecked(ctx.R13 + 4));
            ctx.R13 = unchecked(ctx.R13 + 8);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
            // A popped address equal to the R14 seen at entry is the ordinary return: the method
            // just fixes CPSR and ends.
            if ((targetAddr & ~1u) != expectedTarget)
            {
                // A popped address that matches a call-return point inside this function continues
                // at that label; for example, 0x02060083 masks to 0x02060082.
                switch (targetAddr & ~1u)
                {
                    case 0x02060082:
                        goto label_02060082;
                    case 0x0206008E:
                        goto label_0206008E;
                }
#region FUN_02060068_FuncEndPop
                // Unsigned range test for any other address inside the body. Addresses 0x0206006A
                // through 0x02060097 give a difference below 46 and throw, while the entry
                // 0x02060068 wraps to a huge value and falls through to the indirect jump.
                if ((targetAddr & ~1u) - 0x0206006A < 46)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02060068", 0x0206008E, targetAddr);
                }
#endregion
                {
                    // R14 is read before IndirectJump runs, so TailJump receives the value from
                    // before that jump together with the entry R14.
                    uint returnTarget = ctx.R14;
#region FUN_02060068_IndirectJump
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetAddr); // bx
#endregion
#region FUN_02060068_TailJump
                    LibRecomp.ARM9.Recomp.TailJump(ctx, returnTarget, expectedTarget);
#endregion
                }
            }
#endregion
#region FUN_02060068_FuncEnd
            // Bit 5 of CPSR is the Thumb flag, and it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((targetAddr & 1u) << 5), 255);
#endregion
        }
    }
}
