/*
 * Stores the constant 34635732 into the first word of the object in R0, then calls a code address
 * from the table of the object held at offset 92. It then calls FUN_0202B05C on the first object
 * and returns that same pointer in R0. R4 carries the object through both calls and is saved with
 * R14 in an 8-byte frame. L0 and L1 are resume points after the two calls, and the epilogue also
 * accepts a return into L0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// Address: 0x0209A854
        public static void FUN_0209A854(RecompContext ctx)
        {
            Recomp.NoteEntry(34187348);
            uint stopAddress = ctx.R14 & ~1u;
            // A pending resume at either call's return address skips the prologue and relies on
            // the frame pushed by the earlier run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34187364))
                    goto L0;
                if (Recomp.TakePendingResume(34187370))
                    goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34187328, 6, true) + CPUTiming.FetchCycles(34187360, 2, true);
            Recomp.NoteBlock(ctx, 34187348);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34187348);
            }
            // Pushes R4 and R14, which are popped at the same offsets on exit.
            uint oldSp = ctx.R13;
            uint newSp = oldSp - 8;
            Memory.Write32(newSp, ctx.R4);
            Memory.Write32(newSp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
            ctx.R13 = oldSp - 8;
            // Moves R0 into R4 as an add of zero: N and Z follow the pointer, and C and V come out
            // false.
            uint lhs20 = ctx.R0;
            uint rhs20 = 0u;
            uint res20 = lhs20 + rhs20;
            ctx.N = (int)res20 < 0;
            ctx.Z = res20 == 0;
            ctx.C = res20 < lhs20;
            ctx.V = ((lhs20 ^ res20) & (rhs20 ^ res20)) >> 31 != 0;
            ctx.R4 = res20;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34187376);
            // The constant is read from the literal at 34187376 and replaces the object's first
            // word, the word through which the other routines here look up their call targets.
            ctx.R0 = 34635732;
            Memory.Write32(ctx.R4, ctx.R0);
            // R0 becomes the object stored at offset 92. Its first word is followed to the table
            // entry at offset 12, which is called with R0 pointing to that inner object.
            ctx.R0 = Loads.Word(ctx.R4 + 92u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            uint addr5;
            addr5 = ctx.R1;
            ctx.R14 = 34187365;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr5, (addr5 & 1) != 0);
            ctx.R14 = 34187365;
            Recomp.LookupFunc(addr5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187364))
                return;
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187360, 3, true);
            // R0 is reloaded from R4 because the table call returns its result in R0, and
            // FUN_0202B05C needs the outer object.
            uint lhs21 = ctx.R4;
            uint rhs21 = 0u;
            uint res21 = lhs21 + rhs21;
            ctx.N = (int)res21 < 0;
            ctx.Z = res21 == 0;
            ctx.C = res21 < lhs21;
            ctx.V = ((lhs21 ^ res21) & (rhs21 ^ res21)) >> 31 != 0;
            ctx.R0 = res21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33730652u, true);
            ctx.R14 = 34187371;
            Recomp.PushActiveCall(34187370);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187370))
                return;
            L1:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34187360, 2, true);
            // The object pointer becomes the return value in R0 before R4 and the return address
            // are popped.
            uint lhs22 = ctx.R4;
            uint rhs22 = 0u;
            uint res22 = lhs22 + rhs22;
            ctx.N = (int)res22 < 0;
            ctx.Z = res22 == 0;
            ctx.C = res22 < lhs22;
            ctx.V = ((lhs22 ^ res22) & (rhs22 ^ res22)) >> 31 != 0;
            ctx.R0 = res22;
            uint oldSp1 = ctx.R13;
            uint addr6;
            addr6 = oldSp1;
            ctx.R4 = Memory.Read32(addr6);
            uint returnAddress = Memory.Read32(addr6 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr6, 2, false);
            ctx.R13 = oldSp1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1u) != stopAddress)
            {
                // A popped return address of 34187364 re-runs the code after the table call. Other
                // targets from 34187350 through 34187379 throw JumpError, and targets outside go
                // through IndirectJump and TailJump.
                if ((returnAddress & ~1u) == 34187364u)
                    goto L0;
                if ((returnAddress & ~1u) - 34187350u < 30u)
                    throw Recomp.JumpError("FUN_0209A854", 34187372u, returnAddress);
                {
                    uint @return4 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, @return4, stopAddress);
                }
            }
            // Sets the CPSR Thumb bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
