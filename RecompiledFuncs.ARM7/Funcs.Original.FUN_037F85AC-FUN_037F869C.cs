/*
 * Four ARM7 routines run in C# against emulated registers and memory. Each one charges cycles to
 * ARM7.Scheduler, handles due events on entry, saves registers on the emulated stack and checks
 * its return address on exit. FUN_037F85AC removes the first entry from a chain of 16-bit links
 * kept in a table and returns that entry's number in R0. FUN_037F8624 passes a stack slot to
 * FUN_037FCD2C and then to FUN_037F8664. FUN_037F8664 hands a nonzero word read from that slot to
 * FUN_037F869C, which links it at the tail of a doubly linked list. Calls to FUN_037FBE0C and
 * FUN_037FBDD4 surround each table or list update.
 */
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

using ARM7 = NTRModern.ARM7;

public static partial class Funcs
{
	public static partial class Original
	{
/// <summary>
/// Takes the head halfword at index R0 of the table reached through the literal pointer. The
/// literal at 0x037f8620 marks the end of a chain: if the head already equals it, that marker is
/// returned, otherwise the head entry is unlinked and returned.
/// </summary>
public static void FUN_037F85AC(RecompContext ctx)
{
    NoteEntry(0x037f85ac);
    // This is LR with the Thumb bit cleared; the exit path compares the popped return address
    // against it.
    var savedLr = ctx.R14 & ~1u;
    // When an unwind is being resumed, execution jumps straight to the label after the interrupted
    // call, skipping the prologue and the entry cycle charge.
    if (HasPendingResume)
    {
        if (TakePendingResume(0x037f85c4)) goto L_0x037f85c4;
        if (TakePendingResume(0x037f8608)) goto L_0x037f8608;
        if (TakePendingResume(0x037f860c)) goto L_0x037f860c;
    }
    ARM7.Scheduler.Cycles += 18;
    NoteBlock(ctx, 0x037f85ac);
    if (ARM7.Scheduler.Cycles >= ARM7.Scheduler.NextEvent)
        HandleEvents(ctx, 0x037f85ac);
    var pushSp = ctx.R13;
    // Pushes R3, R4, R5 and LR as a full-descending stack, with R3 at the lowest address; SP drops
    // by 16 only after all four writes.
    var pushBase = (pushSp - 16);
    Write32(pushBase + 0, ctx.R3);
    Write32(pushBase + 4, ctx.R4);
    Write32(pushBase + 8, ctx.R5);
    Write32(pushBase + 12, ctx.R14);
    ARM7.Scheduler.Cycles -= SequentialSaving(pushBase, 4);
    ctx.R13 = (pushSp - 16);
    ctx.R1 = Word(0x037f8618);
    ctx.R5 = ctx.R0;
    ctx.R0 = Word(0x037f861c);
    // R4 becomes the table base. Nothing changes R0 between the calls, so FUN_037FBDD4 receives
    // whatever FUN_037FBE0C left in R0.
    ctx.R4 = Word(ctx.R1);
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f85c4;
    PushActiveCall(0x037f85c4);
    Funcs.FUN_037FBE0C(ctx);
    PopActiveCall();
    // If an unwind is in progress and cannot resume at this return address, the rest of the body
    // is abandoned.
    if (IsUnwinding && !TryResumeAt(0x037f85c4)) return;
L_0x037f85c4:;
    ARM7.Scheduler.Cycles += 14;
    // Heads are 2 bytes apart, so for index 3 R14 is 6 and the head is read from R4+6. R14 is kept
    // because the same offset is written below.
    ctx.R14 = ((ctx.R5) << 1);
    ctx.R5 = Halfword(((ctx.R4) + (ctx.R14)));
    ctx.R2 = Word(0x037f8620);
    var lhs = (ctx.R5);
    var rhs = ctx.R2;
    // These flags mirror an ARM CMP; only Z is used, to test the head against the end marker.
    var diff = ((lhs) - (rhs));
    ctx.N = (int)(diff) < 0;
    ctx.Z = diff == 0;
    ctx.C = lhs >= rhs;
    ctx.V = ((int)((((lhs) ^ (rhs)) & ((lhs) ^ (diff))))) < 0;
    if (ctx.Z)
    {
        ARM7.Scheduler.Cycles += 4;
    }
    else
    {
        ARM7.Scheduler.Cycles += 26;
        // Entries are 8 bytes wide and start at R4+188, so entry 5 lives at R4+228. Its link
        // halfword is at +0, and +2 is cleared to zero.
        ctx.R12 = ((ctx.R4) + (188));
        ctx.R1 = ((ctx.R12) + (((ctx.R5) << 3)));
        ctx.R3 = 0;
        Write16(((ctx.R1) + (2)), (ushort)ctx.R3);
        ctx.R3 = ((ctx.R5) << 3);
        ctx.R1 = Halfword(((ctx.R12) + (ctx.R3)));
        var lhs2 = (ctx.R1);
        var rhs2 = ctx.R2;
        var diff2 = ((lhs2) - (rhs2));
        ctx.N = (int)(diff2) < 0;
        ctx.Z = diff2 == 0;
        ctx.C = lhs2 >= rhs2;
        ctx.V = ((int)((((lhs2) ^ (rhs2)) & ((lhs2) ^ (diff2))))) < 0;
        // If the removed entry's link is the end marker, the head at R4+R14 and the halfword 8
        // bytes past it both become the marker. Otherwise the head takes the link and the entry's
        // own link is reset to the marker.
        if (ctx.Z)
        {
            Write16(((ctx.R4) + (ctx.R14)), (ushort)ctx.R2);
        }
        if (ctx.Z)
        {
            ctx.R1 = ((ctx.R4) + (ctx.R14));
        }
        if (ctx.Z)
        {
            Write16(((ctx.R1) + (8)), (ushort)ctx.R2);
        }
        if (!ctx.Z)
        {
            Write16(((ctx.R4) + (ctx.R14)), (ushort)ctx.R1);
        }
        if (!ctx.Z)
        {
            Write16(((ctx.R12) + (ctx.R3)), (ushort)ctx.R2);
        }
    }
// The empty and non-empty paths rejoin here before FUN_037FBDD4.
L_0x037f8608:;
    ARM7.Scheduler.Cycles += 2;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f860c;
    PushActiveCall(0x037f860c);
    Funcs.FUN_037FBDD4(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f860c)) return;
L_0x037f860c:;
    ARM7.Scheduler.Cycles += 8;
    // Returns the head value read earlier, which is the marker when the chain was empty.
    ctx.R0 = ctx.R5;
    var popSp = ctx.R13;
    var popBase = (popSp);
    ctx.R3 = Read32(popBase);
    ctx.R4 = Read32(popBase + 4);
    ctx.R5 = Read32(popBase + 8);
    ctx.R14 = Read32(popBase + 12);
    ARM7.Scheduler.Cycles -= SequentialSaving(popBase, 4);
    ctx.R13 = (popSp + 16);
    var retPc = ctx.R14;
    ARM7.Scheduler.Cycles += JumpCycles(retPc, (((retPc) & 1) != 0));
    // If the popped return address differs from the entry LR, 0x037f8608 re-enters this body and
    // addresses in 0x037f85ae..0x037f8617 raise JumpError. Any other address goes through
    // IndirectJump and then TailJump.
    if (((retPc) & ~1u) != savedLr)
    {
        if (((retPc) & ~1u) == 0x037f8608)
        {
            goto L_0x037f8608;
        }
        if ((((retPc) & ~1u) - 0x037f85ae) < 0x6a)
        {
            throw JumpError("FUN_037F85AC", 0x037f8614, retPc);
        }

        var tailLr = ctx.R14;
        IndirectJump(ctx, retPc);
        TailJump(ctx, tailLr, savedLr);
    }
    // Bit 0 of the return address is copied into CPSR bit 5, the Thumb flag, so returning to an
    // odd address continues in Thumb state.
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((((ctx.R14) & 1)) << 5)), 255);
}

