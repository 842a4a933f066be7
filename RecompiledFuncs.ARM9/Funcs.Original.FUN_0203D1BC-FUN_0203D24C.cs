/*
 * Two Thumb routines translated to C#, both working on the shared RecompContext registers, the
 * modeled memory and the Scheduler cycle counter. FUN_0203D1BC takes a value in r0 and a selector
 * in r1. Through a PC-relative jump table the selector picks a chain of comparisons, and the chain
 * calls FUN_02079684 with a different code in r0 for each test that passes; on a normal exit r0 is
 * 0. FUN_0203D24C adds its argument to the result of FUN_020C9E14 and caps the sum at 0xFFFF. It
 * passes the low 16 bits of that sum to FUN_020C9E84, calls FUN_020C9E24, hands that call's r0 to
 * FUN_0203D1BC with selector 2, and returns the capped sum. Both functions share the same
 * scaffolding: a resume dispatch on entry, prologue cycle and event accounting,
 * PushActiveCall/PopActiveCall around every call, and an epilogue that sends the popped PC back
 * into the function, to the caller, or out through an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {
  // FUN_0203D1BC
  // Addresses 0x0203D1BC - 0x0203D24A


  // Own stack frame: PUSH/POP with 2 context-saving slots
  // Save r4, LR to the modeled stack.
  // 0x0203D1BC: PUSH {r4, lr}
  // entry=0x0203d1bc
  public static void FUN_0203D1BC(RecompContext ctx) {
    // Entry for the selector-driven ladder: r0 is the value being tested and r1 selects the
    // ladder. No path changes the saved frame layout, so the epilogue's POP always reads what the
    // prologue pushed.
    Recomp.NoteEntry(0x0203D1BCu);
    // The caller's return address with the Thumb bit cleared. The epilogue compares the popped PC
    // with it to tell a plain return from a jump elsewhere.
    uint _ret0 = (ctx.R14 & ~1u);
    uint _target;
      // Each address tested here is also the one given to PushActiveCall and TryResumeAt at a call
      // site (or, for 0x0203D240, the shared epilogue). A pending resume therefore re-enters the
      // body just after that call and skips the prologue.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203D1D6u)) {
          goto L_0x0203d1d6;
        }
        if (Recomp.TakePendingResume(0x0203D1E0u)) {
          goto L_0x0203d1e0;
        }
        if (Recomp.TakePendingResume(0x0203D1EAu)) {
          goto L_0x0203d1ea;
        }
        if (Recomp.TakePendingResume(0x0203D1F4u)) {
          goto L_0x0203d1f4;
        }
        if (Recomp.TakePendingResume(0x0203D1FCu)) {
          goto L_0x0203d1fc;
        }
        if (Recomp.TakePendingResume(0x0203D206u)) {
          goto L_0x0203d206;
        }
        if (Recomp.TakePendingResume(0x0203D210u)) {
          goto L_0x0203d210;
        }
        if (Recomp.TakePendingResume(0x0203D21Au)) {
          goto L_0x0203d21a;
        }
        if (Recomp.TakePendingResume(0x0203D222u)) {
          goto L_0x0203d222;
        }
        if (Recomp.TakePendingResume(0x0203D22Au)) {
          goto L_0x0203d22a;
        }
        if (Recomp.TakePendingResume(0x0203D234u)) {
          goto L_0x0203d234;
        }
        if (Recomp.TakePendingResume(0x0203D23Cu)) {
          goto L_0x0203d23c;
        }
        if (Recomp.TakePendingResume(0x0203D240u)) {
          goto L_0x0203d240;
        }
      }
      // Prologue fetch cost is charged and due scheduler events run before any register or memory
      // work.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0u, 2, true) + CPUTiming.FetchCycles(0x0203D1C0u, 2, true);
      Recomp.NoteBlock(ctx, 0x0203D1BCu);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D1BCu);
      uint _v1 = ctx.R13;
      // Emulates PUSH {r4, lr}: r4 goes at the new SP, LR goes 4 bytes above it, and SP drops by
      // 8. The POP in the epilogue reads this same layout.
      uint _sp2 = _v1 - 4*2;
      Memory.Write32(_sp2, ctx.R4);
      Memory.Write32(_sp2 + 4*1, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp2, 2, true);
      ctx.R13 = _v1 - 4*2;
      // 0x0203D1BE: MOV r4, r0
      ctx.R4 = ctx.R0;
      // 0x0203D1C0: CMP r1, #5
      {
        uint _a = ctx.R1;
        uint _b = 5u;
        uint _res3 = _a - _b;
        // BHI below reads C and !Z, so the branch is taken only when r1 > 5 unsigned. For example,
        // r1 = 6 gives C set and Z clear, so it branches; r1 = 5 sets Z and falls into the table.
        // Negative selectors are huge as unsigned and also go to the return-0 epilogue.
        ctx.Z = (_res3 == 0);
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res3)) >> 31) != 0;
      }
      // 0x0203D1C2: BHI &0x203d240
      if (((ctx.C) && (!(ctx.Z)))) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1C0u, 6, true);
      // 0x0203D1C4: ADD r0, r1, #0x0
      {
        // r0 = r1, so the table index is the selector itself.
        uint _a = ctx.R1;
        uint _b = 0u;
        uint _result = _a + _b;
        ctx.V = (((_a ^ _result) & (_b ^ _result)) >> 31) != 0;
        ctx.R0 = _result;
      }
      // 0x0203D1C6: ADD r0, pc
      ctx.R0 = (ctx.R0 + 0x0203D1CAu);
      // 0x0203D1C8: LDRB r0, [r0, #0x6]
      ctx.R0 = Memory.Read8(ctx.R0 + 6);
      // 0x0203D1CA: LSL r0, r0, #0x10
      ctx.R0 = (ctx.R0 << 16);
      // 0x0203D1CC: ASR r0, r0, #0x10
      {
        // Together with the two lines above, this reads the byte at 0x0203D1CA + r1 + 6, which is
        // 0x0203D1D0 + r1, and sign-extends it from 16 bits. C takes bit 15, the last bit an ASR
        // by 16 shifts out.
        uint _raw = (uint)((int)ctx.R0 >> 16);
        ctx.C = ((ctx.R0 & 0x8000u) != 0);
        ctx.R0 = _raw;
      }
      // 0x0203D1CE: ADD pc, r0
      uint _sw4 = 0x0203D1D2u + ctx.R0;
      // The jump target is 0x0203D1D2 plus the table offset; an offset of 0x2A, for instance,
      // would give 0x0203D1FC.
      Scheduler.Cycles += CPUTiming.JumpCycles(_sw4, true);
      // Only these six targets are recognised, and 0x0203D240 returns 0 without calling anything.
      // Any other computed address throws at the next statement instead of running unmodeled code.
      switch (_sw4 & ~1u) {
        case 0x0203D1D6u: goto L_0x0203d1d6;
        case 0x0203D1FCu: goto L_0x0203d1fc;
        case 0x0203D222u: goto L_0x0203d222;
        case 0x0203D22Au: goto L_0x0203d22a;
        case 0x0203D234u: goto L_0x0203d234;
        case 0x0203D240u: goto L_0x0203d240;
      }
      throw Recomp.SwitchError("FUN_0203D1BC", 0x0203D1CEu, _sw4);
    L_0x0203d1d6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1C0u, 2, true);
      // CMP r4, #0x1
      {
        uint _a = ctx.R4;
        uint _b = 1u;
        uint _res5 = _a - _b;
        ctx.Z = (_res5 == 0);
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res5)) >> 31) != 0;
      }
      // Equality ladder on r4 (1, 6, 16, 22). A match calls FUN_02079684 and then falls into the
      // next test, so the tests are always made in this order.
      if (!(ctx.Z)) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1E0u, true);
        goto L_0x0203d1e0;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1C0u, 3, true);
      // MOV r0, #11 sets N and Z as a flag-setting Thumb MOV would; r0 is the argument to
      // FUN_02079684.
      ctx.N = (((int)11u) < 0);
      ctx.Z = ((11u) == 0);
      ctx.R0 = 11u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      // The return address has bit 0 set (0x0203D1E0 | 1), so a return through it stays in Thumb
      // state and lands on the next label.
      ctx.R14 = 0x0203d1e1u;
      // The active-call entry records where to resume. If the callee is unwinding and this frame
      // cannot resume at 0x0203D1E0, the function returns at once without running its epilogue.
      Recomp.PushActiveCall(0x0203D1E0u);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D1E0u)) return;
    L_0x0203d1e0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 2, true);
      // CMP r4, #0x6
      {
        uint _a = ctx.R4;
        uint _b = 6u;
        uint _res6 = _a - _b;
        ctx.Z = (_res6 == 0);
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res6)) >> 31) != 0;
      }
      if (!(ctx.Z)) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1EAu, true);
        goto L_0x0203d1ea;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 3, true);
      ctx.N = (((int)15u) < 0);
      ctx.Z = ((15u) == 0);
      ctx.R0 = 15u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d1ebu;
      Recomp.PushActiveCall(0x0203D1EAu);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D1EAu)) return;
    L_0x0203d1ea:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 2, true);
      // CMP r4, #0x10
      {
        uint _a = ctx.R4;
        uint _b = 16u;
        uint _res7 = _a - _b;
        ctx.Z = (_res7 == 0);
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res7)) >> 31) != 0;
      }
      if (!(ctx.Z)) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1F4u, true);
        goto L_0x0203d1f4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 3, true);
      ctx.N = (((int)16u) < 0);
      ctx.Z = ((16u) == 0);
      ctx.R0 = 16u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d1f5u;
      Recomp.PushActiveCall(0x0203D1F4u);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D1F4u)) return;
    L_0x0203d1f4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 2, true);
      // CMP r4, #0x16
      {
        uint _a = ctx.R4;
        uint _b = 22u;
        uint _res8 = _a - _b;
        ctx.Z = (_res8 == 0);
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res8)) >> 31) != 0;
      }
      if (!(ctx.Z)) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      // r4 == 22 does not call inline; it loads 18 and joins the shared call at 0x0203D23C, after
      // which it returns. Example: r4 = 22 fails the 1, 6 and 16 tests, then calls FUN_02079684
      // with 18.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 2, true);
      // MOV r0, #0x12
      ctx.N = (((int)18u) < 0);
      ctx.Z = ((18u) == 0);
      ctx.R0 = 18u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D23Cu, true);
      goto L_0x0203d23c;
    L_0x0203d1fc:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1E0u, 2, true);
      // CMP r4, #0x5
      {
        uint _a = ctx.R4;
        uint _b = 5u;
        uint _res9 = _a - _b;
        // Signed ladder: N != V means r4 < 5 as signed, and the V term keeps the order right even
        // when r4 - 5 overflows (for example r4 = 0x80000000).
        ctx.N = ((_res9 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res9)) >> 31) != 0;
      }
      // The thresholds 5, 10, 20 and 30 each trigger a call with codes 27, 28, 29 and 30, and the
      // ladder stops at the first one not reached. Example: r4 = 25 calls with 27, 28 and 29, then
      // fails r4 >= 30 and returns 0.
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D206u, true);
        goto L_0x0203d206;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 3, true);
      ctx.N = (((int)27u) < 0);
      ctx.Z = ((27u) == 0);
      ctx.R0 = 27u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d207u;
      Recomp.PushActiveCall(0x0203D206u);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D206u)) return;
    L_0x0203d206:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 2, true);
      // CMP r4, #0xa
      {
        uint _a = ctx.R4;
        uint _b = 10u;
        uint _res10 = _a - _b;
        ctx.N = ((_res10 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res10)) >> 31) != 0;
      }
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D210u, true);
        goto L_0x0203d210;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 3, true);
      ctx.N = (((int)28u) < 0);
      ctx.Z = ((28u) == 0);
      ctx.R0 = 28u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d211u;
      Recomp.PushActiveCall(0x0203D210u);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D210u)) return;
    L_0x0203d210:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 2, true);
      // CMP r4, #0x14
      {
        uint _a = ctx.R4;
        uint _b = 20u;
        uint _res11 = _a - _b;
        ctx.N = ((_res11 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res11)) >> 31) != 0;
      }
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D21Au, true);
        goto L_0x0203d21a;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 3, true);
      ctx.N = (((int)29u) < 0);
      ctx.Z = ((29u) == 0);
      ctx.R0 = 29u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d21bu;
      Recomp.PushActiveCall(0x0203D21Au);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D21Au)) return;
    L_0x0203d21a:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 2, true);
      // CMP r4, #0x1e
      {
        uint _a = ctx.R4;
        uint _b = 30u;
        uint _res12 = _a - _b;
        ctx.N = ((_res12 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res12)) >> 31) != 0;
      }
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D200u, 1, true) + CPUTiming.FetchCycles(0x0203D220u, 1, true);
      // Reaching 30 does not call inline; it joins the shared call at 0x0203D23C with r0 = 30.
      ctx.N = (((int)30u) < 0);
      ctx.Z = ((30u) == 0);
      ctx.R0 = 30u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D23Cu, true);
      goto L_0x0203d23c;
    L_0x0203d222:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 2, true);
      // CMP r4, #0x64
      {
        uint _a = ctx.R4;
        uint _b = 100u;
        uint _res13 = _a - _b;
        ctx.N = ((_res13 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res13)) >> 31) != 0;
      }
      // Single threshold: only a signed r4 >= 100 calls FUN_02079684, with 36; smaller values
      // return 0 without a call.
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 2, true);
      // MOV r0, #0x24
      ctx.N = (((int)36u) < 0);
      ctx.Z = ((36u) == 0);
      ctx.R0 = 36u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D23Cu, true);
      goto L_0x0203d23c;
    L_0x0203d22a:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 3, true);
      // The literal 10000 is charged as a word read from 0x0203D244; r4 >= 10000 signed leads to a
      // call with 38.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D244u);
      // LDR r0, =0x2710
      ctx.R0 = 10000u;
      // CMP r4, r0
      {
        uint _a = ctx.R4;
        uint _b = ctx.R0;
        uint _res14 = _a - _b;
        ctx.N = ((_res14 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res14)) >> 31) != 0;
      }
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 2, true);
      // MOV r0, #0x26
      ctx.N = (((int)38u) < 0);
      ctx.Z = ((38u) == 0);
      ctx.R0 = 38u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D23Cu, true);
      goto L_0x0203d23c;
    L_0x0203d234:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 3, true);
      // Same pattern with the literal 100000 at 0x0203D248; r4 >= 100000 signed leads to a call
      // with 39.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D248u);
      // LDR r0, =0x186a0
      ctx.R0 = 100000u;
      // CMP r4, r0
      {
        uint _a = ctx.R4;
        uint _b = ctx.R0;
        uint _res15 = _a - _b;
        ctx.N = ((_res15 >> 31) & 1) != 0;
        ctx.C = (_a >= _b);
        ctx.V = (((_a ^ _b) & (_a ^ _res15)) >> 31) != 0;
      }
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D240u, true);
        goto L_0x0203d240;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 1, true);
      // MOV r0, #0x27
      ctx.N = (((int)39u) < 0);
      ctx.Z = ((39u) == 0);
      ctx.R0 = 39u;
    L_0x0203d23c:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D220u, 2, true);
      // Shared call point: r0 holds whichever code (18, 30, 36, 38 or 39) the branch that arrived
      // here loaded. Afterwards control falls into the epilogue.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
      ctx.R14 = 0x0203d241u;
      Recomp.PushActiveCall(0x0203D240u);
      Funcs.FUN_02079684(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D240u)) return;
    L_0x0203d240:
      {
        // 0x0203D240: MOV r0, #0
        // A popped target of 0x0203D240 runs this epilogue again with the next stacked frame,
        // hence the loop.
        do {
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D240u, 2, true);
          // The result is 0 on every path that reaches the epilogue, whatever calls were made.
          uint _v16 = 0u;
          ctx.N = (((int)_v16) < 0);
          ctx.Z = ((_v16) == 0);
          ctx.R0 = _v16;
          // 0x0203D242: POP {r4, pc}
          uint _sp17 = ctx.R13;
          // Emulates POP {r4, pc}: restores the r4 saved by the prologue, takes the return address
          // from the slot above it, and raises SP by 8.
          uint _sp18 = _sp17;
          ctx.R4 = Memory.Read32(_sp18);
          _target = Memory.Read32(_sp18 + 4*1);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp18, 2, false);
          ctx.R13 = _sp17 + 4*2;
          Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
          // The popped address matches the entry LR, so this is an ordinary return to the caller.
          if ((_target & ~1u) == _ret0) goto L_return;
          // A popped address that is a label in this function continues there, as if the POP had
          // branched inside the function.
          switch (_target & ~1u) {
            case 0x0203D1D6u: goto L_0x0203d1d6;
            case 0x0203D1E0u: goto L_0x0203d1e0;
            case 0x0203D1EAu: goto L_0x0203d1ea;
            case 0x0203D1F4u: goto L_0x0203d1f4;
            case 0x0203D1FCu: goto L_0x0203d1fc;
            case 0x0203D206u: goto L_0x0203d206;
            case 0x0203D210u: goto L_0x0203d210;
            case 0x0203D21Au: goto L_0x0203d21a;
            case 0x0203D222u: goto L_0x0203d222;
            case 0x0203D22Au: goto L_0x0203d22a;
            case 0x0203D234u: goto L_0x0203d234;
            case 0x0203D23Cu: goto L_0x0203d23c;
          }
        } while (((_target & ~1u) == 0x0203D240u));
        // 0x0203D1BE + 142 = 0x0203D24C, so any unmatched address from 0x0203D1BE up to the end of
        // the literal pool throws. Addresses below 0x0203D1BE wrap to large unsigned values and go
        // on to the indirect jump.
        if ((_target & ~1u) - 0x0203D1BEu < 142u)
          throw Recomp.JumpError("FUN_0203D1BC", 0x0203D242u, _target);
        // R14 is read before IndirectJump so that TailJump receives the link value that held
        // before the jump. Control then falls into the same CPSR write as a normal return.
        uint _v19 = ctx.R14;
        Recomp.IndirectJump(ctx, _target);
        Recomp.TailJump(ctx, _v19, _ret0);
      }
    L_return:
      ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((_target & 1u) << 5), 0xFF);
  }

  // FUN_0203D24C
  // Addresses 0x0203D24C - 0x0203D282


  // Own stack frame: PUSH/POP with 2 context-saving slots
  // Save r4, LR to the modeled stack.
  // 0x0203D24C: PUSH {r4, lr}
  // entry=0x0203d24c
  public static void FUN_0203D24C(RecompContext ctx) {
    // Entry for the clamp-and-call sequence: r0 is the amount to add to FUN_020C9E14's result.
    Recomp.NoteEntry(0x0203D24Cu);
    // Same return-address rule as in FUN_0203D1BC: LR with bit 0 cleared.
    uint _ret22 = (ctx.R14 & ~1u);
      // 0x0203D262 is the join after the clamp rather than a call return, so a resume can also
      // land on the 16-bit truncation step.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203D258u)) {
          goto L_0x0203d258;
        }
        if (Recomp.TakePendingResume(0x0203D262u)) {
          goto L_0x0203d262;
        }
        if (Recomp.TakePendingResume(0x0203D26Eu)) {
          goto L_0x0203d26e;
        }
        if (Recomp.TakePendingResume(0x0203D276u)) {
          goto L_0x0203d276;
        }
        if (Recomp.TakePendingResume(0x0203D27Cu)) {
          goto L_0x0203d27c;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D240u, 6, true);
      Recomp.NoteBlock(ctx, 0x0203D24Cu);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D24Cu);
      // PUSH {r4, lr} with the same layout as the other function; the POP at 0x0203D27E depends on
      // it.
      uint _v23 = ctx.R13;
      uint _sp24 = _v23 - 4*2;
      Memory.Write32(_sp24, ctx.R4);
      Memory.Write32(_sp24 + 4*1, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp24, 2, true);
      ctx.R13 = _v23 - 4*2;
      // 0x0203D24E: ADD r4, r0, #0x0
      {
        // Moves the argument into r4 so that it survives the call; ADD #0 updates C and V but not
        // N and Z, which the MOV to r1 sets next.
        uint _a = ctx.R0;
        uint _b = 0u;
        uint _result = _a + _b;
        ctx.C = (_result < _a);
        ctx.V = (((_a ^ _result) & (_b ^ _result)) >> 31) != 0;
        ctx.R4 = _result;
      }
      // 0x0203D250: MOV r0, #0xa
      ctx.R0 = 10u;
      // 0x0203D252: MOV r1, #0
      {
        // Arguments for FUN_020C9E14: r0 = 10, r1 = 0.
        uint _v25 = 0u;
        ctx.N = (((int)_v25) < 0);
        ctx.Z = ((_v25) == 0);
        ctx.R1 = _v25;
      }
      // 0x0203D254: BL &0x20c9e14
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E14u, true);
      ctx.R14 = 0x0203d259u;
      Recomp.PushActiveCall(0x0203D258u);
      Funcs.FUN_020C9E14(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D258u)) return;
    L_0x0203d258:
      // 0x0203D258: ADD r4, r0, r4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D240u, 4, true);
      // Adds the callee's r0 to the saved argument; the sum stays in r4 for the rest of the
      // function.
      ctx.R4 = (ctx.R0 + ctx.R4);
      // 0x0203D25A: LDR r0, =0xffff
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D280u);
      // The 0xFFFF limit is a literal read from 0x0203D280, charged as a word load.
      ctx.R0 = 65535u;
      // 0x0203D25C: CMP r4, r0
      {
        uint _a = ctx.R4;
        uint _b = ctx.R0;
        uint _res26 = _a - _b;
        // Only Z, N and V are computed, which is exactly what BLE reads.
        ctx.Z = (_res26 == 0);
        ctx.N = ((_res26 >> 31) & 1) != 0;
        ctx.V = (((_a ^ _b) & (_a ^ _res26)) >> 31) != 0;
      }
      // 0x0203D25E: BLE &0x203d262
      if (((ctx.Z) || (ctx.N != ctx.V))) {
        // BLE is a signed <= test, so a sum up to 0xFFFF skips the clamp. Example: 65530 + 10 =
        // 65540 is greater and falls through to be capped; a negative sum also skips the clamp.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D262u, true);
        goto L_0x0203d262;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D260u, 1, true);
      // 0x0203D260: ADD r4, r0, #0x0
      {
        // Caps r4 at 0xFFFF by copying the limit from r0.
        uint _a = ctx.R0;
        uint _b = 0u;
        uint _result = _a + _b;
        ctx.V = (((_a ^ _result) & (_b ^ _result)) >> 31) != 0;
        ctx.R4 = _result;
      }
    L_0x0203d262:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D260u, 6, true);
      // 0x0203D262: LSL r0, r4, #0x10
      ctx.R0 = (ctx.R4 << 16);
      // 0x0203D264: LSR r0, r0, #0x10
      {
        // LSL then LSR by 16 keeps the low 16 bits, zero-extended. Example: a sum of -1
        // (0xFFFFFFFF) becomes 0xFFFF here, while r4 still holds -1.
        uint _raw = (ctx.R0 >> 16);
        ctx.C = ((ctx.R0 & 0x8000u) != 0);
        ctx.R0 = _raw;
      }
      // 0x0203D266: MOV r1, #0xa
      ctx.R1 = 10u;
      // 0x0203D268: MOV r2, #0
      {
        // Arguments for FUN_020C9E84: the 16-bit value in r0, r1 = 10, r2 = 0.
        uint _v27 = 0u;
        ctx.N = (((int)_v27) < 0);
        ctx.Z = ((_v27) == 0);
        ctx.R2 = _v27;
      }
      // 0x0203D26A: BL &0x20c9e84
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E84u, true);
      ctx.R14 = 0x0203d26fu;
      Recomp.PushActiveCall(0x0203D26Eu);
      Funcs.FUN_020C9E84(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D26Eu)) return;
    L_0x0203d26e:
      // 0x0203D26E: MOV r0, #0x20
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D260u, 4, true);
      // Arguments for FUN_020C9E24: r0 = 32, r1 = 0.
      ctx.R0 = 32u;
      // 0x0203D270: MOV r1, #0
      {
        uint _v28 = 0u;
        ctx.N = (((int)_v28) < 0);
        ctx.Z = ((_v28) == 0);
        ctx.R1 = _v28;
      }
      // 0x0203D272: BL &0x20c9e24
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E24u, true);
      ctx.R14 = 0x0203d277u;
      Recomp.PushActiveCall(0x0203D276u);
      Funcs.FUN_020C9E24(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D276u)) return;
    L_0x0203d276:
      // 0x0203D276: MOV r1, #0x2
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D260u, 3, true);
      // Selector 2 is at most 5, so FUN_0203D1BC takes its jump table. Its tested value is
      // whatever r0 FUN_020C9E24 left, not r4.
      uint _v29 = 2u;
      ctx.N = (((int)_v29) < 0);
      ctx.Z = ((_v29) == 0);
      ctx.R1 = _v29;
      // 0x0203D278: BL &0x203d1bc
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1BCu, true);
      ctx.R14 = 0x0203d27du;
      Recomp.PushActiveCall(0x0203D27Cu);
      Funcs.FUN_0203D1BC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D27Cu)) return;
    L_0x0203d27c:
      {
        // 0x0203D27C: ADD r0, r4, #0x0
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D260u, 2, true);
        // The return value is r4, the capped sum held since 0x0203D260, not the 16-bit copy. ADD
        // #0 sets N, Z, C and V from it.
        uint _a30 = ctx.R4;
        uint _b31 = 0u;
        uint _result32 = _a30 + _b31;
        ctx.N = (((int)_result32) < 0);
        ctx.Z = ((_result32) == 0);
        ctx.C = (_result32 < _a30);
        ctx.V = (((_a30 ^ _result32) & (_b31 ^ _result32)) >> 31) != 0;
        ctx.R0 = _result32;
        // 0x0203D27E: POP {r4, pc}
        uint _sp33 = ctx.R13;
        uint _sp34 = _sp33;
        ctx.R4 = Memory.Read32(_sp34);
        uint _target = Memory.Read32(_sp34 + 4*1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp34, 2, false);
        ctx.R13 = _sp33 + 4*2;
        Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
        // Anything other than the caller's address is routed here: 0x0203D262 re-enters the
        // function, and any other address in 0x0203D24E up to 0x0203D284 throws. Everything else
        // goes through IndirectJump and TailJump and then reaches the same CPSR write.
        if ((_target & ~1u) != _ret22) {
          if ((_target & ~1u) == 0x0203D262u) goto L_0x0203d262;
          if ((_target & ~1u) - 0x0203D24Eu < 54u)
            throw Recomp.JumpError("FUN_0203D24C", 0x0203D27Eu, _target);
          uint _v35 = ctx.R14;
          Recomp.IndirectJump(ctx, _target);
          Recomp.TailJump(ctx, _v35, _ret22);
        }
        // Sets the CPSR T bit (bit 5) from bit 0 of the popped address, so the state after the
        // return follows the address that was popped, as BX would.
        ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((_target & 1u) << 5), 0xFF);
      }
  }
}
}
