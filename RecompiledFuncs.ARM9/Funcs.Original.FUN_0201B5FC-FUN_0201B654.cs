/*
 * Emulates four Thumb routines on a RecompContext that holds the registers, flags and CPSR. They
 * read and write emulated memory through Loads and Memory and add each block's cost to
 * Scheduler.Cycles, running scheduler events at block entries once that count reaches
 * Scheduler.NextEvent. FUN_0201B5FC turns an offset stored at R0+0xC into an absolute address.
 * FUN_0201B624 walks tagged records for the tag in R1. FUN_0201B604 calls Funcs.FUN_0201B624 with
 * a fixed tag and writes the outcome through a pointer. FUN_0201B654 maps a 16-bit code to a
 * 16-bit value. On exit each routine compares its return target with the one captured at entry,
 * choosing between a plain C# return, a jump to one of its own labels, or a hand-off through
 * Recomp.IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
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
            /// Adds the structure base in R0 to the word stored at R0+0xC and writes the sum back,
            /// turning a stored offset into an absolute address. For example, R0=0x02100000 with a
            /// stored 0x40 leaves 0x02100040 at R0+0xC. R0 is unchanged and R1 ends holding the
            /// sum. There is no stack frame, and the routine returns through R14.
            /// </summary>
            public static void FUN_0201B5FC(RecompContext ctx)
            {
                // The entry address passed here is the value in the method name, written in
                // decimal.
                Recomp.NoteEntry(33666556U);
                // Captures the caller's return address with the Thumb bit cleared. The exit
                // compares the final target against it to tell an ordinary return from any other
                // jump.
                uint rHigh = ctx.R14 & 0xfffffffe;
                // Charges fetch cycles for the whole straight-line body at once, split between the
                // two aligned fetch addresses its instructions fall in.
                Scheduler.Cycles += CPUTiming.FetchCycles(33666528U, 2, true) + CPUTiming.FetchCycles(33666560U, 2, true);
                Recomp.NoteBlock(ctx, 33666556U);
                // Pending events run before this block changes any state, so they see the
                // registers as they were at entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666556U);
                }
                ctx.R1 = Loads.Word(ctx.R0 + 0xc);
                uint rVal0 = ctx.R1;
                uint rVal1 = ctx.R0;
                uint rAdd = rVal0 + rVal1;
                // The flags follow an ARM ADDS: C is the unsigned carry, set when the sum wraps
                // below an operand, and V is the signed overflow, set when both operands differ in
                // sign from the sum.
                ctx.N = (int)(rAdd) < 0;
                ctx.Z = rAdd == 0;
                ctx.C = rAdd < rVal0;
                ctx.V = (int)((rVal0 ^ rAdd) & (rVal1 ^ rAdd)) < 0;
                ctx.R1 = rAdd;
                // The offset is overwritten by the absolute address, so a second call on the same
                // structure would add R0 again.
                Memory.Write32(ctx.R0 + 0xc, ctx.R1);
                // The exit is BX LR, so the return target is R14 itself. The branch cost depends
                // on that address and its Thumb bit.
                uint rPop = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(rPop, (rPop & 1) != 0);
                // A target other than the entry return address is handled by location. Inside this
                // routine's body (0x201B5FE to 0x201B603) there is no label, so it raises
                // JumpError. Anywhere else it runs through IndirectJump and then TailJump with the
                // saved R14 and the entry return address.
                if ((rPop & 0xfffffffe) != rHigh)
                {
                    if ((rPop & 0xfffffffe) - 0x201B5FE < 6)
                    {
                        throw Recomp.JumpError("FUN_0201B5FC", 33666562U, rPop);
                    }
                    uint _r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, rPop);
                    Recomp.TailJump(ctx, _r14, rHigh);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 as BX does, leaving the
                // other CPSR bits as they were.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (ctx.R14 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Calls Funcs.FUN_0201B624 with the caller's R0 and a fixed tag in R1. If that call
            /// returns nonzero, it stores the result plus 8 through the pointer the caller passed
            /// in R1 and returns 1; otherwise it stores 0 there and returns 0. R4 and the return
            /// address are kept on the emulated stack across the call.
            /// </summary>
            public static void FUN_0201B604(RecompContext ctx)
            {
                Recomp.NoteEntry(33666564U);
                uint rHigh = ctx.R14 & 0xfffffffe;
                // A pending resume for one of this routine's return points enters that label
                // directly and skips the prologue: 0x201B60E is the point after the call, and
                // 0x201B61A is the zero-result exit.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33666574U)) goto L0;
                    if (Recomp.TakePendingResume(33666586U)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666560U, 5, true);
                Recomp.NoteBlock(ctx, 33666564U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666564U);
                }
                // PUSH {R4,LR}: the lower register goes to the lower address, and R13 drops by 8
                // only after both writes.
                uint _r13 = ctx.R13;
                uint _r13w = _r13 - 8;
                Memory.Write32(_r13w, ctx.R4);
                Memory.Write32(_r13w + 4, ctx.R14);
                // Deducts CPUTiming's saving for two consecutive stack accesses from the cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w, 2, true);
                ctx.R13 = _r13 - 8;
                // R4 keeps the caller's output pointer across the call, because R1 is about to be
                // reused for the tag.
                uint rVal0 = ctx.R1;
                uint rVal1 = 0U;
                uint rAdd = rVal0 + rVal1;
                ctx.N = (int)(rAdd) < 0;
                ctx.Z = rAdd == 0;
                ctx.C = rAdd < rVal0;
                ctx.V = (int)((rVal0 ^ rAdd) & (rVal1 ^ rAdd)) < 0;
                ctx.R4 = rAdd;
                // The tag comes from a literal-pool word at 0x201B620, so a word read from that
                // address is charged.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33666592U);
                ctx.R1 = 0x5343524EU;
                Scheduler.Cycles += CPUTiming.JumpCycles(33666596U, true);
                // The return address is the instruction after the call with bit 0 set for Thumb.
                // Its even form, 0x201B60E, is pushed as the active call and is also the resume
                // label L0.
                ctx.R14 = 0x201B60FU;
                Recomp.PushActiveCall(33666574U);
                Funcs.FUN_0201B624(ctx);
                Recomp.PopActiveCall();
                // If the callee leaves an unwind in progress that doesn't resume here, this method
                // returns at once with its frame still on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33666574U)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666560U, 2, true);
                // CMP R0,#0 on the callee's result: zero takes the failure path at L1, and
                // anything else takes the success path.
                uint rHigh2 = ctx.R0;
                uint rLow2 = 0U;
                uint rSub2 = rHigh2 - rLow2;
                ctx.Z = rSub2 == 0;
                ctx.C = rHigh2 >= rLow2;
                ctx.V = (int)((rHigh2 ^ rLow2) & (rHigh2 ^ rSub2)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666586U, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33666560U, 4, true);
                    uint rVal0_1 = ctx.R0;
                    uint rVal1_1 = 0x00000008U;
                    // Success path: the result plus 8 is written through the saved pointer, so
                    // 0x02100030 becomes 0x02100038, and R0 becomes 1.
                    uint rAdd_1 = rVal0_1 + rVal1_1;
                    ctx.C = rAdd_1 < rVal0_1;
                    ctx.V = (int)((rVal0_1 ^ rAdd_1) & (rVal1_1 ^ rAdd_1)) < 0;
                    ctx.R0 = rAdd_1;
                    Memory.Write32(ctx.R4, ctx.R0);
                    uint rVal = 0x00000001U;
                    ctx.N = (int)rVal < 0;
                    ctx.Z = rVal == 0;
                    ctx.R0 = rVal;
                    // POP {R4,PC}: R4 and the return target are read from the frame, then R13
                    // rises by 8.
                    uint _r13_1 = ctx.R13;
                    uint _r13_2 = _r13_1;
                    ctx.R4 = Memory.Read32(_r13_2);
                    uint _pop = Memory.Read32(_r13_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_2, 2, false);
                    ctx.R13 = _r13_1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop, (_pop & 1) != 0);
                    // A popped target of 0x201B61A re-enters the failure block. Other targets from
                    // 0x201B606 to 0x201B623 raise JumpError, and targets outside that range go
                    // through IndirectJump and TailJump.
                    if ((_pop & 0xfffffffe) != rHigh)
                    {
                        if ((_pop & 0xfffffffe) == 33666586U)
                        {
                            goto L1;
                        }
                        else if ((_pop & 0xfffffffe) - 0x201B606 < 30)
                        {
                            throw Recomp.JumpError("FUN_0201B604", 33666584U, _pop);
                        }
                        uint _r14_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop);
                        Recomp.TailJump(ctx, _r14_1, rHigh);
                    }
                    // The Thumb state follows bit 0 of the popped word, not of R14, because this
                    // exit is a POP into PC.
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (_pop & 1) << 5, 0xff);
                    return;
                }
                L1:
                uint _pop2;
                // Failure path: writes 0 through the saved pointer and returns 0. The loop repeats
                // only when the popped target is this block's own address.
                for (;;)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33666560U, 3, true);
                    uint rVal_2 = 0x00000000U;
                    ctx.N = (int)rVal_2 < 0;
                    ctx.Z = rVal_2 == 0;
                    ctx.R0 = rVal_2;
                    Memory.Write32(ctx.R4, ctx.R0);
                    uint _r13_3 = ctx.R13;
                    uint _r13_4 = _r13_3;
                    ctx.R4 = Memory.Read32(_r13_4);
                    _pop2 = Memory.Read32(_r13_4 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_4, 2, false);
                    ctx.R13 = _r13_3 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop2, (_pop2 & 1) != 0);
                    if ((_pop2 & 0xfffffffe) != rHigh)
                    {
                        if ((_pop2 & 0xfffffffe) == 33666586U)
                        {
                            continue;
                        }
                        else if ((_pop2 & 0xfffffffe) - 0x201B606 < 30)
                        {
                            throw Recomp.JumpError("FUN_0201B604", 33666590U, _pop2);
                        }
                        uint _r14_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop2);
                        Recomp.TailJump(ctx, _r14_2, rHigh);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (_pop2 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Walks a chain of records that starts at R0 plus the halfword at R0+0xE's neighbour
            /// R0+0xC, visiting as many records as the halfword at R0+0xE gives. It returns in R0
            /// the address of the first record whose leading word equals R1, or 0 if none does.
            /// Each record's second word is the byte step to the next record. For example, with
            /// offset 0x10, count 2, a first record of size 0x20 and the match second, the result
            /// is R0+0x30.
            /// </summary>
            public static void FUN_0201B624(RecompContext ctx)
            {
                Recomp.NoteEntry(33666596U);
                uint rHigh = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33666610U)) goto L0;
                    if (Recomp.TakePendingResume(33666622U)) goto L1;
                    if (Recomp.TakePendingResume(33666636U)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666592U, 7, true);
                Recomp.NoteBlock(ctx, 33666596U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666596U);
                }
                // PUSH {R3,R4}. Unlike FUN_0201B604, LR is not saved, so every exit returns
                // through R14.
                uint _r13 = ctx.R13;
                uint _r13w = _r13 - 8;
                Memory.Write32(_r13w, ctx.R3);
                Memory.Write32(_r13w + 4, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w, 2, true);
                ctx.R13 = _r13 - 8;
                // R2 becomes the cursor at the first record, R4 the record count and R3 the 16-bit
                // index.
                ctx.R2 = Loads.Halfword(ctx.R0 + 0xc);
                ctx.R4 = Loads.Halfword(ctx.R0 + 0xe);
                ctx.R3 = 0x00000000U;
                ctx.R2 = ctx.R0 + ctx.R2;
                uint rVal0 = ctx.R4;
                uint rVal1 = 0x00000000U;
                uint rSub = rVal0 - rVal1;
                ctx.Z = rSub == 0;
                ctx.C = rVal0 >= rVal1;
                ctx.V = (int)((rVal0 ^ rVal1) & (rVal0 ^ rSub)) < 0;
                // An unsigned compare with 0 always sets C, so this branch is taken exactly when
                // the count is 0, and no record is read.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666636U, true);
                    goto L2;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666592U, 3, true);
                // Events get a chance to run at each record visited.
                Recomp.NoteBlock(ctx, 33666610U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666610U);
                }
                ctx.R0 = Loads.Word(ctx.R2);
                uint rSub_1 = ctx.R0 - ctx.R1;
                ctx.Z = rSub_1 == 0;
                // On a match, MOVS R0,R2 returns the record's own address, and R3 and R4 are
                // restored from the frame.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33666592U, 3, true);
                    uint rVal0_1 = ctx.R2;
                    uint rVal1_1 = 0x00000000U;
                    uint rAdd_1 = rVal0_1 + rVal1_1;
                    ctx.N = (int)(rAdd_1) < 0;
                    ctx.Z = rAdd_1 == 0;
                    ctx.C = rAdd_1 < rVal0_1;
                    ctx.V = (int)((rVal0_1 ^ rAdd_1) & (rVal1_1 ^ rAdd_1)) < 0;
                    ctx.R0 = rAdd_1;
                    uint _r13_1 = ctx.R13;
                    uint _r13_2 = _r13_1;
                    ctx.R3 = Memory.Read32(_r13_2);
                    ctx.R4 = Memory.Read32(_r13_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_2, 2, false);
                    ctx.R13 = _r13_1 + 8;
                    uint _pop = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop, (_pop & 1) != 0);
                    if ((_pop & 0xfffffffe) != rHigh)
                    {
                        // Targets at this routine's labels re-enter that block. Any other address
                        // from 0x201B626 to 0x201B651 raises JumpError.
                        switch (_pop & 0xfffffffe)
                        {
                        case 33666610U:
                        goto L0;
                        case 33666622U:
                        goto L1;
                        case 33666636U:
                        goto L2;
                        default:
                            if ((_pop & 0xfffffffe) - 0x201B626 < 44)
                            {
                                throw Recomp.JumpError("FUN_0201B624", 33666620U, _pop);
                            }
                            break;
                        }
                        uint _r14_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop);
                        Recomp.TailJump(ctx, _r14_1, rHigh);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (ctx.R14 & 1) << 5, 0xff);
                    return;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666622U, true);
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666592U, 1, true) + CPUTiming.FetchCycles(33666624U, 6, true);
                // Adds the record's size word to the cursor.
                ctx.R0 = Loads.Word(ctx.R2 + 0x4);
                ctx.R2 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R3 + 0x00000001U;
                // Increments the index modulo 65536 by shifting left and then right by 16.
                ctx.R0 = ctx.R0 << 16;
                ctx.R3 = ctx.R0 >> 16;
                uint rHigh2 = ctx.R3;
                uint rLow2 = ctx.R4;
                uint rSub2 = rHigh2 - rLow2;
                ctx.C = rHigh2 >= rLow2;
                ctx.V = (int)((rHigh2 ^ rLow2) & (rHigh2 ^ rSub2)) < 0;
                // The loop continues while the index is below the count, compared unsigned.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666610U, true);
                    goto L0;
                }
                // Not found: returns 0 after restoring R3 and R4. The loop reruns only when the
                // exit target is this block's own address.
                L2:
                for (;;)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33666624U, 3, true);
                    uint rVal_2 = 0x00000000U;
                    ctx.N = (int)rVal_2 < 0;
                    ctx.Z = rVal_2 == 0;
                    ctx.R0 = rVal_2;
                    uint _r13_3 = ctx.R13;
                    uint _r13_4 = _r13_3;
                    ctx.R3 = Memory.Read32(_r13_4);
                    ctx.R4 = Memory.Read32(_r13_4 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_4, 2, false);
                    ctx.R13 = _r13_3 + 8;
                    uint _pop2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop2, (_pop2 & 1) != 0);
                    if ((_pop2 & 0xfffffffe) != rHigh)
                    {
                        switch (_pop2 & 0xfffffffe)
                        {
                        case 33666610U:
                        goto L0;
                        case 33666622U:
                        goto L1;
                        case 33666636U:
                        goto L2;
                        default:
                            if ((_pop2 & 0xfffffffe) - 0x201B626 < 44)
                            {
                                throw Recomp.JumpError("FUN_0201B624", 33666640U, _pop2);
                            }
                            break;
                        }
                        uint _r14_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop2);
                        Recomp.TailJump(ctx, _r14_2, rHigh);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (ctx.R14 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Maps the 16-bit code in R1 through the table header at R0, whose halfword at +4
            /// selects the method, and returns the value in R0, with 0xFFFF meaning no mapping.
            /// Method 0 adds the code's distance from the first code at +0 to the base at +0xC.
            /// Method 1 indexes a halfword array at +0xC by that distance. Method 2 binary-searches
            /// sorted 4-byte (code, value) halfword pairs at +0xE, whose count is at +0xC. Any
            /// other method returns 0xFFFF. R4 and R5 are saved and restored.
            /// </summary>
            public static void FUN_0201B654(RecompContext ctx)
            {
                Recomp.NoteEntry(33666644U);
                uint rHigh = ctx.R14 & 0xfffffffe;
                // Each pending-resume address is one of this routine's labels, and the first match
                // enters that label without redoing the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33666664U)) goto L0;
                    if (Recomp.TakePendingResume(33666678U)) goto L1;
                    if (Recomp.TakePendingResume(33666690U)) goto L2;
                    if (Recomp.TakePendingResume(33666708U)) goto L3;
                    if (Recomp.TakePendingResume(33666738U)) goto L4;
                    if (Recomp.TakePendingResume(33666746U)) goto L5;
                    if (Recomp.TakePendingResume(33666750U)) goto L6;
                    if (Recomp.TakePendingResume(33666754U)) goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666624U, 5, true);
                Recomp.NoteBlock(ctx, 33666644U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666644U);
                }
                uint _r13 = ctx.R13;
                uint _r13w = _r13 - 8;
                Memory.Write32(_r13w, ctx.R4);
                Memory.Write32(_r13w + 4, ctx.R5);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w, 2, true);
                ctx.R13 = _r13 - 8;
                ctx.R3 = Loads.Halfword(ctx.R0 + 0x4);
                // R2 is preloaded with 0xFFFF from the literal pool, so every path that finds
                // nothing returns it unchanged.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33666760U);
                ctx.R2 = 0x0000ffffU;
                uint rVal0 = ctx.R3;
                uint rVal1 = 0x00000000U;
                uint rSub = rVal0 - rVal1;
                ctx.Z = rSub == 0;
                // Dispatches on the method halfword: 0, 1 and 2 branch to their blocks, and any
                // other value goes straight to the exit.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666664U, true);
                goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666624U, 1, true) + CPUTiming.FetchCycles(33666656U, 1, true);
                uint rVal0_1 = ctx.R3;
                uint rVal1_1 = 0x00000001U;
                uint rSub_1 = rVal0_1 - rVal1_1;
                ctx.Z = rSub_1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666678U, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666656U, 2, true);
                uint rVal0_2 = ctx.R3;
                uint rVal1_2 = 0x00000002U;
                uint rSub_2 = rVal0_2 - rVal1_2;
                ctx.Z = rSub_2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666690U, true);
                goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33666656U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33666754U, true);
                goto L7;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666656U, 7, true);
                ctx.R2 = Loads.Halfword(ctx.R0 + 0xc);
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Method 0: result = base + (code - first), truncated to 16 bits. For example,
                // first 0x20, base 0x100 and code 0x25 give 0x105, while code 0x1F wraps to 0xFF.
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R2 = ctx.R0 >> 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33666754U, true);
                goto L7;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666656U, 5, true) + CPUTiming.FetchCycles(33666688U, 1, true);
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 - ctx.R2;
                // Method 1: the distance is doubled into a byte offset. For example, first 0x20
                // and code 0x23 read the halfword at R0+0x12.
                ctx.R1 = ctx.R1 << 1;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R2 = Loads.Halfword(ctx.R0 + 0xc);
                Scheduler.Cycles += CPUTiming.JumpCycles(33666754U, true);
                goto L7;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666688U, 9, true);
                // Method 2: R3 points at the first pair at R0+0xE and R0 at the last pair, R3 +
                // (count - 1) * 4. With count 0 the last address is R3 - 4, so R3 is above it and
                // the search exits with 0xFFFF.
                ctx.R3 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 0xc);
                ctx.R3 = ctx.R3 + 0x0000000cU;
                ctx.R3 = ctx.R3 + 0x00000002U;
                ctx.R0 = ctx.R0 - 0x00000001U;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R3 + ctx.R0;
                uint rHigh2 = ctx.R3;
                uint rLow2 = ctx.R0;
                uint rSub2 = rHigh2 - rLow2;
                ctx.Z = rSub2 == 0;
                ctx.C = rHigh2 >= rLow2;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666754U, true);
                    goto L7;
                }
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666688U, 6, true) + CPUTiming.FetchCycles(33666720U, 7, true);
                Recomp.NoteBlock(ctx, 33666708U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33666708U);
                }
                // Computes the midpoint as R3 + ((R0 - R3) / 4 / 2) * 4, using round-toward-zero
                // signed divisions done by shifts: the >>30 and >>31 terms add 3 or 1 to negative
                // values before the arithmetic shift. With three pairs at p, the span 8 gives 2,
                // then 1, so the midpoint is p+4.
                ctx.R5 = ctx.R0 - ctx.R3;
                ctx.R4 = (uint)((int)(ctx.R5) >> 1);
                ctx.R4 = ctx.R4 >> 30;
                ctx.R4 = ctx.R5 + ctx.R4;
                ctx.R5 = (uint)((int)(ctx.R4) >> 2);
                ctx.R4 = ctx.R5 >> 31;
                ctx.R4 = ctx.R5 + ctx.R4;
                ctx.R4 = (uint)((int)(ctx.R4) >> 1);
                ctx.R4 = ctx.R4 << 2;
                ctx.R5 = ctx.R3 + ctx.R4;
                ctx.R4 = Loads.Halfword(ctx.R3 + ctx.R4);
                uint rVal0_3 = ctx.R4;
                uint rVal1_3 = ctx.R1;
                ctx.C = rVal0_3 >= rVal1_3;
                // If the midpoint code is below the wanted code, the low bound moves to the pair
                // after the midpoint.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33666720U, 2, true);
                    ctx.R3 = ctx.R5 + 0x00000004U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666750U, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33666738U, true);
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666720U, 2, true);
                uint rVal0_4 = ctx.R1;
                uint rVal1_4 = ctx.R4;
                ctx.C = rVal0_4 >= rVal1_4;
                // If the wanted code is below the midpoint code, the high bound moves to the pair
                // before the midpoint.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33666720U, 2, true);
                    ctx.R0 = ctx.R5 - 0x00000004U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666750U, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33666746U, true);
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666720U, 2, true);
                // On equal codes the result is the value halfword that follows the matching code.
                ctx.R2 = Loads.Halfword(ctx.R5 + 0x2);
                Scheduler.Cycles += CPUTiming.JumpCycles(33666754U, true);
                goto L7;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33666720U, 1, true) + CPUTiming.FetchCycles(33666752U, 1, true);
                uint rVal0_5 = ctx.R3;
                uint rVal1_5 = ctx.R0;
                uint rSub_3 = rVal0_5 - rVal1_5;
                ctx.Z = rSub_3 == 0;
                ctx.C = rVal0_5 >= rVal1_5;
                // The search continues while the low bound is at or below the high bound, compared
                // unsigned. Once they cross, R2 still holds 0xFFFF.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666708U, true);
                goto L3;
                }
                L7:
                for (;;)
                {
                    // Exit shared by every path: MOVS R0,R2 returns the result, R4 and R5 are
                    // restored, and the routine returns through R14.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33666752U, 3, true);
                    uint rVal0_6 = ctx.R2;
                    uint rVal1_6 = 0x00000000U;
                    uint rAdd_2 = rVal0_6 + rVal1_6;
                    ctx.N = (int)(rAdd_2) < 0;
                    ctx.Z = rAdd_2 == 0;
                    ctx.C = rAdd_2 < rVal0_6;
                    ctx.V = (int)((rVal0_6 ^ rAdd_2) & (rVal1_6 ^ rAdd_2)) < 0;
                    ctx.R0 = rAdd_2;
                    uint _r13_1 = ctx.R13;
                    uint _r13_2 = _r13_1;
                    ctx.R4 = Memory.Read32(_r13_2);
                    ctx.R5 = Memory.Read32(_r13_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_2, 2, false);
                    ctx.R13 = _r13_1 + 8;
                    uint _pop = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop, (_pop & 1) != 0);
                    if ((_pop & 0xfffffffe) != rHigh)
                    {
                        // Targets at any of the eight labels re-enter that block. Other addresses
                        // from 0x201B656 to 0x201B6CB raise JumpError.
                        switch (_pop & 0xfffffffe)
                        {
                        case 33666664U:
                        goto L0;
                        case 33666678U:
                        goto L1;
                        case 33666690U:
                        goto L2;
                        case 33666708U:
                        goto L3;
                        case 33666738U:
                        goto L4;
                        case 33666746U:
                        goto L5;
                        case 33666750U:
                        goto L6;
                        case 33666754U:
                        goto L7;
                        default:
                            if ((_pop & 0xfffffffe) - 0x201B656 < 118)
                            {
                                throw Recomp.JumpError("FUN_0201B654", 33666758U, _pop);
                            }
                            break;
                        }
                        uint _r14_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop);
                        Recomp.TailJump(ctx, _r14_2, rHigh);
                    }
                    break;
                }
                // The Thumb state follows bit 0 of R14, matching the BX LR exit.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (ctx.R14 & 1) << 5, 0xff);
            }
        }
    }
}
