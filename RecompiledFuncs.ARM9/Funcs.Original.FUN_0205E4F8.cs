using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0205E4F8 — THUMB, segment ARM9.
        //   -> FUN_020622DC   ; FUN_020D217C   ; FUN_02026CE8   ; FUN_0202A15C   ; FUN_0202F3DC   ; 
        public static void FUN_0205E4F8(RecompContext ctx)
        {
            /* 0x0205E4F8 */ Recomp.NoteEntry(0x0205E4F8u);
            /* 0x0205E4F8 */ uint fn0205E4F8_retAddr = ctx.R14 & ~1u;
            /* 0x0205E4F8 */ if (Recomp.HasPendingResume)
            /* 0x0205E4F8 */ {
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E510u)) { goto target0; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E512u)) { goto target1; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E51Cu)) { goto target2; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E51Eu)) { goto target3; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E530u)) { goto target4; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E532u)) { goto target5; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E53Eu)) { goto target6; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E548u)) { goto target7; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E556u)) { goto target8; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E560u)) { goto target9; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E564u)) { goto target10; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E56Cu)) { goto target11; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E570u)) { goto target12; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E57Eu)) { goto target13; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E588u)) { goto target14; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E592u)) { goto target15; }
            /* 0x0205E4F8 */     if (Recomp.TakePendingResume(0x0205E59Cu)) { goto target16; }
            /* 0x0205E4F8 */ }
            /* 0x0205E4F8 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E4E0u, 4, true) + CPUTiming.FetchCycles(0x0205E500u, 6, true);
            /* 0x0205E4F8 */ Recomp.NoteBlock(ctx, 0x0205E4F8u);
            /* 0x0205E4F8 */ if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0205E4F8u); }
            /* 0x0205E4F8 */ /* 0x0205E4F8 push	{r4, r5, r6, r14} */
            /* 0x0205E4F8 */ uint _t0 = ctx.R13;
            /* 0x0205E4F8 */ uint _t1 = _t0 - 0x10;
            /* 0x0205E4F8 */ Write32(_t1, ctx.R4);
            /* 0x0205E4F8 */ Write32(_t1 + 4, ctx.R5);
            /* 0x0205E4F8 */ Write32(_t1 + 8, ctx.R6);
            /* 0x0205E4F8 */ Write32(_t1 + 12, ctx.R14);
            /* 0x0205E4F8 */ Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 4, true);
            /* 0x0205E4F8 */ ctx.R13 = _t0 - 0x10;
            /* 0x0205E4FA */ /* 0x0205E4FA mov	r5, r0 */
            /* 0x0205E4FA */ ctx.R5 = ctx.R0;
            /* 0x0205E4FC */ /* 0x0205E4FC ldr	r0, [pc, #0xa0] */
            /* 0x0205E4FC */ Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E5A0u);
            /* 0x0205E4FC */ ctx.R0 = 0x0219C078u;
            /* 0x0205E4FE */ /* 0x0205E4FE ldr	r4, [pc, #0xa4] */
            /* 0x0205E4FE */ Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E5A4u);
            /* 0x0205E4FE */ ctx.R4 = 0x0219C0F8u;
            /* 0x0205E500 */ /* 0x0205E500 ldr	r1, [r0, #0x74] */
            /* 0x0205E500 */ ctx.R1 = Word(ctx.R0 + 0x74u);
            /* 0x0205E502 */ /* 0x0205E502 ldr	r2, [r0, #0x74] */
            /* 0x0205E502 */ ctx.R2 = Word(ctx.R0 + 0x74u);
            /* 0x0205E504 */ /* 0x0205E504 mov	r0, #2 */
            /* 0x0205E504 */ ctx.R0 = 2;
            /* 0x0205E506 */ /* 0x0205E506 lsl	r0, r0, #0xe */
            /* 0x0205E506 */ ctx.R0 = ctx.R0 << 14;
            /* 0x0205E508 */ /* 0x0205E508 tst	r0, r2 */
            /* 0x0205E508 */ uint _t2 = ctx.R0 & ctx.R2;
            /* 0x0205E508 */ ctx.Z = _t2 == 0;
            /* 0x0205E50A */ /* 0x0205E50A beq	#0x205e510 */
            /* 0x0205E50A */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E510u, true); goto target0; }
            /* 0x0205E50C */ /* 0x0205E50C mov	r0, #1 */
            /* 0x0205E50C */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E500u, 2, true);
            /* 0x0205E50C */ ctx.R0 = 1;
            /* 0x0205E50E */ /* 0x0205E50E b	#0x205e512 */
            /* 0x0205E50E */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E512u, true);
            /* 0x0205E50E */ goto target1;
            /* 0x0205E510 */ target0:
            /* 0x0205E510 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E500u, 1, true);
            /* 0x0205E510 */ /* 0x0205E510 mov	r0, #0 */
            /* 0x0205E510 */ ctx.R0 = 0;
            /* 0x0205E512 */ target1:
            /* 0x0205E512 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E500u, 2, true);
            /* 0x0205E512 */ /* 0x0205E512 cmp	r0, #0 */
            /* 0x0205E512 */ uint _t3 = ctx.R0;
            /* 0x0205E512 */ uint _t4 = 0;
            /* 0x0205E512 */ uint _t5 = _t3 - _t4;
            /* 0x0205E512 */ ctx.Z = _t5 == 0;
            /* 0x0205E512 */ ctx.C = _t3 >= _t4;
            /* 0x0205E512 */ ctx.V = ((_t3 ^ _t4) & (_t3 ^ _t5)) >> 31 != 0;
            /* 0x0205E514 */ /* 0x0205E514 beq	#0x205e51e */
            /* 0x0205E514 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E51Eu, true); goto target3; }
            /* 0x0205E516 */ /* 0x0205E516 mov	r0, #0 */
            /* 0x0205E516 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E500u, 3, true);
            /* 0x0205E516 */ uint _t6 = 0u;
            /* 0x0205E516 */ ctx.N = (_t6 >> 31) != 0;
            /* 0x0205E516 */ ctx.Z = _t6 == 0;
            /* 0x0205E516 */ ctx.R0 = _t6;
            /* 0x0205E518 */ /* 0x0205E518 bl	#0x20622dc */
            /* 0x0205E518 */ Scheduler.Cycles += CPUTiming.JumpCycles(0x020622DCu, true);
            /* 0x0205E518 */ ctx.R14 = 0x0205E51Du;
            /* 0x0205E518 */ Recomp.PushActiveCall(0x0205E51Cu);
            /* 0x0205E518 */ Funcs.FUN_020622DC(ctx);
            /* 0x0205E518 */ Recomp.PopActiveCall();
            /* 0x0205E518 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E51Cu)) { return; }
            /* 0x0205E51C */ target2:
            /* 0x0205E51C */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205E500u, 1, true);
            /* 0x0205E51C */ /* 0x0205E51C pop	{r4, r5, r6, pc} */
            /* 0x0205E51C */ uint _t7 = ctx.R13;
            /* 0x0205E51C */ uint _t8 = _t7;
            /* 0x0205E51C */ ctx.R4 = Read32(_t8);
            /* 0x0205E51C */ ctx.R5 = Read32(_t8 + 4);
            /* 0x0205E51C */ ctx.R6 = Read32(_t8 + 8);
            /* 0x0205E51C */ uint _t9 = Read32(_t8 + 12);
            /* 0x0205E51C */ Scheduler.Cycles -= CPUTiming.SequentialSaving(_t8, 4, false);
            /* 0x0205E51C */ ctx.R13 = _t7 + 0x10;
            /* 0x0205E51C */ Scheduler.Cycles += CPUTiming.JumpCycles(_t9, (_t9 & 1) != 0);
            /* 0x0205E51C */ if (((_t9 & ~1u)) != fn0205E4F8_retAddr)
            /* 0x0205E51C */ {
            /* 0x0205E51C */     uint switchTarget86 = _t9 & ~1u;
            /* 0x0205E51C */     if (switchTarget86 <= 0x0205E53Eu)
            /* 0x0205E51C */     {
            /* 0x0205E51C */         switch (switchTarget86)
            /* 0x0205E51C */         {
            /* 0x0205E51C */             case 0x0205E510u: goto target0;
            /* 0x0205E51C */             case 0x0205E512u: goto target1;
            /* 0x0205E51C */             case 0x0205E51Eu: goto target3;
            /* 0x0205E51C */             case 0x0205E530u: goto target4;
            /* 0x0205E51C */             case 0x0205E532u: goto target5;
            /* 0x0205E51C */             case 0x0205E53Eu: goto target6;
            /* 0x0205E51C */         }
            /* 0x0205E51C */         goto switch_default87;
            /* 0x0205E51C */     }
            /* 0x0205E51C */     if (switchTarget86 <= 0x0205E564u)
            /* 0x0205E51C */     {
            /* 0x0205E51C */         switch (switchTarget86)
            /* 0x0205E51C */         {
            /* 0x0205E51C */             case 0x0205E548u: goto target7;
            /* 0x0205E51C */             case 0x0205E556u: goto target8;
            /* 0x0205E51C */             case 0x0205E564u: goto target10;
            /* 0x0205E51C */         }
            /* 0x0205E51C */         goto switch_default87;
            /* 0x0205E51C */     }
            /* 0x0205E51C */     if (switchTarget86 <= 0x0205E588u)
            /* 0x0205E51C */     {
            /* 0x0205E51C */         switch (switchTarget86)
            /* 0x0205E51C */         {
            /* 0x0205E51C */             case 0x0205E57Eu: goto target13;
            /* 0x0205E51C */             case 0x0205E588u: goto target14;
            /* 0x0205E51C */         }
            /* 0x0205E51C */         goto switch_default87;
            /* 0x0205E51C */     }
            /* 0x0205E51C */     switch (switchTarget86)
            /* 0x0205E51C */     {
            /* 0x0205E51C */         case 0x0205E592u: goto target15;
            /* 0x0205E51C */         case 0x0205E59Cu: goto target16;
            /* 0x0205E51C */     }
            /* 0x0205E51C */     switch_default87:
            /* 0x0205E51C */     if (switchTarget86 - 0x0205E4FAu < 0xAEu) { throw Recomp.JumpError("FUN_0205E4F8", 0x0205E51Cu, _t9); }
            /* 0x0205E51C */     uint _t10 = ctx.R14;
            /* 0x0205E51C */     Recomp.IndirectJump(ctx, _t9);
            /* 0x0205E51C */     Recomp.TailJump(ctx, _t10, fn0205E4F8_retAddr);
            /* 0x0205E51C */ }
            /* 0x0205E51C */ ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t9 & 1u) << 5), 0xFF);
            /* 0x0205E51C */ return;
            /* 0x0205E51E */ target3:
            /* 0x0205E51E */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E500u, 1, true) + CPUTiming.FetchCycles(0x0205E520u, 3, true);
            /* 0x0205E51E */ /* 0x0205E51E ldr	r0, [pc, #0x80] */
            /* 0x0205E51E */ Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E5A0u);
            /* 0x0205E51E */ ctx.R0 = 0x0219C078u;
            /* 0x0205E520 */ /* 0x0205E520 ldr	r0, [r0, #0x58] */
            /* 0x0205E520 */ ctx.R0 = Word(ctx.R0 + 0x58u);
            /* 0x0205E522 */ /* 0x0205E522 cmp	r0, #0 */
            /* 0x0205E522 */ uint _t11 = ctx.R0;
            /* 0x0205E522 */ ctx.Z = _t11 == 0;
            /* 0x0205E524 */ /* 0x0205E524 beq	#0x205e556 */
            /* 0x0205E524 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E556u, true); goto target8; }
            /* 0x0205E526 */ /* 0x0205E526 mov	r2, #0x20 */
            /* 0x0205E526 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 3, true);
            /* 0x0205E526 */ ctx.R2 = 32;
            /* 0x0205E528 */ /* 0x0205E528 tst	r1, r2 */
            /* 0x0205E528 */ uint _t12 = ctx.R1 & ctx.R2;
            /* 0x0205E528 */ ctx.Z = _t12 == 0;
            /* 0x0205E52A */ /* 0x0205E52A bne	#0x205e530 */
            /* 0x0205E52A */ if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E530u, true); goto target4; }
            /* 0x0205E52C */ /* 0x0205E52C mov	r1, #1 */
            /* 0x0205E52C */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 2, true);
            /* 0x0205E52C */ ctx.R1 = 1;
            /* 0x0205E52E */ /* 0x0205E52E b	#0x205e532 */
            /* 0x0205E52E */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E532u, true);
            /* 0x0205E52E */ goto target5;
            /* 0x0205E530 */ target4:
            /* 0x0205E530 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 1, true);
            /* 0x0205E530 */ /* 0x0205E530 mov	r1, #0 */
            /* 0x0205E530 */ ctx.R1 = 0;
            /* 0x0205E532 */ target5:
            /* 0x0205E532 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 2, true);
            /* 0x0205E532 */ /* 0x0205E532 cmp	r1, #0 */
            /* 0x0205E532 */ uint _t13 = ctx.R1;
            /* 0x0205E532 */ uint _t14 = 0;
            /* 0x0205E532 */ uint _t15 = _t13 - _t14;
            /* 0x0205E532 */ ctx.Z = _t15 == 0;
            /* 0x0205E532 */ ctx.C = _t13 >= _t14;
            /* 0x0205E532 */ ctx.V = ((_t13 ^ _t14) & (_t13 ^ _t15)) >> 31 != 0;
            /* 0x0205E534 */ /* 0x0205E534 beq	#0x205e556 */
            /* 0x0205E534 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E556u, true); goto target8; }
            /* 0x0205E536 */ /* 0x0205E536 ldr	r2, [r0, #0] */
            /* 0x0205E536 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 4, true);
            /* 0x0205E536 */ ctx.R2 = Word(ctx.R0);
            /* 0x0205E538 */ /* 0x0205E538 mov	r1, #0 */
            /* 0x0205E538 */ uint _t16 = 0u;
            /* 0x0205E538 */ ctx.N = (_t16 >> 31) != 0;
            /* 0x0205E538 */ ctx.Z = _t16 == 0;
            /* 0x0205E538 */ ctx.R1 = _t16;
            /* 0x0205E53A */ /* 0x0205E53A ldr	r2, [r2, #0x14] */
            /* 0x0205E53A */ ctx.R2 = Word(ctx.R2 + 0x14u);
            /* 0x0205E53C */ /* 0x0205E53C blx	r2 */
            /* 0x0205E53C */ uint _t17 = ctx.R2;
            /* 0x0205E53C */ ctx.R14 = 0x0205E53Fu;
            /* 0x0205E53C */ Scheduler.Cycles += CPUTiming.JumpCycles(_t17, (_t17 & 1) != 0);
            /* 0x0205E53C */ ctx.R14 = 0x0205E53Fu;
            /* 0x0205E53C */ Recomp.LookupFunc(_t17).Invoke(ctx);
            /* 0x0205E53C */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E53Eu)) { return; }
            /* 0x0205E53E */ target6:
            /* 0x0205E53E */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E520u, 1, true) + CPUTiming.FetchCycles(0x0205E540u, 4, true);
            /* 0x0205E53E */ /* 0x0205E53E ldr	r6, [pc, #0x60] */
            /* 0x0205E53E */ Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E5A0u);
            /* 0x0205E53E */ ctx.R6 = 0x0219C078u;
            /* 0x0205E540 */ /* 0x0205E540 ldr	r0, [r6, #0x58] */
            /* 0x0205E540 */ ctx.R0 = Word(ctx.R6 + 0x58u);
            /* 0x0205E542 */ /* 0x0205E542 ldr	r1, [r0, #0] */
            /* 0x0205E542 */ ctx.R1 = Word(ctx.R0);
            /* 0x0205E544 */ /* 0x0205E544 ldr	r1, [r1, #0x38] */
            /* 0x0205E544 */ ctx.R1 = Word(ctx.R1 + 0x38u);
            /* 0x0205E546 */ /* 0x0205E546 blx	r1 */
            /* 0x0205E546 */ uint _t18 = ctx.R1;
            /* 0x0205E546 */ ctx.R14 = 0x0205E549u;
            /* 0x0205E546 */ Scheduler.Cycles += CPUTiming.JumpCycles(_t18, (_t18 & 1) != 0);
            /* 0x0205E546 */ ctx.R14 = 0x0205E549u;
            /* 0x0205E546 */ Recomp.LookupFunc(_t18).Invoke(ctx);
            /* 0x0205E546 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E548u)) { return; }
            /* 0x0205E548 */ target7:
            /* 0x0205E548 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E540u, 7, true);
            /* 0x0205E548 */ /* 0x0205E548 ldr	r1, [r6, #0x74] */
            /* 0x0205E548 */ ctx.R1 = Word(ctx.R6 + 0x74u);
            /* 0x0205E54A */ /* 0x0205E54A mov	r0, #0x20 */
            /* 0x0205E54A */ ctx.R0 = 32;
            /* 0x0205E54C */ /* 0x0205E54C orr	r0, r1 */
            /* 0x0205E54C */ ctx.R0 = ctx.R0 | ctx.R1;
            /* 0x0205E54E */ /* 0x0205E54E str	r0, [r6, #0x74] */
            /* 0x0205E54E */ Write32(ctx.R6 + 0x74u, ctx.R0);
            /* 0x0205E550 */ /* 0x0205E550 mov	r0, #0 */
            /* 0x0205E550 */ uint _t19 = 0u;
            /* 0x0205E550 */ ctx.N = (_t19 >> 31) != 0;
            /* 0x0205E550 */ ctx.Z = _t19 == 0;
            /* 0x0205E550 */ ctx.R0 = _t19;
            /* 0x0205E552 */ /* 0x0205E552 bl	#0x20d217c */
            /* 0x0205E552 */ Scheduler.Cycles += CPUTiming.JumpCycles(0x020D217Cu, true);
            /* 0x0205E552 */ ctx.R14 = 0x0205E557u;
            /* 0x0205E552 */ Recomp.PushActiveCall(0x0205E556u);
            /* 0x0205E552 */ Funcs.FUN_020D217C(ctx);
            /* 0x0205E552 */ Recomp.PopActiveCall();
            /* 0x0205E552 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E556u)) { return; }
            /* 0x0205E556 */ target8:
            /* 0x0205E556 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E540u, 3, true);
            /* 0x0205E556 */ /* 0x0205E556 ldr	r0, [r4, #0x1c] */
            /* 0x0205E556 */ ctx.R0 = Word(ctx.R4 + 0x1Cu);
            /* 0x0205E558 */ /* 0x0205E558 cmp	r0, #0 */
            /* 0x0205E558 */ uint _t20 = ctx.R0;
            /* 0x0205E558 */ uint _t21 = 0;
            /* 0x0205E558 */ uint _t22 = _t20 - _t21;
            /* 0x0205E558 */ ctx.N = (_t22 >> 31) != 0;
            /* 0x0205E558 */ ctx.Z = _t22 == 0;
            /* 0x0205E558 */ ctx.C = _t20 >= _t21;
            /* 0x0205E558 */ ctx.V = ((_t20 ^ _t21) & (_t20 ^ _t22)) >> 31 != 0;
            /* 0x0205E55A */ /* 0x0205E55A beq	#0x205e564 */
            /* 0x0205E55A */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E564u, true); goto target10; }
            /* 0x0205E55C */ /* 0x0205E55C bl	#0x2026ce8 */
            /* 0x0205E55C */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E540u, 2, true);
            /* 0x0205E55C */ Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            /* 0x0205E55C */ ctx.R14 = 0x0205E561u;
            /* 0x0205E55C */ Recomp.PushActiveCall(0x0205E560u);
            /* 0x0205E55C */ Funcs.FUN_02026CE8(ctx);
            /* 0x0205E55C */ Recomp.PopActiveCall();
            /* 0x0205E55C */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E560u)) { return; }
            /* 0x0205E560 */ target9:
            /* 0x0205E560 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 2, true);
            /* 0x0205E560 */ /* 0x0205E560 mov	r0, #0 */
            /* 0x0205E560 */ ctx.R0 = 0;
            /* 0x0205E562 */ /* 0x0205E562 str	r0, [r4, #0x1c] */
            /* 0x0205E562 */ Write32(ctx.R4 + 0x1Cu, ctx.R0);
            /* 0x0205E564 */ target10:
            /* 0x0205E564 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 2, true);
            /* 0x0205E564 */ /* 0x0205E564 cmp	r5, #0 */
            /* 0x0205E564 */ uint _t23 = ctx.R5;
            /* 0x0205E564 */ uint _t24 = 0;
            /* 0x0205E564 */ uint _t25 = _t23 - _t24;
            /* 0x0205E564 */ ctx.N = (_t25 >> 31) != 0;
            /* 0x0205E564 */ ctx.Z = _t25 == 0;
            /* 0x0205E564 */ ctx.C = _t23 >= _t24;
            /* 0x0205E564 */ ctx.V = ((_t23 ^ _t24) & (_t23 ^ _t25)) >> 31 != 0;
            /* 0x0205E566 */ /* 0x0205E566 beq	#0x205e59c */
            /* 0x0205E566 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E59Cu, true); goto target16; }
            /* 0x0205E568 */ /* 0x0205E568 bl	#0x202a15c */
            /* 0x0205E568 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 2, true);
            /* 0x0205E568 */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A15Cu, true);
            /* 0x0205E568 */ ctx.R14 = 0x0205E56Du;
            /* 0x0205E568 */ Recomp.PushActiveCall(0x0205E56Cu);
            /* 0x0205E568 */ Funcs.FUN_0202A15C(ctx);
            /* 0x0205E568 */ Recomp.PopActiveCall();
            /* 0x0205E568 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E56Cu)) { return; }
            /* 0x0205E56C */ target11:
            /* 0x0205E56C */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 2, true);
            /* 0x0205E56C */ /* 0x0205E56C bl	#0x202a15c */
            /* 0x0205E56C */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A15Cu, true);
            /* 0x0205E56C */ ctx.R14 = 0x0205E571u;
            /* 0x0205E56C */ Recomp.PushActiveCall(0x0205E570u);
            /* 0x0205E56C */ Funcs.FUN_0202A15C(ctx);
            /* 0x0205E56C */ Recomp.PopActiveCall();
            /* 0x0205E56C */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E570u)) { return; }
            /* 0x0205E570 */ target12:
            /* 0x0205E570 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 3, true);
            /* 0x0205E570 */ /* 0x0205E570 ldr	r0, [r4, #0x38] */
            /* 0x0205E570 */ ctx.R0 = Word(ctx.R4 + 0x38u);
            /* 0x0205E572 */ /* 0x0205E572 cmp	r0, #0 */
            /* 0x0205E572 */ uint _t26 = ctx.R0;
            /* 0x0205E572 */ ctx.Z = _t26 == 0;
            /* 0x0205E574 */ /* 0x0205E574 beq	#0x205e57e */
            /* 0x0205E574 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E57Eu, true); goto target13; }
            /* 0x0205E576 */ /* 0x0205E576 add	r0, #0x94 */
            /* 0x0205E576 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 4, true);
            /* 0x0205E576 */ uint _t27 = ctx.R0;
            /* 0x0205E576 */ uint _t28 = 0x94;
            /* 0x0205E576 */ uint _t29 = _t27 + _t28;
            /* 0x0205E576 */ ctx.N = (_t29 >> 31) != 0;
            /* 0x0205E576 */ ctx.Z = _t29 == 0;
            /* 0x0205E576 */ ctx.C = _t29 < _t27;
            /* 0x0205E576 */ ctx.V = ((_t27 ^ _t29) & (_t28 ^ _t29)) >> 31 != 0;
            /* 0x0205E576 */ ctx.R0 = _t29;
            /* 0x0205E578 */ /* 0x0205E578 ldr	r0, [r0, #0] */
            /* 0x0205E578 */ ctx.R0 = Word(ctx.R0);
            /* 0x0205E57A */ /* 0x0205E57A bl	#0x202f3dc */
            /* 0x0205E57A */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F3DCu, true);
            /* 0x0205E57A */ ctx.R14 = 0x0205E57Fu;
            /* 0x0205E57A */ Recomp.PushActiveCall(0x0205E57Eu);
            /* 0x0205E57A */ Funcs.FUN_0202F3DC(ctx);
            /* 0x0205E57A */ Recomp.PopActiveCall();
            /* 0x0205E57A */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E57Eu)) { return; }
            /* 0x0205E57E */ target13:
            /* 0x0205E57E */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E560u, 1, true) + CPUTiming.FetchCycles(0x0205E580u, 2, true);
            /* 0x0205E57E */ /* 0x0205E57E ldr	r0, [r4, #0x20] */
            /* 0x0205E57E */ ctx.R0 = Word(ctx.R4 + 0x20u);
            /* 0x0205E580 */ /* 0x0205E580 cmp	r0, #0 */
            /* 0x0205E580 */ uint _t30 = ctx.R0;
            /* 0x0205E580 */ uint _t31 = 0;
            /* 0x0205E580 */ uint _t32 = _t30 - _t31;
            /* 0x0205E580 */ ctx.N = (_t32 >> 31) != 0;
            /* 0x0205E580 */ ctx.Z = _t32 == 0;
            /* 0x0205E580 */ ctx.C = _t30 >= _t31;
            /* 0x0205E580 */ ctx.V = ((_t30 ^ _t31) & (_t30 ^ _t32)) >> 31 != 0;
            /* 0x0205E582 */ /* 0x0205E582 beq	#0x205e588 */
            /* 0x0205E582 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E588u, true); goto target14; }
            /* 0x0205E584 */ /* 0x0205E584 bl	#0x202f3dc */
            /* 0x0205E584 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E580u, 2, true);
            /* 0x0205E584 */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F3DCu, true);
            /* 0x0205E584 */ ctx.R14 = 0x0205E589u;
            /* 0x0205E584 */ Recomp.PushActiveCall(0x0205E588u);
            /* 0x0205E584 */ Funcs.FUN_0202F3DC(ctx);
            /* 0x0205E584 */ Recomp.PopActiveCall();
            /* 0x0205E584 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E588u)) { return; }
            /* 0x0205E588 */ target14:
            /* 0x0205E588 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E580u, 3, true);
            /* 0x0205E588 */ /* 0x0205E588 ldr	r0, [r4, #0x40] */
            /* 0x0205E588 */ ctx.R0 = Word(ctx.R4 + 0x40u);
            /* 0x0205E58A */ /* 0x0205E58A cmp	r0, #0 */
            /* 0x0205E58A */ uint _t33 = ctx.R0;
            /* 0x0205E58A */ uint _t34 = 0;
            /* 0x0205E58A */ uint _t35 = _t33 - _t34;
            /* 0x0205E58A */ ctx.N = (_t35 >> 31) != 0;
            /* 0x0205E58A */ ctx.Z = _t35 == 0;
            /* 0x0205E58A */ ctx.C = _t33 >= _t34;
            /* 0x0205E58A */ ctx.V = ((_t33 ^ _t34) & (_t33 ^ _t35)) >> 31 != 0;
            /* 0x0205E58C */ /* 0x0205E58C beq	#0x205e592 */
            /* 0x0205E58C */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E592u, true); goto target15; }
            /* 0x0205E58E */ /* 0x0205E58E bl	#0x202f3dc */
            /* 0x0205E58E */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E580u, 2, true);
            /* 0x0205E58E */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F3DCu, true);
            /* 0x0205E58E */ ctx.R14 = 0x0205E593u;
            /* 0x0205E58E */ Recomp.PushActiveCall(0x0205E592u);
            /* 0x0205E58E */ Funcs.FUN_0202F3DC(ctx);
            /* 0x0205E58E */ Recomp.PopActiveCall();
            /* 0x0205E58E */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E592u)) { return; }
            /* 0x0205E592 */ target15:
            /* 0x0205E592 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E580u, 3, true);
            /* 0x0205E592 */ /* 0x0205E592 ldr	r0, [r4, #0x44] */
            /* 0x0205E592 */ ctx.R0 = Word(ctx.R4 + 0x44u);
            /* 0x0205E594 */ /* 0x0205E594 cmp	r0, #0 */
            /* 0x0205E594 */ uint _t36 = ctx.R0;
            /* 0x0205E594 */ uint _t37 = 0;
            /* 0x0205E594 */ uint _t38 = _t36 - _t37;
            /* 0x0205E594 */ ctx.N = (_t38 >> 31) != 0;
            /* 0x0205E594 */ ctx.Z = _t38 == 0;
            /* 0x0205E594 */ ctx.C = _t36 >= _t37;
            /* 0x0205E594 */ ctx.V = ((_t36 ^ _t37) & (_t36 ^ _t38)) >> 31 != 0;
            /* 0x0205E596 */ /* 0x0205E596 beq	#0x205e59c */
            /* 0x0205E596 */ if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E59Cu, true); goto target16; }
            /* 0x0205E598 */ /* 0x0205E598 bl	#0x202f3dc */
            /* 0x0205E598 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E580u, 2, true);
            /* 0x0205E598 */ Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F3DCu, true);
            /* 0x0205E598 */ ctx.R14 = 0x0205E59Du;
            /* 0x0205E598 */ Recomp.PushActiveCall(0x0205E59Cu);
            /* 0x0205E598 */ Funcs.FUN_0202F3DC(ctx);
            /* 0x0205E598 */ Recomp.PopActiveCall();
            /* 0x0205E598 */ if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E59Cu)) { return; }
            /* 0x0205E59C */ target16:
            /* 0x0205E59C */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205E580u, 1, true);
            /* 0x0205E59C */ /* 0x0205E59C pop	{r4, r5, r6, pc} */
            /* 0x0205E59C */ uint _t39 = ctx.R13;
            /* 0x0205E59C */ uint _t40 = _t39;
            /* 0x0205E59C */ ctx.R4 = Read32(_t40);
            /* 0x0205E59C */ ctx.R5 = Read32(_t40 + 4);
            /* 0x0205E59C */ ctx.R6 = Read32(_t40 + 8);
            /* 0x0205E59C */ uint _t41 = Read32(_t40 + 12);
            /* 0x0205E59C */ Scheduler.Cycles -= CPUTiming.SequentialSaving(_t40, 4, false);
            /* 0x0205E59C */ ctx.R13 = _t39 + 0x10;
            /* 0x0205E59C */ Scheduler.Cycles += CPUTiming.JumpCycles(_t41, (_t41 & 1) != 0);
            /* 0x0205E59C */ if (((_t41 & ~1u)) != fn0205E4F8_retAddr)
            /* 0x0205E59C */ {
            /* 0x0205E59C */     uint switchTarget88 = _t41 & ~1u;
            /* 0x0205E59C */     if (switchTarget88 <= 0x0205E53Eu)
            /* 0x0205E59C */     {
            /* 0x0205E59C */         if (switchTarget88 <= 0x0205E51Eu)
            /* 0x0205E59C */         {
            /* 0x0205E59C */             switch (switchTarget88)
            /* 0x0205E59C */             {
            /* 0x0205E59C */                 case 0x0205E510u: goto target0;
            /* 0x0205E59C */                 case 0x0205E512u: goto target1;
            /* 0x0205E59C */                 case 0x0205E51Eu: goto target3;
            /* 0x0205E59C */             }
            /* 0x0205E59C */             goto switch_default89;
            /* 0x0205E59C */         }
            /* 0x0205E59C */         switch (switchTarget88)
            /* 0x0205E59C */         {
            /* 0x0205E59C */             case 0x0205E530u: goto target4;
            /* 0x0205E59C */             case 0x0205E532u: goto target5;
            /* 0x0205E59C */             case 0x0205E53Eu: goto target6;
            /* 0x0205E59C */         }
            /* 0x0205E59C */         goto switch_default89;
            /* 0x0205E59C */     }
            /* 0x0205E59C */     if (switchTarget88 <= 0x0205E564u)
            /* 0x0205E59C */     {
            /* 0x0205E59C */         switch (switchTarget88)
            /* 0x0205E59C */         {
            /* 0x0205E59C */             case 0x0205E548u: goto target7;
            /* 0x0205E59C */             case 0x0205E556u: goto target8;
            /* 0x0205E59C */             case 0x0205E564u: goto target10;
            /* 0x0205E59C */         }
            /* 0x0205E59C */         goto switch_default89;
            /* 0x0205E59C */     }
            /* 0x0205E59C */     if (switchTarget88 <= 0x0205E588u)
            /* 0x0205E59C */     {
            /* 0x0205E59C */         switch (switchTarget88)
            /* 0x0205E59C */         {
            /* 0x0205E59C */             case 0x0205E57Eu: goto target13;
            /* 0x0205E59C */             case 0x0205E588u: goto target14;
            /* 0x0205E59C */         }
            /* 0x0205E59C */         goto switch_default89;
            /* 0x0205E59C */     }
            /* 0x0205E59C */     switch (switchTarget88)
            /* 0x0205E59C */     {
            /* 0x0205E59C */         case 0x0205E592u: goto target15;
            /* 0x0205E59C */         case 0x0205E59Cu: goto target16;
            /* 0x0205E59C */     }
            /* 0x0205E59C */     switch_default89:
            /* 0x0205E59C */     if (switchTarget88 - 0x0205E4FAu < 0xAEu) { throw Recomp.JumpError("FUN_0205E4F8", 0x0205E59Cu, _t41); }
            /* 0x0205E59C */     uint _t42 = ctx.R14;
            /* 0x0205E59C */     Recomp.IndirectJump(ctx, _t41);
            /* 0x0205E59C */     Recomp.TailJump(ctx, _t42, fn0205E4F8_retAddr);
            /* 0x0205E59C */ }
            /* 0x0205E59C */ ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t41 & 1u) << 5), 0xFF);
            /* 0x0205E59C */ return;
        }
    }
}
