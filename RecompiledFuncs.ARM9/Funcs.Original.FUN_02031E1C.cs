/*
 * Emulates one ARM routine: it works on the object whose base arrives in R0 (kept in R10) and on a
 * two-word record whose address arrives in R1. The two record words are refined through
 * FUN_020328EC and FUN_020185E8 into a column and a row, and their linear index is stored. The
 * pair is then clamped so a 5×5 window around it stays inside the grid. If the clamped center
 * index equals the stored one, the routine returns at once; otherwise it walks the window. For
 * each in-range cell whose table slot does not already hold that cell's index, it claims the slot,
 * calls FUN_0202E128 and FUN_0202E19C, and rebases a run of 12-byte entries. Register state is
 * shared through ctx and locals live in emulated stack memory. Each block charges cycles to
 * Scheduler, and each call can unwind and later resume at the label after it.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      /// <summary>
      /// Inputs are ctx.R0 (object base) and ctx.R1 (record address). On exit R3–R11 and SP are
      /// restored from the stack, and control goes to the saved return address.
      /// </summary>
      public static void FUN_02031E1C(RecompContext ctx) {
        Recomp.NoteEntry(0x2031E1Cu);
        // This is the caller's return address with bit 0 cleared; the exit dispatch compares
        // against it to tell a plain return from a jump elsewhere.
        uint label = (ctx.R14 & ~1u);
        // When an unwound call is being resumed, this jumps straight to the label whose address
        // matches, skipping the prologue, because the saved registers and locals already sit in
        // emulated memory.
        if (Recomp.HasPendingResume) {
          if (Recomp.TakePendingResume(0x2031E48u)) goto L0;
          if (Recomp.TakePendingResume(0x2031E58u)) goto L1;
          if (Recomp.TakePendingResume(0x2031E6Cu)) goto L2;
          if (Recomp.TakePendingResume(0x2031EA4u)) goto L3;
          if (Recomp.TakePendingResume(0x2031ECCu)) goto L4;
          if (Recomp.TakePendingResume(0x2031F0Cu)) goto L5;
          if (Recomp.TakePendingResume(0x2031F2Cu)) goto L6;
          if (Recomp.TakePendingResume(0x2031F54u)) goto L7;
          if (Recomp.TakePendingResume(0x2031F64u)) goto L8;
          if (Recomp.TakePendingResume(0x2031FB0u)) goto L9;
          if (Recomp.TakePendingResume(0x2031FC4u)) goto L10;
          if (Recomp.TakePendingResume(0x2031FD0u)) goto L11;
          if (Recomp.TakePendingResume(0x2031FF0u)) goto L12;
          if (Recomp.TakePendingResume(0x2031FF8u)) goto L13;
          if (Recomp.TakePendingResume(0x2032014u)) goto L14;
          if (Recomp.TakePendingResume(0x203202Cu)) goto L15;
        }
        // Fetch cycles for the first block are charged up front; each later block adds its own at
        // its label, and every call or taken branch adds JumpCycles.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031E00u, 1, false) + CPUTiming.FetchCycles(0x2031E20u, 8, false) + CPUTiming.FetchCycles(0x2031E40u, 2, false);
        Recomp.NoteBlock(ctx, 0x2031E1Cu);
        // Once the cycle count reaches the next scheduled event, events run before this code
        // continues. The same check is repeated at the loop heads L5, L6 and L11 so long loops
        // still yield.
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2031E1Cu); }
        uint r13_0_0 = ctx.R13;
        // Emulates pushing R3–R11 and R14 as 10 words at SP−40, in ascending register order; L15
        // reads them back in the same layout.
        uint r9_0_0 = r13_0_0 - 40;
        Memory.Write32(r9_0_0, (ctx.R3));
        Memory.Write32(r9_0_0 + 4, (ctx.R4));
        Memory.Write32(r9_0_0 + 8, (ctx.R5));
        Memory.Write32(r9_0_0 + 12, (ctx.R6));
        Memory.Write32(r9_0_0 + 16, (ctx.R7));
        Memory.Write32(r9_0_0 + 20, (ctx.R8));
        Memory.Write32(r9_0_0 + 24, (ctx.R9));
        Memory.Write32(r9_0_0 + 28, (ctx.R10));
        Memory.Write32(r9_0_0 + 32, (ctx.R11));
        Memory.Write32(r9_0_0 + 36, (ctx.R14));
        // The 10 sequential stores earn a cycle discount, which is subtracted here.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r9_0_0, 10, true);
        ctx.R13 = r13_0_0 - 40;
        // This reserves 16 bytes of locals: [SP] holds the row across calls, [SP+4] a table base,
        // [SP+8] the column and [SP+12] the row.
        ctx.R13 = (ctx.R13 - 16);
        ctx.R10 = ctx.R0;
        // Record words at offsets 0 and 8 are copied to SP+8 and SP+12. FUN_020328EC then gets R0
        // = SP+8 and R1 = R10+7340, and the pair is re-read from memory afterwards, so the callee
        // may update it in place.
        ctx.R3 = Loads.Word(ctx.R1);
        ctx.R2 = Loads.Word(ctx.R1 + 8);
        ctx.R1 = (ctx.R10 + 172);
        ctx.R0 = (ctx.R13 + 8);
        ctx.R1 = (ctx.R1 + 7168);
        Memory.Write32(ctx.R13 + 8, (ctx.R3));
        Memory.Write32(ctx.R13 + 12, (ctx.R2));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20328ECu, false);
        // R14 holds the label the callee returns to. If unwinding starts and this frame cannot
        // resume here, the method returns at once and the remaining work is picked up later at L0.
        ctx.R14 = 0x2031E48u; // L0
        Recomp.PushActiveCall(0x2031E48u);
        FUN_020328EC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031E48u)) return;
      L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031E40u, 4, false);
        // R10+4096+3252 = R10+7348; this word is R1 for both FUN_020185E8 calls, and the R0 each
        // call returns replaces the column local (here) and then the row local.
        ctx.R1 = (ctx.R10 + 4096);
        ctx.R0 = Loads.Word(ctx.R13 + 8);
        ctx.R1 = Loads.Word(ctx.R1 + 3252);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
        ctx.R14 = 0x2031E58u; // L1
        Recomp.PushActiveCall(0x2031E58u);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031E58u)) return;
      L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031E40u, 2, false) + CPUTiming.FetchCycles(0x2031E60u, 3, false);
        Memory.Write32(ctx.R13 + 8, (ctx.R0));
        ctx.R1 = (ctx.R10 + 4096);
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        ctx.R1 = Loads.Word(ctx.R1 + 3252);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
        ctx.R14 = 0x2031E6Cu; // L2
        Recomp.PushActiveCall(0x2031E6Cu);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031E6Cu)) return;
      L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031E60u, 5, false) + CPUTiming.FetchCycles(0x2031E80u, 6, false);
        Memory.Write32(ctx.R13 + 12, (ctx.R0));
        ctx.R1 = (ctx.R10 + 4096);
        ctx.R3 = Loads.Word(ctx.R13 + 8);
        ctx.R2 = Loads.Word(ctx.R1 + 3256);
        // The index is row × [R10+7352] + column, stored at R10+7468. For example, column 7, row 3
        // and width 20 give 67.
        uint r0_23_23 = ctx.R0 * ctx.R2;
        uint r0_22_23 = r0_23_23 + ctx.R3;
        ctx.R3 = (r0_22_23);
        Memory.Write32(ctx.R1 + 3372, (ctx.R3));
        ctx.R1 = Loads.Word(ctx.R13 + 8);
        uint r1_26_28 = ctx.R1;
        uint r2_3_28 = 2;
        uint r16_1_28 = r1_26_28 - r2_3_28;
        // N ≠ V after subtracting 2 is a signed "less than 2" test, so a column of 1, 0 or any
        // negative int is raised to 2.
        ctx.N = ((int)(r16_1_28) < 0);
        ctx.V = (int)((r1_26_28 ^ r2_3_28) & (r1_26_28 ^ r16_1_28)) < 0;
        if ((ctx.N != ctx.V)) ctx.R0 = 2;
        if ((ctx.N != ctx.V)) Memory.Write32(ctx.R13 + 8, (ctx.R0));
        if ((ctx.N != ctx.V)) Scheduler.Cycles += CPUTiming.JumpCycles(0x2031EA4u, false);
        else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x2031E80u, 2, false) + CPUTiming.FetchCycles(0x2031EA0u, 1, false);
          // Otherwise the upper bound is width − 3. Z clear with N = V means signed greater-than,
          // so width 20 caps the column at 17, keeping columns col−2..col+2 inside 0..19.
          ctx.R0 = (ctx.R2 - 3);
          uint r1_29_31 = ctx.R1;
          uint r0_27_31 = ctx.R0;
          uint r3_5_31 = r1_29_31 - r0_27_31;
          ctx.N = ((int)(r3_5_31) < 0);
          ctx.Z = (r3_5_31 == 0);
          ctx.V = (int)((r1_29_31 ^ r0_27_31) & (r1_29_31 ^ r3_5_31)) < 0;
          if (((ctx.Z) == false && ctx.N == ctx.V)) Memory.Write32(ctx.R13 + 8, (ctx.R0));
        }
      L3:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031EA0u, 5, false);
        // The row gets the same clamp, with the upper bound taken from [R10+7356] − 3.
        ctx.R1 = Loads.Word(ctx.R13 + 12);
        uint r1_33_37 = ctx.R1;
        uint r2_6_37 = 2;
        uint r19_2_37 = r1_33_37 - r2_6_37;
        ctx.N = ((int)(r19_2_37) < 0);
        ctx.V = (int)((r1_33_37 ^ r2_6_37) & (r1_33_37 ^ r19_2_37)) < 0;
        if ((ctx.N != ctx.V)) ctx.R0 = 2;
        if ((ctx.N != ctx.V)) Memory.Write32(ctx.R13 + 12, (ctx.R0));
        if ((ctx.N != ctx.V)) Scheduler.Cycles += CPUTiming.JumpCycles(0x2031ECCu, false);
        else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x2031EA0u, 2, false) + CPUTiming.FetchCycles(0x2031EC0u, 3, false);
          ctx.R0 = (ctx.R10 + 4096);
          ctx.R0 = Loads.Word(ctx.R0 + 3260);
          ctx.R0 = (ctx.R0 - 3);
          uint r1_36_40 = ctx.R1;
          uint r0_34_40 = ctx.R0;
          uint r3_11_40 = r1_36_40 - r0_34_40;
          ctx.N = ((int)(r3_11_40) < 0);
          ctx.Z = (r3_11_40 == 0);
          ctx.V = (int)((r1_36_40 ^ r0_34_40) & (r1_36_40 ^ r3_11_40)) < 0;
          if (((ctx.Z) == false && ctx.N == ctx.V)) Memory.Write32(ctx.R13 + 12, (ctx.R0));
        }
      L4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031EC0u, 5, false) + CPUTiming.FetchCycles(0x2031EE0u, 3, false);
        ctx.R0 = (ctx.R10 + 4096);
        ctx.R4 = Loads.Word(ctx.R13 + 8);
        ctx.R3 = Loads.Word(ctx.R13 + 12);
        ctx.R2 = Loads.Word(ctx.R0 + 3256);
        ctx.R1 = Loads.Word(ctx.R0 + 3368);
        // The clamped center index, row×width+column, is compared with the word at R10+7464. When
        // they are equal, control goes straight to the epilogue and no table slot is touched.
        uint r3_16_49 = ctx.R3 * ctx.R2;
        uint r2_17_49 = r3_16_49 + ctx.R4;
        ctx.R2 = (r2_17_49);
        uint r1_40_51 = ctx.R1;
        uint r2_19_51 = ctx.R2;
        uint r13_15_51 = r1_40_51 - r2_19_51;
        ctx.N = ((int)(r13_15_51) < 0);
        ctx.Z = (r13_15_51 == 0);
        ctx.C = (r1_40_51 >= r2_19_51);
        ctx.V = (int)((r1_40_51 ^ r2_19_51) & (r1_40_51 ^ r13_15_51)) < 0;
        if ((ctx.Z)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x203202Cu, false);
          goto L15;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031EE0u, 5, false) + CPUTiming.FetchCycles(0x2031F00u, 3, false);
        // The new center index is saved, then both locals move to the window's top-left corner
        // (column−2, row−2). R7 keeps the starting column so each row restarts from it, and R6
        // counts rows 0..4.
        Memory.Write32(ctx.R0 + 3368, (ctx.R2));
        ctx.R1 = Loads.Word(ctx.R13 + 8);
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        ctx.R7 = (ctx.R1 - 2);
        ctx.R0 = (ctx.R0 - 2);
        Memory.Write32(ctx.R13 + 8, (ctx.R7));
        Memory.Write32(ctx.R13 + 12, (ctx.R0));
        ctx.R6 = 0;
      // This is the head of the outer loop over 5 rows. A row that is negative or not below
      // [R10+7356] (signed compares) is skipped via L14 without touching the column local.
      L5:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F00u, 3, false);
        Recomp.NoteBlock(ctx, 0x2031F0Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2031F0Cu); }
        ctx.R1 = Loads.Word(ctx.R13 + 12);
        uint r1_48_59 = ctx.R1;
        uint r0_45_59 = 0;
        uint r4_1_59 = r1_48_59 - r0_45_59;
        ctx.N = ((int)(r4_1_59) < 0);
        ctx.V = (int)((r1_48_59 ^ r0_45_59) & (r1_48_59 ^ r4_1_59)) < 0;
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2032014u, false);
          goto L14;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F00u, 2, false) + CPUTiming.FetchCycles(0x2031F20u, 2, false);
        ctx.R11 = (ctx.R10 + 4096);
        ctx.R0 = Loads.Word(ctx.R11 + 3260);
        uint r1_52_63 = ctx.R1;
        uint r19_11_63 = ctx.R0;
        uint r2_24_63 = r1_52_63 - r19_11_63;
        ctx.N = ((int)(r2_24_63) < 0);
        ctx.V = (int)((r1_52_63 ^ r19_11_63) & (r1_52_63 ^ r2_24_63)) < 0;
        if ((ctx.N == ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2032014u, false);
          goto L14;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F20u, 1, false);
        // R8 counts the 5 columns of the current row and is reset for every row entered.
        ctx.R8 = 0;
      L6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F20u, 3, false);
        Recomp.NoteBlock(ctx, 0x2031F2Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2031F2Cu); }
        // This is the head of the inner loop; a column that is negative or not below the width
        // goes to L13 and is skipped.
        ctx.R5 = Loads.Word(ctx.R13 + 8);
        uint r1_54_66 = ctx.R5;
        uint r0_49_66 = 0;
        uint r4_3_66 = r1_54_66 - r0_49_66;
        ctx.N = ((int)(r4_3_66) < 0);
        ctx.V = (int)((r1_54_66 ^ r0_49_66) & (r1_54_66 ^ r4_3_66)) < 0;
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031FF8u, false);
          goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F20u, 2, false) + CPUTiming.FetchCycles(0x2031F40u, 1, false);
        ctx.R4 = Loads.Word(ctx.R11 + 3256);
        uint r1_55_68 = ctx.R5;
        uint r0_50_68 = ctx.R4;
        uint r5_17_68 = r1_55_68 - r0_50_68;
        ctx.N = ((int)(r5_17_68) < 0);
        ctx.Z = (r5_17_68 == 0);
        ctx.C = (r1_55_68 >= r0_50_68);
        ctx.V = (int)((r1_55_68 ^ r0_50_68) & (r1_55_68 ^ r5_17_68)) < 0;
        if ((ctx.N == ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031FF8u, false);
          goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F40u, 4, false);
        // The row is parked at [SP] because it is needed after both calls. Each call gets 5 in R1;
        // the R1 left by the row call is kept in R9, and the R1 left by the column call is used
        // directly.
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        ctx.R1 = 5;
        Memory.Write32(ctx.R13, (ctx.R0));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
        ctx.R14 = 0x2031F54u; // L7
        Recomp.PushActiveCall(0x2031F54u);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031F54u)) return;
      L7:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F40u, 3, false) + CPUTiming.FetchCycles(0x2031F60u, 1, false);
        ctx.R9 = (ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R1 = 5;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
        ctx.R14 = 0x2031F64u; // L8
        Recomp.PushActiveCall(0x2031F64u);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031F64u)) return;
      L8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F60u, 7, false) + CPUTiming.FetchCycles(0x2031F80u, 3, false);
        ctx.R0 = Loads.Word(ctx.R13);
        // R4 becomes this cell's linear index, row × width + column.
        uint r0_71_83 = ctx.R0 * ctx.R4;
        uint r4_12_83 = r0_71_83 + ctx.R5;
        ctx.R4 = (r4_12_83);
        ctx.R0 = 20;
        // The slot address is R10+4096+3268 + R9×20 + R1×4, a table of 5-word rows; for example,
        // R9 = 2 and R1 = 3 select R10+7364+52. The word there is a pointer R5, and if the first
        // word it points to already equals the cell index, the cell is skipped.
        uint r0_73_85 = ctx.R9 * ctx.R0;
        uint r0_72_85 = r0_73_85 + ctx.R10;
        ctx.R0 = (r0_72_85);
        uint r0_76_87 = (uint)((ctx.R1) << 2);
        uint r0_75_87 = ctx.R0 + r0_76_87;
        ctx.R0 = (r0_75_87);
        uint r0_78_89 = ctx.R0;
        uint r0_79_89 = 4096;
        uint r0_77_89 = r0_79_89 + r0_78_89;
        ctx.R0 = (r0_77_89);
        ctx.R5 = Loads.Word(ctx.R0 + 3268);
        uint r5_28_90 = ctx.R5;
        ctx.R0 = Loads.Word(r5_28_90);
        uint r1_57_92 = ctx.R0;
        uint r4_16_92 = ctx.R4;
        uint r19_21_92 = r1_57_92 - r4_16_92;
        ctx.N = ((int)(r19_21_92) < 0);
        ctx.Z = (r19_21_92 == 0);
        ctx.C = (r1_57_92 >= r4_16_92);
        ctx.V = (int)((r1_57_92 ^ r4_16_92) & (r1_57_92 ^ r19_21_92)) < 0;
        if ((ctx.Z)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031FF8u, false);
          goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031F80u, 5, false) + CPUTiming.FetchCycles(0x2031FA0u, 4, false);
        // The base at [R10+7360] is kept at [SP+4], and the slot is claimed by writing the cell
        // index into it before the calls. Entries are 8 bytes at base + index×8: the word at +4
        // goes to FUN_0202E128, and the word at +0 goes to FUN_0202E19C with R1 = R5+4. Both calls
        // get R0 = R10+4.
        ctx.R0 = Loads.Word(ctx.R11 + 3264);
        uint r9_10_104 = ctx.R5;
        uint r0_84_104 = 4;
        ctx.R9 = (r9_10_104 + r0_84_104);
        Memory.Write32(ctx.R13 + 4, (ctx.R0));
        ctx.R1 = Loads.Word(ctx.R13 + 4);
        Memory.Write32(ctx.R5, (ctx.R4));
        uint r1_60_107 = ctx.R4;
        uint r1_61_107 = (uint)((r1_60_107) << 3);
        uint r1_59_107 = ctx.R1 + r1_61_107;
        ctx.R1 = (r1_59_107);
        uint r1_63_109 = ctx.R1;
        uint r0_88_109 = 4;
        uint r1_62_109 = r0_88_109 + r1_63_109;
        ctx.R1 = (r1_62_109);
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R0 = (ctx.R10 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x202E128u, true);
        ctx.R14 = 0x2031FB0u; // L9
        Recomp.PushActiveCall(0x2031FB0u);
        FUN_0202E128(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031FB0u)) return;
      L9:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031FA0u, 4, false) + CPUTiming.FetchCycles(0x2031FC0u, 1, false);
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        ctx.R1 = (ctx.R9);
        uint r0_91_116 = ctx.R4;
        uint r1_66_116 = (uint)((r0_91_116) << 3);
        uint r1_64_116 = ctx.R0 + r1_66_116;
        ctx.R2 = Loads.Word(r1_64_116);
        ctx.R0 = (ctx.R10 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x202E19Cu, true);
        ctx.R14 = 0x2031FC4u; // L10
        Recomp.PushActiveCall(0x2031FC4u);
        FUN_0202E19C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2031FC4u)) return;
      L10:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031FC0u, 3, false);
        // The halfword at R5+4 is the number of entries to rebase, and R4 counts them from 0.
        ctx.R0 = Loads.Halfword(ctx.R5 + 4);
        ctx.R4 = 0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2031FF0u, false);
        goto L12;
      L11:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031FC0u, 4, false) + CPUTiming.FetchCycles(0x2031FE0u, 4, false);
        Recomp.NoteBlock(ctx, 0x2031FD0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2031FD0u); }
        // Entry i has its word at R9 + i×12 + 28, and R9 is added to it, turning a stored offset
        // into an address. For example, R9 = 0x2100000 and 0x40 give 0x2100040.
        ctx.R1 = 12;
        uint r0_95_127 = ctx.R4;
        uint r0_97_127 = r0_95_127 * ctx.R1;
        uint r0_94_127 = r0_97_127 + ctx.R9;
        ctx.R3 = (r0_94_127);
        uint r0_101_128 = ctx.R3;
        uint r0_102_128 = 28;
        uint r2_15_128 = Loads.Word(r0_101_128 + r0_102_128);
        ctx.R2 = (r2_15_128);
        ctx.R1 = ctx.R4;
        uint r0_106_130 = ctx.R1;
        uint r0_107_130 = 1;
        uint r1_69_130 = r0_107_130 + r0_106_130;
        ctx.R1 = (r1_69_130);
        uint r2_18_130 = ctx.R2;
        uint r0_110_130 = ctx.R9;
        uint r2_17_130 = r0_110_130 + r2_18_130;
        ctx.R2 = (r2_17_130);
        uint r1_71_130 = ctx.R1;
        // Shifting left then right by 16 keeps the incremented counter within 16 bits, matching
        // the halfword count.
        uint r1_72_130 = (uint)((r1_71_130) << 16);
        ctx.R1 = (r1_72_130);
        uint r0_111_131 = ctx.R3;
        uint r0_112_131 = 28;
        Memory.Write32(r0_111_131 + r0_112_131, (ctx.R2));
        uint r0_113_135 = ctx.R1;
        uint r0_114_135 = (uint)(r0_113_135 >> 16);
        ctx.R4 = (r0_114_135);
      L12:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031FE0u, 2, false);
        uint r3_0_139 = ctx.R4;
        uint r0_117_139 = ctx.R0;
        // The compare is unsigned, so a count of 0 skips the rebase loop entirely.
        ctx.C = (r3_0_139 >= r0_117_139);
        if (!(ctx.C)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031FD0u, false);
          goto L11;
        }
      L13:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2031FE0u, 2, false) + CPUTiming.FetchCycles(0x2032000u, 4, false);
        ctx.R0 = Loads.Word(ctx.R13 + 8);
        // This steps to the next column; after 5 columns the starting column is restored from R7
        // before the next row.
        ctx.R8 = (ctx.R8 + 1);
        ctx.R0 = (ctx.R0 + 1);
        Memory.Write32(ctx.R13 + 8, (ctx.R0));
        uint r8_13_155 = ctx.R8;
        uint r1_80_155 = 5;
        uint r1_77_155 = r8_13_155 - r1_80_155;
        ctx.N = ((int)(r1_77_155) < 0);
        ctx.V = (int)((r8_13_155 ^ r1_80_155) & (r8_13_155 ^ r1_77_155)) < 0;
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031F2Cu, false);
          goto L6;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2032000u, 1, false);
        Memory.Write32(ctx.R13 + 8, (ctx.R7));
      L14:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2032000u, 3, false) + CPUTiming.FetchCycles(0x2032020u, 3, false);
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        // This steps to the next row; after 5 rows control falls into the epilogue.
        ctx.R6 = (ctx.R6 + 1);
        ctx.R0 = (ctx.R0 + 1);
        Memory.Write32(ctx.R13 + 12, (ctx.R0));
        uint r6_11_163 = ctx.R6;
        uint r1_85_163 = 5;
        uint r0_116_163 = r6_11_163 - r1_85_163;
        ctx.N = ((int)(r0_116_163) < 0);
        ctx.Z = (r0_116_163 == 0);
        ctx.C = (r6_11_163 >= r1_85_163);
        ctx.V = (int)((r6_11_163 ^ r1_85_163) & (r6_11_163 ^ r0_116_163)) < 0;
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x2031F0Cu, false);
          goto L5;
        }
      L15:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2032020u, 2, false);
        // The locals are released, then the 40-byte register block pushed in the prologue is read
        // back, and its saved R14 becomes the return target.
        ctx.R13 = (ctx.R13 + 16);
        uint r13_30_166 = ctx.R13;
        var r9_13_166 = r13_30_166;
        ctx.R3 = Memory.Read32(r9_13_166);
        ctx.R4 = Memory.Read32(r9_13_166 + 4);
        ctx.R5 = Memory.Read32(r9_13_166 + 8);
        ctx.R6 = Memory.Read32(r9_13_166 + 12);
        ctx.R7 = Memory.Read32(r9_13_166 + 16);
        ctx.R8 = Memory.Read32(r9_13_166 + 20);
        ctx.R9 = Memory.Read32(r9_13_166 + 24);
        ctx.R10 = Memory.Read32(r9_13_166 + 28);
        ctx.R11 = Memory.Read32(r9_13_166 + 32);
        var r14_1_166 = Memory.Read32(r9_13_166 + 36);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r9_13_166, 10, false);
        ctx.R13 += 40;
        Scheduler.Cycles += CPUTiming.JumpCycles(r14_1_166, (r14_1_166 & 1) != 0u);
        // A return to the caller's label finishes normally. Known labels inside this routine
        // resume there; any other address inside the routine's range throws, and an address
        // outside it goes through IndirectJump followed by TailJump.
        if ((r14_1_166 & ~1u) == label) goto L16;
        else if (((r14_1_166 & ~1u)) == 0x2031EA4u) goto L3; // L3
        else if (((r14_1_166 & ~1u)) == 0x2031ECCu) goto L4; // L4
        else if (((r14_1_166 & ~1u)) == 0x2031F0Cu) goto L5; // L5
        else if (((r14_1_166 & ~1u)) == 0x2031F2Cu) goto L6; // L6
        else if (((r14_1_166 & ~1u)) == 0x2031FD0u) goto L11; // L11
        else if (((r14_1_166 & ~1u)) == 0x2031FF0u) goto L12; // L12
        else if (((r14_1_166 & ~1u)) == 0x2031FF8u) goto L13; // L13
        else if (((r14_1_166 & ~1u)) == 0x2032014u) goto L14; // L14
        else if (((r14_1_166 & ~1u)) == 0x203202Cu) goto L15; // L15
        else if ((r14_1_166 & ~1u) >= 0x2031E1Eu && (r14_1_166 & ~1u) < 0x2032034u) {
          throw Recomp.JumpError(nameof(FUN_02031E1C), 0x2032030u, r14_1_166);
        }
        else {
          var r14_0_166 = ctx.R14;
          LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_1_166);
          LibRecomp.ARM9.Recomp.TailJump(ctx, r14_0_166, label);
        }
      // Bit 0 of the return address selects Thumb state and is copied into CPSR bit 5, the T bit.
      L16:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_1_166 & 1u) << 5), 255);
      }
    }
  }
}
