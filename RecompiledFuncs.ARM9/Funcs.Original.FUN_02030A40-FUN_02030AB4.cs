/*
 * Two routines that run Thumb code on an emulated ARM9 state held in a RecompContext, with every
 * register, flag and memory access written out and each block's cost added to Cycles. The first
 * tests a field at offset 16 and bits of the word at offset 416 of the structure in R0, then
 * either calls FUN_020308E4 plainly or sets the word at 0x020FA6D0 before and after that call. The
 * second copies a zero-terminated byte string from R1 into a 16-byte stack buffer and passes it,
 * with the word at offset 160 plus 64, to FUN_0201E94C. Both follow one frame pattern: a
 * pending-resume jump table at entry, a four-word push and pop, call sites that can stop on
 * unwinding, and an exit that decodes the popped return address.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Takes a structure pointer in R0 and keeps it in R4; on the plain path R0 returns whatever
    /// FUN_020308E4 left, on the other path it returns 0x0201D1D5.
    /// </summary>
    public static void FUN_02030A40(RecompContext ctx) {
      Recomp.NoteEntry(0x02030A40u);
      // Caller's R14 with bit 0 cleared; the exits compare the popped address with it to recognise
      // an ordinary return.
      uint entryThumb = (uint)(ctx.R14 & ~1);

      // A pending resume names a label after a call or a branch target; taking it jumps straight
      // there, skipping the prologue, and continues with the registers and stack as they stand in
      // ctx.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02030A4Eu)) goto L02030a4e;
        if (Recomp.TakePendingResume(0x02030A50u)) goto L02030a50;
        if (Recomp.TakePendingResume(0x02030A66u)) goto L02030a66;
        if (Recomp.TakePendingResume(0x02030A6Au)) goto L02030a6a;
        if (Recomp.TakePendingResume(0x02030A6Cu)) goto L02030a6c;
        if (Recomp.TakePendingResume(0x02030A7Au)) goto L02030a7a;
        if (Recomp.TakePendingResume(0x02030A84u)) goto L02030a84;
        if (Recomp.TakePendingResume(0x02030A86u)) goto L02030a86;
        if (Recomp.TakePendingResume(0x02030A8Au)) goto L02030a8a;
        if (Recomp.TakePendingResume(0x02030A92u)) goto L02030a92;
        if (Recomp.TakePendingResume(0x02030A94u)) goto L02030a94;
        if (Recomp.TakePendingResume(0x02030A9Eu)) goto L02030a9e;
      }

      Cycles += FetchCycles(0x02030A40, 5, thumb: true);
      Recomp.NoteBlock(ctx, 0x02030A40);
      // At each block start the scheduler may run due events before any state changes.
      if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02030A40);
      uint _t10 = ctx.R13;
      uint _t11 = _t10 - 16;
      Memory.Write32(_t11,ctx.R3);
      Memory.Write32(_t11 + 4,ctx.R4);
      Memory.Write32(_t11 + 8,ctx.R5);
      Memory.Write32(_t11 + 12,ctx.R14);
      // Reduces the charge because the four pushed words are consecutive.
      Cycles -= SequentialSaving(_t11, 4, true);
      ctx.R13 = _t10 - 16;
      ctx.R4 = ctx.R0;
      ctx.R0 = Loads.Word(ctx.R4 + (uint)16);
      // Z is set when the word at offset 16 equals 3; R0 becomes 1 then and 0 otherwise.
      uint _t13 = ctx.R0 - 3;
      ctx.Z = _t13 == 0;
      if (!ctx.Z) {
        Cycles += JumpCycles(0x02030A4E, thumb: true);
        goto L02030a4e;
      }
      Cycles += FetchCycles(0x02030A40, 2, thumb: true);
      ctx.R0 = (uint)1;
      Cycles += JumpCycles(0x02030A50, thumb: true);
      goto L02030a50;
      L02030a4e:;
      Cycles += FetchCycles(0x02030A40, 1, thumb: true);
      ctx.R0 = (uint)0;
      L02030a50:;
      Cycles += FetchCycles(0x02030A40, 2, thumb: true);
      uint _t19 = ctx.R0;
      ctx.Z = _t19 == 0;
      if (!ctx.Z) {
        Cycles += JumpCycles(0x02030A66, thumb: true);
        goto L02030a66;
      }
      Cycles += FetchCycles(0x02030A40, 6, thumb: true);
      // 26 << 4 gives offset 416 (0x1A0); the word there is tested bit by bit.
      ctx.R0 = (uint)26;
      ctx.R0 = ctx.R0 << 4;
      ctx.R0 = Loads.Word(ctx.R4 + (uint)ctx.R0);
      // Shifting left 26 then right 31 isolates bit 5; if it is clear, R1 becomes 1.
      ctx.R1 = ctx.R0 << 26;
      uint _t18 = ctx.R1 >> 31;
      ctx.Z = _t18 == 0;
      ctx.R1 = _t18;
      if (ctx.Z) {
        Cycles += JumpCycles(0x02030A66, thumb: true);
        goto L02030a66;
      }
      Cycles += FetchCycles(0x02030A60, 3, thumb: true);
      // Isolates bit 2: set gives R1 = 1, clear gives R1 = 0. So R1 is 0 only when offset 16 is
      // not 3, bit 5 is set and bit 2 is clear; a word of 0x20 gives 0, 0x24 gives 1.
      ctx.R0 = ctx.R0 << 29;
      uint _t20 = ctx.R0 >> 31;
      ctx.Z = _t20 == 0;
      ctx.R0 = _t20;
      if (ctx.Z) {
        Cycles += JumpCycles(0x02030A6A, thumb: true);
        goto L02030a6a;
      }
      L02030a66:;
      Cycles += FetchCycles(0x02030A60, 2, thumb: true);
      ctx.R1 = (uint)1;
      Cycles += JumpCycles(0x02030A6C, thumb: true);
      goto L02030a6c;
      L02030a6a:;
      Cycles += FetchCycles(0x02030A60, 1, thumb: true);
      ctx.R1 = (uint)0;
      L02030a6c:;
      Cycles += FetchCycles(0x02030A60, 6, thumb: true);
      // Follows the pointer at offset 156 and reads 12 bytes into its target; a zero there forces
      // R1 to 1 whatever the tests above found.
      ctx.R0 = ctx.R4;
      ctx.R0 = ctx.R0 + (uint)156;
      ctx.R0 = Loads.Word(ctx.R0);
      ctx.R0 = Loads.Word(ctx.R0 + (uint)12);
      uint _t25 = ctx.R0;
      ctx.Z = _t25 == 0;
      if (!ctx.Z) {
        Cycles += JumpCycles(0x02030A7A, thumb: true);
        goto L02030a7a;
      }
      Cycles += FetchCycles(0x02030A60, 1, thumb: true);
      ctx.R1 = (uint)1;
      L02030a7a:;
      Cycles += FetchCycles(0x02030A60, 2, thumb: true);
      // Only Z decides: R1 == 0 takes the FUN_02026F2C path, any other value calls FUN_020308E4
      // with the structure and returns.
      uint _t23 = ctx.R1;
      uint _t21 = 0;
      uint _t22 = _t23 - _t21;
      ctx.N = (int)_t22 < 0;
      ctx.Z = _t22 == 0;
      ctx.C = _t23 >= _t21;
      ctx.V = (int)((_t23 ^ _t21) & (_t23 ^ _t22)) < 0;
      if (ctx.Z) {
        Cycles += JumpCycles(0x02030A86, thumb: true);
        goto L02030a86;
      }
      Cycles += FetchCycles(0x02030A60, 1, thumb: true) + FetchCycles(0x02030A80, 2, thumb: true);
      // Adding 0 acts as a flag-setting move: R0 gets the structure pointer and NZCV follow it.
      uint _t178 = ctx.R4;
      uint _t179 = 0;
      uint _t180 = _t178 + _t179;
      ctx.N = (int)_t180 < 0;
      ctx.Z = _t180 == 0;
      ctx.C = _t180 < _t178;
      ctx.V = (int)((_t178 ^ _t180) & (_t179 ^ _t180)) < 0;
      ctx.R0 = _t180;
      Cycles += JumpCycles(0x020308E4, thumb: true);
      ctx.R14 = 0x02030A85;
      Recomp.PushActiveCall(0x02030A84u);
      Funcs.FUN_020308E4(ctx);
      Recomp.PopActiveCall();
      // If the callee left the runtime unwinding, execution continues here only when TryResumeAt
      // accepts this call site; otherwise the function returns at once with its frame still on the
      // emulated stack.
      if (Recomp.IsUnwinding) {
        if (!Recomp.TryResumeAt(0x02030A84u)) return;
      }
      L02030a84:;
      Cycles += 1 + FetchCycles(0x02030A80, 1, thumb: true);
      uint _t155 = ctx.R13;
      uint _t156 = _t155;
      ctx.R3 = Memory.Read32(_t156);
      ctx.R4 = Memory.Read32(_t156 + 4);
      ctx.R5 = Memory.Read32(_t156 + 8);
      uint _t157 = Memory.Read32(_t156 + 12);
      Cycles -= SequentialSaving(_t156, 4, false);
      ctx.R13 = _t155 + 16;
      Cycles += JumpCycles(_t157, (_t157 & 1) != 0);
      // Any popped address other than the entry R14 is matched against this function's labels; an
      // unmatched one from 0x02030A42 to 0x02030AB3 (0x02030A42 + 114 = 0x02030AB4) throws, lower
      // addresses wrap to large unsigned values and skip the throw, and the rest go to
      // IndirectJump then TailJump with the current R14.
      if ((_t157 & ~(uint)1) != entryThumb) {
        uint _t0 = _t157 & ~(uint)1;
        if (_t0 <= 0x02030A6A) { if (_t0 == 0x02030A4E) goto L02030a4e; if (_t0 == 0x02030A50) goto L02030a50; if (_t0 == 0x02030A66) goto L02030a66; if (_t0 == 0x02030A6A) goto L02030a6a; }
        else if (_t0 <= 0x02030A7A) { if (_t0 == 0x02030A6C) goto L02030a6c; if (_t0 == 0x02030A7A) goto L02030a7a; }
        else { if (_t0 == 0x02030A86) goto L02030a86; if (_t0 == 0x02030A92) goto L02030a92; if (_t0 == 0x02030A94) goto L02030a94; }
        if ((_t157 & ~(uint)1) - 0x02030A42 < 114) throw Recomp.JumpError("FUN_02030A40", 0x02030A84, _t157);
        uint _t37 = ctx.R14;
        Recomp.IndirectJump(ctx, _t157);
        Recomp.TailJump(ctx, _t37, entryThumb);
      }
      // The T bit (0x20) is taken from bit 0 of the return address, so the caller continues in the
      // state its return address encodes.
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_t157 & 1) ) << 5), 255);
      return;
      L02030a86:;
      // From the test above R1 is 0 here and R0 still holds the nonzero word read at offset 12,
      // passed unchanged to FUN_02026F2C.
      Cycles += FetchCycles(0x02030A80, 2, thumb: true);
      Cycles += JumpCycles(0x02026F2C, thumb: true);
      ctx.R14 = 0x02030A8B;
      Recomp.PushActiveCall(0x02030A8Au);
      Funcs.FUN_02026F2C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding) {
        if (!Recomp.TryResumeAt(0x02030A8Au)) return;
      }
      L02030a8a:;
      Cycles += FetchCycles(0x02030A80, 2, thumb: true);
      // A nonzero result selects 0x020309E1 and zero selects 0x02030981; each is charged as a
      // literal-pool word read.
      uint _t45 = ctx.R0;
      ctx.Z = _t45 == 0;
      if (!ctx.Z) {
        Cycles += JumpCycles(0x02030A92, thumb: true);
        goto L02030a92;
      }
      Cycles += FetchCycles(0x02030A80, 2, thumb: true);
      Cycles += ReadWordCycles(0x02030AA4);
      ctx.R0 = 0x02030981;
      Cycles += JumpCycles(0x02030A94, thumb: true);
      goto L02030a94;
      L02030a92:;
      Cycles += FetchCycles(0x02030A80, 1, thumb: true);
      Cycles += ReadWordCycles(0x02030AA8);
      ctx.R0 = 0x020309E1;
      L02030a94:;
      Cycles += FetchCycles(0x02030A80, 5, thumb: true);
      Cycles += ReadWordCycles(0x02030AAC);
      // R5 keeps this address across the call so the second store reaches the same word, which is
      // why the prologue saves R5.
      ctx.R5 = 0x020FA6D0;
      Memory.Write32(ctx.R5,ctx.R0);
      uint _t50 = ctx.R4;
      uint _t51 = 0;
      uint _t52 = _t50 + _t51;
      ctx.N = (int)_t52 < 0;
      ctx.Z = _t52 == 0;
      ctx.C = _t52 < _t50;
      ctx.V = (int)((_t50 ^ _t52) & (_t51 ^ _t52)) < 0;
      ctx.R0 = _t52;
      Cycles += JumpCycles(0x020308E4, thumb: true);
      ctx.R14 = 0x02030A9F;
      Recomp.PushActiveCall(0x02030A9Eu);
      Funcs.FUN_020308E4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding) {
        if (!Recomp.TryResumeAt(0x02030A9Eu)) return;
      }
      L02030a9e:;
      Cycles += 1 + FetchCycles(0x02030A80, 1, thumb: true) + FetchCycles(0x02030AA0, 2, thumb: true);
      Cycles += ReadWordCycles(0x02030AB0);
      // The word at 0x020FA6D0 now gets 0x0201D1D5, so the value chosen above stands only while
      // FUN_020308E4 runs.
      ctx.R0 = 0x0201D1D5;
      Memory.Write32(ctx.R5,ctx.R0);
      uint _t59 = ctx.R13;
      uint _t60 = _t59;
      ctx.R3 = Memory.Read32(_t60);
      ctx.R4 = Memory.Read32(_t60 + 4);
      ctx.R5 = Memory.Read32(_t60 + 8);
      uint _t61 = Memory.Read32(_t60 + 12);
      Cycles -= SequentialSaving(_t60, 4, false);
      ctx.R13 = _t59 + 16;
      Cycles += JumpCycles(_t61, (_t61 & 1) != 0);
      if ((_t61 & ~(uint)1) != entryThumb) {
        uint _t0 = _t61 & ~(uint)1;
        if (_t0 <= 0x02030A6A) { if (_t0 == 0x02030A4E) goto L02030a4e; if (_t0 == 0x02030A50) goto L02030a50; if (_t0 == 0x02030A66) goto L02030a66; if (_t0 == 0x02030A6A) goto L02030a6a; }
        else if (_t0 <= 0x02030A7A) { if (_t0 == 0x02030A6C) goto L02030a6c; if (_t0 == 0x02030A7A) goto L02030a7a; }
        else { if (_t0 == 0x02030A86) goto L02030a86; if (_t0 == 0x02030A92) goto L02030a92; if (_t0 == 0x02030A94) goto L02030a94; }
        if ((_t61 & ~(uint)1) - 0x02030A42 < 114) throw Recomp.JumpError("FUN_02030A40", 0x02030AA2, _t61);
        uint _t63 = ctx.R14;
        Recomp.IndirectJump(ctx, _t61);
        Recomp.TailJump(ctx, _t63, entryThumb);
      }
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_t61 & 1) ) << 5), 255);
    }


    /// <summary>
    /// Returns FUN_0201E94C's result, or 0xFFFFFFFF when the word at offset 160 of R0's structure
    /// plus 64 is zero.
    /// </summary>
    public static void FUN_02030AB4(RecompContext ctx) {
      Recomp.NoteEntry(0x02030AB4);
      uint entryThumb = (uint)(ctx.R14 & ~1);

      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02030AC8)) goto L02030ac8;
        if (Recomp.TakePendingResume(0x02030ACE)) goto L02030ace;
        if (Recomp.TakePendingResume(0x02030AD6)) goto L02030ad6;
        if (Recomp.TakePendingResume(0x02030AEA)) goto L02030aea;
        if (Recomp.TakePendingResume(0x02030AEC)) goto L02030aec;
        if (Recomp.TakePendingResume(0x02030AF0)) goto L02030af0;
      }

      Cycles += FetchCycles(0x02030AA0, 6, thumb: true) + FetchCycles(0x02030AC0, 4, thumb: true);
      Recomp.NoteBlock(ctx, 0x02030AB4);
      if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02030AB4);
      uint _t66 = ctx.R13;
      uint _t67 = _t66 - 16;
      Memory.Write32(_t67,ctx.R4);
      Memory.Write32(_t67 + 4,ctx.R5);
      Memory.Write32(_t67 + 8,ctx.R6);
      Memory.Write32(_t67 + 12,ctx.R14);
      Cycles -= SequentialSaving(_t67, 4, true);
      ctx.R13 = _t66 - 16;
      // 16 more bytes below the saved words form a local buffer; R4 becomes its write cursor while
      // R13 keeps its start.
      ctx.R13 = ctx.R13 - 16;
      ctx.R4 = ctx.R13;
      ctx.R6 = ctx.R0;
      ctx.R5 = ctx.R1;
      // Arguments for FUN_01FF98E8 are R0 = buffer, R1 = 0, R2 = 16; C and V come from the add of
      // 0, N and Z from the move of 16.
      uint _t68 = ctx.R4;
      uint _t69 = 0;
      uint _t70 = _t68 + _t69;
      ctx.C = _t70 < _t68;
      ctx.V = (int)((_t68 ^ _t70) & (_t69 ^ _t70)) < 0;
      ctx.R0 = _t70;
      ctx.R1 = (uint)0;
      uint _t71 = 16;
      ctx.N = (int)_t71 < 0;
      ctx.Z = _t71 == 0;
      ctx.R2 = _t71;
      Cycles += 2;
      ctx.R14 = 0x02030AC9;
      Recomp.PushActiveCall(0x02030AC8u);
      Funcs.FUN_01FF98E8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding) {
        if (!Recomp.TryResumeAt(0x02030AC8u)) return;
      }
      L02030ac8:;
      Cycles += FetchCycles(0x02030AC0, 3, thumb: true);
      // R0 and R1 stay 0 through the copy, so each byte is read at the advancing R5 itself.
      ctx.R1 = (uint)0;
      ctx.R0 = (uint)0;
      Cycles += JumpCycles(0x02030AD6, thumb: true);
      goto L02030ad6;
      L02030ace:;
      Cycles += FetchCycles(0x02030AC0, 4, thumb: true);
      // Each loop pass starts a block, so due events can run in the middle of a long copy.
      Recomp.NoteBlock(ctx, 0x02030ACE);
      if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02030ACE);
      ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + (uint)ctx.R1);
      ctx.R5 = ctx.R5 + (uint)1;
      Memory.Write8(ctx.R4,(byte)ctx.R2);
      ctx.R4 = ctx.R4 + (uint)1;
      L02030ad6:;
      Cycles += FetchCycles(0x02030AC0, 3, thumb: true);
      // Tests the next byte before copying it; for source bytes 0x61 0x62 0x00 two bytes are
      // written and the zero is not.
      ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + (uint)ctx.R0);
      uint _t72 = ctx.R2;
      ctx.Z = _t72 == 0;
      if (!ctx.Z) {
        Cycles += JumpCycles(0x02030ACE, thumb: true);
        goto L02030ace;
      }
      Cycles += FetchCycles(0x02030AC0, 2, thumb: true) + FetchCycles(0x02030AE0, 2, thumb: true);
      // R6 now points at offset 160; only a sum of zero, from a word of 0xFFFFFFC0, skips the
      // call.
      ctx.R6 = ctx.R6 + (uint)160;
      ctx.R0 = Loads.Word(ctx.R6);
      uint _t73 = ctx.R0;
      uint _t74 = 64;
      uint _t75 = _t73 + _t74;
      ctx.N = (int)_t75 < 0;
      ctx.Z = _t75 == 0;
      ctx.C = _t75 < _t73;
      ctx.V = (int)((_t73 ^ _t75) & (_t74 ^ _t75)) < 0;
      ctx.R0 = _t75;
      if (ctx.Z) {
        Cycles += JumpCycles(0x02030AEC, thumb: true);
        goto L02030aec;
      }
      Cycles += FetchCycles(0x02030AE0, 3, thumb: true);
      // FUN_0201E94C gets the sum in R0 and the buffer start in R1; its R0 is left as this
      // function's result.
      ctx.R1 = ctx.R13;
      Cycles += JumpCycles(0x0201E94C, thumb: true);
      ctx.R14 = 0x02030AEB;
      Recomp.PushActiveCall(0x02030AEAu);
      Funcs.FUN_0201E94C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding) {
        if (!Recomp.TryResumeAt(0x02030AEAu)) return;
      }
      L02030aea:;
      Cycles += FetchCycles(0x02030AE0, 1, thumb: true);
      Cycles += JumpCycles(0x02030AF0, thumb: true);
      goto L02030af0;
      L02030aec:;
      Cycles += FetchCycles(0x02030AE0, 2, thumb: true);
      // Inverting 0 gives 0xFFFFFFFF, with N set and Z clear.
      ctx.R0 = (uint)0;
      uint _t83 = ~ctx.R0;
      ctx.N = (int)_t83 < 0;
      ctx.Z = _t83 == 0;
      ctx.R0 = _t83;
      L02030af0:;
      Cycles += 1 + FetchCycles(0x02030AE0, 2, thumb: true);
      // The buffer is released first so the pop reads the saved R4 to R6 and return address.
      ctx.R13 = ctx.R13 + 16;
      uint _t85 = ctx.R13;
      uint _t84 = _t85;
      ctx.R4 = Memory.Read32(_t84);
      ctx.R5 = Memory.Read32(_t84 + 4);
      ctx.R6 = Memory.Read32(_t84 + 8);
      uint _t86 = Memory.Read32(_t84 + 12);
      Cycles -= SequentialSaving(_t84, 4, false);
      ctx.R13 = _t85 + 16;
      Cycles += JumpCycles(_t86, (_t86 & 1) != 0);
      if ((_t86 & ~(uint)1) != entryThumb) {
        uint _t0 = _t86 & ~(uint)1;
        if (_t0 <= 0x02030AD6) { if (_t0 == 0x02030ACE) goto L02030ace; if (_t0 == 0x02030AD6) goto L02030ad6; }
        else { if (_t0 == 0x02030AEC) goto L02030aec; if (_t0 == 0x02030AF0) goto L02030af0; }
        // Unmatched addresses from 0x02030AB6 to 0x02030AF3 (0x02030AB6 + 62 = 0x02030AF4) throw
        // JumpError; others go to IndirectJump and TailJump.
        if ((_t86 & ~(uint)1) - 0x02030AB6 < 62) throw Recomp.JumpError("FUN_02030AB4", 0x02030AF2, _t86);
        uint _t87 = ctx.R14;
        Recomp.IndirectJump(ctx, _t86);
        Recomp.TailJump(ctx, _t87, entryThumb);
      }
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_t86 & 1) ) << 5), 255);
    }
  }
}
