/*
 * Appends an 8-byte entry to the halfword table at 0x021AB81C and returns the entry's index. The
 * index is the signed halfword at 0x0210DD7C (0x0210DD78 + 4), which FUN_020CBB94 resets to 1. The
 * record at R0 supplies the halfwords at its offsets 0xC, 0xE, 0x8 and 0xA, which are stored into
 * entry offsets 0, 2, 4 and 6. The index in memory is then incremented, and R0 returns the index
 * that was used.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CBB28(RecompContext ctx) {
                Recomp.NoteEntry(34388776);
                uint ARM9_020CBB28_lr = ctx.R14 & 0xFFFFFFFE;
                ARM9_020CBB28_020CBB28:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34388768, 12, true) + CPUTiming.FetchCycles(34388800, 16, true);
                Recomp.NoteBlock(ctx, 34388776);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34388776);
                // Pushes R4-R6 and LR; R4-R6 serve as scratch registers and are restored before
                // the return.
                ctx.R13 = ctx.R13 - 16;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Memory.Write32(ctx.R13 + 8, ctx.R6);
                Memory.Write32(ctx.R13 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388832);
                ctx.R2 = 0x00000000 + 0x0210DD78;
                ctx.R1 = 0x00000000 + 0x00000004;
                // R3 is the current index, read as a signed halfword from 0x0210DD7C.
                ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R5 = 0x00000000 + 0x00000008;
                ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388836);
                ctx.R5 = 0x00000000 + 0x021AB820;
                // R4 = index * 8 is the entry offset; for example, index 5 gives 40, so the entry
                // starts at 0x021AB844.
                ctx.R4 = ctx.R3 << 3;
                // The four stores go to fixed base constants plus R4: entry+4 from record+8,
                // entry+6 from record+0xA, entry+2 from record+0xE, and entry+0 from record+0xC.
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R6));
                ctx.R5 = 0x00000000 + 0x0000000A;
                ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388840);
                ctx.R5 = 0x00000000 + 0x021AB822;
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R6));
                ctx.R5 = 0x00000000 + 0x0000000E;
                ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388844);
                ctx.R5 = 0x00000000 + 0x021AB81E;
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R6));
                ctx.R5 = 0x00000000 + 0x0000000C;
                ctx.R5 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388848);
                ctx.R0 = 0x00000000 + 0x021AB81C;
                Memory.Write16(ctx.R0 + ctx.R4, (ushort)(ctx.R5));
                ctx.R0 = ctx.R3 + (0x00000000 + 0x00000001);
                // Writes index+1 back as a halfword, so only its low 16 bits are kept.
                Memory.Write16(ctx.R2 + 4, (ushort)(ctx.R0));
                // Rereads the stored value, subtracts 1, and sign-extends the low byte by shifting
                // left 24 and then arithmetically right 24. Index 5 returns 5; index 200 (0xC8)
                // returns -56.
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                uint ARM9_020CBB28_sub_lhs_200 = ctx.R0;
                uint ARM9_020CBB28_sub_rhs_201 = 0x00000000 + 0x00000001;
                uint ARM9_020CBB28_sub_result_202 = ARM9_020CBB28_sub_lhs_200 - ARM9_020CBB28_sub_rhs_201;
                ctx.V = ((int)((ARM9_020CBB28_sub_lhs_200 ^ ARM9_020CBB28_sub_rhs_201) & (ARM9_020CBB28_sub_lhs_200 ^ ARM9_020CBB28_sub_result_202)) < 0);
                ctx.R0 = ARM9_020CBB28_sub_result_202;
                ctx.R0 = ctx.R0 << 24;
                uint ARM9_020CBB28_asr_203 = (uint)((int)ctx.R0 >> 24);
                ctx.N = (int)(ARM9_020CBB28_asr_203) < 0;
                ctx.Z = (ARM9_020CBB28_asr_203) == 0;
                ctx.C = (ctx.R0 & 0x00800000) != 0;
                ctx.R0 = ARM9_020CBB28_asr_203;
                uint ARM9_020CBB28_206 = ctx.R13;
                uint ARM9_020CBB28_epilogue_tmp_207 = ctx.R13;
                ctx.R4 = Memory.Read32(ARM9_020CBB28_epilogue_tmp_207);
                ctx.R5 = Memory.Read32(ARM9_020CBB28_epilogue_tmp_207 + 4);
                ctx.R6 = Memory.Read32(ARM9_020CBB28_epilogue_tmp_207 + 8);
                uint ARM9_020CBB28_return_target_210 = Memory.Read32(ARM9_020CBB28_epilogue_tmp_207 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM9_020CBB28_epilogue_tmp_207, 4, false);
                ctx.R13 = ARM9_020CBB28_206 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_020CBB28_return_target_210, (ARM9_020CBB28_return_target_210 & 1u) != 0);
                // A return target that differs from the entry LR and lies inside this function
                // (0x020CBB2A-0x020CBB72) throws JumpError; any other address goes through
                // IndirectJump and then TailJump.
                if ((ARM9_020CBB28_return_target_210 & ~1u) != ARM9_020CBB28_lr) {
                    if ((ARM9_020CBB28_return_target_210 & ~1u) >= 34388778 && (ARM9_020CBB28_return_target_210 & ~1u) <= 34388850) throw Recomp.JumpError("FUN_020CBB28", 34388830, ARM9_020CBB28_return_target_210);
                    uint ARM9_020CBB28_hijack_link_212 = ctx.R14;
                    Recomp.IndirectJump(ctx, ARM9_020CBB28_return_target_210);
                    Recomp.TailJump(ctx, ARM9_020CBB28_hijack_link_212, ARM9_020CBB28_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
