/*
 * Checks whether the value in R1, less 15, has its bit set in a byte bitmap at 34536984. If R1 is
 * non-zero and the bit is set, it appends a 16-byte record of R1, the incoming R0, the incoming R2
 * and a zero word to a table at 35277320, then increments the record count at 35276912. It saves
 * and restores R3–R7 around this work. Control then leaves through a shared epilogue, which either
 * returns to the caller or dispatches the popped return address.
 */
using System;
using System.Runtime;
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
            /// Function: FUN_020792BC at 0x020792bc
            /// </summary>
            public static void FUN_020792BC(RecompContext ctx)
            {
                Recomp.NoteEntry(34050748);
                // _tail is the caller's return address with the Thumb bit cleared; the epilogue
                // compares the popped target against it to recognise an ordinary return.
                var _tail = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at 34050824 (0x02079308) skips the whole body and goes straight
                // to the epilogue, which pops the frame saved before the suspension.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34050824))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050720, 2, true) + CPUTiming.FetchCycles(34050752, 3, true);
                    Recomp.NoteBlock(ctx, 34050748);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050748);
                    // Pushes R3–R7 and R14 as a 24-byte frame, with R3 at the lowest address; R13
                    // is lowered only after all six writes.
                    uint _old_r13_10 = ctx.R13;
                    uint _addr_11 = _old_r13_10 - (uint)(24 * 1);
                    Memory.Write32(_addr_11, ctx.R3);
                    Memory.Write32(_addr_11 + 4, ctx.R4);
                    Memory.Write32(_addr_11 + 8, ctx.R5);
                    Memory.Write32(_addr_11 + 12, ctx.R6);
                    Memory.Write32(_addr_11 + 16, ctx.R7);
                    Memory.Write32(_addr_11 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_11, 6, true);
                    ctx.R13 = _old_r13_10 - (uint)(24 * 1);
                    // R3 keeps the incoming R0 and R0 takes the incoming R2, so both are still
                    // available when the record is written later.
                    ctx.R3 = ctx.R0;
                    ctx.R0 = ctx.R2;
                    {
                        // Compares R1 with zero; a zero R1 sets Z and skips straight to the
                        // epilogue, so nothing is recorded.
                        var __op1_17 = ctx.R1;
                        var __op2_17 = 0u;
                        var __result_17 = __op1_17 - __op2_17;
                        ctx.N = (__result_17 & 0x80000000) != 0;
                        ctx.Z = __result_17 == 0;
                        ctx.C = __op1_17 >= __op2_17;
                        ctx.V = (int)((__op1_17 ^ __op2_17) & (__op1_17 ^ __result_17)) < 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050824, true);
                        goto L_0x02079308;
                    }
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34050752, 13, true) + CPUTiming.FetchCycles(34050784, 6, true);
                    ctx.R6 = ctx.R1;
                    // Bit number is R1 - 15; for example R1 = 20 gives bit 5 and R1 = 30 gives bit
                    // 15.
                    ctx.R6 = ctx.R6 - (uint)(15);
                    // These lines divide by 8 rounding toward zero: the sign is turned into an
                    // adjustment of 7 before the arithmetic shift, so R6 = -3 gives (-3 + 7) >> 3
                    // = 0 rather than -1. R6 = 15 gives byte index 1.
                    ctx.R2 = ((uint)((int)(ctx.R6) >> 2));
                    ctx.R2 = ctx.R2 >> 29;
                    ctx.R2 = ctx.R6 + ctx.R2;
                    ctx.R4 = ((uint)((int)(ctx.R2) >> 3));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050828);
                    ctx.R2 = 34536984;
                    // Leaves the low three bits of R6 in R7's top bits, subtracts the sign bit,
                    // and rotates right by 29 (a left rotate by 3) to bring them back down. For R6
                    // = 5, 0xA0000000 rotates to 5; for R6 = 15, it gives 7.
                    ctx.R7 = ctx.R6 << 29;
                    ctx.R5 = (uint)(Memory.Read8((ctx.R2 + ctx.R4)));
                    ctx.R2 = ctx.R6 >> 31;
                    {
                        var __op1_26 = ctx.R7;
                        var __op2_26 = ctx.R2;
                        var __result_26 = __op1_26 - __op2_26;
                        ctx.C = __op1_26 >= __op2_26;
                        ctx.R7 = __result_26;
                    }

                    ctx.R6 = 29;
                    ctx.R7 = Shifter.ROR(ctx.R7, (byte)((ctx.R6 & 0xFF)));
                    ctx.R4 = 1u;
                    {
                        var __op1_29 = ctx.R2;
                        var __op2_29 = ctx.R7;
                        var __result_29 = (__op1_29 + __op2_29);
                        ctx.C = __result_29 < __op1_29;
                        ctx.R2 = __result_29;
                    }

                    // R4 becomes a one-bit mask for the bit number within the byte; for R6 = 15
                    // this is 1 << 7 = 0x80, tested against the byte at index 1.
                    ctx.R4 = Shifter.LSL(ctx.R4, (byte)((ctx.R2 & 0xFF)));
                    {
                        // Adding zero only copies the table byte into R2; the AND below decides
                        // whether to record.
                        var __op1_31 = ctx.R5;
                        var __op2_31 = (uint)(0u);
                        var __result_31 = (__op1_31 + __op2_31);
                        ctx.C = __result_31 < __op1_31;
                        ctx.V = (int)((__op1_31 ^ __result_31) & (__op2_31 ^ __result_31)) < 0;
                        ctx.R2 = __result_31;
                    }

                    {
                        var _result_32 = ctx.R2 & ctx.R4;
                        ctx.N = (_result_32 & 0x80000000) != 0;
                        ctx.Z = _result_32 == 0;
                    }

                    // Bit clear: nothing is recorded.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050824, true);
                        goto L_0x02079308;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050784, 10, true) + CPUTiming.FetchCycles(34050816, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050832);
                    // R2 is the current record count; shifting it left by 4 gives the 16-byte
                    // record offset, so a count of 3 writes words at 35277320 + 48 through
                    // 35277332 + 48.
                    ctx.R5 = 35276912;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050836);
                    ctx.R6 = 35277320;
                    ctx.R2 = Loads.Word(ctx.R5);
                    ctx.R4 = ctx.R2 << 4;
                    Memory.Write32((ctx.R6 + ctx.R4), ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050840);
                    ctx.R1 = 35277324;
                    Memory.Write32((ctx.R1 + ctx.R4), ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050844);
                    ctx.R1 = 35277328;
                    Memory.Write32((ctx.R1 + ctx.R4), ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050848);
                    ctx.R0 = 35277332;
                    ctx.R1 = 0u;
                    Memory.Write32((ctx.R0 + ctx.R4), ctx.R1);
                    {
                        // The incremented count is written back, so the next call appends after
                        // this record.
                        var __op1_42 = ctx.R2;
                        var __op2_42 = (uint)(1u);
                        var __result_42 = __op1_42 + __op2_42;
                        ctx.N = (__result_42 & 0x80000000) != 0;
                        ctx.Z = __result_42 == 0;
                        ctx.C = __result_42 < __op1_42;
                        ctx.V = (int)((__op1_42 ^ __result_42) & (__op2_42 ^ __result_42)) < 0;
                        ctx.R0 = __result_42;
                    }

                    Memory.Write32(ctx.R5, ctx.R0);
                }
                L_0x02079308:
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050816, 1, true);
                    // Pops R3–R7 and reads the saved R14 slot as the jump target; R14 itself is
                    // not reloaded.
                    uint _old_r13_60 = ctx.R13;
                    uint _addr_61 = _old_r13_60;
                    ctx.R3 = Memory.Read32(_addr_61);
                    ctx.R4 = Memory.Read32(_addr_61 + 4);
                    ctx.R5 = Memory.Read32(_addr_61 + 8);
                    ctx.R6 = Memory.Read32(_addr_61 + 12);
                    ctx.R7 = Memory.Read32(_addr_61 + 16);
                    var __target_61 = Memory.Read32(_addr_61 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_61, 6, false);
                    ctx.R13 = _old_r13_60 + (uint)(24 * 1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target_61, (__target_61 & 1) != 0);
                    if ((__target_61 & 0xFFFFFFFE) != _tail)
                    {
                        // A target equal to this epilogue's own address runs the epilogue again.
                        if ((__target_61 & 0xFFFFFFFE) == 0x02079308) goto L_0x02079308;
                        // Any other target inside this function's body has no label here, so it is
                        // reported as a jump error instead of being dispatched.
                        if ((__target_61 & 0xFFFFFFFE) - 0x020792BEU < 0x66U) throw Recomp.JumpError("FUN_020792BC", 34050824, __target_61);
                        var _return = ctx.R14;
                        // A target outside the function runs through IndirectJump, and TailJump
                        // then continues from the R14 captured just before it.
                        Recomp.IndirectJump(ctx, __target_61);
                        Recomp.TailJump(ctx, _return, _tail);
                    }
                }
                // The Thumb state bit (CPSR bit 5) is set from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 255);
                return;
            }
        }
    }
}
