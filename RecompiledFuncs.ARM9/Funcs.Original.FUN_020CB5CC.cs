/*
 * Saves R4 and the link register on the guest stack, keeps the incoming R0 in R4, and calls
 * FUN_0206476C with that R0 unchanged. The result in R0 is reduced to a 0-or-1 flag in R1.
 * FUN_020CAA24 is then called with the saved R0 and that flag. Each block adds its cost to
 * Scheduler.Cycles, and the labels after the calls let a paused call chain re-enter mid-body. At
 * the end the two saved words are popped, and the upper one is used as the return target.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CB5CC(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34387404u);
            // Bit 0 of the link value is cleared so that the popped return target can be compared
            // with it whatever its state bit.
            uint return_address = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the matching
            // call, so the prologue and its stack pushes are not run a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34387412u)) goto resume_34387412;
                if (Recomp.TakePendingResume(34387420u)) goto resume_34387420;
                if (Recomp.TakePendingResume(34387426u)) goto resume_34387426;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387392u, 4, true);
            Recomp.NoteBlock(ctx, 34387404);
            // Scheduled events run here once the charged cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387404);
            uint r13 = ctx.R13;
            // R4 is stored at R13 - 8 and R14 at R13 - 4, and R13 is lowered only after both
            // writes. The epilogue reads them back from the same two slots.
            uint spill0 = r13 - 8;
            Memory.Write32(spill0, ctx.R4);
            Memory.Write32(spill0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spill0, 2, true);
            ctx.R13 = r13 - 8;
            uint opA = ctx.R0;
            uint opB = 0;
            // Adding zero copies R0 into R4 while setting flags. N and Z follow the value, and C
            // and V are always false because the sum equals opA. For R0 = 0x80000000, N is true
            // and Z is false.
            uint sum = opA + opB;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < opA;
            ctx.V = (int)((opA ^ sum) & (opB ^ sum)) < 0;
            ctx.R4 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33965932, true);
            // bl 0x0206476c
            ctx.R14 = 34387413u;
            // If the callee leaves the runtime unwinding and this call site is not the resume
            // point, the method returns at once. Otherwise execution falls into the label.
            Recomp.PushActiveCall(34387412u); Funcs.FUN_0206476C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387412u)) return; resume_34387412: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387392u, 3, true);
            // R1 stays 1 when FUN_0206476C returned nonzero and is cleared to 0 otherwise. For a
            // result of 5 the branch is taken and R1 remains 1.
            ctx.R1 = 1u;
            uint tempV1 = ctx.R0;
            ctx.Z = tempV1 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387420u, true);
                goto resume_34387420;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34387392u, 1, true);
            ctx.R1 = 0;
            resume_34387420: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387392u, 2, true) + CPUTiming.FetchCycles(34387424u, 1, true);
            uint opA_2 = ctx.R4;
            uint opB_2 = 0;
            uint sum_3 = opA_2 + opB_2;
            ctx.N = (int)sum_3 < 0;
            ctx.Z = sum_3 == 0;
            ctx.C = sum_3 < opA_2;
            ctx.V = (int)((opA_2 ^ sum_3) & (opB_2 ^ sum_3)) < 0;
            // R0 is reloaded from R4, so FUN_020CAA24 receives the caller's original argument
            // together with the flag in R1.
            ctx.R0 = sum_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34384420u, true);
            // bl 0x020caa24
            ctx.R14 = 34387427u;
            Recomp.PushActiveCall(34387426u); Funcs.FUN_020CAA24(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34387426u)) return; resume_34387426: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34387424u, 1, true);
            uint r132 = ctx.R13;
            uint spillBase1 = r132;
            // The lower saved word returns to R4. The upper word becomes the return target
            // directly instead of going back into R14.
            ctx.R4 = Memory.Read32(spillBase1);
            uint returnTarget = Memory.Read32(spillBase1 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillBase1, 2, false);
            ctx.R13 = r132 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // bx target
            if ((returnTarget & ~1u) == return_address) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
            }
            // The flag merge point can be entered directly. The other listed addresses in this
            // body raise a JumpError, and any remaining address takes the indirect path.
            switch (returnTarget & ~1u) {
                case 34387420: goto resume_34387420;
                case 34387406:
                case 34387407:
                case 34387408:
                case 34387409:
                case 34387410:
                case 34387411:
                case 34387412:
                case 34387413:
                case 34387414:
                case 34387415:
                case 34387416:
                case 34387417:
                case 34387418:
                case 34387419:
                case 34387421:
                case 34387422:
                case 34387423:
                case 34387424:
                case 34387425:
                case 34387426:
                case 34387427: throw Recomp.JumpError("FUN_020CB5CC", 34387426, returnTarget);
                default: goto indirect_jump;
            }
            // The target goes to IndirectJump. TailJump then gets the link value saved before that
            // call and the entry return address, and the state bit is set as on the direct return.
            indirect_jump: uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, returnTarget); Recomp.TailJump(ctx, savedLr, return_address); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF); return;
        }
    }
}
