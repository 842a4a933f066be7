/*
 * Three ARM9 Thumb routines work on a shared flag word at offset 256 of an object. FUN_02061750
 * clears bit 4 of that word and sets bit 5. FUN_02061720 tests bit 4, then either calls
 * FUN_020BF3BC, calls FUN_020BF7A4 on a pointer at offset 224, or calls through a function pointer
 * reached from the object's first word. FUN_02061764 checks a word at a fixed address and, when it
 * is nonzero, runs a chain of calls; a negative argument adds a three-pass loop over a byte table.
 * Each routine adds its cost to Cycles, services due events at block starts and keeps registers
 * and flags in ctx. Every call is bracketed by PushActiveCall/PopActiveCall, so an unwind can stop
 * there or resume at a label keyed by the return address.
 */
using Funcs = RecompiledFuncs.ARM9.Funcs;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object pointer in R0, and each of its three exits pops the R3 and return
            /// address pushed at entry.
            /// </summary>
            public static void FUN_02061720(RecompContext ctx) {
            Recomp.NoteEntry(33953568);
    // Caller's return address with the Thumb bit cleared; each exit compares the popped address
    // with it to choose between a plain return and an emulated jump.
    uint R14 = ctx.R14 & ~(uint)1;
    // On a resumed unwind, control goes straight to the label after the recorded call, skipping
    // the prologue; the pops there read the frame the earlier run pushed.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)33953586)) { goto L0; }
        if (Recomp.TakePendingResume((uint)33953588)) { goto L1; }
        if (Recomp.TakePendingResume((uint)33953604)) { goto L2; }
        if (Recomp.TakePendingResume((uint)33953606)) { goto L3; }
        if (Recomp.TakePendingResume((uint)33953612)) { goto L4; }
    }
    //0x02061720
    Cycles += CPUTiming.FetchCycles(33953568, 7, true);
    Recomp.NoteBlock(ctx, 33953568);
    // Events are checked only at block entry, after the block's fetch cost is added.
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33953568);
    uint R13 = ctx.R13;
    uint RBase1 = R13 - 8;
    // Mimics PUSH {R3, LR}: both words are written below SP first, then SP drops by 8.
    Write32(RBase1, ctx.R3);
    Write32(RBase1 + 4, ctx.R14);
    Cycles -= CPUTiming.SequentialSaving(RBase1, 2, true);
    ctx.R13 = R13 - 8;
    ctx.R1 = 1;
    ctx.R1 <<= 8;
    // Loads the word at R0+256 and isolates bit 4: the left shift by 27 moves bit 4 to bit 31 and
    // the right shift by 31 leaves 0 or 1, e.g. 0x30 becomes 0x80000000, then 1. Carry takes bit
    // 30 of the shifted value, the last bit shifted out.
    ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
    ctx.R1 <<= 27;
    uint R3_4 = ctx.R1 >> 31;
    ctx.N = (int)R3_4 < 0;
    ctx.Z = R3_4 == 0;
    ctx.C = (ctx.R1 & 0x40000000) != 0;
    ctx.R1 = R3_4;

    //0x0206172e
    if (ctx.Z)
    {
        // Bit 4 clear, as FUN_02061750 leaves it, goes to the pointer test at L1.
        Cycles += CPUTiming.JumpCycles(33953588, true);
        goto L1;
    }
    Cycles += CPUTiming.FetchCycles(33953568, 2, true);
    Cycles += CPUTiming.JumpCycles(34337724, true);
    // Calls FUN_020BF3BC with R0 unchanged and R1 = 1; the odd LR makes the callee return in Thumb
    // state, and an unwind that cannot resume here ends this routine at once.
    ctx.R14 = 33953587; Recomp.PushActiveCall(33953586); Funcs.FUN_020BF3BC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953586)) return;
    L0:;
    Cycles += 1 + CPUTiming.FetchCycles(33953568, 1, true);
    uint R13_1 = ctx.R13;
    // Mimics POP {R3, PC}, undoing the entry push.
    uint R8 = R13_1;
    ctx.R3 = Read32(R8);
    uint R14_0 = Read32(R8 + 4);
    Cycles -= CPUTiming.SequentialSaving(R8, 2, false);
    ctx.R13 = R13_1 + 8;
    Cycles += CPUTiming.JumpCycles(R14_0, (R14_0 & 1) != 0);
    // A popped address equal to the entry return address is a normal return; addresses of labels
    // in this routine are reached by goto instead.
    if ((R14_0 & ~(uint)1) != R14)
    {
        switch (R14_0 & ~(uint)1)
        {
            case 33953606: goto L3;
            case 33953612: goto L4;
            case 33953588: goto L1;
            default: break;
        }
        // Unsigned subtraction makes this a range test: targets from 0x02061722 to 0x0206174D with
        // no label raise an error. For example, 0x02061740 gives 30, which is under 44, while an
        // address below the start wraps to a huge value and passes.
        if ((R14_0 & ~(uint)1) - 33953570 < 44) throw Recomp.JumpError("FUN_02061720", 33953586, R14_0);
        uint R14_1 = ctx.R14;
        // Other targets run through IndirectJump, then TailJump gets the LR read before the jump
        // and the entry return address.
        Recomp.IndirectJump(ctx, R14_0);
        Recomp.TailJump(ctx, R14_1, R14);
    }
    // Copies bit 0 of the popped return address into the CPSR T bit (bit 5), so the instruction
    // set matches the address being returned to.
    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14_0 & 1) << 5), 255);
    return;
    L1:;
    Cycles += CPUTiming.FetchCycles(33953568, 5, true);
    ctx.R1 = ctx.R0;
    ctx.R1 += 224;
    // Reads the pointer stored at R0+224; R0 itself stays the object pointer.
    ctx.R1 = Loads.Word(ctx.R1);
    uint R3_1 = ctx.R1;
    uint R7 = 0;
    uint R9 = R3_1 - R7;
    ctx.N = (int)R9 < 0;
    ctx.Z = R9 == 0;
    ctx.C = R3_1 >= R7;
    ctx.V = (int)((R3_1 ^ R7) & (R3_1 ^ R9)) < 0;
    if (ctx.Z)
    {
        // A zero pointer skips to L3 with R0 still the object.
        Cycles += CPUTiming.JumpCycles(33953606, true);
        goto L3;
    }
    Cycles += CPUTiming.FetchCycles(33953568, 1, true) + CPUTiming.FetchCycles(33953600, 2, true);
    uint R3_2 = ctx.R1;
    uint R9_1 = 0;
    uint R7_1 = R3_2 + R9_1;
    ctx.N = (int)R7_1 < 0;
    ctx.Z = R7_1 == 0;
    ctx.C = R7_1 < R3_2;
    ctx.V = (int)((R3_2 ^ R7_1) & (R9_1 ^ R7_1)) < 0;
    // The nonzero pointer becomes R0 for FUN_020BF7A4; adding 0 only sets flags.
    ctx.R0 = R7_1;
    Cycles += CPUTiming.JumpCycles(34338724, true);
    ctx.R14 = 33953605; Recomp.PushActiveCall(33953604); Funcs.FUN_020BF7A4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953604)) return;
    L2:;
    // After FUN_020BF7A4 the routine pops and returns without reaching L3.
    Cycles += 1 + CPUTiming.FetchCycles(33953600, 1, true);
    uint R13_2 = ctx.R13;
    uint R8_1 = R13_2;
    ctx.R3 = Read32(R8_1);
    uint R14_2 = Read32(R8_1 + 4);
    Cycles -= CPUTiming.SequentialSaving(R8_1, 2, false);
    ctx.R13 = R13_2 + 8;
    Cycles += CPUTiming.JumpCycles(R14_2, (R14_2 & 1) != 0);
    if ((R14_2 & ~(uint)1) != R14)
    {
        switch (R14_2 & ~(uint)1)
        {
            case 33953606: goto L3;
            case 33953612: goto L4;
            case 33953588: goto L1;
            default: break;
        }
        if ((R14_2 & ~(uint)1) - 33953570 < 44) throw Recomp.JumpError("FUN_02061720", 33953604, R14_2);
        uint R14_3 = ctx.R14;
        Recomp.IndirectJump(ctx, R14_2);
        Recomp.TailJump(ctx, R14_3, R14);
    }
    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14_2 & 1) << 5), 255);
    return;
    L3:;
    Cycles += CPUTiming.FetchCycles(33953600, 3, true);
    // Loads the object's first word, then the word at offset 52 of what it points to; that word is
    // the call target.
    ctx.R1 = Loads.Word((ctx.R0 + 0));
    ctx.R1 = Loads.Word((ctx.R1 + 52));
    uint R3_3 = ctx.R1;
    ctx.R14 = 33953613;
    Cycles += CPUTiming.JumpCycles(R3_3, (R3_3 & 1) != 0);
    ctx.R14 = 33953613;
    // The target is resolved at run time by LookupFunc, with R0 still the object; bit 0 of the
    // target chose the jump cost above.
    Recomp.LookupFunc(R3_3).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953612)) return;
    L4:;
    Cycles += 1 + CPUTiming.FetchCycles(33953600, 1, true);
    uint R13_3 = ctx.R13;
    uint R8_2 = R13_3;
    ctx.R3 = Read32(R8_2);
    uint R14_4 = Read32(R8_2 + 4);
    Cycles -= CPUTiming.SequentialSaving(R8_2, 2, false);
    ctx.R13 = R13_3 + 8;
    Cycles += CPUTiming.JumpCycles(R14_4, (R14_4 & 1) != 0);
    if ((R14_4 & ~(uint)1) != R14)
    {
        switch (R14_4 & ~(uint)1)
        {
            case 33953606: goto L3;
            case 33953612: goto L4;
            case 33953588: goto L1;
            default: break;
        }
        // Same range rule as the other exits, reporting this call site in the error.
        if ((R14_4 & ~(uint)1) - 33953570 < 44) throw Recomp.JumpError("FUN_02061720", 33953612, R14_4);
        uint R14_5 = ctx.R14;
        Recomp.IndirectJump(ctx, R14_4);
        Recomp.TailJump(ctx, R14_5, R14);
    }
    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14_4 & 1) << 5), 255);

}

            /// <summary>
            /// Clears bit 4 and sets bit 5 of the word at R0+256 without a stack frame; e.g. 0x13
            /// becomes 0x03, then 0x23. It leaves R2 = 256, R1 = the new word and R3 = the loaded
            /// word with bit 4 cleared.
            /// </summary>
            public static void FUN_02061750(RecompContext ctx) {
            Recomp.NoteEntry(33953616);
    uint R14 = ctx.R14 & ~(uint)1;
    //0x02061750
    Cycles += CPUTiming.FetchCycles(33953600, 8, true) + CPUTiming.FetchCycles(33953632, 1, true);
    Recomp.NoteBlock(ctx, 33953616);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33953616);
    ctx.R2 = 1;
    uint R3_2 = ctx.R2 << 8;
    // The carry of LSL #8 is bit 24 of the source, which is 0 because R2 is 1.
    ctx.C = (ctx.R2 & 0x1000000) != 0;
    ctx.R2 = R3_2;
    ctx.R3 = Loads.Word((ctx.R0 + ctx.R2));
    ctx.R1 = 16;
    ctx.R3 &= ~ctx.R1;
    ctx.R1 = 32;
    uint R3_3 = ctx.R1 | ctx.R3;
    ctx.N = (int)R3_3 < 0;
    ctx.Z = R3_3 == 0;
    ctx.R1 = R3_3;
    Write32((ctx.R0 + ctx.R2), ctx.R1);
    uint R14_1 = ctx.R14;
    Cycles += CPUTiming.JumpCycles(R14_1, (R14_1 & 1) != 0);
    if ((R14_1 & ~(uint)1) != R14)
    {
        // Returns straight through LR; this range covers 0x02061752 to 0x02061761.
        if ((R14_1 & ~(uint)1) - 33953618 < 16) throw Recomp.JumpError("FUN_02061750", 33953632, R14_1);
        uint R14_2 = ctx.R14;
        Recomp.IndirectJump(ctx, R14_1);
        Recomp.TailJump(ctx, R14_2, R14);
    }
    // The T bit comes from ctx.R14, the same value as R14_1, since nothing here changes LR.
    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 255);

}

            /// <summary>
            /// Saves R4-R6 and LR and returns at once unless the word at offset 88 of a fixed
            /// address is nonzero. Both branches then call FUN_0205E480, optionally clear a byte
            /// and call FUN_0205EF0C, and finish with FUN_02060A7C(0).
            /// </summary>
            public static void FUN_02061764(RecompContext ctx) {
            Recomp.NoteEntry(33953636);
    uint R14 = ctx.R14 & ~(uint)1;
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)33953656)) { goto L0; }
        if (Recomp.TakePendingResume((uint)33953662)) { goto L1; }
        if (Recomp.TakePendingResume((uint)33953676)) { goto L2; }
        if (Recomp.TakePendingResume((uint)33953694)) { goto L3; }
        if (Recomp.TakePendingResume((uint)33953700)) { goto L4; }
        if (Recomp.TakePendingResume((uint)33953704)) { goto L5; }
        if (Recomp.TakePendingResume((uint)33953718)) { goto L6; }
        if (Recomp.TakePendingResume((uint)33953724)) { goto L7; }
    }
    //0x02061764
    Cycles += CPUTiming.FetchCycles(33953632, 5, true);
    Recomp.NoteBlock(ctx, 33953636);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33953636);
    uint R13 = ctx.R13;
    uint RBase1 = R13 - 16;
    Write32(RBase1, ctx.R4);
    Write32(RBase1 + 4, ctx.R5);
    Write32(RBase1 + 8, ctx.R6);
    Write32(RBase1 + 12, ctx.R14);
    Cycles -= CPUTiming.SequentialSaving(RBase1, 4, true);
    ctx.R13 = R13 - 16;
    Cycles += CPUTiming.ReadWordCycles(33953728);
    ctx.R1 = 35242104;
    ctx.R1 = Loads.Word((ctx.R1 + 88));
    uint R3_5 = ctx.R1;
    uint R9_11 = 0;
    uint R9_12 = R3_5 - R9_11;
    ctx.N = (int)R9_12 < 0;
    ctx.Z = R9_12 == 0;
    ctx.C = R3_5 >= R9_11;
    ctx.V = (int)((R3_5 ^ R9_11) & (R3_5 ^ R9_12)) < 0;
    // A zero word jumps to the epilogue, so none of the calls run.
    if (ctx.Z)
    {
        Cycles += CPUTiming.JumpCycles(33953724, true);
        goto L7;
    }
    Cycles += CPUTiming.FetchCycles(33953632, 2, true);
    uint R3_6 = ctx.R0;
    uint R9_13 = 0;
    uint R9_14 = R3_6 - R9_13;
    ctx.N = (int)R9_14 < 0;
    ctx.C = R3_6 >= R9_13;
    ctx.V = (int)((R3_6 ^ R9_13) & (R3_6 ^ R9_14)) < 0;
    // N equal to V after comparing with 0 means R0 is signed nonnegative; e.g. R0 = 5 goes to L3,
    // while 0xFFFFFFFF (-1) enters the loop.
    if (ctx.N == ctx.V)
    {
        Cycles += CPUTiming.JumpCycles(33953694, true);
        goto L3;
    }
    Cycles += CPUTiming.FetchCycles(33953632, 3, true);
    Cycles += CPUTiming.ReadWordCycles(33953732);
    // R4 holds a table address, R5 the loop index from 0 and R6 the constant 1 passed as R1; L7
    // restores all three for the caller.
    ctx.R4 = 35256308;
    ctx.R5 = 0;
    ctx.R6 = 1;
    L0:;
    Cycles += CPUTiming.FetchCycles(33953632, 3, true);
    Recomp.NoteBlock(ctx, 33953656);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 33953656);
    uint R3_10 = ctx.R5;
    uint R9_19 = 0;
    uint R7_5 = R3_10 + R9_19;
    ctx.N = (int)R7_5 < 0;
    ctx.Z = R7_5 == 0;
    ctx.C = R7_5 < R3_10;
    ctx.V = (int)((R3_10 ^ R7_5) & (R9_19 ^ R7_5)) < 0;
    ctx.R0 = R7_5;
    Cycles += CPUTiming.JumpCycles(33937036, true);
    // FUN_0205D68C gets the index in R0, and its returned R0 is used as the offset into the table
    // at R4.
    ctx.R14 = 33953663; Recomp.PushActiveCall(33953662); Funcs.FUN_0205D68C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953662)) return;
    L1:;
    Cycles += CPUTiming.FetchCycles(33953632, 1, true) + CPUTiming.FetchCycles(33953664, 2, true);
    // The byte is sign-extended, so 0xFF reads as -1, sets N and skips the call.
    ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
    uint R3_11 = ctx.R0;
    uint R9_22 = 0;
    uint R9_23 = R3_11 - R9_22;
    ctx.N = (int)R9_23 < 0;
    ctx.V = (int)((R3_11 ^ R9_22) & (R3_11 ^ R9_23)) < 0;
    if (ctx.N != ctx.V)
    {
        Cycles += CPUTiming.JumpCycles(33953676, true);
        goto L2;
    }
    Cycles += CPUTiming.FetchCycles(33953664, 4, true);
    ctx.R0 = ctx.R5;
    uint R12_4 = ctx.R6;
    uint R9_25 = 0;
    uint R1_3 = R12_4 + R9_25;
    ctx.N = (int)R1_3 < 0;
    ctx.Z = R1_3 == 0;
    ctx.C = R1_3 < R12_4;
    ctx.V = (int)((R12_4 ^ R1_3) & (R9_25 ^ R1_3)) < 0;
    ctx.R1 = R1_3;
    Cycles += CPUTiming.JumpCycles(33950980, true);
    // For a nonnegative table byte, FUN_02060D04 gets the index and 1.
    ctx.R14 = 33953677; Recomp.PushActiveCall(33953676); Funcs.FUN_02060D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953676)) return;
    L2:;
    Cycles += CPUTiming.FetchCycles(33953664, 3, true);
    // Increments the index and loops while it is signed-less than 3, so indices 0, 1 and 2 are
    // handled.
    ctx.R5 += 1;
    uint R3_13 = ctx.R5;
    uint R9_29 = 3;
    uint R9_30 = R3_13 - R9_29;
    ctx.N = (int)R9_30 < 0;
    ctx.V = (int)((R3_13 ^ R9_29) & (R3_13 ^ R9_30)) < 0;
    if (ctx.N != ctx.V)
    {
        Cycles += CPUTiming.JumpCycles(33953656, true);
        goto L0;
    }
    Cycles += CPUTiming.FetchCycles(33953664, 5, true);
    Cycles += CPUTiming.ReadWordCycles(33953736);
    ctx.R1 = 35256324;
    ctx.R0 = 3;
    // Reads the signed byte at offset 3 of a second fixed address; a negative value skips to L4,
    // otherwise control falls into L3 with R0 = 3.
    ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
    uint R3_15 = ctx.R1;
    uint R9_33 = 0;
    uint R9_34 = R3_15 - R9_33;
    ctx.N = (int)R9_34 < 0;
    ctx.Z = R9_34 == 0;
    ctx.C = R3_15 >= R9_33;
    ctx.V = (int)((R3_15 ^ R9_33) & (R3_15 ^ R9_34)) < 0;
    if (ctx.N != ctx.V)
    {
        Cycles += CPUTiming.JumpCycles(33953700, true);
        goto L4;
    }
    Cycles += CPUTiming.FetchCycles(33953664, 1, true);
    Cycles += CPUTiming.JumpCycles(33953694, true);
    L3:;
    Cycles += CPUTiming.FetchCycles(33953664, 1, true) + CPUTiming.FetchCycles(33953696, 2, true);
    // L3 calls FUN_02060D04 with R1 = 1 and R0 either the nonnegative argument or 3 from the loop
    // branch.
    uint R0_32 = 1;
    ctx.N = (int)R0_32 < 0;
    ctx.Z = R0_32 == 0;
    ctx.R1 = R0_32;
    Cycles += CPUTiming.JumpCycles(33950980, true);
    ctx.R14 = 33953701; Recomp.PushActiveCall(33953700); Funcs.FUN_02060D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953700)) return;
    L4:;
    Cycles += CPUTiming.FetchCycles(33953696, 2, true);
    Cycles += CPUTiming.JumpCycles(33940608, true);
    // FUN_0205E480's result in R0 decides whether the clear-and-call step runs.
    ctx.R14 = 33953705; Recomp.PushActiveCall(33953704); Funcs.FUN_0205E480(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953704)) return;
    L5:;
    Cycles += CPUTiming.FetchCycles(33953696, 2, true);
    uint R3_16 = ctx.R0;
    uint R9_38 = 0;
    uint R9_39 = R3_16 - R9_38;
    ctx.Z = R9_39 == 0;
    ctx.C = R3_16 >= R9_38;
    ctx.V = (int)((R3_16 ^ R9_38) & (R3_16 ^ R9_39)) < 0;
    if (!ctx.Z)
    {
        // A nonzero result skips the byte clear and FUN_0205EF0C.
        Cycles += CPUTiming.JumpCycles(33953718, true);
        goto L6;
    }
    Cycles += CPUTiming.FetchCycles(33953696, 5, true);
    Cycles += CPUTiming.ReadWordCycles(33953740);
    ctx.R0 = 35298052;
    uint R12_11 = 0;
    ctx.N = (int)R12_11 < 0;
    ctx.Z = R12_11 == 0;
    ctx.R1 = R12_11;
    // Writes a zero byte to a fixed address before FUN_0205EF0C runs.
    Write8(ctx.R0, (byte)ctx.R1);
    Cycles += CPUTiming.JumpCycles(33943308, true);
    ctx.R14 = 33953719; Recomp.PushActiveCall(33953718); Funcs.FUN_0205EF0C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953718)) return;
    L6:;
    Cycles += CPUTiming.FetchCycles(33953696, 3, true);
    uint R12_13 = 0;
    ctx.N = (int)R12_13 < 0;
    ctx.Z = R12_13 == 0;
    // Every branch past the initial zero check ends by calling FUN_02060A7C with R0 = 0.
    ctx.R0 = R12_13;
    Cycles += CPUTiming.JumpCycles(33950332, true);
    ctx.R14 = 33953725; Recomp.PushActiveCall(33953724); Funcs.FUN_02060A7C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33953724)) return;
    L7:;
    Cycles += 1 + CPUTiming.FetchCycles(33953696, 1, true);
    uint R13_6 = ctx.R13;
    uint R8_5 = R13_6;
    // Mimics POP {R4-R6, PC}, restoring the registers the loop used.
    ctx.R4 = Read32(R8_5);
    ctx.R5 = Read32(R8_5 + 4);
    ctx.R6 = Read32(R8_5 + 8);
    uint R14_6 = Read32(R8_5 + 12);
    Cycles -= CPUTiming.SequentialSaving(R8_5, 4, false);
    ctx.R13 = R13_6 + 16;
    Cycles += CPUTiming.JumpCycles(R14_6, (R14_6 & 1) != 0);
    if ((R14_6 & ~(uint)1) != R14)
    {
        switch (R14_6 & ~(uint)1)
        {
            case 33953694: goto L3;
            case 33953700: goto L4;
            case 33953718: goto L6;
            case 33953724: goto L7;
            case 33953656: goto L0;
            case 33953676: goto L2;
            default: break;
        }
        // This range covers 0x02061766 to 0x020617CF, and the error names the last call site.
        if ((R14_6 & ~(uint)1) - 33953638 < 106) throw Recomp.JumpError("FUN_02061764", 33953724, R14_6);
        uint R14_7 = ctx.R14;
        Recomp.IndirectJump(ctx, R14_6);
        Recomp.TailJump(ctx, R14_7, R14);
    }
    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14_6 & 1) << 5), 255);

}

        }
    }
}
