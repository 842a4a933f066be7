/*
 * Takes apart an object set up by FUN_020BE744 and returns that object in R0. It first stores
 * 0x0210CAD8 in the object's first word. It then walks the 50 word slots from offset 24 and passes
 * each nonzero slot in R0 to FUN_020BE818. Next it calls FUN_0202F410 with the word at offset
 * 0xE0, and FUN_0202B05C with the object itself. R4 holds the slot index and R5 the object across
 * every call; the entry push keeps the caller's values of both.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BE7A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BE7A4);
            uint __recomp_ret_addr = ctx.R14 & ~1u;
            // A pending resume re-enters after the matching call and skips the push, because the
            // frame from the first pass is still on the emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BE7AEu)) { goto L0; }
                if (Recomp.TakePendingResume(0x020BE7BCu)) { goto L1; }
                if (Recomp.TakePendingResume(0x020BE7CCu)) { goto L2; }
                if (Recomp.TakePendingResume(0x020BE7D2u)) { goto L3; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7A0u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020BE7A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020BE7A4);
            }
                uint _t0 = ctx.R13;
                // The push writes R3, R4, R5 and LR as four words upward from SP-16, so the saved
                // LR sits at SP+12.
                uint _t1 = _t0 - 16;
        Memory.Write32(_t1, ctx.R3);
        Memory.Write32(_t1 + 4, ctx.R4);
        Memory.Write32(_t1 + 8, ctx.R5);
        Memory.Write32(_t1 + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 4, true);
        ctx.R13 = _t0 - 16;
        ctx.R5 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE7D8);
        ctx.R0 = 0x0210CAD8;
        ctx.R4 = 0;
        Memory.Write32(ctx.R5, ctx.R0);
        L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7A0u, 5, thumb: true);
        Recomp.NoteBlock(ctx, 0x020BE7AE);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020BE7AE);
        }
        // Slot i is read from R5 + 24 + i*4; for i = 2 that is R5+32. Comparing it with zero sets
        // Z, and a zero slot skips the call.
        ctx.R0 = ctx.R4 << 2;
        ctx.R0 = ctx.R5 + ctx.R0;
        ctx.R0 = Loads.Word(ctx.R0 + 24);
        uint lhs50 = ctx.R0;
        uint rhs51 = 0;
        uint res52 = lhs50 - rhs51;
        ctx.N = (int)res52 < 0;
        ctx.Z = res52 == 0;
        ctx.C = lhs50 >= rhs51;
        ctx.V = ((int)((lhs50 ^ rhs51) & (lhs50 ^ res52)) < 0);
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE7BC, thumb: true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7A0u, 2, thumb: true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE818, thumb: true);
        ctx.R14 = 0x020BE7BD;
        Recomp.PushActiveCall(0x020BE7BC);
        // R0 still holds the nonzero slot value, and it is passed as the argument.
        Funcs.FUN_020BE818(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE7BC)) { return; }
        L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7A0u, 2, thumb: true) + CPUTiming.FetchCycles(0x020BE7C0u, 1, thumb: true);
        // The incremented index is compared unsigned with 50, so the walk ends after slot 49.
        ctx.R4 = ctx.R4 + 1;
        uint lhs111 = ctx.R4;
        uint rhs113 = 0x32;
        ctx.C = lhs111 >= rhs113;
        if (ctx.C) { }
        else
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE7AE, thumb: true);
            goto L0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7C0u, 5, thumb: true);
        ctx.R0 = ctx.R5;
        uint lhs128 = ctx.R0;
        uint rhs130 = 0xE0;
        // R0 becomes the word at R5+0xE0, the pointer FUN_020BE744 stores there from its R3
        // argument.
        uint res131 = lhs128 + rhs130;
        ctx.N = (int)res131 < 0;
        ctx.Z = res131 == 0;
        ctx.C = res131 < lhs128;
        ctx.V = ((int)((lhs128 ^ res131) & (rhs130 ^ res131)) < 0);
        ctx.R0 = res131;
        ctx.R0 = Loads.Word(ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410, thumb: true);
        ctx.R14 = 0x020BE7CD;
        Recomp.PushActiveCall(0x020BE7CC);
        Funcs.FUN_0202F410(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE7CC)) { return; }
        L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7C0u, 3, thumb: true);
        // R0 is set back to the object for FUN_0202B05C. The add of zero only updates flags.
        uint lhs160 = ctx.R5;
        uint rhs162 = 0;
        uint res163 = lhs160 + rhs162;
        ctx.N = (int)res163 < 0;
        ctx.Z = res163 == 0;
        ctx.C = res163 < lhs160;
        ctx.V = ((int)((lhs160 ^ res163) & (rhs162 ^ res163)) < 0);
        ctx.R0 = res163;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, thumb: true);
        ctx.R14 = 0x020BE7D3;
        Recomp.PushActiveCall(0x020BE7D2);
        Funcs.FUN_0202B05C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE7D2)) { return; }
        L3:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE7C0u, 2, thumb: true);
        // The object goes back into R0 as the return value before the frame is popped.
        uint lhs185 = ctx.R5;
        uint rhs187 = 0;
        uint res188 = lhs185 + rhs187;
        ctx.N = (int)res188 < 0;
        ctx.Z = res188 == 0;
        ctx.C = res188 < lhs185;
        ctx.V = ((int)((lhs185 ^ res188) & (rhs187 ^ res188)) < 0);
        ctx.R0 = res188;
        // This pop restores the caller's R3–R5 and reads the saved LR as the branch target, then
        // raises SP by 16.
        uint sp = ctx.R13;
        uint addr = sp;
        ctx.R3 = Memory.Read32(addr);
        ctx.R4 = Memory.Read32(addr + 4);
        ctx.R5 = Memory.Read32(addr + 8);
        uint tgt = Memory.Read32(addr + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
        ctx.R13 = sp + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(tgt, thumb: (tgt & 1) != 0);
        // The normal return goes to the tail that copies the Thumb bit. L0 and L1 take a popped
        // address inside the loop; any other address in this function throws, and outside
        // addresses go through IndirectJump and then TailJump.
        if ((tgt & ~1u) == __recomp_ret_addr) { goto RECOMP_tail_FUN_020BE7A4; }
        switch (tgt & ~1u)
        {
            case 0x020BE7AE: goto L0;
            case 0x020BE7BC: goto L1;
        }
        if ((tgt & ~1u) >= 0x020BE7A6 && (tgt & ~1u) <= 0x020BE7DB) throw Recomp.JumpError("FUN_020BE7A4", 0x020BE7D4, tgt);
        uint __retTgt = ctx.R14;
        Recomp.IndirectJump(ctx, tgt);
        Recomp.TailJump(ctx, __retTgt, __recomp_ret_addr);
        // CPSR bit 5 (Thumb) is copied from the return address bit 0, so the caller continues in
        // its own instruction set.
        RECOMP_tail_FUN_020BE7A4:
        ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (tgt & 0x1) << 5, 0xFF);
        }
    }
}
