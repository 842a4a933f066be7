/*
 * Initialises the counter state that FUN_020C3A30 later steps, for the object passed in R0, around
 * one or two calls through function pointers reached from that object. It saves R1–R7 and the
 * return address, calls the function at offset 48 of the table the object's first word points to,
 * then moves four words by R6 × 2048 and copies 48 bytes from the R1 pointer into +172. It then
 * sets +152 from a 5-bit field read through the pointer at +120, loads the limit at +168, stores
 * the R2 argument at +156, clears +160, +164 and +268, reloads +170 with 5, and calls FUN_0205F714
 * on the object plus 92. A nonzero second stack argument adds a call through table offset 44
 * before the registers are popped.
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
        public static void FUN_020C3AC8(RecompContext ctx) {
            Recomp.NoteEntry(34355912);
            // The caller's return address with the Thumb bit cleared, used to recognise the final
            // pop as a normal return.
            uint addr = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34355946)) goto L_020c3aea;
                if (Recomp.TakePendingResume(34355984)) goto L_020c3b10;
                if (Recomp.TakePendingResume(34356008)) goto L_020c3b28;
                if (Recomp.TakePendingResume(34356028)) goto L_020c3b3c;
                if (Recomp.TakePendingResume(34356074)) goto L_020c3b6a;
                if (Recomp.TakePendingResume(34356088)) goto L_020c3b78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355904, 12, true) + CPUTiming.FetchCycles(34355936, 5, true);
            Recomp.NoteBlock(ctx, 34355912);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34355912);
            // Pushes R1–R7 and R14 as eight words, lowest register at the lowest address, and
            // lowers SP by 32. From the new SP, the caller's stack arguments sit at SP+32, SP+36
            // and SP+40.
            uint uStack_20 = ctx.R13;
            uint dstStore = uStack_20 - 8 * 4;
            Memory.Write32(dstStore, ctx.R1);
            Memory.Write32(dstStore + 4, ctx.R2);
            Memory.Write32(dstStore + 8, ctx.R3);
            Memory.Write32(dstStore + 12, ctx.R4);
            Memory.Write32(dstStore + 16, ctx.R5);
            Memory.Write32(dstStore + 20, ctx.R6);
            Memory.Write32(dstStore + 24, ctx.R7);
            Memory.Write32(dstStore + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dstStore, 8, true);
            ctx.R13 = uStack_20 - 8 * 4;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // The R2 argument goes into its own saved slot at SP+4, because R2 is reused before
            // +156 is written.
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            // The caller's third stack argument is stored into +140.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 140;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = 0;
            // Overwrites the saved R1 slot with 0, so the final pop returns R1 = 0 instead of the
            // caller's R1.
            Memory.Write32(ctx.R13, ctx.R1);
            // Follows the object's first word to a table and takes the function pointer at its
            // offset 48. The call gets R0 = object, R1 = the R3 argument, R2 = the first stack
            // argument and R3 = 1.
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint uVar1 = ctx.R3;
            uint constant = 0;
            uint sum = uVar1 + constant;
            ctx.C = sum < uVar1;
            ctx.V = (int)((uVar1 ^ sum) & (constant ^ sum)) < 0;
            ctx.R1 = sum;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 48);
            ctx.R3 = 1;
            uint uVar2 = 1;
            ctx.N = (int)uVar2 < 0;
            ctx.Z = uVar2 == 0;
            // R6 is set to 1 before the call and read after it as the multiplier for the
            // adjustments below.
            ctx.R6 = uVar2;
            uint uVar3 = ctx.R7;
            // The odd return value marks Thumb state and corresponds to the L_020c3aea resume
            // label.
            ctx.R14 = 34355947;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar3, (uVar3 & 1) != 0);
            ctx.R14 = 34355947;
            Recomp.LookupFunc(uVar3)(ctx);
            // If the callee started an unwind that cannot resume here, the function leaves without
            // touching the object.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34355946)) return;
        L_020c3aea:
            Scheduler.Cycles += CPUTiming.FetchCycles(34355936, 11, true) + CPUTiming.FetchCycles(34355968, 8, true);
            ctx.R3 = ctx.R5;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24);
            // With R6 = 1, each step is 1 << 11 = 2048: words +24 and +28 grow by 2048, and words
            // +40 and +44 shrink by 2048.
            ctx.R0 = ctx.R6 << 11;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28);
            ctx.R0 = ctx.R6 << 11;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R5 + 28, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
            ctx.R0 = ctx.R6 << 11;
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R5 + 40, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44);
            ctx.R0 = ctx.R6 << 11;
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R5 + 44, ctx.R0);
            // Copy setup: the destination is object + 172, with six passes counted in R2.
            ctx.R3 = ctx.R3 + 172;
            ctx.R2 = 6;
        L_020c3b10:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34355968, 4, true);
            Recomp.NoteBlock(ctx, 34355984);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34355984);
            // Each pass moves two words from the R1-argument pointer and advances both pointers by
            // 8. Six passes therefore copy 48 bytes into +172 through +219.
            uint uVar4 = ctx.R4;
            uint uVar5 = uVar4;
            ctx.R0 = Memory.Read32(uVar5);
            ctx.R1 = Memory.Read32(uVar5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar5, 2, false);
            ctx.R4 = uVar4 + 8;
            uint uVar6 = ctx.R3;
            uint uVar7 = uVar6;
            Memory.Write32(uVar7, ctx.R0);
            Memory.Write32(uVar7 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar7, 2, true);
            ctx.R3 = uVar6 + 8;
            uint uVar8 = ctx.R2 - 1;
            ctx.Z = uVar8 == 0;
            ctx.R2 = uVar8;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34355984, true);
                goto L_020c3b10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34355968, 4, true) + CPUTiming.FetchCycles(34356000, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 120);
            ctx.R1 = 1;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // Shifting left by 17 and then right by 27 keeps bits 10–14 of that word as a value
            // from 0 to 31; only the value 3 leaves R1 at 1.
            ctx.R0 = ctx.R0 << 17;
            ctx.R0 = ctx.R0 >> 27;
            uint uVar9 = ctx.R0;
            uint constant2 = 3;
            uint sub = uVar9 - constant2;
            ctx.Z = sub == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34356008, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34356000, 1, true);
                ctx.R1 = 0;
            }
        L_020c3b28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34356000, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 152;
            // +152 receives 1 or 0, and FUN_020C3A30 does no counting while it is 0.
            Memory.Write32(ctx.R0, ctx.R1);
            uint uVar10 = ctx.R1;
            ctx.Z = uVar10 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34356028, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34356000, 5, true);
                // Only when +152 is 1 does the halfword at offset 20 of the +120 structure become
                // the limit at +168; otherwise +168 keeps its previous value.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 120);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 168;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
            }
        L_020c3b3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34356000, 2, true) + CPUTiming.FetchCycles(34356032, 16, true) + CPUTiming.FetchCycles(34356064, 5, true);
            ctx.R1 = ctx.R5;
            // The saved R2 argument becomes the word at +156, which FUN_020C3A30 tests to choose
            // between wrapping and clamping.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R1 + 156;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 160;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 164;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R2 = 5;
            ctx.R0 = ctx.R0 + 170;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = 67;
            // 67 << 2 = 268, so this clears the word at +268 using the zero still in R1.
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            uint uVar12 = ctx.R0;
            uint constant3 = 92;
            uint sum2 = uVar12 + constant3;
            ctx.C = sum2 < uVar12;
            ctx.V = (int)((uVar12 ^ sum2) & (constant3 ^ sum2)) < 0;
            // FUN_0205F714 is called with R0 = object + 92, R1 = 0 and R2 = 1.
            ctx.R0 = sum2;
            uint uVar13 = 1;
            ctx.N = (int)uVar13 < 0;
            ctx.Z = uVar13 == 0;
            ctx.R2 = uVar13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33945364, true);
            ctx.R14 = 34356075;
            // The direct call is registered with the L_020c3b6a resume point while it runs.
            Recomp.PushActiveCall(34356074);
            Funcs.FUN_0205F714(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356074)) return;
        L_020c3b6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34356064, 3, true);
            // The caller's second stack argument gates a call through offset 44 of the object's
            // table, with R0 = the object.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
            uint uVar14 = ctx.R0;
            uint constant4 = 0;
            uint sub2 = uVar14 - constant4;
            ctx.N = (int)sub2 < 0;
            ctx.Z = sub2 == 0;
            ctx.C = uVar14 >= constant4;
            ctx.V = (int)((uVar14 ^ constant4) & (uVar14 ^ sub2)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34356088, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34356064, 4, true);
                uint uVar15 = ctx.R5;
                uint constant5 = 0;
                uint sum3 = uVar15 + constant5;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0;
                ctx.C = sum3 < uVar15;
                ctx.V = (int)((uVar15 ^ sum3) & (constant5 ^ sum3)) < 0;
                ctx.R0 = sum3;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 44);
                uint uVar16 = ctx.R1;
                ctx.R14 = 34356089;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, (uVar16 & 1) != 0);
                ctx.R14 = 34356089;
                Recomp.LookupFunc(uVar16)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34356088)) return;
            }
        L_020c3b78:
            uint targetReturn;
            // Restores R1–R7, including the zeroed R1 slot, takes the saved R14 as the branch
            // target, and raises SP back by 32.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34356064, 1, true);
                uint uVar17 = ctx.R13;
                uint uVar18 = uVar17;
                ctx.R1 = Memory.Read32(uVar18);
                ctx.R2 = Memory.Read32(uVar18 + 4);
                ctx.R3 = Memory.Read32(uVar18 + 8);
                ctx.R4 = Memory.Read32(uVar18 + 12);
                ctx.R5 = Memory.Read32(uVar18 + 16);
                ctx.R6 = Memory.Read32(uVar18 + 20);
                ctx.R7 = Memory.Read32(uVar18 + 24);
                uint uVar19 = Memory.Read32(uVar18 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar18, 8, false);
                ctx.R13 = uVar17 + 8 * 4;
                targetReturn = uVar19;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetReturn, (targetReturn & 1) != 0);
                // A target matching the entry return address ends normally. One inside this
                // function's 176-byte range that is not a block label raises a jump error, and
                // anything else goes through IndirectJump and TailJump.
                if ((targetReturn & ~1u) == addr) goto UnwindReturn;
                switch (targetReturn & ~1u) {
                    case 34355946u: goto L_020c3aea;
                    case 34355984u: goto L_020c3b10;
                    case 34356008u: goto L_020c3b28;
                    case 34356028u: goto L_020c3b3c;
                    case 34356088u: continue;
                    default:
                        if ((targetReturn & ~1u) - 34355914u < 176u)
                            throw Recomp.JumpError(nameof(FUN_020C3AC8), 34356088, targetReturn);
                        var tailTarget = ctx.R14; Recomp.IndirectJump(ctx, targetReturn); Recomp.TailJump(ctx, tailTarget, addr);
                        goto UnwindReturn;
                }
            }
// Here the T bit comes from bit 0 of the popped return address rather than from R14.
UnwindReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020u) | ((targetReturn & 1u) << 5), 0xff);
            return;
        }
    }
}
