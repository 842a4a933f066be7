/*
 * Adds up a 16-bit amount over every entry whose +0xC8 halfword equals a key, passes the total
 * with the caller's r0 argument to FUN_020A4490, and returns 1. The key comes from FUN_02032D04,
 * called with a pointer to a 16-byte frame that also holds FUN_020A532C's result and the argument.
 * A signed byte table at 0x0219F804 lists up to four group indexes, with -1 meaning unused. Each
 * group at 0x021A1B8C + index * 0x256 has 18 entries of 20 bytes. Nothing is written back to the
 * entries.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_02050DDC(LibRecomp.RecompContext ctx) {
        Recomp.NoteEntry(0x02050DDC);
        // The entry return address, with bit 0 cleared, lets the final POP separate an ordinary
        // return from a popped address that needs dispatching.
        uint resume_k_after_15 = (ctx.R14 & ~1u);
        // A pending resume jumps to the label after the matching call, or to a loop head, instead
        // of rerunning the prologue.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02050DE6u)) goto L_02050DE6;
            if (Recomp.TakePendingResume(0x02050DFAu)) goto L_02050DFA;
            if (Recomp.TakePendingResume(0x02050E00u)) goto L_02050E00;
            if (Recomp.TakePendingResume(0x02050E14u)) goto L_02050E14;
            if (Recomp.TakePendingResume(0x02050E2Au)) goto L_02050E2A;
            if (Recomp.TakePendingResume(0x02050E30u)) goto L_02050E30;
            if (Recomp.TakePendingResume(0x02050E3Eu)) goto L_02050E3E;
        }
        // Cycles are charged up front, and scheduled events run here and at each loop head once
        // the count reaches NextEvent.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DC0, 2, thumb: true) + CPUTiming.FetchCycles(0x02050DE0, 3, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050DDCu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050DDCu);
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
          // 24 bytes of saved registers plus 16 bytes of locals: sp+0/sp+8 hold FUN_020A532C's
          // result, and sp+4/sp+12 hold the argument.
          ctx.R13 -= 16;
        }
        {
          // ADDS r4, r0, #0
          uint _a_c7 = ctx.R0;
          uint _b_c7 = (uint)(0);
          uint _r_c7 = _a_c7 + _b_c7;
          ctx.N = ((int)_r_c7) < 0;
          ctx.Z = (_r_c7 == 0);
          // Adding zero never carries or overflows, so C and V are false; r4 holds the argument
          // only until it is stored below.
          ctx.C = (_r_c7 < _a_c7);
          ctx.V = (((_a_c7 ^ _r_c7) & (_b_c7 ^ _r_c7)) >> 31) != 0;
          ctx.R4 = _r_c7;
        }
        // BL FUN_020A532C
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, thumb: true);
        // The odd return address marks a Thumb-state return.
        ctx.R14 = 0x02050DE7; // return address (thumb)
        Recomp.PushActiveCall(0x02050DE6u);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        // During an unwind that cannot resume here, the function returns without finishing.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050DE6u)) return;
// r0 = sp points FUN_02032D04 at the result just stored, with r1 = 0. r4 is then reused as the
// running total, starting at zero.
L_02050DE6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DE0, 10, thumb: true);
        // ADD r1, sp, #0
        ctx.R1 = ctx.R13;
        // STR r0, [sp, #8]
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        // STR r0, [sp, #0]
        Memory.Write32(ctx.R13, ctx.R0);
        {
          // ADDS r0, r1, #0
          uint _a_fold_5 = ctx.R1;
          uint _b_fold_5 = (uint)(0);
          uint _r_fold_5 = _a_fold_5 + _b_fold_5;
          ctx.C = (_r_fold_5 < _a_fold_5);
          ctx.V = (((_a_fold_5 ^ _r_fold_5) & (_b_fold_5 ^ _r_fold_5)) >> 31) != 0;
          ctx.R0 = _r_fold_5;
        }
        // MOVS r1, #0x0
        ctx.R1 = 0;
        // STR r4, [sp, #12]
        Memory.Write32(ctx.R13 + 12, ctx.R4);
        // STR r4, [sp, #4]
        Memory.Write32(ctx.R13 + 4, ctx.R4);
        {
          // MOVS r4, #0x0
          uint _rd_fold_6 = (uint)(0);
          ctx.N = (_rd_fold_6 >> 31) != 0;
          ctx.Z = _rd_fold_6 == 0;
          ctx.R4 = _rd_fold_6;
        }
        // BL FUN_02032D04
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, thumb: true);
        ctx.R14 = 0x02050DFB; // return address (thumb)
        Recomp.PushActiveCall(0x02050DFAu);
        Funcs.FUN_02032D04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050DFAu)) return;
// The call's result is kept in r3 as the key for the whole scan. r7 is the slot table and r2 is
// the slot index 0..3.
L_02050DFA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050DE0, 3, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050E44);
        // LDR r7, =0x0219F804
        ctx.R7 = 0x0219F804;
        // MOVS r3, r0
        ctx.R3 = ctx.R0;
        // MOVS r2, #0x0
        ctx.R2 = 0;
L_02050E00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E00, 5, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050E00u);
        // LDRSB sign-extends, so a 0xFF byte equals the ~0 built in r1, and that slot skips to the
        // next index.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050E00u);
        // LDRSB r0, [r7, r2]
        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R2);
        // MOVS r1, #0x0
        ctx.R1 = 0;
        // MVNS r1, r1
        ctx.R1 = ~ctx.R1;
        {
          // CMP r0, r1
          uint _r_c12 = ctx.R0 - ctx.R1;
          // Only Z is needed for the BEQ that follows.
          ctx.Z = (_r_c12 == 0);
        }
        // BEQ 0x02050E30
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050E30, thumb: true);
          goto L_02050E30;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E00, 5, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050E48);
        // LDR r1, =0x256
        ctx.R1 = 0x256;
        {
          // MULS r1, r0, r1
          uint _r_c18 = ctx.R0 * ctx.R1;
          // The index scales by 0x256 bytes per group. For example, index 1 gives r5 = 0x021A1B8C
          // + 0x256 = 0x021A1DE2.
          ctx.R1 = _r_c18;
        }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050E4C);
        // LDR r0, =0x021A1B8C
        ctx.R0 = 0x021A1B8C;
        // ADDS r5, r0, r1
        ctx.R5 = ctx.R0 + ctx.R1;
        // MOVS r1, #0x0
        ctx.R1 = 0;
// r1 runs over entries 0..17. r0 = r1 * 20 is kept in a register, since this loop makes no call
// that could overwrite it.
L_02050E14:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E00, 6, thumb: true) + CPUTiming.FetchCycles(0x02050E20, 1, thumb: true);
        Recomp.NoteBlock(ctx, 0x02050E14u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050E14u);
        // MOVS r0, #0x14
        ctx.R0 = 20;
        {
          // MULS r0, r1, r0
          uint _r_c25 = ctx.R1 * ctx.R0;
          ctx.R0 = _r_c25;
        }
        // ADDS r6, r5, r0
        ctx.R6 = ctx.R5 + ctx.R0;
        // ADDS r6, #0xc8
        ctx.R6 = ctx.R6 + 0xC8;
        // LDRH r6, [r6, #0]
        ctx.R6 = Loads.Halfword(ctx.R6);
        {
          // CMP r3, r6
          uint _r_c35 = ctx.R3 - ctx.R6;
          // The halfword is zero-extended, so only a key of 0xFFFF or less can match. A key of 0
          // also matches empty zero entries.
          ctx.Z = (_r_c35 == 0);
        }
        // BNE 0x02050E2A
        if (!(ctx.Z)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050E2A, thumb: true);
        } else {
          // On a match, the entry's +0xDA halfword is added to r4; the 32-bit sum wraps on
          // overflow.
          Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E20, 4, thumb: true);
          // ADDS r0, r5, r0
          ctx.R0 = ctx.R5 + ctx.R0;
          // ADDS r0, #0xda
          ctx.R0 = ctx.R0 + 0xDA;
          // LDRH r0, [r0, #0]
          ctx.R0 = Loads.Halfword(ctx.R0);
          // ADDS r4, r4, r0
          ctx.R4 = ctx.R4 + ctx.R0;
        }
L_02050E2A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E20, 3, thumb: true);
        // ADDS r1, r1, #1
        ctx.R1 = ctx.R1 + 1;
        {
          // CMP r1, #0x12
          uint _a_c54 = ctx.R1;
          uint _b_c54 = (uint)(0x12);
          uint _r_c54 = _a_c54 - _b_c54;
          ctx.N = ((int)_r_c54) < 0;
          // BLT reads only N and V, as a signed less-than.
          ctx.V = (((_a_c54 ^ _b_c54) & (_a_c54 ^ _r_c54)) >> 31) != 0;
        }
        // BLT 0x02050E14
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050E14, thumb: true);
          // Stops once r1 reaches 18, so each used group contributes at most 18 matches.
          goto L_02050E14;
        }
// Entered after a group, or directly for an unused slot; the scan ends after four slots.
L_02050E30:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E20, 3, thumb: true);
        // ADDS r2, r2, #1
        ctx.R2 = ctx.R2 + 1;
        {
          // CMP r2, #4
          uint _a_c66 = ctx.R2;
          uint _b_c66 = (uint)(4);
          uint _r_c66 = _a_c66 - _b_c66;
          ctx.N = ((int)_r_c66) < 0;
          ctx.V = (((_a_c66 ^ _b_c66) & (_a_c66 ^ _r_c66)) >> 31) != 0;
        }
        // BLT 0x02050E00
        if ((ctx.N != ctx.V)) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02050E00, thumb: true);
          goto L_02050E00;
        }
        // r0 is reloaded from sp+4 because r0 was used as scratch throughout the loops.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02050E20, 4, thumb: true);
        // LDR r0, [sp, #4]
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        {
          // ADDS r1, r4, #0
          uint _a_c70 = ctx.R4;
          uint _b_c70 = (uint)(0);
          uint _r_c70 = _a_c70 + _b_c70;
          ctx.N = ((int)_r_c70) < 0;
          ctx.Z = (_r_c70 == 0);
          ctx.C = (_r_c70 < _a_c70);
          ctx.V = (((_a_c70 ^ _r_c70) & (_b_c70 ^ _r_c70)) >> 31) != 0;
          ctx.R1 = _r_c70;
        }
        // BL FUN_020A4490
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, thumb: true);
        ctx.R14 = 0x02050E3F; // return address (thumb)
        Recomp.PushActiveCall(0x02050E3Eu);
        Funcs.FUN_020A4490(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050E3Eu)) return;
// The function always returns 1 and then releases its 16 bytes of locals.
L_02050E3E:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02050E20, 1, thumb: true) + CPUTiming.FetchCycles(0x02050E40, 2, thumb: true);
        {
          // MOVS r0, #0x1
          uint _rd_c77 = (uint)(1);
          ctx.N = (_rd_c77 >> 31) != 0;
          ctx.Z = _rd_c77 == 0;
          ctx.R0 = _rd_c77;
        }
        // ADD sp, sp, #16
        ctx.R13 = ctx.R13 + 16;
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
          // A popped address equal to the entry return address ends the function normally.
          Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc_15, (_loaded_pc_15 & 1u) != 0);
          if ((_loaded_pc_15 & ~1u) != resume_k_after_15) {
            // Popped addresses that name a loop label in this function continue there.
            switch ((_loaded_pc_15 & ~1u)) {
              case 0x02050E00u: goto L_02050E00;
              case 0x02050E14u: goto L_02050E14;
              case 0x02050E2Au: goto L_02050E2A;
              case 0x02050E30u: goto L_02050E30;
            }
            // One unsigned comparison covers 0x02050DDE..0x02050E4F (0x02050DDE + 0x72 =
            // 0x02050E50). Any other address in that range raises a jump error.
            if ((((_loaded_pc_15 & ~1u) - 0x02050DDEu) < 0x72)) throw Recomp.JumpError("FUN_02050DDC", 0x02050E42u, _loaded_pc_15);
            uint _return_lr_15 = ctx.R14;
            // Addresses outside the function are followed as an indirect jump, then unwound back
            // through the saved link register and the entry return address.
            Recomp.IndirectJump(ctx, _loaded_pc_15);
            Recomp.TailJump(ctx, _return_lr_15, resume_k_after_15);
          }
          // Bit 5 of CPSR (Thumb state) is set from bit 0 of the return address after the mask
          // clears it.
          ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_loaded_pc_15 & 1u) << 5), 0xFF);
        }
    }
  }
}
