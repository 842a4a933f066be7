/*
 * Runs a guest ARM routine as a loop over blocks keyed by guest address, adding each block's
 * emulated cost to Scheduler.Cycles. The routine takes a record pointer in R0, saves R4, R5, R6
 * and R14 on the guest stack, and branches on the halfword at offset 8 of the record. When that
 * value is zero the record goes to FUN_020DB814. Otherwise, when the halfword at offset 2 is zero,
 * value 7 sets a bit in a mask inside a state block and may call a stored callback and
 * FUN_020DB2D8, and value 2 calls the same stored callback with code 5; other values just return.
 * Every exit restores the saved registers and goes through the Leave block, which returns,
 * re-enters one of this routine's blocks, or jumps elsewhere. A pending resume picks the starting
 * block, and after each call an unwinding state either resumes at the matching block or ends the
 * method.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using ARM = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DB784(RecompContext ctx)
        {
            // Block key for the shared exit path; no block of this routine uses 0 as its address.
            const uint Leave = 0u;

            Recomp.NoteEntry(34453380u);
            // Caller's return address with bit 0 cleared; Leave compares the popped return address
            // against it to tell a plain return from a redirected one.
            uint entryReturn = ctx.R14 & 4294967294u;
            uint block = 34453380u;
            // returnTo keeps the popped link value including bit 0, and returnSite names the exit
            // that produced it so JumpError can report it.
            uint returnTo = 0u;
            uint returnSite = 0u;

            // The else-if chain takes at most one pending resume, checking the addresses in
            // ascending order; the list holds every block label except the entry and Leave.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34453398u))
                {
                    block = 34453398u;
                }
                else if (Recomp.TakePendingResume(34453400u))
                {
                    block = 34453400u;
                }
                else if (Recomp.TakePendingResume(34453428u))
                {
                    block = 34453428u;
                }
                else if (Recomp.TakePendingResume(34453436u))
                {
                    block = 34453436u;
                }
                else if (Recomp.TakePendingResume(34453440u))
                {
                    block = 34453440u;
                }
                else if (Recomp.TakePendingResume(34453452u))
                {
                    block = 34453452u;
                }
                else if (Recomp.TakePendingResume(34453482u))
                {
                    block = 34453482u;
                }
                else if (Recomp.TakePendingResume(34453492u))
                {
                    block = 34453492u;
                }
                else if (Recomp.TakePendingResume(34453494u))
                {
                    block = 34453494u;
                }
                else if (Recomp.TakePendingResume(34453510u))
                {
                    block = 34453510u;
                }
            }

            // Each case ends by setting block and continuing, so control moves between blocks only
            // through this switch, and the method ends only through a return.
            while (true)
            {
                switch (block)
                {
                    case 34453380u:
                    {
                        // Each block adds its instruction-fetch cost before doing its work; only
                        // this entry block checks Scheduler.NextEvent, so events are handled once
                        // per call, before the stack is touched.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453376u, 7, true);
                        Recomp.NoteBlock(ctx, 34453380u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34453380u);
                        }

                        // Saves R4, R5, R6 and R14 at ascending addresses below SP; every exit
                        // block reads them back from the same four offsets, so this 16-byte layout
                        // must stay matched.
                        uint stack = ctx.R13;
                        uint frame = stack - 16u;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4u, ctx.R5);
                        Memory.Write32(frame + 8u, ctx.R6);
                        Memory.Write32(frame + 12u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                        ctx.R13 = stack - 16u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34453512u);
                        // R2 gets a fixed address, and the word 4 bytes past it becomes R4, the
                        // state block base used by the kind 7 and kind 2 paths; ReadWordCycles
                        // charges for the literal load.
                        ctx.R2 = 36170068u;
                        // Copies the record pointer to R1 so R0 stays free for call arguments;
                        // later blocks read record fields through R1, while R0 still holds the
                        // pointer for FUN_020DB814.
                        ctx.R1 = ctx.R0;
                        ctx.R4 = Loads.Word(ctx.R2 + 4u);
                        // The halfword at offset 8 is the kind value; it stays in R2 for all later
                        // comparisons.
                        ctx.R2 = Loads.Halfword(ctx.R1 + 8u);
                        uint operand = ctx.R2;
                        ctx.N = (int)operand < 0;
                        ctx.Z = operand == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        // The flags mirror a flag-setting move, and only Z decides: a nonzero kind
                        // continues at 34453400.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453400u, true);
                            block = 34453400u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453376u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34453524u, true);
                        // The return address is the block after the call with bit 0 set (34453399
                        // = 34453398 + 1), so returning lands in Thumb state.
                        ctx.R14 = 34453399u;
                        // PushActiveCall and PopActiveCall bracket the direct call with its resume
                        // address.
                        Recomp.PushActiveCall(34453398u);
                        ARM.FUN_020DB814(ctx);
                        Recomp.PopActiveCall();
                        // While unwinding, TryResumeAt decides whether the unwinding stops at
                        // block 34453398; if it does not, the method returns at once and skips the
                        // register restore.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453398u))
                        {
                            return;
                        }

                        block = 34453398u;
                        continue;
                    }

                    case 34453398u:
                    {
                        // Epilogue after FUN_020DB814; the same restore sequence appears in every
                        // exit block, each with its own returnSite.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453376u, 1, true);
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        // The return address comes from the saved slot, not the live R14, which
                        // the call changed.
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        // The jump cost is charged with the state given by bit 0 of the return
                        // address.
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453398u;
                        block = Leave;
                        continue;
                    }

                    case 34453400u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453376u, 3, true);
                        // Any nonzero halfword at record offset 2 skips all kind handling and
                        // returns through 34453510.
                        ctx.R0 = Loads.Halfword(ctx.R1 + 2u);
                        uint operand = ctx.R0;
                        ctx.N = (int)operand < 0;
                        ctx.Z = operand == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                            block = 34453510u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453376u, 1, true) +
                                            CPUTiming.FetchCycles(34453408u, 1, true);
                        // Signed compare of kind with 7: for kind 8, 8 - 7 = 1 gives N = 0, Z = 0,
                        // V = 0, so the greater-than branch goes to 34453428.
                        uint kind = ctx.R2;
                        uint result = kind - 7u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        // V is the signed overflow of the subtraction: both operands differ in
                        // sign and the result's sign differs from the minuend.
                        ctx.V = (int)((kind ^ 7u) & (kind ^ result)) < 0;
                        // For kind 5, 5 - 7 wraps to 4294967294, so N = 1 and V = 0; neither this
                        // branch nor the next is taken.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453428u, true);
                            block = 34453428u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 1, true);
                        // Only kinds not greater than 7 reach here, so N == V with Z set means
                        // kind is exactly 7.
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453440u, true);
                            block = 34453440u;
                            continue;
                        }

                        // Kinds below 7 are compared with 2; kinds 3 to 6 are greater and return
                        // through 34453510 without doing anything.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 2, true);
                        result = kind - 2u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        // C follows unsigned subtraction: it is set when no borrow occurs, meaning
                        // kind is at least 2.
                        ctx.C = kind >= 2u;
                        ctx.V = (int)((kind ^ 2u) & (kind ^ result)) < 0;
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                            block = 34453510u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 2, true);
                        ctx.N = (int)kind < 0;
                        ctx.Z = kind == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                            block = 34453510u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 1, true);
                        // A zero kind returns here; the entry block routes zero elsewhere, so this
                        // matters only when execution starts at this block.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                            block = 34453510u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 2, true);
                        result = kind - 2u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = kind >= 2u;
                        ctx.V = (int)((kind ^ 2u) & (kind ^ result)) < 0;
                        // Kind 2 goes to 34453494; only kind 1 remains, and it returns below with
                        // returnSite 34453426.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453494u, true);
                            block = 34453494u;
                            continue;
                        }

                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453408u, 1, true);
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453426u;
                        block = Leave;
                        continue;
                    }

                    case 34453428u:
                    {
                        // Kinds above 7 are compared with 9; those above 9 go to 34453436, while 8
                        // and 9 return here.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453408u, 2, true);
                        uint kind = ctx.R2;
                        uint result = kind - 9u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.V = (int)((kind ^ 9u) & (kind ^ result)) < 0;
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453436u, true);
                            block = 34453436u;
                            continue;
                        }

                        // The flags are set again from the same comparison, so they hold its
                        // result when the routine returns.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453408u, 2, true);
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = kind >= 9u;
                        ctx.V = (int)((kind ^ 9u) & (kind ^ result)) < 0;
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453434u;
                        block = Leave;
                        continue;
                    }

                    case 34453436u:
                    {
                        // The comparison with 26 only sets the flags; the block returns whatever
                        // the result, so every kind above 9 returns without further work.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453408u, 2, true);
                        uint kind = ctx.R2;
                        uint result = kind - 26u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = kind >= 26u;
                        ctx.V = (int)((kind ^ 26u) & (kind ^ result)) < 0;
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453438u;
                        block = Leave;
                        continue;
                    }

                    case 34453440u:
                    {
                        // Kind 7: R5 starts at 1 and is cleared when the halfword at state + 20710
                        // is already nonzero, so R5 records whether that mask was empty before
                        // this call.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453440u, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34453516u);
                        ctx.R0 = 20710u;
                        ctx.R5 = 1u;
                        ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = true;
                        // Both paths continue at 34453452; the taken branch only skips clearing
                        // R5.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453452u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34453440u, 1, true);
                            ctx.R5 = 0u;
                        }

                        block = 34453452u;
                        continue;
                    }

                    case 34453452u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453440u, 10, true) +
                                            CPUTiming.FetchCycles(34453472u, 3, true);
                        // The halfword at record offset 16 is a bit index; only its low 8 bits act
                        // as the shift amount.
                        ctx.R2 = Loads.Halfword(ctx.R1 + 16u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34453516u);
                        ctx.R3 = 20710u;
                        ctx.R6 = 1u;
                        // For index 3, R6 becomes 1 << 3 = 8.
                        ctx.R6 = Shifter.LSL(ctx.R6, ctx.R2 & 255u);
                        // Shifting up and back down by 16 keeps only the low 16 bits so the mask
                        // fits the halfword store; index 18 gives 262144, which truncates to 0.
                        ctx.R2 = ctx.R6 << 16;
                        ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R3);
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        // ORs the new bit into the stored mask and writes it back; a stored 1 with
                        // index 3 becomes 9.
                        Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R0);
                        // R3 becomes 20728, a word slot in the state block holding a callback
                        // address; zero means no callback is made.
                        ctx.R3 = ctx.R3 + 18u;
                        ctx.R2 = Loads.Word(ctx.R4 + ctx.R3);
                        ctx.Z = ctx.R2 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453482u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34453472u, 2, true);
                            ctx.N = false;
                            ctx.Z = false;
                            // The callback receives R0 = 10 and is found through LookupFunc;
                            // unlike the direct calls, it is not bracketed by PushActiveCall.
                            ctx.R0 = 10u;
                            uint callback = ctx.R2;
                            ctx.R14 = 34453483u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(callback, (callback & 1u) != 0u);
                            ctx.R14 = 34453483u;
                            Recomp.LookupFunc(callback).Invoke(ctx);
                            // While unwinding, execution resumes at 34453482 if TryResumeAt
                            // accepts it; otherwise the method returns.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453482u))
                            {
                                return;
                            }
                        }

                        block = 34453482u;
                        continue;
                    }

                    case 34453482u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453472u, 2, true);
                        // A zero R5 means the mask was already nonzero before this call, so the
                        // routine exits; R4 and R5 are read after the callback, so that call must
                        // leave them intact.
                        uint flag = ctx.R5;
                        ctx.N = (int)flag < 0;
                        ctx.Z = flag == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                            block = 34453510u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(34453472u, 3, true);
                        uint state = ctx.R4;
                        ctx.N = (int)state < 0;
                        ctx.Z = state == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        // FUN_020DB2D8 receives the state block pointer in R0, and it runs only
                        // when a bit was set into an empty mask.
                        ctx.R0 = state;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34452184u, true);
                        ctx.R14 = 34453493u;
                        Recomp.PushActiveCall(34453492u);
                        ARM.FUN_020DB2D8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453492u))
                        {
                            return;
                        }

                        block = 34453492u;
                        continue;
                    }

                    case 34453492u:
                    {
                        // Epilogue after FUN_020DB2D8, with 34453492 as the return site.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453472u, 1, true);
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453492u;
                        block = Leave;
                        continue;
                    }

                    case 34453494u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34453472u, 5, true) +
                                            CPUTiming.FetchCycles(34453504u, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34453520u);
                        // Kind 2: R1 gets the word at state + 20732, and R0 drops by 4 to 20728,
                        // the same callback slot the kind 7 path uses.
                        ctx.R0 = 20732u;
                        ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                        ctx.R0 = ctx.R0 - 4u;
                        ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                        uint handler = ctx.R2;
                        ctx.N = (int)handler < 0;
                        ctx.Z = handler == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34453510u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34453504u, 2, true);
                            ctx.N = false;
                            ctx.Z = false;
                            // The callback receives R0 = 5 and, in R1, the word read from state +
                            // 20732.
                            ctx.R0 = 5u;
                            ctx.R14 = 34453511u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1u) != 0u);
                            ctx.R14 = 34453511u;
                            Recomp.LookupFunc(handler).Invoke(ctx);
                            // While unwinding, execution resumes at the shared epilogue 34453510
                            // if TryResumeAt accepts it.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453510u))
                            {
                                return;
                            }
                        }

                        block = 34453510u;
                        continue;
                    }

                    case 34453510u:
                    {
                        // Shared epilogue for a nonzero offset 2 field, kinds 3 to 6, kind 7 when
                        // the mask was already set, and the end of kind 2.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453504u, 1, true);
                        uint stack = ctx.R13;
                        ctx.R4 = Memory.Read32(stack);
                        ctx.R5 = Memory.Read32(stack + 4u);
                        ctx.R6 = Memory.Read32(stack + 8u);
                        returnTo = Memory.Read32(stack + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                        ctx.R13 = stack + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
                        returnSite = 34453510u;
                        block = Leave;
                        continue;
                    }

                    case Leave:
                    {
                        // Bit 0 is cleared only for the comparisons; returnTo keeps it for the
                        // CPSR update and the indirect jump.
                        uint target = returnTo & 4294967294u;
                        // In the usual case the popped address equals the caller's return address,
                        // so control skips to the CPSR write and returns.
                        if (target != entryReturn)
                        {
                            // A redirected return that names one of this routine's branch targets
                            // re-enters the dispatch loop instead of leaving; the two post-call
                            // blocks 34453398 and 34453492 are not in this list.
                            switch (target)
                            {
                                case 34453400u:
                                case 34453428u:
                                case 34453436u:
                                case 34453440u:
                                case 34453452u:
                                case 34453482u:
                                case 34453494u:
                                case 34453510u:
                                    block = target;
                                    continue;
                            }

                            // The unsigned subtraction checks 34453382 through 34453523 in one
                            // test, since lower addresses wrap to large values; target 34453390
                            // gives 8, which is below 142, so it raises JumpError.
                            if (target - 34453382u < 142u)
                            {
                                throw Recomp.JumpError("FUN_020DB784", returnSite, returnTo);
                            }

                            // R14 is read before IndirectJump runs the target, and TailJump then
                            // receives that value together with entryReturn.
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, returnTo);
                            Recomp.TailJump(ctx, link, entryReturn);
                        }

                        // The mask 4294967263 clears CPSR bit 5. Bit 0 of the return address is
                        // then copied into it, so the processor state on return follows the low bit
                        // of the return address.
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTo & 1u) << 5, 255);
                        // The guest return is complete once the CPSR has been updated, so the
                        // method ends here.
                        return;
                    }
                }
            }
        }
    }
}
