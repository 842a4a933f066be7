/*
 * Runs the Thumb routine at 0x2036A84 against the registers and flags in ctx, and charges fetch,
 * memory and branch cycles to Scheduler as it goes. It keeps its r0 argument and the result of
 * FUN_020A532C in a 16-byte record on the stack. It calls FUN_02032D04 on that record four times,
 * with r1 = 0 to 3, then makes two calls through function pointers taken from the table of the
 * object whose address is stored at 0x219C0D0. Depending on those results it sets or clears bits
 * 20 to 22 of a word, may poll FUN_0203356C until it returns nonzero, and finishes with
 * FUN_02033404 or FUN_020337C0. Callees may leave Recomp unwinding, so the labels, the resume
 * table at entry and the address dispatch in the epilogue let execution re-enter the body partway
 * through.
 */
#pragma warning disable CA1707

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    // Entry 33778308 (0x2036A84)
    public static void FUN_02036A84(RecompContext ctx) {
      // targetAddr is shared by both indirect calls and the epilogue; after the POP it holds the
      // popped return address, whose bit 0 sets the Thumb state at the very end.
      uint targetAddr;
      Recomp.NoteEntry(33778308u);
      // Bit 0 of LR only marks Thumb state, so it is cleared here; the epilogue compares the
      // popped address against this value to recognise an ordinary return.
      var origLR = ctx.R14 & ~1u;
      // If a previous call unwound mid-emulation, jump straight to the resume site.
      if (Recomp.HasPendingResume) {
        // 33778318 (0x2036A8E)
        if (Recomp.TakePendingResume(33778318u)) goto L0;
        // 33778334 (0x2036A9E)
        if (Recomp.TakePendingResume(33778334u)) goto L1;
        // 33778344 (0x2036AA8)
        if (Recomp.TakePendingResume(33778344u)) goto L2;
        // 33778366 (0x2036ABE)
        if (Recomp.TakePendingResume(33778366u)) goto L3;
        // 33778378 (0x2036ACA)
        if (Recomp.TakePendingResume(33778378u)) goto L4;
        // 33778388 (0x2036AD4)
        if (Recomp.TakePendingResume(33778388u)) goto L5;
        // 33778406 (0x2036AE6)
        if (Recomp.TakePendingResume(33778406u)) goto L6;
        // 33778432 (0x2036B00)
        if (Recomp.TakePendingResume(33778432u)) goto L7;
        // 33778434 (0x2036B02)
        if (Recomp.TakePendingResume(33778434u)) goto L8;
        // 33778444 (0x2036B0C)
        if (Recomp.TakePendingResume(33778444u)) goto L9;
        // 33778446 (0x2036B0E)
        if (Recomp.TakePendingResume(33778446u)) goto L10;
        // 33778450 (0x2036B12)
        if (Recomp.TakePendingResume(33778450u)) goto L11;
        // 33778456 (0x2036B18)
        if (Recomp.TakePendingResume(33778456u)) goto L12;
        // 33778466 (0x2036B22)
        if (Recomp.TakePendingResume(33778466u)) goto L13;
        // 33778472 (0x2036B28)
        if (Recomp.TakePendingResume(33778472u)) goto L14;
        // 33778488 (0x2036B38)
        if (Recomp.TakePendingResume(33778488u)) goto L15;
        // 33778492 (0x2036B3C)
        if (Recomp.TakePendingResume(33778492u)) goto L16;
        // 33778498 (0x2036B42)
        if (Recomp.TakePendingResume(33778498u)) goto L17;
        // 33778500 (0x2036B44)
        if (Recomp.TakePendingResume(33778500u)) goto L18;
        // 33778510 (0x2036B4E)
        if (Recomp.TakePendingResume(33778510u)) goto L19;
        // 33778512 (0x2036B50)
        if (Recomp.TakePendingResume(33778512u)) goto L20;
        // 33778516 (0x2036B54)
        if (Recomp.TakePendingResume(33778516u)) goto L21;
        // 33778522 (0x2036B5A)
        if (Recomp.TakePendingResume(33778522u)) goto L22;
        // 33778528 (0x2036B60)
        if (Recomp.TakePendingResume(33778528u)) goto L23;
        // 33778532 (0x2036B64)
        if (Recomp.TakePendingResume(33778532u)) goto L24;
        // 33778536 (0x2036B68)
        if (Recomp.TakePendingResume(33778536u)) goto L25;
      }
      // Prologue
      Scheduler.Cycles += CPUTiming.FetchCycles(33778304u, 5, true);
      // The entry block is recorded, and once Scheduler.Cycles reaches NextEvent, pending events
      // are serviced before any register or memory is touched.
      Recomp.NoteBlock(ctx, 33778308u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778308u);
      // 02036A84: PUSH {r3-r7, lr}
      ctx.R13 = ctx.R13 - 24;
      // The six words go upward from the new sp in register order, r3 lowest and LR at sp+20,
      // which is the same layout the epilogue reads back.
      Memory.Write32(ctx.R13, ctx.R3);
      Memory.Write32(ctx.R13 + 4, ctx.R4);
      Memory.Write32(ctx.R13 + 8, ctx.R5);
      Memory.Write32(ctx.R13 + 12, ctx.R6);
      Memory.Write32(ctx.R13 + 16, ctx.R7);
      Memory.Write32(ctx.R13 + 20, ctx.R14);
      // The six-word store is one sequential burst, so CPUTiming's saving for that burst is taken
      // off the running count after the writes.
      Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(ctx.R13, 6, true);
      // 02036A86: SUB sp, #0x10
      ctx.R13 = ctx.R13 - 16u;
      // 02036A88: ADD r4, r0, #0
      {
        // ADD with #0 copies the argument into r4 so it survives the calls below; with b = 0, C
        // and V always come out false and N and Z follow the copied value.
        uint a = ctx.R0;
        uint b = 0u;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R4 = result;
      }
      // 02036A8A: BL 0x20A532C
      Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
      // LR gets the return site 0x2036A8E with bit 0 set for Thumb (33778318 + 1 = 33778319),
      // while the active-call stack records the plain address that also serves as the resume key.
      ctx.R14 = 33778319u;
      Recomp.PushActiveCall(33778318u);
      Funcs.FUN_020A532C(ctx);
      Recomp.PopActiveCall();
      // If the callee left Recomp unwinding and TryResumeAt does not accept this return site, the
      // method returns at once and leaves the emulated frame unpopped; otherwise it continues at
      // L0.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778318u)) return;
      // 33778318 (0x2036A8E)
    L0: ;
      // Fetch cost is charged per 32-byte-aligned block with a halfword count: here 8 halfwords
      // from the block at 0x2036A80, running from 0x2036A8E through both halves of the BL at
      // 0x2036A9A.
      Scheduler.Cycles += CPUTiming.FetchCycles(33778304u, 8, true);
      // 02036A8E: STR r0, [sp, #8]
      Memory.Write32(ctx.R13 + 8u, ctx.R0);
      // 02036A90: STR r0, [sp]
      Memory.Write32(ctx.R13, ctx.R0);
      // 02036A92: ADD r0, sp, #0
      ctx.R0 = ctx.R13;
      // 02036A94: MOV r1, #0
      {
        // By the call below, the record at sp holds the FUN_020A532C result at offsets 0 and 8 and
        // the argument at 4 and 12; r0 points at the record and r1 = 0, and the next three calls
        // pass the same record with r1 = 1, 2 and 3.
        uint result = 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R1 = result;
      }
      // 02036A96: STR r4, [sp, #0xc]
      Memory.Write32(ctx.R13 + 12u, ctx.R4);
      // 02036A98: STR r4, [sp, #4]
      Memory.Write32(ctx.R13 + 4u, ctx.R4);
      // 02036A9A: BL 0x2032D04
      Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
      ctx.R14 = 33778335u;
      Recomp.PushActiveCall(33778334u);
      Funcs.FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778334u)) return;
      // 33778334 (0x2036A9E)
    L1: ;
      // 02036A9E: ADD r4, r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778304u, 1, true) + CPUTiming.FetchCycles(33778336u, 4, true);
      {
        // The cost before this block is split across a 32-byte boundary: 1 halfword at 0x2036A9E
        // from the block at 0x2036A80 and 4 from the block at 0x2036AA0. Only C and V are written
        // here, both false because b = 0.
        uint a = ctx.R0;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R4 = result;
      }
      // 02036AA0: ADD r0, sp, #0
      ctx.R0 = ctx.R13;
      // 02036AA2: MOV r1, #1
      {
        uint result = 1u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R1 = result;
      }
      // 02036AA4: BL 0x2032D04
      Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
      ctx.R14 = 33778345u;
      Recomp.PushActiveCall(33778344u);
      Funcs.FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778344u)) return;
      // 33778344 (0x2036AA8)
    L2: ;
      // 02036AA8: ADD r3, r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778336u, 11, true);
      {
        // The index-1 result is parked in r3 until it is cut to its low byte below.
        uint a = ctx.R0;
        uint b = 0u;
        uint result = a + b;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R3 = result;
      }
      // 02036AAA: LDR r0, [pc, #0xc4]
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33778544u);
      // The steps from 0x2036AAA to 0x2036ABA are merged here: the word at 0x219C0D0 is loaded as
      // an object pointer into r0, the word it points to is a table, and that table's entry at
      // offset 44 (0x2C) becomes the call target in r4.
      ctx.R0 = 35242192u;
      // r2 and r3 are cut to their low bytes by shifting left and then right by 24, so 0x12345678
      // becomes 0x78; r1 is set to 68, giving the call r0 = object, r1 = 68, r2 = index-0 byte, r3
      // = index-1 byte.
      ctx.R2 = ctx.R4 << 24;
      ctx.R0 = Loads.Word(ctx.R0);
      ctx.R3 = ctx.R3 << 24;
      ctx.R4 = Loads.Word(ctx.R0);
      ctx.R1 = 68u;
      ctx.R4 = Loads.Word(ctx.R4 + 44u);
      ctx.R2 = ctx.R2 >> 24;
      {
        // Only the last shift sets flags: C takes bit 23 of the value before the shift, the last
        // bit shifted out, and N is always false after a 24-bit logical right shift.
        uint tmp = ctx.R3 >> 24;
        ctx.N = (int)tmp < 0;
        ctx.Z = tmp == 0;
        ctx.C = (ctx.R3 & 0x800000) != 0;
        ctx.R3 = tmp;
      }
      // 02036ABC: BLX r4
      {
        // Bit 0 of the runtime target selects ARM or Thumb jump timing.
        targetAddr = ctx.R4;
        Scheduler.Cycles += CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
      }
      ctx.R14 = 33778367u;
      // The callee is found by its runtime address through LookupFunc, and no
      // PushActiveCall/PopActiveCall pair wraps it, but the same unwind check follows with
      // 0x2036ABE as the resume key.
      Recomp.LookupFunc(ctx.R4)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778366u)) return;
      // 33778366 (0x2036ABE)
    L3: ;
      // 02036ABE: ADD r5, r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778336u, 1, true) + CPUTiming.FetchCycles(33778368u, 5, true);
      {
        // The indirect call's result is kept in r5 and tested after the next two calls; zero sends
        // control straight to the epilogue.
        uint a = ctx.R0;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R5 = result;
      }
      // 02036AC0: ADD r0, sp, #0
      ctx.R0 = ctx.R13;
      // 02036AC2: MOV r1, #2
      ctx.R1 = 2u;
      // 02036AC4: MOV r7, #2
      {
        // r7 = 2 is kept in a callee-saved register and later shifted left by 19 on the set path.
        uint result = 2u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R7 = result;
      }
      // 02036AC6: BL 0x2032D04
      Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
      ctx.R14 = 33778379u;
      Recomp.PushActiveCall(33778378u);
      Funcs.FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778378u)) return;
      // 33778378 (0x2036ACA)
    L4: ;
      // 02036ACA: ADD r6, r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778368u, 5, true);
      {
        // The index-2 result in r6 chooses between setting and clearing bits at offset 0x10
        // further down.
        uint a = ctx.R0;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R6 = result;
      }
      // 02036ACC: ADD r0, sp, #0
      ctx.R0 = ctx.R13;
      // 02036ACE: MOV r1, #3
      {
        // The index-3 result, moved to r4 below, decides whether FUN_0203356C is polled.
        uint result = 3u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R1 = result;
      }
      // 02036AD0: BL 0x2032D04
      Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
      ctx.R14 = 33778389u;
      Recomp.PushActiveCall(33778388u);
      Funcs.FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778388u)) return;
      // 33778388 (0x2036AD4)
    L5: ;
      // 02036AD4: ADD r4, r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778368u, 3, true);
      // Flags are not written by this copy, because the CMP that follows sets the ones the branch
      // reads.
      ctx.R4 = ctx.R0;
      // 02036AD6: CMP r5, #0
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
      }
      // 02036AD8: BEQ 0x2036B68
      if (ctx.Z) {
        // A zero r5 skips every remaining step, so the function returns 0 without the second
        // indirect call.
        Scheduler.Cycles += CPUTiming.JumpCycles(33778536u, true);
        goto L25;
      }
      // Falling through costs the 3 halfwords 0x2036ADA to 0x2036ADE in the block at 0x2036AC0 and
      // 3 more from the block at 0x2036AE0.
      Scheduler.Cycles += CPUTiming.FetchCycles(33778368u, 3, true) + CPUTiming.FetchCycles(33778400u, 3, true);
      // 02036ADA: LDR r0, [pc, #0x94]
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33778544u);
      // The same object pointer at 0x219C0D0 is reloaded, and its table entry at offset 0x20 is
      // called with r0 = object and r1 = r5.
      ctx.R0 = 35242192u;
      // 02036ADC: ADD r1, r5, #0
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R1 = result;
      }
      // 02036ADE: LDR r0, [r0]
      ctx.R0 = Loads.Word(ctx.R0);
      // 02036AE0: LDR r2, [r0]
      ctx.R2 = Loads.Word(ctx.R0);
      // 02036AE2: LDR r2, [r2, #0x20]
      ctx.R2 = Loads.Word(ctx.R2 + 32u);
      // 02036AE4: BLX r2
      {
        targetAddr = ctx.R2;
        Scheduler.Cycles += CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
      }
      ctx.R14 = 33778407u;
      // The returned r0 is used as a base address; its word at offset 0x10 is read below and
      // written back on both paths.
      Recomp.LookupFunc(ctx.R2)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778406u)) return;
      // 33778406 (0x2036AE6)
    L6: ;
      // 02036AE6: CMP r6, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778400u, 3, true);
      {
        // Only Z is computed; the LDR between this compare and the BEQ leaves flags alone, so the
        // branch still tests r6.
        uint a = ctx.R6;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
      }
      // 02036AE8: LDR r2, [r0, #0x10]
      ctx.R2 = Loads.Word(ctx.R0 + 16u);
      // 02036AEA: BEQ 0x2036B28
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778472u, true);
        goto L14;
      }
      // 02036AEC: LSL r1, r7, #0x13
      // 02036AEE: ORR r1, r2
      Scheduler.Cycles += CPUTiming.FetchCycles(33778400u, 6, true);
      // On the set path r7 = 2, so 2 << 19 = 0x00100000 and bit 20 is ORed into the word; bits 21
      // and 22 keep their previous values.
      ctx.R1 = ctx.R7 << 19;
      ctx.R1 = ctx.R1 | ctx.R2;
      // 02036AF0: STR r1, [r0, #0x10]
      Memory.Write32(ctx.R0 + 16u, ctx.R1);
      // 02036AF2: LDRB r0, [r5, #2]
      ctx.R0 = Memory.Read8(ctx.R5 + 2u);
      // 02036AF4: CMP r0, #0
      {
        // The byte at r5+2 is loaded; zero skips polling and ends with FUN_020337C0(r5, 0) at L13.
        uint a = ctx.R0;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
      }
      // 02036AF6: BEQ 0x2036B22
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778466u, true);
        goto L13;
      }
      // 02036AF8: CMP r4, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778400u, 2, true);
      {
        // A nonzero index-3 result goes straight to FUN_02033404(r5, 2, 0) through L7 and L16.
        uint a = ctx.R4;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
      }
      // 02036AFA: BEQ 0x2036B02
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778434u, true);
        goto L8;
      }
      // 02036AFC: ADD r0, r5, #0
      // 02036AFE: ADD r1, r7, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778400u, 2, true);
      // r0 = r5 and r1 = r7 = 2 are the first two arguments for FUN_02033404 at L16.
      ctx.R0 = ctx.R5;
      {
        uint a = ctx.R7;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R1 = result;
      }
    // L7 is a branch target, so it starts its own block, with NoteBlock and an event check before
    // the unconditional jump to L16.
    L7: ;
      // 02036B00: B 0x2036B3C
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 1, true);
      Recomp.NoteBlock(ctx, 33778432u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778432u);
      Scheduler.Cycles += CPUTiming.JumpCycles(33778492u, true);
      goto L16;
    // Zero index-3 result on the set path: FUN_02033404(r5, 1, 0) runs first, then the poll at
    // L11.
    L8: ;
      // 02036B02: ADD r0, r5, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 5, true);
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      // 02036B04: MOV r1, #1
      ctx.R1 = 1u;
      // 02036B06: MOV r2, #0
      {
        uint result = 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R2 = result;
      }
      // 02036B08: BL 0x2033404
      Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
      // The return address 0x2036B0D carries the Thumb bit, and the resume key 0x2036B0C is the
      // plain address.
      ctx.R14 = 33778445u;
      Recomp.PushActiveCall(33778444u);
      Funcs.FUN_02033404(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778444u)) return;
      // 33778444 (0x2036B0C)
    L9: ;
      // 02036B0C: B 0x2036B12
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(33778450u, true);
      goto L11;
    // Loop body of the poll: FUN_020249A8 is called with whatever registers remain, then L11
    // checks again; since this is a block start, events are serviced on every pass.
    L10: ;
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 2, true);
      Recomp.NoteBlock(ctx, 33778446u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778446u);
      // 02036B0E: BL 0x20249A8
      Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
      ctx.R14 = 33778451u;
      Recomp.PushActiveCall(33778450u);
      Funcs.FUN_020249A8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778450u)) return;
      // 33778450 (0x2036B12)
    L11: ;
      // 02036B12: LDR r0, [r5, #8]
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 3, true);
      // The poll passes the word at r5+8 to FUN_0203356C; a zero result loops back through L10.
      ctx.R0 = Loads.Word(ctx.R5 + 8u);
      // 02036B14: BL 0x203356C
      Scheduler.Cycles += CPUTiming.JumpCycles(33764716u, true);
      ctx.R14 = 33778457u;
      Recomp.PushActiveCall(33778456u);
      Funcs.FUN_0203356C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778456u)) return;
      // 33778456 (0x2036B18)
    L12: ;
      // 02036B18: CMP r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 2, true);
      {
        // All four flags are set by this compare; with b = 0, C is always true and V always false.
        uint a = ctx.R0;
        uint b = 0u;
        uint tmp = a - b;
        ctx.N = (int)tmp < 0;
        ctx.Z = tmp == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
      }
      // 02036B1A: BEQ 0x2036B0E
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778446u, true);
        goto L10;
      }
      // 02036B1C: ADD r0, r5, #0
      // 02036B1E: MOV r1, #2
      Scheduler.Cycles += CPUTiming.FetchCycles(33778432u, 2, true) + CPUTiming.FetchCycles(33778464u, 1, true);
      {
        // Once the poll returns nonzero, r0 = r5 and r1 = 2 and control rejoins L7, ending at
        // FUN_02033404(r5, 2, 0).
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      ctx.R1 = 2u;
      // 02036B20: B 0x2036B00
      Scheduler.Cycles += CPUTiming.JumpCycles(33778432u, true);
      goto L7;
    // Set path with a zero byte at r5+2: FUN_020337C0 is called at L24 with r0 = r5 and r1 = 0.
    L13: ;
      // 02036B22: ADD r0, r5, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778464u, 3, true);
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      // 02036B24: MOV r1, #0
      {
        uint result = 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R1 = result;
      }
      // 02036B26: B 0x2036B64
      Scheduler.Cycles += CPUTiming.JumpCycles(33778532u, true);
      goto L24;
    L14: ;
      // 02036B28: LDR r1, =0xFF8FFFFF
      Scheduler.Cycles += CPUTiming.FetchCycles(33778464u, 6, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33778548u);
      ctx.R1 = 4287627263u;
      // 02036B2A: AND r1, r2
      ctx.R1 = ctx.R1 & ctx.R2;
      // 02036B2C: STR r1, [r0, #0x10]
      Memory.Write32(ctx.R0 + 16u, ctx.R1);
      // 02036B2E: LDRB r0, [r5, #2]
      ctx.R0 = Memory.Read8(ctx.R5 + 2u);
      // 02036B30: CMP r0, #0
      {
        // A zero byte at r5+2 on the clear path leads to FUN_020337C0(r5, 1) through L23.
        uint a = ctx.R0;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
      }
      // 02036B32: BEQ 0x2036B60
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778528u, true);
        goto L23;
      }
      // 02036B34: CMP r4, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778464u, 2, true);
      {
        // A nonzero index-3 result on the clear path goes to FUN_02033404(r5, 0, 0) through L15
        // and L16.
        uint a = ctx.R4;
        uint b = 0u;
        uint tmp = a - b;
        ctx.Z = tmp == 0;
      }
      // 02036B36: BEQ 0x2036B44
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778500u, true);
        goto L18;
      }
      // 02036B38: ADD r0, r5, #0
    L15: ;
      // L15 is reached both by falling through and from the poll exit at 0x2036B5E, so it is a
      // block start with its own event check.
      Scheduler.Cycles += CPUTiming.FetchCycles(33778464u, 2, true);
      Recomp.NoteBlock(ctx, 33778488u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778488u);
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      // 02036B3A: MOV r1, #0
      ctx.R1 = 0u;
    // Shared tail: both paths reach FUN_02033404 with r0 = r5 and r2 = 0, and with r1 already 2
    // from the set path or 0 from the clear path.
    L16: ;
      // 02036B3C: MOV r2, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778464u, 2, true) + CPUTiming.FetchCycles(33778496u, 1, true);
      {
        uint result = 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R2 = result;
      }
      // 02036B3E: BL 0x2033404
      Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
      ctx.R14 = 33778499u;
      Recomp.PushActiveCall(33778498u);
      Funcs.FUN_02033404(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778498u)) return;
      // 33778498 (0x2036B42)
    L17: ;
      // 02036B42: B 0x2036B68
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 1, true);
      // After FUN_02033404, every path that reached it goes to the epilogue.
      Scheduler.Cycles += CPUTiming.JumpCycles(33778536u, true);
      goto L25;
    // Clear path with a zero index-3 result: FUN_02033404(r5, 1, 1) runs, then the same kind of
    // poll as on the set path.
    L18: ;
      // 02036B44: ADD r0, r5, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 5, true);
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      // 02036B46: MOV r1, #1
      ctx.R1 = 1u;
      // 02036B48: MOV r2, #1
      {
        uint result = 1u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R2 = result;
      }
      // 02036B4A: BL 0x2033404
      Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
      ctx.R14 = 33778511u;
      Recomp.PushActiveCall(33778510u);
      Funcs.FUN_02033404(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778510u)) return;
      // 33778510 (0x2036B4E)
    L19: ;
      // 02036B4E: B 0x2036B54
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(33778516u, true);
      goto L21;
    L20: ;
      // Poll body for the clear path; it mirrors L10, with its own resume key 0x2036B54.
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 2, true);
      Recomp.NoteBlock(ctx, 33778512u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778512u);
      // 02036B50: BL 0x20249A8
      Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
      ctx.R14 = 33778517u;
      Recomp.PushActiveCall(33778516u);
      Funcs.FUN_020249A8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778516u)) return;
      // 33778516 (0x2036B54)
    L21: ;
      // 02036B54: LDR r0, [r5, #8]
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 3, true);
      // The word at r5+8 is polled again; a nonzero result exits through 0x2036B5E to L15 and ends
      // with FUN_02033404(r5, 0, 0).
      ctx.R0 = Loads.Word(ctx.R5 + 8u);
      // 02036B56: BL 0x203356C
      Scheduler.Cycles += CPUTiming.JumpCycles(33764716u, true);
      ctx.R14 = 33778523u;
      Recomp.PushActiveCall(33778522u);
      Funcs.FUN_0203356C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778522u)) return;
      // 33778522 (0x2036B5A)
    L22: ;
      // 02036B5A: CMP r0, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 2, true);
      {
        uint a = ctx.R0;
        uint b = 0u;
        uint tmp = a - b;
        ctx.N = (int)tmp < 0;
        ctx.Z = tmp == 0;
        ctx.C = a >= b;
        ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
      }
      // 02036B5C: BEQ 0x2036B50
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33778512u, true);
        goto L20;
      }
      // 02036B5E: B 0x2036B38
      Scheduler.Cycles += CPUTiming.FetchCycles(33778496u, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(33778488u, true);
      goto L15;
    // Clear path with a zero byte at r5+2 passes r1 = 1 to FUN_020337C0.
    L23: ;
      // 02036B60: ADD r0, r5, #0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778528u, 2, true);
      {
        uint a = ctx.R5;
        uint b = 0u;
        uint result = a + b;
        ctx.C = result < a;
        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
        ctx.R0 = result;
      }
      // 02036B62: MOV r1, #1
      {
        uint result = 1u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0u;
        ctx.R1 = result;
      }
    // Shared call: FUN_020337C0 gets r0 = r5 and r1 = 0 from the set path or 1 from the clear
    // path; its r0 result is then overwritten with 0 by the epilogue.
    L24: ;
      // 02036B64: BL 0x20337C0
      Scheduler.Cycles += CPUTiming.FetchCycles(33778528u, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(33765312u, true);
      ctx.R14 = 33778537u;
      Recomp.PushActiveCall(33778536u);
      Funcs.FUN_020337C0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778536u)) return;
      // 33778536 (0x2036B68)
    L25: ;
      // Epilogue: MOV r0, #0; ADD sp, #0x10; POP {r3-r7, pc}
      uint zero;
      // The do/while(false) lets break skip the dispatch on an ordinary return, while each goto
      // leaves the block to re-enter the body.
      do {
        // The cost covers the MOV, ADD sp and POP, 3 halfwords from the block at 0x2036B60, plus
        // one added cycle.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33778528u, 3, true);
        zero = 0u;
        ctx.N = (int)zero < 0;
        ctx.Z = zero == 0;
        ctx.R0 = zero;
        // The 16-byte record is dropped first, so sp points at the saved r3 slot written by the
        // prologue.
        ctx.R13 = ctx.R13 + 16u;
        uint sp = ctx.R13;
        uint addr = sp;
        ctx.R3 = Memory.Read32(addr);
        ctx.R4 = Memory.Read32(addr + 4);
        ctx.R5 = Memory.Read32(addr + 8);
        ctx.R6 = Memory.Read32(addr + 12);
        ctx.R7 = Memory.Read32(addr + 16);
        // The saved-LR slot goes into targetAddr rather than a register, because POP {pc} loads it
        // as the branch target.
        targetAddr = Memory.Read32(addr + 20);
        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 6, false);
        ctx.R13 = sp + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(targetAddr, (targetAddr & 1) != 0);
        // Return to the caller
        if ((targetAddr & ~1u) == origLR) break;
        // Any other popped address is matched against the in-body labels by nested range tests.
        // For example, 0x2036B0E (33778446) is at most 33778472, above 33778434 and at most
        // 33778450, so it reaches L10.
        uint target = targetAddr & ~1u;
        // The return sites after direct BL calls (0x2036A8E, 0x2036A9E, 0x2036AA8, 0x2036ACA,
        // 0x2036AD4, 0x2036B0C, 0x2036B18, 0x2036B42, 0x2036B4E, 0x2036B5A) are not in these tests
        // and fall through to the range check.
        if (target <= 33778472) {
          if (target <= 33778434) {
            if (target <= 33778406) {
              // 33778366 (0x2036ABE)
              if (target == 33778366) goto L3;
              // 33778406 (0x2036AE6)
              if (target == 33778406) goto L6;
            } else {
              // 33778432 (0x2036B00)
              if (target == 33778432) goto L7;
              // 33778434 (0x2036B02)
              if (target == 33778434) goto L8;
            }
          } else {
            if (target <= 33778450) {
              // 33778446 (0x2036B0E)
              if (target == 33778446) goto L10;
              // 33778450 (0x2036B12)
              if (target == 33778450) goto L11;
            } else {
              // 33778466 (0x2036B22)
              if (target == 33778466) goto L13;
              // 33778472 (0x2036B28)
              if (target == 33778472) goto L14;
            }
          }
        } else {
          if (target <= 33778512) {
            if (target <= 33778492) {
              // 33778488 (0x2036B38)
              if (target == 33778488) goto L15;
              // 33778492 (0x2036B3C)
              if (target == 33778492) goto L16;
            } else {
              // 33778500 (0x2036B44)
              if (target == 33778500) goto L18;
              // 33778512 (0x2036B50)
              if (target == 33778512) goto L20;
            }
          } else {
            if (target <= 33778528) {
              // 33778516 (0x2036B54)
              if (target == 33778516) goto L21;
              // 33778528 (0x2036B60)
              if (target == 33778528) goto L23;
            } else {
              // 33778532 (0x2036B64)
              if (target == 33778532) goto L24;
              // 33778536 (0x2036B68)
              if (target == 33778536) goto L25;
            }
          }
        }
        // Unmatched address
        if (target - 33778310u < 242u) throw Recomp.JumpError("FUN_02036A84", 33778540u, targetAddr);
        // Past the range check the target lies outside 0x2036A86 to 0x2036B77 (33778310 + 242 =
        // 33778552, exclusive). IndirectJump runs code there, then TailJump is given the LR saved
        // before that call together with origLR.
        var savedLR = ctx.R14;
        Recomp.IndirectJump(ctx, targetAddr);
        Recomp.TailJump(ctx, savedLR, origLR);
      } while (false);
      // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address. For example,
      // 0x2036A8F sets it.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((targetAddr & 1) << 5), 0xFF);
    }
  }

}
