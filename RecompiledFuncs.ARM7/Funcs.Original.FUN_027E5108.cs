/*
 * Fetches a value through FUN_027E5158 and builds a record only when that call returns 1. The low
 * 16 bits of the word at R0+4 are kept in R5. FUN_027E5158 is called with R0 unchanged, R1 = 0 and
 * R2 set to this frame's lowest stack slot, which is later read back as a halfword. When the
 * result is 1, FUN_038050B8 supplies a base address, four halfwords are written there, and
 * FUN_0380506C is called. Any other result goes straight to the epilogue.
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
            // Entry 027E5108. Function ends at 027E5158. Original name: FUN_027E5108.
            public static void FUN_027E5108(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E5108u);
                uint returnTarget = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Three resume points follow the three calls; each jumps past its call to the
                    // label where the interrupted run continues.
                    if (Recomp.TakePendingResume(0x027E5128u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E5134u)) goto L1;
                    if (Recomp.TakePendingResume(0x027E5150u)) goto L2;
                }

                Scheduler.Cycles += 48;
                Recomp.NoteBlock(ctx, 0x027E5108u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E5108u);
                uint R13_4 = ctx.R13;
                // Push of R3, R4, R5 and R14. The R3 slot at the new SP also serves as the local
                // variable whose address is passed in R2.
                uint _tmp1_4 = R13_4 - 16u;
                Memory.Write32(_tmp1_4, ctx.R3);
                Memory.Write32(_tmp1_4 + 4u, ctx.R4);
                Memory.Write32(_tmp1_4 + 8u, ctx.R5);
                Memory.Write32(_tmp1_4 + 12u, ctx.R14);
                Scheduler.Cycles -= CPU.CPUTiming.SequentialSaving(_tmp1_4, 4);
                ctx.R13 = R13_4 - 16u;
                ctx.R1 = CPU.Loads.Word(ctx.R0 + 4u);
                // R4 holds 0 in a register that this method restores from the stack. The same zero
                // is passed to FUN_027E5158 as R1 and is later written as the halfword at +2.
                ctx.R4 = 0u;
                // The left shift by 16 and then the right shift by 16 keep only the low halfword,
                // zero-extended; for example, a word of 0x12345678 leaves R5 = 0x5678.
                ctx.R3 = ctx.R1 << 16;
                ctx.R2 = ctx.R13;
                ctx.R1 = ctx.R4;
                ctx.R5 = ctx.R3 >> 16;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E5128u;
                Recomp.PushActiveCall(0x027E5128u);
                Funcs.FUN_027E5158(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5128u)) return;
L0:
                Scheduler.Cycles += 8;
                // The flags are set as an ARM CMP R0, #1 would set them, but only Z is read: a
                // result of 1 continues to the record step, while 0, 2 or any other value is
                // charged 22 cycles and jumps to the epilogue.
                uint R0_8 = ctx.R0;
                uint _e0_9 = 1u;
                uint _r0_9 = R0_8 - _e0_9;
                ctx.N = (int)(_r0_9) < 0;
                ctx.Z = _r0_9 == 0;
                ctx.C = R0_8 >= _e0_9;
                ctx.V = (int)((R0_8 ^ _e0_9) & (R0_8 ^ _r0_9)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L2;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5134u;
                Recomp.PushActiveCall(0x027E5134u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5134u)) return;
L1:
                Scheduler.Cycles += 86;
                // The record is written at the base left in R0 by FUN_038050B8: 13 at +0, the zero
                // from R4 at +2, the low halfword of the word at R0+4 at +8, and the stack
                // halfword at +10.
                ctx.R1 = 13u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 0u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R5));
                // Reads back the halfword in the stack slot whose address was passed to
                // FUN_027E5158 in R2.
                ctx.R1 = CPU.Loads.Halfword(ctx.R13);
                Memory.Write16(ctx.R0 + 10u, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5150u;
                Recomp.PushActiveCall(0x027E5150u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5150u)) return;
L2:
                Scheduler.Cycles += 10;
                uint R13_6 = ctx.R13;
                uint _tmp0_15 = R13_6;
                ctx.R3 = Memory.Read32(_tmp0_15);
                ctx.R4 = Memory.Read32(_tmp0_15 + 4u);
                ctx.R5 = Memory.Read32(_tmp0_15 + 8u);
                ctx.R14 = Memory.Read32(_tmp0_15 + 12u);
                Scheduler.Cycles -= CPU.CPUTiming.SequentialSaving(_tmp0_15, 4);
                ctx.R13 = R13_6 + 16u;
                uint R141_3 = ctx.R14;
                Scheduler.Cycles += CPU.CPUTiming.JumpCycles(R141_3, (R141_3 & 1u) != 0u);
                // When the reloaded R14 is not returnTarget: a value of 027E5150 re-enters this
                // epilogue, other addresses strictly inside 027E5108-027E5158 raise a jump error,
                // and any remaining address is followed through IndirectJump and TailJump.
                if ((R141_3 & ~1u) != returnTarget)
                {
                    if ((R141_3 & ~1u) == 0x027E5150u) goto L2;
                    if ((R141_3 & ~1u) > 0x027E5108u && (R141_3 & ~1u) < 0x027E5158u)
                        throw Recomp.JumpError("FUN_027E5108", 0x027E5154u, R141_3);
                    uint R146_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, R141_3);
                    Recomp.TailJump(ctx, R146_6, returnTarget);
                }
                // As at every normal return here, bit 0 of R14 selects ARM or Thumb state through
                // the CPSR T bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
