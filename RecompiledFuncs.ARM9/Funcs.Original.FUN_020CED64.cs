/*
 * Emulates a short Thumb routine that loads 0xc4 into r0 when r1 is zero and ~0xc3 otherwise, then
 * calls FUN_02026998 and keeps its r0 in r4. It then calls FUN_02026E04, stores 0xc4 and 1 into
 * the two words at the address that call leaves in r0, and returns the first call's result in r0.
 * Cycle costs are added to Scheduler.Cycles block by block. Resume checks at entry and after each
 * call let execution re-enter at the labelled addresses, and the final POP either returns to the
 * caller or dispatches the popped address.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CED64(RecompContext ctx)
        {
        Recomp.NoteEntry(0x020CED64);
        // The caller's return address with the Thumb bit cleared, kept so the popped PC can be
        // compared against it at the end.
        uint r14_CED64 = ctx.R14 & ~1u;
        // When a resume is pending for one of these addresses, execution jumps straight to that
        // label and skips the prologue. For example, 0x020CED76 re-enters right after the first
        // call.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x020CED70)) goto L_20CED70;
            if (Recomp.TakePendingResume(0x020CED72)) goto L_20CED72;
            if (Recomp.TakePendingResume(0x020CED76)) goto L_20CED76;
            if (Recomp.TakePendingResume(0x020CED7C)) goto L_20CED7C;
        }
        // 0x020CED64: PUSH             {r4, lr}
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED60, 3, true);
        Recomp.NoteBlock(ctx, 0x020CED64);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CED64);
        {
            uint addr = ctx.R13;
            // The stack is full-descending: with sp = 0x2000, r4 goes to 0x1FF8 and lr to 0x1FFC,
            // and sp becomes 0x1FF8.
            uint end = addr - 8;
            Memory.Write32(end + 0, ctx.R4);
            Memory.Write32(end + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(end, 2, true);
            ctx.R13 = addr - 8;
        }
        // 0x020CED66: CMP              r1, #0
        {
            uint rn = ctx.R1;
            uint op2 = 0;
            uint aluRes = rn - op2;
            // When the operand is zero, C is always set and V is always clear, so only Z depends
            // on r1.
            ctx.Z = aluRes == 0; ctx.C = rn >= op2; ctx.V = (int)((rn ^ op2) & (rn ^ aluRes)) < 0;
        }
        // 0x020CED68: BEQ              -> 0x020CED70
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CED70, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED60, 3, true);
            // 0x020CED6A: MOV              r0, #0xc3
            ctx.R0 = 0xc3;
            // 0x020CED6C: MVN              r0, r0
            ctx.R0 = ~ctx.R0;
            // The NOT of 0xc3 gives 0xFFFFFF3C, so N is set and Z is clear.
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            // 0x020CED6E: B                -> 0x020CED72
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CED72, true);
            goto L_20CED72;
        }
    L_20CED70:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED60, 1, true);
        // 0x020CED70: MOV              r0, #0xc4
        ctx.R0 = 0xc4;
        ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
    L_20CED72:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED60, 2, true);
        // 0x020CED72: BL               FUN_02026998
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
        // The link value is the next instruction's address with bit 0 set to mark Thumb state.
        ctx.R14 = 0x020CED77;
        Recomp.PushActiveCall(0x020CED76);
        Funcs.FUN_02026998(ctx);
        Recomp.PopActiveCall();
        // While the call stack is unwinding, this frame returns at once unless it is the frame
        // that resumes at 0x020CED76.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CED76)) return;
    L_20CED76:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED60, 3, true);
        // 0x020CED76: ADDS             r4, r0, #0
        {
            // Adding zero copies r0 into r4 and sets N and Z from it, while C and V always come
            // out clear.
            uint rn = ctx.R0, op2 = 0;
            uint result = rn + op2;
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = result < rn; ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
            ctx.R4 = result;
        }
        // 0x020CED78: BL               FUN_02026E04
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
        ctx.R14 = 0x020CED7D;
        Recomp.PushActiveCall(0x020CED7C);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CED7C)) return;
    L_20CED7C:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CED60, 2, true) + CPUTiming.FetchCycles(0x020CED80, 4, true);
        // 0x020CED7C: MOV              r1, #0xc4
        ctx.R1 = 0xc4;
        // 0x020CED7E: STR              r1, [r0]
        Memory.Write32(ctx.R0, ctx.R1);
        // 0x020CED80: MOV              r1, #1
        ctx.R1 = 1;
        // 0x020CED82: STR              r1, [r0, #0x4]
        Memory.Write32(ctx.R0 + 4, ctx.R1);
        // 0x020CED84: ADDS             r0, r4, #0
        {
            uint rn = ctx.R4, op2 = 0;
            uint result = rn + op2;
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = result < rn; ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        // 0x020CED86: POP              {r4, pc}
        {
            uint addr = ctx.R13;
            ctx.R4 = Memory.Read32(addr);
            uint pc = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // A popped PC equal to the saved return address is an ordinary return and falls
            // through to the CPSR update.
            if ((pc & ~1u) != r14_CED64)
            {
                switch (pc & ~1u)
                {
                    case 0x020CED70: goto L_20CED70;
                    case 0x020CED72: goto L_20CED72;
                }
                // Any other target inside this routine, from 0x020CED66 up to 0x020CED87, has no
                // label and raises a jump error.
                if ((pc & ~1u) - 0x020CED66u < 0x22u)
                    throw Recomp.JumpError("FUN_020CED64", 0x020CED86, pc);
                // Targets outside the routine are run as an indirect jump, and control then
                // continues through a tail jump.
                var target_lr = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, target_lr, r14_CED64);
            }
            // Bit 5 (Thumb) is taken from bit 0 of the return address, and only the low byte of
            // CPSR is written.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pc & 0x1u) << 5), 0x000000FF);
        }
        }
    }
}
