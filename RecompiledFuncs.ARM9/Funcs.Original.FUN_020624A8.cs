/*
 * Checks three word-sized slots in order: the words at offsets 0x70 and 0x40 from 0x0219C078, then
 * the word at offset 0x18 from 0x0219C0F8. For each nonzero slot it calls FUN_0206F49C with the
 * slot in R0 and the caller's R0 in R1. It returns the first slot whose call result is nonzero, or
 * 0 if no slot qualifies. R3, R4, R5 and R14 are pushed at R13 on entry and popped before each of
 * the four returns to the caller. Cycle costs are charged to Scheduler.Cycles block by block, and
 * six labels can be entered directly when a pending resume names their address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

// ReSharper disable All

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020624A8(RecompContext ctx)
            {
                NoteEntry(0x020624A8u);
                // Entry return address with the Thumb bit cleared. Each exit compares the popped
                // LR against it: a match is a normal return to the caller, and any other value is
                // redirected.
                var retAddress = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume that matches one of the six addresses jumps straight to its
                // label, skipping the push and the setup. R4, R5 and the 16-byte frame at R13 must
                // therefore already hold the values they had when that point was left. The checks
                // run in address order and stop at the first one taken.
                if (HasPendingResume && TakePendingResume(0x020624BAu))
                {
                    goto L_020624BA;
                }
                if (HasPendingResume && TakePendingResume(0x020624C2u))
                {
                    goto L_020624C2;
                }
                if (HasPendingResume && TakePendingResume(0x020624D0u))
                {
                    goto L_020624D0;
                }
                if (HasPendingResume && TakePendingResume(0x020624D8u))
                {
                    goto L_020624D8;
                }
                if (HasPendingResume && TakePendingResume(0x020624E6u))
                {
                    goto L_020624E6;
                }
                if (HasPendingResume && TakePendingResume(0x020624EEu))
                {
                    goto L_020624EE;
                }

                // The first block's fetch cost is charged before NoteBlock and the event check, so
                // an event that is due by this point is handled before any register or memory
                // change.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624A0u, 6, true);

                NoteBlock(ctx, 0x020624A8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020624A8u);
                }

                // Pushes R3, R4, R5 and LR as a 16-byte frame, with the lowest register at the
                // lowest address. Each return path below reads the same four offsets back and then
                // adds 16 to R13.
                ctx.R13 = ctx.R13 - 16;
                Memory.Write32(ctx.R13 + 0, ctx.R3);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Memory.Write32(ctx.R13 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);

                // The base address comes from a literal word, so its read is charged at the
                // literal's address while the value itself is set directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020624F4u);
                ctx.R5 = 0x0219C078u;

                // The argument is kept in R4 because R0 is overwritten by each slot load and each
                // call result. R1 is refilled from R4 before every call.
                ctx.R4 = ctx.R0;

                ctx.R0 = Loads.Word(ctx.R5 + 0x70u);
                var r0_020624b8 = ctx.R0;

                // Only Z is updated here. An empty first slot skips the call and moves on to the
                // second slot.
                ctx.Z = r0_020624b8 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624C2u, true);
                    goto L_020624C2;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624A0u, 3, true);
                // Adding zero copies R4 into R1 and sets flags as an adds would. For any value, C
                // and V come out false, and for R4 = 0, Z becomes true. Nothing reads these flags
                // before the call.
                var tmp1_020624c4 = ctx.R4;
                var tmp2_020624c4 = 0x0U;
                var res_020624c4 = tmp1_020624c4 + tmp2_020624c4;
                ctx.N = (res_020624c4 & 0x80000000U) != 0;
                ctx.Z = res_020624c4 == 0U;
                ctx.C = res_020624c4 < tmp1_020624c4;
                ctx.V = ((((tmp1_020624c4 ^ res_020624c4) & (tmp2_020624c4 ^ res_020624c4))) & 0x80000000U) !=
                        0;
                ctx.R1 = res_020624c4;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F49Cu, true);
                // Return address for the call, with bit 0 set to mark Thumb state. It is one more
                // than the address given to PushActiveCall and TryResumeAt, so 0x020624BB pairs
                // with 0x020624BA.
                ctx.R14 = 0x020624BBu;
                PushActiveCall(0x020624BAu);
                Funcs.FUN_0206F49C(ctx);
                PopActiveCall();
                // During unwinding this method returns at once and leaves its frame on the stack.
                // If TryResumeAt accepts this address, it carries on from the label below instead.
                if (IsUnwinding && !TryResumeAt(0x020624BAu))
                {
                    return;
                }
                L_020624BA:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624A0u, 2, true);
                // Compares the call result in R0 with zero. C is always true and V always false
                // for a compare with zero, and only Z picks the branch.
                var r0_020624cc = ctx.R0;
                var tmp1_020624cc = r0_020624cc;
                var tmp2_020624cc = 0x0U;
                var res_020624cc = tmp1_020624cc - tmp2_020624cc;
                ctx.N = (res_020624cc & 0x80000000U) != 0;
                ctx.Z = res_020624cc == 0U;
                ctx.C = tmp1_020624cc >= tmp2_020624cc;
                ctx.V = ((((tmp1_020624cc ^ tmp2_020624cc) & (tmp1_020624cc ^ res_020624cc))) & 0x80000000U) !=
                        0;
                if (ctx.Z)
                {
                    // A zero result falls through to the second slot without popping the frame.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624C2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020624A0u, 1, true) + 1 +
                                        CPUTiming.FetchCycles(0x020624C0u, 1, true);
                    // R0 is reloaded from the slot because it currently holds the call result, so
                    // the caller receives the slot's word, not what FUN_0206F49C returned.
                    ctx.R0 = Loads.Word(ctx.R5 + 0x70u);
                    var ldr_020624d8 = ctx.R13;
                    ctx.R3 = Memory.Read32(ldr_020624d8 + 0);
                    ctx.R4 = Memory.Read32(ldr_020624d8 + 4);
                    ctx.R5 = Memory.Read32(ldr_020624d8 + 8);
                    var lr = Memory.Read32(ldr_020624d8 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ldr_020624d8, 4, false);
                    ctx.R13 = ldr_020624d8 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 0x1U) != 0);
                    // A popped LR that differs from the entry R14 is treated as a jump target
                    // rather than a return. This method's own label addresses are taken locally,
                    // other addresses inside the method raise JumpError, and anything else goes
                    // through IndirectJump.
                    if ((lr & 0xFFFFFFFEu) != retAddress)
                    {
                        switch (lr & 0xFFFFFFFEu)
                        {
                            case 0x020624c2u:
                                goto L_020624C2;
                            case 0x020624d8u:
                                goto L_020624D8;
                            case 0x020624eeu:
                                goto L_020624EE;
                        }

                        // Unsigned subtraction folds the range check into one compare. For
                        // example, 0x020624B0 gives 6 and throws. An address below 0x020624AA
                        // wraps to a huge value and, like anything at 0x020624FC or above, is not
                        // caught here.
                        if ((lr & 0xFFFFFFFEu) - 0x020624aau < 0x52)
                        {
                            throw JumpError("FUN_020624A8", 0x020624C0u, lr);
                        }
                        // R14 is captured before IndirectJump runs, so TailJump receives the value
                        // it had at this point.
                        var indjmp_020624d4 = ctx.R14;
                        IndirectJump(ctx, lr);
                        TailJump(ctx, indjmp_020624d4, retAddress);
                    }

                    // The T bit (bit 5) is set from bit 0 of the return address, so the return
                    // lands in ARM or Thumb state as that bit says.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lr & 1U) << 5), 255);
                    return;
                }

                // Second slot, at offset 0x40 of the same base. R5 is reloaded so this label
                // behaves the same whether it is reached by fall-through, by a branch, by a resume
                // or from the LR switch.
                L_020624C2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624C0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020624F4u);
                ctx.R5 = 0x0219C078u;

                ctx.R0 = Loads.Word(ctx.R5 + 0x40u);
                var r0_020624d4 = ctx.R0;

                ctx.Z = r0_020624d4 == 0U;
                // As with the first slot, an empty slot skips the call entirely and goes on to the
                // third slot.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624D8u, true);
                    goto L_020624D8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624C0u, 3, true);
                var tmp1_020624dc = ctx.R4;
                var tmp2_020624dc = 0x0U;
                var res_020624dc = tmp1_020624dc + tmp2_020624dc;
                ctx.N = (res_020624dc & 0x80000000U) != 0;
                ctx.Z = res_020624dc == 0U;
                ctx.C = res_020624dc < tmp1_020624dc;
                ctx.V = ((((tmp1_020624dc ^ res_020624dc) & (tmp2_020624dc ^ res_020624dc))) & 0x80000000U) !=
                        0;
                ctx.R1 = res_020624dc;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F49Cu, true);
                ctx.R14 = 0x020624D1u;
                PushActiveCall(0x020624D0u);
                Funcs.FUN_0206F49C(ctx);
                PopActiveCall();
                // Same unwinding rule as the first call, paired with resume address 0x020624D0.
                if (IsUnwinding && !TryResumeAt(0x020624D0u))
                {
                    return;
                }
                L_020624D0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624C0u, 2, true);
                var r0_020624e4 = ctx.R0;
                var tmp1_020624e4 = r0_020624e4;
                var tmp2_020624e4 = 0x0U;
                var res_020624e4 = tmp1_020624e4 - tmp2_020624e4;
                ctx.N = (res_020624e4 & 0x80000000U) != 0;
                ctx.Z = res_020624e4 == 0U;
                ctx.C = tmp1_020624e4 >= tmp2_020624e4;
                ctx.V = ((((tmp1_020624e4 ^ tmp2_020624e4) & (tmp1_020624e4 ^ res_020624e4))) & 0x80000000U) !=
                        0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624D8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020624C0u, 2, true) + 1;
                    // As with the first slot, the slot word rather than the call result is
                    // returned.
                    ctx.R0 = Loads.Word(ctx.R5 + 0x40u);
                    var ldr_020624ec = ctx.R13;
                    ctx.R3 = Memory.Read32(ldr_020624ec + 0);
                    ctx.R4 = Memory.Read32(ldr_020624ec + 4);
                    ctx.R5 = Memory.Read32(ldr_020624ec + 8);
                    var lr = Memory.Read32(ldr_020624ec + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ldr_020624ec, 4, false);
                    ctx.R13 = ldr_020624ec + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 0x1U) != 0);
                    if ((lr & 0xFFFFFFFEu) != retAddress)
                    {
                        switch (lr & 0xFFFFFFFEu)
                        {
                            case 0x020624c2u:
                                goto L_020624C2;
                            case 0x020624d8u:
                                goto L_020624D8;
                            case 0x020624eeu:
                                goto L_020624EE;
                        }

                        if ((lr & 0xFFFFFFFEu) - 0x020624aau < 0x52)
                        {
                            // The address passed to JumpError is different on each of the four
                            // exit paths, which tells apart the exit that met the bad LR.
                            throw JumpError("FUN_020624A8", 0x020624D6u, lr);
                        }
                        var indjmp_020624ec = ctx.R14;
                        IndirectJump(ctx, lr);
                        TailJump(ctx, indjmp_020624ec, retAddress);
                    }

                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lr & 1U) << 5), 255);
                    return;
                }

                // Third slot, at offset 0x18 of a second base, 0x0219C0F8, which is taken from a
                // different literal address than the first two.
                L_020624D8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624C0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020624F8u);
                ctx.R5 = 0x0219C0F8u;

                ctx.R0 = Loads.Word(ctx.R5 + 0x18u);
                var r0_020624ec = ctx.R0;

                ctx.Z = r0_020624ec == 0U;
                // Only Z decides the branch. For a compare with zero, C is always true and V
                // always false.
                ctx.C = r0_020624ec >= 0U;
                ctx.V = ((((r0_020624ec ^ 0U) & (r0_020624ec ^ (uint)(r0_020624ec - 0U)))) & 0x80000000U) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624EEu, true);
                    goto L_020624EE;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624E0u, 3, true);
                var tmp1_020624f8 = ctx.R4;
                var tmp2_020624f8 = 0x0U;
                var res_020624f8 = tmp1_020624f8 + tmp2_020624f8;
                ctx.N = (res_020624f8 & 0x80000000U) != 0;
                ctx.Z = res_020624f8 == 0U;
                ctx.C = res_020624f8 < tmp1_020624f8;
                ctx.V = ((((tmp1_020624f8 ^ res_020624f8) & (tmp2_020624f8 ^ res_020624f8))) & 0x80000000U) !=
                        0;
                ctx.R1 = res_020624f8;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F49Cu, true);
                ctx.R14 = 0x020624E7u;
                PushActiveCall(0x020624E6u);
                Funcs.FUN_0206F49C(ctx);
                PopActiveCall();
                // Same unwinding rule as the earlier calls, paired with resume address 0x020624E6.
                if (IsUnwinding && !TryResumeAt(0x020624E6u))
                {
                    return;
                }
                L_020624E6:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624E0u, 2, true);
                var r0_02061be0 = ctx.R0;
                var tmp1_02061be0 = r0_02061be0;
                var tmp2_02061be0 = 0x0U;
                var res_02061be0 = tmp1_02061be0 - tmp2_02061be0;
                ctx.N = (res_02061be0 & 0x80000000U) != 0;
                ctx.Z = res_02061be0 == 0U;
                ctx.C = tmp1_02061be0 >= tmp2_02061be0;
                ctx.V = ((((tmp1_02061be0 ^ tmp2_02061be0) & (tmp1_02061be0 ^ res_02061be0))) & 0x80000000U) !=
                        0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020624EEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020624E0u, 2, true) + 1;
                    // Returns the third slot's word when the call accepted it.
                    ctx.R0 = Loads.Word(ctx.R5 + 0x18u);
                    var ldr_020624e8 = ctx.R13;
                    ctx.R3 = Memory.Read32(ldr_020624e8 + 0);
                    ctx.R4 = Memory.Read32(ldr_020624e8 + 4);
                    ctx.R5 = Memory.Read32(ldr_020624e8 + 8);
                    var lr = Memory.Read32(ldr_020624e8 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ldr_020624e8, 4, false);
                    ctx.R13 = ldr_020624e8 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 0x1U) != 0);
                    if ((lr & 0xFFFFFFFEu) != retAddress)
                    {
                        switch (lr & 0xFFFFFFFEu)
                        {
                            case 0x020624c2u:
                                goto L_020624C2;
                            case 0x020624d8u:
                                goto L_020624D8;
                            case 0x020624eeu:
                                goto L_020624EE;
                        }

                        if ((lr & 0xFFFFFFFEu) - 0x020624aau < 0x52)
                        {
                            throw JumpError("FUN_020624A8", 0x020624ECu, lr);
                        }
                        var indjmp_020624e8 = ctx.R14;
                        IndirectJump(ctx, lr);
                        TailJump(ctx, indjmp_020624e8, retAddress);
                    }

                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lr & 1U) << 5), 255);
                    return;
                }

                // Reached when every slot was zero or rejected by FUN_0206F49C. For example, slot
                // 0x70 zero, slot 0x40 nonzero with a zero result, and slot 0x18 zero gives a
                // return value of 0.
                L_020624EE:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020624E0u, 2, true) + 1;
                // Loading zero with flags sets Z and clears N, and leaves C and V as the last
                // compare set them.
                var res_020624ee = 0x0U;
                ctx.N = (res_020624ee & 0x80000000U) != 0;
                ctx.Z = res_020624ee == 0U;
                ctx.R0 = res_020624ee;
                var ldr_020624f0 = ctx.R13;
                ctx.R3 = Memory.Read32(ldr_020624f0 + 0);
                ctx.R4 = Memory.Read32(ldr_020624f0 + 4);
                ctx.R5 = Memory.Read32(ldr_020624f0 + 8);
                var lr_020624f0 = Memory.Read32(ldr_020624f0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldr_020624f0, 4, false);
                ctx.R13 = ldr_020624f0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_020624f0, (lr_020624f0 & 0x1U) != 0);
                // Same return handling as the three earlier exits, with 0x020624F0 passed to
                // JumpError if LR points inside this method but not at a label.
                if ((lr_020624f0 & 0xFFFFFFFEu) != retAddress)
                {
                    switch (lr_020624f0 & 0xFFFFFFFEu)
                    {
                        case 0x020624c2u:
                            goto L_020624C2;
                        case 0x020624d8u:
                            goto L_020624D8;
                        case 0x020624eeu:
                            goto L_020624EE;
                    }

                    if ((lr_020624f0 & 0xFFFFFFFEu) - 0x020624aau < 0x52)
                    {
                        throw JumpError("FUN_020624A8", 0x020624F0u, lr_020624f0);
                    }
                    var indjmp_02061bf4 = ctx.R14;
                    IndirectJump(ctx, lr_020624f0);
                    TailJump(ctx, indjmp_02061bf4, retAddress);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((lr_020624f0 & 1U) << 5), 255);
            }
        }
    }
}
