/*
 * Picks a signed value from R1 and passes it through two calls. R1 = 0 gives R0 = 200, and any
 * other R1 gives ~0xC7 = 0xFFFFFF38, which is -200 as a signed word. FUN_02026998 is called with
 * that value, and its result is kept in R4 across FUN_02026E04, which receives the same result.
 * The words 200 and 1 are then stored at offsets 0 and 4 of what FUN_02026E04 returns, and R0 on
 * return is FUN_02026998's result. R4 and the return address sit in an eight-byte frame.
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
        // Regions: 0x02060098 - 0x020600BC
        // Returns: void
        public static void FUN_02060098(RecompContext ctx)
        {
#region FUN_02060098_Entry
            // Noted before the resume test, on both fresh and resumed entries.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02060098);
            // Mask off thumb bit from R14 so we can compare against other function entries without
            // the low bit set.
            uint expectedTarget = ctx.R14 & ~1u;

            // Four resume points: the branch joins at 0x020600A4 and 0x020600A6 and the two
            // call-return points. Any match skips the prologue and the entry event check.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600A4))
                {
                    goto label_020600A4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600A6))
                {
                    goto label_020600A6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600AA))
                {
                    goto label_020600AA;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020600B0))
                {
                    goto label_020600B0;
                }
            }

            // Charges the fetch of the entry block before the event check reads the count.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060080, 3, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02060098);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02060098);
            }
            {
                // Saves R4, which later holds FUN_02026998's result across the second call, along
                // with the return address; the epilogue pops both from the same slots.
                uint sp = ctx.R13;
                Write32(sp - 8, ctx.R4);
                Write32(sp - 4, ctx.R14);
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(sp - 8, 2, true));
                ctx.R13 = sp - 8;
            }
#endregion
#region FUN_02060098_CondBranch1
            {
                // Tests R1 against zero. This comparison updates Z, C and V but leaves N
                // unchanged, and only Z is used.
                uint rn = ctx.R1, oh = 0;
                uint rd = rn - oh;
                ctx.Z = rd == 0;
                ctx.C = rn >= oh;
                ctx.V = (int)((rn ^ oh) & (rn ^ rd)) < 0;
            }
            // R1 = 0, which is what FUN_02060068 passes, goes to the path that loads 200.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600A4, true);
                goto label_020600A4;
            }
#endregion
#region FUN_02060098_BranchCycles1
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02060080, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 2, true);
            }
#endregion
#region FUN_02060098_Assignments1
            // Nonzero R1 path: ~0xC7 = 0xFFFFFF38, i.e. -200 as a signed word, the negation of the
            // other path's 200.
            ctx.R0 = 0x000000C7;
            {
                uint rd = ~ctx.R0;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R0 = rd;
            }
#endregion
#region FUN_02060098_BranchCycles2
            // Skips the 200 assignment and joins the other path at the call to FUN_02026998.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600A6, true);
            goto label_020600A6;
#endregion
#region FUN_02060098_Label_020600A4
// Reached when R1 is zero, by a resume at this address, or by the epilogue switch.
label_020600A4:
#endregion
#region FUN_02060098_BranchCycles3
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 1, true);
#endregion
#region FUN_02060098_Assignments2
            {
                uint rd = unchecked(200u);
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R0 = rd;
            }
#endregion
#region FUN_02060098_Label_020600A6
// Both paths join here with R0 = 200 or -200 as the argument for FUN_02026998.
label_020600A6:
#endregion
#region FUN_02060098_BranchCycles4
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 2, true);
#endregion
#region FUN_02060098_Assignments3
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
#endregion
#region FUN_02060098_Assignments4
            // Return point 0x020600AA with bit 0 set; only the even address is used for the call
            // tracker and resume matching.
            ctx.R14 = 0x020600AB;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020600AA);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind, only a resume aimed at 0x020600AA keeps this frame running;
            // otherwise the method returns immediately.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600AA))
                return;
#endregion
#region FUN_02060098_Label_020600AA
label_020600AA:
#endregion
#region FUN_02060098_BranchCycles5
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 3, true);
#endregion
#region FUN_02060098_Assignments5
            {
                // Copies FUN_02026998's result into R4 so it survives FUN_02026E04, which receives
                // the same value in R0. Adding zero leaves C and V clear.
                uint rn = ctx.R0, oh = 0;
                uint rd = rn + oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (int)((rn ^ rd) & (oh ^ rd)) < 0;
                ctx.R4 = rd;
            }
#endregion
#region FUN_02060098_BranchCycles6
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
#endregion
#region FUN_02060098_Assignments6
            ctx.R14 = 0x020600B1;

            // Direct call with cycle counting
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020600B0);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600B0))
                return;
#endregion
#region FUN_02060098_Label_020600B0
label_020600B0:
#endregion
#region FUN_02060098_BranchCycles7
            do
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 6, true);
            } while (false);
#endregion
#region FUN_02060098_Assignments7
            // Stores 200 at offset 0 and 1 at offset 4 of FUN_02026E04's result. FUN_020600D8
            // reads the words at these offsets of FUN_02026E04's result as its step and count.
            ctx.R1 = 0x000000C8;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = unchecked(1u);
            Write32(ctx.R0 + 4, ctx.R1);
            {
                // The return value is FUN_02026998's result saved in R4, not the pointer just
                // written through.
                uint rn = ctx.R4, oh = 0;
                uint rd = rn + oh;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (int)((rn ^ rd) & (oh ^ rd)) < 0;
                ctx.R0 = rd;
            }
#endregion
#region FUN_02060098_StackRestore
            {
                // The two-word pop is charged the same way as the push, with the last argument
                // false.
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false));
            }
            ctx.R4 = Memory.Read32(ctx.R13);
            // The saved return address is popped into targetAddr; its bit 0 selects Thumb in CPSR
            // at the end.
            uint targetAddr = Memory.Read32(unchecked(ctx.R13 + 4));
            ctx.R13 = unchecked(ctx.R13 + 8);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
            // A popped address equal to the entry R14 is an ordinary return, and the method just
            // ends.
            if ((targetAddr & ~1u) != expectedTarget)
            {
                // Only the two branch joins are listed here. The call-return points 0x020600AA and
                // 0x020600B0 are not among them, so such an address reaches the range test and
                // throws.
                switch (targetAddr & ~1u)
                {
                    case 0x020600A4:
                        goto label_020600A4;
                    case 0x020600A6:
                        goto label_020600A6;
                }
#region FUN_02060098_FuncEndPop
                // Covers 0x0206009A to 0x020600BB. For example, 0x020600B0 - 0x0206009A = 22 < 34
                // throws, while the entry 0x02060098 wraps to a large unsigned value and goes to
                // the indirect jump.
                if ((targetAddr & ~1u) - 0x0206009A < 34)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02060098", 0x020600BA, targetAddr);
                }
#endregion
                {
                    // R14 is read before IndirectJump, so TailJump receives the value from before
                    // that jump together with the entry R14.
                    uint returnTarget = ctx.R14;
#region FUN_02060098_IndirectJump
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetAddr); // bx
#endregion
#region FUN_02060098_TailJump
                    LibRecomp.ARM9.Recomp.TailJump(ctx, returnTarget, expectedTarget);
#endregion
                }
            }
#endregion
#region FUN_02060098_FuncEnd
            // Sets CPSR bit 5 (Thumb) from bit 0 of the popped address and keeps every other bit.
            // For example, 0x020600AB sets it and an even address clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((targetAddr & 1u) << 5), 255);
#endregion
        }
    }
}
