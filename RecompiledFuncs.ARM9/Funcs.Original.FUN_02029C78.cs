/*
 * Emulates one Thumb routine using the shared register context ctx, the emulated Memory and the
 * Scheduler cycle count. After two FUN_02022768 calls on fixed addresses, it runs five similar
 * setups. Each setup passes 24 to FUN_02026998 and keeps the result, and fills two words in what
 * FUN_02026E04 returns. Only if the first result is nonzero does it call FUN_02029ED8 on it,
 * overwrite its first word with a per-setup constant, copy constant tables into its 208-byte stack
 * area and pass them to FUN_02029F1C, plus one FUN_0202A038 call on constants. The five results,
 * zeros included, fill the words at 0x0212c280 + 4 through + 20. The word at 0x0212c280 is then
 * cleared, a function is called through a pointer chain that starts at the first result, and any
 * callee may unwind, so each call site is also a resume point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All arguments come through ctx: R13 is the emulated stack pointer and R14 the return
        /// address. R3 to R7 are read back from the stack before exit, while R0 to R2 and the flags
        /// keep whatever the last calls left.
        /// </summary>
        public static void FUN_02029C78(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029c78);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return word against it to choose between a plain return and an internal or
            // outside jump.
            var _ret = ctx.R14 & 0xFFFFFFFEu;
      // On re-entry after a callee unwound the emulated stack, the first pending address that
      // TakePendingResume accepts selects the label just after that call site, skipping the
      // prologue so the frame already on the stack is reused.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02029c90)) goto L0;
        if (Recomp.TakePendingResume(0x02029c9c)) goto L1;
        if (Recomp.TakePendingResume(0x02029ca2)) goto L2;
        if (Recomp.TakePendingResume(0x02029ca8)) goto L3;
        if (Recomp.TakePendingResume(0x02029cb8)) goto L4;
        if (Recomp.TakePendingResume(0x02029cc2)) goto L5;
        if (Recomp.TakePendingResume(0x02029cd0)) goto L6;
        if (Recomp.TakePendingResume(0x02029ce2)) goto L7;
        if (Recomp.TakePendingResume(0x02029cf2)) goto L8;
        if (Recomp.TakePendingResume(0x02029cf6)) goto L9;
        if (Recomp.TakePendingResume(0x02029d00)) goto L10;
        if (Recomp.TakePendingResume(0x02029d06)) goto L11;
        if (Recomp.TakePendingResume(0x02029d16)) goto L12;
        if (Recomp.TakePendingResume(0x02029d20)) goto L13;
        if (Recomp.TakePendingResume(0x02029d46)) goto L14;
        if (Recomp.TakePendingResume(0x02029d50)) goto L15;
        if (Recomp.TakePendingResume(0x02029d54)) goto L16;
        if (Recomp.TakePendingResume(0x02029d5e)) goto L17;
        if (Recomp.TakePendingResume(0x02029d64)) goto L18;
        if (Recomp.TakePendingResume(0x02029d74)) goto L19;
        if (Recomp.TakePendingResume(0x02029d9e)) goto L20;
        if (Recomp.TakePendingResume(0x02029dae)) goto L21;
        if (Recomp.TakePendingResume(0x02029db8)) goto L22;
        if (Recomp.TakePendingResume(0x02029dbe)) goto L23;
        if (Recomp.TakePendingResume(0x02029dce)) goto L24;
        if (Recomp.TakePendingResume(0x02029dd8)) goto L25;
        if (Recomp.TakePendingResume(0x02029dfe)) goto L26;
        if (Recomp.TakePendingResume(0x02029e08)) goto L27;
        if (Recomp.TakePendingResume(0x02029e12)) goto L28;
        if (Recomp.TakePendingResume(0x02029e18)) goto L29;
        if (Recomp.TakePendingResume(0x02029e28)) goto L30;
        if (Recomp.TakePendingResume(0x02029e32)) goto L31;
        if (Recomp.TakePendingResume(0x02029e50)) goto L32;
        if (Recomp.TakePendingResume(0x02029e5e)) goto L33;
        // 0x02029e70 is the final indirect call, so a resume can also land directly on the
        // epilogue at L34.
        if (Recomp.TakePendingResume(0x02029e70)) goto L34;
      }
      // Charges fetch cycles for the entry block before any state changes.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029c60u, 4, true) + CPUTiming.FetchCycles(0x02029c80u, 8, true);
      Recomp.NoteBlock(ctx, 0x02029c78u);
      // Once the accumulated cycles reach the next scheduled event, events are handled here,
      // before the prologue writes to the stack.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029c78u);
            // Prologue: six words, R3 to R7 and then R14, go just below the incoming SP, lowest
            // address first, in the same order the epilogue reads them back.
            var _tmp = (ctx.R13);
      Memory.Write32(_tmp - 24, ctx.R3);
      Memory.Write32(_tmp - 20, ctx.R4);
      Memory.Write32(_tmp - 16, ctx.R5);
      Memory.Write32(_tmp - 12, ctx.R6);
      Memory.Write32(_tmp - 8, ctx.R7);
      Memory.Write32(_tmp - 4, ctx.R14);
      // The subtraction adjusts the cycle charge for the six stores as one sequential run.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp - 24, 6, true);
      // SP drops 24 for the saved words and then 208 for a local area that only the constant
      // copies below write into.
      ctx.R13 = ctx.R13 - 24;
      // The 208 bytes split as SP+0..23 and SP+24..39 for the fifth setup, SP+40..63 and SP+64..79
      // for the fourth, SP+80..95 and SP+96..111 for the third, SP+112..135 and SP+136..151 for
      // the second, and SP+152..183 and SP+184..207 for the first. That is
      // 24+16+24+16+16+16+24+16+32+24 = 208, with no overlap.
      ctx.R13 = ctx.R13 - 208;
      // R4 = 2 << 8 = 512. It is passed as R2 to both FUN_02022768 calls and is not read again
      // afterwards.
      ctx.R4 = 2;
      ctx.R4 = ctx.R4 << (int) 8;
      // ReadWordCycles charges a word read at 0x02029e74, and the value read appears as the
      // constant on the next line; the same pairing recurs for every constant load below.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e74u);
      ctx.R0 = 0x0212c2ac;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e78u);
      ctx.R1 = 0x0212c374;
      // Adding 0 copies R4 into R2 while setting flags. Because the sum equals _b, C and V always
      // come out false here and in every later add of 0.
      var _b = ctx.R4;
      var _a = 0u;
      var _result = _b + _a;
      ctx.C = _result < _b;
      ctx.V = (((_b ^ _result) & (_a ^ _result)) >> 31) != 0;
      ctx.R2 = _result;
      ctx.R3 = 24;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e7cu);
      // R6 keeps 0x0212c280 until the epilogue; later steps store into R6+4 through R6+20, and the
      // final step clears R6+0.
      ctx.R6 = 0x0212c280;
      var _n = 24u;
      ctx.N = (int)(_n) < 0;
      ctx.Z = _n == 0;
      // R5 = 24 is the value the first setup later writes at offset 0 of FUN_02026E04's result.
      ctx.R5 = _n;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02022768u, true);
      // R14 gets the return address with bit 0 set, for a Thumb return. PushActiveCall records the
      // call site without that bit, the same address the resume table and TryResumeAt use.
      ctx.R14 = 0x02029c91;
      Recomp.PushActiveCall(0x02029c90);
      Funcs.FUN_02022768(ctx);
      Recomp.PopActiveCall();
      // When the callee is unwinding and this call site cannot take over, the routine returns at
      // once, leaving its frame on the stack. Otherwise execution continues at the label below,
      // which is also where a later re-entry resumes.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029c90)) return;
// Second FUN_02022768 call with the same R2 = 512 and R3 = 24; the new R1 lies 0x3000 = 512 × 24
// bytes past the first call's R1.
L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029c80u, 6, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e80u);
      ctx.R0 = 0x0212c298;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e84u);
      ctx.R1 = 0x0212f374;
      var _d = ctx.R4;
      var _c = 0u;
      var _result2 = _d + _c;
      ctx.C = _result2 < _d;
      ctx.V = (((_d ^ _result2) & (_c ^ _result2)) >> 31) != 0;
      ctx.R2 = _result2;
      var _n2 = ctx.R3 = 24;
      ctx.N = (int)(_n2) < 0;
      ctx.Z = _n2 == 0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02022768u, true);
      ctx.R14 = 0x02029c9d;
      Recomp.PushActiveCall(0x02029c9c);
      Funcs.FUN_02022768(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029c9c)) return;
// First setup: R0 = 24 goes to FUN_02026998.
L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029c80u, 2, true) + CPUTiming.FetchCycles(0x02029ca0u, 1, true);
      var _n3 = 24u;
      ctx.N = (int)(_n3) < 0;
      ctx.Z = _n3 == 0;
      ctx.R0 = _n3;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
      ctx.R14 = 0x02029ca3;
      Recomp.PushActiveCall(0x02029ca2);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029ca2)) return;
L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ca0u, 3, true);
      // The returned R0 is kept in R4 and also passed on unchanged as FUN_02026E04's argument.
      // These flags are not used, since the zero test below recomputes Z with its own compare.
      var _b2 = ctx.R0;
      var _a2 = 0u;
      var _result3 = _b2 + _a2;
      ctx.N = (int)(_result3) < 0;
      ctx.Z = _result3 == 0;
      ctx.C = _result3 < _b2;
      ctx.V = (((_b2 ^ _result3) & (_a2 ^ _result3)) >> 31) != 0;
      ctx.R4 = _result3;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
      ctx.R14 = 0x02029ca9;
      Recomp.PushActiveCall(0x02029ca8);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029ca8)) return;
L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ca0u, 5, true);
      // FUN_02026E04's R0 result gets [R0] = R5 (24 here) and [R0+4] = 1. These stores happen
      // whether or not R4 is 0.
      ctx.R1 = 1;
      Memory.Write32(ctx.R0, ctx.R5);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      // Compare R4 with 0: a - 0 always leaves C true and V false, so only Z matters. A zero R4
      // skips the rest of the setup and jumps to L9, which still stores the 0 into R6+4.
      var _a3 = ctx.R4;
      var _b3 = 0u;
      var _result4 = _a3 - _b3;
      ctx.Z = _result4 == 0;
      ctx.C = _a3 >= _b3;
      ctx.V = (((_a3 ^ _b3) & (_a3 ^ _result4)) >> 31) != 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029cf6u, true);
        goto L9;
      }
      // R4 is nonzero: FUN_02029ED8 receives it in R0 before R4's first word is overwritten below.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ca0u, 3, true);
      var _a4 = ctx.R4;
      var _b4 = 0u;
      var _result5 = _a4 + _b4;
      ctx.N = (int)(_result5) < 0;
      ctx.Z = _result5 == 0;
      ctx.C = _result5 < _a4;
      ctx.V = (((_a4 ^ _result5) & (_b4 ^ _result5)) >> 31) != 0;
      ctx.R0 = _result5;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ed8u, true);
      ctx.R14 = 0x02029cb9;
      Recomp.PushActiveCall(0x02029cb8);
      Funcs.FUN_02029ED8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029cb8)) return;
L4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ca0u, 4, true) + CPUTiming.FetchCycles(0x02029cc0u, 1, true);
      // R4's first word becomes 0x020fad70. Each of the five setups writes its own different
      // constant at offset 0 of its own result.
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e88u);
      ctx.R0 = 0x020fad70;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e8cu);
      ctx.R5 = 0x020e2c18;
      Memory.Write32(ctx.R4, ctx.R0);
      // R2 = 4 passes of 8 bytes copy 32 bytes from 0x020e2c18 into SP+152..SP+183.
      ctx.R3 = ctx.R13 + 152;
      ctx.R2 = 4;
// Each pass of the copy loop loads two words from R5, stores them at R3, advances both pointers by
// 8 and decrements R2. The loop exits when R2 reaches 0, so a count of 0 would wrap and run about
// 2^32 passes.
L5:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029cc0u, 4, true);
      // NoteBlock and the scheduler check run on every pass of the loop, not just once per copy.
      Recomp.NoteBlock(ctx, 0x02029cc2u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029cc2u);
            var _r5 = ctx.R5;
      var _addr = _r5;
      ctx.R0 = Memory.Read32(_addr);
      ctx.R1 = Memory.Read32(_addr + 4);
      // A false argument marks the two reads and a true argument the two writes when the cycle
      // charge for each two-word transfer is adjusted.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
      ctx.R5 = _r5 + 8;
      var _r3 = ctx.R3;
      var _addr2 = _r3;
      Memory.Write32(_addr2, ctx.R0);
      Memory.Write32(_addr2 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, true);
      ctx.R3 = _r3 + 8;
      // Decrementing R2 sets only Z. A nonzero count branches back to L5 after the taken-branch
      // cycles are charged.
      var _n4 = ctx.R2 = ctx.R2 - 1;
      ctx.Z = _n4 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029cc2u, true);
        goto L5;
      }
      // Next, 3 passes × 8 = 24 bytes go from 0x020e2c00 into SP+184..SP+207, the top of the local
      // area.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029cc0u, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e90u);
      ctx.R5 = 0x020e2c00;
      ctx.R3 = ctx.R13 + 184;
      ctx.R2 = 3;
L6:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029cc0u, 4, true);
      Recomp.NoteBlock(ctx, 0x02029cd0u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029cd0u);
            var _r52 = ctx.R5;
      var _addr3 = _r52;
      ctx.R0 = Memory.Read32(_addr3);
      ctx.R1 = Memory.Read32(_addr3 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr3, 2, false);
      ctx.R5 = _r52 + 8;
      var _r32 = ctx.R3;
      var _addr4 = _r32;
      Memory.Write32(_addr4, ctx.R0);
      Memory.Write32(_addr4 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr4, 2, true);
      ctx.R3 = _r32 + 8;
      var _n5 = ctx.R2 = ctx.R2 - 1;
      ctx.Z = _n5 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029cd0u, true);
        goto L6;
      }
      // FUN_02029F1C receives the pointer in R0, SP+152 (32 bytes) in R1 and SP+184 (24 bytes) in
      // R2.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029cc0u, 4, true) + CPUTiming.FetchCycles(0x02029ce0u, 1, true);
      var _b5 = ctx.R4;
      var _a5 = 0u;
      var _result6 = _b5 + _a5;
      ctx.N = (int)(_result6) < 0;
      ctx.Z = _result6 == 0;
      ctx.C = _result6 < _b5;
      ctx.V = (((_b5 ^ _result6) & (_a5 ^ _result6)) >> 31) != 0;
      ctx.R0 = _result6;
      ctx.R1 = ctx.R13 + 152;
      ctx.R2 = ctx.R13 + 184;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029f1cu, true);
      ctx.R14 = 0x02029ce3;
      Recomp.PushActiveCall(0x02029ce2);
      Funcs.FUN_02029F1C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029ce2)) return;
// FUN_0202A038 receives only constants: R0 = 0x0212c2c0, R1 = 2 << 16 = 0x20000, R2 = 3 << 16 =
// 0x30000 and R3 = 0x20000 >> 1 = 0x10000.
L7:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ce0u, 8, true);
      ctx.R1 = 2;
      ctx.R1 = ctx.R1 << (int) 16;
      ctx.R2 = 3;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e94u);
      ctx.R0 = 0x0212c2c0;
      ctx.R2 = ctx.R2 << (int) 16;
      var _n6 = ctx.R3 = ctx.R1 >> 1;
      ctx.N = (int)(_n6) < 0;
      ctx.Z = _n6 == 0;
      // A right shift by 1 moves bit 0 of the source into C; 0x20000 has bit 0 clear, so C ends
      // false.
      ctx.C = (ctx.R1 & 1) != 0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a038u, true);
      ctx.R14 = 0x02029cf3;
      Recomp.PushActiveCall(0x02029cf2);
      Funcs.FUN_0202A038(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029cf2)) return;
// The word at R4+20 is set to 1. Only the first and second setups write this word.
L8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ce0u, 2, true);
      ctx.R0 = 1;
      Memory.Write32(ctx.R4 + 20, ctx.R0);
// Both paths join here: R4, the FUN_02026998 result or 0, goes to R6+4. R4 is then reused as the
// constant 24, which is why the later setups keep their result in R5.
L9:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029ce0u, 5, true);
      Memory.Write32(ctx.R6 + 4, ctx.R4);
      var _n7 = ctx.R4 = 24;
      ctx.N = (int)(_n7) < 0;
      ctx.Z = _n7 == 0;
      ctx.R0 = _n7;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
      ctx.R14 = 0x02029d01;
      Recomp.PushActiveCall(0x02029d00);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d00)) return;
// Second setup: the same FUN_02026998 and FUN_02026E04 steps, but the result lives in R5, and [R0]
// receives R4 = 24.
L10:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d00u, 3, true);
      var _b6 = ctx.R0;
      var _a6 = 0u;
      var _result7 = _b6 + _a6;
      ctx.N = (int)(_result7) < 0;
      ctx.Z = _result7 == 0;
      ctx.C = _result7 < _b6;
      ctx.V = (((_b6 ^ _result7) & (_a6 ^ _result7)) >> 31) != 0;
      ctx.R5 = _result7;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
      ctx.R14 = 0x02029d07;
      Recomp.PushActiveCall(0x02029d06);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d06)) return;
L11:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d00u, 5, true);
      ctx.R1 = 1;
      Memory.Write32(ctx.R0, ctx.R4);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      var _a7 = ctx.R5;
      var _b7 = 0u;
      var _result8 = _a7 - _b7;
      ctx.Z = _result8 == 0;
      ctx.C = _a7 >= _b7;
      ctx.V = (((_a7 ^ _b7) & (_a7 ^ _result8)) >> 31) != 0;
      // A zero R5 jumps to L16, where R6+8 receives the 0.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029d54u, true);
        goto L16;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d00u, 3, true);
      var _a8 = ctx.R5;
      var _b8 = 0u;
      var _result9 = _a8 + _b8;
      ctx.N = (int)(_result9) < 0;
      ctx.Z = _result9 == 0;
      ctx.C = _result9 < _a8;
      ctx.V = (((_a8 ^ _result9) & (_b8 ^ _result9)) >> 31) != 0;
      ctx.R0 = _result9;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ed8u, true);
      ctx.R14 = 0x02029d17;
      Recomp.PushActiveCall(0x02029d16);
      Funcs.FUN_02029ED8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d16)) return;
// R5's first word becomes 0x020fad00. R4 then walks the table at 0x020e2bb8, and 3 passes copy 24
// bytes into SP+112..SP+135.
L12:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d00u, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e98u);
      ctx.R0 = 0x020fad00;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029e9cu);
      ctx.R4 = 0x020e2bb8;
      Memory.Write32(ctx.R5, ctx.R0);
      ctx.R3 = ctx.R13 + 112;
      ctx.R2 = 3;
L13:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029d20u, 4, true);
      Recomp.NoteBlock(ctx, 0x02029d20u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029d20u);
            var _r42 = ctx.R4;
      var _addr5 = _r42;
      ctx.R0 = Memory.Read32(_addr5);
      ctx.R1 = Memory.Read32(_addr5 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr5, 2, false);
      ctx.R4 = _r42 + 8;
      var _r33 = ctx.R3;
      var _addr6 = _r33;
      Memory.Write32(_addr6, ctx.R0);
      Memory.Write32(_addr6 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr6, 2, true);
      ctx.R3 = _r33 + 8;
      var _n8 = ctx.R2 = ctx.R2 - 1;
      ctx.Z = _n8 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029d20u, true);
        goto L13;
      }
      // Unrolled copy of 16 bytes from 0x020e2b68 into SP+136..SP+151. R4 captures SP+136 before
      // R2 advances and carries it across the FUN_0202A038 call to become R2 for FUN_02029F1C.
      Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02029d20u, 12, true) + CPUTiming.FetchCycles(0x02029d40u, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ea0u);
      ctx.R3 = 0x020e2b68;
      ctx.R2 = ctx.R13 + 136;
      var _r34 = ctx.R3;
      var _addr7 = _r34;
      ctx.R0 = Memory.Read32(_addr7);
      ctx.R1 = Memory.Read32(_addr7 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr7, 2, false);
      ctx.R3 = _r34 + 8;
      ctx.R4 = ctx.R2;
      var _r43 = ctx.R2;
      var _addr8 = _r43;
      Memory.Write32(_addr8, ctx.R0);
      Memory.Write32(_addr8 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr8, 2, true);
      ctx.R2 = _r43 + 8;
      var _r35 = ctx.R3;
      var _addr9 = _r35;
      ctx.R0 = Memory.Read32(_addr9);
      ctx.R1 = Memory.Read32(_addr9 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr9, 2, false);
      ctx.R3 = _r35 + 8;
      var _r44 = ctx.R2;
      var _addr10 = _r44;
      Memory.Write32(_addr10, ctx.R0);
      Memory.Write32(_addr10 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr10, 2, true);
      ctx.R2 = _r44 + 8;
      ctx.R1 = 2;
      ctx.R1 = ctx.R1 << (int) 16;
      // R3 = 15 << 12 = 0xF000. The carry out of a left shift by 12 is bit 20 of the source, and
      // 15 has bit 20 clear, so C is false. R2 = R1 = 0x20000, and R0 = 0x0212c2e4.
      ctx.R3 = 15;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ea4u);
      ctx.R0 = 0x0212c2e4;
      var _b9 = ctx.R1;
      var _a9 = 0u;
      var _result10 = _b9 + _a9;
      ctx.V = (((_b9 ^ _result10) & (_a9 ^ _result10)) >> 31) != 0;
      ctx.R2 = _result10;
      var _n9 = ctx.R3 << (int) 12;
      ctx.N = (int)(_n9) < 0;
      ctx.Z = _n9 == 0;
      ctx.C = (ctx.R3 & 0x100000) != 0;
      ctx.R3 = _n9;
      // In this setup FUN_0202A038 runs before FUN_02029F1C, the reverse of the first setup's
      // order.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a038u, true);
      ctx.R14 = 0x02029d47;
      Recomp.PushActiveCall(0x02029d46);
      Funcs.FUN_0202A038(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d46)) return;
// FUN_02029F1C receives R5 with SP+112 (24 bytes) in R1 and SP+136 (16 bytes) in R2.
L14:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d40u, 5, true);
      ctx.R0 = ctx.R5;
      ctx.R1 = ctx.R13 + 112;
      var _b10 = ctx.R4;
      var _a10 = 0u;
      var _result11 = _b10 + _a10;
      ctx.N = (int)(_result11) < 0;
      ctx.Z = _result11 == 0;
      ctx.C = _result11 < _b10;
      ctx.V = (((_b10 ^ _result11) & (_a10 ^ _result11)) >> 31) != 0;
      ctx.R2 = _result11;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029f1cu, true);
      ctx.R14 = 0x02029d51;
      Recomp.PushActiveCall(0x02029d50);
      Funcs.FUN_02029F1C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d50)) return;
L15:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d40u, 2, true);
      ctx.R0 = 1;
      Memory.Write32(ctx.R5 + 20, ctx.R0);
// R5 or 0 goes to R6+8, and the third setup starts with R4 = 24 again.
L16:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d40u, 5, true);
      Memory.Write32(ctx.R6 + 8, ctx.R5);
      var _n10 = ctx.R4 = 24;
      ctx.N = (int)(_n10) < 0;
      ctx.Z = _n10 == 0;
      ctx.R0 = _n10;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
      ctx.R14 = 0x02029d5f;
      Recomp.PushActiveCall(0x02029d5e);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d5e)) return;
L17:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d40u, 1, true) + CPUTiming.FetchCycles(0x02029d60u, 2, true);
      var _b11 = ctx.R0;
      var _a11 = 0u;
      var _result12 = _b11 + _a11;
      ctx.N = (int)(_result12) < 0;
      ctx.Z = _result12 == 0;
      ctx.C = _result12 < _b11;
      ctx.V = (((_b11 ^ _result12) & (_a11 ^ _result12)) >> 31) != 0;
      ctx.R5 = _result12;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
      ctx.R14 = 0x02029d65;
      Recomp.PushActiveCall(0x02029d64);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d64)) return;
L18:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d60u, 5, true);
      ctx.R1 = 1;
      Memory.Write32(ctx.R0, ctx.R4);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      var _a12 = ctx.R5;
      var _b12 = 0u;
      var _result13 = _a12 - _b12;
      ctx.Z = _result13 == 0;
      ctx.C = _a12 >= _b12;
      ctx.V = (((_a12 ^ _b12) & (_a12 ^ _result13)) >> 31) != 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029daeu, true);
        goto L21;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d60u, 3, true);
      var _a13 = ctx.R5;
      var _b13 = 0u;
      var _result14 = _a13 + _b13;
      ctx.N = (int)(_result14) < 0;
      ctx.Z = _result14 == 0;
      ctx.C = _result14 < _a13;
      ctx.V = (((_a13 ^ _result14) & (_b13 ^ _result14)) >> 31) != 0;
      ctx.R0 = _result14;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ed8u, true);
      ctx.R14 = 0x02029d75;
      Recomp.PushActiveCall(0x02029d74);
      Funcs.FUN_02029ED8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d74)) return;
// Third setup: R5's first word becomes 0x020fad54. Two unrolled 16-byte copies follow: 0x020e2b78
// into SP+80..95, with the start kept in R4, and 0x020e2b88 into SP+96..111, with the start kept
// in R7. R7 is one of the saved registers, so it is restored on exit.
L19:
      Scheduler.Cycles += 4 + CPUTiming.FetchCycles(0x02029d60u, 6, true) + CPUTiming.FetchCycles(0x02029d80u, 15, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ea8u);
      ctx.R0 = 0x020fad54;
      ctx.R2 = ctx.R13 + 80;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eacu);
      ctx.R3 = 0x020e2b78;
      Memory.Write32(ctx.R5, ctx.R0);
      var _r36 = ctx.R3;
      var _addr11 = _r36;
      ctx.R0 = Memory.Read32(_addr11);
      ctx.R1 = Memory.Read32(_addr11 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr11, 2, false);
      ctx.R3 = _r36 + 8;
      ctx.R4 = ctx.R2;
      var _r45 = ctx.R2;
      var _addr12 = _r45;
      Memory.Write32(_addr12, ctx.R0);
      Memory.Write32(_addr12 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr12, 2, true);
      ctx.R2 = _r45 + 8;
      var _r37 = ctx.R3;
      var _addr13 = _r37;
      ctx.R0 = Memory.Read32(_addr13);
      ctx.R1 = Memory.Read32(_addr13 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr13, 2, false);
      ctx.R3 = _r37 + 8;
      var _r46 = ctx.R2;
      var _addr14 = _r46;
      Memory.Write32(_addr14, ctx.R0);
      Memory.Write32(_addr14 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr14, 2, true);
      ctx.R2 = _r46 + 8;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eb0u);
      ctx.R3 = 0x020e2b88;
      ctx.R2 = ctx.R13 + 96;
      ctx.R7 = ctx.R2;
      var _r38 = ctx.R3;
      var _addr15 = _r38;
      ctx.R0 = Memory.Read32(_addr15);
      ctx.R1 = Memory.Read32(_addr15 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr15, 2, false);
      ctx.R3 = _r38 + 8;
      var _r47 = ctx.R2;
      var _addr16 = _r47;
      Memory.Write32(_addr16, ctx.R0);
      Memory.Write32(_addr16 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr16, 2, true);
      ctx.R2 = _r47 + 8;
      var _r39 = ctx.R3;
      var _addr17 = _r39;
      ctx.R0 = Memory.Read32(_addr17);
      ctx.R1 = Memory.Read32(_addr17 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr17, 2, false);
      ctx.R3 = _r39 + 8;
      var _r48 = ctx.R2;
      var _addr18 = _r48;
      Memory.Write32(_addr18, ctx.R0);
      Memory.Write32(_addr18 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr18, 2, true);
      ctx.R2 = _r48 + 8;
      // FUN_02029F1C gets R0 = R5, R1 = SP+80 and R2 = SP+96. Here it runs before FUN_0202A038,
      // and the word at R5+20 is not written.
      ctx.R0 = ctx.R5;
      ctx.R1 = ctx.R4;
      var _a14 = ctx.R7;
      var _b14 = 0u;
      var _result15 = _a14 + _b14;
      ctx.N = (int)(_result15) < 0;
      ctx.Z = _result15 == 0;
      ctx.C = _result15 < _a14;
      ctx.V = (((_a14 ^ _result15) & (_b14 ^ _result15)) >> 31) != 0;
      ctx.R2 = _result15;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029f1cu, true);
      ctx.R14 = 0x02029d9f;
      Recomp.PushActiveCall(0x02029d9e);
      Funcs.FUN_02029F1C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029d9e)) return;
// FUN_0202A038 gets R0 = 0x0212c308, R1 = 1 << 17 = 0x20000 and R2 = R3 = 1 << 16 = 0x10000.
L20:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029d80u, 1, true) + CPUTiming.FetchCycles(0x02029da0u, 7, true);
      ctx.R2 = 1;
      ctx.R1 = 1;
      ctx.R2 = ctx.R2 << (int) 16;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eb4u);
      ctx.R0 = 0x0212c308;
      ctx.R1 = ctx.R1 << (int) 17;
      var _b15 = ctx.R2;
      var _a15 = 0u;
      var _result16 = _b15 + _a15;
      ctx.N = (int)(_result16) < 0;
      ctx.Z = _result16 == 0;
      ctx.C = _result16 < _b15;
      ctx.V = (((_b15 ^ _result16) & (_a15 ^ _result16)) >> 31) != 0;
      ctx.R3 = _result16;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a038u, true);
      ctx.R14 = 0x02029daf;
      Recomp.PushActiveCall(0x02029dae);
      Funcs.FUN_0202A038(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029dae)) return;
// R5 or 0 goes to R6+12, and the fourth setup begins.
L21:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029da0u, 5, true);
      Memory.Write32(ctx.R6 + 12, ctx.R5);
      var _n11 = ctx.R4 = 24;
      ctx.N = (int)(_n11) < 0;
      ctx.Z = _n11 == 0;
      ctx.R0 = _n11;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
      ctx.R14 = 0x02029db9;
      Recomp.PushActiveCall(0x02029db8);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029db8)) return;
L22:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029da0u, 3, true);
      var _b16 = ctx.R0;
      var _a16 = 0u;
      var _result17 = _b16 + _a16;
      ctx.N = (int)(_result17) < 0;
      ctx.Z = _result17 == 0;
      ctx.C = _result17 < _b16;
      ctx.V = (((_b16 ^ _result17) & (_a16 ^ _result17)) >> 31) != 0;
      ctx.R5 = _result17;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
      ctx.R14 = 0x02029dbf;
      Recomp.PushActiveCall(0x02029dbe);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029dbe)) return;
L23:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029da0u, 1, true) + CPUTiming.FetchCycles(0x02029dc0u, 4, true);
      ctx.R1 = 1;
      Memory.Write32(ctx.R0, ctx.R4);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      var _a17 = ctx.R5;
      var _b17 = 0u;
      var _result18 = _a17 - _b17;
      ctx.Z = _result18 == 0;
      ctx.C = _a17 >= _b17;
      ctx.V = (((_a17 ^ _b17) & (_a17 ^ _result18)) >> 31) != 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029e08u, true);
        goto L27;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029dc0u, 3, true);
      var _a18 = ctx.R5;
      var _b18 = 0u;
      var _result19 = _a18 + _b18;
      ctx.N = (int)(_result19) < 0;
      ctx.Z = _result19 == 0;
      ctx.C = _result19 < _a18;
      ctx.V = (((_a18 ^ _result19) & (_b18 ^ _result19)) >> 31) != 0;
      ctx.R0 = _result19;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ed8u, true);
      ctx.R14 = 0x02029dcf;
      Recomp.PushActiveCall(0x02029dce);
      Funcs.FUN_02029ED8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029dce)) return;
// Fourth setup: R5's first word becomes 0x020fad1c, and 3 passes copy 24 bytes from 0x020e2be8
// into SP+40..63.
L24:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029dc0u, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eb8u);
      ctx.R0 = 0x020fad1c;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ebcu);
      ctx.R4 = 0x020e2be8;
      Memory.Write32(ctx.R5, ctx.R0);
      ctx.R3 = ctx.R13 + 40;
      ctx.R2 = 3;
L25:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029dc0u, 4, true);
      Recomp.NoteBlock(ctx, 0x02029dd8u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029dd8u);
            var _r49 = ctx.R4;
      var _addr19 = _r49;
      ctx.R0 = Memory.Read32(_addr19);
      ctx.R1 = Memory.Read32(_addr19 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr19, 2, false);
      ctx.R4 = _r49 + 8;
      var _r310 = ctx.R3;
      var _addr20 = _r310;
      Memory.Write32(_addr20, ctx.R0);
      Memory.Write32(_addr20 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20, 2, true);
      ctx.R3 = _r310 + 8;
      var _n12 = ctx.R2 = ctx.R2 - 1;
      ctx.Z = _n12 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029dd8u, true);
        goto L25;
      }
      // Then 16 bytes go from 0x020e2ba8 into SP+64..79, and R4 = R2 + 0 keeps SP+64. This add
      // updates only V in ctx, which is false because the addend is 0.
      Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02029de0u, 15, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ec0u);
      ctx.R3 = 0x020e2ba8;
      ctx.R2 = ctx.R13 + 64;
      var _b19 = ctx.R2;
      var _a19 = 0u;
      var _result20 = _b19 + _a19;
      ctx.V = (((_b19 ^ _result20) & (_a19 ^ _result20)) >> 31) != 0;
      ctx.R4 = _result20;
      var _r311 = ctx.R3;
      var _addr21 = _r311;
      ctx.R0 = Memory.Read32(_addr21);
      ctx.R1 = Memory.Read32(_addr21 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr21, 2, false);
      ctx.R3 = _r311 + 8;
      var _r410 = ctx.R2;
      var _addr22 = _r410;
      Memory.Write32(_addr22, ctx.R0);
      Memory.Write32(_addr22 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr22, 2, true);
      ctx.R2 = _r410 + 8;
      var _r312 = ctx.R3;
      var _addr23 = _r312;
      ctx.R0 = Memory.Read32(_addr23);
      ctx.R1 = Memory.Read32(_addr23 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr23, 2, false);
      ctx.R3 = _r312 + 8;
      var _r411 = ctx.R2;
      var _addr24 = _r411;
      Memory.Write32(_addr24, ctx.R0);
      Memory.Write32(_addr24 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr24, 2, true);
      ctx.R2 = _r411 + 8;
      // FUN_0202A038 runs first here, with R0 = 0x0212c32c, R1 = 0x20000, R2 = 5 << 16 = 0x50000
      // and R3 = 0x20000 >> 1 = 0x10000.
      ctx.R1 = 2;
      ctx.R1 = ctx.R1 << (int) 16;
      ctx.R2 = 5;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ec4u);
      ctx.R0 = 0x0212c32c;
      ctx.R2 = ctx.R2 << (int) 16;
      var _n13 = ctx.R3 = ctx.R1 >> 1;
      ctx.N = (int)(_n13) < 0;
      ctx.Z = _n13 == 0;
      ctx.C = (ctx.R1 & 1) != 0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a038u, true);
      ctx.R14 = 0x02029dff;
      Recomp.PushActiveCall(0x02029dfe);
      Funcs.FUN_0202A038(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029dfe)) return;
// FUN_02029F1C follows with R0 = R5, R1 = SP+40 and R2 = R4 = SP+64. As in the third setup, R5+20
// is not written.
L26:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029de0u, 1, true) + CPUTiming.FetchCycles(0x02029e00u, 4, true);
      ctx.R0 = ctx.R5;
      ctx.R1 = ctx.R13 + 40;
      var _b20 = ctx.R4;
      var _a20 = 0u;
      var _result21 = _b20 + _a20;
      ctx.N = (int)(_result21) < 0;
      ctx.Z = _result21 == 0;
      ctx.C = _result21 < _b20;
      ctx.V = (((_b20 ^ _result21) & (_a20 ^ _result21)) >> 31) != 0;
      ctx.R2 = _result21;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029f1cu, true);
      ctx.R14 = 0x02029e09;
      Recomp.PushActiveCall(0x02029e08);
      Funcs.FUN_02029F1C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e08)) return;
// R5 or 0 goes to R6+16, and the fifth setup begins.
L27:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e00u, 5, true);
      Memory.Write32(ctx.R6 + 16, ctx.R5);
      var _n14 = ctx.R4 = 24;
      ctx.N = (int)(_n14) < 0;
      ctx.Z = _n14 == 0;
      ctx.R0 = _n14;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
      ctx.R14 = 0x02029e13;
      Recomp.PushActiveCall(0x02029e12);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e12)) return;
L28:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e00u, 3, true);
      var _b21 = ctx.R0;
      var _a21 = 0u;
      var _result22 = _b21 + _a21;
      ctx.N = (int)(_result22) < 0;
      ctx.Z = _result22 == 0;
      ctx.C = _result22 < _b21;
      ctx.V = (((_b21 ^ _result22) & (_a21 ^ _result22)) >> 31) != 0;
      ctx.R5 = _result22;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
      ctx.R14 = 0x02029e19;
      Recomp.PushActiveCall(0x02029e18);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e18)) return;
L29:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e00u, 4, true) + CPUTiming.FetchCycles(0x02029e20u, 1, true);
      ctx.R1 = 1;
      Memory.Write32(ctx.R0, ctx.R4);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      var _a22 = ctx.R5;
      var _b22 = 0u;
      var _result23 = _a22 - _b22;
      // This compare updates only Z and V; C keeps whatever value the call left, and the zero test
      // does not read it.
      ctx.Z = _result23 == 0;
      ctx.V = (((_a22 ^ _b22) & (_a22 ^ _result23)) >> 31) != 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029e5eu, true);
        goto L33;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e20u, 3, true);
      var _a23 = ctx.R5;
      var _b23 = 0u;
      var _result24 = _a23 + _b23;
      ctx.N = (int)(_result24) < 0;
      ctx.Z = _result24 == 0;
      ctx.C = _result24 < _a23;
      ctx.V = (((_a23 ^ _result24) & (_b23 ^ _result24)) >> 31) != 0;
      ctx.R0 = _result24;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029ed8u, true);
      ctx.R14 = 0x02029e29;
      Recomp.PushActiveCall(0x02029e28);
      Funcs.FUN_02029ED8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e28)) return;
// Fifth setup: R5's first word becomes 0x020fad38, and the 24-byte copy from 0x020e2bd0 lands at
// the bottom of the frame, SP+0..23.
L30:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e20u, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ec8u);
      ctx.R0 = 0x020fad38;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eccu);
      ctx.R4 = 0x020e2bd0;
      Memory.Write32(ctx.R5, ctx.R0);
      ctx.R3 = ctx.R13;
      ctx.R2 = 3;
L31:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029e20u, 4, true);
      Recomp.NoteBlock(ctx, 0x02029e32u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029e32u);
            var _r413 = ctx.R4;
      var _addr25 = _r413;
      ctx.R0 = Memory.Read32(_addr25);
      ctx.R1 = Memory.Read32(_addr25 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr25, 2, false);
      ctx.R4 = _r413 + 8;
      var _r314 = ctx.R3;
      var _addr26 = _r314;
      Memory.Write32(_addr26, ctx.R0);
      Memory.Write32(_addr26 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr26, 2, true);
      ctx.R3 = _r314 + 8;
      var _n15 = ctx.R2 = ctx.R2 - 1;
      ctx.Z = _n15 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029e32u, true);
        goto L31;
      }
      // Then 16 bytes go from 0x020e2b98 into SP+24..39. R2 is set to SP+24 before the copy and,
      // unlike R3, is not advanced, so it still holds the start when FUN_02029F1C receives it,
      // with R1 = SP.
      Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02029e20u, 3, true) + CPUTiming.FetchCycles(0x02029e40u, 8, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ed0u);
      ctx.R4 = 0x020e2b98;
      ctx.R3 = ctx.R13 + 24;
      ctx.R2 = ctx.R3;
      var _r414 = ctx.R4;
      var _addr27 = _r414;
      ctx.R0 = Memory.Read32(_addr27);
      ctx.R1 = Memory.Read32(_addr27 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr27, 2, false);
      ctx.R4 = _r414 + 8;
      var _r315 = ctx.R3;
      var _addr28 = _r315;
      Memory.Write32(_addr28, ctx.R0);
      Memory.Write32(_addr28 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr28, 2, true);
      ctx.R3 = _r315 + 8;
      var _r415 = ctx.R4;
      var _addr29 = _r415;
      ctx.R0 = Memory.Read32(_addr29);
      ctx.R1 = Memory.Read32(_addr29 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr29, 2, false);
      ctx.R4 = _r415 + 8;
      var _r316 = ctx.R3;
      var _addr30 = _r316;
      Memory.Write32(_addr30, ctx.R0);
      Memory.Write32(_addr30 + 4, ctx.R1);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr30, 2, true);
      ctx.R3 = _r316 + 8;
      var _a24 = ctx.R5;
      var _b24 = 0u;
      var _result25 = _a24 + _b24;
      ctx.N = (int)(_result25) < 0;
      ctx.Z = _result25 == 0;
      ctx.C = _result25 < _a24;
      ctx.V = (((_a24 ^ _result25) & (_b24 ^ _result25)) >> 31) != 0;
      ctx.R0 = _result25;
      ctx.R1 = ctx.R13;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02029f1cu, true);
      ctx.R14 = 0x02029e51;
      Recomp.PushActiveCall(0x02029e50);
      Funcs.FUN_02029F1C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e50)) return;
// FUN_0202A038 runs after FUN_02029F1C with R0 = 0x0212c308, R1 = 0x20000 and R2 = R3 = 0x20000 >>
// 1 = 0x10000, the same four arguments as in the third setup.
L32:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e40u, 7, true);
      ctx.R1 = 2;
      ctx.R1 = ctx.R1 << (int) 16;
      ctx.R2 = ctx.R1 >> 1;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029eb4u);
      ctx.R0 = 0x0212c308;
      var _b25 = ctx.R2;
      var _a25 = 0u;
      var _result26 = _b25 + _a25;
      ctx.N = (int)(_result26) < 0;
      ctx.Z = _result26 == 0;
      ctx.C = _result26 < _b25;
      ctx.V = (((_b25 ^ _result26) & (_a25 ^ _result26)) >> 31) != 0;
      ctx.R3 = _result26;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a038u, true);
      ctx.R14 = 0x02029e5f;
      Recomp.PushActiveCall(0x02029e5e);
      Funcs.FUN_0202A038(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e5e)) return;
// Every path meets here. R5 or 0 goes to R6+20, which completes the five words R6+4 to R6+20, and
// then R6+0 is set to 0.
L33:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02029e40u, 1, true) + CPUTiming.FetchCycles(0x02029e60u, 8, true);
      ctx.R0 = 0;
      Memory.Write32(ctx.R6 + 20, ctx.R5);
      Memory.Write32(ctx.R6, ctx.R0);
      // R1 = 0 << 2 = 0 is a word index scaled by 4, so the next load reads slot 0 of the table at
      // 0x0212c284, which is R6+4, the word the first setup stored. The carry of a left shift by 2
      // is bit 30, here 0.
      var _n16 = ctx.R0 << (int) 2;
      ctx.N = (int)(_n16) < 0;
      ctx.Z = _n16 == 0;
      ctx.C = (ctx.R0 & 0x40000000) != 0;
      ctx.R1 = _n16;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029ed4u);
      ctx.R0 = 0x0212c284;
      // Three dependent loads: the pointer in that slot, the word at offset 0 of what it points
      // to, and the word at offset 8 of that word, which becomes the call target.
      ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
      ctx.R1 = Loads.Word(ctx.R0);
      ctx.R1 = Loads.Word(ctx.R1 + 8);
      // R0 still holds the slot pointer when the target runs through LookupFunc, and bit 0 of the
      // target tells JumpCycles whether it is Thumb code.
      var _target100 = ctx.R1;
      ctx.R14 = 0x02029e71;
      Scheduler.Cycles += CPUTiming.JumpCycles(_target100, (_target100 & 1) != 0);
      ctx.R14 = 0x02029e71;
      Recomp.LookupFunc(_target100)(ctx);
      // A resume at 0x02029e70 continues at L34, straight into the epilogue.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029e70)) return;
// Epilogue: SP += 208 drops the local area, and the six saved words are read back in prologue
// order. The sixth becomes the jump target instead of R14, and SP += 24 restores the caller's SP.
L34:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029e60u, 2, true);
      ctx.R13 = ctx.R13 + 208;
      var _tmp101 = (ctx.R13);
      ctx.R3 = Memory.Read32(_tmp101);
      ctx.R4 = Memory.Read32(_tmp101 + 4);
      ctx.R5 = Memory.Read32(_tmp101 + 8);
      ctx.R6 = Memory.Read32(_tmp101 + 12);
      ctx.R7 = Memory.Read32(_tmp101 + 16);
      var _target102 = Memory.Read32(_tmp101 + 20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp101, 6, false);
      ctx.R13 = ctx.R13 + 24;
      Scheduler.Cycles += CPUTiming.JumpCycles(_target102, (_target102 & 1) != 0);
      // The common case: with bit 0 cleared, the popped word equals the caller's return address,
      // so control leaves through L35.
      if ((_target102 & 0xFFFFFFFEu) == _ret) {
        goto L35;
      }
      // Otherwise, a popped address equal to one of this routine's loop heads, join labels or the
      // final call site continues at that label.
      switch (_target102 & 0xFFFFFFFEu) {
        case 0x02029cc2u:
          goto L5;
        case 0x02029cd0u:
          goto L6;
        case 0x02029cf6u:
          goto L9;
        case 0x02029d20u:
          goto L13;
        case 0x02029d54u:
          goto L16;
        case 0x02029daeu:
          goto L21;
        case 0x02029dd8u:
          goto L25;
        case 0x02029e08u:
          goto L27;
        case 0x02029e32u:
          goto L31;
        case 0x02029e5eu:
          goto L33;
        case 0x02029e70u:
          goto L34;
      }
      // Any other address in [0x02029c7a, 0x02029ed8) lies inside this routine but matches no
      // label, so it throws. The unsigned subtraction makes lower addresses wrap: the entry
      // 0x02029c78 gives 0xFFFFFFFE and skips the throw. By contrast, 0x02029d00 - 0x02029c7a =
      // 134 < 606 throws.
      if ((_target102 & 0xFFFFFFFEu) - 0x02029c7au < 606u) throw Recomp.JumpError("FUN_02029C78", 0x02029e72u, _target102);
      // An address outside the routine is run through IndirectJump, and R14 is saved beforehand so
      // TailJump receives it together with _ret.
      var _t100 = ctx.R14;
      Recomp.IndirectJump(ctx, _target102);
      Recomp.TailJump(ctx, _t100, _ret);
// CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return address on the way out.
L35:
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_target102 & 1) & 1) << 5), 0xFF);
    }
  }
}
