/*
 * Runs a Thumb routine that saves R3–R7 and LR, obtains a value from FUN_0207175C and, when it is
 * nonzero, passes it through FUN_020BFEDC. It then hands that value, kept in R4, to FUN_020C0110,
 * FUN_02071728 and FUN_020717CC in turn, and returns it in R0. The caller's R0, R1 and R2 are kept
 * in R5, R6 and R7 so that each call can receive them again. Each call site has a numbered resume
 * point, so a pending resume can re-enter partway through. Cycles are added for fetches and jumps
 * as it goes, and pending events are handled at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
		        public static void FUN_02071788(RecompContext ctx)
		        {
		            Recomp.NoteEntry(0x2071788);
		            // Bit 0 of LR only marks Thumb state, so it is cleared here to give the
		            // address compared against the popped PC on exit.
		            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
		            int resumePoint = 0;
		            if (Recomp.HasPendingResume)
		            {
		                // Each address is the return point of one call below, so a pending resume
		                // continues right after that call; if none matches, resumePoint stays 0
		                // and the routine runs from the start.
		                if (Recomp.TakePendingResume(0x2071798)) resumePoint = 1;
		                else if (Recomp.TakePendingResume(0x20717A2)) resumePoint = 2;
		                else if (Recomp.TakePendingResume(0x20717A4)) resumePoint = 3;
		                else if (Recomp.TakePendingResume(0x20717AE)) resumePoint = 4;
		                else if (Recomp.TakePendingResume(0x20717BA)) resumePoint = 5;
		                else if (Recomp.TakePendingResume(0x20717C6)) resumePoint = 6;
		            }
		            if (resumePoint == 0)
		            {
		                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071780, 8, true);
		                Recomp.NoteBlock(ctx, 0x2071788);
		                // Events are serviced once the accumulated cycles reach the next scheduled
		                // event, before any register state is changed.
		                if (Scheduler.Cycles >= Scheduler.NextEvent)
		                {
		                    Recomp.HandleEvents(ctx, 0x2071788);
		                }
		                // Reserves six words for R3–R7 and LR; the LR slot at offset 20 is read
		                // back as the return PC at exit.
		                ctx.R13 = (uint)(ctx.R13 - 0x18);
		                Memory.Write32((ctx.R13 + 0), ctx.R3);
		                Memory.Write32((ctx.R13 + 4), ctx.R4);
		                Memory.Write32((ctx.R13 + 8), ctx.R5);
		                Memory.Write32((ctx.R13 + 12), ctx.R6);
		                Memory.Write32((ctx.R13 + 16), ctx.R7);
		                Memory.Write32((ctx.R13 + 20), ctx.R14);
		                // Six consecutive stores cost less than six separate ones, so the saving
		                // is subtracted from the cycles already added.
		                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(ctx.R13 + 0), 6, true);
		                // R0 and R1 are overwritten by the calls below, so they are kept in R5 and
		                // R6, and R2 is kept in R7.
		                ctx.R5 = ctx.R0;
		                ctx.R6 = ctx.R1;
		                ctx.R0 = 0;
		                ctx.R1 = 0;
		                {
		                    // Adding zero copies R2 into R7: C and V always come out false, and N
		                    // and Z follow the value, so 0x80000000 gives N true and Z false.
		                    uint a = (uint)(ctx.R2);
		                    uint b = (uint)(0);
		                    uint result = (uint)(a + b);
		                    ctx.N = (int)result < 0;
		                    ctx.Z = result == 0;
		                    ctx.C = result < a;
		                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                    ctx.R7 = (uint)(result);
		                }
		                Scheduler.Cycles += CPUTiming.JumpCycles(0x207175C, true);
		                // 0x2071799 is the return address 0x2071798 with bit 0 set, so the callee
		                // returns in Thumb state.
		                ctx.R14 = 0x2071799;
		                Recomp.PushActiveCall(0x2071798);
		                FUN_0207175C(ctx);
		                Recomp.PopActiveCall();
		                // If an unwind is in progress and cannot resume at this call's return
		                // point, the routine returns without running the rest.
		                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2071798)) return;
		                resumePoint = 1;
		            }
		            if (resumePoint == 1)
		            {
		                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071780, 2, true);
		                {
		                    // Only Z, C and V are set here; N keeps its earlier value.
		                    uint a = (uint)(ctx.R0);
		                    uint b = (uint)(0);
		                    uint result = (uint)(a + b);
		                    ctx.Z = result == 0;
		                    ctx.C = result < a;
		                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                    ctx.R4 = (uint)(result);
		                }
		                // A zero result skips FUN_020BFEDC, so R4 stays 0 and is passed on to the
		                // later calls.
		                if (ctx.Z)
		                {
		                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20717A4, true);
		                    resumePoint = 3;
		                }
		                else
		                {
		                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2071780, 2, true) + CPUTiming.FetchCycles(0x20717a0, 1, true);
		                    {
		                        // Loading zero sets Z true and N false and gives FUN_020BFEDC a
		                        // second argument of 0.
		                        uint result = (uint)(0);
		                        ctx.N = ((int)result) < 0;
		                        ctx.Z = result == 0;
		                        ctx.R1 = (uint)result;
		                    }
		                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bfedc, true);
		                    ctx.R14 = 0x20717a3;
		                    Recomp.PushActiveCall(0x20717A2);
		                    FUN_020BFEDC(ctx);
		                    Recomp.PopActiveCall();
		                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20717A2)) return;
		                    resumePoint = 2;
		                }
		            }
		            if (resumePoint == 2)
		            {
		                Scheduler.Cycles += CPUTiming.FetchCycles(0x20717a0, 1, true);
		                // The result of FUN_020BFEDC replaces the value from the first call as the
		                // one carried forward in R4.
		                ctx.R4 = (uint)(ctx.R0);
		                resumePoint = 3;
		            }
		            // The loop body runs again only when the popped PC targets 0x20717A4 and so
		            // re-enters resume point 3.
		            while (true)
		            {
		                if (resumePoint == 3)
		                {
		                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20717a0, 5, true);
		                    ctx.R0 = ctx.R4;
		                    // FUN_020C0110 receives the carried value together with the caller's
		                    // original R1 and R2.
		                    ctx.R1 = ctx.R6;
		                    {
		                        uint a = (uint)(ctx.R7);
		                        uint b = (uint)(0);
		                        uint result = (uint)(a + b);
		                        ctx.N = (int)result < 0;
		                        ctx.Z = result == 0;
		                        ctx.C = result < a;
		                        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                        ctx.R2 = (uint)(result);
		                    }
		                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c0110, true);
		                    ctx.R14 = 0x20717AF;
		                    Recomp.PushActiveCall(0x20717AE);
		                    FUN_020C0110(ctx);
		                    Recomp.PopActiveCall();
		                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20717AE)) return;
		                    resumePoint = 4;
		                }
		                if (resumePoint == 4)
		                {
		                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20717a0, 6, true);
		                    ctx.R1 = ctx.R5;
		                    // FUN_02071728 receives the carried value, the address 16 bytes past
		                    // the caller's original R0, and the word stored 12 bytes past it.
		                    ctx.R2 = (uint)(Loads.Word((ctx.R5 + 12)));
		                    ctx.R0 = ctx.R4;
		                    {
		                        uint a = (uint)(ctx.R1);
		                        uint b = (uint)(16);
		                        uint result = (uint)(a + b);
		                        ctx.N = (int)result < 0;
		                        ctx.Z = result == 0;
		                        ctx.C = result < a;
		                        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                        ctx.R1 = (uint)(result);
		                    }
		                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071728, true);
		                    ctx.R14 = 0x20717BB;
		                    Recomp.PushActiveCall(0x20717BA);
		                    FUN_02071728(ctx);
		                    Recomp.PopActiveCall();
		                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20717BA)) return;
		                    resumePoint = 5;
		                }
		                if (resumePoint == 5)
		                {
		                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20717a0, 3, true) + CPUTiming.FetchCycles(0x20717C0, 3, true);
		                    ctx.R0 = ctx.R5;
		                    ctx.R1 = ctx.R4;
		                    {
		                        uint a = (uint)(ctx.R6);
		                        uint b = (uint)(0);
		                        uint result = (uint)(a + b);
		                        ctx.N = (int)result < 0;
		                        ctx.Z = result == 0;
		                        ctx.C = result < a;
		                        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                        ctx.R2 = (uint)(result);
		                    }
		                    // The carried value is stored into its own block at offset 40 before
		                    // FUN_020717CC runs.
		                    Memory.Write32((ctx.R4 + 40), ctx.R4);
		                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20717CC, true);
		                    ctx.R14 = 0x20717C7;
		                    Recomp.PushActiveCall(0x20717C6);
		                    FUN_020717CC(ctx);
		                    Recomp.PopActiveCall();
		                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20717C6)) return;
		                    resumePoint = 6;
		                }
		                // The fixed extra cycle is added on top of the two fetches charged here.
		                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20717C0, 2, true);
		                {
		                    uint a = (uint)(ctx.R4);
		                    uint b = (uint)(0);
		                    uint result = (uint)(a + b);
		                    ctx.N = (int)result < 0;
		                    ctx.Z = result == 0;
		                    ctx.C = result < a;
		                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
		                    // The carried value in R4 becomes the return value in R0 before R4 is
		                    // restored.
		                    ctx.R0 = (uint)(result);
		                }
		                ctx.R3 = Memory.Read32(ctx.R13 + 0);
		                ctx.R4 = Memory.Read32(ctx.R13 + 4);
		                ctx.R5 = Memory.Read32(ctx.R13 + 8);
		                ctx.R6 = Memory.Read32(ctx.R13 + 12);
		                ctx.R7 = Memory.Read32(ctx.R13 + 16);
		                // The saved LR becomes the return PC; its bit 0 later chooses the Thumb
		                // state.
		                uint temp_pc = Memory.Read32(ctx.R13 + 20);
		                // The restore charges the sequential saving with false, while the save at
		                // entry passes true.
		                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(ctx.R13 + 0), 6, false);
		                ctx.R13 = (uint)(ctx.R13 + 0x18);
		                Scheduler.Cycles += CPUTiming.JumpCycles(temp_pc, (temp_pc & 0x1) > 0);
		                // Clearing bit 0 makes the target comparable to returnAddress, which was
		                // masked the same way.
		                uint target = temp_pc & 0xFFFFFFFE;
		                if (target != returnAddress)
		                {
		                    // A return aimed at the 0x20717A4 label goes back into the body
		                    // instead of leaving.
		                    if (target == 0x20717A4)
		                    {
		                        resumePoint = 3;
		                        continue;
		                    }
		                    // The subtraction is unsigned, so only targets from 0x207178A to
		                    // 0x20717C9 pass: 0x20717B0 gives 0x26, which is below 64, while
		                    // 0x2071788 wraps to a huge value.
		                    if (target - 0x207178A < 64)
		                    {
		                        throw Recomp.JumpError("FUN_02071788", 0x20717C8, temp_pc);
		                    }
		                    uint temp_lr = ctx.R14;
		                    // Any other target is reached by an indirect jump, and control then
		                    // flows back to the original caller through TailJump.
		                    Recomp.IndirectJump(ctx, temp_pc);
		                    Recomp.TailJump(ctx, temp_lr, returnAddress);
		                }
		                // CPSR bit 5, the Thumb bit, is taken from bit 0 of the return address.
		                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_pc & 0x1u) << 5), 0xff);
		                return;
		            }
		        }
        }
    }
}
