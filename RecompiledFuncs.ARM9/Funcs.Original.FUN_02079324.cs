/*
 * Reads a state byte at 35276784 + 1 and returns in R0: 1 for state 0 or for any state other than
 * 0, 1 and 2, and 0 for state 2. For state 1 it uses a word at 35276784 + 32 as an index into two
 * word tables. It returns 0 if the entry in the first table is -1 or the entry in the second table
 * is not 2. Otherwise it searches a four-byte list at 35256324 for the first entry and returns 1
 * on a match. If there is no match, it calls FUN_0205CEA8 with R0 = 0 and R1 = 303, then returns
 * 0. Every exit pops the R3/R14 frame and goes through the same dispatch on the popped return
 * address.
 */
using System;
using System.Runtime;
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
            /// Function: FUN_02079324 at 0x02079324
            /// </summary>
            public static void FUN_02079324(RecompContext ctx)
            {
                Recomp.NoteEntry(34050852);
                // _tail is the caller's return address with bit 0 cleared; each exit compares the
                // popped target against it to detect a plain return.
                var _tail = ctx.R14 & 0xFFFFFFFE;
                // Each resume address maps to its label here, for example 34050872 to 0x02079338.
                // 34050930 (0x02079372) is the return point of the FUN_0205CEA8 call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34050872)) goto L_0x02079338;
                    if (Recomp.TakePendingResume(34050876)) goto L_0x0207933c;
                    if (Recomp.TakePendingResume(34050906)) goto L_0x0207935a;
                    if (Recomp.TakePendingResume(34050916)) goto L_0x02079364;
                    if (Recomp.TakePendingResume(34050918)) goto L_0x02079366;
                    if (Recomp.TakePendingResume(34050930)) goto L_0x02079372;
                    if (Recomp.TakePendingResume(34050934)) goto L_0x02079376;
                    if (Recomp.TakePendingResume(34050938)) goto L_0x0207937a;
                }
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050848, 5, true);
                    Recomp.NoteBlock(ctx, 34050852);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050852);
                    // Pushes R3 and R14 as an 8-byte frame that every exit path pops.
                    uint _old_r13_26 = ctx.R13;
                    uint _addr_27 = _old_r13_26 - (uint)(8 * 1);
                    Memory.Write32(_addr_27, ctx.R3);
                    Memory.Write32(_addr_27 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_27, 2, true);
                    ctx.R13 = _old_r13_26 - (uint)(8 * 1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34050944);
                    // R0 is left holding this base address because the state-1 path reads the
                    // index word at R0 + 32 without reloading it.
                    ctx.R0 = 35276784;
                    ctx.R1 = (uint)(Memory.Read8((ctx.R0 + 1)));
                    {
                        // The state byte is dispatched three ways: 0 goes to 0x02079338 (return
                        // 1), 1 goes to 0x0207933C (table check), 2 goes to 0x02079376 (return 0),
                        // and anything else falls through to 0x0207937A (return 1).
                        var __op1_34 = ctx.R1;
                        var __op2_34 = 0u;
                        var __result_34 = __op1_34 - __op2_34;
                        ctx.Z = __result_34 == 0;
                        ctx.C = __op1_34 >= __op2_34;
                        ctx.V = (int)((__op1_34 ^ __op2_34) & (__op1_34 ^ __result_34)) < 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050872, true);
                        goto L_0x02079338;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050848, 2, true);
                    {
                        var __op1_40 = ctx.R1;
                        var __op2_40 = (uint)(1u);
                        var __result_40 = __op1_40 - __op2_40;
                        ctx.Z = __result_40 == 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050876, true);
                        goto L_0x0207933c;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050848, 2, true);
                    {
                        var __op1_43 = ctx.R1;
                        var __op2_43 = (uint)(2u);
                        var __result_43 = __op1_43 - __op2_43;
                        ctx.Z = __result_43 == 0;
                        ctx.C = __op1_43 >= __op2_43;
                        ctx.V = (int)((__op1_43 ^ __op2_43) & (__op1_43 ^ __result_43)) < 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050934, true);
                        goto L_0x02079376;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34050848, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050938, true);
                    goto L_0x0207937a;
                }
                // Returns 1; N and Z are set from R0 as a flag-setting move would set them.
                L_0x02079338:
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050848, 2, true);
                    ctx.R0 = 1u;
                    {
                        var _result_29 = ctx.R0;
                        ctx.N = (_result_29 & 0x80000000) != 0;
                        ctx.Z = _result_29 == 0;
                    }

                    uint _old_r13_30 = ctx.R13;
                    uint _addr_31 = _old_r13_30;
                    ctx.R3 = Memory.Read32(_addr_31);
                    var __target_31 = Memory.Read32(_addr_31 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_31, 2, false);
                    ctx.R13 = _old_r13_30 + (uint)(8 * 1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target_31, (__target_31 & 1) != 0);
                    if ((__target_31 & 0xFFFFFFFE) != _tail)
                    {
                        // A popped target that matches one of this function's labels is continued
                        // here rather than treated as a return.
                        switch (__target_31 & 0xFFFFFFFE)
                        {
                            case 0x02079338: goto L_0x02079338;
                            case 0x0207933C: goto L_0x0207933c;
                            case 0x0207935A: goto L_0x0207935a;
                            case 0x02079364: goto L_0x02079364;
                            case 0x02079366: goto L_0x02079366;
                            case 0x02079372: goto L_0x02079372;
                            case 0x02079376: goto L_0x02079376;
                            case 0x0207937A: goto L_0x0207937a;
                        }
                        // A target inside the body, 0x02079326 up to but not including 0x02079394,
                        // that is not a label cannot be resumed and is reported as a jump error.
                        if ((__target_31 & 0xFFFFFFFE) - 0x02079326U < 0x6EU) throw Recomp.JumpError("FUN_02079324", 34050874, __target_31);
                        var _return = ctx.R14;
                        Recomp.IndirectJump(ctx, __target_31);
                        Recomp.TailJump(ctx, _return, _tail);
                    }
                    // CPSR bit 5, the Thumb state, is taken from bit 0 of the popped return
                    // address on every exit.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target_31 & 1) << 5), 255);
                    return;
                }
                L_0x0207933c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34050848, 2, true) + CPUTiming.FetchCycles(34050880, 6, true);
                // The index word is scaled by 4 so that the same R1 offset selects matching
                // entries in both word tables.
                ctx.R0 = Loads.Word(ctx.R0 + 32);
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34050948);
                ctx.R0 = 35276936;
                // R2 is the value to search for; an entry of 0xFFFFFFFF, built by inverting zero
                // just below, means return 0 with no search.
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                {
                    var __op1_54 = ctx.R2;
                    var __op2_54 = ctx.R0;
                    var __result_54 = __op1_54 - __op2_54;
                    ctx.Z = __result_54 == 0;
                    ctx.C = __op1_54 >= __op2_54;
                    ctx.V = (int)((__op1_54 ^ __op2_54) & (__op1_54 ^ __result_54)) < 0;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050930, true);
                    goto L_0x02079372;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34050880, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34050952);
                // The second table's entry at the same index must equal 2 for the search to run;
                // any other value returns 0.
                ctx.R0 = 35276984;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                {
                    var __op1_56 = ctx.R0;
                    var __op2_56 = (uint)(2u);
                    var __result_56 = __op1_56 - __op2_56;
                    ctx.Z = __result_56 == 0;
                    ctx.C = __op1_56 >= __op2_56;
                    ctx.V = (int)((__op1_56 ^ __op2_56) & (__op1_56 ^ __result_56)) < 0;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050930, true);
                    goto L_0x02079372;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34050880, 3, true);
                // Loop setup: R3 is the byte offset, starting at 0, and R1 points at the four-byte
                // list. The jump enters at the bound check rather than at the body.
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34050956);
                ctx.R1 = 35256324;
                Scheduler.Cycles += CPUTiming.JumpCycles(34050918, true);
                goto L_0x02079366;
                L_0x0207935a:
                Scheduler.Cycles += CPUTiming.FetchCycles(34050880, 3, true);
                // The loop body notes the block and services scheduler events on each pass.
                Recomp.NoteBlock(ctx, 34050906);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050906);
                // Each list byte is sign-extended before it is compared with R2, so byte 5 matches
                // R2 = 5, while byte 0xC8 becomes 0xFFFFFFC8 and matches only that full value.
                ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R3));
                {
                    var __op1_63 = ctx.R0;
                    var __op2_63 = ctx.R2;
                    var __result_63 = __op1_63 - __op2_63;
                    ctx.Z = __result_63 == 0;
                    ctx.C = __op1_63 >= __op2_63;
                    ctx.V = (int)((__op1_63 ^ __op2_63) & (__op1_63 ^ __result_63)) < 0;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050916, true);
                    goto L_0x02079364;
                }
                // Match found: returns 1 through the same pop-and-dispatch sequence as the other
                // exits.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050912, 2, true);
                ctx.R0 = 1u;
                {
                    var _result_71 = ctx.R0;
                    ctx.N = (_result_71 & 0x80000000) != 0;
                    ctx.Z = _result_71 == 0;
                }

                uint _old_r13_73 = ctx.R13;
                uint _addr_74 = _old_r13_73;
                ctx.R3 = Memory.Read32(_addr_74);
                var __target_74 = Memory.Read32(_addr_74 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_74, 2, false);
                ctx.R13 = _old_r13_73 + (uint)(8 * 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_74, (__target_74 & 1) != 0);
                if ((__target_74 & 0xFFFFFFFE) != _tail)
                {
                    if ((__target_74 & 0xFFFFFFFE) == 0x02079338) goto L_0x02079338;
                    if ((__target_74 & 0xFFFFFFFE) == 0x0207933C) goto L_0x0207933c;
                    if ((__target_74 & 0xFFFFFFFE) == 0x0207935A) goto L_0x0207935a;
                    if ((__target_74 & 0xFFFFFFFE) == 0x02079364) goto L_0x02079364;
                    if ((__target_74 & 0xFFFFFFFE) == 0x02079366) goto L_0x02079366;
                    if ((__target_74 & 0xFFFFFFFE) == 0x02079372) goto L_0x02079372;
                    if ((__target_74 & 0xFFFFFFFE) == 0x02079376) goto L_0x02079376;
                    if ((__target_74 & 0xFFFFFFFE) == 0x0207937A) goto L_0x0207937a;
                    if ((__target_74 & 0xFFFFFFFE) - 0x02079326U < 0x6EU) throw Recomp.JumpError("FUN_02079324", 34050914, __target_74);
                    var _return = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_74);
                    Recomp.TailJump(ctx, _return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target_74 & 1) << 5), 255);
                return;
                L_0x02079364:
                Scheduler.Cycles += CPUTiming.FetchCycles(34050912, 1, true);
                ctx.R3 = ctx.R3 + (uint)(1);
                // Signed test R3 < 4 (N differs from V): offsets 0 to 3 are checked, so the list
                // holds exactly four bytes.
                L_0x02079366:
                Scheduler.Cycles += CPUTiming.FetchCycles(34050912, 2, true);
                {
                    var __op1_79 = ctx.R3;
                    var __op2_79 = (uint)(4u);
                    var __result_79 = __op1_79 - __op2_79;
                    ctx.N = (__result_79 & 0x80000000) != 0;
                    ctx.C = __op1_79 >= __op2_79;
                    ctx.V = (int)((__op1_79 ^ __op2_79) & (__op1_79 ^ __result_79)) < 0;
                }

                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050906, true);
                    goto L_0x0207935a;
                }
                // No byte matched: FUN_0205CEA8 is called with R0 = 0 and R1 = 303, with flags as
                // a zero move leaves them.
                Scheduler.Cycles += CPUTiming.FetchCycles(34050912, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34050960);
                ctx.R1 = 303;
                ctx.N = (0u & 0x80000000) != 0;
                ctx.Z = 0 == 0;
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
                // The return address is 34050931, which is 0x02079372 with bit 0 set, so the
                // callee returns in Thumb state to the return-0 block below.
                ctx.R14 = 34050931;
                // The active-call mark is pushed before the call and popped after it, so an unwind
                // during the call can tell where to resume.
                Recomp.PushActiveCall(34050930);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this function cannot resume at 34050930, it
                // returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34050930)) return;
                // Returns 0. This is reached when the first table entry is -1, when the second
                // table entry is not 2, or after the FUN_0205CEA8 call.
                L_0x02079372:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050912, 2, true);
                ctx.R0 = 0;
                {
                    var _result_93 = ctx.R0;
                    ctx.N = (_result_93 & 0x80000000) != 0;
                    ctx.Z = _result_93 == 0;
                }

                uint _old_r13_94 = ctx.R13;
                uint _addr_95 = _old_r13_94;
                ctx.R3 = Memory.Read32(_addr_95);
                var __target_95 = Memory.Read32(_addr_95 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_95, 2, false);
                ctx.R13 = _old_r13_94 + (uint)(8 * 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_95, (__target_95 & 1) != 0);
                if ((__target_95 & 0xFFFFFFFE) != _tail)
                {
                    if ((__target_95 & 0xFFFFFFFE) == 0x02079338) goto L_0x02079338;
                    if ((__target_95 & 0xFFFFFFFE) == 0x0207933C) goto L_0x0207933c;
                    if ((__target_95 & 0xFFFFFFFE) == 0x0207935A) goto L_0x0207935a;
                    if ((__target_95 & 0xFFFFFFFE) == 0x02079364) goto L_0x02079364;
                    if ((__target_95 & 0xFFFFFFFE) == 0x02079366) goto L_0x02079366;
                    if ((__target_95 & 0xFFFFFFFE) == 0x02079372) goto L_0x02079372;
                    if ((__target_95 & 0xFFFFFFFE) == 0x02079376) goto L_0x02079376;
                    if ((__target_95 & 0xFFFFFFFE) == 0x0207937A) goto L_0x0207937a;
                    if ((__target_95 & 0xFFFFFFFE) - 0x02079326U < 0x6EU) throw Recomp.JumpError("FUN_02079324", 34050932, __target_95);
                    var _return = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_95);
                    Recomp.TailJump(ctx, _return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target_95 & 1) << 5), 255);
                return;
                // Returns 0 for state byte 2.
                L_0x02079376:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050912, 2, true);
                ctx.R0 = 0;
                {
                    var _result_117 = ctx.R0;
                    ctx.N = (_result_117 & 0x80000000) != 0;
                    ctx.Z = _result_117 == 0;
                }

                uint _old_r13_119 = ctx.R13;
                uint _addr_120 = _old_r13_119;
                ctx.R3 = Memory.Read32(_addr_120);
                var __target_120 = Memory.Read32(_addr_120 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_120, 2, false);
                ctx.R13 = _old_r13_119 + (uint)(8 * 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_120, (__target_120 & 1) != 0);
                if ((__target_120 & 0xFFFFFFFE) != _tail)
                {
                    if ((__target_120 & 0xFFFFFFFE) == 0x02079338) goto L_0x02079338;
                    if ((__target_120 & 0xFFFFFFFE) == 0x0207933C) goto L_0x0207933c;
                    if ((__target_120 & 0xFFFFFFFE) == 0x0207935A) goto L_0x0207935a;
                    if ((__target_120 & 0xFFFFFFFE) == 0x02079364) goto L_0x02079364;
                    if ((__target_120 & 0xFFFFFFFE) == 0x02079366) goto L_0x02079366;
                    if ((__target_120 & 0xFFFFFFFE) == 0x02079372) goto L_0x02079372;
                    if ((__target_120 & 0xFFFFFFFE) == 0x02079376) goto L_0x02079376;
                    if ((__target_120 & 0xFFFFFFFE) == 0x0207937A) goto L_0x0207937a;
                    if ((__target_120 & 0xFFFFFFFE) - 0x02079326U < 0x6EU) throw Recomp.JumpError("FUN_02079324", 34050936, __target_120);
                    var _return = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_120);
                    Recomp.TailJump(ctx, _return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target_120 & 1) << 5), 255);
                return;
                // Returns 1 for any state byte other than 0, 1 and 2. The loop only gives the
                // switch's gotos and the breaks a single exit point.
                L_0x0207937a:
                uint __target_134;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050912, 2, true);
                    ctx.R0 = 1u;
                    {
                        var _result_131 = ctx.R0;
                        ctx.N = (_result_131 & 0x80000000) != 0;
                        ctx.Z = _result_131 == 0;
                    }

                    uint _old_r13_133 = ctx.R13;
                    uint _addr_134 = _old_r13_133;
                    ctx.R3 = Memory.Read32(_addr_134);
                    __target_134 = Memory.Read32(_addr_134 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_134, 2, false);
                    ctx.R13 = _old_r13_133 + (uint)(8 * 1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target_134, (__target_134 & 1) != 0);
                    // A plain return to the caller breaks out to the CPSR update below.
                    if ((__target_134 & 0xFFFFFFFE) == _tail) break;
                    switch (__target_134 & 0xFFFFFFFE)
                    {
                        case 0x02079338: goto L_0x02079338;
                        case 0x0207933C: goto L_0x0207933c;
                        case 0x0207935A: goto L_0x0207935a;
                        case 0x02079364: goto L_0x02079364;
                        case 0x02079366: goto L_0x02079366;
                        case 0x02079372: goto L_0x02079372;
                        case 0x02079376: goto L_0x02079376;
                        case 0x0207937A: goto L_0x0207937a;
                    }
                    if ((__target_134 & 0xFFFFFFFE) - 0x02079326U < 0x6EU) throw Recomp.JumpError("FUN_02079324", 34050940, __target_134);
                    var _return = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_134);
                    Recomp.TailJump(ctx, _return, _tail);
                    // After a tail jump, control also leaves through the CPSR update, which uses
                    // bit 0 of the popped target.
                    break;
                } while (true);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target_134 & 1) << 5), 255);
                return;
            }
        }
    }
}
