/*
 * Five Thumb routines run against a shared register context and emulated memory, adding fetch and
 * jump cycles to the scheduler and handling due events at block starts. FUN_020D0E08 moves the
 * word at offset 0x30 of the structure in R3 relative to its 0x28, 0x2C or current 0x30 word,
 * clamps the result, and passes it to FUN_02006E64. FUN_020D0E88 returns the difference between
 * the 0x2C and 0x28 words of the structure in R0. FUN_020D0E90 fills a 0x30-byte table entry and
 * hands it to FUN_0206A638, FUN_020D0E74 reorders arguments for FUN_020D0B54, and FUN_020D0E6C
 * tail-jumps to 0x2006DD8. Each nested call is bracketed by PushActiveCall and PopActiveCall, and
 * a pending resume re-enters just after that call with the frame saved on the earlier entry.
 */
using NTRMemory = NTRModern.ARM9.Memory;
using NTRScheduler = NTRModern.ARM9.Scheduler;
using LibRecompCPUTiming = LibRecomp.ARM9.CPUTiming;
using LibRecompLoads = LibRecomp.ARM9.Loads;
using LibRecompARM9 = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Adds the signed offset in R1 to an origin that R2 selects: 0 selects the 0x28 word, 1 the
    /// current 0x30 word, and 2 the 0x2C word. The result is clamped against the 0x28 and 0x2C
    /// words with unsigned compares and stored at 0x30. It is then passed to FUN_02006E64 in R1,
    /// with R2 = 0 and R0 as received. R0 = 1 is set in the epilogue. Any other R2, or origin 0
    /// with a negative offset, skips both the store and the call.
    /// </summary>
    public static void FUN_020D0E08(LibRecomp.RecompContext ctx) {
      LibRecompARM9.NoteEntry(0x20D0E08);
      // The caller's return address with the Thumb bit cleared; a popped address equal to this one
      // ends the routine at L13 instead of being dispatched.
      var _returnAddress_ = (uint)(ctx.R14 & ~(ulong)1);
      // On a pending resume, execution jumps to the listed block start and skips the prologue, so
      // the R4/LR frame pushed on the earlier entry must still be on the stack.
      if(LibRecompARM9.HasPendingResume) {
        if(LibRecompARM9.TakePendingResume(0x20D0E18)) goto L0;
        if(LibRecompARM9.TakePendingResume(0x20D0E2A)) goto L1;
        if(LibRecompARM9.TakePendingResume(0x20D0E2C)) goto L2;
        if(LibRecompARM9.TakePendingResume(0x20D0E2E)) goto L3;
        if(LibRecompARM9.TakePendingResume(0x20D0E38)) goto L4;
        if(LibRecompARM9.TakePendingResume(0x20D0E3C)) goto L5;
        if(LibRecompARM9.TakePendingResume(0x20D0E44)) goto L6;
        if(LibRecompARM9.TakePendingResume(0x20D0E46)) goto L7;
        if(LibRecompARM9.TakePendingResume(0x20D0E48)) goto L8;
        if(LibRecompARM9.TakePendingResume(0x20D0E5A)) goto L9;
        if(LibRecompARM9.TakePendingResume(0x20D0E60)) goto L10;
        if(LibRecompARM9.TakePendingResume(0x20D0E68)) goto L11;
      }
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 3, true);
      LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E08);
      if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
        LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E08);
      // Pushes R4 and then LR as a two-word frame, with R4 at the lower address; the epilogue at
      // L11 pops the same two words in the same order.
      var _sp_old_ = ctx.R13;
      var _sp_new_ = _sp_old_ - 0x8;
      NTRMemory.Write32((uint)_sp_new_ + (uint)(0 * 4), (uint)ctx.R4);
      NTRMemory.Write32((uint)_sp_new_ + (uint)(1 * 4), (uint)ctx.R14);
      NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)_sp_new_, 2, true);
      ctx.R13 = _sp_old_ - 0x8;
      // R2 is compared with 0, then 1, then 2; any other value, such as 3, goes straight to the
      // epilogue.
      var _model_a_ = ctx.R2;
      ctx.Z = _model_a_ == 0;
      if(ctx.Z) {
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E18, true);
      } else {
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 2, true);
        var _temp0 = (uint)(ctx.R2 - 0x1);
        ctx.Z = _temp0 == 0;
        if(ctx.Z) {
          NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E2E, true);
          goto L3;
        } else {
          NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 2, true);
          var _model_a0_ = ctx.R2;
          var _model_b_ = 2;
          var _temp1 = (uint)(_model_a0_ - _model_b_);
          ctx.Z = _temp1 == 0;
          ctx.C = (uint)_model_a0_ >= (uint)_model_b_;
          ctx.V = (int)((uint)((_model_a0_ ^ _model_b_) & (_model_a0_ ^ _temp1))) < 0;
          if(ctx.Z) {
            NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E48, true);
            goto L8;
          } else {
            NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 1, true);
            NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E68, true);
          }
          goto L11;
        }
      }
    // Origin 0: an offset below zero (N != V after comparing R1 with 0) returns without touching
    // the structure.
    L0:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 2, true);
      var _model_a1_ = ctx.R1;
      var _model_b0_ = 0;
      var eik = (uint)(_model_a1_ - _model_b0_);
      ctx.N = (int)eik < 0;
      ctx.C = (uint)_model_a1_ >= (uint)_model_b0_;
      ctx.V = (int)((uint)((_model_a1_ ^ _model_b0_) & (_model_a1_ ^ eik))) < 0;
      if(ctx.N != ctx.V) {
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E68, true);
        goto L11;
      } else {
        // The sum of the 0x28 word and the offset is compared with the 0x2C word, and a higher sum
        // (carry set and not equal) is replaced by the 0x2C word. Example: 0x28 = 0x100, 0x2C =
        // 0x180 and offset 0xA0 give 0x1A0, so 0x180 is stored.
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E00, 2, true) + LibRecompCPUTiming.FetchCycles(0x20D0E20, 3, true);
        ctx.R2 = LibRecompLoads.Word((uint)ctx.R3 + 0x28);
        ctx.R2 = (uint)(ctx.R2 + ctx.R1);
        ctx.R1 = LibRecompLoads.Word((uint)ctx.R3 + 0x2C);
        var eil = (uint)ctx.R2;
        var eim = (uint)ctx.R1;
        var ein = (uint)(eil - eim);
        ctx.Z = ein == 0;
        ctx.C = (uint)eil >= (uint)eim;
        ctx.V = (int)((uint)((eil ^ eim) & (eil ^ ein))) < 0;
        if(!ctx.C || ctx.Z) {
          NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E2A, true);
        } else {
          NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 2, true);
          NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R1);
          NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E2C, true);
          goto L2;
        }
      }
    // Stores the unclamped sum still in R2.
    L1:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 1, true);
      NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R2);
    L2:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 1, true);
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E60, true);
      goto L10;
    // Origin 1: the offset is added to the current 0x30 word. A sum above the 0x2C word falls
    // through to L4 and is clamped to that word.
    L3:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 5, true);
      ctx.R2 = LibRecompLoads.Word((uint)ctx.R3 + 0x30);
      ctx.R2 = (uint)(ctx.R2 + ctx.R1);
      ctx.R1 = LibRecompLoads.Word((uint)ctx.R3 + 0x2C);
      var eio = (uint)ctx.R2;
      var eip = (uint)ctx.R1;
      var eiq = (uint)(eio - eip);
      ctx.Z = eiq == 0;
      ctx.C = (uint)eio >= (uint)eip;
      ctx.V = (int)((uint)((eio ^ eip) & (eio ^ eiq))) < 0;
      if(!ctx.C || ctx.Z) {
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E3C, true);
        goto L5;
      }
    // Stores whatever R1 holds. On fall-through this is the 0x2C word; when reached from L5 it is
    // the 0x28 word. This is also a block start, so events are checked again.
    L4:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 2, true);
      LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E38);
      if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
        LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E38);
      NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R1);
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E46, true);
      goto L7;
    // Lower bound for origin 1: a sum below the 0x28 word is replaced by it. Example: 0x28 =
    // 0x100, current 0x120 and offset -0x40 give 0xE0, so 0x100 is stored. Only C is tested, so a
    // sum equal to the bound is kept.
    L5:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E20, 2, true) + LibRecompCPUTiming.FetchCycles(0x20D0E40, 1, true);
      ctx.R1 = LibRecompLoads.Word((uint)ctx.R3 + 0x28);
      var eir = (uint)ctx.R2;
      var eis = (uint)ctx.R1;
      var eit = (uint)(eir - eis);
      ctx.C = (uint)eir >= (uint)eis;
      ctx.V = (int)((uint)((eir ^ eis) & (eir ^ eit))) < 0;
      if(ctx.C) {
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E44, true);
      } else {
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 1, true);
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E38, true);
        goto L4;
      }
    // Stores the in-range sum.
    L6:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 1, true);
      NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R2);
    L7:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 1, true);
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E60, true);
      goto L10;
    // Origin 2: a positive offset (signed greater than 0) skips the store, and the unchanged 0x30
    // word is passed on at L10.
    L8:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 2, true);
      var _model_a2_ = ctx.R1;
      var _model_b1_ = 0;
      var eiu = (uint)(_model_a2_ - _model_b1_);
      ctx.N = (int)eiu < 0;
      ctx.Z = eiu == 0;
      ctx.C = (uint)_model_a2_ >= (uint)_model_b1_;
      ctx.V = (int)((uint)((_model_a2_ ^ _model_b1_) & (_model_a2_ ^ eiu))) < 0;
      if(!ctx.Z && ctx.N == ctx.V) {
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E60, true);
        goto L10;
      } else {
        // The lower-bound test uses the current 0x30 word plus the offset; when that is below the
        // 0x28 word, the 0x28 word is stored.
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 5, true);
        ctx.R2 = LibRecompLoads.Word((uint)ctx.R3 + 0x30);
        ctx.R4 = LibRecompLoads.Word((uint)ctx.R3 + 0x28);
        ctx.R2 = (uint)(ctx.R2 + ctx.R1);
        var eix = (uint)ctx.R2;
        var eiy = (uint)ctx.R4;
        var eiz = (uint)(eix - eiy);
        ctx.C = (uint)eix >= (uint)eiy;
        ctx.V = (int)((uint)((eix ^ eiy) & (eix ^ eiz))) < 0;
        if(ctx.C) {
          NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E5A, true);
        } else {
          NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 2, true);
          NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R4);
          NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0E60, true);
          goto L10;
        }
      }
    // Otherwise the stored value is the 0x2C word plus the offset: 0 stores the 0x2C word itself,
    // and -0x10 stores 0x10 less than it.
    L9:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E40, 3, true);
      ctx.R2 = LibRecompLoads.Word((uint)ctx.R3 + 0x2C);
      var eja = (uint)ctx.R2;
      var ejb = (uint)ctx.R1;
      var ejc = (uint)(eja + ejb);
      ctx.C = (uint)ejc < (uint)eja;
      ctx.V = (int)((uint)((eja ^ ejc) & (ejb ^ ejc))) < 0;
      ctx.R1 = ejc;
      NTRMemory.Write32((uint)ctx.R3 + 0x30, (uint)ctx.R1);
    // Every storing path joins here. The 0x30 word is reloaded into R1 and R2 is cleared before
    // the call, while R0 keeps the caller's value. LR is set to the Thumb address of L11.
    L10:;
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E60, 4, true);
      ctx.R1 = LibRecompLoads.Word((uint)ctx.R3 + 0x30);
      var ejd = (uint)0;
      ctx.N = (int)ejd < 0;
      ctx.Z = ejd == 0;
      ctx.R2 = ejd;
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x2006E64, true);
      ctx.R14 = 0x020D0E69;
      LibRecompARM9.PushActiveCall(0x20D0E68);
      Funcs.FUN_02006E64(ctx);
      LibRecompARM9.PopActiveCall();
      // If an unwind is in progress and cannot resume at this call site, the routine returns
      // without running its epilogue.
      if(LibRecompARM9.IsUnwinding && !LibRecompARM9.TryResumeAt(0x20D0E68)) return;
      // Declared outside the loop so that L12 and L13 can read the popped return address.
      uint ejh;
    L11:;
      // Epilogue: sets R0 to 1, pops R4 and the return address, and raises SP by 8. A popped
      // address that falls inside this routine is dispatched to the matching label, which is why
      // the epilogue is a loop.
      while(true) {
        NTRScheduler.Cycles += 1 + LibRecompCPUTiming.FetchCycles(0x20D0E60, 2, true);
        var eje = (uint)1;
        ctx.N = (int)eje < 0;
        ctx.Z = eje == 0;
        ctx.R0 = eje;
        var ejf = (uint)ctx.R13;
        var ejg = (uint)ejf;
        ctx.R4 = NTRMemory.Read32((uint)ejg + 0 * 4);
        ejh = (uint)NTRMemory.Read32((uint)ejg + 1 * 4);
        NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)ejg, 2, false);
        ctx.R13 = ejf + 0x8;
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(ejh, (ejh & 1) != 0);
        if((uint)(ejh & ~(ulong)1) == _returnAddress_) {
          goto L13;
        } else {
          switch((uint)(ejh & ~(ulong)1)) {
          case 0x20D0E18: goto L0;
          case 0x20D0E2A: goto L1;
          case 0x20D0E2B: goto L12;
          case 0x20D0E2C: goto L2;
          case 0x20D0E2D: goto L12;
          case 0x20D0E2E: goto L3;
          case 0x20D0E38: goto L4;
          case 0x20D0E3C: goto L5;
          case 0x20D0E44: goto L6;
          case 0x20D0E45: goto L12;
          case 0x20D0E46: goto L7;
          case 0x20D0E47: goto L12;
          case 0x20D0E48: goto L8;
          case 0x20D0E5A: goto L9;
          case 0x20D0E60: goto L10;
          case 0x20D0E68: goto L11;
          default: goto L12;
          } /* end switch */
        }
      }
    // A target inside this routine's body with no label raises a jump error. Any other address is
    // run as an indirect jump, followed by a tail jump to the saved return address.
    L12:;
      if((uint)(ejh & ~(ulong)1) >= 0x20D0E0A && (ejh & ~(ulong)1) <= 0x20D0E6B)
        throw LibRecompARM9.JumpError("FUN_020D0E08", 0x20D0E6A, ejh);
      var eji0 = (uint)ctx.R14;
      LibRecompARM9.IndirectJump(ctx, ejh);
      LibRecompARM9.TailJump(ctx, eji0, _returnAddress_);
    L13:;
      // Bit 5 of CPSR (T) is taken from bit 0 of the return address, so the caller continues in the
      // instruction set its return address encodes.
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((ejh & 1) << 5), 0b11111111);
    }

    /// <summary>
    /// Loads 0x2006DD9, whose bit 0 selects Thumb state, and branches to 0x2006DD8. R0 to R2 and LR
    /// are left as the caller set them; only R3 is overwritten.
    /// </summary>
    public static void FUN_020D0E6C(LibRecomp.RecompContext ctx) {
      LibRecompARM9.NoteEntry(0x20D0E6C);
      var _returnAddress_ = (uint)(ctx.R14 & ~(ulong)1);
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E60, 2, true);
      LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E6C);
      if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
        LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E6C);
      NTRScheduler.Cycles += LibRecompCPUTiming.ReadWordCycles(0x20D0E70);
      ctx.R3 = 0x2006DD9;
      var _model_a_ = (uint)ctx.R3;
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(_model_a_, (_model_a_ & 1) != 0);
      // Only a target equal to the caller's return address ends in a plain return. A target inside
      // this routine's own body throws, and any other target goes through IndirectJump and
      // TailJump.
      if((uint)(_model_a_ & ~(ulong)1) != _returnAddress_) {
        if((uint)(_model_a_ & ~(ulong)1) >= 0x20D0E6E && (uint)(_model_a_ & ~(ulong)1) <= 0x20D0E73)
          throw LibRecompARM9.JumpError("FUN_020D0E6C", 0x20D0E6E, _model_a_);
        var _return_address_ = (uint)ctx.R14;
        LibRecompARM9.IndirectJump(ctx, _model_a_);
        LibRecompARM9.TailJump(ctx, _return_address_, _returnAddress_);
      }
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_model_a_ & 1) << 5), 0b11111111);
    }

    /// <summary>
    /// Calls FUN_020D0B54 with R0 set to the caller's R1, R1 and R3 set to the words at offsets
    /// 0x24 and 0x20 of the structure in R2, and R2 set to the caller's R0. Whatever FUN_020D0B54
    /// leaves in R0 is returned.
    /// </summary>
    public static void FUN_020D0E74(LibRecomp.RecompContext ctx) {
      LibRecompARM9.NoteEntry(0x20D0E74);
      var _returnAddress_ = (uint)(ctx.R14 & ~(ulong)1);
      // A pending resume at 0x20D0E86 skips the prologue and the call and pops the frame pushed on
      // the earlier entry.
      if(!LibRecompARM9.HasPendingResume || !LibRecompARM9.TakePendingResume(0x20D0E86)) {
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E60, 6, true) + LibRecompCPUTiming.FetchCycles(0x20D0E80, 3, true);
        LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E74);
        if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
          LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E74);
        var _sp_old_ = ctx.R13;
        var _sp_new_ = _sp_old_ - 0x8;
        NTRMemory.Write32((uint)_sp_new_ + (uint)(0 * 4), (uint)ctx.R4);
        NTRMemory.Write32((uint)_sp_new_ + (uint)(1 * 4), (uint)ctx.R14);
        NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)_sp_new_, 2, true);
        ctx.R13 = _sp_old_ - 0x8;
        // R2 is copied to R3 first because R2 is overwritten with the caller's R0 further down.
        // The 0x20 word is loaded last because it replaces the pointer held in R3.
        ctx.R3 = ctx.R2;
        ctx.R4 = (uint)ctx.R0;
        ctx.R0 = ctx.R1;
        ctx.R1 = LibRecompLoads.Word((uint)ctx.R3 + 0x24);
        ctx.R3 = LibRecompLoads.Word((uint)ctx.R3 + 0x20);
        var _model_a_ = ctx.R4;
        var _model_b_ = 0;
        // Adding 0 moves R4 (the caller's R0) into R2; the flags it sets are not read before the
        // call.
        var _temp0 = (uint)(_model_a_ + _model_b_);
        ctx.N = (int)_temp0 < 0;
        ctx.Z = _temp0 == 0;
        ctx.C = (uint)_temp0 < (uint)_model_a_;
        ctx.V = (int)((uint)((_model_a_ ^ _temp0) & (_model_b_ ^ _temp0))) < 0;
        ctx.R2 = _temp0;
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x20D0B54, true);
        ctx.R14 = 0x020D0E87;
        LibRecompARM9.PushActiveCall(0x20D0E86);
        Funcs.FUN_020D0B54(ctx);
        LibRecompARM9.PopActiveCall();
        if(LibRecompARM9.IsUnwinding && !LibRecompARM9.TryResumeAt(0x20D0E86)) return;
      }
      // Pops R4 and the return address, leaving R0 as FUN_020D0B54 returned it.
      NTRScheduler.Cycles += 1 + LibRecompCPUTiming.FetchCycles(0x20D0E80, 1, true);
      var _sp_old0_ = ctx.R13;
      var _sp_new0_ = _sp_old0_;
      ctx.R4 = NTRMemory.Read32((uint)_sp_new0_ + 0 * 4);
      var _model_a0_ = (uint)NTRMemory.Read32((uint)_sp_new0_ + 1 * 4);
      NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)_sp_new0_, 2, false);
      ctx.R13 = _sp_old0_ + 0x8;
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(_model_a0_, (_model_a0_ & 1) != 0);
      if((uint)(_model_a0_ & ~(ulong)1) != _returnAddress_) {
        if((uint)(_model_a0_ & ~(ulong)1) >= 0x20D0E76 && (uint)(_model_a0_ & ~(ulong)1) <= 0x20D0E87)
          throw LibRecompARM9.JumpError("FUN_020D0E74", 0x20D0E86, _model_a0_);
        var _return_address_ = (uint)ctx.R14;
        LibRecompARM9.IndirectJump(ctx, _model_a0_);
        LibRecompARM9.TailJump(ctx, _return_address_, _returnAddress_);
      }
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_model_a0_ & 1) << 5), 0b11111111);
    }

    /// <summary>
    /// Returns in R0 the 0x2C word minus the 0x28 word of the structure in R0, using unsigned
    /// 32-bit subtraction. For example, 0x1400 and 0x1000 give 0x400, and a smaller 0x2C word wraps
    /// around. No frame is pushed; the routine returns through LR directly.
    /// </summary>
    public static void FUN_020D0E88(LibRecomp.RecompContext ctx) {
      LibRecompARM9.NoteEntry(0x20D0E88);
      var _returnAddress_ = (uint)(ctx.R14 & ~(ulong)1);
      NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E80, 4, true);
      LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E88);
      if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
        LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E88);
      // R1 is loaded before R0 is overwritten, because both loads use R0 as the base.
      ctx.R1 = LibRecompLoads.Word((uint)ctx.R0 + 0x2C);
      ctx.R0 = LibRecompLoads.Word((uint)ctx.R0 + 0x28);
      var _model_a_ = (uint)ctx.R1;
      var _model_b_ = (uint)ctx.R0;
      var _temp0 = (uint)(_model_a_ - _model_b_);
      ctx.N = (int)_temp0 < 0;
      ctx.Z = _temp0 == 0;
      ctx.C = (uint)_model_a_ >= (uint)_model_b_;
      ctx.V = (int)((uint)((_model_a_ ^ _model_b_) & (_model_a_ ^ _temp0))) < 0;
      ctx.R0 = _temp0;
      var _model_a0_ = (uint)ctx.R14;
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(_model_a0_, (_model_a0_ & 1) != 0);
      if((uint)(_model_a0_ & ~(ulong)1) != _returnAddress_) {
        if((uint)(_model_a0_ & ~(ulong)1) >= 0x20D0E8A && (uint)(_model_a0_ & ~(ulong)1) <= 0x20D0E8F)
          throw LibRecompARM9.JumpError("FUN_020D0E88", 0x20D0E8E, _model_a0_);
        var _return_address_ = (uint)ctx.R14;
        LibRecompARM9.IndirectJump(ctx, _model_a0_);
        LibRecompARM9.TailJump(ctx, _return_address_, _returnAddress_);
      }
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((ctx.R14 & 1) << 5), 0b11111111);
    }

    /// <summary>
    /// Initialises the 0x30-byte entry at index R1 of the table whose address is stored at
    /// 0x219E1EC. It then calls FUN_0206A638 with R0 = entry address, R1 = 1, R2 = the caller's R2
    /// times 4, and R3 = 0, and returns the entry address in R0.
    /// </summary>
    public static void FUN_020D0E90(LibRecomp.RecompContext ctx) {
      LibRecompARM9.NoteEntry(0x20D0E90);
      var _returnAddress_ = (uint)(ctx.R14 & ~(ulong)1);
      // A pending resume at 0x20D0EC2 skips the setup and the call and continues at the epilogue.
      if(!LibRecompARM9.HasPendingResume || !LibRecompARM9.TakePendingResume(0x20D0EC2)) {
        NTRScheduler.Cycles += LibRecompCPUTiming.FetchCycles(0x20D0E80, 8, true) + LibRecompCPUTiming.FetchCycles(0x20D0EA0, 16, true) + LibRecompCPUTiming.FetchCycles(0x20D0EC0, 1, true);
        LibRecompARM9.NoteBlock(ctx, (uint)0x20D0E90);
        if(NTRScheduler.Cycles >= NTRScheduler.NextEvent)
          LibRecompARM9.HandleEvents(ctx, (uint)0x20D0E90);
        var _sp_old_ = ctx.R13;
        var _sp_new_ = _sp_old_ - 0x8;
        NTRMemory.Write32((uint)_sp_new_ + (uint)(0 * 4), (uint)ctx.R4);
        NTRMemory.Write32((uint)_sp_new_ + (uint)(1 * 4), (uint)ctx.R14);
        NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)_sp_new_, 2, true);
        ctx.R13 = _sp_old_ - 0x8;
        NTRScheduler.Cycles += LibRecompCPUTiming.ReadWordCycles(0x20D0EC8);
        ctx.R3 = 0x219E1EC;
        // The shifted value stays in R2 and serves as both the call's third argument and the input
        // to the 0x14 field.
        ctx.R2 = ctx.R2 << 2;
        ctx.R4 = LibRecompLoads.Word((uint)ctx.R3);
        ctx.R3 = 0x30;
        // Entry address = table base + index * 0x30; index 3, for example, gives base + 0x90.
        var _model_a_ = (uint)(ctx.R1 * ctx.R3);
        ctx.R3 = _model_a_;
        ctx.R4 = (uint)(ctx.R4 + ctx.R3);
        ctx.R1 = 0x2;
        NTRMemory.Write32((uint)ctx.R4 + 0x4, (uint)ctx.R1);
        ctx.R1 = 0x1;
        NTRMemory.Write32((uint)ctx.R4 + 0x8, (uint)ctx.R1);
        NTRMemory.Write32((uint)ctx.R4 + 0xC, (uint)ctx.R0);
        // R3 stays zero until the call; it is written to the fields 0x18, 0x1C and 0x20 through
        // 0x2C and passed as the fourth argument. Offsets 0 and 0x10 are not written.
        ctx.R3 = 0;
        NTRMemory.Write32((uint)ctx.R4 + 0x18, (uint)ctx.R3);
        // The 0x14 field is 0x20 minus four times the caller's R2. R2 = 2 gives 0x20 - 8 = 0x18,
        // and an R2 above 8 wraps as unsigned.
        ctx.R0 = 0x20;
        NTRMemory.Write32((uint)ctx.R4 + 0x1C, (uint)ctx.R3);
        ctx.R0 = (uint)(ctx.R0 - ctx.R2);
        NTRMemory.Write32((uint)ctx.R4 + 0x14, (uint)ctx.R0);
        NTRMemory.Write32((uint)ctx.R4 + 0x20, (uint)ctx.R3);
        NTRMemory.Write32((uint)ctx.R4 + 0x24, (uint)ctx.R3);
        NTRMemory.Write32((uint)ctx.R4 + 0x28, (uint)ctx.R3);
        // Adding 0 copies the entry address into R0 as the first argument.
        var _model_b_ = (uint)ctx.R4;
        var _model_a0_ = 0;
        var _temp0 = (uint)(_model_b_ + _model_a0_);
        ctx.N = (int)_temp0 < 0;
        ctx.Z = _temp0 == 0;
        ctx.C = (uint)_temp0 < (uint)_model_b_;
        ctx.V = (int)((uint)((_model_b_ ^ _temp0) & (_model_a0_ ^ _temp0))) < 0;
        ctx.R0 = _temp0;
        NTRMemory.Write32((uint)ctx.R4 + 0x2C, (uint)ctx.R3);
        NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(0x206A638, true);
        ctx.R14 = 0x020D0EC3;
        LibRecompARM9.PushActiveCall(0x20D0EC2);
        Funcs.FUN_0206A638(ctx);
        LibRecompARM9.PopActiveCall();
        if(LibRecompARM9.IsUnwinding && !LibRecompARM9.TryResumeAt(0x20D0EC2)) return;
      }
      // R4 still holds the entry address after the call because the ARM calling convention has
      // FUN_0206A638 preserve R4. It is copied to R0 as the return value before R4 is restored.
      NTRScheduler.Cycles += 1 + LibRecompCPUTiming.FetchCycles(0x20D0EC0, 2, true);
      var _model_b0_ = (uint)ctx.R4;
      var _model_a1_ = 0;
      var _temp1 = (uint)(_model_b0_ + _model_a1_);
      ctx.N = (int)_temp1 < 0;
      ctx.Z = _temp1 == 0;
      ctx.C = (uint)_temp1 < (uint)_model_b0_;
      ctx.V = (int)((uint)((_model_b0_ ^ _temp1) & (_model_a1_ ^ _temp1))) < 0;
      ctx.R0 = _temp1;
      var _sp_old0_ = ctx.R13;
      var _sp_new0_ = _sp_old0_;
      ctx.R4 = NTRMemory.Read32((uint)_sp_new0_ + 0 * 4);
      var _model_a2_ = (uint)NTRMemory.Read32((uint)_sp_new0_ + 1 * 4);
      NTRScheduler.Cycles -= LibRecompCPUTiming.SequentialSaving((uint)_sp_new0_, 2, false);
      ctx.R13 = _sp_old0_ + 0x8;
      NTRScheduler.Cycles += LibRecompCPUTiming.JumpCycles(_model_a2_, (_model_a2_ & 1) != 0);
      if((uint)(_model_a2_ & ~(ulong)1) != _returnAddress_) {
        if((uint)(_model_a2_ & ~(ulong)1) >= 0x20D0E92 && (uint)(_model_a2_ & ~(ulong)1) <= 0x20D0ECB)
          throw LibRecompARM9.JumpError("FUN_020D0E90", 0x20D0EC4, _model_a2_);
        var _return_address_ = (uint)ctx.R14;
        LibRecompARM9.IndirectJump(ctx, _model_a2_);
        LibRecompARM9.TailJump(ctx, _return_address_, _returnAddress_);
      }
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_model_a2_ & 1) << 5), 0b11111111);
    }

  } /* end class Original */

} /* end class Funcs */
