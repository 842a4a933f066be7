/*
 * Runs three ARM9 Thumb routines against the guest registers in RecompContext, the Memory bus and
 * the cycle Scheduler. Each routine charges fetch, load and jump cycles as it goes, checks for due
 * scheduler events on entry, and saves registers on the guest stack at R13. On exit it restores
 * them and takes the return address from that stack. Guest calls go through Funcs, bracketed by
 * PushActiveCall and PopActiveCall. If a callee leaves Recomp unwinding, the routine either
 * resumes at the call's return label or returns at once, and a later entry with a pending resume
 * jumps straight to that label. FUN_0207A9E4 picks a path from a table word and writes fixed
 * values near 0x021a47f0, while the other two pass a constant to FUN_020B4C00 and then call
 * FUN_020B5788.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads a table word selected by the word at 0x021a47f0 + 32 and takes one of three paths
        /// on it. A value of -1 calls FUN_020CCE08 and stores 240 and 21. A value from 20 to 23
        /// goes through a byte table whose only accepted target is L_0207aa26. Anything else takes
        /// L_0207aa40. The last two paths both call FUN_02078BA8 and finish with the same three
        /// stores; they differ only in the value written at offset 120 (52 or 62).
        /// </summary>
        public static void FUN_0207A9E4(RecompContext ctx)
        {
          Recomp.NoteEntry(0x0207a9e4);
          // Captured before any call overwrites R14; the popped return address is compared with it
          // to tell a plain return from a jump elsewhere. Bit 0 is cleared because it marks Thumb
          // state, not part of the address.
          uint return_addr = ctx.R14 & ~1u;
          // A pending resume skips the prologue and continues right after the call that was
          // interrupted; each resumable label is tried in address order.
          if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0207a9fc)) goto L_0207a9fc;
            if (Recomp.TakePendingResume(0x0207aa14)) goto L_0207aa14;
            if (Recomp.TakePendingResume(0x0207aa1a)) goto L_0207aa1a;
            if (Recomp.TakePendingResume(0x0207aa26)) goto L_0207aa26;
            if (Recomp.TakePendingResume(0x0207aa32)) goto L_0207aa32;
            if (Recomp.TakePendingResume(0x0207aa40)) goto L_0207aa40;
            if (Recomp.TakePendingResume(0x0207aa4e)) goto L_0207aa4e;
          }
          // Entry block
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207a9e0, 10, thumb: true);
          Recomp.NoteBlock(ctx, 0x0207a9e4);
          // Due scheduler events run here, before this routine touches any guest state.
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0207a9e4);
          // Pushes R3, R4, R5 and LR as one 16-byte block with the lowest register at the lowest
          // address; every epilogue below pops them in this same layout.
          uint old_r13 = ctx.R13;
          uint base_addr = old_r13 - 16;
          Memory.Write32(base_addr + 0, ctx.R3);
          Memory.Write32(base_addr + 4, ctx.R4);
          Memory.Write32(base_addr + 8, ctx.R5);
          Memory.Write32(base_addr + 12, ctx.R14);
          // Cycle adjustment for sequential store
          Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
          // R13 moves only after the four stores, and each epilogue reads its pops from this new
          // R13.
          ctx.R13 = old_r13 - 16;
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa60);
          // R4 holds this base for the stores below, and R5 becomes 0xFFFFFFFF (~0) for the
          // compare with -1.
          ctx.R4 = 0x021a47f0;
          ctx.R5 = 0;
          ctx.R0 = Loads.Word(ctx.R4 + 32);
          ctx.R5 = ~ctx.R5;
          // The index is scaled by four to select a word; for example, a value of 3 reads the word
          // at 0x021a4888 + 12.
          ctx.R1 = ctx.R0 << 2;
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa64);
          ctx.R0 = 0x021a4888;
          ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
          // This is CMP R0, #-1. Subtracting 0xFFFFFFFF is the same as adding one, so Z is set
          // only when R0 is 0xFFFFFFFF. The signed greater-than test below holds exactly for 0
          // through 0x7FFFFFFF; for example, 0x80000000 gives N set and V clear, so it fails.
          uint lhs = ctx.R0;
          uint rhs = ctx.R5;
          uint result = lhs - rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = lhs >= rhs;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          // Signed greater than -1, i.e. non-negative: go check for 20 to 23.
          if (!ctx.Z && ctx.N == ctx.V) {
            // Cycle adjustment for branching
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207a9fc, thumb: true);
            goto L_0207a9fc;
          }
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207a9e0, 1, thumb: true);
          // Equal to -1.
          if (ctx.Z) {
            // Cycle adjustment for branching
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207aa14, thumb: true);
            goto L_0207aa14;
          }
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207a9e0, 1, thumb: true);
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0207aa40, thumb: true);
          // Any other negative value.
          goto L_0207aa40;
        L_0207a9fc:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207a9e0, 2, thumb: true) + CPUTiming.FetchCycles(0x0207aa00, 2, thumb: true);
          ctx.R1 = ctx.R0;
          // R1 = value - 20 is compared unsigned with 3. Values 20 to 23 give 0 to 3 and fall
          // through. Values below 20 wrap to a huge unsigned number and, like values above 23,
          // branch to L_0207aa40; for example, 19 gives 0xFFFFFFFF.
          ctx.R1 = ctx.R1 - 20;
          uint lhs22 = ctx.R1;
          uint rhs23 = 3;
          uint result24 = lhs22 - rhs23;
          ctx.Z = result24 == 0;
          ctx.C = lhs22 >= rhs23;
          ctx.V = (int)((lhs22 ^ rhs23) & (lhs22 ^ result24)) < 0;
          // C set with Z clear is the unsigned "higher" test, R1 > 3.
          if (ctx.C && !ctx.Z) {
            // Cycle adjustment for branching
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207aa40, thumb: true);
            goto L_0207aa40;
          }
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa00, 6, thumb: true);
          uint lhs28 = ctx.R1;
          uint rhs29 = 0;
          uint result30 = lhs28 + rhs29;
          ctx.V = (int)((lhs28 ^ result30) & (rhs29 ^ result30)) < 0;
          ctx.R1 = result30;
          // 0x0207aa0a + R1 + 6 reads the byte at 0x0207aa10 + R1, so index 2 reads the byte at
          // 0x0207aa12.
          ctx.R1 = ctx.R1 + 0x0207aa0a;
          ctx.R1 = Memory.Read8(ctx.R1 + 6);
          // Shifting left and then arithmetically right by 16 sign-extends a halfword. A byte from
          // Read8 is at most 255, so R1 keeps the plain byte value.
          ctx.R1 = ctx.R1 << 16;
          uint result33 = (uint)((int)ctx.R1 >> 16);
          ctx.C = (ctx.R1 & 0x8000) != 0;
          ctx.R1 = result33;
          // The target is 0x0207aa12 plus that byte. Only a byte of 20 gives 0x0207aa26, the one
          // handled case; every other target throws SwitchError.
          uint tmp_addr = 0x0207aa12 + ctx.R1;
          Scheduler.Cycles += CPUTiming.JumpCycles(tmp_addr, thumb: true);
          switch (tmp_addr & ~1u) {
            case 0x0207aa26:
              goto L_0207aa26;
            default: throw Recomp.SwitchError("FUN_0207A9E4", 0x0207aa0e, tmp_addr);
          }
        L_0207aa14:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa00, 3, thumb: true);
          // Passes 0 in R0 to FUN_020CCE08.
          uint result40 = 0;
          ctx.N = (int)result40 < 0;
          ctx.Z = result40 == 0;
          ctx.R0 = result40;
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020cce08, thumb: true);
          // LR holds the return address with bit 0 set for Thumb, while the active-call marker and
          // resume label use the even address.
          ctx.R14 = 0x0207aa1b;
          // If the callee is unwinding, this routine resumes at the return label or returns at
          // once, leaving its saved frame on the guest stack.
          Recomp.PushActiveCall(0x0207aa1a);
          Funcs.FUN_020CCE08(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa1a)) goto L_0207aa1a; else return; }
        L_0207aa1a:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207aa00, 3, thumb: true) + CPUTiming.FetchCycles(0x0207aa20, 3, thumb: true);
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa60);
          // The base is reloaded into R0 for the stores of 240 at offset 80 and 21 at offset 72;
          // R4 is not used on this path.
          ctx.R0 = 0x021a47f0;
          ctx.R1 = 240;
          Memory.Write32(ctx.R0 + 80, ctx.R1);
          uint result45 = 21;
          ctx.N = (int)result45 < 0;
          ctx.Z = result45 == 0;
          ctx.R1 = result45;
          Memory.Write32(ctx.R0 + 72, ctx.R1);
          // Restores R3 to R5 from the 16-byte block saved on entry and takes the saved LR as the
          // branch target. R13 is released only after all four reads.
          uint pop_addr46 = ctx.R13;
          ctx.R3 = Memory.Read32(pop_addr46 + 0);
          ctx.R4 = Memory.Read32(pop_addr46 + 4);
          ctx.R5 = Memory.Read32(pop_addr46 + 8);
          uint target46 = Memory.Read32(pop_addr46 + 12);
          // Cycle adjustment for sequential load
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr46, 4, false);
          ctx.R13 = pop_addr46 + 16;
          // Cycle adjustment for branching out of recompiled code
          Scheduler.Cycles += CPUTiming.JumpCycles(target46, thumb: (target46 & 1u) != 0);
          // A target other than the caller's return address is handled as a jump. A known label in
          // this routine continues there, and any other address from 0x0207a9e6 to 0x0207aa6b
          // throws JumpError. Anything outside that range goes to IndirectJump and then TailJump.
          if ((target46 & ~1u) != return_addr) {
            switch (target46 & ~1u) {
              case 0x0207a9fc: goto L_0207a9fc;
              case 0x0207aa14: goto L_0207aa14;
              case 0x0207aa26: goto L_0207aa26;
              case 0x0207aa40: goto L_0207aa40;
            }
            // The unsigned subtraction lets one compare cover both bounds, because an address
            // below the start wraps to a large value; for example, 0x0207a9e0 gives 0xFFFFFFFA and
            // fails the test.
            if ((target46 & ~1u) - 0x0207a9e6u < 0x86u)
              throw Recomp.JumpError("FUN_0207A9E4", 0x0207aa24, target46);
            // R14 is read before IndirectJump runs and is handed to TailJump together with the
            // caller's return address.
            uint saved_lr46 = ctx.R14;
            Recomp.IndirectJump(ctx, target46);
            Recomp.TailJump(ctx, saved_lr46, return_addr);
          }
          // The T bit (0x20) of CPSR is rewritten from bit 0 of the return address, and the other
          // CPSR bits are kept.
          ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target46 & 1u) << 5), 0xFF);
          return;
        L_0207aa26:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa20, 6, thumb: true);
          // When this is reached from the byte table, R4 still holds 0x021a47f0 and R5 still holds
          // 0xFFFFFFFF from the entry block. Stores 52 at offset 120 and 25 at offset 72, then
          // calls FUN_02078BA8.
          ctx.R1 = 52;
          Memory.Write32(ctx.R4 + 120, ctx.R1);
          uint result50 = 25;
          ctx.N = (int)result50 < 0;
          ctx.Z = result50 == 0;
          ctx.R1 = result50;
          Memory.Write32(ctx.R4 + 72, ctx.R1);
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02078ba8, thumb: true);
          ctx.R14 = 0x0207aa33;
          Recomp.PushActiveCall(0x0207aa32);
          Funcs.FUN_02078BA8(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa32)) goto L_0207aa32; else return; }
        L_0207aa32:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207aa20, 7, thumb: true);
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa68);
          // R4 and R5 are used again after FUN_02078BA8, so the store at offset 44 writes whatever
          // R5 holds after the call; on the table path R5 was set to 0xFFFFFFFF at entry. Also
          // clears the word at 0x021a4870 and stores 242 at offset 80.
          ctx.R0 = 0x021a4870;
          Memory.Write32(ctx.R4 + 44, ctx.R5);
          ctx.R1 = 0;
          Memory.Write32(ctx.R0, ctx.R1);
          uint result55 = 242;
          ctx.N = (int)result55 < 0;
          ctx.Z = result55 == 0;
          ctx.R0 = result55;
          Memory.Write32(ctx.R4 + 80, ctx.R0);
          uint pop_addr56 = ctx.R13;
          ctx.R3 = Memory.Read32(pop_addr56 + 0);
          ctx.R4 = Memory.Read32(pop_addr56 + 4);
          ctx.R5 = Memory.Read32(pop_addr56 + 8);
          uint target56 = Memory.Read32(pop_addr56 + 12);
          // Cycle adjustment for sequential load
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr56, 4, false);
          ctx.R13 = pop_addr56 + 16;
          // Cycle adjustment for branching out of recompiled code
          Scheduler.Cycles += CPUTiming.JumpCycles(target56, thumb: (target56 & 1u) != 0);
          if ((target56 & ~1u) != return_addr) {
            switch (target56 & ~1u) {
              case 0x0207a9fc: goto L_0207a9fc;
              case 0x0207aa14: goto L_0207aa14;
              case 0x0207aa26: goto L_0207aa26;
              case 0x0207aa40: goto L_0207aa40;
            }
            if ((target56 & ~1u) - 0x0207a9e6u < 0x86u)
              throw Recomp.JumpError("FUN_0207A9E4", 0x0207aa3e, target56);
            uint saved_lr56 = ctx.R14;
            Recomp.IndirectJump(ctx, target56);
            Recomp.TailJump(ctx, saved_lr56, return_addr);
          }
          ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target56 & 1u) << 5), 0xFF);
          return;
        L_0207aa40:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa40, 7, thumb: true);
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa60);
          // R4 is reloaded because this label is also reached from the popped-target switch, where
          // R4 was just restored from the stack. Stores 62 at offset 120 and keeps 25 in R5 for
          // the store at offset 72 and for the subtraction after the call.
          ctx.R4 = 0x021a47f0;
          ctx.R1 = 62;
          Memory.Write32(ctx.R4 + 120, ctx.R1);
          uint result60 = 25;
          ctx.N = (int)result60 < 0;
          ctx.Z = result60 == 0;
          ctx.R5 = result60;
          Memory.Write32(ctx.R4 + 72, ctx.R5);
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02078ba8, thumb: true);
          ctx.R14 = 0x0207aa4f;
          Recomp.PushActiveCall(0x0207aa4e);
          Funcs.FUN_02078BA8(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa4e)) goto L_0207aa4e; else return; }
        L_0207aa4e:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207aa40, 8, thumb: true);
          // 25 - 26 wraps to 0xFFFFFFFF, so, as on the L_0207aa26 path, the word at offset 44
          // receives -1 when R5 is still 25 after the call.
          uint lhs68 = ctx.R5;
          uint rhs69 = 26;
          uint result70 = lhs68 - rhs69;
          ctx.C = lhs68 >= rhs69;
          ctx.V = (int)((lhs68 ^ rhs69) & (lhs68 ^ result70)) < 0;
          ctx.R5 = result70;
          // Cycle adjustment for reading
          Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207aa68);
          ctx.R0 = 0x021a4870;
          Memory.Write32(ctx.R4 + 44, ctx.R5);
          ctx.R1 = 0;
          Memory.Write32(ctx.R0, ctx.R1);
          uint result75 = 242;
          ctx.N = (int)result75 < 0;
          ctx.Z = result75 == 0;
          ctx.R0 = result75;
          Memory.Write32(ctx.R4 + 80, ctx.R0);
          uint pop_addr76 = ctx.R13;
          ctx.R3 = Memory.Read32(pop_addr76 + 0);
          ctx.R4 = Memory.Read32(pop_addr76 + 4);
          ctx.R5 = Memory.Read32(pop_addr76 + 8);
          uint target76 = Memory.Read32(pop_addr76 + 12);
          // Cycle adjustment for sequential load
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr76, 4, false);
          ctx.R13 = pop_addr76 + 16;
          // Cycle adjustment for branching out of recompiled code
          Scheduler.Cycles += CPUTiming.JumpCycles(target76, thumb: (target76 & 1u) != 0);
          if ((target76 & ~1u) != return_addr) {
            // This return check uses the same labels and the same in-routine range as the two
            // epilogues above; only its JumpError site differs.
            switch (target76 & ~1u) {
              case 0x0207a9fc: goto L_0207a9fc;
              case 0x0207aa14: goto L_0207aa14;
              case 0x0207aa26: goto L_0207aa26;
              case 0x0207aa40: goto L_0207aa40;
            }
            if ((target76 & ~1u) - 0x0207a9e6u < 0x86u)
              throw Recomp.JumpError("FUN_0207A9E4", 0x0207aa5c, target76);
            uint saved_lr76 = ctx.R14;
            Recomp.IndirectJump(ctx, target76);
            Recomp.TailJump(ctx, saved_lr76, return_addr);
          }
          ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target76 & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Pushes R3 and LR, then calls FUN_020B4C00 with 27 in R0. Next it calls FUN_020B5788 with
        /// the registers as the first call left them, and returns through the popped LR.
        /// </summary>
        public static void FUN_0207AA6C(RecompContext ctx)
        {
          Recomp.NoteEntry(0x0207aa6c);
          uint return_addr = ctx.R14 & ~1u;
          if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0207aa74)) goto L_0207aa74;
            if (Recomp.TakePendingResume(0x0207aa78)) goto L_0207aa78;
          }
          // Entry block
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa60, 4, thumb: true);
          Recomp.NoteBlock(ctx, 0x0207aa6c);
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0207aa6c);
          uint old_r13 = ctx.R13;
          // Builds an 8-byte frame of R3 and LR; R3 is restored on exit but not otherwise used.
          uint base_addr = old_r13 - 8;
          Memory.Write32(base_addr + 0, ctx.R3);
          Memory.Write32(base_addr + 4, ctx.R14);
          // Cycle adjustment for sequential store
          Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
          ctx.R13 = old_r13 - 8;
          uint result = 27;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.R0 = result;
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4c00, thumb: true);
          ctx.R14 = 0x0207aa75;
          Recomp.PushActiveCall(0x0207aa74);
          Funcs.FUN_020B4C00(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa74)) goto L_0207aa74; else return; }
        L_0207aa74:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa60, 2, thumb: true);
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020b5788, thumb: true);
          // No register is set between the two calls, so FUN_020B5788 receives R0 to R3 exactly as
          // FUN_020B4C00 left them.
          ctx.R14 = 0x0207aa79;
          Recomp.PushActiveCall(0x0207aa78);
          Funcs.FUN_020B5788(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa78)) goto L_0207aa78; else return; }
        L_0207aa78:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207aa60, 1, thumb: true);
          uint pop_addr = ctx.R13;
          ctx.R3 = Memory.Read32(pop_addr + 0);
          uint target = Memory.Read32(pop_addr + 4);
          // Cycle adjustment for sequential load
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 2, false);
          ctx.R13 = pop_addr + 8;
          // Cycle adjustment for branching out of recompiled code
          Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb: (target & 1u) != 0);
          if ((target & ~1u) != return_addr) {
            // Only addresses from 0x0207aa6e to 0x0207aa79 count as inside this routine. It has no
            // labels to continue at, so any popped target in that range throws JumpError.
            if ((target & ~1u) - 0x0207aa6eu < 12u)
              throw Recomp.JumpError("FUN_0207AA6C", 0x0207aa78, target);
            uint saved_lr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, saved_lr, return_addr);
          }
          ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Follows the same pattern as FUN_0207AA6C, but passes 30 instead of 27 to FUN_020B4C00.
        /// </summary>
        public static void FUN_0207AA7C(RecompContext ctx)
        {
          Recomp.NoteEntry(0x0207aa7c);
          uint return_addr = ctx.R14 & ~1u;
          if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0207aa84)) goto L_0207aa84;
            if (Recomp.TakePendingResume(0x0207aa88)) goto L_0207aa88;
          }
          // Entry block
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa60, 2, thumb: true) + CPUTiming.FetchCycles(0x0207aa80, 2, thumb: true);
          Recomp.NoteBlock(ctx, 0x0207aa7c);
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0207aa7c);
          uint old_r13 = ctx.R13;
          uint base_addr = old_r13 - 8;
          Memory.Write32(base_addr + 0, ctx.R3);
          Memory.Write32(base_addr + 4, ctx.R14);
          // Cycle adjustment for sequential store
          Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
          ctx.R13 = old_r13 - 8;
          uint result = 30;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.R0 = result;
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4c00, thumb: true);
          ctx.R14 = 0x0207aa85;
          Recomp.PushActiveCall(0x0207aa84);
          Funcs.FUN_020B4C00(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa84)) goto L_0207aa84; else return; }
          L_0207aa84:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0207aa80, 2, thumb: true);
          // Cycle adjustment for branching
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020b5788, thumb: true);
          ctx.R14 = 0x0207aa89;
          Recomp.PushActiveCall(0x0207aa88);
          Funcs.FUN_020B5788(ctx);
          Recomp.PopActiveCall();
          // Only yield when actually unwinding.
          if (Recomp.IsUnwinding) { if (Recomp.TryResumeAt(0x0207aa88)) goto L_0207aa88; else return; }
          L_0207aa88:
          // Cycle adjustment for instruction fetch
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207aa80, 1, thumb: true);
          uint pop_addr = ctx.R13;
          ctx.R3 = Memory.Read32(pop_addr + 0);
          uint target = Memory.Read32(pop_addr + 4);
          // Cycle adjustment for sequential load
          Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 2, false);
          ctx.R13 = pop_addr + 8;
          // Cycle adjustment for branching out of recompiled code
          Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb: (target & 1u) != 0);
          if ((target & ~1u) != return_addr) {
            // The in-routine range here is 0x0207aa7e to 0x0207aa89; a popped target in it throws
            // JumpError instead of leaving through IndirectJump.
            if ((target & ~1u) - 0x0207aa7eu < 12u)
              throw Recomp.JumpError("FUN_0207AA7C", 0x0207aa88, target);
            uint saved_lr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, saved_lr, return_addr);
          }
          ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target & 1u) << 5), 0xFF);
        }
    }
}
