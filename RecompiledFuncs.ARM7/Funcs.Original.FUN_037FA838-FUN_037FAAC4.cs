/*
 * Runs a loop of ARM code on the register and flag fields of a RecompContext, adding each block's
 * cost to Scheduler.Cycles and running HandleEvents once that total reaches Scheduler.NextEvent.
 * FUN_037FA838 saves R3–R11 and R14 in a 40-byte frame. It then reads one entry per pass until a
 * halfword index read through R11 equals a halfword at R6+4, at which point static_1_037FAB20 pops
 * the frame and returns. An entry that needs handling leaves R9 pointing at a record and R7 as a
 * flag, then continues into FUN_037FAAC4, which may call FUN_037F8860, may fill seven halfwords
 * with 0xFFFF, and goes on to FUN_037FA850. R4, R5, R6, R8, R9 and R11 carry state from
 * FUN_037FA838 into the later methods, so those methods only make sense when entered with the
 * registers that method leaves. Pending-resume checks at each entry let an unwound chain re-enter
 * at the label just after the call it left.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
    /// <summary>
    /// Sets R4 to the structure R5 points to and R6 to R4+1244 (220 plus 1024). Each pass turns the
    /// current index into an entry address and reads header fields through FUN_037FA5A0 and
    /// FUN_037FACC8. It then either loops or hands the entry to FUN_037FAAC4 with R9 set from
    /// FUN_037FACC8's result.
    /// </summary>
    public static void FUN_037FA838(RecompContext ctx)
    {
        Recomp.NoteEntry(0x037FA838);
        // R14 with its low bit cleared is the address this method returns to, and every TailJump
        // below receives it.
        uint returnTarget = ctx.R14 & ~1u;
        // When a resume is pending for one of these addresses, execution jumps straight to that
        // label instead of starting over; each label is the return address of a call or a branch
        // target.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x0037FA850))
                goto L_0037fa850;
            if (Recomp.TakePendingResume(0x0037FA870))
                goto L_0037fa870;
            if (Recomp.TakePendingResume(0x0037FA884))
                goto L_0037fa884;
            if (Recomp.TakePendingResume(0x0037FA8AC))
                goto L_0037fa8ac;
            if (Recomp.TakePendingResume(0x0037FA8B8))
                goto L_0037fa8b8;
            if (Recomp.TakePendingResume(0x0037FA8DC))
                goto L_0037fa8dc;
            if (Recomp.TakePendingResume(0x0037FA8E0))
                goto L_0037fa8e0;
            if (Recomp.TakePendingResume(0x0037FA8E4))
                goto L_0037fa8e4;
            if (Recomp.TakePendingResume(0x0037FA8E8))
                goto L_0037fa8e8;
            if (Recomp.TakePendingResume(0x0037FA90C))
                goto L_0037fa90c;
            if (Recomp.TakePendingResume(0x0037FA944))
                goto L_0037fa944;
            if (Recomp.TakePendingResume(0x0037FA958))
                goto L_0037fa958;
            if (Recomp.TakePendingResume(0x0037FA964))
                goto L_0037fa964;
            if (Recomp.TakePendingResume(0x0037FA9CC))
                goto L_0037fa9cc;
            if (Recomp.TakePendingResume(0x0037FA9E0))
                goto L_0037fa9e0;
            if (Recomp.TakePendingResume(0x0037FA9E4))
                goto L_0037fa9e4;
            if (Recomp.TakePendingResume(0x0037FAA04))
                goto L_0037faa04;
            if (Recomp.TakePendingResume(0x0037FAA0C))
                goto L_0037faa0c;
            if (Recomp.TakePendingResume(0x0037FAA10))
                goto L_0037faa10;
        }
        // The block's cycles are charged first, so any due scheduler events run before this block
        // changes guest state.
        Scheduler.Cycles += 18L;
        Recomp.NoteBlock(ctx, 0x0037FA838);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0037FA838);
        uint sp = ctx.R13;
        // Ten words (R3–R11, then R14) go below the stack pointer, lowest register at the lowest
        // address; static_1_037FAB20 reads them back in the same layout.
        uint frame = sp - 40u;
        Memory.Write32(frame, ctx.R3);
        Memory.Write32(frame + 4u, ctx.R4);
        Memory.Write32(frame + 8u, ctx.R5);
        Memory.Write32(frame + 12u, ctx.R6);
        Memory.Write32(frame + 16u, ctx.R7);
        Memory.Write32(frame + 20u, ctx.R8);
        Memory.Write32(frame + 24u, ctx.R9);
        Memory.Write32(frame + 28u, ctx.R10);
        Memory.Write32(frame + 32u, ctx.R11);
        Memory.Write32(frame + 36u, ctx.R14);
        // The cost of the ten stores comes from CPUTiming.SequentialSaving and is subtracted here;
        // static_1_037FAB20 does the same for its ten loads.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 10);
        ctx.R13 = sp - 40u;
        // R5 and R11 are pointers read from a literal pool after the method; R4 and R6 are not
        // reassigned afterwards in this method.
        ctx.R5 = Loads.Word(0x037FAB28);
        ctx.R11 = Loads.Word(0x037FAB2C);
        ctx.R4 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R4 + 220u;
        ctx.R6 = ctx.R0 + 1024u;
    // Loop head, reached on entry and again after every entry that is dropped or skipped without
    // going to FUN_037FAAC4.
    L_0037fa850:
        Scheduler.Cycles += 12L;
        Recomp.NoteBlock(ctx, 0x0037FA850);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0037FA850);
        // R7 is the current index; when it equals the halfword at R6+4 there is nothing left, so
        // static_1_037FAB20 restores the saved registers and returns.
        ctx.R7 = Loads.Halfword(ctx.R11);
        ctx.R0 = Loads.Halfword(ctx.R6 + 4u);
        {
            uint a = ctx.R7;
            uint b = ctx.R0;
            uint diff = a - b;
            // Same flags as an ARM CMP: C means no unsigned borrow (a >= b) and V means signed
            // overflow; for example 3 - 5 gives N set, Z clear, C clear.
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
            uint savedLr = ctx.R14;
            Funcs.static_1_037FAB20(ctx);
            Recomp.TailJump(ctx, savedLr, returnTarget);
            return;
        }
        Scheduler.Cycles += 8L;
        // Indices at or above the limit word from the literal pool (unsigned compare, C set) go
        // through FUN_027EAD30 first; smaller ones skip straight to the address calculation.
        ctx.R0 = Loads.Word(0x037FAB30);
        {
            uint a = ctx.R7;
            uint b = ctx.R0;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (!ctx.C)
        {
            Scheduler.Cycles += 4L;
        }
        else
        {
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x0037FA870;
            // The return address is pushed before and popped after the call, and the same address
            // is what the unwind check below tries to resume at; if that fails the method returns
            // at once.
            Recomp.PushActiveCall(0x0037FA870);
            Funcs.FUN_027EAD30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA870))
                return;
        }
    L_0037fa870:
        Scheduler.Cycles += 10L;
        // The index becomes a byte offset: doubling it and adding 16384 and 0x04800000 gives the
        // entry address R8, so index 3 yields 0x04804006; FUN_037FA5A0 is given R8+2.
        ctx.R7 = ctx.R7 << 1;
        ctx.R0 = ctx.R7 + 16384u;
        ctx.R8 = ctx.R0 + 0x04800000u;
        ctx.R0 = ctx.R8 + 2u;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FA884;
        Recomp.PushActiveCall(0x0037FA884);
        Funcs.FUN_037FA5A0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA884))
            return;
    L_0037fa884:
        Scheduler.Cycles += 22L;
        // R1 rebuilds R8 from the doubled index and R2 takes the entry's first halfword; R7 takes
        // the halfword at the address left in R0 by FUN_037FA5A0, and this becomes the next index.
        ctx.R1 = ctx.R7 + 0x04800000u;
        ctx.R1 = ctx.R1 + 16384u;
        ctx.R2 = Loads.Halfword(ctx.R1);
        ctx.R1 = Loads.Word(0x037FAB34);
        ctx.R7 = Loads.Halfword(ctx.R0);
        {
            uint a = ctx.R2;
            uint b = ctx.R1;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        // If the first halfword equals the literal word at 0x037FAB34, the entry is skipped: the
        // next index is stored through R11 and the loop restarts.
        if (ctx.Z)
            Memory.Write16(ctx.R11, (ushort)ctx.R7);
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
            goto L_0037fa850;
        }
        Scheduler.Cycles += 4L;
        // Otherwise FUN_037FA5A0 is called again on R8+8, and FUN_037FACC8 then receives the entry
        // address in R0 and the halfword read from the returned address in R1.
        ctx.R0 = ctx.R8 + 8u;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FA8AC;
        Recomp.PushActiveCall(0x0037FA8AC);
        Funcs.FUN_037FA5A0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA8AC))
            return;
    L_0037fa8ac:
        Scheduler.Cycles += 8L;
        ctx.R1 = Loads.Halfword(ctx.R0);
        ctx.R0 = ctx.R8;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FA8B8;
        Recomp.PushActiveCall(0x0037FA8B8);
        Funcs.FUN_037FACC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA8B8))
            return;
    L_0037fa8b8:
        Scheduler.Cycles += 6L;
        {
            // The FUN_037FACC8 result stays in R9 for all later steps. The next index is stored
            // through R11 before the branch, so both outcomes move past this entry.
            uint v = ctx.R0;
            ctx.Z = v == 0u;
            ctx.R9 = v;
        }
        Memory.Write16(ctx.R11, (ushort)ctx.R7);
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4L;
            goto L_0037fa8e8;
        }
        Scheduler.Cycles += 10L;
        // A zero result drops the entry. The low four bits of its first halfword pick the argument
        // for FUN_027EBBB8: 16 when they equal 12 and 8 otherwise (0x003C gives 12, so 16). The
        // loop then restarts.
        ctx.R0 = Loads.Halfword(ctx.R8);
        ctx.R0 = ctx.R0 & 15u;
        {
            uint a = ctx.R0;
            uint b = 12;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4L;
        }
        else
        {
            Scheduler.Cycles += 4L;
            ctx.R0 = 16u;
            Scheduler.Cycles += 4L;
            goto L_0037fa8e0;
        }
    L_0037fa8dc:
        Scheduler.Cycles += 2L;
        ctx.R0 = 8u;
    L_0037fa8e0:
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 22L;
        ctx.R14 = 0x0037FA8E4;
        Recomp.PushActiveCall(0x0037FA8E4);
        Funcs.FUN_027EBBB8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA8E4))
            return;
    L_0037fa8e4:
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        goto L_0037fa850;
    L_0037fa8e8:
        Scheduler.Cycles += 14L;
        // A nonzero result is handled: R0 becomes the halfword at offset 1684 (1536 + 148) of the
        // structure R5 points to, loaded again through R5 rather than taken from R4.
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R0 + 1536u;
        ctx.R0 = Loads.Halfword(ctx.R0 + 148u);
        {
            uint v = ctx.R0 & 8u;
            ctx.Z = v == 0u;
        }
        // Zero is written to the halfword at R6+2 only when bit 3 of that halfword is set and bit
        // 14 (0x4000) of the halfword at R9+20 is also set.
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
        }
        else
        {
            Scheduler.Cycles += 10L;
            ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
            {
                uint v = ctx.R0 & 0x00004000u;
                ctx.Z = v == 0u;
            }
            if (!ctx.Z)
                ctx.R0 = 0;
            if (!ctx.Z)
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
        }
    L_0037fa90c:
        Scheduler.Cycles += 12L;
        // R10 and R7 become 1. R7 stays 1 on every path that skips FUN_037F88E0, and that value
        // makes FUN_037FAAC4 call FUN_037F8860 for this entry. Bit 9 (0x200) of the halfword at
        // R9+8 chooses between the jump table and the bit-10 test.
        ctx.R0 = Loads.Halfword(ctx.R9 + 8u);
        ctx.R10 = 1;
        ctx.R7 = ctx.R10;
        {
            uint v = ctx.R0 & 0x00000200u;
            ctx.Z = v == 0u;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
            goto L_0037fa964;
        }
        Scheduler.Cycles += 12L;
        ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
        // Shifting left 21 and then right 31 isolates bit 10 of the halfword at R9+20; for example
        // 0x0400 gives 1, which sends the entry straight to FUN_037F88E0.
        ctx.R0 = ctx.R0 << 21;
        ctx.R0 = ctx.R0 >> 31;
        {
            uint a = ctx.R0;
            uint b = 1;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
        }
        else
        {
            Scheduler.Cycles += 10L;
            // When bit 10 is clear, the low four bits of the halfword at R9+42 decide: zero hands
            // the entry to FUN_037FAAC4 with R7 still 1, and any other value falls through to
            // FUN_037F88E0.
            ctx.R0 = Loads.Halfword(ctx.R9 + 42u);
            ctx.R0 = ctx.R0 << 28;
            {
                uint shifted = ctx.R0 >> 28;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R0 & 0x08000000u) != 0u;
                ctx.R0 = shifted;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint savedLr = ctx.R14;
                Funcs.FUN_037FAAC4(ctx);
                Recomp.TailJump(ctx, savedLr, returnTarget);
                return;
            }
        }
    L_0037fa944:
        Scheduler.Cycles += 10L;
        // Passes R4+392, R4+488 and the address 16 bytes before R9 to FUN_037F88E0, and clears R7
        // so FUN_037FAAC4 skips FUN_037F8860 for this entry.
        ctx.R0 = ctx.R4 + 392u;
        ctx.R1 = ctx.R4 + 488u;
        ctx.R2 = ctx.R9 - 16u;
        ctx.R7 = 0;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FA958;
        Recomp.PushActiveCall(0x0037FA958);
        Funcs.FUN_037F88E0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA958))
            return;
    L_0037fa958:
        Scheduler.Cycles += 6L;
        // These values, 2 and 9, reach FUN_037F84F4 through the shared call at label L_0037faa0c.
        ctx.R0 = 2;
        ctx.R1 = 9;
        Scheduler.Cycles += 4L;
        goto L_0037faa0c;
    L_0037fa964:
        Scheduler.Cycles += 6L;
        // Without bit 9, the low four bits of the halfword at R9+8 index a table of halfword
        // offsets that starts at 0x037FA97C (0x037FA978 + 4); each offset plus 0x037FA980 gives a
        // branch target.
        ctx.R0 = ctx.R0 & 15u;
        {
            uint a = ctx.R0;
            uint b = 15;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (ctx.C && !ctx.Z)
        {
            Scheduler.Cycles += 4L;
            uint savedLr = ctx.R14;
            Funcs.FUN_037FAAC4(ctx);
            Recomp.TailJump(ctx, savedLr, returnTarget);
            return;
        }
        Scheduler.Cycles += 8L;
        ctx.R0 = 0x037FA978u + (ctx.R0 << 1);
        ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
        {
            uint jpTarget = 0x037FA980u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jpTarget, false);
            uint t = jpTarget & ~1u;
            // Only two targets have labels here; any other offset read from the table throws a
            // SwitchError naming this method, the table address and the target.
            switch (t)
            {
                case 0x037FA9CC:
                    goto L_0037fa9cc;
                case 0x037FA9E4:
                    goto L_0037fa9e4;
            }
            throw Recomp.SwitchError("FUN_037FA838", 0x037FA978u, jpTarget);
        }
    L_0037fa9cc:
        Scheduler.Cycles += 8L;
        // This target handles the entry only when the halfword at R9+20 is exactly 128, passing R9
        // to FUN_027F32CC first. Any other value hands the entry to FUN_037FAAC4 with R7 at 1.
        ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
        {
            uint a = ctx.R0;
            uint b = 128;
            uint diff = a - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
        }
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4L;
            uint savedLr = ctx.R14;
            Funcs.FUN_037FAAC4(ctx);
            Recomp.TailJump(ctx, savedLr, returnTarget);
            return;
        }
        Scheduler.Cycles += 4L;
        ctx.R0 = ctx.R9;
        Scheduler.Cycles += 22L;
        ctx.R14 = 0x0037FA9E0;
        Recomp.PushActiveCall(0x0037FA9E0);
        Funcs.FUN_027F32CC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FA9E0))
            return;
    L_0037fa9e0:
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        // After FUN_027F32CC the method still finishes through FUN_037FAAC4 rather than returning
        // directly.
        uint lrAfterHandler = ctx.R14;
        Funcs.FUN_037FAAC4(ctx);
        Recomp.TailJump(ctx, lrAfterHandler, returnTarget);
        return;
    L_0037fa9e4:
        Scheduler.Cycles += 8L;
        // The other target needs the low four bits of the halfword at R9+20 to be zero.
        // FUN_037F88E0 then gets R4+392, R4+476 (not 488) and R9-16, and FUN_037F84F4 gets 1 (from
        // R10) and 7.
        ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
        {
            uint v = ctx.R0 & 15u;
            ctx.N = (int)v < 0;
            ctx.Z = v == 0u;
        }
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4L;
            uint savedLr = ctx.R14;
            Funcs.FUN_037FAAC4(ctx);
            Recomp.TailJump(ctx, savedLr, returnTarget);
            return;
        }
        Scheduler.Cycles += 10L;
        ctx.R0 = ctx.R4 + 392u;
        ctx.R1 = ctx.R4 + 476u;
        ctx.R2 = ctx.R9 - 16u;
        ctx.R7 = 0;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FAA04;
        Recomp.PushActiveCall(0x0037FAA04);
        Funcs.FUN_037F88E0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FAA04))
            return;
    L_0037faa04:
        Scheduler.Cycles += 4L;
        ctx.R0 = ctx.R10;
        ctx.R1 = 7;
    // Shared tail: FUN_037F84F4 runs with whichever R0 and R1 the two paths set, and FUN_037FAAC4
    // then finishes the entry.
    L_0037faa0c:
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        ctx.R14 = 0x0037FAA10;
        Recomp.PushActiveCall(0x0037FAA10);
        Funcs.FUN_037F84F4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FAA10))
            return;
    L_0037faa10:
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        uint lrAtExit = ctx.R14;
        Funcs.FUN_037FAAC4(ctx);
        Recomp.TailJump(ctx, lrAtExit, returnTarget);
        return;
    }
    /// <summary>
    /// Stores the low byte of R0 at R6+2 and continues into FUN_037FAC0C. R6 must still hold the
    /// value FUN_037FA838 gave it.
    /// </summary>
    public static void FUN_037FA850(RecompContext ctx)
    {
        Recomp.NoteEntry(0x037FA850);
        uint returnTarget = ctx.R14 & ~1u;
        Scheduler.Cycles += 4L;
        Recomp.NoteBlock(ctx, 0x0037FA850);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0037FA850);
        Memory.Write8(ctx.R6 + 2u, (byte)ctx.R0);
        Scheduler.Cycles += 4L;
        uint savedLr = ctx.R14;
        Funcs.FUN_037FAC0C(ctx);
        Recomp.TailJump(ctx, savedLr, returnTarget);
        return;
    }
    /// <summary>
    /// Separate entry into the shared tail: calls FUN_037F84F4 with the caller's R0 and R1, then
    /// FUN_037FAAC4. A pending resume at 0x0037FAA10 skips the call.
    /// </summary>
    public static void FUN_037FAA0C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x037FAA0C);
        uint returnTarget = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0037FAA10))
        {
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 0x0037FAA0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0037FAA0C);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0037FAA10;
            Recomp.PushActiveCall(0x0037FAA10);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FAA10))
                return;
        }
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        uint savedLr = ctx.R14;
        Funcs.FUN_037FAAC4(ctx);
        Recomp.TailJump(ctx, savedLr, returnTarget);
        return;
    }
    /// <summary>
    /// Finishes an entry using the R4, R5, R7, R8 and R9 left by FUN_037FA838. A nonzero R7 calls
    /// FUN_037F8860 with R4+392 and R9-16. Bit 0 of the halfword at offset 1684 of R5's structure
    /// then decides whether the fill loop runs before FUN_037FA850.
    /// </summary>
    public static void FUN_037FAAC4(RecompContext ctx)
    {
        Recomp.NoteEntry(0x037FAAC4);
        uint returnTarget = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x0037FAAD8))
                goto L_0037faad8;
            if (Recomp.TakePendingResume(0x0037FAAF8))
                goto L_0037faaf8;
        }
        Scheduler.Cycles += 4L;
        Recomp.NoteBlock(ctx, 0x0037FAAC4);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0037FAAC4);
        {
            uint v = ctx.R7;
            uint b = 0;
            uint diff = v - b;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = v >= b;
            ctx.V = (int)((v ^ b) & (v ^ diff)) < 0;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
        }
        else
        {
            Scheduler.Cycles += 6L;
            ctx.R0 = ctx.R4 + 392u;
            ctx.R1 = ctx.R9 - 16u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0037FAAD8;
            Recomp.PushActiveCall(0x0037FAAD8);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0037FAAD8))
                return;
        }
    L_0037faad8:
        Scheduler.Cycles += 14L;
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R0 + 1536u;
        ctx.R0 = Loads.Halfword(ctx.R0 + 148u);
        {
            uint v = ctx.R0 & 1u;
            ctx.N = (int)v < 0;
            ctx.Z = v == 0u;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4L;
            uint savedLr = ctx.R14;
            Funcs.FUN_037FA850(ctx);
            Recomp.TailJump(ctx, savedLr, returnTarget);
            return;
        }
        Scheduler.Cycles += 14L;
        // Fill loop: writes 0xFFFF to seven halfwords starting at R8. R3 counts the writes, and
        // the loop breaks after the write that brings it to 7.
        ctx.R2 = 0xFFFF;
        ctx.R1 = 0x04805F60;
        ctx.R3 = 0;
    L_0037faaf8:
        while (true)
        {
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x0037FAAF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0037FAAF8);
            {
                // Before each write, if R8 has reached or passed 0x04805F60 (unsigned), it is
                // moved back by the halfword at offset 990 (768 + 222) of R5's structure. For
                // example, R8 = 0x04805F60 and a value of 0x1F60 resume writing at 0x04804000.
                uint a = ctx.R8;
                uint b = ctx.R1;
                ctx.C = a >= b;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(ctx.R5);
            }
            // The increment sits between the conditional steps but sets no flags, so the C from
            // the R8 test still guards the steps after it.
            ctx.R3 = ctx.R3 + 1u;
            if (ctx.C)
                ctx.R0 = ctx.R0 + 768u;
            if (ctx.C)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Halfword(ctx.R0 + 222u);
            }
            if (ctx.C)
                ctx.R8 = ctx.R8 - ctx.R0;
            {
                uint a = ctx.R3;
                uint b = 7;
                uint diff = a - b;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
            }
            // The store and the pointer advance come after the count comparison but leave the
            // flags alone, so the seventh halfword is written before the break.
            Memory.Write16(ctx.R8, (ushort)ctx.R2);
            ctx.R8 = ctx.R8 + 2u;
            if (ctx.C)
                break;
            Scheduler.Cycles += 4L;
        }
        Scheduler.Cycles += 2L;
        Scheduler.Cycles += 4L;
        uint lrAtExit = ctx.R14;
        Funcs.FUN_037FA850(ctx);
        Recomp.TailJump(ctx, lrAtExit, returnTarget);
        return;
    }
    /// <summary>
    /// Pops the 40-byte frame that FUN_037FA838 pushed, restoring R3–R11 and R14 and raising R13 by
    /// 40, then jumps to the restored R14.
    /// </summary>
    public static void static_1_037FAB20(RecompContext ctx)
    {
        Recomp.NoteEntry(0x037FAB20);
        uint returnTarget = ctx.R14 & ~1u;
        Scheduler.Cycles += 6L;
        Recomp.NoteBlock(ctx, 0x0037FAB20);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0037FAB20);
        uint sp = ctx.R13;
        uint frame = sp;
        ctx.R3 = Memory.Read32(frame);
        ctx.R4 = Memory.Read32(frame + 4u);
        ctx.R5 = Memory.Read32(frame + 8u);
        ctx.R6 = Memory.Read32(frame + 12u);
        ctx.R7 = Memory.Read32(frame + 16u);
        ctx.R8 = Memory.Read32(frame + 20u);
        ctx.R9 = Memory.Read32(frame + 24u);
        ctx.R10 = Memory.Read32(frame + 28u);
        ctx.R11 = Memory.Read32(frame + 32u);
        ctx.R14 = Memory.Read32(frame + 36u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 10);
        ctx.R13 = sp + 40u;
        {
            // If R14 with its low bit cleared equals this method's return target, the jump is a
            // plain return. Any other target goes through IndirectJump, except one within the 34
            // bytes from 0x037FAB22, which throws JumpError.
            uint jpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jpTarget, (jpTarget & 1u) != 0u);
            if ((jpTarget & ~1u) != returnTarget)
            {
                if ((jpTarget & ~1u) - 0x037FAB22u < 34u)
                    throw Recomp.JumpError("static_1_037FAB20", 0x037FAB24u, jpTarget);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, jpTarget);
                Recomp.TailJump(ctx, savedLr, returnTarget);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, as an ARM BX does.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
    }
}
