/*
 * Searches a singly linked list for the node passed in R0. When it finds the node, it unlinks it,
 * stores the incoming R1 at the node's offset 0x70, and then calls FUN_020030B4 and FUN_02003118.
 * The list head is the word at 0x02113a84 + 0x24, and each node links to the next through offset
 * 0x68. R6 trails one node behind so the predecessor's link can be rewritten. The search runs
 * between FUN_02004984 and FUN_02004998, with FUN_02004984's result kept at R13 and handed back to
 * FUN_02004998 on both exits. R0 returns 0 when the node is missing or equals 0x02113ab0, and 1
 * otherwise.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02003524(LibRecomp.RecompContext ctx)
{
    LibRecomp.ARM9.Recomp.NoteEntry(0x02003524u);
    uint R14_SAVED = ctx.R14 & 0xfffffffeu;

    // Resume points cover the four call sites and the internal branch targets of the search loop
    // and the unlink code.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003534u)) goto l_02003534;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003538u)) goto l_02003538;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200353cu)) goto l_0200353c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003544u)) goto l_02003544;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200354eu)) goto l_0200354e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003554u)) goto l_02003554;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003558u)) goto l_02003558;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200356au)) goto l_0200356a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200356eu)) goto l_0200356e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003576u)) goto l_02003576;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200357au)) goto l_0200357a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02003580u)) goto l_02003580;
    }

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 8, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02003524u);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
    {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02003524u);
    }
    uint r13_0200a124 = ctx.R13;
    // Six-word frame, low to high: R3, R4, R5, R6, R7, return address. The R3 slot at R13 is
    // reused below as a local.
    uint r13_0200a124_13 = r13_0200a124 - 0x00000018u;
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13, ctx.R3);
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13 + 4, ctx.R4);
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13 + 8, ctx.R5);
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13 + 12, ctx.R6);
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13 + 16, ctx.R7);
    NTRModern.ARM9.Memory.Write32(r13_0200a124_13 + 20, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0200a124_13, 6, true);
    ctx.R13 = r13_0200a124 - 24;
    // R5 holds the node being searched for throughout the method.
    ctx.R5 = ctx.R0;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02003584u);
    // The ReadWordCycles charge models the literal load of this base address from 0x02003584.
    ctx.R0 = 0x02113a84u;
    uint r1_0200a12e = (0x00000000u);
    uint r0_0200a128 = ctx.R1;
    uint r0_0200a128_r1_0200a12e_sum = r0_0200a128 + r1_0200a12e;
    ctx.C = r0_0200a128_r1_0200a12e_sum < r0_0200a128;
    ctx.V = (int)((r0_0200a128 ^ r0_0200a128_r1_0200a12e_sum) & (r1_0200a12e ^ r0_0200a128_r1_0200a12e_sum)) < 0;
    // R7 keeps the incoming R1, which is later compared with and stored at node offset 0x70.
    // Adding zero leaves C and V false.
    ctx.R7 = r0_0200a128_r1_0200a12e_sum;
    // R4 starts at the list head, read from offset 0x24 of the base.
    ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x00000024u);
    uint r0_0200a130 = (0x00000000u);
    ctx.N = (int)r0_0200a130 < 0;
    ctx.Z = r0_0200a130 == 0;
    // R6 = 0 means no predecessor yet; it is still 0 at the match only when the match is the head.
    ctx.R6 = r0_0200a130;

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);
    ctx.R14 = 0x02003535u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003534u);
    Funcs.FUN_02004984(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003534u)) return;
l_02003534:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 2, true);
    // Storing FUN_02004984's result into the R3 slot lets each exit read it back for FUN_02004998.
    // It also means the final pop loads this value into R3.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200353cu, true);
    goto l_0200353c;

l_02003538:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 2, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02003538u);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
    {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02003538u);
    }
    ctx.R6 = ctx.R4;
    // Advances the search: the current node becomes the predecessor, and R4 follows the link at
    // offset 0x68.
    ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000068u);
l_0200353c:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003520u, 2, true);
    // The loop stops on a null link or when R4 equals the target in R5; any other node continues
    // at l_02003538. Example: searching for B in A -> B -> 0 sets R6 = A and R4 = B on the second
    // pass, then stops.
    uint r4_0200a124 = ctx.R4;
    ctx.Z = r4_0200a124 == 0;
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003544u, true);
    }
    else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 2, true);
        uint r5_0200a134 = ctx.R5;
        uint r0_0200a13a = r4_0200a124 - r5_0200a134;
        ctx.Z = r0_0200a13a == 0;
        if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003538u, true);
            goto l_02003538;
        }
    }

l_02003544:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 2, true);
    // After the loop R4 is either 0 (not found) or the target. Zero goes straight to the exit that
    // returns 0.
    uint r4_0200a148 = ctx.R4;
    uint r0_0200a14c = (0x00000000u);
    uint r4_0200a148_r0_0200a14c_sum = r4_0200a148 - r0_0200a14c;
    ctx.N = (int)r4_0200a148_r0_0200a14c_sum < 0;
    ctx.Z = r4_0200a148_r0_0200a14c_sum == 0;
    ctx.C = r4_0200a148 >= r0_0200a14c;
    ctx.V = (int)((r4_0200a148 ^ r0_0200a14c) & (r4_0200a148 ^ r4_0200a148_r0_0200a14c_sum)) < 0;
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200354eu, true);
    }
    else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 3, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02003588u);
        // Literal load from 0x02003588. A target equal to this address takes the same exit as a
        // missing node.
        ctx.R0 = 0x02113ab0u;
        uint r4_0200a168 = ctx.R4;
        uint r0_0200a15c = ctx.R0;
        uint r4_0200a168_r0_0200a15c_diff = r4_0200a168 - r0_0200a15c;
        ctx.N = (int)r4_0200a168_r0_0200a15c_diff < 0;
        ctx.Z = r4_0200a168_r0_0200a15c_diff == 0;
        ctx.C = r4_0200a168 >= r0_0200a15c;
        ctx.V = (int)((r4_0200a168 ^ r0_0200a15c) & (r4_0200a168 ^ r4_0200a168_r0_0200a15c_diff)) < 0;
        if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003558u, true);
            goto l_02003558;
        }
    }

l_0200354e:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 3, true);
    // Passes the saved FUN_02004984 result to FUN_02004998 before returning.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
    ctx.R14 = 0x02003555u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003554u);
    Funcs.FUN_02004998(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003554u)) return;
l_02003554:
    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 2, true);
    // Return value 0 for the not-found path; the registers are then restored from the frame.
    uint r0_0200a16c = (0x00000000u);
    ctx.N = (int)r0_0200a16c < 0;
    ctx.Z = r0_0200a16c == 0;
    ctx.R0 = r0_0200a16c;
    uint r13_0200a16c = ctx.R13;
    uint r13_0200a16c_13 = r13_0200a16c;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13 + 4);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13 + 8);
    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13 + 12);
    ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13 + 16);
    uint r14_0200a170 = NTRModern.ARM9.Memory.Read32(r13_0200a16c_13 + 20);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0200a16c_13, 6, false);
    ctx.R13 = r13_0200a16c + 24;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_0200a170, (r14_0200a170 & 1u) != 0u);
    // A popped address matching one of this method's branch targets continues at that label. Other
    // addresses from 0x02003526 to 0x0200358b throw, and the rest take the indirect and tail jump.
    // For example, 0x0200358c gives 0x66, which is not below the limit, so it jumps.
    if ((r14_0200a170 & 0xfffffffeu) != R14_SAVED) {
        switch (r14_0200a170 & 0xfffffffeu)
        {
            case 0x02003538u: goto l_02003538;
            case 0x0200353cu: goto l_0200353c;
            case 0x02003544u: goto l_02003544;
            case 0x0200354eu: goto l_0200354e;
            case 0x02003558u: goto l_02003558;
            case 0x0200356au: goto l_0200356a;
            case 0x0200356eu: goto l_0200356e;
            case 0x0200357au: goto l_0200357a;
        }
        if ((r14_0200a170 & 0xfffffffeu) - 0x02003526u < 0x00000066u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003524", 0x02003556u, r14_0200a170); }
        uint jumpScratch = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_0200a170);
LibRecomp.ARM9.Recomp.TailJump(ctx, jumpScratch, R14_SAVED);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((r14_0200a170 & 0x00000001u) << 5), 0xff);
    return;
l_02003558:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 3, true);
    // The found node's offset-0x70 word is compared with R7. If it already holds that value, the
    // list is left untouched and control skips to the final FUN_02004998 call, which still returns
    // 1.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000070u);
    uint r7_0200a182 = ctx.R7;
    uint r0_0200a17c = ctx.R0;
    uint r0_0200a17c_r7_0200a182_diff = r0_0200a17c - r7_0200a182;
    ctx.N = (int)r0_0200a17c_r7_0200a182_diff < 0;
    ctx.Z = r0_0200a17c_r7_0200a182_diff == 0;
    ctx.C = r0_0200a17c >= r7_0200a182;
    ctx.V = (int)((r0_0200a17c ^ r7_0200a182) & (r0_0200a17c ^ r0_0200a17c_r7_0200a182_diff)) < 0;
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200357au, true);
        goto l_0200357a;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003540u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 1, true);
    uint r6_0200a174 = ctx.R6;
    ctx.Z = r6_0200a174 == 0;
    // With a predecessor, that node's link is rewritten. With none, the node was the head, so the
    // head word at 0x02113a84 + 0x24 takes the node's next pointer instead.
    if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200356au, true);
    }
    else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 4, true);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x00000068u);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02003584u);
        ctx.R0 = 0x02113a84u;
        NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x00000024u, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200356eu, true);
        goto l_0200356e;
    }

l_0200356a:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 2, true);
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x00000068u);
    // The predecessor's link now skips the found node; for example, A -> B -> C becomes A -> C
    // when B is the target.
    NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x00000068u, ctx.R0);
l_0200356e:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 4, true);
    uint r5_0200a184 = ctx.R5;
    uint r0_0200a188 = (0x00000000u);
    uint r5_0200a184_r0_0200a188_sum = r5_0200a184 + r0_0200a188;
    ctx.N = (int)r5_0200a184_r0_0200a188_sum < 0;
    ctx.Z = r5_0200a184_r0_0200a188_sum == 0;
    ctx.C = r5_0200a184_r0_0200a188_sum < r5_0200a184;
    ctx.V = (int)((r5_0200a184 ^ r5_0200a184_r0_0200a188_sum) & (r0_0200a188 ^ r5_0200a184_r0_0200a188_sum)) < 0;
    // The unlinked node is passed in R0 to FUN_020030B4, after R7 is written at its offset 0x70.
    // Its own 0x68 link is not cleared.
    ctx.R0 = r5_0200a184_r0_0200a188_sum;
    NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x00000070u, ctx.R7);

    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020030b4u, true);
    ctx.R14 = 0x02003577u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003576u);
    Funcs.FUN_020030B4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003576u)) return;
l_02003576:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 2, true);

    // FUN_02003118 gets whatever FUN_020030B4 left in R0 and the other registers.
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003118u, true);
    ctx.R14 = 0x0200357bu;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200357au);
    Funcs.FUN_02003118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200357au)) return;
l_0200357a:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003560u, 3, true);
    // Shared exit for found nodes: reloads FUN_02004984's result into R0 for FUN_02004998.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
    ctx.R14 = 0x02003581u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x02003580u);
    Funcs.FUN_02004998(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02003580u)) return;
l_02003580:
    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02003580u, 2, true);
    // Return value 1: the node was found, whether or not it was relinked.
    uint r0_0200a1bc = (0x00000001u);
    ctx.N = (int)r0_0200a1bc < 0;
    ctx.Z = r0_0200a1bc == 0;
    ctx.R0 = r0_0200a1bc;
    uint r13_0200a1b0 = ctx.R13;
    uint r13_0200a1b0_13 = r13_0200a1b0;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13 + 4);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13 + 8);
    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13 + 12);
    ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13 + 16);
    uint r14_0200a1b4 = NTRModern.ARM9.Memory.Read32(r13_0200a1b0_13 + 20);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0200a1b0_13, 6, false);
    ctx.R13 = r13_0200a1b0 + 24;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_0200a1b4, (r14_0200a1b4 & 1u) != 0u);
    // Same return dispatch and range check as the not-found exit, with only the reported site
    // differing.
    if ((r14_0200a1b4 & 0xfffffffeu) != R14_SAVED) {
        switch (r14_0200a1b4 & 0xfffffffeu)
        {
            case 0x02003538u: goto l_02003538;
            case 0x0200353cu: goto l_0200353c;
            case 0x02003544u: goto l_02003544;
            case 0x0200354eu: goto l_0200354e;
            case 0x02003558u: goto l_02003558;
            case 0x0200356au: goto l_0200356a;
            case 0x0200356eu: goto l_0200356e;
            case 0x0200357au: goto l_0200357a;
        }
        if ((r14_0200a1b4 & 0xfffffffeu) - 0x02003526u < 0x00000066u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003524", 0x02003582u, r14_0200a1b4); }
        uint jumpScratch = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_0200a1b4);
LibRecomp.ARM9.Recomp.TailJump(ctx, jumpScratch, R14_SAVED);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((r14_0200a1b4 & 0x00000001u) << 5), 0xff);
}
}
}
