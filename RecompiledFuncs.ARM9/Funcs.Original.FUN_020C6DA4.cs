/*
 * Runs one routine on the context's registers and emulated memory, taking three addresses in R0,
 * R1 and R2. It saves R3–R6 and R14 on the emulated stack, reserves 12 bytes of locals, and feeds
 * differences of the words at offsets 36 and 40 of the R2 and R1 blocks to three called routines.
 * Results go into words at offsets 148 to 160 from the R0 address. Cycle costs are added to
 * Scheduler.Cycles, and due events are handled at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

  public static partial class Original {

    public static void FUN_020C6DA4(RecompContext ctx) {
      Recomp.NoteEntry(34368932u);
      // The return address without its Thumb bit, compared at exit to tell a normal return from a
      // redirected one.
      uint saved_pc_bits = ctx.R14 & ~1u;
      // Each label after a call can be re-entered here when a resume for that point is pending,
      // skipping the code before it.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34368950u)) goto L_34368950;
        if (Recomp.TakePendingResume(34368992u)) goto L_34368992;
        if (Recomp.TakePendingResume(34369010u)) goto L_34369010;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34368928u, 9, thumb: true);
      Recomp.NoteBlock(ctx, 34368932u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 34368932u);
      }
      uint r13 = ctx.R13;
      // Five words are pushed in register order, R3 lowest and R14 at offset 16, and the exit code
      // pops them from the same offsets.
      uint sp5 = r13 - 20u;
      Memory.Write32(sp5 + 0u, ctx.R3);
      Memory.Write32(sp5 + 4u, ctx.R4);
      Memory.Write32(sp5 + 8u, ctx.R5);
      Memory.Write32(sp5 + 12u, ctx.R6);
      Memory.Write32(sp5 + 16u, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp5, 5, true);
      ctx.R13 = r13 - 20u;
      // Reserves a 12-byte local area below the saved registers; R0 points at it and R1 holds 12
      // for the first call.
      ctx.R13 = ctx.R13 - 12u;
      ctx.R5 = ctx.R0;
      ctx.R6 = ctx.R1;
      {
        uint a = ctx.R2;
        uint b = 0u;
        uint s = a + b;
        ctx.C = s < a;
        ctx.V = (((a ^ s) & (b ^ s))) >> 31 != 0;
        ctx.R4 = s;
      }
      ctx.R0 = ctx.R13;
      {
        uint ns = 12u;
        ctx.N = (ns >> 31) != 0;
        ctx.Z = ns == 0;
        ctx.R1 = ns;
      }
      Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, thumb: true);
      // Bit 0 is set so the callee returns in Thumb state; the even value is the resume label.
      ctx.R14 = 34368951u;
      Recomp.PushActiveCall(34368950u);
      Funcs.FUN_02019D10(ctx);
      Recomp.PopActiveCall();
      // When unwinding and this function is not the resume target, it leaves without restoring the
      // stack.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34368950u)) return;
      L_34368950:
      Scheduler.Cycles += CPUTiming.FetchCycles(34368928u, 5, thumb: true) +
        CPUTiming.FetchCycles(34368960u, 16, thumb: true);
      ctx.R3 = ctx.R5;
      // R5, R6 and R4 now hold the incoming R0, R1 and R2; local words 0 and 4 receive
      // R4[36]−R6[36] and R4[40]−R6[40].
      ctx.R0 = Loads.Word(ctx.R4 + 36u);
      ctx.R2 = Loads.Word(ctx.R6 + 36u);
      ctx.R1 = Loads.Word(ctx.R6 + 40u);
      ctx.R0 = ctx.R0 - ctx.R2;
      Memory.Write32(ctx.R13 + 0u, ctx.R0);
      ctx.R0 = Loads.Word(ctx.R4 + 40u);
      ctx.R3 = ctx.R3 + 152u;
      ctx.R0 = ctx.R0 - ctx.R1;
      Memory.Write32(ctx.R13 + 4u, ctx.R0);
      // The same zero is stored to offsets 152 and 156 from R5.
      ctx.R0 = 0u;
      Memory.Write32(ctx.R3 + 0u, ctx.R0);
      ctx.R3 = ctx.R5;
      ctx.R3 = ctx.R3 + 156u;
      Memory.Write32(ctx.R3 + 0u, ctx.R0);
      ctx.R0 = Loads.Word(ctx.R4 + 36u);
      ctx.R0 = ctx.R0 - ctx.R2;
      ctx.R2 = Loads.Word(ctx.R4 + 40u);
      {
        // R0 and R1 are recomputed as the same two differences to become the next call's
        // arguments.
        uint a = ctx.R2;
        uint b = ctx.R1;
        uint ns = a - b;
        ctx.N = (ns >> 31) != 0;
        ctx.Z = ns == 0;
        ctx.C = a >= b;
        ctx.V = (((a ^ b) & (a ^ ns))) >> 31 != 0;
        ctx.R1 = ns;
      }
      Scheduler.Cycles += CPUTiming.JumpCycles(33559904u, thumb: true);
      ctx.R14 = 34368993u;
      Recomp.PushActiveCall(34368992u);
      Funcs.FUN_02001560(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34368992u)) return;
      L_34368992:
      Scheduler.Cycles += CPUTiming.FetchCycles(34368992u, 9, thumb: true);
      ctx.R1 = ctx.R5;
      ctx.R1 = ctx.R1 + 160u;
      // The call's R0 result is kept at offset 160.
      Memory.Write32(ctx.R1 + 0u, ctx.R0);
      ctx.R0 = ctx.R5;
      ctx.R6 = ctx.R6 + 36u;
      ctx.R0 = ctx.R0 + 140u;
      {
        uint a = ctx.R6;
        uint b = 0u;
        uint s = a + b;
        ctx.N = (s >> 31) != 0;
        ctx.Z = s == 0;
        ctx.C = s < a;
        ctx.V = (((a ^ s) & (b ^ s))) >> 31 != 0;
        ctx.R1 = s;
      }
      Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, thumb: true);
      ctx.R14 = 34369011u;
      Recomp.PushActiveCall(34369010u);
      Funcs.FUN_02095118(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34369010u)) return;
      L_34369010:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34368992u, 7, thumb: true) +
        CPUTiming.FetchCycles(34369024u, 6, thumb: true);
      ctx.R0 = ctx.R5;
      ctx.R0 = ctx.R0 + 144u;
      ctx.R1 = Loads.Word(ctx.R0 + 0u);
      ctx.R5 = ctx.R5 + 148u;
      // Adding the sign bit before the arithmetic shift halves toward zero: −3 becomes −2, then
      // −1.
      ctx.R0 = ctx.R1 >> 31;
      ctx.R0 = ctx.R1 + ctx.R0;
      {
        int a = (int)ctx.R0;
        uint b = 1u;
        int r = a >> (int)(b & 31);
        ctx.R1 = (uint)r;
      }
      // 2 << 14 is 32768, added to the halved word from offset 144 and stored at offset 148.
      ctx.R0 = 2u;
      ctx.R0 = ctx.R0 << 14;
      {
        uint a = ctx.R1;
        uint b = ctx.R0;
        uint s = a + b;
        ctx.N = (s >> 31) != 0;
        ctx.Z = s == 0;
        ctx.C = s < a;
        ctx.V = (((a ^ s) & (b ^ s))) >> 31 != 0;
        ctx.R0 = s;
      }
      Memory.Write32(ctx.R5 + 0u, ctx.R0);
      // Drops the locals so the pop starts at the saved R3.
      ctx.R13 = ctx.R13 + 12u;
      {
        uint r13_ = ctx.R13;
        var spBase = r13_;
        ctx.R3 = Memory.Read32(spBase + 0u);
        ctx.R4 = Memory.Read32(spBase + 4u);
        ctx.R5 = Memory.Read32(spBase + 8u);
        ctx.R6 = Memory.Read32(spBase + 12u);
        uint r14_ = Memory.Read32(spBase + 16u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 5, false);
        ctx.R13 = r13_ + 20u;
        Scheduler.Cycles += CPUTiming.JumpCycles(r14_, thumb: (r14_ & 1) != 0);
        // A return address other than the entry R14 is followed as an indirect jump, then as a
        // tail jump.
        if ((r14_ & ~1u) != saved_pc_bits) {
          // Unsigned subtraction makes one test cover 34368934 through 34369035; lower addresses
          // wrap to large values and pass.
          if (((r14_ & ~1u) - 34368934u) < 102u) throw Recomp.JumpError("FUN_020C6DA4", 34369034u, r14_);
          uint r14_val = ctx.R14;
          Recomp.IndirectJump(ctx, r14_);
          Recomp.TailJump(ctx, r14_val, saved_pc_bits);
        }
        // Copies bit 0 of the return address into the CPSR T bit (bit 5), so execution continues in
        // the caller's instruction set.
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14_ & 1u) << 5), mask: 0xFF);
      }
    }
  }
}
