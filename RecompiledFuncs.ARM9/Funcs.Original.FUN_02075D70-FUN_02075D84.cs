/*
 * Runs two ARM9 Thumb routines on the register file held in RecompContext and on emulated memory,
 * adding each step's cost to Scheduler.Cycles and letting Recomp.HandleEvents run once that total
 * reaches Scheduler.NextEvent. FUN_02075D70 calls FUN_02075D08 and returns R0 = 1 if that call
 * left 8 in R0, otherwise 0. FUN_02075D84 calls FUN_02075D08 and FUN_02019D10, rebuilds a word at
 * offset 36 of a fixed address when that word is negative, and calls FUN_0202E128 and FUN_0202E19C
 * only if a halfword read from its second argument is below that word. Both methods follow the
 * same protocol: each call site is bracketed by PushActiveCall/PopActiveCall, can be re-entered
 * through TakePendingResume, and each exit pops a return address that is checked against the
 * caller's link register.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>Source: 0x02075D70</summary>
            public static void FUN_02075D70(RecompContext ctx)
            {
                // Entry point for guest address 0x02075D70. Every decimal constant below is a
                // guest address in this range, for example 34037110 is 0x02075D76.
                Recomp.NoteEntry(34037104);
                // Caller's return address with the Thumb bit cleared. At exit it tells a plain
                // return apart from any other popped target.
                uint lr = ctx.R14 & ~1u;
                // A pending resume jumps straight to the matching call site or branch target and
                // skips the prologue, so the stack frame built on an earlier pass is reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34037110u))
                        goto after_bl_0;
                    if (Recomp.TakePendingResume(34037118u))
                        goto L_2075E46;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34037088u, 3, true);
                Recomp.NoteBlock(ctx, 34037104u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34037104u);
                // Pushes R3 and R14 as an 8-byte frame, with the lower register at the lower
                // address. R13 is lowered only after both writes.
                uint sp = ctx.R13 - 8u;
                Write32(sp, ctx.R3);
                Write32(sp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037000u, true);
                // Return address 0x02075D76 with bit 0 set, so the callee returns in Thumb state.
                ctx.R14 = 34037111u;
                Recomp.PushActiveCall(34037110);
                FUN_02075D08(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this method returns at once unless TryResumeAt accepts this
                // call site, in which case execution goes on after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037110u))
                    return;
                after_bl_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037088u, 2, true);
                // Compares R0 with 8. For R0 = 8 the difference is 0 and Z is set, so the method
                // returns 1. For R0 = 5, Z is clear and the method takes the return-0 path.
                uint t528 = ctx.R0;
                uint t529 = 8u;
                uint t530 = t528 - t529;
                ctx.Z = t530 == 0u;
                ctx.C = t528 >= t529;
                ctx.V = ((int)((int)t528 ^ (int)t529) & (int)((int)t528 ^ (int)t530)) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34037118u, true); goto L_2075E46; } else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34037088u, 2, true);
                    uint t531 = 1u;
                    ctx.N = ((int)t531) < 0;
                    ctx.Z = t531 == 0u;
                    ctx.R0 = t531;
                    sp = ctx.R13;
                    uint t532 = sp;
                    // Pops the saved R3 and the return address, undoing the prologue's push.
                    ctx.R3 = Read32(t532);
                    uint t533 = Read32(t532 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t532, 2, false);
                    ctx.R13 = sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t533, (t533 & 1u) != 0u);
                    // Any popped address other than the caller's means the stack was changed
                    // during the call, so control has to go somewhere else.
                    if ((t533 & ~1u) != lr)
                    {
                        // A return into 0x02075D7E re-enters the return-0 path here.
                        if ((t533 & ~1u) == 34037118u)
                            goto L_2075E46;
                        // Any other target inside 0x02075D72..0x02075D81 cannot be reached from
                        // here and raises an error.
                        if (((t533 & ~1u) - 34037106u) < 16u)
                            throw Recomp.JumpError("FUN_02075D70", 34037116u, t533);
                        uint t534 = ctx.R14;
                        // Targets outside the function run through IndirectJump, then TailJump
                        // with the saved R14 and the caller's address.
                        Recomp.IndirectJump(ctx, t533);
                        Recomp.TailJump(ctx, t534, lr);
                    }
                    // Clears CPSR bit 5, the Thumb bit, then sets it from bit 0 of the return
                    // address. All other bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDFu) | ((t533 & 1u) << 5), 0xFF);
                    return;
                }
            // Return-0 exit. The loop lets a popped address of 0x02075D7E run the epilogue again
            // on the next frame.
            L_2075E46:
                uint t537;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34037088u, 1, true) + CPUTiming.FetchCycles(34037120u, 1, true);
                    uint t535 = 0u;
                    ctx.N = ((int)t535) < 0;
                    ctx.Z = t535 == 0u;
                    ctx.R0 = t535;
                    sp = ctx.R13;
                    uint t536 = sp;
                    ctx.R3 = Read32(t536);
                    t537 = Read32(t536 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t536, 2, false);
                    ctx.R13 = sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t537, (t537 & 1u) != 0u);
                    if ((t537 & ~1u) != lr)
                    {
                        if ((t537 & ~1u) == 34037118u)
                            goto L_2075E46;
                        if (((t537 & ~1u) - 34037106u) < 16u)
                            throw Recomp.JumpError("FUN_02075D70", 34037120u, t537);
                        uint t538 = ctx.R14;
                        Recomp.IndirectJump(ctx, t537);
                        Recomp.TailJump(ctx, t538, lr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDFu) | ((t537 & 1u) << 5), 0xFF);
            }
            /// <summary>Source: 0x02075D84</summary>
            public static void FUN_02075D84(RecompContext ctx)
            {
                // Entry point for guest address 0x02075D84.
                Recomp.NoteEntry(34037124);
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34037136u))
                        goto after_bl_0;
                    if (Recomp.TakePendingResume(34037144u))
                        goto after_bl_1;
                    if (Recomp.TakePendingResume(34037166u))
                        goto after_bl_2;
                    if (Recomp.TakePendingResume(34037172u))
                        goto after_bl_3;
                    // Both resume points lead straight into a label: 0x02075DBE is the address
                    // after the second FUN_0202E0AC call, and 0x02075DDA is the address after
                    // FUN_0202E19C.
                    if (Recomp.TakePendingResume(34037182u))
                        goto L_2075F24;
                    if (Recomp.TakePendingResume(34037200u))
                        goto after_bl_5;
                    if (Recomp.TakePendingResume(34037210u))
                        goto L_2075F68;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34037120u, 6, true);
                Recomp.NoteBlock(ctx, 34037124u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34037124u);
                // Pushes R3–R7 and R14 as a 24-byte frame, lowest register at the lowest address.
                uint sp = ctx.R13 - 24u;
                Write32(sp, ctx.R3);
                Write32(sp + 4, ctx.R4);
                Write32(sp + 8, ctx.R5);
                Write32(sp + 12, ctx.R6);
                Write32(sp + 16, ctx.R7);
                Write32(sp + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = ctx.R13 - 24u;
                // Keeps both arguments in R4 and R5 so they survive the calls below.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                // Adding 0 copies R4 into R0 and sets the flags. C and V always come out false
                // because adding zero cannot carry or overflow. The same pattern appears for R7,
                // R6 and R5 below.
                uint t539 = ctx.R4;
                uint t540 = 0u;
                uint t541 = t539 + t540;
                ctx.N = ((int)t541) < 0;
                ctx.Z = t541 == 0u;
                ctx.C = t541 < t539;
                ctx.V = ((int)((int)t539 ^ (int)t541) & (int)(t540 ^ t541)) < 0;
                ctx.R0 = t541;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037000u, true);
                ctx.R14 = 34037137u;
                Recomp.PushActiveCall(34037136);
                FUN_02075D08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037136u))
                    return;
                after_bl_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037120u, 4, true);
                // Passes FUN_02019D10 a pointer to the frame's lowest slot, where R3 was saved,
                // together with R1 = 1. FUN_02075D08's result in R0 is discarded.
                ctx.R0 = ctx.R13;
                uint t542 = 1u;
                ctx.N = ((int)t542) < 0;
                ctx.Z = t542 == 0u;
                ctx.R1 = t542;
                Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
                ctx.R14 = 34037145u;
                Recomp.PushActiveCall(34037144);
                FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037144u))
                    return;
                after_bl_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037120u, 4, true) + CPUTiming.FetchCycles(34037152u, 1, true);
                // Charges the literal-pool word read, then loads the fixed base address into R6.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34037212u);
                ctx.R6 = 35251748u;
                // R4 now holds the halfword at offset 10 of the second argument and replaces the
                // pointer kept there.
                ctx.R4 = Loads.Halfword(ctx.R4 + 10u);
                ctx.R0 = Loads.Word(ctx.R6 + 36u);
                // Signed test of the word at base+36 against 0, with N == V meaning greater than
                // or equal. For example, -1 gives N set and V clear, so the word is rebuilt. A
                // value of 0 or more skips to L_2075F24.
                uint t543 = ctx.R0;
                uint t544 = 0u;
                uint t545 = t543 - t544;
                ctx.N = ((int)t545) < 0;
                ctx.V = ((int)((int)t543 ^ (int)t544) & (int)((int)t543 ^ (int)t545)) < 0;
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34037182u, true); goto L_2075F24; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34037152u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34037216u);
                // R7 is a second fixed address, 124 below R6. FUN_0202D894 receives it together
                // with the word at base+40 and R2 = 0.
                ctx.R7 = 35251624u;
                ctx.R1 = Loads.Word(ctx.R6 + 40u);
                uint t546 = ctx.R7;
                uint t547 = 0u;
                uint t548 = t546 + t547;
                ctx.C = t548 < t546;
                ctx.V = ((int)((int)t546 ^ (int)t548) & (int)(t547 ^ t548)) < 0;
                ctx.R0 = t548;
                uint t549 = 0u;
                ctx.N = ((int)t549) < 0;
                ctx.Z = t549 == 0u;
                ctx.R2 = t549;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
                ctx.R14 = 34037167u;
                Recomp.PushActiveCall(34037166);
                FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037166u))
                    return;
                after_bl_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037152u, 3, true);
                uint t550 = ctx.R7;
                uint t551 = 0u;
                uint t552 = t550 + t551;
                ctx.N = ((int)t552) < 0;
                ctx.Z = t552 == 0u;
                ctx.C = t552 < t550;
                ctx.V = ((int)((int)t550 ^ (int)t552) & (int)(t551 ^ t552)) < 0;
                ctx.R0 = t552;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
                ctx.R14 = 34037173u;
                Recomp.PushActiveCall(34037172);
                FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037172u))
                    return;
            after_bl_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037152u, 5, true);
                // An unsigned shift by 3 divides by 8 and rounds down, for example 83 becomes 10.
                // The top three bits end up clear, so the stored value is never negative and the
                // next entry skips the rebuild.
                ctx.R0 = ctx.R0 >> 3;
                Write32(ctx.R6 + 36u, ctx.R0);
                uint t553 = ctx.R7;
                uint t554 = 0u;
                uint t555 = t553 + t554;
                ctx.N = ((int)t555) < 0;
                ctx.Z = t555 == 0u;
                ctx.C = t555 < t553;
                ctx.V = ((int)((int)t553 ^ (int)t555) & (int)(t554 ^ t555)) < 0;
                ctx.R0 = t555;
                // FUN_0202E0AC is called once more on R7. Its result is discarded, because R0 is
                // reloaded at L_2075F24.
                Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
                ctx.R14 = 34037183u;
                Recomp.PushActiveCall(34037182);
                FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037182u))
                    return;
            L_2075F24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037152u, 1, true) + CPUTiming.FetchCycles(34037184u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34037212u);
                ctx.R0 = 35251748u;
                ctx.R0 = Loads.Word(ctx.R0 + 36u);
                // Signed compare of the halfword in R4 with the word at base+36. For example, with
                // 4 against 10 the difference is -6, N is set, and both calls follow. With 12
                // against 10 the calls are skipped.
                uint t556 = ctx.R4;
                uint t557 = ctx.R0;
                uint t558 = t556 - t557;
                ctx.N = ((int)t558) < 0;
                ctx.Z = t558 == 0u;
                ctx.C = t556 >= t557;
                ctx.V = ((int)((int)t556 ^ (int)t557) & (int)((int)t556 ^ (int)t558)) < 0;
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34037210u, true); goto L_2075F68; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34037184u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34037216u);
                ctx.R6 = 35251624u;
                // The halfword times 8, for example 4 becomes 32, is passed to FUN_0202E128 with
                // R0 = the second fixed address.
                ctx.R1 = ctx.R4 << 3;
                uint t559 = ctx.R6;
                uint t560 = 0u;
                uint t561 = t559 + t560;
                ctx.N = ((int)t561) < 0;
                ctx.Z = t561 == 0u;
                ctx.C = t561 < t559;
                ctx.V = ((int)((int)t559 ^ (int)t561) & (int)(t560 ^ t561)) < 0;
                ctx.R0 = t561;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
                ctx.R14 = 34037201u;
                Recomp.PushActiveCall(34037200);
                FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037200u))
                    return;
            after_bl_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34037184u, 5, true);
                // FUN_0202E19C gets the second fixed address, the first argument kept in R5, and
                // R2 = 8.
                ctx.R0 = ctx.R6;
                uint t562 = ctx.R5;
                uint t563 = 0u;
                uint t564 = t562 + t563;
                ctx.C = t564 < t562;
                ctx.V = ((int)((int)t562 ^ (int)t564) & (int)(t563 ^ t564)) < 0;
                ctx.R1 = t564;
                uint t565 = 8u;
                ctx.N = ((int)t565) < 0;
                ctx.Z = t565 == 0u;
                ctx.R2 = t565;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
                ctx.R14 = 34037211u;
                Recomp.PushActiveCall(34037210);
                FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037210u))
                    return;
            // Common exit. R0 is left as FUN_0202E19C's result, or as the word at base+36 when the
            // calls were skipped.
            L_2075F68:
                uint t567;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34037184u, 1, true);
                    sp = ctx.R13;
                    uint t566 = sp;
                    // Restores R3–R7 from the frame in push order, then takes the saved return
                    // address.
                    ctx.R3 = Read32(t566);
                    ctx.R4 = Read32(t566 + 4);
                    ctx.R5 = Read32(t566 + 8);
                    ctx.R6 = Read32(t566 + 12);
                    ctx.R7 = Read32(t566 + 16);
                    t567 = Read32(t566 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t566, 6, false);
                    ctx.R13 = sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t567, (t567 & 1u) != 0u);
                    if ((t567 & ~1u) != lr)
                    {
                        // A popped address of 0x02075DBE or 0x02075DDA re-enters the matching
                        // label. Any other address inside 0x02075D86..0x02075DE3 raises an error.
                        if ((t567 & ~1u) == 34037182u)
                            goto L_2075F24;
                        if ((t567 & ~1u) == 34037210u)
                            goto L_2075F68;
                        if (((t567 & ~1u) - 34037126u) < 94u)
                            throw Recomp.JumpError("FUN_02075D84", 34037210u, t567);
                        uint t568 = ctx.R14;
                        Recomp.IndirectJump(ctx, t567);
                        Recomp.TailJump(ctx, t568, lr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDFu) | ((t567 & 1u) << 5), 0xFF);
            }
        }
    }
}
