/*
 * Two routines run against the emulated ARM9 state in ctx, working on its registers, flags and
 * guest memory and adding their costs to Scheduler.Cycles as they go. FUN_0200B188 calls
 * FUN_0200AC9C, then FUN_0200ACE8, and returns 0 when FUN_0200ACE8 returns nonzero or when the
 * word at offset 12 of a structure equals 1. Otherwise it calls FUN_02003B80 three or four times
 * on fields of that structure and returns a halfword-derived value rounded to a multiple of 32 and
 * doubled. FUN_0200B20C returns 0x8000 when FUN_0200ACA8 returns nonzero, else a halfword read
 * from a fixed address. Both push a frame on entry, wrap each call in active-call bookkeeping with
 * a resume label, and pop the return address from guest memory to pick where to go next.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0200B188(LibRecomp.RecompContext ctx) {
  LibRecomp.ARM9.Recomp.NoteEntry(33599880u);
  // Bit 0 is cleared so that later comparisons against popped return addresses ignore the Thumb
  // marker bit.
  uint return_address = ctx.R14 & 4294967294U;
  // Resume plumbing: if we're re-entering mid-frame to finish an unwound
  // call, jump straight to the resume label (prefix: TakePendingResume).
  if (LibRecomp.ARM9.Recomp.HasPendingResume) {
    // Each number is the decimal form of the address in its target label; for example, 33599886 is
    // 0x0200b18e. A pending resume skips the prologue and any work before that call site.
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599886u)) goto label_0200b18e_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599900u)) goto label_0200b19c;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599908u)) goto label_0200b1a4;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599918u)) goto label_0200b1ae_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599930u)) goto label_0200b1ba;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599942u)) goto label_0200b1c6_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599954u)) goto label_0200b1d2;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599964u)) goto label_0200b1dc_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33599980u)) goto label_0200b1ec_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33600002u)) goto label_0200b202;
  }
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b180,3,true);
  LibRecomp.ARM9.Recomp.NoteBlock(ctx,0x0200b188u);
  // Queued scheduler events run only here, at block entry, once the cycle count has reached
  // NextEvent.
  if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx,0x0200b188u);
  // Six words (R3 to R7 and R14) fill a 24-byte frame at ascending addresses from the new R13.
  // Every epilogue below reads them back from the same offsets.
  ctx.R13 = ((ctx.R13) - 24u);
  Memory.Write32((uint)(ctx.R13 + 0), ctx.R3);
  Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
  Memory.Write32((uint)(ctx.R13 + 8), ctx.R5);
  Memory.Write32((uint)(ctx.R13 + 12), ctx.R6);
  Memory.Write32((uint)(ctx.R13 + 16), ctx.R7);
  Memory.Write32((uint)(ctx.R13 + 20), ctx.R14);
  // The discount for six sequential stores offsets part of what the fetch charge above counted.
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(ctx.R13), 6, true);
  Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ac9cu, true); // FUN_0200ac9c
  // The link value is the call site plus one; the odd bit 0 makes the callee return in Thumb
  // state.
  ctx.R14 = 0x0200b18fu;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b18eu);
  FUN_0200AC9C(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  // If the callee left the runtime unwinding and this call site cannot resume, the function exits
  // at once. R13 is not restored, so the pushed frame stays in guest memory for a later resume.
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b18eu)) return;
  label_0200b18e_call: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b180,7,true); // add r5, r0, #0
  // Adding zero copies the callee's result into R5, the base register for every later [r5, #4]
  // load. C and V come out false because nothing is added.
  uint inst_add0 = ctx.R0; // add
  uint nss_t1 = 0u;
  uint imm_add0 = nss_t1; // add
  uint nss_t2 = inst_add0 + imm_add0;
  ctx.C = nss_t2 < inst_add0;
  ctx.V = ((int)((uint)((inst_add0 ^ nss_t2) & (imm_add0 ^ nss_t2))) < 0);
  ctx.R5 = nss_t2; // add
  // R0, R1 and R2 (2, 7, 8) are arguments for FUN_0200ACE8. R6 also gets 2 and survives the call,
  // because R6 is restored from the frame; it becomes R1 at 0x0200b1ba.
  ctx.R0 = 2u; // mov
  ctx.R1 = 7u; // mov
  ctx.R2 = 8u; // mov
  uint inst_mov = 2u; // mov
  ctx.N = (int)((inst_mov) & 0x80000000u) != 0;
  ctx.Z = inst_mov == 0u;
  ctx.R6 = inst_mov; // mov
  Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ace8u, true); // FUN_0200ace8
  ctx.R14 = 0x0200b19dU;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b19cu);
  FUN_0200ACE8(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b19cu)) return;
  label_0200b19c: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b180,2,true); // subs r0, r0, #0
  uint inst_subs = ctx.R0; // subs
  uint nss_t3 = 0u;
  uint imm_subs = nss_t3; // subs
  uint nss_t4 = inst_subs - imm_subs;
  ctx.Z = nss_t4 == 0;
  ctx.C = inst_subs >= imm_subs;
  ctx.V = ((int)((uint)((inst_subs ^ imm_subs) & (inst_subs ^ nss_t4))) < 0);
  // A zero result from FUN_0200ACE8 continues the work at 0x0200b1a4. Any other result returns 0
  // through the epilogue below.
  if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b1a4U,true); // beq
  } else {
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b1a0,2,true); // mov r0, #0
  uint nss_t5 = 0u;
  ctx.N = (int)((nss_t5) & 0x80000000u) != 0;
  ctx.Z = nss_t5 == 0u;
  ctx.R0 = nss_t5; // mov
  // The epilogue restores R3 to R7 and takes the saved R14 as the return target. R0 keeps the
  // value just set.
  uint nss_t6 = ctx.R13; 
  uint nss_t7 = nss_t6; // _pop
  ctx.R3 = Memory.Read32(nss_t7);
  ctx.R4 = Memory.Read32(nss_t7+4u);
  ctx.R5 = Memory.Read32(nss_t7+8u);
  ctx.R6 = Memory.Read32(nss_t7+12u);
  ctx.R7 = Memory.Read32(nss_t7+16u);
  uint nss_t8 = Memory.Read32(nss_t7+20u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t7),6,false);
  ctx.R13 = nss_t6 + 24u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t8,(nss_t8 & 1) != 0u); // _return
  // A popped address equal to the entry R14 is an ordinary return. Any other address means the
  // frame was overwritten, so it is routed to a matching label in this function or jumps
  // elsewhere.
  if ((nss_t8 & 0xFFFFFFFE) != return_address) {
  switch (nss_t8 & 0xFFFFFFFEu) {
    case 0x0200b1a4u: goto label_0200b1a4;
    case 0x0200b1ba: goto label_0200b1ba;
    case 0x0200b1d2: goto label_0200b1d2;
    case 0x0200b202: goto label_0200b202;
  }
  // The unsigned subtraction wraps addresses below 0x0200b18a to large values. Only 0x0200b18a up
  // to 0x0200b20c (130 bytes) count as inside this routine, and an inside address that matched no
  // label raises JumpError tagged with this pop site.
  if ((nss_t8 & 0xFFFFFFFEu) - 0x0200b18au < 130u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B188",0x0200b1a2U,nss_t8);
  uint nss_link = ctx.R14;
  // An address outside the routine runs through IndirectJump. TailJump then gets the link register
  // and the entry return address.
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t8);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  }
  // CPSR bit 5 is the Thumb flag. It is copied from bit 0 of the return address, so an odd
  // return address leaves Thumb state set.
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t8 & 1u) << 5), 0xFF);
  return;
  }
  label_0200b1a4: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1a0,5,true); // ldr r0, [r5, #4]
  // The word at R5+4 is a structure address. Adding 12 to it gives the first argument, with R1 =
  // 4, for FUN_02003B80.
  ctx.R0 = Loads.Word((uint)((ctx.R5 + 4)));
  ctx.R1 = 4u; // mov
  uint inst_add = ctx.R0; // add
  uint nss_t9 = 12u;
  uint imm_add = nss_t9; // add
  uint nss_t10 = inst_add + imm_add;
  ctx.N = (int)((nss_t10) & 0x80000000u) != 0;
  ctx.Z = nss_t10 == 0u;
  ctx.C = nss_t10 < inst_add;
  ctx.V = ((int)((uint)((inst_add ^ nss_t10) & (imm_add ^ nss_t10))) < 0);
  ctx.R0 = nss_t10; // add
  Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false); // FUN_02003b80
  ctx.R14 = 0x0200b1afu;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b1aeu);
  FUN_02003B80(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b1aeu)) return;
  label_0200b1ae_call: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1a0,4,true); // ldr r1, [r5, #4]
  ctx.R1 = Loads.Word((uint)((ctx.R5 + 4)));
  // The structure address is left in R1 for 0x0200b1ba. A word of exactly 1 at offset 12 returns
  // 0, and any other value continues.
  ctx.R0 = Loads.Word((uint)((ctx.R1 + 12))); // ldr
  uint inst_subs2 = ctx.R0; // subs
  uint nss_t11 = 1u;
  uint imm_subs2 = nss_t11; // subs
  uint nss_t12 = inst_subs2 - imm_subs2;
  ctx.Z = nss_t12 == 0;
  ctx.C = inst_subs2 >= imm_subs2;
  ctx.V = ((int)((uint)((inst_subs2 ^ imm_subs2) & (inst_subs2 ^ nss_t12))) < 0);
  if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b1baU,true); // bne
  } else {
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b1a0,2,true); // mov r0, #0
  uint nss_t13 = 0u;
  ctx.N = (int)((nss_t13) & 0x80000000u) != 0;
  ctx.Z = nss_t13 == 0u;
  ctx.R0 = nss_t13; // mov
  uint nss_t14 = ctx.R13; 
  uint nss_t15 = nss_t14; // _pop
  ctx.R3 = Memory.Read32(nss_t15);
  ctx.R4 = Memory.Read32(nss_t15+4u);
  ctx.R5 = Memory.Read32(nss_t15+8u);
  ctx.R6 = Memory.Read32(nss_t15+12u);
  ctx.R7 = Memory.Read32(nss_t15+16u);
  uint nss_t16 = Memory.Read32(nss_t15+20u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t15),6,false);
  ctx.R13 = nss_t14 + 24u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t16,(nss_t16 & 1) != 0u); // _return
  if ((nss_t16 & 0xFFFFFFFE) != return_address) {
  switch (nss_t16 & 0xFFFFFFFEu) {
    case 0x0200b1a4u: goto label_0200b1a4;
    case 0x0200b1ba: goto label_0200b1ba;
    case 0x0200b1d2: goto label_0200b1d2;
    case 0x0200b202: goto label_0200b202;
  }
  if ((nss_t16 & 0xFFFFFFFEu) - 0x0200b18au < 130u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B188",0x0200b1b8U,nss_t16);
  uint nss_link = ctx.R14;
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t16);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  }
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t16 & 1u) << 5), 0xFF);
  return;
  }
  label_0200b1ba: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1a0,3,true) + CPUTiming.FetchCycles(0x0200b1c0,3,true);
  // 98 << 2 = 392. R4 holds this offset so the halfword load after the next call reads the same
  // field that R0 points at here.
  ctx.R4 = 98u; // mov
  ctx.R4 = ctx.R4 << 2; // lsl
  uint inst_add2 = ctx.R1; // add
  uint imm_add2 = ctx.R4; // add
  ctx.R0 = inst_add2 + imm_add2; // add
  // Adding zero moves the 2 kept in R6 into R1, the second argument for FUN_02003B80.
  uint inst_add3 = ctx.R6; // add
  uint nss_t17 = 0u;
  uint imm_add3 = nss_t17; // add
  uint nss_t18 = inst_add3 + imm_add3;
  ctx.N = (int)((nss_t18) & 0x80000000u) != 0;
  ctx.Z = nss_t18 == 0u;
  ctx.C = nss_t18 < inst_add3;
  ctx.V = ((int)((uint)((inst_add3 ^ nss_t18) & (imm_add3 ^ nss_t18))) < 0);
  ctx.R1 = nss_t18; // add
  Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false); // FUN_02003b80
  ctx.R14 = 0x0200b1c7u;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b1c6u);
  FUN_02003B80(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b1c6u)) return;
  label_0200b1c6_call: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1c0,5,true); // ldr r0, [r5, #4]
  ctx.R0 = Loads.Word((uint)((ctx.R5 + 4)));
  // R6 becomes a flag that is 1 when the halfword at structure+392 is zero and 0 otherwise. The
  // check at 0x0200b1dc reads it.
  ctx.R6 = 1u; // mov
  uint nss_t19 = ctx.R0; 
  ctx.R1 = Loads.Halfword((uint)((nss_t19 + ctx.R4))); // ldr
  uint inst_cmp = ctx.R1; // cmp
  ctx.Z = inst_cmp == 0u;
  if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b1d2U,true); // beq
  } else {
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1c0,1,true); // mov r6, #0
  ctx.R6 = 0u; // mov
  }
  label_0200b1d2: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1c0,5,true); // add r0, r0, #0x3e
  uint inst_add4 = ctx.R0; // add
  uint nss_t22 = 62u;
  uint imm_add4 = nss_t22; // add
  uint nss_t23 = inst_add4 + imm_add4;
  ctx.C = nss_t23 < inst_add4;
  ctx.V = ((int)((uint)((inst_add4 ^ nss_t23) & (imm_add4 ^ nss_t23))) < 0);
  ctx.R0 = nss_t23; // add
  ctx.R1 = 2u; // mov
  uint inst_mov2 = 2u; // mov
  ctx.N = (int)((inst_mov2) & 0x80000000u) != 0;
  ctx.Z = inst_mov2 == 0u;
  ctx.R7 = inst_mov2; // mov
  Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false); // FUN_02003b80
  ctx.R14 = 0x0200b1ddu;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b1dcu);
  FUN_02003B80(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b1dcu)) return;
  label_0200b1dc_call: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1c0,2,true) + CPUTiming.FetchCycles(0x0200b1e0,2,true); // cmp r6, #1
  // Both loads come before the branch. The branch depends only on the Z flag set by comparing R6
  // with 1, so R4 holds the halfword at structure+62 on both paths.
  ctx.R0 = Loads.Word((uint)((ctx.R5 + 4))); // ldr
  uint nss_t24 = ctx.R6;
  uint nss_t25 = 1u;
  uint imm_sub = nss_t25; // cmp
  uint nss_t26 = nss_t24 - imm_sub;
  ctx.Z = nss_t26 == 0;
  ctx.R4 = Loads.Halfword((uint)((ctx.R0 + 62))); // ldr
  // A nonzero halfword at +392 skips the fourth call and goes to the shorter formula at
  // 0x0200b202.
  if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b202u,true); // bne
    goto label_0200b202;
  }
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b1e0,4,true); // add r0, r0, #0xf8
  uint nss_t27 = ctx.R0; 
  uint inst_add5 = nss_t27; // add
  uint nss_t28 = (248u);
  uint imm_add5 = nss_t28; // add
  ctx.R0 = inst_add5 + imm_add5; // add
  // Adding zero copies R7 (2) into R1, so this call receives structure+248 and 2.
  uint inst_add6 = ctx.R7; // add
  uint nss_t29 = 0u;
  uint imm_add6 = nss_t29; // add
  uint nss_t30 = inst_add6 + imm_add6;
  ctx.N = (int)((nss_t30) & 0x80000000u) != 0;
  ctx.Z = nss_t30 == 0u;
  ctx.C = nss_t30 < inst_add6;
  ctx.V = ((int)((uint)((inst_add6 ^ nss_t30) & (imm_add6 ^ nss_t30))) < 0);
  ctx.R1 = nss_t30; // add
  Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u,false); // FUN_02003b80
  ctx.R14 = 0x0200b1edu;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b1ecu);
  FUN_02003B80(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b1ecu)) return;
  label_0200b1ec_call: // Resume point
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b1e0,10,true) + CPUTiming.FetchCycles(0x0200b200,1,true); // ldr r0, [r5, #4]
  // The result is 2 * (((halfword at +248) * (halfword at +62 + 12) + 41) & ~31). For example,
  // with 3 and 100: 3 * 112 = 336, then 336 + 41 = 377, which clears to 352, and 352 * 2 = 704 in
  // R0.
  ctx.R0 = Loads.Word((uint)((ctx.R5 + 4))); // ldr
  uint inst_add7 = ctx.R4; // add
  uint nss_t31 = 12u;
  uint imm_add7 = nss_t31; // add
  ctx.R4 = inst_add7 + imm_add7; // add
  uint inst_add8 = ctx.R0; // add
  uint nss_t32 = (248u);
  uint imm_add8 = nss_t32; // add
  ctx.R0 = inst_add8 + imm_add8; // add
  ctx.R0 = Loads.Halfword((uint)((ctx.R0))); // ldr
  ctx.R1 = ctx.R4; // mov
  uint nss_t33 = ctx.R0 * ctx.R1; 
  ctx.R1 = nss_t33; // mul
  uint inst_add9 = ctx.R1; // add
  uint nss_t34 = 41u;
  uint imm_add9 = nss_t34; // add
  uint nss_t35 = inst_add9 + imm_add9;
  ctx.V = ((int)((uint)((inst_add9 ^ nss_t35) & (imm_add9 ^ nss_t35))) < 0);
  ctx.R1 = nss_t35; // add
  ctx.R0 = 31u; // mov
  uint nss_t36 = ctx.R1; 
  uint nss_t37 = ~ctx.R0;
  uint imm_bic = nss_t37; // bic
  ctx.R1 = nss_t36 & imm_bic; // bic
  uint inst_lsl = ctx.R1; // lsl
  uint imm_lsl = 1u;
  uint nss_t38 = inst_lsl << (int)(imm_lsl); // lsl
  ctx.N = (int)((nss_t38) & 0x80000000u) != 0;
  ctx.Z = nss_t38 == 0u;
  // The carry is bit 31 of R1, the last bit shifted out by the one-place left shift.
  ctx.C = (ctx.R1 & 0x80000000u) != 0;
  ctx.R0 = nss_t38; // lsl
  uint nss_t39 = ctx.R13; 
  uint nss_t40 = nss_t39; // _pop
  ctx.R3 = Memory.Read32(nss_t40);
  ctx.R4 = Memory.Read32(nss_t40+4u);
  ctx.R5 = Memory.Read32(nss_t40+8u);
  ctx.R6 = Memory.Read32(nss_t40+12u);
  ctx.R7 = Memory.Read32(nss_t40+16u);
  uint nss_t41 = Memory.Read32(nss_t40+20u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t40),6,false);
  ctx.R13 = nss_t39 + 24u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t41,(nss_t41 & 1) != 0u); // _return
  if ((nss_t41 & 0xFFFFFFFE) != return_address) {
  switch (nss_t41 & 0xFFFFFFFEu) {
    case 0x0200b1a4u: goto label_0200b1a4;
    case 0x0200b1ba: goto label_0200b1ba;
    case 0x0200b1d2: goto label_0200b1d2;
    case 0x0200b202: goto label_0200b202;
  }
  if ((nss_t41 & 0xFFFFFFFEu) - 0x0200b18au < 130u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B188",0x0200b200U,nss_t41);
  uint nss_link = ctx.R14;
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t41);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  }
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t41 & 1u) << 5), 0xFF);
  return;
  label_0200b202: // Resume point
  while (true) {
  // Here R4 holds the halfword at structure+62. The result is 2 * ((R4 + 81) & ~31); with 100 that
  // is 181, which clears to 160 and doubles to 320.
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b200,5,true); // add r4, r4, #0x51
  uint inst_add10 = ctx.R4; // add
  uint nss_t42 = (81u);
  uint imm_add10 = nss_t42; // add
  uint nss_t43 = inst_add10 + imm_add10;
  ctx.V = ((int)((uint)((inst_add10 ^ nss_t43) & (imm_add10 ^ nss_t43))) < 0);
  ctx.R4 = nss_t43; // add
  ctx.R0 = 31u; // mov
  uint nss_t44 = ctx.R4; 
  uint nss_t45 = ~ctx.R0;
  uint imm_bic2 = nss_t45; // bic
  ctx.R4 = nss_t44 & imm_bic2; // bic
  uint inst_lsl2 = ctx.R4; // lsl
  uint imm_lsl2 = 1u;
  uint nss_t46 = inst_lsl2 << (int)(imm_lsl2); // lsl
  ctx.N = (int)((nss_t46) & 0x80000000u) != 0;
  ctx.Z = nss_t46 == 0u;
  ctx.C = (ctx.R4 & 0x80000000u) != 0;
  ctx.R0 = nss_t46; // lsl
  uint nss_t47 = ctx.R13; 
  uint nss_t48 = nss_t47; // _pop
  ctx.R3 = Memory.Read32(nss_t48);
  ctx.R4 = Memory.Read32(nss_t48+4u);
  ctx.R5 = Memory.Read32(nss_t48+8u);
  ctx.R6 = Memory.Read32(nss_t48+12u);
  ctx.R7 = Memory.Read32(nss_t48+16u);
  uint nss_t49 = Memory.Read32(nss_t48+20u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t48),6,false);
  ctx.R13 = nss_t47 + 24u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t49,(nss_t49 & 1) != 0u); // _return
  // A matching return address leaves the loop through the shared return label, which still has
  // nss_t49 in scope for the CPSR update.
  if ((nss_t49 & 0xFFFFFFFE) == return_address) {
  goto label_0200b206_return;
  }
  switch (nss_t49 & 0xFFFFFFFEu) {
    case 0x0200b1a4u: goto label_0200b1a4;
    case 0x0200b1ba: goto label_0200b1ba;
    case 0x0200b1d2: goto label_0200b1d2;
    case 0x0200b202: continue;
  }
  if ((nss_t49 & 0xFFFFFFFEu) - 0x0200b18au < 130u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B188",0x0200b20aU,nss_t49);
  uint nss_link = ctx.R14;
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t49);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  label_0200b206_return:
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t49 & 1u) << 5), 0xFF);
  return;
  }
}
    /// <summary>
    /// FUN_0200B20C returns 0x8000 in R0 when FUN_0200ACA8 returns nonzero. Otherwise it returns
    /// the halfword read at a fixed guest address, using a two-word frame (R3 and R14) and the same
    /// return dispatch as FUN_0200B188.
    /// </summary>
    public static void FUN_0200B20C(LibRecomp.RecompContext ctx) {
  LibRecomp.ARM9.Recomp.NoteEntry(33600012u);
  uint return_address = ctx.R14 & 4294967294U;
  // Resume plumbing: if we're re-entering mid-frame to finish an unwound
  // call, jump straight to the resume label (prefix: TakePendingResume).
  if (LibRecomp.ARM9.Recomp.HasPendingResume) {
    // The two numbers are the decimal forms of 0x0200b212 and 0x0200b21c, the resume labels they
    // select.
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33600018u)) goto label_0200b212_call;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(33600028u)) goto label_0200b21c_call;
  }
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b200,3,true);
  LibRecomp.ARM9.Recomp.NoteBlock(ctx,0x0200b20cu);
  if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx,0x0200b20cu);
  ctx.R13 = ((ctx.R13) - 8u);
  Memory.Write32((uint)(ctx.R13 + 0), ctx.R3);
  Memory.Write32((uint)(ctx.R13 + 4), ctx.R14);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(ctx.R13), 2, true);
  Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aca8u, true); // FUN_0200aca8
  ctx.R14 = 0x0200b213U;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b212u);
  FUN_0200ACA8(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b212u)) return;
  label_0200b212_call: // Resume point
  Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b200,2,true); // cmp r0, #0
  uint inst_cmp = ctx.R0; // cmp
  uint nss_t50 = 0u;
  uint imm_cmp = nss_t50; // cmp
  uint nss_t51 = inst_cmp - imm_cmp;
  ctx.N = (int)((nss_t51) & 0x80000000u) != 0;
  ctx.Z = nss_t51 == 0;
  ctx.C = inst_cmp >= imm_cmp;
  ctx.V = ((int)((uint)((inst_cmp ^ imm_cmp) & (inst_cmp ^ nss_t51))) < 0);
  // Z is set only when FUN_0200ACA8 returned 0, which leads to the fixed-address read at
  // 0x0200b21c.
  if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b21cU,true); // beq
  } else {
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b200,3,true); // mov r0, #2
  ctx.R0 = (2u); // mov
  uint inst_lsl = ctx.R0; // lsl
  uint imm_lsl = 14u;
  // 2 << 14 is 0x8000. The carry reads bit 18, the last bit shifted out, which is clear because R0
  // is 2.
  uint nss_t52 = inst_lsl << (int)(imm_lsl); // lsl
  ctx.N = (int)((nss_t52) & 0x80000000u) != 0;
  ctx.Z = nss_t52 == 0u;
  ctx.C = (ctx.R0 & 0x00040000u) != 0;
  ctx.R0 = nss_t52; // lsl
  uint nss_t53 = ctx.R13; 
  uint nss_t54 = nss_t53; // _pop
  ctx.R3 = Memory.Read32(nss_t54);
  uint nss_t55 = Memory.Read32(nss_t54+4u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t54),2,false);
  ctx.R13 = nss_t53 + 8u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t55,(nss_t55 & 1) != 0u); // _return
  // Only 0x0200b21c is a label target in this routine. Addresses from 0x0200b20e up to 0x0200b228
  // (26 bytes) that match nothing raise JumpError.
  if ((nss_t55 & 0xFFFFFFFE) != return_address) {
  if ((nss_t55 & 0xFFFFFFFEu) == 0x0200b21cu) goto label_0200b21c_call;
  if ((nss_t55 & 0xFFFFFFFEu) - 0x0200b20eu < 26u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B20C",0x0200b21aU,nss_t55);
  uint nss_link = ctx.R14;
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t55);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  }
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t55 & 1u) << 5), 0xFF);
  return;
  }
  label_0200b21c_call: // Resume point
  uint nss_t59;
  while (true) {
  Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b200,2,true) + CPUTiming.FetchCycles(0x0200b220,1,true);
  uint nss_t56 = 50330874u;
  ctx.R0 = nss_t56;
  // The charge is for a word read at 0x0200b224, the cost of loading the fixed address before the
  // halfword read.
  Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b224u);
  ctx.R0 = Loads.Halfword((uint)(ctx.R0)); // ldrh
  uint nss_t57 = ctx.R13; 
  uint nss_t58 = nss_t57; // _pop
  ctx.R3 = Memory.Read32(nss_t58);
  nss_t59 = Memory.Read32(nss_t58+4u);
  Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(nss_t58),2,false);
  ctx.R13 = nss_t57 + 8u; 
  Scheduler.Cycles += CPUTiming.JumpCycles(nss_t59,(nss_t59 & 1) != 0u); // _return
  if ((nss_t59 & 0xFFFFFFFE) == return_address) {
  goto label_0200b2b2_return;
  }
  // A popped address of 0x0200b21c repeats this block and pops another frame. Any other address is
  // handled by JumpError or IndirectJump.
  if ((nss_t59 & 0xFFFFFFFEu) == 0x0200b21cu) continue;
  if ((nss_t59 & 0xFFFFFFFEu) - 0x0200b20eu < 26u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B20C",0x0200b220u,nss_t59);
  uint nss_link = ctx.R14;
  LibRecomp.ARM9.Recomp.IndirectJump(ctx,nss_t59);
  LibRecomp.ARM9.Recomp.TailJump(ctx,nss_link,return_address);
  // After TailJump, break falls through to the return label, which sets the Thumb bit from the
  // popped address.
  break;
  }
  label_0200b2b2_return:
  ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nss_t59 & 1u) << 5), 0xFF);
  return;
}
  }
}
