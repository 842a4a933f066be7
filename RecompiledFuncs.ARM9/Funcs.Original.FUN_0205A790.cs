/*
 * Runs a short ARM9 Thumb routine on ctx that saves R3 and the return address and ORs the word at
 * 0x0212183C into the word at 0x021286D0. It then calls FUN_020281F0 with the entry R0 and
 * FUN_02028F74 with whatever R0 the first call leaves. It restores R3 and returns through the
 * popped address, and a pending resume can re-enter just after either call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205A790(RecompContext ctx)
        {
            Recomp.NoteEntry(33925008u);

            // Handle tail call
            uint returnPoint = (uint)ctx.R14 & ~1u;
            // The only resume points are the two return addresses that follow the calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205A7A2u)) goto L_0205A7A2;
                if (Recomp.TakePendingResume(0x205A7A6u)) goto L_0205A7A6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33924992u, 8, true) + /* ARM9 */ CPUTiming.FetchCycles(33925024u, 1, true);
            Recomp.NoteBlock(ctx, 0x205A790u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205A790u);

            // R3 is pushed with the return address to make an 8-byte frame, and it is popped back
            // into R3 at the end.
            uint r13_backup = ctx.R13;

            // Write to stack, using aligned address
            Memory.Write32(r13_backup - 8u, ctx.R3);
            Memory.Write32(r13_backup - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_backup - 8u, 2, true) /* ARM9 */;
            ctx.R13 = r13_backup - 8;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33925032u);
            // This is the reverse of FUN_0205A6C4's last step: here the word at 0x021286D0
            // receives the OR of both words.
            ctx.R2 = 34768592u; // Absolute address: 021286d0
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33925036u);
            ctx.R1 = 34740284u; // Absolute address: 0212183c
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1);
            uint r1_357 = ctx.R1 | ctx.R3;
            ctx.N = (int)r1_357 < 0;
            ctx.Z = r1_357 == 0;
            ctx.R1 = r1_357;
            Memory.Write32(ctx.R2, ctx.R1);

            // JUMP to FUN_020281f0
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            // 33925027 is 0x205A7A3, the label 0x205A7A2 with the Thumb bit set.
            ctx.R14 = 33925027u;
            Recomp.PushActiveCall(33925026u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925026u))
                return;

L_0205A7A2:
            // Instruction at 0205a7a2
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33925024u, 2, true);

            // JUMP to FUN_02028f74
            Scheduler.Cycles += CPUTiming.JumpCycles(33722228u, false);
            ctx.R14 = 33925031u;
            Recomp.PushActiveCall(33925030u);
            Funcs.FUN_02028F74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925030u))
                return;

L_0205A7A6:
            // Instruction at 0205a7a6
            Scheduler.Cycles += 1 /* ARM9 */ + CPUTiming.FetchCycles(33925024u, 1, true);
            uint r13_backup_146 = ctx.R13;
            uint r2_315 = r13_backup_146;
            ctx.R3 = Memory.Read32(r2_315);
            uint r14_59 = Memory.Read32(r2_315 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_315, 2, false) /* ARM9 */;
            ctx.R13 = r2_315 + 8u;

            Scheduler.Cycles += CPUTiming.JumpCycles(r14_59, (r14_59 & 1) != 0);
            // No label in this routine is a jump target, so any popped address in
            // 0x205A792–0x205A7AF other than returnPoint throws JumpError. Addresses outside that
            // range go through IndirectJump and TailJump.
            if ((r14_59 & ~1u) != returnPoint)
            {
                if ((r14_59 & ~1u) - 0x205A792u < (0x205A7B0u - 0x205A792u)) throw Recomp.JumpError("FUN_0205A790", 0x205A7A6u, r14_59);
                uint r14_60 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_59);
                Recomp.TailJump(ctx, r14_60, returnPoint);
            }
            // Normal ARM->Thumb return: write target mode to CPSR T bit
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_59 & 1) << 5), 0xFF);
            return;
        }
    }
}
