/*
 * Sets or clears one bit of the 32-bit word at 0x0219C078 + 0x48, with R0 giving the bit number
 * and R1 choosing the action: a nonzero R1 sets the bit and a zero R1 clears it. The word is
 * written back only when the bit actually changes. R0 returns 1 when the bit changed and 0 when it
 * already had the requested value. Scheduler.Cycles is charged for each simulated fetch, load and
 * jump, and events that are due are serviced at entry. The exit path compares R14 with the entry
 * return address and the local labels before it falls back to an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      public static void FUN_0205C0EC(RecompContext ctx) {
        Recomp.NoteEntry(0x0205C0ECu);
        // Bit 0 of R14 carries the caller's Thumb state. It is masked off here for address
        // comparisons but kept for the CPSR update at the end.
        uint ReturnAddress = ctx.R14 & ~1u;
        // When execution resumes partway through the function, control jumps straight to the saved
        // label and skips the entry cycle charge and event check.
        if (Recomp.HasPendingResume) {
          if (Recomp.TakePendingResume(0x0205C100u)) goto L_0205C100;
          if (Recomp.TakePendingResume(0x0205C10Cu)) goto L_0205C10C;
          if (Recomp.TakePendingResume(0x0205C11Cu)) goto L_0205C11C;
          if (Recomp.TakePendingResume(0x0205C128u)) goto L_0205C128;
          if (Recomp.TakePendingResume(0x0205C12Au)) goto L_0205C12A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C0E0u, 2, true);
        Recomp.NoteBlock(ctx, 0x0205C0ECu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C0ECu);
        var r1 = ctx.R1;
        var r0 = 0u;
        var n = r1 - r0;
        ctx.Z = n == 0;
        // C is always set here because every unsigned value is >= 0. Z alone picks the path: a
        // zero R1 goes to the clear path at L_0205C10C and any other value stays on the set path.
        ctx.C = r1 >= r0;
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C10Cu, true);
          goto L_0205C10C;
        }
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205C0E0u, 7, true);
        ctx.R3 = 1u;
        // Only the low byte of R0 is used as the shift amount. For example, R0 = 5 gives the mask
        // 0x20.
        ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFFu);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C130u);
        ctx.R0 = 0x0219C078u;
        // R1 starts as the result 1 and is zeroed below if the bit is already set. A zero R1 skips
        // the store.
        ctx.R1 = 1u;
        ctx.R0 = Loads.Word(ctx.R0 + 0x48u);
        var temp = ctx.R0 & ctx.R3;
        ctx.Z = temp == 0;
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C100u, true);
          goto L_0205C100;
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C0E0u, 1, true);
          ctx.R1 = 0u;
        }
L_0205C100:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C100u, 2, true);
        var r11 = ctx.R1;
        ctx.Z = r11 == 0;
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C12Au, true);
          goto L_0205C12A;
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C100u, 4, true);
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C130u);
          ctx.R0 = 0x0219C078u;
          ctx.R2 = Loads.Word(ctx.R0 + 0x48u);
          // The set path ORs the mask into a fresh read of the word. R0 still holds the base
          // 0x0219C078 for the store at L_0205C128.
          ctx.R2 = ctx.R2 | ctx.R3;
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C128u, true);
          goto L_0205C128;
        }
L_0205C10C:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205C100u, 7, true);
        ctx.R2 = 1u;
        ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFFu);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C130u);
        ctx.R0 = 0x0219C078u;
        // The clear path mirrors the set path: R1 stays 1 only when the bit is currently set. For
        // example, word 0x24 with R0 = 2 gives mask 0x4, and the test is nonzero.
        ctx.R1 = 1u;
        ctx.R0 = Loads.Word(ctx.R0 + 0x48u);
        var temp1 = ctx.R0 & ctx.R2;
        ctx.Z = temp1 == 0;
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C11Cu, true);
          goto L_0205C11C;
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C100u, 1, true);
          ctx.R1 = 0u;
        }
L_0205C11C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C100u, 2, true);
        var r12 = ctx.R1;
        ctx.Z = r12 == 0;
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C12Au, true);
          goto L_0205C12A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C120u, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C130u);
        ctx.R0 = 0x0219C078u;
        // Clearing ANDs the word with the inverted mask, so word 0x24 and mask 0x4 store 0x20.
        ctx.R2 = ~ctx.R2;
        ctx.R3 = Loads.Word(ctx.R0 + 0x48u);
        ctx.R2 = ctx.R2 & ctx.R3;
L_0205C128:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C120u, 1, true);
        Memory.Write32(ctx.R0 + 0x48u, ctx.R2);
L_0205C12A:
        while (true) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C120u, 2, true);
          r1 = ctx.R1;
          r0 = 0u;
          // Adding zero copies R1 into R0 as the return value and sets N, Z, C and V the way the
          // ARM add does.
          var r = r1 + r0;
          ctx.N = (int)r < 0;
          ctx.Z = r == 0u;
          ctx.C = r < r1;
          ctx.V = (int)((r1 ^ r) & (r0 ^ r)) < 0;
          ctx.R0 = r;
          var jumpAddress = ctx.R14;
          Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1u) != 0u);
          if ((jumpAddress & ~1u) == ReturnAddress) break;
          switch (jumpAddress & ~1u) {
            case 0x0205C100u: goto L_0205C100;
            case 0x0205C10Cu: goto L_0205C10C;
            case 0x0205C11Cu: goto L_0205C11C;
            case 0x0205C128u: goto L_0205C128;
            case 0x0205C12Au: goto L_0205C12A;
            default: {
              // Unsigned subtraction wraps addresses below 0x0205C0EE to large values. The test
              // therefore only catches targets from 0x0205C0EE to 0x0205C133 that are not one of
              // the labels above.
              if ((jumpAddress & ~1u) - 0x0205C0EEu < 0x0000046u) throw Recomp.JumpError("FUN_0205C0EC", 0x0205C12Cu, jumpAddress);
              var returnAddress = ctx.R14;
              Recomp.IndirectJump(ctx, jumpAddress);
              // Any other target runs as an indirect jump, and TailJump is then given both the
              // current R14 and the entry return address.
              Recomp.TailJump(ctx, returnAddress, ReturnAddress);
              break;
            }
          };
          break;
        };
        // The Thumb flag in bit 5 of CPSR is rewritten from bit 0 of R14, so execution continues
        // in the state the caller used.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
      }
    }
  }
}
