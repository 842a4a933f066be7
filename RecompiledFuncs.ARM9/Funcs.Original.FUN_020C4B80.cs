/*
 * Runs the Thumb routine at 0x020C4B80 on a RecompContext, modelling registers, flags, stack
 * memory and cycle cost. It takes an object in R0. For each nonzero word at offsets 0x34 and 0x38,
 * it calls a function from that word's own table, using slot 0x2C and then 0x28, with that word in
 * R0. Then FUN_02027068 gets R0 = object + 0x18, R1 = 3 and R2 = the incoming R1. Labels after
 * each call let a pending resume or an unwind re-enter just past that call.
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
        // @0x020c4b80  FUN_020c4b80
        // ============================================================
        public static void FUN_020C4B80(RecompContext ctx)
        {
            NoteEntry(0x020C4B80);
            // The caller's return address without its Thumb bit; the epilogue treats a popped
            // target equal to it as a plain return.
            uint mode_tmp = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at one of the three return points jumps straight past that call, so
            // the prologue and the earlier calls are not run again.
            if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C4B92u)) goto L_LAB_020c4b92;
                    if (Recomp.TakePendingResume(0x020C4B9eu)) goto L_LAB_020c4b9e;
                    if (Recomp.TakePendingResume(0x020C4BAAu)) goto L_LAB_020c4baa;
                }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C4B80, 6, true);     // p: PUSH {r3-r5, lr}
            Recomp.NoteBlock(ctx, 0x020C4B80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4B80);

  {
    // PUSH {r3-r5, lr}: four words go below the old R13, lowest register at the lowest address,
    // and the epilogue reads them back in this same layout.
    uint __sp = ctx.R13 - 0x00000010U;
            NTRModern.ARM9.Memory.Write32(__sp + 0x0 , ctx.R3);
            NTRModern.ARM9.Memory.Write32(__sp + 0x4 , ctx.R4);
            NTRModern.ARM9.Memory.Write32(__sp + 0x8 , ctx.R5);
            NTRModern.ARM9.Memory.Write32(__sp + 0xC , ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 4, true);
            ctx.R13 = __sp;
            // The object and the R1 argument move to callee-saved R5 and R4 so they survive the
            // indirect calls, which overwrite R1.
            ctx.R5 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5+0x34U);
            ctx.R4 = ctx.R1;
            {
      uint _minuend = ctx.R0, _subt = 0U, _result = _minuend - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4B92, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4B80, 3, true);
    // First the word at the start of the field's object, then the word 0x2C past that is the call
    // target; R0 still holds the field's object, so it is the call's argument.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x2CU);
    uint __off = ctx.R1;
    // 0x020C4B93 is the return point 0x020C4B92 with bit 0 set to mark Thumb.
    ctx.R14 = 0x020C4B93U;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    { ctx.R14 = 0x020C4B93U; LibRecomp.ARM9.Recomp.LookupFunc(__off).Invoke(ctx); };
    // During an unwind that does not resume at this return point, the method leaves at once and
    // skips everything after this call.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4B92)) return;
  }
}
L_LAB_020c4b92: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4B80, 3, true);
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5+0x38U);
    {
      uint _minuend = ctx.R0, _subt = 0U, _result = _minuend - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4B9E, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4B80, 3, true);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x28U);
    uint __off = ctx.R1;
    ctx.R14 = 0x020C4B9FU;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    { ctx.R14 = 0x020C4B9FU; LibRecomp.ARM9.Recomp.LookupFunc(__off).Invoke(ctx); };
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4B9E)) return;
  }
}
L_LAB_020c4b9e: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4B80, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 5, true);
    // R5 becomes object + 0x18 for the argument; the epilogue restores R5 from the stack, so the
    // caller never sees the change.
    ctx.R5 += 0x18U;
    ctx.R0 = ctx.R5;
    ctx.R1 = 3U;
    {
      uint _augend = ctx.R4, _addend = 0U, _result = _augend + _addend;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _result < _augend; ctx.V = (int)((_augend ^ _result) & (_addend ^ _result)) < 0;
      ctx.R2 = _result;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2027068, true);
    ctx.R14 = 0x020C4BABU;
    // 0x020C4BAA is recorded as the active return point for as long as the direct call runs.
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C4BAA);
    Funcs.FUN_02027068(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4BAA)) return;
  }
L_LAB_020c4baa: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 1, true);
    uint __sp = ctx.R13;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(__sp + 0x0);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp + 0x4);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(__sp + 0x8);
    uint __target = NTRModern.ARM9.Memory.Read32(__sp + 0xC);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 4, false);
    ctx.R13 = __sp + 0x10;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
    // A target inside this method is a re-entry: 0x020C4B92 or 0x020C4B9E goes to the code after
    // the first or second call. Any other even address whose offset from 0x020C4B82 is under 0x2A
    // (0x020C4BAA - 0x020C4B82 + 2) throws JumpError. Addresses outside that range go through
    // IndirectJump and then TailJump.
    if ((__target & 0xFFFFFFFEu) != mode_tmp) { switch (__target & 0xFFFFFFFEu) { case 0x020C4B92: goto L_LAB_020c4b92;
      case 0x020C4B9E: goto L_LAB_020c4b9e;
      default:
      if (((__target & 0xFFFFFFFEu) - 0x020C4B82U) < (0x020C4BAA - 0x020C4B82 + 2) && ((__target & 0xFFFFFFFEu) - 0x020C4B82U) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4B80", 0x020C4BAA, __target);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                 // CPSR bit 5 is the Thumb flag. It is cleared and then set from bit 0 of the
                 // return address.
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (__target & 1U) << 5, 255);
  }
        }
      }
    }
