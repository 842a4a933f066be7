/*
 * Emulates two Thumb routines as C# methods that share one RecompContext register file.
 * FUN_02079760 maps R0 to a result in R0. If R0 is above R1 (signed), the result is 0x7fffffff. If
 * R0 is 100 or more, it is extrapolated linearly from two words at 0x20e65dc+12 and +16. Any
 * smaller value indexes a word table at 0x20e645c. FUN_02079790 loads 0x2079761 into R3 and jumps
 * there, entering the first routine with bit 0 set. Both add instruction timings to Cycles and run
 * scheduled events once Cycles reaches NextEvent.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs {
  public static partial class Original {

    public static void FUN_02079760(RecompContext ctx) {
      NoteEntry(0x2079760);
      // pc is the caller's return address with bit 0 cleared; each exit compares its branch target
      // with it.
      uint pc = ctx.R14 & ~(uint)1;

      // A resumed run re-enters at the recorded internal label instead of the top.
      if (HasPendingResume) {
        if (TakePendingResume(0x2079770)) { goto L_2079770; }
        if (TakePendingResume(0x2079780)) { goto L_2079780; }
      }

      Cycles += FetchCycles(0x2079760, 2, true);
      NoteBlock(ctx, 0x2079760);
      if (Cycles >= NextEvent) {
        HandleEvents(ctx, 0x2079760);
      }
      // CMP r0
      {
        uint l = ctx.R0;
        uint r = ctx.R1;
        uint res_32 = l - r;
        ctx.N = (int)res_32 < 0;
        ctx.Z = res_32 == 0;
        ctx.C = l >= r;
        ctx.V = ((l ^ r) & (l ^ res_32)) >> 31 != 0;
      }

      // BGT
      if (!ctx.Z && ctx.N == ctx.V) {
        Cycles += JumpCycles(0x2079780, true);
        goto L_2079780;
      }

      Cycles += FetchCycles(0x2079760, 2, true);
      // CMP r0
      {
        uint l = ctx.R0;
        uint r = 0x64;
        uint res_32 = l - r;
        ctx.N = (int)res_32 < 0;
        // Only N and V are written because the signed greater-or-equal test below reads only
        // those.
        ctx.V = ((l ^ r) & (l ^ res_32)) >> 31 != 0;
      }

      // BGE
      if (ctx.N == ctx.V) {
        Cycles += JumpCycles(0x2079770, true);
        goto L_2079770;
      }

      Cycles += FetchCycles(0x2079760, 4, true);
      // LSL r1 r0
      ctx.C = (ctx.R0 & 0x40000000) != 0;
      ctx.R1 = ctx.R0 << 2;

      ctx.N = (int)ctx.R1 < 0;
      ctx.Z = ctx.R1 == 0;

      Cycles += ReadWordCycles(0x2079784);
      ctx.R0 = 0x20e645c;
      // Scales the index to words: R0=5 gives R1=20 and reads the word at 0x20e6470.
      ctx.R0 = Word(ctx.R0 + ctx.R1);
      uint saved_lr = ctx.R14;
      Cycles += JumpCycles(saved_lr, (saved_lr & 0x1) != 0);
      // A target other than the caller is sent to an internal label, rejected if it lands
      // elsewhere inside the function, or passed to IndirectJump and then TailJump.
      if ((saved_lr & ~(uint)1) != pc) {
        switch (saved_lr & ~(uint)1) {
          case 0x2079770: goto L_2079770;
          case 0x2079780: goto L_2079780;
        }

        // The unsigned subtraction makes this one compare: only targets 0x2079762 to 0x207978f are
        // below 0x2e.
        if ((saved_lr & ~(uint)1) - 0x2079762 < 0x2e) {
          throw JumpError("FUN_02079760", 0x207976e, saved_lr);
        }
        uint link_ = ctx.R14;
        IndirectJump(ctx, saved_lr);
        TailJump(ctx, link_, pc);
      }
      // CPSR bit 5 is the Thumb flag; it is set from bit 0 of the return address.
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
      return;

L_2079770:

      Cycles += FetchCycles(0x2079760, 8, true);
      Cycles += ReadWordCycles(0x2079788);
      ctx.R1 = 0x20e65dc;
      // Counts from 99, so R0=101 becomes 2.
      ctx.R0 = ctx.R0 - 0x63;
      ctx.R2 = Word(ctx.R1 + 12);
      ctx.R1 = Word(ctx.R1 + 16);
      ctx.R1 = ctx.R1 - ctx.R2;

      {
        uint result_ = ctx.R0 * ctx.R1;
        ctx.R1 = result_;
      }

      // ADD r0 r1 r2
      {
        uint l = ctx.R2;
        uint r = ctx.R1;
        uint res_32 = l + r;
        ctx.N = (int)res_32 < 0;
        ctx.Z = res_32 == 0;
        ctx.C = res_32 < l;
        ctx.V = ((l ^ res_32) & (r ^ res_32)) >> 31 != 0;
        // With words 1000 at +12 and 1010 at +16 and R0=101, this gives 1000 + 2*10 = 1020.
        ctx.R0 = res_32;
      }

      saved_lr = ctx.R14;
      Cycles += JumpCycles(saved_lr, (saved_lr & 0x1) != 0);
      if ((saved_lr & ~(uint)1) != pc) {
        switch (saved_lr & ~(uint)1) {
          case 0x2079770: goto L_2079770;
          case 0x2079780: goto L_2079780;
        }

        if ((saved_lr & ~(uint)1) - 0x2079762 < 0x2e) {
          throw JumpError("FUN_02079760", 0x207977e, saved_lr);
        }
        uint link_2 = ctx.R14;
        IndirectJump(ctx, saved_lr);
        TailJump(ctx, link_2, pc);
      }
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
      return;

L_2079780:

      Cycles += FetchCycles(0x2079780, 2, true);
      Cycles += ReadWordCycles(0x207978c);
      ctx.R0 = 0x7fffffff;
      saved_lr = ctx.R14;
      Cycles += JumpCycles(saved_lr, (saved_lr & 0x1) != 0);
      if ((saved_lr & ~(uint)1) != pc) {
        switch (saved_lr & ~(uint)1) {
          case 0x2079770: goto L_2079770;
          case 0x2079780: goto L_2079780;
        }

        if ((saved_lr & ~(uint)1) - 0x2079762 < 0x2e) {
          throw JumpError("FUN_02079760", 0x2079782, saved_lr);
        }
        uint link_3 = ctx.R14;
        IndirectJump(ctx, saved_lr);
        TailJump(ctx, link_3, pc);
      }
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
      return;
    }

    public static void FUN_02079790(RecompContext ctx) {
      NoteEntry(0x2079790);
      uint pc = ctx.R14 & ~(uint)1;

      Cycles += FetchCycles(0x2079780, 2, true);


      NoteBlock(ctx, 0x2079790);
      if (Cycles >= NextEvent) {
        HandleEvents(ctx, 0x2079790);
      }
      Cycles += ReadWordCycles(0x2079794);
      // Bit 0 set makes JumpCycles charge a Thumb jump.
      ctx.R3 = 0x2079761;
      uint saved_lr = ctx.R3;
      Cycles += JumpCycles(saved_lr, (saved_lr & 0x1) != 0);
      if ((saved_lr & ~(uint)1) != pc) {
        // Only targets 0x2079792 to 0x2079797 count as inside this routine and raise JumpError.
        if ((saved_lr & ~(uint)1) - 0x2079792 < 0x6) {
          throw JumpError("FUN_02079790", 0x2079792, saved_lr);
        }
        uint link_ = ctx.R14;
        IndirectJump(ctx, saved_lr);
        TailJump(ctx, link_, pc);
      }
      ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
      return;
    }
  }
}
