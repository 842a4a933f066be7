/*
 * Runs the ARM9 Thumb routine at 0x0201ECF4 against the registers, flags and stack held in a
 * RecompContext and Memory. It takes a destination record in r0, a source record in r1 and a
 * pointer in r2. It stamps the destination with the word at 0x020FA648 and a byte read from r2+24,
 * then passes dest+26 and twice that byte to FUN_01FF979C. It then walks byte [r1+9] entries,
 * calls FUN_0201E94C for each, and when the returned r0 is not negative writes 0x100 | index into
 * the halfword at dest+26+2*r0. Each block adds its cost to Scheduler.Cycles and services due
 * events, and labels named by guest address let a pending resume re-enter the body mid-way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0–R2. R5 keeps the r1 record for the whole body, R6 holds the
        /// derived table pointer or 0, and R4 is the loop index. The destination pointer is kept in
        /// the stack slot at sp+0 because R0 is reused as an argument and a result for every call.
        /// </summary>
        public static void FUN_0201ECF4(RecompContext ctx)
        {
            // The return address is captured before the first bl overwrites R14; the final pop
            // compares the popped target against it to tell a normal return from any other jump.
            Recomp.NoteEntry(0x0201ECF4);
            // Support interrupt return
            uint FUN_0201ECF4_INTR_RETURN = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label whose guest address
            // Recomp.TakePendingResume accepts, skipping the prologue and every step before that
            // label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201ED08))
                    goto l_0x0201ED08;
                if (Recomp.TakePendingResume(0x0201ED0A))
                    goto l_0x0201ED0A;
                if (Recomp.TakePendingResume(0x0201ED24))
                    goto l_0x0201ED24;
                if (Recomp.TakePendingResume(0x0201ED2E))
                    goto l_0x0201ED2E;
                if (Recomp.TakePendingResume(0x0201ED46))
                    goto l_0x0201ED46;
                if (Recomp.TakePendingResume(0x0201ED48))
                    goto l_0x0201ED48;
                if (Recomp.TakePendingResume(0x0201ED52))
                    goto l_0x0201ED52;
                if (Recomp.TakePendingResume(0x0201ED54))
                    goto l_0x0201ED54;
                if (Recomp.TakePendingResume(0x0201ED58))
                    goto l_0x0201ED58;
                if (Recomp.TakePendingResume(0x0201ED6A))
                    goto l_0x0201ED6A;
                if (Recomp.TakePendingResume(0x0201ED72))
                    goto l_0x0201ED72;
            }

            // Fetch cost is charged first, then events run once Cycles reaches NextEvent. The same
            // pattern is repeated at the loop head at 0x0201ED2E.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ECE0, 5, true);
            Recomp.NoteBlock(ctx, 0x0201ECF4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201ECF4);
            /* push {r3,r4,r5,r6,r7,lr} */
            uint r13 = ctx.R13;
            // The six registers are stored lowest first, below the old stack pointer. The pop at
            // the end reads them back from the same offsets.
            Memory.Write32(r13 - 24, ctx.R3);
            Memory.Write32(r13 - 20, ctx.R4);
            Memory.Write32(r13 - 16, ctx.R5);
            Memory.Write32(r13 - 12, ctx.R6);
            Memory.Write32(r13 - 8, ctx.R7);
            Memory.Write32(r13 - 4, ctx.R14);
            // The six stores go to consecutive addresses, so CPUTiming.SequentialSaving for that
            // run is taken back off the charged cycles; the pop does the same.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 24, 6, true);
            ctx.R13 = r13 - 24;
            /* mov r5, r1 */
            ctx.R5 = ctx.R1;
            /* str r0, [sp, #0] */
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            /* cmp r2, #0 */
            {
                // Only Z is needed by the beq, so no other flag is computed here.
                uint _cmp_lhs = ctx.R2;
                ctx.Z = _cmp_lhs == 0;
            }
            /* beq 0x201ed08 */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED08, true);
            }
            else
            {
                // When r2 is non-zero and the word at r2+8 is non-zero, r6 becomes r2 plus that
                // word, used as a self-relative offset. For example, r2 = 0x02100000 with offset
                // 0x40 gives r6 = 0x02100040. Otherwise r6 falls through to 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ECE0, 1, true) + CPUTiming.FetchCycles(0x0201ED00, 2, true);
                /* ldr r0, [r2, #8] */
                ctx.R0 = Loads.Word(ctx.R2 + 8);
                /* cmp r0, #0 */
                {
                    uint _cmp_lhs = ctx.R0;
                    ctx.Z = _cmp_lhs == 0;
                }
                /* beq 0x201ed08 */
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED08, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED00, 2, true);
                    /* add r6, r2, r0 */
                    ctx.R6 = ctx.R2 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED0A, true);
                    goto l_0x0201ED0A;
                }
            }
        l_0x0201ED08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED00, 1, true);
            /* mov r6, #0 */
            ctx.R6 = 0;
        l_0x0201ED0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED00, 11, true) + CPUTiming.FetchCycles(0x0201ED20, 2, true);
            // The ldr r0,= constant is read from a literal at 0x0201ED74, so a word read there is
            // charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201ED74);
            /* ldr r0, =0x20fa648 */
            ctx.R0 = 0x020FA648;
            /* mov r4, #0 */
            ctx.R4 = 0;
            /* ldr r1, [r0] */
            ctx.R1 = Loads.Word(ctx.R0);
            /* ldr r0, [sp, #0] */
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            /* str r1, [r0, #12] */
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            /* ldrb r2, [r2, #0x18] */
            ctx.R2 = Memory.Read8(ctx.R2 + 24);
            /* ldr r1, [sp, #0] */
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            /* strb r2, [r0, #0x19] */
            Memory.Write8(ctx.R0 + 25, (byte)ctx.R2);
            /* mov r0, #0 */
            ctx.R0 = 0;
            /* adds r1, r1, #0x1a */
            {
                // Only V is written here; the next add sets N, Z and C, so all four flags reflect
                // the r2 doubling afterwards.
                uint _add_lhs = ctx.R1;
                uint _add_rhs = 0x1A;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.V = (int)((_add_lhs ^ _add_result) & (_add_rhs ^ _add_result)) < 0;
                ctx.R1 = _add_result;
            }
            /* add r2, r2, r2 */
            {
                // r2 + r2 is done as a shift, and C takes the bit shifted out of bit 31. For
                // example, a count byte of 5 gives r2 = 10, which is the byte length of five
                // halfwords.
                uint _shiftl_val = ctx.R2 << 1;
                ctx.N = (int)_shiftl_val < 0;
                ctx.Z = _shiftl_val == 0;
                ctx.C = (ctx.R2 & 0x80000000) != 0;
                ctx.R2 = _shiftl_val;
            }
            Scheduler.Cycles += 2;
            /* bl FUN_01FF979C */
            ctx.R14 = 0x0201ED25;
            // R14 holds 0x0201ED25, with bit 0 marking a Thumb return. The active-call stack
            // records 0x0201ED24, which is one of the addresses the entry resume check accepts.
            Recomp.PushActiveCall(0x0201ED24);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            // If FUN_01FF979C left an unwind in progress and it cannot resume at this call site,
            // the method returns at once without restoring registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201ED24)) return;
        l_0x0201ED24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED20, 3, true);
            /* ldrb r0, [r5, #9] */
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            /* cmp r0, #0 */
            {
                // The byte is unsigned, so C is always set and bls is taken only when Z is set. A
                // count of 0 therefore skips the loop and goes straight to the epilogue.
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            /* bls 0x201ed72 */
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED72, true);
                goto l_0x0201ED72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED20, 2, true);
            /* mov r7, r5 */
            ctx.R7 = ctx.R5;
            /* add r7, r7, #8 */
            ctx.R7 = ctx.R7 + 8;
        // This is the loop head. Events are serviced on every pass, so a long entry count still
        // lets the scheduler run.
        l_0x0201ED2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED20, 2, true);
            Recomp.NoteBlock(ctx, 0x0201ED2E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201ED2E);
            /* cmp r7, #0 */
            {
                // r7 is r5+8, which is zero only if r5 is 0xFFFFFFF8. In that case the entry
                // pointer passed on is 0.
                uint _cmp_lhs = ctx.R7;
                ctx.Z = _cmp_lhs == 0;
            }
            /* beq 0x201ed46 */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED46, true);
                goto l_0x0201ED46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED20, 3, true);
            /* ldrb r0, [r5, #9] */
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            /* cmp r4, r0 */
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = ctx.R0;
                // Only C is computed, because bhs reads nothing else. This is an unsigned compare
                // of index against count.
                ctx.C = _cmp_lhs >= _cmp_rhs;
            }
            /* bhs 0x201ed46 */
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED46, true);
                goto l_0x0201ED46;
            }
            // The entry address is built in three steps: r5+8 plus the halfword at r5+14 gives a
            // sub-table, that plus its own halfword at +2 gives the entry array, and the index
            // times 16 selects a 16-byte entry. For example, 0x20, then 0x10 and index 2 give
            // r5+8+0x20+0x10+0x20.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED20, 4, true) + CPUTiming.FetchCycles(0x0201ED40, 3, true);
            /* ldrh r0, [r5, #0xe] */
            ctx.R0 = Loads.Halfword(ctx.R5 + 14);
            /* add r1, r7, r0 */
            ctx.R1 = ctx.R7 + ctx.R0;
            /* ldrh r0, [r1, #2] */
            ctx.R0 = Loads.Halfword(ctx.R1 + 2);
            /* add r1, r1, r0 */
            ctx.R1 = ctx.R1 + ctx.R0;
            /* lsl r0, r4, #4 */
            ctx.R0 = ctx.R4 << 4;
            /* add r1, r1, r0 */
            ctx.R1 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED48, true);
            goto l_0x0201ED48;
        l_0x0201ED46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 1, true);
            /* mov r1, #0 */
            ctx.R1 = 0;
        l_0x0201ED48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 2, true);
            /* cmp r6, #0 */
            {
                uint _cmp_lhs = ctx.R6;
                ctx.Z = _cmp_lhs == 0;
            }
            /* beq 0x201ed54 */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED54, true);
                goto l_0x0201ED54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 3, true);
            /* adds r0, r6, #4 */
            {
                // All four flags are set by adds, but the call overwrites r0 and the compare after
                // it recomputes N and V.
                uint _add_lhs = ctx.R6;
                uint _add_rhs = 4;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (int)((_add_lhs ^ _add_result) & (_add_rhs ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E94C, true);
            /* bl FUN_0201E94C */
            ctx.R14 = 0x0201ED53;
            // Same call protocol as the first bl: R14 holds the Thumb return, 0x0201ED52 is
            // recorded, and an unresolved unwind returns from the method.
            Recomp.PushActiveCall(0x0201ED52);
            Funcs.FUN_0201E94C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201ED52)) return;
        l_0x0201ED52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED58, true);
            goto l_0x0201ED58;
        // With no table (r6 == 0), r0 becomes 0xFFFFFFFF, which is negative as a signed value, so
        // the store below is skipped for this entry.
        l_0x0201ED54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 2, true);
            /* mov r0, #0 */
            ctx.R0 = 0;
            /* mvns r0, r0 */
            ctx.R0 = ~ctx.R0;
        l_0x0201ED58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 2, true);
            /* cmp r0, #0 */
            {
                // Subtracting 0 never overflows, so V is always false here and blt is taken
                // exactly when bit 31 of r0 is set.
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            /* blt 0x201ed6a */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED6A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED40, 2, true) + CPUTiming.FetchCycles(0x0201ED60, 5, true);
                /* mov r1, #1 */
                ctx.R1 = 1;
                /* lsl r2, r0, #1 */
                {
                    // The result index is scaled by 2 to give a halfword offset into the array at
                    // dest+26.
                    uint _shiftl_val = ctx.R0 << 1;
                    ctx.R2 = _shiftl_val;
                }
                /* ldr r0, [sp, #0] */
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                /* lsl r1, r1, #8 */
                {
                    // r1 becomes 0x100 | index. The index comes from a byte count, so it fits the
                    // low byte. For example, index 2 with result 3 writes 0x0102 at dest+32.
                    uint _shiftl_val = ctx.R1 << 8;
                    ctx.R1 = _shiftl_val;
                }
                /* orr r1, r1, r4 */
                ctx.R1 = ctx.R1 | ctx.R4;
                /* add r0, r0, r2 */
                ctx.R0 = ctx.R0 + ctx.R2;
                /* strh r1, [r0, #0x1a] */
                Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
            }
        // The count byte is re-read on every pass, so the loop bound follows the value currently
        // in memory rather than a cached copy.
        l_0x0201ED6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED60, 4, true);
            /* ldrb r0, [r5, #9] */
            ctx.R0 = Memory.Read8(ctx.R5 + 9);
            /* add r4, r4, #1 */
            ctx.R4 = ctx.R4 + 1;
            /* cmp r4, r0 */
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            /* blo 0x201ed2e */
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED2E, true);
                goto l_0x0201ED2E;
            }
        l_0x0201ED72:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ED60, 1, true);
            // The registers are restored from the same six slots the prologue wrote. The sixth
            // word is the return target and is not written to R15.
            uint r13_0 = ctx.R13;
            uint _pr_a0 = r13_0;
            ctx.R3 = Memory.Read32(_pr_a0);
            ctx.R4 = Memory.Read32(_pr_a0 + 4);
            ctx.R5 = Memory.Read32(_pr_a0 + 8);
            ctx.R6 = Memory.Read32(_pr_a0 + 12);
            ctx.R7 = Memory.Read32(_pr_a0 + 16);
            uint _pr_target = Memory.Read32(_pr_a0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pr_a0, 6, false);
            ctx.R13 = r13_0 + 24;
            // Bit 0 of the popped target selects Thumb or ARM timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(_pr_target, (_pr_target & 1) != 0);
            /* pop {r3,r4,r5,r6,r7,pc} */
            if ((_pr_target & ~1u) != FUN_0201ECF4_INTR_RETURN)
            {
                // A target other than the entry R14 that names a label in this body resumes there,
                // which can happen when the stack was rewritten during a call.
                switch (_pr_target & ~1u)
                {
                    case 0x0201ED08: goto l_0x0201ED08;
                    case 0x0201ED0A: goto l_0x0201ED0A;
                    case 0x0201ED2E: goto l_0x0201ED2E;
                    case 0x0201ED46: goto l_0x0201ED46;
                    case 0x0201ED48: goto l_0x0201ED48;
                    case 0x0201ED54: goto l_0x0201ED54;
                    case 0x0201ED58: goto l_0x0201ED58;
                    case 0x0201ED6A: goto l_0x0201ED6A;
                    case 0x0201ED72: goto l_0x0201ED72;
                }
                // Any other address inside this routine's range has no label to land on, so it
                // raises a jump error.
                if ((_pr_target & ~1u) >= 0x0201ECF6 && (_pr_target & ~1u) <= 0x0201ED77)
                    throw Recomp.JumpError("FUN_0201ECF4", 0x0201ED72, _pr_target);
                // Targets outside the routine are handed to IndirectJump. TailJump then uses the
                // R14 value read before that jump, together with the entry return address, to
                // continue from there.
                uint _pr_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _pr_target);
                Recomp.TailJump(ctx, _pr_lr, FUN_0201ECF4_INTR_RETURN);
            }
            // CPSR bit 5 (Thumb) is set from bit 0 of the return address, restoring the caller's
            // instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_pr_target & 1) << 5, 0xFF);
        }
    }
}
