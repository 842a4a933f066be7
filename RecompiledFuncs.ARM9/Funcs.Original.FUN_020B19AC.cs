/*
 * Runs one Thumb routine against the shared RecompContext. It saves R3, R4, R5 and LR on the
 * emulated stack, keeps R0 in R5, and calls FUN_020A52C4 with the address of a zeroed stack slot
 * in R2. It then either exits early through FUN_020A5B64, or calls two functions reached through
 * the pointer left in that slot and passes the second one's result, with the saved R0, to
 * FUN_020A4490. On that full path R0 is set to R4 before returning; on an early exit R0 holds what
 * FUN_020A5B64 left. Scheduler.Cycles is charged for fetches, loads, stores and jumps, and the
 * labels after each call let a resume or an unwind re-enter right after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entered with the caller's registers in ctx. R14 holds the return address, with bit 0
        /// marking Thumb state, and the routine leaves its result in ctx.R0.
        /// </summary>
        public static void FUN_020B19AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B19ACu);
            // This is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares its popped address with it to tell a normal return from a jump elsewhere.
            var return_value = ctx.R14 & 4294967294u;
            // A pending resume names the call site of one call below, and taking it jumps to the
            // label just past that call, as if the callee had returned. With no match the routine
            // runs from the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B19C2u))
                {
                    goto resume_0;
                }
                if (Recomp.TakePendingResume(0x020B19CEu))
                {
                    goto resume_1;
                }
                if (Recomp.TakePendingResume(0x020B19D0u))
                {
                    goto resume_2;
                }
                if (Recomp.TakePendingResume(0x020B19D8u))
                {
                    goto resume_3;
                }
                if (Recomp.TakePendingResume(0x020B19E4u))
                {
                    goto resume_4;
                }
                if (Recomp.TakePendingResume(0x020B19E6u))
                {
                    goto resume_5;
                }
                if (Recomp.TakePendingResume(0x020B19EEu))
                {
                    goto resume_6;
                }
                if (Recomp.TakePendingResume(0x020B19F6u))
                {
                    goto resume_7;
                }
            }
            // Charges the fetch cost of the instructions up to the first call. Pending scheduler
            // events are then handled once the cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19A0u, 10, thumb: true) + CPUTiming.FetchCycles(0x020B19C0u, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x020B19ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B19ACu);
            }
            // Pushes R3, R4, R5 and LR as four words below SP, lowest address first. The cycle
            // saving deducted afterwards counts them as one sequential burst rather than four
            // separate stores.
            var r13 = ctx.R13;
            var address = r13 - 16;
            Memory.Write32(address, ctx.R3);
            Memory.Write32(address + 4, ctx.R4);
            Memory.Write32(address + 8, ctx.R5);
            Memory.Write32(address + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
            ctx.R13 = r13 - 16;
            // Sets up the arguments for FUN_020A52C4. A zero word is stored at the new SP and its
            // address goes in R2, R1 is 1, and R3 becomes 2 shifted left by 30, which is
            // 0x80000000.
            ctx.R1 = 0u;
            ctx.R3 = 2u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 1u;
            ctx.R2 = ctx.R13;
            ctx.R3 <<= 30;
            // Copies R0 into R5 by adding zero, so the argument survives the calls below. Adding
            // zero can never carry or overflow, so C and V end up false; N and Z are then
            // overwritten by the move of 1 into R4.
            var op1 = ctx.R0;
            uint op2 = 0;
            var result = op1 + op2;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R5 = result;
            var result2 = 1u;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.R4 = result2;
            // R14 is set to the call site plus 1, the Thumb return address. The call site stays
            // recorded while the callee runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A52C4u, thumb: true);
            ctx.R14 = 0x020B19C3u;
            Recomp.PushActiveCall(0x020B19C2u);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not target this call site, the routine
            // returns at once so the unwind keeps moving outward. Otherwise execution continues at
            // the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19C2u))
            {
                return;
            }
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19C0u, 2, thumb: true);
            // Compares R0 with zero. V is always false here, so N equal to V means bit 31 of R0 is
            // clear and the pointer calls run. A result such as 0xFFFFFFFF sets N and falls
            // through to the early exit.
            var op3 = ctx.R0;
            uint op4 = 0;
            var result3 = op3 - op4;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.C = op3 >= op4;
            ctx.V = (int)((op3 ^ op4) & (op3 ^ result3)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B19D0u, thumb: true);
                goto resume_2;
            }
            // First early exit. R1 gets the literal word from the pool at 0x020B19FC and R0 gets
            // the saved argument from R5 before FUN_020A5B64 runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19C0u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B19FCu);
            ctx.R1 = 34647288u;
            var op5 = ctx.R5;
            uint op6 = 0;
            var result4 = op5 + op6;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0;
            ctx.C = result4 < op5;
            ctx.V = (int)((op5 ^ result4) & (op6 ^ result4)) < 0;
            ctx.R0 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, thumb: true);
            ctx.R14 = 0x020B19CFu;
            Recomp.PushActiveCall(0x020B19CEu);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19CEu))
            {
                return;
            }
            resume_1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B19C0u, 1, thumb: true);
            // Pops the four saved words back into R3, R4, R5 and the return address, then raises
            // SP by 16, undoing the prologue.
            var r7 = ctx.R13;
            var address2 = r7;
            ctx.R3 = Memory.Read32(address2);
            ctx.R4 = Memory.Read32(address2 + 4);
            ctx.R5 = Memory.Read32(address2 + 8);
            var addr = Memory.Read32(address2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address2, 4, false);
            ctx.R13 = r7 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
            // A popped address other than the caller's is treated as a jump. The four in-routine
            // targets resume at their labels; for example 0x020B19D1 masks to 0x020B19D0 and goes
            // to resume_2.
            if ((addr & 4294967294u) != return_value)
            {
                switch (addr & 4294967294u)
                {
                    case 0x020B19D0u:
                    goto resume_2;
                    case 0x020B19D8u:
                    goto resume_3;
                    case 0x020B19E6u:
                    goto resume_5;
                    case 0x020B19EEu:
                    goto resume_6;
                }
                // The unsigned subtraction makes this a range test. 34281902 is 0x020B19AE, so any
                // other address from there up to 85 bytes beyond lies inside this routine but is
                // not a known label, and it raises a jump error. Lower addresses wrap to large
                // values and fail the test.
                if ((addr & 4294967294u) - 34281902u < 86)
                {
                    throw Recomp.JumpError("FUN_020B19AC", 0x020B19CEu, addr);
                }
                // Targets outside the routine run through IndirectJump. TailJump is then given the
                // current R14 and the caller's return address.
                var return_target2 = ctx.R14;
                Recomp.IndirectJump(ctx, addr);
                Recomp.TailJump(ctx, return_target2, return_value);
            }
            // Bit 5 of CPSR is the Thumb state flag. It is set from bit 0 of the return address so
            // the state matches the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
            return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19C0u, 4, thumb: true);
            // Reads the word at SP, which was first the zero written before FUN_020A52C4, follows
            // it to another word, and loads the pointer at offset 24 from that. It then calls
            // whatever function is registered at that address.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            var base4 = ctx.R1;
            ctx.R14 = 0x020B19D9u;
            Scheduler.Cycles += CPUTiming.JumpCycles(base4, (base4 & 1) != 0);
            ctx.R14 = 0x020B19D9u;
            Recomp.LookupFunc(base4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19D8u))
            {
                return;
            }
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19C0u, 2, thumb: true);
            var op7 = ctx.R0;
            uint op8 = 0;
            var result5 = op7 - op8;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0;
            ctx.C = op7 >= op8;
            ctx.V = (int)((op7 ^ op8) & (op7 ^ result5)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B19E6u, thumb: true);
                goto resume_5;
            }
            // Second early exit, built like the first but with R1 set to the literal from the pool
            // word at 0x020B1A00.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19C0u, 2, thumb: true) + CPUTiming.FetchCycles(0x020B19E0u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1A00u);
            ctx.R1 = 34647305u;
            var op9 = ctx.R5;
            uint op10 = 0;
            var result6 = op9 + op10;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = result6 < op9;
            ctx.V = (int)((op9 ^ result6) & (op10 ^ result6)) < 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, thumb: true);
            ctx.R14 = 0x020B19E5u;
            Recomp.PushActiveCall(0x020B19E4u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19E4u))
            {
                return;
            }
            resume_4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B19E0u, 1, thumb: true);
            var r8 = ctx.R13;
            var address3 = r8;
            ctx.R3 = Memory.Read32(address3);
            ctx.R4 = Memory.Read32(address3 + 4);
            ctx.R5 = Memory.Read32(address3 + 8);
            var addr2 = Memory.Read32(address3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address3, 4, false);
            ctx.R13 = r8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr2, (addr2 & 1) != 0);
            if ((addr2 & 4294967294u) != return_value)
            {
                switch (addr2 & 4294967294u)
                {
                    case 0x020B19D0u:
                    goto resume_2;
                    case 0x020B19D8u:
                    goto resume_3;
                    case 0x020B19E6u:
                    goto resume_5;
                    case 0x020B19EEu:
                    goto resume_6;
                }
                if ((addr2 & 4294967294u) - 34281902u < 86)
                {
                    throw Recomp.JumpError("FUN_020B19AC", 0x020B19E4u, addr2);
                }
                var return_target3 = ctx.R14;
                Recomp.IndirectJump(ctx, addr2);
                Recomp.TailJump(ctx, return_target3, return_value);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr2 & 1) << 5), 255);
            return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19E0u, 4, thumb: true);
            // Follows the same stored pointer as before, this time calling the function at offset
            // 12.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            var base5 = ctx.R1;
            ctx.R14 = 0x020B19EFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(base5, (base5 & 1) != 0);
            ctx.R14 = 0x020B19EFu;
            Recomp.LookupFunc(base5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19EEu))
            {
                return;
            }
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B19E0u, 4, thumb: true);
            ctx.R1 = ctx.R0;
            var op11 = ctx.R5;
            uint op12 = 0;
            var result7 = op11 + op12;
            ctx.N = (int)result7 < 0;
            ctx.Z = result7 == 0;
            ctx.C = result7 < op11;
            ctx.V = (int)((op11 ^ result7) & (op12 ^ result7)) < 0;
            ctx.R0 = result7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, thumb: true);
            ctx.R14 = 0x020B19F7u;
            Recomp.PushActiveCall(0x020B19F6u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B19F6u))
            {
                return;
            }
            resume_7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B19E0u, 2, thumb: true);
            var op13 = ctx.R4;
            uint op14 = 0;
            var result8 = op13 + op14;
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0;
            ctx.C = result8 < op13;
            ctx.V = (int)((op13 ^ result8) & (op14 ^ result8)) < 0;
            ctx.R0 = result8;
            var r9 = ctx.R13;
            var address4 = r9;
            ctx.R3 = Memory.Read32(address4);
            ctx.R4 = Memory.Read32(address4 + 4);
            ctx.R5 = Memory.Read32(address4 + 8);
            var addr3 = Memory.Read32(address4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address4, 4, false);
            ctx.R13 = r9 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr3, (addr3 & 1) != 0);
            if ((addr3 & 4294967294u) != return_value)
            {
                switch (addr3 & 4294967294u)
                {
                    case 0x020B19D0u:
                    goto resume_2;
                    case 0x020B19D8u:
                    goto resume_3;
                    case 0x020B19E6u:
                    goto resume_5;
                    case 0x020B19EEu:
                    goto resume_6;
                }
                if ((addr3 & 4294967294u) - 34281902u < 86)
                {
                    throw Recomp.JumpError("FUN_020B19AC", 0x020B19F8u, addr3);
                }
                var return_target4 = ctx.R14;
                Recomp.IndirectJump(ctx, addr3);
                Recomp.TailJump(ctx, return_target4, return_value);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr3 & 1) << 5), 255);
        }
    }
}
