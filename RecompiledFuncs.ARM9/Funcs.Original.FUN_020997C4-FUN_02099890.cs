/*
 * Runs two routines against a RecompContext register set, adding fetch, load and jump costs to
 * Scheduler.Cycles and letting due events run at block starts. FUN_020997C4 saves R1–R7 and R14
 * below R13. It then walks records 0–8 or 9–17 of a table of 288-byte records, whose base is the
 * word at 0x021A752C + 20. Each record that passes a chain of flag and callback checks leads to a
 * call to FUN_020A3B2C or to a function pointer reached through the record's linked object.
 * FUN_02099890 builds a 12-byte block on the stack and passes its address to FUN_01FF909C. Both
 * routines pop a return address and then return to the caller, jump to one of their own labels, or
 * hand off through Recomp.IndirectJump; every call is followed by a check that can stop the
 * routine or resume it after the call.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes R0 as a selector: zero scans records 0 to 8, nonzero scans records 9 to 17; R1–R7
        /// and the return address are read back from the stack at the end.
        /// </summary>
        public static void FUN_020997C4(RecompContext ctx) {
            Recomp.NoteEntry(0x020997C4);                               // t0
            // __pivot is the caller's return address with bit 0 cleared; the epilogue compares the
            // popped address with it to tell a plain return from a jump elsewhere.
            uint __pivot = ctx.R14 & ~1u;                               // t1
            // With a resume pending, control goes straight to the label whose address
            // TakePendingResume accepts and skips the prologue; the listed addresses are the
            // branch targets and the points just after each call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020997D0)) goto L_020997D0;
                if (Recomp.TakePendingResume(0x020997D4)) goto L_020997D4;
                if (Recomp.TakePendingResume(0x020997D8)) goto L_020997D8;
                if (Recomp.TakePendingResume(0x020997F2)) goto L_020997F2;
                if (Recomp.TakePendingResume(0x020997F4)) goto L_020997F4;
                if (Recomp.TakePendingResume(0x02099808)) goto L_02099808;
                if (Recomp.TakePendingResume(0x0209980A)) goto L_0209980A;
                if (Recomp.TakePendingResume(0x02099814)) goto L_02099814;
                if (Recomp.TakePendingResume(0x02099820)) goto L_02099820;
                if (Recomp.TakePendingResume(0x02099836)) goto L_02099836;
                if (Recomp.TakePendingResume(0x02099838)) goto L_02099838;
                if (Recomp.TakePendingResume(0x02099850)) goto L_02099850;
                if (Recomp.TakePendingResume(0x02099852)) goto L_02099852;
                if (Recomp.TakePendingResume(0x0209987C)) goto L_0209987C;
                if (Recomp.TakePendingResume(0x0209987E)) goto L_0209987E;
            }
            // The block's fetch cost is added before the comparison with NextEvent, so that test
            // already includes this block.
            Scheduler.Cycles += FetchCycles(0x020997C0, 3 /*t2*/, true);
            Recomp.NoteBlock(ctx, 0x020997C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020997C4);
            uint __t3 = ctx.R13;                                        // t4
            // Eight words are stored upward from R13 - 32: R1 is lowest and R14 is at offset 28.
            // The epilogue reads them back in the same layout.
            uint __t4 = __t3 - 32;                                      // t5
            Write32(__t4, ctx.R1);
            Write32(__t4 + 4, ctx.R2);
            Write32(__t4 + 8, ctx.R3);
            Write32(__t4 + 12, ctx.R4 /*t6*/);
            Write32(__t4 + 16, ctx.R5 /*t7*/);
            Write32(__t4 + 20, ctx.R6 /*t8*/);
            Write32(__t4 + 24, ctx.R7 /*t9*/);
            Write32(__t4 + 28, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__t4, 8, true);
            // R13 drops only after the stores. The words at the new R13 and R13 + 4 are the saved
            // R1 and R2 slots, and the FUN_020A3B2C path later writes its two stack words there,
            // so R1 and R2 come back as whatever was stored last.
            ctx.R13 = __t3 - 32;                                        // t11
            uint __t5 = ctx.R0;                                         // t12
            ctx.Z = __t5 == 0;                                          // t13
            // A nonzero R0 takes the else-free path to L_020997D0; zero takes the block below.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020997D0, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x020997C0, 3, true);
            // Zero selector: R4 = 0 is the first index and R6 = 9 is the exclusive bound.
            ctx.R4 /*t6*/ = 0;                                          // t16
            ctx.R6 /*t8*/ = 9;                                          // t17
            Scheduler.Cycles += JumpCycles(0x020997D4, true);
            goto L_020997D4;
            }
