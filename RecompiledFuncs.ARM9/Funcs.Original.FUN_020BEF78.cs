/*
 * Sets bit 0 of the 32-bit word at R0+0x100 when R1 is nonzero and clears it when R1 is zero, then
 * stores a value at R0+0xB0. That value is the word 8 bytes past a fixed address when bits 0 and 1
 * of the updated word are both set, and 0 otherwise. R4 and the return address are pushed on entry
 * and popped at the end. The popped address decides whether control returns to the caller,
 * re-enters a label here, or leaves through an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

#pragma warning disable CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS0219, CS0164, CS0162, CS1591, CS0109

namespace RecompiledFuncs.ARM9 {

public static partial class Funcs {
    public static partial class Original {
        // [020BEF78] FUN_020BEF78
        public static void FUN_020BEF78(RecompContext ctx) {
            // entry_t is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped address with it to recognise a normal return.
            Recomp.NoteEntry(0x020BEF78);
            uint entry_t_020BEF78 = ctx.R14 & ~1u;
        // When an unwound call chain is being resumed, control jumps straight to the label whose
        // address was recorded, skipping the prologue.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020BEF82)) goto resume_L_0;
            if (Recomp.TakePendingResume(0x020BEFA6)) goto resume_L_1;
            if (Recomp.TakePendingResume(0x020BEFA8)) goto resume_L_2;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF60, 4, true);
        Recomp.NoteBlock(ctx, 0x020BEF78);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BEF78);
        // Pushes R4 and LR as an 8-byte frame with R4 at the lower address. The saving for two
        // sequential stores is taken off the cycle count.
        uint sp_BF78 = ctx.R13;
            uint addr_020BEF78 = sp_BF78 - 0x8;
            Memory.Write32(addr_020BEF78 + 0x0, ctx.R4);
            Memory.Write32(addr_020BEF78 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020BEF78, 2, true);

            ctx.R13 = sp_BF78 - 0x8;
        // R4 becomes the new bit 0: it stays 1 for a nonzero R1 and is set to 0 when R1 is zero.
        ctx.R4 = 0x1u;

        uint cmp_d_020BEF7C = ctx.R1;
        ctx.Z = cmp_d_020BEF7C == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF82, true); goto resume_L_0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF80, 1, true);
        ctx.R4 = 0x0u;
        resume_L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF80, 12, true);
        ctx.R2 = (1u);
        ctx.R2 = ctx.R2 << (8 & 0x1F);
        // R2 is 0x100, so R3 is the word at R0+0x100.
        ctx.R3 = Loads.Word((ctx.R0 + ctx.R2));

        ctx.R1 = 1u;
        // Clears bit 0 and inserts R4's low bit: with R1=5, 0x2 becomes 0x3; with R1=0, 0x3
        // becomes 0x2.
        ctx.R3 = ctx.R3 & ~(ctx.R1);

        ctx.R1 = 1u;
        ctx.R1 = ctx.R1 & ctx.R4;

        ctx.R3 = ctx.R3 | ctx.R1;

        ctx.R1 = (ctx.R3);
        ctx.R1 = ctx.R1 << (31 & 0x1F);
        // The updated word is stored back before the tests, so it is written on every path.
        Memory.Write32((ctx.R0 + ctx.R2), ctx.R3);
        // Shifting left 31 and then right 31 isolates bit 0; if that bit is clear, resume_L_1 sets
        // R1 to 0.
        uint shifter_in_020BEFA0 = (ctx.R1 >> 31);
        ctx.Z = shifter_in_020BEFA0 == 0;
        ctx.R1 = shifter_in_020BEFA0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFA6, true); goto resume_L_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF80, 3, true);

        ctx.R1 = (ctx.R3);
        // Shifting left 30 and then right 31 isolates bit 1; the load below runs only when bits 0
        // and 1 are both set, as with 0x3.
        ctx.R1 = ctx.R1 << (30 & 0x1F);
        uint shifter_in_020BEFA4 = (ctx.R1 >> 31);
        ctx.Z = shifter_in_020BEFA4 == 0;
        ctx.R1 = shifter_in_020BEFA4;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFA6, true); goto resume_L_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFA0, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEFB0);
        ctx.R1 = 35298424u;
        ctx.R1 = Loads.Word(ctx.R1 + 0x8);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFA8, true); goto resume_L_2;
        resume_L_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFA0, 1, true);
        ctx.R1 = 0x0u;
        resume_L_2:
        uint zz_6, zCarry_6, zAdd_6, zAnd_6, tmp_020BEFB4, tmp_020BEFBC, zAdd_020BEFB4, nextPc_20BEFB4;
        // This is the shared tail: R0 advances by 0xB0 and R1 is stored there, so the caller sees
        // R0 and the ADDS flags for R0+0xB0. The loop repeats only when the popped address is
        // resume_L_2, and the switch re-enters the other labels.
        do {
        Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020BEFA0, 3, true);
            zz_6 = (ctx.R0);
            zCarry_6 = 176u;
            zAdd_6 = zz_6 + zCarry_6;
            ctx.N = (int)(zAdd_6) < 0;
            ctx.Z = zAdd_6 == 0;
            ctx.C = zAdd_6 < zz_6;
            ctx.V = (int)(((zz_6 ^ zAdd_6) & (zCarry_6 ^ zAdd_6))) < 0;
            ctx.R0 = zAdd_6;
            Memory.Write32(ctx.R0, ctx.R1);

            zAnd_6 = ctx.R13;
            tmp_020BEFB4 = zAnd_6;
            ctx.R4 = Memory.Read32(tmp_020BEFB4);
            tmp_020BEFBC = Memory.Read32(tmp_020BEFB4 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_020BEFB4, 2, false);

            ctx.R13 = zAnd_6 + 0x8;

            zAdd_020BEFB4 = tmp_020BEFBC;
            Scheduler.Cycles += CPUTiming.JumpCycles(zAdd_020BEFB4, (zAdd_020BEFB4 & 1) != 0);
            // A popped address equal to the caller's return address ends the function normally.
            if ((zAdd_020BEFB4 & ~1u) == entry_t_020BEF78) goto done;
            nextPc_20BEFB4 = zAdd_020BEFB4 & ~1u;
            switch (nextPc_20BEFB4) {
        case 0x020BEF82: goto resume_L_0;
        case 0x020BEFA6: goto resume_L_1;
            }
        } while (nextPc_20BEFB4 == 0x020BEFA8);
        // A target inside this function but not at a resumable label raises a jump error. Any
        // other target goes through IndirectJump and then TailJump, which gets the LR saved before
        // the jump.
        if ((zAdd_020BEFB4 & ~1u) >= 0x020BEF7A && (zAdd_020BEFB4 & ~1u) < 0x020BEFB4) throw Recomp.JumpError("FUN_020BEF78", 0x020BEFAC, zAdd_020BEFB4);
        uint savedLr_020BEFB4 = ctx.R14;
        Recomp.IndirectJump(ctx, zAdd_020BEFB4);
        Recomp.TailJump(ctx, savedLr_020BEFB4, entry_t_020BEF78);
        done: ;
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of R14, so an odd return address leaves
            // the processor in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
} // namespace RecompiledFuncs.ARM9
