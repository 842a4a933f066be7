/*
 * Reads the word at 0x0219C110 (0x0219C0F8 + 24) that FUN_02060068 fills. If it is nonzero, it is
 * passed in R0 to FUN_020600D8. A zero word skips the call, but both paths end with the store that
 * sets the word to zero. The prologue and first block sit inside one if, so a pending resume at
 * the single call-return point 0x020600CA skips all of them and lands on that store. R3 and the
 * return address are saved in an eight-byte frame and popped at the end.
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
        // Regions: 0x020600BC - 0x020600D8
        // Returns: void
        public static void FUN_020600BC(RecompContext ctx)
        {
#region FUN_020600BC_Entry
            // Recorded before the resume test, so it runs on every entry.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020600BC);
            // Mask off thumb bit from R14 so we can compare against other function entries without
            // the low bit set.
            uint expectedTarget = ctx.R14 & ~1u;
            // Short-circuit: TakePendingResume is called only when a resume is pending. If it
            // consumes 0x020600CA, the whole block is skipped and control falls to the label
            // below.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020600CA))
            {

                // Fetch cost of the entry block is added before the event check compares the count
                // against NextEvent.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600A0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600C0, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020600BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020600BC);
                }
                {
                    // Pushes R3 and R14 as an eight-byte frame; the epilogue pops them from the
                    // same slots.
                    uint sp = ctx.R13;
                    Write32(sp - 8, ctx.R3);
                    Write32(sp - 4, ctx.R14);
                    Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(sp - 8, 2, true));
                    ctx.R13 = sp - 8;
                }
                // Charges the literal read at 0x020600D4, while the base address is assigned
                // directly.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020600D4);
                ctx.R0 = 0x0219C0F8;
                // R0 = the word at 0x0219C110, which is also the argument FUN_020600D8 gets when
                // it is nonzero.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 24);
#endregion
#region FUN_020600BC_CondBranch1
                {
                    uint rn = ctx.R0, oh = 0;
                    uint rd = rn - oh;
                    ctx.N = (int)rd < 0;
                    ctx.Z = rd == 0;
                    ctx.C = rn >= oh;
                    ctx.V = (int)((rn ^ oh) & (rn ^ rd)) < 0;
                }
                // A zero word skips FUN_020600D8 and goes straight to the store of zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600CA, true);
                    goto label_020600CA;
                }
#endregion
#region FUN_020600BC_BranchCycles1
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600C0, 2, true);
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020600D8, true);
#endregion
#region FUN_020600BC_Assignments1
                // Return point 0x020600CA with bit 0 set; R0 is still the nonzero word.
                ctx.R14 = 0x020600CB;

                // Direct call with cycle counting
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020600CA);
                Funcs.FUN_020600D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // During an unwind, continuing past this call requires TryResumeAt to accept
                // 0x020600CA; otherwise the method returns.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020600CA))
                    return;
            }
#endregion
#region FUN_020600BC_Label_020600CA
// Reached after FUN_020600D8, when the word was zero, by a resume, or from the epilogue check.
label_020600CA:
#endregion
#region FUN_020600BC_BranchCycles2
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020600C0, 4, true);
#endregion
#region FUN_020600BC_BranchCycles3
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020600D4);
#endregion
#region FUN_020600BC_Assignments2
            ctx.R0 = 0x0219C0F8;
            {
                // R1 = 0 with N and Z updated as a flag-setting move; this zero is the value that
                // gets stored.
                uint rd = 0;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }
            // Sets the word at 0x0219C110 to zero on every path that reaches here.
            Write32(ctx.R0 + 24, ctx.R1);
#endregion
#region FUN_020600BC_StackRestore
            {
                Scheduler.Cycles = unchecked(Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false));
            }
            ctx.R3 = Memory.Read32(ctx.R13);
            uint targetAddr = Memory.Read32(unchecked(ctx.R13 + 4));
            ctx.R13 = unchecked(ctx.R13 + 8);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
            if ((targetAddr & ~1u) != expectedTarget)
            {
                // 0x020600CA is the only internal label an unusual popped address may continue at.
                if ((targetAddr & ~1u) == 0x020600CA)
                {
                    goto label_020600CA;
                }
                // Any other address from 0x020600BE up to 0x020600D7 throws, while the entry
                // 0x020600BC wraps below and takes the indirect jump.
                if ((targetAddr & ~1u) - 0x020600BE < 26)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020600BC", 0x020600D0, targetAddr);
                }
                {
                    uint returnTarget = ctx.R14;
#region FUN_020600BC_IndirectJump
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetAddr); // bx
#endregion
#region FUN_020600BC_TailJump
                    LibRecomp.ARM9.Recomp.TailJump(ctx, returnTarget, expectedTarget);
#endregion
                }
            }
#endregion
#region FUN_020600BC_FuncEnd
            // The Thumb bit of CPSR follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((targetAddr & 1u) << 5), 255);
#endregion
        }
    }
}
