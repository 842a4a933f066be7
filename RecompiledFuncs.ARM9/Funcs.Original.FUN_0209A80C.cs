/*
 * Adds R1 to the signed word at offset 84 of the object in R0, clamps the sum to 48 through 200,
 * stores it back, and derives two more fields from it. The clamped value times 16 is written as a
 * halfword at offset 80. FUN_020185E8 is then called with 200 minus the value and 13; its result
 * plus 5 goes to offset 88, unless the byte at offset 24 is zero, in which case 12 is stored there
 * instead. R4 holds the object across the call and is saved with R14 in an 8-byte frame. L0 to L4
 * serve both as resume points and as epilogue branch targets.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// Address: 0x0209A80C
        public static void FUN_0209A80C(RecompContext ctx)
        {
            Recomp.NoteEntry(34187276);
            uint stopAddress = ctx.R14 & ~1u;
            // L3 follows the call, while the other resume addresses are branch targets inside the
            // clamp and the byte test. A pending resume can therefore re-enter partway through the
            // clamp, relying on the frame already pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34187294))
                    goto L0;
                if (Recomp.TakePendingResume(34187300))
                    goto L1;
                if (Recomp.TakePendingResume(34187302))
                    goto L2;
                if (Recomp.TakePendingResume(34187322))
                    goto L3;
                if (Recomp.TakePendingResume(34187336))
                    goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34187264, 7, true);
            Recomp.NoteBlock(ctx, 34187276);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34187276);
            }
            // Pushes R4 and R14, which the epilogue pops at the same offsets.
            uint oldSp = ctx.R13;
            uint newSp = oldSp - 8;
            Memory.Write32(newSp, ctx.R4);
            Memory.Write32(newSp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
            ctx.R13 = oldSp - 8;
            // The unclamped sum is written back first. When it is already in range, offset 84
            // keeps it; otherwise L1 overwrites it with the clamped bound.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 84u);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R4 + 84u, ctx.R0);
            // Signed compare with 48, where N == V means R0 >= 48. Smaller values, including
            // negative sums, become 48 and are stored at L1.
            uint lhs16 = ctx.R0;
            uint rhs16 = 48u;
            uint res16 = lhs16 - rhs16;
            ctx.N = (int)res16 < 0;
            ctx.V = ((lhs16 ^ rhs16) & (lhs16 ^ res16)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34187294, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34187264, 2, true);
                ctx.R0 = 48;
                Scheduler.Cycles += CPUTiming.JumpCycles(34187300, true);
                goto L1;
            }
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187264, 1, true) + CPUTiming.FetchCycles(34187296, 1, true);
            // Signed compare with 200. Values up to 200 skip the store because the sum already
            // sits at offset 84, and larger ones become 200. For example, 190 plus 20 gives 210,
            // which is stored as 200.
            uint lhs17 = ctx.R0;
            uint rhs17 = 200u;
            uint res17 = lhs17 - rhs17;
            ctx.N = (int)res17 < 0;
            ctx.Z = res17 == 0;
            ctx.V = ((lhs17 ^ rhs17) & (lhs17 ^ res17)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34187302, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34187296, 1, true);
            ctx.R0 = 200;
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187296, 1, true);
            Memory.Write32(ctx.R4 + 84u, ctx.R0);
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187296, 10, true);
            // Reads the clamped value back and shifts it left by 4 for the halfword at offset 80.
            // For example, 100 gives 1600, and the largest value 200 gives 3200, which fits in 16
            // bits.
            ctx.R1 = Loads.Word(ctx.R4 + 84u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R1 << 4;
            ctx.R0 = ctx.R0 + 80u;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = 200;
            // R0 = 200 minus the value (0 to 152 over the clamped range) and R1 = 13 are the
            // arguments to FUN_020185E8. N and Z come from the move of 13, so both are false.
            uint lhs18 = ctx.R0;
            uint rhs18 = ctx.R1;
            uint res18 = lhs18 - rhs18;
            ctx.C = lhs18 >= rhs18;
            ctx.V = ((lhs18 ^ rhs18) & (lhs18 ^ res18)) >> 31 != 0;
            ctx.R0 = res18;
            ctx.R1 = 13;
            ctx.N = (int)13 < 0;
            ctx.Z = 13 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34187323;
            Recomp.PushActiveCall(34187322);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187322))
                return;
            L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187296, 3, true) + CPUTiming.FetchCycles(34187328, 2, true);
            // The call's R0 result plus 5 is stored at offset 88 before the byte at offset 24 is
            // tested.
            ctx.R0 = ctx.R0 + 5u;
            Memory.Write32(ctx.R4 + 88u, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 24u);
            uint lhs19 = ctx.R0;
            uint rhs19 = 0u;
            uint res19 = lhs19 - rhs19;
            ctx.N = (int)res19 < 0;
            ctx.Z = res19 == 0;
            ctx.C = lhs19 >= rhs19;
            ctx.V = ((lhs19 ^ rhs19) & (lhs19 ^ res19)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34187336, true);
            }
            else
            {
                // When the byte is zero, 12 overwrites the value just stored at offset 88; N and Z
                // come from the constant and are false.
                Scheduler.Cycles += CPUTiming.FetchCycles(34187328, 2, true);
                ctx.N = (int)12 < 0;
                ctx.Z = 12 == 0;
                ctx.R0 = 12;
                Memory.Write32(ctx.R4 + 88u, ctx.R0);
            }
            L4:;
            uint returnAddress;
            uint returnTarget;
            do
            {
                // Pops R4 and the return address. Besides stopAddress, the three clamp labels are
                // accepted as targets, and 34187336 loops to pop another frame.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34187328, 1, true);
                uint oldSp1 = ctx.R13;
                uint addr3;
                addr3 = oldSp1;
                ctx.R4 = Memory.Read32(addr3);
                returnAddress = Memory.Read32(addr3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
                ctx.R13 = oldSp1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) == stopAddress)
                    goto L5;
                returnTarget = returnAddress & ~1u;
                switch (returnTarget)
                {
                    case 34187294u:
                        goto L0;
                    case 34187300u:
                        goto L1;
                    case 34187302u:
                        goto L2;
                }
            }
            while (returnTarget == 34187336u);
            // Any other target from 34187278 through 34187337 throws JumpError; targets outside
            // that range go through IndirectJump and TailJump.
            if ((returnAddress & ~1u) - 34187278u < 60u)
                throw Recomp.JumpError("FUN_0209A80C", 34187336u, returnAddress);
            {
                uint @return2 = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, @return2, stopAddress);
            }

            L5:;
            // Sets the CPSR Thumb bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
