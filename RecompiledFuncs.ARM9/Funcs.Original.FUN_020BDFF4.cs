/*
 * Runs the Thumb routine at 0x020BDFF4 on an emulated ARM9 context. It takes the value in R0 and
 * walks a linked list reached through it, looking for another entry that passes flag, mask and
 * range tests, and returns that entry in R0, or 0 if none passes. Control runs through a switch on
 * a local pc, with one case per block start address. Calls to other emulated routines may unwind
 * and later resume at the address just after the call. Blocks charge fetch, jump and memory cycles
 * to Scheduler.Cycles, and the entry block and the loop head service events once that count
 * reaches Scheduler.NextEvent. A 64-byte stack area holds copies of 12-byte records and the values
 * compared in the search.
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
        /// Addresses where a pending resume may restart this routine: each address just after a
        /// call, plus the branch targets. At entry they are tried in array order, and the first one
        /// that Recomp.TakePendingResume accepts becomes the starting pc.
        /// </summary>
        private static readonly uint[] ResumePoints_020BDFF4 =
        {
            0x020BE006, 0x020BE030, 0x020BE04E, 0x020BE050, 0x020BE05A, 0x020BE064, 0x020BE08E,
            0x020BE096, 0x020BE0A2, 0x020BE0AE, 0x020BE0B8, 0x020BE0BA, 0x020BE0BE, 0x020BE0C0,
        };

        /// <summary>
        /// Expects R0 to address the object being searched from and R13 to be a valid stack
        /// pointer. On return R3 to R7 and R13 hold their entry values again, and R0 holds the
        /// result.
        /// </summary>
        public static void FUN_020BDFF4(RecompContext ctx)
        {
            // A pc value that leaves the loop, set once the popped return address matches the
            // caller's. Zero is none of this routine's block addresses, so it cannot clash with a
            // real block.
            const uint ExitState = 0;

            // Adds zero and sets the flags the way a flag-setting add does. The result always
            // equals the input, so C and V always come out false, while N and Z follow the value.
            // For example, 0x80000000 gives N true and Z false.
            static uint AddZero(RecompContext c, uint value)
            {
                uint result = value + 0;
                c.N = (int)result < 0;
                c.Z = result == 0;
                c.C = result < value;
                c.V = (int)((value ^ result) & (0u ^ result)) < 0;
                return result;
            }

            Recomp.NoteEntry(0x020BDFF4);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped address with it to tell a normal return from any other jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint pc = 0x020BDFF4;
            if (Recomp.HasPendingResume)
            {
                foreach (uint point in ResumePoints_020BDFF4)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Holds the address popped in the epilogue. It is declared outside the loop because
            // the exit case reads its low bit after the epilogue case has finished.
            uint target = 0;
            while (true)
            {
                switch (pc)
                {
                    case 0x020BDFF4:
                    {
                        // Charges the fetch cost of this block's instructions, split between the
                        // two memory regions the block spans.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDFE0, 6, true) + CPUTiming.FetchCycles(0x020BE000, 1, true);
                        Recomp.NoteBlock(ctx, 0x020BDFF4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BDFF4);
                        }
                        // Pushes R3 to R7 and R14 in ascending register order into the six words
                        // below the stack pointer. The sequential-access saving is then credited
                        // back, because the six stores are consecutive.
                        uint stack = ctx.R13;
                        uint frame = stack - 24;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R5);
                        Memory.Write32(frame + 12, ctx.R6);
                        Memory.Write32(frame + 16, ctx.R7);
                        Memory.Write32(frame + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stack - 24;
                        // Reserves 64 bytes of locals. From here sp+0 to sp+63 are working storage
                        // and the saved registers sit at sp+64 to sp+87.
                        ctx.R13 = ctx.R13 - 64;
                        uint source = ctx.R0;
                        uint sum = source + 0;
                        // Only V is written here, and adding zero makes it false. The shift
                        // sequence below sets N, Z and C itself.
                        ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
                        ctx.R5 = sum;
                        // Shifting the halfword at offset 36 left by 29 and then right by 31
                        // isolates its bit 2. C takes bit 1, the last bit shifted out. For
                        // example, 0x0004 gives 1, so the search is skipped and the routine
                        // returns 0.
                        ctx.R1 = Loads.Halfword(ctx.R5 + 36);
                        ctx.R1 = ctx.R1 << 29;
                        uint bit = ctx.R1 >> 31;
                        ctx.N = (int)bit < 0;
                        ctx.Z = bit == 0;
                        ctx.C = (ctx.R1 & 0x40000000) != 0;
                        ctx.R1 = bit;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0BE, true);
                            pc = 0x020BE0BE;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE000, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206067C, true);
                        // The link value is the resume address with bit 0 set, which marks Thumb
                        // state. The active-call push and pop bracket the callee so an unwind
                        // knows this call site. If an unwind cannot resume here, the routine
                        // returns at once and leaves the rest to outer frames.
                        ctx.R14 = 0x020BE007;
                        Recomp.PushActiveCall(0x020BE006);
                        Funcs.FUN_0206067C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE006))
                        {
                            return;
                        }
                        pc = 0x020BE006;
                        continue;
                    }
                    case 0x020BE006:
                    {
                        Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x020BE000, 13, true) + CPUTiming.FetchCycles(0x020BE020, 8, true);
                        // R0 from FUN_0206067C is used as the address of three words. They are
                        // copied to sp+52, and R7 keeps that address for the comparison call in
                        // the loop.
                        ctx.R3 = ctx.R0;
                        ctx.R2 = ctx.R13 + 52;
                        uint source = ctx.R3;
                        ctx.R0 = Memory.Read32(source);
                        ctx.R1 = Memory.Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R3 = source + 8;
                        ctx.R7 = ctx.R2;
                        uint dest = ctx.R2;
                        Memory.Write32(dest, ctx.R0);
                        Memory.Write32(dest + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
                        ctx.R2 = dest + 8;
                        ctx.R0 = Loads.Word(ctx.R3);
                        Memory.Write32(ctx.R2, ctx.R0);
                        // Copies the three words addressed by the word at offset 20 of the
                        // starting object to sp+40. The address sp+40 is stored at sp+0, where the
                        // loop later reads it as the second argument to FUN_0203BFD8.
                        ctx.R3 = Loads.Word(ctx.R5 + 20);
                        ctx.R2 = ctx.R13 + 40;
                        source = ctx.R3;
                        ctx.R0 = Memory.Read32(source);
                        ctx.R1 = Memory.Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R3 = source + 8;
                        Memory.Write32(ctx.R13, ctx.R2);
                        dest = ctx.R2;
                        Memory.Write32(dest, ctx.R0);
                        Memory.Write32(dest + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
                        ctx.R2 = dest + 8;
                        ctx.R0 = Loads.Word(ctx.R3);
                        Memory.Write32(ctx.R2, ctx.R0);
                        // Adds 307, read from the literal word at 0x020BE0C4, to the third copied
                        // word. For example, 1000 becomes 1307.
                        ctx.R1 = Loads.Word(ctx.R13 + 48);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE0C4);
                        ctx.R0 = 307;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        Memory.Write32(ctx.R13 + 48, ctx.R0);
                        // The first list entry is the word at offset 4 of the object addressed by
                        // the starting object's word at offset 4. Control enters the loop at the
                        // null test, so an empty list returns 0.
                        ctx.R0 = Loads.Word(ctx.R5 + 4);
                        ctx.R4 = Loads.Word(ctx.R0 + 4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0BA, true);
                        pc = 0x020BE0BA;
                        continue;
                    }
                    case 0x020BE030:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE020, 2, true);
                        Recomp.NoteBlock(ctx, 0x020BE030);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BE030);
                        }
                        // Only Z is needed here. An entry equal to the starting object is skipped.
                        ctx.Z = ctx.R4 - ctx.R5 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE020, 4, true);
                        // Bit 1 of the entry's halfword at offset 36 must be set, or the entry is
                        // skipped. Bit 2 is tested next and must be clear. So 0x0002 passes both
                        // tests, while 0x0006 fails the second.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 36);
                        ctx.R1 = ctx.R0 << 30;
                        uint bit = ctx.R1 >> 31;
                        ctx.Z = bit == 0;
                        ctx.R1 = bit;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE020, 2, true) + CPUTiming.FetchCycles(0x020BE040, 1, true);
                        ctx.R0 = ctx.R0 << 29;
                        bit = ctx.R0 >> 31;
                        ctx.Z = bit == 0;
                        ctx.R0 = bit;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 4, true);
                        // ANDs the entry's halfword at offset 24 with the starting object's
                        // halfword at offset 26. R0 becomes 1 only when no bits overlap. For
                        // example, 0x0003 with 0x0004 gives 0, so R0 is 1 and the entry is
                        // examined further. 0x0003 with 0x0001 sets R0 to 0, so the entry is
                        // skipped.
                        ctx.R1 = Loads.Halfword(ctx.R4 + 24);
                        ctx.R0 = Loads.Halfword(ctx.R5 + 26);
                        ctx.Z = (ctx.R0 & ctx.R1) == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE04E, true);
                            pc = 0x020BE04E;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 2, true);
                        ctx.R0 = 1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE050, true);
                        pc = 0x020BE050;
                        continue;
                    }
                    case 0x020BE04E:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 1, true);
                        // The overlapping-mask case. It sets R0 to 0 and falls into the shared
                        // test, which then skips the entry.
                        ctx.R0 = 0;
                        pc = 0x020BE050;
                        continue;
                    }
                    case 0x020BE050:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 2, true);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 3, true);
                        // Passes the candidate entry to FUN_0206067C. AddZero also sets the flags,
                        // but nothing reads them before they are overwritten.
                        ctx.R0 = AddZero(ctx, ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206067C, true);
                        ctx.R14 = 0x020BE05B;
                        Recomp.PushActiveCall(0x020BE05A);
                        Funcs.FUN_0206067C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE05A))
                        {
                            return;
                        }
                        pc = 0x020BE05A;
                        continue;
                    }
                    case 0x020BE05A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE040, 3, true) + CPUTiming.FetchCycles(0x020BE060, 2, true);
                        // Calls FUN_02029120 with R0 = sp+4, R1 = the address FUN_0206067C
                        // returned for this entry, and R2 = the copy at sp+52 taken from the
                        // starting object.
                        ctx.R1 = ctx.R0;
                        ctx.R0 = ctx.R13 + 4;
                        ctx.R2 = AddZero(ctx, ctx.R7);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
                        ctx.R14 = 0x020BE065;
                        Recomp.PushActiveCall(0x020BE064);
                        Funcs.FUN_02029120(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE064))
                        {
                            return;
                        }
                        pc = 0x020BE064;
                        continue;
                    }
                    case 0x020BE064:
                    {
                        Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x020BE060, 14, true) + CPUTiming.FetchCycles(0x020BE080, 7, true);
                        // Copies the three words at sp+4 to sp+28. It then copies the three words
                        // addressed by the entry's word at offset 20 to sp+16 and adds the same
                        // 307 to the third of them, at sp+24.
                        ctx.R3 = ctx.R13 + 4;
                        uint source = ctx.R3;
                        ctx.R0 = Memory.Read32(source);
                        ctx.R1 = Memory.Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R3 = source + 8;
                        ctx.R2 = ctx.R13 + 28;
                        uint dest = ctx.R2;
                        Memory.Write32(dest, ctx.R0);
                        Memory.Write32(dest + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
                        ctx.R2 = dest + 8;
                        ctx.R0 = Loads.Word(ctx.R3);
                        ctx.R3 = ctx.R13 + 16;
                        Memory.Write32(ctx.R2, ctx.R0);
                        ctx.R6 = Loads.Word(ctx.R4 + 20);
                        ctx.R2 = ctx.R3;
                        source = ctx.R6;
                        ctx.R0 = Memory.Read32(source);
                        ctx.R1 = Memory.Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R6 = source + 8;
                        dest = ctx.R3;
                        Memory.Write32(dest, ctx.R0);
                        Memory.Write32(dest + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
                        ctx.R3 = dest + 8;
                        ctx.R0 = Loads.Word(ctx.R6);
                        Memory.Write32(ctx.R3, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 24);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE0C4);
                        ctx.R0 = 307;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        Memory.Write32(ctx.R13 + 24, ctx.R0);
                        // FUN_0203BFD8 receives sp+16 in R0 and, in R1, the address sp+40 that was
                        // stored at sp+0 before the loop.
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R0 = AddZero(ctx, ctx.R2);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
                        ctx.R14 = 0x020BE08F;
                        Recomp.PushActiveCall(0x020BE08E);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE08E))
                        {
                            return;
                        }
                        pc = 0x020BE08E;
                        continue;
                    }
                    case 0x020BE08E:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE080, 3, true);
                        // Takes the absolute value of the signed word at sp+28 by negating it when
                        // it is negative. For example, -5 becomes 5. The value 0x80000000 stays
                        // 0x80000000, because its negation overflows.
                        ctx.R1 = Loads.Word(ctx.R13 + 28);
                        uint left = ctx.R1;
                        uint right = 0;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE096, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE080, 1, true);
                            ctx.R1 = 0u - ctx.R1;
                        }
                        pc = 0x020BE096;
                        continue;
                    }
                    case 0x020BE096:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE080, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 16);
                        uint left = ctx.R1;
                        uint right = ctx.R0;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        // A signed greater-or-equal test. If the absolute value is not below the
                        // word at sp+16, the entry is skipped. For example, 5 against 10 goes on
                        // to the next test, and 12 against 10 skips.
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE080, 2, true) + CPUTiming.FetchCycles(0x020BE0A0, 1, true);
                        // The result of FUN_02027388 on the word address sp+32 must be
                        // signed-less-than the word at sp+20, or the entry is skipped.
                        ctx.R0 = ctx.R13 + 32;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
                        ctx.R14 = 0x020BE0A3;
                        Recomp.PushActiveCall(0x020BE0A2);
                        Funcs.FUN_02027388(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE0A2))
                        {
                            return;
                        }
                        pc = 0x020BE0A2;
                        continue;
                    }
                    case 0x020BE0A2:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 20);
                        uint left = ctx.R0;
                        uint right = ctx.R1;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 3, true);
                        // The same test on sp+36 against sp+24. An entry that passes all three
                        // range tests is returned in R0.
                        ctx.R0 = ctx.R13 + 36;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
                        ctx.R14 = 0x020BE0AF;
                        Recomp.PushActiveCall(0x020BE0AE);
                        Funcs.FUN_02027388(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE0AE))
                        {
                            return;
                        }
                        pc = 0x020BE0AE;
                        continue;
                    }
                    case 0x020BE0AE:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 24);
                        uint left = ctx.R0;
                        uint right = ctx.R1;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0B8, true);
                            pc = 0x020BE0B8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 2, true);
                        ctx.R0 = AddZero(ctx, ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0C0, true);
                        pc = 0x020BE0C0;
                        continue;
                    }
                    case 0x020BE0B8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 1, true);
                        // Moves to the next entry through the word at offset 12 of the current
                        // one.
                        ctx.R4 = Loads.Word(ctx.R4 + 12);
                        pc = 0x020BE0BA;
                        continue;
                    }
                    case 0x020BE0BA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 2, true);
                        // A null entry ends the search and falls through to the no-match result.
                        uint left = ctx.R4;
                        uint right = 0;
                        uint difference = left - right;
                        ctx.Z = difference == 0;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE030, true);
                            pc = 0x020BE030;
                            continue;
                        }
                        pc = 0x020BE0BE;
                        continue;
                    }
                    case 0x020BE0BE:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE0A0, 1, true);
                        // The no-match result: R0 is 0, with Z set and N clear.
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0;
                        pc = 0x020BE0C0;
                        continue;
                    }
                    case 0x020BE0C0:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020BE0C0, 2, true);
                        // Releases the 64 bytes of locals, then pops R3 to R7 and the saved R14 in
                        // the same order they were pushed. The popped R14 becomes the jump target.
                        ctx.R13 = ctx.R13 + 64;
                        uint frame = ctx.R13;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4);
                        ctx.R5 = Memory.Read32(frame + 8);
                        ctx.R6 = Memory.Read32(frame + 12);
                        ctx.R7 = Memory.Read32(frame + 16);
                        target = Memory.Read32(frame + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = frame + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                        uint aligned = target & 0xFFFFFFFE;
                        // A target equal to the caller's return address is the normal return.
                        if (aligned == returnAddress)
                        {
                            pc = ExitState;
                            continue;
                        }
                        // A popped address that lands on one of this routine's block starts
                        // continues inside the same loop.
                        switch (aligned)
                        {
                            case 0x020BE030:
                            case 0x020BE04E:
                            case 0x020BE050:
                            case 0x020BE096:
                            case 0x020BE0B8:
                            case 0x020BE0BA:
                            case 0x020BE0BE:
                            case 0x020BE0C0:
                                pc = aligned;
                                continue;
                        }
                        // The unsigned subtraction covers 0x020BDFF6 through 0x020BE0C7. Any
                        // target in that range that is not a block start throws. For example, an
                        // aligned target of 0x020BE000 gives 10, which is below 210. The entry
                        // address 0x020BDFF4 wraps to a large value, so it takes the indirect path
                        // instead.
                        if (aligned - 0x020BDFF6 < 210)
                        {
                            throw Recomp.JumpError(nameof(FUN_020BDFF4), 0x020BE0C2, target);
                        }
                        // R14 is saved before the indirect jump so the tail jump can finish the
                        // transfer against the caller's return address. Control then leaves
                        // through the exit state.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                        pc = ExitState;
                        continue;
                    }
                    case ExitState:
                    {
                        // Bit 5 of the CPSR is the Thumb state bit. It is cleared and then set
                        // from bit 0 of the popped return address.
                        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (target & 1) << 5, 255);
                        return;
                    }
                }
            }
        }
    }
}