L_020997D0:
            Scheduler.Cycles += FetchCycles(0x020997C0, 2, true);
            // Nonzero selector: R4 = 9 and R6 = 18; both paths then continue at L_020997D4.
            ctx.R4 /*t6*/ = 9;                                          // t18
            ctx.R6 /*t8*/ = 18;                                         // t19
L_020997D4:
            Scheduler.Cycles += FetchCycles(0x020997C0, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02099884);
            // R7 keeps this fixed address for the whole loop. Each record lookup below reads the
            // table base from R7 + 20 again.
            ctx.R7 /*t9*/ = 0x021A752C;                                 // t22
            // The loop is entered at its bottom test, so a range with R4 >= R6 would run no
            // iterations.
            Scheduler.Cycles += JumpCycles(0x0209987E, true);
            goto L_0209987E;
L_020997D8:
            Scheduler.Cycles += FetchCycles(0x020997C0, 4, true) + FetchCycles(0x020997E0 /*t27*/, 7 /*t23*/, true);
            Recomp.NoteBlock(ctx, 0x020997D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020997D8);
            // R5 = R4 * (18 << 4) = R4 * 288, the byte offset of record R4; for example, R4 = 9
            // gives 2592.
            ctx.R0 = 18;                                                // t24
            ctx.R0 = ctx.R0 << 4;                                       // t25
            ctx.R5 /*t7*/ = ctx.R4 /*t6*/;                              // t26
            uint __t6 = ctx.R0 * ctx.R5 /*t7*/;                         // t28
            ctx.R5 /*t7*/ = __t6;                                       // t29
            ctx.R0 = Loads.Word(ctx.R7 /*t9*/ + 20);
            // R0 now points at the current record and stays the argument for the callback below.
            ctx.R0 = ctx.R0 + ctx.R5 /*t7*/;                            // t30
            ctx.R1 = Loads.Word(ctx.R0 + 104);
            // A left shift by 31 followed by an unsigned right shift by 31 isolates bit 0 of the
            // word at record + 104; for example, 0x23 gives 1.
            ctx.R1 = ctx.R1 << 31;                                      // t31
            ctx.R1 = ctx.R1 >> 31;                                      // t32
            uint __t7 = ctx.R1 - 1;                                     // t33
            ctx.Z = __t7 == 0;                                          // t34
            // Bit 0 clear gives R1 = 0, and the test at L_020997F4 then skips the record; bit 0
            // set gives R1 = 1 and the checks go on.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020997F2, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x020997E0, 2, true);
            ctx.R1 = 1;                                                 // t37
            Scheduler.Cycles += JumpCycles(0x020997F4, true);
            goto L_020997F4;
            }
L_020997F2:
            Scheduler.Cycles += FetchCycles(0x020997E0, 1, true);
            ctx.R1 = 0;                                                 // t38
L_020997F4:
            Scheduler.Cycles += FetchCycles(0x020997E0, 2, true);
            uint __t8 = ctx.R1;                                         // t39
            ctx.Z = __t8 == 0;                                          // t40
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
                goto L_0209987C;
            }
            Scheduler.Cycles += FetchCycles(0x020997E0, 4, true) + FetchCycles(0x02099800 /*t44*/, 2 /*t41*/, true);
            ctx.R1 = ctx.R0;                                            // t42
            ctx.R1 = ctx.R1 + 120;                                      // t43
            // The halfword at record + 120 must equal 65535 for the record to go on. Any other
            // value gives R1 = 0 and skips the record.
            ctx.R2 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x02099888);
            ctx.R1 = 65535;                                             // t46
            uint __t9 = ctx.R2 - ctx.R1;                                // t47
            ctx.Z = __t9 == 0;                                          // t48
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02099808, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x02099800, 2, true);
            ctx.R1 = 1;                                                 // t51
            Scheduler.Cycles += JumpCycles(0x0209980A, true);
            goto L_0209980A;
            }
