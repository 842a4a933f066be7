/*
 * Runs one ARM9 routine as a loop over three blocks keyed by guest address, charging CPU cycles to
 * the scheduler as it goes. It treats R2 as the base of an array of 0x30-byte records and picks
 * two of them by the indices stored at [R0] and [R0+4]. It then reads the signed word at offset
 * 0xC of the second record. A negative, zero or positive value selects which pattern of flags is
 * written to offsets 0x10, 0x28 and 0x2C, and R0 returns 1, 0 or 1. Each exit pops the saved R4
 * and return address, then either returns normally or continues at the popped address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// ctx carries the guest registers and flags in and out; on return R4 and R13 hold their
        /// entry values again and R0 holds the result.
        /// </summary>
        public static void FUN_020734F8(RecompContext ctx) {
            Recomp.NoteEntry(0x020734F8);
            // This is the caller's return address with its Thumb bit cleared; each exit compares
            // the popped address against it to tell a plain return from a redirected one.
            var entryLR = ctx.R14 & ~1u;
            var block = 0x020734F8u;
            // A pending resume restarts at the matching internal block instead of the prologue;
            // those blocks rely on R1, R3 and the Z flag already holding what the first block
            // computed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02073518)) block = 0x02073518;
                else if (Recomp.TakePendingResume(0x02073528)) block = 0x02073528;
            }
            while (true) {
                if (block == 0x020734F8) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020734E0, 4, true) + CPUTiming.FetchCycles(0x02073500, 8, true);
                    Recomp.NoteBlock(ctx, 0x020734f8);
                    // Pending scheduler events are serviced here, before the push, once the
                    // accumulated cycles reach the next event time.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020734F8);
                    var _sp0_020734f8 = ctx.R13;
                    var _a0_020734f8 = (_sp0_020734f8 - 0x8);
                    // Pushes R4 and the return address into an eight-byte frame below the stack
                    // pointer, with R4 at the lower word; every pop reads them back in that order.
                    Memory.Write32(_a0_020734f8, (uint)ctx.R4);
                    Memory.Write32(_a0_020734f8 + 4, (uint)ctx.R14);
                    // The two stores are charged as one sequential burst, so the saving is
                    // subtracted from the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0_020734f8, 2, true);
                    ctx.R13 = _sp0_020734f8 - 0x8;
                    ctx.R1 = Loads.Word((ctx.R0 + 0x4));
                    ctx.R3 = 0x30;
                    ctx.R4 = ctx.R1;
                    // Example: with index 2 at [R0+4] and R2 = 0x1000, R4 becomes 0x60 and R1
                    // becomes 0x1060, the start of record 2.
                    var ua_02073508 = (uint)(ctx.R3 * ctx.R4);
                    ctx.R4 = ua_02073508;
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R1 = (ctx.R2 + ctx.R4);
                    // The index at [R0] is scaled by the same 0x30 stride, so R3 ends up
                    // addressing the first record.
                    var ua_0207350c = (uint)(ctx.R0 * ctx.R3);
                    ctx.R3 = ua_0207350c;
                    ctx.R0 = Loads.Word((ctx.R1 + 0xc));
                    ctx.R3 = (ctx.R2 + ctx.R3);
                    {
                        var cmp_argA = ctx.R0;
                        var cmp_argB = 0x0u;
                        // Compares the word against zero; N == V means it is zero or positive as a
                        // signed value, so only negative values fall through.
                        var cmp_result = cmp_argA - cmp_argB;
                        ctx.N = (int)cmp_result < 0;
                        ctx.Z = cmp_result == 0;
                        ctx.C = cmp_argA >= cmp_argB;
                        ctx.V = (cmp_argA ^ cmp_argB) >= 0x80000000 && (cmp_argA ^ cmp_result) >= 0x80000000;
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02073518, true);
                            block = 0x02073518;
                            continue;
                        }
                    }
                    // Negative case: both records get 1 at offset 0x10 and R0 returns 1.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073500, 4, true);
                    ctx.R0 = 0x1;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    Memory.Write32((ctx.R3 + 0x10), ctx.R0);
                    Memory.Write32((ctx.R1 + 0x10), ctx.R0);
                    // Pops the saved R4 and return address and releases the frame.
                    var _sp0_020734f8_1 = ctx.R13;
                    var _a0_020734f8_1 = _sp0_020734f8_1;
                    ctx.R4 = Memory.Read32(_a0_020734f8_1);
                    var _g1_020734f8_1 = Memory.Read32(_a0_020734f8_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0_020734f8_1, 2, false);
                    ctx.R13 = _sp0_020734f8_1 + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_g1_020734f8_1, (_g1_020734f8_1 & 1) != 0);
                    // A popped address that differs from the entry return address is followed.
                    // Internal block entries continue the loop, other addresses inside this
                    // routine raise a jump error, and anything else runs as an indirect jump
                    // followed by a tail jump toward the entry caller.
                    if ((_g1_020734f8_1 & ~1u) != entryLR) {
                        if ((_g1_020734f8_1 & ~1u) == 0x02073518) { block = 0x02073518; continue; }
                        if ((_g1_020734f8_1 & ~1u) == 0x02073528) { block = 0x02073528; continue; }
                        // Example: a target of 0x02073500 lies 6 past 0x020734FA, under 0x3C, so
                        // it is rejected; the unsigned subtraction wraps addresses below
                        // 0x020734FA to large values that pass.
                        if (((_g1_020734f8_1 & ~1u) - 0x020734FA) < 0x3C) throw Recomp.JumpError("FUN_020734F8", 0x02073516, _g1_020734f8_1);
                        var __it_pop_020734f8_2_botlr = ctx.R14;
                        Recomp.IndirectJump(ctx, _g1_020734f8_1);
                        Recomp.TailJump(ctx, __it_pop_020734f8_2_botlr, entryLR);
                    }
                    // A normal return sets the CPSR Thumb bit (0x20) from bit 0 of the entry
                    // return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                else if (block == 0x02073518) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02073500, 1, true);
                    // Z still holds the compare result from the first block; a nonzero value means
                    // the word was positive.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02073528, true);
                        block = 0x02073528;
                        continue;
                    }
                    // Zero case: the first record gets 1 at 0x10, while the second gets 0 at 0x10
                    // and 0x28 and 1 at 0x2C; R0 returns 0.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073500, 3, true) + CPUTiming.FetchCycles(0x02073520, 4, true);
                    ctx.R2 = 0x1;
                    Memory.Write32((ctx.R3 + 0x10), ctx.R2);
                    var _w_rd_020749b0 = (uint)(0x0);
                    ctx.N = (int)_w_rd_020749b0 < 0;
                    ctx.Z = _w_rd_020749b0 == 0;
                    ctx.R0 = _w_rd_020749b0;
                    Memory.Write32((ctx.R1 + 0x10), ctx.R0);
                    Memory.Write32((ctx.R1 + 0x2c), ctx.R2);
                    Memory.Write32((ctx.R1 + 0x28), ctx.R0);
                    var _sp0_020734f8_2 = ctx.R13;
                    var _a0_020734f8_2 = _sp0_020734f8_2;
                    ctx.R4 = Memory.Read32(_a0_020734f8_2);
                    var _g1_020734f8_2 = Memory.Read32(_a0_020734f8_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0_020734f8_2, 2, false);
                    ctx.R13 = _sp0_020734f8_2 + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_g1_020734f8_2, (_g1_020734f8_2 & 1) != 0);
                    if ((_g1_020734f8_2 & ~1u) != entryLR) {
                        if ((_g1_020734f8_2 & ~1u) == 0x02073518) { block = 0x02073518; continue; }
                        if ((_g1_020734f8_2 & ~1u) == 0x02073528) { block = 0x02073528; continue; }
                        // The second argument differs per exit and identifies which pop produced
                        // the bad target.
                        if (((_g1_020734f8_2 & ~1u) - 0x020734FA) < 0x3C) throw Recomp.JumpError("FUN_020734F8", 0x02073526, _g1_020734f8_2);
                        var __it_pop_020734f8_0_botlr = ctx.R14;
                        Recomp.IndirectJump(ctx, _g1_020734f8_2);
                        Recomp.TailJump(ctx, __it_pop_020734f8_0_botlr, entryLR);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                else {
                    // Positive case: the first record's 0x10 and the second's 0x10 and 0x2C are
                    // cleared, the second's 0x28 gets 1, and R0 returns 1.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073520, 7, true);
                    ctx.R0 = 0x0;
                    Memory.Write32((ctx.R3 + 0x10), ctx.R0);
                    Memory.Write32((ctx.R1 + 0x10), ctx.R0);
                    Memory.Write32((ctx.R1 + 0x2c), ctx.R0);
                    var _w_rd_02074b10 = (uint)(0x1);
                    ctx.N = (int)_w_rd_02074b10 < 0;
                    ctx.Z = _w_rd_02074b10 == 0;
                    ctx.R0 = _w_rd_02074b10;
                    Memory.Write32((ctx.R1 + 0x28), ctx.R0);
                    var _sp0_020734f8_3 = ctx.R13;
                    var _a0_020734f8_3 = _sp0_020734f8_3;
                    ctx.R4 = Memory.Read32(_a0_020734f8_3);
                    var _g1_020734f8_3 = Memory.Read32(_a0_020734f8_3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0_020734f8_3, 2, false);
                    ctx.R13 = _sp0_020734f8_3 + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_g1_020734f8_3, (_g1_020734f8_3 & 1) != 0);
                    if ((_g1_020734f8_3 & ~1u) != entryLR) {
                        if ((_g1_020734f8_3 & ~1u) == 0x02073518) { block = 0x02073518; continue; }
                        if ((_g1_020734f8_3 & ~1u) == 0x02073528) { block = 0x02073528; continue; }
                        if (((_g1_020734f8_3 & ~1u) - 0x020734FA) < 0x3C) throw Recomp.JumpError("FUN_020734F8", 0x02073534, _g1_020734f8_3);
                        var __it_pop_020734f8_1_botlr = ctx.R14;
                        Recomp.IndirectJump(ctx, _g1_020734f8_3);
                        Recomp.TailJump(ctx, __it_pop_020734f8_1_botlr, entryLR);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
