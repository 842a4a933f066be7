/*
 * Runs two guest Thumb routines against a shared RecompContext register file, adding their cycle
 * costs to Scheduler.Cycles and letting due events run at each entry block. FUN_020B65D0 takes an
 * object in R0 and reads a record pointer from its word at offset 0xC. It resets the record's
 * index halfword at offset 2 when out of range, and uses that index, times 16, to pick entries
 * from tables starting at 0x020F14A4. Along the way it calls FUN_020D0930, FUN_020185E8 twice and
 * FUN_020D03CC, and writes halfwords to record offsets 8, 10 and 6. Every call site has a resume
 * label, so an unwinding call stack can re-enter the method partway through. FUN_020B6668 only
 * branches through R3 to a fixed Thumb address.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B65D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B65D0u);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // address with it to tell an ordinary return from a jump elsewhere.
            uint targetReturnFlags = ctx.R14 & ~1u;
        // Each TakePendingResume check matches one call-return label and jumps straight to it,
        // skipping the prologue, so the stack frame and R4 to R7 must already hold what the
        // interrupted run left there.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x020B65E2u))
            {
                goto L_0x020B65E2;
            }
            if (Recomp.TakePendingResume(0x020B6610u))
            {
                goto L_0x020B6610;
            }
            if (Recomp.TakePendingResume(0x020B661Au))
            {
                goto L_0x020B661A;
            }
            if (Recomp.TakePendingResume(0x020B6624u))
            {
                goto L_0x020B6624;
            }
            if (Recomp.TakePendingResume(0x020B6642u))
            {
                goto L_0x020B6642;
            }
            // Resuming into a label that is not a `resume` point indicates a bug in tail-jump recognition.
            Debug.Fail("Unreachable - unknown resume point.");
        }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B65C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020B65D0u);
        // Lets scheduled events run before the body once the cycle count has reached the next
        // event time.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B65D0);

            // Pushes R1 to R7 and LR as a 32-byte frame, with R1 at the lowest address, in the
            // same order the epilogue pops them.
            var r13 = ctx.R13;
            Memory.Write32(r13 - 0x20, ctx.R1);
            Memory.Write32(r13 - 0x20 + 4, ctx.R2);
            Memory.Write32(r13 - 0x20 + 8, ctx.R3);
            Memory.Write32(r13 - 0x20 + 12, ctx.R4);
            Memory.Write32(r13 - 0x20 + 16, ctx.R5);
            Memory.Write32(r13 - 0x20 + 20, ctx.R6);
            Memory.Write32(r13 - 0x20 + 24, ctx.R7);
            Memory.Write32(r13 - 0x20 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 0x20, 8, true);
            ctx.R13 = (r13 - 0x20);
            // R5 holds the incoming object for the whole method, and every record access reloads
            // the pointer from R5+0xC.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 0xC);
            ctx.R0 = 2;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            var algn_020B65D8 = ctx.R0;
            var r15_020B65DC = 0xF;
            // The compare is unsigned on a sign-extended halfword, so any negative value as well
            // as 15 or more reaches the reset to 0. For example, 0xFFFF becomes 0xFFFFFFFF, which
            // is at least 15, so it is cleared, while 14 is kept.
            ctx.C = algn_020B65D8 >= r15_020B65DC;
        if (!ctx.C)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B65E2, true);
        }
        else
        {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B65C0u, 1, true) + CPUTiming.FetchCycles(0x020B65E0u, 1, true);
                ctx.R0 = 0;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
        }
        // The index is shifted left by 4, so table entries are 16 bytes apart. Index 3 gives
        // offset 0x30, so the halfwords at 0x020F14D8 and 0x020F14DA go to record offsets 8 and
        // 10.
        L_0x020B65E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B65E0u, 15, true) + CPUTiming.FetchCycles(0x020B6600u, 8, true);
            ctx.R3 = Loads.Word(ctx.R5 + 0xC);
            ctx.R2 = 2;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6654);
            ctx.R1 = 0x020F14A8; // =dword_20F14A8
            ctx.R0 = (uint)(ctx.R0 << 4);
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Memory.Write16(ctx.R3 + 8, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0xC);
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R4 = (uint)(ctx.R3 << 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6658);
            ctx.R3 = 0x020F14AA;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
            Memory.Write16(ctx.R0 + 10, (ushort)ctx.R3);
            ctx.R0 = Loads.Word(ctx.R5 + 0xC);
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R4 = (uint)(ctx.R2 << 4);
            // R4 keeps index*16 across all the calls below to address the 0x020F14A4, 0x020F14A6
            // and 0x020F14B0 entries. R7 gets the halfword at 0x020F14A8+R4 and R6 the record's
            // signed halfword at offset 4.
            ctx.R7 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
            ctx.R1 = 4;
            ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // Sets R0 = R5 and R1 = 0 as arguments for FUN_020D0930. C and V come from adding zero
            // to R5, while N and Z come from the zero moved into R1.
            var r2_0HD = ctx.R5;
            var numR1_2 = 0u;
            var result1_1 = r2_0HD + numR1_2;
            ctx.C = result1_1 < r2_0HD;
            ctx.V = (int)((r2_0HD ^ result1_1) & (numR1_2 ^ result1_1)) < 0;
            ctx.R0 = result1_1;
            var var9C = numR1_2;
            ctx.N = (int)var9C < 0;
            ctx.Z = var9C == 0;
            ctx.R1 = var9C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930u, true);
            // LR is the next address with bit 0 set for Thumb state. If the call is unwinding and
            // TryResumeAt cannot resume at this label, the method returns at once.
            ctx.R14 = 0x020B6611;
            Recomp.PushActiveCall(0x020B6610u);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6610u))
            {
                return;
            }
        L_0x020B6610:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6600u, 5, true);
            // The result of FUN_020D0930 goes into the slot that holds the saved R2. The epilogue
            // therefore hands it back in R2 rather than the caller's value.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Both FUN_020185E8 calls get the same arguments: R0 = record offset 4 and R1 = the
            // 0x020F14A8 table halfword.
            ctx.R0 = ctx.R6;
            var numR7_0x20 = ctx.R7;
            var numR1_3 = 0u;
            var result1_2 = numR7_0x20 + numR1_3;
            ctx.N = (int)result1_2 < 0;
            ctx.Z = result1_2 == 0;
            ctx.C = result1_2 < numR7_0x20;
            ctx.V = (int)((numR7_0x20 ^ result1_2) & (numR1_3 ^ result1_2)) < 0;
            ctx.R1 = result1_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false); // bl sub_20185E8
            ctx.R14 = 0x020B661B;
            Recomp.PushActiveCall(0x020B661Au);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B661Au))
            {
                return;
            }
        L_0x020B661A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6600u, 3, true) + CPUTiming.FetchCycles(0x020B6620u, 2, true);
            // The first call's R1 result overwrites the saved R1 slot and is read back below; the
            // second call's R0 result is used directly.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R6;
            var numR7_0x20_2 = ctx.R7;
            var numR1_4 = 0u;
            var result1_3 = numR7_0x20_2 + numR1_4;
            ctx.N = (int)result1_3 < 0;
            ctx.Z = result1_3 == 0;
            ctx.C = result1_3 < numR7_0x20_2;
            ctx.V = (int)((numR7_0x20_2 ^ result1_3) & (numR1_4 ^ result1_3)) < 0;
            ctx.R1 = result1_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false); // bl sub_20185E8
            ctx.R14 = 0x020B6625;
            Recomp.PushActiveCall(0x020B6624u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6624u))
            {
                return;
            }
        L_0x020B6624:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6620u, 14, true) + CPUTiming.FetchCycles(0x020B6640u, 1, true);
            // Builds the FUN_020D03CC arguments from these values. R0 is the FUN_020D0930 result.
            // R1 = first R1 result*16 + halfword at 0x020F14A4+R4 − 2, and R2 = second R0
            // result*16 + halfword at 0x020F14A6+R4 − 2. For example, 5 and 8 give 80+8−2 = 86.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B665C);
            ctx.R1 = 0x020F14A4; // =dword_20F14A4
            ctx.R2 = (uint)(ctx.R2 << 4);
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = (uint)(ctx.R1 << 4);
            ctx.R1 = ctx.R3 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6660u);
            ctx.R3 = 0x020F14A6;
            ctx.R1 = ctx.R1 - 2;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
            ctx.R2 = ctx.R3 + ctx.R2;
            var var88 = ctx.R2;
            var numR2_2 = 2u;
            // Only the R2 subtraction updates the flags, with C set when no borrow occurs.
            var result2_4 = var88 - numR2_2;
            ctx.N = (int)result2_4 < 0;
            ctx.Z = result2_4 == 0;
            ctx.C = var88 >= numR2_2;
            ctx.V = (int)((var88 ^ numR2_2) & (var88 ^ result2_4)) < 0;
            ctx.R2 = result2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03CC, true); // bl FUNC_020D03CC
            ctx.R14 = 0x020B6643;
            Recomp.PushActiveCall(0x020B6642u);
            Funcs.FUN_020D03CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6642u))
            {
                return;
            }
        L_0x020B6642:;
            // Loads a halfword-array pointer from 0x020F14B0+R4 and indexes it by record offset 4
            // times 2, using an unsigned halfword load, then stores the value at record offset 6.
            // C takes the bit shifted out by the LSL.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6640u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6664u);
            ctx.R0 = 0x020F14B0;
            ctx.R2 = Loads.Word(ctx.R5 + 0xC);
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R4);
            ctx.R0 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            var r0_0JH = ctx.R0 << 1;
            var var9C_3 = r0_0JH;
            ctx.N = (int)var9C_3 < 0;
            ctx.Z = var9C_3 == 0;
            ctx.C = (ctx.R0 & 0x80000000) != 0;
            ctx.R0 = var9C_3;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            Memory.Write16(ctx.R2 + 6, (ushort)ctx.R0);
            // Pops the frame in push order, so R1 and R2 come back holding the values stored in
            // their slots; the last word is the return target.
            var spAfter = ctx.R13;
            var spReg = spAfter;
            ctx.R1 = Memory.Read32(spReg);
            ctx.R2 = Memory.Read32(spReg + 4);
            ctx.R3 = Memory.Read32(spReg + 8);
            ctx.R4 = Memory.Read32(spReg + 12);
            ctx.R5 = Memory.Read32(spReg + 16);
            ctx.R6 = Memory.Read32(spReg + 20);
            ctx.R7 = Memory.Read32(spReg + 24);
            var tgtPC_3 = Memory.Read32(spReg + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spReg, 8, false);
            ctx.R13 = (spAfter + 0x20);
            Scheduler.Cycles += CPUTiming.JumpCycles(tgtPC_3, (tgtPC_3 & 1) != 0);
            // For a target other than the caller's return: 0x020B65E2 loops back into this method,
            // another address inside the method raises a jump error, and anything else goes
            // through IndirectJump and then TailJump.
            if ((tgtPC_3 & ~1u) != targetReturnFlags)
            {
                if ((tgtPC_3 & ~1u) == 0x020B65E2u)
                {
                    goto L_0x020B65E2;
                }
                // Unsigned subtraction makes addresses below 0x020B65D2 wrap to large values, so
                // only 0x020B65D2 up to 0x020B6667 (0x020B65D2 + 150 − 1) are rejected.
                if ((tgtPC_3 & ~1u) - 0x020B65D2u < (150 & ~1u)) // 150 = Thumb block at 0x020B65D2~0x020B6668 (inclusive)'s size
                    throw Recomp.JumpError("FUN_020B65D0", 0x020B6652u, tgtPC_3);

                var targetReturnFlags2 = ctx.R14;
                Recomp.IndirectJump(ctx, tgtPC_3);
                Recomp.TailJump(ctx, targetReturnFlags2, targetReturnFlags);
            }
            // Sets the CPSR T bit (bit 5) from the low bit of the return address so the caller
            // continues in its own state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtPC_3 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Adds fetch and literal-load cycles, lets due events run, then branches to 0x020D093D.
        /// Bit 0 of that address selects Thumb state, and the branch goes through the same
        /// return-or-indirect-jump check as above.
        /// </summary>
        public static void FUN_020B6668(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6668u);
            uint targetReturnFlags = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6660u, 2, true);
            Recomp.NoteBlock(ctx, 0x020B6668u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6668);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B666Cu);
            ctx.R3 = 0x020D093D;
            var r3_0KQ = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r3_0KQ, (r3_0KQ & 1) != 0); // blx r3
            if ((r3_0KQ & ~1u) != targetReturnFlags)
            {
                // Rejects only targets from 0x020B666A to 0x020B666F. 0x020D093C lies outside that
                // range, so it goes on to IndirectJump.
                if ((r3_0KQ & ~1u) - 0x020B666A < (6 & ~1u)) // 6 = Thumb block at 0x020B666A~0x020B6670 (inclusive)'s size
                    throw Recomp.JumpError("FUN_020B6668", 0x020B666Au, r3_0KQ);

                var targetReturnFlags2 = ctx.R14;
                Recomp.IndirectJump(ctx, r3_0KQ);
                Recomp.TailJump(ctx, targetReturnFlags2, targetReturnFlags);
            }
            // Unlike FUN_020B65D0, the T bit here comes from bit 0 of R14 after the jump, not from
            // the branch target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
