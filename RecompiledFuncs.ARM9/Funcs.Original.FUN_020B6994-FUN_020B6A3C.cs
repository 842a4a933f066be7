/*
 * Two guest Thumb routines run against a RecompContext register file and guest memory, and each
 * fetch, load and branch is charged to Scheduler.Cycles. FUN_020B6994 takes an object pointer in
 * R0 and keeps it in R4. It stores one callee's result at offset 12 and turns the halfword reached
 * through that word into a code from 0 to 3 through a byte table. It then passes R4 and constants
 * through a chain of callees, two of them reached through function pointers loaded from memory.
 * FUN_020B6A3C makes two calls only when the halfword reached through offset 12 of R0 equals 1.
 * Both save registers on the guest stack at entry and restore them at exit, and a pending resume
 * re-enters them at block labels named by call-site address.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {

    // 0x020B6994..0x020B6A3C (168 bytes)
    public static void FUN_020B6994(RecompContext ctx) {
      // R0 on entry is the object pointer and is copied into R4. R0 carries each callee's result,
      // so later blocks rebuild their first argument from R4 rather than trusting R0 after a call.
      NoteEntry(0x020B6994);
      // This is the caller's return address with the Thumb bit cleared. The epilogue compares the
      // popped LR against it to tell an ordinary return from a jump elsewhere.
      var thumb_return = ctx.R14 & 0xFFFFFFFE;
      uint lhs, rhs, result, target;

      // When a resume is pending, control skips the prologue and lands on the block whose address
      // TakePendingResume accepts. The twenty addresses tested match block_i1 to block_i20, so
      // adding or moving a block means updating this list and the epilogue's switch together.
      if (HasPendingResume) {
        if (TakePendingResume(0x020B699E)) { goto block_i1; }
        if (TakePendingResume(0x020B69A4)) { goto block_i2; }
        if (TakePendingResume(0x020B69AE)) { goto block_i3; }
        if (TakePendingResume(0x020B69C6)) { goto block_i4; }
        if (TakePendingResume(0x020B69CA)) { goto block_i5; }
        if (TakePendingResume(0x020B69CE)) { goto block_i6; }
        if (TakePendingResume(0x020B69D2)) { goto block_i7; }
        if (TakePendingResume(0x020B69D4)) { goto block_i8; }
        if (TakePendingResume(0x020B69DC)) { goto block_i9; }
        if (TakePendingResume(0x020B69E4)) { goto block_i10; }
        if (TakePendingResume(0x020B69EC)) { goto block_i11; }
        if (TakePendingResume(0x020B69F2)) { goto block_i12; }
        if (TakePendingResume(0x020B69FC)) { goto block_i13; }
        if (TakePendingResume(0x020B6A04)) { goto block_i14; }
        if (TakePendingResume(0x020B6A0A)) { goto block_i15; }
        if (TakePendingResume(0x020B6A12)) { goto block_i16; }
        if (TakePendingResume(0x020B6A18)) { goto block_i17; }
        if (TakePendingResume(0x020B6A20)) { goto block_i18; }
        if (TakePendingResume(0x020B6A26)) { goto block_i19; }
        if (TakePendingResume(0x020B6A2E)) { goto block_i20; }
      }

      // push {r3,r4,r5,lr}
      Scheduler.Cycles += FetchCycles(34302336, 5, true);
      NoteBlock(ctx, 0x020B6994);
      // Pending scheduler events are handled only here at entry, once the cycle counter reaches
      // NextEvent. Later blocks add cycles without checking.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x020B6994);
      }
      { var sp = (uint)(ctx.R13); Write32(sp - 16, ctx.R3); Write32(sp - 12, ctx.R4); Write32(sp - 8, ctx.R5); Write32(sp - 4, ctx.R14); Scheduler.Cycles -= SequentialSaving(sp - 16, 4, true); ctx.R13 = sp - 16u; }
        // The push above stored R3, R4, R5 and LR at sp-16 up to sp-4 and lowered sp by 16; the
        // epilogue reads the same slots in the same order. For example, sp = 0x1000 gives slots
        // 0xFF0, 0xFF4, 0xFF8 and 0xFFC, and sp becomes 0xFF0.
        lhs = ctx.R0;
        rhs = 0;
        // Adding zero models a flag-setting register move. N and Z follow the value, while C and V
        // always come out false because x + 0 never wraps or changes sign.
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R4 = result;
        Scheduler.Cycles += ReadWordCycles(0x020B6A30);
        // The literal read at 0x020B6A30 becomes the only argument of FUN_02026178.
        ctx.R0 = 35216216;
        Scheduler.Cycles += JumpCycles(33710456, true);
        // LR is set to the next instruction's address with bit 0 set for Thumb: 0x020B699E | 1 =
        // 34302367. Every later call site follows the same rule.
        ctx.R14 = 34302367u;
        PushActiveCall(0x020B699E);
        Funcs.FUN_02026178(ctx);
        PopActiveCall();
        // After the call, an unwind in progress ends this method early unless TryResumeAt accepts
        // this address, in which case execution carries on into the next block.
        if (IsUnwinding && !TryResumeAt(0x020B699E)) return;

    block_i1:  // 020B699E
      Scheduler.Cycles += FetchCycles(34302336, 1, true) + FetchCycles(34302368, 2, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        Scheduler.Cycles += JumpCycles(34408884, true);
        ctx.R14 = 34302373u;
        PushActiveCall(0x020B69A4);
        Funcs.FUN_020D09B4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69A4)) return;

    block_i2:  // 020B69A4
      Scheduler.Cycles += FetchCycles(34302368, 5, true);
        // The value FUN_020D09B4 returned in R0 is stored at R4+12, where block_i3 reads it back
        // as a pointer.
        Write32(ctx.R4 + 12u, ctx.R0);
        Scheduler.Cycles += ReadWordCycles(0x020B6A34);
        ctx.R1 = 34553076;
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        Scheduler.Cycles += JumpCycles(34408240, true);
        ctx.R14 = 34302383u;
        PushActiveCall(0x020B69AE);
        Funcs.FUN_020D0730(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69AE)) return;

    block_i3:  // 020B69AE
      Scheduler.Cycles += FetchCycles(34302368, 4, true);
        // This loads the pointer stored at R4+12 and then the halfword it points to. The read
        // happens after FUN_020D0730 has run with R4 and the literal from 0x020B6A34.
        ctx.R0 = Word(ctx.R4 + 12u);
        ctx.R0 = Halfword(ctx.R0);
        lhs = ctx.R0;
        rhs = 3;
        result = lhs - rhs;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        // This is an unsigned compare with 3. C set and Z clear means the halfword is above 3, so
        // it skips the table and goes straight to block_i8 without writing R5.
        if (ctx.C && !ctx.Z) { Scheduler.Cycles += JumpCycles(34302420, true); goto block_i8; }
        Scheduler.Cycles += FetchCycles(34302368, 5, true) + FetchCycles(34302400, 1, true);
        // For a halfword h from 0 to 3, a byte is read at 34302396 + h + 6 and added to 34302404
        // to form the branch target. For example, h = 2 reads the byte at 34302404, and the target
        // is 34302404 plus that byte.
        ctx.R0 = ctx.R0 + 34302396u;
        ctx.R0 = Read8(ctx.R0 + 6u);
        ctx.R0 = ctx.R0 << 16;
        ctx.R0 = (uint)((int)ctx.R0 >> 16);
        target = 34302404u + ctx.R0;  // jump table base
        Scheduler.Cycles += JumpCycles(target, true);
        // Only the four block addresses below are accepted. Any other sum throws SwitchError,
        // which is given this method's name and the table's address.
        switch (target & 0xFFFFFFFEu) {
          case 0x020B69C6: goto block_i4;
          case 0x020B69CA: goto block_i5;
          case 0x020B69CE: goto block_i6;
          case 0x020B69D2: goto block_i7;
        }
        throw SwitchError("FUN_020B6994", 0x020B69C0, target);

    block_i4:  // 020B69C6
      Scheduler.Cycles += FetchCycles(34302400, 2, true);
        // Blocks i4 to i7 set R5 to 0, 1, 2 or 3 and meet at block_i8; block_i7 reaches it by
        // falling through.
        ctx.R5 = 0;
        Scheduler.Cycles += JumpCycles(34302420, true);
      goto block_i8;

    block_i5:  // 020B69CA
      Scheduler.Cycles += FetchCycles(34302400, 2, true);
        ctx.R5 = 1;
        Scheduler.Cycles += JumpCycles(34302420, true);
      goto block_i8;

    block_i6:  // 020B69CE
      Scheduler.Cycles += FetchCycles(34302400, 2, true);
        ctx.R5 = 2;
        Scheduler.Cycles += JumpCycles(34302420, true);
      goto block_i8;

    block_i7:  // 020B69D2
      Scheduler.Cycles += FetchCycles(34302400, 1, true);
        ctx.R5 = 3;

    block_i8:  // 020B69D4
      Scheduler.Cycles += FetchCycles(34302400, 4, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        ctx.R1 = 1;
        // N and Z are cleared because loading the constant 1 into R1 sets flags from that value,
        // which is positive and non-zero.
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34408728, true);
        ctx.R14 = 34302429u;
        PushActiveCall(0x020B69DC);
        // FUN_020D0918 is called with R4 and 1. Its result in R0 is used unchanged as the first
        // argument of FUN_020CFDA4.
        Funcs.FUN_020D0918(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69DC)) return;

    block_i9:  // 020B69DC
      Scheduler.Cycles += FetchCycles(34302400, 2, true) + FetchCycles(34302432, 2, true);
        // R1 becomes the low halfword of R5 sign-extended, so a code from 0 to 3 passes through
        // unchanged. C takes bit 15, the last bit shifted out.
        ctx.R1 = ctx.R5 << 16;
        result = (uint)((int)ctx.R1 >> 16);
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = (ctx.R1 & 0x8000u) != 0;
        ctx.R1 = result;
        Scheduler.Cycles += JumpCycles(34405796, true);
        ctx.R14 = 34302437u;
        PushActiveCall(0x020B69E4);
        Funcs.FUN_020CFDA4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69E4)) return;

    block_i10:  // 020B69E4
      Scheduler.Cycles += FetchCycles(34302432, 4, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        ctx.R1 = 1;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34408728, true);
        ctx.R14 = 34302445u;
        PushActiveCall(0x020B69EC);
        Funcs.FUN_020D0918(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69EC)) return;

    block_i11:  // 020B69EC
      Scheduler.Cycles += FetchCycles(34302432, 3, true);
        // This loads the first word of the object FUN_020D0918 returned, then the word at offset 8
        // of the table it points to, and calls that address. Bit 0 of the target selects Thumb
        // timing.
        ctx.R1 = Word(ctx.R0);
        ctx.R1 = Word(ctx.R1 + 8u);
        target = ctx.R1;
        ctx.R14 = 34302451u;
        Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
        // LookupFunc maps the loaded address to a method. No active call is pushed here, and R14
        // was set beforehand so the callee returns to 0x020B69F2.
        LookupFunc(target).Invoke(ctx);
        if (IsUnwinding && !TryResumeAt(0x020B69F2)) return;

    block_i12:  // 020B69F2
      Scheduler.Cycles += FetchCycles(34302432, 5, true);
        // The arguments to FUN_0203C1A0 are R4 + 16 in R0 and the literal from 0x020B6A38 in R1.
        ctx.R0 = ctx.R4;
        Scheduler.Cycles += ReadWordCycles(0x020B6A38);
        ctx.R1 = 34650276;
        lhs = ctx.R0;
        rhs = 16;
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        Scheduler.Cycles += JumpCycles(33800608, true);
        ctx.R14 = 34302461u;
        PushActiveCall(0x020B69FC);
        Funcs.FUN_0203C1A0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B69FC)) return;

    block_i13:  // 020B69FC
      Scheduler.Cycles += FetchCycles(34302432, 2, true) + FetchCycles(34302464, 2, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        ctx.R1 = 6;
        ctx.N = false;
        ctx.Z = false;
        // Three paired calls follow: FUN_020D0930 with R4 and 6, then 7, then 5. Each result is
        // passed straight to FUN_020D0354 with R1 = 1.
        Scheduler.Cycles += JumpCycles(34408752, true);
        ctx.R14 = 34302469u;
        PushActiveCall(0x020B6A04);
        Funcs.FUN_020D0930(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A04)) return;

    block_i14:  // 020B6A04
      Scheduler.Cycles += FetchCycles(34302464, 3, true);
        ctx.R1 = 1;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34407252, true);
        ctx.R14 = 34302475u;
        PushActiveCall(0x020B6A0A);
        Funcs.FUN_020D0354(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A0A)) return;

    block_i15:  // 020B6A0A
      Scheduler.Cycles += FetchCycles(34302464, 4, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        ctx.R1 = 7;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34408752, true);
        ctx.R14 = 34302483u;
        PushActiveCall(0x020B6A12);
        Funcs.FUN_020D0930(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A12)) return;

    block_i16:  // 020B6A12
      Scheduler.Cycles += FetchCycles(34302464, 3, true);
        ctx.R1 = 1;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34407252, true);
        ctx.R14 = 34302489u;
        PushActiveCall(0x020B6A18);
        Funcs.FUN_020D0354(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A18)) return;

    block_i17:  // 020B6A18
      Scheduler.Cycles += FetchCycles(34302464, 4, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        ctx.R1 = 5;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34408752, true);
        ctx.R14 = 34302497u;
        PushActiveCall(0x020B6A20);
        Funcs.FUN_020D0930(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A20)) return;

    block_i18:  // 020B6A20
      Scheduler.Cycles += FetchCycles(34302496, 3, true);
        ctx.R1 = 1;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34407252, true);
        ctx.R14 = 34302503u;
        PushActiveCall(0x020B6A26);
        Funcs.FUN_020D0354(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A26)) return;

    block_i19:  // 020B6A26
      Scheduler.Cycles += FetchCycles(34302496, 4, true);
        lhs = ctx.R4;
        rhs = 0;
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        // This repeats block_i11's indirect call, but on R4 itself and through offset 12 of its
        // table.
        ctx.R1 = Word(ctx.R0);
        ctx.R1 = Word(ctx.R1 + 12u);
        target = ctx.R1;
        ctx.R14 = 34302511u;
        Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
        LookupFunc(target).Invoke(ctx);
        if (IsUnwinding && !TryResumeAt(0x020B6A2E)) return;

    block_i20:  // 020B6A2E
      Scheduler.Cycles += 1 + FetchCycles(34302496, 1, true);
        uint ret;
        {
          // The epilogue restores R3, R4 and R5 and the saved LR from the four slots the prologue
          // wrote, then releases them by adding 16 to sp.
          var sp = (uint)(ctx.R13);
          ctx.R3 = Read32(sp);
          ctx.R4 = Read32(sp + 4);
          ctx.R5 = Read32(sp + 8);
          ret = Read32(sp + 12);
          Scheduler.Cycles -= SequentialSaving(sp, 4, false);
          ctx.R13 = sp + 16u;
          Scheduler.Cycles += JumpCycles(ret, (ret & 1u) != 0);
          var retAddr = ret & 0xFFFFFFFEu;
          // A popped address equal to the caller's LR, ignoring bit 0, is a normal return.
          // Addresses listed below resume at that block inside this method.
          if (retAddr == thumb_return) goto entry_i0_thumb_ret;
          switch (retAddr) {
            case 0x020B69C6: goto block_i4;
            case 0x020B69CA: goto block_i5;
            case 0x020B69CE: goto block_i6;
            case 0x020B69D2: goto block_i7;
            case 0x020B69D4: goto block_i8;
            case 0x020B69F2: goto block_i12;
            case 0x020B6A2E: goto block_i20;
          }
          // The subtraction is unsigned, so an address below 0x020B6996 wraps to a large number
          // and fails the test. For example, 0x020B6A00 gives 0x6A = 106, which lies inside the
          // 166-byte body and throws.
          if (retAddr - 0x020B6996u < 166u) {
            throw JumpError("FUN_020B6994", 0x020B6A2E, ret);
          }
          // For an address outside the function, control goes through IndirectJump and then
          // TailJump, which receives the current LR and the caller's return address.
          var savedLr = ctx.R14;
          IndirectJump(ctx, ret);
          TailJump(ctx, savedLr, thumb_return);
        }

    // Bit 5 of CPSR (Thumb state) is set from bit 0 of the popped value.
    entry_i0_thumb_ret:
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 1u) << 5), 255);
    }

    // 0x020B6A3C..0x020B6A54 (24 bytes)
    public static void FUN_020B6A3C(RecompContext ctx) {
      // The halfword at the address stored at R0+12 is compared with 1. Only on equality does this
      // method call FUN_020D0918 with R1 = 4 and then FUN_020CFD88 with R1 = 1.
      NoteEntry(0x020B6A3C);
      var thumb_return = ctx.R14 & 0xFFFFFFFE;
      uint lhs, rhs, result;

      if (HasPendingResume) {
        if (TakePendingResume(0x020B6A4C)) { goto block_i1; }
        if (TakePendingResume(0x020B6A52)) { goto block_i2; }
      }

      // push {r3,lr}
      Scheduler.Cycles += FetchCycles(34302496, 2, true) + FetchCycles(34302528, 3, true);
      NoteBlock(ctx, 0x020B6A3C);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x020B6A3C);
      }
      { var sp = (uint)(ctx.R13); Write32(sp - 8, ctx.R3); Write32(sp - 4, ctx.R14); Scheduler.Cycles -= SequentialSaving(sp - 8, 2, true); ctx.R13 = sp - 8u; }
        // The push above stored R3 and LR at sp-8 and sp-4 and lowered sp by 8, and block_i2 reads
        // them back in that order. The object in R0 is not kept in a saved register, because R0
        // goes straight to the first call.
        ctx.R1 = Word(ctx.R0 + 12u);
        ctx.R1 = Halfword(ctx.R1);
        lhs = ctx.R1;
        rhs = 1;
        result = lhs - rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        // Any halfword other than 1 goes straight to the epilogue with no calls. That includes 0,
        // where the subtraction wraps to 0xFFFFFFFF and Z stays clear.
        if (!ctx.Z) { Scheduler.Cycles += JumpCycles(34302546, true); goto block_i2; }
        Scheduler.Cycles += FetchCycles(34302528, 3, true);
        ctx.R1 = 4;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34408728, true);
        ctx.R14 = 34302541u;
        PushActiveCall(0x020B6A4C);
        Funcs.FUN_020D0918(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A4C)) return;

    block_i1:  // 020B6A4C
      Scheduler.Cycles += FetchCycles(34302528, 3, true);
        ctx.R1 = 1;
        ctx.N = false;
        ctx.Z = false;
        Scheduler.Cycles += JumpCycles(34405768, true);
        ctx.R14 = 34302547u;
        PushActiveCall(0x020B6A52);
        // R0 here is whatever FUN_020D0918 returned, since block_i1 does not reload it.
        Funcs.FUN_020CFD88(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020B6A52)) return;

    block_i2:  // 020B6A52
      Scheduler.Cycles += 1 + FetchCycles(34302528, 1, true);
        uint ret;
        {
          var sp = (uint)(ctx.R13);
          ctx.R3 = Read32(sp);
          ret = Read32(sp + 4);
          Scheduler.Cycles -= SequentialSaving(sp, 2, false);
          ctx.R13 = sp + 8u;
          Scheduler.Cycles += JumpCycles(ret, (ret & 1u) != 0);
          var retAddr = ret & 0xFFFFFFFEu;
          // Here a return to the caller or to this epilogue's own address is handled, and any
          // other address inside the 22 bytes after 0x020B6A3E throws JumpError. Addresses outside
          // the function go through IndirectJump and TailJump.
          if (retAddr != thumb_return) {
            if (retAddr == 0x020B6A52) goto block_i2;
            if (retAddr - 0x020B6A3Eu < 22u) {
              throw JumpError("FUN_020B6A3C", 0x020B6A52, ret);
            }
            var savedLr = ctx.R14;
            IndirectJump(ctx, ret);
            TailJump(ctx, savedLr, thumb_return);
          }
        }

      // The CPSR Thumb bit is set or cleared from bit 0 of the popped return value.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 1u) << 5), 255);
    }
  }
}
