using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
  public static partial class Funcs
  {
    public static partial class Original
    {
      /// <summary>
      /// Fills the record at r0 from the source record at r1. It keeps r4 as the source pointer and
      /// r5 as the destination pointer, and reserves 356 bytes of stack for scratch buffers. The
      /// buffer at sp+0x154 is filled first and then passed as r1 to every FUN_02075EAC call, so it
      /// must stay untouched until the last of those calls.
      /// </summary>
      public static void FUN_020429DC(LibRecomp.RecompContext ctx)
      {
        LibRecomp.ARM9.Recomp.NoteEntry(33827292u);
        // Bit 0 only marks Thumb state, so it is masked off. At exit, the popped return address is
        // compared against this value to tell a normal return from a redirected one.
        uint link = ctx.R14 & ~1u;
        // When the routine is re-entered to resume, control jumps to the label whose address was
        // pending, and the prologue is skipped. Each call-return value here matches the
        // PushActiveCall/TryResumeAt pair of its call site. For example, 33827308 resumes at L0,
        // right after FUN_0203C8C0.
        if (LibRecomp.ARM9.Recomp.HasPendingResume)
        {
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827308u)) goto L0;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827330u)) goto L1;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827358u)) goto L2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827370u)) goto L3;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827382u)) goto L4;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827394u)) goto L5;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827424u)) goto L6;
          // Not every resume point is a call return. 33827432 is the target of the branch at L7,
          // and it also appears in the exit dispatch below.
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827432u)) goto L7;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827448u)) goto L8;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827458u)) goto L9;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827474u)) goto L10;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827484u)) goto L11;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827502u)) goto L12;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827508u)) goto L13;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827528u)) goto L14;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827546u)) goto L15;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827554u)) goto L16;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827572u)) goto L17;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827574u)) goto L18;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827582u)) goto L19;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827592u)) goto L20;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827608u)) goto L21;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827614u)) goto L22;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827626u)) goto L23;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827630u)) goto L24;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827634u)) goto L25;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827648u)) goto L26;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827658u)) goto L27;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827668u)) goto L28;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827684u)) goto L29;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827694u)) goto L30;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827710u)) goto L31;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827720u)) goto L32;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827730u)) goto L33;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827746u)) goto L34;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827756u)) goto L35;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33827772u)) goto L36;
        }
        // Fetch cycles are charged before the block runs. Later, taken branches are charged
        // JumpCycles and fall-throughs are charged FetchCycles.
        Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33827264u, 2, true) + CPUTiming.FetchCycles(33827296u, 6, true));
        // 33827292: push {r4-r7,lr}
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33827292u);
        // Pending scheduler events run before the block once the cycle count reaches NextEvent.
        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33827292u);
        // Emulates push {r4-r7,lr}. The five words go to sp-20 upward in that order, and the
        // epilogue pop reads them back at the same offsets. R13 is lowered only after all five
        // stores.
        uint _t0 = ctx.R13;
        uint _self = _t0 - 20u;
        Memory.Write32(_self + 0u, ctx.R4);
        Memory.Write32(_self + 4u, ctx.R5);
        Memory.Write32(_self + 8u, ctx.R6);
        Memory.Write32(_self + 12u, ctx.R7);
        Memory.Write32(_self + 16u, ctx.R14);
        // Consecutive stores cost less than separate accesses, so the saving is subtracted from
        // the cycle count.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_self, 5, true);
        ctx.R13 = _t0 - 20u;
        // 33827296: sub sp, #0x164
        ctx.R13 = ctx.R13 - 356u;
        // 33827298: mov r4, r1
        ctx.R4 = ctx.R1;
        // 33827300: ldrh r1, [r4]
        ctx.R1 = Loads.Halfword(ctx.R4);
        // add r5, r0, #0
        { uint _a = ctx.R0; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R5 = _r; }
        // 33827302: add r0, sp, #0x154
        ctx.R0 = ctx.R13 + 340u;
        // bl FUN_0203C8C0 [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
        // The return address has bit 0 set so that the callee returns in Thumb state.
        ctx.R14 = 33827309;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827308);
        Funcs.FUN_0203C8C0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If the callee is unwinding and this call site cannot take the resume, return at once and
        // let the unwind propagate to the caller.
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827308u)) return;
        L0:;
        // Destination byte 0 becomes buffer byte 2 minus 11, truncated to 8 bits. For example, 20
        // gives 9, while 5 wraps to 250. Destination word 4 is the source halfword at offset 0.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827296u, 10, true) + CPUTiming.FetchCycles(33827328u, 1, true);
        // add r0, sp, #0x154
        ctx.R0 = ctx.R13 + 340u;
        // ldrb r0, [r0, #2]
        ctx.R0 = Memory.Read8(ctx.R0 + 2u);
        // 33827318: add r6, sp, #0x12c
        ctx.R6 = ctx.R13 + 300u;
        // 33827322: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827312: sub r0, #0xb
        ctx.R0 = ctx.R0 - 11u;
        // 33827314: strb r0, [r5]
        Memory.Write8(ctx.R5, (byte)ctx.R0);
        // ldrh r0, [r4]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
        // 33827320: str r0, [r5, #4]
        Memory.Write32(ctx.R5 + 4u, ctx.R0);
        // 33827324: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827326: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827331;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827330);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827330u)) return;
        L1:;
        // Destination word 8 is the first halfword of the sp+0x12c buffer. Destination words 16
        // and 20 both get source halfword 18. Byte 32 is set to 1.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827328u, 14, true);
        // ldrh r0, [r6]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
        // 33827336: mov r6, #1
        ctx.R6 = 1u;
        // 33827338: add r7, sp, #0x118
        ctx.R7 = ctx.R13 + 280u;
        // 33827332: str r0, [r5, #8]
        Memory.Write32(ctx.R5 + 8u, ctx.R0);
        // 33827342: ldrh r0, [r4, #18]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 18u);
        // 33827334: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827340: str r0, [r5, #20]
        Memory.Write32(ctx.R5 + 20u, ctx.R0);
        // 33827344: str r0, [r5, #16]
        Memory.Write32(ctx.R5 + 16u, ctx.R0);
        // 33827346: add r0, r5, #0
        ctx.R0 = ctx.R5;
        // 33827348: add r0, #0x20
        ctx.R0 = ctx.R0 + 32u;
        // 33827350: strb r6, [r0]
        Memory.Write8(ctx.R0, (byte)ctx.R6);
        // 33827352: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827356: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827359;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827358);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827358u)) return;
        L2:;
        // The halfword is multiplied by 200 and then passed with 100 to FUN_020185E8, which scales
        // it to 200 percent. For example, 50 gives 10000, which becomes 100. Even 65535 × 200 fits
        // in 32 bits.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827328u, 1, true) + CPUTiming.FetchCycles(33827360u, 5, true);
        // 33827358: ldrh r1, [r7, #2]
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2u);
        // 33827360: mov r0, #0xc8
        ctx.R0 = 200u;
        // 33827362: mul r0, r1, r0
        ctx.R0 = unchecked(ctx.R1 * ctx.R0);
        // 33827364: mov r1, #0x64
        { uint _r = 100u; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.R1 = _r; }
        // 33827368: bl FUN_020185E8 (ovl#31+0x4) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
        ctx.R14 = 33827371;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827370);
        Funcs.FUN_020185E8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827370u)) return;
        L3:;
        // 33827372: add r7, sp, #0x104
        Scheduler.Cycles += CPUTiming.FetchCycles(33827360u, 6, true);
        // The 200 percent result returned in r0 goes to destination word 24.
        ctx.R7 = ctx.R13 + 260u;
        // 33827374: str r0, [r5, #24]
        Memory.Write32(ctx.R5 + 24u, ctx.R0);
        // 33827376: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827380: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827382: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827383;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827382);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827382u)) return;
        L4:;
        // 33827384: ldrh r1, [r7, #2]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827360u, 5, true) + CPUTiming.FetchCycles(33827392u, 1, true);
        // Same scheme as above at 70 percent. For example, 50 gives 3500, which becomes 35, stored
        // at destination word 28.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2u);
        // 33827386: mov r0, #0x46
        ctx.R0 = 70u;
        // 33827388: mul r0, r1, r0
        ctx.R0 = unchecked(ctx.R1 * ctx.R0);
        // 33827390: mov r1, #0x64
        { uint _r = 100u; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.R1 = _r; }
        // 33827394: bl FUN_020185E8 (ovl#31+0x4) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
        ctx.R14 = 33827395;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827394);
        Funcs.FUN_020185E8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827394u)) return;
        L5:;
        // Each of source halfwords 12, 10 and 14 is written to two destination words: 60 and 68,
        // 72 and 80, and 84 and 92.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827392u, 15, true);
        // 33827398: str r0, [r5, #28]
        Memory.Write32(ctx.R5 + 28u, ctx.R0);
        // 33827396: ldrh r0, [r4, #12]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12u);
        // 33827400: add r7, sp, #0xf0
        ctx.R7 = ctx.R13 + 240u;
        // 33827402: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827404: str r0, [r5, #68]
        Memory.Write32(ctx.R5 + 68u, ctx.R0);
        // 33827406: str r0, [r5, #60]
        Memory.Write32(ctx.R5 + 60u, ctx.R0);
        // 33827408: ldrh r0, [r4, #10]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10u);
        // 33827410: str r0, [r5, #80]
        Memory.Write32(ctx.R5 + 80u, ctx.R0);
        // 33827412: str r0, [r5, #72]
        Memory.Write32(ctx.R5 + 72u, ctx.R0);
        // 33827414: ldrh r0, [r4, #14]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14u);
        // 33827416: str r0, [r5, #92]
        Memory.Write32(ctx.R5 + 92u, ctx.R0);
        // 33827418: str r0, [r5, #84]
        Memory.Write32(ctx.R5 + 84u, ctx.R0);
        // 33827420: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827424: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827425;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827424);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827424u)) return;
        L6:;
        // 33827426: ldrh r0, [r7, #18]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827424u, 3, true);
        // r6 still holds 1 from before. It drops to 0 only when this halfword is zero, so
        // destination byte 102 ends up as 1 exactly when the halfword is nonzero.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 18u);
        // 33827428: cmp r0, #0
        { uint _r = ctx.R0; ctx.Z = _r == 0u; }
        // 33827430: bne 0x203CA50
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827432u, true);
          goto L7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33827424u, 1, true);
        // 33827436: mov r6, #0
        ctx.R6 = 0u;
        L7:;
        // 33827438: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827424u, 8, true);
        // r6 is reused as a buffer pointer right after this store, so the flag has to be written
        // first.
        ctx.R0 = ctx.R5;
        // 33827440: add r0, #0x66
        ctx.R0 = ctx.R0 + 102u;
        // 33827442: strb r6, [r0]
        Memory.Write8(ctx.R0, (byte)ctx.R6);
        // 33827444: add r6, sp, #0xc8
        ctx.R6 = ctx.R13 + 200u;
        // 33827446: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827450: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827452: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827449;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827448);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827448u)) return;
        L8:;
        // 33827456: add r7, sp, #0xdc
        Scheduler.Cycles += CPUTiming.FetchCycles(33827424u, 4, true) + CPUTiming.FetchCycles(33827456u, 1, true);
        ctx.R7 = ctx.R13 + 220u;
        // 33827458: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827462: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827464: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827459;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827458);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827458u)) return;
        L9:;
        // 33827468: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827456u, 8, true);
        // FUN_020424AC gets pointers to destination bytes 96 and 97, plus one halfword from each
        // of two buffers.
        ctx.R0 = ctx.R5;
        // 33827470: add r1, r5, #0
        ctx.R1 = ctx.R5;
        // 33827472: ldrh r2, [r7, #18]
        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 18u);
        // 33827474: ldrh r3, [r6, #6]
        ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 6u);
        // 33827476: add r0, #0x60
        ctx.R0 = ctx.R0 + 96u;
        // 33827478: add r1, #0x61
        { uint _a = ctx.R1; uint _b = 97u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
        // 33827480: bl FUN_020424AC (block_020424AC) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33825964u, true);
        ctx.R14 = 33827475;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827474);
        Funcs.FUN_020424AC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827474u)) return;
        L10:;
        // 33827484: add r6, sp, #0xb4
        Scheduler.Cycles += CPUTiming.FetchCycles(33827456u, 5, true);
        ctx.R6 = ctx.R13 + 180u;
        // 33827486: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827490: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827492: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827485;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827484);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827484u)) return;
        L11:;
        // 33827496: ldrh r1, [r6, #18]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827456u, 2, true) + CPUTiming.FetchCycles(33827488u, 2, true);
        // This is an unsigned comparison. Destination byte 97 is reset to the source's signed byte
        // 3 only when the buffer halfword is not above source halfword 12.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 18u);
        // 33827498: ldrh r0, [r4, #12]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12u);
        // cmp r1, r0
        { uint _a = ctx.R1; uint _b = ctx.R0; uint _r = _a - _b; ctx.Z = _r == 0u; ctx.C = _a >= _b; }
        // 33827502: bhi 0x203CAC0
        if (ctx.C && !ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827502u, true);
          goto L12;
        }
        // 33827504: ldrb r0, [r4, #3]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827488u, 5, true);
        // The register-offset load is emulated with an index of 3. The signed read followed by a
        // byte store keeps the same 8 bits.
        ctx.R0 = 3u;
        ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
        // 33827506: strb r1, [r5, #97]
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 97u;
        Memory.Write8(ctx.R0, (byte)ctx.R1);
        L12:;
        // 33827508: mov r3, r4
        Scheduler.Cycles += CPUTiming.FetchCycles(33827488u, 3, true);
        // Copies 10 halfwords (20 bytes) of the source into sp+0x140. The level loop edits this
        // copy, not the source.
        ctx.R3 = ctx.R4;
        // 33827510: add r2, sp, #0x140
        ctx.R2 = ctx.R13 + 320u;
        // 33827512: mov r1, #0xa
        ctx.R1 = 10u;
        // The counter runs down from 10 and ends when it reaches zero. Events are checked on every
        // pass.
        L13:;
        Scheduler.Cycles += CPUTiming.FetchCycles(33827488u, 6, true);
        // ldrh r0, [r3]
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33827508u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33827508u);
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R3);
        // 33827516: add r3, #2
        ctx.R3 = ctx.R3 + 2u;
        // 33827518: strh r0, [r2]
        Memory.Write16(ctx.R2, (ushort)ctx.R0);
        // 33827520: add r2, #2
        ctx.R2 = ctx.R2 + 2u;
        // 33827522: sub r1, #1
        { uint _a = ctx.R1; uint _r = _a - 1u; ctx.Z = _r == 0u; ctx.R1 = _r; }
        // 33827524: bne 0x203CB78
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827508u, true);
          goto L13;
        }
        // 33827526: ldrb r6, [r4, #3]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827520u, 4, true);
        // r6 starts at the source's signed byte 3. The copy's byte 3 holds the same value at this
        // point.
        ctx.R0 = 3u;
        ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
        // 33827528: add r7, sp, #0x140
        ctx.R7 = ctx.R13 + 320u;
        // Jumps straight to the test at L18. If byte 3 is already at or above destination byte 97,
        // the loop body never runs.
        Scheduler.Cycles += CPUTiming.JumpCycles(33827574u, true);
        goto L18;
        L14:;
        // Raises the copy's byte 3 by one, wrapping at 8 bits. It then calls FUN_020772E4 with the
        // copy, 1 and 0, and refills the buffer at sp+0xa0.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827520u, 9, true);
        // 33827530: mov r0, #3
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33827528u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33827528u);
        ctx.R0 = 3u;
        // 33827532: ldrb r0, [r7, r0]
        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
        // 33827534: mov r1, #1
        ctx.R1 = 1u;
        // 33827536: mov r2, #0
        ctx.R2 = 0u;
        // 33827538: add r0, r0, #1
        ctx.R0 = unchecked(ctx.R0 + 1u);
        // 33827540: strb r0, [r7, #3]
        Memory.Write8(ctx.R7 + 3u, (byte)ctx.R0);
        // 33827542: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827544: bl FUN_020772E4 (block_020772E4) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34042596u, true);
        ctx.R14 = 33827547;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827546);
        Funcs.FUN_020772E4(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827546u)) return;
        L15:;
        // 33827546: add r0, sp, #0xa0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827520u, 3, true) + CPUTiming.FetchCycles(33827552u, 1, true);
        ctx.R0 = ctx.R13 + 160u;
        // 33827548: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827552: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827555;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827554);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827554u)) return;
        L16:;
        // 33827556: add r0, sp, #0xa0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827552u, 5, true);
        // Compares copy halfword 12 against buffer halfword 18, both unsigned.
        ctx.R0 = ctx.R13 + 160u;
        // 33827558: ldrh r1, [r7, #12]
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 12u);
        // 33827560: ldrh r0, [r0, #18]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 18u);
        // cmp r1, r0
        { uint _a = ctx.R1; uint _b = ctx.R0; uint _r = _a - _b; ctx.Z = _r == 0u; ctx.C = _a >= _b; }
        // 33827564: bls 0x203CBEE
        if (!ctx.C || ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827572u, true);
          goto L17;
        }
        // Once copy halfword 12 exceeds the buffer value, r6 is stored. At that point r6 is one
        // below the copy's byte 3. For example, a source level of 5 that crosses on the first pass
        // stores 5.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827552u, 4, true);
        // 33827568: add r0, r5, #0
        ctx.R0 = ctx.R5;
        // 33827570: add r0, #0x61
        ctx.R0 = ctx.R0 + 97u;
        // 33827572: strb r6, [r0]
        Memory.Write8(ctx.R0, (byte)ctx.R6);
        Scheduler.Cycles += CPUTiming.JumpCycles(33827582u, true);
        goto L19;
        L17:;
        // 33827574: add r6, #1
        Scheduler.Cycles += CPUTiming.FetchCycles(33827552u, 1, true);
        // No crossing yet, so r6 catches up to the copy's byte 3.
        ctx.R6 = unchecked(ctx.R6 + 1u);
        L18:;
        // 33827576: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827552u, 4, true);
        // Signed comparison of r6 against destination byte 97. The loop stops by this test once r6
        // reaches it, and byte 97 is then left unchanged.
        ctx.R0 = ctx.R5;
        // 33827578: add r0, #0x61
        ctx.R0 = ctx.R0 + 97u;
        // 33827580: ldrb r0, [r0]
        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0);
        // 33827582: cmp r6, r0
        { uint _a = ctx.R6; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
        // 33827584: blt 0x203CB9C
        if (ctx.N != ctx.V) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827528u, true);
          goto L14;
        }
        L19:;
        // 33827586: add r6, sp, #0x8c
        Scheduler.Cycles += CPUTiming.FetchCycles(33827552u, 1, true) + CPUTiming.FetchCycles(33827584u, 4, true);
        ctx.R6 = ctx.R13 + 140u;
        // 33827588: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827592: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827594: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827593;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827592);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827592u)) return;
        L20:;
        // 33827596: add r7, sp, #0x78
        Scheduler.Cycles += CPUTiming.FetchCycles(33827584u, 8, true);
        // This difference may wrap below zero. It is later compared as a signed value, so a buffer
        // halfword smaller than source halfword 12 counts as negative.
        ctx.R7 = ctx.R13 + 120u;
        // 33827598: ldrh r1, [r6, #18]
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 18u);
        // 33827600: ldrh r0, [r4, #12]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12u);
        // 33827602: subs r6, r1, r0
        { uint _a = ctx.R1; uint _b = ctx.R0; ctx.R6 = unchecked(_a - _b); }
        // 33827604: add r0, r7, #0
        { uint _a = ctx.R7; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827608: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827610: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827609;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827608);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827608u)) return;
        L21:;
        // 33827614: ldrh r0, [r7, #6]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827584u, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 6u);
        // 33827616: bl FUN_02017D60 (ovl#31+0x4) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33652064u, false);
        ctx.R14 = 33827615;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827614);
        Funcs.FUN_02017D60(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827614u)) return;
        L22:;
        // mov r2, r0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827584u, 1, true) + CPUTiming.FetchCycles(33827616u, 5, true);
        // FUN_02017D60 returns a two-register result, which moves to r2:r3 so that r0:r1 can take
        // the constant pair.
        ctx.R2 = ctx.R0;
        // add r3, r1, #0
        { uint _a = ctx.R1; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R3 = _r; }
        // ldr r0, =0x9999999A
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33827784u);
        ctx.R0 = 2576980378u;
        // ldr r1, =0x3FA99999
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33827788u);
        ctx.R1 = 1068079513u;
        // bl FUN_020178B8 [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33650872u, false);
        ctx.R14 = 33827627;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827626);
        Funcs.FUN_020178B8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827626u)) return;
        L23:;
        // bl FUN_02017C1C [call]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827616u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(33651740u, false);
        ctx.R14 = 33827631;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827630);
        Funcs.FUN_02017C1C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827630u)) return;
        L24:;
        // 33827634: bl 0x20189D8
        Scheduler.Cycles += CPUTiming.FetchCycles(33827616u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
        ctx.R14 = 33827635;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827634);
        Funcs.FUN_020189D8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827634u)) return;
        L25:;
        // Signed comparison. Destination byte 97 is reset to the source's signed byte 3 unless r6
        // is greater than the value returned by FUN_020189D8.
        Scheduler.Cycles += CPUTiming.FetchCycles(33827616u, 2, true);
        // cmp r6, r0
        { uint _a = ctx.R6; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
        // bgt 0x203CC50
        if (!ctx.Z && ctx.N == ctx.V) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827648u, true);
          goto L26;
        }
        // 33827644: ldrb r0, [r4, #3]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827616u, 5, true);
        // r4 still points at the source here. This is the last source read, because r4 is reused
        // as a stack pointer right after L26.
        ctx.R0 = 3u;
        ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
        // 33827646: strb r1, [r5, #97]
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 97u;
        Memory.Write8(ctx.R0, (byte)ctx.R1);
        L26:;
        // 33827648: add r4, sp, #0x64
        Scheduler.Cycles += CPUTiming.FetchCycles(33827648u, 5, true);
        ctx.R4 = ctx.R13 + 100u;
        // 33827650: add r0, r4, #0
        { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827654: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827656: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827659;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827658);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827658u)) return;
        L27:;
        // 33827660: ldrb r0, [r4, #5]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827648u, 4, true);
        // r1 holds 1 and becomes 0 only when the byte is zero. Destination byte 103 ends up 1
        // exactly when byte 5 of the sp+0x64 buffer is nonzero.
        ctx.R0 = Memory.Read8(ctx.R4 + 5u);
        // 33827662: mov r1, #1
        ctx.R1 = 1u;
        // 33827664: cmp r0, #0
        { uint _r = ctx.R0; ctx.Z = _r == 0u; }
        // 33827666: bne 0x203CC70
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827668u, true);
        } else {
        // 33827668: mov r1, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827648u, 1, true);
        ctx.R1 = 0u;
      }
        L28:;
        // 33827670: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827648u, 6, true) + CPUTiming.FetchCycles(33827680u, 2, true);
        ctx.R0 = ctx.R5;
        // 33827672: add r0, #0x67
        ctx.R0 = ctx.R0 + 103u;
        // 33827674: strb r1, [r0]
        Memory.Write8(ctx.R0, (byte)ctx.R1);
        // add r4, sp, #0x3c
        ctx.R4 = ctx.R13 + 60u;
        // 33827678: add r0, r4, #0
        { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827682: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827684: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827685;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827684);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827684u)) return;
        L29:;
        // add r6, sp, #0x50
        Scheduler.Cycles += CPUTiming.FetchCycles(33827680u, 5, true);
        ctx.R6 = ctx.R13 + 80u;
        // 33827690: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827694: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827696: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827695;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827694);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827694u)) return;
        L30:;
        // 33827700: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827680u, 8, true);
        // FUN_020424AC is called again, this time for destination bytes 98 and 99. Its inputs are
        // byte 5 of the sp+0x50 buffer and byte 4 of the sp+0x3c buffer.
        ctx.R0 = ctx.R5;
        // 33827702: add r1, r5, #0
        ctx.R1 = ctx.R5;
        // 33827704: ldrb r2, [r6, #5]
        ctx.R2 = Memory.Read8(ctx.R6 + 5u);
        // 33827706: ldrb r3, [r4, #4]
        ctx.R3 = Memory.Read8(ctx.R4 + 4u);
        // 33827708: add r0, #0x62
        ctx.R0 = ctx.R0 + 98u;
        // 33827710: add r1, #0x63
        { uint _a = ctx.R1; uint _b = 99u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
        // 33827712: bl FUN_020424AC (block_020424AC) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33825964u, true);
        ctx.R14 = 33827711;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827710);
        Funcs.FUN_020424AC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827710u)) return;
        L31:;
        // 33827712: add r4, sp, #0x28
        Scheduler.Cycles += CPUTiming.FetchCycles(33827680u, 1, true) + CPUTiming.FetchCycles(33827712u, 4, true);
        ctx.R4 = ctx.R13 + 40u;
        // 33827714: add r0, r4, #0
        { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827718: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827720: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827721;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827720);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827720u)) return;
        L32:;
        // 33827722: ldrb r0, [r4, #17]
        Scheduler.Cycles += CPUTiming.FetchCycles(33827712u, 4, true);
        // Destination byte 104 becomes 1 exactly when byte 17 of the sp+0x28 buffer is nonzero.
        ctx.R0 = Memory.Read8(ctx.R4 + 17u);
        // 33827724: mov r1, #1
        ctx.R1 = 1u;
        // 33827726: cmp r0, #0
        { uint _r = ctx.R0; ctx.Z = _r == 0u; }
        // 33827728: bne 0x203CCB2
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(33827730u, true);
        } else {
        // 33827730: mov r1, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827712u, 1, true);
        ctx.R1 = 0u;
      }
        L33:;
        // 33827732: add r0, r5, #0
        Scheduler.Cycles += CPUTiming.FetchCycles(33827712u, 7, true) + CPUTiming.FetchCycles(33827744u, 1, true);
        ctx.R0 = ctx.R5;
        // 33827734: add r0, #0x68
        ctx.R0 = ctx.R0 + 104u;
        // 33827736: strb r1, [r0]
        Memory.Write8(ctx.R0, (byte)ctx.R1);
        // 33827738: mov r4, sp
        ctx.R4 = ctx.R13;
        // 33827740: add r0, r4, #0
        { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827744: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827746: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827747;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827746);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827746u)) return;
        L34:;
        // 33827750: add r6, sp, #0x14
        Scheduler.Cycles += CPUTiming.FetchCycles(33827744u, 5, true);
        ctx.R6 = ctx.R13 + 20u;
        // 33827752: add r0, r6, #0
        { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        // 33827756: add r1, sp, #0x154
        ctx.R1 = ctx.R13 + 340u;
        // 33827758: bl FUN_02075EAC (ovl#31+0x28) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
        ctx.R14 = 33827757;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827756);
        Funcs.FUN_02075EAC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827756u)) return;
        L35:;
        // mov r0, r5
        Scheduler.Cycles += CPUTiming.FetchCycles(33827744u, 8, true);
        // r5 is advanced to point at byte 101. The destination pointer is not used again before r5
        // is restored by the pop.
        ctx.R0 = ctx.R5;
        // add r5, #0x65
        ctx.R5 = ctx.R5 + 101u;
        // ldrb r2, [r6, #17]
        ctx.R2 = Memory.Read8(ctx.R6 + 17u);
        // ldrb r3, [r4, #13]
        ctx.R3 = Memory.Read8(ctx.R4 + 13u);
        // add r0, #0x64
        ctx.R0 = ctx.R0 + 100u;
        // add r1, r5, #0
        { uint _a = ctx.R5; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
        // bl FUN_020424E8 (block_020424E8) [call]
        Scheduler.Cycles += CPUTiming.JumpCycles(33826024u, true);
        ctx.R14 = 33827773;
        LibRecomp.ARM9.Recomp.PushActiveCall(33827772);
        Funcs.FUN_020424E8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33827772u)) return;
        L36:;
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33827744u, 2, true) + CPUTiming.FetchCycles(33827776u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33827792u);
        // ldr r0, =0x021A4868
        // 33827790: movs r1, #0x6a
        ctx.R0 = 35276904u;
        // After all calls, the word 106 is stored at a fixed address. The flags follow from the
        // movs, so N and Z are both clear.
        uint t_33827790 = 106u;
        { ctx.N = (int)t_33827790 < 0; ctx.Z = t_33827790 == 0u; ctx.R1 = t_33827790; }
        // 33827792: str r1, [r0]
        Memory.Write32(ctx.R0, ctx.R1);
        // 33827794: add sp, #0x164
        ctx.R13 = ctx.R13 + 356u;
        // 33827796: ldr r4, [sp, #0]
        uint _t1 = ctx.R13;
        // Emulates the pop. r4-r7 come back from the same offsets the prologue used, and the saved
        // lr goes into a temporary to be checked before returning.
        uint t_33827796 = _t1;
        ctx.R4 = Memory.Read32(t_33827796);
        ctx.R5 = Memory.Read32(t_33827796 + 4u);
        ctx.R6 = Memory.Read32(t_33827796 + 8u);
        ctx.R7 = Memory.Read32(t_33827796 + 12u);
        uint t_33827812 = Memory.Read32(t_33827796 + 16u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(t_33827796, 5, false);
        ctx.R13 = _t1 + 20u;
        // 33827798: ldr r5, [sp, #4]
        // 33827800: ldr r6, [sp, #8]
        // 33827802: ldr r7, [sp, #0xc]
        // 33827804: ldr r14, [sp, #0x10]
        // 33827806: add sp, #0x14
        // 33827808: bx r14
        Scheduler.Cycles += CPUTiming.JumpCycles(t_33827812, (t_33827812 & 1u) != 0u);
        // A popped address that differs from the entry link means the return was redirected.
        // Addresses that match an internal branch target continue at that label.
        if ((t_33827812 & ~1u) != link) {
          if ((t_33827812 & ~1u) == 33827432u) goto L7;
          if ((t_33827812 & ~1u) == 33827502u) goto L12;
          if ((t_33827812 & ~1u) == 33827508u) goto L13;
          if ((t_33827812 & ~1u) == 33827528u) goto L14;
          if ((t_33827812 & ~1u) == 33827572u) goto L17;
          if ((t_33827812 & ~1u) == 33827574u) goto L18;
          if ((t_33827812 & ~1u) == 33827582u) goto L19;
          if ((t_33827812 & ~1u) == 33827648u) goto L26;
          if ((t_33827812 & ~1u) == 33827668u) goto L28;
          if ((t_33827812 & ~1u) == 33827730u) goto L33;
          // Any other address inside this routine's body has no label to resume at, so it raises a
          // jump error.
          if ((t_33827812 & ~1u) >= 33827294u && (t_33827812 & ~1u) < 33827796u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020429DC", 33827780u, t_33827812);
          // Addresses outside the routine go through the indirect-jump path, with the current R14
          // and the entry link passed on for the tail jump.
          uint _lr = ctx.R14;
          LibRecomp.ARM9.Recomp.IndirectJump(ctx, t_33827812);
          LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, link);
        }
        // On a normal return, the CPSR Thumb bit (bit 5) is taken from bit 0 of the popped return address.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t_33827812 & 1u) << 5), 0xFF);
      }
    }
  }
}
