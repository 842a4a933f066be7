/*
 * Runs one guest ARM routine on the register file in ctx. It builds a 164-byte stack frame and
 * prepares an object through FUN_0206BF14 and a per-index function table. It then loops: each pass
 * polls the halfwords at 34771354 and 34771356, steps a selected entry's value up or down within
 * signed byte limits, and passes each change to FUN_02042CDC, FUN_020772E4 and FUN_02042BD4. The
 * loop ends when either low bit at 34771354 is set; the routine then hands its buffer to
 * FUN_0203DC3C, stores a word through the fourth argument and returns 1, -2 or -1 in R0. Every
 * call site and loop head doubles as a resume point, and cycles are charged to Scheduler.Cycles
 * block by block, with HandleEvents run whenever they reach Scheduler.NextEvent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable disable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes four arguments in R0–R3. R0 is an index, kept at sp+4 and, times 4, in R5 for the
        /// two word tables. R1 is kept at sp+8 for FUN_0203DC3C. R2 points to ten halfwords that
        /// are copied into the frame. R3 is kept at sp+12 as the destination of the final word
        /// store. R4–R7 and R14 are pushed on entry and reloaded from the same slots before the
        /// return.
        /// </summary>
        [SuppressMessage("ReSharper", "GotoStatementWithinNonContextualLabellingBlock")]
        public static void FUN_02042DC4(RecompContext ctx)
        {
            Recomp.NoteEntry(33828292u);
            // Return address with bit 0 cleared. At exit the popped return address is compared
            // with it, and only a mismatch sends control into the switch over internal labels.
            var r14v_02042df8 = ctx.R14 & ~1U;
            // On a resumed run, each TakePendingResume probe checks one resume address, and the
            // first match jumps to its label, skipping the prologue and every step before it. The
            // addresses are call return points and loop heads; for example 33828326 is the value
            // stored in R14 as 33828327 before FUN_0206BF14, with bit 0 cleared.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33828326u))
                    goto l_0_02042dc4;
                if (Recomp.TakePendingResume(33828334u))
                    goto l_1_02042dc4;
                if (Recomp.TakePendingResume(33828358u))
                    goto l_2_02042dc4;
                if (Recomp.TakePendingResume(33828366u))
                    goto l_3_02042dc4;
                if (Recomp.TakePendingResume(33828414u))
                    goto l_4_02042dc4;
                if (Recomp.TakePendingResume(33828428u))
                    goto l_5_02042dc4;
                if (Recomp.TakePendingResume(33828460u))
                    goto l_6_02042dc4;
                if (Recomp.TakePendingResume(33828466u))
                    goto l_7_02042dc4;
                if (Recomp.TakePendingResume(33828482u))
                    goto l_8_02042dc4;
                if (Recomp.TakePendingResume(33828520u))
                    goto l_9_02042dc4;
                if (Recomp.TakePendingResume(33828534u))
                    goto l_10_02042dc4;
                if (Recomp.TakePendingResume(33828538u))
                    goto l_11_02042dc4;
                if (Recomp.TakePendingResume(33828540u))
                    goto l_12_02042dc4;
                if (Recomp.TakePendingResume(33828570u))
                    goto l_13_02042dc4;
                if (Recomp.TakePendingResume(33828578u))
                    goto l_14_02042dc4;
                if (Recomp.TakePendingResume(33828580u))
                    goto l_15_02042dc4;
                if (Recomp.TakePendingResume(33828588u))
                    goto l_16_02042dc4;
                if (Recomp.TakePendingResume(33828592u))
                    goto l_17_02042dc4;
                if (Recomp.TakePendingResume(33828608u))
                    goto l_18_02042dc4;
                if (Recomp.TakePendingResume(33828646u))
                    goto l_19_02042dc4;
                if (Recomp.TakePendingResume(33828650u))
                    goto l_20_02042dc4;
                if (Recomp.TakePendingResume(33828668u))
                    goto l_21_02042dc4;
                if (Recomp.TakePendingResume(33828670u))
                    goto l_22_02042dc4;
                if (Recomp.TakePendingResume(33828688u))
                    goto l_23_02042dc4;
                if (Recomp.TakePendingResume(33828690u))
                    goto l_24_02042dc4;
                if (Recomp.TakePendingResume(33828738u))
                    goto l_25_02042dc4;
                if (Recomp.TakePendingResume(33828748u))
                    goto l_26_02042dc4;
                if (Recomp.TakePendingResume(33828750u))
                    goto l_27_02042dc4;
                if (Recomp.TakePendingResume(33828782u))
                    goto l_28_02042dc4;
                if (Recomp.TakePendingResume(33828790u))
                    goto l_29_02042dc4;
                if (Recomp.TakePendingResume(33828796u))
                    goto l_30_02042dc4;
                if (Recomp.TakePendingResume(33828800u))
                    goto l_31_02042dc4;
                if (Recomp.TakePendingResume(33828802u))
                    goto l_32_02042dc4;
                if (Recomp.TakePendingResume(33828844u))
                    goto l_33_02042dc4;
                if (Recomp.TakePendingResume(33828854u))
                    goto l_34_02042dc4;
                if (Recomp.TakePendingResume(33828870u))
                    goto l_35_02042dc4;
                if (Recomp.TakePendingResume(33828886u))
                    goto l_36_02042dc4;
                if (Recomp.TakePendingResume(33828914u))
                    goto l_37_02042dc4;
                if (Recomp.TakePendingResume(33828950u))
                    goto l_38_02042dc4;
                if (Recomp.TakePendingResume(33828954u))
                    goto l_39_02042dc4;
                if (Recomp.TakePendingResume(33828956u))
                    goto l_40_02042dc4;
                if (Recomp.TakePendingResume(33828968u))
                    goto l_41_02042dc4;
                if (Recomp.TakePendingResume(33828984u))
                    goto l_42_02042dc4;
                if (Recomp.TakePendingResume(33828992u))
                    goto l_43_02042dc4;
                if (Recomp.TakePendingResume(33829002u))
                    goto l_44_02042dc4;
                if (Recomp.TakePendingResume(33829012u))
                    goto l_45_02042dc4;
                if (Recomp.TakePendingResume(33829020u))
                    goto l_46_02042dc4;
            }
            // Charges the first block's fetch cost, then lets due scheduler events run before any
            // guest state changes. The same charge-then-check pair opens every loop head below, so
            // events are still serviced while a loop repeats.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828288, 14, true)
                + CPUTiming.FetchCycles(33828320, 3, true);
            Recomp.NoteBlock(ctx, 33828292u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828292u);
            // The base address is computed before R13 moves. R4–R7 and R14 go into five
            // consecutive words, lowest register at the lowest address. R13 then drops by those 20
            // bytes and by 164 more for locals, and the exit code reads the five words back at R13
            // after adding the 164.
            var r13v_60 = (uint)(ctx.R13 - 20);
            Memory.Write32(r13v_60, ctx.R4);
            Memory.Write32(r13v_60 + 4, ctx.R5);
            Memory.Write32(r13v_60 + 8, ctx.R6);
            Memory.Write32(r13v_60 + 12, ctx.R7);
            Memory.Write32(r13v_60 + 16, ctx.R14);
            // Credits back cycles for the five sequential stores. The matching reload at exit
            // passes false in the same position.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13v_60, 5, true);
            ctx.R13 -= 20;
            ctx.R13 -= 164;
            // Frame layout used below: sp+0 is the outgoing fifth-argument slot, and sp+4, sp+8
            // and sp+12 hold the entry R0, R1 and R3. sp+16 holds a row pointer, sp+20 a buffer
            // for FUN_0203C8C0, and sp+36 a 20-byte copy of the caller's halfwords. From sp+56 on
            // is a record kept in R7 and later in R6.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Index times 4 is the byte offset into the word tables at 34591872 and 34591888; for
            // example index 2 reads 34591880 from the first table.
            ctx.R5 = ctx.R0 << 2;
            ctx.R6 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829028);
            ctx.R2 = 34591872;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829032);
            ctx.R0 = 35250668;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // Loads a pointer from the word at 35250668 and adds 480 (30 << 4). That address in
            // R0, R1 = 1, and R2 = the first table's entry for this index are passed to
            // FUN_0206BF14, whose R0 result becomes the object pointer for the rest of the
            // routine.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30;
            ctx.R0 = ctx.R0 << 4;
            var r1v_80 = ctx.R1;
            var r0v_82 = ctx.R0;
            var r0v_85 = r1v_80 + r0v_82;
            ctx.C = r0v_85 < r1v_80;
            ctx.V = ((r1v_80 ^ r0v_85) & (r0v_82 ^ r0v_85)) >> 31 != 0;
            ctx.R0 = r0v_85;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R5);
            var r1v_97 = 0x1u;
            ctx.N = r1v_97 >> 31 != 0;
            ctx.Z = r1v_97 == 0;
            ctx.R1 = r1v_97;
            Memory.Write32(ctx.R13 + 12, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33828327;
            Recomp.PushActiveCall(33828326u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // After each direct call, an unwinding callee ends this routine at once unless
            // TryResumeAt accepts this call's return point; if it does, execution continues at the
            // next label as after a normal return. PushActiveCall and PopActiveCall bracket every
            // direct call the same way.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828326u))
                return;

            // R4 keeps FUN_0206BF14's result for every later setup and update call. R3 walks the
            // caller's halfwords (entry R2, also kept in R6), R2 walks the buffer at sp+36, and R1
            // = 10 counts the copy.
            l_0_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828320, 4, true);
            ctx.R4 = ctx.R0;
            ctx.R3 = ctx.R6;
            ctx.R2 = ctx.R13 + 36;
            ctx.R1 = 10;

            // Copies one halfword per pass and counts R1 down. The loop exits when R1 reaches 0,
            // so exactly 10 halfwords (20 bytes, sp+36 to sp+55) are copied.
            l_1_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828320, 6, true);
            Recomp.NoteBlock(ctx, 33828334u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828334u);
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 0x2;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 0x2;
            var r1v_134 = ctx.R1 - 0x1;
            ctx.Z = r1v_134 == 0;
            ctx.R1 = r1v_134;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828334, true);
                goto l_1_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828320, 3, true)
                + CPUTiming.FetchCycles(33828352, 3, true);
            // Loads the second table's word for this index and calls it through LookupFunc, with
            // R0 = sp+56 (the record in R7) and R1 = sp+36 (the copied halfwords). The target
            // comes from guest memory, so its bit 0 decides which instruction set the jump timing
            // is charged for.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829036);
            ctx.R2 = 34591888;
            ctx.R7 = ctx.R13 + 56;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R5);
            var r0v_180 = ctx.R7;
            var r1v_182 = 0x0u;
            var r1v_185 = r0v_180 + r1v_182;
            ctx.N = r1v_185 >> 31 != 0;
            ctx.Z = r1v_185 == 0;
            ctx.C = r1v_185 < r0v_180;
            ctx.V = ((r0v_180 ^ r1v_185) & (r1v_182 ^ r1v_185)) >> 31 != 0;
            ctx.R0 = r1v_185;
            ctx.R1 = ctx.R13 + 36;
            var r2v_193 = ctx.R2;
            ctx.R14 = 33828359;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2v_193, (r2v_193 & 0x1) != 0);
            ctx.R14 = 33828359;
            Recomp.LookupFunc(r2v_193)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828358u))
                return;

            // Passes sp+20 and the caller's first halfword (R6 still points at it) to
            // FUN_0203C8C0. sp+20 is read again later at offset 34, which is sp+54, the tenth
            // halfword slot of the copy.
            l_2_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828352, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R6);
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33828367;
            Recomp.PushActiveCall(33828366u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828366u))
                return;

            // Fills fields of the R4 object: +8 gets 13, +12 gets the sign-extended byte at sp+56,
            // +60 gets the word at sp+60, +272 (17 << 4) gets the word at sp+72, and +320 (272 +
            // 0x30) gets the word at sp+68. These are whatever the frame holds after the table
            // function and FUN_0203C8C0.
            l_3_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828352, 9, true)
                + CPUTiming.FetchCycles(33828384, 15, true);
            ctx.R0 = 13;
            ctx.R5 = 0;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R5);
            ctx.R2 = 0;
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            Memory.Write32(ctx.R4 + 60, ctx.R0);
            ctx.R0 = 17;
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R0 + 0x30;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            // Sets the word at 35276856 to 16 and the word at 35276832 to 0. 35276832 is the
            // selection word that the loops below write and read through R6 or R7.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829040);
            ctx.R0 = 35276856;
            ctx.R1 = 16;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829044);
            ctx.R0 = 35276832;
            var r0v_259 = ctx.R6;
            var r5v_261 = 0x0u;
            var r5v_264 = r0v_259 + r5v_261;
            ctx.C = r5v_264 < r0v_259;
            ctx.V = ((r0v_259 ^ r5v_264) & (r5v_261 ^ r5v_264)) >> 31 != 0;
            // R1 = the caller's halfword pointer and R0 = 1 are FUN_020744D0's arguments. The
            // add-with-zero form also updates C and V, as a flag-setting register move does.
            ctx.R1 = r5v_264;
            Memory.Write32(ctx.R0, ctx.R5);
            var r1v_275 = 0x1u;
            ctx.N = r1v_275 >> 31 != 0;
            ctx.Z = r1v_275 == 0;
            ctx.R0 = r1v_275;
            Scheduler.Cycles += CPUTiming.JumpCycles(34030800, true);
            ctx.R14 = 33828415;
            Recomp.PushActiveCall(33828414u);
            Funcs.FUN_020744D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828414u))
                return;

            // Computes the address of a 3-byte row, 34591256 + index * 3 (index plus index shifted
            // left by 1), and saves it at sp+16; for index 3 this is 34591265. R2 = 2 is the extra
            // byte offset used in the next loop.
            l_4_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828384, 1, true)
                + CPUTiming.FetchCycles(33828416, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829048);
            ctx.R0 = 34591256;
            ctx.R2 = ctx.R1 << 1;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R2 = 0x2;

            // Runs with R5 from the 0 stored before FUN_020744D0 up to 2. Each pass reads the
            // signed byte row[R5], uses it as an offset into the sp+36 copy, and takes the signed
            // byte two further on. It stores that byte at both sp+92+4*R5 and sp+104+4*R5
            // (record+36 and record+48). Example: row byte 4 reads sp+42 and, for R5 = 1, writes
            // sp+96 and sp+108.
            l_5_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828416, 10, true)
                + CPUTiming.FetchCycles(33828448, 2, true);
            Recomp.NoteBlock(ctx, 33828428u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828428u);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R5 << 2;
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
            ctx.R1 = ctx.R13 + 36;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R1 = ctx.R1 + ctx.R3;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R2);
            ctx.R5 = ctx.R5 + 0x1;
            var r5v_361 = ctx.R5;
            var r3v_363 = 0x3u;
            var r0v_366 = r5v_361 - r3v_363;
            ctx.N = r0v_366 >> 31 != 0;
            ctx.V = ((r5v_361 ^ r3v_363) & (r5v_361 ^ r0v_366)) >> 31 != 0;
            Memory.Write32(ctx.R0 + 36, ctx.R1);
            Memory.Write32(ctx.R0 + 48, ctx.R1);
            // N != V after R5 - 3 is the signed less-than test, so the loop repeats while R5 < 3.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828428, true);
                goto l_5_02042dc4;
            }
            // Calls FUN_02042BD4 with the object in R0 and the sp+56 record in R1; the same pair
            // is passed again after each change in the main loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828448, 4, true);
            ctx.R0 = ctx.R4;
            var r0v_377 = ctx.R7;
            var r1v_379 = 0x0u;
            var r0v_381 = r0v_377 + r1v_379;
            ctx.N = r0v_381 >> 31 != 0;
            ctx.Z = r0v_381 == 0;
            ctx.C = r0v_381 < r0v_377;
            ctx.V = ((r0v_377 ^ r0v_381) & (r1v_379 ^ r0v_381)) >> 31 != 0;
            ctx.R1 = r0v_381;
            Scheduler.Cycles += CPUTiming.JumpCycles(33827796, true);
            ctx.R14 = 33828461;
            Recomp.PushActiveCall(33828460u);
            Funcs.FUN_02042BD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828460u))
                return;

            // Second setup loop. For each of the three entries it writes the entry number to the
            // selection word at 35276832, then calls FUN_02042CDC with the object, the record, and
            // the entry's current value (the word at record+48+4*R5) in R2.
            l_6_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828448, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829044);
            ctx.R6 = 35276832;
            ctx.R5 = 0;
            ctx.R7 = ctx.R13 + 56;

            l_7_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828448, 7, true)
                + CPUTiming.FetchCycles(33828480, 1, true);
            Recomp.NoteBlock(ctx, 33828466u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828466u);
            ctx.R2 = ctx.R5 << 2;
            ctx.R2 = ctx.R7 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R2 + 48);
            ctx.R0 = ctx.R4;
            var r0v_428 = ctx.R7;
            var r1v_430 = 0x0u;
            var r0v_433 = r0v_428 + r1v_430;
            ctx.N = r0v_433 >> 31 != 0;
            ctx.Z = r0v_433 == 0;
            ctx.C = r0v_433 < r0v_428;
            ctx.V = ((r0v_428 ^ r0v_433) & (r1v_430 ^ r0v_433)) >> 31 != 0;
            ctx.R1 = r0v_433;
            Memory.Write32(ctx.R6, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828060, true);
            ctx.R14 = 33828483;
            Recomp.PushActiveCall(33828482u);
            Funcs.FUN_02042CDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828482u))
                return;

            // R5 increments and the loop continues while R5 < 3, giving one FUN_02042CDC call each
            // for entries 0, 1 and 2.
            l_8_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828480, 3, true);
            ctx.R5 = ctx.R5 + 0x1;
            var r5v_450 = ctx.R5;
            var r3v_452 = 0x3u;
            var r0v_455 = r5v_450 - r3v_452;
            ctx.N = r0v_455 >> 31 != 0;
            ctx.V = ((r5v_450 ^ r3v_452) & (r5v_450 ^ r0v_455)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828466, true);
                goto l_7_02042dc4;
            }
            // Clears the word at sp+68, the object's word at +320 (5 << 6) and the selection word,
            // so the main loop starts on entry 0. R7 keeps 35276832 from here on, and R5 = 7
            // primes the repeat counter. The pointer at 35250668 plus 480 (320 + 0xA0), the same
            // address given to FUN_0206BF14 at entry, and R1 = 1 go to FUN_0206A638.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828480, 12, true)
                + CPUTiming.FetchCycles(33828512, 4, true);
            ctx.R1 = 0x0;
            ctx.R0 = 5;
            Memory.Write32(ctx.R13 + 68, ctx.R1);
            ctx.R0 = ctx.R0 << 6;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829044);
            ctx.R7 = 35276832;
            ctx.R0 = ctx.R0 + 0xA0;
            Memory.Write32(ctx.R7, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829032);
            ctx.R1 = 35250668;
            ctx.R5 = 7;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R6 = 1;
            var r1v_522 = ctx.R1;
            var r0v_523 = ctx.R0;
            var r0v_525 = r1v_522 + r0v_523;
            ctx.C = r0v_525 < r1v_522;
            ctx.V = ((r1v_522 ^ r0v_525) & (r0v_523 ^ r0v_525)) >> 31 != 0;
            ctx.R0 = r0v_525;
            var r1v_538 = 0x1u;
            ctx.N = r1v_538 >> 31 != 0;
            ctx.Z = r1v_538 == 0;
            ctx.R1 = r1v_538;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33828521;
            Recomp.PushActiveCall(33828520u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828520u))
                return;

            // Sets bit 0 of the byte at 34809044, using the 1 placed in R6 before FUN_0206A638,
            // then calls FUN_0205C7B4 with R0 = 0.
            l_9_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828512, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829052);
            ctx.R0 = 34809040;
            ctx.R1 = Memory.Read8(ctx.R0 + 4);
            ctx.R1 = ctx.R1 | ctx.R6;
            Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
            var r0v_575 = 0x0u;
            ctx.N = r0v_575 >> 31 != 0;
            ctx.Z = r0v_575 == 0;
            ctx.R0 = r0v_575;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33828535;
            Recomp.PushActiveCall(33828534u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828534u))
                return;

            // FUN_020249A8 is called here with no register setup, and again at the end of every
            // main-loop pass in l_38.
            l_10_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828512, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33828539;
            Recomp.PushActiveCall(33828538u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828538u))
                return;

            // From here R6 is the base of the sp+56 record, and R7 is the address of the selection
            // word.
            l_11_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828512, 1, true);
            ctx.R6 = ctx.R13 + 56;

            // Main loop head. Each pass reads the halfword at 34771354. If neither of its low two
            // bits is set, the pass goes to l_16 and the update logic. Otherwise the loop ends
            // through FUN_020CCAA0 with R0 = 40 when bit 1 is set, or 39 when only bit 0 is set;
            // for example 0x0001 gives 39, while 0x0002 or 0x0003 gives 40.
            l_12_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828512, 2, true)
                + CPUTiming.FetchCycles(33828544, 5, true);
            Recomp.NoteBlock(ctx, 33828540u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828540u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829056);
            ctx.R0 = 34771354;
            ctx.R1 = 3;
            ctx.R0 = Loads.Halfword(ctx.R0);
            var r1v_620 = ctx.R1 & ctx.R0;
            // Shifting left then right by 16 keeps the low 16 bits and sets Z from them. C always
            // ends up false, because bit 15 of a value shifted left by 16 is zero.
            ctx.R1 = r1v_620 << 16;
            var r1v_623 = ctx.R1 >> 16;
            ctx.N = r1v_623 >> 31 != 0;
            ctx.Z = r1v_623 == 0;
            ctx.C = (ctx.R1 & 0x8000) > 0;
            ctx.R1 = r1v_623;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828588, true);
                goto l_16_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828544, 5, true);
            ctx.R1 = 2;
            var r0v_625 = ctx.R0 & ctx.R1;
            ctx.R0 = r0v_625 << 16;
            var r0v_628 = ctx.R0 >> 16;
            ctx.Z = r0v_628 == 0;
            ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = r0v_628;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828580, true);
                goto l_15_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828544, 3, true);
            // Stores 0 in the fifth-argument slot at sp+0. With R1 = 0 here and R2 = 0, R3 = 16
            // set in l_13, FUN_020CCAA0 receives R0 = 40.
            ctx.R1 = 0x0;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 40;

            // Shared call for both exit codes. R0 is 39 or 40, and R1 is 0 on both paths that
            // reach here.
            l_13_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828544, 3, true)
                + CPUTiming.FetchCycles(33828576, 1, true);
            Recomp.NoteBlock(ctx, 33828570u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828570u);
            ctx.R2 = 0x0;
            var r3v_674 = 0x10u;
            ctx.N = r3v_674 >> 31 != 0;
            ctx.Z = r3v_674 == 0;
            ctx.R3 = r3v_674;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33828579;
            Recomp.PushActiveCall(33828578u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828578u))
                return;

            // After the exit-code call, leaves the main loop for the result computation at l_40.
            l_14_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828576, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828956, true);
            goto l_40_02042dc4;

            l_15_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828576, 4, true);
            ctx.R1 = 0x0;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 39;
            Scheduler.Cycles += CPUTiming.JumpCycles(33828570, true);
            goto l_13_02042dc4;

            // FUN_02085FFC runs first on every pass where the low two bits at 34771354 are clear.
            l_16_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828576, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34103292, true);
            ctx.R14 = 33828593;
            Recomp.PushActiveCall(33828592u);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828592u))
                return;

            // If either bit in mask 48 (bits 4 and 5) of the halfword at 34771354 is set, R5 is
            // reset to 7 so that the step below fires on this pass. Otherwise R5 keeps its value
            // across passes, since inside the loop only the increment below and the reset to 0 in
            // l_19 write it.
            l_17_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828576, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829056);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 48;
            var r1v_736 = ctx.R1;
            var r0v_737 = ctx.R0 & r1v_736;
            ctx.R0 = r0v_737 << 16;
            var r0v_740 = ctx.R0 >> 16;
            ctx.Z = r0v_740 == 0;
            ctx.R0 = r0v_740;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828608, true);
                goto l_18_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828576, 1, true);
            ctx.R5 = 7;

            // Reads the halfword at 34771356 into R1 and tests mask 48. If both bits are clear,
            // l_21 sets R0 = 0, meaning no change this pass.
            l_18_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828608, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33829060);
            ctx.R0 = 34771356;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 48;
            var r1v_776 = ctx.R1;
            var r0v_777 = ctx.R0 & r1v_776;
            ctx.R0 = r0v_777 << 16;
            var r0v_780 = ctx.R0 >> 16;
            ctx.Z = r0v_780 == 0;
            ctx.R0 = r0v_780;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828668, true);
                goto l_21_02042dc4;
            }
            // Increments R5 and sign-extends it from its low byte (shift left 24, arithmetic shift
            // right 24), then presets R0 = 0. The step fires only when R5 exceeds 7: bit 5 (mask
            // 32) gives R0 = 1, otherwise bit 4 (mask 16) gives R0 = 2. Example: after a reset to
            // 7, the next pass makes R5 = 8 and fires; with the bits held, it then fires every
            // eighth pass as R5 runs 1 to 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828608, 9, true);
            ctx.R2 = 32;
            var r1v_783 = ctx.R5;
            var r0v_784 = r1v_783 + 0x1;
            var r2v_785 = ctx.R2;
            var r1v_786 = ctx.R1;
            var r2v_787 = r2v_785 & r1v_786;
            ctx.R0 = r0v_784 << 24;
            var r0v_791 = (uint)((int)ctx.R0 >> 24);
            ctx.R5 = r0v_791;
            ctx.R2 = r2v_787 << 16;
            ctx.R0 = 0x0;
            var r2v_795 = ctx.R2 >> 16;
            ctx.Z = r2v_795 == 0;
            ctx.R2 = r2v_795;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828650, true);
                goto l_20_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 2, true);
            var r0v_797 = ctx.R5;
            var r1v_799 = 0x7u;
            var r0v_802 = r0v_797 - r1v_799;
            ctx.N = r0v_802 >> 31 != 0;
            ctx.Z = r0v_802 == 0;
            ctx.V = ((r0v_797 ^ r1v_799) & (r0v_797 ^ r0v_802)) >> 31 != 0;
            // Z || N != V after R5 - 7 is the signed less-or-equal test, so counts up to 7 skip
            // the step.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828650, true);
                goto l_20_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 1, true);
            ctx.R0 = 1;

            // Reached with R0 = 1 or 2. The repeat counter is cleared before the step is handled.
            l_19_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 2, true);
            Recomp.NoteBlock(ctx, 33828646u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828646u);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33828670, true);
            goto l_22_02042dc4;

            // Falls back to bit 4 (mask 16). R0 becomes 2 only if that bit is set and R5 exceeds
            // 7; otherwise R0 stays 0.
            l_20_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 5, true);
            ctx.R2 = 16;
            var r2v_833 = ctx.R2;
            var r1v_834 = ctx.R1;
            var r1v_835 = r2v_833 & r1v_834;
            ctx.R1 = r1v_835 << 16;
            var r1v_838 = ctx.R1 >> 16;
            ctx.Z = r1v_838 == 0;
            ctx.R1 = r1v_838;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828670, true);
                goto l_22_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 2, true);
            var r0v_840 = ctx.R5;
            var r1v_842 = 0x7u;
            var r0v_845 = r0v_840 - r1v_842;
            ctx.N = r0v_845 >> 31 != 0;
            ctx.Z = r0v_845 == 0;
            ctx.V = ((r0v_840 ^ r1v_842) & (r0v_840 ^ r0v_845)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828670, true);
                goto l_22_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 2, true);
            ctx.R0 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33828646, true);
            goto l_19_02042dc4;

            l_21_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 1, true);
            ctx.R0 = 0x0;

            // With no step pending (R0 = 0), goes straight to l_38. Otherwise it reads the
            // selected entry number from 35276832 and checks the byte at record+0x66+entry
            // (sp+158+entry); a zero byte there also skips the update.
            l_22_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828640, 1, true)
                + CPUTiming.FetchCycles(33828672, 1, true);
            var r0v_883 = ctx.R0;
            var r1v_884 = 0x0u;
            var r0v_886 = r0v_883 - r1v_884;
            ctx.N = r0v_886 >> 31 != 0;
            ctx.Z = r0v_886 == 0;
            ctx.C = r0v_883 >= r1v_884;
            ctx.V = ((r0v_883 ^ r1v_884) & (r0v_883 ^ r0v_886)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828688, true);
                goto l_23_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828672, 7, true);
            ctx.R2 = Loads.Word(ctx.R7);
            ctx.R1 = ctx.R13 + 56;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R1 = ctx.R1 + 0x66;
            ctx.R1 = Memory.Read8(ctx.R1);
            var r0v_902 = ctx.R1;
            var r1v_903 = 0x0u;
            var r0v_906 = r0v_902 - r1v_903;
            ctx.N = r0v_906 >> 31 != 0;
            ctx.Z = r0v_906 == 0;
            ctx.C = r0v_902 >= r1v_903;
            ctx.V = ((r0v_902 ^ r1v_903) & (r0v_902 ^ r0v_906)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828690, true);
                goto l_24_02042dc4;
            }

            l_23_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828672, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828950, true);
            goto l_38_02042dc4;

            // R0 = 1 takes the decrement path below. Any other nonzero value goes to l_32, which
            // acts only on R0 = 2.
            l_24_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828672, 2, true);
            var r0v_916 = ctx.R0;
            var r1v_918 = 0x1u;
            var r0v_921 = r0v_916 - r1v_918;
            ctx.Z = r0v_921 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828802, true);
                goto l_32_02042dc4;
            }
            // Decrements the selected entry's value at record+48+4*entry in place. For index 3
            // (read from sp+4) with entry 1, the lower bound is the word at record+36+4*entry. In
            // every other case it is the signed byte at record+0x60+2*entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828672, 5, true)
                + CPUTiming.FetchCycles(33828704, 3, true);
            ctx.R0 = ctx.R2 << 2;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            var r1v_938 = ctx.R1;
            var r1v_939 = 0x1u;
            var r1v_942 = r1v_938 - r1v_939;
            ctx.R1 = r1v_942;
            Memory.Write32(ctx.R0 + 48, r1v_942);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            var r1v_947 = ctx.R1;
            var r1v_948 = 0x3u;
            var r1v_951 = r1v_947 - r1v_948;
            ctx.Z = r1v_951 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828750, true);
                goto l_27_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828704, 2, true);
            var r2v_953 = ctx.R2;
            var r1v_955 = 0x1u;
            var r2v_958 = r2v_953 - r1v_955;
            ctx.Z = r2v_958 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828750, true);
                goto l_27_02042dc4;
            }
            // Special-case bound, the word at record+40. If it is at most the new value, the value
            // stands and l_34 calls FUN_020CCAA0 with 43. Otherwise FUN_020CCAA0 gets 41, and l_25
            // stores the bound as the value.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828704, 4, true);
            ctx.R1 = Loads.Word(ctx.R0 + 36);
            ctx.R0 = Loads.Word(ctx.R0 + 48);
            var r1v_965 = ctx.R1;
            var r0v_967 = ctx.R0;
            var r0v_970 = r1v_965 - r0v_967;
            ctx.N = r0v_970 >> 31 != 0;
            ctx.Z = r0v_970 == 0;
            ctx.C = r1v_965 >= r0v_967;
            ctx.V = ((r1v_965 ^ r0v_967) & (r1v_965 ^ r0v_970)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828748, true);
                goto l_26_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828704, 7, true)
                + CPUTiming.FetchCycles(33828736, 1, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 41;
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            var r3v_1000 = 0x10u;
            ctx.N = r3v_1000 >> 31 != 0;
            ctx.Z = r3v_1000 == 0;
            ctx.R3 = r3v_1000;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33828739;
            Recomp.PushActiveCall(33828738u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828738u))
                return;

            // Reloads the entry number after the call, because R0–R3 are not preserved across
            // calls. It then sets the value to the bound at record+36+4*entry through the shared
            // store in l_30.
            l_25_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828736, 5, true);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828796, true);
            goto l_30_02042dc4;

            l_26_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828736, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828854, true);
            goto l_34_02042dc4;

            // General lower bound. Compares the signed byte at record+0x60+2*entry with the
            // decremented value. If the bound is at most the value, l_31 goes on to the 43 call.
            // Otherwise FUN_020CCAA0 gets 41 and the value is set to the bound. Example: bound 1
            // and value 1 step to 0, which is below 1, so the value is set back to 1.
            l_27_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828736, 8, true);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = Loads.Word(ctx.R0 + 48);
            ctx.R1 = ctx.R1 << 1;
            ctx.R2 = ctx.R6 + ctx.R1;
            ctx.R1 = 0x60;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            var r1v_1039 = ctx.R1;
            var r0v_1040 = ctx.R0;
            var r1v_1042 = r1v_1039 - r0v_1040;
            ctx.N = r1v_1042 >> 31 != 0;
            ctx.Z = r1v_1042 == 0;
            ctx.C = r1v_1039 >= r0v_1040;
            ctx.V = ((r1v_1039 ^ r0v_1040) & (r1v_1039 ^ r1v_1042)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828800, true);
                goto l_31_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828736, 1, true)
                + CPUTiming.FetchCycles(33828768, 7, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 41;
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            var r3v_1067 = 0x10u;
            ctx.N = r3v_1067 >> 31 != 0;
            ctx.Z = r3v_1067 == 0;
            ctx.R3 = r3v_1067;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33828783;
            Recomp.PushActiveCall(33828782u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828782u))
                return;

            // Recomputes the limit's address after the call, because R0–R3 may have changed, and
            // sets R0 to offset 0x60 for the shared load in l_29.
            l_28_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828768, 4, true);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R1 << 1;
            ctx.R2 = ctx.R6 + ctx.R0;
            ctx.R0 = 0x60;

            // Shared clamp. Loads the signed limit byte at R2 + R0, where the offset is 0x60 for
            // the lower limit and 0x61 for the upper. It also points R1 at the entry's value slot
            // for the store in l_30.
            l_29_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828768, 3, true);
            Recomp.NoteBlock(ctx, 33828790u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33828790u);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R6 + ctx.R1;

            // Writes the clamped value to record+48+4*entry, then skips the 43 call and continues
            // at l_35.
            l_30_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828768, 2, true);
            Memory.Write32(ctx.R1 + 48, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828870, true);
            goto l_35_02042dc4;

            l_31_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828854, true);
            goto l_34_02042dc4;

            // R0 = 2 increments the entry's value and compares it with the signed upper limit at
            // record+0x61+2*entry. N == V after limit - value means the limit is at least the
            // value, so it stands and the 43 call follows. Otherwise FUN_020CCAA0 gets 41 and l_33
            // clamps. Example: limit 9 and value 9 step to 10; 9 - 10 is negative, so the value is
            // set back to 9.
            l_32_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828800, 2, true);
            var r0v_1129 = ctx.R0;
            var r1v_1131 = 0x2u;
            var r0v_1134 = r0v_1129 - r1v_1131;
            ctx.Z = r0v_1134 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828870, true);
                goto l_35_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828800, 11, true);
            ctx.R0 = ctx.R2 << 2;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 48);
            var r0v_1148 = ctx.R0;
            var r1v_1150 = 0x1u;
            var r0v_1153 = r0v_1148 + r1v_1150;
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write32(ctx.R1 + 48, r0v_1153);
            ctx.R1 = ctx.R2 << 1;
            ctx.R2 = ctx.R6 + ctx.R1;
            ctx.R1 = 0x61;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            var r1v_1162 = ctx.R1;
            var r0v_1163 = ctx.R0;
            var r1v_1165 = r1v_1162 - r0v_1163;
            ctx.N = r1v_1165 >> 31 != 0;
            ctx.C = r1v_1162 >= r0v_1163;
            ctx.V = ((r1v_1162 ^ r0v_1163) & (r1v_1162 ^ r1v_1165)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828854, true);
                goto l_34_02042dc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33828800, 2, true)
                + CPUTiming.FetchCycles(33828832, 6, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 41;
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            var r3v_1181 = 0x10u;
            ctx.N = r3v_1181 >> 31 != 0;
            ctx.Z = r3v_1181 == 0;
            ctx.R3 = r3v_1181;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33828845;
            Recomp.PushActiveCall(33828844u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828844u))
                return;

            l_33_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828832, 5, true);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R1 << 1;
            ctx.R2 = ctx.R6 + ctx.R0;
            ctx.R0 = 0x61;
            Scheduler.Cycles += CPUTiming.JumpCycles(33828790, true);
            goto l_29_02042dc4;

            // Reached when the value changed without crossing a limit. Calls FUN_020CCAA0 with R0
            // = 43, R1 = R2 = 0, R3 = 16 and 0 in the fifth-argument slot, the same shape as the
            // 41 and exit-code calls.
            l_34_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828832, 5, true)
                + CPUTiming.FetchCycles(33828864, 3, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 43;
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            var r3v_1211 = 0x10u;
            ctx.N = r3v_1211 >> 31 != 0;
            ctx.Z = r3v_1211 == 0;
            ctx.R3 = r3v_1211;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33828871;
            Recomp.PushActiveCall(33828870u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828870u))
                return;

            // Passes the selected entry's new value to FUN_02042CDC along with the object and
            // record, as the setup loop did for all three entries.
            l_35_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828864, 8, true);
            ctx.R2 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R2 << 2;
            ctx.R2 = ctx.R6 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R2 + 48);
            var r0v_1260 = ctx.R6;
            var r1v_1262 = 0x0u;
            var r1v_1265 = r0v_1260 + r1v_1262;
            ctx.N = r1v_1265 >> 31 != 0;
            ctx.Z = r1v_1265 == 0;
            ctx.C = r1v_1265 < r0v_1260;
            ctx.V = ((r0v_1260 ^ r1v_1265) & (r1v_1262 ^ r1v_1265)) >> 31 != 0;
            ctx.R1 = r1v_1265;
            Scheduler.Cycles += CPUTiming.JumpCycles(33828060, true);
            ctx.R14 = 33828887;
            Recomp.PushActiveCall(33828886u);
            Funcs.FUN_02042CDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828886u))
                return;

            // Writes the new value's low byte back into the sp+36 copy at offset row[entry] + 2,
            // the byte the setup loop read from. It then calls FUN_020772E4 with R0 = sp+36, R1 =
            // 1, R2 = 0. Example: row byte 4 and value 6 store 6 at sp+42.
            l_36_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828864, 5, true)
                + CPUTiming.FetchCycles(33828896, 9, true);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R1 << 2;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R13 + 36;
            var r1v_1338 = ctx.R1;
            var r2v_1339 = ctx.R2;
            var r1v_1341 = r1v_1338 + r2v_1339;
            ctx.C = r1v_1341 < r1v_1338;
            ctx.V = ((r1v_1338 ^ r1v_1341) & (r2v_1339 ^ r1v_1341)) >> 31 != 0;
            ctx.R1 = r1v_1341;
            ctx.R0 = Loads.Word(ctx.R0 + 48);
            ctx.R2 = 0x0;
            Memory.Write8(ctx.R1 + 2, (byte)ctx.R0);
            ctx.R0 = ctx.R13 + 36;
            var r1v_1352 = 0x1u;
            ctx.N = r1v_1352 >> 31 != 0;
            ctx.Z = r1v_1352 == 0;
            ctx.R1 = r1v_1352;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, true);
            ctx.R14 = 33828915;
            Recomp.PushActiveCall(33828914u);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828914u))
                return;

            // Copies the halfword at sp+46+2*row[entry] (offset 10 of the copy) into the word at
            // record+68+12*entry. It also copies the halfword at sp+54 into sp+76 (record+20),
            // then refreshes through FUN_02042BD4 with the object and record.
            l_37_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828896, 7, true)
                + CPUTiming.FetchCycles(33828928, 11, true);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R2 = ctx.R0 << 1;
            ctx.R0 = ctx.R13 + 36;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = 0xC;
            var r2v_1384 = ctx.R1;
            var r2v_1385 = ctx.R2;
            var r2v_1388 = r2v_1384 * r2v_1385;
            ctx.R2 = r2v_1388;
            ctx.R0 = Loads.Halfword(ctx.R0 + 10);
            ctx.R1 = ctx.R6 + ctx.R2;
            Memory.Write32(ctx.R1 + 68, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            ctx.R0 = Loads.Halfword(ctx.R0 + 34);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13 + 76, ctx.R0);
            var r0v_1399 = ctx.R4;
            var r1v_1401 = 0x0u;
            var r0v_1404 = r0v_1399 + r1v_1401;
            ctx.N = r0v_1404 >> 31 != 0;
            ctx.Z = r0v_1404 == 0;
            ctx.C = r0v_1404 < r0v_1399;
            ctx.V = ((r0v_1399 ^ r0v_1404) & (r1v_1401 ^ r0v_1404)) >> 31 != 0;
            ctx.R0 = r0v_1404;
            Scheduler.Cycles += CPUTiming.JumpCycles(33827796, true);
            ctx.R14 = 33828951;
            Recomp.PushActiveCall(33828950u);
            Funcs.FUN_02042BD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828950u))
                return;

            // Every pass ends with FUN_020249A8, whether or not a value changed, before the
            // halfword at the loop head is read again.
            l_38_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828928, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33828955;
            Recomp.PushActiveCall(33828954u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828954u))
                return;

            l_39_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828928, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33828540, true);
            goto l_12_02042dc4;

            // Chooses the result in R4. It is 1 if the byte at sp+88 (record+32) is nonzero,
            // otherwise -2. If bit 1 of the halfword at 34771354 is set, the result is -1 either
            // way. Example: byte 5 with halfword 0x0001 gives 1, byte 0 with 0x0001 gives -2, and
            // 0x0002 gives -1.
            l_40_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828928, 2, true)
                + CPUTiming.FetchCycles(33828960, 3, true);
            ctx.R0 = ctx.R13 + 88;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R4 = 0x1;
            var r0v_1481 = ctx.R0;
            var r1v_1482 = 0x0u;
            var r0v_1485 = r0v_1481 - r1v_1482;
            ctx.Z = r0v_1485 == 0;
            ctx.V = ((r0v_1481 ^ r1v_1482) & (r0v_1481 ^ r0v_1485)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828968, true);
                goto l_41_02042dc4;
            }
            // Reached only when the byte is zero: 1 - 3 leaves R4 = 0xFFFFFFFE, read as -2.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828960, 1, true);
            var r0v_1488 = ctx.R4;
            var r1v_1490 = 0x3u;
            var r4v_1493 = r0v_1488 - r1v_1490;
            ctx.V = ((r0v_1488 ^ r1v_1490) & (r0v_1488 ^ r4v_1493)) >> 31 != 0;
            ctx.R4 = r4v_1493;

            l_41_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828960, 7, true)
                + CPUTiming.ReadWordCycles(33829056);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            var r1v_1509 = ctx.R1;
            var r0v_1510 = ctx.R0;
            var r1v_1511 = r1v_1509 & r0v_1510;
            ctx.R1 = r1v_1511 << 16;
            var r1v_1514 = ctx.R1 >> 16;
            ctx.N = r1v_1514 >> 31 != 0;
            ctx.Z = r1v_1514 == 0;
            ctx.C = (ctx.R1 & 0x8000) > 0;
            ctx.R1 = r1v_1514;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33828984, true);
                goto l_42_02042dc4;
            }
            // R0 still holds the mask 2 here, so R4 = 2 - 3 = 0xFFFFFFFF, read as -1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33828960, 1, true);
            var r0v_1516 = ctx.R0;
            var r1v_1518 = 0x3u;
            var r0v_1521 = r0v_1516 - r1v_1518;
            ctx.N = r0v_1521 >> 31 != 0;
            ctx.Z = r0v_1521 == 0;
            ctx.C = r0v_1516 >= r1v_1518;
            ctx.V = ((r0v_1516 ^ r1v_1518) & (r0v_1516 ^ r0v_1521)) >> 31 != 0;
            ctx.R4 = r0v_1521;

            // Passes the copy at sp+36, including any bytes changed during the loop, and the entry
            // R1 saved at sp+8 to FUN_0203DC3C.
            l_42_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828960, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R13 + 36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33807420, true);
            ctx.R14 = 33828993;
            Recomp.PushActiveCall(33828992u);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33828992u))
                return;

            // Stores the word at sp+68 through the pointer that arrived in R3 (kept at sp+12).
            // sp+68 was cleared before the main loop and is offset 12 of the record passed to
            // several callees.
            l_43_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828992, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 33829003;
            Recomp.PushActiveCall(33829002u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33829002u))
                return;

            // R0 = 1 and R1 = 1 - 2, which has all bits set, are FUN_0203E43C's arguments; the
            // subtract also sets N, Z, C and V from that result.
            l_44_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828992, 5, true);
            ctx.R1 = 0x1;
            ctx.R0 = 0x1;
            var r1v_1572 = ctx.R1;
            var r2v_1574 = 0x2u;
            var r1v_1576 = r1v_1572 - r2v_1574;
            ctx.N = r1v_1576 >> 31 != 0;
            ctx.Z = r1v_1576 == 0;
            ctx.C = r1v_1572 >= r2v_1574;
            ctx.V = ((r1v_1572 ^ r2v_1574) & (r1v_1572 ^ r1v_1576)) >> 31 != 0;
            ctx.R1 = r1v_1576;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809468, true);
            ctx.R14 = 33829013;
            Recomp.PushActiveCall(33829012u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33829012u))
                return;

            // FUN_0205ED48 gets R0 = 1 and R1 = 0.
            l_45_02042dc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33828992, 4, true);
            ctx.R0 = 0x1;
            var r1v_1593 = 0x0u;
            ctx.N = r1v_1593 >> 31 != 0;
            ctx.Z = r1v_1593 == 0;
            ctx.R1 = r1v_1593;
            Scheduler.Cycles += CPUTiming.JumpCycles(33942856, true);
            ctx.R14 = 33829021;
            Recomp.PushActiveCall(33829020u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33829020u))
                return;

            // Moves the result from R4 into R0 and releases the 164-byte local area. It then
            // reloads R4–R7 and the saved return address from the five slots pushed at entry, and
            // raises R13 past them.
            l_46_02042dc4:
            Scheduler.Cycles += 0x1
                + CPUTiming.FetchCycles(33828992, 2, true)
                + CPUTiming.FetchCycles(33829024, 1, true);
            var r0v_1607 = ctx.R4;
            var r1v_1609 = 0x0u;
            var r0v_1612 = r0v_1607 + r1v_1609;
            ctx.N = r0v_1612 >> 31 != 0;
            ctx.Z = r0v_1612 == 0;
            ctx.C = r0v_1612 < r0v_1607;
            ctx.V = ((r0v_1607 ^ r0v_1612) & (r1v_1609 ^ r0v_1612)) >> 31 != 0;
            ctx.R0 = r0v_1612;
            ctx.R13 = ctx.R13 + 164;
            var r13v_1619 = ctx.R13;
            var r13v_1620 = r13v_1619;
            ctx.R4 = Memory.Read32(r13v_1620);
            ctx.R5 = Memory.Read32(r13v_1620 + 4);
            ctx.R6 = Memory.Read32(r13v_1620 + 8);
            ctx.R7 = Memory.Read32(r13v_1620 + 12);
            var r14v_1630 = Memory.Read32(r13v_1620 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13v_1620, 5, false);
            ctx.R13 = r13v_1619 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14v_1630, (r14v_1630 & 0x1) != 0);
            // If the popped return address, with bit 0 cleared, equals the one R14 held at entry,
            // the routine simply returns. Otherwise the address is matched against this routine's
            // block labels, and a match jumps there with the registers just reloaded.
            if ((r14v_1630 & ~1U) != r14v_02042df8)
            {
                switch (r14v_1630 & ~1U)
                {
                    case 33828334:
                        goto l_1_02042dc4;
                    case 33828358:
                        goto l_2_02042dc4;
                    case 33828428:
                        goto l_5_02042dc4;
                    case 33828466:
                        goto l_7_02042dc4;
                    case 33828540:
                        goto l_12_02042dc4;
                    case 33828570:
                        goto l_13_02042dc4;
                    case 33828580:
                        goto l_15_02042dc4;
                    case 33828588:
                        goto l_16_02042dc4;
                    case 33828608:
                        goto l_18_02042dc4;
                    case 33828646:
                        goto l_19_02042dc4;
                    case 33828650:
                        goto l_20_02042dc4;
                    case 33828668:
                        goto l_21_02042dc4;
                    case 33828670:
                        goto l_22_02042dc4;
                    case 33828688:
                        goto l_23_02042dc4;
                    case 33828690:
                        goto l_24_02042dc4;
                    case 33828748:
                        goto l_26_02042dc4;
                    case 33828750:
                        goto l_27_02042dc4;
                    case 33828790:
                        goto l_29_02042dc4;
                    case 33828796:
                        goto l_30_02042dc4;
                    case 33828800:
                        goto l_31_02042dc4;
                    case 33828802:
                        goto l_32_02042dc4;
                    case 33828854:
                        goto l_34_02042dc4;
                    case 33828870:
                        goto l_35_02042dc4;
                    case 33828950:
                        goto l_38_02042dc4;
                    case 33828956:
                        goto l_40_02042dc4;
                    case 33828968:
                        goto l_41_02042dc4;
                    case 33828984:
                        goto l_42_02042dc4;
                    default:
                        // The unsigned subtraction makes a single range test: 33828294 + 770 =
                        // 33829064, so only 33828294 to 33829063 throw JumpError. An address below
                        // 33828294 wraps to a large value and fails the test. Example: 33828296
                        // throws, while 33829064 goes to IndirectJump.
                        if ((r14v_1630 & ~1U) - 33828294u < 770u)
                            throw Recomp.JumpError("FUN_02042DC4", 33829024, r14v_1630);
                        // Captures R14 before IndirectJump runs, so TailJump receives the value
                        // from before that call together with the entry return address.
                        var r14v_1631 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14v_1630);
                        Recomp.TailJump(ctx, r14v_1631, r14v_02042df8);
                        break;
                }
            }
            // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of the return address, so the caller
            // resumes in the instruction set its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~(1U << 5) | ((r14v_1630 & 0x1) << 5), 0xff);
        }
    }
}
