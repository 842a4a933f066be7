/*
 * Saves R3, R4, R5 and the link register, keeps the incoming R0 in R5, and calls FUN_02032D04 with
 * that R0 and R1 cleared. The result of that call is reduced to 1 or 0 in R4 and passed as R0 to
 * FUN_0205C7B4. FUN_020CA26C is then called with the entry R0 taken back from R5. The four saved
 * words are popped at the end, with the last used as the return target, so R3, R4 and R5 are
 * restored from the frame. Labels after each call and at the flag merge point let a pending resume
 * re-enter mid-body.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CB5E4(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34387428u);
            uint return_address = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps to the label after the matching call
            // or to the merge point. The frame pushes then happen only once.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34387440u)) goto resume_34387440;
                if (Recomp.TakePendingResume(34387446u)) goto resume_34387446;
                if (Recomp.TakePendingResume(34387452u)) goto resume_34387452;
                if (Recomp.TakePendingResume(34387458u)) goto resume_34387458;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387424u, 6, true);
            Recomp.NoteBlock(ctx, 34387428);
            // Events due by now run before the prologue touches the stack.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387428);
            uint r13 = ctx.R13;
            // Four words are stored upward from R13 - 16 in the order R3, R4, R5, R14, matching
            // the reads in the epilogue.
            uint spill0 = r13 - 16;
            Memory.Write32(spill0, ctx.R3);
            Memory.Write32(spill0 + 4, ctx.R4);
            Memory.Write32(spill0 + 8, ctx.R5);
            Memory.Write32(spill0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spill0, 4, true);
            ctx.R13 = r13 - 16;
            // R1 is zero for the first call, while R0 still holds the caller's argument.
            ctx.R1 = 0;
            uint opA = ctx.R0;
            uint opB = 0;
            // Copying R0 into R5 sets only C and V here, both false since zero is added. N and Z
            // come from the zero moved into R4 next, so Z ends true and N false.
            uint sum = opA + opB;
            ctx.C = sum < opA;
            ctx.V = (int)((opA ^ sum) & (opB ^ sum)) < 0;
            ctx.R5 = sum;
            uint sum_2 = 0;
            ctx.N = (int)sum_2 < 0;
            ctx.Z = sum_2 == 0;
            ctx.R4 = sum_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            // bl 0x02032d04
            ctx.R14 = 34387441u;
            Recomp.PushActiveCall(34387440u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387440u)) return; resume_34387440: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387424u, 2, true);
            uint tempV1 = ctx.R0;
            // R4 keeps its 0 when FUN_02032D04 returns 0 and becomes 1 for any nonzero result. For
            // example, a result of 0x20 gives R4 = 1.
            ctx.Z = tempV1 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387446u, true);
                goto resume_34387446;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387424u, 1, true);
            ctx.R4 = 1u;
            resume_34387446: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387424u, 3, true);
            uint opA_1 = ctx.R4;
            uint opB_1 = 0;
            // The 0-or-1 value is copied to R0 with flags, so FUN_0205C7B4 is entered with Z set
            // exactly when the flag is 0.
            uint sum_4 = opA_1 + opB_1;
            ctx.N = (int)sum_4 < 0;
            ctx.Z = sum_4 == 0;
            ctx.C = sum_4 < opA_1;
            ctx.V = (int)((opA_1 ^ sum_4) & (opB_1 ^ sum_4)) < 0;
            ctx.R0 = sum_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            // bl 0x0205c7b4
            ctx.R14 = 34387453u;
            Recomp.PushActiveCall(34387452u); Funcs.FUN_0205C7B4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387452u)) return; resume_34387452: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387424u, 2, true) + CPUTiming.FetchCycles(34387456u, 1, true);
            uint opA_2 = ctx.R5;
            uint opB_2 = 0;
            // R0 is reloaded from R5, the copy taken at entry, as the argument to FUN_020CA26C.
            uint sum_5 = opA_2 + opB_2;
            ctx.N = (int)sum_5 < 0;
            ctx.Z = sum_5 == 0;
            ctx.C = sum_5 < opA_2;
            ctx.V = (int)((opA_2 ^ sum_5) & (opB_2 ^ sum_5)) < 0;
            ctx.R0 = sum_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34382444u, true);
            // bl 0x020ca26c
            ctx.R14 = 34387459u;
            Recomp.PushActiveCall(34387458u); Funcs.FUN_020CA26C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387458u)) return; resume_34387458: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34387456u, 1, true);
            uint r132 = ctx.R13;
            uint spillBase1 = r132;
            // R3, R4 and R5 are read back from the frame, the fourth word becomes the return
            // target, and R13 is raised by 16.
            ctx.R3 = Memory.Read32(spillBase1);
            ctx.R4 = Memory.Read32(spillBase1 + 4u);
            ctx.R5 = Memory.Read32(spillBase1 + 8u);
            uint returnTarget = Memory.Read32(spillBase1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillBase1, 4, false);
            ctx.R13 = r132 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // bx target
            if ((returnTarget & ~1u) == return_address) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
            }
            // Only the merge point after the flag choice is entered directly. The other listed
            // addresses raise a JumpError naming this method, and any other address takes the
            // indirect path.
            switch (returnTarget & ~1u) {
                case 34387446: goto resume_34387446;
                case 34387430:
                case 34387431:
                case 34387432:
                case 34387433:
                case 34387434:
                case 34387435:
                case 34387436:
                case 34387437:
                case 34387438:
                case 34387439:
                case 34387440:
                case 34387441:
                case 34387442:
                case 34387443:
                case 34387444:
                case 34387445:
                case 34387447:
                case 34387448:
                case 34387449:
                case 34387450:
                case 34387451:
                case 34387452:
                case 34387453:
                case 34387454:
                case 34387455:
                case 34387456:
                case 34387457:
                case 34387458:
                case 34387459: throw Recomp.JumpError("FUN_020CB5E4", 34387458, returnTarget);
                default: goto indirect_jump;
            }
            // The target is passed to IndirectJump, then TailJump gets the earlier link value and
            // the entry return address before the state bit is set.
            indirect_jump: uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, returnTarget); Recomp.TailJump(ctx, savedLr, return_address); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
        }
    }
}
