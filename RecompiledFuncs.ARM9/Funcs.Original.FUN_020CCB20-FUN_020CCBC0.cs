/*
 * Four routines carry out ARM9 code on a shared RecompContext register file and emulated memory,
 * keeping the stack frame, flags and cycle count in step with the instructions they mirror.
 * FUN_020CCB20 and FUN_020CCB94 both read a signed halfword from the table at 0x020f922c by index
 * and pass that index to FUN_020CBA58, then feed the results to further routines. FUN_020CCB88
 * forwards its arguments to FUN_020CCAA0 with 16 as an extra stacked value, and FUN_020CCBC0 calls
 * FUN_0201F8D0 on a 24-byte record and then sets bit 0 of a halfword in it. Each method first
 * checks for a pending resume so an interrupted call can re-enter at its return point, charges
 * cycles per block, and services scheduler events once the count reaches NextEvent. On exit each
 * pops its return address; unless it matches the caller's entry R14, it is routed to an internal
 * block, rejected with JumpError, or followed with an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R1 is an index, R3 decides whether the FUN_020CBA8C check runs first, and R0, R2 and
            /// two of the caller's stacked words are kept for FUN_020CC984. If the table entry for
            /// the index is -1, the method returns with R0 = 0xFFFFFFFF. Otherwise it ends after
            /// either FUN_020CCA0C or FUN_020CC984, leaving that callee's R0 in place.
            /// </summary>
            public static void FUN_020CCB20(RecompContext ctx)
            {
                // NoteEntry gets the entry address in decimal: 34392864 is 0x020CCB20.
                Recomp.NoteEntry(34392864u);
                // Bit 0 of R14 only marks the instruction set of the return target, so it is
                // masked off here. At exit it is compared with the popped return address to tell a
                // normal return from a redirected one.
                var entryReturn = ctx.R14 & ~1u;
                var block = 0;
                // Each TakePendingResume value is a block start or call return point in decimal;
                // for example, 34392896 is 0x020CCB40. A match makes the loop re-enter at that
                // block instead of rerunning the prologue, and with no match block stays 0.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34392896u))
                        block = 1;
                    else if (Recomp.TakePendingResume(34392908u))
                        block = 2;
                    else if (Recomp.TakePendingResume(34392912u))
                        block = 3;
                    else if (Recomp.TakePendingResume(34392918u))
                        block = 4;
                    else if (Recomp.TakePendingResume(34392920u))
                        block = 5;
                    else if (Recomp.TakePendingResume(34392934u))
                        block = 6;
                    else if (Recomp.TakePendingResume(34392940u))
                        block = 7;
                    else if (Recomp.TakePendingResume(34392960u))
                        block = 8;
                }
                // Each case is one straight-line run of instructions. Setting block and continuing
                // models a branch, so the order of the cases need not match the order of
                // execution.
                while (true)
                {
                    switch (block)
                    {
                        case 0:
                            // Fetch cycles for the block are charged before any work, so the event
                            // check just below already counts this block's cost.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb20u, 13, true);
                            Recomp.NoteBlock(ctx, 34392864u);
                            // Pending scheduler events are serviced at block entry, before the
                            // frame is built, whenever the running count has reached NextEvent.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x020ccb20u);
                            }
                            // Prologue: R3 to R7 and R14 go below the stack pointer, lowest
                            // register at the lowest address, and 16 more bytes are reserved. That
                            // makes a 40-byte frame, which block 7 relies on.
                            var sp1_0x20cca8c = ctx.R13;
                            var sp2_0x20cca8c = sp1_0x20cca8c - 24u;
                            Memory.Write32(sp2_0x20cca8c, ctx.R3);
                            Memory.Write32(sp2_0x20cca8c + 4, ctx.R4);
                            Memory.Write32(sp2_0x20cca8c + 8, ctx.R5);
                            Memory.Write32(sp2_0x20cca8c + 12, ctx.R6);
                            Memory.Write32(sp2_0x20cca8c + 16, ctx.R7);
                            Memory.Write32(sp2_0x20cca8c + 20, ctx.R14);
                            // SequentialSaving is subtracted after the six consecutive stores,
                            // which lowers the charge for the burst.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2_0x20cca8c, 6, true);
                            ctx.R13 = sp1_0x20cca8c - 24u;
                            ctx.R13 = ctx.R13 - 16u;
                            // R0 and R2 are parked at sp+8 and sp+12 because the calls below
                            // overwrite R0 to R3. Block 7 reloads them as R1 and R3 for
                            // FUN_020CC984.
                            Memory.Write32(ctx.R13 + 8u, ctx.R0);
                            // R5 keeps the index across calls and is copied into R0 before each of
                            // FUN_020CBA58, FUN_020CBA8C and FUN_020CCA0C.
                            ctx.R5 = ctx.R1;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ccb84u);
                            ctx.R0 = 0x020f922cu;
                            // The table holds 16-bit entries, so the index is doubled: index 3
                            // reads the signed halfword at 0x020f922c + 6. R7 keeps that value for
                            // FUN_020CC984.
                            ctx.R1 = ctx.R5 << 1;
                            ctx.R7 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                            // R0 becomes 0xFFFFFFFF for the compare. If the exit path is taken,
                            // this is also the value left in R0 as the result.
                            ctx.R0 = 0u;
                            ctx.R0 = ~ctx.R0;
                            // R6 keeps the incoming R3, which block 1 tests for zero.
                            ctx.R6 = ctx.R3;
                            Memory.Write32(ctx.R13 + 12u, ctx.R2);
                            // R7 is compared with -1, setting all four flags as a subtraction
                            // would. With R7 = 0xFFFFFFFF the difference is 0, so Z is set and C
                            // is set for equal operands, and control jumps straight to the exit
                            // block.
                            var regFlags = ctx.R7;
                            var regKilled = ctx.R0;
                            var regSubtraction = regFlags - regKilled;
                            ctx.N = (int)regSubtraction < 0;
                            ctx.Z = regSubtraction == 0;
                            ctx.C = regFlags >= regKilled;
                            ctx.V = ((int)(regFlags ^ regKilled) & (int)(regFlags ^ regSubtraction)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb80u, true);
                                block = 8;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb20u, 3, true);
                            // Adding zero copies R5 into R0 with flags: N and Z follow the value,
                            // while C and V always end up clear. The same pattern recurs before
                            // each later call.
                            var regLeft = ctx.R5;
                            var regRight = 0u;
                            ctx.R0 = regLeft + regRight;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = ctx.R0 < regLeft;
                            ctx.V = ((int)(regLeft ^ ctx.R0) & (int)(regRight ^ ctx.R0)) < 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba58u, true);
                            // The return address passed in R14 has bit 0 set; the active-call
                            // stack records the same address without it. That address also matches
                            // one of the resume values checked at entry.
                            ctx.R14 = 0x020CCB41u;
                            Recomp.PushActiveCall(0x020CCB40u);
                            Funcs.FUN_020CBA58(ctx);
                            Recomp.PopActiveCall();
                            // If a callee began unwinding and TryResumeAt does not accept this
                            // return point, the method returns at once and leaves the unwind to
                            // its callers. Otherwise control goes on to the next block.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB40u))
                                return;
                            block = 1;
                            continue;
                        case 1:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 3, true);
                            // R4 keeps the pointer returned by FUN_020CBA58; block 5 reads a
                            // halfword through it and block 7 passes it as R0.
                            ctx.R4 = ctx.R0;
                            // When R6 (incoming R3) is zero, the FUN_020CBA8C check is skipped and
                            // the record test in block 5 runs instead.
                            var regCandidate = ctx.R6;
                            ctx.Z = regCandidate == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb58u, true);
                                block = 5;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 3, true);
                            var regLeft3 = ctx.R5;
                            var regRight3 = 0u;
                            ctx.R0 = regLeft3 + regRight3;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = ctx.R0 < regLeft3;
                            ctx.V = ((int)(regLeft3 ^ ctx.R0) & (int)(regRight3 ^ ctx.R0)) < 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba8cu, true);
                            ctx.R14 = 0x020CCB4Du;
                            Recomp.PushActiveCall(0x020CCB4Cu);
                            Funcs.FUN_020CBA8C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB4Cu))
                                return;
                            block = 2;
                            continue;
                        case 2:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 2, true);
                            // A zero result from FUN_020CBA8C falls back to the record test in
                            // block 5. Any other value leads to FUN_020CCA0C.
                            var regCandidate2 = ctx.R0;
                            ctx.Z = regCandidate2 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb58u, true);
                                block = 5;
                                continue;
                            }
                            block = 3;
                            continue;
                        case 3:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 3, true);
                            // Block 3 is entered from block 2, from block 6 and from the exit
                            // routing, so it does its own event check.
                            Recomp.NoteBlock(ctx, 0x020ccb50u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x020ccb50u);
                            }
                            var regLeft6 = ctx.R5;
                            var regRight6 = 0u;
                            ctx.R0 = regLeft6 + regRight6;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = ctx.R0 < regLeft6;
                            ctx.V = ((int)(regLeft6 ^ ctx.R0) & (int)(regRight6 ^ ctx.R0)) < 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cca0cu, true);
                            ctx.R14 = 0x020CCB57u;
                            Recomp.PushActiveCall(0x020CCB56u);
                            Funcs.FUN_020CCA0C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB56u))
                                return;
                            block = 4;
                            continue;
                        case 4:
                            // Nothing follows FUN_020CCA0C: this path jumps to the exit and leaves
                            // that call's R0 as the result.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb80u, true);
                            block = 8;
                            continue;
                        case 5:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb40u, 4, true);
                            ctx.R0 = 0u;
                            // This reads the signed halfword at offset 0 of the record in R4. Only
                            // the value 5 leads to a second FUN_020CBA8C check, because 5 - 5 = 0
                            // sets Z; any other value goes to block 7.
                            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                            var regLeft10 = ctx.R0;
                            var regRight10 = 5u;
                            var regSubtraction10 = regLeft10 - regRight10;
                            ctx.Z = regSubtraction10 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb6cu, true);
                                block = 7;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb60u, 3, true);
                            var regLeft11 = ctx.R5;
                            var regRight11 = 0u;
                            ctx.R0 = regLeft11 + regRight11;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = ctx.R0 < regLeft11;
                            ctx.V = ((int)(regLeft11 ^ ctx.R0) & (int)(regRight11 ^ ctx.R0)) < 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba8cu, true);
                            ctx.R14 = 0x020CCB67u;
                            Recomp.PushActiveCall(0x020CCB66u);
                            Funcs.FUN_020CBA8C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB66u))
                                return;
                            block = 6;
                            continue;
                        case 6:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb60u, 2, true);
                            // A nonzero result sends control back to block 3, so a record whose
                            // first halfword is 5 ends with FUN_020CCA0C when FUN_020CBA8C agrees.
                            // A zero result goes to FUN_020CC984.
                            var regCandidate09 = ctx.R0;
                            ctx.Z = regCandidate09 == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb60u, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb50u, true);
                                block = 3;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb6cu, true);
                            block = 7;
                            continue;
                        case 7:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb60u, 10, true);
                            // With the 40-byte frame, sp+40 and sp+44 are the caller's first two
                            // stacked arguments, and they are copied to sp+0 and sp+4 as the fifth
                            // and sixth arguments. The register arguments are R0 = record pointer,
                            // R1 = saved R0, R2 = table value and R3 = saved R2.
                            ctx.R0 = Loads.Word(ctx.R13 + 40u);
                            ctx.R1 = Loads.Word(ctx.R13 + 8u);
                            Memory.Write32(ctx.R13, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 44u);
                            ctx.R3 = Loads.Word(ctx.R13 + 12u);
                            Memory.Write32(ctx.R13 + 4u, ctx.R0);
                            ctx.R0 = ctx.R4;
                            var regLeft14 = ctx.R7;
                            var regRight14 = 0u;
                            ctx.R2 = regLeft14 + regRight14;
                            ctx.N = (int)ctx.R2 < 0;
                            ctx.Z = ctx.R2 == 0u;
                            ctx.C = ctx.R2 < regLeft14;
                            ctx.V = ((int)(regLeft14 ^ ctx.R2) & (int)(regRight14 ^ ctx.R2)) < 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc984u, true);
                            ctx.R14 = 0x020CCB81u;
                            Recomp.PushActiveCall(0x020CCB80u);
                            Funcs.FUN_020CC984(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB80u))
                                return;
                            block = 8;
                            continue;
                        case 8:
                            // Exit: the 16 scratch bytes are released, then the six saved words
                            // are popped. The last word is the return address and goes into a
                            // local, not a register.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ccb80u, 2, true);
                            ctx.R13 = ctx.R13 + 16u;
                            var sp0_0x20ccb2c = ctx.R13;
                            var sp1_0x20ccb2c = sp0_0x20ccb2c;
                            ctx.R3 = Memory.Read32(sp1_0x20ccb2c);
                            ctx.R4 = Memory.Read32(sp1_0x20ccb2c + 4);
                            ctx.R5 = Memory.Read32(sp1_0x20ccb2c + 8);
                            ctx.R6 = Memory.Read32(sp1_0x20ccb2c + 12);
                            ctx.R7 = Memory.Read32(sp1_0x20ccb2c + 16);
                            var sp2_0x20ccb2c = Memory.Read32(sp1_0x20ccb2c + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1_0x20ccb2c, 6, false);
                            ctx.R13 = sp0_0x20ccb2c + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(sp2_0x20ccb2c, ((sp2_0x20ccb2c & 1) != 0));
                            // A popped address that differs from R14 at entry means the stack was
                            // altered. Known block addresses inside this method re-enter the loop,
                            // and 0x020ccb80 reruns this exit block.
                            if ((sp2_0x20ccb2c & ~1u) != entryReturn)
                            {
                                var regSwitch0 = sp2_0x20ccb2c & ~1u;
                                if (regSwitch0 == 0x020ccb50u)
                                {
                                    block = 3;
                                    continue;
                                }
                                if (regSwitch0 == 0x020ccb58u)
                                {
                                    block = 5;
                                    continue;
                                }
                                if (regSwitch0 == 0x020ccb6cu)
                                {
                                    block = 7;
                                    continue;
                                }
                                if (regSwitch0 == 0x020ccb80u)
                                {
                                    continue;
                                }
                                // The unsigned subtraction wraps for lower addresses, so only
                                // 0x020ccb22 up to 0x020ccb87 match. For example, 0x020ccb30 gives
                                // 0x0e < 0x66 and throws, while 0x020ccb20 wraps past the limit
                                // and is handled as an outside jump.
                                if (regSwitch0 - 0x020ccb22u < 0x66u)
                                    throw Recomp.JumpError("FUN_020CCB20", 0x020ccb82u, sp2_0x20ccb2c);
                                // Any other target lies outside the method: R14 is captured before
                                // IndirectJump runs code there, and TailJump then gets it along
                                // with entryReturn.
                                var sp3_0x20ccb2c = ctx.R14;
                                Recomp.IndirectJump(ctx, sp2_0x20ccb2c);
                                Recomp.TailJump(ctx, sp3_0x20ccb2c, entryReturn);
                            }
                            // Only CPSR bit 5 changes: 0xffffffdf clears it, and bit 0 of the
                            // return address supplies the new value.
                            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((sp2_0x20ccb2c & 1) << 5)), 0xff);
                            return;
                    }
                }
            }

            /// <summary>
            /// Forwards R0 to R3 to FUN_020CCAA0 with 16 as an extra stacked argument. That 16
            /// overwrites the R2 save slot, so after the pop R2 holds whatever that slot then
            /// contains rather than the incoming R2. R3, R4 and the return address come back from
            /// their own slots.
            /// </summary>
            public static void FUN_020CCB88(RecompContext ctx)
            {
                Recomp.NoteEntry(34392968u);
                var entryReturn = ctx.R14 & ~1u;
                // 34392968 is 0x020CCB88, and 34392978 is 0x020CCB92, the call's return point. A
                // resumed entry therefore skips the prologue and the call and goes straight to the
                // epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34392978u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb80u, 5, true);
                    Recomp.NoteBlock(ctx, 0x020ccb88u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020ccb88u);
                    }
                    var sp1_0x20ccb94 = ctx.R13;
                    var sp2_0x20ccb94 = sp1_0x20ccb94 - 16u;
                    // Prologue: R2, R3, R4 and R14 are stored in 16 bytes, R2 at the lowest
                    // address.
                    Memory.Write32(sp2_0x20ccb94, ctx.R2);
                    Memory.Write32(sp2_0x20ccb94 + 4, ctx.R3);
                    Memory.Write32(sp2_0x20ccb94 + 8, ctx.R4);
                    Memory.Write32(sp2_0x20ccb94 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2_0x20ccb94, 4, true);
                    ctx.R13 = sp1_0x20ccb94 - 16u;
                    // Loading the immediate sets N and Z from 16 (both clear) and leaves C and V
                    // unchanged.
                    var regImmediate = 16u;
                    ctx.N = (int)regImmediate < 0;
                    ctx.Z = regImmediate == 0u;
                    ctx.R4 = regImmediate;
                    // The word at the new stack pointer is the fifth argument FUN_020CCAA0 sees.
                    Memory.Write32(ctx.R13, ctx.R4);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0u, true);
                    ctx.R14 = 0x020CCB93u;
                    Recomp.PushActiveCall(0x020CCB92u);
                    Funcs.FUN_020CCAA0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB92u))
                        return;
                }
                // Four words are popped (R2, R3, R4 and the return address), then the 16-byte
                // frame is freed.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ccb80u, 1, true);
                var sp0_0x20ccb90 = ctx.R13;
                var sp1_0x20ccb90 = sp0_0x20ccb90;
                ctx.R2 = Memory.Read32(sp1_0x20ccb90);
                ctx.R3 = Memory.Read32(sp1_0x20ccb90 + 4);
                ctx.R4 = Memory.Read32(sp1_0x20ccb90 + 8);
                var sp2_0x20ccb90 = Memory.Read32(sp1_0x20ccb90 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1_0x20ccb90, 4, false);
                ctx.R13 = sp0_0x20ccb90 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp2_0x20ccb90, ((sp2_0x20ccb90 & 1) != 0));
                if ((sp2_0x20ccb90 & ~1u) != entryReturn)
                {
                    // Addresses 0x020ccb8a through 0x020ccb93 lie inside this method, which has no
                    // internal block to return to, so a return there throws.
                    if ((sp2_0x20ccb90 & ~1u) - 0x020ccb8au < 10u)
                        throw Recomp.JumpError("FUN_020CCB88", 0x020ccb92u, sp2_0x20ccb90);
                    var sp3_0x20ccb90 = ctx.R14;
                    Recomp.IndirectJump(ctx, sp2_0x20ccb90);
                    Recomp.TailJump(ctx, sp3_0x20ccb90, entryReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((sp2_0x20ccb90 & 1) << 5)), 0xff);
                return;
            }

            /// <summary>
            /// Takes an index in R0 and a value in R1; an index of 0xFFFFFFFF returns at once with
            /// R0 still -1. Otherwise FUN_020CBA58 is called on the index. FUN_020CBEB8 then gets
            /// R0 = the index's entry from the table at 0x020f922c, R1 = the signed halfword at
            /// offset 10 of FUN_020CBA58's result, and R2 = incoming R1.
            /// </summary>
            public static void FUN_020CCB94(RecompContext ctx)
            {
                Recomp.NoteEntry(34392980u);
                var entryReturn = ctx.R14 & ~1u;
                var block = 0;
                if (Recomp.HasPendingResume)
                {
                    // 34392998 is 0x020CCBA6 and 34393016 is 0x020CCBB8, the return points of the
                    // two calls; blocks 1 and 2 resume after them.
                    if (Recomp.TakePendingResume(34392998u))
                        block = 1;
                    else if (Recomp.TakePendingResume(34393016u))
                        block = 2;
                }
                // The stages run in order and each sets block for the next, so block 0 leads into
                // block 1 or skips straight to the epilogue.
                if (block == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccb80u, 6, true) + CPUTiming.FetchCycles(0x020ccba0u, 1, true);
                    Recomp.NoteBlock(ctx, 0x020ccb94u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020ccb94u);
                    }
                    var sp1_0x20ccba0 = ctx.R13;
                    var sp2_0x20ccba0 = sp1_0x20ccba0 - 16u;
                    Memory.Write32(sp2_0x20ccba0, ctx.R3);
                    Memory.Write32(sp2_0x20ccba0 + 4, ctx.R4);
                    Memory.Write32(sp2_0x20ccba0 + 8, ctx.R5);
                    Memory.Write32(sp2_0x20ccba0 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2_0x20ccba0, 4, true);
                    ctx.R13 = sp1_0x20ccba0 - 16u;
                    // R4 and R5 keep incoming R1 and R0 across FUN_020CBA58, and the pushed copies
                    // let the epilogue restore them.
                    ctx.R4 = ctx.R1;
                    ctx.R1 = 0u;
                    ctx.R5 = ctx.R0;
                    ctx.R1 = ~ctx.R1;
                    // The index is compared with -1: 0xFFFFFFFF - 0xFFFFFFFF = 0 sets Z and jumps
                    // to the epilogue, and R0 still holds the index, so -1 is returned.
                    var regLeft = ctx.R5;
                    var regRight = ctx.R1;
                    var regSubtraction = regLeft - regRight;
                    ctx.N = (int)regSubtraction < 0;
                    ctx.Z = regSubtraction == 0;
                    ctx.C = regLeft >= regRight;
                    ctx.V = ((int)(regLeft ^ regRight) & (int)(regLeft ^ regSubtraction)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccbb8u, true);
                        block = 2;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccba0u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba58u, true);
                        ctx.R14 = 0x020CCBA7u;
                        Recomp.PushActiveCall(0x020CCBA6u);
                        Funcs.FUN_020CBA58(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCBA6u))
                            return;
                        block = 1;
                    }
                }
                if (block == 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccba0u, 9, true);
                    // R2 holds the returned pointer so that offset 10 can still be read after R0
                    // is reused for the table lookup.
                    ctx.R2 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ccbbcu);
                    ctx.R0 = 0x020f922cu;
                    // The index is doubled as in FUN_020CCB20: index 2 reads the signed halfword
                    // at 0x020f922c + 4.
                    ctx.R1 = ctx.R5 << 1;
                    ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                    ctx.R1 = 10u;
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    var regLeft9 = ctx.R4;
                    var regRight9 = 0u;
                    ctx.R2 = regLeft9 + regRight9;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0u;
                    ctx.C = ctx.R2 < regLeft9;
                    ctx.V = ((int)(regLeft9 ^ ctx.R2) & (int)(regRight9 ^ ctx.R2)) < 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbeb8u, true);
                    ctx.R14 = 0x020CCBB9u;
                    Recomp.PushActiveCall(0x020CCBB8u);
                    Funcs.FUN_020CBEB8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCBB8u))
                        return;
                }
                uint sp2_0x20ccbac;
                do
                {
                    // Epilogue loop: R3, R4, R5 and the return address are popped. A popped
                    // 0x020ccbb8 is this epilogue's own address, so it pops again; other addresses
                    // from 0x020ccb96 to 0x020ccbbf throw.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ccba0u, 1, true);
                    var sp0_0x20ccbac = ctx.R13;
                    var sp1_0x20ccbac = sp0_0x20ccbac;
                    ctx.R3 = Memory.Read32(sp1_0x20ccbac);
                    ctx.R4 = Memory.Read32(sp1_0x20ccbac + 4);
                    ctx.R5 = Memory.Read32(sp1_0x20ccbac + 8);
                    sp2_0x20ccbac = Memory.Read32(sp1_0x20ccbac + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1_0x20ccbac, 4, false);
                    ctx.R13 = sp0_0x20ccbac + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sp2_0x20ccbac, ((sp2_0x20ccbac & 1) != 0));
                    if ((sp2_0x20ccbac & ~1u) != entryReturn)
                    {
                        if ((sp2_0x20ccbac & ~1u) == 0x020ccbb8u)
                            continue;
                        if ((sp2_0x20ccbac & ~1u) - 0x020ccb96u < 0x2au)
                            throw Recomp.JumpError("FUN_020CCB94", 0x020ccbb8u, sp2_0x20ccbac);
                        var sp3_0x20ccbac = ctx.R14;
                        Recomp.IndirectJump(ctx, sp2_0x20ccbac);
                        Recomp.TailJump(ctx, sp3_0x20ccbac, entryReturn);
                    }
                    break;
                } while (true);
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((sp2_0x20ccbac & 1) << 5)), 0xff);
                return;
            }

            /// <summary>
            /// Takes an index in R0 and a value in R1; an index of 0xFFFFFFFF returns at once with
            /// R0 unchanged. Otherwise it finds the 24-byte record at 0x021ab91c + index * 24 and
            /// calls FUN_0201F8D0 with the record and the sign-extended low half of R1. It then
            /// sets bit 0 of the halfword at record offset 20 and returns that halfword in R0.
            /// </summary>
            public static void FUN_020CCBC0(RecompContext ctx)
            {
                // 34393024 is 0x020CCBC0. The resume values 34393052 (0x020CCBDC) and 34393064
                // (0x020CCBE8) re-enter after the call and at the epilogue.
                Recomp.NoteEntry(34393024u);
                var entryReturn = ctx.R14 & ~1u;
                var block = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34393052u))
                        block = 1;
                    else if (Recomp.TakePendingResume(34393064u))
                        block = 2;
                }
                if (block == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccbc0u, 5, true);
                    Recomp.NoteBlock(ctx, 0x020ccbc0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020ccbc0u);
                    }
                    // R4 and R14 are pushed; R4 then carries the record pointer across the call.
                    var sp1_0x20ccbc8 = ctx.R13;
                    var sp2_0x20ccbc8 = sp1_0x20ccbc8 - 8u;
                    Memory.Write32(sp2_0x20ccbc8, ctx.R4);
                    Memory.Write32(sp2_0x20ccbc8 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2_0x20ccbc8, 2, true);
                    ctx.R13 = sp1_0x20ccbc8 - 8u;
                    // R2 = 0xFFFFFFFF for the compare; a zero difference sets Z and skips to the
                    // epilogue.
                    ctx.R2 = 0u;
                    ctx.R2 = ~ctx.R2;
                    var regLeft = ctx.R0;
                    var regRight = ctx.R2;
                    var regSubtraction = regLeft - regRight;
                    ctx.N = (int)regSubtraction < 0;
                    ctx.Z = regSubtraction == 0;
                    ctx.C = regLeft >= regRight;
                    ctx.V = ((int)(regLeft ^ regRight) & (int)(regLeft ^ regSubtraction)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccbe8u, true);
                        block = 2;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccbc0u, 9, true);
                        ctx.R2 = 24u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ccbecu);
                        ctx.R3 = 0x021ab91cu;
                        // Records are 24 bytes apart: index 3 gives R4 = 0x021ab91c + 72 =
                        // 0x021ab964.
                        var regProduct = ctx.R0 * ctx.R2;
                        ctx.R2 = regProduct;
                        ctx.R4 = ctx.R3 + ctx.R2;
                        ctx.R1 = ctx.R1 << 16;
                        var regLeft9 = ctx.R4;
                        var regRight9 = 0u;
                        // R0 = R4 through an add of zero; of its flags only V survives, because
                        // the shift below sets N, Z and C.
                        ctx.R0 = regLeft9 + regRight9;
                        ctx.V = ((int)(regLeft9 ^ ctx.R0) & (int)(regRight9 ^ ctx.R0)) < 0;
                        // Shifting left 16 and then arithmetically right 16 sign-extends the low
                        // halfword: 0x0001FFFF becomes 0xFFFF0000 and then 0xFFFFFFFF (-1). C is
                        // bit 15 of the shifted value, the last bit shifted out.
                        var regShifted = (uint)((int)ctx.R1 >> 16);
                        ctx.N = (int)regShifted < 0;
                        ctx.Z = regShifted == 0u;
                        ctx.C = (ctx.R1 & 0x8000u) != 0;
                        ctx.R1 = regShifted;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8d0u, true);
                        ctx.R14 = 0x020CCBDDu;
                        Recomp.PushActiveCall(0x020CCBDCu);
                        Funcs.FUN_0201F8D0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCBDCu))
                            return;
                        block = 1;
                    }
                }
                if (block == 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ccbc0u, 2, true) + CPUTiming.FetchCycles(0x020ccbe0u, 4, true);
                    // Read-modify-write of the halfword at record offset 20: clearing bit 0 and
                    // then ORing in 1 leaves bit 0 set and the other bits as they were. For
                    // example, 0x0004 becomes 0x0005 and 0x0007 stays 0x0007.
                    ctx.R1 = Loads.Halfword(ctx.R4 + 20u);
                    ctx.R0 = 1u;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = 1u;
                    var regResult = ctx.R0 | ctx.R1;
                    ctx.N = (int)regResult < 0;
                    ctx.Z = regResult == 0;
                    ctx.R0 = regResult;
                    Memory.Write16(ctx.R4 + 20u, (ushort)ctx.R0);
                }
                uint sp2_0x20ccbfc;
                do
                {
                    // Epilogue loop: R4 and the return address are popped. A popped 0x020ccbe8 is
                    // this epilogue itself and pops again, while other addresses from 0x020ccbc2
                    // to 0x020ccbef throw.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ccbe0u, 1, true);
                    var sp0_0x20ccbfc = ctx.R13;
                    var sp1_0x20ccbfc = sp0_0x20ccbfc;
                    ctx.R4 = Memory.Read32(sp1_0x20ccbfc);
                    sp2_0x20ccbfc = Memory.Read32(sp1_0x20ccbfc + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1_0x20ccbfc, 2, false);
                    ctx.R13 = sp0_0x20ccbfc + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sp2_0x20ccbfc, ((sp2_0x20ccbfc & 1) != 0));
                    if ((sp2_0x20ccbfc & ~1u) != entryReturn)
                    {
                        if ((sp2_0x20ccbfc & ~1u) == 0x020ccbe8u)
                            continue;
                        if ((sp2_0x20ccbfc & ~1u) - 0x020ccbc2u < 0x2eu)
                            throw Recomp.JumpError("FUN_020CCBC0", 0x020ccbe8u, sp2_0x20ccbfc);
                        var sp3_0x20ccbfc = ctx.R14;
                        Recomp.IndirectJump(ctx, sp2_0x20ccbfc);
                        Recomp.TailJump(ctx, sp3_0x20ccbfc, entryReturn);
                    }
                    break;
                } while (true);
                // Bit 0 of the popped address becomes CPSR bit 5, the Thumb state bit, before the
                // method returns.
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((sp2_0x20ccbfc & 1) << 5)), 0xff);
                return;
            }
        }

    }

}
