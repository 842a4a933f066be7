/*
 * Calls FUN_0202B05C and then FUN_0205799C, each with the object pointer passed in R0, and returns
 * the same pointer in R0. R4 keeps the pointer across both calls and is saved with R14 in an
 * 8-byte frame that the epilogue pops. L0 and L1 are the resume points after the two calls,
 * selected at entry when a pending resume matches.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// Address: 0x0209A874
        public static void FUN_0209A874(RecompContext ctx)
        {
            Recomp.NoteEntry(34187380);
            uint stopAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resuming at either address skips the prologue, so the frame from the earlier run
                // must still be on the stack.
                if (Recomp.TakePendingResume(34187388))
                    goto L0;
                if (Recomp.TakePendingResume(34187394))
                    goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34187360, 4, true);
            Recomp.NoteBlock(ctx, 34187380);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34187380);
            }
            // Pushes R4 and R14, restored from the same offsets before returning.
            uint oldSp = ctx.R13;
            uint newSp = oldSp - 8;
            Memory.Write32(newSp, ctx.R4);
            Memory.Write32(newSp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
            ctx.R13 = oldSp - 8;
            // Copies the argument into R4 as an add of zero, leaving C and V false and N and Z set
            // from the pointer.
            uint lhs23 = ctx.R0;
            uint rhs23 = 0u;
            uint res23 = lhs23 + rhs23;
            ctx.N = (int)res23 < 0;
            ctx.Z = res23 == 0;
            ctx.C = res23 < lhs23;
            ctx.V = ((lhs23 ^ res23) & (rhs23 ^ res23)) >> 31 != 0;
            ctx.R4 = res23;
            Scheduler.Cycles += CPUTiming.JumpCycles(33730652u, true);
            // R14 holds the resume address 34187388 with bit 0 set for Thumb state, and
            // PushActiveCall and PopActiveCall bracket the direct call.
            ctx.R14 = 34187389;
            Recomp.PushActiveCall(34187388);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and TryResumeAt does not take this address, the method
            // returns with its frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187388))
                return;
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187360, 2, true) + CPUTiming.FetchCycles(34187392, 1, true);
            // R0 is reloaded from R4 so that FUN_0205799C gets the same object, whatever the first
            // call left in R0.
            uint lhs24 = ctx.R4;
            uint rhs24 = 0u;
            uint res24 = lhs24 + rhs24;
            ctx.N = (int)res24 < 0;
            ctx.Z = res24 == 0;
            ctx.C = res24 < lhs24;
            ctx.V = ((lhs24 ^ res24) & (rhs24 ^ res24)) >> 31 != 0;
            ctx.R0 = res24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 34187395;
            Recomp.PushActiveCall(34187394);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187394))
                return;
            L1:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34187392, 2, true);
            // The object pointer is placed in R0 as the return value before the frame is popped.
            uint lhs25 = ctx.R4;
            uint rhs25 = 0u;
            uint res25 = lhs25 + rhs25;
            ctx.N = (int)res25 < 0;
            ctx.Z = res25 == 0;
            ctx.C = res25 < lhs25;
            ctx.V = ((lhs25 ^ res25) & (rhs25 ^ res25)) >> 31 != 0;
            ctx.R0 = res25;
            uint oldSp1 = ctx.R13;
            uint addr7;
            addr7 = oldSp1;
            ctx.R4 = Memory.Read32(addr7);
            uint returnAddress = Memory.Read32(addr7 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr7, 2, false);
            ctx.R13 = oldSp1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1u) != stopAddress)
            {
                // No target inside this routine is accepted. Any return address from 34187382
                // through 34187397 that is not stopAddress throws JumpError, and outside targets
                // go through IndirectJump and TailJump.
                if ((returnAddress & ~1u) - 34187382u < 16u)
                    throw Recomp.JumpError("FUN_0209A874", 34187396u, returnAddress);
                {
                    uint @return5 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, @return5, stopAddress);
                }
            }
            // Sets the CPSR Thumb bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
