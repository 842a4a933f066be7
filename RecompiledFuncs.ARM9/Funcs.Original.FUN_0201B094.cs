/*
 * Runs one routine of the emulated ARM9 program against the registers in ctx and emulated memory,
 * adding estimated cycle costs to Scheduler.Cycles as it goes. It builds two-word pairs in its
 * stack frame. The first two pairs are passed to FUN_0201B028, and then to FUN_0201B008, only when
 * the unsigned difference of their words is 20 or more. A third pair always goes through
 * FUN_0201B028, and three bit fields are packed into the halfword at offset 2 of the pointer that
 * call returns. Each outgoing call is wrapped in PushActiveCall/PopActiveCall and followed by a
 * resume check, so an unwinding stack can re-enter at the label after any call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original 
        {
            /// <summary>
            /// Reads its inputs from R0–R3 and from one halfword the caller left on the stack, and
            /// returns the entry value of R2 in R0. R3–R7 are restored from the pushed copies
            /// before control leaves.
            /// </summary>
            public static void FUN_0201B094(RecompContext ctx)
            {
                Recomp.NoteEntry(33665172);
                // exitLR is the caller's return address with bit 0 cleared. The pop at the end
                // compares against it to choose between a plain return and a dispatch.
                uint exitLR = ctx.R14 & ~1u;
                // During a resume, each value tried here matches the PushActiveCall value of one
                // call site below. The goto lands just after that call and skips everything before
                // it, including the entry pushes.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33665190)) goto L0;
                    if (Recomp.TakePendingResume(33665212)) goto L1;
                    if (Recomp.TakePendingResume(33665228)) goto L2;
                    if (Recomp.TakePendingResume(33665236)) goto L3;
                    if (Recomp.TakePendingResume(33665246)) goto L4;
                    if (Recomp.TakePendingResume(33665248)) goto L5;
                    if (Recomp.TakePendingResume(33665262)) goto L6;
                    if (Recomp.TakePendingResume(33665270)) goto L7;
                    if (Recomp.TakePendingResume(33665280)) goto L8;
                    if (Recomp.TakePendingResume(33665310)) goto L9;
                    if (Recomp.TakePendingResume(33665324)) goto L10;
                    if (Recomp.TakePendingResume(33665418)) goto L11;
                }
                // Cycles are charged before the event check, so an event that falls due within
                // this first block is handled before any register is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(33665152, 6, true) + CPUTiming.FetchCycles(33665184, 3, true);
                Recomp.NoteBlock(ctx, 33665172);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33665172);
                // Emulates pushing R3–R7 and R14 as six words below SP, with R3 at the lowest
                // address. SequentialSaving is subtracted because the six stores are back to back.
                uint R13_1 = ctx.R13;
                uint entry_2 = R13_1 - 24;
                Memory.Write32(entry_2, ctx.R3);
                Memory.Write32(entry_2 + 4, ctx.R4);
                Memory.Write32(entry_2 + 8, ctx.R5);
                Memory.Write32(entry_2 + 12, ctx.R6);
                Memory.Write32(entry_2 + 16, ctx.R7);
                Memory.Write32(entry_2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(entry_2, 6, true);
                // SP drops 24 for the pushed registers and another 24 for locals. SP+0..23 is then
                // scratch, SP+24..47 holds the saved registers, and SP+48 is the first word the
                // caller left on the stack.
                ctx.R13 = R13_1 - 24;
                ctx.R13 = ctx.R13 - 24;
                // The arguments move into the registers restored at exit so they survive the calls
                // below: R5 gets the first, R7 the second, R4 the third and R6 the fourth.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R13 + 16;
                ctx.R7 = ctx.R1;
                ctx.R4 = ctx.R2;
                // Adding zero copies R3 into R6 while setting N and Z from it, and C and V always
                // come out clear.
                uint R3_3 = ctx.R3;
                uint tmp_3 = 0u;
                uint R6_3 = R3_3 + tmp_3;
                ctx.N = (int)R6_3 < 0;
                ctx.Z = R6_3 == 0;
                ctx.C = R6_3 < R3_3;
                ctx.V = (int)((R3_3 ^ R6_3) & (tmp_3 ^ R6_3)) < 0;
                ctx.R6 = R6_3;
                // FUN_0201AFD0 gets SP+16 in R0, with R1–R3 unchanged from entry. SP+16 and SP+20
                // are read back after it returns.
                Scheduler.Cycles += CPUTiming.JumpCycles(33664976, true);
                // R14 is the call-site value plus one, the Thumb return form. If the stack is
                // unwinding and TryResumeAt does not claim this site, the method returns at once.
                ctx.R14 = 33665191;
                Recomp.PushActiveCall(33665190);
                FUN_0201AFD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665190)) return;
            L0: ;
                // Old SP+20 is saved to SP+12 before SP+20 is overwritten with third argument
                // minus 16. SP+8 gets third plus fourth argument. For example, R4=0x100 and
                // R6=0x40 give SP+8=0x140 and SP+20=R6=0xF0.
                Scheduler.Cycles += CPUTiming.FetchCycles(33665184, 11, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R1 = ctx.R7;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R6 + ctx.R4;
                ctx.R6 = ctx.R4;
                ctx.R6 = ctx.R6 - 16;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13 + 20, ctx.R6);
                uint R5_6 = ctx.R5;
                uint tmp_6 = 0u;
                uint add_output_7 = R5_6 + tmp_6;
                ctx.N = (int)add_output_7 < 0;
                ctx.Z = add_output_7 == 0;
                ctx.C = add_output_7 < R5_6;
                ctx.V = (int)((R5_6 ^ add_output_7) & (tmp_6 ^ add_output_7)) < 0;
                ctx.R0 = add_output_7;
                // FUN_0201AFEC gets the first argument in R0 and the second in R1. Its result goes
                // into R7, which the next FUN_0201B008 call takes in R2.
                Scheduler.Cycles += CPUTiming.JumpCycles(33665004, true);
                ctx.R14 = 33665213;
                Recomp.PushActiveCall(33665212);
                FUN_0201AFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665212)) return;
            L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665184, 2, true) + CPUTiming.FetchCycles(33665216, 4, true);
                // R0 becomes SP+20 minus SP+16 before the compare with 20.
                ctx.R7 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R0 = ctx.R0 - ctx.R1;
                uint R0_10 = ctx.R0;
                // The compare is unsigned. A difference below 20 skips the calls and copies SP+16
                // into SP+20, while a negative difference wraps to a large value and takes L2. For
                // example, SP+20=0xF0 and SP+16=0xE8 give 8, so SP+20 becomes 0xE8.
                uint tmp_10 = 20u;
                uint subtraction_11 = R0_10 - tmp_10;
                ctx.N = (int)subtraction_11 < 0;
                ctx.Z = subtraction_11 == 0;
                ctx.C = R0_10 >= tmp_10;
                ctx.V = (int)((R0_10 ^ tmp_10) & (R0_10 ^ subtraction_11)) < 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33665228, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33665216, 2, true);
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33665248, true);
                goto L5;
            L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665216, 4, true);
                // The literal-pool load is charged as a word read and supplies 18002 in R1, with a
                // pointer to the first pair in R0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33665424);
                ctx.R1 = 18002;
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33665064, true);
                ctx.R14 = 33665237;
                Recomp.PushActiveCall(33665236);
                FUN_0201B028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665236)) return;
            L3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665216, 5, true);
                // FUN_0201B008 gets the first argument in R0, FUN_0201B028's result in R1, and the
                // current R7 in R2.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint R7_16 = ctx.R7;
                uint tmp_16 = 0u;
                uint R2_16 = R7_16 + tmp_16;
                ctx.N = (int)R2_16 < 0;
                ctx.Z = R2_16 == 0;
                ctx.C = R2_16 < R7_16;
                ctx.V = (int)((R7_16 ^ R2_16) & (tmp_16 ^ R2_16)) < 0;
                ctx.R2 = R2_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33665032, true);
                ctx.R14 = 33665247;
                Recomp.PushActiveCall(33665246);
                FUN_0201B008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665246)) return;
            L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665216, 1, true);
                // Only this path stores FUN_0201B008's result back into R7; the matching call at
                // L7 leaves R7 unchanged.
                ctx.R7 = ctx.R0;
            L5: ;
                // Same test on the second pair, SP+12 minus SP+8, unsigned against 20. For
                // example, SP+12=0x150 and SP+8=0x140 give 0x10, so SP+8 becomes 0x150 and the
                // code goes straight to L8.
                Scheduler.Cycles += CPUTiming.FetchCycles(33665248, 5, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = ctx.R1 - ctx.R0;
                uint R0_29 = ctx.R0;
                uint tmp_29 = 20u;
                uint subtraction_30 = R0_29 - tmp_29;
                ctx.N = (int)subtraction_30 < 0;
                ctx.Z = subtraction_30 == 0;
                ctx.C = R0_29 >= tmp_29;
                ctx.V = (int)((R0_29 ^ tmp_29) & (R0_29 ^ subtraction_30)) < 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33665262, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33665248, 2, true);
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33665280, true);
                goto L8;
            L6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665248, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33665424);
                // Same call pattern as L2, with SP+8 as the pair pointer.
                ctx.R1 = 18002;
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33665064, true);
                ctx.R14 = 33665271;
                Recomp.PushActiveCall(33665270);
                FUN_0201B028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665270)) return;
            L7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665248, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint R7_38 = ctx.R7;
                uint tmp_38 = 0u;
                uint R2_38 = R7_38 + tmp_38;
                ctx.N = (int)R2_38 < 0;
                ctx.Z = R2_38 == 0;
                ctx.C = R2_38 < R7_38;
                ctx.V = (int)((R7_38 ^ R2_38) & (tmp_38 ^ R2_38)) < 0;
                ctx.R2 = R2_38;
                Scheduler.Cycles += CPUTiming.JumpCycles(33665032, true);
                ctx.R14 = 33665281;
                Recomp.PushActiveCall(33665280);
                FUN_0201B008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665280)) return;
            L8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665280, 12, true);
                // R1 holds SP+20 and R2 holds SP+8 minus SP+20. They stay in place as arguments if
                // FUN_01FF97D0 is called below.
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = ctx.R0 - ctx.R1;
                // The word just below the first argument's address is read and cut to its low byte
                // by shifting left 24 then right 24. The later 16-bit shift pair leaves that byte
                // unchanged, so C is always cleared.
                uint R5_42 = ctx.R5;
                uint tmp_42 = 4u;
                uint subtraction_43 = R5_42 - tmp_42;
                ctx.V = (int)((R5_42 ^ tmp_42) & (R5_42 ^ subtraction_43)) < 0;
                ctx.R0 = subtraction_43;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R0 = ctx.R0 << 16;
                uint R0_45 = ctx.R0;
                ctx.R3 = R0_45 >> 16;
                ctx.C = (R0_45 & 0x8000) != 0;
                ctx.R0 = 1u;
                // Bit 0 of that byte decides the branch: when it is clear, the code goes to L9
                // without calling FUN_01FF97D0.
                uint test_51 = ctx.R0 & ctx.R3;
                ctx.N = (int)test_51 < 0;
                ctx.Z = test_51 == 0;
                uint mov_53;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33665310, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33665280, 3, true);
                // FUN_01FF97D0 is entered with R0 = 0 and the byte in R3, and is charged a fixed 2
                // cycles instead of a JumpCycles estimate.
                mov_53 = 0u;
                ctx.N = (int)mov_53 < 0;
                ctx.Z = mov_53 == 0;
                ctx.R0 = mov_53;
                Scheduler.Cycles += 2;
                ctx.R14 = 33665311;
                Recomp.PushActiveCall(33665310);
                FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665310)) return;
            L9: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665280, 1, true) + CPUTiming.FetchCycles(33665312, 6, true);
                // Builds the third pair, with SP+0 holding third argument minus 16 and SP+4 the
                // final SP+8 value. SP is then passed to FUN_0201B028 with 21828 in R1, and the
                // returned pointer becomes R1.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33665428);
                ctx.R1 = 21828;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R13;
                Memory.Write32(ctx.R13, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(33665064, true);
                ctx.R14 = 33665325;
                Recomp.PushActiveCall(33665324);
                FUN_0201B028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665324)) return;
            L10: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33665312, 10, true) + CPUTiming.FetchCycles(33665344, 16, true) + CPUTiming.FetchCycles(33665376, 16, true) + CPUTiming.FetchCycles(33665408, 5, true);
                ctx.R1 = ctx.R0;
                // Mask 32767 clears bit 15 of the halfword at pointer+2. Bit 0 of the caller's
                // halfword at SP+48 then fills it: shifting left 31 and right 16 moves bit 0 to
                // bit 15.
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33665432);
                ctx.R0 = 32767u;
                ctx.R0 = ctx.R0 & ctx.R2;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                ctx.R2 = ctx.R13 + 48;
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R0 = Loads.Halfword(ctx.R1 + 2);
                ctx.R2 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                // Mask 33023 keeps bit 15 and bits 0–7 and clears bits 8–14. Those bits then
                // receive the low 7 bits of pointer minus SP+20, via a shift left 25 and right 17.
                // For example, a difference of 0x84 puts 0x04 there, adding 0x0400.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = Loads.Halfword(ctx.R1 + 2);
                ctx.R2 = ctx.R1 - ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33665436);
                ctx.R0 = 33023u;
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 & ctx.R3;
                ctx.R2 = ctx.R2 << 25;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                ctx.R2 = ctx.R2 >> 17;
                ctx.R2 = ctx.R2 << 16;
                ctx.R0 = Loads.Halfword(ctx.R1 + 2);
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                // Mask 255<<8 clears bits 0–7, which then get the low byte of the halfword at
                // first argument+16. With stack bit 1, difference 0x84 and byte 0x12, the halfword
                // ends as 0x8412. Every step reads the halfword back from memory, so the order of
                // stores matters.
                ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                ctx.R2 = 255u;
                ctx.R3 = Loads.Halfword(ctx.R1 + 2);
                ctx.R2 = ctx.R2 << 8;
                ctx.R0 = ctx.R0 << 24;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R0 = ctx.R0 >> 24;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
                ctx.R0 = ctx.R0 << 16;
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                // FUN_0201B008 gets first argument+8 in R0, the returned pointer in R1, and the
                // word at first argument+12 in R2.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R5 + 12);
                uint R0_166 = ctx.R0;
                uint tmp_166 = 8u;
                uint add_output_167 = R0_166 + tmp_166;
                ctx.N = (int)add_output_167 < 0;
                ctx.Z = add_output_167 == 0;
                ctx.C = add_output_167 < R0_166;
                ctx.V = (int)((R0_166 ^ add_output_167) & (tmp_166 ^ add_output_167)) < 0;
                ctx.R0 = add_output_167;
                Scheduler.Cycles += CPUTiming.JumpCycles(33665032, true);
                ctx.R14 = 33665419;
                Recomp.PushActiveCall(33665418);
                FUN_0201B008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33665418)) return;
            L11: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33665408, 3, true);
                // The third argument in R4 becomes the return value, with N and Z set from it.
                uint R4_175 = ctx.R4;
                uint tmp_175 = 0u;
                uint R0_175 = R4_175 + tmp_175;
                ctx.N = (int)R0_175 < 0;
                ctx.Z = R0_175 == 0;
                ctx.C = R0_175 < R4_175;
                ctx.V = (int)((R4_175 ^ R0_175) & (tmp_175 ^ R0_175)) < 0;
                ctx.R0 = R0_175;
                // Releases the 24-byte local area, then pops R3–R7 and the saved return address
                // from the six words pushed at entry.
                ctx.R13 = ctx.R13 + 24;
                uint R13_175 = ctx.R13;
                uint entry_176 = R13_175;
                ctx.R3 = Memory.Read32(entry_176);
                ctx.R4 = Memory.Read32(entry_176 + 4);
                ctx.R5 = Memory.Read32(entry_176 + 8);
                ctx.R6 = Memory.Read32(entry_176 + 12);
                ctx.R7 = Memory.Read32(entry_176 + 16);
                uint targetPC_182 = Memory.Read32(entry_176 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(entry_176, 6, false);
                ctx.R13 = R13_175 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_182, (targetPC_182 & 1) != 0);
                // A popped address equal to exitLR is a normal return. Listed branch targets jump
                // to their labels, and other addresses within 266 above 33665174 raise JumpError.
                // Anything else goes to IndirectJump, then TailJump with the R14 value from before
                // the jump.
                if ((targetPC_182 & ~1u) != exitLR)
                {
                    switch ((targetPC_182 & ~1u))
                    {
                    case 33665228: goto L2;
                    case 33665248: goto L5;
                    case 33665262: goto L6;
                    case 33665280: goto L8;
                    case 33665310: goto L9;
                    }
                    if (((targetPC_182 & ~1u) - 33665174u) < 266u)
                        throw Recomp.JumpError("FUN_0201B094", 33665422, targetPC_182);
                    var R14_185 = ctx.R14;
                    Recomp.IndirectJump(ctx, targetPC_182);
                    Recomp.TailJump(ctx, R14_185, exitLR);
                }
                // The CPSR Thumb bit (bit 5) is set from bit 0 of the current the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((targetPC_182 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
