/*
 * Five small routines, each working on a shared RecompContext of registers and flags plus the
 * scheduler's global Cycles counter. The first four move old R1 into R0 and old R0 into R1. They
 * then shift R2 left with flags updated, and jump to a fixed address placed in R3, passing the
 * caller's return address on through TailJump. The last routine jumps straight to R14. Each one
 * charges fetch, load and jump cycles and runs any due scheduler events before it changes a
 * register.
 */
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020856B4(RecompContext ctx) {
            NoteEntry(34100916);
            // Bit 0 of R14 marks the caller's instruction set, so it is cleared to get the plain
            // address that jump targets are compared against; for example, R14 = 1001 gives 1000.
            uint returnAddress = (ctx.R14&4294967294);
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100896,6,true);
            NoteBlock(ctx, 34100916);
            // Pending events run only once the cycle count reaches the next scheduled event, and
            // they are tagged with this block's start address.
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 34100916);
            }
            // R3 holds old R0 while R0 takes old R1; the add below then moves old R0 into R1.
            ctx.R3=ctx.R0;
            ctx.R0=ctx.R1;
            uint addend = ctx.R3;
            uint sum = addend + 0u;
            // Adding zero leaves the value unchanged; V uses the standard signed-overflow test for
            // addition, and N, Z and C are left untouched here.
            ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
            ctx.R1=sum;
            // A word read is charged because R3 is loaded with a constant jump address.
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34100928);
            ctx.R3=33528416;
            uint shifted = ctx.R2 << 2;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            // C takes the last bit shifted out, which is bit 30 of the original R2 for a shift by
            // 2; for example, R2 = 1073741824 shifts to 0, setting both Z and C.
            ctx.C = (ctx.R2 & 1073741824u) != 0;
            ctx.R2=shifted;
            uint target = ctx.R3;
            Cycles += CPUTiming.JumpCycles(target, (target&1) != 0);
            if ((target&4294967294) != (returnAddress)) {
                // Unsigned subtraction makes this one range test: targets from 34100918 to
                // 34100931 lie inside this routine's own body and raise JumpError. Targets below
                // that wrap to huge values and pass.
                if (((target&4294967294) - 34100918) < 14) {
                    throw JumpError("FUN_020856B4",34100926,target);
                }
                uint call = ctx.R14;
                // Runs the code at the target, then hands TailJump the R14 captured before the
                // jump together with the return address.
                IndirectJump(ctx, target);
                TailJump(ctx, call, returnAddress);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, so the caller resumes in
            // its own instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Works like FUN_020856B4 but shifts R2 by only 1.
        /// </summary>
        public static void FUN_020856C4(RecompContext ctx) {
            NoteEntry(34100932);
            uint returnAddress = (ctx.R14&4294967294);
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100928,6,true);
            NoteBlock(ctx, 34100932);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 34100932);
            }
            ctx.R3=ctx.R0;
            ctx.R0=ctx.R1;
            uint addend = ctx.R3;
            uint sum = addend + 0u;
            ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
            ctx.R1=sum;
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34100944);
            ctx.R3=33528416;
            uint shifted = ctx.R2 << 1;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            // With a shift by 1, C comes from bit 31 of the original R2.
            ctx.C = (ctx.R2 & 2147483648u) != 0;
            ctx.R2=shifted;
            uint target = ctx.R3;
            Cycles += CPUTiming.JumpCycles(target, (target&1) != 0);
            if ((target&4294967294) != (returnAddress)) {
                if (((target&4294967294) - 34100934) < 14) {
                    throw JumpError("FUN_020856C4",34100942,target);
                }
                uint call = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, call, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Performs the same steps as FUN_020856C4 at its own addresses.
        /// </summary>
        public static void FUN_020856D4(RecompContext ctx) {
            NoteEntry(34100948);
            uint returnAddress = (ctx.R14&4294967294);
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100928,6,true);
            NoteBlock(ctx, 34100948);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 34100948);
            }
            ctx.R3=ctx.R0;
            ctx.R0=ctx.R1;
            uint addend = ctx.R3;
            uint sum = addend + 0u;
            ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
            ctx.R1=sum;
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34100960);
            ctx.R3=33528416;
            uint shifted = ctx.R2 << 1;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R2 & 2147483648u) != 0;
            ctx.R2=shifted;
            uint target = ctx.R3;
            Cycles += CPUTiming.JumpCycles(target, (target&1) != 0);
            if ((target&4294967294) != (returnAddress)) {
                // The guarded range here is 34100950 to 34100963.
                if (((target&4294967294) - 34100950) < 14) {
                    throw JumpError("FUN_020856D4",34100958,target);
                }
                uint call = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, call, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Performs the same steps as FUN_020856B4, including the shift by 2, at its own addresses.
        /// </summary>
        public static void FUN_020856E4(RecompContext ctx) {
            NoteEntry(34100964);
            uint returnAddress = (ctx.R14&4294967294);
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100960,6,true);
            NoteBlock(ctx, 34100964);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 34100964);
            }
            ctx.R3=ctx.R0;
            ctx.R0=ctx.R1;
            uint addend = ctx.R3;
            uint sum = addend + 0u;
            ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
            ctx.R1=sum;
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34100976);
            ctx.R3=33528416;
            uint shifted = ctx.R2 << 2;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R2 & 1073741824u) != 0;
            ctx.R2=shifted;
            uint target = ctx.R3;
            Cycles += CPUTiming.JumpCycles(target, (target&1) != 0);
            if ((target&4294967294) != (returnAddress)) {
                // The guarded range here is 34100966 to 34100979.
                if (((target&4294967294) - 34100966) < 14) {
                    throw JumpError("FUN_020856E4",34100974,target);
                }
                uint call = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, call, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Both the target and the return address come from R14, so unless event handling changed
        /// R14, the jump is skipped and only the state bit is restored.
        /// </summary>
        public static void FUN_020856F4(RecompContext ctx) {
            NoteEntry(34100980);
            uint returnAddress = (ctx.R14&4294967294);
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100960,1,true);
            NoteBlock(ctx, 34100980);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 34100980);
            }
            uint target = ctx.R14;
            Cycles += CPUTiming.JumpCycles(target, (target&1) != 0);
            if ((target&4294967294) != (returnAddress)) {
                uint call = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, call, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
