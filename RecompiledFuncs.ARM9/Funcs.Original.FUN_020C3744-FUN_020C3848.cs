/*
 * Runs six short ARM Thumb routines against a RecompContext. Registers and flags live in ctx,
 * memory goes through Memory and Loads, and every step adds its cost to Scheduler.Cycles, so that
 * Recomp.HandleEvents runs once the count reaches Scheduler.NextEvent. FUN_020C3744 and
 * FUN_020C37E0 work on a structure addressed by R0, sharing the bit 0 flag of its halfword at
 * offset 72; FUN_020C37F4 fills in and hands on a structure, and the last three move R0 by a fixed
 * amount before jumping on. Calls out are wrapped in PushActiveCall/PopActiveCall, and a routine
 * entered with a pending resume jumps to the point just after the matching call. On exit each
 * routine compares the target address with the R14 it was entered with: a match returns to the C#
 * caller; anything else becomes an internal label, a JumpError or an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works on the structure at R0, but only while bit 0 of its halfword at +72 is set. It
        /// moves the word at +80 by the word at +92 less 80, and if +80 then comes within 2048 of
        /// +88, it clears the flag, resets +80, and may call two routines and set a bit in a linked
        /// structure.
        /// </summary>
        public static void FUN_020C3744(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C3744u);
            // The Thumb bit is masked off so that it can later be compared with popped return
            // addresses, which are masked the same way.
            uint savedEntryLr = ctx.R14 & ~1u;
            // Each address here is the resume point just after one of the calls below, or the
            // epilogue, so a resumed run goes straight on from there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C376Eu))
                    goto label_020C376E;

                if (Recomp.TakePendingResume(0x020C37A2u))
                    goto label_020C37A2;

                if (Recomp.TakePendingResume(0x020C37BAu))
                    goto label_020C37BA;

                if (Recomp.TakePendingResume(0x020C37DAu))
                    goto label_020C37DA;

            }
            // Cycles are charged before the event check, so HandleEvents sees the cost of this
            // block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3740, 7, true);
            Recomp.NoteBlock(ctx, 0x020C3744u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C3744u);
            var r13_120 = ctx.R13;
            
            // Pushes R3, R4, R5 and LR as a 16-byte frame in ascending order; the epilogue pops
            // them from the same offsets, so the two must stay in step.
            var r13_124 = (uint)(r13_120 - 16);
            Memory.Write32(r13_124, ctx.R3);
            Memory.Write32(r13_124 + 4, ctx.R4);
            Memory.Write32(r13_124 + 8, ctx.R5);
            Memory.Write32(r13_124 + 12, ctx.R14);
            // The stored words are sequential, so their combined discount comes off the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_124, 4, true);
            ctx.R13 = (uint)(r13_120 - 16);
            // R4 holds the structure pointer for the rest of the routine, and all later field
            // accesses are relative to it.
            ctx.R4 = ctx.R0;
            var lhs_1 = ctx.R0;
            var rhs_1 = (uint)72;
            var res_1 = (uint)(lhs_1 + rhs_1);
            ctx.V = ((int)((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) < 0);
            ctx.R0 = res_1;
            // Shifting left 31 and then right 31 isolates bit 0 of the halfword at +72 as 0 or 1.
            ctx.R0 = Loads.Halfword(ctx.R0);
            var res_2 = (uint)(ctx.R0 << 31);
            ctx.R0 = res_2;
            var res_3 = (uint)(ctx.R0 >> 31);
            ctx.N = ((int)res_3 < 0);
            ctx.Z = (res_3 == 0);
            // For a right shift by 31, the carry is the last bit shifted out, which is bit 30 of
            // the shifted value.
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = res_3;
            // When the flag is clear, nothing is changed and the routine goes straight to the
            // epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C37DA, true);
                goto label_020C37DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3740, 7, true) + CPUTiming.FetchCycles(0x020c3760, 6, true);
            // Clears bit 0 of the halfword at +30 and keeps its other bits.
            ctx.R1 = Loads.Halfword(ctx.R4 + 30);
            ctx.R0 = 1;
            var res_4 = (uint)(ctx.R1 & ~ctx.R0);
            ctx.R1 = res_4;
            Memory.Write16(ctx.R4 + 30, (ushort)ctx.R1);
            // The word at +92 is lowered by 80 and then added to +80. For example, with +80 = 1000
            // and +92 = 500, +92 becomes 420 and +80 becomes 1420.
            ctx.R1 = Loads.Word(ctx.R4 + 92);
            ctx.R0 = Loads.Word(ctx.R4 + 80);
            var lhs_5 = ctx.R1;
            var rhs_5 = (uint)80;
            var res_5 = (uint)(lhs_5 - rhs_5);
            ctx.R1 = res_5;
            Memory.Write32(ctx.R4 + 92, ctx.R1);
            ctx.R1 = ctx.R0 + ctx.R1;

            ctx.R0 = Loads.Word(ctx.R4 + 88);
            Memory.Write32(ctx.R4 + 80, ctx.R1);
            var lhs_11 = ctx.R1;
            var rhs_11 = ctx.R0;
            // The result is the signed distance from +80 to +88; a negative result is negated
            // below, giving its absolute value. With +88 = 3000, 1420 - 3000 = -1580, which
            // becomes 1580.
            var res_11 = (uint)(lhs_11 - rhs_11);
            ctx.N = ((int)res_11 < 0);
            ctx.R1 = res_11;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C376E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3760, 1, true);
                var lhs_13 = 0;
                var rhs_13 = ctx.R1;
                var res_13 = (uint)(lhs_13 - rhs_13);
                ctx.R1 = res_13;
            }

            label_020C376E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3760, 4, true);
            // Builds 2 << 10 = 2048. The signed compare takes N == V as greater-or-equal, so a
            // distance of 2048 or more ends the routine; 1580 goes on.
            ctx.R0 = 2;
            var res_16 = (uint)(ctx.R0 << 10);
            ctx.R0 = res_16;
            var lhs_18 = ctx.R1;
            var rhs_18 = ctx.R0;
            var res_18 = (uint)(lhs_18 - rhs_18);
            ctx.N = ((int)res_18 < 0);
            ctx.Z = (res_18 == 0);
            ctx.C = (lhs_18 >= rhs_18);
            ctx.V = (int)((lhs_18 ^ rhs_18) & (lhs_18 ^ res_18)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C37DA, true);
                goto label_020C37DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3760, 5, true) + CPUTiming.FetchCycles(0x020c3780, 11, true);
            // Clears the same bit 0 of +72 that was tested on entry, so later calls take the early
            // exit until something sets it again.
            ctx.R0 = ctx.R4;
            var lhs_31 = ctx.R0;
            var rhs_31 = (uint)72;
            var res_31 = (uint)(lhs_31 + rhs_31);
            ctx.R0 = res_31;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1;
            var res_32 = (uint)(ctx.R1 & ~ctx.R0);
            ctx.R1 = res_32;
            ctx.R0 = ctx.R4;
            var lhs_35 = ctx.R0;
            var rhs_35 = (uint)72;
            var res_35 = (uint)(lhs_35 + rhs_35);
            ctx.R0 = res_35;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Resets +80 to the sum of the words at +88 and +100.
            ctx.R1 = Loads.Word(ctx.R4 + 88);
            ctx.R0 = Loads.Word(ctx.R4 + 100);
            var lhs_42 = ctx.R1;
            var rhs_42 = ctx.R0;
            var res_42 = (uint)(lhs_42 + rhs_42);
            ctx.R0 = res_42;
            Memory.Write32(ctx.R4 + 80, ctx.R0);
            ctx.R0 = 108;
            // A zero signed halfword at +108 skips the call. Otherwise that value goes in R0, with
            // R1 = 0, R2 = 0, R3 = 16 and a zero word in the stack slot at R13.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            var lhs_51 = ctx.R0;
            var rhs_51 = (uint)0;
            var res_51 = (uint)(lhs_51 - rhs_51);
            ctx.Z = (res_51 == 0);
            ctx.C = (lhs_51 >= rhs_51);
            ctx.V = (int)((lhs_51 ^ rhs_51) & (lhs_51 ^ res_51)) < 0;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C37A2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3780, 5, true) + CPUTiming.FetchCycles(0x020c37a0, 1, true);
                ctx.R1 = 0;
                ctx.R2 = 0;
                var res_59 = (uint)16;
                ctx.N = ((int)res_59 < 0);
                ctx.Z = (res_59 == 0);
                ctx.R3 = res_59;
                Memory.Write32(ctx.R13, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);

                // The return address gets bit 0 set to mark Thumb state. If the callee leaves an
                // unwind running that cannot resume at 0x020C37A2, this routine returns at once
                // and skips its epilogue.
                ctx.R14 = 0x020C37A3;
                Recomp.PushActiveCall(0x020C37A2u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C37A2u))
                {
                    return;
                }
            }

            label_020C37A2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37a0, 3, true);
            // A zero word at +104 ends the routine; otherwise it is passed along in R1.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            var lhs_75 = ctx.R1;
            var rhs_75 = (uint)0;
            var res_75 = (uint)(lhs_75 - rhs_75);
            ctx.N = ((int)res_75 < 0);
            ctx.Z = (res_75 == 0);
            ctx.C = (lhs_75 >= rhs_75);
            ctx.V = (int)((lhs_75 ^ rhs_75) & (lhs_75 ^ res_75)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C37DA, true);
                goto label_020C37DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37a0, 9, true);

            // The word at +84 goes in the stack slot at R13 as a further argument. R0 takes +16,
            // R2 takes +76, and R3 takes the sum of +80 and +96.
            ctx.R0 = Loads.Word(ctx.R4 + 84);
            Memory.Write32(ctx.R13, ctx.R0);

            ctx.R5 = Loads.Word(ctx.R4 + 80);
            ctx.R3 = Loads.Word(ctx.R4 + 96);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            ctx.R2 = Loads.Word(ctx.R4 + 76);
            var lhs_97 = ctx.R5;
            var rhs_97 = ctx.R3;
            var res_97 = (uint)(lhs_97 + rhs_97);
            ctx.N = ((int)res_97 < 0);
            ctx.Z = (res_97 == 0);
            ctx.C = (res_97 < lhs_97);
            ctx.V = (int)((lhs_97 ^ res_97) & (rhs_97 ^ res_97)) < 0;
            ctx.R3 = res_97;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203134C, false);

            ctx.R14 = 0x020C37BB;
            Recomp.PushActiveCall(0x020C37BAu);
            // Same call pattern as above: a failed resume during an unwind returns without popping
            // the frame.
            Funcs.FUN_0203134C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C37BAu))
            {
                return;
            }

            label_020C37BA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37a0, 3, true) + CPUTiming.FetchCycles(0x020c37c0, 1, true);
            // Shifting left 26 and then right 31 isolates bit 5 of the halfword at +30; if it is
            // clear, the routine ends.
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            var res_107 = (uint)(ctx.R0 << 26);
            ctx.R0 = res_107;
            var res_108 = (uint)(ctx.R0 >> 31);
            ctx.N = ((int)res_108 < 0);
            ctx.Z = (res_108 == 0);
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = res_108;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C37DA, true);
                goto label_020C37DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37c0, 12, true);

            ctx.R1 = Loads.Word(ctx.R4 + 104);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c37dc);
            // This mask clears bits 21 and 22 of the word at offset 16 of the structure that +104
            // points to.
            ctx.R0 = 0xFF9FFFFF;

            ctx.R2 = Loads.Word(ctx.R1 + 16);
            var res_119 = (uint)(ctx.R0 & ctx.R2);
            ctx.R0 = res_119;
            // Bits 22 and 21 are pulled out as a 2-bit value (0 to 3), then OR-ing in 2 sets its
            // upper bit.
            var res_120 = (uint)(ctx.R2 << 9);
            ctx.R2 = res_120;
            var res_121 = (uint)(ctx.R2 >> 30);
            ctx.R3 = res_121;
            ctx.R2 = 2;
            var res_123 = (uint)(ctx.R2 | ctx.R3);
            ctx.R2 = res_123;
            // Shifting left 30 and then right 9 puts the 2-bit value back at bits 21 and 22. The
            // net effect sets bit 22 and keeps bit 21: a field of 01 becomes 11, and 00 becomes
            // 10.
            var res_124 = (uint)(ctx.R2 << 30);
            ctx.R2 = res_124;
            var res_125 = (uint)(ctx.R2 >> 9);
            ctx.R2 = res_125;
            // The carry of the right shift by 9 is bit 8 of the value before the shift.
            ctx.C = ((res_124 & 0x100) != 0);
            var res_127 = (uint)(ctx.R0 | ctx.R2);
            ctx.N = ((int)res_127 < 0);
            ctx.Z = (res_127 == 0);
            ctx.R0 = res_127;

            Memory.Write32(ctx.R1 + 16, ctx.R0);

            // Common exit. It is reached from every early-out, after the last step, or by a
            // resume.
            label_020C37DA:;
            uint __pop_t;
            while (true)
            {
                   
                    // Pops R3, R4, R5 and the return address from the frame pushed on entry, then
                    // frees its 16 bytes.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c37c0, 1, true);
                    var r13_148 = ctx.R13;
                    var addr0 = (uint)(r13_148);
                    ctx.R3 = Memory.Read32(addr0);
                    ctx.R4 = Memory.Read32(addr0 + 4);
                    ctx.R5 = Memory.Read32(addr0 + 8);
                    __pop_t = Memory.Read32(addr0 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 4, false);
                    ctx.R13 = (uint)(r13_148 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pop_t, (__pop_t & 1u) != 0);
                    // A popped address equal to the entry R14 is an ordinary return to the C#
                    // caller.
                    if ((__pop_t & ~1u) == savedEntryLr)
                        break;

                    // A popped address at one of this routine's labels re-enters there. Any other
                    // address inside 0x020C3746 to 0x020C37DF raises JumpError, and anything
                    // outside it runs as an indirect jump followed by TailJump.
                    switch (__pop_t & ~1u)
                    {
                        case 0x020C376E:
                            goto label_020C376E;
                        case 0x020C37A2:
                            goto label_020C37A2;
                        case 0x020C37DA:
                            goto label_020C37DA;
                        default:
                        {
                            var retAddr = (__pop_t & ~1u);
                            if (retAddr >= 0x020C3746 && retAddr <= 0x020C37DF)
                            {
                                throw Recomp.JumpError("FUN_020C3744", 0x020C37DA, __pop_t);
                            }

                            var __tmp_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, __pop_t);
                            Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                            break;
                        }
                    }
                    break;
            }
            // Copies bit 0 of the return address into the CPSR T bit (0x20) and keeps every other
            // CPSR bit, so the state flag follows the return address's low bit on the way out.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_t & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Returns 1 in R0 if bit 0 of the halfword at R0+72 is set, and 0 otherwise. It uses no
        /// stack and returns through R14.
        /// </summary>
        public static void FUN_020C37E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C37E0u);
            uint savedEntryLr = ctx.R14 & ~1u;
            // A pending resume at 0x020c37ee lands on the block that returns 0, skipping the test.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020c37ee))
            {

            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37e0, 5, true);
                Recomp.NoteBlock(ctx, 0x020C37E0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C37E0u);
                var lhs_1 = ctx.R0;
                var rhs_1 = (uint)72;
                var res_1 = (uint)(lhs_1 + rhs_1);
                ctx.V = ((int)((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) < 0);
                ctx.R0 = res_1;
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Shifting left 31 and then right 31 leaves just bit 0, and the Z flag picks
                // between the two results.
                var res_2 = (uint)(ctx.R0 << 31);
                ctx.R0 = res_2;
                var res_3 = (uint)(ctx.R0 >> 31);
                ctx.Z = (res_3 == 0);
                ctx.C = ((ctx.R0 & 0x40000000) != 0);
                ctx.R0 = res_3;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c37ee, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37e0, 2, true);
                    var res_5 = (uint)1;
                    ctx.N = ((int)res_5 < 0);
                    ctx.Z = (res_5 == 0);
                    ctx.R0 = res_5;


                    // With no frame, the exit target is R14 itself, checked against the entry
                    // value in the same way a popped address would be.
                    var targetLr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(targetLr, (targetLr & 1u) != 0);
                    if ((targetLr & ~1u) == savedEntryLr)
                        goto end;

                    // Only the return-0 label is a valid internal target; any other address in
                    // 0x020C37E2 to 0x020C37F1 raises JumpError.
                    switch (targetLr & ~1u)
                    {
                        case 0x020c37ee:
                            goto label_020c37ee;
                        default:
                        {
                            var retAddr = (targetLr & ~1u);
                            if (retAddr >= 0x020C37E2 && retAddr <= 0x020C37F1)
                            {
                                throw Recomp.JumpError("FUN_020C37E0", 0x020C37EC, targetLr);
                            }

                            var __tmp_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, targetLr);
                            Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                            break;
                        }
                    }
                    // The T bit follows bit 0 of R14, and this path returns right away so it does
                    // not fall into the return-0 block.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }

            // The return-0 block, reached when bit 0 is clear or on a resume.
            label_020c37ee:

            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37e0, 2, true);
                var res_10 = (uint)0;
                ctx.N = ((int)res_10 < 0);
                ctx.Z = (res_10 == 0);
                ctx.R0 = res_10;


                var targetLr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetLr, (targetLr & 1u) != 0);
                if ((targetLr & ~1u) == savedEntryLr)
                    goto end;

                switch (targetLr & ~1u)
                {
                    case 0x020c37ee:
                        goto label_020c37ee;
                    default:
                    {
                        var retAddr = (targetLr & ~1u);
                        if (retAddr >= 0x020C37E2 && retAddr <= 0x020C37F1)
                        {
                            throw Recomp.JumpError("FUN_020C37E0", 0x020C37F0, targetLr);
                        }

                        var __tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, targetLr);
                        Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                        break;
                    }
                }
                break;
            }
            end:ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Stores a fixed word at offset 0 of the structure at R0, passes the structure to
        /// FUN_0203BF84 and then to FUN_0205799C, and returns the same pointer in R0.
        /// </summary>
        public static void FUN_020C37F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C37F4u);
            uint savedEntryLr = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C3800u))
                    goto label_020C3800;

                if (Recomp.TakePendingResume(0x020C3806u))
                    goto label_020C3806;

            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c37e0, 6, true);
            Recomp.NoteBlock(ctx, 0x020C37F4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C37F4u);
            // Pushes R4 and LR as an 8-byte frame; R4 then keeps the structure pointer across both
            // calls.
            var r13_127 = ctx.R13;
            var r13_131 = (uint)(r13_127 - 8);
            Memory.Write32(r13_131, ctx.R4);
            Memory.Write32(r13_131 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_131, 2, true);
            ctx.R13 = (uint)(r13_127 - 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c380c);
            ctx.R1 = 0x020FC434;
            // Adding 0 copies R0 into R4 and also sets the flags from that value.
            var lhs_0 = ctx.R0;
            var rhs_0 = (uint)0;
            var res_0 = (uint)(lhs_0 + rhs_0);
            ctx.N = ((int)res_0 < 0);
            ctx.Z = (res_0 == 0);
            ctx.C = (res_0 < lhs_0);
            ctx.V = (int)((lhs_0 ^ res_0) & (rhs_0 ^ res_0)) < 0;
            ctx.R4 = res_0;

            // Writes the literal from R1 into the structure's first word before either call.
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203bf84, true);

            ctx.R14 = 0x020C3801;
            Recomp.PushActiveCall(0x020C3800u);
            Funcs.FUN_0203BF84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3800u))
            {
                return;
            }

            label_020C3800:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c3800, 3, true);
            // R0 is reloaded from R4 because the first call may have changed it.
            ctx.R0 = ctx.R4;
            var lhs_1 = ctx.R0;
            var rhs_1 = (uint)0;
            var res_1 = (uint)(lhs_1 + rhs_1);
            ctx.N = ((int)res_1 < 0);
            ctx.Z = (res_1 == 0);
            ctx.C = (res_1 < lhs_1);
            ctx.V = (int)((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) < 0;
            ctx.R0 = res_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);

            ctx.R14 = 0x020C3807;
            Recomp.PushActiveCall(0x020C3806u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3806u))
            {
                return;
            }

            label_020C3806:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c3800, 2, true);
            // The structure pointer becomes the return value in R0 before the frame is popped.
            var lhs_2 = ctx.R4;
            var rhs_2 = (uint)0;
            var res_2 = (uint)(lhs_2 + rhs_2);
            ctx.N = ((int)res_2 < 0);
            ctx.Z = (res_2 == 0);
            ctx.C = (res_2 < lhs_2);
            ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
            ctx.R0 = res_2;
            var r13_153 = ctx.R13;
            var addr5 = (uint)(r13_153);
            ctx.R4 = Memory.Read32(addr5);
            var __pop_t = Memory.Read32(addr5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr5, 2, false);
            ctx.R13 = (uint)(r13_153 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_t, (__pop_t & 1u) != 0);
            // This routine has no internal labels, so any address other than the entry R14 goes to
            // the range check and the indirect jump.
            if ((__pop_t & ~1u) != savedEntryLr)
            {
                switch (__pop_t & ~1u)
                {
                    default:
                    {
                        var retAddr = (__pop_t & ~1u);
                        if (retAddr >= 0x020C37F6 && retAddr <= 0x020C380F)
                        {
                            throw Recomp.JumpError("FUN_020C37F4", 0x020C3808, __pop_t);
                        }

                        var __tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __pop_t);
                        Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                        break;
                    }
                }
            }
            // The T bit is taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_t & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Subtracts 148 from R0 and jumps on to 0x020BEEDD, with the stack pointer and R2 left as
        /// they were on entry.
        /// </summary>
        public static void FUN_020C3810(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C3810u);
            uint savedEntryLr = ctx.R14 & ~1u;


            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c3800, 8, true) + CPUTiming.FetchCycles(0x020c3820, 1, true);
            Recomp.NoteBlock(ctx, 0x020C3810u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C3810u);
            var r13_132 = ctx.R13;
            // Saves R2, because R2 is used to hold the constant.
            Memory.Write32(r13_132 - 4, ctx.R2);
            ctx.R13 = (uint)(r13_132 - 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c3824);
            // As a 32-bit value, 0xFFFFFF6C is -148, so the wrapping add lowers R0 by 148. For
            // example, 0x02100094 becomes 0x02100000.
            ctx.R2 = 0xFFFFFF6C;
            var lhs_0 = ctx.R2;
            var rhs_0 = ctx.R0;
            var res_0 = (uint)(lhs_0 + rhs_0);
            ctx.N = ((int)res_0 < 0);
            ctx.Z = (res_0 == 0);
            ctx.C = (res_0 < lhs_0);
            ctx.V = (int)((lhs_0 ^ res_0) & (rhs_0 ^ res_0)) < 0;
            ctx.R0 = res_0;


            var r13_143 = ctx.R13;
            var addr1 = (uint)(r13_143);
            // The saved R2 is popped into R12. The target is then pushed and popped as the PC, and
            // R2 is restored from R12, so the stack ends where it started.
            ctx.R2 = Memory.Read32(addr1);

            ctx.R13 = (uint)(r13_143 + 4);
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c3828);
            ctx.R2 = 0x020BEEDD;

            var r13_149 = ctx.R13;
            Memory.Write32(r13_149 - 4, ctx.R2);

            ctx.R13 = (uint)(r13_149 - 4);
            ctx.R2 = ctx.R12;
            var r13_150 = ctx.R13;
            var addr3 = (uint)(r13_150);
            var __pop_t = Memory.Read32(addr3);

            ctx.R13 = (uint)(r13_150 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_t, (__pop_t & 1u) != 0);
            // The pushed target normally differs from the entry R14, so the default path runs it
            // through IndirectJump and then TailJump.
            if ((__pop_t & ~1u) != savedEntryLr)
            {
                switch (__pop_t & ~1u)
                {
                    default:
                    {
                        var retAddr = (__pop_t & ~1u);
                        if (retAddr >= 0x020C3812 && retAddr <= 0x020C382B)
                        {
                            throw Recomp.JumpError("FUN_020C3810", 0x020C3820, __pop_t);
                        }

                        var __tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __pop_t);
                        Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                        break;
                    }
                }
            }
            // Here the T bit follows bit 0 of R14, not the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_020C3810: it lowers R0 by 148, then jumps to 0x020BEE91.
        /// </summary>
        public static void FUN_020C382C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C382Cu);
            uint savedEntryLr = ctx.R14 & ~1u;


            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c3820, 9, true);
            Recomp.NoteBlock(ctx, 0x020C382Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C382Cu);
            var r13_132 = ctx.R13;
            Memory.Write32(r13_132 - 4, ctx.R2);
            ctx.R13 = (uint)(r13_132 - 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c3840);
            // Again -148 as a 32-bit value; with wrapping, R0 = 0x02000200 becomes 0x0200016C.
            ctx.R2 = 0xFFFFFF6C;
            var lhs_0 = ctx.R2;
            var rhs_0 = ctx.R0;
            var res_0 = (uint)(lhs_0 + rhs_0);
            ctx.N = ((int)res_0 < 0);
            ctx.Z = (res_0 == 0);
            ctx.C = (res_0 < lhs_0);
            ctx.V = (int)((lhs_0 ^ res_0) & (rhs_0 ^ res_0)) < 0;
            ctx.R0 = res_0;


            var r13_143 = ctx.R13;
            var addr1 = (uint)(r13_143);
            ctx.R2 = Memory.Read32(addr1);

            ctx.R13 = (uint)(r13_143 + 4);
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c3844);
            // The jump target has bit 0 set, so it runs in Thumb state.
            ctx.R2 = 0x020BEE91;

            var r13_149 = ctx.R13;
            Memory.Write32(r13_149 - 4, ctx.R2);

            ctx.R13 = (uint)(r13_149 - 4);
            ctx.R2 = ctx.R12;
            var r13_150 = ctx.R13;
            var addr3 = (uint)(r13_150);
            var __pop_t = Memory.Read32(addr3);

            ctx.R13 = (uint)(r13_150 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_t, (__pop_t & 1u) != 0);
            if ((__pop_t & ~1u) != savedEntryLr)
            {
                switch (__pop_t & ~1u)
                {
                    default:
                    {
                        var retAddr = (__pop_t & ~1u);
                        if (retAddr >= 0x020C382E && retAddr <= 0x020C3847)
                        {
                            throw Recomp.JumpError("FUN_020C382C", 0x020C383C, __pop_t);
                        }

                        var __tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __pop_t);
                        Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_020C3810, with the same target, but R0 is lowered by 68 instead of
        /// 148.
        /// </summary>
        public static void FUN_020C3848(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C3848u);
            uint savedEntryLr = ctx.R14 & ~1u;


            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020c3840, 9, true);
            Recomp.NoteBlock(ctx, 0x020C3848u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C3848u);
            var r13_132 = ctx.R13;
            Memory.Write32(r13_132 - 4, ctx.R2);
            ctx.R13 = (uint)(r13_132 - 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c385c);
            // 0xFFFFFFBC is -68 as a 32-bit value; for example, R0 = 0x02000100 becomes
            // 0x020000BC.
            ctx.R2 = 0xFFFFFFBC;
            var lhs_0 = ctx.R2;
            var rhs_0 = ctx.R0;
            var res_0 = (uint)(lhs_0 + rhs_0);
            ctx.N = ((int)res_0 < 0);
            ctx.Z = (res_0 == 0);
            ctx.C = (res_0 < lhs_0);
            ctx.V = (int)((lhs_0 ^ res_0) & (rhs_0 ^ res_0)) < 0;
            ctx.R0 = res_0;


            var r13_143 = ctx.R13;
            var addr1 = (uint)(r13_143);
            ctx.R2 = Memory.Read32(addr1);

            ctx.R13 = (uint)(r13_143 + 4);
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c3860);
            ctx.R2 = 0x020BEEDD;

            var r13_149 = ctx.R13;
            Memory.Write32(r13_149 - 4, ctx.R2);

            ctx.R13 = (uint)(r13_149 - 4);
            ctx.R2 = ctx.R12;
            var r13_150 = ctx.R13;
            var addr3 = (uint)(r13_150);
            var __pop_t = Memory.Read32(addr3);

            ctx.R13 = (uint)(r13_150 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_t, (__pop_t & 1u) != 0);
            // As in the two routines before it, reaching the target always goes through the
            // default path unless it equals the entry R14.
            if ((__pop_t & ~1u) != savedEntryLr)
            {
                switch (__pop_t & ~1u)
                {
                    default:
                    {
                        var retAddr = (__pop_t & ~1u);
                        if (retAddr >= 0x020C384A && retAddr <= 0x020C3863)
                        {
                            throw Recomp.JumpError("FUN_020C3848", 0x020C3858, __pop_t);
                        }

                        var __tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __pop_t);
                        Recomp.TailJump(ctx, __tmp_lr, savedEntryLr);
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

    }


}
