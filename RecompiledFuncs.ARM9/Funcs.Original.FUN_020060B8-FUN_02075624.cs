/*
 * Three Thumb-mode ARM9 routines written as C#, sharing one RecompContext for registers and flags
 * and charging Scheduler.Cycles per block so due events can run via HandleEvents between blocks.
 * The first loops on the halfword register at 0x04000184. It reads words from 0x04100000 and
 * dispatches them through a 32-entry function-pointer table at 0x02115968, and leaves only when
 * bit 0x100 of that register is seen set. The other two are identical wrappers that keep their R0
 * argument, pass it to two routines and return it. Every call site has a label so an unwinding
 * call can either return early or be re-entered later through HasPendingResume.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs a receive-and-dispatch loop that ends only when the pop at L_0200615E runs, which
        /// happens only after R1 is set to the R6 value 0xFFFFFFFC.
        /// </summary>
        public static void FUN_020060B8(RecompContext ctx) {
        NoteEntry(0x020060B8);
    // Caller's return address with the Thumb bit cleared; the epilogue compares the popped pc
    // against it to tell a plain return from any other target.
    uint regSave_fa = ctx.R14 & ~1u;
        // Re-entry after an unwind: jumps straight to the label recorded for this call instead of
        // re-running the prologue.
        if (HasPendingResume) {
            if (TakePendingResume(0x020060D2)) goto L_020060D2;
            if (TakePendingResume(0x020060E6)) goto L_020060E6;
            if (TakePendingResume(0x020060EA)) goto L_020060EA;
            if (TakePendingResume(0x020060F6)) goto L_020060F6;
            if (TakePendingResume(0x020060FA)) goto L_020060FA;
            if (TakePendingResume(0x02006104)) goto L_02006104;
            if (TakePendingResume(0x02006106)) goto L_02006106;
            if (TakePendingResume(0x02006128)) goto L_02006128;
            if (TakePendingResume(0x0200612A)) goto L_0200612A;
            if (TakePendingResume(0x02006148)) goto L_02006148;
            if (TakePendingResume(0x0200614C)) goto L_0200614C;
            if (TakePendingResume(0x02006156)) goto L_02006156;
            if (TakePendingResume(0x02006158)) goto L_02006158;
            if (TakePendingResume(0x0200615C)) goto L_0200615C;
            if (TakePendingResume(0x0200615E)) goto L_0200615E;
        }
        Scheduler.Cycles += (long)(FetchCycles(0x020060A0, 4, true) + FetchCycles(0x020060C0, 9, true));
        NoteBlock(ctx, 0x020060B8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020060B8);
        // stmdb sp!, {r3, r4, r5, r6, r7, r14}
        uint sp_8 = (uint)ctx.R13; // stmdb SP base (SP before writeback)
        // Six words go below the old SP, with r3 at the lowest address and r14 at sp_8 - 4; the
        // epilogue pops them in the same order.
        uint regStm_28 = sp_8 - 24u;
        Write32(regStm_28 + 0, ctx.R3);
        Write32(regStm_28 + 4, ctx.R4);
        Write32(regStm_28 + 8, ctx.R5);
        Write32(regStm_28 + 12, ctx.R6);
        Write32(regStm_28 + 16, ctx.R7);
        Write32(regStm_28 + 20, ctx.R14);
        Scheduler.Cycles -= (long)SequentialSaving(regStm_28, 6, true);
        ctx.R13 = (uint)(sp_8 - 24);
    // sub sp, sp, #0x10
        ctx.R13 = ctx.R13 - 16u;
    Scheduler.Cycles += (long)ReadWordCycles(0x02006164);
    // R4 keeps this register address for the whole function, and every halfword read and write
    // below goes through it.
    ctx.R4 = 0x04000184;
    ctx.R6 = 3;
    // 0x04000184 >> 12 = 0x4000, the bit mask tested at L_020060D2 and L_0200612A.
    ctx.R0 = ctx.R4 >> 12;
    Write32(ctx.R13 + 8, ctx.R0);
    // 0x04000184 >> 18 = 0x100, the mask that decides between reading a word and leaving.
    ctx.R0 = ctx.R4 >> 18;
    // R6 = ~3 = 0xFFFFFFFC, the R1 value that makes L_02006106 leave the loop.
    ctx.R6 = ~ctx.R6;
    Write32(ctx.R13, ctx.R0);
        {
            // R0 = 0xFFFFFFFD is stored at [sp+4] as the R1 value meaning "poll again"; only V is
            // updated here.
            uint add_0 = ctx.R6;
            uint add_1 = 1;
            uint add_r2 = add_0 + add_1;
            ctx.V = (Int32)((add_0 ^ add_r2) & (add_1 ^ add_r2)) < 0;
            ctx.R0 = add_r2;
        }
    // R5 carries the last received word between passes of the loop; L_020060FA replaces it.
    ctx.R5 = Loads.Word(ctx.R13 + 12);
    Write32(ctx.R13 + 4, ctx.R0);
        // R7 = 0x4000 is the mask for the first test in the loop.
        uint r7_lsr = ctx.R4 >> 12;
        ctx.C = (ctx.R4 & 0x800u) != 0u;
        ctx.R7 = r7_lsr;
    // Top of the polling loop; every path except the exit branches back here.
    L_020060D2:
        Scheduler.Cycles += (long)FetchCycles(0x020060C0, 3, true);
        NoteBlock(ctx, 0x020060D2);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020060D2);
        ctx.R0 = Loads.Halfword(ctx.R4);
        {
            // Tests bit 0x4000 of the register; if it is clear, the code goes on to the bit 0x100
            // check.
            uint wt_r2 = ctx.R0 & ctx.R7;
            ctx.N = (Int32)wt_r2 < 0;
            ctx.Z = wt_r2 == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x020060E6, true);
        } else {
            Scheduler.Cycles += (long)(FetchCycles(0x020060C0, 4, true) + FetchCycles(0x020060E0, 3, true));
            // Bit 0x4000 is set: OR 0xC000 into the register and write it back. R1 = 0xFFFFFFFD
            // then fails the first compare at L_02006106, matches the second and restarts the
            // loop.
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = 3;
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R1 = ctx.R6 + 1;
            Scheduler.Cycles += (long)JumpCycles(0x02006106, true);
            goto L_02006106;
        }
    // FUN_02004984 is paired with a FUN_02004998 call on both paths that follow (L_020060F6 and
    // L_02006104).
    L_020060E6:
        Scheduler.Cycles += (long)FetchCycles(0x020060E0, 2, true);
        Scheduler.Cycles += (long)JumpCycles(0x02004984, false);
    ctx.R14 = 0x020060EB;
    PushActiveCall(0x020060EA);
    Funcs.FUN_02004984(ctx);
    PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020060EA)) return;
    L_020060EA:
        Scheduler.Cycles += (long)FetchCycles(0x020060E0, 4, true);
        ctx.R2 = Loads.Halfword(ctx.R4);
    // [sp] holds 0x100; if that bit is set the loop ends, otherwise a word is read.
    ctx.R1 = Loads.Word(ctx.R13);
        {
            uint r2_ands = ctx.R1 & ctx.R2;
            ctx.N = (Int32)r2_ands < 0;
            ctx.Z = r2_ands == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x020060FA, true);
            goto L_020060FA;
        }
        Scheduler.Cycles += (long)FetchCycles(0x020060E0, 2, true);
        Scheduler.Cycles += (long)JumpCycles(0x02004998, false);
    ctx.R14 = 0x020060F7;
    PushActiveCall(0x020060F6);
    Funcs.FUN_02004998(ctx);
    PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020060F6)) return;
    L_020060F6:
        Scheduler.Cycles += (long)FetchCycles(0x020060E0, 2, true);
    // R1 = 0xFFFFFFFC so L_02006106 branches to the exit.
    ctx.R1 = ctx.R6;
        Scheduler.Cycles += (long)JumpCycles(0x02006106, true);
        goto L_02006106;
    L_020060FA:
        Scheduler.Cycles += (long)(FetchCycles(0x020060E0, 3, true) + FetchCycles(0x02006100, 2, true));
        // 65 << 20 = 0x04100000; the word loaded from there becomes R5 for the dispatch below.
        ctx.R1 = 65;
        {
            uint r1_lsl = ctx.R1 << 20;
            ctx.N = (Int32)r1_lsl < 0;
            ctx.Z = r1_lsl == 0;
            ctx.C = (ctx.R1 & 0x1000u) != 0u;
            ctx.R1 = r1_lsl;
        }
        ctx.R5 = Loads.Word(ctx.R1);
        Scheduler.Cycles += (long)JumpCycles(0x02004998, false);
    ctx.R14 = 0x02006105;
    PushActiveCall(0x02006104);
    Funcs.FUN_02004998(ctx);
    PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02006104)) return;
    L_02006104:
        Scheduler.Cycles += (long)FetchCycles(0x02006100, 1, true);
        // R1 = 0 matches neither sentinel, so L_02006106 falls through to dispatch R5.
        ctx.R1 = 0;
    L_02006106:
        Scheduler.Cycles += (long)FetchCycles(0x02006100, 2, true);
        {
            // R1 == 0xFFFFFFFC (from L_020060F6) leaves the loop.
            uint cmp_0 = ctx.R1;
            uint cmp_1 = ctx.R6;
            uint cmp_r2 = cmp_0 - cmp_1;
            ctx.N = (Int32)cmp_r2 < 0;
            ctx.Z = cmp_r2 == 0;
            ctx.C = cmp_0 >= cmp_1;
            ctx.V = (Int32)((cmp_0 ^ cmp_1) & (cmp_0 ^ cmp_r2)) < 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x0200615E, true);
            goto L_0200615E;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02006100, 3, true);
    // R1 == 0xFFFFFFFD (from the bit 0x4000 branch) goes back to polling.
    ctx.R0 = Loads.Word(ctx.R13 + 4);
        {
            uint cmp_0_2 = ctx.R1;
            uint cmp_1_2 = ctx.R0;
            uint cmp_r2_2 = cmp_0_2 - cmp_1_2;
            ctx.Z = cmp_r2_2 == 0;
            ctx.C = cmp_0_2 >= cmp_1_2;
            ctx.V = (Int32)((cmp_0_2 ^ cmp_1_2) & (cmp_0_2 ^ cmp_r2_2)) < 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
            goto L_020060D2;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02006100, 3, true);
        // The table index is the low five bits of R5 (0..31); index 0 is skipped and polling
        // resumes. E.g. R5 = 0xA3 gives index 3.
        ctx.R0 = (uint)(ctx.R5 << 27);
        {
            uint tmovz_78 = ctx.R0 >> 27;
            ctx.Z = tmovz_78 == 0;
            ctx.C = (ctx.R0 & 67108864) != 0;
            ctx.R0 = tmovz_78;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
            goto L_020060D2;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02006100, 5, true);
        Scheduler.Cycles += (long)ReadWordCycles(0x02006168);
    // Each entry is one word at 0x02115968 + index*4; index 3 reads 0x02115974.
    ctx.R1 = 0x02115968;
    ctx.R2 = ctx.R0 << 2;
    ctx.R3 = Loads.Word(ctx.R1 + ctx.R2);
        {
            uint cmp_0_3 = ctx.R3;
            uint cmp_1_3 = 0;
            uint cmp_r2_3 = cmp_0_3 - cmp_1_3;
            ctx.Z = cmp_r2_3 == 0;
            ctx.V = (Int32)((cmp_0_3 ^ cmp_1_3) & (cmp_0_3 ^ cmp_r2_3)) < 0;
        }
        // A zero entry means no handler and is handled at L_0200612A.
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x0200612A, true);
            goto L_0200612A;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02006120, 4, true);
        // Handler arguments: R0 = index, R1 = R5 >> 6, R2 = bit 5 of R5. For R5 = 0xA3 that is R0
        // = 3, R1 = 2, R2 = 1.
        ctx.R2 = ctx.R5 << 26;
        ctx.R1 = ctx.R5 >> 6;
        {
            uint tmovz_b8 = ctx.R2 >> 31;
            ctx.N = (Int32)tmovz_b8 < 0;
            ctx.Z = tmovz_b8 == 0;
            ctx.C = (ctx.R2 & 0x40000000u) != 0u;
            ctx.R2 = tmovz_b8;
        }
        // Calls the table entry through LookupFunc; bit 0 of the address selects Thumb timing, and
        // after the call the loop resumes.
        uint jc_bb = ctx.R3;
    ctx.R14 = 0x02006129;
        Scheduler.Cycles += (long)JumpCycles(jc_bb, (jc_bb & 1u) != 0);
    ctx.R14 = 0x02006129;
        LookupFunc(jc_bb)(ctx);
        if (IsUnwinding && !TryResumeAt(0x02006128)) return;
    L_02006128:
        Scheduler.Cycles += (long)FetchCycles(0x02006120, 1, true);
        Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
        goto L_020060D2;
    L_0200612A:
        Scheduler.Cycles += (long)FetchCycles(0x02006120, 3, true);
        // No handler: if bit 5 of R5 is already set the word is dropped, otherwise a reply is
        // attempted.
        ctx.R0 = ctx.R5 << 26;
        {
            uint tmovz_c4 = ctx.R0 >> 31;
            ctx.Z = tmovz_c4 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = tmovz_c4;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
            goto L_020060D2;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02006120, 6, true);
        // Sets bit 5 in R5, so the word written out below differs from the one received. E.g. 0x83
        // becomes 0xA3.
        ctx.R0 = 32;
        ctx.R5 = ctx.R5 | ctx.R0;
        ctx.R1 = Loads.Halfword(ctx.R4);
    // [sp+8] is 0x4000; if that bit is set, 0xC000 is ORed in and written back and no reply is
    // sent.
    ctx.R0 = Loads.Word(ctx.R13 + 8);
        {
            uint r1_ands = ctx.R0 & ctx.R1;
            ctx.N = (Int32)r1_ands < 0;
            ctx.Z = r1_ands == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x02006148, true);
        } else {
            Scheduler.Cycles += (long)(FetchCycles(0x02006120, 2, true) + FetchCycles(0x02006140, 4, true));
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = 3;
            uint r0_lsl = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 0x40000u) != 0u;
            ctx.R0 = r0_lsl;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
            goto L_020060D2;
        }
    L_02006148:
        Scheduler.Cycles += (long)FetchCycles(0x02006140, 2, true);
        Scheduler.Cycles += (long)JumpCycles(0x02004984, false);
    ctx.R14 = 0x0200614D;
    PushActiveCall(0x0200614C);
    Funcs.FUN_02004984(ctx);
    PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0200614C)) return;
    L_0200614C:
        Scheduler.Cycles += (long)FetchCycles(0x02006140, 4, true);
        // R5 is written to R4 + 4 (0x04000188) only when bit 0x2 of the register is clear;
        // FUN_02004998 runs either way.
        ctx.R2 = Loads.Halfword(ctx.R4);
        ctx.R1 = 2;
        {
            uint r3_ands = ctx.R1 & ctx.R2;
            ctx.N = (Int32)r3_ands < 0;
            ctx.Z = r3_ands == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += (long)JumpCycles(0x02006156, true);
        } else {
            Scheduler.Cycles += (long)FetchCycles(0x02006140, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x02006158, true);
            goto L_02006158;
        }
    L_02006156:
        Scheduler.Cycles += (long)FetchCycles(0x02006140, 1, true);
        Write32(ctx.R4 + 4, ctx.R5);
    L_02006158:
        Scheduler.Cycles += (long)FetchCycles(0x02006140, 2, true);
        Scheduler.Cycles += (long)JumpCycles(0x02004998, false);
    ctx.R14 = 0x0200615D;
    PushActiveCall(0x0200615C);
    Funcs.FUN_02004998(ctx);
    PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0200615C)) return;
    L_0200615C:
        Scheduler.Cycles += (long)FetchCycles(0x02006140, 1, true);
        Scheduler.Cycles += (long)JumpCycles(0x020060D2, true);
        goto L_020060D2;
    // Epilogue. It is a loop because the popped pc may name this function's own exit label, which
    // repeats the pop.
    L_0200615E:
        uint pop_pc_270;
        for (;;) {
            Scheduler.Cycles += 1 + (long)(FetchCycles(0x02006140, 1, true) + FetchCycles(0x02006160, 1, true));
            // Releases the 16-byte local area first, so the pop reads the six words saved by the
            // prologue.
            ctx.R13 = ctx.R13 + 16u;
            uint sp_58 = (uint)ctx.R13;
            uint addr_pop = sp_58 + 0;
            ctx.R3 = Read32(addr_pop + 0);
            ctx.R4 = Read32(addr_pop + 4);
            ctx.R5 = Read32(addr_pop + 8);
            ctx.R6 = Read32(addr_pop + 12);
            ctx.R7 = Read32(addr_pop + 16);
            pop_pc_270 = Read32(addr_pop + 20);
            Scheduler.Cycles -= (long)SequentialSaving(addr_pop, 6, false);
            ctx.R13 = sp_58 + 24;
            Scheduler.Cycles += (long)JumpCycles(pop_pc_270, (pop_pc_270 & 1u) != 0);
            // Popped pc equals the caller's return address: plain return.
            if ((pop_pc_270 & ~1u) == regSave_fa) goto L_02006160;
            uint jc_lkup_290 = pop_pc_270 & ~1u;
    // A popped pc that equals one of this function's labels resumes at that label.
    if (jc_lkup_290 <= 0x02006128) {
        if (jc_lkup_290 <= 0x020060E6) {
            if (jc_lkup_290 == 0x020060D2) goto L_020060D2;
            if (jc_lkup_290 == 0x020060E6) goto L_020060E6;
        } else {
            if (jc_lkup_290 == 0x020060FA) goto L_020060FA;
            if (jc_lkup_290 == 0x02006106) goto L_02006106;
            if (jc_lkup_290 == 0x02006128) goto L_02006128;
        }
    } else {
        if (jc_lkup_290 <= 0x02006148) {
            if (jc_lkup_290 == 0x0200612A) goto L_0200612A;
            if (jc_lkup_290 == 0x02006148) goto L_02006148;
        } else {
            if (jc_lkup_290 == 0x02006156) goto L_02006156;
            if (jc_lkup_290 == 0x02006158) goto L_02006158;
        }
    }
            // Popping to the epilogue itself repeats the pop with the next six words.
            if (jc_lkup_290 == 0x0200615E) continue;
    // Any other address from 0x020060BA to 0x0200616B lies inside this function but is not a
    // label, so it raises JumpError.
    if ((pop_pc_270 & ~1u) - 0x020060BAu < 178u) throw JumpError("FUN_020060B8", 0x02006160, pop_pc_270);
            {
            uint pj_d_214 = ctx.R14;
            // Targets outside the function run through IndirectJump, then TailJump is given the lr
            // and the saved return address.
            IndirectJump(ctx, pop_pc_270);
            TailJump(ctx, pj_d_214, regSave_fa);
            }
            break;
        }
    L_02006160:
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc_270 & 1u) << 5), 255);
        }

    /// <summary>
    /// Keeps the incoming R0 in R4, calls FUN_0202E040 with R0 + 4 and then FUN_0205799C with the
    /// original R0, and returns that original R0. E.g. R0 = 0x02200000 gives 0x02200004 to the
    /// first call.
    /// </summary>
    public static void FUN_02075610(RecompContext ctx) {
        NoteEntry(0x02075610);
    // Caller's return address without the Thumb bit, checked against the popped pc at exit.
    uint regSave_fa = ctx.R14 & ~1u;
        if (HasPendingResume) {
            if (TakePendingResume(0x0207561A)) goto L_0207561A;
            if (TakePendingResume(0x02075620)) goto L_02075620;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02075600, 5, true);
        NoteBlock(ctx, 0x02075610);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075610);
        // push {r4, r14}
        uint sp_10 = (uint)ctx.R13; // stmdb SP base (SP before writeback)
        // Saves r4 at sp - 8 and r14 at sp - 4; the pop below reads them back in that order.
        uint regStm_30 = sp_10 - 8u;
        Write32(regStm_30 + 0, ctx.R4);
        Write32(regStm_30 + 4, ctx.R14);
        Scheduler.Cycles -= (long)SequentialSaving(regStm_30, 2, true);
        ctx.R13 = (uint)(sp_10 - 8);
        ctx.R4 = ctx.R0;
        {
            // The add sets all four flags, and only R0 + 4 is passed on; R4 keeps the original
            // value across both calls.
            uint add_0 = ctx.R4;
            uint add_1 = 4;
            uint add_r2 = add_0 + add_1;
            ctx.N = (Int32)add_r2 < 0;
            ctx.Z = add_r2 == 0;
            ctx.C = add_r2 < add_0;
            ctx.V = (Int32)((add_0 ^ add_r2) & (add_1 ^ add_r2)) < 0;
            ctx.R0 = add_r2;
        }
        Scheduler.Cycles += (long)JumpCycles(0x0202E040, true);
    ctx.R14 = 0x0207561B;
        PushActiveCall(0x0207561A);
        Funcs.FUN_0202E040(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207561A)) return;
    L_0207561A:
        Scheduler.Cycles += (long)FetchCycles(0x02075600, 3, true);
        // Adding 0 copies R4 into R0 and sets N and Z from it; C and V both end up false.
        uint r0_add = ctx.R4;
        uint add_0_2 = r0_add;
        uint add_1_2 = 0;
        uint add_r2_2 = add_0_2 + add_1_2;
        ctx.N = (Int32)add_r2_2 < 0;
        ctx.Z = add_r2_2 == 0;
        ctx.C = add_r2_2 < add_0_2;
        ctx.V = (Int32)((add_0_2 ^ add_r2_2) & (add_1_2 ^ add_r2_2)) < 0;
        ctx.R0 = add_r2_2;
        Scheduler.Cycles += (long)JumpCycles(0x0205799C, true);
    ctx.R14 = 0x02075621;
        PushActiveCall(0x02075620);
        Funcs.FUN_0205799C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02075620)) return;
    L_02075620:
        Scheduler.Cycles += (long)(1 + FetchCycles(0x02075620, 2, true));
        // R0 is set back to the original argument so the caller gets it back as the return value.
        uint r4_add = ctx.R4;
        uint add_0_3 = r4_add;
        uint add_1_3 = 0;
        uint add_r2_3 = add_0_3 + add_1_3;
        ctx.N = (Int32)add_r2_3 < 0;
        ctx.Z = add_r2_3 == 0;
        ctx.C = add_r2_3 < add_0_3;
        ctx.V = (Int32)((add_0_3 ^ add_r2_3) & (add_1_3 ^ add_r2_3)) < 0;
        ctx.R0 = add_r2_3;
        uint pop_pc_38;
        {
            // Restores R4 and takes the return address from the stack, not from R14.
            uint sp_pop = (uint)ctx.R13;
            uint addr_pop = sp_pop + 0;
            ctx.R4 = Read32(addr_pop + 0);
            pop_pc_38 = Read32(addr_pop + 4);
            Scheduler.Cycles -= (long)SequentialSaving(addr_pop, 2, false);
            ctx.R13 = sp_pop + 8;
            Scheduler.Cycles += (long)JumpCycles(pop_pc_38, (pop_pc_38 & 1u) != 0);
            if ((pop_pc_38 & ~1u) != regSave_fa) {
                // A popped pc from 0x02075612 to 0x02075623 lies inside this function and is not a
                // valid target, so it throws.
                if ((pop_pc_38 & ~1u) - 0x02075612u < 18u) throw JumpError("FUN_02075610", 0x02075622, pop_pc_38);
                {
                uint pj_d_59 = ctx.R14;
                IndirectJump(ctx, pop_pc_38);
                TailJump(ctx, pj_d_59, regSave_fa);
                }
            }
        }
        // Thumb state follows bit 0 of the popped pc.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc_38 & 1u) << 5), 255);
    }

    /// <summary>
    /// Same steps as FUN_02075610 at different addresses: R0 + 4 goes to FUN_0202E040, the original
    /// R0 goes to FUN_0205799C, and the original R0 is returned.
    /// </summary>
    public static void FUN_02075624(RecompContext ctx) {
        NoteEntry(0x02075624);
    // Caller's return address without the Thumb bit, checked against the popped pc at exit.
    uint regSave_fa = ctx.R14 & ~1u;
        if (HasPendingResume) {
            if (TakePendingResume(0x0207562E)) goto L_0207562E;
            if (TakePendingResume(0x02075634)) goto L_02075634;
        }
        Scheduler.Cycles += (long)FetchCycles(0x02075620, 5, true);
        NoteBlock(ctx, 0x02075624);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075624);
        // push {r4, r14}
        uint sp_10 = (uint)ctx.R13; // stmdb SP base (SP before writeback)
        uint regStm_30 = sp_10 - 8u;
        Write32(regStm_30 + 0, ctx.R4);
        Write32(regStm_30 + 4, ctx.R14);
        Scheduler.Cycles -= (long)SequentialSaving(regStm_30, 2, true);
        ctx.R13 = (uint)(sp_10 - 8);
        // R4 holds the argument across both calls; R4 is callee-saved, which is why the prologue
        // pushed it.
        ctx.R4 = ctx.R0;
        {
            uint add_0 = ctx.R4;
            uint add_1 = 4;
            uint add_r2 = add_0 + add_1;
            ctx.N = (Int32)add_r2 < 0;
            ctx.Z = add_r2 == 0;
            ctx.C = add_r2 < add_0;
            ctx.V = (Int32)((add_0 ^ add_r2) & (add_1 ^ add_r2)) < 0;
            ctx.R0 = add_r2;
        }
        Scheduler.Cycles += (long)JumpCycles(0x0202E040, true);
    ctx.R14 = 0x0207562F;
        PushActiveCall(0x0207562E);
        Funcs.FUN_0202E040(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207562E)) return;
    L_0207562E:
        Scheduler.Cycles += (long)FetchCycles(0x02075620, 3, true);
        // Adding 0 copies R4 into R0 and sets N and Z from it; C and V both end up false.
        uint r0_add = ctx.R4;
        uint add_0_2 = r0_add;
        uint add_1_2 = 0;
        uint add_r2_2 = add_0_2 + add_1_2;
        ctx.N = (Int32)add_r2_2 < 0;
        ctx.Z = add_r2_2 == 0;
        ctx.C = add_r2_2 < add_0_2;
        ctx.V = (Int32)((add_0_2 ^ add_r2_2) & (add_1_2 ^ add_r2_2)) < 0;
        ctx.R0 = add_r2_2;
        Scheduler.Cycles += (long)JumpCycles(0x0205799C, true);
    ctx.R14 = 0x02075635;
        PushActiveCall(0x02075634);
        Funcs.FUN_0205799C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02075634)) return;
    L_02075634:
        Scheduler.Cycles += (long)(1 + FetchCycles(0x02075620, 2, true));
        uint r4_add = ctx.R4;
        uint add_0_3 = r4_add;
        uint add_1_3 = 0;
        uint add_r2_3 = add_0_3 + add_1_3;
        ctx.N = (Int32)add_r2_3 < 0;
        ctx.Z = add_r2_3 == 0;
        ctx.C = add_r2_3 < add_0_3;
        ctx.V = (Int32)((add_0_3 ^ add_r2_3) & (add_1_3 ^ add_r2_3)) < 0;
        ctx.R0 = add_r2_3;
        uint pop_pc_38;
        {
            // Restores R4 and reads the return address saved by the push.
            uint sp_pop = (uint)ctx.R13;
            uint addr_pop = sp_pop + 0;
            ctx.R4 = Read32(addr_pop + 0);
            pop_pc_38 = Read32(addr_pop + 4);
            Scheduler.Cycles -= (long)SequentialSaving(addr_pop, 2, false);
            ctx.R13 = sp_pop + 8;
            Scheduler.Cycles += (long)JumpCycles(pop_pc_38, (pop_pc_38 & 1u) != 0);
            if ((pop_pc_38 & ~1u) != regSave_fa) {
                // A popped pc from 0x02075626 to 0x02075637 falls inside this function and throws
                // JumpError.
                if ((pop_pc_38 & ~1u) - 0x02075626u < 18u) throw JumpError("FUN_02075624", 0x02075636, pop_pc_38);
                {
                uint pj_d_59 = ctx.R14;
                IndirectJump(ctx, pop_pc_38);
                TailJump(ctx, pj_d_59, regSave_fa);
                }
            }
        }
        // Thumb state follows bit 0 of the popped pc.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc_38 & 1u) << 5), 255);
    }
        } // class Original

    } // class Funcs
