/*
 * Fills a structure at R0 from the two-word value in R1 and R2. First the byte at R0 and the count
 * byte at R0+4 are cleared. While the value is nonzero, each pass appends one byte at R0+5+count
 * and replaces the value. Every pass makes two calls with the value in R0:R1 and 10:0 in R2:R3:
 * static_0_0201858C supplies the stored byte, and FUN_02018580's R0:R1 becomes the new value. The
 * bytes are then reversed in place, so the first one produced ends up last, and the halfword at
 * R0+2 is set to count - 1.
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
        public static void FUN_020123CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020123CC);
            // Caller's return address with the Thumb bit cleared; the final exit compares against
            // it to recognise a plain return.
            uint _020123AC_return = ctx.R14 & 0xFFFFFFFE;
            // A pending resume restarts at a loop head or at the instruction after one of the
            // calls, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020123E6))
                {
                    goto _020123E6;
                }
                if (Recomp.TakePendingResume(0x020123FA))
                {
                    goto _020123FA;
                }
                if (Recomp.TakePendingResume(0x0201240A))
                {
                    goto _0201240A;
                }
                if (Recomp.TakePendingResume(0x0201241A))
                {
                    goto _0201241A;
                }
                if (Recomp.TakePendingResume(0x02012426))
                {
                    goto _02012426;
                }
                if (Recomp.TakePendingResume(0x02012436))
                {
                    goto _02012436;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123C0, 10, true) + CPUTiming.FetchCycles(0x020123E0, 3, true);
            Recomp.NoteBlock(ctx, 0x020123CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020123CC);
            uint _020123CC_sp = ctx.R13;
            // Saves R3 to R7 and LR in a 24-byte frame; LR must be kept because each call
            // overwrites R14.
            uint _0201249C_addr = _020123CC_sp - 0x00000018;
            Memory.Write32(_0201249C_addr + 0x00000000, ctx.R3);
            Memory.Write32(_0201249C_addr + 0x00000004, ctx.R4);
            Memory.Write32(_0201249C_addr + 0x00000008, ctx.R5);
            Memory.Write32(_0201249C_addr + 0x0000000C, ctx.R6);
            Memory.Write32(_0201249C_addr + 0x00000010, ctx.R7);
            Memory.Write32(_0201249C_addr + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0201249C_addr, 6, true);
            ctx.R13 = _020123CC_sp - 0x00000018;
            // R5 = structure, R4 = first word, R6 = second word; these stay in callee-saved
            // registers across the calls.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x00000000;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R1 = 0x00000000;
            // Clears the byte at R5 and the count at R5+4 before anything is appended.
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            Memory.Write8(ctx.R5 + 0x00000004, (byte)ctx.R0);
            ctx.R0 = 0;
            // XOR with zero and then OR tests both words at once: Z is set only when both are 0,
            // and a zero value skips the loop, leaving count 0.
            ctx.R1 = ctx.R1 ^ ctx.R6;
            ctx.R0 = ctx.R0 ^ ctx.R4;
            uint _020123CC_or = ctx.R0 | ctx.R1;
            ctx.Z = _020123CC_or == 0;
            ctx.R0 = _020123CC_or;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201241A, true);
                goto _0201241A;
            }
        _020123E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123E0, 10, true);
            Recomp.NoteBlock(ctx, 0x020123E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020123E6);
            // R7 keeps the old count as this pass's slot index, while count+1 is written back
            // first; for example, count 2 stores the byte at R5+7 and leaves count 3.
            ctx.R7 = Memory.Read8(ctx.R5 + 0x00000004);
            ctx.R1 = ctx.R6;
            ctx.R2 = 0x0000000A;
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 1;
            Memory.Write8(ctx.R5 + 0x00000004, (byte)ctx.R0);
            // Builds the arguments R0:R1 = current value and R2:R3 = 10:0. The add of 0 sets C and
            // V as a flag-setting move does, and N and Z match moving 0 into R3.
            uint _020123E6_value = ctx.R4;
            uint _020123E6_sum = _020123E6_value + 0x00000000;
            ctx.C = _020123E6_sum < _020123E6_value;
            ctx.V = (int)((_020123E6_value ^ _020123E6_sum) & (0x00000000 ^ _020123E6_sum)) < 0;
            ctx.R0 = _020123E6_sum;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201858C, false);
            // Returns in Thumb state at 0x020123FA. If unwinding is in progress and cannot resume
            // there, the function returns at once.
            ctx.R14 = 0x020123FB;
            Recomp.PushActiveCall(0x020123FA);
            Funcs.static_0_0201858C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020123FA))
            {
                return;
            }
        _020123FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020123E0, 3, true) + CPUTiming.FetchCycles(0x02012400, 5, true);
            // Stores the low byte of the first call's R0 at R5+5+R7.
            ctx.R1 = ctx.R5 + ctx.R7;
            Memory.Write8(ctx.R1 + 0x00000005, (byte)ctx.R0);
            // The same value and the same 10:0 pair are passed to FUN_02018580.
            ctx.R0 = ctx.R4;
            uint _020123FA_value = ctx.R6;
            uint _020123FA_sum = _020123FA_value + 0x00000000;
            ctx.C = _020123FA_sum < _020123FA_value;
            ctx.V = (int)((_020123FA_value ^ _020123FA_sum) & (0x00000000 ^ _020123FA_sum)) < 0;
            ctx.R1 = _020123FA_sum;
            ctx.R2 = 0x0000000A;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018580, false);
            ctx.R14 = 0x0201240B;
            Recomp.PushActiveCall(0x0201240A);
            Funcs.FUN_02018580(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201240A))
            {
                return;
            }
        _0201240A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012400, 8, true);
            // The second call's R0:R1 becomes the new value. The loop at 0x020123E6 repeats while
            // either word is nonzero.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R1 = 0x00000000;
            ctx.R0 = 0x00000000;
            ctx.R1 = ctx.R1 ^ ctx.R6;
            ctx.R0 = ctx.R0 ^ ctx.R4;
            uint _0201240A_or = ctx.R0 | ctx.R1;
            ctx.Z = _0201240A_or == 0;
            ctx.R0 = _0201240A_or;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020123E6, true);
                goto _020123E6;
            }
        _0201241A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012400, 3, true) + CPUTiming.FetchCycles(0x02012420, 3, true);
            // R2 = first stored byte (R5+5), R3 = last (R5+5+count-1). With a count of 0 or 1, R2
            // >= R3 and the reversal is skipped.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000004);
            ctx.R2 = ctx.R5 + 0x00000005;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R3 = ctx.R0 - 0x00000001;
            ctx.C = ctx.R2 >= ctx.R3;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012436, true);
                goto _02012436;
            }
        _02012426:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012420, 8, true);
            Recomp.NoteBlock(ctx, 0x02012426);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02012426);
            // Swaps the bytes at R2 and R3 and moves both toward the middle. The unsigned test
            // stops the loop when they meet or cross; for example, count 4 swaps slots 0/3, then
            // 1/2.
            ctx.R1 = Memory.Read8(ctx.R2);
            ctx.R0 = Memory.Read8(ctx.R3);
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            Memory.Write8(ctx.R3, (byte)ctx.R1);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R3 = ctx.R3 - 0x00000001;
            ctx.C = ctx.R2 >= ctx.R3;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012426, true);
                goto _02012426;
            }
        _02012436:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012420, 4, true);
            // Writes count - 1 as a halfword at R5+2, so a zero value gives count 0 and the
            // halfword 0xFFFF.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000004);
            uint _02012436_value = ctx.R0;
            uint _02012436_diff = _02012436_value - 0x00000001;
            ctx.N = (int)_02012436_diff < 0;
            ctx.Z = _02012436_diff == 0;
            ctx.C = _02012436_value >= 0x00000001;
            ctx.V = (int)((_02012436_value ^ 0x00000001) & (_02012436_value ^ _02012436_diff)) < 0;
            ctx.R0 = _02012436_diff;
            Memory.Write16(ctx.R5 + 0x00000002, (ushort)ctx.R0);
            // Pops R3 to R7 and the saved LR, then releases the 24-byte frame.
            uint _02012436_addr = ctx.R13;
            ctx.R3 = Memory.Read32(_02012436_addr + 0x00000000);
            ctx.R4 = Memory.Read32(_02012436_addr + 0x00000004);
            ctx.R5 = Memory.Read32(_02012436_addr + 0x00000008);
            ctx.R6 = Memory.Read32(_02012436_addr + 0x0000000C);
            ctx.R7 = Memory.Read32(_02012436_addr + 0x00000010);
            uint _0201249C_lr = Memory.Read32(_02012436_addr + 0x00000014);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_02012436_addr, 6, false);
            ctx.R13 = _02012436_addr + 0x00000018;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0201249C_lr, (_0201249C_lr & 1) != 0);
            // A popped LR other than the entry return address is a jump. The four loop labels are
            // entered directly, and addresses from 0x020123CE to 0x0201243D raise JumpError.
            // Anything else goes through IndirectJump and TailJump.
            if ((_0201249C_lr & ~1u) != _020123AC_return)
            {
                switch (_0201249C_lr & ~1u)
                {
                    case 0x020123E6: goto _020123E6;
                    case 0x0201241A: goto _0201241A;
                    case 0x02012426: goto _02012426;
                    case 0x02012436: goto _02012436;
                }
                if (((_0201249C_lr & ~1u) - 0x020123CE) < 0x00000070)
                {
                    throw Recomp.JumpError("FUN_020123CC", 0x0201243C, _0201249C_lr);
                }
                uint _0201249C_lr_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _0201249C_lr);
                Recomp.TailJump(ctx, _0201249C_lr_lr, _020123AC_return);
            }
            // The Thumb bit for the return is taken from bit 0 of the popped LR.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_0201249C_lr & 1) << 5), 255);
            return;
        }
    }
}
