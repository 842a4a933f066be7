/*
 * Resets the table state that FUN_020CBB28 appends to. It sets the index at 0x0210DD7C to 1 and
 * fills all four halfwords of entries 1 through 31 of the 8-byte table at 0x021AB81C with 0xFFFF,
 * leaving entry 0 as it was. The loop at 0x020CBBA4 is also a resume point, so a pending resume
 * for that address skips the prologue and continues with the loop registers already in ctx.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CBB94(RecompContext ctx) {
                Recomp.NoteEntry(34388884);
                uint ARM9_020CBB94_lr = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020cbba4)) {
                ARM9_020CBB94_020CBB94:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34388864, 6, true) + CPUTiming.FetchCycles(34388896, 2, true);
                    Recomp.NoteBlock(ctx, 34388884);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34388884);
                    // Pushes R4-R6 and LR, which are read back when the loop ends.
                    ctx.R13 = ctx.R13 - 16;
                    Memory.Write32(ctx.R13, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R5);
                    Memory.Write32(ctx.R13 + 8, ctx.R6);
                    Memory.Write32(ctx.R13 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34388928);
                    ctx.R0 = 0x00000000 + 0x0210DD78;
                    ctx.R3 = 0x00000000 + 0x00000001;
                    // R3 = 1 is both the new index value written to 0x0210DD7C and the first entry
                    // number the loop fills.
                    Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R3));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34388932);
                    ctx.R1 = 0x00000000 + 0x021AB81C;
                    // R0 = 1 - 2 = 0xFFFFFFFF, whose low 16 bits, 0xFFFF, go into slot 0 of each
                    // entry. R4 = 2 and R5 = 6 are slot offsets that are read back inside the
                    // loop.
                    ctx.R0 = ctx.R3 - (0x00000000 + 2);
                    ctx.R4 = 0x00000000 + 0x00000002;
                    ctx.R5 = 0x00000000 + 0x00000006;
                }
                L_020CBBA4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34388896, 12, true);
                Recomp.NoteBlock(ctx, 34388900);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34388900);
                // R2 is the address of entry R3; for example, R3 = 1 gives 0x021AB824.
                ctx.R6 = ctx.R3 << 3;
                ctx.R2 = ctx.R1 + ctx.R6;
                Memory.Write16(ctx.R1 + ctx.R6, (ushort)(ctx.R0));
                // Each slot is filled by reading back the slot written just before it: slot 2 from
                // slot 0, slot 6 from slot 2, and slot 4 from slot 6. All four therefore hold
                // 0xFFFF, which reads as -1 when sign-extended.
                ctx.R6 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
                ctx.R3 = ctx.R3 + (0x00000000 + 0x00000001);
                // The compare with 32 can sit between the stores because stores leave the flags
                // unchanged. The branch below loops while R3 < 32 as a signed test (N != V), so
                // the loop makes 31 passes, for R3 = 1 through 31.
                uint ARM9_020CBB94_cmp_lhs_num_141 = ctx.R3;
                uint ARM9_020CBB94_cmp_rhs_num_142 = 0x00000000 + 0x00000020;
                uint ARM9_020CBB94_cmp_result_num_143 = ARM9_020CBB94_cmp_lhs_num_141 - ARM9_020CBB94_cmp_rhs_num_142;
                ctx.N = (int)(ARM9_020CBB94_cmp_result_num_143) < 0;
                ctx.Z = (ARM9_020CBB94_cmp_result_num_143) == 0;
                ctx.C = (ARM9_020CBB94_cmp_lhs_num_141) >= ARM9_020CBB94_cmp_rhs_num_142;
                ctx.V = ((int)((ARM9_020CBB94_cmp_lhs_num_141 ^ ARM9_020CBB94_cmp_rhs_num_142) & (ARM9_020CBB94_cmp_lhs_num_141 ^ ARM9_020CBB94_cmp_result_num_143)) < 0);
                Memory.Write16(ctx.R2 + 2, (ushort)(ctx.R6));
                ctx.R6 = Loads.SignedHalfword(ctx.R2 + ctx.R4);
                Memory.Write16(ctx.R2 + 6, (ushort)(ctx.R6));
                ctx.R6 = Loads.SignedHalfword(ctx.R2 + ctx.R5);
                Memory.Write16(ctx.R2 + 4, (ushort)(ctx.R6));
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34388900, true);
                    goto L_020CBBA4;
                }
                // After the loop, pops R4-R6 and the return target; R0 is left at 0xFFFFFFFF and
                // R3 at 32.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34388896, 1, true);
                uint ARM9_020CBB94_data_1386 = ctx.R13;
                ctx.R4 = Memory.Read32(ARM9_020CBB94_data_1386);
                ctx.R5 = Memory.Read32(ARM9_020CBB94_data_1386 + 4);
                ctx.R6 = Memory.Read32(ARM9_020CBB94_data_1386 + 8);
                uint ARM9_020CBB94_return_target_387 = Memory.Read32(ARM9_020CBB94_data_1386 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM9_020CBB94_data_1386, 4, false);
                ctx.R13 = ARM9_020CBB94_data_1386 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_020CBB94_return_target_387, (ARM9_020CBB94_return_target_387 & 1u) != 0);
                if ((ARM9_020CBB94_return_target_387 & ~1u) != ARM9_020CBB94_lr) {
                    // A return target equal to the loop address 0x020CBBA4 re-enters the loop. Any
                    // other address inside 0x020CBB96-0x020CBBC6 throws JumpError, and an address
                    // outside that range goes through IndirectJump and then TailJump.
                    if ((ARM9_020CBB94_return_target_387 & ~1u) == 34388900) goto L_020CBBA4;
                    if ((ARM9_020CBB94_return_target_387 & ~1u) >= 34388886 && (ARM9_020CBB94_return_target_387 & ~1u) <= 34388934) throw Recomp.JumpError("FUN_020CBB94", 34388924, ARM9_020CBB94_return_target_387);
                    uint ARM9_020CBB94_hijack_link_389 = ctx.R14;
                    Recomp.IndirectJump(ctx, ARM9_020CBB94_return_target_387);
                    Recomp.TailJump(ctx, ARM9_020CBB94_hijack_link_389, ARM9_020CBB94_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