/// <summary>
/// Calls FUN_037FCD2C and then FUN_037F8664 with the same stack address, and finally calls
/// FUN_037F84F4 with R0 = 3 and R1 = 12.
/// </summary>
public static void FUN_037F8624(RecompContext ctx)
{
    NoteEntry(0x037f8624);
    var savedLr = ctx.R14 & ~1u;
    if (HasPendingResume)
    {
        if (TakePendingResume(0x037f8644)) goto L_0x037f8644;
        if (TakePendingResume(0x037f864c)) goto L_0x037f864c;
        if (TakePendingResume(0x037f8658)) goto L_0x037f8658;
    }
    ARM7.Scheduler.Cycles += 22;
    NoteBlock(ctx, 0x037f8624);
    if (ARM7.Scheduler.Cycles >= ARM7.Scheduler.NextEvent)
        HandleEvents(ctx, 0x037f8624);
    var pushSp = ctx.R13;
    var pushBase = (pushSp - 16);
    Write32(pushBase + 0, ctx.R2);
    Write32(pushBase + 4, ctx.R3);
    Write32(pushBase + 8, ctx.R4);
    Write32(pushBase + 12, ctx.R14);
    ARM7.Scheduler.Cycles -= SequentialSaving(pushBase, 4);
    ctx.R13 = (pushSp - 16);
    ctx.R0 = Word(0x037f8660);
    // R4 is the new SP, the slot that holds the saved R2, and it goes to FUN_037FCD2C in R1 with
    // R2 = 1. R0 is loaded from the literal at 0x037f8660 through two pointer hops, then from
    // offset 776.
    ctx.R4 = ctx.R13;
    ctx.R0 = Word(ctx.R0);
    ctx.R1 = ctx.R4;
    ctx.R0 = Word(((ctx.R0) + (776)));
    ctx.R2 = 1;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f8644;
    PushActiveCall(0x037f8644);
    Funcs.FUN_037FCD2C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f8644)) return;
