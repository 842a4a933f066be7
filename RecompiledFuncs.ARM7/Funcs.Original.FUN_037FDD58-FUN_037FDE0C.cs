/*
 * Translated ARM7 routines that run guest code against the registers in a RecompContext, charging
 * Scheduler.Cycles for each block and servicing due events at block start. FUN_037FDD58 links the
 * record in R9 in as the new head of a list whose head pointer is at R4+8, then pops a 32-byte
 * register frame already on the stack. static_1_037FDD90 is that same pop as its own entry point.
 * FUN_037FDD9C and FUN_037FDE0C fill fields of the record passed in R0 between calls to
 * FUN_037FE584 and FUN_037FE598, and hand the first call's result to the second. Calls made
 * through PushActiveCall record their return address so an unwind can resume at the matching
 * stage, and every exit compares the popped LR with the entry link, jumping elsewhere when they
 * differ.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Uses R3, R4 and R9 as inputs and expects a frame of R4–R10 and LR already on the stack,
        /// which the tail at 0x037FDD90 pops; this method never writes that frame itself.
        /// </summary>
        public static void FUN_037FDD58(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FDD58);
            // Entry link with the Thumb bit cleared; the epilogue compares the popped LR against
            // it to choose between a plain return and a jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint result;
            // A pending resume at 0x037FDD90, the return point of the FUN_037FDB90 call, skips the
            // whole body and goes straight to the epilogue loop; otherwise the body runs from the
            // top.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FDD90))
            {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FDD58);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDD58);
                uint value = ctx.R3;
                // Compare R3 with zero. Subtracting zero cannot borrow or overflow, so C always
                // ends set and V clear; only N and Z depend on R3.
                result = value - 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = value >= 0;
                ctx.V = (int)((value ^ 0) & (value ^ result)) < 0;
                // Nonzero R3 hands off to static_1_037FDD08, then TailJumps with the LR captured
                // before that call and this method's return address, skipping the list code below.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    uint link = ctx.R14;
                    Funcs.static_1_037FDD08(ctx);
                    Recomp.TailJump(ctx, link, returnAddress);
                    return;
                }
                Scheduler.Cycles += 18;
                // R3 zero: the record at R9 gets 0 in its +24 field and the old head from R4+8 in
                // its +20 field, and R9 becomes the new head.
                ctx.R0 = 0;
                Memory.Write32(ctx.R9 + 24, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                Memory.Write32(ctx.R4 + 8, ctx.R9);
                Memory.Write32(ctx.R9 + 20, ctx.R0);
                value = ctx.R0;
                result = value - 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = value >= 0;
                ctx.V = (int)((value ^ 0) & (value ^ result)) < 0;
                // A non-null old head gets R9 in its +24 field. The Z flag from this compare is
                // reused just below to choose the cycle cost and the empty-list path, so nothing
                // in between may change the flags.
                if (!ctx.Z)
                {
                    Memory.Write32(ctx.R0 + 24, ctx.R9);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    // Empty list: R9 is written again to R4+8 and also to R4+4, then passed in R0
                    // to FUN_037FDB90.
                    Scheduler.Cycles += 8;
                    Memory.Write32(ctx.R4 + 8, ctx.R9);
                    ctx.R0 = ctx.R9;
                    Memory.Write32(ctx.R4 + 4, ctx.R9);
                    Scheduler.Cycles += 4;
                    // LR is set to the epilogue address so the callee returns into it; the
                    // active-call push lets an unwind find this frame.
                    ctx.R14 = 0x037FDD90;
                    Recomp.PushActiveCall(0x037FDD90);
                    Funcs.FUN_037FDB90(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is running and does not resume at 0x037FDD90, this method
                    // returns at once and leaves the stack frame unpopped.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDD90)) return;
                }
            }
            // Epilogue at 0x037FDD90 pops R4–R10 and LR from eight words at SP and raises SP by
            // 32. It loops only when the popped LR points back at 0x037FDD90 itself.
            while (true)
            {
                // 37fdd90
                Scheduler.Cycles += 6;
                uint sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp + 0);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                ctx.R8 = Memory.Read32(sp + 16);
                ctx.R9 = Memory.Read32(sp + 20);
                ctx.R10 = Memory.Read32(sp + 24);
                ctx.R14 = Memory.Read32(sp + 28);
                // Credits back part of the cost of the eight sequential loads, computed from the
                // stack address and the word count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
                ctx.R13 = sp + 32;
                uint target = ctx.R14;
                // Branch cost depends on the target and on whether its bit 0 selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    if ((target & 0xFFFFFFFE) == 0x037FDD90)
                    {
                        continue;
                    }
                    // Unsigned range check: targets 0x037FDD5A through 0x037FDD97 lie inside this
                    // routine past its entry and cannot be entered here, so they throw. For
                    // example, 0x037FDD60 − 0x037FDD5A = 6 < 62 throws, while 0x037FDD58 wraps to
                    // a huge value and goes to the indirect jump.
                    if ((target & 0xFFFFFFFE) - 0x037FDD5A < 62)
                    {
                        throw Recomp.JumpError("FUN_037FDD58", 0x037FDD94, target);
                    }
                    // Any other target is called indirectly, then TailJump continues with the
                    // popped LR and the original return address.
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped LR after clearing it with
            // 0xFFFFFFDF: an LR of 0x02001235 sets T, 0x02001234 clears it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// The epilogue of FUN_037FDD58 as a separate entry for code that branches straight to
        /// 0x037FDD90. It pops R4–R10 and LR and has no resume handling because it makes no calls.
        /// </summary>
        public static void static_1_037FDD90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FDD90);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FDD90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDD90);
            uint sp = ctx.R13;
            ctx.R4 = Memory.Read32(sp);
            ctx.R5 = Memory.Read32(sp + 4);
            ctx.R6 = Memory.Read32(sp + 8);
            ctx.R7 = Memory.Read32(sp + 12);
            ctx.R8 = Memory.Read32(sp + 16);
            ctx.R9 = Memory.Read32(sp + 20);
            ctx.R10 = Memory.Read32(sp + 24);
            ctx.R14 = Memory.Read32(sp + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
            ctx.R13 = sp + 32;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFE) != returnAddress)
            {
                // Targets 0x037FDD92 through 0x037FDD97 fall inside this short block past its
                // start, so they throw.
                if ((target & 0xFFFFFFFE) - 0x037FDD92 < 6)
                {
                    throw Recomp.JumpError("static_1_037FDD90", 0x037FDD94, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a record in R0, values in R1, R2 and R3, and a fifth word on the caller's stack.
        /// It stores R3 and the stack word at offsets 0 and 4, clears +28 and +32, and passes
        /// FUN_037FDC7C the 64-bit sum of R2:R1 and the R1:R0 pair FUN_037FDADC returns.
        /// </summary>
        public static void FUN_037FDD9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FDD9C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // stage is the point to run from: -1 is the prologue, and k skips every call block
            // before the k-th (0 FUN_037FE6B0, 1 FUN_037FE584, 2 FUN_037FDADC, 3 FUN_037FDC7C, 4
            // FUN_037FE598, 5 epilogue only).
            int stage = -1;
            if (Recomp.HasPendingResume)
            {
                // 0x037FDDC0 maps to stage 0, and each later address, the return point of one
                // call, maps to the stage that follows that call.
                if (Recomp.TakePendingResume(0x037FDDC0)) stage = 0;
                else if (Recomp.TakePendingResume(0x037FDDC4)) stage = 1;
                else if (Recomp.TakePendingResume(0x037FDDC8)) stage = 2;
                else if (Recomp.TakePendingResume(0x037FDDE8)) stage = 3;
                else if (Recomp.TakePendingResume(0x037FDDFC)) stage = 4;
                else if (Recomp.TakePendingResume(0x037FDE04)) stage = 5;
            }
            while (true)
            {
                if (stage < 0)
                {
                    Scheduler.Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x037FDD9C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDD9C);
                    // Pushes R4–R8 and LR as a 24-byte frame, so the caller's fifth argument sits
                    // at SP+24 afterwards.
                    uint oldSp = ctx.R13;
                    uint frame = oldSp - 24;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4, ctx.R5);
                    Memory.Write32(frame + 8, ctx.R6);
                    Memory.Write32(frame + 12, ctx.R7);
                    Memory.Write32(frame + 16, ctx.R8);
                    Memory.Write32(frame + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
                    ctx.R13 = oldSp - 24;
                    // MOVS-style copy: N and Z come from R0 while C and V keep their values; the
                    // arguments then move into R5–R8.
                    uint node = ctx.R0;
                    ctx.N = (int)node < 0;
                    ctx.Z = node == 0;
                    ctx.R8 = node;
                    ctx.R7 = ctx.R1;
                    ctx.R6 = ctx.R2;
                    ctx.R5 = ctx.R3;
                    stage = 0;
                    // FUN_037FE6B0 is skipped only when the record is non-null and its first word
                    // is zero. A null record still calls it with R0 = 0, and a nonzero first word
                    // calls it with that word in R0.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        ctx.R0 = Loads.Word(ctx.R8);
                        uint value = ctx.R0;
                        uint result = value - 0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = value >= 0;
                        ctx.V = (int)((value ^ 0) & (value ^ result)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                            stage = 1;
                        }
                    }
                }
                if (stage <= 0)
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDDC4;
                    Recomp.PushActiveCall(0x037FDDC4);
                    Funcs.FUN_037FE6B0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDDC4)) return;
                }
                if (stage <= 1)
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDDC8;
                    Recomp.PushActiveCall(0x037FDDC8);
                    // Its R0 result is kept in R4 and passed to FUN_037FE598 at the end.
                    Funcs.FUN_037FE584(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDDC8)) return;
                }
                if (stage <= 2)
                {
                    Scheduler.Cycles += 18;
                    ctx.R2 = 0;
                    // The caller's fifth argument, just above the saved frame.
                    ctx.R1 = Loads.Word(ctx.R13 + 24);
                    ctx.R4 = ctx.R0;
                    Memory.Write32(ctx.R8 + 28, ctx.R2);
                    Memory.Write32(ctx.R8 + 32, ctx.R2);
                    // Record +0 gets the original R3 and +4 the stack argument. R0 still holds the
                    // FUN_037FE584 result when FUN_037FDADC is called.
                    Memory.Write32(ctx.R8, ctx.R5);
                    Memory.Write32(ctx.R8 + 4, ctx.R1);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDDE8;
                    Recomp.PushActiveCall(0x037FDDE8);
                    Funcs.FUN_037FDADC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDDE8)) return;
                }
                if (stage <= 3)
                {
                    Scheduler.Cycles += 10;
                    uint left = ctx.R7;
                    uint right = ctx.R0;
                    // 64-bit add with carry: R3 = R7 + R0 and R2 = R6 + R1 + C. For example, R7 =
                    // 0xFFFFFFF0 and R0 = 0x20 give R3 = 0x10 with C set, so one more is added
                    // into R2.
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < left;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    ctx.R3 = sum;
                    ctx.R2 = ctx.R6 + ctx.R1 + (ctx.C ? 1u : 0u);
                    // FUN_037FDC7C receives the record in R0 and the sum's low and high words in
                    // R1 and R2.
                    ctx.R0 = ctx.R8;
                    ctx.R1 = ctx.R3;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDDFC;
                    Recomp.PushActiveCall(0x037FDDFC);
                    Funcs.FUN_037FDC7C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDDFC)) return;
                }
                if (stage <= 4)
                {
                    Scheduler.Cycles += 4;
                    // Pass the saved FUN_037FE584 result to FUN_037FE598.
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDE04;
                    Recomp.PushActiveCall(0x037FDE04);
                    Funcs.FUN_037FE598(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDE04)) return;
                }
                // Epilogue pops R4–R8 and LR and raises SP by 24.
                Scheduler.Cycles += 6;
                uint sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                ctx.R8 = Memory.Read32(sp + 16);
                ctx.R14 = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6);
                ctx.R13 = sp + 24;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    // A popped LR pointing at one of this method's own first two call sites
                    // restarts the matching stage instead of returning.
                    if ((target & 0xFFFFFFFE) == 0x037FDDC0)
                    {
                        stage = 0;
                        continue;
                    }
                    if ((target & 0xFFFFFFFE) == 0x037FDDC4)
                    {
                        stage = 1;
                        continue;
                    }
                    // Other targets from 0x037FDD9E through 0x037FDE0B are mid-routine and throw.
                    if ((target & 0xFFFFFFFE) - 0x037FDD9E < 110)
                    {
                        throw Recomp.JumpError("FUN_037FDD9C", 0x037FDE08, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Like FUN_037FDD9C but with a record in R0, values in R1–R3 and three words the caller
        /// left on its stack. It fills record offsets 0, 4, 28, 32, 36 and 40, then calls
        /// FUN_037FDC7C with the record, zero in R1 and R2, and the third stack word in R3.
        /// </summary>
        public static void FUN_037FDE0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FDE0C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // Same stage scheme with one call fewer: 0 FUN_037FE6B0, 1 FUN_037FE584, 2
            // FUN_037FDC7C, 3 FUN_037FE598, 4 epilogue only.
            int stage = -1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FDE34)) stage = 0;
                else if (Recomp.TakePendingResume(0x037FDE38)) stage = 1;
                else if (Recomp.TakePendingResume(0x037FDE3C)) stage = 2;
                else if (Recomp.TakePendingResume(0x037FDE70)) stage = 3;
                else if (Recomp.TakePendingResume(0x037FDE78)) stage = 4;
            }
            while (true)
            {
                if (stage < 0)
                {
                    Scheduler.Cycles += 16;
                    Recomp.NoteBlock(ctx, 0x037FDE0C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDE0C);
                    // The 32-byte frame also holds R3; afterwards the caller's stack words sit at
                    // SP+32, SP+36 and SP+40.
                    uint oldSp = ctx.R13;
                    uint frame = oldSp - 32;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4, ctx.R4);
                    Memory.Write32(frame + 8, ctx.R5);
                    Memory.Write32(frame + 12, ctx.R6);
                    Memory.Write32(frame + 16, ctx.R7);
                    Memory.Write32(frame + 20, ctx.R8);
                    Memory.Write32(frame + 24, ctx.R9);
                    Memory.Write32(frame + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8);
                    ctx.R13 = oldSp - 32;
                    // First stack argument, read once the frame is in place.
                    ctx.R5 = Loads.Word(ctx.R13 + 32);
                    uint node = ctx.R0;
                    ctx.N = (int)node < 0;
                    ctx.Z = node == 0;
                    ctx.R9 = node;
                    ctx.R8 = ctx.R1;
                    ctx.R7 = ctx.R2;
                    ctx.R6 = ctx.R3;
                    stage = 0;
                    // Same rule as FUN_037FDD9C: FUN_037FE6B0 is skipped only for a non-null
                    // record whose first word is zero.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        ctx.R0 = Loads.Word(ctx.R9);
                        uint value = ctx.R0;
                        uint result = value - 0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = value >= 0;
                        ctx.V = (int)((value ^ 0) & (value ^ result)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                            stage = 1;
                        }
                    }
                }
                if (stage <= 0)
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDE38;
                    Recomp.PushActiveCall(0x037FDE38);
                    Funcs.FUN_037FE6B0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDE38)) return;
                }
                if (stage <= 1)
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDE3C;
                    Recomp.PushActiveCall(0x037FDE3C);
                    Funcs.FUN_037FE584(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDE3C)) return;
                }
                if (stage <= 2)
                {
                    Scheduler.Cycles += 30;
                    // Second and third stack arguments.
                    ctx.R12 = Loads.Word(ctx.R13 + 36);
                    ctx.R3 = Loads.Word(ctx.R13 + 40);
                    ctx.R1 = 0;
                    ctx.R4 = ctx.R0;
                    ctx.R0 = ctx.R9;
                    ctx.R2 = ctx.R1;
                    // Record +28 gets the original R3, +32 the first stack word, +36 the original
                    // R1, +40 the original R2, +0 the second stack word and +4 the third.
                    Memory.Write32(ctx.R9 + 28, ctx.R6);
                    Memory.Write32(ctx.R9 + 32, ctx.R5);
                    Memory.Write32(ctx.R9 + 36, ctx.R8);
                    Memory.Write32(ctx.R9 + 40, ctx.R7);
                    Memory.Write32(ctx.R9, ctx.R12);
                    Memory.Write32(ctx.R9 + 4, ctx.R3);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDE70;
                    Recomp.PushActiveCall(0x037FDE70);
                    // R1 and R2 are both zero here, unlike the computed sum FUN_037FDD9C passes.
                    Funcs.FUN_037FDC7C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDE70)) return;
                }
                if (stage <= 3)
                {
                    Scheduler.Cycles += 4;
                    // Pass the saved FUN_037FE584 result to FUN_037FE598.
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDE78;
                    Recomp.PushActiveCall(0x037FDE78);
                    Funcs.FUN_037FE598(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDE78)) return;
                }
                Scheduler.Cycles += 6;
                uint sp = ctx.R13;
                // R3 is restored too, so callers get back the R3 they passed.
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                ctx.R8 = Memory.Read32(sp + 20);
                ctx.R9 = Memory.Read32(sp + 24);
                ctx.R14 = Memory.Read32(sp + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8);
                ctx.R13 = sp + 32;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    if ((target & 0xFFFFFFFE) == 0x037FDE34)
                    {
                        stage = 0;
                        continue;
                    }
                    if ((target & 0xFFFFFFFE) == 0x037FDE38)
                    {
                        stage = 1;
                        continue;
                    }
                    // Targets from 0x037FDE0E through 0x037FDE7F are mid-routine and throw.
                    if ((target & 0xFFFFFFFE) - 0x037FDE0E < 114)
                    {
                        throw Recomp.JumpError("FUN_037FDE0C", 0x037FDE7C, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
