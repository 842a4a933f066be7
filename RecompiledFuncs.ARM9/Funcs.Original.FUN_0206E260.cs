/*
 * Runs one ARM9 routine on the CPU state in ctx, with incoming R0 as a base pointer held in R4
 * throughout. After saving R4–R7 and LR and reserving a 108-byte frame, it writes fixed words to
 * three memory-mapped addresses, fills a stack buffer at SP+0x3C through FUN_0206CDBC and
 * FUN_01FF877C, adjusts it from flag bits at R4+0xE9C, and passes it to FUN_0206E464 for R4+172
 * and for sixteen 200-byte records at R4+372. If the word at R4+168 is nonzero, a similar pass may
 * run for that pointer with six 184-byte records. Each step charges scheduler cycles, and call
 * sites can be resumed.
 */
#pragma warning disable CS9123

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its input in ctx.R0 and its return address in ctx.R14; R4 to R7 and SP come back
        /// restored from the saved frame, while R0 to R3 are left holding working values from the
        /// last step.
        /// </summary>
        public static void FUN_0206E260(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206E260);
            // Bit 0 of LR only selects the instruction set, so it is cleared here; the epilogue
            // compares the popped return address against this value to tell a plain return from a
            // jump elsewhere.
            var __ret = ctx.R14 & ~1u;
            // When an unwind is being resumed, control skips the prologue and jumps straight to
            // the label recorded for that address, which is either the point just after a call or
            // a branch target, relying on the frame already built on the emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206E286)) goto L_0206E286;
                if (Recomp.TakePendingResume(0x206E288)) goto L_0206E288;
                if (Recomp.TakePendingResume(0x206E29C)) goto L_0206E29C;
                if (Recomp.TakePendingResume(0x206E2B6)) goto L_0206E2B6;
                if (Recomp.TakePendingResume(0x206E2D4)) goto L_0206E2D4;
                if (Recomp.TakePendingResume(0x206E2E2)) goto L_0206E2E2;
                if (Recomp.TakePendingResume(0x206E2EA)) goto L_0206E2EA;
                if (Recomp.TakePendingResume(0x206E2EC)) goto L_0206E2EC;
                if (Recomp.TakePendingResume(0x206E2F6)) goto L_0206E2F6;
                if (Recomp.TakePendingResume(0x206E300)) goto L_0206E300;
                if (Recomp.TakePendingResume(0x206E30C)) goto L_0206E30C;
                if (Recomp.TakePendingResume(0x206E348)) goto L_0206E348;
                if (Recomp.TakePendingResume(0x206E34A)) goto L_0206E34A;
                if (Recomp.TakePendingResume(0x206E356)) goto L_0206E356;
                if (Recomp.TakePendingResume(0x206E35C)) goto L_0206E35C;
                if (Recomp.TakePendingResume(0x206E36C)) goto L_0206E36C;
                if (Recomp.TakePendingResume(0x206E36E)) goto L_0206E36E;
                if (Recomp.TakePendingResume(0x206E37C)) goto L_0206E37C;
                if (Recomp.TakePendingResume(0x206E38E)) goto L_0206E38E;
                if (Recomp.TakePendingResume(0x206E390)) goto L_0206E390;
                if (Recomp.TakePendingResume(0x206E3A2)) goto L_0206E3A2;
                if (Recomp.TakePendingResume(0x206E3B4)) goto L_0206E3B4;
                if (Recomp.TakePendingResume(0x206E3B6)) goto L_0206E3B6;
                if (Recomp.TakePendingResume(0x206E3D0)) goto L_0206E3D0;
                if (Recomp.TakePendingResume(0x206E3EE)) goto L_0206E3EE;
                if (Recomp.TakePendingResume(0x206E400)) goto L_0206E400;
                if (Recomp.TakePendingResume(0x206E410)) goto L_0206E410;
                if (Recomp.TakePendingResume(0x206E428)) goto L_0206E428;
                if (Recomp.TakePendingResume(0x206E42A)) goto L_0206E42A;
                if (Recomp.TakePendingResume(0x206E438)) goto L_0206E438;
                if (Recomp.TakePendingResume(0x206E440)) goto L_0206E440;
                if (Recomp.TakePendingResume(0x206E442)) goto L_0206E442;
            }
            // Charges instruction-fetch cycles for the first block, then lets the scheduler run
            // any events that have come due before the block's work starts.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E260, 16, true) + CPUTiming.FetchCycles(0x206E280, 1, true);
            Recomp.NoteBlock(ctx, 0x206E260u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206E260);
            // Pushes five words in ascending address order, R4, R5, R6, R7 and LR, at SP-20; the
            // epilogue reads the same five slots back in the same order, so the two must stay in
            // step.
            var pushSp = ctx.R13;
            var pushBase = pushSp - 20;
            Write32(pushBase, ctx.R4);
            Write32(pushBase + 4, ctx.R5);
            Write32(pushBase + 8, ctx.R6);
            Write32(pushBase + 12, ctx.R7);
            Write32(pushBase + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = pushSp - 20;
            // Reserves a 108-byte frame: SP+0 and SP+4 carry extra call arguments, SP+8 holds a
            // saved word, and buffers start at SP+0x0C and SP+0x3C.
            ctx.R13 = ctx.R13 - 108;
            // R4 keeps the base pointer across every call below because R4 is preserved by
            // callees; later offsets such as +160, +164 and +0xE9C are all read from it.
            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E448);
            ctx.R1 = 0x7FFF7FFF;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E44C);
            // Three fixed stores follow: 0x7FFF7FFF to 0x040004C0 and to 0x040004C4, then
            // 0x7FFF7FFF >> 16 = 0x7FFF to 0x040004C0 - 64 = 0x04000480.
            ctx.R0 = 0x040004C0;
            ctx.R2 = ctx.R1 >> 16;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 4, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 64;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R4;
            // Reads the halfword at R4+160 and isolates its bit 0 by shifting it to bit 31 and
            // back; a zero result selects the zero path below.
            var tmp220 = ctx.R1;
            var tmp221 = 160u;
            var tmp222 = tmp220 + tmp221;
            ctx.V = (int)(((tmp220 ^ tmp222) & (tmp221 ^ tmp222))) < 0;
            ctx.R1 = tmp222;
            ctx.R1 = Halfword(ctx.R1);
            ctx.R1 = (ctx.R1 << 31);
            var tmp223 = ctx.R1 >> 31;
            ctx.Z = tmp223 == 0;
            ctx.C = (ctx.R1 & 0x40000000u) != 0;
            ctx.R1 = tmp223;
            // If bit 0 is clear, R1 becomes 0; otherwise R1 = 0x040004C0 >> 11 = 0x8000, since R0
            // still holds that address.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E286, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E280, 2, true);
                var tmp224 = ctx.R0 >> 11;
                ctx.C = (ctx.R0 & 0x400u) != 0;
                ctx.R1 = tmp224;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E288, true);
                goto L_0206E288;
            }
        L_0206E286:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E280, 1, true);
            ctx.R1 = 0;
        L_0206E288:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E280, 10, true);
            // Outgoing stack arguments: SP+0 gets 31 and SP+4 gets the 0 or 0x8000 chosen above,
            // alongside R0=0, R1=0, R2=3 and R3=60.
            ctx.R0 = (31);
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 3;
            ctx.R3 = 60;
            // R5 is cleared here and later serves as a flag that becomes 1 only when the word at
            // R4+164 equals 0xFFFFF000.
            var tmp225 = 0u;
            ctx.N = (int)(tmp225) < 0;
            ctx.Z = (tmp225) == 0;
            ctx.R5 = tmp225;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206CDBC, true);
            // The return address carries bit 0 set, 0x206E29D, so the return lands on label
            // L_0206E29C in the same instruction set.
            ctx.R14 = 0x206E29D;
            Recomp.PushActiveCall(0x206E29C);
            Funcs.FUN_0206CDBC(ctx);
            Recomp.PopActiveCall();
            // After an unwind starts inside the callee, TryResumeAt either claims resumption at
            // this address and execution falls through to the next label, or the method returns at
            // once, leaving its frame on the emulated stack for the resume table above.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E29C)) { return; }
        L_0206E29C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E280, 2, true) + CPUTiming.FetchCycles(0x206E2A0, 11, true);
            // R6 = 1 << 12 = 0x1000 is stored at SP+0 as the stack argument for FUN_01FF877C,
            // which receives R0=R4+0x30, R1=SP+0x3C as the buffer, R2=word at R4+164 and
            // R3=0xFFFFF000.
            ctx.R6 = (1);
            ctx.R6 = ctx.R6 << 12;
            ctx.R2 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E450);
            // R7 keeps 0xFFFFF000 after the call so that the word at R4+164 can be compared with
            // it below without reloading the constant.
            ctx.R7 = 0xFFFFF000;
            ctx.R0 = ctx.R4;
            Write32(ctx.R13, ctx.R6);
            ctx.R2 = ctx.R2 + 164;
            ctx.R2 = Word(ctx.R2);
            ctx.R0 = ctx.R0 + 0x30;
            ctx.R1 = ctx.R13 + 0x3C;
            var tmp226 = ctx.R7;
            var tmp227 = 0u;
            var tmp228 = tmp226 + tmp227;
            ctx.N = (int)(tmp228) < 0;
            ctx.Z = (tmp228) == 0;
            ctx.C = tmp228 < tmp226;
            ctx.V = (int)(((tmp226 ^ tmp228) & (tmp227 ^ tmp228))) < 0;
            ctx.R3 = tmp228;
            // This call site charges a flat 2 cycles rather than using JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x206E2B7;
            Recomp.PushActiveCall(0x206E2B6);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E2B6)) { return; }
        L_0206E2B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2A0, 5, true) + CPUTiming.FetchCycles(0x206E2C0, 4, true);
            // SP+100 is buffer offset 40 of the SP+0x3C buffer; it grows by 0x1000 << 4 = 0x10000.
            ctx.R1 = Word(ctx.R13 + 100);
            ctx.R0 = ctx.R6 << 4;
            ctx.R0 = ctx.R1 + ctx.R0;
            Write32(ctx.R13 + 100, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E454);
            // Bit 0 of the halfword at R4+0xE9C gates the adjustment of SP+96; when clear, control
            // goes straight to the FUN_0206E464 call.
            ctx.R0 = 0xE9C;
            ctx.R0 = Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = (ctx.R0 << 31);
            var tmp229 = ctx.R0 >> 31;
            ctx.Z = tmp229 == 0;
            ctx.R0 = tmp229;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E2EC, true);
                goto L_0206E2EC;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2C0, 5, true);
            // Sets R5 to 1 when the word at R4+164 equals 0xFFFFF000; otherwise R5 keeps the 0 set
            // before the first call.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 164;
            ctx.R0 = Word(ctx.R0);
            var tmp230 = (ctx.R0 - ctx.R7);
            ctx.Z = (tmp230) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E2D4, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2C0, 1, true);
                ctx.R5 = 1;
            }
        L_0206E2D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2C0, 2, true);
            // SP+96, buffer offset 36, moves by 1 << 14 = 0x4000: down when R5 is 1, up when R5 is
            // 0.
            var tmp231 = ctx.R5;
            ctx.Z = (tmp231) == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E2E2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2C0, 4, true) + CPUTiming.FetchCycles(0x206E2E0, 1, true);
                ctx.R0 = 1;
                ctx.R1 = Word(ctx.R13 + 96);
                ctx.R0 = ctx.R0 << 14;
                ctx.R0 = ctx.R1 - ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E2EA, true);
                goto L_0206E2EA;
            }
        L_0206E2E2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2E0, 4, true);
            ctx.R0 = 1;
            ctx.R1 = Word(ctx.R13 + 96);
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R1 + ctx.R0;
        L_0206E2EA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2E0, 1, true);
            Write32(ctx.R13 + 96, ctx.R0);
        L_0206E2EC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2E0, 5, true);
            // Hands the filled buffer at SP+0x3C to FUN_0206E464 together with the address R4+172.
            ctx.R0 = ctx.R4;
            var tmp232 = ctx.R0;
            var tmp233 = 172u;
            var tmp234 = tmp232 + tmp233;
            ctx.N = (int)(tmp234) < 0;
            ctx.Z = (tmp234) == 0;
            ctx.C = tmp234 < tmp232;
            ctx.V = (int)(((tmp232 ^ tmp234) & (tmp233 ^ tmp234))) < 0;
            ctx.R0 = tmp234;
            ctx.R1 = ctx.R13 + 0x3C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E464, true);
            ctx.R14 = 0x206E2F7;
            Recomp.PushActiveCall(0x206E2F6);
            Funcs.FUN_0206E464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E2F6)) { return; }
        L_0206E2F6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E2E0, 5, true);
            // Sets up the loop: R6 = R4 + (93 << 2) = R4+372 is the first record, R7 = 200 is the
            // record stride and R5 is the index.
            ctx.R0 = 93;
            ctx.R0 = ctx.R0 << 2;
            ctx.R5 = 0;
            ctx.R6 = ctx.R4 + ctx.R0;
            ctx.R7 = 200;
        L_0206E300:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E300, 6, true);
            Recomp.NoteBlock(ctx, 0x206E300u);
            // The loop head is a block boundary, so pending scheduler events are serviced once per
            // record.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206E300);
            // Each pass targets R6 + index * 200, so index 15 reaches R4+372+3000 = R4+3372,
            // always with the same SP+0x3C buffer.
            ctx.R0 = ctx.R5;
            var tmp235 = ctx.R7 * ctx.R0;
            ctx.R0 = tmp235;
            var tmp236 = ctx.R6;
            var tmp237 = ctx.R0;
            var tmp238 = tmp236 + tmp237;
            ctx.N = (int)(tmp238) < 0;
            ctx.Z = (tmp238) == 0;
            ctx.C = tmp238 < tmp236;
            ctx.V = (int)(((tmp236 ^ tmp238) & (tmp237 ^ tmp238))) < 0;
            ctx.R0 = tmp238;
            ctx.R1 = ctx.R13 + 0x3C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E464, true);
            ctx.R14 = 0x206E30D;
            Recomp.PushActiveCall(0x206E30C);
            Funcs.FUN_0206E464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E30C)) { return; }
        L_0206E30C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E300, 5, true);
            // The index is incremented and truncated to 16 bits by the shift pair; the loop
            // repeats while it is below 16, giving sixteen calls for indexes 0 to 15.
            ctx.R0 = ctx.R5 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            var tmp239 = ctx.R5;
            var tmp240 = 16u;
            ctx.C = tmp239 >= tmp240;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E300, true);
                goto L_0206E300;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E300, 5, true);
            // R6 now takes the word at R4+168; zero skips the whole second pass and goes to the
            // final adjustment at L_0206E410.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 168;
            ctx.R6 = Word(ctx.R0);
            var tmp241 = ctx.R6;
            var tmp242 = 0u;
            var tmp243 = tmp241 - tmp242;
            ctx.Z = (tmp243) == 0;
            ctx.V = (int)(((tmp241 ^ tmp242) & (tmp241 ^ tmp243))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E410, true);
                goto L_0206E410;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E320, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E454);
            // Bit 2 of the halfword at R4+0xE9C, taken by shifting left 29 and right 31, also
            // skips the second pass when set.
            ctx.R0 = 0xE9C;
            ctx.R1 = Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = (ctx.R1 << 29);
            var tmp244 = ctx.R0 >> 31;
            ctx.Z = tmp244 == 0;
            ctx.R0 = tmp244;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E410, true);
                goto L_0206E410;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E320, 7, true);
            // Collects three values for the second buffer: SP+8 gets the word at R4+88, R5 the
            // word at R4+84 and R7 the word at R4+92.
            ctx.R0 = Word(ctx.R4 + 88);
            ctx.R5 = Word(ctx.R4 + 84);
            Write32(ctx.R13 + 8, ctx.R0);
            // Bit 0 of the same halfword, still in R1, decides whether R5 is shifted by 0x4000;
            // when clear, control goes to L_0206E35C.
            ctx.R0 = ctx.R1 << 31;
            ctx.R7 = Word(ctx.R4 + 92);
            var tmp245 = ctx.R0 >> 31;
            ctx.Z = tmp245 == 0;
            ctx.R0 = tmp245;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E35C, true);
                goto L_0206E35C;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E320, 4, true) + CPUTiming.FetchCycles(0x206E340, 2, true);
            // R0 becomes 1 when the word at R4+164 equals 0xFFFFF000, else 0; on 1, R5 drops by
            // 0x4000, on 0 it rises by 0x4000.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 164;
            ctx.R1 = Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E450);
            ctx.R0 = 0xFFFFF000;
            var tmp246 = (ctx.R1 - ctx.R0);
            ctx.Z = (tmp246) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E348, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 2, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E34A, true);
                goto L_0206E34A;
            }
        L_0206E348:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 1, true);
            ctx.R0 = 0;
        L_0206E34A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 2, true);
            var tmp247 = ctx.R0;
            ctx.Z = (tmp247) == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E356, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 4, true);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 14;
                ctx.R5 = (ctx.R5 - ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E35C, true);
                goto L_0206E35C;
            }
        L_0206E356:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 3, true);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 14;
            ctx.R5 = ctx.R5 + ctx.R0;
        L_0206E35C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E340, 2, true) + CPUTiming.FetchCycles(0x206E360, 4, true);
            // The word at R4+164 is tested again, independently of bit 0: when it equals
            // 0xFFFFF000, R5 also drops by twice the word at R4 + (58 << 6) = R4+3712, for example
            // 0x100 there subtracts 0x200.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 164;
            ctx.R1 = Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E450);
            ctx.R0 = 0xFFFFF000;
            var tmp248 = (ctx.R1 - ctx.R0);
            ctx.Z = (tmp248) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E36C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E360, 2, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E36E, true);
                goto L_0206E36E;
            }
        L_0206E36C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E360, 1, true);
            ctx.R0 = 0;
        L_0206E36E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E360, 2, true);
            var tmp249 = ctx.R0;
            ctx.Z = (tmp249) == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E37C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E360, 5, true);
                ctx.R0 = 58;
                ctx.R0 = ctx.R0 << 6;
                ctx.R0 = Word(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 << 1;
                ctx.R5 = ctx.R5 - ctx.R0;
            }
        L_0206E37C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E360, 2, true) + CPUTiming.FetchCycles(0x206E380, 4, true);
            // As at the start, bit 0 of the halfword at R6+160 gives R1 = 2 << 14 = 0x8000 when
            // set and 0 when clear.
            ctx.R0 = ctx.R6;
            var tmp250 = ctx.R0;
            var tmp251 = 160u;
            var tmp252 = tmp250 + tmp251;
            ctx.V = (int)(((tmp250 ^ tmp252) & (tmp251 ^ tmp252))) < 0;
            ctx.R0 = tmp252;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = (ctx.R0 << 31);
            var tmp253 = ctx.R0 >> 31;
            ctx.Z = tmp253 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = tmp253;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E38E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E380, 3, true);
                ctx.R1 = 2;
                var tmp254 = ctx.R1 << 14;
                ctx.C = (ctx.R1 & 0x40000u) != 0;
                ctx.R1 = tmp254;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E390, true);
                goto L_0206E390;
            }
        L_0206E38E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E380, 1, true);
            ctx.R1 = 0;
        L_0206E390:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E380, 8, true) + CPUTiming.FetchCycles(0x206E3A0, 1, true);
            // Same FUN_0206CDBC call as the first pass, but only R3 is loaded with 60 here; R5
            // keeps the adjusted value and is used after the next call.
            ctx.R0 = (31);
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 3;
            var tmp255 = 60u;
            ctx.N = (int)(tmp255) < 0;
            ctx.Z = (tmp255) == 0;
            ctx.R3 = tmp255;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206CDBC, true);
            ctx.R14 = 0x206E3A3;
            Recomp.PushActiveCall(0x206E3A2);
            Funcs.FUN_0206CDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E3A2)) { return; }
        L_0206E3A2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3A0, 7, true);
            // Bit 4 of the halfword at R6+192, taken by shifting left 27 and right 31, chooses the
            // word stored to 0x04000480: 0x421F when set, 0x7FFF when clear.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 192;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = (ctx.R0 << 27);
            var tmp256 = ctx.R0 >> 31;
            ctx.Z = tmp256 == 0;
            ctx.R0 = tmp256;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E458);
            ctx.R0 = 0x04000480;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E3B4, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3A0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E45C);
                ctx.R1 = 0x421F;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E3B6, true);
                goto L_0206E3B6;
            }
        L_0206E3B4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E460);
            ctx.R1 = 0x7FFF;
        L_0206E3B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3A0, 5, true) + CPUTiming.FetchCycles(0x206E3C0, 8, true);
            Write32(ctx.R0, ctx.R1);
            // Fills the second buffer at SP+0x0C through FUN_01FF877C with R0=R6+0x30, R2=word at
            // R6+164, R3=0xFFFFF000 and a stack argument of 0x1000.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = ctx.R6;
            Write32(ctx.R13, ctx.R0);
            ctx.R2 = ctx.R2 + 164;
            ctx.R0 = ctx.R6;
            ctx.R2 = Word(ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E450);
            ctx.R3 = 0xFFFFF000;
            var tmp257 = ctx.R0;
            var tmp258 = 0x30u;
            var tmp259 = tmp257 + tmp258;
            ctx.N = (int)(tmp259) < 0;
            ctx.Z = (tmp259) == 0;
            ctx.C = tmp259 < tmp257;
            ctx.V = (int)(((tmp257 ^ tmp259) & (tmp258 ^ tmp259))) < 0;
            ctx.R0 = tmp259;
            ctx.R1 = ctx.R13 + 0x0C;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x206E3D1;
            Recomp.PushActiveCall(0x206E3D0);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E3D0)) { return; }
        L_0206E3D0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3C0, 8, true) + CPUTiming.FetchCycles(0x206E3E0, 7, true);
            // Adjusts the second buffer at the same offsets as the first: SP+48 (offset 36) gains
            // R5, SP+52 (offset 40) gains (14 << 12) = 0xE000 plus the word saved at SP+8, and
            // SP+56 (offset 44) gains R7.
            ctx.R0 = 14;
            ctx.R1 = Word(ctx.R13 + 52);
            ctx.R0 = ctx.R0 << 12;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Word(ctx.R13 + 48);
            ctx.R1 = ctx.R1 + ctx.R5;
            Write32(ctx.R13 + 48, ctx.R1);
            ctx.R1 = Word(ctx.R13 + 8);
            ctx.R5 = 0;
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 56);
            ctx.R0 = ctx.R0 + ctx.R7;
            Write32(ctx.R13 + 56, ctx.R0);
            // R7 = 184 becomes the stride and R5 the index for the second record loop.
            ctx.R7 = 184;
        L_0206E3EE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E3E0, 9, true);
            Recomp.NoteBlock(ctx, 0x206E3EEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206E3EE);
            // Unlike the first loop, the record base is loaded from the word at R6+172 on each
            // pass, then offset by index * 184; index 5 reaches base + 920.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            var tmp260 = ctx.R7 * ctx.R0;
            ctx.R0 = tmp260;
            var tmp261 = ctx.R1;
            var tmp262 = ctx.R0;
            var tmp263 = tmp261 + tmp262;
            ctx.N = (int)(tmp263) < 0;
            ctx.Z = (tmp263) == 0;
            ctx.C = tmp263 < tmp261;
            ctx.V = (int)(((tmp261 ^ tmp263) & (tmp262 ^ tmp263))) < 0;
            ctx.R0 = tmp263;
            ctx.R1 = ctx.R13 + 0x0C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E464, true);
            ctx.R14 = 0x206E401;
            Recomp.PushActiveCall(0x206E400);
            Funcs.FUN_0206E464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206E400)) { return; }
        L_0206E400:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E400, 5, true);
            // The 16-bit index stops at 6, so six records, indexes 0 to 5, get the SP+0x0C buffer.
            ctx.R0 = ctx.R5 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            var tmp264 = ctx.R5;
            var tmp265 = 6u;
            var tmp266 = tmp264 - tmp265;
            ctx.C = tmp264 >= tmp265;
            ctx.V = (int)(((tmp264 ^ tmp265) & (tmp264 ^ tmp266))) < 0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E3EE, true);
                goto L_0206E3EE;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E400, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E460);
            // Stores 0x7FFF back to 0x04000480 after the loop, so a 0x421F chosen from bit 4
            // covers only the six record calls.
            ctx.R1 = 0x7FFF;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E458);
            ctx.R0 = 0x04000480;
            Write32(ctx.R0, ctx.R1);
        // Reached after the second pass or when either of its checks skips it; bit 0 of the
        // halfword at R4+0xE9C gates one more change to SP+96.
        L_0206E410:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E400, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E454);
            ctx.R0 = 0xE9C;
            ctx.R0 = Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = (ctx.R0 << 31);
            var tmp267 = ctx.R0 >> 31;
            ctx.N = (int)(tmp267) < 0;
            ctx.Z = (tmp267) == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = tmp267;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E442, true);
                goto L_0206E442;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E400, 3, true) + CPUTiming.FetchCycles(0x206E420, 2, true);
            // R4 is overwritten with R4+164 here; this is harmless because the epilogue reloads R4
            // from the saved frame.
            ctx.R4 = ctx.R4 + 164;
            ctx.R1 = Word(ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206E450);
            ctx.R0 = 0xFFFFF000;
            var tmp268 = (ctx.R1 - ctx.R0);
            ctx.Z = (tmp268) == 0;
            // The direction is the reverse of the earlier step: SP+96 rises by 0x4000 when the
            // word at R4+164 equals 0xFFFFF000 and falls by 0x4000 otherwise.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E428, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E420, 2, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E42A, true);
                goto L_0206E42A;
            }
        L_0206E428:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E420, 1, true);
            ctx.R0 = 0;
        L_0206E42A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E420, 2, true);
            var tmp269 = ctx.R0;
            ctx.Z = (tmp269) == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E438, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E420, 5, true);
                ctx.R0 = 1;
                ctx.R1 = Word(ctx.R13 + 96);
                ctx.R0 = ctx.R0 << 14;
                var tmp270 = ctx.R1;
                var tmp271 = ctx.R0;
                var tmp272 = tmp270 + tmp271;
                ctx.N = (int)(tmp272) < 0;
                ctx.Z = (tmp272) == 0;
                ctx.C = tmp272 < tmp270;
                ctx.V = (int)(((tmp270 ^ tmp272) & (tmp271 ^ tmp272))) < 0;
                ctx.R0 = tmp272;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206E440, true);
                goto L_0206E440;
            }
        L_0206E438:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E420, 4, true);
            ctx.R0 = 1;
            ctx.R1 = Word(ctx.R13 + 96);
            ctx.R0 = ctx.R0 << 14;
            var tmp273 = ctx.R1;
            var tmp274 = ctx.R0;
            var tmp275 = tmp273 - tmp274;
            ctx.N = (int)(tmp275) < 0;
            ctx.Z = (tmp275) == 0;
            ctx.C = tmp273 >= tmp274;
            ctx.V = (int)(((tmp273 ^ tmp274) & (tmp273 ^ tmp275))) < 0;
            ctx.R0 = tmp275;
        L_0206E440:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x206E440, 1, true);
            Write32(ctx.R13 + 96, ctx.R0);
        L_0206E442:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206E440, 2, true);
            // Drops the 108-byte frame, then reloads R4 to R7 and the saved LR from the five
            // pushed slots and moves SP past them.
            ctx.R13 = ctx.R13 + 108;
            var popBase = ctx.R13;
            ctx.R4 = Read32(popBase);
            ctx.R5 = Read32(popBase + 4);
            ctx.R6 = Read32(popBase + 8);
            ctx.R7 = Read32(popBase + 12);
            var popTarget = Read32(popBase + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
            // When the popped address differs from the entry LR, it is treated as a jump: known
            // labels inside this body are dispatched directly.
            if ((popTarget & ~1u) != __ret)
            {
                var jumpTemp1 = (popTarget & ~1u);
                switch (jumpTemp1)
                {
                    case 0x206E286: goto L_0206E286;
                    case 0x206E288: goto L_0206E288;
                    case 0x206E2D4: goto L_0206E2D4;
                    case 0x206E2E2: goto L_0206E2E2;
                    case 0x206E2EA: goto L_0206E2EA;
                    case 0x206E2EC: goto L_0206E2EC;
                    case 0x206E300: goto L_0206E300;
                    case 0x206E348: goto L_0206E348;
                    case 0x206E34A: goto L_0206E34A;
                    case 0x206E356: goto L_0206E356;
                    case 0x206E35C: goto L_0206E35C;
                    case 0x206E36C: goto L_0206E36C;
                    case 0x206E36E: goto L_0206E36E;
                    case 0x206E37C: goto L_0206E37C;
                    case 0x206E38E: goto L_0206E38E;
                    case 0x206E390: goto L_0206E390;
                    case 0x206E3B4: goto L_0206E3B4;
                    case 0x206E3B6: goto L_0206E3B6;
                    case 0x206E3EE: goto L_0206E3EE;
                    case 0x206E410: goto L_0206E410;
                    case 0x206E428: goto L_0206E428;
                    case 0x206E42A: goto L_0206E42A;
                    case 0x206E438: goto L_0206E438;
                    case 0x206E440: goto L_0206E440;
                    case 0x206E442: goto L_0206E442;
                }
                // Any other address from 0x206E262 up to, but not including, 0x206E464 lies inside
                // this routine without a label and raises JumpError; for example 0x206E464 gives
                // 0x206E464 - 0x206E262 = 0x202, which is not below 0x202, so it goes to
                // IndirectJump.
                if (jumpTemp1 - 0x206E262u < 0x202u)
                    throw Recomp.JumpError("FUN_0206E260", 0x206E444, popTarget);
                // Outside targets are run through IndirectJump, then TailJump receives the R14
                // saved before that call and the entry return address to continue the unwinding of
                // control.
                var __retSave = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget);
                Recomp.TailJump(ctx, __retSave, __ret);
            }
            // Copies bit 0 of the popped address into CPSR bit 5, the Thumb state bit, and leaves
            // every other CPSR bit unchanged; 0x206E29D, for instance, sets it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (popTarget & 1) << 5, 0xFF);
        }
    }
}
