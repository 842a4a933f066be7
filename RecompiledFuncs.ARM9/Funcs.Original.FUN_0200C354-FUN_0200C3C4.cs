/*
 * Four ARM9 Thumb routines run against a shared RecompContext, charging estimated cycles to
 * Scheduler.Cycles and handling due events at entry. FUN_0200C354 builds a one-bit mask from the
 * index in r2 and returns 0 unless r0 and r1 are nonzero and that bit is set in both halfwords at
 * r1 and r1 + 2. Otherwise it passes the original r0, the first halfword, r1 + 4 and the index to
 * FUN_0200C390, which keeps the bits of r1 below the index, calls FUN_0200C6C8, multiplies its
 * result by the halfword at r0 + 0x810 and adds the base from r2. FUN_0200C3B0 calls FUN_0200BB80
 * with fixed r2, r3 and a stack argument, and FUN_0200C3C4 branches to a fixed Thumb address. Each
 * exit compares its jump target with the entry LR; a different target inside the function body
 * throws, and one outside it goes through IndirectJump and TailJump, while FUN_0200C354 also
 * re-enters its own block addresses, and each outgoing call records an active-call return point so
 * an unwind can resume after the bl.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs as a loop over block addresses so that both normal flow and a resume can enter
        /// mid-function. The result in r0 is 0 whenever a check fails, otherwise whatever
        /// FUN_0200C390 leaves in r0. Example: r2 = 3 gives mask 8; halfwords 0x000C and 0x0008
        /// both have bit 3 set, so the call is made.
        /// </summary>
        public static void FUN_0200C354(RecompContext ctx) {
            Recomp.NoteEntry(33604436u);
            // Caller's return address with the Thumb bit cleared; each pop compares against it so
            // an ordinary return skips indirect dispatch.
            uint _lr = ctx.R14 & 0xFFFFFFFE;

            // Pops {r4, r5, r6, pc} and follows the popped address; returns the block to continue at, or 0 once the function is left.
            uint PopAndJump(uint instructionAddress) {
                uint t_sp = ctx.R13;
                uint t_base = t_sp;
                ctx.R4 = Memory.Read32(t_base);
                ctx.R5 = Memory.Read32(t_base + 4);
                ctx.R6 = Memory.Read32(t_base + 8);
                uint pop_jumpTarget = Memory.Read32(t_base + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_base, 4, false);
                ctx.R13 = t_sp + 16;
                // Jump to pop_jumpTarget
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_jumpTarget, (pop_jumpTarget & 1) != 0);
                // A popped address equal to the entry LR is a plain return; any other target is
                // dispatched here.
                if ((pop_jumpTarget & 0xFFFFFFFE) != _lr) {
                    uint target = pop_jumpTarget & 0xFFFFFFFE;
                    // Addresses of this function's own blocks are handed back to the dispatch loop
                    // instead of leaving the function.
                    switch (target) {
                        case 0x200C366:
                        case 0x200C36E:
                        case 0x200C37C:
                        case 0x200C38A:
                            return target;
                    }
                    // Any other address inside the function body cannot be entered mid-block, so
                    // it raises a jump error carrying the pop's address.
                    if (target >= 0x200C356 && target <= 0x200C38D) throw Recomp.JumpError(nameof(FUN_0200C354), instructionAddress, pop_jumpTarget);
                    // R14 is read before the indirect jump and passed along with the entry LR to
                    // TailJump.
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_jumpTarget);
                    Recomp.TailJump(ctx, retAddr, _lr);
                }

                // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the popped return
                // address so the caller resumes in the instruction set its return address
                // encodes.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((pop_jumpTarget & 1)) << 5), 0x00FF);
                // 0 matches no case in the dispatch loop, so its default branch leaves the
                // function.
                return 0;
            }

            // Starts at the entry block unless a resume is pending; the candidates are tried in
            // order and the first address TakePendingResume accepts becomes the starting block.
            uint block = 0x200C354;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x200C366)) block = 0x200C366;
                else if (Recomp.TakePendingResume(0x200C36E)) block = 0x200C36E;
                else if (Recomp.TakePendingResume(0x200C37C)) block = 0x200C37C;
                else if (Recomp.TakePendingResume(0x200C388)) block = 0x200C388;
                else if (Recomp.TakePendingResume(0x200C38A)) block = 0x200C38A;
            }

            while (true) {
                switch (block) {
                    case 0x200C354: {
                        // Block at 0200c354      // push {r4, r5, r6, lr}
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33604416u, 6, true) + CPUTiming.FetchCycles(0x200C360, 1, true);
                        Recomp.NoteBlock(ctx, 33604436u);
                        // Due scheduler events are handled once, before the push, when the cycle
                        // count has reached NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33604436u);
                        {
                            // Stores r4, r5, r6 and LR upward from SP - 16, the layout PopAndJump
                            // reads back; SP moves down only after all four writes.
                            uint t_200c354 = ctx.R13;
                            uint t_200c355 = t_200c354 - 16;
                            Memory.Write32(t_200c355, ctx.R4);
                            Memory.Write32(t_200c355 + 4, ctx.R5);
                            Memory.Write32(t_200c355 + 8, ctx.R6);
                            Memory.Write32(t_200c355 + 12, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_200c355, 4, true);
                            ctx.R13 = t_200c354 - 16;
                        }

                        // Block at 0200c356      // mov r3,r2
                        ctx.R3 = ctx.R2;

                        // Block at 0200c358      // mov r6,#0x1
                        ctx.R6 = 0x1;

                        // Block at 0200c35a      // adds r4,r1,#0x0
                        uint _adds_rd = ctx.R1;
                        uint _adds_op2 = 0;
                        uint _adds_result = _adds_rd + _adds_op2;
                        // Only the carry is computed for this move, and adding 0 never carries, so
                        // C is false; the cmp that follows sets Z, C and V before any branch reads
                        // them.
                        ctx.C = _adds_result < _adds_rd;
                        ctx.R4 = _adds_result;

                        // Block at 0200c35c      // lsl r6,r3
                        ctx.R6 = Shifter.LSL(ctx.R6, ctx.R3 & 0xFF);

                        // Block at 0200c35e      // cmp r0,#0x0
                        uint _cmp_rn = ctx.R0;
                        // By here r3 holds the index from r2, r6 = 1 << (r2 & 0xFF) (r2 = 5 gives
                        // 0x20) and r4 holds r1.
                        uint _cmp_op2 = 0;
                        uint _cmp_result = _cmp_rn - _cmp_op2;
                        ctx.Z = _cmp_result == 0;
                        ctx.C = _cmp_rn >= _cmp_op2;
                        // Signed overflow of a - b shows as a sign change in (a ^ b) & (a ^
                        // result); with b = 0 it is always false.
                        ctx.V = ((int)((_cmp_rn ^ _cmp_op2) & (_cmp_rn ^ _cmp_result)) < 0);
                        // bne 0200c366
                        if (!ctx.Z) {
                            // Nonzero r0 continues to the pointer check; zero falls through to
                            // return 0.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C366, true);
                            block = 0x200C366;
                            break;
                        }

                        // Block at 0200c362      // mov r0,#0x0
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C360, 2, true);
                        // Thumb mov with an immediate sets N and Z; 0 leaves N clear and Z set.
                        uint _mov_result = 0;
                        ctx.N = ((int)_mov_result) < 0;
                        ctx.Z = _mov_result == 0;
                        ctx.R0 = _mov_result;
                        // Block at 0200c364      // pop {r4, r5, r6, pc}
                        block = PopAndJump(0x200C364);
                        break;
                    }

                    case 0x200C366: {
                        // Block at 0200c366      // cmp r4,#0x0
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x200C360, 2, true);
                        // Second guard: the pointer copied from r1 into r4 must be nonzero before
                        // its halfwords are read.
                        uint _cmp_rn1 = ctx.R4;
                        uint _cmp_op21 = 0;
                        uint _cmp_result1 = _cmp_rn1 - _cmp_op21;
                        ctx.Z = _cmp_result1 == 0;
                        ctx.C = _cmp_rn1 >= _cmp_op21;
                        ctx.V = ((int)((_cmp_rn1 ^ _cmp_op21) & (_cmp_rn1 ^ _cmp_result1)) < 0);
                        // bne 0200c36e
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C36E, true);
                            block = 0x200C36E;
                            break;
                        }

                        // Block at 0200c36a      // mov r0,#0x0
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C360, 2, true);
                        uint _mov_result1 = 0;
                        ctx.N = ((int)_mov_result1) < 0;
                        ctx.Z = _mov_result1 == 0;
                        ctx.R0 = _mov_result1;
                        // Block at 0200c36c      // pop {r4, r5, r6, pc}
                        block = PopAndJump(0x200C36C);
                        break;
                    }

                    case 0x200C36E: {
                        // Block at 0200c36e      // ldrh r1,[r4,#0x0]
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x200C360, 5, true);
                        // r1 keeps the halfword at r4 for FUN_0200C390, and r5 takes the one at r4
                        // + 2 for the second test.
                        ctx.R1 = Loads.Halfword(ctx.R4);

                        // Block at 0200c370      // ldrh r5,[r4,#0x2]
                        ctx.R5 = Loads.Halfword(ctx.R4 + 2);

                        // Block at 0200c372      // adds r2,r1,#0x0
                        uint _adds_rd1 = ctx.R1;
                        uint _adds_op21 = 0;
                        uint _adds_result1 = _adds_rd1 + _adds_op21;
                        ctx.C = _adds_result1 < _adds_rd1;
                        ctx.V = ((int)((_adds_rd1 ^ _adds_result1) & (_adds_op21 ^ _adds_result1)) < 0);
                        ctx.R2 = _adds_result1;

                        // Block at 0200c374      // tst r2,r6
                        uint _and_result = ctx.R2 & ctx.R6;
                        // tst updates only Z; Z is set when the mask bit is clear, e.g. 0x000C &
                        // 0x0010 = 0, which falls through to return 0.
                        ctx.Z = _and_result == 0;

                        // Block at 0200c376      // bne 0200c37c
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C37C, true);
                            block = 0x200C37C;
                            break;
                        }

                        // Block at 0200c378      // mov r0,#0x0
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C360, 2, true);
                        uint _mov_result2 = 0;
                        ctx.N = ((int)_mov_result2) < 0;
                        ctx.Z = _mov_result2 == 0;
                        ctx.R0 = _mov_result2;
                        // Block at 0200c37a      // pop {r4, r5, r6, pc}
                        block = PopAndJump(0x200C37A);
                        break;
                    }

                    case 0x200C37C: {
                        // Block at 0200c37c      // adds r2,r5,#0x0
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x200C360, 2, true) + CPUTiming.FetchCycles(0x200C380, 1, true);
                        // Same test on the second halfword; a clear bit branches to the return-0
                        // block.
                        uint _adds_rd2 = ctx.R5;
                        uint _adds_op22 = 0;
                        uint _adds_result2 = _adds_rd2 + _adds_op22;
                        ctx.C = _adds_result2 < _adds_rd2;
                        ctx.V = ((int)((_adds_rd2 ^ _adds_result2) & (_adds_op22 ^ _adds_result2)) < 0);
                        ctx.R2 = _adds_result2;

                        // Block at 0200c37e      // tst r2,r6
                        uint _and_result1 = ctx.R2 & ctx.R6;
                        ctx.Z = _and_result1 == 0;

                        // Block at 0200c380      // beq 0200c38a
                        if (ctx.Z) {
                            // 33604490u is 0x200C38A, the block selected on the next line.
                            Scheduler.Cycles += CPUTiming.JumpCycles(33604490u, true);
                            block = 0x200C38A;
                            break;
                        }

                        // Block at 0200c382      // adds r2,r4,#0x4
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x200C380, 3, true);
                        // r2 = r4 + 4 is the base FUN_0200C390 adds its product to; r0, r1 and r3
                        // still hold the original r0, the first halfword and the bit index.
                        uint _adds_rd3 = ctx.R4;
                        uint _adds_op23 = 4;
                        uint _adds_result3 = _adds_rd3 + _adds_op23;
                        ctx.N = ((int)_adds_result3) < 0;
                        ctx.Z = _adds_result3 == 0;
                        ctx.C = _adds_result3 < _adds_rd3;
                        ctx.V = ((int)((_adds_rd3 ^ _adds_result3) & (_adds_op23 ^ _adds_result3)) < 0);
                        ctx.R2 = _adds_result3;

                        // Block at 0200c384      // bl 0200c390
                        Scheduler.Cycles += CPUTiming.JumpCycles(33604496u, true);
                        // LR gets the return address with bit 0 set, marking a Thumb return, and
                        // 0x200C388 is recorded as the active call's return point.
                        ctx.R14 = 0x200C389;
                        Recomp.PushActiveCall(0x200C388);
                        Funcs.FUN_0200C390(ctx);
                        Recomp.PopActiveCall();
                        // When the callee is unwinding and this frame is not where it resumes,
                        // return at once without the epilogue; otherwise continue at the pop.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200C388)) return;
                        block = 0x200C388;
                        break;
                    }

                    // Reached after the call returns or directly through a resume at 0x200C388; r0
                    // still holds FUN_0200C390's result.
                    case 0x200C388: {
                        // Block at 0200c388      // pop {r4, r5, r6, pc}
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C380, 1, true);
                        block = PopAndJump(0x200C388);
                        break;
                    }

                    case 0x200C38A: {
                        // Block at 0200c38a      // mov r0,#0x0
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C380, 2, true);
                        uint _mov_result3 = 0;
                        ctx.N = ((int)_mov_result3) < 0;
                        ctx.Z = _mov_result3 == 0;
                        ctx.R0 = _mov_result3;
                        // Block at 0200c38c      // pop {r4, r5, r6, pc}
                        block = PopAndJump(0x200C38C);
                        break;
                    }

                    // Any unlisted block value, including the 0 from a plain return, leaves the
                    // function.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Straight-line body around one call; a pending resume at 0x200C3A2 skips the prologue and
        /// the call and runs only the code after the bl. Result: r0 = incoming r2 + (FUN_0200C6C8's
        /// r0, called with r0 = r1 &amp; ((1 &lt;&lt; r3) - 1)) * halfword at incoming r0 + 0x810.
        /// </summary>
        public static void FUN_0200C390(RecompContext ctx) {
            Recomp.NoteEntry(33604496u);
            uint _lr = ctx.R14 & 0xFFFFFFFE;
            uint t_200c390, t_200c391, add_rd, add_op2, add_result, cmp_rn1, cmp_op21, cmp_result1;
            // The || short-circuits, so TakePendingResume is asked only when a resume is pending.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x200C3A2)) {
                // Block at 0200c390      // push {r3, r4, r5, lr}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C380, 8, true) + CPUTiming.FetchCycles(0x200C3A0, 1, true);
                Recomp.NoteBlock(ctx, 33604496u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33604496u);
                {
                    t_200c390 = ctx.R13;
                    t_200c391 = t_200c390 - 16;
                    // r3 is saved with r4, r5 and LR, giving the 16-byte frame that the pop at the
                    // end reads back.
                    Memory.Write32(t_200c391, ctx.R3);
                    Memory.Write32(t_200c391 + 4, ctx.R4);
                    Memory.Write32(t_200c391 + 8, ctx.R5);
                    Memory.Write32(t_200c391 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t_200c391, 4, true);
                    ctx.R13 = t_200c390 - 16;
                }

                // Block at 0200c392      // adds r5,r0,#0x0
                add_rd = ctx.R0;
                add_op2 = 0;
                add_result = add_rd + add_op2;
                ctx.C = add_result < add_rd;
                // r5 keeps the incoming r0 across the call; it is the base for the halfword load
                // at + 0x810.
                ctx.R5 = add_result;

                // Block at 0200c394      // mov r0,#0x1
                ctx.R0 = 0x1;

                // Block at 0200c396      // lsl r0,r3
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R3 & 0xFF);

                // Block at 0200c398      // sub r0,#0x1
                ctx.R0 = ctx.R0 - 1;

                // Block at 0200c39a      // and r0,r1
                ctx.R0 = ctx.R0 & ctx.R1;

                // Block at 0200c39c      // adds r4,r2,#0x0
                cmp_rn1 = ctx.R2;
                // Before this, r0 became r1 & ((1 << r3) - 1): with r3 = 3 the mask is 7, and r1 =
                // 0x002D gives r0 = 5.
                cmp_op21 = 0;
                cmp_result1 = cmp_rn1 + cmp_op21;
                ctx.N = ((int)cmp_result1) < 0;
                ctx.Z = cmp_result1 == 0;
                ctx.C = cmp_result1 < cmp_rn1;
                ctx.V = ((int)((cmp_rn1 ^ cmp_result1) & (cmp_op21 ^ cmp_result1)) < 0);
                // r4 keeps the incoming r2, the base, across the call.
                ctx.R4 = cmp_result1;

                // Block at 0200c39e      // bl 0200c6c8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C6C8, true);
                // Odd LR marks a Thumb return to 0x200C3A2, the same address given to the
                // active-call record and the resume check.
                ctx.R14 = 0x200C3A3;
                Recomp.PushActiveCall(0x200C3A2);
                Funcs.FUN_0200C6C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200C3A2)) return;
            }

            // Both the fall-through and the resume path charge the fetch cost of the remaining
            // instructions here.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C3A0, 6, true);
            // Block at 0200c3a2      // mov r1,#0x81
            ctx.R1 = 0x81;

            // Block at 0200c3a4      // lsl r1,r1,#0x4
            ctx.R1 = ctx.R1 << 4;

            // Block at 0200c3a6      // ldrh r1,[r5,r1]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);

            // Block at 0200c3a8      // mul r0,r1
            uint t_200c3a5 = ctx.R1 * ctx.R0;
            // 0x81 << 4 = 0x810, so r1 is the halfword at r5 + 0x810; it multiplies FUN_0200C6C8's
            // result, e.g. 5 * 0x20 = 0xA0.
            ctx.R0 = t_200c3a5;

            // Block at 0200c3aa      // adds r0,r4,r0
            uint adds_rd = ctx.R4;
            uint adds_op2 = ctx.R0;
            uint adds_result = adds_rd + adds_op2;
            ctx.N = ((int)adds_result) < 0;
            ctx.Z = adds_result == 0;
            ctx.C = adds_result < adds_rd;
            ctx.V = ((int)((adds_rd ^ adds_result) & (adds_op2 ^ adds_result)) < 0);
            // r0 = base + product, e.g. 0x02100004 + 0xA0 = 0x021000A4, the function's result.
            ctx.R0 = adds_result;

            // Block at 0200c3ac      // pop {r3, r4, r5, pc}
            uint pop_jumpTarget1;
            {
                uint t_200c3ac = ctx.R13;
                uint t_200c3ad = t_200c3ac;
                // Reads r3, r4, r5 and the saved LR back in push order, restoring the caller's r3
                // to r5.
                ctx.R3 = Memory.Read32(t_200c3ad);
                ctx.R4 = Memory.Read32(t_200c3ad + 4);
                ctx.R5 = Memory.Read32(t_200c3ad + 8);
                pop_jumpTarget1 = Memory.Read32(t_200c3ad + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_200c3ad, 4, false);
                ctx.R13 = t_200c3ac + 16;
                // Jump to pop_jumpTarget1
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_jumpTarget1, (pop_jumpTarget1 & 1) != 0);
                // This function has no in-body block targets, so a popped address inside its body
                // is always an error.
                if ((pop_jumpTarget1 & 0xFFFFFFFE) != _lr) {
                    uint target1 = pop_jumpTarget1 & 0xFFFFFFFE;
                    if (target1 >= 0x200C392 && target1 <= 0x200C3AD) throw Recomp.JumpError(nameof(FUN_0200C390), 0x200C3AC, pop_jumpTarget1);
                    uint retAddr1 = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_jumpTarget1);
                    Recomp.TailJump(ctx, retAddr1, _lr);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((pop_jumpTarget1 & 1)) << 5), 0x00FF);
        }

        /// <summary>
        /// Calls FUN_0200BB80 with r0 and r1 as given, r2 = 0xFFFF, r3 = 2, and 1 in the word at
        /// SP, which the push reserved as the r3 slot and which serves as the stack-passed
        /// argument. On return r3 is reloaded from that slot, so it holds whatever that word
        /// contains then, not the caller's r3.
        /// </summary>
        public static void FUN_0200C3B0(RecompContext ctx) {
            Recomp.NoteEntry(33604528u);
            uint _lr = ctx.R14 & 0xFFFFFFFE;
            uint t_200c3b0, t_200c3b1, t_200c3b2;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x200C3BE)) {
                // Block at 0200c3b0      // push {r3, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200C3A0, 7, true);
                Recomp.NoteBlock(ctx, 33604528u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33604528u);
                {
                    t_200c3b0 = ctx.R13;
                    t_200c3b1 = t_200c3b0 - 8;
                    Memory.Write32(t_200c3b1, ctx.R3);
                    Memory.Write32(t_200c3b1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t_200c3b1, 2, true);
                    ctx.R13 = t_200c3b0 - 8;
                }

                // Block at 0200c3b2      // mov r2,#0x1
                ctx.R2 = 1;
                // Block at 0200c3b4      // str r2,[sp,#0x0]
                Memory.Write32(ctx.R13, ctx.R2);

                // Block at 0200c3b6      // ldr r2,[pc,#0x8]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200C3C0);
                // The literal-pool read at 0x200C3C0 is charged as a cycle cost, and the word it
                // loads appears here as the constant 0xFFFF.
                ctx.R2 = 0xFFFF;

                // Block at 0200c3b8      // mov r3,#0x2
                t_200c3b2 = 0x2;
                // mov sets N and Z; 2 leaves both clear.
                ctx.N = ((int)t_200c3b2) < 0;
                ctx.Z = t_200c3b2 == 0;
                ctx.R3 = t_200c3b2;

                // Block at 0200c3ba      // bl 0200bb80
                Scheduler.Cycles += CPUTiming.JumpCycles(33602432u, true);
                // Odd LR marks a Thumb return to 0x200C3BE, also recorded as the active call's
                // return point.
                ctx.R14 = 0x200C3BF;
                Recomp.PushActiveCall(0x200C3BE);
                Funcs.FUN_0200BB80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200C3BE)) return;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200C3A0, 1, true);
            // Block at 0200c3be      // pop {r3, pc}
            uint pop_jumpTarget;
            {
                uint t_200c3be = ctx.R13;
                uint t_200c3bf = t_200c3be;
                // r3 comes back from the slot that held the stack argument.
                ctx.R3 = Memory.Read32(t_200c3bf);
                pop_jumpTarget = Memory.Read32(t_200c3bf + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_200c3bf, 2, false);
                ctx.R13 = t_200c3be + 8;
                // Jump to pop_jumpTarget
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_jumpTarget, (pop_jumpTarget & 1) != 0);
                if ((pop_jumpTarget & 0xFFFFFFFE) != _lr) {
                    uint target = pop_jumpTarget & 0xFFFFFFFE;
                    // The error range ends at 0x200C3C3, so it also spans the literal word after
                    // the code.
                    if (target >= 0x200C3B2 && target <= 0x200C3C3) throw Recomp.JumpError(nameof(FUN_0200C3B0), 0x200C3BE, pop_jumpTarget);
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_jumpTarget);
                    Recomp.TailJump(ctx, retAddr, _lr);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((pop_jumpTarget & 1)) << 5), 0x00FF);
        }

        /// <summary>
        /// Loads a Thumb address from its literal pool and branches to it without changing LR, so
        /// the target returns straight to this function's caller. 33602917u is 0x200BD65; bit 0
        /// selects Thumb and the jump lands at 0x200BD64.
        /// </summary>
        public static void FUN_0200C3C4(RecompContext ctx) {
            Recomp.NoteEntry(33604548u);
            uint _lr = ctx.R14 & 0xFFFFFFFE;
            // Block at 0200c3c4      // ldr r3,[pc,#0x0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C3C0, 2, true);
            Recomp.NoteBlock(ctx, 33604548u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33604548u);
            // Charges the read of the literal word at 0x200C3C8 that supplies r3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200C3C8);
            ctx.R3 = 33602917u;

            // Block at 0200c3c6      // bx r3
            uint bx_jumpTarget = ctx.R3;
            // Jump to bx_jumpTarget
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_jumpTarget, (bx_jumpTarget & 1) != 0);
            // The target matches LR only when the caller's return address is that same location;
            // otherwise the branch goes through IndirectJump and TailJump with the current R14.
            if ((bx_jumpTarget & 0xFFFFFFFE) != _lr) {
                uint target = bx_jumpTarget & 0xFFFFFFFE;
                if (target >= 0x200C3C6 && target <= 0x200C3CB) throw Recomp.JumpError(nameof(FUN_0200C3C4), 0x200C3C6, bx_jumpTarget);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, bx_jumpTarget);
                Recomp.TailJump(ctx, retAddr, _lr);
            }

            // Nothing was popped, so the Thumb state is taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1)) << 5), 0x00FF);
        }
    }
}
