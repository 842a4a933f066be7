/*
 * Emulates one ARM9 Thumb routine on the shared RecompContext registers and flags and on emulated
 * Memory, and charges each block's cost to Scheduler.Cycles. It saves R1–R7 and LR in a 32-byte
 * frame. It then calls FUN_020A52C4 with R0 and the address of a zeroed local at SP+8, and returns
 * 0xFFFFFFFF if that result is negative. Otherwise it fills two more locals through FUN_020A5080.
 * Signed checks on the SP+4 local and on an indirect call's result decide the rest: either the low
 * byte of the SP+0 local is stored into a buffer and the routine returns 1, or it returns after
 * FUN_020A5B64. Labels named after Thumb addresses let the runtime resume partway through, and
 * every exit pops the frame through the same return-or-jump dispatch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx. R0 is the argument, which is kept in R5 across
        /// calls, and R0 on exit carries the result. R13 must have at least 32 bytes of writable
        /// emulated stack below it.
        /// </summary>
        public static void FUN_020B0508(RecompContext ctx)
        {
            Recomp.NoteEntry(34276616U);
            // This is the caller's return address with bit 0 (the Thumb flag) cleared. Each exit
            // compares the popped LR against it to tell a plain return from a jump elsewhere.
            uint pc_020b0512 = ctx.R14 & 4294967294U;
            // On a resumed entry, each TakePendingResume checks one address, written in decimal,
            // that matches the hex label it jumps to (34276636 is 0x020B051C). The first match
            // skips the prologue and continues with whatever registers ctx already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34276636U))
                {
                    goto L_0x020b051c;
                }
                if (Recomp.TakePendingResume(34276644U))
                {
                    goto L_0x020b0524;
                }
                if (Recomp.TakePendingResume(34276654U))
                {
                    goto L_0x020b052e;
                }
                if (Recomp.TakePendingResume(34276666U))
                {
                    goto L_0x020b053a;
                }
                if (Recomp.TakePendingResume(34276680U))
                {
                    goto L_0x020b0548;
                }
                if (Recomp.TakePendingResume(34276684U))
                {
                    goto L_0x020b054c;
                }
                if (Recomp.TakePendingResume(34276692U))
                {
                    goto L_0x020b0554;
                }
                if (Recomp.TakePendingResume(34276694U))
                {
                    goto L_0x020b0556;
                }
                if (Recomp.TakePendingResume(34276710U))
                {
                    goto L_0x020b0566;
                }
            }
            // Charges the fetch cost of the first block. Once the running cycle count reaches the
            // next scheduled event, HandleEvents runs before any register or memory work.
            Scheduler.Cycles += CPUTiming.FetchCycles(34276608U, 10, true);
            Recomp.NoteBlock(ctx, 34276616U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276616U);
            }
            uint r13_020b0518 = ctx.R13;
            // Pushes R1–R7 and LR as eight words written upward from SP-32, so LR lands at SP-4.
            // Every later pop reads the same layout back from the lowered SP.
            uint num_020b0518 = r13_020b0518 - 32U;
            Memory.Write32(num_020b0518, ctx.R1);
            Memory.Write32(num_020b0518 + 4U, ctx.R2);
            Memory.Write32(num_020b0518 + 8U, ctx.R3);
            Memory.Write32(num_020b0518 + 12U, ctx.R4);
            Memory.Write32(num_020b0518 + 16U, ctx.R5);
            Memory.Write32(num_020b0518 + 20U, ctx.R6);
            Memory.Write32(num_020b0518 + 24U, ctx.R7);
            Memory.Write32(num_020b0518 + 28U, ctx.R14);
            // The eight stores are accounted as one block transfer, and SequentialSaving is
            // deducted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num_020b0518, 8, true);
            ctx.R13 = r13_020b0518 - 32U;
            // The local at SP+8 starts at 0 and its address goes to FUN_020A52C4 in R2. Later
            // blocks load this local and dereference it twice.
            ctx.R1 = 0U;
            Memory.Write32(ctx.R13 + 8U, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276716U);
            ctx.R3 = 2147483650U;
            ctx.R1 = 1U;
            ctx.R2 = ctx.R13 + 8U;
            uint r0_020b052c = ctx.R0;
            uint num1_020b052c = 0U;
            // Adding 0 copies R0 into R5, where it survives every call and serves as the first
            // argument of each later call. Only C and V are written here because the following
            // move sets N and Z.
            uint num_020b052c = r0_020b052c + num1_020b052c;
            ctx.C = num_020b052c < r0_020b052c;
            ctx.V = (int)((r0_020b052c ^ num_020b052c) & (num1_020b052c ^ num_020b052c)) < 0;
            ctx.R5 = num_020b052c;
            // R6 = 1 feeds both results: 1 - 2 gives 0xFFFFFFFF on the failure exit, and R6 itself
            // is returned after the byte store.
            uint r1_020b052e = 1U;
            ctx.N = (int)r1_020b052e < 0;
            ctx.Z = r1_020b052e == 0U;
            ctx.R6 = r1_020b052e;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980U, true);
            // LR is 0x020B051C with bit 0 set, so the callee returns in Thumb state.
            // PushActiveCall records the same call site without that bit.
            ctx.R14 = 34276637U;
            Recomp.PushActiveCall(34276636U);
            FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // After each call, if the runtime is unwinding and cannot resume at this call's return
            // address, the method returns at once without popping the frame. Otherwise execution
            // continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276636U))
            {
                return;
            }
        L_0x020b051c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276608U, 2, true);
            // Compares R0 with 0 and sets only N and V, the flags the signed "greater or equal"
            // test reads. N == V means R0 >= 0 as a signed value; for example, R0 = 0xFFFFFFFE
            // gives N = 1 and V = 0, so the failure exit runs.
            uint r0_020b0536 = ctx.R0;
            uint num3_020b0536 = 0U;
            uint num2_020b0536 = r0_020b0536 - num3_020b0536;
            ctx.N = (int)num2_020b0536 < 0;
            ctx.V = (int)((r0_020b0536 ^ num3_020b0536) & (r0_020b0536 ^ num2_020b0536)) < 0;
            uint num5_020b0524;
            uint num6_020b0524;
            uint num7_020b0524;
            uint num8_020b0524;
            uint num9_020b0524;
            uint num10_020b0524;
            uint num11_020b0524;
            uint num12_020b0524;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276644U, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276640U, 2, true);
                // Failure exit: R0 = R6 - 2 = 1 - 2 = 0xFFFFFFFF, then the frame is popped into
                // R1–R7 and the saved LR.
                num5_020b0524 = ctx.R6;
                num6_020b0524 = 2U;
                num7_020b0524 = num5_020b0524 - num6_020b0524;
                ctx.N = (int)num7_020b0524 < 0;
                ctx.Z = num7_020b0524 == 0U;
                ctx.C = num5_020b0524 >= num6_020b0524;
                ctx.V = (int)((num5_020b0524 ^ num6_020b0524) & (num5_020b0524 ^ num7_020b0524)) < 0;
                ctx.R0 = num7_020b0524;
                num8_020b0524 = ctx.R13;
                num9_020b0524 = num8_020b0524;
                ctx.R1 = Memory.Read32(num9_020b0524);
                ctx.R2 = Memory.Read32(num9_020b0524 + 4U);
                ctx.R3 = Memory.Read32(num9_020b0524 + 8U);
                ctx.R4 = Memory.Read32(num9_020b0524 + 12U);
                ctx.R5 = Memory.Read32(num9_020b0524 + 16U);
                ctx.R6 = Memory.Read32(num9_020b0524 + 20U);
                ctx.R7 = Memory.Read32(num9_020b0524 + 24U);
                num10_020b0524 = Memory.Read32(num9_020b0524 + 28U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num9_020b0524, 8, false);
                ctx.R13 = num8_020b0524 + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(num10_020b0524, (num10_020b0524 & 1U) != 0U);
                // When the popped LR equals the entry return address, this is an ordinary return.
                // Any other value is treated as a jump and dispatched below.
                if ((num10_020b0524 & 4294967294U) != pc_020b0512)
                {
                    num11_020b0524 = num10_020b0524 & 4294967294U;
                    // Targets that are block starts inside this routine (0x020B0524, 0x020B0548,
                    // 0x020B054C, 0x020B0556) continue at the matching label. The <= test splits
                    // them into two switches of two cases each.
                    if (num11_020b0524 <= 34276680U)
                    {
                        switch (num11_020b0524)
                        {
                            case 34276644U:
                                goto L_0x020b0524;
                            case 34276680U:
                                goto L_0x020b0548;
                        }
                    }
                    else
                    {
                        switch (num11_020b0524)
                        {
                            case 34276684U:
                                goto L_0x020b054c;
                            case 34276694U:
                                goto L_0x020b0556;
                        }
                    }
                    // Unsigned subtraction lets one comparison cover both bounds. Any other target
                    // from 34276618 to 34276723 lies inside this routine but not at a block start,
                    // so it throws; for example, 0x020B0530 gives 38, which is below 106.
                    if ((num10_020b0524 & 4294967294U) - 34276618U < 106U)
                    {
                        throw Recomp.JumpError("FUN_020B0508", 34276642U, num10_020b0524);
                    }
                    // Targets outside the routine go to IndirectJump, and then TailJump receives
                    // the LR captured before that call together with the entry return address.
                    num12_020b0524 = ctx.R14;
                    Recomp.IndirectJump(ctx, num10_020b0524);
                    Recomp.TailJump(ctx, num12_020b0524, pc_020b0512);
                }
                // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb bit, and the line then copies bit 0
                // of the return address into it.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (num10_020b0524 & 1U) << 5, 255);
                return;
            }
        // Success path: calls FUN_020A5080 with R0 = the saved argument, R1 = 2 and R2 = SP+4, the
        // address of the second local.
        L_0x020b0524:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276640U, 5, true);
            uint r5_020b0544 = ctx.R5;
            uint num14_020b0544 = 0U;
            uint num13_020b0544 = r5_020b0544 + num14_020b0544;
            ctx.C = num13_020b0544 < r5_020b0544;
            ctx.V = (int)((r5_020b0544 ^ num13_020b0544) & (num14_020b0544 ^ num13_020b0544)) < 0;
            ctx.R0 = num13_020b0544;
            uint r1_020b0546 = 2U;
            ctx.N = (int)r1_020b0546 < 0;
            ctx.Z = r1_020b0546 == 0U;
            ctx.R1 = r1_020b0546;
            ctx.R2 = ctx.R13 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400U, true);
            ctx.R14 = 34276655U;
            Recomp.PushActiveCall(34276654U);
            FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276654U))
            {
                return;
            }
        L_0x020b052e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276640U, 6, true);
            uint r5_020b0540 = ctx.R5;
            uint num16_020b0540 = 0U;
            uint num15_020b0540 = r5_020b0540 + num16_020b0540;
            ctx.C = num15_020b0540 < r5_020b0540;
            ctx.V = (int)((r5_020b0540 ^ num15_020b0540) & (num16_020b0540 ^ num15_020b0540)) < 0;
            ctx.R0 = num15_020b0540;
            ctx.R1 = 3U;
            // Calls the same function again with R1 = 3 and R2 = SP, the address of the first
            // local. R7 keeps a copy of 3 for the later FUN_020A5000 call because R1 is
            // overwritten before then.
            ctx.R2 = ctx.R13;
            uint r3_020b0542 = 3U;
            ctx.N = (int)r3_020b0542 < 0;
            ctx.Z = r3_020b0542 == 0U;
            ctx.R7 = r3_020b0542;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400U, true);
            ctx.R14 = 34276667U;
            Recomp.PushActiveCall(34276666U);
            FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276666U))
            {
                return;
            }
        L_0x020b053a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276640U, 3, true);
            // Loads the SP+4 local into R4 and tests its sign. A negative value skips the indirect
            // call and the byte store and goes straight to FUN_020A5B64.
            ctx.R4 = Word(ctx.R13 + 4U);
            uint r4_020b0546 = ctx.R4;
            uint num18_020b0546 = 0U;
            uint num17_020b0546 = r4_020b0546 - num18_020b0546;
            ctx.N = (int)num17_020b0546 < 0;
            ctx.Z = num17_020b0546 == 0U;
            ctx.C = r4_020b0546 >= num18_020b0546;
            ctx.V = (int)((r4_020b0546 ^ num18_020b0546) & (r4_020b0546 ^ num17_020b0546)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276684U, true);
                goto L_0x020b054c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276672U, 4, true);
            // Indirect call: R0 gets the pointer held in the SP+8 local, and R1 gets the word at
            // offset 16 of the table that the pointer's first word points to. LookupFunc resolves
            // that address to a handler, and no PushActiveCall surrounds it, unlike the direct
            // calls.
            ctx.R0 = Word(ctx.R13 + 8U);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 16U);
            uint r1_020b0558 = ctx.R1;
            ctx.R14 = 34276681U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1_020b0558, (r1_020b0558 & 1U) != 0U);
            ctx.R14 = 34276681U;
            Recomp.LookupFunc(r1_020b0558)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276680U))
            {
                return;
            }
        L_0x020b0548:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276672U, 2, true);
            // Signed check of R4 < R0. When R4 is below the indirect call's result, the store at
            // L_0x020b0556 runs; otherwise control falls through to FUN_020A5B64. For example, R4
            // = 5 and R0 = 8 give a negative difference, so N != V and the store runs; R4 = 8 and
            // R0 = 8 give 0 and fall through.
            uint r4_020b054a = ctx.R4;
            uint r0_020b054a = ctx.R0;
            uint num19_020b054a = r4_020b054a - r0_020b054a;
            ctx.N = (int)num19_020b054a < 0;
            ctx.V = (int)((r4_020b054a ^ r0_020b054a) & (r4_020b054a ^ num19_020b054a)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276694U, true);
                goto L_0x020b0556;
            }
        // Also reached directly when R4 is negative. Calls FUN_020A5B64 with R0 = the saved
        // argument and R1 = a constant loaded from the literal pool. This add-with-0 sets all four
        // flags, unlike the earlier copy.
        L_0x020b054c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276672U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276720U);
            ctx.R1 = 34645923U;
            uint r5_020b0550 = ctx.R5;
            uint num21_020b0550 = 0U;
            uint num20_020b0550 = r5_020b0550 + num21_020b0550;
            ctx.N = (int)num20_020b0550 < 0;
            ctx.Z = num20_020b0550 == 0U;
            ctx.C = num20_020b0550 < r5_020b0550;
            ctx.V = (int)((r5_020b0550 ^ num20_020b0550) & (num21_020b0550 ^ num20_020b0550)) < 0;
            ctx.R0 = num20_020b0550;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188U, true);
            ctx.R14 = 34276693U;
            Recomp.PushActiveCall(34276692U);
            FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276692U))
            {
                return;
            }
        // Exit after FUN_020A5B64: R0 is left as that call set it, and the frame is popped with
        // the same dispatch as the other exits.
        L_0x020b0554:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276672U, 1, true);
            uint r13_020b055c = ctx.R13;
            uint num22_020b055c = r13_020b055c;
            ctx.R1 = Memory.Read32(num22_020b055c);
            ctx.R2 = Memory.Read32(num22_020b055c + 4U);
            ctx.R3 = Memory.Read32(num22_020b055c + 8U);
            ctx.R4 = Memory.Read32(num22_020b055c + 12U);
            ctx.R5 = Memory.Read32(num22_020b055c + 16U);
            ctx.R6 = Memory.Read32(num22_020b055c + 20U);
            ctx.R7 = Memory.Read32(num22_020b055c + 24U);
            uint num23_020b055c = Memory.Read32(num22_020b055c + 28U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num22_020b055c, 8, false);
            ctx.R13 = r13_020b055c + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(num23_020b055c, (num23_020b055c & 1U) != 0U);
            uint num24_020b055c;
            if ((num23_020b055c & 4294967294U) != pc_020b0512)
            {
                num11_020b0524 = num23_020b055c & 4294967294U;
                if (num11_020b0524 <= 34276680U)
                {
                    switch (num11_020b0524)
                    {
                        case 34276644U:
                            goto L_0x020b0524;
                        case 34276680U:
                            goto L_0x020b0548;
                    }
                }
                else
                {
                    switch (num11_020b0524)
                    {
                        case 34276684U:
                            goto L_0x020b054c;
                        case 34276694U:
                            goto L_0x020b0556;
                    }
                }
                if ((num23_020b055c & 4294967294U) - 34276618U < 106U)
                {
                    throw Recomp.JumpError("FUN_020B0508", 34276692U, num23_020b055c);
                }
                num24_020b055c = ctx.R14;
                Recomp.IndirectJump(ctx, num23_020b055c);
                Recomp.TailJump(ctx, num24_020b055c, pc_020b0512);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (num23_020b055c & 1U) << 5, 255);
            return;
        // Store path: reads the pointer from the SP+8 local, then the word at offset 16 of that
        // object, and writes the low byte of the SP+0 local at that base plus R4. On the normal
        // path R4 here is non-negative and below the indirect call's result.
        L_0x020b0556:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276672U, 5, true) + CPUTiming.FetchCycles(34276704U, 3, true);
            ctx.R0 = Word(ctx.R13 + 8U);
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = Word(ctx.R0 + 16U);
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            ctx.R0 = ctx.R5;
            // Calls FUN_020A5000 with R0 = the saved argument and R1 = 3, copied from R7.
            uint r7_020b0560 = ctx.R7;
            uint num26_020b0560 = 0U;
            uint num25_020b0560 = r7_020b0560 + num26_020b0560;
            ctx.N = (int)num25_020b0560 < 0;
            ctx.Z = num25_020b0560 == 0U;
            ctx.C = num25_020b0560 < r7_020b0560;
            ctx.V = (int)((r7_020b0560 ^ num25_020b0560) & (num26_020b0560 ^ num25_020b0560)) < 0;
            ctx.R1 = num25_020b0560;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230272U, true);
            ctx.R14 = 34276711U;
            Recomp.PushActiveCall(34276710U);
            FUN_020A5000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276710U))
            {
                return;
            }
        L_0x020b0566:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276704U, 2, true);
            // Success exit: R0 = R6 = 1 before the frame pop, so the routine returns 1 after the
            // byte store.
            uint r6_020b056e = ctx.R6;
            uint num28_020b056e = 0U;
            uint num27_020b056e = r6_020b056e + num28_020b056e;
            ctx.N = (int)num27_020b056e < 0;
            ctx.Z = num27_020b056e == 0U;
            ctx.C = num27_020b056e < r6_020b056e;
            ctx.V = (int)((r6_020b056e ^ num27_020b056e) & (num28_020b056e ^ num27_020b056e)) < 0;
            ctx.R0 = num27_020b056e;
            uint r13_020b0570 = ctx.R13;
            uint num29_020b0570 = r13_020b0570;
            ctx.R1 = Memory.Read32(num29_020b0570);
            ctx.R2 = Memory.Read32(num29_020b0570 + 4U);
            ctx.R3 = Memory.Read32(num29_020b0570 + 8U);
            ctx.R4 = Memory.Read32(num29_020b0570 + 12U);
            ctx.R5 = Memory.Read32(num29_020b0570 + 16U);
            ctx.R6 = Memory.Read32(num29_020b0570 + 20U);
            ctx.R7 = Memory.Read32(num29_020b0570 + 24U);
            uint num30_020b0570 = Memory.Read32(num29_020b0570 + 28U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num29_020b0570, 8, false);
            ctx.R13 = r13_020b0570 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(num30_020b0570, (num30_020b0570 & 1U) != 0U);
            if ((num30_020b0570 & 4294967294U) != pc_020b0512)
            {
                num11_020b0524 = num30_020b0570 & 4294967294U;
                if (num11_020b0524 <= 34276680U)
                {
                    switch (num11_020b0524)
                    {
                        case 34276644U:
                            goto L_0x020b0524;
                        case 34276680U:
                            goto L_0x020b0548;
                    }
                }
                else
                {
                    switch (num11_020b0524)
                    {
                        case 34276684U:
                            goto L_0x020b054c;
                        case 34276694U:
                            goto L_0x020b0556;
                    }
                }
                // Uses the same bounds test as the other exits. JumpError receives a site constant
                // that differs for each exit, so the error shows which pop produced the bad
                // target.
                if ((num30_020b0570 & 4294967294U) - 34276618U < 106U)
                {
                    throw Recomp.JumpError("FUN_020B0508", 34276712U, num30_020b0570);
                }
                uint num31_020b0570 = ctx.R14;
                Recomp.IndirectJump(ctx, num30_020b0570);
                Recomp.TailJump(ctx, num31_020b0570, pc_020b0512);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (num30_020b0570 & 1U) << 5, 255);
        }
    }
}
