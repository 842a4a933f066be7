/*
 * Marks index R1 in a 32-slot bitmask window, then advances the window's start past each run of
 * consecutive marked slots. The table base R4 comes from three chained loads starting at R0. In
 * that table the word at 0x41C is the window start and the word at 0x418 is the bitmask, one bit
 * per index modulo 32. R0 returns 0 when R1 lies outside start..start+31 or its bit is already
 * set, and 1 otherwise. R3–R7 and R14 are pushed at entry, and each exit pops them and returns
 * through the popped address.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020DCBBC(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x20DCBBC);
                // Return address seen at entry, Thumb bit cleared; each exit compares the popped
                // return address with it to tell a normal return from a jump elsewhere.
                uint thumbMode = ctx.R14 & 0xFFFFFFFEu;
                // Each resume target is one of the labels below. Entering there skips the push and
                // every check before it, so the 24 pushed bytes and the working registers must
                // already be in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume((uint)0x20DCBD0)) { goto __pending_0x20DCBD0; }
                    if (Recomp.TakePendingResume((uint)0x20DCBDA)) { goto __pending_0x20DCBDA; }
                    if (Recomp.TakePendingResume((uint)0x20DCBF6)) { goto __pending_0x20DCBF6; }
                    if (Recomp.TakePendingResume((uint)0x20DCC24)) { goto __pending_0x20DCC24; }
                    if (Recomp.TakePendingResume((uint)0x20DCC5E)) { goto __pending_0x20DCC5E; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x20DCBA0, 2, true) + CPUTiming.FetchCycles((uint)0x20DCBC0, 6, true);
                Recomp.NoteBlock(ctx, (uint)0x20DCBBC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)0x20DCBBC);

                {
                        ctx.R0 = ctx.R0;
                        ctx.R1 = ctx.R1;
                        ctx.R2 = ctx.R2;
                        ctx.R3 = ctx.R3;
                        ctx.R4 = ctx.R4;
                        ctx.R5 = ctx.R5;
                        ctx.R6 = ctx.R6;
                        ctx.R7 = ctx.R7;
                        // Pushes R3, R4, R5, R6, R7 and R14 in ascending order into the 24 bytes
                        // below SP. Every exit pops the same six slots, and the sixth becomes its
                        // return target.
                        uint __ldmstmBase = ctx.R13;
                        ctx.R13 = __ldmstmBase - (uint)(24);
                        Memory.Write32(__ldmstmBase - 24, ctx.R3);
                        Memory.Write32(__ldmstmBase - 20, ctx.R4);
                        Memory.Write32(__ldmstmBase - 16, ctx.R5);
                        Memory.Write32(__ldmstmBase - 12, ctx.R6);
                        Memory.Write32(__ldmstmBase - 8, ctx.R7);
                        Memory.Write32(__ldmstmBase - 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase - 24, 6, true);
                }

                ctx.R0 = ctx.R0;
                ctx.R1 = ctx.R1;
                ctx.R2 = ctx.R2;
                ctx.R3 = ctx.R3;
                ctx.R4 = ctx.R4;
                ctx.R5 = ctx.R5;
                ctx.R6 = ctx.R6;
                ctx.R7 = ctx.R7;
                // Follows a pointer chain: the word at R0+32, then the word at offset 12 of that,
                // then the word at offset 36, giving the table base R4 that every later access is
                // relative to.
                ctx.R0 = Loads.Word((uint)(ctx.R0 + 32));
                ctx.R0 = Loads.Word((uint)(ctx.R0 + 12));
                ctx.R4 = Loads.Word((uint)(ctx.R0 + 36));
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x20DCC64);
                ctx.R0 = 0x41C;
                // R2 is the window start stored at R4+0x41C. R0 keeps 0x41C, and later blocks
                // derive the bitmask offset 0x418 from it by subtracting 4.
                ctx.R2 = Loads.Word((uint)(ctx.R4 + ctx.R0));

                {
                        // Flags of R1 - R2; N == V means R1 >= R2 as a signed compare. With start
                        // 100, R1 = 105 gives 5 and continues, while R1 = 99 gives -1 (N set, V
                        // clear) and falls through to return 0.
                        uint __uint = ctx.R1, __uimm = ctx.R2, __tmp = __uint - __uimm;
                        ctx.N = (int)(__tmp) < 0;
                        ctx.C = __uint >= __uimm;
                        ctx.V = (int)((__uint ^ __uimm) & (__uint ^ __tmp)) < 0;
                }

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCBD0, true);
                    goto __pending_0x20DCBD0;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x20DCBC0, 2, true);
                // R1 is below the window: the result is 0, and N and Z are set from it as a
                // flag-setting move would.
                ctx.R0 = 0x00;

                {
                        uint __res = ctx.R0;
                        ctx.N = (int)(__res) < 0;
                        ctx.Z = (__res) == 0;
                }

                ctx.R0 = ctx.R0;

                uint __jumpTarget;
                {
                        ctx.R3 = ctx.R3;
                        ctx.R4 = ctx.R4;
                        ctx.R5 = ctx.R5;
                        ctx.R6 = ctx.R6;
                        ctx.R7 = ctx.R7;
                        // Pops the six pushed words, takes the sixth as the return target, and
                        // restores SP by 24.
                        uint __ldmstmBase = ctx.R13;
                        ctx.R3 = Memory.Read32(__ldmstmBase);
                        ctx.R4 = Memory.Read32(__ldmstmBase + 4);
                        ctx.R5 = Memory.Read32(__ldmstmBase + 8);
                        ctx.R6 = Memory.Read32(__ldmstmBase + 12);
                        ctx.R7 = Memory.Read32(__ldmstmBase + 16);
                        __jumpTarget = Memory.Read32(__ldmstmBase + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase, 6, false);
                        ctx.R13 = __ldmstmBase + (uint)(24);
                }

                ctx.R0 = ctx.R0;
                ctx.R1 = ctx.R1;
                ctx.R2 = ctx.R2;
                ctx.R3 = ctx.R3;
                ctx.R4 = ctx.R4;
                ctx.R5 = ctx.R5;
                ctx.R6 = ctx.R6;
                ctx.R7 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0);
                // A popped address other than the entry return address either re-enters one of the
                // five labels, raises JumpError if it lies anywhere else in 0x20DCBBE..0x20DCC67,
                // or is handed to IndirectJump and TailJump.
                if ((__jumpTarget & 0xFFFFFFFEu) != (thumbMode & ~1u))
                {
                    if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCBD0u & ~1u)) { goto __pending_0x20DCBD0; }
                    if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCBDAu & ~1u)) { goto __pending_0x20DCBDA; }
                    if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCBF6u & ~1u)) { goto __pending_0x20DCBF6; }
                    if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCC24u & ~1u)) { goto __pending_0x20DCC24; }
                    if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCC5Eu & ~1u)) { goto __pending_0x20DCC5E; }
                    if ((uint)((__jumpTarget & 0xFFFFFFFEu) - 0x20DCBBEu) < 0xAAu) { throw Recomp.JumpError("FUN_020DCBBC", (uint)(0x20DCBBC + 18), __jumpTarget); }
                    { uint __saveLR = ctx.R14; Recomp.IndirectJump(ctx, __jumpTarget); Recomp.TailJump(ctx, __saveLR, thumbMode); }
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped
                // return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__jumpTarget & 1u) << 5), 0xFFu);
                return;

            __pending_0x20DCBD0:;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x20DCBC0, 3, true);
                // The window end is start + 32, and R1 must be below it signed; with start 100,
                // indexes 100 through 131 pass and 132 returns 0.
                ctx.R2 = (uint)(ctx.R2 + 32);

                {
                        uint __uint = ctx.R1, __uimm = ctx.R2, __tmp = __uint - __uimm;
                        ctx.N = (int)(__tmp) < 0;
                        ctx.C = __uint >= __uimm;
                        ctx.V = (int)((__uint ^ __uimm) & (__uint ^ __tmp)) < 0;
                }

                // N != V here means R1 < start + 32, the only case that goes on to test the
                // bitmask.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCBDA, true);
                    goto __pending_0x20DCBDA;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x20DCBC0, 2, true);
                // R1 is at or past the window end: the result is 0.
                ctx.R0 = 0x00;

                {
                        uint __res = ctx.R0;
                        ctx.N = (int)(__res) < 0;
                        ctx.Z = (__res) == 0;
                }

                ctx.R0 = ctx.R0;

                uint __jumpTarget0;
                {
                        ctx.R3 = ctx.R3;
                        ctx.R4 = ctx.R4;
                        ctx.R5 = ctx.R5;
                        ctx.R6 = ctx.R6;
                        ctx.R7 = ctx.R7;
                        uint __ldmstmBase = ctx.R13;
                        ctx.R3 = Memory.Read32(__ldmstmBase);
                        ctx.R4 = Memory.Read32(__ldmstmBase + 4);
                        ctx.R5 = Memory.Read32(__ldmstmBase + 8);
                        ctx.R6 = Memory.Read32(__ldmstmBase + 12);
                        ctx.R7 = Memory.Read32(__ldmstmBase + 16);
                        __jumpTarget0 = Memory.Read32(__ldmstmBase + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase, 6, false);
                        ctx.R13 = __ldmstmBase + (uint)(24);
                }

                ctx.R0 = ctx.R0;
                ctx.R1 = ctx.R1;
                ctx.R2 = ctx.R2;
                ctx.R3 = ctx.R3;
                ctx.R4 = ctx.R4;
                ctx.R5 = ctx.R5;
                ctx.R6 = ctx.R6;
                ctx.R7 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget0, (__jumpTarget0 & 1u) != 0);
                // Same return dispatch as the first exit, reporting a different offset to
                // JumpError.
                if ((__jumpTarget0 & 0xFFFFFFFEu) != (thumbMode & ~1u))
                {
                    if ((__jumpTarget0 & 0xFFFFFFFEu) == (0x20DCBD0u & ~1u)) { goto __pending_0x20DCBD0; }
                    if ((__jumpTarget0 & 0xFFFFFFFEu) == (0x20DCBDAu & ~1u)) { goto __pending_0x20DCBDA; }
                    if ((__jumpTarget0 & 0xFFFFFFFEu) == (0x20DCBF6u & ~1u)) { goto __pending_0x20DCBF6; }
                    if ((__jumpTarget0 & 0xFFFFFFFEu) == (0x20DCC24u & ~1u)) { goto __pending_0x20DCC24; }
                    if ((__jumpTarget0 & 0xFFFFFFFEu) == (0x20DCC5Eu & ~1u)) { goto __pending_0x20DCC5E; }
                    if ((uint)((__jumpTarget0 & 0xFFFFFFFEu) - 0x20DCBBEu) < 0xAAu) { throw Recomp.JumpError("FUN_020DCBBC", (uint)(0x20DCBBC + 28), __jumpTarget0); }
                    { uint __saveLR = ctx.R14; Recomp.IndirectJump(ctx, __jumpTarget0); Recomp.TailJump(ctx, __saveLR, thumbMode); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__jumpTarget0 & 1u) << 5), 0xFFu);
                return;

            __pending_0x20DCBDA:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles((uint)0x20DCBC0, 3, true) + CPUTiming.FetchCycles((uint)0x20DCBE0, 9, true);
                // Signed R1 modulo 32: the sign bit goes into R3, the low five bits move to the
                // top with << 27, are adjusted by the sign, rotated back down by ROR 27, and the
                // sign is added back. R1 = 105 gives 105 & 31 = 9, and R1 = -3 stays -3.
                ctx.R3 = ctx.R1 >> 31;
                ctx.R2 = ctx.R1 << 27;

                {
                        uint __uint = ctx.R2, __uimm = ctx.R3, __tmp = __uint - __uimm;
                        ctx.C = __uint >= __uimm;
                        ctx.R2 = __tmp;
                }

                ctx.R1 = 0x1B;
                ctx.R2 = Shifter.ROR(ctx.R2, ctx.R1 & 0xFF);

                {
                        uint __uint = ctx.R3, __uimm = ctx.R2, __tmp = __uint + __uimm;
                        ctx.C = __tmp < __uint;
                        ctx.R2 = __tmp;
                }

                ctx.R1 = 0x01;
                // R1 becomes the single-bit mask for that slot; slot 9 gives 0x200.
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);

                {
                        // On the path from entry, R0 still holds 0x41C, so R2 = 0x418 and the next
                        // load reads the bitmask word.
                        uint __uint = ctx.R0, __uimm = 0x4, __tmp = __uint - __uimm;
                        ctx.C = __uint >= __uimm;
                        ctx.V = (int)((__uint ^ __uimm) & (__uint ^ __tmp)) < 0;
                        ctx.R2 = __tmp;
                }

                ctx.R2 = Loads.Word((uint)(ctx.R4 + ctx.R2));

                {
                        uint __tmp = ctx.R2 & ctx.R1;
                        ctx.Z = (__tmp) == 0;
                }

                // A clear bit goes on to be marked; a bit that is already set returns 0 just
                // below.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCBF6, true);
                    goto __pending_0x20DCBF6;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x20DCBE0, 2, true);
                // R1's slot is already marked: the result is 0.
                ctx.R0 = 0x00;

                {
                        uint __res = ctx.R0;
                        ctx.N = (int)(__res) < 0;
                        ctx.Z = (__res) == 0;
                }

                ctx.R0 = ctx.R0;

                uint __jumpTarget1;
                {
                        ctx.R3 = ctx.R3;
                        ctx.R4 = ctx.R4;
                        ctx.R5 = ctx.R5;
                        ctx.R6 = ctx.R6;
                        ctx.R7 = ctx.R7;
                        uint __ldmstmBase = ctx.R13;
                        ctx.R3 = Memory.Read32(__ldmstmBase);
                        ctx.R4 = Memory.Read32(__ldmstmBase + 4);
                        ctx.R5 = Memory.Read32(__ldmstmBase + 8);
                        ctx.R6 = Memory.Read32(__ldmstmBase + 12);
                        ctx.R7 = Memory.Read32(__ldmstmBase + 16);
                        __jumpTarget1 = Memory.Read32(__ldmstmBase + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase, 6, false);
                        ctx.R13 = __ldmstmBase + (uint)(24);
                }

                ctx.R0 = ctx.R0;
                ctx.R1 = ctx.R1;
                ctx.R2 = ctx.R2;
                ctx.R3 = ctx.R3;
                ctx.R4 = ctx.R4;
                ctx.R5 = ctx.R5;
                ctx.R6 = ctx.R6;
                ctx.R7 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget1, (__jumpTarget1 & 1u) != 0);
                // Same return dispatch as the other exits.
                if ((__jumpTarget1 & 0xFFFFFFFEu) != (thumbMode & ~1u))
                {
                    if ((__jumpTarget1 & 0xFFFFFFFEu) == (0x20DCBD0u & ~1u)) { goto __pending_0x20DCBD0; }
                    if ((__jumpTarget1 & 0xFFFFFFFEu) == (0x20DCBDAu & ~1u)) { goto __pending_0x20DCBDA; }
                    if ((__jumpTarget1 & 0xFFFFFFFEu) == (0x20DCBF6u & ~1u)) { goto __pending_0x20DCBF6; }
                    if ((__jumpTarget1 & 0xFFFFFFFEu) == (0x20DCC24u & ~1u)) { goto __pending_0x20DCC24; }
                    if ((__jumpTarget1 & 0xFFFFFFFEu) == (0x20DCC5Eu & ~1u)) { goto __pending_0x20DCC5E; }
                    if ((uint)((__jumpTarget1 & 0xFFFFFFFEu) - 0x20DCBBEu) < 0xAAu) { throw Recomp.JumpError("FUN_020DCBBC", (uint)(0x20DCBBC + 56), __jumpTarget1); }
                    { uint __saveLR = ctx.R14; Recomp.IndirectJump(ctx, __jumpTarget1); Recomp.TailJump(ctx, __saveLR, thumbMode); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__jumpTarget1 & 1u) << 5), 0xFFu);
                return;

            __pending_0x20DCBF6:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles((uint)0x20DCBE0, 5, true) + CPUTiming.FetchCycles((uint)0x20DCC00, 13, true);
                // Sets R1's bit in the bitmask at R4 + R0 - 4 and stores the word back. R1 then
                // holds the updated mask for the test against the start's slot.
                ctx.R2 = (uint)(ctx.R0 - 4);
                ctx.R3 = ctx.R2;
                ctx.R3 = Loads.Word((uint)(ctx.R4 + ctx.R3));
                ctx.R3 = ctx.R3 | ctx.R1;
                ctx.R1 = ctx.R2;
                Memory.Write32((uint)(ctx.R4 + ctx.R1), ctx.R3);
                // Reloads the window start into R5 and builds its slot bit in R3 with the same
                // signed modulo-32 sequence.
                ctx.R5 = Loads.Word((uint)(ctx.R4 + ctx.R0));
                ctx.R1 = ctx.R3;
                ctx.R7 = ctx.R5 >> 31;
                ctx.R6 = ctx.R5 << 27;

                {
                        uint __uint = ctx.R6, __uimm = ctx.R7, __tmp = __uint - __uimm;
                        ctx.C = __uint >= __uimm;
                        ctx.R6 = __tmp;
                }

                ctx.R3 = 0x1B;
                ctx.R6 = Shifter.ROR(ctx.R6, ctx.R3 & 0xFF);

                {
                        uint __uint = ctx.R7, __uimm = ctx.R6, __tmp = __uint + __uimm;
                        ctx.C = __tmp < __uint;
                        ctx.V = (int)((__uint ^ __tmp) & (__uimm ^ __tmp)) < 0;
                        ctx.R6 = __tmp;
                }

                ctx.R3 = 0x01;

                {
                        uint __shifted = Shifter.LSL(ctx.R3, ctx.R6 & 0xFF);
                        ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R6 & 0xFF, ctx.C);
                        ctx.R3 = __shifted;
                }

                {
                        uint __tmp = ctx.R1 & ctx.R3;
                        ctx.Z = (__tmp) == 0;
                }

                // If the start's slot is not marked, the window stays where it is and the function
                // returns 1.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCC5E, true);
                    goto __pending_0x20DCC5E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x20DCC00, 3, true) + CPUTiming.FetchCycles((uint)0x20DCC20, 2, true);
                // Sets up the loop below. R3 and R12 hold the address of the start word, while R0,
                // R14 and R2 hold the bitmask offset 0x418. R14 can be reused because the return
                // address is on the stack, and every exit reads it from there.
                ctx.R3 = (uint)(ctx.R4 + ctx.R0);
                ctx.R1 = ctx.R3;
                ctx.R0 = (uint)(ctx.R0 - 4);
                ctx.R12 = ctx.R1;
                ctx.R14 = ctx.R0;

            __pending_0x20DCC24:;
                // Loop head and resume target. It needs R3 as the start word's address, R5 as the
                // current start, R2 as the bitmask offset, and R12 and R14 as set above. Events
                // are checked on every pass, so a long run of marked slots still lets them be
                // serviced.
                Scheduler.Cycles += 4 + CPUTiming.FetchCycles((uint)0x20DCC20, 14, true) + CPUTiming.FetchCycles((uint)0x20DCC40, 15, true);
                Recomp.NoteBlock(ctx, (uint)0x20DCC24);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)0x20DCC24);
                // Increments the stored window start by one.
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R1 = 0x1B;
                ctx.R0 = (uint)(ctx.R0 + 1);
                Memory.Write32(ctx.R3, ctx.R0);
                // Slot of the start held in R5 before the increment, by the signed modulo-32
                // sequence. Its bit is then cleared in the bitmask, so that slot is free for start
                // + 32.
                ctx.R0 = ctx.R5 >> 31;
                ctx.R5 = ctx.R5 << 27;

                {
                        uint __uint = ctx.R5, __uimm = ctx.R0, __tmp = __uint - __uimm;
                        ctx.C = __uint >= __uimm;
                        ctx.R5 = __tmp;
                }

                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xFF);

                {
                        uint __uint = ctx.R0, __uimm = ctx.R5, __tmp = __uint + __uimm;
                        ctx.C = __tmp < __uint;
                        ctx.R1 = __tmp;
                }

                ctx.R0 = 0x01;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
                ctx.R6 = Loads.Word((uint)(ctx.R4 + ctx.R2));
                ctx.R0 = ~ctx.R0;
                ctx.R0 = ctx.R0 & ctx.R6;
                Memory.Write32((uint)(ctx.R4 + ctx.R2), ctx.R0);
                // Reads the new start through R12 and the bitmask through R4 + R14, then builds
                // the new start's slot bit for the test.
                ctx.R0 = ctx.R12;
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R14;
                ctx.R7 = Loads.Word((uint)(ctx.R4 + ctx.R0));
                ctx.R1 = ctx.R5 >> 31;
                ctx.R6 = ctx.R5 << 27;

                {
                        uint __uint = ctx.R6, __uimm = ctx.R1, __tmp = __uint - __uimm;
                        ctx.C = __uint >= __uimm;
                        ctx.R6 = __tmp;
                }

                ctx.R0 = 0x1B;
                ctx.R6 = Shifter.ROR(ctx.R6, ctx.R0 & 0xFF);

                {
                        uint __uint = ctx.R1, __uimm = ctx.R6, __tmp = __uint + __uimm;
                        ctx.C = __tmp < __uint;
                        ctx.V = (int)((__uint ^ __tmp) & (__uimm ^ __tmp)) < 0;
                        ctx.R1 = __tmp;
                }

                ctx.R0 = 0x01;

                {
                        uint __shifted = Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
                        ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R1 & 0xFF, ctx.C);
                        ctx.R0 = __shifted;
                }

                {
                        uint __tmp = ctx.R0 & ctx.R7;
                        ctx.Z = (__tmp) == 0;
                }

                // A marked slot at the new start repeats the step. With start 100, slots 4 and 5
                // set and slot 6 clear, the loop leaves the start at 102 with both bits cleared
                // and exits.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCC24, true);
                    goto __pending_0x20DCC24;
                }

            __pending_0x20DCC5E:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x20DCC40, 1, true) + CPUTiming.FetchCycles((uint)0x20DCC60, 1, true);
                // R1 was inside the window and newly marked: the result is 1.
                ctx.R0 = 0x01;

                {
                        uint __res = ctx.R0;
                        ctx.N = (int)(__res) < 0;
                        ctx.Z = (__res) == 0;
                }

                ctx.R0 = ctx.R0;

                uint __jumpTarget3;
                {
                        ctx.R3 = ctx.R3;
                        ctx.R4 = ctx.R4;
                        ctx.R5 = ctx.R5;
                        ctx.R6 = ctx.R6;
                        ctx.R7 = ctx.R7;
                        uint __ldmstmBase = ctx.R13;
                        ctx.R3 = Memory.Read32(__ldmstmBase);
                        ctx.R4 = Memory.Read32(__ldmstmBase + 4);
                        ctx.R5 = Memory.Read32(__ldmstmBase + 8);
                        ctx.R6 = Memory.Read32(__ldmstmBase + 12);
                        ctx.R7 = Memory.Read32(__ldmstmBase + 16);
                        __jumpTarget3 = Memory.Read32(__ldmstmBase + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase, 6, false);
                        ctx.R13 = __ldmstmBase + (uint)(24);
                }

                ctx.R0 = ctx.R0;
                ctx.R1 = ctx.R1;
                ctx.R2 = ctx.R2;
                ctx.R3 = ctx.R3;
                ctx.R4 = ctx.R4;
                ctx.R5 = ctx.R5;
                ctx.R6 = ctx.R6;
                ctx.R7 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget3, (__jumpTarget3 & 1u) != 0);
                // Same return dispatch as the other exits, with the last offset passed to
                // JumpError.
                if ((__jumpTarget3 & 0xFFFFFFFEu) != (thumbMode & ~1u))
                {
                    if ((__jumpTarget3 & 0xFFFFFFFEu) == (0x20DCBD0u & ~1u)) { goto __pending_0x20DCBD0; }
                    if ((__jumpTarget3 & 0xFFFFFFFEu) == (0x20DCBDAu & ~1u)) { goto __pending_0x20DCBDA; }
                    if ((__jumpTarget3 & 0xFFFFFFFEu) == (0x20DCBF6u & ~1u)) { goto __pending_0x20DCBF6; }
                    if ((__jumpTarget3 & 0xFFFFFFFEu) == (0x20DCC24u & ~1u)) { goto __pending_0x20DCC24; }
                    if ((__jumpTarget3 & 0xFFFFFFFEu) == (0x20DCC5Eu & ~1u)) { goto __pending_0x20DCC5E; }
                    if ((uint)((__jumpTarget3 & 0xFFFFFFFEu) - 0x20DCBBEu) < 0xAAu) { throw Recomp.JumpError("FUN_020DCBBC", (uint)(0x20DCBBC + 164), __jumpTarget3); }
                    { uint __saveLR = ctx.R14; Recomp.IndirectJump(ctx, __jumpTarget3); Recomp.TailJump(ctx, __saveLR, thumbMode); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__jumpTarget3 & 1u) << 5), 0xFFu);
            }
        }
    }
}
