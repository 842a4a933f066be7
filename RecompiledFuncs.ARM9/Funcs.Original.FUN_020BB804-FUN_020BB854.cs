/*
 * Three functions with the same shape at consecutive addresses; they differ only in their
 * addresses and in how fetch cycles are charged. Each one saves R3-R7 and LR, keeps the incoming
 * R0 in R7, and calls FUN_02026E04. It then reads a stride from the word at the returned R0 and a
 * count from the word after it. Starting at the saved R0, it walks count elements spaced stride
 * bytes apart. For each element it makes an indirect call, passing the element in R0, to the
 * address found by following the element's first word. Finally it calls FUN_02026CE8 with the
 * original R0, restores the registers and returns through the saved LR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Labels L0 to L4 sit after each call and at the loop head and test, and they match the
        /// addresses checked at entry, so an unwound call can resume partway through the function.
        /// </summary>
        public static void FUN_020BB804(RecompContext ctx)
        {
            Recomp.NoteEntry(34322436u);
            uint __retInit = ctx.R14 & ~1u;
            // Each TakePendingResume address names one label. At most one resume is consumed, and
            // with none pending the function starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34322444u)) goto L0;
                if (Recomp.TakePendingResume(34322452u)) goto L1;
                if (Recomp.TakePendingResume(34322460u)) goto L2;
                if (Recomp.TakePendingResume(34322464u)) goto L3;
                if (Recomp.TakePendingResume(34322474u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322432u, 4, true);
            Recomp.NoteBlock(ctx, 34322436u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322436u);
            {
                // Pushes R3-R7 and LR as six words below SP, lowest register at the lowest
                // address, then lowers SP by 24. The epilogue at L4 reads them back from the same
                // offsets.
                uint __addr = ctx.R13 - 24u;
                Memory.Write32(__addr + 0, ctx.R3); Memory.Write32(__addr + 4, ctx.R4); Memory.Write32(__addr + 8, ctx.R5); Memory.Write32(__addr + 12, ctx.R6); Memory.Write32(__addr + 16, ctx.R7); Memory.Write32(__addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                ctx.R13 = __addr;
            }
            {
                // Adding zero is a move that also sets flags. R7 keeps the caller's R0 for the
                // loop start and for the final call.
                uint __lhs14 = ctx.R0; uint __rhs13 = 0u; uint __res16 = __lhs14 + __rhs13;
                ctx.N = (int)__res16 < 0; ctx.Z = __res16 == 0; ctx.C = __res16 < __lhs14; ctx.V = ((int)((__lhs14 ^ __res16) & (__rhs13 ^ __res16)) < 0);
                ctx.R7 = __res16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            // The odd value 34322445 is the return address 34322444 with bit 0 set, which marks a
            // Thumb-state return.
            ctx.R14 = 34322445u;
            Recomp.PushActiveCall(34322444u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, control leaves at once with the
            // frame still pushed; otherwise execution falls into L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322444u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322432u, 4, true);
            ctx.R4 = ctx.R7;
            // R0 here is what FUN_02026E04 left. Its first word becomes the stride R6 and its
            // second word the remaining count R5.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34322464u, true);
            // Goes to the count test before the body, so a count of zero makes no indirect calls.
            goto L3;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322432u, 4, true);
            Recomp.NoteBlock(ctx, 34322452u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322452u);
            {
                uint __lhs15 = ctx.R4; uint __rhs14 = 0u; uint __res17 = __lhs15 + __rhs14;
                ctx.N = (int)__res17 < 0; ctx.Z = __res17 == 0; ctx.C = __res17 < __lhs15; ctx.V = ((int)((__lhs15 ^ __res17) & (__rhs14 ^ __res17)) < 0);
                ctx.R0 = __res17;
            }
            {
                // Loads the element's first word, then the word that it points to; that second
                // word is the call target.
                uint __new16 = Loads.Word(ctx.R0);
                ctx.R1 = __new16;
            }
            {
                uint __new17 = Loads.Word(ctx.R1);
                ctx.R1 = __new17;
            }
            {
                uint __v_lr = ctx.R1;
                ctx.R14 = 34322461u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr, (__v_lr & 1u) != 0);
            }
            ctx.R14 = 34322461u;
            // Dispatches through LookupFunc on the loaded address while R0 still holds the
            // element. Unlike the direct calls, this one is not wrapped in PushActiveCall.
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322460u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322432u, 2, true);
            // With base B, stride 16 and count 3, calls go to B, B+16 and B+32; R5 then reaches 0
            // and the loop ends.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322464u, 2, true);
            // Only Z is updated, as a compare against zero would do; N, C and V keep their earlier
            // values.
            ctx.Z = ctx.R5 == 0u;
            if (ctx.R5 != 0u)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34322452u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322464u, 3, true);
            {
                // Hands the original R0, kept in R7 across the loop, to FUN_02026CE8.
                uint __lhs18 = ctx.R7; uint __rhs15 = 0u; uint __res18 = __lhs18 + __rhs15;
                ctx.N = (int)__res18 < 0; ctx.Z = __res18 == 0; ctx.C = __res18 < __lhs18; ctx.V = ((int)((__lhs18 ^ __res18) & (__rhs15 ^ __res18)) < 0);
                ctx.R0 = __res18;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34322475u;
            Recomp.PushActiveCall(34322474u);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // A failed resume during an unwind returns without popping the frame, in the same way
            // as after the first call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322474u)) return;
        L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34322464u, 1, true);
            uint __v_lr183;
            {
                uint __addr = ctx.R13;
                // Restores R3-R7 from the frame pushed on entry. The saved LR goes to a local
                // rather than R14, because it decides where control goes next.
                ctx.R3 = Memory.Read32(__addr + 0); ctx.R4 = Memory.Read32(__addr + 4); ctx.R5 = Memory.Read32(__addr + 8); ctx.R6 = Memory.Read32(__addr + 12); ctx.R7 = Memory.Read32(__addr + 16);
                __v_lr183 = Memory.Read32(__addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                ctx.R13 = __addr + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr183, (__v_lr183 & 1u) != 0);
                // When the popped LR equals the entry return address, the function simply returns.
                if ((__v_lr183 & ~1u) != __retInit)
                {
                    // A popped LR that points at one of the loop labels continues inside this
                    // function instead of leaving it.
                    switch (__v_lr183 & ~1u)
                    {
                        case 34322452: goto L1;
                        case 34322460: goto L2;
                        case 34322464: goto L3;
                    }
                    // Other targets from 34322438 to 34322475 are body addresses with no label and
                    // raise an error. Anything outside that range is passed to IndirectJump, then
                    // to TailJump with the current R14 and the entry return address.
                    if ((__v_lr183 & ~1u) - 34322438u < 38u) throw Recomp.JumpError("FUN_020BB804", 34322474u, __v_lr183);
                    uint __lr183 = ctx.R14; Recomp.IndirectJump(ctx, __v_lr183); Recomp.TailJump(ctx, __lr183, __retInit);
                }
            }
            // The Thumb bit follows bit 0 of the popped LR, not of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v_lr183 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same flow as FUN_020BB804, placed 40 bytes further on; only the addresses and the
        /// fetch-cycle blocks differ.
        /// </summary>
        public static void FUN_020BB82C(RecompContext ctx)
        {
            Recomp.NoteEntry(34322476u);
            uint __retInit = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34322484u)) goto L0;
                if (Recomp.TakePendingResume(34322492u)) goto L1;
                if (Recomp.TakePendingResume(34322500u)) goto L2;
                if (Recomp.TakePendingResume(34322504u)) goto L3;
                if (Recomp.TakePendingResume(34322514u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322464u, 4, true);
            Recomp.NoteBlock(ctx, 34322476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322476u);
            {
                uint __addr = ctx.R13 - 24u;
                Memory.Write32(__addr + 0, ctx.R3); Memory.Write32(__addr + 4, ctx.R4); Memory.Write32(__addr + 8, ctx.R5); Memory.Write32(__addr + 12, ctx.R6); Memory.Write32(__addr + 16, ctx.R7); Memory.Write32(__addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                ctx.R13 = __addr;
            }
            {
                uint __lhs19 = ctx.R0; uint __rhs16 = 0u; uint __res19 = __lhs19 + __rhs16;
                ctx.N = (int)__res19 < 0; ctx.Z = __res19 == 0; ctx.C = __res19 < __lhs19; ctx.V = ((int)((__lhs19 ^ __res19) & (__rhs16 ^ __res19)) < 0);
                ctx.R7 = __res19;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            // Return address 34322484 with the Thumb bit set. After the call, R0 is read as a
            // pointer to the stride word and the count word.
            ctx.R14 = 34322485u;
            Recomp.PushActiveCall(34322484u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322484u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322464u, 4, true);
            // R4 is the element cursor, starting at the saved base in R7.
            ctx.R4 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34322504u, true);
            goto L3;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322464u, 2, true) + CPUTiming.FetchCycles(34322496u, 2, true);
            Recomp.NoteBlock(ctx, 34322492u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322492u);
            {
                uint __lhs20 = ctx.R4; uint __rhs17 = 0u; uint __res20 = __lhs20 + __rhs17;
                ctx.N = (int)__res20 < 0; ctx.Z = __res20 == 0; ctx.C = __res20 < __lhs20; ctx.V = ((int)((__lhs20 ^ __res20) & (__rhs17 ^ __res20)) < 0);
                ctx.R0 = __res20;
            }
            {
                uint __new18 = Loads.Word(ctx.R0);
                ctx.R1 = __new18;
            }
            {
                uint __new19 = Loads.Word(ctx.R1);
                ctx.R1 = __new19;
            }
            {
                uint __v_lr = ctx.R1;
                ctx.R14 = 34322501u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr, (__v_lr & 1u) != 0);
            }
            ctx.R14 = 34322501u;
            // The callee gets the current element in R0. On return, the loop uses R4, R5 and R6 as
            // the call left them.
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322500u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322496u, 2, true);
            // Steps the cursor by the stride and counts one element done.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322496u, 2, true);
            ctx.Z = ctx.R5 == 0u;
            // The loop exits once the count reaches zero, or at once if the count loaded at L0 was
            // zero.
            if (ctx.R5 != 0u)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34322492u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322496u, 3, true);
            {
                uint __lhs21 = ctx.R7; uint __rhs18 = 0u; uint __res21 = __lhs21 + __rhs18;
                ctx.N = (int)__res21 < 0; ctx.Z = __res21 == 0; ctx.C = __res21 < __lhs21; ctx.V = ((int)((__lhs21 ^ __res21) & (__rhs18 ^ __res21)) < 0);
                ctx.R0 = __res21;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34322515u;
            Recomp.PushActiveCall(34322514u);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // A resume at 34322514 lands at L4, just before the registers are restored.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322514u)) return;
        L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34322496u, 1, true);
            uint __v_lr187;
            {
                uint __addr = ctx.R13;
                // Reads back the six words pushed on entry; SP then rises by 24 to its entry
                // value.
                ctx.R3 = Memory.Read32(__addr + 0); ctx.R4 = Memory.Read32(__addr + 4); ctx.R5 = Memory.Read32(__addr + 8); ctx.R6 = Memory.Read32(__addr + 12); ctx.R7 = Memory.Read32(__addr + 16);
                __v_lr187 = Memory.Read32(__addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                ctx.R13 = __addr + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr187, (__v_lr187 & 1u) != 0);
                if ((__v_lr187 & ~1u) != __retInit)
                {
                    switch (__v_lr187 & ~1u)
                    {
                        case 34322492: goto L1;
                        case 34322500: goto L2;
                        case 34322504: goto L3;
                    }
                    // 34322478 to 34322515 bounds this function's body; unlabeled targets in that
                    // range raise an error.
                    if ((__v_lr187 & ~1u) - 34322478u < 38u) throw Recomp.JumpError("FUN_020BB82C", 34322514u, __v_lr187);
                    uint __lr187 = ctx.R14; Recomp.IndirectJump(ctx, __v_lr187); Recomp.TailJump(ctx, __lr187, __retInit);
                }
            }
            // Sets the Thumb bit from the popped LR before returning to the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v_lr187 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same flow again, placed 80 bytes after FUN_020BB804.
        /// </summary>
        public static void FUN_020BB854(RecompContext ctx)
        {
            Recomp.NoteEntry(34322516u);
            uint __retInit = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34322524u)) goto L0;
                if (Recomp.TakePendingResume(34322532u)) goto L1;
                if (Recomp.TakePendingResume(34322540u)) goto L2;
                if (Recomp.TakePendingResume(34322544u)) goto L3;
                if (Recomp.TakePendingResume(34322554u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322496u, 4, true);
            Recomp.NoteBlock(ctx, 34322516u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322516u);
            {
                uint __addr = ctx.R13 - 24u;
                Memory.Write32(__addr + 0, ctx.R3); Memory.Write32(__addr + 4, ctx.R4); Memory.Write32(__addr + 8, ctx.R5); Memory.Write32(__addr + 12, ctx.R6); Memory.Write32(__addr + 16, ctx.R7); Memory.Write32(__addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                ctx.R13 = __addr;
            }
            {
                uint __lhs22 = ctx.R0; uint __rhs19 = 0u; uint __res22 = __lhs22 + __rhs19;
                ctx.N = (int)__res22 < 0; ctx.Z = __res22 == 0; ctx.C = __res22 < __lhs22; ctx.V = ((int)((__lhs22 ^ __res22) & (__rhs19 ^ __res22)) < 0);
                ctx.R7 = __res22;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            // 34322525 is the return point 34322524 with the Thumb bit set; L0 is its resume
            // label.
            ctx.R14 = 34322525u;
            Recomp.PushActiveCall(34322524u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322524u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322496u, 2, true) + CPUTiming.FetchCycles(34322528u, 2, true);
            ctx.R4 = ctx.R7;
            // Stride from the first word and count from the second, both read from the pointer
            // FUN_02026E04 left in R0.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34322544u, true);
            goto L3;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322528u, 4, true);
            Recomp.NoteBlock(ctx, 34322532u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322532u);
            {
                uint __lhs23 = ctx.R4; uint __rhs20 = 0u; uint __res23 = __lhs23 + __rhs20;
                ctx.N = (int)__res23 < 0; ctx.Z = __res23 == 0; ctx.C = __res23 < __lhs23; ctx.V = ((int)((__lhs23 ^ __res23) & (__rhs20 ^ __res23)) < 0);
                ctx.R0 = __res23;
            }
            {
                uint __new20 = Loads.Word(ctx.R0);
                ctx.R1 = __new20;
            }
            {
                uint __new21 = Loads.Word(ctx.R1);
                ctx.R1 = __new21;
            }
            {
                uint __v_lr = ctx.R1;
                ctx.R14 = 34322541u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr, (__v_lr & 1u) != 0);
            }
            ctx.R14 = 34322541u;
            // Each element's own first word selects the function called for it, so elements can
            // reach different callees.
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322540u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322528u, 2, true);
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322528u, 2, true);
            ctx.Z = ctx.R5 == 0u;
            // Counts down from the loaded count, and each pass through L1 makes exactly one
            // indirect call.
            if (ctx.R5 != 0u)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34322532u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322528u, 3, true);
            {
                uint __lhs24 = ctx.R7; uint __rhs21 = 0u; uint __res24 = __lhs24 + __rhs21;
                ctx.N = (int)__res24 < 0; ctx.Z = __res24 == 0; ctx.C = __res24 < __lhs24; ctx.V = ((int)((__lhs24 ^ __res24) & (__rhs21 ^ __res24)) < 0);
                ctx.R0 = __res24;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34322555u;
            Recomp.PushActiveCall(34322554u);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // An unwind that cannot resume at 34322554 returns with the frame still on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322554u)) return;
        L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34322528u, 1, true);
            uint __v_lr192;
            {
                uint __addr = ctx.R13;
                // Restores the caller's R3-R7; the saved LR is kept aside to choose the exit.
                ctx.R3 = Memory.Read32(__addr + 0); ctx.R4 = Memory.Read32(__addr + 4); ctx.R5 = Memory.Read32(__addr + 8); ctx.R6 = Memory.Read32(__addr + 12); ctx.R7 = Memory.Read32(__addr + 16);
                __v_lr192 = Memory.Read32(__addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                ctx.R13 = __addr + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr192, (__v_lr192 & 1u) != 0);
                if ((__v_lr192 & ~1u) != __retInit)
                {
                    switch (__v_lr192 & ~1u)
                    {
                        case 34322532: goto L1;
                        case 34322540: goto L2;
                        case 34322544: goto L3;
                    }
                    // 34322518 to 34322555 bounds this body; unlabeled targets in that range raise
                    // an error, and other targets jump indirectly.
                    if ((__v_lr192 & ~1u) - 34322518u < 38u) throw Recomp.JumpError("FUN_020BB854", 34322554u, __v_lr192);
                    uint __lr192 = ctx.R14; Recomp.IndirectJump(ctx, __v_lr192); Recomp.TailJump(ctx, __lr192, __retInit);
                }
            }
            // The Thumb bit comes from bit 0 of the popped LR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__v_lr192 & 1u) << 5), 255);
        }
    }
}