L_0x037f8644:;
    ARM7.Scheduler.Cycles += 4;
    // The same stack address goes to FUN_037F8664 in R0.
    ctx.R0 = ctx.R4;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f864c;
    PushActiveCall(0x037f864c);
    Funcs.FUN_037F8664(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f864c)) return;
L_0x037f864c:;
    ARM7.Scheduler.Cycles += 6;
    ctx.R0 = 3;
    ctx.R1 = 12;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f8658;
    PushActiveCall(0x037f8658);
    Funcs.FUN_037F84F4(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f8658)) return;
L_0x037f8658:;
    ARM7.Scheduler.Cycles += 6;
    var popSp = ctx.R13;
    var popBase = (popSp);
    // R2 is reloaded from the slot used as the buffer, so it comes back as whatever that slot
    // holds after the calls.
    ctx.R2 = Read32(popBase);
    ctx.R3 = Read32(popBase + 4);
    ctx.R4 = Read32(popBase + 8);
    ctx.R14 = Read32(popBase + 12);
    ARM7.Scheduler.Cycles -= SequentialSaving(popBase, 4);
    ctx.R13 = (popSp + 16);
    var retPc = ctx.R14;
    ARM7.Scheduler.Cycles += JumpCycles(retPc, (((retPc) & 1) != 0));
    if (((retPc) & ~1u) != savedLr)
    {
        // Return addresses in 0x037f8626..0x037f865f raise JumpError; any other address goes
        // through IndirectJump and then TailJump.
        if ((((retPc) & ~1u) - 0x037f8626) < 0x3a)
        {
            throw JumpError("FUN_037F8624", 0x037f865c, retPc);
        }

        var tailLr = ctx.R14;
        IndirectJump(ctx, retPc);
        TailJump(ctx, tailLr, savedLr);
    }
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((((ctx.R14) & 1)) << 5)), 255);
}

