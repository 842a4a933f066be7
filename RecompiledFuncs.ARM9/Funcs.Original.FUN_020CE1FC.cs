/*
 * Runs a guest ARM9 routine on the emulated registers in RecompContext and on emulated Memory. It
 * saves R3–R7 and LR, opens a 232-byte local frame, and drives a chain of helper calls that all
 * share the working object at SP+72, after a buffer at SP+8 is filled first. The arguments arrive
 * as R0 (a base kept in R7), R1 (an index saved at [SP]), R2 and R3. R3 picks, through a range
 * check and a byte table, a value handed to a later helper, and R1 times 200 selects an entry
 * under R7 whose word is passed in and whose flags FUN_020CE2B0 sets. Each call is bracketed so an
 * unwind can leave early and a later resume can re-enter at the label after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CE1FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020CE1FC);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped LR against it to tell a normal return from a redirected one.
                uint temp_l2 = ctx.R14 & ~1u;
                // On re-entry after an unwind, jumps straight to the label just after the call
                // that was in progress and skips the prologue, so the stack frame and the saved
                // registers must already hold that call's state.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020CE212)) goto L20CE212;
                    if (Recomp.TakePendingResume(0x020CE220)) goto L20CE220;
                    if (Recomp.TakePendingResume(0x020CE22C)) goto L20CE22C;
                    if (Recomp.TakePendingResume(0x020CE236)) goto L20CE236;
                    if (Recomp.TakePendingResume(0x020CE254)) goto L20CE254;
                    if (Recomp.TakePendingResume(0x020CE258)) goto L20CE258;
                    if (Recomp.TakePendingResume(0x020CE25C)) goto L20CE25C;
                    if (Recomp.TakePendingResume(0x020CE25E)) goto L20CE25E;
                    if (Recomp.TakePendingResume(0x020CE264)) goto L20CE264;
                    if (Recomp.TakePendingResume(0x020CE26A)) goto L20CE26A;
                    if (Recomp.TakePendingResume(0x020CE27A)) goto L20CE27A;
                    if (Recomp.TakePendingResume(0x020CE292)) goto L20CE292;
                    if (Recomp.TakePendingResume(0x020CE29C)) goto L20CE29C;
                    if (Recomp.TakePendingResume(0x020CE2A2)) goto L20CE2A2;
                }
                // Charges the fetch cost of the entry block before running it, then services
                // scheduler events once the cycle count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE1E0, 2, true) + CPUTiming.FetchCycles(0x020CE200, 9, true);
                Recomp.NoteBlock(ctx, 0x020CE1FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CE1FC);
                uint temp_r13_2 = ctx.R13;
                // Pushes R3–R7 and LR as six words below SP, with R3 lowest and LR at +20; the
                // epilogue pops them in the same layout.
                uint temp_r0 = temp_r13_2 - 24;
                Memory.Write32(temp_r0, ctx.R3);
                Memory.Write32(temp_r0 + 4, ctx.R4);
                Memory.Write32(temp_r0 + 8, ctx.R5);
                Memory.Write32(temp_r0 + 12, ctx.R6);
                Memory.Write32(temp_r0 + 16, ctx.R7);
                Memory.Write32(temp_r0 + 20, ctx.R14);
                // A six-word sequential store costs less than six separate accesses, so the saving
                // is subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r0, 6, true);
                ctx.R13 = temp_r13_2 - 24;
                // Opens a 232-byte frame: [SP] holds the R1 argument, [SP+4] a computed count,
                // SP+8 a buffer and SP+72 the working object. The epilogue releases it before
                // popping the 24 saved bytes.
                ctx.R13 = ctx.R13 - 232;
                Memory.Write32(ctx.R13, ctx.R1);
                // Parks the arguments in callee-saved registers so they survive the helper calls:
                // R0 goes to R7, R3 to R5 and R2 to R4.
                ctx.R7 = ctx.R0;
                ctx.R5 = ctx.R3;
                ctx.R4 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE2A8);
                ctx.R1 = 0x02112354;
                ctx.R0 = ctx.R13 + 8;
                uint temp_r3 = ctx.R5;
                uint temp_r3_zero = 0;
                // Adding zero only copies R5 into R2 while setting flags the way the guest move
                // does.
                uint temp_r0_2 = temp_r3 + temp_r3_zero;
                ctx.N = (int)(temp_r0_2) < 0;
                ctx.Z = temp_r0_2 == 0;
                ctx.C = temp_r0_2 < temp_r3;
                ctx.V = (int)((temp_r3 ^ temp_r0_2) & (temp_r3_zero ^ temp_r0_2)) < 0;
                ctx.R2 = temp_r0_2;
                // Sets LR to the address after the call with bit 0 set, which marks a Thumb
                // return, and records the active call so an unwind can resume at L20CE212.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020CE213;
                Recomp.PushActiveCall(0x020CE212);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this frame is not the resume target, returns
                // at once to keep unwinding; otherwise execution continues at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE212)) return;
            L20CE212:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE200, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE2AC);
                ctx.R1 = 0x0211218C;
                // The same word at R1+28 is loaded twice: once to save it at [SP+4] and once to
                // compare it with the R2 argument.
                ctx.R0 = Loads.Word(ctx.R1 + 28);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + 28);
                uint temp_r1 = ctx.R0;
                uint temp_r0_3 = temp_r1 - ctx.R4;
                ctx.N = (int)(temp_r0_3) < 0;
                ctx.Z = temp_r0_3 == 0;
                ctx.V = (int)((temp_r1 ^ ctx.R4) & (temp_r1 ^ temp_r0_3)) < 0;
                // Signed greater-than (Z clear, N equal to V). When the loaded word exceeds R4 it
                // stays in [SP+4]; otherwise R4 replaces it, so [SP+4] ends as the signed maximum.
                // Example: word 5 and R4 3 keep 5, while word 2 and R4 3 store 3.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE220, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE200, 1, true);
                    Memory.Write32(ctx.R13 + 4, ctx.R4);
                }
            L20CE220:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE220, 6, true);
                // R4 now holds the address of the working object at SP+72 for the next two calls,
                // which drops the R2 argument; that argument was only needed for the maximum
                // above.
                ctx.R4 = ctx.R13 + 72;
                uint temp_r0_4 = ctx.R4;
                uint temp_r2 = 0;
                uint temp_r0_5 = temp_r0_4 + temp_r2;
                ctx.C = temp_r0_5 < temp_r0_4;
                ctx.V = (int)((temp_r0_4 ^ temp_r0_5) & (temp_r2 ^ temp_r0_5)) < 0;
                ctx.R0 = temp_r0_5;
                ctx.R1 = ctx.R13 + 8;
                uint temp_r2_3 = 0;
                ctx.N = (int)(temp_r2_3) < 0;
                ctx.Z = temp_r2_3 == 0;
                ctx.R2 = temp_r2_3;
                // Calls FUN_0202E01C with the object at SP+72, the buffer at SP+8 filled by the
                // first call, and zero.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                ctx.R14 = 0x020CE22D;
                Recomp.PushActiveCall(0x020CE22C);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE22C)) return;
            L20CE22C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE220, 5, true);
                uint temp_r0_7 = ctx.R4;
                uint temp_r0_8 = 0;
                uint temp_r0_9 = temp_r0_7 + temp_r0_8;
                ctx.C = temp_r0_9 < temp_r0_7;
                ctx.V = (int)((temp_r0_7 ^ temp_r0_9) & (temp_r0_8 ^ temp_r0_9)) < 0;
                ctx.R0 = temp_r0_9;
                ctx.R1 = 0;
                uint temp_r2_6 = 2;
                ctx.N = (int)(temp_r2_6) < 0;
                ctx.Z = temp_r2_6 == 0;
                ctx.R2 = temp_r2_6;
                // Calls FUN_0202E178 on the object with arguments 0 and 2.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, true);
                ctx.R14 = 0x020CE237;
                Recomp.PushActiveCall(0x020CE236);
                Funcs.FUN_0202E178(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE236)) return;
            L20CE236:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE220, 4, true);
                // Rebases the R3 argument by 86 and defaults R4 to 8. The unsigned compare with 9
                // sends anything outside 86..95 straight to the join with R4 still 8. Example: 100
                // gives 14, which is above 9, so it skips; 80 wraps to a huge unsigned value and
                // also skips; 90 gives 4 and goes to the table.
                ctx.R5 = ctx.R5 - 86;
                ctx.R4 = 8;
                uint temp_r0_10 = ctx.R5;
                uint temp_r2_7 = 9;
                uint temp_r0_11 = temp_r0_10 - temp_r2_7;
                ctx.N = (int)(temp_r0_11) < 0;
                ctx.Z = temp_r0_11 == 0;
                ctx.C = temp_r0_10 >= temp_r2_7;
                ctx.V = (int)((temp_r0_10 ^ temp_r2_7) & (temp_r0_10 ^ temp_r0_11)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE25E, true);
                    goto L20CE25E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE220, 1, true) + CPUTiming.FetchCycles(0x020CE240, 5, true);
                uint temp_r0_12 = ctx.R5;
                uint temp_r2_8 = 0;
                uint temp_r0_13 = temp_r0_12 + temp_r2_8;
                ctx.V = (int)((temp_r0_12 ^ temp_r0_13) & (temp_r2_8 ^ temp_r0_13)) < 0;
                ctx.R0 = temp_r0_13;
                // Reads a byte from a table indexed by the rebased value, sign-extends it through
                // the shift pair, and adds it to a fixed base to form the branch target.
                ctx.R0 = ctx.R0 + 34398788;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                uint temp_r0_14 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)(temp_r0_14) < 0;
                ctx.Z = temp_r0_14 == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = temp_r0_14;
                uint temp_l1 = 34398796 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_l1, true);
                // The computed target must be one of four labels. The first three set R4 to 22, 11
                // or 27 and reach the join, and the last keeps 8; any other target throws
                // SwitchError.
                switch (temp_l1 & ~1u)
                {
                    case 0x020CE254: goto L20CE254;
                    case 0x020CE258: goto L20CE258;
                    case 0x020CE25C: goto L20CE25C;
                    case 0x020CE25E: goto L20CE25E;
                }
                throw Recomp.SwitchError("FUN_020CE1FC", 0x020CE248, temp_l1);
            L20CE254:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE240, 2, true);
                uint temp_r4 = 22;
                ctx.N = (int)(temp_r4) < 0;
                ctx.Z = temp_r4 == 0;
                ctx.R4 = temp_r4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE25E, true);
                goto L20CE25E;
            L20CE258:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE240, 2, true);
                uint temp_r4_2 = 11;
                ctx.N = (int)(temp_r4_2) < 0;
                ctx.Z = temp_r4_2 == 0;
                ctx.R4 = temp_r4_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE25E, true);
                goto L20CE25E;
            L20CE25C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE240, 1, true);
                uint temp_r4_3 = 27;
                ctx.N = (int)(temp_r4_3) < 0;
                ctx.Z = temp_r4_3 == 0;
                ctx.R4 = temp_r4_3;
            L20CE25E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE240, 1, true) + CPUTiming.FetchCycles(0x020CE260, 2, true);
                // Join point: R4 holds 8, 22, 11 or 27 here. FUN_0202E10C runs on the object
                // first, and its result in R0 goes with R4 in R1 to FUN_020187F4.
                ctx.R0 = ctx.R13 + 72;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E10C, true);
                ctx.R14 = 0x020CE265;
                Recomp.PushActiveCall(0x020CE264);
                Funcs.FUN_0202E10C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE264)) return;
            L20CE264:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE260, 3, true);
                uint temp_r0_18 = ctx.R4;
                uint temp_r2_12 = 0;
                uint temp_r0_19 = temp_r0_18 + temp_r2_12;
                ctx.N = (int)(temp_r0_19) < 0;
                ctx.Z = temp_r0_19 == 0;
                ctx.C = temp_r0_19 < temp_r0_18;
                ctx.V = (int)((temp_r0_18 ^ temp_r0_19) & (temp_r2_12 ^ temp_r0_19)) < 0;
                ctx.R1 = temp_r0_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
                ctx.R14 = 0x020CE26B;
                Recomp.PushActiveCall(0x020CE26A);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE26A)) return;
            L20CE26A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE260, 8, true);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                // Keeps FUN_020187F4's result in R6, because it is needed for the multiply here
                // and again as the third argument two calls later.
                ctx.R6 = ctx.R0;
                uint temp_r1_3 = ctx.R1;
                // Computes R6 times ([SP+4] minus 1) as the second argument to FUN_0202E178.
                // Example: [SP+4] of 3 and R6 of 10 give 20. A [SP+4] of 0 wraps the subtraction,
                // and the product is kept modulo 2^32.
                uint temp_r0_21 = temp_r1_3 - 1;
                ctx.C = temp_r1_3 >= 1;
                ctx.V = (int)((temp_r1_3 ^ 1) & (temp_r1_3 ^ temp_r0_21)) < 0;
                ctx.R1 = temp_r0_21;
                ctx.R0 = ctx.R13 + 72;
                uint temp_r0_22 = ctx.R6 * ctx.R1;
                ctx.R1 = temp_r0_22;
                uint temp_r2_13 = 0;
                ctx.N = (int)(temp_r2_13) < 0;
                ctx.Z = temp_r2_13 == 0;
                ctx.R2 = temp_r2_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, true);
                ctx.R14 = 0x020CE27B;
                Recomp.PushActiveCall(0x020CE27A);
                Funcs.FUN_0202E178(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE27A)) return;
            L20CE27A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE260, 3, true) + CPUTiming.FetchCycles(0x020CE280, 9, true);
                // Indexes the R7 base by the saved R1 argument at a 200-byte stride, then loads
                // the word at 29 shifted left by 4, which is offset 464, inside that entry.
                // Example: index 2 gives R5 = 400 and reads R7 + 864.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R4 = 29;
                ctx.R5 = ctx.R0;
                ctx.R1 = 200;
                uint temp_r0_23 = ctx.R1 * ctx.R5;
                ctx.R5 = temp_r0_23;
                ctx.R1 = ctx.R7 + ctx.R5;
                ctx.R4 = ctx.R4 << 4;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
                ctx.R0 = ctx.R13 + 72;
                // R6 is copied to R2 so that FUN_0202E19C receives the object, the loaded word and
                // FUN_020187F4's result.
                uint temp_r0_24 = ctx.R6;
                uint temp_r2_14 = 0;
                uint temp_r0_25 = temp_r0_24 + temp_r2_14;
                ctx.N = (int)(temp_r0_25) < 0;
                ctx.Z = temp_r0_25 == 0;
                ctx.C = temp_r0_25 < temp_r0_24;
                ctx.V = (int)((temp_r0_24 ^ temp_r0_25) & (temp_r2_14 ^ temp_r0_25)) < 0;
                ctx.R2 = temp_r0_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x020CE293;
                Recomp.PushActiveCall(0x020CE292);
                Funcs.FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE292)) return;
            L20CE292:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE280, 5, true);
                // 464 minus 92 is 372, so R0 = R7 + R5 + 372 lies in the same 200-byte entry.
                // FUN_020CE2B0 then sets bits in the word 100 bytes beyond it, at entry offset
                // 472.
                ctx.R4 = ctx.R4 - 92;
                ctx.R0 = ctx.R7 + ctx.R4;
                uint temp_r0_28 = ctx.R0;
                uint temp_r1_9 = ctx.R5;
                uint temp_r0_29 = temp_r0_28 + temp_r1_9;
                ctx.N = (int)(temp_r0_29) < 0;
                ctx.Z = temp_r0_29 == 0;
                ctx.C = temp_r0_29 < temp_r0_28;
                ctx.V = (int)((temp_r0_28 ^ temp_r0_29) & (temp_r1_9 ^ temp_r0_29)) < 0;
                ctx.R0 = temp_r0_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE2B0, true);
                ctx.R14 = 0x020CE29D;
                Recomp.PushActiveCall(0x020CE29C);
                Funcs.FUN_020CE2B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE29C)) return;
            L20CE29C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE280, 2, true) + CPUTiming.FetchCycles(0x020CE2A0, 1, true);
                // The last helper, FUN_0202E040, takes only the object at SP+72.
                ctx.R0 = ctx.R13 + 72;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x020CE2A3;
                Recomp.PushActiveCall(0x020CE2A2);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE2A2)) return;
            L20CE2A2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CE2A0, 2, true);
                ctx.R13 = ctx.R13 + 232;
                uint temp_r0_30 = ctx.R13;
                uint temp_r0_31 = temp_r0_30;
                ctx.R3 = Memory.Read32(temp_r0_31);
                ctx.R4 = Memory.Read32(temp_r0_31 + 4);
                ctx.R5 = Memory.Read32(temp_r0_31 + 8);
                ctx.R6 = Memory.Read32(temp_r0_31 + 12);
                ctx.R7 = Memory.Read32(temp_r0_31 + 16);
                uint temp_lr = Memory.Read32(temp_r0_31 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r0_31, 6, false);
                ctx.R13 = temp_r0_30 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr, (temp_lr & 1) != 0);
                // A popped LR equal to the entry return address is a normal return. Otherwise a
                // target at one of this method's labels continues there, a target elsewhere within
                // the method's range throws JumpError, and any other target jumps indirectly and
                // then tail-returns to the caller's address.
                if ((temp_lr & ~1u) != temp_l2)
                {
                    switch (temp_lr & ~1u)
                    {
                        case 0x020CE220: goto L20CE220;
                        case 0x020CE254: goto L20CE254;
                        case 0x020CE258: goto L20CE258;
                        case 0x020CE25C: goto L20CE25C;
                        case 0x020CE25E: goto L20CE25E;
                    }
                    if ((temp_lr & ~1u) - 0x020CE1FE < 0xB2) throw Recomp.JumpError("FUN_020CE1FC", 0x020CE2A4, temp_lr);
                    var __return = ctx.R14; Recomp.IndirectJump(ctx, temp_lr); Recomp.TailJump(ctx, __return, temp_l2);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, so execution
                // continues in the caller's instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_lr & 1u) << 5), 255);
            }
        }
    }
}
