/*
 * Searches a sequence of 16-byte-headed records held in the object passed in R0. The running
 * offset at +84 starts at zero, and the limit comes from the first helper call. Each pass calls
 * two helpers, then examines the header words at +88, +96 and +100. It returns R0 = 1 when a
 * record whose +96 word equals the word at R1 has been matched R2 times. It returns R0 = 0 when a
 * header's +88 word differs from the fixed tag or the offset reaches the limit. Scheduler.Cycles
 * is charged for every block, and pending events are serviced before a block runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0202D984(RecompContext ctx) {
      Recomp.NoteEntry(0x0202D984);
      // Caller return address with the Thumb bit cleared; a popped return address equal to it
      // means a plain return to the caller.
      var _ra_019f_tw = (ctx.R14 & ~(uint)1);
      // When a callee earlier unwound through this frame, execution re-enters at the label just
      // after that call, with registers and stack already as they were.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0202D994)) goto _resume_0x0202D994;
        if (Recomp.TakePendingResume(0x0202D9A4)) goto _resume_0x0202D9A4;
        if (Recomp.TakePendingResume(0x0202D9AA)) goto _resume_0x0202D9AA;
        if (Recomp.TakePendingResume(0x0202D9B4)) goto _resume_0x0202D9B4;
        if (Recomp.TakePendingResume(0x0202D9CC)) goto _resume_0x0202D9CC;
        if (Recomp.TakePendingResume(0x0202D9D6)) goto _resume_0x0202D9D6;
        if (Recomp.TakePendingResume(0x0202D9DE)) goto _resume_0x0202D9DE;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D980, 0x00000008, true);
      Recomp.NoteBlock(ctx, 0x0202D984);
      // Events are serviced before the block's body runs whenever the accumulated cycles reach the
      // next scheduled event.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D984);
      var _ra_024c_qb = ctx.R13;
      var _ra_024c_td = _ra_024c_qb - (uint)0x00000020;
      // Pushes R1–R7 and LR as eight words; after the move to the new stack pointer, the slots at
      // SP and SP+4 are reused as locals.
      Memory.Write32(_ra_024c_td, (uint)ctx.R1);
      Memory.Write32(_ra_024c_td + 4, (uint)ctx.R2);
      Memory.Write32(_ra_024c_td + 8, (uint)ctx.R3);
      Memory.Write32(_ra_024c_td + 12, (uint)ctx.R4);
      Memory.Write32(_ra_024c_td + 16, (uint)ctx.R5);
      Memory.Write32(_ra_024c_td + 20, (uint)ctx.R6);
      Memory.Write32(_ra_024c_td + 24, (uint)ctx.R7);
      Memory.Write32(_ra_024c_td + 28, (uint)ctx.R14);
      // The eight-word store is charged as a sequential burst, so the saving is taken back off the
      // per-word cost.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_ra_024c_td, 8, true);
      ctx.R13 = _ra_024c_qb - (uint)0x00000020;
      // R7 keeps the pointer to the wanted ID, R5 keeps the object, and R6 (from R2) counts
      // matches still needed; the flags from adding zero are N and Z of R2, while C and V come out
      // false.
      ctx.R7 = (uint)ctx.R1;
      ctx.R5 = (uint)ctx.R0;
      ctx.R1 = (uint)(uint)0x00000000;
      var _ra_0256_un = (uint)ctx.R2;
      var _ra_0258_wm = (uint)0x00000000;
      var _ra_0259_bn = _ra_0256_un + _ra_0258_wm;
      ctx.N = (int)_ra_0259_bn < 0;
      ctx.Z = _ra_0259_bn == 0;
      ctx.C = _ra_0259_bn < _ra_0256_un;
      ctx.V = ((int)((_ra_0256_un ^ _ra_0259_bn) & (_ra_0258_wm ^ _ra_0259_bn)) < 0);
      ctx.R6 = (uint)_ra_0259_bn;
      // Resets the record offset at +84 to zero before the scan starts.
      Memory.Write32(ctx.R5 + 84, (uint)ctx.R1);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E090, true);
      // LR is set to the return address with the Thumb bit; TryResumeAt decides whether an unwind
      // stops at this call site or carries on up.
      ctx.R14 = (uint)0x0202D995;
      Recomp.PushActiveCall(0x0202D994);
      Funcs.FUN_0202E090(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D994)) return;
      _resume_0x0202D994:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D980, 0x00000006, true) + CPUTiming.FetchCycles(0x0202D9A0, 0x00000002, true);
      // The helper's result in R0 is kept at SP as the scan limit; the restore at exit loads it
      // into R1.
      Memory.Write32(ctx.R13, (uint)ctx.R0);
      ctx.R0 = (uint)ctx.R5;
      Memory.Write32(ctx.R13 + 4, (uint)ctx.R0);
      var _ra_02dd_ny = (uint)ctx.R0;
      var _ra_02de_fw = (uint)0x00000058;
      ctx.R0 = (uint)(_ra_02dd_ny + _ra_02de_fw);
      ctx.R4 = (uint)ctx.R5;
      // SP+4 ends up holding the address of the header area at +88, overwriting R5 written just
      // before; the restore at exit loads it into R2.
      Memory.Write32(ctx.R13 + 4, (uint)ctx.R0);
      var _ra_02e2_ss = (uint)ctx.R4;
      var _ra_02e3_qx = (uint)0x00000054;
      // R4 points at the offset field at +84 for the advance step.
      ctx.R4 = (uint)(_ra_02e2_ss + _ra_02e3_qx);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9D6, true);
      // The loop is entered at its bottom test, so a limit of zero or below returns 0 without
      // touching any record.
      goto _resume_0x0202D9D6;
      _resume_0x0202D9A4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9A0, 0x00000003, true);
      Recomp.NoteBlock(ctx, 0x0202D9A4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D9A4);
      // Loop body: R0 = object, passed to the first per-record helper.
      var _ra_02f1_fd = (uint)ctx.R5;
      var _ra_02f2_cn = (uint)0x00000000;
      var _ra_02f3_wm = _ra_02f1_fd + _ra_02f2_cn;
      ctx.N = (int)_ra_02f3_wm < 0;
      ctx.Z = _ra_02f3_wm == 0;
      ctx.C = _ra_02f3_wm < _ra_02f1_fd;
      ctx.V = ((int)((_ra_02f1_fd ^ _ra_02f3_wm) & (_ra_02f2_cn ^ _ra_02f3_wm)) < 0);
      ctx.R0 = (uint)_ra_02f3_wm;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
      ctx.R14 = (uint)0x0202D9ab;
      Recomp.PushActiveCall(0x0202D9AA);
      Funcs.FUN_0202E128(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D9AA)) return;
      _resume_0x0202D9AA:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9A0, 0x00000005, true);
      ctx.R1 = (uint)Loads.Word(ctx.R13 + 4);
      var _ra_0313_gj = (uint)ctx.R5;
      var _ra_0314_bn = (uint)0x00000000;
      var _ra_0315_tw = _ra_0313_gj + _ra_0314_bn;
      ctx.C = _ra_0315_tw < _ra_0313_gj;
      ctx.V = ((int)((_ra_0313_gj ^ _ra_0315_tw) & (_ra_0314_bn ^ _ra_0315_tw)) < 0);
      ctx.R0 = (uint)_ra_0315_tw;
      // The second helper receives the object in R0, the header area address in R1 and 16 in R2.
      var _ra_0317_td = (uint)0x00000010;
      ctx.N = (int)_ra_0317_td < 0;
      ctx.Z = _ra_0317_td == 0;
      ctx.R2 = (uint)_ra_0317_td;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
      ctx.R14 = (uint)0x0202D9b5;
      Recomp.PushActiveCall(0x0202D9B4);
      Funcs.FUN_0202E19C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D9B4)) return;
      _resume_0x0202D9B4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9A0, 0x00000004, true);
      ctx.R1 = (uint)Loads.Word(ctx.R5 + 88);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D9E4);
      // Fixed tag that every record header must carry at +88; any other value ends the search with
      // R0 = 0.
      ctx.R0 = (uint)(uint)0x4B4E4843;
      var _ra_0345_ev = (uint)ctx.R1;
      var _ra_0346_pg = (uint)ctx.R0;
      var _ra_0347_vi = _ra_0345_ev - _ra_0346_pg;
      ctx.Z = _ra_0347_vi == 0;
      ctx.C = _ra_0345_ev >= _ra_0346_pg;
      ctx.V = ((int)((_ra_0345_ev ^ _ra_0346_pg) & (_ra_0345_ev ^ _ra_0347_vi)) < 0);
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9DE, true);
        goto _resume_0x0202D9DE;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9A0, 0x00000002, true) + CPUTiming.FetchCycles(0x0202D9C0, 0x00000002, true);
      // Compares the header's ID word at +96 with the word R1 pointed to at entry; a mismatch just
      // skips to the next record.
      ctx.R1 = (uint)Loads.Word(ctx.R5 + 96);
      ctx.R0 = (uint)Loads.Word(ctx.R7);
      var _ra_0362_gj = (uint)ctx.R1;
      var _ra_0363_ig = (uint)ctx.R0;
      var _ra_0364_xj = _ra_0362_gj - _ra_0363_ig;
      ctx.Z = _ra_0364_xj == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9CC, true);
        goto _resume_0x0202D9CC;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9C0, 0x00000002, true);
      var _ra_0380_vh = (uint)ctx.R6;
      var _ra_0381_bn = (uint)0x00000001;
      // Counts down one match; only the step from 1 to 0 finishes the search, so a starting count
      // of 0 wraps to 0xFFFFFFFF and would need that many matches.
      var _ra_0382_xj = _ra_0380_vh - _ra_0381_bn;
      ctx.Z = _ra_0382_xj == 0;
      ctx.C = _ra_0380_vh >= _ra_0381_bn;
      ctx.V = ((int)((_ra_0380_vh ^ _ra_0381_bn) & (_ra_0380_vh ^ _ra_0382_xj)) < 0);
      ctx.R6 = (uint)_ra_0382_xj;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9CC, true);
        goto _resume_0x0202D9CC;
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D9C0, 0x00000002, true);
      // Success leaves +84 at the matching record's offset, because the advance step is skipped.
      var _ra_0388_bg = (uint)(uint)0x00000001;
      ctx.N = (int)_ra_0388_bg < 0;
      ctx.Z = _ra_0388_bg == 0;
      ctx.R0 = (uint)_ra_0388_bg;
      var _ra_0390_xj = (uint)ctx.R13;
      var _ra_0391_uk = (uint)_ra_0390_xj;
      ctx.R1 = Memory.Read32(_ra_0391_uk);
      ctx.R2 = Memory.Read32(_ra_0391_uk + 4);
      ctx.R3 = Memory.Read32(_ra_0391_uk + 8);
      ctx.R4 = Memory.Read32(_ra_0391_uk + 12);
      ctx.R5 = Memory.Read32(_ra_0391_uk + 16);
      ctx.R6 = Memory.Read32(_ra_0391_uk + 20);
      ctx.R7 = Memory.Read32(_ra_0391_uk + 24);
      // Popped LR word; it decides where control goes next and selects ARM or Thumb state through
      // bit 0.
      var _ra_03a1_to = Memory.Read32(_ra_0391_uk + 28);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_ra_0391_uk, 8, false);
      ctx.R13 = _ra_0390_xj + (uint)0x00000020;
      Scheduler.Cycles += CPUTiming.JumpCycles(_ra_03a1_to, (_ra_03a1_to & 1) != 0);
      // The usual case: returning to the caller, with the CPSR T bit set from bit 0 of the popped
      // address.
      if ((_ra_03a1_to & ~(uint)1) == _ra_019f_tw) {
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_ra_03a1_to & 1u) << 5, 0xFF);
        return;
      }
      if ((_ra_03a1_to & ~(uint)1) == 0x0202D9A4) goto _resume_0x0202D9A4;
      if ((_ra_03a1_to & ~(uint)1) == 0x0202D9CC) goto _resume_0x0202D9CC;
      if ((_ra_03a1_to & ~(uint)1) == 0x0202D9D6) goto _resume_0x0202D9D6;
      if ((_ra_03a1_to & ~(uint)1) == 0x0202D9DE) goto _resume_0x0202D9DE;
      // A target inside this function that is not one of the known labels cannot be followed and
      // raises a jump error.
      if ((_ra_03a1_to & ~(uint)1) >= 0x0202D986u && (_ra_03a1_to & ~(uint)1) <= 0x0202D9E7u) throw Recomp.JumpError("FUN_0202D984", 0x0202D9CA, _ra_03a1_to);
      var _ra_03a2_rp = ctx.R14;
      // Any other target is dispatched as an indirect jump, and then treated as a tail call back
      // to the caller's return address.
      Recomp.IndirectJump(ctx, _ra_03a1_to);
      Recomp.TailJump(ctx, _ra_03a2_rp, _ra_019f_tw);
      ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_ra_03a1_to & 1u) << 5, 0xFF);
      return;
      _resume_0x0202D9CC:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9C0, 0x00000005, true);
      // Advance: offset += size word at +100 plus 16 for the header, e.g. offset 0 and size 0x20
      // give a next offset of 0x30.
      ctx.R0 = (uint)Loads.Word(ctx.R5 + 100);
      ctx.R1 = (uint)Loads.Word(ctx.R4);
      var _ra_03b6_rq = (uint)ctx.R0;
      var _ra_03b7_ug = (uint)0x00000010;
      ctx.R0 = (uint)(_ra_03b6_rq + _ra_03b7_ug);
      var _ra_03ba_hg = (uint)ctx.R1;
      var _ra_03bb_me = (uint)ctx.R0;
      ctx.R0 = (uint)(_ra_03ba_hg + _ra_03bb_me);
      Memory.Write32(ctx.R4, (uint)ctx.R0);
      _resume_0x0202D9D6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D9C0, 0x00000004, true);
      ctx.R1 = (uint)Loads.Word(ctx.R5 + 84);
      ctx.R0 = (uint)Loads.Word(ctx.R13);
      var _ra_03ca_fd = (uint)ctx.R1;
      var _ra_03cb_vh = (uint)ctx.R0;
      var _ra_03cc_zy = _ra_03ca_fd - _ra_03cb_vh;
      ctx.N = (int)_ra_03cc_zy < 0;
      ctx.C = _ra_03ca_fd >= _ra_03cb_vh;
      ctx.V = ((int)((_ra_03ca_fd ^ _ra_03cb_vh) & (_ra_03ca_fd ^ _ra_03cc_zy)) < 0);
      // Signed offset < limit (N != V) loops again; equal or greater falls through to return 0.
      if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9A4, true);
        goto _resume_0x0202D9A4;
      }
      _resume_0x0202D9DE:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D9C0, 0x00000001, true) + CPUTiming.FetchCycles(0x0202D9E0, 0x00000001, true);
      // Failure exit: R0 = 0 with N clear and Z set, then the same restore and return dispatch as
      // the success exit.
      var _ra_03d6_en = (uint)(uint)0x00000000;
      ctx.N = (int)_ra_03d6_en < 0;
      ctx.Z = _ra_03d6_en == 0;
      ctx.R0 = (uint)_ra_03d6_en;
      var _ra_03d8_xj = (uint)ctx.R13;
      var _ra_03d9_uk = (uint)_ra_03d8_xj;
      ctx.R1 = Memory.Read32(_ra_03d9_uk);
      ctx.R2 = Memory.Read32(_ra_03d9_uk + 4);
      ctx.R3 = Memory.Read32(_ra_03d9_uk + 8);
      ctx.R4 = Memory.Read32(_ra_03d9_uk + 12);
      ctx.R5 = Memory.Read32(_ra_03d9_uk + 16);
      ctx.R6 = Memory.Read32(_ra_03d9_uk + 20);
      ctx.R7 = Memory.Read32(_ra_03d9_uk + 24);
      // Popped return address for the failure path, checked the same way as on the success path.
      var _ra_03df_rz = Memory.Read32(_ra_03d9_uk + 28);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_ra_03d9_uk, 8, false);
      ctx.R13 = _ra_03d8_xj + (uint)0x00000020;
      Scheduler.Cycles += CPUTiming.JumpCycles(_ra_03df_rz, (_ra_03df_rz & 1) != 0);
      if ((_ra_03df_rz & ~(uint)1) == _ra_019f_tw) {
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_ra_03df_rz & 1u) << 5, 0xFF);
        return;
      }
      if ((_ra_03df_rz & ~(uint)1) == 0x0202D9A4) goto _resume_0x0202D9A4;
      if ((_ra_03df_rz & ~(uint)1) == 0x0202D9CC) goto _resume_0x0202D9CC;
      if ((_ra_03df_rz & ~(uint)1) == 0x0202D9D6) goto _resume_0x0202D9D6;
      if ((_ra_03df_rz & ~(uint)1) == 0x0202D9DE) goto _resume_0x0202D9DE;
      // As on the success path, a target inside this function that is not a known label raises a
      // jump error.
      if ((_ra_03df_rz & ~(uint)1) >= 0x0202D986u && (_ra_03df_rz & ~(uint)1) <= 0x0202D9E7u) throw Recomp.JumpError("FUN_0202D984", 0x0202D9E0, _ra_03df_rz);
      var _ra_03e0_fi = ctx.R14;
      Recomp.IndirectJump(ctx, _ra_03df_rz);
      Recomp.TailJump(ctx, _ra_03e0_fi, _ra_019f_tw);
      ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_ra_03df_rz & 1u) << 5, 0xFF);
    }
  }
}
