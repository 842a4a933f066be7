/*
 * Executes three Thumb routines against the register and flag state in RecompContext, charging
 * Scheduler.Cycles per block and servicing pending events whenever the count reaches
 * Scheduler.NextEvent. FUN_02019E5C binary-searches a table of 12-byte entries for the entry whose
 * range holds a value. FUN_02019E94 fills a caller's record: it calls FUN_0201AD70, searches the
 * table the record points to, and then walks pairs of values read through FUN_02019E00 until the
 * offset falls inside one. FUN_02019F20 reads a small field through a pointer stored in a
 * structure. Each routine can be entered at a saved label when a resume is pending, and each ends
 * by dispatching on the return target held in R14 or on the stack.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Binary search over 12-byte entries at R0 (count in R1) for the entry whose range holds R2.
        public static void FUN_02019E5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02019E5C);
            // Captured on entry so the exit can tell a plain return to the caller apart from a
            // branch to some other address.
            uint ReturnAddress = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at the matching label instead of at
            // the top, so registers must already hold the values they had at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02019E68))
                    goto L_0x02019E68;
                if (Recomp.TakePendingResume(0x02019E7E))
                    goto L_0x02019E7E;
                if (Recomp.TakePendingResume(0x02019E8A))
                    goto L_0x02019E8A;
                if (Recomp.TakePendingResume(0x02019E8E))
                    goto L_0x02019E8E;
                if (Recomp.TakePendingResume(0x02019E90))
                    goto L_0x02019E90;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E40, 2, true) + CPUTiming.FetchCycles(0x02019E60, 3,
                true);
            Recomp.NoteBlock(ctx, 0x02019E5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02019E5C);
            {
                // Pushes R4–R7 into a 16-byte frame below SP; the exit at L_0x02019E90 reloads
                // them from the same offsets, so both sides must stay in step.
                uint sp = ctx.R13 - 16;
                Memory.Write32(sp + 0x0, ctx.R4);
                Memory.Write32(sp + 0x4, ctx.R5);
                Memory.Write32(sp + 0x8, ctx.R6);
                Memory.Write32(sp + 0xc, ctx.R7);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                ctx.R13 = sp;
            }
            // The table base is kept in R3 because R0 is reused for each probed entry's address.
            ctx.R3 = ctx.R0;
            ctx.R6 = 0;
            {
                // Sets R6 as the low index 0 and R7 as the high index count−1. A count of 0 gives
                // 0xFFFFFFFF, which sets N and returns 0 at once.
                uint lhs = ctx.R1;
                uint result = lhs - 1;
                ctx.N = (int)result < 0;
                ctx.C = lhs >= 1;
                ctx.V = (int)((lhs ^ 1u) & (lhs ^ result)) < 0;
                ctx.R7 = result;
            }
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E8E, true);
                goto L_0x02019E8E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E60, 1, true);
            // R1 holds the constant 1 for the whole loop and is used as a mask to clear bit 0 of
            // each entry's second word.
            ctx.R1 = 1;
        L_0x02019E68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E60, 9, true);
            Recomp.NoteBlock(ctx, 0x02019E68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02019E68);
            // Midpoint = (low + high) >> 1, using a signed shift. For example, low 0 and high 4
            // probe index 2, at base + 24.
            ctx.R0 = ctx.R6 + ctx.R7;
            ctx.R5 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 12;
            ctx.R4 = ctx.R5;
            ctx.R4 = ctx.R0 * ctx.R4;
            ctx.R0 = ctx.R3 + ctx.R4;
            // The entry's first word is its range start. A search value below it moves the upper
            // bound to mid − 1.
            ctx.R4 = Loads.Word(ctx.R3 + ctx.R4);
            ctx.C = ctx.R2 >= ctx.R4;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E7E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E60, 2, true);
                ctx.R7 = ctx.R5 - 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E8A, true);
                goto L_0x02019E8A;
            }
        L_0x02019E7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E60, 1, true) + CPUTiming.FetchCycles(0x02019E80, 4,
                true);
            // End = start + (second word with bit 0 cleared). A start of 0x100 with a stored 0x21
            // gives an end of 0x120.
            ctx.R6 = Loads.Word(ctx.R0 + 4);
            ctx.R6 = ctx.R6 & ~ctx.R1;
            ctx.R4 = ctx.R4 + ctx.R6;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R4;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Found when the value is at most the end, so the end itself counts as inside. R0
            // still holds the entry's address and is the result.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E90, true);
                goto L_0x02019E90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E80, 1, true);
            // The value lies past this entry, so the lower bound becomes mid + 1.
            ctx.R6 = ctx.R5 + 1;
        L_0x02019E8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E80, 2, true);
            {
                uint lhs = ctx.R6;
                uint rhs = ctx.R7;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Keeps looping while low ≤ high as a signed comparison; once low passes high, no
            // entry matched.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E68, true);
                goto L_0x02019E68;
            }
        L_0x02019E8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E80, 1, true);
            // Not-found result: R0 = 0 with Z set, so the caller can branch on the flags alone.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
        L_0x02019E90:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02019E80, 2, true);
            uint frame = ctx.R13;
            ctx.R4 = Memory.Read32(frame + 0x0);
            ctx.R5 = Memory.Read32(frame + 0x4);
            ctx.R6 = Memory.Read32(frame + 0x8);
            ctx.R7 = Memory.Read32(frame + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
            ctx.R13 = frame + 16;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A return to the entry-time LR skips the dispatch; the exit then sets the CPSR Thumb
            // bit (0x20) from bit 0 of R14.
            if ((target & ~1u) == ReturnAddress)
                goto L_Return;

            // Any other target that names a label inside this routine continues there.
            switch (target & ~1u)
            {
                case 0x02019E68:
                    goto L_0x02019E68;
                case 0x02019E7E:
                    goto L_0x02019E7E;
                case 0x02019E8A:
                    goto L_0x02019E8A;
                case 0x02019E8E:
                    goto L_0x02019E8E;
                case 0x02019E90:
                    goto L_0x02019E90;
            }

            // Targets inside the routine's range (0x02019E5E up to 0x02019E94) that match no label
            // cannot be resumed, so they raise an error instead of jumping.
            if ((target & ~1u) - 0x02019E5E < 54)
                throw Recomp.JumpError("FUN_02019E5C", 0x02019E92, target);
            // Targets outside the routine run elsewhere, and control then returns through R14.
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, ctx.R14, ReturnAddress);
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        // Clears the record at R1, looks up the block for R0 and walks the chained sizes that follow it.
        public static void FUN_02019E94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02019E94);
            uint ReturnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02019EAA))
                    goto L_0x02019EAA;
                if (Recomp.TakePendingResume(0x02019EBA))
                    goto L_0x02019EBA;
                if (Recomp.TakePendingResume(0x02019EC4))
                    goto L_0x02019EC4;
                if (Recomp.TakePendingResume(0x02019ED4))
                    goto L_0x02019ED4;
                if (Recomp.TakePendingResume(0x02019ED6))
                    goto L_0x02019ED6;
                if (Recomp.TakePendingResume(0x02019EE6))
                    goto L_0x02019EE6;
                if (Recomp.TakePendingResume(0x02019EEA))
                    goto L_0x02019EEA;
                if (Recomp.TakePendingResume(0x02019EF0))
                    goto L_0x02019EF0;
                if (Recomp.TakePendingResume(0x02019EFC))
                    goto L_0x02019EFC;
                if (Recomp.TakePendingResume(0x02019F02))
                    goto L_0x02019F02;
                if (Recomp.TakePendingResume(0x02019F1A))
                    goto L_0x02019F1A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019E80, 6, true) + CPUTiming.FetchCycles(0x02019EA0, 5,
                true);
            Recomp.NoteBlock(ctx, 0x02019E94);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02019E94);
            {
                // Saves R4–R7 and LR in 20 bytes. LR is restored at the end as the branch target
                // rather than back into R14.
                uint sp = ctx.R13 - 20;
                Memory.Write32(sp + 0x0, ctx.R4);
                Memory.Write32(sp + 0x4, ctx.R5);
                Memory.Write32(sp + 0x8, ctx.R6);
                Memory.Write32(sp + 0xc, ctx.R7);
                Memory.Write32(sp + 0x10, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
                ctx.R13 = sp;
            }
            // Reserves a 12-byte local area; the slots at SP+0, SP+4 and SP+8 receive the values
            // read by the three FUN_02019E00 calls in the loop.
            ctx.R13 = ctx.R13 - 12;
            // R4 keeps the looked-up value and R6 the record pointer. Record words +4 and +8 are
            // zeroed first, so an early exit leaves them at 0.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = 0;
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            Memory.Write32(ctx.R6 + 8, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AD70, true);
            // The return address has bit 0 set to mark a Thumb return; the label it names is where
            // execution continues.
            ctx.R14 = 0x02019EAB;
            Recomp.PushActiveCall(0x02019EAA);
            Funcs.FUN_0201AD70(ctx);
            Recomp.PopActiveCall();
            // If a call is unwinding and this address cannot take the resume, the routine leaves
            // at once without restoring its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EAA))
                return;
        L_0x02019EAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EA0, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // A zero result from FUN_0201AD70 ends the routine with the record's +4 and +8 still
            // 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F1A, true);
                goto L_0x02019F1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EA0, 6, true);
            // Passes (record[16] − record[12]) and 12 to FUN_020185E8; the result becomes the
            // entry count for the table that starts at record[12].
            ctx.R5 = Loads.Word(ctx.R6 + 12);
            ctx.R0 = Loads.Word(ctx.R6 + 16);
            ctx.R1 = 12;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R5;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x02019EBB;
            Recomp.PushActiveCall(0x02019EBA);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EBA))
                return;
        L_0x02019EBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EA0, 3, true) + CPUTiming.FetchCycles(0x02019EC0, 2,
                true);
            // Searches the table at record[12] for the entry that holds the value in R4.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E5C, true);
            ctx.R14 = 0x02019EC5;
            Recomp.PushActiveCall(0x02019EC4);
            Funcs.FUN_02019E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EC4))
                return;
        L_0x02019EC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EC0, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // No entry contains the value, so the routine exits with the record partly cleared.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F1A, true);
                goto L_0x02019F1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EC0, 3, true);
            // Shifting left by 31 isolates bit 0 of the entry's second word; Z is set when that
            // bit is clear.
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            ctx.R2 = ctx.R2 << 31;
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019ED4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EC0, 3, true);
                // When bit 0 is set, the address of the entry's third word is used instead of the
                // word's contents.
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019ED6, true);
                goto L_0x02019ED6;
            }
        L_0x02019ED4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EC0, 1, true);
            ctx.R1 = Loads.Word(ctx.R0 + 8);
        L_0x02019ED6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EC0, 5, true) + CPUTiming.FetchCycles(0x02019EE0, 3,
                true);
            // Stores that pointer or word in record+4 and the entry's start in record+0.
            Memory.Write32(ctx.R6 + 4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            Memory.Write32(ctx.R6 + 0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            {
                // R4 becomes the value's offset from the entry start; a value of 0x130 in an entry
                // starting at 0x100 gives 0x30.
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                ctx.R4 = result;
            }
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AD84, true);
            ctx.R14 = 0x02019EE7;
            Recomp.PushActiveCall(0x02019EE6);
            Funcs.FUN_0201AD84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EE6))
                return;
        L_0x02019EE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EE0, 2, true);
            ctx.R5 = 0;
            // R5 is the running position within the entry, starting at 0. R7 keeps the address of
            // the SP+8 slot for every pass of the loop.
            ctx.R7 = ctx.R13 + 8;
        L_0x02019EEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EE0, 3, true);
            Recomp.NoteBlock(ctx, 0x02019EEA);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02019EEA);
            ctx.N = (int)ctx.R7 < 0;
            ctx.Z = ctx.R7 == 0;
            ctx.C = false;
            ctx.V = false;
            // Each pass reads three values into the locals in this order: SP+8, then SP+4, then
            // SP+0.
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E00, true);
            ctx.R14 = 0x02019EF1;
            Recomp.PushActiveCall(0x02019EF0);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EF0))
                return;
        L_0x02019EF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EE0, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = true;
            ctx.V = false;
            // A zero in the SP+8 slot ends the walk without setting record+8.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F1A, true);
                goto L_0x02019F1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EE0, 3, true);
            ctx.R1 = ctx.R13 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E00, true);
            ctx.R14 = 0x02019EFD;
            Recomp.PushActiveCall(0x02019EFC);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019EFC))
                return;
        L_0x02019EFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019EE0, 2, true) + CPUTiming.FetchCycles(0x02019F00, 1,
                true);
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E00, true);
            ctx.R14 = 0x02019F03;
            Recomp.PushActiveCall(0x02019F02);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019F02))
                return;
        L_0x02019F02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F00, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            // R2 = position + first value. An offset below R2 ends the routine without setting
            // record+8.
            ctx.R2 = ctx.R5 + ctx.R1;
            {
                uint lhs = ctx.R4;
                uint rhs = ctx.R2;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F1A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F00, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                // Advances the position by the first and second values and loops while the offset
                // is still past it. For example, with offset 30 and pairs (10, 5), position 15
                // loops, and position 30 stops.
                ctx.R5 = ctx.R2 + ctx.R1;
                ctx.Z = ctx.R4 == ctx.R5;
                ctx.C = ctx.R4 >= ctx.R5;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02019EEA, true);
                    goto L_0x02019EEA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F00, 4, true);
                // The offset falls within this pair, so record+8 = record+4 + the third value read
                // (SP+0).
                ctx.R1 = Loads.Word(ctx.R6 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Memory.Write32(ctx.R6 + 8, ctx.R0);
            }
        L_0x02019F1A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02019F00, 2, true);
            // Frees the 12-byte local area before popping R4–R7 and the saved LR.
            ctx.R13 = ctx.R13 + 12;
            uint frame = ctx.R13;
            ctx.R4 = Memory.Read32(frame + 0x0);
            ctx.R5 = Memory.Read32(frame + 0x4);
            ctx.R6 = Memory.Read32(frame + 0x8);
            ctx.R7 = Memory.Read32(frame + 0xc);
            // The return target comes from the saved LR slot, and its bit 0 selects the Thumb
            // state set at L_Return.
            uint target = Memory.Read32(frame + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
            ctx.R13 = frame + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) == ReturnAddress)
                goto L_Return;

            switch (target & ~1u)
            {
                case 0x02019ED4:
                    goto L_0x02019ED4;
                case 0x02019ED6:
                    goto L_0x02019ED6;
                case 0x02019EEA:
                    goto L_0x02019EEA;
                case 0x02019F1A:
                    goto L_0x02019F1A;
            }

            // Targets inside 0x02019E96–0x02019F1D that match no label raise an error.
            if ((target & ~1u) - 0x02019E96 < 136)
                throw Recomp.JumpError("FUN_02019E94", 0x02019F1C, target);
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, ctx.R14, ReturnAddress);
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 0xFF);
        }

        // Returns the low 5 bits of the first byte behind the pointer at R0+8, or 0 when that pointer is null.
        public static void FUN_02019F20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02019F20);
            uint ReturnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02019F2E))
                    goto L_0x02019F2E;
                if (Recomp.TakePendingResume(0x02019F30))
                    goto L_0x02019F30;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F20, 3, true);
            Recomp.NoteBlock(ctx, 0x02019F20);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02019F20);
            // Loads the pointer stored at R0+8; a null pointer takes the path that returns 0.
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F2E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F20, 4, true);
                // Keeps the low five bits of the byte it points to; a byte of 0xE5 gives 5.
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 31;
                ctx.R0 = ctx.R0 & ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019F30, true);
                goto L_0x02019F30;
            }
        L_0x02019F2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F20, 1, true);
            ctx.R0 = 0;
        L_0x02019F30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019F20, 3, true);
            // Shifting left and then right by 24 zero-extends the low byte. For results of 31 or
            // less the value is unchanged, but the flags are recomputed.
            ctx.R0 = ctx.R0 << 24;
            {
                uint result = ctx.R0 >> 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                // C takes bit 23 of the shifted value, the last bit shifted out by the right
                // shift.
                ctx.C = (ctx.R0 & 0x00800000u) != 0;
                ctx.R0 = result;
            }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) == ReturnAddress)
                goto L_Return;

            switch (target & ~1u)
            {
                case 0x02019F2E:
                    goto L_0x02019F2E;
                case 0x02019F30:
                    goto L_0x02019F30;
            }

            // Targets within 0x02019F22–0x02019F35 that match no label raise an error; other
            // targets leave the routine.
            if ((target & ~1u) - 0x02019F22 < 20)
                throw Recomp.JumpError("FUN_02019F20", 0x02019F34, target);
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, ctx.R14, ReturnAddress);
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
