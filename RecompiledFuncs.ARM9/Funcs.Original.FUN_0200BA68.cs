/*
 * Runs one guest Thumb routine at 0x0200BA68 as a loop over a pc variable, where each switch case
 * is the block of guest code starting at that address and adds its cycle cost to Scheduler.Cycles.
 * On entry it pushes R4–R7 and LR, reserves 0x1C more stack bytes and keeps the incoming R0 and R1
 * there. It then calls FUN_0200AC9C, FUN_0200ACE8, FUN_02003B80, FUN_02003B9C and FUN_0200ABE0
 * through Call, with early exits that return 6 or 7 in R0. Every exit path goes through
 * PopAndReturn, whose result ends or redirects the loop. A pending resume restarts execution just
 * after the call it names.
 */
using System;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest registers and flags live in ctx: arguments arrive in R0–R3 plus the caller's
        /// stack, the result leaves in R0, and R4–R7 are restored before returning.
        /// </summary>
        public static void FUN_0200BA68(LibRecomp.RecompContext ctx)
        {
            // No block starts at guest address 0, so pc 0 is the loop's stop value; PopAndReturn
            // returns it once control leaves this routine.
            const uint Done = 0;
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200BA68);
            // Bit 0 of LR marks a Thumb return, so it is cleared here and later compared with the
            // popped LR to tell a normal return from a redirected one.
            uint _returnAddr = ctx.R14 & ~1u;
            uint pc = 0x0200BA68;
            // Each resume point is the address just after a Call in this routine, so resuming
            // continues right after that call; if none is taken, pc stays at the entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                ReadOnlySpan<uint> resumePoints =
                [
                    0x0200BA7A, 0x0200BA86, 0x0200BA96, 0x0200BAAE, 0x0200BAC0, 0x0200BACA, 0x0200BAD4,
                    0x0200BAE0, 0x0200BAEC, 0x0200BAF8, 0x0200BB02, 0x0200BB0A, 0x0200BB2C, 0x0200BB32,
                ];
                foreach (uint point in resumePoints)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Blocks end by setting pc and breaking, so the loop keeps dispatching until pc
            // becomes Done, a Call fails, or pc matches no case.
            while (pc != Done)
            {
                switch (pc)
                {
                    case 0x0200BA68:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA60, 9, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200BA68);
                        // Pending scheduler events are serviced at the entry block before any
                        // guest state changes.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200BA68);
                        }
                        uint r13 = ctx.R13;
                        // The five pushed words sit at SP-0x14: R4, R5, R6, R7, then LR at +16.
                        // PopAndReturn reads them back in the same order, so this layout must stay
                        // in step with it.
                        uint _callSp = r13 - 0x00000014;
                        Memory.Write32(_callSp, ctx.R4);
                        Memory.Write32(_callSp + 4, ctx.R5);
                        Memory.Write32(_callSp + 8, ctx.R6);
                        Memory.Write32(_callSp + 12, ctx.R7);
                        Memory.Write32(_callSp + 16, ctx.R14);
                        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_callSp, 5, true);
                        ctx.R13 = r13 - 0x00000014;
                        // After both subtractions SP is 0x30 below the caller's SP. The caller's
                        // stacked arguments therefore start at SP+0x30, and the incoming R0 and R1
                        // go to SP+0x14 and SP+0x18.
                        ctx.R13 = ctx.R13 - 0x0000001c;
                        Memory.Write32(ctx.R13 + 0x00000014, ctx.R0);
                        Memory.Write32(ctx.R13 + 0x00000018, ctx.R1);
                        // R5 keeps the incoming R2 and R6 the incoming R3 across the calls below;
                        // R7 starts at 1 and may be replaced before it is tested at 0x0200BACA.
                        ctx.R5 = ctx.R2;
                        // Adding zero only mirrors the guest flag update: C and V both end up
                        // false, and R6 equals R3.
                        ctx.R6 = AddCV(ctx, ctx.R3, 0x00000000);
                        SetNZ(ctx, 0x00000001);
                        ctx.R7 = 0x00000001;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200AC9C, true);
                        // Bit 0 is set on the return address so the callee returns in Thumb state
                        // to 0x0200BA7A, the next case.
                        ctx.R14 = 0x0200BA7B;
                        // A false result means an unwind is in progress and did not stop at this
                        // site, so the routine leaves at once and keeps its stack frame.
                        if (!Call(ctx, 0x0200BA7A, Funcs.FUN_0200AC9C)) return;
                        pc = 0x0200BA7A;
                        break;
                    }
                    case 0x0200BA7A:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA60, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA80, 3, true);
                        // R4 holds the word at offset 4 of the pointer FUN_0200AC9C returned, and
                        // later blocks read fields relative to R4.
                        ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x00000004);
                        ctx.R0 = 0x00000002;
                        ctx.R1 = 0x00000009;
                        SetNZ(ctx, 0x0000000a);
                        ctx.R2 = 0x0000000a;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200ACE8, true);
                        ctx.R14 = 0x0200BA87;
                        // FUN_0200ACE8 gets the constants 2, 9 and 10 in R0–R2; a nonzero result
                        // skips all remaining work and is returned as is.
                        if (!Call(ctx, 0x0200BA86, Funcs.FUN_0200ACE8)) return;
                        pc = 0x0200BA86;
                        break;
                    case 0x0200BA86:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA80, 2, true);
                        CompareNZCV(ctx, ctx.R0, 0x00000000);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BB32, true);
                            pc = 0x0200BB32;
                            break;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA80, 6, true);
                        // 0x62 << 2 gives the field offset 0x188, which is passed with R1 = 2 to
                        // FUN_02003B80.
                        ctx.R0 = 0x00000062;
                        ctx.R0 = ctx.R0 << 2;
                        ctx.R0 = AddCV(ctx, ctx.R4, ctx.R0);
                        SetNZ(ctx, 0x00000002);
                        ctx.R1 = 0x00000002;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200BA97;
                        if (!Call(ctx, 0x0200BA96, Funcs.FUN_02003B80)) return;
                        pc = 0x0200BA96;
                        break;
                    case 0x0200BA96:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BA80, 5, true);
                        ctx.R0 = 0x00000062;
                        ctx.R0 = ctx.R0 << 2;
                        // When the halfword at R4+0x188 is nonzero, the 0x182 field is skipped and
                        // R7 keeps its value of 1.
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R0);
                        ctx.Z = ctx.R0 == 0x00000000;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BAC0, true);
                            pc = 0x0200BAC0;
                            break;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAA0, 7, true);
                        ctx.R0 = 0x00000062;
                        ctx.R0 = ctx.R0 << 2;
                        // 0x188 - 6 = 0x182, the offset handed to FUN_02003B80 and then read into
                        // R7 in the next block.
                        ctx.R0 = ctx.R0 - 0x00000006;
                        ctx.R0 = AddCV(ctx, ctx.R4, ctx.R0);
                        SetNZ(ctx, 0x00000002);
                        ctx.R1 = 0x00000002;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200BAAF;
                        if (!Call(ctx, 0x0200BAAE, Funcs.FUN_02003B80)) return;
                        pc = 0x0200BAAE;
                        break;
                    case 0x0200BAAE:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAA0, 9, true);
                        ctx.R0 = 0x00000062;
                        ctx.R0 = ctx.R0 << 2;
                        ctx.R0 = ctx.R0 - 0x00000006;
                        ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R0);
                        ctx.R0 = ctx.R4;
                        // The 0x86 field goes through FUN_02003B80 only on the path where R4+0x188
                        // was zero, because the nonzero case jumps past this block.
                        ctx.R0 = AddCV(ctx, ctx.R0, 0x00000086);
                        SetNZ(ctx, 0x00000002);
                        ctx.R1 = 0x00000002;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200BAC1;
                        if (!Call(ctx, 0x0200BAC0, Funcs.FUN_02003B80)) return;
                        pc = 0x0200BAC0;
                        break;
                    case 0x0200BAC0:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAC0, 2, true);
                        // A zero incoming R2 (now R5) makes the routine return 6.
                        CompareZCV(ctx, ctx.R5, 0x00000000);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BACA, true);
                            pc = 0x0200BACA;
                            break;
                        }
                        // The 0x1C local area is released here and PopAndReturn undoes the
                        // five-word push, so every return path frees both parts of the frame.
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAC0, 3, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        SetNZ(ctx, 0x00000006);
                        ctx.R0 = 0x00000006;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BAC8);
                        break;
                    case 0x0200BACA:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAC0, 2, true);
                        // A zero R7 returns 7; R7 is still either 1 or the halfword read from
                        // R4+0x182.
                        CompareZCV(ctx, ctx.R7, 0x00000000);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BAD4, true);
                            pc = 0x0200BAD4;
                            break;
                        }
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAC0, 3, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        SetNZ(ctx, 0x00000007);
                        ctx.R0 = 0x00000007;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BAD2);
                        break;
                    case 0x0200BAD4:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAC0, 6, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = AddCV(ctx, ctx.R0, 0x0000007c);
                        ctx.R1 = 0x00000002;
                        SetNZ(ctx, 0x00000002);
                        // R7 is set to 2 from here on, which sets the limit tested at 0x0200BAEC.
                        ctx.R7 = 0x00000002;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200BAE1;
                        if (!Call(ctx, 0x0200BAE0, Funcs.FUN_02003B80)) return;
                        pc = 0x0200BAE0;
                        break;
                    case 0x0200BAE0:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 3, true);
                        // If R5 equals the word at R4+0x7C, the routine returns 6.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x0000007c);
                        CompareZCV(ctx, ctx.R5, ctx.R0);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BAEC, true);
                            pc = 0x0200BAEC;
                            break;
                        }
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 3, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        SetNZ(ctx, 0x00000006);
                        ctx.R0 = 0x00000006;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BAEA);
                        break;
                    case 0x0200BAEC:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 3, true);
                        // With R7 at 2, the bound is 2 << 8 = 0x200.
                        ctx.R0 = ctx.R7 << 8;
                        CompareZCV(ctx, ctx.R6, ctx.R0);
                        // C set with Z clear means R6 is above R0 without sign. For example, R6 =
                        // 0x201 exceeds 0x200 and returns 6, while R6 = 0x200 continues.
                        if (!ctx.C || ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BAF8, true);
                            pc = 0x0200BAF8;
                            break;
                        }
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 3, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        SetNZ(ctx, 0x00000006);
                        ctx.R0 = 0x00000006;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BAF6);
                        break;
                    case 0x0200BAF8:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 2, true);
                        // A zero incoming R3 (R6) returns 6, so FUN_02003B9C is only reached with
                        // R6 between 1 and 0x200.
                        CompareZCV(ctx, ctx.R6, 0x00000000);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BB02, true);
                            pc = 0x0200BB02;
                            break;
                        }
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BAE0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB00, 1, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        SetNZ(ctx, 0x00000006);
                        ctx.R0 = 0x00000006;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BB00);
                        break;
                    case 0x0200BB02:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB00, 4, true);
                        ctx.R0 = ctx.R5;
                        // FUN_02003B9C receives R5 and R6 as its two arguments; its result is not
                        // read afterwards.
                        ctx.R1 = AddNZCV(ctx, ctx.R6, 0x00000000);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003B9C, false);
                        ctx.R14 = 0x0200BB0B;
                        if (!Call(ctx, 0x0200BB0A, Funcs.FUN_02003B9C)) return;
                        pc = 0x0200BB0A;
                        break;
                    case 0x0200BB0A:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB00, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB20, 6, true);
                        // SP+0x30 is the caller's SP, so halfwords at +0, +4 and +8 are the first
                        // three stacked arguments this routine received.
                        ctx.R0 = ctx.R13 + 0x00000030;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        ctx.R2 = ctx.R5;
                        ctx.R3 = AddCV(ctx, ctx.R6, 0x00000000);
                        // Five outgoing stack words are built at SP..SP+16: the three halfword
                        // arguments, then the saved incoming R0 and R1.
                        Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x00000004);
                        Memory.Write32(ctx.R13 + 4, ctx.R1);
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x00000008);
                        ctx.R1 = 0x00000007;
                        Memory.Write32(ctx.R13 + 8, ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x00000014);
                        Memory.Write32(ctx.R13 + 12, ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x00000018);
                        Memory.Write32(ctx.R13 + 16, ctx.R0);
                        // FUN_0200ABE0 is called with R0 = 15, R1 = 7, R2 = R5 and R3 = R6, plus
                        // the five stacked words.
                        SetNZ(ctx, 0x0000000f);
                        ctx.R0 = 0x0000000f;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200ABE0, true);
                        ctx.R14 = 0x0200BB2D;
                        if (!Call(ctx, 0x0200BB2C, Funcs.FUN_0200ABE0)) return;
                        pc = 0x0200BB2C;
                        break;
                    case 0x0200BB2C:
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB20, 2, true);
                        // A nonzero result from FUN_0200ABE0 is returned unchanged; a zero result
                        // is replaced with R7, which is 2 unless a callee changed it.
                        CompareNZCV(ctx, ctx.R0, 0x00000000);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BB32, true);
                        }
                        else
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB20, 1, true);
                            ctx.R0 = AddNZCV(ctx, ctx.R7, 0x00000000);
                        }
                        pc = 0x0200BB32;
                        break;
                    case 0x0200BB32:
                        // This is the shared exit for the result-carrying paths; R0 is left as set
                        // by the branch that jumped here.
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200BB20, 2, true);
                        ctx.R13 = ctx.R13 + 0x0000001c;
                        pc = PopAndReturn(ctx, _returnAddr, 0x0200BB34);
                        break;
                    // A pc that matches no block ends the routine without popping the frame.
                    default:
                        return;
                }
            }

            // The call site is pushed on an active-call stack for the callee's duration. The call
            // succeeds unless an unwind is running that TryResumeAt does not stop at this site.
            static bool Call(LibRecomp.RecompContext ctx, uint site, Action<LibRecomp.RecompContext> target)
            {
                LibRecomp.ARM9.Recomp.PushActiveCall(site);
                target(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                return !(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(site));
            }

            // This mirrors the flag result of a guest move of an immediate; C and V are left as
            // they were.
            static void SetNZ(LibRecomp.RecompContext ctx, uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
            }

            // N and Z are not touched here. Carry is an unsigned wrap, for example 0xFFFFFFFF + 1
            // = 0, which is below op1, so C is set.
            static uint AddCV(LibRecomp.RecompContext ctx, uint _op1, uint _op2)
            {
                uint _result = _op1 + _op2;
                ctx.C = _result < _op1;
                // V is set when both operands share a sign and the result's sign differs, for
                // example 0x7FFFFFFF + 1 = 0x80000000.
                ctx.V = ((_op1 ^ _result) & (_op2 ^ _result)) >> 31 != 0;
                return _result;
            }

            static uint AddNZCV(LibRecomp.RecompContext ctx, uint _op1, uint _op2)
            {
                uint _result = _op1 + _op2;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = ((_op1 ^ _result) & (_op2 ^ _result)) >> 31 != 0;
                return _result;
            }

            // This is a subtract compare that leaves N unchanged. C means no borrow: 5 - 7 clears
            // C, and 7 - 5 sets it.
            static void CompareZCV(LibRecomp.RecompContext ctx, uint _base, uint _op2)
            {
                uint _result = _base - _op2;
                ctx.Z = _result == 0;
                // V is set when the operands' signs differ and the result's sign differs from
                // _base, for example 0x80000000 - 1.
                ctx.C = _base >= _op2;
                ctx.V = ((_base ^ _op2) & (_base ^ _result)) >> 31 != 0;
            }

            static void CompareNZCV(LibRecomp.RecompContext ctx, uint _base, uint _op2)
            {
                uint _result = _base - _op2;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _base >= _op2;
                ctx.V = ((_base ^ _op2) & (_base ^ _result)) >> 31 != 0;
            }

            // Returns the next pc for the dispatch loop, or Done once control has left this
            // routine.
            static uint PopAndReturn(LibRecomp.RecompContext ctx, uint _returnAddr, uint site)
            {
                uint r13 = ctx.R13;
                uint callSp = r13;
                ctx.R4 = Memory.Read32(callSp);
                ctx.R5 = Memory.Read32(callSp + 4);
                ctx.R6 = Memory.Read32(callSp + 8);
                ctx.R7 = Memory.Read32(callSp + 12);
                // The popped LR value is the return target; bit 0 selects Thumb state and feeds
                // the cycle cost and the CPSR update below.
                uint _returnVal = Memory.Read32(callSp + 16);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(callSp, 5, false);
                ctx.R13 = r13 + 0x00000014;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_returnVal, (_returnVal & 1) != 0);
                uint target = _returnVal & ~1u;
                // Equal to the entry LR is the normal return; anything else means the stacked LR
                // was changed while the frame was live.
                if (target != _returnAddr)
                {
                    // A popped address that is one of this routine's block starts continues inside
                    // the loop instead of leaving.
                    switch (target)
                    {
                        case 0x0200BAC0:
                        case 0x0200BACA:
                        case 0x0200BAD4:
                        case 0x0200BAEC:
                        case 0x0200BAF8:
                        case 0x0200BB02:
                        case 0x0200BB32:
                            return target;
                    }
                    // Unsigned wrap turns this into a range test: addresses from 0x0200BA6A up to
                    // 0x0200BB35 that are not block starts throw, while addresses below the range
                    // wrap to large values and fall through.
                    if (target - 0x0200BA6A < 0xCC) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200BA68", site, _returnVal);
                    uint _t14 = ctx.R14;
                    // Control goes to the outside target through IndirectJump, and TailJump is
                    // then given the saved R14 and the entry return address before the routine
                    // finishes with Done.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _returnVal);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _t14, _returnAddr);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address before handing
                // control back.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((_returnVal & 1) << 5), 0xFF);
                return Done;
            }
        }
    }
}
