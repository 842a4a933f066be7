/*
 * Does the same teardown walk as FUN_020BE7A4, with one more call at the end, and returns the
 * object from R0 in R0. It stores 0x0210CAD8 in the object's first word and passes each nonzero
 * slot of the 50 words from offset 24 to FUN_020BE818. It gives the word at 0xE0 to FUN_0202F410,
 * then calls FUN_0202B05C and FUN_0205799C, each with the object in R0. A saved frame of R3, R4,
 * R5 and LR keeps the slot index in R4 and the object in R5 live across the calls, and a resume
 * label follows each call.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BE7DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BE7DC);
            uint __recomp_ret_addr = ctx.R14 & ~1u;
            // Resuming jumps past the prologue to the label after the matching call, relying on
            // the frame already pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BE7E6u)) { goto L0; }
                if (Recomp.TakePendingResume(0x020BE7F4u)) { goto L1; }
                if (Recomp.TakePendingResume(0x020BE804u)) { goto L2; }
                if (Recomp.TakePendingResume(0x020BE80Au)) { goto L3; }
                if (Recomp.TakePendingResume(0x020BE810u)) { goto L4; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7C0u, 2, thumb: true) + CPUTiming.FetchCycles(0x020BE7E0u, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x020BE7DC);
            // When the cycle count reaches the next scheduled event, HandleEvents runs before the
            // prologue executes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020BE7DC);
            }
                uint _t0 = ctx.R13;
                // The four words R3, R4, R5 and LR are stored upward from SP-16, with LR at the
                // top.
                uint _t1 = _t0 - 16;
        Memory.Write32(_t1, ctx.R3);
        Memory.Write32(_t1 + 4, ctx.R4);
        Memory.Write32(_t1 + 8, ctx.R5);
        Memory.Write32(_t1 + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 4, true);
        ctx.R13 = _t0 - 16;
        ctx.R5 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE814);
        ctx.R0 = 0x0210CAD8;
        ctx.R4 = 0;
        Memory.Write32(ctx.R5, ctx.R0);
        L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7E0u, 5, thumb: true);
        Recomp.NoteBlock(ctx, 0x020BE7E6);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020BE7E6);
        }
        // The slot address is R5 + 24 + R4*4; for R4 = 49 that is R5+220, the last slot before the
        // field at 0xE0.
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
        // Z is set when the slot is zero, so empty slots skip FUN_020BE818.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE7F4, thumb: true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7E0u, 2, thumb: true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE818, thumb: true);
        ctx.R14 = 0x020BE7F5;
        Recomp.PushActiveCall(0x020BE7F4);
        // The callee gets the nonzero slot value in R0.
        Funcs.FUN_020BE818(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE7F4)) { return; }
        L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7E0u, 3, thumb: true);
        ctx.R4 = ctx.R4 + 1;
        uint lhs111 = ctx.R4;
        uint rhs113 = 0x32;
        // An unsigned compare with 50 ends the loop after 50 slots.
        ctx.C = lhs111 >= rhs113;
        if (ctx.C) { }
        else
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE7E6, thumb: true);
            goto L0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE7E0u, 3, thumb: true) + CPUTiming.FetchCycles(0x020BE800u, 2, thumb: true);
        ctx.R0 = ctx.R5;
        uint lhs130 = ctx.R0;
        uint rhs132 = 0xE0;
        // R0 is loaded from R5+0xE0, the field FUN_020BE744 fills from its R3 argument.
        uint res133 = lhs130 + rhs132;
        ctx.N = (int)res133 < 0;
        ctx.Z = res133 == 0;
        ctx.C = res133 < lhs130;
        ctx.V = ((int)((lhs130 ^ res133) & (rhs132 ^ res133)) < 0);
        ctx.R0 = res133;
        ctx.R0 = Loads.Word(ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410, thumb: true);
        ctx.R14 = 0x020BE805;
        Recomp.PushActiveCall(0x020BE804);
        Funcs.FUN_0202F410(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE804)) { return; }
        L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE800u, 3, thumb: true);
        // R0 is reloaded from R5 because the ARM calling convention does not preserve R0 across
        // the previous call.
        uint lhs165 = ctx.R5;
        uint rhs167 = 0;
        uint res168 = lhs165 + rhs167;
        ctx.N = (int)res168 < 0;
        ctx.Z = res168 == 0;
        ctx.C = res168 < lhs165;
        ctx.V = ((int)((lhs165 ^ res168) & (rhs167 ^ res168)) < 0);
        ctx.R0 = res168;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, thumb: true);
        ctx.R14 = 0x020BE80B;
        Recomp.PushActiveCall(0x020BE80A);
        Funcs.FUN_0202B05C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE80A)) { return; }
        L3:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE800u, 3, thumb: true);
        // The object is placed in R0 again for the same reason before FUN_0205799C.
        uint lhs198 = ctx.R5;
        uint rhs200 = 0;
        uint res201 = lhs198 + rhs200;
        ctx.N = (int)res201 < 0;
        ctx.Z = res201 == 0;
        ctx.C = res201 < lhs198;
        ctx.V = ((int)((lhs198 ^ res201) & (rhs200 ^ res201)) < 0);
        ctx.R0 = res201;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, thumb: true);
        ctx.R14 = 0x020BE811;
        Recomp.PushActiveCall(0x020BE810);
        Funcs.FUN_0205799C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE810)) { return; }
        L4:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE800u, 2, thumb: true);
        // R0 = object becomes the function's return value.
        uint lhs227 = ctx.R5;
        uint rhs229 = 0;
        uint res230 = lhs227 + rhs229;
        ctx.N = (int)res230 < 0;
        ctx.Z = res230 == 0;
        ctx.C = res230 < lhs227;
        ctx.V = ((int)((lhs227 ^ res230) & (rhs229 ^ res230)) < 0);
        ctx.R0 = res230;
        // Restores the caller's R3–R5 from the frame and takes the saved LR as the branch target,
        // then raises SP by 16.
        uint sp = ctx.R13;
        uint addr = sp;
        ctx.R3 = Memory.Read32(addr);
        ctx.R4 = Memory.Read32(addr + 4);
        ctx.R5 = Memory.Read32(addr + 8);
        uint tgt = Memory.Read32(addr + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
        ctx.R13 = sp + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(tgt, thumb: (tgt & 1) != 0);
        // A return to the caller goes to the tail; L0 and L1 take popped addresses inside the slot
        // loop.
        if ((tgt & ~1u) == __recomp_ret_addr) { goto RECOMP_tail_FUN_020BE7DC; }
        switch (tgt & ~1u)
        {
            case 0x020BE7E6: goto L0;
            case 0x020BE7F4: goto L1;
        }
        // Any other address within this function has no label and raises a JumpError.
        if ((tgt & ~1u) >= 0x020BE7DE && (tgt & ~1u) <= 0x020BE817) throw Recomp.JumpError("FUN_020BE7DC", 0x020BE812, tgt);
        // R14 is captured before IndirectJump so that TailJump gets the value from before the
        // jump, together with the caller's return address.
        uint __retTgt = ctx.R14;
        Recomp.IndirectJump(ctx, tgt);
        Recomp.TailJump(ctx, __retTgt, __recomp_ret_addr);
        // CPSR bit 5 (Thumb) is copied from the return address bit 0, so the caller continues in
        // its own instruction set.
        RECOMP_tail_FUN_020BE7DC:
        ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (tgt & 0x1) << 5, 0xFF);
        }
    }
}
