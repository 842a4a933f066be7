/*
 * Adds the step at offset 0x38 of the record in r0 to its counter at offset 0x2c. It then calls
 * through the function pointer at offset 0x24 of the table found at [[r0+8]+0x20]. The arguments
 * are r0 = the word at [r0+8], r1 = offset 0x30, r2 = the old counter and r3 = the step. It pops
 * the saved registers and returns whatever the callee left in r0.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020077D8(RecompContext ctx) {
            Recomp.NoteEntry(0x020077D8u);
            var __retAddr = ctx.R14 & ~1u;
            // While resuming an unwind at 0x020077ee, this skips the prologue and goes to the pop.
            if (Recomp.HasPendingResume) if (Recomp.TakePendingResume(0x020077eeu)) goto LAB_020077ee;
            // The block straddles two 32-byte regions: four fetches in the 0x020077C0 region and
            // seven in the 0x020077E0 region, eleven instructions in all.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020077C0u, 4, thumb: true) + CPUTiming.FetchCycles(0x020077E0u, 7, thumb: true);
            Recomp.NoteBlock(ctx, 0x020077D8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020077D8u);
            var __origSP = ctx.R13;
            var __stackStart = __origSP - 0x10u;
            // Emulates push {r4, r5, r6, lr} with the lowest register at the lowest address; no
            // locals follow.
            Memory.Write32(__stackStart, ctx.R4);
            Memory.Write32(__stackStart + 0x4u, ctx.R5);
            Memory.Write32(__stackStart + 0x8u, ctx.R6);
            Memory.Write32(__stackStart + 0xcu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackStart, 4, true);
            ctx.R13 = __origSP - 0x10u;
            ctx.R6 = Loads.Word(ctx.R0 + 8); // ldr r6, [r0, #8];
            ctx.R2 = Loads.Word(ctx.R0 + 44); // ldr r2, [r0, #0x2c];
            ctx.R3 = Loads.Word(ctx.R0 + 56); // ldr r3, [r0, #0x38];
            ctx.R5 = Loads.Word(ctx.R6 + 32); // ldr r5, [r6, #0x20];
            // Example: counter 0x40 and step 0x8 store 0x48 at offset 0x2c, while r2 keeps 0x40 as
            // the callee's third argument.
            ctx.R4 = ctx.R2 + ctx.R3; // add r4, r2, r3;
            Memory.Write32(ctx.R0 + 44, ctx.R4); // str r4, [r0, #0x2c];
            ctx.R1 = Loads.Word(ctx.R0 + 48); // ldr r1, [r0, #0x30];
            // Reads the table slot at offset 0x24 where FUN_020077C0 reads offset 0x20; every
            // other step matches.
            ctx.R4 = Loads.Word(ctx.R5 + 36); // ldr r4, [r5, #0x24];
            { // add r0, r6, #0x0;
                var __lhs = ctx.R6;
                var __rhs = 0x0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = ((__lhs ^ __res) & (__rhs ^ __res) & 0x80000000u) != 0;
                ctx.R0 = __res;
            }
            ctx.R14 = 0x020077efu; // adr r14, 0x020077ee;
            // Branch cost is charged for the target in r4, Thumb or ARM by its bit 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R4, (ctx.R4 & 1u) != 0u); // bx r4;
            ctx.R14 = 0x020077efu; // adr r14, 0x020077ee;
            // Runs the function found for r4's address with LR pointing at the pop label.
            Recomp.LookupFunc(ctx.R4)(ctx);
            // An unwind that is not resuming at this point returns without popping.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020077eeu)) return;
            LAB_020077ee:
            do { // LAB_020077ee
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020077E0u, 1, thumb: true);
                // Restores r4 to r6 and reads the saved LR as the new PC.
                var __stackSrc = ctx.R13;
                ctx.R4 = Memory.Read32(__stackSrc);
                ctx.R5 = Memory.Read32(__stackSrc + 0x4u);
                ctx.R6 = Memory.Read32(__stackSrc + 0x8u);
                var __cpsrPop = Memory.Read32(__stackSrc + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackSrc, 4, false);
                ctx.R13 = __stackSrc + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__cpsrPop, (__cpsrPop & 1u) != 0u);
                if ((__cpsrPop & ~1u) == __retAddr) goto LAB_020077d8_done;
                var __oldLR = ctx.R14; var __tgt = __cpsrPop & ~1u;
                // Exact LR address for unwind checks (clear only the thumb bit, bit 0).
                switch (__tgt) {
                    // Function LR resume points.
                    case 0x020077eeu: goto LAB_020077ee;
                    default: {
                        // Targets from 0x020077d9 to 0x020077ef other than the resume label throw;
                        // others go through IndirectJump and TailJump.
                        if ((__cpsrPop & ~1u) >= 0x020077d8u + 1u &&
                            (__cpsrPop & ~1u) <= 0x020077eeu + 1u)
                            throw Recomp.JumpError("FUN_020077D8", 0x020077eeu, __cpsrPop);
                        Recomp.IndirectJump(ctx, __cpsrPop); Recomp.TailJump(ctx, __oldLR, __retAddr); break;
                    }
                }
            LAB_020077d8_done:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__cpsrPop & 1u) << 5, 0xFF);
                return;
            } while (true);
        }
    }
}
