/*
 * Five ARM routines run against an emulated CPU held in RecompContext, with memory accessed
 * through Memory and Loads and each block charging cycles to Scheduler before doing its work. Each
 * routine notes its entry, jumps to a matching label when a resume is pending, saves registers on
 * the emulated stack where it uses them, sets LR to an odd return address when it calls out, and
 * returns by comparing the popped or held return address with the entry LR. Three routines share
 * an object layout: FUN_0201B3B0 fills the words at R0+0x24, +0x28 and +0x2C, FUN_0201B398 walks a
 * chain headed by the word at R0+0x24, and FUN_0201B36C passes R0+0x24 and R0+0x2C on.
 * FUN_0201B34C rounds a size up to four bytes before a sign-dependent call, and FUN_0201B3DC
 * carves an aligned block from a pair of current and limit words.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x0201B34C
            public static void FUN_0201B34C(RecompContext ctx)
            {
                // Rounds R1 up to a multiple of 4, treating 0 as 1, then calls FUN_0201B1A0 with
                // R2 unchanged when R2 is non-negative, or FUN_0201B220 with R2 negated when it is
                // negative; R0 passes through untouched and R3 holds 3 at either call. Examples:
                // R1 = 0 becomes 1 and then 4, R1 = 5 becomes 8, R1 = 8 stays 8.
                Recomp.NoteEntry(0x0201B34C);
                // The caller's return address with bit 0 cleared; each epilogue compares the
                // popped address with it to tell an ordinary return from a redirected one.
                uint _lr = ctx.R14 & ~1U;
                // A pending resume sends execution straight to the label for that address,
                // skipping the push and the entry cycle charge.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201B354))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x0201B362))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(0x0201B364))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(0x0201B36A))
                    {
                        goto L3;
                    }
                }
                // The first argument is the 32-byte-aligned region the counted instructions sit
                // in. The event check runs at the block start, so due scheduler events are handled
                // before any register or memory effect of the block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B340u, 3, true);
                Recomp.NoteBlock(ctx, 0x0201B34C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201B34C);
                }
                {
                    /* 0x0201B34C */ uint r13_b = ctx.R13;
                    // Pushes a two-word frame with R3 at the lower address and LR above it; SP is
                    // updated only after both writes.
                    uint R13_5 = r13_b - 8;
                    Memory.Write32(R13_5, ctx.R3);
                    Memory.Write32(R13_5 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_5, 2, true);
                    ctx.R13 = r13_b - 8;
                }
                // R1 = 0 is replaced by 1 so the round-up below gives 4 rather than 0.
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B354, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B340u, 1, true);
                    ctx.R1 = 0x1;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B340u, 5, true);
                ctx.R3 = 0x3;
                ctx.R1 = ctx.R1 + 3;
                ctx.R1 = ctx.R1 & ~ctx.R3;
                // In this compare with zero, V is always false: R2 - 0 is R2, so (R2 ^ 0) & (R2 ^
                // R2) is 0. N != V therefore reduces to R2 being negative as a signed value.
                ctx.N = ((int)(ctx.R2) - (int)(0x0)) < 0;
                ctx.Z = ctx.R2 == 0x0;
                ctx.C = ctx.R2 >= 0x0;
                ctx.V = ((int)((ctx.R2 ^ 0x0) & (ctx.R2 ^ (ctx.R2 - 0x0))) < 0);
                if (ctx.N != ctx.V)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B364, true);
                    goto L2;
                }
                // Non-negative path: LR is set to the return point with bit 0 set, and
                // FUN_0201B1A0 receives R0, the rounded R1, R2 and R3 = 3.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B340u, 1, true) + CPUTiming.FetchCycles(0x0201B360u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B1A0, true);
                ctx.R14 = 0x0201B363;
                Recomp.PushActiveCall(0x0201B362);
                Funcs.FUN_0201B1A0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and this frame is not its resume point, the routine
                // returns at once without popping; if TryResumeAt succeeds, it falls into L1 as
                // after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B362))
                {
                    return;
                }
            L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B360u, 1, true);
                uint _pc;
                {
                    uint r13_p = ctx.R13;
                    uint R13_5 = r13_p;
                    // Pops R3 back to its entry value and loads the return address from the slot
                    // above it.
                    ctx.R3 = Memory.Read32(R13_5);
                    _pc = Memory.Read32(R13_5 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_5, 2, false);
                    ctx.R13 = r13_p + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    // A popped address equal to the entry LR is an ordinary return. Otherwise a
                    // label inside this routine is jumped to, any other address inside it throws,
                    // and anything else goes to IndirectJump and then TailJump with the current
                    // R14 and the entry LR.
                    if ((_pc & ~1U) != _lr)
                    {
                        switch (_pc & ~1U)
                        {
                            case 0x0201B354:
                                goto L0;
                            case 0x0201B364:
                                goto L2;
                        }
                        // Unsigned subtraction wraps for addresses below 0x0201B34E, so one
                        // compare checks [0x0201B34E, 0x0201B36C): 0x0201B360 gives 0x12 < 0x1E
                        // and throws, while 0x0201B340 wraps to 0xFFFFFFF2 and passes.
                        if ((_pc & ~1U) - 0x0201B34E < 0x1E)
                        {
                            throw Recomp.JumpError("FUN_0201B34C", 0x0201B362, _pc);
                        }
                        uint _targetLr = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc);
                        Recomp.TailJump(ctx, _targetLr, _lr);
                    }
                }
                // On exit, CPSR bit 5 (Thumb) follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
                return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B360u, 3, true);
                {
                    // Negative path: R2 becomes 0 - R2, so 0xFFFFFFF0 (-16) becomes 16. C is set
                    // only when R2 is 0, which cannot reach here, since this path needs a negative
                    // R2.
                    uint _neg = 0u - ctx.R2;
                    ctx.N = (int)_neg < 0;
                    ctx.Z = _neg == 0;
                    ctx.C = 0u >= ctx.R2;
                    ctx.V = ((int)((0u ^ ctx.R2) & (0u ^ _neg)) < 0);
                    ctx.R2 = _neg;
                }
                // FUN_0201B220 receives R0, the rounded R1, the magnitude of R2 and R3 = 3.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B220, true);
                ctx.R14 = 0x0201B36B;
                Recomp.PushActiveCall(0x0201B36A);
                Funcs.FUN_0201B220(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B36A))
                {
                    return;
                }
            L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B360u, 1, true);
                {
                    // Same epilogue as after L1, but a JumpError names 0x0201B36A as the site.
                    uint r13_c = ctx.R13;
                    uint R13_5 = r13_c;
                    ctx.R3 = Memory.Read32(R13_5);
                    _pc = Memory.Read32(R13_5 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_5, 2, false);
                    ctx.R13 = r13_c + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    if ((_pc & ~1U) != _lr)
                    {
                        switch (_pc & ~1U)
                        {
                            case 0x0201B354:
                                goto L0;
                            case 0x0201B364:
                                goto L2;
                        }
                        if ((_pc & ~1U) - 0x0201B34E < 0x1E)
                        {
                            throw Recomp.JumpError("FUN_0201B34C", 0x0201B36A, _pc);
                        }
                        uint _targetLr = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc);
                        Recomp.TailJump(ctx, _targetLr, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
                return;
            }
            // 0x0201B36C
            public static void FUN_0201B36C(RecompContext ctx)
            {
                // Saves R4 to R6 and LR, reserves an 8-byte buffer on the stack, and makes three
                // calls in order: FUN_0201AFD0 with the buffer and R1 - 16, FUN_0201AFEC with R0 +
                // 0x2C and R1 - 16, and FUN_0201B298 with R0 + 0x24 and the buffer. R0 on return
                // is whatever the last call leaves.
                Recomp.NoteEntry(0x0201B36C);
                uint _lr = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201B382))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x0201B38C))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(0x0201B394))
                    {
                        goto L2;
                    }
                }
                // The fetch charge is split by region: ten halfwords from 0x0201B36C to 0x0201B37E
                // fall under 0x0201B360, and one at 0x0201B380 falls under the next region.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B360u, 10, true) + CPUTiming.FetchCycles(0x0201B380u, 1, true);
                Recomp.NoteBlock(ctx, 0x0201B36C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201B36C);
                }
                {
                    /* 0x0201B36C */ uint r13_b = ctx.R13;
                    // Pushes R4, R5, R6 and LR at ascending addresses; SP then drops another 8
                    // bytes, and that space is the local buffer.
                    uint R13_8 = r13_b - 16;
                    Memory.Write32(R13_8, ctx.R4);
                    Memory.Write32(R13_8 + 4, ctx.R5);
                    Memory.Write32(R13_8 + 8, ctx.R6);
                    Memory.Write32(R13_8 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_8, 4, true);
                    ctx.R13 = r13_b - 16;
                    ctx.R13 = ctx.R13 - 8;
                    // These lines set R5 = R1 - 16 (0x100 gives 0xF0), R4 = R0 + 36 (0x24) and R6
                    // = the buffer address. All three carry across the calls below.
                    ctx.R5 = ctx.R1;
                    ctx.R4 = ctx.R0;
                    ctx.R5 = ctx.R5 - 16;
                    ctx.R6 = ctx.R13;
                    ctx.R4 = ctx.R4 + 36;
                    ctx.R0 = ctx.R6;
                    // Copying through an add of zero sets N and Z from R5; C and V always come out
                    // false, because R5 + 0 never wraps.
                    ctx.R1 = (uint)((int)(ctx.R5) + (int)(0x0));
                    ctx.N = ((int)(ctx.R5) + (int)(0x0)) < 0;
                    ctx.Z = (ctx.R5 + 0x0) == 0;
                    ctx.C = (ctx.R5 + 0x0) < ctx.R5;
                    ctx.V = ((int)((ctx.R5 ^ ctx.R1) & (0x0 ^ ctx.R1)) < 0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AFD0, true);
                    ctx.R14 = 0x0201B383;
                    Recomp.PushActiveCall(0x0201B382);
                    Funcs.FUN_0201AFD0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B382))
                    {
                        return;
                    }
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B380u, 5, true);
                // R4 + 8 is entry R0 + 0x2C; R1 is again R1 - 16.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 8;
                ctx.R1 = (uint)((int)(ctx.R5) + (int)(0x0));
                ctx.N = ((int)(ctx.R5) + (int)(0x0)) < 0;
                ctx.Z = (ctx.R5 + 0x0) == 0;
                ctx.C = (ctx.R5 + 0x0) < ctx.R5;
                ctx.V = ((int)((ctx.R5 ^ ctx.R1) & (0x0 ^ ctx.R1)) < 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AFEC, true);
                ctx.R14 = 0x0201B38D;
                Recomp.PushActiveCall(0x0201B38C);
                Funcs.FUN_0201AFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B38C))
                {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B380u, 4, true);
                // Passes entry R0 + 0x24 together with the buffer filled by the first call.
                ctx.R0 = ctx.R4;
                ctx.R1 = (uint)((int)(ctx.R6) + (int)(0x0));
                ctx.N = ((int)(ctx.R6) + (int)(0x0)) < 0;
                ctx.Z = (ctx.R6 + 0x0) == 0;
                ctx.C = (ctx.R6 + 0x0) < ctx.R6;
                ctx.V = ((int)((ctx.R6 ^ ctx.R1) & (0x0 ^ ctx.R1)) < 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B298, true);
                ctx.R14 = 0x0201B395;
                Recomp.PushActiveCall(0x0201B394);
                Funcs.FUN_0201B298(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B394))
                {
                    return;
                }
            L2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B380u, 2, true);
                // The buffer is released before the pop, so the pop reads the frame pushed at
                // entry.
                ctx.R13 = ctx.R13 + 8;
                uint _pc;
                {
                    uint r13_b = ctx.R13;
                    uint R13_8 = r13_b;
                    ctx.R4 = Memory.Read32(R13_8);
                    ctx.R5 = Memory.Read32(R13_8 + 4);
                    ctx.R6 = Memory.Read32(R13_8 + 8);
                    _pc = Memory.Read32(R13_8 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_8, 4, false);
                    ctx.R13 = r13_b + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    if ((_pc & ~1U) != _lr)
                    {
                        // No labels here are popped-address targets, so only the range check
                        // remains: [0x0201B36E, 0x0201B398) throws.
                        if ((_pc & ~1U) - 0x0201B36E < 0x2A)
                        {
                            throw Recomp.JumpError("FUN_0201B36C", 0x0201B396, _pc);
                        }
                        uint _targetLr = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc);
                        Recomp.TailJump(ctx, _targetLr, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
                return;
            }
            // 0x0201B398
            public static void FUN_0201B398(RecompContext ctx)
            {
                // Sums the word at offset 4 of each node in a chain whose head is the word at R0 +
                // 0x24 and whose next pointer is at offset 0xC, and returns the sum in R0.
                // Example: nodes with 0x20 and 0x40 at offset 4, the second with next 0, give
                // 0x60. The sum wraps modulo 2^32. Nothing is pushed, and the routine returns by
                // jumping to R14.
                Recomp.NoteEntry(0x0201B398);
                uint _lr = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201B3A0))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x0201B3AA))
                    {
                        goto L1;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B380u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201B398);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201B398);
                }
                // R1 starts at 0, so an empty chain, with a zero head, leaves through L1 and
                // returns 0.
                ctx.R2 = Loads.Word(ctx.R0 + 0x24);
                ctx.R1 = 0;
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B3AA, true);
                    goto L1;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B3A0u, 5, true);
                // The block note and event check repeat on every pass, so scheduler events can run
                // between nodes.
                Recomp.NoteBlock(ctx, 0x0201B3A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201B3A0);
                }
                ctx.R0 = Loads.Word(ctx.R2 + 0x4);
                ctx.R2 = Loads.Word(ctx.R2 + 0xC);
                // Loads the next pointer before adding; the loop stops when that pointer is 0.
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.Z = ctx.R2 == 0x0;
                if (!ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B3A0, true);
                    goto L0;
                }
            L1:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B3A0u, 2, true);
                    // Moves the sum into R0 with add-of-zero flags, so C and V come out false.
                    ctx.R0 = (uint)((int)(ctx.R1) + (int)(0x0));
                    ctx.N = ((int)(ctx.R1) + (int)(0x0)) < 0;
                    ctx.Z = (ctx.R1 + 0x0) == 0;
                    ctx.C = (ctx.R1 + 0x0) < ctx.R1;
                    ctx.V = ((int)((ctx.R1 ^ ctx.R0) & (0x0 ^ ctx.R0)) < 0);
                    // R14 is not written in this routine, so it normally matches _lr and leaves
                    // through L2; R14 values naming a label here jump to that label instead.
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                    if ((ctx.R14 & ~1U) == _lr)
                    {
                        goto L2;
                    }
                    if ((ctx.R14 & ~1U) == 0x0201B3A0)
                    {
                        goto L0;
                    }
                } while ((ctx.R14 & ~1U) == 0x0201B3AA);
                // Range [0x0201B39A, 0x0201B3AE) throws; other addresses go to IndirectJump and
                // TailJump.
                if ((ctx.R14 & ~1U) - 0x0201B39A < 0x14)
                {
                    throw Recomp.JumpError("FUN_0201B398", 0x0201B3AC, ctx.R14);
                }
                uint _targetLr = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, _targetLr, _lr);
            L2:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // 0x0201B3B0
            public static void FUN_0201B3B0(RecompContext ctx)
            {
                // Calls FUN_0201AF6C with entry R0, a constant R1, R2 = R0 + 0x30, R3 = entry R1
                // and entry R2 at SP. It then copies the word at R0 + 0x18 to R0 + 0x24 and the
                // word at R0 + 0x1C to R0 + 0x28, zeroes R0 + 0x2C, and returns entry R0.
                Recomp.NoteEntry(0x0201B3B0);
                uint _lr = ctx.R14 & ~1U;
                // Only a resume at 0x0201B3C6 skips the push and the call; in every other case the
                // routine runs from the start.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0201B3C6))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B3A0u, 8, true) + CPUTiming.FetchCycles(0x0201B3C0u, 3, true);
                    Recomp.NoteBlock(ctx, 0x0201B3B0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0201B3B0);
                    }
                    {
                        /* 0x0201B3B0 */ uint r13_b = ctx.R13;
                        uint R13_8 = r13_b - 16;
                        // The R3 slot sits at the lowest address, which is where SP points once
                        // the push completes.
                        Memory.Write32(R13_8, ctx.R3);
                        Memory.Write32(R13_8 + 4, ctx.R4);
                        Memory.Write32(R13_8 + 8, ctx.R5);
                        Memory.Write32(R13_8 + 12, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_8, 4, true);
                        ctx.R13 = r13_b - 16;
                        ctx.R5 = ctx.R0;
                        ctx.R4 = ctx.R5;
                        ctx.R4 = ctx.R4 + 36;
                        ctx.R3 = ctx.R1;
                        // Overwrites the saved R3 slot at SP with entry R2. The callee finds that
                        // value at SP, and the final pop loads it into R3 in place of entry R3.
                        Memory.Write32(ctx.R13, ctx.R2);
                        ctx.R2 = ctx.R4;
                        // Charges the literal-pool read at 0x0201B3D8 that supplies the R1
                        // constant.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B3D8u);
                        ctx.R1 = 0x46524D48u;
                        // R2 = R4 + 0xC, which is entry R0 + 0x30; flags are set as for an add.
                        uint _sum = ctx.R2 + 0xC;
                        ctx.N = (int)_sum < 0;
                        ctx.Z = _sum == 0;
                        ctx.C = _sum < ctx.R2;
                        ctx.V = ((int)((ctx.R2 ^ _sum) & (0xC ^ _sum)) < 0);
                        ctx.R2 = _sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF6C, true);
                        ctx.R14 = 0x0201B3C7;
                        Recomp.PushActiveCall(0x0201B3C6);
                        Funcs.FUN_0201AF6C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B3C6))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B3C0u, 8, true);
                // Offsets 24 and 28 are 0x18 and 0x1C. R4 is still R5 + 0x24, so R4 + 4 and R4 + 8
                // are R5 + 0x28 and R5 + 0x2C.
                ctx.R0 = Loads.Word(ctx.R5 + 24);
                Memory.Write32(ctx.R5 + 0x24, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 28);
                Memory.Write32(ctx.R4 + 0x4, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 0x8, ctx.R0);
                // Returns the object pointer from R5, with add-of-zero flags.
                ctx.R0 = (uint)((int)(ctx.R5) + (int)(0x0));
                ctx.N = ((int)(ctx.R5) + (int)(0x0)) < 0;
                ctx.Z = (ctx.R5 + 0x0) == 0;
                ctx.C = (ctx.R5 + 0x0) < ctx.R5;
                ctx.V = ((int)((ctx.R5 ^ ctx.R0) & (0x0 ^ ctx.R0)) < 0);
                uint _pc;
                {
                    uint r13_r = ctx.R13;
                    uint R13_13 = r13_r;
                    ctx.R3 = Memory.Read32(R13_13);
                    ctx.R4 = Memory.Read32(R13_13 + 4);
                    ctx.R5 = Memory.Read32(R13_13 + 8);
                    _pc = Memory.Read32(R13_13 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_13, 4, false);
                    ctx.R13 = r13_r + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    if ((_pc & ~1U) != _lr)
                    {
                        // Range [0x0201B3B2, 0x0201B3DC) throws.
                        if ((_pc & ~1U) - 0x0201B3B2 < 0x2A)
                        {
                            throw Recomp.JumpError("FUN_0201B3B0", 0x0201B3D4, _pc);
                        }
                        uint _targetLr = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc);
                        Recomp.TailJump(ctx, _targetLr, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
                return;
            }
            // 0x0201B3DC
            public static void FUN_0201B3DC(RecompContext ctx)
            {
                // Takes an R1-byte block aligned to R2 from a region whose current pointer is the
                // word at R0 and whose limit is the word at R0 + 4. If the end would exceed the
                // limit, it returns 0 and leaves the current pointer as it was. Otherwise it
                // stores the end as the new current pointer and returns the aligned start. When
                // bit 0 of the word at R0 - 4 is set, it first calls FUN_01FF97D0 with R0 = 0, R1
                // = old current and R2 = end - old current.
                Recomp.NoteEntry(0x0201B3DC);
                uint _lr = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201B3F8))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x0201B414))
                    {
                        goto L1;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B3C0u, 2, true) + CPUTiming.FetchCycles(0x0201B3E0u, 10, true);
                Recomp.NoteBlock(ctx, 0x0201B3DC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201B3DC);
                }
                {
                    /* 0x0201B3DC */ uint r13_b = ctx.R13;
                    uint R13_8 = r13_b - 16;
                    Memory.Write32(R13_8, ctx.R4);
                    Memory.Write32(R13_8 + 4, ctx.R5);
                    Memory.Write32(R13_8 + 8, ctx.R6);
                    Memory.Write32(R13_8 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_8, 4, true);
                    ctx.R13 = r13_b - 16;
                    ctx.R5 = ctx.R0;
                    // Aligns with the mask ~(R2 - 1), which rounds correctly only for a
                    // power-of-two R2. Example: current 0x1003 and R2 = 4 give 3 + 0x1003 =
                    // 0x1006, masked to 0x1004; with R1 = 8 the end R4 is 0x100C.
                    ctx.R0 = ctx.R2 - 1;
                    ctx.R2 = ~ctx.R0;
                    ctx.R3 = Loads.Word(ctx.R5);
                    ctx.R6 = ctx.R2;
                    ctx.R0 = ctx.R0 + ctx.R3;
                    ctx.R6 = ctx.R6 & ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R5 + 4);
                    ctx.R4 = ctx.R1 + ctx.R6;
                    // An unsigned compare of the end against the limit; C set means R4 >= limit.
                    ctx.Z = ctx.R4 == ctx.R0;
                    ctx.C = ctx.R4 >= ctx.R0;
                    ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ (ctx.R4 - ctx.R0))) < 0);
                }
                // Continues when end <= limit, equality included: end 0x100C passes against limit
                // 0x1010 and against 0x100C, but fails against 0x100B.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B3F8, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B3E0u, 2, true);
                    // Failure path: R0 = 0 with Z set and N clear, then the frame is popped.
                    ctx.N = ((int)(0x0) - (int)(0x0)) < 0;
                    ctx.Z = 0x0 == 0x0;
                    ctx.R0 = 0x0;
                    uint _ret = 0;
                    {
                        uint r13_h = ctx.R13;
                        uint R13_13 = r13_h;
                        ctx.R4 = Memory.Read32(R13_13);
                        ctx.R5 = Memory.Read32(R13_13 + 4);
                        ctx.R6 = Memory.Read32(R13_13 + 8);
                        _ret = Memory.Read32(R13_13 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_13, 4, false);
                        ctx.R13 = r13_h + 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                        // Popped addresses naming L0 or L1 jump there, range [0x0201B3DE,
                        // 0x0201B41A) throws, and anything else goes to IndirectJump.
                        if ((_ret & ~1U) != _lr)
                        {
                            switch (_ret & ~1U)
                            {
                                case 0x0201B3F8:
                                    goto L0;
                                case 0x0201B414:
                                    goto L1;
                            }
                            if ((_ret & ~1U) - 0x0201B3DE < 0x3C)
                            {
                                throw Recomp.JumpError("FUN_0201B3DC", 0x0201B3F6, _ret);
                            }
                            uint _earlyLr = ctx.R14;
                            Recomp.IndirectJump(ctx, _ret);
                            Recomp.TailJump(ctx, _earlyLr, _lr);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 0xFF);
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B3E0u, 4, true) + CPUTiming.FetchCycles(0x0201B400u, 6, true);
                // R2 = end - old current covers the alignment padding plus the size: 0x100C -
                // 0x1003 = 9.
                ctx.R0 = ctx.R5 - 4;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R4 - ctx.R3;
                // Logical shifts on a uint keep only bits 0 to 7 of the word at R5 - 4; the 16-bit
                // shift pair removes nothing more. Only bit 0 of that byte is tested.
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R0 = 0x1;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B414, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B400u, 4, true);
                ctx.R0 = 0x0;
                // FUN_01FF97D0 receives R0 = 0, R1 = old current and R2 from above; the call is
                // charged a flat 2 cycles rather than JumpCycles.
                ctx.R1 = (uint)((int)(ctx.R3) + (int)(0x0));
                ctx.N = ((int)(ctx.R3) + (int)(0x0)) < 0;
                ctx.Z = (ctx.R3 + 0x0) == 0;
                ctx.C = (ctx.R3 + 0x0) < ctx.R3;
                ctx.V = ((int)((ctx.R3 ^ ctx.R1) & (0x0 ^ ctx.R1)) < 0);
                Scheduler.Cycles += 0x2;
                ctx.R14 = 0x0201B415;
                Recomp.PushActiveCall(0x0201B414);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B414))
                {
                    return;
                }
                uint _pc;
            L1:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B400u, 3, true);
                    // Both paths end here: the new current pointer is committed and R0 becomes the
                    // aligned start held in R6.
                    Memory.Write32(ctx.R5, ctx.R4);
                    ctx.R0 = (uint)((int)(ctx.R6) + (int)(0x0));
                    ctx.N = ((int)(ctx.R6) + (int)(0x0)) < 0;
                    ctx.Z = (ctx.R6 + 0x0) == 0;
                    ctx.C = (ctx.R6 + 0x0) < ctx.R6;
                    ctx.V = ((int)((ctx.R6 ^ ctx.R0) & (0x0 ^ ctx.R0)) < 0);
                    {
                        uint r13_a = ctx.R13;
                        uint R13_13 = r13_a;
                        ctx.R4 = Memory.Read32(R13_13);
                        ctx.R5 = Memory.Read32(R13_13 + 4);
                        ctx.R6 = Memory.Read32(R13_13 + 8);
                        _pc = Memory.Read32(R13_13 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_13, 4, false);
                        ctx.R13 = r13_a + 16;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    // Pops R4 to R6 and the return address; popped addresses that name a label
                    // here loop back through the matching label.
                    if ((_pc & ~1U) == _lr)
                    {
                        goto L2;
                    }
                    if ((_pc & ~1U) == 0x0201B3F8)
                    {
                        goto L0;
                    }
                } while ((_pc & ~1U) == 0x0201B414);
                // Range [0x0201B3DE, 0x0201B41A) throws; other addresses go to IndirectJump and
                // then TailJump.
                if ((_pc & ~1U) - 0x0201B3DE < 0x3C)
                {
                    throw Recomp.JumpError("FUN_0201B3DC", 0x0201B418, _pc);
                }
                uint _targetLr = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _targetLr, _lr);
            L2:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
