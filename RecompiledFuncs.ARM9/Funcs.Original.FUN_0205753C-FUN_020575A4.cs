/*
 * Models two ARM Thumb routines, FUN_0205753C and FUN_020575A4, on an emulated CPU held in a
 * RecompContext, with the stack living in emulated memory. Each routine first checks for a pending
 * resume and may jump straight to a call's return point. Otherwise it charges fetch cycles, lets
 * the scheduler run due events, and saves registers plus LR. It then walks a fixed chain of calls
 * into other Funcs methods, using a 16-byte record at SP and a 256-byte buffer above it.
 * Scheduler.Cycles and the Recomp call and unwind state are shared by every step. The pop at the
 * end decides how control leaves.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Takes its argument in R0 and keeps it in R4 and on the stack. Returns 1 when FUN_020CA00C
    /// returns 1; otherwise it returns the R0 left by FUN_020A5B64. R3 is pushed and popped only as
    /// a spare word, which keeps the pushed block at 16 bytes.
    /// </summary>
    public static void FUN_0205753C(RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(0x205753cu);
      // Bit 0 of LR marks a Thumb return and is cleared here. The pop at the end compares plain
      // addresses, so a target of 0x2057547 matches 0x2057546.
      uint __retAddr = ctx.R14 & ~1u;
      // On re-entry after an unwind, each TakePendingResume test names one call's return point.
      // The first match jumps just past that call, so its remaining steps run and the earlier ones
      // are skipped. All eleven labels listed are return points or branch targets inside this
      // method.
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057546u)) goto L_2057546;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205755au)) goto L_205755a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057560u)) goto L_2057560;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205756eu)) goto L_205756e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057574u)) goto L_2057574;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205757cu)) goto L_205757c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057584u)) goto L_2057584;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057586u)) goto L_2057586;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205758eu)) goto L_205758e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057596u)) goto L_2057596;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057598u)) goto L_2057598;
      }
      // Cycle charges come from FetchCycles for a base address and an instruction count. A block
      // that spans a 0x20-byte boundary is charged in two parts, 2 at 0x2057520 and 3 at
      // 0x2057540.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057520u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057540u, 3, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x205753cu);
      // Pending events are handled only at entry, before any register or memory change. An event
      // handler therefore sees the caller's state unchanged.
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x205753cu);
      // push {r3, r4, r5, lr}
      {
        // Stores R3, R4, R5 and LR, in that order, at SP-16 through SP-4. The pop at the end reads
        // them back from the same offsets, and the LR word becomes the return target.
        // SequentialSaving is subtracted because the 4 stores are charged as one sequential burst.
        uint _sp = ctx.R13;
        uint _a = _sp - 16;
        NTRModern.ARM9.Memory.Write32(_a, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_a + 4, ctx.R4);
        NTRModern.ARM9.Memory.Write32(_a + 8, ctx.R5);
        NTRModern.ARM9.Memory.Write32(_a + 12, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_a, 4, true);
        ctx.R13 = _sp - 16;
      }
      // sub sp, #0x110
      ctx.R13 -= 0x110;
      // adds r4, r0, #0
      {
        // Moves R0 into R4 with full flags. With b = 0, the carry test result < a and the overflow
        // test are always false; for example, a = 0x80000000 gives N set, Z, C and V clear.
        uint a = ctx.R0;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R4 = result;
      }
      // bl FUN_020a532c
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20a532cu, true);
      // The callee copies R14 & ~1 into its own return address. Setting R14 to 0x2057547 therefore
      // lets the callee end at L_done and hand control back here, with bit 0 keeping Thumb state.
      ctx.R14 = 0x2057547u;
      // PushActiveCall and PopActiveCall must bracket the call so the active-call record matches
      // the call being made. The site 0x2057546 is the same value passed to TryResumeAt and to
      // TakePendingResume.
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057546u);
      Funcs.FUN_020A532C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      // When unwinding and this site cannot take the resume, the method returns at once. No
      // further registers, memory or cycles are touched, and re-entry later arrives at L_2057546
      // through the checks at entry.
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057546u)) return;
      L_2057546:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057540u, 10, true);
      // mov r1, sp
      ctx.R1 = ctx.R13;
      // str r0, [sp, #8]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
      // str r0, [sp]
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      // adds r0, r1, #0
      {
        // Sets only C and V. N and Z are set by movs r5 before the call, so R0 receives SP, the
        // address of the 16-byte record: result at +0 and +8, argument at +4 and +12.
        uint a = ctx.R1;
        uint b = 0;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // movs r1, #0
      ctx.R1 = 0;
      // str r4, [sp, #0xc]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
      // str r4, [sp, #4]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
      // movs r5, #0
      {
        // R5 is zero for the rest of the method and is later passed as R1 to FUN_020C9F44.
        uint result = 0;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.R5 = result;
      }
      // bl FUN_02032d04
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032d04u, true);
      // Calls FUN_02032D04 with R0 = record address and R1 = 0. Its R0 result is copied to R4 and
      // is also the R0 that FUN_020CA00C receives.
      ctx.R14 = 0x205755bu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x205755au);
      Funcs.FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205755au)) return;
      L_205755a:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057540u, 3, true);
      // adds r4, r0, #0
      {
        uint a = ctx.R0;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R4 = result;
      }
      // bl FUN_020ca00c
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20ca00cu, true);
      ctx.R14 = 0x2057561u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057560u);
      Funcs.FUN_020CA00C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057560u)) return;
      L_2057560:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057560u, 2, true);
      // subs r0, #1
      {
        // Only Z is computed, and the decremented value is never stored. The test is therefore R0
        // == 1; for example, R0 = 1 gives result 0, Z set and a branch to L_2057586, while R0 = 0
        // wraps to 0xFFFFFFFF and falls through.
        uint result = ctx.R0 - 1;
        ctx.Z = result == 0;
        if (ctx.Z) {
          // beq 0x2057586
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2057586u, true);
          goto L_2057586;
        }
      }
      // Fall-through path: R4 now points at SP+0x10, the 256 bytes left of the 0x110-byte area
      // after the 16-byte record. The record's argument word is read back from SP+4 below.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057560u, 5, true);
      // add r4, sp, #0x10
      ctx.R4 = ctx.R13 + 0x10;
      // The literal-pool word at 0x205759C is read for timing only. Its value is written to R1 as
      // a constant.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205759cu);
      // ldr r1, [0x0205759c]
      ctx.R1 = 0x20ff2ac;
      // adds r0, r4, #0
      {
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fd34
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fd34u, true);
      // FUN_0200FD34 gets R0 = buffer and R1 = the first literal. The next call, FUN_0200FD20,
      // gets the buffer again, and its R0 result is added to R4 as an offset.
      ctx.R14 = 0x205756fu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x205756eu);
      Funcs.FUN_0200FD34(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205756eu)) return;
      L_205756e:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057560u, 3, true);
      // adds r0, r4, #0
      {
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fd20
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fd20u, true);
      ctx.R14 = 0x2057575u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057574u);
      Funcs.FUN_0200FD20(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057574u)) return;
      L_2057574:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057560u, 4, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20575a0u);
      // ldr r1, [0x020575a0]
      ctx.R1 = 0x20ff2e0;
      // adds r0, r4, r0
      {
        // Real addition. With R4 = 0x02000010 and R0 = 5, the result is 0x02000015 and C is clear;
        // R0 then points 5 bytes into the buffer.
        uint a = ctx.R4;
        uint b = ctx.R0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fbc4
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fbc4u, true);
      ctx.R14 = 0x205757du;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x205757cu);
      Funcs.FUN_0200FBC4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205757cu)) return;
      L_205757c:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057560u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 2, true);
      // ldr r0, [sp, #4]
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
      // adds r1, r4, #0
      {
        // Passes R0 = the argument saved at SP+4 and R1 = buffer start to FUN_020A5B64. The R0
        // that call returns is left untouched and becomes this method's result.
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R1 = result;
      }
      // bl FUN_020a5b64
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20a5b64u, true);
      ctx.R14 = 0x2057585u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057584u);
      Funcs.FUN_020A5B64(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057584u)) return;
      L_2057584:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 1, true);
      // The jump to L_2057598 skips the 1-result path so R0 stays as FUN_020A5B64 left it.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2057598u, true);
      // b 0x2057598
      goto L_2057598;
      // Reached when FUN_020CA00C returned 1, or from a pop whose target is 0x2057586. R4 here
      // still holds FUN_02032D04's result.
      L_2057586:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 4, true);
      // adds r0, r4, #0
      ctx.R0 = ctx.R4;
      // adds r1, r5, #0
      {
        // Copies the zero in R5 into R1, giving the call FUN_020C9F44(R4, 0).
        uint a = ctx.R5;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R1 = result;
      }
      // bl FUN_020c9f44
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20c9f44u, true);
      ctx.R14 = 0x205758fu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x205758eu);
      Funcs.FUN_020C9F44(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205758eu)) return;
      L_205758e:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 4, true);
      // adds r1, r0, #0
      {
        // Moves FUN_020C9F44's result into R1 before R0 is reloaded with the argument from SP+4.
        // The order matters, since the load overwrites R0.
        uint a = ctx.R0;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R1 = result;
      }
      // ldr r0, [sp, #4]
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
      // bl FUN_020a4490
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20a4490u, true);
      // On return the method sets R0 to 1 regardless of what FUN_020A4490 returned.
      ctx.R14 = 0x2057597u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057596u);
      Funcs.FUN_020A4490(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057596u)) return;
      L_2057596:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 1, true);
      // movs r0, #1
      {
        uint result = 1;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.R0 = result;
      }
      // Join point for both paths, and also a branch or resume target. The extra 1 cycle is
      // charged each time it is entered.
      L_2057598:;
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057580u, 2, true);
      // add sp, #0x110
      ctx.R13 += 0x110;
      uint _target;
      {
        // pop {r3, r4, r5, pc}
        uint _sp = ctx.R13;
        // SP has already been raised by 0x110, so _a points at the four words pushed at entry: R3,
        // R4 and R5 come back, and _target takes the saved LR.
        uint _a = _sp;
        // ldr r3, [sp]
        ctx.R3 = NTRModern.ARM9.Memory.Read32(_a);
        // ldr r4, [sp, #4]
        ctx.R4 = NTRModern.ARM9.Memory.Read32(_a + 4);
        // ldr r5, [sp, #8]
        ctx.R5 = NTRModern.ARM9.Memory.Read32(_a + 8);
        // popreturn
        _target = NTRModern.ARM9.Memory.Read32(_a + 12);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_a, 4, false);
        ctx.R13 = _sp + 16;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1) != 0);
        // A normal return ends here. Only the addresses 0x2057586 and 0x2057598, which are labels
        // in this method, are matched for an in-method jump.
        if ((_target & ~1u) == __retAddr) goto L_done;
        if ((_target & ~1u) == 0x2057586u) goto L_2057586;
        if ((_target & ~1u) == 0x2057598u) goto L_2057598;
        // One unsigned compare covers both bounds. Addresses below 0x205753E wrap to large values,
        // so only 0x205753E through 0x20575A3 throw; 0x20575A4, the next method's entry, does not.
        if (((_target & ~1u) - 0x205753eu) < 0x66u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205753C", 0x205759au, _target);
        // Any other target is handed to IndirectJump, with the caller's LR saved. TailJump then
        // uses that LR and __retAddr to finish the return.
        uint _savedLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, __retAddr);
      }
      L_done:;
      // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address, so the state
      // after return follows that address's mode bit.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
    }

    /// <summary>
    /// Same pattern as FUN_0205753C, with R6 keeping the record address for a second FUN_02032D04
    /// call. Returns FUN_020A5B64's result when FUN_020CA00C does not return 1; otherwise it
    /// returns R5, which is zero there.
    /// </summary>
    public static void FUN_020575A4(RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(0x20575a4u);
      uint __retAddr = ctx.R14 & ~1u;
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575aeu)) goto L_20575ae;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575c2u)) goto L_20575c2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575c8u)) goto L_20575c8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575d6u)) goto L_20575d6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575dcu)) goto L_20575dc;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575e4u)) goto L_20575e4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575ecu)) goto L_20575ec;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575f0u)) goto L_20575f0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20575f8u)) goto L_20575f8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2057600u)) goto L_2057600;
      }
      // Five fetch cycles from 0x20575A0 cover the entry instructions before the push.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575a0u, 5, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20575a4u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20575a4u);
      // push {r4, r5, r6, lr}
      {
        // Pushes R4, R5, R6 and LR; the pop restores them from the same four offsets. R6 must be
        // among them because this method overwrites it with the record address.
        uint _sp = ctx.R13;
        uint _a = _sp - 16;
        NTRModern.ARM9.Memory.Write32(_a, ctx.R4);
        NTRModern.ARM9.Memory.Write32(_a + 4, ctx.R5);
        NTRModern.ARM9.Memory.Write32(_a + 8, ctx.R6);
        NTRModern.ARM9.Memory.Write32(_a + 12, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_a, 4, true);
        ctx.R13 = _sp - 16;
      }
      // sub sp, #0x110
      ctx.R13 -= 0x110;
      // adds r4, r0, #0
      {
        uint a = ctx.R0;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R4 = result;
      }
      // bl FUN_020a532c
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20a532cu, true);
      ctx.R14 = 0x20575afu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575aeu);
      Funcs.FUN_020A532C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575aeu)) return;
      L_20575ae:;
      // Nine fetches at 0x20575A0 plus one at 0x20575C0 cover the ten instructions up to the next
      // call, split at the 0x20-byte boundary.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575a0u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 1, true);
      // mov r6, sp
      ctx.R6 = ctx.R13;
      // str r0, [sp, #8]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
      // str r0, [sp]
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      // adds r0, r6, #0
      {
        // R6 holds SP across the calls, so the R1 = 1 call can reuse the same record address
        // without recomputing it from SP.
        uint a = ctx.R6;
        uint b = 0;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // movs r1, #0
      ctx.R1 = 0;
      // str r4, [sp, #0xc]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
      // str r4, [sp, #4]
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
      // movs r5, #0
      {
        uint result = 0;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.R5 = result;
      }
      // bl FUN_02032d04
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032d04u, true);
      // Passes the record address and 0, as the first routine does. The result is moved to R4 and
      // also feeds FUN_020CA00C.
      ctx.R14 = 0x20575c3u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575c2u);
      Funcs.FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575c2u)) return;
      L_20575c2:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 3, true);
      // adds r4, r0, #0
      {
        uint a = ctx.R0;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R4 = result;
      }
      // bl FUN_020ca00c
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20ca00cu, true);
      ctx.R14 = 0x20575c9u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575c8u);
      Funcs.FUN_020CA00C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575c8u)) return;
      L_20575c8:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 2, true);
      // subs r0, #1
      {
        // Same R0 == 1 test as in FUN_0205753C. A match branches to L_20575F0, where the record is
        // passed again with R1 = 1.
        uint result = ctx.R0 - 1;
        ctx.Z = result == 0;
        if (ctx.Z) {
          // beq 0x20575f0
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20575f0u, true);
          goto L_20575f0;
        }
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 5, true);
      // add r4, sp, #0x10
      ctx.R4 = ctx.R13 + 0x10;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2057608u);
      // ldr r1, [0x02057608]
      ctx.R1 = 0x20ff2ac;
      // adds r0, r4, #0
      {
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fd34
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fd34u, true);
      ctx.R14 = 0x20575d7u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575d6u);
      Funcs.FUN_0200FD34(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575d6u)) return;
      L_20575d6:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 3, true);
      // adds r0, r4, #0
      {
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fd20
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fd20u, true);
      ctx.R14 = 0x20575ddu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575dcu);
      Funcs.FUN_0200FD20(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575dcu)) return;
      L_20575dc:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575c0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575e0u, 2, true);
      // The second literal here differs from the one FUN_0205753C uses at this point. The steps
      // around it mirror that routine.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205760cu);
      // ldr r1, [0x0205760c]
      ctx.R1 = 0x20ff332;
      // adds r0, r4, r0
      {
        // R0 = buffer start plus FUN_0200FD20's result, with the same carry and overflow rules as
        // the other adds.
        uint a = ctx.R4;
        uint b = ctx.R0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // bl FUN_0200fbc4
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200fbc4u, true);
      ctx.R14 = 0x20575e5u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575e4u);
      Funcs.FUN_0200FBC4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575e4u)) return;
      L_20575e4:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575e0u, 4, true);
      // ldr r0, [sp, #4]
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
      // adds r1, r4, #0
      {
        uint a = ctx.R4;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R1 = result;
      }
      // bl FUN_020a5b64
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20a5b64u, true);
      ctx.R14 = 0x20575edu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575ecu);
      Funcs.FUN_020A5B64(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575ecu)) return;
      L_20575ec:;
      // R5 takes FUN_020A5B64's result, replacing the zero. It is copied to R0 just before the
      // pop.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575e0u, 2, true);
      // adds r5, r0, #0
      ctx.R5 = ctx.R0;
      // The branch lands on L_2057600, which sits after the FUN_020C9FE0 call, so that call runs
      // only on the 1-result path.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2057600u, true);
      // b 0x2057600
      goto L_2057600;
      // Reached when FUN_020CA00C returned 1, or through a pop target of 0x20575F0. R4 still holds
      // the first FUN_02032D04 result.
      L_20575f0:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575e0u, 4, true);
      // adds r0, r6, #0
      {
        // Only C and V are written, and movs r1 then sets N and Z. R0 = record address again.
        uint a = ctx.R6;
        uint b = 0;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // movs r1, #1
      {
        uint result = 1;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.R1 = result;
      }
      // bl FUN_02032d04
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2032d04u, true);
      // Second FUN_02032D04 call, this time with R1 = 1. Its R0 result stays in R0 for
      // FUN_020C9FE0.
      ctx.R14 = 0x20575f9u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x20575f8u);
      Funcs.FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20575f8u)) return;
      L_20575f8:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20575e0u, 4, true);
      // adds r1, r4, #0
      ctx.R1 = ctx.R4;
      // adds r2, r5, #0
      {
        // Builds FUN_020C9FE0's arguments: R0 unchanged, R1 = the first FUN_02032D04 result, R2 =
        // R5, which is 0 on this path.
        uint a = ctx.R5;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R2 = result;
      }
      // bl FUN_020c9fe0
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20c9fe0u, true);
      ctx.R14 = 0x2057601u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x2057600u);
      Funcs.FUN_020C9FE0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2057600u)) return;
      L_2057600:;
      // Both paths meet here, and this label is also the return point of FUN_020C9FE0. R0 is then
      // filled from R5, 0 or FUN_020A5B64's result.
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2057600u, 3, true);
      // adds r0, r5, #0
      {
        uint a = ctx.R5;
        uint b = 0;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < a;
        ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
        ctx.R0 = result;
      }
      // add sp, #0x110
      ctx.R13 += 0x110;
      uint _target;
      {
        // pop {r4, r5, r6, pc}
        uint _sp = ctx.R13;
        // Reads back the four words pushed at entry; _target is the saved LR.
        uint _a = _sp;
        // ldr r4, [sp]
        ctx.R4 = NTRModern.ARM9.Memory.Read32(_a);
        // ldr r5, [sp, #4]
        ctx.R5 = NTRModern.ARM9.Memory.Read32(_a + 4);
        // ldr r6, [sp, #8]
        ctx.R6 = NTRModern.ARM9.Memory.Read32(_a + 8);
        // popreturn
        _target = NTRModern.ARM9.Memory.Read32(_a + 12);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_a, 4, false);
        ctx.R13 = _sp + 16;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1) != 0);
        // Internal labels matched on a pop are 0x20575F0 and 0x2057600.
        if ((_target & ~1u) == __retAddr) goto L_done;
        if ((_target & ~1u) == 0x20575f0u) goto L_20575f0;
        if ((_target & ~1u) == 0x2057600u) goto L_2057600;
        // The guarded range is 0x20575A6 up to 0x205760F, since 0x20575A6 + 0x6A = 0x2057610. A
        // pop target inside it that matches no label throws.
        if (((_target & ~1u) - 0x20575a6u) < 0x6au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020575A4", 0x2057604u, _target);
        // Same hand-off as the first routine: the saved LR and __retAddr go to TailJump after
        // IndirectJump runs the target.
        uint _savedLR = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, __retAddr);
      }
      L_done:;
      // Here _target equals __retAddr apart from bit 0. A return address with bit 0 clear
      // therefore clears the Thumb bit, and bit 0 set keeps it.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
    }
  }
}
