/*
 * Runs a guest Thumb routine against the shared CPU context `ctx`. It takes R0, R1 and R2 as
 * arguments and reserves a 28-byte stack block. It first passes that block with 0 and 28 to
 * FUN_01FF97D0, then writes three fields into it and hands it, with the first argument, to
 * FUN_0200B9F0. Cycle counts are charged to the `Scheduler` throughout, and events are handled
 * once on entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0200BA3C(RecompContext ctx) {
      Recomp.NoteEntry(0x0200BA3C);
      var lr = ctx.R14 & 0xFFFFFFFE;
      // A matching pending resume jumps straight past the call it names, so the register and stack
      // setup before that call is not run again.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0200BA52)) goto L_0200BA52;
        if (Recomp.TakePendingResume(0x0200BA64)) goto L_0200BA64;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BA20, 2, true) + CPUTiming.FetchCycles(0x0200BA40, 9, true);
      Recomp.NoteBlock(ctx, 0x0200BA3C);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200BA3C);
      }
      var R13_prev = ctx.R13;
      // R4 goes at the lowest address and the saved return address at the highest; the pop at the
      // end reads this same layout, so the two must stay in step.
      var addr = R13_prev - 20;
      Memory.Write32(addr, ctx.R4);
      Memory.Write32(addr + 4, ctx.R5);
      Memory.Write32(addr + 8, ctx.R6);
      Memory.Write32(addr + 12, ctx.R7);
      Memory.Write32(addr + 16, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
      ctx.R13 = R13_prev - 20; //push {R4-R7,lr}
      ctx.R13 = ctx.R13 - 28; //sub sp,sp,#0x1c
      // R7 keeps the base of the 28-byte block, so both calls get the same address in R1.
      ctx.R7 = ctx.R13; //mov r7,sp
      ctx.R6 = ctx.R0; //mov r6,r0
      ctx.R5 = ctx.R1; //mov r5,r1
      ctx.R4 = ctx.R2; //mov r4,r2
      ctx.R0 = 0; //mov r0,#0x0
      var R7_add = ctx.R7;
      var add_imm = 0u;
      var add_res = R7_add + add_imm;
      ctx.C = add_res < R7_add;
      ctx.V = (int)((R7_add ^ add_res) & (add_imm ^ add_res)) < 0;
      ctx.R1 = add_res; //add r1,r7,#0x0
      var mov_r2_val = 28u;
      ctx.N = (int)mov_r2_val < 0;
      ctx.Z = mov_r2_val == 0;
      ctx.R2 = mov_r2_val; //mov r2,#0x1c
      Scheduler.Cycles += 2;
      // The return address has bit 0 set to mark Thumb: 0x0200BA52 | 1 gives 0x0200BA53.
      ctx.R14 = 0x0200BA53;
      Recomp.PushActiveCall(0x0200BA52);
      Funcs.FUN_01FF97D0(ctx); //bl FUN_01FF97D0
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BA52)) return; // FUN_01FF97D0
L_0200BA52:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BA40, 7, true) + CPUTiming.FetchCycles(0x0200BA60, 2, true);
      ctx.R0 = 0x60; //mov r0,#0x60
      // Word 0x60 goes at offset 0, the low half of the second argument at 14, and the third
      // argument at 16.
      Memory.Write32(ctx.R13, ctx.R0);
      ctx.R0 = ctx.R13; //mov r0,sp
      Memory.Write16(ctx.R0 + 14, (ushort)ctx.R5);
      Memory.Write16(ctx.R0 + 16, (ushort)ctx.R4);
      ctx.R0 = ctx.R6; //mov r0,r6
      var R13_lea_val = ctx.R7;
      var lsr_1 = 0u;
      var _val = R13_lea_val + lsr_1;
      ctx.N = (int)_val < 0;
      ctx.Z = _val == 0;
      ctx.C = _val < R13_lea_val;
      ctx.V = (int)((R13_lea_val ^ _val) & (lsr_1 ^ _val)) < 0;
      ctx.R1 = _val;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B9F0, true);
      ctx.R14 = 0x0200BA65;
      Recomp.PushActiveCall(0x0200BA64);
      Funcs.FUN_0200B9F0(ctx); //bl FUN_0200B9F0
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BA64)) return; // FUN_0200B9F0
L_0200BA64:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BA60, 2, true);
      ctx.R13 = ctx.R13 + 28; //add sp,sp,#0x1c
      var R13_eid = ctx.R13;
      var eik = R13_eid;
      ctx.R4 = Memory.Read32(eik);
      ctx.R5 = Memory.Read32(eik + 4);
      ctx.R6 = Memory.Read32(eik + 8);
      ctx.R7 = Memory.Read32(eik + 12);
      var eel = Memory.Read32(eik + 16);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(eik, 5, false);
      ctx.R13 = R13_eid + 20; //pop {R4-R7,pc}
      Scheduler.Cycles += CPUTiming.JumpCycles(eel, (eel & 1u) != 0u);
      // A popped target that differs from the entry return address is either thrown as an error or
      // taken as an indirect jump.
      if ((eel & 0xFFFFFFFE) != lr) {
        // The unsigned subtraction wraps addresses below 0x0200BA3E to huge values, so only
        // 0x0200BA3E through 0x0200BA67 throw.
        if ((eel & 0xFFFFFFFE) - 0x0200BA3E < 0x2A) {
          throw Recomp.JumpError("FUN_0200BA3C", 0x0200BA66, eel);
        }
        var lr2 = ctx.R14;
        Recomp.IndirectJump(ctx, eel);
        Recomp.TailJump(ctx, lr2, lr);
      }
      // CPSR bit 5 (Thumb) follows the return address's low bit.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (eel & 1u) << 5, 255);
    }
  }
}
