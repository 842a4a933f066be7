using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Dispatches on the halfword at R5+12 (R2+848), where R2 is the word read through the
        /// pointer at literal 0x37F9588. Value 1 runs its own handler and goes straight to the
        /// epilogue. Value 2 runs its handler and then falls into value 3's code, which alone
        /// updates the two counters and services the two entries. Any other value, 0 included, only
        /// writes 0x4000 and returns.
        /// </summary>
        public static void FUN_037F9308(RecompContext ctx) {
            Recomp.NoteEntry(0x37F9308);
            // The caller's return address with the Thumb bit cleared. The bx at the end compares
            // the popped LR against it to tell a plain return from a computed jump.
            uint __returnThumbCookie = ctx.R14 & ~1u;
            // Each address is a call's return point or a branch target. Resuming skips the
            // prologue and the entry charge, so the frame pushed at R13 must still be in place for
            // the shared pop.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37F9354)) goto L37F9354;
                if (Recomp.TakePendingResume(0x37F9374)) goto L37F9374;
                if (Recomp.TakePendingResume(0x37F9384)) goto L37F9384;
                if (Recomp.TakePendingResume(0x37F93E0)) goto L37F93E0;
                if (Recomp.TakePendingResume(0x37F93F0)) goto L37F93F0;
                if (Recomp.TakePendingResume(0x37F93F4)) goto L37F93F4;
                if (Recomp.TakePendingResume(0x37F9404)) goto L37F9404;
                if (Recomp.TakePendingResume(0x37F9444)) goto L37F9444;
                if (Recomp.TakePendingResume(0x37F948C)) goto L37F948C;
                if (Recomp.TakePendingResume(0x37F9490)) goto L37F9490;
                if (Recomp.TakePendingResume(0x37F9510)) goto L37F9510;
                if (Recomp.TakePendingResume(0x37F9538)) goto L37F9538;
                if (Recomp.TakePendingResume(0x37F9548)) goto L37F9548;
                if (Recomp.TakePendingResume(0x37F955C)) goto L37F955C;
                if (Recomp.TakePendingResume(0x37F9568)) goto L37F9568;
                if (Recomp.TakePendingResume(0x37F9580)) goto L37F9580;
            }
            // Charged before the event check, so HandleEvents sees the cost of the entry block.
            Scheduler.Cycles += (long)(36);
            // L37F9308:
            Recomp.NoteBlock(ctx, 0x37F9308);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37F9308);
            // push {r4-r10, lr}
            uint _v1219_t0 = ctx.R13;
            // The frame holds R4 at the lowest slot through R14 at R13-4, the same layout the pop
            // reads back. R13 moves only after all eight words are written.
            uint _v1219_addr = _v1219_t0 - 32;
            Memory.Write32(_v1219_addr, ctx.R4);
            Memory.Write32((uint)(_v1219_addr + 4), ctx.R5);
            Memory.Write32((uint)(_v1219_addr + 8), ctx.R6);
            Memory.Write32((uint)(_v1219_addr + 12), ctx.R7);
            Memory.Write32((uint)(_v1219_addr + 16), ctx.R8);
            Memory.Write32((uint)(_v1219_addr + 20), ctx.R9);
            Memory.Write32((uint)(_v1219_addr + 24), ctx.R10);
            Memory.Write32((uint)(_v1219_addr + 28), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v1219_addr, 8);
            ctx.R13 = _v1219_t0 - 32;
            // ldr r3, [pc, #0x274]
            ctx.R3 = Loads.Word(0x37F9588U);
            // ldr r4, [pc, #0x274]
            ctx.R4 = Loads.Word(0x37F958CU);
            // ldr r2, [r3]
            ctx.R2 = Loads.Word(ctx.R3);
            // mov r0, #0x4000
            ctx.R0 = 0x4000U;
            // strh r0, [r4]
            Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            // add r5, r2, #836
            ctx.R5 = ctx.R2 + 836U;
            // ldrh r1, [r5, #12]
            ctx.R1 = Loads.Halfword(ctx.R5 + 12U);
            // add r0, r2, #44
            ctx.R0 = ctx.R2 + 44U;
            // cmp r1, #1
            { uint _a = ctx.R1, _b = 1; uint _r = _a - _b;
              // C means no borrow and V means signed overflow. For example, R1 = 0 gives _r =
              // 0xFFFFFFFF, so N=1, Z=0, C=0, V=0.
              ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // add r7, r2, #796
            ctx.R7 = ctx.R2 + 796U;
            // add r8, r0, #1024
            ctx.R8 = ctx.R0 + 1024U;
            // mov r6, #0
            ctx.R6 = 0U;
            // beq 0x037f9354
            if (ctx.Z) {
                Scheduler.Cycles += 2 + 2;
                goto L37F9354;
            }
            Scheduler.Cycles += 2 + 2;
            // cmp r1, #2
            { uint _r = ctx.R1 - 2U; ctx.Z=_r==0; }
            // beq 0x037f9404
            if (ctx.Z) {
                Scheduler.Cycles += 2 + 2;
                goto L37F9404;
            }
            Scheduler.Cycles += 2 + 2;
            // cmp r1, #3
            { uint _a = ctx.R1, _b = 3; uint _r = _a - _b;
              ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // beq 0x037f9444
            if (ctx.Z) {
                Scheduler.Cycles += 2 + 2;
                goto L37F9444;
            }
            Scheduler.Cycles += 2;
            // b 0x037f9580
            Scheduler.Cycles += 4;
            // The default path leaves every counter and entry untouched.
            goto L37F9580;
        // R9 = word at R8+128, plus 36, plus halfword at R5+150. The low byte of R6 (halfword at
        // R3-4) goes to R9+8 and the high byte to R9+9, so 0x1234 sends 0x34 and then 0x12.
        L37F9354:
            Scheduler.Cycles += 22;
            // ldr r1, [r8, #128]
            ctx.R1 = Loads.Word(ctx.R8 + 128U);
            // ldrh r0, [r5, #150]
            ctx.R0 = Loads.Halfword(ctx.R5 + 150U);
            // add r1, r1, #36
            ctx.R1 = ctx.R1 + 36U;
            // add r9, r1, r0
            ctx.R9 = ctx.R1 + ctx.R0;
            // ldrh r6, [r3, #-4]
            ctx.R6 = Loads.Halfword(ctx.R3 - 4U);
            // add r0, r9, #8
            ctx.R0 = ctx.R9 + 8U;
            // and r1, r6, #255
            ctx.R1 = ctx.R6 & 0xFFU;
            // bl 0x027eb86c
            Scheduler.Cycles += 22;
            // R14 is set as bl would set it. If an unwind is running and it does not resume here,
            // the method returns at once, leaving its frame on the emulated stack.
            ctx.R14 = 0x37F9374;
            Recomp.PushActiveCall(0x37F9374);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9374)) return;
        // The second call reuses R6 and R9, so both must come through FUN_027EB86C unchanged.
        L37F9374:
            Scheduler.Cycles += 8;
            // lsr r1, r6, #8
            ctx.R1 = ctx.R6 >> (int)8;
            // add r0, r9, #9
            ctx.R0 = ctx.R9 + 9U;
            // and r1, r1, #255
            ctx.R1 = ctx.R1 & 0xFFU;
            // bl 0x027eb86c
            Scheduler.Cycles += 22;
            ctx.R14 = 0x37F9384;
            Recomp.PushActiveCall(0x37F9384);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9384)) return;
        // When halfword R5+14 is 1, halfword R4+292 becomes itself plus halfword R7+32 plus 1, cut
        // to 16 bits, so 0xFFFF + 0 + 1 stores 0. Then halfword base+1332 = ~(base+1330) |
        // (base+1334): 0x00F0 and 0x0001 give 0xFF0F.
        L37F9384:
            Scheduler.Cycles += 54;
            // ldrh r0, [r5, #14]
            ctx.R0 = Loads.Halfword(ctx.R5 + 14U);
            // cmp r0, #1
            { uint _a=ctx.R0, _b=1, _r=_a-_b; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // addeq r1, r4, #292
            if (ctx.Z) { ctx.R1 = ctx.R4 + 292U; }
            // ldrheq r2, [r7, #32]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R2 = Loads.Halfword(ctx.R7 + 32U); }
            // ldrheq r0, [r1]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R1); }
            // addeq r0, r2, r0
            if (ctx.Z) { ctx.R0 = ctx.R2 + ctx.R0; }
            // addeq r0, r0, #1
            if (ctx.Z) { ctx.R0 = ctx.R0 + 1U; }
            // strheq r0, [r1]
            if (ctx.Z) { Memory.Write16(ctx.R1, (ushort)ctx.R0); }
            // ldr r0, [pc, #0x1dc]
            ctx.R0 = Loads.Word(0x37F9588U);
            // ldr r1, [pc, #0x1e0]
            ctx.R1 = Loads.Word(0x37F9590U);
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // add r0, r0, #1280
            ctx.R0 = ctx.R0 + 1280U;
            // ldrh r3, [r0, #50]
            ctx.R3 = Loads.Halfword(ctx.R0 + 50U);
            // ldrh r2, [r0, #54]
            ctx.R2 = Loads.Halfword(ctx.R0 + 54U);
            // mvn r3, r3
            ctx.R3 = ~(ctx.R3);
            // orr r2, r3, r2
            ctx.R2 = ctx.R3 | ctx.R2;
            // strh r2, [r0, #52]
            Memory.Write16(ctx.R0 + 52U, (ushort)ctx.R2);
            // ldrh r0, [r1]
            ctx.R0 = Loads.Halfword(ctx.R1);
            // tst r0, #24
            { uint _r = ctx.R0 & 24U; ctx.N=(int)_r<0; ctx.Z=_r==0; }
            // bne 0x037f93e0
            if (!ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F93E0; }
            Scheduler.Cycles += 6;
            // and r0, r0, #6
            ctx.R0 = ctx.R0 & 6U;
            // cmp r0, #2
            { uint _a = ctx.R0, _b = 2; uint _r = _a - _b;
              ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // bne 0x037f93f4
            if (!ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F93F4; }
        // Reached when the status halfword has bit 3 or 4 set, or bits 1-2 equal 01. For example,
        // 0x0008 and 0x0003 come here, while 0x0006 and 0x0000 go to L37F93F4.
        L37F93E0:
            Scheduler.Cycles += 10;
            // ldr r0, [r8, #140]
            ctx.R0 = Loads.Word(ctx.R8 + 140U);
            // bic r0, r0, #2
            ctx.R0 = ctx.R0 & ~2U;
            // str r0, [r8, #140]
            Memory.Write32(ctx.R8 + 140U, ctx.R0);
            // bl 0x037fa474
            Scheduler.Cycles += 4;
            ctx.R14 = 0x37F93F0;
            Recomp.PushActiveCall(0x37F93F0);
            Funcs.FUN_037FA474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F93F0)) return;
        // Value 1 ends here or at L37F93F4, never reaching the counters or the loop.
        L37F93F0:
            Scheduler.Cycles += 2;
            // b 0x037f9580
            Scheduler.Cycles += 4;
            goto L37F9580;
        L37F93F4:
            Scheduler.Cycles += 10;
            // ldr r0, [r8, #140]
            ctx.R0 = Loads.Word(ctx.R8 + 140U);
            // orr r0, r0, #2
            ctx.R0 = ctx.R0 | 2U;
            // str r0, [r8, #140]
            Memory.Write32(ctx.R8 + 140U, ctx.R0);
            // b 0x037f9580
            Scheduler.Cycles += 4;
            goto L37F9580;
        // A nonzero halfword at R5+18 gives the same add-plus-one into R4+292. Zero stores the low
        // 16 bits of the word at literal 0x37F9594 instead.
        L37F9404:
            Scheduler.Cycles += 32;
            // ldrh r0, [r5, #18]
            ctx.R0 = Loads.Halfword(ctx.R5 + 18U);
            // cmp r0, #0
            { uint _r=ctx.R0; ctx.Z=_r==0; }
            // addne r1, r4, #292
            if (!ctx.Z) { ctx.R1 = ctx.R4 + 292U; }
            // ldrhne r2, [r7, #32]
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R2 = Loads.Halfword(ctx.R7 + 32U); }
            // ldrhne r0, [r1]
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R1); }
            // addne r0, r2, r0
            if (!ctx.Z) { ctx.R0 = ctx.R2 + ctx.R0; }
            // addne r0, r0, #1
            if (!ctx.Z) { ctx.R0 = ctx.R0 + 1U; }
            // strhne r0, [r1]
            if (!ctx.Z) { Memory.Write16(ctx.R1, (ushort)ctx.R0); }
            // ldreq r1, [pc, #0x168]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Loads.Word(0x37F9594U); }
            // addeq r0, r4, #292
            if (ctx.Z) { ctx.R0 = ctx.R4 + 292U; }
            // strheq r1, [r0]
            if (ctx.Z) { Memory.Write16(ctx.R0, (ushort)ctx.R1); }
            // ldrh r0, [r5, #26]
            ctx.R0 = Loads.Halfword(ctx.R5 + 26U);
            // cmp r0, #2
            { uint _a=ctx.R0, _b=2, _r=_a-_b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // bne 0x037f9444
            if (!ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F9444; }
            Scheduler.Cycles += 2 + 2;
            // mov r0, #2
            ctx.R0 = 0x2U;
            // bl 0x027ea858
            Scheduler.Cycles += 22;
            // The return address equals value 3's entry, so both outcomes of the R5+26 test
            // continue there.
            ctx.R14 = 0x37F9444;
            Recomp.PushActiveCall(0x37F9444);
            Funcs.FUN_027EA858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9444)) return;
        // R1 ends as 1 when halfword R5+8 is not 64. When it is 64, R1 is 1 if R5+114 is 1, or if
        // R5+20 is nonzero and either R5+118 is 1 or R5+118 is 0 with R5+116 at 1. These read the
        // counters before they are decremented below.
        L37F9444:
            Scheduler.Cycles += 10;
            // ldrh r0, [r5, #8]
            ctx.R0 = Loads.Halfword(ctx.R5 + 8U);
            // cmp r0, #64
            { uint _r=ctx.R0 - 64U; ctx.Z=_r==0; }
            // movne r1, #1
            if (!ctx.Z) { ctx.R1 = 1U; }
            // bne 0x037f9490
            if (!ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F9490; }
            Scheduler.Cycles += 18;
            // ldrh r0, [r5, #114]
            ctx.R0 = Loads.Halfword(ctx.R5 + 114U);
            // mov r1, #0
            ctx.R1 = 0U;
            // cmp r0, #1
            { uint _r=ctx.R0 - 1U; ctx.Z=_r==0; }
            // ldrh r0, [r5, #20]
            ctx.R0 = Loads.Halfword(ctx.R5 + 20U);
            // moveq r1, #1
            if (ctx.Z) { ctx.R1 = 1U; }
            // cmp r0, #0
            { uint _r=ctx.R0; ctx.Z=_r==0; }
            // beq 0x037f9490
            if (ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F9490; }
            Scheduler.Cycles += 8;
            // ldrh r0, [r5, #118]
            ctx.R0 = Loads.Halfword(ctx.R5 + 118U);
            // cmp r0, #1
            { uint _r=ctx.R0 - 1U; ctx.Z=_r==0; }
            // beq 0x037f948c
            if (ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F948C; }
            Scheduler.Cycles += 8;
            // cmp r0, #0
            { uint _r=ctx.R0; ctx.Z=_r==0; }
            // ldrheq r0, [r5, #116]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R5 + 116U); }
            // cmpeq r0, #1
            if (ctx.Z) { uint _r=ctx.R0 - 1U; ctx.Z=_r==0; }
            // bne 0x037f9490
            if (!ctx.Z) { Scheduler.Cycles += 2 + 2; goto L37F9490; }
        L37F948C:
            Scheduler.Cycles += 2;
            // mov r1, #1
            ctx.R1 = 0x1U;
        // A nonzero R1 sets bit 0 of the halfword at the address from 0x37F9598; zero ANDs it with
        // the word at 0x37F959C. The store at 208 below the halfword from 0x37F95A0 happens only
        // above 10 unsigned, so 11 writes and 10 does not. On the paths from the dispatch R6 is
        // still 0 here.
        L37F9490:
            Scheduler.Cycles += 74;
            // cmp r1, #0
            { uint _r=ctx.R1; ctx.Z=_r==0; }
            // ldrne r1, [pc, #0xfc]
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Loads.Word(0x37F9598U); }
            // ldreq r2, [pc, #0xf8]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R2 = Loads.Word(0x37F9598U); }
            // ldrhne r0, [r1]
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R1); }
            // orrne r0, r0, #1
            if (!ctx.Z) { ctx.R0 = ctx.R0 | 1U; }
            // strhne r0, [r1]
            if (!ctx.Z) { Memory.Write16(ctx.R1, (ushort)ctx.R0); }
            // ldreq r0, [pc, #0xec]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Word(0x37F959CU); }
            // ldrheq r1, [r2]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Loads.Halfword(ctx.R2); }
            // andeq r0, r1, r0
            if (ctx.Z) { ctx.R0 = ctx.R1 & ctx.R0; }
            // strheq r0, [r2]
            if (ctx.Z) { Memory.Write16(ctx.R2, (ushort)ctx.R0); }
            // ldr r1, [pc, #0xe0]
            ctx.R1 = Loads.Word(0x37F95A0U);
            // mov r7, #0
            ctx.R7 = 0U;
            // ldrh r0, [r1]
            ctx.R0 = Loads.Halfword(ctx.R1);
            // mov r4, #14
            ctx.R4 = 14U;
            // cmp r0, #10
            { uint _a=ctx.R0, _b=10, _r=_a-_b; ctx.Z=_r==0; ctx.C=_a>=_b; }
            // strhhi r6, [r1, #-208]
            if (ctx.C && !ctx.Z) { Memory.Write16(ctx.R1 - 208U, (ushort)ctx.R6); }
            // ldrh r0, [r5, #114]
            ctx.R0 = Loads.Halfword(ctx.R5 + 114U);
            // mov r10, #20
            ctx.R10 = 20U;
            // sub r0, r0, #1
            ctx.R0 = ctx.R0 - 1U;
            // strh r0, [r5, #114]
            Memory.Write16(ctx.R5 + 114U, (ushort)ctx.R0);
            // ldrh r0, [r5, #114]
            ctx.R0 = Loads.Halfword(ctx.R5 + 114U);
            // cmp r0, #0
            { uint _r=ctx.R0; ctx.Z=_r==0; }
            // ldrheq r0, [r5, #112]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R5 + 112U); }
            // strheq r0, [r5, #114]
            if (ctx.Z) { Memory.Write16(ctx.R5 + 114U, (ushort)ctx.R0); }
            // ldrh r1, [r5, #118]
            ctx.R1 = Loads.Halfword(ctx.R5 + 118U);
            // sub r0, r1, #1
            ctx.R0 = ctx.R1 - 1U;
            // strh r0, [r5, #118]
            Memory.Write16(ctx.R5 + 118U, (ushort)ctx.R0);
            // cmp r1, #0
            { uint _r=ctx.R1; ctx.Z=_r==0; }
            // ldrheq r0, [r5, #116]
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R5 + 116U); }
            // subeq r0, r0, #1
            if (ctx.Z) { ctx.R0 = ctx.R0 - 1U; }
            // strheq r0, [r5, #118]
            if (ctx.Z) { Memory.Write16(ctx.R5 + 118U, (ushort)ctx.R0); }
            // mov r5, #2
            ctx.R5 = 0x2U;
        // R7 counts entries 0 and 1 at R8 + 20*R7, that is R8 and R8+20. R4=14, R5=2 and R6=0 are
        // reused every pass, so the calls must keep them. An entry is skipped when its first
        // halfword is 0, when halfword +8 of the object at entry+12 is nonzero, or when
        // FUN_027F0D50 returns 0.
        L37F9510:
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x37F9510);
            // The check runs on every pass because the loop re-enters this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37F9510);
            // mul r1, r7, r10
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R10);
            uint _v1220_t0 = ctx.R7 * ctx.R10;
            ctx.R1 = _v1220_t0;
            // ldrh r0, [r8, r1]
            ctx.R0 = Loads.Halfword(ctx.R8 + ctx.R1);
            // add r9, r8, r1
            ctx.R9 = ctx.R8 + ctx.R1;
            // cmp r0, #0
            { uint _r=ctx.R0; ctx.Z=_r==0; }
            // beq 0x037f9568
            if (ctx.Z) { Scheduler.Cycles += 4; goto L37F9568; }
            Scheduler.Cycles += 12;
            // ldr r0, [r9, #12]
            ctx.R0 = Loads.Word(ctx.R9 + 12U);
            // ldrh r1, [r0, #8]
            ctx.R1 = Loads.Halfword(ctx.R0 + 8U);
            // cmp r1, #0
            { uint _a=ctx.R1, _b=0, _r=_a-_b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // bne 0x037f9568
            if (!ctx.Z) { Scheduler.Cycles += 4; goto L37F9568; }
            Scheduler.Cycles += 2;
            // bl 0x027f0d50
            Scheduler.Cycles += 22;
            ctx.R14 = 0x37F9538;
            Recomp.PushActiveCall(0x37F9538);
            Funcs.FUN_027F0D50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9538)) return;
        L37F9538:
            Scheduler.Cycles += 4;
            // cmp r0, #0
            { uint _a=ctx.R0, _b=0, _r=_a-_b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // beq 0x037f9568
            if (ctx.Z) { Scheduler.Cycles += 4; goto L37F9568; }
            Scheduler.Cycles += 4;
            // mov r0, r7
            ctx.R0 = ctx.R7;
            // bl 0x027f1754
            Scheduler.Cycles += 22;
            ctx.R14 = 0x37F9548;
            Recomp.PushActiveCall(0x37F9548);
            Funcs.FUN_027F1754(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9548)) return;
        // FUN_027F1754 was given the entry index. Afterwards 2 is stored through the pointer at
        // entry+8, and FUN_037F84F4 gets R0=R6 and R1=14.
        L37F9548:
            Scheduler.Cycles += 12;
            // ldr r1, [r9, #8]
            ctx.R1 = Loads.Word(ctx.R9 + 8U);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // strh r5, [r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R5);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // bl 0x037f84f4
            Scheduler.Cycles += 4;
            ctx.R14 = 0x37F955C;
            Recomp.PushActiveCall(0x37F955C);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F955C)) return;
        // Counts serviced entries, at most two per pass, with 16-bit wraparound.
        L37F955C:
            Scheduler.Cycles += 8;
            // ldrh r0, [r8, #174]
            ctx.R0 = Loads.Halfword(ctx.R8 + 174U);
            // add r0, r0, #1
            ctx.R0 = ctx.R0 + 1U;
            // strh r0, [r8, #174]
            Memory.Write16(ctx.R8 + 174U, (ushort)ctx.R0);
        L37F9568:
            Scheduler.Cycles += 6;
            // add r7, r7, #1
            ctx.R7 = ctx.R7 + 1U;
            // cmp r7, #2
            { uint _a=ctx.R7, _b=2, _r=_a-_b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_a>=_b;
              // The unsigned test repeats while R7 < 2.
              ctx.V=(int)((_a^_b)&(_a^_r))<0; }
            // blo 0x037f9510
            if (!ctx.C) { Scheduler.Cycles += 4; goto L37F9510; }
            // Writing 13 through the pointer at 0x37F95A4 happens only after the loop, on values 2
            // and 3.
            Scheduler.Cycles += 8;
            // ldr r0, [pc, #0x28]
            ctx.R0 = Loads.Word(0x37F95A4U);
            // mov r1, #13
            ctx.R1 = 0xDU;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
        L37F9580:
            Scheduler.Cycles += 6;
            // pop {r4-r10, lr}
            uint _v1221_sp = ctx.R13;
            // Reads the eight slots the push wrote; R13 returns to its entry value.
            ctx.R4 = Memory.Read32(_v1221_sp);
            ctx.R5 = Memory.Read32(_v1221_sp + 4);
            ctx.R6 = Memory.Read32(_v1221_sp + 8);
            ctx.R7 = Memory.Read32(_v1221_sp + 12);
            ctx.R8 = Memory.Read32(_v1221_sp + 16);
            ctx.R9 = Memory.Read32(_v1221_sp + 20);
            ctx.R10 = Memory.Read32(_v1221_sp + 24);
            ctx.R14 = Memory.Read32(_v1221_sp + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v1221_sp, 8);
            ctx.R13 = _v1221_sp + 32;
            // bx lr
            uint _v1221_t0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v1221_t0, (_v1221_t0 & 1U) != 0U);
            // A popped LR equal to the entry LR, ignoring bit 0, is a plain return.
            if ((_v1221_t0 & ~1u) == __returnThumbCookie) goto Exit;
            uint _v1221_target = _v1221_t0 & ~1u;
            if (_v1221_target == 0x37F9354) goto L37F9354;
            if (_v1221_target == 0x37F93E0) goto L37F93E0;
            if (_v1221_target == 0x37F93F4) goto L37F93F4;
            if (_v1221_target == 0x37F9404) goto L37F9404;
            if (_v1221_target == 0x37F9444) goto L37F9444;
            if (_v1221_target == 0x37F948C) goto L37F948C;
            if (_v1221_target == 0x37F9490) goto L37F9490;
            if (_v1221_target == 0x37F9510) goto L37F9510;
            if (_v1221_target == 0x37F9568) goto L37F9568;
            if (_v1221_target == 0x37F9580) goto L37F9580;
            // 0x37F930A + 638 = 0x37F9588, so this covers the routine's own body. The unsigned
            // subtraction wraps lower addresses past 638. Call return points such as 0x37F9374 lie
            // inside yet aren't listed, so they throw.
            if (_v1221_target - 0x037F930AU < 638U) throw Recomp.JumpError("FUN_037F9308", 0x037F9584, _v1221_t0);
            // R14 is captured before IndirectJump, so TailJump gets the value from before that
            // call.
            uint _v1221_t1 = ctx.R14;
            Recomp.IndirectJump(ctx, _v1221_t0);
            Recomp.TailJump(ctx, _v1221_t1, __returnThumbCookie);
        Exit:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1U) << 5), 0xFF);
            return;
        }
    }
}
