/*
 * Runs, over the shared register context, memory and cycle scheduler, an ARM Thumb routine entered
 * at 33864716. It saves R3–R7 and LR, calls FUN_0203D0AC and branches on whether that returned 1.
 * It then takes a slot index from FUN_02040510 and scans the other slots of a four-byte signed
 * table at 35256308, whose entries select 112-byte records at 35261388. Every call follows one
 * sequence: charge cycles, set R14 to the Thumb return address, push the resume point, call, pop,
 * and stop if an unwind cannot resume here. Each exit pops the saved registers and PC, re-entering
 * a local label if the PC is one of the routine's branch targets and otherwise handing it to
 * Recomp's jump helpers. On entry, a pending resume for one of the call-return addresses jumps
 * straight to the label after that call.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments and results travel in ctx registers as in the emulated code, so the value
        /// handed back is whatever R0 holds when the saved PC is popped at one of the seven exits.
        /// </summary>
        public static void FUN_0204BC0C(RecompContext ctx)
        {
            // 33864716 is 0x0204BC0C, the address in the method's name; entry is recorded before
            // the resume dispatch, so fresh and resumed entries are both noted.
            Recomp.NoteEntry(33864716u);
            // Bit 0 of LR is the Thumb flag; clearing it lets the entry LR be compared with each
            // popped PC, which is masked the same way.
            uint returnAddress = ctx.R14 & 4294967294u;
            // Each tested address is the even form of the R14 value set before one call; for
            // example 33864722 leads to L0, the label after FUN_0203D0AC, whose R14 was 33864723.
            // If none matches, execution falls through and runs from the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33864722u))
                {
                    goto L0;
                }

                if (Recomp.TakePendingResume(33864732u))
                {
                    goto L1;
                }

                if (Recomp.TakePendingResume(33864738u))
                {
                    goto L2;
                }

                if (Recomp.TakePendingResume(33864742u))
                {
                    goto L3;
                }

                if (Recomp.TakePendingResume(33864746u))
                {
                    goto L4;
                }

                if (Recomp.TakePendingResume(33864754u))
                {
                    goto L5;
                }

                if (Recomp.TakePendingResume(33864764u))
                {
                    goto L6;
                }

                if (Recomp.TakePendingResume(33864768u))
                {
                    goto L7;
                }

                if (Recomp.TakePendingResume(33864792u))
                {
                    goto L8;
                }

                if (Recomp.TakePendingResume(33864796u))
                {
                    goto L9;
                }

                if (Recomp.TakePendingResume(33864812u))
                {
                    goto L10;
                }

                if (Recomp.TakePendingResume(33864822u))
                {
                    goto L11;
                }

                if (Recomp.TakePendingResume(33864826u))
                {
                    goto L12;
                }

                if (Recomp.TakePendingResume(33864836u))
                {
                    goto L13;
                }

                if (Recomp.TakePendingResume(33864860u))
                {
                    goto L14;
                }

                if (Recomp.TakePendingResume(33864876u))
                {
                    goto L15;
                }

                if (Recomp.TakePendingResume(33864880u))
                {
                    goto L16;
                }

                if (Recomp.TakePendingResume(33864888u))
                {
                    goto L17;
                }

                if (Recomp.TakePendingResume(33864924u))
                {
                    goto L18;
                }

                if (Recomp.TakePendingResume(33864940u))
                {
                    goto L19;
                }

                if (Recomp.TakePendingResume(33864944u))
                {
                    goto L20;
                }

                if (Recomp.TakePendingResume(33864950u))
                {
                    goto L21;
                }

                if (Recomp.TakePendingResume(33864956u))
                {
                    goto L22;
                }

                if (Recomp.TakePendingResume(33864962u))
                {
                    goto L23;
                }
            }

            // Every FetchCycles base here is a multiple of 32 (33864704, 33864736, 33864768 and so
            // on); a block that crosses one of those boundaries charges each part separately, as
            // at L1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33864704u, 3, true);
            Recomp.NoteBlock(ctx, 33864716u);
            // Services due scheduler events before the body runs; the same check sits at the loop
            // heads L13 and L17, so events are also handled on each pass of the slot scans.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33864716u);
            }

            uint r135 = ctx.R13;
            // Pushes R3–R7 and LR as six words from SP-24 upward, lowest register at the lowest
            // address; every exit reads them back at offsets 0 to 20 in the same order, so both
            // layouts must stay in step.
            uint r4 = r135 - 24u;
            Memory.Write32(r4, ctx.R3);
            Memory.Write32(r4 + 4u, ctx.R4);
            Memory.Write32(r4 + 8u, ctx.R5);
            Memory.Write32(r4 + 12u, ctx.R6);
            Memory.Write32(r4 + 16u, ctx.R7);
            Memory.Write32(r4 + 20u, ctx.R14);
            // The cost of the six consecutive stores is reduced by SequentialSaving, taken off
            // after the push rather than charged per word.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4, 6, true);
            ctx.R13 = r135 - 24u;
            // 33804460 is 0x0203D0AC, the callee's entry, so the jump is charged to the callee's
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(33804460u, true);
            // R14 is the return point 33864722 with bit 0 set for Thumb; PushActiveCall and
            // TryResumeAt use the even form, which matches the TakePendingResume test that leads
            // to L0.
            ctx.R14 = 33864723u;
            Recomp.PushActiveCall(33864722u);
            Funcs.FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not where it resumes, the method
            // returns at once without popping the saved registers, so the unwind continues upward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864722u))
            {
                return;
            }

            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864704u, 3, true);
            // CMP R0, #1 sets N, Z, C and V as ARM subtraction does; only Z is used, to test
            // whether FUN_0203D0AC returned exactly 1.
            uint cf = ctx.R0;
            uint r3 = 1u;
            uint r1 = cf - r3;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0u;
            ctx.C = cf >= r3;
            ctx.V = (int)((cf ^ r3) & (cf ^ r1)) < 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864968u);
            // The pool word at 33864968 is loaded before the branch and the load leaves the flags
            // alone, so R0 holds this constant on both paths: as the argument to FUN_0203C0D8 when
            // the result was 1, and on entry to FUN_0203C160 at L3 otherwise.
            ctx.R0 = 3921815807u;
            // Any result other than 1 skips the two FUN_0203C0D8 calls and the early return that
            // follow.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864742u, true);
                goto L3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864704u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864733u;
            Recomp.PushActiveCall(33864732u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864732u))
            {
                return;
            }

            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864704u, 2, true) + CPUTiming.FetchCycles(33864736u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864972u);
            // A second constant, from the pool word at 33864972, replaces whatever the first
            // FUN_0203C0D8 call left in R0; that result is not used.
            ctx.R0 = 2663716969u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864739u;
            Recomp.PushActiveCall(33864738u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864738u))
            {
                return;
            }

            L2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864736u, 2, true);
            // Sets R0 to zero with flags as MOVS does; this is the return value of the first exit.
            uint r0_17 = 0u;
            ctx.N = (int)r0_17 < 0;
            ctx.Z = r0_17 == 0u;
            ctx.R0 = r0_17;
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0;
            ctx.R3 = Memory.Read32(r13_1);
            ctx.R4 = Memory.Read32(r13_1 + 4u);
            ctx.R5 = Memory.Read32(r13_1 + 8u);
            ctx.R6 = Memory.Read32(r13_1 + 12u);
            ctx.R7 = Memory.Read32(r13_1 + 16u);
            // The saved LR becomes the new PC; bit 0 of it decides the instruction state after
            // return and is passed to JumpCycles below.
            uint newpc = Memory.Read32(r13_1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, false);
            ctx.R13 = r13_0 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc, (newpc & 1u) != 0u);
            // When the popped PC is not the LR captured on entry, a PC that is one of this
            // routine's branch targets resumes at its label instead of leaving the method.
            if ((newpc & 4294967294u) != returnAddress)
            {
                // The ten cases are exactly the in-routine targets charged by JumpCycles elsewhere
                // in this method, so each sends the popped PC back to the matching label.
                switch (newpc & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        // 33864718 + 302 = 33865020, the span from just past the entry through the
                        // last pool word at 33865016; a PC inside it that is no case label has no
                        // place to enter, so a jump error is raised naming this pop at 33864740.
                        if (((newpc & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864740u, newpc);
                        }

                        break;
                    }
                }

                // For a PC outside the routine, the current R14 is saved before IndirectJump runs
                // the target, then TailJump gets that link and the entry return address.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, newpc);
                Recomp.TailJump(ctx, link, returnAddress);
            }

            // 4294967263 clears bit 5, the CPSR Thumb bit. That bit is then reloaded from bit 0 of
            // the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc & 1u) << 5), 255);
            return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864736u, 2, true);
            // 33800544 is 0x0203C160, the callee's entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33864747u;
            Recomp.PushActiveCall(33864746u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864746u))
            {
                return;
            }

            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864736u, 4, true);
            // R0 is cleared as FUN_02040510's argument and R5 is zeroed with flags; R5 is the
            // value the exits at L6, L8 and L11 return.
            ctx.R0 = 0u;
            uint r0_18 = 0u;
            ctx.N = (int)r0_18 < 0;
            ctx.Z = r0_18 == 0u;
            ctx.R5 = r0_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33817872u, true);
            ctx.R14 = 33864755u;
            Recomp.PushActiveCall(33864754u);
            Funcs.FUN_02040510(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864754u))
            {
                return;
            }

            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864736u, 2, true);
            // ADDS R4, R0, #0 copies FUN_02040510's result into R4 with flags; adding zero cannot
            // carry or overflow, so C and V always end false and only N and Z carry information.
            uint r0_19 = ctx.R0;
            uint r1_47 = 0u;
            uint r0_20 = r0_19 + r1_47;
            ctx.N = (int)r0_20 < 0;
            ctx.Z = r0_20 == 0u;
            ctx.C = r0_20 < r0_19;
            ctx.V = (int)((r0_19 ^ r0_20) & (r1_47 ^ r0_20)) < 0;
            ctx.R4 = r0_20;
            // A non-negative index continues to L7; a negative one, such as 0xFFFFFFFF, calls
            // FUN_0203C0D8 and returns early.
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864768u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864736u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864976u);
            ctx.R0 = 3426022158u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864765u;
            Recomp.PushActiveCall(33864764u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864764u))
            {
                return;
            }

            L6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864736u, 2, true);
            // The early exit returns R5, which L4 zeroed before calling FUN_02040510.
            uint r0_21 = ctx.R5;
            uint r1_48 = 0u;
            uint r0_22 = r0_21 + r1_48;
            ctx.N = (int)r0_22 < 0;
            ctx.Z = r0_22 == 0u;
            ctx.C = r0_22 < r0_21;
            ctx.V = (int)((r0_21 ^ r0_22) & (r1_48 ^ r0_22)) < 0;
            ctx.R0 = r0_22;
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2;
            ctx.R3 = Memory.Read32(r13_3);
            ctx.R4 = Memory.Read32(r13_3 + 4u);
            ctx.R5 = Memory.Read32(r13_3 + 8u);
            ctx.R6 = Memory.Read32(r13_3 + 12u);
            ctx.R7 = Memory.Read32(r13_3 + 16u);
            uint newpc_1 = Memory.Read32(r13_3 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, false);
            ctx.R13 = r13_2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_1, (newpc_1 & 1u) != 0u);
            if ((newpc_1 & 4294967294u) != returnAddress)
            {
                switch (newpc_1 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        // Same dispatch as the first exit; the error names 33864766, two bytes
                        // past the return point 33864764.
                        if (((newpc_1 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864766u, newpc_1);
                        }

                        break;
                    }
                }

                uint link_1 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_1);
                Recomp.TailJump(ctx, link_1, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_1 & 1u) << 5), 255);
            return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864768u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864980u);
            // The byte at 35256308 + R4 is sign-extended, so a stored 0xFF reads as -1; the value
            // is a record number.
            ctx.R0 = 35256308u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
            ctx.R0 = 112u;
            // Scales the record number by the 112-byte record size; for example, byte 3 gives
            // offset 336.
            uint r1_49 = ctx.R1 * ctx.R0;
            ctx.R0 = r1_49;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864984u);
            // 35261402 is 35261388 + 14, so this reads byte 14 of the selected record, the same
            // field the second scan reads at R2 + 14; with offset 336 the address is 35261738.
            ctx.R1 = 35261402u;
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = 1u;
            // Bit 0 clear moves on to L9; set, the routine calls FUN_0203C0D8 and returns R5.
            uint r0_23 = ctx.R1 & ctx.R2;
            ctx.N = (int)r0_23 < 0;
            ctx.Z = r0_23 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864796u, true);
                goto L9;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864768u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864988u);
            ctx.R0 = 1011640186u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864793u;
            Recomp.PushActiveCall(33864792u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864792u))
            {
                return;
            }

            L8:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864768u, 2, true);
            uint r0_24 = ctx.R5;
            uint r1_50 = 0u;
            uint r0_25 = r0_24 + r1_50;
            ctx.N = (int)r0_25 < 0;
            ctx.Z = r0_25 == 0u;
            ctx.C = r0_25 < r0_24;
            ctx.V = (int)((r0_24 ^ r0_25) & (r1_50 ^ r0_25)) < 0;
            ctx.R0 = r0_25;
            uint r13_4 = ctx.R13;
            uint r13_5 = r13_4;
            ctx.R3 = Memory.Read32(r13_5);
            ctx.R4 = Memory.Read32(r13_5 + 4u);
            ctx.R5 = Memory.Read32(r13_5 + 8u);
            ctx.R6 = Memory.Read32(r13_5 + 12u);
            ctx.R7 = Memory.Read32(r13_5 + 16u);
            uint newpc_2 = Memory.Read32(r13_5 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 6, false);
            ctx.R13 = r13_4 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_2, (newpc_2 & 1u) != 0u);
            if ((newpc_2 & 4294967294u) != returnAddress)
            {
                // Same dispatch as the first exit, with 33864794 named in the error.
                switch (newpc_2 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        if (((newpc_2 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864794u, newpc_2);
                        }

                        break;
                    }
                }

                uint link_2 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_2);
                Recomp.TailJump(ctx, link_2, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_2 & 1u) << 5), 255);
            return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864768u, 2, true) + CPUTiming.FetchCycles(33864800u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864992u);
            // 35261400 is 35261388 + 12; R0 still holds the record offset from L7, so this reads
            // byte 12 of the same record, the field both scans compare with 15.
            ctx.R1 = 35261400u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint r0_26 = ctx.R0;
            ctx.Z = r0_26 == 0u;
            // A non-zero byte 12 goes straight to the first scan at L12; zero first calls
            // FUN_020C9EE4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864826u, true);
                goto L12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864800u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864996u);
            // FUN_020C9EE4 gets 813 (from the pool word at 33864996) in R0 and, through ADDS R1,
            // R5, #0, the zero in R5 as R1.
            ctx.R0 = 813u;
            uint r0_27 = ctx.R5;
            uint r1_51 = 0u;
            uint r0_28 = r0_27 + r1_51;
            ctx.N = (int)r0_28 < 0;
            ctx.Z = r0_28 == 0u;
            ctx.C = r0_28 < r0_27;
            ctx.V = (int)((r0_27 ^ r0_28) & (r1_51 ^ r0_28)) < 0;
            ctx.R1 = r0_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 33864813u;
            Recomp.PushActiveCall(33864812u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864812u))
            {
                return;
            }

            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864800u, 2, true);
            uint r0_29 = ctx.R0;
            uint r1_52 = 0u;
            uint r1_53 = r0_29 - r1_52;
            ctx.N = (int)r1_53 < 0;
            ctx.Z = r1_53 == 0u;
            ctx.C = r0_29 >= r1_52;
            ctx.V = (int)((r0_29 ^ r1_52) & (r0_29 ^ r1_53)) < 0;
            // A non-zero result joins the scan at L12; zero calls FUN_0203C0D8 and returns R5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864826u, true);
                goto L12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864800u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865000u);
            ctx.R0 = 3140731800u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864823u;
            Recomp.PushActiveCall(33864822u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864822u))
            {
                return;
            }

            L11:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864800u, 2, true);
            uint r0_30 = ctx.R5;
            uint r1_54 = 0u;
            uint r0_31 = r0_30 + r1_54;
            ctx.N = (int)r0_31 < 0;
            ctx.Z = r0_31 == 0u;
            ctx.C = r0_31 < r0_30;
            ctx.V = (int)((r0_30 ^ r0_31) & (r1_54 ^ r0_31)) < 0;
            ctx.R0 = r0_31;
            uint r13_6 = ctx.R13;
            uint r13_7 = r13_6;
            ctx.R3 = Memory.Read32(r13_7);
            ctx.R4 = Memory.Read32(r13_7 + 4u);
            ctx.R5 = Memory.Read32(r13_7 + 8u);
            ctx.R6 = Memory.Read32(r13_7 + 12u);
            ctx.R7 = Memory.Read32(r13_7 + 16u);
            uint newpc_3 = Memory.Read32(r13_7 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 6, false);
            ctx.R13 = r13_6 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_3, (newpc_3 & 1u) != 0u);
            if ((newpc_3 & 4294967294u) != returnAddress)
            {
                // Same dispatch as the first exit, with 33864824 named in the error.
                switch (newpc_3 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        if (((newpc_3 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864824u, newpc_3);
                        }

                        break;
                    }
                }

                uint link_3 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_3);
                Recomp.TailJump(ctx, link_3, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_3 & 1u) << 5), 255);
            return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864800u, 3, true) + CPUTiming.FetchCycles(33864832u, 2, true);
            // R3 counts slots 0 to 3 and R6 is the record base; R2 starts at 1 and is cleared by
            // any slot that passes the checks below.
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865004u);
            ctx.R6 = 35261388u;
            // The table base comes from the same pool word at 33864980 read at L7, so that read is
            // charged a second time.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864980u);
            ctx.R1 = 35256308u;
            ctx.R2 = 1u;
            // R7 = 0 - 1 = 0xFFFFFFFF, the value a 0xFF table byte sign-extends to, used to
            // recognise slots to skip.
            ctx.R7 = ctx.R3 - 1u;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864832u, 2, true);
            Recomp.NoteBlock(ctx, 33864836u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33864836u);
            }

            // The slot in R4 is skipped, so three slots are checked, or all four if R4 is 4 or
            // more, since R3 never exceeds 3.
            uint r0_32 = ctx.R3 - ctx.R4;
            ctx.Z = r0_32 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864860u, true);
                goto L14;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864832u, 3, true);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            // A table byte of 0xFF matches R7, and that slot is skipped.
            uint r0_33 = ctx.R0 - ctx.R7;
            ctx.Z = r0_33 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864860u, true);
                goto L14;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864832u, 6, true);
            // R5 is reused for the record offset; each exit restores the caller's R5 from the
            // stack, and L16 sets it again before the second scan.
            ctx.R5 = 112u;
            uint r0_34 = ctx.R0 * ctx.R5;
            ctx.R5 = r0_34;
            ctx.R0 = ctx.R6 + ctx.R5;
            ctx.R0 = Memory.Read8(ctx.R0 + 12u);
            // Byte 12 of the record equal to 15 skips the slot.
            uint r0_35 = ctx.R0 - 15u;
            ctx.Z = r0_35 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864860u, true);
                goto L14;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864832u, 1, true);
            // Example: with R4 = 0 and table bytes 0, 2, 0xFF, 0xFF, slot 0 is R4's own, slot 1
            // reads byte 12 at 35261388 + 224 + 12, and if that byte is 7 the flag drops to 0;
            // slots 2 and 3 are 0xFF and skipped.
            ctx.R2 = 0u;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864832u, 2, true) + CPUTiming.FetchCycles(33864864u, 1, true);
            // R3 is compared with 4 and N != V is BLT's signed less-than, so the body runs for R3
            // = 0, 1, 2 and 3.
            ctx.R3 = ctx.R3 + 1u;
            uint r3_40 = ctx.R3;
            uint r1_55 = 4u;
            uint r1_56 = r3_40 - r1_55;
            ctx.N = (int)r1_56 < 0;
            ctx.V = (int)((r3_40 ^ r1_55) & (r3_40 ^ r1_56)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864836u, true);
                goto L13;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864864u, 2, true);
            uint r2_0 = ctx.R2;
            uint r1_57 = 0u;
            uint r1_58 = r2_0 - r1_57;
            ctx.N = (int)r1_58 < 0;
            ctx.Z = r1_58 == 0u;
            ctx.C = r2_0 >= r1_57;
            ctx.V = (int)((r2_0 ^ r1_57) & (r2_0 ^ r1_58)) < 0;
            // A cleared flag means some other slot passed and the second scan follows; still 1
            // means none did, and the routine calls FUN_0203C0D8 and returns zero.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864880u, true);
                goto L16;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864864u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865008u);
            ctx.R0 = 2772776640u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864877u;
            Recomp.PushActiveCall(33864876u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864876u))
            {
                return;
            }

            L15:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864864u, 2, true);
            uint r0_40 = 0u;
            ctx.N = (int)r0_40 < 0;
            ctx.Z = r0_40 == 0u;
            ctx.R0 = r0_40;
            uint r13_8 = ctx.R13;
            uint r13_9 = r13_8;
            ctx.R3 = Memory.Read32(r13_9);
            ctx.R4 = Memory.Read32(r13_9 + 4u);
            ctx.R5 = Memory.Read32(r13_9 + 8u);
            ctx.R6 = Memory.Read32(r13_9 + 12u);
            ctx.R7 = Memory.Read32(r13_9 + 16u);
            uint newpc_4 = Memory.Read32(r13_9 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_9, 6, false);
            ctx.R13 = r13_8 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_4, (newpc_4 & 1u) != 0u);
            if ((newpc_4 & 4294967294u) != returnAddress)
            {
                // Same dispatch as the first exit, with 33864878 named in the error.
                switch (newpc_4 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        if (((newpc_4 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864878u, newpc_4);
                        }

                        break;
                    }
                }

                uint link_4 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_4);
                Recomp.TailJump(ctx, link_4, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_4 & 1u) << 5), 255);
            return;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864864u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865004u);
            // R5 counts slots, R3 is the table base, R7 the record base, and R6 a flag that starts
            // at 1.
            ctx.R7 = 35261388u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33864980u);
            ctx.R3 = 35256308u;
            ctx.R6 = 1u;
            ctx.R5 = 0u;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864864u, 2, true);
            Recomp.NoteBlock(ctx, 33864888u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33864888u);
            }

            // Again the slot in R4 is skipped.
            uint r0_41 = ctx.R5 - ctx.R4;
            ctx.Z = r0_41 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864924u, true);
                goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864864u, 2, true) + CPUTiming.FetchCycles(33864896u, 3, true);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R5);
            ctx.R1 = 0u;
            // MVN of zero builds 0xFFFFFFFF, the sign-extended 0xFF, so the same skip rule as the
            // first scan applies.
            ctx.R1 = ~ctx.R1;
            uint r0_42 = ctx.R0 - ctx.R1;
            ctx.Z = r0_42 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864924u, true);
                goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864896u, 7, true);
            ctx.R1 = 112u;
            uint r1_59 = ctx.R0 * ctx.R1;
            ctx.R1 = r1_59;
            // R2 keeps the record address so bytes 14 and 12 can both be read from it.
            ctx.R2 = ctx.R7 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R2 + 14u);
            ctx.R0 = 3u;
            uint r0_43 = ctx.R0 & ctx.R1;
            ctx.Z = r0_43 == 0u;
            // If either of byte 14's low two bits is set, the slot is skipped.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864924u, true);
                goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864896u, 3, true);
            // Then byte 12 equal to 15 skips it, as in the first scan.
            ctx.R0 = Memory.Read8(ctx.R2 + 12u);
            uint r0_44 = ctx.R0 - 15u;
            ctx.Z = r0_44 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864924u, true);
                goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864896u, 1, true);
            // A slot passing all three tests clears R6; this scan is stricter than the first, so a
            // slot that cleared R2 may still be skipped here when byte 14 has bit 0 or 1 set.
            ctx.R6 = 0u;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864896u, 2, true) + CPUTiming.FetchCycles(33864928u, 1, true);
            // Same BLT loop as L14, over R5 = 0 to 3.
            ctx.R5 = ctx.R5 + 1u;
            uint r5_0 = ctx.R5;
            uint r1_60 = 4u;
            uint r1_61 = r5_0 - r1_60;
            ctx.N = (int)r1_61 < 0;
            ctx.V = (int)((r5_0 ^ r1_60) & (r5_0 ^ r1_61)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864888u, true);
                goto L17;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864928u, 2, true);
            uint r6 = ctx.R6;
            uint r1_62 = 0u;
            uint r1_63 = r6 - r1_62;
            ctx.N = (int)r1_63 < 0;
            ctx.Z = r1_63 == 0u;
            ctx.C = r6 >= r1_62;
            ctx.V = (int)((r6 ^ r1_62) & (r6 ^ r1_63)) < 0;
            // A cleared R6 goes to L20; still 1 calls FUN_0203C0D8 with the same pool word at
            // 33865008 used by the first scan's failure, then returns zero.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33864944u, true);
                goto L20;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33864928u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865008u);
            ctx.R0 = 2772776640u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864941u;
            Recomp.PushActiveCall(33864940u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864940u))
            {
                return;
            }

            L19:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864928u, 2, true);
            uint r0_45 = 0u;
            ctx.N = (int)r0_45 < 0;
            ctx.Z = r0_45 == 0u;
            ctx.R0 = r0_45;
            uint r13_10 = ctx.R13;
            uint r13_11 = r13_10;
            ctx.R3 = Memory.Read32(r13_11);
            ctx.R4 = Memory.Read32(r13_11 + 4u);
            ctx.R5 = Memory.Read32(r13_11 + 8u);
            ctx.R6 = Memory.Read32(r13_11 + 12u);
            ctx.R7 = Memory.Read32(r13_11 + 16u);
            uint newpc_5 = Memory.Read32(r13_11 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_11, 6, false);
            ctx.R13 = r13_10 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_5, (newpc_5 & 1u) != 0u);
            if ((newpc_5 & 4294967294u) != returnAddress)
            {
                // Same dispatch as the first exit, with 33864942 named in the error.
                switch (newpc_5 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        if (((newpc_5 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864942u, newpc_5);
                        }

                        break;
                    }
                }

                uint link_5 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_5);
                Recomp.TailJump(ctx, link_5, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_5 & 1u) << 5), 255);
            return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864928u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865012u);
            // L20 is reached only when both scans found a passing slot: FUN_0203C0D8, then
            // FUN_0203D7F4, then FUN_0203C0D8 again.
            ctx.R0 = 574263842u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864951u;
            Recomp.PushActiveCall(33864950u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864950u))
            {
                return;
            }

            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864928u, 3, true);
            // ADDS R0, R4, #0 passes the index from FUN_02040510 to FUN_0203D7F4, whose entry is
            // 33806324, which is 0x0203D7F4.
            uint r0_46 = ctx.R4;
            uint r1_64 = 0u;
            uint r0_47 = r0_46 + r1_64;
            ctx.N = (int)r0_47 < 0;
            ctx.Z = r0_47 == 0u;
            ctx.C = r0_47 < r0_46;
            ctx.V = (int)((r0_46 ^ r0_47) & (r1_64 ^ r0_47)) < 0;
            ctx.R0 = r0_47;
            Scheduler.Cycles += CPUTiming.JumpCycles(33806324u, true);
            ctx.R14 = 33864957u;
            Recomp.PushActiveCall(33864956u);
            Funcs.FUN_0203D7F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864956u))
            {
                return;
            }

            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33864928u, 2, true) + CPUTiming.FetchCycles(33864960u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33865016u);
            // The third constant on this path comes from the pool word at 33865016, the last word
            // this routine reads.
            ctx.R0 = 1430102708u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33864963u;
            Recomp.PushActiveCall(33864962u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33864962u))
            {
                return;
            }

            L23:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33864960u, 2, true);
            // The final exit returns zero whatever the three calls returned.
            uint r0_48 = 0u;
            ctx.N = (int)r0_48 < 0;
            ctx.Z = r0_48 == 0u;
            ctx.R0 = r0_48;
            uint r13_12 = ctx.R13;
            uint r13_13 = r13_12;
            ctx.R3 = Memory.Read32(r13_13);
            ctx.R4 = Memory.Read32(r13_13 + 4u);
            ctx.R5 = Memory.Read32(r13_13 + 8u);
            ctx.R6 = Memory.Read32(r13_13 + 12u);
            ctx.R7 = Memory.Read32(r13_13 + 16u);
            uint newpc_6 = Memory.Read32(r13_13 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_13, 6, false);
            ctx.R13 = r13_12 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newpc_6, (newpc_6 & 1u) != 0u);
            if ((newpc_6 & 4294967294u) != returnAddress)
            {
                switch (newpc_6 & 4294967294u)
                {
                    case 33864742u:
                        goto L3;
                    case 33864768u:
                        goto L7;
                    case 33864796u:
                        goto L9;
                    case 33864826u:
                        goto L12;
                    case 33864836u:
                        goto L13;
                    case 33864860u:
                        goto L14;
                    case 33864880u:
                        goto L16;
                    case 33864888u:
                        goto L17;
                    case 33864924u:
                        goto L18;
                    case 33864944u:
                        goto L20;
                    default:
                    {
                        // Same range test as the first exit, with 33864964, two bytes past the
                        // return point 33864962, named in the error.
                        if (((newpc_6 & 4294967294u) - 33864718u) < 302u)
                        {
                            throw Recomp.JumpError("FUN_0204BC0C", 33864964u, newpc_6);
                        }

                        break;
                    }
                }

                uint link_6 = ctx.R14;
                Recomp.IndirectJump(ctx, newpc_6);
                Recomp.TailJump(ctx, link_6, returnAddress);
            }

            // As at every exit, CPSR bit 5 is reloaded from bit 0 of the popped PC before
            // returning.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((newpc_6 & 1u) << 5), 255);
        }
    }
}
