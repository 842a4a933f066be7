/*
 * Walks four 12-byte entries, with the index 0 through 3 held in R5, starting at the literal word
 * at 0x03802104 minus 236. For each entry it copies the entry's first word into a word table whose
 * base is the literal at 0x03802108. It then does one of two things, depending on bits of that
 * entry word. Either it polls bit 31 of the word at the 0x03802104 address until the bit is clear,
 * or it calls FUN_037FE758 or FUN_037FE700 with the index in R0. The slots saved for R1 and R2
 * double as locals, so the final pop returns those locals in R1 and R2.
 */
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Entry points: 03802094
        public static void FUN_03802094(RecompContext ctx) {
            Recomp.NoteEntry(0x03802094);
            uint originalReturnAddress = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x038020B6)) { goto L_b6; }
                if (Recomp.TakePendingResume(0x038020D0)) { goto L_d0; }
                if (Recomp.TakePendingResume(0x038020DE)) { goto L_de; }
                if (Recomp.TakePendingResume(0x038020EE)) { goto L_ee; }
                if (Recomp.TakePendingResume(0x038020F0)) { goto L_f0; }
                if (Recomp.TakePendingResume(0x038020F6)) { goto L_f6; }
            }
            Scheduler.Cycles += 40L;
            Recomp.NoteBlock(ctx, 0x03802094);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802094); }
            uint pushBase = ctx.R13 - 32u;
            Memory.Write32(pushBase, ctx.R1);
            Memory.Write32(pushBase + 4u, ctx.R2);
            Memory.Write32(pushBase + 8u, ctx.R3);
            Memory.Write32(pushBase + 12u, ctx.R4);
            Memory.Write32(pushBase + 16u, ctx.R5);
            Memory.Write32(pushBase + 20u, ctx.R6);
            Memory.Write32(pushBase + 24u, ctx.R7);
            Memory.Write32(pushBase + 28u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushBase, 8);
            ctx.R13 = pushBase;
            ctx.R0 = 2u;
            // 2 << 30 = 0x80000000, and shifting that right by 6 gives 0x02000000, the mask tested
            // at L_de; it is kept in the stack slot at SP + 4.
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 6;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(0x03802104);
            ctx.R6 = Word(0x03802104);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 236;
            // The slot at SP is overwritten with the literal minus 236, which is the entry base
            // read back at L_de.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R4 = Word(0x03802104);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 30;
            ctx.R5 = 0u;
            ctx.R6 = ctx.R6 - 236;
            ctx.R4 = ctx.R4 - 236;
            // R7 = 0x80000000 >> 2 = 0x20000000, the value that bits 29:28 must match (binary 10)
            // for the polling path.
            ctx.R7 = ctx.R0 >> 2;
L_b6:
            Scheduler.Cycles += 32L;
            Recomp.NoteBlock(ctx, 0x038020B6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038020B6); }
            ctx.R0 = 12u;
            ctx.R3 = ctx.R5;
            Scheduler.Cycles += Multiply(ctx.R3);
            // Entry offset: for example, index 2 gives 12 * 2 = 24 bytes past the base.
            ctx.R3 = ctx.R0 * ctx.R3;
            ctx.R2 = Word(ctx.R3 + ctx.R6);
            ctx.R0 = Word(0x03802108);
            ctx.R1 = ctx.R5 << 2;
            // The table slot is index * 4, so entry 3 writes at table base + 12.
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            ctx.R0 = 3u;
            // R4 and R6 hold the same base, so this reads the same word that was just copied into
            // the table.
            ctx.R1 = Word(ctx.R3 + ctx.R4);
            ctx.R0 = ctx.R0 << 28;
            ctx.R0 = ctx.R0 & ctx.R1;
            // Masks bits 29:28 with 0x30000000, and only a result of 0x20000000 takes the polling
            // path at L_d0.
            ctx.Z = ctx.R0 == ctx.R7;
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto L_de;
            }
L_d0:
            Scheduler.Cycles += 16L;
            Recomp.NoteBlock(ctx, 0x038020D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038020D0); }
            ctx.R0 = Word(0x03802104);
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 30;
            // Spins until bit 31 of the word at the unadjusted literal address reads as zero,
            // checking for scheduler events on each pass.
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto L_d0;
            }
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L_f6;
L_de:
            Scheduler.Cycles += 16L;
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = Word(ctx.R3 + ctx.R0);
            ctx.R0 = Word(ctx.R13 + 4);
            // Tests bit 25 of the entry word: if it is set the code calls FUN_037FE758, and if it
            // is clear it calls FUN_037FE700, each with the index in R0.
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto L_f0;
            }
            Scheduler.Cycles += 6L;
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38020EF;
            Recomp.PushActiveCall(0x38020EE);
            Funcs.FUN_037FE700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038020EE)) { return; }
L_ee:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L_f6;
L_f0:
            Scheduler.Cycles += 6L;
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38020F7;
            Recomp.PushActiveCall(0x38020F6);
            Funcs.FUN_037FE758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038020F6)) { return; }
L_f6:
            Scheduler.Cycles += 6L;
            ctx.R5 = ctx.R5 + 1;
            ctx.N = (int)(ctx.R5 - 3u) < 0;
            ctx.Z = ctx.R5 == 3u;
            ctx.C = ctx.R5 >= 3u;
            ctx.V = (int)((ctx.R5 ^ 3u) & (ctx.R5 ^ (ctx.R5 - 3u))) < 0;
            // Branches back while R5 <= 3 unsigned. After the increment, R5 = 1 or 2 has C clear
            // and R5 = 3 has Z set, so only R5 = 4 exits, which gives four passes.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += 4L;
                goto L_b6;
            }
            Scheduler.Cycles += 10L;
            // Restores R1 through R7 from the frame, where R1 and R2 receive the locals stored at
            // SP and SP + 4, not their entry values.
            ctx.R1 = Memory.Read32(ctx.R13);
            ctx.R2 = Memory.Read32(ctx.R13 + 4);
            ctx.R3 = Memory.Read32(ctx.R13 + 8);
            ctx.R4 = Memory.Read32(ctx.R13 + 12);
            ctx.R5 = Memory.Read32(ctx.R13 + 16);
            ctx.R6 = Memory.Read32(ctx.R13 + 20);
            ctx.R7 = Memory.Read32(ctx.R13 + 24);
            Scheduler.Cycles -= SequentialSaving(ctx.R13, 7);
            ctx.R13 += 28;
            ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            uint poppedReturnAddress = ctx.R3;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~(uint)1) != originalReturnAddress) {
                uint __target = ctx.R3 & ~(uint)1;
                // A popped address that matches a label in this loop re-enters the loop there
                // instead of returning.
                if (__target == 0x038020B6) { goto L_b6; }
                if (__target == 0x038020D0) { goto L_d0; }
                if (__target == 0x038020DE) { goto L_de; }
                if (__target == 0x038020F0) { goto L_f0; }
                if (__target == 0x038020F6) { goto L_f6; }
                if (__target >= 0x03802096 && __target < 0x03802102) {
                     throw Recomp.JumpError("FUN_03802094", 0x03802100, ctx.R3);
                }
                uint __retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((poppedReturnAddress & 1) << 5), 0xFF);
        }
    }
}
