/*
 * Runs an ARM9 Thumb routine that fills in fields of the object passed in R0 and returns that
 * pointer in R0. It stores 0x020FF8E0 and the entry R2 in the first two words and passes object+12
 * to FUN_0202F9FC. It stores the first stack argument (1 if zero) at +8, then calls FUN_0202E420
 * with the entry R3 and R1. That result goes to FUN_0202FB38 together with object+12, and later to
 * FUN_0202F410. In between, the second stack argument is written at +412 and bit 1 is set in the
 * word at +428.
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
        public static void FUN_0205A7B0(RecompContext ctx)
        {
            Recomp.NoteEntry(33925040u);

            // Handle tail call
            uint returnPoint = (uint)ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205A7C4u)) goto L_0205A7C4;
                if (Recomp.TakePendingResume(0x205A7CCu)) goto L_0205A7CC;
                if (Recomp.TakePendingResume(0x205A7D8u)) goto L_0205A7D8;
                if (Recomp.TakePendingResume(0x205A7E6u)) goto L_0205A7E6;
                if (Recomp.TakePendingResume(0x205A802u)) goto L_0205A802;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33925024u, 8, true) + /* ARM9 */ CPUTiming.FetchCycles(33925056u, 2, true);
            Recomp.NoteBlock(ctx, 0x205A7B0u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205A7B0u);

            // The frame is 16 bytes, so after the push the caller's stack arguments sit at sp+16
            // and sp+20.
            uint r13_backup = ctx.R13;

            // Write to stack, using aligned address
            Memory.Write32(r13_backup - 16u, ctx.R4);
            Memory.Write32(r13_backup - 12u, ctx.R5);
            Memory.Write32(r13_backup - 8u, ctx.R6);
            Memory.Write32(r13_backup - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_backup - 16u, 4, true) /* ARM9 */;
            ctx.R13 = r13_backup - 16;
            // R4 keeps the entry R1, R5 the object pointer and R6 the entry R3, because R0–R3 are
            // reloaded for each call.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33925128u);
            ctx.R1 = 34601184u; // Absolute address: 020ff8e0
            ctx.R0 = ctx.R0 + 12u;
            uint r3_132 = ctx.R3;
            uint r12_411 = 0u;
            uint r4_77 = r3_132 + r12_411;
            ctx.N = (int)r4_77 < 0;
            ctx.Z = r4_77 == 0;
            ctx.C = r4_77 < r3_132;
            ctx.V = (int)((r3_132 ^ r4_77) & (r12_411 ^ r4_77)) < 0;
            ctx.R6 = r4_77;
            Memory.Write32(ctx.R5, ctx.R1);
            Memory.Write32(ctx.R5 + 4, ctx.R2);

            // JUMP to FUN_0202f9fc
            Scheduler.Cycles += CPUTiming.JumpCycles(33749500u, true);
            // FUN_0202F9FC gets R0 = object+12, R1 = 0x020FF8E0, and R2 and R3 as they came in.
            ctx.R14 = 33925061u;
            Recomp.PushActiveCall(33925060u);
            Funcs.FUN_0202F9FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925060u))
                return;

L_0205A7C4:
            // Instruction at 0205a7c4
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33925056u, 3, true);
            // A zero first stack argument is replaced by 1, so the word stored at object+8 is
            // never 0: 0 becomes 1 and 5 stays 5.
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            uint r2_316 = ctx.R2;
            ctx.Z = r2_316 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925068u, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33925056u, 1, true);
                ctx.R2 = 1u;
            }

L_0205A7CC:
            // Instruction at 0205a7cc
            Scheduler.Cycles += CPUTiming.FetchCycles(33925056u, 6, true);
            // FUN_0202E420 gets R0 = entry R3, R1 = entry R1, R2 = the value stored at object+8,
            // and R3 = 0.
            ctx.R0 = ctx.R6;
            uint r4_79 = ctx.R4;
            uint r3_133 = 0u;
            uint r4_80 = r4_79 + r3_133;
            ctx.C = r4_80 < r4_79;
            ctx.V = (int)((r4_79 ^ r4_80) & (r3_133 ^ r4_80)) < 0;
            ctx.R1 = r4_80;
            uint r3_134 = 0u;
            ctx.N = (int)r3_134 < 0;
            ctx.Z = r3_134 == 0;
            ctx.R3 = r3_134;
            Memory.Write32(ctx.R5 + 8, ctx.R2);

            // JUMP to FUN_0202e420
            Scheduler.Cycles += CPUTiming.JumpCycles(33743904u, true);
            ctx.R14 = 33925081u;
            Recomp.PushActiveCall(33925080u);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925080u))
                return;

