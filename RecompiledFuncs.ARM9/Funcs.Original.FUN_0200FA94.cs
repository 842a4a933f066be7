/*
 * Runs the ARM routine at 0x0200FA94 on ctx. It calls FUN_0200E050 with R0 set to its second
 * argument, R1 set to 1, R2 passed through unchanged and R3 set to its first argument. It then
 * returns its first argument in R0 if the call's result equals the incoming R2, and 0 otherwise.
 * R3, R4, R5 and the link register are pushed to the emulated stack in Memory on entry and popped
 * on exit, so R13 ends where it started. Resume addresses 0x0200FAA4 and 0x0200FAAA let Recomp
 * re-enter after the call or at the epilogue.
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
            public static void FUN_0200FA94(global::LibRecomp.RecompContext ctx)
            {
                const uint EntryKey = 0x0200FA94u;
                Recomp.NoteEntry(EntryKey);
                // _sysLr is the caller's return address with bit 0 cleared; the epilogue compares
                // the popped address against it to tell a plain return from any other jump.
                var _sysLr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FAA4u))
                    {
                        goto SlotL1;
                    }
                    if (Recomp.TakePendingResume(0x0200FAAAu))
                    {
                        goto SlotL0;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FA80u, 0x00000006, true) + CPUTiming.FetchCycles(0x0200FAA0u, 0x00000002, true);
                Recomp.NoteBlock(ctx, 0x0200FA94u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200FA94u);
                }
                // Pushes R3, R4, R5 and R14 as four words upward from SP-16, so R14 sits at SP-4;
                // the epilogue pops the same four words in the same order.
                var _0200FA94_old_sp = ctx.R13;
                var _0200FA94_addr = (_0200FA94_old_sp + 0xFFFFFFF0u);
                Memory.Write32(_0200FA94_addr + 0x00000000, ctx.R3);
                Memory.Write32(_0200FA94_addr + 0x00000004, ctx.R4);
                Memory.Write32(_0200FA94_addr + 0x00000008, ctx.R5);
                Memory.Write32(_0200FA94_addr + 0x0000000C, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FA94_addr, 4, true);
                ctx.R13 = (_0200FA94_old_sp + 0xFFFFFFF0u);
                // R5 keeps the first argument because it must survive the call and becomes the
                // return value when the compare below finds equality.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = 0x00000001;
                ctx.R3 = ctx.R5;
                // Adding zero copies R2 into R4 while setting flags: N and Z follow R2, and C and
                // V come out false because adding 0 can neither carry nor overflow.
                var _0200FA94_v_0 = ctx.R2;
                var _0200FA94_v_1 = 0x00000000u;
                var _0200FA94_sum = unchecked(_0200FA94_v_0 + _0200FA94_v_1);
                ctx.N = (Int32)(_0200FA94_sum) < 0;
                ctx.Z = _0200FA94_sum == 0;
                ctx.C = _0200FA94_sum < _0200FA94_v_0;
                ctx.V = (((Int32)((_0200FA94_v_0 ^ _0200FA94_sum) & (_0200FA94_v_1 ^ _0200FA94_sum)) < 0));
                ctx.R4 = _0200FA94_sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E050u, true);
                ctx.R14 = 0x0200FAA5u;
                Recomp.PushActiveCall(0x0200FAA4u);
                Funcs.FUN_0200E050(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding, this frame goes on only if Recomp accepts
                // 0x0200FAA4 as the resume point; otherwise it returns at once without running the
                // epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FAA4u))
                {
                    return;
                }
            SlotL1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAA0u, 0x00000002, true);
                var _0200FA94_v_2 = ctx.R4;
                var _0200FA94_v_3 = ctx.R0;
                // Only Z is updated here. Example: incoming R2 = 8 and a result of 8 give Z true,
                // so R5 keeps the first argument; a result of 5 gives Z false and R5 is cleared to
                // 0.
                var _0200FA94_diff_0 = unchecked(_0200FA94_v_2 - _0200FA94_v_3);
                ctx.Z = _0200FA94_diff_0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FAAAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAA0u, 0x00000001, true);
                    ctx.R5 = 0x00000000;
                }
            SlotL0:;
            SlotL2:;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FAA0u, 0x00000002, true);
                    var _0200FA94_v_4 = ctx.R5;
                    var _0200FA94_v_5 = 0x00000000u;
                    var _0200FA94_sum_1 = unchecked(_0200FA94_v_4 + _0200FA94_v_5);
                    ctx.N = (Int32)(_0200FA94_sum_1) < 0;
                    ctx.Z = _0200FA94_sum_1 == 0;
                    ctx.C = _0200FA94_sum_1 < _0200FA94_v_4;
                    ctx.V = (((Int32)((_0200FA94_v_4 ^ _0200FA94_sum_1) & (_0200FA94_v_5 ^ _0200FA94_sum_1)) < 0));
                    ctx.R0 = _0200FA94_sum_1;
                    var _0200FA94_old_sp_1 = ctx.R13;
                    var _0200FA94_addr_1 = (_0200FA94_old_sp_1);
                    ctx.R3 = Memory.Read32(_0200FA94_addr_1);
                    ctx.R4 = Memory.Read32(_0200FA94_addr_1 + 0x00000004);
                    ctx.R5 = Memory.Read32(_0200FA94_addr_1 + 0x00000008);
                    var _0200FA94_tmp_0 = Memory.Read32(_0200FA94_addr_1 + 0x0000000C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FA94_addr_1, 4, false);
                    ctx.R13 = (_0200FA94_old_sp_1 + 0x00000010u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_0200FA94_tmp_0, (_0200FA94_tmp_0 & 1u) != 0u);
                    // A target of 0x0200FAAA reruns the epilogue, targets from 0x0200FA96 to
                    // 0x0200FAAD raise a JumpError, and all others go through IndirectJump and
                    // TailJump. Example: 0x0200FAA0 - 0x0200FA96 = 0xA, below 0x18, so it throws;
                    // an address below 0x0200FA96 wraps to a large unsigned value and passes on.
                    if ((_0200FA94_tmp_0 & ~1u) != _sysLr)
                    {
                        if ((_0200FA94_tmp_0 & ~1u) == 0x0200FAAAu)
                        {
                            goto SlotL2;
                        }
                        if (((_0200FA94_tmp_0 & ~1u) - 0x0200FA96u) < 0x00000018u)
                        {
                            throw Recomp.JumpError(nameof(FUN_0200FA94), 0x0200FAACu, _0200FA94_tmp_0);
                        }
                        var _0200FA94_ret_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _0200FA94_tmp_0);
                        Recomp.TailJump(ctx, _0200FA94_ret_lr, _sysLr);
                    }
                    // The CPSR Thumb bit (bit 5) is set from bit 0 of the return address, so the
                    // caller resumes in the state its return address names.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_0200FA94_tmp_0 & 1u) << 5), 0xFF);
                    break;
                } while (true);

            }
        }
    }
}
