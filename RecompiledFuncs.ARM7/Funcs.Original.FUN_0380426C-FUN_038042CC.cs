/*
 * Runs an ARM7 Thumb routine block by block, plus two entry points into its loop and a separate
 * short call sequence. FUN_0380426C saves r3–r7 and r14 and tests r0 and r1 against a step value
 * read from offset 32 of a structure. If they pass, it calls FUN_03803DD4 and then, while r1's
 * copy is nonzero, repeats a body of three calls that moves r0's copy forward by the step and
 * shrinks r1's copy by it. static_1_03804292 and FUN_038042B8 enter that loop at its body and at
 * its test, so r4–r7 and the pushed frame must already be in place. FUN_038042CC makes four calls,
 * guarded by FUN_03803DD4's result. Each routine charges Scheduler.Cycles, can resume at a call
 * site during an unwind, and checks the popped return address against the r14 it was entered with.
 */
namespace RecompiledFuncs.ARM7;

using System;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes r0 and r1. r6 keeps r0 and r5 keeps r1 across every call, r4 holds the structure
        /// pointer and r7 the step. It returns when the loop ends, when FUN_03803DD4 returns 0, or
        /// when the step test fails, after 2 is stored in the structure's first word.
        /// </summary>
        public static void FUN_0380426C(RecompContext ctx) {
        Recomp.NoteEntry(0x0380426Cu);
        // This is the caller's return address with the Thumb bit cleared. The epilogue compares
        // the popped return address with it to choose between a plain return and a redirected
        // jump.
        uint __expectedSelectorClean = ctx.R14 & ~1u;
        // When a resume is pending, control jumps straight to the matching return point or branch
        // target and skips the prologue, so the frame and r4–r7 must already hold what this
        // routine set up.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x03804288u)) goto L_03804288;
            if (Recomp.TakePendingResume(0x0380428Cu)) goto L_0380428C;
            if (Recomp.TakePendingResume(0x03804292u)) goto L_03804292;
            if (Recomp.TakePendingResume(0x03804296u)) goto L_03804296;
            if (Recomp.TakePendingResume(0x038042A6u)) goto L_038042A6;
            if (Recomp.TakePendingResume(0x038042AEu)) goto L_038042AE;
            if (Recomp.TakePendingResume(0x038042B8u)) goto L_038042B8;
            if (Recomp.TakePendingResume(0x038042BCu)) goto L_038042BC;
        }
        // The first block's cycles are charged up front. HandleEvents runs once the count reaches
        // NextEvent, before any of the block's memory accesses.
        Scheduler.Cycles += 28;
        Recomp.NoteBlock(ctx, 0x0380426Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380426Cu);
        uint r53 = ctx.R13;
        uint r54 = r53 - 24;
        // Saves r3–r7 and r14 as a 24-byte frame with r3 at the new r13 and r14 at r13+20. The
        // epilogue reads them back in this layout.
        Memory.Write32(r54, ctx.R3);
        Memory.Write32(r54 + 4, ctx.R4);
        Memory.Write32(r54 + 8, ctx.R5);
        Memory.Write32(r54 + 12, ctx.R6);
        Memory.Write32(r54 + 16, ctx.R7);
        Memory.Write32(r54 + 20, ctx.R14);
        // Stores to consecutive words cost less than the flat block charge, so the difference is
        // taken back.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r54, 6);
        ctx.R13 = r53 - 24;
        // PUSH {r3,r4,r5,r6,r7,r14}
        ctx.R6 = ctx.R0;
        // 0x038042C4 is a word just past this routine's code. It holds the address of a pointer
        // whose target, kept in r4, is the structure read at offsets 0, 32, 40, 72 and 76.
        ctx.R0 = Loads.Word((uint)0x038042C4);
        ctx.R5 = ctx.R1;
        ctx.R4 = Loads.Word(ctx.R0);
        ctx.R0 = ctx.R6;
        ctx.R7 = Loads.Word((uint)(ctx.R4 + 32));
        // OR-ing r0 with r1 and then AND-ing with step−1 tests both values at once. With step
        // 0x200, r6 0x1000 and r5 0x400 give 0x1400 & 0x1FF = 0, so the routine goes on; r5 0x300
        // gives 0x100 and it stops. A step of 0 makes the mask 0xFFFFFFFF, so only r0 = r1 = 0
        // pass.
        ctx.R0 |= ctx.R5;
        { uint __left = ctx.R7; uint __right = (uint)1; uint __result = (uint)(__left - __right); ctx.C = __left >= __right; ctx.V = (int)((((__left ^ __right) & (__left ^ __result))) & 0x80000000) != 0; ctx.R1 = __result; }
        { uint __result = (uint)(ctx.R0 & ctx.R1); ctx.N = (int)__result < 0; ctx.Z = __result == 0; }
        if (ctx.Z) {
            // BEQ taken 4
            Scheduler.Cycles += 4;
        } else {
            // BEQ not taken 6
            Scheduler.Cycles += 6;
            { uint __result = (uint)2; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.R0 = __result; };
            // On a failed test, 2 goes into the structure's first word and the routine returns
            // without calling anything.
            Memory.Write32(ctx.R4, ctx.R0);
            // _null 4B
            Scheduler.Cycles += 4;
            goto L_038042BC;
        }
    L_03804288:
        // _null (from 03804288) 4C
        Scheduler.Cycles += 4;
        // _null (from 03804288) 4C
        Scheduler.Cycles += 4;
        // R14 gets the return point with bit 0 set so the callee returns in Thumb state.
        // PushActiveCall records the same address without that bit.
        ctx.R14 = 0x0380428D;
        Recomp.PushActiveCall(0x0380428Cu);
        Funcs.FUN_03803DD4(ctx);
        Recomp.PopActiveCall();
        // While Recomp reports an unwind, execution continues past the call only if TryResumeAt
        // accepts this return address. Otherwise the routine returns at once without popping its
        // frame.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380428Cu)) return;
    L_0380428C:
        // _null (from 0380428C) 4C
        Scheduler.Cycles += 4;
        { uint __result = (uint)(ctx.R0 - (uint)0); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = ctx.R0 >= (uint)0; ctx.V = (int)(((ctx.R0 ^ (uint)0) & (ctx.R0 ^ __result))) < 0; };
        // A zero from FUN_03803DD4 ends the routine. Any other value goes to the loop test, so a
        // zero r5 makes no pass at all.
        if (ctx.Z) {
            // BEQ taken 4
            Scheduler.Cycles += 4;
            goto L_038042BC;
        } else {
            // BEQ not taken 2
            Scheduler.Cycles += 2;
            // B.N taken 4
            Scheduler.Cycles += 4;
            goto L_038042B8;
        }
    L_03804292:
        // _null (from 03804292) 4C
        Scheduler.Cycles += 4;
        // The loop body starts here, and events are checked on every pass.
        Recomp.NoteBlock(ctx, 0x03804292u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03804292u);
        // _null (from 03804292) 4C
        Scheduler.Cycles += 4;
        ctx.R14 = 0x03804297;
        Recomp.PushActiveCall(0x03804296u);
        Funcs.FUN_03803FA8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804296u)) return;
    L_03804296:
        // _null (from 03804296) 20C
        Scheduler.Cycles += 20;
        // Each pass reads offset 40 of the structure afresh and stores that value plus 1 at offset
        // 4 of the block whose address is in the word at 0x038042C8.
        ctx.R0 = Loads.Word((uint)(ctx.R4 + 40));
        ctx.R1 = ctx.R0 + 1;
        ctx.R0 = Loads.Word((uint)0x038042C8);
        Memory.Write32((uint)(ctx.R0 + 4), ctx.R1);
        { uint __left = ctx.R6; uint __right = (uint)0; uint __result = (uint)(__left + __right); ctx.C = __result < __left; ctx.V = (int)(((__left ^ __result) & (__right ^ __result))) < 0; ctx.R0 = __result; };
        { uint __result = (uint)32; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.R1 = __result; };
        // _null (from 03804296) 4C
        Scheduler.Cycles += 4;
        // FUN_03803FCC gets the current r6 in r0 and 32 in r1. The add of zero only copies r6 and
        // sets C and V.
        ctx.R14 = 0x038042A7;
        Recomp.PushActiveCall(0x038042A6u);
        Funcs.FUN_03803FCC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042A6u)) return;
    L_038042A6:
        // _null (from 038042A6) 12C
        Scheduler.Cycles += 12;
        // Offsets 72 and 76 of the structure become the two arguments to FUN_03803D24.
        ctx.R0 = Loads.Word((uint)(ctx.R4 + 72));
        ctx.R1 = Loads.Word((uint)(ctx.R4 + 76));
        // _null (from 038042A6) 4C
        Scheduler.Cycles += 4;
        ctx.R14 = 0x038042AF;
        Recomp.PushActiveCall(0x038042AEu);
        Funcs.FUN_03803D24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042AEu)) return;
    L_038042AE:
        // _null (from 038042AE) 8C
        Scheduler.Cycles += 8;
        ctx.R0 = Loads.Word((uint)ctx.R4);
        { uint __left = ctx.R0; uint __right = (uint)0; uint __result = (uint)(__left - __right); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __left >= __right; ctx.V = (int)(((__left ^ __right) & (__left ^ __result))) < 0; };
        // After the three calls, a nonzero first word in the structure ends the loop early. This
        // is the same word the failed step test sets to 2.
        if (!ctx.Z) {
            // BEQ not taken 4
            Scheduler.Cycles += 4;
            goto L_038042BC;
        }
        // BEQ taken 4
        Scheduler.Cycles += 4;
        // Moves r6 forward and shrinks r5 by one step. With r6 0x1000, r5 0x400 and step 0x200,
        // one pass runs at 0x1000 and one at 0x1200, and then r5 is 0. The loop stops only when r5
        // is exactly 0.
        ctx.R6 = ctx.R6 + ctx.R7;
        ctx.R5 = ctx.R5 - ctx.R7;
    L_038042B8:
        // _null (from 038042B8) 4C
        Scheduler.Cycles += 4;
        { uint __left = ctx.R5; uint __right = (uint)0; uint __result = (uint)(__left - __right); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __left >= __right; ctx.V = (int)(((__left ^ __right) & (__left ^ __result))) < 0; };
        // A nonzero r5 sends control back to the body at 0x03804292, including its event check.
        if (!ctx.Z) {
            // BNE taken 4
            Scheduler.Cycles += 4;
            goto L_03804292;
        }
    L_038042BC:
        // _null (from 038042BC) 10C
        Scheduler.Cycles += 10;
        ctx.R13 = ctx.R13;
        // Restores r3–r7 from the frame. The next word, the saved r14, is then read into R3 as the
        // return target and replaces the r3 just restored.
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R4 = Memory.Read32(ctx.R13 + 4);
        ctx.R5 = Memory.Read32(ctx.R13 + 8);
        ctx.R6 = Memory.Read32(ctx.R13 + 12);
        ctx.R7 = Memory.Read32(ctx.R13 + 16);
        // The five sequential reads earn a cycle refund like the prologue's stores.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
        ctx.R13 += 20;
        // POP {r3,r4,r5,r6,r7,r14}
        ctx.R13 = ctx.R13;
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R13 = ctx.R13 + 4;
        // The cost of the return jump depends on the target and on whether bit 0 selects Thumb
        // state.
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
        // If the popped address differs from the one captured at entry, known labels in this
        // routine are jumped to directly. Any other address from 0x0380426E up to 0x038042C2
        // throws. An address outside that range goes through IndirectJump, then TailJump with the
        // current r14 and the expected return.
        if ((ctx.R3 &~1u) != __expectedSelectorClean) {
            if ((ctx.R3 &~1u) == 0x03804288u) goto L_03804288;
            if ((ctx.R3 &~1u) == 0x03804292u) goto L_03804292;
            if ((ctx.R3 &~1u) == 0x038042B8u) goto L_038042B8;
            if ((ctx.R3 &~1u) == 0x038042BCu) goto L_038042BC;
            if ((ctx.R3 &~1u) >= 0x0380426Eu && (ctx.R3 &~1u) < 0x038042C2u) throw Recomp.JumpError("FUN_0380426C", 0x038042C0u, ctx.R3);
            { uint __link = ctx.R14; Recomp.IndirectJump(ctx, ctx.R3); Recomp.TailJump(ctx, __link, __expectedSelectorClean); }
        }
        // CPSR bit 5 (Thumb state) is set from bit 0 of the popped return address. The other CPSR
        // bits are kept.
        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R3 & 1) << 5), 0xFF);
        // BX r14
        }

        /// <summary>
        /// Runs the loop body of FUN_0380426C with no prologue of its own. It relies on r4–r7 and
        /// the 24-byte frame already being present, runs the body, and then either loops or pops
        /// that frame and returns.
        /// </summary>
        public static void static_1_03804292(RecompContext ctx) {
        Recomp.NoteEntry(0x03804292u);
        uint __expectedSelectorClean = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x03804296u)) goto L_03804296;
            if (Recomp.TakePendingResume(0x038042A6u)) goto L_038042A6;
            if (Recomp.TakePendingResume(0x038042AEu)) goto L_038042AE;
            if (Recomp.TakePendingResume(0x038042BCu)) goto L_038042BC;
        }
    L_03804292:
        // 03804292h: _null C{4}
        Scheduler.Cycles += 4;
        // Events are checked at the top of each pass, just as in the loop inside FUN_0380426C.
        Recomp.NoteBlock(ctx, 0x03804292u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03804292u);
        // Direct FUN_03803FA8
        Scheduler.Cycles += 4;
        ctx.R14 = 0x03804297;
        Recomp.PushActiveCall(0x03804296u);
        Funcs.FUN_03803FA8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804296u)) return;
    L_03804296:
        // 03804296h: _null C{20}
        Scheduler.Cycles += 20;
        // Each pass stores offset 40 of the structure plus 1 at offset 4 of the block named by the
        // word at 0x038042C8, then passes r6 and 32 to FUN_03803FCC.
        ctx.R0 = Loads.Word((uint)(ctx.R4 + 40));
        ctx.R1 = (uint)(ctx.R0 + 1);
        ctx.R0 = Loads.Word((uint)0x038042C8);
        Memory.Write32((uint)(ctx.R0 + 4), ctx.R1);
        { uint __left = ctx.R6; uint __right = (uint)0; uint __result = (uint)(__left + __right); ctx.C = __result < __left; ctx.V = (int)(((__left ^ __result) & (__right ^ __result))) < 0; ctx.R0 = __result; };
        { uint __result = (uint)32; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.R1 = __result; };
        // _null C{4}
        Scheduler.Cycles += 4;
        ctx.R14 = 0x038042A7;
        Recomp.PushActiveCall(0x038042A6u);
        Funcs.FUN_03803FCC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042A6u)) return;
    L_038042A6:
        // 038042A6h: _null C{12}
        Scheduler.Cycles += 12;
        // Offsets 72 and 76 are the arguments to FUN_03803D24, as in FUN_0380426C.
        ctx.R0 = Loads.Word((uint)(ctx.R4 + 72));
        ctx.R1 = Loads.Word((uint)(ctx.R4 + 76));
        // _null C{4}
        Scheduler.Cycles += 4;
        ctx.R14 = 0x038042AF;
        Recomp.PushActiveCall(0x038042AEu);
        Funcs.FUN_03803D24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042AEu)) return;
    L_038042AE:
        // 038042AEh: _null C{8}
        Scheduler.Cycles += 8;
        ctx.R0 = Loads.Word((uint)ctx.R4);
        { uint __left = ctx.R0; uint __right = (uint)0; uint __result = (uint)(__left - __right); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __left >= __right; ctx.V = (int)((((__left ^ __right) & (__left ^ __result)))&0x80000000u) != 0; };
        // The loop test is folded into this branch. A nonzero first word goes straight to the
        // epilogue, and a zero word advances r6, shrinks r5 and loops while r5 is nonzero.
        if (!ctx.Z) {
            // BEQ not taken C{4}
            Scheduler.Cycles += 4;
        } else {
            // BEQ taken C{8}
            Scheduler.Cycles += 8;
            // Here the step arithmetic matches FUN_0380426C: r5 must reach exactly 0 for the loop
            // to end.
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R5 = ctx.R5 - ctx.R7;
            { uint __left = ctx.R5; uint __right = (uint)0; uint __result = (uint)(__left - __right); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __left >= __right; ctx.V = (int)((((__left ^ __right) & (__left ^ __result)))&0x80000000u) != 0; };
            if (!ctx.Z) {
                // BNE taken C{4}
                Scheduler.Cycles += 4;
                goto L_03804292;
            }
        }
    L_038042BC:
        // _null (from 038042BC) C{10}
        Scheduler.Cycles += 10;
        ctx.R13 = ctx.R13;
        // Pops the frame that FUN_0380426C pushed, and then reads its saved r14 into R3 as the
        // return target.
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R4 = Memory.Read32(ctx.R13 + 4);
        ctx.R5 = Memory.Read32(ctx.R13 + 8);
        ctx.R6 = Memory.Read32(ctx.R13 + 12);
        ctx.R7 = Memory.Read32(ctx.R13 + 16);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
        ctx.R13 += 20;
        // POP {r3,r4,r5,r6,r7,r14}
        ctx.R13 = ctx.R13;
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R13 = ctx.R13 + 4;
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
        if ((ctx.R3 &~1u) != __expectedSelectorClean) {
            if ((ctx.R3 &~1u) == 0x038042BCu) goto L_038042BC;
            // The range starts at 0x03804294, so a return to this entry address does not throw; it
            // goes through IndirectJump instead.
            if ((ctx.R3 &~1u) >= 0x03804294u && (ctx.R3 &~1u) < 0x038042C2u) throw Recomp.JumpError("static_1_03804292", 0x038042C0u, ctx.R3);
            { uint __link = ctx.R14; Recomp.IndirectJump(ctx, ctx.R3); Recomp.TailJump(ctx, __link, __expectedSelectorClean); }
        }
        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R3 & 1) << 5), 0xFF);
        // BX r14
        }

        /// <summary>
        /// Runs the loop test. With r5 zero, it pops the frame FUN_0380426C pushed and returns.
        /// Otherwise it tail-calls static_1_03804292 to run another pass.
        /// </summary>
        public static void FUN_038042B8(RecompContext ctx) {
        Recomp.NoteEntry(0x038042B8u);
        uint __expectedSelectorClean = ctx.R14 & ~1u;
        // _null C{4}
        Scheduler.Cycles += 4;
        // Events are checked before the test, so a return here can still be delayed by scheduled
        // work.
        Recomp.NoteBlock(ctx, 0x038042B8u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038042B8u);
        { uint __left = ctx.R5; uint __right = (uint)0; uint __result = (uint)(__left - __right); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __left >= __right; ctx.V = (int)(((__left ^ __right) & (__left ^ __result))) < 0; };
        if (ctx.Z) {
            // BNE not taken 10C
            Scheduler.Cycles += 10;
        uint r54 = ctx.R13;
        // Same layout as FUN_0380426C's frame: r3–r7 come first, and the saved r14 is read next
        // into R3.
        ctx.R3 = Memory.Read32(r54);
        ctx.R4 = Memory.Read32(r54 + 4);
        ctx.R5 = Memory.Read32(r54 + 8);
        ctx.R6 = Memory.Read32(r54 + 12);
        ctx.R7 = Memory.Read32(r54 + 16);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r54, 5);
        ctx.R13 = r54 + 20;
        // POP {r3,r4,r5,r6,r7,r14}
        ctx.R13 = ctx.R13;
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R13 = ctx.R13 + 4;
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
        if ((ctx.R3 &~1u) != __expectedSelectorClean) {
            // Any mismatching address from 0x038042BA up to 0x038042C2 throws. Others go through
            // IndirectJump and then TailJump.
            if ((ctx.R3 &~1u) >= 0x038042BAu && (ctx.R3 &~1u) < 0x038042C2u) throw Recomp.JumpError("FUN_038042B8", 0x038042C0u, ctx.R3);
            { uint __link = ctx.R14; Recomp.IndirectJump(ctx, ctx.R3); Recomp.TailJump(ctx, __link, __expectedSelectorClean); }
        }
        // Unlike the other epilogues, this one takes the Thumb bit from bit 0 of R14, not from the
        // popped R3.
        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 0xFF);
        // BX r14
        } else {
            // BNE taken 4C
            Scheduler.Cycles += 4;
    // The r14 seen here is kept before the body runs, so TailJump receives it along with the
    // expected return once static_1_03804292 comes back.
    uint __link = ctx.R14;
            Funcs.static_1_03804292(ctx);
            Recomp.TailJump(ctx, __link, __expectedSelectorClean);
            return;
        }
        }

        /// <summary>
        /// Saves r4 and r14, calls FUN_03803DD4, and stops if it returns 0. Otherwise it loads a
        /// structure pointer into r4 through the word at 0x038042FC and calls FUN_03803FA8,
        /// FUN_03803E00 and FUN_03803D24 in that order.
        /// </summary>
        public static void FUN_038042CC(RecompContext ctx) {
        Recomp.NoteEntry(0x038042CCu);
        uint __expectedSelectorClean = ctx.R14 & ~1u;
        // Resuming at 0x038042DE or later skips the load of r4, so r4 must already hold the
        // structure pointer.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x038042D2u)) goto L_038042D2;
            if (Recomp.TakePendingResume(0x038042DEu)) goto L_038042DE;
            if (Recomp.TakePendingResume(0x038042EEu)) goto L_038042EE;
            if (Recomp.TakePendingResume(0x038042F6u)) goto L_038042F6;
        }
        Scheduler.Cycles += 6;
        Recomp.NoteBlock(ctx, 0x038042CCu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038042CCu);
        uint r54 = ctx.R13;
        uint r55 = r54 - 8;
        Memory.Write32(r55, ctx.R4);
        Memory.Write32(r55 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r55, 2);
        ctx.R13 = r54 - 8;
        // PUSH {r4,r14}
        // _null 4B
        Scheduler.Cycles += 4;
        // The return point has bit 0 set for Thumb state. The resume check after the call decides
        // whether to go on or return during an unwind.
        ctx.R14 = 0x038042D3;
        Recomp.PushActiveCall(0x038042D2u);
        Funcs.FUN_03803DD4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042D2u)) return;
    L_038042D2:
        // _null (from 038042D2) 4C
        Scheduler.Cycles += 4;
        { uint __result = (uint)(ctx.R0 - (uint)0); ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = ctx.R0 >= (uint)0; ctx.V = (int)(((ctx.R0 ^ (uint)0) & (ctx.R0 ^ __result))) < 0; };
        // A zero result skips every later call and goes straight to restoring r4.
        if (ctx.Z) {
            // BEQ taken 4
            Scheduler.Cycles += 4;
            goto L_038042F6;
        } else {
            // BEQ not taken 12
            Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word((uint)0x038042FC);
            // r4 is loaded only on this nonzero path and is used after the next two calls.
            ctx.R4 = Loads.Word(ctx.R0);
            // _null 4B
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038042DF;
            Recomp.PushActiveCall(0x038042DEu);
            Funcs.FUN_03803FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042DEu)) return;
        }
    L_038042DE:
        // _null (from 038042DE) 22C
        Scheduler.Cycles += 22;
        ctx.R0 = Loads.Word((uint)0x03804300);
        ctx.R2 = (uint)1;
        // Stores 1 at offset 4 of the block named by the word at 0x03804300. r2 still holds 1 when
        // FUN_03803E00 runs, with r0 and r3 taken from the words at 0x03804304 and 0x03804308 and
        // r1 set to 0.
        Memory.Write32((uint)(ctx.R0 + 4), ctx.R2);
        ctx.R0 = Loads.Word((uint)0x03804304);
        ctx.R3 = Loads.Word((uint)0x03804308);
        { uint __result = (uint)0; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.R1 = __result; };
        // _null (from 038042DE) 4C
        Scheduler.Cycles += 4;
        ctx.R14 = 0x038042EF;
        Recomp.PushActiveCall(0x038042EEu);
        Funcs.FUN_03803E00(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042EEu)) return;
    L_038042EE:
        // _null (from 038042EE) 12C
        Scheduler.Cycles += 12;
        // Offsets 56 and 60 of the structure become the arguments to FUN_03803D24.
        ctx.R0 = Loads.Word((uint)(ctx.R4 + 56));
        ctx.R1 = Loads.Word((uint)(ctx.R4 + 60));
        // _null (from 038042EE) 4C
        Scheduler.Cycles += 4;
        ctx.R14 = 0x038042F7;
        Recomp.PushActiveCall(0x038042F6u);
        Funcs.FUN_03803D24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038042F6u)) return;
    L_038042F6:
        // _null (from 038042F6) 10C
        Scheduler.Cycles += 10;
        ctx.R13 = ctx.R13;
        // Pops r4 and then pops the saved r14 into R3 as the return target. Two words were pushed,
        // so r13 ends where it was on entry.
        ctx.R4 = Memory.Read32(ctx.R13);
        ctx.R13 = ctx.R13 + 4;
        ctx.R13 = ctx.R13;
        ctx.R3 = Memory.Read32(ctx.R13);
        ctx.R13 = ctx.R13 + 4;
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
        if ((ctx.R3 &~1u) != __expectedSelectorClean) {
            if ((ctx.R3 &~1u) == 0x038042F6u) goto L_038042F6;
            // Mismatching addresses inside this routine's code, from 0x038042CE up to the words at
            // 0x038042FC, throw. Only 0x038042F6 is accepted as a local target.
            if ((ctx.R3 &~1u) >= 0x038042CEu && (ctx.R3 &~1u) < 0x038042FCu) throw Recomp.JumpError("FUN_038042CC", 0x038042FAu, ctx.R3);
            { uint __link = ctx.R14; Recomp.IndirectJump(ctx, ctx.R3); Recomp.TailJump(ctx, __link, __expectedSelectorClean); }
        }
        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R3 & 1) << 5), 0xFF);
        // BX r14
        }
    }
}