/// <summary>
/// Reads the word at the address in R0, and a zero word skips both calls. Otherwise that word is
/// the node passed to FUN_037F869C, followed by FUN_037F84F4 with R0 = 2 and R1 = 11. R0 is not set
/// on return.
/// </summary>
public static void FUN_037F8664(RecompContext ctx)
{
    NoteEntry(0x037f8664);
    var savedLr = ctx.R14 & ~1u;
    if (HasPendingResume)
    {
        if (TakePendingResume(0x037f8684)) goto L_0x037f8684;
        if (TakePendingResume(0x037f8690)) goto L_0x037f8690;
    }
    ARM7.Scheduler.Cycles += 10;
    NoteBlock(ctx, 0x037f8664);
    if (ARM7.Scheduler.Cycles >= ARM7.Scheduler.NextEvent)
        HandleEvents(ctx, 0x037f8664);
    var pushSp = ctx.R13;
    var pushBase = (pushSp - 8);
    Write32(pushBase + 0, ctx.R3);
    Write32(pushBase + 4, ctx.R14);
    ARM7.Scheduler.Cycles -= SequentialSaving(pushBase, 2);
    ctx.R13 = (pushSp - 8);
    ctx.R1 = Word(ctx.R0);
    var lhs = (ctx.R1);
    var rhs = 0u;
    var diff = ((lhs) - (rhs));
    ctx.N = (int)(diff) < 0;
    ctx.Z = diff == 0;
    ctx.C = lhs >= rhs;
    ctx.V = ((int)((((lhs) ^ (rhs)) & ((lhs) ^ (diff))))) < 0;
    if (ctx.Z)
    {
        ARM7.Scheduler.Cycles += 4;
        goto L_0x037f8690;
    }
    ARM7.Scheduler.Cycles += 12;
    ctx.R0 = Word(0x037f8698);
    ctx.R0 = Word(ctx.R0);
    // The list header sits 512 bytes past the pointer reached through the literal. For example, a
    // stored 0x02000000 gives R0 = 0x02000200, while R1 still holds the node.
    ctx.R0 = ((ctx.R0) + (512));
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f8684;
    PushActiveCall(0x037f8684);
    Funcs.FUN_037F869C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f8684)) return;
L_0x037f8684:;
    ARM7.Scheduler.Cycles += 6;
    ctx.R0 = 2;
    ctx.R1 = 11;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f8690;
    PushActiveCall(0x037f8690);
    Funcs.FUN_037F84F4(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f8690)) return;
L_0x037f8690:;
    ARM7.Scheduler.Cycles += 6;
    var popSp = ctx.R13;
    var popBase = (popSp);
    ctx.R3 = Read32(popBase);
    ctx.R14 = Read32(popBase + 4);
    ARM7.Scheduler.Cycles -= SequentialSaving(popBase, 2);
    ctx.R13 = (popSp + 8);
    var retPc = ctx.R14;
    ARM7.Scheduler.Cycles += JumpCycles(retPc, (((retPc) & 1) != 0));
    if (((retPc) & ~1u) != savedLr)
    {
        // 0x037f8690 is this epilogue's own label, so a return there runs the pop again.
        if (((retPc) & ~1u) == 0x037f8690)
        {
            goto L_0x037f8690;
        }
        if ((((retPc) & ~1u) - 0x037f8666) < 0x32)
        {
            throw JumpError("FUN_037F8664", 0x037f8694, retPc);
        }

        var tailLr = ctx.R14;
        IndirectJump(ctx, retPc);
        TailJump(ctx, tailLr, savedLr);
    }
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((((ctx.R14) & 1)) << 5)), 255);
}

/// <summary>
/// Appends the node in R1 to the tail of the list whose header is in R0 and returns 0. The header
/// holds the first node at +0, the last node at +4, a halfword count at +8 and a halfword at +10.
/// Each node holds its previous link at +0 and its next link at +4, with 0xFFFFFFFF meaning no
/// neighbour.
/// </summary>
public static void FUN_037F869C(RecompContext ctx)
{
    NoteEntry(0x037f869c);
    var savedLr = ctx.R14 & ~1u;
    if (HasPendingResume)
    {
        if (TakePendingResume(0x037f86b0)) goto L_0x037f86b0;
        if (TakePendingResume(0x037f86fc)) goto L_0x037f86fc;
    }
    ARM7.Scheduler.Cycles += 10;
    NoteBlock(ctx, 0x037f869c);
    if (ARM7.Scheduler.Cycles >= ARM7.Scheduler.NextEvent)
        HandleEvents(ctx, 0x037f869c);
    var pushSp = ctx.R13;
    var pushBase = (pushSp - 16);
    Write32(pushBase + 0, ctx.R3);
    Write32(pushBase + 4, ctx.R4);
    Write32(pushBase + 8, ctx.R5);
    Write32(pushBase + 12, ctx.R14);
    ARM7.Scheduler.Cycles -= SequentialSaving(pushBase, 4);
    ctx.R13 = (pushSp - 16);
    ctx.R5 = ctx.R0;
    // 0x01000000 is the argument to FUN_037FBE0C; R0 is untouched until FUN_037FBDD4.
    ctx.R0 = 16777216;
    ctx.R4 = ctx.R1;
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f86b0;
    PushActiveCall(0x037f86b0);
    Funcs.FUN_037FBE0C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f86b0)) return;
