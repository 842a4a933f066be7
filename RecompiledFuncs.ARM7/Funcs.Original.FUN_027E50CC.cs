/*
 * Builds a small record through two calls and keeps the three incoming arguments across the first
 * one. R0, R1 and R2 are copied into R6, R5 and R4, whose old values were saved on the stack
 * first. FUN_038050B8 is then called, and the R0 it leaves is used as the base for halfword
 * stores: 12 at +0, 1 at +2, then the first, second and third arguments at +4, +6 and +14.
 * FUN_0380506C is called with that same R0, the saved registers are reloaded, and control returns
 * through the reloaded R14. Each call's return address is also a resume point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using CPU = LibRecomp.ARM7;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Entry 027E50CC. Function ends at 027E5108. Original name: FUN_027E50CC.
            public static void FUN_027E50CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E50CCu);
                // returnTarget is the caller's return address with bit 0 cleared; the epilogue
                // compares the reloaded R14 against it to tell a plain return from a redirected
                // one.
                uint returnTarget = ctx.R14 & ~1u;
                // On re-entry, a pending resume at 027E50E0 or 027E5100 jumps just past the
                // matching call without running the prologue again.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E50E0u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E5100u)) goto L1;
                }

                Scheduler.Cycles += 34;
                Recomp.NoteBlock(ctx, 0x027E50CCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E50CCu);
                uint R13_1 = ctx.R13;
                // Push of R4, R5, R6 and R14 as four words from SP-16 upward, lowest register at
                // the lowest address, matching the order of the reloads in the epilogue.
                uint _tmp1_2 = R13_1 - 16u;
                Memory.Write32(_tmp1_2, ctx.R4);
                Memory.Write32(_tmp1_2 + 4u, ctx.R5);
                Memory.Write32(_tmp1_2 + 8u, ctx.R6);
                Memory.Write32(_tmp1_2 + 12u, ctx.R14);
                Scheduler.Cycles -= CPU.CPUTiming.SequentialSaving(_tmp1_2, 4);
                ctx.R13 = R13_1 - 16u;
                // The arguments move into registers that this method restores from the stack, so
                // the stores after FUN_038050B8 read R6, R5 and R4 rather than R0-R2, which that
                // call may change.
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E50E0u;
                Recomp.PushActiveCall(0x027E50E0u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                // While the runtime is unwinding, this frame carries on only if TryResumeAt
                // accepts this return address; otherwise it returns and leaves the rest of the
                // body unrun.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E50E0u)) return;
L0:
                Scheduler.Cycles += 102;
                // The & 0xFFFF mask leaves 12 unchanged; Write16 stores only the low 16 bits of
                // each register, so an argument of 0x12345 is written as 0x2345.
                ctx.R1 = 12u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 0u, (ushort)(ctx.R1));
                ctx.R1 = 1u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R6));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R0 + 14u, (ushort)(ctx.R4));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5100u;
                Recomp.PushActiveCall(0x027E5100u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5100u)) return;
L1:
                Scheduler.Cycles += 10;
                uint R13_3 = ctx.R13;
                uint _tmp0_7 = R13_3;
                ctx.R4 = Memory.Read32(_tmp0_7);
                ctx.R5 = Memory.Read32(_tmp0_7 + 4u);
                ctx.R6 = Memory.Read32(_tmp0_7 + 8u);
                ctx.R14 = Memory.Read32(_tmp0_7 + 12u);
                Scheduler.Cycles -= CPU.CPUTiming.SequentialSaving(_tmp0_7, 4);
                ctx.R13 = R13_3 + 16u;
                uint R141_1 = ctx.R14;
                Scheduler.Cycles += CPU.CPUTiming.JumpCycles(R141_1, (R141_1 & 1u) != 0u);
                // A reloaded R14 that differs from returnTarget is treated as a jump: an address
                // strictly inside 027E50CC-027E5108 raises a jump error, and any other address
                // goes through IndirectJump and then TailJump.
                if ((R141_1 & ~1u) != returnTarget)
                {
                    if ((R141_1 & ~1u) > 0x027E50CCu && (R141_1 & ~1u) < 0x027E5108u)
                        throw Recomp.JumpError("FUN_027E50CC", 0x027E5104u, R141_1);
                    uint R142_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, R141_1);
                    Recomp.TailJump(ctx, R142_2, returnTarget);
                }
                // CPSR bit 5 (the T bit) is set from bit 0 of R14, so a return to an odd address
                // leaves the CPU in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
