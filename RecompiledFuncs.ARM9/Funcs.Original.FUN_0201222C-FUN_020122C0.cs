/*
 * Runs five Thumb routines against an emulated ARM register file in ctx, working on
 * zero-terminated strings of 16-bit halfwords. FUN_02012254 spills its register arguments and
 * calls FUN_02012270. FUN_02012270 builds a three-word block {buffer, capacity, position} on the
 * stack and passes it, with the address of FUN_0201222C, to FUN_02011B9C; FUN_0201222C reads and
 * advances that same block layout. FUN_020122AC counts halfwords up to a terminator, and
 * FUN_020122C0 copies a halfword string. Every routine charges Cycles, services events when Cycles
 * reaches NextEvent, can resume at a recorded return address after an unwind, and returns by
 * comparing the return target with the link value it had on entry.
 */
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Treats R0 as the block {+0 buffer base, +4 capacity, +8 position, both in halfwords}. It
        /// clamps the count in R2 so position never passes capacity, calls FUN_02010CD8 with R0 =
        /// base + position*2, R1 as received and R2 = the clamped count, then adds that count to
        /// the stored position. Example: capacity 10, position 7 and R2 = 5 give 12 &gt; 10, so the
        /// count becomes 3, the destination is base + 14 and the position ends at 10.
        /// </summary>
        public static void FUN_0201222C(RecompContext ctx)
        {
            NoteEntry(0x0201222C);

            // Entry link value with bit 0 cleared. The final return compares the popped target
            // with it to tell a normal return from a jump elsewhere.
            var startThumb = ctx.R14 & ~1U;

            // When execution is being restored after an unwind, jump to the label matching the
            // recorded return point instead of rerunning the prologue; the registers are taken as
            // already held in ctx.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201223E))
                {
                    goto resume_81A;
                }

                if (TakePendingResume(0x0201224A))
                {
                    goto resume_825;
                }
            }

            Cycles += FetchCycles(0x02012220, 8, true);

            NoteBlock(ctx, 0x0201222C);
            // Events due at the current cycle count are serviced before any register or memory
            // changes in this block.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0201222C);
            }

            {
                // PUSH {R3-R5, LR}: the lowest register goes to the lowest address, so the
                // epilogue pops them in the same order from the same 16 bytes.
                var old_sp = ctx.R13;
                var new_sp = old_sp - 16;

                Write32(new_sp, ctx.R3);
                Write32(new_sp + 4, ctx.R4);
                Write32(new_sp + 8, ctx.R5);
                Write32(new_sp + 12, ctx.R14);

                Cycles -= SequentialSaving(new_sp, 4, true);

                ctx.R13 = old_sp - 16;
            }

            // R5 keeps the block pointer across the call, because R0 is overwritten below.
            ctx.R5 = ctx.R0;

            ctx.R3 = Word((uint)(ctx.R5 + 8));

            ctx.R4 = ctx.R2;

            ctx.R2 = Word((uint)(ctx.R5 + 4));

            // R0 = position + requested count, compared with the capacity in R2.
            ctx.R0 = ctx.R3 + ctx.R4;

            {
                var op1 = (uint)ctx.R0;
                var op2 = (uint)ctx.R2;
                var diff = op1 - op2;
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
            }

            // Unsigned lower-or-same: position + count fits within capacity, so the requested
            // count is kept and the clamp is skipped.
            if (ctx.C == false || ctx.Z == true)
            {
                Cycles += JumpCycles(0x0201223E, true);
                goto resume_81A;
            }

            Cycles += FetchCycles(0x02012220, 1, true);
            // Otherwise the count becomes capacity - position, the halfwords still free.
            ctx.R4 = ctx.R2 - ctx.R3;

        resume_81A:

            Cycles += FetchCycles(0x02012220, 1, true) + FetchCycles(0x02012240, 5, true);
            ctx.R2 = Word((uint)(ctx.R5 + 0));

            // Position counts halfwords, so the byte offset is position * 2.
            ctx.R0 = ctx.R3 << 1;

            ctx.R0 = ctx.R2 + ctx.R0;

            {
                var op1 = (uint)ctx.R4;
                var op2 = (uint)0;
                var sum = op1 + op2;
                ctx.N = ((int)sum) < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)((op1 ^ sum) & (op2 ^ sum)) < 0;
                // R2 = the count for the call, set by a flag-setting move.
                ctx.R2 = sum;
            }

            Cycles += JumpCycles(0x02010CD8, true);
            // The link value is the resume address with bit 0 set, which marks a Thumb return.
            ctx.R14 = 0x0201224B;

            // The active-call entry lets an unwind record 0x0201224A, which the pending-resume
            // check at entry maps to resume_825.
            PushActiveCall(0x0201224A);
            Funcs.FUN_02010CD8(ctx);
            PopActiveCall();
            // If an unwind is in progress and this frame is not where execution resumes, leave
            // without touching more state.
            if (IsUnwinding && !TryResumeAt(0x0201224A))
            {
                return;
            }

        resume_825:

            Cycles += 1L + FetchCycles(0x02012240, 4, true);
            // Position is reloaded from memory because R3 is not kept across the call; the new
            // position is the old one plus the count used in R4.
            ctx.R1 = Word((uint)(ctx.R5 + 8));
            {
                var op1 = (uint)ctx.R1;
                var op2 = (uint)ctx.R4;
                var sum = op1 + op2;
                ctx.N = ((int)sum) < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)((op1 ^ sum) & (op2 ^ sum)) < 0;
                ctx.R1 = sum;
            }

            Write32((uint)(ctx.R5 + 8), ctx.R1);

            {
                var old_sp = (uint)ctx.R13;
                var sp = old_sp;

                ctx.R3 = Read32(sp);
                ctx.R4 = Read32(sp + 4);
                ctx.R5 = Read32(sp + 8);
                var target = Read32(sp + 12);

                Cycles -= SequentialSaving(sp, 4, false);

                ctx.R13 = old_sp + 16;

                Cycles += JumpCycles(target, (target & 1) != 0);

                // A popped target that differs from the entry link value is either a resume point
                // inside this function, an address inside it with no label (an error), or an
                // outside address that is run by an indirect jump and then a tail jump back.
                if ((target & ~1U) != startThumb)
                {
                    if ((target & ~1U) == 0x0201223E)
                    {
                        goto resume_81A;
                    }

                    // Unsigned range test: target - 0x0201222E below 0x24 covers this function's
                    // body, 0x0201222E..0x02012251. For example, 0x02012240 gives 0x12 and throws,
                    // while an address below the start wraps to a large value and passes.
                    if ((target & ~1U) - 0x0201222E < 0x24)
                    {
                        throw JumpError("FUN_0201222C", 0x02012250, target);
                    }

                    var return_addr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, return_addr, startThumb);
                }

                // Bit 5 of CPSR is the Thumb bit, and it is set from bit 0 of the return address.
                ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((target & 1) << 5)), 255);
            }
        }
        /// <summary>
        /// Spills R0-R3 and pushes R4 and LR, then calls FUN_02012270 with R0 and R1 unchanged. R2
        /// is the third argument, read back from its spill slot, and R3 points to the word after
        /// it, so the fourth argument and any stack arguments follow in memory order. The result in
        /// R0 comes back unchanged.
        /// </summary>
        public static void FUN_02012254(RecompContext ctx)
        {
            NoteEntry(0x02012254);

            var startThumb = ctx.R14 & ~1U;

            if (!HasPendingResume || !TakePendingResume(0x02012266))
            {
                Cycles += FetchCycles(0x02012240, 6, true) + FetchCycles(0x02012260, 3, true);
                NoteBlock(ctx, 0x02012254);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x02012254);
                }

                {
                    var old_sp = ctx.R13;
                    var new_sp = old_sp - 16;

                    // Spilling R0-R3 directly below the caller's stack arguments makes all the
                    // arguments contiguous in memory.
                    Write32(new_sp, ctx.R0);
                    Write32(new_sp + 4, ctx.R1);
                    Write32(new_sp + 8, ctx.R2);
                    Write32(new_sp + 12, ctx.R3);

                    Cycles -= SequentialSaving(new_sp, 4, true);

                    ctx.R13 = old_sp - 16;
                }
                {
                    var old_sp = ctx.R13;
                    var new_sp = old_sp - 8;

                    // After both pushes SP sits 24 bytes below entry: SP+0 holds R4, +4 LR, and
                    // +8..+20 hold R0..R3.
                    Write32(new_sp, ctx.R4);
                    Write32(new_sp + 4, ctx.R14);

                    Cycles -= SequentialSaving(new_sp, 2, true);

                    ctx.R13 = old_sp - 8;
                }

                {
                    // SP+16 is the saved R2; the mask rounds down to a word boundary and changes
                    // nothing when SP is word-aligned.
                    var base_word = (uint)ctx.R13;
                    var addr = base_word + 16;
                    ctx.R4 = addr;
                    ctx.R3 = 3;
                    ctx.R4 = ctx.R4 & ~ctx.R3;
                }
                ctx.R2 = Word((uint)(ctx.R13 + 16));

                {
                    var op1 = (uint)ctx.R4;
                    var op2 = (uint)4;
                    var sum = op1 + op2;
                    ctx.N = ((int)sum) < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < op1;
                    ctx.V = (int)((op1 ^ sum) & (op2 ^ sum)) < 0;
                    // R3 = the address of the saved R3, the next argument slot.
                    ctx.R3 = sum;
                }
                Cycles += JumpCycles(0x02012270, true);
                ctx.R14 = 0x02012267;

                PushActiveCall(0x02012266);
                Funcs.FUN_02012270(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02012266))
                {
                    return;
                }
            }

            Cycles += 2 + FetchCycles(0x02012260, 4, true);
            uint target;
            {
                var old_sp = (uint)ctx.R13;
                var sp = old_sp;

                // Pops R4, then pops the saved LR into R3, then drops the 16-byte R0-R3 spill so
                // that SP returns to its entry value.
                ctx.R4 = Read32(sp);

                ctx.R13 = old_sp + 4;

                {
                    var old_sp2 = (uint)ctx.R13;
                    var sp2 = old_sp2;

                    ctx.R3 = Read32(sp2);

                    ctx.R13 = old_sp2 + 4;

                    ctx.R13 = ctx.R13 + 16;
                }

                {
                    // The return goes through R3, which holds the saved LR; R0 from FUN_02012270
                    // is left as the result.
                    target = (uint)ctx.R3;

                    Cycles += JumpCycles(target, (target & 1) != 0);

                    if ((target & ~1U) != startThumb)
                    {
                        // 0x02012256..0x0201226D is this function's body; it has no internal
                        // resume labels to jump to.
                        if ((target & ~1U) - 0x02012256 < 0x18)
                        {
                            throw JumpError("FUN_02012254", 0x0201226C, target);
                        }

                        var return_addr = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, return_addr, startThumb);
                    }
                }
            }

            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((target & 1) << 5)), 255);
        }
        /// <summary>
        /// Builds the block {R0 buffer, R1 capacity, position 0} at SP+4 and a zero word at SP+0.
        /// It calls FUN_02011B9C with R0 = FUN_0201222C's address and R1 = the block pointer,
        /// leaving R2 and R3 as received. A negative result is returned as is. A result below
        /// capacity gets a zero halfword at buffer[result] and is returned. Any other result puts a
        /// zero in the last slot and returns 0xFFFFFFFF.
        /// </summary>
        public static void FUN_02012270(RecompContext ctx)
        {
            uint target;
            NoteEntry(0x02012270);

            var startThumb = ctx.R14 & ~1U;

            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201228A))
                {
                    goto resume_825;
                }

                if (TakePendingResume(0x0201229A))
                {
                    goto resume_835;
                }

                if (TakePendingResume(0x020122A4))
                {
                    goto resume_83B;
                }
            }

            Cycles += FetchCycles(0x02012260, 8, true) + FetchCycles(0x02012280, 5, true);

            NoteBlock(ctx, 0x02012270);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x02012270);
            }

            {
                var old_sp = ctx.R13;
                var new_sp = old_sp - 16;

                Write32(new_sp, ctx.R4);
                Write32(new_sp + 4, ctx.R5);
                Write32(new_sp + 8, ctx.R6);
                Write32(new_sp + 12, ctx.R14);

                Cycles -= SequentialSaving(new_sp, 4, true);

                ctx.R13 = old_sp - 16;
            }

            {
                // Reserves 16 bytes for the block below the saved registers; every epilogue drops
                // it with SP += 16 before popping.
                var old_sp = (uint)ctx.R13;
                var new_sp = old_sp - 16;

                ctx.R13 = new_sp;
            }

            {
                ctx.R5 = ctx.R0;

                {
                    // R4 = capacity in halfwords; the flags from this move are overwritten below
                    // before being read.
                    var op1 = (uint)ctx.R1;
                    var op2 = (uint)0;
                    var sum = op1 + op2;
                    ctx.C = sum < op1;
                    ctx.V = (int)((op1 ^ sum) & (op2 ^ sum)) < 0;
                    ctx.R4 = sum;
                }

                {
                    // R6 = 0 serves as the initial position, the SP+0 word, the terminator value
                    // and later the base for -1.
                    var result = (uint)0;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R6 = result;
                }
            }

            Cycles += ReadWordCycles(0x020122A8);
            // 0x0201222D is FUN_0201222C's address with bit 0 set for Thumb. That routine reads +0
            // base, +4 capacity and +8 position, the layout written at SP+4.
            ctx.R0 = 0x0201222D;

            // Block at SP+4: buffer base, then capacity, then position 0; R1 is pointed at it
            // below.
            Write32((uint)(ctx.R13 + 4), ctx.R5);

            Write32((uint)(ctx.R13 + 8), ctx.R4);

            Write32((uint)(ctx.R13 + 12), ctx.R6);

            ctx.R1 = ctx.R13 + 4;

            Write32((uint)(ctx.R13 + 0), ctx.R6);

            Cycles += JumpCycles(0x02011B9C, true);
            ctx.R14 = 0x0201228B;

            PushActiveCall(0x0201228A);
            Funcs.FUN_02011B9C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201228A))
            {
                return;
            }

        resume_825:

            Cycles += FetchCycles(0x02012280, 2, true);
            {
                var op1 = (uint)ctx.R0;
                var op2 = (uint)0;
                var diff = op1 - op2;
                ctx.N = ((int)diff) < 0;
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ diff)) < 0;
            }

            // N != V after comparing with 0 means signed less-than: a negative result is returned
            // unchanged and no terminator is written.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020122A4, true);
                goto resume_83B;
            }

            Cycles += FetchCycles(0x02012280, 2, true);
            {
                var op1 = (uint)ctx.R0;
                var op2 = (uint)ctx.R4;
                var diff = op1 - op2;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ diff)) < 0;
            }

            // An unsigned result at or above capacity leaves no free slot after the output, so the
            // truncation path writes into the last slot instead.
            if (ctx.C)
            {
                Cycles += JumpCycles(0x0201229A, true);
                goto resume_835;
            }

            Cycles += 1 + FetchCycles(0x02012280, 4, true);
            {
                // Byte offset of buffer[result]; for example, a result of 3 gives offset 6.
                var result = ctx.R0 << 1;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 >> 31) != 0;
                ctx.R1 = result;
            }

            // Drop the 16-byte block before popping R4-R6 and the return address.
            ctx.R13 = ctx.R13 + 16;

            // Writes the zero terminator (R6) directly after the last halfword produced.
            Write16((uint)(ctx.R5 + ctx.R1), (ushort)((ushort)(ctx.R6)));

            {
                var old_sp = (uint)ctx.R13;
                var sp = old_sp;

                ctx.R4 = Read32(sp);
                ctx.R5 = Read32(sp + 4);
                ctx.R6 = Read32(sp + 8);
                target = Read32(sp + 12);

                Cycles -= SequentialSaving(sp, 4, false);

                ctx.R13 = old_sp + 16;

                Cycles += JumpCycles(target, (target & 1) != 0);

                if ((target & ~1U) != startThumb)
                {
                    if ((target & ~1U) == 0x0201229A)
                    {
                        goto resume_835;
                    }

                    if ((target & ~1U) == 0x020122A4)
                    {
                        goto resume_83B;
                    }

                    // 0x02012272..0x020122AB is this function's body; targets that have labels
                    // were handled above.
                    if ((target & ~1U) - 0x02012272 < 0x3A)
                    {
                        throw JumpError("FUN_02012270", 0x02012298, target);
                    }

                    var return_addr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, return_addr, startThumb);
                }

                ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((target & 1) << 5)), 255);
                return;
            }

        resume_835:

            Cycles += FetchCycles(0x02012280, 3, true) + FetchCycles(0x020122A0, 2, true);
            // Address of the last halfword: buffer + capacity*2 - 2. For example, capacity 10
            // gives buffer + 18.
            ctx.R0 = ctx.R4 << 1;

            ctx.R0 = ctx.R5 + ctx.R0;

            ctx.R0 = ctx.R0 - 2;

            Write16(ctx.R0, (ushort)((ushort)(ctx.R6)));

            {
                var op1 = (uint)ctx.R6;
                var op2 = (uint)1;
                var diff = op1 - op2;
                ctx.N = ((int)diff) < 0;
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ diff)) < 0;
                // R0 = 0 - 1 = 0xFFFFFFFF, the result returned when the output did not fit.
                ctx.R0 = diff;
            }

        resume_83B:

            while (true)
            {
                // The negative-result path and the truncation path share this epilogue; the loop
                // repeats only when the popped target is 0x020122A4 itself.
                Cycles += 1 + FetchCycles(0x020122A0, 2, true);

                ctx.R13 = ctx.R13 + 16;

                {
                    var old_sp = (uint)ctx.R13;
                    var sp = old_sp;

                    ctx.R4 = Read32(sp);
                    ctx.R5 = Read32(sp + 4);
                    ctx.R6 = Read32(sp + 8);
                    target = Read32(sp + 12);

                    Cycles -= SequentialSaving(sp, 4, false);

                    ctx.R13 = old_sp + 16;

                    Cycles += JumpCycles(target, (target & 1) != 0);

                    // A target equal to the entry link value is the normal return to the caller.
                    if ((target & ~1U) == startThumb)
                    {
                        break;
                    }

                    if ((target & ~1U) == 0x0201229A)
                    {
                        goto resume_835;
                    }

                    if ((target & ~1U) == 0x020122A4)
                    {
                        continue;
                    }

                    if ((target & ~1U) - 0x02012272 < 0x3A)
                    {
                        throw JumpError("FUN_02012270", 0x020122A6, target);
                    }

                    var return_addr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, return_addr, startThumb);
                    break;
                }
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((target & 1) << 5)), 255);
        }
        /// <summary>
        /// Counts the halfwords before the first zero halfword at R0 and returns the count in R0.
        /// For example, three halfwords X, Y, 0 give R2 values 0, 1, 2 and return 2, and an empty
        /// string returns 0.
        /// </summary>
        public static void FUN_020122AC(RecompContext ctx)
        {
            NoteEntry(0x020122AC);

            var startThumb = ctx.R14 & ~1U;

            if (!HasPendingResume || !TakePendingResume(0x020122B0))
            {
                Cycles += FetchCycles(0x020122A0, 2, true);

                NoteBlock(ctx, 0x020122AC);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x020122AC);
                }

                ctx.R2 = 0;

                // R2 = 0xFFFFFFFF, so the increment for the terminator leaves R2 equal to the
                // count.
                ctx.R2 = ~ctx.R2;
            }
            // The loop body is the block at 0x020122B0; resuming there skips the R2 setup and
            // reuses the R2 already in ctx.
            while (true)
            {
                Cycles += FetchCycles(0x020122A0, 5, true);

                NoteBlock(ctx, 0x020122B0);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x020122B0);
                }

                ctx.R1 = Halfword((uint)(ctx.R0 + 0));

                // R2 is incremented and R0 advanced before the zero test, so the terminator is
                // also counted and stepped over.
                ctx.R2 = ctx.R2 + 1;

                ctx.R0 = ctx.R0 + 2;

                ctx.Z = ctx.R1 == 0;

                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020122B0, true);
                    continue;
                }

                Cycles += FetchCycles(0x020122A0, 2, true);

                {
                    var op1 = (uint)ctx.R2;
                    var op2 = (uint)0;
                    var sum = op1 + op2;
                    ctx.N = ((int)sum) < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < op1;
                    ctx.V = (int)((op1 ^ sum) & (op2 ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                // The return goes straight through LR, since nothing was pushed.
                var target = ctx.R14;

                Cycles += JumpCycles(target, (target & 1) != 0);

                if ((target & ~1U) != startThumb)
                {
                    // A target equal to the loop head inside this function restarts the loop.
                    if ((target & ~1U) == 0x020122B0)
                    {
                        continue;
                    }

                    // 0x020122AE..0x020122BD is this function's body.
                    if ((target & ~1U) - 0x020122AE < 0x10)
                    {
                        throw JumpError("FUN_020122AC", 0x020122BC, target);
                    }

                    var return_addr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, return_addr, startThumb);
                }

                break;
            }

            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((ctx.R14 & 1) << 5)), 255);
        }
        /// <summary>
        /// Copies halfwords from R1 to R0 up to and including the first zero halfword, stepping
        /// both addresses by 2 each time. It returns with R0 still holding the destination start,
        /// and it saves and restores R3 and R4 around the loop.
        /// </summary>
        public static void FUN_020122C0(RecompContext ctx)
        {
            NoteEntry(0x020122C0);

            var startThumb = ctx.R14 & ~1U;

            if (!HasPendingResume || !TakePendingResume(0x020122C4))
            {
                Cycles += FetchCycles(0x020122C0, 2, true);

                NoteBlock(ctx, 0x020122C0);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x020122C0);
                }

                {
                    var old_sp = ctx.R13;
                    var new_sp = old_sp - 8;

                    Write32(new_sp, ctx.R3);
                    Write32(new_sp + 4, ctx.R4);

                    Cycles -= SequentialSaving(new_sp, 2, true);

                    ctx.R13 = old_sp - 8;
                }

                // R3 walks the destination so that R0 keeps the start address for the return.
                ctx.R3 = ctx.R0;
            }
            while (true)
            {
                Cycles += FetchCycles(0x020122C0, 8, true);

                NoteBlock(ctx, 0x020122C4);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x020122C4);
                }

                ctx.R2 = Halfword((uint)(ctx.R1 + 0));

                // R4 keeps the address about to be written so that the loop test can read it back.
                ctx.R4 = ctx.R3;

                ctx.R1 = ctx.R1 + 2;

                Write16((uint)(ctx.R3 + 0), (ushort)((ushort)(ctx.R2)));

                // The stop test reads the value back from the destination rather than using the
                // halfword loaded from the source.
                ctx.R2 = Halfword((uint)(ctx.R4 + 0));

                ctx.R3 = ctx.R3 + 2;

                {
                    var op1 = (uint)ctx.R2;
                    var op2 = (uint)0;
                    var diff = op1 - op2;
                    ctx.N = ((int)diff) < 0;
                    ctx.Z = diff == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (int)((op1 ^ op2) & (op1 ^ diff)) < 0;
                }

                // A nonzero halfword continues the copy; the zero has already been stored before
                // the loop exits.
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020122C4, true);
                    continue;
                }

                Cycles += 1 + FetchCycles(0x020122C0, 2, true);
                {
                    var old_sp = (uint)ctx.R13;
                    var sp = old_sp;

                    ctx.R3 = Read32(sp);
                    ctx.R4 = Read32(sp + 4);

                    Cycles -= SequentialSaving(sp, 2, false);

                    ctx.R13 = old_sp + 8;
                }

                var target = ctx.R14;

                Cycles += JumpCycles(target, (target & 1) != 0);

                if ((target & ~1U) != startThumb)
                {
                    // A target equal to the loop head inside this function restarts the copy loop.
                    if ((target & ~1U) == 0x020122C4)
                    {
                        continue;
                    }

                    // 0x020122C2..0x020122D7 is this function's body.
                    if ((target & ~1U) - 0x020122C2 < 0x16)
                    {
                        throw JumpError("FUN_020122C0", 0x020122D6, target);
                    }

                    var return_addr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, return_addr, startThumb);
                }

                break;
            }

            // The Thumb bit comes from R14, which is the return target here.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1 << 5) | ((ctx.R14 & 1) << 5)), 255);
        }
    }
}
