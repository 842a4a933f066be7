/*
 * Sets up the object whose address arrives in R0 and returns that object in R0. It first calls
 * FUN_0202B040 with the incoming R0–R3, then stores 0x0210CAD8 in the object's first word and
 * copies R1, R2, R3 and two stack-passed arguments into fields from 0xE0 to 0xF0. It increments
 * the word R3 points to, zeroes 50 word slots starting at offset 24, and calls the function read
 * from offset 0x14 of the address in the first word, with R1 = R2 = 1. A frame holding R3–R7 and
 * LR stays on the emulated stack across both calls.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BE744(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BE744);
            uint __recomp_ret_addr = ctx.R14 & ~1u;
            uint __recomp_pop_tgt = 0;
            // A pending resume jumps straight to the label after the matching call and skips the
            // prologue, because the frame pushed on the first pass is still in emulated memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BE752u)) { goto L0; }
                if (Recomp.TakePendingResume(0x020BE782u)) { goto L1; }
                if (Recomp.TakePendingResume(0x020BE79Au)) { goto L2; }
            }
            // The block's fetch cost is charged first; when the total reaches the scheduler's next
            // event, HandleEvents runs before any instruction takes effect.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE740u, 7, thumb: true);
            Recomp.NoteBlock(ctx, 0x020BE744);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020BE744);
            }
                uint _t0 = ctx.R13;
                // The push stores six words upward from SP-24, lowest register first. LR lands at
                // SP+20 of the new frame, and the caller's stack arguments start at SP+24.
                uint _t1 = _t0 - 24;
        Memory.Write32(_t1, ctx.R3);
        Memory.Write32(_t1 + 4, ctx.R4);
        Memory.Write32(_t1 + 8, ctx.R5);
        Memory.Write32(_t1 + 12, ctx.R6);
        Memory.Write32(_t1 + 16, ctx.R7);
        Memory.Write32(_t1 + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 6, true);
        ctx.R13 = _t0 - 24;
        ctx.R5 = ctx.R0;
        ctx.R6 = ctx.R1;
        ctx.R7 = ctx.R2;
        // Adding zero copies R3 into R4 and sets N and Z from its value; C and V always come out
        // false.
        uint lhs = ctx.R3;
        uint rhs = 0;
        uint res = lhs + rhs;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = res < lhs;
        ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
        ctx.R4 = res;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B040, thumb: true);
        // LR gets the return address with bit 0 set to mark Thumb, while PushActiveCall records
        // the same address without that bit.
        ctx.R14 = 0x020BE753;
        Recomp.PushActiveCall(0x020BE752);
        Funcs.FUN_0202B040(ctx);
        Recomp.PopActiveCall();
        // If the callee is unwinding and TryResumeAt does not stop here, the function returns at
        // once with its frame still pushed; otherwise it falls through to L0.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE752)) { return; }
        L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE740u, 7, thumb: true) + CPUTiming.FetchCycles(0x020BE760u, 16, thumb: true) + CPUTiming.FetchCycles(0x020BE780u, 1, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE7A0);
        ctx.R0 = 0x0210CAD8;
        // SP+24 and SP+28 are the two words just above the saved registers, which are the first
        // two stack-passed arguments under the ARM calling convention.
        ctx.R1 = Loads.Word(ctx.R13 + 24);
        Memory.Write32(ctx.R5, ctx.R0);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 0xF0;
        Memory.Write32(ctx.R0, ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 0xE4;
        Memory.Write32(ctx.R0, ctx.R7);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 0xE0;
        Memory.Write32(ctx.R0, ctx.R4);
        // The word at the address passed in R3 is incremented in place, after that address has
        // been stored at offset 0xE0.
        ctx.R0 = Loads.Word(ctx.R4);
        ctx.R2 = 0;
        ctx.R0 = ctx.R0 + 1;
        Memory.Write32(ctx.R4, ctx.R0);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 0xE8;
        Memory.Write32(ctx.R0, ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R1 = Loads.Word(ctx.R13 + 28);
        ctx.R0 = ctx.R0 + 0xEC;
        Memory.Write32(ctx.R0, ctx.R1);
        ctx.R1 = ctx.R2;
        L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE780u, 6, thumb: true);
        Recomp.NoteBlock(ctx, 0x020BE782);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020BE782);
        }
        // The slot address is R5 + 24 + R2*4, and R1 holds 0 for every store. R2 runs from 0 to
        // 49, so the last write lands at R5+220 (0xDC), just below the field at 0xE0.
        ctx.R0 = ctx.R2 << 2;
        ctx.R0 = ctx.R5 + ctx.R0;
        ctx.R2 = ctx.R2 + 1;
        Memory.Write32(ctx.R0 + 24, ctx.R1);
        uint lhs70 = ctx.R2;
        uint rhs72 = 0x32;
        // The unsigned compare with 50 repeats the loop while R2 < 50, so it makes exactly 50
        // stores.
        ctx.C = lhs70 >= rhs72;
        if (ctx.C) { }
        else
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE782, thumb: true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE780u, 6, thumb: true);
        lhs = ctx.R5;
        rhs = 0;
        res = lhs + rhs;
        ctx.C = res < lhs;
        ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
        ctx.R0 = res;
        // This reads 0x0210CAD8 back from the object's first word, then takes the call target from
        // offset 0x14 of that address. Bit 0 of the target selects Thumb timing.
        ctx.R3 = Loads.Word(ctx.R0);
        ctx.R1 = 1;
        ctx.R3 = Loads.Word(ctx.R3 + 0x14);
        uint lhs93 = 1;
        ctx.N = (int)lhs93 < 0;
        ctx.Z = lhs93 == 0;
        ctx.R2 = lhs93;
        uint __target = ctx.R3;
        ctx.R14 = 0x020BE79B;
        Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1) != 0);
        ctx.R14 = 0x020BE79B;
        Recomp.LookupFunc(__target)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE79A)) { return; }
        L2:
        do
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE780u, 2, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
            ctx.R0 = res;
            // Pops the frame saved on entry. The saved LR value becomes the branch target, and SP
            // rises by 24.
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R6 = Memory.Read32(addr + 12);
            ctx.R7 = Memory.Read32(addr + 16);
            uint tgt = Memory.Read32(addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt, thumb: (tgt & 1) != 0);
            // A target equal to the caller's return address is the normal return. Because tgt is
            // scoped inside the do block, its value is copied to __recomp_pop_tgt for the tail
            // label.
            if ((tgt & ~1u) == __recomp_ret_addr) { __recomp_pop_tgt = tgt; goto RECOMP_tail_FUN_020BE744; }
            switch (tgt & ~1u)
            {
                case 0x020BE782: goto L1;
                case 0x020BE79A: goto L2;
            }
            // Other addresses inside this function have no label to enter and raise a JumpError.
            // Addresses outside go through IndirectJump, and TailJump receives the R14 value read
            // before the jump.
            if ((tgt & ~1u) >= 0x020BE746 && (tgt & ~1u) <= 0x020BE7A3) throw Recomp.JumpError("FUN_020BE744", 0x020BE79C, tgt);
            uint __retTgt = ctx.R14;
            Recomp.IndirectJump(ctx, tgt);
            Recomp.TailJump(ctx, __retTgt, __recomp_ret_addr);
        } while (false);
            // CPSR bit 5 (Thumb) is copied from bit 0 of the popped return address, so the caller
            // continues in its own instruction set.
            RECOMP_tail_FUN_020BE744:
ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (__recomp_pop_tgt & 0x1) << 5, 0xFF);
        }
    }
}
