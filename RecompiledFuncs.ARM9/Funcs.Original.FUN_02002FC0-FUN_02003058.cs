/*
 * Maintains doubly linked lists of nodes on emulated ARM registers and memory, and adds one stub
 * that makes a call and one that bumps a counter. Each node's next pointer is at +0x80, its
 * previous pointer at +124 and its unsigned sort key at +112; a list header in R0 holds the head
 * at +0 and the tail at +4. FUN_02002FD8 inserts R1 in key order, FUN_02003034 detaches and
 * returns the head, and FUN_02003058 unlinks R1 wherever it is. Each method adds fetch and jump
 * costs to Scheduler.Cycles, services events once NextEvent is reached, and can restart at a
 * listed address when a pending resume targets it. On exit, each method compares the return
 * address with the LR it was entered with; a mismatch is routed to a local label, an error or an
 * indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original {
/// <summary>
/// Saves R3 and LR on the stack, calls FUN_0200D640, then pops R3 and the return address. That
/// address becomes the next PC, and its bit 0 selects Thumb state.
/// </summary>
public static void FUN_02002FC0(RecompContext ctx)
{
    Recomp.NoteEntry(0x02002FC0u);
    uint entryLR = ctx.R14 & ~1u; // entry return address

    // A pending resume at 0x02002FC6, the point just after the call, skips the push and the call
    // so execution continues straight at the pop.
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02002FC6u))
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FC0u, 3, true);
        Recomp.NoteBlock(ctx, 0x02002FC0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002FC0u);

        // Pushes two words: R3 at the lower address and LR above it. The pop later reads them back
        // from the same SP.
        uint _new_r13 = ctx.R13;
        uint _old_r13 = _new_r13 - 8;
        Memory.Write32(_old_r13, ctx.R3);
        Memory.Write32(_old_r13 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_old_r13, 2, true);
        ctx.R13 -= 8;
        // BL target — set lr in place, then call inside the same process.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D640u, true);
        // Bit 0 is set so the callee returns in Thumb state; masking it gives 0x02002FC6, the same
        // address used for resuming.
        ctx.R14 = 0x02002FC7u;
        Recomp.PushActiveCall(0x02002FC6u);
        Funcs.FUN_0200D640(ctx);
        Recomp.PopActiveCall();
        // If the callee unwinds and no resume is accepted here, the method returns without
        // popping, and the stack frame is left in place.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002FC6u)) return;
    }

    // The extra 1 cycle is the pop's internal cost, added on top of the instruction fetch.
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002FC0u, 1, true);
    uint _old_r13_pop = ctx.R13;
    uint _pop_p_0200ada0 = _old_r13_pop;
    ctx.R3 = Memory.Read32(_pop_p_0200ada0);
    // The return address comes from the stack, not from R14, so a callee that rewrote the saved
    // slot changes where control goes.
    uint _pop_npc_0200ada0 = Memory.Read32(_pop_p_0200ada0 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_p_0200ada0, 2, false);
    ctx.R13 = _old_r13_pop + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_npc_0200ada0, (_pop_npc_0200ada0 & 1) != 0);
    // tail call: last meaningful instruction transfers control.
    if ((_pop_npc_0200ada0 & ~1u) != entryLR) {
        // Unsigned wraparound turns this into a range test for 0x02002FC2 to 0x02002FC7. For
        // example, 0x02002FC4 gives 2, which is below 6 and throws. The entry 0x02002FC0 wraps to
        // 0xFFFFFFFE, so it falls through to the indirect jump.
        if ((_pop_npc_0200ada0 & ~1u) - 0x02002FC2u < 6u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002FC0", 0x02002FC6u, _pop_npc_0200ada0);
        // The tail jump needs R14 as it was before IndirectJump runs, plus the entry LR, so both
        // are captured first.
        uint _tail_lr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_npc_0200ada0);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, entryLR);
    }

    // Bit 5 of CPSR is the Thumb flag; it is set from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_npc_0200ada0 & 1u) << 5));
}

/// <summary>
/// Adds 1 to the word at offset 0x18 from a fixed address, stores the sum back, and leaves it in R0
/// with the flags of the add. It returns through R14 without touching the stack.
/// </summary>
public static void FUN_02002FC8(RecompContext ctx)
{
    Recomp.NoteEntry(0x02002FC8u);
    uint entryLR = ctx.R14 & ~1u; // entry return address

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FC0u, 5, true);
    Recomp.NoteBlock(ctx, 0x02002FC8u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002FC8u);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002FD4u);
    ctx.R1 = 0x02113A84u;
    // A read-modify-write with no locking: another writer between this load and the store at 0x18
    // would be lost.
    ctx.R0 = Loads.Word(ctx.R1 + 0x18);
    uint _add_a = ctx.R0;
    uint _add_b = 1u;
    uint _add_r = _add_a + _add_b;
    ctx.N = (int)_add_r < 0;
    ctx.Z = _add_r == 0u;
    // Carry is set only when the add wraps, which happens when the old value was 0xFFFFFFFF and
    // the result is 0.
    ctx.C = _add_r < _add_a;
    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
    ctx.R0 = _add_r;
    Memory.Write32(ctx.R1 + 0x18, ctx.R0);

    uint _pop_npc_020056cc = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_npc_020056cc, (_pop_npc_020056cc & 1) != 0);
    // tail call: last meaningful instruction transfers control.
    if ((_pop_npc_020056cc & ~1u) != entryLR) {
        // Addresses 0x02002FCA to 0x02002FD7 lie inside this routine, so a return into them throws
        // rather than jumping.
        if ((_pop_npc_020056cc & ~1u) - 0x02002FCAu < 14u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002FC8", 0x02002FD0u, _pop_npc_020056cc);
        uint _tail_lr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_npc_020056cc);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, entryLR);
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
}

/// <summary>
/// Inserts node R1 into list R0, after every node whose key is not greater and before the first
/// node with a larger key. If R1 is met during the walk, nothing changes. For example, with A(key
/// 5) then B(key 9), inserting N(key 7) passes A, stops at B, and links A, N, B.
/// </summary>
public static void FUN_02002FD8(RecompContext ctx)
{
    Recomp.NoteEntry(0x02002FD8u);
    uint entryLR = ctx.R14 & ~1u; // entry return address

    // Each resume address is one of the branch targets below, so a resumed call re-enters the walk
    // or the linking step mid-way, using whatever register values are current.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x02002FDEu)) goto L0;
        if (Recomp.TakePendingResume(0x02002FE6u)) goto L1;
        if (Recomp.TakePendingResume(0x02002FF2u)) goto L2;
        if (Recomp.TakePendingResume(0x02003000u)) goto L3;
        if (Recomp.TakePendingResume(0x02003006u)) goto L4;
        if (Recomp.TakePendingResume(0x02003016u)) goto L5;
        if (Recomp.TakePendingResume(0x0200301Eu)) goto L6;
        if (Recomp.TakePendingResume(0x02003022u)) goto L7;
        if (Recomp.TakePendingResume(0x0200302Eu)) goto L8;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FC0u, 3, true);
    Recomp.NoteBlock(ctx, 0x02002FD8u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002FD8u);

    // Saves R3 and R4, which the routine uses as scratch, and loads the head into R4 as the walk
    // cursor.
    uint _new_r13 = ctx.R13;
    uint _old_r13 = _new_r13 - 8;
    Memory.Write32(_old_r13, ctx.R3);
    Memory.Write32(_old_r13 + 4, ctx.R4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_old_r13, 2, true);
    ctx.R13 -= 8;
    ctx.R4 = Loads.Word(ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002FE6u, true);
    goto L1;

L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FC0u, 1, true) + CPUTiming.FetchCycles(0x02002FE0u, 1, true);
    Recomp.NoteBlock(ctx, 0x02002FDEu);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002FDEu);
    // Full subtract flags are set as with a CMP, but only Z is tested: reaching R1 itself ends the
    // routine without relinking.
    uint _cmp0_a = ctx.R4;
    uint _cmp0_b = ctx.R1;
    uint _cmp0_r = _cmp0_a - _cmp0_b;
    ctx.N = (int)_cmp0_r < 0;
    ctx.Z = _cmp0_r == 0u;
    ctx.C = _cmp0_a >= _cmp0_b;
    ctx.V = (int)((_cmp0_a ^ _cmp0_b) & (_cmp0_a ^ _cmp0_r)) < 0;
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200302Eu, true); goto L8; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 2, true);
    // Advances the cursor along the next pointer at +0x80.
    ctx.R4 = ctx.R4 + (uint)(0x80);
    ctx.R4 = Loads.Word(ctx.R4);

L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 2, true);
    ctx.Z = ctx.R4 == 0u;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02002FF2u, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 4, true);
        ctx.R3 = Loads.Word(ctx.R4 + 112);
        // Compares the cursor's key with the new node's key as unsigned values. If the cursor's
        // key is lower or equal, the walk moves on, so equal keys keep their insertion order.
        ctx.R2 = Loads.Word(ctx.R1 + 112);
        uint _cmp1_a = ctx.R3;
        uint _cmp1_b = ctx.R2;
        uint _cmp1_r = _cmp1_a - _cmp1_b;
        ctx.Z = _cmp1_r == 0u;
        ctx.C = _cmp1_a >= _cmp1_b;
        if ((!ctx.C || ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02002FDEu, true); goto L0; }
    }

// Reached either when the walk runs off the end (R4 is 0) or when it stops at a node with a larger
// key (R4 is not 0).
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 2, true);
    ctx.Z = ctx.R4 == 0u;
    if ((!ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02003016u, true); goto L5; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 3, true);
    // Appending at the end: R3 becomes the old tail, which is 0 for an empty list.
    ctx.R3 = Loads.Word(ctx.R0 + 4);
    ctx.Z = ctx.R3 == 0u;
    if ((!ctx.Z))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003000u, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02002FE0u, 2, true);
        // For an empty list, the new node also becomes the head.
        Memory.Write32(ctx.R0, ctx.R1);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003006u, true);
        goto L4;
    }

L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003000u, 3, true);
    ctx.R2 = ctx.R3;
    ctx.R2 = ctx.R2 + (uint)(0x80);
    // For a non-empty list, the old tail's next now points to the new node.
    Memory.Write32(ctx.R2, ctx.R1);

L4:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003000u, 8, true);
    ctx.R2 = ctx.R1;
    Memory.Write32(ctx.R1 + 124, ctx.R3);
    ctx.R3 = 0;
    uint _add4_a = ctx.R2;
    uint _add4_b = 0x80u;
    uint _add4_r = _add4_a + _add4_b;
    ctx.N = (int)_add4_r < 0;
    ctx.Z = _add4_r == 0u;
    ctx.C = _add4_r < _add4_a;
    ctx.V = (int)((_add4_a ^ _add4_r) & (_add4_b ^ _add4_r)) < 0;
    ctx.R2 = _add4_r;
    Memory.Write32(ctx.R2, ctx.R3);
    Memory.Write32(ctx.R0 + 4, ctx.R1);

    uint _old_r13_pop = ctx.R13;
    uint _pop_p_020057a0 = _old_r13_pop;
    ctx.R3 = Memory.Read32(_pop_p_020057a0);
    ctx.R4 = Memory.Read32(_pop_p_020057a0 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_p_020057a0, 2, false);
    ctx.R13 = _old_r13_pop + 8;
    // The return target is R14 rather than a popped value, because only R3 and R4 were saved.
    uint _pop_npc_020057a0 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_npc_020057a0, (_pop_npc_020057a0 & 1) != 0);
    if ((_pop_npc_020057a0 & ~1u) != entryLR) {
        // A return address equal to one of the method's own labels continues there instead of
        // leaving.
        switch (_pop_npc_020057a0 & ~1u)
        {
            case 0x02002FDEu: goto L0;
            case 0x02002FE6u: goto L1;
            case 0x02002FF2u: goto L2;
            case 0x02003000u: goto L3;
            case 0x02003006u: goto L4;
            case 0x02003016u: goto L5;
            case 0x0200301Eu: goto L6;
            case 0x02003022u: goto L7;
            case 0x0200302Eu: goto L8;
        }
        // Covers 0x02002FDA to 0x02003031. Any other return address leaves through the indirect
        // tail jump.
        if ((_pop_npc_020057a0 & ~1u) - 0x02002FDAu < 88u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002FD8", 0x02003014u, _pop_npc_020057a0);
        uint _tail_lr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_npc_020057a0);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, entryLR);
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
    return;
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003000u, 3, true);
    // Inserting before R4: its previous pointer decides what gets patched. That is the
    // predecessor's next field, or the header's head word when the predecessor is 0.
    ctx.R2 = Loads.Word(ctx.R4 + 124);
    ctx.Z = ctx.R2 == 0u;
    if ((!ctx.Z))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200301Eu, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003000u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003022u, true);
        goto L7;
    }

L6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003000u, 1, true) + CPUTiming.FetchCycles(0x02003020u, 1, true);
    ctx.R0 = ctx.R2;
    // R0 now points to the predecessor's next field. On the other path it still holds the header
    // address, whose head word is at +0.
    ctx.R0 = ctx.R0 + (uint)(0x80);

L7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003020u, 6, true);
    // The four stores make the links consistent: predecessor to N, N back to the predecessor, N
    // forward to R4, and R4 back to N. R0 ends as R1 plus 0x80.
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0 = ctx.R1;
    uint _add7_a = ctx.R0;
    uint _add7_b = 0x80u;
    uint _add7_r = _add7_a + _add7_b;
    ctx.N = (int)_add7_r < 0;
    ctx.Z = _add7_r == 0u;
    ctx.C = _add7_r < _add7_a;
    ctx.V = (int)((_add7_a ^ _add7_r) & (_add7_b ^ _add7_r)) < 0;
    ctx.R0 = _add7_r;
    Memory.Write32(ctx.R1 + 124, ctx.R2);
    Memory.Write32(ctx.R0, ctx.R4);
    Memory.Write32(ctx.R4 + 124, ctx.R1);

// Shared exit for the insert-before path and for the case where the node is already present. It
// pops R3 and R4 and returns the same way as the append exit.
L8:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003020u, 2, true);
    uint _old_r13_ret = ctx.R13;
    uint _pop_p_0200302e = _old_r13_ret;
    ctx.R3 = Memory.Read32(_pop_p_0200302e);
    ctx.R4 = Memory.Read32(_pop_p_0200302e + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_p_0200302e, 2, false);
    ctx.R13 = _old_r13_ret + 8;
    uint _pop_npc_0200302e = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_npc_0200302e, (_pop_npc_0200302e & 1) != 0);
    if ((_pop_npc_0200302e & ~1u) != entryLR) {
        switch (_pop_npc_0200302e & ~1u)
        {
            case 0x02002FDEu: goto L0;
            case 0x02002FE6u: goto L1;
            case 0x02002FF2u: goto L2;
            case 0x02003000u: goto L3;
            case 0x02003006u: goto L4;
            case 0x02003016u: goto L5;
            case 0x0200301Eu: goto L6;
            case 0x02003022u: goto L7;
            case 0x0200302Eu: goto L8;
        }
        if ((_pop_npc_0200302e & ~1u) - 0x02002FDAu < 88u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002FD8", 0x02003030u, _pop_npc_0200302e);
        uint _tail_lr_ret = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_npc_0200302e);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr_ret, entryLR);
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
}

/// <summary>
/// Detaches the head of list R0 and returns it in R0, or returns 0 for an empty list. The new
/// head's previous pointer is cleared. If the list becomes empty, the tail word and the word at
/// +120 of the removed node are zeroed instead.
/// </summary>
public static void FUN_02003034(RecompContext ctx)
{
    Recomp.NoteEntry(0x02003034u);
    uint entryLR = ctx.R14 & ~1u; // entry return address

    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x0200304Cu)) goto L0;
        if (Recomp.TakePendingResume(0x02003052u)) goto L1;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003020u, 3, true);
    Recomp.NoteBlock(ctx, 0x02003034u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003034u);
    // R2 keeps the removed node until the end, because the final add copies it into R0.
    ctx.R2 = Loads.Word(ctx.R0);
    ctx.Z = ctx.R2 == 0u;
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02003052u, true); goto L1; }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003020u, 3, true) + CPUTiming.FetchCycles(0x02003040u, 3, true);
    ctx.R1 = ctx.R2;
    ctx.R1 = ctx.R1 + (uint)(0x80);
    ctx.R1 = Loads.Word(ctx.R1);
    // The second node becomes the head before the emptiness test, so for a one-node list the head
    // is already 0.
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.Z = ctx.R1 == 0u;
    if ((ctx.Z))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200304Cu, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003040u, 3, true);
        ctx.R0 = 0;
        // Only the non-empty case clears the new head's back link, because there is no node to
        // update otherwise.
        Memory.Write32(ctx.R1 + 124, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003052u, true);
        goto L1;
    }

L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003040u, 3, true);
    ctx.R1 = 0;
    Memory.Write32(ctx.R0 + 4, ctx.R1);
    Memory.Write32(ctx.R2 + 120, ctx.R1);

L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003040u, 2, true);
    // Adding 0 is how R2 is moved to R0 with flags set. Z is set when nothing was removed, so a
    // caller can branch on it.
    uint _add_a = ctx.R2;
    uint _add_b = 0u;
    uint _add_r = _add_a + _add_b;
    ctx.N = (int)_add_r < 0;
    ctx.Z = _add_r == 0u;
    ctx.C = _add_r < _add_a;
    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
    ctx.R0 = _add_r;
    uint _npc_020057a0 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_npc_020057a0, (_npc_020057a0 & 1) != 0);
    if ((_npc_020057a0 & ~1u) != entryLR) {
        switch (_npc_020057a0 & ~1u)
        {
            case 0x0200304Cu: goto L0;
            case 0x02003052u: goto L1;
        }
        // Guards 0x02003036 to 0x02003055 against returns into the routine's own body.
        if ((_npc_020057a0 & ~1u) - 0x02003036u < 32u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003034", 0x02003054u, _npc_020057a0);
        uint _tail_lr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _npc_020057a0);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, entryLR);
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
}

/// <summary>
/// Searches list R0 for node R1, unlinks it, and returns it in R0 (or 0 if it is not found). R5
/// holds the head for the whole search, so comparing against it tells whether the match is the
/// head. The removed node's own links are left unchanged.
/// </summary>
public static void FUN_02003058(RecompContext ctx)
{
    Recomp.NoteEntry(0x02003058u);
    uint entryLR = ctx.R14 & ~1u; // entry return address

    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x02003062u)) goto L0;
        if (Recomp.TakePendingResume(0x02003076u)) goto L1;
        if (Recomp.TakePendingResume(0x0200307Cu)) goto L2;
        if (Recomp.TakePendingResume(0x02003086u)) goto L3;
        if (Recomp.TakePendingResume(0x0200308Au)) goto L4;
        if (Recomp.TakePendingResume(0x02003090u)) goto L5;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003040u, 4, true) + CPUTiming.FetchCycles(0x02003060u, 1, true);
    Recomp.NoteBlock(ctx, 0x02003058u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003058u);

    uint _new_r13 = ctx.R13;
    uint _old_r13 = _new_r13 - 8;
    Memory.Write32(_old_r13, ctx.R4);
    Memory.Write32(_old_r13 + 4, ctx.R5);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_old_r13, 2, true);
    ctx.R13 -= 8;
    // R5 keeps the original head, and R3 is the cursor that walks the list.
    ctx.R5 = Loads.Word(ctx.R0);
    ctx.R3 = ctx.R5;
    ctx.Z = ctx.R5 == 0u;
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02003090u, true); goto L5; }

L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003060u, 5, true);
    Recomp.NoteBlock(ctx, 0x02003062u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003062u);
    ctx.R2 = ctx.R3;
    ctx.R2 = ctx.R2 + (uint)(0x80);
    // The successor is read before the match test, so both the unlink step and the advance step
    // use it.
    ctx.R2 = Loads.Word(ctx.R2);
    ctx.Z = ctx.R3 - ctx.R1 == 0u;
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200308Au, true); goto L4; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003060u, 3, true);
    // R4 is the match's predecessor. When the match is not the head, the code writes through R4
    // without checking it for 0.
    ctx.R4 = Loads.Word(ctx.R3 + 124);
    ctx.Z = ctx.R5 - ctx.R3 == 0u;
    if ((!ctx.Z))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003076u, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003060u, 2, true);
        // Removing the head: the successor becomes the new head.
        Memory.Write32(ctx.R0, ctx.R2);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200307Cu, true);
        goto L2;
    }

L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003060u, 3, true);
    ctx.R1 = ctx.R4;
    ctx.R1 = ctx.R1 + (uint)(0x80);
    Memory.Write32(ctx.R1, ctx.R2);

L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003060u, 2, true) + CPUTiming.FetchCycles(0x02003080u, 1, true);
    // Compares the header's tail with the match to choose between moving the tail back to the
    // predecessor and fixing the successor's back link.
    ctx.R1 = Loads.Word(ctx.R0 + 4);
    ctx.Z = ctx.R1 - ctx.R3 == 0u;
    if ((!ctx.Z))
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003086u, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003080u, 2, true);
        Memory.Write32(ctx.R0 + 4, ctx.R4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003090u, true);
        goto L5;
    }

L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003080u, 2, true);
    // Not the tail, so the successor's previous pointer skips over the removed node.
    Memory.Write32(ctx.R2 + 124, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003090u, true);
    goto L5;

L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003080u, 3, true);
    // Moves to the successor; a 0 here means the end was reached without a match, which leaves R3
    // at 0.
    ctx.R3 = ctx.R2;
    ctx.Z = ctx.R2 == 0u;
    if ((!ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02003062u, true); goto L0; }

L5:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003080u, 3, true);
    // R3 is the removed node, or 0 when nothing matched. Adding 0 copies it into R0 and sets Z
    // when the search failed.
    uint _add_a = ctx.R3;
    uint _add_b = 0u;
    uint _add_r = _add_a + _add_b;
    ctx.N = (int)_add_r < 0;
    ctx.Z = _add_r == 0u;
    ctx.C = _add_r < _add_a;
    ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
    ctx.R0 = _add_r;
    uint _old_r13_pop = ctx.R13;
    uint _pop_p_020057a0 = _old_r13_pop;
    ctx.R4 = Memory.Read32(_pop_p_020057a0);
    ctx.R5 = Memory.Read32(_pop_p_020057a0 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_p_020057a0, 2, false);
    ctx.R13 = _old_r13_pop + 8;
    uint _pop_npc_020057a0 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_npc_020057a0, (_pop_npc_020057a0 & 1) != 0);
    if ((_pop_npc_020057a0 & ~1u) != entryLR) {
        switch (_pop_npc_020057a0 & ~1u)
        {
            case 0x02003062u: goto L0;
            case 0x02003076u: goto L1;
            case 0x0200307Cu: goto L2;
            case 0x02003086u: goto L3;
            case 0x0200308Au: goto L4;
            case 0x02003090u: goto L5;
        }
        // Covers 0x0200305A to 0x02003095; returns into that range other than the listed labels
        // throw.
        if ((_pop_npc_020057a0 & ~1u) - 0x0200305Au < 60u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003058", 0x02003094u, _pop_npc_020057a0);
        uint _tail_lr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_npc_020057a0);
        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, entryLR);
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
}

} // static class Original
}
