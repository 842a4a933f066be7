/*
 * Reads a signed selector word from offset 36 of the structure at 0x21A47F0, kept in R4, and runs
 * the handler chosen for it: a run of calls into other guest functions, with registers and flags
 * in ctx and memory behind NTRModern.ARM9.Memory. A prologue pushes R4-R7 and the return address
 * and reserves a 684-byte frame, and normal paths end in one epilogue that pops them. Most paths
 * first write a word at offset 80, 0xC8 unless the handler picks another value. Each block adds
 * its cost to Scheduler.Cycles. With a resume pending, the first address TakePendingResume accepts
 * sends control straight to its label.
 */
using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; using static LibRecomp.ARM9.Loads; namespace RecompiledFuncs.ARM9 { public static partial class Funcs { public static partial class Original { public static void FUN_0207FDB8(RecompContext ctx) { Recomp.NoteEntry(0x207FDB8U); var targetAddr = ctx.R14 & ~0x1U; if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x207FDCAU)) goto l0x0207fdca; if (Recomp.TakePendingResume(0x207FDDEU)) goto l0x0207fdde; if (Recomp.TakePendingResume(0x207FDE0U)) goto l0x0207fde0; if (Recomp.TakePendingResume(0x207FE14U)) goto l0x0207fe14; if (Recomp.TakePendingResume(0x207FE1CU)) goto l0x0207fe1c; if (Recomp.TakePendingResume(0x207FE20U)) goto l0x0207fe20; if (Recomp.TakePendingResume(0x207FE22U)) goto l0x0207fe22; if (Recomp.TakePendingResume(0x207FE28U)) goto l0x0207fe28; if (Recomp.TakePendingResume(0x207FE30U)) goto l0x0207fe30; if (Recomp.TakePendingResume(0x207FE3AU)) goto l0x0207fe3a; if (Recomp.TakePendingResume(0x207FE3EU)) goto l0x0207fe3e; if (Recomp.TakePendingResume(0x207FE48U)) goto l0x0207fe48; if (Recomp.TakePendingResume(0x207FE58U)) goto l0x0207fe58; if (Recomp.TakePendingResume(0x207FE66U)) goto l0x0207fe66; if (Recomp.TakePendingResume(0x207FE70U)) goto l0x0207fe70; if (Recomp.TakePendingResume(0x207FE76U)) goto l0x0207fe76; if (Recomp.TakePendingResume(0x207FE80U)) goto l0x0207fe80; if (Recomp.TakePendingResume(0x207FE96U)) goto l0x0207fe96; if (Recomp.TakePendingResume(0x207FE98U)) goto l0x0207fe98; if (Recomp.TakePendingResume(0x207FE9CU)) goto l0x0207fe9c; if (Recomp.TakePendingResume(0x207FEA4U)) goto l0x0207fea4; if (Recomp.TakePendingResume(0x207FEA6U)) goto l0x0207fea6; if (Recomp.TakePendingResume(0x207FEAEU)) goto l0x0207feae; if (Recomp.TakePendingResume(0x207FEC4U)) goto l0x0207fec4; if (Recomp.TakePendingResume(0x207FEC6U)) goto l0x0207fec6; if (Recomp.TakePendingResume(0x207FECEU)) goto l0x0207fece; if (Recomp.TakePendingResume(0x207FED2U)) goto l0x0207fed2; if (Recomp.TakePendingResume(0x207FEDAU)) goto l0x0207feda; if (Recomp.TakePendingResume(0x207FEDCU)) goto l0x0207fedc; if (Recomp.TakePendingResume(0x207FEE8U)) goto l0x0207fee8; if (Recomp.TakePendingResume(0x207FEECU)) goto l0x0207feec; if (Recomp.TakePendingResume(0x207FEEEU)) goto l0x0207feee; if (Recomp.TakePendingResume(0x207FEF6U)) goto l0x0207fef6; if (Recomp.TakePendingResume(0x207FF08U)) goto l0x0207ff08; if (Recomp.TakePendingResume(0x207FF10U)) goto l0x0207ff10; if (Recomp.TakePendingResume(0x207FF1CU)) goto l0x0207ff1c; if (Recomp.TakePendingResume(0x207FF1EU)) goto l0x0207ff1e; if (Recomp.TakePendingResume(0x207FF26U)) goto l0x0207ff26; if (Recomp.TakePendingResume(0x207FF3AU)) goto l0x0207ff3a; if (Recomp.TakePendingResume(0x207FF3CU)) goto l0x0207ff3c; if (Recomp.TakePendingResume(0x207FF3EU)) goto l0x0207ff3e; if (Recomp.TakePendingResume(0x207FF42U)) goto l0x0207ff42; if (Recomp.TakePendingResume(0x207FF44U)) goto l0x0207ff44; if (Recomp.TakePendingResume(0x207FF48U)) goto l0x0207ff48; if (Recomp.TakePendingResume(0x207FF4CU)) goto l0x0207ff4c; if (Recomp.TakePendingResume(0x207FF62U)) goto l0x0207ff62; if (Recomp.TakePendingResume(0x207FF7EU)) goto l0x0207ff7e; if (Recomp.TakePendingResume(0x207FF84U)) goto l0x0207ff84; if (Recomp.TakePendingResume(0x207FFA2U)) goto l0x0207ffa2; if (Recomp.TakePendingResume(0x207FFACU)) goto l0x0207ffac; if (Recomp.TakePendingResume(0x207FFB4U)) goto l0x0207ffb4; if (Recomp.TakePendingResume(0x207FFBCU)) goto l0x0207ffbc; if (Recomp.TakePendingResume(0x207FFC0U)) goto l0x0207ffc0; if (Recomp.TakePendingResume(0x207FFC6U)) goto l0x0207ffc6; if (Recomp.TakePendingResume(0x207FFCCU)) goto l0x0207ffcc; if (Recomp.TakePendingResume(0x207FFD0U)) goto l0x0207ffd0; if (Recomp.TakePendingResume(0x207FFD4U)) goto l0x0207ffd4; if (Recomp.TakePendingResume(0x207FFDEU)) goto l0x0207ffde; if (Recomp.TakePendingResume(0x207FFE4U)) goto l0x0207ffe4; if (Recomp.TakePendingResume(0x207FFEAU)) goto l0x0207ffea; if (Recomp.TakePendingResume(0x207FFF2U)) goto l0x0207fff2; if (Recomp.TakePendingResume(0x207FFF6U)) goto l0x0207fff6; if (Recomp.TakePendingResume(0x207FFFEU)) goto l0x0207fffe; if (Recomp.TakePendingResume(0x2080000U)) goto l0x02080000; if (Recomp.TakePendingResume(0x2080008U)) goto l0x02080008; if (Recomp.TakePendingResume(0x208000AU)) goto l0x0208000a; if (Recomp.TakePendingResume(0x2080014U)) goto l0x02080014; if (Recomp.TakePendingResume(0x208002AU)) goto l0x0208002a; if (Recomp.TakePendingResume(0x2080038U)) goto l0x02080038; if (Recomp.TakePendingResume(0x208003CU)) goto l0x0208003c; if (Recomp.TakePendingResume(0x2080040U)) goto l0x02080040; if (Recomp.TakePendingResume(0x208004CU)) goto l0x0208004c; if (Recomp.TakePendingResume(0x2080056U)) goto l0x02080056; if (Recomp.TakePendingResume(0x208005EU)) goto l0x0208005e; if (Recomp.TakePendingResume(0x2080064U)) goto l0x02080064; if (Recomp.TakePendingResume(0x208006CU)) goto l0x0208006c; if (Recomp.TakePendingResume(0x2080074U)) goto l0x02080074; if (Recomp.TakePendingResume(0x20800A8U)) goto l0x020800a8; if (Recomp.TakePendingResume(0x20800D8U)) goto l0x020800d8; if (Recomp.TakePendingResume(0x20800E0U)) goto l0x020800e0; if (Recomp.TakePendingResume(0x20800E8U)) goto l0x020800e8; if (Recomp.TakePendingResume(0x20800F0U)) goto l0x020800f0; if (Recomp.TakePendingResume(0x20800F4U)) goto l0x020800f4; if (Recomp.TakePendingResume(0x20800FAU)) goto l0x020800fa; if (Recomp.TakePendingResume(0x2080102U)) goto l0x02080102; if (Recomp.TakePendingResume(0x208010AU)) goto l0x0208010a; if (Recomp.TakePendingResume(0x2080118U)) goto l0x02080118; if (Recomp.TakePendingResume(0x2080122U)) goto l0x02080122; if (Recomp.TakePendingResume(0x2080126U)) goto l0x02080126; if (Recomp.TakePendingResume(0x208012AU)) goto l0x0208012a; }
    // Charges the fetch cost of the entry block. The first argument is the 32-byte-aligned address
    // the instructions sit in. A block that crosses such a boundary is charged as two calls, as
    // here: 4 halfword slots from 0x207FDB8 up to 0x207FDC0, then 3 more in the next line.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDA0U, 4, true) + CPUTiming.FetchCycles(0x207FDC0U, 3, true);
    Recomp.NoteBlock(ctx, 0x207FDB8U);
    // Entry, loop tops and join points compare Scheduler.Cycles with Scheduler.NextEvent and let
    // HandleEvents run before going on. A loop that stays inside this function still reaches the
    // check on every pass.
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207FDB8U); }
    // Pushes R4-R7 and the link register as five words at SP-20 to SP-4, in ascending register
    // order with R4 lowest, which is the order the epilogue reads them back. var_r13 and var_r12
    // let the stores use the old SP before ctx.R13 is lowered.
    var var_r13 = ctx.R13;
    var var_r12 = (var_r13 - 20U);
    var var_r4 = ctx.R4;
    var var_r5 = ctx.R5;
    var var_r6 = ctx.R6;
    var var_r7 = ctx.R7;
    var var_r14 = ctx.R14;
    // Scheduler.Cycles is reduced by CPUTiming.SequentialSaving for the five-word run at var_r12.
    // The pop in the epilogue makes the same adjustment with false as the last argument.
    NTRModern.ARM9.Memory.Write32(var_r12 + 0U, var_r4); NTRModern.ARM9.Memory.Write32(var_r12 + 4U, var_r5); NTRModern.ARM9.Memory.Write32(var_r12 + 8U, var_r6); NTRModern.ARM9.Memory.Write32(var_r12 + 12U, var_r7); NTRModern.ARM9.Memory.Write32(var_r12 + 16U, var_r14); Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r12, 5, true);
    ctx.R13 = (var_r13 - 20U);
    // Reserves 508 + 176 = 684 bytes of locals. The words at SP and SP+4 take stack arguments and
    // SP+8 is a scratch word. SP+12, SP+236 and SP+460 start three areas 224 (0xE0) bytes apart,
    // so the last one ends at SP+684, the top of the frame. The epilogue adds the same two amounts
    // back.
    ctx.R13 = (ctx.R13 - 508U);
    ctx.R13 = (ctx.R13 - 176U);
    // ReadWordCycles charges the load of a constant from the literal word at 0x208007C, and the
    // constant is then used directly. R4 keeps this structure base on most paths. Handlers read
    // its fields at offsets 36, 56 and 84 and write offsets 40, 48, 60, 72, 80, 112 and 120.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208007CU);
    ctx.R4 = 0x21A47F0U;
    // The signed word at R4+36 selects the handler. The comparisons below form a binary search: 47
    // splits the range, then 16 and 51, then smaller tests. Any value without a handler ends at
    // 0x2080126.
    ctx.R1 = Word(ctx.R4 + 36U);
    {
      // Models a compare. N and Z come from the 32-bit difference, and C is set when no borrow
      // occurs (rn >= op2 unsigned). V is set on signed overflow, when the operands differ in sign
      // and the result's sign differs from rn. Example: rn = 0x80000000 minus 47 gives 0x7FFFFFD1,
      // which is positive, but V is set, so N != V still reads as less-than.
      var tmp_rn = ctx.R1;
      var tmp_op2 = 47U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Signed greater-than (Z clear and N equal to V): selector values 48 and up go to 0x207FE14.
    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE14U, true); goto l0x0207fe14; }
    // A branch that is not taken still charges the fetch of its own instruction, added just after
    // the test.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 1, true);
    // Signed less-than (N differs from V): values below 47, negatives included, go to 0x207FDCA.
    // Exactly 47 falls through to the handler at 0x207FFF6.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FDCAU, true); goto l0x0207fdca; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FFF6U, true);
    goto l0x0207fff6;
  l0x0207fdca:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 16U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Values 17 to 46 go to the table dispatch at 0x207FDE0. Exactly 16 is neither greater nor
    // less, so the next test sends it to 0x207FEA6.
    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FDE0U, true); goto l0x0207fde0; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 1, true);
    if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FEA6U, true); goto l0x0207fea6; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 4U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Values 5 to 15 have no handler and take the default path. Values of 4 and below continue.
    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FDDEU, true); goto l0x0207fdde; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 2U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Values below 2, negatives included, take the default path. Exactly 2 goes to 0x207FEC6, the
    // handler it shares with 62.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FDDEU, true); goto l0x0207fdde; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 1, true);
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FEC6U, true); goto l0x0207fec6; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 4U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Only 4 reaches 0x207FE28. Value 3 is the one case left here, and it falls into the default
    // path.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE28U, true); goto l0x0207fe28; }
  l0x0207fdde:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDC0U, 1, true);
    // Default for values without a handler: 0x2080126 writes 0xC8 to R4+80 and returns.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207fde0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDE0U, 4, true);
    // Rebases the selector so that 21 becomes table index 0. The unsigned compare with 15 then
    // keeps indexes 0 to 15, which are values 21 to 36. Values 17 to 20 underflow to huge unsigned
    // numbers (17 - 21 = 0xFFFFFFFC) and take the same higher-than branch as 37 to 46.
    ctx.R0 = ctx.R1;
    ctx.R0 = (ctx.R0 - 21U);
    {
      // Only Z, C and V are computed, because the unsigned higher test reads just C and Z.
      var tmp_rn = ctx.R0;
      var tmp_op2 = 15U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Unsigned higher (C set and Z clear): indexes above 15 go to the default exit through
    // 0x207FE20.
    if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE20U, true); goto l0x0207fe20; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FDE0U, 6, true);
    {
      // Doubles the index because each table entry is a halfword.
      var tmp_op1 = ctx.R0;
      var tmp_op2 = ctx.R0;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    // Entry address = 2 * index + 0x207FDEE + 6 = 2 * index + 0x207FDF4. For value 25, index 4
    // reads the halfword at 0x207FDFC.
    ctx.R0 = (ctx.R0 + 0x207FDEEU);
    ctx.R0 = Halfword(ctx.R0 + 6U);
    // Shifting left 16 and arithmetic right 16 sign-extends the halfword, so entries can hold
    // negative offsets. The arithmetic shift also sets C from bit 15, the last bit shifted out.
    ctx.R0 = (ctx.R0 << 16);
    {
      var tmp_result = (uint)((int)ctx.R0 >> 16);
      ctx.C = ((ctx.R0 & 0x8000U) != 0U);
      ctx.R0 = tmp_result;
    }
    {
      // The target is 0x207FDF6 plus the signed offset. After bit 0 is cleared, only the nine
      // listed addresses are accepted. Any other target throws SwitchError with this function's
      // name and the dispatch address 0x207FDF2.
      var tmp_target = 0x207FDF6U + ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(tmp_target, true);
      switch (tmp_target & ~1U) {
        case 0x207FEEEU: goto l0x0207feee;
        case 0x207FF08U: goto l0x0207ff08;
        case 0x207FF1EU: goto l0x0207ff1e;
        case 0x207FF3CU: goto l0x0207ff3c;
        case 0x207FF44U: goto l0x0207ff44;
        case 0x207FF48U: goto l0x0207ff48;
        case 0x207FF4CU: goto l0x0207ff4c;
        case 0x208000AU: goto l0x0208000a;
        case 0x2080126U: goto l0x02080126;
      }
      throw Recomp.SwitchError("FUN_0207FDB8", 0x207FDF2U, tmp_target);
    }
  l0x0207fe14:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE00U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 51U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Values above 51 go to 0x207FE22 and values 48 to 50 go to 0x207FE1C. Exactly 51 falls
    // through to the handler at 0x2080000.
    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE22U, true); goto l0x0207fe22; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE00U, 1, true);
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE1CU, true); goto l0x0207fe1c; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE00U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080000U, true);
    goto l0x02080000;
  l0x0207fe1c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE00U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 48U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Of 48 to 50, only 48 has a handler, at 0x207FED2. Values 49 and 50 fall into the default
    // path.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FED2U, true); goto l0x0207fed2; }
  l0x0207fe20:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207fe22:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 2, true);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 62U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Above 51, only 62 has a handler, which it shares with value 2 at 0x207FEC6. Every other
    // larger value takes the default exit.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FEC6U, true); goto l0x0207fec6; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207fe28:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 4, true);
    // Handler for value 4. R0 and R2 come from offsets 84 and 56, while R1 still holds the
    // selector 4, the same field the other FUN_0207C294 calls reload from offset 36.
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R2 = Word(ctx.R4 + 56U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207C294U, true);
    // Each call sets R14 to the address of the following label with bit 0 set, which marks a Thumb
    // return, and wraps the direct C# call in PushActiveCall and PopActiveCall. If the runtime is
    // unwinding afterwards, the function returns unless TryResumeAt accepts this address; if it
    // does, execution continues at the label that follows. These labels are the ones the entry
    // resume chain can jump to.
    ctx.R14 = 0x207FE31U;
    Recomp.PushActiveCall(0x207FE30U);
    Funcs.FUN_0207C294(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE30U)) return;
  l0x0207fe30:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 5, true);
    ctx.R0 = 0x0U;
    ctx.R1 = 0xD2U;
    {
      // Constant move that also sets N and Z from the value. The 0 in R5 is what is later stored
      // at 0x21A4870 and passed as R1, so this path relies on R5 surviving the three calls in
      // between.
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R5 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FE3BU;
    Recomp.PushActiveCall(0x207FE3AU);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE3AU)) return;
  l0x0207fe3a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062644U, true);
    ctx.R14 = 0x207FE3FU;
    Recomp.PushActiveCall(0x207FE3EU);
    Funcs.FUN_02062644(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE3EU)) return;
  l0x0207fe3e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE20U, 1, true) + CPUTiming.FetchCycles(0x207FE40U, 4, true);
    // The R0 that FUN_02062644 returned is kept at SP+8, and FUN_020BBBF0 receives the address of
    // that slot with R1 = 0. The word is read back after the call, so any change the callee makes
    // through the pointer is seen.
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, ctx.R0);
    ctx.R0 = (ctx.R13 + 8U);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20BBBF0U, true);
    ctx.R14 = 0x207FE49U;
    Recomp.PushActiveCall(0x207FE48U);
    Funcs.FUN_020BBBF0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE48U)) return;
  l0x0207fe48:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE40U, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080080U);
    ctx.R0 = 0x21A4870U;
    // Clears the word at 0x21A4870 before the optional call. When that call is skipped, the read
    // at 0x207FE58 finds this 0 and branches to 0x207FE9C.
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
    ctx.R0 = Word(ctx.R13 + 8U);
    {
      var tmp_rn = ctx.R0;
      var tmp_op2 = 0U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Signed less-or-equal (Z set, or N differs from V): a zero or negative slot value skips
    // FUN_0207FCC8. Only a positive value is passed in R0, with R1 = 0.
    if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE58U, true); goto l0x0207fe58; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE40U, 3, true);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FCC8U, true);
    ctx.R14 = 0x207FE59U;
    Recomp.PushActiveCall(0x207FE58U);
    Funcs.FUN_0207FCC8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE58U)) return;
  l0x0207fe58:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE40U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080080U);
    ctx.R7 = 0x21A4870U;
    ctx.R1 = Word(ctx.R7);
    {
      var tmp_rn = ctx.R1;
      var tmp_op2 = 1U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // A count below 1 (signed) goes to 0x207FE9C, which calls FUN_0205CEA8 with R1 = 0xD4 and
    // takes the default exit. R7 keeps the address 0x21A4870 for the reads and the store further
    // down.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE9CU, true); goto l0x0207fe9c; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE60U, 3, true);
    {
      // Path for a positive count. FUN_02025A28 gets R0 = 0xB, and R6 is then cleared to 0 for the
      // field resets at 0x207FE80.
      var tmp_op1 = 0xBU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68U, true);
    ctx.R14 = 0x207FE67U;
    Recomp.PushActiveCall(0x207FE66U);
    Funcs.FUN_02025A68(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE66U)) return;
  l0x0207fe66:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE60U, 5, true);
    ctx.R0 = 0x0U;
    ctx.R1 = 0xD3U;
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R6 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FE71U;
    Recomp.PushActiveCall(0x207FE70U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE70U)) return;
  l0x0207fe70:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE60U, 3, true);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079648U, true);
    ctx.R14 = 0x207FE77U;
    Recomp.PushActiveCall(0x207FE76U);
    Funcs.FUN_02079648(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE76U)) return;
  l0x0207fe76:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE60U, 5, true);
    // R0 = count - 1 and R1 = 9 for FUN_020185E8; a count of 3 gives R0 = 2. JumpCycles gets false
    // for this call, where every other call passes true. In the epilogue the same argument is
    // derived from bit 0 of the return address.
    ctx.R0 = Word(ctx.R7);
    ctx.R1 = 0x9U;
    {
      var tmp_rn = ctx.R0;
      var tmp_op2 = 1U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8U, false);
    ctx.R14 = 0x207FE81U;
    Recomp.PushActiveCall(0x207FE80U);
    Funcs.FUN_020185E8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE80U)) return;
  l0x0207fe80:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE80U, 11, true);
    // Stores FUN_020185E8's result at R4+112 and resets several fields: 0 from R6 at offsets 40
    // and 48, 0x37 at 72, and 0x34 at 120. R5 keeps 0x34 for the sum at 0x207FE96.
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 112U, ctx.R0);
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 40U, ctx.R6);
    ctx.R0 = 0x37U;
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 72U, ctx.R0);
    ctx.R5 = 0x34U;
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 120U, ctx.R5);
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 48U, ctx.R6);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    // Zeroes the word at 0x21A4870 again through R7 before FUN_0207CCC0 runs with R0 = 0.
    NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R6);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207CCC0U, true);
    ctx.R14 = 0x207FE97U;
    Recomp.PushActiveCall(0x207FE96U);
    Funcs.FUN_0207CCC0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FE96U)) return;
  l0x0207fe96:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE80U, 1, true);
    {
      // R5 = 0x34 + 0xFD = 0x131 (305). This is the value 0x207FE98 writes to offset 80 in place
      // of the default 0xC8.
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0xFDU;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R5 = tmp_result;
    }
  l0x0207fe98:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE80U, 2, true);
    Recomp.NoteBlock(ctx, 0x207FE98U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207FE98U); }
    // 0x207FE98 is also reached from 0x2080122, with R5 = 0x106. Storing R5 here and going
    // straight to 0x208012A skips the 0xC8 store at 0x2080126.
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 80U, ctx.R5);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208012AU, true);
    goto l0x0208012a;
  l0x0207fe9c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FE80U, 2, true) + CPUTiming.FetchCycles(0x207FEA0U, 2, true);
    // No positive count: FUN_0205CEA8 gets R0 = 0 and R1 = 0xD4, then control takes the default
    // exit.
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = 0xD4U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FEA5U;
    Recomp.PushActiveCall(0x207FEA4U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEA4U)) return;
  l0x0207fea4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEA0U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207fea6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEA0U, 4, true);
    // Handler for value 16. FUN_0205CEA8 gets R0 = 0 and R1 = 0xD8. Then come the two byte stores
    // and FUN_0207C294 with the fields at offsets 84, 36 and 56 of R4.
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = 0xD8U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FEAFU;
    Recomp.PushActiveCall(0x207FEAEU);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEAEU)) return;
  l0x0207feae:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEA0U, 9, true) + CPUTiming.FetchCycles(0x207FEC0U, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080084U);
    ctx.R0 = 0x21A9B04U;
    ctx.R1 = 0x3U;
    // Byte writes: 3 goes to 0x21A9B04 and 0x32 to the byte just below it, 0x21A9B03. Only the low
    // 8 bits of R1 are stored.
    NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080088U);
    ctx.R0 = 0x21A9B03U;
    {
      var tmp_op1 = 0x32U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207C294U, true);
    ctx.R14 = 0x207FEC5U;
    Recomp.PushActiveCall(0x207FEC4U);
    Funcs.FUN_0207C294(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEC4U)) return;
  l0x0207fec4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207fec6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208008CU);
    // Handler shared by values 2 and 62. FUN_02025A28 gets R0 = 9 and R1 = 0x21074D6, then R0 =
    // 0x3C is carried to 0x207FEDC.
    ctx.R1 = 0x21074D6U;
    {
      var tmp_op1 = 9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FECFU;
    Recomp.PushActiveCall(0x207FECEU);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FECEU)) return;
  l0x0207fece:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 2, true);
    ctx.R0 = 0x3CU;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FEDCU, true);
    goto l0x0207fedc;
  l0x0207fed2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080090U);
    // Handler for value 48: the same call with R1 = 0x21074E4, then R0 = 0x64 falls into the
    // shared tail at 0x207FEDC.
    ctx.R1 = 0x21074E4U;
    {
      var tmp_op1 = 9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FEDBU;
    Recomp.PushActiveCall(0x207FEDAU);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEDAU)) return;
  l0x0207feda:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 1, true);
    ctx.R0 = 0x64U;
  l0x0207fedc:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEC0U, 2, true) + CPUTiming.FetchCycles(0x207FEE0U, 4, true);
    // Shared tail for values 2, 62 and 48. The word at SP becomes 0x3C (for 2 and 62) or 0x64 (for
    // 48), and SP+4 becomes 0. These sit next to R0-R2 from offsets 84, 36 and 56 and R3 = 0,
    // which are the stack slots where AAPCS places a fifth and sixth argument.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R3 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R3);
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
  l0x0207fee8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEE0U, 2, true);
    // Table target 0x207FEEE joins here with the stack words 0x64 and 1, so this join point
    // repeats the event check before FUN_020517C4.
    Recomp.NoteBlock(ctx, 0x207FEE8U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207FEE8U); }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20517C4U, true);
    ctx.R14 = 0x207FEEDU;
    Recomp.PushActiveCall(0x207FEECU);
    Funcs.FUN_020517C4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEECU)) return;
  l0x0207feec:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEE0U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207feee:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEE0U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080094U);
    // Table target 0x207FEEE: FUN_02025A28 with R0 = 9 and R1 = 0x21074F2, then the FUN_020517C4
    // call at 0x207FEE8.
    ctx.R1 = 0x21074F2U;
    {
      var tmp_op1 = 9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FEF7U;
    Recomp.PushActiveCall(0x207FEF6U);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FEF6U)) return;
  l0x0207fef6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FEE0U, 5, true) + CPUTiming.FetchCycles(0x207FF00U, 4, true);
    ctx.R0 = 0x64U;
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 0x1U;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R3 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FEE8U, true);
    goto l0x0207fee8;
  l0x0207ff08:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF00U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080098U);
    // Table target 0x207FF08: the same first call with R1 = 0x21074FC, then FUN_020517B0 with the
    // three R4 fields and R3 = 0. The words at SP and SP+4 are not written on this path.
    ctx.R1 = 0x21074FCU;
    {
      var tmp_op1 = 9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FF11U;
    Recomp.PushActiveCall(0x207FF10U);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF10U)) return;
  l0x0207ff10:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF00U, 6, true);
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R3 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20517B0U, true);
    ctx.R14 = 0x207FF1DU;
    Recomp.PushActiveCall(0x207FF1CU);
    Funcs.FUN_020517B0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF1CU)) return;
  l0x0207ff1c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF00U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207ff1e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF00U, 1, true) + CPUTiming.FetchCycles(0x207FF20U, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208009CU);
    // Table target 0x207FF1E: R1 = 0x2107508 for the first call, then FUN_020517E0 with stack
    // words 0x64 and 1, the three R4 fields and R3 = 0.
    ctx.R1 = 0x2107508U;
    {
      var tmp_op1 = 9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FF27U;
    Recomp.PushActiveCall(0x207FF26U);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF26U)) return;
  l0x0207ff26:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF20U, 10, true);
    ctx.R0 = 0x64U;
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 0x1U;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R3 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20517E0U, true);
    ctx.R14 = 0x207FF3BU;
    Recomp.PushActiveCall(0x207FF3AU);
    Funcs.FUN_020517E0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF3AU)) return;
  l0x0207ff3a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF20U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0207ff3c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF20U, 1, true);
    {
      // Table targets 0x207FF3C, 0x207FF44 and 0x207FF48 differ only in R0 (0, 1 or 2). They share
      // the FUN_0207E7D4 call at 0x207FF3E, which exits through 0x208012A without writing offset
      // 80.
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
  l0x0207ff3e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF20U, 1, true) + CPUTiming.FetchCycles(0x207FF40U, 1, true);
    Recomp.NoteBlock(ctx, 0x207FF3EU);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207FF3EU); }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207E7D4U, true);
    ctx.R14 = 0x207FF43U;
    Recomp.PushActiveCall(0x207FF42U);
    Funcs.FUN_0207E7D4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF42U)) return;
  l0x0207ff42:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF40U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208012AU, true);
    goto l0x0208012a;
  l0x0207ff44:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF40U, 2, true);
    {
      var tmp_op1 = 1U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FF3EU, true);
    goto l0x0207ff3e;
  l0x0207ff48:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF40U, 2, true);
    {
      var tmp_op1 = 2U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FF3EU, true);
    goto l0x0207ff3e;
  l0x0207ff4c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF40U, 10, true) + CPUTiming.FetchCycles(0x207FF60U, 1, true);
    // Table target 0x207FF4C. Offset 48 of R4 indexes a byte array at 0x219F7F4, and the
    // sign-extended byte there selects a 0x70-byte record in the array at 0x21A0BCC. With a byte
    // of 2, the record is at 0x21A0BCC + 2 * 0x70 = 0x21A0CAC.
    ctx.R1 = Word(ctx.R4 + 48U);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A0U);
    ctx.R6 = 0x219F7F4U;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A4U);
    ctx.R5 = 0x21A0BCCU;
    ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
    ctx.R7 = 0x70U;
    ctx.R0 = 0xDU;
    ctx.R2 = ctx.R1;
    ctx.R2 = (ctx.R7 * ctx.R2);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = ctx.R2;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    // FUN_02025A28 gets R0 = 0xD and the record address in R1.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x207FF63U;
    Recomp.PushActiveCall(0x207FF62U);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF62U)) return;
  l0x0207ff62:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF60U, 9, true);
    // Recomputes the index and the record address into R5 rather than reusing R1, which the call
    // may have changed. R6 becomes the mask 1 for the bit test that follows.
    ctx.R0 = Word(ctx.R4 + 48U);
    ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
    ctx.R6 = 0x1U;
    ctx.R1 = ctx.R0;
    ctx.R1 = (ctx.R7 * ctx.R1);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = ctx.R1;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R5 = tmp_result;
    }
    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 14U);
    // Bit 0 of the record's flag byte at offset 14 picks the path. If it is clear, control goes to
    // 0x207FFE4; if it is set, FUN_0205CEA8 gets R1 = 0xDB and R6 is reset to 0.
    ctx.Z = (0U == (ctx.R0 & ctx.R6));
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FFE4U, true); goto l0x0207ffe4; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF60U, 5, true);
    ctx.R0 = 0x0U;
    ctx.R1 = 0xDBU;
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R6 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FF7FU;
    Recomp.PushActiveCall(0x207FF7EU);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF7EU)) return;
  l0x0207ff7e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF60U, 1, true) + CPUTiming.FetchCycles(0x207FF80U, 2, true);
    {
      // FUN_02087174 gets R0 = 0x64 (100), and its result in R0 is compared, signed, with 50.
      var tmp_op1 = 0x64U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174U, true);
    ctx.R14 = 0x207FF85U;
    Recomp.PushActiveCall(0x207FF84U);
    Funcs.FUN_02087174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FF84U)) return;
  l0x0207ff84:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF80U, 2, true);
    {
      var tmp_rn = ctx.R0;
      var tmp_op2 = 50U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // A result below 50 goes to 0x207FFCC, which only adds the FUN_0205CEA8 call with R1 = 0xDC
    // before the shared tail. A result of 50 or more runs the longer sequence below.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x207FFCCU, true); goto l0x0207ffcc; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FF80U, 12, true) + CPUTiming.FetchCycles(0x207FFA0U, 1, true);
    // Clears bit 0 of the flag byte at record + 14 (a byte 0x03 becomes 0x02) and copies the
    // halfword at record + 26 to record + 24. It then calls FUN_020CCAA0 with R0 = 0xEB, R1 and R2
    // from R6, R3 = 0x10, and R6 in the stack word at SP.
    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 14U);
    ctx.R0 = 0x1U;
    ctx.R2 = ctx.R6;
    ctx.R1 = (ctx.R1 & ~ctx.R0);
    NTRModern.ARM9.Memory.Write8(ctx.R5 + 14U, (byte)(ctx.R1));
    ctx.R0 = Halfword(ctx.R5 + 26U);
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    ctx.R3 = 0x10U;
    NTRModern.ARM9.Memory.Write16(ctx.R5 + 24U, (ushort)(ctx.R0));
    {
      var tmp_op1 = 0xEBU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCAA0U, true);
    ctx.R14 = 0x207FFA3U;
    Recomp.PushActiveCall(0x207FFA2U);
    Funcs.FUN_020CCAA0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFA2U)) return;
  l0x0207ffa2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFA0U, 5, true);
    // R5 is repointed from the record to the stack area at SP+460, 224 bytes below the frame top.
    // FUN_02019D10 gets it with R1 = 0xE0, FUN_02079798 gets it in R1, and FUN_020B40C0 gets it in
    // R0. FUN_020B46F8 then runs on whatever registers remain.
    ctx.R5 = (ctx.R13 + 460U);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    {
      var tmp_op1 = 0xE0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2019D10U, true);
    ctx.R14 = 0x207FFADU;
    Recomp.PushActiveCall(0x207FFACU);
    Funcs.FUN_02019D10(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFACU)) return;
  l0x0207ffac:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFA0U, 4, true);
    ctx.R0 = ctx.R6;
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798U, true);
    ctx.R14 = 0x207FFB5U;
    Recomp.PushActiveCall(0x207FFB4U);
    Funcs.FUN_02079798(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFB4U)) return;
  l0x0207ffb4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFA0U, 4, true);
    ctx.R0 = ctx.R5;
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B40C0U, true);
    ctx.R14 = 0x207FFBDU;
    Recomp.PushActiveCall(0x207FFBCU);
    Funcs.FUN_020B40C0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFBCU)) return;
  l0x0207ffbc:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFA0U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B46F8U, true);
    ctx.R14 = 0x207FFC1U;
    Recomp.PushActiveCall(0x207FFC0U);
    Funcs.FUN_020B46F8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFC0U)) return;
  l0x0207ffc0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 3, true);
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205DCB8U, true);
    ctx.R14 = 0x207FFC7U;
    Recomp.PushActiveCall(0x207FFC6U);
    Funcs.FUN_0205DCB8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFC6U)) return;
  l0x0207ffc6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 3, true);
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    {
      // R0 comes from R6 and R1 = 0x3F for the FUN_0205CEA8 call at the shared 0x207FFD0. The
      // below-50 branch arrives there with R1 = 0xDC instead.
      var tmp_op1 = 0x3FU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FFD0U, true);
    goto l0x0207ffd0;
  l0x0207ffcc:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 2, true);
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    {
      var tmp_op1 = 0xDCU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
  l0x0207ffd0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FFD5U;
    Recomp.PushActiveCall(0x207FFD4U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFD4U)) return;
  l0x0207ffd4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 5, true);
    // Both branches of the bit-set path end here. FUN_0207C294 gets the fields at offsets 84, 36
    // and 56, then 1 is written to R4+60 and the exit skips the store to offset 80.
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R1 = Word(ctx.R4 + 36U);
    ctx.R2 = Word(ctx.R4 + 56U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207C294U, true);
    ctx.R14 = 0x207FFDFU;
    Recomp.PushActiveCall(0x207FFDEU);
    Funcs.FUN_0207C294(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFDEU)) return;
  l0x0207ffde:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFC0U, 1, true) + CPUTiming.FetchCycles(0x207FFE0U, 2, true);
    {
      var tmp_op1 = 1U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 60U, ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208012AU, true);
    goto l0x0208012a;
  l0x0207ffe4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFE0U, 3, true);
    {
      // Bit 0 clear: FUN_020CCE08 with R0 = 0, then FUN_0205CEA8 with R1 = 0x2D, then R6 is
      // written to R4+60. R6 held the mask 1 when this branch was chosen, so R4+60 gets 1 provided
      // the two calls leave R6 unchanged.
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCE08U, true);
    ctx.R14 = 0x207FFEBU;
    Recomp.PushActiveCall(0x207FFEAU);
    Funcs.FUN_020CCE08(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFEAU)) return;
  l0x0207ffea:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFE0U, 4, true);
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = 0x2DU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x207FFF3U;
    Recomp.PushActiveCall(0x207FFF2U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFF2U)) return;
  l0x0207fff2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFE0U, 2, true);
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 60U, ctx.R6);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208012AU, true);
    goto l0x0208012a;
  l0x0207fff6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFE0U, 4, true);
    // Handler for value 47: FUN_02051898 gets R0 and R2 from offsets 84 and 56, with R1 still 47.
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R2 = Word(ctx.R4 + 56U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2051898U, true);
    ctx.R14 = 0x207FFFFU;
    Recomp.PushActiveCall(0x207FFFEU);
    Funcs.FUN_02051898(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207FFFEU)) return;
  l0x0207fffe:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207FFE0U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x02080000:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080000U, 4, true);
    // Handler for value 51: FUN_0205108C gets the same two fields, with R1 still 51.
    ctx.R0 = Word(ctx.R4 + 84U);
    ctx.R2 = Word(ctx.R4 + 56U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205108CU, true);
    ctx.R14 = 0x2080009U;
    Recomp.PushActiveCall(0x2080008U);
    Funcs.FUN_0205108C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080008U)) return;
  l0x02080008:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080000U, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2080126U, true);
    goto l0x02080126;
  l0x0208000a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080000U, 5, true);
    // Table target 0x208000A counts active slots. R5 walks indexes 0 to 3 of the byte array at
    // 0x219F7F4, and R7 = 0 - 1 = 0xFFFFFFFF marks an empty slot. R3 counts records at 0x21A0BCC
    // whose flag byte at offset 14 has bit 1 (0x2) set.
    ctx.R3 = 0x0U;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A4U);
    ctx.R0 = 0x21A0BCCU;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A0U);
    ctx.R2 = 0x219F7F4U;
    ctx.R5 = 0x0U;
    ctx.R7 = (ctx.R3 - 1U);
  l0x02080014:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080000U, 3, true);
    Recomp.NoteBlock(ctx, 0x2080014U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2080014U); }
    // Sign-extension makes a byte 0xFF equal to R7, so an empty slot is skipped without touching
    // any record. Only Z is computed because only equality is tested.
    ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R5);
    ctx.Z = (0U == (ctx.R1 - ctx.R7));
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x208002AU, true); goto l0x0208002a; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080000U, 3, true) + CPUTiming.FetchCycles(0x2080020U, 4, true);
    ctx.R6 = 0x70U;
    // Record address = 0x21A0BCC + index * 0x70; for example, index 1 gives 0x21A0C3C.
    ctx.R6 = (ctx.R1 * ctx.R6);
    ctx.R1 = (ctx.R0 + ctx.R6);
    ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 14U);
    ctx.R1 = 0x2U;
    ctx.Z = (0U == (ctx.R1 & ctx.R6));
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x208002AU, true); goto l0x0208002a; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 1, true);
    ctx.R3 = (ctx.R3 + 0x1U);
  l0x0208002a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 3, true);
    ctx.R5 = (ctx.R5 + 0x1U);
    {
      var tmp_rn = ctx.R5;
      var tmp_op2 = 4U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // Signed less-than 4 keeps the loop going, so exactly slots 0, 1, 2 and 3 are checked.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2080014U, true); goto l0x02080014; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 2, true);
    {
      var tmp_rn = ctx.R3;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    // If no slot has bit 1 set, control goes to 0x2080118, which calls FUN_0205CEA8 with R0 = 1
    // and R1 = 0xD9 and stores 0xD9 + 0x2D = 0x106 (262) at offset 80 through 0x207FE98. Otherwise
    // the calls below run.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2080118U, true); goto l0x02080118; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 2, true);
    // FUN_0207929C, FUN_020B56A8 and FUN_020B5820 are called with no new arguments, so each sees
    // the registers left by the previous step.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207929CU, true);
    ctx.R14 = 0x2080039U;
    Recomp.PushActiveCall(0x2080038U);
    Funcs.FUN_0207929C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080038U)) return;
  l0x02080038:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B56A8U, true);
    ctx.R14 = 0x208003DU;
    Recomp.PushActiveCall(0x208003CU);
    Funcs.FUN_020B56A8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208003CU)) return;
  l0x0208003c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080020U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B5820U, true);
    ctx.R14 = 0x2080041U;
    Recomp.PushActiveCall(0x2080040U);
    Funcs.FUN_020B5820(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080040U)) return;
  l0x02080040:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080040U, 6, true);
    // R4 = 0 turns the structure base into the index of the second loop, which is why the base is
    // loaded again as 0x21A47F0 after that loop. FUN_02024700 gets R0 = 8, R1 = 2 and R2 = 0;
    // later FUN_02024730 gets R0 = 8 and R1 = 2.
    ctx.R0 = 0x8U;
    ctx.R1 = 0x2U;
    ctx.R2 = 0x0U;
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R4 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700U, true);
    ctx.R14 = 0x208004DU;
    Recomp.PushActiveCall(0x208004CU);
    Funcs.FUN_02024700(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208004CU)) return;
  l0x0208004c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080040U, 5, true);
    // SP+236 is the middle 224-byte area. It goes to FUN_02019D10 with R1 = 0xE0, to FUN_02079798
    // in R1 with R0 = 0, and to FUN_020B3CA8 in R0.
    ctx.R5 = (ctx.R13 + 236U);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    {
      var tmp_op1 = 0xE0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2019D10U, true);
    ctx.R14 = 0x2080057U;
    Recomp.PushActiveCall(0x2080056U);
    Funcs.FUN_02019D10(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080056U)) return;
  l0x02080056:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080040U, 4, true);
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798U, true);
    ctx.R14 = 0x208005FU;
    Recomp.PushActiveCall(0x208005EU);
    Funcs.FUN_02079798(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208005EU)) return;
  l0x0208005e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080040U, 1, true) + CPUTiming.FetchCycles(0x2080060U, 2, true);
    {
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x0U;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R0 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B3CA8U, true);
    ctx.R14 = 0x2080065U;
    Recomp.PushActiveCall(0x2080064U);
    Funcs.FUN_020B3CA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080064U)) return;
  l0x02080064:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080060U, 4, true);
    ctx.R0 = 0x8U;
    {
      var tmp_op1 = 0x2U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024730U, true);
    ctx.R14 = 0x208006DU;
    Recomp.PushActiveCall(0x208006CU);
    Funcs.FUN_02024730(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208006CU)) return;
  l0x0208006c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080060U, 4, true);
    // FUN_0205CEA8 gets R0 = 0 and R1 = 0xDA once, before the per-slot loop.
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = 0xDAU;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x2080075U;
    Recomp.PushActiveCall(0x2080074U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080074U)) return;
  l0x02080074:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080060U, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A4U);
    // R6 and R7 hold the record array base and the index array base for the whole loop, since each
    // call reloads or overwrites R0-R3.
    ctx.R6 = 0x21A0BCCU;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20800A0U);
    ctx.R7 = 0x219F7F4U;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20800A8U, true);
  l0x020800a8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800A0U, 5, true);
    Recomp.NoteBlock(ctx, 0x20800A8U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20800A8U); }
    // Second pass over slots 0 to 3, with R4 as the index. Empty slots (byte 0xFF, equal to ~0)
    // and records whose bit 1 is clear are skipped. Every other record has bit 1 cleared and gets
    // a fixed sequence of calls.
    ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R4);
    ctx.R0 = 0x0U;
    ctx.R0 = ~ctx.R0;
    ctx.Z = (0U == (ctx.R1 - ctx.R0));
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x208010AU, true); goto l0x0208010a; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800A0U, 7, true) + CPUTiming.FetchCycles(0x20800C0U, 1, true);
    ctx.R0 = 0x70U;
    ctx.R5 = ctx.R1;
    ctx.R5 = (ctx.R0 * ctx.R5);
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = ctx.R5;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 14U);
    ctx.R2 = 0x2U;
    ctx.Z = (0U == (ctx.R2 & ctx.R0));
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x208010AU, true); goto l0x0208010a; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800C0U, 11, true);
    ctx.R2 = 0xFDU;
    // AND with 0xFD clears bit 1 only; a flag byte 0x03 becomes 0x01.
    ctx.R0 = (ctx.R0 & ctx.R2);
    NTRModern.ARM9.Memory.Write8(ctx.R1 + 14U, (byte)(ctx.R0));
    ctx.R0 = 0x0U;
    // FUN_020CCAA0 gets R0 = 0xEB, R1 = R2 = 0, R3 = 0x10 and 0 in the stack word at SP. These
    // match the call before 0x207FFA2, where R1, R2 and the stack word come from R6.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 0xEBU;
    ctx.R1 = 0x0U;
    ctx.R2 = 0x0U;
    {
      var tmp_op1 = 0x10U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R3 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCAA0U, true);
    ctx.R14 = 0x20800D9U;
    Recomp.PushActiveCall(0x20800D8U);
    Funcs.FUN_020CCAA0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800D8U)) return;
  l0x020800d8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800C0U, 4, true);
    // The first area, SP+12, goes through the same calls in the same order as the SP+460 area on
    // the 0x207FF4C path: FUN_02019D10, FUN_02079798, FUN_020B40C0, FUN_020B46F8, then
    // FUN_0205DCB8 with R0 = 0.
    ctx.R0 = (ctx.R13 + 12U);
    {
      var tmp_op1 = 0xE0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2019D10U, true);
    ctx.R14 = 0x20800E1U;
    Recomp.PushActiveCall(0x20800E0U);
    Funcs.FUN_02019D10(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800E0U)) return;
  l0x020800e0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800E0U, 4, true);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    ctx.R1 = (ctx.R13 + 12U);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798U, true);
    ctx.R14 = 0x20800E9U;
    Recomp.PushActiveCall(0x20800E8U);
    Funcs.FUN_02079798(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800E8U)) return;
  l0x020800e8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800E0U, 4, true);
    ctx.R0 = (ctx.R13 + 12U);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B40C0U, true);
    ctx.R14 = 0x20800F1U;
    Recomp.PushActiveCall(0x20800F0U);
    Funcs.FUN_020B40C0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800F0U)) return;
  l0x020800f0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800E0U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B46F8U, true);
    ctx.R14 = 0x20800F5U;
    Recomp.PushActiveCall(0x20800F4U);
    Funcs.FUN_020B46F8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800F4U)) return;
  l0x020800f4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800E0U, 3, true);
    {
      var tmp_op1 = 0U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205DCB8U, true);
    ctx.R14 = 0x20800FBU;
    Recomp.PushActiveCall(0x20800FAU);
    Funcs.FUN_0205DCB8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20800FAU)) return;
  l0x020800fa:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20800E0U, 3, true) + CPUTiming.FetchCycles(0x2080100U, 1, true);
    // FUN_02025A28 then gets R0 = 0xD and the record address rebuilt as R6 + R5, and FUN_0205CEA8
    // gets R0 = 0 and R1 = 0x40.
    ctx.R0 = 0xDU;
    {
      var tmp_op1 = ctx.R6;
      var tmp_op2 = ctx.R5;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R1 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28U, true);
    ctx.R14 = 0x2080103U;
    Recomp.PushActiveCall(0x2080102U);
    Funcs.FUN_02025A28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080102U)) return;
  l0x02080102:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080100U, 4, true);
    ctx.R0 = 0x0U;
    {
      var tmp_op1 = 0x40U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x208010BU;
    Recomp.PushActiveCall(0x208010AU);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208010AU)) return;
  l0x0208010a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080100U, 3, true);
    // 0x208010A is both the skip target and the resume point after the last call. Every slot,
    // whether processed or skipped, advances R4 here, and a signed value below 4 repeats the loop.
    ctx.R4 = (ctx.R4 + 0x1U);
    {
      var tmp_rn = ctx.R4;
      var tmp_op2 = 4U;
      var tmp_result = (tmp_rn - tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.C = (tmp_rn >= tmp_op2);
      ctx.V = (((int)((tmp_rn ^ tmp_op2) & (tmp_rn ^ tmp_result))) < 0);
    }
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20800A8U, true); goto l0x020800a8; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080100U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2080130U);
    // R4 is the loop index at this point, so the structure base is loaded again into R0 for the
    // 0xC8 store at offset 80. The exit then skips 0x2080126.
    ctx.R0 = 0x21A47F0U;
    {
      var tmp_op1 = 0xC8U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R1 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R0 + 80U, ctx.R1);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208012AU, true);
    goto l0x0208012a;
  l0x02080118:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080100U, 4, true) + CPUTiming.FetchCycles(0x2080120U, 1, true);
    ctx.R0 = 0x1U;
    ctx.R1 = 0xD9U;
    {
      var tmp_op1 = 0xD9U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R5 = tmp_op1;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x205CEA8U, true);
    ctx.R14 = 0x2080123U;
    Recomp.PushActiveCall(0x2080122U);
    Funcs.FUN_0205CEA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2080122U)) return;
  l0x02080122:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080120U, 2, true);
    {
      // 0xD9 + 0x2D = 0x106. 0x207FE98 stores it at R4+80, and R4 is still the structure base on
      // this path.
      var tmp_op1 = ctx.R5;
      var tmp_op2 = 0x2DU;
      var tmp_result = (tmp_op1 + tmp_op2);
      ctx.N = (((int)(tmp_result)) < 0);
      ctx.Z = (0U == tmp_result);
      ctx.C = (tmp_result < tmp_op1);
      ctx.V = (((int)((tmp_op1 ^ tmp_result) & (tmp_op2 ^ tmp_result))) < 0);
      ctx.R5 = tmp_result;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207FE98U, true);
    goto l0x0207fe98;
  l0x02080126:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2080120U, 2, true);
    {
      // Default exit: 0xC8 (200) goes to R4+80. Paths that set offset 80 themselves, or leave it
      // unchanged, jump past this to 0x208012A.
      var tmp_op1 = 0xC8U;
      ctx.N = ((int)(tmp_op1) < 0);
      ctx.Z = (0U == tmp_op1);
      ctx.R0 = tmp_op1;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R4 + 80U, ctx.R0);
  l0x0208012a:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2080120U, 3, true);
    ctx.R13 = (ctx.R13 + 508U);
    ctx.R13 = (ctx.R13 + 176U);
    var_r13 = ctx.R13;
    var_r12 = var_r13;
    ctx.R4 = NTRModern.ARM9.Memory.Read32(var_r12 + 0U);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(var_r12 + 4U);
    ctx.R6 = NTRModern.ARM9.Memory.Read32(var_r12 + 8U);
    ctx.R7 = NTRModern.ARM9.Memory.Read32(var_r12 + 12U);
    var_r14 = NTRModern.ARM9.Memory.Read32(var_r12 + 16U);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r12, 5, false);
    ctx.R13 = (var_r13 + 20U);
    Scheduler.Cycles += CPUTiming.JumpCycles(var_r14, (var_r14 & 1U) != 0U);
    // Returns normally when the popped address, with bit 0 cleared, matches targetAddr, the R14
    // seen at entry.
    if ((var_r14 & ~1U) == targetAddr) goto l_exit;
    // A different return address that lands on a label in this function continues there; for
    // example, 0x208012B goes to 0x208012A.
    switch (var_r14 & ~1U) {
      case 0x207FDCAU: goto l0x0207fdca;
      case 0x207FDDEU: goto l0x0207fdde;
      case 0x207FDE0U: goto l0x0207fde0;
      case 0x207FE14U: goto l0x0207fe14;
      case 0x207FE1CU: goto l0x0207fe1c;
      case 0x207FE20U: goto l0x0207fe20;
      case 0x207FE22U: goto l0x0207fe22;
      case 0x207FE28U: goto l0x0207fe28;
      case 0x207FE58U: goto l0x0207fe58;
      case 0x207FE98U: goto l0x0207fe98;
      case 0x207FE9CU: goto l0x0207fe9c;
      case 0x207FEA6U: goto l0x0207fea6;
      case 0x207FEC6U: goto l0x0207fec6;
      case 0x207FED2U: goto l0x0207fed2;
      case 0x207FEDCU: goto l0x0207fedc;
      case 0x207FEE8U: goto l0x0207fee8;
      case 0x207FEEEU: goto l0x0207feee;
      case 0x207FF08U: goto l0x0207ff08;
      case 0x207FF1EU: goto l0x0207ff1e;
      case 0x207FF3CU: goto l0x0207ff3c;
      case 0x207FF3EU: goto l0x0207ff3e;
      case 0x207FF44U: goto l0x0207ff44;
      case 0x207FF48U: goto l0x0207ff48;
      case 0x207FF4CU: goto l0x0207ff4c;
      case 0x207FFCCU: goto l0x0207ffcc;
      case 0x207FFD0U: goto l0x0207ffd0;
      case 0x207FFE4U: goto l0x0207ffe4;
      case 0x207FFF6U: goto l0x0207fff6;
      case 0x2080000U: goto l0x02080000;
      case 0x208000AU: goto l0x0208000a;
      case 0x2080014U: goto l0x02080014;
      case 0x208002AU: goto l0x0208002a;
      case 0x20800A8U: goto l0x020800a8;
      case 0x208010AU: goto l0x0208010a;
      case 0x2080118U: goto l0x02080118;
      case 0x2080126U: goto l0x02080126;
      case 0x208012AU: goto l0x0208012a;
    }
    // The unsigned subtraction tests 0x207FDBA <= address < 0x207FDBA + 890 = 0x2080134 in one
    // compare, because addresses below the base wrap to large values. An in-range address with no
    // label throws JumpError. The entry 0x207FDB8 wraps to 0xFFFFFFFE, fails the test and takes
    // the indirect path.
    if (((var_r14 & ~1U) - 0x207FDBAU) < 890U) throw Recomp.JumpError("FUN_0207FDB8", 0x208012EU, var_r14);
    {
      // Any other address is handed to IndirectJump. TailJump then receives the R14 saved before
      // that jump and targetAddr, and control falls through to the CPSR update at l_exit.
      var saved_r14 = ctx.R14;
      Recomp.IndirectJump(ctx, var_r14);
      Recomp.TailJump(ctx, saved_r14, targetAddr);
    }
  // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address so the caller
  // continues in the instruction set its return address encodes. The other CPSR bits are kept.
  l_exit:
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((var_r14 & 1U) << 5), 0xFF);
    }
  }
}
}
