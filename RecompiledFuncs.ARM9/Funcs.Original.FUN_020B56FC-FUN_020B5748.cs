/*
 * Three methods emulate guest routines that tear down an object whose address arrives in R0,
 * tracking cycle cost through Scheduler and keeping guest registers in RecompContext. FUN_020B56FC
 * stores a fixed word at the object's offset 0, passes the word at offset 24 to FUN_020B5720 when
 * it is nonzero, clears that field, and then calls FUN_020250AC. FUN_020B5720 walks a run of
 * elements and calls, for each one, the function whose address is the first word of the table the
 * element's first word points to. FUN_020B5748 also stores a fixed word at offset 0, then hands
 * each nonzero word in five slots to FUN_020B5680 and zeroes that slot. All three return the
 * object pointer in R0 and rely on the same resume-and-unwind protocol around each call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object pointer in R0 and returns it in R0. R4 holds the pointer across
            /// both calls, which is why R4 is saved on entry and restored on exit.
            /// </summary>
            public static void FUN_020B56FC(RecompContext ctx)
            {
                // Every method begins with the same pattern: record entry, keep the caller's
                // return address, and then either resume at a call site or run from the start.
                Recomp.NoteEntry(34297596u);
                // Clearing bit 0 lets the exit code compare the popped return address with this
                // value whatever the caller's instruction-set bit was.
                uint __return_addr_0 = ctx.R14 & 4294967294u;
                // When an earlier unwind left a pending resume, control jumps to the label just
                // after the matching call instead of redoing the prologue and the work before it.
                // Each TakePendingResume value is the resume point pushed before one of this
                // method's calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34297614u))
                    {
                        goto L_02059D1E;
                    }
                    if (Recomp.TakePendingResume(34297618u))
                    {
                        goto L_02059D22;
                    }
                    if (Recomp.TakePendingResume(34297624u))
                    {
                        goto L_02059D28;
                    }
                }
                // Fetch cycles are charged before the event check, so a block whose cost crosses
                // NextEvent runs HandleEvents before its body executes.
                Scheduler.Cycles += CPUTiming.FetchCycles(34297568u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34297600u, 5, true);
                Recomp.NoteBlock(ctx, 34297596u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34297596u);
                }
                unchecked
                {
                    {
                        // Emulates a push of R4 and R14. The lower address takes R4 and the higher
                        // takes R14, and SP moves down by 8. The epilogue pops in the same layout.
                        uint __DEST_ADDR = ctx.R13;
                        uint __DEST = __DEST_ADDR - 8u;
                        Memory.Write32(__DEST + 0u, ctx.R4);
                        Memory.Write32(__DEST + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__DEST, 2, true);
                        ctx.R13 = __DEST_ADDR - 8u;
                        // R4 keeps the object pointer from here on; R0 is about to be overwritten.
                        ctx.R4 = ctx.R0;
                    }
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34297628u);
                // A fixed word is loaded and stored at offset 0 of the object. It is written
                // before any call, so both callees already see it.
                ctx.R0 = 34650396u;
                Memory.Write32(ctx.R4, ctx.R0);
                // R0 takes the word at offset 24. If it is nonzero, it becomes the argument to
                // FUN_020B5720.
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                unchecked
                {
                    {
                        uint __LHS = ctx.R0;
                        uint __RHS = 0U;
                        uint __DEST = __LHS - __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __LHS >= __RHS;
                        ctx.V = (int)((__LHS ^ __RHS) & (__LHS ^ __DEST)) < 0;
                    }
                }
                // A zero field skips both the call and the clearing store and goes straight to the
                // FUN_020250AC call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34297618u, true);
                    goto L_02059D22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297600u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297632u, true);
                // The link register is set to the resume point plus one. Bit 0 set marks a return
                // into Thumb code, which the callee's epilogue copies into the CPSR T bit.
                ctx.R14 = 34297615u;
                Recomp.PushActiveCall(34297614u);
                Funcs.FUN_020B5720(ctx);
                Recomp.PopActiveCall();
                // After a call, a running unwind ends this method unless TryResumeAt accepts this
                // call site, in which case execution continues at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297614u))
                {
                    return;
                }
                // Reached after FUN_020B5720 returns, or directly on a resume. It zeroes offset 24
                // so the field no longer refers to the handled data.
                L_02059D1E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297600u, 2, true);
                ctx.R0 = 0u;
                // R4 is used here rather than R0 because R0 now holds whatever FUN_020B5720
                // returned.
                Memory.Write32(ctx.R4 + 24u, ctx.R0);
                L_02059D22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297600u, 3, true);
                unchecked
                {
                    {
                        // Adding zero copies R4 into R0 and also sets the flags. It is the
                        // argument move for FUN_020250AC, and the flags it produces are not tested
                        // afterwards.
                        uint __LHS = ctx.R4;
                        uint __RHS = 0u;
                        uint __DEST = __LHS + __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __DEST < __LHS;
                        ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                        ctx.R0 = __DEST;
                    }
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
                ctx.R14 = 34297625u;
                Recomp.PushActiveCall(34297624u);
                // FUN_020250AC receives the object pointer in R0, on both the nonzero and the zero
                // path through offset 24.
                FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297624u))
                {
                    return;
                }
                // Resume label for the FUN_020250AC call. The extra cycle added here is charged on
                // top of the fetch cost.
                L_02059D28:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297600u, 2, true);
                unchecked
                {
                    {
                        // Copies R4 into R0 again, because FUN_020250AC may have replaced R0; the
                        // caller gets the same pointer it passed in.
                        uint __LHS = ctx.R4;
                        uint __RHS = 0u;
                        uint __DEST = __LHS + __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __DEST < __LHS;
                        ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                        ctx.R0 = __DEST;
                    }
                }
                unchecked
                {
                    {
                        // Emulates the pop of R4 and the return address from the 8 bytes the
                        // prologue pushed, then moves SP back up by 8.
                        uint ___SP = ctx.R13;
                        uint ___EA = ___SP;
                        ctx.R4 = Memory.Read32(___EA + 0u);
                        uint ___exit_addr = Memory.Read32(___EA + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(___EA, 2, false);
                        ctx.R13 = ___SP + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(___exit_addr, (___exit_addr & 1) != 0);
                        // A matching address is a normal return to the caller. Any other address
                        // is either a label in this method, which continues as a local jump, or a
                        // jump elsewhere.
                        if ((___exit_addr & ~1u) != __return_addr_0)
                        {
                            switch (___exit_addr & ~1u)
                            {
                                case 34297618u:
                                {
                                    goto L_02059D22;
                                }
                                default:
                                {
                                    // The unsigned subtraction tests whether the target lies
                                    // inside this method's own range. An address below the start
                                    // wraps to a huge value and fails the test. An address inside
                                    // the range that matches no label cannot be continued, so
                                    // JumpError is thrown.
                                    if ((___exit_addr & ~1u) - 34297598u < 34u)
                                    {
                                        throw Recomp.JumpError("FUN_020B56FC", 34297626u, ___exit_addr);
                                    }
                                    // For a target outside the method, the current R14 is kept.
                                    // IndirectJump runs the target, and TailJump then settles the
                                    // return using both that address and the original caller's
                                    // address.
                                    uint ___return_addr = ctx.R14;
                                    Recomp.IndirectJump(ctx, ___exit_addr);
                                    Recomp.TailJump(ctx, ___return_addr, __return_addr_0);
                                    break;
                                }
                            }
                        }
                        // The CPSR's T bit (bit 5, value 32) is taken from bit 0 of the return
                        // address.
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___exit_addr & 1u) << 5), 255);
                    }
                }
            }

            // xrefs: 020B56FC
            public static void FUN_020B5720(RecompContext ctx)
            {
                // Takes a pointer in R0, which FUN_020B56FC passes from its field at offset 24. R7
                // keeps this pointer for the whole method and is returned in R0.
                Recomp.NoteEntry(34297632u);
                uint __return_addr_0 = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34297640u))
                    {
                        goto L_02059D70;
                    }
                    if (Recomp.TakePendingResume(34297648u))
                    {
                        goto L_02059D94;
                    }
                    if (Recomp.TakePendingResume(34297656u))
                    {
                        goto L_02059DB0;
                    }
                    if (Recomp.TakePendingResume(34297660u))
                    {
                        goto L_02059DDA;
                    }
                    if (Recomp.TakePendingResume(34297670u))
                    {
                        goto L_02059DEE;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297632u, 4, true);
                Recomp.NoteBlock(ctx, 34297632u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34297632u);
                }
                unchecked
                {
                    {
                        // Pushes R3 to R7 and R14 as six words, lowest address first, and lowers
                        // SP by 24. The epilogue reloads them at the same offsets.
                        uint __DEST_ADDR = ctx.R13;
                        uint __DEST = __DEST_ADDR - 24u;
                        Memory.Write32(__DEST + 0u, ctx.R3);
                        Memory.Write32(__DEST + 4u, ctx.R4);
                        Memory.Write32(__DEST + 8u, ctx.R5);
                        Memory.Write32(__DEST + 12u, ctx.R6);
                        Memory.Write32(__DEST + 16u, ctx.R7);
                        Memory.Write32(__DEST + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__DEST, 6, true);
                        ctx.R13 = __DEST_ADDR - 24u;
                    }
                }
                unchecked
                {
                    {
                        // Adding zero both copies R0 into R7 and sets the flags. R0 itself is left
                        // as it was, so FUN_02026E04 receives the same pointer.
                        uint __LHS = ctx.R0;
                        uint __RHS = 0u;
                        uint __DEST = __LHS + __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __DEST < __LHS;
                        ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                        ctx.R7 = __DEST;
                    }
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297641u;
                Recomp.PushActiveCall(34297640u);
                // The value FUN_02026E04 returns in R0 is read as two words: a stride and an
                // element count.
                FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297640u))
                {
                    return;
                }
                L_02059D70:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297632u, 4, true);
                // The walk starts at the pointer passed in. R6 is the step added after each
                // element, and R5 is the number of elements left. For example, stride 16 and count
                // 3 visit R7, R7+16 and R7+32, and then stop.
                ctx.R4 = ctx.R7;
                // The loop entry jumps to the count test first, so a count of zero makes no
                // indirect calls at all.
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R5 = Loads.Word(ctx.R0 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297660u, true);
                goto L_02059DDA;
                // Loop body. Each pass checks for events, because the loop can run many times
                // before the method returns.
                L_02059D94:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297632u, 4, true);
                Recomp.NoteBlock(ctx, 34297648u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34297648u);
                }
                unchecked
                {
                    {
                        uint __LHS = ctx.R4;
                        uint __RHS = 0u;
                        uint __DEST = __LHS + __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __DEST < __LHS;
                        ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                        ctx.R0 = __DEST;
                    }
                }
                // Two loads: the element's first word is read as a pointer, and the word it points
                // to is the call target. R0 still holds the element address, so the callee
                // receives the element.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint ___jump_target = ctx.R1;
                ctx.R14 = 34297657u;
                unchecked
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(___jump_target, (___jump_target & 1) != 0);
                    ctx.R14 = 34297657u;
                    // The target is resolved at run time through LookupFunc, and bit 0 of the
                    // target decides the instruction set charged for the jump. The unwind check
                    // uses the resume point just after this call.
                    Recomp.LookupFunc(___jump_target).Invoke(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297656u))
                    {
                        return;
                    }
                }
                L_02059DB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297632u, 2, true);
                unchecked
                {
                    // Advances to the next element by the stride and decrements the remaining
                    // count. The test at the next label then decides whether the loop runs again.
                    ctx.R4 = ctx.R4 + ctx.R6;
                }
                unchecked
                {
                    ctx.R5 = ctx.R5 - 1u;
                }
                L_02059DDA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297632u, 2, true);
                {
                    // Only Z is updated, from R5 compared with zero. The loop repeats while the
                    // count is nonzero, so the count is never read as a signed value.
                    uint ___LHS = ctx.R5;
                    ctx.Z = ___LHS == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34297648u, true);
                    goto L_02059D94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297664u, 3, true);
                unchecked
                {
                    {
                        // After the loop, R0 is set back to the original pointer kept in R7.
                        // FUN_02026CE8 gets it as its argument, and it is also this method's
                        // return value, since the epilogue does not touch R0.
                        uint __LHS = ctx.R7;
                        uint __RHS = 0u;
                        uint __DEST = __LHS + __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __DEST < __LHS;
                        ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                        ctx.R0 = __DEST;
                    }
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34297671u;
                Recomp.PushActiveCall(34297670u);
                // FUN_02026CE8 is called once, whether or not any element was visited.
                FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297670u))
                {
                    return;
                }
                L_02059DEE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297664u, 1, true);
                unchecked
                {
                    {
                        uint ___SP = ctx.R13;
                        uint ___EA = ___SP;
                        ctx.R3 = Memory.Read32(___EA + 0u);
                        ctx.R4 = Memory.Read32(___EA + 4u);
                        ctx.R5 = Memory.Read32(___EA + 8u);
                        ctx.R6 = Memory.Read32(___EA + 12u);
                        ctx.R7 = Memory.Read32(___EA + 16u);
                        uint ___exit_addr = Memory.Read32(___EA + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(___EA, 6, false);
                        ctx.R13 = ___SP + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(___exit_addr, (___exit_addr & 1) != 0);
                        // Besides the caller's return address, the popped address may name the
                        // loop body, the resume point after the indirect call, or the count test;
                        // each of these resumes as a local jump.
                        if ((___exit_addr & ~1u) != __return_addr_0)
                        {
                            switch (___exit_addr & ~1u)
                            {
                                case 34297648u:
                                {
                                    goto L_02059D94;
                                }
                                case 34297656u:
                                {
                                    goto L_02059DB0;
                                }
                                case 34297660u:
                                {
                                    goto L_02059DDA;
                                }
                                default:
                                {
                                    // Here the range covers 38 bytes from just after the method's
                                    // start. An address inside it that matches none of the three
                                    // labels throws JumpError.
                                    if ((___exit_addr & ~1u) - 34297634u < 38u)
                                    {
                                        throw Recomp.JumpError("FUN_020B5720", 34297670u, ___exit_addr);
                                    }
                                    uint ___return_addr = ctx.R14;
                                    Recomp.IndirectJump(ctx, ___exit_addr);
                                    Recomp.TailJump(ctx, ___return_addr, __return_addr_0);
                                    break;
                                }
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___exit_addr & 1u) << 5), 255);
                    }
                }
            }

            /// <summary>
            /// Takes an object pointer in R0 and returns it in R0. It clears four 8-byte slots and
            /// one single word, calling FUN_020B5680 for each one that held a nonzero value.
            /// </summary>
            public static void FUN_020B5748(RecompContext ctx)
            {
                Recomp.NoteEntry(34297672u);
                uint __return_addr_0 = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34297684u))
                    {
                        goto L_02059E34;
                    }
                    if (Recomp.TakePendingResume(34297698u))
                    {
                        goto L_02059E7A;
                    }
                    if (Recomp.TakePendingResume(34297700u))
                    {
                        goto L_02059E80;
                    }
                    if (Recomp.TakePendingResume(34297720u))
                    {
                        goto L_02059E90;
                    }
                    if (Recomp.TakePendingResume(34297728u))
                    {
                        goto L_02059EAE;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297664u, 6, true);
                Recomp.NoteBlock(ctx, 34297672u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34297672u);
                }
                unchecked
                {
                    {
                        // Pushes the same six registers, with the same layout, as FUN_020B5720.
                        // R5, R6 and R7 carry state across the loop and the calls.
                        uint __DEST_ADDR = ctx.R13;
                        uint __DEST = __DEST_ADDR - 24u;
                        Memory.Write32(__DEST + 0u, ctx.R3);
                        Memory.Write32(__DEST + 4u, ctx.R4);
                        Memory.Write32(__DEST + 8u, ctx.R5);
                        Memory.Write32(__DEST + 12u, ctx.R6);
                        Memory.Write32(__DEST + 16u, ctx.R7);
                        Memory.Write32(__DEST + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__DEST, 6, true);
                        ctx.R13 = __DEST_ADDR - 24u;
                        // R5 keeps the object pointer. The slot addresses are all computed from
                        // it, and it is returned at the end.
                        ctx.R5 = ctx.R0;
                    }
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34297732u);
                // A fixed word is stored at offset 0 of the object, as FUN_020B56FC does with its
                // own constant. Offset 0 is not part of the slots cleared below.
                ctx.R0 = 34650340u;
                ctx.R4 = 0u;
                Memory.Write32(ctx.R5, ctx.R0);
                // R4 is the slot index, starting at 0. R7 is also set to 0 and is later stored
                // into each handled slot.
                ctx.R7 = ctx.R4;
                L_02059E34:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297664u, 5, true);
                Recomp.NoteBlock(ctx, 34297684u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34297684u);
                }
                unchecked
                {
                    // The index times 8 gives the slot offset. The word read is at R5 + index*8 +
                    // 4. For example, index 2 gives R6 = R5+16 and reads R5+20, so the four passes
                    // read offsets 4, 12, 20 and 28.
                    ctx.R0 = ctx.R4 << 3;
                }
                unchecked
                {
                    ctx.R6 = ctx.R5 + ctx.R0;
                }
                // The word goes straight into R0, so a nonzero value becomes the argument to
                // FUN_020B5680.
                ctx.R0 = Loads.Word(ctx.R6 + 4u);
                unchecked
                {
                    {
                        uint __LHS = ctx.R0;
                        uint __RHS = 0U;
                        uint __DEST = __LHS - __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __LHS >= __RHS;
                        ctx.V = (int)((__LHS ^ __RHS) & (__LHS ^ __DEST)) < 0;
                    }
                }
                // An empty slot skips both the call and the store and moves on to the next index.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34297700u, true);
                    goto L_02059E80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297664u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297472u, true);
                ctx.R14 = 34297699u;
                Recomp.PushActiveCall(34297698u);
                // R6 holds the slot address across this call, so the store after it can still
                // reach the slot.
                FUN_020B5680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297698u))
                {
                    return;
                }
                L_02059E7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 1, true);
                // Writes R7, which this method set to zero before the loop, into the slot's second
                // word once the call has returned.
                Memory.Write32(ctx.R6 + 4u, ctx.R7);
                L_02059E80:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 3, true);
                unchecked
                {
                    ctx.R4 = ctx.R4 + 1u;
                }
                unchecked
                {
                    {
                        // Only N and V are set from index minus 4. N different from V is the
                        // signed less-than condition. After index 3 the counter becomes 4, so 4−4
                        // gives N=0 and V=0 and the loop ends. After index 0 the counter is 1, and
                        // 1−4 is negative, so the loop repeats.
                        uint __LHS = ctx.R4;
                        uint __RHS = 4u;
                        uint __DEST = __LHS - __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.V = (int)((__LHS ^ __RHS) & (__LHS ^ __DEST)) < 0;
                    }
                }
                // The loop target is the check label, so each of the four passes can run pending
                // events.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34297684u, true);
                    goto L_02059E34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 5, true);
                ctx.R0 = ctx.R5;
                unchecked
                {
                    ctx.R0 = ctx.R0 + 132u;
                }
                // After the slots, the single word at offset 132 is handled the same way. If it is
                // nonzero, it is passed to FUN_020B5680 and then zeroed.
                ctx.R0 = Loads.Word(ctx.R0);
                unchecked
                {
                    {
                        uint __LHS = ctx.R0;
                        uint __RHS = 0U;
                        uint __DEST = __LHS - __RHS;
                        ctx.N = (__DEST >> 31) != 0u;
                        ctx.Z = __DEST == 0u;
                        ctx.C = __LHS >= __RHS;
                        ctx.V = (int)((__LHS ^ __RHS) & (__LHS ^ __DEST)) < 0;
                    }
                }
                // A zero word at offset 132 skips both the call and the clearing store and goes
                // straight to the exit.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34297728u, true);
                    goto L_02059EAE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297472u, true);
                ctx.R14 = 34297721u;
                Recomp.PushActiveCall(34297720u);
                FUN_020B5680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297720u))
                {
                    return;
                }
                L_02059E90:
                Scheduler.Cycles += CPUTiming.FetchCycles(34297696u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                unchecked
                {
                    ctx.R0 = ctx.R0 + 132u;
                }
                // A literal zero in R1 is stored here, not R7 as in the loop. The address is
                // rebuilt from R5 because R0 was used as the call argument.
                Memory.Write32(ctx.R0, ctx.R1);
                L_02059EAE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297728u, 2, true);
                {
                    // Adding zero copies the object pointer into R0 as the return value, and sets
                    // flags that nothing reads.
                    uint __LHS = ctx.R5;
                    uint __RHS = 0u;
                    uint __DEST = __LHS + __RHS;
                    ctx.N = (__DEST >> 31) != 0u;
                    ctx.Z = __DEST == 0u;
                    ctx.C = __DEST < __LHS;
                    ctx.V = (int)((__LHS ^ __DEST) & (__RHS ^ __DEST)) < 0;
                    ctx.R0 = __DEST;
                }
                unchecked
                {
                    {
                        uint ___SP = ctx.R13;
                        uint ___EA = ___SP;
                        ctx.R3 = Memory.Read32(___EA + 0u);
                        ctx.R4 = Memory.Read32(___EA + 4u);
                        ctx.R5 = Memory.Read32(___EA + 8u);
                        ctx.R6 = Memory.Read32(___EA + 12u);
                        ctx.R7 = Memory.Read32(___EA + 16u);
                        uint ___exit_addr = Memory.Read32(___EA + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(___EA, 6, false);
                        ctx.R13 = ___SP + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(___exit_addr, (___exit_addr & 1) != 0);
                        // The loop check, the next-index step and this exit block are the
                        // in-method labels that a popped address can resume at; the caller's
                        // address ends the method normally.
                        if ((___exit_addr & ~1u) != __return_addr_0)
                        {
                            switch (___exit_addr & ~1u)
                            {
                                case 34297684u:
                                {
                                    goto L_02059E34;
                                }
                                case 34297700u:
                                {
                                    goto L_02059E80;
                                }
                                case 34297728u:
                                {
                                    goto L_02059EAE;
                                }
                                default:
                                {
                                    // This method's guarded range is 62 bytes. A popped address
                                    // inside it that matches no label throws JumpError. Addresses
                                    // outside it are run through IndirectJump and TailJump.
                                    if ((___exit_addr & ~1u) - 34297674u < 62u)
                                    {
                                        throw Recomp.JumpError("FUN_020B5748", 34297730u, ___exit_addr);
                                    }
                                    uint ___return_addr = ctx.R14;
                                    Recomp.IndirectJump(ctx, ___exit_addr);
                                    Recomp.TailJump(ctx, ___return_addr, __return_addr_0);
                                    break;
                                }
                            }
                        }
                        // The same T-bit update as in FUN_020B56FC: bit 0 of the popped address
                        // decides the instruction set after the return.
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___exit_addr & 1u) << 5), 255);
                    }
                }
            }
        }
    }
}
