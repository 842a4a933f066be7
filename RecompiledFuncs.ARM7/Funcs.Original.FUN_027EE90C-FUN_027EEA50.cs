/*
 * Four routines emulated on the ARM7 state share one pattern: they push registers onto the
 * emulated stack and read a base pointer through a literal word. Each then calls FUN_037F87C8 with
 * that base plus 392 in R0 and a value in R1 (24, 22, 16, or a halfword plus 62). A nonzero result
 * in R0 is used as a record that gets 16-bit fields and is passed to FUN_037F8CA0 with the same
 * base plus 392. A zero result calls FUN_027EBBB8 with R0 = 1 and yields 0. Each routine is a
 * step-numbered loop, so a pending resume can re-enter right after any call. Cycles is charged per
 * block and checked against NextEvent on entry.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_027EE90C (ARM at 0x027EE90C)
        public static void FUN_027EE90C(RecompContext ctx)
        {
            // Records entry and keeps the caller's return address with bit 0 cleared, so the
            // epilogue can tell a plain return from a branch elsewhere.
            Recomp.NoteEntry(0x027EE90Cu);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            int step = 0;
            // When a resume is pending, the return address of each call below maps to the step
            // that follows that call. Re-entry then skips the prologue and the calls already
            // finished. With no match, step stays 0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EE92Cu)) step = 1;
                else if (Recomp.TakePendingResume(0x027EE93Cu)) step = 2;
                else if (Recomp.TakePendingResume(0x027EE944u)) step = 3;
                else if (Recomp.TakePendingResume(0x027EE960u)) step = 4;
                else if (Recomp.TakePendingResume(0x027EE974u)) step = 5;
                else if (Recomp.TakePendingResume(0x027EE978u)) step = 6;
            }

            while (true)
            {
                switch (step)
                {
                    case 0:
                    {
                        // The block's cycles are charged before the check, so an event due by the
                        // end of this block is handled before any of its memory work.
                        Cycles += 50;
                        Recomp.NoteBlock(ctx, 0x027EE90Cu);
                        if (Cycles >= NextEvent)
                            Recomp.HandleEvents(ctx, 0x027EE90Cu);
                        uint sp = ctx.R13;
                        // Pushes R3-R7 and R14 as six consecutive words below R13, with the lowest
                        // register at the lowest address. With R13 = 0x1000 the frame spans 0xFE8
                        // to 0xFFF and R14 lands at 0xFFC. Step 6 reads them back at the same
                        // offsets.
                        uint frame = sp - 24u;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4u, ctx.R4);
                        Write32(frame + 8u, ctx.R5);
                        Write32(frame + 12u, ctx.R6);
                        Write32(frame + 16u, ctx.R7);
                        Write32(frame + 20u, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(frame, 6);
                        ctx.R13 = sp - 24u;
                        // R5 holds an address read from a literal word, and the base is the word
                        // stored there. Step 4 reads that word again instead of reusing this
                        // value. R6 and R7 keep the incoming R1 and R0, because the call below
                        // overwrites both.
                        ctx.R5 = Loads.Word(0x027EE980u);
                        ctx.R6 = ctx.R1;
                        ctx.R1 = Loads.Word(ctx.R5);
                        ctx.R7 = ctx.R0;
                        // FUN_037F87C8 receives the base plus 392 in R0 and 24 in R1.
                        ctx.R0 = ctx.R1 + 392u;
                        ctx.R1 = 24u;
                        Cycles += 4;
                        // R14 and the active-call stack both hold the address after the call. If
                        // an unwind is still in progress afterwards and cannot resume at that
                        // address, this function returns at once without running later steps.
                        ctx.R14 = 0x027EE92Cu;
                        Recomp.PushActiveCall(0x027EE92Cu);
                        Funcs.FUN_037F87C8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE92Cu)) return;
                        step = 1;
                        break;
                    }
                    case 1:
                    {
                        Cycles += 8;
                        uint buffer = ctx.R0;
                        // N and Z mirror a flag-setting move of the result; only Z decides the
                        // branch.
                        ctx.N = (int)buffer < 0;
                        ctx.Z = buffer == 0u;
                        ctx.R4 = buffer;
                        if (!ctx.Z)
                        {
                            Cycles += 22;
                            step = 3;
                            break;
                        }
                        // A zero result calls FUN_027EBBB8 with R0 = 1, then step 2 sets R0 = 0
                        // and leaves through the shared epilogue in step 6.
                        Cycles += 8;
                        ctx.R0 = 1u;
                        Cycles += 22;
                        ctx.R14 = 0x027EE93Cu;
                        Recomp.PushActiveCall(0x027EE93Cu);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE93Cu)) return;
                        step = 2;
                        break;
                    }
                    case 2:
                    {
                        Cycles += 8;
                        ctx.R0 = 0u;
                        Cycles += 22;
                        step = 6;
                        break;
                    }
                    case 3:
                    {
                        // The nonzero result is used as a pointer: halfwords 136 and 4 go to
                        // offsets 12 and 14. FUN_027EAC68 then gets the result plus 16 in R0 and
                        // the caller's first argument, saved in R7, in R1.
                        Cycles += 56;
                        ctx.R0 = 136u;
                        Write16(ctx.R4 + 12u, (ushort)ctx.R0);
                        ctx.R0 = 4u;
                        Write16(ctx.R4 + 14u, (ushort)ctx.R0);
                        ctx.R1 = ctx.R7;
                        ctx.R0 = ctx.R4 + 16u;
                        Cycles += 22;
                        ctx.R14 = 0x027EE960u;
                        Recomp.PushActiveCall(0x027EE960u);
                        Funcs.FUN_027EAC68(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE960u)) return;
                        step = 4;
                        break;
                    }
                    case 4:
                    {
                        Cycles += 36;
                        // Offset 22 gets the low 16 bits of the caller's second argument, held in
                        // R6 since entry; 0x12345 would be stored as 0x2345.
                        Write16(ctx.R4 + 22u, (ushort)ctx.R6);
                        // The base is read again through R5 and passed plus 392 to FUN_037F8CA0,
                        // with the record in R1; step 5 then sets the return value 1.
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R1 = ctx.R4;
                        ctx.R0 = ctx.R0 + 392u;
                        Cycles += 4;
                        ctx.R14 = 0x027EE974u;
                        Recomp.PushActiveCall(0x027EE974u);
                        Funcs.FUN_037F8CA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE974u)) return;
                        step = 5;
                        break;
                    }
                    case 5:
                    {
                        Cycles += 4;
                        ctx.R0 = 1u;
                        step = 6;
                        break;
                    }
                    case 6:
                    {
                        // Restores the six saved words in push order and releases the 24-byte
                        // frame. The restored R14 is then handled as a branch target, as a pop
                        // into the program counter would be.
                        Cycles += 10;
                        uint sp = ctx.R13;
                        ctx.R3 = Read32(sp);
                        ctx.R4 = Read32(sp + 4u);
                        ctx.R5 = Read32(sp + 8u);
                        ctx.R6 = Read32(sp + 12u);
                        ctx.R7 = Read32(sp + 16u);
                        ctx.R14 = Read32(sp + 20u);
                        Cycles -= CPUTiming.SequentialSaving(sp, 6);
                        ctx.R13 = sp + 24u;
                        uint target = ctx.R14;
                        Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & 0xFFFFFFFEu;
                        // A target equal to the entry return address is the normal return. The
                        // CPSR write copies bit 0 of the target into bit 5, the Thumb state bit,
                        // and clears it for an even target.
                        if (targetAddress == returnAddress)
                        {
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                            return;
                        }
                        // Targets inside this routine that start a block are followed locally.
                        // 0x027EE944 re-enters step 3, and 0x027EE978 runs step 6 again because
                        // step is still 6.
                        if (targetAddress == 0x027EE944u)
                        {
                            step = 3;
                            break;
                        }
                        if (targetAddress == 0x027EE978u)
                            break;
                        // Unsigned subtraction makes this one range check for 0x027EE90E through
                        // 0x027EE97F, since an address below the start wraps to a huge value. Any
                        // other address in that span is not a block entry and raises a jump error;
                        // for example 0x027EE950 gives 66, which is under 114.
                        if (targetAddress - 0x027EE90Eu < 114u)
                            throw Recomp.JumpError("FUN_027EE90C", 0x027EE97Cu, target);
                        // A target outside the routine goes through IndirectJump, then TailJump is
                        // given the saved link and this function's return address.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }

        // Function: FUN_027EE984 (ARM at 0x027EE984)
        public static void FUN_027EE984(RecompContext ctx)
        {
            // Same shape as FUN_027EE90C, but with a four-word frame and one argument. The
            // incoming R0 is kept in R6 and later becomes the second argument of FUN_027EAC68.
            Recomp.NoteEntry(0x027EE984u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            int step = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EE9A0u)) step = 1;
                else if (Recomp.TakePendingResume(0x027EE9B0u)) step = 2;
                else if (Recomp.TakePendingResume(0x027EE9B8u)) step = 3;
                else if (Recomp.TakePendingResume(0x027EE9D4u)) step = 4;
                else if (Recomp.TakePendingResume(0x027EE9E4u)) step = 5;
                else if (Recomp.TakePendingResume(0x027EE9E8u)) step = 6;
            }

            while (true)
            {
                switch (step)
                {
                    case 0:
                    {
                        Cycles += 46;
                        Recomp.NoteBlock(ctx, 0x027EE984u);
                        if (Cycles >= NextEvent)
                            Recomp.HandleEvents(ctx, 0x027EE984u);
                        uint sp = ctx.R13;
                        // The frame holds R4-R6 and R14 in 16 bytes; step 6 pops them at the same
                        // offsets.
                        uint frame = sp - 16u;
                        Write32(frame, ctx.R4);
                        Write32(frame + 4u, ctx.R5);
                        Write32(frame + 8u, ctx.R6);
                        Write32(frame + 12u, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(frame, 4);
                        ctx.R13 = sp - 16u;
                        // R5 keeps the address of the base pointer so step 4 can read the base
                        // again after the intervening calls.
                        ctx.R5 = Loads.Word(0x027EE9F0u);
                        ctx.R6 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R5);
                        // FUN_037F87C8 receives the base plus 392 and 22 here, against 24 in
                        // FUN_027EE90C.
                        ctx.R1 = 22u;
                        ctx.R0 = ctx.R0 + 392u;
                        Cycles += 4;
                        ctx.R14 = 0x027EE9A0u;
                        Recomp.PushActiveCall(0x027EE9A0u);
                        Funcs.FUN_037F87C8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE9A0u)) return;
                        step = 1;
                        break;
                    }
                    case 1:
                    {
                        Cycles += 8;
                        uint buffer = ctx.R0;
                        ctx.N = (int)buffer < 0;
                        ctx.Z = buffer == 0u;
                        ctx.R4 = buffer;
                        if (!ctx.Z)
                        {
                            Cycles += 22;
                            step = 3;
                            break;
                        }
                        // A zero result calls FUN_027EBBB8 with R0 = 1, and step 2 returns 0.
                        Cycles += 8;
                        ctx.R0 = 1u;
                        Cycles += 22;
                        ctx.R14 = 0x027EE9B0u;
                        Recomp.PushActiveCall(0x027EE9B0u);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE9B0u)) return;
                        step = 2;
                        break;
                    }
                    case 2:
                    {
                        Cycles += 8;
                        ctx.R0 = 0u;
                        Cycles += 22;
                        step = 6;
                        break;
                    }
                    case 3:
                    {
                        // The record gets 139 at offset 12 and 3 at offset 14, then FUN_027EAC68
                        // fills from offset 16 using the saved argument. Unlike FUN_027EE90C,
                        // nothing is written at offset 22 before step 4.
                        Cycles += 56;
                        ctx.R0 = 139u;
                        Write16(ctx.R4 + 12u, (ushort)ctx.R0);
                        ctx.R0 = 3u;
                        Write16(ctx.R4 + 14u, (ushort)ctx.R0);
                        ctx.R1 = ctx.R6;
                        ctx.R0 = ctx.R4 + 16u;
                        Cycles += 22;
                        ctx.R14 = 0x027EE9D4u;
                        Recomp.PushActiveCall(0x027EE9D4u);
                        Funcs.FUN_027EAC68(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE9D4u)) return;
                        step = 4;
                        break;
                    }
                    case 4:
                    {
                        Cycles += 18;
                        // The base is read again and passed plus 392 with the record in R1 to
                        // FUN_037F8CA0; step 5 returns 1.
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R1 = ctx.R4;
                        ctx.R0 = ctx.R0 + 392u;
                        Cycles += 4;
                        ctx.R14 = 0x027EE9E4u;
                        Recomp.PushActiveCall(0x027EE9E4u);
                        Funcs.FUN_037F8CA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EE9E4u)) return;
                        step = 5;
                        break;
                    }
                    case 5:
                    {
                        Cycles += 4;
                        ctx.R0 = 1u;
                        step = 6;
                        break;
                    }
                    case 6:
                    {
                        Cycles += 10;
                        uint sp = ctx.R13;
                        // Pops R4-R6 and R14, releasing 16 bytes, and dispatches on the restored
                        // R14 as in FUN_027EE90C.
                        ctx.R4 = Read32(sp);
                        ctx.R5 = Read32(sp + 4u);
                        ctx.R6 = Read32(sp + 8u);
                        ctx.R14 = Read32(sp + 12u);
                        Cycles -= CPUTiming.SequentialSaving(sp, 4);
                        ctx.R13 = sp + 16u;
                        uint target = ctx.R14;
                        Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & 0xFFFFFFFEu;
                        if (targetAddress == returnAddress)
                        {
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                            return;
                        }
                        // 0x027EE9B8 re-enters step 3 and 0x027EE9E8 repeats step 6; other
                        // addresses inside the routine are rejected below.
                        if (targetAddress == 0x027EE9B8u)
                        {
                            step = 3;
                            break;
                        }
                        if (targetAddress == 0x027EE9E8u)
                            break;
                        // Covers 0x027EE986 through 0x027EE9EF. 0x027EE9F0 gives 106, which is not
                        // under 106, so it is treated as a jump outside the routine.
                        if (targetAddress - 0x027EE986u < 106u)
                            throw Recomp.JumpError("FUN_027EE984", 0x027EE9ECu, target);
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }

        // Function: FUN_027EE9F4 (ARM at 0x027EE9F4)
        public static void FUN_027EE9F4(RecompContext ctx)
        {
            // Same pattern with no caller arguments used and a two-word frame of R4 and R14.
            Recomp.NoteEntry(0x027EE9F4u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            int step = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EEA0Cu)) step = 1;
                else if (Recomp.TakePendingResume(0x027EEA1Cu)) step = 2;
                else if (Recomp.TakePendingResume(0x027EEA24u)) step = 3;
                else if (Recomp.TakePendingResume(0x027EEA40u)) step = 4;
                else if (Recomp.TakePendingResume(0x027EEA44u)) step = 5;
            }

            while (true)
            {
                switch (step)
                {
                    case 0:
                    {
                        Cycles += 42;
                        Recomp.NoteBlock(ctx, 0x027EE9F4u);
                        if (Cycles >= NextEvent)
                            Recomp.HandleEvents(ctx, 0x027EE9F4u);
                        uint sp = ctx.R13;
                        uint frame = sp - 8u;
                        Write32(frame, ctx.R4);
                        Write32(frame + 4u, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(frame, 2);
                        ctx.R13 = sp - 8u;
                        // R4 holds the address of the base pointer; step 3 reads the base through
                        // it again.
                        ctx.R4 = Loads.Word(0x027EEA4Cu);
                        // FUN_037F87C8 receives 16 in R1 here.
                        ctx.R1 = 16u;
                        ctx.R0 = Loads.Word(ctx.R4);
                        ctx.R0 = ctx.R0 + 392u;
                        Cycles += 4;
                        ctx.R14 = 0x027EEA0Cu;
                        Recomp.PushActiveCall(0x027EEA0Cu);
                        Funcs.FUN_037F87C8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEA0Cu)) return;
                        step = 1;
                        break;
                    }
                    case 1:
                    {
                        Cycles += 8;
                        uint buffer = ctx.R0;
                        ctx.N = (int)buffer < 0;
                        ctx.Z = buffer == 0u;
                        // The result is kept in R1 rather than R4, so it is already in place as
                        // the second argument of FUN_037F8CA0 in step 3.
                        ctx.R1 = buffer;
                        if (!ctx.Z)
                        {
                            Cycles += 22;
                            step = 3;
                            break;
                        }
                        // A zero result calls FUN_027EBBB8 with R0 = 1, and step 2 returns 0.
                        Cycles += 8;
                        ctx.R0 = 1u;
                        Cycles += 22;
                        ctx.R14 = 0x027EEA1Cu;
                        Recomp.PushActiveCall(0x027EEA1Cu);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEA1Cu)) return;
                        step = 2;
                        break;
                    }
                    case 2:
                    {
                        Cycles += 8;
                        ctx.R0 = 0u;
                        Cycles += 22;
                        step = 5;
                        break;
                    }
                    case 3:
                    {
                        // The record gets 140 at offset 12 and 0 at offset 14. No FUN_027EAC68
                        // call follows, so R1 still holds the record when FUN_037F8CA0 runs.
                        Cycles += 58;
                        ctx.R0 = 140u;
                        Write16(ctx.R1 + 12u, (ushort)ctx.R0);
                        ctx.R0 = 0u;
                        Write16(ctx.R1 + 14u, (ushort)ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R4);
                        ctx.R0 = ctx.R0 + 392u;
                        Cycles += 4;
                        ctx.R14 = 0x027EEA40u;
                        Recomp.PushActiveCall(0x027EEA40u);
                        Funcs.FUN_037F8CA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEA40u)) return;
                        step = 4;
                        break;
                    }
                    case 4:
                    {
                        Cycles += 4;
                        ctx.R0 = 1u;
                        step = 5;
                        break;
                    }
                    case 5:
                    {
                        Cycles += 10;
                        // Pops R4 and R14 and releases 8 bytes, then dispatches on R14; 0x027EEA24
                        // re-enters step 3 and 0x027EEA44 repeats step 5.
                        uint sp = ctx.R13;
                        ctx.R4 = Read32(sp);
                        ctx.R14 = Read32(sp + 4u);
                        Cycles -= CPUTiming.SequentialSaving(sp, 2);
                        ctx.R13 = sp + 8u;
                        uint target = ctx.R14;
                        Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & 0xFFFFFFFEu;
                        if (targetAddress == returnAddress)
                        {
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                            return;
                        }
                        if (targetAddress == 0x027EEA24u)
                        {
                            step = 3;
                            break;
                        }
                        if (targetAddress == 0x027EEA44u)
                            break;
                        // Covers 0x027EE9F6 through 0x027EEA4B; any other target there raises a
                        // jump error.
                        if (targetAddress - 0x027EE9F6u < 86u)
                            throw Recomp.JumpError("FUN_027EE9F4", 0x027EEA48u, target);
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }

        // Function: FUN_027EEA50 (ARM at 0x027EEA50)
        public static void FUN_027EEA50(RecompContext ctx)
        {
            // Builds a longer record from fields of the base and of the structure the caller
            // passes in R0. It does not return 1 itself; it leaves through one of three
            // continuations chosen by two halfwords of the base.
            Recomp.NoteEntry(0x027EEA50u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            int step = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EEA78u)) step = 1;
                else if (Recomp.TakePendingResume(0x027EEA88u)) step = 2;
                else if (Recomp.TakePendingResume(0x027EEA90u)) step = 3;
                else if (Recomp.TakePendingResume(0x027EEAC0u)) step = 4;
                else if (Recomp.TakePendingResume(0x027EEAD0u)) step = 5;
                else if (Recomp.TakePendingResume(0x027EEADCu)) step = 6;
            }

            while (true)
            {
                switch (step)
                {
                    case 0:
                    {
                        Cycles += 60;
                        Recomp.NoteBlock(ctx, 0x027EEA50u);
                        if (Cycles >= NextEvent)
                            Recomp.HandleEvents(ctx, 0x027EEA50u);
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4u, ctx.R4);
                        Write32(frame + 8u, ctx.R5);
                        Write32(frame + 12u, ctx.R6);
                        Write32(frame + 16u, ctx.R7);
                        Write32(frame + 20u, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(frame, 6);
                        ctx.R13 = sp - 24u;
                        // R2 is the base. R1 gets the halfword at base + 768 + 228, that is base +
                        // 996, plus 62; a halfword of 10 passes 72. R4 keeps base + 836, and R4 +
                        // 160 in later steps is the same base + 996 halfword.
                        ctx.R1 = Loads.Word(0x027EEB68u);
                        // R6 keeps the caller's R0, which steps 3 to 5 read as a structure.
                        ctx.R6 = ctx.R0;
                        ctx.R2 = Loads.Word(ctx.R1);
                        ctx.R0 = ctx.R2 + 768u;
                        ctx.R1 = Loads.Halfword(ctx.R0 + 228u);
                        ctx.R0 = ctx.R2 + 392u;
                        ctx.R1 = ctx.R1 + 62u;
                        ctx.R4 = ctx.R2 + 836u;
                        Cycles += 4;
                        ctx.R14 = 0x027EEA78u;
                        Recomp.PushActiveCall(0x027EEA78u);
                        Funcs.FUN_037F87C8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEA78u)) return;
                        step = 1;
                        break;
                    }
                    case 1:
                    {
                        Cycles += 8;
                        uint buffer = ctx.R0;
                        ctx.N = (int)buffer < 0;
                        ctx.Z = buffer == 0u;
                        ctx.R5 = buffer;
                        if (!ctx.Z)
                        {
                            Cycles += 22;
                            step = 3;
                            break;
                        }
                        // A zero result calls FUN_027EBBB8 with R0 = 1; step 2 then sets R0 = 0.
                        Cycles += 8;
                        ctx.R0 = 1u;
                        Cycles += 22;
                        ctx.R14 = 0x027EEA88u;
                        Recomp.PushActiveCall(0x027EEA88u);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEA88u)) return;
                        step = 2;
                        break;
                    }
                    case 2:
                    {
                        Cycles += 8;
                        ctx.R0 = 0u;
                        Cycles += 22;
                        // The zero path hands off to static_2_027EEB60 without popping the 24-byte
                        // frame from step 0, then TailJump gets the saved link.
                        uint link = ctx.R14;
                        Funcs.static_2_027EEB60(ctx);
                        Recomp.TailJump(ctx, link, returnAddress);
                        return;
                    }
                    case 3:
                    {
                        // Offset 12 gets 141, and offset 14 gets half the base + 996 halfword,
                        // rounded up, plus 22.
                        Cycles += 80;
                        ctx.R0 = 141u;
                        Write16(ctx.R5 + 12u, (ushort)ctx.R0);
                        ctx.R1 = Loads.Halfword(ctx.R4 + 160u);
                        ctx.R0 = ctx.R5 + 31u;
                        ctx.R1 = ctx.R1 + 1u;
                        // Adding the sign bit before the arithmetic shift rounds toward zero for
                        // negative values. The value here is a halfword plus 1, so it is never
                        // negative and the result is (h + 1) / 2 + 22. For example, h = 5 gives 3
                        // + 22 = 25, and h = 65535 gives 32768 + 22 = 32790.
                        ctx.R1 = ctx.R1 + (ctx.R1 >> 31);
                        ctx.R1 = (uint)((int)ctx.R1 >> 1);
                        ctx.R1 = ctx.R1 + 22u;
                        Write16(ctx.R5 + 14u, (ushort)ctx.R1);
                        // The low byte of the caller structure's halfword at offset 18 goes with
                        // result + 31 to FUN_027EB86C. Step 4 does the same with offset 14 and
                        // result + 30.
                        ctx.R1 = Loads.Halfword(ctx.R6 + 18u);
                        ctx.R1 = ctx.R1 & 255u;
                        Cycles += 22;
                        ctx.R14 = 0x027EEAC0u;
                        Recomp.PushActiveCall(0x027EEAC0u);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEAC0u)) return;
                        step = 4;
                        break;
                    }
                    case 4:
                    {
                        Cycles += 18;
                        ctx.R1 = Loads.Halfword(ctx.R6 + 14u);
                        ctx.R0 = ctx.R5 + 30u;
                        ctx.R1 = ctx.R1 & 255u;
                        Cycles += 22;
                        ctx.R14 = 0x027EEAD0u;
                        Recomp.PushActiveCall(0x027EEAD0u);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEAD0u)) return;
                        step = 5;
                        break;
                    }
                    case 5:
                    {
                        Cycles += 12;
                        // FUN_027EAC68 gets result + 46 in R0 and the caller structure plus 30 in
                        // R1.
                        ctx.R0 = ctx.R5 + 46u;
                        ctx.R1 = ctx.R6 + 30u;
                        Cycles += 22;
                        ctx.R14 = 0x027EEADCu;
                        Recomp.PushActiveCall(0x027EEADCu);
                        Funcs.FUN_027EAC68(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EEADCu)) return;
                        step = 6;
                        break;
                    }
                    case 6:
                    {
                        Cycles += 32;
                        // The base + 996 halfword is read again here, after the calls, and stored
                        // at record offset 22.
                        ctx.R2 = Loads.Halfword(ctx.R4 + 160u);
                        Write16(ctx.R5 + 22u, (ushort)ctx.R2);
                        uint length = ctx.R2;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0u;
                        // Flags mirror a compare with zero: C is set and V is clear, because
                        // subtracting zero never borrows or overflows.
                        ctx.C = true;
                        ctx.V = false;
                        // A zero halfword leaves through FUN_027EEB48; the 24-byte frame from step
                        // 0 is not popped here.
                        if (ctx.Z)
                        {
                            Cycles += 22;
                            uint emptyLink = ctx.R14;
                            Funcs.FUN_027EEB48(ctx);
                            Recomp.TailJump(ctx, emptyLink, returnAddress);
                            return;
                        }
                        Cycles += 20;
                        // Otherwise bit 0 of the halfword at base + 998 picks the path. R0 is
                        // loaded with the word at base + 992 before the test and is carried into
                        // either continuation.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 162u);
                        uint oddFlag = ctx.R0 & 1u;
                        ctx.N = false;
                        ctx.Z = oddFlag == 0u;
                        ctx.R0 = Loads.Word(ctx.R4 + 156u);
                        // An even halfword leaves through static_2_027EEB3C with R0 holding that
                        // word.
                        if (ctx.Z)
                        {
                            Cycles += 22;
                            uint evenLink = ctx.R14;
                            Funcs.static_2_027EEB3C(ctx);
                            Recomp.TailJump(ctx, evenLink, returnAddress);
                            return;
                        }
                        Cycles += 16;
                        // An odd halfword enters FUN_027EEB2C with R7 = result + 60, R6 = the word
                        // plus 1, and R4 = 0; a word of 7 gives R6 = 8.
                        ctx.R7 = ctx.R5 + 60u;
                        ctx.R6 = ctx.R0 + 1u;
                        ctx.R4 = 0u;
                        Cycles += 22;
                        uint link = ctx.R14;
                        Funcs.FUN_027EEB2C(ctx);
                        Recomp.TailJump(ctx, link, returnAddress);
                        return;
                    }
                }
            }
        }
    }
}
