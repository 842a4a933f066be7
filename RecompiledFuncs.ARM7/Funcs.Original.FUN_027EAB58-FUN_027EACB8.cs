/*
 * Runs ARM7 guest routines against a shared RecompContext, whose registers, flags and stack
 * pointer R13 carry all state between them, with guest memory reached through Memory and Loads.
 * Every entry records its guest address, adds its cycle cost to Scheduler.Cycles and runs
 * HandleEvents once that count reaches NextEvent, so pending events are serviced between blocks.
 * static_2_027EAB38 and FUN_027EAB58 form a counted loop that steps R6, R7 and R8 and ends in
 * FUN_027EAB74, which writes results at offsets of R5 and pops a frame its caller's code pushed.
 * Other routines copy halfwords between guest buffers or update halfword fields reached through
 * pointer words, some calling further routines. Returns jump to R14: the return address captured
 * at entry ends the method normally, most addresses inside the routine raise JumpError, and other
 * targets are followed through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// One loop step: passes R8 to FUN_027EB898, hands that call's R0 result as R1 with R6
            /// as R0 to FUN_027EB86C, then advances R6, R7 and R8 by one and goes back to the loop
            /// test in FUN_027EAB58. It has no return of its own; the loop ends only when
            /// FUN_027EAB58 tails into FUN_027EAB74.
            /// </summary>
            public static void static_2_027EAB38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eab38u);
                // Possible re-entry after an async call
                if (Recomp.HasPendingResume)
                {
                    // Each resume address is the return address set for one of the two calls
                    // below, so a resumed run skips the steps already done before that call.
                    if (Recomp.TakePendingResume(0x027eab40))
                    {
                        goto L_027eab40;
                    }
                    if (Recomp.TakePendingResume(0x027eab4c))
                    {
                        goto L_027eab4c;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eab38u);
                // The block's cost is added just above, before this test, so it counts toward
                // reaching NextEvent before any event is handled.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eab38u); }
                ctx.R0 = ctx.R8;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                // R14 gets the guest return address as a branch-with-link would set it, and the
                // same address is pushed on the active-call stack so an unwind can locate this
                // return point.
                ctx.R14 = 0x027eab40;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eab40u);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If the callee started unwinding, this frame leaves at once unless TryResumeAt
                // accepts this return point; when it does, execution carries on at the label
                // below.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eab40u)) { return; }
                L_027eab40:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // The first call's result in R0 becomes the second argument; R0 is then reloaded
                // with R6 as the first.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R6;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027eab4c;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eab4cu);
                Funcs.FUN_027EB86C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eab4cu)) { return; }
                L_027eab4c:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // All three registers advance together: R7 is the counter tested against R4, while
                // R6 and R8 walk their own sequences.
                ctx.R6 = ctx.R6 + 1;
                ctx.R8 = ctx.R8 + 1;
                ctx.R7 = ctx.R7 + 1;
                // This call stands in for a branch back to the loop test, which either runs
                // another step or finishes through FUN_027EAB74.
                Funcs.FUN_027EAB58(ctx);
            }

            /// <summary>
            /// Loop test: compares R7 with R4 as an ARM CMP, setting all four flags, and while
            /// carry is clear (R7 below R4, unsigned) runs another step through static_2_027EAB38;
            /// otherwise it goes to FUN_027EAB74. With R4 = 3 and R7 = 2 the subtraction wraps to
            /// 0xFFFFFFFF, C is false and one more step runs; at R7 = 3 the result is 0, C is true
            /// and the loop ends.
            /// </summary>
            public static void FUN_027EAB58(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eab58u);
                // The entry return address with the Thumb bit cleared is passed to TailJump
                // together with the R14 saved just before whichever tail call runs.
                uint _ctx_return_027eab5c = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eab58u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eab58u); }
                {
                    uint _cmp_lhs = ctx.R7;
                    uint _cmp_rhs = ctx.R4;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = ((int)_cmp_result) < 0;
                    ctx.Z = _cmp_result == 0;
                    // ARM carry after a subtraction means no borrow, which is exactly the unsigned
                    // lhs >= rhs test.
                    ctx.C = _cmp_lhs >= _cmp_rhs;

                    // Signed overflow: set only when the operands differ in sign and the result's
                    // sign differs from the left operand; 0x80000000 - 1 gives 0x7FFFFFFF with V
                    // set.
                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // Carry clear is the unsigned lower condition, so a negative R4 read as signed
                // still counts as a large bound.
                if (!ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    // R14 is kept before the tail call because the callee may change it.
                    uint _tail_return_027eab58 = ctx.R14;
                    /* Tail call (likely) */
                    Funcs.static_2_027EAB38(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_return_027eab58, _ctx_return_027eab5c);
                    return;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint _tail_return_027eab5c = ctx.R14;
                /* Tail call (likely) */
                Funcs.FUN_027EAB74(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, _tail_return_027eab5c, _ctx_return_027eab5c);
            }

            /// <summary>
            /// Loads the word at R5+156 into R1, sets R0 to R8 and R2 to R4 + 1, calls
            /// FUN_037FE7E4, then finishes in FUN_027EAB74 like the loop exit. If that call starts
            /// unwinding and the resume point is refused, the method returns before the tail call.
            /// </summary>
            public static void static_2_027EAB64(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eab64u);
                NTRModern.ARM7.Scheduler.Cycles += 18;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eab64u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eab64u); }
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 156);
                ctx.R0 = ctx.R8;
                // With R4 = 5 the third argument is 6; an R4 of 0xFFFFFFFF wraps to 0.
                ctx.R2 = ctx.R4 + 1;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027eab74;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eab74u);
                Funcs.FUN_037FE7E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eab74u)) { return; }
                /* Tail call (likely) */
                Funcs.FUN_027EAB74(ctx);
            }

            /// <summary>
            /// Shared exit for the loop and static_2_027EAB64: stores R4 at R5+160 and 1 at R5+164,
            /// sets R0 to 0, pops R4–R8 and R14 from the six-word frame at R13 and returns through
            /// the popped R14. It pushes nothing itself, so it must only be reached while the frame
            /// pushed before the loop is still on top of the stack.
            /// </summary>
            public static void FUN_027EAB74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eab74u);
                uint _ctx_return_027eab78 = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 54;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eab74u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eab74u); }
                // The ushort cast keeps the low half only, so an R4 of 0x12345 is stored as
                // 0x2345.
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 160, (ushort)(ctx.R4));
                ctx.R0 = 1;
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 164, (ushort)(ctx.R0));
                // R0 served as the source for the stored 1 and is cleared afterwards, so the
                // routine returns 0.
                ctx.R0 = 0;
                uint _EPILOGUE_LDMIA_00000001 = ctx.R13;
                // All six reads use the base held in the local, so R13 is unchanged until every
                // register is restored.
                ctx.R4 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 0);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 4);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 8);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 12);
                ctx.R8 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 16);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 20);
                // The timing of the six consecutive reads is corrected by a value SequentialSaving
                // derives from the frame base and the word count.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_EPILOGUE_LDMIA_00000001, 6);
                // R13 rises by 24 bytes, one word per popped register.
                ctx.R13 = _EPILOGUE_LDMIA_00000001 + 24;
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    // A popped R14 equal to the entry return address is a plain return to the
                    // caller; any other value is treated as a jump elsewhere.
                    if ((_jump_target & ~1u) != _ctx_return_027eab78)
                    {
                        // Unsigned range test: targets from 0x027eab76 through 0x027eab8b lie
                        // inside this routine, which this method has no way to enter mid-way, so
                        // JumpError is thrown; a target below 0x027eab76 wraps to a huge value and
                        // fails the test.
                        if ((_jump_target & ~1u) - 0x027eab76 < 22u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EAB74), 0x027eab88, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eab78);
                    }
                    // Sets the T bit (0x20) from bit 0 of R14, as a BX return does: an odd R14
                    // such as 0x02000001 selects Thumb, an even one clears it.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Epilogue only: pops R4–R8 and R14 from the six-word frame at R13 and returns through
            /// R14, with the same return checks as FUN_027EAB74 but its own interior range.
            /// </summary>
            public static void static_2_027EAB84(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eab84u);
                uint _ctx_return_027eab84 = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eab84u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eab84u); }
                uint _EPILOGUE_LDMIA_00000001 = ctx.R13;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 0);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 4);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 8);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 12);
                ctx.R8 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 16);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 20);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_EPILOGUE_LDMIA_00000001, 6);
                ctx.R13 = _EPILOGUE_LDMIA_00000001 + 24;
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eab84)
                    {
                        // Interior targets here are 0x027eab86 through 0x027eab8b.
                        if ((_jump_target & ~1u) - 0x027eab86 < 6u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(static_2_027EAB84), 0x027eab88, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eab84);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Pushes R3, R4, R5 and R14, follows a pointer word to a base and works on the block
            /// at base + 836 held in R5: clears the halfword at +106, calls FUN_037FB1B8, writes 0
            /// to a halfword at an address read from a pointer word, and if the halfword at +136 is
            /// nonzero calls FUN_027F17E0 with it, then FUN_027EC764 with it and 32, before
            /// clearing it. Both paths end in the pop at L_027eac10.
            /// </summary>
            public static void FUN_027EABCC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eabccu);
                uint _ctx_return_027eabd0 = ctx.R14 & ~1u;
                // Possible re-entry after an async call
                if (Recomp.HasPendingResume)
                {
                    // Resume points are the three call return addresses plus the epilogue label,
                    // so a rebuilt stack can land after any of them.
                    if (Recomp.TakePendingResume(0x027eabe8))
                    {
                        goto L_027eabe8;
                    }
                    if (Recomp.TakePendingResume(0x027eac00))
                    {
                        goto L_027eac00;
                    }
                    if (Recomp.TakePendingResume(0x027eac0c))
                    {
                        goto L_027eac0c;
                    }
                    if (Recomp.TakePendingResume(0x027eac10))
                    {
                        goto L_027eac10;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 60;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eabccu);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eabccu); }
                uint _SAVE_DB4DF0_00000001 = ctx.R13;
                // Full-descending push: the four registers go below the current R13, lowest
                // register at the lowest address, and R13 drops by 16 only after the writes.
                uint _save_base = _SAVE_DB4DF0_00000001 - 16;
                NTRModern.ARM7.Memory.Write32(_save_base + 0, ctx.R3);
                NTRModern.ARM7.Memory.Write32(_save_base + 4, ctx.R4);
                NTRModern.ARM7.Memory.Write32(_save_base + 8, ctx.R5);
                NTRModern.ARM7.Memory.Write32(_save_base + 12, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_save_base, 4);
                ctx.R13 = ctx.R13 - 16;
                // Two loads: the word at 0x027eac18 is itself an address, and the word it points
                // to is the base.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eac18);
                // R4 holds 0 for the rest of the routine and is the source of each clearing store,
                // so the callees must leave R4 unchanged for those stores to write 0.
                ctx.R4 = 0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // With a base of 0x02100000, R5 becomes 0x02100344, and the fields used below sit
                // at R5+106 and R5+136.
                ctx.R5 = ctx.R0 + 836;
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 106, (ushort)(ctx.R4));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027eabe8;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eabe8u);
                Funcs.FUN_037FB1B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eabe8u)) { return; }
                L_027eabe8:
                NTRModern.ARM7.Scheduler.Cycles += 38;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eac1c);
                // The word at 0x027eac1c is used as an address, and a zero halfword is stored
                // there.
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R4));
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 136);
                {
                    uint _cmp_lhs = ctx.R0;
                    uint _cmp_rhs = 0;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = ((int)_cmp_result) < 0;
                    ctx.Z = _cmp_result == 0;
                    ctx.C = _cmp_lhs >= _cmp_rhs;

                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // A zero at +136 skips both calls and the final clear and goes straight to the
                // pop.
                if (ctx.Z == true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027eac10;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027eac00;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eac00u);
                Funcs.FUN_027F17E0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eac00u)) { return; }
                L_027eac00:
                NTRModern.ARM7.Scheduler.Cycles += 14;
                // The field is read again rather than taken from R0 because FUN_027F17E0 may have
                // changed R0.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 136);
                ctx.R1 = 32;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027eac0c;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027eac0cu);
                Funcs.FUN_027EC764(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eac0cu)) { return; }
                L_027eac0c:
                NTRModern.ARM7.Scheduler.Cycles += 18;
                // Cleared only after FUN_027EC764 has been given its old value.
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 136, (ushort)(ctx.R4));
                L_027eac10:
                while (true)
                {
                    // The pop sits in a loop because a popped R14 equal to L_027eac10 itself
                    // re-enters the epilogue, which then pops another frame from the raised R13.
                    NTRModern.ARM7.Scheduler.Cycles += 10;
                    uint _EPILOGUE_LDMIA_00000001 = ctx.R13;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 0);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 4);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 8);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 12);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_EPILOGUE_LDMIA_00000001, 4);
                    ctx.R13 = _EPILOGUE_LDMIA_00000001 + 16;
                    uint _jump_target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eabd0)
                    {
                        // That address is checked before the interior range because it falls
                        // inside that range.
                        if ((_jump_target & ~1u) == 0x027eac10u)
                        {
                            continue;
                        }
                        // Interior targets here are 0x027eabce through 0x027eac17.
                        if ((_jump_target & ~1u) - 0x027eabceu < 74u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EABCC), 0x027eac14, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eabd0);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Leaf routine with no stack use: follows the word at 0x027eac3c to a base, reads the
            /// halfword at base + 768 + 174 (base + 0x3AE), stores it at the address held in the
            /// word at 0x027eac40, then returns through R14.
            /// </summary>
            public static void FUN_027EAC20(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eac20u);
                uint _ctx_return_027eac24 = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 50;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eac20u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eac20u); }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eac3c);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027eac40);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 768;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 174);
                NTRModern.ARM7.Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eac24)
                    {
                        // Interior targets here are 0x027eac22 through 0x027eac3b.
                        if ((_jump_target & ~1u) - 0x027eac22 < 26u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EAC20), 0x027eac38, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eac24);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Pushes R3 and R14, reads the halfword at the address held in the word at 0x027eac64,
            /// and calls FUN_037FB1B8 only when bit 15 of that halfword is clear; either way it
            /// pops and returns.
            /// </summary>
            public static void FUN_027EAC44(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eac44u);
                uint _ctx_return_027eac48 = ctx.R14 & ~1u;
                // Possible re-entry after an async call
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027eac5c))
                    {
                        goto L_027eac5c;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 38;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eac44u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eac44u); }
                uint _SAVE_DB4DF0_00000001 = ctx.R13;
                uint _save_base = _SAVE_DB4DF0_00000001 - 8;
                NTRModern.ARM7.Memory.Write32(_save_base + 0, ctx.R3);
                NTRModern.ARM7.Memory.Write32(_save_base + 4, ctx.R14);
                // Two words are pushed, so R13 drops by 8 after the writes, mirroring the pop
                // below.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_save_base, 2);
                ctx.R13 = ctx.R13 - 8;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eac64);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                // With 0x8001 the masked value is nonzero, Z is false and the call is skipped;
                // with 0x7FFF it is zero and the call runs. N stays false because the mask fits in
                // 16 bits.
                uint _AND_DB3640_00000001 = ctx.R0 & 0x8000u;
                ctx.N = ((int)(_AND_DB3640_00000001)) < 0;
                ctx.Z = _AND_DB3640_00000001 == 0;
                ctx.C = false;
                if (ctx.Z == false)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x027eac5c;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027eac5cu);
                    Funcs.FUN_037FB1B8(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027eac5cu)) { return; }
                }
                L_027eac5c:
                while (true)
                {
                    // The pop loops for the same reason as in FUN_027EABCC: a popped R14 equal to
                    // L_027eac5c runs the epilogue again on the next frame.
                    NTRModern.ARM7.Scheduler.Cycles += 10;
                    uint _EPILOGUE_LDMIA_00000001 = ctx.R13;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 0);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(_EPILOGUE_LDMIA_00000001 + 4);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_EPILOGUE_LDMIA_00000001, 2);
                    ctx.R13 = _EPILOGUE_LDMIA_00000001 + 8;
                    uint _jump_target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eac48)
                    {
                        if ((_jump_target & ~1u) == 0x027eac5cu)
                        {
                            continue;
                        }
                        // Interior targets here are 0x027eac46 through 0x027eac63.
                        if ((_jump_target & ~1u) - 0x027eac46u < 30u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EAC44), 0x027eac60, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eac48);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Copies three consecutive halfwords from R1 to R0 at offsets 0, 2 and 4, one at a
            /// time, then returns; R2 ends holding the second halfword and R1 the third.
            /// </summary>
            public static void FUN_027EAC68(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eac68u);
                uint _ctx_return_027eac6c = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 76;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eac68u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eac68u); }
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R2));
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R2));
                // R1 is overwritten only on its last read, since until then it still supplies the
                // source address.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eac6c)
                    {
                        // Interior targets here are 0x027eac6a through 0x027eac83.
                        if ((_jump_target & ~1u) - 0x027eac6a < 26u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EAC68), 0x027eac80, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eac6c);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Packs six halfwords at R0: three from R1 into offsets 0–4 and three from R2 into
            /// offsets 6–10. Reads and writes alternate in order, so if a source overlaps the
            /// destination a later read sees an earlier write.
            /// </summary>
            public static void FUN_027EAC84(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eac84u);
                uint _ctx_return_027eac88 = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 148;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eac84u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eac84u); }
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R3));
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R3));
                // R3 carries the R1 halfwords; R1 is reused as scratch once its last read is done.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R1));
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eac88)
                    {
                        // Interior targets here are 0x027eac86 through 0x027eacb7.
                        if ((_jump_target & ~1u) - 0x027eac86 < 50u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EAC84), 0x027eacb4, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eac88);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Same packing for three sources: R1, R2 and R3 each give three halfwords, written to
            /// R0 at offsets 0–4, 6–10 and 12–16, nine halfwords and 18 bytes in all.
            /// </summary>
            public static void FUN_027EACB8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027eacb8u);
                uint _ctx_return_027eacbc = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 220;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027eacb8u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027eacb8u); }
                // R12 is the scratch register for the first two copies because R1 through R3 still
                // hold source addresses.
                ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R12));
                ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R12));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R3);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R3 + 2);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R3 + 4);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                uint _jump_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
                    if ((_jump_target & ~1u) != _ctx_return_027eacbc)
                    {
                        // Interior targets here are 0x027eacba through 0x027ead03.
                        if ((_jump_target & ~1u) - 0x027eacba < 74u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError(nameof(FUN_027EACB8), 0x027ead00, _jump_target);
                        }
                        uint _tmp_chain_return = ctx.R14;
                        /* Computed tail call (goto ctx.R14) */
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, _jump_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp_chain_return, _ctx_return_027eacbc);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

        }
    }
}
