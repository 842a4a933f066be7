/*
 * Recompiled ARM9 routines run against a shared RecompContext. FUN_02003E14 maps a small index in
 * R0 to a result in R0 through a halfword offset table. Most entries load a fixed constant or 0,
 * and one reads a word, calls FUN_02003788 and tests the low four bits of what comes back.
 * FUN_02003E88 and FUN_02003E94 each store R1 into a word array at a fixed base, indexed by R0.
 * Every routine adds emulated cycles to Scheduler.Cycles as it runs, and services events through
 * Recomp.HandleEvents once that count reaches Scheduler.NextEvent. On exit a return address equal
 * to the caller's link value ends the C# call; one of FUN_02003E14's own labels jumps there;
 * anything else goes to Recomp.IndirectJump and Recomp.TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an index in R0 and leaves a result in R0. Indexes above 6 (compared unsigned)
            /// give 0. Indexes 0 to 6 are sent through a halfword offset table to labels that load
            /// a constant or 0, or that read a word and may call FUN_02003788. R3 and the return
            /// address are pushed on entry, and each exit path pops them again before leaving.
            /// </summary>
            public static void FUN_02003E14(RecompContext ctx)
            {
                // Records entry at 0x02003E14 (33570324 in decimal), the address the resume
                // targets and the range checks below are measured from.
                Recomp.NoteEntry(33570324);
                // The caller's return address with bit 0 cleared; each exit compares the popped
                // address against it to decide whether simply leaving this C# method is the whole
                // return.
                var tailReturn = ctx.R14 & ~1u;
                // Re-entry after an unwind: each TakePendingResume probes one address inside this
                // function, in this order, and the first one accepted picks the label; if none is
                // accepted, execution starts from the top as a fresh call.
                if (Recomp.HasPendingResume)
                {
                if (Recomp.TakePendingResume(33570356u))
                {
                    goto L0;
                }
                else if (Recomp.TakePendingResume(33570360u))
                {
                    goto L1;
                }
                else if (Recomp.TakePendingResume(33570372u))
                {
                    goto L2;
                }
                else if (Recomp.TakePendingResume(33570376u))
                {
                    // 33570376 is the address given to PushActiveCall and TryResumeAt around the
                    // FUN_02003788 call, so resuming here continues at L3 with the masking of R0.
                    goto L3;
                }
                else if (Recomp.TakePendingResume(33570388u))
                {
                    goto L4;
                }
                else if (Recomp.TakePendingResume(33570392u))
                {
                    goto L5;
                }
                else if (Recomp.TakePendingResume(33570396u))
                {
                    goto L6;
                }
                else if (Recomp.TakePendingResume(33570400u))
                {
                    goto L7;
                }
                else if (Recomp.TakePendingResume(33570404u))
                {
                    goto L8;
                }
                else if (Recomp.TakePendingResume(33570408u))
                {
                    goto L9;
                }
            }
            // Fetch cycles for the first block are charged before NoteBlock and before the event
            // check, so the check sees them.
            Scheduler.Cycles += CPUTiming.FetchCycles(33570304u, 3, true);
            Recomp.NoteBlock(ctx, 33570324u);
            // Pending scheduled events are serviced before this block changes any register or
            // memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33570324u);
            uint temp_r13;
            uint temp_ra29;
            temp_r13 = ctx.R13;
            // Push: R3 goes to SP-8 and R14 to SP-4, then SP drops by 8. Every exit reads these
            // two words back from the same place, so SP has to be back at this value whenever an
            // exit runs.
            temp_ra29 = ctx.R13 - 8;
            Memory.Write32(temp_ra29, ctx.R3);
            Memory.Write32(temp_ra29 + 4, ctx.R14);
            // The saving for a sequential two-word store is taken back off the cycle count charged
            // so far.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra29, 2, true);
            ctx.R13 = ctx.R13 - 8;
            {
                // Unsigned compare of the index in R0 with 6; only Z, C and V are updated here.
                uint aluSrc1 = ctx.R0;
                uint aluSrc2 = 6u;
                uint aluRes = aluSrc1 - aluSrc2;
                ctx.Z = aluRes == 0;
                ctx.C = aluSrc1 >= aluSrc2;
                ctx.V = (int)((aluSrc1 ^ aluSrc2) & (aluSrc1 ^ aluRes)) < 0;
            }
            // C set with Z clear means R0 > 6 as unsigned. For example 7, or a negative index such
            // as -1, which is 0xFFFFFFFF unsigned, goes straight to L9 and yields 0. Indexes 0
            // through 6 fall through to the table.
            if (ctx.C && !ctx.Z)
                {
                Scheduler.Cycles += CPUTiming.JumpCycles(33570408u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33570304u, 3, true) + CPUTiming.FetchCycles(33570336u, 3, true);
            {
                uint aluSrc1 = ctx.R0;
                uint aluSrc2 = ctx.R0;
                uint aluRes = aluSrc1 + aluSrc2;
                ctx.V = (int)((aluSrc1 ^ aluRes) & (aluSrc2 ^ aluRes)) < 0;
            }
            // The index is doubled because each table entry is a halfword; index i selects byte
            // offset 2*i.
            ctx.R0 = (uint)((int)(ctx.R0) + (int)(ctx.R0));
            // Adds 0x02003E20; the load below adds 6 more, so entry i is read from 0x02003E26 +
            // 2*i. For i = 3 that is 0x02003E2C.
            ctx.R0 = ctx.R0 + /* 0x02003E20 */ 33570336u;
            ctx.R0 = (uint)(Loads.Halfword(ctx.R0 + 6));
            // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the halfword; an
            // entry of 0xFFFE becomes -2 (0xFFFFFFFE).
            ctx.R0 = ctx.R0 << 16;
            {
                uint shiftRes = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)shiftRes < 0;
                ctx.Z = shiftRes == 0;
                // C receives bit 15 of the shifted-up value, and the low 16 bits of that value are
                // all zero, so C ends up clear here.
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = shiftRes;
            }
            // Target = 0x02003E28 plus the signed entry. An entry of 12 lands on 0x02003E34 (L0),
            // and an entry of 48 lands on 0x02003E58 (L5).
            Scheduler.Cycles += CPUTiming.JumpCycles(33570344u + ctx.R0, true);
            // Bit 0 is cleared before matching, and only the seven listed targets are accepted.
            // L2, L3 and L4 are not table targets. Any other target throws SwitchError, carrying
            // the target that was computed.
            switch ((33570344u + ctx.R0) & ~1u)
            {
                case /* 0x02003E34 */ 33570356:
                    goto L0;
                case /* 0x02003E38 */ 33570360:
                    goto L1;
                case /* 0x02003E58 */ 33570392:
                    goto L5;
                case /* 0x02003E5C */ 33570396:
                    goto L6;
                case /* 0x02003E60 */ 33570400:
                    goto L7;
                case /* 0x02003E64 */ 33570404:
                    goto L8;
                case /* 0x02003E68 */ 33570408:
                    goto L9;
                default:
                throw Recomp.SwitchError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E24 */ 33570340u, 33570344u + ctx.R0);
            }
            // L0: result constant 36193152 in R0, then the shared exit sequence.
            L0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570336u, 2, true) + CPUTiming.ReadWordCycles(33570412u);
                ctx.R0 = 36193152u;
                {
                    uint temp_r130 = ctx.R13;
                    uint temp_ra0 = ctx.R13;
                    // Pop: R3 is restored from [SP] and the return address read from [SP+4]. SP
                    // then rises by 8, undoing the entry push.
                    ctx.R3 = Memory.Read32(temp_ra0);
                    uint temp_r14 = Memory.Read32(temp_ra0 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra0, 2, false);
                    ctx.R13 = temp_r130 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                    // A return to the address captured in tailReturn needs nothing beyond leaving
                    // this method; any other address is resolved by the switch.
                    if ((temp_r14 & ~1u) != tailReturn)
                    {
                        // A popped address equal to one of this function's labels continues there
                        // inside the same C# call. L3's address 33570376 is not in this list.
                        switch (temp_r14 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            // Unsigned subtraction makes this accept exactly 33570326 through
                            // 33570439, the rest of this function's range up to FUN_02003E88 at
                            // 33570440. Those addresses have no label and throw JumpError. Lower
                            // addresses wrap to a huge value and fail the test.
                            if ((temp_r14 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E36 */ 33570358u, temp_r14);
                            }
                            // R14 is captured before IndirectJump runs, and TailJump receives that
                            // captured value along with tailReturn.
                            uint temp_r30 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r14);
                            Recomp.TailJump(ctx, temp_r30, tailReturn);
                            break;
                        }
                    }
                    // Bit 5 of CPSR, the Thumb state bit, is rewritten from bit 0 of the popped
                    // return address, so the state on leaving follows that bit of the return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r14 & 1u) << 5), 0xFF);
                    return;
                }
            // L1: reads the word at 34684152 + 4. Zero gives result 0; a nonzero value carries on
            // into L2 with that value still in R0.
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33570336u, 4, true) + CPUTiming.ReadWordCycles(33570416u);
                ctx.R0 = 34684152u;
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 4));
                {
                    uint aluSrc1 = ctx.R0;
                    uint aluSrc2 = 0u;
                    uint aluRes = aluSrc1 - aluSrc2;
                    ctx.N = (int)aluRes < 0;
                    ctx.Z = aluRes == 0;
                    ctx.C = aluSrc1 >= aluSrc2;
                    ctx.V = (int)((aluSrc1 ^ aluSrc2) & (aluSrc1 ^ aluRes)) < 0;
                }
                // The nonzero path only charges the branch cycles and leaves the if/else, falling
                // into L2 below.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33570372u, true);
                }
                else
                {
                    // Zero path: R0 = 0 with N clear and Z set, then the same pop-and-return
                    // sequence as L0.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570368u, 2, true);
                    ctx.N = (0 | 0) < 0;
                    ctx.Z = 0 == 0;
                    ctx.R0 = 0;
                    {
                        uint temp_r131 = ctx.R13;
                        uint temp_ra1 = ctx.R13;
                        ctx.R3 = Memory.Read32(temp_ra1);
                        uint temp_r141 = Memory.Read32(temp_ra1 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra1, 2, false);
                        ctx.R13 = temp_r131 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_r141, (temp_r141 & 1) != 0);
                        if ((temp_r141 & ~1u) != tailReturn)
                        {
                            switch (temp_r141 & ~1u)
                            {
                                case /* 0x02003E34 */ 33570356:
                                goto L0;
                            case /* 0x02003E38 */ 33570360:
                                goto L1;
                            case /* 0x02003E44 */ 33570372:
                                goto L2;
                            case /* 0x02003E54 */ 33570388:
                                goto L4;
                            case /* 0x02003E58 */ 33570392:
                                goto L5;
                            case /* 0x02003E5C */ 33570396:
                                goto L6;
                            case /* 0x02003E60 */ 33570400:
                                goto L7;
                            case /* 0x02003E64 */ 33570404:
                                goto L8;
                            case /* 0x02003E68 */ 33570408:
                                goto L9;
                                default:
                                if ((temp_r141 & ~1u) - 33570326 < 114)
                                {
                                    throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E42 */ 33570370u, temp_r141);
                                }
                                uint temp_r301 = ctx.R14;
                                Recomp.IndirectJump(ctx, temp_r141);
                                Recomp.TailJump(ctx, temp_r301, tailReturn);
                                break;
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r141 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            // L2: calls FUN_02003788 with R0 still holding the word read at L1.
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33570368u, 2, true) + CPUTiming.JumpCycles(33568648u, true);
                // Link value 33570377 is the return address 33570376 with bit 0 set, so the return
                // resumes in Thumb state.
                ctx.R14 = 33570377u;
                // The call is bracketed by PushActiveCall and PopActiveCall, both keyed to the
                // return address 33570376.
                Recomp.PushActiveCall(33570376u);
                Funcs.FUN_02003788(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues at L3 only if TryResumeAt accepts 33570376.
                // Otherwise this method returns at once, without popping the saved R3 and return
                // address.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33570376u)) { return; }
                goto L3;
            // L3: keeps the low four bits of R0. For example 0x21 & 15 = 1 yields result 0, and
            // 0x13 & 15 = 3 goes on to L4.
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33570368u, 4, true);
                // R1 is set to 15 as the mask and keeps that value after this function returns.
                ctx.R1 = 15 * 1;
                ctx.R0 = (uint)(ctx.R0) & (uint)(ctx.R1);
                {
                    uint aluSrc1 = ctx.R0;
                    uint aluSrc2 = 1u;
                    uint aluRes = aluSrc1 - aluSrc2;
                    ctx.N = (int)aluRes < 0;
                    ctx.Z = aluRes == 0;
                    ctx.C = aluSrc1 >= aluSrc2;
                    ctx.V = (int)((aluSrc1 ^ aluSrc2) & (aluSrc1 ^ aluRes)) < 0;
                }
                // Any masked value other than 1 only charges the branch cycles and falls into L4.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33570388u, true);
                }
                else
                {
                    // Masked value exactly 1: R0 = 0 with Z set, then the shared pop-and-return.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570368u, 2, true);
                    ctx.N = (0 | 0) < 0;
                    ctx.Z = 0 == 0;
                    ctx.R0 = 0;
                    {
                        uint temp_r132 = ctx.R13;
                        uint temp_ra2 = ctx.R13;
                        ctx.R3 = Memory.Read32(temp_ra2);
                        uint temp_r142 = Memory.Read32(temp_ra2 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra2, 2, false);
                        ctx.R13 = temp_r132 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_r142, (temp_r142 & 1) != 0);
                        if ((temp_r142 & ~1u) != tailReturn)
                        {
                            switch (temp_r142 & ~1u)
                            {
                                case /* 0x02003E34 */ 33570356:
                                goto L0;
                            case /* 0x02003E38 */ 33570360:
                                goto L1;
                            case /* 0x02003E44 */ 33570372:
                                goto L2;
                            case /* 0x02003E54 */ 33570388:
                                goto L4;
                            case /* 0x02003E58 */ 33570392:
                                goto L5;
                            case /* 0x02003E5C */ 33570396:
                                goto L6;
                            case /* 0x02003E60 */ 33570400:
                                goto L7;
                            case /* 0x02003E64 */ 33570404:
                                goto L8;
                            case /* 0x02003E68 */ 33570408:
                                goto L9;
                                default:
                                if ((temp_r142 & ~1u) - 33570326 < 114)
                                {
                                    throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E52 */ 33570386u, temp_r142);
                                }
                                uint temp_r302 = ctx.R14;
                                Recomp.IndirectJump(ctx, temp_r142);
                                Recomp.TailJump(ctx, temp_r302, tailReturn);
                                break;
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r142 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            // L4: result constant 37617664. It is reached by falling through from L3, by a resume,
            // or by a popped return address, and never from the table.
            L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570368u, 2, true) + CPUTiming.ReadWordCycles(33570420u);
                ctx.R0 = 37617664u;
                {
                    uint temp_r133 = ctx.R13;
                    uint temp_ra3 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra3);
                    uint temp_r143 = Memory.Read32(temp_ra3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra3, 2, false);
                    ctx.R13 = temp_r133 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r143, (temp_r143 & 1) != 0);
                    if ((temp_r143 & ~1u) != tailReturn)
                    {
                        switch (temp_r143 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            if ((temp_r143 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E56 */ 33570390u, temp_r143);
                            }
                            uint temp_r303 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r143);
                            Recomp.TailJump(ctx, temp_r303, tailReturn);
                            break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r143 & 1u) << 5), 0xFF);
                    return;
                }
            // L5: table target 0x02003E58; result constant 33539488, then the shared exit.
            L5:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570368u, 2, true) + CPUTiming.ReadWordCycles(33570424u);
                ctx.R0 = 33539488u;
                {
                    uint temp_r134 = ctx.R13;
                    uint temp_ra4 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra4);
                    uint temp_r144 = Memory.Read32(temp_ra4 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra4, 2, false);
                    ctx.R13 = temp_r134 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r144, (temp_r144 & 1) != 0);
                    if ((temp_r144 & ~1u) != tailReturn)
                    {
                        switch (temp_r144 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            if ((temp_r144 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E5A */ 33570394u, temp_r144);
                            }
                            uint temp_r304 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r144);
                            Recomp.TailJump(ctx, temp_r304, tailReturn);
                            break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r144 & 1u) << 5), 0xFF);
                    return;
                }
            // L6: table target 0x02003E5C; result constant 41812096, then the shared exit.
            L6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570368u, 2, true) + CPUTiming.ReadWordCycles(33570428u);
                ctx.R0 = 41812096u;
                {
                    uint temp_r135 = ctx.R13;
                    uint temp_ra5 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra5);
                    uint temp_r145 = Memory.Read32(temp_ra5 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra5, 2, false);
                    ctx.R13 = temp_r135 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r145, (temp_r145 & 1) != 0);
                    if ((temp_r145 & ~1u) != tailReturn)
                    {
                        switch (temp_r145 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            if ((temp_r145 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E5E */ 33570398u, temp_r145);
                            }
                            uint temp_r305 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r145);
                            Recomp.TailJump(ctx, temp_r305, tailReturn);
                            break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r145 & 1u) << 5), 0xFF);
                    return;
                }
            // L7: table target 0x02003E60; result constant 50327552, then the shared exit.
            L7:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570400u, 2, true) + CPUTiming.ReadWordCycles(33570432u);
                ctx.R0 = 50327552u;
                {
                    uint temp_r136 = ctx.R13;
                    uint temp_ra6 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra6);
                    uint temp_r146 = Memory.Read32(temp_ra6 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra6, 2, false);
                    ctx.R13 = temp_r136 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r146, (temp_r146 & 1) != 0);
                    if ((temp_r146 & ~1u) != tailReturn)
                    {
                        switch (temp_r146 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            if ((temp_r146 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E62 */ 33570402u, temp_r146);
                            }
                            uint temp_r306 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r146);
                            Recomp.TailJump(ctx, temp_r306, tailReturn);
                            break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r146 & 1u) << 5), 0xFF);
                    return;
                }
            // L8: table target 0x02003E64; result constant 58687488, then the shared exit.
            L8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570400u, 2, true) + CPUTiming.ReadWordCycles(33570436u);
                ctx.R0 = 58687488u;
                {
                    uint temp_r137 = ctx.R13;
                    uint temp_ra7 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra7);
                    uint temp_r147 = Memory.Read32(temp_ra7 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra7, 2, false);
                    ctx.R13 = temp_r137 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r147, (temp_r147 & 1) != 0);
                    if ((temp_r147 & ~1u) != tailReturn)
                    {
                        switch (temp_r147 & ~1u)
                        {
                            case /* 0x02003E34 */ 33570356:
                            goto L0;
                        case /* 0x02003E38 */ 33570360:
                            goto L1;
                        case /* 0x02003E44 */ 33570372:
                            goto L2;
                        case /* 0x02003E54 */ 33570388:
                            goto L4;
                        case /* 0x02003E58 */ 33570392:
                            goto L5;
                        case /* 0x02003E5C */ 33570396:
                            goto L6;
                        case /* 0x02003E60 */ 33570400:
                            goto L7;
                        case /* 0x02003E64 */ 33570404:
                            goto L8;
                        case /* 0x02003E68 */ 33570408:
                            goto L9;
                            default:
                            if ((temp_r147 & ~1u) - 33570326 < 114)
                            {
                                throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E66 */ 33570406u, temp_r147);
                            }
                            uint temp_r307 = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r147);
                            Recomp.TailJump(ctx, temp_r307, tailReturn);
                            break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r147 & 1u) << 5), 0xFF);
                    return;
                }
            // L9: result 0, with N clear and Z set, and the shared exit, written as a loop.
            L9:
                uint temp_r138, temp_ra8, temp_r148;
                // Each pass sets R0 to 0 and pops a return address. A popped 0x02003E68, L9's own
                // address, has no case in the switch, so the while condition runs the body again,
                // producing 0 and popping the next two words.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33570400u, 2, true);
                    ctx.N = (0 | 0) < 0;
                    ctx.Z = 0 == 0;
                    ctx.R0 = 0;
                    temp_r138 = ctx.R13;
                    temp_ra8 = ctx.R13;
                    ctx.R3 = Memory.Read32(temp_ra8);
                    temp_r148 = Memory.Read32(temp_ra8 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ra8, 2, false);
                    ctx.R13 = temp_r138 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_r148, (temp_r148 & 1) != 0);
                    // A match with tailReturn skips the switch and the range check and goes to L10
                    // to set the Thumb bit.
                    if ((temp_r148 & ~1u) == tailReturn) goto L10;
                    switch (temp_r148 & ~1u)
                    {
                        case /* 0x02003E34 */ 33570356:
                        goto L0;
                    case /* 0x02003E38 */ 33570360:
                        goto L1;
                    case /* 0x02003E44 */ 33570372:
                        goto L2;
                    case /* 0x02003E54 */ 33570388:
                        goto L4;
                    case /* 0x02003E58 */ 33570392:
                        goto L5;
                    case /* 0x02003E5C */ 33570396:
                        goto L6;
                    case /* 0x02003E60 */ 33570400:
                        goto L7;
                    case /* 0x02003E64 */ 33570404:
                        goto L8;
                    }
                }
                while ((temp_r148 & ~1u) == /* 0x02003E68 */ 33570408);
                // Reaching here means the address is neither tailReturn nor a label. Addresses
                // inside the body throw; anything else is passed to IndirectJump and then TailJump
                // before L10.
                if ((temp_r148 & ~1u) - 33570326 < 114) throw Recomp.JumpError(/* FUN_02003E14 */ "FUN_02003E14", /* 0x02003E6A */ 33570410u, temp_r148);
                uint temp_r308 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r148);
                Recomp.TailJump(ctx, temp_r308, tailReturn);
                // L10 sets the Thumb bit from bit 0 of the last address popped in the loop.
                L10:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_r148 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Stores R1 as a word at 50331076 + 4*R0 and returns through R14. It leaves R2 = 4*R0,
            /// R0 = the base, and N, Z and C set by the shift. For example R0 = 3 writes to
            /// 50331088.
            /// </summary>
            public static void FUN_02003E88(RecompContext ctx)
            {
                Recomp.NoteEntry(33570440);
                var tailReturn = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33570432u, 4, true);
                Recomp.NoteBlock(ctx, 33570440);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33570440u);
                // LSL by 2: C takes bit 30 of R0, the last bit shifted out. For example R0 =
                // 0x40000001 gives R2 = 4 with C set.
                uint shifted = ctx.R0 << 2;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = ((ctx.R0 >> 30) & 0x1) != 0;
                ctx.R2 = shifted;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33570448u);
                ctx.R0 = 50331076u;
                // 4*R0 has already wrapped modulo 2^32 before the base is added, so an index of
                // 0x40000000 or more wraps around to a lower address.
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                var temp_r301 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r301, (temp_r301 & 1) != 0);
                // Same return scheme as FUN_02003E14, but it reads R14 directly instead of
                // popping; the body range that throws is 33570442 through 33570451.
                if ((temp_r301 & ~1u) != tailReturn)
                {
                    if ((temp_r301 & ~1u) - 33570442 < 10) throw Recomp.JumpError(/* FUN_02003E88 */ "FUN_02003E88", /* 0x02003E8E */ 33570446u, temp_r301);
                    uint temp_r30 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r301);
                    Recomp.TailJump(ctx, temp_r30, tailReturn);
                }
                // The Thumb bit comes from bit 0 of R14, since this routine never saved or
                // reloaded a return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Same as FUN_02003E88 except for the array base, 50331040, which is 36 lower; R0 = 3
            /// writes R1 to 50331052.
            /// </summary>
            public static void FUN_02003E94(RecompContext ctx)
            {
                Recomp.NoteEntry(33570452);
                var tailReturn = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33570432u, 4, true);
                Recomp.NoteBlock(ctx, 33570452);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33570452u);
                // As in FUN_02003E88, R2 = 4*R0 and C receives bit 30 of R0.
                uint shifted = ctx.R0 << 2;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = ((ctx.R0 >> 30) & 0x1) != 0;
                ctx.R2 = shifted;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33570460u);
                ctx.R0 = 50331040u;
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                var temp_r301 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r301, (temp_r301 & 1) != 0);
                if ((temp_r301 & ~1u) != tailReturn)
                {
                    // The addresses that throw here are 33570454 through 33570463, this routine's
                    // own range past its entry halfword.
                    if ((temp_r301 & ~1u) - 33570454 < 10) throw Recomp.JumpError(/* FUN_02003E94 */ "FUN_02003E94", /* 0x02003E9A */ 33570458u, temp_r301);
                    uint temp_r30 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r301);
                    Recomp.TailJump(ctx, temp_r30, tailReturn);
                }
                // As in FUN_02003E88, the Thumb bit is taken from bit 0 of R14 on leaving.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
