/*
 * Runs two Thumb routines on a RecompContext. FUN_020C4BAC returns 1 in R0 when the word at offset
 * 0x1C of the object in R0 is nonzero, and 0 when it is null. FUN_020C4BBC takes an object in R0
 * and, for each nonzero word at offsets 0x34 and 0x38, calls the function in slot 0x18 of that
 * word's table, with the word in R0. It then calls FUN_0202716C with R0 = object + 0x18. Both
 * methods return through the link address and set the Thumb bit of CPSR from its bit 0.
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
        // @0x020c4bac  FUN_020c4bac
        // ============================================================
        public static void FUN_020C4BAC(RecompContext ctx)
        {
            NoteEntry(0x020C4BAC);
            // The caller's return address without the Thumb bit; returning to it is the normal
            // exit and skips the label dispatch.
            uint mode_tmp = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point is the block that returns 0, so a pending resume there goes
            // straight to it.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C4BB6u)) goto L_LAB_020c4bb6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 3, true);     // p: LDR r0,[r0 +0x1c]
            Recomp.NoteBlock(ctx, 0x020C4BAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4BAC);

  {
    // R0 is overwritten with the field's value, so the object pointer is gone; from here only the
    // null test matters.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0+0x1CU);
    {
      uint _minuend = ctx.R0, _subt = 0U, _result = _minuend - _subt;
      ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4BB6, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 2, true);     // p: MOVS r0,#0x1
    // Nonzero field gives result 1; subtracting zero models MOVS setting N and Z from that result.
    ctx.R0 = 1U;
    {
      uint _subt = 0U, _result = ctx.R0 - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0;
    }
    uint __off = ctx.R14;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    // As a leaf, this method returns to R14 itself rather than a popped word. A target of
    // 0x020C4BB6 runs the block that returns 0. Other even addresses from 0x020C4BAE to 0x020C4BB8
    // throw JumpError, and the rest go through IndirectJump and TailJump.
    if ((__off & 0xFFFFFFFEu) != mode_tmp) { switch (__off & 0xFFFFFFFEu) { case 0x020C4BB6: goto L_LAB_020c4bb6;
      default:
      if (((__off & 0xFFFFFFFEu) - 0x020C4BAEU) < (0x020C4BB8 - 0x020C4BAE + 2) && ((__off & 0xFFFFFFFEu) - 0x020C4BAEU) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4BAC", 0x020C4BB4, __off);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __off);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
    return;
}
}
L_LAB_020c4bb6: ;
            // The loop exists so that a return whose target is this same block can run it again
            // with continue; every other outcome leaves through break.
            while (true)
    {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 2, true);     // p: MOVS r0,#0x0
      ctx.R0 = 0U;
      {
      uint _subt = 0U, _result = ctx.R0 - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0;
    }
    uint __off = ctx.R14;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    if ((__off & 0xFFFFFFFEu) != mode_tmp) { switch (__off & 0xFFFFFFFEu) { case 0x020C4BB6: continue;
      default:
      if (((__off & 0xFFFFFFFEu) - 0x020C4BAEU) < (0x020C4BB8 - 0x020C4BAE + 2) && ((__off & 0xFFFFFFFEu) - 0x020C4BAEU) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4BAC", 0x020C4BB8, __off);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __off);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                break;
    }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 255);
        }
        // ============================================================
        // @0x020c4bbc  FUN_020c4bbc
        // ============================================================
        public static void FUN_020C4BBC(RecompContext ctx)
        {
            NoteEntry(0x020C4BBC);
            uint mode_tmp = ctx.R14 & 0xFFFFFFFEu;
            // Three resume points, one after each call; each jumps past the calls already made.
            if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C4BCCu)) goto L_LAB_020c4bcc;
                    if (Recomp.TakePendingResume(0x020C4BD8u)) goto L_LAB_020c4bd8;
                    if (Recomp.TakePendingResume(0x020C4BE0u)) goto L_LAB_020c4be0;
                }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BA0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BC0, 3, true);     // p: PUSH {r4,lr}
            Recomp.NoteBlock(ctx, 0x020C4BBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4BBC);

  {
    uint __sp = ctx.R13 - 0x00000008U;
            NTRModern.ARM9.Memory.Write32(__sp + 0x0 , ctx.R4);
            NTRModern.ARM9.Memory.Write32(__sp + 0x4 , ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 2, true);
            ctx.R13 = __sp;
            // The object goes to R4, which was pushed just above and is callee-saved, so it
            // survives both indirect calls.
            ctx.R4 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4+0x34U);
            {
      uint _minuend = ctx.R0, _subt = 0U, _result = _minuend - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4BCC, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BC0, 3, true);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    // First the word at the start of the field's object, then the target 0x18 past it; R0 still
    // holds the field's object as the argument.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x18U);
    uint __off = ctx.R1;
    // 0x020C4BCD is the return point 0x020C4BCC with bit 0 set to mark Thumb.
    ctx.R14 = 0x020C4BCDU;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    { ctx.R14 = 0x020C4BCDU; LibRecomp.ARM9.Recomp.LookupFunc(__off).Invoke(ctx); };
    // If an unwind is under way and does not resume here, the method returns at once.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4BCC)) return;
  }
}
L_LAB_020c4bcc: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BC0, 3, true);     // p: LDR r0,[r4 +0x38]
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4+0x38U);
    {
      uint _minuend = ctx.R0, _subt = 0U, _result = _minuend - _subt;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _minuend >= _subt; ctx.V = (int)((_minuend ^ _subt) & (_minuend ^ _result)) < 0;
    }
  }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C4BD8, true);
} else {

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BC0, 3, true);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    // The second field's call uses the same slot 0x18, but in its own table.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x18U);
    uint __off = ctx.R1;
    ctx.R14 = 0x020C4BD9U;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__off, (__off & 1) != 0);
    { ctx.R14 = 0x020C4BD9U; LibRecomp.ARM9.Recomp.LookupFunc(__off).Invoke(ctx); };
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4BD8)) return;
  }
}
L_LAB_020c4bd8: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BC0, 4, true);     // p: ADDS r4,r4,#0x18
    // R4 is advanced to object + 0x18 and then added to zero into R0, which gives FUN_0202716C its
    // argument and sets flags; the pop restores R4.
    ctx.R4 += 0x18U;
    {
      uint _augend = ctx.R4, _addend = 0U, _result = _augend + _addend;
      ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _result < _augend; ctx.V = (int)((_augend ^ _result) & (_addend ^ _result)) < 0;
      ctx.R0 = _result;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202716C, true);
    ctx.R14 = 0x020C4BE1U;
    // 0x020C4BE0 stays recorded as the active return point while FUN_0202716C runs.
    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C4BE0);
    Funcs.FUN_0202716C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C4BE0)) return;
  }
L_LAB_020c4be0: ;

  {
    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20C4BE0, 1, true);
    uint __sp = ctx.R13;
    // POP {r4, pc}: R4 and the return target come from the two words the prologue pushed, and R13
    // goes back up by 8.
    ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp + 0x0);
    uint __target = NTRModern.ARM9.Memory.Read32(__sp + 0x4);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp, 2, false);
    ctx.R13 = __sp + 0x8;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1) != 0);
    // Targets 0x020C4BCC and 0x020C4BD8 re-enter after the first or second call. Other even
    // addresses from 0x020C4BBE to 0x020C4BE0 throw JumpError, and the rest go through
    // IndirectJump and TailJump.
    if ((__target & 0xFFFFFFFEu) != mode_tmp) { switch (__target & 0xFFFFFFFEu) { case 0x020C4BCC: goto L_LAB_020c4bcc;
      case 0x020C4BD8: goto L_LAB_020c4bd8;
      default:
      if (((__target & 0xFFFFFFFEu) - 0x020C4BBEU) < (0x020C4BE0 - 0x020C4BBE + 2) && ((__target & 0xFFFFFFFEu) - 0x020C4BBEU) % 2 == 0) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4BBC", 0x020C4BE0, __target);
      uint __saveR14 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
      LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode_tmp);
      break;
} }
                 ctx.WriteCPSR(ctx.CPSR & ~0x20U | (__target & 1U) << 5, 255);
  }
        }
      }
    }
