/*
 * Walks a run of equally spaced entries and calls a function for each one. The incoming R0 is kept
 * in R7 and passed to FUN_02026E04, whose result supplies a step at offset 0 and a count at offset
 * 4. R4 starts at the original R0. Each pass loads the word at R4, loads the word at that address,
 * and calls the function found there with R0 = R4; it then adds the step to R4 and lowers the
 * count. The count is tested before the first pass, and FUN_02026CE8 is called with the original
 * R0 at the end.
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
        // Regions: 0x020600D8 - 0x02060100
        // Returns: void
        public static void FUN_020600D8(RecompContext ctx)
        {
#region FUN_020600D8_Entry
            // Noted ahead of the resume test, on fresh and resumed entries alike.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020600D8);
            // Mask off thumb bit from R14 so we can compare against other function entries without
            // the low bit set.
            uint expectedTarget = ctx.R14 & ~1u;

            // Five resume points: the three call-return points, the loop body at 0x020600E8 and
            // the loop test at 0x020600F4. Each skips the prologue and the entry event check.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600E0))
                {
                    goto label_020600E0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600E8))
                {
                    goto label_020600E8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600F0))
                {
                    goto label_020600F0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600F4))
                {
                    goto label_020600F4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600FE))
                {
                    goto label_020600FE;
                }
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600C0, 4, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020600D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020600D8);
            }
            {
                // Pushes R3-R7 and R14 from sp-24 upward. R4-R7 carry the loop state across the
                // calls, and the epilogue restores all six from the same offsets.
                uint sp = ctx.R13;
                Write32(sp - 24, ctx.R3);
                Write32(sp - 20, ctx.R4);
                Write32(sp - 16, ctx.R5);
                Write32(sp - 12, ctx.R6);
                Write32(sp - 8, ctx.R7);
                Write32(sp - 4, ctx.R14);
                // The six-word store is charged through SequentialSaving, subtracted from the
                // count.
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(sp - 24, 6, true));
                ctx.R13 = sp - 24;
            }
#endregion
#region FUN_020600D8_Assignments1
            // Keeps the original R0 in R7, which is reused as the loop start and as the argument
            // to FUN_02026CE8. The add of zero sets N and Z from it and clears C and V.
            ctx.R7 = ctx.R0;
            {
                uint rn = ctx.R7, oh = 0;
                uint rd = rn + oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (int)((rn ^ rd) & (oh ^ rd)) < 0;
                ctx.R7 = rd;
            }
#endregion
#region FUN_020600D8_BranchCycles1
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
#endregion
#region FUN_020600D8_Assignments2
            ctx.R14 = 0x020600E1;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020600E0);
            // Receives the original R0; its result is then read for the step and the count.
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600E0))
                return;
#endregion
#region FUN_020600D8_Label_020600E0
label_020600E0:
#endregion
#region FUN_020600D8_BranchCycles2
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 4, true);
#endregion
#region FUN_020600D8_Assignments3
            // R4 = start (the original R0), R6 = step from the word at offset 0, and R5 = count
            // from the word at offset 4 of FUN_02026E04's result.
            ctx.R4 = ctx.R7;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
#endregion
#region FUN_020600D8_BranchCycles3
            // Enters the loop at its test, so a count of zero makes no call at all.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600F4, true);
            goto label_020600F4;
#endregion
#region FUN_020600D8_Label_020600E8
// Loop body. It is the target of the backward branch, so events are checked on every pass, not
// only at entry.
label_020600E8:
#endregion
#region FUN_020600D8_BranchCycles4
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 4, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020600E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020600E8);
            }
#endregion
#region FUN_020600D8_Assignments4
            {
                uint rn = ctx.R4, oh = 0;
                uint rd = rn + oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (int)((rn ^ rd) & (oh ^ rd)) < 0;
                ctx.R0 = rd;
            }
            // Double load: the first word of the entry is an address, and the word stored there is
            // the function to call. For example, an entry at A with [A] = T and [T] = F calls F
            // with R0 = A.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
#endregion
#region FUN_020600D8_BranchCycles5
            // The jump cost uses bit 0 of the loaded function address to pick Thumb timing.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
#endregion
#region FUN_020600D8_Assignments5
            // Return point 0x020600F0 with bit 0 set. Unlike the direct calls, this call is not
            // pushed with PushActiveCall.
            ctx.R14 = 0x020600F1;

            // Indirect call
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
            // Unwinding through the indirect call continues here only if TryResumeAt accepts
            // 0x020600F0.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600F0))
                return;
#endregion
#region FUN_020600D8_Label_020600F0
label_020600F0:
#endregion
#region FUN_020600D8_BranchCycles7
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 2, true);
#endregion
#region FUN_020600D8_Assignments6
            // Advances to the next entry and counts down, with no flags set. For example, start
            // 0x1000, step 200 and count 2 make calls with R0 = 0x1000 and then 0x10C8.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
#endregion
#region FUN_020600D8_Label_020600F4
// Loop test, entered first from the setup above and then after each pass.
label_020600F4:
#endregion
#region FUN_020600D8_BranchCycles8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 2, true);
#endregion
#region FUN_020600D8_CondBranch1
            {
                // Only Z is updated from the count; the other flags keep their earlier values.
                uint rv = ctx.R5;
                ctx.Z = rv == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600E8, true);
                goto label_020600E8;
            }
#endregion
#region FUN_020600D8_BranchCycles9
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 3, true);
            }
#endregion
#region FUN_020600D8_Assignments7
            {
                // Loop finished: R0 is set back to the original argument for FUN_02026CE8.
                uint rn = ctx.R7, oh = 0;
                uint rd = rn + oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (int)((rn ^ rd) & (oh ^ rd)) < 0;
                ctx.R0 = rd;
            }
#endregion
#region FUN_020600D8_BranchCycles10
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8, true);
#endregion
#region FUN_020600D8_Assignments8
            ctx.R14 = 0x020600FF;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020600FE);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600FE))
                return;
#endregion
#region FUN_020600D8_Label_020600FE
label_020600FE:
#endregion
#region FUN_020600D8_BranchCycles11
            do
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600E0, 1, true);
            } while (false);
#endregion
#region FUN_020600D8_StackRestore
            {
                // The six-word pop is charged like the push, with false.
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, false));
            }
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(unchecked(ctx.R13 + 4));
            ctx.R5 = Memory.Read32(unchecked(ctx.R13 + 8));
            ctx.R6 = Memory.Read32(unchecked(ctx.R13 + 12));
            ctx.R7 = Memory.Read32(unchecked(ctx.R13 + 16));
            // The saved R14 slot is popped into targetAddr instead of a register.
            uint targetAddr = Memory.Read32(unchecked(ctx.R13 + 20));
            ctx.R13 = unchecked(ctx.R13 + 24);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
            if ((targetAddr & ~1u) != expectedTarget)
            {
                // Internal labels a popped address may continue at: the loop body, the point after
                // the indirect call, and the loop test.
                switch (targetAddr & ~1u)
                {
                    case 0x020600E8:
                        goto label_020600E8;
                    case 0x020600F0:
                        goto label_020600F0;
                    case 0x020600F4:
                        goto label_020600F4;
                }
#region FUN_020600D8_FuncEndPop
                // Any other address from 0x020600DA through 0x020600FF throws; for example,
                // 0x020600E0 - 0x020600DA = 6. The entry 0x020600D8 wraps and goes to the indirect
                // jump.
                if ((targetAddr & ~1u) - 0x020600DA < 38)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020600D8", 0x020600FE, targetAddr);
                }
#endregion
                {
                    // R14 is captured before IndirectJump and passed to TailJump together with the
                    // entry R14.
                    uint returnTarget = ctx.R14;
#region FUN_020600D8_IndirectJump
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetAddr); // bx
#endregion
#region FUN_020600D8_TailJump
                    LibRecomp.ARM9.Recomp.TailJump(ctx, returnTarget, expectedTarget);
#endregion
                }
            }
#endregion
#region FUN_020600D8_FuncEnd
            // The Thumb bit follows bit 0 of the popped return address, and all other CPSR bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((targetAddr & 1u) << 5), 255);
#endregion
        }
    }
}
