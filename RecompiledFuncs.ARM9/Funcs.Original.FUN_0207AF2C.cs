/*
 * Saves R3–R7 and the link register, then treats the word at 0x0219E200 as a base pointer and
 * calls FUN_0206A5FC on base+0x90 with R1=1 and R2=0xE9. If that returns zero, it calls
 * FUN_0206BF14 with the same arguments. It then fills fields from base+0xA4 to base+0xBC with
 * values built from the entry R0 object, the entry R1 and the entry R2 offset, using FUN_020769CC
 * and two FUN_02076A18 calls. If the first call returned zero, it ends by calling FUN_0206A638 on
 * base+0x90. Each call site has a label so an unwound run can re-enter there, and the epilogue
 * routes control by the popped return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable enable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207AF2C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207AF2Cu);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here; the
            // epilogue compares the popped address with this to recognise a plain return to the
            // caller.
            uint ReturnAddress = ctx.R14 & ~1u;

            // A pending resume skips the prologue and jumps to the label after the matching call,
            // so the frame pushed on the first entry is what the later code reads.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207AF42u)) goto L_0207AF42;
                if (Recomp.TakePendingResume(0x0207AF54u)) goto L_0207AF54;
                if (Recomp.TakePendingResume(0x0207AF66u)) goto L_0207AF66;
                if (Recomp.TakePendingResume(0x0207AF70u)) goto L_0207AF70;
                if (Recomp.TakePendingResume(0x0207AF84u)) goto L_0207AF84;
                if (Recomp.TakePendingResume(0x0207AFAAu)) goto L_0207AFAA;
            }

            // The cycle cost of this first block is charged up front, and scheduler events are
            // handled once the count reaches NextEvent.
            Scheduler.Cycles += (long)((CPUTiming.FetchCycles(0x0207AF20u, 10, true) + CPUTiming.FetchCycles(0x0207AF40u, 1, true)));
            Recomp.NoteBlock(ctx, 0x0207AF2Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207AF2Cu);
            uint R_0030 = ctx.R13;
            // Pushes six words, with R3 lowest at the new SP and the link register at SP+20; the
            // R3 slot later doubles as a local for the FUN_0206A5FC result.
            uint U_0035 = R_0030 - 0x18u;
            Memory.Write32(U_0035, ctx.R3);
            Memory.Write32(U_0035 + 4u, ctx.R4);
            Memory.Write32(U_0035 + 8u, ctx.R5);
            Memory.Write32(U_0035 + 12u, ctx.R6);
            Memory.Write32(U_0035 + 16u, ctx.R7);
            Memory.Write32(U_0035 + 20u, ctx.R14);
            Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(U_0035, 6, true));
            ctx.R13 = R_0030 - 0x18u;
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0207AFACu));
            // R7 holds the address of the base pointer, not the pointer itself, and every field
            // access below reloads the word at R7 instead of keeping it in a register.
            ctx.R7 = 0x0219E200u;
            // The entry arguments move into callee-saved registers so they survive the calls: R5
            // takes R0, R6 takes R1 and R4 takes R2.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            uint _lhs = ctx.R0;
            uint _rhs = 0x90u;
            uint _result = _lhs + _rhs;
            ctx.C = _result < _lhs;
            ctx.V = ((_lhs ^ _result) & (_rhs ^ _result)) >> 31 != 0;
            ctx.R0 = _result;
            ctx.R1 = 0x1u;
            uint _dp = (uint)0xE9u;
            ctx.N = (int)_dp < 0;
            ctx.Z = _dp == 0u;
            ctx.R2 = (uint)0xE9u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206A5FCu, true));
            ctx.R14 = 0x0207AF43u;
            Recomp.PushActiveCall(0x0207AF42u);
            Funcs.FUN_0206A5FC(ctx);
            Recomp.PopActiveCall();
            // If an unwind cannot resume at this call site, the function returns at once without
            // popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AF42u)) return;
        L_0207AF42:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AF40u, 3, true));
            // The FUN_0206A5FC result overwrites the saved R3 slot and is reread near the end to
            // decide whether FUN_0206A638 runs.
            Memory.Write32(ctx.R13, ctx.R0);
            uint R_0042 = ctx.R0;
            ctx.Z = R_0042 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0207AF54u, true));
            }
            else
            {
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AF40u, 6, true));
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R1 = 0x1u;
                uint _lhs2 = ctx.R0;
                uint _rhs2 = 0x90u;
                uint _result2 = _lhs2 + _rhs2;
                ctx.C = _result2 < _lhs2;
                ctx.V = ((_lhs2 ^ _result2) & (_rhs2 ^ _result2)) >> 31 != 0;
                ctx.R0 = _result2;
                uint _dp2 = (uint)0xE9u;
                ctx.N = (int)_dp2 < 0;
                ctx.Z = _dp2 == 0u;
                ctx.R2 = (uint)0xE9u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206BF14u, true));
                ctx.R14 = 0x0207AF55u;
                Recomp.PushActiveCall(0x0207AF54u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AF54u)) return;
            }
        L_0207AF54:
            Scheduler.Cycles += (long)((CPUTiming.FetchCycles(0x0207AF40u, 6, true) + CPUTiming.FetchCycles(0x0207AF60u, 3, true)));
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0207AFACu));
            ctx.R7 = 0x0219E200u;
            // The halfword at offset 0x12 of the entry object is written as a full word to
            // base+0xB0 before FUN_020769CC runs on that object and the entry R1.
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x12u);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 0xB0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            uint _lhs3 = ctx.R6;
            uint _rhs3 = 0x0u;
            uint _result3 = _lhs3 + _rhs3;
            ctx.N = (int)_result3 < 0;
            ctx.Z = _result3 == 0u;
            ctx.C = _result3 < _lhs3;
            ctx.V = ((_lhs3 ^ _result3) & (_rhs3 ^ _result3)) >> 31 != 0;
            ctx.R1 = _result3;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020769CCu, true));
            ctx.R14 = 0x0207AF67u;
            Recomp.PushActiveCall(0x0207AF66u);
            Funcs.FUN_020769CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AF66u)) return;
        L_0207AF66:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AF60u, 5, true));
            ctx.R6 = ctx.R0;
            uint _lhs4 = ctx.R5;
            uint _rhs4 = 0x0u;
            uint _result4 = _lhs4 + _rhs4;
            ctx.C = _result4 < _lhs4;
            ctx.V = ((_lhs4 ^ _result4) & (_rhs4 ^ _result4)) >> 31 != 0;
            ctx.R0 = _result4;
            uint _dp3 = (uint)0x0u;
            ctx.N = (int)_dp3 < 0;
            ctx.Z = _dp3 == 0u;
            ctx.R1 = (uint)0x0u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02076A18u, true));
            ctx.R14 = 0x0207AF71u;
            Recomp.PushActiveCall(0x0207AF70u);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AF70u)) return;
        L_0207AF70:
            Scheduler.Cycles += (long)((CPUTiming.FetchCycles(0x0207AF60u, 8, true) + CPUTiming.FetchCycles(0x0207AF80u, 2, true)));
            // base+0xB4 gets R6 minus (R4 plus the FUN_02076A18 result for argument 0). For
            // example, R6=100, R4=10 and a result of 20 store 70, and an unsigned wrap occurs if
            // the sum is larger.
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R6 - ctx.R0;
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 0xB4u;
            Memory.Write32(ctx.R0, ctx.R1);
            uint _lhs5 = ctx.R5;
            uint _rhs5 = 0x0u;
            uint _result5 = _lhs5 + _rhs5;
            ctx.C = _result5 < _lhs5;
            ctx.V = ((_lhs5 ^ _result5) & (_rhs5 ^ _result5)) >> 31 != 0;
            ctx.R0 = _result5;
            ctx.R1 = 0x1u;
            uint _dp4 = (uint)0x1u;
            ctx.N = (int)_dp4 < 0;
            ctx.Z = _dp4 == 0u;
            // R5 is overwritten with 1 once the entry object has been passed in R0, and that 1 is
            // reused as R1 for FUN_0206A638.
            ctx.R5 = (uint)0x1u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02076A18u, true));
            ctx.R14 = 0x0207AF85u;
            Recomp.PushActiveCall(0x0207AF84u);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AF84u)) return;
        L_0207AF84:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AF80u, 14, true));
            // base+0xB8 gets R4 plus the result for argument 1, base+0xBC the FUN_020769CC result
            // and base+0xA4 the constant 5.
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 0xB8u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R1 = 0x5u;
            ctx.R0 = ctx.R0 + 0xBCu;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 0xA4u;
            Memory.Write32(ctx.R0, ctx.R1);
            // Only a stored result of zero, which is the case in which FUN_0206BF14 ran, leads to
            // FUN_0206A638 on base+0x90.
            ctx.R0 = Loads.Word(ctx.R13);
            uint _lhs6 = ctx.R0;
            uint _rhs6 = 0x0u;
            uint _result6 = _lhs6 - _rhs6;
            ctx.N = (int)_result6 < 0;
            ctx.Z = _result6 == 0u;
            ctx.C = _lhs6 >= _rhs6;
            ctx.V = ((_lhs6 ^ _rhs6) & (_lhs6 ^ _result6)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0207AFAAu, true));
            }
            else
            {
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AFA0u, 5, true));
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R1 = ctx.R5;
                uint _lhs7 = ctx.R0;
                uint _rhs7 = 0x90u;
                uint _result7 = _lhs7 + _rhs7;
                ctx.N = (int)_result7 < 0;
                ctx.Z = _result7 == 0u;
                ctx.C = _result7 < _lhs7;
                ctx.V = ((_lhs7 ^ _result7) & (_rhs7 ^ _result7)) >> 31 != 0;
                ctx.R0 = _result7;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206A638u, true));
                ctx.R14 = 0x0207AFABu;
                Recomp.PushActiveCall(0x0207AFAAu);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AFAAu)) return;
            }
        L_0207AFAA:
            uint _ml;
            do
            {
                // Pops R3–R7 and the saved return address, and that popped address picks the next
                // step.
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x0207AFA0u, 1, true));
                uint _ms = ctx.R13;
                uint _mp = _ms;
                ctx.R3 = Memory.Read32(_mp);
                ctx.R4 = Memory.Read32(_mp + 4u);
                ctx.R5 = Memory.Read32(_mp + 8u);
                ctx.R6 = Memory.Read32(_mp + 12u);
                ctx.R7 = Memory.Read32(_mp + 16u);
                _ml = Memory.Read32(_mp + 20u);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_mp, 6, false));
                ctx.R13 = _ms + 0x18u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_ml, (_ml & 1u) != 0u));
                // A match with the caller's address is a normal return, 0x0207AF54 re-enters the
                // body after the fallback call, and 0x0207AFAA repeats the pop.
                if ((_ml & ~1u) == ReturnAddress) goto L_0207AFCC;
                if ((_ml & ~1u) == 0x0207AF54u) goto L_0207AF54;
            } while ((_ml & ~1u) == 0x0207AFAAu);
            // Any other address from 0x0207AF2E to 0x0207AFAF lies inside this function with no
            // label and raises a jump error; addresses outside that range go through IndirectJump
            // and then TailJump toward the caller.
            if ((_ml & ~1u) - 0x0207AF2Eu < 130u)
                throw Recomp.JumpError(nameof(FUN_0207AF2C), 0x0207AFAAu, _ml);
            uint _iri = ctx.R14;
            Recomp.IndirectJump(ctx, _ml);
            Recomp.TailJump(ctx, _iri, ReturnAddress);
        L_0207AFCC:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_ml & 1u) << 5), 0xFF);
        }
    }
}
