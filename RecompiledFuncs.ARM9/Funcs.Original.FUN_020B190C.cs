/*
 * Runs an ARM function against a RecompContext whose registers and flags are in the context and
 * whose stack is in emulated memory. It reserves a 32-byte frame by storing R1–R7 and the return
 * address, asks FUN_020A52C4 to fill the frame slot at SP+8, and then makes two indirect calls
 * through a table reached from that slot. FUN_020A5080 and FUN_020A532C choose the argument passed
 * to the second of those calls. Each direct call is bracketed by PushActiveCall/PopActiveCall and
 * followed by an unwinding check, and labels L0–L15 let a pending resume re-enter mid-function.
 * Every exit reloads the frame and either returns, jumps back to a label here, or hands off
 * through IndirectJump and TailJump, while cycle costs accumulate in Scheduler.Cycles as each
 * block runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 carries the value kept in R5 and passed to every later call. On the path through both
        /// indirect calls, R0 is 1 on return. The three early exits after FUN_020A5B64 leave R0 as
        /// that call left it.
        /// </summary>
        public static void FUN_020B190C(RecompContext ctx)
        {
            Recomp.NoteEntry(34281740);
            // Bit 0 of R14 only marks the caller's instruction set, so it is cleared here. Each
            // exit masks its popped return address the same way and compares it with this value to
            // tell an ordinary return from any other jump.
            uint entryReturn = ctx.R14 & 0xFFFFFFFEU;
            // When resuming, each TakePendingResume probes one address and jumps to the matching
            // label, skipping the prologue. For example, 34281762 resumes at L0, just after the
            // FUN_020A52C4 call. If none match, execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34281762U)) goto L0;
                if (Recomp.TakePendingResume(34281774U)) goto L1;
                if (Recomp.TakePendingResume(34281776U)) goto L2;
                if (Recomp.TakePendingResume(34281784U)) goto L3;
                if (Recomp.TakePendingResume(34281796U)) goto L4;
                if (Recomp.TakePendingResume(34281798U)) goto L5;
                if (Recomp.TakePendingResume(34281810U)) goto L6;
                if (Recomp.TakePendingResume(34281816U)) goto L7;
                if (Recomp.TakePendingResume(34281830U)) goto L8;
                if (Recomp.TakePendingResume(34281846U)) goto L9;
                if (Recomp.TakePendingResume(34281850U)) goto L10;
                if (Recomp.TakePendingResume(34281854U)) goto L11;
                if (Recomp.TakePendingResume(34281862U)) goto L12;
                if (Recomp.TakePendingResume(34281864U)) goto L13;
                if (Recomp.TakePendingResume(34281876U)) goto L14;
                if (Recomp.TakePendingResume(34281884U)) goto L15;
            }
            // Charges the fetch cost of the entry block before it runs. NoteBlock records the
            // block, and once Cycles has reached NextEvent, pending scheduler events are handled
            // before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281728, 10, true) + CPUTiming.FetchCycles(34281760, 1, true);
            Recomp.NoteBlock(ctx, 34281740);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34281740);
            }
            // Prologue: R1–R7 and R14 go to SP−32..SP−4 in ascending order, and SequentialSaving
            // takes back the discount for an 8-word burst. The slots are later reused as locals:
            // SP+8, SP+4 and SP+0 receive outputs of calls, so the epilogues reload R1–R3 from
            // those slots rather than restoring their entry values.
            uint spEntry = ctx.R13;
            uint pushBase = (uint)(spEntry - 32);
            Memory.Write32(pushBase, ctx.R1);
            Memory.Write32((uint)(pushBase + 4), ctx.R2);
            Memory.Write32((uint)(pushBase + 8), ctx.R3);
            Memory.Write32((uint)(pushBase + 12), ctx.R4);
            Memory.Write32((uint)(pushBase + 16), ctx.R5);
            Memory.Write32((uint)(pushBase + 20), ctx.R6);
            Memory.Write32((uint)(pushBase + 24), ctx.R7);
            Memory.Write32((uint)(pushBase + 28), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 8, true);
            // SP is lowered only after the stores, so the frame occupies SP..SP+31 for the rest of
            // the function.
            ctx.R13 = (uint)(spEntry - 32);
            // Arguments for FUN_020A52C4: R1 = 1, R2 = SP+8 as an output slot, and R3 = 2 << 30 =
            // 0x80000000.
            ctx.R3 = 2U;
            ctx.R6 = 0U;
            ctx.R1 = 1U;
            ctx.R2 = ctx.R13 + 8U;
            ctx.R3 = ctx.R3 << 30;
            // Copies R0 into R5 as a flag-setting add of zero; with a zero addend, C and V always
            // come out false. R5 keeps this value for every later call.
            uint r0In = ctx.R0;
            uint result_53 = 0U + r0In;
            ctx.C = result_53 < r0In;
            ctx.V = (int)((r0In ^ result_53) & (uint)((int)0 ^ (int)result_53)) < 0;
            ctx.R5 = result_53;
            // Clears the SP+8 slot (R6 is 0) before FUN_020A52C4 receives its address, so the slot
            // holds 0 unless that call writes it.
            Memory.Write32(ctx.R13 + 8U, ctx.R6);
            // R7 = 1 and R6 = 0 stay live across the calls below, as ARM callees keep R4–R7. They
            // later supply the 0 or 1 chosen at L9 and L10.
            uint result_60 = 1U;
            ctx.N = ((int)(result_60)) < 0;
            ctx.Z = (result_60) == 0;
            ctx.R7 = result_60;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980, true);
            // The return address is 34281762 + 1; bit 0 marks Thumb code. PushActiveCall records
            // the call site so an unwind can name where to resume.
            ctx.R14 = 34281763U;
            Recomp.PushActiveCall(34281762);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt(34281762) is false, this frame
            // returns without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281762))
            {
                return;
            }
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281760, 2, true);
            // Compares R0 with 0. C is always set, and N == V means R0 is non-negative as a signed
            // value: 0 or 5 go to L2, while 0xFFFFFFFF (N=1, V=0) falls through to an early exit.
            uint result_73 = ctx.R0;
            uint result_77 = result_73 - 0U;
            ctx.N = ((int)(result_77)) < 0;
            ctx.Z = (result_77) == 0;
            ctx.C = result_73 >= 0U;
            ctx.V = (int)((result_73 ^ 0U) & (result_73 ^ result_77)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281776, true);
                goto L2;
            }

            // R0 was negative, so R1 gets a fixed address constant and R0 gets the saved R5 before
            // FUN_020A5B64. The function then exits with whatever R0 that call left.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281760, 4, true) + CPUTiming.ReadWordCycles(34281888);
            ctx.R1 = 34647288U;

            uint r5Arg1 = ctx.R5;
            uint result_150 = 0U + r5Arg1;
            ctx.N = ((int)(result_150)) < 0;
            ctx.Z = (result_150) == 0;
            ctx.C = result_150 < r5Arg1;
            ctx.V = (int)((r5Arg1 ^ result_150) & (uint)((int)0 ^ (int)result_150)) < 0;
            ctx.R0 = result_150;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
            ctx.R14 = 34281775U;
            Recomp.PushActiveCall(34281774);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281774))
            {
                return;
            }
            L1:;
            // Epilogue, shared in form by all four exits: reloads R1–R7 and the return word from
            // SP..SP+28, adds the pop's extra cycle, and releases the 32-byte frame.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281760, 1, true);
            uint spExit1 = ctx.R13;
            uint result_171 = spExit1;
            ctx.R1 = Memory.Read32(result_171);
            ctx.R2 = Memory.Read32((uint)(result_171 + 4));
            ctx.R3 = Memory.Read32((uint)(result_171 + 8));
            ctx.R4 = Memory.Read32((uint)(result_171 + 12));
            ctx.R5 = Memory.Read32((uint)(result_171 + 16));
            ctx.R6 = Memory.Read32((uint)(result_171 + 20));
            ctx.R7 = Memory.Read32((uint)(result_171 + 24));
            uint ret_206 = Memory.Read32((uint)(result_171 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(result_171, 8, false);
            ctx.R13 = spExit1 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_206, (ret_206 & 1U) != 0U);
            uint savedLr1;
            uint result_211;
            // A popped address equal to the entry return, ignoring bit 0, is an ordinary return;
            // any other value is treated as a jump target.
            if ((ret_206 & 0xFFFFFFFEU) != entryReturn)
            {
                result_211 = ret_206 & 0xFFFFFFFEU;
                // Masked targets that match a label go back into this function, with three nested
                // ranges splitting the label set at 34281846 and 34281854. Example: a popped
                // 34281799 masks to 34281798 and continues at L5.
                if (result_211 <= 34281846)
                {
                    switch (result_211)
                    {
                    case 34281776:
                        goto L2;
                    case 34281784:
                        goto L3;
                    case 34281798:
                        goto L5;
                    case 34281846:
                        goto L9;
                    }
                }
                else if (result_211 <= 34281854)
                {
                    switch (result_211)
                    {
                    case 34281850:
                        goto L10;
                    case 34281854:
                        goto L11;
                    }
                }
                else
                {
                    switch (result_211)
                    {
                    case 34281864:
                        goto L13;
                    case 34281876:
                        goto L14;
                    }
                }

                // Unsigned subtraction makes this a single check for 34281742 ≤ target < 34281900.
                // Any address in that span that is not one of the labels above raises JumpError.
                // Addresses below 34281742 wrap to large values and take the else branch.
                if ((ret_206 & 0xFFFFFFFEU) - 34281742 < 158)
                {
                    throw Recomp.JumpError("FUN_020B190C", 34281774U, ret_206);
                }
                else
                {
                    // Targets outside the span run through IndirectJump, and TailJump then
                    // receives the R14 saved just before, together with the entry return.
                    savedLr1 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_206);
                    Recomp.TailJump(ctx, savedLr1, entryReturn);
                }
            }

            // (the return address << 5) & 0x20 moves bit 0 of the return address into CPSR bit 5.
            // For example, an odd return address such as 34281775 sets 0x20, and an even one
            // clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)(((int)(ret_206) << 5) & 0x20U), 0xFF);
            return;
            L2:;

            // L2 is reached when FUN_020A52C4 returned non-negative. It loads the pointer left in
            // SP+8, then the table address stored at that pointer's first word, then the table
            // entry at offset 24.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281760, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24U);

            uint handler1 = ctx.R1;
            ctx.R14 = 34281785U;
            Scheduler.Cycles += CPUTiming.JumpCycles(handler1, (handler1 & 1U) != 0U);
            ctx.R14 = 34281785U;
            // Calls the loaded entry with R0 still the SP+8 pointer. LookupFunc maps the emulated
            // address to a callable, and R14 is 34281784 + 1 for the resume check that follows.
            Recomp.LookupFunc(handler1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281784))
            {
                return;
            }
            L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281760, 2, true);
            uint result_272 = ctx.R0;
            uint result_275 = result_272 - 0U;
            ctx.Z = (result_275) == 0;
            // A non-zero result from the handler continues at L5. Zero takes a second early exit,
            // which calls FUN_020A5B64 with another address constant and returns.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281798, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34281760, 2, true) + CPUTiming.FetchCycles(34281792, 2, true) + CPUTiming.ReadWordCycles(34281892);
            ctx.R1 = 34647305U;

            uint r5Arg2 = ctx.R5;
            uint result_254 = 0U + r5Arg2;
            ctx.N = ((int)(result_254)) < 0;
            ctx.Z = (result_254) == 0;
            ctx.C = result_254 < r5Arg2;
            ctx.V = (int)((r5Arg2 ^ result_254) & (uint)((int)0 ^ (int)result_254)) < 0;
            ctx.R0 = result_254;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
            ctx.R14 = 34281797U;
            Recomp.PushActiveCall(34281796);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281796))
            {
                return;
            }
            L4:;
            // Second exit, with the same layout and dispatch as the first; here JumpError names
            // call site 34281796.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281792, 1, true);
            uint spExit2 = ctx.R13;
            uint result_276 = spExit2;
            ctx.R1 = Memory.Read32(result_276);
            ctx.R2 = Memory.Read32((uint)(result_276 + 4));
            ctx.R3 = Memory.Read32((uint)(result_276 + 8));
            ctx.R4 = Memory.Read32((uint)(result_276 + 12));
            ctx.R5 = Memory.Read32((uint)(result_276 + 16));
            ctx.R6 = Memory.Read32((uint)(result_276 + 20));
            ctx.R7 = Memory.Read32((uint)(result_276 + 24));
            uint ret_311 = Memory.Read32((uint)(result_276 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(result_276, 8, false);
            ctx.R13 = spExit2 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_311, (ret_311 & 1U) != 0U);
            uint savedLr2;
            uint result_316;
            if ((ret_311 & 0xFFFFFFFEU) != entryReturn)
            {
                result_316 = ret_311 & 0xFFFFFFFEU;
                if (result_316 <= 34281846)
                {
                    switch (result_316)
                    {
                    case 34281776:
                        goto L2;
                    case 34281784:
                        goto L3;
                    case 34281798:
                        goto L5;
                    case 34281846:
                        goto L9;
                    }
                }
                else if (result_316 <= 34281854)
                {
                    switch (result_316)
                    {
                    case 34281850:
                        goto L10;
                    case 34281854:
                        goto L11;
                    }
                }
                else
                {
                    switch (result_316)
                    {
                    case 34281864:
                        goto L13;
                    case 34281876:
                        goto L14;
                    }
                }

                if ((ret_311 & 0xFFFFFFFEU) - 34281742 < 158)
                {
                    throw Recomp.JumpError("FUN_020B190C", 34281796U, ret_311);
                }
                else
                {
                    savedLr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_311);
                    Recomp.TailJump(ctx, savedLr2, entryReturn);
                }
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)(((int)(ret_311) << 5) & 0x20U), 0xFF);
            return;
            L5:;

            // L5 queries FUN_020A5080 with R0 = R5, R1 = 2 and output pointer R2 = SP+4, the
            // saved-R2 slot that L13 later reads as R1. R4 = 2 is the default argument for the
            // second handler call.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281792, 6, true);
            uint r5Arg3 = ctx.R5;
            uint result_347 = 0U + r5Arg3;
            ctx.C = result_347 < r5Arg3;
            ctx.V = (int)((r5Arg3 ^ result_347) & (uint)((int)0 ^ (int)result_347)) < 0;
            ctx.R0 = result_347;
            ctx.R1 = 2U;
            ctx.R2 = ctx.R13 + 4U;
            uint result_351 = 2U;
            ctx.N = ((int)(result_351)) < 0;
            ctx.Z = (result_351) == 0;
            ctx.R4 = result_351;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = 34281811U;
            Recomp.PushActiveCall(34281810);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281810))
            {
                return;
            }
            L6:;
            // FUN_020A532C gets the same R5 value, and its R0 result decides whether a second
            // FUN_020A5080 query is needed.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281792, 3, true);
            uint r5Arg4 = ctx.R5;
            uint result_355 = 0U + r5Arg4;
            ctx.N = ((int)(result_355)) < 0;
            ctx.Z = (result_355) == 0;
            ctx.C = result_355 < r5Arg4;
            ctx.V = (int)((r5Arg4 ^ result_355) & (uint)((int)0 ^ (int)result_355)) < 0;
            ctx.R0 = result_355;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 34281817U;
            Recomp.PushActiveCall(34281816);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281816))
            {
                return;
            }
            L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281792, 2, true);
            // Compares the result with 2, where Z or N != V means signed ≤ 2. Results of 2 or 0 go
            // straight to L13 with R4 still 2. A result of 3 (difference 1, flags clear) falls
            // through.
            uint result_372 = ctx.R0;
            uint result_375 = result_372 - 2U;
            ctx.N = ((int)(result_375)) < 0;
            ctx.Z = (result_375) == 0;
            ctx.V = (int)((result_372 ^ 2U) & (result_372 ^ result_375)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281864, true);
                goto L13;
            }

            // For a result above 2, FUN_020A5080 is asked again, now with R1 = 3 and the output at
            // SP, the saved-R1 slot.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281792, 2, true) + CPUTiming.FetchCycles(34281824, 3, true);
            uint r5Arg5 = ctx.R5;
            uint result_386 = 0U + r5Arg5;
            ctx.C = result_386 < r5Arg5;
            ctx.V = (int)((r5Arg5 ^ result_386) & (uint)((int)0 ^ (int)result_386)) < 0;
            ctx.R0 = result_386;
            uint result_390 = 3U;
            ctx.N = ((int)(result_390)) < 0;
            ctx.Z = (result_390) == 0;
            ctx.R1 = result_390;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = 34281831U;
            Recomp.PushActiveCall(34281830);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281830))
            {
                return;
            }
            L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 3, true);
            // The word written at SP selects R4: 98 keeps 2, 99 goes to L9 for 0, and 101 goes to
            // L10 for 1. Any other value, such as 100, goes to L11 and exits without the second
            // handler call.
            ctx.R0 = Loads.Word(ctx.R13);
            uint result_403 = ctx.R0 - 98U;
            ctx.Z = (result_403) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281864, true);
                goto L13;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 2, true);
            uint result_410 = ctx.R0 - 99U;
            ctx.Z = (result_410) == 0;
            if (ctx.Z)
            {
                // The 99 case adds only the branch cost, then leaves the if and runs L9.
                Scheduler.Cycles += CPUTiming.JumpCycles(34281846, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 2, true);
                uint result_417 = ctx.R0 - 101U;
                ctx.Z = (result_417) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34281850, true);
                    goto L10;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281854, true);
                goto L11;
            }
            L9:;

            Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 2, true);
            // R6 still holds the 0 set in the prologue.
            ctx.R4 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34281864, true);
            goto L13;
            L10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 2, true);
            // R7 still holds the 1 set in the prologue.
            ctx.R4 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34281864, true);
            goto L13;
            L11:;

            // Third early exit, following the same pattern as the one after L0 with its own
            // address constant; it returns with the R0 from FUN_020A5B64.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281824, 1, true) + CPUTiming.FetchCycles(34281856, 3, true) + CPUTiming.ReadWordCycles(34281896);
            ctx.R1 = 34647390U;

            uint r5Arg6 = ctx.R5;
            uint result_455 = 0U + r5Arg6;
            ctx.N = ((int)(result_455)) < 0;
            ctx.Z = (result_455) == 0;
            ctx.C = result_455 < r5Arg6;
            ctx.V = (int)((r5Arg6 ^ result_455) & (uint)((int)0 ^ (int)result_455)) < 0;
            ctx.R0 = result_455;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
            ctx.R14 = 34281863U;
            Recomp.PushActiveCall(34281862);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281862))
            {
                return;
            }
            L12:;
            // Third exit, with identical dispatch; here JumpError names call site 34281862.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281856, 1, true);
            uint spExit3 = ctx.R13;
            uint result_456 = spExit3;
            ctx.R1 = Memory.Read32(result_456);
            ctx.R2 = Memory.Read32((uint)(result_456 + 4));
            ctx.R3 = Memory.Read32((uint)(result_456 + 8));
            ctx.R4 = Memory.Read32((uint)(result_456 + 12));
            ctx.R5 = Memory.Read32((uint)(result_456 + 16));
            ctx.R6 = Memory.Read32((uint)(result_456 + 20));
            ctx.R7 = Memory.Read32((uint)(result_456 + 24));
            uint ret_491 = Memory.Read32((uint)(result_456 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(result_456, 8, false);
            ctx.R13 = spExit3 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_491, (ret_491 & 1U) != 0U);
            uint savedLr3;
            uint result_496;
            if ((ret_491 & 0xFFFFFFFEU) != entryReturn)
            {
                result_496 = ret_491 & 0xFFFFFFFEU;
                if (result_496 <= 34281846)
                {
                    switch (result_496)
                    {
                    case 34281776:
                        goto L2;
                    case 34281784:
                        goto L3;
                    case 34281798:
                        goto L5;
                    case 34281846:
                        goto L9;
                    }
                }
                else if (result_496 <= 34281854)
                {
                    switch (result_496)
                    {
                    case 34281850:
                        goto L10;
                    case 34281854:
                        goto L11;
                    }
                }
                else
                {
                    switch (result_496)
                    {
                    case 34281864:
                        goto L13;
                    case 34281876:
                        goto L14;
                    }
                }

                if ((ret_491 & 0xFFFFFFFEU) - 34281742 < 158)
                {
                    throw Recomp.JumpError("FUN_020B190C", 34281862U, ret_491);
                }
                else
                {
                    savedLr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_491);
                    Recomp.TailJump(ctx, savedLr3, entryReturn);
                }
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)(((int)(ret_491) << 5) & 0x20U), 0xFF);
            return;
            L13:;

            Scheduler.Cycles += CPUTiming.FetchCycles(34281856, 6, true);
            // L13 sets R0 to the SP+8 pointer, R1 to the value FUN_020A5080 wrote at SP+4, and R2
            // to R4 (2, 0 or 1). R3 becomes the table entry at offset 20, found through the
            // pointer's first word as at L2.
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            ctx.R3 = Loads.Word(ctx.R0);
            uint r4Arg = ctx.R4;
            uint result_540 = 0U + r4Arg;
            ctx.N = ((int)(result_540)) < 0;
            ctx.Z = (result_540) == 0;
            ctx.C = result_540 < r4Arg;
            ctx.V = (int)((r4Arg ^ result_540) & (uint)((int)0 ^ (int)result_540)) < 0;
            ctx.R2 = result_540;
            ctx.R3 = Loads.Word(ctx.R3 + 20U);
            uint handler2 = ctx.R3;
            ctx.R14 = 34281877U;
            Scheduler.Cycles += CPUTiming.JumpCycles(handler2, (handler2 & 1U) != 0U);
            ctx.R14 = 34281877U;
            // Calls that entry; its R0 result becomes R1 for FUN_020A4490, with R0 restored from
            // R5.
            Recomp.LookupFunc(handler2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281876))
            {
                return;
            }
            L14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281856, 4, true);
            ctx.R1 = ctx.R0;
            uint r5Arg7 = ctx.R5;
            uint result_568 = 0U + r5Arg7;
            ctx.N = ((int)(result_568)) < 0;
            ctx.Z = (result_568) == 0;
            ctx.C = result_568 < r5Arg7;
            ctx.V = (int)((r5Arg7 ^ result_568) & (uint)((int)0 ^ (int)result_568)) < 0;
            ctx.R0 = result_568;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 34281885U;
            Recomp.PushActiveCall(34281884);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281884))
            {
                return;
            }
            L15:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281856, 2, true);
            // R0 = 1 is set before the frame is reloaded, and since the pop reloads only R1–R7, 1
            // is what the caller sees on this path.
            uint result_586 = 1U;
            ctx.N = ((int)(result_586)) < 0;
            ctx.Z = (result_586) == 0;
            ctx.R0 = result_586;
            uint spExit4 = ctx.R13;
            uint result_587 = spExit4;
            ctx.R1 = Memory.Read32(result_587);
            ctx.R2 = Memory.Read32((uint)(result_587 + 4));
            ctx.R3 = Memory.Read32((uint)(result_587 + 8));
            ctx.R4 = Memory.Read32((uint)(result_587 + 12));
            ctx.R5 = Memory.Read32((uint)(result_587 + 16));
            ctx.R6 = Memory.Read32((uint)(result_587 + 20));
            ctx.R7 = Memory.Read32((uint)(result_587 + 24));
            uint ret_622 = Memory.Read32((uint)(result_587 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(result_587, 8, false);
            ctx.R13 = spExit4 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_622, (ret_622 & 1U) != 0U);
            uint savedLr4;
            uint result_627;
            // Fourth exit, with the same dispatch; here JumpError names 34281886.
            if ((ret_622 & 0xFFFFFFFEU) != entryReturn)
            {
                result_627 = ret_622 & 0xFFFFFFFEU;
                if (result_627 <= 34281846)
                {
                    switch (result_627)
                    {
                    case 34281776:
                        goto L2;
                    case 34281784:
                        goto L3;
                    case 34281798:
                        goto L5;
                    case 34281846:
                        goto L9;
                    }
                }
                else if (result_627 <= 34281854)
                {
                    switch (result_627)
                    {
                    case 34281850:
                        goto L10;
                    case 34281854:
                        goto L11;
                    }
                }
                else
                {
                    switch (result_627)
                    {
                    case 34281864:
                        goto L13;
                    case 34281876:
                        goto L14;
                    }
                }

                if ((ret_622 & 0xFFFFFFFEU) - 34281742 < 158)
                {
                    throw Recomp.JumpError("FUN_020B190C", 34281886U, ret_622);
                }
                else
                {
                    savedLr4 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_622);
                    Recomp.TailJump(ctx, savedLr4, entryReturn);
                }
            }

            // An ordinary return sets the Thumb bit from the popped address and ends the method.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)(((int)(ret_622) << 5) & 0x20U), 0xFF);
        }
    }
}
