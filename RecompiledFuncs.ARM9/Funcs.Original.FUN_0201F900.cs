/*
 * Counts the results of repeated FUN_0201AEF0 calls and returns the count in R0. The first call
 * gets 0x0211f014 and 0; each later call gets that base again plus the previous nonzero result in
 * R1, until a call returns 0. A result counts when its halfword at +52 equals 1 and its halfword
 * at +56 equals the caller's R0. R4-R6 and LR sit in a 16-byte frame, and each pass through the
 * loop head checks for due events.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F900(RecompContext ctx) {
            Recomp.NoteEntry(0x0201f900);
            uint ret = ctx.R14 & ~1u;
            // Resume labels follow each call and loop branch, so an unwound call re-enters with
            // the saved frame intact.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0201f910)) goto L_0201f910;
                if (Recomp.TakePendingResume(0x0201f914)) goto L_0201f914;
                if (Recomp.TakePendingResume(0x0201f922)) goto L_0201f922;
                if (Recomp.TakePendingResume(0x0201f928)) goto L_0201f928;
                if (Recomp.TakePendingResume(0x0201f92c)) goto L_0201f92c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f900, 8, true);
            Recomp.NoteBlock(ctx, 0x0201f900);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f900);
            // Pushes R4, R5, R6 and LR as four words below SP and then lowers SP by 16.
            uint sp = ctx.R13; uint ea = sp - 16u;
            Memory.Write32(ea, ctx.R4);
            Memory.Write32(ea + 4, ctx.R5);
            Memory.Write32(ea + 8, ctx.R6);
            Memory.Write32(ea + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
            ctx.R13 = sp - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201f930);
            // R6 keeps the base from the literal at 0x0201f930 across calls, R5 keeps the argument
            // being matched, and R4 starts the count at 0.
            ctx.R6 = 0x0211f014;
            ctx.R5 = ctx.R0;
            uint op0 = ctx.R6, op1 = 0x0u, res2 = op0 + op1;
            ctx.C = res2 < op0;
            ctx.V = ((op0 ^ res2) & (op1 ^ res2)) >> 31 != 0u;
            ctx.R0 = res2;
            ctx.R1 = 0x0u;
            uint result3 = 0x0u;
            ctx.N = (result3 >> 31) != 0u;
            ctx.Z = result3 == 0u;
            ctx.R4 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aef0, true);
            ctx.R14 = 0x0201f911;
            Recomp.PushActiveCall(0x0201f910);
            Funcs.FUN_0201AEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f910)) return;
            L_0201f910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f900, 2, true);
            // If the first result is zero there is nothing to examine, so the function exits with
            // a count of 0.
            uint result4 = ctx.R0; ctx.Z = result4 == 0u;
            ctx.R1 = result4;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f92c, true);
                goto L_0201f92c;
            }
            // Loop head: the tests never change R1, so the current result is passed back into the
            // next call.
            L_0201f914:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f900, 3, true);
            Recomp.NoteBlock(ctx, 0x0201f914);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f914);
            // Both halfword tests must pass for the counter to increase. For example, with +52 =
            // 1, +56 = 7 and an argument of 7, R4 goes from 2 to 3; any mismatch skips the
            // increment.
            ctx.R0 = Loads.Halfword(ctx.R1 + 52u);
            uint op6 = ctx.R0, op7 = 0x1u, res8 = op6 - op7;
            ctx.Z = res8 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f922, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f900, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R1 + 56u);
                uint op9 = ctx.R0, op10 = ctx.R5, res11 = op9 - op10;
                ctx.Z = res11 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f922, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f920, 1, true);
                    uint op12 = ctx.R4, op13 = 0x1u, res14 = op12 + op13;
                    ctx.N = (res14 >> 31) != 0u; ctx.Z = res14 == 0u; ctx.C = res14 < op12;
                    ctx.V = ((op12 ^ res14) & (op13 ^ res14)) >> 31 != 0u;
                    ctx.R4 = res14;
                }
            }
            L_0201f922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f920, 3, true);
            // R0 is reloaded with the base from R6, because the halfword loads overwrote it; R1
            // still holds the current result.
            uint op15 = ctx.R6, op16 = 0x0u, res17 = op15 + op16;
            ctx.N = (res17 >> 31) != 0u; ctx.Z = res17 == 0u; ctx.C = res17 < op15;
            ctx.V = ((op15 ^ res17) & (op16 ^ res17)) >> 31 != 0u;
            ctx.R0 = res17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aef0, true);
            ctx.R14 = 0x0201f929;
            Recomp.PushActiveCall(0x0201f928);
            Funcs.FUN_0201AEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f928)) return;
            L_0201f928:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f920, 2, true);
            // A nonzero result loops back to the tests, and zero falls through to the exit.
            uint result18 = ctx.R0; ctx.Z = result18 == 0u;
            ctx.R1 = result18;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f914, true);
                goto L_0201f914;
            }
            L_0201f92c:
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201f920, 2, true);
                // Returns the count from R4 in R0 and pops R4-R6 and the saved LR.
                uint op22 = ctx.R4, op23 = 0x0u, res19 = op22 + op23;
                ctx.N = (res19 >> 31) != 0u; ctx.Z = res19 == 0u; ctx.C = res19 < op22;
                ctx.V = ((op22 ^ res19) & (op23 ^ res19)) >> 31 != 0u;
                ctx.R0 = res19;
                uint addr20 = ctx.R13;
                ctx.R4 = Memory.Read32(addr20); ctx.R5 = Memory.Read32(addr20 + 4); ctx.R6 = Memory.Read32(addr20 + 8);
                uint addr21 = Memory.Read32(addr20 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr20, 4, false);
                ctx.R13 = addr20 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr21, (addr21 & 1u) != 0);
                // Targets 0x0201f914, 0x0201f922 and 0x0201f92c continue inside the function.
                // Other addresses in 0x0201f902..0x0201f933 throw JumpError; for example,
                // 0x0201f918 - 0x0201f902 = 22, which is within 49.
                if ((addr21 & ~1u) != ret) {
                    switch (addr21 & ~1u) {
                        case 0x0201f914: goto L_0201f914;
                        case 0x0201f922: goto L_0201f922;
                        case 0x0201f92c: goto L_0201f92c;
                    }
                    if ((addr21 & ~1u) - 0x0201f902u <= 49u) throw Recomp.JumpError(nameof(FUN_0201F900), 0x0201f92e, addr21);
                    uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr21); Recomp.TailJump(ctx, saved, ret);
                }
                // Thumb state follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((addr21 & 1u) << 5), 0xff);
            }
        }
    }
}
