/*
 * Runs an endless ARM7 command loop. Each pass calls FUN_027E056C with R0=41902320, R1=SP and
 * R2=1, then reads a halfword command from 41902768+24. A command of 41 or less goes through a
 * table of signed 16-bit offsets to one of 22 handlers, and a larger command goes to L_0554. Most
 * handlers call one helper with R0 set from R5, store a word at R4+84 and put a fixed code in R0.
 * Every path then sets R1 to 0, 1 or 2, calls FUN_027E0310 and jumps back to the top. The method
 * leaves only through an unwind check after a call or the switch's default throw.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {

        public static partial class Original {

            // Address 0x27e035a
            public static void static_2_027E035A(RecompContext ctx) {
                // Records the entry address before anything else runs, so this is noted both on a
                // fresh call and on a resumed one.
                Recomp.NoteEntry(0x27E035A);
                // When a resume is pending, the first label address that TakePendingResume accepts
                // sends control straight to that label. The list holds every return point after a
                // call, and also handler starts and the table block at L_036e. A call that was
                // unwound can therefore continue where it stopped, with the register state already
                // in ctx.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x27E0364)) goto L_0364;
                    if (Recomp.TakePendingResume(0x27E036e)) goto L_036e;
                    if (Recomp.TakePendingResume(0x27E03ce)) goto L_03ce;
                    if (Recomp.TakePendingResume(0x27E03d2)) goto L_03d2;
                    if (Recomp.TakePendingResume(0x27E03d8)) goto L_03d8;
                    if (Recomp.TakePendingResume(0x27E03e2)) goto L_03e2;
                    if (Recomp.TakePendingResume(0x27E03ea)) goto L_03ea;
                    if (Recomp.TakePendingResume(0x27E03f0)) goto L_03f0;
                    if (Recomp.TakePendingResume(0x27E03f8)) goto L_03f8;
                    if (Recomp.TakePendingResume(0x27E03fe)) goto L_03fe;
                    if (Recomp.TakePendingResume(0x27E0406)) goto L_0406;
                    if (Recomp.TakePendingResume(0x27E040c)) goto L_040c;
                    if (Recomp.TakePendingResume(0x27E0414)) goto L_0414;
                    if (Recomp.TakePendingResume(0x27E041a)) goto L_041a;
                    if (Recomp.TakePendingResume(0x27E0424)) goto L_0424;
                    if (Recomp.TakePendingResume(0x27E042c)) goto L_042c;
                    if (Recomp.TakePendingResume(0x27E0432)) goto L_0432;
                    if (Recomp.TakePendingResume(0x27E043c)) goto L_043c;
                    if (Recomp.TakePendingResume(0x27E0444)) goto L_0444;
                    if (Recomp.TakePendingResume(0x27E044a)) goto L_044a;
                    if (Recomp.TakePendingResume(0x27E0456)) goto L_0456;
                    if (Recomp.TakePendingResume(0x27E045e)) goto L_045e;
                    if (Recomp.TakePendingResume(0x27E0464)) goto L_0464;
                    if (Recomp.TakePendingResume(0x27E046c)) goto L_046c;
                    if (Recomp.TakePendingResume(0x27E0472)) goto L_0472;
                    if (Recomp.TakePendingResume(0x27E047a)) goto L_047a;
                    if (Recomp.TakePendingResume(0x27E0480)) goto L_0480;
                    if (Recomp.TakePendingResume(0x27E0488)) goto L_0488;
                    if (Recomp.TakePendingResume(0x27E048e)) goto L_048e;
                    if (Recomp.TakePendingResume(0x27E0496)) goto L_0496;
                    if (Recomp.TakePendingResume(0x27E049c)) goto L_049c;
                    if (Recomp.TakePendingResume(0x27E04a4)) goto L_04a4;
                    if (Recomp.TakePendingResume(0x27E04aa)) goto L_04aa;
                    if (Recomp.TakePendingResume(0x27E04b0)) goto L_04b0;
                    if (Recomp.TakePendingResume(0x27E04b8)) goto L_04b8;
                    if (Recomp.TakePendingResume(0x27E04be)) goto L_04be;
                    if (Recomp.TakePendingResume(0x27E04c6)) goto L_04c6;
                    if (Recomp.TakePendingResume(0x27E04cc)) goto L_04cc;
                    if (Recomp.TakePendingResume(0x27E04d8)) goto L_04d8;
                    if (Recomp.TakePendingResume(0x27E04e0)) goto L_04e0;
                    if (Recomp.TakePendingResume(0x27E04e6)) goto L_04e6;
                    if (Recomp.TakePendingResume(0x27E04f2)) goto L_04f2;
                    if (Recomp.TakePendingResume(0x27E04fa)) goto L_04fa;
                    if (Recomp.TakePendingResume(0x27E0500)) goto L_0500;
                    if (Recomp.TakePendingResume(0x27E050a)) goto L_050a;
                    if (Recomp.TakePendingResume(0x27E050e)) goto L_050e;
                    if (Recomp.TakePendingResume(0x27E0516)) goto L_0516;
                    if (Recomp.TakePendingResume(0x27E051c)) goto L_051c;
                    if (Recomp.TakePendingResume(0x27E0524)) goto L_0524;
                    if (Recomp.TakePendingResume(0x27E052a)) goto L_052a;
                    if (Recomp.TakePendingResume(0x27E0532)) goto L_0532;
                    if (Recomp.TakePendingResume(0x27E0538)) goto L_0538;
                    if (Recomp.TakePendingResume(0x27E0540)) goto L_0540;
                    if (Recomp.TakePendingResume(0x27E0546)) goto L_0546;
                    if (Recomp.TakePendingResume(0x27E054c)) goto L_054c;
                    if (Recomp.TakePendingResume(0x27E054e)) goto L_054e;
                    if (Recomp.TakePendingResume(0x27E0552)) goto L_0552;
                    if (Recomp.TakePendingResume(0x27E0554)) goto L_0554;
                }
            // Top of the loop. L_0552 jumps back here, so every pass repeats the fetch, the
            // dispatch and the final call.
            L_027E035A:
                Scheduler.Cycles += 32;
                // This is one of only two places, with L_054e, where the block is noted and the
                // scheduler is polled. Pending events are handled at most once per pass here,
                // after the 32 cycles for this block have been added.
                Recomp.NoteBlock(ctx, 0x027e035a);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e035a); }

                // Sets up the arguments for FUN_027E056C: a fixed constant in R0, the current
                // stack pointer in R1 and 1 in R2. N and Z come from the MOVS of 1, so afterwards
                // N=0 and Z=0.
                ctx.R0 = 41902320;
                ctx.R1 = ctx.R13;
                ctx.R2 = 1;
                ctx.N = ((int)ctx.R2) < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += 18;
                // R14 holds the return address with bit 0 set, which is the Thumb-state link
                // value. PushActiveCall gets the same address with bit 0 clear, and that matches
                // the L_0364 label used for resuming.
                ctx.R14 = 0x027e0365;
                Recomp.PushActiveCall(0x027E0364);
                FUN_027E056C(ctx);
                Recomp.PopActiveCall();
                // If the callee began an unwind and this return point does not take the resume,
                // the method returns at once. Otherwise execution falls into L_0364 as a normal
                // return would.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0364)) return;
            L_0364:
                Scheduler.Cycles += 32;
                ctx.R0 = 41902768;
                // R0 is replaced by the 16-bit command read at 41902768+24, and it is
                // zero-extended. Everything after this dispatches on that value.
                ctx.R0 = Loads.Halfword(ctx.R0 + 24);
                {
                    // Unsigned compare of the command with 41. C is set when R0>=41 and Z is set
                    // when R0==41. For example, R0=41 gives after=0 and Z=1, R0=5 gives C=0, and
                    // R0=42 gives C=1 and Z=0.
                    uint t = 41;
                    uint before = ctx.R0;
                    uint after = before - t;
                    ctx.Z = after == 0;
                    ctx.C = before >= t;
                    ctx.V = ((before ^ t) & (before ^ after)) >> 31 != 0;
                }
                // This is the unsigned lower-or-same test (bls). Commands 0 to 41 go to the
                // jump-table block and anything from 42 up falls through.
                if (!ctx.C || ctx.Z) {
                    // bls .L_36e
                    Scheduler.Cycles += 18; goto L_036e;
                }
                Scheduler.Cycles += 2;

                // Out-of-range commands skip the table and go to L_0554. That path clears R4+84,
                // sets R1=1 and reaches FUN_027E0310 with the raw command still in R0.
                Scheduler.Cycles += 18;
                goto L_0554;
            L_036e:
                Scheduler.Cycles += 14;
                {
                    // Doubles the command, because each table entry is a halfword. For example,
                    // R0=3 gives R1=6. The V flag is computed but is not used by anything that
                    // follows.
                    uint s1 = ctx.R0;
                    uint s2 = ctx.R0;
                    uint res = s1 + s2;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R1 = res;
                }
                // Adds the table base. With the +6 in the load, the entry address is 0x27e037a +
                // 2*R0, so R0=3 reads the halfword at 0x27e0380.
                ctx.R1 = ctx.R1 + 0x27e0374;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                // The left shift by 16 and the arithmetic right shift by 16 sign-extend the
                // halfword. An entry of 0xFFFE therefore becomes -2 instead of 65534.
                ctx.R1 = ctx.R1 << 16;
                {
                    uint res = (uint)((int)ctx.R1 >> 16);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    // C takes bit 15 of the shifted-out value, which is the last bit shifted out
                    // by the arithmetic right shift.
                    ctx.C = (ctx.R1 & 0x8000) != 0;
                    ctx.R1 = res;
                }
                // The branch target is 0x27e037c plus the signed offset. For example, an entry of
                // 0x52 gives 0x27e03ce, which is L_03ce.
                uint th = 0x27e037c + ctx.R1;
                // The cycle cost of the indirect jump depends on the computed target, so it is
                // added before the switch picks a label.
                Scheduler.Cycles += CPUTiming.JumpCycles(th, true);
                // Bit 0 is masked off before matching, so a target with the Thumb bit set still
                // finds its label.
                switch (th & 0xFFFFFFFEu) {
                    case 0x27e03ceu: goto L_03ce;
                    case 0x27e03d8u: goto L_03d8;
                    case 0x27e03eau: goto L_03ea;
                    case 0x27e03f8u: goto L_03f8;
                    case 0x27e0406u: goto L_0406;
                    case 0x27e0414u: goto L_0414;
                    case 0x27e042cu: goto L_042c;
                    case 0x27e0444u: goto L_0444;
                    case 0x27e045eu: goto L_045e;
                    case 0x27e046cu: goto L_046c;
                    case 0x27e047au: goto L_047a;
                    case 0x27e0488u: goto L_0488;
                    case 0x27e0496u: goto L_0496;
                    case 0x27e04a4u: goto L_04a4;
                    case 0x27e04b8u: goto L_04b8;
                    case 0x27e04c6u: goto L_04c6;
                    case 0x27e04e0u: goto L_04e0;
                    case 0x27e04fau: goto L_04fa;
                    case 0x27e0516u: goto L_0516;
                    case 0x27e0524u: goto L_0524;
                    case 0x27e0532u: goto L_0532;
                    case 0x27e0540u: goto L_0540;
                    // Some table entries point at L_0554, so those commands are treated exactly
                    // like out-of-range ones.
                    case 0x27e0554u: goto L_0554;
                    // A target that is not one of the known labels raises the error built by
                    // SwitchError. That error carries the method name, the address of the table
                    // branch and the computed target.
                    default: throw Recomp.SwitchError("static_2_027E035A", 0x27e0378u, th);
                }
            L_03ce:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                // This handler calls FUN_027E0624 with R0 still holding the command, because it
                // does not load a new argument first.
                ctx.R14 = 0x27e03d3;
                Recomp.PushActiveCall(0x27E03d2);
                FUN_027E0624(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E03d2)) return;
            L_03d2:
                Scheduler.Cycles += 20;
                // R0 is cleared and that zero is stored at R4+84. The same zero stays in R0 as the
                // code passed to FUN_027E0310, with R1=0.
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                Scheduler.Cycles += 18;
                goto L_054c;
            L_03d8:
                Scheduler.Cycles += 12;
                // Reads the halfword at R5. The left shift by 30 followed by the logical right
                // shift by 31 leaves only bit 1 of it in R0, as 0 or 1.
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R0 = ctx.R0 << 30;
                {
                    uint res = ctx.R0 >> 31;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    // The carry is bit 30 of the shifted value, which is bit 0 of the halfword,
                    // the last bit shifted out.
                    ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e03e3;
                Recomp.PushActiveCall(0x27E03e2);
                FUN_027E068C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E03e2)) return;
            L_03e2:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                // After clearing R4+84 this handler reports code 1. Each later handler sets its
                // own fixed code in R0 in the same way.
                ctx.R0 = 1;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_03ea:
                Scheduler.Cycles += 6;
                {
                    // Adding 0 copies R5 into R0 and sets N, Z, C and V as an ADDS would. The
                    // helper's argument is the pointer held in R5.
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e03f1;
                Recomp.PushActiveCall(0x27E03f0);
                FUN_027E076C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E03f0)) return;
            L_03f0:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                // Code 16 goes to L_054c, so FUN_027E0310 gets R0=16 and R1=0.
                ctx.R0 = 16;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_03f8:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e03ff;
                Recomp.PushActiveCall(0x27E03fe);
                FUN_027E07B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E03fe)) return;
            L_03fe:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 17;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0406:
                Scheduler.Cycles += 6;
                {
                    // In this handler the argument is R5+4 instead of R5. The other handlers pass
                    // R5, R5+2 or R5+4 in the same way.
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e040d;
                Recomp.PushActiveCall(0x27E040c);
                FUN_027E07D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E040c)) return;
            L_040c:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 18;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0414:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e041b;
                Recomp.PushActiveCall(0x27E041a);
                FUN_027E0824(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E041a)) return;
            L_041a:
                Scheduler.Cycles += 4;
                {
                    // Tests the helper's result in R0 against zero. Only Z decides the branch, and
                    // C is always set because any value is unsigned-greater-or-equal to 0.
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_424
                    Scheduler.Cycles += 18; goto L_0424;
                }
                Scheduler.Cycles += 20;
                // When the helper returned 0, this path stores R6 at R4+84 instead of clearing it,
                // and then leaves through L_050a so that R1 becomes 2.
                Memory.Write32(ctx.R4 + 84, ctx.R6);
                ctx.R0 = 19;
                Scheduler.Cycles += 18;
                goto L_050a;
            L_0424:
                Scheduler.Cycles += 22;
                // When the result is not zero, R4+84 is cleared and the same code 19 goes out with
                // R1=0. Only R1 and the stored word tell the two outcomes apart.
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 19;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_042c:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0433;
                Recomp.PushActiveCall(0x27E0432);
                FUN_027E08B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0432)) return;
            L_0432:
                Scheduler.Cycles += 4;
                {
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_43c
                    Scheduler.Cycles += 18; goto L_043c;
                }
                Scheduler.Cycles += 20;
                // Same pattern as the handler at L_0414, but the word stored on a zero result is
                // R7. The code is 20.
                Memory.Write32(ctx.R4 + 84, ctx.R7);
                ctx.R0 = 20;
                Scheduler.Cycles += 18;
                goto L_050a;
            L_043c:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 20;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0444:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e044b;
                Recomp.PushActiveCall(0x27E044a);
                FUN_027E0944(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E044a)) return;
            L_044a:
                Scheduler.Cycles += 4;
                {
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_456
                    Scheduler.Cycles += 18; goto L_0456;
                }
                // Here both outcomes clear R4+84 and report code 21. The zero result differs only
                // by going through L_050a, which gives R1=2 instead of 0.
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 21;
                Scheduler.Cycles += 18;
                goto L_050a;
            L_0456:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 21;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_045e:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0465;
                Recomp.PushActiveCall(0x27E0464);
                FUN_027E09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0464)) return;
            L_0464:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 22;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_046c:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    // This handler passes R5+2. FUN_027E0A18 is called with the address of the
                    // halfword after the one at R5.
                    uint s2 = 2;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0473;
                Recomp.PushActiveCall(0x27E0472);
                FUN_027E0A18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0472)) return;
            L_0472:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 23;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_047a:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0481;
                Recomp.PushActiveCall(0x27E0480);
                FUN_027E0A64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0480)) return;
            L_0480:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 24;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0488:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e048f;
                Recomp.PushActiveCall(0x27E048e);
                FUN_027E0AB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E048e)) return;
            L_048e:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 25;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0496:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e049d;
                Recomp.PushActiveCall(0x27E049c);
                // FUN_027E078C is also called at L_04aa, but this handler reports 32 while that
                // sequence reports 33.
                FUN_027E078C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E049c)) return;
            L_049c:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 32;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_04a4:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e04ab;
                Recomp.PushActiveCall(0x27E04aa);
                // This handler calls two helpers in order: FUN_027E07D8 with R5+4, as the handler
                // at L_0406 does, and then FUN_027E078C with R5. Only after both does it store to
                // R4+84.
                FUN_027E07D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E04aa)) return;
            L_04aa:
                Scheduler.Cycles += 6;
                {
                    // R0 is reloaded from R5 because the first helper may have changed R0. The
                    // second call then gets the base pointer again and not a leftover value.
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e04b1;
                Recomp.PushActiveCall(0x27E04b0);
                FUN_027E078C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E04b0)) return;
            L_04b0:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 33;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_04b8:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e04bf;
                Recomp.PushActiveCall(0x27E04be);
                FUN_027E07F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E04be)) return;
            L_04be:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 34;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_04c6:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e04cd;
                Recomp.PushActiveCall(0x27E04cc);
                FUN_027E0868(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E04cc)) return;
            L_04cc:
                Scheduler.Cycles += 4;
                {
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_4d8
                    Scheduler.Cycles += 18; goto L_04d8;
                }
                // On a zero result this handler clears R4+84 and reports 35 with R1=2. A nonzero
                // result jumps to L_04d8, which reports the same code with R1=0.
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 35;
                Scheduler.Cycles += 18;
                goto L_050a;
            L_04d8:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 35;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_04e0:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e04e7;
                Recomp.PushActiveCall(0x27E04e6);
                FUN_027E08F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E04e6)) return;
            L_04e6:
                Scheduler.Cycles += 4;
                {
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_4f2
                    Scheduler.Cycles += 18; goto L_04f2;
                }
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 36;
                Scheduler.Cycles += 18;
                goto L_050a;
            L_04f2:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 36;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_04fa:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0501;
                Recomp.PushActiveCall(0x27E0500);
                FUN_027E0984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0500)) return;
            L_0500:
                Scheduler.Cycles += 4;
                {
                    uint s1 = ctx.R0;
                    uint s2 = 0;
                    uint res = s1 - s2;
                    ctx.Z = res == 0;
                    ctx.C = s1 >= s2;
                    ctx.V = ((s1 ^ s2) & (s1 ^ res)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    // bne .L_50e
                    Scheduler.Cycles += 18; goto L_050e;
                }
                // There is no jump here: after code 37 is set, execution falls straight into
                // L_050a, which every other zero-result path reaches by goto.
                Scheduler.Cycles += 20;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 37;
            // Shared tail for zero helper results. It sets R1=2 with the flags of a MOVS, so N=0
            // and Z=0, and joins the final call at L_054e.
            L_050a:
                Scheduler.Cycles += 4;
                ctx.R1 = 2;
                ctx.N = ((int)ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += 18;
                goto L_054e;
            L_050e:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 37;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0516:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 0;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e051d;
                Recomp.PushActiveCall(0x27E051c);
                FUN_027E09EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E051c)) return;
            L_051c:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 38;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0524:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 2;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e052b;
                Recomp.PushActiveCall(0x27E052a);
                FUN_027E0A38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E052a)) return;
            L_052a:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 39;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0532:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0539;
                Recomp.PushActiveCall(0x27E0538);
                FUN_027E0A84(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0538)) return;
            L_0538:
                Scheduler.Cycles += 22;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 40;
                Scheduler.Cycles += 18;
                goto L_054c;
            L_0540:
                Scheduler.Cycles += 6;
                {
                    uint s1 = ctx.R5;
                    uint s2 = 4;
                    uint res = s1 + s2;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < s1;
                    ctx.V = ((s1 ^ res) & (s2 ^ res)) >> 31 != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0547;
                Recomp.PushActiveCall(0x27E0546);
                FUN_027E0AD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0546)) return;
            L_0546:
                Scheduler.Cycles += 20;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 84, ctx.R0);
                ctx.R0 = 41;
            // Shared tail for most handlers. R1=0 marks the normal outcome, and R0 still holds the
            // handler's code.
            L_054c:
                Scheduler.Cycles += 2;
                ctx.R1 = 0;
                ctx.N = ((int)ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
            // Every path meets here with R0 set to a code or to the raw command, and R1 set to 0
            // for normal, 1 for out of range or 2 for a zero helper result.
            L_054e:
                Scheduler.Cycles += 4;
                // Second polling point in the pass. Events are handled before FUN_027E0310 runs,
                // after this block's 4 cycles have been counted.
                Recomp.NoteBlock(ctx, 0x027e054e);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e054e); }
                Scheduler.Cycles += 18;
                ctx.R14 = 0x27e0553;
                Recomp.PushActiveCall(0x27E0552);
                // Passes the code in R0 and the outcome in R1 to FUN_027E0310. The return point
                // L_0552 is in the resume list, so an unwind can continue from here.
                FUN_027E0310(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E0552)) return;
            L_0552:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 18;
                // Control goes back to L_027E035A unconditionally, so the loop starts the next
                // pass by calling FUN_027E056C again.
                goto L_027E035A;
            L_0554:
                Scheduler.Cycles += 22;
                ctx.R1 = 0;
                // The out-of-range path clears R4+84 using R1 as the zero, so R0 keeps the raw
                // command for FUN_027E0310.
                Memory.Write32(ctx.R4 + 84, ctx.R1);
                // R1=1 marks an unhandled command. The MOVS flags leave N=0 and Z=0 before the
                // jump to L_054e.
                ctx.R1 = 1;
                ctx.N = ((int)ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += 18;
                goto L_054e;
            }
        }
    }
}
