/*
 * Emulates four short ARM9 Thumb routines, each as a static method that works on the guest
 * registers and flags in a RecompContext and on guest memory through Memory and Loads. Every
 * method has the same shape: note the entry, jump to a resume label when a pending resume matches
 * one of its addresses, charge fetch cycles to Scheduler.Cycles and run HandleEvents once the
 * counter reaches NextEvent, push registers to the guest stack, run the body, then pop and return.
 * Calls through PushActiveCall and PopActiveCall, and through LookupFunc, set R14 to the next
 * instruction with bit 0 set. After such a call, the method returns early if an unwind is in
 * progress and TryResumeAt does not accept this frame's address. On the final pop, a return
 * address that differs from the entry R14 is handled as an indirect jump; otherwise only the Thumb
 * bit of CPSR is updated.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Keeps the R0 it is given in R4 and stores a literal-pool word into the first word at that
    /// address. It reads the word at offset 0x18, writes 0 at offset 0x48 of the address found
    /// there, then calls FUN_020250AC. It returns with R0 set back to the address it was given.
    /// </summary>
    public static void FUN_02072870(RecompContext ctx) {
      Recomp.NoteEntry(0x02072870);
      const uint funcStart = 0x02072870;
      // The caller's return address with the Thumb bit cleared. The final pop compares the popped
      // PC against it to tell a plain return from a redirected one.
      uint lr = ctx.R14 & ~(uint)1;
      // entry block — restore from branch if resuming
      if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02072882)) { goto resume_2072882; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072860, 8, true) + CPUTiming.FetchCycles(0x02072880, 1, true); // 02072870 push {r4,lr}
      Recomp.NoteBlock(ctx, 0x02072870);
      // Cycles are charged before this check, so any event that falls due within this block runs
      // before its first instruction changes state.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x02072870);
      }
      {
      // Lowest register goes to the lowest address: with R13 = 0x02380000, R4 is stored at
      // 0x0237FFF8, R14 at 0x0237FFFC, and R13 becomes 0x0237FFF8.
      uint b0 = ctx.R13;
      uint b1 = b0 - 8;
      Memory.Write32(b1, ctx.R4);
      Memory.Write32(b1 + 4, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b1, 2, true);
      ctx.R13 = b0 - 8;
      } // 02072870 push {r4,lr}
      {
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072888);
      ctx.R1 = 0x021020D0; // 02072872 ldr r1,[0x02072888]
      // With an addend of 0, o2 equals o0, so C and V always come out cleared.
      uint o0 = ctx.R0; uint o1 = 0; uint o2 = o0 + o1;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R4 = o2; // 02072874 add r4,r0,#0x0
      }
      {
      Memory.Write32(ctx.R4, ctx.R1); // 02072876 str r1,[r4,#0x0]
      // R1 is the word at offset 0x18 of the object, and the zero placed in R2 is then stored at
      // offset 0x48 of whatever address that word holds.
      ctx.R1 = Loads.Word(ctx.R4 + 24); // 02072878 ldr r1,[r4,#0x18]
      uint o2 = 0;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.R2 = o2; // 0207287A mov r2,#0x0
      Memory.Write32(ctx.R1 + 72, ctx.R2); // 0207287C str r2,[r1,#0x48]
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
      // Bit 0 set means Thumb state, so the callee's pop returns in Thumb mode and its own lr
      // check matches 0x02072882.
      ctx.R14 = 0x02072883;
      Recomp.PushActiveCall(0x02072882);
      FUN_020250AC(ctx);
      Recomp.PopActiveCall();
      // If the callee started an unwind, TryResumeAt decides whether this frame picks up at
      // 0x02072882; if it does not, the method returns at once and leaves the rest to outer
      // frames.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072882)) { return; }
      } // 0207287E bl #0x20250ac
      resume_2072882:; {
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02072880, 2, true); uint o0 = ctx.R4; uint o1 = 0; uint o2 = o0 + o1;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R0 = o2; // 02072882 add r0,r4,#0x0
      } // 02072882 add r0,r4,#0x0
      {
      // Reads back R4 and the return address from the frame and raises R13 by 8 before deciding
      // where to go.
      uint b0 = ctx.R13;
      ctx.R4 = Memory.Read32(b0);
      uint b5 = Memory.Read32(b0 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b0, 2, false);
      ctx.R13 = b0 + 8;
      uint target = b5;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      // When the popped PC is not the entry lr, a target inside this routine's body (funcStart+2
      // up to funcStart+28, exclusive) has no label here and raises JumpError. Any other target
      // runs through IndirectJump and then TailJump, using the R14 from before that jump and the
      // entry lr.
      if ((target & ~(uint)1) != lr) {
        uint indirectTarget = target & ~(uint)1;
        if (indirectTarget >= funcStart + 2 && indirectTarget < (funcStart + 28)) {
          throw Recomp.JumpError("FUN_02072870", 0x02072884, target);
        }
        uint rtsRet = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, rtsRet, lr);
      }
      // Only CPSR bit 5, the Thumb bit, changes here. It is taken from bit 0 of the return address.
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
      return;
      } // 02072884 pop {r4,pc}
    }
    /// <summary>
    /// Keeps R0 in R4 and calls FUN_0201AC5C with R0 = R4 + 0x600, R1 = 3, R2 = 0x50 and R3 taken
    /// from the literal pool. It then calls FUN_0207150C and FUN_0205799C, each with R0 = R4, and
    /// returns R4 in R0.
    /// </summary>
    public static void FUN_0207288C(RecompContext ctx) {
      Recomp.NoteEntry(0x0207288C);
      const uint funcStart = 0x0207288C;
      uint lr = ctx.R14 & ~(uint)1;
      // entry block — restore from branch if resuming
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020728A0)) { goto resume_20728A0; }
        if (Recomp.TakePendingResume(0x020728A6)) { goto resume_20728A6; }
        if (Recomp.TakePendingResume(0x020728AC)) { goto resume_20728AC; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072880, 10, true); // 0207288C push {r4,lr}
      Recomp.NoteBlock(ctx, 0x0207288C);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0207288C);
      }
      uint sp;
      {
      sp = ctx.R13;
      uint addr = sp - 8;
      Memory.Write32(addr, ctx.R4);
      Memory.Write32(addr + 4, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
      ctx.R13 = sp - 8;
      } // 0207288C push {r4,lr}
      {
      ctx.R4 = ctx.R0; // 0207288E add r4,r0,#0x0
      } // 0207288E add r4,r0,#0x0
      {
      // Builds 0x600 from a small immediate and a shift: 6 << 8 = 0x600. With R4 = 0x02200000, the
      // add below gives R0 = 0x02200600.
      ctx.R0 = 6; ctx.R0 = ctx.R0 << 8; // 02072890 mov r0,#0x600
      } // 02072890 mov r0,#0x600
      {
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020728B0);
      // R0 through R3 are all set before the call to FUN_0201AC5C. R3 is not read again in this
      // method.
      ctx.R3 = 0x02071A59; // 02072894 ldr r3,[0x020728b0]
      uint o0 = ctx.R4; uint o1 = ctx.R0; uint o2 = o0 + o1;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R0 = o2; // 02072896 add r0,r4,r0
      } // 02072896 add r0,r4,r0
      {
      ctx.R1 = 3; // 02072898 mov r1,#0x3
      } // 02072898 mov r1,#0x3
      {
      uint o2 = 0x50;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.R2 = o2; // 0207289A mov r2,#0x50
      } // 0207289A mov r2,#0x50
      {
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
      ctx.R14 = 0x020728A1;
      Recomp.PushActiveCall(0x020728A0);
      FUN_0201AC5C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020728A0)) { return; }
      } // 0207289C bl #0x201ac5c
      // R0 is reloaded from R4 before each later call, so each callee gets the same base whatever
      // the previous call left in R0.
      resume_20728A0:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728A0, 3, true);
      uint m0 = ctx.R4; uint m1 = 0; uint m2 = m0 + m1;
      ctx.N = ((int)m2) < 0; ctx.Z = m2 == 0;
      ctx.C = m2 < m0; ctx.V = ((m0 ^ m2) & (m1 ^ m2)) >> 31 != 0;
      ctx.R0 = m2; // 020728A0 add r0,r4,#0x0
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0207150C, true);
      ctx.R14 = 0x020728A7;
      Recomp.PushActiveCall(0x020728A6);
      FUN_0207150C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020728A6)) { return; }
      } // 020728A2 bl #0x207150c
      resume_20728A6:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728A0, 3, true);
      uint m0 = ctx.R4; uint m1 = 0; uint m2 = m0 + m1;
      ctx.N = ((int)m2) < 0; ctx.Z = m2 == 0;
      ctx.C = m2 < m0; ctx.V = ((m0 ^ m2) & (m1 ^ m2)) >> 31 != 0;
      ctx.R0 = m2; // 020728A6 add r0,r4,#0x0
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
      ctx.R14 = 0x020728AD;
      Recomp.PushActiveCall(0x020728AC);
      FUN_0205799C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020728AC)) { return; }
      } // 020728A8 bl #0x205799c
      resume_20728AC:; {
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020728A0, 2, true);
      uint m0 = ctx.R4; uint m1 = 0; uint m2 = m0 + m1;
      ctx.N = ((int)m2) < 0; ctx.Z = m2 == 0;
      ctx.C = m2 < m0; ctx.V = ((m0 ^ m2) & (m1 ^ m2)) >> 31 != 0;
      ctx.R0 = m2; // 020728AC add r0,r4,#0x0
      } // 020728AC add r0,r4,#0x0
      {
      uint b0 = ctx.R13;
      ctx.R4 = Memory.Read32(b0);
      uint b5 = Memory.Read32(b0 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b0, 2, false);
      ctx.R13 = b0 + 8;
      uint target = b5;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      if ((target & ~(uint)1) != lr) {
        uint indirectTarget = target & ~(uint)1;
        // The body range here is 0x0207288E up to 0x020728B3. A popped target in that range is not
        // matched against the resume labels and raises JumpError.
        if (indirectTarget >= funcStart + 2 && indirectTarget < (funcStart + 40)) {
          throw Recomp.JumpError("FUN_0207288C", 0x020728AE, target);
        }
        uint rtsRet = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, rtsRet, lr);
      }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
      return;
      } // 020728AE pop {r4,pc}
    }
    /// <summary>
    /// Walks up to three 0x50-byte entries starting at R0 + 0x600. For each entry it loads the
    /// entry's first word, reads a function address at offset 0x10 of that word's target, and calls
    /// it with R0 = the entry address and R1 = the caller's R1. It stops at the first call that
    /// returns nonzero and returns that value, or returns 0 after three zero results.
    /// </summary>
    public static void FUN_020728B4(RecompContext ctx) {
      Recomp.NoteEntry(0x020728B4);
      const uint funcStart = 0x020728B4;
      uint lr = ctx.R14 & ~(uint)1;
      // entry block — restore from branch if resuming
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020728C6)) { goto resume_20728C6; }
        if (Recomp.TakePendingResume(0x020728D4)) { goto resume_20728D4; }
        if (Recomp.TakePendingResume(0x020728D8)) { goto resume_20728D8; }
        if (Recomp.TakePendingResume(0x020728E0)) { goto resume_20728E0; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728A0, 6, true) + CPUTiming.FetchCycles(0x020728C0, 3, true); // 020728B4 push {r3-r7,lr}
      Recomp.NoteBlock(ctx, 0x020728B4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020728B4);
      }
      uint sp;
      {
      sp = ctx.R13;
      uint addr = sp - 24;
      Memory.Write32(addr, ctx.R3);
      Memory.Write32(addr + 4, ctx.R4);
      Memory.Write32(addr + 8, ctx.R5);
      Memory.Write32(addr + 12, ctx.R6);
      Memory.Write32(addr + 16, ctx.R7);
      Memory.Write32(addr + 20, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
      ctx.R13 = sp - 24;
      } // 020728B4 push {r3-r7,lr}
      {
      // R6 keeps the caller's R1 so every call in the loop gets the same second argument.
      ctx.R6 = ctx.R1; // 020728B6 add r6,r1,#0x0
      } // 020728B6 add r6,r1,#0x0
      {
      ctx.R1 = 6; ctx.R1 = ctx.R1 << 8; // 020728B8 mov r1,#0x600
      } // 020728B8 mov r1,#0x600
      {
      ctx.R2 = 0; // 020728BC mov r2,#0x0
      } // 020728BC mov r2,#0x0
      {
      ctx.R5 = 0; // 020728BE mov r5,#0x0
      } // 020728BE mov r5,#0x0
      {
      // R4 is the base of the entry table, 0x600 bytes past the address passed in R0.
      ctx.R4 = ctx.R0 + ctx.R1; // 020728C0 add r4,r0,r1
      } // 020728C0 add r4,r0,r1
      {
      ctx.R7 = 0x50; // 020728C2 mov r7,#0x50
      } // 020728C2 mov r7,#0x50
      {
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020728D8, true);
      // Jumps to the loop test before any call. With R5 = 0 and R2 = 0 the first test always
      // enters the body.
      goto resume_20728D8;
      } // 020728C4 b #0x20728d8
      resume_20728C6:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728C0, 7, true);
      Recomp.NoteBlock(ctx, 0x020728C6);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020728C6);
      }
      ctx.R0 = ctx.R5; // 020728C6 add r0,r5,#0x0
      // Entry address is R4 + R5 * 0x50. For example, R5 = 2 gives R4 + 0xA0.
      ctx.R0 = ctx.R7 * ctx.R0; // 020728C8 mul r0,r7
      ctx.R0 = ctx.R4 + ctx.R0; // 020728CA add r0,r4,r0
      ctx.R2 = Loads.Word(ctx.R0); // 020728CC ldr r2,[r0,#0x0]
      uint o0 = ctx.R6; uint o1 = 0; uint o2 = o0 + o1;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R1 = o2; // 020728CE add r1,r6,#0x0
      ctx.R2 = Loads.Word(ctx.R2 + 16); // 020728D0 ldr r2,[r2,#0x10]
      }
      {
      ctx.R14 = 0x020728D5;
      uint target = ctx.R2;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      // The target is whatever word was loaded. LookupFunc maps it to a method, and this call is
      // not bracketed with PushActiveCall.
      Recomp.LookupFunc(target)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020728D4)) { return; }
      } // 020728D2 blx r2
      resume_20728D4:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728C0, 2, true);
      ctx.R2 = ctx.R0; // 020728D4 add r2,r0,#0x0
      // R2 holds the call's result for the loop test and as the value returned. R5 counts the
      // entries tried.
      ctx.R5 = ctx.R5 + 1; // 020728D6 add r5,#0x1
      }
      resume_20728D8:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728C0, 2, true);
      // Only N and V are set. The test below uses N == V, a signed R5 >= 3.
      uint m0 = ctx.R5; uint m1 = 3; uint m2 = m0 - m1;
      ctx.N = ((int)m2) < 0;
      ctx.V = ((m0 ^ m1) & (m0 ^ m2)) >> 31 != 0;
      } // 020728D8 cmp r5,#0x3
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020728E0, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020728C0, 2, true);
        // Z is taken from R2, so the loop repeats only while the last result was 0. For results 0
        // then 5, R5 ends at 2 and the routine returns 5 without trying the third entry.
        ctx.Z = ctx.R2 == 0; if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020728C6, true);
        goto resume_20728C6;
        }
      } // 020728DE beq #0x20728c6
      resume_20728E0:; {
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020728E0, 2, true);
      uint o0 = ctx.R2; uint o1 = 0; uint o2 = o0 + o1;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R0 = o2; // 020728E0 add r0,r2,#0x0
      } // 020728E0 add r0,r2,#0x0
      {
      uint b0 = ctx.R13;
      ctx.R3 = Memory.Read32(b0);
      ctx.R4 = Memory.Read32(b0 + 4);
      ctx.R5 = Memory.Read32(b0 + 8);
      ctx.R6 = Memory.Read32(b0 + 12);
      ctx.R7 = Memory.Read32(b0 + 16);
      uint b6 = Memory.Read32(b0 + 20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b0, 6, false);
      ctx.R13 = b0 + 24;
      uint target = b6;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      if ((target & ~(uint)1) != lr) {
        uint indirectTarget = target & ~(uint)1;
        // A popped PC that names one of this routine's labels continues there instead of raising
        // JumpError.
        if (indirectTarget == 0x020728C6) { goto resume_20728C6; }
        if (indirectTarget == 0x020728D4) { goto resume_20728D4; }
        if (indirectTarget == 0x020728D8) { goto resume_20728D8; }
        if (indirectTarget == 0x020728E0) { goto resume_20728E0; }
        if (indirectTarget >= funcStart + 2 && indirectTarget < (funcStart + 48)) {
          throw Recomp.JumpError("FUN_020728B4", 0x020728E2, target);
        }
        uint rtsRet = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, rtsRet, lr);
      }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
      return;
      } // 020728E2 pop {r3-r7,pc}
    }
    /// <summary>
    /// Calls the function whose address sits at offset 0x18 of the word that R0 points to, passing
    /// R0 unchanged. If that returns 0, or the halfword at R0 + 0x44 differs from the caller's R1,
    /// the routine returns 0. Otherwise it calls FUN_02071378 with R0 = the object and R1 = 0, and
    /// returns what that call leaves in R0.
    /// </summary>
    public static void FUN_020728E4(RecompContext ctx) {
      Recomp.NoteEntry(0x020728E4);
      const uint funcStart = 0x020728E4;
      uint lr = ctx.R14 & ~(uint)1;
      // entry block — restore from branch if resuming
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020728F0)) { goto resume_20728F0; }
        if (Recomp.TakePendingResume(0x02072906)) { goto resume_2072906; }
        if (Recomp.TakePendingResume(0x02072908)) { goto resume_2072908; }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728E0, 6, true); // 020728E4 push {r3-r5,lr}
      Recomp.NoteBlock(ctx, 0x020728E4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020728E4);
      }
      uint sp;
      {
      sp = ctx.R13;
      uint addr = sp - 16;
      Memory.Write32(addr, ctx.R3);
      Memory.Write32(addr + 4, ctx.R4);
      Memory.Write32(addr + 8, ctx.R5);
      Memory.Write32(addr + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
      ctx.R13 = sp - 16;
      } // 020728E4 push {r3-r5,lr}
      {
      // R4 keeps the caller's R1 for the later halfword compare, because R1 is reused for the
      // function address.
      ctx.R4 = ctx.R1; // 020728E6 add r4,r1,#0x0
      ctx.R1 = Loads.Word(ctx.R0); // 020728E8 ldr r1,[r0,#0x0]
      uint o0 = ctx.R0; uint o1 = 0; uint o2 = o0 + o1;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R5 = o2; // 020728EA add r5,r0,#0x0
      } // 020728EA add r5,r0,#0x0
      {
      ctx.R1 = Loads.Word(ctx.R1 + 24); // 020728EC ldr r1,[r1,#0x18]
      } // 020728EC ldr r1,[r1,#0x18]
      {
      // At the call R0 is still the object, and R1 holds the target address itself.
      ctx.R14 = 0x020728F1;
      uint target = ctx.R1;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      Recomp.LookupFunc(target)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020728F0)) { return; }
      } // 020728EE blx r1
      resume_20728F0:; {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020728E0, 2, true);
      uint m0 = ctx.R0; uint m1 = 0; uint m2 = m0 - m1;
      ctx.Z = m2 == 0;
      ctx.C = m0 >= m1;
      ctx.V = ((m0 ^ m1) & (m0 ^ m2)) >> 31 != 0;
      } // 020728F0 cmp r0,#0x0
      // A zero result from the indirect call takes the path that returns 0.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072908, true);
        goto resume_2072908;
      } else Scheduler.Cycles += CPUTiming.FetchCycles(0x020728E0, 5, true);
      {
      ctx.R0 = ctx.R5; // 020728F4 add r0,r5,#0x0
      } // 020728F4 add r0,r5,#0x0
      {
      ctx.R0 = ctx.R0 + 68; // 020728F6 add r0,#0x44
      // The halfword at offset 0x44 is compared with the caller's R1. For example, 0x0012 against
      // R1 = 0x12 is equal and goes on to the final call.
      ctx.R0 = Loads.Halfword(ctx.R0); // 020728F8 ldrh r0,[r0,#0x0]
      } // 020728F8 ldrh r0,[r0,#0x0]
      {
      uint m0 = ctx.R0; uint m1 = ctx.R4; uint m2 = m0 - m1;
      ctx.Z = m2 == 0;
      ctx.C = m0 >= m1;
      ctx.V = ((m0 ^ m1) & (m0 ^ m2)) >> 31 != 0;
      } // 020728FA cmp r0,r4
      // A mismatch also ends at the path that returns 0.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072908, true);
        goto resume_2072908;
      } else Scheduler.Cycles += CPUTiming.FetchCycles(0x020728E0, 1, true) + CPUTiming.FetchCycles(0x02072900, 3, true);
      {
      uint o0 = ctx.R5; uint o1 = 0; uint o2 = o0 + o1;
      ctx.C = o2 < o0; ctx.V = ((o0 ^ o2) & (o1 ^ o2)) >> 31 != 0;
      ctx.R0 = o2; // 020728FE add r0,r5,#0x0
      } // 020728FE add r0,r5,#0x0
      {
      uint o2 = 0;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.R1 = o2; // 02072900 mov r1,#0x0
      } // 02072900 mov r1,#0x0
      {
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02071378, true);
      ctx.R14 = 0x02072907;
      Recomp.PushActiveCall(0x02072906);
      FUN_02071378(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072906)) { return; }
      } // 02072902 bl #0x2071378
      // The pop follows the call directly, so R0 returns whatever FUN_02071378 left there.
      resume_2072906:; {
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02072900, 1, true);
      uint b0 = ctx.R13;
      ctx.R3 = Memory.Read32(b0);
      ctx.R4 = Memory.Read32(b0 + 4);
      ctx.R5 = Memory.Read32(b0 + 8);
      uint b4 = Memory.Read32(b0 + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b0, 4, false);
      ctx.R13 = b0 + 16;
      uint target = b4;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      if ((target & ~(uint)1) != lr) {
        uint indirectTarget = target & ~(uint)1;
        // This pop and the one at 0x0207290A recognise the same two labels. Other targets in
        // funcStart+2 up to funcStart+40 raise JumpError.
        if (indirectTarget == 0x020728F0) { goto resume_20728F0; }
        if (indirectTarget == 0x02072908) { goto resume_2072908; }
        if (indirectTarget >= funcStart + 2 && indirectTarget < (funcStart + 40)) {
          throw Recomp.JumpError("FUN_020728E4", 0x02072906, target);
        }
        uint rtsRet = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, rtsRet, lr);
      }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
      return;
      } // 02072906 pop {r3-r5,pc}
      // Both rejection branches arrive here, clear R0 and return 0.
      resume_2072908:; {
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02072900, 2, true);
      uint o2 = 0;
      ctx.N = ((int)o2) < 0; ctx.Z = o2 == 0;
      ctx.R0 = o2; // 02072908 mov r0,#0x0
      } // 02072908 mov r0,#0x0
      {
      uint b0 = ctx.R13;
      ctx.R3 = Memory.Read32(b0);
      ctx.R4 = Memory.Read32(b0 + 4);
      ctx.R5 = Memory.Read32(b0 + 8);
      uint b4 = Memory.Read32(b0 + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(b0, 4, false);
      ctx.R13 = b0 + 16;
      uint target = b4;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
      if ((target & ~(uint)1) != lr) {
        uint indirectTarget = target & ~(uint)1;
        if (indirectTarget == 0x020728F0) { goto resume_20728F0; }
        if (indirectTarget == 0x02072908) { goto resume_2072908; }
        if (indirectTarget >= funcStart + 2 && indirectTarget < (funcStart + 40)) {
          throw Recomp.JumpError("FUN_020728E4", 0x0207290A, target);
        }
        uint rtsRet = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, rtsRet, lr);
      }
      // This is the method's last statement, so it ends after the Thumb bit is set without an
      // explicit return.
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
      } // 0207290A pop {r3-r5,pc}
    }
  }
}
