/*
 * Saves R4 and the link register, keeps the R0 argument in R4 and calls FUN_0205E774. When that
 * call returns 1, nothing more is done. For any other result, it computes 0x021A1B8C plus R4 times
 * 0x256 and passes that to FUN_0207AF2C with R1 and R2 both zero. Labels after each call let an
 * unwound run re-enter, and the epilogue pops R4 and the return address and routes control by that
 * address.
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
        public static void FUN_0207AFB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207AFB0u);
            // Bit 0 is cleared so the masked popped return address can be compared with it
            // whatever the Thumb state.
            uint ReturnAddress = ctx.R14 & ~1u;

            // A pending resume jumps past the prologue to the label after the matching call,
            // relying on the R4 and link words pushed on the first entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207AFB8u)) goto L_0207AFB8;
                if (Recomp.TakePendingResume(0x0207AFCCu)) goto L_0207AFCC;
            }

            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AFA0u, 4, true));
            Recomp.NoteBlock(ctx, 0x0207AFB0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207AFB0u);
            uint R_0026 = ctx.R13;
            uint U_0031 = R_0026 - 0x8u;
            Memory.Write32(U_0031, ctx.R4);
            Memory.Write32(U_0031 + 4u, ctx.R14);
            Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(U_0031, 2, true));
            ctx.R13 = R_0026 - 0x8u;
            uint _lhs = ctx.R0;
            uint _rhs = 0x0u;
            uint _result = _lhs + _rhs;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0u;
            ctx.C = _result < _lhs;
            ctx.V = ((_lhs ^ _result) & (_rhs ^ _result)) >> 31 != 0;
            // R4 keeps the argument because R0 is read back as the FUN_0205E774 result.
            ctx.R4 = _result;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0205E774u, true));
            ctx.R14 = 0x0207AFB9u;
            Recomp.PushActiveCall(0x0207AFB8u);
            Funcs.FUN_0205E774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AFB8u)) return;
        L_0207AFB8:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0207AFA0u, 2, true));
            uint _lhs2 = ctx.R0;
            uint _rhs2 = 0x1u;
            uint _result2 = _lhs2 - _rhs2;
            ctx.N = (int)_result2 < 0;
            ctx.Z = _result2 == 0u;
            ctx.C = _lhs2 >= _rhs2;
            ctx.V = ((_lhs2 ^ _rhs2) & (_lhs2 ^ _result2)) >> 31 != 0;
            // Z is set only for a result of exactly 1, so 0 or any other value takes the
            // FUN_0207AF2C path.
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0207AFCCu, true));
            }
            else
            {
                Scheduler.Cycles += (long)((CPUTiming.FetchCycles(0x0207AFA0u, 2, true) + CPUTiming.FetchCycles(0x0207AFC0u, 6, true)));
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0207AFD0u));
                ctx.R0 = 0x256u;
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0207AFD4u));
                ctx.R1 = 0x021A1B8Cu;
                // The index is scaled by 0x256 with 32-bit wraparound; R4=2 gives 0x4AC and so a
                // pointer of 0x021A2038.
                uint _m = ctx.R4 * ctx.R0;
                ctx.R0 = (uint)_m;
                uint _lhs3 = ctx.R1;
                uint _rhs3 = ctx.R0;
                uint _result3 = _lhs3 + _rhs3;
                ctx.C = _result3 < _lhs3;
                ctx.V = ((_lhs3 ^ _result3) & (_rhs3 ^ _result3)) >> 31 != 0;
                ctx.R0 = _result3;
                // With R1 and R2 zero, FUN_0207AF2C passes 0 as the second argument to
                // FUN_020769CC and adds no offset to the FUN_02076A18 results it stores at
                // base+0xB4 and base+0xB8.
                ctx.R1 = 0x0u;
                uint _dp = (uint)0x0u;
                ctx.N = (int)_dp < 0;
                ctx.Z = _dp == 0u;
                ctx.R2 = (uint)0x0u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0207AF2Cu, true));
                ctx.R14 = 0x0207AFCDu;
                Recomp.PushActiveCall(0x0207AFCCu);
                Funcs.FUN_0207AF2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207AFCCu)) return;
            }
        L_0207AFCC:
            uint _ml;
            do
            {
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x0207AFC0u, 1, true));
                uint _ms = ctx.R13;
                uint _mp = _ms;
                ctx.R4 = Memory.Read32(_mp);
                _ml = Memory.Read32(_mp + 4u);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_mp, 2, false));
                ctx.R13 = _ms + 0x8u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_ml, (_ml & 1u) != 0u));
                // Only a popped address equal to the caller's exits the loop directly. 0x0207AFCC
                // repeats the pop, an address from 0x0207AFB2 to 0x0207AFD7 throws a jump error,
                // and any other address goes through IndirectJump and TailJump.
                if ((_ml & ~1u) != ReturnAddress)
                {
                    if ((_ml & ~1u) == 0x0207AFCCu) continue;
                    if ((_ml & ~1u) - 0x0207AFB2u < 38u)
                        throw Recomp.JumpError(nameof(FUN_0207AFB0), 0x0207AFCCu, _ml);
                    uint _iri = ctx.R14;
                    Recomp.IndirectJump(ctx, _ml);
                    Recomp.TailJump(ctx, _iri, ReturnAddress);
                }
                break;
            } while (true);
            // The Thumb state follows bit 0 of the return address in the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_ml & 1u) << 5), 0xFF);
        }
    }
}
