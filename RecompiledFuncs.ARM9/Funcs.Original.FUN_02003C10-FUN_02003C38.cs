/*
 * Runs three routines of the ARM9 program against a shared RecompContext. Each block adds its cost
 * to Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent.
 * FUN_02003C30 loads R3 with FUN_02003C38's address plus bit 0 and jumps there. FUN_02003C38
 * pushes R3 and R14, calls sixteen routines in a fixed order ending with FUN_02003C10, then pops
 * R3 and its return address. FUN_02003C10 keeps the word at 67108864+520 in R1 and stores 67108864
 * there, polls the halfword at 67108864+6 until it reads zero, then writes the old word back. Call
 * sites record a resume address, so an unwinding run can re-enter a method partway through via the
 * pending-resume checks at its top.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Works with R12 as a base and R1 as a saved word, and returns through R14. On exit,
            /// CPSR bit 5 is set from bit 0 of R14. R12 and R1 are assigned only on a fresh entry,
            /// so a resume at 0x02003C1C relies on them still holding the values set before the
            /// suspend.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void FUN_02003C10(RecompContext ctx)
            {
                // 0x02003C10
                Recomp.NoteEntry(33569808);
                // The return address with bit 0 cleared. A jump whose cleared target equals it is
                // treated as a plain return rather than dispatched indirectly.
                uint returnTarget = ctx.R14 & 4294967294u;
                // TakePendingResume is only called when a resume is pending. If it claims
                // 0x02003C1C, the setup block is skipped and execution enters the polling loop
                // directly.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33569820))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33569792, 3, false);
                    Recomp.NoteBlock(ctx, 33569808);
                    // Events are serviced before this block's load and store run, so they see the
                    // state as it stood at block entry.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 33569808);
                    }
                    // R12 = 67108864 (0x04000000) is the base for both the word at offset 520
                    // (0x208) and the halfword at offset 6.
                    ctx.R12 = 67108864u;
                    // The previous word at base+520 is kept in R1 so the exit path can write it
                    // back; until then the base value itself is stored in its place.
                    ctx.R1 = Loads.Word(ctx.R12 + 520u);
                    // 0x02003C18
                    Memory.Write32(ctx.R12 + 520u, ctx.R12);
                }
                // Polls until the halfword at base+6 reads zero. A nonzero value charges a taken
                // branch and goes round again; zero takes the exit path inside the loop body.
                while (true)
                {
                    // 0x02003C1C
                    Scheduler.Cycles += CPUTiming.FetchCycles(33569792, 1, false) + CPUTiming.FetchCycles(33569824, 2, false);
                    // Each pass notes the loop block and may run due events, so scheduled events
                    // are serviced between polls.
                    Recomp.NoteBlock(ctx, 33569820);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 33569820);
                    }
                    ctx.R0 = Loads.Halfword(ctx.R12 + 6u);
                    // 0x02003C1E
                    uint lhs = ctx.R0;
                    // Compares against zero: C is always set and V always clear because nothing is
                    // subtracted, so only Z decides the branch. For example, a halfword of 0 gives
                    // result 0 and Z true, which leads to the exit path; a halfword of 5 gives Z
                    // false and another pass.
                    uint rhs = 0u;
                    uint result = (uint)(lhs - rhs);
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)(((lhs ^ (rhs))) & ((lhs ^ result))) < 0;
                    // A nonzero value only charges the branch back to 0x02003C1C; the enclosing
                    // while loop performs the actual repeat.
                    if (!ctx.Z)
                    {
                        // 0x02003C20
                        Scheduler.Cycles += CPUTiming.JumpCycles(33569820, false);
                    }
                    else
                    {
                        // 0x02003C24
                        Scheduler.Cycles += CPUTiming.FetchCycles(33569824, 2, false);
                        // 0x02003C22
                        Memory.Write32(ctx.R12 + 520u, ctx.R1);
                        // Returns through R14 and charges the jump with bit 0 of the target passed
                        // to JumpCycles. If the cleared target equals returnTarget, the loop
                        // breaks. If it is 0x02003C1C, the loop restarts. If it falls inside this
                        // routine's own range, a jump error is raised. Anything else is dispatched
                        // indirectly and finished as a tail jump.
                        uint target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & 4294967294u) != returnTarget)
                        {
                            // A jump back to the loop start is handled by re-entering the while
                            // loop instead of leaving the method.
                            if ((target & 4294967294u) == 33569820u)
                            {
                                continue;
                            }
                            // 0x02003C28
                            if ((target & 4294967294u) - 33569810u < 30u)
                            {
                                throw Recomp.JumpError("FUN_02003C10", 33569836u, target);
                            }
                            // R14 is read before IndirectJump runs and then handed to TailJump
                            // together with returnTarget.
                            uint linkValue = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, linkValue, returnTarget);
                        }
                        // Reached after a normal return or a completed tail jump; both fall
                        // through to the CPSR update below the loop.
                        break;
                    }
                }
                // 0x02003C2C
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Sets R3 to 33569849, which is 0x02003C38 (33569848) plus 1, and jumps to it.
            /// Execution continues in FUN_02003C38 through IndirectJump unless that address is
            /// already this call's return target. On exit, CPSR bit 5 is set from bit 0 of R14.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void FUN_02003C30(RecompContext ctx)
            {
                // 0x02003C30
                Recomp.NoteEntry(33569840);
                uint returnTarget = ctx.R14 & 4294967294u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33569824, 2, true);
                Recomp.NoteBlock(ctx, 33569840);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33569840);
                }
                // Charges a word read at 0x02003C34 for loading the constant placed in R3.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33569844);
                ctx.R3 = 33569849u;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // Only the low-bit-cleared address 0x02003C38 is compared with returnTarget. The
                // unsigned test below rejects targets from 0x02003C32 to 0x02003C37 (33569842 plus
                // 6).
                if ((target & 4294967294u) != returnTarget)
                {
                    if ((target & 4294967294u) - 33569842u < 6u)
                    {
                        throw Recomp.JumpError("FUN_02003C30", 33569842u, target);
                    }
                    uint linkValue = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                // 0x02003C38
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves R3 and R14 on the stack, then calls sixteen routines in order. Each call has a
            /// resume label after it, so a pending resume lands right after the matching call with
            /// the stack frame already pushed. Finally it pops R3 and the saved R14, jumps there,
            /// and sets CPSR bit 5 from bit 0 of that popped value.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void FUN_02003C38(RecompContext ctx)
            {
                // 0x02003C38
                Recomp.NoteEntry(33569848);
                uint returnTarget = ctx.R14 & 4294967294u;
                // Checks each resume address in call order. The first one TakePendingResume
                // accepts jumps to the label after that call and skips the push, so the two saved
                // words must still be at R13 and R13+4.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33569854))
                    {
                        goto L_Resume_33569854;
                    }
                    if (Recomp.TakePendingResume(33569858))
                    {
                        goto L_Resume_33569858;
                    }
                    if (Recomp.TakePendingResume(33569862))
                    {
                        goto L_Resume_33569862;
                    }
                    if (Recomp.TakePendingResume(33569866))
                    {
                        goto L_Resume_33569866;
                    }
                    if (Recomp.TakePendingResume(33569870))
                    {
                        goto L_Resume_33569870;
                    }
                    if (Recomp.TakePendingResume(33569874))
                    {
                        goto L_Resume_33569874;
                    }
                    if (Recomp.TakePendingResume(33569878))
                    {
                        goto L_Resume_33569878;
                    }
                    if (Recomp.TakePendingResume(33569882))
                    {
                        goto L_Resume_33569882;
                    }
                    if (Recomp.TakePendingResume(33569886))
                    {
                        goto L_Resume_33569886;
                    }
                    if (Recomp.TakePendingResume(33569890))
                    {
                        goto L_Resume_33569890;
                    }
                    if (Recomp.TakePendingResume(33569894))
                    {
                        goto L_Resume_33569894;
                    }
                    if (Recomp.TakePendingResume(33569898))
                    {
                        goto L_Resume_33569898;
                    }
                    if (Recomp.TakePendingResume(33569902))
                    {
                        goto L_Resume_33569902;
                    }
                    if (Recomp.TakePendingResume(33569906))
                    {
                        goto L_Resume_33569906;
                    }
                    if (Recomp.TakePendingResume(33569910))
                    {
                        goto L_Resume_33569910;
                    }
                    if (Recomp.TakePendingResume(33569914))
                    {
                        goto L_Resume_33569914;
                    }
                }
                // Charges the block covering the push; the cost of the first call is added
                // separately just before it.
                Scheduler.Cycles += CPUTiming.FetchCycles(33569824, 3, true);
                Recomp.NoteBlock(ctx, 33569848);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33569848);
                }
                // 0x02003C3A
                uint stackPointer = ctx.R13;
                // Pushes two words below SP: R3 at SP-8 and R14 at SP-4. SP ends up pointing at
                // the saved R3, which is the layout the pop at the end reads back.
                uint pushBase = stackPointer - 8u;
                Memory.Write32(pushBase, ctx.R3);
                // 0x02003C3C
                Memory.Write32(pushBase + 4u, ctx.R14);
                // Subtracts from the running count the saving CPUTiming reports for the two
                // consecutive stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = stackPointer - 8u;
                // 0x02003C3E
                Scheduler.Cycles += CPUTiming.JumpCycles(33578800, true);
                // Each call sets R14 to the call's resume address with bit 0 set (33569855 =
                // 33569854 + 1). It registers that resume address as the active call around the
                // callee, so an unwind can later find this point.
                ctx.R14 = 33569855u;
                Recomp.PushActiveCall(33569854);
                // call(0x02003C40)
                Funcs.FUN_02005F30(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt(33569854) returns false, the method
                // returns without running the remaining calls. If it returns true, or no unwind is
                // running, execution continues with the next call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569854))
                {
                    return;
                }
                
            // Resume entry after the first call. Every later label follows the same pattern with
            // its own address, each 4 more than the previous one.
            L_Resume_33569854:
                // 0x02003C44
                Scheduler.Cycles += CPUTiming.FetchCycles(33569824, 1, true) + CPUTiming.FetchCycles(33569856, 1, true);
                // 0x02003C46
                Scheduler.Cycles += CPUTiming.JumpCycles(33569916, true);
                // Same call pattern as above: 33569859 is 33569858 + 1, and 33569858 is both the
                // pushed active call and the resume label.
                ctx.R14 = 33569859u;
                Recomp.PushActiveCall(33569858);
                // call(0x02003C48)
                Funcs.FUN_02003C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569858))
                {
                    return;
                }
                
            L_Resume_33569858:
                // 0x02003C4C
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C4A
                Scheduler.Cycles += CPUTiming.JumpCycles(33565948, true);
                ctx.R14 = 33569863u;
                Recomp.PushActiveCall(33569862);
                // call(0x02003C4E)
                Funcs.FUN_02002CFC(ctx);
                Recomp.PopActiveCall();
                // The same unwind check repeats after every call, so an unwind stops at the first
                // call site whose address TryResumeAt accepts.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569862))
                {
                    return;
                }
                
            L_Resume_33569862:
                // 0x02003C52
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C50
                Scheduler.Cycles += CPUTiming.JumpCycles(33570092, true);
                ctx.R14 = 33569867u;
                Recomp.PushActiveCall(33569866);
                // call(0x02003C54)
                Funcs.FUN_02003D2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569866))
                {
                    return;
                }
                
            L_Resume_33569866:
                // 0x02003C58
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C56
                Scheduler.Cycles += CPUTiming.JumpCycles(33565488, true);
                ctx.R14 = 33569871u;
                Recomp.PushActiveCall(33569870);
                // call(0x02003C5A)
                Funcs.FUN_02002B30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569870))
                {
                    return;
                }
                
            L_Resume_33569870:
                // 0x02003C5E
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C5C
                Scheduler.Cycles += CPUTiming.JumpCycles(33565832, true);
                ctx.R14 = 33569875u;
                Recomp.PushActiveCall(33569874);
                // call(0x02003C60)
                Funcs.FUN_02002C88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569874))
                {
                    return;
                }
                
            L_Resume_33569874:
                // 0x02003C64
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C62
                Scheduler.Cycles += CPUTiming.JumpCycles(33571132, true);
                ctx.R14 = 33569879u;
                Recomp.PushActiveCall(33569878);
                // call(0x02003C66)
                Funcs.FUN_0200413C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569878))
                {
                    return;
                }
                
            L_Resume_33569878:
                // 0x02003C6A
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C68
                Scheduler.Cycles += CPUTiming.JumpCycles(33576036, true);
                ctx.R14 = 33569883u;
                Recomp.PushActiveCall(33569882);
                // call(0x02003C6C)
                Funcs.FUN_02005464(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569882))
                {
                    return;
                }
                
            L_Resume_33569882:
                // 0x02003C70
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 2, true);
                // 0x02003C6E
                Scheduler.Cycles += CPUTiming.JumpCycles(33572576, true);
                // The eighth of the sixteen calls; the return-address value keeps rising by 4 per
                // call.
                ctx.R14 = 33569887u;
                Recomp.PushActiveCall(33569886);
                // call(0x02003C72)
                Funcs.FUN_020046E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569886))
                {
                    return;
                }
                
            L_Resume_33569886:
                // 0x02003C74
                Scheduler.Cycles += CPUTiming.FetchCycles(33569856, 1, true) + CPUTiming.FetchCycles(33569888, 1, true);
                // 0x02003C76
                Scheduler.Cycles += CPUTiming.JumpCycles(33573728, true);
                ctx.R14 = 33569891u;
                Recomp.PushActiveCall(33569890);
                // call(0x02003C78)
                Funcs.FUN_02004B60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569890))
                {
                    return;
                }
                
            L_Resume_33569890:
                // 0x02003C7C
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C7A
                Scheduler.Cycles += CPUTiming.JumpCycles(33567112, true);
                ctx.R14 = 33569895u;
                Recomp.PushActiveCall(33569894);
                // call(0x02003C7E)
                Funcs.FUN_02003188(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569894))
                {
                    return;
                }
                
            L_Resume_33569894:
                // 0x02003C82
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C80
                Scheduler.Cycles += CPUTiming.JumpCycles(33573432, false);
                ctx.R14 = 33569899u;
                Recomp.PushActiveCall(33569898);
                // call(0x02003C84)
                Funcs.FUN_02004A38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569898))
                {
                    return;
                }
                
            L_Resume_33569898:
                // 0x02003C88
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C86
                Scheduler.Cycles += CPUTiming.JumpCycles(33739260, true);
                ctx.R14 = 33569903u;
                Recomp.PushActiveCall(33569902);
                // call(0x02003C8A)
                Funcs.FUN_0202D1FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569902))
                {
                    return;
                }
                
            L_Resume_33569902:
                // 0x02003C8E
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C8C
                Scheduler.Cycles += CPUTiming.JumpCycles(33593508, true);
                ctx.R14 = 33569907u;
                Recomp.PushActiveCall(33569906);
                // call(0x02003C90)
                Funcs.FUN_020098A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569906))
                {
                    return;
                }
                
            L_Resume_33569906:
                // 0x02003C94
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C92
                Scheduler.Cycles += CPUTiming.JumpCycles(33589264, true);
                ctx.R14 = 33569911u;
                Recomp.PushActiveCall(33569910);
                // call(0x02003C96)
                Funcs.FUN_02008810(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569910))
                {
                    return;
                }
                
            L_Resume_33569910:
                // 0x02003C9A
                Scheduler.Cycles += CPUTiming.FetchCycles(33569888, 2, true);
                // 0x02003C98
                Scheduler.Cycles += CPUTiming.JumpCycles(33569808, false);
                // The last call goes to FUN_02003C10 in this file, which waits for the halfword at
                // 0x04000006 to read zero before returning here.
                ctx.R14 = 33569915u;
                Recomp.PushActiveCall(33569914);
                // call(0x02003C9C)
                Funcs.FUN_02003C10(ctx);
                Recomp.PopActiveCall();
                // After this check, only the pop and return remain. A resume at 33569914 therefore
                // goes straight to unwinding the stack frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33569914))
                {
                    return;
                }
                
            L_Resume_33569914:
                // 0x02003CA0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33569888, 1, true);
                // Pops the frame pushed on entry: R3 from SP and the saved R14 from SP+4 as the
                // jump target. The following SP += 8 restores SP's entry value only if the callees
                // left SP balanced.
                uint savedStackPointer = ctx.R13;
                uint popBase = savedStackPointer;
                ctx.R3 = Memory.Read32(popBase);
                uint target = Memory.Read32(popBase + 4u);
                // Mirrors the push: it subtracts from the running count the saving CPUTiming
                // reports for the two consecutive reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = savedStackPointer + 8u;
                // 0x02003CA2
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to returnTarget returns normally. Targets from 0x02003C3A to
                // 0x02003C7B (33569850 plus 66) raise a jump error. Other targets go through
                // IndirectJump and TailJump. In every non-throwing case, CPSR bit 5 is then set
                // from bit 0 of the popped target.
                if ((target & 4294967294u) != returnTarget)
                {
                    if ((target & 4294967294u) - 33569850u < 66u)
                    {
                        throw Recomp.JumpError("FUN_02003C38", 33569914u, target);
                    }
                    uint linkValue = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                // 0x02003CA6
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255);
            }
        }
    }
}
