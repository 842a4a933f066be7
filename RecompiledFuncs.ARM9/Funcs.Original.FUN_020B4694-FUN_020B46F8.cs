/*
 * Three Thumb routines at the addresses in their headers run against a RecompContext. Each updates
 * R0–R14 and the N, Z, C and V flags as its instructions would, charges fetch and branch cycles to
 * Scheduler.Cycles, and calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent. The
 * first returns the unsigned smaller of two words in a record. The second moves a record's word at
 * +8 toward its word at +4 by a step taken from FUN_020187F4. The third calls FUN_020249A8
 * repeatedly while two words stay nonzero. On return, each compares the branch target with the
 * caller's return address, and each wraps any outgoing call in PushActiveCall/PopActiveCall so a
 * pending resume can continue after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /**************************************************
         * Function: FUN_020b4694
         * Address: 0x020b4694 (Thumb)
         **************************************************/
        public static void FUN_020B4694(RecompContext ctx)
        {
            // Records entry at 0x020B4694. var7 keeps the caller's return address with bit 0, the
            // Thumb flag, cleared, so the exit can tell a plain return from any other branch.
            Recomp.NoteEntry(34293396u);
            uint var7 = ctx.R14 & 4294967294u;
            // A normal entry runs the body. A pending resume naming 0x020B469E, the final branch,
            // skips straight to the return loop with R0 as it stands.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34293406u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293376u, 4, true);
                Recomp.NoteBlock(ctx, 34293396u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34293396u);
                // R1 gets the first word of the record at R0 and R0 the second, which overwrites
                // the record pointer.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                var var0 = ctx.R0;
                var var1 = ctx.R1;
                var var2 = var0 - var1;
                // These are the flags of CMP R0, R1. C set means no borrow, that is R0 >= R1
                // unsigned, and V is the signed overflow of the subtraction.
                ctx.N = (int)var2 < 0;
                ctx.Z = var2 == 0;
                ctx.C = var0 >= var1;
                ctx.V = (int)((var0 ^ var1) & (var0 ^ var2)) < 0;
                // !C || Z is the unsigned lower-or-same test. When the second word is <= the
                // first, R0 already holds the smaller value and is kept; for example, words 30 and
                // 25 leave R0 = 25.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34293406, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34293376u, 1, true);
                    var temp5 = ctx.R1;
                    var temp6 = 0u;
                    // Otherwise R0 = R1 + 0 copies the first word, so R0 ends as the unsigned
                    // minimum; words 10 and 25 give R0 = 10. Adding zero leaves C and V clear,
                    // with N and Z taken from the value.
                    var temp7 = temp5 + temp6;
                    ctx.N = (int)temp7 < 0;
                    ctx.Z = temp7 == 0;
                    ctx.C = temp7 < temp5;
                    ctx.V = (int)((temp5 ^ temp7) & (temp6 ^ temp7)) < 0;
                    ctx.R0 = temp7;
                }
            }
            // Models BX LR. A target equal to var7 is the plain return, and 0x020B469E repeats the
            // branch. Any other target in 0x020B4696–0x020B469F throws a jump error, and all
            // remaining targets go through IndirectJump and TailJump.
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293376u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0x1) != 0);
                if ((ctx.R14 & 4294967294u) != var7) {
                    if ((ctx.R14 & 4294967294u) == 34293406u) continue;
                    if ((ctx.R14 & 4294967294u) - 34293398u < 10u) throw Recomp.JumpError("FUN_020B4694", 34293406u, ctx.R14);
                    var var8 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, var8, var7);
                }
                break;
            }
            // Clears CPSR bit 5 with mask 0xFFFFFFDF, then sets it from bit 0 of the return
            // address, so the caller continues in Thumb or ARM state.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 0x1u) << 5, 255);
        }

        /**************************************************
         * Function: FUN_020b46a0
         * Address: 0x020b46a0 (Thumb)
         **************************************************/
        public static void FUN_020B46A0(RecompContext ctx)
        {
            // var9 holds the caller's return address without the Thumb bit, and both exits below
            // compare against it.
            Recomp.NoteEntry(34293408u);
            uint var9 = ctx.R14 & 4294967294u;
            // After an unwind, jumps to the label of the pending resume address. The addresses are
            // tried in order, and the first one taken wins.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34293432u)) goto bl_resume_1;
                if (Recomp.TakePendingResume(34293438u)) goto bl_resume_2;
                if (Recomp.TakePendingResume(34293446u)) goto bl_resume_3;
                if (Recomp.TakePendingResume(34293458u)) goto bl_resume_4;
                if (Recomp.TakePendingResume(34293468u)) goto bl_resume_5;
                if (Recomp.TakePendingResume(34293470u)) goto bl_resume_6;
                if (Recomp.TakePendingResume(34293474u)) goto bl_resume_7;
                if (Recomp.TakePendingResume(34293484u)) goto bl_resume_8;
                if (Recomp.TakePendingResume(34293486u)) goto bl_resume_9;
                if (Recomp.TakePendingResume(34293492u)) goto bl_resume_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293408u, 7, true);
            Recomp.NoteBlock(ctx, 34293408u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34293408u);
            // PUSH {R4-R6, LR} builds a 16-byte frame below SP. Both exits read the same four
            // slots back, so these offsets must match theirs.
            var var0 = ctx.R13;
            var var1 = (var0 - 16);
            Memory.Write32(var1, ctx.R4);
            Memory.Write32(var1 + 4, ctx.R5);
            Memory.Write32(var1 + 8, ctx.R6);
            Memory.Write32(var1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var1, 4, true);
            ctx.R13 = (var0 - 16);
            // R5 keeps the record pointer and R6 the second argument across the call below.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            var var2 = ctx.R1;
            var var3 = ctx.R0;
            // R4 = word at +4 minus word at +8, the signed distance from the current value to the
            // target. A zero distance jumps to the early exit, which returns 0 and stores nothing.
            var var4 = var2 - var3;
            ctx.Z = var4 == 0;
            ctx.C = var2 >= var3;
            ctx.V = (int)((var2 ^ var3) & (var2 ^ var4)) < 0;
            ctx.R4 = var4;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293492u, true);
                goto bl_resume_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293408u, 5, true);
            // Prepares FUN_020187F4 with R0 = word at +0 plus 49 and R1 = 50. LR becomes
            // 0x020B46B9, the return point with the Thumb bit set, and the call's R0 is used as
            // the step.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 50u;
            var var5 = ctx.R0;
            var var6 = 49u;
            var var7 = var5 + var6;
            ctx.N = (int)var7 < 0;
            ctx.Z = var7 == 0;
            ctx.C = var7 < var5;
            ctx.V = (int)((var5 ^ var7) & (var6 ^ var7)) < 0;
            ctx.R0 = var7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
            ctx.R14 = (34293408 + 25);
            Recomp.PushActiveCall(34293432u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at 0x020B46B8, the routine returns at
            // once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34293432u)) return;
            bl_resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293408, 2, true);
            var temp10 = ctx.R0;
            ctx.Z = temp10 == 0;
            // A step of 0 is raised to 1, so the step is never zero.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293438, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293408u, 1, true);
                ctx.R0 = 1u;
            }
            bl_resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293408u, 1, true) + CPUTiming.FetchCycles(34293440u, 2, true);
            // R1 = |R4|, negated only when R4 tests negative; N == V is the signed >= 0 test.
            ctx.R1 = ctx.R4;
            var temp11 = ctx.R4;
            var temp12 = 0u;
            var var16 = temp11 - temp12;
            ctx.N = (int)var16 < 0;
            ctx.V = (int)((temp11 ^ temp12) & (temp11 ^ var16)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293446, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 1, true);
                ctx.R1 = (0u - ctx.R4);
            }
            bl_resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 2, true);
            // Signed compare of the step with |R4|. A larger step is replaced by |R4| so the move
            // stops on the target; for example, target 10, current 3 and step 9 give R0 = 7, which
            // stores 10.
            var var17 = ctx.R0;
            var var18 = ctx.R1;
            var var19 = var17 - var18;
            ctx.N = (int)var19 < 0;
            ctx.Z = var19 == 0;
            ctx.V = (int)((var17 ^ var18) & (var17 ^ var19)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293458u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 3, true);
                ctx.R0 = ctx.R4;
                var temp15 = ctx.R4;
                var temp16 = 0u;
                var var20 = temp15 - temp16;
                ctx.N = (int)var20 < 0;
                ctx.V = (int)((temp15 ^ temp16) & (temp15 ^ var20)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34293458u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 1, true);
                    ctx.R0 = (0u - ctx.R4);
                }
            }
            bl_resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 2, true);
            // R6 picks the mode. When R6 is nonzero, a non-negative distance adds the step and a
            // negative one sets R0 = 0, so 0 is stored. When R6 is zero, both directions move by
            // the step.
            var var21 = ctx.R6;
            ctx.Z = var21 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293474u, true);
                goto bl_resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 2, true);
            var var22 = ctx.R4;
            var var23 = 0u;
            var var24 = var22 - var23;
            ctx.N = (int)var24 < 0;
            ctx.C = var22 >= var23;
            ctx.V = (int)((var22 ^ var23) & (var22 ^ var24)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293470u, true);
                goto bl_resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 1, true);
            ctx.R0 = 0u;
            bl_resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 1, true);
            // This label is the target of the backward branch from the subtract path, so pending
            // events get a chance to run here.
            Recomp.NoteBlock(ctx, 34293468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34293468u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34293486, true);
            goto bl_resume_9;
            bl_resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293440u, 1, true) + CPUTiming.FetchCycles(34293472u, 1, true);
            // Non-negative distance with R6 nonzero: R1 reloads the current word at +8, and the
            // add follows at 0x020B46EC.
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(34293484u, true);
            goto bl_resume_8;
            bl_resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293472u, 3, true);
            // R6 zero: R1 is the current word at +8. A non-negative distance adds the step, and a
            // negative one subtracts it and rejoins the store via 0x020B46DC. For example, target
            // 2, current 10 and step 3 store 7.
            var var25 = ctx.R4;
            var var26 = 0u;
            var var27 = var25 - var26;
            ctx.N = (int)var27 < 0;
            ctx.V = (int)((var25 ^ var26) & (var25 ^ var27)) < 0;
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293484, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293472u, 2, true);
                var var43 = ctx.R1;
                var var44 = ctx.R0;
                var var45 = var43 - var44;
                ctx.C = var43 >= var44;
                ctx.V = (int)((var43 ^ var44) & (var43 ^ var45)) < 0;
                ctx.R0 = var45;
                Scheduler.Cycles += CPUTiming.JumpCycles(34293468u, true);
                goto bl_resume_5;
            }
            bl_resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293472u, 1, true);
            // Add path: with target 10, current 3 and step 3, R0 becomes 6.
            var var28 = ctx.R1;
            var var29 = ctx.R0;
            var var30 = var28 + var29;
            ctx.C = var30 < var28;
            ctx.V = (int)((var28 ^ var30) & (var29 ^ var30)) < 0;
            ctx.R0 = var30;
            bl_resume_9:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34293472u, 3, true);
            // Stores the new value at +8 and returns 1.
            Memory.Write32(ctx.R5 + 8, ctx.R0);
            var var31 = 1u;
            ctx.N = (int)var31 < 0;
            ctx.Z = var31 == 0;
            ctx.R0 = var31;
            // POP {R4-R6, PC} restores the saved registers and uses the saved LR as the branch
            // target.
            var var32 = ctx.R13;
            var var33 = var32;
            ctx.R4 = Memory.Read32(var33);
            ctx.R5 = Memory.Read32(var33 + 4);
            ctx.R6 = Memory.Read32(var33 + 8);
            var var34 = Memory.Read32(var33 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var33, 4, false);
            ctx.R13 = var32 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(var34, (var34 & 0x1) != 0);
            // A target equal to one of this routine's labels re-enters it there. Any other target
            // in 0x020B46A2–0x020B46F7 throws, and all remaining targets go through IndirectJump
            // and TailJump.
            if ((var34 & 4294967294u) != var9) {
                var var35 = var34 & 4294967294u;
                switch (var35) {
                    case 34293438: goto bl_resume_2;
                    case 34293446: goto bl_resume_3;
                    case 34293458: goto bl_resume_4;
                    case 34293468: goto bl_resume_5;
                    case 34293470: goto bl_resume_6;
                    case 34293474: goto bl_resume_7;
                    case 34293484: goto bl_resume_8;
                    case 34293486: goto bl_resume_9;
                    case 34293492: goto bl_resume_10;
                }
                if (var35 - 34293410u < 86u) throw Recomp.JumpError("FUN_020B46A0", 34293490u, var34);
                var var36 = ctx.R14;
                Recomp.IndirectJump(ctx, var34);
                Recomp.TailJump(ctx, var36, var9);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (var34 & 0x1u) << 5, 255);
            return;
            uint var40, var41;
            // Zero-distance exit: returns 0 through the same pop. A popped target of 0x020B46F4,
            // this exit itself, repeats it, which the do-while models.
            bl_resume_10:
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34293472u, 2, true);
                var var37 = 0u;
                ctx.N = (int)var37 < 0;
                ctx.Z = var37 == 0;
                ctx.R0 = var37;
                var var38 = ctx.R13;
                var var39 = var38;
                ctx.R4 = Memory.Read32(var39);
                ctx.R5 = Memory.Read32(var39 + 4);
                ctx.R6 = Memory.Read32(var39 + 8);
                var40 = Memory.Read32(var39 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var39, 4, false);
                ctx.R13 = var38 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(var40, (var40 & 0x1) != 0);
                if ((var40 & 4294967294u) == var9) goto bl_resume_11;
                var41 = var40 & 4294967294u;
                switch (var41) {
                    case 34293438: goto bl_resume_2;
                    case 34293446: goto bl_resume_3;
                    case 34293458: goto bl_resume_4;
                    case 34293468: goto bl_resume_5;
                    case 34293470: goto bl_resume_6;
                    case 34293474: goto bl_resume_7;
                    case 34293484: goto bl_resume_8;
                    case 34293486: goto bl_resume_9;
                }
            } while (var41 == 34293492u);
            if ((var40 & 4294967294u) - 34293410u < 86u) throw Recomp.JumpError("FUN_020B46A0", 34293494u, var40);
            var var42 = ctx.R14;
            Recomp.IndirectJump(ctx, var40);
            Recomp.TailJump(ctx, var42, var9);
            bl_resume_11:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (var40 & 0x1u) << 5, 255);
        }

        /**************************************************
         * Function: FUN_020b46f8
         * Address: 0x020b46f8 (Thumb)
         **************************************************/
        public static void FUN_020B46F8(RecompContext ctx)
        {
            // var0 keeps the caller's return address without the Thumb bit.
            Recomp.NoteEntry(34293496u);
            uint var0 = ctx.R14 & 4294967294u;
            // A pending resume jumps to the label for its address. The first match in this list is
            // taken.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34293518u)) goto bl_resume_0;
                if (Recomp.TakePendingResume(34293522u)) goto bl_resume_1;
                if (Recomp.TakePendingResume(34293524u)) goto bl_resume_2;
                if (Recomp.TakePendingResume(34293544u)) goto bl_resume_3;
                if (Recomp.TakePendingResume(34293546u)) goto bl_resume_4;
                if (Recomp.TakePendingResume(34293554u)) goto bl_resume_5;
                if (Recomp.TakePendingResume(34293556u)) goto bl_resume_6;
                if (Recomp.TakePendingResume(34293560u)) goto bl_resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293472u, 4, true) + CPUTiming.FetchCycles(34293504u, 1, true);
            Recomp.NoteBlock(ctx, 34293496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34293496u);
            // PUSH {R3-R7, LR} builds a 24-byte frame. R3 is restored on exit along with R4–R7.
            var var1 = ctx.R13;
            var var2 = var1 - 24;
            Memory.Write32(var2, ctx.R3);
            Memory.Write32(var2 + 4, ctx.R4);
            Memory.Write32(var2 + 8, ctx.R5);
            Memory.Write32(var2 + 12, ctx.R6);
            Memory.Write32(var2 + 16, ctx.R7);
            Memory.Write32(var2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var2, 6, true);
            ctx.R13 = var1 - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34293564u);
            // Loads the word at offset 96 from a fixed address. Zero skips the loop and returns
            // without calling anything.
            ctx.R0 = 35291336u;
            ctx.R0 = Loads.Word(ctx.R0 + 96);
            var var3 = ctx.R0;
            var var4 = 0u;
            var var5 = var3 - var4;
            ctx.N = (int)var5 < 0;
            ctx.Z = var5 == 0;
            ctx.C = var3 >= var4;
            ctx.V = (int)((var3 ^ var4) & (var3 ^ var5)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293560u, true);
                goto bl_resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 6, true);
            // Loop setup: R5 counts calls from 0, R6 = 150 << 2 = 600 is the limit, R7 = 1 serves
            // as a true value, and R4 is a second fixed base address.
            ctx.R6 = 150u;
            ctx.R5 = 0u;
            ctx.R7 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34293568u);
            ctx.R4 = 35291168u;
            ctx.R6 = ctx.R6 << 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34293524u, true);
            goto bl_resume_2;
            // Loop body: calls FUN_020249A8 with LR = 0x020B4713, the return point with the Thumb
            // bit, then counts the call. Since R4–R7 are read again afterward, the loop relies on
            // the callee keeping them.
            bl_resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 2, true);
            // This is the loop head reached by the backward branch, so pending events can run
            // before each call.
            Recomp.NoteBlock(ctx, 34293518u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34293518u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34293523u;
            Recomp.PushActiveCall(34293522u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34293522u)) return;
            bl_resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 1, true);
            ctx.R5 = ctx.R5 + 1;
            bl_resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 2, true);
            // Signed compare of the count with 600. Once R5 >= 600 the loop exits, so at most 600
            // calls are made.
            var var6 = ctx.R5;
            var var7 = ctx.R6;
            var var8 = var6 - var7;
            ctx.N = (int)var8 < 0;
            ctx.Z = var8 == 0;
            ctx.C = var6 >= var7;
            ctx.V = (int)((var6 ^ var7) & (var6 ^ var8)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293560u, true);
                goto bl_resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 3, true);
            // The loop continues only while both the word at R4+36 and the word at R4+16 are
            // nonzero. Both words are read again before every call, and either one being zero
            // leads to R0 = 0 and the exit.
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            var var9 = ctx.R0;
            ctx.Z = var9 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293554u, true);
                goto bl_resume_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34293504u, 1, true) + CPUTiming.FetchCycles(34293536u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            var var10 = ctx.R0;
            ctx.Z = var10 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293544u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 2, true);
                // R0 = R7 = 1 records that both words are nonzero. The next test then sets R0 = 1
                // and branches back to the call.
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(34293546u, true);
                goto bl_resume_4;
            }
            bl_resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 1, true);
            ctx.R0 = 0u;
            bl_resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 2, true);
            var var11 = ctx.R0;
            ctx.Z = var11 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293554u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34293556u, true);
                goto bl_resume_6;
            }
            bl_resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 1, true);
            ctx.R0 = 0u;
            bl_resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34293536u, 2, true);
            // Nonzero R0 branches back to the call at 0x020B470E, and zero falls into the exit.
            var var12 = ctx.R0;
            var var13 = 0u;
            var var14 = var12 - var13;
            ctx.N = (int)var14 < 0;
            ctx.Z = var14 == 0;
            ctx.C = var12 >= var13;
            ctx.V = (int)((var12 ^ var13) & (var12 ^ var14)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34293518u, true);
                goto bl_resume_0;
            }
            uint var17, var18;
            bl_resume_7:
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34293536u, 1, true);
                var var15 = ctx.R13;
                var var16 = var15;
                ctx.R3 = Memory.Read32(var16);
                ctx.R4 = Memory.Read32(var16 + 4);
                ctx.R5 = Memory.Read32(var16 + 8);
                ctx.R6 = Memory.Read32(var16 + 12);
                ctx.R7 = Memory.Read32(var16 + 16);
                var17 = Memory.Read32(var16 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var16, 6, false);
                ctx.R13 = var15 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(var17, (var17 & 0x1) != 0);
                if ((var17 & 4294967294u) == var0) goto bl_resume_8;
                var18 = var17 & 4294967294u;
                switch (var18) {
                    case 34293518: goto bl_resume_0;
                    case 34293524: goto bl_resume_2;
                    case 34293544: goto bl_resume_3;
                    case 34293546: goto bl_resume_4;
                    case 34293554: goto bl_resume_5;
                    case 34293556: goto bl_resume_6;
                }
            } while (var18 == 34293560u);
            // Other targets in 0x020B46FA–0x020B4743 throw a jump error. All remaining targets go
            // through IndirectJump and TailJump.
            if ((var17 & 4294967294u) - 34293498u < 74u) throw Recomp.JumpError("FUN_020B46F8", 34293560u, var17);
            var var19 = ctx.R14;
            Recomp.IndirectJump(ctx, var17);
            Recomp.TailJump(ctx, var19, var0);
            bl_resume_8:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (var17 & 0x1u) << 5, 255);
        }
    }
}
