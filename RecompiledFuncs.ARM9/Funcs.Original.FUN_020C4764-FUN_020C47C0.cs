/*
 * Runs three ARM9 Thumb routines against a RecompContext register file, adding fetch, jump and
 * memory cycles to Scheduler and running pending events once Cycles reaches NextEvent. Each
 * routine pushes registers below R13, calls other routines in Funcs, then pops the saved return
 * address. It then returns, jumps to one of its own labels, or hands off through
 * Recomp.IndirectJump and TailJump. FUN_020C4764 reads a stride and a count from the words at the
 * address FUN_02026E04 returns, and the other two routines write a byte size and a count of 1 into
 * those same two words. Resume checks at entry and after each call let execution continue at a
 * label while an unwind is in progress.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls a routine through a pointer once per element. The element pointer starts at
            /// the caller's R0, which is kept in R7 and handed to FUN_02026CE8 at the end. Example:
            /// with a stride of 196 and a count of 1, one call is made with R0 equal to the
            /// caller's R0, then R4 moves on by 196, the count reaches 0 and the loop ends.
            /// </summary>
            public static void FUN_020C4764(RecompContext ctx)
            {
                Recomp.NoteEntry(34359140u);
                // Return address with the Thumb bit cleared; the epilogue compares the popped
                // address with it to choose between a plain return and a jump.
                uint lr = ctx.R14 & 4294967294u;
                // A pending resume at one of this method's return addresses jumps straight to that
                // label, so the stack frame is not pushed a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34359148u)) goto L_020c476c;
                    if (Recomp.TakePendingResume(34359156u)) goto L_020c4774;
                    if (Recomp.TakePendingResume(34359164u)) goto L_020c477c;
                    if (Recomp.TakePendingResume(34359168u)) goto L_020c4780;
                    if (Recomp.TakePendingResume(34359178u)) goto L_020c478a;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34359136u, 4, true);
                Recomp.NoteBlock(ctx, 34359140u);
                // Pending scheduler events run before the block's work once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4764u);
                uint r13_16 = ctx.R13;
                // 4294967272u is -24 as a uint, room for six words; R3 to R7 and R14 go to
                // ascending addresses, and R13 is lowered only after all six stores.
                uint r13_17 = r13_16 + 4294967272u;
                Memory.Write32(r13_17, ctx.R3);
                Memory.Write32(r13_17 + 4u, ctx.R4);
                Memory.Write32(r13_17 + 8u, ctx.R5);
                Memory.Write32(r13_17 + 12u, ctx.R6);
                Memory.Write32(r13_17 + 16u, ctx.R7);
                Memory.Write32(r13_17 + 20u, ctx.R14);
                // Subtracting SequentialSaving lowers the charge for the six-word store.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_17, 6, true);
                ctx.R13 = r13_16 + 4294967272u;
                uint r0_8 = ctx.R0;
                uint r1_4 = 0u;
                // Adding zero copies R0 into R7 and sets flags: N and Z follow the value, and C
                // and V always come out false.
                uint result = r0_8 + r1_4;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < r0_8;
                ctx.V = unchecked((int)((r0_8 ^ result) & (r1_4 ^ result))) < 0;
                ctx.R7 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                // 34359149 is 0x020C476D, the address of the return label with bit 0 set to mark a
                // Thumb return.
                ctx.R14 = 34359149u;
                Recomp.PushActiveCall(0x020C476Cu);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not take this address, the
                // method returns at once and skips the rest of its body.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359148u)) return;
            L_020c476c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359136u, 4, true);
                ctx.R4 = ctx.R7;
                // The word at FUN_02026E04's result becomes the stride in R6, and the word after
                // it becomes the remaining count in R5; R4 starts at the element pointer saved in
                // R7.
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R5 = Loads.Word(ctx.R0 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34359168u, true);
                // Going to the count test first means a count of 0 makes no calls at all.
                goto L_020c4780;
            L_020c4774:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359136u, 4, true);
                Recomp.NoteBlock(ctx, 34359156u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4774u);
                uint r4_3 = ctx.R4;
                uint r0_19 = 0u;
                uint result_2 = r4_3 + r0_19;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.C = result_2 < r4_3;
                ctx.V = unchecked((int)((r4_3 ^ result_2) & (r0_19 ^ result_2))) < 0;
                ctx.R0 = result_2;
                // Two loads: the first word of the element at R4 gives a pointer, and the first
                // word at that pointer is the routine address, which is called with R0 set to the
                // element.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R14 = 34359165u;
                var dest_2 = ctx.R1;
                // Bit 0 of the loaded address selects Thumb timing; LookupFunc then maps the
                // runtime address to a method.
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_2, unchecked((dest_2 & 1u) != 0));
                ctx.R14 = 34359165u;
                Recomp.LookupFunc(dest_2).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359164u)) return;
            L_020c477c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359136u, 2, true);
                // Moves to the next element by the stride and decrements the count; the count is
                // unsigned, so the loop stops only when R5 is exactly zero.
                ctx.R4 = ctx.R4 + ctx.R6;
                ctx.R5 = ctx.R5 + 4294967295u;
            L_020c4780:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359168u, 2, true);
                uint r5_2 = ctx.R5;
                // Only Z is updated; comparing R5 with zero sets the flag the branch reads.
                ctx.Z = r5_2 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34359156u, true);
                    goto L_020c4774;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34359168u, 3, true);
                uint r7_3 = ctx.R7;
                uint r6_3 = 0u;
                uint r0_11 = r7_3 + r6_3;
                ctx.N = (int)r0_11 < 0;
                ctx.Z = r0_11 == 0;
                ctx.C = r0_11 < r7_3;
                ctx.V = unchecked((int)((r7_3 ^ r0_11) & (r6_3 ^ r0_11))) < 0;
                // R0 gets the caller's original R0 back from R7 for FUN_02026CE8, because the loop
                // has overwritten R0.
                ctx.R0 = r0_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34359179u;
                Recomp.PushActiveCall(0x020C478Au);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359178u)) return;
            L_020c478a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34359168u, 1, true);
                uint r13_28 = ctx.R13;
                uint r13_30 = r13_28 + 0;
                // The pop reads the six words in push order; the saved R14 goes to a local rather
                // than a register because it is the branch target.
                ctx.R3 = Memory.Read32(r13_30);
                ctx.R4 = Memory.Read32(r13_30 + 4u);
                ctx.R5 = Memory.Read32(r13_30 + 8u);
                ctx.R6 = Memory.Read32(r13_30 + 12u);
                ctx.R7 = Memory.Read32(r13_30 + 16u);
                uint r0_28 = Memory.Read32(r13_30 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_30, 6, false);
                ctx.R13 = r13_28 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_28, unchecked((r0_28 & 1u) != 0));
                // A popped address equal to the entry link register means a plain return; any
                // other value is routed below.
                if ((r0_28 & 4294967294u) != lr)
                {
                    // Targets that are labels inside this method continue there through goto.
                    switch (r0_28 & 4294967294u)
                    {
                        case 34359156u: goto L_020c4774;
                        case 34359164u: goto L_020c477c;
                        case 34359168u: goto L_020c4780;
                    }
                    // Unsigned subtraction makes this a single range test: an address from
                    // 34359142 to 34359179 lies inside this method but is not a label, so it
                    // throws; an address below 34359142 wraps to a large value and fails the test.
                    if (((r0_28 & 4294967294u) - 34359142u) <= 37)
                        throw Recomp.JumpError("FUN_020C4764", 34359178u, r0_28);
                    // Any other target runs through IndirectJump, and TailJump then receives the
                    // R14 from before that call along with the entry link register.
                    uint savedLr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r0_28);
                    Recomp.TailJump(ctx, savedLr_2, lr);
                }
                // Bit 5 of CPSR is the Thumb state bit. The mask 0xFFFFFFDF clears it, and bit 0 of
                // the return address sets it again.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((r0_28 & 1u) << 5), 255);
            }

            /// <summary>
            /// Clears the byte at R0+100 and stores a value at R0+56 of the caller's object. That
            /// value is 0 when FUN_02026998 returns 0; otherwise it is what FUN_020CDE7C returns
            /// when given FUN_02026998's result and the caller's R1. The size and count words at
            /// FUN_02026E04's result are written in both cases.
            /// </summary>
            public static void FUN_020C478C(RecompContext ctx)
            {
                Recomp.NoteEntry(34359180u);
                uint lr = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34359200u)) goto L_020c47a0;
                    if (Recomp.TakePendingResume(34359206u)) goto L_020c47a6;
                    if (Recomp.TakePendingResume(34359226u)) goto L_020c47ba;
                    if (Recomp.TakePendingResume(34359228u)) goto L_020c47bc;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34359168u, 10, true);
                Recomp.NoteBlock(ctx, 34359180u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C478Cu);
                uint r13_14 = ctx.R13;
                uint r13_17 = r13_14 + 4294967280u;
                Memory.Write32(r13_17, ctx.R4);
                Memory.Write32(r13_17 + 4u, ctx.R5);
                Memory.Write32(r13_17 + 8u, ctx.R6);
                Memory.Write32(r13_17 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_17, 4, true);
                ctx.R13 = r13_14 + 4294967280u;
                // R5 and R6 keep the caller's R0 and R1 across the calls; the epilogue uses R5 for
                // the final store.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = ctx.R5;
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + 100u;
                // The zero byte goes to caller R0 + 100, because R1 was copied from R5 before 100
                // was added.
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                uint r0_2 = 0u;
                uint r1_2 = 196u;
                // 0 - 196 wraps to 4294967100, which is -196 as a signed value; the borrow leaves
                // C false and N true.
                uint result = r0_2 - r1_2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = r0_2 >= r1_2;
                ctx.V = unchecked((int)((r0_2 ^ r1_2) & (r0_2 ^ result))) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34359201u;
                Recomp.PushActiveCall(0x020C47A0u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359200u)) return;
            L_020c47a0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359200u, 3, true);
                uint r0_4 = ctx.R0;
                uint r1_4 = 0u;
                uint result_2 = r0_4 + r1_4;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.C = result_2 < r0_4;
                ctx.V = unchecked((int)((r0_4 ^ result_2) & (r1_4 ^ result_2))) < 0;
                // R4 keeps FUN_02026998's result for the zero test and the final store, while R0
                // still holds it as FUN_02026E04's argument.
                ctx.R4 = result_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34359207u;
                Recomp.PushActiveCall(0x020C47A6u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359206u)) return;
            L_020c47a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359200u, 6, true);
                ctx.R1 = 196u;
                // The stored 196 matches the -196 passed to FUN_02026998; the 1 goes to the next
                // word, the count that FUN_020C4764 reads.
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint r4_2 = ctx.R4;
                uint r0_11 = 0u;
                uint result_3 = r4_2 - r0_11;
                ctx.N = (int)result_3 < 0;
                ctx.Z = result_3 == 0;
                ctx.C = r4_2 >= r0_11;
                ctx.V = unchecked((int)((r4_2 ^ r0_11) & (r4_2 ^ result_3))) < 0;
                // Subtracting zero only sets flags; a zero result from FUN_02026998 skips the
                // call, so 0 is stored at offset 56.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34359228u, true);
                    goto L_020c47bc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34359200u, 4, true);
                ctx.R0 = ctx.R4;
                uint r6_2 = ctx.R6;
                uint r1_12 = 0u;
                uint result_4 = r6_2 + r1_12;
                ctx.N = (int)result_4 < 0;
                ctx.Z = result_4 == 0;
                ctx.C = result_4 < r6_2;
                ctx.V = unchecked((int)((r6_2 ^ result_4) & (r1_12 ^ result_4))) < 0;
                ctx.R1 = result_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34397820u, true);
                ctx.R14 = 34359227u;
                Recomp.PushActiveCall(0x020C47BAu);
                // FUN_020CDE7C receives FUN_02026998's result in R0 and the caller's original R1.
                Funcs.FUN_020CDE7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359226u)) return;
            L_020c47ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359200u, 1, true);
                uint r0_22 = ctx.R0;
                uint r1_22 = 0u;
                uint result_5 = r0_22 + r1_22;
                ctx.N = (int)result_5 < 0;
                ctx.Z = result_5 == 0;
                ctx.C = result_5 < r0_22;
                ctx.V = unchecked((int)((r0_22 ^ result_5) & (r1_22 ^ result_5))) < 0;
                ctx.R4 = result_5;
            L_020c47bc:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34359200u, 2, true);
                // Both paths meet here: R4 is either 0 or FUN_020CDE7C's result, and it is written
                // to caller R0 + 56 before the registers are popped.
                Memory.Write32(ctx.R5 + 56u, ctx.R4);
                uint r13_27 = ctx.R13;
                uint r13_29 = r13_27 + 0;
                ctx.R4 = Memory.Read32(r13_29);
                ctx.R5 = Memory.Read32(r13_29 + 4u);
                ctx.R6 = Memory.Read32(r13_29 + 8u);
                uint r0_29 = Memory.Read32(r13_29 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_29, 4, false);
                ctx.R13 = r13_27 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_29, unchecked((r0_29 & 1u) != 0));
                if ((r0_29 & 4294967294u) != lr)
                {
                    // 34359228 is this epilogue's own label, so a return address there runs the
                    // epilogue again.
                    if ((r0_29 & 4294967294u) == 34359228u) goto L_020c47bc;
                    // Addresses from 34359182 to 34359231 lie inside this method without being
                    // labels and throw; lower addresses wrap and fail the test.
                    if (((r0_29 & 4294967294u) - 34359182u) <= 49)
                        throw Recomp.JumpError("FUN_020C478C", 34359230u, r0_29);
                    uint savedLr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, r0_29);
                    Recomp.TailJump(ctx, savedLr_3, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((r0_29 & 1u) << 5), 255);
            }

            /// <summary>
            /// Clears the byte at R0+100, calls FUN_02026998 with -3744, then writes 3744 and 1
            /// into the words at FUN_02026E04's result. If FUN_02026998 returned nonzero,
            /// FUN_020CE7E0 is called with that result, the sign-extended low byte of the caller's
            /// R1, and 0. The final R4 is stored at caller R0 + 56.
            /// </summary>
            public static void FUN_020C47C0(RecompContext ctx)
            {
                Recomp.NoteEntry(34359232u);
                uint lr = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34359250u)) goto L_020c47d2;
                    if (Recomp.TakePendingResume(34359256u)) goto L_020c47d8;
                    if (Recomp.TakePendingResume(34359282u)) goto L_020c47f2;
                    if (Recomp.TakePendingResume(34359284u)) goto L_020c47f4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34359232u, 9, true);
                Recomp.NoteBlock(ctx, 34359232u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C47C0u);
                uint r13_14 = ctx.R13;
                uint r13_17 = r13_14 + 4294967272u;
                Memory.Write32(r13_17, ctx.R3);
                Memory.Write32(r13_17 + 4u, ctx.R4);
                Memory.Write32(r13_17 + 8u, ctx.R5);
                Memory.Write32(r13_17 + 12u, ctx.R6);
                Memory.Write32(r13_17 + 16u, ctx.R7);
                Memory.Write32(r13_17 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_17, 6, true);
                ctx.R13 = r13_14 + 4294967272u;
                // R5 keeps the caller's object for the final store, and R7 holds 0 for both the
                // byte store and the later R2 argument.
                ctx.R5 = ctx.R0;
                ctx.R7 = 0u;
                ctx.R0 = ctx.R0 + 100u;
                Memory.Write8(ctx.R0, (byte)ctx.R7);
                // The cost of reading the word at 34359288 is charged, and R0 receives that word's
                // value, 4294963552, which is -3744 as a signed number.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34359288u);
                ctx.R0 = 4294963552u;
                uint r0_3 = ctx.R1;
                uint r1_2 = 0u;
                uint result = r0_3 + r1_2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < r0_3;
                ctx.V = unchecked((int)((r0_3 ^ result) & (r1_2 ^ result))) < 0;
                // R6 keeps the caller's R1 across the two calls for the later sign extension.
                ctx.R6 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34359251u;
                Recomp.PushActiveCall(0x020C47D2u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359250u)) return;
            L_020c47d2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359232u, 3, true);
                uint r0_6 = ctx.R0;
                uint r1_6 = 0u;
                uint result_2 = r0_6 + r1_6;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.C = result_2 < r0_6;
                ctx.V = unchecked((int)((r0_6 ^ result_2) & (r1_6 ^ result_2))) < 0;
                ctx.R4 = result_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34359257u;
                Recomp.PushActiveCall(0x020C47D8u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359256u)) return;
            L_020c47d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359232u, 4, true) + CPUTiming.FetchCycles(34359264u, 3, true);
                ctx.R1 = 234u;
                // 234 << 4 = 3744, which matches the -3744 passed to FUN_02026998.
                ctx.R1 = ctx.R1 << 4;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint r4_2 = ctx.R4;
                uint r0_12 = 0u;
                uint result_3 = r4_2 - r0_12;
                ctx.N = (int)result_3 < 0;
                ctx.Z = result_3 == 0;
                ctx.C = r4_2 >= r0_12;
                ctx.V = unchecked((int)((r4_2 ^ r0_12) & (r4_2 ^ result_3))) < 0;
                // A zero result from FUN_02026998 skips FUN_020CE7E0, so 0 is stored at offset 56.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34359284u, true);
                    goto L_020c47f4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34359264u, 6, true);
                // Shifting left by 24 and then arithmetically right by 24 sign-extends the low
                // byte of R6: 0x7F gives 127 and 0xFF gives 4294967295, which is -1.
                ctx.R1 = ctx.R6 << 24;
                ctx.R0 = ctx.R4;
                ctx.R1 = unchecked((uint)((int)ctx.R1 >> 24));
                uint r7_2 = ctx.R7;
                uint r2_2 = 0u;
                // R2 gets R7, which is still 0 from the prologue.
                uint result_4 = r7_2 + r2_2;
                ctx.N = (int)result_4 < 0;
                ctx.Z = result_4 == 0;
                ctx.C = result_4 < r7_2;
                ctx.V = unchecked((int)((r7_2 ^ result_4) & (r2_2 ^ result_4))) < 0;
                ctx.R2 = result_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34400224u, true);
                ctx.R14 = 34359283u;
                Recomp.PushActiveCall(0x020C47F2u);
                Funcs.FUN_020CE7E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359282u)) return;
            L_020c47f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34359264u, 1, true);
                uint r0_23 = ctx.R0;
                uint r1_23 = 0u;
                uint result_5 = r0_23 + r1_23;
                ctx.N = (int)result_5 < 0;
                ctx.Z = result_5 == 0;
                ctx.C = result_5 < r0_23;
                ctx.V = unchecked((int)((r0_23 ^ result_5) & (r1_23 ^ result_5))) < 0;
                ctx.R4 = result_5;
            L_020c47f4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34359264u, 2, true);
                // R4 is either 0 or FUN_020CE7E0's result, stored at caller R0 + 56 before the
                // pop.
                Memory.Write32(ctx.R5 + 56u, ctx.R4);
                uint r13_27 = ctx.R13;
                uint r13_29 = r13_27 + 0;
                ctx.R3 = Memory.Read32(r13_29);
                ctx.R4 = Memory.Read32(r13_29 + 4u);
                ctx.R5 = Memory.Read32(r13_29 + 8u);
                ctx.R6 = Memory.Read32(r13_29 + 12u);
                ctx.R7 = Memory.Read32(r13_29 + 16u);
                uint r0_29 = Memory.Read32(r13_29 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_29, 6, false);
                ctx.R13 = r13_27 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_29, unchecked((r0_29 & 1u) != 0));
                if ((r0_29 & 4294967294u) != lr)
                {
                    // 34359284 is this epilogue's own label, so a return address there runs the
                    // epilogue again.
                    if ((r0_29 & 4294967294u) == 34359284u) goto L_020c47f4;
                    // Addresses from 34359234 to 34359291 lie inside this method without being
                    // labels and throw; lower addresses wrap around and fail the test.
                    if (((r0_29 & 4294967294u) - 34359234u) <= 57)
                        throw Recomp.JumpError("FUN_020C47C0", 34359286u, r0_29);
                    uint savedLr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, r0_29);
                    Recomp.TailJump(ctx, savedLr_3, lr);
                }
                // As in the other two routines, bit 0 of the popped address sets the Thumb bit on
                // a plain return.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((r0_29 & 1u) << 5), 255);
            }
        }
    }
}
