/*
 * Two routines run on a shared register context, emulated memory and a cycle scheduler: each block
 * adds fetch and jump cycles, records its address, and calls event handling once Scheduler.Cycles
 * reaches Scheduler.NextEvent. FUN_020623F4 walks a chain of records linked through offset 20,
 * starting from the word at R0+8, and returns 1 in R0 if every record passes a check on the
 * pointers at offsets 28 and 32, otherwise 0. FUN_02062454 tries words at three fixed addresses in
 * turn, calling FUN_0206F480 with each non-zero word and its own incoming R0, and returns the
 * first word that gets a non-zero result, or 0. Both save registers on the emulated stack and
 * restore them on exit, then dispatch on the popped return address. Pending-resume checks at entry
 * let an unwinding call stack re-enter either routine at a recorded block.
 */
using System.Numerics;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Walks the list and returns 1 when it is empty or when every node passes; it stops at the
        /// first node that fails and returns 0.
        /// </summary>
        public static void FUN_020623F4(RecompContext ctx)
        {
            Recomp.NoteEntry(33956852);
            // The entry return address with bit 0 cleared; the exit dispatch compares the popped
            // address with it to tell a normal return from a jump elsewhere.
            var lr2 = ctx.R14 & ~(uint)1;
            // When a resume is pending, the first block address that TakePendingResume accepts
            // picks the label to jump to, and the prologue is skipped because the stack frame
            // already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33956868))
                    goto L_02062404;
                if (Recomp.TakePendingResume(33956888))
                    goto L_02062418;
                if (Recomp.TakePendingResume(33956890))
                    goto L_0206241A;
                if (Recomp.TakePendingResume(33956896))
                    goto L_02062420;
                if (Recomp.TakePendingResume(33956918))
                    goto L_02062436;
                if (Recomp.TakePendingResume(33956920))
                    goto L_02062438;
                if (Recomp.TakePendingResume(33956926))
                    goto L_0206243E;
                if (Recomp.TakePendingResume(33956932))
                    goto L_02062444;
                if (Recomp.TakePendingResume(33956934))
                    goto L_02062446;
                if (Recomp.TakePendingResume(33956942))
                    goto L_0206244E;
            }
            
            // Cycles are charged before the event check, so an event due inside this block runs
            // before the block's memory accesses.
            Scheduler.Cycles += CPUTiming.FetchCycles(33956832, 6, true) + CPUTiming.FetchCycles(33956864, 2, true);
            Recomp.NoteBlock(ctx, 33956852);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33956852);
            
            // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest address;
            // the exit pops the same six from the same offsets.
            var tmp0 = (uint)(ctx.R13 - 24);
            Memory.Write32(tmp0, ctx.R3);
            Memory.Write32(tmp0 + 4, ctx.R4);
            Memory.Write32(tmp0 + 8, ctx.R5);
            Memory.Write32(tmp0 + 12, ctx.R6);
            Memory.Write32(tmp0 + 16, ctx.R7);
            Memory.Write32(tmp0 + 20, ctx.R14);
            // Consecutive word stores cost less than separate ones, so the saving is subtracted
            // after the fetch cycles were added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 6, true);
            ctx.R13 = (uint)(ctx.R13 - 24);
            // R3 is the result flag and starts at 1, so an empty list (word at R0+8 is zero)
            // returns 1 without entering the loop.
            ctx.R3 = 1;
            // R2 is the current node; the old R0 is overwritten just below, so this is the only
            // read of the argument.
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            // R1 stays 0 and R0 stays 1 for the whole loop; later moves copy them as constants.
            ctx.R1 = 0;
            ctx.R0 = ctx.R3;
            // R6 and R5 both hold 2, the byte offset that each sub-object check reads.
            ctx.R6 = 2;
            ctx.R5 = 2;
            // Enters at the loop test instead of the body, so the null-list check comes first.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956934, true); goto L_02062446;
            
    L_02062404:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 5, true);
            Recomp.NoteBlock(ctx, 33956868);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33956868);
            // Loop body: clears the result flag R3 and presets the pass flag R4 to 1 before
            // testing the pointer at node+28.
            ctx.R7 = Loads.Word(ctx.R2 + 28);
            ctx.R3 = ctx.R1;
            ctx.R4 = ctx.R0;
            // A null pointer at +28 counts as a pass and goes straight to the second check with R4
            // still 1.
            var bits3 = ctx.R7;
            ctx.Z = bits3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956896, true); goto L_02062420;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 3, true);
            // The byte at pointer+2 is sign-extended; only its being zero matters here.
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R6);
            var bits4 = ctx.R7;
            ctx.Z = bits4 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956888, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 2, true);
                ctx.R7 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956890, true); goto L_0206241A;
            }
            
    // Non-zero byte: R7 becomes 0, so R4 keeps its value 1.
    L_02062418:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 1, true);
            ctx.R7 = ctx.R1;
    // Zero byte arrives here with R7 = 1, which clears R4; e.g. a byte of 0 makes the node fail,
    // and a byte of 5 leaves it passing.
    L_0206241A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 2, true);
            var bits5 = ctx.R7;
            ctx.Z = bits5 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956896, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33956864, 1, true);
                ctx.R4 = 0;
            }
            
    // A node that failed the +28 check skips the +32 check and goes to advance, leaving R3 at 0,
    // which ends the loop.
    L_02062420:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 2, true);
            var bits6 = ctx.R4;
            ctx.Z = bits6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956932, true); goto L_02062444;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 4, true);
            // Second check: same rule on the pointer at node+32, reading its byte at offset 2
            // through R5.
            ctx.R7 = Loads.Word(ctx.R2 + 32);
            ctx.R4 = 1;
            var bits7 = ctx.R7;
            ctx.Z = bits7 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956926, true); goto L_0206243E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 3, true);
            // A non-zero byte jumps to set R7 = 0 and keeps the pass; a zero byte sets R7 = 1,
            // which clears R4.
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R5);
            var bits8 = ctx.R7;
            ctx.Z = bits8 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956918, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 2, true);
                ctx.R7 = ctx.R4;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956920, true); goto L_02062438;
            }
            
    L_02062436:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 1, true);
            ctx.R7 = 0;
    L_02062438:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 2, true);
            var bits9 = ctx.R7;
            ctx.Z = bits9 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956926, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 1, true);
                ctx.R4 = 0;
            }
            
    // R3 goes back to 1 only when both checks passed, which lets the loop go on to the next node.
    L_0206243E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956896, 1, true) + CPUTiming.FetchCycles(33956928, 1, true);
            var bits10 = ctx.R4;
            ctx.Z = bits10 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956932, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33956928, 1, true);
                ctx.R3 = 1;
            }
            
    L_02062444:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956928, 1, true);
            // Advances to the next node through the link word at offset 20; zero ends the chain.
            ctx.R2 = Loads.Word(ctx.R2 + 20);
    L_02062446:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956928, 2, true);
            // Loop test: runs the body again while the node is non-zero and R3 is still 1.
            var bits11 = ctx.R2;
            ctx.Z = bits11 == 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956942, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33956928, 2, true);
                {
                    // With R3 = 0 the previous node failed, so the loop exits and 0 is returned.
                    var bits12 = ctx.R3;
                    ctx.Z = bits12 == 0;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956868, true); goto L_02062404;
                }
            }
    L_0206244E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956928, 2, true);
            var bits1 = ctx.R3;
            var bits2 = 0u;
            var tmp1 = (uint)(bits1 + bits2);
            ctx.N = ((int)tmp1 < 0);
            ctx.Z = (tmp1 == 0);
            ctx.C = (tmp1 < bits1);
            ctx.V = (((int)(((bits1^tmp1) & (bits2^tmp1)) & 0x80000000) < 0));
            ctx.R0 = tmp1;
            // Pops the six saved words; the sixth becomes the return address rather than a
            // register value.
            var tmp2 = ctx.R13;
            var tmp3 = tmp2;
            ctx.R3 = Memory.Read32(tmp3);
            ctx.R4 = Memory.Read32(tmp3 + 4);
            ctx.R5 = Memory.Read32(tmp3 + 8);
            ctx.R6 = Memory.Read32(tmp3 + 12);
            ctx.R7 = Memory.Read32(tmp3 + 16);
            var tmp5 = Memory.Read32(tmp3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 6, false);
            ctx.R13 = tmp2 + 24;
            // Bit 0 of the popped address is passed to JumpCycles as the instruction-set state of
            // the target.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp5, (tmp5 & 0x1) != 0);
            // The usual case: the popped address equals the entry return address, so the routine
            // returns.
            if ((tmp5 & ~(uint)0x1) == lr2) goto L_02062450;
            // A popped address that names a block start of this routine jumps straight to that
            // label.
            switch (tmp5 & ~(uint)0x1) {
            case 33956868: goto L_02062404;
            case 33956888: goto L_02062418;
            case 33956890: goto L_0206241A;
            case 33956896: goto L_02062420;
            case 33956918: goto L_02062436;
            case 33956920: goto L_02062438;
            case 33956926: goto L_0206243E;
            case 33956932: goto L_02062444;
            case 33956934: goto L_02062446;
            case 33956942: goto L_0206244E;
            default:
                // Unsigned subtraction makes addresses below the start wrap to large values, so
                // only addresses inside this routine that are not block starts raise JumpError.
                if ((tmp5 & ~(uint)0x1) - 33956854 < 92)
                    throw Recomp.JumpError("FUN_020623F4", 33956944, tmp5);
                else
                {
                    // Any other address is run through IndirectJump, and TailJump then takes the
                    // saved R14 and the entry return address; control then falls through to the
                    // final CPSR update.
                    var tmp4 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp5);
                    Recomp.TailJump(ctx, tmp4, lr2);
                }
                break;
            }
    L_02062450:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns in R0 the first of three candidate words that FUN_0206F480 accepts for the
        /// argument, or 0 when none does.
        /// </summary>
        public static void FUN_02062454(RecompContext ctx)
        {
            Recomp.NoteEntry(33956948);
            // Kept for the exit dispatch, which compares each popped return address with it.
            var lr2 = ctx.R14 & ~(uint)1;
            // Resume points are the return sites of the three calls plus the three check labels.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33956966))
                    goto L_02062466;
                if (Recomp.TakePendingResume(33956974))
                    goto L_0206246E;
                if (Recomp.TakePendingResume(33956988))
                    goto L_0206247C;
                if (Recomp.TakePendingResume(33956996))
                    goto L_02062484;
                if (Recomp.TakePendingResume(33957010))
                    goto L_02062492;
                if (Recomp.TakePendingResume(33957018))
                    goto L_0206249A;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(33956928, 6, true);
            Recomp.NoteBlock(ctx, 33956948);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33956948);
            
            // Pushes R3, R4, R5 and R14 as four words; each of the four exits pops the same frame.
            var tmp0 = (uint)(ctx.R13 - 16);
            Memory.Write32(tmp0, ctx.R3);
            Memory.Write32(tmp0 + 4, ctx.R4);
            Memory.Write32(tmp0 + 8, ctx.R5);
            Memory.Write32(tmp0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 4, true);
            ctx.R13 = (uint)(ctx.R13 - 16);
            // Charges a word read for the constant base address placed in R5.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957024);
            ctx.R5 = 35242104;
            // The argument is copied to R4 so it outlives R0, which is overwritten by each
            // candidate word and each call result.
            ctx.R4 = ctx.R0;
            // First candidate is the word at base+112; zero skips the call and goes to the second
            // candidate.
            ctx.R0 = Loads.Word(ctx.R5 + 112);
            var bits13 = ctx.R0;
            ctx.Z = bits13 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956974, true); goto L_0206246E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956960, 3, true);
            // Moves the argument into R1 through an add of zero, setting flags as the emulated
            // instruction does; R0 is the candidate word.
            var bits26 = ctx.R4;
            var bits27 = 0u;
            var tmp6 = (uint)(bits26 + bits27);
            ctx.N = ((int)tmp6 < 0);
            ctx.Z = (tmp6 == 0);
            ctx.C = (tmp6 < bits26);
            ctx.V = (((int)(((bits26^tmp6) & (bits27^tmp6)) & 0x80000000) < 0));
            ctx.R1 = tmp6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34010240, true);
            // Return address is the resume point plus 1; bit 0 set marks the return point's
            // instruction-set state.
            ctx.R14 = 33956967;
            // Records the call site so an unwinding stack can resume here once the callee returns.
            Recomp.PushActiveCall(33956966);
            Funcs.FUN_0206F480(ctx);
            Recomp.PopActiveCall();
            // When unwinding is under way and this call site is not the resume target, the routine
            // leaves at once and skips the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33956966)) return;
            
    L_02062466:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956960, 2, true);
            // Compares the call result with 0; zero falls through to the next candidate.
            var bits14 = ctx.R0;
            var bits15 = 0u;
            var tmp1 = (uint)(bits14 - bits15);
            ctx.N = ((int)tmp1 < 0);
            ctx.Z = (tmp1 == 0);
            ctx.C = (bits14 >= bits15);
            ctx.V = (((int)(((bits14^bits15) & (bits14^tmp1)) & 0x80000000) < 0));
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956974, true);
            } else {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956960, 2, true);
                // The word is read again from base+112 because the call's result has replaced R0;
                // the reloaded word becomes the return value.
                ctx.R0 = Loads.Word(ctx.R5 + 112);
                var tmp2 = ctx.R13;
                var tmp3 = tmp2;
                ctx.R3 = Memory.Read32(tmp3);
                ctx.R4 = Memory.Read32(tmp3 + 4);
                ctx.R5 = Memory.Read32(tmp3 + 8);
                var tmp5 = Memory.Read32(tmp3 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 4, false);
                ctx.R13 = tmp2 + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp5, (tmp5 & 0x1) != 0);
                // Any exit whose popped address differs from the entry return address takes the
                // same dispatch as the final exit.
                if ((tmp5 & ~(uint)0x1) != lr2) {
                    switch (tmp5 & ~(uint)0x1) {
                    case 33956974: goto L_0206246E;
                    case 33956996: goto L_02062484;
                    case 33957018: goto L_0206249A;
                    default:
                        // Range 33956950 to 33957031: an address in it that is not one of the
                        // three labels raises JumpError.
                        if ((tmp5 & ~(uint)0x1) - 33956950 < 82)
                            throw Recomp.JumpError("FUN_02062454", 33956972, tmp5);
                        else
                        {
                            var tmp4 = ctx.R14;
                            Recomp.IndirectJump(ctx, tmp5);
                            Recomp.TailJump(ctx, tmp4, lr2);
                        }
                        break;
                    }
                }
                // CPSR bit 5 comes from bit 0 of the popped address here, rather than from R14.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp5 & 0x1) << 5), 0xFF);
                return;
            }
            
    // Second candidate: the word at base+64, with the same call, test and reload as the first.
    L_0206246E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956960, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957024);
            // R5 is reloaded with the same base; the call may have changed it.
            ctx.R5 = 35242104;
            ctx.R0 = Loads.Word(ctx.R5 + 64);
            var bits28 = ctx.R0;
            ctx.Z = bits28 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956996, true); goto L_02062484;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956960, 3, true);
            var bits29 = ctx.R4;
            var bits30 = 0u;
            var tmp7 = (uint)(bits29 + bits30);
            ctx.N = ((int)tmp7 < 0);
            ctx.Z = (tmp7 == 0);
            ctx.C = (tmp7 < bits29);
            ctx.V = (((int)(((bits29^tmp7) & (bits30^tmp7)) & 0x80000000) < 0));
            ctx.R1 = tmp7;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34010240, true);
            ctx.R14 = 33956989;
            Recomp.PushActiveCall(33956988);
            Funcs.FUN_0206F480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33956988)) return;
            
    // A non-zero result returns the word at base+64; zero moves on to the third candidate.
    L_0206247C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956960, 2, true);
            var bits16 = ctx.R0;
            var bits17 = 0u;
            var tmp8 = (uint)(bits16 - bits17);
            ctx.N = ((int)tmp8 < 0);
            ctx.Z = (tmp8 == 0);
            ctx.C = (bits16 >= bits17);
            ctx.V = (((int)(((bits16^bits17) & (bits16^tmp8)) & 0x80000000) < 0));
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33956996, true);
            } else {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956992, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 64);
                var tmp9 = ctx.R13;
                var tmp10 = tmp9;
                ctx.R3 = Memory.Read32(tmp10);
                ctx.R4 = Memory.Read32(tmp10 + 4);
                ctx.R5 = Memory.Read32(tmp10 + 8);
                var tmp11 = Memory.Read32(tmp10 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp10, 4, false);
                ctx.R13 = tmp9 + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp11, (tmp11 & 0x1) != 0);
                if ((tmp11 & ~(uint)0x1) != lr2) {
                    switch (tmp11 & ~(uint)0x1) {
                    case 33956974: goto L_0206246E;
                    case 33956996: goto L_02062484;
                    case 33957018: goto L_0206249A;
                    default:
                        if ((tmp11 & ~(uint)0x1) - 33956950 < 82)
                            throw Recomp.JumpError("FUN_02062454", 33956994, tmp11);
                        else
                        {
                            var tmp12 = ctx.R14;
                            Recomp.IndirectJump(ctx, tmp11);
                            Recomp.TailJump(ctx, tmp12, lr2);
                        }
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp11 & 0x1) << 5), 0xFF);
                return;
            }
            
    // Third candidate uses a second base address and the word at its offset 24.
    L_02062484:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956992, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957028);
            ctx.R5 = 35242232;
            ctx.R0 = Loads.Word(ctx.R5 + 24);
            var bits18 = ctx.R0;
            var bits19 = 0u;
            var tmp13 = (uint)(bits18 - bits19);
            // This compare leaves N unchanged; only Z decides the branch.
            ctx.Z = (tmp13 == 0);
            ctx.C = (bits18 >= bits19);
            ctx.V = (((int)(((bits18^bits19) & (bits18^tmp13)) & 0x80000000) < 0));
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957018, true); goto L_0206249A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33956992, 3, true);
            var bits22 = ctx.R4;
            var bits23 = 0u;
            var tmp14 = (uint)(bits22 + bits23);
            ctx.N = ((int)tmp14 < 0);
            ctx.Z = (tmp14 == 0);
            ctx.C = (tmp14 < bits22);
            ctx.V = (((int)(((bits22^tmp14) & (bits23^tmp14)) & 0x80000000) < 0));
            ctx.R1 = tmp14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34010240, true);
            ctx.R14 = 33957011;
            Recomp.PushActiveCall(33957010);
            Funcs.FUN_0206F480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957010)) return;
            
    // A non-zero result returns the word at base+24; zero goes to the shared failure exit.
    L_02062492:
            Scheduler.Cycles += CPUTiming.FetchCycles(33956992, 2, true);
            var bits24 = ctx.R0;
            var bits25 = 0u;
            var tmp15 = (uint)(bits24 - bits25);
            ctx.N = ((int)tmp15 < 0);
            ctx.Z = (tmp15 == 0);
            ctx.C = (bits24 >= bits25);
            ctx.V = (((int)(((bits24^bits25) & (bits24^tmp15)) & 0x80000000) < 0));
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957018, true);
            } else {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956992, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 24);
                var tmp16 = ctx.R13;
                var tmp17 = tmp16;
                ctx.R3 = Memory.Read32(tmp17);
                ctx.R4 = Memory.Read32(tmp17 + 4);
                ctx.R5 = Memory.Read32(tmp17 + 8);
                var tmp18 = Memory.Read32(tmp17 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp17, 4, false);
                ctx.R13 = tmp16 + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp18, (tmp18 & 0x1) != 0);
                if ((tmp18 & ~(uint)0x1) != lr2) {
                    switch (tmp18 & ~(uint)0x1) {
                    case 33956974: goto L_0206246E;
                    case 33956996: goto L_02062484;
                    case 33957018: goto L_0206249A;
                    default:
                        if ((tmp18 & ~(uint)0x1) - 33956950 < 82)
                            throw Recomp.JumpError("FUN_02062454", 33957016, tmp18);
                        else
                        {
                            var tmp19 = ctx.R14;
                            Recomp.IndirectJump(ctx, tmp18);
                            Recomp.TailJump(ctx, tmp19, lr2);
                        }
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp18 & 0x1) << 5), 0xFF);
                return;
            }
            
    // Reached when every candidate word was zero or every call returned 0.
    L_0206249A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33956992, 2, true);
            // Result 0 sets only N and Z, the flags this move instruction changes.
            var tmp20 = 0u;
            ctx.N = ((int)tmp20 < 0);
            ctx.Z = (tmp20 == 0);
            ctx.R0 = tmp20;
            var tmp21 = ctx.R13;
            var tmp22 = tmp21;
            ctx.R3 = Memory.Read32(tmp22);
            ctx.R4 = Memory.Read32(tmp22 + 4);
            ctx.R5 = Memory.Read32(tmp22 + 8);
            var tmp23 = Memory.Read32(tmp22 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp22, 4, false);
            ctx.R13 = tmp21 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp23, (tmp23 & 0x1) != 0);
            // Normal return when the popped address matches the entry return address; otherwise
            // the same label dispatch as the other exits.
            if ((tmp23 & ~(uint)0x1) == lr2) goto L_020624A0;
            switch (tmp23 & ~(uint)0x1) {
            case 33956974: goto L_0206246E;
            case 33956996: goto L_02062484;
            case 33957018: goto L_0206249A;
            default:
                if ((tmp23 & ~(uint)0x1) - 33956950 < 82)
                    throw Recomp.JumpError("FUN_02062454", 33957020, tmp23);
                else
                {
                    var tmp24 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp23);
                    Recomp.TailJump(ctx, tmp24, lr2);
                }
                break;
            }
    L_020624A0:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((tmp23 & 0x1) << 5), 0xFF);
            return;
        }
    }
}
