/*
 * Seven wrappers each place five 32-bit arguments on the stack and call FUN_0200A268, with
 * constants fixed per wrapper and, in some, values taken from the caller's stack. Each one shifts
 * its register arguments down before the call, then restores its saved registers and returns
 * through the popped return address. The return path runs the same way in all seven: pop the
 * target, account its jump cycles, and, if the target differs from the entry LR, check it and
 * dispatch it as an indirect jump. When a pending resume matches the address just after the call,
 * the whole prologue and call are skipped, so the epilogue can also run on its own.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable IDE1006, CS0219, CS8981, CA1822
namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      /// <summary>
      /// Stack words passed are 0, 0, 7, 10, 2 from lowest address up. R0 receives R2, R2 receives
      /// R3, R3 becomes 0, and R1 reaches FUN_0200A268 unchanged.
      /// </summary>
      public static void FUN_020D9D1C(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9D1C);
        // Captured at entry because R14 is overwritten for the call; the popped target is later
        // compared with it to tell a plain return from a redirected one.
        uint __next = ctx.R14 & ~1u;
        // A matching pending resume means execution is re-entering after the call, so the prologue
        // and call must not run again; the epilogue below then pops the frame that was built
        // earlier.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9D3C)) {
          // The counts add to 16, matching the 16 two-byte slots from 0x020D9D1C up to the return
          // point 0x020D9D3C, split at the 0x020D9D20 boundary (2 before it, 14 after).
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9D00, 2, true) + CPUTiming.FetchCycles(0x020D9D20, 14, true);

          Recomp.NoteBlock(ctx, 0x020D9D1C);
          // Pending events are serviced before any stack writes, at the block's entry address.
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9D1C);
          uint sp = ctx.R13;
          Memory.Write32(sp - 4u, ctx.R14);
          ctx.R13 = sp - 4u;

          // After this step the saved LR sits at sp+20, so the epilogue must add back exactly 20
          // before popping it.
          ctx.R13 = ctx.R13 - 20u;
          ctx.R0 = 0;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4u, ctx.R0);
          ctx.R0 = 7;
          Memory.Write32(ctx.R13 + 8u, ctx.R0);
          ctx.R0 = 10;
          Memory.Write32(ctx.R13 + 12u, ctx.R0);
          ctx.R0 = 2;
          Memory.Write32(ctx.R13 + 16u, ctx.R0);

          ctx.R0 = ctx.R2;

          // Adding zero copies R3 into R2. C is always false, since sum < lhs cannot hold, and V
          // is always false, since lhs ^ sum is 0; for R3 = 5, sum = 5 and both flags stay false.
          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          // Loading zero gives N = false and Z = true, which replace the N and Z flags; the add
          // above set only C and V.
          uint imm = 0;
          ctx.N = (int)imm < 0;
          ctx.Z = imm == 0;
          ctx.R3 = imm;

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          // Bit 0 of the return address is set so that returning to it selects Thumb state, while
          // the resume bookkeeping uses the even address 0x020D9D3C.
          ctx.R14 = 0x020D9D3D;
          Recomp.PushActiveCall(0x020D9D3C);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          // If an unwind is in progress and cannot resume at this call site, the method returns
          // without popping its frame, leaving the stack for the unwinder.
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9D3C)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9D20, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        uint target = Memory.Read32(popBase);
        ctx.R13 = popBase + 4u;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        // A target equal to the entry LR needs no dispatch; any other value is treated as an
        // indirect jump followed by a tail jump back toward the original return address.
        if ((target & ~1u) != __next) {
          // A target landing between entry+2 and the end of this function's code cannot be
          // represented as a jump within this method, so it is reported as an error.
          if ((target & ~1u) >= 0x020D9D1Eu && (target & ~1u) <= 0x020D9D3Fu) throw Recomp.JumpError("FUN_020D9D1C", 0x020D9D3E, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Saves R3, R4 and LR, then passes the stack words (caller's second stack word), 1, 9, 1, 1.
      /// R0 receives R2, R2 receives R3, R3 receives the caller's first stack word, and R1 passes
      /// through.
      /// </summary>
      public static void FUN_020D9D40(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9D40);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9D5E)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9D40, 15, true);

          Recomp.NoteBlock(ctx, 0x020D9D40);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9D40);
          uint sp = ctx.R13;
          // The words are stored lowest first as R3, R4, LR; the pop below reads them back in the
          // same order.
          uint pushBase = sp - 12u;
          Memory.Write32(pushBase, ctx.R3);
          Memory.Write32(pushBase + 4, ctx.R4);
          Memory.Write32(pushBase + 8, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 3, true);
          ctx.R13 = sp - 12u;

          // From here sp+20, +24 and +28 hold the saved R3, R4 and LR, and sp+32 and sp+36 are the
          // first two words the caller left on its stack.
          ctx.R13 = ctx.R13 - 20u;

          // Slot 0 of the outgoing area takes the caller's second stack word (sp+36), not its
          // first.
          ctx.R0 = Loads.Word(ctx.R13 + 36);
          ctx.R4 = 1;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4, ctx.R4);
          ctx.R0 = 9;
          Memory.Write32(ctx.R13 + 8, ctx.R0);

          ctx.R0 = ctx.R2;

          // R3 must be copied into R2 here, before R3 is overwritten from the stack below;
          // otherwise the incoming R3 would be lost.
          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.N = (int)sum < 0;
          ctx.Z = sum == 0;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          // R4 still holds 1, so slots 1, 3 and 4 all get 1 without reloading a register.
          Memory.Write32(ctx.R13 + 12, ctx.R4);

          // The caller's first stack word (sp+32) becomes the fourth register argument.
          ctx.R3 = Loads.Word(ctx.R13 + 32);

          Memory.Write32(ctx.R13 + 16, ctx.R4);

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9D5F;
          Recomp.PushActiveCall(0x020D9D5E);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9D5E)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9D40, 1, true) + CPUTiming.FetchCycles(0x020D9D60, 1, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        ctx.R3 = Memory.Read32(popBase);
        ctx.R4 = Memory.Read32(popBase + 4u);
        uint target = Memory.Read32(popBase + 8);
        // The three consecutive loads receive the same sequential-access discount that the push
        // got.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
        ctx.R13 = popBase + 0xCu;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          if ((target & ~1u) >= 0x020D9D42u && (target & ~1u) <= 0x020D9D61u) throw Recomp.JumpError("FUN_020D9D40", 0x020D9D60, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Stack words passed are 0, 0, 9, 1, 1. R0 receives R2, R2 receives R3, R3 becomes 0, and R1
      /// passes through; the frame layout matches FUN_020D9D1C.
      /// </summary>
      public static void FUN_020D9D64(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9D64);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9D82)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9D60, 14, true) + CPUTiming.FetchCycles(0x020D9D80, 1, true);

          Recomp.NoteBlock(ctx, 0x020D9D64);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9D64);
          uint sp = ctx.R13;
          Memory.Write32(sp - 4u, ctx.R14);
          ctx.R13 = sp - 4u;

          ctx.R13 = ctx.R13 - 20u;
          ctx.R0 = 0;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4u, ctx.R0);
          ctx.R0 = 9;
          Memory.Write32(ctx.R13 + 8u, ctx.R0);
          ctx.R0 = 1;
          Memory.Write32(ctx.R13 + 12u, ctx.R0);
          // R0 still holds 1, so slot 4 repeats slot 3's value.
          Memory.Write32(ctx.R13 + 16u, ctx.R0);

          ctx.R0 = ctx.R2;

          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          uint imm = 0;
          ctx.N = (int)imm < 0;
          ctx.Z = imm == 0;
          ctx.R3 = imm;

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9D83;
          Recomp.PushActiveCall(0x020D9D82);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9D82)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9D80, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        uint target = Memory.Read32(popBase);
        ctx.R13 = popBase + 4u;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          if ((target & ~1u) >= 0x020D9D66u && (target & ~1u) <= 0x020D9D85u) throw Recomp.JumpError("FUN_020D9D64", 0x020D9D84, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Stack words passed are (caller's second stack word), 1, 7, 10, 1. The registers move as in
      /// FUN_020D9D40: R0 from R2, R2 from R3, R3 from the caller's first stack word.
      /// </summary>
      public static void FUN_020D9D88(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9D88);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9DA8)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9D80, 12, true) + CPUTiming.FetchCycles(0x020D9DA0, 4, true);

          Recomp.NoteBlock(ctx, 0x020D9D88);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9D88);
          uint sp = ctx.R13;
          uint pushBase = sp - 12u;
          Memory.Write32(pushBase, ctx.R3);
          Memory.Write32(pushBase + 4, ctx.R4);
          Memory.Write32(pushBase + 8, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 3, true);
          ctx.R13 = sp - 12u;

          ctx.R13 = ctx.R13 - 20u;

          ctx.R0 = Loads.Word(ctx.R13 + 36);
          ctx.R4 = 1;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4, ctx.R4);
          ctx.R0 = 7;
          Memory.Write32(ctx.R13 + 8, ctx.R0);
          ctx.R0 = 10;
          Memory.Write32(ctx.R13 + 12, ctx.R0);

          ctx.R0 = ctx.R2;

          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.N = (int)sum < 0;
          ctx.Z = sum == 0;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          // This read is safe only because R3 was already moved into R2 above.
          ctx.R3 = Loads.Word(ctx.R13 + 32);

          Memory.Write32(ctx.R13 + 16, ctx.R4);

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9DA9;
          Recomp.PushActiveCall(0x020D9DA8);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9DA8)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9DA0, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        ctx.R3 = Memory.Read32(popBase);
        ctx.R4 = Memory.Read32(popBase + 4u);
        uint target = Memory.Read32(popBase + 8);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
        ctx.R13 = popBase + 0xCu;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          if ((target & ~1u) >= 0x020D9D8Au && (target & ~1u) <= 0x020D9DABu) throw Recomp.JumpError("FUN_020D9D88", 0x020D9DAA, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Stack words passed are 0, 0, 7, 10, 1, differing from FUN_020D9D1C only in the last slot;
      /// the registers and frame are handled identically.
      /// </summary>
      public static void FUN_020D9DAC(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9DAC);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9DCC)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9DA0, 10, true) + CPUTiming.FetchCycles(0x020D9DC0, 6, true);

          Recomp.NoteBlock(ctx, 0x020D9DAC);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9DAC);
          uint sp = ctx.R13;
          Memory.Write32(sp - 4u, ctx.R14);
          ctx.R13 = sp - 4u;

          ctx.R13 = ctx.R13 - 20u;
          ctx.R0 = 0;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4u, ctx.R0);
          ctx.R0 = 7;
          Memory.Write32(ctx.R13 + 8u, ctx.R0);
          ctx.R0 = 10;
          Memory.Write32(ctx.R13 + 12u, ctx.R0);
          ctx.R0 = 1;
          Memory.Write32(ctx.R13 + 16u, ctx.R0);

          ctx.R0 = ctx.R2;

          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          uint imm = 0;
          ctx.N = (int)imm < 0;
          ctx.Z = imm == 0;
          ctx.R3 = imm;

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9DCD;
          Recomp.PushActiveCall(0x020D9DCC);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9DCC)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9DC0, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        uint target = Memory.Read32(popBase);
        ctx.R13 = popBase + 4u;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          if ((target & ~1u) >= 0x020D9DAEu && (target & ~1u) <= 0x020D9DCFu) throw Recomp.JumpError("FUN_020D9DAC", 0x020D9DCE, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Stack words passed are (caller's second stack word), 1, 6, 1, 0. Every register argument
      /// shifts down one place (R0 from R1, R1 from R2, R2 from R3), so the incoming R0 is
      /// discarded and R3 comes from the caller's first stack word.
      /// </summary>
      public static void FUN_020D9DD0(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9DD0);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9DF2)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9DC0, 8, true) + CPUTiming.FetchCycles(0x020D9DE0, 9, true);

          Recomp.NoteBlock(ctx, 0x020D9DD0);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9DD0);
          uint sp = ctx.R13;
          uint pushBase = sp - 12u;
          Memory.Write32(pushBase, ctx.R3);
          Memory.Write32(pushBase + 4, ctx.R4);
          Memory.Write32(pushBase + 8, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 3, true);
          ctx.R13 = sp - 12u;

          ctx.R13 = ctx.R13 - 20u;

          ctx.R0 = Loads.Word(ctx.R13 + 36);
          ctx.R4 = 1;
          Memory.Write32(ctx.R13, ctx.R0);
          Memory.Write32(ctx.R13 + 4, ctx.R4);
          ctx.R0 = 6;
          Memory.Write32(ctx.R13 + 8, ctx.R0);

          Memory.Write32(ctx.R13 + 12, ctx.R4);

          ctx.R0 = 0;
          Memory.Write32(ctx.R13 + 16, ctx.R0);

          // The shifts must run in this order, R0 before R1 before R2, so that each source is read
          // before it is overwritten.
          ctx.R0 = ctx.R1;

          ctx.R1 = ctx.R2;

          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.N = (int)sum < 0;
          ctx.Z = sum == 0;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          // Loaded last, after R3 has been moved into R2.
          ctx.R3 = Loads.Word(ctx.R13 + 32);

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9DF3;
          Recomp.PushActiveCall(0x020D9DF2);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9DF2)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9DE0, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        ctx.R3 = Memory.Read32(popBase);
        ctx.R4 = Memory.Read32(popBase + 4u);
        uint target = Memory.Read32(popBase + 8);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
        ctx.R13 = popBase + 0xCu;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          if ((target & ~1u) >= 0x020D9DD2u && (target & ~1u) <= 0x020D9DF5u) throw Recomp.JumpError("FUN_020D9DD0", 0x020D9DF4, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }

      /// <summary>
      /// Stack words passed are 0, 0, 6, 1, 0. The arguments shift down as in FUN_020D9DD0
      /// (incoming R0 dropped), but R3 is set to 0 rather than loaded from the caller's stack.
      /// </summary>
      public static void FUN_020D9DF8(RecompContext ctx) {
        Recomp.NoteEntry(0x020D9DF8);
        uint __next = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9E18)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9DE0, 4, true) + CPUTiming.FetchCycles(0x020D9E00, 12, true);

          Recomp.NoteBlock(ctx, 0x020D9DF8);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9DF8);
          uint sp = ctx.R13;
          uint pushBase = sp - 12u;
          Memory.Write32(pushBase, ctx.R3);
          Memory.Write32(pushBase + 4, ctx.R4);
          Memory.Write32(pushBase + 8, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 3, true);
          ctx.R13 = sp - 12u;

          ctx.R13 = ctx.R13 - 20u;
          // R4 is zeroed so it can supply the 0 for slots 0, 1 and 4; its incoming value is saved
          // above and restored by the pop.
          ctx.R4 = 0;
          Memory.Write32(ctx.R13, ctx.R4);
          Memory.Write32(ctx.R13 + 4u, ctx.R4);
          ctx.R0 = 6;
          Memory.Write32(ctx.R13 + 8u, ctx.R0);

          ctx.R0 = 1;
          Memory.Write32(ctx.R13 + 12u, ctx.R0);

          ctx.R0 = ctx.R1;

          ctx.R1 = ctx.R2;

          uint lhs = ctx.R3;
          uint rhs = 0;
          uint sum = lhs + rhs;
          ctx.C = sum < lhs;
          ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
          ctx.R2 = sum;

          uint imm = 0;
          ctx.N = (int)imm < 0;
          ctx.Z = imm == 0;
          ctx.R3 = imm;

          // Written after R0 is reused, so the zero for slot 4 comes from R4, which still holds 0.
          Memory.Write32(ctx.R13 + 16, ctx.R4);

          Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, true);

          ctx.R14 = 0x020D9E19;
          Recomp.PushActiveCall(0x020D9E18);
          Funcs.FUN_0200A268(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9E18)) return;
        }

        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D9E00, 2, true);

        ctx.R13 = ctx.R13 + 20u;

        uint popBase = ctx.R13;
        uint popAddr = popBase;
        ctx.R3 = Memory.Read32(popAddr);
        ctx.R4 = Memory.Read32(popAddr + 4u);
        uint target = Memory.Read32(popAddr + 8);
        // As in the other three-register pops, the discount covers the contiguous reads of R3, R4
        // and the target.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 3, false);
        ctx.R13 = popBase + 0xCu;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != __next) {
          // The forbidden range for this function runs from 0x020D9DFA to 0x020D9E1B, the body
          // after its entry.
          if ((target & ~1u) >= 0x020D9DFAu && (target & ~1u) <= 0x020D9E1Bu) throw Recomp.JumpError("FUN_020D9DF8", 0x020D9E1A, target);
          uint __ret = ctx.R14;
          Recomp.IndirectJump(ctx, target);
          Recomp.TailJump(ctx, __ret, __next);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }
    }
  }
}
