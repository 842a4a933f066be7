/*
 * Five ARM9 Thumb routines run against a shared RecompContext. Each saves R3, R4, R5 and R14 on
 * the emulated stack, stores 0 at the new stack top, sets R3 = 1, R4 = 0 and R5 = 1, and calls one
 * helper. It then returns R0 = R4 when the helper left R0 nonzero and R0 = R5 when it left zero.
 * FUN_02020C00, FUN_02020C1C and FUN_02020C38 also copy R1 into R2 and set R1 to 0xFF before the
 * call, while FUN_02020C54 and FUN_02020C6C pass R1 and R2 through unchanged. Every method adds
 * cycles to Scheduler.Cycles as it goes, lets due events run at entry, and can be re-entered part
 * way through via the pending-resume calls. The return address popped at the end decides whether
 * control goes back to the caller, repeats the tail, or jumps elsewhere, and its bit 0 sets the
 * Thumb bit on exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    /// <summary>
    /// Calls FUN_02020C84 and derives R0 from its result: if the helper keeps R4 and R5, a nonzero
    /// helper R0 gives 0 and a zero helper R0 gives 1. The caller's R14 with bit 0 cleared is held
    /// in target, so a normal return can be told apart from other popped values.
    /// </summary>
    public static void FUN_02020C00(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02020C00u);
        uint target = (uint)(ctx.R14 & ~1u);
        int resumePoint = 0;
        // A pending resume at 0x02020C12 restarts just after the helper call, and one at
        // 0x02020C18 restarts at the tail loop. Both skip the push, but the tail still pops four
        // words, so resuming relies on the frame pushed by the earlier run.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02020C12u))
                resumePoint = 1;
            else if (Recomp.TakePendingResume(0x02020C18u))
                resumePoint = 2;
        }
        if (resumePoint == 0)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C00u, 9, true);
            Recomp.NoteBlock(ctx, 0x02020C00u);
            // Events run only when the cycle count has reached Scheduler.NextEvent, and before any
            // register or memory of this block changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02020C00u);
            {
                // Stores the four words lowest address first and leaves R13 16 bytes lower; with
                // R13 = 0x1000 they land at 0xFF0, 0xFF4, 0xFF8 and 0xFFC.
                uint _sp = ctx.R13;
                uint _addr = (uint)(_sp - 0x10);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32((uint)(_addr + 0x4), ctx.R4);
                Memory.Write32((uint)(_addr + 0x8), ctx.R5);
                Memory.Write32((uint)(_addr + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)(_sp - 0x10);
            }
            {
                // Adding zero leaves R2 equal to R1, so both C and V come out false, and N and Z
                // are left as they were.
                uint X = ctx.R1;
                uint result = X + 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R4 = 0x0u;
            ctx.R1 = 0xFFu;
            ctx.R3 = 0x1u;
            // Writes 0 over the slot that holds the saved R3, so the pop restores R3 as 0 unless
            // the helper rewrites that word.
            Memory.Write32(ctx.R13, ctx.R4);
            {
                // Setting R5 to 1 also clears N and Z. R5 becomes the returned value when the
                // helper reports zero.
                uint value = 0x1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R5 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C84u, true);
            // The link value is the resume address 0x02020C12 with bit 0 set, so the helper
            // returns in Thumb state.
            ctx.R14 = 0x02020C13u;
            PushActiveCall(0x02020C12u);
            Funcs.FUN_02020C84(ctx);
            PopActiveCall();
            // If an unwind is under way and TryResumeAt does not accept 0x02020C12, the method
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C12u)) return;
        }
        // Runs on a fresh pass and on resume point 1. Resume point 2 goes straight to the loop.
        if (resumePoint <= 1)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C00u, 2, true);
            // Z mirrors the helper's R0. Nonzero copies R4, set to 0 before the call, into R5.
            // Zero charges only the branch to 0x02020C18 and leaves R5 as it is.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C00u, 1, true);
                ctx.R5 = ctx.R4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C18u, true);
            }
        }
        uint _pc;
        // The tail runs once. It repeats only when the popped address is 0x02020C18, and every
        // other path leaves through break.
        while (true)
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C00u, 2, true);
            {
                // R0 = R5 + 0, so N and Z follow the value while C and V are false; for R5 = 1
                // this gives R0 = 1 with N and Z both false.
                uint X = ctx.R5;
                uint result = X + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
            }
            // Restores R3, R4 and R5 from the frame, reads the saved return address into _pc, and
            // raises R13 by 16, undoing the push.
            uint ctx_R13 = ctx.R13;
            uint _addr = (uint)(ctx_R13);
            ctx.R3 = (uint)Memory.Read32(_addr);
            ctx.R4 = (uint)Memory.Read32((uint)(_addr + 0x4));
            ctx.R5 = (uint)Memory.Read32((uint)(_addr + 0x8));
            _pc = (uint)Memory.Read32((uint)(_addr + 0xC));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = (uint)(ctx_R13 + 0x10);
            // Bit 0 of the popped address is passed as the flag for the jump cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            // A popped address equal to target, ignoring bit 0, is a plain return and goes
            // straight to break.
            if ((_pc & ~1u) != target)
            {
                if ((_pc & ~1u) == 0x02020C18u)
                    continue;
                // The unsigned subtraction makes this a range test covering 0x02020C02 through
                // 0x02020C1B. Addresses below 0x02020C02 wrap to huge values and fail it. Landing
                // inside the routine anywhere but 0x02020C18 throws JumpError.
                if ((_pc & ~1u) - 0x02020C02u < 0x1Au)
                    throw Recomp.JumpError("FUN_02020C00", 0x02020C1Au, _pc);
                // Any other address is run through IndirectJump. TailJump then gets the R14 held
                // before that call, together with target.
                var savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, savedLR, target);
            }
            break;
        }
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, keeping every
        // other bit.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        return;
    }

    /// <summary>
    /// Same shape as FUN_02020C00, but it calls FUN_02020CD4 and its resume addresses are
    /// 0x02020C2E after the call and 0x02020C34 in the tail.
    /// </summary>
    public static void FUN_02020C1C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02020C1Cu);
        uint target = (uint)(ctx.R14 & ~1u);
        int resumePoint = 0;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02020C2Eu))
                resumePoint = 1;
            else if (Recomp.TakePendingResume(0x02020C34u))
                resumePoint = 2;
        }
        if (resumePoint == 0)
        {
            // The nine entry fetches are split as 2 counted from 0x02020C00 and 7 from 0x02020C20.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C00u, 2, true) + CPUTiming.FetchCycles(0x02020C20u, 7, true);
            Recomp.NoteBlock(ctx, 0x02020C1Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02020C1Cu);
            {
                uint _sp = ctx.R13;
                uint _addr = (uint)(_sp - 0x10);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32((uint)(_addr + 0x4), ctx.R4);
                Memory.Write32((uint)(_addr + 0x8), ctx.R5);
                Memory.Write32((uint)(_addr + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)(_sp - 0x10);
            }
            {
                uint X = ctx.R1;
                uint result = X + 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R4 = 0x0u;
            ctx.R1 = 0xFFu;
            ctx.R3 = 0x1u;
            // The saved-R3 slot becomes 0 here, so R3 reads back as 0 at the pop unless
            // FUN_02020CD4 changes that word.
            Memory.Write32(ctx.R13, ctx.R4);
            {
                uint value = 0x1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R5 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CD4u, true);
            ctx.R14 = 0x02020C2Fu;
            PushActiveCall(0x02020C2Eu);
            Funcs.FUN_02020CD4(ctx);
            PopActiveCall();
            // During an unwind that does not resume at 0x02020C2E, this returns with R13 still 16
            // bytes below its entry value.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C2Eu)) return;
        }
        if (resumePoint <= 1)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C20u, 2, true);
            // With FUN_02020CD4 returning R0 = 7, R5 takes R4 and the tail returns R4. With R0 =
            // 0, R5 keeps 1 and the tail returns it.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C20u, 1, true);
                ctx.R5 = ctx.R4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C34u, true);
            }
        }
        uint _pc;
        while (true)
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C20u, 2, true);
            {
                uint X = ctx.R5;
                uint result = X + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
            }
            uint ctx_R13 = ctx.R13;
            uint _addr = (uint)(ctx_R13);
            ctx.R3 = (uint)Memory.Read32(_addr);
            ctx.R4 = (uint)Memory.Read32((uint)(_addr + 0x4));
            ctx.R5 = (uint)Memory.Read32((uint)(_addr + 0x8));
            _pc = (uint)Memory.Read32((uint)(_addr + 0xC));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = (uint)(ctx_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != target)
            {
                // Returning to 0x02020C34 runs the tail again against the next four stack words.
                if ((_pc & ~1u) == 0x02020C34u)
                    continue;
                // Covers 0x02020C1E through 0x02020C37; for _pc = 0x02020C30 the difference is
                // 0x12, below 0x1A, so JumpError is thrown.
                if ((_pc & ~1u) - 0x02020C1Eu < 0x1Au)
                    throw Recomp.JumpError("FUN_02020C1C", 0x02020C36u, _pc);
                var savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, savedLR, target);
            }
            break;
        }
        // Copies bit 0 of _pc into CPSR bit 5: a popped value of 0x02001235 sets it, and
        // 0x02001234 clears it.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        return;
    }

    /// <summary>
    /// Repeats the FUN_02020C00 setup but calls FUN_02020D10, resuming at 0x02020C4A after the call
    /// or 0x02020C50 in the tail.
    /// </summary>
    public static void FUN_02020C38(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02020C38u);
        uint target = (uint)(ctx.R14 & ~1u);
        int resumePoint = 0;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02020C4Au))
                resumePoint = 1;
            else if (Recomp.TakePendingResume(0x02020C50u))
                resumePoint = 2;
        }
        if (resumePoint == 0)
        {
            // Four fetches from 0x02020C20 plus five from 0x02020C40 add up to the same
            // nine-instruction entry cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C20u, 4, true) + CPUTiming.FetchCycles(0x02020C40u, 5, true);
            Recomp.NoteBlock(ctx, 0x02020C38u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02020C38u);
            {
                uint _sp = ctx.R13;
                uint _addr = (uint)(_sp - 0x10);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32((uint)(_addr + 0x4), ctx.R4);
                Memory.Write32((uint)(_addr + 0x8), ctx.R5);
                Memory.Write32((uint)(_addr + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)(_sp - 0x10);
            }
            {
                uint X = ctx.R1;
                uint result = X + 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R2 = result;
            }
            // This zero fills the stack slot written below and, after a nonzero helper result, is
            // the value moved into R5.
            ctx.R4 = 0x0u;
            ctx.R1 = 0xFFu;
            ctx.R3 = 0x1u;
            Memory.Write32(ctx.R13, ctx.R4);
            {
                uint value = 0x1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R5 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D10u, true);
            ctx.R14 = 0x02020C4Bu;
            PushActiveCall(0x02020C4Au);
            Funcs.FUN_02020D10(ctx);
            PopActiveCall();
            // Returns early during an unwind unless 0x02020C4A is accepted as the resume point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C4Au)) return;
        }
        if (resumePoint <= 1)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C40u, 2, true);
            // Only Z is updated from R0 here; N, C and V keep what the helper left.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C40u, 1, true);
                ctx.R5 = ctx.R4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C50u, true);
            }
        }
        uint _pc;
        while (true)
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C40u, 2, true);
            {
                uint X = ctx.R5;
                uint result = X + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
            }
            uint ctx_R13 = ctx.R13;
            uint _addr = (uint)(ctx_R13);
            ctx.R3 = (uint)Memory.Read32(_addr);
            ctx.R4 = (uint)Memory.Read32((uint)(_addr + 0x4));
            ctx.R5 = (uint)Memory.Read32((uint)(_addr + 0x8));
            _pc = (uint)Memory.Read32((uint)(_addr + 0xC));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = (uint)(ctx_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != target)
            {
                // A return to 0x02020C50 loops to pop another frame instead of leaving.
                if ((_pc & ~1u) == 0x02020C50u)
                    continue;
                // Treats 0x02020C3A through 0x02020C53 as addresses inside this routine.
                if ((_pc & ~1u) - 0x02020C3Au < 0x1Au)
                    throw Recomp.JumpError("FUN_02020C38", 0x02020C52u, _pc);
                var savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, savedLR, target);
            }
            break;
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        return;
    }

    /// <summary>
    /// Unlike the first three methods, it does not touch R1 or R2 before calling FUN_02020C84, so
    /// the helper sees the caller's values. The R3, R4, R5 and stack-slot setup is the same.
    /// </summary>
    public static void FUN_02020C54(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02020C54u);
        uint target = (uint)(ctx.R14 & ~1u);
        int resumePoint = 0;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02020C62u))
                resumePoint = 1;
            else if (Recomp.TakePendingResume(0x02020C68u))
                resumePoint = 2;
        }
        if (resumePoint == 0)
        {
            // Six fetches from 0x02020C40 plus one from 0x02020C60 give seven, two fewer than the
            // methods that also set R1 and R2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C40u, 6, true) + CPUTiming.FetchCycles(0x02020C60u, 1, true);
            Recomp.NoteBlock(ctx, 0x02020C54u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02020C54u);
            {
                uint _sp = ctx.R13;
                uint _addr = (uint)(_sp - 0x10);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32((uint)(_addr + 0x4), ctx.R4);
                Memory.Write32((uint)(_addr + 0x8), ctx.R5);
                Memory.Write32((uint)(_addr + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)(_sp - 0x10);
            }
            ctx.R4 = 0x0u;
            ctx.R3 = 0x1u;
            // Zeroes the lowest frame word, which the epilogue loads back into R3.
            Memory.Write32(ctx.R13, ctx.R4);
            {
                uint value = 0x1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R5 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C84u, true);
            ctx.R14 = 0x02020C63u;
            PushActiveCall(0x02020C62u);
            Funcs.FUN_02020C84(ctx);
            PopActiveCall();
            // Without acceptance of 0x02020C62 during an unwind, the method exits here and the
            // tail never runs.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C62u)) return;
        }
        if (resumePoint <= 1)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C60u, 2, true);
            // Same choice on the helper's R0 as FUN_02020C00, which shares the callee
            // FUN_02020C84.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C60u, 1, true);
                ctx.R5 = ctx.R4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C68u, true);
            }
        }
        uint _pc;
        while (true)
        {
            // The added 1 is charged on each pass of the loop, including repeats after a return to
            // 0x02020C68.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C60u, 2, true);
            {
                uint X = ctx.R5;
                uint result = X + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
            }
            uint ctx_R13 = ctx.R13;
            uint _addr = (uint)(ctx_R13);
            ctx.R3 = (uint)Memory.Read32(_addr);
            ctx.R4 = (uint)Memory.Read32((uint)(_addr + 0x4));
            ctx.R5 = (uint)Memory.Read32((uint)(_addr + 0x8));
            _pc = (uint)Memory.Read32((uint)(_addr + 0xC));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = (uint)(ctx_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != target)
            {
                // A popped address of 0x02020C68 or 0x02020C69 both match, since bit 0 is cleared
                // before the compare.
                if ((_pc & ~1u) == 0x02020C68u)
                    continue;
                // The window is 0x16 wide, covering 0x02020C56 through 0x02020C6B.
                if ((_pc & ~1u) - 0x02020C56u < 0x16u)
                    throw Recomp.JumpError("FUN_02020C54", 0x02020C6Au, _pc);
                var savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, savedLR, target);
            }
            break;
        }
        // The Thumb bit is taken from whichever address ended the loop, including one handled by
        // IndirectJump.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        return;
    }

    /// <summary>
    /// Like FUN_02020C54, but it calls FUN_02020D10 and resumes at 0x02020C7A after the call or
    /// 0x02020C80 in the tail.
    /// </summary>
    public static void FUN_02020C6C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02020C6Cu);
        uint target = (uint)(ctx.R14 & ~1u);
        int resumePoint = 0;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02020C7Au))
                resumePoint = 1;
            else if (Recomp.TakePendingResume(0x02020C80u))
                resumePoint = 2;
        }
        if (resumePoint == 0)
        {
            // All seven entry fetches are charged from 0x02020C60.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C60u, 7, true);
            Recomp.NoteBlock(ctx, 0x02020C6Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02020C6Cu);
            {
                uint _sp = ctx.R13;
                uint _addr = (uint)(_sp - 0x10);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32((uint)(_addr + 0x4), ctx.R4);
                Memory.Write32((uint)(_addr + 0x8), ctx.R5);
                Memory.Write32((uint)(_addr + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)(_sp - 0x10);
            }
            ctx.R4 = 0x0u;
            ctx.R3 = 0x1u;
            Memory.Write32(ctx.R13, ctx.R4);
            {
                uint value = 0x1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R5 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D10u, true);
            ctx.R14 = 0x02020C7Bu;
            PushActiveCall(0x02020C7Au);
            Funcs.FUN_02020D10(ctx);
            PopActiveCall();
            // A failed resume at 0x02020C7A during an unwind returns here with the pushed frame
            // left in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C7Au)) return;
        }
        if (resumePoint <= 1)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C60u, 2, true);
            // Nonzero R0 from FUN_02020D10 selects R4 as the result, and zero keeps R5.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C60u, 1, true);
                ctx.R5 = ctx.R4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C80u, true);
            }
        }
        uint _pc;
        while (true)
        {
            // The tail's fetch cost is counted from 0x02020C80, while the block after the call
            // uses 0x02020C60.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C80u, 2, true);
            {
                uint X = ctx.R5;
                uint result = X + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (0u ^ result)) < 0;
                ctx.R0 = result;
            }
            uint ctx_R13 = ctx.R13;
            uint _addr = (uint)(ctx_R13);
            ctx.R3 = (uint)Memory.Read32(_addr);
            ctx.R4 = (uint)Memory.Read32((uint)(_addr + 0x4));
            ctx.R5 = (uint)Memory.Read32((uint)(_addr + 0x8));
            _pc = (uint)Memory.Read32((uint)(_addr + 0xC));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = (uint)(ctx_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != target)
            {
                // A return to 0x02020C80 repeats the tail with the next frame.
                if ((_pc & ~1u) == 0x02020C80u)
                    continue;
                // Covers 0x02020C6E through 0x02020C83; for _pc = 0x02020C70 the difference is 2,
                // so JumpError is thrown.
                if ((_pc & ~1u) - 0x02020C6Eu < 0x16u)
                    throw Recomp.JumpError("FUN_02020C6C", 0x02020C82u, _pc);
                var savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, savedLR, target);
            }
            break;
        }
        // Sets or clears CPSR bit 5 from bit 0 of the final _pc and keeps every other bit.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        return;
    }

    }

}
