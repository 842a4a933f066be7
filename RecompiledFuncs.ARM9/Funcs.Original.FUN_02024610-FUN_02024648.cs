/*
 * Two Thumb routines run against a shared RecompContext register file and emulated memory, and
 * every fetch, load and branch is charged to Scheduler.Cycles. FUN_02024610 ORs the mask in r1
 * into the word at 0x02121800+52. Only when that adds a new bit does it call FUN_02024648 on the
 * record at 0x0212188C, passing ±4096 chosen by r2, the original r0 as a count and the mask.
 * FUN_02024648 runs two halves, selected by bits 0 and 1 of the mask, that store a target and
 * either derive a step through FUN_020185E8 or apply the target at once through a helper. Both
 * functions can be re-entered mid-body through pending resumes, and both leave through a popped PC
 * matched against the caller, a local label or an indirect jump.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Inputs are r0 (passed on as the count), r1 (the mask) and r2 (used only as a zero/nonzero
    /// switch). r3-r5 and lr are saved because the body reuses them across the call.
    /// </summary>
    public static void FUN_02024610(RecompContext ctx) {
      Recomp.NoteEntry(0x02024610u);
      // ek is the caller's return address with the Thumb bit cleared. The epilogue compares the
      // popped PC against it to tell an ordinary return from a jump elsewhere.
      uint ek = ctx.R14 & 0xFFFFFFFEu;
      // With a resume pending, control jumps straight to the label after a call site or to the
      // epilogue, skipping the prologue, so the frame pushed on the first pass is reused.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02024630u)) goto l2024630;
        if (Recomp.TakePendingResume(0x02024632u)) goto l2024632;
        if (Recomp.TakePendingResume(0x0202463Au)) goto l202463A;
      }
      // [0x02024610] push        {r3-r5,r14}
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024600u, 8/*instrCount*/, true) + CPUTiming.FetchCycles(0x02024620u, 1/*instrCount*/, true);
      Recomp.NoteBlock(ctx, 0x02024610u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024610u);
      { uint b_base = ctx.R13;
        // Full-descending push: four words just below R13, lowest register at the lowest address
        // and lr on top. The SequentialSaving subtraction adjusts the charge for the four-word
        // burst.
        uint b_addr = b_base - 16;
        Memory.Write32(b_addr, ctx.R3);
        Memory.Write32(b_addr + 4, ctx.R4);
        Memory.Write32(b_addr + 8, ctx.R5);
        Memory.Write32(b_addr + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(b_addr, 4, true); }
      ctx.R13 = ctx.R13 - 16;
      // [0x02024612] mov         r4,r0
      ctx.R4 = ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202463Cu);
      // r1 gets the word at offset 52 of the fixed table, and r5 keeps only those mask bits that
      // are already set in it.
      ctx.R0 = (uint)0x02121800;
      ctx.R3 = ctx.R1;
      ctx.R1 = Loads.Word(ctx.R0 + 52u);
      ctx.R5 = ctx.R3;
      ctx.R5 = ctx.R5 & ctx.R1;
      { uint x = ctx.R3, y = ctx.R5, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202463Au, true);
        goto l202463A;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024620u, 4/*instrCount*/, true);
      // Otherwise the mask is merged into the word and written back before the call, so a repeat
      // call with the same mask takes the early exit.
      ctx.R1 = ctx.R1 | ctx.R3;
      Memory.Write32(ctx.R0 + 52u, ctx.R1);
      { uint tmp = ctx.R2; ctx.Z = tmp == 0; }
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02024630u, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02024620u, 3/*instrCount*/, true);
        ctx.R1 = 1;
        ctx.R1 = ctx.R1 << 12;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02024632u, true);
        goto l2024632;
      }
      // Only the zero path lands here; the nonzero path jumps past this load and keeps +4096.
      l2024630:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024620u, 1/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024640u);
      ctx.R1 = (uint)0xFFFFF000;
      l2024632:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024620u, 4/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024644u);
      // Call setup: r0 is the record, r1 stays ±4096, r2 gets the original r0 held in r4, and r3
      // still holds the mask, which decides which halves FUN_02024648 runs.
      ctx.R0 = (uint)0x0212188C;
      { uint x = ctx.R4, y = 0, r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x; ctx.V = (int)((x ^ r) & (y ^ r)) < 0; ctx.R2 = r; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02024648u, true);
      // Bit 0 of the return address marks a Thumb return. PushActiveCall records the label where
      // execution resumes if the callee unwinds.
      ctx.R14 = 0x0202463Bu;
      Recomp.PushActiveCall(0x0202463Au);
      Funcs.FUN_02024648(ctx);
      Recomp.PopActiveCall();
      // If unwinding is under way and this frame is not the resume target, the method returns at
      // once without running the epilogue.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202463Au)) return;
      l202463A:;
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02024620u, 1/*instrCount*/, true);
      // [0x0202463a] pop         {r3-r5,pc}
      { uint b_addr = ctx.R13;
        ctx.R3 = Memory.Read32(b_addr);
        ctx.R4 = Memory.Read32(b_addr + 4);
        ctx.R5 = Memory.Read32(b_addr + 8);
        uint b_v = Memory.Read32(b_addr + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(b_addr, 4, false);
        ctx.R13 = ctx.R13 + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(b_v, (b_v & 1) != 0);
        // Ordinary exit: the popped PC equals the caller's return address, so only CPSR bit 5
        // (Thumb) is rewritten, from bit 0 of the popped value.
        if ((b_v & 0xFFFFFFFE) == ek) goto l_ret_02024610;
        switch (b_v & 0xFFFFFFFE) {
          case 0x02024630u: goto l2024630;
          case 0x02024632u: goto l2024632;
          case 0x0202463Au: goto l202463A;
        }
        // 0x02024612 + 54 = 0x02024648. An unlabeled address inside the body therefore raises
        // JumpError, while addresses outside it go through IndirectJump and then TailJump with the
        // caller's key.
        if ((b_v & 0xFFFFFFFE) - 0x02024612u < 54u) throw Recomp.JumpError("FUN_02024610", 0x0202463Au, b_v);
        uint lr = ctx.R14;
        Recomp.IndirectJump(ctx, b_v);
        Recomp.TailJump(ctx, lr, ek);
          l_ret_02024610: ;
          ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((b_v & 1u) << 5), 0xFF);
      }
    }

    /// <summary>
    /// Inputs are r0 (record pointer), r1 (target), r2 (count) and r3 (mask). Bit 0 drives offsets
    /// 0, 4 and 8 and reads 24; bit 1 drives offsets 12, 16 and 20. Offset 28 is written before
    /// each normal exit.
    /// </summary>
    public static void FUN_02024648(RecompContext ctx) {
      Recomp.NoteEntry(0x02024648u);
      uint ek = ctx.R14 & 0xFFFFFFFEu;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02024668u)) goto l2024668;
        if (Recomp.TakePendingResume(0x0202467Au)) goto l202467A;
        if (Recomp.TakePendingResume(0x0202467Eu)) goto l202467E;
        if (Recomp.TakePendingResume(0x02024686u)) goto l2024686;
        if (Recomp.TakePendingResume(0x0202469Au)) goto l202469A;
        if (Recomp.TakePendingResume(0x0202469Cu)) goto l202469C;
        if (Recomp.TakePendingResume(0x020246A6u)) goto l20246A6;
        if (Recomp.TakePendingResume(0x020246BCu)) goto l20246BC;
        if (Recomp.TakePendingResume(0x020246CEu)) goto l20246CE;
        if (Recomp.TakePendingResume(0x020246D2u)) goto l20246D2;
        if (Recomp.TakePendingResume(0x020246DAu)) goto l20246DA;
        if (Recomp.TakePendingResume(0x020246E8u)) goto l20246E8;
      }
      // [0x02024648] push        {r3-r7,r14}
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024640u, 8/*instrCount*/, true);
      Recomp.NoteBlock(ctx, 0x02024648u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024648u);
      { uint b_base = ctx.R13;
        // Six-word frame: r3-r7 and lr occupy R13-24 up to R13-4, and R13 is lowered to match.
        uint b_addr = b_base - 24;
        Memory.Write32(b_addr, ctx.R3);
        Memory.Write32(b_addr + 4, ctx.R4);
        Memory.Write32(b_addr + 8, ctx.R5);
        Memory.Write32(b_addr + 12, ctx.R6);
        Memory.Write32(b_addr + 16, ctx.R7);
        Memory.Write32(b_addr + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(b_addr, 6, true); }
      ctx.R13 = ctx.R13 - 24;
      // [0x0202464a] mov         r5,r0
      ctx.R5 = ctx.R0;
      // [0x0202464c] mov         r7,r3
      ctx.R7 = ctx.R3;
      // [0x0202464e] mov         r0,#0x1
      ctx.R0 = 1;
      // [0x02024650] mov         r4,r1
      ctx.R4 = ctx.R1;
      { uint x = ctx.R2, y = 0, r = x + y; ctx.C = r < x; ctx.V = (int)((x ^ r) & (y ^ r)) < 0; ctx.R6 = r; }
      { uint r = ctx.R0 & ctx.R7; ctx.Z = r == 0; }
      // Clear bit 0 skips the whole first half. r6 is the count, copied with a flag-setting add of
      // zero.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246A6u, true);
        goto l20246A6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024640u, 3/*instrCount*/, true);
      // Offset 0 takes the target as soon as bit 0 is set, whatever the count.
      Memory.Write32(ctx.R5, ctx.R4);
      { uint x = ctx.R6, y = 0, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      // A count of zero or below (signed) takes the immediate path at l2024686 instead of deriving
      // a step.
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02024686u, true);
        goto l2024686;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024640u, 1/*instrCount*/, true) + CPUTiming.FetchCycles(0x02024660u, 4/*instrCount*/, true);
      // FUN_020185E8 gets r0 = target minus the word at offset 4 and r1 = count. For example,
      // target 0x1000, offset 4 holding 0x800 and count 8 give r0 = 0x800 and r1 = 8.
      ctx.R0 = Loads.Word(ctx.R5 + 4u);
      ctx.R1 = ctx.R6;
      { uint x = ctx.R4, y = ctx.R0, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; ctx.R0 = r; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
      ctx.R14 = 0x02024669u;
      Recomp.PushActiveCall(0x02024668u);
      Funcs.FUN_020185E8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024668u)) return;
      l2024668:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024660u, 3/*instrCount*/, true);
      // The result goes to offset 8 first; a nonzero result is left as is.
      Memory.Write32(ctx.R5 + 8u, ctx.R0);
      { uint x = ctx.R0, y = 0, r = x - y; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246A6u, true);
        goto l20246A6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024660u, 4/*instrCount*/, true);
      // A zero result is replaced by a unit step toward the target. It becomes -1 when the target
      // is below the offset-4 word (signed) and +1 when above, and stays 0 when equal.
      ctx.R1 = Loads.Word(ctx.R5 + 4u);
      ctx.R0 = ctx.R4;
      { uint x = ctx.R0, y = ctx.R1, r = x - y; ctx.N = (int)r < 0; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202467Eu, true);
        goto l202467E;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024660u, 2/*instrCount*/, true);
      ctx.R0 = 1;
      { uint x = ctx.R0, y = 2, r = x - y; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; ctx.R0 = r; }
      l202467A:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024660u, 2/*instrCount*/, true);
      // l202467A starts a block reached from both step paths, so it has its own event check before
      // the store.
      Recomp.NoteBlock(ctx, 0x0202467Au);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202467Au);
      Memory.Write32(ctx.R5 + 8u, ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020246A6u, true);
      goto l20246A6;
      l202467E:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024660u, 1/*instrCount*/, true) + CPUTiming.FetchCycles(0x02024680u, 1/*instrCount*/, true);
      { uint x = ctx.R0, y = ctx.R1, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246A6u, true);
        goto l20246A6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024680u, 2/*instrCount*/, true);
      ctx.R0 = 1;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202467Au, true);
      goto l202467A;
      l2024686:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024680u, 6/*instrCount*/, true);
      // Immediate path: it zeroes the step word, copies the target into offset 4, and then lets
      // the word at offset 24 choose which helper gets the target.
      ctx.R0 = 0;
      Memory.Write32(ctx.R5 + 8u, ctx.R0);
      ctx.R0 = Loads.Word(ctx.R5 + 24u);
      Memory.Write32(ctx.R5 + 4u, ctx.R4);
      { uint x = ctx.R0, y = 0, r = x - y; ctx.Z = r == 0; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202469Cu, true);
        goto l202469C;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024680u, 4/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020246F0u);
      // Nonzero offset 24: FUN_02001850 gets 0x0400006C and r1 = target >> 8. The shift is
      // arithmetic, so -4096 becomes -16 and 4096 becomes 16.
      ctx.R0 = (uint)0x0400006C;
      { uint t1 = (uint)((int)ctx.R4 >> 8);
        ctx.N = (int)t1 < 0; ctx.Z = t1 == 0; ctx.C = (ctx.R4 & 0x80) != 0;
        ctx.R1 = t1; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
      ctx.R14 = 0x0202469Bu;
      Recomp.PushActiveCall(0x0202469Au);
      Funcs.FUN_02001850(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202469Au)) return;
      l202469A:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024680u, 1/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020246A6u, true);
      goto l20246A6;
      l202469C:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02024680u, 2/*instrCount*/, true) + CPUTiming.FetchCycles(0x020246A0u, 3/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020246F4u);
      // Zero offset 24: FUN_02001890 gets 0x04000050, 55 in r1 and target >> 8 in r2. After it
      // returns, execution falls straight into the second half.
      ctx.R0 = (uint)0x04000050;
      ctx.R1 = 55;
      { uint t2 = (uint)((int)ctx.R4 >> 8);
        ctx.N = (int)t2 < 0; ctx.Z = t2 == 0; ctx.C = (ctx.R4 & 0x80) != 0;
        ctx.R2 = t2; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890u, true);
      ctx.R14 = 0x020246A7u;
      Recomp.PushActiveCall(0x020246A6u);
      Funcs.FUN_02001890(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020246A6u)) return;
      l20246A6:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246A0u, 3/*instrCount*/, true);
      // Second half, gated by bit 1 of the mask. It mirrors the first on offsets 12, 16 and 20.
      ctx.R0 = 2;
      { uint r = ctx.R0 & ctx.R7; ctx.N = (int)r < 0; ctx.Z = r == 0; }
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246E8u, true);
        goto l20246E8;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246A0u, 3/*instrCount*/, true);
      Memory.Write32(ctx.R5 + 12u, ctx.R4);
      { uint x = ctx.R6, y = 0, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246DAu, true);
        goto l20246DA;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246A0u, 5/*instrCount*/, true);
      // The step is derived from target minus the word at offset 16, with the same count in r1.
      ctx.R0 = Loads.Word(ctx.R5 + 16u);
      ctx.R1 = ctx.R6;
      { uint x = ctx.R4, y = ctx.R0, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; ctx.R0 = r; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
      ctx.R14 = 0x020246BDu;
      Recomp.PushActiveCall(0x020246BCu);
      Funcs.FUN_020185E8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020246BCu)) return;
      l20246BC:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246A0u, 2/*instrCount*/, true) + CPUTiming.FetchCycles(0x020246C0u, 1/*instrCount*/, true);
      Memory.Write32(ctx.R5 + 20u, ctx.R0);
      { uint x = ctx.R0, y = 0, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246E8u, true);
        goto l20246E8;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 4/*instrCount*/, true);
      // As in the first half, a zero result becomes -1 (2 - 3), +1, or stays 0, depending on the
      // signed comparison of the target with offset 16.
      ctx.R1 = Loads.Word(ctx.R5 + 16u);
      ctx.R0 = ctx.R4;
      { uint x = ctx.R0, y = ctx.R1, r = x - y; ctx.N = (int)r < 0; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246D2u, true);
        goto l20246D2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 2/*instrCount*/, true);
      ctx.R0 = 2;
      { uint x = ctx.R0, y = 3, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; ctx.R0 = r; }
      l20246CE:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 2/*instrCount*/, true);
      Recomp.NoteBlock(ctx, 0x020246CEu);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020246CEu);
      Memory.Write32(ctx.R5 + 20u, ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020246E8u, true);
      goto l20246E8;
      l20246D2:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 2/*instrCount*/, true);
      { uint x = ctx.R0, y = ctx.R1, r = x - y; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y; ctx.V = (int)((x ^ y) & (x ^ r)) < 0; }
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020246E8u, true);
        goto l20246E8;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 2/*instrCount*/, true);
      { uint r = 1; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R0 = r; }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020246CEu, true);
      goto l20246CE;
      l20246DA:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020246C0u, 3/*instrCount*/, true) + CPUTiming.FetchCycles(0x020246E0u, 4/*instrCount*/, true);
      // Immediate path for bit 1: it clears offset 20, writes the target into offset 16 and passes
      // target >> 8 with 0x0400106C to FUN_02001850. No offset-24 choice is made here.
      ctx.R0 = 0;
      Memory.Write32(ctx.R5 + 20u, ctx.R0);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020246F8u);
      ctx.R0 = (uint)0x0400106C;
      { uint t3 = (uint)((int)ctx.R4 >> 8);
        ctx.N = (int)t3 < 0; ctx.Z = t3 == 0; ctx.C = (ctx.R4 & 0x80) != 0;
        ctx.R1 = t3; }
      Memory.Write32(ctx.R5 + 16u, ctx.R4);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
      ctx.R14 = 0x020246E9u;
      Recomp.PushActiveCall(0x020246E8u);
      Funcs.FUN_02001850(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020246E8u)) return;
      l20246E8:;
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020246E0u, 4/*instrCount*/, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020246FCu);
      // Every path that reaches the epilogue copies the word at 0x02FFFC3C into offset 28, after
      // both halves have run or been skipped.
      ctx.R0 = (uint)0x02FFFC3C;
      ctx.R0 = Loads.Word(ctx.R0);
      Memory.Write32(ctx.R5 + 28u, ctx.R0);
      // [0x020246ee] pop         {r3-r7,pc}
      { uint b_addr = ctx.R13;
        ctx.R3 = Memory.Read32(b_addr);
        ctx.R4 = Memory.Read32(b_addr + 4);
        ctx.R5 = Memory.Read32(b_addr + 8);
        ctx.R6 = Memory.Read32(b_addr + 12);
        ctx.R7 = Memory.Read32(b_addr + 16);
        uint b_v = Memory.Read32(b_addr + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(b_addr, 6, false);
        ctx.R13 = ctx.R13 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(b_v, (b_v & 1) != 0);
        if ((b_v & 0xFFFFFFFE) == ek) goto l_ret_02024648;
        switch (b_v & 0xFFFFFFFE) {
          case 0x0202467Au: goto l202467A;
          case 0x0202467Eu: goto l202467E;
          case 0x02024686u: goto l2024686;
          case 0x0202469Cu: goto l202469C;
          case 0x020246A6u: goto l20246A6;
          case 0x020246CEu: goto l20246CE;
          case 0x020246D2u: goto l20246D2;
          case 0x020246DAu: goto l20246DA;
          case 0x020246E8u: goto l20246E8;
        }
        // 0x0202464A + 182 = 0x02024700. An unlabeled address from the second instruction to the
        // end of the body raises JumpError; anything else is handled as in FUN_02024610.
        if ((b_v & 0xFFFFFFFE) - 0x0202464Au < 182u) throw Recomp.JumpError("FUN_02024648", 0x020246EEu, b_v);
        uint lr = ctx.R14;
        Recomp.IndirectJump(ctx, b_v);
        Recomp.TailJump(ctx, lr, ek);
          l_ret_02024648: ;
          ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((b_v & 1u) << 5), 0xFF);
      }
    }
  }
}
