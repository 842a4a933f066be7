/*
 * Fills four consecutive 56-byte entries starting at the address passed in R0, taking each field
 * from a 12-byte local block at sp+20 that is first set up by two calls, both with the incoming R1
 * and the second also with 816. Each field comes from calling FUN_020C9A54 with the local block
 * and a small constant in R1; the result is masked, shifted and merged into halfwords, or stored
 * as words at fixed offsets of the entry. Before the loop, the entries are passed to FUN_0200E480
 * with 0 and 224, which is four times the 56-byte stride. The first 16-bit value read is kept at
 * sp and returned in R0. Every call is wrapped in PushActiveCall/PopActiveCall and followed by a
 * label, so an unwinding run can re-enter right after any call, while cycles are charged to the
 * scheduler throughout.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Guest registers, flags and memory live in ctx and Memory, so the body changes state only
        /// through them; R3–R7 and R14 are saved on entry and restored before returning.
        /// </summary>
        public static void FUN_0205244C(RecompContext ctx) {
        Recomp.NoteEntry(0x0205244C);
        // The caller's return address with the Thumb bit cleared, used at the end to tell an
        // ordinary return from a popped address that points elsewhere.
        uint NextReturn = ctx.R14 & ~1u;
        // When a resume is pending, control jumps straight to the label after the call that was
        // interrupted. Each TakePendingResume test names one of those return addresses or one of
        // the in-function jump targets, and skips the prologue and all earlier work.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0205245A)) goto l_0x0205245A;
            if (Recomp.TakePendingResume(0x02052466)) goto l_0x02052466;
            if (Recomp.TakePendingResume(0x02052472)) goto l_0x02052472;
            if (Recomp.TakePendingResume(0x0205247A)) goto l_0x0205247A;
            if (Recomp.TakePendingResume(0x02052492)) goto l_0x02052492;
            if (Recomp.TakePendingResume(0x020524A4)) goto l_0x020524A4;
            if (Recomp.TakePendingResume(0x020524AC)) goto l_0x020524AC;
            if (Recomp.TakePendingResume(0x020524C6)) goto l_0x020524C6;
            if (Recomp.TakePendingResume(0x020524E0)) goto l_0x020524E0;
            if (Recomp.TakePendingResume(0x020524FA)) goto l_0x020524FA;
            if (Recomp.TakePendingResume(0x02052514)) goto l_0x02052514;
            if (Recomp.TakePendingResume(0x02052522)) goto l_0x02052522;
            if (Recomp.TakePendingResume(0x0205252E)) goto l_0x0205252E;
            if (Recomp.TakePendingResume(0x02052530)) goto l_0x02052530;
            if (Recomp.TakePendingResume(0x0205253C)) goto l_0x0205253C;
            if (Recomp.TakePendingResume(0x0205254A)) goto l_0x0205254A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052440, 7, true);
        Recomp.NoteBlock(ctx, 0x0205244C);
        // Events are handled once at entry and again at the top of each loop pass (0x02052492), so
        // a long run cannot delay the scheduler by more than one pass.
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x0205244C);
        }
        // Push of R3–R7 and R14: six words at sp-24. The saved R14 is read back as pop_1 in the
        // epilogue.
        uint old_r13 = ctx.R13;
        uint var_0 = (uint)(old_r13 - 24);
        Memory.Write32(var_0, ctx.R3);
        Memory.Write32(var_0 + 4, ctx.R4);
        Memory.Write32(var_0 + 8, ctx.R5);
        Memory.Write32(var_0 + 12, ctx.R6);
        Memory.Write32(var_0 + 16, ctx.R7);
        Memory.Write32(var_0 + 20, ctx.R14);
        // Burst stores are cheaper than separate ones, so the saving for six sequential words is
        // subtracted from the count.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(var_0, 6, true);
        ctx.R13 = (uint)(old_r13 - 24);
        // Reserves 32 bytes of locals: sp+0 holds the value returned at the end, sp+4 to sp+16
        // hold four masks, and sp+20 to sp+31 is the block passed as R0 to every call below.
        ctx.R13 = (uint)(ctx.R13 - 32);
        // R5 keeps the base of the entry array for the whole function. R4 keeps the original R1,
        // because the first call may overwrite R1 before the second call needs it.
        ctx.R5 = ctx.R0;
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint r1_13 = ctx.R1;
        uint imm_13 = 0;
        uint r0_10 = (uint)(r1_13 + imm_13);
        ctx.N = (int)r0_10 < 0; ctx.Z = r0_10 == 0; ctx.C = r0_10 < r1_13; ctx.V = (int)(((r1_13 ^ r0_10) & (imm_13 ^ r0_10)) & 0x80000000) != 0;
        ctx.R4 = r0_10;
        // Return address 0x0205245B has bit 0 set, marking a Thumb return. The same pattern is
        // used at every call below.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c98b0, true);
        ctx.R14 = 0x0205245B;
        Recomp.PushActiveCall(0x0205245A);
        Funcs.FUN_020C98B0(ctx);
        Recomp.PopActiveCall();
        // During unwinding, the function either resumes here or returns at once, leaving the rest
        // of the work to the resumed path.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205245A)) return;
        l_0x0205245A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052440, 3, true) + CPUTiming.FetchCycles(0x02052460, 3, true);
        ctx.R2 = 51u;
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint r0_12 = ctx.R4;
        uint imm_12 = 0;
        uint r1_12 = (uint)(r0_12 + imm_12);
        ctx.V = (int)(((r0_12 ^ r1_12) & (imm_12 ^ r1_12)) & 0x80000000) != 0;
        ctx.R1 = r1_12;
        // 51 << 4 gives R2 = 816, the third argument of FUN_020C98BC.
        uint r0_13 = (uint)(ctx.R2 << 4);
        ctx.N = (int)r0_13 < 0; ctx.Z = r0_13 == 0; ctx.C = (ctx.R2 & 0x10000000) != 0u;
        ctx.R2 = r0_13;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c98bc, true);
        ctx.R14 = 0x02052467;
        Recomp.PushActiveCall(0x02052466);
        Funcs.FUN_020C98BC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052466)) return;
        l_0x02052466:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052460, 6, true);
        uint r5_2 = ctx.R5;
        uint imm_14 = 0;
        uint r0_14 = (uint)(r5_2 + imm_14);
        ctx.C = r0_14 < r5_2;
        ctx.V = (int)(((r5_2 ^ r0_14) & (imm_14 ^ r0_14)) & 0x80000000) != 0;
        ctx.R0 = r0_14;
        // R1 = 0 and R2 = 224 = 4 × 56 cover exactly the four entries written by the loop. R7, the
        // loop index, starts at 0 here.
        ctx.R1 = 0u;
        ctx.R2 = 224u;
        uint imm_15 = 0;
        ctx.N = (int)imm_15 < 0; ctx.Z = imm_15 == 0;
        ctx.R7 = imm_15;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x200e480, true);
        ctx.R14 = 0x02052473;
        Recomp.PushActiveCall(0x02052472);
        Funcs.FUN_0200E480(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052472)) return;
        l_0x02052472:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052460, 4, true);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_16 = 16;
        ctx.N = (int)imm_16 < 0; ctx.Z = imm_16 == 0;
        ctx.R1 = imm_16;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x0205247B;
        Recomp.PushActiveCall(0x0205247A);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205247A)) return;
        l_0x0205247A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052460, 3, true) + CPUTiming.FetchCycles(0x02052480, 9, true);
        // Shifting left and then right by 16 keeps only the low halfword of the call's result.
        // This value is stored at sp and becomes the return value.
        ctx.R0 = (uint)(ctx.R0 << 16);
        ctx.R0 = (uint)(ctx.R0 >> 16);
        Memory.Write32((uint)ctx.R13, ctx.R0);
        ctx.R0 = 1u;
        // Masks for the loop: sp+16 = 1 (bit 0), sp+12 = 30 (bits 1–4), sp+8 = 96 (bits 5–6).
        Memory.Write32((uint)(ctx.R13 + 16), ctx.R0);
        ctx.R0 = 30u;
        Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
        ctx.R0 = 96u;
        Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052560);
        // 0xFFFFFC00 >> 22 = 0x3FF, the mask for the low 10 bits, stored at sp+4.
        ctx.R0 = 4294966272u;
        ctx.R0 = (uint)(ctx.R0 >> 22);
        Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
        // Loop head, run for R7 = 0, 1, 2, 3.
        l_0x02052492:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052480, 7, true) + CPUTiming.FetchCycles(0x020524A0, 2, true);
        Recomp.NoteBlock(ctx, 0x02052492);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x02052492);
        }
        // Entry offset R6 = R7 × 56 and entry address R4 = R5 + R6. For example, R7 = 2 gives
        // offset 112.
        ctx.R0 = 56u;
        ctx.R6 = ctx.R7;
        uint r0_35 = (uint)(ctx.R0 * ctx.R6);
        ctx.R6 = r0_35;
        uint r0_36 = ctx.R5;
        uint r1_36 = ctx.R6;
        uint r0_37 = (uint)(r0_36 + r1_36);
        ctx.R4 = r0_37;
        ctx.R0 = (uint)(ctx.R13 + 20);
        ctx.R1 = 80u;
        uint r0_38 = ctx.R4;
        uint imm_38 = 4;
        // FUN_020C98F0 gets the local block, 80 and entry+4 as its arguments.
        uint r2_38 = (uint)(r0_38 + imm_38);
        ctx.N = (int)r2_38 < 0; ctx.Z = r2_38 == 0; ctx.C = r2_38 < r0_38; ctx.V = (int)(((r0_38 ^ r2_38) & (imm_38 ^ r2_38)) & 0x80000000) != 0;
        ctx.R2 = r2_38;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c98f0, true);
        ctx.R14 = 0x020524A5;
        Recomp.PushActiveCall(0x020524A4);
        Funcs.FUN_020C98F0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020524A4)) return;
        l_0x020524A4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020524A0, 4, true);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_18 = 1;
        ctx.N = (int)imm_18 < 0; ctx.Z = imm_18 == 0;
        ctx.R1 = imm_18;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x020524AD;
        Recomp.PushActiveCall(0x020524AC);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020524AC)) return;
        l_0x020524AC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020524A0, 10, true) + CPUTiming.FetchCycles(0x020524C0, 3, true);
        // The 16-bit result is cut to bit 0 with R2 = 1 and merged into the halfword at entry+0
        // after that bit is cleared with the sp+16 mask.
        ctx.R0 = (uint)(ctx.R0 << 16);
        uint r1_29 = (uint)(ctx.R0 >> 16);
        ctx.C = (ctx.R0 & 0x8000) != 0;
        ctx.R1 = r1_29;
        ctx.R0 = Loads.Halfword((uint)(ctx.R5 + ctx.R6));
        ctx.R2 = Loads.Word(ctx.R13 + 16);
        ctx.R0 = (uint)(ctx.R0 & ~ctx.R2);
        ctx.R2 = 1u;
        ctx.R1 = (uint)(ctx.R1 & ctx.R2);
        ctx.R0 = (uint)(ctx.R0 | ctx.R1);
        Memory.Write16((uint)(ctx.R5 + ctx.R6), (ushort)ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_21 = 4;
        ctx.N = (int)imm_21 < 0; ctx.Z = imm_21 == 0;
        ctx.R1 = imm_21;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x020524C7;
        Recomp.PushActiveCall(0x020524C6);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020524C6)) return;
        l_0x020524C6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020524C0, 13, true);
        // A 4-bit value moves into bits 1–4: << 28 keeps its low four bits and >> 27 places them
        // at bit 1. For example, 0xB becomes 0x16. The sp+12 mask (30) first clears that field in
        // the entry's halfword.
        ctx.R0 = (uint)(ctx.R0 << 16);
        ctx.R2 = (uint)(ctx.R0 >> 16);
        ctx.R0 = Loads.Halfword((uint)(ctx.R5 + ctx.R6));
        ctx.R1 = Loads.Word(ctx.R13 + 12);
        ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
        ctx.R1 = (uint)(ctx.R2 << 28);
        uint r1_28 = (uint)(ctx.R1 >> 27);
        ctx.C = (ctx.R1 & 0x4000000) != 0;
        ctx.R1 = r1_28;
        ctx.R0 = (uint)(ctx.R0 | ctx.R1);
        Memory.Write16((uint)(ctx.R5 + ctx.R6), (ushort)ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_23 = 2;
        ctx.N = (int)imm_23 < 0; ctx.Z = imm_23 == 0;
        ctx.R1 = imm_23;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x020524E1;
        Recomp.PushActiveCall(0x020524E0);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020524E0)) return;
        l_0x020524E0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020524E0, 13, true);
        // A 2-bit value moves into bits 5–6: << 30 then >> 25. For example, 3 becomes 0x60,
        // matching the sp+8 mask (96) that clears the field first.
        ctx.R0 = (uint)(ctx.R0 << 16);
        ctx.R2 = (uint)(ctx.R0 >> 16);
        ctx.R0 = Loads.Halfword((uint)(ctx.R5 + ctx.R6));
        ctx.R1 = Loads.Word(ctx.R13 + 8);
        ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
        ctx.R1 = (uint)(ctx.R2 << 30);
        uint r1_31 = (uint)(ctx.R1 >> 25);
        ctx.C = (ctx.R1 & 0x1000000) != 0;
        ctx.R1 = r1_31;
        ctx.R0 = (uint)(ctx.R0 | ctx.R1);
        Memory.Write16((uint)(ctx.R5 + ctx.R6), (ushort)ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_24 = 10;
        ctx.N = (int)imm_24 < 0; ctx.Z = imm_24 == 0;
        ctx.R1 = imm_24;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x020524FB;
        Recomp.PushActiveCall(0x020524FA);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020524FA)) return;
        l_0x020524FA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020524E0, 3, true) + CPUTiming.FetchCycles(0x02052500, 10, true);
        // The low 10 bits of the result (sp+4 mask 0x3FF) replace bits 0–9 of the halfword at
        // entry+2. Bits 10–15 of that halfword are kept by the 0xFFFFFC00 mask.
        ctx.R0 = (uint)(ctx.R0 << 16);
        ctx.R2 = Loads.Halfword((uint)(ctx.R4 + 2));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052560);
        ctx.R1 = 4294966272u;
        uint r0_31 = (uint)(ctx.R0 >> 16);
        ctx.C = (ctx.R0 & 0x8000) != 0;
        ctx.R0 = r0_31;
        ctx.R2 = (uint)(ctx.R2 & ctx.R1);
        ctx.R1 = Loads.Word(ctx.R13 + 4);
        ctx.R0 = (uint)(ctx.R0 & ctx.R1);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write16((uint)(ctx.R4 + 2), (ushort)ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_27 = 16;
        ctx.N = (int)imm_27 < 0; ctx.Z = imm_27 == 0;
        ctx.R1 = imm_27;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x02052515;
        Recomp.PushActiveCall(0x02052514);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052514)) return;
        l_0x02052514:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052500, 6, true) + CPUTiming.FetchCycles(0x02052520, 1, true);
        // R6 is reused here for a 16-bit value stored at entry+16. This is safe because the entry
        // offset is no longer needed in this pass and is recomputed at the loop head.
        ctx.R0 = (uint)(ctx.R0 << 16);
        uint r1_34 = (uint)(ctx.R0 >> 16);
        ctx.C = (ctx.R0 & 0x8000) != 0;
        ctx.R6 = r1_34;
        Memory.Write16((uint)(ctx.R4 + 16), (ushort)ctx.R6);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_30 = 14;
        ctx.N = (int)imm_30 < 0; ctx.Z = imm_30 == 0;
        ctx.R1 = imm_30;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x02052523;
        Recomp.PushActiveCall(0x02052522);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052522)) return;
        l_0x02052522:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052520, 4, true);
        // The next result is stored as a word at entry+20 and also decides the value written to
        // entry+24 and entry+28.
        Memory.Write32((uint)(ctx.R4 + 20), ctx.R0);
        ctx.R0 = 1u;
        // Bit 0 of the halfword kept in R6 chooses the value. When it is set, both words get 0.
        // When it is clear, the word just stored at entry+20 is reloaded, because R0 was
        // overwritten with 1 for the test.
        uint r1_37 = (uint)(ctx.R0 & ctx.R6);
        ctx.Z = r1_37 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205252E, true);
            goto l_0x0205252E;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052520, 2, true);
        ctx.R0 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02052530, true);
        goto l_0x02052530;
        l_0x0205252E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052520, 1, true);
        ctx.R0 = Loads.Word(ctx.R4 + 20);
        l_0x02052530:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052520, 6, true);
        // Both paths join here and write the chosen value to entry+28 and entry+24.
        Memory.Write32((uint)(ctx.R4 + 28), ctx.R0);
        Memory.Write32((uint)(ctx.R4 + 24), ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_32 = 14;
        ctx.N = (int)imm_32 < 0; ctx.Z = imm_32 == 0;
        ctx.R1 = imm_32;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x0205253D;
        Recomp.PushActiveCall(0x0205253C);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205253C)) return;
        l_0x0205253C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052520, 2, true) + CPUTiming.FetchCycles(0x02052540, 5, true);
        // One result is copied to three words: entry+44, entry+52 and entry+48.
        Memory.Write32((uint)(ctx.R4 + 44), ctx.R0);
        Memory.Write32((uint)(ctx.R4 + 52), ctx.R0);
        Memory.Write32((uint)(ctx.R4 + 48), ctx.R0);
        ctx.R0 = (uint)(ctx.R13 + 20);
        uint imm_36 = 6;
        ctx.N = (int)imm_36 < 0; ctx.Z = imm_36 == 0;
        ctx.R1 = imm_36;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9a54, true);
        ctx.R14 = 0x0205254B;
        Recomp.PushActiveCall(0x0205254A);
        Funcs.FUN_020C9A54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205254A)) return;
        l_0x0205254A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052540, 7, true);
        // The last result is stored at entry+40 and its product with 100 at entry+32. For example,
        // 7 gives 700. The multiply is not checked for overflow and keeps the low 32 bits.
        ctx.R1 = 100u;
        Memory.Write32((uint)(ctx.R4 + 40), ctx.R0);
        uint r0_42 = (uint)(ctx.R0 * ctx.R1);
        ctx.R1 = r0_42;
        ctx.R7 = (uint)(ctx.R7 + 1);
        Memory.Write32((uint)(ctx.R4 + 32), ctx.R1);
        // Signed compare of R7 with 4: N != V means R7 < 4, so the loop repeats. After the pass
        // with R7 = 3, R7 becomes 4, 4 - 4 = 0 leaves N and V both false, and the loop exits after
        // four entries.
        uint r0_45 = ctx.R7;
        uint r1_45 = 4u;
        uint r2_45 = (uint)(r0_45 - r1_45);
        ctx.N = (int)r2_45 < 0; ctx.Z = r2_45 == 0; ctx.C = r0_45 >= r1_45; ctx.V = (int)(((r0_45 ^ r1_45) & (r0_45 ^ r2_45)) & 0x80000000) != 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02052492, true);
            goto l_0x02052492;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052540, 3, true) + 1;
        // R0 is set to the halfword saved at sp before the loop, so the caller receives that first
        // value.
        ctx.R0 = Loads.Word(ctx.R13);
        ctx.R13 = (uint)(ctx.R13 + 32);
        uint r13_1 = ctx.R13;
        uint r13_2 = r13_1;
        // Pop of R3–R7 and the saved return address from the same six slots written in the
        // prologue.
        ctx.R3 = (uint)Memory.Read32(r13_2);
        ctx.R4 = (uint)Memory.Read32(r13_2 + 4);
        ctx.R5 = (uint)Memory.Read32(r13_2 + 8);
        ctx.R6 = (uint)Memory.Read32(r13_2 + 12);
        ctx.R7 = (uint)Memory.Read32(r13_2 + 16);
        uint pop_1 = (uint)Memory.Read32(r13_2 + 20);
        // The saving for the six-word sequential load is subtracted from the cycle count, the same
        // way as for the prologue stores.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, false);
        ctx.R13 = (uint)(r13_1 + 24);
        Scheduler.Cycles += CPUTiming.JumpCycles(pop_1, (pop_1 & 0x1) != 0);
        // A popped address equal to the entry R14 is the normal return. Any other address is first
        // matched against this function's jump targets.
        if ((pop_1 & ~1u) != (NextReturn & ~1u)) {
            switch ((pop_1 & ~1u)) {
                case 0x02052492: goto l_0x02052492;
                case 0x0205252E: goto l_0x0205252E;
                case 0x02052530: goto l_0x02052530;
            }
            // Addresses inside this function's range other than the three labels have no matching
            // label, so they raise a JumpError with 0x0205255C as the source address.
            if (((pop_1 & ~1u) >= 0x0205244E && (pop_1 & ~1u) < 0x02052564)) {
                throw Recomp.JumpError(nameof(FUN_0205244C), 0x0205255C, pop_1);
            }
            // An address outside the function is treated as an indirect jump. ctx.R14 is read
            // before IndirectJump runs, and TailJump then receives it together with the original
            // return address.
            uint target_return = ctx.R14;
            Recomp.IndirectJump(ctx, pop_1);
            Recomp.TailJump(ctx, target_return, NextReturn);
        }
        // The CPU state bit (CPSR bit 5) is set from bit 0 of the popped return address, matching the instruction set
        // the caller returns in.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pop_1 & 1) << 5), 0xFF);
        }
    }
}
