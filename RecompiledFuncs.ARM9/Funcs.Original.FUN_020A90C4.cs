/*
 * Decrements the 32-bit count at R0+4, writes the result back and sets N, Z, C and V as a
 * subtraction of 1 would, then returns to the address in R14. The return path follows the same
 * pattern as the other functions: a return to the caller's own address sets the CPSR Thumb bit,
 * and any other target is checked against this function's range before an indirect jump.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020A90C4(RecompContext ctx)
            {
                NoteEntry(34246852u);
                UInt32 r14_8216_65 = (UInt32)(ctx.R14 & 4294967294u);
                Scheduler.Cycles += CPUTiming.FetchCycles(34246848u, 4, true);
                NoteBlock(ctx, 34246852u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34246852u);
                ctx.R1 = (UInt32)Loads.Word((UInt32)(ctx.R0 + 4u));
                UInt32 op1_8217_67 = (UInt32)ctx.R1;
                UInt32 op2_8218_68 = (UInt32)(1u);
                // A count of 0 wraps to 4294967295 with N set and C clear, while a count of 1
                // gives 0 with Z and C set.
                UInt32 suber_8219_70 = (UInt32)(op1_8217_67 - op2_8218_68);
                ctx.N = (Int32)(suber_8219_70) < 0;
                ctx.Z = suber_8219_70 == 0u;
                ctx.C = op1_8217_67 >= op2_8218_68;
                ctx.V = (Int32)((op1_8217_67 ^ op2_8218_68) & (op1_8217_67 ^ suber_8219_70)) < 0;
                ctx.R1 = (UInt32)(suber_8219_70);
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R0 + 4u), ctx.R1);
                UInt32 loaded_296_16_74 = (UInt32)(ctx.R14);
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_296_16_74, (loaded_296_16_74 & 1u) != 0u);
                // The non-return path is taken only when R14 no longer matches its value at entry.
                // In that case a target inside this function throws, and any other target goes
                // through IndirectJump and TailJump.
                if ((UInt32)(loaded_296_16_74 & 4294967294u) != r14_8216_65)
                {
                    if ((UInt32)(loaded_296_16_74 & 4294967294u) - 34246854u < 6u)
                    {
                        throw JumpError("FUN_020A90C4", 34246858u, loaded_296_16_74);
                    }

                    UInt32 r14_9_75 = (UInt32)(ctx.R14);
                    IndirectJump(ctx, loaded_296_16_74);
                    TailJump(ctx, r14_9_75, r14_8216_65);
                }

                // Bit 0 of R14 sets the Thumb bit (bit 5) in the CPSR for the caller.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((UInt32)(ctx.R14 & 1u) << 5), 255);
                return;
            }
        }
    }
}
