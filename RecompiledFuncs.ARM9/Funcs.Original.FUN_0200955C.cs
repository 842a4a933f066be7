/*
 * Converts the eight 4-bit digits of R0 into a binary number in R0, least significant nibble
 * first, or returns 0 when any nibble is 10 or more. A first loop checks every nibble. Only if all
 * of them pass does a second loop weigh each nibble by a power of ten and add it into R1. R4 to R7
 * are pushed on entry and reloaded before either return, and cycle counts are charged per block so
 * that due scheduler events run at block starts. For example 0x00001234 gives 1234, and 0x0000001A
 * gives 0.
 */
namespace RecompiledFuncs.ARM9;

using System;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its input in R0 and its return address in R14; R1, R2 and R3 are overwritten along
        /// the way and R0 receives the result.
        /// </summary>
        public static void FUN_0200955C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200955Cu);
            // The entry return address without its Thumb bit; a later branch to exactly this
            // address counts as an ordinary return, and any other target is dispatched.
            uint stackPortion_1 = ctx.R14 &~1u;
            // When the runtime is resuming inside this method, control goes straight to the
            // matching loop label and skips the prologue, so the saved registers and loop counters
            // must already be in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02009564u)) goto @L02009564;
                if (Recomp.TakePendingResume(0x02009578u)) goto @L02009578;
                if (Recomp.TakePendingResume(0x02009586u)) goto @L02009586;
            }
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x02009540u), 2, true) + Timing.FetchCycles((uint)(0x02009560u), 2, true);
            Recomp.NoteBlock(ctx, 0x0200955Cu);
            // Events are handled only at block starts, once the running cycle count reaches the
            // next scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200955Cu);
            uint sp = ctx.R13;
            // Pushes R4 to R7 as a full-descending block with R4 at the lowest address, then R13
            // is lowered by 16 bytes.
            uint addr = sp - 16;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R5);
            Memory.Write32(addr + 8, ctx.R6);
            Memory.Write32(addr + 12, ctx.R7);
            Scheduler.Cycles -= Timing.SequentialSaving((uint)(addr), 4, true);
            ctx.R13 = sp - 16;
            // R1 is the running sum for the second loop, R5 is the nibble index for the first loop
            // and R2 is the 0xF nibble mask.
            ctx.R1 = 0;
            ctx.R5 = 0;
            ctx.R2 = 0xF;
            @L02009564:
            Scheduler.Cycles += 1 + Timing.FetchCycles((uint)(0x02009560u), 7, true);
            Recomp.NoteBlock(ctx, 0x02009564u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009564u);
            // The shift amount is the nibble index times four, 0 to 28, and only its low byte is
            // used, as in an ARM register-specified shift.
            ctx.R3 = ctx.R5 << 2;
            uint lhs = ctx.R0;
            uint rhs = 0u;
            // Adding 0 only copies R0, so the carry it sets is always false.
            uint add_result_1 = lhs + rhs;
            ctx.C = add_result_1 < lhs;
            ctx.R4 = add_result_1;
            ctx.R4 = LibRecomp.Shifter.LSR((uint)(ctx.R4), (uint)(ctx.R3 & 0xFF));
            ctx.R3 = ctx.R4;
            ctx.R3 = (ctx.R3 & ctx.R2);
            uint lhs_1 = ctx.R3;
            uint rhs_1 = 10u;
            uint sub_result = lhs_1 - rhs_1;
            // Carry set means the nibble is 10 or more unsigned, so it is not a decimal digit and
            // the method returns 0; a nibble of 0xA gives 10 >= 10 and takes that exit.
            ctx.C = lhs_1 >= rhs_1;
            ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ sub_result)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += Timing.JumpCycles((uint)(0x02009578u), true);
            } else {
                Scheduler.Cycles += 1 + Timing.FetchCycles((uint)(0x02009560u), 3, true);
                uint value = 0u;
                ctx.N = ((int)(value)) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
                uint sp_2 = ctx.R13;
                // Restores R4 to R7 from the block the prologue pushed and raises the stack
                // pointer back by 16 bytes.
                uint addr_1 = sp_2;
                ctx.R4 = Memory.Read32(addr_1);
                ctx.R5 = Memory.Read32(addr_1 + 4);
                ctx.R6 = Memory.Read32(addr_1 + 8);
                ctx.R7 = Memory.Read32(addr_1 + 12);
                Scheduler.Cycles -= Timing.SequentialSaving((uint)(addr_1), 4, false);
                ctx.R13 = sp_2 + 0x10;
                uint dest = ctx.R14;
                Scheduler.Cycles += Timing.JumpCycles(dest, (dest & 1) != 0);
                // A return target other than the entry return address is first matched against
                // this method's resume labels.
                if ((dest &~1u) != stackPortion_1) {
                    uint switchTarget_1 = dest &~1u;
                    switch (switchTarget_1) {
                        case 0x02009564u: goto @L02009564;
                        case 0x02009578u: goto @L02009578;
                        case 0x02009586u: goto @L02009586;
                    }
                    // Unsigned subtraction turns this into one range test: a target from
                    // 0x0200955E to 0x020095A1 that is not a known label throws.
                    if ((dest &~1u) - 0x0200955Eu < 0x44u) throw Recomp.JumpError("FUN_0200955C", 0x02009576u, dest);
                    uint stackPortion_2 = ctx.R14;
                    // Any other target runs through Recomp.IndirectJump and then Recomp.TailJump
                    // with the new and the entry return addresses.
                    Recomp.IndirectJump(ctx, dest);
                    Recomp.TailJump(ctx, stackPortion_2, stackPortion_1);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of R14, so the caller resumes in the
                // state its return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            @L02009578:
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x02009560u), 3, true);
            // Nibble indices 0 to 7 cover all 32 bits; N != V is a signed less-than, so the check
            // repeats while R5 < 8.
            ctx.R5 = ctx.R5 + 1;
            uint lhs_2 = ctx.R5;
            uint rhs_2 = 8u;
            uint sub_result_1 = lhs_2 - rhs_2;
            ctx.N = ((int)(sub_result_1)) < 0;
            ctx.V = (int)((lhs_2 ^ rhs_2) & (lhs_2 ^ sub_result_1)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += Timing.JumpCycles((uint)(0x02009564u), true);
                goto @L02009564;
            }
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x02009560u), 1, true) + Timing.FetchCycles((uint)(0x02009580u), 3, true);
            // Every digit is valid, so R3 restarts as the nibble index, R2 is the place value
            // starting at 1, R4 is the mask and R5 is the factor 10.
            ctx.R3 = 0;
            ctx.R2 = 1;
            ctx.R4 = 0xF;
            ctx.R5 = 0xA;
            @L02009586:
            Scheduler.Cycles += 1 + Timing.FetchCycles((uint)(0x02009580u), 11, true);
            Recomp.NoteBlock(ctx, 0x02009586u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009586u);
            ctx.R6 = ctx.R3 << 2;
            uint lhs_3 = ctx.R0;
            uint rhs_3 = 0u;
            uint add_result_2 = lhs_3 + rhs_3;
            ctx.C = add_result_2 < lhs_3;
            ctx.R7 = add_result_2;
            ctx.R7 = LibRecomp.Shifter.LSR((uint)(ctx.R7), (uint)(ctx.R6 & 0xFF));
            ctx.R6 = ctx.R7;
            ctx.R6 = (ctx.R6 & ctx.R4);
            // Each nibble is multiplied by its place value and added to R1, and then the place
            // value grows tenfold; 0x1234 sums 4*1 + 3*10 + 2*100 + 1*1000 = 1234.
            uint value_1 = ctx.R2 * ctx.R6;
            ctx.R6 = value_1;
            ctx.R3 = ctx.R3 + 1;
            ctx.R1 = ctx.R1 + ctx.R6;
            // After the eighth pass R2 reaches 100000000, which still fits in 32 bits, and so does
            // the largest possible sum, 99999999.
            uint value_2 = ctx.R5 * ctx.R2;
            ctx.R2 = value_2;
            uint lhs_4 = ctx.R3;
            uint rhs_4 = 8u;
            uint sub_result_2 = lhs_4 - rhs_4;
            ctx.N = ((int)(sub_result_2)) < 0;
            ctx.V = (int)((lhs_4 ^ rhs_4) & (lhs_4 ^ sub_result_2)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += Timing.JumpCycles((uint)(0x02009586u), true);
                goto @L02009586;
            } else {
                Scheduler.Cycles += 1 + Timing.FetchCycles((uint)(0x02009580u), 2, true) + Timing.FetchCycles((uint)(0x020095A0u), 1, true);
                uint lhs_5 = ctx.R1;
                uint rhs_5 = 0u;
                // Adding 0 moves the sum into R0 and sets N and Z from it, while C and V come out
                // false.
                uint add_result_3 = lhs_5 + rhs_5;
                ctx.N = ((int)(add_result_3)) < 0;
                ctx.Z = add_result_3 == 0;
                ctx.C = add_result_3 < lhs_5;
                ctx.V = (int)((lhs_5 ^ add_result_3) & (rhs_5 ^ add_result_3)) < 0;
                ctx.R0 = add_result_3;
                uint sp_3 = ctx.R13;
                uint addr_2 = sp_3;
                ctx.R4 = Memory.Read32(addr_2);
                ctx.R5 = Memory.Read32(addr_2 + 4);
                ctx.R6 = Memory.Read32(addr_2 + 8);
                ctx.R7 = Memory.Read32(addr_2 + 12);
                Scheduler.Cycles -= Timing.SequentialSaving((uint)(addr_2), 4, false);
                ctx.R13 = sp_3 + 0x10;
                uint dest_1 = ctx.R14;
                Scheduler.Cycles += Timing.JumpCycles(dest_1, (dest_1 & 1) != 0);
                // Same return dispatch as the early-exit path, but an error reports this path's
                // branch address.
                if ((dest_1 &~1u) != stackPortion_1) {
                    uint switchTarget_2 = dest_1 &~1u;
                    switch (switchTarget_2) {
                        case 0x02009564u: goto @L02009564;
                        case 0x02009578u: goto @L02009578;
                        case 0x02009586u: goto @L02009586;
                    }
                    if ((dest_1 &~1u) - 0x0200955Eu < 0x44u) throw Recomp.JumpError("FUN_0200955C", 0x020095A0u, dest_1);
                    uint stackPortion_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, dest_1);
                    Recomp.TailJump(ctx, stackPortion_3, stackPortion_1);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
