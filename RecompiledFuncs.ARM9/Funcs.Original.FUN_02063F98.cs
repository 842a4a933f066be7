/*
 * Runs one routine on the register context ctx, keeping guest memory in ModernMemory and charging
 * cycles to ModernScheduler as it goes. It saves R3–R6 and the return address, reserves a 20-byte
 * local area, and calls FUN_020C9E64 with 34 and 0. A nonzero result leads to one call of
 * FUN_0205CEA8 with 344; a zero result leads to a chain of calls that starts by passing a pointer
 * to the local area at SP+4. If FUN_020640B8 then returns zero, FUN_02024700 (skipped when the
 * word at 0x020FF9AC is 2) and FUN_020D8218 run; otherwise FUN_0205CEA8 is tried with 321, then
 * with 323 or with 322 plus a further sequence of calls. Every path ends at one epilogue that pops
 * the saved registers and returns through the popped address, and each call site doubles as a
 * resume point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using ModernScheduler = NTRModern.ARM9.Scheduler;
using ModernMemory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its arguments and gives its results only through ctx registers and guest
            /// memory; R14 on entry is the return address that the epilogue compares against.
            /// </summary>
            public static void FUN_02063F98(RecompContext ctx) {
                Recomp.NoteEntry(0x02063F98u);
                // Bit 0 of the return address is cleared so that it compares equal to the popped
                // address in the epilogue whatever that bit holds; the bit itself is applied to
                // CPSR only at the very end.
                uint savedLR = ctx.R14 & ~1u;
                // When Recomp has a pending resume, control jumps straight to the label for that
                // address and skips the prologue, so the push and the stack adjustment are not
                // repeated. Each listed address is one of the return points just after a call, or
                // a branch target inside the routine.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02063FA6u)) goto L0;
                    if (Recomp.TakePendingResume(0x02063FB0u)) goto L1;
                    if (Recomp.TakePendingResume(0x02063FB4u)) goto L2;
                    if (Recomp.TakePendingResume(0x02063FB6u)) goto L3;
                    if (Recomp.TakePendingResume(0x02063FC2u)) goto L4;
                    if (Recomp.TakePendingResume(0x02063FC8u)) goto L5;
                    if (Recomp.TakePendingResume(0x02063FD0u)) goto L6;
                    if (Recomp.TakePendingResume(0x02063FD4u)) goto L7;
                    if (Recomp.TakePendingResume(0x02063FE2u)) goto L8;
                    if (Recomp.TakePendingResume(0x02063FEEu)) goto L9;
                    if (Recomp.TakePendingResume(0x02063FF4u)) goto L10;
                    if (Recomp.TakePendingResume(0x02064002u)) goto L11;
                    if (Recomp.TakePendingResume(0x02064012u)) goto L12;
                    if (Recomp.TakePendingResume(0x02064014u)) goto L13;
                    if (Recomp.TakePendingResume(0x0206401Au)) goto L14;
                    if (Recomp.TakePendingResume(0x0206402Cu)) goto L15;
                    if (Recomp.TakePendingResume(0x02064032u)) goto L16;
                }
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063F80u, 4, true) + CPUTiming.FetchCycles(0x02063FA0u, 3, true);
                Recomp.NoteBlock(ctx, 0x02063F98u);
                // Pending scheduler events are handled before the routine's own work once the
                // cycle count reaches NextEvent; the same check is repeated at L1.
                if (ModernScheduler.Cycles >= ModernScheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02063F98u);
                uint spBefore = ctx.R13;
                // Five words (R3, R4, R5, R6, R14) take 0x14 bytes below the incoming SP, lowest
                // register at the lowest address, which is the layout the epilogue reads back.
                uint pushBase = spBefore - 0x14u;
                ModernMemory.Write32(pushBase, ctx.R3);
                ModernMemory.Write32(pushBase + 4u, ctx.R4);
                ModernMemory.Write32(pushBase + 8u, ctx.R5);
                ModernMemory.Write32(pushBase + 12u, ctx.R6);
                ModernMemory.Write32(pushBase + 16u, ctx.R14);
                ModernScheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = spBefore - 0x14u;
                // A second 0x14 bytes are reserved for locals, so the frame is 40 bytes: [SP]
                // holds an outgoing stack argument and SP+4 onward is the buffer passed to
                // FUN_02035AE4.
                ctx.R13 = ctx.R13 - 0x14u;
                ctx.R0 = 34u;
                ctx.R1 = 0u;
                // R6 is zeroed here and is the source of every later zero argument copied from R6.
                uint R6_tmp_2 = 0u; ctx.N = (int)R6_tmp_2 < 0; ctx.Z = R6_tmp_2 == 0u; ctx.R6 = R6_tmp_2;
                // The JumpCycles argument is the branch target in decimal: 34381412 is 0x020C9E64,
                // the callee below.
                ModernScheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
                // The return address is stored with bit 0 set (0x02063FA6 + 1), matching the bit-0
                // rule the epilogue uses to set CPSR.
                ctx.R14 = 0x02063FA7u;
                Recomp.PushActiveCall(0x02063FA6u);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                // If the callee began unwinding and this address cannot take the resume, the
                // routine returns at once, leaving its stack frame unpopped and the saved
                // registers unrestored.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FA6u)) return;
L0: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FA0u, 2, true);
                uint R0_tmp_3 = ctx.R0; ctx.Z = R0_tmp_3 == 0u;
                // 33963958 is 0x02063FB6, the address of L3, so a zero result from FUN_020C9E64
                // takes the longer path.
                if (ctx.Z) {
                    ModernScheduler.Cycles += CPUTiming.JumpCycles(33963958u, true);
                    goto L3;
                }
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FA0u, 3, true);
                ctx.R1 = 86u;
                uint R0_tmp_5 = ctx.R6; uint addConstTmp7 = 0u;
                uint R0_tmp_6 = R0_tmp_5 + addConstTmp7; ctx.V = (int)((R0_tmp_5 ^ R0_tmp_6) & (addConstTmp7 ^ R0_tmp_6)) < 0; ctx.R0 = R0_tmp_6;
                // R1 becomes 86 << 2 = 344 (0x158); C takes bit 30 of the old value, the last bit
                // shifted out, which is 0 here.
                uint R1_tmp_8 = ctx.R1 << 2; ctx.N = (int)R1_tmp_8 < 0; ctx.Z = R1_tmp_8 == 0u; ctx.C = (ctx.R1 & 0x40000000u) != 0u; ctx.R1 = R1_tmp_8;
L1: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FA0u, 2, true);
                // L1 is shared: the nonzero branch reaches it with R1 = 344, and L13 jumps back to
                // it with R1 = 323.
                Recomp.NoteBlock(ctx, 0x02063FB0u);
                if (ModernScheduler.Cycles >= ModernScheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02063FB0u);
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 0x02063FB5u;
                Recomp.PushActiveCall(0x02063FB4u);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FB4u)) return;
L2: ;
                // After the single FUN_0205CEA8 call this path goes straight to the epilogue.
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FA0u, 1, true);
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33964082u, true);
                goto L16;
L3: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FA0u, 5, true) + CPUTiming.FetchCycles(0x02063FC0u, 1, true);
                // R4 keeps the address of the local buffer at SP+4 across the next two calls.
                ctx.R4 = ctx.R13 + 4u;
                ctx.R1 = 41u;
                uint R0_tmp_11 = ctx.R4; uint addConstTmp12 = 0u;
                uint R0_tmp_12 = R0_tmp_11 + addConstTmp12; ctx.V = (int)((R0_tmp_11 ^ R0_tmp_12) & (addConstTmp12 ^ R0_tmp_12)) < 0; ctx.R0 = R0_tmp_12;
                // R1 becomes 41 << 4 = 656 (0x290); C takes bit 28 of the old value.
                uint R1_tmp_13 = ctx.R1 << 4; ctx.N = (int)R1_tmp_13 < 0; ctx.Z = R1_tmp_13 == 0u; ctx.C = (ctx.R1 & 0x10000000u) != 0u; ctx.R1 = R1_tmp_13;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 0x02063FC3u;
                Recomp.PushActiveCall(0x02063FC2u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FC2u)) return;
L4: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FC0u, 3, true);
                uint R4_tmp_14 = ctx.R4; uint addConstTmp15 = 0u;
                // The buffer pointer is reloaded from R4 because R0 holds FUN_02035AE4's result by
                // now.
                uint R0_tmp_15 = R4_tmp_14 + addConstTmp15; ctx.N = (int)R0_tmp_15 < 0; ctx.Z = R0_tmp_15 == 0u; ctx.C = R0_tmp_15 < R4_tmp_14; ctx.V = (int)((R4_tmp_14 ^ R0_tmp_15) & (addConstTmp15 ^ R0_tmp_15)) < 0; ctx.R0 = R0_tmp_15;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 0x02063FC9u;
                Recomp.PushActiveCall(0x02063FC8u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FC8u)) return;
L5: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FC0u, 4, true);
                // FUN_020750A0's result moves to R1 as the second argument, with 10 as the first.
                uint R1_tmp_18 = ctx.R0; uint addConstTmp19 = 0u;
                uint R1_tmp_19 = R1_tmp_18 + addConstTmp19; ctx.C = R1_tmp_19 < R1_tmp_18; ctx.V = (int)((R1_tmp_18 ^ R1_tmp_19) & (addConstTmp19 ^ R1_tmp_19)) < 0; ctx.R1 = R1_tmp_19;
                uint R0_tmp_21 = 10u; ctx.N = (int)R0_tmp_21 < 0; ctx.Z = R0_tmp_21 == 0u; ctx.R0 = R0_tmp_21;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 0x02063FD1u;
                Recomp.PushActiveCall(0x02063FD0u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FD0u)) return;
L6: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FC0u, 2, true);
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33964216u, true);
                ctx.R14 = 0x02063FD5u;
                Recomp.PushActiveCall(0x02063FD4u);
                // R0 still holds whatever FUN_02025A28 returned, since nothing is loaded into it
                // before this call.
                Funcs.FUN_020640B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FD4u)) return;
L7: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FC0u, 2, true);
                // FUN_020640B8's result is kept in R5 for the later FUN_020633DC call; zero goes
                // to L14 instead.
                uint R0_tmp_23 = ctx.R0; ctx.Z = R0_tmp_23 == 0u; ctx.R5 = R0_tmp_23;
                if (ctx.Z) {
                    ModernScheduler.Cycles += CPUTiming.JumpCycles(33964058u, true);
                    goto L14;
                }
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FC0u, 4, true) + CPUTiming.FetchCycles(0x02063FE0u, 1, true);
                ModernScheduler.Cycles += CPUTiming.ReadWordCycles(33964088u);
                // 321 is kept in R4 so that 322 and 323 below are formed as R4 + 1 and R4 + 2.
                ctx.R4 = 321u;
                ctx.R0 = ctx.R6;
                uint R4_tmp_29 = ctx.R4; uint addConstTmp30 = 0u;
                uint R1_tmp_26 = R4_tmp_29 + addConstTmp30; ctx.N = (int)R1_tmp_26 < 0; ctx.Z = R1_tmp_26 == 0u; ctx.C = R1_tmp_26 < R4_tmp_29; ctx.V = (int)((R4_tmp_29 ^ R1_tmp_26) & (addConstTmp30 ^ R1_tmp_26)) < 0; ctx.R1 = R1_tmp_26;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 0x02063FE3u;
                Recomp.PushActiveCall(0x02063FE2u);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FE2u)) return;
L8: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FE0u, 2, true);
                uint R0_tmp_27 = ctx.R0; ctx.Z = R0_tmp_27 == 0u;
                // A nonzero result from FUN_0205CEA8 with 321 goes to L13, which calls it again
                // with 323 and then exits.
                if (!ctx.Z) {
                    ModernScheduler.Cycles += CPUTiming.JumpCycles(33964052u, true);
                    goto L13;
                }
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FE0u, 4, true);
                ctx.R0 = ctx.R6;
                uint R4_tmp_32 = ctx.R4; uint addConstTmp33 = 1u;
                // With R4 = 321, R1 becomes 322 for the second FUN_0205CEA8 call.
                uint R1_tmp_30 = R4_tmp_32 + addConstTmp33; ctx.N = (int)R1_tmp_30 < 0; ctx.Z = R1_tmp_30 == 0u; ctx.C = R1_tmp_30 < R4_tmp_32; ctx.V = (int)((R4_tmp_32 ^ R1_tmp_30) & (addConstTmp33 ^ R1_tmp_30)) < 0; ctx.R1 = R1_tmp_30;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
                ctx.R14 = 0x02063FEFu;
                Recomp.PushActiveCall(0x02063FEEu);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FEEu)) return;
L9: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FE0u, 3, true);
                uint R0_tmp_37 = 8u; ctx.N = (int)R0_tmp_37 < 0; ctx.Z = R0_tmp_37 == 0u; ctx.R0 = R0_tmp_37;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(34393412u, true);
                ctx.R14 = 0x02063FF5u;
                Recomp.PushActiveCall(0x02063FF4u);
                Funcs.FUN_020CCD44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063FF4u)) return;
L10: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02063FE0u, 6, true) + CPUTiming.FetchCycles(0x02064000u, 1, true);
                ctx.R0 = 50u;
                // The arguments are 50, 0, 0, 16 in R0–R3 (R1 and R2 copied from R6), with a fifth
                // argument of R6 stored at [SP].
                ctx.R1 = ctx.R6;
                uint R6_tmp_42 = ctx.R6; uint addConstTmp43 = 0u;
                uint R2_tmp_39 = R6_tmp_42 + addConstTmp43; ctx.C = R2_tmp_39 < R6_tmp_42; ctx.V = (int)((R6_tmp_42 ^ R2_tmp_39) & (addConstTmp43 ^ R2_tmp_39)) < 0; ctx.R2 = R2_tmp_39;
                uint R3_tmp_40 = 16u; ctx.N = (int)R3_tmp_40 < 0; ctx.Z = R3_tmp_40 == 0u; ctx.R3 = R3_tmp_40;
                ModernMemory.Write32(ctx.R13, ctx.R6);
                ModernScheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 0x02064003u;
                Recomp.PushActiveCall(0x02064002u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064002u)) return;
L11: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064000u, 8, true);
                ctx.R0 = 1u;
                // The stack argument slot at [SP] is overwritten with 1 for FUN_020633DC, whose
                // register arguments are R6, the saved R5 result, R6 and R6.
                ModernMemory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R6;
                uint R6_tmp_47 = ctx.R6; uint addConstTmp48 = 0u;
                uint R3_tmp_45 = R6_tmp_47 + addConstTmp48; ctx.N = (int)R3_tmp_45 < 0; ctx.Z = R3_tmp_45 == 0u; ctx.C = R3_tmp_45 < R6_tmp_47; ctx.V = (int)((R6_tmp_47 ^ R3_tmp_45) & (addConstTmp48 ^ R3_tmp_45)) < 0; ctx.R3 = R3_tmp_45;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33960924u, true);
                ctx.R14 = 0x02064013u;
                Recomp.PushActiveCall(0x02064012u);
                Funcs.FUN_020633DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064012u)) return;
L12: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064000u, 1, true);
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33964082u, true);
                goto L16;
L13: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064000u, 3, true);
                ctx.R0 = ctx.R6;
                uint R4_tmp_49 = ctx.R4; uint addConstTmp50 = 2u;
                // R1 becomes R4 + 2 = 323, and the jump back to L1 makes the FUN_0205CEA8 call
                // from there and then leaves through L2.
                uint R1_tmp_48 = R4_tmp_49 + addConstTmp50; ctx.N = (int)R1_tmp_48 < 0; ctx.Z = R1_tmp_48 == 0u; ctx.C = R1_tmp_48 < R4_tmp_49; ctx.V = (int)((R4_tmp_49 ^ R1_tmp_48) & (addConstTmp50 ^ R1_tmp_48)) < 0; ctx.R1 = R1_tmp_48;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33963952u, true);
                goto L1;
L14: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064000u, 3, true) + CPUTiming.FetchCycles(0x02064020u, 1, true);
                ModernScheduler.Cycles += CPUTiming.ReadWordCycles(33964092u);
                ctx.R0 = 0x020FF98Cu;
                // R0 takes Loads.Word at 0x020FF98C + 32, that is 0x020FF9AC.
                ctx.R0 = Loads.Word(ctx.R0 + 32u);
                uint R0_tmp_57 = ctx.R0; uint subConstTmp58 = 2u;
                // A compare with 2 with no result kept: Z is set only when the word is exactly 2,
                // and C when it is 2 or more unsigned.
                uint R0_tmp_58 = R0_tmp_57 - subConstTmp58; ctx.Z = R0_tmp_58 == 0u; ctx.C = R0_tmp_57 >= subConstTmp58; ctx.V = (int)((R0_tmp_57 ^ subConstTmp58) & (R0_tmp_57 ^ R0_tmp_58)) < 0;
                // When the word equals 2 the FUN_02024700 call is skipped and only FUN_020D8218
                // runs.
                if (ctx.Z) {
                    ModernScheduler.Cycles += CPUTiming.JumpCycles(33964076u, true);
                    goto L15;
                }
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064020u, 5, true);
                ctx.R0 = 8u;
                ctx.R1 = 2u;
                uint R6_tmp_62 = ctx.R6; uint addConstTmp63 = 0u;
                uint R2_tmp_59 = R6_tmp_62 + addConstTmp63; ctx.N = (int)R2_tmp_59 < 0; ctx.Z = R2_tmp_59 == 0u; ctx.C = R2_tmp_59 < R6_tmp_62; ctx.V = (int)((R6_tmp_62 ^ R2_tmp_59) & (addConstTmp63 ^ R2_tmp_59)) < 0; ctx.R2 = R2_tmp_59;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
                ctx.R14 = 0x0206402Du;
                Recomp.PushActiveCall(0x0206402Cu);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206402Cu)) return;
L15: ;
                ModernScheduler.Cycles += CPUTiming.FetchCycles(0x02064020u, 3, true);
                uint R0_tmp_64 = 0u; ctx.N = (int)R0_tmp_64 < 0; ctx.Z = R0_tmp_64 == 0u; ctx.R0 = R0_tmp_64;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(34439704u, true);
                ctx.R14 = 0x02064033u;
                Recomp.PushActiveCall(0x02064032u);
                Funcs.FUN_020D8218(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064032u)) return;
L16: ;
                ModernScheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02064020u, 2, true);
                // First drops the 20-byte local area, leaving SP at the five saved words pushed in
                // the prologue.
                ctx.R13 = ctx.R13 + 20u;
                uint sp_87 = ctx.R13;
                ctx.R3 = ModernMemory.Read32(sp_87);
                ctx.R4 = ModernMemory.Read32(sp_87 + 4u);
                ctx.R5 = ModernMemory.Read32(sp_87 + 8u);
                ctx.R6 = ModernMemory.Read32(sp_87 + 12u);
                uint retAddr = ModernMemory.Read32(sp_87 + 16u);
                ModernScheduler.Cycles -= CPUTiming.SequentialSaving(sp_87, 5, false);
                // SP ends 40 bytes above its value after the prologue, which is the incoming SP.
                ctx.R13 = sp_87 + 20u;
                ModernScheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
                // The usual case, a popped address equal to the entry R14, falls through to the
                // CPSR update and returns normally to the caller.
                if ((retAddr & ~1u) != savedLR) {
                    // A popped address that points back into this routine continues at the
                    // matching label inside it.
                    switch (retAddr & ~1u) {
                        case 0x02063FB0u: goto L1;
                        case 0x02063FB6u: goto L3;
                        case 0x02064014u: goto L13;
                        case 0x0206401Au: goto L14;
                        case 0x0206402Cu: goto L15;
                        case 0x02064032u: goto L16;
                    }
                    // The unsigned subtraction wraps for addresses below 0x02063F9A, so only
                    // addresses from 0x02063F9A up to 0x0206403F that no case handles raise the
                    // jump error.
                    if ((retAddr & ~1u) - 0x02063F9Au < 0xA6u) throw Recomp.JumpError("FUN_02063F98", 0x02064034u, retAddr);
                    uint retLR = ctx.R14;
                    // Any other address leaves through Recomp.IndirectJump, and TailJump then
                    // receives the current R14 together with the entry return address.
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLR, savedLR);
                }
                // Sets CPSR bit 5 from bit 0 of the return address. An odd return address puts the
                // state bit on and an even one clears it; the other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 1u) << 5), 255);
            }
        }
    }
}
