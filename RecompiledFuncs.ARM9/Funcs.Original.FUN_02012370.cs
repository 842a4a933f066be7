/*
 * Adds one to the last of R1 bytes that start five bytes past R0, carrying like a base-ten
 * counter. A byte below 9 is raised and stored, and the function returns. A byte of 9 or more
 * becomes 0, and the carry moves to the byte before it. When the carry reaches the first byte,
 * that byte is set to 1 and the signed halfword at R0+2 is increased by one. R3 and R4 are pushed
 * on entry and popped on both exits, and each exit returns through R14 with the same jump
 * dispatch.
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
        public static void FUN_02012370(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02012370);
            // Caller's return address with the Thumb bit cleared; each exit compares its branch
            // target against this to tell a plain return from a jump.
            uint _020123AC_return = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at one of the three block addresses restarts execution at that
            // block, skipping the prologue and the stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201237A))
                {
                    goto _0201237A;
                }
                if (Recomp.TakePendingResume(0x02012388))
                {
                    goto _02012388;
                }
                if (Recomp.TakePendingResume(0x0201239C))
                {
                    goto _0201239C;
                }
            }
            // Block cost is charged up front, and HandleEvents runs whenever the accumulated
            // Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012360, 5, true);
            Recomp.NoteBlock(ctx, 0x02012370);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02012370);
            uint _02012370_sp = ctx.R13;
            // Pushes R3 and R4 as an eight-byte frame below SP; the stores use the new address
            // before SP itself is lowered.
            uint _0201237C_addr = _02012370_sp - 0x00000008;
            Memory.Write32(_0201237C_addr + 0x00000000, ctx.R3);
            Memory.Write32(_0201237C_addr + 0x00000004, ctx.R4);
            // The two-word store is charged less than two separate accesses by subtracting the
            // SequentialSaving amount.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0201237C_addr, 2, true);
            ctx.R13 = _02012370_sp - 0x00000008;
            // R3 = address of the first digit (R0+5), R4 = address of the last one (R0+5+R1-1);
            // for example R1 = 3 gives R4 = R0+7.
            ctx.R3 = ctx.R0 + 0x00000005;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R4 = ctx.R1 - 0x00000001;
            // R1 holds the zero that is written into each digit that overflows.
            ctx.R1 = 0x00000000;
        _0201237A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012360, 3, true);
            Recomp.NoteBlock(ctx, 0x0201237A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201237A);
            // Loop head: with digits 1,9,9 the loop writes 0 at R0+7, then 0 at R0+6, then raises
            // R0+5 to 2 and returns with R0 = 2.
            ctx.R2 = Memory.Read8(ctx.R4);
            ctx.C = ctx.R2 >= 0x00000009;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012388, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012380, 4, true);
                // Adds one with full NZCV updates; the new digit is both the byte stored at R4 and
                // the value left in R0.
                uint _0201237A_sum = ctx.R2 + 0x00000001;
                ctx.N = (int)_0201237A_sum < 0;
                ctx.Z = _0201237A_sum == 0;
                ctx.C = _0201237A_sum < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ _0201237A_sum) & (0x00000001 ^ _0201237A_sum)) < 0;
                ctx.R0 = _0201237A_sum;
                Memory.Write8(ctx.R4, (byte)ctx.R0);
                // Pops the saved R3 and R4 and releases the frame before branching to R14.
                uint _0201237A_sp = ctx.R13;
                ctx.R3 = Memory.Read32(_0201237A_sp + 0x00000000);
                ctx.R4 = Memory.Read32(_0201237A_sp + 0x00000004);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0201237A_sp, 2, false);
                ctx.R13 = _0201237A_sp + 0x00000008;
                uint _0201237A_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0201237A_target, (_0201237A_target & 1) != 0);
                // A target other than the entry return address is a jump. The known labels are
                // entered directly, and any other address from 0x02012372 up to 0x30 bytes on
                // raises JumpError. Outside addresses go through IndirectJump and then TailJump.
                if ((_0201237A_target & ~1u) != _020123AC_return)
                {
                    switch (_0201237A_target & ~1u)
                    {
                        case 0x0201237A: goto _0201237A;
                        case 0x02012388: goto _02012388;
                        case 0x0201239C: goto _0201239C;
                    }
                    if (((_0201237A_target & ~1u) - 0x02012372) < 0x00000030)
                    {
                        throw Recomp.JumpError("FUN_02012370", 0x02012386, _0201237A_target);
                    }
                    uint _0201237A_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _0201237A_target);
                    Recomp.TailJump(ctx, _0201237A_lr, _020123AC_return);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of R14, so the caller continues in
                // the state its return address names.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
        _02012388:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012380, 2, true);
            // Reached on a carry: if R4 is not yet the first digit, the carry continues at
            // 0x0201239C.
            ctx.Z = (ctx.R4 - ctx.R3) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201239C, true);
                goto _0201239C;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012380, 8, true);
            // The carry ran past the first digit, and the later digits are already 0, so 9,9,9
            // becomes 1,0,0.
            ctx.R1 = 0x00000001;
            Memory.Write8(ctx.R4, (byte)ctx.R1);
            ctx.R1 = 0x00000002;
            // Reads the signed halfword at R0+2, adds one and stores it back; R0 still points at
            // the structure on this exit.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            uint _02012388_value = ctx.R1;
            uint _02012388_sum = _02012388_value + 0x00000001;
            ctx.N = (int)_02012388_sum < 0;
            ctx.Z = _02012388_sum == 0;
            ctx.C = _02012388_sum < _02012388_value;
            ctx.V = (int)((_02012388_value ^ _02012388_sum) & (0x00000001 ^ _02012388_sum)) < 0;
            ctx.R1 = _02012388_sum;
            Memory.Write16(ctx.R0 + 0x00000002, (ushort)ctx.R1);
            uint _02012388_sp = ctx.R13;
            ctx.R3 = Memory.Read32(_02012388_sp + 0x00000000);
            ctx.R4 = Memory.Read32(_02012388_sp + 0x00000004);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_02012388_sp, 2, false);
            ctx.R13 = _02012388_sp + 0x00000008;
            uint _02012388_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_02012388_target, (_02012388_target & 1) != 0);
            if ((_02012388_target & ~1u) != _020123AC_return)
            {
                switch (_02012388_target & ~1u)
                {
                    case 0x0201237A: goto _0201237A;
                    case 0x02012388: goto _02012388;
                    case 0x0201239C: goto _0201239C;
                }
                if (((_02012388_target & ~1u) - 0x02012372) < 0x00000030)
                {
                    throw Recomp.JumpError("FUN_02012370", 0x0201239A, _02012388_target);
                }
                uint _02012388_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _02012388_target);
                Recomp.TailJump(ctx, _02012388_lr, _020123AC_return);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            return;
        _0201239C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012380, 2, true) + CPUTiming.FetchCycles(0x020123A0, 1, true);
            // Clears the overflowed digit with the 0 in R1, steps R4 back one byte and loops to
            // test the previous digit.
            Memory.Write8(ctx.R4, (byte)ctx.R1);
            ctx.R4 = ctx.R4 - 0x00000001;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201237A, true);
            goto _0201237A;
        }
    }
}
