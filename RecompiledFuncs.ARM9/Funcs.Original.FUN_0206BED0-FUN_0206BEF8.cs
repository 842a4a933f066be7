/*
 * Two Thumb routines run against the register file in ctx, guest memory through Memory and Loads,
 * and the cycle counters in Scheduler. FUN_0206BED0 calls FUN_02026E04 on an object and reads a
 * stride and a count from the pointer it returns. It then calls the first function pointer of each
 * of count entries and passes the object to FUN_02026CE8. FUN_0206BEF8 returns a word from a table
 * indexed by r0, and reads a fixed word instead when r0, taken as signed, is 69 or more. Both
 * methods can be entered partway through by pending resumes, and both compare the address they
 * return to with the caller's before returning.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// 0206BED0: Function.
    /// </summary>
    public static void FUN_0206BED0(RecompContext ctx) {
      Recomp.NoteEntry(33996496u);
      var _return_addr_0_ = ctx.R14 & ~1u;
    // A pending resume jumps straight to the label after the matching call site or loop point,
    // skipping the prologue and any block that already ran.
    if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(33996504u)) goto l_208_2_to_244_2;
    if (Recomp.TakePendingResume(33996512u)) goto l_208_42_to_234_41_to_244_41;
    if (Recomp.TakePendingResume(33996520u)) goto l_208_72_to_244_71;
    if (Recomp.TakePendingResume(33996524u)) goto l_208_76_to_220_75_to_244_75;
    if (Recomp.TakePendingResume(33996534u)) goto l_208_110_to_240_41;
    }
      Scheduler.Cycles += CPUTiming.FetchCycles(33996480u, 4, true);
      Recomp.NoteBlock(ctx, 33996496u);
      // Due events are handled before the block runs, so they see the registers as they were on
      // entry.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33996496u);
      // push {r3-r7,lr}
      var _address_1_ = ctx.R13;
    // The six registers go into the 24 bytes below SP, with lr highest so that the pop loads it
    // into pc. SP is lowered only after all stores.
    var _new_address_1_ = _address_1_ - 24u;
      Memory.Write32(_new_address_1_ + 0u, ctx.R3); // r3
      Memory.Write32(_new_address_1_ + 4u, ctx.R4); // r4
      Memory.Write32(_new_address_1_ + 8u, ctx.R5); // r5
      Memory.Write32(_new_address_1_ + 12u, ctx.R6); // r6
      Memory.Write32(_new_address_1_ + 16u, ctx.R7); // r7
      Memory.Write32(_new_address_1_ + 20u, ctx.R14); // lr
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_address_1_, 6, true);
    ctx.R13 = (uint)(_address_1_ - 24u);
      // adds r7, r0, #0
      var _r0_209_3_ = ctx.R0;
      var _r1_209_4_ = 0u;
      var _r0_209_3_add_r1_209_4 = _r0_209_3_ + _r1_209_4_;
      ctx.N = (_r0_209_3_add_r1_209_4 & 0x80000000) != 0;
      ctx.Z = _r0_209_3_add_r1_209_4 == 0;
      // Adding zero leaves the sum equal to r0, so C and V always come out false and only N and Z
      // depend on r0.
      ctx.C = _r0_209_3_add_r1_209_4 < _r0_209_3_;
      ctx.V = (((_r0_209_3_ ^ _r0_209_3_add_r1_209_4) & (_r1_209_4_ ^ _r0_209_3_add_r1_209_4)) & 0x80000000) != 0;
      ctx.R7 = _r0_209_3_add_r1_209_4;
      Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
    // Bit 0 set in the return address (the function address plus 1) marks Thumb state, so the
    // callee comes back here in Thumb mode.
    ctx.R14 = 33996505u;
    Recomp.PushActiveCall(33996504u);
    Funcs.FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    // While unwinding, the method returns at once unless the resume is taken at this call site.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996504u)) return;
    l_208_2_to_244_2:
      Scheduler.Cycles += CPUTiming.FetchCycles(33996480u, 4, true);
      // adds r4, r7, #0
      ctx.R4 = ctx.R7;
      // r6 = word[r0];
      ctx.R6 = Loads.Word(ctx.R0 + 0u);
      // r5 = word[r0, 4];
      ctx.R5 = Loads.Word(ctx.R0 + 4u);
      // b l_244_75
      Scheduler.Cycles += CPUTiming.JumpCycles(33996524u, true);
      // The loop is entered at its test, so a count of zero in r5 makes no calls at all.
      goto l_208_76_to_220_75_to_244_75;
    l_208_42_to_234_41_to_244_41:
      Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 4, true);
      Recomp.NoteBlock(ctx, 33996512u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33996512u);
      // adds r0, r4, #0
      var _r0_265_30_ = ctx.R4;
      var _r1_265_31_ = 0u;
      var _r0_265_30_add_r1_265_31 = _r0_265_30_ + _r1_265_31_;
      ctx.N = (_r0_265_30_add_r1_265_31 & 0x80000000) != 0;
      ctx.Z = _r0_265_30_add_r1_265_31 == 0;
      ctx.C = _r0_265_30_add_r1_265_31 < _r0_265_30_;
      ctx.V = (((_r0_265_30_ ^ _r0_265_30_add_r1_265_31) & (_r1_265_31_ ^ _r0_265_30_add_r1_265_31)) & 0x80000000) != 0;
      // r0 carries the current entry into the indirect call. The next two loads follow the entry's
      // first word to the function pointer stored there.
      ctx.R0 = _r0_265_30_add_r1_265_31;
      // ldr r1, [r0]
      ctx.R1 = Loads.Word(ctx.R0 + 0u);
      // ldr r1, [r1]
      ctx.R1 = Loads.Word(ctx.R1 + 0u);
      // blx r1
      var _blx_target_265_38_ = ctx.R1;
      ctx.R14 = 33996521u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_blx_target_265_38_, (_blx_target_265_38_ & 1) != 0);
      ctx.R14 = 33996521u;
      // The target comes from the table at run time, so it is resolved by address rather than
      // called directly.
      Recomp.LookupFunc(_blx_target_265_38_)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996520u)) return;
    // After each call the entry pointer moves by the stride and the count drops by one. With r7 =
    // A, r6 = 8 and r5 = 3, the calls receive A, A+8 and A+16.
    l_208_72_to_244_71:
      Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 2, true);
      // adds r4, r4, r6
      ctx.R4 = ctx.R4 + ctx.R6;
      // subs r5, r5, #1
      ctx.R5 = ctx.R5 - 1u;
    l_208_76_to_220_75_to_244_75:
      Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 2, true);
      // cmp r5, #0
      ctx.Z = ctx.R5 == 0;
      // bne l_208_42_to_234_41_to_244_41
      if (!ctx.Z) {
      Scheduler.Cycles += CPUTiming.JumpCycles(33996512u, true);
      goto l_208_42_to_234_41_to_244_41;
      }
      // The count has reached zero, so the saved object in r7 goes to the final call.
      Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 3, true);
      // adds r0, r7, #0
      var _r7_238_80_ = ctx.R7;
      var _r1_238_81_ = 0u;
      var _r7_238_80_add_r1_238_81 = _r7_238_80_ + _r1_238_81_;
      ctx.N = (_r7_238_80_add_r1_238_81 & 0x80000000) != 0;
      ctx.Z = _r7_238_80_add_r1_238_81 == 0;
      ctx.C = _r7_238_80_add_r1_238_81 < _r7_238_80_;
      ctx.V = (((_r7_238_80_ ^ _r7_238_80_add_r1_238_81) & (_r1_238_81_ ^ _r7_238_80_add_r1_238_81)) & 0x80000000) != 0;
      ctx.R0 = _r7_238_80_add_r1_238_81;
      Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
      ctx.R14 = 33996535u;
      Recomp.PushActiveCall(33996534u);
      Funcs.FUN_02026CE8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996534u)) return;
    l_208_110_to_240_41:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33996512u, 1, true);
      // pop {r3-r7,pc}
      var _address_2_ = ctx.R13;
    var _load_address_2_ = _address_2_;
      ctx.R3 = Memory.Read32(_load_address_2_ + 0u); // r3
      ctx.R4 = Memory.Read32(_load_address_2_ + 4u); // r4
      ctx.R5 = Memory.Read32(_load_address_2_ + 8u); // r5
      ctx.R6 = Memory.Read32(_load_address_2_ + 12u); // r6
      ctx.R7 = Memory.Read32(_load_address_2_ + 16u); // r7
      var _value_2_ = Memory.Read32(_load_address_2_ + 20u); // pc
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_load_address_2_, 6, false);
    // SP is raised past the 24 popped bytes only after all reads, which mirrors the push.
    ctx.R13 = (uint)(_address_2_ + 24u);
    Scheduler.Cycles += CPUTiming.JumpCycles(_value_2_, (_value_2_ & 1) != 0);
      // A popped address that differs from the caller's return address, with bit 0 ignored, is
      // routed by the switch. Otherwise control falls through to the Thumb-state update and
      // returns.
      if ((((_value_2_ & ~1u) ^ _return_addr_0_)) != 0)
        switch (_value_2_ & ~1u) {
          case 33996512u: goto l_208_42_to_234_41_to_244_41;
          case 33996520u: goto l_208_72_to_244_71;
          case 33996524u: goto l_208_76_to_220_75_to_244_75;
          default:
            // The unsigned subtraction makes addresses below the function wrap to large values.
            // The test therefore matches only the function's own range up to its end, and for that
            // range no label exists.
            if (((_value_2_ & ~1u) - 33996498u) < 38u)
              throw Recomp.JumpError("FUN_0206BED0", 33996534u, _value_2_);
            else {
            // Any other target runs as an indirect jump, and TailJump then reconciles the saved lr
            // with the caller's return address.
            var _rel_lr_2_ = ctx.R14;
            Recomp.IndirectJump(ctx, _value_2_);
            Recomp.TailJump(ctx, _rel_lr_2_, _return_addr_0_);
          }
          break;
        }
    // bx r14
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_value_2_ & 1U) << 5), 255);
    }

    /// <summary>
    /// 0206BEF8: Function.
    /// </summary>
    public static void FUN_0206BEF8(RecompContext ctx) {
      Recomp.NoteEntry(33996536u);
      var _return_addr_0_ = ctx.R14 & ~1u;
    // The only resume point is the fallback label, which is also the branch target for large
    // indices.
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(33996548u)) goto l_208_146_to_173_146;
    Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 2, true);
      Recomp.NoteBlock(ctx, 33996536u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33996536u);
      // cmp r0, #0x45
      var _r0_280_46_ = ctx.R0;
      var _r45_280_47_ = 69u;
      var _r0_280_46_sub_const_0x45__r0_280_46 = _r0_280_46_ - _r45_280_47_;
      ctx.N = (_r0_280_46_sub_const_0x45__r0_280_46 & 0x80000000) != 0;
      ctx.Z = _r0_280_46_sub_const_0x45__r0_280_46 == 0;
      // C is set when no borrow occurs, so after the subtraction it means r0 ≥ 69 unsigned.
      ctx.C = _r0_280_46_ >= _r45_280_47_;
      ctx.V = (((_r0_280_46_ ^ _r45_280_47_) & (_r0_280_46_ ^ _r0_280_46_sub_const_0x45__r0_280_46)) & 0x80000000) != 0;
      // bge l_208_146
      if (ctx.N == ctx.V) {
      Scheduler.Cycles += CPUTiming.JumpCycles(33996548u, true);
      goto l_208_146_to_173_146;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(33996512u, 2, true) + CPUTiming.FetchCycles(33996544u, 2, true);
      // lsls r1, r0, #2
      var _r0_281_48_ = ctx.R0;
      var _r0_281_48_lsl_const_2_r0_281_48 = _r0_281_48_ << 2;
      ctx.N = (_r0_281_48_lsl_const_2_r0_281_48 & 0x80000000) != 0;
      ctx.Z = _r0_281_48_lsl_const_2_r0_281_48 == 0;
      // C takes bit 30 of r0, the last bit shifted out by the shift of two.
      ctx.C = (_r0_281_48_ & 0x40000000) != 0;
      ctx.R1 = _r0_281_48_lsl_const_2_r0_281_48;
      // ldr r0, .L_208_163
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33996556u);
      ctx.R0 = 0x21032CCu;
      // ldr r0, [r0, r1]
      ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
      // bx r14
      var _value_1_ = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(_value_1_, (_value_1_ & 1) != 0);
      // The return path is checked in the same way as in FUN_0206BED0. A return address equal to
      // the fallback label jumps there, so both branches share the routing.
      if ((((_value_1_ & ~1u) ^ _return_addr_0_)) != 0) {
        if ((_value_1_ & ~1u) == 33996548u) goto l_208_146_to_173_146;
        if (((_value_1_ & ~1u) - 33996538u) < 26u)
          throw Recomp.JumpError("FUN_0206BEF8", 33996546u, _value_1_);
        var _rel_lr_1_ = ctx.R14;
        Recomp.IndirectJump(ctx, _value_1_);
        Recomp.TailJump(ctx, _rel_lr_1_, _return_addr_0_);
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 255);
      return;
    l_208_146_to_173_146:
      Scheduler.Cycles += CPUTiming.FetchCycles(33996544u, 3, true);
      // ldr r0, .L_208_177
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33996560u);
      ctx.R0 = 0x21033CCu;
      // ldr r0, [r0, #0x14]
      ctx.R0 = Loads.Word(ctx.R0 + 20u);
      // bx r14
      var _value_2_ = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(_value_2_, (_value_2_ & 1) != 0);
      if ((((_value_2_ & ~1u) ^ _return_addr_0_)) != 0) {
        if ((_value_2_ & ~1u) == 33996548u) goto l_208_146_to_173_146;
        if (((_value_2_ & ~1u) - 33996538u) < 26u)
          throw Recomp.JumpError("FUN_0206BEF8", 33996552u, _value_2_);
        var _rel_lr_2_ = ctx.R14;
        Recomp.IndirectJump(ctx, _value_2_);
        Recomp.TailJump(ctx, _rel_lr_2_, _return_addr_0_);
      }
    // The Thumb flag follows bit 0 of lr, the register the bx returns through.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 255);
    }

  }

}
