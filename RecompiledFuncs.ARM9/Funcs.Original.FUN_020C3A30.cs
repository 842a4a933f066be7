/*
 * Steps a per-object counter in the structure that R0 points to, using the fields FUN_020C3AC8
 * initialises. When the word at +152 is zero, it only sets the word at +160 to 1. Otherwise,
 * unless the word at +164 is nonzero, it counts the halfword at +170 down. Each time that halfword
 * reaches zero, it reloads it with 5 and advances the word at +124 against the halfword limit at
 * +168. If the word at +156 is nonzero, the count wraps to 0 at the limit; if it is zero, the
 * count stops at limit minus 1 and +160 is latched to 1.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020C3A30(RecompContext ctx) {
            Recomp.NoteEntry(34355760);
            // addr is the caller's return address with the Thumb bit cleared; the exit dispatch
            // compares branch targets with it to recognise a plain return.
            uint addr = ctx.R14 & 0xfffffffe;
            // While an unwind is being resumed, TakePendingResume claims the saved point and jumps
            // straight to that block, skipping the entry checks; a block not listed here cannot be
            // re-entered this way.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34355840)) goto L_020c3a80;
                if (Recomp.TakePendingResume(34355844)) goto L_020c3a84;
                if (Recomp.TakePendingResume(34355874)) goto L_020c3aa2;
                if (Recomp.TakePendingResume(34355876)) goto L_020c3aa4;
                if (Recomp.TakePendingResume(34355896)) goto L_020c3ab8;
                if (Recomp.TakePendingResume(34355904)) goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355744, 5, true);
            Recomp.NoteBlock(ctx, 34355760);
            // Pending scheduler events run once the cycle count reaches the next event time,
            // before the block does its work.
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34355760);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 152;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint uVar1 = ctx.R1;
            ctx.Z = uVar1 == 0;
            // A zero word at +152 skips all counting; L_020c3ab8 then only writes 1 to +160.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355896, true);
                goto L_020c3ab8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355744, 3, true) + CPUTiming.FetchCycles(34355776, 2, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 164;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint uVar2 = ctx.R1;
            uint constant2 = 0;
            uint sub2 = uVar2 - constant2;
            ctx.N = (int)sub2 < 0;
            ctx.Z = sub2 == 0;
            ctx.C = uVar2 >= constant2;
            ctx.V = (int)((uVar2 ^ constant2) & (uVar2 ^ sub2)) < 0;
            // Any nonzero word at +164 freezes the counter, and the function returns without
            // writing anything.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
                goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355776, 12, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 170;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            // The halfword at +170 is decremented in 16 bits. From the 5 written on reload, it
            // reaches zero on every fifth call (5, 4, 3, 2, 1, 0). A stored 0 would instead wrap
            // to 65535.
            ctx.R2 = ctx.R1 - 1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 170;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 170;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            uint uVar3 = ctx.R1;
            uint constant3 = 0;
            uint sub3 = uVar3 - constant3;
            ctx.N = (int)sub3 < 0;
            ctx.Z = sub3 == 0;
            ctx.C = uVar3 >= constant3;
            ctx.V = (int)((uVar3 ^ constant3) & (uVar3 ^ sub3)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
                goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355776, 2, true) + CPUTiming.FetchCycles(34355808, 7, true);
            ctx.R1 = ctx.R0;
            // Reloading +170 with 5 restarts the five-call period before the word counter is
            // touched.
            ctx.R2 = 5;
            ctx.R1 = ctx.R1 + 170;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 156;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint uVar4 = ctx.R1;
            ctx.Z = uVar4 == 0;
            // The word at +156 selects the mode: zero goes to the clamping path at L_020c3a84, and
            // nonzero wraps below.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355844, true);
                goto L_020c3a84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355808, 8, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 124);
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 168;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            // The incremented count is stored before the compare, so it stays in +124 when the
            // branch leaves early.
            Memory.Write32(ctx.R0 + 124, ctx.R2);
            uint uVar5 = ctx.R2;
            uint uVar6 = ctx.R1;
            uint sub5 = uVar5 - uVar6;
            ctx.N = (int)sub5 < 0;
            ctx.Z = sub5 == 0;
            ctx.C = uVar5 >= uVar6;
            ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ sub5)) < 0;
            // N != V is signed less-than. With a limit of 5, a new count of 4 gives 4 - 5 = -1 (N
            // set, V clear), so the function returns keeping 4. A count of 5 gives 0, so it falls
            // through and the count is reset to 0.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
                goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355808, 1, true);
            uint uVar7 = 0;
            ctx.N = (int)uVar7 < 0;
            ctx.Z = uVar7 == 0;
            ctx.R1 = uVar7;
        // Shared store of R1 into +124: 0 from the wrap path, or limit minus 1 from the clamping
        // path.
        L_020c3a80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355840, 2, true);
            Recomp.NoteBlock(ctx, 34355840);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34355840);
            Memory.Write32(ctx.R0 + 124, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
            goto L_020c3ac0;
        // Clamping path: once +160 is nonzero, this path returns at once and the counter no longer
        // moves.
        L_020c3a84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355840, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 160;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint uVar8 = ctx.R1;
            uint constant5 = 0;
            uint sub6 = uVar8 - constant5;
            ctx.N = (int)sub6 < 0;
            ctx.Z = sub6 == 0;
            ctx.C = uVar8 >= constant5;
            ctx.V = (int)((uVar8 ^ constant5) & (uVar8 ^ sub6)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
                goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355840, 8, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 124);
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 168;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            Memory.Write32(ctx.R0 + 124, ctx.R2);
            uint uVar9 = ctx.R2;
            uint uVar10 = ctx.R1;
            // Only N and V are set because only the signed less-than test follows. R2 becomes 0
            // while the new count is below +168, and 1 once it reaches the limit.
            uint sub7 = uVar9 - uVar10;
            ctx.N = (int)sub7 < 0;
            ctx.V = (int)((uVar9 ^ uVar10) & (uVar9 ^ sub7)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355874, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34355840, 1, true) + CPUTiming.FetchCycles(34355872, 1, true);
                ctx.R2 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34355876, true);
                goto L_020c3aa4;
            }
        // The new count is below the limit, so 0 is latched and the incremented count is kept.
        L_020c3aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355872, 1, true);
            ctx.R2 = 0;
        L_020c3aa4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355872, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 160;
            // The result is written to +160 either way; a 0 returns immediately.
            Memory.Write32(ctx.R1, ctx.R2);
            uint uVar11 = ctx.R2;
            uint constant6 = 0;
            uint sub8 = uVar11 - constant6;
            ctx.N = (int)sub8 < 0;
            ctx.Z = sub8 == 0;
            ctx.C = uVar11 >= constant6;
            ctx.V = (int)((uVar11 ^ constant6) & (uVar11 ^ sub8)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355904, true);
                goto L_020c3ac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355872, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 168;
            // With a limit of 5, the count is written back as 4, so +124 rests at limit minus 1.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            uint uVar12 = ctx.R1;
            uint constant7 = 1;
            uint sub9 = uVar12 - constant7;
            ctx.N = (int)sub9 < 0;
            ctx.Z = sub9 == 0;
            ctx.C = uVar12 >= constant7;
            ctx.V = (int)((uVar12 ^ constant7) & (uVar12 ^ sub9)) < 0;
            ctx.R1 = sub9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34355840, true);
            goto L_020c3a80;
        // Reached only when +152 is zero: it writes 1 to +160 and sets flags from the address sum
        // without using them.
        L_020c3ab8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355872, 4, true);
            ctx.R1 = ctx.R0;
            ctx.R2 = 1;
            uint uVar13 = ctx.R1;
            uint constant8 = 160;
            uint sum = uVar13 + constant8;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < uVar13;
            ctx.V = (int)((uVar13 ^ sum) & (constant8 ^ sum)) < 0;
            ctx.R1 = sum;
            Memory.Write32(ctx.R1, ctx.R2);
        // Every path ends here, branching to one fixed target word loaded from memory. The loop
        // decides whether that target is the caller's return, a block of this function or an
        // outside routine.
        L_020c3ac0:
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34355904, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34355908);
                ctx.R3 = 33735521;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address ends the function normally.
                if ((target & ~1u) == addr) goto UnwindReturn;
                switch (target & ~1u) {
                    case 34355840u: goto L_020c3a80;
                    case 34355844u: goto L_020c3a84;
                    case 34355874u: goto L_020c3aa2;
                    case 34355876u: goto L_020c3aa4;
                    case 34355896u: goto L_020c3ab8;
                    case 34355904u: continue;
                    default:
                        // A target inside this function's own range that matches no block label
                        // cannot be entered, so it raises a jump error.
                        if ((target & ~1u) - 34355762 < 150) throw Recomp.JumpError(nameof(FUN_020C3A30), 34355906, target);
                        // Any other target is run through IndirectJump, after which TailJump
                        // receives the entry R14 and addr.
                        uint tailDst = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, tailDst, addr);
                        goto UnwindReturn;
                }
            }
// Bit 0 of R14 selects the instruction set on return, so it is copied into the CPSR T bit (bit 5)
// with all other bits kept; for example, an odd R14 sets bit 5.
UnwindReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020u) | ((ctx.R14 & 1u) << 5), 0xff);
            return;
        }
    }
}
