/*
 * Runs one ARM Thumb routine against the registers in RecompContext and emulated memory, and
 * charges each step's CPU cycles to Scheduler. It saves R3–R6 and the return address, keeps the R0
 * argument in R5 and the R1 argument in R4, then makes a fixed series of calls. One of those calls
 * returns a pointer to a structure, and the routine branches on a signed halfword read from it.
 * That halfword, the R1 argument and a three-byte table choose one of three call sequences. Every
 * path that isn't unwound ends with two FUN_020B63AC calls that take stack arguments, then pops
 * the saved registers to return.
 */
using LibRecomp;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Takes a pointer in ctx.R0 and a value in ctx.R1 and uses ctx.R13 as the stack pointer. On a
    /// normal exit it restores R3–R6 and R13.
    /// </summary>
    public static void FUN_020B892C(RecompContext ctx)
    {
      NoteEntry(34310444u);
      // The caller's return address with the Thumb bit cleared. At exit the popped address is
      // compared with it to tell an ordinary return from a jump elsewhere.
      uint args = ctx.R14 & 0xfffffffeu;
      // When a resume is pending, control jumps straight to the label whose address matches and
      // skips the prologue. The addresses are the return points after each call plus the branch
      // targets and loop heads.
      if (HasPendingResume)
      {
        if (TakePendingResume(34310458u)) goto L0;
        if (TakePendingResume(34310464u)) goto L1;
        if (TakePendingResume(34310470u)) goto L2;
        if (TakePendingResume(34310480u)) goto L3;
        if (TakePendingResume(34310512u)) goto L4;
        if (TakePendingResume(34310522u)) goto L5;
        if (TakePendingResume(34310524u)) goto L6;
        if (TakePendingResume(34310528u)) goto L7;
        if (TakePendingResume(34310540u)) goto L8;
        if (TakePendingResume(34310544u)) goto L9;
        if (TakePendingResume(34310546u)) goto L10;
        if (TakePendingResume(34310554u)) goto L11;
        if (TakePendingResume(34310558u)) goto L12;
        if (TakePendingResume(34310560u)) goto L13;
        if (TakePendingResume(34310568u)) goto L14;
        if (TakePendingResume(34310572u)) goto L15;
        if (TakePendingResume(34310576u)) goto L16;
        if (TakePendingResume(34310586u)) goto L17;
        if (TakePendingResume(34310592u)) goto L18;
        if (TakePendingResume(34310598u)) goto L19;
        if (TakePendingResume(34310624u)) goto L20;
        if (TakePendingResume(34310644u)) goto L21;
      }
      // Charges the first block's fetches and records the block. Scheduled events run here once
      // the cycle count reaches Scheduler.NextEvent, and the same check repeats at each loop head.
      Scheduler.Cycles += FetchCycles(34310432u, 7, true);
      NoteBlock(ctx, 34310444u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34310444u);
      uint sp = ctx.R13;
      // Pushes R3, R4, R5, R6 and the return address as five consecutive words from sp-20 up to
      // sp-4, lowest register at the lowest address, matching the pop after L21.
      uint addr_stack0 = sp - 20u;
      Memory.Write32(addr_stack0, ctx.R3);
      Memory.Write32(addr_stack0 + 4u, ctx.R4);
      Memory.Write32(addr_stack0 + 8u, ctx.R5);
      Memory.Write32(addr_stack0 + 12u, ctx.R6);
      Memory.Write32(addr_stack0 + 16u, ctx.R14);
      // The five stores are sequential, so the saving that SequentialSaving reports for them is
      // taken back off the cycle count.
      Scheduler.Cycles -= SequentialSaving(addr_stack0, 5, true);
      ctx.R13 = sp - 20u;
      // Reserves three more words for the stack arguments written before each FUN_020B63AC call.
      // They are released before the final pop.
      ctx.R13 = ctx.R13 - 12u;
      // R5 keeps the pointer argument for most of the function because R0 is overwritten by each
      // call's result.
      ctx.R5 = ctx.R0;
      Scheduler.Cycles += ReadWordCycles(34310648u);
      ctx.R0 = 35216216u;
      // Copies R1 into R4 as an add of zero that also sets the flags. R4 carries this value across
      // three calls until the tests after L3.
      uint cmnLhs_0 = ctx.R1;
      uint cmnRhs_0 = 0u;
      uint cmnResult_0 = (uint)((int)cmnLhs_0 + (int)cmnRhs_0);
      ctx.N = (int)cmnResult_0 < 0;
      ctx.Z = (cmnResult_0 == 0u);
      ctx.C = (cmnResult_0 < cmnLhs_0);
      ctx.V = (((int)((cmnLhs_0 ^ cmnResult_0) & (cmnRhs_0 ^ cmnResult_0))) < 0);
      ctx.R4 = cmnResult_0;
      Scheduler.Cycles += JumpCycles(33710456u, true);
      // R14 gets the return point with bit 0 set as the Thumb marker, and PushActiveCall records
      // the call site for the length of the call.
      ctx.R14 = 34310459u;
      PushActiveCall(34310458u);
      FUN_02026178(ctx);
      PopActiveCall();
      // If an unwind is in progress and TryResumeAt does not accept this return point, the
      // function leaves at once without restoring registers or the stack.
      if (IsUnwinding && !TryResumeAt(34310458u)) return;
    L0:
      Scheduler.Cycles += FetchCycles(34310432u, 3, true);
      // Sets R0 to 7 with N and Z updated; that is FUN_0205A428's only argument.
      uint r14_poststep_1 = 7u;
      ctx.N = (int)r14_poststep_1 < 0;
      ctx.Z = (r14_poststep_1 == 0u);
      ctx.R0 = r14_poststep_1;
      Scheduler.Cycles += JumpCycles(33924136u, true);
      ctx.R14 = 34310465u;
      PushActiveCall(34310464u);
      FUN_0205A428(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310464u)) return;
    L1:
      Scheduler.Cycles += FetchCycles(34310464u, 3, true);
      uint a_2 = ctx.R5;
      uint b_2 = 0u;
      uint c_2 = a_2 + b_2;
      ctx.N = (int)c_2 < 0;
      ctx.Z = (c_2 == 0u);
      ctx.C = (c_2 < a_2);
      ctx.V = (((int)((a_2 ^ c_2) & (b_2 ^ c_2))) < 0);
      ctx.R0 = c_2;
      Scheduler.Cycles += JumpCycles(34408884u, true);
      ctx.R14 = 34310471u;
      PushActiveCall(34310470u);
      FUN_020D09B4(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310470u)) return;
    L2:
      Scheduler.Cycles += FetchCycles(34310464u, 5, true);
      // Stores the FUN_020D09B4 result at offset 12 of the R5 structure; it is read back as a
      // pointer after the next call.
      Memory.Write32((ctx.R5 + 12u), ctx.R0);
      Scheduler.Cycles += ReadWordCycles(34310652u);
      ctx.R1 = 34555156u;
      uint a_3 = ctx.R5;
      uint b_3 = 0u;
      uint c_3 = a_3 + b_3;
      ctx.N = (int)c_3 < 0;
      ctx.Z = (c_3 == 0u);
      ctx.C = (c_3 < a_3);
      ctx.V = (((int)((a_3 ^ c_3) & (b_3 ^ c_3))) < 0);
      ctx.R0 = c_3;
      Scheduler.Cycles += JumpCycles(34408240u, true);
      ctx.R14 = 34310481u;
      PushActiveCall(34310480u);
      FUN_020D0730(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310480u)) return;
    L3:
      Scheduler.Cycles += FetchCycles(34310464u, 5, true);
      // Loads the pointer saved at R5+12 and reads the sign-extended halfword at its offset 18.
      // Zero sends control to L13, which ends in a three-pass loop.
      ctx.R1 = Word(ctx.R5 + 12u);
      ctx.R0 = 18u;
      ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
      // cmp r0, #0
      uint cmpLhs_4 = ctx.R0;
      uint cmpResult_4 = (uint)(cmpLhs_4 - 0u);
      ctx.Z = (cmpResult_4 == 0u);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310560u, true);
        goto L13;
      }
      Scheduler.Cycles += FetchCycles(34310464u, 2, true);
      // cmp r4, #8
      uint cmpLhs_5 = ctx.R4;
      uint cmpRhs_5 = 8u;
      uint cmpResult_5 = (uint)(cmpLhs_5 - cmpRhs_5);
      ctx.Z = (cmpResult_5 == 0u);
      ctx.C = (cmpLhs_5 >= cmpRhs_5);
      ctx.V = (((int)((cmpLhs_5 ^ cmpRhs_5) & (cmpLhs_5 ^ cmpResult_5))) < 0);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310598u, true);
        goto L19;
      }
      Scheduler.Cycles += FetchCycles(34310464u, 1, true);
      Scheduler.Cycles += FetchCycles(34310496u, 1, true);
      // cmp r4, #9
      uint cmpLhs_6 = ctx.R4;
      uint cmpRhs_6 = 9u;
      uint cmpResult_6 = (uint)(cmpLhs_6 - cmpRhs_6);
      ctx.Z = (cmpResult_6 == 0u);
      ctx.C = (cmpLhs_6 >= cmpRhs_6);
      ctx.V = (((int)((cmpLhs_6 ^ cmpRhs_6) & (cmpLhs_6 ^ cmpResult_6))) < 0);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310598u, true);
        goto L19;
      }
      Scheduler.Cycles += FetchCycles(34310496u, 2, true);
      // cmp r4, #0xb
      uint cmpLhs_7 = ctx.R4;
      uint cmpRhs_7 = 11u;
      uint cmpResult_7 = (uint)(cmpLhs_7 - cmpRhs_7);
      ctx.Z = (cmpResult_7 == 0u);
      ctx.C = (cmpLhs_7 >= cmpRhs_7);
      ctx.V = (((int)((cmpLhs_7 ^ cmpRhs_7) & (cmpLhs_7 ^ cmpResult_7))) < 0);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310598u, true);
        goto L19;
      }
      Scheduler.Cycles += FetchCycles(34310496u, 5, true);
      // Sets up the scan: R3 is the found flag, R4 the index (its earlier value is no longer
      // needed) and R2 the table base. R0 = 0 - 1 = 0xFFFFFFFF, which equals a sign-extended byte
      // of -1.
      ctx.R3 = 0u;
      ctx.R4 = 0u;
      Scheduler.Cycles += ReadWordCycles(34310656u);
      ctx.R2 = 35256324u;
      ctx.R0 = ctx.R3 - 1u;
      Scheduler.Cycles += JumpCycles(34310524u, true);
      goto L6;
    L4:
      Scheduler.Cycles += FetchCycles(34310496u, 3, true);
      NoteBlock(ctx, 34310512u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34310512u);
      // Reads a signed byte so that 0xFF becomes 0xFFFFFFFF and can match R0. A match moves on to
      // the next index; any other byte sets R3 to 1 and stops the scan.
      ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
      // cmp r1, r0
      uint cmpLhs_8 = ctx.R1;
      uint cmpRhs_8 = ctx.R0;
      uint cmpResult_8 = (uint)(cmpLhs_8 - cmpRhs_8);
      ctx.Z = (cmpResult_8 == 0u);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310522u, true);
      }
      else
      {
        Scheduler.Cycles += FetchCycles(34310496u, 2, true);
        ctx.R3 = 1u;
        Scheduler.Cycles += JumpCycles(34310528u, true);
        goto L7;
      }
    L5:
      Scheduler.Cycles += FetchCycles(34310496u, 1, true);
      ctx.R4 = ctx.R4 + 1u;
    L6:
      Scheduler.Cycles += FetchCycles(34310496u, 2, true);
      // cmp r4, #3
      uint cmpLhs_9 = ctx.R4;
      uint cmpRhs_9 = 3u;
      uint cmpResult_9 = (uint)(cmpLhs_9 - cmpRhs_9);
      ctx.N = (int)cmpResult_9 < 0;
      ctx.V = (((int)((cmpLhs_9 ^ cmpRhs_9) & (cmpLhs_9 ^ cmpResult_9))) < 0);
      if (ctx.N != ctx.V)
      {
        Scheduler.Cycles += JumpCycles(34310512u, true);
        goto L4;
      }
    L7:
      Scheduler.Cycles += FetchCycles(34310528u, 2, true);
      // cmp r3, #0
      uint cmpLhs_10 = ctx.R3;
      uint cmpResult_10 = (uint)(cmpLhs_10 - 0u);
      ctx.Z = (cmpResult_10 == 0u);
      if (ctx.Z)
      {
        Scheduler.Cycles += JumpCycles(34310546u, true);
        goto L10;
      }
      Scheduler.Cycles += FetchCycles(34310528u, 4, true);
      // Passes R5 and 2 to FUN_020D0900. The following FUN_020CFC60 call sets no arguments, so it
      // gets the registers as FUN_020D0900 left them.
      uint a_26 = ctx.R5;
      uint b_26 = 0u;
      uint c_26 = a_26 + b_26;
      ctx.C = (c_26 < a_26);
      ctx.V = (((int)((a_26 ^ c_26) & (b_26 ^ c_26))) < 0);
      ctx.R0 = c_26;
      uint r14_poststep_26 = 2u;
      ctx.N = (int)r14_poststep_26 < 0;
      ctx.Z = (r14_poststep_26 == 0u);
      ctx.R1 = r14_poststep_26;
      Scheduler.Cycles += JumpCycles(34408704u, true);
      ctx.R14 = 34310541u;
      PushActiveCall(34310540u);
      FUN_020D0900(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310540u)) return;
    L8:
      Scheduler.Cycles += FetchCycles(34310528u, 2, true);
      Scheduler.Cycles += JumpCycles(34405472u, true);
      ctx.R14 = 34310545u;
      PushActiveCall(34310544u);
      FUN_020CFC60(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310544u)) return;
    L9:
      Scheduler.Cycles += FetchCycles(34310528u, 1, true);
      Scheduler.Cycles += JumpCycles(34310598u, true);
      goto L19;
    L10:
      Scheduler.Cycles += FetchCycles(34310528u, 4, true);
      // Same FUN_020D0900 call as the found case, but followed by FUN_020CFC74 rather than
      // FUN_020CFC60.
      uint a_29 = ctx.R5;
      uint b_29 = 0u;
      uint c_29 = a_29 + b_29;
      ctx.C = (c_29 < a_29);
      ctx.V = (((int)((a_29 ^ c_29) & (b_29 ^ c_29))) < 0);
      ctx.R0 = c_29;
      uint r14_poststep_29 = 2u;
      ctx.N = (int)r14_poststep_29 < 0;
      ctx.Z = (r14_poststep_29 == 0u);
      ctx.R1 = r14_poststep_29;
      Scheduler.Cycles += JumpCycles(34408704u, true);
      ctx.R14 = 34310555u;
      PushActiveCall(34310554u);
      FUN_020D0900(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310554u)) return;
    L11:
      Scheduler.Cycles += FetchCycles(34310528u, 2, true);
      Scheduler.Cycles += JumpCycles(34405492u, true);
      ctx.R14 = 34310559u;
      PushActiveCall(34310558u);
      FUN_020CFC74(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310558u)) return;
    L12:
      Scheduler.Cycles += FetchCycles(34310528u, 1, true);
      Scheduler.Cycles += JumpCycles(34310598u, true);
      goto L19;
    L13:
      Scheduler.Cycles += FetchCycles(34310560u, 4, true);
      // Zero-halfword case: the same FUN_020D0900 and FUN_020CFC74 pair as L10, followed by a
      // three-pass loop.
      uint a_34 = ctx.R5;
      uint b_34 = 0u;
      uint c_34 = a_34 + b_34;
      ctx.C = (c_34 < a_34);
      ctx.V = (((int)((a_34 ^ c_34) & (b_34 ^ c_34))) < 0);
      ctx.R0 = c_34;
      uint r14_poststep_34 = 2u;
      ctx.N = (int)r14_poststep_34 < 0;
      ctx.Z = (r14_poststep_34 == 0u);
      ctx.R1 = r14_poststep_34;
      Scheduler.Cycles += JumpCycles(34408704u, true);
      ctx.R14 = 34310569u;
      PushActiveCall(34310568u);
      FUN_020D0900(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310568u)) return;
    L14:
      Scheduler.Cycles += FetchCycles(34310560u, 2, true);
      Scheduler.Cycles += JumpCycles(34405492u, true);
      ctx.R14 = 34310573u;
      PushActiveCall(34310572u);
      FUN_020CFC74(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310572u)) return;
    L15:
      Scheduler.Cycles += FetchCycles(34310560u, 2, true);
      // R4 counts passes and R6 holds the zero given as R1 to FUN_020D0004 each pass. The loop
      // depends on the callees preserving R4, R5 and R6.
      ctx.R4 = 0u;
      ctx.R6 = ctx.R4;
    L16:
      Scheduler.Cycles += FetchCycles(34310560u, 5, true);
      NoteBlock(ctx, 34310576u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34310576u);
      ctx.R1 = ctx.R4;
      ctx.R0 = ctx.R5;
      // The second argument is the pass number plus 20, so the passes give 20, 21 and 22, each
      // with R5 as first argument.
      uint a_37 = ctx.R1;
      uint b_37 = 20u;
      uint c_37 = a_37 + b_37;
      ctx.N = (int)c_37 < 0;
      ctx.Z = (c_37 == 0u);
      ctx.C = (c_37 < a_37);
      ctx.V = (((int)((a_37 ^ c_37) & (b_37 ^ c_37))) < 0);
      ctx.R1 = c_37;
      Scheduler.Cycles += JumpCycles(34408740u, true);
      ctx.R14 = 34310587u;
      PushActiveCall(34310586u);
      FUN_020D0924(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310586u)) return;
    L17:
      Scheduler.Cycles += FetchCycles(34310560u, 3, true);
      // FUN_020D0004 gets R6 (zero) in R1 and, in R0, whatever FUN_020D0924 returned.
      uint a_38 = ctx.R6;
      uint b_38 = 0u;
      uint c_38 = a_38 + b_38;
      ctx.N = (int)c_38 < 0;
      ctx.Z = (c_38 == 0u);
      ctx.C = (c_38 < a_38);
      ctx.V = (((int)((a_38 ^ c_38) & (b_38 ^ c_38))) < 0);
      ctx.R1 = c_38;
      Scheduler.Cycles += JumpCycles(34406404u, true);
      ctx.R14 = 34310593u;
      PushActiveCall(34310592u);
      FUN_020D0004(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310592u)) return;
    L18:
      Scheduler.Cycles += FetchCycles(34310592u, 3, true);
      // Counts the pass and repeats while the count is below 3 as a signed value, then falls
      // through to L19.
      ctx.R4 = ctx.R4 + 1u;
      // cmp r4, #3
      uint cmpLhs_39 = ctx.R4;
      uint cmpRhs_39 = 3u;
      uint cmpResult_39 = (uint)(cmpLhs_39 - cmpRhs_39);
      ctx.N = (int)cmpResult_39 < 0;
      ctx.C = (cmpLhs_39 >= cmpRhs_39);
      ctx.V = (((int)((cmpLhs_39 ^ cmpRhs_39) & (cmpLhs_39 ^ cmpResult_39))) < 0);
      if (ctx.N != ctx.V)
      {
        Scheduler.Cycles += JumpCycles(34310576u, true);
        goto L16;
      }
    L19:
      Scheduler.Cycles += FetchCycles(34310592u, 13, true);
      // Fills the three reserved stack words with 32, 6 and 0 and sets R0–R3 to 1, 1, 0, 0. R5 now
      // holds 32 because the pointer is no longer used.
      ctx.R5 = 32u;
      Memory.Write32(ctx.R13, ctx.R5);
      ctx.R0 = 6u;
      Memory.Write32(ctx.R13 + 4u, ctx.R0);
      ctx.R0 = 0u;
      Memory.Write32(ctx.R13 + 8u, ctx.R0);
      ctx.R0 = 1u;
      ctx.R1 = 1u;
      ctx.R2 = 0u;
      ctx.R3 = 0u;
      // R4 = 1 is reused as the third stack word of the next call. Together with R5 it relies on
      // FUN_020B63AC preserving those registers.
      uint r14_poststep_40 = 1u;
      ctx.N = (int)r14_poststep_40 < 0;
      ctx.Z = (r14_poststep_40 == 0u);
      ctx.R4 = r14_poststep_40;
      Scheduler.Cycles += JumpCycles(34300844u, true);
      ctx.R14 = 34310625u;
      PushActiveCall(34310624u);
      FUN_020B63AC(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310624u)) return;
    L20:
      Scheduler.Cycles += FetchCycles(34310624u, 10, true);
      // Second call: stack words 32 from R5, 18, and 1 from R4, with R0–R3 = 1, 1, 0, 6.
      Memory.Write32(ctx.R13, ctx.R5);
      ctx.R0 = 18u;
      Memory.Write32(ctx.R13 + 4u, ctx.R0);
      ctx.R0 = 1u;
      ctx.R1 = 1u;
      ctx.R2 = 0u;
      uint r14_poststep_41 = 6u;
      ctx.N = (int)r14_poststep_41 < 0;
      ctx.Z = (r14_poststep_41 == 0u);
      ctx.R3 = r14_poststep_41;
      Memory.Write32(ctx.R13 + 8u, ctx.R4);
      Scheduler.Cycles += JumpCycles(34300844u, true);
      ctx.R14 = 34310645u;
      PushActiveCall(34310644u);
      FUN_020B63AC(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34310644u)) return;
    L21:
      Scheduler.Cycles += 1 + FetchCycles(34310624u, 2, true);
      // Drops the 12-byte argument area, then pops R3–R6 and the saved return address from the
      // five words pushed on entry.
      ctx.R13 = ctx.R13 + 12u;
      uint r13_16 = ctx.R13;
      uint addr_stack16 = r13_16;
      ctx.R3 = Memory.Read32(addr_stack16);
      ctx.R4 = Memory.Read32(addr_stack16 + 4u);
      ctx.R5 = Memory.Read32(addr_stack16 + 8u);
      ctx.R6 = Memory.Read32(addr_stack16 + 12u);
      uint Rn_old_42 = Memory.Read32(addr_stack16 + 16u);
      Scheduler.Cycles -= SequentialSaving(addr_stack16, 5, false);
      ctx.R13 = (r13_16 + 20u);
      // Charges the jump to the popped address, using its bit 0 for the Thumb state.
      Scheduler.Cycles += JumpCycles(Rn_old_42, (Rn_old_42 & 0x1u) != 0);
      // A popped address other than the entry return address is a redirected return. Known label
      // addresses re-enter this function and other addresses inside its range raise JumpError. Any
      // other address is followed through IndirectJump and then TailJump.
      if ((Rn_old_42 & ~0x1u) != args)
      {
        uint lr;
        switch (Rn_old_42 & ~0x1u)
        {
          case 34310512: goto L4;
          case 34310522: goto L5;
          case 34310524: goto L6;
          case 34310528: goto L7;
          case 34310546: goto L10;
          case 34310560: goto L13;
          case 34310576: goto L16;
          case 34310598: goto L19;
        }
        if ((Rn_old_42 & ~0x1u) >= 34310446u && (Rn_old_42 & ~0x1u) < 34310660u) throw JumpError("FUN_020B892C", 34310646u, Rn_old_42);
        lr = ctx.R14;
        IndirectJump(ctx, Rn_old_42);
        TailJump(ctx, lr, args);
      }
      // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address, and the other
      // CPSR bits are left as they were.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((Rn_old_42 & 1u) << 5), 0xFF);
    }
  }
}