L_0x037f86b0:;
    ARM7.Scheduler.Cycles += 46;
    ctx.R1 = Halfword(((ctx.R5) + (8)));
    var lhs = (ctx.R1);
    var rhs = 0u;
    var diff = ((lhs) - (rhs));
    ctx.N = (int)(diff) < 0;
    ctx.Z = diff == 0;
    ctx.C = lhs >= rhs;
    ctx.V = ((int)((((lhs) ^ (rhs)) & ((lhs) ^ (diff))))) < 0;
    // A zero count means an empty list: the node's previous link becomes 0xFFFFFFFF and the
    // header's first field becomes the node. Otherwise the node's previous link is the old last
    // node, whose next link becomes the node. Only the non-empty path adds 2 cycles.
    if (ctx.Z)
    {
        ctx.R1 = 4294967295;
    }
    if (ctx.Z)
    {
        Write32(ctx.R4, ctx.R1);
    }
    if (!ctx.Z)
    {
        ARM7.Scheduler.Cycles += 2;
        ctx.R1 = Word(((ctx.R5) + (4)));
    }
    if (ctx.Z)
    {
        Write32(ctx.R5, ctx.R4);
    }
    if (!ctx.Z)
    {
        Write32(ctx.R4, ctx.R1);
    }
    if (!ctx.Z)
    {
        Write32(((ctx.R1) + (4)), ctx.R4);
    }
    // Both cases set the node's next link to 0xFFFFFFFF and copy the header's +10 halfword into
    // node +8. They also store the low 16 bits of the literal at 0x037f8708 into node +10 and make
    // the node the header's last.
    ctx.R1 = 4294967295;
    Write32(((ctx.R4) + (4)), ctx.R1);
    ctx.R2 = Halfword(((ctx.R5) + (10)));
    ctx.R1 = Word(0x037f8708);
    Write16(((ctx.R4) + (8)), (ushort)ctx.R2);
    Write16(((ctx.R4) + (10)), (ushort)ctx.R1);
    ctx.R1 = Halfword(((ctx.R5) + (8)));
    Write32(((ctx.R5) + (4)), ctx.R4);
    // The count is stored as 16 bits, so 0xFFFF plus one wraps to 0.
    ctx.R1 = ((ctx.R1) + (1));
    Write16(((ctx.R5) + (8)), (ushort)ctx.R1);
    ARM7.Scheduler.Cycles += 4;
    ctx.R14 = 0x037f86fc;
    PushActiveCall(0x037f86fc);
    Funcs.FUN_037FBDD4(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x037f86fc)) return;
L_0x037f86fc:;
    ARM7.Scheduler.Cycles += 8;
    ctx.R0 = 0;
    var popSp = ctx.R13;
    var popBase = (popSp);
    ctx.R3 = Read32(popBase);
    ctx.R4 = Read32(popBase + 4);
    ctx.R5 = Read32(popBase + 8);
    ctx.R14 = Read32(popBase + 12);
    ARM7.Scheduler.Cycles -= SequentialSaving(popBase, 4);
    ctx.R13 = (popSp + 16);
    var retPc = ctx.R14;
    ARM7.Scheduler.Cycles += JumpCycles(retPc, (((retPc) & 1) != 0));
    if (((retPc) & ~1u) != savedLr)
    {
        // Return addresses in 0x037f869e..0x037f8707 raise JumpError; any other address goes
        // through IndirectJump and then TailJump.
        if ((((retPc) & ~1u) - 0x037f869e) < 0x6a)
        {
            throw JumpError("FUN_037F869C", 0x037f8704, retPc);
        }

        var tailLr = ctx.R14;
        IndirectJump(ctx, retPc);
        TailJump(ctx, tailLr, savedLr);
    }
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((((ctx.R14) & 1)) << 5)), 255);
}

	}
}
