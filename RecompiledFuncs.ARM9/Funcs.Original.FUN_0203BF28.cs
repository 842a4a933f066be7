/*
 * Reads two signed words at R1 and R1+4 and returns R0=1 only when both lie strictly between -4096
 * and 4096, otherwise R0=0. R5 and R4 record whether the first and second word passed. The second
 * test runs only if the first passed, and the final compare runs only if both passed. R3, R4, R5
 * and R14 are saved to the emulated stack and restored on exit, but R1 and R2 come back changed. A
 * pending resume can enter directly at any of the three inner labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203BF28(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203bf28);
                uint unwindTarget = ctx.R14 & 0xfffffffe;
                // On a resumed entry, TakePendingResume is checked for each label address in turn,
                // and the first match jumps straight into the body, skipping the push and entry
                // accounting.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x203bf42)) {
                        goto LAB_0203bf42;
                    }
                    if (Recomp.TakePendingResume(0x203bf50)) {
                        goto LAB_0203bf50;
                    }
                    if (Recomp.TakePendingResume(0x203bf60)) {
                        goto LAB_0203bf60;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf20, 8, true);
                Recomp.NoteBlock(ctx, 0x203bf28);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x203bf28);
                }
                // push {R3, R4, R5, R14}
                uint stackPointer = ctx.R13;
                // The four registers are stored at descending addresses below R13, lowest register
                // lowest, so the pop at the end reads them back in the same order from R13.
                uint frame = stackPointer - 16;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackPointer - 16;
                // R3 = ReadWord(R1);
                ctx.R3 = Loads.Word(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203bf64);
                // R0, R4 and R5 start at zero, so any failed check falls through with the result
                // still 0.
                ctx.R2 = 0xfffff000;
                ctx.R0 = 0;
                ctx.R4 = 0;
                ctx.R5 = 0;
                uint firstValue = ctx.R3;
                uint firstLower = ctx.R2;
                uint firstLowerDiff = firstValue - firstLower;
                ctx.N = (int)firstLowerDiff < 0;
                ctx.Z = firstLowerDiff == 0;
                ctx.V = (int)((firstValue ^ firstLower) & (firstValue ^ firstLowerDiff)) < 0;
                // Z set, or N differing from V, means the signed value is at most -4096
                // (0xfffff000), so R5 stays 0. For example, 0xfffff000 gives a difference of 0 and
                // fails.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf42, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf20, 4, true);
                    ctx.R2 = 1;
                    // 1 shifted left by 12 is 4096, the upper bound.
                    ctx.R2 = ctx.R2 << 12;
                    uint firstUpperValue = ctx.R3;
                    uint firstUpper = ctx.R2;
                    uint firstUpperDiff = firstUpperValue - firstUpper;
                    ctx.N = (int)firstUpperDiff < 0;
                    ctx.V = (int)((firstUpperValue ^ firstUpper) & (firstUpperValue ^ firstUpperDiff)) < 0;
                    // N equal to V means the signed value is at least 4096, so 0x1000 fails and
                    // 0x0fff passes.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf42, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 1, true);
                        ctx.R5 = 1;
                    }
                }
            LAB_0203bf42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 2, true);
                // R5 is zero when the first word failed, so the second read is skipped and R4
                // stays 0.
                ctx.Z = ctx.R5 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf50, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 4, true);
                    // R3 = ReadWord(R1 + 4);
                    ctx.R3 = Loads.Word(ctx.R1 + 4);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203bf64);
                    ctx.R2 = 0xfffff000;
                    uint secondValue = ctx.R3;
                    uint secondLower = ctx.R2;
                    uint secondLowerDiff = secondValue - secondLower;
                    ctx.N = (int)secondLowerDiff < 0;
                    ctx.Z = secondLowerDiff == 0;
                    ctx.V = (int)((secondValue ^ secondLower) & (secondValue ^ secondLowerDiff)) < 0;
                    if (ctx.Z || ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf50, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 1, true);
                        ctx.R4 = 1;
                    }
                }
            LAB_0203bf50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 2, true);
                uint secondInRange = ctx.R4;
                uint secondInRangeDiff = secondInRange - 0;
                ctx.N = (int)secondInRangeDiff < 0;
                ctx.Z = secondInRangeDiff == 0;
                ctx.C = true;
                ctx.V = false;
                // Only a second word that passed reaches the final compare. That compare rereads
                // R1+4 and tests it against 4096 again before setting R0. Example: words -2048 and
                // 4095 give R0=1, while -2048 and 4096 give R0=0.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf60, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 5, true);
                    // R2 = ReadWord(R1 + 4);
                    ctx.R2 = Loads.Word(ctx.R1 + 4);
                    // R1 is overwritten here, so the caller's pointer in R1 is not preserved.
                    ctx.R1 = 1;
                    ctx.R1 = ctx.R1 << 12;
                    uint secondUpperValue = ctx.R2;
                    uint secondUpper = ctx.R1;
                    uint secondUpperDiff = secondUpperValue - secondUpper;
                    ctx.N = (int)secondUpperDiff < 0;
                    ctx.Z = secondUpperDiff == 0;
                    ctx.C = secondUpperValue >= secondUpper;
                    ctx.V = (int)((secondUpperValue ^ secondUpper) & (secondUpperValue ^ secondUpperDiff)) < 0;
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf60, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf40, 1, true);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R0 = 1;
                    }
                }
            LAB_0203bf60:
                uint returnAddress;
                uint target;
                // The loop pops the saved frame and dispatches on the popped PC. A return to the
                // entry address ends the routine, an inner label address jumps back into the body,
                // and 0x203bf60 pops again.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203bf60, 1, true);
                    // pop {R3, R4, R5, PC}
                    uint savedStackPointer = ctx.R13;
                    ctx.R3 = Memory.Read32(savedStackPointer);
                    ctx.R4 = Memory.Read32(savedStackPointer + 4);
                    ctx.R5 = Memory.Read32(savedStackPointer + 8);
                    returnAddress = Memory.Read32(savedStackPointer + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(savedStackPointer, 4, false);
                    ctx.R13 = savedStackPointer + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                    // The popped value is compared with bit 0 cleared, because bit 0 only carries
                    // the Thumb flag.
                    if ((returnAddress & 0xfffffffe) == unwindTarget) {
                        goto Returned;
                    }
                    target = returnAddress & 0xfffffffe;
                    switch (target) {
                        case 0x203bf42:
                            goto LAB_0203bf42;
                        case 0x203bf50:
                            goto LAB_0203bf50;
                    }
                } while (target == 0x203bf60);
                // Addresses from 0x203bf2a to 0x203bf67 that were not handled above throw. Any
                // other address leaves as an indirect jump followed by a tail jump back toward the
                // entry return address.
                if ((returnAddress & 0xfffffffe) - 0x203bf2a < 62) {
                    throw Recomp.JumpError("FUN_0203BF28", 0x203bf60, returnAddress);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, unwindTarget);
            Returned:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
