using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#region Recompiled functions

public static partial class Funcs
{
public static partial class Original
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_0203153C(RecompContext ctx)
    {
      Recomp.NoteEntry(0x203153Cu);
      // Bit 0 only marks Thumb state, so it is cleared to let the return target be compared with
      // any popped or branched address.
      uint saved_return = ctx.R14 & 0xFFFFFFFEu;
      // A resumed run re-enters at one of the two labels below and skips the entry timing.
      if (Recomp.HasPendingResume) 
      {
        if (Recomp.TakePendingResume(0x2031588u))  goto l2031588;
        if (Recomp.TakePendingResume(0x20315B0u))  goto l20315B0;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2031520u, 1) + CPUTiming.FetchCycles(0x2031540u, 2);
      Recomp.NoteBlock(ctx, 0x203153Cu);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203153Cu);
      // ldr r12, [r0, #0x18]
      ctx.R12 = Loads.Word(ctx.R0 + 24);
      // cmp r12, #0
      {
        // If the word at offset 0x18 is zero, the box is the position widened by the word at
        // offset 0x14 on both axes.
        uint _rn = ctx.R12;
        uint _op2 = 0u;
        uint _res = _rn - _op2;
        ctx.N = (int)(_res) < 0;
        ctx.Z = (_res == 0);
        ctx.C = (_rn >= _op2);
        // Signed overflow of the subtraction. For 0x80000000 minus 1 the result is 0x7FFFFFFF with
        // N clear and V set, so N != V still reads as less-than.
        ctx.V = (int)((_rn ^ _op2) & (_rn ^ _res)) < 0;
      }
      // beq 0x02031588
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2031588u); goto l2031588; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2031540u, 6) + CPUTiming.FetchCycles(0x2031560u, 8) + CPUTiming.FetchCycles(0x2031580u, 2);
      // The pool word is folded into the constant below, but its read is still charged.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20315C4u);
      // ldr r2, [0x020315C4]
      ctx.R2 = 0x20FB0A0u;
      // ldr r3, [r2]
      ctx.R3 = Loads.Word(ctx.R2);
      // ldr r2, [r0, #0xc]
      ctx.R2 = Loads.Word(ctx.R0 + 12);
      // mov r4, r3
      ctx.R4 = ctx.R3;
      // cmp r3, r12
      {
        // Signed max of the global word and the offset 0x18 value. The second axis is widened by
        // this result. For 3 and 7 it is 7, so a centre of 100 gives 93 and 107.
        uint _rn = ctx.R3;
        uint _op2 = ctx.R12;
        uint _res = _rn - _op2;
        ctx.N = (int)(_res) < 0;
        ctx.Z = (_res == 0);
        ctx.C = (_rn >= _op2);
        ctx.V = (int)((_rn ^ _op2) & (_rn ^ _res)) < 0;
      }
      // movle r4, r12
      if (ctx.Z || ctx.N != ctx.V) { ctx.R4 = ctx.R12; }
      // ldr r12, [r0, #0x4]
      ctx.R12 = Loads.Word(ctx.R0 + 4);
      // ldr r0, [r0, #0x14]
      ctx.R0 = Loads.Word(ctx.R0 + 20);
      // sub r3, r2, r4
      ctx.R3 = ctx.R2 - ctx.R4;
      // sub lr, r12, r0
      ctx.R14 = ctx.R12 - ctx.R0;
      // add r12, r12, r0
      ctx.R12 = ctx.R12 + ctx.R0;
      // add r0, r2, r4
      ctx.R0 = ctx.R2 + ctx.R4;
      // str lr, [r1]
      Memory.Write32(ctx.R1, ctx.R14);
      // str r12, [r1, #4]
      Memory.Write32(ctx.R1 + 4, ctx.R12);
      // str r3, [r1, #8]
      Memory.Write32(ctx.R1 + 8, ctx.R3);
      // b 0x020315B0
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20315B0u);
      goto l20315B0;
    // Output layout: first axis min and max at +0 and +4, second axis min at +8. Both paths share
    // the +12 store below.
    l2031588:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2031580u, 6) + CPUTiming.FetchCycles(0x20315A0u, 4);
      // ldr r2, [r0, #4]
      ctx.R2 = Loads.Word(ctx.R0 + 4);
      // ldr r12, [r0, #0x14]
      ctx.R12 = Loads.Word(ctx.R0 + 20);
      // ldr r0, [r0, #0xc]
      ctx.R0 = Loads.Word(ctx.R0 + 12);
      // sub lr, r2, r12
      ctx.R14 = ctx.R2 - ctx.R12;
      // add r3, r2, r12
      ctx.R3 = ctx.R2 + ctx.R12;
      // sub r2, r0, r12
      ctx.R2 = ctx.R0 - ctx.R12;
      // add r0, r0, r12
      ctx.R0 = ctx.R0 + ctx.R12;
      // str lr, [r1]
      Memory.Write32(ctx.R1, ctx.R14);
      // str r3, [r1, #4]
      Memory.Write32(ctx.R1 + 4, ctx.R3);
      // str r2, [r1, #8]
      Memory.Write32(ctx.R1 + 8, ctx.R2);
    l20315B0:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20315A0u, 3);
      // str r0, [r1, #0xc]
      Memory.Write32(ctx.R1 + 12, ctx.R0);
      // mov r0, #1
      ctx.R0 = 1u;
      // pop {r3, r4, r5, pc}
      {
        uint _sp = ctx.R13;
        ctx.R3 = Memory.Read32(_sp);
        ctx.R4 = Memory.Read32(_sp + 4);
        ctx.R5 = Memory.Read32(_sp + 8);
        uint _t = Memory.Read32(_sp + 12);
        // The four popped words are one burst, so sequential savings are refunded.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false);
        ctx.R13 = _sp + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        // If the popped target is not the caller's return, it may be a local label. Any other
        // address inside this routine cannot be entered and raises a jump error.
        if ((_t & 0xFFFFFFFEu) != saved_return)
        {
          if ((_t & 0xFFFFFFFEu) == 0x2031588u) goto l2031588;
          if ((_t & 0xFFFFFFFEu) == 0x20315B0u) goto l20315B0;
          if ((_t & 0xFFFFFFFEu) - 0x203153Eu < 138u) throw Recomp.JumpError("FUN_0203153C", 0x20315B8u, _t);
          uint _lr = ctx.R14;
          Recomp.IndirectJump(ctx, _t);
          Recomp.TailJump(ctx, _lr, saved_return);
        }
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
      }
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_020315C8(RecompContext ctx)
    {
      Recomp.NoteEntry(0x20315C8u);
      uint saved_return = ctx.R14 & 0xFFFFFFFEu;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x20315C0u, 5);
      Recomp.NoteBlock(ctx, 0x20315C8u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20315C8u);
      // ldr r1, [r1]
      ctx.R1 = Loads.Word(ctx.R1);
      // ldr r0, [r0]
      ctx.R0 = Loads.Word(ctx.R0);
      // cmp r0, r1
      {
        uint _rn = ctx.R0;
        uint _op2 = ctx.R1;
        uint _res = _rn - _op2;
        ctx.N = (int)(_res) < 0;
        ctx.Z = (_res == 0);
        ctx.C = (_rn >= _op2);
        ctx.V = (int)((_rn ^ _op2) & (_rn ^ _res)) < 0;
      }
      // movle r0, r1
      if (ctx.Z || ctx.N != ctx.V) { ctx.R0 = ctx.R1; }
      // bx lr
      {
        uint _t = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & 0xFFFFFFFEu) != saved_return)
        {
          if ((_t & 0xFFFFFFFEu) - 0x20315CAu < 18u) throw Recomp.JumpError("FUN_020315C8", 0x20315D8u, _t);
          uint _lr = ctx.R14;
          Recomp.IndirectJump(ctx, _t);
          Recomp.TailJump(ctx, _lr, saved_return);
        }
      }
      // Sets CPSR bit 5 (Thumb) from bit 0 of the return address.
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_020315DC(RecompContext ctx)
    {
      Recomp.NoteEntry(0x20315DCu);
      uint saved_return = ctx.R14 & 0xFFFFFFFEu;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x20315C0u, 1) + CPUTiming.FetchCycles(0x20315E0u, 4);
      Recomp.NoteBlock(ctx, 0x20315DCu);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20315DCu);
      // ldr r1, [r1]
      ctx.R1 = Loads.Word(ctx.R1);
      // ldr r0, [r0]
      ctx.R0 = Loads.Word(ctx.R0);
      // cmp r0, r1
      {
        uint _rn = ctx.R0;
        uint _op2 = ctx.R1;
        uint _res = _rn - _op2;
        ctx.N = (int)(_res) < 0;
        ctx.Z = (_res == 0);
        ctx.C = (_rn >= _op2);
        ctx.V = (int)((_rn ^ _op2) & (_rn ^ _res)) < 0;
      }
      // movge r0, r1
      if (ctx.N == ctx.V) { ctx.R0 = ctx.R1; }
      // bx lr
      {
        uint _t = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & 0xFFFFFFFEu) != saved_return)
        {
          if ((_t & 0xFFFFFFFEu) - 0x20315DEu < 18u) throw Recomp.JumpError("FUN_020315DC", 0x20315ECu, _t);
          uint _lr = ctx.R14;
          Recomp.IndirectJump(ctx, _t);
          Recomp.TailJump(ctx, _lr, saved_return);
        }
      }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
    }

}
}

#endregion
