/*
 * Runs a guest routine on the object in R0 that tests bit 7 of the halfword at offset 0xAC and
 * returns that bit as 1 or 0 in R0. When the bit is set, it calls FUN_01FF9A60 with R0 = the
 * caller's R1 and R1 = the object + 0x1CC. It then clears the bit and increments the byte at
 * offset 0xBB, which wraps from 255 to 0 because only the low byte is written back. R3, R4, R5 and
 * LR sit in a 16-byte frame, and R4 carries the result across the call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original: FUN_020D70E4
        /// </summary>
        public static void FUN_020D70E4(RecompContext ctx)
        {

            // _returnAddress is the entry LR without its Thumb bit. It is the target the epilogue
            // treats as a plain return.
            Recomp.NoteEntry(0x020D70E4u);
            var _link = ctx.R14;
            var _returnAddress = _link & ~1u;
            // A pending resume can re-enter only at 0x020D70F8, 0x020D7108 or 0x020D7124.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D70F8u)) goto loc_020D70F8;
                if (Recomp.TakePendingResume(0x020D7108u)) goto loc_020D7108;
                if (Recomp.TakePendingResume(0x020D7124u)) goto loc_020D7124;
            }


            loc_020D70E4:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70E0u, 9, true));
            Recomp.NoteBlock(ctx, 0x020D70E4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D70E4u);
            }

            // Frame layout after SP drops by 16: R3 at [SP], R4 at [SP+4], R5 at [SP+8] and LR at
            // [SP+12].
            var _base = ctx.R13;
            var _addr = _base - 16u;
            Memory.Write32(_addr, ctx.R3);
            Memory.Write32(_addr + 4, ctx.R4);
            Memory.Write32(_addr + 8, ctx.R5);
            Memory.Write32(_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, count: 4, true);

            ctx.R13 = _base - 16u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 0xACu;
            // Shifting left by 24 and then right by 31 leaves bit 7 of the halfword. A halfword of
            // 0x0080 gives 1 and 0x007F gives 0. R4 starts at 1 and is cleared only when that bit
            // is 0.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R4 = 0x1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 31;
            var _cmp = ctx.R0 - 0x1u;
            ctx.Z = _cmp == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70F8u, true));
                goto loc_020D70F8;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70E0u, 1, true));
            ctx.R4 = 0u;

            loc_020D70F8:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70E0u, 2, true));
            var _cmp0 = ctx.R4;
            ctx.Z = _cmp0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D7124u, true));
                goto loc_020D7124;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70E0u, 2, true) + CPUTiming.FetchCycles(0x020D7100u, 4, true));
            ctx.R0 = ctx.R1;
            // 0x73 << 2 = 0x1CC, so R1 = object + 0x1CC. The add also sets N, Z, C and V from the
            // sum.
            ctx.R1 = 0x73u;
            ctx.R1 = ctx.R1 << 2;
            var _lhs = ctx.R5;
            var _rhs = ctx.R1;
            var _sum = _lhs + _rhs;
            ctx.N = (int)(_sum) < 0;
            ctx.Z = _sum == 0u;
            ctx.C = _sum < _lhs;
            ctx.V = (int)((_lhs ^ _sum) & (_rhs ^ _sum)) < 0;
            ctx.R1 = _sum;
            Scheduler.Cycles += (long)(2);
            ctx.R14 = 0x020D7109u;
            Recomp.PushActiveCall(0x020D7108u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7108u))
                return;

            loc_020D7108:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7100u, 12, true) + CPUTiming.FetchCycles(0x020D7120u, 2, true));
            // Re-derives object + 0xAC from R5 because R0 and R1 were used for the call. AND NOT
            // 0x80 clears only bit 7, so 0x00C1 becomes 0x0041.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xACu;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x80u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xACu;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xBBu;
            ctx.R0 = Memory.Read8(ctx.R0);
            // R5 is advanced to object + 0xBB for the byte store. The caller's R5 comes back from
            // the frame in the epilogue.
            ctx.R5 = ctx.R5 + 0xBBu;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write8(ctx.R5, (byte)ctx.R0);

            loc_020D7124:
            do
            {
                Scheduler.Cycles += (long)(1 /* ALU */ + CPUTiming.FetchCycles(0x020D7120u, 2, true));
                // Returns R4 in R0 through an add of zero, so the result is 1 or 0. C and V always
                // end up clear.
                var _cmp1 = ctx.R4;
                var _diff = 0u;
                var _result = _cmp1 + _diff;
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _cmp1;
                ctx.V = (int)((_cmp1 ^ _result) & (_diff ^ _result)) < 0;
                ctx.R0 = _result;
                var _sp = ctx.R13;
                var _addr0 = _sp;
                ctx.R3 = Memory.Read32(_addr0);
                ctx.R4 = Memory.Read32(_addr0 + 4);
                ctx.R5 = Memory.Read32(_addr0 + 8);
                var _load = Memory.Read32(_addr0 + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr0, count: 4, false);
                ctx.R13 = _sp + 16u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_load, (_load & 1u) != 0u));
                // jump out of function
                if ((_load & ~1u) != _returnAddress)
                {
                    // Only 0x020D70F8 and 0x020D7124 are dispatched locally. Other targets inside
                    // 0x020D70E6 up to, but not including, 0x020D7128 throw; anything else becomes
                    // an indirect jump followed by a tail jump.
                    var _target = _load & ~1u;
                    if (_target == 0x020D70F8u)
                        goto loc_020D70F8;
                    if (_target == 0x020D7124u)
                        goto loc_020D7124;

                    if ((_load & ~1u) - 0x020D70E6u < 0x42u) {
                        throw Recomp.JumpError("FUN_020D70E4", 0x020D7126u, _load);
                    }
                    var _savedReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, _load);
                    Recomp.TailJump(ctx, _savedReturn, _returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_load & 1u /* thumb */) << 5), 0xFF);
            } while (false);
            return;
        }
    }
}
