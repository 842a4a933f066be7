/*
 * Runs the guest routine at 0x2088E44 on the emulated CPU state in ctx. It saves R3 and the return
 * address on the emulated stack, calls FUN_02087174 with R0 set to 200, and stores that call's
 * result plus one as a word at 0x21A5C98 + 84. Each step also adds CPUTiming cycle costs to
 * Scheduler.Cycles, and a pending resume at 0x2088E4C skips straight to the code after the call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x02088E44_1
            public static void FUN_02088E44(RecompContext ctx) {
                Recomp.NoteEntry(34115140); // 0x2088E44
                // Caller's return address with bit 0 cleared; a popped return address equal to it
                // means a plain return to the caller.
                uint _scrT1 = ctx.R14 & 0xfffffffe;
                uint _d1, _d2, _d3;
                // Taking a pending resume at 0x2088E4C skips the prologue and the call, and
                // execution continues at the addition below.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2088E4C)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E40, 4, true);
                Recomp.NoteBlock(ctx, 0x2088E44);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2088E44); }
                _d1 = ctx.R13;
                _d2 = _d1 - 8;
                Memory.Write32(_d2, ctx.R3);
                // The frame is 8 bytes, with R3 at SP-8 and R14 at SP-4, and it is read back in
                // the same order at the end.
                Memory.Write32(_d2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_d2, 2, true);
                ctx.R13 = _d1 - 8;
                _d3 = 200;
                ctx.N = (int)_d3 < 0;
                ctx.Z = _d3 == 0;
                ctx.R0 = _d3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174, true);
                // Return address 0x2088E4C with bit 0 set, which marks a Thumb-state return.
                ctx.R14 = 0x2088E4D;
                Recomp.PushActiveCall(0x2088E4C);
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding toward an address this routine cannot resume at, stop
                // here and let the unwinding continue outward.
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2088E4C)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2088E40, 4, true);
                uint _s1 = ctx.R0; uint _s2 = 1; uint _s3 = _s1 + _s2;
                // Flags follow an add: C is set when the unsigned sum wraps, so R0 = 0xFFFFFFFF
                // gives R1 = 0 with Z and C set, and V is set when two operands of the same sign
                // give a result of the other sign.
                ctx.N = (int)_s3 < 0; ctx.Z = _s3 == 0; ctx.C = _s3 < _s1;
                ctx.V = (int)((_s1 ^ _s3) & (_s2 ^ _s3)) < 0;
                ctx.R1 = _s3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088E54);
                ctx.R0 = 0x21A5C98;
                // Example: a result of 5 from FUN_02087174 stores 6 at 0x21A5CEC.
                Memory.Write32(ctx.R0 + 84, ctx.R1);
                uint _rb4 = ctx.R13;
                uint _rsp5 = _rb4;
                ctx.R3 = Memory.Read32(_rsp5);
                uint _t6 = Memory.Read32(_rsp5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rsp5, 2, false);
                ctx.R13 = _rb4 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1) != 0u);
                // If the popped return address differs from the caller's, a target inside this
                // routine (0x2088E46 up to 0x2088E57) throws, and any other target goes to
                // IndirectJump and then to TailJump with the saved R14.
                if ((_t6 & ~1u) != _scrT1) {
                    if ((_t6 & ~1u) - 0x2088E46u < 0x12u) { throw Recomp.JumpError("FUN_02088E44", 0x2088E52, _t6); }
                    uint _target8 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t6);
                    Recomp.TailJump(ctx, _target8, _scrT1);
                }
                // Sets or clears CPSR bit 5, the Thumb bit, from bit 0 of the return address, so a
                // target with bit 0 clear continues in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(Convert.ToInt32((_t6 & 1)) << 5), mask: 0xFF);
            }

        }
    }
}
