/*
 * Emulates an ARM9 routine over the RecompContext registers and emulated memory. It saves r3-r7
 * and the link register, builds an 8-byte stack buffer, and calls FUN_020AC474 with the word at
 * offset 24 of the R0 structure. That call's result is kept in R6 and becomes the final return
 * value. Unless the result is 0xFFFFFFFF, bit 24 of the buffer's second word chooses between two
 * paths: handing an indexed address to FUN_020A4174, or copying two words into the entry-R3
 * structure while adjusting counts at offset 4 of the old and new pointed-to objects. Every path
 * then passes the buffer to FUN_020A414C before the registers are popped, and a pending resume can
 * re-enter at any call site or branch target.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry R0 is the structure read at offsets 24, 32 and 44. R1 and R2 are forwarded to
        /// FUN_020AC474. R3 is the structure whose first two words may be replaced, and it is also
        /// FUN_020A4174's first argument.
        /// </summary>
        public static void FUN_020A8640(RecompContext ctx)
        {
            Recomp.NoteEntry(34244160U);
            // Bit 0 is cleared so that the final pop can compare against this value while ignoring
            // the state bit; a match is a plain return to the caller.
            uint retAddr = ctx.R14 & ~1U;
            // During a replayed unwind, each TakePendingResume probe matches one resume address
            // and jumps past the code already run, so the prologue's stack writes are not
            // repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244194U))
                    goto resumeAfterCall_020a8678;
                if (Recomp.TakePendingResume(34244228U))
                    goto resumeAfterCall_020a86ac;
                if (Recomp.TakePendingResume(34244230U))
                    goto label_020a86ae;
                if (Recomp.TakePendingResume(34244250U))
                    goto label_020a86ca;
                if (Recomp.TakePendingResume(34244276U))
                    goto label_020a86e4;
                if (Recomp.TakePendingResume(34244298U))
                    goto label_020a86fa;
                if (Recomp.TakePendingResume(34244304U))
                    goto resumeAfterCall_020a8708;
            }
            // The entry block's fetch cost is charged here. This is the only place in the method
            // that checks for and handles due scheduler events.
            Scheduler.Cycles += CPUTiming.FetchCycles(34244160U, 16, true) + CPUTiming.FetchCycles(34244192U, 1, true);
            Recomp.NoteBlock(ctx, 34244160U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34244160U);
            /* stmdb r13!, {r3-r7,r14} */
            uint r13_14 = ctx.R13;
            // This is a full-descending push: R3 lands at the new R13 and R14 at R13+20, with R13
            // written back only after all six stores.
            uint r13_13 = r13_14 - 24U;
            Write32(r13_13, ctx.R3);
            Write32(r13_13 + 4U, ctx.R4);
            Write32(r13_13 + 8U, ctx.R5);
            Write32(r13_13 + 12U, ctx.R6);
            Write32(r13_13 + 16U, ctx.R7);
            Write32(r13_13 + 20U, ctx.R14);
            // The SequentialSaving result is subtracted for the six consecutive stores, after the
            // per-instruction costs were added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_13, 6, true);
            ctx.R13 = r13_14 - 24U;
            /* sub r13, r13, #16 */
            ctx.R13 -= 16U;
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            // A word read at 34244312 is charged for the constant, but the value itself is written
            // straight into R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244312U);
            // After the extra 16 bytes, the frame holds [R13] = a pointer to R13+8, which is
            // passed on the stack as the fifth argument, [R13+8] = this 16777217, and [R13+12] =
            // 0; [R13+4] is left unwritten.
            ctx.R0 = 16777217U;
            /* mov r6, r1 */
            ctx.R6 = ctx.R1;
            /* mov r1, #0 */
            ctx.R1 = 0U;
            /* str r0, [r13, #8] */
            Write32(ctx.R13 + 8U, ctx.R0);
            /* mov r7, r2 */
            ctx.R7 = ctx.R2;
            /* mov r5, r3 */
            ctx.R5 = ctx.R3;
            /* str r1, [r13, #12] */
            Write32(ctx.R13 + 12U, ctx.R1);
            /* add r0, r13, #8 */
            ctx.R0 = ctx.R13 + 8U;
            /* str r0, [r13] */
            Write32(ctx.R13, ctx.R0);
            /* ldr r0, [r4, #24] */
            ctx.R0 = Word((ctx.R4 + 24U));
            /* mov r2, r6 */
            ctx.R2 = ctx.R6;
            /* adds r3, r7, #0 */
            uint _add_a = ctx.R7;
            // Adding zero copies R7 into R3 and sets the flags. It can never carry or overflow, so
            // C and V end up false, while N and Z follow R7.
            uint _add_b = 0U;
            uint _add_r = _add_a + _add_b;
            ctx.N = (int)_add_r < 0;
            ctx.Z = _add_r == 0U;
            ctx.C = _add_r < _add_a;
            ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
            ctx.R3 = _add_r;
            // Call arguments: R0 is the word at R4+24, R1 is zero, R2 and R3 are the entry R1 and
            // R2, and the buffer pointer is on the stack.
            Scheduler.Cycles += CPUTiming.JumpCycles(34260084U, true);
            // The link value is the resume address plus one; under ARM interworking, bit 0 set
            // means a return in Thumb state.
            ctx.R14 = 34244195U;
            // PushActiveCall and PopActiveCall bracket the call with the same resume address that
            // TryResumeAt and the entry probe use.
            Recomp.PushActiveCall(34244194U);
            Funcs.FUN_020AC474(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and cannot resume here, the method returns at once and skips
            // its register restore; otherwise it continues at the label below, which is also where
            // a replay enters.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244194U))
                return;
            resumeAfterCall_020a8678:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244192U, 5, true);
            /* mov r6, r0 */
            ctx.R6 = ctx.R0;
            /* mov r0, #0 */
            ctx.R0 = 0U;
            /* mvn r0, r0 */
            ctx.R0 = ~ctx.R0;
            /* cmp r6, r0 */
            uint _a_0 = ctx.R6;
            uint _b_0 = ctx.R0;
            uint _r_0 = _a_0 - _b_0;
            ctx.N = (int)_r_0 < 0;
            ctx.Z = _r_0 == 0U;
            ctx.C = _a_0 >= _b_0;
            ctx.V = (int)((_a_0 ^ _b_0) & (_a_0 ^ _r_0)) < 0;
            // Z is set only when FUN_020AC474 returned 0xFFFFFFFF, the mvn of zero. That result
            // skips both paths and goes straight to the buffer call, and R6 still becomes the
            // return value.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244298U, true);
                goto label_020a86fa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244192U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244312U);
            // R0 becomes 16777216 after the subtraction, so the tst checks bit 24 of the buffer
            // word at [R13+12]. That word was zeroed before the call and now holds whatever
            // FUN_020AC474 left there.
            ctx.R0 = 16777217U;
            /* ldr r1, [r13, #12] */
            ctx.R1 = Word((ctx.R13 + 12U));
            /* sub r0, r0, #1 */
            ctx.R0 = ctx.R0 - 1U;
            /* tst r0, r1 */
            uint _a_1 = ctx.R0;
            uint _b_1 = ctx.R1;
            uint _r_1 = _a_1 & _b_1;
            ctx.Z = _r_1 == 0U;
            // If bit 24 is clear, execution goes to the copy path at label_020a86ae; if it is set,
            // execution falls through to the FUN_020A4174 call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244230U, true);
                goto label_020a86ae;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244192U, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34244224U, 2, true);
            // Shifting left 8 and then right 4 keeps the low 24 bits and multiplies them by 16.
            // For example, a low-24-bit value of 3 gives an offset of 48, and bit 24 itself is
            // shifted out.
            ctx.R1 <<= 8;
            /* ldr r2, [r4, #44] */
            ctx.R2 = Word((ctx.R4 + 44U));
            ctx.R1 >>= 4;
            /* mov r0, r5 */
            ctx.R0 = ctx.R5;
            uint _alu_adds_a = ctx.R2;
            uint _alu_adds_b = ctx.R1;
            uint _alu_adds_result = _alu_adds_a + _alu_adds_b;
            ctx.N = (int)_alu_adds_result < 0;
            ctx.Z = _alu_adds_result == 0U;
            ctx.C = _alu_adds_result < _alu_adds_a;
            ctx.V = (int)((_alu_adds_a ^ _alu_adds_result) & (_alu_adds_b ^ _alu_adds_result)) < 0;
            ctx.R1 = _alu_adds_result;
            // FUN_020A4174 receives R0 = the entry R3 and R1 = the word at R4+44 plus that offset.
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34244229U;
            Recomp.PushActiveCall(34244228U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244228U))
                return;
            resumeAfterCall_020a86ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244224U, 1, true);
            // Once the call returns, this path skips the copy code and joins the buffer call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34244298U, true);
            goto label_020a86fa;
            label_020a86ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244224U, 8, true);
            // This computes the same 16-byte-stride offset, here added to the word at R4+32. R3
            // keeps the resulting address and R1 the first word stored there.
            ctx.R0 = ctx.R1 << 8;
            /* ldr r2, [r4, #32] */
            ctx.R2 = Word((ctx.R4 + 32U));
            ctx.R0 = ctx.R0 >> 4;
            /* add r3, r2, r0 */
            ctx.R3 = ctx.R2 + ctx.R0;
            /* ldr r1, [r2, r0] */
            ctx.R1 = Word((ctx.R2 + ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244316U);
            ctx.R0 = 134283264U;
            /* cmp r1, r0 */
            uint _a_2 = ctx.R1;
            uint _b_2 = ctx.R0;
            uint _r_2 = _a_2 - _b_2;
            ctx.Z = _r_2 == 0U;
            ctx.V = (int)((_a_2 ^ _b_2) & (_a_2 ^ _r_2)) < 0;
            // If that first word differs from 134283264, R3 stays where it is. If it matches, R3
            // becomes the word at R3+4 plus 12, so the two words below are read from that other
            // address instead.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244250U, true);
            }
            else
            {
                /* ldr r3, [r3, #4] */
                Scheduler.Cycles += CPUTiming.FetchCycles(34244224U, 2, true);
                ctx.R3 = Word((ctx.R3 + 4U));
                /* add r3, r3, #12 */
                uint _a_3 = ctx.R3;
                uint _b_3 = 12U;
                uint _r_3 = _a_3 + _b_3;
                ctx.V = (int)((_a_3 ^ _r_3) & (_b_3 ^ _r_3)) < 0;
                ctx.R3 = _r_3;
            }
            label_020a86ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244224U, 3, true);
            /* ldr r0, [r5, #4] */
            Scheduler.Cycles += CPUTiming.FetchCycles(34244256U, 7, true);
            // R0 and R2 keep the old second and first words of the R5 structure (the entry R3)
            // before both are overwritten with the words at R3+4 and R3.
            ctx.R0 = Word((ctx.R5 + 4U));
            /* ldr r1, [r3, #4] */
            ctx.R1 = Word((ctx.R3 + 4U));
            /* ldr r2, [r5] */
            ctx.R2 = Word(ctx.R5);
            /* str r1, [r5, #4] */
            Write32(ctx.R5 + 4U, ctx.R1);
            /* ldr r4, [r3] */
            ctx.R4 = Word(ctx.R3);
            /* mov r3, #2 */
            ctx.R3 = 2U;
            /* mov r3, r3, lsl #26 */
            ctx.R3 <<= 26;
            /* str r4, [r5] */
            Write32(ctx.R5, ctx.R4);
            /* tst r4, r3 */
            uint _a_4 = ctx.R3;
            uint _b_4 = ctx.R4;
            uint _r_4 = _a_4 & _b_4;
            ctx.Z = _r_4 == 0U;
            // R3 is 2 << 26, which is bit 27. When the new first word has this bit set, the word
            // at offset 4 of the new second word's target is incremented.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244276U, true);
            }
            else
            {
                /* ldr r3, [r1, #4] */
                Scheduler.Cycles += CPUTiming.FetchCycles(34244256U, 3, true);
                ctx.R3 = Word((ctx.R1 + 4U));
                /* add r3, r3, #1 */
                uint _a_5 = ctx.R3;
                uint _b_5 = 1U;
                uint _r_5 = _a_5 + _b_5;
                ctx.V = (int)((_a_5 ^ _r_5) & (_b_5 ^ _r_5)) < 0;
                ctx.R3 = _r_5;
                /* str r3, [r1, #4] */
                Write32(ctx.R1 + 4U, ctx.R3);
            }
            label_020a86e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244256U, 4, true);
            /* mov r1, #2 */
            ctx.R1 = 2U;
            /* movs r1, r1, lsl #26 */
            uint _sh_6 = ctx.R1 << 26;
            // For lsl #26 the carry is the last bit shifted out, which is bit 6 of the source; 2
            // has that bit clear, so C ends up false.
            ctx.C = (ctx.R1 & 0x40U) != 0U;
            ctx.R1 = _sh_6;
            /* ands r1, r1, r2 */
            uint _a_6 = ctx.R1;
            uint _b_6 = ctx.R2;
            uint _r_6 = _a_6 & _b_6;
            ctx.N = (int)_r_6 < 0;
            ctx.Z = _r_6 == 0U;
            // Bit 27 of the old first word, held in R2, decides whether the count at offset 4 of
            // the old second word's target is decremented.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244298U, true);
            }
            else
            {
                /* ldr r1, [r0, #4] */
                Scheduler.Cycles += CPUTiming.FetchCycles(34244256U, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34244288U, 2, true);
                ctx.R1 = Word((ctx.R0 + 4U));
                /* subs r1, r1, #1 */
                uint _a_7 = ctx.R1;
                uint _b_7 = 1U;
                uint _r_7 = _a_7 - _b_7;
                ctx.N = (int)_r_7 < 0;
                ctx.Z = _r_7 == 0U;
                ctx.C = _a_7 >= _b_7;
                // A count of 1 drops to 0 and sets Z, which triggers the call below. A count of 0
                // wraps to 0xFFFFFFFF and is only stored.
                ctx.V = ((_a_7 ^ _b_7) & (_a_7 ^ _r_7) & 0x80000000U) != 0U;
                ctx.R1 = _r_7;
                /* str r1, [r0, #4] */
                Write32(ctx.R0 + 4U, ctx.R1);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34244298U, true);
                }
                else
                {
                    /* ldr r1, [r0] */
                    Scheduler.Cycles += CPUTiming.FetchCycles(34244288U, 3, true);
                    ctx.R1 = Word(ctx.R0);
                    /* ldr r1, [r1, #8] */
                    ctx.R1 = Word((ctx.R1 + 8U));
                    // The target comes from two loads: the first word of the object in R0, then
                    // the word at offset 8 of what that points to. R0 still holds the object and
                    // serves as the call's argument.
                    uint funcAddr = ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr, (funcAddr & 1) != 0);
                    ctx.R14 = 34244299U;
                    Recomp.LookupFunc(funcAddr)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244298U))
                        return;
                }
            }
            // All paths meet here, and the buffer pointer R13+8 is passed to FUN_020A414C.
            label_020a86fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244288U, 3, true);
            /* add r0, r13, #8 */
            ctx.R0 = ctx.R13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
            ctx.R14 = 34244305U;
            Recomp.PushActiveCall(34244304U);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244304U))
                return;
            resumeAfterCall_020a8708:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244288U, 3, true);
            /* adds r0, r6, #0 */
            uint _a_8 = ctx.R6;
            uint _b_8 = 0U;
            uint _r_8 = _a_8 + _b_8;
            ctx.N = (int)_r_8 < 0;
            ctx.Z = _r_8 == 0U;
            ctx.C = _r_8 < _a_8;
            ctx.V = (int)((_a_8 ^ _r_8) & (_b_8 ^ _r_8)) < 0;
            // The value kept in R6 since the first call becomes the return value in R0, with the
            // usual adds-with-zero flag updates.
            ctx.R0 = _r_8;
            /* add r13, r13, #16 */
            ctx.R13 += 16U;
            {
                // R13 was moved back by 16 first, so these reads return the six words pushed at
                // entry: R3-R7 regain their entry values, and the saved R14 becomes the return
                // target.
                uint _t_13 = ctx.R13;
                ctx.R3 = Read32(_t_13);
                ctx.R4 = Read32(_t_13 + 4U);
                ctx.R5 = Read32(_t_13 + 8U);
                ctx.R6 = Read32(_t_13 + 12U);
                ctx.R7 = Read32(_t_13 + 16U);
                uint _pc_13 = Read32(_t_13 + 20U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_13, 6, false);
                ctx.R13 = _t_13 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc_13, (_pc_13 & 1) != 0);
                // A popped address other than the entry link is treated as a jump. Four addresses
                // resume at labels, other addresses in the body range throw, and anything else
                // goes through IndirectJump and then TailJump.
                if ((_pc_13 & ~1U) != retAddr)
                {
                    uint _k_13 = _pc_13 & ~1U;
                    uint _rl_13;
                    // Splitting at 34244250 only narrows the lookup; the four cases behave like a
                    // single switch.
                    if (_k_13 > 34244250U)
                    {
                        switch (_k_13)
                        {
                            case 34244276U: goto label_020a86e4;
                            case 34244298U: goto label_020a86fa;
                        }
                    }
                    else
                    {
                        switch (_k_13)
                        {
                            case 34244230U: goto label_020a86ae;
                            case 34244250U: goto label_020a86ca;
                        }
                    }
                    // Because the subtraction is unsigned, this is one range test covering
                    // 34244162 to 34244319; an address below the start wraps to a huge value and
                    // fails the test.
                    if ((_pc_13 & ~1U) - (34244160U + 2) < 158U)
                        throw Recomp.JumpError("FUN_020A8640", 34244308U, _pc_13);
                    // R14 is read before IndirectJump runs and is handed to TailJump together with
                    // retAddr.
                    _rl_13 = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc_13);
                    Recomp.TailJump(ctx, _rl_13, retAddr);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
                // the other bits.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((_pc_13 & 1U) << 5), 0xFF);
            }
        }
    }
}
