/*
 * Walks a singly linked chain of records and calls FUN_0205D78C on each record whose 16-bit field
 * at offset 32 equals 4103. After the walk it calls FUN_020CA26C with the caller's R0. The first
 * record comes from reading the word at the fixed address 35242192, adding 16 with FUN_020CB650
 * and loading the word 4 bytes further with FUN_020CB65C. Each pass reads the tag through
 * FUN_020CB654 and the next record through FUN_020CB658, and a zero next pointer ends the walk. R4
 * holds the current record, R5 the saved argument, R6 the tag and R7 the second argument for the
 * matching call.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CB604(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34387460u);
            uint return_address = ctx.R14 & ~1u;
            // A pending resume can land after any of the calls or at the loop top or loop test,
            // skipping the prologue so the frame is not pushed twice.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34387472u)) goto resume_34387472;
                if (Recomp.TakePendingResume(34387476u)) goto resume_34387476;
                if (Recomp.TakePendingResume(34387484u)) goto resume_34387484;
                if (Recomp.TakePendingResume(34387490u)) goto resume_34387490;
                if (Recomp.TakePendingResume(34387504u)) goto resume_34387504;
                if (Recomp.TakePendingResume(34387510u)) goto resume_34387510;
                if (Recomp.TakePendingResume(34387512u)) goto resume_34387512;
                if (Recomp.TakePendingResume(34387522u)) goto resume_34387522;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387456u, 6, true);
            Recomp.NoteBlock(ctx, 34387460);
            // Events that have come due run before the frame is built.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387460);
            uint r13 = ctx.R13;
            // Six words go below R13: R3 to R7 in order, then R14 in the top slot. The epilogue
            // reads them back in the same order.
            uint spill0 = r13 - 24;
            Memory.Write32(spill0, ctx.R3);
            Memory.Write32(spill0 + 4, ctx.R4);
            Memory.Write32(spill0 + 8, ctx.R5);
            Memory.Write32(spill0 + 12, ctx.R6);
            Memory.Write32(spill0 + 16, ctx.R7);
            Memory.Write32(spill0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spill0, 6, true);
            ctx.R13 = r13 - 24;
            uint opA = ctx.R0;
            uint opB = 0;
            // The caller's R0 is kept in R5 for the whole walk and becomes the argument to the
            // final call.
            uint sum = opA + opB;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < opA;
            ctx.V = (int)((opA ^ sum) & (opB ^ sum)) < 0;
            ctx.R5 = sum;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34387524u);
            // R0 receives the word stored at the fixed address 35242192. The constant itself is
            // charged as a word read just before.
            ctx.R0 = 35242192;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34387536u, true);
            // bl 0x020cb650
            ctx.R14 = 34387473u;
            // FUN_020CB650 adds 16 to R0, and FUN_020CB65C then loads the word at R0 + 4. So if
            // the word at 35242192 is 0x02200000, the head record pointer is read from 0x02200014.
            Recomp.PushActiveCall(34387472u); Funcs.FUN_020CB650(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387472u)) return; resume_34387472: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387456u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34387548u, true);
            // bl 0x020cb65c
            ctx.R14 = 34387477u;
            Recomp.PushActiveCall(34387476u); Funcs.FUN_020CB65C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387476u)) return; resume_34387476: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387456u, 4, true);
            // R4 becomes the current record. R7 and R6 are set once here and are not written again
            // by this method inside the loop.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34387528u);
            ctx.R7 = 34574344;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34387532u);
            ctx.R6 = 4103;
            Scheduler.Cycles += CPUTiming.JumpCycles(34387512u, true);
            // The loop test runs before the first pass, so a zero head pointer skips the body and
            // goes straight to the final call.
            goto resume_34387512;
            resume_34387484: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387456u, 2, true) + CPUTiming.FetchCycles(34387488u, 1, true);
            // Each pass records its block and runs due events, so a long chain still lets
            // scheduled events fire between records.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34387484);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34387484);
            uint opA_1 = ctx.R4;
            uint opB_1 = 0;
            uint sum_4 = opA_1 + opB_1;
            ctx.N = (int)sum_4 < 0;
            ctx.Z = sum_4 == 0;
            ctx.C = sum_4 < opA_1;
            ctx.V = (int)((opA_1 ^ sum_4) & (opB_1 ^ sum_4)) < 0;
            // The current record goes to FUN_020CB654, which returns the halfword at record + 32.
            ctx.R0 = sum_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34387540u, true);
            // bl 0x020cb654
            ctx.R14 = 34387491u;
            Recomp.PushActiveCall(34387490u); Funcs.FUN_020CB654(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387490u)) return; resume_34387490: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 2, true);
            uint opB_2 = ctx.R6;
            // Only Z is computed from the compare with R6. A halfword other than 4103 skips the
            // matching call and continues at the point after it.
            uint diff = ctx.R0 - opB_2;
            ctx.Z = diff == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387504u, true);
                goto resume_34387504;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 5, true);
            // On a match, FUN_0205D78C gets the record in R0, R7 in R1 and zero in R2.
            ctx.R0 = ctx.R4;
            uint opA_2 = ctx.R7;
            uint opB_3 = 0;
            // Copying R7 sets C and V (both false). The zero moved into R2 then sets N false and Z
            // true.
            uint sum_6 = opA_2 + opB_3;
            ctx.C = sum_6 < opA_2;
            ctx.V = (int)((opA_2 ^ sum_6) & (opB_3 ^ sum_6)) < 0;
            ctx.R1 = sum_6;
            uint sum_7 = 0;
            ctx.N = (int)sum_7 < 0;
            ctx.Z = sum_7 == 0;
            ctx.R2 = sum_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292u, true);
            // bl 0x0205d78c
            ctx.R14 = 34387505u;
            Recomp.PushActiveCall(34387504u); Funcs.FUN_0205D78C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387504u)) return; resume_34387504: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 3, true);
            uint opA_3 = ctx.R4;
            uint opB_4 = 0;
            uint sum_8 = opA_3 + opB_4;
            ctx.N = (int)sum_8 < 0;
            ctx.Z = sum_8 == 0;
            ctx.C = sum_8 < opA_3;
            ctx.V = (int)((opA_3 ^ sum_8) & (opB_4 ^ sum_8)) < 0;
            // FUN_020CB658 returns the word at record + 12, which becomes the next record. For a
            // record at 0x02300000, the link is read from 0x0230000C.
            ctx.R0 = sum_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34387544u, true);
            // bl 0x020cb658
            ctx.R14 = 34387511u;
            Recomp.PushActiveCall(34387510u); Funcs.FUN_020CB658(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387510u)) return; resume_34387510: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 1, true);
            ctx.R4 = ctx.R0;
            resume_34387512: ;
            // A nonzero R4 starts another pass and zero ends the walk. A chain A to B, whose link
            // at B + 12 is 0, runs exactly two passes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 2, true);
            uint tempV2 = ctx.R4;
            ctx.Z = tempV2 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387484u, true);
                goto resume_34387484;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387488u, 2, true) + CPUTiming.FetchCycles(34387520u, 1, true);
            uint opA_4 = ctx.R5;
            uint opB_5 = 0;
            uint sum_9 = opA_4 + opB_5;
            ctx.N = (int)sum_9 < 0;
            ctx.Z = sum_9 == 0;
            ctx.C = sum_9 < opA_4;
            ctx.V = (int)((opA_4 ^ sum_9) & (opB_5 ^ sum_9)) < 0;
            // After the walk, R0 is set from R5, the argument saved at entry.
            ctx.R0 = sum_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34382444u, true);
            // bl 0x020ca26c
            ctx.R14 = 34387523u;
            Recomp.PushActiveCall(34387522u); Funcs.FUN_020CA26C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387522u)) return; resume_34387522: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34387520u, 1, true);
            uint r132 = ctx.R13;
            uint spillBase1 = r132;
            // R3 to R7 are restored from the frame, the sixth word becomes the return target, and
            // R13 is raised by 24.
            ctx.R3 = Memory.Read32(spillBase1);
            ctx.R4 = Memory.Read32(spillBase1 + 4u);
            ctx.R5 = Memory.Read32(spillBase1 + 8u);
            ctx.R6 = Memory.Read32(spillBase1 + 12u);
            ctx.R7 = Memory.Read32(spillBase1 + 16u);
            uint returnTarget = Memory.Read32(spillBase1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillBase1, 6, false);
            ctx.R13 = r132 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // bx target
            if ((returnTarget & ~1u) == return_address) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
            }
            // The loop top, the point after the matching call and the loop test are entered
            // directly. Other listed addresses, through the constants this method reads, raise a
            // JumpError, and the rest take the indirect path.
            switch (returnTarget & ~1u) {
                case 34387484: goto resume_34387484;
                case 34387504: goto resume_34387504;
                case 34387512: goto resume_34387512;
                case 34387462:
                case 34387463:
                case 34387464:
                case 34387465:
                case 34387466:
                case 34387467:
                case 34387468:
                case 34387469:
                case 34387470:
                case 34387471:
                case 34387472:
                case 34387473:
                case 34387474:
                case 34387475:
                case 34387476:
                case 34387477:
                case 34387478:
                case 34387479:
                case 34387480:
                case 34387481:
                case 34387482:
                case 34387483:
                case 34387485:
                case 34387486:
                case 34387487:
                case 34387488:
                case 34387489:
                case 34387490:
                case 34387491:
                case 34387492:
                case 34387493:
                case 34387494:
                case 34387495:
                case 34387496:
                case 34387497:
                case 34387498:
                case 34387499:
                case 34387500:
                case 34387501:
                case 34387502:
                case 34387503:
                case 34387505:
                case 34387506:
                case 34387507:
                case 34387508:
                case 34387509:
                case 34387510:
                case 34387511:
                case 34387513:
                case 34387514:
                case 34387515:
                case 34387516:
                case 34387517:
                case 34387518:
                case 34387519:
                case 34387520:
                case 34387521:
                case 34387522:
                case 34387523:
                case 34387524:
                case 34387525:
                case 34387526:
                case 34387527:
                case 34387528:
                case 34387529:
                case 34387530:
                case 34387531:
                case 34387532:
                case 34387533:
                case 34387534:
                case 34387535: throw Recomp.JumpError("FUN_020CB604", 34387522, returnTarget);
                default: goto indirect_jump;
            }
            // The target goes through IndirectJump and TailJump with the earlier link value and
            // the entry return address, then the state bit is set.
            indirect_jump: uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, returnTarget); Recomp.TailJump(ctx, savedLr, return_address); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
        }
    }
}
