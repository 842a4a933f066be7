/*
 * Four ARM9 routines run against guest registers in a RecompContext and guest memory, and each
 * charges fetch, jump and transfer cycles to the Scheduler as its blocks run. FUN_0206B68C fills
 * the structure at R0 from the source at R1, gets a table of 48-byte entries from FUN_02026C94,
 * and walks that table. It records entries whose word at +4 is 14 in slots starting at +36 and
 * calls itself on entries whose word is 2. FUN_0206B744 calls FUN_0206B3DC and then overwrites the
 * first word of its argument, FUN_0206B75C writes a run of halfwords, and FUN_0206B740 only
 * returns. After a nested call, the routines that make calls check Recomp.IsUnwinding, and on
 * re-entry Recomp.TakePendingResume jumps straight to the label after the interrupted call, so
 * each label must match the address given to PushActiveCall.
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
            /// Takes a destination address in R0 and a source address in R1, and returns the
            /// destination in R0. The guest frame is 32 bytes holding R1 to R7 and LR, and its two
            /// lowest words are reused as locals: [SP] holds the byte offset of the current entry
            /// and [SP+4] the result of FUN_02026998.
            /// </summary>
            public static void FUN_0206B68C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206b68cu);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped LR against it to tell a plain return from a jump anywhere else.
                uint _ret = ctx.R14 & ~1u;
                // On re-entry after an unwind, control jumps to the label just after the call that
                // was in progress. Each address here is the return address pushed for that call,
                // so these labels and the PushActiveCall arguments must stay in step.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206b69au))
                        goto L_0206b69a;
                    if (Recomp.TakePendingResume(0x206b6aeu))
                        goto L_0206b6ae;
                    if (Recomp.TakePendingResume(0x206b6beu))
                        goto L_0206b6be;
                    if (Recomp.TakePendingResume(0x206b6d8u))
                        goto L_0206b6d8;
                    if (Recomp.TakePendingResume(0x206b6e6u))
                        goto L_0206b6e6;
                    if (Recomp.TakePendingResume(0x206b6ecu))
                        goto L_0206b6ec;
                    if (Recomp.TakePendingResume(0x206b70au))
                        goto L_0206b70a;
                    if (Recomp.TakePendingResume(0x206b710u))
                        goto L_0206b710;
                    if (Recomp.TakePendingResume(0x206b716u))
                        goto L_0206b716;
                    if (Recomp.TakePendingResume(0x206b72eu))
                        goto L_0206b72e;
                    if (Recomp.TakePendingResume(0x206b730u))
                        goto L_0206b730;
                }

                // Fetch cycles are charged per 32-byte-aligned region, so the entry at 0x206b68c
                // is billed to the region starting at 0x206b680.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b680u, 7, true);
                Recomp.NoteBlock(ctx, 0x206b68cu);
                // Pending scheduler events are serviced at the start of the block, before any
                // guest register or memory of the block changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b68cu);
                // Emulates PUSH {R1-R7, LR}: eight words are stored upward from SP-32, so [SP]
                // gets R1 and [SP+28] the return address, and a reduction for the eight-word
                // transfer is subtracted afterwards.
                uint _sp = ctx.R13;
                uint _addr = _sp - 32;
                Memory.Write32(_addr, ctx.R1);
                Memory.Write32(_addr + 4, ctx.R2);
                Memory.Write32(_addr + 8, ctx.R3);
                Memory.Write32(_addr + 12, ctx.R4);
                Memory.Write32(_addr + 16, ctx.R5);
                Memory.Write32(_addr + 20, ctx.R6);
                Memory.Write32(_addr + 24, ctx.R7);
                Memory.Write32(_addr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
                ctx.R13 = _sp - 32;
                // R5 keeps the destination and R6 the source for the rest of the routine, and R2 =
                // 0 is the third argument to FUN_0206B38C.
                ctx.R2 = 0u;
                ctx.R5 = ctx.R0;
                uint _u3 = ctx.R1;
                uint _u4 = 0u;
                // Adding 0 models a flag-setting register move: C and V always come out false, and
                // only the value is copied.
                uint _r5 = _u3 + _u4;
                ctx.C = (_r5 < _u3);
                ctx.V = (int)((_u3 ^ _r5) & (_u4 ^ _r5)) < 0;
                ctx.R6 = _r5;
                uint _r6 = 0u;
                // R7 starts at 0 and serves as the slot index of the clearing loop below.
                ctx.N = (int)_r6 < 0;
                ctx.Z = _r6 == 0;
                ctx.R7 = _r6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b38cu, true);
                // Bit 0 set in R14 marks a Thumb return, and the label after the call is that same
                // address without the bit.
                ctx.R14 = 0x206b69bu;
                Recomp.PushActiveCall(0x206b69au);
                Funcs.FUN_0206B38C(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding, this frame continues only if TryResumeAt accepts
                // this return address; otherwise it returns too and is re-entered later through
                // the pending-resume table.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b69au))
                        return;
                }
                L_0206b69a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b680u, 3, true) + CPUTiming.FetchCycles(0x206b6a0u, 7, true);
                // The constant is charged as a word read at 0x206b73c before it is stored as the
                // first word of the destination.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206b73cu);
                ctx.R0 = 0x2100cb0u;
                Memory.Write32(ctx.R5, ctx.R0);
                // Copies source words +8 and +12 into destination +72 and +76, then passes the
                // same two words as R0 and R1 to FUN_02073724.
                ctx.R0 = Loads.Word(ctx.R6 + 8u);
                Memory.Write32(ctx.R5 + 72u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R6 + 12u);
                Memory.Write32(ctx.R5 + 76u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R6 + 8u);
                ctx.R1 = Loads.Word(ctx.R6 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073724u, true);
                ctx.R14 = 0x206b6afu;
                Recomp.PushActiveCall(0x206b6aeu);
                Funcs.FUN_02073724(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b6aeu))
                        return;
                }
                L_0206b6ae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6a0u, 8, true);
                // The result of FUN_02073724 is kept at destination +68, and it is the entry count
                // for the table walk below.
                Memory.Write32(ctx.R5 + 68u, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + 80u);
                ctx.R0 = 1u;
                // Clears bits 0 and 1 of the word at destination +80 and keeps all other bits.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write32(ctx.R5 + 80u, ctx.R1);
                // R4 = 0 is both the value the loop stores and, later, the starting entry index.
                ctx.R4 = ctx.R7;
                L_0206b6be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6a0u, 1, true) + CPUTiming.FetchCycles(0x206b6c0u, 5, true);
                Recomp.NoteBlock(ctx, 0x206b6beu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b6beu);
                // Zeroes seven words at destination +36 to +60. R7 runs from 0 to 6, and the
                // signed test against 7 falls through once R7 reaches 7, because 7 - 7 gives N = V
                // = false.
                ctx.R0 = ctx.R7 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R7 += 1u;
                Memory.Write32(ctx.R0 + 36u, ctx.R4);
                uint _u5 = ctx.R7;
                uint _u6 = 7u;
                uint _result = _u5 - _u6;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_u5 ^ _u6) & (_u5 ^ _result)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206b6beu, true);
                    goto L_0206b6be;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6c0u, 7, true);
                ctx.R1 = Loads.Word(ctx.R5 + 68u);
                // ~47 is -48 (0xFFFFFFD0), so the multiply gives -48 times the count at +68. For
                // example, a count of 3 passes R0 = -144 and R1 = 3 to FUN_02026C94.
                ctx.R7 = 47u;
                ctx.R7 = ~ctx.R7;
                uint _u1 = ctx.R1;
                uint _u2 = 0u;
                uint _sum = _u1 + _u2;
                ctx.C = (_sum < _u1);
                ctx.V = (int)((_u1 ^ _sum) & (_u2 ^ _sum)) < 0;
                ctx.R0 = _sum;
                uint _r0 = ctx.R7 * ctx.R0;
                ctx.R0 = _r0;
                ctx.N = (int)_r0 < 0;
                ctx.Z = _r0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026c94u, true);
                ctx.R14 = 0x206b6d9u;
                Recomp.PushActiveCall(0x206b6d8u);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b6d8u))
                        return;
                }
                L_0206b6d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6c0u, 4, true) + CPUTiming.FetchCycles(0x206b6e0u, 3, true);
                // The result is stored at destination +64 and is the base address of the 48-byte
                // entries read below.
                uint _u7 = ctx.R0;
                uint _u8 = 0u;
                uint _r2 = _u7 + _u8;
                ctx.N = (int)_r2 < 0;
                ctx.Z = _r2 == 0;
                ctx.C = (_r2 < _u7);
                ctx.V = (int)((_u7 ^ _r2) & (_u8 ^ _r2)) < 0;
                ctx.R2 = _r2;
                Memory.Write32(ctx.R5 + 64u, ctx.R2);
                // FUN_02073744 receives source words +8 and +12 in R0 and R1, the table base in R2
                // and the count in R3.
                ctx.R0 = Loads.Word(ctx.R6 + 8u);
                ctx.R1 = Loads.Word(ctx.R6 + 12u);
                ctx.R3 = Loads.Word(ctx.R5 + 68u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073744u, true);
                ctx.R14 = 0x206b6e7u;
                Recomp.PushActiveCall(0x206b6e6u);
                Funcs.FUN_02073744(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b6e6u))
                        return;
                }
                L_0206b6e6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6e0u, 3, true);
                // R6, the next free slot index, starts at 0 because R4 is still 0 here. R7 is
                // lowered by 36 from the value the calls left in it, and it is later passed to
                // FUN_02026998.
                ctx.R6 = ctx.R4;
                ctx.R7 -= 36u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b730u, true);
                goto L_0206b730;
                L_0206b6ec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6e0u, 8, true);
                Recomp.NoteBlock(ctx, 0x206b6ecu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b6ecu);
                // Entry i lies at base + i*48. The byte offset is also saved in [SP] so it
                // survives the calls on the kind-2 path; for example, i = 3 gives offset 144.
                ctx.R0 = 48u;
                uint _r4 = ctx.R4 * ctx.R0;
                ctx.R0 = _r4;
                ctx.R1 = Loads.Word(ctx.R5 + 64u);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R1 + ctx.R0;
                // The word at entry +4 picks the handling: 2 goes to the path at L_0206b70a, 14
                // records the entry address in the next slot, and any other value skips the entry.
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                uint _result1 = ctx.R1 - 2u;
                ctx.Z = _result1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206b70au, true);
                    goto L_0206b70a;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b6e0u, 2, true);
                uint _result2 = ctx.R1 - 14u;
                ctx.Z = _result2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206b700u, 5, true);
                    // The slot address is destination + 36 + R6*4, and R6 advances after each
                    // recorded entry.
                    ctx.R1 = ctx.R6 << 2;
                    ctx.R1 = ctx.R5 + ctx.R1;
                    Memory.Write32(ctx.R1 + 36u, ctx.R0);
                    ctx.R6 += 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206b72eu, true);
                    goto L_0206b72e;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b72eu, true);
                goto L_0206b72e;
                L_0206b70a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b700u, 3, true);
                // R7 is passed as R0 to FUN_02026998. Its result is saved in [SP+4] and is still
                // in R0 when FUN_02026E04 is called.
                uint _u9 = ctx.R7;
                uint _u10 = 0u;
                uint _sum1 = _u9 + _u10;
                ctx.N = (int)_sum1 < 0;
                ctx.Z = _sum1 == 0;
                ctx.C = (_sum1 < _u9);
                ctx.V = (int)((_u9 ^ _sum1) & (_u10 ^ _sum1)) < 0;
                ctx.R0 = _sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                ctx.R14 = 0x206b711u;
                Recomp.PushActiveCall(0x206b710u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b710u))
                        return;
                }
                L_0206b710:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b700u, 3, true);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04u, true);
                ctx.R14 = 0x206b717u;
                Recomp.PushActiveCall(0x206b716u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b716u))
                        return;
                }
                L_0206b716:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b700u, 5, true) + CPUTiming.FetchCycles(0x206b720u, 2, true);
                // Writes 84 and then 1 into the first two words at the address returned by
                // FUN_02026E04.
                ctx.R1 = 84u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                // If FUN_02026998 returned 0, the entry is skipped. Otherwise this routine runs
                // again with that result as the destination and base + saved offset, the entry
                // address, as the source.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint _r01 = ctx.R0;
                ctx.Z = _r01 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206b72eu, true);
                    goto L_0206b72e;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b720u, 5, true);
                ctx.R2 = Loads.Word(ctx.R5 + 64u);
                ctx.R1 = Loads.Word(ctx.R13);
                uint _u11 = ctx.R2;
                uint _u12 = ctx.R1;
                uint _sum2 = _u11 + _u12;
                ctx.N = (int)_sum2 < 0;
                ctx.Z = _sum2 == 0;
                ctx.C = (_sum2 < _u11);
                ctx.V = (int)((_u11 ^ _sum2) & (_u12 ^ _sum2)) < 0;
                ctx.R1 = _sum2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b68cu, true);
                ctx.R14 = 0x206b72fu;
                Recomp.PushActiveCall(0x206b72eu);
                // The nested call pushes and later pops its own copy of R4 to R7, so this frame's
                // index, destination, slot counter and R7 are intact when it returns.
                Funcs.FUN_0206B68C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x206b72eu))
                        return;
                }
                L_0206b72e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b720u, 1, true);
                // Moves to the next entry index.
                ctx.R4 += 1u;
                L_0206b730:
                uint _pc;
                uint _popped;
                do
                {
                    // The walk continues while R4 is below the count at +68. The test is unsigned,
                    // so a count of 0 processes no entries.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206b720u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 68u);
                    uint _u13 = ctx.R4;
                    uint _u14 = ctx.R0;
                    ctx.C = (_u13 >= _u14);
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206b6ecu, true);
                        goto L_0206b6ec;
                    }

                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206b720u, 2, true);
                    // The return value is the destination address. POP {R1-R7, PC} then restores
                    // registers, and R1 and R2 come back holding the two stack locals rather than
                    // the caller's values.
                    uint _r02 = ctx.R5;
                    uint _u15 = 0u;
                    uint _result3 = _r02 + _u15;
                    ctx.N = (int)_result3 < 0;
                    ctx.Z = _result3 == 0;
                    ctx.C = (_result3 < _r02);
                    ctx.V = (int)((_r02 ^ _result3) & (_u15 ^ _result3)) < 0;
                    ctx.R0 = _result3;
                    uint _ret_ = ctx.R13;
                    uint _ret_addr = _ret_;
                    ctx.R1 = Memory.Read32(_ret_addr);
                    ctx.R2 = Memory.Read32(_ret_addr + 4);
                    ctx.R3 = Memory.Read32(_ret_addr + 8);
                    ctx.R4 = Memory.Read32(_ret_addr + 12);
                    ctx.R5 = Memory.Read32(_ret_addr + 16);
                    ctx.R6 = Memory.Read32(_ret_addr + 20);
                    ctx.R7 = Memory.Read32(_ret_addr + 24);
                    _popped = Memory.Read32(_ret_addr + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ret_addr, 8, false);
                    ctx.R13 = _ret_ + 32;
                    // The jump is charged as a Thumb or ARM branch according to bit 0 of the
                    // popped address.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1u) != 0);
                    // A popped address equal to the entry LR is an ordinary return to the caller.
                    if ((_popped & ~1u) == _ret)
                    {
                        // Copies bit 0 of the return address into CPSR bit 5 (the T bit), so the
                        // caller resumes in the matching ARM or Thumb state.
                        ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                        return;
                    }

                    // Any other popped address that matches a label in this routine is followed
                    // there, and 0x206b730 repeats the loop test through the do/while.
                    _pc = _popped & ~1u;
                    if (_pc <= 0x206b6ecu)
                    {
                        switch (_pc)
                        {
                            case 0x206b6beu:
                                goto L_0206b6be;
                            case 0x206b6ecu:
                                goto L_0206b6ec;
                        }
                    }
                    else
                    {
                        switch (_pc)
                        {
                            case 0x206b70au:
                                goto L_0206b70a;
                            case 0x206b72eu:
                                goto L_0206b72e;
                        }
                    }
                }
                while (_pc == 0x206b730u);
                // Popped addresses from 0x206b68e to 0x206b73f that have no label raise JumpError.
                // Addresses outside that range are run through IndirectJump, and TailJump then
                // returns toward the entry LR.
                if ((_popped & ~1u) - 0x206b68eu < 178u)
                    throw Recomp.JumpError("FUN_0206B68C", 0x206b738u, _popped);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _popped);
                Recomp.TailJump(ctx, _lr, _ret);
                ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Emulates a bare return to R14, taking the T bit from bit 0 of R14. The indirect path
            /// runs only when R14, read after HandleEvents, no longer matches the value captured at
            /// entry.
            /// </summary>
            public static void FUN_0206B740(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206b740u);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b740u, 1, true);
                Recomp.NoteBlock(ctx, 0x206b740u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b740u);
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                if ((_target & ~1u) != _ret)
                {
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _lr, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and LR, then calls FUN_0206B3DC with the argument in R0 and 3 in R1. After
            /// that it stores the constant 0x2100d48 as the first word at the argument and returns
            /// the argument in R0.
            /// </summary>
            public static void FUN_0206B744(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206b744u);
                uint _ret = ctx.R14 & ~1u;
                // A resume at 0x206b74e skips the push and the call, because that frame is already
                // on the guest stack; execution goes straight to the code after the call.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x206b74eu))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206b740u, 5, true);
                    Recomp.NoteBlock(ctx, 0x206b744u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x206b744u);
                    // Emulates PUSH {R4, LR}, and R4 keeps the argument across the call.
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 8;
                    Memory.Write32(_addr, ctx.R4);
                    Memory.Write32(_addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                    ctx.R13 = _sp - 8;
                    ctx.R1 = 3u;
                    uint _u1 = ctx.R0;
                    uint _u2 = 0u;
                    uint _sum = _u1 + _u2;
                    ctx.N = (int)_sum < 0;
                    ctx.Z = _sum == 0;
                    ctx.C = (_sum < _u1);
                    ctx.V = (int)((_u1 ^ _sum) & (_u2 ^ _sum)) < 0;
                    ctx.R4 = _sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206b3dcu, true);
                    ctx.R14 = 0x206b74fu;
                    Recomp.PushActiveCall(0x206b74eu);
                    Funcs.FUN_0206B3DC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x206b74eu))
                            return;
                    }
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206b740u, 4, true);
                // The constant is charged as a word read at 0x206b758.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206b758u);
                ctx.R0 = 0x2100d48u;
                Memory.Write32(ctx.R4, ctx.R0);
                uint _u3 = ctx.R4;
                uint _u4 = 0u;
                uint _result = _u3 + _u4;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = (_result < _u3);
                ctx.V = (int)((_u3 ^ _result) & (_u4 ^ _result)) < 0;
                ctx.R0 = _result;
                uint _ret_ = ctx.R13;
                uint _ret_addr = _ret_;
                // Emulates POP {R4, PC}, restoring the caller's R4 and taking the return target
                // from the second word.
                ctx.R4 = Memory.Read32(_ret_addr);
                uint _popped = Memory.Read32(_ret_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ret_addr, 2, false);
                ctx.R13 = _ret_ + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1u) != 0);
                if ((_popped & ~1u) != _ret)
                {
                    // Popped addresses from 0x206b746 to 0x206b75b have no label in this routine,
                    // so they raise JumpError instead of being dispatched.
                    if ((_popped & ~1u) - 0x206b746u < 22u)
                        throw Recomp.JumpError("FUN_0206B744", 0x206b754u, _popped);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popped);
                    Recomp.TailJump(ctx, _lr, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes R1 halfwords of 0x25a0 starting at R0+68, then one zero halfword, and returns
            /// with R0 pointing at that zero. For example, R1 = 3 fills +68, +70 and +72 and zeroes
            /// +74, while an R1 of 0 or any negative value writes only the zero at +68.
            /// </summary>
            public static void FUN_0206B75C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206b75cu);
                uint _ret = ctx.R14 & ~1u;
                // The two resume points are the loop body and the loop test, since this routine
                // makes no calls of its own.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206b764u))
                        goto L_0206b764;
                    if (Recomp.TakePendingResume(0x206b76au))
                        goto L_0206b76a;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b740u, 2, true) + CPUTiming.FetchCycles(0x206b760u, 2, true);
                Recomp.NoteBlock(ctx, 0x206b75cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b75cu);
                // R0 becomes the write pointer and R3 the count of halfwords written so far.
                ctx.R0 += 68u;
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206b774u);
                ctx.R2 = 0x25a0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b76au, true);
                goto L_0206b76a;
                L_0206b764:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206b760u, 3, true);
                Recomp.NoteBlock(ctx, 0x206b764u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x206b764u);
                // Only the low 16 bits of R2 are stored, and the pointer then advances by one
                // halfword.
                Memory.Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R0 += 2u;
                ctx.R3 += 1u;
                L_0206b76a:
                uint _pc;
                uint _target;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206b760u, 2, true);
                    uint _u1 = ctx.R3;
                    uint _u2 = ctx.R1;
                    uint _result = _u1 - _u2;
                    ctx.N = (int)_result < 0;
                    ctx.C = (_u1 >= _u2);
                    ctx.V = (int)((_u1 ^ _u2) & (_u1 ^ _result)) < 0;
                    // N != V after R3 - R1 is a signed less-than, so the body repeats while R3 <
                    // R1 as signed integers.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206b764u, true);
                        goto L_0206b764;
                    }

                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206b760u, 3, true);
                    uint _r1 = 0u;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.R1 = _r1;
                    // The terminating zero halfword is written at the pointer position reached
                    // after the loop.
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                    // A target equal to the entry LR is a normal return that keeps R0 at the
                    // terminator.
                    if ((_target & ~1u) == _ret)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }

                    // A target that matches a label re-enters the routine there; 0x206b76a repeats
                    // the loop test through the do/while.
                    _pc = _target & ~1u;
                    if (_pc == 0x206b764u)
                        goto L_0206b764;
                }
                while (_pc == 0x206b76au);
                // Targets from 0x206b75e to 0x206b777 that have no label raise JumpError, and all
                // other targets go through IndirectJump and TailJump.
                if ((_target & ~1u) - 0x206b75eu < 26u)
                    throw Recomp.JumpError("FUN_0206B75C", 0x206b772u, _target);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, _ret);
                ctx.WriteCPSR((ctx.CPSR & ~0u & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
