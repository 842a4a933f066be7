/*
 * Three routines run on an emulated ARM register context. They charge fetch and jump cycles to the
 * Scheduler as each block runs, and they service pending events at block entries. FUN_0206E160
 * takes an object pointer in R0. It writes a constant to the object's first word and calls helpers
 * on the sub-block at +0xac. It releases and zeroes the word at +0xa8 if it is nonzero, then walks
 * sixteen 200-byte entries starting at +372. It makes four more calls and returns the object in
 * R0. FUN_0206E1E0 and FUN_0206E214 both set bit 0 of the halfword at +0xa0 from whether R1 is
 * nonzero; FUN_0206E1E0 then calls a function pointer reached through the word at +0xa8.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled game functions.
/// </summary>
public static partial class Funcs
{
  /// <summary>
  /// Original code from the recompiled game (unmodified).
  /// </summary>
  public static partial class Original
  {
    /// <summary>
    /// Original function name: FUN_0206e160
    /// </summary>
    /// <remarks>
    /// Function summary:
    ///  Frame size: 24.
    /// </remarks>
    public static void FUN_0206E160(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0206e160u);
      // Captures the caller's return address, with the Thumb bit cleared, before any call
      // overwrites R14. The epilogue compares the popped return address against it to tell a
      // normal return from a redirected one.
      uint tail = (ctx.R14 & ~1u);
      // Resume point for indirect calls
      if (Recomp.HasPendingResume)
      {
        // When an unwind is being resumed, this jumps to the label for the matching pending call
        // site, so execution continues after that call instead of re-running the prologue.
        if (Recomp.TakePendingResume(0x0206e170u)) goto L_0206e170;
        if (Recomp.TakePendingResume(0x0206e178u)) goto L_0206e178;
        if (Recomp.TakePendingResume(0x0206e186u)) goto L_0206e186;
        if (Recomp.TakePendingResume(0x0206e18eu)) goto L_0206e18e;
        if (Recomp.TakePendingResume(0x0206e196u)) goto L_0206e196;
        if (Recomp.TakePendingResume(0x0206e1a2u)) goto L_0206e1a2;
        if (Recomp.TakePendingResume(0x0206e1a8u)) goto L_0206e1a8;
        if (Recomp.TakePendingResume(0x0206e1beu)) goto L_0206e1be;
        if (Recomp.TakePendingResume(0x0206e1c6u)) goto L_0206e1c6;
        if (Recomp.TakePendingResume(0x0206e1ccu)) goto L_0206e1cc;
        if (Recomp.TakePendingResume(0x0206e1d2u)) goto L_0206e1d2;
      }
      // Cycle count: 8
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e160u, 8, true);
      Recomp.NoteBlock(ctx, 0x0206e160u);
      // Runs scheduled events as soon as the cycle counter reaches the next event time; block
      // entries are the only points where events are checked.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e160u);
      // Builds a 24-byte frame holding R3–R7 and R14; the epilogue reads the same six slots back
      // in the same order.
      uint sp = ctx.R13 - 24;
      Write32(sp + 0, ctx.R3);
      Write32(sp + 4, ctx.R4);
      Write32(sp + 8, ctx.R5);
      Write32(sp + 12, ctx.R6);
      Write32(sp + 16, ctx.R7);
      Write32(sp + 20, ctx.R14);
      // Cycle count: 6
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
      ctx.R13 = sp;
      // R5 keeps the object pointer for the whole body, because every later step rebuilds R0 from
      // it after each call.
      ctx.R5 = ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e1d8u);
      ctx.R0 = 0x02100e3cu;
      // Stores the constant into word 0 of the object before any helper runs.
      Write32(ctx.R5, ctx.R0);
      ctx.R0 = ctx.R5;
      // The add is emulated with full flag updates. For example, an object at 0x02200000 gives R0
      // = 0x022000AC with N, Z, C and V all clear.
      uint a = ctx.R0, b = 0xacu, result = a + b;
      ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (int)(~(a ^ b) & (a ^ result)) < 0;
      ctx.R0 = result;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ba94u, true);
      // Sets R14 to the resume address with bit 0 set, and records the call site so that an unwind
      // can find where to re-enter.
      ctx.R14 = 0x0206e171u; Recomp.PushActiveCall(0x0206e170u);
      Funcs.FUN_0206BA94(ctx);
      Recomp.PopActiveCall();
      // If an unwind is in progress and this call site is not its target, the method returns at
      // once and passes the unwind up to its caller.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e170u)) return;
    L_0206e170:
      // Cycle count: 4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e160u, 4, true);
      ctx.R0 = ctx.R5;
      a = ctx.R0; b = 0xacu; result = a + b;
      ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (int)(~(a ^ b) & (a ^ result)) < 0;
      ctx.R0 = result;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bac8u, true);
      ctx.R14 = 0x0206e179u; Recomp.PushActiveCall(0x0206e178u);
      Funcs.FUN_0206BAC8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e178u)) return;
    L_0206e178:
      // Cycle count: 4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e160u, 4, true);
      // Cycle count: 1
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e180u, 1, true);
      ctx.R0 = ctx.R5;
      uint tmp11q = ctx.R0 + 0xa8;
      ctx.R0 = Loads.Word(tmp11q);
      a = ctx.R0; b = 0u; result = a - b;
      ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
      // A zero word at +0xa8 skips both the FUN_0206BE2C call and the clearing store.
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e18eu, true); goto L_0206e18e; }
      // Cycle count: 2
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e180u, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206be2cu, true);
      ctx.R14 = 0x0206e187u; Recomp.PushActiveCall(0x0206e186u);
      // The call is made with R0 holding the nonzero word loaded from +0xa8.
      Funcs.FUN_0206BE2C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e186u)) return;
    L_0206e186:
      // Cycle count: 4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e180u, 4, true);
      ctx.R0 = ctx.R5;
      ctx.R1 = 0u;
      ctx.R0 = ctx.R0 + 0xa8;
      // Zeroes +0xa8 after the call, so the field reads as empty from here on.
      Write32(ctx.R0, ctx.R1);
    L_0206e18e:
      // Cycle count: 4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e180u, 4, true);
      ctx.R0 = 93u;
      // 93 << 2 = 372, the offset of the first entry in the table.
      ctx.R0 = ctx.R0 << 2;
      ctx.R4 = 0u;
      // R6 holds the table base, object + 372, for the whole loop. R4 is the entry index and
      // starts at 0.
      ctx.R6 = ctx.R5 + ctx.R0;
    L_0206e196:
      // Cycle count: 5
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e180u, 5, true);
      // Cycle count: 1
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1a0u, 1, true);
      Recomp.NoteBlock(ctx, 0x0206e196u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e196u);
      ctx.R0 = 200u;
      ctx.R7 = ctx.R4;
      // R7 = 200 × index, the byte offset of the current entry. For index 3 the offset is 600, so
      // the entry is at object + 972.
      uint tmp176 = ctx.R0 * ctx.R7;
      ctx.R7 = tmp176;
      uint tmp17m = ctx.R6;
      uint tmp17r = ctx.R7;
      uint tmp17w = tmp17m + tmp17r;
      ctx.N = (int)tmp17w < 0; ctx.Z = tmp17w == 0; ctx.C = tmp17w < tmp17m; ctx.V = (int)(~(tmp17m ^ tmp17r) & (tmp17m ^ tmp17w)) < 0;
      // R0 is the current entry's address, which both per-entry calls receive.
      ctx.R0 = tmp17w;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ba94u, true);
      ctx.R14 = 0x0206e1a3u; Recomp.PushActiveCall(0x0206e1a2u);
      Funcs.FUN_0206BA94(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1a2u)) return;
    L_0206e1a2:
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1a0u, 3, true);
      uint tmp1id = ctx.R6;
      uint tmp1j2 = ctx.R7;
      // The entry address is rebuilt from R6 and R7, which survive the call, because the callee
      // may change R0.
      uint tmp1mw = tmp1id + tmp1j2;
      ctx.N = (int)tmp1mw < 0; ctx.Z = tmp1mw == 0; ctx.C = tmp1mw < tmp1id; ctx.V = (int)(~(tmp1id ^ tmp1j2) & (tmp1id ^ tmp1mw)) < 0;
      ctx.R0 = tmp1mw;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bac8u, true);
      ctx.R14 = 0x0206e1a9u; Recomp.PushActiveCall(0x0206e1a8u);
      Funcs.FUN_0206BAC8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1a8u)) return;
    L_0206e1a8:
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1a0u, 3, true);
      ctx.R4 = ctx.R4 + 1;
      uint tmp1vl = ctx.R4;
      uint tmp1xc = 16u;
      uint tmp1zm = tmp1vl - tmp1xc;
      ctx.N = (int)tmp1zm < 0; ctx.V = (int)((tmp1vl ^ tmp1xc) & (tmp1vl ^ tmp1zm)) < 0;
      // N ≠ V after R4 − 16 means R4 < 16 as a signed value. The loop therefore runs for indices 0
      // through 15, which is sixteen entries.
      if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e196u, true); goto L_0206e196; }
      // Cycle count: 8
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1a0u, 8, true);
      ctx.R0 = 93u;
      ctx.R0 = ctx.R0 << 2;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e1dcu);
      // R3 gets a constant that is passed as the fourth argument.
      ctx.R3 = 0x0206ba7du;
      uint tmp202 = ctx.R5;
      uint tmp207 = ctx.R0;
      uint tmp20c = tmp202 + tmp207;
      // Only C and V come from this add. N and Z are set two steps later from the move of 200,
      // matching the flag state the following call sees.
      ctx.C = tmp20c < tmp202; ctx.V = (int)(~(tmp202 ^ tmp207) & (tmp202 ^ tmp20c)) < 0;
      ctx.R0 = tmp20c;
      ctx.R1 = 16u;
      uint tmp21q = 200u;
      ctx.N = (int)tmp21q < 0; ctx.Z = tmp21q == 0;
      // FUN_0201AC5C receives the table base, the count 16, the stride 200 and the constant in R3.
      // These match the loop bounds above.
      ctx.R2 = tmp21q;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ac5cu, true);
      ctx.R14 = 0x0206e1bfu; Recomp.PushActiveCall(0x0206e1beu);
      Funcs.FUN_0201AC5C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1beu)) return;
    L_0206e1be:
      // Cycle count: 1
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1a0u, 1, true);
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1c0u, 3, true);
      ctx.R0 = ctx.R5;
      uint tmp22r = ctx.R0;
      uint tmp234 = 0xacu;
      uint tmp239 = tmp22r + tmp234;
      ctx.N = (int)tmp239 < 0; ctx.Z = tmp239 == 0; ctx.C = tmp239 < tmp22r; ctx.V = (int)(~(tmp22r ^ tmp234) & (tmp22r ^ tmp239)) < 0;
      ctx.R0 = tmp239;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bae0u, true);
      ctx.R14 = 0x0206e1c7u; Recomp.PushActiveCall(0x0206e1c6u);
      Funcs.FUN_0202BAE0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1c6u)) return;
    L_0206e1c6:
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1c0u, 3, true);
      uint tmp24f = ctx.R5;
      uint tmp254 = 0u;
      // Adding 0 copies R5 into R0 and sets the flags from the pointer; the calls at 220 and 229
      // use the same pattern.
      uint tmp259 = tmp24f + tmp254;
      ctx.N = (int)tmp259 < 0; ctx.Z = tmp259 == 0; ctx.C = tmp259 < tmp24f; ctx.V = (int)(~(tmp24f ^ tmp254) & (tmp24f ^ tmp259)) < 0;
      ctx.R0 = tmp259;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b05cu, true);
      ctx.R14 = 0x0206e1cdu; Recomp.PushActiveCall(0x0206e1ccu);
      Funcs.FUN_0202B05C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1ccu)) return;
    L_0206e1cc:
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1c0u, 3, true);
      uint tmp264 = ctx.R5;
      uint tmp269 = 0u;
      uint tmp26e = tmp264 + tmp269;
      ctx.N = (int)tmp26e < 0; ctx.Z = tmp26e == 0; ctx.C = tmp26e < tmp264; ctx.V = (int)(~(tmp264 ^ tmp269) & (tmp264 ^ tmp26e)) < 0;
      ctx.R0 = tmp26e;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
      ctx.R14 = 0x0206e1d3u; Recomp.PushActiveCall(0x0206e1d2u);
      Funcs.FUN_0205799C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e1d2u)) return;
    L_0206e1d2:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206e1c0u, 2, true);
      uint tmp27b = ctx.R5;
      uint tmp280 = 0u;
      uint tmp285 = tmp27b + tmp280;
      ctx.N = (int)tmp285 < 0; ctx.Z = tmp285 == 0; ctx.C = tmp285 < tmp27b; ctx.V = (int)(~(tmp27b ^ tmp280) & (tmp27b ^ tmp285)) < 0;
      // The return value in R0 is the object pointer, set from R5 before R5 is restored.
      ctx.R0 = tmp285;
      sp = ctx.R13;
      ctx.R3 = Read32(sp + 0);
      ctx.R4 = Read32(sp + 4);
      ctx.R5 = Read32(sp + 8);
      ctx.R6 = Read32(sp + 12);
      ctx.R7 = Read32(sp + 16);
      uint ret = Read32(sp + 20);
      // Cycle count: 6
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
      ctx.R13 = sp + 24;
      Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) == 1);
      // A popped address equal to the entry-time R14 is the ordinary return and needs no
      // redirection.
      if ((ret & ~1u) != tail)
      {
        // A popped address that lands on one of this method's own labels continues at that label.
        switch (ret & ~1u) {
          case 0x0206e18e: goto L_0206e18e;
          case 0x0206e196: goto L_0206e196;
        }
        // Unsigned subtraction folds both bounds into one compare. An address from 0x0206E162 up
        // to 0x0206E1DF gives a difference below 0x7E and is an illegal jump into the body.
        // Anything below the start wraps to a huge value and passes through.
        if ((ret & ~1u) - 0x0206e162u < 0x7eu) throw Recomp.JumpError("FUN_0206E160", 0x0206e1d4u, ret);
        uint jlr = ctx.R14;
        // Any other address is dispatched by IndirectJump. TailJump then gets the R14 captured
        // before that dispatch together with the entry-time return address.
        Recomp.IndirectJump(ctx, ret);
        Recomp.TailJump(ctx, jlr, tail);
      }
      // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, so execution
      // continues in the instruction set the caller used.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 0x1u) << 5), 0xff);
    }

    /// <summary>
    /// Original function name: FUN_0206e1e0
    /// </summary>
    /// <remarks>
    /// Function summary:
    ///  Frame size: 8.
    ///  Depth: 1 non-tail function call.
    /// </remarks>
    public static void FUN_0206E1E0(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0206e1e0u);
      uint tail = (ctx.R14 & ~1u);
      // Resume point for indirect calls
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x0206e1eau)) goto L_0206e1ea;
        if (Recomp.TakePendingResume(0x0206e212u)) goto L_0206e212;
      }
      // Cycle count: 4
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1e0u, 4, true);
      Recomp.NoteBlock(ctx, 0x0206e1e0u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e1e0u);
      uint sp = ctx.R13 - 8;
      Write32(sp + 0, ctx.R4);
      Write32(sp + 4, ctx.R14);
      // Cycle count: 2
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
      ctx.R13 = sp;
      // R4 becomes 1 when R1 is nonzero and 0 otherwise. The branch charges either a jump or one
      // fetch cycle, depending on which way it goes.
      ctx.R4 = 1u;
      uint tmp30f = ctx.R1;
      ctx.Z = tmp30f == 0;
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e1eau, true);
      }
      else
      {
        // Cycle count: 1
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1e0u, 1, true);
        ctx.R4 = 0u;
      }
    L_0206e1ea:
      // Cycle count: 11
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e1e0u, 11, true);
      // Cycle count: 6
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e200u, 6, true);
      ctx.R2 = ctx.R0;
      ctx.R2 = ctx.R2 + 0xa0;
      ctx.R2 = Loads.Halfword(ctx.R2);
      ctx.R3 = 1u;
      // Reads the halfword at +0xa0 and clears its bit 0, keeping bits 1–15 unchanged.
      ctx.R2 = ctx.R2 & ~ctx.R3;
      ctx.R3 = ctx.R4 << 16;
      // Shifting left and then right by 16 keeps only the low halfword of R4. Masking with 1 then
      // gives the new bit 0. For example, R1 = 5 gives R4 = 1, so a halfword of 0x0006 becomes
      // 0x0007.
      ctx.R4 = ctx.R3 >> 16;
      ctx.R3 = 1u;
      ctx.R3 = ctx.R3 & ctx.R4;
      ctx.R3 = ctx.R3 | ctx.R2;
      ctx.R2 = ctx.R0;
      ctx.R0 = ctx.R0 + 0xa8;
      ctx.R2 = ctx.R2 + 0xa0;
      // The word at +0xa8 is loaded before the halfword store, and only the loaded value is tested
      // afterward.
      ctx.R0 = Loads.Word(ctx.R0);
      Write16(ctx.R2, (ushort)ctx.R3);
      uint tmp32r = ctx.R0;
      uint tmp32w = 0u;
      uint tmp332 = tmp32r - tmp32w;
      ctx.N = (int)tmp332 < 0; ctx.Z = tmp332 == 0; ctx.C = tmp32r >= tmp32w; ctx.V = (int)((tmp32r ^ tmp32w) & (tmp32r ^ tmp332)) < 0;
      uint tail337;
      // When the pointer at +0xa8 is zero, no call is made and the method goes straight to the
      // epilogue.
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e212u, true); goto L_0206e212; }
      // Cycle count: 3
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e200u, 3, true);
      ctx.R2 = Loads.Word(ctx.R0);
      // The call target is the word at offset 0x2c of the block whose address is stored in the
      // first word of the +0xa8 object.
      ctx.R2 = Loads.Word(ctx.R2 + 0x2c);
      tail337 = ctx.R2;
      ctx.R14 = 0x0206e213u;
      Scheduler.Cycles += CPUTiming.JumpCycles(tail337, (tail337 & 1) == 1);
      ctx.R14 = 0x0206e213u;
      // The target is resolved at run time through LookupFunc. It receives R0 as the +0xa8 pointer
      // and R1 still holding the caller's unchanged value.
      Recomp.LookupFunc(tail337).Invoke(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e212u)) return;
    L_0206e212:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206e200u, 1, true);
      sp = ctx.R13;
      ctx.R4 = Read32(sp + 0);
      uint ret = Read32(sp + 4);
      // Cycle count: 2
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
      ctx.R13 = (sp + 8);
      Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) == 1);
      if ((ret & ~1u) != tail)
      {
        switch (ret & ~1u) {
          case 0x0206e1ea: goto L_0206e1ea;
          case 0x0206e212: goto L_0206e212;
        }
        // 0x0206E1E2 + 0x32 = 0x0206E214, so a return address anywhere inside this method's body
        // other than its two labels raises an error.
        if ((ret & ~1u) - 0x0206e1e2u < 0x32u) throw Recomp.JumpError("FUN_0206E1E0", 0x0206e212u, ret);
        uint jlr = ctx.R14;
        Recomp.IndirectJump(ctx, ret);
        Recomp.TailJump(ctx, jlr, tail);
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 0x1u) << 5), 0xff);
    }

    /// <summary>
    /// Original function name: FUN_0206e214
    /// </summary>
    /// <remarks>
    /// Function summary:
    ///  Frame size: 0.
    ///  Depth: leaf function.
    /// </remarks>
    public static void FUN_0206E214(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0206e214u);
      uint tail = (ctx.R14 & ~1u);
      // Resume point for indirect calls
      if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0206e21cu)))
      {
        // Cycle count: 3
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e200u, 3, true);
        Recomp.NoteBlock(ctx, 0x0206e214u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e214u);
        // R2 becomes 1 when R1 is nonzero and 0 otherwise; it is the same flag derivation as in
        // FUN_0206E1E0.
        ctx.R2 = 1u;
        uint tmp39k = ctx.R1;
        ctx.Z = tmp39k == 0;
        if (!ctx.Z)
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e21cu, true);
        }
        else
        {
          // Cycle count: 1
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e200u, 1, true);
          ctx.R2 = 0u;
        }
      }
    L_0206e21c:
      // Cycle count: 2
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e200u, 2, true);
      // Cycle count: 11
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e220u, 11, true);
      ctx.R1 = ctx.R0;
      ctx.R1 = ctx.R1 + 0xa0;
      ctx.R3 = Loads.Halfword(ctx.R1);
      ctx.R1 = 1u;
      uint tmp39w = ctx.R0; uint tmp39x = 0xa0u;
      uint tmp3am = tmp39w + tmp39x;
      // Only V is updated by this add; C, N and Z are set by the steps that follow.
      ctx.V = (int)((tmp39w ^ tmp3am) & (tmp39x ^ tmp3am)) < 0;
      ctx.R0 = tmp3am;
      ctx.R3 = ctx.R3 & ~ctx.R1;
      ctx.R1 = ctx.R2 << 16;
      uint tmp3cc = ctx.R1 >> 16;
      // C receives bit 15 of R1, the last bit moved out by a logical right shift of 16.
      ctx.C = (ctx.R1 & 0x8000) != 0;
      ctx.R2 = tmp3cc;
      ctx.R1 = 1u;
      ctx.R1 = ctx.R1 & ctx.R2;
      uint tmp3cs = ctx.R1 | ctx.R3;
      ctx.N = (int)tmp3cs < 0; ctx.Z = tmp3cs == 0;
      ctx.R1 = tmp3cs;
      // The halfword at +0xa0 keeps bits 1–15 and gets bit 0 from R2. R0 is left as object + 0xa0.
      Write16(ctx.R0, (ushort)ctx.R1);
      // There is no stack frame, so the return goes directly through R14.
      uint tail3d4 = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(tail3d4, (tail3d4 & 1) == 1);
      if ((tail3d4 & ~1u) != tail)
      {
        if ((tail3d4 & ~1u) == 0x0206e21cu) goto L_0206e21c;
        // 0x0206E216 + 0x20 = 0x0206E236, which bounds the addresses treated as an illegal jump
        // into this method.
        if ((tail3d4 & ~1u) - 0x0206e216u < 0x20u) throw Recomp.JumpError("FUN_0206E214", 0x0206e234u, tail3d4);
        uint jlr = ctx.R14;
        Recomp.IndirectJump(ctx, tail3d4);
        Recomp.TailJump(ctx, jlr, tail);
      }
      // The Thumb bit comes from R14 itself, since nothing was popped.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xff);
    }
  }

}