L_02099808:
            Scheduler.Cycles += FetchCycles(0x02099800, 1, true);
            ctx.R1 = 0;                                                 // t52
L_0209980A:
            Scheduler.Cycles += FetchCycles(0x02099800, 2, true);
            uint __t10 = ctx.R1;                                        // t53
            uint __t11 = __t10 - 0;                                     // t54
            // Only Z decides the branch here; N, C and V are set the way a compare with 0 sets
            // them.
            ctx.N = (int)__t11 < 0;                                     // t55
            ctx.Z = __t11 == 0;                                         // t56
            ctx.C = (__t10 >= 0u);                                      // t57
            {uint __lhs = __t10;                                        // t58
            uint __rhs = 0;                                             // t59
            uint __res = __t11;                                         // t60
            ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0);}    // t61
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
                goto L_0209987C;
            }
            Scheduler.Cycles += FetchCycles(0x02099800, 3, true);
            // The record's first word points to a table, and the word at offset 20 of that table
            // is called with R0 still pointing at the record.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 20);
            uint __target = ctx.R1;                                     // t64
            ctx.R14 = 0x02099815;                                       // t66
            Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
            ctx.R14 = 0x02099815;                                       // t66
            // LookupFunc resolves the target at run time. R14 is set first so the callee returns
            // to 0x02099814, and bit 0 of the target selects the jump cost.
            Recomp.LookupFunc(__target)(ctx);
            // During an unwind that TryResumeAt does not claim at this address, the routine
            // returns at once and skips its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099814)) return;
L_02099814:
            Scheduler.Cycles += FetchCycles(0x02099800, 2, true);
            uint __t14 = ctx.R0;                                        // t68
            ctx.Z = __t14 == 0;                                         // t69
            // A zero result from the callback skips the record.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
                goto L_0209987C;
            }
            Scheduler.Cycles += FetchCycles(0x02099800, 4, true);
            // The record address is rebuilt from R7 + 20 and R5 and passed in R0 to FUN_020A3BC8;
            // the add also sets all four flags.
            ctx.R0 = Loads.Word(ctx.R7 /*t9*/ + 20);
            uint __t15 = ctx.R0;
            uint __t16 = ctx.R5 /*t7*/;
            uint __t17 = __t15 + __t16;                                 // t73
            ctx.N = (int)__t17 < 0;
            ctx.Z = __t17 == 0;
            ctx.C = __t17 < __t15;
            {uint __lhs = __t15;
            uint __rhs = __t16;
            uint __res = __t17;
            ctx.V = ((int)((__lhs ^ __res) & (__rhs ^ __res)) < 0);}    // t76
            ctx.R0 = __t17;
            Scheduler.Cycles += JumpCycles(0x020A3BC8, true);
            ctx.R14 = 0x02099821;                                       // t79
            // PushActiveCall and PopActiveCall bracket the direct call with the address of the
            // label that follows it.
            Recomp.PushActiveCall(0x02099820);
            Funcs.FUN_020A3BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099820)) return;
