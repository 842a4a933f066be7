/*
 * Four routines each load a constant into R0 (0xd, 0x12, 0x1a or 0x1b) and call FUN_0200569C,
 * moving the caller's R0–R2 up into R1–R3 and passing one more word in the lowest stack slot. The
 * routines work on the shared RecompContext registers and flags, the Memory stack and the
 * Scheduler's Cycles counter. FUN_02005524 first calls FUN_02005BAC once for each set bit in the
 * low byte of its R2. FUN_02005564 first calls FUN_02005BC0 to compute the stacked word. Each call
 * site records a resume address, so an unwinding pass can re-enter a routine at the label after
 * that call instead of at its prologue.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R0, R1 and R3 in a 16-byte local frame. Walks the mask in R2 bit by bit, with
            /// R4 as the index and R5 as the shifted mask, and calls FUN_02005BAC with the index of
            /// each set bit. It then calls FUN_0200569C with R0 = 0xd, R1–R3 = the entry R0, R1 and
            /// R2, and the entry R3 in the stack slot. Example: R2 = 0x05 makes two calls, with 0
            /// and with 2. The loop then ends because R5 becomes 0.
            /// </summary>
            public static void FUN_02005524(RecompContext ctx)
            {
                NoteEntry(0x02005524);
                // Bit 0 of LR only marks the instruction state, so the mask leaves a plain address
                // for the epilogue to compare against the popped PC.
                var returnAddress = ctx.R14 & ~1u;
                // A pending resume for one of these post-call labels jumps straight there and
                // skips the prologue, so the stack frame must already be in place from the earlier
                // pass.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02005538)) goto L_02005538;
                    if (TakePendingResume(0x02005544)) goto L_02005544;
                    if (TakePendingResume(0x02005548)) goto L_02005548;
                    if (TakePendingResume(0x02005550)) goto L_02005550;
                    if (TakePendingResume(0x02005560)) goto L_02005560;
                }
                Cycles += FetchCycles(0x02005520, 10, true);
                NoteBlock(ctx, 0x02005524);
                // Scheduled events run at the block boundary once the cycle counter reaches the
                // next event time, before the block's effects.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02005524);
                // Six words go below SP in ascending register order (R3–R7, then LR), so the pop
                // at the end restores them from the same offsets.
                var PUSH_1_SP = ctx.R13;
                var PUSH_1_address = PUSH_1_SP - 0x18;
                Memory.Write32(PUSH_1_address, ctx.R3);
                Memory.Write32(PUSH_1_address + 0x4, ctx.R4);
                Memory.Write32(PUSH_1_address + 0x8, ctx.R5);
                Memory.Write32(PUSH_1_address + 0xC, ctx.R6);
                Memory.Write32(PUSH_1_address + 0x10, ctx.R7);
                Memory.Write32(PUSH_1_address + 0x14, ctx.R14);
                Cycles -= SequentialSaving(PUSH_1_address, 6, true);
                ctx.R13 = PUSH_1_SP - 0x18;
                // The local area gives [SP] as the outgoing stacked argument and [SP+4], [SP+8],
                // [SP+0xC] as the entry R0, R1 and R3. FUN_02005BAC may change R0–R3, so these
                // values must be kept here.
                ctx.R13 = ctx.R13 - 0x10;
                ctx.R7 = ctx.R2;
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                Memory.Write32(ctx.R13 + 0x8, ctx.R1);
                Memory.Write32(ctx.R13 + 0xC, ctx.R3);
                // R5 starts as the mask, R4 as bit index 0 and R6 as the constant 1 used to test
                // the lowest bit of R5.
                ctx.R5 = ctx.R7;
                ctx.R4 = 0x0;
                ctx.R6 = 0x1;
                // Entry goes to the loop test, not the body, so a zero mask makes no calls at all.
                Cycles += JumpCycles(0x02005548, true);
                goto L_02005548;

                L_02005538:
                Cycles += FetchCycles(0x02005520, 3, true);
                NoteBlock(ctx, 0x02005538);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02005538);
                ctx.R0 = ctx.R5;

                // Only Z is updated, and it decides whether bit R4 of the original mask was set.
                uint tst_result = ctx.R0 & ctx.R6;
                ctx.Z = tst_result == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02005544, true);
                } else
                {
                    Cycles += FetchCycles(0x02005520, 1, true) + FetchCycles(0x02005540, 2, true);
                    // Copies the bit index into R0 as the call argument and sets N, Z, C and V as
                    // an add of zero would. With a zero operand C and V always come out false.
                    var add_1_operand1 = ctx.R4;
                    var add_1_operand2 = 0x0u;
                    var add_1_result = add_1_operand1 + add_1_operand2;
                    ctx.N = ((int)add_1_result < 0);
                    ctx.Z = (add_1_result == 0);
                    ctx.C = (add_1_result < add_1_operand1);
                    ctx.V = ((int)((add_1_operand1 ^ add_1_result) & (add_1_operand2 ^ add_1_result)) < 0);
                    ctx.R0 = add_1_result;
                    Cycles += JumpCycles(0x02005BAC, true);
                    // The return address has bit 0 set. The callee clears that bit before
                    // comparing, so a normal return matches label 0x02005544.
                    ctx.R14 = 0x02005545;
                    PushActiveCall(0x02005544);
                    Funcs.FUN_02005BAC(ctx);
                    PopActiveCall();
                    // While unwinding, the routine leaves at once unless the resume target is this
                    // call's continuation label.
                    if (IsUnwinding && !TryResumeAt(0x02005544)) return;
                }
                L_02005544:
                Cycles += FetchCycles(0x02005540, 2, true);
                ctx.R4 = ctx.R4 + 0x1;
                // A logical shift, so no sign bits come in and the mask reaches zero after at most
                // 32 shifts.
                ctx.R5 = ctx.R5 >> 1;
                L_02005548:
                Cycles += FetchCycles(0x02005540, 2, true);

                // Only N and V are computed. N == V means R4 >= 8 as a signed compare, so at most
                // the eight low mask bits are visited.
                var cmp_1_operand1 = ctx.R4;
                var cmp_1_operand2 = 0x8u;
                var cmp_1_result = cmp_1_operand1 - cmp_1_operand2;
                ctx.N = ((int)cmp_1_result < 0);
                ctx.V = ((int)((cmp_1_operand1 ^ cmp_1_operand2) & (cmp_1_operand1 ^ cmp_1_result)) < 0);
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02005550, true);
                } else
                {
                    Cycles += FetchCycles(0x02005540, 2, true);
                    // The loop also stops early once no set bits remain. For R2 = 0x100 the index
                    // reaches 8 first and no call is made.
                    ctx.Z = ((ctx.R5) == 0);
                    if (!ctx.Z)
                    {
                        Cycles += JumpCycles(0x02005538, true);
                        goto L_02005538;
                    }
                }
                L_02005550:
                Cycles += FetchCycles(0x02005540, 8, true);
                // These loads put the saved entry values into argument order. The stored R0 goes
                // to [SP], the slot the callee reads as its fifth argument.
                ctx.R0 = Word(ctx.R13 + 0xc);
                ctx.R1 = Word(ctx.R13 + 0x4);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R2 = Word(ctx.R13 + 0x8);
                ctx.R0 = 0xd;
                var add_2_operand1 = ctx.R7;
                var add_2_operand2 = 0x0u;
                var add_2_result = add_2_operand1 + add_2_operand2;
                ctx.N = ((int)add_2_result < 0);
                ctx.Z = (add_2_result == 0);
                ctx.C = (add_2_result < add_2_operand1);
                ctx.V = ((int)((add_2_operand1 ^ add_2_result) & (add_2_operand2 ^ add_2_result)) < 0);
                ctx.R3 = add_2_result;
                Cycles += JumpCycles(0x0200569C, true);
                ctx.R14 = 0x02005561;
                PushActiveCall(0x02005560);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005560)) return;
                L_02005560:
                Cycles += (1) + FetchCycles(0x02005560, 2, true);
                // Releasing the 16-byte local area first leaves SP at the six saved words pushed
                // in the prologue.
                ctx.R13 = ctx.R13 + 0x10;
                var POP_result_1_SP = ctx.R13;
                ctx.R3 = Memory.Read32(POP_result_1_SP);
                ctx.R4 = Memory.Read32(POP_result_1_SP + 0x4);
                ctx.R5 = Memory.Read32(POP_result_1_SP + 0x8);
                ctx.R6 = Memory.Read32(POP_result_1_SP + 0xC);
                ctx.R7 = Memory.Read32(POP_result_1_SP + 0x10);
                var POP_result_1_PC = Memory.Read32(POP_result_1_SP + 0x14);
                Cycles -= SequentialSaving(POP_result_1_SP, 6, false);
                ctx.R13 = POP_result_1_SP + 0x18;
                Cycles += JumpCycles(POP_result_1_PC, (POP_result_1_PC & 1u) != 0);
                // A popped PC equal to the entry LR is the ordinary return, and only the
                // Thumb-state update below runs.
                if (true && (POP_result_1_PC & ~1u) != returnAddress)
                {
                    // A popped address that names one of this routine's own labels continues there
                    // inside the same C# method.
                    switch (POP_result_1_PC & ~1u)
                    {
                        case 0x02005538: goto L_02005538;
                        case 0x02005544: goto L_02005544;
                        case 0x02005548: goto L_02005548;
                        case 0x02005550: goto L_02005550;
                        default: break;
                    }
                    // The unsigned subtraction wraps for lower addresses, so this one compare
                    // covers 0x02005526 up to 0x02005563. Any other address inside this routine
                    // has no label and raises JumpError.
                    if ((POP_result_1_PC & ~1u) - 0x02005526u < 0x3E)
                    {
                        var stubTarget = POP_result_1_PC;
                        throw JumpError("FUN_02005524", 0x02005562, stubTarget);
                    }
                    var should_return_0 = ctx.R14;
                    // For a target outside the routine, IndirectJump runs it, and TailJump then
                    // gets the LR value saved before that run together with the entry return
                    // address.
                    IndirectJump(ctx, POP_result_1_PC);
                    TailJump(ctx, should_return_0, returnAddress);
                }
                // CPSR bit 5 is the Thumb state bit; it is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((POP_result_1_PC & 1u) << 5), 255);
            }

            /// <summary>
            /// Calls FUN_02005BC0 with the entry R0, with R1 = R3 and with R2 = the caller's
            /// stacked word. R3 also still holds its entry value. It then passes that call's R0 as
            /// the stacked word of FUN_02005BC0's follow-up call, FUN_0200569C, with R0 = 0x12 and
            /// R1–R3 = the entry R0, R1 and R2. R4–R6 keep those entry values across the first
            /// call.
            /// </summary>
            public static void FUN_02005564(RecompContext ctx)
            {
                NoteEntry(0x02005564);
                var returnAddress = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02005576)) goto L_02005576;
                    if (TakePendingResume(0x02005584)) goto L_02005584;
                }
                Cycles += FetchCycles(0x02005560, 9, true);
                NoteBlock(ctx, 0x02005564);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02005564);
                var PUSH_1_SP = ctx.R13;
                var PUSH_1_address = PUSH_1_SP - 0x14;
                Memory.Write32(PUSH_1_address, ctx.R3);
                Memory.Write32(PUSH_1_address + 0x4, ctx.R4);
                Memory.Write32(PUSH_1_address + 0x8, ctx.R5);
                Memory.Write32(PUSH_1_address + 0xC, ctx.R6);
                Memory.Write32(PUSH_1_address + 0x10, ctx.R14);
                Cycles -= SequentialSaving(PUSH_1_address, 5, true);
                ctx.R13 = PUSH_1_SP - 0x14;
                ctx.R13 = ctx.R13 - 0x4;
                ctx.R6 = ctx.R2;
                ctx.R4 = ctx.R1;
                // SP+0x18 lies just above the 4-byte local slot and the five pushed words (0x4 +
                // 0x14), which is where the caller's first stacked argument sits.
                ctx.R2 = Word(ctx.R13 + 0x18);
                ctx.R5 = ctx.R0;
                var add_1_operand1 = ctx.R3;
                var add_1_operand2 = 0x0u;
                var add_1_result = add_1_operand1 + add_1_operand2;
                ctx.N = ((int)add_1_result < 0);
                ctx.Z = (add_1_result == 0);
                ctx.C = (add_1_result < add_1_operand1);
                ctx.V = ((int)((add_1_operand1 ^ add_1_result) & (add_1_operand2 ^ add_1_result)) < 0);
                // The entry R3 becomes the second argument of FUN_02005BC0. The flags come out as
                // an add of zero gives, with C and V false.
                ctx.R1 = add_1_result;
                Cycles += JumpCycles(0x02005BC0, true);
                ctx.R14 = 0x02005577;
                PushActiveCall(0x02005576);
                Funcs.FUN_02005BC0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005576)) return;
                L_02005576:
                Cycles += FetchCycles(0x02005560, 5, true) + FetchCycles(0x02005580, 2, true);
                // The result of FUN_02005BC0 is written to [SP], the outgoing stacked argument,
                // before R0 is overwritten with 0x12.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x12;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R4;
                var add_2_operand1 = ctx.R6;
                var add_2_operand2 = 0x0u;
                var add_2_result = add_2_operand1 + add_2_operand2;
                ctx.N = ((int)add_2_result < 0);
                ctx.Z = (add_2_result == 0);
                ctx.C = (add_2_result < add_2_operand1);
                ctx.V = ((int)((add_2_operand1 ^ add_2_result) & (add_2_operand2 ^ add_2_result)) < 0);
                ctx.R3 = add_2_result;
                Cycles += JumpCycles(0x0200569C, true);
                ctx.R14 = 0x02005585;
                PushActiveCall(0x02005584);
                Funcs.FUN_0200569C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005584)) return;
                L_02005584:
                Cycles += (1) + FetchCycles(0x02005580, 2, true);
                // Dropping the 4-byte local slot lines SP up with the five words pushed on entry.
                ctx.R13 = ctx.R13 + 0x4;
                var POP_result_1_SP = ctx.R13;
                ctx.R3 = Memory.Read32(POP_result_1_SP);
                ctx.R4 = Memory.Read32(POP_result_1_SP + 0x4);
                ctx.R5 = Memory.Read32(POP_result_1_SP + 0x8);
                ctx.R6 = Memory.Read32(POP_result_1_SP + 0xC);
                var POP_result_1_PC = Memory.Read32(POP_result_1_SP + 0x10);
                Cycles -= SequentialSaving(POP_result_1_SP, 5, false);
                ctx.R13 = POP_result_1_SP + 0x14;
                Cycles += JumpCycles(POP_result_1_PC, (POP_result_1_PC & 1u) != 0);
                if (true && (POP_result_1_PC & ~1u) != returnAddress)
                {
                    // The wrapping compare covers 0x02005566 up to 0x02005587. An address in that
                    // range has no label to resume at here, so it raises JumpError.
                    if ((POP_result_1_PC & ~1u) - 0x02005566u < 0x22)
                    {
                        var stubTarget = POP_result_1_PC;
                        throw JumpError("FUN_02005564", 0x02005586, stubTarget);
                    }
                    var should_return_0 = ctx.R14;
                    IndirectJump(ctx, POP_result_1_PC);
                    TailJump(ctx, should_return_0, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((POP_result_1_PC & 1u) << 5), 255);
            }

            /// <summary>
            /// Calls FUN_0200569C with R0 = 0x1a, R1 = the entry R0, R2 = the entry R1, and zero
            /// both in R3 and in the stacked slot.
            /// </summary>
            public static void FUN_02005588(RecompContext ctx)
            {
                NoteEntry(0x02005588);
                var returnAddress = ctx.R14 & ~1u;
                // A pending resume at 0x0200559C skips the whole prologue and call, because that
                // address is this routine's only continuation point.
                if (!HasPendingResume || !TakePendingResume(0x0200559C))
                {
                    Cycles += FetchCycles(0x02005580, 10, true);
                    NoteBlock(ctx, 0x02005588);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x02005588);
                    var PUSH_1_SP = ctx.R13;
                    var PUSH_1_address = PUSH_1_SP - 0xC;
                    Memory.Write32(PUSH_1_address, ctx.R3);
                    Memory.Write32(PUSH_1_address + 0x4, ctx.R4);
                    Memory.Write32(PUSH_1_address + 0x8, ctx.R14);
                    Cycles -= SequentialSaving(PUSH_1_address, 3, true);
                    ctx.R13 = PUSH_1_SP - 0xC;
                    ctx.R13 = ctx.R13 - 0x4;
                    ctx.R4 = ctx.R0;
                    // R2 is loaded from R1 before R1 is reused, and R3 = 0 is also stored to [SP]
                    // below as the stacked argument.
                    ctx.R2 = ctx.R1;
                    ctx.R3 = 0x0;
                    ctx.R0 = 0x1a;
                    var add_1_operand1 = ctx.R4;
                    var add_1_operand2 = 0x0u;
                    var add_1_result = add_1_operand1 + add_1_operand2;
                    ctx.N = ((int)add_1_result < 0);
                    ctx.Z = (add_1_result == 0);
                    ctx.C = (add_1_result < add_1_operand1);
                    ctx.V = ((int)((add_1_operand1 ^ add_1_result) & (add_1_operand2 ^ add_1_result)) < 0);
                    ctx.R1 = add_1_result;
                    Memory.Write32(ctx.R13, ctx.R3);
                    Cycles += JumpCycles(0x0200569C, true);
                    ctx.R14 = 0x0200559D;
                    PushActiveCall(0x0200559C);
                    Funcs.FUN_0200569C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0200559C)) return;
                }
                Cycles += (1) + FetchCycles(0x02005580, 2, true);
                // Releasing the local slot leaves SP at the saved R3, R4 and LR, and the routine
                // pops those three words.
                ctx.R13 = ctx.R13 + 0x4;
                var POP_result_0_SP = ctx.R13;
                ctx.R3 = Memory.Read32(POP_result_0_SP);
                ctx.R4 = Memory.Read32(POP_result_0_SP + 0x4);
                var POP_result_0_PC = Memory.Read32(POP_result_0_SP + 0x8);
                Cycles -= SequentialSaving(POP_result_0_SP, 3, false);
                ctx.R13 = POP_result_0_SP + 0xC;
                Cycles += JumpCycles(POP_result_0_PC, (POP_result_0_PC & 1u) != 0);
                if (true && (POP_result_0_PC & ~1u) != returnAddress)
                {
                    // The wrapping compare covers 0x0200558A up to 0x0200559F. A popped PC there
                    // has no label in this method, so it raises JumpError.
                    if ((POP_result_0_PC & ~1u) - 0x0200558Au < 0x16)
                    {
                        var stubTarget = POP_result_0_PC;
                        throw JumpError("FUN_02005588", 0x0200559E, stubTarget);
                    }
                    var should_return_0 = ctx.R14;
                    IndirectJump(ctx, POP_result_0_PC);
                    TailJump(ctx, should_return_0, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((POP_result_0_PC & 1u) << 5), 255);
            }

            /// <summary>
            /// Same shape as FUN_02005588 but with R0 = 0x1b. It calls FUN_0200569C with R1 = the
            /// entry R0, R2 = the entry R1, and zero in R3 and the stacked slot.
            /// </summary>
            public static void FUN_020055A0(RecompContext ctx)
            {
                NoteEntry(0x020055A0);
                var returnAddress = ctx.R14 & ~1u;
                // Resuming at 0x020055B4 goes straight to the epilogue, relying on the frame and
                // local slot left by the earlier pass.
                if (!HasPendingResume || !TakePendingResume(0x020055B4))
                {
                    Cycles += FetchCycles(0x020055A0, 10, true);
                    NoteBlock(ctx, 0x020055A0);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020055A0);
                    var PUSH_1_SP = ctx.R13;
                    var PUSH_1_address = PUSH_1_SP - 0xC;
                    Memory.Write32(PUSH_1_address, ctx.R3);
                    Memory.Write32(PUSH_1_address + 0x4, ctx.R4);
                    Memory.Write32(PUSH_1_address + 0x8, ctx.R14);
                    Cycles -= SequentialSaving(PUSH_1_address, 3, true);
                    ctx.R13 = PUSH_1_SP - 0xC;
                    ctx.R13 = ctx.R13 - 0x4;
                    ctx.R4 = ctx.R0;
                    ctx.R2 = ctx.R1;
                    ctx.R3 = 0x0;
                    ctx.R0 = 0x1b;
                    var add_1_operand1 = ctx.R4;
                    var add_1_operand2 = 0x0u;
                    var add_1_result = add_1_operand1 + add_1_operand2;
                    ctx.N = ((int)add_1_result < 0);
                    ctx.Z = (add_1_result == 0);
                    ctx.C = (add_1_result < add_1_operand1);
                    ctx.V = ((int)((add_1_operand1 ^ add_1_result) & (add_1_operand2 ^ add_1_result)) < 0);
                    ctx.R1 = add_1_result;
                    Memory.Write32(ctx.R13, ctx.R3);
                    Cycles += JumpCycles(0x0200569C, true);
                    ctx.R14 = 0x020055B5;
                    PushActiveCall(0x020055B4);
                    Funcs.FUN_0200569C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020055B4)) return;
                }
                Cycles += (1) + FetchCycles(0x020055A0, 2, true);
                ctx.R13 = ctx.R13 + 0x4;
                var POP_result_0_SP = ctx.R13;
                ctx.R3 = Memory.Read32(POP_result_0_SP);
                ctx.R4 = Memory.Read32(POP_result_0_SP + 0x4);
                var POP_result_0_PC = Memory.Read32(POP_result_0_SP + 0x8);
                Cycles -= SequentialSaving(POP_result_0_SP, 3, false);
                ctx.R13 = POP_result_0_SP + 0xC;
                Cycles += JumpCycles(POP_result_0_PC, (POP_result_0_PC & 1u) != 0);
                if (true && (POP_result_0_PC & ~1u) != returnAddress)
                {
                    // The wrapping compare covers 0x020055A2 up to 0x020055B7. A return into that
                    // range raises JumpError, because this method has no label to continue at.
                    if ((POP_result_0_PC & ~1u) - 0x020055A2u < 0x16)
                    {
                        var stubTarget = POP_result_0_PC;
                        throw JumpError("FUN_020055A0", 0x020055B6, stubTarget);
                    }
                    var should_return_0 = ctx.R14;
                    IndirectJump(ctx, POP_result_0_PC);
                    TailJump(ctx, should_return_0, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((POP_result_0_PC & 1u) << 5), 255);
            }

        }

    }

}
