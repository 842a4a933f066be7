/*
 * Searches a run of halfwords for one value and returns the address of the first match, or 0 if
 * none matches. R0 points at the first halfword, R1 holds the value and R2 holds how many
 * halfwords to check. For example, with R1 = 5, R2 = 3 and halfwords 7, 5: the first load misses,
 * R0 advances by 2 and R2 drops to 2, the second load matches, and R0 comes back as the start
 * address plus 2. Each block adds its cycle cost to the scheduler and services due events before
 * running.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02010CE4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33623268u);
            // The entry return address with its low bit cleared. The exit loop compares against it
            // to detect a plain return to the caller.
            uint lr = ctx.R14 & ~1u;
            // A pending resume re-enters at one of the three internal points and skips the checks
            // that would normally come before it.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33623272u)) goto L_02010CF0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33623284u)) goto L_02010CF4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33623286u)) goto L_02010D08;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33623264u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33623268u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33623268u);
            {
                uint _lhs_0 = ctx.R2;
                uint _rhs_0 = 0u;
                // Compares R2 with zero, so a count of zero returns 0 without reading any memory.
                uint alu_0 = _lhs_0 - _rhs_0;
                ctx.Z = alu_0 == 0u;
                ctx.C = _lhs_0 >= _rhs_0;
                ctx.V = ((_lhs_0 ^ _rhs_0) & (_lhs_0 ^ alu_0)) >> 31 != 0u;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33623284u, true);
                goto L_02010CF4;
            }
    L_02010CF0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33623264u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33623272u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33623272u);
            // The halfword is reloaded on every pass because the loop jumps back to this label
            // each time.
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            for (;;) {
                {
                    uint _lhs_1 = ctx.R3;
                    uint _rhs_1 = ctx.R1;
                    uint alu_1 = _lhs_1 - _rhs_1;
                    ctx.N = ((int)alu_1) < 0;
                    ctx.Z = alu_1 == 0u;
                    ctx.C = _lhs_1 >= _rhs_1;
                    ctx.V = ((_lhs_1 ^ _rhs_1) & (_lhs_1 ^ alu_1)) >> 31 != 0u;
                }
                // On a match, R0 still points at the matching halfword and becomes the result
                // unchanged.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33623286u, true);
                    goto L_02010D08;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33623264u, 3, true);
                ctx.R0 += 2u;
                {
                    uint _lhs_2 = ctx.R2;
                    uint _rhs_2 = 1u;
                    uint alu_2 = _lhs_2 - _rhs_2;
                    ctx.Z = alu_2 == 0u;
                    ctx.C = _lhs_2 >= _rhs_2;
                    ctx.V = ((_lhs_2 ^ _rhs_2) & (_lhs_2 ^ alu_2)) >> 31 != 0u;
                    // R2 counts the halfwords still to check. Reaching zero ends the search with
                    // no match.
                    ctx.R2 = alu_2;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33623272u, true);
                    goto L_02010CF0;
                }
                break;
            }
    L_02010CF4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33623264u, 1, true);
            {
                uint alu_3 = 0u;
                ctx.N = ((int)alu_3) < 0;
                ctx.Z = alu_3 == 0u;
                // The not-found result, reached for a zero count or an exhausted search.
                ctx.R0 = alu_3;
            }
    L_02010D08:
            for (;;) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33623264u, 1, true);
                uint mirT_3 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(mirT_3, (mirT_3 & 1u) != 0u);
                // Only a return to the entry link address ends the function normally.
                if ((mirT_3 & 4294967294u) == lr) {
                    break;
                }
                uint mirA_3 = mirT_3 & 4294967294u;
                switch (mirA_3) {
                    case 33623272u:
                        goto L_02010CF0;
                    case 33623284u:
                        goto L_02010CF4;
                    case 33623286u:
                        goto L_02010D08;
                    default: {
                        // Targets outside this function's address span become an indirect jump
                        // followed by a tail return. A target inside the span that matches no case
                        // raises a jump error.
                        if ((mirT_3 & ~1u) - 33623270u >= 18u) {
                            uint mirOldLR_3 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, mirT_3);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, mirOldLR_3, lr);
                        } else {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02010CE4", 33623286u, mirT_3);
                        }
                        break;
                    }
                }
                break;
            }
            // Sets the CPSR Thumb bit from bit 0 of R14, so the caller resumes in the instruction
            // set encoded in its return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((ctx.R14) & 1u) << 5), 255);
        }
    }
}
