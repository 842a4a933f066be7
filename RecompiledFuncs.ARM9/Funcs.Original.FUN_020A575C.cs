/*
 * Emulates one Thumb routine of the ARM9 program on a RecompContext. It saves R3–R6 and LR,
 * reserves 12 bytes of locals, and checks that the word at R0+36 minus the word at R0+40 is at
 * least 2 as a signed value; if it is not, it calls FUN_020B30B4 and returns -1. Otherwise it
 * calls FUN_020A40B0 with a pointer to a local and returns -1 if that call yields zero. If the
 * call succeeds, it runs a chain of helpers and returns 0, taking the FUN_020AFFE0 branch or the
 * FUN_020B0028/FUN_020A4174 branch according to whether the third argument was zero. Every call is
 * followed by a label, so a run that is unwinding can re-enter partway through via the
 * pending-resume checks.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS0219 // The variable has been assigned but its value is never used
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020A575C
        public static void FUN_020A575C(RecompContext ctx)
        {
            NoteEntry(0x020A575C);
            // Bit 0 of LR marks a Thumb return, so it is cleared here, letting the address be
            // compared directly with the LR that the epilogue pops.
            uint returnAddr = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control jumps straight to the label just after the call
            // that is being resumed. This skips the prologue, because the stack frame and
            // registers are already in the state they had at that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A5774)) goto L_020A5774;
                if (TakePendingResume(0x020A577A)) goto L_020A577A;
                if (TakePendingResume(0x020A5782)) goto L_020A5782;
                if (TakePendingResume(0x020A5788)) goto L_020A5788;
                if (TakePendingResume(0x020A5792)) goto L_020A5792;
                if (TakePendingResume(0x020A57A8)) goto L_020A57A8;
                if (TakePendingResume(0x020A57B6)) goto L_020A57B6;
                if (TakePendingResume(0x020A57C4)) goto L_020A57C4;
                if (TakePendingResume(0x020A57CA)) goto L_020A57CA;
                if (TakePendingResume(0x020A57CC)) goto L_020A57CC;
                if (TakePendingResume(0x020A57D4)) goto L_020A57D4;
                if (TakePendingResume(0x020A57DA)) goto L_020A57DA;
                if (TakePendingResume(0x020A57DC)) goto L_020A57DC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5740, 2, true) + CPUTiming.FetchCycles(0x020A5760, 7, true);
            NoteBlock(ctx, 0x020A575C);
            // Once the accumulated cycles reach the scheduler's next event, pending events are
            // serviced before the block's work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A575C);
            uint sp_020A575C = ctx.R13;
            uint addr_020A5760 = sp_020A575C - 20;
            // These five stores make up the 20-byte push frame, holding R3, R4, R5, R6 and LR in
            // ascending order. The epilogue reads them back at the same offsets.
            Memory.Write32(addr_020A5760, ctx.R3);
            Memory.Write32(addr_020A5760 + 4, ctx.R4);
            Memory.Write32(addr_020A5760 + 8, ctx.R5);
            Memory.Write32(addr_020A5760 + 12, ctx.R6);
            Memory.Write32(addr_020A5760 + 16, ctx.R14);
            // The scheduler is credited for the five stores being sequential, since they were
            // charged in the block's earlier timing.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A5760, 5, true);
            ctx.R13 = sp_020A575C - 20;
            // This reserves 12 bytes of locals. SP+0 and SP+4 are filled before FUN_020AC2EC runs,
            // and SP+8 is an out slot whose address is handed to FUN_020A40B0.
            ctx.R13 = ctx.R13 - 12;
            // R5 keeps the first argument as the base pointer for the whole routine, and R4 keeps
            // the third argument, which later selects the closing branch. R0 and R1 are left
            // unchanged for the first calls.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R3 = Word(ctx.R5 + 36);
            ctx.R2 = Word(ctx.R5 + 40);
            ctx.R2 = ctx.R3 - ctx.R2;
            uint lhs_020A5770 = ctx.R2;
            uint rhs_020A5770 = 2;
            uint res_020A5770 = lhs_020A5770 - rhs_020A5770;
            ctx.N = (int)res_020A5770 < 0;
            ctx.Z = res_020A5770 == 0;
            ctx.C = lhs_020A5770 >= rhs_020A5770;
            // This is a signed compare of the difference against 2, and the branch is taken when N
            // equals V, meaning a signed value of at least 2. For example, 5 minus 3 gives 2, so
            // the compare yields 0 with N and V both clear and the branch is taken. A difference
            // of 1 yields -1, which sets N and leaves V clear, so execution falls into the failure
            // path.
            ctx.V = (int)((lhs_020A5770 ^ rhs_020A5770) & (lhs_020A5770 ^ res_020A5770)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A577A, true);
                goto L_020A577A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5760, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A57E0);
            ctx.R1 = 0x02108BCF;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            // FUN_020B30B4 receives the unchanged first argument in R0 together with a constant in
            // R1. R14 is given bit 0 set so that the return stays in Thumb state.
            ctx.R14 = 0x020A5774u | 1; { PushActiveCall(0x020A5774); Funcs.FUN_020B30B4(ctx); PopActiveCall(); }
            // While unwinding, the function returns at once unless this call site is the resume
            // point.
            if (IsUnwinding && !TryResumeAt(0x020A5774)) return;
        L_020A5774:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5760, 3, true);
            NoteBlock(ctx, 0x020A5774);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A5774);
            ctx.R0 = 0;
            // MVN of zero produces 0xFFFFFFFF, so this path returns -1.
            uint mvn_020A5776 = ~ctx.R0;
            ctx.N = (int)mvn_020A5776 < 0;
            ctx.Z = mvn_020A5776 == 0;
            ctx.R0 = mvn_020A5776;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A57DC, true);
            goto L_020A57DC;
        L_020A577A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5760, 3, true) + CPUTiming.FetchCycles(0x020A5780, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A57E4);
            ctx.R2 = 0x0A000020;
            // R3 points at the SP+8 local, which is passed as the fourth argument. R0 and R1 still
            // hold the caller's first two arguments.
            ctx.R3 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0, true);
            ctx.R14 = 0x020A5782u | 1; { PushActiveCall(0x020A5782); Funcs.FUN_020A40B0(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A5782)) return;
        L_020A5782:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5780, 2, true);
            uint lhs_020A5782 = ctx.R0;
            uint rhs_020A5782 = 0;
            uint res_020A5782 = lhs_020A5782 - rhs_020A5782;
            ctx.Z = res_020A5782 == 0;
            ctx.C = lhs_020A5782 >= rhs_020A5782;
            ctx.V = (int)((lhs_020A5782 ^ rhs_020A5782) & (lhs_020A5782 ^ res_020A5782)) < 0;
            // If FUN_020A40B0 returns nonzero, execution continues. If it returns zero, control
            // goes back to the failure block, which returns -1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5788, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5780, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5774, true);
                goto L_020A5774;
            }
        L_020A5788:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5780, 5, true);
            ctx.R1 = 0;
            uint lhs_020A578A = ctx.R5;
            uint rhs_020A578A = 0;
            // Adding 0 serves as a flag-setting move, so R0 simply becomes R5.
            uint sum_020A578A = lhs_020A578A + rhs_020A578A;
            ctx.C = sum_020A578A < lhs_020A578A;
            ctx.V = (int)((lhs_020A578A ^ sum_020A578A) & (rhs_020A578A ^ sum_020A578A)) < 0;
            ctx.R0 = sum_020A578A;
            uint mvn_020A578C = ~ctx.R1;
            ctx.N = (int)mvn_020A578C < 0;
            ctx.Z = mvn_020A578C == 0;
            ctx.R1 = mvn_020A578C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A5792u | 1; { PushActiveCall(0x020A5792); Funcs.FUN_020B0028(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A5792)) return;
        L_020A5792:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5780, 7, true) + CPUTiming.FetchCycles(0x020A57A0, 4, true);
            // R6 holds the result of FUN_020B0028 so it survives the next calls, and it is passed
            // as R1 both here and to FUN_020AC11C.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A57E8);
            ctx.R0 = 0x01000001;
            uint lhs_020A5798 = ctx.R6;
            uint rhs_020A5798 = 0;
            uint sum_020A5798 = lhs_020A5798 + rhs_020A5798;
            ctx.C = sum_020A5798 < lhs_020A5798;
            ctx.V = (int)((lhs_020A5798 ^ sum_020A5798) & (rhs_020A5798 ^ sum_020A5798)) < 0;
            ctx.R1 = sum_020A5798;
            // SP+0 is set to 0x01000001 and SP+4 to 0. R2 then points at this pair as the argument
            // block for FUN_020AC2EC.
            Memory.Write32(ctx.R13, ctx.R0);
            uint mov_020A579C = 0;
            ctx.N = (int)mov_020A579C < 0;
            ctx.Z = mov_020A579C == 0;
            ctx.R0 = mov_020A579C;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R2 = ctx.R13;
            // The word stored at SP+8 by way of FUN_020A40B0 is dereferenced at offset 4, and that
            // value becomes R0.
            ctx.R0 = Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC2EC, true);
            ctx.R14 = 0x020A57A8u | 1; { PushActiveCall(0x020A57A8); Funcs.FUN_020AC2EC(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A57A8)) return;
        L_020A57A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57A0, 2, true);
            uint val_020A57A8 = ctx.R0;
            ctx.Z = val_020A57A8 == 0;
            // FUN_020AC11C is called only when FUN_020AC2EC returns nonzero. A zero result skips
            // straight ahead to the check on the third argument.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A57B6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57A0, 5, true);
                ctx.R0 = Word(ctx.R13 + 8);
                uint lhs_020A57AE = ctx.R6;
                uint rhs_020A57AE = 0;
                uint sum_020A57AE = lhs_020A57AE + rhs_020A57AE;
                ctx.N = (int)sum_020A57AE < 0;
                ctx.Z = sum_020A57AE == 0;
                ctx.C = sum_020A57AE < lhs_020A57AE;
                ctx.V = (int)((lhs_020A57AE ^ sum_020A57AE) & (rhs_020A57AE ^ sum_020A57AE)) < 0;
                ctx.R1 = sum_020A57AE;
                ctx.R0 = Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC11C, true);
                ctx.R14 = 0x020A57B6u | 1; { PushActiveCall(0x020A57B6); Funcs.FUN_020AC11C(ctx); PopActiveCall(); }
                if (IsUnwinding && !TryResumeAt(0x020A57B6)) return;
            }
        L_020A57B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57A0, 2, true);
            uint val_020A57B6 = ctx.R4;
            ctx.Z = val_020A57B6 == 0;
            // A zero third argument selects the FUN_020AFFE0 branch. Any nonzero value takes the
            // FUN_020B0028 and FUN_020A4174 branch.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A57CC, true);
                goto L_020A57CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57A0, 3, true) + CPUTiming.FetchCycles(0x020A57C0, 2, true);
            ctx.R1 = 0;
            uint lhs_020A57BC = ctx.R5;
            uint rhs_020A57BC = 0;
            uint sum_020A57BC = lhs_020A57BC + rhs_020A57BC;
            ctx.C = sum_020A57BC < lhs_020A57BC;
            ctx.V = (int)((lhs_020A57BC ^ sum_020A57BC) & (rhs_020A57BC ^ sum_020A57BC)) < 0;
            ctx.R0 = sum_020A57BC;
            uint mvn_020A57BE = ~ctx.R1;
            ctx.N = (int)mvn_020A57BE < 0;
            ctx.Z = mvn_020A57BE == 0;
            ctx.R1 = mvn_020A57BE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A57C4u | 1; { PushActiveCall(0x020A57C4); Funcs.FUN_020B0028(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A57C4)) return;
        L_020A57C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57C0, 3, true);
            // R0 still holds the result of FUN_020B0028 here, and R1 points at the 12-byte local
            // area.
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A57CAu | 1; { PushActiveCall(0x020A57CA); Funcs.FUN_020A4174(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A57CA)) return;
        L_020A57CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A57D4, true);
            goto L_020A57D4;
        L_020A57CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57C0, 4, true);
            uint lhs_020A57CE = ctx.R5;
            uint rhs_020A57CE = 0;
            uint sum_020A57CE = lhs_020A57CE + rhs_020A57CE;
            ctx.C = sum_020A57CE < lhs_020A57CE;
            ctx.V = (int)((lhs_020A57CE ^ sum_020A57CE) & (rhs_020A57CE ^ sum_020A57CE)) < 0;
            ctx.R0 = sum_020A57CE;
            uint mov_020A57CE = 1;
            ctx.N = (int)mov_020A57CE < 0;
            ctx.Z = mov_020A57CE == 0;
            // FUN_020AFFE0 receives the base pointer in R0 and the value 1 in R1.
            ctx.R1 = mov_020A57CE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0, true);
            ctx.R14 = 0x020A57D4u | 1; { PushActiveCall(0x020A57D4); Funcs.FUN_020AFFE0(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A57D4)) return;
        L_020A57D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57C0, 3, true);
            // Both branches meet here, passing the local area to FUN_020A414C. The function then
            // returns 0.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A57DAu | 1; { PushActiveCall(0x020A57DA); Funcs.FUN_020A414C(ctx); PopActiveCall(); }
            if (IsUnwinding && !TryResumeAt(0x020A57DA)) return;
        L_020A57DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A57C0, 1, true);
            uint mov_020A57DA = 0;
            ctx.N = (int)mov_020A57DA < 0;
            ctx.Z = mov_020A57DA == 0;
            ctx.R0 = mov_020A57DA;
        L_020A57DC:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A57C0, 2, true);
            // The locals are released first, so that popBase points at the saved R3 and the stored
            // LR sits at popBase+16.
            ctx.R13 = ctx.R13 + 12;
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4);
            ctx.R5 = Memory.Read32(popBase + 8);
            ctx.R6 = Memory.Read32(popBase + 12);
            uint target = Memory.Read32(popBase + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // When the popped LR matches the incoming return address, the function returns
            // normally.
            if ((target & 0xFFFFFFFE) == returnAddr) goto L_Exit;
            // A popped address that points back into this routine resumes at the matching local
            // label.
            switch (target & 0xFFFFFFFE)
            {
                case 0x020A5774u:
                    goto L_020A5774;
                case 0x020A577Au:
                    goto L_020A577A;
                case 0x020A5788u:
                    goto L_020A5788;
                case 0x020A57B6u:
                    goto L_020A57B6;
                case 0x020A57CCu:
                    goto L_020A57CC;
                case 0x020A57D4u:
                    goto L_020A57D4;
                case 0x020A57DCu:
                    goto L_020A57DC;
            }
            // An address from 0x020A575E up to 0x020A57EB that matches no label causes a JumpError
            // to be thrown.
            if ((target & 0xFFFFFFFE) - 0x020A575Eu < 0x8Eu)
                throw JumpError("FUN_020A575C", 0x020A57DE, target);
            // Any address outside the routine is dispatched through IndirectJump. TailJump then
            // continues with the current R14 and the caller's return address.
            uint resume = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, resume, returnAddr);
        // The CPSR T bit (0x20) is set from bit 0 of the popped address, so an odd address keeps
        // Thumb state and an even one switches to ARM.
        L_Exit:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (target & 1) << 5, 0xFF);
        }
    }
}
