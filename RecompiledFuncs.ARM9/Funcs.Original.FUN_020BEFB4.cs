/*
 * Sets bit 1 of the 32-bit word at R0+0x100 when R1 is nonzero and clears it when R1 is zero, then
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
        // [020BEFB4] FUN_020BEFB4
        public static void FUN_020BEFB4(RecompContext ctx) {
            Recomp.NoteEntry(0x020BEFB4);
            // The caller's return address with the Thumb bit cleared; matching it after the pop
            // marks a normal return.
            uint entry_t_020BEFB4 = ctx.R14 & ~1u;
        // When resuming after an unwind, control enters at the recorded label and skips the
        // prologue and the entry event check.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020BEFBE)) goto resume_L_0;
            if (Recomp.TakePendingResume(0x020BEFE2)) goto resume_L_1;
            if (Recomp.TakePendingResume(0x020BEFE4)) goto resume_L_2;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFA0, 4, true);
        Recomp.NoteBlock(ctx, 0x020BEFB4);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BEFB4);
        // Pushes R4 and LR as an 8-byte frame; the sequential-store saving is subtracted from the
        // cycle count.
        uint sp_BFB4 = ctx.R13;
            uint addr_020BEFB4 = sp_BFB4 - 0x8;
            Memory.Write32(addr_020BEFB4 + 0x0, ctx.R4);
            Memory.Write32(addr_020BEFB4 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020BEFB4, 2, true);

            ctx.R13 = sp_BFB4 - 0x8;
        // R4 is 1 when R1 is nonzero and 0 otherwise.
        ctx.R4 = 0x1u;

        uint cmp_d_020BEFB8 = ctx.R1;
        ctx.Z = cmp_d_020BEFB8 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFBE, true); goto resume_L_0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFA0, 1, true);
        ctx.R4 = 0x0u;
        resume_L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFA0, 1, true) + CPUTiming.FetchCycles(0x020BEFC0, 11, true);
        ctx.R2 = (1u);
        ctx.R2 = ctx.R2 << (8 & 0x1F);
        // R2 is 0x100, so R3 holds the word at R0+0x100.
        ctx.R3 = Loads.Word((ctx.R0 + ctx.R2));

        ctx.R1 = 2u;
        // Only bit 1 is cleared here, so bit 0 and all higher bits are kept.
        ctx.R3 = ctx.R3 & ~(ctx.R1);

        ctx.R1 = (ctx.R4);
        // (R4 << 31) >> 30 moves R4's bit 0 into bit 1: R4=1 gives 0x80000000 >> 30 = 2, and R4=0
        // gives 0. For example, 0x1 with R1=7 becomes 0x3.
        ctx.R1 = ctx.R1 << (31 & 0x1F);

        ctx.R1 = (ctx.R1);
        ctx.R1 = ctx.R1 >> (30 & 0x1F);

        ctx.R3 = ctx.R3 | ctx.R1;

        ctx.R1 = (ctx.R3);
        ctx.R1 = ctx.R1 << (31 & 0x1F);
        // The new word is written back before the tests, so it is updated on every path.
        Memory.Write32((ctx.R0 + ctx.R2), ctx.R3);
        // Isolates bit 0 of the new word; when it is clear, resume_L_1 sets R1 to 0.
        uint shifter_in_020BEFE0 = (ctx.R1 >> 31);
        ctx.Z = shifter_in_020BEFE0 == 0;
        ctx.R1 = shifter_in_020BEFE0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFE2, true); goto resume_L_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFC0, 3, true);

        ctx.R1 = (ctx.R3);
        // Isolates bit 1; the fixed-address load runs only when bits 0 and 1 are both set.
        ctx.R1 = ctx.R1 << (30 & 0x1F);
        uint shifter_in_020BEFE4 = (ctx.R1 >> 31);
        ctx.Z = shifter_in_020BEFE4 == 0;
        ctx.R1 = shifter_in_020BEFE4;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFE2, true); goto resume_L_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFC0, 2, true) + CPUTiming.FetchCycles(0x020BEFE0, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEFEC);
        ctx.R1 = 35298424u;
        ctx.R1 = Loads.Word(ctx.R1 + 0x8);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFE4, true); goto resume_L_2;
        resume_L_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFE0, 1, true);
        ctx.R1 = 0x0u;
        resume_L_2:
        uint zz_6, zCarry_6, zAdd_6, zAnd_6, tmp_020BEFF0, tmp_020BEFF8, zAdd_020BEFF0, nextPc_20BEFF0;
        // Shared tail: it adds 0xB0 to R0 with ADDS flags, stores R1 at that address, and pops R4
        // and the return address. It loops only while the popped address is resume_L_2; the switch
        // re-enters resume_L_0 or resume_L_1.
        do {
        Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020BEFE0, 3, true);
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
            tmp_020BEFF0 = zAnd_6;
            ctx.R4 = Memory.Read32(tmp_020BEFF0);
            tmp_020BEFF8 = Memory.Read32(tmp_020BEFF0 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_020BEFF0, 2, false);

            ctx.R13 = zAnd_6 + 0x8;

            zAdd_020BEFF0 = tmp_020BEFF8;
            Scheduler.Cycles += CPUTiming.JumpCycles(zAdd_020BEFF0, (zAdd_020BEFF0 & 1) != 0);
            // A popped address equal to the caller's return address ends the function.
            if ((zAdd_020BEFF0 & ~1u) == entry_t_020BEFB4) goto done;
            nextPc_20BEFF0 = zAdd_020BEFF0 & ~1u;
            switch (nextPc_20BEFF0) {
        case 0x020BEFBE: goto resume_L_0;
        case 0x020BEFE2: goto resume_L_1;
            }
        } while (nextPc_20BEFF0 == 0x020BEFE4);
        // Addresses inside this function that are not resumable labels raise a jump error. Others
        // are dispatched through IndirectJump and then TailJump, using the LR saved first.
        if ((zAdd_020BEFF0 & ~1u) >= 0x020BEFB6 && (zAdd_020BEFF0 & ~1u) < 0x020BEFF0) throw Recomp.JumpError("FUN_020BEFB4", 0x020BEFE8, zAdd_020BEFF0);
        uint savedLr_020BEFF0 = ctx.R14;
        Recomp.IndirectJump(ctx, zAdd_020BEFF0);
        Recomp.TailJump(ctx, savedLr_020BEFF0, entry_t_020BEFB4);
        done: ;
            // The CPSR Thumb bit follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
} // namespace RecompiledFuncs.ARM9
