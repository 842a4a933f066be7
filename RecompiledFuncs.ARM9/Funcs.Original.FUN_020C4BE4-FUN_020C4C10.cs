/*
 * Runs two Thumb lookups on an object in R0, both keyed on the word at offset 0x30. FUN_020C4BE4
 * treats R1 as a bit number into a bitmap at that word + 0x120. It returns 1 in R0 when the bit is
 * set, and 0 when the bit is clear or the word is null. FUN_020C4C10 returns the address of entry
 * R1 in a table of 0x30-byte entries; the table's base is the word at offset 0x194 of that
 * pointer. When the word is null it returns the fixed value 0x021AB0AC instead. Each return sets
 * the Thumb bit of CPSR from bit 0 of the link address.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {

        // ============================================================
        // @0x020c4be4  FUN_020c4be4
        // ============================================================
        public static void FUN_020C4BE4(RecompContext ctx)
        {
            NoteEntry(0x020C4BE4);
            uint mode_tmp = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                    // Both resume points lie in the exit code, so resuming skips the lookup and
                    // only sets R0 and pops.
                    if (Recomp.TakePendingResume(0x020C4C0Cu)) goto L_LAB_020c4c0c;
                    if (Recomp.TakePendingResume(0x020C4C0eu)) goto L_LAB_020c4c0e;
                }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BE0, 4, true);     // p: PUSH {r4,lr}
            Recomp.NoteBlock(ctx, 0x020C4BE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4BE4);

  {
    uint __sp = ctx.R13 - 0x00000008U;
            NTRModern.ARM9.Memory.Write32(__sp + 0x0 , ctx.R4);
            NTRModern.ARM9.Memory.Write32(__sp + 0x4 , ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 2, true);
            ctx.R13 = __sp;
            // R4 now holds the base pointer; it was pushed first because both the null test and
            // the address sum use it.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x30U);
            {
      uint _minuend = ctx.R4, _subt = 0U, _result = _minuend - _subt;
      ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4C0C, true);
} else {

  {
    // The bit number is split in two: R1 >> 5 (arithmetic) is the word index, and R1 & 0x1F is the
    // bit within that word.
    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BE0, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 4, true);     // p: MOV r3,r1
    ctx.R3 = ctx.R1;
    ctx.R2 = 0x1FU;
    ctx.R1 = (uint)((int)ctx.R1 >> 5);     // p: ASRS r1,r1,#0x5
    ctx.R3 &= ctx.R2;     // p: ANDS r3,r3,r2
    ctx.R2 = 1U;
    ctx.C = (ctx.R1 & 0x40000000U) != 0;
    // Word index times 4 gives the byte offset; the carry comes from bit 30, the last bit shifted
    // out.
    ctx.R1 <<= 2;
    // The mask is 1 shifted left by the bit number, which ranges from 0 to 31.
    ctx.R2 = Shifter.LSL(ctx.R2, ctx.R3 & 0xFFU);
    {
      uint _augend = ctx.R4, _addend = ctx.R1, _result = _augend + _addend;
      ctx.V = (int)((_augend ^ _result) & (_addend ^ _result)) < 0;
      ctx.R3 = _result;
    }
    // 0x12 << 4 = 0x120, the bitmap's offset from the base. Example: R1 = 37 gives index 1 and bit
    // 5, so the word at base + 4 + 0x120 is tested against mask 0x20.
    ctx.R1 = 0x12U;
    ctx.C = (ctx.R1 & 0x10000000U) != 0;     // p: LSLS r1,r1,#0x4
    ctx.R1 <<= 4;
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
    // R0 ^ (R0 ^ 1) is always 1, the result used when the bit is set.
    ctx.R0 ^= ctx.R0 ^ 1;     // p: MOVS r0,#0x1
    { uint _tst = ctx.R1 & ctx.R2; ctx.N = (int)_tst < 0; ctx.Z = _tst == 0; }
    // When the bit is set, R0 stays 1 and control goes to the shared pop at 0x020C4C0E. When it is
    // clear, control falls through to return 0 with its own pop.
    if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4C0E, true); goto L_LAB_020c4c0e; }
    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 2, true);     // p: MOVS r0,#0x0
    ctx.R0 = 0U;
    { ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; }
    uint __sp = ctx.R13;
    ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp + 0x0);
    uint __target = NTRModern.ARM9.Memory.Read32(__sp + 0x4);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 2, false);
    ctx.R13 = __sp + 0x8;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
    // The two labels re-enter the exit code. Other even addresses from 0x020C4BE6 to 0x020C4C0E
    // throw JumpError, and the rest go through IndirectJump and TailJump.
    if ((__target & 0xFFFFFFFEu) != mode_tmp) { switch (__target & 0xFFFFFFFEu) { case 0x020C4C0C: goto L_LAB_020c4c0c;
      case 0x020C4C0e: goto L_LAB_020c4c0e;
      default:
      if (((__target & 0xFFFFFFFEu) - 0x020C4BE6U) < (0x020C4C0E - 0x020C4BE6 + 2) && ((__target & 0xFFFFFFFEu) - 0x020C4BE6U) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4BE4", 0x020C4C0A, __target);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
    return;
  }
}
// A null base gives result 0, then falls through into the shared pop.
L_LAB_020c4c0c: ;

  {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 1, true);     // p: MOVS r0,#0x0
      ctx.R0 = 0U;
      {
      uint _subt = 0U, _result = ctx.R0 - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0;
    }
  }
L_LAB_020c4c0e: ;
            // A return whose target is 0x020C4C0E runs this pop again with continue; every other
            // outcome leaves through break.
            while (true)
    {
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 1, true);
      uint __sp = ctx.R13;
      ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp + 0x0);
      uint __target = NTRModern.ARM9.Memory.Read32(__sp + 0x4);
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 2, false);
      ctx.R13 = __sp + 0x8;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
      if ((__target & 0xFFFFFFFEu) != mode_tmp) { switch (__target & 0xFFFFFFFEu) { case 0x020C4C0C: goto L_LAB_020c4c0c;
      case 0x020C4C0e: continue;
      default:
      if (((__target & 0xFFFFFFFEu) - 0x020C4BE6U) < (0x020C4C0E - 0x020C4BE6 + 2) && ((__target & 0xFFFFFFFEu) - 0x020C4BE6U) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4BE4", 0x020C4C0E, __target);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
    break;
    }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
        }
        // ============================================================
        // @0x020c4c10  FUN_020c4c10
        // ============================================================
        public static void FUN_020C4C10(RecompContext ctx)
        {
            NoteEntry(0x020C4C10);
            // As a leaf, this method returns to R14 directly, with no stack frame.
            uint mode_tmp = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4C24u)) goto L_LAB_020c4c24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 3, true);     // p: LDR r2,[r0 +0x30]
            Recomp.NoteBlock(ctx, 0x020C4C10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4C10);

  {
    // A null word here selects the fixed fallback value instead of a table entry.
    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x30U);
    {
      uint _minuend = ctx.R2, _subt = 0U, _result = _minuend - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4C24, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C00, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C20, 2, true);     // p: MOV r0,#0x65
    // 0x65 << 2 = 0x194, the offset of the table pointer inside the structure at R2.
    ctx.R0 = 0x65U;
    ctx.R0 <<= 2;
    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R0);
    ctx.R0 = 0x30U;
    // The index is multiplied by the entry size 0x30, and the product wraps at 32 bits. Example:
    // R1 = 2 gives 0x60, so the result is table + 0x60.
    ctx.R0 = (uint)ctx.R1 * (uint)ctx.R0;     // p: MULS r0,r1,r0
    {
      uint _augend = ctx.R2, _addend = ctx.R0, _result = _augend + _addend;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _result < _augend; ctx.V = (int)((_augend ^ _result) & (_addend ^ _result)) < 0;
      ctx.R0 = _result;
    }
    uint __off = ctx.R14;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    // 0x020C4C24 goes to the fallback block. Other even addresses from 0x020C4C12 to 0x020C4C2A
    // throw JumpError, and the rest go through IndirectJump and TailJump.
    if ((__off & 0xFFFFFFFEu) != mode_tmp) { switch (__off & 0xFFFFFFFEu) { case 0x020C4C24: goto L_LAB_020c4c24;
      default:
      if (((__off & 0xFFFFFFFEu) - 0x020C4C12U) < (0x020C4C2A - 0x020C4C12 + 2) && ((__off & 0xFFFFFFFEu) - 0x020C4C12U) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4C10", 0x020C4C22, __off);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __off);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
    return;
}
}
L_LAB_020c4c24: ;
            while (true)
    {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4C20, 2, true);
      // The literal load is charged as a word read at 0x020C4C28, but its value is set as a
      // constant, not read from memory.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20C4C28);     // p: LDR r0,[0x20c4c28]
      ctx.R0 = 0x021AB0ACU;
      uint __off = ctx.R14;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
      if ((__off & 0xFFFFFFFEu) != mode_tmp) { switch (__off & 0xFFFFFFFEu) { case 0x020C4C24: continue;
      default:
      if (((__off & 0xFFFFFFFEu) - 0x020C4C12U) < (0x020C4C2A - 0x020C4C12 + 2) && ((__off & 0xFFFFFFFEu) - 0x020C4C12U) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4C10", 0x020C4C26, __off);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __off);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                break;
    }
                 // Thumb bit is taken from R14, the address this leaf returned through.
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
        }
      }
    }