L_0205A7D8:
            // Instruction at 0205a7d8
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33925056u, 4, true) + CPUTiming.FetchCycles(33925088u, 3, true);
            // The FUN_0202E420 result is kept in R4 and passed to FUN_0202FB38 as R1, with R0 =
            // object+12 and R2 = 0.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 12u;
            uint r4_81 = ctx.R4;
            uint r3_135 = 0u;
            uint r4_82 = r4_81 + r3_135;
            ctx.C = r4_82 < r4_81;
            ctx.V = (int)((r4_81 ^ r4_82) & (r3_135 ^ r4_82)) < 0;
            ctx.R1 = r4_82;
            uint r2_317 = 0u;
            ctx.N = (int)r2_317 < 0;
            ctx.Z = r2_317 == 0;
            ctx.R2 = r2_317;

            // JUMP to FUN_0202fb38
            Scheduler.Cycles += CPUTiming.JumpCycles(33749816u, true);
            ctx.R14 = 33925095u;
            Recomp.PushActiveCall(33925094u);
            Funcs.FUN_0202FB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925094u))
                return;

L_0205A7E6:
            // Instruction at 0205a7e6
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33925088u, 13, true) + CPUTiming.FetchCycles(33925120u, 1, true);
            // 103 << 2 = 412, so the second stack argument at sp+20 goes to object+412. 412 + 16 =
            // 428 is the word whose bit 1 is set while the other bits are kept.
            ctx.R1 = 103u;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = ctx.R1 << (2 & (int)0x1F);
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 16u;
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R1 = ctx.R1 + 16u;
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            // FUN_0202F410 gets R0 = the FUN_0202E420 result saved in R4.
            uint r0_341 = ctx.R4;
            uint r12_412 = 0;
            uint r0_342 = r0_341 + r12_412;
            ctx.N = (int)r0_342 < 0;
            ctx.Z = r0_342 == 0;
            ctx.C = r0_342 < r0_341;
            ctx.V = (int)((r0_341 ^ r0_342) & (r12_412 ^ r0_342)) < 0;
            ctx.R0 = r0_342;

            // JUMP to FUN_0202f410
            Scheduler.Cycles += CPUTiming.JumpCycles(33747984u, true);
            ctx.R14 = 33925123u;
            Recomp.PushActiveCall(33925122u);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925122u))
                return;

L_0205A802:
            // Instruction at 0205a802
            Scheduler.Cycles += 1 /* ARM9 */ + CPUTiming.FetchCycles(33925120u, 2, true);
            // The object pointer is placed back in R0 as the return value before R4–R6 are
            // restored.
            uint r0_343 = ctx.R5;
            uint r12_413 = 0;
            uint r0_344 = r0_343 + r12_413;
            ctx.N = (int)r0_344 < 0;
            ctx.Z = r0_344 == 0;
            ctx.C = r0_344 < r0_343;
            ctx.V = (int)((r0_343 ^ r0_344) & (r12_413 ^ r0_344)) < 0;
            ctx.R0 = r0_344;
            uint r13_backup_147 = ctx.R13;
            uint r2_318 = r13_backup_147;
            ctx.R4 = Memory.Read32(r2_318);
            ctx.R5 = Memory.Read32(r2_318 + 4);
            ctx.R6 = Memory.Read32(r2_318 + 8);
            uint r14_61 = Memory.Read32(r2_318 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_318, 4, false) /* ARM9 */;
            ctx.R13 = r2_318 + 16u;

            Scheduler.Cycles += CPUTiming.JumpCycles(r14_61, (r14_61 & 1) != 0);
            // Inside 0x205A7B2–0x205A80B, only 0x205A7CC is accepted as a jump target, and it
            // resumes just before the store to object+8. Any other address in that range throws
            // JumpError, and addresses outside it go through IndirectJump and TailJump.
            if ((r14_61 & ~1u) != returnPoint)
            {
                if ((r14_61 & ~1u) - 0x205A7B2u < (0x205A80Cu - 0x205A7B2u))
                {
                    switch (r14_61 & ~1u)
                    {
                        case 0x205A7CCu: goto L_0205A7CC;
                    }

                    throw Recomp.JumpError("FUN_0205A7B0", 0x205A804u, r14_61);
                }
                uint r14_62 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_61);
                Recomp.TailJump(ctx, r14_62, returnPoint);
            }
            // Normal ARM->Thumb return: write target mode to CPSR T bit
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_61 & 1) << 5), 0xFF);
            return;
        }
    }
}
