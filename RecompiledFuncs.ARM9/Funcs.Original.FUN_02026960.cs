/*
 * Removes the record at R1 from a two-way chain, where the word at R1+8 links to the previous
 * record, R1+12 to the next, and R0+28 and R0+32 hold the chain's first and last records. Each
 * neighbour that exists is rewired past R1. A missing neighbour instead makes the other one the
 * new first or last entry, with its outward link cleared. R1's own links are then zeroed and
 * control returns through R14, with cycle costs added per block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_02026960(RecompContext ctx) {
            Recomp.NoteEntry(0x02026960);
            // Bit 0 marks Thumb state, so it is masked off here to match later link values; the
            // return step compares against this to tell a normal return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // A resume recorded by the scheduler re-enters at the matching block instead of the
            // top; only these four block starts are accepted.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202696c)) goto L_0x0202696c;
                if (Recomp.TakePendingResume(0x02026978)) goto L_0x02026978;
                if (Recomp.TakePendingResume(0x02026984)) goto L_0x02026984;
                if (Recomp.TakePendingResume(0x02026990)) goto L_0x02026990;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 3, true);

            Recomp.NoteBlock(ctx, 0x02026960);
            // Timed events fire once the cycle count reaches the next deadline, before any memory
            // in this function is read or written.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02026960);
            }
            
            // R3 is the previous link; when nonzero, its next field (+12) takes R1's next and the
            // first-entry update is skipped.
            ctx.R3 = Loads.Word(ctx.R1 + 8);
            // cmp r3, #0
            {
                uint a = ctx.R3;
                ctx.Z = a == 0;
            };
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202696c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 3, true);
                ctx.R2 = Loads.Word(ctx.R1 + 12);
                // str r2, [r3, #12]
                Memory.Write32(ctx.R3 + 12, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026978, true);
                goto L_0x02026978;
            }
            // Reached only with no previous record: R1's next becomes the first entry at R0+28,
            // and its previous field is cleared.
            L_0x0202696c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 4, true);
            ctx.R3 = Loads.Word(ctx.R1 + 12);
            // str r3, [r0, #28]
            Memory.Write32(ctx.R0 + 28, ctx.R3);
            // cmp r3, #0
            {
                uint a = ctx.R3;
                ctx.Z = a == 0;
            };
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026978, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 2, true);
                ctx.R2 = 0x00000000;
                // str r2, [r3, #8]
                Memory.Write32(ctx.R3 + 8, ctx.R2);
            }
            L_0x02026978:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 3, true);
            // Mirror of the first half for the next link: with next at 0x100 and previous at
            // 0x200, the word at 0x108 becomes 0x200 and R0+32 is left alone.
            ctx.R2 = Loads.Word(ctx.R1 + 12);
            // cmp r2, #0
            {
                uint a = ctx.R2;
                uint b = 0x00000000;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ result)) < 0;
            };
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026984, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026960, 1, true) + CPUTiming.FetchCycles(0x02026980, 2, true);
                ctx.R0 = Loads.Word(ctx.R1 + 8);
                // str r0, [r2, #8]
                Memory.Write32(ctx.R2 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026990, true);
                goto L_0x02026990;
            }
            // Reached only with no next record: R1's previous becomes the last entry at R0+32, and
            // its next field is cleared.
            L_0x02026984:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026980, 4, true);
            ctx.R2 = Loads.Word(ctx.R1 + 8);
            // str r2, [r0, #32]
            Memory.Write32(ctx.R0 + 32, ctx.R2);
            // cmp r2, #0
            {
                uint a = ctx.R2;
                uint b = 0x00000000;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ result)) < 0;
            };
            if (ctx.Z) {
                // beq #0x02026990
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026990, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026980, 2, true);
                ctx.R0 = 0x00000000;
                // str r0, [r2, #12]
                Memory.Write32(ctx.R2 + 12, ctx.R0);
            }
            L_0x02026990:
            do {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026980, 4, true);
            // movs also sets N and Z from zero, so Z is set and N clear when the function returns.
            ctx.R0 = 0x00000000U;
            // movs r0, #0
            {
                uint result = ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            };
            // Clearing both of R1's links happens on every path, leaving the record fully
            // detached.
            ctx.R0 = 0x00000000;
            // str r0, [r1, #12]
            Memory.Write32(ctx.R1 + 12, ctx.R0);
            // str r0, [r1, #8]
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            uint callerRA_2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(callerRA_2, (callerRA_2 & 1) != 0);
            // The common case: R14 still equals the link saved at entry, so control leaves through
            // the bx.
            if ((callerRA_2 & ~1u) == returnAddress) goto L_0x02026a5c;
            switch (callerRA_2 & ~1u) {
                case 0x0202696c: goto L_0x0202696c;
                case 0x02026978: goto L_0x02026978;
                case 0x02026984: goto L_0x02026984;
                case 0x02026990: goto L_0x02026990;
                default: {
                    // Addresses 0x02026962 through 0x02026997 lie inside this function but are not
                    // block starts, so they raise a jump error; any other target is followed as an
                    // indirect jump, then a tail return to the saved caller.
                    if ((callerRA_2 & ~1u) - 0x02026962 < 54) throw Recomp.JumpError("FUN_02026960", 0x02026996, callerRA_2);
                    uint callerRA_2Saved = ctx.R14;
                    Recomp.IndirectJump(ctx, callerRA_2);
                    Recomp.TailJump(ctx, callerRA_2Saved, returnAddress);
                    break;
                }
            }
            } while(false);
            // bx r14 copies bit 0 of R14 into CPSR bit 5, the Thumb bit, so the caller resumes in
            // the state its link encodes.
            L_0x02026a5c:
            // bx r14
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
        }
    }
}
