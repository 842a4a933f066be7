/*
 * Multiplies two digit records and stores the rounded product in a third, as recompiled ARM Thumb
 * code running against emulated memory and registers. R0 points to the destination record, and R1
 * and R2 point to the two source records. Each record keeps a signed halfword at +2, a byte count
 * at +4 and one byte per digit from +5. Column sums with a running carry are written backwards
 * into a stack buffer, up to 32 bytes are copied out, and FUN_02012370 is called when the dropped
 * tail calls for rounding up. Cycle counts go to the shared Scheduler, and the Recomp resume and
 * unwind hooks let execution re-enter at any labelled block.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_02012440(RecompContext ctx) {
      Recomp.NoteEntry(0x02012440);
      // The caller's return address with the Thumb bit cleared; at the epilogue a popped return
      // address equal to this ends the function normally instead of dispatching elsewhere.
      uint original = ctx.R14 & ~1u;
      // When the runtime is resuming a suspended call chain, jump straight to the block whose
      // guest address it claims; otherwise run from the entry.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02012474)) {
          goto L0;
        }
        if (Recomp.TakePendingResume(0x02012484)) {
          goto L1;
        }
        if (Recomp.TakePendingResume(0x0201249A)) {
          goto L2;
        }
        if (Recomp.TakePendingResume(0x0201249E)) {
          goto L3;
        }
        if (Recomp.TakePendingResume(0x020124B0)) {
          goto L4;
        }
        if (Recomp.TakePendingResume(0x020124BA)) {
          goto L5;
        }
        if (Recomp.TakePendingResume(0x020124C4)) {
          goto L6;
        }
        if (Recomp.TakePendingResume(0x020124CC)) {
          goto L7;
        }
        if (Recomp.TakePendingResume(0x020124EC)) {
          goto L8;
        }
        if (Recomp.TakePendingResume(0x020124F0)) {
          goto L9;
        }
        if (Recomp.TakePendingResume(0x020124FC)) {
          goto L10;
        }
        if (Recomp.TakePendingResume(0x02012506)) {
          goto L11;
        }
        if (Recomp.TakePendingResume(0x02012520)) {
          goto L12;
        }
        if (Recomp.TakePendingResume(0x0201252E)) {
          goto L13;
        }
        if (Recomp.TakePendingResume(0x02012536)) {
          goto L14;
        }
        if (Recomp.TakePendingResume(0x02012540)) {
          goto L15;
        }
      }
      // Every block adds its fetch cost to Scheduler.Cycles, and scheduled events run once the
      // count reaches NextEvent, before the block's guest work.
      Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02012440, 16, true) + CPUTiming.FetchCycles(0x02012460, 4, true));
      Recomp.NoteBlock(ctx, 0x02012440);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02012440);
      // Emulates the push of R3 to R7 and LR: six words just below the old stack pointer, with the
      // saved return address at the highest slot.
      uint _02012440_rS0 = ctx.R13;
      uint _02012440_rAlgn0 = _02012440_rS0 - 24;
      Write32(_02012440_rAlgn0, ctx.R3);
      Write32(_02012440_rAlgn0+4, ctx.R4);
      Write32(_02012440_rAlgn0+8, ctx.R5);
      Write32(_02012440_rAlgn0+12, ctx.R6);
      Write32(_02012440_rAlgn0+16, ctx.R7);
      Write32(_02012440_rAlgn0+20, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_02012440_rAlgn0, 6, true);
      ctx.R13 = _02012440_rS0 - 24;
      // An 88-byte frame holds dest at +0, the first source at +4, the second at +8, the buffer
      // end at +12 and the two digit-array pointers at +16 and +20; the 64 bytes from +24 are the
      // column buffer.
      ctx.R13 -= 88;
      Write32(ctx.R13, ctx.R0);
      ctx.R0 = ctx.R1;
      Write32(ctx.R13+4, ctx.R1);
      ctx.R1 = Read8(ctx.R0+4);
      ctx.R0 = ctx.R2;
      ctx.R0 = Read8(ctx.R0+4);
      ctx.R4 = 0;
      Write32(ctx.R13+8, ctx.R2);
      ctx.R0 += ctx.R1;
      // R7 = lenA + lenB - 1 is the number of columns, and column R7 sums the products whose digit
      // indices add to R7 - 1.
      ctx.R7 = ctx.R0-1;
      ctx.R0 = ctx.R13+24;
      ctx.R0 += ctx.R7;
      // R5 = sp+24 + lenA + lenB is one past the buffer end; each column result is stored by
      // decrementing R5 first, so digits fill the buffer from the back.
      ctx.R5 = ctx.R0+1;
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      Write32(ctx.R13+12, ctx.R5);
      // The destination's byte at +0 is zeroed before any work, after both source lengths have
      // already been read.
      Write8(ctx.R0, (byte)ctx.R4);
      {
        uint _CMP_lhs = ctx.R7;
        uint _CMP_rhs = 0;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
      }
      // With a non-positive column count (signed test, e.g. both lengths 0 gives -1) the product
      // loop is skipped and R4 stays 0.
      if (ctx.Z || (ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020124CC, true); goto L7; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012460, 6, true);
      // Digit arrays start at offset 5, after the halfword and the count byte.
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+4);
      ctx.R0 += 5;
      Write32(ctx.R13+16, ctx.R0);
      ctx.R0 = ctx.R2;
      ctx.R0 += 5;
      Write32(ctx.R13+20, ctx.R0);
      // Column loop, run once per value of R7 from lenA+lenB-1 down to 1.
      L0: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012460, 6, true);
      Recomp.NoteBlock(ctx, 0x02012474);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02012474);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+8);
      ctx.R0 = Read8(ctx.R0+4);
      ctx.R1 = ctx.R0-1;
      // Start indices: i = R7 - lenB in the first source and j = lenB - 1 in the second; when i
      // would be negative they become i = 0 and j = R7 - 1. With lenA=2 and lenB=3, column R7=4
      // gives i=1, j=2 and column R7=1 gives i=0, j=0.
      ctx.R0 = ctx.R7-ctx.R1;
      {
        uint _SUBS_tmp = ctx.R0-1;
        ctx.N = ((int)_SUBS_tmp) < 0;
        ctx.R0 = _SUBS_tmp;
      }
      if (!ctx.N) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012484, true); goto L1; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012480, 2, true);
      ctx.R0 = 0;
      ctx.R1 = ctx.R7-1;
      L1: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012480, 10, true);
      ctx.R6 = (uint)(int)Loads.Word(ctx.R13+4);
      ctx.R2 = (uint)(int)Loads.Word(ctx.R13+16);
      ctx.R6 = Read8(ctx.R6+4);
      ctx.R3 = (uint)(int)Loads.Word(ctx.R13+20);
      ctx.R2 += ctx.R0;
      ctx.R3 += ctx.R1;
      ctx.R1 += 1;
      // The pair count is j+1, capped at lenA - i so that i never passes the first source's end;
      // for R7=4 above that is min(3, 1) = 1.
      ctx.R0 = ctx.R6-ctx.R0;
      {
        uint _SUBS_lhs = ctx.R1;
        uint _SUBS_rhs = ctx.R0;
        uint _SUBS_tmp = _SUBS_lhs - _SUBS_rhs;
        ctx.N = (int)_SUBS_tmp < 0;
        ctx.Z = _SUBS_tmp == 0;
        ctx.V = ((int)((_SUBS_lhs ^ _SUBS_rhs) & (_SUBS_lhs ^ _SUBS_tmp))) < 0;
        if (ctx.Z || (ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201249A, true); goto L2; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012480, 1, true);
      ctx.R1 = ctx.R0;
      L2: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012480, 2, true);
      {
        uint _CMP_lhs = ctx.R1;
        uint _CMP_rhs = 0;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
      }
      if (ctx.Z || (ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020124B0, true); goto L4; }
      // Adds a[i] * b[j] into R4 while i rises and j falls, so every pair in the column is summed
      // on top of the carry already in R4.
      L3: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012480, 1, true) + CPUTiming.FetchCycles(0x020124A0, 8, true);
      Recomp.NoteBlock(ctx, 0x0201249E);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201249E);
      ctx.R6 = Read8(ctx.R2);
      ctx.R0 = Read8(ctx.R3);
      ctx.R1 -= 1;
      ctx.R2 += 1;
      ctx.R0 = ctx.R6*ctx.R0;
      ctx.R4 = ctx.R4+ctx.R0;
      ctx.R3 -= 1;
      {
        uint _CMP_lhs = ctx.R1;
        uint _CMP_rhs = 0;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
      }
      if (!ctx.Z && (ctx.N==ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201249E, true); goto L3; }
      L4: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124A0, 5, true);
      ctx.R5 -= 1;
      {
        uint _ADDS_lhs = ctx.R4;
        uint _ADDS_rhs = 0;
        uint _ADDS_tmp = _ADDS_lhs+_ADDS_rhs;
        ctx.C = (_ADDS_tmp < _ADDS_lhs);
        ctx.V = ((int)((_ADDS_lhs ^ _ADDS_tmp) & (_ADDS_rhs ^ _ADDS_tmp))) < 0;
        ctx.R0 = _ADDS_tmp;
        _ADDS_lhs = 10;
        ctx.N = ((int)_ADDS_lhs) < 0;
        ctx.Z = _ADDS_lhs == 0;
        ctx.R1 = _ADDS_lhs;
      }
      // FUN_020187F4 is called twice with R0 = the column total and R1 = 10; the R1 it returns is
      // stored as this column's byte and the R0 of the second call becomes R4.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
      ctx.R14 = 0x020124BB;
      Recomp.PushActiveCall(0x020124BA);
      Funcs.FUN_020187F4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020124BA)) return;
      L5: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124A0, 3, true) + CPUTiming.FetchCycles(0x020124C0, 2, true);
      // The column byte goes to the next lower buffer slot, so the lowest column lands nearest the
      // buffer start.
      Write8(ctx.R5, (byte)ctx.R1);
      {
        uint _ADDS_lhs = ctx.R4;
        uint _ADDS_rhs = 0;
        uint _ADDS_tmp = _ADDS_lhs+_ADDS_rhs;
        ctx.C = (_ADDS_tmp < _ADDS_lhs);
        ctx.V = ((int)((_ADDS_lhs ^ _ADDS_tmp) & (_ADDS_rhs ^ _ADDS_tmp))) < 0;
        ctx.R0 = _ADDS_tmp;
        _ADDS_lhs = 10;
        ctx.N = ((int)_ADDS_lhs) < 0;
        ctx.Z = _ADDS_lhs == 0;
        ctx.R1 = _ADDS_lhs;
      }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
      ctx.R14 = 0x020124C5;
      Recomp.PushActiveCall(0x020124C4);
      Funcs.FUN_020187F4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020124C4)) return;
      L6: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124C0, 4, true);
      ctx.R7 -= 1;
      // Keeping the second call's R0 in R4 makes it the starting total for the next column, so it
      // carries leftover value downward.
      ctx.R4 = ctx.R0;
      {
        uint _CMP_lhs = ctx.R7;
        uint _CMP_rhs = 0;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
      }
      // Loops while R7 stays above zero after decrementing.
      if (!ctx.Z && (ctx.N==ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012474, true); goto L0; }
      L7: ;
      // The destination halfword at +2 becomes the sum of both sources' halfwords.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124C0, 10, true);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+4);
      ctx.R1 = 2;
      ctx.R2 = Loads.SignedHalfword(ctx.R0+ctx.R1);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+8);
      ctx.R0 = Loads.SignedHalfword(ctx.R0+ctx.R1);
      ctx.R2 += ctx.R0;
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      {
        uint _CMP_lhs = ctx.R4;
        ctx.Z = _CMP_lhs == 0;
      }
      Write16(ctx.R0+2, (ushort)ctx.R2);
      // A nonzero leftover in R4 is prepended as one extra byte before the buffer contents, and
      // the destination halfword is raised by one to match.
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020124EC, true); goto L8; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124E0, 6, true);
      ctx.R5 -= 1;
      Write8(ctx.R5, (byte)ctx.R4);
      ctx.R0 = Loads.SignedHalfword(ctx.R0+ctx.R1);
      ctx.R1 = ctx.R0+1;
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      Write16(ctx.R0+2, (ushort)ctx.R1);
      L8: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124E0, 2, true);
      // Copies bytes from R5 into dest+5 onward until 32 are copied or the buffer end is reached;
      // R2 counts them.
      ctx.R2 = 0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020124FC, true);
      goto L10;
      L9: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124E0, 6, true);
      Recomp.NoteBlock(ctx, 0x020124F0);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020124F0);
      ctx.R1 = Read8(ctx.R5);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      ctx.R5 += 1;
      ctx.R0 += ctx.R2;
      Write8(ctx.R0+5, (byte)ctx.R1);
      ctx.R2 += 1;
      L10: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020124E0, 2, true);
      {
        uint _CMP_lhs = ctx.R2;
        uint _CMP_rhs = 32;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
        if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012506, true); goto L11; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012500, 3, true);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+12);
      {
        uint _CMP_lhs = ctx.R5;
        uint _CMP_rhs = ctx.R0;
        ctx.C = (_CMP_lhs >= _CMP_rhs);
      }
      if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020124F0, true); goto L9; }
      L11: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012500, 5, true);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      // The copied count becomes the destination's length byte at +4.
      Write8(ctx.R0+4, (byte)ctx.R2);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+12);
      {
        uint _CMP_lhs = ctx.R5;
        uint _CMP_rhs = ctx.R0;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.C = (_CMP_lhs >= _CMP_rhs);
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
        // Nothing left uncopied: no rounding is needed.
        if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012540, true); goto L15; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012500, 3, true);
      // The first dropped byte decides rounding: below 5 truncates, above 5 rounds up.
      ctx.R0 = Read8(ctx.R5);
      {
        uint _CMP_lhs = ctx.R0;
        uint _CMP_rhs = 5;
        uint _CMP_res = _CMP_lhs - _CMP_rhs;
        ctx.N = (int)_CMP_res < 0;
        ctx.Z = _CMP_res == 0;
        ctx.C = (_CMP_lhs >= _CMP_rhs);
        ctx.V = ((int)((_CMP_lhs ^ _CMP_rhs) & (_CMP_lhs ^ _CMP_res))) < 0;
        if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012540, true); goto L15; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012500, 1, true);
      if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012536, true); goto L14; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012500, 4, true);
      // At exactly 5, any nonzero byte after it forces rounding up.
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+12);
      ctx.R1 = ctx.R5+1;
      {
        uint _CMP_lhs = ctx.R1;
        uint _CMP_rhs = ctx.R0;
        ctx.C = (_CMP_lhs >= _CMP_rhs);
      }
      if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201252E, true); goto L13; }
      // Scans the remaining tail up to the buffer end for a nonzero byte.
      L12: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012520, 3, true);
      Recomp.NoteBlock(ctx, 0x02012520);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02012520);
      ctx.R0 = Read8(ctx.R1);
      {
        uint _CMP_lhs = ctx.R0;
        ctx.Z = _CMP_lhs == 0;
      }
      if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012536, true); goto L14; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012520, 4, true);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13+12);
      ctx.R1 = ctx.R1+1;
      {
        uint _CMP_lhs = ctx.R1;
        uint _CMP_rhs = ctx.R0;
        ctx.C = (_CMP_lhs >= _CMP_rhs);
      }
      if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012520, true); goto L12; }
      // An exact half tail with all zeros after the 5 rounds up only when the last copied byte, at
      // R5-1, is odd, as the shift left by 31 keeps just bit 0.
      L13: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012520, 4, true);
      {
        uint _SUBS_lhs = ctx.R5;
        uint _SUBS_rhs = 1;
        uint _SUBS_tmp = _SUBS_lhs - _SUBS_rhs;
        ctx.V = ((int)((_SUBS_lhs ^ _SUBS_rhs) & (_SUBS_lhs ^ _SUBS_tmp))) < 0;
        ctx.R0 = _SUBS_tmp;
      }
      ctx.R1 = Read8(ctx.R0);
      {
        uint _SUBS_tmp = ctx.R1 << 31;
        ctx.N = ((int)_SUBS_tmp) < 0;
        ctx.Z = _SUBS_tmp == 0;
        ctx.C = (ctx.R1 & 2)!=0;
        ctx.R1 = _SUBS_tmp;
        if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02012540, true); goto L15; }
      }
      L14: ;
      // Calls FUN_02012370 with the destination record and its stored length to apply the
      // round-up.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02012520, 5, true);
      ctx.R0 = (uint)(int)Loads.Word(ctx.R13);
      {
        uint _ADDS_lhs = ctx.R0;
        uint _ADDS_rhs = 0;
        uint _ADDS_tmp = _ADDS_lhs+_ADDS_rhs;
        ctx.N = ((int)_ADDS_tmp) < 0;
        ctx.Z = _ADDS_tmp == 0;
        ctx.C = (_ADDS_tmp < _ADDS_lhs);
        ctx.V = ((int)((_ADDS_lhs ^ _ADDS_tmp) & (_ADDS_rhs ^ _ADDS_tmp))) < 0;
        ctx.R1 = _ADDS_tmp;
      }
      ctx.R1 = Read8(ctx.R1+4);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02012370, true);
      ctx.R14 = 0x02012541;
      Recomp.PushActiveCall(0x02012540);
      Funcs.FUN_02012370(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012540)) return;
      // Emulates the release of the 88-byte frame and the pop of R3 to R7 and PC; the popped word
      // decides where control goes next.
      L15: ;
      uint _RLPC;
      {
        Scheduler.Cycles += (1+CPUTiming.FetchCycles(0x02012540, 2, true));
        ctx.R13 += 88;
        uint _02012440_rAlgn1 = ctx.R13;
        ctx.R3 = Read32(_02012440_rAlgn1);
        ctx.R4 = Read32(_02012440_rAlgn1+4);
        ctx.R5 = Read32(_02012440_rAlgn1+8);
        ctx.R6 = Read32(_02012440_rAlgn1+12);
        ctx.R7 = Read32(_02012440_rAlgn1+16);
        _RLPC = Read32(_02012440_rAlgn1+20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_02012440_rAlgn1, 6, false);
        ctx.R13 = ctx.R13+24;
        Scheduler.Cycles += CPUTiming.JumpCycles(_RLPC, (_RLPC & 1)!=0);
        // A popped address equal to the entry R14 is an ordinary return; addresses of this
        // function's own blocks jump back into them.
        if ((_RLPC & ~1u) == original) { goto L16; }
        switch (_RLPC & ~1u) {
          case 0x02012474: goto L0;
          case 0x02012484: goto L1;
          case 0x0201249A: goto L2;
          case 0x0201249E: goto L3;
          case 0x020124B0: goto L4;
          case 0x020124CC: goto L7;
          case 0x020124EC: goto L8;
          case 0x020124F0: goto L9;
          case 0x020124FC: goto L10;
          case 0x02012506: goto L11;
          case 0x02012520: goto L12;
          case 0x0201252E: goto L13;
          case 0x02012536: goto L14;
          case 0x02012540: goto L15;
        }
        // Any other address inside this function's range has no matching label, so it is reported
        // as a jump error.
        if (((_RLPC & ~1u)-0x02012442) < (0x02012540-0x02012442+4)) throw Recomp.JumpError("FUN_02012440", 0x02012542, _RLPC);
        // Addresses outside the function go through the runtime's indirect jump, then TailJump
        // with the R14 seen at that point and the original return address.
        uint _TAIL_RetTarget_02012440 = ctx.R14;
        Recomp.IndirectJump(ctx, _RLPC);
        Recomp.TailJump(ctx, _TAIL_RetTarget_02012440, original);
      }
      L16: ;
      // Bit 0 of the return address selects Thumb, and it is copied into the CPSR T bit on exit.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_RLPC&1) << 5), 0xFF);
    }
  }
}