L_02099820:
            Scheduler.Cycles += FetchCycles(0x02099820, 2, true);
            uint __t29 = ctx.R0;                                        // t81
            ctx.Z = __t29 == 0;                                         // t82
            // The test is inverted here: a nonzero result from FUN_020A3BC8 skips the record, and
            // zero lets it go on.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
                goto L_0209987C;
            }
            Scheduler.Cycles += FetchCycles(0x02099820, 7, true);
            ctx.R0 = Loads.Word(ctx.R7 /*t9*/ + 20);
            ctx.R0 = ctx.R0 + ctx.R5 /*t7*/;                            // t85
            ctx.R1 = Loads.Word(ctx.R0 + 104);
            // A left shift by 26 and a right shift by 31 isolate bit 5 of the same word at record
            // + 104; 0x20 gives 1, and 0x1F gives 0.
            ctx.R1 = ctx.R1 << 26;                                      // t87
            ctx.R1 = ctx.R1 >> 31;                                      // t88
            uint __t33 = ctx.R1 - 1;                                    // t89
            ctx.Z = __t33 == 0;                                         // t90
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02099836, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x02099820, 2, true);
            ctx.R1 = 1;                                                 // t93
            Scheduler.Cycles += JumpCycles(0x02099838, true);
            goto L_02099838;
            }
L_02099836:
            Scheduler.Cycles += FetchCycles(0x02099820, 1, true);
            ctx.R1 = 0;                                                 // t94
L_02099838:
            Scheduler.Cycles += FetchCycles(0x02099820, 2, true);
            uint __t36 = ctx.R1;                                        // t96
            uint __t37 = __t36 - 0;                                     // t97
            ctx.Z = __t37 == 0;                                         // t98
            {uint __lhs = __t36;                                        // t99
            uint __rhs = 0;                                             // t100
            uint __res = __t37;                                         // t101
            ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0);}    // t102
            // Bit 5 set leads to the lookup at L_02099852; bit 5 clear falls through to the
            // FUN_020A3B2C call.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02099852, true);
                goto L_02099852;
            }
            Scheduler.Cycles += FetchCycles(0x02099820, 2, true) + FetchCycles(0x02099840 /*t106*/, 8 /*t103*/, true);
            // The words 0 and 1 go into the two lowest stack slots. The call then gets R0 = the
            // record, R1 = 3, R2 = 0 and R3 = 1 << 12 = 4096.
            ctx.R1 = 0;                                                 // t104
            Write32(ctx.R13 /*t105*/, ctx.R1);
            ctx.R1 = 1;                                                 // t107
            ctx.R3 = 1;                                                 // t108
            Write32(ctx.R13 + 4, ctx.R1);
            ctx.R1 = 3;                                                 // t110
            ctx.R2 = 0;                                                 // t111
            uint __t38 = ctx.R3 << 12;                                  // t112
            ctx.N = (int)__t38 < 0;                                     // t113
            ctx.Z = __t38 == 0;                                         // t114
            // C takes bit 20 of the old R3, the last bit shifted out; with R3 = 1 it is 0.
            ctx.C = ((ctx.R3 & 1048576) != 0);                          // t116
            ctx.R3 = __t38;                                             // t117
            Scheduler.Cycles += JumpCycles(0x020A3B2C, true);
            ctx.R14 = 0x02099851;                                       // t120
            Recomp.PushActiveCall(0x02099850);
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099850)) return;
L_02099850:
            Scheduler.Cycles += FetchCycles(0x02099840, 1, true);
            // Once FUN_020A3B2C returns, the record is finished whatever it returned.
            Scheduler.Cycles += JumpCycles(0x0209987C, true);
            goto L_0209987C;
