using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E3884(RecompContext ctx)
        {
        Recomp.NoteEntry(41826436);
        // Return address with the Thumb bit cleared; compared after the final pop to decide
        // whether control returns normally or is redirected.
        uint ret_saved = ctx.R14 & 0xFFFFFFFE;
        // When resuming mid-function, jump to the point right after the call being resumed. Each
        // ID is the entry address plus an offset, e.g. 41826436 + 44 = 41826480, matching the R14
        // values set before each call.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(41826480)) goto resume_41826480;
            if (Recomp.TakePendingResume(41826492)) goto resume_41826492;
            if (Recomp.TakePendingResume(41826504)) goto resume_41826504;
            if (Recomp.TakePendingResume(41826540)) goto label_85_EF14_121;
            if (Recomp.TakePendingResume(41826556)) goto resume_41826556;
            if (Recomp.TakePendingResume(41826568)) goto label_124_EF68_169;
            if (Recomp.TakePendingResume(41826572)) goto resume_41826572;
        }
        // PUSH {r2-r4, r14}
        Cycles += 124;
        Recomp.NoteBlock(ctx, 41826436);
        if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 41826436);
        // Emulates PUSH by writing R2, R3, R4 and R14 below SP in that order, then lowering SP by
        // 16. The R2 and R3 slots later double as scratch space for two halfwords.
        uint r13_45 = ctx.R13;
        uint tmp_46 = r13_45 - 16;
        Memory.Write32(tmp_46, ctx.R2);
        Memory.Write32(tmp_46 + 4, ctx.R3);
        Memory.Write32(tmp_46 + 8, ctx.R4);
        Memory.Write32(tmp_46 + 12, ctx.R14);
        Cycles -= CPUTiming.SequentialSaving(tmp_46, 4);
        ctx.R13 = r13_45 - 16;
        // R0 points to a record. The words at +4 and +8 are copied into a block whose address
        // comes from the literal pool. The words at +8 and +12 are stored through the +4 pointer,
        // kept in R4 for later. The word at +16 becomes the argument of the next call.
        ctx.R4 = Loads.Word(ctx.R0 + 4);
        ctx.R1 = Loads.Word(41826580);
        Memory.Write32(ctx.R1 + 1356, ctx.R4);
        ctx.R2 = Loads.Word(ctx.R0 + 8);
        Memory.Write32(ctx.R1 + 1360, ctx.R2);
        Memory.Write32(ctx.R4, ctx.R2);
        ctx.R1 = Loads.Word(ctx.R0 + 12);
        Memory.Write32(ctx.R4 + 8, ctx.R1);
        ctx.R0 = Loads.Word(ctx.R0 + 16);
        Cycles += 22;
        ctx.R14 = 0x027E3884 + 44;
        Recomp.PushActiveCall(41826480);
        FUN_027E8A58(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41826480)) return;

        resume_41826480:
        Cycles += 12;
        // Passes SP+2 and SP as out-pointers to two halfwords in the saved-R2 slot, so the R2
        // restored at exit holds these values rather than R2's value on entry.
        ctx.R0 = ctx.R13 + 2;
        ctx.R1 = ctx.R13;
        Cycles += 22;
        ctx.R14 = 0x027E3884 + 56;
        Recomp.PushActiveCall(41826492);
        FUN_027E8CDC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41826492)) return;

        resume_41826492:
        Cycles += 8;
        uint r0_1 = ctx.R0;
        uint r1_1 = 0;
        uint tmp_1 = r0_1 - r1_1;
        ctx.N = ((int)tmp_1) < 0;
        ctx.Z = tmp_1 == 0;
        ctx.C = r0_1 >= r1_1;
        ctx.V = ((int)((r0_1 ^ r1_1) & (r0_1 ^ tmp_1))) < 0;
        // A nonzero result from FUN_027E8CDC takes the path that writes 2. Zero takes the path
        // that fills in 0, 1 and the two returned halfwords.
        if (!ctx.Z)
        {
            Cycles += 22;
            goto label_85_EF14_121;
        }
        Cycles += 4;
        Cycles += 4;
        ctx.R14 = 0x027E3884 + 68;
        Recomp.PushActiveCall(41826504);
        FUN_038050B8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41826504)) return;

        resume_41826504:
        Cycles += 96;
        ctx.R1 = 0;
        // R0 here is FUN_038050B8's result. The halfword at +4 comes from SP+2 and the one at +6
        // from SP, in that order.
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
        ctx.R1 = 1;
        Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
        ctx.R1 = Loads.Halfword(ctx.R13 + 2);
        Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
        ctx.R1 = Loads.Halfword(ctx.R13);
        Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
        Cycles += 22;
        goto label_124_EF68_169;

        label_85_EF14_121:
        Cycles += 32;
        // Loads the pointer stored at offset 0 of the block R4 points to, and marks it with
        // halfword 2 before calling FUN_038050B8 with it.
        ctx.R0 = Loads.Word(ctx.R4);
        ctx.R1 = 2;
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
        Cycles += 4;
        ctx.R14 = 0x027E3884 + 120;
        Recomp.PushActiveCall(41826556);
        FUN_038050B8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41826556)) return;

        resume_41826556:
        Cycles += 40;
        ctx.R1 = 0;
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
        Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);

        label_124_EF68_169:
        Cycles += 4;
        Cycles += 4;
        ctx.R14 = 0x027E3884 + 136;
        Recomp.PushActiveCall(41826572);
        // Both paths reach here with R0 holding the pointer last returned by FUN_038050B8.
        FUN_0380506C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41826572)) return;

        resume_41826572:
        Cycles += 10;
        uint tmp_68 = ctx.R13;
        uint addr_68 = tmp_68;
        // LDMIA SP!, {r2-r4, r14}
        ctx.R2 = Memory.Read32(addr_68);
        ctx.R3 = Memory.Read32(addr_68 + 4);
        ctx.R4 = Memory.Read32(addr_68 + 8);
        ctx.R14 = Memory.Read32(addr_68 + 12);
        // Credits back the cycles saved by the sequential four-word access, as on the push.
        Cycles -= CPUTiming.SequentialSaving(addr_68, 4);
        ctx.R13 = tmp_68 + 16;
        uint target_database_69 = ctx.R14;
        Cycles += CPUTiming.JumpCycles(target_database_69, (target_database_69 & 0x00000001) != 0);
        // A popped R14 equal to the entry return address means a normal return. Otherwise the
        // target is checked against the two in-function labels. Any other address inside this
        // function's range raises an error, and addresses outside it are handed to the
        // indirect-jump path.
        if ((target_database_69 & 0xFFFFFFFE) != ret_saved)
        {
            switch (target_database_69 & 0xFFFFFFFE)
            {
                case 41826540:
                    goto label_85_EF14_121;
                case 41826568:
                    goto label_124_EF68_169;
            }

            if ((target_database_69 & 0xFFFFFFFE) >= 41826438 && (target_database_69 & 0xFFFFFFFE) <= 41826579)
            {
                throw Recomp.JumpError("FUN_027E3884", 41826576, target_database_69);
            }

            uint target_69 = ctx.R14;
            Recomp.IndirectJump(ctx, target_database_69);
            Recomp.TailJump(ctx, target_69, ret_saved);
        }

        // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address, leaving the other bits
        // unchanged.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
        }
    }
}
