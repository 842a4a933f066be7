using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using MemMem = NTRModern.ARM7.Memory;

#pragma warning disable CS0164, CS0162
// IDA base: 0x02000000, vma: 0x027E6A44
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
  public static partial class Original {

    // Function: FUN_027E6A5C
    // ARM7 0x02186A5C (Thumb), IDA 0x027E6A5C-0x027E6B6A, 270 bytes
    public static void FUN_027E6A5C(RecompContext ctx) {
      Recomp.NoteEntry(41839196U);   // 0x027E6A5C
      // Taken before any call overwrites R14, so the epilogue can tell a plain return to the
      // caller from any other popped target.
      uint retAddr = ctx.R14 & Recomp.RetMask;
      // When a resume is pending, execution jumps to the label after the call whose return address
      // matches. This skips the prologue, because the registers were already pushed on the first
      // pass.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(41839248U)) goto L0;
        if (Recomp.TakePendingResume(41839276U)) goto L1;
        if (Recomp.TakePendingResume(41839344U)) goto L2;
        if (Recomp.TakePendingResume(41839384U)) goto L3;
        if (Recomp.TakePendingResume(41839388U)) goto L4;
        if (Recomp.TakePendingResume(41839400U)) goto L5;
        if (Recomp.TakePendingResume(41839436U)) goto L6;
        if (Recomp.TakePendingResume(41839440U)) goto L7;
        if (Recomp.TakePendingResume(41839444U)) goto L8;
      }
      // The entry cost is credited before the event check, so a timer that falls due within these
      // cycles is handled here rather than one block later.
      Scheduler.Cycles += 44;   // pre-block cycle credit
      Recomp.NoteBlock(ctx, 41839196U);   // 0x027E6A5C
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41839196U);   // 0x027E6A5C
      // 0x027E6A5C: PUSH {r2-r6,lr}
      {
        uint sp = ctx.R13 - 24;
        MemMem.Write32(sp, ctx.R2);
        MemMem.Write32(sp + 4, ctx.R3);
        MemMem.Write32(sp + 8, ctx.R4);
        MemMem.Write32(sp + 12, ctx.R5);
        MemMem.Write32(sp + 16, ctx.R6);
        MemMem.Write32(sp + 20, ctx.R14);
        // Six stored words cost less than six separate stores. The saving is subtracted from the
        // cycles already credited for this block.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6);
        // SP moves only after all six writes. The stores use the new base in sp, so R13 still
        // holds the old value until this point.
        ctx.R13 = sp;
      }
      // 0x027E6A5E: LDR r0, [pc+648] (0x04800298 -> 0x027E6CE4)
      ctx.R0 = Word(41839452U);
      // 0x027E6A60: LDR r6, [r0+#1360]
      ctx.R6 = Word(ctx.R0 + 1360);
      // 0x027E6A64: LDR r0, [r6+#12]
      ctx.R0 = Word(ctx.R6 + 12);
      // 0x027E6A66: SUBS r1, r0, #1
      {
        uint a = ctx.R0;
        const uint b = 1;
        var res = a - b;
        // The V rule means the operands' signs differ and the result's sign differs from a. For
        // example, 0x80000000 - 1 gives 0x7FFFFFFF, which sets V and C.
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      // Only a word of exactly 1 at [r6+12] gives Z. Any other value, including 0, goes straight
      // to the epilogue.
      if (!ctx.Z) { Scheduler.Cycles += 22; goto L8; }
      Scheduler.Cycles += 46;   // straight-line to 0x027E6A80
      // 0x027E6A80: LDR r0, [pc+604] (0x027E6CEC)
      ctx.R0 = Word(41839456U);
      // 0x027E6A82: MOVS r4, #1
      ctx.R4 = 1;
      // 0x027E6A84: MOVS r1, #200
      ctx.R1 = 200;
      // 0x027E6A86: LDR r3, [pc+600] (0x027E6CF0)
      ctx.R3 = Word(41839460U);
      // 0x027E6A88: STR r4, [sp+#0]
      MemMem.Write32(ctx.R13, ctx.R4);
      // 0x027E6A8A: ADDS r2, r1, #63
      ctx.R2 = ctx.R1 + 63;
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6A8C
      // 0x027E6A8C: BL 0xE46AC
      ctx.R14 = 41839248U;
      // The push/pop pair brackets the call. Unwinding code uses it to tell which return address
      // is active.
      Recomp.PushActiveCall(41839248U);
      Funcs.FUN_037FE138(ctx);
      Recomp.PopActiveCall();
      // During an unwind, this routine continues only if the resume target is this call's return
      // point. Otherwise it returns at once and leaves the rest of the body unrun.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839248U)) return;
      L0:;
      Scheduler.Cycles += 28;   // straight-line to 0x027E6A96
      // 0x027E6A96: LDR r0, [r6+#1980]
      ctx.R0 = Word(ctx.R6 + 1980);
      // 0x027E6A98: LDR r1, [r6+#1976]
      ctx.R1 = Word(ctx.R6 + 1976);
      // 0x027E6A9A: CMP r0, #0
      {
        uint a = ctx.R0;
        const uint b = 0;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      // The second compare runs only when the first gave Z, so Z ends up set only when both words
      // are zero.
      if (ctx.Z) {
        {
          uint a = ctx.R1;
          const uint b = 0;
          var res = a - b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = a >= b;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
      }
      // The move sets no flags, so the Z result from the compares above survives for the branch
      // below.
      ctx.R5 = 0;
      if (ctx.Z) { Scheduler.Cycles += 22; goto L7; }
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6A9E
      Scheduler.Cycles += 4;   // straight-line to 0x027E6AA0
      // 0x027E6AA2: BL 0xE3E34
      ctx.R14 = 41839276U;
      Recomp.PushActiveCall(41839276U);
      Funcs.FUN_037FDADC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839276U)) return;
      L1:;
      Scheduler.Cycles += 32;   // straight-line to 0x027E6AB2
      // 0x027E6AB4: LDR r2, [r6+#1852]
      ctx.R2 = Word(ctx.R6 + 1852);
      // 0x027E6AB6: LDR r3, [r6+#1848]
      ctx.R3 = Word(ctx.R6 + 1848);
      // 0x027E6AB8: CMP r2, r5
      {
        uint a = ctx.R2;
        uint b = ctx.R5;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      // As above, Z ends set only when both loaded words equal R5.
      if (ctx.Z) {
        {
          uint a = ctx.R3;
          uint b = ctx.R5;
          var res = a - b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = a >= b;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
      }
      // 0x027E6ABA: ORRS r0, r4
      ctx.R12 = ctx.R1 | ctx.R5;
      ctx.R0 |= ctx.R4;
      if (ctx.Z) { Scheduler.Cycles += 22; goto L7; }
      Scheduler.Cycles += 32;   // straight-line to 0x027E6ADE
      // 0x027E6AE0: LDR r1, [r6+#1976]
      ctx.R1 = Word(ctx.R6 + 1976);
      // 0x027E6AE4: SUBS r3, r0, r3
      {
        uint a = ctx.R0;
        uint b = ctx.R3;
        uint res = a - b;
        ctx.C = a >= b;
        ctx.R3 = res;
      }
      // 0x027E6AE6: LDR r0, [r6+#1980]
      ctx.R0 = Word(ctx.R6 + 1980);
      // 0x027E6AE8: SBCS r2, r12
      ctx.R2 = ctx.R12 - ctx.R2 - (ctx.C ? 0u : 1u);
      // 0x027E6AEA: CMP r2, r0
      {
        uint a = ctx.R2;
        uint b = ctx.R0;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      if (ctx.Z) {
        {
          uint a = ctx.R3;
          uint b = ctx.R1;
          var res = a - b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = a >= b;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
      }
      // C clear or Z set after the high/low compare pair means R2:R3 is at most R0:R1 as an
      // unsigned 64-bit pair.
      if ((!ctx.C) || ctx.Z) { Scheduler.Cycles += 22; goto L7; }
      Scheduler.Cycles += 40;   // straight-line to 0x027E6AFA
      // 0x027E6AFC: STR r5, [r6+#1848]
      MemMem.Write32(ctx.R6 + 1848, ctx.R5);
      // 0x027E6AFE: STR r5, [r6+#1852]
      MemMem.Write32(ctx.R6 + 1852, ctx.R5);
      Scheduler.Cycles += 22;   // taken-branch refill for BL to 0x027E6B04
      // 0x027E6B06: BL 0xE3BC0
      ctx.R14 = 41839344U;
      Recomp.PushActiveCall(41839344U);
      Funcs.FUN_027E16C8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839344U)) return;
      L2:;
      Scheduler.Cycles += 8;   // straight-line to 0x027E6B08
      // 0x027E6B0A: MOVS r1, r0
      uint Tu0 = ctx.R0;
      ctx.N = (int)Tu0 < 0;
      ctx.Z = Tu0 == 0;
      ctx.R1 = Tu0;
      // A zero result from FUN_027E16C8 skips the three stores through R1. R5 then keeps the value
      // it had before the call.
      if (ctx.Z) { Scheduler.Cycles += 22; goto L4; }
      Scheduler.Cycles += 76;   // straight-line to 0x027E6B246
      // 0x027E6B48: MOVS r0, #37
      ctx.R0 = 37;
      // 0x027E6B4A: STR r0, [r1+#0]
      MemMem.Write32(ctx.R1, ctx.R0);
      // 0x027E6B4C: LDR r0, [pc+796] (0x027E6E6C)
      ctx.R0 = Word(41839464U);
      // 0x027E6B4E: STR r5, [r1+#4]
      MemMem.Write32(ctx.R1 + 4, ctx.R5);
      ctx.R3 = ctx.R4 + 32768;
      // 0x027E6B52: MOVS r2, r5
      ctx.R2 = ctx.R5;
      // 0x027E6B54: STR r3, [r1+#8]
      MemMem.Write32(ctx.R1 + 8, ctx.R3);
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6B56
      // 0x027E6B58: BL 0xE412C
      ctx.R14 = 41839384U;
      Recomp.PushActiveCall(41839384U);
      Funcs.FUN_037FCCA0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839384U)) return;
      L3:;
      Scheduler.Cycles += 4;   // straight-line to 0x027E6B5C
      // 0x027E6B5E: MOVS r5, r0
      ctx.R5 = ctx.R0;
      L4:;
      Scheduler.Cycles += 8;   // straight-line to 0x027E6B176
      // 0x027E6B178: CMP r5, #0
      {
        uint a = ctx.R5;
        const uint b = 0;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      // Any nonzero R5 skips the FUN_038050B8 call and the four halfword stores that follow it.
      if (!ctx.Z) { Scheduler.Cycles += 22; goto L8; }
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6B180
      Scheduler.Cycles += 4;   // straight-line to 0x027E6B184
      // 0x027E6B186: BL 0x1202E0
      ctx.R14 = 41839400U;
      Recomp.PushActiveCall(41839400U);
      Funcs.FUN_038050B8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839400U)) return;
      L5:;
      Scheduler.Cycles += 92;   // straight-line to 0x027E6B0E6
      // 0x027E6B154: MOVS r1, #128
      ctx.R1 = 128;
      // 0x027E6B156: STRH r1, [r0+#0]
      MemMem.Write16(ctx.R0, (ushort)ctx.R1);
      // 0x027E6B158: MOVS r1, #8
      ctx.R1 = 8;
      // 0x027E6B15A: STRH r1, [r0+#2]
      MemMem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
      // 0x027E6B15C: MOVS r1, #22
      ctx.R1 = 22;
      // 0x027E6B15E: STRH r1, [r0+#4]
      MemMem.Write16(ctx.R0 + 4, (ushort)ctx.R1);
      // 0x027E6B160: MOVS r1, #37
      ctx.R1 = 37;
      // 0x027E6B162: STRH r1, [r0+#6]
      MemMem.Write16(ctx.R0 + 6, (ushort)ctx.R1);
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6B164
      // 0x027E6B166: BL 0x120340
      ctx.R14 = 41839436U;
      Recomp.PushActiveCall(41839436U);
      Funcs.FUN_0380506C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839436U)) return;
      L6:;
      Scheduler.Cycles += 4;   // straight-line to 0x027E6B16A
      Scheduler.Cycles += 22;   // straight-line to 0x027E6B170
      goto L8;
      L7:;
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6B0E8
      Scheduler.Cycles += 22;   // straight-line to 0x027E6B0EA
      // 0x027E6BB0: BL 0x1203E2
      ctx.R14 = 41839444U;
      Recomp.PushActiveCall(41839444U);
      Funcs.FUN_027E6C70(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839444U)) return;
      L8:;
      uint Tu4;
      // The pop repeats while the popped target is the return point of the call at L7. Each pass
      // consumes a further 24-byte frame.
      do {
        Scheduler.Cycles += 10;   // straight-line to 0x027E6B2E0
        // 0x027E6B2E6: POP {r2-r6,pc}
        {
          uint sp = ctx.R13;
          uint popAddr = sp;
          ctx.R2 = MemMem.Read32(popAddr);
          ctx.R3 = MemMem.Read32(popAddr + 4);
          ctx.R4 = MemMem.Read32(popAddr + 8);
          ctx.R5 = MemMem.Read32(popAddr + 12);
          ctx.R6 = MemMem.Read32(popAddr + 16);
          ctx.R14 = MemMem.Read32(popAddr + 20);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6);
          ctx.R13 = sp + 24;
        }
        Tu4 = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(Tu4, (Tu4 & 1) != 0);
        // A target that matches the entry-time R14 is a normal return to the caller.
        if ((Tu4 & Recomp.RetMask) == retAddr) goto L9;
        // The other two matched targets re-enter this body at L4 or L7 instead of leaving it.
        if ((Tu4 & Recomp.RetMask) == 41839388U) goto L4;
        if ((Tu4 & Recomp.RetMask) == 41839440U) goto L7;
      } while ((Tu4 & Recomp.RetMask) == 41839444U);
      // A masked target from 41839198 through 41839451 lies inside this routine but is not one of
      // its resume points, so it cannot be entered.
      if ((Tu4 & Recomp.RetMask) - 41839198U < 254U) throw Recomp.JumpError("FUN_027E6A5C", 41839448U, Tu4);
      // R14 is copied before IndirectJump, because the jump target may change it. TailJump gets
      // the value held at the moment of the jump.
      uint Tu5 = ctx.R14;
      Recomp.IndirectJump(ctx, Tu4);
      Recomp.TailJump(ctx, Tu5, retAddr);
      L9:;
      // restore Thumb bit if ret/tailcall Thumb
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
    }

    // Function: FUN_027E6B6C
    // ARM7 0x02186B6C (Thumb), IDA 0x027E6B6C-0x027E6C22, 182 bytes
    public static void FUN_027E6B6C(RecompContext ctx) {
      Recomp.NoteEntry(41839468U);   // 0x027E6B6C
      uint retAddr = ctx.R14 & Recomp.RetMask;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(41839528U)) goto L0;
        if (Recomp.TakePendingResume(41839536U)) goto L1;
        if (Recomp.TakePendingResume(41839620U)) goto L2;
      }
      Scheduler.Cycles += 44;   // pre-block cycle credit
      Recomp.NoteBlock(ctx, 41839468U);   // 0x027E6B6C
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41839468U);   // 0x027E6B6C
      // 0x027E6B6C: PUSH {r3,lr}
      {
        uint sp = ctx.R13 - 8;
        MemMem.Write32(sp, ctx.R3);
        MemMem.Write32(sp + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
        ctx.R13 = sp;
      }
      // 0x027E6B6E: LDR r0, [pc+728] (0x027E6E84)
      ctx.R0 = Word(41839628U);
      // 0x027E6B70: LDR r0, [r0+#1360]
      ctx.R0 = Word(ctx.R0 + 1360);
      // 0x027E6B74: LDRH r1, [r0+#220]
      ctx.R1 = Halfword(ctx.R0 + 220);
      // 0x027E6B78: CMP r1, #60
      ctx.C = ctx.R1 >= 60;
      // The halfword at [r0+220] is compared unsigned. Values of 60 or more take the branch; lower
      // values fall to L0 and are incremented.
      if (ctx.C) {
        Scheduler.Cycles += 20;   // straight-line to 0x027E6B7C
        // 0x027E6B7C: LDR r2, [pc+736] (0x027E6E8C)
        ctx.R2 = Word(41839632U);
        // 0x027E6B7E: LDRH r1, [r2+#0]
        ctx.R1 = Halfword(ctx.R2);
        // 0x027E6B80: CMP r1, #203
        {
          uint a = ctx.R1;
          const uint b = 203;
          var res = a - b;
          ctx.N = (int)res < 0;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
        // N different from V is a signed less-than. For example, R1 = 100 is below 203 and goes to
        // L1 with nothing written.
        if (ctx.N != ctx.V) { Scheduler.Cycles += 22; goto L1; }
        Scheduler.Cycles += 20;   // straight-line to 0x027E6B82
        {
          uint a = ctx.R1;
          const uint b = 210;
          var res = a - b;
          ctx.N = (int)res < 0;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
        // The three N != V tests agree, because neither the store nor the zeroing of R1 touches
        // flags. For example, 205 is stored to [r2] and the counter is reset to 0, while 215
        // writes nothing.
        if (ctx.N != ctx.V) {
          Scheduler.Cycles += 14;   // straight-line to 0x027E6B84
          // 0x027E6B84: STRH r1, [r2+#0]
          MemMem.Write16(ctx.R2, (ushort)ctx.R1);
        }
        if (ctx.N != ctx.V) { ctx.R1 = 0; }
        if (ctx.N != ctx.V) {
          Scheduler.Cycles += 14;   // straight-line to 0x027E6B86
          // 0x027E6B86: STRH r1, [r0+#220]
          MemMem.Write16(ctx.R0 + 220, (ushort)ctx.R1);
        }
        Scheduler.Cycles += 22;   // taken-branch refill for BL to 0x027E6B88
        goto L1;
      }
      Scheduler.Cycles += 22;   // straight-line to 0x027E6B7A
      // A counter below 60 gains one per call here, so it moves 59 to 60 and then goes through the
      // check above on the next call.
      L0:;
      Scheduler.Cycles += 22;   // taken-branch refill for BL to 0x027E6B100
      // 0x027E6B100: ADDS r1, r1, #1
      ctx.R1 = ctx.R1 + 1;
      // 0x027E6B102: STRH r1, [r0+#220]
      MemMem.Write16(ctx.R0 + 220, (ushort)ctx.R1);
      L1:;
      // The block below packs R12 into the low half and R3 into the high half, doubles the result,
      // subtracts 127 times R14, shifts right by 7, and stores the low 16 bits. With R14 = 1, R12
      // = 200 and R3 = 0: 400 - 127 = 273, and 273 >> 7 = 2.
      Scheduler.Cycles += 132;   // straight-line to 0x027E6BF6
      // 0x027E6B50: LDR r1, [pc+764] (0x027E6E8C)
      ctx.R1 = Word(41839632U);
      // 0x027E6B52: LDR r2, [pc+764] (0x027E6E90)
      ctx.R2 = Word(41839636U);
      // 0x027E6B54: LDRH r0, [r1+#0]
      ctx.R14 = Halfword(ctx.R1);
      // 0x027E6B56: LDRH r1, [r2+#0]
      ctx.R1 = Halfword(ctx.R2);
      // 0x027E6B58: LDRH r3, [r2+#2]
      ctx.R3 = Halfword(ctx.R2 + 2);
      // 0x027E6B5A: LDRH r1, [r2+#0]
      ctx.R12 = Halfword(ctx.R2);
      // 0x027E6B5C: CMP r1, r0
      {
        uint a = ctx.R1;
        uint b = ctx.R12;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      // The reload happens only when R1 is unsigned-greater than R12. If they are equal, Z blocks
      // it.
      if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += 2;   // straight-line to 0x027E6B5E
        // 0x027E6B5E: LDRH r3, [r2+#2]
        ctx.R3 = Halfword(ctx.R2 + 2);
      }
      // 0x027E6B60: LDR r1, [pc+720] (0x027E6E94)
      ctx.R1 = Word(41839640U);
      // 0x027E6B62: ORR r3, r1
      ctx.R3 = ctx.R12 | ctx.R3 << 16;
      // 0x027E6B64: LSLS r2, r0, #7
      ctx.R2 = ctx.R14 << 7;
      // 0x027E6B66: SUBS r2, r2, r0
      ctx.R2 = ctx.R2 - ctx.R14;
      // 0x027E6B68: LSLS r3, r3, #1
      ctx.R3 = ctx.R3 << 1;
      // 0x027E6B6A: SUBS r2, r3, r2
      ctx.R2 = ctx.R3 - ctx.R2;
      // 0x027E6B6C: LSRS r3, r2, #7
      ctx.R3 = ctx.R2 >> 7;
      // 0x027E6B6E: STRH r3, [r1+#0]
      MemMem.Write16(ctx.R1, (ushort)ctx.R3);
      // 0x027E6B70: MOVS r2, #5
      ctx.R2 = 5;
      // 0x027E6B72: STR r2, [sp+#0]
      MemMem.Write32(ctx.R13, ctx.R2);
      // 0x027E6B74: LDRSH r1, [r0+#64]
      ctx.R1 = SignedHalfword(ctx.R0 + 64);
      // 0x027E6B78: LDR r0, [pc+692] (0x027E6E98)
      ctx.R0 = Word(41839644U);
      // 0x027E6B7A: LDR r3, [pc+692] (0x027E6E9C)
      ctx.R3 = Word(41839648U);
      // R2 still holds the 5 that was just stored at [sp], so this gives 263.
      ctx.R2 = 268 - ctx.R2;
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6B7E
      // 0x027E6B80: BL 0xE45C0
      ctx.R14 = 41839620U;
      Recomp.PushActiveCall(41839620U);
      Funcs.FUN_037FE138(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839620U)) return;
      L2:;
      Scheduler.Cycles += 10;   // straight-line to 0x027E6C56
      // 0x027E6C52: POP {r3,pc}
      {
        uint sp = ctx.R13;
        uint popAddr = sp;
        ctx.R3 = MemMem.Read32(popAddr);
        ctx.R14 = MemMem.Read32(popAddr + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2);
        ctx.R13 = sp + 8;
      }
      uint Tu2 = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(Tu2, (Tu2 & 1) != 0);
      // The resume labels L0 and L1 are checked only when the target is not the caller.
      if ((Tu2 & Recomp.RetMask) != retAddr) {
        if ((Tu2 & Recomp.RetMask) == 41839528U) goto L0;
        if ((Tu2 & Recomp.RetMask) == 41839536U) goto L1;
        // A masked target from 41839470 through 41839627 lies inside this routine and is rejected.
        if ((Tu2 & Recomp.RetMask) - 41839470U < 158U) throw Recomp.JumpError("FUN_027E6B6C", 41839624U, Tu2);
        uint Tu3 = ctx.R14;
        Recomp.IndirectJump(ctx, Tu2);
        Recomp.TailJump(ctx, Tu3, retAddr);
      }
      // restore Thumb bit if ret/tailcall Thumb
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
    }

    // Function: FUN_027E6C24
    // ARM7 0x02186C24 (Thumb), IDA 0x027E6C24-0x027E6C6E, 74 bytes
    public static void FUN_027E6C24(RecompContext ctx) {
      Recomp.NoteEntry(41839652U);   // 0x027E6C24
      uint retAddr = ctx.R14 & Recomp.RetMask;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(41839704U)) goto L0;
        if (Recomp.TakePendingResume(41839708U)) goto L1;
      }
      Scheduler.Cycles += 44;   // pre-block cycle credit
      Recomp.NoteBlock(ctx, 41839652U);   // 0x027E6C24
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41839652U);   // 0x027E6C24
      // 0x027E6C24: PUSH {r3,lr}
      {
        uint sp = ctx.R13 - 8;
        MemMem.Write32(sp, ctx.R3);
        MemMem.Write32(sp + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
        ctx.R13 = sp;
      }
      // 0x027E6C26: LDR r0, [pc+892] (0x027E6EAC)
      ctx.R0 = Word(41839716U);
      // 0x027E6C28: LDR r0, [r0+#1360]
      ctx.R0 = Word(ctx.R0 + 1360);
      // 0x027E6C2A: LDR r0, [r0+#12]
      ctx.R0 = Word(ctx.R0 + 12);
      // 0x027E6C2C: SUBS r1, r0, #1
      {
        // As in FUN_027E6A5C, only a word of exactly 1 reaches the FUN_037FE138 call. Any other
        // value goes straight to the epilogue.
        uint a = ctx.R0;
        const uint b = 1;
        var res = a - b;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
      }
      if (!ctx.Z) { Scheduler.Cycles += 22; goto L1; }
      Scheduler.Cycles += 46;   // straight-line to 0x027E6C46
      // 0x027E6C48: LDR r0, [pc+888] (0x027E6EB0)
      ctx.R0 = Word(41839720U);
      // 0x027E6C4A: MOVS r1, #203
      ctx.R1 = 203;
      // 0x027E6C4C: MOVS r12, #3
      ctx.R12 = 3;
      // 0x027E6C4E: LDR r3, [pc+704] (0x027E6E98)
      ctx.R3 = Word(41839724U);
      // 0x027E6C50: ADDS r2, r1, #60
      ctx.R2 = ctx.R1 + 60;
      // 0x027E6C52: STR r12, [sp+#0]
      MemMem.Write32(ctx.R13, ctx.R12);
      Scheduler.Cycles += 4;   // taken-branch refill for BL to 0x027E6C54
      // 0x027E6C56: BL 0xE44E8
      ctx.R14 = 41839704U;
      Recomp.PushActiveCall(41839704U);
      Funcs.FUN_037FE138(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839704U)) return;
      L0:;
      Scheduler.Cycles += 4;   // straight-line to 0x027E6C5A
      Scheduler.Cycles += 22;   // straight-line to 0x027E6C60
      // 0x027E6CB0: BL 0x12059E
      ctx.R14 = 41839708U;
      Recomp.PushActiveCall(41839708U);
      Funcs.FUN_027E6C70(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839708U)) return;
      L1:;
      uint Tu6;
      // A popped target equal to the return point of the FUN_027E6C70 call repeats the pop with
      // the next 8-byte frame.
      do {
        Scheduler.Cycles += 10;   // straight-line to 0x027E6C7E
        // 0x027E6CAE: POP {r3,pc}
        {
          uint sp = ctx.R13;
          uint popAddr = sp;
          ctx.R3 = MemMem.Read32(popAddr);
          ctx.R14 = MemMem.Read32(popAddr + 4);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2);
          ctx.R13 = sp + 8;
        }
        Tu6 = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(Tu6, (Tu6 & 1) != 0);
        if ((Tu6 & Recomp.RetMask) == retAddr) goto L2;
      } while ((Tu6 & Recomp.RetMask) == 41839708U);
      // A masked target from 41839654 through 41839715 falls inside this routine's body and is
      // rejected.
      if ((Tu6 & Recomp.RetMask) - 41839654U < 62U) throw Recomp.JumpError("FUN_027E6C24", 41839712U, Tu6);
      uint Tu7 = ctx.R14;
      Recomp.IndirectJump(ctx, Tu6);
      Recomp.TailJump(ctx, Tu7, retAddr);
      L2:;
      // restore Thumb bit if ret/tailcall Thumb
      ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
    }
  }
}
#pragma warning restore CS0164, CS0162
