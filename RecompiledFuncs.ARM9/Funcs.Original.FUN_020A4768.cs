/*
 * Fills an 8-byte record at R0 as the pair {0x8008000, R1} and returns the record address in R0. A
 * zero R1 first calls FUN_0200DFC8 with three fixed addresses and 0xA5. When bit 27 of the
 * record's first word is set, the word 4 bytes past the second word's address is incremented. Only
 * R4 and LR are saved, in an 8-byte frame.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A4768(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A4768);
            uint __entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                // Resume entry points for the after-call label and the shared exit.
                if (Recomp.TakePendingResume(0x20A4782)) goto L20A4782;
                if (Recomp.TakePendingResume(0x20A4794)) goto L20A4794;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4760, 7, true);
            Recomp.NoteBlock(ctx, 0x20A4768);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20A4768); }
            uint r13off = ctx.R13;
            Memory.Write32(r13off-8, ctx.R4);
            Memory.Write32(r13off-4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13off-8, 2, true);
            ctx.R13 = ctx.R13 - 8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A4798);
            ctx.R0 = 0x8008000;
            // Both words are stored before R1 is tested, so the record is filled on either path.
            Memory.Write32(ctx.R4+4, ctx.R1);
            Memory.Write32(ctx.R4+0, ctx.R0);
            // Only Z decides the branch: a nonzero R1 skips FUN_0200DFC8.
            uint op4_NaN_0_l = ctx.R1;
            uint op4_NaN_0_r = 0x0;
            uint op4_NaN_0_result = op4_NaN_0_l - op4_NaN_0_r;
            ctx.Z = op4_NaN_0_result == 0;
            ctx.C = op4_NaN_0_l >= op4_NaN_0_r;
            ctx.V = ((int)((op4_NaN_0_l ^ op4_NaN_0_r) & (op4_NaN_0_l ^ op4_NaN_0_result)) < 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4782, true); goto L20A4782; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4760, 5, true) + CPUTiming.FetchCycles(0x20A4780, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A479C);
            ctx.R0 = 0x2108FE0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A47A0);
            ctx.R1 = 0x2108F84;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A47A4);
            ctx.R2 = 0x2108B20;
            uint op4_NaN_3_l = 0xA5;
            uint op4_NaN_3_r = 0x0;
            uint op4_NaN_3_result = op4_NaN_3_l + op4_NaN_3_r;
            ctx.N = (int)op4_NaN_3_result < 0;
            ctx.Z = op4_NaN_3_result == 0;
            ctx.R3 = op4_NaN_3_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200DFC8, true);
            ctx.R14 = (uint)0x20A4783;
            Recomp.PushActiveCall(0x20A4782);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A4782)) return;
            L20A4782:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4780, 5, true);
            // R0 = 2 << 26 = 0x8000000, which is bit 27. With the tag stored above, 0x8008000 &
            // 0x8000000 is nonzero, so the increment runs unless the first word no longer has bit
            // 27 set.
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Word(ctx.R4+0);
            ctx.R0 = ctx.R0 << 26;
            uint op4_17_0_l = ctx.R0;
            uint op4_17_0_r = ctx.R1;
            uint op4_17_0_result = op4_17_0_l & op4_17_0_r;
            ctx.Z = op4_17_0_result == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4794, true); goto L20A4794; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4780, 4, true);
            // The record's second word, the original R1, is used as a pointer, and the word at
            // that pointer + 4 is incremented by 1.
            ctx.R1 = Loads.Word(ctx.R4+4);
            ctx.R0 = Loads.Word(ctx.R1+4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R1+4, ctx.R0);
            L20A4794:
            uint tmpLR_NaN;
            // The do/while(false) never loops; its break after TailJump leads straight to the CPSR
            // write.
            do {
              Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A4780, 2, true);
              // Adding 0 moves R4, the record address, into R0 as the return value.
              uint op4_21_0_l = ctx.R4;
              uint op4_21_0_r = 0x0;
              uint op4_21_0_result = op4_21_0_l + op4_21_0_r;
              ctx.N = (int)op4_21_0_result < 0;
              ctx.Z = op4_21_0_result == 0;
              ctx.C = (uint)op4_21_0_result < op4_21_0_l;
              ctx.V = ((int)((op4_21_0_l ^ op4_21_0_result) & (op4_21_0_r ^ op4_21_0_result)) < 0);
              ctx.R0 = op4_21_0_result;
              uint r13off_NaN_R4 = ctx.R13;
              ctx.R4 = Memory.Read32(r13off_NaN_R4+0);
              tmpLR_NaN = Memory.Read32(r13off_NaN_R4+4);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(r13off_NaN_R4, 2, false);
              ctx.R13 = ctx.R13 + 8;
              Scheduler.Cycles += CPUTiming.JumpCycles(tmpLR_NaN, (tmpLR_NaN & 1) != 0);
              if ((tmpLR_NaN & ~1u) != __entryLR) {
                switch (tmpLR_NaN & ~1u) {
                case 0x20A4782: goto L20A4782;
                case 0x20A4794: goto L20A4794;
                default: break;
                }
                // Any address in 0x20A476A..0x20A47A7 that is not a known label throws. For
                // example, 0x20A4770 − 0x20A476A = 6 < 0x3E.
                if (((tmpLR_NaN & ~1u) - 0x20A476A) < 0x3E) throw Recomp.JumpError("FUN_020A4768", 0x20A4796, tmpLR_NaN);
                var __tmp0_NaN = ctx.R14;
                Recomp.IndirectJump(ctx, tmpLR_NaN); Recomp.TailJump(ctx, __tmp0_NaN, __entryLR); break;
              }
            } while (false);
            // Bit 5 of CPSR is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | ((tmpLR_NaN & (1<<0)) << 5)), 0xFF);
            return;
        }
    }
}
