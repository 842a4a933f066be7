/*
 * Walks the entries of a table inside the object passed in R0, handing each entry pointer and the
 * incoming R1 to FUN_0201C510 and then FUN_0201C630, and returns in R0 the bitwise AND of 1 with
 * every value those calls return. The entry count is the byte at object+9. During the loop, R4 is
 * the index, R5 the object, R7 the table start at object+8 and R6 the running result; the prologue
 * saves these registers and the epilogue restores them. Each block charges its cost to Scheduler
 * as it runs. Resume checks at entry and after each call let an unwind re-enter the body at a
 * recorded return site.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry 0x0201c6c4; limit 0x0201c72c
        public static void FUN_0201C6C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201c6c4u);
            // The return address with bit 0 cleared; the epilogue compares the popped PC with it
            // to tell a plain return from a jump elsewhere.
            uint sentinel = (ctx.R14 & 0xfffffffeu);
            // Set only when an unwind is re-entering this method; a taken address skips the
            // prologue and relies on the registers and stack frame already holding that point's
            // state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201c6dau))
                    goto resume_0x0201c6da;
                if (Recomp.TakePendingResume(0x0201c6f8u))
                    goto resume_0x0201c6f8;
                if (Recomp.TakePendingResume(0x0201c6fau))
                    goto resume_0x0201c6fa;
                if (Recomp.TakePendingResume(0x0201c704u))
                    goto resume_0x0201c704;
                if (Recomp.TakePendingResume(0x0201c706u))
                    goto resume_0x0201c706;
                if (Recomp.TakePendingResume(0x0201c710u))
                    goto resume_0x0201c710;
                if (Recomp.TakePendingResume(0x0201c71au))
                    goto resume_0x0201c71a;
                if (Recomp.TakePendingResume(0x0201c724u))
                    goto label_0x0201c724;
            }
            // Charges the first block's fetch cost, then runs due scheduler events before any
            // register or memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6c0u, 9, true); // code
            Recomp.NoteBlock(ctx, 0x0201c6c4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201c6c4u);
            // Pushes R3–R7 and R14 as six words with R3 lowest, the same order the epilogue pops
            // them; the word at sp+20 comes back as the PC.
            uint oldSp = ctx.R13;
            uint sp = oldSp - 24u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = (oldSp - 24u);
            // Two more words: [R13] keeps the incoming R1 for every call and [R13+4] the current
            // entry pointer; the epilogue adds 8 before popping.
            ctx.R13 = ctx.R13 - 8;
            ctx.R5 = ctx.R0;
            // With R6 starting at 1 and R4 at 0, a count of zero returns 1 without calling
            // anything.
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R6 = 1u;
            ctx.R4 = 0u;
            {
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0u;
                ctx.C = _lhs >= _rhs;
            }
            // Comparing with 0 always sets C, so this lower-or-same branch is taken only when the
            // count is zero.
            if ((!ctx.C || ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c724u, true); // code
                goto label_0x0201c724;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6c0u, 2, true); // code
            ctx.R7 = ctx.R5;
            ctx.R7 = ctx.R7 + 8;
        resume_0x0201c6da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6c0u, 2, true); // code
            Recomp.NoteBlock(ctx, 0x0201c6dau);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201c6dau);
            {
                uint _lhs = ctx.R5;
                uint _rhs = 0u;
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result)) >> 31 != 0u;
            }
            // A null object gives a zero entry without reading memory; both calls still run, with
            // R0 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c704u, true); // code
                goto resume_0x0201c704;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6c0u, 1, true) + CPUTiming.FetchCycles(0x0201c6e0u, 1, true); // codecode
            {
                uint _src = ctx.R7;
                ctx.Z = _src == 0u;
            }
            // R7 is R5+8, so it is zero only when R5 is 0xFFFFFFF8; that case also gives a zero
            // entry.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c6f8u, true); // code
                goto resume_0x0201c6f8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6e0u, 3, true); // code
            // The count is read again on every pass, so the bound follows any change to byte 9; an
            // index at or past it gives a zero entry.
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            {
                uint _lhs = ctx.R4;
                uint _rhs = ctx.R0;
                ctx.C = _lhs >= _rhs;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c6f8u, true); // code
                goto resume_0x0201c6f8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6e0u, 8, true); // code
            // Slot address is R7 + h + 4 + R4 * s, with h the halfword at object+14 and s the
            // halfword at R7 + h; object 0x1000, h 0x10, s 0x20 and index 2 give 0x1008 + 0x10 + 4
            // + 0x40 = 0x105C.
            ctx.R0 = Loads.Halfword(ctx.R5 + 14);
            ctx.R1 = ctx.R7 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R0);
            ctx.R2 = ctx.R1 + 4u;
            ctx.R1 = ctx.R0;
            {
                uint _lhs = ctx.R4;
                uint _rhs = ctx.R1;
                uint result = _lhs * _rhs;
                ctx.R1 = result;
                ctx.R0 = ctx.R2 + ctx.R1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c6fau, true); // code
            goto resume_0x0201c6fa;
        resume_0x0201c6f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6e0u, 1, true); // code
            ctx.R0 = 0u;
        resume_0x0201c6fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6e0u, 2, true); // code
            {
                // A zero slot address skips the load and gives a zero entry.
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result)) >> 31 != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c704u, true); // code
                goto resume_0x0201c704;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c6e0u, 1, true) + CPUTiming.FetchCycles(0x0201c700u, 2, true); // codecode
            // The slot word is an offset from the object, so object 0x1000 with slot word 0x200
            // gives entry 0x1200.
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lhs1 = ctx.R5;
                uint _lhs = _lhs1;
                uint _rhs1 = ctx.R0;
                uint _rhs = _rhs1;
                uint _result = _lhs + _rhs;
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _lhs;
                ctx.V = ((_lhs ^ _result) & (_rhs ^ _result)) >> 31 != 0u;
                ctx.R0 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c706u, true); // code
            goto resume_0x0201c706;
        resume_0x0201c704:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c700u, 1, true); // code
            // Zero entry, with N and Z set as a MOVS would set them.
            ctx.R0 = 0u;
            ctx.N = (int)(ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0u;
        resume_0x0201c706:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c700u, 5, true); // code
            // The entry passes through [R13+4] and R1 is reloaded from [R13], so both calls get
            // the same pair whatever the first call leaves in R0 and R1.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c510u, true); // code
            // Bit 0 set marks a Thumb-state return; PushActiveCall records the site for unwinding.
            ctx.R14 = 0x0201c711u;
            Recomp.PushActiveCall(0x0201c710u);
            FUN_0201C510(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and TryResumeAt rejects this site, the method returns at
            // once; otherwise it continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c710u))
                return;
        resume_0x0201c710:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c700u, 5, true); // code
            {
                // Since R6 starts at 1, ANDing keeps only bit 0: it stays 1 while every result has
                // bit 0 set, e.g. 1 & 3 = 1 but 1 & 2 = 0.
                uint _lhs = ctx.R6;
                uint _rhs = ctx.R0;
                uint _result = _lhs & _rhs;
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.R6 = _result;
            }
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c630u, true); // code
            ctx.R14 = 0x0201c71bu;
            Recomp.PushActiveCall(0x0201c71au);
            FUN_0201C630(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c71au))
                return;
        resume_0x0201c71a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c700u, 3, true) + CPUTiming.FetchCycles(0x0201c720u, 2, true); // codecode
            ctx.R6 = ctx.R6 & ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            ctx.R4 = ctx.R4 + 1;
            {
                uint _lhs = ctx.R4;
                uint _rhs = ctx.R0;
                ctx.C = _lhs >= _rhs;
            }
            // Repeats while the index is below the count; a byte count caps the loop at 255
            // passes.
            if ((ctx.C) == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c6dau, true); // code
                goto resume_0x0201c6da;
            }
        label_0x0201c724:
            uint _savedPC;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201c720u, 3, true); // codecode
                {
                    // Adding zero copies the result into R0 and sets N and Z, clearing C and V.
                    uint _lhs1 = ctx.R6;
                    uint _lhs = _lhs1;
                    uint _rhs1 = 0u;
                    uint _rhs = _rhs1;
                    uint _result = _lhs + _rhs;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0u;
                    ctx.C = _result < _lhs;
                    ctx.V = ((_lhs ^ _result) & (_rhs ^ _result)) >> 31 != 0u;
                    ctx.R0 = _result;
                }
                ctx.R13 = (ctx.R13 + 8u);
                uint spUnwind = ctx.R13;
                {
                    uint _address = spUnwind;
                    ctx.R3 = Memory.Read32(_address);
                    ctx.R4 = Memory.Read32(_address + 4);
                    ctx.R5 = Memory.Read32(_address + 8);
                    ctx.R6 = Memory.Read32(_address + 12);
                    ctx.R7 = Memory.Read32(_address + 16);
                    _savedPC = Memory.Read32(_address + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 6, false); // code
                    ctx.R13 = (spUnwind + 24u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_savedPC, (_savedPC & 1u) != 0u);
                    // A popped address equal to the entry R14 is a plain return.
                    if (((_savedPC & 0xfffffffeu) == sentinel))
                    {
                        break;
                    }
                    // Only the listed addresses resume inside this method; any other address
                    // inside the body, past the entry, throws a jump error, and addresses outside
                    // go through IndirectJump and then TailJump with R14 and the sentinel.
                    switch ((_savedPC & 0xfffffffeu))
                    {
                        case 0x0201c6dau:
                            goto resume_0x0201c6da;
                        case 0x0201c6f8u:
                            goto resume_0x0201c6f8;
                        case 0x0201c6fau:
                            goto resume_0x0201c6fa;
                        case 0x0201c704u:
                            goto resume_0x0201c704;
                        case 0x0201c706u:
                            goto resume_0x0201c706;
                        case 0x0201c724u:
                            goto label_0x0201c724;
                    }
                    {
                        uint jumpTarget = (_savedPC & 0xfffffffeu);
                        if (((jumpTarget >= (0x0201c6c4u + 2u)) && (jumpTarget <= (0x0201c72cu - 4u))))
                        {
                            throw Recomp.JumpError("FUN_0201C6C4", 0x0201c728u, _savedPC);
                        }
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _savedPC);
                        Recomp.TailJump(ctx, _ret, sentinel);
                        break;
                    }
                }
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_savedPC & 1u) << 5), 0xff);
        }
    }
}
