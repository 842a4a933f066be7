/*
 * Runs the ARM routine at 0x0200FAB0, which treats R0 as a pointer to three words: a base at +0, a
 * limit at +4 and a running offset at +8. It caps the count in R2 at limit minus offset when
 * offset plus count would exceed the limit. It then calls FUN_0200E468 with R0 set to base plus
 * offset, R1 as passed in and R2 set to the capped count. Afterwards it adds the count to the
 * offset at +8 and returns 1 in R0. R4 and R5 carry the count and the pointer across the call, and
 * resume addresses 0x0200FAC2 and 0x0200FACC re-enter before and after it.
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
            /// <summary>函数 FUN_0200fab0，地址 0200FAB0，大小 40 字节。</summary>
            public static void FUN_0200FAB0(global::LibRecomp.RecompContext ctx)
            {
                const uint EntryKey = 0x0200FAB0u;
                Recomp.NoteEntry(EntryKey);
                var _sysLr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FAC2u))
                    {
                        goto SlotL2;
                    }
                    if (Recomp.TakePendingResume(0x0200FACCu))
                    {
                        goto SlotL3;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAA0u, 0x00000008, true);
                Recomp.NoteBlock(ctx, 0x0200FAB0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200FAB0u);
                }
                // The same 16-byte push of R3, R4, R5 and R14 that the epilogue pops back; R13
                // ends at its entry value.
                var _0200FAB0_old_sp = ctx.R13;
                var _0200FAB0_addr = (_0200FAB0_old_sp + 0xFFFFFFF0u);
                Memory.Write32(_0200FAB0_addr + 0x00000000, ctx.R3);
                Memory.Write32(_0200FAB0_addr + 0x00000004, ctx.R4);
                Memory.Write32(_0200FAB0_addr + 0x00000008, ctx.R5);
                Memory.Write32(_0200FAB0_addr + 0x0000000C, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAB0_addr, 4, true);
                ctx.R13 = (_0200FAB0_old_sp + 0xFFFFFFF0u);
                ctx.R5 = ctx.R0;
                // R3 holds the offset and R4 the requested count, while R2 is reused for the
                // limit.
                ctx.R3 = Loads.Word((ctx.R5 + 0x00000008u));
                ctx.R4 = ctx.R2;
                ctx.R2 = Loads.Word((ctx.R5 + 0x00000004u));
                var _0200FAB0_v_2 = ctx.R3;
                var _0200FAB0_v_3 = ctx.R4;
                var _0200FAB0_sum = unchecked(_0200FAB0_v_2 + _0200FAB0_v_3);
                ctx.R0 = _0200FAB0_sum;
                var _0200FAB0_v_4 = ctx.R0;
                var _0200FAB0_v_5 = ctx.R2;
                // Unsigned compare: the count is kept when offset plus count is at most the limit
                // (C clear or Z set), otherwise it is replaced by limit minus offset. Example:
                // limit 100, offset 90 and count 20 give 110 > 100, so R4 becomes 10; a count of 5
                // gives 95, and R4 stays 5.
                var _0200FAB0_diff = unchecked(_0200FAB0_v_4 - _0200FAB0_v_5);
                ctx.Z = _0200FAB0_diff == 0;
                ctx.C = (_0200FAB0_v_4 >= _0200FAB0_v_5);
                if ((!ctx.C) || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FAC2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAC0u, 0x00000001, true);
                    ctx.R4 = (ctx.R2 - ctx.R3);
                }
            SlotL2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FAC0u, 0x00000005, true);
                // The address passed on is the base plus the offset still held in R3 from the read
                // at +8; R2 gets the count decided above.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R2 = ctx.R4;
                var _0200FAB0_v_6 = ctx.R0;
                var _0200FAB0_v_7 = ctx.R3;
                var _0200FAB0_sum_1 = unchecked(_0200FAB0_v_6 + _0200FAB0_v_7);
                ctx.N = (Int32)(_0200FAB0_sum_1) < 0;
                ctx.Z = _0200FAB0_sum_1 == 0;
                ctx.C = _0200FAB0_sum_1 < _0200FAB0_v_6;
                ctx.V = (((Int32)((_0200FAB0_v_6 ^ _0200FAB0_sum_1) & (_0200FAB0_v_7 ^ _0200FAB0_sum_1)) < 0));
                ctx.R0 = _0200FAB0_sum_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
                ctx.R14 = 0x0200FACDu;
                Recomp.PushActiveCall(0x0200FACCu);
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, the routine returns at once unless Recomp resumes it
                // at 0x0200FACC.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FACCu))
                {
                    return;
                }
            SlotL3:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FAC0u, 0x00000005, true);
                // Rereads the offset from +8, adds the count in R4 and stores the sum back at +8;
                // this relies on R4 and R5 still holding the count and pointer after the call.
                // Example: offset 90 plus count 10 stores 100.
                ctx.R0 = Loads.Word((ctx.R5 + 0x00000008u));
                var _0200FAB0_v_11 = ctx.R0;
                var _0200FAB0_v_12 = ctx.R4;
                var _0200FAB0_sum_2 = unchecked(_0200FAB0_v_11 + _0200FAB0_v_12);
                ctx.C = _0200FAB0_sum_2 < _0200FAB0_v_11;
                ctx.V = (((Int32)((_0200FAB0_v_11 ^ _0200FAB0_sum_2) & (_0200FAB0_v_12 ^ _0200FAB0_sum_2)) < 0));
                ctx.R0 = _0200FAB0_sum_2;
                var _0200FAB0_addr_2 = ((ctx.R5 + 0x00000008u));
                Memory.Write32(_0200FAB0_addr_2, ctx.R0);
                // The result is the constant 1, with N and Z set from it the way a flag-setting
                // move sets them.
                var _0200FAB0_v_15 = unchecked((UInt32)(1));
                ctx.N = (Int32)(_0200FAB0_v_15) < 0;
                ctx.Z = _0200FAB0_v_15 == 0;
                ctx.R0 = _0200FAB0_v_15;
                var _0200FAB0_old_sp_1 = ctx.R13;
                var _0200FAB0_addr_3 = (_0200FAB0_old_sp_1);
                ctx.R3 = Memory.Read32(_0200FAB0_addr_3);
                ctx.R4 = Memory.Read32(_0200FAB0_addr_3 + 0x00000004);
                ctx.R5 = Memory.Read32(_0200FAB0_addr_3 + 0x00000008);
                var _0200FAB0_tmp_1 = Memory.Read32(_0200FAB0_addr_3 + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200FAB0_addr_3, 4, false);
                ctx.R13 = (_0200FAB0_old_sp_1 + 0x00000010u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_0200FAB0_tmp_1, (_0200FAB0_tmp_1 & 1u) != 0u);
                // For a popped address other than the caller's, 0x0200FAC2 jumps back to rerun
                // from the call setup, 0x0200FAB2 through 0x0200FAD5 raise a JumpError, and
                // anything else goes through IndirectJump and TailJump.
                if ((_0200FAB0_tmp_1 & ~1u) != _sysLr)
                {
                    if ((_0200FAB0_tmp_1 & ~1u) == 0x0200FAC2u)
                    {
                        goto SlotL2;
                    }
                    if (((_0200FAB0_tmp_1 & ~1u) - 0x0200FAB2u) < 0x00000024u)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200FAB0), 0x0200FAD4u, _0200FAB0_tmp_1);
                    }
                    var _0200FAB0_ret_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _0200FAB0_tmp_1);
                    Recomp.TailJump(ctx, _0200FAB0_ret_lr, _sysLr);
                }
                // Bit 5 of the CPSR takes bit 0 of the popped address, so the caller resumes in
                // ARM or Thumb state as that address says.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_0200FAB0_tmp_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
