/*
 * Emulates one ARM9 Thumb routine as a state machine. `pc` holds the guest address of the current
 * block; each switch case runs one block against the `RecompContext` registers and guest memory,
 * then sets `pc` and continues. The routine saves R4–R7 and R14, reserves a 204-byte stack area,
 * and keeps its two arguments in R5 (a record pointer) and R4 (a mode value). Flag bits in the
 * word at R5+8 and in the word at 0x021177E4+124 decide which values go to 0x04000400 and which
 * helpers run. A count built in R6 is added to the word at R5. Both normal exits go through the
 * `Leave` case, which restores registers and picks where control goes next.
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
        /// Takes its arguments in `ctx.R0` (pointer) and `ctx.R1` (mode). R6 starts at 2. On either
        /// normal path the routine adds 1 to R6 when R1 is 64 or 96, and 1 more when R1 is 32 or
        /// 96, then adds R6 to the word at `ctx.R0`. For example, R1 = 96 gives 2 + 1 + 1 = 4, R1 =
        /// 32 gives 3, and any other value, such as 0, gives 2.
        /// </summary>
        public static void FUN_0201D9B4(RecompContext ctx)
        {
            // `pc` value used as a sentinel for the shared epilogue. It is not a guest block
            // address, so it cannot collide with any other case label.
            const uint Leave = 0U;
            // Block addresses where a pending resume may restart this routine. They are every call
            // return site plus several branch targets inside the routine.
            ReadOnlySpan<uint> resumePoints = new uint[]
            {
                0x0201D9D0U, 0x0201D9D2U, 0x0201D9DAU, 0x0201D9DCU, 0x0201D9E6U, 0x0201D9EEU, 0x0201DA02U,
                0x0201DA04U, 0x0201DA14U, 0x0201DA20U, 0x0201DA2CU, 0x0201DA32U, 0x0201DA44U, 0x0201DA4AU,
                0x0201DA50U, 0x0201DA5EU, 0x0201DA62U, 0x0201DA68U, 0x0201DA7CU, 0x0201DA86U, 0x0201DA90U,
                0x0201DABCU, 0x0201DAC4U, 0x0201DAD0U, 0x0201DAEAU, 0x0201DAEEU, 0x0201DAF6U, 0x0201DB04U,
                0x0201DB06U, 0x0201DB1CU, 0x0201DB20U, 0x0201DB22U, 0x0201DB2CU, 0x0201DB34U, 0x0201DB54U,
            };
            // Addresses the popped return address may name and still be handled here. When `Leave`
            // finds one of them, the loop jumps to that block instead of returning or jumping
            // away.
            ReadOnlySpan<uint> returnPoints = new uint[]
            {
                0x0201D9D0U, 0x0201D9D2U, 0x0201D9DAU, 0x0201D9DCU, 0x0201D9E6U, 0x0201D9EEU, 0x0201DA02U,
                0x0201DA04U, 0x0201DA14U, 0x0201DA20U, 0x0201DA2CU, 0x0201DA50U, 0x0201DA62U, 0x0201DA68U,
                0x0201DAEEU, 0x0201DB06U, 0x0201DB22U, 0x0201DB2CU, 0x0201DB34U, 0x0201DB54U,
            };

            // Bit 0 of R14 is the Thumb flag, so it is cleared to get the plain address the caller
            // expects control to come back to. `Leave` compares the popped address against this
            // value.
            Recomp.NoteEntry(0x0201D9B4U);
            uint returnAddress = ctx.R14 & 0xfffffffeU;
            // `errorPc` records which exit reached `Leave`, so that `JumpError` can report it if
            // the popped address falls inside this routine.
            uint pc = 0x0201D9B4U;
            uint errorPc = 0U;
            // Only when a resume is pending are the listed points offered one by one. The first
            // point that `TakePendingResume` accepts becomes the starting block. If none accepts,
            // execution starts at the entry block.
            if (Recomp.HasPendingResume)
            {
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Each case ends with `continue` after setting `pc`. The loop runs until a case
            // returns or throws. The only `return`s are after an unwinding call that cannot resume
            // here, and at the end of `Leave`.
            while (true)
            {
                switch (pc)
                {
                    case 0x0201D9B4U:
                    {
                        // Charges fetch cycles for the entry block. Event checks happen only at
                        // block starts that are loop heads or join points: here, 0x0201DA2C and
                        // 0x0201DAEE.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9A0U, 6, true) + CPUTiming.FetchCycles(0x0201D9C0U, 4, true);
                        Recomp.NoteBlock(ctx, 0x0201D9B4U);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0201D9B4U);
                        }
                        // Push of R4–R7 and R14: five words go below the current stack pointer,
                        // lowest register at the lowest address. `Leave` reads them back in the
                        // same order from R13.
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 20U;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4U, ctx.R5);
                        Memory.Write32(frame + 8U, ctx.R6);
                        Memory.Write32(frame + 12U, ctx.R7);
                        Memory.Write32(frame + 16U, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                        ctx.R13 = stackTop - 20U;
                        // Reserves 204 bytes of locals. This code uses sp+0, sp+4, sp+8, and the
                        // areas starting at sp+12, sp+76 and sp+140; the words at sp+156 to sp+196
                        // lie in that last area. Both exits add 204 back before `Leave`.
                        ctx.R13 = ctx.R13 - 204U;
                        // Both arguments move to callee-saved registers: R5 holds the record
                        // pointer and R4 the mode. R6 starts the count at 2.
                        ctx.R5 = ctx.R0;
                        ctx.R6 = 2U;
                        ctx.R4 = ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R5 + 8U);
                        // R1 becomes 2 << 8 = 0x200, reusing the fresh R6 value to form the bit
                        // mask tested against the word at R5+8.
                        ctx.R1 = ctx.R6 << 8;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB60U);
                        ctx.R7 = 0x020FA72CU;
                        // A Thumb TST: only Z is updated. If bit 0x200 is clear, control goes to
                        // 0x0201D9E6; if set, the short path below only adjusts R6 and leaves.
                        uint test = ctx.R1 & ctx.R0;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9E6U, true);
                            pc = 0x0201D9E6U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 2, true);
                        // Short path, first test. R4 = 64 reaches 0x0201D9D0, which adds 1. R4 =
                        // 96 also falls through to 0x0201D9D0. Any other value skips the
                        // increment.
                        uint diff = ctx.R4 - 64U;
                        ctx.Z = diff == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9D0U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 2, true);
                            diff = ctx.R4 - 96U;
                            ctx.Z = diff == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9D2U, true);
                                pc = 0x0201D9D2U;
                                continue;
                            }
                        }
                        // Reached when R4 was 64 or 96. The branch above jumps only when R4 is
                        // neither.
                        pc = 0x0201D9D0U;
                        continue;
                    }
                    case 0x0201D9D0U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 1, true);
                        // First count bump of the short path.
                        ctx.R6 = ctx.R6 + 1U;
                        pc = 0x0201D9D2U;
                        continue;
                    }
                    case 0x0201D9D2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 2, true);
                        // Second test of the short path. R4 = 32 or 96 goes through 0x0201D9DA,
                        // which adds 1. For R4 = 96 both bumps apply and R6 ends at 4.
                        uint diff = ctx.R4 - 32U;
                        ctx.Z = diff == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9DAU, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 2, true);
                            diff = ctx.R4 - 96U;
                            ctx.Z = diff == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9DCU, true);
                                pc = 0x0201D9DCU;
                                continue;
                            }
                        }
                        pc = 0x0201D9DAU;
                        continue;
                    }
                    case 0x0201D9DAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9C0U, 1, true);
                        ctx.R6 = ctx.R6 + 1U;
                        pc = 0x0201D9DCU;
                        continue;
                    }
                    case 0x0201D9DCU:
                    {
                        // Exit of the short path. The 204-byte locals are released before the
                        // count is added, then the result is written back to the word at R5 and
                        // the `Leave` case pops the saved registers.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201D9C0U, 2, true) + CPUTiming.FetchCycles(0x0201D9E0U, 3, true);
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R13 = ctx.R13 + 204U;
                        uint left = ctx.R0;
                        uint right = ctx.R6;
                        // ADDS of the word at R5 and R6; N, Z, C and V are set as an unsigned add
                        // with signed-overflow detection. The sum wraps modulo 2^32 on overflow.
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R0 = sum;
                        Memory.Write32(ctx.R5, ctx.R0);
                        // Identifies this exit for the jump error raised in `Leave`.
                        errorPc = 0x0201D9E4U;
                        pc = Leave;
                        continue;
                    }
                    case 0x0201D9E6U:
                    {
                        // Long path, reached when bit 0x200 is clear. R4 equal to 64 or 96 goes to
                        // 0x0201D9EE; any other mode skips straight to 0x0201DA14 with R6 still 2.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9E0U, 2, true);
                        uint diff = ctx.R4 - 64U;
                        ctx.Z = diff == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D9EEU, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9E0U, 2, true);
                            uint left = ctx.R4;
                            uint right = 96U;
                            diff = left - right;
                            ctx.Z = diff == 0U;
                            // Only Z decides the branch. V is updated here because the instruction
                            // is a full compare.
                            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA14U, true);
                                pc = 0x0201DA14U;
                                continue;
                            }
                        }
                        pc = 0x0201D9EEU;
                        continue;
                    }
                    case 0x0201D9EEU:
                    {
                        // R1 = 1 << 8 = 0x100, the mask for the next test against R0. R0 still
                        // holds the word loaded from R5+8 at entry.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9E0U, 5, true);
                        ctx.R1 = 1U;
                        ctx.R1 = ctx.R1 << 8;
                        // Counts R6 up to 3 before the bit test, so the bump happens whether or
                        // not bit 0x100 is set.
                        uint count = ctx.R6;
                        uint one = 1U;
                        uint sum = count + one;
                        ctx.V = (int)((count ^ sum) & (one ^ sum)) < 0;
                        ctx.R6 = sum;
                        // Bit 0x100 set skips the byte send and goes on to 0x0201DA14.
                        uint test = ctx.R0 & ctx.R1;
                        ctx.Z = test == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA14U, true);
                            pc = 0x0201DA14U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9E0U, 3, true);
                        uint left = ctx.R4;
                        uint right = 64U;
                        uint diff = left - right;
                        ctx.Z = diff == 0U;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                        // R0 now holds the word at R5 and is used as a byte base. R4 = 64 picks
                        // the byte at offset 2. Otherwise R4 is 96 here, and 0x0201DA02 picks the
                        // byte at offset 3.
                        ctx.R0 = Loads.Word(ctx.R5);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA02U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D9E0U, 1, true) + CPUTiming.FetchCycles(0x0201DA00U, 1, true);
                            // Zero-extended byte read; the upper 24 bits of R0 are zero.
                            ctx.R0 = Memory.Read8(ctx.R0 + 2U);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA04U, true);
                            pc = 0x0201DA04U;
                            continue;
                        }
                        pc = 0x0201DA02U;
                        continue;
                    }
                    case 0x0201DA02U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA00U, 1, true);
                        ctx.R0 = Memory.Read8(ctx.R0 + 3U);
                        pc = 0x0201DA04U;
                        continue;
                    }
                    case 0x0201DA04U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA00U, 8, true);
                        // The selected byte is stored as a full word at sp+8, so the 4-byte length
                        // passed below covers just that value.
                        Memory.Write32(ctx.R13 + 8U, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                        ctx.R1 = 0x04000400U;
                        ctx.R0 = 20U;
                        // Writes the value 20 to 0x04000400 ahead of the helper call that follows.
                        Memory.Write32(ctx.R1, ctx.R0);
                        // Arguments for `FUN_01FF97FC`: R0 = sp+8, R1 = 0x04000400 (still set), R2
                        // = 4.
                        ctx.R0 = ctx.R13 + 8U;
                        uint length = 4U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        // Return address with bit 0 set keeps the Thumb state for the callee's
                        // return. The active-call entry names the block to resume at if the callee
                        // unwinds.
                        ctx.R14 = 0x0201DA15U;
                        Recomp.PushActiveCall(0x0201DA14U);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is under way and it cannot resume at this call's return
                        // block, the routine returns at once. The epilogue is not run.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA14U))
                            return;
                        pc = 0x0201DA14U;
                        continue;
                    }
                    case 0x0201DA14U:
                    {
                        // Reloads the word at R5+8, since the helper may have changed it. Bit
                        // 0x100 set jumps to 0x0201DB2C, skipping the whole middle section.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA00U, 5, true);
                        ctx.R0 = 1U;
                        ctx.R1 = Loads.Word(ctx.R5 + 8U);
                        uint shifted = ctx.R0 << 8;
                        // Carry is set from bit 24 of the value shifted by 8. For R0 = 1 that bit
                        // is 0, so C ends clear.
                        ctx.C = (ctx.R0 & 0x01000000U) != 0U;
                        ctx.R0 = shifted;
                        uint test = ctx.R0 & ctx.R1;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA20U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA00U, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB2CU, true);
                            pc = 0x0201DB2CU;
                            continue;
                        }
                        pc = 0x0201DA20U;
                        continue;
                    }
                    case 0x0201DA20U:
                    {
                        // Writes 0x00151110 to 0x04000400, followed by two zero words to the same
                        // address.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA20U, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB68U);
                        ctx.R0 = 0x00151110U;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                        ctx.R1 = 0x04000400U;
                        Memory.Write32(ctx.R1, ctx.R0);
                        // MOVS #0: N clear and Z set, then zero is written twice.
                        uint zero = 0U;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0U;
                        ctx.R0 = zero;
                        Memory.Write32(ctx.R1, ctx.R0);
                        Memory.Write32(ctx.R1, ctx.R0);
                        pc = 0x0201DA2CU;
                        continue;
                    }
                    case 0x0201DA2CU:
                    {
                        // Loop head: calls `FUN_02001B30` with R0 = sp+140 until it returns 0. The
                        // event check here runs once per iteration, so long waits still let
                        // scheduled events fire.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA20U, 3, true);
                        Recomp.NoteBlock(ctx, 0x0201DA2CU);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0201DA2CU);
                        }
                        ctx.R0 = ctx.R13 + 140U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02001B30U, true);
                        ctx.R14 = 0x0201DA33U;
                        Recomp.PushActiveCall(0x0201DA32U);
                        Funcs.FUN_02001B30(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA32U))
                            return;
                        pc = 0x0201DA32U;
                        continue;
                    }
                    case 0x0201DA32U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA20U, 2, true);
                        // CMP R0, #0 on the helper's result. Any nonzero value branches back to
                        // 0x0201DA2C for another iteration.
                        uint left = ctx.R0;
                        uint right = 0U;
                        uint diff = left - right;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0U;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA2CU, true);
                            pc = 0x0201DA2CU;
                            continue;
                        }
                        // Reads the flag word at 0x021177E4+124. Bit 0 selects the `FUN_0201C944`
                        // branch. Otherwise bit 1 is tested at 0x0201DA50, with R0 still holding
                        // the flag word.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA20U, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB6CU);
                        ctx.R0 = 0x021177E4U;
                        ctx.R1 = 1U;
                        ctx.R0 = Loads.Word(ctx.R0 + 124U);
                        uint test = ctx.R1 & ctx.R0;
                        ctx.N = (int)test < 0;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA50U, true);
                            pc = 0x0201DA50U;
                            continue;
                        }
                        // `FUN_0201C944` is called with no argument set up here; its R0 result is
                        // passed on to `FUN_01FF8684` together with R1 = sp+76.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C944U, true);
                        ctx.R14 = 0x0201DA45U;
                        Recomp.PushActiveCall(0x0201DA44U);
                        Funcs.FUN_0201C944(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA44U))
                            return;
                        pc = 0x0201DA44U;
                        continue;
                    }
                    case 0x0201DA44U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 3, true);
                        ctx.R1 = ctx.R13 + 76U;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DA4BU;
                        Recomp.PushActiveCall(0x0201DA4AU);
                        Funcs.FUN_01FF8684(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA4AU))
                            return;
                        pc = 0x0201DA4AU;
                        continue;
                    }
                    case 0x0201DA4AU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 3, true);
                        // Both bit branches end by passing R0 = sp+140 and a second area (sp+76
                        // here, sp+12 on the other branch) to 0x0201DA62.
                        ctx.R0 = ctx.R13 + 140U;
                        ctx.R1 = ctx.R13 + 76U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA62U, true);
                        pc = 0x0201DA62U;
                        continue;
                    }
                    case 0x0201DA50U:
                    {
                        // Bit 1 of the flag word. If it is clear, neither area is prepared and the
                        // `FUN_02000DE8` call at 0x0201DA62 is skipped.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 3, true);
                        ctx.R1 = 2U;
                        uint test = ctx.R0 & ctx.R1;
                        ctx.N = (int)test < 0;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DA68U, true);
                            pc = 0x0201DA68U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB70U);
                        // Bit-1 branch: `FUN_01FF8684` gets the fixed address 0x021177B0 in R0 and
                        // sp+12 in R1.
                        ctx.R0 = 0x021177B0U;
                        ctx.R1 = ctx.R13 + 12U;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DA5FU;
                        Recomp.PushActiveCall(0x0201DA5EU);
                        Funcs.FUN_01FF8684(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA5EU))
                            return;
                        pc = 0x0201DA5EU;
                        continue;
                    }
                    case 0x0201DA5EU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA40U, 1, true) + CPUTiming.FetchCycles(0x0201DA60U, 1, true);
                        ctx.R0 = ctx.R13 + 140U;
                        ctx.R1 = ctx.R13 + 12U;
                        pc = 0x0201DA62U;
                        continue;
                    }
                    case 0x0201DA62U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA60U, 3, true);
                        // ADDS R2, R0, #0 copies sp+140 into R2 and sets flags. With 0 added, C
                        // and V always come out clear. The call then gets R0 = R2 = sp+140 and R1
                        // = the prepared area.
                        uint left = ctx.R0;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R2 = sum;
                        // Unlike the other calls here, jump cycles are charged with the flag
                        // argument `false`.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02000DE8U, false);
                        ctx.R14 = 0x0201DA69U;
                        Recomp.PushActiveCall(0x0201DA68U);
                        Funcs.FUN_02000DE8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA68U))
                            return;
                        pc = 0x0201DA68U;
                        continue;
                    }
                    case 0x0201DA68U:
                    {
                        // Copies the three words at sp+188, sp+192 and sp+196 to
                        // 0x020FA750..0x020FA758 in order.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA60U, 10, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 188U);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB74U);
                        ctx.R0 = 0x020FA750U;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 192U);
                        Memory.Write32(ctx.R0 + 4U, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 196U);
                        Memory.Write32(ctx.R0 + 8U, ctx.R1);
                        // `FUN_01FF909C` runs three times, on sp+140, sp+156 and sp+172. Its
                        // results go to 0x020FA75C, +4 and +8.
                        ctx.R0 = ctx.R13 + 140U;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DA7DU;
                        Recomp.PushActiveCall(0x0201DA7CU);
                        Funcs.FUN_01FF909C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA7CU))
                            return;
                        pc = 0x0201DA7CU;
                        continue;
                    }
                    case 0x0201DA7CU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA60U, 2, true) + CPUTiming.FetchCycles(0x0201DA80U, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB78U);
                        ctx.R1 = 0x020FA75CU;
                        Memory.Write32(ctx.R1, ctx.R0);
                        ctx.R0 = ctx.R13 + 156U;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DA87U;
                        Recomp.PushActiveCall(0x0201DA86U);
                        Funcs.FUN_01FF909C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA86U))
                            return;
                        pc = 0x0201DA86U;
                        continue;
                    }
                    case 0x0201DA86U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA80U, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB78U);
                        ctx.R1 = 0x020FA75CU;
                        Memory.Write32(ctx.R1 + 4U, ctx.R0);
                        ctx.R0 = ctx.R13 + 172U;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DA91U;
                        Recomp.PushActiveCall(0x0201DA90U);
                        Funcs.FUN_01FF909C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DA90U))
                            return;
                        pc = 0x0201DA90U;
                        continue;
                    }
                    case 0x0201DA90U:
                    {
                        // Builds six words at R7 = 0x020FA72C from the words at sp+156 (called A),
                        // sp+160 (B) and sp+164 (C). The result is [0]=B, [4]=-A, [8]=0, [12]=A,
                        // [16]=B, [20]=C. For A=5, B=7, C=9 that gives 7, 0xFFFFFFFB, 0, 5, 7, 9.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DA80U, 8, true) + CPUTiming.FetchCycles(0x0201DAA0U, 14, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB78U);
                        ctx.R1 = 0x020FA75CU;
                        // R3 is loaded before the third result is stored, so it holds the word at
                        // sp+156 as the locals area left it.
                        ctx.R3 = Loads.Word(ctx.R13 + 156U);
                        Memory.Write32(ctx.R1 + 8U, ctx.R0);
                        ctx.R0 = ctx.R7;
                        Memory.Write32(ctx.R13, ctx.R0);
                        // sp+0 ends up holding R7+12, the second half of the block. It is reread
                        // as the argument of later calls.
                        ctx.R0 = ctx.R0 + 12U;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 160U);
                        ctx.R2 = Loads.Word(ctx.R13);
                        ctx.R1 = Loads.Word(ctx.R13 + 164U);
                        Memory.Write32(ctx.R2 + 4U, ctx.R0);
                        Memory.Write32(ctx.R2 + 8U, ctx.R1);
                        // NEGS-style negation: 0 - A wraps, so A = 5 gives 0xFFFFFFFB.
                        ctx.R1 = 0U - ctx.R3;
                        Memory.Write32(ctx.R7, ctx.R0);
                        ctx.R0 = 0U;
                        Memory.Write32(ctx.R7 + 4U, ctx.R1);
                        Memory.Write32(ctx.R7 + 8U, ctx.R0);
                        ctx.R0 = ctx.R7;
                        // R1 = R7 via ADDS #0 (C and V clear). `FUN_01FF90FC` gets the block start
                        // in both R0 and R1.
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write32(ctx.R7 + 12U, ctx.R3);
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DABDU;
                        Recomp.PushActiveCall(0x0201DABCU);
                        Funcs.FUN_01FF90FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DABCU))
                            return;
                        pc = 0x0201DABCU;
                        continue;
                    }
                    case 0x0201DABCU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAA0U, 2, true) + CPUTiming.FetchCycles(0x0201DAC0U, 2, true);
                        // Second `FUN_01FF90FC` call, with R0 = R1 = R7+12, read back from sp+0.
                        ctx.R0 = Loads.Word(ctx.R13);
                        uint left = ctx.R0;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DAC5U;
                        Recomp.PushActiveCall(0x0201DAC4U);
                        Funcs.FUN_01FF90FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DAC4U))
                            return;
                        pc = 0x0201DAC4U;
                        continue;
                    }
                    case 0x0201DAC4U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAC0U, 6, true);
                        // Third step: R0 = 0x020FA72C, R1 = 0x020FA738 (from sp+0) and R2 =
                        // 0x020FA744, with R7 advanced by 24 for `FUN_01FF901C`.
                        ctx.R0 = ctx.R7;
                        ctx.R7 = ctx.R7 + 24U;
                        ctx.R1 = Loads.Word(ctx.R13);
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R2 = sum;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DAD1U;
                        Recomp.PushActiveCall(0x0201DAD0U);
                        Funcs.FUN_01FF901C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DAD0U))
                            return;
                        pc = 0x0201DAD0U;
                        continue;
                    }
                    case 0x0201DAD0U:
                    {
                        // Rereads the flag word at 0x021177E4+124 into R1. Bit 0 has priority: if
                        // it is set, bit 1 is never tested. If bit 0 is clear, 0x0201DB06 tests
                        // bit 1 of this same R1.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAC0U, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB6CU);
                        ctx.R0 = 0x021177E4U;
                        ctx.R1 = Loads.Word(ctx.R0 + 124U);
                        ctx.R0 = 1U;
                        uint test = ctx.R0 & ctx.R1;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB06U, true);
                            pc = 0x0201DB06U;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAC0U, 3, true) + CPUTiming.FetchCycles(0x0201DAE0U, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                        // R7 now holds 0x04000400 and is kept there for the writes and calls
                        // through 0x0201DAF6.
                        ctx.R7 = 0x04000400U;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB7CU);
                        ctx.R0 = 0x00171012U;
                        // MOVS-like copy of R7 into R1. Only C and V are touched before R2 is set;
                        // N and Z come from the length move below.
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write32(ctx.R7, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB80U);
                        // `FUN_01FF97FC` gets R0 = 0x020FA724, R1 = 0x04000400 and R2 = 8, after
                        // 0x00171012 was written to that address.
                        ctx.R0 = 0x020FA724U;
                        uint length = 8U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DAEBU;
                        Recomp.PushActiveCall(0x0201DAEAU);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DAEAU))
                            return;
                        pc = 0x0201DAEAU;
                        continue;
                    }
                    case 0x0201DAEAU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAE0U, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C968U, true);
                        // `FUN_0201C968` is the bit-0 helper; its R0 result feeds the call at
                        // 0x0201DAEE.
                        ctx.R14 = 0x0201DAEFU;
                        Recomp.PushActiveCall(0x0201DAEEU);
                        Funcs.FUN_0201C968(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DAEEU))
                            return;
                        pc = 0x0201DAEEU;
                        continue;
                    }
                    case 0x0201DAEEU:
                    {
                        // Join point: reached from the bit-0 branch and, by a backward jump from
                        // 0x0201DB20, from the bit-1 branch. R0 is the preceding helper's result,
                        // R1 = R7 = 0x04000400 and R2 = 48.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAE0U, 4, true);
                        Recomp.NoteBlock(ctx, 0x0201DAEEU);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0201DAEEU);
                        }
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        uint length = 48U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DAF7U;
                        Recomp.PushActiveCall(0x0201DAF6U);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DAF6U))
                            return;
                        pc = 0x0201DAF6U;
                        continue;
                    }
                    case 0x0201DAF6U:
                    {
                        // Writes 0x1B19 to 0x04000400, then passes R0 = 0x020FA72C, R1 =
                        // 0x04000400 and R2 = 60 to `FUN_01FF97FC`.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DAE0U, 5, true) + CPUTiming.FetchCycles(0x0201DB00U, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB84U);
                        ctx.R0 = 0x00001B19U;
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write32(ctx.R7, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB60U);
                        ctx.R0 = 0x020FA72CU;
                        uint length = 60U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DB05U;
                        Recomp.PushActiveCall(0x0201DB04U);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DB04U))
                            return;
                        pc = 0x0201DB04U;
                        continue;
                    }
                    case 0x0201DB04U:
                    {
                        // After the 60-byte call, control rejoins the mode-based tail at
                        // 0x0201DB2C.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB00U, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB2CU, true);
                        pc = 0x0201DB2CU;
                        continue;
                    }
                    case 0x0201DB06U:
                    {
                        // R1 still holds the flag word loaded at 0x0201DAD0. Bit 1 clear means
                        // neither bit is set, which goes to 0x0201DB22.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB00U, 3, true);
                        ctx.R0 = 2U;
                        uint test = ctx.R0 & ctx.R1;
                        ctx.Z = test == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB22U, true);
                            pc = 0x0201DB22U;
                            continue;
                        }
                        // Bit-1 branch. It repeats the 0x00171012 write and the 8-byte call from
                        // 0x020FA724, then differs only in calling `FUN_0201C8D4` before joining
                        // at 0x0201DAEE.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB00U, 8, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                        ctx.R7 = 0x04000400U;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB7CU);
                        ctx.R0 = 0x00171012U;
                        uint left = ctx.R7;
                        uint right = 0U;
                        uint sum = left + right;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write32(ctx.R7, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB80U);
                        ctx.R0 = 0x020FA724U;
                        uint length = 8U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DB1DU;
                        Recomp.PushActiveCall(0x0201DB1CU);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DB1CU))
                            return;
                        pc = 0x0201DB1CU;
                        continue;
                    }
                    case 0x0201DB1CU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB00U, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C8D4U, true);
                        ctx.R14 = 0x0201DB21U;
                        Recomp.PushActiveCall(0x0201DB20U);
                        Funcs.FUN_0201C8D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DB20U))
                            return;
                        pc = 0x0201DB20U;
                        continue;
                    }
                    case 0x0201DB20U:
                    {
                        // Backward jump into the join block, which does its own event check.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB20U, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DAEEU, true);
                        pc = 0x0201DAEEU;
                        continue;
                    }
                    case 0x0201DB22U:
                    {
                        // Neither bit is set: one `FUN_01FF97FC` call with R0 = 0x020FA720, R1 =
                        // 0x04000400 and R2 = 72. This path skips the 0x020FA72C uploads.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB20U, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB88U);
                        ctx.R0 = 0x020FA720U;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                        ctx.R1 = 0x04000400U;
                        uint length = 72U;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0U;
                        ctx.R2 = length;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x0201DB2DU;
                        Recomp.PushActiveCall(0x0201DB2CU);
                        Funcs.FUN_01FF97FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DB2CU))
                            return;
                        pc = 0x0201DB2CU;
                        continue;
                    }
                    case 0x0201DB2CU:
                    {
                        // Mode-based tail. R4 = 32 or 96 goes to 0x0201DB34 for another count
                        // bump; any other mode goes straight to the exit at 0x0201DB54.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB20U, 2, true);
                        uint diff = ctx.R4 - 32U;
                        ctx.Z = diff == 0U;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB34U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB20U, 2, true);
                            diff = ctx.R4 - 96U;
                            ctx.Z = diff == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB54U, true);
                                pc = 0x0201DB54U;
                                continue;
                            }
                        }
                        pc = 0x0201DB34U;
                        continue;
                    }
                    case 0x0201DB34U:
                    {
                        // R6 is bumped before the bit test, so R4 = 32 or 96 always adds 1 here,
                        // even when the word at R5+8 has bit 0x100 set.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB20U, 6, true);
                        ctx.R0 = 1U;
                        ctx.R1 = Loads.Word(ctx.R5 + 8U);
                        ctx.R0 = ctx.R0 << 8;
                        uint count = ctx.R6;
                        uint one = 1U;
                        uint sum = count + one;
                        ctx.C = sum < count;
                        ctx.V = (int)((count ^ sum) & (one ^ sum)) < 0;
                        ctx.R6 = sum;
                        uint test = ctx.R0 & ctx.R1;
                        ctx.Z = test == 0U;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201DB54U, true);
                        }
                        else
                        {
                            // Bit 0x100 clear: the byte at offset 2 of the record pointed to by
                            // the word at R5 is stored as a word at sp+4. After 19 is written to
                            // 0x04000400, that word is passed with length 4.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201DB40U, 10, true);
                            ctx.R0 = Loads.Word(ctx.R5);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201DB64U);
                            ctx.R1 = 0x04000400U;
                            ctx.R0 = Memory.Read8(ctx.R0 + 2U);
                            ctx.R2 = 4U;
                            Memory.Write32(ctx.R13 + 4U, ctx.R0);
                            uint command = 19U;
                            ctx.N = (int)command < 0;
                            ctx.Z = command == 0U;
                            ctx.R0 = command;
                            Memory.Write32(ctx.R1, ctx.R0);
                            ctx.R0 = ctx.R13 + 4U;
                            Scheduler.Cycles += 2;
                            ctx.R14 = 0x0201DB55U;
                            Recomp.PushActiveCall(0x0201DB54U);
                            Funcs.FUN_01FF97FC(ctx);
                            Recomp.PopActiveCall();
                            // Whether or not this call unwinds and resumes, the next block is
                            // 0x0201DB54, the same as when the call is skipped.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201DB54U))
                                return;
                        }
                        pc = 0x0201DB54U;
                        continue;
                    }
                    case 0x0201DB54U:
                    {
                        // Normal exit of the long path. The word at R5 gets R6 added. With R4 = 64
                        // from the long path: D9EE makes R6 3, 0x0201DB2C skips the bump, so 3 is
                        // added.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201DB40U, 5, true);
                        ctx.R0 = Loads.Word(ctx.R5);
                        uint left = ctx.R0;
                        uint right = ctx.R6;
                        uint sum = left + right;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0U;
                        ctx.C = sum < left;
                        ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                        ctx.R0 = sum;
                        Memory.Write32(ctx.R5, ctx.R0);
                        // Locals are released before `Leave` pops R4–R7 and the return address
                        // from the frame.
                        ctx.R13 = ctx.R13 + 204U;
                        errorPc = 0x0201DB5CU;
                        pc = Leave;
                        continue;
                    }
                    // Shared epilogue: the POP of R4–R7 and PC. R13 must point at the saved frame,
                    // which both exits ensure by adding 204 first.
                    case Leave:
                    {
                        uint frame = ctx.R13;
                        ctx.R4 = Memory.Read32(frame);
                        ctx.R5 = Memory.Read32(frame + 4U);
                        ctx.R6 = Memory.Read32(frame + 8U);
                        ctx.R7 = Memory.Read32(frame + 12U);
                        uint target = Memory.Read32(frame + 16U);
                        // The cycle refund for the five-word read mirrors the one taken after the
                        // push at entry.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = frame + 20U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                        uint targetAddress = target & 0xfffffffeU;
                        // If the popped address is not the one the caller left in R14 at entry,
                        // control cannot simply return. The code checks, in order, a resumable
                        // block here, an address inside this routine, or a jump elsewhere.
                        if (targetAddress != returnAddress)
                        {
                            // A popped address that is one of this routine's return blocks
                            // continues the loop there.
                            if (returnPoints.Contains(targetAddress))
                            {
                                pc = targetAddress;
                                continue;
                            }
                            // Unsigned wrap makes one compare cover both bounds. The range is
                            // 0x0201D9B6 up to 0x0201DB8B: an address below the start wraps to a
                            // huge value and fails the test. Any other address inside the routine
                            // throws, naming the exit in `errorPc`.
                            if (targetAddress - 0x0201D9B6U < 0x1D6U)
                            {
                                throw Recomp.JumpError("FUN_0201D9B4", errorPc, target);
                            }
                            // Outside the routine, the target runs through `IndirectJump`.
                            // `TailJump` then gets the link register saved before that jump and
                            // the entry return address.
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address
                        // and keeps every other bit. A popped value of 0x02000001 sets it;
                        // 0x02000000 clears it.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20U | (target & 1U) << 5, 0xff);
                        return;
                    }
                }
            }
        }
    }
}
