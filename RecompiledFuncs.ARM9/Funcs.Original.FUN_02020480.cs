/*
 * Runs an ARM9 Thumb routine against a register context as a loop that dispatches on block
 * addresses, charging scheduler cycles for each block, call and memory access. The routine saves
 * R3–R7 and the link register and keeps its three arguments in R5, R4 and R6. It then makes a
 * chain of calls to FUN_02006E64, FUN_02006E7C and FUN_02020A60 on the area at R5+0x34 and checks
 * each result. A failed check returns R7, set to zero at entry, and reaching the end returns 1.
 * Both exits go through PopAndReturn, which restores the saved registers and then leaves or keeps
 * dispatching.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads its inputs from ctx. R0 is an object base, kept in R5. R1 is kept in R4; when it
        /// is zero, everything after the first two checks is skipped. R2 is kept in R6; when it is
        /// zero, the last stage is skipped. The result is left in R0: 1 when every stage that runs
        /// passes, 0 when a check fails.
        /// </summary>
        public static void FUN_02020480(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020480u);
            // The caller's return address with the Thumb bit cleared. PopAndReturn compares the
            // popped link value with it to tell a plain return from a jump elsewhere.
            uint returnTag = ctx.R14 & 0xFFFFFFFEu;
            // Dispatch starts at the entry block unless a pending resume claims one of the
            // addresses below.
            uint block = 0x02020480u;
            if (Recomp.HasPendingResume)
            {
                // The list holds every case address except the entry. The first one
                // TakePendingResume accepts becomes the starting block, so execution continues
                // there as if the preceding call or branch had just completed. If none is
                // accepted, block stays at the entry address.
                if (Recomp.TakePendingResume(0x02020494u)) block = 0x02020494u;
                else if (Recomp.TakePendingResume(0x0202049Cu)) block = 0x0202049Cu;
                else if (Recomp.TakePendingResume(0x020204A8u)) block = 0x020204A8u;
                else if (Recomp.TakePendingResume(0x020204B0u)) block = 0x020204B0u;
                else if (Recomp.TakePendingResume(0x020204C2u)) block = 0x020204C2u;
                else if (Recomp.TakePendingResume(0x020204D0u)) block = 0x020204D0u;
                else if (Recomp.TakePendingResume(0x020204DCu)) block = 0x020204DCu;
                else if (Recomp.TakePendingResume(0x020204E4u)) block = 0x020204E4u;
                else if (Recomp.TakePendingResume(0x020204F4u)) block = 0x020204F4u;
                else if (Recomp.TakePendingResume(0x020204FEu)) block = 0x020204FEu;
                else if (Recomp.TakePendingResume(0x0202050Cu)) block = 0x0202050Cu;
                else if (Recomp.TakePendingResume(0x0202051Au)) block = 0x0202051Au;
                else if (Recomp.TakePendingResume(0x02020526u)) block = 0x02020526u;
                else if (Recomp.TakePendingResume(0x0202052Eu)) block = 0x0202052Eu;
                else if (Recomp.TakePendingResume(0x0202053Eu)) block = 0x0202053Eu;
                else if (Recomp.TakePendingResume(0x02020548u)) block = 0x02020548u;
                else if (Recomp.TakePendingResume(0x0202055Eu)) block = 0x0202055Eu;
                else if (Recomp.TakePendingResume(0x0202056Cu)) block = 0x0202056Cu;
                else if (Recomp.TakePendingResume(0x02020578u)) block = 0x02020578u;
                else if (Recomp.TakePendingResume(0x02020580u)) block = 0x02020580u;
                else if (Recomp.TakePendingResume(0x02020590u)) block = 0x02020590u;
                else if (Recomp.TakePendingResume(0x0202059Au)) block = 0x0202059Au;
            }

            // Each case runs one block, sets block to the next address and breaks back to the
            // switch. The loop is left only by a return or an exception.
            while (true)
            {
                // block holds a case address: one set by a block, one taken from the resume list,
                // or one returned by PopAndReturn's internal-target switch.
                switch (block)
                {
                    case 0x02020480u:
                    {
                        // Every block first charges fetch cycles. When the count has reached the
                        // next scheduled event, HandleEvents runs before the block's own work.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020480u, 10, true);
                        Recomp.NoteBlock(ctx, 0x02020480u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x02020480u);
                        }
                        // Pushes R3–R7 and LR as six words into a 0x18-byte frame below the stack
                        // pointer, lowest register at the lowest address. PopAndReturn reads the
                        // same layout back. For example, with R13 = 0x02100000 the frame spans
                        // 0x020FFFE8 to 0x020FFFFF, and LR lands at 0x020FFFFC.
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 0x18u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 0x04u, ctx.R4);
                        Memory.Write32(frame + 0x08u, ctx.R5);
                        Memory.Write32(frame + 0x0Cu, ctx.R6);
                        Memory.Write32(frame + 0x10u, ctx.R7);
                        Memory.Write32(frame + 0x14u, ctx.R14);
                        // The six back-to-back stores are credited through SequentialSaving after
                        // the stores are made.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        // R13 is lowered only after the stores, and PopAndReturn adds the same
                        // 0x18 back.
                        ctx.R13 = stackPointer - 0x18u;
                        // From here on, R5 holds the object base, and R4 and R6 hold the two
                        // values later tested against zero.
                        ctx.R5 = ctx.R0;
                        ctx.R4 = ctx.R1;
                        ctx.R6 = ctx.R2;
                        // The first call's R0 is base+0x34, and C and V are those of that
                        // addition. For example, base 0xFFFFFFF0 gives 0x24 with C set and V
                        // clear.
                        uint objectBase = ctx.R0;
                        uint offset = 0x34u;
                        uint field = objectBase + offset;
                        ctx.C = field < objectBase;
                        ctx.V = (int)((objectBase ^ field) & (offset ^ field)) < 0;
                        ctx.R0 = field;
                        ctx.R1 = 0u;
                        ctx.R2 = 0u;
                        // N clear and Z set match a result of zero, the value now placed in R1, R2
                        // and R7.
                        ctx.N = false;
                        ctx.Z = true;
                        // This method assigns R7 nowhere else before the epilogue. Here it is both
                        // the zero argument passed to later calls and the value FailAndReturn
                        // returns.
                        ctx.R7 = 0u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
                        // Every call follows this pattern. R14 gets the return address with bit 0
                        // set for Thumb, and the return point is pushed as the active call. After
                        // the callee returns during an unwind, this method stops unless
                        // TryResumeAt accepts the return point, in which case it carries on at
                        // that block.
                        ctx.R14 = 0x02020495u;
                        Recomp.PushActiveCall(0x02020494u);
                        Funcs.FUN_02006E64(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020494u)) return;
                        block = 0x02020494u;
                        break;
                    }
                    // Tests FUN_02006E64's result; zero takes the failure exit.
                    case 0x02020494u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020480u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202049Cu, true);
                            block = 0x0202049Cu;
                            break;
                        }
                        // FailAndReturn yields 0 when the popped return address is the caller's,
                        // which makes this method return. A nonzero value is a block to dispatch
                        // to next.
                        block = FailAndReturn(0x02020480u, 0x0202049Au);
                        if (block == 0u) return;
                        break;
                    }
                    // Calls FUN_02006E7C with R0 = base+0x34, R1 = base and R2 = 0x30. The next
                    // block requires the result to be exactly 0x30.
                    case 0x0202049Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020480u, 2, true) + CPUTiming.FetchCycles(0x020204A0u, 4, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 0x34u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R1 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R2 = 0x30u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
                        ctx.R14 = 0x020204A9u;
                        Recomp.PushActiveCall(0x020204A8u);
                        Funcs.FUN_02006E7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020204A8u)) return;
                        block = 0x020204A8u;
                        break;
                    }
                    case 0x020204A8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204A0u, 2, true);
                        // Same as R0 == 0x30: a result of 0x2C clears Z and fails.
                        ctx.Z = ctx.R0 - 0x30u == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020204B0u, true);
                            block = 0x020204B0u;
                            break;
                        }
                        block = FailAndReturn(0x020204A0u, 0x020204AEu);
                        if (block == 0u) return;
                        break;
                    }
                    // A zero R4 skips every remaining stage and goes straight to the block that
                    // returns 1.
                    case 0x020204B0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204A0u, 2, true);
                        CompareWithFlags(ctx.R4, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202059Au, true);
                            block = 0x0202059Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204A0u, 6, true) + CPUTiming.FetchCycles(0x020204C0u, 1, true);
                        // Writes R7, which is zero, to the word at the stack pointer before the
                        // call. R0 is the saved R1 argument, R1 is the word at base+0x1C and R3 is
                        // the object base.
                        Memory.Write32(ctx.R13, ctx.R7);
                        ctx.R1 = Word(ctx.R5 + 0x1Cu);
                        // The cycle charge is for a word read at 0x020205A0, while R2 below is
                        // given its value directly.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020205A0u);
                        ctx.R2 = 0x0202097Du;
                        ctx.R0 = ctx.R4;
                        // Adding 0 makes this a flag-setting move: C and V come out clear, and N
                        // and Z follow R5.
                        ctx.R3 = AddWithFlags(ctx.R5, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02020A60u, true);
                        ctx.R14 = 0x020204C3u;
                        Recomp.PushActiveCall(0x020204C2u);
                        Funcs.FUN_02020A60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020204C2u)) return;
                        block = 0x020204C2u;
                        break;
                    }
                    case 0x020204C2u:
                    {
                        // FUN_02020A60's result is stored at base+0x98 before it is tested, so a
                        // zero result is still written there when the routine then fails.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204C0u, 5, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x98u;
                        Memory.Write32(ctx.R1, ctx.R0);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020204D0u, true);
                            block = 0x020204D0u;
                            break;
                        }
                        block = FailAndReturn(0x020204C0u, 0x020204CEu);
                        if (block == 0u) return;
                        break;
                    }
                    // Calls FUN_02006E64 on base+0x34 again, this time passing the word at
                    // base+0x18 and zero.
                    case 0x020204D0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204C0u, 6, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R5 + 0x18u);
                        ctx.R0 = ctx.R0 + 0x34u;
                        ctx.R2 = AddWithFlags(ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
                        ctx.R14 = 0x020204DDu;
                        Recomp.PushActiveCall(0x020204DCu);
                        Funcs.FUN_02006E64(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020204DCu)) return;
                        block = 0x020204DCu;
                        break;
                    }
                    case 0x020204DCu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204C0u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020204E4u, true);
                            block = 0x020204E4u;
                            break;
                        }
                        block = FailAndReturn(0x020204E0u, 0x020204E2u);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x020204E4u:
                    {
                        // Passes the value just stored at base+0x98 and the word at base+0x1C.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204E0u, 8, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x98u;
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R1);
                        ctx.R2 = Word(ctx.R5 + 0x1Cu);
                        // This +0x34 uses AddWithFlags, so N, Z, C and V reflect the sum when
                        // FUN_02006E7C is entered.
                        ctx.R0 = AddWithFlags(ctx.R0, 0x34u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
                        ctx.R14 = 0x020204F5u;
                        Recomp.PushActiveCall(0x020204F4u);
                        Funcs.FUN_02006E7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020204F4u)) return;
                        block = 0x020204F4u;
                        break;
                    }
                    case 0x020204F4u:
                    {
                        // The word at base+0x1C is read again, and the result must equal it. If it
                        // holds 0x200, a result of 0x200 continues and 0x1F0 fails.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204E0u, 3, true);
                        ctx.R1 = Word(ctx.R5 + 0x1Cu);
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020204FEu, true);
                            block = 0x020204FEu;
                            break;
                        }
                        block = FailAndReturn(0x020204E0u, 0x020204FCu);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x020204FEu:
                    {
                        // Repeats the base+0x1C stage with other offsets: base+0x24 as R1,
                        // base+0x90 for the stored result, base+0x20 for the next FUN_02006E64
                        // call, and base+0x24 again for the final comparison.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020204E0u, 1, true) + CPUTiming.FetchCycles(0x02020500u, 6, true);
                        Memory.Write32(ctx.R13, ctx.R7);
                        ctx.R1 = Word(ctx.R5 + 0x24u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020205A4u);
                        ctx.R2 = 0x02020985u;
                        ctx.R0 = ctx.R4;
                        ctx.R3 = AddWithFlags(ctx.R5, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02020A60u, true);
                        ctx.R14 = 0x0202050Du;
                        Recomp.PushActiveCall(0x0202050Cu);
                        Funcs.FUN_02020A60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202050Cu)) return;
                        block = 0x0202050Cu;
                        break;
                    }
                    case 0x0202050Cu:
                    {
                        // As at base+0x98, the result is written to base+0x90 before the zero
                        // test.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020500u, 5, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x90u;
                        Memory.Write32(ctx.R1, ctx.R0);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202051Au, true);
                            block = 0x0202051Au;
                            break;
                        }
                        block = FailAndReturn(0x02020500u, 0x02020518u);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x0202051Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020500u, 3, true) + CPUTiming.FetchCycles(0x02020520u, 3, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R5 + 0x20u);
                        ctx.R0 = ctx.R0 + 0x34u;
                        ctx.R2 = AddWithFlags(ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
                        ctx.R14 = 0x02020527u;
                        Recomp.PushActiveCall(0x02020526u);
                        Funcs.FUN_02006E64(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020526u)) return;
                        block = 0x02020526u;
                        break;
                    }
                    case 0x02020526u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020520u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202052Eu, true);
                            block = 0x0202052Eu;
                            break;
                        }
                        block = FailAndReturn(0x02020520u, 0x0202052Cu);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x0202052Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020520u, 8, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x90u;
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R1);
                        ctx.R2 = Word(ctx.R5 + 0x24u);
                        ctx.R0 = AddWithFlags(ctx.R0, 0x34u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
                        ctx.R14 = 0x0202053Fu;
                        Recomp.PushActiveCall(0x0202053Eu);
                        Funcs.FUN_02006E7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202053Eu)) return;
                        block = 0x0202053Eu;
                        break;
                    }
                    case 0x0202053Eu:
                    {
                        // The result must equal the freshly read word at base+0x24.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020520u, 1, true) + CPUTiming.FetchCycles(0x02020540u, 2, true);
                        ctx.R1 = Word(ctx.R5 + 0x24u);
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020548u, true);
                            block = 0x02020548u;
                            break;
                        }
                        block = FailAndReturn(0x02020540u, 0x02020546u);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x02020548u:
                    {
                        // The last stage runs only when the saved R2 argument and the word at
                        // base+0x14 are both nonzero. If either is zero, the routine returns 1
                        // without it.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020540u, 2, true);
                        CompareWithFlags(ctx.R6, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202059Au, true);
                            block = 0x0202059Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020540u, 3, true);
                        ctx.R1 = Word(ctx.R5 + 0x14u);
                        CompareWithFlags(ctx.R1, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202059Au, true);
                            block = 0x0202059Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020540u, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020205A8u);
                        // R1 still holds the word at base+0x14 from the test above, and it goes to
                        // FUN_02020A60 as that register's argument.
                        ctx.R2 = 0x0202098Du;
                        ctx.R0 = ctx.R4;
                        ctx.R3 = AddWithFlags(ctx.R5, 0u);
                        Memory.Write32(ctx.R13, ctx.R7);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02020A60u, true);
                        ctx.R14 = 0x0202055Fu;
                        Recomp.PushActiveCall(0x0202055Eu);
                        Funcs.FUN_02020A60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202055Eu)) return;
                        block = 0x0202055Eu;
                        break;
                    }
                    case 0x0202055Eu:
                    {
                        // The result is kept at base+0x94 and tested for zero, as in the earlier
                        // stages.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020540u, 1, true) + CPUTiming.FetchCycles(0x02020560u, 4, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x94u;
                        Memory.Write32(ctx.R1, ctx.R0);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202056Cu, true);
                            block = 0x0202056Cu;
                            break;
                        }
                        block = FailAndReturn(0x02020560u, 0x0202056Au);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x0202056Cu:
                    {
                        // This stage passes the word at base+0x10 to FUN_02006E64.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020560u, 6, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R5 + 0x10u);
                        ctx.R0 = ctx.R0 + 0x34u;
                        ctx.R2 = AddWithFlags(ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
                        ctx.R14 = 0x02020579u;
                        Recomp.PushActiveCall(0x02020578u);
                        Funcs.FUN_02006E64(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020578u)) return;
                        block = 0x02020578u;
                        break;
                    }
                    case 0x02020578u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020560u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020580u, true);
                            block = 0x02020580u;
                            break;
                        }
                        block = FailAndReturn(0x02020560u, 0x0202057Eu);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x02020580u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020580u, 8, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0x94u;
                        ctx.R0 = ctx.R5;
                        ctx.R1 = Word(ctx.R1);
                        ctx.R2 = Word(ctx.R5 + 0x14u);
                        ctx.R0 = AddWithFlags(ctx.R0, 0x34u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
                        ctx.R14 = 0x02020591u;
                        Recomp.PushActiveCall(0x02020590u);
                        Funcs.FUN_02006E7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020590u)) return;
                        block = 0x02020590u;
                        break;
                    }
                    case 0x02020590u:
                    {
                        // The result must equal the word at base+0x14. Here CompareWithFlags sets
                        // Z, C and V.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02020580u, 3, true);
                        ctx.R1 = Word(ctx.R5 + 0x14u);
                        CompareWithFlags(ctx.R0, ctx.R1);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202059Au, true);
                            block = 0x0202059Au;
                            break;
                        }
                        block = FailAndReturn(0x02020580u, 0x02020598u);
                        if (block == 0u) return;
                        break;
                    }
                    case 0x0202059Au:
                    {
                        // Success exit: sets R0 to 1 with N and Z clear, then pops the frame. The
                        // jumpSite 0x0202059C is used only if PopAndReturn throws JumpError.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02020580u, 2, true);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R0 = 1u;
                        block = PopAndReturn(0x0202059Cu);
                        if (block == 0u) return;
                        break;
                    }
                    // An address with no case ends the method at once, without running the
                    // epilogue.
                    default:
                        return;
                }
            }

            // Models a flag-setting ARM add. N comes from bit 31 of the sum, Z is set on zero, C
            // on unsigned carry (the sum wrapped below lhs), and V when both operands share a sign
            // the sum lacks. For example, 0x7FFFFFFF + 1 gives 0x80000000 with N and V set and C
            // clear.
            uint AddWithFlags(uint lhs, uint rhs)
            {
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                return sum;
            }

            // Models a compare. Z is set on equality, C when lhs >= rhs unsigned (no borrow), and
            // V on signed overflow of the subtraction. N is not written, so it keeps its earlier
            // value. For example, 0x30 against 0x30 sets Z and C and clears V.
            void CompareWithFlags(uint lhs, uint rhs)
            {
                uint difference = lhs - rhs;
                ctx.Z = difference == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
            }

            // Shared failure exit. It charges the exit's cycles, returns R7 in R0 with flags set
            // from it, and hands jumpSite on to PopAndReturn. The caller treats the returned value
            // as the next block, or as 0 to leave.
            uint FailAndReturn(uint fetchBase, uint jumpSite)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchBase, 2, true);
                // With R7 at zero, R0 becomes 0 with Z set and N, C and V clear.
                ctx.R0 = AddWithFlags(ctx.R7, 0u);
                return PopAndReturn(jumpSite);
            }

            // Undoes the prologue and decides, from the popped return target, whether to return,
            // keep dispatching, throw, or jump elsewhere.
            uint PopAndReturn(uint jumpSite)
            {
                uint stackPointer = ctx.R13;
                uint frame = stackPointer;
                // Words are read back from the same offsets the prologue used, so R3 comes from
                // the lowest word and the return target from +0x14.
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 0x04u);
                ctx.R5 = Memory.Read32(frame + 0x08u);
                ctx.R6 = Memory.Read32(frame + 0x0Cu);
                ctx.R7 = Memory.Read32(frame + 0x10u);
                uint target = Memory.Read32(frame + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                // Raising R13 by 0x18 releases the frame before the target is acted on.
                ctx.R13 = stackPointer + 0x18u;
                // The jump cost depends on the target and on whether its bit 0 selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // Only a target equal to the caller's return address, with bit 0 ignored, is a
                // plain return. Any other target is treated as a jump.
                if ((target & ~1u) != returnTag)
                {
                    uint tailTarget = target & ~1u;
                    switch (tailTarget)
                    {
                        // A target that is one of this routine's block starts is returned, so the
                        // dispatch loop continues there.
                        case 0x0202049Cu:
                        case 0x020204B0u:
                        case 0x020204D0u:
                        case 0x020204E4u:
                        case 0x020204FEu:
                        case 0x0202051Au:
                        case 0x0202052Eu:
                        case 0x02020548u:
                        case 0x0202056Cu:
                        case 0x02020580u:
                        case 0x0202059Au:
                            return tailTarget;
                    }
                    // Any other target from 0x02020482 up to 0x020205AB lies inside the routine
                    // but not at a listed block, so JumpError is thrown. Lower addresses wrap to
                    // large values and do not throw: 0x02020480 gives 0xFFFFFFFE. 0x020205AC gives
                    // exactly 0x12A and is also outside.
                    if (tailTarget - 0x02020482u < 0x12Au)
                        throw Recomp.JumpError("FUN_02020480", jumpSite, target);
                    // Targets outside the routine go through IndirectJump. R14 is captured
                    // beforehand and handed, with returnTag, to TailJump.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkRegister, returnTag);
                }
                // This sets CPSR bit 5, the Thumb state bit, from bit 0 of the current the return
                // address. Returning 0 tells the dispatch loop to exit this function.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 0xFF);
                return 0u;
            }
        }
    }
}
