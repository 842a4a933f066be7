/*
 * Packs and unpacks a table of 0x9d8 (2520) entries as a bit string, eight entries per byte with
 * the lowest bit first, so 315 bytes in all. FUN_020BD32C walks the indices, calls FUN_020BC840
 * for each one and ORs a 1 or 0 into the output bytes. FUN_020BD394 walks the same indices over an
 * input buffer; for each bit it either calls FUN_020BC86C or clears the matching bit in a 32-bit
 * word array itself, then it calls FUN_020BD860. Both loops first build a three-word stack record
 * through FUN_020BD380 and read their argument pair back from it. FUN_020BD390 only returns. Each
 * routine charges emulated cycles and services due events at block starts, and the two loops can
 * resume at a recorded address inside their body.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    #nullable disable warnings
    public static partial class Original
    {
        /// <summary>
        /// Entry: R0 is a base whose offset 0x6ac is passed on, and R1 points at the output bytes.
        /// For each index from 0 to 0x9d7 it sets bit (index mod 8) of byte R1 + index/8 to 1 when
        /// FUN_020BC840 returns nonzero in R0 for that index. R1–R7 are restored on return, and R0
        /// ends as 0x9d8.
        /// </summary>
        public static void FUN_020BD32C(RecompContext ctx)
        {
            NoteEntry(0x020bd32cu);
            // Holds the return address with bit 0 cleared. The epilogue compares the popped LR
            // against it to tell a plain return from a redirected one.
            uint thumbBit9514 = ctx.R14 & 0xfffffffeu;
            // When a resume is pending for one of these addresses, execution re-enters at that
            // label with the registers in ctx and skips the prologue. The frame built below must
            // therefore already be on the stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020bd338u))
                {
                    goto _020bd338;
                }
                if (TakePendingResume(0x020bd344u))
                {
                    goto _020bd344;
                }
                if (TakePendingResume(0x020bd350u))
                {
                    goto _020bd350;
                }
                if (TakePendingResume(0x020bd358u))
                {
                    goto _020bd358;
                }
                if (TakePendingResume(0x020bd360u))
                {
                    goto _020bd360;
                }
            }
            // Charges fetch cycles for the block. Once the count reaches the next scheduled event,
            // HandleEvents runs before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd320u, 6, true);
            NoteBlock(ctx, 0x020bd32cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd32cu);
            }
            // Pushes R1–R7 and LR as eight words below SP, lowest register at the lowest address,
            // as an ARM STMDB would. The epilogue pops them in the same order.
            uint startSP35585 = ctx.R13;
            uint store_addr35685 = startSP35585 - 32;
            Memory.Write32(store_addr35685, ctx.R1);
            Memory.Write32(store_addr35685 + 4, ctx.R2);
            Memory.Write32(store_addr35685 + 8, ctx.R3);
            Memory.Write32(store_addr35685 + 12, ctx.R4);
            Memory.Write32(store_addr35685 + 16, ctx.R5);
            Memory.Write32(store_addr35685 + 20, ctx.R6);
            Memory.Write32(store_addr35685 + 24, ctx.R7);
            Memory.Write32(store_addr35685 + 28, ctx.R14);
            // Subtracts a saving for the eight sequential stores from the cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(store_addr35685, 8, true);
            ctx.R13 = startSP35585 - 32;
            // R5 is the output byte pointer, R6 the index, R7 the base and R4 the bit position in
            // the current byte. The first output byte is zeroed so bits can be ORed into it.
            ctx.R5 = ctx.R1;
            ctx.R6 = 0u;
            ctx.R7 = ctx.R0;
            Memory.Write8(ctx.R5, (byte)ctx.R6);
            ctx.R4 = 0u;
        _020bd338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd320u, 2, true);
            NoteBlock(ctx, 0x020bd338u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd338u);
            }
            // Once eight bits are filled, steps to the next output byte, zeroes it and restarts at
            // bit 0. Example: at index 8, R4 is 8, so R5 moves from R1 to R1 + 1.
            uint temp_R4_6_8138 = ctx.R4 - 8u;
            ctx.Z = temp_R4_6_8138 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd320u, 2, true) + CPUTiming.FetchCycles(0x020bd340u, 2, true);
                ctx.R5 = ctx.R5 + 1u;
                ctx.R0 = 0u;
                Memory.Write8(ctx.R5, (byte)ctx.R0);
                ctx.R4 = 0u;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd344u, true);
            }
        _020bd344:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd340u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd378u);
            // Arguments for FUN_020BD380: R0 = SP as the place for the record, R1 = base + 0x6ac,
            // R2 = index.
            ctx.R1 = 0x000006acu;
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R7 + ctx.R1;
            // Copies R6 into R2 with the flags an ADDS #0 would set. With a zero addend, C and V
            // come out false.
            uint value8164 = ctx.R6;
            uint shift8164 = 0u;
            uint result8164 = value8164 + shift8164;
            ctx.N = (int)result8164 < 0;
            ctx.Z = result8164 == 0u;
            ctx.C = result8164 < value8164;
            ctx.V = ((int)(((value8164 ^ result8164) & (shift8164 ^ result8164))) < 0);
            ctx.R2 = result8164;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd380u, true);
            // R14 gets the return address with bit 0 set. PushActiveCall and PopActiveCall bracket
            // the call; if the callee leaves an unwind that cannot resume at 0x020bd350, this
            // function returns at once.
            ctx.R14 = 0x020bd351u; PushActiveCall(0x020bd350u);
            Funcs.FUN_020BD380(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020bd350u)) return;
        _020bd350:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd340u, 4, true);
            // Reads back words 1 and 2 of the record FUN_020BD380 just stored, that is base +
            // 0x6ac and the index, as the arguments for FUN_020BC840.
            ctx.R0 = Word(ctx.R13 + 4u);
            ctx.R1 = Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc840u, true);
            ctx.R14 = 0x020bd359u; PushActiveCall(0x020bd358u);
            Funcs.FUN_020BC840(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020bd358u)) return;
        _020bd358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd340u, 3, true);
            // Turns the callee's R0 into a 0/1 bit: any nonzero result gives 1.
            ctx.R1 = 1u;
            uint value8193 = ctx.R0;
            uint shift8193 = 0u;
            uint result8193 = value8193 - shift8193;
            ctx.Z = result8193 == 0u;
            ctx.C = value8193 >= shift8193;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd340u, 1, true);
                ctx.R1 = 0u;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd360u, true);
            }
        _020bd360:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd360u, 11, true) + 1L;
            // Shifts the bit to position R4, keeps only the low byte (<<24 then >>24) and ORs it
            // into the current output byte. Example: index 13 gives R4 = 5, so a 1 becomes 0x20 in
            // byte R1 + 1.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xffu);
            ctx.R1 = (ctx.R1 << 24);
            ctx.R0 = Memory.Read8(ctx.R5);
            ctx.R1 = (ctx.R1 >> 24);
            ctx.R6 = ctx.R6 + 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd37cu);
            // Loop bound 0x9d8 (2520). The signed compare branches back while R6 < 2520, giving
            // 2520 bits, which is exactly 315 output bytes.
            ctx.R0 = 0x9d8u;
            ctx.R4 = ctx.R4 + 1u;
            uint temp_R6_10172 = ctx.R6;
            uint temp_R0_10172 = ctx.R0;
            uint temp_R5_10172 = temp_R6_10172 - temp_R0_10172;
            ctx.N = (int)(temp_R5_10172) < 0;
            ctx.Z = temp_R5_10172 == 0u;
            ctx.C = temp_R6_10172 >= temp_R0_10172;
            ctx.V = ((int)(((temp_R6_10172 ^ temp_R0_10172) & (temp_R6_10172 ^ temp_R5_10172))) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd338u, true);
                goto _020bd338;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd360u, 1, true) + 1L;
            // Pops the eight saved words back. The last one, the saved LR, becomes the branch
            // target instead of going into a register.
            uint startSP10197 = ctx.R13;
            uint load_addr10197 = startSP10197;
            ctx.R1 = Memory.Read32(load_addr10197);
            ctx.R2 = Memory.Read32(load_addr10197 + 4);
            ctx.R3 = Memory.Read32(load_addr10197 + 8);
            ctx.R4 = Memory.Read32(load_addr10197 + 12);
            ctx.R5 = Memory.Read32(load_addr10197 + 16);
            ctx.R6 = Memory.Read32(load_addr10197 + 20);
            ctx.R7 = Memory.Read32(load_addr10197 + 24);
            uint temp_R0_10197 = Memory.Read32(load_addr10197 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_addr10197, 8, false);
            ctx.R13 = startSP10197 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_R0_10197, (temp_R0_10197 & 1u) != 0u);
            uint target10197 = temp_R0_10197 & 0xfffffffeu;
            // A popped address that differs from the entry LR is dispatched. Known labels in this
            // body jump there, and other addresses from 0x020bd32e to 0x020bd37f raise JumpError;
            // the unsigned subtraction makes lower addresses wrap out of that range. Anything else
            // goes through IndirectJump followed by TailJump.
            if (target10197 != thumbBit9514)
            {
                switch (target10197)
                {
                case 0x020bd338u:
                    goto _020bd338;
                case 0x020bd344u:
                    goto _020bd344;
                case 0x020bd360u:
                    goto _020bd360;
                }
                if (target10197 - 0x020bd32eu < 0x52u)
                {
                    throw JumpError("FUN_020BD32C", 0x020bd376u, temp_R0_10197);
                }
                uint ctx_R14_10215 = ctx.R14;
                IndirectJump(ctx, temp_R0_10197);
                TailJump(ctx, ctx_R14_10215, thumbBit9514);
            }
            // Sets CPSR bit 5 (Thumb) from bit 0 of the return address so the caller runs in the
            // state it was entered from.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_R0_10197 & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// Fills a three-word record at R0: word 0 = 0x0210c88c, word 1 = R1, word 2 = R2. R0–R2
        /// are left unchanged and R3 ends as the constant. It returns to LR directly; return
        /// addresses from 0x020bd382 to 0x020bd38f raise JumpError.
        /// </summary>
        public static void FUN_020BD380(RecompContext ctx)
        {
            NoteEntry(0x020bd380u);
            uint thumbBit10281 = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd380u, 5, true);
            NoteBlock(ctx, 0x020bd380u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd380u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd38cu);
            ctx.R3 = 0x0210c88cu;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R3);
            Memory.Write32(ctx.R0 + 8, ctx.R2);
            uint temp_R14_10283 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_R14_10283, (temp_R14_10283 & 1u) != 0u);
            if ((temp_R14_10283 & 0xfffffffeu) != thumbBit10281)
            {
                if ((temp_R14_10283 & 0xfffffffeu) - 0x020bd382u < 14u)
                {
                    throw JumpError("FUN_020BD380", 0x020bd388u, temp_R14_10283);
                }
                uint ctx_R14_10291 = ctx.R14;
                IndirectJump(ctx, temp_R14_10283);
                TailJump(ctx, ctx_R14_10291, thumbBit10281);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// Does nothing but return to LR, charging one fetch and the jump cost.
        /// </summary>
        public static void FUN_020BD390(RecompContext ctx)
        {
            NoteEntry(0x020bd390u);
            uint thumbBit10318 = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd380u, 1, true);
            NoteBlock(ctx, 0x020bd390u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd390u);
            }
            uint temp_R14_10320 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_R14_10320, (temp_R14_10320 & 1u) != 0u);
            if ((temp_R14_10320 & 0xfffffffeu) != thumbBit10318)
            {
                uint ctx_R14_10324 = ctx.R14;
                IndirectJump(ctx, temp_R14_10320);
                TailJump(ctx, ctx_R14_10324, thumbBit10318);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// Entry: R0 is the base and R1 points at the packed input bytes. For each index from 0 to
        /// 0x9d7 it reads bit (index mod 8) of byte R1 + index/8. A set bit calls FUN_020BC86C with
        /// (base + 0x6ac, index); a clear bit clears bit (index mod 32) of the word at base + 0x6b0
        /// + 4 * (index / 32). After the loop it calls FUN_020BD860 with base + 0x6ac.
        /// </summary>
        public static void FUN_020BD394(RecompContext ctx)
        {
            NoteEntry(0x020bd394u);
            uint thumbBit10343 = ctx.R14 & 0xfffffffeu;
            // Resume targets include the post-call addresses 0x020bd3b6, 0x020bd3d2 and
            // 0x020bd410, so a callee that unwound can continue here with the frame still on the
            // stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020bd3a0u))
                {
                    goto _020bd3a0;
                }
                if (TakePendingResume(0x020bd3a8u))
                {
                    goto _020bd3a8;
                }
                if (TakePendingResume(0x020bd3b6u))
                {
                    goto _020bd3b6;
                }
                if (TakePendingResume(0x020bd3c4u))
                {
                    goto _020bd3c4;
                }
                if (TakePendingResume(0x020bd3c6u))
                {
                    goto _020bd3c6;
                }
                if (TakePendingResume(0x020bd3d2u))
                {
                    goto _020bd3d2;
                }
                if (TakePendingResume(0x020bd3d4u))
                {
                    goto _020bd3d4;
                }
                if (TakePendingResume(0x020bd3fcu))
                {
                    goto _020bd3fc;
                }
                if (TakePendingResume(0x020bd410u))
                {
                    goto _020bd410;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd380u, 6, true);
            NoteBlock(ctx, 0x020bd394u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd394u);
            }
            // Saves R3–R7 and LR (24 bytes), then opens 16 more bytes. [SP] holds the base, and
            // SP+4 to SP+12 receive the record from FUN_020BD380.
            uint startSP10510 = ctx.R13;
            uint store_addr10610 = startSP10510 - 24;
            Memory.Write32(store_addr10610, ctx.R3);
            Memory.Write32(store_addr10610 + 4, ctx.R4);
            Memory.Write32(store_addr10610 + 8, ctx.R5);
            Memory.Write32(store_addr10610 + 12, ctx.R6);
            Memory.Write32(store_addr10610 + 16, ctx.R7);
            Memory.Write32(store_addr10610 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(store_addr10610, 6, true);
            ctx.R13 = startSP10510 - 24;
            ctx.R13 = ctx.R13 - 16u;
            Memory.Write32(ctx.R13, ctx.R0);
            // R6 is the input byte pointer, R4 the index and R5 the bit position within the byte.
            ctx.R6 = ctx.R1;
            ctx.R4 = 0u;
            ctx.R5 = 0u;
        _020bd3a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3a0u, 2, true);
            NoteBlock(ctx, 0x020bd3a0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020bd3a0u);
            }
            // Tests R5, the bit position. After eight bits the input pointer advances and the bit
            // position restarts at 0.
            uint temp_R4_10516_8138 = ctx.R5 - 8u;
            ctx.Z = temp_R4_10516_8138 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3a0u, 2, true);
                ctx.R6 = ctx.R6 + 1u;
                ctx.R5 = 0u;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3a8u, true);
            }
        _020bd3a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3a0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd414u);
            // The record goes to SP+4 so the base at [SP] survives. R1 = base + 0x6ac, and R2 =
            // index, copied with ADDS-style flags.
            ctx.R2 = 0x000006acu;
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = ctx.R1 + ctx.R2;
            uint value10358 = ctx.R4;
            uint shift10358 = 0u;
            uint result10358 = value10358 + shift10358;
            ctx.N = (int)result10358 < 0;
            ctx.Z = result10358 == 0u;
            ctx.C = result10358 < value10358;
            ctx.V = ((int)(((value10358 ^ result10358) & (shift10358 ^ result10358))) < 0);
            ctx.R2 = result10358;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd380u, true);
            ctx.R14 = 0x020bd3b7u; PushActiveCall(0x020bd3b6u);
            Funcs.FUN_020BD380(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020bd3b6u)) return;
        _020bd3b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3a0u, 5, true) + 1L;
            // Extracts bit R5 of the current input byte as a test against 1 << R5. Example: byte
            // 0x20 with R5 = 5 gives a nonzero result, so R0 becomes 1.
            ctx.R0 = 1u;
            ctx.R1 = Memory.Read8(ctx.R6);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R5 & 0xffu);
            uint value10394 = ctx.R0 & ctx.R1;
            ctx.Z = value10394 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3c4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3c0u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3c6u, true);
                goto _020bd3c6;
            }
        _020bd3c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3c0u, 1, true);
            ctx.R0 = 0u;
        _020bd3c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3c0u, 2, true);
            uint value10397 = ctx.R0;
            uint shift10397 = 0u;
            uint result10397 = value10397 - shift10397;
            ctx.N = (int)result10397 < 0;
            ctx.Z = result10397 == 0u;
            ctx.C = value10397 >= shift10397;
            ctx.V = ((int)(((value10397 ^ shift10397) & (value10397 ^ result10397))) < 0);
            // A zero bit takes the inline clearing path at 0x020bd3d4. A set bit passes (base +
            // 0x6ac, index) from the record to FUN_020BC86C and then skips to the loop step.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3d4u, true);
                goto _020bd3d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3c0u, 4, true);
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = Word(ctx.R13 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc86cu, true);
            ctx.R14 = 0x020bd3d3u; PushActiveCall(0x020bd3d2u);
            Funcs.FUN_020BC86C(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020bd3d2u)) return;
        _020bd3d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3c0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3fcu, true);
            goto _020bd3fc;
        _020bd3d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3e0u, 14, true) + CPUTiming.FetchCycles(0x020bd3c0u, 6, true) + 2L;
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = Word(ctx.R13 + 8u);
            // Divides the index by 32, rounding toward zero. The sign is spread, shifted right by
            // 27 to a bias of 31 for negative values (0 otherwise) and added; the sum is then
            // shifted arithmetically by 5 and scaled by 4 into a byte offset. Example: index 37
            // gives 1, so R3 = base + 0x6ac + 4.
            ctx.R2 = (uint)((int)ctx.R0 >> 4);
            ctx.R2 = ctx.R2 >> (27);
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R2 = (uint)(((int)ctx.R2) >> (5));
            ctx.R2 = ctx.R2 << 2;
            ctx.R3 = ctx.R1 + ctx.R2;
            // Computes the signed remainder mod 32: R1 is the sign bit, index << 27 minus it is
            // rotated right by 27, and the sign bit is added back. Example: index 37 gives 37 <<
            // 27 = 5 << 27, which rotates to 5.
            ctx.R1 = ctx.R0 >> (31);
            ctx.R7 = ctx.R0 << (27);
            uint temp_R1_10403 = ctx.R7;
            uint temp_R0_10403 = ctx.R1;
            uint temp_R1_10472 = temp_R1_10403 - temp_R0_10403;
            ctx.C = temp_R1_10403 >= temp_R0_10403;
            ctx.R7 = temp_R1_10472;
            ctx.R0 = 27;
            ctx.R7 = Shifter.ROR(ctx.R7, ctx.R0 & 0xffu);
            uint temp_R0_10205 = ctx.R1;
            uint temp_R1_10474 = ctx.R7;
            uint temp_R1_10520 = temp_R0_10205 + temp_R1_10474;
            ctx.C = temp_R1_10520 < temp_R0_10205;
            ctx.R1 = temp_R1_10520;
            ctx.R0 = 1u;
            // Clears that bit in the word at R3 + 4 with a read-modify-write, so index 37 clears
            // bit 5 of the word at base + 0x6b4.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xffu);
            ctx.R2 = Word(ctx.R3 + 4);
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R3 + 4, ctx.R0);
        _020bd3fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd3e0u, 2, true) + CPUTiming.FetchCycles(0x020bd400u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd418u);
            // Both the index and the bit position advance. The loop repeats while R4 < 0x9d8
            // (signed), covering the same 2520 indices as the packer.
            ctx.R0 = 0x9d8u;
            ctx.R4 = ctx.R4 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            uint temp_R6_10490 = ctx.R4;
            uint temp_R0_10490 = ctx.R0;
            uint temp_R5_10490 = temp_R6_10490 - temp_R0_10490;
            ctx.N = (int)(temp_R5_10490) < 0;
            ctx.V = ((int)(((temp_R6_10490 ^ temp_R0_10490) & (temp_R6_10490 ^ temp_R5_10490))) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd3a0u, true);
                goto _020bd3a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd400u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd414u);
            // After the loop, FUN_020BD860 gets base + 0x6ac in R0, reloaded from [SP] because R0
            // was reused.
            ctx.R1 = 0x000006acu;
            ctx.R0 = Word(ctx.R13);
            uint value10520 = ctx.R0;
            uint value10521 = ctx.R1;
            uint result10520 = value10520 + value10521;
            ctx.N = (int)result10520 < 0;
            ctx.Z = result10520 == 0u;
            ctx.C = result10520 < value10520;
            ctx.V = ((int)(((value10520 ^ result10520) & (value10521 ^ result10520))) < 0);
            ctx.R0 = result10520;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd860u, true);
            ctx.R14 = 0x020bd411u; PushActiveCall(0x020bd410u);
            Funcs.FUN_020BD860(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020bd410u)) return;
        _020bd410:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd400u, 2, true) + 1L;
            // Drops the 16-byte local area before popping R3–R7 and the saved LR, so the pop reads
            // the words pushed at entry.
            ctx.R13 = ctx.R13 + 16u;
            uint startSP10568 = ctx.R13;
            uint load_addr10568 = startSP10568;
            ctx.R3 = Memory.Read32(load_addr10568);
            ctx.R4 = Memory.Read32(load_addr10568 + 4);
            ctx.R5 = Memory.Read32(load_addr10568 + 8);
            ctx.R6 = Memory.Read32(load_addr10568 + 12);
            ctx.R7 = Memory.Read32(load_addr10568 + 16);
            uint temp_R0_10568 = Memory.Read32(load_addr10568 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_addr10568, 6, false);
            ctx.R13 = startSP10568 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_R0_10568, (temp_R0_10568 & 1u) != 0u);
            uint target10568 = temp_R0_10568 & 0xfffffffeu;
            // Same dispatch as in the packer, using this body's labels. Here the JumpError range
            // is 0x020bd396 to 0x020bd41b.
            if (target10568 != thumbBit10343)
            {
                switch (target10568)
                {
                case 0x020bd3a0u:
                    goto _020bd3a0;
                case 0x020bd3a8u:
                    goto _020bd3a8;
                case 0x020bd3c4u:
                    goto _020bd3c4;
                case 0x020bd3c6u:
                    goto _020bd3c6;
                case 0x020bd3d4u:
                    goto _020bd3d4;
                case 0x020bd3fcu:
                    goto _020bd3fc;
                }
                if (target10568 - 0x020bd396u < 134u)
                {
                    throw JumpError("FUN_020BD394", 0x020bd412u, temp_R0_10568);
                }
                uint ctx_R14_10587 = ctx.R14;
                IndirectJump(ctx, temp_R0_10568);
                TailJump(ctx, ctx_R14_10587, thumbBit10343);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_R0_10568 & 0x1u) << 5, 0xff);
        }
    }
    #nullable restore warnings
}