L_02099852:
            Scheduler.Cycles += FetchCycles(0x02099840, 7, true) + FetchCycles(0x02099860 /*t133*/, 7 /*t123*/, true);
            // The byte at record + 109 selects an entry in a table of 176-byte entries at
            // 0x021A5EE8. The byte tested lies 173 << 2 = 692 bytes before that entry; for
            // example, byte 5 reads 0x021A5EE8 + 880 - 692 = 0x021A5EE8 + 188.
            ctx.R1 = ctx.R0;                                            // t125
            ctx.R1 = ctx.R1 + 109;                                      // t126
            ctx.R2 = Read8(ctx.R1);                                     // t128
            ctx.R1 = 176;                                               // t129
            ctx.R3 = ctx.R2;                                            // t130
            uint __t39 = ctx.R1 * ctx.R3;                               // t131
            ctx.R3 = __t39;                                             // t132
            Scheduler.Cycles += ReadWordCycles(0x0209988C);
            ctx.R1 = 0x021A5EE8;                                        // t135
            ctx.R2 = ctx.R1 + ctx.R3;                                   // t136
            ctx.R1 = 173;                                               // t137
            ctx.R1 = ctx.R1 << 2;                                       // t138
            ctx.R1 = ctx.R2 - ctx.R1;                                   // t139
            ctx.R1 = Read8(ctx.R1);                                     // t141
            uint __t41 = ctx.R1 - 1;                                    // t142
            ctx.Z = __t41 == 0;                                         // t143
            // The record goes on only when that byte equals 1; any other value skips it.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x02099860, 3, true);
            // The word at record + 56 is an object pointer; zero skips the call.
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            uint __t43 = ctx.R0;
            uint __t44 = 0;
            uint __t45 = __t43 - __t44;
            ctx.Z = __t45 == 0;
            ctx.C = __t43 >= __t44;
            {uint __lhs = __t43;
            uint __rhs = __t44;
            uint __res = __t45;
            ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0);}     // t148
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209987C, true);
            } else {
            Scheduler.Cycles += FetchCycles(0x02099860 /*t152*/, 4 /*t149*/, true);
            // The object's first word points to a table, and the word at offset 76 of that table
            // is called with R0 = the object and R1 = 3.
            ctx.R2 = Loads.Word(ctx.R0);
            uint __t46 = 3;                                             // t150
            ctx.N = (int)__t46 < 0;                                     // t153
            ctx.Z = __t46 == 0;                                         // t154
            ctx.R1 = __t46;                                             // t156
            ctx.R2 = Loads.Word(ctx.R2 + 76);
            uint __target2 = ctx.R2;                                    // t158
            ctx.R14 = 0x0209987D;                                       // t160
            Scheduler.Cycles += JumpCycles(__target2, (__target2 & 1) != 0);
            ctx.R14 = 0x0209987D;                                       // t160
            Recomp.LookupFunc(__target2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209987C)) return;
            }
            }
L_0209987C:
            Scheduler.Cycles += FetchCycles(0x02099860 /*t161*/, 1, true);
            // Each path that finishes or skips a record arrives here to advance R4 by one.
            ctx.R4 /*t6*/ = ctx.R4 /*t6*/ + 1;
