/*
 * Runs a Thumb routine that copies its R0 argument to R4, calls FUN_020A532C, and records the
 * result and the argument in a 16-byte stack block as {result, argument, result, argument}. It
 * then loops: each pass calls FUN_02032D04 with the block's address and R4, passes that result to
 * FUN_020CCC2C, and stops once FUN_020CCC2C returns 0; otherwise FUN_020249A8 runs and the pass
 * repeats. The function returns R4, which it sets to 0 before the loop and does not write again.
 * Labels at the loop head and after each call let resumes and the epilogue's address dispatch
 * re-enter the loop.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02057480(RecompContext ctx) {
            Recomp.NoteEntry(0x2057480);
            uint returnHandlerCPSR = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x205748A)) goto L_205748a;
                if (Recomp.TakePendingResume(0x2057498)) goto L_2057498;
                if (Recomp.TakePendingResume(0x205749C)) goto L_205749c;
                if (Recomp.TakePendingResume(0x20574A4)) goto L_20574a4;
                if (Recomp.TakePendingResume(0x20574A8)) goto L_20574a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057480, 5, true);
            Recomp.NoteBlock(ctx, 0x2057480);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2057480);
            }
            uint sp_2057480 = ctx.R13;
            uint sp_2057482 = sp_2057480 - 0x10;

            // R3 is saved and restored along with R4, R5 and the return address, which gives a
            // four-word save area.
            Memory.Write32(sp_2057482, ctx.R3);
            Memory.Write32(sp_2057482 + 0x4, ctx.R4);
            Memory.Write32(sp_2057482 + 0x8, ctx.R5);
            Memory.Write32(sp_2057482 + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2057482, 4, true);

            ctx.R13 = sp_2057480 - 0x10;
            ctx.R13 -= 0x10;
            uint lr_219009c = ctx.R0;
            uint result_219009c = (uint)(lr_219009c + 0);
            ctx.N = (int)result_219009c < 0;
            ctx.Z = result_219009c == 0;
            ctx.C = result_219009c < lr_219009c;
            ctx.V = (int)((lr_219009c ^ result_219009c) & ((uint)0 ^ result_219009c)) < 0;
            // As a copy done by adding zero, this clears C and V and sets N and Z from the
            // argument.
            ctx.R4 = result_219009c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x205748B;
            Recomp.PushActiveCall(0x205748A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205748A)) { return; }
L_205748a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057480, 7, true);
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13 + 0xc, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            // R5 keeps the block address through the loop, so every pass hands the same block to
            // FUN_02032D04.
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13, ctx.R0);
            // R4 is cleared without affecting the flags, and it becomes FUN_02032D04's second
            // argument on every pass.
            ctx.R4 = 0;
            // The first pass enters at the FUN_02032D04 call and skips FUN_020249A8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205749c, true);
            goto L_205749c;
// This is the loop head, reached whenever FUN_020CCC2C returns nonzero. As a block start it adds
// cycles and runs any due events, so scheduled work still happens between repeated passes.
L_2057498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057480, 2, true);
            Recomp.NoteBlock(ctx, 0x2057498);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2057498);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x205749D;
            Recomp.PushActiveCall(0x205749C);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205749C)) { return; }
L_205749c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057480, 2, true) + CPUTiming.FetchCycles(0x20574a0, 2, true);
            // This is the entry point for the first pass and for each pass after FUN_020249A8
            // returns.
            ctx.R0 = ctx.R5;
            uint lr_21900ac = ctx.R4;
            uint result_21900b0 = (uint)(lr_21900ac + 0);
            ctx.N = (int)result_21900b0 < 0;
            ctx.Z = result_21900b0 == 0;
            ctx.C = result_21900b0 < lr_21900ac;
            ctx.V = (int)((lr_21900ac ^ result_21900b0) & ((uint)0 ^ result_21900b0)) < 0;
            ctx.R1 = result_21900b0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20574A5;
            Recomp.PushActiveCall(0x20574A4);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20574A4)) { return; }
L_20574a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20574a0, 2, true);
            // R0 still holds FUN_02032D04's result here, so it is FUN_020CCC2C's only prepared
            // argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccc2c, true);
            ctx.R14 = 0x20574A9;
            Recomp.PushActiveCall(0x20574A8);
            Funcs.FUN_020CCC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20574A8)) { return; }
L_20574a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20574a0, 2, true);
            uint lr_2190278 = ctx.R0;
            // Comparing R0 with 0 always sets C, since no unsigned value is below zero, and always
            // clears V, since both XOR terms reduce to R0 & 0. Only Z decides the branch: R0 = 5
            // clears Z and loops back, while R0 = 0 sets it and falls through to the return.
            uint result_219027c = (uint)(lr_2190278 - 0);
            ctx.N = (int)result_219027c < 0;
            ctx.Z = result_219027c == 0;
            ctx.C = lr_2190278 >= 0;
            ctx.V = (int)((lr_2190278 ^ (uint)0) & (lr_2190278 ^ result_219027c)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2057498, true);
                goto L_2057498;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20574a0, 3, true);
            uint lr_2190290 = ctx.R4;
            uint result_2190294 = (uint)(lr_2190290 + 0);
            ctx.N = (int)result_2190294 < 0;
            ctx.Z = result_2190294 == 0;
            ctx.C = result_2190294 < lr_2190290;
            ctx.V = (int)((lr_2190290 ^ result_2190294) & ((uint)0 ^ result_2190294)) < 0;
            // R4's value becomes the return value in R0 before the registers are restored.
            ctx.R0 = result_2190294;
            ctx.R13 += 0x10;
            uint lr_21902c4 = ctx.R13;
            uint sp_21902c4 = lr_21902c4;
            ctx.R3 = Memory.Read32(sp_21902c4);
            ctx.R4 = Memory.Read32(sp_21902c4 + 0x4);
            ctx.R5 = Memory.Read32(sp_21902c4 + 0x8);
            uint pc_20574b0 = Memory.Read32(sp_21902c4 + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_21902c4, 4, false);
            ctx.R13 = lr_21902c4 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_20574b0, (pc_20574b0 & 1) != 0);
            if ((pc_20574b0 & 4294967294u) != returnHandlerCPSR) {
                // A popped address equal to the loop head or the FUN_02032D04 call point continues
                // inside this function. Any other address from 0x2057482 to 0x20574B1 raises a
                // jump error, and the rest go through IndirectJump and TailJump.
                switch (pc_20574b0 & 0xFFFFFFFEu) {
                    case 0x2057498: goto L_2057498;
                    case 0x205749c: goto L_205749c;
                }
                if ((pc_20574b0 & 0xFFFFFFFEu) - 0x2057482 < 0x30) {
                    throw Recomp.JumpError("FUN_02057480", 0x20574B0, pc_20574b0);
                }
                uint tailLR = ctx.R14;
                Recomp.IndirectJump(ctx, pc_20574b0);
                Recomp.TailJump(ctx, tailLR, returnHandlerCPSR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc_20574b0 & 1u) << 5), 255);
        }
    }
}
