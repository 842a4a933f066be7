/*
 * Runs a routine whose path depends on bits 0–1 of the word at offset 80 of the object passed in
 * R0: value 1, 2 or 3 selects one of three sequences of helper calls, and 0 goes straight to the
 * exit. Each switch case is a block of guest code. Branches set pc and continue the loop, and
 * calls to other Funcs set R14, record the call with PushActiveCall and check for an unwind
 * afterwards. Registers and flags live in the shared RecompContext, memory goes through Memory and
 * Loads, and every block adds its cost to Scheduler.Cycles. R5 holds the object and R4 the second
 * argument throughout; the value handed back in R0 is whatever R7 holds at the exit. The entry
 * pushes R3–R7 and LR and the exit pops them, so the six stack words must stay in place between
 * the two.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Address: 0x0202DE7C
            public static void FUN_0202DE7C(RecompContext ctx)
            {
                // Recomp.NoteEntry is called with the entry address before any state changes, and
                // its result is not used.
                Recomp.NoteEntry(0x0202DE7Cu);
                // The caller's return address with bit 0 (the Thumb bit) cleared. The exit block
                // compares the popped return address with this key to tell a plain return from a
                // jump elsewhere. Example: R14 = 0x02001235 gives lrKey 0x02001234.
                uint lrKey = ctx.R14 & ~1u;
                // Execution starts at the first block unless a pending resume below picks a later
                // block.
                uint pc = 0x0202DE7Cu;
                // When a resume is pending, each candidate is offered to TakePendingResume in turn
                // and the first accepted address becomes the starting block. The candidates are
                // the return points after each call and the branch targets inside this function.
                // If none is accepted, pc stays at the entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202DE96u)) pc = 0x0202DE96u;
                    else if (Recomp.TakePendingResume(0x0202DE9Au)) pc = 0x0202DE9Au;
                    else if (Recomp.TakePendingResume(0x0202DEA2u)) pc = 0x0202DEA2u;
                    else if (Recomp.TakePendingResume(0x0202DEACu)) pc = 0x0202DEACu;
                    else if (Recomp.TakePendingResume(0x0202DEB0u)) pc = 0x0202DEB0u;
                    else if (Recomp.TakePendingResume(0x0202DEBEu)) pc = 0x0202DEBEu;
                    else if (Recomp.TakePendingResume(0x0202DEC4u)) pc = 0x0202DEC4u;
                    else if (Recomp.TakePendingResume(0x0202DEDAu)) pc = 0x0202DEDAu;
                    else if (Recomp.TakePendingResume(0x0202DEE8u)) pc = 0x0202DEE8u;
                    else if (Recomp.TakePendingResume(0x0202DEEAu)) pc = 0x0202DEEAu;
                    else if (Recomp.TakePendingResume(0x0202DEEEu)) pc = 0x0202DEEEu;
                    else if (Recomp.TakePendingResume(0x0202DEF6u)) pc = 0x0202DEF6u;
                    else if (Recomp.TakePendingResume(0x0202DF04u)) pc = 0x0202DF04u;
                    else if (Recomp.TakePendingResume(0x0202DF0Au)) pc = 0x0202DF0Au;
                    else if (Recomp.TakePendingResume(0x0202DF20u)) pc = 0x0202DF20u;
                    else if (Recomp.TakePendingResume(0x0202DF2Eu)) pc = 0x0202DF2Eu;
                    else if (Recomp.TakePendingResume(0x0202DF30u)) pc = 0x0202DF30u;
                    else if (Recomp.TakePendingResume(0x0202DF32u)) pc = 0x0202DF32u;
                    else if (Recomp.TakePendingResume(0x0202DF3Cu)) pc = 0x0202DF3Cu;
                    else if (Recomp.TakePendingResume(0x0202DF44u)) pc = 0x0202DF44u;
                    else if (Recomp.TakePendingResume(0x0202DF48u)) pc = 0x0202DF48u;
                }
                // Each pass runs one block. Blocks end by setting pc and continuing, and the loop
                // is left only by a return or the thrown jump error.
                while (true)
                {
                    // Case labels are the guest addresses where blocks start, and they are the
                    // same values the resume check and the exit block use.
                    switch (pc)
                    {
                        case 0x0202DE7Cu:
                        {
                            // Entry block: fetch cycles are charged first, then the block is
                            // noted, then scheduler events run once Cycles reaches NextEvent, all
                            // before any register changes.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE60u, 2, true) + CPUTiming.FetchCycles(0x0202DE80u, 6, true);
                            Recomp.NoteBlock(ctx, 0x0202DE7Cu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DE7Cu);
                            uint r13_1 = ctx.R13;
                            // The push moves the stack pointer down by six words (24 bytes) and
                            // stores the registers lowest first, so [sp] holds R3 and [sp+20]
                            // holds the return address that the exit block pops.
                            uint r13_2 = r13_1 - 24u;
                            Memory.Write32(r13_2, ctx.R3);
                            Memory.Write32(r13_2 + 4u, ctx.R4);
                            Memory.Write32(r13_2 + 8u, ctx.R5);
                            Memory.Write32(r13_2 + 12u, ctx.R6);
                            Memory.Write32(r13_2 + 16u, ctx.R7);
                            Memory.Write32(r13_2 + 20u, ctx.R14);
                            // The amount SequentialSaving gives for the six sequential stores is
                            // taken off the cycle count.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, true);
                            // The stack pointer is written back only after all six stores, which
                            // used the lowered value held in r13_2.
                            ctx.R13 = r13_1 - 24u;
                            // The first argument moves to R5 and the second to R4; both were saved
                            // by the push, and every later block reads them as the object and the
                            // multiplier.
                            ctx.R5 = ctx.R0;
                            ctx.R4 = ctx.R1;
                            // The shift left by 30 and then the unsigned shift right by 30 keep
                            // only bits 0–1 of the word at offset 80, so R1 is 0 to 3. Example:
                            // 0x0000000E << 30 = 0x80000000, and >> 30 gives 2, so the mode-2 path
                            // is taken.
                            ctx.R1 = Loads.Word(ctx.R5 + 80u);
                            ctx.R1 = ctx.R1 << 30;
                            ctx.R1 = ctx.R1 >> 30;
                            // The compare with 1 sets N, Z, C and V as an ARM CMP would, but only
                            // Z picks the branch: a value of 1 goes to 0x0202DE96.
                            uint cmp1_lhs = ctx.R1;
                            uint cmp1_rhs = 1u;
                            uint sub_result_4 = cmp1_lhs - cmp1_rhs;
                            ctx.N = (int)sub_result_4 < 0;
                            ctx.Z = sub_result_4 == 0u;
                            ctx.C = cmp1_lhs >= cmp1_rhs;
                            ctx.V = (int)((cmp1_lhs ^ cmp1_rhs) & (cmp1_lhs ^ sub_result_4)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE96u, true);
                                pc = 0x0202DE96u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE80u, 2, true);
                            // A value of 2 goes to 0x0202DEAC.
                            uint cmp2_lhs = ctx.R1;
                            uint cmp2_rhs = 2u;
                            uint cmp2_result = cmp2_lhs - cmp2_rhs;
                            ctx.N = (int)cmp2_result < 0;
                            ctx.Z = cmp2_result == 0u;
                            ctx.C = cmp2_lhs >= cmp2_rhs;
                            ctx.V = (int)((cmp2_lhs ^ cmp2_rhs) & (cmp2_lhs ^ cmp2_result)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DEACu, true);
                                pc = 0x0202DEACu;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE80u, 2, true);
                            // Only Z is updated for the check against 3, and a value of 3 goes to
                            // 0x0202DEEE.
                            uint tmp = ctx.R1 - 3u;
                            ctx.Z = tmp == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DEEEu, true);
                                pc = 0x0202DEEEu;
                                continue;
                            }
                            // A value of 0 goes straight to the exit block. R7 has not been
                            // touched, so the R0 handed back is the R7 the caller passed in.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE80u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF48u, true);
                            pc = 0x0202DF48u;
                            continue;
                        }
                        // Mode 1 calls FUN_0202E0AC with R0 still the object and R1 equal to 1.
                        case 0x0202DE96u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE80u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACu, true);
                            // R14 gets the return address with bit 0 set for Thumb state, while
                            // the active-call record uses the even address. After the call, if
                            // IsUnwinding is set, TryResumeAt decides whether to carry on at the
                            // next block or return at once and leave the unwind to the caller.
                            ctx.R14 = 0x0202DE9Bu;
                            Recomp.PushActiveCall(0x0202DE9Au);
                            Funcs.FUN_0202E0AC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DE9Au))
                                    return;
                            }
                            pc = 0x0202DE9Au;
                            continue;
                        }
                        case 0x0202DE9Au:
                        {
                            // Adding 0 copies R0 (the FUN_0202E0AC result) into R6. An add of 0
                            // can never carry or overflow, so C and V are always cleared here.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DE80u, 3, true) + CPUTiming.FetchCycles(0x0202DEA0u, 1, true);
                            uint unpack_0 = ctx.R0;
                            uint unpack_1 = 0u;
                            uint unpack_2 = unpack_0 + unpack_1;
                            ctx.C = unpack_2 < unpack_0;
                            ctx.V = (int)((unpack_0 ^ unpack_2) & (unpack_1 ^ unpack_2)) < 0;
                            ctx.R6 = unpack_2;
                            // R0 becomes R4 times that result, with 32-bit wraparound, and goes to
                            // FUN_02026998. Example: R4 = 3 and a result of 0x20 give 0x60.
                            uint mul_Rd = ctx.R4 * ctx.R0;
                            ctx.R0 = mul_Rd;
                            ctx.N = (int)mul_Rd < 0;
                            ctx.Z = mul_Rd == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DEA3u;
                            Recomp.PushActiveCall(0x0202DEA2u);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEA2u))
                                    return;
                            }
                            pc = 0x0202DEA2u;
                            continue;
                        }
                        case 0x0202DEA2u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEA0u, 5, true);
                            // R7 keeps the FUN_02026998 result, which is also the value returned
                            // at the exit.
                            ctx.R7 = ctx.R0;
                            // Arguments for the shared FUN_0202DE40 call at 0x0202DF44 are set up
                            // here: R0 is the object, R1 the FUN_02026998 result and R2 the
                            // FUN_0202E0AC result held in R6.
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R7;
                            uint unpack_3 = ctx.R6;
                            uint unpack_4 = 0u;
                            uint unpack_5 = unpack_3 + unpack_4;
                            ctx.N = (int)unpack_5 < 0;
                            ctx.Z = unpack_5 == 0u;
                            ctx.C = unpack_5 < unpack_3;
                            ctx.V = (int)((unpack_3 ^ unpack_5) & (unpack_4 ^ unpack_5)) < 0;
                            ctx.R2 = unpack_5;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF44u, true);
                            pc = 0x0202DF44u;
                            continue;
                        }
                        // Mode 2 calls FUN_0202E090 with R0 the object and R1 equal to 2.
                        case 0x0202DEACu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEA0u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E090u, true);
                            ctx.R14 = 0x0202DEB1u;
                            Recomp.PushActiveCall(0x0202DEB0u);
                            Funcs.FUN_0202E090(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEB0u))
                                    return;
                            }
                            pc = 0x0202DEB0u;
                            continue;
                        }
                        case 0x0202DEB0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEA0u, 7, true);
                            // The result goes to [sp], the slot holding the saved R3, and is then
                            // overwritten by the result minus 16, so only the second store stays.
                            // Block 0x0202DEDA reads it back as the R3 argument, and the pop at
                            // the exit loads it into R3.
                            Memory.Write32(ctx.R13, ctx.R0);
                            uint r0_2 = ctx.R0;
                            uint r1_4 = 16u;
                            uint r0_3 = r0_2 - r1_4;
                            ctx.C = r0_2 >= r1_4;
                            ctx.V = (int)((r0_2 ^ r1_4) & (r0_2 ^ r0_3)) < 0;
                            ctx.R0 = r0_3;
                            Memory.Write32(ctx.R13, ctx.R0);
                            // ~47 is 0xFFFFFFD0, which is -48 as a signed value. It is passed to
                            // FUN_02026998 in R0, and N is set while Z is cleared.
                            ctx.R0 = 47u;
                            ctx.R0 = ~ctx.R0;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DEBFu;
                            Recomp.PushActiveCall(0x0202DEBEu);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEBEu))
                                    return;
                            }
                            pc = 0x0202DEBEu;
                            continue;
                        }
                        case 0x0202DEBEu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEA0u, 1, true) + CPUTiming.FetchCycles(0x0202DEC0u, 2, true);
                            // R6 copies the FUN_02026998 result, with C and V cleared. R0 still
                            // holds the same value when FUN_02026E04 is called.
                            uint unpack_6 = ctx.R0;
                            uint unpack_7 = 0u;
                            uint unpack_8 = unpack_6 + unpack_7;
                            ctx.N = (int)unpack_8 < 0;
                            ctx.Z = unpack_8 == 0u;
                            ctx.C = unpack_8 < unpack_6;
                            ctx.V = (int)((unpack_6 ^ unpack_8) & (unpack_7 ^ unpack_8)) < 0;
                            ctx.R6 = unpack_8;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                            ctx.R14 = 0x0202DEC5u;
                            Recomp.PushActiveCall(0x0202DEC4u);
                            Funcs.FUN_02026E04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEC4u))
                                    return;
                            }
                            pc = 0x0202DEC4u;
                            continue;
                        }
                        case 0x0202DEC4u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEC0u, 6, true);
                            // Stores 48 in the word at the address FUN_02026E04 returned and 1 in
                            // the word after it.
                            ctx.R1 = 48u;
                            Memory.Write32(ctx.R0, ctx.R1);
                            ctx.R1 = 1u;
                            Memory.Write32(ctx.R0 + 4u, ctx.R1);
                            // If R6 is zero, the helper calls below are skipped and 0x0202DEEA
                            // stores that zero at offset 104.
                            uint unpack_9 = ctx.R6;
                            ctx.Z = unpack_9 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DEEAu, true);
                                pc = 0x0202DEEAu;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEC0u, 5, true);
                            // R0 becomes R4 times the word at offset 92 and is passed to
                            // FUN_02026998.
                            ctx.R1 = Loads.Word(ctx.R5 + 92u);
                            uint unpack_10 = ctx.R1;
                            uint unpack_11 = 0u;
                            uint unpack_12 = unpack_10 + unpack_11;
                            ctx.C = unpack_12 < unpack_10;
                            ctx.V = (int)((unpack_10 ^ unpack_12) & (unpack_11 ^ unpack_12)) < 0;
                            ctx.R0 = unpack_12;
                            uint mul_Rd = ctx.R4 * ctx.R0;
                            ctx.R0 = mul_Rd;
                            ctx.N = (int)mul_Rd < 0;
                            ctx.Z = mul_Rd == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DEDBu;
                            Recomp.PushActiveCall(0x0202DEDAu);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEDAu))
                                    return;
                            }
                            pc = 0x0202DEDAu;
                            continue;
                        }
                        case 0x0202DEDAu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEC0u, 3, true) + CPUTiming.FetchCycles(0x0202DEE0u, 4, true);
                            // Arguments for FUN_0202DC04: R0 is the value kept in R6, R1 the
                            // object, R2 the FUN_02026998 result (also kept in R7) and R3 the
                            // value in the [sp] slot, which is the FUN_0202E090 result minus 16.
                            ctx.R7 = ctx.R0;
                            ctx.R3 = Loads.Word(ctx.R13);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            uint unpack_13 = ctx.R7;
                            uint unpack_14 = 0u;
                            uint unpack_15 = unpack_13 + unpack_14;
                            ctx.N = (int)unpack_15 < 0;
                            ctx.Z = unpack_15 == 0u;
                            ctx.C = unpack_15 < unpack_13;
                            ctx.V = (int)((unpack_13 ^ unpack_15) & (unpack_14 ^ unpack_15)) < 0;
                            ctx.R2 = unpack_15;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DC04u, true);
                            ctx.R14 = 0x0202DEE9u;
                            Recomp.PushActiveCall(0x0202DEE8u);
                            Funcs.FUN_0202DC04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEE8u))
                                    return;
                            }
                            pc = 0x0202DEE8u;
                            continue;
                        }
                        case 0x0202DEE8u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEE0u, 1, true);
                            // The FUN_0202DC04 result replaces R6. No jump cycles are added
                            // because 0x0202DEEA comes right after this block.
                            ctx.R6 = ctx.R0;
                            pc = 0x0202DEEAu;
                            continue;
                        }
                        case 0x0202DEEAu:
                        {
                            // Three paths reach this block: a zero R6 in mode 2, the end of the
                            // mode-2 call chain, and mode 3 through 0x0202DF30. Because it is a
                            // branch target, it notes the block and checks events again.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEE0u, 2, true);
                            Recomp.NoteBlock(ctx, 0x0202DEEAu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DEEAu);
                            // R6 is stored at offset 104. It is either zero or the FUN_0202DC04
                            // result, and then the function exits.
                            Memory.Write32(ctx.R5 + 104u, ctx.R6);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF48u, true);
                            pc = 0x0202DF48u;
                            continue;
                        }
                        case 0x0202DEEEu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEE0u, 4, true);
                            // Mode 3 passes the word at offset 84 plus 16 in R1, with R0 still the
                            // object, to FUN_0202E128. Example: 0x02100000 at offset 84 gives R1 =
                            // 0x02100010.
                            ctx.R1 = Loads.Word(ctx.R5 + 84u);
                            uint unpack_16 = ctx.R1;
                            uint unpack_17 = 16u;
                            uint unpack_18 = unpack_16 + unpack_17;
                            ctx.N = (int)unpack_18 < 0;
                            ctx.Z = unpack_18 == 0u;
                            ctx.C = unpack_18 < unpack_16;
                            ctx.V = (int)((unpack_16 ^ unpack_18) & (unpack_17 ^ unpack_18)) < 0;
                            ctx.R1 = unpack_18;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128u, true);
                            ctx.R14 = 0x0202DEF7u;
                            Recomp.PushActiveCall(0x0202DEF6u);
                            Funcs.FUN_0202E128(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DEF6u))
                                    return;
                            }
                            pc = 0x0202DEF6u;
                            continue;
                        }
                        case 0x0202DEF6u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEE0u, 3, true);
                            // The FUN_0202E128 result in R0 is overwritten by this load and is not
                            // used.
                            ctx.R0 = Loads.Word(ctx.R5 + 92u);
                            uint sub_result_5 = ctx.R0;
                            uint r1_17 = 0u;
                            uint r0_29 = sub_result_5 - r1_17;
                            ctx.Z = r0_29 == 0u;
                            ctx.C = sub_result_5 >= r1_17;
                            ctx.V = (int)((sub_result_5 ^ r1_17) & (sub_result_5 ^ r0_29)) < 0;
                            // If the word at offset 92 is zero, the code goes to 0x0202DF32.
                            // Otherwise it repeats the mode-2 sequence starting with the -48
                            // argument.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF32u, true);
                                pc = 0x0202DF32u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DEE0u, 2, true) + CPUTiming.FetchCycles(0x0202DF00u, 2, true);
                            ctx.R0 = 47u;
                            ctx.R0 = ~ctx.R0;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DF05u;
                            Recomp.PushActiveCall(0x0202DF04u);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF04u))
                                    return;
                            }
                            pc = 0x0202DF04u;
                            continue;
                        }
                        case 0x0202DF04u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF00u, 3, true);
                            // As in mode 2, R6 copies the FUN_02026998 result, with C and V
                            // cleared, before FUN_02026E04 is called.
                            uint unpack_19 = ctx.R0;
                            uint unpack_20 = 0u;
                            uint unpack_21 = unpack_19 + unpack_20;
                            ctx.N = (int)unpack_21 < 0;
                            ctx.Z = unpack_21 == 0u;
                            ctx.C = unpack_21 < unpack_19;
                            ctx.V = (int)((unpack_19 ^ unpack_21) & (unpack_20 ^ unpack_21)) < 0;
                            ctx.R6 = unpack_21;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                            ctx.R14 = 0x0202DF0Bu;
                            Recomp.PushActiveCall(0x0202DF0Au);
                            Funcs.FUN_02026E04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF0Au))
                                    return;
                            }
                            pc = 0x0202DF0Au;
                            continue;
                        }
                        case 0x0202DF0Au:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF00u, 6, true);
                            // Writes the same 48 and 1 pair through the returned address.
                            ctx.R1 = 48u;
                            Memory.Write32(ctx.R0, ctx.R1);
                            ctx.R1 = 1u;
                            Memory.Write32(ctx.R0 + 4u, ctx.R1);
                            uint unpack_22 = ctx.R6;
                            ctx.Z = unpack_22 == 0u;
                            // If R6 is zero, the code goes to 0x0202DF30, and that path stores
                            // zero at offset 104.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF30u, true);
                                pc = 0x0202DF30u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF00u, 5, true);
                            // R0 becomes R4 times the word at offset 92, as in mode 2.
                            ctx.R1 = Loads.Word(ctx.R5 + 92u);
                            uint unpack_23 = ctx.R1;
                            uint unpack_24 = 0u;
                            uint unpack_25 = unpack_23 + unpack_24;
                            ctx.C = unpack_25 < unpack_23;
                            ctx.V = (int)((unpack_23 ^ unpack_25) & (unpack_24 ^ unpack_25)) < 0;
                            ctx.R0 = unpack_25;
                            uint mul_Rd = ctx.R4 * ctx.R0;
                            ctx.R0 = mul_Rd;
                            ctx.N = (int)mul_Rd < 0;
                            ctx.Z = mul_Rd == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DF21u;
                            Recomp.PushActiveCall(0x0202DF20u);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF20u))
                                    return;
                            }
                            pc = 0x0202DF20u;
                            continue;
                        }
                        case 0x0202DF20u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF20u, 7, true);
                            ctx.R7 = ctx.R0;
                            // Unlike mode 2, the R3 argument to FUN_0202DC04 is the word at offset
                            // 100 of the object, not the value in the [sp] slot.
                            ctx.R3 = Loads.Word(ctx.R5 + 100u);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            uint unpack_26 = ctx.R7;
                            uint unpack_27 = 0u;
                            uint unpack_28 = unpack_26 + unpack_27;
                            ctx.N = (int)unpack_28 < 0;
                            ctx.Z = unpack_28 == 0u;
                            ctx.C = unpack_28 < unpack_26;
                            ctx.V = (int)((unpack_26 ^ unpack_28) & (unpack_27 ^ unpack_28)) < 0;
                            ctx.R2 = unpack_28;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DC04u, true);
                            ctx.R14 = 0x0202DF2Fu;
                            Recomp.PushActiveCall(0x0202DF2Eu);
                            Funcs.FUN_0202DC04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF2Eu))
                                    return;
                            }
                            pc = 0x0202DF2Eu;
                            continue;
                        }
                        case 0x0202DF2Eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF20u, 1, true);
                            // The FUN_0202DC04 result replaces R6 before the code goes on to
                            // 0x0202DF30.
                            ctx.R6 = ctx.R0;
                            pc = 0x0202DF30u;
                            continue;
                        }
                        case 0x0202DF30u:
                        {
                            // This block only branches back to 0x0202DEEA, so mode 3 stores R6 at
                            // offset 104 and exits the same way as mode 2.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF20u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DEEAu, true);
                            pc = 0x0202DEEAu;
                            continue;
                        }
                        case 0x0202DF32u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF20u, 5, true);
                            // When the word at offset 92 is zero, R0 becomes R4 times the word at
                            // offset 100. Example: R4 = 4 and 0x10 at offset 100 give 0x40 for
                            // FUN_02026998.
                            ctx.R1 = Loads.Word(ctx.R5 + 100u);
                            uint unpack_29 = ctx.R1;
                            uint unpack_30 = 0u;
                            uint unpack_31 = unpack_29 + unpack_30;
                            ctx.C = unpack_31 < unpack_29;
                            ctx.V = (int)((unpack_29 ^ unpack_31) & (unpack_30 ^ unpack_31)) < 0;
                            ctx.R0 = unpack_31;
                            uint mul_Rd_2 = ctx.R4 * ctx.R0;
                            ctx.R0 = mul_Rd_2;
                            ctx.N = (int)mul_Rd_2 < 0;
                            ctx.Z = mul_Rd_2 == 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                            ctx.R14 = 0x0202DF3Du;
                            Recomp.PushActiveCall(0x0202DF3Cu);
                            Funcs.FUN_02026998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF3Cu))
                                    return;
                            }
                            pc = 0x0202DF3Cu;
                            continue;
                        }
                        case 0x0202DF3Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF20u, 2, true) + CPUTiming.FetchCycles(0x0202DF40u, 2, true);
                            ctx.R7 = ctx.R0;
                            // Arguments for FUN_0202DE40: R0 is the object, R1 the FUN_02026998
                            // result (also kept in R7) and R2 the word at offset 100, read again
                            // after the call.
                            ctx.R2 = Loads.Word(ctx.R5 + 100u);
                            ctx.R0 = ctx.R5;
                            uint unpack_32 = ctx.R7;
                            uint unpack_33 = 0u;
                            uint unpack_34 = unpack_32 + unpack_33;
                            ctx.N = (int)unpack_34 < 0;
                            ctx.Z = unpack_34 == 0u;
                            ctx.C = unpack_34 < unpack_32;
                            ctx.V = (int)((unpack_32 ^ unpack_34) & (unpack_33 ^ unpack_34)) < 0;
                            ctx.R1 = unpack_34;
                            // The code falls into the shared FUN_0202DE40 call without adding jump
                            // cycles.
                            pc = 0x0202DF44u;
                            continue;
                        }
                        case 0x0202DF44u:
                        {
                            // Both mode 1 and the zero-offset-92 branch of mode 3 reach this call.
                            // The FUN_0202DE40 result in R0 is not kept, because the exit block
                            // sets R0 from R7.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DF40u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE40u, true);
                            ctx.R14 = 0x0202DF49u;
                            Recomp.PushActiveCall(0x0202DF48u);
                            Funcs.FUN_0202DE40(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(0x0202DF48u))
                                    return;
                            }
                            pc = 0x0202DF48u;
                            continue;
                        }
                        case 0x0202DF48u:
                        {
                            // Exit block: R0 gets R7 with flags set (C and V cleared).
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DF40u, 2, true);
                            uint unpack_35 = ctx.R7;
                            uint unpack_36 = 0u;
                            uint unpack_37 = unpack_35 + unpack_36;
                            ctx.N = (int)unpack_37 < 0;
                            ctx.Z = unpack_37 == 0u;
                            ctx.C = unpack_37 < unpack_35;
                            ctx.V = (int)((unpack_35 ^ unpack_37) & (unpack_36 ^ unpack_37)) < 0;
                            ctx.R0 = unpack_37;
                            // The pop reads the six words the entry pushed and restores R3–R7 and
                            // the return address. In mode 2, R3 comes back as the value written
                            // into the [sp] slot.
                            uint unpack_38 = ctx.R13;
                            uint r13_3 = unpack_38;
                            ctx.R3 = Memory.Read32(r13_3);
                            ctx.R4 = Memory.Read32(r13_3 + 4u);
                            ctx.R5 = Memory.Read32(r13_3 + 8u);
                            ctx.R6 = Memory.Read32(r13_3 + 12u);
                            ctx.R7 = Memory.Read32(r13_3 + 16u);
                            uint r15_2 = Memory.Read32(r13_3 + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, false);
                            // The stack pointer moves back up by 24 bytes after the reads,
                            // matching the push.
                            ctx.R13 = unpack_38 + 24u;
                            // Bit 0 of the popped address is passed to JumpCycles to say whether
                            // the target is Thumb code.
                            Scheduler.Cycles += CPUTiming.JumpCycles(r15_2, (r15_2 & 1u) != 0u);
                            uint target = r15_2 & ~1u;
                            // A popped address equal to lrKey is a plain return. Otherwise it is
                            // checked against this function's block addresses, and a match
                            // continues the loop at that block.
                            if (target != lrKey)
                            {
                                switch (target)
                                {
                                    case 0x0202DE96u:
                                    case 0x0202DEACu:
                                    case 0x0202DEEAu:
                                    case 0x0202DEEEu:
                                    case 0x0202DF30u:
                                    case 0x0202DF32u:
                                    case 0x0202DF44u:
                                    case 0x0202DF48u:
                                        pc = target;
                                        continue;
                                }
                                // An address inside this function's range that is not a block
                                // start cannot be entered. A jump error is thrown that names the
                                // function, the return instruction's address and the popped value.
                                if (target >= 0x0202DE7Eu && target < 0x0202DF4Cu)
                                    throw Recomp.JumpError("FUN_0202DE7C", 0x0202DF4Au, r15_2);
                                // For a target outside the function, R14 is saved before
                                // Recomp.IndirectJump runs, and then Recomp.TailJump gets the
                                // saved R14 and lrKey. After that, execution falls through to the
                                // CPSR update and the return.
                                uint saved_r14_2 = ctx.R14;
                                Recomp.IndirectJump(ctx, r15_2);
                                Recomp.TailJump(ctx, saved_r14_2, lrKey);
                            }
                            // The Thumb bit (0x20) of CPSR is taken from bit 0 of the return
                            // address before returning.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15_2 & 1u) << 5), 0xFF);
                            // Control goes back to the caller after the Thumb bit is updated,
                            // whichever path reached this point.
                            return;
                        }
                    }
                }
            }
        }
    }
}
