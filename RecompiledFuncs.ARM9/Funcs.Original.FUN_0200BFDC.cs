/*
 * Emulates a Thumb routine over the shared CPU context. It saves R3, R4, R5 and the link register
 * on the emulated stack, keeps the R0 argument in R5, and calls FUN_0200AC9C; that call's R0
 * result, indexed by a halfword from the R5 record, yields a pointer in R4 and a word checked
 * against two fixed values. When the checks pass it calls FUN_0200AFF4. Depending on the halfword
 * at R5+2 and that call's result, it then updates a four-slot halfword ring at R4+2048, whose
 * index is at R4+2058, or writes 4 or 5 to R4+2076. Cycle costs accumulate in the shared scheduler
 * counter throughout, and labelled resume points let an interrupted run re-enter after either
 * call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using MemoryClient = NTRModern.ARM9.Memory;
using SchedulerClient = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original at 0x0200BFDC.
        /// </summary>
        public static void FUN_0200BFDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200BFDCu);
            // Bit 0 of the incoming link register is cleared so the epilogues can compare a popped
            // return address with it whatever its Thumb bit; a match means the routine is
            // returning to its own caller.
            uint function_lr = ctx.R14 & 0xFFFFFFFEu;
            // With a resume pending, control jumps straight to the matching label and skips the
            // prologue, so the frame is not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200BFE4u)) goto L_0200BFE4u;
                if (Recomp.TakePendingResume(0x0200C000u)) goto L_0200C000u;
                if (Recomp.TakePendingResume(0x0200C00Eu)) goto L_0200C00Eu;
                if (Recomp.TakePendingResume(0x0200C036u)) goto L_0200C036u;
                if (Recomp.TakePendingResume(0x0200C04Au)) goto L_0200C04Au;
                if (Recomp.TakePendingResume(0x0200C052u)) goto L_0200C052u;
                if (Recomp.TakePendingResume(0x0200C058u)) goto L_0200C058u;
            }
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200BFC0u, 2, true) + CPUTiming.FetchCycles(0x0200BFE0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200BFDCu);
            // Pending scheduler events are serviced once the accumulated cycle count reaches the
            // next event time, before any register or memory is changed.
            if (SchedulerClient.Cycles >= SchedulerClient.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200BFDCu);
            }
            uint temp_sp_2 = ctx.R13;
            // Pushes R3, R4, R5 and R14 at ascending addresses below the old stack pointer; every
            // epilogue reads them back at the same offsets before releasing the 16 bytes.
            uint temp_r13_0 = temp_sp_2 - 16u;
            MemoryClient.Write32(temp_r13_0, ctx.R3);
            MemoryClient.Write32(temp_r13_0 + 4u, ctx.R4);
            MemoryClient.Write32(temp_r13_0 + 8u, ctx.R5);
            MemoryClient.Write32(temp_r13_0 + 12u, ctx.R14);
            SchedulerClient.Cycles -= CPUTiming.SequentialSaving(temp_r13_0, 4, true);
            ctx.R13 = temp_sp_2 - 16u;
            // Adding zero copies R0 into R5 and sets N and Z from it; C and V always end up clear,
            // because adding 0 can neither carry nor overflow.
            uint temp_r0 = ctx.R0;
            uint temp_r1 = 0u;
            uint temp_r0_2 = temp_r0 + temp_r1;
            ctx.N = (int)temp_r0_2 < 0;
            ctx.Z = temp_r0_2 == 0u;
            ctx.C = temp_r0_2 < temp_r0;
            ctx.V = (int)((temp_r0 ^ temp_r0_2) & (temp_r1 ^ temp_r0_2)) < 0;
            ctx.R5 = temp_r0_2;
            SchedulerClient.Cycles += CPUTiming.JumpCycles(33598620u, true);
            // R14 receives the address after the call with bit 0 set, and the active-call record
            // names L_0200BFE4u so an unwind inside FUN_0200AC9C can re-enter here.
            ctx.R14 = 0x0200BFE5u;
            Recomp.PushActiveCall(0x0200BFE4u);
            Funcs.FUN_0200AC9C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this routine cannot resume at its own label, the
            // unwind propagates by returning at once, without popping the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BFE4u))
            {
                return;
            }
        L_0200BFE4u:
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200BFE0u, 11, true);
            // R0 now holds the result of FUN_0200AC9C. The halfword at R5+10 is scaled by 4 to
            // index a word table; with index 3, R1 = R0+12, R4 gets the word at R0+12+268 (67<<2 =
            // 268) and R1 gets the word at R0+12+204.
            ctx.R1 = Loads.Halfword(ctx.R5 + 10u);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 67u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R4 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 + 204u;
            ctx.R1 = Loads.Word(ctx.R1);
            SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C05Cu);
            // Equality with the first constant falls through to L_0200C000u. Otherwise the word
            // must equal the second constant, and any other value leaves through L_0200C058u with
            // nothing written.
            ctx.R0 = 0x0200C06Du;
            uint temp_r0_3 = ctx.R1 - ctx.R0;
            ctx.Z = temp_r0_3 == 0u;
            uint temp_r1_2;
            uint temp_r1_3;
            uint temp_r0_4;
            if (ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603584u, true);
            }
            else
            {
                SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200BFE0u, 3, true);
                SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C060u);
                ctx.R0 = 0x0200C131u;
                temp_r1_2 = ctx.R1;
                temp_r1_3 = ctx.R0;
                temp_r0_4 = temp_r1_2 - temp_r1_3;
                ctx.N = (int)temp_r0_4 < 0;
                ctx.Z = temp_r0_4 == 0u;
                // C follows the ARM subtract convention: it is set when no borrow occurs, that is,
                // when R1 >= R0 unsigned.
                ctx.C = temp_r1_2 >= temp_r1_3;
                ctx.V = (int)((temp_r1_2 ^ temp_r1_3) & (temp_r1_2 ^ temp_r0_4)) < 0;
                if (!ctx.Z)
                {
                    SchedulerClient.Cycles += CPUTiming.JumpCycles(33603672u, true);
                    goto L_0200C058u;
                }
            }
        L_0200C000u:
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C000u, 2, true);
            // A zero R4, or an R4 that differs from the word at R5+32, ends the routine with no
            // writes; only a match reaches the FUN_0200AFF4 call.
            uint temp_r0_5 = ctx.R4;
            uint temp_r1_4 = 0u;
            uint temp_r0_6 = temp_r0_5 - temp_r1_4;
            ctx.N = (int)temp_r0_6 < 0;
            ctx.Z = temp_r0_6 == 0u;
            ctx.C = temp_r0_5 >= temp_r1_4;
            ctx.V = (int)((temp_r0_5 ^ temp_r1_4) & (temp_r0_5 ^ temp_r0_6)) < 0;
            if (ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603672u, true);
                goto L_0200C058u;
            }
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C000u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 32u);
            uint temp_r0_7 = ctx.R4;
            uint temp_r1_5 = ctx.R0;
            uint temp_r0_8 = temp_r0_7 - temp_r1_5;
            ctx.N = (int)temp_r0_8 < 0;
            ctx.Z = temp_r0_8 == 0u;
            ctx.C = temp_r0_7 >= temp_r1_5;
            ctx.V = (int)((temp_r0_7 ^ temp_r1_5) & (temp_r0_7 ^ temp_r0_8)) < 0;
            if (!ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603672u, true);
                goto L_0200C058u;
            }
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C000u, 2, true);
            SchedulerClient.Cycles += CPUTiming.JumpCycles(33599476u, true);
            // The return address and the resume label follow the same scheme as the first call, so
            // an unwind from FUN_0200AFF4 re-enters at L_0200C00Eu.
            ctx.R14 = 0x0200C00Fu;
            Recomp.PushActiveCall(0x0200C00Eu);
            Funcs.FUN_0200AFF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C00Eu))
            {
                return;
            }
        L_0200C00Eu:
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C000u, 3, true);
            // R0 here is the result of FUN_0200AFF4. A nonzero halfword at R5+2 goes to
            // L_0200C036u; when it is zero, a nonzero R0 exits, and only R0 == 0 performs the ring
            // store.
            ctx.R1 = Loads.Halfword(ctx.R5 + 2u);
            uint temp_r1_6 = ctx.R1;
            ctx.Z = temp_r1_6 == 0u;
            if (!ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603638u, true);
            }
            else
            {
                SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C000u, 2, true);
                uint temp_r0_9 = ctx.R0;
                uint temp_r1_7 = 0u;
                uint temp_r0_10 = temp_r0_9 - temp_r1_7;
                ctx.N = (int)temp_r0_10 < 0;
                ctx.Z = temp_r0_10 == 0u;
                ctx.C = temp_r0_9 >= temp_r1_7;
                ctx.V = (int)((temp_r0_9 ^ temp_r1_7) & (temp_r0_9 ^ temp_r0_10)) < 0;
                if (!ctx.Z)
                {
                    SchedulerClient.Cycles += CPUTiming.JumpCycles(33603672u, true);
                    goto L_0200C058u;
                }
                // The slots start at R4+2048 (2058-10), and the current index is the halfword at
                // R4+2058. The halfword at R5+26, shifted right by one, goes into slot
                // R4+2048+index*2, truncated to 16 bits; for example, value 7 with index 3 stores
                // 3 at R4+2054.
                SchedulerClient.Cycles += 1L + CPUTiming.FetchCycles(0x0200C000u, 4, true) + CPUTiming.FetchCycles(0x0200C020u, 11, true);
                ctx.R0 = Loads.Halfword(ctx.R5 + 26u);
                SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C064u);
                ctx.R1 = 2058u;
                ctx.R3 = (uint)((int)ctx.R0 >> 1);
                ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R1);
                ctx.R0 = ctx.R0 << 1;
                ctx.R2 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 - 10u;
                MemoryClient.Write16(ctx.R2 + ctx.R0, (ushort)ctx.R3);
                ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R1);
                // The index advances modulo 4 by masking with 3, so 3 becomes 0 and 1 becomes 2. N
                // and Z reflect the masked value, while C and V come from the addition.
                uint temp_r0_11 = ctx.R0;
                uint temp_r1_8 = 1u;
                uint temp_r3 = temp_r0_11 + temp_r1_8;
                ctx.C = temp_r3 < temp_r0_11;
                ctx.V = (int)((temp_r0_11 ^ temp_r3) & (temp_r1_8 ^ temp_r3)) < 0;
                ctx.R2 = temp_r3;
                ctx.R0 = 3u;
                uint temp_r0_12 = ctx.R0 & ctx.R2;
                ctx.N = (int)temp_r0_12 < 0;
                ctx.Z = temp_r0_12 == 0u;
                ctx.R0 = temp_r0_12;
                MemoryClient.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
                // This epilogue reloads the pushed registers and return address, then releases the
                // 16-byte frame; the two later exits repeat the same steps.
                uint temp_sp_3 = ctx.R13;
                uint temp_r13_2 = temp_sp_3;
                ctx.R3 = MemoryClient.Read32(temp_r13_2);
                ctx.R4 = MemoryClient.Read32(temp_r13_2 + 4u);
                ctx.R5 = MemoryClient.Read32(temp_r13_2 + 8u);
                uint temp_lr = MemoryClient.Read32(temp_r13_2 + 12u);
                SchedulerClient.Cycles -= CPUTiming.SequentialSaving(temp_r13_2, 4, false);
                ctx.R13 = temp_sp_3 + 16u;
                SchedulerClient.Cycles += CPUTiming.JumpCycles(temp_lr, (temp_lr & 1u) != 0u);
                // Returning to the address the routine was entered from ends the call. CPSR bit 5
                // is set from bit 0 of the popped value, so an odd address selects Thumb state.
                if ((temp_lr & 0xFFFFFFFEu) == function_lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr & 1u) << 5), 255);
                    return;
                }
                uint temp_r14;
                // Other return addresses are dispatched by value. Each case constant is the
                // decimal form of a label in this routine, for example 33603584 is 0x0200C000, so
                // a popped address that lands on a label continues there.
                switch (temp_lr & 0xFFFFFFFEu)
                {
                    case 33603584u:
                    {
                        goto L_0200C000u;
                    }
                    case 33603638u:
                    {
                        goto L_0200C036u;
                    }
                    case 33603658u:
                    {
                        goto L_0200C04Au;
                    }
                    case 33603666u:
                    {
                        goto L_0200C052u;
                    }
                    case 33603672u:
                    {
                        goto L_0200C058u;
                    }
                    default:
                    {
                        // Unsigned subtraction makes this a single range test. An address from
                        // 0x0200BFDE up to 0x0200C06B that is not a listed label throws. Lower
                        // addresses wrap to large values and, like higher ones, go to the generic
                        // indirect jump.
                        if ((temp_lr & 0xFFFFFFFEu) - 33603550u < 142u)
                        {
                            throw Recomp.JumpError("FUN_0200BFDC", 33603636u, temp_lr);
                        }
                        else
                        {
                            // R14 is captured before the indirect jump so TailJump can continue
                            // from it relative to this routine's caller address; the Thumb bit is
                            // applied afterwards and the routine returns.
                            temp_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_lr);
                            Recomp.TailJump(ctx, temp_r14, function_lr);
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr & 1u) << 5), 255);
                            return;
                        }
                    }
                }
            }
        L_0200C036u:
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C020u, 2, true);
            // R1 still holds the nonzero halfword from R5+2. The value 10 continues here, and any
            // other value goes to L_0200C052u to store 5.
            uint temp_r1_9 = ctx.R1;
            uint temp_r1_0 = 10u;
            uint temp_r5 = temp_r1_9 - temp_r1_0;
            ctx.Z = temp_r5 == 0u;
            ctx.C = temp_r1_9 >= temp_r1_0;
            ctx.V = (int)((temp_r1_9 ^ temp_r1_0) & (temp_r1_9 ^ temp_r5)) < 0;
            if (!ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603666u, true);
                goto L_0200C052u;
            }
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C020u, 2, true);
            uint temp_r0_13 = ctx.R0;
            uint temp_r1_10 = 0u;
            uint temp_r5_2 = temp_r0_13 - temp_r1_10;
            ctx.Z = temp_r5_2 == 0u;
            ctx.C = temp_r0_13 >= temp_r1_10;
            ctx.V = (int)((temp_r0_13 ^ temp_r1_10) & (temp_r0_13 ^ temp_r5_2)) < 0;
            // With 10, a zero R0 skips straight to storing 4, and a nonzero R0 first steps the
            // ring index back by one.
            if (ctx.Z)
            {
                SchedulerClient.Cycles += CPUTiming.JumpCycles(33603658u, true);
            }
            else
            {
                SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C020u, 1, true) + CPUTiming.FetchCycles(0x0200C040u, 5, true);
                SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C064u);
                ctx.R1 = 2058u;
                ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R1);
                uint temp_r0_14 = ctx.R0;
                uint temp_r1_11 = 3u;
                // Adding 3 and then masking with 3 subtracts one modulo 4, so index 0 becomes 3
                // and index 2 becomes 1.
                uint temp_r1_12 = temp_r0_14 + temp_r1_11;
                ctx.C = temp_r1_12 < temp_r0_14;
                ctx.V = (int)((temp_r0_14 ^ temp_r1_12) & (temp_r1_11 ^ temp_r1_12)) < 0;
                ctx.R2 = temp_r1_12;
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R2;
                MemoryClient.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
            }
        L_0200C04Au:
            SchedulerClient.Cycles += 1L + CPUTiming.FetchCycles(0x0200C040u, 4, true);
            SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C068u);
            // Stores 4 as a halfword at R4+2076, then leaves through its own copy of the epilogue,
            // so it never falls into the store of 5 below.
            ctx.R0 = 2076u;
            uint temp_r1_13 = 4u;
            ctx.N = (int)temp_r1_13 < 0;
            ctx.Z = temp_r1_13 == 0u;
            ctx.R1 = temp_r1_13;
            MemoryClient.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
            uint temp_sp_4 = ctx.R13;
            uint temp_r13_3 = temp_sp_4;
            ctx.R3 = MemoryClient.Read32(temp_r13_3);
            ctx.R4 = MemoryClient.Read32(temp_r13_3 + 4u);
            ctx.R5 = MemoryClient.Read32(temp_r13_3 + 8u);
            uint temp_lr_2 = MemoryClient.Read32(temp_r13_3 + 12u);
            SchedulerClient.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 4, false);
            ctx.R13 = temp_sp_4 + 16u;
            SchedulerClient.Cycles += CPUTiming.JumpCycles(temp_lr_2, (temp_lr_2 & 1u) != 0u);
            if ((temp_lr_2 & 0xFFFFFFFEu) == function_lr)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr_2 & 1u) << 5), 255);
                return;
            }
            uint temp_r14_2;
            switch (temp_lr_2 & 0xFFFFFFFEu)
            {
                case 33603584u:
                {
                    goto L_0200C000u;
                }
                case 33603638u:
                {
                    goto L_0200C036u;
                }
                case 33603658u:
                {
                    goto L_0200C04Au;
                }
                case 33603666u:
                {
                    goto L_0200C052u;
                }
                case 33603672u:
                {
                    goto L_0200C058u;
                }
                default:
                {
                    if ((temp_lr_2 & 0xFFFFFFFEu) - 33603550u < 142u)
                    {
                        // Each epilogue passes its own fixed address to JumpError, so the three
                        // throws report different locations.
                        throw Recomp.JumpError("FUN_0200BFDC", 33603664u, temp_lr_2);
                    }
                    else
                    {
                        temp_r14_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_lr_2);
                        Recomp.TailJump(ctx, temp_r14_2, function_lr);
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr_2 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        L_0200C052u:
            SchedulerClient.Cycles += CPUTiming.FetchCycles(0x0200C040u, 3, true);
            SchedulerClient.Cycles += CPUTiming.ReadWordCycles(0x0200C068u);
            // On the normal path this is reached when the R5+2 halfword is nonzero and not 10; it
            // stores 5 at R4+2076 and falls through to the shared exit.
            ctx.R0 = 2076u;
            uint temp_r1_14 = 5u;
            ctx.N = (int)temp_r1_14 < 0;
            ctx.Z = temp_r1_14 == 0u;
            ctx.R1 = temp_r1_14;
            MemoryClient.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
        L_0200C058u:
            SchedulerClient.Cycles += 1L + CPUTiming.FetchCycles(0x0200C040u, 1, true);
            uint temp_sp_5 = ctx.R13;
            uint temp_r13_4 = temp_sp_5;
            ctx.R3 = MemoryClient.Read32(temp_r13_4);
            ctx.R4 = MemoryClient.Read32(temp_r13_4 + 4u);
            ctx.R5 = MemoryClient.Read32(temp_r13_4 + 8u);
            uint temp_lr_3 = MemoryClient.Read32(temp_r13_4 + 12u);
            SchedulerClient.Cycles -= CPUTiming.SequentialSaving(temp_r13_4, 4, false);
            ctx.R13 = temp_sp_5 + 16u;
            SchedulerClient.Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1u) != 0u);
            if ((temp_lr_3 & 0xFFFFFFFEu) == function_lr)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr_3 & 1u) << 5), 255);
                return;
            }
            switch (temp_lr_3 & 0xFFFFFFFEu)
            {
                case 33603584u:
                {
                    goto L_0200C000u;
                }
                case 33603638u:
                {
                    goto L_0200C036u;
                }
                case 33603658u:
                {
                    goto L_0200C04Au;
                }
                case 33603666u:
                {
                    goto L_0200C052u;
                }
                case 33603672u:
                {
                    goto L_0200C058u;
                }
                default:
                {
                    if ((temp_lr_3 & 0xFFFFFFFEu) - 33603550u < 142u)
                    {
                        throw Recomp.JumpError("FUN_0200BFDC", 33603672u, temp_lr_3);
                    }
                    else
                    {
                        // As in the other epilogues, the R14 value at this point feeds TailJump
                        // once the indirect jump to the popped address has run.
                        uint temp_lr_4 = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_lr_3);
                        Recomp.TailJump(ctx, temp_lr_4, function_lr);
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_lr_3 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }
    }
}
