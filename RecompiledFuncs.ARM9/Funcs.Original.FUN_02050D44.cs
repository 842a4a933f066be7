/*
 * Sums a 16-bit amount over the used entries of up to four slot groups, passes the total with the
 * caller's r0 argument to FUN_020A532C's sibling FUN_020A4490, and returns 1. It first calls
 * FUN_020A532C and FUN_02032D04 to set up a 40-byte stack frame. A signed byte table at 0x0219F804
 * gives each slot's group index, and each group at 0x021A1B8C holds 18 entries of 20 bytes. An
 * entry counts only when its +0xC8 halfword is nonzero and the byte at sp+26 equals 25 after
 * FUN_0203C8C0 runs. If the word saved from FUN_02032D04 is nonzero, each counted entry's +0xC8
 * halfword is also zeroed.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_02050D44(LibRecomp.RecompContext ctx) {
        Recomp.NoteEntry(0x02050D44);
        // The caller's return address, with the Thumb bit cleared, is kept so the final POP can
        // tell an ordinary return from a popped address that must be dispatched elsewhere.
        uint resume_k_after_15 = (ctx.R14 & ~1u);
        // When a resume is pending, execution restarts at the label just after the matching call
        // instead of at the prologue; addresses that do not match fall through to a normal entry.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02050D4Eu)) goto L_02050D4E;
            if (Recomp.TakePendingResume(0x02050D62u)) goto L_02050D62;
            if (Recomp.TakePendingResume(0x02050D66u)) goto L_02050D66;
            if (Recomp.TakePendingResume(0x02050D7Eu)) goto L_02050D7E;
            if (Recomp.TakePendingResume(0x02050D94u)) goto L_02050D94;
            if (Recomp.TakePendingResume(0x02050DB6u)) goto L_02050DB6;
            if (Recomp.TakePendingResume(0x02050DBCu)) goto L_02050DBC;
            if (Recomp.TakePendingResume(0x02050DCAu)) goto L_02050DCA;
        }
        // Cycles are charged before the block runs, and events are serviced once the count reaches
        // the next scheduled event; the loop heads below repeat this so long loops still yield.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D40, 5, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050D44u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050D44u);
        {
          // PUSH r3-r7, lr
          uint _base_c3 = ctx.R13;
          uint _a_c3 = _base_c3 - 24;
          Memory.Write32(_a_c3 + 0 , ctx.R3);
          Memory.Write32(_a_c3 + 4 , ctx.R4);
          Memory.Write32(_a_c3 + 8 , ctx.R5);
          Memory.Write32(_a_c3 + 12, ctx.R6);
          Memory.Write32(_a_c3 + 16, ctx.R7);
          Memory.Write32(_a_c3 + 20, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_c3, 6, true);
          ctx.R13 = _base_c3 - 24;
          // The frame is 24 bytes of saved registers plus 40 bytes of locals. Locals: sp+0 holds
          // FUN_02032D04's result, sp+4 holds the current entry offset, sp+8/sp+16 hold
          // FUN_020A532C's result, sp+12/sp+20 hold the argument, and sp+24 is a buffer.
          ctx.R13 -= 40;
        }
        {
          // ADDS r4, r0, #0
          uint _a_c6 = ctx.R0;
          uint _b_c6 = (uint)(0);
          uint _r_c6 = _a_c6 + _b_c6;
          ctx.N = ((int)_r_c6) < 0;
          ctx.Z = (_r_c6 == 0);
          // Adding zero can neither carry nor overflow, so C and V always come out false here;
          // this only copies r0 into r4 with flags.
          ctx.C = (_r_c6 < _a_c6);
          ctx.V = (((_a_c6 ^ _r_c6) & (_b_c6 ^ _r_c6)) >> 31) != 0;
          ctx.R4 = _r_c6;
        }
        // BL FUN_020A532C
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, thumb: true);
        // The stored return address is odd because bit 0 marks a Thumb return.
        ctx.R14 = 0x02050D4F; // return address (thumb)
        Recomp.PushActiveCall(0x02050D4Eu);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        // If an unwind is in progress and cannot resume at this return point, the function leaves
        // at once without running the rest of its body.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050D4Eu)) return;
// Its result is stored twice, next to two copies of the argument, and r0 = sp+8 with r1 = 0
// becomes the input to FUN_02032D04; r7 starts the running total at zero.
L_02050D4E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D40, 9, thumb: true) + CPUTiming.FetchCycles(0x02050D60, 1, thumb: true);
        // ADD r1, sp, #8
        ctx.R1 = ctx.R13 + 8;
        // STR r0, [sp, #16]
        Memory.Write32(ctx.R13 + 16, ctx.R0);
        // STR r0, [sp, #8]
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        {
          // ADDS r0, r1, #0
          uint _a_fold_1 = ctx.R1;
          uint _b_fold_1 = (uint)(0);
          uint _r_fold_1 = _a_fold_1 + _b_fold_1;
          ctx.C = (_r_fold_1 < _a_fold_1);
          ctx.V = (((_a_fold_1 ^ _r_fold_1) & (_b_fold_1 ^ _r_fold_1)) >> 31) != 0;
          ctx.R0 = _r_fold_1;
        }
        // MOVS r1, #0x0
        ctx.R1 = 0;
        // STR r4, [sp, #20]
        Memory.Write32(ctx.R13 + 20, ctx.R4);
        // STR r4, [sp, #12]
        Memory.Write32(ctx.R13 + 12, ctx.R4);
        {
          // MOVS r7, #0x0
          uint _rd_fold_2 = (uint)(0);
          ctx.N = (_rd_fold_2 >> 31) != 0;
          ctx.Z = _rd_fold_2 == 0;
          ctx.R7 = _rd_fold_2;
        }
        // BL FUN_02032D04
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, thumb: true);
        ctx.R14 = 0x02050D63; // return address (thumb)
        Recomp.PushActiveCall(0x02050D62u);
        Funcs.FUN_02032D04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050D62u)) return;
// Later, a nonzero word at sp+0 makes each counted entry get cleared. r4 is reused as the outer
// slot index, from 0 to 3.
L_02050D62:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D60, 2, thumb: true);
        // STR r0, [sp, #0]
        Memory.Write32(ctx.R13, ctx.R0);
        // MOVS r4, #0x0
        ctx.R4 = 0;
L_02050D66:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D60, 6, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050D66u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050D66u);
        // LDRSB sign-extends, so a stored 0xFF becomes 0xFFFFFFFF. It then equals the ~0 built in
        // r0, marking an unused slot that goes straight to the next outer index.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050DD0);
        // LDR r0, =0x0219F804
        ctx.R0 = 0x0219F804;
        // LDRSB r2, [r0, r4]
        ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
        // MOVS r0, #0x0
        ctx.R0 = 0;
        // MVNS r0, r0
        ctx.R0 = ~ctx.R0;
        {
          // CMP r2, r0
          uint _r_c13 = ctx.R2 - ctx.R0;
          // Only Z is computed because BEQ is the only reader.
          ctx.Z = (_r_c13 == 0);
        }
        // BEQ 0x02050DBC
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050DBC, thumb: true);
          goto L_02050DBC;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D60, 6, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050DD4);
        // LDR r0, =0x256
        ctx.R0 = 0x256;
        // MOVS r1, r2
        ctx.R1 = ctx.R2;
        {
          // MULS r1, r0, r1
          uint _r_c19 = ctx.R0 * ctx.R1;
          // The group base is 0x021A1B8C + index * 0x256. For example, index 2 gives 0x4AC, so r5
          // = 0x021A2038.
          ctx.R1 = _r_c19;
        }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050DD8);
        // LDR r0, =0x021A1B8C
        ctx.R0 = 0x021A1B8C;
        // MOVS r6, #0x0
        ctx.R6 = 0;
        // ADDS r5, r0, r1
        ctx.R5 = ctx.R0 + ctx.R1;
// Inner loop over entries r6 = 0..17, with each entry 20 bytes from the previous one.
L_02050D7E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D60, 1, thumb: true) + CPUTiming.FetchCycles(0x02050D80, 7, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050D7Eu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050D7Eu);
        // MOVS r0, #0x14
        ctx.R0 = 20;
        {
          // MULS r0, r6, r0
          uint _r_c29 = ctx.R6 * ctx.R0;
          // The offset is saved at sp+4 because r0 is overwritten with the buffer address before
          // the call and the offset is reloaded afterward. For example, entry 3 gives offset 60,
          // so the halfword read is at r5 + 60 + 0xC8.
          ctx.R0 = _r_c29;
        }
        // STR r0, [sp, #4]
        Memory.Write32(ctx.R13 + 4, ctx.R0);
        // ADDS r0, r5, r0
        ctx.R0 = ctx.R5 + ctx.R0;
        // ADDS r0, #0xc8
        ctx.R0 = ctx.R0 + 0xC8;
        // LDRH r1, [r0, #0]
        ctx.R1 = Loads.Halfword(ctx.R0);
        {
          // CMP r1, #0
          uint _a_c39 = ctx.R1;
          uint _b_c39 = (uint)(0);
          uint _r_c39 = _a_c39 - _b_c39;
          ctx.N = ((int)_r_c39) < 0;
          ctx.Z = (_r_c39 == 0);
          ctx.C = (_a_c39 >= _b_c39);
          ctx.V = (((_a_c39 ^ _b_c39) & (_a_c39 ^ _r_c39)) >> 31) != 0;
        }
        // BEQ 0x02050DB6
        if (ctx.Z) {
          // A zero halfword marks an empty entry, which is skipped without calling FUN_0203C8C0.
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050DB6, thumb: true);
          goto L_02050DB6;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D80, 3, thumb: true);
        // ADD r0, sp, #24
        ctx.R0 = ctx.R13 + 24;
        // BL FUN_0203C8C0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, thumb: true);
        // r0 points at sp+24, and r1 still holds the nonzero halfword just read.
        ctx.R14 = 0x02050D95; // return address (thumb)
        Recomp.PushActiveCall(0x02050D94u);
        Funcs.FUN_0203C8C0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050D94u)) return;
// sp+8+0x12 is sp+26, byte 2 of the area whose address was passed in r0. Any value other than 25
// leaves the entry uncounted.
L_02050D94:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D80, 4, thumb: true);
        // ADD r0, sp, #0x8
        ctx.R0 = ctx.R13 + 0x8;
        // LDRB r0, [r0, #0x12]
        ctx.R0 = Memory.Read8(ctx.R0 + 18);
        {
          // CMP r0, #25
          uint _r_c46 = ctx.R0 - 25;
          ctx.Z = (_r_c46 == 0);
        }
        // BNE 0x02050DB6
        if (!(ctx.Z)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050DB6, thumb: true);
        } else {
          // The entry's amount at +0xDA is added to the 32-bit total in r7, which wraps on
          // overflow.
          Scheduler.Cycles += CPUTiming.FetchCycles(0x02050D80, 2, thumb: true) + CPUTiming.FetchCycles(0x02050DA0, 6, thumb: true);
          // LDR r0, [sp, #4]
          ctx.R0 = Loads.Word(ctx.R13 + 4);
          // ADDS r0, r5, r0
          ctx.R0 = ctx.R5 + ctx.R0;
          // ADDS r0, #0xda
          ctx.R0 = ctx.R0 + 0xDA;
          // LDRH r0, [r0, #0]
          ctx.R0 = Loads.Halfword(ctx.R0);
          // ADDS r7, r7, r0
          ctx.R7 = ctx.R7 + ctx.R0;
          // LDR r0, [sp, #0]
          ctx.R0 = Loads.Word(ctx.R13);
          // CMP r0, #0
          ctx.Z = (ctx.R0 == 0);
          // BEQ 0x02050DB6
          if (ctx.Z) {
            // With sp+0 equal to zero, the entry is counted but left unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050DB6, thumb: true);
          } else {
            // Zeroing the +0xC8 halfword makes this entry count as empty on any later pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DA0, 5, thumb: true);
            // LDR r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // ADDS r1, r5, r0
            ctx.R1 = ctx.R5 + ctx.R0;
            // ADDS r1, #0xc8
            ctx.R1 = ctx.R1 + 0xC8;
            // MOVS r0, #0x0
            ctx.R0 = 0;
            // STRH r0, [r1, #0]
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
          }
        }
L_02050DB6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DA0, 3, thumb: true);
        // ADDS r6, r6, #1
        ctx.R6 = ctx.R6 + 1;
        {
          // CMP r6, #0x12
          uint _a_c87 = ctx.R6;
          uint _b_c87 = (uint)(0x12);
          uint _r_c87 = _a_c87 - _b_c87;
          ctx.N = ((int)_r_c87) < 0;
          // Only N and V are needed, because BLT tests N != V as a signed less-than.
          ctx.V = (((_a_c87 ^ _b_c87) & (_a_c87 ^ _r_c87)) >> 31) != 0;
        }
        // BLT 0x02050D7E
        if ((ctx.N != ctx.V)) {
          // The loop repeats until r6 reaches 18, so exactly 18 entries are visited per used
          // group.
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050D7E, thumb: true);
          goto L_02050D7E;
        }
// Reached after each group, or directly from an unused slot, to advance to the next of the four
// slots.
L_02050DBC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DA0, 2, thumb: true) + CPUTiming.FetchCycles(0x02050DC0, 1, thumb: true);
        // ADDS r4, r4, #1
        ctx.R4 = ctx.R4 + 1;
        {
          // CMP r4, #4
          uint _a_c99 = ctx.R4;
          uint _b_c99 = (uint)(4);
          uint _r_c99 = _a_c99 - _b_c99;
          ctx.N = ((int)_r_c99) < 0;
          ctx.V = (((_a_c99 ^ _b_c99) & (_a_c99 ^ _r_c99)) >> 31) != 0;
        }
        // BLT 0x02050D66
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050D66, thumb: true);
          goto L_02050D66;
        }
        // After the loops, r0 is the original argument (from sp+12) and r1 is the accumulated
        // total for FUN_020A4490.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DC0, 4, thumb: true);
        // LDR r0, [sp, #12]
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        {
          // ADDS r1, r7, #0
          uint _a_c103 = ctx.R7;
          uint _b_c103 = (uint)(0);
          uint _r_c103 = _a_c103 + _b_c103;
          ctx.N = ((int)_r_c103) < 0;
          ctx.Z = (_r_c103 == 0);
          ctx.C = (_r_c103 < _a_c103);
          ctx.V = (((_a_c103 ^ _r_c103) & (_b_c103 ^ _r_c103)) >> 31) != 0;
          ctx.R1 = _r_c103;
        }
        // BL FUN_020A4490
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, thumb: true);
        ctx.R14 = 0x02050DCB; // return address (thumb)
        Recomp.PushActiveCall(0x02050DCAu);
        Funcs.FUN_020A4490(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050DCAu)) return;
// The result is always 1. The 40-byte locals are released before the saved registers are restored.
L_02050DCA:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02050DC0, 3, thumb: true);
        {
          // MOVS r0, #0x1
          uint _rd_c110 = (uint)(1);
          ctx.N = (_rd_c110 >> 31) != 0;
          ctx.Z = _rd_c110 == 0;
          ctx.R0 = _rd_c110;
        }
        // ADD sp, sp, #40
        ctx.R13 = ctx.R13 + 40;
        {
          // POP {r3-r7, pc}
          uint _addr_pop_15 = ctx.R13;
          ctx.R3 = Memory.Read32(_addr_pop_15 + 0);
          ctx.R4 = Memory.Read32(_addr_pop_15 + 4);
          ctx.R5 = Memory.Read32(_addr_pop_15 + 8);
          ctx.R6 = Memory.Read32(_addr_pop_15 + 12);
          ctx.R7 = Memory.Read32(_addr_pop_15 + 16);
          uint _loaded_pc_15 = Memory.Read32(_addr_pop_15 + 20);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_pop_15, 6, false);
          ctx.R13 = _addr_pop_15 + 24;
          // The popped address is compared with the caller's return address taken at entry; a
          // match means an ordinary return.
          Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc_15, (_loaded_pc_15 & 1u) != 0);
          if ((_loaded_pc_15 & ~1u) != resume_k_after_15) {
            // A mismatched address that lands on one of these loop labels continues inside this
            // function.
            switch ((_loaded_pc_15 & ~1u)) {
              case 0x02050D66u: goto L_02050D66;
              case 0x02050D7Eu: goto L_02050D7E;
              case 0x02050DB6u: goto L_02050DB6;
              case 0x02050DBCu: goto L_02050DBC;
            }
            // Subtracting the base with unsigned wraparound turns the check into one range test
            // for 0x02050D46..0x02050DDB, since 0x02050D46 + 0x96 = 0x02050DDC. Any other address
            // inside that range has no label and raises a jump error.
            if ((((_loaded_pc_15 & ~1u) - 0x02050D46u) < 0x96)) throw Recomp.JumpError("FUN_02050D44", 0x02050DCEu, _loaded_pc_15);
            uint _return_lr_15 = ctx.R14;
            // An address outside the function is handed off as an indirect jump, then control
            // returns through the saved link register and the entry return address.
            Recomp.IndirectJump(ctx, _loaded_pc_15);
            Recomp.TailJump(ctx, _return_lr_15, resume_k_after_15);
          }
          // Bit 5 of CPSR (Thumb state) is taken from bit 0 of the popped PC; the mask 0xFFFFFFDF
          // clears only that bit first.
          ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_loaded_pc_15 & 1u) << 5), 0xFF);
        }
    }
  }
}
