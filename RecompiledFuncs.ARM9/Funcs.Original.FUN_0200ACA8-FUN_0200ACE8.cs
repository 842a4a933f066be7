/*
 * Three Thumb-state ARM9 routines, run against a RecompContext that holds registers, flags and
 * CPSR. Each block charges cycles to Scheduler and services due events before its work.
 * FUN_0200ACA8 sets R0 to 3 when the halfword at 0x021166AC is zero, or to 0 otherwise.
 * FUN_0200ACBC and FUN_0200ACE8 call it first and, on 0, call FUN_02003B80 and then test a
 * halfword reached through two pointer loads. Every call is wrapped by
 * PushActiveCall/PopActiveCall and the unwinding checks. Every return compares its target with the
 * R14 captured at entry, re-enters known labels and throws on other in-function targets.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns a status in R0 from one halfword load: 3 when the halfword at 0x021166AC is
            /// zero, 0 otherwise. It touches no stack and returns through R14.
            /// </summary>
            public static void FUN_0200ACA8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200ACA8);
                // Bit 0 of a branch target only selects Thumb state, so addresses are compared
                // with it cleared; _RetMasked is the caller's return address as it stood on entry.
                const uint _RetMask = 0xFFFFFFFEU;
                uint _RetMasked = ctx.R14 & _RetMask;
                // A pending resume at 0x0200ACB4 skips the test and runs only the exit block that
                // returns 3.
                bool resumeAtExit = Recomp.HasPendingResume && Recomp.TakePendingResume(0x0200ACB4);
                if (!resumeAtExit)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACA0, 4, true);
                    Recomp.NoteBlock(ctx, 0x0200ACA8);
                    // Events are serviced only once the accumulated cycle count has reached
                    // Scheduler.NextEvent, after this block's fetch cost has been added.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0200ACA8);
                    }
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200ACB8);
                    ctx.R0 = 0x021166AC;
                    // R0 first holds the literal address and is then replaced by the 16-bit value
                    // read there.
                    ctx.R0 = Loads.Halfword(ctx.R0);
                    var tmp_1_1 = ctx.R0;
                    var tmp_2_1 = 0U;
                    // Comparing with zero: the difference equals R0, so C is always true and V
                    // always false; only Z decides the branch.
                    var tmp_3_1 = (uint)(tmp_1_1 - tmp_2_1);
                    ctx.Z = tmp_3_1 == 0U;
                    ctx.C = tmp_1_1 >= tmp_2_1;
                    ctx.V = (int)((tmp_1_1 ^ tmp_2_1) & (tmp_1_1 ^ tmp_3_1)) < 0;
                    // A zero halfword branches to the exit block at 0x0200ACB4, which sets R0 to
                    // 3.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACB4, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACA0, 2, true);
                        // A nonzero halfword gives R0 = 0, with N cleared and Z set from the moved
                        // value.
                        var tmp_4_1 = 0U;
                        ctx.N = (int)(tmp_4_1) < 0;
                        ctx.Z = tmp_4_1 == 0U;
                        ctx.R0 = tmp_4_1;
                        var tmp_5_1 = ctx.R14;
                        // The branch cost depends on whether bit 0 of the target asks for Thumb
                        // state.
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp_5_1, (tmp_5_1 & 0b1) != 0);
                        bool jumpToExit = false;
                        // A return to the caller's own address needs no dispatch and goes straight
                        // to the CPSR update.
                        if ((tmp_5_1 & _RetMask) != _RetMasked)
                        {
                            // A return target of 0x0200ACB4 is this function's exit block, so
                            // control falls into the loop below.
                            if ((tmp_5_1 & _RetMask) == 0x0200ACB4)
                            {
                                jumpToExit = true;
                            }
                            else
                            {
                                // Any other target inside this function throws. For example
                                // 0x0200ACB0 lies in [0x0200ACAA, 0x0200ACBC) and throws, while
                                // the entry 0x0200ACA8 lies outside it.
                                if (((tmp_5_1 & _RetMask) >= 0x0200ACAA) && ((tmp_5_1 & _RetMask) < 0x0200ACBC))
                                {
                                    throw Recomp.JumpError("FUN_0200ACA8", 0x0200ACB2, tmp_5_1);
                                }
                                // Targets outside the function go through IndirectJump, then
                                // TailJump with the saved R14 and the expected return address.
                                var tmp_jr = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp_5_1);
                                Recomp.TailJump(ctx, tmp_jr, _RetMasked);
                            }
                        }
                        if (!jumpToExit)
                        {
                            // Bit 5 of CPSR is the Thumb bit; it is set from bit 0 of R14, as a BX
                            // to that address would do.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0b1) << 5), 0xFF);
                            return;
                        }
                    }
                }
                // Exit block: R0 = 3, then return through R14. It repeats only while the return
                // target is 0x0200ACB4 itself.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACA0, 2, true);
                    var tmp_6_1 = 3U;
                    ctx.N = (int)(tmp_6_1) < 0;
                    ctx.Z = tmp_6_1 == 0U;
                    ctx.R0 = tmp_6_1;
                    var tmp_7_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_7_1, (tmp_7_1 & 0b1) != 0);
                    if ((tmp_7_1 & _RetMask) != _RetMasked)
                    {
                        if ((tmp_7_1 & _RetMask) == 0x0200ACB4)
                        {
                            continue;
                        }
                        if (((tmp_7_1 & _RetMask) >= 0x0200ACAA) && ((tmp_7_1 & _RetMask) < 0x0200ACBC))
                        {
                            throw Recomp.JumpError("FUN_0200ACA8", 0x0200ACB6, tmp_7_1);
                        }
                        var tmp_8_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_7_1);
                        Recomp.TailJump(ctx, tmp_8_1, _RetMasked);
                    }
                    break;
                }
                // Sets the Thumb bit from R14 once the exit block has returned.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0b1) << 5), 0xFF);
            }

            /// <summary>
            /// Calls FUN_0200ACA8 and returns its 3 when it is nonzero. Otherwise it calls
            /// FUN_02003B80 and returns 0 when the resulting halfword is above 1, or 3 when it is 0
            /// or 1. R4 and the return address are kept in an 8-byte stack frame.
            /// </summary>
            public static void FUN_0200ACBC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200ACBC);
                const uint _RetMask = 0xFFFFFFFEU;
                uint _RetMasked = ctx.R14 & _RetMask;
                // Resume points: 1 continues after the FUN_0200ACA8 call, 2 after the FUN_02003B80
                // call, 3 at 0x0200ACE0 (R0 = 0, then pop) and 4 at 0x0200ACE2 (pop only).
                int resume = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200ACC2))
                    {
                        resume = 1;
                    }
                    else if (Recomp.TakePendingResume(0x0200ACD2))
                    {
                        resume = 2;
                    }
                    else if (Recomp.TakePendingResume(0x0200ACE0))
                    {
                        resume = 3;
                    }
                    else if (Recomp.TakePendingResume(0x0200ACE2))
                    {
                        resume = 4;
                    }
                }
                if (resume == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACA0, 2, true) + CPUTiming.FetchCycles(0x0200ACC0, 1, true);
                    Recomp.NoteBlock(ctx, 0x0200ACBC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0200ACBC);
                    }
                    // Push of R4 and R14: R4 goes to R13-8 and R14 to R13-4, and R13 drops only
                    // after both writes.
                    var tmp_1_1 = ctx.R13;
                    var tmp_2_1 = tmp_1_1 - 8;
                    Memory.Write32(tmp_2_1, ctx.R4);
                    Memory.Write32(tmp_2_1 + 4, ctx.R14);
                    // Two sequential stores cost less than two separate ones, so the saving that
                    // CPUTiming reports is taken back off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2_1, 2, true);
                    ctx.R13 = tmp_1_1 - 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACA8, true);
                    // 0x0200ACC3 is the return address 0x0200ACC2 with bit 0 set, so the callee
                    // returns in Thumb state.
                    ctx.R14 = 0x0200ACC3;
                    Recomp.PushActiveCall(0x0200ACC2);
                    Funcs.FUN_0200ACA8(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, execution goes on here only if TryResumeAt accepts this
                    // return point; otherwise the function returns at once with the stack frame
                    // still pushed.
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0200ACC2))
                        {
                            return;
                        }
                    }
                    resume = 1;
                }
                if (resume == 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACC0, 2, true);
                    var tmp_5_1 = ctx.R0;
                    var tmp_6_1 = 0U;
                    var tmp_7_1 = (uint)(tmp_5_1 - tmp_6_1);
                    ctx.N = (int)(tmp_7_1) < 0;
                    ctx.Z = tmp_7_1 == 0U;
                    ctx.C = tmp_5_1 >= tmp_6_1;
                    ctx.V = (int)((tmp_5_1 ^ tmp_6_1) & (tmp_5_1 ^ tmp_7_1)) < 0;
                    // A nonzero R0 from FUN_0200ACA8 branches to 0x0200ACE2, which pops and
                    // returns with R0 unchanged.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE2, true);
                        resume = 4;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACC0, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200ACE4);
                        // Arguments for FUN_02003B80: R1 = 2 and R0 = the word at offset 4 of the
                        // structure pointed to by the word at 0x021166AC + 4.
                        ctx.R4 = 0x021166AC;
                        var tmp_8_1 = 2U;
                        ctx.N = (int)(tmp_8_1) < 0;
                        ctx.Z = tmp_8_1 == 0U;
                        ctx.R1 = tmp_8_1;
                        ctx.R0 = Loads.Word(ctx.R4 + 4);
                        ctx.R0 = Loads.Word(ctx.R0 + 4);
                        // The false flag charges this jump as a switch to ARM state, and the
                        // return address 0x0200ACD3 brings the callee back to Thumb.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200ACD3;
                        Recomp.PushActiveCall(0x0200ACD2);
                        Funcs.FUN_02003B80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (!Recomp.TryResumeAt(0x0200ACD2))
                            {
                                return;
                            }
                        }
                        resume = 2;
                    }
                }
                if (resume == 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACC0, 5, true);
                    // The same pointer chain is read again through R4, since the call's result has
                    // replaced R0; R4 is whatever the call left or the context held on resume.
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    ctx.R0 = Loads.Halfword(ctx.R0);
                    var tmp_14_1 = ctx.R0;
                    var tmp_15_1 = 1U;
                    // Compared with 1, C set and Z clear means unsigned greater than 1. Halfword 2
                    // gives 1 with C=1, Z=0, so it branches to 0x0200ACE0 and returns 0. Halfword
                    // 1 sets Z and halfword 0 clears C, so both return 3.
                    var tmp_16_1 = (uint)(tmp_14_1 - tmp_15_1);
                    ctx.Z = tmp_16_1 == 0U;
                    ctx.C = tmp_14_1 >= tmp_15_1;
                    ctx.V = (int)((tmp_14_1 ^ tmp_15_1) & (tmp_14_1 ^ tmp_16_1)) < 0;
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE0, true);
                        resume = 3;
                    }
                    else
                    {
                        // The pop that follows is charged one extra cycle along with its fetches.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200ACC0, 2, true);
                        var tmp_17_1 = 3U;
                        ctx.N = (int)(tmp_17_1) < 0;
                        ctx.Z = tmp_17_1 == 0U;
                        ctx.R0 = tmp_17_1;
                        // Pop of R4 and the return address: R4 from [R13], the target from
                        // [R13+4], then R13 += 8 to undo the push.
                        var tmp_18_1 = ctx.R13;
                        var tmp_19_1 = tmp_18_1;
                        ctx.R4 = Memory.Read32(tmp_19_1);
                        var tmp_20_1 = Memory.Read32(tmp_19_1 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_19_1, 2, false);
                        ctx.R13 = tmp_18_1 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp_20_1, (tmp_20_1 & 0b1) != 0);
                        bool reentered = false;
                        // A pop that lands on 0x0200ACE0 or 0x0200ACE2 re-enters the matching
                        // block in the loop below instead of leaving.
                        if ((tmp_20_1 & _RetMask) != _RetMasked)
                        {
                            switch (tmp_20_1 & _RetMask)
                            {
                                case 0x0200ACE0:
                                    resume = 3;
                                    reentered = true;
                                    break;
                                case 0x0200ACE2:
                                    resume = 4;
                                    reentered = true;
                                    break;
                            }
                            if (!reentered)
                            {
                                // Any other target in [0x0200ACBE, 0x0200ACE8), meaning inside
                                // this function past its entry, throws.
                                if (((tmp_20_1 & _RetMask) >= 0x0200ACBE) && ((tmp_20_1 & _RetMask) < 0x0200ACE8))
                                {
                                    throw Recomp.JumpError("FUN_0200ACBC", 0x0200ACDE, tmp_20_1);
                                }
                                var tmp_21_1 = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp_20_1);
                                Recomp.TailJump(ctx, tmp_21_1, _RetMasked);
                            }
                        }
                        if (!reentered)
                        {
                            // Sets the Thumb bit from bit 0 of the popped target, not from R14.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp_20_1 & 0b1) << 5), 0xFF);
                            return;
                        }
                    }
                }
                // Declared outside the loop so the CPSR write after it uses the last popped return
                // target.
                uint tmp_25_1;
                while (true)
                {
                    // Only entry at 0x0200ACE0 sets R0 = 0; entry at 0x0200ACE2 keeps R0.
                    if (resume == 3)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACE0, 1, true);
                        var tmp_22_1 = 0U;
                        ctx.N = (int)(tmp_22_1) < 0;
                        ctx.Z = tmp_22_1 == 0U;
                        ctx.R0 = tmp_22_1;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200ACE0, 1, true);
                    var tmp_23_1 = ctx.R13;
                    var tmp_24_1 = tmp_23_1;
                    ctx.R4 = Memory.Read32(tmp_24_1);
                    tmp_25_1 = Memory.Read32(tmp_24_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_24_1, 2, false);
                    ctx.R13 = tmp_23_1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_25_1, (tmp_25_1 & 0b1) != 0);
                    // A return to the caller's address ends the loop; the cases below either
                    // re-enter, throw or dispatch externally.
                    if ((tmp_25_1 & _RetMask) == _RetMasked)
                    {
                        break;
                    }
                    var tmp_26_1 = tmp_25_1 & _RetMask;
                    if (tmp_26_1 == 0x0200ACE0)
                    {
                        resume = 3;
                        continue;
                    }
                    if (tmp_26_1 == 0x0200ACE2)
                    {
                        resume = 4;
                        continue;
                    }
                    if (((tmp_25_1 & _RetMask) >= 0x0200ACBE) && ((tmp_25_1 & _RetMask) < 0x0200ACE8))
                    {
                        throw Recomp.JumpError("FUN_0200ACBC", 0x0200ACE2, tmp_25_1);
                    }
                    var tmp_27_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_25_1);
                    Recomp.TailJump(ctx, tmp_27_1, _RetMasked);
                    break;
                }
                // The Thumb bit comes from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp_25_1 & 0b1) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a count in R0 followed by that many word values. It returns 0 if FUN_0200ACA8
            /// reports 0, FUN_02003B80 has been called and one of the values equals the resulting
            /// halfword, and returns 3 otherwise. The four argument registers are stored just below
            /// the caller's stack, so values past R3 are read from the caller's stack in order.
            /// </summary>
            public static void FUN_0200ACE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200ACE8);
                const uint _RetMask = 0xFFFFFFFEU;
                uint _RetMasked = ctx.R14 & _RetMask;
                // Resume points: 1 after the FUN_0200ACA8 call, 2 after the FUN_02003B80 call, 3
                // at the loop head 0x0200AD18, 4 at the count decrement 0x0200AD24 and 5 at the
                // exit 0x0200AD2A.
                int resume = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200ACF0))
                    {
                        resume = 1;
                    }
                    else if (Recomp.TakePendingResume(0x0200AD00))
                    {
                        resume = 2;
                    }
                    else if (Recomp.TakePendingResume(0x0200AD18))
                    {
                        resume = 3;
                    }
                    else if (Recomp.TakePendingResume(0x0200AD24))
                    {
                        resume = 4;
                    }
                    else if (Recomp.TakePendingResume(0x0200AD2A))
                    {
                        resume = 5;
                    }
                }
                if (resume == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACE0, 4, true);
                    Recomp.NoteBlock(ctx, 0x0200ACE8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0200ACE8);
                    }
                    // R0 to R3 are stored at ascending addresses, R0 lowest, making them one array
                    // with any stacked arguments above.
                    var tmp_1_1 = ctx.R13;
                    var tmp_2_1 = tmp_1_1 - 16;
                    Memory.Write32(tmp_2_1, ctx.R0);
                    Memory.Write32(tmp_2_1 + 4, ctx.R1);
                    Memory.Write32(tmp_2_1 + 8, ctx.R2);
                    Memory.Write32(tmp_2_1 + 12, ctx.R3);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2_1, 4, true);
                    ctx.R13 = tmp_1_1 - 16;
                    // A second 16-byte push saves R3, R4, R5 and R14. Afterwards [R13+12] holds
                    // R14 and [R13+16] through [R13+28] hold the saved R0 to R3.
                    var tmp_3_1 = ctx.R13;
                    var tmp_4_1 = tmp_3_1 - 16;
                    Memory.Write32(tmp_4_1, ctx.R3);
                    Memory.Write32(tmp_4_1 + 4, ctx.R4);
                    Memory.Write32(tmp_4_1 + 8, ctx.R5);
                    Memory.Write32(tmp_4_1 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_4_1, 4, true);
                    ctx.R13 = tmp_3_1 - 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACA8, true);
                    // Thumb return address 0x0200ACF0 with bit 0 set.
                    ctx.R14 = 0x0200ACF1;
                    Recomp.PushActiveCall(0x0200ACF0);
                    Funcs.FUN_0200ACA8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0200ACF0))
                        {
                            return;
                        }
                    }
                    resume = 1;
                }
                if (resume == 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACE0, 2, true);
                    var tmp_8_1 = ctx.R0;
                    var tmp_9_1 = 0U;
                    var tmp_10_1 = (uint)(tmp_8_1 - tmp_9_1);
                    ctx.N = (int)(tmp_10_1) < 0;
                    ctx.Z = tmp_10_1 == 0U;
                    ctx.C = tmp_8_1 >= tmp_9_1;
                    ctx.V = (int)((tmp_8_1 ^ tmp_9_1) & (tmp_8_1 ^ tmp_10_1)) < 0;
                    // A nonzero R0 from FUN_0200ACA8 goes to the exit at 0x0200AD2A, returning
                    // that 3.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AD2A, true);
                        resume = 5;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ACE0, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200AD34);
                        // Same call as in FUN_0200ACBC: R1 = 2 and R0 read through two pointer
                        // loads starting at 0x021166AC + 4.
                        ctx.R4 = 0x021166AC;
                        var tmp_11_1 = 2U;
                        ctx.N = (int)(tmp_11_1) < 0;
                        ctx.Z = tmp_11_1 == 0U;
                        ctx.R1 = tmp_11_1;
                        ctx.R0 = Loads.Word(ctx.R4 + 4);
                        ctx.R0 = Loads.Word(ctx.R0 + 4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
                        ctx.R14 = 0x0200AD01;
                        Recomp.PushActiveCall(0x0200AD00);
                        Funcs.FUN_02003B80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (!Recomp.TryResumeAt(0x0200AD00))
                            {
                                return;
                            }
                        }
                        resume = 2;
                    }
                }
                if (resume == 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AD00, 11, true);
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    // R3 becomes the address of the saved R0, rounded down to a multiple of 4. R5
                    // = R3 + 4 then points at the saved R1, the first value to compare.
                    ctx.R3 = ctx.R13 + 16;
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    ctx.R2 = 3;
                    ctx.R3 = ctx.R3 & ~ctx.R2;
                    // R1 is the halfword to search for, R4 the count taken from the saved R0, and
                    // R0 = 3 is the result if nothing matches.
                    ctx.R1 = Loads.Halfword(ctx.R0);
                    ctx.R4 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = 3;
                    ctx.R5 = ctx.R3 + 4;
                    var tmp_17_1 = ctx.R4;
                    var tmp_18_1 = 0U;
                    var tmp_19_1 = (uint)(tmp_17_1 - tmp_18_1);
                    ctx.N = (int)(tmp_19_1) < 0;
                    ctx.Z = tmp_19_1 == 0U;
                    ctx.C = tmp_17_1 >= tmp_18_1;
                    ctx.V = (int)((tmp_17_1 ^ tmp_18_1) & (tmp_17_1 ^ tmp_19_1)) < 0;
                    // A count of zero skips the search and returns 3.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AD2A, true);
                        resume = 5;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AD00, 1, true);
                        // R3 = 0 is the value copied into R0 on a match.
                        ctx.R3 = 0;
                        resume = 3;
                    }
                }
                uint tmp_29_1;
                while (true)
                {
                    // Inner loop: state 3 reads and compares one value, and state 4 counts down;
                    // the outer loop re-enters it when a return lands on one of its labels.
                    while (resume == 3 || resume == 4)
                    {
                        if (resume == 3)
                        {
                            // Events are checked at the top of each iteration, so a long list can
                            // yield to the scheduler between values.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AD00, 4, true) + CPUTiming.FetchCycles(0x0200AD20, 1, true);
                            Recomp.NoteBlock(ctx, 0x0200AD18);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x0200AD18);
                            }
                            // Post-increment read: R2 gets the word at the old R5 and R5 moves to
                            // the next word. With R0 = 5, the reads are the saved R1, R2 and R3,
                            // then [R13+32] and [R13+36] from the caller's stack.
                            ctx.R5 = ctx.R5 + 4;
                            ctx.R2 = ctx.R5 - 4;
                            ctx.R2 = Loads.Word(ctx.R2);
                            // Only Z is set by this compare. A match sets R0 = 0, and a later
                            // mismatch does not restore 3. For example, count 2 with values 5 and
                            // 7 against halfword 7 returns 0.
                            var tmp_21_1 = ctx.R2 - ctx.R1;
                            ctx.Z = tmp_21_1 == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AD24, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AD20, 1, true);
                                ctx.R0 = ctx.R3;
                            }
                        }
                        // The count is decremented and written back over the saved R0 slot; a
                        // nonzero result loops to 0x0200AD18.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AD20, 3, true);
                        var tmp_22_1 = ctx.R4;
                        var tmp_23_1 = 1U;
                        var tmp_24_1 = (uint)(tmp_22_1 - tmp_23_1);
                        ctx.N = (int)(tmp_24_1) < 0;
                        ctx.Z = tmp_24_1 == 0U;
                        ctx.C = tmp_22_1 >= tmp_23_1;
                        ctx.V = (int)((tmp_22_1 ^ tmp_23_1) & (tmp_22_1 ^ tmp_24_1)) < 0;
                        ctx.R4 = tmp_24_1;
                        Memory.Write32(ctx.R13 + 16, ctx.R4);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AD18, true);
                            resume = 3;
                        }
                        else
                        {
                            // A count that reaches zero leaves the inner loop for the exit block.
                            resume = 5;
                        }
                    }
                    // Pops R3, R4 and R5, then pops the return address into R3, then adds 16 to
                    // R13 to drop the saved arguments; 32 bytes in total undo both pushes.
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200AD20, 4, true);
                    var tmp_25_1 = ctx.R13;
                    var tmp_26_1 = tmp_25_1;
                    ctx.R3 = Memory.Read32(tmp_26_1);
                    ctx.R4 = Memory.Read32(tmp_26_1 + 4);
                    ctx.R5 = Memory.Read32(tmp_26_1 + 8);
                    // Only the three-register pop earns the sequential saving; the single-word pop
                    // of the return address gets none.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_26_1, 3, false);
                    ctx.R13 = tmp_25_1 + 12;
                    var tmp_27_1 = ctx.R13;
                    var tmp_28_1 = tmp_27_1;
                    ctx.R3 = Memory.Read32(tmp_28_1);
                    ctx.R13 = tmp_27_1 + 4;
                    ctx.R13 = ctx.R13 + 16;
                    // The return goes through R3, so R3 does not keep its entry value.
                    tmp_29_1 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_29_1, (tmp_29_1 & 0b1) != 0);
                    // A return to the caller's address ends the loop; the targets below re-enter
                    // labels in this function.
                    if ((tmp_29_1 & _RetMask) == _RetMasked)
                    {
                        break;
                    }
                    var tmp_31_1 = tmp_29_1 & _RetMask;
                    if (tmp_31_1 == 0x0200AD18)
                    {
                        resume = 3;
                        continue;
                    }
                    if (tmp_31_1 == 0x0200AD24)
                    {
                        resume = 4;
                        continue;
                    }
                    if (tmp_31_1 == 0x0200AD2A)
                    {
                        resume = 5;
                        continue;
                    }
                    // Any other target in [0x0200ACEA, 0x0200AD38) lies inside this function and
                    // throws.
                    if (((tmp_29_1 & _RetMask) >= 0x0200ACEA) && ((tmp_29_1 & _RetMask) < 0x0200AD38))
                    {
                        throw Recomp.JumpError("FUN_0200ACE8", 0x0200AD30, tmp_29_1);
                    }
                    var tmp_30_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_29_1);
                    Recomp.TailJump(ctx, tmp_30_1, _RetMasked);
                    break;
                }
                // The Thumb bit is set from bit 0 of the return address popped into R3.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp_29_1 & 0b1) << 5), 0xFF);
            }
        }
    }
}
