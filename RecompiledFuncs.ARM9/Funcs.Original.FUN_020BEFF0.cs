/*
 * Works on the structure at R0, which it keeps in R4, and returns at once when bit 6 of the word
 * at +0x100 is set. Otherwise, when the word at +0xAC is nonzero, it passes the caller's R1 to
 * FUN_0202D5E8 and stores the result in a stack slot. It then passes that slot's address to
 * FUN_02023278, and gives the returned object and R4+0x44 to FUN_020BF054. Finally it calls the
 * routine at offset 0xC of the table the object's first word points to. Next, when the word at
 * +0xDC is zero, it fills that word from offset 0x44 of the object at +0xAC. If the filled value
 * is nonzero, it calls the routine at offset 8 of that value's table. R3, R4, R5 and the return
 * address are saved on entry and restored on exit.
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
        // [020BEFF0] FUN_020BEFF0
        public static void FUN_020BEFF0(RecompContext ctx) {
            Recomp.NoteEntry(0x020BEFF0);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address with it to detect a normal return.
            uint entry_t_020BEFF0 = ctx.R14 & ~1u;
        // On resume after an unwind, control enters at the recorded label: the return points after
        // FUN_0202D5E8, FUN_02023278 and FUN_020BF054, the +0xDC check, or the epilogue.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020BF012)) goto resume_L_0;
            if (Recomp.TakePendingResume(0x020BF01C)) goto resume_L_1;
            if (Recomp.TakePendingResume(0x020BF028)) goto resume_L_2;
            if (Recomp.TakePendingResume(0x020BF030)) goto resume_L_3;
            if (Recomp.TakePendingResume(0x020BF050)) goto resume_L_4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEFE0, 8, true);
        Recomp.NoteBlock(ctx, 0x020BEFF0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BEFF0);
        // Pushes R3, R4, R5 and LR as a 16-byte frame; the R3 slot at [SP] is later reused as a
        // local.
        uint sp_BFF0 = ctx.R13;
            uint addr_020BEFF0 = sp_BFF0 - 0x10;
            Memory.Write32(addr_020BEFF0 + 0x0, ctx.R3);
            Memory.Write32(addr_020BEFF0 + 0x4, ctx.R4);
            Memory.Write32(addr_020BEFF0 + 0x8, ctx.R5);
            Memory.Write32(addr_020BEFF0 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020BEFF0, 4, true);

            ctx.R13 = sp_BFF0 - 0x10;

        uint add_o_020BEFFC = ctx.R0;
        uint add_p_020BEFFC = 0x0u;
        uint add_r_020BEFFC = add_o_020BEFFC + add_p_020BEFFC;
        ctx.V = (int)(((add_o_020BEFFC ^ add_r_020BEFFC) & (add_p_020BEFFC ^ add_r_020BEFFC))) < 0;
        // R4 keeps the structure pointer for the rest of the function, because each call
        // overwrites R0.
        ctx.R4 = add_r_020BEFFC;

        ctx.R0 = (1u);
        ctx.R0 = ctx.R0 << (8 & 0x1F);

        ctx.R0 = Loads.Word((ctx.R4 + ctx.R0));

        ctx.R0 = (ctx.R0);
        ctx.R0 = ctx.R0 << (25 & 0x1F);
        // (word << 25) >> 31 isolates bit 6; a word such as 0x40 gives 1 and jumps straight to the
        // epilogue.
        uint cmp_i_020BF00C = (ctx.R0 >> 31);
        ctx.N = (int)(cmp_i_020BF00C) < 0;
        ctx.Z = cmp_i_020BF00C == 0;
        ctx.C = (ctx.R0 & 0x40000000u) != 0;

        ctx.R0 = cmp_i_020BF00C;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF050, true); goto resume_L_4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF000, 5, true);
        ctx.R0 = ctx.R4;

        ctx.R0 = ctx.R0 + 0xAC;
        // When the word at R4+0xAC is zero, the call sequence is skipped and only the +0xDC check
        // at resume_L_3 runs.
        ctx.R0 = Loads.Word(ctx.R0);

        uint cmp_d_020BF018 = ctx.R0;
        ctx.Z = cmp_d_020BF018 == 0;

        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF030, true); goto resume_L_3;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF000, 4, true);

        uint add_o_020BF00C = ctx.R1;
        uint add_p_020BF00C = 0x0u;
        uint add_r_020BF00C = add_o_020BF00C + add_p_020BF00C;
        ctx.C = add_r_020BF00C < add_o_020BF00C;
        ctx.V = (int)(((add_o_020BF00C ^ add_r_020BF00C) & (add_p_020BF00C ^ add_r_020BF00C))) < 0;
        // FUN_0202D5E8 receives the caller's original R1 as its first argument and 0 as its
        // second.
        ctx.R0 = add_r_020BF00C;
        uint zz_11 = 0u;
        ctx.N = (int)(zz_11) < 0;
        ctx.Z = zz_11 == 0;
        ctx.R1 = zz_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x020BF013;
            Recomp.PushActiveCall(0x020BF012);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
                // If the callee started an unwind that cannot resume here, this function returns
                // at once; a later re-entry continues at the matching label through the
                // pending-resume check.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF012)) return;
        resume_L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF000, 5, true);
        // Stores the result in the frame's bottom slot and passes its address with R1=0, so
        // FUN_02023278 gets a pointer to that value. On this path the epilogue pops R3 from this
        // slot, so R3 returns holding the value.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = ctx.R13;
        uint zz_14 = 0u;
        ctx.N = (int)(zz_14) < 0;
        ctx.Z = zz_14 == 0;
        ctx.R1 = zz_14;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x020BF01D;
            Recomp.PushActiveCall(0x020BF01C);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF01C)) return;
        resume_L_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF000, 2, true) + CPUTiming.FetchCycles(0x020BF020, 4, true);
        // R5 holds the object returned by FUN_02023278; the calls below take it from R5.
        ctx.R5 = ctx.R0;

        ctx.R0 = ctx.R4;
        ctx.R0 = ctx.R0 + 0x44;
        uint add_o_020BF048 = ctx.R5;
        uint add_p_020BF048 = 0x0u;
        uint add_r_020BF048 = add_o_020BF048 + add_p_020BF048;
        ctx.N = (int)(add_r_020BF048) < 0;
        ctx.Z = add_r_020BF048 == 0;
        ctx.C = add_r_020BF048 < add_o_020BF048;
        ctx.V = (int)(((add_o_020BF048 ^ add_r_020BF048) & (add_p_020BF048 ^ add_r_020BF048))) < 0;
        // FUN_020BF054 receives R4+0x44 in R0 and the object in R1.
        ctx.R1 = add_r_020BF048;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF054, true);
            ctx.R14 = 0x020BF029;
            Recomp.PushActiveCall(0x020BF028);
            Funcs.FUN_020BF054(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF028)) return;
        resume_L_2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF020, 4, true);
        uint add_o_020BF04C = ctx.R5;
        uint add_p_020BF04C = 0x0u;
        uint add_r_020BF04C = add_o_020BF04C + add_p_020BF04C;
        ctx.N = (int)(add_r_020BF04C) < 0;
        ctx.Z = add_r_020BF04C == 0;
        ctx.C = add_r_020BF04C < add_o_020BF04C;
        ctx.V = (int)(((add_o_020BF04C ^ add_r_020BF04C) & (add_p_020BF04C ^ add_r_020BF04C))) < 0;
        ctx.R0 = add_r_020BF04C;
        ctx.R1 = Loads.Word(ctx.R0);

        // The object's first word is treated as a pointer to a table of routine addresses; the
        // entry at offset 0xC is called with R0 still holding the object.
        ctx.R1 = Loads.Word((ctx.R1 + 0xC));
        uint zz_23 = (ctx.R1);

        uint blxAddr_020BF05C = zz_23;

        ctx.R14 = 0x020BF031;
            Scheduler.Cycles += CPUTiming.JumpCycles(blxAddr_020BF05C, (blxAddr_020BF05C & 1) != 0);

        ctx.R14 = 0x020BF031;
            // LookupFunc maps the loaded address to its routine; bit 0 of the address selects
            // Thumb timing in JumpCycles.
            Recomp.LookupFunc(blxAddr_020BF05C)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF030)) return;
        resume_L_3:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF020, 5, true);
        ctx.R0 = ctx.R4;
        ctx.R0 = ctx.R0 + 0xDC;
        // A nonzero word at R4+0xDC leaves that field as it is and ends the function.
        ctx.R0 = Loads.Word(ctx.R0);
        uint cmp_n_020BF06C = ctx.R0;
        uint cmp_o_020BF06C = cmp_n_020BF06C;
        uint cmp_p_020BF06C = 0x0u;
        uint cmp_r_020BF06C = cmp_o_020BF06C - cmp_p_020BF06C;
        ctx.N = (int)(cmp_r_020BF06C) < 0;
        ctx.Z = cmp_r_020BF06C == 0;
        ctx.C = cmp_o_020BF06C >= cmp_p_020BF06C;
        ctx.V = (int)(((cmp_o_020BF06C ^ cmp_p_020BF06C) & (cmp_o_020BF06C ^ cmp_r_020BF06C))) < 0;

        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF050, true); goto resume_L_4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF020, 3, true) + CPUTiming.FetchCycles(0x020BF040, 5, true);
        ctx.R0 = ctx.R4;

        ctx.R0 = ctx.R0 + 0xAC;
        ctx.R0 = Loads.Word(ctx.R0);

        // R4 is advanced to the +0xDC field, which receives the word at offset 0x44 of the object
        // at +0xAC. A zero there leaves the field 0 and ends the function.
        ctx.R4 = ctx.R4 + 0xDC;
        ctx.R0 = Loads.Word((ctx.R0 + 0x44));
        Memory.Write32(ctx.R4, ctx.R0);
        uint cmp_n_020BF08C = ctx.R0;
        uint cmp_o_020BF08C = cmp_n_020BF08C;
        uint cmp_p_020BF08C = 0x0u;
        uint cmp_r_020BF08C = cmp_o_020BF08C - cmp_p_020BF08C;
        ctx.N = (int)(cmp_r_020BF08C) < 0;
        ctx.Z = cmp_r_020BF08C == 0;
        ctx.C = cmp_o_020BF08C >= cmp_p_020BF08C;
        ctx.V = (int)(((cmp_o_020BF08C ^ cmp_p_020BF08C) & (cmp_o_020BF08C ^ cmp_r_020BF08C))) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF050, true); goto resume_L_4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF040, 3, true);
        ctx.R1 = Loads.Word(ctx.R0);

        // Dispatches through the same kind of table as above, using entry 8 and the object now
        // stored at +0xDC.
        ctx.R1 = Loads.Word((ctx.R1 + 0x8));
        uint zz_31 = (ctx.R1);

        uint blxAddr_020BF088 = zz_31;

        ctx.R14 = 0x020BF051;
            Scheduler.Cycles += CPUTiming.JumpCycles(blxAddr_020BF088, (blxAddr_020BF088 & 1) != 0);

        ctx.R14 = 0x020BF051;
            Recomp.LookupFunc(blxAddr_020BF088)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF050)) return;
        resume_L_4:
        uint addr_020BF062;
        uint temp_020BF062;
        uint temp_020BF066;
        uint temp_020BF06A;
        uint nextPc_20BF06B;
        // Epilogue that pops R3, R4, R5 and the return address. The caller's address ends
        // normally, 0x020BF030 re-enters resume_L_3, and 0x020BF050 repeats this pop. Other
        // addresses inside the function raise a jump error, and outside ones go through
        // IndirectJump and then TailJump.
        do {
        Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020BF040, 1, true);
        addr_020BF062 = ctx.R13;
        temp_020BF062 = addr_020BF062;
        ctx.R3 = Memory.Read32(temp_020BF062);
        ctx.R4 = Memory.Read32(temp_020BF062 + 0x4);
        ctx.R5 = Memory.Read32(temp_020BF062 + 0x8);
        temp_020BF066 = Memory.Read32(temp_020BF062 + 0xC);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_020BF062, 4, false);

        ctx.R13 = addr_020BF062 + 0x10;
        temp_020BF06A = temp_020BF066;
        Scheduler.Cycles += CPUTiming.JumpCycles(temp_020BF06A, (temp_020BF06A & 1) != 0);
        if ((temp_020BF06A & ~1u) == entry_t_020BEFF0) goto done;
        nextPc_20BF06B = temp_020BF06A & ~1u;
        if (nextPc_20BF06B == 0x020BF030)
            goto resume_L_3;
        } while (nextPc_20BF06B == 0x020BF050);
        if ((temp_020BF06A & ~1u) >= 0x020BEFF2 && (temp_020BF06A & ~1u) < 0x020BF052) throw Recomp.JumpError("FUN_020BEFF0", 0x020BF050, temp_020BF06A);
        uint savedLr_020BF06E = ctx.R14;
        Recomp.IndirectJump(ctx, temp_020BF06A);
        Recomp.TailJump(ctx, savedLr_020BF06E, entry_t_020BEFF0);
        done: ;
            // The Thumb bit is taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_020BF06A & 1u) << 5), 0xff);
        }
    }
}
} // namespace RecompiledFuncs.ARM9
