/*
 * Carries out the Thumb routine at 0x02023374 on the registers and flags in a RecompContext,
 * adding each block's cycle cost to Cycles. It passes r1 and zero to FUN_02023278 and keeps the
 * result in r6. If r3 is nonzero, or a 5-bit field of that result is 1 or 5, it calls FUN_02023428
 * and, when that is nonzero, FUN_02023060. Otherwise it walks a list starting at word +8 of r0,
 * looking for a node whose function at +0x10 of its first word returns the word that r1 points at.
 * A matched node gets two more indirect calls and is returned as is; every other outcome passes
 * through FUN_0202344C before r4 is returned in r0.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02023374(RecompContext ctx) {
                NoteEntry(0x02023374);
                // entryLr is the caller's return address with the Thumb bit cleared; the epilogue
                // compares the popped PC against it to tell a normal return from a jump elsewhere.
                var entryLr = ctx.R14 & ~1u;
                // When a suspended call chain is being resumed, each TakePendingResume tests one
                // return point and jumps to the label just after that call, so the prologue and
                // the steps before that call are not run again.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02023386)) goto L0;
                    if (TakePendingResume(0x0202339C)) goto L1;
                    if (TakePendingResume(0x020233A4)) goto L2;
                    if (TakePendingResume(0x020233B0)) goto L3;
                    if (TakePendingResume(0x020233B2)) goto L4;
                    if (TakePendingResume(0x020233B4)) goto L5;
                    if (TakePendingResume(0x020233B8)) goto L6;
                    if (TakePendingResume(0x020233BA)) goto L7;
                    if (TakePendingResume(0x020233C6)) goto L8;
                    if (TakePendingResume(0x020233D0)) goto L9;
                    if (TakePendingResume(0x020233D2)) goto L10;
                    if (TakePendingResume(0x020233D6)) goto L11;
                    if (TakePendingResume(0x020233E2)) goto L12;
                    if (TakePendingResume(0x020233EA)) goto L13;
                    if (TakePendingResume(0x020233EC)) goto L14;
                    if (TakePendingResume(0x020233F4)) goto L15;
                    if (TakePendingResume(0x02023400)) goto L16;
                    if (TakePendingResume(0x02023402)) goto L17;
                    if (TakePendingResume(0x0202340C)) goto L18;
                }

                // Charges fetch cycles for the entry instructions; once Cycles reaches NextEvent,
                // HandleEvents runs pending scheduler events before any of the routine's own work.
                Cycles += FetchCycles(0x02023360, 6, true) + FetchCycles(0x02023380, 3, true);
                NoteBlock(ctx, 0x02023374);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02023374);

                // 02023374:  push        {r3,r4,r5,r6,r7,lr}
                uint pushBase = ctx.R13 - 0x18u;
                // Saves r3-r7 and the return address as six ascending words below SP, so the pop
                // at the same base restores them; SP is lowered only after all six stores.
                Write32(pushBase + 0x0, ctx.R3);
                Write32(pushBase + 0x4, ctx.R4);
                Write32(pushBase + 0x8, ctx.R5);
                Write32(pushBase + 0xc, ctx.R6);
                Write32(pushBase + 0x10, ctx.R7);
                Write32(pushBase + 0x14, ctx.R14);
                // SequentialSaving credits back the cheaper sequential access of the six-word
                // block.
                Cycles -= SequentialSaving(pushBase, 6, true);
                ctx.R13 = ctx.R13 - 0x18u;

                // 02023376:  mov         r7,r1
                ctx.R7 = ctx.R1;

                // 02023378:  mov         r5,r0
                ctx.R5 = ctx.R0;

                // 0202337a:  mov         r0,r7
                ctx.R0 = ctx.R7;

                // 0202337c:  mov         r1,#0x0
                ctx.R1 = 0x0u;

                // 0202337e:  str         r2,[r13,#0x0]
                Write32(ctx.R13, ctx.R2);

                // 02023380:  adds        r4,r3,#0x0
                var lhs3380 = ctx.R3;
                // adds r4,r3,#0 copies the fourth argument into r4 and sets flags from it; with a
                // zero addend C and V always come out false.
                var rhs3380 = 0u;
                var sum3380 = lhs3380 + rhs3380;
                ctx.N = (int)sum3380 < 0;
                ctx.Z = sum3380 == 0u;
                ctx.C = sum3380 < lhs3380;
                ctx.V = ((lhs3380 ^ sum3380) & (rhs3380 ^ sum3380)) >> 31 != 0;
                ctx.R4 = sum3380;

                // 02023382:  bl          FUN_02023278
                Cycles += JumpCycles(0x02023278, true);
                // R14 gets 0x02023386 with bit 0 set to mark Thumb state; PushActiveCall and
                // PopActiveCall bracket the call with the same return point that TryResumeAt and
                // L0 use.
                ctx.R14 = 0x02023387u;
                PushActiveCall(0x02023386);
                Funcs.FUN_02023278(ctx);
                PopActiveCall();
                // If the callee started an unwind and this return point is not where it resumes,
                // the routine returns at once; otherwise execution goes on at L0.
                if (IsUnwinding && !TryResumeAt(0x02023386)) return;

            // r6 keeps FUN_02023278's result for the rest of the routine, and r4, the fourth
            // argument, decides whether the field test below runs at all.
            L0:
                Cycles += FetchCycles(0x02023380, 3, true);
                // 02023386:  mov         r6,r0
                ctx.R6 = ctx.R0;

                // 02023388:  cmp         r4,#0x0
                var lhs3388 = ctx.R4;
                var rhs3388 = 0x0u;
                var diff3388 = lhs3388 - rhs3388;
                // Comparing with zero leaves C always true and V always false, so only Z carries
                // information for the bne.
                ctx.Z = diff3388 == 0u;
                ctx.C = lhs3388 >= rhs3388;
                ctx.V = ((lhs3388 ^ rhs3388) & (lhs3388 ^ diff3388)) >> 31 != 0;

                // 0202338a:  bne         LAB_0202339c
                if (!ctx.Z) {
                    // A nonzero fourth argument skips the field test and goes straight to the L1
                    // path.
                    Cycles += JumpCycles(0x0202339C, true);
                    goto L1;
                }
                Cycles += FetchCycles(0x02023380, 6, true);

                // 0202338c:  add         r0,#0xb8
                ctx.R0 = ctx.R0 + 0xb8u;

                // 0202338e:  ldr         r0,[r0,#0x0]
                ctx.R0 = Word(ctx.R0);

                // 02023390:  lsl         r0,r0,#0x11
                ctx.R0 = ctx.R0 << 0x11;

                // 02023392:  lsr         r0,r0,#0x1b
                ctx.R0 = ctx.R0 >> 0x1b;

                // 02023394:  cmp         r0,#0x1
                var lhs3394 = ctx.R0;
                // r0 now holds bits 10..14 of the word at +0xb8 of FUN_02023278's result: shifting
                // left 17 drops bits 15..31 and shifting right 27 keeps the top five, giving
                // 0..31; e.g. a word of 0x00001400 yields 5.
                var rhs3394 = 0x1u;
                var diff3394 = lhs3394 - rhs3394;
                ctx.Z = diff3394 == 0u;
                ctx.C = lhs3394 >= rhs3394;
                ctx.V = ((lhs3394 ^ rhs3394) & (lhs3394 ^ diff3394)) >> 31 != 0;

                // 02023396:  beq         LAB_0202339c
                if (ctx.Z) {
                    // A field of 1 joins the L1 path.
                    Cycles += JumpCycles(0x0202339C, true);
                    goto L1;
                }
                Cycles += FetchCycles(0x02023380, 2, true);

                // 02023398:  cmp         r0,#0x5
                var lhs3398 = ctx.R0;
                var rhs3398 = 0x5u;
                var diff3398 = lhs3398 - rhs3398;
                ctx.Z = diff3398 == 0u;
                ctx.C = lhs3398 >= rhs3398;
                ctx.V = ((lhs3398 ^ rhs3398) & (lhs3398 ^ diff3398)) >> 31 != 0;

                // 0202339a:  bne         LAB_020233b4
                if (!ctx.Z) {
                    // Field values other than 1 and 5 go to the list walk at L5; a field of 5
                    // falls through into L1.
                    Cycles += JumpCycles(0x020233B4, true);
                    goto L5;
                }

            // L1 is reached when the fourth argument is nonzero or the field is 1 or 5; it calls
            // FUN_02023428 with r0 = r1 = 0, and L14 repeats the same sequence when the list walk
            // finds no node.
            L1:
                Cycles += FetchCycles(0x02023380, 2, true) + FetchCycles(0x020233A0, 2, true);
                // 0202339c:  mov         r0,#0x0
                ctx.R0 = 0x0u;

                // 0202339e:  mov         r1,r0
                var mov339E = 0x0u;
                // The movs to r1 sets N and Z from zero, so N ends false and Z true before the
                // call.
                ctx.N = (int)mov339E < 0;
                ctx.Z = mov339E == 0u;
                ctx.R1 = mov339E;

                // 020233a0:  bl          FUN_02023428
                Cycles += JumpCycles(0x02023428, true);
                ctx.R14 = 0x020233A5u;
                PushActiveCall(0x020233A4);
                Funcs.FUN_02023428(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020233A4)) return;

            // r4 takes FUN_02023428's result; zero skips FUN_02023060 and reaches L17 with r4
            // still zero.
            L2:
                Cycles += FetchCycles(0x020233A0, 2, true);
                // 020233a4:  movs        r4,r0
                var mov33A4 = ctx.R0;
                ctx.Z = mov33A4 == 0u;
                ctx.R4 = mov33A4;

                // 020233a6:  beq         LAB_020233b2
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020233B2, true);
                    goto L4;
                }
                // For a nonzero result, FUN_02023060 gets it in r0, FUN_02023278's result in r1,
                // and in r2 the third argument reloaded from SP+0, where it was stored over the
                // saved r3 slot, so the final pop also hands r3 back holding that value.
                Cycles += FetchCycles(0x020233A0, 4, true);

                // 020233a8:  ldr         r2,[r13,#0x0]
                ctx.R2 = Word(ctx.R13);

                // 020233aa:  adds        r1,r6,#0x0
                var lhs33AA = ctx.R6;
                var rhs33AA = 0u;
                var sum33AA = lhs33AA + rhs33AA;
                ctx.N = (int)sum33AA < 0;
                ctx.Z = sum33AA == 0u;
                ctx.C = sum33AA < lhs33AA;
                ctx.V = ((lhs33AA ^ sum33AA) & (rhs33AA ^ sum33AA)) >> 31 != 0;
                ctx.R1 = sum33AA;

                // 020233ac:  bl          FUN_02023060
                Cycles += JumpCycles(0x02023060, true);
                ctx.R14 = 0x020233B1u;
                PushActiveCall(0x020233B0);
                Funcs.FUN_02023060(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020233B0)) return;

            // FUN_02023060's result becomes the value passed to FUN_0202344C and returned.
            L3:
                Cycles += FetchCycles(0x020233A0, 1, true);
                // 020233b0:  mov         r4,r0
                ctx.R4 = ctx.R0;

            // L4 is where a zero result from FUN_02023428 joins; both ways reach L17 with r4 set.
            L4:
                Cycles += FetchCycles(0x020233A0, 1, true);
                // 020233b2:  b           LAB_02023402
                Cycles += JumpCycles(0x02023402, true);
                goto L17;

            // The list walk starts from the word at +8 of the first argument; each node links to
            // the next through its word at +0x14, which L6 follows.
            L5:
                Cycles += FetchCycles(0x020233A0, 2, true);
                // 020233b4:  ldr         r4,[r5,#0x8]
                ctx.R4 = Word(ctx.R5 + 0x8u);

                // 020233b6:  b           LAB_020233ba
                Cycles += JumpCycles(0x020233BA, true);
                goto L7;

            // L6 is the walk's back edge, so it notes the block and checks scheduler events on
            // every step, letting a long list still yield to pending events.
            L6:
                Cycles += FetchCycles(0x020233A0, 1, true);
                NoteBlock(ctx, 0x020233B8);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020233B8);

                // 020233b8:  ldr         r4,[r4,#0x14]
                ctx.R4 = Word(ctx.R4 + 0x14u);

            // A zero node pointer ends the walk at L11 with r4 = 0, which leads on to the L14
            // path.
            L7:
                Cycles += FetchCycles(0x020233A0, 2, true);
                // 020233ba:  cmp         r4,#0x0
                var cmp33BA = ctx.R4;
                // Only Z is set; the beq below reads nothing else.
                ctx.Z = cmp33BA == 0u;

                // 020233bc:  beq         LAB_020233d6
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020233D6, true);
                    goto L11;
                }
                // The node's first word is read as a table of function addresses, and the entry at
                // +0x10 is called with the node in r0.
                Cycles += FetchCycles(0x020233A0, 1, true) + FetchCycles(0x020233C0, 3, true);

                // 020233be:  adds        r0,r4,#0x0
                var lhs33BE = ctx.R4;
                var rhs33BE = 0u;
                var sum33BE = lhs33BE + rhs33BE;
                ctx.N = (int)sum33BE < 0;
                ctx.Z = sum33BE == 0u;
                ctx.C = sum33BE < lhs33BE;
                ctx.V = ((lhs33BE ^ sum33BE) & (rhs33BE ^ sum33BE)) >> 31 != 0;
                ctx.R0 = sum33BE;

                // 020233c0:  ldr         r1,[r0,#0x0]
                ctx.R1 = Word(ctx.R0);

                // 020233c2:  ldr         r1,[r1,#0x10]
                ctx.R1 = Word(ctx.R1 + 0x10u);

                // 020233c4:  blx         r1
                var target0 = ctx.R1;
                // R14 is set to the Thumb return address before the call; LookupFunc maps the
                // target address to its method, and bit 0 of the target picks the Thumb timing in
                // JumpCycles.
                ctx.R14 = 0x020233C7u;
                Cycles += JumpCycles(target0, (target0 & 1) != 0);
                ctx.R14 = 0x020233C7u;
                LookupFunc(target0)(ctx);
                // Unwinding through this indirect call resumes at L8, in the same way as the
                // direct calls.
                if (IsUnwinding && !TryResumeAt(0x020233C6)) return;

            // The call's result in r0 is compared with the word at the second argument's address;
            // equal gives r0 = 1, unequal r0 = 0, and L10 then tests that flag.
            L8:
                Cycles += FetchCycles(0x020233C0, 3, true);
                // 020233c6:  ldr         r1,[r7,#0x0]
                ctx.R1 = Word(ctx.R7);

                // 020233c8:  cmp         r1,r0
                var diff33C8 = ctx.R1 - ctx.R0;
                // Only Z is computed, which is all the bne reads.
                ctx.Z = diff33C8 == 0u;

                // 020233ca:  bne         LAB_020233d0
                if (!ctx.Z) {
                    Cycles += JumpCycles(0x020233D0, true);
                    goto L9;
                }
                Cycles += FetchCycles(0x020233C0, 2, true);

                // 020233cc:  mov         r0,#0x1
                ctx.R0 = 0x1u;

                // 020233ce:  b           LAB_020233d2
                Cycles += JumpCycles(0x020233D2, true);
                goto L10;

            L9:
                Cycles += FetchCycles(0x020233C0, 1, true);
                // 020233d0:  mov         r0,#0x0
                ctx.R0 = 0x0u;

            // A zero flag advances to the next node at L6; a match keeps r4 on the node and goes
            // on to L11.
            L10:
                Cycles += FetchCycles(0x020233C0, 2, true);
                // 020233d2:  cmp         r0,#0x0
                var cmp33D2 = ctx.R0;
                ctx.Z = cmp33D2 == 0u;

                // 020233d4:  beq         LAB_020233b8
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020233B8, true);
                    goto L6;
                }

            // r4 is nonzero here only when a node matched.
            L11:
                Cycles += FetchCycles(0x020233C0, 2, true);
                // 020233d6:  cmp         r4,#0x0
                var lhs33D6 = ctx.R4;
                var rhs33D6 = 0x0u;
                var diff33D6 = lhs33D6 - rhs33D6;
                ctx.Z = diff33D6 == 0u;
                ctx.C = lhs33D6 >= rhs33D6;
                ctx.V = ((lhs33D6 ^ rhs33D6) & (lhs33D6 ^ diff33D6)) >> 31 != 0;

                // 020233d8:  beq         LAB_020233ec
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020233EC, true);
                    goto L14;
                }
                // On a match, the entry at +0xc of the table in FUN_02023278's result is called
                // with that result in r0.
                Cycles += FetchCycles(0x020233C0, 3, true) + FetchCycles(0x020233E0, 1, true);

                // 020233da:  adds        r0,r6,#0x0
                var lhs33DA = ctx.R6;
                var rhs33DA = 0u;
                var sum33DA = lhs33DA + rhs33DA;
                ctx.N = (int)sum33DA < 0;
                ctx.Z = sum33DA == 0u;
                ctx.C = sum33DA < lhs33DA;
                ctx.V = ((lhs33DA ^ sum33DA) & (rhs33DA ^ sum33DA)) >> 31 != 0;
                ctx.R0 = sum33DA;

                // 020233dc:  ldr         r1,[r0,#0x0]
                ctx.R1 = Word(ctx.R0);

                // 020233de:  ldr         r1,[r1,#0xc]
                ctx.R1 = Word(ctx.R1 + 0xcu);

                // 020233e0:  blx         r1
                var target1 = ctx.R1;
                ctx.R14 = 0x020233E3u;
                Cycles += JumpCycles(target1, (target1 & 1) != 0);
                ctx.R14 = 0x020233E3u;
                LookupFunc(target1)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020233E2)) return;

            // Then the matched node's entry at +8 is called with the node in r0; r4 is
            // callee-saved under the ARM calling convention, so it still holds the node.
            L12:
                Cycles += FetchCycles(0x020233E0, 4, true);
                // 020233e2:  adds        r0,r4,#0x0
                var lhs33E2 = ctx.R4;
                var rhs33E2 = 0u;
                var sum33E2 = lhs33E2 + rhs33E2;
                ctx.N = (int)sum33E2 < 0;
                ctx.Z = sum33E2 == 0u;
                ctx.C = sum33E2 < lhs33E2;
                ctx.V = ((lhs33E2 ^ sum33E2) & (rhs33E2 ^ sum33E2)) >> 31 != 0;
                ctx.R0 = sum33E2;

                // 020233e4:  ldr         r1,[r0,#0x0]
                ctx.R1 = Word(ctx.R0);

                // 020233e6:  ldr         r1,[r1,#0x8]
                ctx.R1 = Word(ctx.R1 + 0x8u);

                // 020233e8:  blx         r1
                var target2 = ctx.R1;
                ctx.R14 = 0x020233EBu;
                Cycles += JumpCycles(target2, (target2 & 1) != 0);
                ctx.R14 = 0x020233EBu;
                LookupFunc(target2)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020233EA)) return;

            // A match skips FUN_0202344C and returns the node directly.
            L13:
                Cycles += FetchCycles(0x020233E0, 1, true);
                // 020233ea:  b           LAB_0202340c
                Cycles += JumpCycles(0x0202340C, true);
                goto L18;

            // L14 repeats the L1 sequence for a walk that found no node.
            L14:
                Cycles += FetchCycles(0x020233E0, 4, true);
                // 020233ec:  mov         r0,#0x0
                ctx.R0 = 0x0u;

                // 020233ee:  mov         r1,r0
                var mov33EE = 0x0u;
                ctx.N = (int)mov33EE < 0;
                ctx.Z = mov33EE == 0u;
                ctx.R1 = mov33EE;

                // 020233f0:  bl          FUN_02023428
                Cycles += JumpCycles(0x02023428, true);
                ctx.R14 = 0x020233F5u;
                PushActiveCall(0x020233F4);
                Funcs.FUN_02023428(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020233F4)) return;

            L15:
                Cycles += FetchCycles(0x020233E0, 2, true);
                // 020233f4:  movs        r4,r0
                var mov33F4 = ctx.R0;
                // As at L2, a zero result skips FUN_02023060 and reaches L17 with r4 zero.
                ctx.Z = mov33F4 == 0u;
                ctx.R4 = mov33F4;

                // 020233f6:  beq         LAB_02023402
                if (ctx.Z) {
                    Cycles += JumpCycles(0x02023402, true);
                    goto L17;
                }
                Cycles += FetchCycles(0x020233E0, 4, true);

                // 020233f8:  ldr         r2,[r13,#0x0]
                ctx.R2 = Word(ctx.R13);

                // 020233fa:  adds        r1,r6,#0x0
                var lhs33FA = ctx.R6;
                var rhs33FA = 0u;
                var sum33FA = lhs33FA + rhs33FA;
                ctx.N = (int)sum33FA < 0;
                ctx.Z = sum33FA == 0u;
                ctx.C = sum33FA < lhs33FA;
                ctx.V = ((lhs33FA ^ sum33FA) & (rhs33FA ^ sum33FA)) >> 31 != 0;
                ctx.R1 = sum33FA;

                // 020233fc:  bl          FUN_02023060
                Cycles += JumpCycles(0x02023060, true);
                ctx.R14 = 0x02023401u;
                PushActiveCall(0x02023400);
                Funcs.FUN_02023060(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02023400)) return;

            // r4 takes FUN_02023060's result.
            L16:
                Cycles += FetchCycles(0x02023400, 1, true);
                // 02023400:  mov         r4,r0
                ctx.R4 = ctx.R0;

            // FUN_0202344C receives the first argument plus 4 in r0, the value in r4 in r1 and
            // zero in r2.
            L17:
                Cycles += FetchCycles(0x02023400, 5, true);
                // 02023402:  adds        r0,r5,#0x4
                ctx.R0 = ctx.R5 + 0x4u;

                // 02023404:  adds        r1,r4,#0x0
                var lhs3404 = ctx.R4;
                // N and Z are not written for this adds because the movs right after sets them
                // from zero.
                var rhs3404 = 0u;
                var sum3404 = lhs3404 + rhs3404;
                ctx.C = sum3404 < lhs3404;
                ctx.V = ((lhs3404 ^ sum3404) & (rhs3404 ^ sum3404)) >> 31 != 0;
                ctx.R1 = sum3404;

                // 02023406:  mov         r2,#0x0
                var mov3406 = 0x0u;
                ctx.N = (int)mov3406 < 0;
                ctx.Z = mov3406 == 0u;
                ctx.R2 = mov3406;

                // 02023408:  bl          FUN_0202344C
                Cycles += JumpCycles(0x0202344C, true);
                ctx.R14 = 0x0202340Du;
                PushActiveCall(0x0202340C);
                Funcs.FUN_0202344C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202340C)) return;

            // The epilogue returns r4 in r0 and pops the saved registers; it sits in a loop
            // because the popped PC can point back into this routine.
            L18:
                uint returnPc;
                do {
                    // Each pass charges one extra cycle plus fetches for the last two
                    // instructions.
                    Cycles += 1 + FetchCycles(0x02023400, 2, true);

                    // 0202340c:  adds        r0,r4,#0x0
                    var lhs340C = ctx.R4;
                    // adds r0,r4,#0 moves the result into r0 and sets N and Z from it; C and V
                    // always end false.
                    var rhs340C = 0u;
                    var sum340C = lhs340C + rhs340C;
                    ctx.N = (int)sum340C < 0;
                    ctx.Z = sum340C == 0u;
                    ctx.C = sum340C < lhs340C;
                    ctx.V = ((lhs340C ^ sum340C) & (rhs340C ^ sum340C)) >> 31 != 0;
                    ctx.R0 = sum340C;

                    // 0202340e:  pop         {r3,r4,r5,r6,r7,pc}
                    var popBase = ctx.R13;
                    // Five registers and the return PC come from the six words the prologue
                    // pushed; afterwards SP is back at its value on entry.
                    ctx.R3 = Read32(popBase);
                    ctx.R4 = Read32(popBase + 0x4);
                    ctx.R5 = Read32(popBase + 0x8);
                    ctx.R6 = Read32(popBase + 0xc);
                    ctx.R7 = Read32(popBase + 0x10);
                    returnPc = Read32(popBase + 0x14);
                    Cycles -= SequentialSaving(popBase, 6, false);
                    ctx.R13 = popBase + 0x18u;
                    Cycles += JumpCycles(returnPc, (returnPc & 1) != 0);
                    // A popped PC equal to the entry return address is the normal return.
                    if ((returnPc & ~1u) == entryLr) goto LinterceptReturn;
                    // A popped PC at one of the routine's own labels resumes there, and 0x0202340C
                    // runs the epilogue again through continue.
                    switch (returnPc & ~1u) {
                        case 0x0202339Cu: goto L1;
                        case 0x020233B2u: goto L4;
                        case 0x020233B4u: goto L5;
                        case 0x020233B8u: goto L6;
                        case 0x020233BAu: goto L7;
                        case 0x020233C6u: goto L8;
                        case 0x020233D0u: goto L9;
                        case 0x020233D2u: goto L10;
                        case 0x020233D6u: goto L11;
                        case 0x020233E2u: goto L12;
                        case 0x020233EAu: goto L13;
                        case 0x020233ECu: goto L14;
                        case 0x02023402u: goto L17;
                        case 0x0202340Cu: continue;
                    }
                    // Any other address from 0x02023376 up to 0x0202340F lies inside the routine
                    // but at no label, so it throws JumpError; e.g. 0x02023390 gives 0x1A, below
                    // 0x9A.
                    if ((returnPc & ~1u) - 0x02023376u < 0x9Au) throw JumpError("FUN_02023374", 0x0202340E, returnPc);
                    // something else: PC is in the popped return address
                    var callerLr = ctx.R14;
                    IndirectJump(ctx, returnPc);
                    TailJump(ctx, callerLr, entryLr);
                    goto LinterceptReturn;
                } while (true);
            // Both the normal return and the IndirectJump path arrive here with returnPc set.
            LinterceptReturn: ;
                // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address on the way
                // out.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnPc & 1u) << 5), 0xFF);
            }
        }
    }
}
