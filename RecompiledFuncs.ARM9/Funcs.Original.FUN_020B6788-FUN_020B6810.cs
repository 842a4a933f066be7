/*
 * Three emulated ARM9 routines work on a shared RecompContext, moving values through its registers
 * and flags and through emulated memory for the stack and object fields. Each one charges fetch
 * cycles to the scheduler, runs due events, pushes the registers it uses and the return address,
 * makes its calls, then pops and returns. A resume table at the top lets an unwinding call chain
 * re-enter right after any call. The first routine prepares an object and feeds table values to a
 * callee, the second calls two routines on one object, and the third derives call arguments from
 * signed halfwords and resets one of them.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Takes an object pointer in R0 and returns it in R0. It stores the constant 34651232 as the
    /// object's first word and hands the word at offset 0x10 to FUN_020CFC74. If that field is
    /// nonzero it also passes it to FUN_020BB87C and clears it. It then builds six arguments from a
    /// 16-byte table entry, calls FUN_0205221C, and finally calls FUN_020261C4 and FUN_020CF3B4.
    /// </summary>
    public static void FUN_020B6788(LibRecomp.RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(34301832u);
      // Return address without its Thumb bit; the epilogue compares the popped address with it to
      // tell a plain return from any other jump.
      uint _rc_retAddr = ctx.R14 & ~1u;
      // On re-entry with a resume pending, jumps straight to the matching label and skips the
      // prologue, so the push and the event check don't run again. Most values are call return
      // points; 34301860 is L2, the target of the zero-field branch.
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301846u)) goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301856u)) goto L1;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301860u)) goto L2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301902u)) goto L3;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301908u)) goto L4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301914u)) goto L5;
      }
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301824u, 7, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34301832u);
      // Events due by now run before the block's work, after the entry fetch cost has been
      // charged.
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34301832u);
      }
      // Pushes R1 to R5 and R14 as one 24-byte block, lowest register at the lowest address, then
      // lowers SP. The R1 and R2 slots are reused for the outgoing stack arguments at L2, so those
      // two registers come back from the pop holding the argument values rather than the caller's.
      uint addr_0 = ctx.R13;
      uint tmp_lsm_base_rw = addr_0 - 0x18u;
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x0u, ctx.R1);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x4u, ctx.R2);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x8u, ctx.R3);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0xcu, ctx.R4);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x10u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x14u, ctx.R14);
      // The cost of the six consecutive word stores from this base is reduced by what
      // SequentialSaving returns.
      NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rw, 6, true);
      ctx.R13 = addr_0 - 24u;
      // Copies R0 into R4 by adding zero; with a zero operand C and V always end false, and N and
      // Z follow the pointer.
      uint op1_1 = ctx.R0;
      uint op2_1 = 0u;
      uint result_1 = op1_1 + op2_1;
      ctx.N = (result_1 >> 31) != 0;
      ctx.Z = result_1 == 0u;
      ctx.C = result_1 < op1_1;
      ctx.V = ((int)((op1_1 ^ result_1) & (op2_1 ^ result_1)) < 0);
      ctx.R4 = result_1;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301920u);
      ctx.R0 = 34651232u;
      NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
      ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 0x10u));
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34405492u, true);
      // Each call sets R14 to its resume address plus one; bit 0 is what the epilogue later copies
      // into the Thumb bit. For example, 34301846 becomes 34301847.
      ctx.R14 = 34301847u;
      // Registers the call on the active-call stack. After the call returns, if an unwind is in
      // progress and TryResumeAt doesn't claim this return point, the routine returns at once and
      // skips the rest of its body.
      LibRecomp.ARM9.Recomp.PushActiveCall(34301846u);
      Funcs.FUN_020CFC74(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301846u)) return;
L0:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301824u, 3, true);
      // Reloads the field because R0 now holds what FUN_020CFC74 left there. A zero field branches
      // to L2, so FUN_020BB87C only ever receives a nonzero value.
      ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 0x10u));
      uint op1_2 = ctx.R0;
      uint op2_2 = 0u;
      uint result_2 = op1_2 - op2_2;
      ctx.N = (result_2 >> 31) != 0;
      ctx.Z = result_2 == 0u;
      ctx.C = op1_2 >= op2_2;
      ctx.V = ((int)((op1_2 ^ op2_2) & (op1_2 ^ result_2)) < 0);
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34301860u, true);
        goto L2;
      }
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301824u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34322556u, true);
      ctx.R14 = 34301857u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301856u);
      Funcs.FUN_020BB87C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301856u)) return;
L1:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301856u, 2, true);
      // Clears offset 0x10 once FUN_020BB87C has been given its value.
      ctx.R0 = 0u;
      NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
L2:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301856u, 14, true);
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301888u, 7, true);
      // Takes the signed halfword at offset 2 of the record pointed to by offset 0xC as an index
      // and scales it by 16 into R3. The four constants address one table at entry offsets 0, 2, 6
      // and 4. For index 3, R3 is 48 and the entry starts at 34542804.
      ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 0xcu));
      ctx.R0 = 2u;
      ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R0));
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301924u);
      ctx.R1 = 34542756u;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301928u);
      ctx.R2 = 34542758u;
      ctx.R3 = ctx.R0 << 4;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301932u);
      ctx.R0 = 34542762u;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301936u);
      ctx.R5 = 34542760u;
      // The arguments come out as R1 = entry+0, R2 = entry+2, R3 = entry+4 shifted left 4, stack
      // word 0 = entry+6 shifted left 4 and stack word 1 = 0. R0 is the word 0x4C past 34741492.
      ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R0 + ctx.R3));
      ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R3));
      ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R2 + ctx.R3));
      ctx.R0 = ctx.R0 << 4;
      // The two stack arguments go into the lowest frame slots, the ones the prologue filled with
      // R1 and R2.
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      ctx.R0 = 0u;
      NTRModern.ARM9.Memory.Write32((ctx.R13 + 0x4u), ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301940u);
      ctx.R0 = 34741492u;
      ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R5 + ctx.R3));
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4cu);
      // This is a shift that sets flags. C takes bit 28 of the unshifted value, the last bit
      // pushed out by a left shift of 4, and V is left unchanged.
      uint op1_3 = ctx.R3;
      uint op2_3 = 4u;
      uint result_3 = op1_3 << (int)op2_3;
      ctx.N = (result_3 >> 31) != 0;
      ctx.Z = result_3 == 0u;
      ctx.C = (op1_3 & 0x10000000u) != 0u;
      ctx.R3 = result_3;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33890844u, true);
      ctx.R14 = 34301903u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301902u);
      Funcs.FUN_0205221C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301902u)) return;
L3:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301888u, 3, true);
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(34301944u);
      // FUN_020261C4 receives only this fixed address in R0 and nothing from the object.
      ctx.R0 = 35216216u;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33710532u, true);
      ctx.R14 = 34301909u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301908u);
      Funcs.FUN_020261C4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301908u)) return;
L4:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301888u, 3, true);
      // R0 gets the object pointer back from R4, which relies on the earlier calls leaving R4 as
      // it was.
      uint op1_4 = ctx.R4;
      uint op2_4 = 0u;
      uint result_4 = op1_4 + op2_4;
      ctx.N = (result_4 >> 31) != 0;
      ctx.Z = result_4 == 0u;
      ctx.C = result_4 < op1_4;
      ctx.V = ((int)((op1_4 ^ result_4) & (op2_4 ^ result_4)) < 0);
      ctx.R0 = result_4;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34403252u, true);
      ctx.R14 = 34301915u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301914u);
      Funcs.FUN_020CF3B4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301914u)) return;
L5:
      NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301888u, 2, true);
      // Returns the object pointer in R0.
      uint op1_5 = ctx.R4;
      uint op2_5 = 0u;
      uint result_5 = op1_5 + op2_5;
      ctx.N = (result_5 >> 31) != 0;
      ctx.Z = result_5 == 0u;
      ctx.C = result_5 < op1_5;
      ctx.V = ((int)((op1_5 ^ result_5) & (op2_5 ^ result_5)) < 0);
      ctx.R0 = result_5;
      // Pops the six words pushed at entry. R1 and R2 receive the stored arguments, R3 to R5 the
      // caller's values, and the sixth word becomes the return target.
      uint tmp_lsm_base_rd2 = ctx.R13;
      ctx.R1 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x0u));
      ctx.R2 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x4u));
      ctx.R3 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x8u));
      ctx.R4 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0xcu));
      ctx.R5 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x10u));
      uint _t2 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x14u));
      NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rd2, 6, false);
      ctx.R13 = ctx.R13 + 0x18u;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(_t2, ((_t2 & 1u) != 0u));
      // A mismatched address is handled in order. The L2 address re-enters the body there. Any
      // address from 34301834 to 34301947 throws JumpError. Anything else runs as an indirect jump
      // followed by TailJump to the entry return address. The range test uses unsigned wraparound,
      // so an address below 34301834 underflows to a huge value and fails the < 114 check.
      if ((_t2 & ~1u) != _rc_retAddr) {
        if ((_t2 & ~1u) == 34301860u) goto L2;
        if ((_t2 & ~1u) - 34301834u < 114u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6788", 34301916u, _t2);
        uint __tailLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t2);
        LibRecomp.ARM9.Recomp.TailJump(ctx, __tailLR, _rc_retAddr);
      }
      // Copies bit 0 of the return address into CPSR bit 5, the Thumb bit, so the caller continues
      // in the state its return address encodes.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t2 & 1) << 5), 0xff);
      return;
    }

    /// <summary>
    /// Takes an object pointer in R0, passes it to FUN_020CF3B4 and then to FUN_0205799C, and
    /// returns it in R0. Only R4 and R14 are saved, and R4 carries the pointer across both calls.
    /// </summary>
    public static void FUN_020B67FC(LibRecomp.RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(34301948u);
      uint _rc_retAddr = ctx.R14 & ~1u;
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301956u)) goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301962u)) goto L1;
      }
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301920u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301952u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34301948u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34301948u);
      }
      // The frame is eight bytes: R4 at SP-8 and R14 at SP-4, read back in the same order at L1.
      uint addr_0 = ctx.R13;
      uint tmp_lsm_base_rw = addr_0 - 0x8u;
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x0u, ctx.R4);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x4u, ctx.R14);
      NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rw, 2, true);
      ctx.R13 = addr_0 - 8u;
      uint op1_1 = ctx.R0;
      uint op2_1 = 0u;
      uint result_1 = op1_1 + op2_1;
      ctx.N = (result_1 >> 31) != 0;
      ctx.Z = result_1 == 0u;
      ctx.C = result_1 < op1_1;
      ctx.V = ((int)((op1_1 ^ result_1) & (op2_1 ^ result_1)) < 0);
      ctx.R4 = result_1;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34403252u, true);
      ctx.R14 = 34301957u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301956u);
      Funcs.FUN_020CF3B4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301956u)) return;
L0:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301952u, 3, true);
      // Reloads R0 from R4 because FUN_020CF3B4 leaves its own result in R0.
      uint op1_2 = ctx.R4;
      uint op2_2 = 0u;
      uint result_2 = op1_2 + op2_2;
      ctx.N = (result_2 >> 31) != 0;
      ctx.Z = result_2 == 0u;
      ctx.C = result_2 < op1_2;
      ctx.V = ((int)((op1_2 ^ result_2) & (op2_2 ^ result_2)) < 0);
      ctx.R0 = result_2;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
      ctx.R14 = 34301963u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301962u);
      Funcs.FUN_0205799C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301962u)) return;
L1:
      NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301952u, 2, true);
      uint op1_3 = ctx.R4;
      uint op2_3 = 0u;
      uint result_3 = op1_3 + op2_3;
      ctx.N = (result_3 >> 31) != 0;
      ctx.Z = result_3 == 0u;
      ctx.C = result_3 < op1_3;
      ctx.V = ((int)((op1_3 ^ result_3) & (op2_3 ^ result_3)) < 0);
      ctx.R0 = result_3;
      uint tmp_lsm_base_rd2 = ctx.R13;
      ctx.R4 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x0u));
      uint _t2 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x4u));
      NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rd2, 2, false);
      ctx.R13 = ctx.R13 + 0x8u;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(_t2, ((_t2 & 1u) != 0u));
      if ((_t2 & ~1u) != _rc_retAddr) {
        // Only addresses from 34301950 to 34301965 throw here. There is no resume label to match
        // first, so every other mismatch goes through IndirectJump and TailJump.
        if ((_t2 & ~1u) - 34301950u < 16u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B67FC", 34301964u, _t2);
        uint __tailLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t2);
        LibRecomp.ARM9.Recomp.TailJump(ctx, __tailLR, _rc_retAddr);
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t2 & 1) << 5), 0xff);
      return;
    }

    /// <summary>
    /// Takes an object pointer in R0 and calls FUN_020D0930 with R1 set to 5, 6 and 7 in turn. Each
    /// of those calls is followed by FUN_020D03CC with values derived from the signed halfwords at
    /// offsets 30 and 28 of the record at offset 0xC. Afterwards the halfword at 30 is zeroed
    /// unless it lies in 0 to 15, and R0 returns either 0 or that kept value.
    /// </summary>
    public static void FUN_020B6810(LibRecomp.RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(34301968u);
      uint _rc_retAddr = ctx.R14 & ~1u;
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34301984u)) goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302016u)) goto L1;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302024u)) goto L2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302040u)) goto L3;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302048u)) goto L4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302062u)) goto L5;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34302074u)) goto L6;
      }
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301952u, 8, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34301968u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34301968u);
      }
      // Pushes R4, R5, R6 and R14. R5 keeps the object pointer and R6 the offset 30. R4 holds
      // first the halfword at 30 and later the offset 28, and all three are relied on to survive
      // the calls.
      uint addr_0 = ctx.R13;
      uint tmp_lsm_base_rw = addr_0 - 0x10u;
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x0u, ctx.R4);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x4u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0x8u, ctx.R6);
      NTRModern.ARM9.Memory.Write32(tmp_lsm_base_rw + 0xcu, ctx.R14);
      NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rw, 4, true);
      ctx.R13 = addr_0 - 16u;
      // Copies R0 to R5 by adding zero. Only C and V are written, both false, because the
      // following move of 5 sets N and Z.
      uint op1_1 = ctx.R0;
      uint op2_1 = 0u;
      uint result_1 = op1_1 + op2_1;
      ctx.C = result_1 < op1_1;
      ctx.V = ((int)((op1_1 ^ result_1) & (op2_1 ^ result_1)) < 0);
      ctx.R5 = result_1;
      ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 0xcu));
      ctx.R6 = 30u;
      ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R6));
      uint op1_2 = 5u;
      ctx.N = (op1_2 >> 31) != 0;
      ctx.Z = op1_2 == 0u;
      ctx.R1 = op1_2;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34408752u, true);
      ctx.R14 = 34301985u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34301984u);
      Funcs.FUN_020D0930(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34301984u)) return;
L0:
      NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34301984u, 16, true);
      // Computes the truncating remainder of R4 divided by 4. R2 starts as the sign bit. R4
      // shifted left 30 keeps its low two bits; subtracting the sign and rotating right by R6 (30)
      // brings them back, and adding the sign gives the remainder. So 5 gives 1, -1 gives -1 and
      // -6 gives -2.
      ctx.R2 = ctx.R4 >> 31;
      ctx.R1 = ctx.R4 << 30;
      uint op1_4 = ctx.R1;
      uint op2_4 = ctx.R2;
      uint result_4 = op1_4 - op2_4;
      ctx.C = op1_4 >= op2_4;
      ctx.R1 = result_4;
      ctx.R1 = LibRecomp.Shifter.ROR(ctx.R1, (ctx.R6 & 0xffu));
      ctx.R2 = ctx.R2 + ctx.R1;
      // R1 becomes the remainder times 48, and 40 is added further down.
      ctx.R1 = 48u;
      uint result_6 = ctx.R2 * ctx.R1;
      ctx.R1 = result_6;
      // Computes the quotient. The shift pair yields 3 for a negative R4 and 0 otherwise, and
      // adding that before an arithmetic shift right by 2 rounds toward zero. For example, -6
      // becomes -3 and then -1, while 6 gives 1.
      uint op1_7 = (uint)((int)ctx.R4 >> 1);
      uint op1_8 = op1_7;
      uint op2_8 = 30u;
      uint result_8 = op1_8 >> (int)op2_8;
      ctx.R2 = result_8;
      ctx.R2 = ctx.R4 + ctx.R2;
      uint op1_10 = (uint)((int)ctx.R2 >> 2);
      ctx.R2 = op1_10;
      // R2 becomes the quotient times 32 plus 48. For R4 = 6, the call gets R1 = 2×48+40 = 136 and
      // R2 = 1×32+48 = 80. For R4 = -6, it gets R1 = -56 and R2 = 16. R0 is whatever FUN_020D0930
      // left in it.
      ctx.R2 = ctx.R2 << 5;
      ctx.R1 = ctx.R1 + 0x28u;
      uint op1_11 = ctx.R2;
      uint op2_11 = 48u;
      uint result_11 = op1_11 + op2_11;
      ctx.N = (result_11 >> 31) != 0;
      ctx.Z = result_11 == 0u;
      ctx.C = result_11 < op1_11;
      ctx.V = ((int)((op1_11 ^ result_11) & (op2_11 ^ result_11)) < 0);
      ctx.R2 = result_11;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34407372u, true);
      ctx.R14 = 34302017u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34302016u);
      Funcs.FUN_020D03CC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34302016u)) return;
L1:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302016u, 4, true);
      uint op1_12 = ctx.R5;
      uint op2_12 = 0u;
      uint result_12 = op1_12 + op2_12;
      ctx.C = result_12 < op1_12;
      ctx.V = ((int)((op1_12 ^ result_12) & (op2_12 ^ result_12)) < 0);
      ctx.R0 = result_12;
      uint op1_13 = 6u;
      ctx.N = (op1_13 >> 31) != 0;
      ctx.Z = op1_13 == 0u;
      ctx.R1 = op1_13;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34408752u, true);
      ctx.R14 = 34302025u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34302024u);
      Funcs.FUN_020D0930(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34302024u)) return;
L2:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302016u, 8, true);
      // R4 now holds the offset 28 and keeps it through L4, where the same halfword is read again.
      // R1 gets the halfword times 16 plus 49 and R2 gets 12; a halfword of 3 gives R1 = 97.
      ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 0xcu));
      ctx.R4 = 28u;
      ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R4));
      ctx.R2 = 12u;
      ctx.R1 = ctx.R1 << 4;
      uint op1_14 = ctx.R1;
      uint op2_14 = 49u;
      uint result_14 = op1_14 + op2_14;
      ctx.N = (result_14 >> 31) != 0;
      ctx.Z = result_14 == 0u;
      ctx.C = result_14 < op1_14;
      ctx.V = ((int)((op1_14 ^ result_14) & (op2_14 ^ result_14)) < 0);
      ctx.R1 = result_14;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34407372u, true);
      ctx.R14 = 34302041u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34302040u);
      Funcs.FUN_020D03CC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34302040u)) return;
L3:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302016u, 4, true);
      uint op1_15 = ctx.R5;
      uint op2_15 = 0u;
      uint result_15 = op1_15 + op2_15;
      ctx.C = result_15 < op1_15;
      ctx.V = ((int)((op1_15 ^ result_15) & (op2_15 ^ result_15)) < 0);
      ctx.R0 = result_15;
      uint op1_16 = 7u;
      ctx.N = (op1_16 >> 31) != 0;
      ctx.Z = op1_16 == 0u;
      ctx.R1 = op1_16;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34408752u, true);
      ctx.R14 = 34302049u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34302048u);
      Funcs.FUN_020D0930(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34302048u)) return;
L4:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302048u, 7, true);
      // Reads the same halfword as at L2, now adding 50 and with R2 = 1; a halfword of 3 gives 98.
      ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 0xcu));
      ctx.R2 = 1u;
      ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R4));
      ctx.R1 = ctx.R1 << 4;
      uint op1_17 = ctx.R1;
      uint op2_17 = 50u;
      uint result_17 = op1_17 + op2_17;
      ctx.N = (result_17 >> 31) != 0;
      ctx.Z = result_17 == 0u;
      ctx.C = result_17 < op1_17;
      ctx.V = ((int)((op1_17 ^ result_17) & (op2_17 ^ result_17)) < 0);
      ctx.R1 = result_17;
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34407372u, true);
      ctx.R14 = 34302063u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34302062u);
      Funcs.FUN_020D03CC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34302062u)) return;
L5:
      NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302048u, 4, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 0xcu));
      // Re-reads the halfword at offset 30 and compares it unsigned with 16. A sign-extended
      // negative value is a large unsigned number, so it is reset just like 16 and above. A value
      // of 15 is kept, while 16 or -1 is overwritten with 0 at offset 0x1E, the same halfword.
      ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R6));
      uint op1_18 = ctx.R0;
      uint op2_18 = 16u;
      uint result_18 = op1_18 - op2_18;
      ctx.N = (result_18 >> 31) != 0;
      ctx.Z = result_18 == 0u;
      ctx.C = op1_18 >= op2_18;
      ctx.V = ((int)((op1_18 ^ op2_18) & (op1_18 ^ result_18)) < 0);
      if (!ctx.C) {
        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(34302074u, true);
      } else {
        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302048u, 2, true);
        uint op1_19 = 0u;
        ctx.N = (op1_19 >> 31) != 0;
        ctx.Z = op1_19 == 0u;
        ctx.R0 = op1_19;
        NTRModern.ARM9.Memory.Write16(ctx.R1 + 0x1eu, (ushort)ctx.R0);
      }
L6:
      uint _t2;
      // The pop sits in a loop so that a popped address equal to L6 repeats the pop from the new
      // SP, acting as a jump back to this label. Any other mismatch from 34301970 to 34302075
      // throws JumpError.
      while (true) {
        NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34302048u, 1, true);
        uint tmp_lsm_base_rd2 = ctx.R13;
        ctx.R4 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x0u));
        ctx.R5 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x4u));
        ctx.R6 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0x8u));
        _t2 = NTRModern.ARM9.Memory.Read32((tmp_lsm_base_rd2 + 0xcu));
        NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_lsm_base_rd2, 4, false);
        ctx.R13 = ctx.R13 + 0x10u;
        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(_t2, ((_t2 & 1u) != 0u));
        if ((_t2 & ~1u) != _rc_retAddr) {
          if ((_t2 & ~1u) == 34302074u) continue;
          if ((_t2 & ~1u) - 34301970u < 106u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6810", 34302074u, _t2);
          uint __tailLR = ctx.R14;
          LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t2);
          LibRecomp.ARM9.Recomp.TailJump(ctx, __tailLR, _rc_retAddr);
        }
        break;
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t2 & 1) << 5), 0xff);
      return;
    }
  }
}