L_0209987E:
            Scheduler.Cycles += FetchCycles(0x02099860, 1, true) + FetchCycles(0x02099880 /*t166*/, 1 /*t163*/, true);
            uint __t48 = ctx.R4 /*t6*/;                                 // t164
            uint __t49 = ctx.R6 /*t8*/;                                 // t165
            uint __t50 = __t48 - __t49;                                 // t167
            ctx.N = (int)__t50 < 0;                                     // t168
            ctx.Z = __t50 == 0;                                         // t169
            ctx.C = (__t48 >= __t49);                                   // t170
            {uint __lhs = __t48;                                        // t171
            uint __rhs = __t49;                                         // t172
            uint __res = __t50;                                         // t173
            ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0);}    // t174
            // N != V is the signed test R4 < R6. For example, R4 = 8 and R6 = 9 give -1, so N is
            // set, V is clear and the loop runs again. R4 = 9 gives 0, and the loop ends.
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += JumpCycles(0x020997D8, true);
                goto L_020997D8;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x02099880, 1, true);
            uint __t52 = ctx.R13;                                       // t175
            uint __t53 = __t52 /*t176*/;                                // t177
            // Reads R1–R7 back from the same eight-word block as the prologue wrote.
            ctx.R1 = Read32(__t53);
            ctx.R2 = Read32(__t53 + 4);
            ctx.R3 = Read32(__t53 + 8);
            ctx.R4 /*t6*/ = Read32(__t53 + 12);
            ctx.R5 /*t7*/ = Read32(__t53 + 16);
            ctx.R6 /*t8*/ = Read32(__t53 + 20);
            ctx.R7 /*t9*/ = Read32(__t53 + 24);
            // The popped return address stays in __t54 and R14 is left as it was; that R14 value
            // is what TailJump receives below.
            uint __t54 = Read32(__t53 + 28);
            Scheduler.Cycles -= SequentialSaving(__t53, 8, false);
            ctx.R13 = __t52 + 32;                                       // t179
            Scheduler.Cycles += JumpCycles(__t54, (__t54 & 1) != 0);
            // A return to the caller's own address is the normal exit and goes straight to the
            // CPSR update.
            if ((__t54 & ~1u) == __pivot) goto L_020998B1;
            {uint __hash = __t54 & ~1u;
            // tree dispatch
            if (__hash <= 0x02099808) {
            // Any other address is matched against this routine's labels through a two-level split
            // on the address: addresses up to 0x02099808 are handled on this side, and larger ones
            // in the else branch.
            if (__hash <= 0x020997D8) {
            switch (__hash) {
            case 0x020997D0: goto L_020997D0;
            case 0x020997D4: goto L_020997D4;
            case 0x020997D8: goto L_020997D8;
            }
            } else {
            switch (__hash) {
            case 0x020997F2: goto L_020997F2;
            case 0x020997F4: goto L_020997F4;
            case 0x02099808: goto L_02099808;
            }
            }
            } else {
            if (__hash <= 0x02099836) {
            switch (__hash) {
            case 0x0209980A: goto L_0209980A;
            case 0x02099814: goto L_02099814;
            case 0x02099836: goto L_02099836;
            }
            } else if (__hash <= 0x02099852) {
            switch (__hash) {
            case 0x02099838: goto L_02099838;
            case 0x02099852: goto L_02099852;
            }
            } else {
            switch (__hash) {
            case 0x0209987C: goto L_0209987C;
            case 0x0209987E: goto L_0209987E;
            }
            }
            }
            }
            // An address inside the routine that matches no label throws. 0x020997C6 + 202 =
            // 0x02099890, so the unsigned test covers 0x020997C6 to 0x0209988F, and addresses
            // below the start wrap to large values and fail it.
            uint __illadr = __t54 & ~1u;
            if (__illadr - 0x020997C6 < 202) {
                throw Recomp.JumpError("FUN_020997C4", 0x02099882, __t54);
            }
            // Any target outside the routine goes through IndirectJump, and TailJump then gets the
            // R14 read just before that call together with the pivot.
            uint __jr14 = ctx.R14;
            Recomp.IndirectJump(ctx, __t54);
            Recomp.TailJump(ctx, __jr14, __pivot);
            // On return, bit 5 of CPSR is rewritten from bit 0 of the popped return address,
            // and the other bits are kept.
            L_020998B1: ctx.WriteCPSR((ctx.CPSR & ~(1u << (int)(5))) | ((__t54 & 1) << (int)(5)), 0xFF);
        }
        /// <summary>
        /// Copies the words at R0 and R0 + 4 into a 12-byte area at the lowered R13, whose third
        /// word holds 0 when the call is made. It then calls FUN_01FF909C with R0 pointing at that
        /// area.
        /// </summary>
        public static void FUN_02099890(RecompContext ctx) {
            Recomp.NoteEntry(0x02099890);                               // t0
            uint __pivot = ctx.R14 & ~1u;                               // t1
            // A pending resume at 0x020998AC skips the prologue and the call and continues at the
            // post-call code; in every other case the whole body runs.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020998AC)) {
            Scheduler.Cycles += 1 + FetchCycles(0x02099880, 8, true) + FetchCycles(0x020998A0 /*t6*/, 6 /*t2*/, true);
            Recomp.NoteBlock(ctx, 0x02099890);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02099890);
            // R3, R4 and R14 are saved below R13, and R13 then drops another 12 bytes for the
            // local block, 24 bytes in all.
            uint __t3 = ctx.R13;                                        // t4
            uint __t4 = __t3 - 12;                                      // t5
            Write32(__t4, ctx.R3);
            Write32(__t4 + 4, ctx.R4 /*t6*/);
            Write32(__t4 + 8, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__t4, 3, true);
            ctx.R13 = __t3 - 12;                                        // t8
            ctx.R13 = ctx.R13 - 12;                                     // t9
            ctx.R4 /*t6*/ = ctx.R0;                                     // t10
            uint __t5 = ctx.R4 /*t6*/;                                  // t11
            uint __t6 = __t5 /*t12*/;                                   // t13
            ctx.R0 = Read32(__t6);
            ctx.R1 = Read32(__t6 + 4);
            Scheduler.Cycles -= SequentialSaving(__t6, 2, false);
            // R4 ends up pointing at the source's third word, R0 + 8.
            ctx.R4 /*t6*/ = __t5 + 8;                                   // t15
            // R2 keeps the block's address for the call, while R3 advances as the store pointer.
            ctx.R3 = ctx.R13;                                           // t16
            ctx.R2 = ctx.R3;                                            // t17
            uint __t7 = ctx.R3;                                         // t18
            uint __t8 = __t7 /*t19*/;                                   // t20
            Write32(__t8, ctx.R0);
            Write32(__t8 + 4, ctx.R1);
            Scheduler.Cycles -= SequentialSaving(__t8, 2, true);
            ctx.R3 = __t7 + 8;                                          // t22
            ctx.R0 = Loads.Word(ctx.R4 /*t6*/);
            Write32(ctx.R3, ctx.R0);
            ctx.R0 = 0;                                                 // t25
            Write32(ctx.R13 + 8, ctx.R0);
            uint __t9 = ctx.R2;                                         // t27
            // Adding 0 moves the block address into R0 and sets flags from it; C and V always come
            // out clear.
            uint __t10 = __t9 + 0;                                      // t28
            ctx.N = (int)__t10 < 0;                                     // t29
            ctx.Z = __t10 == 0;                                         // t30
            ctx.C = (__t10 < __t9);                                     // t31
            {uint __lhs = __t9;                                         // t32
            uint __rhs = 0;                                             // t33
            uint __res = __t10;                                         // t34
            ctx.V = ((int)((__lhs ^ __res) & (__rhs ^ __res)) < 0);}    // t35
            ctx.R0 = __t10;                                             // t36
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020998AD;                                       // t39
            Recomp.PushActiveCall(0x020998AC);
            Funcs.FUN_01FF909C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020998AC)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x020998A0, 2, true);
            // The 12-byte block is released first, and then R3, R4 and the return address are
            // popped from the saved three-word area.
            ctx.R13 = ctx.R13 + 12;                                     // t45
            uint __t12 = ctx.R13;                                       // t46
            uint __t13 = __t12 /*t47*/;                                 // t48
            ctx.R3 = Read32(__t13);
            ctx.R4 /*t6*/ = Read32(__t13 + 4);
            uint __t14 = Read32(__t13 + 8);
            Scheduler.Cycles -= SequentialSaving(__t13, 3, false);
            ctx.R13 = __t12 + 12;                                       // t50
            Scheduler.Cycles += JumpCycles(__t14, (__t14 & 1) != 0);
            // A return to the caller's address goes straight to the CPSR update; any other address
            // falls into a switch with no cases.
            if ((__t14 & ~1u) == __pivot) goto L_02099919;
            {uint __hash = __t14 & ~1u;
            switch (__hash) {
            default: {
            uint __illadr = __t14 & ~1u;
            // 0x02099892 + 30 = 0x020998B0, so a target from 0x02099892 to 0x020998AF lies inside
            // this routine and throws; anything else goes through IndirectJump and TailJump.
            if (__illadr - 0x02099892 < 30) {
                throw Recomp.JumpError("FUN_02099890", 0x020998AE, __t14);
            }
            uint __jr14 = ctx.R14;
            Recomp.IndirectJump(ctx, __t14);
            Recomp.TailJump(ctx, __jr14, __pivot);
            break;
            }
            }
            }
            L_02099919: ctx.WriteCPSR((ctx.CPSR & ~(1u << (int)(5))) | ((__t14 & 1) << (int)(5)), 0xFF);
        }
    }
}
