// Function: FUN_020DD730 @ 0x020DD730
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Runs a fixed sequence of 36 calls on the emulated register file in ctx, grouped as 18 pairs.
    /// Each pair loads R4 with a constant and passes it in R0, with a constant R1, to a setup
    /// callee. It then passes the same R4 in R0 to FUN_0201AA80, with constants in R1 and R2. R3,
    /// R4, R5 and R14 are saved on the emulated stack on entry and restored on exit, cycle costs
    /// are charged to Scheduler.Cycles throughout, and execution can re-enter after any of the 36
    /// calls.
    /// </summary>
    public static void FUN_020DD730(RecompContext ctx) {
      // Records the entry at 34461488 before the resume dispatch, so the entry is noted even when
      // execution then jumps straight to a resume label.
      Recomp.NoteEntry(34461488U);
      // Captures the caller's return address with bit 0 cleared before any call overwrites R14.
      // The exit path compares the restored return word with this value to tell an ordinary return
      // from a jump elsewhere.
      var _sub_entry_addr = ctx.R14 & ~1U;
      // When a resume is pending, each call-site address is offered to TakePendingResume in turn.
      // The first one it accepts jumps to the label just after that call, skipping the prologue
      // and every earlier call. The addresses are the ones pushed with PushActiveCall at each
      // call, so L0 pairs with 34461500, L1 with 34461512, and so on. If none is accepted, control
      // leaves this block and the body runs from the top.
      if (Recomp.HasPendingResume) {
        // Checks run in call order and each accepted one jumps away, so at most one label is taken
        // per entry.
        if (Recomp.TakePendingResume(34461500U)) goto L0;
        if (Recomp.TakePendingResume(34461512U)) goto L1;
        if (Recomp.TakePendingResume(34461522U)) goto L2;
        if (Recomp.TakePendingResume(34461532U)) goto L3;
        if (Recomp.TakePendingResume(34461542U)) goto L4;
        if (Recomp.TakePendingResume(34461552U)) goto L5;
        if (Recomp.TakePendingResume(34461562U)) goto L6;
        if (Recomp.TakePendingResume(34461572U)) goto L7;
        if (Recomp.TakePendingResume(34461582U)) goto L8;
        if (Recomp.TakePendingResume(34461592U)) goto L9;
        if (Recomp.TakePendingResume(34461602U)) goto L10;
        if (Recomp.TakePendingResume(34461614U)) goto L11;
        if (Recomp.TakePendingResume(34461624U)) goto L12;
        if (Recomp.TakePendingResume(34461634U)) goto L13;
        if (Recomp.TakePendingResume(34461644U)) goto L14;
        if (Recomp.TakePendingResume(34461654U)) goto L15;
        if (Recomp.TakePendingResume(34461664U)) goto L16;
        if (Recomp.TakePendingResume(34461674U)) goto L17;
        if (Recomp.TakePendingResume(34461684U)) goto L18;
        if (Recomp.TakePendingResume(34461694U)) goto L19;
        if (Recomp.TakePendingResume(34461704U)) goto L20;
        if (Recomp.TakePendingResume(34461714U)) goto L21;
        if (Recomp.TakePendingResume(34461724U)) goto L22;
        if (Recomp.TakePendingResume(34461734U)) goto L23;
        if (Recomp.TakePendingResume(34461744U)) goto L24;
        if (Recomp.TakePendingResume(34461754U)) goto L25;
        if (Recomp.TakePendingResume(34461764U)) goto L26;
        if (Recomp.TakePendingResume(34461774U)) goto L27;
        if (Recomp.TakePendingResume(34461784U)) goto L28;
        if (Recomp.TakePendingResume(34461794U)) goto L29;
        if (Recomp.TakePendingResume(34461804U)) goto L30;
        if (Recomp.TakePendingResume(34461814U)) goto L31;
        if (Recomp.TakePendingResume(34461824U)) goto L32;
        if (Recomp.TakePendingResume(34461834U)) goto L33;
        if (Recomp.TakePendingResume(34461844U)) goto L34;
        // Last of the 36 resume points; resuming here runs only the epilogue after the final
        // FUN_0201AA80 call.
        if (Recomp.TakePendingResume(34461854U)) goto L35;
      }
      // Charges fetch cost for the entry block: a count of 6 from base 34461472, the
      // 32-byte-aligned address below the entry 34461488. Later blocks pass a new base each time
      // the code crosses into the next 32-byte span.
      Scheduler.Cycles += CPUTiming.FetchCycles(34461472U, 6U, true);
      Recomp.NoteBlock(ctx, 34461488U);
      // Pending scheduler events are serviced only here, once per full entry. None of the later
      // blocks repeat the check, and a resumed entry skips it.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34461488U);
      // Pushes four words below the current stack pointer in ascending order: R3 at SP-16, R4 at
      // SP-12, R5 at SP-8 and R14 at SP-4. With SP = 0x1000 the words land at 0xFF0, 0xFF4, 0xFF8
      // and 0xFFC, and SP ends at 0xFF0.
      var t12 = ctx.R13;
      var t21 = unchecked(t12 - 16U);
      Memory.Write32(t21, ctx.R3);
      Memory.Write32(t21 + 4U, ctx.R4);
      Memory.Write32(t21 + 8U, ctx.R5);
      // R14 is stored last, at the highest of the four addresses, so the word later popped into
      // t765 is the return address the caller passed in.
      Memory.Write32(t21 + 12U, ctx.R14);
      // Once all four words are written, a saving for four sequential words starting at t21 is
      // subtracted from the cycle total.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t21, 4U, true);
      // SP is lowered only after all four stores, which addressed memory through t21. The restore
      // at L35 reads the same four offsets from this lowered SP.
      ctx.R13 = unchecked(t12 - 16U);
      // The constant for R4 is assigned directly; only the cost of reading the word at 34461856 is
      // charged. Each later constant charges the next word, 4 bytes on, up to 34462132.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461856U);
      ctx.R4 = 35254420U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461860U);
      ctx.R1 = 34620705U;
      // Copies R4 into R0 through a flag-setting add of zero. Because the addend is 0, t47 equals
      // t44, so C (t47 < t44) and V are always cleared, and only N and Z depend on the value. For
      // R4 = 35254420, bit 31 is clear and the value is non-zero, so all four flags end up clear.
      var t44 = ctx.R4;
      var t46 = 0U;
      var t47 = unchecked(t44 + t46);
      ctx.N = (int)t47 < 0;
      ctx.Z = t47 == 0;
      ctx.C = t47 < t44;
      ctx.V = (int)((t44 ^ t47) & (t46 ^ t47)) < 0;
      ctx.R0 = t47;
      // The jump cost is charged before the call, using the callee's address and the flag true.
      // This is the same flag that the final return jump derives from bit 0 of its target.
      Scheduler.Cycles += CPUTiming.JumpCycles(34034112U, true);
      // R14 holds the call-site address plus 1 (34461500 + 1). Bit 0 is the same bit that this
      // method's own exit copies into CPSR bit 5.
      ctx.R14 = 34461501U;
      // PushActiveCall and PopActiveCall bracket every call with the call-site address. The resume
      // table and TryResumeAt use the same value for this site.
      Recomp.PushActiveCall(34461500U);
      FUN_020751C0(ctx);
      Recomp.PopActiveCall();
      // If the callee returned during an unwind, execution continues at L0 only when TryResumeAt
      // accepts 34461500. Otherwise the method returns at once, leaving the four saved words and
      // the lowered R13 in place.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461500U)) return;
      L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461472U, 2U, true) + CPUTiming.FetchCycles(34461504U, 4U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461864U);
      // R5 holds 34034157 so it can serve as R1 both here and in the FUN_0201AA80 call after L2.
      // That later call relies on R5 still holding this value when FUN_020751C0 and the call below
      // return.
      ctx.R5 = 34034157U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461868U);
      ctx.R2 = 35251376U;
      // Here R0 is copied from R4 without touching flags. The flag-setting add of zero is applied
      // to the R5-to-R1 copy instead.
      ctx.R0 = ctx.R4;
      var t67 = ctx.R5;
      var t69 = 0U;
      var t70 = unchecked(t67 + t69);
      ctx.N = (int)t70 < 0;
      ctx.Z = t70 == 0;
      ctx.C = t70 < t67;
      ctx.V = (int)((t67 ^ t70) & (t69 ^ t70)) < 0;
      ctx.R1 = t70;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461513U;
      Recomp.PushActiveCall(34461512U);
      // First FUN_0201AA80 call: R0 is the R4 value just given to FUN_020751C0, R1 comes from R5
      // and R2 is 35251376. The same callee makes the second call of all 18 pairs, each with its
      // own R2 constant.
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      // Every post-call check follows the same rule. An accepted resume continues with the next
      // block; a rejected one leaves the method without running the epilogue.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461512U)) return;
      L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461504U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461872U);
      // A new R4 starts the second pair; the previous R4 value is not read again after the
      // FUN_0201AA80 call above.
      ctx.R4 = 35254864U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461876U);
      ctx.R1 = 34620728U;
      var t86 = ctx.R4;
      var t88 = 0U;
      var t89 = unchecked(t86 + t88);
      ctx.N = (int)t89 < 0;
      ctx.Z = t89 == 0;
      ctx.C = t89 < t86;
      ctx.V = (int)((t86 ^ t89) & (t88 ^ t89)) < 0;
      ctx.R0 = t89;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034112U, true);
      ctx.R14 = 34461523U;
      Recomp.PushActiveCall(34461522U);
      // FUN_020751C0 is the setup callee for both of the first two pairs. From the third pair on,
      // each pair has its own setup callee, except FUN_020752B0, which serves the pairs at L9 and
      // L11.
      FUN_020751C0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461522U)) return;
      L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461504U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461880U);
      ctx.R2 = 35251244U;
      // R0 again takes R4 and R1 comes from R5, so this call reads the 34034157 loaded before the
      // first FUN_0201AA80 call. If an intervening callee leaves R5 changed, this argument changes
      // with it.
      ctx.R0 = ctx.R4;
      var t109 = ctx.R5;
      var t111 = 0U;
      var t112 = unchecked(t109 + t111);
      ctx.N = (int)t112 < 0;
      ctx.Z = t112 == 0;
      ctx.C = t112 < t109;
      ctx.V = (int)((t109 ^ t112) & (t111 ^ t112)) < 0;
      ctx.R1 = t112;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461533U;
      Recomp.PushActiveCall(34461532U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461532U)) return;
      L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461504U, 2U, true) + CPUTiming.FetchCycles(34461536U, 3U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461884U);
      // From here on, R4 and the setup callee's R1 change every pair, but the steps stay the same:
      // set R4, copy it to R0 with flags, load R1, call.
      ctx.R4 = 35255308U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461888U);
      ctx.R1 = 34620754U;
      var t131 = ctx.R4;
      var t133 = 0U;
      var t134 = unchecked(t131 + t133);
      ctx.N = (int)t134 < 0;
      ctx.Z = t134 == 0;
      ctx.C = t134 < t131;
      ctx.V = (int)((t131 ^ t134) & (t133 ^ t134)) < 0;
      ctx.R0 = t134;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034176U, true);
      ctx.R14 = 34461543U;
      Recomp.PushActiveCall(34461542U);
      FUN_02075200(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461542U)) return;
      L4:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461536U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461892U);
      // From this pair on, R1 for FUN_0201AA80 is loaded directly as a constant rather than
      // through R5. The flag-setting copy moves back to R0 from R4.
      ctx.R1 = 34034221U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461896U);
      ctx.R2 = 35251388U;
      var t151 = ctx.R4;
      var t153 = 0U;
      var t154 = unchecked(t151 + t153);
      ctx.N = (int)t154 < 0;
      ctx.Z = t154 == 0;
      ctx.C = t154 < t151;
      ctx.V = (int)((t151 ^ t154) & (t153 ^ t154)) < 0;
      ctx.R0 = t154;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461553U;
      Recomp.PushActiveCall(34461552U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461552U)) return;
      L5:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461536U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461900U);
      ctx.R4 = 35253340U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461904U);
      ctx.R1 = 34620780U;
      var t171 = ctx.R4;
      var t173 = 0U;
      var t174 = unchecked(t171 + t173);
      ctx.N = (int)t174 < 0;
      ctx.Z = t174 == 0;
      ctx.C = t174 < t171;
      ctx.V = (int)((t171 ^ t174) & (t173 ^ t174)) < 0;
      ctx.R0 = t174;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034240U, true);
      ctx.R14 = 34461563U;
      Recomp.PushActiveCall(34461562U);
      FUN_02075240(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461562U)) return;
      L6:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461536U, 3U, true) + CPUTiming.FetchCycles(34461568U, 2U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461908U);
      ctx.R1 = 34034281U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461912U);
      ctx.R2 = 35251256U;
      var t191 = ctx.R4;
      var t193 = 0U;
      var t194 = unchecked(t191 + t193);
      ctx.N = (int)t194 < 0;
      ctx.Z = t194 == 0;
      ctx.C = t194 < t191;
      ctx.V = (int)((t191 ^ t194) & (t193 ^ t194)) < 0;
      ctx.R0 = t194;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461573U;
      Recomp.PushActiveCall(34461572U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461572U)) return;
      L7:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461568U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461916U);
      ctx.R4 = 35253564U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461920U);
      ctx.R1 = 34620804U;
      var t211 = ctx.R4;
      var t213 = 0U;
      var t214 = unchecked(t211 + t213);
      ctx.N = (int)t214 < 0;
      ctx.Z = t214 == 0;
      ctx.C = t214 < t211;
      ctx.V = (int)((t211 ^ t214) & (t213 ^ t214)) < 0;
      ctx.R0 = t214;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034296U, true);
      ctx.R14 = 34461583U;
      Recomp.PushActiveCall(34461582U);
      FUN_02075278(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461582U)) return;
      L8:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461568U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461924U);
      ctx.R1 = 34034337U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461928U);
      ctx.R2 = 35251232U;
      var t231 = ctx.R4;
      var t233 = 0U;
      var t234 = unchecked(t231 + t233);
      ctx.N = (int)t234 < 0;
      ctx.Z = t234 == 0;
      ctx.C = t234 < t231;
      ctx.V = (int)((t231 ^ t234) & (t233 ^ t234)) < 0;
      ctx.R0 = t234;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461593U;
      Recomp.PushActiveCall(34461592U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461592U)) return;
      L9:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461568U, 4U, true) + CPUTiming.FetchCycles(34461600U, 1U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461932U);
      ctx.R4 = 35253812U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461936U);
      ctx.R1 = 34620828U;
      var t251 = ctx.R4;
      var t253 = 0U;
      var t254 = unchecked(t251 + t253);
      ctx.N = (int)t254 < 0;
      ctx.Z = t254 == 0;
      ctx.C = t254 < t251;
      ctx.V = (int)((t251 ^ t254) & (t253 ^ t254)) < 0;
      ctx.R0 = t254;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034352U, true);
      ctx.R14 = 34461603U;
      Recomp.PushActiveCall(34461602U);
      FUN_020752B0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461602U)) return;
      L10:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461600U, 6U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461940U);
      // R5 is reloaded with 34034397 for this call. It is reused unchanged as R1 at L12, its last
      // read before the stack restore.
      ctx.R5 = 34034397U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461944U);
      ctx.R2 = 35251268U;
      ctx.R0 = ctx.R4;
      var t271 = ctx.R5;
      var t273 = 0U;
      var t274 = unchecked(t271 + t273);
      ctx.N = (int)t274 < 0;
      ctx.Z = t274 == 0;
      ctx.C = t274 < t271;
      ctx.V = (int)((t271 ^ t274) & (t273 ^ t274)) < 0;
      ctx.R1 = t274;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461615U;
      Recomp.PushActiveCall(34461614U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461614U)) return;
      L11:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461600U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461948U);
      ctx.R4 = 35254116U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461952U);
      ctx.R1 = 34620854U;
      var t291 = ctx.R4;
      var t293 = 0U;
      var t294 = unchecked(t291 + t293);
      ctx.N = (int)t294 < 0;
      ctx.Z = t294 == 0;
      ctx.C = t294 < t291;
      ctx.V = (int)((t291 ^ t294) & (t293 ^ t294)) < 0;
      ctx.R0 = t294;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034352U, true);
      ctx.R14 = 34461625U;
      Recomp.PushActiveCall(34461624U);
      // Second use of FUN_020752B0, with R4 = 35254116 and R1 = 34620854 in place of the values
      // used at L9.
      FUN_020752B0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461624U)) return;
      L12:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461600U, 4U, true) + CPUTiming.FetchCycles(34461632U, 1U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461956U);
      ctx.R2 = 35251280U;
      ctx.R0 = ctx.R4;
      var t311 = ctx.R5;
      var t313 = 0U;
      var t314 = unchecked(t311 + t313);
      ctx.N = (int)t314 < 0;
      ctx.Z = t314 == 0;
      ctx.C = t314 < t311;
      ctx.V = (int)((t311 ^ t314) & (t313 ^ t314)) < 0;
      ctx.R1 = t314;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461635U;
      Recomp.PushActiveCall(34461634U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461634U)) return;
      L13:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461632U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461960U);
      ctx.R4 = 35251448U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461964U);
      ctx.R1 = 34620880U;
      var t331 = ctx.R4;
      var t333 = 0U;
      var t334 = unchecked(t331 + t333);
      ctx.N = (int)t334 < 0;
      ctx.Z = t334 == 0;
      ctx.C = t334 < t331;
      ctx.V = (int)((t331 ^ t334) & (t333 ^ t334)) < 0;
      ctx.R0 = t334;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034412U, true);
      ctx.R14 = 34461645U;
      Recomp.PushActiveCall(34461644U);
      FUN_020752EC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461644U)) return;
      L14:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461632U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461968U);
      ctx.R1 = 34034461U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461972U);
      ctx.R2 = 35251292U;
      var t351 = ctx.R4;
      var t353 = 0U;
      var t354 = unchecked(t351 + t353);
      ctx.N = (int)t354 < 0;
      ctx.Z = t354 == 0;
      ctx.C = t354 < t351;
      ctx.V = (int)((t351 ^ t354) & (t353 ^ t354)) < 0;
      ctx.R0 = t354;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461655U;
      Recomp.PushActiveCall(34461654U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461654U)) return;
      L15:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461632U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461976U);
      ctx.R4 = 35251620U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461980U);
      ctx.R1 = 34620903U;
      var t371 = ctx.R4;
      var t373 = 0U;
      var t374 = unchecked(t371 + t373);
      ctx.N = (int)t374 < 0;
      ctx.Z = t374 == 0;
      ctx.C = t374 < t371;
      ctx.V = (int)((t371 ^ t374) & (t373 ^ t374)) < 0;
      ctx.R0 = t374;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034476U, true);
      ctx.R14 = 34461665U;
      Recomp.PushActiveCall(34461664U);
      FUN_0207532C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461664U)) return;
      L16:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461664U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461984U);
      ctx.R1 = 34034525U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461988U);
      ctx.R2 = 35251304U;
      var t391 = ctx.R4;
      var t393 = 0U;
      var t394 = unchecked(t391 + t393);
      ctx.N = (int)t394 < 0;
      ctx.Z = t394 == 0;
      ctx.C = t394 < t391;
      ctx.V = (int)((t391 ^ t394) & (t393 ^ t394)) < 0;
      ctx.R0 = t394;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461675U;
      Recomp.PushActiveCall(34461674U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461674U)) return;
      L17:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461664U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461992U);
      ctx.R4 = 35251792U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34461996U);
      ctx.R1 = 34620929U;
      var t411 = ctx.R4;
      var t413 = 0U;
      var t414 = unchecked(t411 + t413);
      ctx.N = (int)t414 < 0;
      ctx.Z = t414 == 0;
      ctx.C = t414 < t411;
      ctx.V = (int)((t411 ^ t414) & (t413 ^ t414)) < 0;
      ctx.R0 = t414;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034540U, true);
      ctx.R14 = 34461685U;
      Recomp.PushActiveCall(34461684U);
      FUN_0207536C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461684U)) return;
      L18:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461664U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462000U);
      ctx.R1 = 34034589U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462004U);
      ctx.R2 = 35251316U;
      var t431 = ctx.R4;
      var t433 = 0U;
      var t434 = unchecked(t431 + t433);
      ctx.N = (int)t434 < 0;
      ctx.Z = t434 == 0;
      ctx.C = t434 < t431;
      ctx.V = (int)((t431 ^ t434) & (t433 ^ t434)) < 0;
      ctx.R0 = t434;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461695U;
      Recomp.PushActiveCall(34461694U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461694U)) return;
      L19:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461664U, 1U, true) + CPUTiming.FetchCycles(34461696U, 4U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462008U);
      ctx.R4 = 35251964U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462012U);
      ctx.R1 = 34620956U;
      var t451 = ctx.R4;
      var t453 = 0U;
      var t454 = unchecked(t451 + t453);
      ctx.N = (int)t454 < 0;
      ctx.Z = t454 == 0;
      ctx.C = t454 < t451;
      ctx.V = (int)((t451 ^ t454) & (t453 ^ t454)) < 0;
      ctx.R0 = t454;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034604U, true);
      ctx.R14 = 34461705U;
      Recomp.PushActiveCall(34461704U);
      FUN_020753AC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461704U)) return;
      L20:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461696U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462016U);
      ctx.R1 = 34034653U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462020U);
      ctx.R2 = 35251412U;
      var t471 = ctx.R4;
      var t473 = 0U;
      var t474 = unchecked(t471 + t473);
      ctx.N = (int)t474 < 0;
      ctx.Z = t474 == 0;
      ctx.C = t474 < t471;
      ctx.V = (int)((t471 ^ t474) & (t473 ^ t474)) < 0;
      ctx.R0 = t474;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461715U;
      Recomp.PushActiveCall(34461714U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461714U)) return;
      L21:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461696U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462024U);
      ctx.R4 = 35252136U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462028U);
      ctx.R1 = 34620983U;
      var t491 = ctx.R4;
      var t493 = 0U;
      var t494 = unchecked(t491 + t493);
      ctx.N = (int)t494 < 0;
      ctx.Z = t494 == 0;
      ctx.C = t494 < t491;
      ctx.V = (int)((t491 ^ t494) & (t493 ^ t494)) < 0;
      ctx.R0 = t494;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034668U, true);
      ctx.R14 = 34461725U;
      Recomp.PushActiveCall(34461724U);
      FUN_020753EC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461724U)) return;
      L22:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461696U, 2U, true) + CPUTiming.FetchCycles(34461728U, 3U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462032U);
      ctx.R1 = 34034717U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462036U);
      ctx.R2 = 35251328U;
      var t511 = ctx.R4;
      var t513 = 0U;
      var t514 = unchecked(t511 + t513);
      ctx.N = (int)t514 < 0;
      ctx.Z = t514 == 0;
      ctx.C = t514 < t511;
      ctx.V = (int)((t511 ^ t514) & (t513 ^ t514)) < 0;
      ctx.R0 = t514;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461735U;
      Recomp.PushActiveCall(34461734U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461734U)) return;
      L23:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461728U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462040U);
      ctx.R4 = 35252308U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462044U);
      ctx.R1 = 34621006U;
      var t531 = ctx.R4;
      var t533 = 0U;
      var t534 = unchecked(t531 + t533);
      ctx.N = (int)t534 < 0;
      ctx.Z = t534 == 0;
      ctx.C = t534 < t531;
      ctx.V = (int)((t531 ^ t534) & (t533 ^ t534)) < 0;
      ctx.R0 = t534;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034732U, true);
      ctx.R14 = 34461745U;
      Recomp.PushActiveCall(34461744U);
      FUN_0207542C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461744U)) return;
      L24:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461728U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462048U);
      ctx.R1 = 34034781U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462052U);
      ctx.R2 = 35251340U;
      var t551 = ctx.R4;
      var t553 = 0U;
      var t554 = unchecked(t551 + t553);
      ctx.N = (int)t554 < 0;
      ctx.Z = t554 == 0;
      ctx.C = t554 < t551;
      ctx.V = (int)((t551 ^ t554) & (t553 ^ t554)) < 0;
      ctx.R0 = t554;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461755U;
      Recomp.PushActiveCall(34461754U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461754U)) return;
      L25:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461728U, 3U, true) + CPUTiming.FetchCycles(34461760U, 2U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462056U);
      ctx.R4 = 35252480U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462060U);
      ctx.R1 = 34621027U;
      var t571 = ctx.R4;
      var t573 = 0U;
      var t574 = unchecked(t571 + t573);
      ctx.N = (int)t574 < 0;
      ctx.Z = t574 == 0;
      ctx.C = t574 < t571;
      ctx.V = (int)((t571 ^ t574) & (t573 ^ t574)) < 0;
      ctx.R0 = t574;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034796U, true);
      ctx.R14 = 34461765U;
      Recomp.PushActiveCall(34461764U);
      FUN_0207546C(ctx);
      Recomp.PopActiveCall();
      // Each resume check names its own call site, so a resume lands after the exact call that was
      // interrupted even though neighbouring blocks have the same shape.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461764U)) return;
      L26:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461760U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462064U);
      ctx.R1 = 34034845U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462068U);
      ctx.R2 = 35251400U;
      var t591 = ctx.R4;
      var t593 = 0U;
      var t594 = unchecked(t591 + t593);
      ctx.N = (int)t594 < 0;
      ctx.Z = t594 == 0;
      ctx.C = t594 < t591;
      ctx.V = (int)((t591 ^ t594) & (t593 ^ t594)) < 0;
      ctx.R0 = t594;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461775U;
      Recomp.PushActiveCall(34461774U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461774U)) return;
      L27:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461760U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462072U);
      ctx.R4 = 35252652U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462076U);
      ctx.R1 = 34621047U;
      var t611 = ctx.R4;
      var t613 = 0U;
      var t614 = unchecked(t611 + t613);
      ctx.N = (int)t614 < 0;
      ctx.Z = t614 == 0;
      ctx.C = t614 < t611;
      ctx.V = (int)((t611 ^ t614) & (t613 ^ t614)) < 0;
      ctx.R0 = t614;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034860U, true);
      ctx.R14 = 34461785U;
      Recomp.PushActiveCall(34461784U);
      FUN_020754AC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461784U)) return;
      L28:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461760U, 4U, true) + CPUTiming.FetchCycles(34461792U, 1U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462080U);
      ctx.R1 = 34034909U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462084U);
      ctx.R2 = 35251424U;
      var t631 = ctx.R4;
      var t633 = 0U;
      var t634 = unchecked(t631 + t633);
      ctx.N = (int)t634 < 0;
      ctx.Z = t634 == 0;
      ctx.C = t634 < t631;
      ctx.V = (int)((t631 ^ t634) & (t633 ^ t634)) < 0;
      ctx.R0 = t634;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461795U;
      Recomp.PushActiveCall(34461794U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461794U)) return;
      L29:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461792U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462088U);
      ctx.R4 = 35252824U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462092U);
      ctx.R1 = 34621069U;
      var t651 = ctx.R4;
      var t653 = 0U;
      var t654 = unchecked(t651 + t653);
      ctx.N = (int)t654 < 0;
      ctx.Z = t654 == 0;
      ctx.C = t654 < t651;
      ctx.V = (int)((t651 ^ t654) & (t653 ^ t654)) < 0;
      ctx.R0 = t654;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034924U, true);
      ctx.R14 = 34461805U;
      Recomp.PushActiveCall(34461804U);
      FUN_020754EC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461804U)) return;
      L30:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461792U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462096U);
      ctx.R1 = 34034973U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462100U);
      ctx.R2 = 35251352U;
      var t671 = ctx.R4;
      var t673 = 0U;
      var t674 = unchecked(t671 + t673);
      ctx.N = (int)t674 < 0;
      ctx.Z = t674 == 0;
      ctx.C = t674 < t671;
      ctx.V = (int)((t671 ^ t674) & (t673 ^ t674)) < 0;
      ctx.R0 = t674;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461815U;
      Recomp.PushActiveCall(34461814U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461814U)) return;
      L31:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461792U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462104U);
      ctx.R4 = 35252996U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462108U);
      ctx.R1 = 34621091U;
      var t691 = ctx.R4;
      var t693 = 0U;
      var t694 = unchecked(t691 + t693);
      ctx.N = (int)t694 < 0;
      ctx.Z = t694 == 0;
      ctx.C = t694 < t691;
      ctx.V = (int)((t691 ^ t694) & (t693 ^ t694)) < 0;
      ctx.R0 = t694;
      Scheduler.Cycles += CPUTiming.JumpCycles(34034988U, true);
      ctx.R14 = 34461825U;
      Recomp.PushActiveCall(34461824U);
      FUN_0207552C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461824U)) return;
      L32:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461824U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462112U);
      ctx.R1 = 34035037U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462116U);
      ctx.R2 = 35251364U;
      var t711 = ctx.R4;
      var t713 = 0U;
      var t714 = unchecked(t711 + t713);
      ctx.N = (int)t714 < 0;
      ctx.Z = t714 == 0;
      ctx.C = t714 < t711;
      ctx.V = (int)((t711 ^ t714) & (t713 ^ t714)) < 0;
      ctx.R0 = t714;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461835U;
      Recomp.PushActiveCall(34461834U);
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461834U)) return;
      L33:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461824U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462120U);
      ctx.R4 = 35253168U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462124U);
      ctx.R1 = 34621117U;
      var t731 = ctx.R4;
      var t733 = 0U;
      var t734 = unchecked(t731 + t733);
      ctx.N = (int)t734 < 0;
      ctx.Z = t734 == 0;
      ctx.C = t734 < t731;
      ctx.V = (int)((t731 ^ t734) & (t733 ^ t734)) < 0;
      ctx.R0 = t734;
      Scheduler.Cycles += CPUTiming.JumpCycles(34035052U, true);
      ctx.R14 = 34461845U;
      Recomp.PushActiveCall(34461844U);
      // Last setup callee, FUN_0207556C, with R4 = 35253168; the FUN_0201AA80 call that completes
      // the pair follows.
      FUN_0207556C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461844U)) return;
      L34:
      Scheduler.Cycles += CPUTiming.FetchCycles(34461824U, 5U, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462128U);
      ctx.R1 = 34035101U;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34462132U);
      ctx.R2 = 35251436U;
      var t751 = ctx.R4;
      var t753 = 0U;
      var t754 = unchecked(t751 + t753);
      ctx.N = (int)t754 < 0;
      ctx.Z = t754 == 0;
      ctx.C = t754 < t751;
      ctx.V = (int)((t751 ^ t754) & (t753 ^ t754)) < 0;
      ctx.R0 = t754;
      Scheduler.Cycles += CPUTiming.JumpCycles(33663616U, true);
      ctx.R14 = 34461855U;
      Recomp.PushActiveCall(34461854U);
      // Final call of the sequence; after it only the epilogue remains.
      FUN_0201AA80(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461854U)) return;
      L35:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34461824U, 1U, true);
      // Pops the four words pushed in the prologue from the same offsets. R3, R4 and R5 get back
      // the values saved on entry, while the saved R14 goes into t765 instead of a register.
      var t761 = ctx.R13;
      var t762 = t761;
      ctx.R3 = Memory.Read32(t762);
      ctx.R4 = Memory.Read32(t762 + 4U);
      ctx.R5 = Memory.Read32(t762 + 8U);
      var t765 = Memory.Read32(t762 + 12U);
      // Mirrors the prologue: the saving for four sequential words is subtracted again, this time
      // with false as the last argument where the stores passed true.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t762, 4U, false);
      // SP returns to its value on entry; with the earlier example it goes from 0xFF0 back to
      // 0x1000.
      ctx.R13 = t761 + 16U;
      // The return jump cost uses bit 0 of the popped word as its state flag.
      Scheduler.Cycles += CPUTiming.JumpCycles(t765, (t765 & 1U) != 0);
      // A popped word that matches the entry return address, bit 0 ignored, is an ordinary return
      // and goes straight to the CPSR update. Any other value takes the redirect path.
      if ((t765 & ~1U) != _sub_entry_addr) {
        // Unsigned subtraction makes any target below 34461490 wrap to a huge value, so only
        // targets from 34461490 to 34462135 throw. For example, a target of 34461500 gives 10,
        // which is below 0x286, and raises JumpError with 34461854 as the reporting site.
        if ((t765 & ~1U) - 34461490U < 0x286U) throw Recomp.JumpError("FUN_020DD730", 34461854U, t765);
        // R14 as it stands before IndirectJump is kept and handed to TailJump, together with the
        // entry return address.
        var t774 = ctx.R14;
        Recomp.IndirectJump(ctx, t765);
        Recomp.TailJump(ctx, t774, _sub_entry_addr);
      }
      // Sets CPSR bit 5 from bit 0 of the popped word: a word ending in 1 sets 0x20, and one
      // ending in 0 clears it. Every other CPSR bit is kept.
      ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | (t765 & 1U) << 5, 255);
    }
  }
}
