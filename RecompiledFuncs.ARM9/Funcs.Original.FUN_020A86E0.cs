/*
 * Emulates an ARM9 routine that saves r1-r7 and the link register, reuses the two lowest saved
 * slots as an 8-byte buffer, and calls FUN_020AC2EC with the word at offset 24 of the R0
 * structure, the entry R1 and the buffer address. A zero result leads to a single FUN_020A414C
 * call on the buffer and a return value of 0. Otherwise, bit 25 of the buffer's second word
 * selects the base at offset 32 or 44, and an address into that base goes to FUN_020A4174 with the
 * entry R2. The buffer then goes to FUN_020A414C and the method returns 1, and both exits route
 * the popped address the same way.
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
        /// Entry R0 is the structure read at offsets 24, 32 and 44. R1 goes straight to
        /// FUN_020AC2EC, and R2 is kept in R4 for FUN_020A4174.
        /// </summary>
        public static void FUN_020A86E0(RecompContext ctx)
        {
            Recomp.NoteEntry(34244320U);
            // The epilogues compare the popped address with this value while ignoring bit 0.
            uint retAddr = ctx.R14 & ~1U;
            // Each probe matches one call site or branch target and jumps there, so a replayed
            // unwind skips the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244344U))
                    goto resumeAfterCall_020a871c;
                if (Recomp.TakePendingResume(34244362U))
                    goto label_020a8742;
                if (Recomp.TakePendingResume(34244364U))
                    goto label_020a8744;
                if (Recomp.TakePendingResume(34244378U))
                    goto resumeAfterCall_020a875c;
                if (Recomp.TakePendingResume(34244384U))
                    goto resumeAfterCall_020a8768;
                if (Recomp.TakePendingResume(34244388U))
                    goto label_020a876c;
                if (Recomp.TakePendingResume(34244394U))
                    goto resumeAfterCall_020a8780;
            }
            // This charges the entry block and performs the method's only check for due scheduler
            // events.
            Scheduler.Cycles += CPUTiming.FetchCycles(34244320U, 12, true);
            Recomp.NoteBlock(ctx, 34244320U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34244320U);
            /* stmdb r13!, {r1-r7,r14} */
            uint r13_15 = ctx.R13;
            // The push puts the saved R1 at R13 and R2 at R13+4. The stores below overwrite
            // exactly those two slots with the buffer, so on exit R1 and R2 receive the buffer
            // contents, not their entry values.
            uint r13_14 = r13_15 - 32U;
            Write32(r13_14, ctx.R1);
            Write32(r13_14 + 4U, ctx.R2);
            Write32(r13_14 + 8U, ctx.R3);
            Write32(r13_14 + 12U, ctx.R4);
            Write32(r13_14 + 16U, ctx.R5);
            Write32(r13_14 + 20U, ctx.R6);
            Write32(r13_14 + 24U, ctx.R7);
            Write32(r13_14 + 28U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_14, 8, true);
            ctx.R13 = r13_15 - 32U;
            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244400U);
            // The buffer is [R13] = 16777217 and [R13+4] = 0. R7 keeps its address for the
            // FUN_020A414C call on the zero-result path.
            ctx.R0 = 16777217U;
            /* mov r6, #0 */
            ctx.R6 = 0U;
            /* str r6, [r13, #4] */
            Write32(ctx.R13 + 4U, ctx.R6);
            /* str r0, [r13] */
            Write32(ctx.R13, ctx.R0);
            /* ldr r0, [r5, #24] */
            ctx.R0 = Word((ctx.R5 + 24U));
            /* mov r7, r13 */
            ctx.R7 = ctx.R13;
            /* mov r4, r2 */
            ctx.R4 = ctx.R2;
            /* adds r2, r7, #0 */
            uint _add_a = ctx.R7;
            // Adding zero copies R7 into R2 as the buffer argument, leaving C and V false.
            uint _add_b = 0U;
            uint _add_r = _add_a + _add_b;
            ctx.N = (int)_add_r < 0;
            ctx.Z = _add_r == 0U;
            ctx.C = _add_r < _add_a;
            ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
            ctx.R2 = _add_r;
            // Call arguments: R0 is the word at R5+24, R1 is the entry R1 unchanged, and R2 is the
            // buffer address.
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692U, true);
            ctx.R14 = 34244345U;
            Recomp.PushActiveCall(34244344U);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244344U))
                return;
            resumeAfterCall_020a871c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244320U, 2, true);
            /* cmp r0, #0 */
            uint _a_0 = ctx.R0;
            ctx.Z = _a_0 == 0U;
            // A zero result goes to label_020a876c, which returns 0 from R6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244388U, true);
                goto label_020a876c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244320U, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34244352U, 3, true);
            ctx.R0 = 2U;
            /* ldr r2, [r13, #4] */
            ctx.R2 = Word((ctx.R13 + 4U));
            /* mov r0, r0, lsl #24 */
            ctx.R0 <<= 24;
            /* tst r2, r0 */
            uint _a_1 = ctx.R0;
            uint _b_1 = ctx.R2;
            uint _r_1 = _a_1 & _b_1;
            ctx.Z = _r_1 == 0U;
            // 2 << 24 is bit 25 of the buffer's second word. If it is set, the word at R5+32
            // becomes the base; if it is clear, the word at R5+44 does.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244362U, true);
            }
            else
            {
                /* ldr r1, [r5, #32] */
                Scheduler.Cycles += CPUTiming.FetchCycles(34244352U, 2, true);
                ctx.R1 = Word((ctx.R5 + 32U));
                Scheduler.Cycles += CPUTiming.JumpCycles(34244364U, true);
                goto label_020a8744;
            }
            label_020a8742:
            /* ldr r1, [r5, #44] */
            Scheduler.Cycles += CPUTiming.FetchCycles(34244352U, 1, true);
            ctx.R1 = Word((ctx.R5 + 44U));
            // The address is base + (low 24 bits of the buffer word × 16) + 8. For low bits of 3
            // and base B, it comes to B + 56.
            label_020a8744:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244352U, 7, true);
            /* mov r0, r2, lsl #8 */
            ctx.R0 = ctx.R2 << 8;
            /* mov r0, r0, lsr #4 */
            ctx.R0 = ctx.R0 >> 4;
            /* add r0, r1, r0 */
            ctx.R0 = ctx.R1 + ctx.R0;
            /* add r0, r0, #8 */
            ctx.R0 = ctx.R0 + 8U;
            /* adds r1, r4, #0 */
            uint _a_2 = ctx.R4;
            uint _b_2 = 0U;
            uint _r_2 = _a_2 + _b_2;
            ctx.N = (int)_r_2 < 0;
            ctx.Z = _r_2 == 0U;
            ctx.C = _r_2 < _a_2;
            ctx.V = (int)((_a_2 ^ _r_2) & (_b_2 ^ _r_2)) < 0;
            ctx.R1 = _r_2;
            // FUN_020A4174 receives that address in R0 and the entry R2 in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
            ctx.R14 = 34244379U;
            Recomp.PushActiveCall(34244378U);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244378U))
                return;
            resumeAfterCall_020a875c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244352U, 3, true);
            // No extra stack space was reserved, so R13 still points at the buffer, which is the
            // same address R7 holds.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
            ctx.R14 = 34244385U;
            Recomp.PushActiveCall(34244384U);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244384U))
                return;
            resumeAfterCall_020a8768:
            /* movs r0, #1 */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244384U, 2, true);
            // movs #1 changes only N and Z, both to false, and leaves C and V as they were.
            uint _r_one = 1U;
            ctx.N = (int)_r_one < 0;
            ctx.Z = _r_one == 0U;
            ctx.R0 = _r_one;
            {
                // The pop starts right at R13 because the buffer occupies the frame's own lowest
                // slots.
                uint _t_14 = ctx.R13;
                ctx.R1 = Read32(_t_14);
                ctx.R2 = Read32(_t_14 + 4U);
                ctx.R3 = Read32(_t_14 + 8U);
                ctx.R4 = Read32(_t_14 + 12U);
                ctx.R5 = Read32(_t_14 + 16U);
                ctx.R6 = Read32(_t_14 + 20U);
                ctx.R7 = Read32(_t_14 + 24U);
                uint _pc_14 = Read32(_t_14 + 28U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_14, 8, false);
                ctx.R13 = _t_14 + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc_14, (_pc_14 & 1) != 0);
                // Any other popped address is routed: three addresses resume at labels, addresses
                // from 34244322 to 34244403 throw, and the rest go to IndirectJump and TailJump.
                if ((_pc_14 & ~1U) != retAddr)
                {
                    switch (_pc_14 & ~1U)
                    {
                        case 34244362U: goto label_020a8742;
                        case 34244364U: goto label_020a8744;
                        case 34244388U: goto label_020a876c;
                        case var _ when (_pc_14 & ~1U) - (34244320U + 2) < 82U:
                            throw Recomp.JumpError("FUN_020A86E0", 34244386U, _pc_14);
                    }
                    {
                        uint _rl_14 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc_14);
                        Recomp.TailJump(ctx, _rl_14, retAddr);
                    }
                }
                // The Thumb bit is set from bit 0 of the popped address and the other bits are
                // kept.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((_pc_14 & 1U) << 5), 0xFF);
                // This return stops the success path from falling into the zero-result code below.
                return;
            }
            // On the zero-result path, R0 is set to R7, the buffer address, for FUN_020A414C.
            label_020a876c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244384U, 3, true);
            /* adds r0, r7, #0 */
            uint _a_3 = ctx.R7;
            uint _b_3 = 0U;
            uint _r_3 = _a_3 + _b_3;
            ctx.N = (int)_r_3 < 0;
            ctx.Z = _r_3 == 0U;
            ctx.C = _r_3 < _a_3;
            ctx.V = (int)((_a_3 ^ _r_3) & (_b_3 ^ _r_3)) < 0;
            ctx.R0 = _r_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
            ctx.R14 = 34244395U;
            Recomp.PushActiveCall(34244394U);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244394U))
                return;
            // R6 was set to 0 after the push and this method never changes it again, so this exit
            // returns 0.
            resumeAfterCall_020a8780:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244384U, 2, true);
            /* adds r0, r6, #0 */
            uint _a_4 = ctx.R6;
            uint _b_4 = 0U;
            uint _r_4 = _a_4 + _b_4;
            ctx.N = (int)_r_4 < 0;
            ctx.Z = _r_4 == 0U;
            ctx.C = _r_4 < _a_4;
            ctx.V = (int)((_a_4 ^ _r_4) & (_b_4 ^ _r_4)) < 0;
            ctx.R0 = _r_4;
            {
                uint _t_15 = ctx.R13;
                ctx.R1 = Read32(_t_15);
                ctx.R2 = Read32(_t_15 + 4U);
                ctx.R3 = Read32(_t_15 + 8U);
                ctx.R4 = Read32(_t_15 + 12U);
                ctx.R5 = Read32(_t_15 + 16U);
                ctx.R6 = Read32(_t_15 + 20U);
                ctx.R7 = Read32(_t_15 + 24U);
                uint _pc_15 = Read32(_t_15 + 28U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t_15, 8, false);
                ctx.R13 = _t_15 + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc_15, (_pc_15 & 1) != 0);
                // The routing matches the first exit; only the address passed to JumpError
                // differs.
                if ((_pc_15 & ~1U) != retAddr)
                {
                    switch (_pc_15 & ~1U)
                    {
                        case 34244362U: goto label_020a8742;
                        case 34244364U: goto label_020a8744;
                        case 34244388U: goto label_020a876c;
                        case var _ when (_pc_15 & ~1U) - (34244320U + 2) < 82U:
                            throw Recomp.JumpError("FUN_020A86E0", 34244396U, _pc_15);
                    }
                    {
                        uint _rl_15 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pc_15);
                        Recomp.TailJump(ctx, _rl_15, retAddr);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((_pc_15 & 1U) << 5), 0xFF);
            }
        }
    }
}
