/*
 * Runs a group of guest routines against a shared register context, ctx, charging every step to
 * Scheduler.Cycles and servicing pending events once the count reaches Scheduler.NextEvent. Calls
 * set R14 to a return label and are bracketed by PushActiveCall and PopActiveCall. After each call
 * the routine either returns early while Recomp is unwinding or goes on, and a pending resume lets
 * a routine skip the blocks before a given label. FUN_037FA538, FUN_037FA570, static_1_037FA560
 * and static_1_037FA578 form one chain: FUN_037FA538 pushes the frame that the last pair pops, and
 * the middle pair poll a halfword up to 100 times. The other routines read state through pointer
 * words stored beside the code and update halfword slots and flags there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Starting from a base read through the pointer word at 0x037FA534, sets R4 to base +
            /// 1068 and calls FUN_027F1754 three times, with R0 = 2, 1 and 0. It then checks three
            /// halfword slots, at R4 + 40, R4 + 20 and R4. A nonzero slot whose paired pointer (R4
            /// + 48, R4 + 28, R4 + 8) leads to a nonzero halfword sets R5 to 1; a nonzero slot
            /// whose pointed halfword is zero is overwritten. FUN_037F84F4 is then called with R1 =
            /// 14 only if R5 became 1, and always with R1 = 20.
            /// </summary>
            public static void FUN_037FA474(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA474);
                var returnAddress = ctx.R14 & ~1u;
                var resumeAt = 0;
                // A pending resume maps one of eight labels to resumeAt, and every block guarded
                // by resumeAt < n is skipped when resumeAt is n or more, so execution restarts at
                // the block that label begins. The else-if chain stops at the first label taken.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FA498)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(0x037FA4A4)) resumeAt = 2;
                    else if (Recomp.TakePendingResume(0x037FA4AC)) resumeAt = 3;
                    else if (Recomp.TakePendingResume(0x037FA4CC)) resumeAt = 4;
                    else if (Recomp.TakePendingResume(0x037FA4EC)) resumeAt = 5;
                    else if (Recomp.TakePendingResume(0x037FA50C)) resumeAt = 6;
                    else if (Recomp.TakePendingResume(0x037FA520)) resumeAt = 7;
                    else if (Recomp.TakePendingResume(0x037FA52C)) resumeAt = 8;
                }

                if (resumeAt < 1)
                {
                    Scheduler.Cycles += 22;
                    Recomp.NoteBlock(ctx, 0x037FA474);
                    // Events are serviced before this block's work whenever the accumulated cycle
                    // count has reached NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA474);
                    var sp = ctx.R13;
                    // Pushes R3–R7 and R14 as six words, lowest address first; the epilogue reads
                    // them back from the same offsets, so the two layouts must stay in step.
                    sp -= 24;
                    Memory.Write32(sp, ctx.R3);
                    Memory.Write32(sp + 4, ctx.R4);
                    Memory.Write32(sp + 8, ctx.R5);
                    Memory.Write32(sp + 12, ctx.R6);
                    Memory.Write32(sp + 16, ctx.R7);
                    Memory.Write32(sp + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6);
                    // R13 itself is lowered only after the stores, which addressed the frame
                    // through the local copy sp.
                    ctx.R13 -= 24;
                    // Two loads follow: the word at 0x037FA534 is a pointer, and the word it
                    // points to is the base. R4 ends as base + 44 + 1024; for example, a base of
                    // 0x02000000 gives R4 = 0x0200042C.
                    ctx.R1 = Loads.Word(0x037FA534);
                    // R6 is set to zero and is the value written when clearing the slots at R4 +
                    // 20 and R4. R5 also starts at zero and becomes the flag tested before the R1
                    // = 14 call.
                    ctx.R6 = 0;
                    ctx.R1 = Loads.Word(ctx.R1);
                    ctx.R0 = 2;
                    ctx.R1 = ctx.R1 + 44;
                    ctx.R4 = ctx.R1 + 1024;
                    ctx.R5 = ctx.R6;
                    Scheduler.Cycles += 22;
                    // R14 holds the return label before the call, so a resume or unwind can name
                    // this call site; PushActiveCall and PopActiveCall bracket the call with the
                    // same label.
                    ctx.R14 = 0x037FA498;
                    Recomp.PushActiveCall(0x037FA498);
                    Funcs.FUN_027F1754(ctx);
                    Recomp.PopActiveCall();
                    // While Recomp is unwinding, the routine returns unless TryResumeAt accepts
                    // this label; otherwise it falls through to the next block.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA498)) return;
                }

                if (resumeAt < 2)
                {
                    Scheduler.Cycles += 6;
                    // R7 holds 1 from here on; the R4 + 40 check copies it into R5.
                    ctx.R7 = 1;
                    ctx.R0 = ctx.R7;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FA4A4;
                    Recomp.PushActiveCall(0x037FA4A4);
                    Funcs.FUN_027F1754(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA4A4)) return;
                }

                if (resumeAt < 3)
                {
                    Scheduler.Cycles += 4;
                    // R5 was set to zero in the setup, so this third call passes R0 = 0.
                    ctx.R0 = ctx.R5;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FA4AC;
                    Recomp.PushActiveCall(0x037FA4AC);
                    Funcs.FUN_027F1754(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA4AC)) return;
                }

                if (resumeAt < 4)
                {
                    Scheduler.Cycles += 8;
                    // The halfword at R4 + 40 gates the check. Zero skips it and costs 4 extra
                    // cycles; nonzero follows the word at R4 + 48 as a pointer and reads the
                    // halfword there.
                    ctx.R0 = Loads.Halfword(ctx.R4 + 40);
                    var r0_flags1 = ctx.R0;
                    ctx.Z = (r0_flags1 == 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 14;
                        ctx.R0 = Loads.Word(ctx.R4 + 48);
                        ctx.R0 = Loads.Halfword(ctx.R0);
                        var r0_flags2 = ctx.R0;
                        ctx.Z = (r0_flags2 == 0);
                        // The two tests on the same Z act as one if/else. A nonzero target
                        // halfword sets R5 from R7 (1) and leaves the slot alone; a zero target
                        // halfword overwrites the slot at R4 + 40 with R5, which the setup made
                        // zero.
                        if (!ctx.Z)
                        {
                            ctx.R5 = ctx.R7;
                        }
                        if (ctx.Z)
                        {
                            Memory.Write16(ctx.R4 + 40, (ushort)ctx.R5);
                        }
                    }
                }

                // On a normal pass the loop body runs once. It repeats only when the popped return
                // address equals one of the internal labels, and then it re-enters at the matching
                // block through resumeAt.
                while (true)
                {
                    if (resumeAt < 5)
                    {
                        Scheduler.Cycles += 8;
                        // Uses the same pattern at R4 + 20 with its pointer at R4 + 28, except
                        // that a zero target halfword clears the slot with R6 and a nonzero one
                        // sets R5 to the literal 1.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 20);
                        var r0_flags3 = ctx.R0;
                        ctx.Z = (r0_flags3 == 0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                        }
                        else
                        {
                            Scheduler.Cycles += 14;
                            ctx.R0 = Loads.Word(ctx.R4 + 28);
                            ctx.R0 = Loads.Halfword(ctx.R0);
                            var r0_flags4 = ctx.R0;
                            ctx.Z = (r0_flags4 == 0);
                            if (ctx.Z)
                            {
                                Memory.Write16(ctx.R4 + 20, (ushort)ctx.R6);
                            }
                            if (!ctx.Z)
                            {
                                ctx.R5 = 1;
                            }
                        }
                    }

                    if (resumeAt < 6)
                    {
                        Scheduler.Cycles += 8;
                        // The third slot is at R4 itself with its pointer at R4 + 8, and it
                        // follows the same rule as the R4 + 20 slot.
                        ctx.R0 = Loads.Halfword(ctx.R4);
                        var r0_flags5 = ctx.R0;
                        ctx.Z = (r0_flags5 == 0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                        }
                        else
                        {
                            Scheduler.Cycles += 14;
                            ctx.R0 = Loads.Word(ctx.R4 + 8);
                            ctx.R0 = Loads.Halfword(ctx.R0);
                            var r0_flags6 = ctx.R0;
                            ctx.Z = (r0_flags6 == 0);
                            if (ctx.Z)
                            {
                                Memory.Write16(ctx.R4, (ushort)ctx.R6);
                            }
                            if (!ctx.Z)
                            {
                                ctx.R5 = 1;
                            }
                        }
                    }

                    if (resumeAt < 7)
                    {
                        Scheduler.Cycles += 4;
                        // Compares R5 with zero, setting N, Z, C and V as a subtract would. With a
                        // zero right operand, C always ends true and V false, so only Z picks the
                        // branch; for example, R5 = 1 gives Z false and makes the R1 = 14 call.
                        var alu_t1 = ctx.R5;
                        var alu_t2 = 0u;
                        var alu_t3 = alu_t1 - alu_t2;
                        ctx.N = unchecked((int)alu_t3) < 0;
                        ctx.Z = alu_t3 == 0u;
                        ctx.C = alu_t1 >= alu_t2;
                        ctx.V = unchecked((int)((alu_t1 ^ alu_t2) & (alu_t1 ^ alu_t3))) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                        }
                        else
                        {
                            Scheduler.Cycles += 6;
                            ctx.R0 = 0;
                            ctx.R1 = 14;
                            Scheduler.Cycles += 4;
                            ctx.R14 = 0x037FA520;
                            Recomp.PushActiveCall(0x037FA520);
                            Funcs.FUN_037F84F4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA520)) return;
                        }
                    }

                    if (resumeAt < 8)
                    {
                        Scheduler.Cycles += 6;
                        // This call, with R0 = 0 and R1 = 20, runs on every pass whether or not
                        // the R1 = 14 call ran.
                        ctx.R0 = 0;
                        ctx.R1 = 20;
                        Scheduler.Cycles += 4;
                        ctx.R14 = 0x037FA52C;
                        Recomp.PushActiveCall(0x037FA52C);
                        Funcs.FUN_037F84F4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA52C)) return;
                    }

                    Scheduler.Cycles += 6;
                    // Restores R3–R7 and R14 from the frame pushed at entry and releases its 24
                    // bytes.
                    var sp_1 = ctx.R13;
                    var ctx_R13_incr = sp_1;
                    ctx.R3 = Memory.Read32(ctx_R13_incr);
                    ctx.R4 = Memory.Read32(ctx_R13_incr + 4);
                    ctx.R5 = Memory.Read32(ctx_R13_incr + 8);
                    ctx.R6 = Memory.Read32(ctx_R13_incr + 12);
                    ctx.R7 = Memory.Read32(ctx_R13_incr + 16);
                    ctx.R14 = Memory.Read32(ctx_R13_incr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R13_incr, 6);
                    ctx.R13 = sp_1 + 24;
                    var ctx_R14_incr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx_R14_incr, (ctx_R14_incr & 1) != 0);
                    // A popped address equal to the entry R14 is a plain return; any other is
                    // handled as a jump target. Both are compared with bit 0 cleared, since that
                    // bit carries the Thumb state in ARM return addresses.
                    if ((ctx_R14_incr & ~1u) != returnAddress)
                    {
                        var target = ctx_R14_incr & ~1u;
                        // Targets that match an internal label restart the loop at that block. For
                        // example, 0x037FA4EC sets resumeAt = 5, which skips the R4 + 20 check and
                        // starts at the slot at R4.
                        if (target == 0x037FA4CC) { resumeAt = 4; continue; }
                        if (target == 0x037FA4EC) { resumeAt = 5; continue; }
                        if (target == 0x037FA50C) { resumeAt = 6; continue; }
                        if (target == 0x037FA520) { resumeAt = 7; continue; }

                        // Any other target inside this routine's address span has no matching
                        // block and raises Recomp.JumpError.
                        if (target >= 0x037FA476 && target < 0x037FA534)
                        {
                            throw Recomp.JumpError("FUN_037FA474", 0x037FA530, ctx_R14_incr);
                        }

                        // Targets outside the span go through Recomp.IndirectJump, and then
                        // TailJump receives the popped R14 and the entry return address.
                        var tail = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx_R14_incr);
                        Recomp.TailJump(ctx, tail, returnAddress);
                    }

                    // Mask 0xFFFFFFDF clears CPSR bit 5, and bit 0 of R14 is then shifted into it,
                    // so the state bit follows the return address; an odd R14, for example, sets
                    // bit 5.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Pushes R4 and R14, calls FUN_037FBE0C with R0 = 0x1000000, and keeps its result in
            /// R4 for the final FUN_037FBDD4 call. It then loads a pointer from the word at
            /// 0x037FA598 into R2, saves the halfword there in R3, writes 4096 to the halfword at
            /// R2 + 52, and hands R1 = 100 to FUN_037FA570 as the poll count. It does not pop its
            /// own frame; FUN_037FA570 or static_1_037FA578 pops R4 and R14 at the end of the
            /// chain.
            /// </summary>
            public static void FUN_037FA538(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA538);
                var returnAddress = ctx.R14 & ~1u;
                // The prologue and call are skipped only when the pending resume is this routine's
                // single label; because of the short-circuit, TakePendingResume is not called when
                // nothing is pending.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FA544))
                {
                    Scheduler.Cycles += 6;
                    Recomp.NoteBlock(ctx, 0x037FA538);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA538);
                    var sp = ctx.R13;
                    sp -= 8;
                    Memory.Write32(sp, ctx.R4);
                    Memory.Write32(sp + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
                    ctx.R13 -= 8;
                    ctx.R0 = 0x1000000;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FA544;
                    Recomp.PushActiveCall(0x037FA544);
                    Funcs.FUN_037FBE0C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA544)) return;
                }

                Scheduler.Cycles += 18;
                ctx.R2 = Loads.Word(0x037FA598);
                ctx.R1 = 4096;
                // R3 is read before the write to R2 + 52 and remains the value static_1_037FA560
                // compares against on every step.
                ctx.R3 = Loads.Halfword(ctx.R2);
                ctx.R4 = ctx.R0;
                Memory.Write16(ctx.R2 + 52, (ushort)ctx.R1);
                ctx.R1 = 100;
                Scheduler.Cycles += 4;
                // R14 is captured before the call and passed to TailJump along with this routine's
                // entry return address.
                var ctx_R14_tail = ctx.R14;
                Funcs.FUN_037FA570(ctx);
                Recomp.TailJump(ctx, ctx_R14_tail, returnAddress);
            }

            /// <summary>
            /// Performs one poll step: it re-reads the halfword at R2 and compares it with the
            /// value saved in R3. If the halfword changed, control tail-jumps to static_1_037FA578
            /// to finish; if not, R1 is decremented and FUN_037FA570 is called again, so each
            /// unchanged step adds a nested call. With R1 = 100 from FUN_037FA538, that is at most
            /// 100 nested steps before FUN_037FA570 sees zero.
            /// </summary>
            public static void static_1_037FA560(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA560);
                var returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037FA560);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA560);
                ctx.R0 = Loads.Halfword(ctx.R2);
                // The flags come from R3 minus the new halfword, and only Z is used: equal means
                // the halfword is unchanged.
                var alu_t1 = ctx.R3;
                var alu_t2 = ctx.R0;
                var alu_t3 = alu_t1 - alu_t2;
                ctx.N = unchecked((int)alu_t3) < 0;
                ctx.Z = alu_t3 == 0u;
                ctx.C = alu_t1 >= alu_t2;
                ctx.V = unchecked((int)((alu_t1 ^ alu_t2) & (alu_t1 ^ alu_t3))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    var ctx_R14_tail = ctx.R14;
                    Funcs.static_1_037FA578(ctx);
                    Recomp.TailJump(ctx, ctx_R14_tail, returnAddress);
                    return;
                }

                Scheduler.Cycles += 2;
                ctx.R1 = ctx.R1 - 1;
                // This call is not followed by TailJump; returning from it ends this step.
                Funcs.FUN_037FA570(ctx);
            }

            /// <summary>
            /// Acts as the head of the poll loop. A nonzero count in R1 tail-jumps to
            /// static_1_037FA560 for another step. At zero, it writes 0 to the halfword whose
            /// address is the word at 0x037FA59C, calls FUN_037F9FF8, then calls FUN_037FBDD4 with
            /// R0 = R4, the FUN_037FBE0C result saved by FUN_037FA538. It finally pops the R4/R14
            /// frame that FUN_037FA538 pushed, so it must only be entered with that frame on the
            /// stack.
            /// </summary>
            public static void FUN_037FA570(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA570);
                var returnAddress = ctx.R14 & ~1u;
                var resumeAt = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FA588)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(0x037FA590)) resumeAt = 2;
                }

                if (resumeAt < 1)
                {
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, 0x037FA570);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA570);
                    // Compares R1 with zero. For example, R1 = 1 gives Z false and one more poll
                    // step, while R1 = 0 falls through to the finishing calls.
                    var alu_t1_1 = ctx.R1;
                    var alu_t2_1 = 0u;
                    var alu_t3_2 = alu_t1_1 - alu_t2_1;
                    ctx.N = unchecked((int)alu_t3_2) < 0;
                    ctx.Z = alu_t3_2 == 0u;
                    ctx.C = alu_t1_1 >= alu_t2_1;
                    ctx.V = unchecked((int)((alu_t1_1 ^ alu_t2_1) & (alu_t1_1 ^ alu_t3_2))) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        var ctx_R14_tail = ctx.R14;
                        Funcs.static_1_037FA560(ctx);
                        Recomp.TailJump(ctx, ctx_R14_tail, returnAddress);
                        return;
                    }

                    Scheduler.Cycles += 10;
                    ctx.R1 = Loads.Word(0x037FA59C);
                    ctx.R0 = 0;
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FA588;
                    Recomp.PushActiveCall(0x037FA588);
                    Funcs.FUN_037F9FF8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA588)) return;
                }

                if (resumeAt < 2)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FA590;
                    Recomp.PushActiveCall(0x037FA590);
                    Funcs.FUN_037FBDD4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA590)) return;
                }

                Scheduler.Cycles += 6;
                // Pops R4 and R14 from the 8 bytes at R13, which on this path belong to the frame
                // FUN_037FA538 pushed.
                var sp_1 = ctx.R13;
                var ctx_R13_incr = sp_1;
                ctx.R4 = Memory.Read32(ctx_R13_incr);
                ctx.R14 = Memory.Read32(ctx_R13_incr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R13_incr, 2);
                ctx.R13 = sp_1 + 8;
                var ctx_R14_incr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_R14_incr, (ctx_R14_incr & 1) != 0);
                // A popped address that differs from the entry return address goes to IndirectJump
                // unless it falls within 0x037FA572 to 0x037FA597. That range raises JumpError,
                // since this routine has no internal labels to resume at.
                if ((ctx_R14_incr & ~1u) != returnAddress)
                {
                    if (((ctx_R14_incr & ~1u) >= 0x037FA572)
                        && ((ctx_R14_incr & ~1u) < 0x037FA598))
                    {
                        throw Recomp.JumpError("FUN_037FA570", 0x037FA594, ctx_R14_incr);
                    }

                    var tail = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_R14_incr);
                    Recomp.TailJump(ctx, tail, returnAddress);
                }

                // As in the other epilogues, CPSR bit 5 is set from bit 0 of the restored R14.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Finishes the chain when the polled halfword changed before the count ran out. It
            /// repeats FUN_037FA570's zero-count tail: it clears the halfword at the address stored
            /// at 0x037FA59C, calls FUN_037F9FF8, then calls FUN_037FBDD4 with R4. It uses the same
            /// two return labels as FUN_037FA570.
            /// </summary>
            public static void static_1_037FA578(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA578);
                var returnAddress = ctx.R14 & ~1u;
                var resumeAt = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FA588)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(0x037FA590)) resumeAt = 2;
                }

                if (resumeAt < 1)
                {
                    // Pushes nothing; the epilogue below pops the frame that FUN_037FA538 left on
                    // the stack.
                    Scheduler.Cycles += 10;
                    Recomp.NoteBlock(ctx, 0x037FA578);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA578);
                    ctx.R1 = Loads.Word(0x037FA59C);
                    ctx.R0 = 0;
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FA588;
                    Recomp.PushActiveCall(0x037FA588);
                    Funcs.FUN_037F9FF8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA588)) return;
                }

                if (resumeAt < 2)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FA590;
                    Recomp.PushActiveCall(0x037FA590);
                    Funcs.FUN_037FBDD4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA590)) return;
                }

                Scheduler.Cycles += 6;
                var sp_1 = ctx.R13;
                var ctx_R13_incr = sp_1;
                ctx.R4 = Memory.Read32(ctx_R13_incr);
                ctx.R14 = Memory.Read32(ctx_R13_incr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R13_incr, 2);
                ctx.R13 = sp_1 + 8;
                var ctx_R14_incr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_R14_incr, (ctx_R14_incr & 1) != 0);
                if ((ctx_R14_incr & ~1u) != returnAddress)
                {
                    // The error span starts at 0x037FA57A, just past this routine's entry, and
                    // ends where FUN_037FA570's span does.
                    if (((ctx_R14_incr & ~1u) >= 0x037FA57A)
                        && ((ctx_R14_incr & ~1u) < 0x037FA598))
                    {
                        throw Recomp.JumpError("static_1_037FA578", 0x037FA594, ctx_R14_incr);
                    }

                    var tail = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_R14_incr);
                    Recomp.TailJump(ctx, tail, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Conditionally reduces R0. When R0 is at least the word at 0x037FA5C0 (unsigned), R0
            /// becomes R0 minus a halfword reached by pointer; otherwise R0 is returned unchanged.
            /// It saves no registers and makes no calls.
            /// </summary>
            public static void FUN_037FA5A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA5A0);
                var returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 18;
                Recomp.NoteBlock(ctx, 0x037FA5A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA5A0);
                ctx.R1 = Loads.Word(0x037FA5C0);
                // Performs an unsigned compare of R0 with the limit: C set means R0 >= limit, and
                // every following conditional step tests that same C.
                var alu_t1_2 = ctx.R0;
                var alu_t2_2 = ctx.R1;
                var alu_t3_3 = alu_t1_2 - alu_t2_2;
                ctx.N = unchecked((int)alu_t3_3) < 0;
                ctx.Z = alu_t3_3 == 0u;
                ctx.C = alu_t1_2 >= alu_t2_2;
                ctx.V = unchecked((int)((alu_t1_2 ^ alu_t2_2) & (alu_t1_2 ^ alu_t3_3))) < 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    // The steps gated on C chain into one lookup: read the pointer stored at
                    // 0x037FA5C4, load the word it points to, add 768, and read the halfword at
                    // that sum + 222, that is, at base + 990.
                    ctx.R1 = Loads.Word(0x037FA5C4);
                }

                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Word(ctx.R1);
                }

                if (ctx.C)
                {
                    ctx.R1 = ctx.R1 + 768;
                }

                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 222);
                }

                if (ctx.C)
                {
                    // Example: with a limit of 256 and a halfword of 40, R0 = 300 becomes 260,
                    // while R0 = 200 is left unchanged.
                    ctx.R0 = ctx.R0 - ctx.R1;
                }

                var ctx_R14_tail = ctx.R14;
                // Returns by jumping to R14 directly, since nothing was pushed; the span check and
                // CPSR update follow the same rules as the other routines.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_R14_tail, (ctx_R14_tail & 1) != 0);
                if ((ctx_R14_tail & ~1u) != returnAddress)
                {
                    if (((ctx_R14_tail & ~1u) >= 0x037FA5A2)
                        && ((ctx_R14_tail & ~1u) < 0x037FA5C0))
                    {
                        throw Recomp.JumpError("FUN_037FA5A0", 0x037FA5BC, ctx_R14_tail);
                    }

                    var tail = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_R14_tail);
                    Recomp.TailJump(ctx, tail, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// From a base read through the pointer word at 0x037FA624, calls FUN_027EC364 twice,
            /// first with R0 = base + 1148 and then with R0 = base + 1168, and ORs the two results.
            /// Bit 0 of the OR sets 0x400 and bit 1 sets 0x8000 in the halfword at base + 1252.
            /// </summary>
            public static void FUN_037FA5C8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FA5C8);
                var returnAddress = ctx.R14 & ~1u;
                var resumeAt = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FA5EC)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(0x037FA5F8)) resumeAt = 2;
                }

                if (resumeAt < 1)
                {
                    Scheduler.Cycles += 22;
                    Recomp.NoteBlock(ctx, 0x037FA5C8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA5C8);
                    var sp = ctx.R13;
                    sp -= 16;
                    Memory.Write32(sp, ctx.R4);
                    Memory.Write32(sp + 4, ctx.R5);
                    Memory.Write32(sp + 8, ctx.R6);
                    Memory.Write32(sp + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4);
                    ctx.R13 -= 16;
                    ctx.R0 = Loads.Word(0x037FA624);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R1 + 44;
                    // R5 = base + 1068 and R6 = base + 1244 are kept across both calls; the first
                    // argument is R5 + 80.
                    ctx.R5 = ctx.R0 + 1024;
                    ctx.R1 = ctx.R1 + 220;
                    ctx.R0 = ctx.R5 + 80;
                    ctx.R6 = ctx.R1 + 1024;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FA5EC;
                    Recomp.PushActiveCall(0x037FA5EC);
                    Funcs.FUN_027EC364(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA5EC)) return;
                }

                if (resumeAt < 2)
                {
                    Scheduler.Cycles += 6;
                    // The first result is held in R4 before R0 is reused for the second argument,
                    // R5 + 100.
                    ctx.R4 = ctx.R0;
                    ctx.R0 = ctx.R5 + 100;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FA5F8;
                    Recomp.PushActiveCall(0x037FA5F8);
                    Funcs.FUN_027EC364(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA5F8)) return;
                }

                Scheduler.Cycles += 24;
                // Example: results 1 and 2 give R0 = 3, so both bits are set. Results 0 and 0
                // leave the halfword untouched, because no write happens when the tested bit is
                // clear.
                ctx.R0 = ctx.R4 | ctx.R0;
                var r0_flags1 = ctx.R0 & 1u;
                ctx.Z = r0_flags1 == 0u;
                // The three tests on the same Z together form one read-modify-write of the
                // halfword at R6 + 8.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Halfword(ctx.R6 + 8);
                }

                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R1 | 0x400;
                }

                if (!ctx.Z)
                {
                    Memory.Write16(ctx.R6 + 8, (ushort)ctx.R1);
                }

                var r0_flags2 = ctx.R0 & 2u;
                // N is set from the masked value, which can never have bit 31 set, so N always
                // ends false here.
                ctx.N = unchecked((int)r0_flags2) < 0;
                ctx.Z = r0_flags2 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Halfword(ctx.R6 + 8);
                }

                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R1 | 0x8000;
                }

                if (!ctx.Z)
                {
                    Memory.Write16(ctx.R6 + 8, (ushort)ctx.R1);
                }

                // Restores R4–R6 and R14 and releases the 16-byte frame; the span check that
                // follows covers 0x037FA5CA to 0x037FA623.
                var sp_1 = ctx.R13;
                var ctx_R13_incr = sp_1;
                ctx.R4 = Memory.Read32(ctx_R13_incr);
                ctx.R5 = Memory.Read32(ctx_R13_incr + 4);
                ctx.R6 = Memory.Read32(ctx_R13_incr + 8);
                ctx.R14 = Memory.Read32(ctx_R13_incr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R13_incr, 4);
                ctx.R13 = sp_1 + 16;
                var ctx_R14_incr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_R14_incr, (ctx_R14_incr & 1) != 0);
                if ((ctx_R14_incr & ~1u) != returnAddress)
                {
                    if (((ctx_R14_incr & ~1u) >= 0x037FA5CA)
                        && ((ctx_R14_incr & ~1u) < 0x037FA624))
                    {
                        throw Recomp.JumpError("FUN_037FA5C8", 0x037FA620, ctx_R14_incr);
                    }

                    var tail = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_R14_incr);
                    Recomp.TailJump(ctx, tail, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }
    }
}
