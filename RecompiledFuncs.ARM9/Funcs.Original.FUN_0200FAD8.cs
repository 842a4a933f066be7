/*
 * Runs the ARM routine at 0x0200FAD8. It spills R0–R3 to the stack, calls FUN_02010C8C and returns
 * -1 unless that result is negative. Otherwise it calls FUN_0200F4D4 with its first argument in R2
 * and a pointer to the following spilled words in R3, and returns that call's result. Around that
 * call it raises and then lowers a count kept at +0xC of the words at 34698016, and calls
 * FUN_020039CC, FUN_02003948 and FUN_02003984 on the constant kept in R6. Ten resume addresses map
 * to labels so Recomp can re-enter after a call or at a branch target.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using global::LibRecomp.ARM9;
    using global::NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200FAD8(global::LibRecomp.RecompContext ctx)
            {
                const uint EntryKey = 0x0200FAD8u;
                Recomp.NoteEntry(EntryKey);
                var _sysLr = ctx.R14 & ~1u;
                // Each resume address is either a return point after a call (0x0200FAEA,
                // 0x0200FB02, 0x0200FB2E, 0x0200FB50, 0x0200FB62) or a branch target inside the
                // body, and maps to the label that continues from it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FAEAu))
                    {
                        goto SlotL1;
                    }
                    if (Recomp.TakePendingResume(0x0200FAFAu))
                    {
                        goto SlotL6;
                    }
                    if (Recomp.TakePendingResume(0x0200FB02u))
                    {
                        goto SlotL0;
                    }
                    if (Recomp.TakePendingResume(0x0200FB12u))
                    {
                        goto SlotL4;
                    }
                    if (Recomp.TakePendingResume(0x0200FB28u))
                    {
                        goto SlotL7;
                    }
                    if (Recomp.TakePendingResume(0x0200FB2Eu))
                    {
                        goto SlotL3;
                    }
                    if (Recomp.TakePendingResume(0x0200FB34u))
                    {
                        goto SlotL5;
                    }
                    if (Recomp.TakePendingResume(0x0200FB38u))
                    {
                        goto SlotL9;
                    }
                    if (Recomp.TakePendingResume(0x0200FB50u))
                    {
                        goto SlotL8;
                    }
                    if (Recomp.TakePendingResume(0x0200FB62u))
                    {
                        goto SlotL12;
                    }
                }
                // Scheduled events are checked once, at entry; when Cycles has reached NextEvent,
                // HandleEvents runs before any register or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAC0u, 0x00000004, true) + CPUTiming.FetchCycles(0x0200FAE0u, 0x00000005, true);
                Recomp.NoteBlock(ctx, 0x0200FAD8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200FAD8u);
                }
                // Stores R0–R3 at entry SP-16, so the four arguments lie in consecutive words just
                // above the frame; the setup for FUN_0200F4D4 reads the first of them and passes a
                // pointer to the rest.
                var _0200FAD8_old_sp = ctx.R13;
                var _0200FAD8_addr = (_0200FAD8_old_sp + 0xFFFFFFF0u);
                Memory.Write32(_0200FAD8_addr + 0x00000000, ctx.R0);
                Memory.Write32(_0200FAD8_addr + 0x00000004, ctx.R1);
                Memory.Write32(_0200FAD8_addr + 0x00000008, ctx.R2);
                Memory.Write32(_0200FAD8_addr + 0x0000000C, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAD8_addr, 4, true);
                ctx.R13 = (_0200FAD8_old_sp + 0xFFFFFFF0u);
                // A second push saves R3, R4, R5, R6 and R14 below the spill, and 4 more bytes are
                // reserved. This gives a 40-byte frame: a scratch word at [SP], the saved
                // registers at [SP+4] to [SP+20] with R14 at +20, and the spilled R0–R3 at [SP+24]
                // to [SP+36].
                var _0200FAD8_old_sp_1 = ctx.R13;
                var _0200FAD8_addr_1 = (_0200FAD8_old_sp_1 - 0x00000014u);
                Memory.Write32(_0200FAD8_addr_1 + 0x00000000, ctx.R3);
                Memory.Write32(_0200FAD8_addr_1 + 0x00000004, ctx.R4);
                Memory.Write32(_0200FAD8_addr_1 + 0x00000008, ctx.R5);
                Memory.Write32(_0200FAD8_addr_1 + 0x0000000C, ctx.R6);
                Memory.Write32(_0200FAD8_addr_1 + 0x00000010, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAD8_addr_1, 5, true);
                ctx.R13 = (_0200FAD8_old_sp_1 - 0x00000014u);
                ctx.R13 = (ctx.R13 - 0x00000004u);
                // R4 becomes 0xFFFFFFFF, that is -1, which is passed as R1 to FUN_02010C8C and is
                // the value the early exit returns.
                ctx.R4 = 0x00000000;
                ctx.R4 = ~ctx.R4;
                // Constants are placed in registers directly; only their read cost is charged
                // through ReadWordCycles.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618800u);
                ctx.R0 = 34578732u;
                var _0200FAD8_v_23 = ctx.R4;
                var _0200FAD8_v_24 = 0x00000000u;
                var _0200FAD8_sum = unchecked(_0200FAD8_v_23 + _0200FAD8_v_24);
                ctx.N = (Int32)(_0200FAD8_sum) < 0;
                ctx.Z = _0200FAD8_sum == 0;
                ctx.C = _0200FAD8_sum < _0200FAD8_v_23;
                ctx.V = (((Int32)((_0200FAD8_v_23 ^ _0200FAD8_sum) & (_0200FAD8_v_24 ^ _0200FAD8_sum)) < 0));
                ctx.R1 = _0200FAD8_sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C8Cu, true);
                ctx.R14 = 0x0200FAEBu;
                Recomp.PushActiveCall(0x0200FAEAu);
                Funcs.FUN_02010C8C(ctx);
                Recomp.PopActiveCall();
                // As after each call here, an unwinding callee ends this routine unless Recomp
                // accepts the return point for resuming.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FAEAu))
                {
                    return;
                }
            SlotL1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAE0u, 0x00000002, true);
                var _0200FAD8_v_25 = ctx.R0;
                var _0200FAD8_v_26 = 0x00000000u;
                // Subtracting zero leaves V false, so N != V reduces to R0 being negative.
                // Example: a result of -5 sets N and continues at SlotL6; a result of 0 or 3 takes
                // the early exit with -1.
                var _0200FAD8_diff = unchecked(_0200FAD8_v_25 - _0200FAD8_v_26);
                ctx.N = (Int32)(_0200FAD8_diff) < 0;
                ctx.V = (((Int32)((_0200FAD8_v_25 ^ _0200FAD8_v_26) & (_0200FAD8_v_25 ^ _0200FAD8_diff)) < 0));
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FAFAu, true);
                }
                else
                {
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200FAE0u, 0x00000006, true);
                    // The early exit undoes the frame in reverse. It drops the scratch word, pops
                    // R3–R6, pops the saved R14 into R3 as the return target, then skips the 16
                    // spilled bytes, which leaves R13 at its entry value.
                    ctx.R13 = (ctx.R13 + 0x00000004u);
                    var _0200FAD8_v_27 = ctx.R4;
                    var _0200FAD8_v_28 = 0x00000000u;
                    var _0200FAD8_sum_1 = unchecked(_0200FAD8_v_27 + _0200FAD8_v_28);
                    ctx.N = (Int32)(_0200FAD8_sum_1) < 0;
                    ctx.Z = _0200FAD8_sum_1 == 0;
                    ctx.C = _0200FAD8_sum_1 < _0200FAD8_v_27;
                    ctx.V = (((Int32)((_0200FAD8_v_27 ^ _0200FAD8_sum_1) & (_0200FAD8_v_28 ^ _0200FAD8_sum_1)) < 0));
                    ctx.R0 = _0200FAD8_sum_1;
                    var _0200FAD8_old_sp_2 = ctx.R13;
                    var _0200FAD8_addr_2 = (_0200FAD8_old_sp_2);
                    ctx.R3 = Memory.Read32(_0200FAD8_addr_2);
                    ctx.R4 = Memory.Read32(_0200FAD8_addr_2 + 0x00000004);
                    ctx.R5 = Memory.Read32(_0200FAD8_addr_2 + 0x00000008);
                    ctx.R6 = Memory.Read32(_0200FAD8_addr_2 + 0x0000000C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAD8_addr_2, 4, false);
                    ctx.R13 = (_0200FAD8_old_sp_2 + 0x00000010u);
                    var _0200FAD8_old_sp_3 = ctx.R13;
                    var _0200FAD8_addr_3 = (_0200FAD8_old_sp_3);
                    ctx.R3 = Memory.Read32(_0200FAD8_addr_3);
                    ctx.R13 = (_0200FAD8_old_sp_3 + 0x00000004u);
                    ctx.R13 = (ctx.R13 + 0x00000010u);
                    var _0200FAD8_tmp_0 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_0200FAD8_tmp_0, (_0200FAD8_tmp_0 & 1u) != 0u);
                    if ((_0200FAD8_tmp_0 & ~1u) != _sysLr)
                    {
                        // Return targets that are branch points inside this routine go to their
                        // labels, split at 0x0200FB28 into two switches. Other addresses from
                        // 0x0200FADA to 0x0200FB87 raise a JumpError, and the rest go through
                        // IndirectJump and TailJump.
                        if ((_0200FAD8_tmp_0 & ~1u) <= 0x0200FB28u)
                        {
                            switch (_0200FAD8_tmp_0 & ~1u)
                            {
                                case 0x0200FAFAu:
                                    goto SlotL6;
                                case 0x0200FB12u:
                                    goto SlotL4;
                                case 0x0200FB28u:
                                    goto SlotL7;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (_0200FAD8_tmp_0 & ~1u)
                            {
                                case 0x0200FB34u:
                                    goto SlotL5;
                                case 0x0200FB38u:
                                    goto SlotL9;
                                case 0x0200FB62u:
                                    goto SlotL12;
                                default:
                                    break;
                            }
                        }
                        if (((_0200FAD8_tmp_0 & ~1u) - 0x0200FADAu) < 0x000000AEu)
                        {
                            throw Recomp.JumpError(nameof(FUN_0200FAD8), 0x0200FAF8u, _0200FAD8_tmp_0);
                        }
                        var _0200FAD8_ret_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _0200FAD8_tmp_0);
                        Recomp.TailJump(ctx, _0200FAD8_ret_lr, _sysLr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_0200FAD8_tmp_0 & 1u) << 5), 0xFF);
                    return;
                }
            SlotL6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAE0u, 0x00000003, true) + CPUTiming.FetchCycles(0x0200FB00u, 0x00000001, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618804u);
                // R6 keeps the constant 34698124 for the rest of the routine and is the R0
                // argument to FUN_020039CC, FUN_02003948 and FUN_02003984, so later calls rely on
                // R6 surviving each callee.
                ctx.R6 = 34698124u;
                var _0200FAD8_v_29 = ctx.R6;
                var _0200FAD8_v_30 = 0x00000000u;
                var _0200FAD8_sum_2 = unchecked(_0200FAD8_v_29 + _0200FAD8_v_30);
                ctx.N = (Int32)(_0200FAD8_sum_2) < 0;
                ctx.Z = _0200FAD8_sum_2 == 0;
                ctx.C = _0200FAD8_sum_2 < _0200FAD8_v_29;
                ctx.V = (((Int32)((_0200FAD8_v_29 ^ _0200FAD8_sum_2) & (_0200FAD8_v_30 ^ _0200FAD8_sum_2)) < 0));
                ctx.R0 = _0200FAD8_sum_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020039CCu, true);
                ctx.R14 = 0x0200FB03u;
                Recomp.PushActiveCall(0x0200FB02u);
                Funcs.FUN_020039CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FB02u))
                {
                    return;
                }
            SlotL0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB00u, 0x00000002, true);
                // FUN_020039CC's result picks the path. When it is zero, the word at +0x6C of the
                // pointer stored at +4 of 34683552 is copied to +0xC of 34697980. The count is
                // then set to 1 through SlotL5, with no call to FUN_02003948.
                var _0200FAD8_v_31 = ctx.R0;
                ctx.Z = _0200FAD8_v_31 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB12u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB00u, 0x00000006, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33618808u);
                    ctx.R0 = 34683552u;
                    ctx.R0 = Loads.Word((ctx.R0 + 0x00000004u));
                    ctx.R1 = Loads.Word((ctx.R0 + 0x0000006Cu));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33618812u);
                    ctx.R0 = 34697980u;
                    var _0200FAD8_addr_4 = ((ctx.R0 + 0x0000000Cu));
                    Memory.Write32(_0200FAD8_addr_4, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB34u, true);
                    goto SlotL5;
                }
            SlotL4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB00u, 0x00000007, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618808u);
                ctx.R4 = 34683552u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618812u);
                ctx.R5 = 34697980u;
                // With a nonzero result, that same word is compared with the one already stored at
                // +0xC of 34697980. If they are equal, the count at +0xC of 34698016 is raised by
                // 1 and control goes to SlotL9; if they differ, FUN_02003948 is called first.
                // Example: a count of 2 with matching words becomes 3.
                ctx.R0 = Loads.Word((ctx.R4 + 0x00000004u));
                ctx.R1 = Loads.Word((ctx.R5 + 0x0000000Cu));
                ctx.R0 = Loads.Word((ctx.R0 + 0x0000006Cu));
                var _0200FAD8_v_36 = ctx.R1;
                var _0200FAD8_v_37 = ctx.R0;
                var _0200FAD8_diff_1 = unchecked(_0200FAD8_v_36 - _0200FAD8_v_37);
                ctx.Z = _0200FAD8_diff_1 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB28u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB20u, 0x00000004, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33618816u);
                    ctx.R0 = 34698016u;
                    ctx.R1 = Loads.Word((ctx.R0 + 0x0000000Cu));
                    ctx.R1 = (ctx.R1 + 0x00000001u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB38u, true);
                    goto SlotL9;
                }
            SlotL7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB20u, 0x00000003, true);
                var _0200FAD8_v_40 = ctx.R6;
                var _0200FAD8_v_41 = 0x00000000u;
                var _0200FAD8_sum_3 = unchecked(_0200FAD8_v_40 + _0200FAD8_v_41);
                ctx.N = (Int32)(_0200FAD8_sum_3) < 0;
                ctx.Z = _0200FAD8_sum_3 == 0;
                ctx.C = _0200FAD8_sum_3 < _0200FAD8_v_40;
                ctx.V = (((Int32)((_0200FAD8_v_40 ^ _0200FAD8_sum_3) & (_0200FAD8_v_41 ^ _0200FAD8_sum_3)) < 0));
                ctx.R0 = _0200FAD8_sum_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003948u, true);
                ctx.R14 = 0x0200FB2Fu;
                Recomp.PushActiveCall(0x0200FB2Eu);
                Funcs.FUN_02003948(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FB2Eu))
                {
                    return;
                }
            // After FUN_02003948 the current word is stored at +0xC of the block in R5, and SlotL5
            // then sets the count to 1; this depends on R4 and R5 still holding their constants
            // after the call.
            SlotL3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB20u, 0x00000003, true);
                ctx.R0 = Loads.Word((ctx.R4 + 0x00000004u));
                ctx.R0 = Loads.Word((ctx.R0 + 0x0000006Cu));
                var _0200FAD8_addr_5 = ((ctx.R5 + 0x0000000Cu));
                Memory.Write32(_0200FAD8_addr_5, ctx.R0);
            SlotL5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB20u, 0x00000002, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618816u);
                ctx.R0 = 34698016u;
                ctx.R1 = 0x00000001;
            SlotL9:;
                // All paths meet here with R0 pointing at the 34698016 words and R1 holding the
                // new count, which is stored before the main call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB20u, 0x00000004, true) + CPUTiming.FetchCycles(0x0200FB40u, 0x00000008, true);
                var _0200FAD8_addr_6 = ((ctx.R0 + 0x0000000Cu));
                Memory.Write32(_0200FAD8_addr_6, ctx.R1);
                // The zero goes into the scratch word at [SP], the slot where a callee under the
                // ARM calling convention reads a fifth argument.
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R13, ctx.R0);
                // R4 = (SP+24) & ~3 is the address of the spilled R0, and for a word-aligned SP
                // the mask changes nothing. R2 gets the spilled R0 itself, and R3 = R4 + 4 points
                // at the spilled R1, R2 and R3. Example: SP = 0x1000 gives R4 = 0x1018 and R3 =
                // 0x101C.
                ctx.R4 = (ctx.R13 + 0x00000018u);
                ctx.R3 = 0x00000003;
                ctx.R4 = ctx.R4 & ~ctx.R3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618820u);
                ctx.R0 = 33618581u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618800u);
                ctx.R1 = 34578732u;
                ctx.R2 = Loads.Word((ctx.R13 + 0x00000018u));
                var _0200FAD8_v_65 = ctx.R4;
                var _0200FAD8_v_66 = unchecked((UInt32)(4));
                var _0200FAD8_sum_5 = unchecked(_0200FAD8_v_65 + _0200FAD8_v_66);
                ctx.N = (Int32)(_0200FAD8_sum_5) < 0;
                ctx.Z = _0200FAD8_sum_5 == 0;
                ctx.C = _0200FAD8_sum_5 < _0200FAD8_v_65;
                ctx.V = (((Int32)((_0200FAD8_v_65 ^ _0200FAD8_sum_5) & (_0200FAD8_v_66 ^ _0200FAD8_sum_5)) < 0));
                ctx.R3 = _0200FAD8_sum_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F4D4u, true);
                ctx.R14 = 0x0200FB51u;
                Recomp.PushActiveCall(0x0200FB50u);
                Funcs.FUN_0200F4D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FB50u))
                {
                    return;
                }
            SlotL8:;
                // R4 keeps FUN_0200F4D4's result as the return value, and the count is lowered by
                // 1 and written back. Example: a count of 1 becomes 0 and sets Z, so FUN_02003984
                // is called with the R6 constant; a count of 3 becomes 2, and that call is
                // skipped.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB40u, 0x00000006, true);
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33618816u);
                ctx.R0 = 34698016u;
                ctx.R1 = Loads.Word((ctx.R0 + 0x0000000Cu));
                var _0200FAD8_v_71 = ctx.R1;
                var _0200FAD8_v_72 = unchecked((UInt32)(1));
                var _0200FAD8_diff_2 = unchecked(_0200FAD8_v_71 - _0200FAD8_v_72);
                ctx.N = (Int32)(_0200FAD8_diff_2) < 0;
                ctx.Z = _0200FAD8_diff_2 == 0;
                ctx.C = (_0200FAD8_v_71 >= _0200FAD8_v_72);
                ctx.V = (((Int32)((_0200FAD8_v_71 ^ _0200FAD8_v_72) & (_0200FAD8_v_71 ^ _0200FAD8_diff_2)) < 0));
                ctx.R1 = _0200FAD8_diff_2;
                var _0200FAD8_addr_7 = ((ctx.R0 + 0x0000000Cu));
                Memory.Write32(_0200FAD8_addr_7, ctx.R1);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB62u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB40u, 0x00000002, true) + CPUTiming.FetchCycles(0x0200FB60u, 0x00000001, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33618804u);
                    ctx.R0 = 34698124u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003984u, true);
                    ctx.R14 = 0x0200FB63u;
                    Recomp.PushActiveCall(0x0200FB62u);
                    Funcs.FUN_02003984(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FB62u))
                    {
                        return;
                    }
                }
            SlotL12:;
                uint _0200FAD8_tmp_1;
                do
                {
                    // The final epilogue returns R4, FUN_0200F4D4's result, and unwinds the
                    // 40-byte frame the same way as the early exit.
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200FB60u, 0x00000006, true);
                    var _0200FAD8_v_73 = ctx.R4;
                    var _0200FAD8_v_74 = 0x00000000u;
                    var _0200FAD8_sum_6 = unchecked(_0200FAD8_v_73 + _0200FAD8_v_74);
                    ctx.N = (Int32)(_0200FAD8_sum_6) < 0;
                    ctx.Z = _0200FAD8_sum_6 == 0;
                    ctx.C = _0200FAD8_sum_6 < _0200FAD8_v_73;
                    ctx.V = (((Int32)((_0200FAD8_v_73 ^ _0200FAD8_sum_6) & (_0200FAD8_v_74 ^ _0200FAD8_sum_6)) < 0));
                    ctx.R0 = _0200FAD8_sum_6;
                    ctx.R13 = (ctx.R13 + 0x00000004u);
                    var _0200FAD8_old_sp_4 = ctx.R13;
                    var _0200FAD8_addr_9 = (_0200FAD8_old_sp_4);
                    ctx.R3 = Memory.Read32(_0200FAD8_addr_9);
                    ctx.R4 = Memory.Read32(_0200FAD8_addr_9 + 0x00000004);
                    ctx.R5 = Memory.Read32(_0200FAD8_addr_9 + 0x00000008);
                    ctx.R6 = Memory.Read32(_0200FAD8_addr_9 + 0x0000000C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAD8_addr_9, 4, false);
                    ctx.R13 = (_0200FAD8_old_sp_4 + 0x00000010u);
                    var _0200FAD8_old_sp_5 = ctx.R13;
                    var _0200FAD8_addr_10 = (_0200FAD8_old_sp_5);
                    ctx.R3 = Memory.Read32(_0200FAD8_addr_10);
                    ctx.R13 = (_0200FAD8_old_sp_5 + 0x00000004u);
                    ctx.R13 = (ctx.R13 + 0x00000010u);
                    _0200FAD8_tmp_1 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_0200FAD8_tmp_1, (_0200FAD8_tmp_1 & 1u) != 0u);
                    // A return to the caller goes straight to the CPSR update. Other targets are
                    // dispatched as in the early exit, with 0x0200FB62 checked separately in the
                    // upper range so that a return there reruns this epilogue.
                    if ((_0200FAD8_tmp_1 & ~1u) == _sysLr)
                    {
                        goto SlotL10;
                    }
                    if ((_0200FAD8_tmp_1 & ~1u) <= 0x0200FB28u)
                    {
                        switch (_0200FAD8_tmp_1 & ~1u)
                        {
                            case 0x0200FAFAu:
                                goto SlotL6;
                            case 0x0200FB12u:
                                goto SlotL4;
                            case 0x0200FB28u:
                                goto SlotL7;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (_0200FAD8_tmp_1 & ~1u)
                        {
                            case 0x0200FB34u:
                                goto SlotL5;
                            case 0x0200FB38u:
                                goto SlotL9;
                            default:
                                break;
                        }
                        if ((_0200FAD8_tmp_1 & ~1u) == 0x0200FB62u)
                        {
                            goto SlotL12;
                        }
                    }
                    if (((_0200FAD8_tmp_1 & ~1u) - 0x0200FADAu) < 0x000000AEu)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200FAD8), 0x0200FB6Cu, _0200FAD8_tmp_1);
                    }
                    var _0200FAD8_ret_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _0200FAD8_tmp_1);
                    Recomp.TailJump(ctx, _0200FAD8_ret_lr, _sysLr);
                    break;
                } while (true);
            SlotL10:;
                // Bit 5 of the CPSR follows bit 0 of the return address, so the caller resumes in
                // ARM or Thumb state as its return address says.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_0200FAD8_tmp_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
