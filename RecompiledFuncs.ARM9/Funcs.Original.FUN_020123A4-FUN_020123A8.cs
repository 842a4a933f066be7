/*
 * FUN_020123A4 only returns to its caller. FUN_020123A8 shortens the count byte at R0+4 to R1 and
 * may then pass the shortened run to Funcs.FUN_02012370. It acts only when 0 < R1 < that count. It
 * first calls Funcs.FUN_02012324 with the incoming R0 and R1, then stores R1 as the new count. If
 * that call left R0 non-negative, it calls Funcs.FUN_02012370 with R0 = structure and R1 = new
 * length. All other cases go straight to the shared epilogue, which pops the sixteen-byte frame of
 * R3, R4, R5 and LR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020123A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020123A4);
            // Caller's return address with the Thumb bit cleared; exits compare against it to
            // recognise a plain return.
            uint _020123AC_return = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123A0, 1, true);
            Recomp.NoteBlock(ctx, 0x020123A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020123A4);
            // R14 is the only exit target: a match with the entry return address is a plain
            // return, and anything else goes through IndirectJump and TailJump.
            uint _020123A0_addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_020123A0_addr, (_020123A0_addr & 1) != 0);
            if ((_020123A0_addr & ~1u) != _020123AC_return)
            {
                uint _020123A0_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _020123A0_addr);
                Recomp.TailJump(ctx, _020123A0_lr, _020123AC_return);
            }
            // Copies bit 0 of R14 into the CPSR Thumb bit (bit 5) for the return.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            return;
        }

        public static void FUN_020123A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020123A8);
            uint _020123AC_return = ctx.R14 & 0xFFFFFFFE;
            // The two resume points are the instructions just after each call, so an unwound call
            // can continue where it left off.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020123BC))
                {
                    goto _020123BC;
                }
                if (Recomp.TakePendingResume(0x020123CA))
                {
                    goto _020123CA;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020123A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020123A8);
            uint _020123A8_sp = ctx.R13;
            // LR is saved with R3 to R5 because the calls below overwrite R14; the frame is
            // sixteen bytes below the incoming SP.
            uint _020123B0_addr = _020123A8_sp - 0x00000010;
            Memory.Write32(_020123B0_addr + 0x00000000, ctx.R3);
            Memory.Write32(_020123B0_addr + 0x00000004, ctx.R4);
            Memory.Write32(_020123B0_addr + 0x00000008, ctx.R5);
            Memory.Write32(_020123B0_addr + 0x0000000C, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_020123B0_addr, 4, true);
            ctx.R13 = _020123A8_sp - 0x00000010;
            // R4 = requested length (R1), R5 = structure (R0); both are popped back at the end, so
            // they hold their values across the calls.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            uint _020123A8_cmp = ctx.R4 - 0x00000000;
            ctx.N = (int)_020123A8_cmp < 0;
            ctx.Z = _020123A8_cmp == 0;
            ctx.C = ctx.R4 >= 0x00000000;
            ctx.V = (int)((ctx.R4 ^ 0x00000000) & (ctx.R4 ^ _020123A8_cmp)) < 0;
            // This is a signed test: R4 <= 0 skips everything, so an R1 of 0 or below leaves the
            // structure untouched.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020123CA, true);
                goto _020123CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123A0, 3, true);
            // Reads the current count at R5+4. The signed test continues only when R4 is smaller:
            // R1 = 3 with count 5 goes on, while R1 = 5 with count 5 exits.
            ctx.R2 = Memory.Read8(ctx.R5 + 0x00000004);
            uint _020123B4_cmp = ctx.R4 - ctx.R2;
            ctx.N = (int)_020123B4_cmp < 0;
            ctx.Z = _020123B4_cmp == 0;
            ctx.C = ctx.R4 >= ctx.R2;
            ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ _020123B4_cmp)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020123CA, true);
                goto _020123CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012324, true);
            // Return address 0x020123BC with bit 0 set marks a Thumb return. If unwinding is in
            // progress and cannot resume at 0x020123BC, the function returns at once.
            ctx.R14 = 0x020123BD;
            Recomp.PushActiveCall(0x020123BC);
            Funcs.FUN_02012324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020123BC))
            {
                return;
            }
        _020123BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123A0, 2, true) + CPUTiming.FetchCycles(0x020123C0, 1, true);
            // The count byte takes the new length after the first call, whatever that call
            // returned.
            Memory.Write8(ctx.R5 + 0x00000004, (byte)ctx.R4);
            uint _020123BC_cmp = ctx.R0 - 0x00000000;
            ctx.N = (int)_020123BC_cmp < 0;
            ctx.Z = _020123BC_cmp == 0;
            ctx.C = ctx.R0 >= 0x00000000;
            ctx.V = (int)((ctx.R0 ^ 0x00000000) & (ctx.R0 ^ _020123BC_cmp)) < 0;
            // A negative R0 from FUN_02012324 skips the second call and goes to the epilogue.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020123CA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020123C0, 4, true);
                // R0 = structure, R1 = new length; the length is moved with an add of 0, which
                // also updates the flags.
                ctx.R0 = ctx.R5;
                uint _020123C2_value = ctx.R4;
                uint _020123C2_sum = _020123C2_value + 0x00000000;
                ctx.N = (int)_020123C2_sum < 0;
                ctx.Z = _020123C2_sum == 0;
                ctx.C = _020123C2_sum < _020123C2_value;
                ctx.V = (int)((_020123C2_value ^ _020123C2_sum) & (0x00000000 ^ _020123C2_sum)) < 0;
                ctx.R1 = _020123C2_sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012370, true);
                // Same call pattern as above, resuming at 0x020123CA, which is also the epilogue
                // label.
                ctx.R14 = 0x020123CB;
                Recomp.PushActiveCall(0x020123CA);
                Funcs.FUN_02012370(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020123CA))
                {
                    return;
                }
            }
        _020123CA:
            uint _020123B0_lr;
            // The shared epilogue pops R3 to R5 and the saved LR. The pop repeats only when the
            // popped LR equals this label's own address. Other addresses from 0x020123AA to
            // 0x020123CB raise JumpError.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020123C0, 1, true);
                uint _020123CA_addr = ctx.R13;
                ctx.R3 = Memory.Read32(_020123CA_addr + 0x00000000);
                ctx.R4 = Memory.Read32(_020123CA_addr + 0x00000004);
                ctx.R5 = Memory.Read32(_020123CA_addr + 0x00000008);
                _020123B0_lr = Memory.Read32(_020123CA_addr + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_020123CA_addr, 4, false);
                ctx.R13 = _020123CA_addr + 0x00000010;
                Scheduler.Cycles += CPUTiming.JumpCycles(_020123B0_lr, (_020123B0_lr & 1) != 0);
                if ((_020123B0_lr & ~1u) != _020123AC_return)
                {
                    if ((_020123B0_lr & ~1u) == 0x020123CA)
                    {
                        continue;
                    }
                    if (((_020123B0_lr & ~1u) - 0x020123AA) < 0x00000022)
                    {
                        throw Recomp.JumpError("FUN_020123A8", 0x020123CA, _020123B0_lr);
                    }
                    uint _020123B0_lr_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _020123B0_lr);
                    Recomp.TailJump(ctx, _020123B0_lr_lr, _020123AC_return);
                }
                break;
            }
            while (true);
            // The Thumb bit is taken from the popped LR, not from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_020123B0_lr & 1) << 5), 255);
            return;
        }
    }
}
