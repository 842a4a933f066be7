/*
 * Adds R1 to the 16-bit counter stored at the address in R0, capping the new value at R2, and
 * returns the amount actually added in R0. For example, with a counter of 90, R1 = 20 and R2 = 99,
 * the sum 110 is clamped to 99, the counter becomes 99 and the result is 9. When the result is
 * below 1 (signed), for instance because the counter already sits at the cap, memory is left
 * untouched. Cycle costs are charged per block, and the BX at the end goes back to the caller or
 * to another address.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207E9E0(RecompContext ctx)
        {
        NoteEntry(0x0207E9E0);

            // Thumb @ 0x0207E9E0
            uint function = ctx.R14 & ~1u;

        // A pending resume re-enters at one of the two inner block labels instead of starting
        // over, skipping the first block's cycle charge and event check.
        if (HasPendingResume) {
            if (TakePendingResume(0x0207e9ee)) goto ARM_0207E9EE;
            if (TakePendingResume(0x0207e9f6)) goto ARM_0207E9F6;
        }

        Cycles += FetchCycles(0x0207e9e0, 6, true);
        NoteBlock(ctx, 0x0207E9E0);
        if (Cycles >= NextEvent) { HandleEvents(ctx, 0x0207E9E0); }

            // LDRH       R3,[R0]
            ctx.R3 = Halfword(ctx.R0);
            // ADD        R1,R3,R1
            ctx.R1 = ctx.R3 + ctx.R1;
            // LSL        R1,R1,#0x10
            ctx.R1 = ctx.R1 << 16;
            // LSR        R1,R1,#0x10
            ctx.R1 = ctx.R1 >> 16;
            // CMP        R1,R2
            uint lhs = ctx.R1;
            uint rhs = ctx.R2;
            uint difference = lhs - rhs;
            ctx.Z = difference == 0;
            // The sum is masked to 16 bits before this unsigned compare. BLS skips the clamp when
            // C is clear or Z is set, so R1 is replaced by R2 only when it is strictly greater.
            ctx.C = lhs >= rhs;
            // BLS        LAB_0207e9ee
            if (ctx.C && !ctx.Z) { Cycles += FetchCycles(0x0207e9e0, 1, true);
            // MOV        R1,R2
            ctx.R1 = ctx.R2;
            }
            else { Cycles += JumpCycles(0x0207e9ee, true); }
        ARM_0207E9EE:
            Cycles += FetchCycles(0x0207e9e0, 3, true);
            // SUB        R2,R1,R3
            ctx.R2 = ctx.R1 - ctx.R3;
            // CMP        R2,#0x1
            uint value = ctx.R2;
            uint operand = 1;
            uint result = value - operand;
            ctx.N = (int)result < 0;
            // BLT branches when N differs from V, so the store runs only when R2 is at least 1 as
            // a signed value. A zero or negative difference leaves the halfword unchanged.
            ctx.V = (int)((value ^ operand) & (value ^ result)) < 0;
            // BLT        LAB_0207e9f6
            if (ctx.N == ctx.V) { Cycles += FetchCycles(0x0207e9e0, 1, true);
            // STRH       R1,[R0]
            Write16(ctx.R0, (ushort)ctx.R1);
            }
            else { Cycles += JumpCycles(0x0207e9f6, true); }
        ARM_0207E9F6:
            Cycles += FetchCycles(0x0207e9e0, 2, true);
            // ADD        R0,R2,#0x0
            uint source = ctx.R2;
            // Adding zero copies R2 into R0 while setting the flags the way the Thumb ADD does.
            uint addend = 0;
            uint sum = source + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;

            // BX         R14
            {
                uint target = ctx.R14;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                // The function value is R14 as it was on entry, so an unchanged link register
                // means a normal return.
                if ((target & ~1u) == function)
                    goto ReturnToCaller;
            switch (target & ~1u) {
                case 0x0207e9ee:
                    goto ARM_0207E9EE;
                case 0x0207e9f6:
                    goto ARM_0207E9F6;
                // A target inside this function that is not a known block label raises an error.
                // Any other target is handed to IndirectJump.
                default:
                    { var address = target & ~1u; if (address >= 0x0207e9e2u && address < 0x0207e9fa) throw JumpError("FUN_0207E9E0", 0x0207e9f8, target); }
                    break;
            }
                uint returnAddress = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnAddress, function);
            }
        // CPSR bit 5 is the Thumb state bit, taken from bit 0 of the return address.
        ReturnToCaller:
            // Set the Thumb state from the return address
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
